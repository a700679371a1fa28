#!/usr/bin/env python3
# Stand-in for the phone that receives rendered videos (its Wi-Fi upload page, POST /upload.json,
# multipart field "files[]"). Usage: phone.py <port> <folder>; listens on 127.0.0.1 only and saves
# each uploaded file into <folder> under its own name.
import email.parser, email.policy, json, os, sys
from http.server import BaseHTTPRequestHandler, ThreadingHTTPServer

port, folder = int(sys.argv[1]), sys.argv[2]
os.makedirs(folder, exist_ok=True)


class Handler(BaseHTTPRequestHandler):
    def do_POST(self):
        body = self.rfile.read(int(self.headers.get("Content-Length", 0)))
        if self.path != "/upload.json":
            self.send_error(404)
            return
        message = email.parser.BytesParser(policy=email.policy.HTTP).parsebytes(
            b"Content-Type: " + self.headers["Content-Type"].encode() + b"\r\n\r\n" + body)
        saved = []
        for part in message.iter_parts():
            name = part.get_filename()
            if part.get_param("name", header="content-disposition") == "files[]" and name:
                with open(os.path.join(folder, os.path.basename(name)), "wb") as f:
                    f.write(part.get_payload(decode=True))
                saved.append(os.path.basename(name))
        answer = json.dumps({"files": saved}).encode()
        self.send_response(200 if saved else 400)
        self.send_header("Content-Type", "application/json")
        self.send_header("Content-Length", str(len(answer)))
        self.end_headers()
        self.wfile.write(answer)


ThreadingHTTPServer(("127.0.0.1", port), Handler).serve_forever()
