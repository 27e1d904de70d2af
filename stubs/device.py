#!/usr/bin/env python3
"""Stand-in for the logger unit: a device that can't be attached here, so this program answers the
tool over a pseudo-terminal linked at --port, as the unit's serial protocol does (README): its
application commands at the `okd >` prompt, its bootloader at `BL >` and an XMODEM-CRC receiver.
Every reply is computed from the options it was started with and what it was sent since.
Mono opens the link only with ptyshim.c loaded (LD_PRELOAD).
"""
import argparse
import datetime
import os
import pty
import select
import signal
import sys
import time
import tty

PROMPT = b"\r\nokd >"
BL_PROMPT = b"\r\nBL >"
SOH, EOT, ACK, NAK, CAN = 0x01, 0x04, 0x06, 0x15, 0x18
PACKET_LENGTH = 133


def crc16(data):
    crc = 0
    for b in data:
        crc ^= b << 8
        for _ in range(8):
            crc = ((crc << 1) ^ 0x1021 if crc & 0x8000 else crc << 1) & 0xFFFF
    return crc


def read_lines(path):
    if not path:
        return []
    with open(path, encoding="utf-8") as f:
        return f.read().splitlines()


class Unit:
    def __init__(self, args, write):
        self.write = write
        self.mode = {"BUSY": "Logger", "BL": "CLI"}.get(args.mode, args.mode)
        self.recording = args.mode == "BUSY"
        self.in_bootloader = args.mode == "BL"
        self.has_image = args.mode != "BL"
        self.firmware = args.firmware
        self.fw, self.model, self.serial = args.fw, args.model, args.serial
        self.sensor_log = read_lines(args.sensor_log)
        self.config = "None"
        self.period = "60"
        self.clock_offset = datetime.timedelta(0)
        self.operation_log = []
        self.powered = True
        self.line = b""
        self.upload = None

    def clock(self):
        return datetime.datetime.now() + self.clock_offset

    def feed(self, data):
        for b in data:
            if not self.powered:
                return
            if self.upload is not None:
                self.receive(b)
            elif self.in_bootloader and not self.line and b in b"12":
                self.boot_command(b)
            elif b == ord("\n"):
                line, self.line = self.line.decode("ascii", "replace").strip(), b""
                self.command(line)
            elif b != ord("\r"):
                self.line += bytes([b])

    def command(self, line):
        if self.in_bootloader:
            self.write(BL_PROMPT)
            return
        if not line:
            self.write(PROMPT)
            return
        self.operation_log.append(f"{self.clock():%Y/%m/%d %H:%M:%S} {line}")
        name, _, arg = line.partition(" ")
        reply = self.reply(name, arg.strip())
        if reply is not None:
            self.write(b"\r\n" + reply.encode() + PROMPT)

    def reply(self, name, arg):
        if name == "get-running-mode":
            return "BUSY" if self.recording else self.mode
        if name == "set-clock":
            try:
                now = datetime.datetime.strptime(arg.strip('"'), "%Y%m%d%H%M%S")
            except ValueError:
                return "ERROR"
            self.clock_offset = now - datetime.datetime.now()
            return "OK"
        if name == "get-config":
            return self.config
        if name == "set-config":
            self.config = arg
            return "OK"
        if name == "get-childinfo":
            return f"{self.serial}\r\n{self.model}\r\nOK"
        if name == "get-fw-ver":
            return self.fw
        if name == "set-offline-record-period":
            self.period = arg
            return "OK"
        if name == "get-offline-record-period":
            return self.period
        if name == "start-logging":
            self.recording = True
            return "OK"
        if name == "stop-logging":
            self.recording = False
            return "OK"
        if name == "get-sensor-log":
            return "\r\n".join(self.sensor_log + ["OK"])
        if name == "get-operation-log":
            return "\r\n".join(self.operation_log + ["OK"])
        if name == "erase-sensor-log":
            self.sensor_log = []
            return "OK"
        if name == "power-off":
            self.write(b"\r\nOK" + PROMPT)
            self.powered = False
            return None
        if name == "enter-btl":
            self.in_bootloader = True
            self.write(BL_PROMPT)
            return None
        return "ERROR"

    def boot_command(self, b):
        if b == ord("2"):
            self.write(b"\r\nBegin Upload\r\n")
            self.upload, self.packet, self.block, self.cancels = bytearray(), bytearray(), 1, 0
            self.started, self.last_c = False, time.monotonic()
        elif self.has_image:
            self.in_bootloader = False
        else:
            self.write(BL_PROMPT)

    def tick(self):
        """Sends the receiver's 'C' about once a second until the first block comes."""
        if self.upload is not None and not self.started and time.monotonic() - self.last_c >= 1:
            self.write(b"C")
            self.last_c = time.monotonic()

    def receive(self, b):
        if not self.packet:
            self.cancels = self.cancels + 1 if b == CAN else 0
            if self.cancels >= 3:
                self.upload = None
            elif b == EOT:
                self.finish()
            elif b == SOH:
                self.packet.append(b)
            return
        self.packet.append(b)
        if len(self.packet) < PACKET_LENGTH:
            return
        p, self.packet = self.packet, bytearray()
        self.started = True
        data = bytes(p[3:131])
        if p[1] ^ p[2] != 0xFF or crc16(data) != (p[131] << 8 | p[132]):
            self.write(bytes([NAK]))
            return
        if p[1] == self.block & 0xFF:
            self.upload += data
            self.block += 1
        self.write(bytes([ACK]))

    def finish(self):
        image = bytes(self.upload).rstrip(b"\x1a")
        self.upload = None
        self.has_image = len(image) > 0
        if self.firmware:
            with open(self.firmware, "wb") as f:
                f.write(image)
        self.write(bytes([ACK]) + b"\r\nSerial Upload Complete\r\n")


def main():
    parser = argparse.ArgumentParser(description=__doc__.splitlines()[0])
    parser.add_argument("--port", default="/dev/ttyUSB0", help="where the unit's port is linked")
    parser.add_argument("--mode", default="Logger",
                        help="Logger, CLI, Repeater, Linking, BUSY (recording) or BL (firmware broken)")
    parser.add_argument("--fw", default="1.5", help="firmware version, major.minor")
    parser.add_argument("--model", default="SC-COK002")
    parser.add_argument("--serial", default="COK123456Z1234")
    parser.add_argument("--sensor-log", help="file whose lines are the unit's sensor log")
    parser.add_argument("--firmware", help="file that an upload writes the received firmware to")
    args = parser.parse_args()

    master, slave = pty.openpty()
    tty.setraw(slave)
    if os.path.islink(args.port):
        os.remove(args.port)
    os.symlink(os.ttyname(slave), args.port)
    signal.signal(signal.SIGTERM, lambda *_: sys.exit(0))
    unit = Unit(args, lambda data: os.write(master, data))
    try:
        while True:
            if select.select([master], [], [], 0.2)[0]:
                unit.feed(os.read(master, 4096))
            unit.tick()
    except KeyboardInterrupt:
        pass
    finally:
        os.remove(args.port)


if __name__ == "__main__":
    main()
