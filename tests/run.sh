#!/bin/bash
# Installs what the build and tests need (as root), builds the solution and runs every test under
# Mono; fails when a test fails.
set -euo pipefail
cd "$(dirname "$0")/.."
export DEBIAN_FRONTEND=noninteractive
if ! dpkg -s mono-complete xvfb >/dev/null 2>&1; then
    apt-get update
    apt-get install -y mono-complete xvfb
fi
dotnet build ExplorerPlus.sln
export MONO_IOMAP=all
status=0
xvfb-run -a mono ~/.nuget/packages/nunit.consolerunner/3.16.3/tools/nunit3-console.exe tests/bin/ExplorerPlus.Tests.dll --result=tests/bin/TestResult.xml || status=$?
grep -o '<test-run [^>]*' tests/bin/TestResult.xml | sed -E 's/.* passed="([0-9]+)" failed="([0-9]+)".*/\1 passed, \2 failed/'
exit $status
