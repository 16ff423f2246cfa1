#!/usr/bin/env python3
"""Stand-in for the serial cheque reader (a Verifone or a Magtek reader) that Miberex reads on
COM<CheckReader> at 9600/Even/7/One (002_Miberex Main.RibbonAndSerialPort.cs InitSerialPort,
port_DataReceived, SerialPortDataReceived).

Start:  python3 stubs/ChequeReader/reader.py DIR N
        Makes a serial line on this machine: a pseudo-terminal whose device is linked as DIR/COMN,
        the name the program opens (relative to its working folder) when CheckReader is N. Prints
        "ready DIR/COMN" once the line exists. Ends at EOF on stdin and removes the link.
Send:   one command a line on stdin; the reader's cheque line is written to the line in one piece
        (or, given a sixth word SPLIT, in two: its first SPLIT bytes, then the rest half a second
        later, as a slow line delivers it) and "sent BYTES" is printed:
          verifone CHEQUE BANK BLOCK ACCOUNT  ->  CHEQUE<BANK:BLOCK>ACCOUNT<\r
          magtek   CHEQUE BANK BLOCK ACCOUNT  ->  CHEQUEABANKCBLOCKEACCOUNTE\r
        BLOCK is the 3-digit branch, the cheque-type digit and the security digit. A '?' in a field
        stands for a character the reader could not read, as a misread is sent.
Mono's SerialPort.Open needs modem-control lines and 7-bit even parity, which a pseudo-terminal
lacks: run Mono with LD_PRELOAD of serialline.so (see serialline.c beside this file).
"""
import os
import signal
import sys
import time
import tty

FORMATS = {
    "verifone": "{0}<{1}:{2}>{3}<\r",
    "magtek": "{0}A{1}C{2}E{3}E\r",
}


def main():
    folder, number = sys.argv[1], sys.argv[2]
    signal.signal(signal.SIGTERM, lambda *args: sys.exit(0))
    master, slave = os.openpty()
    tty.setraw(slave)
    link = os.path.join(folder, "COM" + number)
    if os.path.lexists(link):
        os.remove(link)
    os.symlink(os.ttyname(slave), link)
    print("ready " + link, flush=True)
    try:
        for line in sys.stdin:
            words = line.split()
            if not words:
                continue
            if len(words) not in (5, 6) or words[0] not in FORMATS:
                print("error: " + line.strip(), flush=True)
                continue
            data = FORMATS[words[0]].format(*words[1:5]).encode("ascii")
            split = int(words[5]) if len(words) == 6 else len(data)
            os.write(master, data[:split])
            if split < len(data):
                time.sleep(0.5)
                os.write(master, data[split:])
            print("sent " + repr(data.decode("ascii")), flush=True)
    finally:
        os.remove(link)
        os.close(slave)
        os.close(master)


if __name__ == "__main__":
    main()
