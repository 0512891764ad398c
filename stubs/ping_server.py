#!/usr/bin/env python3
"""Stand-in for the outside servers of the XML-RPC Ping Tool, on this machine only.

GET /ping.services.json serves the ping services list that the first-run initialization
downloads: a JSON array of ping endpoints on this server, more than ten of them, and one
path that it does not serve (/missing).

POST /ping/<n> is an XML-RPC ping endpoint: it answers weblogUpdates.ping(name, url) with
the usual struct, flerror false when both params are strings and the url is http or
https, flerror true with the reason otherwise. Any other path answers 404.

Usage: python3 stubs/ping_server.py [port]   (default 8765, the port App.config names)
"""
import json
import re
import sys
import xmlrpc.client
from http.server import BaseHTTPRequestHandler, ThreadingHTTPServer
from urllib.parse import urlparse

ENDPOINTS = 11


class Handler(BaseHTTPRequestHandler):
    def send(self, status, body, content_type):
        data = body.encode("utf-8")
        self.send_response(status)
        self.send_header("Content-Type", content_type)
        self.send_header("Content-Length", str(len(data)))
        self.send_header("Connection", "close")
        self.end_headers()
        self.wfile.write(data)

    def do_GET(self):
        if self.path != "/ping.services.json":
            self.send(404, "Not Found", "text/plain")
            return
        base = "http://" + self.headers.get("Host", "localhost:%d" % self.server.server_port)
        urls = [base + "/ping/%d" % n for n in range(1, ENDPOINTS + 1)]
        urls.insert(3, base + "/missing")
        self.send(200, json.dumps(urls, indent=2), "application/json")

    def do_POST(self):
        body = self.rfile.read(int(self.headers.get("Content-Length", 0)))
        if not re.fullmatch(r"/ping/\d+", self.path):
            self.send(404, "Not Found", "text/plain")
            return
        try:
            params, method = xmlrpc.client.loads(body)
            error = check(method, params)
        except Exception as ex:
            params, error = (), "Invalid XML-RPC call: %s" % ex
        print("ping %s %s -> %s" % (self.path, list(params), error or "ok"), flush=True)
        answer = {"flerror": bool(error), "message": error or "Thanks for the ping."}
        self.send(200, xmlrpc.client.dumps((answer,), methodresponse=True), "text/xml")


def check(method, params):
    """The reason a ping is refused, or None."""
    if method != "weblogUpdates.ping":
        return "Unknown method %s" % method
    if len(params) != 2 or not all(isinstance(p, str) for p in params):
        return "Expected two strings: the site's name and URL"
    if urlparse(params[1]).scheme not in ("http", "https"):
        return "The URL must be http or https"
    return None


if __name__ == "__main__":
    port = int(sys.argv[1]) if len(sys.argv) > 1 else 8765
    ThreadingHTTPServer(("localhost", port), Handler).serve_forever()
