#!/usr/bin/env bash
# Starts the stand-in server (stubs/StandIn, data in <data folder>/serwer) and telnoRen under Xvfb on a
# data folder (default ./dane), with the program's host settings pointed at the stand-in. The program
# keeps its settings and databases beside its exe, so the build output of telnoRen and of the updater
# is copied there first; settings and databases already in the folder stay.
set -euo pipefail
cd "$(dirname "$0")"
dane=$(realpath -m "${1:-dane}")
for p in 001_PriceChecker/telnoRen.csproj 002_TelnoRenUpdater/TelnoRenUpdater.csproj stubs/StandIn/StandIn.csproj; do
  dotnet build "$p" >/dev/null
done
mkdir -p "$dane/serwer"
cp -u 001_PriceChecker/bin/Debug/net48/* 002_TelnoRenUpdater/bin/Debug/net48/* "$dane"/
mono stubs/StandIn/bin/Debug/net48/StandIn.exe "$dane/serwer" 8080 2121 &
trap 'kill $!' EXIT
cfg="$dane/telnoRen.cfg"
touch "$cfg"
ustaw() { sed -i "/^$1=/d" "$cfg"; printf '%s=%s\r\n' "$1" "$2" >> "$cfg"; }
for k in AppWWW UpdatesWWW DownloadsWWW FilesWWW AnyDeskWWW; do ustaw $k http://127.0.0.1:8080; done
ustaw MeaApiWWW http://127.0.0.1:8080/api
ustaw ZalveroWWW http://127.0.0.1:8080/api
ustaw FilesFTP ftp://127.0.0.1:2121
ustaw ftpUrlMS 127.0.0.1:2121
cd "$dane"
# The X server stays up while a telnoRen or updater that telnoRen started ("Napraw instalację") runs from this folder.
LANG=pl_PL.UTF-8 MONO_IOMAP=all xvfb-run -a -s "-screen 0 1280x1024x24" bash -c 'mono telnoRen.exe; sleep 2
  while pgrep -f "^/usr/bin/mono-sgen $0/(telnoRen|TelnoRenUpdater)\.exe" >/dev/null; do sleep 1; done' "$dane"
