#!/usr/bin/env bash
# Starts a local PostgreSQL server for the project on 127.0.0.1, creates its database with
# db/schema.sql and prints the GX_CONNECTION_DEFAULT setting for it.
# Use: export GX_CONNECTION_DEFAULT="$(bash db/start.sh)"
set -euo pipefail
PORT=55432
DATA=/tmp/backend-pg
DB=backend
if ! ls /usr/lib/postgresql/*/bin/initdb >/dev/null 2>&1; then
   (apt-get update && apt-get install -y postgresql) >&2
fi
BIN=$(ls -d /usr/lib/postgresql/*/bin | sort -V | tail -n 1)
as_pg() { if [ "$(id -u)" = 0 ]; then runuser -u postgres -- "$@"; else "$@"; fi; }
if [ ! -f "$DATA/PG_VERSION" ]; then
   mkdir -p "$DATA"
   [ "$(id -u)" = 0 ] && chown postgres: "$DATA"
   as_pg "$BIN/initdb" -D "$DATA" -U postgres --auth=trust >&2
fi
if ! as_pg "$BIN/pg_ctl" -D "$DATA" status >/dev/null 2>&1; then
   as_pg "$BIN/pg_ctl" -D "$DATA" -w -l "$DATA/server.log" \
      -o "-p $PORT -k $DATA -c listen_addresses=127.0.0.1" start >&2
fi
PSQL=("$BIN/psql" -h 127.0.0.1 -p "$PORT" -U postgres -v ON_ERROR_STOP=1 -q)
if [ -z "$("${PSQL[@]}" -d postgres -tAc "SELECT 1 FROM pg_database WHERE datname = '$DB'")" ]; then
   "${PSQL[@]}" -d postgres -c "CREATE DATABASE $DB" >&2
   "${PSQL[@]}" -d "$DB" -f "$(dirname "$0")/schema.sql" >&2
fi
echo "Host=127.0.0.1;Port=$PORT;Username=postgres;Database=$DB"
