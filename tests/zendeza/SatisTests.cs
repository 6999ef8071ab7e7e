using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Xunit;
using static Enterprise.Tests.FormYardimci;
using static Enterprise.Tests.Veritabani;

namespace Enterprise.Tests.zendeza
{
    [Collection("veritabani")]
    public class SatisTests
    {
        // satis as Program.Main creates it; Show raises Load (connection, settings, tiles).
        internal static void SatisIle(Action<global::zendeza.satis> is_)
        {
            Sta(() =>
            {
                using (var form = new global::zendeza.satis())
                {
                    form.Show();
                    is_(form);
                }
            });
        }

        internal static Panel Kutucuk(Form f, string sayfa, string ad) =>
            Alan<FlowLayoutPanel>(f, sayfa).Controls.OfType<Panel>().Single(p => p.Controls.OfType<Label>().Single().Text.StartsWith(ad + " "));

        static DataTable Sepet(Form f) => (DataTable)Alan<DataGridView>(f, "dataGridViewSat").DataSource;

        static int SatisNo(DataRow satir) => Convert.ToInt32(satir["satisno"]);

        static void Barkod(Form f, string barkod)
        {
            var kutu = Alan<TextBox>(f, "barkodTxt");
            kutu.Text = barkod;
            Olay(kutu, "OnKeyDown", new KeyEventArgs(Keys.Return));
        }

        [Fact]
        public void Acilista_ayarlar_varsayilan_musteri_ve_urun_kutucuklari_yuklenir()
        {
            SatisIle(f =>
            {
                Assert.Equal("1", Alan<Label>(f, "musnoLbl").Text);
                Assert.Equal("PEŞİN", Alan<Label>(f, "musteriadiLbl").Text);
                Assert.Equal("0", global::zendeza.satis.kok);
                var kutucuk = Kutucuk(f, "flowLayoutPanel2", "EKMEK");
                Assert.Equal("1", kutucuk.Name);
                Assert.Equal("EKMEK 10", kutucuk.Controls.OfType<Label>().Single().Text);
                Assert.NotNull(kutucuk.Controls.OfType<PictureBox>().Single().Image);
                Assert.Equal(4, Alan<FlowLayoutPanel>(f, "flowLayoutPanel2").Controls.Count);
                Assert.True(Alan<FlowLayoutPanel>(f, "flowLayoutPanel2").Visible);
            });
        }

        [Fact]
        public void Sayfa_dugmeleri_sayfalari_degistirir()
        {
            SatisIle(f =>
            {
                Alan<Button>(f, "grup2btn").PerformClick();
                Assert.False(Alan<FlowLayoutPanel>(f, "flowLayoutPanel2").Visible);
                Assert.True(Alan<FlowLayoutPanel>(f, "flowLayoutPanelgrup2").Visible);
                Assert.Equal("41", Kutucuk(f, "flowLayoutPanelgrup2", "SİMİT").Name);
                Alan<Button>(f, "grup1btn").PerformClick();
                Assert.True(Alan<FlowLayoutPanel>(f, "flowLayoutPanel2").Visible);
                Assert.False(Alan<FlowLayoutPanel>(f, "flowLayoutPanelgrup2").Visible);
            });
        }

        [Fact]
        public void Kutucuga_tiklamak_satar_ve_satmal_carit_kasag_yazar()
        {
            SatisIle(f =>
            {
                int onceki = Sayi("select max(ccsatisno) from ccsatisno");
                int fisSayisi = Sayi("select count(fisno) from fisno");
                Olay(Kutucuk(f, "flowLayoutPanel2", "EKMEK"), "OnClick", EventArgs.Empty);
                Olay(Kutucuk(f, "flowLayoutPanel2", "SÜT 1L"), "OnClick", EventArgs.Empty);

                var sepet = Sepet(f);
                Assert.Equal(2, sepet.Rows.Count);
                Assert.Equal(onceki + 1, SatisNo(sepet.Rows[0]));
                Assert.Equal(onceki + 2, SatisNo(sepet.Rows[1]));
                Assert.Equal(onceki + 2, Sayi("select max(ccsatisno) from ccsatisno"));
                // one receipt number for both lines
                Assert.Equal(fisSayisi + 1, Sayi("select count(fisno) from fisno"));
                Assert.Equal(10.0, Convert.ToDouble(Deger("select kggtutar from satmal where kggsatno=@p0", onceki + 1)));
                Assert.Equal("PEŞIN", Deger("select codsekil from carit where csatisno=@p0", onceki + 2));
                Assert.Equal(35.0, Convert.ToDouble(Deger("select kgtutar from kasag where kgsatis=@p0", onceki + 2)));
                Assert.Equal("45,00", Alan<Label>(f, "toplamtutarLbl").Text);
                Assert.Equal("Kayıt Sayısı: 2", Alan<Label>(f, "kayitsayisiLbl").Text);
            });
        }

        [Fact]
        public void Ayni_urun_birlestirme_acikken_satirina_eklenir()
        {
            Calistir("update otoyedek set aus='-1'");
            try
            {
                SatisIle(f =>
                {
                    Olay(Kutucuk(f, "flowLayoutPanel2", "EKMEK"), "OnClick", EventArgs.Empty);
                    Olay(Kutucuk(f, "flowLayoutPanel2", "EKMEK"), "OnClick", EventArgs.Empty);
                    var satir = Sepet(f).Rows.Cast<DataRow>().Single();
                    Assert.Equal(2.0, Convert.ToDouble(satir["miktar"]));
                    Assert.Equal(20.0, Convert.ToDouble(Deger("select kggtutar from satmal where kggsatno=@p0", SatisNo(satir))));
                    Assert.Equal(2.0, Convert.ToDouble(Deger("select cmalmiktart from carit where csatisno=@p0", SatisNo(satir))));
                    Assert.Equal(20.0, Convert.ToDouble(Deger("select kgtutar from kasag where kgsatis=@p0", SatisNo(satir))));
                });
            }
            finally
            {
                Calistir("update otoyedek set aus='0'");
            }
        }

        [Fact]
        public void Barkodla_satis_fiyat_listesine_gore_bilinmeyen_barkod_satmaz()
        {
            SatisIle(f =>
            {
                Barkod(f, "0000000000000");
                Assert.Empty(Sepet(f).Rows);
                Barkod(f, "8690000000028");
                var satir = Sepet(f).Rows.Cast<DataRow>().Single();
                Assert.Equal("SÜT 1L", satir["malad"]);
                Assert.Equal(35.0, Convert.ToDouble(satir["birimfiyat"]));
                Assert.Equal("", Alan<TextBox>(f, "barkodTxt").Text);
                // the F7 list sells at s2
                Alan<Button>(f, "f7yenileBtn").PerformClick();
                Barkod(f, "8690000000028");
                Assert.Equal(38.0, Convert.ToDouble(Sepet(f).Rows[0]["birimfiyat"]));
            });
        }

        [Fact]
        public void Sil_secili_satiri_ve_kayitlarini_siler()
        {
            SatisIle(f =>
            {
                Olay(Kutucuk(f, "flowLayoutPanel2", "EKMEK"), "OnClick", EventArgs.Empty);
                Olay(Kutucuk(f, "flowLayoutPanel2", "ÇAY"), "OnClick", EventArgs.Empty);
                var izgara = Alan<DataGridView>(f, "dataGridViewSat");
                izgara.CurrentCell = izgara.Rows[1].Cells["malad"];
                int silinen = SatisNo(Sepet(f).Rows[1]);
                Alan<Button>(f, "deleteButton").PerformClick();
                Assert.Equal("EKMEK", izgara.Rows.Cast<DataGridViewRow>().Single().Cells["malad"].Value);
                Assert.Equal(0, Sayi("select count(*) from satmal where kggsatno=@p0", silinen));
                Assert.Equal(0, Sayi("select count(*) from carit where csatisno=@p0", silinen));
                Assert.Equal(0, Sayi("select count(*) from kasag where kgsatis=@p0", silinen));
                Assert.Equal("10,00", Alan<Label>(f, "toplamtutarLbl").Text);
                Assert.Equal("Kayıt Sayısı: 1", Alan<Label>(f, "kayitsayisiLbl").Text);
                // the deleted line does not come back with the next sale
                Olay(Kutucuk(f, "flowLayoutPanel2", "SÜT 1L"), "OnClick", EventArgs.Empty);
                Assert.Equal(new[] { "EKMEK", "SÜT 1L" }, izgara.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["malad"].Value).ToArray());
            });
        }

        [Fact]
        public void Veresiye_sepeti_secilen_musteriye_vadeli_aktarir()
        {
            SatisIle(f =>
            {
                Olay(Kutucuk(f, "flowLayoutPanel2", "EKMEK"), "OnClick", EventArgs.Empty);
                int satno = SatisNo(Sepet(f).Rows[0]);
                // opened twice: each customer is listed once
                Alan<Button>(f, "veresiyeBtn").PerformClick();
                Alan<Button>(f, "veresiyeBtn").PerformClick();
                Assert.True(Alan<Panel>(f, "veresiyePanel").Visible);
                var musteriler = Alan<DataGridView>(f, "dataGridViewVeresiye");
                Alan<TextBox>(f, "veresiyeAramaTxt").Text = "AY";
                Assert.Equal("AYŞE", musteriler.Rows.Cast<DataGridViewRow>().Single().Cells["musadi"].Value);
                musteriler.CurrentCell = musteriler.Rows[0].Cells["musadi"];
                var mesaj = MesajiKapat(() => Olay(musteriler, "OnDoubleClick", EventArgs.Empty));
                Assert.Equal("Veresiye aktarıldı", mesaj);
                Assert.Equal("VADELI", Deger("select kggodsek from satmal where kggsatno=@p0", satno));
                Assert.Equal("3", Deger("select cmusno from carit where csatisno=@p0", satno));
                Assert.Equal(0, Sayi("select count(*) from kasag where kgsatis=@p0", satno));
                Assert.Equal("3", Alan<Label>(f, "musnoLbl").Text);
                Assert.False(Alan<Panel>(f, "veresiyePanel").Visible);
            });
        }

        [Fact]
        public void Iki_sepet_satirlarini_ve_fis_numarasini_ayri_tutar()
        {
            SatisIle(f =>
            {
                Olay(Kutucuk(f, "flowLayoutPanel2", "EKMEK"), "OnClick", EventArgs.Empty);
                string fis1 = (string)Deger("select acik from satmal where kggsatno=@p0", SatisNo(Sepet(f).Rows[0]));
                Alan<Button>(f, "mus2Btn").PerformClick();
                Assert.Empty(Sepet(f).Rows);
                Olay(Kutucuk(f, "flowLayoutPanel2", "ÇAY"), "OnClick", EventArgs.Empty);
                Olay(Kutucuk(f, "flowLayoutPanel2", "SÜT 1L"), "OnClick", EventArgs.Empty);
                Assert.Equal(2, Sepet(f).Rows.Count);
                string fis2 = (string)Deger("select acik from satmal where kggsatno=@p0", SatisNo(Sepet(f).Rows[0]));
                Assert.NotEqual(fis1, fis2);
                Alan<Button>(f, "mus1Btn").PerformClick();
                Assert.Equal("EKMEK", Sepet(f).Rows.Cast<DataRow>().Single()["malad"]);
                Assert.Equal("10,00", Alan<Label>(f, "toplamtutarLbl").Text);
                // the first basket keeps its receipt number
                Olay(Kutucuk(f, "flowLayoutPanel2", "ÇAY"), "OnClick", EventArgs.Empty);
                Assert.Equal(2, Sepet(f).Rows.Count);
                Assert.Equal(fis1, (string)Deger("select acik from satmal where kggsatno=@p0", SatisNo(Sepet(f).Rows[1])));
            });
        }

        [Fact]
        public void F7_fisi_kapatir_ve_varsayilan_musteriye_doner()
        {
            SatisIle(f =>
            {
                Olay(Kutucuk(f, "flowLayoutPanel2", "EKMEK"), "OnClick", EventArgs.Empty);
                Alan<Label>(f, "musnoLbl").Text = "2";
                Alan<Button>(f, "f7yenileBtn").PerformClick();
                Assert.Empty(Sepet(f).Rows);
                Assert.Equal("1", Alan<Label>(f, "musnoLbl").Text);
                Assert.Equal("PEŞİN", Alan<Label>(f, "musteriadiLbl").Text);
                Assert.Equal("0", Alan<Label>(f, "toplamtutarLbl").Text);
                Assert.Equal(2, Alan<Guna.UI2.WinForms.Guna2Button>(f, "f7yenileBtn").BorderThickness);
            });
        }
    }
}
