#!/usr/bin/env bash
# Builds every project that compiles and runs the tests under Mono inside a virtual X display.
set -euo pipefail
cd "$(dirname "$0")"
dotnet build Animator.slnx -c Release -nologo -v q
runner=$(ls ~/.nuget/packages/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe)
export MONO_IOMAP=all
log=$(mktemp)
set +e
timeout --kill-after=30 1500 xvfb-run -a mono "$runner" tests/Animator.Tests/bin/Release/Animator.Tests.dll -noshadow -parallel none | tee "$log"
rc=${PIPESTATUS[0]}
set -e
summary=$(grep -aoP 'Total: \d+, Errors: \d+, Failed: \d+, Skipped: \d+' "$log" | tail -1)
total=$(echo "$summary" | grep -oP 'Total: \K\d+'); failed=$(echo "$summary" | grep -oP 'Failed: \K\d+')
errors=$(echo "$summary" | grep -oP 'Errors: \K\d+'); skipped=$(echo "$summary" | grep -oP 'Skipped: \K\d+')
echo "$((total - failed - skipped)) passed, $((failed + errors)) failed"
exit $rc
