#!/usr/bin/env bash
# Stand-in for the gateway device: starts its HTTP side (gateway.py) and its FTP side (Debian's python3-pyftpdlib)
# on 127.0.0.1, in the background, and returns once both listen.
#   usage: stubs/Gateway/start.sh [http_port=8080] [ftp_port=2121] [folder=stubs/Gateway/data]
# The device's files are FOLDER/root (stored by HTTP, and the FTP root); FOLDER/gateway.log records store, apply
# and exec requests. FTP account: $GATEWAY_FTP_USER / $GATEWAY_FTP_PASS (default test / test).
# Stop with stubs/Gateway/stop.sh [folder].
set -e
here=$(cd "$(dirname "$0")" && pwd)
http_port=${1:-8080}
ftp_port=${2:-2121}
folder=$(mkdir -p "${3:-$here/data}/root" && cd "${3:-$here/data}" && pwd)
user=${GATEWAY_FTP_USER:-test}
pass=${GATEWAY_FTP_PASS:-test}
py=/usr/bin/python3   # Debian's, which has pyftpdlib
[ -x "$py" ] || py=python3

"$py" "$here/gateway.py" --port "$http_port" --folder "$folder" </dev/null >"$folder/http.out" 2>&1 &
echo $! >"$folder/http.pid"
"$py" -m pyftpdlib -i 127.0.0.1 -p "$ftp_port" -u "$user" -P "$pass" -d "$folder/root" -w </dev/null >"$folder/ftp.out" 2>&1 &
echo $! >"$folder/ftp.pid"

for port in "$http_port" "$ftp_port"; do
  for _ in $(seq 100); do
    (exec 3<>"/dev/tcp/127.0.0.1/$port") 2>/dev/null && continue 2
    sleep 0.1
  done
  echo "gateway: nothing listens on port $port" >&2
  cat "$folder/http.out" "$folder/ftp.out" >&2
  "$here/stop.sh" "$folder"
  exit 1
done
echo "gateway: http://127.0.0.1:$http_port ftp://127.0.0.1:$ftp_port (user $user) folder $folder"
