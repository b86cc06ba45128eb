#!/bin/bash
# Starts PostgreSQL, the site's database, the build and the page at http://127.0.0.1:8080/projectfaq.aspx
set -e
cd "$(dirname "$0")"
service postgresql start
su postgres -c "psql -tAc \"select 1 from pg_roles where rolname='quasalia'\"" | grep -q 1 ||
    su postgres -c "psql -c \"create role quasalia login password 'quasalia'\" -c 'create database quasalia owner quasalia'"
export PGPASSWORD=quasalia
psql -h 127.0.0.1 -U quasalia -tAc "select to_regclass('pagemaintenance')" | grep -q page || psql -h 127.0.0.1 -U quasalia -f schema.sql
dotnet build QuasaLia
curl -s 127.0.0.1:8080 > /dev/null && exit
fastcgi-mono-server4 --applications=/:$PWD/src --socket=tcp:127.0.0.1:9000 > fastcgi.log 2>&1 &
nginx -p "$PWD" -c nginx.conf
