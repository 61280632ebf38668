#!/usr/bin/env bash
# Starts the local PostgreSQL cluster and loads database cfe (role cfe, password cfe) with the
# schema and the sample rows. Running it twice is harmless.
set -e
cd "$(dirname "$0")"
if ! command -v pg_ctlcluster >/dev/null || [ ! -f /usr/share/fonts/truetype/dejavu/DejaVuSansCondensed.ttf ]; then
   apt-get update
   DEBIAN_FRONTEND=noninteractive apt-get install -y postgresql fonts-dejavu-extra
fi
pg_lsclusters -h | grep -q '^15 *main .*online' || pg_ctlcluster 15 main start
runuser -u postgres -- psql -tAc "SELECT 1 FROM pg_roles WHERE rolname = 'cfe'" | grep -q 1 ||
   runuser -u postgres -- psql -c "CREATE ROLE cfe LOGIN PASSWORD 'cfe'"
runuser -u postgres -- psql -tAc "SELECT 1 FROM pg_database WHERE datname = 'cfe'" | grep -q 1 ||
   runuser -u postgres -- createdb -O cfe cfe
PGPASSWORD=cfe PGOPTIONS="-c client_min_messages=warning" psql -q -h localhost -U cfe -d cfe -v ON_ERROR_STOP=1 -f schema.sql -f sample.sql
