#!/usr/bin/env bash
# Starts what the program and its tests need on this machine: the Debian PostgreSQL cluster 15/main
# with the role and database of src/appsettings.json, and the stand-in program for the outside
# services. Safe to run twice.
set -euo pipefail

if [ ! -x /usr/lib/postgresql/15/bin/postgres ]; then
    apt-get update -qq
    DEBIAN_FRONTEND=noninteractive apt-get install -y -qq postgresql-15 >/dev/null
fi

if ! pg_lsclusters -h | grep -q '^15 *main'; then
    pg_createcluster 15 main >/dev/null
fi

if ! pg_lsclusters -h | grep -q '^15 *main .*online'; then
    pg_ctlcluster 15 main start
fi

until su postgres -c "pg_isready -q -h 127.0.0.1 -p 5432"; do
    sleep 1
done

su postgres -c "psql -v ON_ERROR_STOP=1 -q" <<'SQL'
SELECT 'CREATE ROLE agenciavirtual LOGIN CREATEDB PASSWORD ''agenciavirtual'''
WHERE NOT EXISTS (SELECT FROM pg_roles WHERE rolname = 'agenciavirtual')\gexec
SELECT 'CREATE DATABASE agenciavirtual OWNER agenciavirtual'
WHERE NOT EXISTS (SELECT FROM pg_database WHERE datname = 'agenciavirtual')\gexec
SQL

# The stand-in for the outside services (stubs/ServicosExternos): HTTP on 127.0.0.1:5100, SMTP on 2525.
if ! curl -sf http://127.0.0.1:5100/ >/dev/null; then
    saida="${TMPDIR:-/tmp}/servicos-externos"
    dotnet publish "$(dirname "$0")/ServicosExternos/ServicosExternos.csproj" -c Release -o "$saida" -v q -nologo >/dev/null
    setsid nohup dotnet "$saida/ServicosExternos.dll" --urls http://127.0.0.1:5100 >"$saida.log" 2>&1 < /dev/null &
    for _ in $(seq 60); do
        curl -sf http://127.0.0.1:5100/ >/dev/null && break
        sleep 1
    done
    curl -sf http://127.0.0.1:5100/ >/dev/null
fi
