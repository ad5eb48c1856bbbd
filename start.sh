#!/bin/bash
# Builds HuntSmart, makes its SQLite database when missing, and serves it at http://127.0.0.1:8080/ until stopped.
set -e
cd "$(dirname "$0")"
dotnet build src
[ -f src/App_Data/HuntSmart.db ] || sqlite3 src/App_Data/HuntSmart.db < src/App_Data/HuntSmart.sql
run=$(mktemp -d)
fastcgi-mono-server4 /applications=/:"$PWD/src" /socket=tcp:127.0.0.1:9080 &
trap 'kill $!' EXIT
nginx -p "$run" -c "$PWD/nginx.conf" -e stderr -g 'daemon off;'
