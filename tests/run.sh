#!/bin/bash
# Installs what the build and tests need (as root), builds the solution, starts MariaDB with a fresh
# SQL store and the Amazon web-service stand-in (stubs/amazon) as Mono's proxy, runs every test
# under Mono and stops both; fails when a test fails.
set -euo pipefail
cd "$(dirname "$0")/.."
export DEBIAN_FRONTEND=noninteractive
if ! dpkg -s mono-complete xvfb openssl >/dev/null 2>&1; then
    apt-get update
    apt-get install -y mono-complete xvfb openssl
fi
dotnet build ExplorerPlus.sln
export MONO_IOMAP=all
src/ExplorerPlus.PersistenceLayer.Sql/sql/create-database.sh
trap 'service mariadb stop >/dev/null' EXIT
amazon=$(stubs/amazon/start.sh)
trap 'kill $amazon; service mariadb stop >/dev/null' EXIT
export http_proxy=http://127.0.0.1:${AMAZON_STUB_PORT:-18443} https_proxy=http://127.0.0.1:${AMAZON_STUB_PORT:-18443}
status=0
xvfb-run -a mono ~/.nuget/packages/nunit.consolerunner/3.16.3/tools/nunit3-console.exe tests/bin/ExplorerPlus.Tests.dll tests/sql/bin/ExplorerPlus.Sql.Tests.dll --result=tests/bin/TestResult.xml || status=$?
grep -o '<test-run [^>]*' tests/bin/TestResult.xml | sed -E 's/.* passed="([0-9]+)" failed="([0-9]+)".*/\1 passed, \2 failed/'
exit $status
