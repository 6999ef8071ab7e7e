/*
 * Builds karekod JSON for invoices, producer receipts and despatch advices from their UBL objects,
 * and turns a karekod string into a PNG embedded in an XSLT design. The three builders share
 * Kimlik for party IDs and the same key names, and differ only in which totals they add. Dates and
 * amounts are formatted with the invariant culture so the text doesn't depend on the machine's
 * locale.
 */
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using GibUblInvoice;
using Newtonsoft.Json.Linq;
using QRCoder;
using XSD_CreditNote;

namespace renratia
{
    /// <summary>
    /// Belgenin karekodu ve görüntü tasarımı: InvoiceBarkodCreate faturanın karekod içeriğini (GİB
    /// karekod alanları, JSON) verir; xsltBarkodCevir çalışma klasöründeki "tasarım.xslt" dosyasına
    /// karekodun PNG görüntüsünü gömer. Tasarım bulunamazsa null döner.
    /// </summary>
    public static class InvoiceBarkodManager
    {
        /// <summary>Tasarımlarda karekod görüntüsünün (base64 PNG) yerini tutan metin.</summary>
        const string KarekodYeri = "KAREKOD_PNG";

        /// <summary>
        /// Every field read here must be set on the invoice, or a NullReferenceException follows;
        /// amounts use "0.00", so 1234.5 becomes "1234.50".
        /// </summary>
        public static string InvoiceBarkodCreate(InvoiceType fatura)
        {
            CultureInfo c = CultureInfo.InvariantCulture;
            JObject karekod = new JObject();
            karekod["vkntckn"] = Kimlik(fatura.AccountingSupplierParty.Party);
            karekod["avkntckn"] = Kimlik(fatura.AccountingCustomerParty.Party);
            karekod["senaryo"] = fatura.ProfileID.Value;
            karekod["tip"] = fatura.InvoiceTypeCode.Value;
            karekod["tarih"] = fatura.IssueDate.Value.ToString("yyyy-MM-dd", c);
            karekod["no"] = fatura.ID.Value;
            karekod["ettn"] = fatura.UUID.Value;
            karekod["parabirimi"] = fatura.DocumentCurrencyCode.Value;
            karekod["malhizmettoplam"] = fatura.LegalMonetaryTotal.LineExtensionAmount.Value.ToString("0.00", c);
            // One key pair per subtotal whose TaxTypeCode is "0015", named by the rate formatted
            // with "0.##": 18.00 gives "kdvmatrah(18)", 8.50 gives "kdvmatrah(8.5)"; two subtotals
            // at the same rate share a key, so the later one overwrites the earlier.
            foreach (TaxSubtotalType kdv in fatura.TaxTotal.SelectMany(t => t.TaxSubtotal).Where(s => s.TaxCategory.TaxScheme.TaxTypeCode.Value == "0015"))
            {
                string oran = kdv.Percent.Value.ToString("0.##", c);
                karekod["kdvmatrah(" + oran + ")"] = kdv.TaxableAmount.Value.ToString("0.00", c);
                karekod["hesaplanankdv(" + oran + ")"] = kdv.TaxAmount.Value.ToString("0.00", c);
            }
            karekod["vergidahil"] = fatura.LegalMonetaryTotal.TaxInclusiveAmount.Value.ToString("0.00", c);
            karekod["odenecek"] = fatura.LegalMonetaryTotal.PayableAmount.Value.ToString("0.00", c);
            // Formatting.None gives a single line with no indentation, which keeps the QR content
            // short.
            return karekod.ToString(Newtonsoft.Json.Formatting.None);
        }

        internal static string Kimlik(PartyType taraf)
        {
            // Takes the first identification whose scheme is VKN or TCKN and returns an empty
            // string when there is none; a null PartyIdentification array throws instead.
            PartyIdentificationType kimlik = taraf.PartyIdentification.FirstOrDefault(p => p.ID.schemeID == "VKN" || p.ID.schemeID == "TCKN");
            return kimlik == null ? "" : kimlik.ID.Value;
        }

        public static byte[] xsltBarkodCevir(string tasarim, string karekod)
        {
            // tasarim is a path without extension, resolved against the current directory when
            // relative; a missing file returns null before any QR is built.
            string dosya = tasarim + ".xslt";
            if (!File.Exists(dosya))
            {
                return null;
            }
            // Error correction level M; GetGraphic(3) draws each module 3 pixels wide, so the PNG
            // grows with the length of the JSON.
            using (QRCodeGenerator uretec = new QRCodeGenerator())
            using (QRCodeData veri = uretec.CreateQrCode(karekod, QRCodeGenerator.ECCLevel.M))
            {
                string png = Convert.ToBase64String(new PngByteQRCode(veri).GetGraphic(3));
                // Every occurrence of KarekodYeri becomes the base64 PNG; a design without it
                // comes back unchanged, as UTF-8 bytes.
                return Encoding.UTF8.GetBytes(File.ReadAllText(dosya, Encoding.UTF8).Replace(KarekodYeri, png));
            }
        }
    }

    /// <summary>
    /// Müstahsil makbuzunun karekodu: MustahsilBarkodCreate makbuzun (CreditNote) karekod içeriğini
    /// faturanınki gibi JSON olarak verir: taraflar, senaryo, tip, tarih, numara, ETTN, tutar, kesintiler
    /// ve ödenecek tutar.
    /// </summary>
    public static class CreditNoteBarkodManager
    {
        /// <summary>
        /// Same keys as the invoice karekod up to malhizmettoplam, then kesintiler from
        /// AllowanceTotalAmount in place of the VAT breakdown and vergidahil; AllowanceTotalAmount
        /// must therefore be set.
        /// </summary>
        public static string MustahsilBarkodCreate(CreditNoteType makbuz)
        {
            CultureInfo c = CultureInfo.InvariantCulture;
            JObject karekod = new JObject();
            karekod["vkntckn"] = InvoiceBarkodManager.Kimlik(makbuz.AccountingSupplierParty.Party);
            karekod["avkntckn"] = InvoiceBarkodManager.Kimlik(makbuz.AccountingCustomerParty.Party);
            karekod["senaryo"] = makbuz.ProfileID.Value;
            karekod["tip"] = makbuz.CreditNoteTypeCode.Value;
            karekod["tarih"] = makbuz.IssueDate.Value.ToString("yyyy-MM-dd", c);
            karekod["no"] = makbuz.ID.Value;
            karekod["ettn"] = makbuz.UUID.Value;
            karekod["parabirimi"] = makbuz.DocumentCurrencyCode.Value;
            karekod["malhizmettoplam"] = makbuz.LegalMonetaryTotal.LineExtensionAmount.Value.ToString("0.00", c);
            karekod["kesintiler"] = makbuz.LegalMonetaryTotal.AllowanceTotalAmount.Value.ToString("0.00", c);
            karekod["odenecek"] = makbuz.LegalMonetaryTotal.PayableAmount.Value.ToString("0.00", c);
            return karekod.ToString(Newtonsoft.Json.Formatting.None);
        }
    }

    /// <summary>
    /// İrsaliyenin karekodu: DespatchBarkodCreate irsaliyenin (DespatchAdvice) karekod içeriğini faturanınki
    /// gibi JSON olarak verir: gönderen, alıcı, senaryo, tip, tarih, numara ve ETTN.
    /// </summary>
    public static class DespatchBarkodManager
    {
        /// <summary>
        /// Carries no amounts, so no totals are needed, only the two parties, profile, type code,
        /// date, number and UUID.
        /// </summary>
        public static string DespatchBarkodCreate(DespatchAdviceType irsaliye)
        {
            JObject karekod = new JObject();
            karekod["vkntckn"] = InvoiceBarkodManager.Kimlik(irsaliye.DespatchSupplierParty.Party);
            karekod["avkntckn"] = InvoiceBarkodManager.Kimlik(irsaliye.DeliveryCustomerParty.Party);
            karekod["senaryo"] = irsaliye.ProfileID.Value;
            karekod["tip"] = irsaliye.DespatchAdviceTypeCode.Value;
            karekod["tarih"] = irsaliye.IssueDate.Value.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture);
            karekod["no"] = irsaliye.ID.Value;
            karekod["ettn"] = irsaliye.UUID.Value;
            return karekod.ToString(Newtonsoft.Json.Formatting.None);
        }
    }
}
