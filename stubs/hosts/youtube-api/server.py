#!/usr/bin/env python3
"""Stand-in for the YouTube Data API v3 (loopback only), for runs and tests of Render.

Answers GET /youtube/v3/{videos,channels,playlistItems,search} from a data file (default: data.json
beside this script): channels with their statistics and uploads, each video with its title,
duration and age in days. Checks the key against the file's keys and their quotas (search costs 100
units, the other lists 1) and answers bad requests with the Data API's error body.

    python3 server.py [--port 8765] [--data data.json]

Prints "listening on http://127.0.0.1:PORT/youtube/v3/" once ready (--port 0 picks a free port).
"""
import argparse, json, sys
from datetime import datetime, timedelta, timezone
from http.server import BaseHTTPRequestHandler, ThreadingHTTPServer
from pathlib import Path
from urllib.parse import urlsplit, parse_qs

COST = {"videos": 1, "channels": 1, "playlistItems": 1, "search": 100}


class ApiError(Exception):
    def __init__(self, code, reason, message, status, domain="global"):
        self.code, self.body = code, {"error": {"code": code, "message": message, "errors": [
            {"message": message, "domain": domain, "reason": reason}], "status": status}}


def bad(message, reason="invalidParameter"):
    return ApiError(400, reason, message, "INVALID_ARGUMENT")


def load(path):
    data = json.loads(Path(path).read_text(encoding="utf-8"))
    now = datetime.now(timezone.utc)
    channels, videos = {}, {}
    for ch in data["channels"]:
        ch["uploads"] = "UU" + ch["id"][2:]
        ch["videos"].sort(key=lambda v: v["daysAgo"])
        for v in ch["videos"]:
            v["channel"] = ch
            v["publishedAt"] = (now - timedelta(days=v["daysAgo"])).strftime("%Y-%m-%dT%H:%M:%SZ")
            videos[v["id"]] = v
        channels[ch["id"]] = ch
    return dict(data.get("keys", {})), channels, videos


def parts(q):
    if not q.get("part"):
        raise bad("No filter selected. Expected one of: id, part.", "required")
    return set(q["part"].split(","))


def max_results(q, default=5):
    try:
        n = int(q.get("maxResults", default))
    except ValueError:
        raise bad("Invalid value for maxResults.")
    if not 0 <= n <= 50:
        raise bad(f"Invalid value '{n}'. Values must be within the range: [0, 50]")
    return n


def video_item(v, want):
    item = {"kind": "youtube#video", "id": v["id"]}
    if "snippet" in want:
        item["snippet"] = {"publishedAt": v["publishedAt"], "channelId": v["channel"]["id"], "title": v["title"],
                           "channelTitle": v["channel"]["title"]}
    if "contentDetails" in want:
        item["contentDetails"] = {"duration": v["duration"]}
    if "statistics" in want:
        item["statistics"] = {"viewCount": str(v.get("viewCount", 0))}
    return item


def answer(resource, q, channels, videos):
    want = parts(q)
    if resource == "videos":
        ids = [i for i in q.get("id", "").split(",") if i]
        items = [video_item(videos[i], want) for i in ids if i in videos]
    elif resource == "channels":
        items = []
        for ch in (channels[i] for i in q.get("id", "").split(",") if i in channels):
            item = {"kind": "youtube#channel", "id": ch["id"]}
            if "snippet" in want:
                item["snippet"] = {"title": ch["title"]}
            if "contentDetails" in want:
                item["contentDetails"] = {"relatedPlaylists": {"uploads": ch["uploads"]}}
            if "statistics" in want:
                item["statistics"] = {"subscriberCount": str(ch["subscriberCount"]), "viewCount": str(ch["viewCount"]),
                                      "videoCount": str(len(ch["videos"]))}
            items.append(item)
    elif resource == "playlistItems":
        ch = next((c for c in channels.values() if c["uploads"] == q.get("playlistId")), None)
        if ch is None:
            raise ApiError(404, "playlistNotFound", "The playlist identified with the request's <code>playlistId</code> "
                           "parameter cannot be found.", "NOT_FOUND", "youtube.playlistItem")
        items = [{"kind": "youtube#playlistItem", "snippet": {"publishedAt": v["publishedAt"], "title": v["title"],
                  "resourceId": {"kind": "youtube#video", "videoId": v["id"]}}} for v in ch["videos"][:max_results(q)]]
    else:  # search: videos whose title or channel title holds every word of q, newest first
        if q.get("type", "video") != "video":
            raise bad("This stand-in searches videos only.")
        after = q.get("publishedAfter")
        try:
            after = after and datetime.strptime(after, "%Y-%m-%dT%H:%M:%SZ").strftime("%Y-%m-%dT%H:%M:%SZ")
        except ValueError:
            raise bad("Request contains an invalid argument.")
        words = q.get("q", "").lower().split()
        hits = sorted((v for v in videos.values() if all(w in (v["title"] + " " + v["channel"]["title"]).lower() for w in words)
                       and (not after or v["publishedAt"] > after)), key=lambda v: v["publishedAt"], reverse=True)
        items = [{"kind": "youtube#searchResult", "id": {"kind": "youtube#video", "videoId": v["id"]},
                  "snippet": video_item(v, {"snippet"})["snippet"]} for v in hits[:max_results(q)]]
    return {"kind": f"youtube#{resource[:-1] if resource.endswith('s') else resource}ListResponse",
            "pageInfo": {"totalResults": len(items), "resultsPerPage": len(items)}, "items": items}


class Handler(BaseHTTPRequestHandler):
    def do_GET(self):
        url = urlsplit(self.path)
        q = {k: v[-1] for k, v in parse_qs(url.query).items()}
        resource = url.path.rstrip("/").rsplit("/", 1)[-1]
        try:
            if not url.path.startswith("/youtube/v3/") or resource not in COST:
                raise ApiError(404, "notFound", "Not Found", "NOT_FOUND")
            key = q.get("key")
            if not key:
                raise ApiError(403, "forbidden", "Method doesn't allow unregistered callers (callers without established "
                               "identity). Please use API Key or other form of API consumer identity to call this API.",
                               "PERMISSION_DENIED")
            if key not in self.server.keys:
                raise bad("API key not valid. Please pass a valid API key.", "badRequest")
            with self.server.lock:
                if self.server.keys[key] < COST[resource]:
                    raise ApiError(403, "quotaExceeded", "The request cannot be completed because you have exceeded your "
                                   "<a href=\"/youtube/v3/getting-started#quota\">quota</a>.", "PERMISSION_DENIED",
                                   "youtube.quota")
                self.server.keys[key] -= COST[resource]
            code, body = 200, answer(resource, q, self.server.channels, self.server.videos)
        except ApiError as e:
            code, body = e.code, e.body
        data = json.dumps(body).encode()
        self.send_response(code)
        self.send_header("Content-Type", "application/json; charset=UTF-8")
        self.send_header("Content-Length", str(len(data)))
        self.end_headers()
        self.wfile.write(data)

    def log_message(self, fmt, *args):
        sys.stderr.write("%s\n" % (fmt % args))


def main():
    p = argparse.ArgumentParser()
    p.add_argument("--port", type=int, default=8765)
    p.add_argument("--data", default=str(Path(__file__).with_name("data.json")))
    a = p.parse_args()
    server = ThreadingHTTPServer(("127.0.0.1", a.port), Handler)
    server.keys, server.channels, server.videos = load(a.data)
    server.lock = __import__("threading").Lock()
    print(f"listening on http://127.0.0.1:{server.server_address[1]}/youtube/v3/", flush=True)
    server.serve_forever()


if __name__ == "__main__":
    main()
