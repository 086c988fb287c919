#!/usr/bin/env bash
set -e
cd "$(dirname "$0")"
dotnet build src
[ -f src/App_Data/RenvoRa.db ] || sqlite3 src/App_Data/RenvoRa.db < src/App_Data/schema.sql
fastcgi-mono-server4 /applications=/:"$PWD/src" /socket=tcp:127.0.0.1:9000 &
trap "kill $!" EXIT
nginx -p "$PWD" -c nginx.conf
