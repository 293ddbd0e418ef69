#!/usr/bin/env python3
# Stand-in for the hosts the program names and that are not here: the retired Yahoo weather feed
# (weather.yahooapis.com, clases/StreamingClass.cs) and the HTH clip downloads
# (www.hth-audios.example, forms/FormHTH.cs). The program reaches it as an HTTP proxy through the
# http_proxy environment variable, so it receives absolute-URI requests. Each
# GET http://HOST/PATH?QUERY is answered with the file DATA/HOST/PATH of the data folder it is
# given; when that is a folder, the first query parameter NAME=VALUE that names a file in it picks
# the answer (forecastrss?w=466887&u=c -> DATA/weather.yahooapis.com/forecastrss/w=466887).
# Anything else is 404. Python 3 standard library only.
# Usage: responder.py PORT DATA   (listens on 127.0.0.1)
import mimetypes
import os
import sys
from http.server import BaseHTTPRequestHandler, ThreadingHTTPServer
from urllib.parse import parse_qsl, unquote, urlsplit


class Responder(BaseHTTPRequestHandler):
    def archivo(self):
        u = urlsplit(self.path)
        host = (u.hostname or self.headers.get("Host", "").split(":")[0]).lower()
        partes = [unquote(p) for p in u.path.split("/") if p]
        if not host or any(p in (".", "..") or "/" in p for p in [host] + partes):
            return None
        ruta = os.path.join(DATOS, host, *partes)
        if os.path.isdir(ruta):
            for nombre, valor in parse_qsl(u.query):
                elegido = os.path.join(ruta, nombre + "=" + valor)
                if "/" not in nombre + valor and os.path.isfile(elegido):
                    return elegido
            return None
        return ruta if os.path.isfile(ruta) else None

    def do_GET(self, cuerpo=True):
        ruta = self.archivo()
        if ruta is None:
            self.send_error(404)
            return
        with open(ruta, "rb") as f:
            datos = f.read()
        tipo = mimetypes.guess_type(ruta)[0]
        if tipo is None:
            tipo = "text/xml" if datos.lstrip().startswith(b"<?xml") else "application/octet-stream"
        self.send_response(200)
        self.send_header("Content-Type", tipo)
        self.send_header("Content-Length", str(len(datos)))
        self.end_headers()
        if cuerpo:
            self.wfile.write(datos)

    def do_HEAD(self):
        self.do_GET(False)


if __name__ == "__main__":
    DATOS = os.path.abspath(sys.argv[2])
    ThreadingHTTPServer(("127.0.0.1", int(sys.argv[1])), Responder).serve_forever()
