/*
 * Opens the despatch advice form from the main window for a freshly created sale, then checks what
 * it shows, its previews, its carrier list and what a send writes. Each test first creates the
 * sale with Fatura, because Ac finds that sale's row by Fatno before clicking the button. The
 * eirs_seri counter is read before the form opens and compared afterwards, which tells whether a
 * number was consumed. A sent document is checked in the database, in the integrator's store file
 * and in the XML that Gonderilen returns.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Newtonsoft.Json.Linq;
using renratia;
using Xunit;
using static Enterprise.Tests.FormYardimci;
using static Enterprise.Tests.Veritabani;
using static Enterprise.Tests.renratia.SendInvoiceTests;

namespace Enterprise.Tests.renratia
{
    /// <summary>
    /// Sendirsaliye as the main window opens it (its e-İrsaliye button on the selected sale), on the
    /// integrator stand-in; the carrier ÖRNEK NAKLİYAT is in the schema's seed.
    /// </summary>
    [Collection("veritabani")]
    public class SendirsaliyeTests : FaturaTestleri
    {
        /// <summary>
        /// First throws when no grid row has the sale's fatno, so the sale has to exist before the
        /// form opens. The returned list holds the messages raised while the form was open.
        /// </summary>
        static List<string> Ac(Action<Sendirsaliye> is_) => SendInvoiceTests.Ac(is_, ana =>
        {
            var dg = Alan<DataGridView>(ana, "faturalar_dg");
            dg.CurrentCell = dg.Rows.Cast<DataGridViewRow>().First(r => r.Cells["fatno"].Value.ToString() == Fatno).Cells[0];
            Olay(Alan<Button>(ana, "irsaliyeBtn"), "OnClick", EventArgs.Empty);
        });

        static double Sayac() => SendInvoiceTests.Sayac("eirs_seri", "eirs_sayac");

        static DataGridView Tasiyicilar(Form f) => Alan<DataGridView>(f, "tasiyici_dg");

        static List<string> Unvanlar(Form f) => Tasiyicilar(f).Rows.Cast<DataGridViewRow>().Select(r => r.Cells["unvan"].Value.ToString()).ToList();

        /// <summary>Previews the despatch advice, answering the question about prices; returns the HTML.</summary>
        static string Onizle(Form f, DialogResult fiyatlar)
        {
            string html = null;
            // The second argument receives the window that the click opens, cast to Onizle so its
            // rendered HTML can be read. The third answers the question whether prices are shown:
            // Yes means priced. If no preview opens, html stays null.
            Mesajlar(() => Olay(Alan<Button>(f, "button1"), "OnClick", EventArgs.Empty), o => html = ((Onizle)o).webBrowser1.DocumentText, fiyatlar);
            return html;
        }

        [Fact]
        public void Satisin_irsaliyesi_alici_satirlar_tasiyicilar_ve_numarayla_acilir()
        {
            Fatura("2", "AHMET", "YILMAZ", "12345678901");
            double sayac = Sayac();
            Ac(f =>
            {
                Assert.Equal(Fatno, Metin(f, "textBox2"));
                Assert.Equal("AHMET YILMAZ", Metin(f, "unvan_txt"));
                Assert.Equal("12345678901", Metin(f, "target_tcvkn_txt"));
                Assert.Equal(2, Alan<DataGridView>(f, "dt_gv").RowCount);
                Assert.Contains("ÖRNEK NAKLİYAT", Unvanlar(f));
                Assert.Contains("urn:mail:defaultpk@ornek.com.tr", Alan<ComboBox>(f, "urn_cb").Items.Cast<string>());
                // The proposed number is the series prefix plus the counter plus one, left-padded
                // with zeros to nine digits: a counter of 41 gives 000000042 after the prefix.
                // Opening the form does not advance the counter.
                Assert.Equal("IRS2026" + (sayac + 1).ToString().PadLeft(9, '0'), Metin(f, "irsaliyeno_txt"));
            });
        }

        [Fact]
        public void Onizleme_fiyatli_ve_fiyatsiz_gosterilir()
        {
            Fatura("2", "AHMET", "YILMAZ", "12345678901");
            Ac(f =>
            {
                string fiyatli = Onizle(f, DialogResult.Yes), fiyatsiz = Onizle(f, DialogResult.No);
                foreach (string html in new[] { fiyatli, fiyatsiz })
                {
                    // Both versions carry the title, the sold line, the carrier, a plate, the
                    // form's number and an inline PNG image, so only the prices tell them apart.
                    foreach (string parca in new[] { "e-İRSALİYE", "PEYNİR", "ÖRNEK NAKLİYAT", "06ABC123", Metin(f, "irsaliyeno_txt"), "data:image/png;base64,iVBOR" }) Assert.Contains(parca, html);
                }
                Assert.Contains("120.00", fiyatli);
                // Only the priced version contains the line's 120.00, written with a dot as the
                // decimal separator.
                Assert.DoesNotContain("120.00", fiyatsiz);
            });
        }

        [Fact]
        public void Irsaliye_gonderilir_satis_ve_sayac_guncellenir_red_bir_sey_degistirmez()
        {
            Fatura("2", "AHMET", "YILMAZ", "12345678901");
            double sayac = Sayac();
            // With efat_vno set to 9999999999 the document is refused. The finally block puts
            // 1234567801 back, so the second half of this test and later tests can send.
            Calistir("update efat_sirket set efat_vno='9999999999'");
            try
            {
                // Every question box is answered No here and Yes in the successful send below. The
                // refusal arrives as a message starting with the service's text.
                Ac(f => Assert.Contains(Mesajlar(() => Olay(Alan<Button>(f, "fatura_bildir_btn"), "OnClick", EventArgs.Empty), null, DialogResult.No), m => m.StartsWith("Belgede hesabın VKN'si")));
                // A refused send leaves the sale without a despatch number and leaves the counter
                // where it was.
                Assert.Equal("", FaturaAlani("eirs_irs_no"));
                Assert.Equal(sayac, Sayac());
            }
            finally
            {
                Calistir("update efat_sirket set efat_vno='1234567801'");
            }
            Ac(f =>
            {
                string numara = Metin(f, "irsaliyeno_txt");
                var mesajlar = Mesajlar(() => Olay(Alan<Button>(f, "fatura_bildir_btn"), "OnClick", EventArgs.Empty), null, DialogResult.Yes);
                Assert.Contains("E İrsaliye Gönderim Başarılı", mesajlar);
                // A successful send disables the button and stores the number in both eirs_irs_no
                // and irsno with status Bildirildi. It also raises the counter by exactly one.
                Assert.False(Alan<Button>(f, "fatura_bildir_btn").Enabled);
                Assert.Equal(numara, FaturaAlani("eirs_irs_no"));
                Assert.Equal("Bildirildi", FaturaAlani("eirs_drm"));
                Assert.Equal(numara, FaturaAlani("irsno"));
                Assert.Equal(sayac + 1, Sayac());
                // Last takes the newest entry with this number from the store's belgeler array, in
                // case the store already holds one.
                var belge = JObject.Parse(File.ReadAllText(Depo("entegrator.json")))["belgeler"].Last(b => (string)b["DocumentId"] == numara);
                // The store records AppType 5 and type code SEVK for the despatch advice, and
                // LocalId ties the entry back to the sale.
                Assert.Equal("5", (string)belge["AppType"]);
                Assert.Equal("SEVK", (string)belge["DocumentTypeCode"]);
                Assert.Equal(Fatno, (string)belge["LocalId"]);
                var irsaliye = Gonderilen(numara).Root;
                Assert.Equal("{urn:oasis:names:specification:ubl:schema:xsd:DespatchAdvice-2}DespatchAdvice", irsaliye.Name.ToString());
                // the goods leave from the sender's address, for the order that is the sale on the form
                var depo = irsaliye.Element(Cac + "DespatchSupplierParty").Element(Cac + "Party").Element(Cac + "PhysicalLocation");
                Assert.Equal(Deger("select efat_adres from efat_sirket").ToString(), (string)depo.Descendants(Cbc + "StreetName").Single());
                Assert.Equal(Fatno, (string)irsaliye.Element(Cac + "OrderReference").Element(Cbc + "ID"));
            });
        }

        [Fact]
        public void Tasiyici_eklenir_ve_silinir()
        {
            Fatura("2", "AHMET", "YILMAZ", "12345678901");
            Ac(f =>
            {
                foreach (var (kutu, deger) in new[] { ("tunvan_txt", "HIZLI TAŞIMA"), ("tvno_txt", "1112223334"), ("tsad_txt", "ALİ"), ("tssoyad_txt", "AK"), ("tstc_txt", "11122233344"), ("taplaka_txt", "01AA01"), ("tdplaka_txt", "01BB02") })
                {
                    Alan<TextBox>(f, kutu).Text = deger;
                }
                Tikla(f, "tasiyiciekle_btn");
                Assert.Contains("HIZLI TAŞIMA", Unvanlar(f));
                // The carrier is made the current row before the delete button is clicked. The
                // last assertion checks that the row is gone from the tasiyici table as well as
                // from the grid.
                Tasiyicilar(f).CurrentCell = Tasiyicilar(f).Rows.Cast<DataGridViewRow>().First(r => r.Cells["unvan"].Value.ToString() == "HIZLI TAŞIMA").Cells["unvan"];
                Tikla(f, "tasiyicisil_btn");
                Assert.DoesNotContain("HIZLI TAŞIMA", Unvanlar(f));
                Assert.Equal(0, Sayi("select count(*) from tasiyici where unvan='HIZLI TAŞIMA'"));
            });
        }
    }
}
