#!/usr/bin/env python3
"""Stand-in for the bus modules behind the RS485 adapter (not the real devices).

A pseudo-terminal, linked as a COM name (default ./COM5), plays the adapter and a few modules: it echoes
each request frame and answers as HOSTS.md describes (scan with keep-alives, identity, reset, special
mode, clear/set/check configuration, show-oneself, get-variable). Each module's state (mode, configuration
memory, resets, show-oneself) is written to <link>.json after every change, so a run can be checked.
usage: bus_modules.py [LINK]   (the program opens it with LD_PRELOAD=obj/tiocm.so, see start.sh)
"""
import json, os, select, signal, sys, time, tty

ACK, KEEP_ALIVE, RESET, SPECIAL, IDENTITY, DETECTED = 0x01, 0x10, 0x11, 0x12, 0x13, 0x15
SET_CNF, GET_CNF, CLEAR_CNF, CHECK_CNF, GET_VAR, SHOW = 0x21, 0x22, 0x23, 0x24, 0x34, 0x43
ADAPTER = {"code": [0x20, 0x00, 0x00, 0x01], "ident": ["1.4", "1.0", "1.0", "864", "0", "864", ""]}
MODULES = [  # board type = code[0] >> 2; identity fields by id: Fw, Protocol, Setting, Fw code, App code, Hw, Info
    {"code": [0x04, 0x12, 0x34, 0x01], "ident": ["1.2", "1.0", "2.1", "865", "0", "865B", ""]},
    {"code": [0x08, 0x12, 0x34, 0x02], "ident": ["1.3", "1.0", "2.2", "866", "0", "866", ""]},
    {"code": [0x1C, 0x12, 0x34, 0x03], "ident": ["2.0", "1.0", "3.0", "881", "0", "881", ""]},
]
FIELD = 5  # each identity field is 5 ASCII bytes, NUL padded


def crc16(data):  # CRC-16/KERMIT, sent high byte first
    crc = 0
    for b in data:
        crc ^= b
        for _ in range(8):
            crc = (crc >> 1) ^ 0x8408 if crc & 1 else crc >> 1
    return crc


def frame(cmd, data):
    f = bytes([0xA5, cmd, len(data)]) + bytes(data)
    c = crc16(f)
    return f + bytes([c >> 8, c & 0xFF])


def field(text):
    return list(text.encode("ascii")[:FIELD].ljust(FIELD, b"\0"))


class Bus:
    def __init__(self, link):
        self.master, slave = os.openpty()
        tty.setraw(slave)
        self.slave, self.link, self.buf = slave, link, b""
        if os.path.lexists(link):
            os.remove(link)
        os.symlink(os.ttyname(slave), link)
        self.scan_until, self.next_keep_alive = 0, 0
        for m in MODULES:
            m.update(mode=None, memory={}, resets=0, shown=0, detected=False)
        self.save()

    def save(self):
        state = [{"code": bytes(m["code"]).hex().upper(), "mode": m["mode"], "resets": m["resets"],
                  "shown": m["shown"], "memory": {"%06X" % a: "%02X" % v for a, v in sorted(m["memory"].items())}}
                 for m in MODULES]
        with open(self.link + ".json", "w") as f:
            json.dump(state, f, indent=1)

    def send(self, cmd, data):
        os.write(self.master, frame(cmd, data))

    def reply(self, module, cmd, payload=()):
        self.send(ACK, module["code"] + [cmd] + list(payload))

    def request(self, cmd, d):
        mod = next((m for m in MODULES if m["code"] == d[:4]), None)
        if cmd == SPECIAL and len(d) == 3 and d[0] == 0x03:  # broadcast scan: start, renew, stop
            if d[1] == 0x00:
                for m in MODULES:
                    m["detected"] = False
            self.scan_until = time.time() + d[2] if d[1] != 0x02 else 0
        elif cmd == DETECTED and mod:
            mod["detected"] = True
        elif cmd == IDENTITY and d[:4] == [0xFF] * 4:
            self.send(ACK, ADAPTER["code"] + [cmd] + sum(([i] + field(t) for i, t in enumerate(ADAPTER["ident"])), []))
        elif cmd == RESET:
            for m in MODULES if not d else [mod] if mod else []:
                m.update(resets=m["resets"] + 1, mode=None)
            self.scan_until = 0
        elif cmd == GET_VAR:
            for m in MODULES:
                self.reply(m, cmd, d[:4] + [0, 0])
        elif not mod:
            return
        elif cmd == IDENTITY and len(d) > 4 and d[4] < len(mod["ident"]):
            self.reply(mod, cmd, [d[4]] + field(mod["ident"][d[4]]))
        elif cmd == SPECIAL:
            mod["mode"] = [d[4] & 0x7F, d[5]]  # special mode and its parameter (FF enter, 00 leave)
            self.reply(mod, cmd)
        elif cmd == CLEAR_CNF:
            mod["memory"] = {}
            self.reply(mod, cmd)
        elif cmd == SET_CNF:
            addr = (d[5] << 16) | (d[6] << 8) | d[7]
            mod["memory"].update({addr + i: v for i, v in enumerate(d[8:])})
            self.reply(mod, cmd, [d[4]])
        elif cmd == GET_CNF:
            addr = (d[4] << 16) | (d[5] << 8) | d[6]
            self.reply(mod, cmd, d[4:7] + [mod["memory"].get(addr + i, 0xFF) for i in range(d[7])])
        elif cmd == CHECK_CNF:
            size, total = len(mod["memory"]), sum(mod["memory"].values()) & 0xFFFF
            self.reply(mod, cmd, [0] * 8 + [size >> 8, size & 0xFF, total >> 8, total & 0xFF])
        elif cmd == SHOW:
            mod["shown"] += 1
        self.save()

    def parse(self):
        while True:
            start = self.buf.find(b"\xA5")
            if start < 0:
                self.buf = b""
                return
            self.buf = self.buf[start:]
            if len(self.buf) < 3 or len(self.buf) < 5 + self.buf[2]:
                return
            f, self.buf = self.buf[:5 + self.buf[2]], self.buf[5 + self.buf[2]:]
            os.write(self.master, f)  # the adapter's echo
            if crc16(f[:-2]) == (f[-2] << 8 | f[-1]):
                self.request(f[1], list(f[3:-2]))

    def run(self):
        while True:
            if select.select([self.master], [], [], 0.05)[0]:
                self.buf += os.read(self.master, 4096)
                self.parse()
            now = time.time()
            if now < self.scan_until and now >= self.next_keep_alive:
                for i, m in enumerate(MODULES):
                    if not m["detected"]:
                        self.send(KEEP_ALIVE, m["code"] + [i + 1])
                self.next_keep_alive = now + 0.5


if __name__ == "__main__":
    signal.signal(signal.SIGTERM, lambda *a: sys.exit(0))
    bus = Bus(sys.argv[1] if len(sys.argv) > 1 else "COM5")
    print("bus modules on %s -> %s" % (bus.link, os.ttyname(bus.slave)), flush=True)
    try:
        bus.run()
    finally:
        os.remove(bus.link)
