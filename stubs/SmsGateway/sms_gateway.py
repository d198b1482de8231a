#!/usr/bin/env python3
"""Stand-in for the SMS gateway that TORVEZA.Common.Global.SendSMS
(002_SmartAccess/src/TORVEZA/Common/Global.cs) calls over HTTP.

SendSMS requests  Data_File.S_HostLink + number + "&msg=" + URL-encoded message  and
counts the message as sent when the reply body begins with "100". Point S_HostLink at
    http://127.0.0.1:<port>/send?mobile=
and this gateway, on loopback only, answers GET /send?mobile=<number>&msg=<text>:
    100 OK <id>                     the message is kept (appended to the message file)
    101 Missing mobile number       no mobile=, or it is empty
    102 Invalid mobile number       not 6-15 digits, optionally after one leading '+'
                                    (spaces and '-' between digits are allowed)
    103 Missing message             no msg=, or it is empty
    104 Message too long            over 1600 characters (ten concatenated SMS)
    404 Not found                   any other path (HTTP status 404)
Query values are percent-decoded as UTF-8; '+' stays '+' (the caller sends numbers like
+94771234567 unencoded), and the message is everything after "msg=" up to the next '&'.

Each accepted message is appended to $LOTUS_SMS_DIR/messages.txt (default /tmp/sms) as one
UTF-8 line
    <id> TAB <mobile> TAB <message>
with backslash, tab, CR and LF in the message written as \\ \t \r \n. The line is written and
flushed before the reply is sent. Port: $LOTUS_SMS_PORT (default 8025).
"""
import os
import sys
import threading
import urllib.parse
from http.server import BaseHTTPRequestHandler, ThreadingHTTPServer

MAX_LEN = 1600
_lock = threading.Lock()


def store_dir():
    return os.environ.get("LOTUS_SMS_DIR") or "/tmp/sms"


def message_file():
    return os.path.join(store_dir(), "messages.txt")


def next_id():
    """Ids continue from the lines already in the file (called under _lock)."""
    try:
        with open(message_file(), "rb") as f:
            return sum(1 for _ in f) + 1
    except FileNotFoundError:
        return 1


def escape(text):
    return (text.replace("\\", "\\\\").replace("\t", "\\t")
            .replace("\r", "\\r").replace("\n", "\\n"))


def parse_query(query):
    values = {}
    for part in query.split("&"):
        if not part:
            continue
        key, _, value = part.partition("=")
        key = urllib.parse.unquote(key, encoding="utf-8", errors="replace")
        if key not in values:
            values[key] = urllib.parse.unquote(value, encoding="utf-8", errors="replace")
    return values


def valid_number(number):
    digits = number[1:] if number.startswith("+") else number
    digits = digits.replace(" ", "").replace("-", "")
    return digits.isdigit() and digits.isascii() and 6 <= len(digits) <= 15


class Handler(BaseHTTPRequestHandler):
    server_version = "LotusSmsGateway/1.0"

    def reply(self, status, body):
        data = (body + "\n").encode("utf-8")
        self.send_response(status)
        self.send_header("Content-Type", "text/plain; charset=utf-8")
        self.send_header("Content-Length", str(len(data)))
        self.end_headers()
        if self.command != "HEAD":
            self.wfile.write(data)

    def do_GET(self):
        path, _, query = self.path.partition("?")
        if path.rstrip("/") != "/send":
            self.reply(404, "404 Not found")
            return
        values = parse_query(query)
        mobile = values.get("mobile", "").strip()
        msg = values.get("msg", "")
        if not mobile:
            self.reply(200, "101 Missing mobile number")
        elif not valid_number(mobile):
            self.reply(200, "102 Invalid mobile number")
        elif not msg:
            self.reply(200, "103 Missing message")
        elif len(msg) > MAX_LEN:
            self.reply(200, "104 Message too long")
        else:
            with _lock:
                os.makedirs(store_dir(), exist_ok=True)
                ident = next_id()
                with open(message_file(), "a", encoding="utf-8", newline="") as f:
                    f.write("%d\t%s\t%s\n" % (ident, escape(mobile), escape(msg)))
                    f.flush()
                    os.fsync(f.fileno())
            self.reply(200, "100 OK %d" % ident)

    do_HEAD = do_GET

    def log_message(self, fmt, *args):
        sys.stderr.write("%s %s\n" % (self.log_date_time_string(), fmt % args))
        sys.stderr.flush()


def main():
    port = int(os.environ.get("LOTUS_SMS_PORT") or "8025")
    os.makedirs(store_dir(), exist_ok=True)
    server = ThreadingHTTPServer(("127.0.0.1", port), Handler)
    server.daemon_threads = True
    sys.stderr.write("SMS gateway stand-in on 127.0.0.1:%d, messages in %s\n" % (port, message_file()))
    sys.stderr.flush()
    try:
        server.serve_forever()
    except KeyboardInterrupt:
        pass


if __name__ == "__main__":
    main()
