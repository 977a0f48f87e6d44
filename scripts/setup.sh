#!/usr/bin/env bash
# Installs, only when missing, what building, running and testing DriveScan need
# on a machine that has only the .NET SDK: Mono (runs the net48 program and the
# xunit console runner), Xvfb with xauth (a display for Windows Forms), libgdiplus
# (System.Drawing), sqlite3 (creates the parameter database from db/DriveScan.sql).
set -euo pipefail
missing=()
command -v mono >/dev/null 2>&1 || missing+=(mono-complete)
[ -f /usr/lib/mono/4.5/Mono.Data.Sqlite.dll ] || missing+=(libmono-sqlite4.0-cil)
command -v xvfb-run >/dev/null 2>&1 || missing+=(xvfb)
command -v xauth >/dev/null 2>&1 || missing+=(xauth)
ls /usr/lib/libgdiplus.so* /usr/lib/*/libgdiplus.so* >/dev/null 2>&1 || missing+=(libgdiplus)
command -v sqlite3 >/dev/null 2>&1 || missing+=(sqlite3)
[ ${#missing[@]} -eq 0 ] && exit 0
sudo=""
[ "$(id -u)" -eq 0 ] || sudo="sudo"
export DEBIAN_FRONTEND=noninteractive
$sudo apt-get update -qq >/dev/null
$sudo apt-get install -y -qq --no-install-recommends "${missing[@]}" >/dev/null
