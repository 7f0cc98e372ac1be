#!/usr/bin/env python3
"""Stand-in for the realm's web server: serves the folder named on the command line over HTTP on a free
loopback port, and prints that port. The launcher reaches it as its proxy (http_proxy=http://127.0.0.1:PORT),
so a request line carries the absolute URL: the host is dropped and the path is looked up in the folder."""
import functools
import http.server
import sys
import urllib.parse


class Handler(http.server.SimpleHTTPRequestHandler):
    def translate_path(self, path):
        return super().translate_path(urllib.parse.urlsplit(path).path)


server = http.server.ThreadingHTTPServer(("127.0.0.1", 0), functools.partial(Handler, directory=sys.argv[1]))
print(server.server_address[1], flush=True)
server.serve_forever()
