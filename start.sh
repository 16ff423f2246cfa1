#!/usr/bin/env bash
# Starts Miberex: builds it (incrementally), starts the local transaction stand-in when it is
# there, and runs the program from its own folder under Mono, under Xvfb when there is no display.
set -euo pipefail
cd "$(dirname "$0")"
dotnet build 002_Miberex/Miberex.csproj -nologo -v q -clp:ErrorsOnly
export MONO_IOMAP=all
if [ -f stubs/TransactionService/service.py ]; then
    python3 stubs/TransactionService/service.py --port 8731 &
    trap "kill $!" EXIT
fi
cd 002_Miberex/bin/Debug/net48
if [ -n "${DISPLAY:-}" ]; then
    mono Miberex.exe
else
    xvfb-run -a -s "-screen 0 1280x1024x24" mono Miberex.exe
fi
