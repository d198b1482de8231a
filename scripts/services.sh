#!/bin/bash
# Starts or stops every stand-in service: each stubs/<name>/service.sh start|stop.
ROOT=$(cd "$(dirname "$0")/.." && pwd)
case "$1" in
  start) for s in "$ROOT"/stubs/*/service.sh; do [ -f "$s" ] && { bash "$s" start || { echo "$s start failed" >&2; exit 1; }; }; done ;;
  stop)  for s in "$ROOT"/stubs/*/service.sh; do [ -f "$s" ] && bash "$s" stop; done ;;
  *) echo "usage: $0 start|stop"; exit 2 ;;
esac
