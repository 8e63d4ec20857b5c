#!/usr/bin/env bash
# Builds the program, the stand-ins and the tests, then runs the tests under Mono on Xvfb with
# the stubs' tty library preloaded. Exits non-zero when a test fails or none ran.
set -euo pipefail
cd "$(dirname "$0")"

mkdir -p stubs/bin
gcc -shared -fPIC -O2 -o stubs/bin/libttyshim.so stubs/ttyshim.c -ldl
dotnet build -nologo -v q stubs/Meter/Meter.csproj
dotnet build -nologo -v q tests/EleCalibration.Tests.csproj

runner="${NUGET_PACKAGES:-$HOME/.nuget/packages}/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe"
status=0
xvfb-run -a env LD_PRELOAD="$PWD/stubs/bin/libttyshim.so" \
    mono "$runner" tests/bin/Debug/net48/EleCalibration.Tests.dll -noshadow -parallel none | tee tests/bin/result.txt || status=$?

# The runner's summary line: "  EleCalibration.Tests  Total: N, Errors: E, Failed: F, Skipped: S, ..."
summary=$(grep -E 'Total: [0-9]+' tests/bin/result.txt | tail -n 1)
total=$(sed -E 's/.*Total: ([0-9]+).*/\1/' <<<"$summary")
failed=$(sed -E 's/.*Failed: ([0-9]+).*/\1/' <<<"$summary")
echo "$((${total:-0} - ${failed:-0})) passed, ${failed:-0} failed"
[ "$status" -eq 0 ] && [ "${total:-0}" -gt 0 ]
