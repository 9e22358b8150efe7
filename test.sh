#!/usr/bin/env bash
# Builds the web application with its unit tests and runs them under mono.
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

echo "$passed passed, $failed failed"
[ -n "$summary" ] && [ "$failed" -eq 0 ]
