/*
 * Runs the statements the program issues against a database reached through ODBC: invoice lines in
 * fatura, sale lines in satmal and carit, purchase lines in almal, stock and firm cards, carriers,
 * and series counters with their settings tables. The constructor reads the data source name from
 * a local Access file. Connection, commands, adapter and result tables are static, so every
 * instance shares them. Most reads go through the adapter's Fill into a table of their own,
 * usually cleared first. Writes open the connection, execute and close it in finally. Caller text
 * is bound through parametreEkle, while most numbers are written into the statement text. The
 * olustur methods add the tables and columns that many statements read, so they must have run on a
 * database first.
 */
using MySql.Data.MySqlClient;
using System;
using System.Data;
using System.Globalization;
using System.Data.Odbc;
using System.Data.OleDb;
using System.Windows.Forms;

namespace renratia
{
    class evvotia_db
    {
        /// <summary>
        /// Used only by the constructor to read the data source name from bag.mdb in the startup
        /// folder. Unlike the ODBC objects below, these two are per instance.
        /// </summary>
        OleDbConnection oleCon = new OleDbConnection();
        OleDbCommand oleComd = new OleDbCommand();

        /// <summary>
        /// There is one shared connection. Each method opens and closes it (in a finally, so a
        /// failed statement closes it too), or leaves that to the adapter. Opening it while it is
        /// already open throws.
        /// </summary>
        private static OdbcConnection myCon = new OdbcConnection();
        /// <summary>
        /// Command for statements whose values are joined into the text. It serves most reads, the
        /// counter updates and all olustur methods.
        /// </summary>
        private static OdbcCommand myComd = new OdbcCommand();
        /// <summary>
        /// Command for statements with ? markers. parametreEkle replaces its whole parameter list,
        /// so a method must set the text and its values together, with no other call on this class
        /// in between.
        /// </summary>
        private static OdbcCommand myPrmComd = new OdbcCommand();
        /// <summary>
        /// One adapter for every read; each method points SelectCommand at one of the two commands
        /// before Fill. When the connection is closed, Fill opens it and closes it again
        /// afterwards, which is why the read methods never open it themselves.
        /// </summary>
        private static OdbcDataAdapter myAdapt = new OdbcDataAdapter();
        /// <summary>
        /// Every result table is static, so all instances share it and a method returns the same
        /// object on each call. A later call clears and refills a table a caller may still be
        /// reading, so copy rows that must outlive the next call.
        /// </summary>
        private static DataTable faturalar_dt = new DataTable();
        private static DataTable efattopbildir_dt = new DataTable();
        private static DataTable eartopbildir_dt = new DataTable();
        private static DataTable faturatopbildir_dt = new DataTable();
        private static DataTable faturatopbildirme_dt = new DataTable();
        private static DataTable faturatop_dt = new DataTable();
        private static DataTable muhtoplam_dt = new DataTable();
        private static DataTable irsbul_dt = new DataTable();
        private static DataTable satmik_dt = new DataTable();
        private static DataTable guncel_dt = new DataTable();
        private static DataTable fatsil_dt = new DataTable();

        private static DataTable sirket_dt = new DataTable();
        private static DataTable tnmBilgi_dt = new DataTable();
        private static DataTable fatmik_dt = new DataTable();
        private static DataTable fatuara_dt = new DataTable();
        private static DataTable fatsat_dt = new DataTable();

        private static DataTable tasiyiciara_dt = new DataTable();
        private static DataTable tvk_dt = new DataTable();
        private static DataTable faturaDetay_dt = new DataTable();
        private static DataTable alislar_dt = new DataTable();
        /// <summary>
        /// Filled by olusturtvk_g, while the tvk method fills tvk_dt; both read the same database
        /// table.
        /// </summary>
        private static DataTable tvk_l = new DataTable();

        private static DataTable stokkartiara_dt = new DataTable();
        private static DataTable stokkartiaray_dt = new DataTable();
        private static DataTable stokotv_dt = new DataTable();
        private static DataTable firma_dt = new DataTable();
        private static DataTable musteri_dt = new DataTable();
        private static DataTable muskartiara_dt = new DataTable();
        private static DataTable firmakartiara_dt = new DataTable();
        private static DataTable muskartiekle_dt = new DataTable();
        private static DataTable stokkartiekle_dt = new DataTable();
        private static DataTable skartivarmi_dt = new DataTable();
        private static DataTable rehbers_dt = new DataTable();
        private static DataTable firmakartiekle_dt = new DataTable();
        private static DataTable islemkodekle_dt = new DataTable();
        private static DataTable islkodekle_dt = new DataTable();
        private static DataTable satislemkodekle_dt = new DataTable();
        private static DataTable satisislemkodekle_dt = new DataTable();
        private static DataTable alislarDetay_dt = new DataTable();
        private static DataTable musteriDetay_dt = new DataTable();
        private static DataTable otoyedek_dt = new DataTable();
        private static DataTable firmaDetay_dt = new DataTable();

        private static DataTable efatTumu = new DataTable();
        private static DataTable earsTumu = new DataTable();
        private static DataTable EirsTumu = new DataTable();
        private static DataTable efat_seriliste = new DataTable();
        private static DataTable ead_seriliste = new DataTable();
        private static DataTable doviz_lt = new DataTable();
        private static DataTable ear_seriliste = new DataTable();
        private static DataTable eirs_seriliste = new DataTable();
        private static DataTable emuh_seriliste = new DataTable();
        private static DataTable bildirilenler = new DataTable();
        private static DataTable Eirsbildirilen = new DataTable();
        private static DataTable bildirilmeyenler = new DataTable();
        private static DataTable Eirsbildirilmeyen = new DataTable();


        private static DataTable sirketBilgileri = new DataTable();
        private static DataTable mab_bilgi = new DataTable();
        private static DataTable fir_bilgi = new DataTable();
        private static DataTable smBilgileri = new DataTable();
        private static DataTable efat_seri_dt = new DataTable();
        private static DataTable efat_satir_dt = new DataTable();

        private static DataTable tasiyici_dt = new DataTable();
        private static DataTable yazib_dt = new DataTable();
        private static DataTable irs_seri_dt = new DataTable();
        private static DataTable irs_satir_dt = new DataTable();
        private static DataTable muh_seri_dt = new DataTable();

        /// <summary>
        /// Set by irsbul from the first plaka it finds. Since it is static, the last irsbul call on
        /// any instance decides its value.
        /// </summary>
        public static string irsno = "";
        public evvotia_db()
        {
            String myDbName = "";
            //dbname tespiti
            oleCon.ConnectionString = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + Application.StartupPath + "\\bag.mdb;User Id=admin;Password=;";
            oleComd.Connection = oleCon;
            oleCon.Open();
            oleComd.CommandText = "SELECT * FROM bag";
            // ExecuteScalar returns the first column of the first row of bag, so bag needs at
            // least one row; with none the result is null, ToString throws, and the ODBC
            // connection string is never set.
            myDbName = oleComd.ExecuteScalar().ToString();
            oleCon.Close();
            //ODBC bağlantı
            myCon.ConnectionString = "DSN=" + myDbName;
            // Attaching both commands here spares each method from setting Connection; later
            // constructions attach them to the same connection again.
            myComd.Connection = myCon;
            myPrmComd.Connection = myCon;
        }

        /// <summary>
        /// ODBC binds ? markers by position, not by name, so every parameter is named "?" and the
        /// values must follow the order of the markers in the text. For example, parametreEkle(a,
        /// b) with "where fatno=? and belno=?" binds a to fatno and b to belno. A null value is
        /// bound as an empty string, so the column receives '' rather than NULL.
        /// </summary>
        private static void parametreEkle(params object[] degerler)
        {
            // Clearing drops the previous statement's values. Without it the new values would be
            // appended after the old ones and bind to the wrong markers.
            myPrmComd.Parameters.Clear();
            foreach (object deger in degerler)
            {
                myPrmComd.Parameters.AddWithValue("?", deger ?? "");
            }
        }

        /// <summary>
        /// fatura holds one row per invoice line (faturaDetay and kdv_detay read several rows for
        /// one fatno). GROUP BY fatno folds them into one row per invoice, sorted newest date first
        /// and, within a date, highest number first.
        /// </summary>
        public DataTable tumFaturalar()
        {
            faturalar_dt.Rows.Clear();
            myComd.CommandText = "SELECT fatno,belno,ftarih,mno,mad,soyad,ttut,kdvtop,tktut,efat_zarf,efat_fat_no,efat_ears,ears_iptal,eirs_irs_no,eirs_zarf,eirs_drm FROM FATURA GROUP BY fatno ORDER BY ftarih DESC, fatno desc";
            myAdapt.SelectCommand = myComd;
            myAdapt.Fill(faturalar_dt);
            return faturalar_dt;
        }

        /// <summary>
        /// Gives the largest malkody plus one, so 41 when the highest is 40. On an empty mab the
        /// max is NULL and the single cell is DBNull; skartivarmi returns 0 in that case.
        /// </summary>
        public DataTable stokkartiekle()
        {
            stokkartiekle_dt.Rows.Clear();
            myComd.CommandText = "select max(malkody)+1 from mab";
            myAdapt.SelectCommand = myComd;
            myAdapt.Fill(stokkartiekle_dt);
            return stokkartiekle_dt;
        }
        /// <summary>
        /// COUNT(malkod) counts only rows whose malkod is not NULL, so the single cell is the
        /// number of such cards.
        /// </summary>
        public DataTable skartivarmi()
        {
            skartivarmi_dt.Rows.Clear();
            myComd.CommandText = "select count(malkod) from mab";
            myAdapt.SelectCommand = myComd;
            myAdapt.Fill(skartivarmi_dt);
            return skartivarmi_dt;
        }

        /// <summary>
        /// The insert runs through Fill. It yields no result set, so the returned table has no rows
        /// and only the inserted row matters. musterikartiekle inserts the same row after each new
        /// customer.
        /// </summary>
        public DataTable rehbers()
        {
            rehbers_dt.Rows.Clear();
            myComd.CommandText = "insert into rehbers(rehbers) values(5)";
            myAdapt.SelectCommand = myComd;
            myAdapt.Fill(rehbers_dt);
            return rehbers_dt;
        }

        /// <summary>
        /// Counts the rows of rehbers into the same table that rehbers uses, so a later rehbers
        /// call clears this count.
        /// </summary>
        public DataTable rehberss()
        {
            rehbers_dt.Rows.Clear();
            myComd.CommandText = "select count(rehbers) from rehbers";
            myAdapt.SelectCommand = myComd;
            myAdapt.Fill(rehbers_dt);
            return rehbers_dt;
        }

        /// <summary>
        /// Gives the largest rehbers value in musteri plus one, or DBNull when musteri is empty.
        /// musterikartiekle writes this rehbers column.
        /// </summary>
        public DataTable muskartiekle()
        {
            muskartiekle_dt.Rows.Clear();
            myComd.CommandText = "select max(rehbers)+1 from musteri";
            myAdapt.SelectCommand = myComd;
            myAdapt.Fill(muskartiekle_dt);
            return muskartiekle_dt;
        }

        /// <summary>
        /// Adds one row to malgrno, so the count that islemkod returns rises by one per call. The
        /// decimal is written in quotes with the current culture's separator; a whole number gives
        /// plain digits.
        /// </summary>
        public void sskodekle(decimal say)
        {
            myComd.CommandText = "insert into malgrno(malgrno) values('" + say+ "')";
            myCon.Open();
            try
            {
                myComd.ExecuteNonQuery();
            }
            finally
            {
                myCon.Close();
            }
        }

        /// <summary>
        /// Adds one to ccsatisno in every row of ccsatisno, so 120 becomes 121. Calling this and
        /// then satislemkod yields the new number. The update runs through Fill, so the returned
        /// table is empty.
        /// </summary>
        public DataTable satisislemkod()
        {
            satisislemkodekle_dt.Rows.Clear();
            myComd.CommandText = "update ccsatisno set ccsatisno=ccsatisno+" + 1;
            myAdapt.SelectCommand = myComd;
            myAdapt.Fill(satisislemkodekle_dt);
            return satisislemkodekle_dt;
        }

        /// <summary>
        /// Deletes every line row that carries this fatno, since one invoice spans several rows.
        /// The returned table stays empty.
        /// </summary>
        public DataTable fatsil(string ffno)
        {
            fatsil_dt.Rows.Clear();
            myPrmComd.CommandText = "delete from fatura where fatno=?";
            parametreEkle(ffno);
            myAdapt.SelectCommand = myPrmComd;
            myAdapt.Fill(fatsil_dt);
            return fatsil_dt;
        }

        /// <summary>
        /// Adds fmik to kggfatkest of the sale lines with that kggsatno, so repeated calls
        /// accumulate. A negative fmik subtracts. fmik is written with a decimal point (invariant
        /// culture).
        /// </summary>
        public DataTable fatsat(Double fmik,Double islemno)
        {
            fatsat_dt.Rows.Clear();
            myComd.CommandText = "update satmal set kggfatkest=kggfatkest+" + fmik.ToString(CultureInfo.InvariantCulture) + " where kggsatno=" + islemno;
            myAdapt.SelectCommand = myComd;
            myAdapt.Fill(fatsat_dt);
            return fatsat_dt;
        }

        /// <summary>
        /// Reads the counter that satisislemkod raises; see there for the order of calls.
        /// </summary>
        public DataTable satislemkod()
        {
            satislemkodekle_dt.Rows.Clear();
            myComd.CommandText = "select ccsatisno from ccsatisno";
            myAdapt.SelectCommand = myComd;
            myAdapt.Fill(satislemkodekle_dt);
            return satislemkodekle_dt;
        }
     
        /// <summary>
        /// Returns the number of rows in malgrno, which sskodekle raises by one per call.
        /// </summary>
        public DataTable islemkod()
        {
            islemkodekle_dt.Rows.Clear();
            myComd.CommandText = "select count(malgrno) from malgrno";
            myAdapt.SelectCommand = myComd;
            myAdapt.Fill(islemkodekle_dt);
            return islemkodekle_dt;
        }

        /// <summary>
        /// Inserts one row into fislemkod and then returns the row count, so the result includes
        /// the new row: with 7 rows before the call it returns 8. Both statements run through Fill
        /// on the same table, and the second clears it before reading.
        /// </summary>
        public DataTable islkod()
        {
            islkodekle_dt.Rows.Clear();
            myComd.CommandText = "insert into fislemkod(islemkod) values('" + 1 + "')";
            myAdapt.SelectCommand = myComd;
            myAdapt.Fill(islkodekle_dt);

            islkodekle_dt.Rows.Clear();
            myComd.CommandText = "select count(islemkod) from fislemkod";
            myAdapt.SelectCommand = myComd;
            myAdapt.Fill(islkodekle_dt);
            return islkodekle_dt;
        }

        /// <summary>
        /// Exact match on malad; several cards with the same name give several rows. kdv is the
        /// fifth column here but the eighth in stokkartiaray.
        /// </summary>
        public DataTable stokkartiara(String malad)
        {
            stokkartiara_dt.Rows.Clear();
            myPrmComd.CommandText = "select malkod,malad,grub,barkod,kdv,s1,s2,s3,birim,aktif,firma,fkod,reyon,urt,zar,bakl,formul,krtk,ksf,dr,alfiy from mab  where malad =?";
            parametreEkle(malad);
            myAdapt.SelectCommand = myPrmComd;
            myAdapt.Fill(stokkartiara_dt);
            return stokkartiara_dt;
        }

        /// <summary>
        /// Matches the text anywhere in any of seven columns. The same %text% value is bound seven
        /// times, once for each ? marker, so "34" finds a row whose aplaka or vno contains 34. %
        /// and _ typed by the user act as wildcards. An empty text gives %%, which matches every
        /// row where at least one of these columns is not NULL.
        /// </summary>
        public DataTable tasiyici_ara(String aranan)
        {
            tasiyiciara_dt.Rows.Clear();
            String aramaDeger = "%" + aranan + "%";
            myPrmComd.CommandText = "select * from tasiyici  where unvan like ?" +
                " or  sad like ?" + 
                " or ssoyad like ?" +               
                " or vno like ?" +
                " or stc like ?" +
                " or aplaka like ?" +
                " or dplaka like ?";
            parametreEkle(aramaDeger, aramaDeger, aramaDeger, aramaDeger, aramaDeger, aramaDeger, aramaDeger);
            myAdapt.SelectCommand = myPrmComd;
            myAdapt.Fill(tasiyiciara_dt);
            return tasiyiciara_dt;
        }

        /// <summary>
        /// Returns only the carrier with the highest id. Once olusturtasid has added the
        /// AUTO_INCREMENT id, this is the one ekletasiyici added last. It shares its table with
        /// tasiyici_ara.
        /// </summary>
        public DataTable tasiyici_arason()
        {
            tasiyiciara_dt.Rows.Clear();
            myComd.CommandText = "select * from tasiyici  order by id desc limit 1";
            myAdapt.SelectCommand = myComd;
            myAdapt.Fill(tasiyiciara_dt);
            return tasiyiciara_dt;
        }

        /// <summary>
        /// drm picks the column searched, each as a contains-match: "1" searches malad, "2" malkod
        /// and "3" barkod. drm must be one of these; with any other value no text is set here, and
        /// the command still holds the last statement run on it.
        /// </summary>
        public DataTable stokkartiaray(String malad,String drm)
        {
            stokkartiaray_dt.Rows.Clear();
            if (drm == "1")
            {
                myPrmComd.CommandText = "select malkod,malad,grub,barkod,s1,s2,s3,kdv,birim,aktif,firma,fkod,reyon,urt,zar,bakl,formul,krtk,ksf,dr,alfiy from mab  where malad like ?";
            }
            if (drm == "2")
            {
                myPrmComd.CommandText = "select malkod,malad,grub,barkod,s1,s2,s3,kdv,birim,aktif,firma,fkod,reyon,urt,zar,bakl,formul,krtk,ksf,dr,alfiy from mab  where malkod like ?";
            }
            if (drm == "3") 
            {
                myPrmComd.CommandText = "select malkod,malad,grub,barkod,s1,s2,s3,kdv,birim,aktif,firma,fkod,reyon,urt,zar,bakl,formul,krtk,ksf,dr,alfiy from mab  where barkod like ?";
            }
            parametreEkle("%" + malad + "%");
            myAdapt.SelectCommand = myPrmComd;
            myAdapt.Fill(stokkartiaray_dt);
            return stokkartiaray_dt;
        }

        /// <summary>
        /// Reads the otv column that olusturn adds to mab; the query fails until that column
        /// exists.
        /// </summary>
        public DataTable stokotv(String malkod)
        {
            stokotv_dt.Rows.Clear();
            myPrmComd.CommandText = "select otv from mab  where malkod =?";
            parametreEkle(malkod);
            myAdapt.SelectCommand = myPrmComd;
            myAdapt.Fill(stokotv_dt);
            return stokotv_dt;
        }

        /// <summary>
        /// Returns islemkod and miktart for each line whose fatno and belno both match.
        /// </summary>
        public DataTable faturamiktar(String ffn, String belno)
        {
            fatmik_dt.Rows.Clear();
            myPrmComd.CommandText = "select islemkod,miktart from fatura where fatno=? and belno=?";
            parametreEkle(ffn, belno);
            myAdapt.SelectCommand = myPrmComd;
            myAdapt.Fill(fatmik_dt);
            return fatmik_dt;
        }

        /// <summary>
        /// fatmik_dt is shared by faturamiktar, fatvarmi and irsvarmi. Fill adds any column the
        /// table lacks but never drops one, so after several of these calls the table holds the
        /// columns of all three, and each new row leaves the others DBNull. An empty result means
        /// no line has this fatno.
        /// </summary>
        public DataTable fatvarmi(String ffn)
        {
            fatmik_dt.Rows.Clear();
            myPrmComd.CommandText = "select efat_fat_no from fatura where fatno=?";
            parametreEkle(ffn);
            myAdapt.SelectCommand = myPrmComd;
            myAdapt.Fill(fatmik_dt);
            return fatmik_dt;
        }
        /// <summary>
        /// Same lookup as fatvarmi, but for eirs_irs_no, one row per invoice line.
        /// </summary>
        public DataTable irsvarmi(String ffn)
        {
            fatmik_dt.Rows.Clear();
            myPrmComd.CommandText = "select eirs_irs_no from fatura where fatno=?";
            parametreEkle(ffn);
            myAdapt.SelectCommand = myPrmComd;
            myAdapt.Fill(fatmik_dt);
            return fatmik_dt;
        }

        /// <summary>
        /// Reads kggfatkest for the sale lines whose kggsatno is islemn. insertsatmal sets that
        /// column from its mevcut argument, and fatsat adds to it.
        /// </summary>
        public DataTable satmalmiktar(Int32 islemn)
        {
            satmik_dt.Rows.Clear();
            myComd.CommandText = "select kggfatkest from satmal where kggsatno='" + islemn + "'";
            myAdapt.SelectCommand = myComd;
            myAdapt.Fill(satmik_dt);
            return satmik_dt;
        }

        /// <summary>
        /// Contains-match on firadi; % and _ in the input act as wildcards.
        /// </summary>
        public DataTable firma_dg(String firadi)
        {
            firma_dt.Rows.Clear();
            myPrmComd.CommandText = "select firadi from firmag where firadi like ?";
            parametreEkle("%" + firadi + "%");
            myAdapt.SelectCommand = myPrmComd;
            myAdapt.Fill(firma_dt);
            return firma_dt;
        }

        /// <summary>
        /// One text is searched in three columns and bound three times, in marker order. A row
        /// matching in more than one column is still returned once.
        /// </summary>
        public DataTable musteri_dg(String firadi)
        {
            musteri_dt.Rows.Clear();
            myPrmComd.CommandText = "select musno,musadi,mussoy from musteri where musadi like ? or mussoy like ? or vno like ?";
            parametreEkle("%" + firadi + "%", "%" + firadi + "%", "%" + firadi + "%");
            myAdapt.SelectCommand = myPrmComd;
            myAdapt.Fill(musteri_dt);
            return musteri_dt;
        }

        /// <summary>
        /// Exact match on vno; each customer with that vno gives a row.
        /// </summary>
        public DataTable muskartiara(String musvn)
        {
            muskartiara_dt.Rows.Clear();
            myPrmComd.CommandText = "select musno,musadi,mussoy,vno from musteri where vno=?";
            parametreEkle(musvn);
            myAdapt.SelectCommand = myPrmComd;
            myAdapt.Fill(muskartiara_dt);
            return muskartiara_dt;
        }

        /// <summary>
        /// Exact match on firadi, returning code, name and firvergn.
        /// </summary>
        public DataTable firmakartiara(String firmaadi)
        {
            firmakartiara_dt.Rows.Clear();
            myPrmComd.CommandText = "select firmakod,firadi,firvergn from firmag where firadi=?";
            parametreEkle(firmaadi);
            myAdapt.SelectCommand = myPrmComd;
            myAdapt.Fill(firmakartiara_dt);
            return firmakartiara_dt;
        }



        /// <summary>
        /// Folds the almal lines into one row per firm, date, invoice number and durum, with
        /// kctutar summed. HAVING Sum(kctutar) keeps a group only when the sum is non-zero and not
        /// NULL: lines of 50 and -50 sum to 0, so that invoice drops out.
        /// </summary>
        public DataTable tumalislar()
        {
            alislar_dt.Rows.Clear();            
            myComd.CommandText = "select kcfiradi,kctarih,faturano,durum,sum(kctutar) from almal  group by kcfiradi,kctarih,faturano,durum Having Sum(kctutar) order by kctarih desc, faturano desc";            
            myAdapt.SelectCommand = myComd;
            myAdapt.Fill(alislar_dt);
            return alislar_dt;
        }

        /// <summary>
        /// Same listing, restricted to lines whose emuh_drm, written by eMuh, is 'Bildirildi'.
        /// </summary>
        public DataTable yapilalislar()
        {
            alislar_dt.Rows.Clear();
            myComd.CommandText = "select kcfiradi,kctarih,faturano,durum,sum(kctutar) from almal  where emuh_drm ='Bildirildi' group by kcfiradi,kctarih,faturano,durum Having Sum(kctutar) order by kctarih desc, faturano desc";                       myAdapt.SelectCommand = myComd;
            myAdapt.Fill(alislar_dt);
            return alislar_dt;
        }

        /// <summary>
        /// A NULL emuh_drm makes the != test unknown rather than true, so lines with NULL emuh_drm
        /// appear in neither this list nor yapilalislar.
        /// </summary>
        public DataTable yapilmaalislar()
        {
            alislar_dt.Rows.Clear();
            myComd.CommandText = "select kcfiradi,kctarih,faturano,durum,sum(kctutar) from almal  where emuh_drm !='Bildirildi' group by kcfiradi,kctarih,faturano,durum Having Sum(kctutar) order by kctarih desc, faturano desc";
            myAdapt.SelectCommand = myComd;
            myAdapt.Fill(alislar_dt);
            return alislar_dt;
        }

        /// <summary>
        /// Reads the names that olusturtvk_g seeds into tvk.
        /// </summary>
        public DataTable tvk()
        {
            tvk_dt.Rows.Clear();
            myComd.CommandText = "SELECT ad FROM tvk";
            myAdapt.SelectCommand = myComd;
            myAdapt.Fill(tvk_dt);
            return tvk_dt;
        }

        /// <summary>
        /// Returns one row per line of the invoice, with the header values repeated on each row.
        /// acikla, vtarih, itarih and onk come from olusturack, olusturvt, olusturit and
        /// olusturfonk.
        /// </summary>
        public DataTable faturaDetay(String fatNo)
        {
            faturaDetay_dt.Rows.Clear();
            myPrmComd.CommandText = "SELECT malad,bfiyat,miktart,birim,kdv,tutar,iskonto,ftarih,tc,kunye,vd,vno,adres,ilce,eposta,mad,soyad,malkod,islemkod,tvk,byn,isk2,isk3,efat_zarf,eirs_zarf,acikla,vtarih,itarih,irsno,onk,fatno,kulkod FROM fatura where fatno=?";
            parametreEkle(fatNo);
            myAdapt.SelectCommand = myPrmComd;
            myAdapt.Fill(faturaDetay_dt);
            return faturaDetay_dt;
        }
        /// <summary>
        /// mevcutmik and acik are each selected twice. Fill names the second copy with a numeric
        /// suffix, such as mevcutmik1. birim2, kod, ad and miktar2 come from olusturc.
        /// </summary>
        public DataTable alislarDetay(String fatNo)
        {
            alislarDetay_dt.Rows.Clear();
            myPrmComd.CommandText = "select kcmaladi,kcbirimf,doviz,kcmiktart,kctutar,dovtutar,kctarih,sembol,kur,vtarih,kcmgrno,bfiyats,isk1,isk2,miktar2,birim2,kcbirim,kod,ad,acik,kckdv,kcmalkodu,kcfiradi,kcbarkod,kcgrubu,faturano,fiy1,fiy2,fiy3,kulkod,ozkod,depo,durum,mevcutmik,kunye,plk,ham,nak,nav,hrs,stp,bag,bor,kom,kkdv,bgk,mevcutmik,acik,emuh_zarf,emuh_fat_no,emuh_drm from almal where faturano=?";
            parametreEkle(fatNo);
            myAdapt.SelectCommand = myPrmComd;
            myAdapt.Fill(alislarDetay_dt);
            return alislarDetay_dt;
        }

        /// <summary>
        /// s_col names the column compared with s_key. It goes into the text between backticks with
        /// each backtick doubled, so a`b becomes `a``b` and stays one identifier. s_key, s_time and
        /// e_time are bound in that order to match the three markers. Both date bounds are
        /// inclusive.
        /// </summary>
        public DataTable fatura_ara(String s_time,String e_time,String s_key,String s_col)
        {
            faturalar_dt.Rows.Clear();
            myPrmComd.CommandText = "SELECT fatno,belno,ftarih,mno,mad,soyad,ttut,kdvtop,tktut,efat_zarf,efat_fat_no,efat_ears,ears_iptal,eirs_irs_no,eirs_zarf,eirs_drm,itarih FROM FATURA " +
                "WHERE `" + s_col.Replace("`", "``") + "`=? AND ftarih >= ? AND ftarih <= ? GROUP BY fatno ORDER BY ftarih DESC";
            parametreEkle(s_key, s_time, e_time);
            myAdapt.SelectCommand = myPrmComd;
            myAdapt.Fill(faturalar_dt);
            return faturalar_dt;
        }
        /// <summary>
        /// Sums tutar over all line rows of fatura, rounded to two places. With no rows, the single
        /// cell is DBNull.
        /// </summary>
        public DataTable fatura_top()
        {
            faturatop_dt.Rows.Clear();
            myComd.CommandText = "SELECT round(sum(tutar),2) FROM FATURA";
            myAdapt.SelectCommand = myComd;            
            myAdapt.Fill(faturatop_dt);
            return faturatop_dt;
        }

        /// <summary>
        /// Copies the first plaka found for this kggsatno into the static irsno. With no matching
        /// line, Rows[0] throws IndexOutOfRangeException after the table has been cleared.
        /// </summary>
        public DataTable irsbul(Double islemkod)
        {
            irsbul_dt.Rows.Clear();
            myComd.CommandText = "SELECT plaka FROM satmal where kggsatno='" +islemkod +"'";
            myAdapt.SelectCommand = myComd;
            myAdapt.Fill(irsbul_dt);
            irsno = irsbul_dt.Rows[0][0].ToString();
            return irsbul_dt ;
        }

        /// <summary>
        /// Sums kctutar over all of almal, rounded to two places; DBNull when almal is empty.
        /// </summary>
        public DataTable muh_toplam()
        {
            muhtoplam_dt.Rows.Clear();
            myComd.CommandText = "SELECT round(sum(kctutar),2) FROM almal";
            myAdapt.SelectCommand = myComd;
            myAdapt.Fill(muhtoplam_dt);
            return muhtoplam_dt;
        }

        /// <summary>
        /// Runs the given statement text unchanged, into the table efattopbildir also uses, so a
        /// later efattopbildir call clears what this returned.
        /// </summary>
        public DataTable fattop(String stp)
        {
            efattopbildir_dt.Rows.Clear();
            myComd.CommandText = stp;
            myAdapt.SelectCommand = myComd;
            myAdapt.Fill(efattopbildir_dt);
            return efattopbildir_dt;
        }

        /// <summary>
        /// Sums tutar over lines whose efat_ears is 'ef', the type that eFat stores.
        /// earsivtopbildir does the same for 'ea', and fatura_topbildir for both.
        /// </summary>
        public DataTable efattopbildir()
        {
            efattopbildir_dt.Rows.Clear();
            myComd.CommandText = "SELECT round(sum(tutar),2) FROM FATURA  Where efat_ears='ef'";
            myAdapt.SelectCommand = myComd;
            myAdapt.Fill(efattopbildir_dt);
            return efattopbildir_dt;
        }
        public DataTable earsivtopbildir()
        {
            eartopbildir_dt.Rows.Clear();
            myComd.CommandText = "SELECT round(sum(tutar),2) FROM FATURA  Where efat_ears='ea'";
            myAdapt.SelectCommand = myComd;
            myAdapt.Fill(eartopbildir_dt);
            return eartopbildir_dt;
        }
        public DataTable fatura_topbildir()
        {
            faturatopbildir_dt.Rows.Clear();
            myComd.CommandText = "SELECT round(sum(tutar),2) FROM FATURA  Where efat_ears='ea' or efat_ears='ef'";
            myAdapt.SelectCommand = myComd;
            myAdapt.Fill(faturatopbildir_dt);
            return faturatopbildir_dt;
        }

        /// <summary>
        /// Counts only lines whose efat_zarf is the text '0'; lines with NULL efat_zarf are left
        /// out.
        /// </summary>
        public DataTable fatura_topbildirme()
        {
            faturatopbildirme_dt.Rows.Clear();
            myComd.CommandText = "SELECT round(sum(tutar),2) FROM FATURA  Where efat_zarf='0'";
            myAdapt.SelectCommand = myComd;
            myAdapt.Fill(faturatopbildirme_dt);
            return faturatopbildirme_dt;
        }

        /// <summary>
        /// Matches efat_fat_no, the number that eFat or efatg stored, not fatno. Every line of that
        /// invoice gets ears_iptal '1', which is what eArsIptalAl lists.
        /// </summary>
        public void eArsIptal(String fatNo){
            myPrmComd.CommandText = "UPDATE fatura set ears_iptal='1' where efat_fat_no=?";
            parametreEkle(fatNo);
            myCon.Open();
            try
            {
                myPrmComd.ExecuteNonQuery();
            }
            finally
            {
                myCon.Close();
            }
        }

        /// <summary>
        /// Reuses the table of tumFaturalar and fatura_ara. Columns those queries added but this
        /// one lacks stay in the table, as DBNull.
        /// </summary>
        public DataTable eArsIptalAl(){
            faturalar_dt.Rows.Clear();
            myComd.CommandText = "SELECT fatno,belno,ftarih,mno,mad,soyad,ttut,kdvtop,tktut,efat_zarf,efat_fat_no,efat_ears FROM FATURA WHERE ears_iptal='1' GROUP BY fatno ORDER BY ftarih DESC ";
            myAdapt.SelectCommand = myComd;
            myAdapt.Fill(faturalar_dt);
            return faturalar_dt;
        }

        /// <summary>
        /// Returns four strings: the VAT contained in the invoice's lines at rates 1, 10, 20 and 0,
        /// in that order. Each line's tutar is reduced by the three discounts in turn, and the VAT
        /// part of that VAT-inclusive net is taken. With tutar 120, iskonto 10, isk2 and isk3 0 and
        /// kdv 20, the net is 108, and 108 / 1.2 * 0.2 = 18. A rate with no lines makes SUM NULL,
        /// which ExecuteScalar returns as DBNull and ToString turns into an empty string.
        /// </summary>
        public System.Collections.Generic.List<String> kdv_detay(String fatNo)
        {
            System.Collections.Generic.List<String> liste = new System.Collections.Generic.List<String>();
            // The parameter is bound once, before the first text is set. All four statements use
            // it because nothing clears the list between them.
            parametreEkle(fatNo);
            myPrmComd.CommandText = "SELECT SUM((( (((100 - iskonto) / 100 * tutar)*((100 - isk2) / 100)*((100 - isk3) / 100))/ (1 + kdv * 0.01) * kdv * 0.01))) " +
                "from fatura where fatno=? AND kdv=1";
            myCon.Open();
            try
            {
                liste.Add(myPrmComd.ExecuteScalar().ToString());
            }
            finally
            {
                myCon.Close();
            }
            myPrmComd.CommandText = "SELECT SUM((( (((100 - iskonto) / 100 * tutar)*((100 - isk2) / 100)*((100 - isk3) / 100))/ (1 + kdv * 0.01) * kdv * 0.01))) " +
                "from fatura where fatno=? AND kdv=10";
            myCon.Open();
            try
            {
                liste.Add(myPrmComd.ExecuteScalar().ToString());
            }
            finally
            {
                myCon.Close();
            }
            myPrmComd.CommandText = "SELECT SUM((( (((100 - iskonto) / 100 * tutar)*((100 - isk2) / 100)*((100 - isk3) / 100))/ (1 + kdv * 0.01) * kdv * 0.01))) " +
                "from fatura where fatno=? AND kdv=20";
            myCon.Open();
            try
            {
                liste.Add(myPrmComd.ExecuteScalar().ToString());
            }
            finally
            {
                myCon.Close();
            }
            // At rate 0 the formula multiplies by zero, so this entry is 0 when such lines exist
            // and empty otherwise.
            myPrmComd.CommandText = "SELECT SUM((( (((100 - iskonto) / 100 * tutar)*((100 - isk2) / 100)*((100 - isk3) / 100))/ (1 + kdv * 0.01) * kdv * 0.01))) " +
                "from fatura where fatno=? AND kdv=0";
            myCon.Open();
            try
            {
                liste.Add(myPrmComd.ExecuteScalar().ToString());
            }
            finally
            {
                myCon.Close();
            }
            return liste;
        }
        /// <summary>
        /// Writes the envelope id, the e-number and the type to every line row of invoice fatno.
        /// The type is what efattopbildir, eFatTumu and Bildirilenler filter on ('ef' or 'ea').
        /// </summary>
        public void eFat(String zarf_id, String efat_id, String fatTuru, String fatno)
        {
            myPrmComd.CommandText = "UPDATE fatura set efat_zarf=?, efat_fat_no=?, efat_ears=? where fatno=?";
            parametreEkle(zarf_id, efat_id, fatTuru, fatno);
            myCon.Open();
            try
            {
                myPrmComd.ExecuteNonQuery();
            }
            finally
            {
                myCon.Close();
            }
        }

        public void eYazar(String faturano,String ftarih,String vno,String senar,String islkod)
        {
            String ftarih_düzenleme="";
            // The date is read by position: characters 0-1 as day, 3-4 as month and 6-9 as year,
            // joined as yyyy-MM-dd, so the separators at 2 and 5 may be anything. A text shorter
            // than ten characters makes Substring throw ArgumentOutOfRangeException before the
            // insert.
            ftarih_düzenleme = ftarih.Substring(6, 4) + "-" + ftarih.Substring(3,2) + "-" + ftarih.Substring(0,2);
            myPrmComd.CommandText = "insert into yazarurun (faturano,faturatarih,musteritc,faturatur,satisid) values(?, ?, ?, ?, ?)";
            parametreEkle(faturano, ftarih_düzenleme, vno, senar, islkod);
            myCon.Open();
            try
            {
                myPrmComd.ExecuteNonQuery();
            }
            finally
            {
                myCon.Close();
            }
        }
        /// <summary>
        /// Renumbers satmal lines: every line whose faturano equals fatno (the second argument)
        /// gets faturano (the first). eCat and eAat do the same in carit and almal.
        /// </summary>
        public void eSat(String faturano, String fatno)
        {
            myPrmComd.CommandText = "UPDATE satmal set faturano=? where faturano=?";
            parametreEkle(faturano, fatno);
            myCon.Open();
            try
            {
                myPrmComd.ExecuteNonQuery();
            }
            finally
            {
                myCon.Close();
            }
        }
        /// <summary>
        /// Here fatno is matched against fatura.fatno and the first argument goes into efat_fat_no,
        /// so the row keeps its fatno.
        /// </summary>
        public void efatg(String faturano, String fatno)
        {
            myPrmComd.CommandText = "UPDATE fatura set efat_fat_no=? where fatno=?";
            parametreEkle(faturano, fatno);
            myCon.Open();
            try
            {
                myPrmComd.ExecuteNonQuery();
            }
            finally
            {
                myCon.Close();
            }
        }
        /// <summary>
        /// Same as efatg, but stores the number in eirs_irs_no.
        /// </summary>
        public void eirsg(String faturano, String fatno)
        {
            myPrmComd.CommandText = "UPDATE fatura set eirs_irs_no=? where fatno=?";
            parametreEkle(faturano, fatno);
            myCon.Open();
            try
            {
                myPrmComd.ExecuteNonQuery();
            }
            finally
            {
                myCon.Close();
            }
        }
        /// <summary>
        /// Argument order as in eSat: new number first, old number second; both are compared on
        /// carit.faturano.
        /// </summary>
        public void eCat(String faturano, String fatno)
        {
            myPrmComd.CommandText = "UPDATE carit set faturano=? where faturano=?";
            parametreEkle(faturano, fatno);
            myCon.Open();
            try
            {
                myPrmComd.ExecuteNonQuery();
            }
            finally
            {
                myCon.Close();
            }
        }

        /// <summary>
        /// Same renumbering for purchase lines in almal, new number first.
        /// </summary>
        public void eAat(String faturano, String fatno)
        {
            myPrmComd.CommandText = "UPDATE almal set faturano=? where faturano=?";
            parametreEkle(faturano, fatno);
            myCon.Open();
            try
            {
                myPrmComd.ExecuteNonQuery();
            }
            finally
            {
                myCon.Close();
            }
        }
        /// <summary>
        /// Overwrites the counter in every row of efat_seri. The double is written in quotes with
        /// the current culture, so 15 becomes '15'.
        /// </summary>
        public void eFatseri(Double sayac)
        {
            myComd.CommandText = "UPDATE efat_seri set efat_sayac='" + sayac + "'";
            myCon.Open();
            try
            {
                myComd.ExecuteNonQuery();
            }
            finally
            {
                myCon.Close();
            }
        }
        /// <summary>
        /// Same as eFatseri, for ead_sayac in ead_seri.
        /// </summary>
        public void eadseri(Double sayac)
        {
            myComd.CommandText = "UPDATE ead_seri set ead_sayac='" + sayac + "'";
            myCon.Open();
            try
            {
                myComd.ExecuteNonQuery();
            }
            finally
            {
                myCon.Close();
            }
        }
        /// <summary>
        /// Stores the counter in eas on the tanim rows whose eak equals onkk; tnm_eft stores it in
        /// ons where onk equals onkk. The columns come from olustureas, olusturons, olustureak and
        /// olusturonk.
        /// </summary>
        public void tnm_ear( Double sayac,String onkk)
        {
            myPrmComd.CommandText = "UPDATE tanim set eas='" + sayac + "' where eak=?";
            parametreEkle(onkk);
            myCon.Open();
            try
            {
                myPrmComd.ExecuteNonQuery();
            }
            finally
            {
                myCon.Close();
            }
        }
        public void tnm_eft(Double sayac, String onkk)
        {
            myPrmComd.CommandText = "UPDATE tanim set ons='" + sayac + "' where onk=?";
            parametreEkle(onkk);
            myCon.Open();
            try
            {
                myPrmComd.ExecuteNonQuery();
            }
            finally
            {
                myCon.Close();
            }
        }
        /// <summary>
        /// IF NOT EXISTS makes repeat calls do nothing. The ALTER-based olustur methods instead
        /// fail and swallow the error.
        /// </summary>
        public void olusturtvk()
        {
            myComd.CommandText = "create table if not exists tvk (ad VARCHAR(225) collate utf8_turkish_ci default ''  null) character set utf8 collate utf8_general_ci ENGINE=MyISAM";
            myCon.Open();
            try
            {
                myComd.ExecuteNonQuery();
            }
            finally
            {
                myCon.Close();
            }
        }

        /// <summary>
        /// Creates ead_seri empty. The UPDATEs in eadseri and ead_seri_kaydet change no row until
        /// ead_seri_kaydett has inserted one.
        /// </summary>
        public void olusturead()
        {
            myComd.CommandText = "create table if not exists ead_seri (fat_seri VARCHAR(10) collate utf8_turkish_ci default '' not null,fat_sene VARCHAR(10) collate utf8_turkish_ci default ''  not null,ead_sayac double) character set utf8 collate utf8_general_ci ENGINE=MyISAM";
            myCon.Open();
            try
            {
                myComd.ExecuteNonQuery();
            }
            finally
            {
                myCon.Close();
            }
        }

        /// <summary>
        /// Seeds tvk with four fixed names when it has fewer than four rows. The check counts every
        /// row, so with two rows present all four are inserted and tvk ends with six. The returned
        /// table holds the rows read before the inserts, so after seeding it does not yet show the
        /// new names.
        /// </summary>
        public DataTable olusturtvk_g()
        {
            tvk_l.Clear();
            String drm = "";

            myComd.CommandText = "select ad from tvk";
            myAdapt.SelectCommand = myComd;
            myAdapt.Fill(tvk_l);
            if (tvk_l.Rows.Count < 4)
            {
                for (int i = 1; i <= 4; i++)
                {
                    if (i == 1)
                    {
                        drm = "624-YÜK TAŞIMACILIĞI HİZMETİ";
                    }
                    if (i == 2)
                    {
                        drm = "626-DİĞER TESLİMLER";
                    }
                    if (i == 3)
                    {
                        drm = "627-DEMİR-ÇELİK ÜRÜNLERİNİN TESLİMİ";
                    }
                    if (i == 4)
                    {
                        drm = "623-AĞAÇ VE ORMAN ÜRÜNLERİ TESLİMİ";
                    }
                    // Each name is written into the text between single quotes; none of the four
                    // contains a quote.
                    myComd.CommandText = "insert into tvk(ad) values('" + drm + "')";
                    // Each insert opens and closes the connection itself, because the Fill above
                    // has already closed it again.
                    myCon.Open();
                    try
                    {
                        myComd.ExecuteNonQuery();
                    }
                    finally
                    {
                        myCon.Close();
                    }
                }
            }
            return tvk_l;
        }

        /// <summary>
        /// ear_seri names its counter column efat_sayac, the same name used in efat_seri.
        /// </summary>
        public void eArseri(Double sayac)
        {
            myComd.CommandText = "UPDATE ear_seri set efat_sayac='" + sayac + "'";
            myCon.Open();
            try
            {
                myComd.ExecuteNonQuery();
            }
            finally
            {
                myCon.Close();
            }
        }
        /// <summary>
        /// Overwrites eirs_sayac in every row of eirs_seri, quoted with the current culture.
        /// </summary>
        public void eIrsseri(Double sayac)
        {
            myComd.CommandText = "UPDATE eirs_seri set eirs_sayac='" + sayac + "'";
            myCon.Open();
            try
            {
                myComd.ExecuteNonQuery();
            }
            finally
            {
                myCon.Close();
            }
        }
        /// <summary>
        /// Sets irsno on all line rows of the invoice. eirs sets irsno together with eirs_zarf,
        /// eirs_irs_no, eirs_drm and itarih.
        /// </summary>
        public void eIrsseriy(String irsno,String fatno)
        {
            myPrmComd.CommandText = "UPDATE fatura set irsno=? where fatno=?";
            parametreEkle(irsno, fatno);
            myCon.Open();
            try
            {
                myPrmComd.ExecuteNonQuery();
            }
            finally
            {
                myCon.Close();
            }
        }

        /// <summary>
        /// Overwrites emuh_sayac in every row of emuh_seri.
        /// </summary>
        public void eMuhseri(Double sayac)
        {
            myComd.CommandText = "UPDATE emuh_seri set emuh_sayac='" + sayac + "'";
            myCon.Open();
            try
            {
                myComd.ExecuteNonQuery();
            }
            finally
            {
                myCon.Close();
            }
        }

        /// <summary>
        /// Writes the three emuh columns on every almal line with this faturano. emuh_drm is the
        /// column yapilalislar and yapilmaalislar filter on.
        /// </summary>
        public void eMuh(String zarf_id, String efat_id, String fatTuru, String fatno)
        {
            myPrmComd.CommandText = "UPDATE almal set emuh_zarf=?, emuh_fat_no=?, emuh_drm=? where faturano=?";
            parametreEkle(zarf_id, efat_id, fatTuru, fatno);
            myCon.Open();
            try
            {
                myPrmComd.ExecuteNonQuery();
            }
            finally
            {
                myCon.Close();
            }
        }

        public void eirs(String zarf_id, String efat_id, String fatTuru, String fatno, String irsno, String itrh)
        {
            String ftarih_düzenleme="";
            // Converted by position as in eYazar: characters 6-9, 3-4 and 0-1 are joined as
            // yyyy-MM-dd and stored in itarih, which olusturit adds.
            ftarih_düzenleme = itrh.Substring(6, 4) + "-" + itrh.Substring(3, 2) + "-" + itrh.Substring(0, 2);
            myPrmComd.CommandText = "UPDATE fatura set eirs_zarf=?, eirs_irs_no=?, eirs_drm=?, irsno=?, itarih=? where fatno=?";
            // Values are bound in marker order, which differs from the argument order: irsno and
            // the date come before fatno.
            parametreEkle(zarf_id, efat_id, fatTuru, irsno, ftarih_düzenleme, fatno);
            myCon.Open();
            try
            {
                myPrmComd.ExecuteNonQuery();
            }
            finally
            {
                myCon.Close();
            }
        }

        /// <summary>
        /// Only invoices with efat_ears 'ef'; eArsTumu takes 'ea', and Bildirilenler takes both.
        /// </summary>
        public DataTable eFatTumu()
        {
            efatTumu.Rows.Clear();
            myComd.CommandText = "SELECT fatno,belno,ftarih,mno,mad,soyad,ttut,kdvtop,tktut,efat_zarf,efat_fat_no,efat_ears,ears_iptal,eirs_irs_no,eirs_zarf,eirs_drm FROM FATURA Where efat_ears='ef' GROUP BY fatno ORDER BY ftarih DESC";
            myAdapt.SelectCommand = myComd;
            myAdapt.Fill(efatTumu);
            return efatTumu;
        }

        /// <summary>
        /// Clear empties the rows just as Rows.Clear does elsewhere; the columns stay.
        /// </summary>
        public DataTable eArsTumu()
        {
            earsTumu.Clear();
            myComd.CommandText = "SELECT fatno,belno,ftarih,mno,mad,soyad,ttut,kdvtop,tktut,efat_zarf,efat_fat_no,efat_ears,ears_iptal,eirs_irs_no,eirs_zarf,eirs_drm FROM FATURA Where efat_ears='ea' GROUP BY fatno ORDER BY ftarih DESC ";
            myAdapt.SelectCommand = myComd;
            myAdapt.Fill(earsTumu);
            return earsTumu;
        }

        /// <summary>
        /// Invoices whose type eFat set to 'ea' or 'ef'; fatura_topbildir sums the same set.
        /// </summary>
        public DataTable Bildirilenler()
        {
            bildirilenler.Rows.Clear();
            myComd.CommandText = "SELECT fatno,belno,ftarih,mno,mad,soyad,ttut,kdvtop,tktut,efat_zarf,efat_fat_no,efat_ears,ears_iptal,eirs_irs_no,eirs_zarf,eirs_drm FROM FATURA Where efat_ears='ea' or efat_ears='ef' GROUP BY fatno ORDER BY ftarih DESC ";
            myAdapt.SelectCommand = myComd;
            myAdapt.Fill(bildirilenler);
            return bildirilenler;
        }

        /// <summary>
        /// Only invoices whose efat_zarf is the text '0'; NULL efat_zarf is excluded.
        /// </summary>
        public DataTable Bildirilmeyenler()
        {
            bildirilmeyenler.Rows.Clear();
            myComd.CommandText = "SELECT fatno,belno,ftarih,mno,mad,soyad,ttut,kdvtop,tktut,efat_zarf,efat_fat_no,efat_ears,ears_iptal,eirs_irs_no,eirs_zarf,eirs_drm FROM FATURA Where efat_zarf='0' GROUP BY fatno ORDER BY ftarih DESC ";
            myAdapt.SelectCommand = myComd;
            myAdapt.Fill(bildirilmeyenler);
            return bildirilmeyenler;
        }

        /// <summary>
        /// Lists every invoice, as tumFaturalar does, but eirs_zarf comes before eirs_irs_no. Code
        /// that reads columns by index sees these two swapped.
        /// </summary>
        public DataTable eirsTumu()
        {
            EirsTumu.Clear();
            myComd.CommandText = "SELECT fatno,belno,ftarih,mno,mad,soyad,ttut,kdvtop,tktut,efat_zarf,efat_fat_no,efat_ears,ears_iptal,eirs_zarf,eirs_irs_no,eirs_drm FROM FATURA  GROUP BY fatno ORDER BY ftarih DESC ";
            myAdapt.SelectCommand = myComd;
            myAdapt.Fill(EirsTumu);
            return EirsTumu;
        }


        /// <summary>
        /// eirs_drm is written by eirs from its fatTuru argument.
        /// </summary>
        public DataTable eirsbildirilen()
        {
            Eirsbildirilen.Rows.Clear();
            myComd.CommandText = "SELECT fatno,belno,ftarih,mno,mad,soyad,ttut,kdvtop,tktut,efat_zarf,efat_fat_no,efat_ears,ears_iptal,eirs_zarf,eirs_irs_no,eirs_drm FROM FATURA Where eirs_drm='Bildirildi'  GROUP BY fatno ORDER BY ftarih DESC ";
            myAdapt.SelectCommand = myComd;
            myAdapt.Fill(Eirsbildirilen);
            return Eirsbildirilen;
        }

        /// <summary>
        /// A NULL eirs_drm fails the != test, so such invoices appear in neither this list nor
        /// eirsbildirilen.
        /// </summary>
        public DataTable eirsbildirilmeyen()
        {
            Eirsbildirilmeyen.Rows.Clear();
            myComd.CommandText = "SELECT fatno,belno,ftarih,mno,mad,soyad,ttut,kdvtop,tktut,efat_zarf,efat_fat_no,efat_ears,ears_iptal,eirs_zarf,eirs_irs_no,eirs_drm FROM FATURA Where eirs_drm!='Bildirildi' GROUP BY fatno ORDER BY ftarih DESC ";
            myAdapt.SelectCommand = myComd;
            myAdapt.Fill(Eirsbildirilmeyen);
            return Eirsbildirilmeyen;
        }

        /// <summary>
        /// Returns all rows and columns of efat_seri; efat_seri() reads only the first row LIMIT 1
        /// returns.
        /// </summary>
        public DataTable efat_serilistele()
        {
            efat_seriliste.Rows.Clear();
            myComd.CommandText = "SELECT * FROM efat_seri";
            myAdapt.SelectCommand = myComd;
            myAdapt.Fill(efat_seriliste);
            return efat_seriliste;
        }

        public DataTable ead_serilistele()
        {
            ead_seriliste.Rows.Clear();
            myComd.CommandText = "SELECT * FROM ead_seri";
            myAdapt.SelectCommand = myComd;
            myAdapt.Fill(ead_seriliste);
            return ead_seriliste;
        }

        /// <summary>
        /// Rates whose kod is '$', newest tarih first, so row 0 holds the latest. The table is
        /// empty when no rate exists.
        /// </summary>
        public DataTable doviz()
        {
            doviz_lt.Rows.Clear();
            myComd.CommandText = "SELECT kur1 FROM doviz where kod='$' order by tarih desc";
            myAdapt.SelectCommand = myComd;
            myAdapt.Fill(doviz_lt);
            return doviz_lt;
        }

        /// <summary>
        /// All rows of ear_seri, including its efat_sayac counter.
        /// </summary>
        public DataTable ear_serilistele()
        {
            ear_seriliste.Rows.Clear();
            myComd.CommandText = "SELECT * FROM ear_seri";
            myAdapt.SelectCommand = myComd;
            myAdapt.Fill(ear_seriliste);
            return ear_seriliste;
        }

        /// <summary>
        /// All rows of eirs_seri.
        /// </summary>
        public DataTable eirs_serilistele()
        {
            eirs_seriliste.Rows.Clear();
            myComd.CommandText = "SELECT * FROM eirs_seri";
            myAdapt.SelectCommand = myComd;
            myAdapt.Fill(eirs_seriliste);
            return eirs_seriliste;
        }

        /// <summary>
        /// All rows of emuh_seri, with drm and brs once olusturh and olusturbrs have run.
        /// </summary>
        public DataTable emuh_serilistele()
        {
            emuh_seriliste.Rows.Clear();
            myComd.CommandText = "SELECT * FROM emuh_seri";
            myAdapt.SelectCommand = myComd;
            myAdapt.Fill(emuh_seriliste);
            return emuh_seriliste;
        }

        /// <summary>
        /// Joins fat_seri and fat_sene from the first row, so "ABC" and "DEF" give "ABCDEF". Both
        /// reads share one open connection. With no row, ExecuteScalar returns null and ToString
        /// throws NullReferenceException, though the finally still closes. A NULL column adds
        /// nothing, since DBNull converts to an empty string.
        /// </summary>
        public String efat_seri()
        {
            String seri = "";
            myComd.CommandText = "SELECT fat_seri FROM efat_seri LIMIT 1";
            myCon.Open();
            try
            {
                seri=myComd.ExecuteScalar().ToString();
                myComd.CommandText = "SELECT fat_sene FROM efat_seri LIMIT 1";
                seri =seri+ myComd.ExecuteScalar().ToString();
            }
            finally
            {
                myCon.Close();
            }
            return seri;
        }

        /// <summary>
        /// Same as efat_seri, reading ead_seri.
        /// </summary>
        public String ead_seri()
        {
            String seri = "";
            myComd.CommandText = "SELECT fat_seri FROM ead_seri LIMIT 1";
            myCon.Open();
            try
            {
                seri=myComd.ExecuteScalar().ToString();
                myComd.CommandText = "SELECT fat_sene FROM ead_seri LIMIT 1";
                seri =seri+ myComd.ExecuteScalar().ToString();
            }
            finally
            {
                myCon.Close();
            }
            return seri;
        }

        /// <summary>
        /// Same as efat_seri, reading ear_seri.
        /// </summary>
        public String ear_seri()
        {
            String seri = "";
            myComd.CommandText = "SELECT fat_seri FROM ear_seri LIMIT 1";
            myCon.Open();
            try
            {
                seri=myComd.ExecuteScalar().ToString();
                myComd.CommandText = "SELECT fat_sene FROM ear_seri LIMIT 1";
                seri =seri+ myComd.ExecuteScalar().ToString();
            }
            finally
            {
                myCon.Close();
            }
            return seri;
        }

        /// <summary>
        /// Same as efat_seri, reading eirs_seri.
        /// </summary>
        public String irs_seri()
        {
            String seri = "";
            myComd.CommandText = "SELECT fat_seri FROM eirs_seri LIMIT 1";
            myCon.Open();
            try
            {
                seri=myComd.ExecuteScalar().ToString();
                myComd.CommandText = "SELECT fat_sene FROM eirs_seri LIMIT 1";
                seri =seri+ myComd.ExecuteScalar().ToString();
            }
            finally
            {
                myCon.Close();
            }
            return seri;
        }

        /// <summary>
        /// Same as efat_seri, reading emuh_seri.
        /// </summary>
        public String emuh_seri()
        {
            String seri = "";
            myComd.CommandText = "SELECT fat_seri FROM emuh_seri LIMIT 1";
            myCon.Open();
            try
            {
                seri=myComd.ExecuteScalar().ToString();
                myComd.CommandText = "SELECT fat_sene FROM emuh_seri LIMIT 1";
                seri =seri+ myComd.ExecuteScalar().ToString();
            }
            finally
            {
                myCon.Close();
            }
            return seri;
        }

        /// <summary>
        /// Returns one row per almal line with this faturano, and none when the number is absent.
        /// satfatuara shares the table and checks satmal.kgghalno, where insertsatmal stores
        /// faturano.
        /// </summary>
        public DataTable fatuara(String faturano)
        {
            fatuara_dt.Rows.Clear();
            myPrmComd.CommandText = "SELECT faturano FROM almal where faturano=?";
            parametreEkle(faturano);
            myAdapt.SelectCommand = myPrmComd;
            myAdapt.Fill(fatuara_dt);
            return fatuara_dt;
        }

        public DataTable satfatuara(String faturano)
        {
            fatuara_dt.Rows.Clear();
            myPrmComd.CommandText = "SELECT kgghalno FROM satmal where kgghalno=?";
            parametreEkle(faturano);
            myAdapt.SelectCommand = myPrmComd;
            myAdapt.Fill(fatuara_dt);
            return fatuara_dt;
        }

        /// <summary>
        /// Any exception is swallowed. The table is then returned as it stands, empty when the
        /// clear ran before the failure.
        /// </summary>
        public DataTable musteriBilgileri(String musNo)
        {
            try
            {
                musteriDetay_dt.Rows.Clear();
                myPrmComd.CommandText = "SELECT musno,musadi,mussoy,mustlf,mustlf1,fax1,mussehir,musilce,musadr,vd,vno,tarekilen,taracikla,tarozellik FROM musteri where musno=?";
                parametreEkle(musNo);
                myAdapt.SelectCommand = myPrmComd;
                myAdapt.Fill(musteriDetay_dt);
            }
            catch (Exception)
            {
            }
            return musteriDetay_dt;
        }

        /// <summary>
        /// Fills musteriDetay_dt, the table musteriBilgileri returns, with firmag columns. After
        /// both methods have run, the table carries the customer and firm columns together. The
        /// two-argument overload fills firmaDetay_dt instead. Errors are swallowed here too.
        /// </summary>
        public DataTable firmaBilgilerim(String firAdi)
        {
            try
            {
                musteriDetay_dt.Rows.Clear();
                myPrmComd.CommandText = "SELECT firadi,firtlf,firtlf2,firfax,firsehir,firsemt,firadr,firvergd,firvergn,firnot,bilgi,web,grup2 FROM firmag where firadi=?";
                parametreEkle(firAdi);
                myAdapt.SelectCommand = myPrmComd;
                myAdapt.Fill(musteriDetay_dt);
            }
            catch (Exception)
            {
            }
            return musteriDetay_dt;
        }

        /// <summary>
        /// Reads flag columns that olusturfatno, olustursfd, olusturoyz, olusturirs, olusturefm,
        /// olusturfcn, olusturnn and olusturofi add. If any of them is missing, Fill throws.
        /// </summary>
        public DataTable otoyedek()
        {
            otoyedek_dt.Rows.Clear();
            myComd.CommandText = "SELECT tuf,srk,stko,shr,otv,fin,efm,fcn,fny,sfdk,ofi,oyz FROM otoyedek";
            myAdapt.SelectCommand = myComd;
            myAdapt.Fill(otoyedek_dt);
            return otoyedek_dt;
        }  

        /// <summary>
        /// Exact match on firadi. The two-argument firmaBilgilerim also requires firvergn, and
        /// firmavergi matches firvergn alone; all three share firmaDetay_dt.
        /// </summary>
        public DataTable firmaBilgileri(String fad)
        {
            firmaDetay_dt.Rows.Clear();
            myPrmComd.CommandText = "SELECT firmakod,firadi,firmuhat,firadr,firsemt,firsehir,firtlf,firtlf2,firfax,firfax2,grup1,grup2,firvergd,firvergn,firnot,web,bilgi,resim,rehbers,kso,ilk,ilcek,beldek,yer,kod,muhg FROM firmag where firadi=?";
            parametreEkle(fad);
            myAdapt.SelectCommand = myPrmComd;
            myAdapt.Fill(firmaDetay_dt);
            return firmaDetay_dt;
        }

        public DataTable firmaBilgilerim(String fad,string vvn)
        {
            firmaDetay_dt.Rows.Clear();
            myPrmComd.CommandText = "SELECT firmakod,firadi,firmuhat,firadr,firsemt,firsehir,firtlf,firtlf2,firfax,firfax2,grup1,grup2,firvergd,firvergn,firnot,web,bilgi,resim,rehbers,kso,ilk,ilcek,beldek,yer,kod,muhg FROM firmag where firadi=? and firvergn=?";
            parametreEkle(fad, vvn);
            myAdapt.SelectCommand = myPrmComd;
            myAdapt.Fill(firmaDetay_dt);
            return firmaDetay_dt;
        }
        public DataTable firmavergi(string vvn)
        {
            firmaDetay_dt.Rows.Clear();
            myPrmComd.CommandText = "SELECT firmakod,firadi,firmuhat,firadr,firsemt,firsehir,firtlf,firtlf2,firfax,firfax2,grup1,grup2,firvergd,firvergn,firnot,web,bilgi,resim,rehbers,kso,ilk,ilcek,beldek,yer,kod,muhg FROM firmag where firvergn=?";
            parametreEkle(vvn);
            myAdapt.SelectCommand = myPrmComd;
            myAdapt.Fill(firmaDetay_dt);
            return firmaDetay_dt;
        }

        /// <summary>
        /// Returns every row and column of sirket, including bdrm once olusturs has run.
        /// </summary>
        public DataTable sirket()
        {
            sirket_dt.Rows.Clear();
            myComd.CommandText = "SELECT  * FROM sirket";
            myAdapt.SelectCommand = myComd;
            myAdapt.Fill(sirket_dt);
            return sirket_dt;
        }

        /// <summary>
        /// This table is never cleared, so each call adds the rows again on top of those from
        /// earlier calls. The same holds for mab_ara, mab_arac, fir_ara, tbilgileris,
        /// yazibuyut, efat_satir and irs_satir.
        /// </summary>
        public DataTable smsBilgileri()
        {
            myComd.CommandText = "SELECT * FROM sms";
            myAdapt.SelectCommand = myComd;
            myAdapt.Fill(smBilgileri);
            return smBilgileri;
        }
        /// <summary>
        /// onk, eak, iak, ons, eas and ias come from the olustur methods of the same names.
        /// </summary>
        public DataTable tnmBilgi(string onk)
        {
            tnmBilgi_dt.Rows.Clear();
            myPrmComd.CommandText = "SELECT kod,onk,eak,iak,ons,eas,ias FROM tanim where onk=?";
            parametreEkle(onk);
            myAdapt.SelectCommand = myPrmComd;
            myAdapt.Fill(tnmBilgi_dt);
            return tnmBilgi_dt;
        }
        /// <summary>
        /// All of efat_sirket, which saveSBilgi overwrites as a whole.
        /// </summary>
        public DataTable sBilgileri()
        {
            sirketBilgileri.Rows.Clear();
            myComd.CommandText = "SELECT * FROM efat_sirket";
            myAdapt.SelectCommand = myComd;
            myAdapt.Fill(sirketBilgileri);
            return sirketBilgileri;
        }

        /// <summary>
        /// Matches maladiy, the column that mab_guncelle sets for a given malad.
        /// </summary>
        public DataTable mab_ara(String maladiy)
        {
            myPrmComd.CommandText = "SELECT malad FROM mab where maladiy=?";
            parametreEkle(maladiy);
            myAdapt.SelectCommand = myPrmComd;
            myAdapt.Fill(mab_bilgi);
            return mab_bilgi;
        }

        /// <summary>
        /// Matches either of two maladiy values; a card is returned once even when both values are
        /// equal.
        /// </summary>
        public DataTable mab_arac(String maladiy,string ack)
        {
            myPrmComd.CommandText = "SELECT malad FROM mab where maladiy=? or maladiy=?";
            parametreEkle(maladiy, ack);
            myAdapt.SelectCommand = myPrmComd;
            myAdapt.Fill(mab_bilgi);
            return mab_bilgi;
        }

        /// <summary>
        /// Matches firadiy, the column that firma_guncelle sets.
        /// </summary>
        public DataTable fir_ara(String firadiy)
        {
            myPrmComd.CommandText = "SELECT firadi FROM firmag where firadiy=?";
            parametreEkle(firadiy);
            myAdapt.SelectCommand = myPrmComd;
            myAdapt.Fill(fir_bilgi);
            return fir_bilgi;
        }

        /// <summary>
        /// Needs the id column added by olusturtasid. tbilgileri clears tasiyici_dt first,
        /// tbilgileris adds to it.
        /// </summary>
        public DataTable tbilgileri(int id)
        {
            tasiyici_dt.Rows.Clear();
            myComd.CommandText = "SELECT unvan,sad,ssoyad,vno,stc,aplaka,dplaka FROM tasiyici where id='"+id+"'";
            myAdapt.SelectCommand = myComd;
            myAdapt.Fill(tasiyici_dt);
            return tasiyici_dt;
        }

        public DataTable tbilgileris()
        {
            myComd.CommandText = "SELECT unvan,sad,ssoyad,vno,stc,aplaka,dplaka FROM tasiyici order by id desc limit 1";
            myAdapt.SelectCommand = myComd;
            myAdapt.Fill(tasiyici_dt);
            return tasiyici_dt;
        }
        /// <summary>
        /// Reads yzb from every row of fisb.
        /// </summary>
        public DataTable yazibuyut()
        {
            myComd.CommandText = "SELECT yzb FROM fisb";
            myAdapt.SelectCommand = myComd;
            myAdapt.Fill(yazib_dt);
            return yazib_dt;
        }

        /// <summary>
        /// Only the text arguments are bound. The numbers are written into the text in quotes,
        /// with a decimal point (invariant culture), so the values list must follow the ? marks alone: ten of
        /// them, in column order. durum is always written as 'Y'.
        /// </summary>
        public void insertmalbilg(String malkod,String malad,String malfirma,decimal malbf,decimal maladett,String malbirim,decimal malkdv,String malgt,decimal malgrno,String faturano,String bdurum,decimal malkdvalis,decimal mevcutmikt,String acik,String mavtarih,decimal malalfiy,String grup,decimal s1,decimal s2,decimal s3,String barkod)
        {
            myPrmComd.CommandText = "insert into malbilg(malkod, malad, malfirma, malbf, maladett, malbirim, malkdv, malgt, malgrno, faturano, bdurum, malkdvalis, mevcutmikt, acik, mavtarih, malalfiy, malgrubu, mal1fiy, mal2fiy, mal3fiy, malbarkod) " +
                "values(?,?,?,'" + malbf.ToString(CultureInfo.InvariantCulture) + "','" + maladett.ToString(CultureInfo.InvariantCulture) + "', ?,'" + malkdv.ToString(CultureInfo.InvariantCulture) + "',?,'" + malgrno.ToString(CultureInfo.InvariantCulture) + "',?,'Y','" + malkdvalis.ToString(CultureInfo.InvariantCulture) + "','" + mevcutmikt.ToString(CultureInfo.InvariantCulture) + "',?,?,'" + malalfiy.ToString(CultureInfo.InvariantCulture) + "',?,'" + s1.ToString(CultureInfo.InvariantCulture) + "','" + s2.ToString(CultureInfo.InvariantCulture) + "','" + s3.ToString(CultureInfo.InvariantCulture) + "',?)";
            parametreEkle(malkod, malad, malfirma, malbirim, malgt, faturano, acik, mavtarih, grup, barkod);
            myCon.Open();
            try
            {
                myPrmComd.ExecuteNonQuery();
            }
            finally
            {
                myCon.Close();
            }
        }
        /// <summary>
        /// Eleven text values are bound in marker order; the numbers are quoted invariant-culture
        /// literals, and durum is always 'Y'. kcmgrno becomes kggsatno, the key that fatsat,
        /// satmalmiktar, irsbul and otv_kaydet match on. faturano goes to kgghalno, which
        /// satfatuara searches, and mevcut becomes the starting kggfatkest that fatsat adds to.
        /// </summary>
        public void insertsatmal(String malkod, String maladi, String musno, String musadi, String mussoy, decimal fiyat,decimal miktar,String birim,decimal kdv,String tarih,decimal kcmgrno,String faturano,String durum,decimal tutar,decimal mevcut,String acik,String vtarih,String odemesekli)
        {
            myPrmComd.CommandText = "insert into satmal(kggmalkod, kggmaladi, kggmusno, kggmusadi, kggmussoy, kggbfiy, kggmiktart, kggbirim, kggkdv, kggtarih, kggsatno, kgghalno, durum, kggtutar, kggfatkest, acik, kggvadet, kggodsek) " +
                "values(?,?,?,?,?,'" + fiyat.ToString(CultureInfo.InvariantCulture) + "','" + miktar.ToString(CultureInfo.InvariantCulture) + "', ?,'" + kdv.ToString(CultureInfo.InvariantCulture) + "',?,'" + kcmgrno.ToString(CultureInfo.InvariantCulture) + "',?,'Y','" + tutar.ToString(CultureInfo.InvariantCulture) + "','" + mevcut.ToString(CultureInfo.InvariantCulture) + "',?,?,?)";
            parametreEkle(malkod, maladi, musno, musadi, mussoy, birim, tarih, faturano, acik, vtarih, odemesekli);
            myCon.Open();
            try
            {
                myPrmComd.ExecuteNonQuery();
            }
            finally
            {
                myCon.Close();
            }
        }

        /// <summary>
        /// Eleven bound text values, in marker order. kcmgrno becomes csatisno, the key otv_kaydetc
        /// updates by; acik goes to ckadres and fiyn to cfiyn. durum is always 'Y'.
        /// </summary>
        public void insertcarit(String malkod,String maladi, String musno, String musadi, String mussoy, decimal fiyat, decimal miktar, String birim, decimal kdv, String tarih, decimal kcmgrno, String durum, decimal tutar, String acik, String vtarih, String odemesekli,String fiyn)
        {
            myPrmComd.CommandText = "insert into carit(cmalkod, cmaladi, cmusno, cad, csoyad, cbirimf, cmalmiktart, cmalbir, ckdv, csattarih, csatisno, durum, cmaltutar, ckadres, cvadetar, codsekil, cfiyn) " +
                "values(?,?,?,?,?,'" + fiyat.ToString(CultureInfo.InvariantCulture) + "','" + miktar.ToString(CultureInfo.InvariantCulture) + "', ?,'" + kdv.ToString(CultureInfo.InvariantCulture) + "',?,'" + kcmgrno.ToString(CultureInfo.InvariantCulture) + "','Y','" + tutar.ToString(CultureInfo.InvariantCulture) + "',?,?,?,?)";
            parametreEkle(malkod, maladi, musno, musadi, mussoy, birim, tarih, acik, vtarih, odemesekli, fiyn);
            myCon.Open();
            try
            {
                myPrmComd.ExecuteNonQuery();
            }
            finally
            {
                myCon.Close();
            }
        }
        /// <summary>
        /// Ten bound text values. Price, quantity, VAT, kcmgrno, both discounts, total, mevcut and
        /// the three prices are literals, and durum is 'Y'. The emuh columns are not set here; eMuh
        /// writes them.
        /// </summary>
        public void insertalmal(String malkod, String maladi, String firadi, decimal fiyat, decimal miktar, String birim, decimal kdv, String tarih, decimal kcmgrno, String faturano,decimal isk1,decimal isk2, String durum, decimal tutar, decimal mevcut, String acik, String vtarih,String grup, decimal s1, decimal s2, decimal s3, String barkod)
        {
            myPrmComd.CommandText = "insert into almal(kcmalkodu, kcmaladi, kcfiradi, kcbirimf, kcmiktart, kcbirim, kckdv, kctarih, kcmgrno, faturano, isk1, isk2, durum, kctutar, mevcutmik, acik, vtarih, kcgrubu, fiy1, fiy2, fiy3, kcbarkod ) " +
                "values(?,?,?,'" + fiyat.ToString(CultureInfo.InvariantCulture) + "','" + miktar.ToString(CultureInfo.InvariantCulture) + "', ?,'" + kdv.ToString(CultureInfo.InvariantCulture) + "',?,'" + kcmgrno.ToString(CultureInfo.InvariantCulture) + "',?,'" + isk1.ToString(CultureInfo.InvariantCulture) + "','" + isk2.ToString(CultureInfo.InvariantCulture) + "','Y','" + tutar.ToString(CultureInfo.InvariantCulture) + "','" + mevcut.ToString(CultureInfo.InvariantCulture) + "',?,?,?,'" + s1.ToString(CultureInfo.InvariantCulture) + "','" + s2.ToString(CultureInfo.InvariantCulture) + "','" + s3.ToString(CultureInfo.InvariantCulture) + "',?)";
            parametreEkle(malkod, maladi, firadi, birim, tarih, faturano, acik, vtarih, grup, barkod);
            myCon.Open();
            try
            {
                myPrmComd.ExecuteNonQuery();
            }
            finally
            {
                myCon.Close();
            }
        }

        /// <summary>
        /// Twelve values are bound in marker order, while tut, islemkod and kur are literals.
        /// Unlike the other inserts, durum is bound from the argument.
        /// </summary>
        public void insertfirtak(String firad, String acik, String durum, String odtar,String odtip, decimal tut, String tmn, String csad, String cstar, String acikla,decimal islemkod, String sembol, String kulkod,String ozkod,decimal kur)
        {
            myPrmComd.CommandText = "insert into firtak(firad,acik,durum,odtar,odtip,tut,tmn,csad,cstar,acikla,islemkod,sembol,kulkod,ozkod,kur) " +
                "values(?,?,?,?,?,'" + tut.ToString(CultureInfo.InvariantCulture) + "', ?,?,?,?,'" + islemkod.ToString(CultureInfo.InvariantCulture) + "',?,?,?,'" + kur.ToString(CultureInfo.InvariantCulture) + "')";
            parametreEkle(firad, acik, durum, odtar, odtip, tmn, csad, cstar, acikla, sembol, kulkod, ozkod);
            myCon.Open();
            try
            {
                myPrmComd.ExecuteNonQuery();
            }
            finally
            {
                myCon.Close();
            }
        }

        /// <summary>
        /// Adds a minimal card: four bound values plus kdv as a literal. stokkartiekle gives a
        /// candidate malkody.
        /// </summary>
        public void skartekle(String malkod, String malad, decimal kdv, String birim, String malkody)
        {
            myPrmComd.CommandText = "insert into mab(malkod, malad, kdv, birim, malkody) values(?,?,'" + kdv.ToString(CultureInfo.InvariantCulture) + "',?,?)";
            parametreEkle(malkod, malad, birim, malkody);
            myCon.Open();
            try
            {
                myPrmComd.ExecuteNonQuery();
            }
            finally
            {
                myCon.Close();
            }
        }

        /// <summary>
        /// Two statements, each with its own open and close: first the customer row, then one row
        /// in rehbers. If the first fails the second does not run; if the second fails the customer
        /// row stays. rehbers is quoted with the current culture.
        /// </summary>
        public void musterikartiekle(String musno, String musadi, String mussoy, String vno, decimal rehbers)
        {
            myPrmComd.CommandText = "insert into musteri(musno, musadi, mussoy, vno, rehbers) values(?,?,?,?,'" + rehbers + "')";
            parametreEkle(musno, musadi, mussoy, vno);
            myCon.Open();
            try
            {
                myPrmComd.ExecuteNonQuery();
            }
            finally
            {
                myCon.Close();
            }

            myComd.CommandText = "insert into rehbers(rehbers) values('" + 5 + "')";
            myCon.Open();
            try
            {
                myComd.ExecuteNonQuery();
            }
            finally
            {
                myCon.Close();
            }
        }

        /// <summary>
        /// adres is stored in firadr and eposta in firnot. rehbers is a quoted double literal in
        /// the current culture.
        /// </summary>
        public void firmakartiekle(String firmakod, String firadi, String firvergn, String firvergd, String bilgi, String adres, String eposta, String telefon, Double rehbers)
        {
            myPrmComd.CommandText = "insert into firmag(firmakod, firadi, firvergn, firvergd, bilgi, firadr, firnot, firtlf,rehbers) values(?,?,?,?,?"
                + ",?,?,?,'" + rehbers + "')";
            parametreEkle(firmakod, firadi, firvergn, firvergd, bilgi, adres, eposta, telefon);
            myCon.Open();
            try
            {
                myPrmComd.ExecuteNonQuery();
            }
            finally
            {
                myCon.Close();
            }
        }

        /// <summary>
        /// The update has no WHERE clause, so every tasiyici row receives these values;
        /// updatetasiyici limits the change to one id.
        /// </summary>
        public void saveTBilgi(String unvan,String vno,String sad,String ssoy,String tc,String plaka,String dorse)
        {
            myPrmComd.CommandText = "UPDATE tasiyici set unvan=?,vno=?,sad=?,ssoyad=?,stc=?,aplaka=?,dplaka=?";
            parametreEkle(unvan, vno, sad, ssoy, tc, plaka, dorse);
            myCon.Open();
            try
            {
                myPrmComd.ExecuteNonQuery();
            }
            finally
            {
                myCon.Close();
            }
        }

        /// <summary>
        /// Seven values are bound; id is quoted in the text and selects the row to change.
        /// </summary>
        public void updatetasiyici(string unvan, string vno, string sad, string ssoy, string tc, string plaka, string dorse,int id)
        {
            myPrmComd.CommandText = "UPDATE tasiyici set unvan=?,vno=?,sad=?,ssoyad=?,stc=?,aplaka=?,dplaka=? where id='" + id + "'";
            parametreEkle(unvan, vno, sad, ssoy, tc, plaka, dorse);
            myCon.Open();
            try
            {
                myPrmComd.ExecuteNonQuery();
            }
            finally
            {
                myCon.Close();
            }
        }

        /// <summary>
        /// Once olusturtasid has run, AUTO_INCREMENT assigns the id, and tasiyici_arason returns
        /// this row.
        /// </summary>
        public void ekletasiyici(string unvan, string vno, string sad, string ssoy, string tc, string plaka, string dorse)
        {
            myPrmComd.CommandText = "insert into tasiyici(unvan,vno,sad,ssoyad,stc,aplaka,dplaka) values(?,?,?,?,?,?,?)";
            parametreEkle(unvan, vno, sad, ssoy, tc, plaka, dorse);
            myCon.Open();
            try
            {
                myPrmComd.ExecuteNonQuery();
            }
            finally
            {
                myCon.Close();
            }
        }
        /// <summary>
        /// Deletes the carrier with this id; nothing changes when no row has it.
        /// </summary>
        public void siltasiyici(int id)
        {
            myComd.CommandText = "delete from tasiyici where id='" + id + "'";
            myCon.Open();
            try
            {
                myComd.ExecuteNonQuery();
            }
            finally
            {
                myCon.Close();
            }
        }

        /// <summary>
        /// Overwrites every row of efat_sirket with 21 bound values, in SET order. efatc, eirsc,
        /// emuhc and esmsc come from olustursms, and eirs_txt from olusturm.
        /// </summary>
        public void saveSBilgi(String unvan, String vno, String vd, String telNo, String faxNo, String ePosta, String adres, String il, String ilce, String urn, String kadi, String parola,String website,String mersis,String sicil,String esifre,String eirs_txt,String eftc,String eirc,String emhc,String emsc)
        {
            myPrmComd.CommandText = "UPDATE efat_sirket set efat_unvan=?,efat_vno=?,efat_vf=?,efat_tel_no=?,efat_fax_no=?,efat_eposta=?,efat_adres=?,efat_il=?,efat_ilce=?,efat_urn=?,efat_kadi=?,efat_parola=?, efat_website=?, mersis=?, sicil=?, efat_esifre=?, eirs_txt=?, efatc=?, eirsc=?, emuhc=?, esmsc=?";
            parametreEkle(unvan, vno, vd, telNo, faxNo, ePosta, adres, il, ilce, urn, kadi, parola, website, mersis, sicil, esifre, eirs_txt, eftc, eirc, emhc, emsc);
            myCon.Open();
            try
            {
                myPrmComd.ExecuteNonQuery();
            }
            finally
            {
                myCon.Close();
            }
        }

        /// <summary>
        /// Returns the first column of the first row. An empty efat_sirket gives null and ToString
        /// throws NullReferenceException, while a NULL value gives an empty string. efat_parola,
        /// efat_urn and efat_irs read their columns the same way.
        /// </summary>
        public String efat_kadi()
        {
            String kadi = "";
            myComd.CommandText = "SELECT efat_kadi from efat_sirket";
            myCon.Open();
            try
            {
                kadi = myComd.ExecuteScalar().ToString();
            }
            finally
            {
                myCon.Close();
            }
            return kadi;
        }

        /// <summary>
        /// Reads hbtadres from every row of otoyedek.
        /// </summary>
        public DataTable guncelle()
        {
            guncel_dt.Rows.Clear();
            myComd.CommandText = "select hbtadres from otoyedek ";
            myAdapt.SelectCommand = myComd;
            myAdapt.Fill(guncel_dt);
            return guncel_dt;
        }


        public String efat_parola()
        {
            String sifre = "";
            myComd.CommandText = "SELECT efat_parola from efat_sirket";
            myCon.Open();
            try
            {
                sifre = myComd.ExecuteScalar().ToString();
            }
            finally
            {
                myCon.Close();
            }
            return sifre;
        }

        public String efat_urn()
        {
            String urn = "";
            myComd.CommandText = "SELECT efat_urn from efat_sirket";
            myCon.Open();
            try
            {
                urn = myComd.ExecuteScalar().ToString();
            }
            finally
            {
                myCon.Close();
            }
            return urn;
        }

        public String efat_irs()
        {
            String irs = "";
            myComd.CommandText = "SELECT eirs_txt from efat_sirket";
            myCon.Open();
            try
            {
                irs = myComd.ExecuteScalar().ToString();
            }
            finally
            {
                myCon.Close();
            }
            return irs;
        }

        /// <summary>
        /// Sets the counter, series and fat_sene in every row of efat_seri. The counter is quoted
        /// in the current culture, and the two strings are bound. efat_seri_kaydety leaves fat_seri
        /// unchanged.
        /// </summary>
        public void efat_seri_kaydet(Double efat_tam_seri_v, String efat_seri_v, String efat_sene_v)
        {
            myPrmComd.CommandText = "UPDATE efat_seri set efat_sayac='" + efat_tam_seri_v + "', fat_seri=?, fat_sene=?";
            parametreEkle(efat_seri_v, efat_sene_v);
            myCon.Open();
            try
            {
                myPrmComd.ExecuteNonQuery();
            }
            finally
            {
                myCon.Close();
            }
        }

        /// <summary>
        /// Sets maladiy on every card named maladi; mab_ara and mab_arac later find cards by this
        /// value.
        /// </summary>
        public void mab_guncelle(string maladiy, string maladi)
        {
            myPrmComd.CommandText = "UPDATE mab set maladiy=? where malad=?";
            parametreEkle(maladiy, maladi);
            myCon.Open();
            try
            {
                myPrmComd.ExecuteNonQuery();
            }
            finally
            {
                myCon.Close();
            }
        }
        /// <summary>
        /// Sets firadiy on every firm named firadi; fir_ara searches it.
        /// </summary>
        public void firma_guncelle(string firadiy, string firadi)
        {
            myPrmComd.CommandText = "UPDATE firmag set firadiy=? where firadi=?";
            parametreEkle(firadiy, firadi);
            myCon.Open();
            try
            {
                myPrmComd.ExecuteNonQuery();
            }
            finally
            {
                myCon.Close();
            }
        }

        public void efat_seri_kaydety(Double efat_tam_seri_v, String efat_sene_v)
        {
            myPrmComd.CommandText = "UPDATE efat_seri set efat_sayac='" + efat_tam_seri_v + "', fat_sene=?";
            parametreEkle(efat_sene_v);
            myCon.Open();
            try
            {
                myPrmComd.ExecuteNonQuery();
            }
            finally
            {
                myCon.Close();
            }
        }

        /// <summary>
        /// Writes to ear_seri's efat_sayac column, together with the series and fat_sene.
        /// </summary>
        public void ear_seri_kaydet(Double ear_tam_seri_v, String ear_seri_v, String ear_sene_v)
        {
            myPrmComd.CommandText = "UPDATE ear_seri set efat_sayac='" + ear_tam_seri_v + "', fat_seri=?, fat_sene=?";
            parametreEkle(ear_seri_v, ear_sene_v);
            myCon.Open();
            try
            {
                myPrmComd.ExecuteNonQuery();
            }
            finally
            {
                myCon.Close();
            }
        }

        /// <summary>
        /// Updates only existing rows. ead_seri is created empty by olusturead and gets its first
        /// row from ead_seri_kaydett.
        /// </summary>
        public void ead_seri_kaydet(Double ear_tam_seri_v, String ear_seri_v, String ear_sene_v)
        {
            myPrmComd.CommandText = "UPDATE ead_seri set ead_sayac='" + ear_tam_seri_v + "', fat_seri=?, fat_sene=?";
            parametreEkle(ear_seri_v, ear_sene_v);
            myCon.Open();
            try
            {
                myPrmComd.ExecuteNonQuery();
            }
            finally
            {
                myCon.Close();
            }
        }
        public void ead_seri_kaydety(Double efat_tam_seri_v, String efat_sene_v)
        {
            myPrmComd.CommandText = "UPDATE ead_seri set ead_sayac='" + efat_tam_seri_v + "', fat_sene=?";
            parametreEkle(efat_sene_v);
            myCon.Open();
            try
            {
                myPrmComd.ExecuteNonQuery();
            }
            finally
            {
                myCon.Close();
            }
        }
        /// <summary>
        /// Inserts a starting row with counter and fat_seri '0' and a fixed fat_sene. Each call
        /// adds another row.
        /// </summary>
        public void ead_seri_kaydett()
        {
            myComd.CommandText = "insert into ead_seri(ead_sayac,fat_seri,fat_sene) values('0','0','2024')";
            myCon.Open();
            try
            {
                myComd.ExecuteNonQuery();
            }
            finally
            {
                myCon.Close();
            }
        }


        public void ear_seri_kaydety(Double ear_tam_seri_v, String ear_sene_v)
        {
            myPrmComd.CommandText = "UPDATE ear_seri set efat_sayac='" + ear_tam_seri_v + "', fat_sene=?";
            parametreEkle(ear_sene_v);
            myCon.Open();
            try
            {
                myPrmComd.ExecuteNonQuery();
            }
            finally
            {
                myCon.Close();
            }
        }

        /// <summary>
        /// Sets eirs_sayac and fat_sene in every row of eirs_seri, leaving fat_seri unchanged.
        /// </summary>
        public void eirs_seri_kaydety(Double ear_tam_seri_v, String ear_sene_v)
        {
            myPrmComd.CommandText = "UPDATE eirs_seri set eirs_sayac='" + ear_tam_seri_v + "', fat_sene=?";
            parametreEkle(ear_sene_v);
            myCon.Open();
            try
            {
                myPrmComd.ExecuteNonQuery();
            }
            finally
            {
                myCon.Close();
            }
        }
        public void eirs_seri_kaydet(Double eirs_tam_seri_v, String efat_seri_v, String efat_sene_v)
        {
            myPrmComd.CommandText = "UPDATE eirs_seri set eirs_sayac='" + eirs_tam_seri_v + "', fat_seri=?, fat_sene=?";
            parametreEkle(efat_seri_v, efat_sene_v);
            myCon.Open();
            try
            {
                myPrmComd.ExecuteNonQuery();
            }
            finally
            {
                myCon.Close();
            }
        }

        /// <summary>
        /// drm and brs are columns added by olusturh and olusturbrs; the update fails until both
        /// exist.
        /// </summary>
        public void emuh_seri_kaydet(Double emuh_tam_seri_v, String efat_seri_v, String efat_sene_v, String drm, String brs)
        {
            myPrmComd.CommandText = "UPDATE emuh_seri set emuh_sayac='" + emuh_tam_seri_v + "', fat_seri=?, fat_sene=?, drm=?, brs=?";
            parametreEkle(efat_seri_v, efat_sene_v, drm, brs);
            myCon.Open();
            try
            {
                myPrmComd.ExecuteNonQuery();
            }
            finally
            {
                myCon.Close();
            }
        }

        /// <summary>
        /// Sets the unit price and total of the satmal lines with this number. otv_kaydetc sets the
        /// matching columns in carit. The numbers go into the text unquoted, with a decimal point.
        /// </summary>
        public void otv_kaydet(Double bfiy,double tutar,Double islemkod)
        {
            myComd.CommandText = "UPDATE satmal set kggbfiy=" + bfiy.ToString(CultureInfo.InvariantCulture) + ", kggtutar=" + tutar.ToString(CultureInfo.InvariantCulture) + " where kggsatno=" + islemkod;
            myCon.Open();
            try
            {
                myComd.ExecuteNonQuery();
            }
            finally
            {
                myCon.Close();
            }
        }
        public void otv_kaydetc(Double bfiy, double tutar, Double islemkod)
        {
            myComd.CommandText = "UPDATE carit set cbirimf=" + bfiy.ToString(CultureInfo.InvariantCulture) + ", cmaltutar=" + tutar.ToString(CultureInfo.InvariantCulture) + " where csatisno=" + islemkod;
            myCon.Open();
            try
            {
                myComd.ExecuteNonQuery();
            }
            finally
            {
                myCon.Close();
            }
        }

        /// <summary>
        /// Returns every column, including the satir_4 to satir_6 columns from olustura and the r
        /// and b columns from olusturrb.
        /// </summary>
        public DataTable efat_satir()
        {
            myComd.CommandText = "SELECT * FROM efat_satir";
            myAdapt.SelectCommand = myComd;
            myAdapt.Fill(efat_satir_dt);
            return efat_satir_dt;
        }

        public DataTable irs_satir()
        {
            myComd.CommandText = "SELECT * FROM eirs_satir";
            myAdapt.SelectCommand = myComd;
            myAdapt.Fill(irs_satir_dt);
            return irs_satir_dt;
        }

        /// <summary>
        /// Adds four flag columns in sequence on one open connection. ALTER TABLE ADD fails when a
        /// column already exists; the catch closes the connection and ignores the error, and the
        /// columns after the failing one are not tried. So if efatc exists but eirsc does not, this
        /// method never adds eirsc.
        /// </summary>
        public void olustursms()
        {
            try
            {
                myComd.CommandText = "alter table efat_sirket ADD efatc enum ('-1','0') default '-1'  null";
                myCon.Open();
                myComd.ExecuteNonQuery();

                myComd.CommandText = "alter table efat_sirket ADD eirsc enum ('-1','0') default '-1'  null";
                myComd.ExecuteNonQuery();

                myComd.CommandText = "alter table efat_sirket ADD emuhc enum ('-1','0') default '-1'  null";
                myComd.ExecuteNonQuery();

                myComd.CommandText = "alter table efat_sirket ADD esmsc enum ('-1','0') default '0'  null";
                myComd.ExecuteNonQuery();
                myCon.Close();
            }
            catch (Exception)
            {
                myCon.Close();
            }
        }

        /// <summary>
        /// A second call fails on the existing column, and the catch leaves the table unchanged.
        /// </summary>
        public void olusturvt()
        {
            try
            {
                myComd.CommandText = "alter table fatura ADD vtarih datetime null";
                myCon.Open();
                myComd.ExecuteNonQuery();
                myCon.Close();
            }
            catch (Exception)
            {
                myCon.Close();
            }
        }
        public void olusturit()
        {
            try
            {
                myComd.CommandText = "alter table fatura ADD itarih datetime null";
                myCon.Open();
                myComd.ExecuteNonQuery();
                myCon.Close();
            }
            catch (Exception)
            {
                myCon.Close();
            }
        }
        public void olusturack()
        {
            try
            {
                myComd.CommandText = "alter table fatura ADD acikla varchar(200) collate utf8_turkish_ci default ''  null";
                myCon.Open();
                myComd.ExecuteNonQuery();
                myCon.Close();
            }
            catch (Exception)
            {
                myCon.Close();
            }
        }

        /// <summary>
        /// Adds five columns in sequence. A failure on one leaves the later ones untried, as in
        /// olustursms.
        /// </summary>
        public void olusturc()
        {
            try
            {
                myComd.CommandText = "alter table almal ADD birim2 varchar(20) collate utf8_turkish_ci default ''  null";
                myCon.Open();
                myComd.ExecuteNonQuery();

                myComd.CommandText = "alter table almal ADD kod varchar(20) collate utf8_turkish_ci default ''  null";
                myComd.ExecuteNonQuery();

                myComd.CommandText = "alter table almal ADD ad varchar(150) collate utf8_turkish_ci default ''  null";
                myComd.ExecuteNonQuery();

                myComd.CommandText = "alter table almal ADD miktar2 double default '0' null";
                myComd.ExecuteNonQuery();

                myComd.CommandText = "alter table almal ADD kso double default '0'  null";
                myComd.ExecuteNonQuery();

                myCon.Close();
            }
            catch (Exception)
            {
                myCon.Close();
            }
        }

        /// <summary>
        /// Adds r1 to r6 and b1 to b6, default '0', which efat_satir_guncelle writes. Once one
        /// column exists, the rest are not tried.
        /// </summary>
        public void olusturrb()
        {
            try
            {
                myComd.CommandText = "alter table efat_satir ADD r1 varchar(5) collate utf8_turkish_ci default '0'  null";
                myCon.Open();
                myComd.ExecuteNonQuery();

                myComd.CommandText = "alter table efat_satir ADD r2 varchar(5) collate utf8_turkish_ci default '0'  null";
                myComd.ExecuteNonQuery();

                myComd.CommandText = "alter table efat_satir ADD r3 varchar(5) collate utf8_turkish_ci default '0'  null";
                myComd.ExecuteNonQuery();

                myComd.CommandText = "alter table efat_satir ADD r4 varchar(5) collate utf8_turkish_ci default '0'  null";
                myComd.ExecuteNonQuery();

                myComd.CommandText = "alter table efat_satir ADD r5 varchar(5) collate utf8_turkish_ci default '0'  null";
                myComd.ExecuteNonQuery();

                myComd.CommandText = "alter table efat_satir ADD r6 varchar(5) collate utf8_turkish_ci default '0'  null";
                myComd.ExecuteNonQuery();

                myComd.CommandText = "alter table efat_satir ADD b1 varchar(5) collate utf8_turkish_ci default '0'  null";
                myComd.ExecuteNonQuery();

                myComd.CommandText = "alter table efat_satir ADD b2 varchar(5) collate utf8_turkish_ci default '0'  null";
                myComd.ExecuteNonQuery();

                myComd.CommandText = "alter table efat_satir ADD b3 varchar(5) collate utf8_turkish_ci default '0'  null";
                myComd.ExecuteNonQuery();

                myComd.CommandText = "alter table efat_satir ADD b4 varchar(5) collate utf8_turkish_ci default '0'  null";
                myComd.ExecuteNonQuery();

                myComd.CommandText = "alter table efat_satir ADD b5 varchar(5) collate utf8_turkish_ci default '0'  null";
                myComd.ExecuteNonQuery();

                myComd.CommandText = "alter table efat_satir ADD b6 varchar(5) collate utf8_turkish_ci default '0'  null";
                myComd.ExecuteNonQuery();
                myCon.Close();
            }
            catch (Exception)
            {
                myCon.Close();
            }
        }

        /// <summary>
        /// Adds onk to tanim, the key that tnmBilgi and tnm_eft match on.
        /// </summary>
        public void olusturonk()
        {
            try
            {
                myComd.CommandText = "alter table tanim ADD onk varchar(3) collate utf8_turkish_ci default ''  null";
                myCon.Open();
                myComd.ExecuteNonQuery();
                myCon.Close();
            }
            catch (Exception)
            {
                myCon.Close();
            }
        }
        /// <summary>
        /// Adds eak to tanim, the key that tnm_ear matches on.
        /// </summary>
        public void olustureak()
        {
            try
            {
                myComd.CommandText = "alter table tanim ADD eak varchar(3) collate utf8_turkish_ci default ''  null";
                myCon.Open();
                myComd.ExecuteNonQuery();
                myCon.Close();
            }
            catch (Exception)
            {
                myCon.Close();
            }
        }
        /// <summary>
        /// Adds iak to tanim; tnmBilgi reads it.
        /// </summary>
        public void olusturiak()
        {
            try
            {
                myComd.CommandText = "alter table tanim ADD iak varchar(3) collate utf8_turkish_ci default ''  null";
                myCon.Open();
                myComd.ExecuteNonQuery();
                myCon.Close();
            }
            catch (Exception)
            {
                myCon.Close();
            }
        }

        /// <summary>
        /// Adds onk to fatura; faturaDetay reads it.
        /// </summary>
        public void olusturfonk()
        {
            try
            {
                myComd.CommandText = "alter table fatura ADD onk varchar(3) collate utf8_turkish_ci default ''  null";
                myCon.Open();
                myComd.ExecuteNonQuery();
                myCon.Close();
            }
            catch (Exception)
            {
                myCon.Close();
            }
        }

        /// <summary>
        /// Adds the AUTO_INCREMENT id, which also numbers the rows already present. A second call
        /// fails, and the catch ignores it.
        /// </summary>
        public void olusturtasid()
        {
            try
            {
                myComd.CommandText = "alter table tasiyici ADD id int AUTO_INCREMENT PRIMARY KEY not null";
                myCon.Open();
                myComd.ExecuteNonQuery();
                myCon.Close();
            }
            catch (Exception)
            {
                myCon.Close();
            }
        }

        /// <summary>
        /// Adds maladiy to mab and then firadiy to firmag. If maladiy already exists, firadiy is
        /// not tried.
        /// </summary>
        public void olusturmby()
        {
            try
            {
                myComd.CommandText = "alter table mab ADD maladiy varchar(300) collate utf8_turkish_ci default ''  null";
                myCon.Open();
                myComd.ExecuteNonQuery();
                myComd.CommandText = "alter table firmag ADD firadiy varchar(300) collate utf8_turkish_ci default ''  null";
                myComd.ExecuteNonQuery();
                myCon.Close();
            }
            catch (Exception)
            {
                myCon.Close();
            }
        }

        /// <summary>
        /// Adds the fny flag to otoyedek, which the otoyedek method reads.
        /// </summary>
        public void olusturfatno()
        {
            try
            {
                myComd.CommandText = "alter table otoyedek ADD fny enum ('-1','0') default '0'  null";
                myCon.Open();
                myComd.ExecuteNonQuery();
                myCon.Close();
            }
            catch (Exception)
            {
                myCon.Close();
            }
        }
        /// <summary>
        /// Adds the sfdk flag to otoyedek.
        /// </summary>
        public void olustursfd()
        {
            try
            {
                myComd.CommandText = "alter table otoyedek ADD sfdk enum ('-1','0') default '0'  null";
                myCon.Open();
                myComd.ExecuteNonQuery();
                myCon.Close();
            }
            catch (Exception)
            {
                myCon.Close();
            }
        }

        /// <summary>
        /// Adds the oyz flag to otoyedek.
        /// </summary>
        public void olusturoyz()
        {
            try
            {
                myComd.CommandText = "alter table otoyedek ADD oyz enum ('-1','0') default '0'  null";
                myCon.Open();
                myComd.ExecuteNonQuery();
                myCon.Close();
            }
            catch (Exception)
            {
                myCon.Close();
            }
        }
        /// <summary>
        /// Adds the ons counter to tanim, written by tnm_eft.
        /// </summary>
        public void olusturons()
        {
            try
            {
                myComd.CommandText = "alter table tanim ADD ons double default '0' null";
                myCon.Open();
                myComd.ExecuteNonQuery();
                myCon.Close();
            }
            catch (Exception)
            {
                myCon.Close();
            }
        }
        /// <summary>
        /// Adds the eas counter to tanim, written by tnm_ear.
        /// </summary>
        public void olustureas()
        {
            try
            {
                myComd.CommandText = "alter table tanim ADD eas double default '0' null";
                myCon.Open();
                myComd.ExecuteNonQuery();
                myCon.Close();
            }
            catch (Exception)
            {
                myCon.Close();
            }
        }
        /// <summary>
        /// Adds the ias counter to tanim; tnmBilgi reads it.
        /// </summary>
        public void olusturias()
        {
            try
            {
                myComd.CommandText = "alter table tanim ADD ias double default '0' null";
                myCon.Open();
                myComd.ExecuteNonQuery();
                myCon.Close();
            }
            catch (Exception)
            {
                myCon.Close();
            }
        }

        /// <summary>
        /// Adds kso to firmag; firmaBilgileri selects it.
        /// </summary>
        public void olusturf()
        {
            try
            {
                myComd.CommandText = "alter table firmag ADD kso double default '0'  null";
                myCon.Open();
                myComd.ExecuteNonQuery();
                myCon.Close();
            }
            catch (Exception)
            {
                myCon.Close();
            }
        }

        /// <summary>
        /// Adds the numeric otv to mab, which stokotv reads; olusturnn adds a flag of the same name
        /// to otoyedek.
        /// </summary>
        public void olusturn()
        {
            try
            {
                myComd.CommandText = "alter table mab ADD otv double default '0'  null";
                myCon.Open();
                myComd.ExecuteNonQuery();
                myCon.Close();
            }
            catch (Exception)
            {
                myCon.Close();
            }
        }

        /// <summary>
        /// The connection opens before the text is set; the order does not matter, because both
        /// happen before execution.
        /// </summary>
        public void olusturirs()
        {
            try
            {
                myCon.Open();
                myComd.CommandText = "alter table otoyedek ADD fin enum ('-1','0') default '0'  null";
                myComd.ExecuteNonQuery();
                myCon.Close();

            }
            catch (Exception)
            {
                myCon.Close();
            }
        }

        /// <summary>
        /// Adds the efm flag to otoyedek.
        /// </summary>
        public void olusturefm()
        {
            try
            {
                myCon.Open();
                myComd.CommandText = "alter table otoyedek ADD efm enum ('-1','0') default '0'  null";
                myComd.ExecuteNonQuery();
                myCon.Close();

            }
            catch (Exception)
            {
                myCon.Close();
            }
        }

        /// <summary>
        /// Adds the fcn flag to otoyedek.
        /// </summary>
        public void olusturfcn()
        {
            try
            {
                myCon.Open();
                myComd.CommandText = "alter table otoyedek ADD fcn enum ('-1','0') default '0'  null";
                myComd.ExecuteNonQuery();
                myCon.Close();

            }
            catch (Exception)
            {
                myCon.Close();
            }
        }
        /// <summary>
        /// Adds otv to otoyedek as an enum flag, a different table and type from the otv that
        /// olusturn adds to mab.
        /// </summary>
        public void olusturnn()
        {
            try
            {
                myCon.Open();
                myComd.CommandText = "alter table otoyedek ADD otv enum ('-1','0') default '0'  null";
                myComd.ExecuteNonQuery();
                myCon.Close();

            }
            catch (Exception)
            {
                myCon.Close();
            }
        }
        /// <summary>
        /// Adds the ofi flag to otoyedek.
        /// </summary>
        public void olusturofi()
        {
            try
            {
                myCon.Open();
                myComd.CommandText = "alter table otoyedek ADD ofi enum ('-1','0') default '0'  null";
                myComd.ExecuteNonQuery();
                myCon.Close();

            }
            catch (Exception)
            {
                myCon.Close();
            }
        }
        /// <summary>
        /// Adds the otc flag to mab.
        /// </summary>
        public void olusturnnn()
        {
            try
            {
                myComd.CommandText = "alter table mab ADD otc enum ('-1','0') default '0'  null";
                myCon.Open();
                myComd.ExecuteNonQuery();
                myCon.Close();
            }
            catch (Exception)
            {
                myCon.Close();
            }
        }

        /// <summary>
        /// Adds brs to emuh_seri, written by emuh_seri_kaydet.
        /// </summary>
        public void olusturbrs()
        {
            try
            {
                myComd.CommandText = "alter table emuh_seri ADD brs enum ('-1','0') default '0'  null";
                myCon.Open();
                myComd.ExecuteNonQuery();
                myCon.Close();
            }
            catch (Exception)
            {
                myCon.Close();
            }
        }
        /// <summary>
        /// Adds satir_4 to satir_6. If satir_4 exists, the other two are not tried.
        /// </summary>
        public void olustura()
        {
            try
            {
                myComd.CommandText = "alter table efat_satir ADD satir_4 varchar(200) collate utf8_turkish_ci default ''  null";
                myCon.Open();
                myComd.ExecuteNonQuery();

                myComd.CommandText = "alter table efat_satir ADD satir_5 varchar(200) collate utf8_turkish_ci default ''  null";
                myComd.ExecuteNonQuery();

                myComd.CommandText = "alter table efat_satir ADD satir_6 varchar(200) collate utf8_turkish_ci default ''  null";
                myComd.ExecuteNonQuery();
                myCon.Close();
            }
            catch (Exception)
            {
                myCon.Close();
            }
        }

        /// <summary>
        /// Adds bdrm to sirket.
        /// </summary>
        public void olusturs()
        {
            try
            {
                myComd.CommandText = "alter table sirket ADD bdrm varchar(5) collate utf8_turkish_ci default ''  null";
                myCon.Open();
                myComd.ExecuteNonQuery();
                myCon.Close();
            }
            catch (Exception)
            {
                myCon.Close();
            }
        }

        /// <summary>
        /// Adds eirs_txt to efat_sirket, read by efat_irs and written by saveSBilgi.
        /// </summary>
        public void olusturm()
        {
            try
            {
                myComd.CommandText = "alter table efat_sirket ADD eirs_txt varchar(60) collate utf8_turkish_ci default ''  null";
                myCon.Open();
                myComd.ExecuteNonQuery();
                myCon.Close();
            }
            catch (Exception)
            {
                myCon.Close();
            }
        }

        /// <summary>
        /// Adds drm to emuh_seri with default 'H'; emuh_seri_kaydet writes it.
        /// </summary>
        public void olusturh()
        {
            try
            {
                myComd.CommandText = "alter table emuh_seri ADD drm varchar(5) collate utf8_turkish_ci default 'H'  null";
                myCon.Open();
                myComd.ExecuteNonQuery();
                myCon.Close();
            }
            catch (Exception)
            {
                myCon.Close();
            }
        }

        /// <summary>
        /// Writes 18 bound values into every row of efat_satir, in SET order: six text lines, then
        /// r1 to r6, then b1 to b6. The update fails until olustura and olusturrb have added their
        /// columns.
        /// </summary>
        public void efat_satir_guncelle(String satir1, String satir2, String satir3, String satir4, String satir5, String satir6, String cr1, String cr2, String cr3, String cr4, String cr5, String cr6, String cb1, String cb2, String cb3, String cb4, String cb5, String cb6)
        {
            myPrmComd.CommandText = "UPDATE efat_satir set satir_1=?, satir_2=?, satir_3=?, satir_4=?, satir_5=?, satir_6=?, r1=?, r2=?, r3=?, r4=?, r5=?, r6=?, b1=?, b2=?, b3=?, b4=?, b5=?, b6=?";
            parametreEkle(satir1, satir2, satir3, satir4, satir5, satir6, cr1, cr2, cr3, cr4, cr5, cr6, cb1, cb2, cb3, cb4, cb5, cb6);
            myCon.Open();
            try
            {
                myPrmComd.ExecuteNonQuery();
            }
            finally
            {
                myCon.Close();
            }
        }

        /// <summary>
        /// Writes three text lines into every row of eirs_satir; irs_satir reads them back.
        /// </summary>
        public void eirs_satir_guncelle(String satir1, String satir2, String satir3)
        {
            myPrmComd.CommandText = "UPDATE eirs_satir set satir_1=?, satir_2=?, satir_3=?";
            parametreEkle(satir1, satir2, satir3);
            myCon.Open();
            try
            {
                myPrmComd.ExecuteNonQuery();
            }
            finally
            {
                myCon.Close();
            }
        }
    }
}
