/*
 * Exercises the rapor form opened from the main window against the integrator service. It covers
 * listing documents by type and date, filtering them, querying by ETTN or tax number, answering
 * incoming documents, and booking a document as a purchase, a sale or a purchase from a customer.
 * The checks read both the form's controls, found by name through FormYardimci, and the database
 * rows or the service's JSON store that the actions write. Temizle runs before and after each
 * test, deleting every row that booking the two known documents creates, so each save starts from
 * nothing. Tests that change shared settings, such as efat_seri or a blocking customer card,
 * restore them in finally blocks.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Text;
using System.Threading;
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
    /// rapor as the main window opens it (its e-Belge Raporu button), on the integrator stand-in, whose
    /// store always holds the incoming e-Fatura TPT2026000000001 of ÖRNEK TOPTAN A.Ş. (TOPTAN UN 50KG 10 ×
    /// 500 at 1 %, TOZ ŞEKER 20 kg × 30 at 10 %, 5.710,00) and the e-Arşiv GID2026000000001 sent to AHMET
    /// YILMAZ (the same lines).
    /// </summary>
    [Collection("veritabani")]
    public class RaporTests : IDisposable
    {
        const string Gelen = "TPT2026000000001", Giden = "GID2026000000001", Toptan = "ÖRNEK TOPTAN A.Ş.";

        public RaporTests()
        {
            BagMdbKur();
            // Relative paths the form uses then resolve in the test output folder, where the
            // export test looks for Kitap1.csv.
            Environment.CurrentDirectory = AppDomain.CurrentDomain.BaseDirectory;
            Temizle();
        }

        public void Dispose() => Temizle();

        static void Temizle()
        {
            // Each entry carries its table and key column, so the loop builds one delete by
            // document number each for almal, malbilg and satmal.
            foreach (string tablo in new[] { "almal where faturano", "malbilg where faturano", "satmal where kgghalno" })
            {
                Calistir("delete from " + tablo + " in (@p0, @p1)", Gelen, Giden);
            }
            Calistir("delete from carit where ckadres in ('E-FATURADAN SATIŞ', 'MÜŞTERİDEN ALIŞ')");
            Calistir("delete from firmag where firadi=@p0", Toptan);
            Calistir("delete from musteri where vno='9876543210'");
            Calistir("delete from mab where malad in ('TOPTAN UN 50KG', 'TOZ ŞEKER')");
            // firadiy and maladiy are blanked on every row, not only on this test's cards, so
            // nothing written there by an earlier test remains.
            Calistir("update firmag set firadiy=''");
            Calistir("update mab set maladiy=''");
        }

        /// <summary>
        /// Opens the main window through SendInvoiceTests.Ac and clicks its raporBtn, returning the
        /// messages shown on the way.
        /// </summary>
        static List<string> Ac(Action<rapor> is_) => SendInvoiceTests.Ac(is_, ana => Olay(Alan<Button>(ana, "raporBtn"), "OnClick", EventArgs.Empty));

        static DataGridView Liste(Form f) => Alan<DataGridView>(f, "dataGridView1");

        /// <summary>
        /// Hidden rows are left out, so a filter that hides rows empties this list; the grid's
        /// empty new row is skipped too.
        /// </summary>
        static List<string> Numaralar(Form f) => Liste(f).Rows.Cast<DataGridViewRow>().Where(r => !r.IsNewRow && r.Visible).Select(r => r.Cells["DocumentId"].Value.ToString()).ToList();

        /// <summary>December 2026, the document type checked (radioButton3, incoming e-Fatura, when it is already).</summary>
        static void Listele(Form f, string tip = "radioButton3")
        {
            Alan<DateTimePicker>(f, "dateTimePicker1").Value = new DateTime(2026, 12, 1);
            Alan<DateTimePicker>(f, "dateTimePicker2").Value = new DateTime(2026, 12, 31);
            Alan<RadioButton>(f, tip).Checked = true;
            Tikla(f, "button10");
        }

        /// <summary>Lists the documents of the type and opens the one with this number by a double click.</summary>
        static void Ac(Form f, string numara, string tip = "radioButton3")
        {
            Listele(f, tip);
            var dg = Liste(f);
            // First throws when the number is not in the list, which fails the test before the
            // double click.
            int satir = dg.Rows.Cast<DataGridViewRow>().First(r => !r.IsNewRow && r.Cells["DocumentId"].Value.ToString() == numara).Index;
            dg.CurrentCell = dg.Rows[satir].Cells["DocumentId"];
            // The handler is private; Cagir invokes it by name and Mesajlar collects whatever
            // messages it shows.
            Mesajlar(() => Cagir(f, "dataGridView1_CellDoubleClick", dg, new DataGridViewCellEventArgs(0, satir)));
            Assert.True(Alan<GroupBox>(f, "fatgrup").Visible);
        }

        static List<string> Satirlar(Form f) => Alan<DataGridView>(f, "dataGridView2").Rows.Cast<DataGridViewRow>().Where(r => !r.IsNewRow).Select(r => r.Cells["mal_adi"].Value.ToString()).ToList();

        static JObject Depo() => JObject.Parse(File.ReadAllText(SendInvoiceTests.Depo("entegrator.json")));

        [Fact]
        public void Belgeler_tip_ve_tarihle_listelenir_her_alana_gore_suzulur()
        {
            Ac(f =>
            {
                Listele(f);
                Assert.Equal(new[] { Gelen }, Numaralar(f));
                // The count and total appear as the form shows them, with dot thousands and comma
                // decimals: 5.710,00 is 5710.
                Assert.Equal("1", Metin(f, "textBox3"));
                Assert.Equal("5.710,00", Metin(f, "textBox4"));
                // the status buttons (transferred or not, read or not) and the list that keeps the chosen status
                var belge = (global::renratia.HizliService.Document)Liste(f).Rows[0].DataBoundItem;
                // Each status button is paired with whether the document should then show; the
                // list is checked right away and again after btn_tamam, which must keep the chosen
                // status.
                foreach (var (dugme, gorunur) in new[] { ("radioButton9", !belge.IsTransferred), ("radioButton8", belge.IsTransferred), ("radioButton11", belge.IsRead), ("radioButton12", !belge.IsRead) })
                {
                    Alan<RadioButton>(f, dugme).Checked = true;
                    Assert.Equal(gorunur ? new[] { Gelen } : new string[0], Numaralar(f));
                    Tikla(f, "btn_tamam");
                    Assert.Equal(gorunur ? new[] { Gelen } : new string[0], Numaralar(f));
                }
                Alan<RadioButton>(f, "radioButton10").Checked = true;
                Assert.Equal(new[] { Gelen }, Numaralar(f));
                // For each search field, a fragment of the document's value keeps it listed; YOK
                // matches nothing and the total drops to 0,00.
                foreach (var (alan, metin) in new[] { ("FİRMA ADI", "TOPTAN"), ("VERGİ/TC NO", "98765"), ("FATURA NO", "TPT2026"), ("FATURA TİPİ", "SATIS") })
                {
                    Alan<ComboBox>(f, "comboBox1").Text = alan;
                    Alan<TextBox>(f, "textBox5").Text = metin;
                    Assert.Equal(new[] { Gelen }, Numaralar(f));
                    Alan<TextBox>(f, "textBox5").Text = "YOK";
                    Assert.Empty(Numaralar(f));
                    Assert.Equal("0,00", Metin(f, "textBox4"));
                }
                Tikla(f, "filtreTemizle_btn");
                Listele(f, "radioButton5");
                // Contains only requires Giden to be among the outgoing documents.
                Assert.Contains(Giden, Numaralar(f));
            });
        }

        [Fact]
        public void ETTN_etiket_kullanici_dosyasi_kontor_ve_son_numara_sorgulanir()
        {
            // With the series set to GID, the last-number query by button7 should return Giden;
            // the finally block sets the series back.
            Calistir("update efat_seri set fat_seri='GID'");
            try
            {
                Ac(f =>
                {
                    Alan<TextBox>(f, "xmlettn_txt").Text = "7d1c2f5e-1a2b-4c3d-8e9f-000000000001";
                    // button6 finds the document by the ETTN typed in xmlettn_txt; the same box
                    // then takes a tax number for button3.
                    Assert.Equal(new[] { "Aranan Belge BulundU." }, Tikla(f, "button6"));
                    Assert.Equal(new[] { Gelen }, Numaralar(f));
                    Alan<TextBox>(f, "xmlettn_txt").Text = "12345678901";
                    Assert.Contains("Müşterinin PK Bilgileri Bulundu.", Tikla(f, "button3"));
                    Assert.Contains("urn:mail:defaultpk@ornek.com.tr", Liste(f).Rows.Cast<DataGridViewRow>().Where(r => !r.IsNewRow).Select(r => r.Cells["Alias"].Value.ToString()));
                    Assert.Contains("AKTARIM TAMAMLANDI", Tikla(f, "button2"));
                    // button9 fills the credit labels: the loaded total is checked exactly, the
                    // remainder only by its prefix.
                    Tikla(f, "button9");
                    Assert.Equal("Toplam Yüklenen= 1000", Metin(f, "label17"));
                    Assert.StartsWith("Kalan Kontör = ", Metin(f, "label24"));
                    Alan<RadioButton>(f, "radioButton4").Checked = true;
                    Tikla(f, "button7");
                    Assert.Equal(Giden, Liste(f).Rows[0].Cells["Fatura_Son_Seri"].Value);
                });
            }
            finally
            {
                Calistir("update efat_seri set fat_seri='EFT'");
            }
        }

        [Fact]
        public void Gelen_belge_kabul_ve_red_edilir()
        {
            Ac(f =>
            {
                Listele(f);
                Liste(f).CurrentCell = Liste(f).Rows[0].Cells["DocumentId"];
                Assert.Equal(new[] { "Uygulama yanıtı gönderildi: KABUL" }, Tikla(f, "button4"));
                Assert.Equal(new[] { "Uygulama yanıtı gönderildi: RED" }, Tikla(f, "button5"));
            });
            // Reversed, the last two stored responses are RED then KABUL, the order in which they
            // were sent, and both name the same document.
            var yanitlar = Depo()["yanitlar"].Reverse().Take(2).ToList();
            Assert.Equal(new[] { "RED", "KABUL" }, yanitlar.Select(y => (string)y["ResponseCode"]));
            Assert.All(yanitlar, y => Assert.Equal("7d1c2f5e-1a2b-4c3d-8e9f-000000000001", (string)y["Belgeler"][0]));
        }

        [Fact]
        public void Gelen_e_fatura_alis_olarak_kaydedilir_ikinci_kez_sorulur()
        {
            Ac(f =>
            {
                Ac(f, Gelen);
                Assert.Equal(Toptan, Metin(f, "satfirma_txt"));
                Assert.Equal("9876543210", Metin(f, "satanvkn_txt"));
                Assert.Equal("10.12.2026", Metin(f, "starih_txt"));
                Assert.Equal(new[] { "TOPTAN UN 50KG", "TOZ ŞEKER" }, Satirlar(f));
                // 2,5 is the comma-decimal form of the 2.5 checked in almal below.
                Alan<DataGridView>(f, "dataGridView2").Rows[0].Cells["miktar"].Value = "2,5";
                Alan<TextBox>(f, "telefon_txt").Text = "05321234567";
                Assert.Equal("Bilgiler Kaydedildi.", Tikla(f, "kaydet_btn").Last());
                // The phone typed as plain digits is stored regrouped with dashes and spaces.
                Assert.Equal("0-532-123 45 67", Deger("select firtlf from firmag where firadi=@p0", Toptan).ToString());
                Assert.Equal(2.5, Convert.ToDouble(Deger("select kcmiktart from almal where faturano=@p0 and kcmaladi='TOPTAN UN 50KG'", Gelen)));
                // the firm card is created, the stock cards too, and the purchase lines written
                Assert.Equal("9876543210", Deger("select firvergn from firmag where firadi=@p0", Toptan).ToString());
                Assert.Equal(2L, Convert.ToInt64(Deger("select count(*) from mab where malad in ('TOPTAN UN 50KG', 'TOZ ŞEKER')")));
                // The two lines total 5710: 5000 plus 1 % is 5050 and 600 plus 10 % is 660,
                // unchanged by the edited quantity.
                Assert.Equal(5710.0, Convert.ToDouble(Deger("select sum(kctutar) from almal where faturano=@p0", Gelen)));
                Assert.Equal(2L, Convert.ToInt64(Deger("select count(*) from malbilg where faturano=@p0", Gelen)));
                // Saving also sets the AKTARILDI flag of the document's UUID in the store.
                Assert.Equal("1", (string)Depo()["bayraklar"]["7d1c2f5e-1a2b-4c3d-8e9f-000000000001"]["AKTARILDI"]);
                // A second save asks before booking again; answering No leaves the two almal lines
                // as they were.
                var mesajlar = Mesajlar(() => Olay(Alan<Button>(f, "kaydet_btn"), "OnClick", EventArgs.Empty), null, DialogResult.No);
                Assert.Equal(new[] { Gelen + " numaralı faturanın daha önceden alışı yapılmıştır. Alış işlemine devam edilsin mi?" }, mesajlar);
                Assert.Equal(2L, Convert.ToInt64(Deger("select count(*) from almal where faturano=@p0", Gelen)));
            });
        }

        [Fact]
        public void Giden_e_arsiv_satis_ve_musteriden_alis_olarak_kaydedilir()
        {
            Ac(f =>
            {
                Ac(f, Giden, "radioButton5");
                Assert.Equal("AHMET YILMAZ", Metin(f, "satfirma_txt"));
                Assert.Equal("Bilgiler Kaydedildi.", Tikla(f, "kaydet_btn").Last());
                // All sale lines carry one customer number.
                Assert.Equal("2", Deger("select group_concat(distinct kggmusno) from satmal where kgghalno=@p0", Giden).ToString());
                Assert.Equal(5710.0, Convert.ToDouble(Deger("select sum(kggtutar) from satmal where kgghalno=@p0", Giden)));
                // the incoming document booked as bought from a customer: a new customer card, the amounts negative
                Ac(f, Gelen);
                Alan<CheckBox>(f, "ma_chk").Checked = true;
                // the first line on the stock card EKMEK (group FIRIN), 3 of it; the second, a new card, at 0 %
                var satirlar = Alan<DataGridView>(f, "dataGridView2");
                satirlar.Rows[0].Cells["mal_adi"].Value = "EKMEK";
                satirlar.Rows[0].Cells["miktar"].Value = "3";
                satirlar.Rows[1].Cells["kdv"].Value = "0";
                Assert.Equal("Bilgiler Kaydedildi.", Tikla(f, "kaydet_btn").Last());
                // 1683.33 is the first line's 5050 (5000 plus 1 %) divided by the 3 units typed.
                Assert.Equal(1683.33, Convert.ToDouble(Deger("select kggbfiy from satmal where kgghalno=@p0 and kggmaladi='EKMEK'", Gelen)));
                Assert.Equal(0.0, Convert.ToDouble(Deger("select kggkdv from satmal where kgghalno=@p0 and kggmaladi='TOZ ŞEKER'", Gelen)));
                // The new TOZ ŞEKER purchase line has an empty group and barcode, so the concat is
                // just the separator.
                Assert.Equal("|", Deger("select concat(kcgrubu, '|', kcbarkod) from almal where faturano=@p0 and kcmaladi='TOZ ŞEKER'", Gelen).ToString());
                Assert.Equal(Toptan, Deger("select musadi from musteri where vno='9876543210'").ToString());
                // The same document is booked twice: negative on the customer's sales side,
                // positive on the purchase side.
                Assert.Equal(-5710.0, Convert.ToDouble(Deger("select sum(kggtutar) from satmal where kgghalno=@p0", Gelen)));
                Assert.Equal(5710.0, Convert.ToDouble(Deger("select sum(kctutar) from almal where faturano=@p0", Gelen)));
            });
        }

        [Fact]
        public void Musteri_numarasi_doluysa_kayit_hata_verir_sonraki_kayit_calisir()
        {
            // a card made by hand already has the number the new customer card gets
            string no = Deger("select max(rehbers)+1 from musteri").ToString();
            Calistir("insert into musteri (musno, musadi) values (@p0, 'ENGEL')", no);
            try
            {
                Ac(f =>
                {
                    Ac(f, Gelen);
                    Alan<CheckBox>(f, "ma_chk").Checked = true;
                    Assert.ThrowsAny<Exception>(() => Tikla(f, "kaydet_btn"));
                    // Once the blocking card is gone, a second save on the same open form
                    // succeeds.
                    Calistir("delete from musteri where musno=@p0 and musadi='ENGEL'", no);
                    Assert.Equal("Bilgiler Kaydedildi.", Tikla(f, "kaydet_btn").Last());
                });
            }
            finally
            {
                // Deleted again in case the test failed before the delete inside the action.
                Calistir("delete from musteri where musno=@p0 and musadi='ENGEL'", no);
            }
        }

        [Fact]
        public void Firma_ve_urun_adi_yerel_karta_eslenir()
        {
            Ac(f =>
            {
                Ac(f, Gelen);
                // Typed text lists matching firm cards in firma_dg; a double click on one copies
                // its name into satfirma_txt.
                Alan<TextBox>(f, "satfirma_txt").Text = "ALİ";
                var firmalar = Alan<DataGridView>(f, "firma_dg");
                firmalar.CurrentCell = firmalar.Rows.Cast<DataGridViewRow>().First(r => r.Cells["firadi"].Value.ToString() == "ALİ ÇİFTÇİ").Cells["firadi"];
                Olay(firmalar, "OnDoubleClick", EventArgs.Empty);
                Assert.Equal("ALİ ÇİFTÇİ", Metin(f, "satfirma_txt"));
                var satirlar = Alan<DataGridView>(f, "dataGridView2");
                satirlar.CurrentCell = satirlar.Rows[0].Cells["mal_adi"];
                // Double clicking a line opens the stock search, where stk_txt filters stk_dg and
                // a double click puts the chosen card's name on the line.
                Olay(satirlar, "OnDoubleClick", EventArgs.Empty);
                Alan<TextBox>(f, "stk_txt").Text = "EKMEK";
                var stok = Alan<DataGridView>(f, "stk_dg");
                stok.CurrentCell = stok.Rows[0].Cells[1];
                Olay(stok, "OnDoubleClick", EventArgs.Empty);
                Assert.Equal("EKMEK", Satirlar(f)[0]);
                // opened again, the document shows the local cards
                Ac(f, Gelen);
                Assert.Equal("ALİ ÇİFTÇİ", Metin(f, "satfirma_txt"));
                Assert.Equal(new[] { "EKMEK", "TOZ ŞEKER" }, Satirlar(f));
            });
        }

        [Fact]
        public void Liste_Excel_e_aktarilir_ve_guncelleme_calisan_programin_yerine_indirilir()
        {
            string kitap = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Kitap1.csv");
            // Deleted first, so the lines read at the end come from this export.
            File.Delete(kitap);
            // the folder of a running program: its file is open while the update (the update server
            // stand-in's renratia.exe) is downloaded in its place
            string klasor = Path.Combine(Path.GetTempPath(), "guncelleme");
            Directory.CreateDirectory(klasor);
            string program = Path.Combine(klasor, "renratia.exe");
            File.WriteAllText(program, "ESKİ SÜRÜM");
            byte[] yeni = File.ReadAllBytes(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "renratia.exe"));
            // The open reader holds the old file the way a running program would.
            using (var calisan = new StreamReader(program))
            {
                Ac(f =>
                {
                    Listele(f);
                    Tikla(f, "button8");
                    Tikla(f, "guncelle_btn");
                    Assert.Equal("http://127.0.0.1:8121/renratia.exe", Metin(f, "indiryol_txt"));
                    // file_path1 is private; pointing it at the temporary folder makes that folder
                    // the download target.
                    typeof(rapor).GetField("file_path1", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(f, klasor);
                    Assert.Equal(new[] { klasor }, Tikla(f, "indir_btn"));
                });
                // The file is polled up to 100 times at 50 ms, five seconds in all, in case the
                // download finishes after indir_btn returns.
                for (int i = 0; i < 100 && !File.ReadAllBytes(program).SequenceEqual(yeni); i++) Thread.Sleep(50);
                Assert.Equal(yeni, File.ReadAllBytes(program));
                // The reader still sees the old text, so the new bytes went to a new file under
                // the same name, not into the open one.
                Assert.Equal("ESKİ SÜRÜM", calisan.ReadToEnd());
            }
            // Rows are separated by semicolons: the header names the columns and the first data
            // row holds Gelen.
            var satirlar = File.ReadAllLines(kitap);
            Assert.Contains("Fatura No", satirlar[0].Split(';'));
            Assert.Contains(Gelen, satirlar[1].Split(';'));
        }
    }
}
