#!/usr/bin/env bash
# Builds, creates the database when it is missing, and serves the API on http://127.0.0.1:8080/
# until stopped.
set -e
cd "$(dirname "$0")"
dotnet build src
[ -f src/App_Data/Scratch.db ] || sqlite3 src/App_Data/Scratch.db < src/App_Data/schema.sql
trap 'kill $(jobs -p) 2>/dev/null' EXIT
trap exit INT TERM
fastcgi-mono-server4 /applications=/:"$PWD/src" /socket=tcp:127.0.0.1:9000 &
nginx -c "$PWD/nginx.conf" -g 'daemon off;' &
wait -n
