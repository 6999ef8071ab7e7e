/*
 * Runs the evvotia_db class once against the database as a sample: schema additions, then inserts
 * and queries for purchase and sales notifications, deactivation, stock and company cards, a
 * purchase line and two counters, printing each result through Yaz. Every inserted key takes the
 * run's timestamp as a suffix, so a new run adds new rows instead of reusing old keys. The schema
 * calls run first so that the columns and indexes they add exist before any insert.
 */
using System;
using System.Data;
using System.Linq;

namespace TalmeLin.Ornek
{
    /// <summary>
    /// TalmeLin örneği: evvotia_db ile her iş için bir okuma ya da yazma, projenin MariaDB'sinde.
    /// </summary>
    static class Program
    {
        static void Main()
        {
            // A UTF8Encoding without a byte order mark keeps the Turkish letters in titles and
            // data readable on the console and puts no BOM bytes before the first line.
            Console.OutputEncoding = new System.Text.UTF8Encoding(false);
            evvotia_db db = new evvotia_db();
            // anahtar is a 14-digit stamp to the second and suffixes every key below, so two runs
            // within the same second would build identical keys.
            string anahtar = DateTime.Now.ToString("yyyyMMddHHmmss");
            // simdi is the same moment as text, passed wherever a call takes a date-time string.
            string simdi = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");

            // Şema eklemeleri: eksik sütunları ve indeksleri ekler (var olanda hata yutulur, bir şey değişmez);
            // olusturb ise albile.karekod'a her çalışmada bir benzersiz indeks daha ekler (karekod, karekod_2 …).
            db.olusturc(); db.olustura(); db.olusturaa(); db.olusturbdi(); db.olusturgln(); db.olusturkeyno();
            db.olusturd(); db.olusturm(); db.olusturn(); db.olusture(); db.olusturb(); db.olusturj();
            db.olusturazug(); db.olusturz(); db.olusturx(); db.olustury(); db.olusturf(); db.olusturg(); db.olusturh();

            // Alış bildirimi ve satırları
            string bid = "B" + anahtar;
            // bid, built from anahtar, ties the notification to its lines: both insertalbile calls
            // pass it and bidkontrol reads by it.
            db.insertalbil(bid, "ÖRNEK ECZA DEPOSU", "8680000000001", "8680000000002", "IRS-" + anahtar, simdi, "ALIS", 2);
            db.insertalbile(simdi, "ÖRNEK ECZA DEPOSU", "IRS-" + anahtar, "ÖRNEK İLAÇ", "8690000000103", "S" + anahtar, "L1", "2026-01-01", "2026-12-31", "K1" + anahtar, "P1", "K1", bid, "0", "8680000000002");
            // This row differs from the one above only in one date and in the K2 prefix, which
            // keeps the two rows' values apart within a run.
            db.insertalbile(simdi, "ÖRNEK ECZA DEPOSU", "IRS-" + anahtar, "ÖRNEK İLAÇ", "8690000000103", "S" + anahtar, "L1", "2026-01-01", "2030-12-31", "K2" + anahtar, "P1", "K1", bid, "0", "8680000000002");
            Yaz("Alış bildirimleri", db.albil());
            Yaz("Bildirimin satırları", db.bidkontrol(bid));

            // Satış bildirimleri: durum güncelleme ve gruplu listeler (kok "-1" gln ve keyno ekler)
            DataTable satislar = db.tumsatbil("");
            Yaz("Satış bildirimleri", satislar);
            // With no sales notifications the updates are skipped; otherwise only the first row is
            // changed, addressed by its karekod.
            if (satislar.Rows.Count > 0)
            {
                string karekod = satislar.Rows[0]["karekod"].ToString();
                // The first row's own durum is passed back, and satbilhe then sets "H" for the
                // same karekod.
                db.satbilh(karekod, satislar.Rows[0]["durum"].ToString(), "örnek hata");
                db.satbilhe(karekod, "H", "");
                Yaz("Güncellenen bildirim", db.satbilara("", "karekod", karekod));
            }
            // db.kok() must return at least one row, or Rows[0] throws.
            zendeza.satis.kok = db.kok().Rows[0]["kok"].ToString();
            Yaz("Gruplu satış bildirimleri (kok " + zendeza.satis.kok + ")", db.satbilgrp(""));
            // kok is assigned just before each grouped listing, so satbilgrp runs with the value
            // read from db.kok() and satbilgrph with "-1".
            zendeza.satis.kok = "-1";
            Yaz("Gruplu satış bildirimleri (kok -1)", db.satbilgrph(""));

            // Deaktivasyon: tarihler arasında son kullanma tarihi gelen, satılmamış ürünler
            Yaz("Deaktivasyon listesi", db.deaktivasyon("2026-01-01", "2026-12-31"));

            // Stok kartı ve firma kartı
            decimal malkody = Convert.ToDecimal(db.stokkartiekle().Rows[0][0] is DBNull ? 1 : db.stokkartiekle().Rows[0][0]);
            // The barcode is "869" plus anahtar without its four year digits: 3 + 10 = 13
            // characters, and mab reads it back on the next line.
            db.skartekle("S" + anahtar, "ÖRNEK STOK", 18, "ADET", "869" + anahtar.Substring(4), malkody, "İLAÇ");
            Yaz("Stok kartı", db.mab("869" + anahtar.Substring(4)));
            db.insertfirma("F" + anahtar, "ÖRNEK FİRMA " + anahtar, "8680000000003", 1);
            // firmaara gets the bare stamp, which appears in both the code and the name passed to
            // insertfirma.
            Yaz("Firma kartı", db.firmaara(anahtar));

            // Alış satırı
            db.insertalmal("S" + anahtar, "ÖRNEK STOK", "ÖRNEK FİRMA " + anahtar, 10, 5, "ADET", 18, simdi, 1, "FTR-" + anahtar, 0, 0, "Y", 50, 5, "örnek", simdi, "S" + anahtar, "869" + anahtar.Substring(4), 12, 13, 14, "İLAÇ");
            db.insertmalbilg("S" + anahtar, "ÖRNEK STOK", "ÖRNEK FİRMA " + anahtar, 10, 5, "ADET", 18, simdi, 1, "FTR-" + anahtar, "Y", 18, 5, "örnek", simdi, "869" + anahtar.Substring(4), 12, 13, 14, "İLAÇ");
            Yaz("Alış satırı", db.albilf("S" + anahtar));

            // Sayaçlar
            db.satisekle(db.islemkod().Rows[0][0] is DBNull ? 1 : Convert.ToDecimal(db.islemkod().Rows[0][0]) + 1);
            // There is no DBNull branch here, so rehberss's first cell must already convert to a
            // number.
            db.rehbers(Convert.ToDecimal(db.rehberss().Rows[0][0]) + 1);
            Console.WriteLine("İşlem kodu sayacı: " + db.islemkod().Rows[0][0] + ", rehber sayacı: " + db.rehberss().Rows[0][0]);
        }

        /// <summary>
        /// Prints the title with the full row count, then at most the first 10 rows, each row's
        /// cells joined by " | "; DBNull cells print as empty text.
        /// </summary>
        static void Yaz(string baslik, DataTable tablo)
        {
            Console.WriteLine("== " + baslik + " (" + tablo.Rows.Count + ")");
            foreach (DataRow satir in tablo.Rows.Cast<DataRow>().Take(10))
            {
                Console.WriteLine("   " + string.Join(" | ", satir.ItemArray));
            }
        }
    }
}
