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

echo "$passed passed, $failed failed"
[ -n "$summary" ] && [ "$failed" -eq 0 ]
