#!/usr/bin/env python3
# Stand-ins for the hosts of the tab "Tải lên tự động", on loopback only:
#  - the webhook (txtWebhook of subcribe/config.xml): GET /get_new_video hands out the queued
#    videos one by one as VideoInfo JSON, then "null"; POST /queue adds one (a VideoInfo JSON);
#  - the appcast beside it: GET /update.xml gives the highest version among the files
#    Render-<version>.zip of the folder --updates (404 when there is none), and
#    GET /download/<name> serves that file;
#  - the pages that the GPM browser opens (txtPortGPM: every site resolves there, over HTTPS with
#    a certificate made at start): https://gemini.google.com/app, a chat box whose answer splits
#    the video of the question (its "Thời lượng: hh:mm:ss" and "Tiêu đề:") into as many equal
#    parts as the first number of the rules says (3 when none), as the JSON list
#    [{"start_time", "end_time", "text"}].
# The workers service on 3001 is the upload server's stand-in, stubs/hosts/subcribe/upload.py.
# Usage: autorender.py --webhook 8765 --gpm 19995 [--updates FOLDER]
import argparse, json, os, re, ssl, subprocess, sys, tempfile, threading
from http.server import ThreadingHTTPServer, BaseHTTPRequestHandler

queue = []
args = None

GEMINI_PAGE = """<!doctype html><html><head><meta charset="utf-8"><title>Gemini</title></head><body>
<div class="new-input-ui" contenteditable="true" style="min-height:60px;border:1px solid #888"></div>
<button class="submit">Gửi</button>
<div id="status" data-test-lottie-animation-status="idle"></div>
<code-block style="display:block;white-space:pre"></code-block>
<button class="copy-button" style="display:none">Sao chép</button>
<script>
const q = s => document.querySelector(s);
q('.submit').onclick = async () => {
  const r = await fetch('/answer', {method: 'POST', body: q('.new-input-ui').innerText});
  q('code-block').textContent = await r.text();
  q('.copy-button').style.display = '';
  q('#status').textContent = 'xong';
  q('#status').setAttribute('data-test-lottie-animation-status', 'completed');
};
q('.copy-button').onclick = () => {
  const t = document.createElement('textarea');
  t.value = q('code-block').textContent;
  document.body.appendChild(t);
  t.select();
  document.execCommand('copy');
  t.remove();
};
</script></body></html>"""


def hms(seconds):
    seconds = int(seconds)
    return f"{seconds // 3600:02}:{seconds // 60 % 60:02}:{seconds % 60:02}"


def answer(prompt):
    rules = prompt.split("Video:")[0]
    number = re.search(r"\d+", rules)
    parts = max(1, int(number.group())) if number else 3
    h, m, s = map(int, re.search(r"Thời lượng:\s*(\d+):(\d+):(\d+)", prompt).groups())
    title = (re.search(r"Tiêu đề:\s*(.*)", prompt) or re.search("()", "")).group(1).strip()
    total = h * 3600 + m * 60 + s
    step = total / parts
    return json.dumps([{"start_time": hms(i * step), "end_time": hms(min(total, (i + 1) * step)),
                        "text": f"{title} P{i + 1}"} for i in range(parts)], ensure_ascii=False, indent=2)


class Handler(BaseHTTPRequestHandler):
    def send(self, body, kind="application/json", code=200):
        data = body if isinstance(body, bytes) else body.encode("utf-8")
        self.send_response(code)
        self.send_header("Content-Type", kind)
        self.send_header("Content-Length", str(len(data)))
        self.end_headers()
        self.wfile.write(data)

    def body(self):
        return self.rfile.read(int(self.headers.get("Content-Length") or 0)).decode("utf-8")

    def log_message(self, *a):
        pass


def updates():
    found = [re.fullmatch(r"Render-([\d.]+)\.zip", name) for name in os.listdir(args.updates)] if args.updates else []
    return [(tuple(map(int, m.group(1).split("."))), m.group(0)) for m in found if m]


class Webhook(Handler):
    def do_GET(self):
        if self.path == "/get_new_video":
            self.send(json.dumps(queue.pop(0), ensure_ascii=False) if queue else "null")
        elif self.path == "/update.xml" and updates():
            version, name = max(updates())
            self.send(f"<item><version>{'.'.join(map(str, version))}</version>"
                      f"<url>http://{self.headers.get('Host')}/download/{name}</url>"
                      f"<mandatory>false</mandatory></item>", "application/xml")
        elif self.path.startswith("/download/") and self.path[10:] in [name for _, name in updates()]:
            with open(os.path.join(args.updates, self.path[10:]), "rb") as f:
                self.send(f.read(), "application/octet-stream")
        else:
            self.send("not found", "text/plain", 404)

    def do_POST(self):
        if self.path == "/queue":
            queue.append(json.loads(self.body()))
            self.send(json.dumps({"queued": len(queue)}))
        else:
            self.send("not found", "text/plain", 404)


class Pages(Handler):
    def do_GET(self):
        if self.path.startswith("/app"):
            self.send(GEMINI_PAGE, "text/html; charset=utf-8")
        else:
            self.send("not found", "text/plain", 404)

    def do_POST(self):
        if self.path == "/answer":
            try:
                self.send(answer(self.body()), "text/plain; charset=utf-8")
            except AttributeError:
                self.send("Tôi không thấy thời lượng của video.", "text/plain; charset=utf-8")
        else:
            self.send("not found", "text/plain", 404)


def serve(handler, port, context=None):
    server = ThreadingHTTPServer(("127.0.0.1", int(port)), handler)
    if context:
        server.socket = context.wrap_socket(server.socket, server_side=True)
    threading.Thread(target=server.serve_forever, daemon=True).start()
    print(f"{handler.__name__} on 127.0.0.1:{server.server_address[1]}", flush=True)


def main():
    global args
    parser = argparse.ArgumentParser()
    parser.add_argument("--webhook", help="port of the webhook and appcast")
    parser.add_argument("--gpm", help="port where the GPM browser's sites resolve")
    parser.add_argument("--updates", help="folder of the updates Render-<version>.zip")
    args = parser.parse_args()
    if args.webhook:
        serve(Webhook, args.webhook)
    if args.gpm:
        folder = tempfile.mkdtemp()
        cert, key = os.path.join(folder, "cert.pem"), os.path.join(folder, "key.pem")
        subprocess.run(["openssl", "req", "-x509", "-newkey", "rsa:2048", "-nodes", "-days", "2", "-subj", "/CN=stand-in",
                        "-keyout", key, "-out", cert], check=True, capture_output=True)
        context = ssl.SSLContext(ssl.PROTOCOL_TLS_SERVER)
        context.load_cert_chain(cert, key)
        serve(Pages, args.gpm, context)
    threading.Event().wait()


if __name__ == "__main__":
    main()
