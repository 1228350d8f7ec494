#!/usr/bin/env bash
# Starts what the program and its tests need on this machine: the Debian PostgreSQL cluster 15/main
# with the role and database of src/appsettings.json. Safe to run twice.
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

