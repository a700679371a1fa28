#!/usr/bin/env python3
# Stand-in for the upload server that "Bắt đầu Server Upload" starts, Subcribe\upload.exe (the
# build copies it to Subcribe/upload.exe beside the program): the workers service that the
# "Tải lên tự động" tab posts its GPM profile ids to, on 127.0.0.1:3001 until it is killed.
#  - POST /api/workers/start|stop {"profileIds": [...]}: starts or stops a worker per profile;
#  - every 2 s each running worker "uploads" one .mp4 of the output folder (txtPathFolderAutoRender
#    of the program's config.xml): it moves it to <output>/uploaded/<profile>/. Nothing leaves
#    this machine; the Telegram group of subcribe/config.xml is only named.
import json, os, shutil, sys, threading, time, xml.etree.ElementTree as ET
from http.server import ThreadingHTTPServer, BaseHTTPRequestHandler

sys.stdout.reconfigure(encoding="utf-8", line_buffering=True)
here = os.path.dirname(os.path.abspath(__file__))
subcribe = ET.parse(os.path.join(here, "..", "subcribe", "config.xml")).getroot()
main = ET.parse(os.path.join(here, "..", "config.xml")).getroot()
output = (main.findtext("txtPathFolderAutoRender") or "").strip()
workers, lock = [], threading.Lock()
print(f"Thư mục tải lên: {output or '(chưa đặt)'}; báo cáo Telegram nhóm {subcribe.findtext('txtIdChat') or '(không có)'}")


def upload_loop():
    while True:
        time.sleep(2)
        with lock:
            running = list(workers)
        files = sorted(f for f in os.listdir(output) if f.endswith(".mp4")) if os.path.isdir(output) else []
        for profile, name in zip(running, files):
            target = os.path.join(output, "uploaded", profile)
            os.makedirs(target, exist_ok=True)
            shutil.move(os.path.join(output, name), os.path.join(target, name))
            print(f"Hồ sơ {profile} đã tải lên {name}")


class Handler(BaseHTTPRequestHandler):
    protocol_version = "HTTP/1.1"  # keeps the connection that HttpClient reuses

    def do_POST(self):
        ids = json.loads(self.rfile.read(int(self.headers.get("Content-Length", 0))) or "{}").get("profileIds", [])
        with lock:
            if self.path == "/api/workers/start":
                workers.extend(p for p in ids if p not in workers)
            elif self.path == "/api/workers/stop":
                workers[:] = [p for p in workers if p not in ids]
            else:
                self.send_response(404)
                self.send_header("Content-Length", "0")
                self.end_headers()
                return
            print(f"{self.path.rsplit('/', 1)[1]} {ids}; đang chạy: {workers}")
            body = json.dumps({"workers": workers}).encode()
        self.send_response(200)
        self.send_header("Content-Type", "application/json")
        self.send_header("Content-Length", str(len(body)))
        self.end_headers()
        self.wfile.write(body)

    def log_message(self, *args):
        pass


threading.Thread(target=upload_loop, daemon=True).start()
server = ThreadingHTTPServer(("127.0.0.1", 3001), Handler)
print("Server Upload chạy tại http://127.0.0.1:3001")
server.serve_forever()
