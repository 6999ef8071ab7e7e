/*
 * Runs the same flow as the invoice tests for the Sendadisyon form. It shares the same sale,
 * customers, services and helpers, and reuses two of those tests through their generic methods.
 * The form is opened from the main window's button on the selected sale. A successful send marks
 * the sale 'ed', advances ead_seri's ead_sayac counter and stores a CreditNote whose type code is
 * ADISYON. Tests that change the company number, ÖTV settings or phone numbers restore them in
 * finally.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using Newtonsoft.Json.Linq;
using renratia;
using Xunit;
using static Enterprise.Tests.FormYardimci;
using static Enterprise.Tests.Veritabani;
using static Enterprise.Tests.renratia.SendInvoiceTests;

namespace Enterprise.Tests.renratia
{
    /// <summary>
    /// Sendadisyon as the main window opens it (the e-Adisyon button on the selected sale), on the
    /// integrator stand-in: 12345678901 is a registered e-invoice user there, 3456789012 is not.
    /// </summary>
    [Collection("veritabani")]
    public class SendadisyonTests : FaturaTestleri
    {
        /// <summary>
        /// Opens Sendadisyon by selecting the sale's row in the main window and clicking its
        /// e-Adisyon button.
        /// </summary>
        static List<string> Ac(Action<Sendadisyon> is_) => Ac<Sendadisyon>(is_);

        /// <summary>
        /// The bill counter is ead_sayac in ead_seri, not the invoice counters.
        /// </summary>
        static double Sayac() => SendInvoiceTests.Sayac("ead_seri", "ead_sayac");

        /// <summary>Sends the bill of an unregistered receiver and returns its number.</summary>
        static string Gonder(Sendadisyon f)
        {
            // Fails the test at once if the send did not succeed, so callers can rely on the
            // number returned.
            Assert.Contains("e-Adisyon Gönderim Başarılı", Tikla(f, "fatura_bildir_btn"));
            return Metin(f, "fatura_no_txt");
        }

        [Fact]
        public void Adisyon_acilir_toplamlar_alici_ve_numara_onerilir()
        {
            Fatura("2", "AHMET", "YILMAZ", "12345678901");
            // Read before opening; the proposed number is this counter plus one.
            double sayac = Sayac();
            Ac(f =>
            {
                Assert.Equal(2, Alan<DataGridView>(f, "dt_gv").Rows.Count);
                Assert.Equal("200,00", Metin(f, "genel_toplam_txt"));
                Assert.Equal("10,00", Metin(f, "iskonto_toplami_txt"));
                Assert.Equal("20,00", Metin(f, "kdv_18_txt"));
                Assert.Equal("219,00", Metin(f, "toplam_tutar_txt"));
                // yazi is Sendadisyon's own static total in words, separate from sendInvoice's.
                Assert.Equal("Yalnız   İkiyüz On Dokuz  TL  DİR", Sendadisyon.yazi);
                // a registered receiver: its aliases, the first scenario removed, still EARSIVBELGE
                Assert.Contains("urn:mail:defaultpk@ornek.com.tr", Alan<ComboBox>(f, "urn_cb").Items.Cast<string>());
                // Even for a registered receiver, EARSIVFATURA is removed from the scenarios and
                // the form stays on EARSIVBELGE.
                Assert.DoesNotContain("EARSIVFATURA", Alan<ComboBox>(f, "senaryo_cb").Items.Cast<string>());
                Assert.Equal("EARSIVBELGE", Metin(f, "senaryo_cb"));
                Assert.Equal("ADISYON", Metin(f, "faturatip_cb"));
                // EAD followed by the counter plus one, padded to 9 digits: with 41 it is
                // EAD2026000000042.
                Assert.Equal("EAD2026" + (sayac + 1).ToString().PadLeft(9, '0'), Metin(f, "fatura_no_txt"));
            });
        }

        [Fact]
        public void Ikinci_iskonto_yalniz_kendi_satirinda_milyonlar_yaziyla_yazilir() => IkinciIskontoVeMilyon<Sendadisyon>(() => Sendadisyon.yazi);

        [Fact]
        public void Vergi_numarasi_on_ya_da_on_bir_haneli_degilse_adisyon_gonderilmez_nedeni_soylenir() => DokuzHaneliVergiNumarasi<Sendadisyon>();

        [Fact]
        public void Adisyon_e_Adisyon_olarak_gonderilir_ve_kaydedilir()
        {
            Fatura("8", "MEHMET", "DEMİR", "3456789012");
            Ac(f =>
            {
                Assert.Equal("EARSIVBELGE", Metin(f, "senaryo_cb"));
                string numara = Gonder(f);
                // 'ed' marks a sale sent as a bill.
                Assert.Equal("ed", FaturaAlani("efat_ears"));
                Assert.Equal(numara, FaturaAlani("efat_fat_no"));
                // The 9 digits after the 7-character prefix equal the counter after sending, so it
                // moved by one.
                Assert.Equal(double.Parse(numara.Substring(7)), Sayac());

                var depo = JObject.Parse(File.ReadAllText(Depo("entegrator.json")));
                // The integrator stores the bill with AppType 12, read from its newest copy under
                // this number.
                Assert.Equal("12", (string)depo["belgeler"].Last(b => (string)b["DocumentId"] == numara)["AppType"]);
                var belge = Gonderilen(numara).Root;
                Assert.Equal("{urn:oasis:names:specification:ubl:schema:xsd:CreditNote-2}CreditNote", belge.Name.ToString());
                // A bill is sent as a UBL CreditNote with this header order; the type code element
                // takes the place of InvoiceTypeCode.
                Assert.Equal(new[] { "UBLExtensions", "UBLVersionID", "CustomizationID", "ProfileID", "ID", "CopyIndicator", "UUID", "IssueDate", "IssueTime", "CreditNoteTypeCode" },
                    belge.Elements().Take(10).Select(e => e.Name.LocalName));
                Assert.Equal("EARSIVBELGE", (string)belge.Element(Cbc + "ProfileID"));
                Assert.Equal("ADISYON", (string)belge.Element(Cbc + "CreditNoteTypeCode"));
                Assert.Equal(FaturaAlani("efat_zarf"), (string)belge.Element(Cbc + "UUID"));
                Assert.Equal(new[] { "PEYNİR", "ÇAY" }, belge.Elements(Cac + "CreditNoteLine").Select(l => (string)l.Element(Cac + "Item").Element(Cbc + "Name")));
                Assert.Equal(219m, (decimal)belge.Element(Cac + "LegalMonetaryTotal").Element(Cbc + "PayableAmount"));
                // the order is the sale on the form
                Assert.Equal(Fatno, (string)belge.Element(Cac + "OrderReference").Element(Cbc + "ID"));
                // The last additional reference must be of type xslt, compared without regard to
                // case.
                Assert.Equal("xslt", (string)belge.Elements(Cac + "AdditionalDocumentReference").Last().Element(Cbc + "DocumentType"), StringComparer.OrdinalIgnoreCase);
            });
        }

        [Fact]
        public void On_bir_haneli_alici_TCKN_olarak_gider()
        {
            Fatura("2", "AHMET", "YILMAZ", "12345678901");
            string numara = null;
            // Sending to the 11-digit receiver must mark its ID with schemeID TCKN.
            Ac(f => numara = Gonder(f));
            Assert.Equal("TCKN", (string)Gonderilen(numara).Root.Element(Cac + "BuyerCustomerParty").Descendants(Cbc + "ID").Single().Attribute("schemeID"));
        }

        [Fact]
        public void Reddedilen_adisyon_servisin_mesajini_gosterir_ve_bir_sey_degistirmez()
        {
            Fatura("8", "MEHMET", "DEMİR", "3456789012");
            // The integrator refuses this company number, so the refusal comes from the service.
            Calistir("update efat_sirket set efat_vno='9999999999'");
            try
            {
                Ac(f =>
                {
                    var mesajlar = Tikla(f, "fatura_bildir_btn");
                    Assert.Contains(mesajlar, m => m.StartsWith("Belgede hesabın VKN'si"));
                    Assert.DoesNotContain("Bilgiler Kaydedildi", mesajlar);
                    Assert.True(Alan<Button>(f, "fatura_bildir_btn").Enabled);
                    // The proposed number is one above the counter, so the refused attempt did not
                    // advance it.
                    Assert.Equal(double.Parse(Metin(f, "fatura_no_txt").Substring(7)) - 1, Sayac());
                });
                // The sale stays unmarked after the refusal.
                Assert.Equal("", FaturaAlani("efat_ears"));
            }
            finally
            {
                Calistir("update efat_sirket set efat_vno='1234567801'");
            }
        }

        [Fact]
        public void Gonderilmis_adisyon_guncelleme_olarak_yeniden_gonderilir_sayac_degismez()
        {
            Fatura("8", "MEHMET", "DEMİR", "3456789012");
            string numara = null;
            Ac(f => numara = Gonder(f));
            string ettn = FaturaAlani("efat_zarf");
            double sayac = Sayac();
            // as when the program has just started
            Sendadisyon.belgen = 0;
            Sendadisyon.vno = "";
            Ac(f =>
            {
                // A sent bill opens with the send button disabled; tekgonder_btn sends it again.
                Assert.False(Alan<Button>(f, "fatura_bildir_btn").Enabled);
                Assert.Contains("e-Adisyon Gönderim Başarılı", Tikla(f, "tekgonder_btn"));
            });
            Assert.Equal(sayac, Sayac());
            Assert.Equal(numara, FaturaAlani("efat_fat_no"));
            // One stored document with this UUID under the same number: the second send replaced
            // the first.
            var belgeler = JObject.Parse(File.ReadAllText(Depo("entegrator.json")))["belgeler"].Where(b => (string)b["UUID"] == ettn).ToList();
            Assert.Equal(numara, (string)belgeler.Single()["DocumentId"]);
        }

        [Fact]
        public void A4_onizleme_adisyon_tasarimiyla_HTML_gosterir()
        {
            Fatura("8", "MEHMET", "DEMİR", "3456789012");
            Ac(f =>
            {
                string html = null;
                Tikla(f, "button1", o => html = ((Onizle)o).webBrowser1.DocumentText);
                // The A4 preview uses the bill design, with its title and the bill's number in the
                // HTML.
                foreach (string parca in new[] { "<html", "e-ADİSYON", "PEYNİR", "219.00", Metin(f, "fatura_no_txt") }) Assert.Contains(parca, html);
            });
        }

        [Fact]
        public void Seksen_mm_fis_onizlenir_ve_basilir()
        {
            Fatura("8", "MEHMET", "DEMİR", "3456789012");
            string metin = null;
            // Opens the 80 mm receipt's preview and presses its Print button through Yazdir.
            Ac(f => metin = Basilan(() => Tikla(f, "button6", Yazdir)));
            foreach (string satir in new[] { "e-Adisyon", "MEHMET DEMİR", "PEYNİR", "219,00" }) Assert.Contains(satir, metin);
        }

        [Fact]
        public void Gonderimden_sonra_PDF_acilir_ve_baglanti_SMS_ile_gider()
        {
            Fatura("8", "MEHMET", "DEMİR", "3456789012");
            int once = Yeni("sms.json", 0).Count;
            // A mobile number that must receive exactly one SMS after the send.
            Calistir("update musteri set mustlf='0-533-444 55 66' where musno='8'");
            try
            {
                string acilan = Acilan(() => Ac(f =>
                {
                    Gonder(f);
                    // The bill is sent first; then the PDF is fetched with no message and handed
                    // to the opener.
                    Assert.Empty(Tikla(f, "pdf_button"));
                }));
                string ettn = FaturaAlani("efat_zarf");
                Assert.Equal(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, ettn + ".PDF"), acilan);
                // Read before deletion, and the file is deleted before the checks so it does not
                // stay behind.
                string metin = PdfMetni(acilan);
                File.Delete(acilan);
                Assert.Contains(FaturaAlani("efat_fat_no"), metin);
                var sms = Yeni("sms.json", once).Single();
                // The number reaches the SMS service with the leading 0 and separators removed.
                Assert.Equal("5334445566", (string)sms["numara"]);
                Assert.Contains("Uuid=" + ettn, (string)sms["ileti"]);
            }
            finally
            {
                Calistir("update musteri set mustlf='' where musno='8'");
            }
        }

        [Fact]
        public void Iki_haneli_telefona_SMS_gitmez_gonderim_tamamlanir()
        {
            Fatura("8", "MEHMET", "DEMİR", "3456789012");
            int once = Yeni("sms.json", 0).Count;
            Calistir("update musteri set mustlf='12' where musno='8'");
            try
            {
                // Exactly these two messages in this order: the two-character number raises
                // nothing and does not stop the save.
                Ac(f => Assert.Equal(new[] { "e-Adisyon Gönderim Başarılı", "Bilgiler Kaydedildi" }, Tikla(f, "fatura_bildir_btn")));
                Assert.Equal("ed", FaturaAlani("efat_ears"));
                Assert.Empty(Yeni("sms.json", once));
            }
            finally
            {
                Calistir("update musteri set mustlf='' where musno='8'");
            }
        }

        [Fact]
        public void Deneme_e_postasi_adisyonun_HTML_ini_iletir()
        {
            Fatura("8", "MEHMET", "DEMİR", "3456789012");
            // button3 sends a trial mail with the bill's HTML; exactly one mail must arrive.
            var posta = YeniPosta(() => Ac(f => Tikla(f, "button3")));
            Assert.Equal("fatura@posta.example", (string)posta["kime"][0]);
            Assert.Equal("ORNEK-EFATURA", (string)posta["konu"]);
            Assert.Contains("e-ADİSYON", (string)posta["govde"]);
            Assert.Contains("PEYNİR", (string)posta["govde"]);
        }

        [Fact]
        public void OTV_dahil_fiyatlar_satis_ve_cari_satirlarina_yazilir_ve_OTV_bir_kez_gider()
        {
            Fatura("8", "MEHMET", "DEMİR", "3456789012");
            OtvIle(() =>
            {
                string numara = null;
                Ac(f =>
                {
                    // button4 writes the ÖTV-inclusive prices before the bill is sent.
                    Assert.Contains("İşlem Tamamlandı", Tikla(f, "button4"));
                    numara = Gonder(f);
                });
                // 50 × 125 / 120 = 52.08333…, checked to 4 decimal places; the line's amount
                // becomes 125.
                Assert.Equal(52.0833, Convert.ToDouble(Deger("select kggbfiy from satmal where kggsatno=801")), 4);
                Assert.Equal(125.0, Convert.ToDouble(Deger("select cmaltutar from carit where csatisno=801")));
                // the ÖTV subtotal is there once, with both lines' ÖTV: the subtotals add up to the tax total
                var vergi = Gonderilen(numara).Root.Element(Cac + "TaxTotal");
                // The subtotal with type code 0071 appears exactly once, holding both lines' ÖTV
                // together.
                Assert.Single(vergi.Elements(Cac + "TaxSubtotal"), s => (string)s.Descendants(Cbc + "TaxTypeCode").Single() == "0071");
                // The subtotals add up to the document's tax total.
                Assert.Equal((decimal)vergi.Element(Cbc + "TaxAmount"), vergi.Elements(Cac + "TaxSubtotal").Sum(s => (decimal)s.Element(Cbc + "TaxAmount")));
            });
        }
    }
}
