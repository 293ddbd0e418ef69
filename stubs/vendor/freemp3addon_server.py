# Stand-in for the maker's web service FreeMp3AddOn.asmx (the SOAP service behind
# alleTia.e.FreeMp3AddOn: version check, download registration, licence registration) and for
# the web server that hosts the installer download. Plain Python 3 standard library, on
# 127.0.0.1 only.
#
#   /usr/bin/python3 freemp3addon_server.py PORT DATA_FILE DOWNLOAD_FILE
#
# DATA_FILE holds one line "id|version|date|freeURL|commercialURL", read at every request.
# - getVersionAlleTia(clave)  -> that line, as it is.
# - esUsuario(mail)           -> true when mail has the form name@domain, else false.
# - registrarDescarga(mail, esGratis) -> the id of that line (the version being downloaded).
# - registrarAlleTia(mail, serial)    -> always a refusal text, never the mail (licence server).
# - GET on the path of freeURL or commercialURL -> DOWNLOAD_FILE.
import os
import sys
import xml.etree.ElementTree as ET
from http.server import BaseHTTPRequestHandler, ThreadingHTTPServer
from urllib.parse import urlparse
from xml.sax.saxutils import escape

NS = "http://tempuri.org/"
SOAP = "http://schemas.xmlsoap.org/soap/envelope/"
RECHAZO = "La clave de registro no es válida para este e-mail."


def leer_datos():
    with open(DATA_FILE, encoding="utf-8") as f:
        return f.readline().strip()


def campos():
    c = leer_datos().split("|")
    if len(c) < 5:
        raise ValueError("datos incompletos")
    return c


def responder(metodo, args):
    if metodo == "getVersionAlleTia":
        return leer_datos()
    if metodo == "esUsuario":
        partes = (args.get("mail") or "").strip().split("@")
        return "true" if len(partes) == 2 and all(partes) else "false"
    if metodo == "registrarDescarga":
        return str(int(campos()[0]))
    if metodo == "registrarAlleTia":
        return RECHAZO
    raise KeyError("método desconocido: " + metodo)


def sobre(cuerpo):
    return ('<?xml version="1.0" encoding="utf-8"?>'
            '<soap:Envelope xmlns:soap="%s"><soap:Body>%s</soap:Body></soap:Envelope>'
            % (SOAP, cuerpo)).encode("utf-8")


class Handler(BaseHTTPRequestHandler):
    protocol_version = "HTTP/1.1"

    def enviar(self, codigo, tipo, datos):
        self.send_response(codigo)
        self.send_header("Content-Type", tipo)
        self.send_header("Content-Length", str(len(datos)))
        self.end_headers()
        if self.command != "HEAD":
            self.wfile.write(datos)

    def do_POST(self):
        cuerpo = self.rfile.read(int(self.headers.get("Content-Length") or 0))
        try:
            body = ET.fromstring(cuerpo).find("{%s}Body" % SOAP)
            pedido = body[0]
            metodo = pedido.tag.split("}")[-1]
            args = {hijo.tag.split("}")[-1]: hijo.text for hijo in pedido}
            resultado = responder(metodo, args)
            xml = '<{0}Response xmlns="{1}"><{0}Result>{2}</{0}Result></{0}Response>'.format(
                metodo, NS, escape(resultado))
            self.enviar(200, "text/xml; charset=utf-8", sobre(xml))
        except Exception as ex:
            falla = "<soap:Fault><faultcode>soap:Server</faultcode><faultstring>%s</faultstring></soap:Fault>" % escape(str(ex))
            self.enviar(500, "text/xml; charset=utf-8", sobre(falla))

    def do_GET(self):
        try:
            c = campos()
            rutas = {urlparse(c[3]).path, urlparse(c[4]).path}
        except Exception:
            rutas = set()
        if urlparse(self.path).path in rutas:
            with open(DOWNLOAD_FILE, "rb") as f:
                self.enviar(200, "application/octet-stream", f.read())
        else:
            self.enviar(404, "text/plain", b"no encontrado")

    do_HEAD = do_GET


if __name__ == "__main__":
    if len(sys.argv) != 4:
        sys.exit("uso: freemp3addon_server.py PUERTO ARCHIVO_DATOS ARCHIVO_DESCARGA")
    DATA_FILE = os.path.abspath(sys.argv[2])
    DOWNLOAD_FILE = os.path.abspath(sys.argv[3])
    ThreadingHTTPServer(("127.0.0.1", int(sys.argv[1])), Handler).serve_forever()
