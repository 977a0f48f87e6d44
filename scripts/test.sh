#!/usr/bin/env bash
# Builds the program and its tests, runs the tests under Mono inside Xvfb and
# prints "N passed, N failed" as its last line.
set -uo pipefail
cd "$(dirname "$0")/.."
bash scripts/setup.sh || exit 1
dotnet build tests/DriveScan.Tests/DriveScan.Tests.csproj -nologo -v q -clp:ErrorsOnly || exit 1
packages=$(dotnet nuget locals global-packages -l | sed 's/^global-packages: //')
runner="$packages/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe"
bin=tests/DriveScan.Tests/bin/Debug/net48
log=$(mktemp)
# the runner runs from the test folder, so that the program's files (Messages\, DriveScan.ini) stand beside it;
# one test at a time: libgdiplus does not measure text on several threads at once
cp "$(dirname "$runner")"/xunit.* "$bin"/
(cd "$bin" && MONO_IOMAP=all timeout 900 xvfb-run -a mono xunit.console.exe DriveScan.Tests.dll -noshadow -parallel none) 2>&1 | tee "$log"
totals=$(grep -E "Total: [0-9]+, Errors: [0-9]+, Failed: [0-9]+, Skipped: [0-9]+" "$log" | tail -1)
rm -f "$log"
total=$(echo "$totals" | sed -E 's/.*Total: ([0-9]+).*/\1/')
errors=$(echo "$totals" | sed -E 's/.*Errors: ([0-9]+).*/\1/')
failed=$(echo "$totals" | sed -E 's/.*Failed: ([0-9]+).*/\1/')
skipped=$(echo "$totals" | sed -E 's/.*Skipped: ([0-9]+).*/\1/')
if [ -z "$totals" ]; then echo "0 passed, 0 failed"; exit 1; fi
echo "$((total - failed - skipped)) passed, $((failed + errors)) failed"
[ "$total" -gt 0 ] && [ "$failed" -eq 0 ] && [ "$errors" -eq 0 ]
