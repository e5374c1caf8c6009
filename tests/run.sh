#!/usr/bin/env bash
# テストの実行：ソリューションをビルドし、xunitのテストをmonoで動かす（DISPLAYがなければxvfb-runの画面で）
set -euo pipefail
cd "$(dirname "$0")/.."
dotnet build Nouhin.sln -v q -nologo
export MONO_IOMAP=all LANG=ja_JP.UTF-8
export TEMP="${TEMP:-$(mktemp -d)}"
runner=$(ls ~/.nuget/packages/xunit.runner.console/*/tools/net48/xunit.console.exe | tail -1)
run=(timeout 1800 mono "$runner" tests/Nouhin.Tests/bin/Debug/net48/Nouhin.Tests.dll -noshadow)
[ -n "${DISPLAY:-}" ] || run=(xvfb-run -a "${run[@]}")
"${run[@]}" | tee /dev/stderr | awk '/Total: / { gsub(",", ""); for (i = 1; i <= NF; i++) { if ($i == "Total:") t = $(i+1); if ($i == "Failed:") f = $(i+1); if ($i == "Errors:") e = $(i+1) } } END { print t - f - e " passed, " f + e " failed"; exit (t > 0 && f + e == 0) ? 0 : 1 }'
