/*
 * Exercises the sales form's links to devices and outside programs: receipt printing, the F5 and
 * F7 price lists, the cash register program, the scale, the e-invoice panel that starts
 * renratia.exe, and the menu. Rows in otoyedek and tanim and files in the program folder switch
 * each device on. Every test puts them back in a finally block, so later tests see the defaults.
 * Results that come from a timer or from another process are awaited with Bekle, which keeps the
 * message loop running.
 */
using System;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Xunit;
using static Enterprise.Tests.FormYardimci;
using static Enterprise.Tests.Veritabani;

namespace Enterprise.Tests.zendeza
{
    /// <summary>The sales form's devices and outside programs: printer, cash register, scale, e-invoice, menu.</summary>
    [Collection("veritabani")]
    public class SatisCihazTests
    {
        /// <summary>Lets the form's timers and invokes run until the condition holds.</summary>
        static void Bekle(Func<bool> kosul, int sure = 15000)
        {
            // DoEvents pumps the message queue, so the form's timers and invoked callbacks run on
            // this thread during the wait. The condition is checked once more after the loop, so a
            // timeout fails the test with the message.
            var saat = Stopwatch.StartNew();
            while (!kosul() && saat.ElapsedMilliseconds < sure)
            {
                Application.DoEvents();
                Thread.Sleep(50);
            }
            Assert.True(kosul(), "beklenen durum gelmedi");
        }

        static void SatisIle(Action<global::zendeza.satis> is_) => SatisTests.SatisIle(is_);

        static void Tikla(Form f, string ad) => Olay(SatisTests.Kutucuk(f, "flowLayoutPanel2", ad), "OnClick", EventArgs.Empty);

        static DataGridView Sepet(Form f) => Alan<DataGridView>(f, "dataGridViewSat");

        static void Ayarla(string sql, Action is_, string geri)
        {
            Calistir(sql);
            // The restoring statement runs even when the action throws, so a failed assertion does
            // not leave the setting on for other tests.
            try { is_(); }
            finally { Calistir(geri); }
        }

        [Fact]
        public void Fis_yazdirilir_ve_fysy_ile_F5_yenilenir()
        {
            // Basilan wraps the whole sale, setting included, and returns the printed text.
            string metin = Basilan(() => Ayarla("update otoyedek set fysy='-1'", () => SatisIle(f =>
            {
                Tikla(f, "EKMEK");
                Tikla(f, "ÇAY");
                Alan<Button>(f, "printButton").PerformClick();
                // the F5 refresh followed the print
                Assert.Equal(0, Sepet(f).RowCount);
                Assert.Equal(2, Alan<Guna.UI2.WinForms.Guna2Button>(f, "F5yenileBtn").BorderThickness);
            }), "update otoyedek set fysy='0'"));
            Assert.Contains("ÖRNEK GIDA LTD.", metin);
            Assert.Contains("Kullanıcı: 1", metin);
            Assert.Contains("EKMEK", metin);
            // EKMEK at 10 and ÇAY at 5 make two items and 15,00 TL, written with a comma decimal.
            Assert.Contains("(2) TOPLAM: 15,00 TL", metin);
        }

        [Fact]
        public void F5_dugmeleri_fisi_kapatir_ve_F5_fiyatina_doner()
        {
            SatisIle(f =>
            {
                Alan<Button>(f, "f7yenileBtn").PerformClick();
                Tikla(f, "EKMEK");
                // After F7 is chosen, yenile2Btn empties the basket and takes the border off the
                // F7 button, which puts the F5 list back.
                Alan<Button>(f, "yenile2Btn").PerformClick();
                Assert.Equal(0, Sepet(f).RowCount);
                Assert.Equal(0, Alan<Guna.UI2.WinForms.Guna2Button>(f, "f7yenileBtn").BorderThickness);
                // the F5 list sells at the tile's price, F7 read s2 (12)
                Tikla(f, "EKMEK");
                Assert.Equal(10.0, Convert.ToDouble(Sepet(f).Rows[0].Cells["birimfiyat"].Value));
            });
        }

        static string YazarkasaKlasoru => Application.StartupPath;

        static void YazarkasaIle(Action is_)
        {
            // The receipt file from an earlier run is deleted, so the reads below see only what
            // this test's sale wrote.
            File.Delete(Path.Combine(YazarkasaKlasoru, "yazarkasa_fis.txt"));
            // oyz -1 switches the register on, and yzk points at yazarkasa.exe by its full path in
            // the test output folder. Both return to their defaults afterwards.
            Calistir("update otoyedek set oyz='-1'");
            Calistir("update tanim set yzk=@p0 where kod='1'", Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "yazarkasa.exe"));
            try { is_(); }
            finally
            {
                Calistir("update otoyedek set oyz='0'");
                Calistir("update tanim set yzk='yazarkasa.exe' where kod='1'");
            }
        }

        [Fact]
        public void F7_fisi_yazarkasaya_gonderir_ve_yanitla_kapatir()
        {
            YazarkasaIle(() => SatisIle(f =>
            {
                // Once the form is open, kullanici.txt holds the user number 1.
                Assert.Equal("1", File.ReadAllText(Path.Combine(Application.StartupPath, "kullanici.txt")));
                Alan<Button>(f, "mus2Btn").PerformClick();
                Tikla(f, "ÇAY");
                // Basket 2 gets ÇAY and basket 1 gets EKMEK and SÜT 1L. F7 then sends basket 1,
                // and panelyazarkasa stays visible while the reply is awaited.
                Alan<Button>(f, "mus1Btn").PerformClick();
                Tikla(f, "EKMEK");
                Tikla(f, "SÜT 1L");
                Alan<Button>(f, "f7yenileBtn").PerformClick();
                Assert.True(Alan<Panel>(f, "panelyazarkasa").Visible);
                // the second basket is chosen while the first is at the register: the first is closed
                Alan<Button>(f, "mus2Btn").PerformClick();
                Bekle(() => !Alan<Panel>(f, "panelyazarkasa").Visible);
                // Once the register answers, basket 1's table is empty and the grid shows basket
                // 2's ÇAY.
                Assert.Equal(0, Alan<DataTable>(f, "salesTable").Rows.Count);
                Assert.Equal("ÇAY", Sepet(f).Rows[0].Cells["malad"].Value);
                string fis = File.ReadAllText(Path.Combine(YazarkasaKlasoru, "yazarkasa_fis.txt"));
                // Each line is written as SATIR;name;quantity;unit price;amount. The cash payment
                // covers the whole 45: EKMEK 10 plus SÜT 1L 35.
                Assert.Contains("SATIR;EKMEK;1;10;10", fis);
                Assert.Contains("ODEME;NAKİT;45", fis);
            }));
        }

        [Fact]
        public void Parcali_odeme_kalanla_sinirli_silinir_ve_yazarkasaya_gider()
        {
            YazarkasaIle(() => SatisIle(f =>
            {
                Tikla(f, "SÜT 1L");
                Tikla(f, "EKMEK");
                Alan<Button>(f, "parcaliBtn").PerformClick();
                Assert.True(Alan<Panel>(f, "parcalipanel").Visible);
                var tutar = Alan<TextBox>(f, "parcaliTxt");
                var kalan = Alan<TextBox>(f, "parcalikalanTxt");
                // The basket totals 45, so 50 is refused. Then 20 in cash and 5 by card leave 20.
                // Deleting the second row, the 5 card payment, raises the remainder back to 25,
                // and paying 25 by card brings it to 0.
                Assert.Equal("45", kalan.Text);
                tutar.Text = "50";
                Assert.Equal("Girilen tutar kalan tutardan büyük olamaz!", MesajiKapat(Alan<Button>(f, "parcaliNakitBtn").PerformClick));
                tutar.Text = "20";
                Alan<Button>(f, "parcaliNakitBtn").PerformClick();
                tutar.Text = "5";
                Alan<Button>(f, "parcalikredi").PerformClick();
                Assert.Equal("20", kalan.Text);
                var odemeler = Alan<DataGridView>(f, "dataGridViewParcali");
                odemeler.CurrentCell = odemeler.Rows[1].Cells["tip"];
                Alan<Button>(f, "parcaliSil").PerformClick();
                Assert.Equal(1, odemeler.RowCount);
                Assert.Equal("25", kalan.Text);
                tutar.Text = "25";
                Alan<Button>(f, "parcalikredi").PerformClick();
                Assert.Equal("0", kalan.Text);
                Alan<Button>(f, "parcaligonderBtn").PerformClick();
                // The wait ends when the register has accepted the receipt and the basket is
                // cleared.
                Bekle(() => Sepet(f).RowCount == 0);
                string fis = File.ReadAllText(Path.Combine(YazarkasaKlasoru, "yazarkasa_fis.txt"));
                Assert.Contains("ODEME;NAKİT;20", fis);
                Assert.Contains("ODEME;KREDİ K.;25", fis);
                // The deleted 5 card payment must not reach the register.
                Assert.DoesNotContain("ODEME;KREDİ K.;5", fis);
            }));
        }

        [Fact]
        public void Odemesi_eksik_fisi_yazarkasa_reddeder_sepet_kalir()
        {
            YazarkasaIle(() => SatisIle(f =>
            {
                Tikla(f, "SÜT 1L");
                Alan<Button>(f, "parcaliBtn").PerformClick();
                // Only 10 of SÜT 1L's 35 is paid before sending, so the register refuses the
                // receipt.
                Alan<TextBox>(f, "parcaliTxt").Text = "10";
                Alan<Button>(f, "parcaliNakitBtn").PerformClick();
                // MesajiKapat closes the message box that appears during the wait and returns its
                // text.
                string mesaj = MesajiKapat(() =>
                {
                    Alan<Button>(f, "parcaligonderBtn").PerformClick();
                    Bekle(() => !Alan<Panel>(f, "panelyazarkasa").Visible);
                });
                Assert.StartsWith("Yazarkasa fişi reddetti", mesaj);
                // "Yazarkasa düzenle" resets the register's state; the refused receipt stays open
                string durum = Path.Combine(YazarkasaKlasoru, "yzdrm.txt");
                Alan<ToolStripMenuItem>(f, "yazarkasaDuzenleToolStripMenuItem").PerformClick();
                Assert.Equal("0", File.ReadAllText(durum));
                // About 1,5 s of pumping (30 × 50 ms) lets any pending timer act before the check
                // that the basket still holds its one line.
                for (int i = 0; i < 30; i++) { Application.DoEvents(); Thread.Sleep(50); }
                Assert.Equal(1, Sepet(f).RowCount);
            }));
        }

        [Fact]
        public void Terazi_agirligi_okunur_tartili_urun_agirlikla_ya_da_adetle_satilir()
        {
            // TERAZI_PORTLARI must be set, because Path.Combine throws on null. Writing "1" to
            // terazivar.txt switches the scale on, and the finally block empties the file again.
            string port = Path.Combine(Environment.GetEnvironmentVariable("TERAZI_PORTLARI"), "COM1");
            File.WriteAllText(Path.Combine(Application.StartupPath, "terazivar.txt"), "1");
            try
            {
                SatisIle(f =>
                {
                    // one frame in two writes, as a scale may send it
                    File.AppendAllText(port, "ST,GS,");
                    // The 200 ms gap makes the form see a partial frame first. The label must
                    // still reach 1,250 once the rest of the frame arrives.
                    Thread.Sleep(200);
                    File.AppendAllText(port, "   1.250kg\r\n");
                    Bekle(() => Alan<Label>(f, "agirlikLbl").Text == "1,250");
                    Olay(Alan<FlowLayoutPanel>(f, "flowLayoutPanel2").Controls.OfType<Panel>().Single(p => p.Name == "3"), "OnClick", EventArgs.Empty);
                    // Tile 3 is a weighed product: 1,25 kg at a unit price of 250 gives 312,5.
                    Assert.Equal(1.25, Convert.ToDouble(Sepet(f).Rows[0].Cells["miktar"].Value));
                    Assert.Equal(312.5, Convert.ToDouble(Sepet(f).Rows[0].Cells["tutar"].Value));
                    // asBtn switches to selling by count, so the next click adds a second line
                    // with quantity 1.
                    Alan<Button>(f, "asBtn").PerformClick();
                    Olay(Alan<FlowLayoutPanel>(f, "flowLayoutPanel2").Controls.OfType<Panel>().Single(p => p.Name == "3"), "OnClick", EventArgs.Empty);
                    Assert.Equal(1.0, Convert.ToDouble(Sepet(f).Rows[1].Cells["miktar"].Value));
                });
            }
            finally
            {
                File.WriteAllText(Path.Combine(Application.StartupPath, "terazivar.txt"), "");
            }
        }

        [Fact]
        public void Bos_teraziyle_tartili_urun_satilmaz()
        {
            SatisIle(f =>
            {
                // With no weight read, clicking the weighed tile adds no line.
                Olay(Alan<FlowLayoutPanel>(f, "flowLayoutPanel2").Controls.OfType<Panel>().Single(p => p.Name == "3"), "OnClick", EventArgs.Empty);
                Assert.Equal(0, Sepet(f).RowCount);
            });
        }

        [Fact]
        public void E_fatura_musteriyi_bulur_ya_da_ekler_fatura_yazar_ve_renratiayi_baslatir()
        {
            // The time of day to the millisecond, followed by 12, gives an eleven-digit number. No
            // existing customer is expected to have it, so the search below finds nothing.
            string vno = DateTime.Now.ToString("HHmmssfff") + "12";
            SatisIle(f =>
            {
                Tikla(f, "EKMEK");
                Tikla(f, "SÜT 1L");
                Alan<Button>(f, "efatBtn").PerformClick();
                Assert.True(Alan<Panel>(f, "panelFatura").Visible);
                var tc = Alan<TextBox>(f, "tcTxt");
                tc.Text = "12345678901";
                // 12345678901 belongs to a customer already in the database, so the search fills
                // in the first name.
                Alan<Button>(f, "ftmusaraBtn").PerformClick();
                Assert.Equal("AHMET", Alan<TextBox>(f, "ftadTxt").Text);
                // cleared, then an unknown number: the fields stay empty for a new customer
                tc.Text = "";
                tc.Text = vno;
                Alan<Button>(f, "ftmusaraBtn").PerformClick();
                Assert.Equal("", Alan<TextBox>(f, "ftadTxt").Text);
                Alan<TextBox>(f, "ftadTxt").Text = "YENİ";
                Alan<TextBox>(f, "ftsoyadTxt").Text = "MÜŞTERİ";
                Alan<TextBox>(f, "ftilTxt").Text = "ANKARA";
                Alan<TextBox>(f, "ftilceTxt").Text = "ÇANKAYA";
                // The invoice number is the count of fatno rows plus one, and the document number
                // is the largest belno plus one. The unsigned cast compares belno as numbers: as
                // text, '9' would beat '10'.
                int fatno = Sayi("select count(fatno) from fatno") + 1;
                int belno = Sayi("select max(cast(belno as unsigned)) from fatura") + 1;
                // bdrm is cleared first, so the F that the send writes can be seen.
                Calistir("update sirket set bdrm=''");
                // renratia.exe is started from the program folder (under the test host not bin/: it is linked there)
                string renratia = Path.Combine(Application.StartupPath, "renratia.exe");
                File.Delete(renratia);
                Process.Start("ln", "-s \"" + Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "renratia.exe") + "\" \"" + renratia + "\"").WaitForExit();
                // The /proc entries listed before the click are processes already running. A new
                // entry whose NUL-separated cmdline has an argument ending in renratia.exe is the
                // program that the send started.
                var once = Directory.GetDirectories("/proc").Select(Path.GetFileName).ToList();
                Alan<Button>(f, "ftgonderBTn").PerformClick();
                string[] Komut(string p) => File.Exists("/proc/" + p + "/cmdline") ? File.ReadAllText("/proc/" + p + "/cmdline").Split('\0') : new string[0];
                string pid = null;
                Bekle(() => (pid = Directory.GetDirectories("/proc").Select(Path.GetFileName).Except(once).FirstOrDefault(p => Komut(p).Any(a => a.EndsWith("renratia.exe")))) != null);
                string[] komut = Komut(pid);
                // The started program is killed and the link removed before the assertions, so a
                // failed assertion does not leave either behind.
                Process.Start("kill", pid).WaitForExit();
                File.Delete(renratia);
                Assert.Contains(renratia, komut);
                string musno = (string)Deger("select musno from musteri where vno=@p0", vno);
                Assert.Equal("YENİ", Deger("select musadi from musteri where musno=@p0", musno));
                // There is one fatura row per sold line, each with the new customer's musno and
                // the expected fatno and belno.
                Assert.Equal(2, Sayi("select count(*) from fatura where fatno=@p0 and mno=@p1 and belno=@p2", fatno.ToString(), musno, belno.ToString()));
                // District and province are stored together as "ilçe / il".
                Assert.Equal("ÇANKAYA / ANKARA", Deger("select ilce from fatura where fatno=@p0 and malkod='M001'", fatno.ToString()));
                // prices include VAT: 45 on the lines at 1 % gives 45.45 with VAT
                Assert.Equal(45.45, Convert.ToDouble(Deger("select tktut from fatura where fatno=@p0 limit 1", fatno.ToString())), 2);
                Assert.Equal("F", Deger("select bdrm from sirket"));
            });
        }

        [Fact]
        public void Menu_resim_ekran_onarim_ve_terazi_duzelt()
        {
            SatisIle(f =>
            {
                Alan<ToolStripMenuItem>(f, "resimDuzenleToolStripMenuItem").PerformClick();
                // Single requires exactly one picture editor window to be open, and it is closed
                // before the test goes on.
                var belrorix = Application.OpenForms.OfType<global::Belrorix.Form1>().Single();
                belrorix.Close();
                Alan<ToolStripMenuItem>(f, "ekraniYenileToolStripMenuItem").PerformClick();
                // Refreshing the screen rebuilds the tiles, and four are expected afterwards.
                Assert.Equal(4, Alan<FlowLayoutPanel>(f, "flowLayoutPanel2").Controls.Count);
                Assert.Equal("Veritabanı onarımı tamamlandı.", MesajiKapat(Alan<ToolStripMenuItem>(f, "veritabaniOnarimToolStripMenuItem").PerformClick));
                // selling still works after the repair
                Tikla(f, "EKMEK");
                Assert.Equal(1, Sepet(f).RowCount);
                // WMI is not there: the handler shows the failure
                Assert.Equal("Hata: " + new NotImplementedException().Message, MesajiKapat(Alan<ToolStripMenuItem>(f, "teraziDuzeltToolStripMenuItem").PerformClick));
            });
        }
    }
}
