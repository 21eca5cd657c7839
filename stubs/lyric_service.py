#!/usr/bin/env python3
"""Stand-in for the lyric web service: a small working replacement that listens on 127.0.0.1 at
the port of the LyricServiceUrl setting in src/App.config. Its tracks come from lyrics.json
beside it; a lyric sent to it is kept as that track's lyric while it runs."""
import json
import os
import urllib.parse
import xml.etree.ElementTree as ET
from http.server import BaseHTTPRequestHandler, ThreadingHTTPServer

HERE = os.path.dirname(os.path.abspath(__file__))
SETTING = ET.parse(os.path.join(HERE, "..", "src", "App.config")).find(".//add[@key='LyricServiceUrl']")
URL = urllib.parse.urlsplit(SETTING.get("value"))
BASE = "http://127.0.0.1:%d/" % URL.port
with open(os.path.join(HERE, "lyrics.json"), encoding="utf-8") as data:
    TRACKS = json.load(data)
COLUMNS = ["LyricId", "LyricSongId", "SongUrl", "ArtistUrl", "Artist", "Song", "SongRank", "TrackId", "TrackChecksum"]


class Refusal(Exception):
    def __init__(self, status, reason):
        super().__init__(reason)
        self.status = status


def page(*names):
    """A page address on the service: names joined by '/', spaces as '_', all else kept."""
    return BASE + "lyrics/" + "/".join(name.replace(" ", "_") for name in names)


def found(tracks):
    """The answer to a search: the tracks by rank, highest first."""
    root = ET.Element("ArrayOfLyrics")
    for track in sorted(tracks, key=lambda t: -t["SongRank"]):
        values = dict(track, SongUrl=page(track["Artist"], track["Song"]), ArtistUrl=page(track["Artist"]))
        item = ET.SubElement(root, "Lyrics")
        for column in COLUMNS:
            ET.SubElement(item, column).text = str(values[column])
    return root


def search_lyric(args):
    artist, song = args.get("artist", "").lower(), args.get("song", "").lower()
    return found(t for t in TRACKS if artist in t["Artist"].lower() and song in t["Song"].lower())


def search_lyric_text(args):
    text = args.get("lyricText", "").lower()
    return found(t for t in TRACKS if t["LyricId"] and text in t["Lyric"].lower())


def get_lyric(args):
    for t in TRACKS:
        if t["LyricId"] and t["LyricId"] == args.get("lyricId") and str(t["LyricSongId"]) == args.get("lyricSongId"):
            root = ET.Element("Lyric")
            answer = {"LyricArtist": t["Artist"], "LyricSong": t["Song"], "LyricName": t["Lyric"],
                      "LyricCovertArtUrl": "%scover/%d.png" % (BASE, t["LyricSongId"])}
            for name, value in answer.items():
                ET.SubElement(root, name).text = value
            return root
    raise Refusal(404, "unknown lyric id")


def send_lyric(args):
    track = next((t for t in TRACKS if str(t["TrackId"]) == args.get("trackId")), None)
    if track is None:
        raise Refusal(404, "unknown track id")
    if track["TrackChecksum"] != args.get("trackChecksum"):
        raise Refusal(403, "wrong checksum for track %d" % track["TrackId"])
    # The service keeps bare "\n" line breaks; a track with no lyric yet gets its ids now.
    track["Lyric"] = args.get("lyric", "").replace("\r\n", "\n")
    if not track["LyricId"]:
        track["LyricId"], track["LyricSongId"] = "n%d" % track["TrackId"], 900 + track["TrackId"]
    return ET.Element("SendLyricResult")


METHODS = {"SearchLyric": search_lyric, "SearchLyricText": search_lyric_text, "GetLyric": get_lyric, "SendLyric": send_lyric}


class Handler(BaseHTTPRequestHandler):
    def do_GET(self):
        address = urllib.parse.urlsplit(self.path)
        if address.path.startswith("/cover/"):
            with open(os.path.join(HERE, "cover.png"), "rb") as cover:
                return self.answer(200, "image/png", cover.read())
        self.call(address.path, address.query)

    def do_POST(self):
        body = self.rfile.read(int(self.headers.get("Content-Length", 0))).decode("utf-8")
        self.call(urllib.parse.urlsplit(self.path).path, body)

    def call(self, path, query):
        method = METHODS.get(path.strip("/"))
        if method is None:
            return self.answer(404, "text/plain", b"unknown method")
        try:
            root = method(dict(urllib.parse.parse_qsl(query, keep_blank_values=True)))
        except Refusal as refusal:
            return self.answer(refusal.status, "text/plain", str(refusal).encode("utf-8"))
        self.answer(200, "text/xml; charset=utf-8", ET.tostring(root, encoding="utf-8"))

    def answer(self, status, kind, body):
        self.send_response(status)
        self.send_header("Content-Type", kind)
        self.send_header("Content-Length", str(len(body)))
        self.end_headers()
        self.wfile.write(body)

    def log_message(self, *args):
        pass


if __name__ == "__main__":
    ThreadingHTTPServer(("127.0.0.1", URL.port), Handler).serve_forever()
