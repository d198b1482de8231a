#!/bin/bash
# Starts or stops the SMS-gateway stand-in (sms_gateway.py), the gateway that
# TORVEZA.Common.Global.SendSMS calls: service.sh start|stop|status
#   LOTUS_SMS_PORT  port on 127.0.0.1 (default 8025)
#   LOTUS_SMS_DIR   folder of messages.txt (default /tmp/sms)
#   PYTHON          interpreter (default python3)
# start is idempotent (a running gateway is left alone), waits until the port answers and
# exits non-zero when the gateway cannot start. Pid file and log: stubs/SmsGateway/run/.
set -u
HERE=$(cd "$(dirname "$0")" && pwd)
NAME="SMS gateway stand-in"
SCRIPT="$HERE/sms_gateway.py"
RUN="$HERE/run"
PIDFILE="$RUN/sms_gateway.pid"
LOG="$RUN/sms_gateway.log"
PORT="${LOTUS_SMS_PORT:-8025}"
PYTHON="${PYTHON:-python3}"

port_open() { (exec 3<>"/dev/tcp/127.0.0.1/$PORT") 2>/dev/null; }

# The pid in the pid file, if it is alive and is our server.
running_pid() {
  [ -f "$PIDFILE" ] || return 1
  local pid; pid=$(cat "$PIDFILE" 2>/dev/null)
  [ -n "$pid" ] && [ -r "/proc/$pid/cmdline" ] || return 1
  tr '\0' ' ' <"/proc/$pid/cmdline" | grep -qF "$SCRIPT" || return 1
  echo "$pid"
}

start() {
  if pid=$(running_pid); then
    echo "$NAME already running (pid $pid, port $PORT)"; return 0
  fi
  if port_open; then
    echo "$NAME: port $PORT is taken by another process" >&2; return 1
  fi
  command -v "$PYTHON" >/dev/null || { echo "$NAME: $PYTHON not found" >&2; return 1; }
  mkdir -p "$RUN"
  LOTUS_SMS_PORT="$PORT" setsid "$PYTHON" "$SCRIPT" >>"$LOG" 2>&1 </dev/null &
  local pid=$!
  echo "$pid" >"$PIDFILE"
  for _ in $(seq 1 100); do
    if ! kill -0 "$pid" 2>/dev/null; then
      echo "$NAME failed to start; log $LOG:" >&2; tail -n 20 "$LOG" >&2; rm -f "$PIDFILE"; return 1
    fi
    if port_open; then echo "$NAME started (pid $pid, port $PORT)"; return 0; fi
    sleep 0.1
  done
  echo "$NAME did not open port $PORT in 10 s; log $LOG" >&2
  kill "$pid" 2>/dev/null; rm -f "$PIDFILE"; return 1
}

stop() {
  if pid=$(running_pid); then
    kill "$pid" 2>/dev/null
    for _ in $(seq 1 50); do kill -0 "$pid" 2>/dev/null || break; sleep 0.1; done
    kill -0 "$pid" 2>/dev/null && kill -9 "$pid" 2>/dev/null
    echo "$NAME stopped (pid $pid)"
  fi
  rm -f "$PIDFILE"
  return 0
}

case "${1:-}" in
  start) start ;;
  stop) stop ;;
  status) if pid=$(running_pid); then echo "$NAME running (pid $pid, port $PORT)"; else echo "$NAME not running"; exit 1; fi ;;
  *) echo "usage: $0 start|stop|status" >&2; exit 2 ;;
esac
