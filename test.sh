#!/bin/bash
# On a clean checkout: installs Mono and PostgreSQL where missing, creates the database from the schema,
# builds and runs the tests.
set -e
cd "$(dirname "$0")"
if ! command -v mono >/dev/null || ! ls /usr/lib/postgresql/*/bin/postgres >/dev/null 2>&1; then
   apt-get update
   DEBIAN_FRONTEND=noninteractive apt-get install -y mono-complete postgresql
fi
V=$(ls /usr/lib/postgresql | sort -n | tail -1)
if ! pg_isready -q; then
   # a server killed with an earlier run leaves its lock files, naming a pid that another process may now have
   rm -f /var/run/postgresql/.s.PGSQL.5432.lock /var/lib/postgresql/$V/main/postmaster.pid
   pg_ctlcluster $V main start
fi
runuser -u postgres -- psql -q -v ON_ERROR_STOP=1 <<'SQL'
SELECT 'CREATE ROLE gx LOGIN PASSWORD ''gx''' WHERE NOT EXISTS (SELECT FROM pg_roles WHERE rolname = 'gx')\gexec
DROP DATABASE IF EXISTS upgrades;
CREATE DATABASE upgrades OWNER gx;
SQL
PGPASSWORD=gx psql -q -v ON_ERROR_STOP=1 -h localhost -U gx -d upgrades -f src/_generated/Upgrades_for_Test/AzureDevops_VSCode/Build/foxweb/schema.sql
dotnet test tests
