#!/usr/bin/env python3
# Stand-in for the update server of otoyedek.hbtadres (none is reachable here): serves the files of
# one folder over plain http on 127.0.0.1, the program's own folder (bin/) as the start and test
# commands run it, so rapor's "Güncelleme" downloads renratia.exe from it.
# guncelleme.py PORT FOLDER
import functools
import sys
from http.server import SimpleHTTPRequestHandler, ThreadingHTTPServer


class Handler(SimpleHTTPRequestHandler):
    def log_message(self, *args):
        pass


if __name__ == "__main__":
    ThreadingHTTPServer(("127.0.0.1", int(sys.argv[1])), functools.partial(Handler, directory=sys.argv[2])).serve_forever()
