#!/usr/bin/env bash
# Builds Zalnovio and serves it on http://127.0.0.1:8080/; "./run.sh test" serves it in the background and runs the tests.
set -e
cd "$(dirname "$0")"
root=$PWD
dpkg -s mono-complete mono-fastcgi-server4 nginx-light postgresql sqlite3 >/dev/null 2>&1 || {
    apt-get update -qq
    DEBIAN_FRONTEND=noninteractive apt-get install -y -qq mono-complete mono-fastcgi-server4 nginx-light postgresql sqlite3
}
# A socket lock left when no server answers (a killed postmaster) would stop the start.
pg_isready -q || rm -f /var/run/postgresql/.s.PGSQL.*.lock
service postgresql start
sql() { runuser -u postgres -- psql -qtAc "$1"; }
[ "$(sql "SELECT 1 FROM pg_roles WHERE rolname = 'zalnovio'")" ] || sql "CREATE ROLE zalnovio LOGIN PASSWORD 'zalnovio'"
[ "$(sql "SELECT 1 FROM pg_database WHERE datname = 'zalnovio'")" ] || sql "CREATE DATABASE zalnovio OWNER zalnovio"
export PGPASSWORD=zalnovio
db="psql -q -v ON_ERROR_STOP=1 -h 127.0.0.1 -U zalnovio zalnovio"
[ "$($db -tAc "SELECT to_regclass('\"Cadastro\"')")" ] || $db -f src/App_Data/Zalnovio.sql
[ -f src/App_Data/aspnetdb.sqlite ] || sqlite3 src/App_Data/aspnetdb.sqlite < src/App_Data/aspnetdb.sql
dotnet build src/Zalnovio.csproj
trap 'kill $fcgi $web 2>/dev/null' EXIT
fastcgi-mono-server4 /applications=/:"$root/src" /socket=tcp:127.0.0.1:9000 & fcgi=$!
nginx -p "$root/" -c nginx.conf -e /tmp/zalnovio-nginx.log & web=$!
if [ "$1" != test ]; then
    echo "Serving on http://127.0.0.1:8080/"
    wait
fi
for i in $(seq 60); do curl -sf -o /dev/null http://127.0.0.1:8080/Default.aspx && break; sleep 2; done
$db -f tests/seed.sql
dotnet test tests/Zalnovio.Tests
