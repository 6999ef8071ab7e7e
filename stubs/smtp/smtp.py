#!/usr/bin/env python3
# Stand-in for the SMTP server that sendInvoice's e-mail goes through (these machines send no mail):
#   smtp.py <port> <store.json> <cert> <key>
# an SMTP server on 127.0.0.1 (Debian's python3-aiosmtpd) that offers STARTTLS with the given
# certificate, takes AUTH only over TLS, and keeps each message it accepts in a JSON store: sender,
# recipients, login, subject and the decoded body.
import asyncio, email, json, os, ssl, sys, threading
from email.policy import default
from aiosmtpd.controller import Controller
from aiosmtpd.smtp import AuthResult

DEPO = sys.argv[2]
KILIT = threading.Lock()


def dogrula(server, session, envelope, mechanism, auth_data):
    ok = bool(auth_data.login) and bool(auth_data.password)
    if ok:
        session.kullanici = auth_data.login.decode("utf-8")
    return AuthResult(success=ok)


class Alici:
    async def handle_DATA(self, server, session, envelope):
        ileti = email.message_from_bytes(envelope.original_content or envelope.content, policy=default)
        govde = ileti.get_body(("html", "plain"))
        with KILIT:
            depo = json.load(open(DEPO, encoding="utf-8")) if os.path.exists(DEPO) else []
            depo.append({"kimden": envelope.mail_from, "kime": envelope.rcpt_tos, "kullanici": getattr(session, "kullanici", ""),
                         "konu": str(ileti["Subject"] or ""), "govde": govde.get_content() if govde is not None else ""})
            json.dump(depo, open(DEPO, "w", encoding="utf-8"), ensure_ascii=False, indent=1)
        return "250 OK %d" % len(depo)


if __name__ == "__main__":
    tls = ssl.create_default_context(ssl.Purpose.CLIENT_AUTH)
    tls.load_cert_chain(sys.argv[3], sys.argv[4])
    tls.set_ciphers("DEFAULT:@SECLEVEL=0")  # Mono's own TLS signs with SHA-1, which OpenSSL 3 refuses by default
    Controller(Alici(), hostname="127.0.0.1", port=int(sys.argv[1]), tls_context=tls, require_starttls=True,
               authenticator=dogrula, auth_require_tls=True).start()
    threading.Event().wait()
