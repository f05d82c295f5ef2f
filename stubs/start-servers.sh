#!/usr/bin/env bash
# Starts the stand-in servers on loopback, each only where it does not run yet:
# the API server (stubs/api_server.py, port 8085) and the WebDAV store (nginx with stubs/nginx.conf, port 8086).
set -e
here=$(cd "$(dirname "$0")" && pwd)
up() { (exec 3<>"/dev/tcp/127.0.0.1/$1") 2>/dev/null; }
mkdir -p /tmp/myhouse/store/dav /tmp/myhouse/body
ln -sfn dav /tmp/myhouse/store/files
chmod -R a+rwX /tmp/myhouse
if ! up 8085; then
    nohup python3 "$here/api_server.py" >/tmp/myhouse/api-server.log 2>&1 &
fi
if ! up 8086; then
    # The store's login is the one that the program's settings name.
    python3 - "$here/../src/App.config" >/tmp/myhouse/htpasswd <<'PY'
import sys, xml.etree.ElementTree as ET
s = {a.get("key"): a.get("value") for a in ET.parse(sys.argv[1]).iter("add")}
print("%s:{PLAIN}%s" % (s["WebDav_UserId"], s["WebDav_Pwd"]))
PY
    nginx -c "$here/nginx.conf"
fi
for port in 8085 8086; do
    for i in $(seq 50); do up $port && break; sleep 0.1; done
    up $port || { echo "server on port $port did not start" >&2; exit 1; }
done
