#!/usr/bin/env python3
# Stand-in for yt-dlp (the build copies it beside Render.exe as yt-dlp.exe). YouTube can't be
# reached here, so a watch URL's video id is "downloaded" by copying <id>.mp4 from a local folder
# of made-up videos: $YTDLP_VIDEOS, else the folder "videos" beside this file. It honours -o
# (%(id)s, %(title)s, %(ext)s; default "%(title)s [%(id)s].%(ext)s") and answers -U <channel>.
import argparse, os, shutil, sys
from urllib.parse import urlparse, parse_qs

VERSION = "2025.01.15"

parser = argparse.ArgumentParser(prog="yt-dlp")
parser.add_argument("-U", "--update-to", dest="update", nargs="?", const="stable")
parser.add_argument("-o", "--output", default="%(title)s [%(id)s].%(ext)s")
for option in ("-f", "--format", "--merge-output-format", "--cookies"):
    parser.add_argument(option)  # taken and ignored: the local file is the only format
parser.add_argument("urls", nargs="*")
args, _ = parser.parse_known_intermixed_args()

if args.update:
    print(f"Current version: stable@{VERSION} from yt-dlp/yt-dlp")
    print(f"yt-dlp is up to date ({args.update}@{VERSION} from yt-dlp/yt-dlp)")
    sys.exit(0)

folder = os.environ.get("YTDLP_VIDEOS") or os.path.join(os.path.dirname(os.path.realpath(__file__)), "videos")
code = 0
for url in args.urls:
    parsed = urlparse(url)
    video_id = parse_qs(parsed.query).get("v", [parsed.path.rstrip("/").split("/")[-1]])[0]
    source = os.path.join(folder, video_id + ".mp4")
    print(f"[youtube] Extracting URL: {url}")
    if not video_id or not os.path.isfile(source):
        print(f"ERROR: [youtube] {video_id}: Video unavailable", file=sys.stderr)
        code = 1
        continue
    target = args.output.replace("%(id)s", video_id).replace("%(title)s", video_id).replace("%(ext)s", "mp4")
    if os.path.dirname(target):
        os.makedirs(os.path.dirname(target), exist_ok=True)
    print(f"[download] Destination: {target}")
    shutil.copyfile(source, target)
    print(f"[download] 100% of {os.path.getsize(target)} bytes")
sys.exit(code)
