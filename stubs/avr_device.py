#!/usr/bin/env python3
# Stand-in for an AVR device on its programmer: an STK500 v1 programmer (as the Arduino
# bootloader speaks it) with an ATmega328P, served on a pty. Flash, EEPROM, fuses and lock
# bits are held in memory while it runs. Usage: python3 stubs/avr_device.py /dev/ttyACM9
import os
import sys
import tty

INSYNC, OK, NOSYNC, UNKNOWN, EOP = 0x14, 0x10, 0x15, 0x12, 0x20
SIGNATURE = bytes([0x1E, 0x95, 0x0F])
PARAMETERS = {0x80: 0x02, 0x81: 0x01, 0x82: 0x12}   # hardware, software major, software minor
ARGUMENTS = {0x30: 0, 0x31: 0, 0x40: 2, 0x41: 1, 0x42: 20, 0x50: 0, 0x51: 0,
             0x55: 2, 0x56: 4, 0x64: 3, 0x74: 3, 0x75: 0}
READ_FUSE = {(0x50, 0x00): "lfuse", (0x58, 0x08): "hfuse", (0x50, 0x08): "efuse", (0x58, 0x00): "lock"}
WRITE_FUSE = {0xA0: "lfuse", 0xA8: "hfuse", 0xA4: "efuse", 0xE0: "lock"}
UNUSED_BITS = {"efuse": 0xF8, "lock": 0xC0}   # read as 1 on an ATmega328P


class Device:
    def __init__(self):
        self.memory = {ord("F"): bytearray(b"\xff" * 32768), ord("E"): bytearray(b"\xff" * 1024)}
        self.fuses = {"lfuse": 0x62, "hfuse": 0xD9, "efuse": 0xFF, "lock": 0xFF}
        self.address = 0

    def universal(self, a, b, c, d):
        if a == 0x30:
            return SIGNATURE[c]
        if (a, b) in READ_FUSE:
            name = READ_FUSE[(a, b)]
            return self.fuses[name] | UNUSED_BITS.get(name, 0)
        if a == 0xAC and b in WRITE_FUSE:
            self.fuses[WRITE_FUSE[b]] = d
        elif a == 0xAC and b == 0x80:
            for memory in self.memory.values():
                memory[:] = b"\xff" * len(memory)
            self.fuses["lock"] = 0xFF
        return 0

    def program_page(self, kind, data):
        memory = self.memory[kind]
        for i, byte in enumerate(data):
            # flash bits are only cleared by programming; erasing sets them again
            memory[self.address + i] = memory[self.address + i] & byte if kind == ord("F") else byte

    def answer(self, command, args, data):
        if command == 0x31:
            return b"AVR STK"
        if command == 0x41:
            return bytes([PARAMETERS.get(args[0], 0)])
        if command == 0x55:
            self.address = 2 * (args[0] | args[1] << 8)
        elif command == 0x56:
            return bytes([self.universal(*args)])
        elif command == 0x64:
            self.program_page(args[2], data)
        elif command == 0x74:
            size = args[0] << 8 | args[1]
            return bytes(self.memory[args[2]][self.address:self.address + size])
        elif command == 0x75:
            return SIGNATURE
        return b""


def serve(fd):
    device = Device()
    pending = bytearray()

    def take(count):
        while len(pending) < count:
            pending.extend(os.read(fd, 4096))
        taken = bytes(pending[:count])
        del pending[:count]
        return taken

    while True:
        command = take(1)[0]
        if command == 0x45:
            args = take(take(1)[0] - 1)
        else:
            args = take(ARGUMENTS.get(command, 0))
        data = take(args[0] << 8 | args[1]) if command == 0x64 else b""
        if take(1)[0] != EOP:
            os.write(fd, bytes([NOSYNC]))
        elif command not in ARGUMENTS and command != 0x45:
            os.write(fd, bytes([UNKNOWN]))
        else:
            os.write(fd, bytes([INSYNC]) + device.answer(command, args, data) + bytes([OK]))


def main():
    link = sys.argv[1]
    master, slave = os.openpty()
    tty.setraw(slave)
    if os.path.lexists(link):
        os.remove(link)
    os.symlink(os.ttyname(slave), link)
    print(link, flush=True)
    serve(master)


if __name__ == "__main__":
    main()
