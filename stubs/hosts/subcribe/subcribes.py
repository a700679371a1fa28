#!/usr/bin/env python3
# Stand-in for Subcribe\subcribes.exe, the receiver that "Bắt đầu nhận video" starts (the build
# copies it to Subcribe/subcribes.exe beside the program). It reads subcribe/config.xml (what
# "Lưu cấu hình" writes; on Windows the same folder) and serves on 127.0.0.1:<txtPort> until it
# is killed:
#  - GET /?hub.challenge=X: answers X, as a subscription callback confirms a hub's request;
#  - POST / with a YouTube Atom notification (yt:videoId, yt:channelId, title, published): a video
#    of a channel in the list ("mã kênh|nhóm|id kênh|hashtag") is queued as VideoInfo JSON, and
#    after every numRotationVpn videos it runs "<txtFolderExpress>/ExpressVPN.CLI.exe connect"
#    with the next country of txtCountry;
#  - GET /get_new_video: hands out the queued videos one by one, then "null" (txtWebhookBaseUrl
#    can point here).
import json, os, subprocess, sys, threading, urllib.parse, xml.etree.ElementTree as ET
from http.server import ThreadingHTTPServer, BaseHTTPRequestHandler

sys.stdout.reconfigure(encoding="utf-8", line_buffering=True)
root = ET.parse(os.path.join(os.path.dirname(os.path.abspath(__file__)), "..", "subcribe", "config.xml")).getroot()
get = lambda name: (root.findtext(name) or "").strip()
channels = {p[2].strip(): p for p in (l.split("|") for l in get("richSubcribes").splitlines()) if len(p) >= 3}
countries = [c.strip() for c in get("txtCountry").split(",") if c.strip()]
rotation = int(get("numRotationVpn") or "20")
port = int(get("txtPort") or "8000")
queue, lock, received = [], threading.Lock(), [0]
print(f"Theo dõi {len(channels)} kênh: {', '.join(p[0] for p in channels.values())}")
print(f"Làm mới sau {get('numRenew')} phút, kiểm tra sau {get('numCheck')} phút, khung giờ {get('timeCheck')}")
print(f"VPN: {get('txtFolderExpress') or '(không có)'}, quốc gia {countries}, đổi sau {rotation} video")


class Handler(BaseHTTPRequestHandler):
    protocol_version = "HTTP/1.1"  # keeps the connection that HttpClient reuses

    def reply(self, body, code=200):
        data = body.encode("utf-8")
        self.send_response(code)
        self.send_header("Content-Length", str(len(data)))
        self.end_headers()
        self.wfile.write(data)

    def do_GET(self):
        url = urllib.parse.urlparse(self.path)
        query = urllib.parse.parse_qs(url.query)
        if url.path == "/get_new_video":
            with lock:
                video = queue.pop(0) if queue else None
            print(f"Gửi video {video['IdVideo']}" if video else "Không có video mới")
            self.reply(json.dumps(video, ensure_ascii=False))
        elif "hub.challenge" in query:
            print(f"Xác nhận đăng ký: {query.get('hub.topic', [''])[0]}")
            self.reply(query["hub.challenge"][0])
        else:
            self.reply("not found", 404)

    def do_POST(self):
        ns = {"a": "http://www.w3.org/2005/Atom", "yt": "http://www.youtube.com/xml/schemas/2015"}
        entry = ET.fromstring(self.rfile.read(int(self.headers.get("Content-Length", 0)))).find("a:entry", ns)
        video_id, channel_id = entry.findtext("yt:videoId", "", ns), entry.findtext("yt:channelId", "", ns)
        if channel_id not in channels:
            print(f"Bỏ qua video {video_id}: kênh {channel_id} không có trong danh sách")
        else:
            code = channels[channel_id][0].strip()
            with lock:
                queue.append({"ChannelTiktok": code, "IdVideo": video_id, "TitleVideo": entry.findtext("a:title", "", ns),
                              "DatePublish": entry.findtext("a:published", "", ns), "RenderStatus": "Pending",
                              "DownloadStatus": "Pending", "UploadStatus": "Pending", "SplitStatus": "Pending", "Ignore": "0"})
                received[0] += 1
                count = received[0]
            print(f"Video mới {video_id} của kênh {code} ({count})")
            if countries and count % rotation == 0:
                country = countries[(count // rotation - 1) % len(countries)]
                cli = os.path.join(get("txtFolderExpress"), "ExpressVPN.CLI.exe")
                result = subprocess.run([cli, "connect", country], capture_output=True, text=True)
                print(f"Đổi VPN sang {country}: {(result.stdout + result.stderr).strip()}")
        self.reply("")

    def log_message(self, *args):
        pass


server = ThreadingHTTPServer(("127.0.0.1", port), Handler)
print(f"Đang nhận video tại http://127.0.0.1:{port}")
server.serve_forever()
