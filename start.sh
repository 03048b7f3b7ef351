#!/usr/bin/env bash
# Serves src/ on http://127.0.0.1:8080/; given a command, runs it, then stops the site.
set -e
cd "$(dirname "$0")"
db=src/App_Data/auditionbuilder.db
[ -f $db ] || sqlite3 $db < src/App_Data/auditionbuilder.sql
run=$(mktemp -d)
cat > $run/nginx.conf <<CONF
pid $run/nginx.pid;
events {}
http { server { listen 127.0.0.1:8080; root $PWD/src;
  location / { include /etc/nginx/fastcgi.conf; fastcgi_pass 127.0.0.1:9001; } } }
CONF
fastcgi-mono-server4 /applications=/:src /socket=tcp:127.0.0.1:9001 > $run/mono.log &
mono=$!
for i in $(seq 60); do (: > /dev/tcp/127.0.0.1/9001) 2>/dev/null && break; sleep 1; done
nginx -c $run/nginx.conf
trap 'kill $mono $(cat $run/nginx.pid)' EXIT
if [ $# -gt 0 ]; then "$@"; else wait $mono; fi
