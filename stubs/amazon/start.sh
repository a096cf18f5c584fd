#!/bin/bash
# Starts the Amazon web-service stand-in in the background on 127.0.0.1:${AMAZON_STUB_PORT:-18443},
# trusts its new certificate for Mono (cert-sync --user) and prints its process id. Point Mono at
# it with http_proxy and https_proxy=http://127.0.0.1:${AMAZON_STUB_PORT:-18443}.
set -euo pipefail
here="$(cd "$(dirname "$0")" && pwd)"
port="${AMAZON_STUB_PORT:-18443}"
rm -f "$here/run/cert.pem"
python3 "$here/server.py" --port "$port" > "$here/server.log" 2>&1 &
pid=$!
for _ in $(seq 100); do
    grep -q listening "$here/server.log" 2>/dev/null && break
    kill -0 $pid 2>/dev/null || { cat "$here/server.log" >&2; exit 1; }
    sleep 0.1
done
cert-sync --quiet --user "$here/run/cert.pem" >/dev/null
echo $pid
