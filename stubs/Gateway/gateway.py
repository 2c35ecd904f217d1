#!/usr/bin/env python3
"""Stand-in for the gateway device's HTTP side (written from the callers, see HOSTS.md).

Listens on 127.0.0.1 only.
  PUT  <store>  (default /store/file): UTF-8 JSON {"filename", "mime-type", "base64-encoded", "content", "md5sum"};
       md5sum is the upper-hex MD5 of "content" as sent. The file is stored under FOLDER/root/<filename>
       (base64 content decoded); a wrong MD5 or a bad body is answered 400.
  GET  <apply>  (default /system/applyNetConf): records APPLY.
  POST <exec>   (default /system/execCommand): JSON {"workdir", "command", "timeout"}; records EXEC (no command runs).
Each request that does something is recorded as a line of FOLDER/gateway.log.
"""
import argparse
import base64
import binascii
import datetime
import hashlib
import json
import os
import threading
from http.server import BaseHTTPRequestHandler, ThreadingHTTPServer


class Gateway(BaseHTTPRequestHandler):
    protocol_version = "HTTP/1.1"  # answers "Expect: 100-continue" at once
    lock = threading.Lock()

    def log_message(self, fmt, *args):
        pass

    def record(self, text):
        stamp = datetime.datetime.now().isoformat(timespec="seconds")
        with self.lock, open(os.path.join(self.server.folder, "gateway.log"), "a", encoding="utf-8") as log:
            log.write("%s %s\n" % (stamp, text))

    def answer(self, code, status, message=""):
        body = json.dumps({"status": status, "message": message}).encode("utf-8")
        self.send_response(code)
        self.send_header("Content-Type", "application/json")
        self.send_header("Content-Length", str(len(body)))
        self.end_headers()
        self.wfile.write(body)

    def body(self):
        length = int(self.headers.get("Content-Length") or 0)
        return json.loads(self.rfile.read(length).decode("utf-8"), strict=False)

    def do_PUT(self):
        if self.path != self.server.paths["store"]:
            return self.answer(404, "error", "unknown path")
        try:
            item = self.body()
            filename, content, md5sum = item["filename"], item["content"], item["md5sum"]
        except (ValueError, KeyError, TypeError) as error:
            return self.answer(400, "error", "bad body: %s" % error)
        expected = hashlib.md5(content.encode("utf-8")).hexdigest().upper()
        if md5sum != expected:
            self.record("STORE-REFUSED %s md5sum %s, content has %s" % (filename, md5sum, expected))
            return self.answer(400, "error", "md5sum mismatch")
        try:
            data = base64.b64decode(content, validate=True) if item.get("base64-encoded") else content.encode("utf-8")
        except binascii.Error:
            return self.answer(400, "error", "content is not base64")
        root = os.path.realpath(os.path.join(self.server.folder, "root"))
        target = os.path.realpath(os.path.join(root, filename.lstrip("/")))
        if not target.startswith(root + os.sep):
            return self.answer(400, "error", "filename outside the device")
        os.makedirs(os.path.dirname(target), exist_ok=True)
        with open(target, "wb") as stored:
            stored.write(data)
        self.record("STORE %s %d bytes %s" % (filename, len(data), item.get("mime-type", "")))
        self.answer(200, "ok")

    def do_GET(self):
        if self.path != self.server.paths["apply"]:
            return self.answer(404, "error", "unknown path")
        self.record("APPLY")
        self.answer(200, "ok")

    def do_POST(self):
        if self.path != self.server.paths["exec"]:
            return self.answer(404, "error", "unknown path")
        try:
            command = self.body()
            self.record("EXEC %s %s %s" % (command["workdir"], command["command"], command.get("timeout", "")))
        except (ValueError, KeyError, TypeError) as error:
            return self.answer(400, "error", "bad body: %s" % error)
        self.answer(200, "ok")


def main():
    parser = argparse.ArgumentParser(description=__doc__, formatter_class=argparse.RawDescriptionHelpFormatter)
    parser.add_argument("--port", type=int, default=8080)
    parser.add_argument("--folder", default=os.path.join(os.path.dirname(os.path.abspath(__file__)), "data"))
    parser.add_argument("--store", default="/store/file")
    parser.add_argument("--apply", default="/system/applyNetConf")
    parser.add_argument("--exec", dest="exec_", default="/system/execCommand")
    args = parser.parse_args()
    os.makedirs(os.path.join(args.folder, "root"), exist_ok=True)
    server = ThreadingHTTPServer(("127.0.0.1", args.port), Gateway)
    server.folder = os.path.abspath(args.folder)
    server.paths = {"store": args.store, "apply": args.apply, "exec": args.exec_}
    server.serve_forever()


if __name__ == "__main__":
    main()
