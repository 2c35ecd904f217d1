#!/usr/bin/env bash
# Stops the gateway stand-in that start.sh started with the same folder (default stubs/Gateway/data).
here=$(cd "$(dirname "$0")" && pwd)
folder=${1:-$here/data}
for side in http ftp; do
  if [ -f "$folder/$side.pid" ]; then
    kill "$(cat "$folder/$side.pid")" 2>/dev/null || true
    rm -f "$folder/$side.pid"
  fi
done
