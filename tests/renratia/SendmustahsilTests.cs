/*
 * Opens the producer receipt form from the main window against a purchase that the constructor
 * inserts. The tests check its list filters, its deduction arithmetic, its checks on the farmer's
 * number, the preview, and the cycle of send, resend and cancel. The constructor and Dispose both
 * call Temizle, so each test starts without leftovers and leaves emuh_seri.brs off. Receipt fields
 * are read only after Sec double-clicks the purchase. The emuh_seri counter is compared before and
 * after to tell whether a receipt number was consumed.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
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
    /// Sendmustahsil as the main window opens it (its e-Müstahsil button), on the integrator stand-in:
    /// the purchase T901 from the farmer VELİ ÇİFTÇİ, 100 kg at 10 and 50 kg at 20 with the deduction
    /// rates mera 1, stopaj 2, SGK 1, borsa 0,2, commission 8 and its KDV 20.
    /// </summary>
    [Collection("veritabani")]
    public class SendmustahsilTests : IDisposable
    {
        const string Alis = "T901";

        public SendmustahsilTests()
        {
            BagMdbKur();
            // Relative paths used by the forms then resolve against the test output folder.
            Environment.CurrentDirectory = AppDomain.CurrentDomain.BaseDirectory;
            // Cleaning first removes rows that an earlier run may have left, so the inserts below
            // do not duplicate the purchase.
            Temizle();
            Calistir("insert into firmag (firmakod, firadi, firadr, firsehir, firvergd, firvergn) values ('T901', 'VELİ ÇİFTÇİ', 'TARLA YOLU 1', 'ADANA', 'SEYHAN', '22334455667')");
            foreach (var (kod, ad, miktar, fiyat) in new[] { ("M101", "DOMATES", 100, 10), ("M102", "BİBER", 50, 20) })
            {
                // Parameters bind by position: @p0 code, @p1 name, @p2 quantity, @p3 price, @p4
                // purchase number. So kctutar is quantity times price: 100 × 10 = 1000 and 50 × 20
                // = 1000, for a gross of 2000.
                Calistir("insert into almal (kcmalkodu, kcmaladi, kcfiradi, kcbirimf, kcmiktart, kcbirim, kckdv, kctarih, faturano, durum, kctutar, bfiyats, kunye, hrs, stp, bag, bor, kom, kkdv) " +
                    "values (@p0, @p1, 'VELİ ÇİFTÇİ', @p3, @p2, 'KG', 0, '2026-12-06 09:00:00', @p4, 'A', @p2 * @p3, @p3, '9990001', 1, 2, 1, 0.2, 8, 20)", kod, ad, miktar, fiyat, Alis);
            }
        }

        public void Dispose() => Temizle();

        static void Temizle()
        {
            Calistir("delete from almal where faturano=@p0", Alis);
            Calistir("delete from firmag where firmakod=@p0", Alis);
            // One test turns brs on; resetting it keeps the exchange deduction on the full amount
            // for every other test.
            Calistir("update emuh_seri set brs='0'");
        }

        static double Sayac() => SendInvoiceTests.Sayac("emuh_seri", "emuh_sayac");

        /// <summary>
        /// The column name is pasted into the SQL text, so callers pass only fixed column names.
        /// limit 1 reads the value from the purchase's first line.
        /// </summary>
        static string AlisAlani(string alan) => Deger("select " + alan + " from almal where faturano=@p0 limit 1", Alis).ToString();

        static List<string> Ac(Action<Sendmustahsil> is_) => SendInvoiceTests.Ac(is_, ana => Olay(Alan<Button>(ana, "mustahsilBtn"), "OnClick", EventArgs.Empty));

        static DataGridView Liste(Form f) => Alan<DataGridView>(f, "dt_gv");

        static List<string> Faturalar(Form f) => Liste(f).Rows.Cast<DataGridViewRow>().Select(r => r.Cells["faturano"].Value.ToString()).ToList();

        /// <summary>Double-clicks the purchase in the list; the messages are returned.</summary>
        static List<string> Sec(Form f)
        {
            var dg = Liste(f);
            // The purchase has to be the current row before the double-click. First throws if the
            // active filter hides the purchase.
            dg.CurrentCell = dg.Rows.Cast<DataGridViewRow>().First(r => r.Cells["faturano"].Value.ToString() == Alis).Cells["faturano"];
            return Mesajlar(() => Olay(dg, "OnDoubleClick", EventArgs.Empty));
        }

        static void Isaretle(Form f, string ad) => Alan<RadioButton>(f, ad).Checked = true;

        [Fact]
        public void Bildirilmemis_alislar_sayisi_ve_toplamiyla_listelenir_filtreler_degistirir()
        {
            // The sum covers every purchase before T901 is marked. The total box must still show
            // this figure while T901 is hidden, formatted with the current culture's separators.
            double toplam = Convert.ToDouble(Deger("select sum(kctutar) from almal"));
            Calistir("update almal set emuh_drm='Bildirildi' where faturano=@p0", Alis);
            Ac(f =>
            {
                Assert.DoesNotContain(Alis, Faturalar(f));
                Assert.Equal(Liste(f).RowCount.ToString(), Metin(f, "kayitsayi_txt"));
                Assert.Equal(toplam.ToString("#,##0.00"), Metin(f, "toptutar_txt"));
                Isaretle(f, "radyapil");
                Assert.Contains(Alis, Faturalar(f));
                Isaretle(f, "radyapilma");
                Assert.DoesNotContain(Alis, Faturalar(f));
                Isaretle(f, "radtumu");
                Assert.Contains(Alis, Faturalar(f));
                // Double-clicking switches the grid to the purchase's lines. Escape brings the
                // list back without the reported T901, and that list has the kcfiradi column.
                Sec(f);
                Olay(Liste(f), "OnKeyDown", new KeyEventArgs(Keys.Escape));
                Assert.DoesNotContain(Alis, Faturalar(f));
                Assert.Contains("kcfiradi", Liste(f).Columns.Cast<DataGridViewColumn>().Select(c => c.Name));
            });
        }

        [Fact]
        public void Hic_alis_yokken_form_sifir_toplamla_acilir()
        {
            // an installation without purchases: almal is empty
            Calistir("create table almal_bos like almal");
            // The two renames swap in the empty copy. The finally block swaps back and drops the
            // copy, so a failing assertion still leaves the real almal in place.
            Calistir("rename table almal to almal_yedek, almal_bos to almal");
            try
            {
                Ac(f =>
                {
                    Assert.Equal(0, Liste(f).RowCount);
                    // An empty table still gives a zero total, written 0,00.
                    Assert.Equal("0,00", Metin(f, "toptutar_txt"));
                });
            }
            finally
            {
                Calistir("rename table almal to almal_bos, almal_yedek to almal");
                Calistir("drop table almal_bos");
            }
        }

        [Fact]
        public void Secilen_alisin_kesintileri_ve_odenecegi_hesaplanir_yeni_makbuza_numara_verilir()
        {
            double sayac = Sayac();
            Ac(f =>
            {
                // The farmer's number matches no registered user, and the form reports this with
                // its message.
                Assert.Contains("Kayıtlı kullanıcı bulunamadı", Sec(f));
                Assert.Equal(2, Liste(f).RowCount);
                // From the gross of 2000: mera 1 % is 20, stopaj 2 % is 40, SGK 1 % is 20,
                // exchange 0,2 % is 4, commission 8 % is 160, and 20 % KDV on the commission is
                // 32. These 276 are subtracted, leaving 1724. The gross is shown without decimals.
                Assert.Equal(new[] { "2000", "20,00", "40,00", "20,00", "4,00", "160,00", "32,00", "1724,00" },
                    new[] { "genel_toplam_txt", "mera_txt", "stopaj_txt", "sgk_txt", "borsa_txt", "komisyon_txt", "komkdv_txt", "kalan_txt" }.Select(k => Metin(f, k)));
                Assert.Equal("EMU2026" + (sayac + 1).ToString().PadLeft(9, '0'), Metin(f, "fatura_no_txt"));
                Assert.True(Guid.TryParse(Metin(f, "ETTN_txt"), out _));
                Assert.Equal("22334455667", Metin(f, "target_tcvkn_txt"));
                // A purchase that has not been reported can be sent but not resent.
                Assert.True(Alan<Button>(f, "fatura_bildir_btn").Enabled);
                Assert.False(Alan<Button>(f, "tekrar_bildir_btn").Enabled);
            });
            // with brs on, the exchange deduction is taken from what the others leave: 0,2 % of 1728
            Calistir("update emuh_seri set brs='-1'");
            // The other deductions total 20 + 40 + 20 + 160 + 32 = 272, leaving 1728. 0,2 % of
            // 1728 is 3,456, shown as 3,46, and 1728 − 3,456 = 1724,544 is shown as 1724,54.
            Ac(f =>
            {
                Sec(f);
                Assert.Equal("3,46", Metin(f, "borsa_txt"));
                Assert.Equal("1724,54", Metin(f, "kalan_txt"));
            });
        }

        [Fact]
        public void Alislar_art_arda_acilir_gecersiz_vergi_numarasi_yalniz_o_ciftcide_gonderimi_gizler()
        {
            Ac(f =>
            {
                // a registered farmer, opened twice in one opening of the form: EARSIVBELGE, its alias once
                Calistir("update firmag set firvergn='12345678901' where firmakod=@p0", Alis);
                // Each Sec reads the farmer again, so database changes made while the form is open
                // take effect. Selecting twice must not put the alias into urn_cb a second time.
                for (int i = 0; i < 2; i++)
                {
                    Sec(f);
                    Assert.Equal("EARSIVBELGE", Metin(f, "senaryo_cb"));
                    Assert.Single(Alan<ComboBox>(f, "urn_cb").Items);
                }
                // A five-digit number and a number with a letter each bring their message and hide
                // both the send and preview buttons. The valid number comes last, which shows the
                // buttons again and restores the constructor's value.
                foreach (var (no, mesaj) in new[] { ("12345", "GEÇERSİZ TC NO"), ("22334A55667", "T.C KİMLİK NO VEYA VERGİ NO HARF İÇEREMEZ"), ("22334455667", null) })
                {
                    Calistir("update firmag set firvergn=@p0 where firmakod=@p1", no, Alis);
                    var mesajlar = Sec(f);
                    // A null mesaj marks the valid case, where no message is required.
                    Assert.True(mesaj == null || mesajlar.Any(m => m.StartsWith(mesaj)));
                    Assert.Equal(mesaj == null, Alan<Button>(f, "fatura_bildir_btn").Visible);
                    Assert.Equal(mesaj == null, Alan<Button>(f, "button1").Visible);
                }
            });
        }

        [Fact]
        public void Onizleme_makbuzu_mustahsil_tasarimiyla_gosterir()
        {
            Ac(f =>
            {
                Sec(f);
                string html = null;
                Tikla(f, "button1", o => html = ((Onizle)o).webBrowser1.DocumentText);
                // The preview uses the receipt layout: title, farmer, product, the kunye of the
                // inserted lines, the payable 1724 with a dot decimal, the form's number and an
                // inline PNG image.
                foreach (string parca in new[] { "e-MÜSTAHSİL MAKBUZU", "VELİ ÇİFTÇİ", "DOMATES", "9990001", "1724.00", Metin(f, "fatura_no_txt"), "data:image/png;base64,iVBOR" })
                    Assert.Contains(parca, html);
            });
        }

        [Fact]
        public void Makbuz_bildirilir_alis_isaretlenir_ve_sayac_ilerler()
        {
            // Setting BİBER's unit to ÇUVAL gives the two lines different units, which appear
            // below as the codes KGM and C62.
            Calistir("update almal set kcbirim='ÇUVAL' where faturano=@p0 and kcmaladi='BİBER'", Alis);
            // refused: the service's message once, the receipt stays open and unmarked
            Calistir("update efat_sirket set efat_vno='9999999999'");
            try
            {
                Ac(f =>
                {
                    Sec(f);
                    // A refusal brings exactly one message, starting with the service's text. The
                    // send button stays enabled, and emuh_drm stays empty.
                    Assert.StartsWith("Belgede hesabın VKN'si", Tikla(f, "fatura_bildir_btn").Single());
                    Assert.True(Alan<Button>(f, "fatura_bildir_btn").Enabled);
                });
                Assert.Equal("", AlisAlani("emuh_drm"));
            }
            finally
            {
                Calistir("update efat_sirket set efat_vno='1234567801'");
            }
            Ac(f =>
            {
                Sec(f);
                string numara = Metin(f, "fatura_no_txt"), ettn = Metin(f, "ETTN_txt");
                var mesajlar = Tikla(f, "fatura_bildir_btn");
                // Exactly these two messages arrive, in this order: the send result, then the
                // save.
                Assert.Equal(new[] { "E Müstahsil Makbuz Gönderim Başarılı", "Bilgiler Kaydedildi" }, mesajlar);
                Assert.False(Alan<Button>(f, "fatura_bildir_btn").Enabled);
                Assert.Equal("Bildirildi", AlisAlani("emuh_drm"));
                Assert.Equal(numara, AlisAlani("emuh_fat_no"));
                Assert.Equal(ettn, AlisAlani("emuh_zarf"));
                // The counter ends equal to the numeric part after the number's seven-character
                // prefix.
                Assert.Equal(double.Parse(numara.Substring(7)), Sayac());

                var depo = JObject.Parse(File.ReadAllText(Depo("entegrator.json")));
                // The store records AppType 7 for the receipt, and Last takes the newest entry
                // with this number.
                Assert.Equal("7", (string)depo["belgeler"].Last(b => (string)b["DocumentId"] == numara)["AppType"]);
                var belge = Gonderilen(numara).Root;
                Assert.Equal("{urn:oasis:names:specification:ubl:schema:xsd:CreditNote-2}CreditNote", belge.Name.ToString());
                Assert.Equal("MUSTAHSILMAKBUZ", (string)belge.Element(FaturaTestleri.Cbc + "CreditNoteTypeCode"));
                Assert.Equal("22334455667", (string)belge.Element(FaturaTestleri.Cac + "AccountingCustomerParty").Descendants(FaturaTestleri.Cbc + "ID").First());
                Assert.Equal(1724m, decimal.Parse((string)belge.Element(FaturaTestleri.Cac + "LegalMonetaryTotal").Element(FaturaTestleri.Cbc + "PayableAmount"), CultureInfo.InvariantCulture));
                // Only commission, commission KDV and SGK appear as document-level allowances, in
                // this order. Stopaj is checked per line below.
                Assert.Equal(new[] { "Komisyon Kesintisi", "Komisyon Kdv", "Sgk. Kesintisi" }, belge.Elements(FaturaTestleri.Cac + "AllowanceCharge").Select(a => (string)a.Element(FaturaTestleri.Cbc + "AllowanceChargeReason")));
                Assert.Equal(new[] { "KGM", "C62" }, belge.Elements(FaturaTestleri.Cac + "CreditNoteLine").Select(l => (string)l.Element(FaturaTestleri.Cbc + "CreditedQuantity").Attribute("unitCode")));
                // each line's stopaj: 2 % of its own 1000
                Assert.Equal(new[] { 20m, 20m }, belge.Elements(FaturaTestleri.Cac + "CreditNoteLine").Select(l => decimal.Parse((string)l.Element(FaturaTestleri.Cac + "TaxTotal").Element(FaturaTestleri.Cbc + "TaxAmount"), CultureInfo.InvariantCulture)));
            });
        }

        [Fact]
        public void Bildirilmis_makbuz_tekrar_bildirilir_sayac_degismez_ve_iptal_edilir()
        {
            Ac(f =>
            {
                Sec(f);
                Tikla(f, "fatura_bildir_btn");
            });
            // The number and ETTN that the first send stored are read back, to compare with what
            // the reopened form shows.
            string numara = AlisAlani("emuh_fat_no"), ettn = AlisAlani("emuh_zarf");
            double sayac = Sayac();
            Ac(f =>
            {
                // The reported filter is needed because the purchase, now marked Bildirildi, is
                // missing from the list the form opens with.
                Isaretle(f, "radyapil");
                Sec(f);
                Assert.Equal(ettn, Metin(f, "ETTN_txt"));
                Assert.Equal(numara, Metin(f, "fatura_no_txt"));
                Assert.False(Alan<Button>(f, "fatura_bildir_btn").Enabled);
                // Resend works for a reported receipt, while the plain send button stays disabled.
                Assert.Contains("E Müstahsil Makbuz Gönderim Başarılı", Tikla(f, "tekrar_bildir_btn"));
                // Cancelling shows the ETTN first, then the confirmation.
                Assert.Equal(new[] { ettn, "Belge iptal edildi" }, Tikla(f, "button2"));
            });
            // Neither resend nor cancel consumes a counter value.
            Assert.Equal(sayac, Sayac());
            var belgeler = JObject.Parse(File.ReadAllText(Depo("entegrator.json")))["belgeler"].Where(b => (string)b["UUID"] == ettn).ToList();
            // Single shows that the resend added no second store entry for this UUID. The same
            // entry carries the cancel text.
            Assert.Equal(numara, (string)belgeler.Single()["DocumentId"]);
            Assert.Equal("İPTAL EDİYORUM", (string)belgeler.Single()["Iptal"]);
        }
    }
}
