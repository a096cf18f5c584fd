#!/usr/bin/env python3
"""Stand-in for the Amazon product web service (SOAP), written from the calls that this program
makes: ItemSearch and ItemLookup, answered from catalogue.json.

It listens on 127.0.0.1 as the HTTP(S) proxy that Mono is pointed at (http_proxy, https_proxy).
A CONNECT to one of the service's endpoint hosts is answered with TLS under a self-signed
certificate made at start (openssl), written to <folder>/cert.pem for `cert-sync --user`. Each
request's Timestamp and Signature headers are checked against the secret key; the locale and its
currency follow the host that was reached. Image URLs lead back here and get a small PNG.

usage: server.py [--port 18443] [--folder DIR] [--secret KEY]
"""
import argparse, base64, datetime, hashlib, hmac, json, os, re, ssl, struct, subprocess, zlib
import xml.etree.ElementTree as ET
from http.server import BaseHTTPRequestHandler, ThreadingHTTPServer
from urllib.parse import urlparse

SOAP = "http://schemas.xmlsoap.org/soap/envelope/"
AWS = "http://webservices.amazon.com/AWSECommerceService/2009-11-01"
SECURITY = "http://security.amazonaws.com/doc/2007-01-01/"
# host -> (store domain, price format)
LOCALES = {
    "webservices.amazon.com": ("www.amazon.com", lambda c: "$%d.%02d" % divmod(c, 100)),
    "webservices.amazon.ca": ("www.amazon.ca", lambda c: "CDN$ %d.%02d" % divmod(c, 100)),
    "webservices.amazon.co.uk": ("www.amazon.co.uk", lambda c: "\u00a3%d.%02d" % divmod(c, 100)),
    "webservices.amazon.de": ("www.amazon.de", lambda c: "EUR %d,%02d" % divmod(c, 100)),
    "webservices.amazon.fr": ("www.amazon.fr", lambda c: "EUR %d,%02d" % divmod(c, 100)),
    "webservices.amazon.co.jp": ("www.amazon.co.jp", lambda c: "\uffe5 %d" % c),
}
# Element order of the service's schema.
ITEM = ["ASIN", "DetailPageURL", "SalesRank", "SmallImage", "LargeImage", "ItemAttributes",
        "CustomerReviews", "EditorialReviews", "BrowseNodes", "Tracks"]
ATTRIBUTES = ["Actor", "Artist", "AudienceRating", "Author", "Binding", "Creator", "Director",
              "Edition", "ESRBAgeRating", "Feature", "HardwarePlatform", "ISBN", "ListPrice",
              "Manufacturer", "NumberOfDiscs", "NumberOfPages", "OriginalReleaseDate",
              "PublicationDate", "Publisher", "ReleaseDate", "RunningTime", "Title"]
SMALL = {"Title", "Author", "Artist", "Actor", "Manufacturer"}
# What each response group returns of an item; "Large" returns all of it.
GROUPS = {"Small": {"ASIN", "DetailPageURL", "ItemAttributes"},
          "Medium": {"ASIN", "DetailPageURL", "ItemAttributes", "SmallImage", "LargeImage"}}

options = None
catalogue = {}


class Fault(Exception):
    pass


def png(width, height, rgb):
    def chunk(kind, data):
        return struct.pack(">I", len(data)) + kind + data + struct.pack(">I", zlib.crc32(kind + data))
    rows = b"".join(b"\0" + bytes(rgb) * width for _ in range(height))
    return (b"\x89PNG\r\n\x1a\n" + chunk(b"IHDR", struct.pack(">IIBBBBB", width, height, 8, 2, 0, 0, 0))
            + chunk(b"IDAT", zlib.compress(rows)) + chunk(b"IEND", b""))


def sub(parent, name, text=None, **attributes):
    element = ET.SubElement(parent, "{%s}%s" % (AWS, name), attributes)
    if text is not None:
        element.text = str(text)
    return element


def browse_node(parent, chain):
    node = sub(parent, "BrowseNode")
    sub(node, "Name", chain[0])
    if len(chain) > 1:
        browse_node(sub(node, "Ancestors"), chain[1:])


def write_item(parent, item, group, host):
    store, price = LOCALES[host]
    image = "http://127.0.0.1:%d/images/%s-%%s.png" % (options.port, item["ASIN"])
    values = {
        "ASIN": item["ASIN"],
        "DetailPageURL": "https://%s/dp/%s" % (store, item["ASIN"]),
        "SalesRank": item.get("SalesRank"),
        "SmallImage": image % "small",
        "LargeImage": image % "large",
    }
    xml = sub(parent, "Item")
    for name in ITEM:
        if name not in GROUPS.get(group, ITEM):
            continue
        if name in ("SmallImage", "LargeImage"):
            sub(sub(xml, name), "URL", values[name])
        elif name == "ItemAttributes":
            attributes = sub(xml, name)
            for key in ATTRIBUTES:
                value = item["ItemAttributes"].get(key)
                if value is None or (group != "Large" and key not in SMALL):
                    continue
                if key == "ListPrice":
                    sub(sub(attributes, key), "FormattedPrice", price(value))
                elif key == "RunningTime":
                    sub(attributes, key, value["Value"], Units=value["Units"])
                elif key == "Creator":
                    for creator in value:
                        sub(attributes, key, creator["Value"], Role=creator["Role"])
                else:
                    for one in value if isinstance(value, list) else [value]:
                        sub(attributes, key, one)
        elif name == "CustomerReviews" and name in item:
            reviews = sub(xml, name)
            sub(reviews, "AverageRating", item[name]["AverageRating"])
            sub(reviews, "TotalReviews", item[name]["TotalReviews"])
        elif name == "EditorialReviews" and name in item:
            reviews = sub(xml, name)
            for review in item[name]:
                one = sub(reviews, "EditorialReview")
                sub(one, "Source", review["Source"])
                sub(one, "Content", review["Content"])
        elif name == "BrowseNodes" and name in item:
            nodes = sub(xml, name)
            for chain in item[name]:
                browse_node(nodes, chain)
        elif name == "Tracks" and name in item:
            tracks = sub(xml, name)
            for disc in item[name]:
                xml_disc = sub(tracks, "Disc", Number=disc["Number"])
                for number, title in enumerate(disc["Track"], 1):
                    sub(xml_disc, "Track", title, Number=str(number))
        elif values.get(name) is not None:
            sub(xml, name, values[name])


def text_of(value):
    if isinstance(value, dict):
        return " ".join(text_of(v) for v in value.values())
    if isinstance(value, list):
        return " ".join(text_of(v) for v in value)
    return str(value)


def check_signature(header, operation):
    def value(name):
        element = header.find("{%s}%s" % (SECURITY, name)) if header is not None else None
        if element is None or not element.text:
            raise Fault("Missing %s header" % name)
        return element.text
    timestamp, signature = value("Timestamp"), value("Signature")
    value("AWSAccessKeyId")
    sent = datetime.datetime.strptime(timestamp, "%Y-%m-%dT%H:%M:%SZ").replace(tzinfo=datetime.timezone.utc)
    if abs((datetime.datetime.now(datetime.timezone.utc) - sent).total_seconds()) > 900:
        raise Fault("Timestamp is out of range")
    expected = base64.b64encode(hmac.new(options.secret.encode(), (operation + timestamp).encode(), hashlib.sha256).digest()).decode()
    if not hmac.compare_digest(expected, signature):
        raise Fault("Signature does not match")


def answer(body, host):
    envelope = ET.fromstring(body)
    operation = envelope.find("{%s}Body" % SOAP)[0]
    name = operation.tag.split("}")[1]
    check_signature(envelope.find("{%s}Header" % SOAP), name)
    request = operation.find("{%s}Request" % AWS)
    field = lambda key: (request.findtext("{%s}%s" % (AWS, key)) or "").strip()
    reply = ET.Element("{%s}%sResponse" % (AWS, name))
    items = sub(reply, "Items")
    group = field("ResponseGroup")
    if name == "ItemSearch":
        keywords = field("Keywords").lower().split()
        found = [i for i in catalogue.get(field("SearchIndex"), [])
                 if keywords and all(k in text_of(i["ItemAttributes"]).lower() for k in keywords)]
        for item in found[:int(field("Count") or 10)]:
            write_item(items, item, group, host)
    elif name == "ItemLookup":
        for item in (i for index in catalogue.values() for i in index if i["ASIN"] == field("ItemId")):
            write_item(items, item, group or "Large", host)
    else:
        raise Fault("Operation %s is not served" % name)
    return reply


class Handler(BaseHTTPRequestHandler):
    protocol_version = "HTTP/1.1"
    host = None

    def send(self, code, content_type, data):
        self.send_response(code)
        self.send_header("Content-Type", content_type)
        self.send_header("Content-Length", str(len(data)))
        self.send_header("Connection", "close")
        self.end_headers()
        self.wfile.write(data)

    def do_CONNECT(self):
        host = self.path.split(":")[0]
        if host not in LOCALES:
            self.send(403, "text/plain", b"Not an endpoint of the service")
            return
        self.send_response(200, "Connection established")
        self.end_headers()
        self.close_connection = True
        context = ssl.SSLContext(ssl.PROTOCOL_TLS_SERVER)
        context.load_cert_chain(os.path.join(options.folder, "cert.pem"), os.path.join(options.folder, "key.pem"))
        type("Tls", (Handler,), {"host": host})(context.wrap_socket(self.connection, server_side=True), self.client_address, self.server)

    def do_GET(self):
        match = re.fullmatch(r"/images/([\w-]+)-(small|large)\.png", urlparse(self.path).path)
        if not match:
            self.send(404, "text/plain", b"Not found")
            return
        size = (4, 6) if match.group(2) == "small" else (12, 18)
        self.send(200, "image/png", png(size[0], size[1], hashlib.md5(match.group(1).encode()).digest()[:3]))

    def do_POST(self):
        body = self.rfile.read(int(self.headers.get("Content-Length", 0)))
        envelope = ET.Element("{%s}Envelope" % SOAP)
        xml_body = ET.SubElement(envelope, "{%s}Body" % SOAP)
        try:
            if self.host is None:
                raise Fault("Only HTTPS requests to an endpoint host are served")
            xml_body.append(answer(body, self.host))
            code = 200
        except Fault as fault:
            xml_fault = ET.SubElement(xml_body, "{%s}Fault" % SOAP)
            ET.SubElement(xml_fault, "faultcode").text = "soap:Client"
            ET.SubElement(xml_fault, "faultstring").text = str(fault)
            code = 500
        self.send(code, "text/xml; charset=utf-8", ET.tostring(envelope, encoding="utf-8"))


def main():
    global options, catalogue
    here = os.path.dirname(os.path.abspath(__file__))
    parser = argparse.ArgumentParser()
    parser.add_argument("--port", type=int, default=18443)
    parser.add_argument("--folder", default=os.path.join(here, "run"))
    parser.add_argument("--secret", default="YOUR_SECRET_KEY")
    options = parser.parse_args()
    with open(os.path.join(here, "catalogue.json"), encoding="utf-8") as f:
        catalogue = json.load(f)
    os.makedirs(options.folder, exist_ok=True)
    subprocess.run(["openssl", "req", "-x509", "-newkey", "rsa:2048", "-nodes", "-days", "30",
                    "-keyout", os.path.join(options.folder, "key.pem"), "-out", os.path.join(options.folder, "cert.pem"),
                    "-subj", "/CN=Product web service stand-in %s" % datetime.datetime.now().strftime("%Y%m%d%H%M%S%f"),
                    "-addext", "subjectAltName=" + ",".join("DNS:" + h for h in LOCALES)],
                   check=True, capture_output=True)
    ET.register_namespace("soap", SOAP)
    ET.register_namespace("aws", AWS)
    server = ThreadingHTTPServer(("127.0.0.1", options.port), Handler)
    print("listening on 127.0.0.1:%d" % options.port, flush=True)
    server.serve_forever()


if __name__ == "__main__":
    main()
