#!/usr/bin/env python3
"""Stand-in for the Enigma2 receiver's web interface, for trying and testing ZapDreamBox here.

Serves on 127.0.0.1, with basic authentication, the /web/... calls and /file described in
shared/enigma2-webif.md. Every answer is computed from the in-memory state (playing service,
standby, volume, timers, recordings) and the clock. channels() and programmes() are also used by
xmltv.py, so the receiver's events and the guide's programmes have the same titles and times.

    python3 stubs/receiver.py [--port 8089] [--user root] [--password dreambox]
"""
import argparse
import base64
import functools
import math
import random
import threading
import time
import zlib
import xml.etree.ElementTree as ET
from datetime import datetime
from http.server import BaseHTTPRequestHandler, ThreadingHTTPServer
from urllib.parse import parse_qs, urlsplit

# name, reference, theme (the kind of programmes it shows)
CHANNELS = [
    ("Télé Horizon HD", "1:0:19:1B1D:802:2:11A0000:0:0:0:", "general"),
    ("Horizon 2", "1:0:1:1B1E:802:2:11A0000:0:0:0:", "general"),
    ("Canal Azur", "1:0:19:2F44:3F2:1:C00000:0:0:0:", "general"),
    ("Ciné Étoile HD", "1:0:19:2F45:3F2:1:C00000:0:0:0:", "cinema"),
    ("Ciné Étoile Frisson", "1:0:1:2F46:3F2:1:C00000:0:0:0:", "cinema"),
    ("Écran Classique", "1:0:1:2F47:3F2:1:C00000:0:0:0:", "cinema"),
    ("Rivage TV", "1:0:19:4E21:41A:1:C00000:0:0:0:", "docu"),
    ("Info Continu 24", "1:0:1:4E22:41A:1:C00000:0:0:0:", "info"),
    ("Sport Hexagone HD", "1:0:19:5A10:44C:1:C00000:0:0:0:", "sport"),
    ("Sport Hexagone 2", "1:0:1:5A11:44C:1:C00000:0:0:0:", "sport"),
    ("Météo Région", "1:0:1:5A12:44C:1:C00000:0:0:0:", "meteo"),
    ("Jeunesse Arc-en-Ciel", "1:0:1:6B01:45E:1:C00000:0:0:0:", "jeunesse"),
    ("Chaîne Découverte", "1:0:1:6B02:45E:1:C00000:0:0:0:", "docu"),
    ("Musique Plein Air", "1:0:1:6B03:45E:1:C00000:0:0:0:", "musique"),
]
CHANNEL_BY_NAME = {name: (name, ref, theme) for name, ref, theme in CHANNELS}
CHANNEL_BY_REF = {ref: (name, ref, theme) for name, ref, theme in CHANNELS}

SEPARATOR = "--- Cinema ---"
SEPARATOR_REF = "1:64:1:0:0:0:0:0:0:0::" + SEPARATOR
# bouquet file, bouquet name, entries (channel names, or the separator)
BOUQUETS = [
    ("userbouquet.favourites.tv", "Favourites (TV)",
     ["Télé Horizon HD", "Horizon 2", "Canal Azur", SEPARATOR, "Ciné Étoile HD",
      "Ciné Étoile Frisson", "Écran Classique", "Rivage TV"]),
    ("userbouquet.infosport.tv", "Info & Sport",
     ["Info Continu 24", "Sport Hexagone HD", "Sport Hexagone 2", "Météo Région",
      "Jeunesse Arc-en-Ciel", "Télé Horizon HD"]),
    ("userbouquet.LastScanned.tv", "Last Scanned",
     ["Horizon 2", "Canal Azur", "Info Continu 24", "Chaîne Découverte", "Musique Plein Air"]),
]


def bouquet_ref(file_name):
    return '1:7:1:0:0:0:0:0:0:0:FROM BOUQUET "%s" ORDER BY bouquet' % file_name


def channels():
    """The receiver's channels (separator excluded): a list of {"name", "ref"}."""
    return [{"name": name, "ref": ref} for name, ref, _ in CHANNELS]


# ---------------------------------------------------------------- programmes

FIRST = ["Claire", "Julien", "Sophie", "Marc", "Élodie", "Karim", "Nadia", "Hugo", "Léa", "Thomas"]
LAST = ["Morel", "Lefèvre", "Garnier", "Roux", "Benali", "Fontaine", "Mercier", "Perrin", "Blanc"]
FILM_A = ["Le Secret", "Les Ombres", "La Nuit", "Le Dernier Train", "Un Été", "La Promesse",
          "Les Héritiers", "L'Affaire"]
FILM_B = ["de Marseille", "du Phare", "à Biarritz", "des Alpes", "de Minuit", "du Port",
          "de l'Hiver", "sans retour"]
PLOTS = ["Un secret de famille refait surface après vingt ans.",
         "Une enquête menée tambour battant dans une ville portuaire.",
         "Deux inconnus que tout oppose doivent traverser le pays ensemble.",
         "Une jeune avocate défend un client que tout accuse.",
         "Un village entier se mobilise pour sauver son école.",
         "Un ancien policier reprend du service pour une dernière affaire."]
SERIES = ["Les Enquêtes de Clara", "Brigade Côte Sud", "Hôpital Saint-Roch", "Les Voisins d'en face"]
NEWS = ["Le Journal", "Édition du soir", "Info Matin", "Le Grand Débat"]
MAGAZINES = ["Terroirs d'ici", "Maison & Jardin", "Le Mag de l'Auto", "Vies Pratiques"]
GAMES = ["La Roue des Mots", "Le Grand Quiz", "Questions pour Tous"]
DOCS = ["Les Secrets des Océans", "Volcans d'Auvergne", "Sur la Route des Épices", "Le Monde des Abeilles"]
SPORTS = [("Football", "Ligue Hexagone"), ("Rugby", "Tournoi des Régions"),
          ("Tennis", "Open de Provence"), ("Cyclisme", "Tour du Jura"), ("Handball", "Championnat")]
KIDS = ["Les Aventures de Pipo", "Zoé et les Dragons", "Capitaine Moustache", "Les Petits Explorateurs"]
MUSIC = ["Hits du Moment", "Concert : Nuit Électro", "Top Clips", "Session Acoustique"]
WEATHER = ["Météo", "La Météo des Régions", "Météo Marine"]
THEMES = {
    "general": ["film", "serie", "info", "magazine", "jeu", "docu"],
    "cinema": ["film", "film", "film", "serie"],
    "docu": ["docu", "docu", "magazine"],
    "info": ["info", "info", "magazine", "meteo"],
    "sport": ["sport", "sport", "magazine"],
    "meteo": ["meteo", "info"],
    "jeunesse": ["jeunesse"],
    "musique": ["musique", "musique", "magazine"],
}


def _person(rng):
    return rng.choice(FIRST) + " " + rng.choice(LAST)


def _local_midnight(ts):
    d = datetime.fromtimestamp(ts)
    return int(datetime(d.year, d.month, d.day).timestamp())


def _programme(rng, ref, theme, start, minutes):
    kind = rng.choice(THEMES[theme])
    p = {"ref": ref, "start": start, "stop": start + minutes * 60, "subtitle": None, "year": None,
         "rating": "Tout Public", "credits": [], "stars": [], "icon": None}
    if kind == "film":
        genre = rng.choice(["Drame", "Comédie", "Policier", "Thriller", "Aventure", "Romance"])
        director = _person(rng)
        actors = [_person(rng) for _ in range(3)]
        p.update(title=rng.choice(FILM_A) + " " + rng.choice(FILM_B), categories=["Film", genre],
                 year=rng.randint(1962, 2025), rating=rng.choice(["Tout Public", "-10", "-12", "-16"]),
                 icon="film-%d" % rng.randint(1, 9))
        p["credits"] = ([("director", director, None)]
                        + [("actor", a, rng.choice(FIRST)) for a in actors]
                        + [("writer", _person(rng), None)])
        p["description"] = "%s de %s (%d), avec %s et %s. %s" % (
            genre, director, p["year"], actors[0], actors[1], rng.choice(PLOTS))
        if rng.random() < 0.7:
            p["stars"].append(("IMDB", "%.1f/10" % (rng.randint(48, 89) / 10), str(rng.randint(150, 250000))))
        if rng.random() < 0.5:
            p["stars"].append(("Presse", "%d/5" % rng.randint(1, 5), None))
    elif kind == "serie":
        season, episode = rng.randint(1, 6), rng.randint(1, 12)
        p.update(title=rng.choice(SERIES), subtitle="Saison %d, épisode %d" % (season, episode),
                 categories=["Série", rng.choice(["Policière", "Dramatique", "Comédie", "Médicale"])],
                 year=rng.randint(2015, 2025), rating=rng.choice(["Tout Public", "-10"]))
        p["credits"] = [("actor", _person(rng), rng.choice(FIRST)) for _ in range(2)]
        p["description"] = "Épisode %d de la saison %d. %s" % (episode, season, rng.choice(PLOTS))
        if rng.random() < 0.5:
            p["stars"].append(("Presse", "%d/5" % rng.randint(1, 5), None))
    elif kind == "docu":
        subject = rng.choice(["Nature", "Histoire", "Voyage", "Sciences"])
        p.update(title=rng.choice(DOCS), categories=["Documentaire", subject],
                 year=rng.randint(2005, 2025), icon="docu-%d" % rng.randint(1, 5))
        p["credits"] = [("director", _person(rng), None)]
        p["description"] = "Documentaire (%s) : un voyage de %d minutes au plus près du sujet." % (
            subject.lower(), minutes)
        if rng.random() < 0.4:
            p["stars"].append(("Presse", "%d/5" % rng.randint(2, 5), None))
    elif kind == "sport":
        sport, competition = rng.choice(SPORTS)
        p.update(title="%s : %s" % (sport, competition), categories=["Sport", sport],
                 subtitle="Journée %d" % rng.randint(1, 30))
        p["credits"] = [("commentator", _person(rng), None)]
        p["description"] = "%s en direct, commenté par %s." % (competition, p["credits"][0][1])
    elif kind == "jeunesse":
        p.update(title=rng.choice(KIDS), categories=["Jeunesse", "Dessin animé"],
                 subtitle="Épisode %d" % rng.randint(1, 52))
        p["description"] = "Des aventures pour les plus jeunes, %d minutes de rires." % minutes
    else:  # info, magazine, jeu, meteo, musique: a presenter and a one-line description
        titles, category, what = {
            "info": (NEWS, "Information", "L'actualité du jour"),
            "magazine": (MAGAZINES, "Magazine", "Reportages et invités"),
            "jeu": (GAMES, "Jeu", "Candidats et questions"),
            "meteo": (WEATHER, "Météo", "Les prévisions"),
            "musique": (MUSIC, "Musique", "Le meilleur de la musique"),
        }[kind]
        presenter = _person(rng)
        p.update(title=rng.choice(titles), categories=[category])
        p["credits"] = [("presenter", presenter, None)]
        p["description"] = "%s, présenté par %s." % (what, presenter)
    return p


@functools.lru_cache(maxsize=512)
def _day(ref, day_start):
    """The programmes of one local day of a channel: contiguous, 30 to 120 minutes each."""
    theme = CHANNEL_BY_REF[ref][2]
    rng = random.Random("%s|%d" % (ref, day_start))
    next_day = _local_midnight(day_start + 30 * 3600)
    result, t = [], day_start
    while t < next_day:
        left = (next_day - t) // 60
        if left <= 120:
            minutes = left
        elif left <= 150:
            minutes = left // 2 // 5 * 5
        else:
            minutes = rng.randrange(30, 121, 5)
        result.append(_programme(rng, ref, theme, t, minutes))
        t += minutes * 60
    return tuple(result)


def programmes(ref, start, end):
    """Programmes of the channel `ref` overlapping [start, end) (Unix seconds), sorted by start.

    Each is a dict: ref, title, subtitle (or None), description, start, stop, categories, year
    (or None), rating (CSA value, e.g. "-12" or "Tout Public"), credits [(role, name, character)],
    stars [(system, value, votes)], icon (an image name, or None). Unknown channel: [].
    """
    if ref not in CHANNEL_BY_REF:
        return []
    result, day = [], _local_midnight(start)
    while day < end:
        result += [p for p in _day(ref, day) if p["stop"] > start and p["start"] < end]
        day = _local_midnight(day + 30 * 3600)
    return result


def _on_at(ref, t):
    return programmes(ref, t, t + 1)[0]


# ---------------------------------------------------------------- state

KEYS = {116: "KEY_POWER", 103: "KEY_UP", 108: "KEY_DOWN", 105: "KEY_LEFT", 106: "KEY_RIGHT",
        352: "KEY_OK", 174: "KEY_EXIT", 139: "KEY_MENU", 402: "KEY_CHANNELUP",
        403: "KEY_CHANNELDOWN", 358: "KEY_INFO", 365: "KEY_EPG", 115: "KEY_VOLUMEUP",
        114: "KEY_VOLUMEDOWN", 113: "KEY_MUTE"}
KEYS.update({code: "KEY_%d" % ((code - 1) % 10) for code in range(2, 12)})
MOVIE_DIR = "/media/hdd/movie/"
DISK_BYTES = 1000 * 10 ** 9


def movie_size(path):
    return 2000000 + zlib.crc32(path.encode()) % 1000000


class State:
    def __init__(self):
        now = int(time.time())
        self.lock = threading.Lock()
        self.playing = CHANNELS[0][1]
        self.standby = False
        self.volume, self.muted = 50, False
        self.timers = []
        recording = CHANNEL_BY_NAME["Ciné Étoile HD"][1]
        p = _on_at(recording, now)
        self.add_timer(recording, now - 300, now + 3600, p["title"], p["description"])
        ended = CHANNEL_BY_NAME["Rivage TV"][1]
        p = _on_at(ended, now - 26 * 3600)
        self.add_timer(ended, p["start"] - 300, p["stop"] + 600, p["title"], p["description"])
        self.movies = []
        for name, days_ago, hour, ext in [("Écran Classique", 1, 21, ".ts"), ("Rivage TV", 2, 20.5, ".ts"),
                                          ("Ciné Étoile Frisson", 3, 22, ".mkv")]:
            p = _on_at(CHANNEL_BY_NAME[name][1], _local_midnight(now - days_ago * 86400) + int(hour * 3600))
            title = p["title"].replace(":", "_").replace("/", "_")
            path = "%s%s - %s - %s%s" % (MOVIE_DIR, datetime.fromtimestamp(p["start"]).strftime("%Y%m%d %H%M"),
                                         name, title, ext)
            self.movies.append({
                "e2servicereference": "1:0:0:0:0:0:0:0:0:0:" + path, "e2title": p["title"],
                "e2description": p["subtitle"] or ", ".join(p["categories"]),
                "e2descriptionextended": p["description"], "e2servicename": name,
                "e2time": p["start"], "e2length": "%d:00" % ((p["stop"] - p["start"]) // 60),
                "e2tags": "", "e2filename": path, "e2filesize": movie_size(path)})

    def add_timer(self, ref, begin, end, name, description, justplay=0, afterevent=3):
        self.timers.append({"ref": ref, "begin": begin, "end": end, "name": name,
                            "description": description, "justplay": justplay, "afterevent": afterevent})


# ---------------------------------------------------------------- answers

def node(tag, fields=None, children=()):
    """<tag> with one child element per (name, text) of fields (an Element value is added as is)."""
    e = ET.Element(tag)
    for name, value in (fields or {}).items():
        if isinstance(value, ET.Element):
            e.append(value)
        else:
            ET.SubElement(e, name).text = "" if value is None else str(value)
    e.extend(children)
    return e


def result(ok, text):
    return node("e2simplexmlresult", {"e2state": ok, "e2statetext": text})


def service(ref, name):
    return node("e2service", {"e2servicereference": ref, "e2servicename": name})


def event_list(events):
    now = int(time.time())
    return node("e2eventlist", children=[node("e2event", {
        "e2eventid": zlib.crc32(("%s%d" % (p["ref"], p["start"])).encode()) % 65536,
        "e2eventstart": p["start"],
        "e2eventduration": p["stop"] - p["start"],
        "e2eventremaining": p["stop"] - max(now, p["start"]),
        "e2eventcurrenttime": now,
        "e2eventtitle": p["title"],
        "e2eventdescription": p["subtitle"] or ", ".join(p["categories"]),
        "e2eventdescriptionextended": p["description"],
        "e2eventservicereference": p["ref"],
        "e2eventservicename": CHANNEL_BY_REF[p["ref"]][0]}) for p in events])


def about(st, q):
    name, ref, _ = CHANNEL_BY_REF[st.playing]
    parts = ref.split(":")
    hd = parts[2] == "19"
    sid = int(parts[3], 16)
    free = DISK_BYTES - sum(m["e2filesize"] for m in st.movies)
    return node("e2abouts", children=[node("e2about", {
        "e2enigmaversion": "2025-11-30", "e2imageversion": "1.0 (stand-in)",
        "e2webifversion": "1.7.9", "e2fpversion": "None", "e2model": "Stand-in 4K",
        "e2lanmac": "02:00:7f:00:00:01", "e2landhcp": "True", "e2lanip": "127.0.0.1",
        "e2lanmask": "255.0.0.0", "e2langw": "127.0.0.1",
        "e2hddinfo": node("e2hddinfo", {"model": "Stand-in disk", "capacity": "%d MB" % (DISK_BYTES // 10 ** 6),
                                        "free": "%d MB" % (free // 10 ** 6)}),
        "e2tunerinfo": node("e2tunerinfo", {"e2nim": node("e2nim", {"e2name": "Tuner A", "e2type": "DVB-S2"})}),
        "e2servicename": name, "e2servicenamespace": int(parts[6], 16), "e2serviceaspect": "16:9",
        "e2serviceprovider": "Stand-in", "e2videowidth": 1920 if hd else 720,
        "e2videoheight": 1080 if hd else 576, "e2servicevideosize": "1920x1080" if hd else "720x576",
        "e2apid": sid % 4096 + 2, "e2vpid": sid % 4096 + 1, "e2pcrpid": sid % 4096 + 1,
        "e2pmtpid": sid % 4096, "e2txtpid": sid % 4096 + 3, "e2tsid": int(parts[4], 16),
        "e2onid": int(parts[5], 16), "e2sid": sid})])


def getservices(st, q):
    bouquet = q.get("sRef")
    if not bouquet:
        return node("e2servicelist", children=[service(bouquet_ref(f), n) for f, n, _ in BOUQUETS])
    entries = next((e for f, _, e in BOUQUETS if bouquet_ref(f) == bouquet), [])
    return node("e2servicelist", children=[
        service(SEPARATOR_REF, e) if e == SEPARATOR else service(CHANNEL_BY_NAME[e][1], e) for e in entries])


def epgservice(st, q):
    now = int(time.time())
    return event_list(programmes(q.get("sRef", ""), now, now + 2 * 86400))


def epgservicenow(st, q):
    now = int(time.time())
    return event_list(programmes(q.get("sRef", ""), now, now + 1))


def epgsearch(st, q):
    now, text = int(time.time()), q.get("search", "").lower()
    found = [p for _, ref, _ in CHANNELS for p in programmes(ref, now, now + 2 * 86400)
             if text and text in p["title"].lower()]
    return event_list(sorted(found, key=lambda p: p["start"]))


def subservices(st, q):
    return node("e2servicelist", children=[service(st.playing, CHANNEL_BY_REF[st.playing][0])])


def zap(st, q):
    ref = q.get("sRef", "")
    if ref not in CHANNEL_BY_REF:
        return result(False, "Could not zap to '%s': unknown service" % ref)
    st.playing = ref
    return result(True, "Active service is now '%s'" % CHANNEL_BY_REF[ref][0])


def powerstate(st, q):
    state = q.get("newstate")
    if state == "0":
        st.standby = not st.standby
    elif state == "1":
        st.standby = True
    elif state in ("2", "3"):
        st.standby = False
    return node("e2powerstate", {"e2instandby": "true" if st.standby else "false"})


def signal(st, q):
    snr = 70 + zlib.crc32(st.playing.encode()) % 15 + round(3 * math.sin(time.time() / 60))
    return node("e2frontendstatus", {"e2snrdb": "%.2f dB" % (snr * 0.16), "e2snr": "%d %%" % snr,
                                     "e2ber": max(0, 76 - snr) * 3, "e2acg": "%d %%" % min(99, snr + 8)})


def timerlist(st, q):
    now = int(time.time())
    timers = []
    for t in sorted(st.timers, key=lambda t: t["begin"]):
        state = 0 if now < t["begin"] else 2 if now < t["end"] else 3
        timers.append(node("e2timer", {
            "e2servicereference": t["ref"], "e2servicename": CHANNEL_BY_REF[t["ref"]][0],
            "e2eit": "", "e2name": t["name"], "e2description": t["description"],
            "e2descriptionextended": "", "e2disabled": 0, "e2timebegin": t["begin"],
            "e2timeend": t["end"], "e2duration": t["end"] - t["begin"], "e2startprepare": t["begin"] - 20,
            "e2justplay": t["justplay"], "e2afterevent": t["afterevent"], "e2location": MOVIE_DIR,
            "e2tags": "", "e2logentries": "", "e2filename": "", "e2backoff": 0,
            "e2nextactivation": t["begin"] if state == 0 else t["end"] if state == 2 else "",
            "e2firsttryprepare": "True", "e2state": state, "e2repeated": 0, "e2dontsave": 0,
            "e2cancled": "False", "e2toggledisabled": 1, "e2toggledisabledimg": "off"}))
    return node("e2timerlist", children=timers)


def _timer_key(q):
    return q.get("sRef", ""), int(q["begin"]), int(q["end"])


def timeradd(st, q):
    try:
        ref, begin, end = _timer_key(q)
    except (KeyError, ValueError):
        return result(False, "begin and end must be Unix times in seconds")
    if ref not in CHANNEL_BY_REF:
        return result(False, "Unknown service '%s'" % ref)
    if end <= begin:
        return result(False, "The timer must end after it begins")
    same = [t for t in st.timers if (t["ref"], t["begin"], t["end"]) == (ref, begin, end)]
    if same:
        return result(False, "Conflicting timer: '%s' already records this service at this time" % same[0]["name"])
    name, afterevent = q.get("name", ""), q.get("afterevent", "3")
    st.add_timer(ref, begin, end, name, q.get("description", ""), 1 if q.get("justplay") == "1" else 0,
                 int(afterevent) if afterevent.isdigit() else 3)
    return result(True, "Timer '%s' added" % name)


def timerdelete(st, q):
    try:
        key = _timer_key(q)
    except (KeyError, ValueError):
        return result(False, "begin and end must be Unix times in seconds")
    for t in st.timers:
        if (t["ref"], t["begin"], t["end"]) == key:
            st.timers.remove(t)
            return result(True, "The timer '%s' has been deleted successfully" % t["name"])
    return result(False, "No timer found for this service, begin and end")


def movielist(st, q):
    return node("e2movielist", children=[node("e2movie", m) for m in st.movies])


def moviedelete(st, q):
    ref = q.get("sRef", "")
    for m in st.movies:
        if m["e2servicereference"] == ref:
            st.movies.remove(m)
            return result(True, "The movie '%s' has been deleted successfully" % m["e2title"])
    return result(False, "Could not delete movie '%s': not found" % ref)


def _change_volume(st, command):
    if command == "up":
        st.volume = min(100, st.volume + 5)
    elif command == "down":
        st.volume = max(0, st.volume - 5)
    elif command == "mute":
        st.muted = not st.muted
    elif command.startswith("set") and command[3:].isdigit():
        st.volume = min(100, int(command[3:]))
    else:
        return False
    return True


def remotecontrol(st, q):
    code = q.get("command", "")
    key = KEYS.get(int(code)) if code.isdigit() else None
    if key is None:
        text = "Unknown key code '%s'" % code if code else "No key code given"
        return node("e2remotecontrol", {"e2result": False, "e2resulttext": text})
    if key == "KEY_POWER":
        st.standby = not st.standby
    elif key in ("KEY_VOLUMEUP", "KEY_VOLUMEDOWN", "KEY_MUTE"):
        _change_volume(st, {"KEY_VOLUMEUP": "up", "KEY_VOLUMEDOWN": "down", "KEY_MUTE": "mute"}[key])
    elif key in ("KEY_CHANNELUP", "KEY_CHANNELDOWN"):
        refs = [ref for _, ref, _ in CHANNELS]
        step = 1 if key == "KEY_CHANNELUP" else -1
        st.playing = refs[(refs.index(st.playing) + step) % len(refs)]
    return node("e2remotecontrol", {"e2result": True,
                                    "e2resulttext": "RC command '%s' (%s) has been issued" % (key, code)})


def vol(st, q):
    command = q.get("set", "")
    if not command:
        ok, text = True, "State"
    elif _change_volume(st, command):
        ok, text = True, "Volume changed" if command != "mute" else ("Muted" if st.muted else "Unmuted")
    else:
        ok, text = False, "Unknown volume command '%s'" % command
    return node("e2volume", {"e2result": ok, "e2resulttext": text, "e2current": st.volume,
                             "e2ismuted": st.muted})


CALLS = {"/web/" + f.__name__: f for f in [
    about, getservices, epgservice, epgservicenow, epgsearch, subservices, zap, powerstate, signal,
    timerlist, timeradd, timerdelete, movielist, moviedelete, remotecontrol, vol]}


class Handler(BaseHTTPRequestHandler):
    def send(self, status, body, content_type, headers=()):
        self.send_response(status)
        self.send_header("Content-Type", content_type)
        self.send_header("Content-Length", str(len(body)))
        for name, value in headers:
            self.send_header(name, value)
        self.end_headers()
        self.wfile.write(body)

    def authorized(self):
        scheme, _, token = self.headers.get("Authorization", "").partition(" ")
        try:
            return scheme.lower() == "basic" and base64.b64decode(token).decode() == self.server.credentials
        except ValueError:
            return False

    def do_GET(self):
        if not self.authorized():
            return self.send(401, b"401 Unauthorized\n", "text/plain",
                             [("WWW-Authenticate", 'Basic realm="Receiver stand-in"')])
        url = urlsplit(self.path)
        q = {k: v[0] for k, v in parse_qs(url.query, keep_blank_values=True).items()}
        st = self.server.state
        if url.path == "/file":
            with st.lock:
                known = any(m["e2filename"] == q.get("file") for m in st.movies)
            if not known:
                return self.send(404, b"404 File not found\n", "text/plain")
            body = random.Random(q["file"]).randbytes(movie_size(q["file"]))
            try:
                return self.send(200, body, "video/mp2t")
            except (BrokenPipeError, ConnectionResetError):
                return
        call = CALLS.get(url.path)
        if call is None:
            return self.send(404, b"404 Not found\n", "text/plain")
        with st.lock:
            root = call(st, q)
        xml = '<?xml version="1.0" encoding="UTF-8"?>\n' + ET.tostring(root, encoding="unicode")
        self.send(200, xml.encode("utf-8"), "text/xml; charset=utf-8")


def main():
    parser = argparse.ArgumentParser(description="Stand-in for the receiver's web interface.")
    parser.add_argument("--port", type=int, default=8089)
    parser.add_argument("--user", default="root")
    parser.add_argument("--password", default="dreambox")
    args = parser.parse_args()
    server = ThreadingHTTPServer(("127.0.0.1", args.port), Handler)
    server.daemon_threads = True
    server.credentials = "%s:%s" % (args.user, args.password)
    server.state = State()
    print("Receiver stand-in on http://127.0.0.1:%d (user %s)" % (args.port, args.user), flush=True)
    try:
        server.serve_forever()
    except KeyboardInterrupt:
        pass


if __name__ == "__main__":
    main()
