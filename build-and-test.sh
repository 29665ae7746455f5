#!/usr/bin/env bash
# Builds telnoRen and the updater, then runs every test project under Xvfb and sums the results.
set -euo pipefail
cd "$(dirname "$0")"
dotnet build 001_PriceChecker/telnoRen.csproj
dotnet build 002_TelnoRenUpdater/TelnoRenUpdater.csproj
passed=0; failed=0; rc=0
for t in tests/*/*.csproj; do
  out=$(LANG=pl_PL.UTF-8 DOTNET_CLI_UI_LANGUAGE=en MONO_IOMAP=all timeout 1500 xvfb-run -a -s "-screen 0 1280x1024x24" dotnet test "$t" --blame-hang-timeout 5m 2>&1) || rc=1
  echo "$out"
  line=$(echo "$out" | grep -E "Failed: +[0-9]+, Passed: +[0-9]+" | tail -1) || true
  failed=$((failed + $(echo "$line" | sed -E 's/.*Failed: +([0-9]+).*/\1/;t;s/.*/0/')))
  passed=$((passed + $(echo "$line" | sed -E 's/.*Passed: +([0-9]+).*/\1/;t;s/.*/0/')))
done
echo "$passed passed, $failed failed"
exit $rc
