#!/usr/bin/env bash
# Starts telnoRen under Xvfb on a data folder (default ./dane). The program keeps its settings and
# databases beside its exe, so the build output of telnoRen and of the updater is copied there
# first; settings and databases already in the folder stay.
set -euo pipefail
cd "$(dirname "$0")"
dane=$(realpath -m "${1:-dane}")
dotnet build 001_PriceChecker/telnoRen.csproj >/dev/null
dotnet build 002_TelnoRenUpdater/TelnoRenUpdater.csproj >/dev/null
mkdir -p "$dane"
cp -u 001_PriceChecker/bin/Debug/net48/* 002_TelnoRenUpdater/bin/Debug/net48/* "$dane"/
cd "$dane"
MONO_IOMAP=all xvfb-run -a -s "-screen 0 1280x1024x24" mono telnoRen.exe
