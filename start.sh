#!/usr/bin/env bash
# Installs what is missing, builds, creates the database from the shipped schema and starts the
# site on 127.0.0.1 (PostgreSQL, fastcgi-mono-server4, nginx). Prints the page's address.
set -euo pipefail
cd "$(dirname "$0")"
top=$(pwd)
site=$top/site
if ! command -v mono >/dev/null || ! command -v fastcgi-mono-server4 >/dev/null || ! command -v nginx >/dev/null || ! command -v pg_ctlcluster >/dev/null; then
   apt-get update -qq
   DEBIAN_FRONTEND=noninteractive apt-get install -y -qq mono-complete mono-fastcgi-server4 nginx-light postgresql >/dev/null
fi
# Database: the cluster, the role and the database of web.config, then the schema.
cluster=$(pg_lsclusters -h | awk 'NR==1{print $1" "$2}')
[ -n "$cluster" ] || { pg_createcluster 15 main >/dev/null; cluster="15 main"; }
pg_ctlcluster $cluster start >/dev/null 2>&1 || true
su postgres -c "psql -tAc \"SELECT 1 FROM pg_roles WHERE rolname='saico'\"" | grep -q 1 ||
   su postgres -c "psql -qc \"CREATE ROLE saico LOGIN PASSWORD 'saico'\""
su postgres -c "psql -tAc \"SELECT 1 FROM pg_database WHERE datname='saico'\"" | grep -q 1 ||
   su postgres -c "createdb -O saico saico"
PGPASSWORD=saico psql -q -v ON_ERROR_STOP=1 -c "SET client_min_messages=warning" -h 127.0.0.1 -U saico saico -f GeneXusPrograms/schema.sql >/dev/null
# Site: the assemblies in bin/, web.config, and the client stand-in.
dotnet build -nologo -v q -c Release GeneXusPrograms/GeneXusPrograms.csproj -o "$site/bin" -tl:off -clp:"ErrorsOnly;NoSummary" >&2
cp GeneXusPrograms/web.config "$site/web.config"
cp stubs/static/gxgral.js "$site/gxgral.js"
mkdir -p "$site/tmp"
# Restart the servers.
[ -f "$site/nginx.pid" ] && kill "$(cat "$site/nginx.pid")" 2>/dev/null || true
pkill -f "fastcgi-mono-server4.exe.*$site" 2>/dev/null || true
sleep 1
sock=$site/fastcgi.sock
rm -f "$sock"
MONO_IOMAP=all nohup fastcgi-mono-server4 --applications=/:"$site" --socket=unix --filename="$sock" > "$site/fastcgi.log" 2>&1 &
sed -e "s#@SITE@#$site#g" -e "s#@SOCK@#$sock#g" stubs/nginx.conf > "$site/nginx.conf"
for i in $(seq 1 50); do [ -S "$sock" ] && break; sleep 0.2; done
chmod 666 "$sock" 2>/dev/null || true
nginx -c "$site/nginx.conf"
# The first request compiles the site; wait for it.
for i in $(seq 1 60); do curl -s -o /dev/null -m 30 http://127.0.0.1:8080/liscrogrupo.aspx && break; sleep 1; done
echo "http://127.0.0.1:8080/liscrogrupo.aspx"
