#!/usr/bin/env python3
"""Stand-in for the fluorescence sensors, a device that is not here.

python3 sensor_device.py CONFIG.json DIR

For every sensor in CONFIG it opens a pseudo-terminal and links DIR/<port> (DIR/COM3) to it, so
the program run from DIR opens it by its COM name. It answers the sensors' serial protocol from
the state it keeps for each sensor (EEPROM, name, unit, registers, data lines) until it is ended,
then removes its links.
"""
import errno
import json
import os
import pty
import signal
import sys
import termios
import threading
import time
import tty

UNITS = {"300": ["%O2", "%sat", "mg/l"], "100": ["counts", "mg/g"], "102": ["counts", "mg/g"],
         "103": ["counts", "mg/g"]}
NAME_START, NAME_LENGTH = 32, 15


def address(key):
    """An EEPROM address is a number such as "2" or one character such as "@"."""
    return int(key) if key.isdigit() else ord(key)


class Sensor:
    def __init__(self, config):
        self.type = str(config["type"])
        self.firmware = config["firmware"]
        self.unit = config.get("unit", "")
        self.pressure = str(config.get("pressure", 0))
        self.registers = {key: str(config.get(key, 0)) for key in ("85", "96", "97")}
        self.lines = config["lines"]
        self.line = 0
        self.eeprom = bytearray(256)
        for key, value in config.get("eeprom", {}).items():
            self.eeprom[address(key)] = value
        self.set_name(config.get("name", ""))

    def set_name(self, name):
        padded = name[:NAME_LENGTH].ljust(NAME_LENGTH).encode("latin-1")
        self.eeprom[NAME_START:NAME_START + NAME_LENGTH] = padded

    def name(self):
        return self.eeprom[NAME_START:NAME_START + NAME_LENGTH].decode("latin-1").strip()

    def take(self, buffer):
        """Returns the reply to the first whole command in buffer and the rest, or None."""
        if buffer[:1] == b"\x02":
            size = 7 if buffer[1:2] == b"W" else 5
            if len(buffer) < size:
                return None, buffer
            frame = buffer[:size]
            if size == 7:
                self.eeprom[frame[2]] = frame[4]
                return b"\x06", buffer[size:]
            return bytes([2, self.eeprom[frame[2]], 3]), buffer[size:]
        end = buffer.find(b"\n")
        if end < 0:
            return None, buffer
        reply = self.command(buffer[:end].decode("latin-1").strip())
        if isinstance(reply, str):
            reply = (reply + "\r\n").encode("latin-1")
        return reply, buffer[end + 1:]

    def command(self, text):
        key, comma, value = text.partition(",")
        value = value.strip()
        if text == "I":
            return "%s,%s,%s" % (self.type, self.firmware, self.name())
        if text == "M":
            line = self.lines[self.line % len(self.lines)]
            self.line += 1
            return line
        if text == "U":
            return self.unit
        if key == "U" and value.isdigit() and 0 < int(value) <= len(UNITS.get(self.type, [])):
            self.unit = UNITS[self.type][int(value) - 1]
            return "Unit set to " + self.unit
        if text == "B":
            return self.pressure
        if key == "B" and value in ("0", "1"):
            self.pressure = value
            return "CK"
        if key[:2] == "R:" and not comma and key[2:] in self.registers:
            return self.registers[key[2:]]
        if key[:2] == "W:" and key[2:] in self.registers and value:
            self.registers[key[2:]] = value
            return "CK"
        if key == "W:32" and comma:
            self.set_name(value)
            return b"\x06"
        return "Command invalid"


def serve(sensor, master, slave):
    buffer = b""
    flushed = False
    while True:
        try:
            data = os.read(master, 1024)
        except OSError as error:
            if error.errno != errno.EIO:
                raise
            # No one has the port open. What the program left unread is dropped, as by a real
            # port, once, and the stand-in waits for the next open.
            if not flushed:
                fd = os.open(slave, os.O_RDWR | os.O_NOCTTY)
                termios.tcflush(fd, termios.TCIFLUSH)
                os.close(fd)
                flushed = True
                buffer = b""
            time.sleep(0.02)
            continue
        flushed = False
        buffer += data
        reply, buffer = sensor.take(buffer)
        while reply is not None:
            os.write(master, reply)
            reply, buffer = sensor.take(buffer)


def main():
    config, folder = sys.argv[1], sys.argv[2]
    with open(config) as file:
        sensors = json.load(file)
    links = []
    signal.signal(signal.SIGTERM, lambda number, frame: sys.exit(0))
    try:
        for entry in sensors:
            master, fd = pty.openpty()
            tty.setraw(fd)
            slave = os.ttyname(fd)
            os.close(fd)
            link = os.path.join(folder, entry["port"])
            if os.path.lexists(link):
                os.remove(link)
            os.symlink(slave, link)
            links.append(link)
            threading.Thread(target=serve, args=(Sensor(entry), master, slave), daemon=True).start()
        print("serving %d sensors in %s" % (len(links), folder), flush=True)
        while True:
            time.sleep(1)
    except KeyboardInterrupt:
        pass
    finally:
        for link in links:
            os.remove(link)


if __name__ == "__main__":
    main()
