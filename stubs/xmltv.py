#!/usr/bin/env python3
"""Stand-in for the XMLTV download service used by ZapDreamBox's TV guide, for trying and testing
ZapDreamBox here.

Serves GET /api/xmltv/{KEY}.xml.gz on 127.0.0.1: a gzipped XMLTV file built, at each request,
from the channels and programmes of the receiver stand-in (receiver.py in this folder), answering
as for an account that has not paid: real programmes for the first --paid-days days, then
placeholder programmes whose title holds the client's upsell marker. A wrong key, or more than
--daily-limit downloads of the key in a day, get the answers the client recognises by the
Content-Disposition file name. It also serves the icons the file points to (/icons/NAME.png).

    python3 stubs/xmltv.py [--port 8090] [--key ZAPTESTKEY] [--daily-limit 20]
                           [--paid-days 2] [--days 5] [--upsell-marker TEXT]
"""
import argparse
import gzip
import os
import re
import struct
import sys
import threading
import unicodedata
import zlib
import xml.etree.ElementTree as ET
from datetime import date, datetime
from http.server import BaseHTTPRequestHandler, ThreadingHTTPServer
from urllib.parse import unquote

sys.path.insert(0, os.path.dirname(os.path.abspath(__file__)))
import receiver  # noqa: E402

CLIENT_SOURCE = os.path.join(os.path.dirname(os.path.abspath(__file__)),
                             "..", "ZapDreamBox", "src", "frmAllEPG.cs")

# Guide display name of a receiver channel when it differs from the receiver's name; None: the
# channel is not in the guide. The first five still match exactly after the client's
# normalisation, the next three only by similarity, and the last one not at all.
GUIDE_NAMES = {
    "Télé Horizon HD": "Télé Horizon",
    "Ciné Étoile HD": "Ciné Étoile",
    "Écran Classique": "Ecran Classique",
    "Info Continu 24": "Info Continu 24 FR",
    "Sport Hexagone HD": "SPORT-HEXAGONE",
    "Canal Azur": "Canal d'Azur",
    "Ciné Étoile Frisson": "Ciné Étoile Frissons",
    "Météo Région": "Météo Régions",
    "Jeunesse Arc-en-Ciel": None,
}


def guide_channels():
    """[(id, display name, receiver reference)] of the channels in the guide."""
    result = []
    for c in receiver.channels():
        name = GUIDE_NAMES.get(c["name"], c["name"])
        if name is not None:
            cid = "".join(ch for ch in unicodedata.normalize("NFKD", name) if ch.isascii() and ch.isalnum())
            result.append((cid, name, c["ref"]))
    return result


def xmltv_time(ts):
    return datetime.fromtimestamp(ts).astimezone().strftime("%Y%m%d%H%M%S %z")


def build_guide(days, paid_days, marker, icon_url):
    """The XMLTV document (text) from today's local midnight for `days` days."""
    day_starts, t = [], int(datetime.combine(date.today(), datetime.min.time()).timestamp())
    for _ in range(days + 1):
        day_starts.append(t)
        t = receiver._local_midnight(t + 30 * 3600)
    paid_end = day_starts[min(paid_days, days)]
    order, items = {}, []
    tv = ET.Element("tv")
    for n, (cid, name, ref) in enumerate(guide_channels()):
        order[cid] = n
        ch = ET.SubElement(tv, "channel", id=cid)
        ET.SubElement(ch, "display-name").text = name
        ET.SubElement(ch, "icon", src=icon_url(cid))
        for p in receiver.programmes(ref, day_starts[0], paid_end):
            if p["start"] >= day_starts[0]:
                items.append((p["start"], cid, p))
        for d in range(paid_days, days):
            for h in range(4):
                start = day_starts[d] + h * 6 * 3600
                items.append((start, cid, {
                    "start": start, "stop": min(start + 6 * 3600, day_starts[d + 1]),
                    "title": "Guide complet réservé aux abonnés - %s" % marker,
                    "description": "Les programmes de ce jour sont réservés aux abonnés : %s" % marker}))
    for start, cid, p in sorted(items, key=lambda i: (i[0], order[i[1]])):
        e = ET.SubElement(tv, "programme", start=xmltv_time(p["start"]), stop=xmltv_time(p["stop"]), channel=cid)
        ET.SubElement(e, "title", lang="fr").text = p["title"]
        if p.get("subtitle"):
            ET.SubElement(e, "sub-title", lang="fr").text = p["subtitle"]
        ET.SubElement(e, "desc", lang="fr").text = p["description"]
        if p.get("credits"):
            credits = ET.SubElement(e, "credits")
            for role, person, character in p["credits"]:
                c = ET.SubElement(credits, role, role=character) if character else ET.SubElement(credits, role)
                c.text = person
        if p.get("year"):
            ET.SubElement(e, "date").text = str(p["year"])
        for category in p.get("categories", []):
            ET.SubElement(e, "category", lang="fr").text = category
        if p.get("icon"):
            ET.SubElement(e, "icon", src=icon_url(p["icon"]))
        if p.get("rating"):
            ET.SubElement(ET.SubElement(e, "rating", system="CSA"), "value").text = p["rating"]
        for system, value, votes in p.get("stars", []):
            s = ET.SubElement(e, "star-rating", system=system, votes=votes) if votes else \
                ET.SubElement(e, "star-rating", system=system)
            ET.SubElement(s, "value").text = value
    ET.indent(tv)
    return ('<?xml version="1.0" encoding="UTF-8"?>\n<!DOCTYPE tv SYSTEM "xmltv.dtd">\n'
            + ET.tostring(tv, encoding="unicode") + "\n")


def png(name):
    """A small one-colour PNG, its colour taken from the name."""
    r, g, b = zlib.crc32(name.encode()).to_bytes(4, "big")[:3]
    width, height = 64, 48
    raw = (b"\0" + bytes((r, g, b)) * width) * height

    def chunk(kind, data):
        return struct.pack(">I", len(data)) + kind + data + struct.pack(">I", zlib.crc32(kind + data))
    return (b"\x89PNG\r\n\x1a\n" + chunk(b"IHDR", struct.pack(">IIBBBBB", width, height, 8, 2, 0, 0, 0))
            + chunk(b"IDAT", zlib.compress(raw)) + chunk(b"IEND", b""))


class Handler(BaseHTTPRequestHandler):
    def send(self, body, content_type, file_name=None, status=200):
        self.send_response(status)
        self.send_header("Content-Type", content_type)
        self.send_header("Content-Length", str(len(body)))
        if file_name:
            self.send_header("Content-Disposition", 'attachment; filename="%s"' % file_name)
        self.end_headers()
        self.wfile.write(body)

    def do_GET(self):
        srv = self.server
        path = self.path.split("?")[0]
        icon = re.fullmatch(r"/icons/([\w-]+)\.png", path)
        if icon:
            return self.send(png(icon.group(1)), "image/png")
        download = re.fullmatch(r"/api/xmltv/([^/]+)\.xml\.gz", path)
        if not download:
            return self.send(b"404 Not found\n", "text/plain", status=404)
        key = unquote(download.group(1))
        if key != srv.args.key:
            body = '<?xml version="1.0" encoding="UTF-8"?>\n<error>Unknown API key</error>\n'
            return self.send(body.encode(), "application/xml", "Error.xml")
        with srv.lock:
            today = date.today()
            count = srv.downloads.get((key, today), 0)
            if count < srv.args.daily_limit:
                srv.downloads[(key, today)] = count + 1
        if count >= srv.args.daily_limit:
            body = ('<?xml version="1.0" encoding="UTF-8"?>\n<error>TOO MANY DOWNLOAD: %d downloads a day '
                    'for this key, already reached today (%s)</error>\n' % (srv.args.daily_limit, today))
            return self.send(body.encode(), "application/xml", "TooManyDownload.xml")
        port = srv.server_address[1]
        guide = build_guide(srv.args.days, srv.args.paid_days, srv.marker,
                            lambda name: "http://127.0.0.1:%d/icons/%s.png" % (port, name))
        self.send(gzip.compress(guide.encode("utf-8")), "application/gzip",
                  "tv-%s.xml.gz" % today.strftime("%Y%m%d"))


def main():
    parser = argparse.ArgumentParser(description="Stand-in for the XMLTV download service.")
    parser.add_argument("--port", type=int, default=8090)
    parser.add_argument("--key", default="ZAPTESTKEY", help="the one API key accepted")
    parser.add_argument("--daily-limit", type=int, default=20, help="downloads per key and day")
    parser.add_argument("--paid-days", type=int, default=2, help="days of real programmes")
    parser.add_argument("--days", type=int, default=5, help="days in the file")
    parser.add_argument("--upsell-marker", help="text of the placeholder titles "
                        "(default: the client's UpsellTitleMarker, read from frmAllEPG.cs)")
    args = parser.parse_args()
    marker = args.upsell_marker
    if marker is None:
        try:
            with open(CLIENT_SOURCE, encoding="utf-8-sig") as f:
                found = re.search(r'UpsellTitleMarker\s*=\s*"([^"]*)"', f.read())
        except OSError:
            found = None
        if not found:
            parser.error("UpsellTitleMarker not found in %s: give --upsell-marker" % CLIENT_SOURCE)
        marker = found.group(1)
    server = ThreadingHTTPServer(("127.0.0.1", args.port), Handler)
    server.daemon_threads = True
    server.args, server.marker = args, marker
    server.lock, server.downloads = threading.Lock(), {}
    print("XMLTV stand-in on http://127.0.0.1:%d/api/xmltv/%s.xml.gz" % (args.port, args.key), flush=True)
    try:
        server.serve_forever()
    except KeyboardInterrupt:
        pass


if __name__ == "__main__":
    main()
