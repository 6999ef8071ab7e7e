#!/usr/bin/env python3
# Stand-in for the e-document integrator's web services (these machines reach no integrator):
#  - POST .../Token: the login of ServiceAuthorization (form fields secretkey, username, Password);
#    answers JSON {IsSucceeded, username, password} with the credentials sealed by the secret key.
#  - POST .../HizliService: the SOAP 1.1 operations of renratia.HizliService.IHizliService
#    (DataContractSerializer messages: members in alphabetical order, those of renratia.ResponseMessage
#    first in their own namespace). Every call must carry "Authorization: Bearer base64(user:password)"
#    with the sealed credentials of the account in veri.json.
# Documents sent (and the incoming ones of veri.json) are kept in a JSON store (argument 2) with their
# app type, id, UUID and date, flags and cancellations; the lists, files (a PDF: the document's summary on
# one plain page), last ids and the credit count are worked out from it.
import base64, hashlib, hmac, html, json, os, sys, threading
import xml.etree.ElementTree as ET
from datetime import datetime
from http.server import BaseHTTPRequestHandler, ThreadingHTTPServer
from urllib.parse import parse_qs

BURADA = os.path.dirname(os.path.abspath(__file__))
VERI = json.load(open(os.path.join(BURADA, "veri.json"), encoding="utf-8"))
HESAP = VERI["hesap"]
DEPO = sys.argv[2] if len(sys.argv) > 2 else os.path.join(BURADA, "depo.json")
KILIT = threading.Lock()
TNS = "http://tempuri.org/"
NS_A = "http://schemas.datacontract.org/2004/07/HizliWebApp.Services"  # renratia.HizliService types
NS_B = "http://schemas.datacontract.org/2004/07/renratia"  # renratia.ResponseMessage members


def muhurle(deger):
    return base64.b64encode(hmac.new(HESAP["esifre"].encode(), deger.encode(), hashlib.sha256).digest()).decode()


def gecerli_token():
    return base64.b64encode((muhurle(HESAP["kadi"]) + ":" + muhurle(HESAP["parola"])).encode()).decode()


def depo_oku():
    depo = json.load(open(DEPO, encoding="utf-8")) if os.path.exists(DEPO) else {"belgeler": [], "bayraklar": {}, "yanitlar": []}
    # the incoming documents of veri.json are in every store (their UBL in the file each names)
    for g in VERI.get("gelenler", []):
        if not any(b["UUID"] == g["UUID"] for b in depo["belgeler"]):
            depo["belgeler"].append(dict(g, XmlContent=open(os.path.join(BURADA, g["Dosya"]), encoding="utf-8").read(), Iptal=""))
    return depo


def depo_yaz(depo):
    with open(DEPO, "w", encoding="utf-8") as f:
        json.dump(depo, f, ensure_ascii=False, indent=1)


def yerel(etiket):
    return etiket.rsplit("}", 1)[-1]


def cocuk(el, ad):
    for c in el:
        if yerel(c.tag) == ad:
            return c
    return None


def metin(el, ad, varsayilan=""):
    c = cocuk(el, ad)
    return c.text or "" if c is not None else varsayilan


def x(ad, deger):
    if deger is None:
        return ""
    if isinstance(deger, bool):
        deger = "true" if deger else "false"
    if isinstance(deger, Ham):
        return "<%s>%s</%s>" % (ad, deger, ad)
    return "<%s>%s</%s>" % (ad, html.escape(str(deger), quote=False), ad)


def uyeler(alanlar):
    """Members of a renratia.HizliService type, in the order the serializer reads them."""
    return "".join(x("a:" + ad, deger) for ad, deger in sorted(alanlar.items()))


def yanit(ok, mesaj, alanlar=None):
    return x("b:IsSucceeded", ok) + x("b:Message", mesaj) + uyeler(alanlar or {})


def belge_xml(b, bayraklar):
    return "<a:Document>" + uyeler({"UUID": b["UUID"], "DocumentId": b["DocumentId"], "DocumentTypeCode": b["DocumentTypeCode"],
                                        "IssueDate": b["DocumentDate"] + "T00:00:00", "CreatedDate": b["CreatedDate"],
                                        "TargetIdentifier": b["DestinationIdentifier"], "TargetTitle": b["TargetTitle"],
                                        "TargetAlias": b.get("DestinationUrn", ""), "PayableAmount": b["PayableAmount"],
                                        "ProfileId": xml_deger(b["XmlContent"], "ProfileID"), "EnvelopeExp": "Başarılı",
                                        "StatusExp": "İptal" if b["Iptal"] else "Onaylandı", "IsArchive": b["AppType"] == "3",
                                        "IsAccount": False, "IsInternetSale": False, "IsPrinted": False,
                                        "IsRead": bayraklar.get("OKUNDU") == "1", "IsTransferred": bayraklar.get("AKTARILDI") == "1"}) + "</a:Document>"


class Ham(str):
    """Already serialized XML, put in as it is."""


def xml_deger(icerik, ad):
    """The first element with this local name in a UBL document, or ''."""
    try:
        kok = ET.fromstring(icerik.encode("utf-8"))
    except ET.ParseError:
        return ""
    for el in kok.iter():
        if yerel(el.tag) == ad and el.text:
            return el.text.strip()
    return ""


def pdf(satirlar):
    """A one-page PDF with the lines in Helvetica (the Turkish letters outside WinAnsi by glyph name)."""
    ek = "ĞğŞşİı"
    def kodla(s):
        b = b"".join(bytes([0x80 + ek.index(c)]) if c in ek else c.encode("cp1252", "replace") for c in s)
        return b.replace(b"\\", b"\\\\").replace(b"(", b"\\(").replace(b")", b"\\)")
    akis = b"BT /F1 11 Tf 14 TL 50 790 Td " + b"".join(b"(" + kodla(s) + b") Tj T* " for s in satirlar) + b"ET"
    nesneler = [b"<< /Type /Catalog /Pages 2 0 R >>", b"<< /Type /Pages /Kids [3 0 R] /Count 1 >>",
                b"<< /Type /Page /Parent 2 0 R /MediaBox [0 0 595 842] /Resources << /Font << /F1 4 0 R >> >> /Contents 5 0 R >>",
                b"<< /Type /Font /Subtype /Type1 /BaseFont /Helvetica /Encoding << /BaseEncoding /WinAnsiEncoding"
                b" /Differences [128 /Gbreve /gbreve /Scedilla /scedilla /Idotaccent /dotlessi] >> >>",
                b"<< /Length %d >>\nstream\n" % len(akis) + akis + b"\nendstream"]
    cikti, yerler = bytearray(b"%PDF-1.4\n"), []
    for i, n in enumerate(nesneler, 1):
        yerler.append(len(cikti))
        cikti += b"%d 0 obj\n" % i + n + b"\nendobj\n"
    xref = len(cikti)
    cikti += b"xref\n0 %d\n0000000000 65535 f \n" % (len(nesneler) + 1) + b"".join(b"%010d 00000 n \n" % y for y in yerler)
    return bytes(cikti + b"trailer\n<< /Size %d /Root 1 0 R >>\nstartxref\n%d\n%%%%EOF\n" % (len(nesneler) + 1, xref))


def islem(ad, el):
    with KILIT:
        depo = depo_oku()
        if ad == "SendDocument":
            sonuclar = []
            for d in cocuk(el, "Documents") or []:
                b = {k: metin(d, k) for k in ("AppType", "DestinationIdentifier", "DestinationUrn", "SourceUrn", "DocumentDate",
                                              "DocumentId", "DocumentUUID", "LocalId", "XmlContent")}
                b["UUID"] = b.pop("DocumentUUID")
                guncelle = metin(d, "UpdateDocument") == "true"
                eski = [e for e in depo["belgeler"] if e["UUID"] == b["UUID"]]
                if eski and not guncelle:
                    sonuclar.append(yanit(False, "Bu UUID ile gönderilmiş belge var: " + b["UUID"]))
                    continue
                if not b["XmlContent"].strip():
                    sonuclar.append(yanit(False, "Belge içeriği boş"))
                    continue
                try:
                    kok = ET.fromstring(b["XmlContent"].encode("utf-8"))
                except ET.ParseError as e:
                    sonuclar.append(yanit(False, "Belge XML değil: %s" % e))
                    continue
                # the account may send only documents where it is a party
                if not any(yerel(e.tag) == "ID" and e.get("schemeID") in ("VKN", "TCKN") and (e.text or "").strip() == HESAP["vkn"] for e in kok.iter()):
                    sonuclar.append(yanit(False, "Belgede hesabın VKN'si (%s) taraf olarak yok" % HESAP["vkn"]))
                    continue
                if b["AppType"] == "1":  # a sent e-Fatura is listed among the outgoing ones (2)
                    b["AppType"] = "2"
                b["DocumentTypeCode"] = xml_deger(b["XmlContent"], "InvoiceTypeCode") or xml_deger(b["XmlContent"], "DespatchAdviceTypeCode")
                b["TargetTitle"] = xml_deger(b["XmlContent"], "RegistrationName") or b["DestinationIdentifier"]
                b["PayableAmount"] = xml_deger(b["XmlContent"], "PayableAmount") or "0"
                b["CreatedDate"] = datetime.now().strftime("%Y-%m-%dT%H:%M:%S")
                b["Iptal"] = ""
                depo["belgeler"] = [e for e in depo["belgeler"] if e["UUID"] != b["UUID"]] + [b]
                sonuclar.append(yanit(True, "Belge alındı: " + b["DocumentId"]))
            depo_yaz(depo)
            return "".join("<a:ResponseMessage>" + s + "</a:ResponseMessage>" for s in sonuclar)
        if ad in ("GetDocumentList", "GetDocumentListGUID"):
            tip = metin(el, "AppType")
            secilen = [b for b in depo["belgeler"] if b["AppType"] == tip]
            if ad == "GetDocumentList":
                bas, son = metin(el, "StartDate")[:10], metin(el, "EndDate")[:10]
                tarih = "CreatedDate" if metin(el, "DateType") == "CreatedDate" else "DocumentDate"
                secilen = [b for b in secilen if bas <= b[tarih][:10] <= son]
            else:
                uuidler = [u.text for u in cocuk(el, "UUIDs") or []]
                secilen = [b for b in secilen if b["UUID"] in uuidler]
            if not secilen and ad == "GetDocumentListGUID":
                return yanit(False, "Belge bulunamadı")
            return yanit(True, "", {"documents": Ham("".join(belge_xml(b, depo["bayraklar"].get(b["UUID"], {})) for b in secilen))})
        if ad == "GetDocumentFile":
            b = next((b for b in depo["belgeler"] if b["UUID"] == metin(el, "UUID")), None)
            if b is None:
                return yanit(False, "Belge bulunamadı")
            icerik = ("%s belgesi\nUUID: %s\nNo: %s\nTarih: %s\nAlıcı: %s %s\nTutar: %s\n" % (
                metin(el, "FileType"), b["UUID"], b["DocumentId"], b["DocumentDate"], b["DestinationIdentifier"], b["TargetTitle"], b["PayableAmount"]))
            tur = metin(el, "FileType").upper()
            dosya = b["XmlContent"].encode("utf-8") if tur == "XML" else pdf(icerik.splitlines()) if tur == "PDF" else icerik.encode("utf-8")
            return yanit(True, "", {"DocumentFile": base64.b64encode(dosya).decode()})
        if ad == "SetDocumentFlag":
            b = next((b for b in depo["belgeler"] if b["UUID"] == metin(el, "UUID")), None)
            if b is None:
                return yanit(False, "Belge bulunamadı")
            depo["bayraklar"].setdefault(b["UUID"], {})[metin(el, "FlagName")] = metin(el, "FlagValue")
            depo_yaz(depo)
            return yanit(True, "Bayrak kaydedildi")
        if ad == "SendApplicationResponse":
            yanit_el = cocuk(el, "Response")
            belgeler = [metin(d, "DocumentUUID") for d in cocuk(yanit_el, "Documents") or []]
            depo["yanitlar"].append({"AppType": metin(yanit_el, "AppType"), "ResponseCode": metin(yanit_el, "ResponseCode"), "Belgeler": belgeler})
            depo_yaz(depo)
            return yanit(True, "Uygulama yanıtı gönderildi: " + metin(yanit_el, "ResponseCode"))
        if ad == "CancelEArsivInvoice":
            b = next((b for b in depo["belgeler"] if b["UUID"] == metin(el, "UUID")), None)
            if b is None:
                return yanit(False, "Belge bulunamadı")
            b["Iptal"] = metin(el, "Reason")
            depo_yaz(depo)
            return yanit(True, "Belge iptal edildi")
        if ad == "GetLastInvoiceIdAndDate":
            tip, onek = metin(el, "AppType"), metin(el, "Prefix")
            # an invoice series (1: e-Fatura, 3: e-Arşiv) is looked up among all outgoing invoices by its prefix
            tipler = ("2", "3") if tip in ("1", "2", "3") else (tip,)
            secilen = sorted((b for b in depo["belgeler"] if b["AppType"] in tipler and b["DocumentId"].startswith(onek)), key=lambda b: b["DocumentId"])
            if not secilen:
                return yanit(False, "Bu seri ile belge yok")
            return yanit(True, "", {"InvoiceId": secilen[-1]["DocumentId"], "InvoiceDate": secilen[-1]["DocumentDate"] + "T00:00:00"})
        if ad == "GetCustomerCreditCount":
            if metin(el, "Identifier") != HESAP["vkn"]:
                return yanit(False, "Müşteri bulunamadı")
            return yanit(True, "", {"totalCredit": HESAP["kontor"], "remainCredit": HESAP["kontor"] - len(depo["belgeler"])})
        if ad == "GetGibUserList":
            kimlik, tur = metin(el, "Identifier"), metin(el, "Type")
            bulunan = [k for k in VERI["kullanicilar"] if k["Identifier"] == kimlik and k["Type"] == tur]
            if not bulunan:
                return yanit(False, "Kayıtlı kullanıcı bulunamadı")
            return yanit(True, "", {"gibUserLists": Ham("".join("<a:GibUser>" + uyeler(u) + "</a:GibUser>" for u in bulunan))})
        if ad == "GetGibUserFile":
            tur = metin(el, "Type")
            satirlar = ["%s;%s;%s" % (k["Identifier"], k["Alias"], k["Title"]) for k in VERI["kullanicilar"] if k["Type"] == tur]
            return yanit(True, "", {"DocumentFile": base64.b64encode("\n".join(satirlar).encode("utf-8")).decode()})
    return None


class Handler(BaseHTTPRequestHandler):
    def gonder(self, kod, govde, tur):
        veri = govde.encode("utf-8")
        self.send_response(kod)
        self.send_header("Content-Type", tur)
        self.send_header("Content-Length", str(len(veri)))
        self.end_headers()
        self.wfile.write(veri)

    def do_POST(self):
        govde = self.rfile.read(int(self.headers.get("Content-Length", 0))).decode("utf-8")
        if self.path.rstrip("/").endswith("/Token"):
            f = {k: v[0] for k, v in parse_qs(govde, keep_blank_values=True).items()}
            if f.get("username") == HESAP["kadi"] and f.get("Password") == HESAP["parola"] and f.get("secretkey") == HESAP["esifre"]:
                cevap = {"IsSucceeded": True, "username": muhurle(HESAP["kadi"]), "password": muhurle(HESAP["parola"]), "Message": ""}
            else:
                cevap = {"IsSucceeded": False, "username": "", "password": "", "Message": "Kullanıcı adı, parola ya da gizli anahtar hatalı"}
            return self.gonder(200, json.dumps(cevap, ensure_ascii=False), "application/json; charset=utf-8")
        ad = self.headers.get("SOAPAction", "").strip('"').rsplit("/", 1)[-1]
        if self.headers.get("Authorization", "") != "Bearer " + gecerli_token():
            return self.gonder(401, "Yetkisiz", "text/plain; charset=utf-8")
        try:
            zarf = ET.fromstring(govde.encode("utf-8"))
            body = next(e for e in zarf.iter() if yerel(e.tag) == "Body")
            sonuc = islem(ad, body[0])
        except Exception as e:  # a malformed request
            return self.gonder(400, str(e), "text/plain; charset=utf-8")
        if sonuc is None:
            return self.gonder(404, "Bilinmeyen işlem: " + ad, "text/plain; charset=utf-8")
        zarf = ('<s:Envelope xmlns:s="http://schemas.xmlsoap.org/soap/envelope/"><s:Body><%sResponse xmlns="%s"><%sResult xmlns:a="%s" xmlns:b="%s">%s</%sResult>'
                '</%sResponse></s:Body></s:Envelope>') % (ad, TNS, ad, NS_A, NS_B, sonuc, ad, ad)
        self.gonder(200, zarf, "text/xml; charset=utf-8")

    def log_message(self, *args):
        pass


if __name__ == "__main__":
    ThreadingHTTPServer(("127.0.0.1", int(sys.argv[1])), Handler).serve_forever()
