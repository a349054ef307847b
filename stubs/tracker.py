#!/usr/bin/env python3
"""Stand-in for the GPS tracker, which cannot be had here.

Opens a pty, links PATH to its slave end and answers GPSLog's serial frames on the master end:
0x40 0x40 | kind | address (4 bytes LE) | length (2 bytes LE) | data | XOR check (kind..data) | 0x0D 0x0A.
Kinds: 0 Read (length = bytes wanted, no data), 1 Write, 2 ReadDeviceInfo (length 0). Memory: 8192 bytes (from --image or zeros) for addresses
below 8192, a dict of records for EEP2 IDs. Every reply comes from that memory. A frame with a bad
check gets no answer. One line is printed per frame handled, e.g. "W 816 16 <hex>" or "R 256 128".
"""
import argparse
import os
import select
import signal
import sys
import tty

READ, WRITE, DEVICE_INFO = 0, 1, 2
OFFSET_EEP_VER = 698


def frame(kind, address, data):
    body = bytes([kind]) + address.to_bytes(4, "little") + len(data).to_bytes(2, "little") + data
    check = 0
    for b in body:
        check ^= b
    return b"\x40\x40" + body + bytes([check]) + b"\r\n"


class Tracker:
    def __init__(self, model, memory):
        self.model = model
        self.memory = memory
        self.records = {}

    def read(self, address, length):
        if address < len(self.memory):
            return bytes(self.memory[address:address + length])
        return self.records.get(address, bytes(length))[:length].ljust(length, b"\0")

    def write(self, address, data):
        if address < len(self.memory):
            self.memory[address:address + len(data)] = data
        else:
            self.records[address] = bytes(data)

    def handle(self, kind, address, length, data):
        """Returns the reply frame for one checked request frame."""
        if kind == READ:
            print("R %d %d" % (address, length), flush=True)
            return frame(kind, address, self.read(address, length))
        if kind == WRITE:
            print("W %d %d %s" % (address, length, data.hex()), flush=True)
            self.write(address, data)
            return frame(kind, address, b"")
        if kind == DEVICE_INFO:
            print("I", flush=True)
            return frame(kind, address, self.model.encode("ascii"))
        print("? kind %d" % kind, flush=True)
        return None


def take_frames(buffer, tracker):
    """Handles every complete frame at the start of buffer; returns the replies and the rest."""
    replies = b""
    while len(buffer) >= 12:
        if buffer[0:2] != b"\x40\x40":
            buffer = buffer[1:]
            continue
        length = int.from_bytes(buffer[7:9], "little")
        size = length if buffer[2] == WRITE else 0  # Read asks for length bytes and sends none
        if len(buffer) < 12 + size:
            break
        body = buffer[2:9 + size]
        check = 0
        for b in body:
            check ^= b
        if check != buffer[9 + size] or buffer[10 + size:12 + size] != b"\r\n":
            print("bad check, no answer", flush=True)
            buffer = buffer[2:]
            continue
        kind = body[0]
        address = int.from_bytes(body[1:5], "little")
        reply = tracker.handle(kind, address, length, body[7:])
        if reply:
            replies += reply
        buffer = buffer[12 + size:]
    return replies, buffer


def main():
    parser = argparse.ArgumentParser(description=__doc__.splitlines()[0])
    parser.add_argument("path")
    parser.add_argument("--model", default="TC68EN")
    parser.add_argument("--eep-version", type=int)
    parser.add_argument("--image")
    args = parser.parse_args()

    memory = bytearray(8192)
    if args.image:
        with open(args.image, "rb") as f:
            data = f.read(8192)
        memory[:len(data)] = data
    if args.eep_version is not None or not args.image:
        memory[OFFSET_EEP_VER] = 1 if args.eep_version is None else args.eep_version
    tracker = Tracker(args.model, memory)

    master, slave = os.openpty()
    tty.setraw(slave)
    tty.setraw(master)
    if os.path.lexists(args.path):
        os.remove(args.path)
    os.symlink(os.ttyname(slave), args.path)
    signal.signal(signal.SIGTERM, lambda *a: sys.exit(0))
    print("tracker on %s (%s), model %s, EEPROM version %d"
          % (args.path, os.ttyname(slave), args.model, memory[OFFSET_EEP_VER]), flush=True)
    buffer = b""
    try:
        while True:
            select.select([master], [], [])
            buffer += os.read(master, 4096)
            replies, buffer = take_frames(buffer, tracker)
            if replies:
                os.write(master, replies)
    finally:
        os.remove(args.path)


if __name__ == "__main__":
    main()
