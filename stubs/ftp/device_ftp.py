#!/usr/bin/python3
# -*- coding: utf-8 -*-
"""
Stand-in for the AT-1000 device's FTP service (機器書込 / 機器読込 の接続先).

This is NOT the device. It is a plain FTP server from Debian's python3-pyftpdlib
(apt-get install python3-pyftpdlib; run with /usr/bin/python3) that listens on
127.0.0.1 only, accepts the one account that frmExportIｍport passes to CFtpLogic,
and serves a local folder that stands for the device's storage (SET, TIM, OGM, ...).

Usage:
    /usr/bin/python3 device_ftp.py ROOT_DIR [PORT] [ACCOUNT] [PASSWORD]

    ROOT_DIR  folder standing for the device storage (created if missing)
    PORT      listening port on 127.0.0.1 (default 21). CFtpLogic connects to
              ftp://{ProgramBase._stInitSelect.IpAdr}, so set IpAdr to
              "127.0.0.1:PORT" to reach a high port.
    ACCOUNT   default "AT-1000"   (frmExportIｍport.FTP_ACCOUNT_NAME)
    PASSWORD  default "AT-1000"   (frmExportIｍport.FTP_PASSWORD)

Prints "READY <port>" on stdout once it is listening.
"""
import os
import sys

from pyftpdlib.authorizers import DummyAuthorizer
from pyftpdlib.handlers import FTPHandler
from pyftpdlib.servers import FTPServer

HOST = "127.0.0.1"


def main():
    if len(sys.argv) < 2:
        sys.stderr.write(__doc__)
        return 2
    root = os.path.abspath(sys.argv[1])
    port = int(sys.argv[2]) if len(sys.argv) > 2 else 21
    account = sys.argv[3] if len(sys.argv) > 3 else "AT-1000"
    password = sys.argv[4] if len(sys.argv) > 4 else "AT-1000"
    os.makedirs(root, exist_ok=True)

    authorizer = DummyAuthorizer()
    # 読み書き可（一覧・取得・作成・書込・削除・名前変更・フォルダ作成）
    authorizer.add_user(account, password, root, perm="elradfmw")

    handler = FTPHandler
    handler.authorizer = authorizer
    handler.banner = "AT-1000 device FTP stand-in"

    server = FTPServer((HOST, port), handler)
    sys.stdout.write("READY %d\n" % server.address[1])
    sys.stdout.flush()
    server.serve_forever()
    return 0


if __name__ == "__main__":
    sys.exit(main())
