#!/usr/bin/env python3
"""Stand-in for Microsoft SQL Server, as reached by 006_VelnoTix's SQL class through SqlClient.

A small TDS 7.x server (no TLS: PRELOGIN answers ENCRYPT_NOT_SUP). Any login is accepted; the
database named in the login becomes the current database. Every answer is computed from the request:

- SQL batch: split on ';'. A statement "SELECT lit [AS name], ..." whose items are literals
  (N'text'/'text', integers, decimals, NULL) returns one row of those values. Any other statement
  returns one row with a column "Statement" holding the text received.
- Stored procedure call (RPC) NAME with parameters:
  - one result set of one row: a column per input parameter (name without '@', the type and value
    received), then a column "Procedure" holding NAME;
  - each output parameter is set, in the type the caller declared, from the input parameters:
    text types get "NAME(@p1=v1,@p2=v2)", numeric types the sum of the numeric inputs (NULL if it
    does not fit), bit whether that sum is non-zero, other types NULL;
  - the return value is the number of input parameters.

Usage: python3 tds_server.py [port]   (no port or 0: a free one). Listens on 127.0.0.1 and prints
the port as its first line of output.
"""
import re
import socketserver
import struct
import sys
from decimal import Decimal

COLL = b'\x09\x04\xd0\x00\x34'
NV = b'\xe7' + struct.pack('<H', 8000) + COLL
INT, BIGINT = b'\x26\x04', b'\x26\x08'
TEXT = (0xA7, 0xAF, 0xE7, 0xEF)
USHORT = TEXT + (0xA5, 0xAD)


class R:
    def __init__(self, b, p=0):
        self.b, self.p = b, p

    def take(self, n):
        self.p += n
        return self.b[self.p - n:self.p]

    def u(self, fmt):
        return struct.unpack('<' + fmt, self.take(struct.calcsize(fmt)))[0]


def bvar(s):
    return bytes([len(s)]) + s.encode('utf-16le')


def plp(ti):
    return ti[0] in USHORT and ti[1:3] == b'\xff\xff'


def typeinfo(r):
    start, t = r.p, r.u('B')
    size = {0x26: 1, 0x68: 1, 0x6D: 1, 0x6E: 1, 0x6F: 1, 0x24: 1, 0x6A: 3, 0x6C: 3,
            0x28: 0, 0x29: 1, 0x2A: 1, 0x2B: 1, 0xA5: 2, 0xAD: 2}.get(t, 7 if t in TEXT else None)
    if size is None:
        raise ValueError('type 0x%02x not handled' % t)
    r.take(size)
    return r.b[start:r.p]


def rawvalue(r, ti):
    start = r.p
    if plp(ti):
        if r.u('Q') != 0xFFFFFFFFFFFFFFFF:
            n = r.u('I')
            while n:
                r.take(n)
                n = r.u('I')
    elif ti[0] in USHORT:
        n = r.u('H')
        r.take(0 if n == 0xFFFF else n)
    else:
        r.take(r.u('B'))
    return r.b[start:r.p]


def decode(ti, raw):
    t = ti[0]
    if plp(ti):
        if raw[:8] == b'\xff' * 8:
            return None
        r, data = R(raw, 8), b''
        n = r.u('I')
        while n:
            data += r.take(n)
            n = r.u('I')
    elif t in USHORT:
        if raw[:2] == b'\xff\xff':
            return None
        data = raw[2:]
    else:
        if raw[0] == 0:
            return None
        data = raw[1:]
    if t in (0xE7, 0xEF):
        return data.decode('utf-16le')
    if t in (0xA7, 0xAF):
        return data.decode('cp1252')
    if t == 0x26:
        return int.from_bytes(data, 'little', signed=True)
    if t == 0x68:
        return bool(data[0])
    if t == 0x6D:
        return struct.unpack('<f' if len(data) == 4 else '<d', data)[0]
    if t in (0x6A, 0x6C):
        v = Decimal(int.from_bytes(data[1:], 'little')).scaleb(-ti[3])
        return v if data[0] else -v
    return data.hex()


def encode(ti, v):
    t = ti[0]
    if v is not None and t in TEXT:
        data = str(v).encode('utf-16le' if t in (0xE7, 0xEF) else 'cp1252')
        if plp(ti):
            return struct.pack('<Q', len(data)) + (struct.pack('<I', len(data)) + data if data else b'') + b'\0' * 4
        data = data[:struct.unpack('<H', ti[1:3])[0]]
        return struct.pack('<H', len(data)) + data
    if v is not None and t in (0x26, 0x68, 0x6D, 0x6A, 0x6C):
        try:
            if t == 0x26:
                data = int(v).to_bytes(ti[1], 'little', signed=True)
            elif t == 0x68:
                data = bytes([bool(v)])
            elif t == 0x6D:
                data = struct.pack('<f' if ti[1] == 4 else '<d', float(v))
            else:
                i = int(Decimal(v).scaleb(ti[3]))
                data = bytes([i >= 0]) + abs(i).to_bytes(ti[1] - 1, 'little')
            return bytes([len(data)]) + data
        except OverflowError:
            pass
    return b'\xff' * 8 if plp(ti) else b'\xff\xff' if t in USHORT else b'\0'


def done(token, status, count=0):
    return struct.pack('<BHHQ', token, status, 0, count)


def resultset(cols):
    meta = b''.join(struct.pack('<IH', 0, 1) + ti + bvar(name) for name, ti, _ in cols)
    return b'\x81' + struct.pack('<H', len(cols)) + meta + b'\xd1' + b''.join(raw for _, _, raw in cols)


def split(s, sep):
    parts, cur, quoted = [], '', False
    for c in s:
        quoted ^= c == "'"
        if c == sep and not quoted:
            parts, cur = parts + [cur], ''
        else:
            cur += c
    return parts + [cur]


LIT = re.compile(r"\s*(N?'(?:[^']|'')*'|-?\d+(?:\.\d+)?|NULL)(?:\s+(?:AS\s+)?\[?(\w+)\]?)?\s*$", re.I | re.S)


def statement(stmt):
    m = re.match(r'\s*SELECT\s+(.*)$', stmt, re.I | re.S)
    items = [LIT.match(i) for i in split(m.group(1), ',')] if m else [None]
    if not all(items):
        return [('Statement', NV, encode(NV, stmt.strip()))]
    cols = []
    for it in items:
        lit = it.group(1)
        if lit.upper() == 'NULL':
            ti, v = INT, None
        elif lit.endswith("'"):
            ti, v = NV, lit[lit.index("'") + 1:-1].replace("''", "'")
        elif '.' in lit:
            ti, v = bytes([0x6A, 17, 38, len(lit) - lit.index('.') - 1]), Decimal(lit)
        else:
            ti, v = INT if -2 ** 31 <= int(lit) < 2 ** 31 else BIGINT, int(lit)
        cols.append((it.group(2) or '', ti, encode(ti, v)))
    return cols


def batch(text):
    stmts = [s for s in split(text, ';') if s.strip()]
    return b''.join(resultset(statement(s)) + done(0xFD, 0x10 | (i < len(stmts) - 1), 1)
                    for i, s in enumerate(stmts)) or done(0xFD, 0)


def rpc(body):
    r = R(body, struct.unpack('<I', body[:4])[0])
    n = r.u('H')
    name = 'proc#%d' % r.u('H') if n == 0xFFFF else r.take(n * 2).decode('utf-16le')
    r.u('H')
    params = []
    while r.p < len(body):
        pname = r.take(r.u('B') * 2).decode('utf-16le')
        byref = r.u('B') & 1
        ti = typeinfo(r)
        params.append((pname, ti, rawvalue(r, ti), byref))
    inputs = [(p, ti, raw) for p, ti, raw, byref in params if not byref]
    values = [decode(ti, raw) for _, ti, raw in inputs]
    text = '%s(%s)' % (name, ','.join('%s=%s' % (p[0], v) for p, v in zip(inputs, values)))
    total = sum(Decimal(str(v)) for v in values if isinstance(v, (int, float, Decimal)) and not isinstance(v, bool))
    out = resultset([(p.lstrip('@'), ti, raw) for p, ti, raw in inputs] + [('Procedure', NV, encode(NV, name))])
    out += done(0xFF, 0x11, 1) + b'\x79' + struct.pack('<i', len(inputs))
    for i, (p, ti, _, byref) in enumerate(params):
        if byref:
            v = text if ti[0] in TEXT else total != 0 if ti[0] == 0x68 else total
            out += b'\xac' + struct.pack('<H', i) + bvar(p) + b'\x01' + struct.pack('<IH', 0, 1) + ti + encode(ti, v)
    return out + done(0xFE, 0)


def login(body):
    def field(off):
        ib, cch = struct.unpack('<HH', body[off:off + 4])
        return body[ib:ib + cch * 2].decode('utf-16le')
    db = field(68) or 'master'
    ver = body[4:8][::-1]
    return (b'\xe3' + struct.pack('<H', 2 + len(bvar(db))) + b'\x01' + bvar(db) + b'\0'
            + b'\xe3' + struct.pack('<H', 8) + b'\x07\x05' + COLL + b'\0'
            + b'\xad' + struct.pack('<H', 9 + len(bvar('SQL stand-in'))) + b'\x01' + ver + bvar('SQL stand-in')
            + b'\x0f\x00\x07\xd0' + done(0xFD, 0))


PRELOGIN = (b'\x00\x00\x10\x00\x06' b'\x01\x00\x16\x00\x01' b'\x02\x00\x17\x00\x01' b'\xff'
            b'\x0f\x00\x07\xd0\x00\x00' b'\x02' b'\x00')


class Handler(socketserver.BaseRequestHandler):
    def read(self, n):
        data = b''
        while len(data) < n:
            chunk = self.request.recv(n - len(data))
            if not chunk:
                raise EOFError
            data += chunk
        return data

    def handle(self):
        try:
            while True:
                body, status = b'', 0
                while not status & 1:
                    ptype, status, length = struct.unpack('>BBH', self.read(8)[:4])
                    body += self.read(length - 8)
                if ptype == 0x12:
                    out = PRELOGIN
                elif ptype == 0x10:
                    out = login(body)
                elif ptype == 0x01:
                    out = batch(body[struct.unpack('<I', body[:4])[0]:].decode('utf-16le'))
                elif ptype == 0x03:
                    out = rpc(body)
                else:
                    out = done(0xFD, 0x20 if ptype == 0x06 else 0)
                for i in range(0, len(out), 4088):
                    chunk = out[i:i + 4088]
                    self.request.sendall(struct.pack('>BBHHBB', 4, i + 4088 >= len(out), len(chunk) + 8, 0, 1, 0) + chunk)
        except (EOFError, ConnectionError):
            pass


if __name__ == '__main__':
    socketserver.ThreadingTCPServer.daemon_threads = True
    socketserver.ThreadingTCPServer.allow_reuse_address = True
    server = socketserver.ThreadingTCPServer(('127.0.0.1', int(sys.argv[1]) if len(sys.argv) > 1 else 0), Handler)
    print(server.server_address[1], flush=True)
    server.serve_forever()
