#!/usr/bin/env python3
# Stand-in for the local profile-launch service (http://localhost:3000/profiles/launch), on
# 127.0.0.1 only. Each POST's JSON body is appended as one line to the file named by --log (or
# the LAUNCH_LOG env var, else /tmp/render-launch.log); the answer echoes the profileId it got.
import argparse, json, os
from http.server import BaseHTTPRequestHandler, HTTPServer

a = argparse.ArgumentParser()
a.add_argument("--port", type=int, default=3000)
a.add_argument("--log", default=os.environ.get("LAUNCH_LOG", "/tmp/render-launch.log"))
args = a.parse_args()


class Launch(BaseHTTPRequestHandler):
    def log_message(self, *a):
        pass

    def do_POST(self):
        if self.path != "/profiles/launch":
            self.send_error(404)
            return
        data = json.loads(self.rfile.read(int(self.headers.get("Content-Length", 0))) or b"{}")
        with open(args.log, "a", encoding="utf-8") as f:
            f.write(json.dumps(data) + "\n")
        body = json.dumps({"success": True, "profileId": data.get("profileId")}).encode()
        self.send_response(200)
        self.send_header("Content-Type", "application/json")
        self.send_header("Content-Length", str(len(body)))
        self.end_headers()
        self.wfile.write(body)


server = HTTPServer(("127.0.0.1", args.port), Launch)
print(f"port={server.server_address[1]}", flush=True)
server.serve_forever()
