#!/bin/bash
# A printer for the program's print previews and prints (Mono's printing asks CUPS for its
# printers and refuses to preview with none): Debian's CUPS with the cups-pdf virtual printer,
# queue "PDF", which writes each print job as a PDF file. service.sh start|stop
set -u
STATE=/tmp/lotus-printer.started
case "${1:-}" in
  start)
    command -v cupsd >/dev/null || { echo "cupsd not found (apt-get install cups cups-pdf)" >&2; exit 1; }
    # lpstat -r answers 0 either way; its words tell whether the scheduler runs
    up() { LC_ALL=C lpstat -r 2>/dev/null | grep -qx 'scheduler is running'; }
    if ! up; then
      cupsd || exit 1
      touch "$STATE"
      for _ in $(seq 1 50); do up && break; sleep 0.2; done
    fi
    if ! lpstat -p PDF >/dev/null 2>&1; then
      lpadmin -p PDF -v cups-pdf:/ -m lsb/usr/cups-pdf/CUPS-PDF_opt.ppd -E || exit 1
      lpadmin -d PDF
    fi
    echo "Printer PDF ready (CUPS)" ;;
  stop)
    if [ -f "$STATE" ]; then pkill -x cupsd; rm -f "$STATE"; echo "CUPS stopped"; fi ;;
  *) echo "usage: $0 start|stop" >&2; exit 2 ;;
esac
