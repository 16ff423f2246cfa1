#!/usr/bin/env bash
# Starts Miberex: builds it (incrementally), starts the local transaction stand-in when it is
# there, and runs the program from its own folder under Mono, under Xvfb when there is no display.
# Also starts the update-server stand-in on 127.0.0.1:8732 (LocalParams.xml's UpdateServerUrl),
# serving this build's version, so nothing is offered; to offer a newer one:
#   UPDATE_VERSIONS="20240101;2101;2101;;2101;" ./start.sh
# (cities date;version;Hok minimum;Hok due;Check minimum;Check due, see update_server.py), and
# gives Mono a registry holding the .NET 4.8 release value the update path checks for.
# After an update, ErnUpdater replaces Miberex.exe and starts it again: start.sh keeps its stand-ins
# (and its Xvfb) running until that Miberex has ended too, or until start.sh is stopped.
# Cheque reader: set <CheckReader>3</CheckReader> (and <CheckReaderType>) in
# 002_Miberex/bin/Debug/net48/LocalParams.xml, then run
#   python3 stubs/ChequeReader/reader.py 002_Miberex/bin/Debug/net48 3     (in another terminal)
#   gcc -shared -fPIC -o /tmp/serialline.so stubs/ChequeReader/serialline.c -ldl
#   LD_PRELOAD=/tmp/serialline.so ./start.sh
# and type e.g. "verifone 1234567 12 01245 123456789" into reader.py. Mono 6.8 opens the port but
# never raises SerialPort.DataReceived, so the program does not see the swipe (the tests raise it).
set -euo pipefail
[ -n "${DISPLAY:-}" ] || exec xvfb-run -a -s "-screen 0 1280x1024x24" "$0" "$@"
cd "$(dirname "$0")"
dotnet build 002_Miberex/Miberex.csproj -nologo -v q -clp:ErrorsOnly
dotnet build 001_NorriDor/ErnUpdater.csproj -nologo -v q -clp:ErrorsOnly
export MONO_IOMAP=all
pids=""
reg=$(mktemp -d)
trap 'kill $pids 2>/dev/null; rm -rf "$reg"' EXIT
if [ -f stubs/TransactionService/service.py ]; then
    python3 stubs/TransactionService/service.py --port 8731 &
    pids="$pids $!"
fi
python3 stubs/UpdateServer/update_server.py --port 8732 ${UPDATE_VERSIONS:+--versions "$UPDATE_VERSIONS"} &
pids="$pids $!"
for i in $(seq 50); do (exec 3<>/dev/tcp/127.0.0.1/8732) 2>/dev/null && break; sleep 0.1; done
k="$reg/LocalMachine/software/microsoft/net framework setup/ndp/v4/full"
mkdir -p "$k"
printf '<values>\n<value name="Release" type="int">528040</value>\n</values>\n' > "$k/values.xml"
export MONO_REGISTRY_PATH="$reg"
cd 002_Miberex/bin/Debug/net48
mono Miberex.exe
while pgrep -f "$PWD/(ErnUpdater|Miberex)\.exe" >/dev/null; do sleep 1; done
