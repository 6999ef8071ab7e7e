#!/usr/bin/env python3
# Stand-in for the SMS gateway that renratia.SMSServisi calls (these machines send no SMS):
#   GET /?kullanici=&parola=&baslik=&numaralar=a;b&islem=&tur=&kanal=&tarih=&ileti=
# checks the account of veri.json, keeps each accepted message (one entry per number) in a JSON
# store (argument 2) and answers "OK <id>"; a wrong account or no number is answered "HATA ...".
import json, os, sys, threading
from http.server import BaseHTTPRequestHandler, ThreadingHTTPServer
from urllib.parse import parse_qs, urlsplit

BURADA = os.path.dirname(os.path.abspath(__file__))
HESAP = json.load(open(os.path.join(BURADA, "veri.json"), encoding="utf-8"))["hesap"]
DEPO = sys.argv[2] if len(sys.argv) > 2 else os.path.join(BURADA, "depo.json")
KILIT = threading.Lock()


class Handler(BaseHTTPRequestHandler):
    def do_GET(self):
        f = {k: v[0] for k, v in parse_qs(urlsplit(self.path).query, keep_blank_values=True).items()}
        numaralar = [n for n in f.get("numaralar", "").split(";") if n.strip()]
        if f.get("kullanici") != HESAP["kullanici"] or f.get("parola") != HESAP["parola"]:
            cevap = "HATA kullanıcı adı ya da parola yanlış"
        elif not numaralar:
            cevap = "HATA numara yok"
        else:
            with KILIT:
                depo = json.load(open(DEPO, encoding="utf-8")) if os.path.exists(DEPO) else []
                no = len(depo) + 1
                for n in numaralar:
                    depo.append({"no": no, "numara": n, "baslik": f.get("baslik", ""), "ileti": f.get("ileti", ""),
                                 "tarih": f.get("tarih", ""), "islem": f.get("islem", ""), "tur": f.get("tur", ""), "kanal": f.get("kanal", "")})
                json.dump(depo, open(DEPO, "w", encoding="utf-8"), ensure_ascii=False, indent=1)
            cevap = "OK %d" % no
        veri = cevap.encode("utf-8")
        self.send_response(200)
        self.send_header("Content-Type", "text/plain; charset=utf-8")
        self.send_header("Content-Length", str(len(veri)))
        self.end_headers()
        self.wfile.write(veri)

    def log_message(self, *args):
        pass


if __name__ == "__main__":
    ThreadingHTTPServer(("127.0.0.1", int(sys.argv[1])), Handler).serve_forever()
