#!/bin/bash
# Usage (as root): db/start.sh DATADIR PORT
# Makes a MariaDB datadir in DATADIR when there is none, starts mariadbd in the background on
# 127.0.0.1:PORT with the socket DATADIR/sock, waits until it answers and loads db/schema.sql.
# The server keeps running; stop it with: mariadb-admin -S DATADIR/sock shutdown
set -e
if [ $# -ne 2 ]; then
  echo "usage: $0 DATADIR PORT" >&2
  exit 2
fi
DATADIR=$1
PORT=$2
SCHEMA="$(dirname "$0")/schema.sql"

# The code writes table names in mixed case, so names are kept in lower case (set at both steps).
if [ ! -d "$DATADIR/mysql" ]; then
  mariadb-install-db --user=root --datadir="$DATADIR" --lower-case-table-names=1 > /dev/null
fi

mariadbd --user=root --datadir="$DATADIR" --socket="$DATADIR/sock" --port="$PORT" \
  --bind-address=127.0.0.1 --lower-case-table-names=1 --pid-file="$DATADIR/mariadbd.pid" \
  --log-error="$DATADIR/mariadbd.err" < /dev/null > /dev/null 2>&1 &

for i in $(seq 1 60); do
  if mariadb-admin -S "$DATADIR/sock" -u root ping > /dev/null 2>&1; then
    break
  fi
  sleep 1
done

mariadb -S "$DATADIR/sock" -u root < "$SCHEMA"
echo "MariaDB on 127.0.0.1:$PORT (socket $DATADIR/sock), schema loaded"
