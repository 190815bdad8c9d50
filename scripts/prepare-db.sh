#!/usr/bin/env bash
# Installs Debian's postgresql if missing, starts it, and creates the role and the databases
# that the app (creditlife) and the tests (creditlife_test) use.
set -euo pipefail
if ! command -v pg_ctlcluster >/dev/null; then
    apt-get update -qq && DEBIAN_FRONTEND=noninteractive apt-get install -y -qq postgresql >/dev/null
fi
version=$(ls /usr/lib/postgresql | sort -n | tail -1)
pg_lsclusters -h | grep -q "^$version main" || pg_createcluster "$version" main >/dev/null
pg_lsclusters -h | grep "^$version main" | grep -q online || pg_ctlcluster "$version" main start
as_postgres() { su postgres -c "psql -qtAX -c \"$1\""; }
[ "$(as_postgres "SELECT 1 FROM pg_roles WHERE rolname='creditlife'")" = 1 ] ||
    as_postgres "CREATE ROLE creditlife LOGIN CREATEDB PASSWORD 'creditlife'"
for db in creditlife creditlife_test; do
    [ "$(as_postgres "SELECT 1 FROM pg_database WHERE datname='$db'")" = 1 ] ||
        as_postgres "CREATE DATABASE $db OWNER creditlife"
done
