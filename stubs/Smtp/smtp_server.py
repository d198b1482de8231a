#!/usr/bin/env python3
"""Stand-in for the SMTP submission server that MilaNo.CommonMethod.sendMail
(002_SmartAccess/src/MilaNo/CommonMethod.cs) sends through (smtp.gmail.com:587 with
EnableSsl = true, i.e. STARTTLS, and the sender's address and password as credentials).

Listens on 127.0.0.1:$LOTUS_SMTP_PORT (default 8587) and speaks ESMTP like a submission port:
EHLO/HELO, STARTTLS (certificate and key from $LOTUS_SMTP_CERT / $LOTUS_SMTP_KEY, made by
service.sh), AUTH PLAIN and AUTH LOGIN (offered only after STARTTLS; any user name and
password are accepted), MAIL FROM, RCPT TO, DATA, RSET, NOOP, VRFY, HELP, QUIT. MAIL is
refused until the session is under TLS and authenticated (530), as Gmail does.

Each message accepted by DATA is written, before the 250 reply, to
    $LOTUS_SMTP_DIR/<yyyyMMdd-HHmmss>-<pid>-<n>.eml          (default folder /tmp/smtp)
(written to a .tmp name and renamed, so a reader never sees half a message): the message as
the client sent it (dot-unstuffed, CRLF line ends), after a Return-Path header with the
envelope sender, one Delivered-To header per envelope recipient, and a Received header
naming the authenticated user.
"""
import base64
import binascii
import datetime
import email.utils
import itertools
import os
import socket
import socketserver
import ssl
import sys
import threading
import warnings

MAX_LINE = 4096
MAX_SIZE = 25 * 1024 * 1024
MAX_RCPT = 100
HOSTNAME = "localhost"
_counter = itertools.count(1)
_counter_lock = threading.Lock()


def mail_dir():
    return os.environ.get("LOTUS_SMTP_DIR") or "/tmp/smtp"


class Closed(Exception):
    pass


class Session:
    def __init__(self, sock, peer, tls_context):
        self.sock = sock
        self.peer = peer
        self.tls_context = tls_context
        self.buf = b""
        self.tls = False
        self.helo = None
        self.user = None
        self.reset()

    # ---- wire -----------------------------------------------------------
    def send(self, line):
        self.sock.sendall(line.encode("utf-8") + b"\r\n")

    def read_line(self, limit=MAX_LINE):
        while True:
            i = self.buf.find(b"\n")
            if i >= 0:
                line, self.buf = self.buf[:i + 1], self.buf[i + 1:]
                return line
            if len(self.buf) > limit:
                raise Closed("line too long")
            data = self.sock.recv(65536)
            if not data:
                raise Closed("client closed")
            self.buf += data

    # ---- state ----------------------------------------------------------
    def reset(self):
        self.mail_from = None
        self.rcpts = []

    def run(self):
        self.send("220 %s ESMTP LotusBilling SMTP stand-in ready" % HOSTNAME)
        while True:
            raw = self.read_line()
            line = raw.rstrip(b"\r\n").decode("utf-8", "replace")
            verb, _, arg = line.partition(" ")
            verb = verb.upper()
            handler = getattr(self, "cmd_" + verb, None)
            if handler is None:
                self.send("500 5.5.1 Command unrecognized")
                continue
            if handler(arg.strip()) is False:
                return

    # ---- commands -------------------------------------------------------
    def cmd_EHLO(self, arg):
        if not arg:
            self.send("501 5.5.4 EHLO needs a domain or address")
            return
        self.helo = arg
        self.reset()
        lines = ["%s Hello %s [%s]" % (HOSTNAME, arg, self.peer), "SIZE %d" % MAX_SIZE, "8BITMIME",
                 "ENHANCEDSTATUSCODES"]
        if self.tls:
            lines.append("AUTH LOGIN PLAIN")
        else:
            lines.append("STARTTLS")
        for l in lines[:-1]:
            self.send("250-" + l)
        self.send("250 " + lines[-1])

    def cmd_HELO(self, arg):
        if not arg:
            self.send("501 5.5.4 HELO needs a domain or address")
            return
        self.helo = arg
        self.reset()
        self.send("250 %s Hello %s" % (HOSTNAME, arg))

    def cmd_STARTTLS(self, arg):
        if self.tls:
            self.send("503 5.5.1 Already under TLS")
            return
        if arg:
            self.send("501 5.5.4 STARTTLS takes no argument")
            return
        if self.buf:
            # Commands sent ahead of the handshake must not survive it (RFC 3207 section 4.2).
            self.send("503 5.5.1 Data sent before STARTTLS reply")
            return False
        self.send("220 2.0.0 Ready to start TLS")
        try:
            self.sock = self.tls_context.wrap_socket(self.sock, server_side=True)
        except (ssl.SSLError, OSError) as e:
            log("TLS handshake with %s failed: %s" % (self.peer, e))
            return False
        self.tls = True
        self.helo = None
        self.user = None
        self.reset()

    def decode_b64(self, text):
        try:
            return base64.b64decode(text.strip(), validate=True)
        except (binascii.Error, ValueError):
            return None

    def challenge(self, prompt):
        self.send("334 " + prompt)
        reply = self.read_line().rstrip(b"\r\n").decode("ascii", "replace")
        if reply == "*":
            return None
        return reply

    def cmd_AUTH(self, arg):
        if not self.tls:
            self.send("530 5.7.0 Must issue a STARTTLS command first")
            return
        if self.helo is None:
            self.send("503 5.5.1 EHLO first")
            return
        if self.user is not None:
            self.send("503 5.5.1 Already authenticated")
            return
        mech, _, initial = arg.partition(" ")
        mech = mech.upper()
        if mech == "PLAIN":
            if not initial:
                resp = self.challenge("")
            elif initial == "=":  # an empty initial response
                resp = ""
            else:
                resp = initial
            if resp is None:
                self.send("501 5.7.0 Authentication cancelled")
                return
            data = self.decode_b64(resp)
            parts = data.split(b"\0") if data is not None else []
            if len(parts) != 3 or not parts[1]:
                self.send("501 5.5.2 Cannot decode AUTH PLAIN response")
                return
            user = parts[1].decode("utf-8", "replace")
        elif mech == "LOGIN":
            if initial:
                u = self.decode_b64(initial)
            else:
                resp = self.challenge("VXNlcm5hbWU6")  # "Username:"
                if resp is None:
                    self.send("501 5.7.0 Authentication cancelled")
                    return
                u = self.decode_b64(resp)
            if not u:
                self.send("501 5.5.2 Cannot decode user name")
                return
            resp = self.challenge("UGFzc3dvcmQ6")  # "Password:"
            if resp is None:
                self.send("501 5.7.0 Authentication cancelled")
                return
            if self.decode_b64(resp) is None:
                self.send("501 5.5.2 Cannot decode password")
                return
            user = u.decode("utf-8", "replace")
        else:
            self.send("504 5.5.4 Unrecognized authentication type")
            return
        self.user = user  # any user name and password are accepted
        self.send("235 2.7.0 Authentication successful")

    @staticmethod
    def address(arg, keyword):
        if not arg.upper().startswith(keyword):
            return None
        rest = arg[len(keyword):].strip()
        if not rest.startswith("<") or ">" not in rest:
            return None
        return rest[1:rest.index(">")].strip()

    def cmd_MAIL(self, arg):
        if self.helo is None:
            self.send("503 5.5.1 EHLO first")
            return
        if not self.tls:
            self.send("530 5.7.0 Must issue a STARTTLS command first")
            return
        if self.user is None:
            self.send("530 5.7.0 Authentication required")
            return
        if self.mail_from is not None:
            self.send("503 5.5.1 Sender already given")
            return
        addr = self.address(arg, "FROM:")
        if addr is None:
            self.send("501 5.5.4 Syntax: MAIL FROM:<address>")
            return
        self.mail_from = addr
        self.send("250 2.1.0 Sender <%s> OK" % addr)

    def cmd_RCPT(self, arg):
        if self.mail_from is None:
            self.send("503 5.5.1 MAIL first")
            return
        addr = self.address(arg, "TO:")
        if not addr or "@" not in addr:
            self.send("501 5.1.3 Syntax: RCPT TO:<address>")
            return
        if len(self.rcpts) >= MAX_RCPT:
            self.send("452 4.5.3 Too many recipients")
            return
        self.rcpts.append(addr)
        self.send("250 2.1.5 Recipient <%s> OK" % addr)

    def cmd_DATA(self, arg):
        if self.mail_from is None:
            self.send("503 5.5.1 MAIL first")
            return
        if not self.rcpts:
            self.send("554 5.5.1 No valid recipients")
            return
        self.send("354 End data with <CR><LF>.<CR><LF>")
        lines = []
        size = 0
        too_big = False
        while True:
            raw = self.read_line(limit=MAX_SIZE)
            line = raw.rstrip(b"\r\n")
            if line == b".":
                break
            if line.startswith(b"."):
                line = line[1:]
            size += len(line) + 2
            if size > MAX_SIZE:
                too_big = True
            elif not too_big:
                lines.append(line)
        if too_big:
            self.send("552 5.3.4 Message too big")
            self.reset()
            return
        name = self.save(lines)
        self.send("250 2.0.0 OK queued as %s" % name)
        self.reset()

    def save(self, lines):
        folder = mail_dir()
        os.makedirs(folder, exist_ok=True)
        with _counter_lock:
            n = next(_counter)
        stamp = datetime.datetime.now().strftime("%Y%m%d-%H%M%S")
        name = "%s-%d-%06d" % (stamp, os.getpid(), n)
        head = ["Return-Path: <%s>" % self.mail_from]
        head += ["Delivered-To: %s" % r for r in self.rcpts]
        head.append("Received: from %s ([%s]) by %s (LotusBilling SMTP stand-in) with ESMTPSA"
                    " (authenticated as %s) id %s; %s"
                    % (self.helo, self.peer, HOSTNAME, self.user, name, email.utils.formatdate(localtime=True)))
        body = b"\r\n".join([h.encode("utf-8") for h in head] + lines) + b"\r\n"
        tmp = os.path.join(folder, "." + name + ".tmp")
        with open(tmp, "wb") as f:
            f.write(body)
            f.flush()
            os.fsync(f.fileno())
        os.rename(tmp, os.path.join(folder, name + ".eml"))
        log("message %s from <%s> to %s kept" % (name, self.mail_from, ", ".join(self.rcpts)))
        return name

    def cmd_RSET(self, arg):
        self.reset()
        self.send("250 2.0.0 OK")

    def cmd_NOOP(self, arg):
        self.send("250 2.0.0 OK")

    def cmd_VRFY(self, arg):
        self.send("252 2.5.2 Cannot VRFY user, but will accept message")

    def cmd_HELP(self, arg):
        self.send("214 2.0.0 EHLO HELO STARTTLS AUTH MAIL RCPT DATA RSET NOOP VRFY QUIT")

    def cmd_QUIT(self, arg):
        self.send("221 2.0.0 Bye")
        return False


def log(text):
    sys.stderr.write("%s %s\n" % (datetime.datetime.now().isoformat(timespec="seconds"), text))
    sys.stderr.flush()


class Handler(socketserver.BaseRequestHandler):
    def handle(self):
        self.request.settimeout(300)
        session = Session(self.request, self.client_address[0], self.server.tls_context)
        try:
            session.run()
        except (Closed, OSError, ssl.SSLError) as e:
            log("session with %s ended: %s" % (self.client_address[0], e))
        finally:
            try:
                session.sock.close()
            except OSError:
                pass


class Server(socketserver.ThreadingTCPServer):
    daemon_threads = True
    allow_reuse_address = True


def main():
    port = int(os.environ.get("LOTUS_SMTP_PORT") or "8587")
    cert = os.environ.get("LOTUS_SMTP_CERT")
    key = os.environ.get("LOTUS_SMTP_KEY")
    if not cert or not key:
        sys.exit("LOTUS_SMTP_CERT and LOTUS_SMTP_KEY must name the TLS certificate and key")
    ctx = ssl.create_default_context(ssl.Purpose.CLIENT_AUTH)
    # Mono 6.8's SmtpClient asks SslStream for SslProtocols.Default (TLS 1.0 only), which
    # OpenSSL 3 refuses at its default security level: allow TLS 1.0 and later.
    with warnings.catch_warnings():
        warnings.simplefilter("ignore", DeprecationWarning)
        ctx.minimum_version = ssl.TLSVersion.TLSv1
    ctx.set_ciphers("DEFAULT:@SECLEVEL=0")
    ctx.load_cert_chain(cert, key)
    os.makedirs(mail_dir(), exist_ok=True)
    server = Server(("127.0.0.1", port), Handler)
    server.tls_context = ctx
    log("SMTP stand-in on 127.0.0.1:%d, messages in %s" % (port, mail_dir()))
    try:
        server.serve_forever()
    except KeyboardInterrupt:
        pass


if __name__ == "__main__":
    main()
