/*
 * Drives the invoice-sending form through the main window against a test database and the
 * integrator, SMS and mail services whose JSON stores lie in a folder beside the program. The base
 * class removes sale T801 before and after each test and makes sure customer 8 exists. Each test
 * writes the sale's lines with Fatura, opens the form with Ac, and acts on its controls by name.
 * It then checks the messages shown, the invoice columns the form writes back, the series counters
 * and what the services stored. Tests that change shared settings (company tax number, ÖTV,
 * series, phone numbers) put them back in a finally block, so later tests start from the same
 * state.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using Newtonsoft.Json.Linq;
using renratia;
using Xunit;
using static Enterprise.Tests.FormYardimci;
using static Enterprise.Tests.Veritabani;

namespace Enterprise.Tests.renratia
{
    /// <summary>
    /// The sale T801 is removed before and after each test of the sending forms; customer 8 exists. The
    /// installed program runs in its own folder (the designs, ubltr.xml).
    /// </summary>
    public abstract class FaturaTestleri : IDisposable
    {
        /// <summary>
        /// The sale number every test writes and removes; rows are found by it in fatura and in the
        /// main window's grid.
        /// </summary>
        internal const string Fatno = "T801";
        /// <summary>
        /// UBL namespaces used to read elements from the documents the integrator stores.
        /// </summary>
        internal static readonly XNamespace Cbc = "urn:oasis:names:specification:ubl:schema:xsd:CommonBasicComponents-2";
        internal static readonly XNamespace Cac = "urn:oasis:names:specification:ubl:schema:xsd:CommonAggregateComponents-2";

        protected FaturaTestleri()
        {
            // Set up before any SQL runs, since every Calistir below depends on the database.
            BagMdbKur();
            // The program opens its designs and ubltr.xml by relative path, so the working
            // directory must be the folder it runs from.
            Environment.CurrentDirectory = AppDomain.CurrentDomain.BaseDirectory;
            // Clears a T801 left behind by an earlier run that stopped before Dispose, so the
            // inserts in Fatura do not add a third and fourth line.
            Calistir("delete from fatura where fatno=@p0", Fatno);
            // insert ignore leaves an existing customer 8 as it is, so the constructor can run
            // before every test without a duplicate-key failure.
            Calistir("insert ignore into musteri (musno, musadi, mussoy, vd, vno) values ('8', 'MEHMET', 'DEMİR', 'ULUS', '3456789012')");
        }

        public void Dispose()
        {
            Calistir("delete from fatura where fatno=@p0", Fatno);
        }
    }

    /// <summary>
    /// sendInvoice as the main window opens it (a double click on the invoice), on the integrator
    /// stand-in: 12345678901 is a registered e-invoice user there, 3456789012 is not.
    /// </summary>
    [Collection("veritabani")]
    public class SendInvoiceTests : FaturaTestleri
    {
        /// <summary>Two lines: 2 × 50 at 20 % VAT (120), and 100 at 10 % VAT less a 10 % discount (99).</summary>
        internal static void Fatura(string mno, string mad, string soyad, string vno)
        {
            // Each tuple becomes one row of the same sale. PEYNİR: 2 × 50 = 100, 20 % VAT 20, 120.
            // ÇAY: 100 with 10 % VAT, tutar 110, and a 10 % discount. Its islemkod 801/802 are the
            // keys OtvIle links its sale and account rows to.
            foreach (var (malkod, malad, kdv, bfiyat, miktart, tutar, iskonto, islemkod) in new[] { ("M003", "PEYNİR", 20, 50, 2, 120, 0, "801"), ("M004", "ÇAY", 10, 100, 1, 110, 10, "802") })
            {
                // The header totals are the same on every line: ttut 219 = 200 − 10 discount + 29
                // VAT (20 + 9 on ÇAY's 90 after discount), which is the total the form must show.
                Calistir("insert into fatura (fatno, belno, ftarih, mno, mad, soyad, adres, ilce, malkod, malad, kdv, bfiyat, tutar, ttut, kdvtop, tktut, islemkod, miktart, birim, vd, vno, kulkod, vtarih, itarih, iskonto) " +
                    "values (@p0, @p0, '2026-12-10 10:00:00', @p1, @p2, @p3, 'ULUS MAH. 3', 'ALTINDAĞ', @p4, @p5, @p6, @p7, @p8, 219, 29, 219, @p9, @p10, 'ADET', 'ULUS', @p11, '1', '2026-12-10', '2026-12-10', @p12)",
                    Fatno, mno, mad, soyad, malkod, malad, kdv, bfiyat, tutar, islemkod, miktart, vno, iskonto);
            }
        }

        /// <summary>
        /// Shortcut that opens sendInvoice with the default way of opening (a double click on the
        /// sale's row).
        /// </summary>
        static List<string> Ac(Action<sendInvoice> is_) => Ac<sendInvoice>(is_);

        /// <summary>
        /// Opens the form from the main window (sendInvoice by a double click on the invoice, Sendadisyon by
        /// its button on the selected invoice, or as `ac` says); the messages of the opening are returned.
        /// </summary>
        internal static List<string> Ac<T>(Action<T> is_, Action<evvotia_fat> ac = null) where T : Form
        {
            // Assigned inside the callback handed to Sta and returned afterwards; it holds only
            // the messages of opening the form, not those of showing the main window or of the
            // test's work.
            List<string> mesajlar = null;
            Sta(() =>
            {
                // The form under test is always reached through a real main window, so its opening
                // code runs as it does for a user.
                var ana = new evvotia_fat();
                Mesajlar(ana.Show);
                // ac, when given, replaces the default opening in Satirdan; either way it must
                // leave exactly one open form of type T.
                mesajlar = Mesajlar(() => (ac ?? Satirdan<T>)(ana));
                // Single fails the test if the opening opened no form of type T or more than one.
                var form = Application.OpenForms.OfType<T>().Single();
                try
                {
                    is_(form);
                }
                finally
                {
                    // Copied to a list first because disposing a form removes it from OpenForms
                    // while the loop runs. Done in finally so a failing assertion does not leave
                    // windows open for the next test.
                    foreach (var f in Application.OpenForms.Cast<Form>().ToList()) f.Dispose();
                }
            });
            return mesajlar;
        }

        static void Satirdan<T>(evvotia_fat ana)
        {
            var dg = Alan<DataGridView>(ana, "faturalar_dg");
            // First throws if the grid has no row for T801, for example when Fatura was not called
            // before Ac.
            int satir = dg.Rows.Cast<DataGridViewRow>().First(r => r.Cells["fatno"].Value.ToString() == Fatno).Index;
            if (typeof(T) == typeof(sendInvoice))
            {
                // sendInvoice is opened by raising the grid's double-click handler on column 0 of
                // the sale's row.
                Cagir(ana, "faturalar_dg_CellDoubleClick", dg, new DataGridViewCellEventArgs(0, satir));
                return;
            }
            // Any other form is opened by the button, which acts on the current cell, so the
            // sale's row is selected first.
            dg.CurrentCell = dg.Rows[satir].Cells[0];
            Olay(Alan<Button>(ana, "adisyonBtn"), "OnClick", EventArgs.Empty);
        }

        /// <summary>
        /// Clicks the named button and returns the messages it raised. goren is handed to Mesajlar;
        /// the tests use it to read a form the click opens, such as the preview.
        /// </summary>
        internal static List<string> Tikla(Form form, string dugme, Action<Form> goren = null) =>
            Mesajlar(() => Olay(Alan<Button>(form, dugme), "OnClick", EventArgs.Empty), goren);

        internal static string Metin(Form form, string ad) => Alan<Control>(form, ad).Text;

        /// <summary>
        /// Reads a series counter. Table and column are joined into the SQL text, so only fixed
        /// names are passed here.
        /// </summary>
        internal static double Sayac(string tablo, string sutun = "efat_sayac") => Convert.ToDouble(Deger("select " + sutun + " from " + tablo));

        /// <summary>
        /// The services the program talks to keep what they received as JSON files in .run, one
        /// level above the program's folder.
        /// </summary>
        internal static string Depo(string ad) => Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "..", ".run", ad);

        /// <summary>What a stand-in kept in its JSON store after the first `once` entries.</summary>
        internal static List<JToken> Yeni(string ad, int once) => File.Exists(Depo(ad)) ? JArray.Parse(File.ReadAllText(Depo(ad))).Skip(once).ToList() : new List<JToken>();

        internal static string FaturaAlani(string alan) => Deger("select " + alan + " from fatura where fatno=@p0", Fatno).ToString();

        /// <summary>The document that the stand-in holds under this number.</summary>
        internal static XDocument Gonderilen(string numara)
        {
            var depo = JObject.Parse(File.ReadAllText(Depo("entegrator.json")));
            // Last, because a document sent again under the same number is stored again; the
            // newest copy is the one read. Fails if the number was never stored.
            return XDocument.Parse((string)depo["belgeler"].Last(b => (string)b["DocumentId"] == numara)["XmlContent"]);
        }

        /// <summary>Runs the work with the desktop's opener (xdg-open) replaced by one that notes what it is handed, and returns that.</summary>
        internal static string Acilan(Action is_)
        {
            // The fake opener and its output file live in the temp folder and are rebuilt on every
            // call.
            string acici = Path.Combine(Path.GetTempPath(), "acici");
            Directory.CreateDirectory(acici);
            // Removes the previous call's result so the wait below cannot end on an old file.
            File.Delete(Path.Combine(acici, "acilan"));
            // The script writes its working directory joined to its argument, so a relative file
            // name comes back as a full path.
            File.WriteAllText(Path.Combine(acici, "xdg-open"), "#!/bin/sh\necho \"$PWD/$1\" > " + acici + "/acilan\n");
            // Without the execute bit the shell would not run the script in place of the real
            // opener.
            Process.Start("chmod", "+x " + acici + "/xdg-open").WaitForExit();
            string path = Environment.GetEnvironmentVariable("PATH");
            // Put first on PATH so a launch of xdg-open by name finds the script before the system
            // one; the ':' separator follows the Unix PATH format.
            Environment.SetEnvironmentVariable("PATH", acici + ":" + path);
            try
            {
                is_();
            }
            finally
            {
                // Restored in finally so a failing action does not leave the fake opener on PATH
                // for later tests.
                Environment.SetEnvironmentVariable("PATH", path);
            }
            // The opener runs as its own process and may finish after the action returns, so this
            // waits up to 100 × 50 ms = 5 s for its output. If nothing arrives, ReadAllText throws
            // and the test fails.
            for (int i = 0; i < 100 && !File.Exists(Path.Combine(acici, "acilan")); i++) System.Threading.Thread.Sleep(50);
            return File.ReadAllText(Path.Combine(acici, "acilan")).Trim();
        }

        /// <summary>The one mail that the SMTP stand-in got while the work ran.</summary>
        internal static JToken YeniPosta(Action is_)
        {
            // Counted before the work so only mail sent by it is returned.
            int once = Yeni("posta.json", 0).Count;
            is_();
            // Single fails the test if the work sent no mail or more than one.
            return Yeni("posta.json", once).Single();
        }

        /// <summary>The print preview's Print button (Mono's tool bar: the button tagged 0).</summary>
        internal static void Yazdir(Form onizleme)
        {
            // The preview form has exactly one tool bar; its Print button is found by tag, not by
            // text or position.
            var arac = onizleme.Controls.OfType<ToolBar>().Single();
            Cagir(arac, "OnButtonClick", new ToolBarButtonClickEventArgs(arac.Buttons.Cast<ToolBarButton>().Single(b => Equals(b.Tag, 0))));
        }

        /// <summary>
        /// Runs the work with ÖTV on, 2,50 ÖTV a unit of PEYNİR (M003) and 1,25 of ÇAY (M004), with the
        /// sale and account lines of the invoice lines 801 (50 × 2 = 120 with VAT) and 802 (110).
        /// </summary>
        internal static void OtvIle(Action is_)
        {
            // Sale and account rows keyed by the invoice lines' islemkod. Sending with ÖTV
            // rewrites their unit price and amount.
            Calistir("insert into satmal (kggsatno, kggbfiy, kggtutar) values (801, 50, 120), (802, 100, 110)");
            Calistir("insert into carit (csatisno, cbirimf, cmaltutar) values (801, 50, 120), (802, 100, 110)");
            // otv='-1' turns ÖTV on for the whole program; the per-item amounts are comma-decimal
            // strings.
            Calistir("update otoyedek set otv='-1'");
            Calistir("update mab set otv='2,50' where malkod='M003'");
            Calistir("update mab set otv='1,25' where malkod='M004'");
            try
            {
                is_();
            }
            finally
            {
                // Resets ÖTV and removes rows 801/802 even when the work fails, so no other test
                // sends with ÖTV.
                Calistir("update otoyedek set otv='0'");
                Calistir("update mab set otv='0' where malkod in ('M003', 'M004')");
                Calistir("delete from satmal where kggsatno in (801, 802)");
                Calistir("delete from carit where csatisno in (801, 802)");
            }
        }

        [Fact]
        public void Kayitli_alici_e_fatura_olarak_acilir_toplamlar_ve_numara_onerilir()
        {
            Fatura("2", "AHMET", "YILMAZ", "12345678901");
            // Read before opening, because the form proposes the next number without advancing the
            // counter.
            double sayac = Sayac("ear_seri");
            var mesajlar = Ac(f =>
            {
                Assert.Equal(2, Alan<DataGridView>(f, "dt_gv").Rows.Count);
                Assert.Equal("200,00", Metin(f, "genel_toplam_txt"));
                Assert.Equal("10,00", Metin(f, "iskonto_toplami_txt"));
                Assert.Equal("20,00", Metin(f, "kdv_18_txt"));
                Assert.Equal("9,00", Metin(f, "kdv_8_txt"));
                Assert.Equal("219,00", Metin(f, "toplam_tutar_txt"));
                // yazi is a static field of the form holding the total in words; it is set while
                // the form opens.
                Assert.Equal("Yalnız   İkiyüz On Dokuz  TL  DİR", sendInvoice.yazi);
                Assert.Contains("urn:mail:defaultpk@ornek.com.tr", Alan<ComboBox>(f, "urn_cb").Items.Cast<string>());
                Assert.Equal("TICARIFATURA", Metin(f, "senaryo_cb"));
                // The number is the prefix followed by the counter plus one, padded to 9 digits.
                // With a counter of 41 it is EAR2026000000042.
                Assert.Equal("EAR2026" + (sayac + 1).ToString().PadLeft(9, '0'), Metin(f, "fatura_no_txt"));
            });
            // The receiver's aliases are looked up while the form opens, so the message is among
            // the opening messages, not the work's.
            Assert.Contains(mesajlar, m => m.StartsWith("Müşterinin PK Bilgileri Bulundu"));
        }

        /// <summary>
        /// A second discount of 5 % on PEYNİR only (5,00 beside ÇAY's 10,00), then a sale of 10.000.000: the
        /// discount total and the amount in words (the form's static yazi).
        /// </summary>
        internal static void IkinciIskontoVeMilyon<T>(Func<string> yazi) where T : Form
        {
            Fatura("2", "AHMET", "YILMAZ", "12345678901");
            // A second discount on PEYNİR alone: 5 % of 2 × 50 = 5, added to ÇAY's 10 gives 15.
            Calistir("update fatura set isk2=5 where fatno=@p0 and islemkod='801'", Fatno);
            Ac<T>(f => Assert.Equal("15,00", Metin(f, "iskonto_toplami_txt")));
            Calistir("delete from fatura where fatno=@p0 and islemkod='802'", Fatno);
            // One line of 10.000.000 without VAT, so the total in words is exactly ten million.
            Calistir("update fatura set isk2=0, kdv=0, bfiyat=5000000, tutar=10000000 where fatno=@p0", Fatno);
            Ac<T>(f => Assert.Equal("Yalnız   On milyon  TL  DİR", yazi()));
        }

        /// <summary>With the sender's number of 9 digits the document is not sent and the reason is shown.</summary>
        internal static void DokuzHaneliVergiNumarasi<T>() where T : Form
        {
            Fatura("8", "MEHMET", "DEMİR", "3456789012");
            // A 9-digit company tax number; the send must be refused before anything is written.
            Calistir("update efat_sirket set efat_vno='123456780'");
            try
            {
                Ac<T>(f =>
                {
                    // The button stays enabled so the user can send again after correcting the
                    // number.
                    Assert.Contains("Hata :Vergi Kimlik No 10 yada 11 Haneli Olmalıdır.", Tikla(f, "fatura_bildir_btn"));
                    Assert.True(Alan<Button>(f, "fatura_bildir_btn").Enabled);
                });
                // An empty efat_ears means the sale was not marked as sent.
                Assert.Equal("", FaturaAlani("efat_ears"));
            }
            finally
            {
                // Puts back the 10-digit company number the other tests send with.
                Calistir("update efat_sirket set efat_vno='1234567801'");
            }
        }

        [Fact]
        public void Ikinci_iskonto_yalniz_kendi_satirinda_milyonlar_yaziyla_yazilir() => IkinciIskontoVeMilyon<sendInvoice>(() => sendInvoice.yazi);

        [Fact]
        public void Vergi_numarasi_on_ya_da_on_bir_haneli_degilse_fatura_gonderilmez_nedeni_soylenir() => DokuzHaneliVergiNumarasi<sendInvoice>();

        [Fact]
        public void Onekli_seri_her_satista_kendi_tanimindan_alinir()
        {
            // with fcn on, the sale's onk picks its row of tanim: prefix and counter
            Calistir("insert into tanim (kod, onk, eak, eas, ons) values ('T1', 'TA1', 'TA1', '4', '4'), ('T2', 'TB1', 'TB1', '7', '7')");
            // fcn='-1' turns on per-sale series; restored with the series rows in finally.
            Calistir("update otoyedek set fcn='-1'");
            try
            {
                Fatura("2", "AHMET", "YILMAZ", "12345678901");
                foreach (var (onk, numara) in new[] { ("TA1", "TA12026000000005"), ("TB1", "TB12026000000008") })
                {
                    // The same sale is reopened with each prefix, so only onk decides which
                    // counter is used.
                    Calistir("update fatura set onk=@p0 where fatno=@p1", onk, Fatno);
                    Ac(f => Assert.Equal(numara, Metin(f, "fatura_no_txt")));
                }
            }
            finally
            {
                Calistir("update otoyedek set fcn='0'");
                Calistir("delete from tanim where kod in ('T1', 'T2')");
            }
        }

        [Fact]
        public void Kayitli_aliciya_gonderilen_fatura_UBL_TR_olarak_iletilir_ve_kaydedilir()
        {
            Fatura("2", "AHMET", "YILMAZ", "12345678901");
            Ac(f =>
            {
                var mesajlar = Tikla(f, "fatura_bildir_btn");
                Assert.Contains("e-Fatura Gönderim Başarılı", mesajlar);
                string numara = Metin(f, "fatura_no_txt");
                // efat_ears 'ef' marks a sale sent as an e-invoice.
                Assert.Equal("ef", Deger("select efat_ears from fatura where fatno=@p0", Fatno));
                Assert.Equal(numara, Deger("select efat_fat_no from fatura where fatno=@p0", Fatno));
                // The 9 digits after the 7-character prefix must equal the counter after sending:
                // EAR2026000000042 → 42. This shows the counter moves only when the send succeeds.
                Assert.Equal(double.Parse(numara.Substring(7)), Sayac("ear_seri"));

                var belge = Gonderilen(numara);
                Assert.Equal("{urn:oasis:names:specification:ubl:schema:xsd:Invoice-2}Invoice", belge.Root.Name.ToString());
                // UBL-TR requires this header order; the first ten children are compared as a
                // sequence.
                Assert.Equal(new[] { "UBLExtensions", "UBLVersionID", "CustomizationID", "ProfileID", "ID", "CopyIndicator", "UUID", "IssueDate", "IssueTime", "InvoiceTypeCode" },
                    belge.Root.Elements().Take(10).Select(e => e.Name.LocalName));
                Assert.Equal("TICARIFATURA", (string)belge.Root.Element(Cbc + "ProfileID"));
                // The document's UUID is the one the form saved in efat_zarf.
                Assert.Equal(Deger("select efat_zarf from fatura where fatno=@p0", Fatno), (string)belge.Root.Element(Cbc + "UUID"));
                Assert.Equal(new[] { "PEYNİR", "ÇAY" }, belge.Root.Elements(Cac + "InvoiceLine").Select(l => (string)l.Element(Cac + "Item").Element(Cbc + "Name")));
                Assert.Equal("12345678901", (string)belge.Root.Element(Cac + "AccountingCustomerParty").Descendants(Cbc + "ID").First());
                // an 11-digit number is a person's: TCKN
                Assert.Equal("TCKN", (string)belge.Root.Element(Cac + "BuyerCustomerParty").Descendants(Cbc + "ID").Single().Attribute("schemeID"));
                var toplam = belge.Root.Element(Cac + "LegalMonetaryTotal");
                Assert.Equal(219m, (decimal)toplam.Element(Cbc + "PayableAmount"));
                Assert.Equal(10m, (decimal)toplam.Element(Cbc + "AllowanceTotalAmount"));
                // Subtotals in rate order, 10 % before 20 %.
                Assert.Equal(new[] { 10m, 20m }, belge.Root.Element(Cac + "TaxTotal").Elements(Cac + "TaxSubtotal").Select(s => (decimal)s.Element(Cbc + "Percent")));
            });
        }

        [Fact]
        public void Kayitsiz_alici_e_arsiv_olarak_acilir_ve_gonderilir()
        {
            // Customer 8's 10-digit number is not a registered user, so the form opens as
            // e-Archive.
            Fatura("8", "MEHMET", "DEMİR", "3456789012");
            var acilis = Ac(f =>
            {
                Assert.Equal("EARSIVFATURA", Metin(f, "senaryo_cb"));
                Assert.StartsWith("EFT2026", Metin(f, "fatura_no_txt"));
                Assert.Contains("e-Arşiv Gönderim Başarılı", Tikla(f, "fatura_bildir_btn"));
                string numara = Metin(f, "fatura_no_txt");
                // 'ea' marks an e-Archive send; its counter is efat_seri, not ear_seri.
                Assert.Equal("ea", Deger("select efat_ears from fatura where fatno=@p0", Fatno));
                Assert.Equal(double.Parse(numara.Substring(7)), Sayac("efat_seri"));
                Assert.Equal("EARSIVFATURA", (string)Gonderilen(numara).Root.Element(Cbc + "ProfileID"));
            });
            // The lookup of the receiver fails while the form opens, so its message is in the
            // opening messages.
            Assert.Contains("Kayıtlı kullanıcı bulunamadı", acilis);
        }

        [Fact]
        public void KDV_siz_fatura_istisna_secilmeden_gonderilir()
        {
            // both lines at 0 %, no discount; the exemption reason is cleared
            Fatura("8", "MEHMET", "DEMİR", "3456789012");
            // VAT set to 0 on both lines; with no discount the total is 200.
            Calistir("update fatura set kdv=0, iskonto=0 where fatno=@p0", Fatno);
            Ac(f =>
            {
                // Both the selection and the text are cleared, leaving no exemption reason chosen.
                Alan<ComboBox>(f, "ist1_cb").SelectedIndex = -1;
                Alan<ComboBox>(f, "ist1_cb").Text = "";
                Assert.Contains("e-Arşiv Gönderim Başarılı", Tikla(f, "fatura_bildir_btn"));
            });
            // Every exemption code in the document must be 351. Assert.All also passes when there
            // are none.
            Assert.All(Gonderilen(FaturaAlani("efat_fat_no")).Root.Element(Cac + "TaxTotal").Descendants(Cbc + "TaxExemptionReasonCode"), k => Assert.Equal("351", (string)k));
        }

        [Fact]
        public void Reddedilen_gonderim_servisin_mesajini_gosterir_ve_bir_sey_degistirmez()
        {
            Fatura("2", "AHMET", "YILMAZ", "12345678901");
            // A company number the integrator refuses, so the refusal comes from the service, not
            // from the form's own check.
            Calistir("update efat_sirket set efat_vno='9999999999'");
            try
            {
                double sayac = Sayac("ear_seri");
                Ac(f =>
                {
                    var mesajlar = Tikla(f, "fatura_bildir_btn");
                    // The service's own refusal text is shown to the user.
                    Assert.Contains(mesajlar, m => m.StartsWith("Belgede hesabın VKN'si"));
                    // The save message only follows a successful send, so its absence shows
                    // nothing was saved.
                    Assert.DoesNotContain("Bilgiler Kaydedildi", mesajlar);
                    Assert.True(Alan<Button>(f, "fatura_bildir_btn").Enabled);
                });
                Assert.Equal("", Deger("select efat_ears from fatura where fatno=@p0", Fatno));
                // The counter is the same as before the attempt, so a refused send uses no number.
                Assert.Equal(sayac, Sayac("ear_seri"));
            }
            finally
            {
                Calistir("update efat_sirket set efat_vno='1234567801'");
            }
        }

        [Fact]
        public void A4_onizleme_faturayi_tasarimla_HTML_olarak_gosterir()
        {
            Fatura("2", "AHMET", "YILMAZ", "12345678901");
            Ac(f =>
            {
                string html = null;
                // The preview form is handed to the callback while open, and its browser's HTML is
                // read there.
                Tikla(f, "button1", o => html = ((Onizle)o).webBrowser1.DocumentText);
                Assert.Contains("<html", html);
                Assert.Contains("PEYNİR", html);
                // The HTML shows amounts with a decimal point, while the form's boxes use a comma.
                Assert.Contains("219.00", html);
                // The document's image is embedded in the HTML as base64 PNG data.
                Assert.Contains("data:image/png;base64,iVBOR", html);
            });
        }

        [Fact]
        public void Gonderimden_sonra_fatura_baglantisi_cep_numaralarina_SMS_ile_gider()
        {
            Fatura("2", "AHMET", "YILMAZ", "12345678901");
            // Counted before the send so only its texts are checked.
            int once = Yeni("sms.json", 0).Count;
            // a mobile number in the phone box and among the customer's numbers, a land line beside them
            Calistir("update musteri set mustlf='0-532-111 22 33', mustlf1='0-542-222 33 44', fax1='0-312-444 55 66' where musno='2'");
            try
            {
                Ac(f => Tikla(f, "fatura_bildir_btn"));
                var yeni = Yeni("sms.json", once);
                // Only the two mobile numbers, each reduced to 10 digits with the leading 0 and
                // separators removed; the land line in fax1 gets nothing.
                Assert.Equal(new[] { "5321112233", "5422223344" }, yeni.Select(m => (string)m["numara"]));
                // The text carries the document's UUID (efat_zarf) as a link parameter.
                Assert.Contains("Uuid=" + Deger("select efat_zarf from fatura where fatno=@p0", Fatno), (string)yeni[0]["ileti"]);
                Assert.Equal("ORNEK", (string)yeni[0]["baslik"]);
            }
            finally
            {
                Calistir("update musteri set mustlf='', mustlf1='', fax1='' where musno='2'");
            }
        }

        [Fact]
        public void SMS_cep_numarasi_olmayana_gitmez()
        {
            Fatura("2", "AHMET", "YILMAZ", "12345678901");
            int once = Yeni("sms.json", 0).Count;
            Calistir("update musteri set mustlf='0-312-444 55 66' where musno='2'");
            try
            {
                // The sale is sent first, so the SMS button has a sent document to text about.
                Ac(f => Tikla(f, "fatura_bildir_btn"));
                // With only a land line, the SMS button sends nothing and raises no message.
                Ac(f => Assert.Empty(Tikla(f, "sms_buton")));
                // a number of two characters: not texted, and the button goes on working
                Calistir("update musteri set mustlf='12' where musno='2'");
                Ac(f => Assert.Empty(Tikla(f, "sms_buton")));
                // Nothing reached the SMS service in any of the three steps.
                Assert.Empty(Yeni("sms.json", once));
            }
            finally
            {
                Calistir("update musteri set mustlf='' where musno='2'");
            }
        }

        [Fact]
        public void Sekiz_cm_fis_onizlenir_ve_varsayilan_yaziciya_basilir()
        {
            Fatura("2", "AHMET", "YILMAZ", "12345678901");
            string metin = null;
            // the preview's Print button
            Ac(f => metin = Basilan(() => Tikla(f, "button6", Yazdir)));
            // The receipt must carry the document type, the customer's name, the item and the
            // total.
            foreach (string satir in new[] { "e-Fatura", "AHMET YILMAZ", "PEYNİR", "Ödenecek Tutar:", "219,00 TL" }) Assert.Contains(satir, metin);
        }

        [Fact]
        public void PDF_entegratorden_alinir_calisma_klasorune_yazilir_ve_acilir()
        {
            Fatura("2", "AHMET", "YILMAZ", "12345678901");
            string acilan = Acilan(() => Ac(f =>
            {
                // The PDF exists only for a sent document, so the sale is sent before the PDF is
                // asked for.
                Tikla(f, "fatura_bildir_btn");
                // No message means the PDF was fetched and handed to the opener without error.
                Assert.Empty(Tikla(f, "pdf_button"));
            }));
            // The PDF is written to the program's folder under the document's UUID with a .PDF
            // extension.
            string dosya = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, FaturaAlani("efat_zarf") + ".PDF");
            Assert.Equal(dosya, acilan);
            string metin = PdfMetni(dosya);
            // Deleted before the content checks so a failing assertion does not leave the file
            // behind.
            File.Delete(dosya);
            Assert.Contains(FaturaAlani("efat_fat_no"), metin);
            Assert.Contains("12345678901", metin);
        }

        [Fact]
        public void Gonderilmemis_faturanin_PDF_ini_servis_reddeder()
        {
            Fatura("2", "AHMET", "YILMAZ", "12345678901");
            // Asked for before sending, the integrator answers that it has no such document, and
            // this is the only message.
            Ac(f => Assert.Equal(new[] { "Belge bulunamadı" }, Tikla(f, "pdf_button")));
        }

        [Fact]
        public void E_posta_fatura_HTML_ini_SMTP_sunucusuna_iletir()
        {
            Fatura("2", "AHMET", "YILMAZ", "12345678901");
            // button3 sends the invoice's HTML by mail; exactly one mail must arrive.
            var posta = YeniPosta(() => Ac(f => Tikla(f, "button3")));
            Assert.Equal("invoice.archive@mail.example", (string)posta["kime"][0]);
            Assert.Equal("efatura.sender@mail.example", (string)posta["kullanici"]);
            Assert.Equal("GÜRKOP-EFATURA", (string)posta["konu"]);
            Assert.Contains("PEYNİR", (string)posta["govde"]);
            Assert.Contains("219.00", (string)posta["govde"]);
        }

        [Fact]
        public void OTV_dahil_fiyatlar_satis_ve_cari_satirlarina_yazilir()
        {
            Fatura("8", "MEHMET", "DEMİR", "3456789012");
            // PEYNİR: 2 × 2,50 ÖTV on 120 gives 125 and a unit price of 50 × 125 / 120; ÇAY: 1,25 on 110 gives 111,25
            OtvIle(() =>
            {
                string numara = null;
                Ac(f =>
                {
                    // button4 writes the ÖTV-inclusive prices to the sale and account rows before
                    // sending.
                    Assert.Contains("İşlem Tamamlandı", Tikla(f, "button4"));
                    Assert.Contains("e-Arşiv Gönderim Başarılı", Tikla(f, "fatura_bildir_btn"));
                    numara = Metin(f, "fatura_no_txt");
                });
                foreach (var (tablo, fiyat, tutar, no) in new[] { ("satmal", "kggbfiy", "kggtutar", "kggsatno"), ("carit", "cbirimf", "cmaltutar", "csatisno") })
                {
                    // 50 × 125 / 120 = 52.08333…, checked to 4 decimal places.
                    Assert.Equal(52.0833, Convert.ToDouble(Deger("select " + fiyat + " from " + tablo + " where " + no + "=801")), 4);
                    Assert.Equal(125.0, Convert.ToDouble(Deger("select " + tutar + " from " + tablo + " where " + no + "=801")));
                    Assert.Equal(111.25, Convert.ToDouble(Deger("select " + tutar + " from " + tablo + " where " + no + "=802")));
                }
                // the ÖTV of both lines is in the tax total: it is the sum of its subtotals
                var vergi = Gonderilen(numara).Root.Element(Cac + "TaxTotal");
                // The document's tax total equals the sum of its subtotals, so both lines' ÖTV is
                // counted.
                Assert.Equal(vergi.Elements(Cac + "TaxSubtotal").Sum(s => (decimal)s.Element(Cbc + "TaxAmount")), (decimal)vergi.Element(Cbc + "TaxAmount"));
            });
        }

        [Fact]
        public void Gonderilmis_fatura_guncelleme_olarak_yeniden_gonderilir_sayac_degismez()
        {
            Fatura("8", "MEHMET", "DEMİR", "3456789012");
            Ac(f => Tikla(f, "fatura_bildir_btn"));
            // Saved to show that sending again keeps the number and the UUID.
            string numara = FaturaAlani("efat_fat_no"), ettn = FaturaAlani("efat_zarf");
            double sayac = Sayac("efat_seri");
            // as when the program has just started
            sendInvoice.belgen = 0;
            sendInvoice.vno = "";
            Ac(f =>
            {
                // A sent sale opens with the send button disabled; sending again goes through
                // tekgonder_btn.
                Assert.False(Alan<Button>(f, "fatura_bildir_btn").Enabled);
                Assert.Contains("e-Arşiv Gönderim Başarılı", Tikla(f, "tekgonder_btn"));
            });
            Assert.Equal(sayac, Sayac("efat_seri"));
            Assert.Equal(numara, FaturaAlani("efat_fat_no"));
            // Exactly one stored document with this UUID, still under the same number: the second
            // send replaced the first instead of adding one.
            var belgeler = JObject.Parse(File.ReadAllText(Depo("entegrator.json")))["belgeler"].Where(b => (string)b["UUID"] == ettn).ToList();
            Assert.Equal(numara, (string)belgeler.Single()["DocumentId"]);
        }

        [Fact]
        public void IADE_temel_faturaya_gecer_ve_F11_ana_pencereye_doner()
        {
            Fatura("2", "AHMET", "YILMAZ", "12345678901");
            Ac(f =>
            {
                // Choosing IADE sets the static tip and switches the scenario to TEMELFATURA.
                Alan<ComboBox>(f, "faturatip_cb").SelectedItem = "IADE";
                Assert.Equal("IADE", sendInvoice.tip);
                Assert.Equal("TEMELFATURA", Metin(f, "senaryo_cb"));
                // F11 closes or hides the form and returns to the main window, which stays the
                // only one of its type.
                Olay(f, "OnKeyDown", new KeyEventArgs(Keys.F11));
                Assert.True(f.IsDisposed || !f.Visible);
                Assert.Single(Application.OpenForms.OfType<evvotia_fat>());
            });
        }
    }
}
