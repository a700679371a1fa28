#!/usr/bin/env python3
# Stand-in for the TikTok site and for a row's HTTP proxy, on 127.0.0.1 only.
# The site serves /@name (profile) and /@name/video/ID (video) pages that embed the counts of
# the --data JSON file ({"users": {name: {followerCount, heartCount, videoCount}},
# "videos": {ID: {playCount, diggCount}}}, read on every request) in the page's
# __UNIVERSAL_DATA_FOR_REHYDRATION__ script, as the real pages do; unknown names give 404.
# The proxy answers plain proxied GETs and CONNECT (it ends the tunnel's TLS itself with a
# self-signed certificate for www.tiktok.com, made by openssl at start beside the log) with the
# same pages, whatever the host. With --auth user:pass it asks for Basic proxy credentials (407).
# Each request is appended to --log as "METHOD host/path auth=user:pass|-".
# Prints "web=PORT proxy=PORT cert=FILE" once both listen.
import argparse, base64, json, os, ssl, subprocess, threading
from http.server import BaseHTTPRequestHandler, ThreadingHTTPServer
from urllib.parse import urlsplit

a = argparse.ArgumentParser()
a.add_argument("--data", required=True)
a.add_argument("--log", required=True)
a.add_argument("--auth")
a.add_argument("--web", type=int, default=0)
a.add_argument("--proxy", type=int, default=0)
args = a.parse_args()

tmp = os.path.dirname(os.path.abspath(args.log))
cert, key = os.path.join(tmp, "cert.pem"), os.path.join(tmp, "key.pem")
subprocess.run(["openssl", "req", "-x509", "-newkey", "rsa:2048", "-nodes", "-keyout", key, "-out", cert,
                "-days", "2", "-subj", "/CN=www.tiktok.com", "-addext", "subjectAltName=DNS:www.tiktok.com"],
               check=True, capture_output=True)
tls = ssl.SSLContext(ssl.PROTOCOL_TLS_SERVER)
tls.load_cert_chain(cert, key)
lock = threading.Lock()


def page(path):
    with open(args.data, encoding="utf-8") as f:
        data = json.load(f)
    parts = path.strip("/").split("/")
    if len(parts) == 1 and parts[0].startswith("@") and parts[0][1:] in data.get("users", {}):
        scope = {"webapp.user-detail": {"userInfo": {"user": {"uniqueId": parts[0][1:]}, "stats": data["users"][parts[0][1:]]}}}
    elif len(parts) == 3 and parts[1] == "video" and parts[2] in data.get("videos", {}):
        scope = {"webapp.video-detail": {"itemInfo": {"itemStruct": {"id": parts[2], "stats": data["videos"][parts[2]]}}}}
    else:
        return None
    body = json.dumps({"__DEFAULT_SCOPE__": scope})
    return f'<html><head><script id="__UNIVERSAL_DATA_FOR_REHYDRATION__" type="application/json">{body}</script></head><body></body></html>'


class Site(BaseHTTPRequestHandler):
    protocol_version = "HTTP/1.0"

    def log_message(self, *a):
        pass

    def record(self, target, auth="-"):
        with lock, open(args.log, "a", encoding="utf-8") as f:
            f.write(f"{self.command} {target} auth={auth}\n")

    def serve(self, path):
        html = page(urlsplit(path).path)
        body = (html or "not found").encode()
        self.send_response(200 if html else 404)
        self.send_header("Content-Type", "text/html; charset=utf-8")
        self.send_header("Content-Length", str(len(body)))
        self.end_headers()
        self.wfile.write(body)

    def do_GET(self):
        self.record(self.headers.get("Host", "") + self.path, getattr(self.server, "tunnel_auth", "-"))
        self.serve(self.path)


class Proxy(Site):
    def authorized(self):
        got = self.headers.get("Proxy-Authorization", "")
        self.auth = base64.b64decode(got[6:]).decode() if got.startswith("Basic ") else "-"
        if args.auth and self.auth != args.auth:
            self.record(self.path, self.auth)
            self.send_response(407)
            self.send_header("Proxy-Authenticate", 'Basic realm="proxy"')
            self.send_header("Connection", "close")
            self.send_header("Content-Length", "0")
            self.end_headers()
            return False
        return True

    def do_GET(self):
        if self.authorized():
            self.record(urlsplit(self.path).netloc + urlsplit(self.path).path, self.auth)
            self.serve(self.path)

    def do_CONNECT(self):
        if not self.authorized():
            return
        self.record(self.path, self.auth)
        self.send_response(200, "Connection established")
        self.end_headers()
        self.wfile.flush()
        self.close_connection = True
        inner = tls.wrap_socket(self.connection, server_side=True)
        Site(inner, self.client_address, type("S", (), {"tunnel_auth": self.auth})())


web = ThreadingHTTPServer(("127.0.0.1", args.web), Site)
proxy = ThreadingHTTPServer(("127.0.0.1", args.proxy), Proxy)
threading.Thread(target=web.serve_forever, daemon=True).start()
print(f"web={web.server_address[1]} proxy={proxy.server_address[1]} cert={cert}", flush=True)
proxy.serve_forever()
