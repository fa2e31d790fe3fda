"""Stand-in for the store's price server, answering the kiosk's two protocols on one port.

python3 stubs/servidor.py [puerto]   (5000 by default, on 127.0.0.1)

A connection that starts with an HTTP POST is the SOAP web service ConsultaSimple.asmx;
any other is the raw TCP query (the code in UTF-8, the answer in UTF-8, then close).
Products are read from precios.txt beside this file (codigo;descripcion;precio) at each query.
"""
import os
import socketserver
import sys
import xml.etree.ElementTree as ET
from xml.sax.saxutils import escape

NS = "http://service.example/"
PRECIOS = os.path.join(os.path.dirname(os.path.abspath(__file__)), "precios.txt")


def consultar(codigo):
    with open(PRECIOS, encoding="utf-8") as arch:
        for linea in arch:
            partes = linea.rstrip("\r\n").split(";")
            if len(partes) == 3 and partes[0] == codigo.strip():
                return partes[1] + "\n" + partes[2]
    return "Producto no encontrado"


class Atencion(socketserver.StreamRequestHandler):
    def handle(self):
        inicio = self.request.recv(4096)
        if inicio.startswith(b"POST "):
            self.soap(inicio)
        else:
            self.request.sendall(consultar(inicio.decode("utf-8")).encode("utf-8"))

    def soap(self, datos):
        while b"\r\n\r\n" not in datos:
            datos += self.request.recv(4096)
        cabecera, cuerpo = datos.split(b"\r\n\r\n", 1)
        campos = {}
        for linea in cabecera.decode("latin-1").split("\r\n")[1:]:
            nombre, _, valor = linea.partition(":")
            campos[nombre.strip().lower()] = valor.strip()
        if campos.get("expect", "").lower() == "100-continue":
            self.request.sendall(b"HTTP/1.1 100 Continue\r\n\r\n")
        largo = int(campos.get("content-length", "0"))
        while len(cuerpo) < largo:
            cuerpo += self.request.recv(4096)
        resultado = consultar(ET.fromstring(cuerpo).findtext(".//{%s}mensaje" % NS, ""))
        respuesta = (
            '<?xml version="1.0" encoding="utf-8"?>'
            '<soap:Envelope xmlns:soap="http://schemas.xmlsoap.org/soap/envelope/"><soap:Body>'
            '<ConsultaResponse xmlns="%s"><ConsultaResult>%s</ConsultaResult></ConsultaResponse>'
            "</soap:Body></soap:Envelope>" % (NS, escape(resultado))
        ).encode("utf-8")
        self.request.sendall(
            b"HTTP/1.1 200 OK\r\nContent-Type: text/xml; charset=utf-8\r\n"
            b"Content-Length: %d\r\nConnection: close\r\n\r\n" % len(respuesta) + respuesta
        )


if __name__ == "__main__":
    socketserver.TCPServer.allow_reuse_address = True
    puerto = int(sys.argv[1]) if len(sys.argv) > 1 else 5000
    with socketserver.ThreadingTCPServer(("127.0.0.1", puerto), Atencion) as servidor:
        servidor.serve_forever()
