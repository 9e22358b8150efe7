#!/usr/bin/env bash
# Builds the web application with its unit tests and runs them under mono, then starts the site
# on its own port (TEST_PORT, 8180 unless set), checks its pages over HTTP and stops it.
# The last line counts what passed and what failed; the exit code is non-zero on any failure.
set -u
cd "$(dirname "$0")"
dotnet build tests/GridEditRowProblem.Tests -nologo -v q || exit 1

packages=$(dotnet nuget locals global-packages --list | sed 's/^global-packages: //')
summary=$(mono "$packages/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe" \
    tests/GridEditRowProblem.Tests/bin/Debug/net48/GridEditRowProblem.Tests.dll | tee /dev/stderr | grep 'Total:')
count() { n=$(echo "$summary" | sed -n "s/.*$1: \([0-9]*\).*/\1/p"); echo "${n:-0}"; }
failed=$(( $(count Errors) + $(count Failed) ))
passed=$(( $(count Total) - failed - $(count Skipped) ))

# The started site, as a browser reaches it
base=http://127.0.0.1:${TEST_PORT:-8180}
log=$(mktemp)
PORT=${TEST_PORT:-8180} ./start.sh > "$log" 2>&1 &
site=$!
trap 'kill $site; wait $site; rm -f "$log"' EXIT
# the first request compiles the views: wait for it, a bounded time
for i in $(seq 90); do [ "$(curl -s -o /dev/null -w '%{http_code}' $base/)" = 200 ] && break; sleep 2; done

# check NAME PATTERN CURL-ARGUMENTS...: the answer (2xx) holds the pattern
check() {
    name=$1 pattern=$2; shift 2
    if curl -sf --max-time 60 "$@" | grep -q -- "$pattern"; then
        passed=$((passed + 1)); echo "ok: $name"
    else
        failed=$((failed + 1)); echo "FAILED: $name"; tail -n 20 "$log"
    fi
}
check "/ shows the welcome message" "Willkommen bei ASP.NET MVC" $base/
check "/ links a workitem's detail page" 'href="/Workitem/Detail/1"' $base/
check "About answers with its page" "<h2>About</h2>" $base/Home/About
check "Detail shows the super workitem" "<h2>Super Workitem</h2>" $base/Workitem/Detail/7
check "Detail's grid selects from AjaxGridSelectForSuper" 'href="/Workitem/AjaxGridSelectForSuper?fatherId=7"' $base/Workitem/Detail/7
rows='"effort":24,"chartlet":"[^"]*chd=t:34,66".*"effort":24,"chartlet":"[^"]*chd=t:67,33".*"errors":\[\]'
check "AjaxGridSelectForSuper answers the rows with their chartlets" "$rows" -d fatherId=7 $base/Workitem/AjaxGridSelectForSuper
check "AjaxGridRootSelect answers the rows with their chartlets" "$rows" -X POST $base/Workitem/AjaxGridRootSelect
check "AjaxGridUpdate binds the posted row and its sprint" "$rows" -d "id=1&Title=Changed&Status=Started&RemainingDays=3&SprintModel=sprint-1" $base/Workitem/AjaxGridUpdate
check "AjaxGridUpdate without Title answers the error" '"errors":\["The Title field is required."\]' -d "id=1&Status=Started" $base/Workitem/AjaxGridUpdate
check "AjaxGridInsert answers the rows" "$rows" -d "fatherId=7&Title=New" $base/Workitem/AjaxGridInsert
check "AjaxGridDelete answers the rows" "$rows" -d id=1 $base/Workitem/AjaxGridDelete

echo "$passed passed, $failed failed"
[ -n "$summary" ] && [ "$failed" -eq 0 ]
