#!/bin/bash
# Starts the program as a user would: builds it if needed, starts the Amazon web-service stand-in
# (stubs/amazon) as Mono's proxy, and runs the program from its folder; under xvfb-run when there is
# no display. The stand-in stops when the program closes.
set -euo pipefail
cd "$(dirname "$0")"
[ -f bin/ExplorerPlus.exe ] || dotnet build ExplorerPlus.sln
amazon=$(stubs/amazon/start.sh)
trap 'kill $amazon' EXIT
export MONO_IOMAP=all
export http_proxy=http://127.0.0.1:${AMAZON_STUB_PORT:-18443} https_proxy=http://127.0.0.1:${AMAZON_STUB_PORT:-18443}
cd bin
if [ -n "${DISPLAY:-}" ]; then
    mono ExplorerPlus.exe
else
    xvfb-run -a -s "-screen 0 1280x1024x24" mono ExplorerPlus.exe
fi
