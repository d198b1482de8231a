#!/bin/bash
# Starts or stops the SMTP stand-in (smtp_server.py), the server CommonMethod.sendMail sends
# through when appSettings SmtpHost/SmtpPort point at it: service.sh start|stop|status
#   LOTUS_SMTP_PORT  port on 127.0.0.1 (default 8587)
#   LOTUS_SMTP_DIR   folder the .eml files go to (default /tmp/smtp)
#   PYTHON           interpreter (default python3)
# start makes, once, a self-signed certificate for localhost / 127.0.0.1 (openssl; kept in
# stubs/Smtp/run/, never committed) and makes Mono trust it for the user running this script:
# `cert-sync --user` puts it in $HOME/.config/.mono/{certs,new-certs}/Trust (the user store,
# which then holds this certificate only; the machine store with the CA bundle is untouched),
# so run the program/tests under the same HOME. System.Net.Mail's STARTTLS (EnableSsl=true)
# then validates the server as usual. start is idempotent, waits until the port answers and
# exits non-zero on any failure. Pid file, log, cert and key: stubs/Smtp/run/.
set -u
HERE=$(cd "$(dirname "$0")" && pwd)
NAME="SMTP stand-in"
SCRIPT="$HERE/smtp_server.py"
RUN="$HERE/run"
PIDFILE="$RUN/smtp_server.pid"
LOG="$RUN/smtp_server.log"
CERT="$RUN/cert.pem"
KEY="$RUN/key.pem"
PORT="${LOTUS_SMTP_PORT:-8587}"
PYTHON="${PYTHON:-python3}"

port_open() { (exec 3<>"/dev/tcp/127.0.0.1/$PORT") 2>/dev/null; }

running_pid() {
  [ -f "$PIDFILE" ] || return 1
  local pid; pid=$(cat "$PIDFILE" 2>/dev/null)
  [ -n "$pid" ] && [ -r "/proc/$pid/cmdline" ] || return 1
  tr '\0' ' ' <"/proc/$pid/cmdline" | grep -qF "$SCRIPT" || return 1
  echo "$pid"
}

make_cert() {
  if [ -s "$CERT" ] && [ -s "$KEY" ] && openssl x509 -in "$CERT" -noout -checkend 86400 >/dev/null 2>&1; then
    return 0
  fi
  # A subject of its own per certificate: cert-sync files BTLS roots by subject hash, and a
  # new certificate with an old one's subject would be removed along with the old one.
  local ou; ou="stand-in $(date +%Y%m%d%H%M%S)-$$-$RANDOM"
  openssl req -x509 -newkey rsa:2048 -nodes -sha256 -days 825 \
    -keyout "$KEY.tmp" -out "$CERT.tmp" \
    -subj "/O=LotusBilling SMTP stand-in/OU=$ou/CN=localhost" \
    -addext "subjectAltName=DNS:localhost,IP:127.0.0.1,DNS:127.0.0.1" \
    -addext "basicConstraints=critical,CA:TRUE" \
    -addext "keyUsage=critical,digitalSignature,keyEncipherment,keyCertSign" \
    -addext "extendedKeyUsage=serverAuth" >>"$LOG" 2>&1 || return 1
  # Mono's name check matches "127.0.0.1" only against a DNS entry, hence DNS:127.0.0.1 too.
  mv "$KEY.tmp" "$KEY" && mv "$CERT.tmp" "$CERT"
}

trust_cert() {
  local conf="${XDG_CONFIG_HOME:-$HOME/.config}/.mono/new-certs/Trust"
  local hash; hash=$(openssl x509 -in "$CERT" -noout -hash) || return 1
  local i
  for i in 1 2; do
    if [ -f "$conf/$hash.0" ] && cmp -s <(openssl x509 -in "$conf/$hash.0" -outform DER 2>/dev/null) \
                                       <(openssl x509 -in "$CERT" -outform DER); then
      return 0
    fi
    cert-sync --quiet --user "$CERT" >>"$LOG" 2>&1 || return 1
  done
  [ -f "$conf/$hash.0" ]
}

start() {
  if pid=$(running_pid); then
    echo "$NAME already running (pid $pid, port $PORT)"; return 0
  fi
  if port_open; then
    echo "$NAME: port $PORT is taken by another process" >&2; return 1
  fi
  local tool
  for tool in "$PYTHON" openssl cert-sync; do
    command -v "$tool" >/dev/null || { echo "$NAME: $tool not found" >&2; return 1; }
  done
  mkdir -p "$RUN"
  make_cert || { echo "$NAME: could not make the TLS certificate; log $LOG" >&2; return 1; }
  trust_cert || { echo "$NAME: could not make Mono trust $CERT; log $LOG" >&2; return 1; }
  LOTUS_SMTP_PORT="$PORT" LOTUS_SMTP_CERT="$CERT" LOTUS_SMTP_KEY="$KEY" \
    setsid "$PYTHON" "$SCRIPT" >>"$LOG" 2>&1 </dev/null &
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
