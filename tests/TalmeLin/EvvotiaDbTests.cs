/*
 * Drives evvotia_db against the shared MariaDB through its public methods and checks the rows it
 * leaves, reading them back directly with the Veritabani helpers. Each test instance gets a fresh
 * evvotia_db and a random key that is appended to every code, karekod and name it writes. Rows
 * from other tests and earlier runs are left in place, so the key keeps them from colliding with
 * or satisfying these assertions. Tests that change shared state, such as the static satis.kok,
 * the karekod index or the hatam column, put it back themselves.
 */
using System;
using System.Data;
using System.Linq;
using TalmeLin;
using Xunit;
using static Enterprise.Tests.Veritabani;

namespace Enterprise.Tests.TalmeLin
{
    /// <summary>evvotia_db as the example program uses it: DSN from bag.mdb, ODBC to the project's MariaDB.</summary>
    [Collection("veritabani")]
    public class EvvotiaDbTests
    {
        readonly evvotia_db db;
        /// <summary>
        /// Twelve hex digits: the "N" format prints the GUID as 32 digits without hyphens, and the
        /// first 12 become this instance's suffix.
        /// </summary>
        readonly string anahtar = Guid.NewGuid().ToString("N").Substring(0, 12);

        public EvvotiaDbTests()
        {
            // Prepares bag.mdb, where the class summary says the DSN comes from, before the first
            // evvotia_db is built.
            FormYardimci.BagMdbKur();
            db = new evvotia_db();
        }

        /// <summary>
        /// Column names in their DataTable order, so a test can compare the exact column list a
        /// query returns.
        /// </summary>
        static string[] Sutunlar(DataTable t) => t.Columns.Cast<DataColumn>().Select(c => c.ColumnName).ToArray();

        /// <summary>
        /// Writes one albile line through insertalbile, varying only the karekod, the expiry date
        /// (ninth argument) and the bid (thirteenth); every other value is fixed.
        /// </summary>
        void AlisSatiri(string karekod, string sontarih, string bid)
        {
            db.insertalbile("2026-12-01 10:00:00", "DEPO", "IRS", "İLAÇ", "8690000000103", "S", "L", "2026-01-01", sontarih, karekod, "P", "K", bid, "0", "8680000000002");
        }

        void SatisBildirimi(string karekod, string mno, string durum, string gln = "GLN")
        {
            // The placeholders bind by position: @p0 is mno, @p1 durum, @p2 karekod and @p3 gln;
            // the remaining columns are literals.
            Calistir("insert into satbil(starih,mno,idtaxno,fisno,durum,barkod,seri,karekod,sontarih,gln,keyno) values('2026-12-01',@p0,'111','F',@p1,'869','S',@p2,'2030-01-01',@p3,'KEY')", mno, durum, karekod, gln);
        }

        [Fact]
        public void Alis_bildirimi_ve_satirlari_yazilir_ve_listelenir()
        {
            string bid = "B" + anahtar;
            db.insertalbil(bid, "DEPO", "1", "2", "IRS", "2026-12-01 10:00:00", "ALIS", 2);
            Assert.Contains(db.fark().Rows.Cast<DataRow>(), r => (string)r["bid"] == bid);
            AlisSatiri("K1" + anahtar, "2027-01-01", bid);
            AlisSatiri("K2" + anahtar, "2027-01-01", bid);
            Assert.Contains(db.albil().Rows.Cast<DataRow>(), r => (string)r["bid"] == bid && (string)r["gonadi"] == "DEPO");
            // bidkontrol returns one row per line written under the bid, here two.
            Assert.Equal(2, db.bidkontrol(bid).Rows.Count);
            // once it has lines, the notification is no longer among those without lines
            Assert.DoesNotContain(db.fark().Rows.Cast<DataRow>(), r => (string)r["bid"] == bid);
        }

        [Fact]
        public void Satis_bildirimi_durumu_guncellenir_yanlis_durumda_degismez()
        {
            string karekod = "KS" + anahtar;
            SatisBildirimi(karekod, "M" + anahtar, "F");
            // satbilh changes nothing when its second argument differs from the stored durum: B
            // against F leaves F, while F against F moves it to H.
            db.satbilh(karekod, "B", "hata");
            Assert.Equal("F", Deger("select durum from satbil where karekod=@p0", karekod));
            db.satbilh(karekod, "F", "hata");
            Assert.Equal("H", Deger("select durum from satbil where karekod=@p0", karekod));
            // satbils is expected to take the H row to E and store its text in hatam, which
            // satbilara then finds by column name and value.
            db.satbils(karekod, "H", "gönderilemedi");
            var satir = db.satbilara("", "karekod", karekod).Rows.Cast<DataRow>().Single();
            Assert.Equal("E", satir["durum"]);
            Assert.Equal("gönderilemedi", satir["hatam"]);
        }

        [Fact]
        public void Gruplu_satis_listesi_kok_ve_filtreye_gore()
        {
            string mno = "M" + anahtar;
            SatisBildirimi("KG1" + anahtar, mno, "F");
            SatisBildirimi("KG2" + anahtar, mno, "F", "GLN2");
            SatisBildirimi("KG3" + anahtar, mno, "E");
            // satis.kok is static and shared by every evvotia_db, so its value is saved here and
            // restored in the finally block.
            string kok = global::zendeza.satis.kok;
            try
            {
                global::zendeza.satis.kok = "-1";
                var grup = db.satbilgrp("mno='" + mno + "'");
                Assert.Equal(new[] { "starih", "mno", "idtaxno", "fisno", "durum", "gln", "keyno" }, Sutunlar(grup));
                // With kok -1, gln and keyno are among the grouped columns, and the two distinct
                // gln values come back as two rows.
                Assert.Equal(new[] { "GLN", "GLN2" }, grup.Rows.Cast<DataRow>().Select(r => (string)r["gln"]).OrderBy(g => g));
                // kok 0 groups without gln and keyno: one row, no gln (the shared table may keep an earlier fill's columns)
                global::zendeza.satis.kok = "0";
                var duz = new evvotia_db().satbilgrp("mno='" + mno + "'");
                var satir = duz.Rows.Cast<DataRow>().Single();
                Assert.True(!duz.Columns.Contains("gln") || satir.IsNull("gln"));
                // without a filter every customer's notifications are grouped
                Assert.True(db.satbilgrp("").Rows.Count > 1);
            }
            finally
            {
                global::zendeza.satis.kok = kok;
            }
        }

        [Fact]
        public void Deaktivasyon_tarih_araliginda_satilmamis_urunleri_listeler()
        {
            string bid = "D" + anahtar;
            // Three lines under one bid: the first expires inside the range and is unsold, the
            // second expires inside it but has a sale notification, and the third expires after
            // the range ends; only the first may be listed.
            AlisSatiri("KD1" + anahtar, "2031-05-10", bid);
            AlisSatiri("KD2" + anahtar, "2031-05-20", bid);
            AlisSatiri("KD3" + anahtar, "2031-08-01", bid);
            SatisBildirimi("KD2" + anahtar, "M", "F");
            var liste = db.deaktivasyon("2031-05-01", "2031-05-31").Rows.Cast<DataRow>().Select(r => (string)r["karekod"]).ToList();
            Assert.Contains("KD1" + anahtar, liste);
            Assert.DoesNotContain("KD2" + anahtar, liste);
            Assert.DoesNotContain("KD3" + anahtar, liste);
        }

        [Fact]
        public void Stok_karti_ve_firma_karti_eklenir_ve_bulunur()
        {
            // The first cell of stokkartiekle is the next free stock code; adding a card with it
            // should raise that value by one, e.g. 41 before, 42 after.
            decimal malkody = Convert.ToDecimal(db.stokkartiekle().Rows[0][0]);
            db.skartekle("S" + anahtar, "STOK " + anahtar, 18, "ADET", "G" + anahtar, malkody, "İLAÇ");
            var kart = db.mab("G" + anahtar).Rows.Cast<DataRow>().Single();
            Assert.Equal("S" + anahtar, kart["malkod"]);
            Assert.Equal(malkody + 1, Convert.ToDecimal(db.stokkartiekle().Rows[0][0]));

            db.insertfirma("F" + anahtar, "FİRMA " + anahtar, "868", 1);
            // firmak matches the whole name only: the bare prefix at the end finds nothing, while
            // firmaara found the card by the key alone.
            Assert.Single(db.firmak("FİRMA " + anahtar).Rows);
            Assert.Equal("FİRMA " + anahtar, db.firmaara(anahtar).Rows.Cast<DataRow>().Single()["firadi"]);
            Assert.Empty(db.firmak("FİRMA").Rows);
        }

        [Fact]
        public void Alis_satiri_yazilir_ve_seriyle_bulunur()
        {
            db.insertalmal("S" + anahtar, "STOK", "FİRMA", 10, 5, "ADET", 18, "2026-12-01 10:00:00", 1, "FTR" + anahtar, 0, 0, "Y", 50, 5, "", "2026-12-01", "SR" + anahtar, "869", 12, 13, 14, "İLAÇ");
            var satir = db.albilf("SR" + anahtar).Rows.Cast<DataRow>().Single();
            Assert.Equal("FTR" + anahtar, satir["faturano"]);
            Assert.Equal("FİRMA", satir["kcfiradi"]);
            // kctutar is stored as the 50 passed as the fourteenth argument.
            Assert.Equal(50.0, Convert.ToDouble(Deger("select kctutar from almal where seri=@p0", "SR" + anahtar)));
        }

        [Fact]
        public void Sayaclar_birer_artar()
        {
            int islem = Convert.ToInt32(db.islemkod().Rows[0][0]);
            int rehber = Convert.ToInt32(db.rehberss().Rows[0][0]);
            // satisekle and rehbers set the counters that islemkod and rehberss read back, so each
            // read afterwards is exactly one above the first.
            db.satisekle(islem + 1);
            db.rehbers(rehber + 1);
            Assert.Equal(islem + 1, Convert.ToInt32(db.islemkod().Rows[0][0]));
            Assert.Equal(rehber + 1, Convert.ToInt32(db.rehberss().Rows[0][0]));
        }

        [Fact]
        public void Sema_eklemeleri_eksik_sutunu_ve_benzersizligi_ekler()
        {
            // Dropping hatam gives satbil the shape of a database without that column, which
            // olusturaa is expected to add back.
            Calistir("alter table satbil drop column hatam");
            db.olusturaa();
            // Trim strips the quotes MariaDB writes around a string default in information_schema,
            // leaving the empty default itself.
            Assert.Equal("", Deger("select column_default from information_schema.columns where table_schema='enterprise' and table_name='satbil' and column_name='hatam'").ToString().Trim('\''));
            // again on a database that has it: the error is swallowed and nothing changes
            db.olusturaa();
            Assert.Equal(1, Sayi("select count(*) from information_schema.columns where table_schema='enterprise' and table_name='satbil' and column_name='hatam'"));
        }

        [Fact]
        public void Yinelenen_karekodun_ilk_satiri_kalir()
        {
            string karekod = "KY" + anahtar;
            // the unique karekod (olusturb) is dropped, as on a database that had none, and added again at the end
            foreach (var dizin in Deger("select group_concat(distinct index_name) from information_schema.statistics where table_schema='enterprise' and table_name='albile' and column_name='karekod'").ToString().Split(','))
                Calistir("alter table albile drop index " + dizin);
            try
            {
                AlisSatiri(karekod, "2030-01-01", "Y" + anahtar);
                AlisSatiri(karekod, "2031-01-01", "Y" + anahtar);
                // albildis should keep only the first inserted of the duplicates, the one with the
                // earlier expiry.
                db.albildis();
                Assert.Equal(1, Sayi("select count(*) from albile where karekod=@p0", karekod));
                Assert.Equal(new DateTime(2030, 1, 1), (DateTime)Deger("select sontarih from albile where karekod=@p0", karekod));
            }
            finally
            {
                // Rows with this karekod are removed before olusturb recreates the unique index,
                // which could not be added over duplicates.
                Calistir("delete from albile where karekod=@p0", karekod);
                db.olusturb();
            }
        }

        [Fact]
        public void Hata_veren_komuttan_sonra_baglanti_yeniden_acilir()
        {
            string karekod = "KH" + anahtar;
            // albilv is emptied first, so insertalbiley has only this test's row to carry into
            // albile.
            db.albilvsil();
            db.insertalbilv("2026-12-01 10:00:00", "DEPO", "IRS", "İLAÇ", "869", "S", "L", "2026-01-01", "2030-01-01", karekod, "P", "K", "H" + anahtar, "0");
            AlisSatiri(karekod, "2030-01-01", "H" + anahtar);
            // the same line again: the unique karekod refuses it
            Assert.ThrowsAny<Exception>(() => db.insertalbiley());
            // This call on the same evvotia_db after the failure shows the connection is usable
            // again.
            db.albilvsil();
            Assert.Equal(0, Sayi("select count(*) from albilv"));
        }

        [Fact]
        public void Stok_kontrolu_sayilmayan_satirlari_E_yapar()
        {
            string bid = "T" + anahtar;
            AlisSatiri("KT1" + anahtar, "2030-01-01", bid);
            AlisSatiri("KT2" + anahtar, "2030-01-01", bid);
            // albilst is cleared before and after, since stkknt judges the albile lines against
            // whatever it holds.
            db.albilstsil();
            db.insertalbilst("İLAÇ", "869", "KT1" + anahtar);
            // stkknt marks E the albile lines whose karekod is not in albilst: KT2 was not counted
            // and becomes E, while KT1 keeps its empty durum.
            db.stkknt();
            Assert.Equal("E", Deger("select durum from albile where karekod=@p0", "KT2" + anahtar));
            Assert.Equal("", Deger("select durum from albile where karekod=@p0", "KT1" + anahtar));
            db.albilstsil();
        }
    }
}
