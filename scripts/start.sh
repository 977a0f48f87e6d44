#!/usr/bin/env bash
# Starts DriveScan: builds it when needed, creates the parameter database next to
# the program from db/DriveScan.sql when it is missing, and runs it under Mono
# (inside Xvfb only when no DISPLAY is set).
set -euo pipefail
cd "$(dirname "$0")/.."
bash scripts/setup.sh
bin=bin/Debug/net48
if [ ! -f "$bin/DriveScan.exe" ] || [ -n "$(find src stubs db DriveScan.csproj -newer "$bin/DriveScan.exe" -print -quit 2>/dev/null)" ]; then
  dotnet build DriveScan.csproj -nologo -v q -clp:ErrorsOnly
fi
if [ -f db/DriveScan.sql ] && [ ! -f "$bin/DriveScan.db" ]; then
  sqlite3 "$bin/DriveScan.db" < db/DriveScan.sql
fi
cd "$bin"
if [ -n "${DISPLAY:-}" ]; then
  exec env MONO_IOMAP=all mono DriveScan.exe "$@"
else
  exec env MONO_IOMAP=all xvfb-run -a mono DriveScan.exe "$@"
fi
