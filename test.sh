#!/usr/bin/env bash
# Builds the add-in, the host stand-in and the tests, then runs the tests under Mono in a virtual display.
set -euo pipefail
cd "$(dirname "$0")"
dotnet build stubs/VbeHost/VbeHost.csproj -c Release -nologo -v q
dotnet build tests/ValneTec.Tests/ValneTec.Tests.csproj -c Release -nologo -v q
packages="$(dotnet nuget locals global-packages -l | sed 's/^global-packages: //')"
export MONO_IOMAP=all
log="$(mktemp)"
set +e
# A fresh home: Mono's registry (the add-in's settings, trial date) and settings files start empty on each run.
HOME="$(mktemp -d)" timeout 1800 xvfb-run -a -s "-screen 0 1600x1200x24" mono "$packages/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe" \
    tests/ValneTec.Tests/bin/Release/net48/ValneTec.Tests.dll -parallel none -noshadow | tee "$log"
status=${PIPESTATUS[0]}
set -e
grep -oE 'Total: [0-9]+, Errors: [0-9]+, Failed: [0-9]+, Skipped: [0-9]+' "$log" | tail -1 |
    awk -F'[:,] *' '{ printf "%d passed, %d failed, %d skipped\n", $2 - $4 - $6 - $8, $6 + $4, $8 }'
exit $status
