#!/usr/bin/env bash
# Builds every project that compiles and runs the tests under Mono inside a virtual X display.
set -euo pipefail
cd "$(dirname "$0")"
# The projects that compile today; the tests project brings in the parts it references.
for proj in stubs/DevExpress/DevExpress.csproj stubs/AForge/AForge.csproj stubs/System.Speech/System.Speech.csproj stubs/Microsoft.Ajax.Utilities/Microsoft.Ajax.Utilities.csproj tests/Animator.Tests/Animator.Tests.csproj; do
  dotnet build "$proj" -c Release -nologo -v q
done
runner=$(ls ~/.nuget/packages/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe)
export MONO_IOMAP=all
set +e
xvfb-run -a mono "$runner" tests/Animator.Tests/bin/Release/Animator.Tests.dll -noshadow -parallel none | tee /tmp/animator-tests.log
rc=${PIPESTATUS[0]}
set -e
summary=$(grep -oP 'Total: \d+, Errors: \d+, Failed: \d+, Skipped: \d+' /tmp/animator-tests.log | tail -1)
total=$(echo "$summary" | grep -oP 'Total: \K\d+'); failed=$(echo "$summary" | grep -oP 'Failed: \K\d+')
errors=$(echo "$summary" | grep -oP 'Errors: \K\d+'); skipped=$(echo "$summary" | grep -oP 'Skipped: \K\d+')
echo "$((total - failed - skipped)) passed, $((failed + errors)) failed"
exit $rc
