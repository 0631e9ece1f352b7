#!/usr/bin/env python3
"""Stand-in for the ALROLIO RFID door reader (NOT the real device).

Plays one reader on a pseudo-terminal linked as /dev/ttyUSB<n>, answering
the reader's serial commands from state kept in memory. Used by the
README's start command and by the tests. Stopping it removes the link
(the cable is unplugged).

  python3 stubs/czytnik_alrolio.py --port /dev/ttyUSB5 [--pojemnosc 400|800|1600]
      [--firmware v1.6] [--ident TEXT] [--master DEC] [--pamiec DEC,DEC,...]
      [--przyloz DEC,DEC,...] [--bez-odpowiedzi KOD,KOD,...] [--log]
"""
import argparse
import os
import re
import signal
import sys
import time
import tty

EMPTY = 0xFFFFFFFF


def cards(text):
    return [int(x) for x in text.split(",") if x.strip()] if text else []


def answers_ve(firmware):
    # Readers up to v1.4 do not answer "ve".
    m = re.fullmatch(r"v(\d+)\.(\d+)", firmware)
    return not m or (int(m.group(1)), int(m.group(2))) > (1, 4)


def write_all(fd, data):
    while data:
        data = data[os.write(fd, data):]


class Reader:
    def __init__(self, a):
        self.n = a.pojemnosc
        self.hidden = "AP%04d01" % self.n  # e.g. AP040001: 8 chars, 2-5 = capacity
        self.firmware = a.firmware
        self.ident = a.ident[:16]
        self.options = "00000301"
        self.unix = "FFFFFFFF"
        self.rows = [EMPTY] * (self.n + 1)
        if a.master is not None:
            self.rows[0] = a.master
        for i, c in enumerate(cards(a.pamiec)[:self.n]):
            self.rows[i + 1] = c
        self.swipes = cards(a.przyloz)
        self.silent = a.bez_odpowiedzi.split(",")  # a faulty reader: these commands get no reply

    def handle(self, cmd):
        """Return the reply bytes for one command, or None for no reply."""
        code, arg = cmd[:2], cmd[2:]
        if code in self.silent:
            return None
        if code == "iu" and not arg:
            return "iu" + self.hidden
        if code == "ve" and not arg:
            return "ve" + self.firmware if answers_ve(self.firmware) else None
        if code == "oi" and not arg:
            return "oi" + self.ident.ljust(16)
        if code == "zi":
            self.ident = arg[:16]
            return "zi"
        if code == "oo" and not arg:
            return "oo" + self.options
        if code in ("zo", "nu") and re.fullmatch(r"[0-9A-Fa-f]{8}", arg):
            if code == "zo":
                self.options = arg.upper()
            else:
                self.unix = arg.upper()
            return code
        if code == "ou" and not arg:
            return "ou" + self.unix
        if code == "cu" and not arg:
            self.unix = "FFFFFFFF"
            return "cu"
        if code == "fw" and not arg:
            self.options = "00000301"
            return "fw"
        if code == "cl" and not arg:
            time.sleep(1)  # erasing the card memory takes the reader a while
            self.rows = [EMPTY] * (self.n + 1)
            return "cl"
        if code == "dk" and not arg:
            return self.swipe()
        if code == "uk" and arg.isdigit() and int(arg) <= self.n:
            self.rows[int(arg)] = EMPTY
            return "uk"
        m = re.fullmatch(r"(\d{4})([0-9A-Fa-f]{8})", arg)
        if code == "zk" and m and int(m.group(1)) <= self.n:
            self.rows[int(m.group(1))] = int(m.group(2), 16)
            return "zk"
        if code == "er" and not arg:
            out = bytearray(b"er")
            for i, c in enumerate(self.rows):
                out += bytes([0 if c == EMPTY else 1])
                out += i.to_bytes(2, "big") + c.to_bytes(4, "big")
            return bytes(out)
        return None

    def swipe(self):
        if not self.swipes:
            time.sleep(3)
            return "d2"
        card = self.swipes.pop(0)
        if card in self.rows:
            return "d1"
        for i in range(1, self.n + 1):
            if self.rows[i] == EMPTY:
                self.rows[i] = card
                return "d0"
        return "d3"


def main():
    p = argparse.ArgumentParser(description="Stand-in for the ALROLIO RFID reader (not the real device).")
    p.add_argument("--port", required=True, help="link to create, e.g. /dev/ttyUSB5")
    p.add_argument("--pojemnosc", type=int, choices=(400, 800, 1600), default=400)
    p.add_argument("--firmware", default="v1.6")
    p.add_argument("--ident", default="")
    p.add_argument("--master", type=int)
    p.add_argument("--pamiec", default="")
    p.add_argument("--przyloz", default="")
    p.add_argument("--bez-odpowiedzi", default="", help="commands left unanswered, e.g. er")
    p.add_argument("--log", action="store_true")
    a = p.parse_args()
    reader = Reader(a)

    for sig in (signal.SIGTERM, signal.SIGINT):  # SIGINT too: "&" ignores it
        signal.signal(sig, lambda *_: sys.exit(0))
    master, slave = os.openpty()
    tty.setraw(slave)  # the slave stays open, so the master never sees EIO
    slave_name = os.ttyname(slave)
    if os.path.islink(a.port):
        os.unlink(a.port)
    os.symlink(slave_name, a.port)
    try:
        print("ALROLIO stand-in ready on %s -> %s" % (a.port, slave_name), flush=True)
        buf = b""
        while True:
            buf += os.read(master, 4096)
            while b"\r" in buf:
                raw, buf = buf.split(b"\r", 1)
                cmd = raw.decode("latin-1")
                if a.log:
                    print("<- %r" % cmd, file=sys.stderr, flush=True)
                reply = reader.handle(cmd)
                if reply is not None:
                    if isinstance(reply, str):
                        reply = reply.encode("latin-1")
                    write_all(master, reply + b"\r\n")
    finally:
        if os.path.islink(a.port) and os.readlink(a.port) == slave_name:
            os.unlink(a.port)


if __name__ == "__main__":
    main()
