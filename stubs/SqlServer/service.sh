#!/bin/bash
# Stand-in for Microsoft SQL Server (which can't run here): starts/stops PostgreSQL 15 and the TDS
# listener that hands the program's SQL on to it.   usage: service.sh start|stop
# Settings: SQLSERVER_STANDIN_PORT (1433), SQLSERVER_STANDIN_PG_HOST/_PG_PORT/_PG_USER/_PG_PASSWORD
# (127.0.0.1/5432/lotus/lotus), SQLSERVER_STANDIN_PG_DATABASE (postgres), SQLSERVER_STANDIN_PG_CLUSTER (main),
# SQLSERVER_STANDIN_STATE (/tmp/sqlserver-standin: pid file, log sqlserver.log).
set -u
DIR=$(cd "$(dirname "$0")" && pwd)
STATE=${SQLSERVER_STANDIN_STATE:-/tmp/sqlserver-standin}
PIDFILE=$STATE/sqlserver.pid
PGFLAG=$STATE/started-postgresql
LOG=$STATE/sqlserver.log
PORT=${SQLSERVER_STANDIN_PORT:-1433}
PGPORT=${SQLSERVER_STANDIN_PG_PORT:-5432}
PGUSER_=${SQLSERVER_STANDIN_PG_USER:-lotus}
PGPASS_=${SQLSERVER_STANDIN_PG_PASSWORD:-lotus}
PGVER=${SQLSERVER_STANDIN_PG_VERSION:-15}
PGCLUSTER=${SQLSERVER_STANDIN_PG_CLUSTER:-main}
DLL=$DIR/bin/Release/net10.0/SqlServer.dll
mkdir -p "$STATE"

port_open() { (exec 3<>"/dev/tcp/127.0.0.1/$1") 2>/dev/null; }
running() { [ -f "$PIDFILE" ] && kill -0 "$(cat "$PIDFILE")" 2>/dev/null; }
as_postgres() { if [ "$(id -u)" = 0 ]; then su postgres -s /bin/sh -c "$1"; else sh -c "$1"; fi; }

start_postgresql() {
  if ! pg_lsclusters -h 2>/dev/null | awk -v v=$PGVER -v c=$PGCLUSTER '$1==v && $2==c {f=1} END {exit !f}'; then
    LC_ALL=C.UTF-8 pg_createcluster -p "$PGPORT" $PGVER $PGCLUSTER >/dev/null || { echo "pg_createcluster failed" >&2; return 1; }
  fi
  if ! pg_lsclusters -h | awk -v v=$PGVER -v c=$PGCLUSTER '$1==v && $2==c && $4=="online" {f=1} END {exit !f}'; then
    pg_ctlcluster $PGVER $PGCLUSTER start || { echo "PostgreSQL $PGVER/$PGCLUSTER did not start" >&2; return 1; }
    touch "$PGFLAG"
  fi
  for _ in $(seq 60); do port_open "$PGPORT" && break; sleep 0.5; done
  port_open "$PGPORT" || { echo "PostgreSQL is not listening on $PGPORT" >&2; return 1; }
  # password authentication on 127.0.0.1 (Debian's default pg_hba.conf already says scram-sha-256 there)
  local hba
  hba=$(as_postgres "psql -p $PGPORT -XAtc 'show hba_file'")
  if ! grep -Eq '^[[:space:]]*host[[:space:]]+all[[:space:]]+all[[:space:]]+127\.0\.0\.1/32[[:space:]]+(scram-sha-256|md5|password)' "$hba"; then
    printf 'host all all 127.0.0.1/32 scram-sha-256\n' >>"$hba"
    as_postgres "psql -p $PGPORT -XAtqc 'select pg_reload_conf()'" >/dev/null
  fi
  as_postgres "psql -p $PGPORT -XAtq -v ON_ERROR_STOP=1" >/dev/null <<SQL || { echo "could not create role $PGUSER_" >&2; return 1; }
SELECT format('CREATE ROLE %I LOGIN SUPERUSER PASSWORD %L', '$PGUSER_', '$PGPASS_')
WHERE NOT EXISTS (SELECT 1 FROM pg_roles WHERE rolname = '$PGUSER_') \gexec
ALTER ROLE "$PGUSER_" LOGIN SUPERUSER PASSWORD '$PGPASS_';
SQL
}

build() {
  local newest
  newest=$(find "$DIR" -maxdepth 1 \( -name '*.cs' -o -name '*.csproj' \) -newer "$DLL" 2>/dev/null | head -1)
  if [ ! -f "$DLL" ] || [ -n "$newest" ]; then
    (cd "$DIR" && dotnet build -c Release -nologo -v q >"$STATE/build.log" 2>&1) || { cat "$STATE/build.log" >&2; echo "build failed" >&2; return 1; }
  fi
}

case "${1:-}" in
  start)
    start_postgresql || exit 1
    if running; then
      port_open "$PORT" && exit 0
    fi
    if port_open "$PORT"; then echo "port $PORT is taken by another program" >&2; exit 1; fi
    build || exit 1
    nohup dotnet "$DLL" >>"$LOG" 2>&1 </dev/null &
    echo $! >"$PIDFILE"
    for _ in $(seq 120); do
      port_open "$PORT" && { echo "SQL Server stand-in on 127.0.0.1:$PORT (log $LOG)"; exit 0; }
      running || break
      sleep 0.5
    done
    echo "SQL Server stand-in did not start; see $LOG" >&2
    tail -20 "$LOG" >&2
    exit 1
    ;;
  stop)
    if running; then
      pid=$(cat "$PIDFILE")
      kill "$pid" 2>/dev/null
      for _ in $(seq 20); do kill -0 "$pid" 2>/dev/null || break; sleep 0.25; done
      kill -0 "$pid" 2>/dev/null && kill -9 "$pid" 2>/dev/null
    fi
    rm -f "$PIDFILE"
    if [ -f "$PGFLAG" ]; then
      pg_ctlcluster $PGVER $PGCLUSTER stop || true
      rm -f "$PGFLAG"
    fi
    exit 0
    ;;
  *) echo "usage: $0 start|stop" >&2; exit 2 ;;
esac
