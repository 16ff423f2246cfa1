#!/usr/bin/env bash
# Builds the solution and runs every xunit test under Mono (WinForms tests under Xvfb).
set -euo pipefail
cd "$(dirname "$0")/.."
export MONO_IOMAP=all
dotnet build Miberex.sln -nologo -v q -clp:ErrorsOnly
packages=$(dotnet nuget locals global-packages -l | sed 's/^global-packages: //')
runner="$packages/xunit.runner.console/2.9.3/tools/net472/xunit.console.exe"
out=$(mktemp)
# The cheque reader tests' serial line (stubs/ChequeReader) needs serialline.so in the Mono process.
shim=$(mktemp -d)
gcc -shared -fPIC -o "$shim/serialline.so" stubs/ChequeReader/serialline.c -ldl
status=0
xvfb-run -a -s "-screen 0 1280x1024x24" env LD_PRELOAD="$shim/serialline.so" mono "$runner" tests/bin/Debug/net48/Miberex.Tests.dll -noshadow -parallel none "$@" 2>&1 | tee "$out" || status=$?
# One plain closing line: "N passed, N failed".
awk '/Total: [0-9]+/ { gsub(",", ""); for (i = 1; i <= NF; i++) { if ($i == "Total:") t += $(i+1); if ($i == "Failed:" ) f += $(i+1); if ($i == "Errors:") e += $(i+1); if ($i == "Skipped:") s += $(i+1) } }
     END { printf "%d passed, %d failed, %d skipped\n", t - f - e - s, f + e, s }' "$out"
rm -rf "$out" "$shim"
exit $status
