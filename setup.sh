#!/bin/bash
# Installs what the launcher needs on Debian (Mono, Windows Forms, Xvfb, PostgreSQL), starts PostgreSQL
# and, when the database is absent, creates its role and database and loads db/schema.sql.
set -e
cd "$(dirname "$0")"
export DEBIAN_FRONTEND=noninteractive

missing=""
for package in mono-devel libmono-system-windows-forms4.0-cil libgdiplus xvfb xauth postgresql; do
    dpkg -s "$package" >/dev/null 2>&1 || missing="$missing $package"
done
if [ -n "$missing" ]; then
    apt-get update -q
    apt-get install -y -q $missing
fi

# Start PostgreSQL unless it answers; with no answer on its socket, lock files there are left from a stopped machine.
status=0; pg_isready -q || status=$?
if [ $status != 0 ]; then
    [ $status != 2 ] || rm -f /var/run/postgresql/.s.PGSQL.*
    service postgresql start
fi

pg() { runuser -u postgres -- psql -v ON_ERROR_STOP=1 -qtAc "$1"; }
if [ -z "$(pg "select 1 from pg_database where datname = 'automatizacoes'")" ]; then
    [ -n "$(pg "select 1 from pg_roles where rolname = 'launcher'")" ] || pg "create role launcher login password 'launcher'"
    pg "create database automatizacoes owner launcher"
    PGPASSWORD=launcher psql -h localhost -U launcher -d automatizacoes -v ON_ERROR_STOP=1 -q -f db/schema.sql
fi
