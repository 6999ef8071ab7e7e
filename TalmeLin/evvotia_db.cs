/*
 * Wraps one ODBC data source behind methods that read, update and reshape the albil, albile,
 * albila, albilst and satbil tables, plus some stock, company and lookup tables. The constructor
 * reads a DSN name from a local bag.mdb file and points a shared static connection at it. Every
 * later call reuses that one connection, one command and one data adapter. Query methods set the
 * command text, bind positional values through parametreler, and let the adapter refill a static
 * DataTable that they hand back. Write methods open the connection, run a non-query and close it,
 * while the olustur methods add columns and indexes and ignore errors.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data.Odbc;
using System.Data;
using System.Data.OleDb;
using System.Windows.Forms;
using zendeza;

namespace TalmeLin
{
    /// <summary>
    /// Apart from the OLE DB pair the constructor uses, all state here is static, so every instance
    /// shares the same connection, command, adapter and result tables, and a table returned to one
    /// caller can be refilled by a call from any other instance.
    /// </summary>
    class evvotia_db
    {
        /// <summary>
        /// Its connection string is set only by the constructor, so methods called before any
        /// instance exists have no data source to use. Fill opens and closes a closed connection on
        /// its own, which is why the select methods never call Open while the non-query methods
        /// open and close it themselves.
        /// </summary>
        private static OdbcConnection myCon = new OdbcConnection();
        /// <summary>
        /// Every statement runs through this one command, and each method overwrites CommandText
        /// just before it runs. Methods that bind no values do not clear Parameters, so values left
        /// by the previous call stay attached to the command.
        /// </summary>
        private static OdbcCommand myComd = new OdbcCommand();
        /// <summary>
        /// SelectCommand is reassigned to myComd before each Fill, so the adapter always runs
        /// whatever text the current method has just set.
        /// </summary>
        private static OdbcDataAdapter myAdapt = new OdbcDataAdapter();
        private static DataTable alisekle_dt = new DataTable();
        private static DataTable sirket_dt = new DataTable();
        private static DataTable otoyedek_dt = new DataTable();
        /// <summary>
        /// Shared by tumsatbil, satbile, satbilh, satbilmg, satbilmy, satbilb, gunsatbil and
        /// satbilara; each of them clears the rows of this same object and refills it.
        /// </summary>
        private static DataTable satbil_dt = new DataTable();
        private static DataTable albilag_dt = new DataTable();
        /// <summary>
        /// Filled both by kok and by albil, so calling either one replaces the rows the other
        /// returned.
        /// </summary>
        private static DataTable albil_dt = new DataTable();
        private static DataTable albilgf_dt = new DataTable();
        /// <summary>
        /// Filled both by grpalbilyy and by grpalbil.
        /// </summary>
        private static DataTable albilgr_dt = new DataTable();
        private static DataTable albilgrpy_dt = new DataTable();
        private static DataTable albilgrx_dt = new DataTable();
        private static DataTable firmak_dt = new DataTable();
        private static DataTable firmaara_dt = new DataTable();
        private static DataTable bidkontrol_dt = new DataTable();
        private static DataTable albilekont_dt = new DataTable();
        private static DataTable albilx_dt = new DataTable();
        /// <summary>
        /// Shared by albilkp, albilks, albilps, albilkps, albilaa, albilk, albilp, albilgg, albila
        /// and albilag. Only rows are cleared between calls, so columns that one query added to the
        /// schema stay when another query fills the table, and show up there as empty columns.
        /// </summary>
        private static DataTable albila_dt = new DataTable();
        private static DataTable albilstt_dt = new DataTable();
        private static DataTable albils_dt = new DataTable();
        /// <summary>
        /// Receives the results of the UPDATE statements in stkknt, satbilstr, albilstrk and
        /// albilstr. An UPDATE returns no result set, so no rows are added.
        /// </summary>
        private static DataTable albilstr_dt = new DataTable();
        private static DataTable guncel_dt = new DataTable();
        private static DataTable mab_dt = new DataTable();
        private static DataTable gun_dt = new DataTable();
        private static DataTable albile_dt = new DataTable();
        /// <summary>
        /// Filled both by albilst, with grouped counts, and by albilsta, with single karekod rows.
        /// </summary>
        private static DataTable albilst_dt = new DataTable();
        private static DataTable uretim_dt = new DataTable();
        /// <summary>
        /// Shared by satbilgrp(), albilegrpk and albilegrp, which all return a single barkod
        /// column.
        /// </summary>
        private static DataTable albilegrp_dt = new DataTable();
        private static DataTable islemkodekle_dt = new DataTable();
        private static DataTable rehbersekle_dt = new DataTable();

        /// <summary>
        /// Set by albilegrpk to the first line of gld.txt, and read by albilstrk as its gln filter.
        /// Because it is static it carries across instances. Until albilegrpk runs it is null,
        /// which parametreler sends as an empty string.
        /// </summary>
        public static string yazi;
        /// <summary>
        /// Set by albilegrpk to the first line of glk.txt.
        /// </summary>
        public static string yazi1;
        private static DataTable albilg_dt = new DataTable();
        private static DataTable albilgrp_dt = new DataTable();
        private static DataTable albilf_dt = new DataTable();
        private static DataTable fark_dt = new DataTable();
        /// <summary>
        /// Receives the output of the DELETE statements in deletealbile and stkknt1, so it comes
        /// back without rows.
        /// </summary>
        private static DataTable farka_dt = new DataTable();
        private static DataTable farkde_dt = new DataTable();
        /// <summary>
        /// Shared by iadegrp, satbilgrph, satbilgrphe and satbilgrp(string). Depending on the
        /// branch taken, the column set differs from one call to the next.
        /// </summary>
        private static DataTable satbilgrp_dt = new DataTable();
        private static DataTable deakgrp_dt = new DataTable();
        private static DataTable ilkstokgrp_dt = new DataTable();
        /// <summary>
        /// Shared by satbilayr, satbilayrhe and satbilayrh.
        /// </summary>
        private static DataTable satbilayr_dt = new DataTable();
        private static DataTable satbilayrd_dt = new DataTable();
        private static DataTable ilkstokayr_dt = new DataTable();
        private static DataTable faturatopbildir_dt = new DataTable();
        private static DataTable faturatopbildirme_dt = new DataTable();
        private static DataTable faturatop_dt = new DataTable();
        private static DataTable muhtoplam_dt = new DataTable();
        private static DataTable fatuara_dt = new DataTable();
        private static DataTable faturaDetay_dt = new DataTable();
        private static DataTable alislar_dt = new DataTable();
        private static DataTable stokkartiara_dt = new DataTable();
        private static DataTable firmakartiara_dt = new DataTable();

        /// <summary>
        /// Used only by the constructor to read the DSN name from bag.mdb. Unlike the ODBC members,
        /// these are per instance.
        /// </summary>
        OleDbConnection oleCon = new OleDbConnection();
        OleDbCommand oleComd = new OleDbCommand();
        /// <summary>
        /// Each new instance repeats the lookup and rewrites the shared ODBC connection string, so
        /// all instances end up using the DSN read last.
        /// </summary>
        public evvotia_db()
        {
            
            string dsnname = "";      
            // bag.mdb is looked up in the folder of the running executable. If the file is
            // missing, Open throws and no instance is created.
            oleCon.ConnectionString ="Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + System.Windows.Forms.Application.StartupPath + "\\bag.mdb;User Id=admin;Password=;";
            oleComd.Connection = oleCon;           
            oleCon.Open();
            oleComd.CommandText = "SELECT * FROM bag";
            // ExecuteScalar yields the first column of the first row of bag. If bag is empty it
            // returns null and ToString throws, so the first row must hold the DSN name.
            dsnname = oleComd.ExecuteScalar().ToString();
            oleCon.Close();
            // A DSN name such as x gives "DSN=x". Setting ConnectionString works only while the
            // shared connection is closed, which holds between calls here because every method
            // closes it again.
            myCon.ConnectionString = "DSN="+ dsnname;
          
            myComd.Connection = myCon;
        }

        /// <summary>
        /// ODBC ignores the "?" names and binds parameters by position, so the values must come in
        /// the same order as the question marks in the current CommandText. For example,
        /// parametreler(a, b) on "where x=? and y=?" binds a to x and b to y.
        /// </summary>
        private static void parametreler(params string[] degerler)
        {
            // Clearing first stops values from the previous statement from shifting the positions
            // of the new ones.
            myComd.Parameters.Clear();
            foreach (string deger in degerler)
            {
                // A null argument becomes an empty string, so a null never reaches the database as
                // DBNull.
                myComd.Parameters.AddWithValue("?", deger ?? "");
            }
        }

        /// <summary>
        /// Returns albil rows whose bid has no albile row, newest btarih first. The GROUP BY inside
        /// NOT EXISTS does not change which rows match.
        /// </summary>
        public DataTable fark()
        {

            fark_dt.Rows.Clear();

            myComd.CommandText = "select * from albil where not exists (select * from albile where albile.bid = albil.bid group by albile.bid) order by btarih desc";

            myAdapt.SelectCommand = myComd;
            myAdapt.Fill(fark_dt);

            return fark_dt;
        }
        /// <summary>
        /// Deletes every albile row whose karekod also appears in albila. Running a DELETE through
        /// Fill executes it but yields no result set, so the returned table has no rows.
        /// </summary>
        public DataTable deletealbile()
        {

            farka_dt.Rows.Clear();

            // Wrapping the inner select in the derived table t lets the statement read albile
            // while deleting from it, which some SQL engines otherwise refuse.
            myComd.CommandText = "delete from albile where karekod  in (select karekod from (select  albila.karekod from albila,albile where albila.karekod = albile.karekod group by albila.karekod) as t)";

            myAdapt.SelectCommand = myComd;
            myAdapt.Fill(farka_dt);

            return farka_dt;
        }
        /// <summary>
        /// Reads only the kok column of otoyedek, into the same table that albil() fills.
        /// </summary>
        public DataTable kok()
        {
            albil_dt.Rows.Clear();
            myComd.CommandText = "select kok from otoyedek ";
            myAdapt.SelectCommand = myComd;
            myAdapt.Fill(albil_dt);
            return albil_dt;
        }
        /// <summary>
        /// Returns every albil row, newest btarih first.
        /// </summary>
        public DataTable albil()
        {
            albil_dt.Rows.Clear();
            
            myComd.CommandText = "select * from albil order by btarih desc";
            myAdapt.SelectCommand = myComd;
            myAdapt.Fill(albil_dt);
            return albil_dt;
        }
        /// <summary>
        /// Reads the tbsadres column of otoyedek.
        /// </summary>
        public DataTable guncelle()
        {
            guncel_dt.Rows.Clear();
            myComd.CommandText = "select tbsadres from otoyedek ";
            myAdapt.SelectCommand = myComd;
            myAdapt.Fill(guncel_dt);
            return guncel_dt;
        }
        /// <summary>
        /// Returns one row per distinct ad, barkod, firma and belge in albile, with the group's row
        /// count. count(barkod) skips rows whose barkod is null.
        /// </summary>
        public DataTable albilgf()
        {
            albilgf_dt.Rows.Clear();
            myComd.CommandText = "select ad,barkod,firma,belge,count(barkod) from albile group by ad,barkod,firma,belge";
            myAdapt.SelectCommand = myComd;
            myAdapt.Fill(albilgf_dt);
            return albilgf_dt;
        }
        /// <summary>
        /// Counts albila rows per ad and barkod.
        /// </summary>
        public DataTable albilg()
        {
            albilg_dt.Rows.Clear();
            myComd.CommandText = "select ad,barkod,count(barkod) from albila group by ad,barkod";
            myAdapt.SelectCommand = myComd;
            myAdapt.Fill(albilg_dt);
            return albilg_dt;
        }
        /// <summary>
        /// Returns the distinct gln1 values of albile into the table grpalbil also fills.
        /// </summary>
        public DataTable grpalbilyy()
        {
            albilgr_dt.Rows.Clear();
            myComd.CommandText = "select gln1 from albile group by gln1";
            myAdapt.SelectCommand = myComd;
            myAdapt.Fill(albilgr_dt);
            return albilgr_dt;
        }
        /// <summary>
        /// Returns the distinct gonfirma values of albil.
        /// </summary>
        public DataTable grpalbil()
        {
            albilgr_dt.Rows.Clear();
            myComd.CommandText = "select gonfirma from albil group by gonfirma";
            myAdapt.SelectCommand = myComd;
            myAdapt.Fill(albilgr_dt);
            return albilgr_dt;
        }
        /// <summary>
        /// Returns the distinct gonfirma values of albilx.
        /// </summary>
        public DataTable grpalbilx()
        {
            albilgrx_dt.Rows.Clear();
            myComd.CommandText = "select gonfirma from albilx group by gonfirma";
            myAdapt.SelectCommand = myComd;
            myAdapt.Fill(albilgrx_dt);
            return albilgrx_dt;
        }
        /// <summary>
        /// Returns the distinct barkod values of albila.
        /// </summary>
        public DataTable grpalbila()
        {
            albilgrp_dt.Rows.Clear();
            myComd.CommandText = "select barkod from albila group by barkod";
            myAdapt.SelectCommand = myComd;
            myAdapt.Fill(albilgrp_dt);
            return albilgrp_dt;
        }
        /// <summary>
        /// Returns the distinct barkod values of albile.
        /// </summary>
        public DataTable grpalbily()
        {
            albilgrpy_dt.Rows.Clear();
            myComd.CommandText = "select barkod from albile group by barkod";
            myAdapt.SelectCommand = myComd;
            myAdapt.Fill(albilgrpy_dt);
            return albilgrpy_dt;
        }
        /// <summary>
        /// Exact match on firadi in firmag. An empty result means no row carries that name exactly;
        /// firmaara does the partial match.
        /// </summary>
        public DataTable firmak(string firadi)
        {
            firmak_dt.Rows.Clear();
            myComd.CommandText = "select firadi from firmag where firadi=?";
            parametreler(firadi);
            myAdapt.SelectCommand = myComd;
            myAdapt.Fill(firmak_dt);
            return firmak_dt;
        }
        /// <summary>
        /// Returns the almal lines whose seri equals the argument.
        /// </summary>
        public DataTable albilf(string seri)
        {
            albilf_dt.Rows.Clear();
            myComd.CommandText = "select faturano,kctarih,kcfiradi,kcbarkod,sarjn,seri from almal where seri=?";
            parametreler(seri);
            myAdapt.SelectCommand = myComd;
            myAdapt.Fill(albilf_dt);
            return albilf_dt;
        }
        /// <summary>
        /// Returns the mab card or cards whose barkod equals gtn, with the listed columns only.
        /// </summary>
        public DataTable mab(string gtn)
        {
            mab_dt.Rows.Clear();
            myComd.CommandText = "select barkod,malad,malkod,grub,kdv,s1,s2,s3,birim,aktif,firma,fkod,reyon,urt,zar,bakl,formul,krtk,ksf,dr,alfiy from mab where barkod=?";
            parametreler(gtn);
            myAdapt.SelectCommand = myComd;
            myAdapt.Fill(mab_dt);
            return mab_dt;
        }
        /// <summary>
        /// Reads the abg column of otoyedek; olusturj adds that column with a default of 30.
        /// </summary>
        public DataTable gun()
        {
            gun_dt.Rows.Clear();
            myComd.CommandText = "select abg from otoyedek";
            myAdapt.SelectCommand = myComd;
            myAdapt.Fill(gun_dt);
            return gun_dt;
        }
        /// <summary>
        /// Returns every albilx row, newest btarih first.
        /// </summary>
        public DataTable albilx()
        {
            albilx_dt.Rows.Clear();
            myComd.CommandText = "select * from albilx order by btarih desc";
            myAdapt.SelectCommand = myComd;
            myAdapt.Fill(albilx_dt);
            return albilx_dt;
        }
        /// <summary>
        /// Counts albila rows per ad, barkod, koli and palet. Sorting is by sontarih, a column
        /// outside the grouping.
        /// </summary>
        public DataTable albilkp()
        {
            albila_dt.Rows.Clear();
            myComd.CommandText = "select ad,barkod,count(barkod),koli,palet from albila group by ad,barkod,koli,palet order by sontarih desc";
            myAdapt.SelectCommand = myComd;
            myAdapt.Fill(albila_dt);
            return albila_dt;
        }
        /// <summary>
        /// Same as albilkp, but grouped by sontarih and koli, so the same product splits into one
        /// row per sontarih and koli pair.
        /// </summary>
        public DataTable albilks()
        {
            albila_dt.Rows.Clear();
            myComd.CommandText = "select ad,barkod,count(barkod),sontarih,koli from albila group by ad,barkod,sontarih,koli order by sontarih desc";
            myAdapt.SelectCommand = myComd;
            myAdapt.Fill(albila_dt);
            return albila_dt;
        }
        /// <summary>
        /// Grouped by sontarih and palet.
        /// </summary>
        public DataTable albilps()
        {
            albila_dt.Rows.Clear();
            myComd.CommandText = "select ad,barkod,count(barkod),sontarih,palet from albila group by ad,barkod,sontarih,palet order by sontarih desc";
            myAdapt.SelectCommand = myComd;
            myAdapt.Fill(albila_dt);
            return albila_dt;
        }
        /// <summary>
        /// Grouped by sontarih, koli and palet together, giving the finest split of the albila
        /// counts.
        /// </summary>
        public DataTable albilkps()
        {
            albila_dt.Rows.Clear();
            myComd.CommandText = "select ad,barkod,count(barkod),sontarih,koli,palet from albila group by ad,barkod,sontarih,koli,palet order by sontarih desc";
            myAdapt.SelectCommand = myComd;
            myAdapt.Fill(albila_dt);
            return albila_dt;
        }
        /// <summary>
        /// Counts per ad and barkod only, sorted by sontarih outside the grouping.
        /// </summary>
        public DataTable albilaa()
        {
            albila_dt.Rows.Clear();
            myComd.CommandText = "select ad,barkod,count(barkod) from albila group by ad,barkod order by sontarih desc";
            myAdapt.SelectCommand = myComd;
            myAdapt.Fill(albila_dt);
            return albila_dt;
        }
        /// <summary>
        /// Grouped by koli, without sontarih.
        /// </summary>
        public DataTable albilk()
        {
            albila_dt.Rows.Clear();
            myComd.CommandText = "select ad,barkod,count(barkod),koli from albila group by ad,barkod,koli order by sontarih desc";
            myAdapt.SelectCommand = myComd;
            myAdapt.Fill(albila_dt);
            return albila_dt;
        }
        /// <summary>
        /// Grouped by palet, without sontarih.
        /// </summary>
        public DataTable albilp()
        {
            albila_dt.Rows.Clear();
            myComd.CommandText = "select ad,barkod,count(barkod),palet from albila group by ad,barkod,palet order by sontarih desc";
            myAdapt.SelectCommand = myComd;
            myAdapt.Fill(albila_dt);
            return albila_dt;
        }
        /// <summary>
        /// Grouped by sontarih, without koli or palet.
        /// </summary>
        public DataTable albilgg()
        {
            albila_dt.Rows.Clear();
            myComd.CommandText = "select ad,barkod,count(barkod),sontarih from albila group by ad,barkod,sontarih order by sontarih desc";
            myAdapt.SelectCommand = myComd;
            myAdapt.Fill(albila_dt);
            return albila_dt;
        }
        /// <summary>
        /// Returns every albila row, newest atarih first, into the shared albila_dt.
        /// </summary>
        public DataTable albila()
        {
            albila_dt.Rows.Clear();
            myComd.CommandText = "select * from albila order by atarih desc";
            myAdapt.SelectCommand = myComd;
            myAdapt.Fill(albila_dt);
            return albila_dt;
        }
        /// <summary>
        /// Returns every row of sirket.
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
        /// Returns every row of otoyedek.
        /// </summary>
        public DataTable otoyedek()
        {
            otoyedek_dt.Rows.Clear();
            myComd.CommandText = "SELECT  * FROM otoyedek";
            myAdapt.SelectCommand = myComd;
            myAdapt.Fill(otoyedek_dt);
            return otoyedek_dt;
        }
        /// <summary>
        /// ldrt is raw SQL pasted after WHERE, not a bound value, so it must be a complete
        /// condition on satbil columns. Rows come newest starih first, with ties broken by bid
        /// descending.
        /// </summary>
        public DataTable tumsatbil(string ldrt)
        {
            satbil_dt.Rows.Clear();
            // An empty ldrt drops the WHERE clause and returns every satbil row.
            if (ldrt == "")
            {
                myComd.CommandText = "select starih,mno,idtaxno,mad,msoy,ad,fisno,durum,barkod,seri,lot,karekod,sontarih,palet,koli,bid,pd,islemkod,hatam from satbil  order by starih desc, bid desc";
            }
            else
            {
                myComd.CommandText = "select starih,mno,idtaxno,mad,msoy,ad,fisno,durum,barkod,seri,lot,karekod,sontarih,palet,koli,bid,pd,islemkod,hatam from satbil where "+ldrt+" order by starih desc, bid desc";
            }
            myAdapt.SelectCommand = myComd;
            myAdapt.Fill(satbil_dt);
            return satbil_dt;
        }
        /// <summary>
        /// Returns rows that match ldrt and have durum E or BE. There is no empty case here: an
        /// empty ldrt leaves "( and durum='E')", which the database rejects.
        /// </summary>
        public DataTable satbile(string ldrt)
        {
            satbil_dt.Rows.Clear();

            // ldrt is repeated inside each parenthesised branch, so it must be a condition that
            // stands on its own.
            myComd.CommandText = "select starih,mno,idtaxno,mad,msoy,ad,fisno,durum,barkod,seri,lot,karekod,sontarih,palet,koli,bid,pd,islemkod,hatam from satbil where ("+ldrt+ " and durum='E') or ("+ldrt+ " and  durum='BE') order by starih desc, bid desc";
            myAdapt.SelectCommand = myComd;
            myAdapt.Fill(satbil_dt);
            return satbil_dt;
        }
        /// <summary>
        /// Returns every satbil row with durum H, newest starih first.
        /// </summary>
        public DataTable satbilh(string ldrt)
        {
            satbil_dt.Rows.Clear();
          
            myComd.CommandText = "select starih,mno,idtaxno,mad,msoy,ad,fisno,durum,barkod,seri,lot,karekod,sontarih,palet,koli,bid,pd,islemkod,hatam from satbil where durum='H' order by starih desc, bid desc";
            myAdapt.SelectCommand = myComd;
            myAdapt.Fill(satbil_dt);
            return satbil_dt;
        }
        /// <summary>
        /// Returns rows that match ldrt with durum F and sontarih before today, or durum BE and
        /// sontarih on or before today.
        /// </summary>
        public DataTable satbilmg(string ldrt)
        {
            // Builds today as year-month-day without zero padding, so month 3 and day 7 come out
            // as "-3-7", not "-03-07". The string is pasted as a quoted literal, and how it
            // compares with sontarih depends on how the database converts it.
            string tr = DateTime.Now.Year.ToString() + "-" + DateTime.Now.Month.ToString() + "-" + DateTime.Now.Day.ToString();
            satbil_dt.Rows.Clear();

            // AND binds tighter than OR, so this reads (ldrt and F and before today) or (ldrt and
            // BE and up to today). That is why ldrt appears in both halves.
            myComd.CommandText = "select starih,mno,idtaxno,mad,msoy,ad,fisno,durum,barkod,seri,lot,karekod,sontarih,palet,koli,bid,pd,islemkod,hatam from satbil where " + ldrt + " and durum='F' and sontarih<'"+tr+"'  or " + ldrt + " and  durum='BE'  and sontarih<='"+tr+"' order by starih desc, bid desc";
            myAdapt.SelectCommand = myComd;
            myAdapt.Fill(satbil_dt);
            return satbil_dt;
        }
        /// <summary>
        /// Same as satbilmg, except that F rows also match when sontarih equals today.
        /// </summary>
        public DataTable satbilmy(string ldrt)
        {
            string tr = DateTime.Now.Year.ToString() + "-" + DateTime.Now.Month.ToString() + "-" + DateTime.Now.Day.ToString();
            satbil_dt.Rows.Clear();
            myComd.CommandText = "select starih,mno,idtaxno,mad,msoy,ad,fisno,durum,barkod,seri,lot,karekod,sontarih,palet,koli,bid,pd,islemkod,hatam from satbil where " + ldrt + " and durum='F' and sontarih<='"+tr+"'  or " + ldrt + " and  durum='BE'  and sontarih<='"+tr+"' order by starih desc, bid desc";
            myAdapt.SelectCommand = myComd;
            myAdapt.Fill(satbil_dt);
            return satbil_dt;
        }
        /// <summary>
        /// Returns rows that match ldrt, have durum F, C, H, R or B, and have sontarih today or
        /// later. Each OR branch repeats ldrt and the date test, because a single condition outside
        /// would bind only to the first branch.
        /// </summary>
        public DataTable satbilb(string ldrt)
        {
            string tr = DateTime.Now.Year.ToString() + "-" + DateTime.Now.Month.ToString() + "-" + DateTime.Now.Day.ToString();
            satbil_dt.Rows.Clear();
            myComd.CommandText = "select starih,mno,idtaxno,mad,msoy,ad,fisno,durum,barkod,seri,lot,karekod,sontarih,palet,koli,bid,pd,islemkod,hatam from satbil where ("+ldrt+ " and durum='F'  and sontarih>='"+tr+"') or ("+ldrt+" and durum='C'  and sontarih>='"+tr+"') or ("+ldrt+" and durum='H'  and sontarih>='"+tr+"') or ("+ldrt+" and durum='R'  and sontarih>='"+tr+"') or ("+ldrt+" and durum='B'  and sontarih>='"+tr+"') order by starih desc, bid desc";
            myAdapt.SelectCommand = myComd;
            myAdapt.Fill(satbil_dt);
            return satbil_dt;
        }
        /// <summary>
        /// Returns albile rows not marked D, whose sontarih lies between trh and trh1 inclusive and
        /// whose karekod is absent from satbil, earliest sontarih first. deakgrp runs the same
        /// query into another table.
        /// </summary>
        public DataTable deaktivasyon(string trh,string trh1)
        {
            farkde_dt.Rows.Clear();
            // If any satbil row has a null karekod, NOT IN matches nothing and the result is
            // empty.
            myComd.CommandText = "select ad,barkod,seri,lot,karekod,urettarih,sontarih,palet,koli,belge from albile where  durum<>'D' and sontarih between ? and ? and karekod NOT IN (select karekod from satbil) order by sontarih";
            parametreler(trh, trh1);
            myAdapt.SelectCommand = myComd;
            myAdapt.Fill(farkde_dt);
            return farkde_dt;
        }
        /// <summary>
        /// Returns every albile row.
        /// </summary>
        public DataTable albile()
        {
            albile_dt.Rows.Clear();
            myComd.CommandText = "select *from albile";
            myAdapt.SelectCommand = myComd;
            myAdapt.Fill(albile_dt);
            return albile_dt;
        }
        /// <summary>
        /// Returns albile rows with the given karekod. Any exception is swallowed and the shared
        /// table is returned as it stands, so a failed lookup with nothing filled looks like a
        /// karekod that is not present.
        /// </summary>
        public DataTable albilekont(string karekod)
        {
            try
            {
                albilekont_dt.Rows.Clear();
                myComd.CommandText = "select *from albile where karekod=?";
                parametreler(karekod);
                myAdapt.SelectCommand = myComd;
                myAdapt.Fill(albilekont_dt);
                return albilekont_dt;
            }
            catch
            {
                // Whatever rows Fill had added before the failure are returned.
                return albilekont_dt;
            }
        }
        /// <summary>
        /// Returns the albile rows whose bid equals the argument; an empty table means no row has
        /// that bid.
        /// </summary>
        public DataTable bidkontrol(string bid)
        {
            bidkontrol_dt.Rows.Clear();
            
                myComd.CommandText = "select *from albile where bid=?";
                parametreler(bid);
                myAdapt.SelectCommand = myComd;
                myAdapt.Fill(bidkontrol_dt);
                return bidkontrol_dt;
           
        }
        /// <summary>
        /// Deletes albila rows whose karekod also appears in albilaa, using the same derived-table
        /// wrapping and Fill pattern as deletealbile.
        /// </summary>
        public DataTable stkknt1()
        {

            farka_dt.Rows.Clear();

            myComd.CommandText = "delete from albila where karekod  in (select karekod from (select  albilaa.karekod from albilaa,albila where albilaa.karekod = albila.karekod group by albilaa.karekod) as t)";
            myAdapt.SelectCommand = myComd;
            myAdapt.Fill(farka_dt);

            return farka_dt;
        }
        /// <summary>
        /// Sets durum E on every albile row whose karekod has no match in albilst. Rows already in
        /// albilst are left untouched; albilstr also marks those Y.
        /// </summary>
        public DataTable stkknt()
        {

            albilstr_dt.Rows.Clear();
            myComd.CommandText = "update albile set durum='E' where karekod NOT in (select karekod from (select  albilst.karekod from albilst,albile where albilst.karekod = albile.karekod group by albilst.karekod) as t)";
      

            myAdapt.SelectCommand = myComd;
            myAdapt.Fill(albilstr_dt);
            return albilstr_dt;
        }
        /// <summary>
        /// Sets durum E on every satbil row whose karekod is absent from albilst.
        /// </summary>
        public DataTable satbilstr()
        {

            albilstr_dt.Rows.Clear();
            myComd.CommandText = "update satbil set durum='E' where karekod NOT in (select karekod from (select  albilst.karekod from albilst,satbil where albilst.karekod = satbil.karekod group by albilst.karekod) as t)";


            myAdapt.SelectCommand = myComd;
            myAdapt.Fill(albilstr_dt);
            return albilstr_dt;
        }
        /// <summary>
        /// Runs two passes limited to albile rows whose gln equals yazi: first E for karekods
        /// missing from albilst, then Y for those present. For example, if albilst holds only k1,
        /// rows k1 and k2 of that gln end as Y and E. yazi comes from albilegrpk.
        /// </summary>
        public DataTable albilstrk()
        {

            albilstr_dt.Rows.Clear();
            myComd.CommandText = "update albile set durum='E' where karekod NOT in (select karekod from (select  albilst.karekod from albilst,albile where albilst.karekod = albile.karekod group by albilst.karekod) as t) and  gln=?";
            parametreler(yazi);

            myAdapt.SelectCommand = myComd;
            myAdapt.Fill(albilstr_dt);

            // Y runs after E, so a row matched by both passes cannot occur; the two karekod tests
            // are complements.
            myComd.CommandText = "update albile set durum='Y' where karekod in (select karekod from (select  albilst.karekod from albilst,albile where albilst.karekod = albile.karekod group by albilst.karekod) as t)  and  gln=?";
            parametreler(yazi);

            myAdapt.SelectCommand = myComd;
            myAdapt.Fill(albilstr_dt);

            return albilstr_dt;
        }
        /// <summary>
        /// Same two passes as albilstrk, but over all of albile with no gln filter.
        /// </summary>
        public DataTable albilstr()
        {
            albilstr_dt.Rows.Clear();
            myComd.CommandText = "update albile set durum='E' where karekod NOT in (select karekod from (select  albilst.karekod from albilst,albile where albilst.karekod = albile.karekod group by albilst.karekod) as t)";

            myAdapt.SelectCommand = myComd;
            myAdapt.Fill(albilstr_dt);

            // No parametreler call here, so the command runs with no parameter bound and needs no
            // placeholder.
            myComd.CommandText = "update albile set durum='Y' where karekod in (select karekod from (select  albilst.karekod from albilst,albile where albilst.karekod = albile.karekod group by albilst.karekod) as t)";

            myAdapt.SelectCommand = myComd;
            myAdapt.Fill(albilstr_dt);

            return albilstr_dt;
        }
        /// <summary>
        /// Counts albilst karekods per ad and barkod.
        /// </summary>
        public DataTable albilst()
        {
            albilst_dt.Rows.Clear();
            myComd.CommandText = "select ad,barkod,count(karekod) from albilst group by ad,barkod";
            myAdapt.SelectCommand = myComd;
            myAdapt.Fill(albilst_dt);
            return albilst_dt;
        }
        /// <summary>
        /// Returns one cell holding the total number of non-null karekods in albilst.
        /// </summary>
        public DataTable albilstt()
        {
            albilstt_dt.Rows.Clear();
            myComd.CommandText = "select count(karekod) from albilst";
            myAdapt.SelectCommand = myComd;
            myAdapt.Fill(albilstt_dt);
            return albilstt_dt;
        }
        /// <summary>
        /// Lists the albilst rows for one barkod, into the table albilst() also fills.
        /// </summary>
        public DataTable albilsta(string barkod)
        {
            albilst_dt.Rows.Clear();
            myComd.CommandText = "select ad,barkod,karekod from albilst where barkod=?";
            parametreler(barkod);
            myAdapt.SelectCommand = myComd;
            myAdapt.Fill(albilst_dt);
            return albilst_dt;
        }
      
        /// <summary>
        /// Turns a flat JSON array of objects into a DataTable of string columns by splitting text,
        /// without a JSON parser. For example, [{"a":"1","b":"2"},{"a":"3","b":"4"}] gives columns
        /// a and b and rows (1,2) and (3,4). Nested objects or arrays, and values containing
        /// commas, braces, brackets or the sequence },{, are cut at those characters.
        /// </summary>
        public DataTable ConvertJsonToDatatable(string jsonString)
        {
            DataTable dt = new DataTable();
            // Removing every [ and ] and splitting on },{ leaves one piece per object. In the
            // example the pieces are {"a":"1","b":"2" and "a":"3","b":"4"}; the stray braces are
            // stripped below.
            string[] jsonStringArray = System.Text.RegularExpressions.Regex.Split(jsonString.Replace("[", "").Replace("]", ""), "},{");
            List<string> ColumnsName = new List<string>();
            foreach (string jSA in jsonStringArray)
            {
                string[] jsonStringData = System.Text.RegularExpressions.Regex.Split(jSA.Replace("{", "").Replace("}", ""), ",");
                foreach (string ColumnsNameData in jsonStringData)
                {
                    try
                    {
                        int idx = ColumnsNameData.IndexOf(":");
                        // Substring(0, idx - 1) drops the character just before the colon, which
                        // is the closing quote of a quoted key. For "a":"1", idx is 3 and the
                        // result is "a, whose remaining quote is removed on add. An unquoted key
                        // such as a:1 loses its last letter instead.
                        string ColumnsNameString = ColumnsNameData.Substring(0, idx - 1);
                        // A key repeated within the first object reaches the list twice, because
                        // this test compares the name still carrying its opening quote.
                        // Columns.Add below then throws DuplicateNameException.
                        if (!ColumnsName.Contains(ColumnsNameString))
                        {
                            ColumnsName.Add(ColumnsNameString.Replace("\"", ""));
                        }
                    }
                    catch (Exception ex)
                    {
                        // Any fragment of the first object without a colon aborts the whole
                        // conversion, with the fragment in the message. An empty input string ends
                        // up here, since its only fragment is empty.
                        throw new Exception(string.Format("Error Parsing Column Name : {0}", ColumnsNameData));
                    }

                }
                // Column names come from the first object only; keys that first appear in later
                // objects get no column.
                break;
            }
            foreach (string AddColumnName in ColumnsName)
            {
                dt.Columns.Add(AddColumnName);
            }
            // Every object, including the first, is read again to make the rows.
            foreach (string jSA in jsonStringArray)
            {
                string[] RowData = System.Text.RegularExpressions.Regex.Split(jSA.Replace("{", "").Replace("}", ""), ",");
                DataRow nr = dt.NewRow();
                foreach (string rowData in RowData)
                {
                    try
                    {
                        int idx = rowData.IndexOf(":");
                        string RowColumns = rowData.Substring(0, idx - 1).Replace("\"", "");
                        // The value is everything after the first colon, with quotes removed, so
                        // "t":"10:30" keeps 10:30 whole. The comma split above has already cut any
                        // value that contains a comma.
                        string RowDataString = rowData.Substring(idx + 1).Replace("\"", "");
                        nr[RowColumns] = RowDataString;
                    }
                    catch (Exception ex)
                    {
                        // Fragments without a colon, and keys with no matching column, throw and
                        // are skipped. That field stays DBNull while the row is still added.
                        continue;
                    }
                }
                // An object whose every field failed still adds a row, full of DBNull.
                dt.Rows.Add(nr);
            }

            return dt;
        }

        /// <summary>
        /// Returns the distinct barkod values of satbil into albilegrp_dt.
        /// </summary>
        public DataTable satbilgrp()
        {
            albilegrp_dt.Rows.Clear();
            myComd.CommandText = "select barkod from satbil group by barkod";
            myAdapt.SelectCommand = myComd;
            myAdapt.Fill(albilegrp_dt);
            return albilegrp_dt;
        }
        /// <summary>
        /// Loads the two static values from text files next to the executable, then returns the
        /// distinct barkod values of albile rows whose gln equals yazi. A missing file throws
        /// before any query runs.
        /// </summary>
        public DataTable albilegrpk()
        {
            // ReadLine returns null on an empty file, so yazi can be null and is then bound as an
            // empty string.
            string dosya = System.Windows.Forms.Application.StartupPath + "\\gld.txt";
            System.IO.FileStream fs = new System.IO.FileStream(dosya, System.IO.FileMode.Open, System.IO.FileAccess.Read);
            System.IO.StreamReader sr = new System.IO.StreamReader(fs);
            yazi = sr.ReadLine();

            dosya = System.Windows.Forms.Application.StartupPath + "\\glk.txt";
            System.IO.FileStream fsxy = new System.IO.FileStream(dosya, System.IO.FileMode.Open, System.IO.FileAccess.Read);
            System.IO.StreamReader srxy = new System.IO.StreamReader(fsxy);
            // yazi1 is only stored here; the query below uses yazi alone.
            yazi1 = srxy.ReadLine();

            sr.Close();
            fs.Close();

            // Clears and refills the table shared with satbilgrp() and albilegrp.
            albilegrp_dt.Rows.Clear();
            myComd.CommandText = "select barkod from albile where gln=?  group by barkod";
            parametreler(yazi);
            myAdapt.SelectCommand = myComd;
            myAdapt.Fill(albilegrp_dt);
            return albilegrp_dt;
        }
        /// <summary>
        /// Returns the distinct barkod values of all albile rows.
        /// </summary>
        public DataTable albilegrp()
        {
            albilegrp_dt.Rows.Clear();
            myComd.CommandText = "select barkod from albile group by barkod";
            myAdapt.SelectCommand = myComd;
            myAdapt.Fill(albilegrp_dt);
            return albilegrp_dt;
        }
        /// <summary>
        /// ' ' is a one-space literal, not the empty string that insertalbileg writes. Whether the
        /// two compare equal depends on the database's padding rules.
        /// </summary>
        public DataTable albils()
        {
            albils_dt.Rows.Clear();
            myComd.CommandText = "select * from albile where durum='Y' or durum=' ' or durum='S'";
            myAdapt.SelectCommand = myComd;
            myAdapt.Fill(albils_dt);
            return albils_dt;
        }
        /// <summary>
        /// Both bounds are inclusive, and the strings are bound as given, so their format has to be
        /// one the database can compare with starih.
        /// </summary>
        public DataTable gunsatbil(string tarihb, string tarihs)
        {
            satbil_dt.Rows.Clear();
            myComd.CommandText = "select starih,mno,idtaxno,mad,msoy,ad,fisno,durum,barkod,seri,lot,karekod,sontarih,palet,koli,bid,pd,islemkod,hatam from satbil where starih between ? and ? order by starih desc, bid desc";
            parametreler(tarihb, tarihs);
            myAdapt.SelectCommand = myComd;
            myAdapt.Fill(satbil_dt);
            return satbil_dt;
        }
        /// <summary>
        /// Returns one row per atarih, belge and firma among albile rows not marked A. ilkstokayr
        /// then lists the rows of one such group.
        /// </summary>
        public DataTable ilkstokgrp()
        {
            ilkstokgrp_dt.Rows.Clear();
            myComd.CommandText = "select atarih,belge,firma from albile where durum!='A' group by atarih,belge,firma";
            myAdapt.SelectCommand = myComd;
            myAdapt.Fill(ilkstokgrp_dt);
            return ilkstokgrp_dt;
        }

        /// <summary>
        /// Returns every row of albily.
        /// </summary>
        public DataTable uretim()
        {
            uretim_dt.Rows.Clear();
            myComd.CommandText = "select * from albily";
            myAdapt.SelectCommand = myComd;
            myAdapt.Fill(uretim_dt);
            return uretim_dt;
        }
        /// <summary>
        /// Takes the atarih and belge of one group from ilkstokgrp and returns that group's albile
        /// rows not marked A.
        /// </summary>
        public DataTable ilkstokayr(string trh,string belge)
        {
            ilkstokayr_dt.Rows.Clear();
            myComd.CommandText = "select barkod,seri,lot,karekod,urettarih,sontarih,palet,koli from albile where durum !='A' and atarih=? and belge=?";
            parametreler(trh, belge);
            myAdapt.SelectCommand = myComd;
            myAdapt.Fill(ilkstokayr_dt);
            return ilkstokayr_dt;
        }
        /// <summary>
        /// Same query as deaktivasyon, filled into deakgrp_dt, with the same null rule for NOT IN.
        /// </summary>
        public DataTable deakgrp(string btarih,string starih)
        {
            deakgrp_dt.Rows.Clear();
            myComd.CommandText = "select ad,barkod,seri,lot,karekod,urettarih,sontarih,palet,koli,belge from albile where durum<>'D' and sontarih between ? and ? and karekod NOT IN(select karekod from satbil) order by sontarih";
            parametreler(btarih, starih);
            myAdapt.SelectCommand = myComd;
            myAdapt.Fill(deakgrp_dt);
            return deakgrp_dt;
        }
        /// <summary>
        /// Returns receipt headers from satbil with durum E, C or R, newest first. A non-empty ldrt
        /// is ANDed into each branch as raw SQL.
        /// </summary>
        public DataTable iadegrp(string ldrt)
        {
            satbilgrp_dt.Rows.Clear();
            if (ldrt == "")
            {
                myComd.CommandText = "select starih,mno,idtaxno,fisno,durum from satbil where durum='E'  or durum='C'  or durum='R' group by starih,mno,idtaxno,fisno,durum order by starih desc";

            }
            else
            {
                myComd.CommandText = "select starih,mno,idtaxno,fisno,durum from satbil where ("+ldrt +" and durum='E') or ("+ldrt+" and durum='C')  or ("+ldrt+" and durum='R') group by starih,mno,idtaxno,fisno,durum order by starih desc";

            }
            myAdapt.SelectCommand = myComd;
            myAdapt.Fill(satbilgrp_dt);
            return satbilgrp_dt;
        }
        /// <summary>
        /// Returns receipt headers with durum F, B, C, R, BE or FE, newest starih first. When ldrt
        /// is not empty it is ANDed into every branch.
        /// </summary>
        public DataTable satbilgrph(string ldrt)
        {
            satbilgrp_dt.Rows.Clear();
            // satis.kok equal to "-1" selects queries that also return gln and keyno; otherwise
            // seri is returned.
            if (satis.kok == "-1")
            {
                if (ldrt == "")
                {
                    // seri is in the GROUP BY but not in the select list, so a header with two
                    // seri values comes back as two rows that look identical.
                    myComd.CommandText = "select starih,mno,idtaxno,fisno,durum,gln,keyno from satbil where durum='F'  or durum='B'  or durum='C'  or durum='R' or durum='BE'  or durum='FE' group by starih,mno,idtaxno,fisno,durum,seri,gln,keyno order by starih desc";

                }
                else
                {
                    myComd.CommandText = "select starih,mno,idtaxno,fisno,durum,gln,keyno from satbil where (" + ldrt + " and durum='F') or (" + ldrt + " and durum='B')  or (" + ldrt + " and durum='C')  or (" + ldrt + " and durum='R')  or (" + ldrt + " and durum='BE')  or (" + ldrt + " and durum='FE') group by starih,mno,idtaxno,fisno,durum,seri,gln,keyno order by starih desc";

                }
            }
            else
            {
                if (ldrt == "")
                {
                    myComd.CommandText = "select starih,mno,idtaxno,fisno,durum,seri from satbil where durum='F'  or durum='B'  or durum='C'  or durum='R' or durum='BE'  or durum='FE' group by starih,mno,idtaxno,fisno,durum,seri order by starih desc";

                }
                else
                {
                    myComd.CommandText = "select starih,mno,idtaxno,fisno,durum,seri from satbil where (" + ldrt + " and durum='F') or (" + ldrt + " and durum='B')  or (" + ldrt + " and durum='C')  or (" + ldrt + " and durum='R')  or (" + ldrt + " and durum='BE')  or (" + ldrt + " and durum='FE') group by starih,mno,idtaxno,fisno,durum,seri order by starih desc";

                }
            }
            myAdapt.SelectCommand = myComd;
            myAdapt.Fill(satbilgrp_dt);
            return satbilgrp_dt;
        }
        /// <summary>
        /// Returns headers with durum H, newest first. Here a non-empty ldrt is joined by a single
        /// AND, with no parentheses needed.
        /// </summary>
        public DataTable satbilgrphe(string ldrt)
        {
            satbilgrp_dt.Rows.Clear();
            if (ldrt == "")
            {
                myComd.CommandText = "select starih,mno,idtaxno,fisno,durum from satbil where durum='H' group by starih,mno,idtaxno,fisno,durum order by starih desc";

            }
            else
            {
                myComd.CommandText = "select starih,mno,idtaxno,fisno,durum from satbil where "+ldrt+" and durum='H'  group by starih,mno,idtaxno,fisno,durum order by starih desc";

            }
            myAdapt.SelectCommand = myComd;
            myAdapt.Fill(satbilgrp_dt);
            return satbilgrp_dt;
        }
       
        /// <summary>
        /// Works like satbilgrph but covers only F, B, C and R, with seri neither grouped nor
        /// selected.
        /// </summary>
        public DataTable satbilgrp(string ldrt)
        {
            satbilgrp_dt.Rows.Clear();
            // The same satis.kok test as in satbilgrph decides whether gln and keyno come back.
            if (satis.kok == "-1")
            {
                if (ldrt == "")
                {
                    myComd.CommandText = "select starih,mno,idtaxno,fisno,durum,gln,keyno from satbil where durum='F'  or durum='B'  or durum='C'  or durum='R' group by starih,mno,idtaxno,fisno,durum,gln,keyno order by starih desc";

                }
                else
                {
                    myComd.CommandText = "select starih,mno,idtaxno,fisno,durum,gln,keyno from satbil where ("+ldrt+ " and durum='F') or ("+ldrt+ " and durum='B')  or ("+ldrt+ " and durum='C')  or ("+ldrt+ " and durum='R') group by starih,mno,idtaxno,fisno,durum,gln,keyno order by starih desc";

                }
            }
            else
            {
                if (ldrt == "")
                {
                    myComd.CommandText = "select starih,mno,idtaxno,fisno,durum from satbil where durum='F'  or durum='B'  or durum='C'  or durum='R' group by starih,mno,idtaxno,fisno,durum order by starih desc";

                }
                else
                {
                    myComd.CommandText = "select starih,mno,idtaxno,fisno,durum from satbil where ("+ldrt+ " and durum='F') or ("+ldrt+ " and durum='B')  or ("+ldrt+" and durum='C')  or ("+ldrt+ " and durum='R') group by starih,mno,idtaxno,fisno,durum order by starih desc";

                }
            }
            myAdapt.SelectCommand = myComd;
            myAdapt.Fill(satbilgrp_dt);
            return satbilgrp_dt;
        }
        /// <summary>
        /// Returns the lines of one receipt, identified by starih, mno, idtaxno and fisno, whose
        /// durum is F, B, C or R.
        /// </summary>
        public DataTable satbilayr(string starih,string mno,string idtaxno,string fisno,string durum)
        {
            satbilayr_dt.Rows.Clear();
            myComd.CommandText = "select barkod,seri,lot,karekod,sontarih,palet,koli,bid,pd,islemkod,hatam from satbil where (starih=? and mno=? and idtaxno=? and fisno=? and durum='F'  and sontarih>=?) or (starih=? and mno=? and idtaxno=? and fisno=? and durum='B'  and sontarih>=?)  or (starih=? and mno=? and idtaxno=? and fisno=? and durum='C'  and sontarih>=?)  or (starih=? and mno=? and idtaxno=? and fisno=? and durum='R'  and sontarih>=?) order by starih desc";
            // Each of the four branches has five placeholders, so 20 values go in groups of
            // starih, mno, idtaxno, fisno, starih. The fifth value of each group fills
            // sontarih>=?, so sontarih is compared with starih itself.
            parametreler(starih, mno, idtaxno, fisno, starih, starih, mno, idtaxno, fisno, starih, starih, mno, idtaxno, fisno, starih, starih, mno, idtaxno, fisno, starih);
            myAdapt.SelectCommand = myComd;
            myAdapt.Fill(satbilayr_dt);
            return satbilayr_dt;
        }
        /// <summary>
        /// Returns the H lines of one receipt whose sontarih is today or later.
        /// </summary>
        public DataTable satbilayrhe(string starih, string mno, string idtaxno, string fisno, string durum)
        {
            string tr = DateTime.Now.Year.ToString() + "-" + DateTime.Now.Month.ToString() + "-" + DateTime.Now.Day.ToString();
            satbilayr_dt.Rows.Clear();
          
            // The date is pasted as a literal, so only four placeholders remain and four values
            // are bound.
            myComd.CommandText = "select barkod,seri,lot,karekod,sontarih,palet,koli,bid,pd,islemkod,hatam from satbil where starih=? and mno=? and idtaxno=? and fisno=? and durum='H'  and sontarih>='" + tr + "' order by starih desc";
            parametreler(starih, mno, idtaxno, fisno);
            myAdapt.SelectCommand = myComd;
            myAdapt.Fill(satbilayr_dt);
            return satbilayr_dt;
        }
        /// <summary>
        /// Covers six branches, for durum F, B, C, R, FE and BE, each limited to one seri and to
        /// sontarih today or later.
        /// </summary>
        public DataTable satbilayrh(string starih, string mno, string idtaxno, string fisno, string durum,string seri)
        {
            string tr = DateTime.Now.Year.ToString() + "-" + DateTime.Now.Month.ToString() + "-" + DateTime.Now.Day.ToString();
            satbilayr_dt.Rows.Clear();

            myComd.CommandText = "select barkod,seri,lot,karekod,sontarih,palet,koli,bid,pd,islemkod,hatam from satbil where starih=? and mno=? and idtaxno=? and fisno=? and durum='F' and seri=? and sontarih>='" + tr + "' or starih=? and mno=? and idtaxno=? and fisno=? and durum='B'  and sontarih>='" + tr + "' and seri=? or starih=? and mno=? and idtaxno=? and fisno=? and durum='C'  and sontarih>='" + tr + "' and seri=? or starih=? and mno=? and idtaxno=? and fisno=? and durum='R'  and sontarih>='" + tr + "'  and seri=?  or starih=? and mno=? and idtaxno=? and fisno=? and durum='FE'  and sontarih>='" + tr + "'  and seri=?  or starih=? and mno=? and idtaxno=? and fisno=? and durum='BE'  and sontarih>='" + tr + "'  and seri=? order by starih desc";
            // The date is a literal, so each branch has five placeholders, and 30 values are bound
            // as starih, mno, idtaxno, fisno, seri six times over. In the first branch seri=?
            // comes before the date test and in the others after it; either way it is the fifth
            // question mark of its branch.
            parametreler(starih, mno, idtaxno, fisno, seri, starih, mno, idtaxno, fisno, seri, starih, mno, idtaxno, fisno, seri, starih, mno, idtaxno, fisno, seri, starih, mno, idtaxno, fisno, seri, starih, mno, idtaxno, fisno, seri);
            myAdapt.SelectCommand = myComd;
            myAdapt.Fill(satbilayr_dt);
            return satbilayr_dt;
        }
        /// <summary>
        /// The binding order belge, btarih, starih matches the order of the three placeholders in
        /// the text.
        /// </summary>
        public DataTable satbilayrd(string btarih,string starih,string belge)
        {
            satbilayrd_dt.Rows.Clear();
            myComd.CommandText = "select barkod,seri,lot,karekod,sontarih,palet,koli,belge from albile where  durum<>'D' and belge=? and sontarih between ? and ? and karekod not in(select karekod from satbil) order by sontarih";
            parametreler(belge, btarih, starih);
            myAdapt.SelectCommand = myComd;
            myAdapt.Fill(satbilayrd_dt);
            return satbilayrd_dt;
        }
        /// <summary>
        /// arakrt is pasted in as a column name and aracvp is bound as its value; for example,
        /// arakrt barkod gives "where barkod=?". A non-empty ldrt is ANDed in front as raw SQL.
        /// </summary>
        public DataTable satbilara(string ldrt,string arakrt, string aracvp)
        {
            satbil_dt.Rows.Clear();
            if (ldrt == "")
            {
                myComd.CommandText = "select starih,mno,idtaxno,mad,msoy,ad,fisno,durum,barkod,seri,lot,karekod,sontarih,palet,koli,bid,pd,islemkod,hatam from satbil where " + arakrt + "=?  order by starih desc, bid desc";
            }
            else
            {
                myComd.CommandText = "select starih,mno,idtaxno,mad,msoy,ad,fisno,durum,barkod,seri,lot,karekod,sontarih,palet,koli,bid,pd,islemkod,hatam from satbil where "+ldrt+" and "+arakrt+"=?  order by starih desc, bid desc";
            }
            parametreler(aracvp);
            myAdapt.SelectCommand = myComd;
            myAdapt.Fill(satbil_dt);
            return satbil_dt;
        }
        /// <summary>
        /// Sets durum E and the given hatam on every satbil row with that karekod.
        /// </summary>
        public  void satbils(string karekod,string durum,string hatam)
        {
            myComd.CommandText = "UPDATE satbil set durum='E', hatam=? WHERE  karekod=?";
            parametreler(hatam, karekod);
            // If Open throws, the try is never entered and the finally does not run; the
            // connection then stays closed anyway.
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
        /// Sets durum Y and hatam on every satbil row with that karekod.
        /// </summary>
        public void satbilc(string karekod, string durum, string hatam)
        {
            myComd.CommandText = "UPDATE satbil set durum='Y', hatam=? WHERE  karekod=?";
            parametreler(hatam, karekod);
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
        /// Turns only H rows with that karekod into E; rows in any other state keep their durum.
        /// </summary>
        public void satbilhe(string karekod, string durum, string hatam)
        {
            myComd.CommandText = "UPDATE satbil set durum='E', hatam=? WHERE  durum='H' AND karekod=?";
            parametreler(hatam, karekod);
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
        /// Sets durum H only where the row's current durum equals the durum argument. Values are
        /// bound as hatam, durum, karekod to follow the three placeholders.
        /// </summary>
        public void satbilh(string karekod, string durum, string hatam)
        {
            myComd.CommandText = "UPDATE satbil set durum='H', hatam=? WHERE  durum=? AND karekod=?";
            parametreler(hatam, durum, karekod);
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
        /// Sets durum E on that karekod's satbil rows without touching hatam.
        /// </summary>
        public void satbilsy( string karekod)
        {
            myComd.CommandText = "UPDATE satbil set durum='E'  WHERE  karekod=?";
            parametreler(karekod);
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
        /// Works on albile, not satbil: it moves the row to D only when its current durum equals
        /// the argument.
        /// </summary>
        public void satbilsd(string karekod, string durum)
        {
            myComd.CommandText = "UPDATE albile set durum='D' WHERE  durum=? AND karekod=?";
            parametreler(durum, karekod);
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
        /// Replaces every drm value of S in sirket with the given value.
        /// </summary>
        public void drmguncelle(string durum)
        {
            myComd.CommandText = "UPDATE sirket set drm=? WHERE  drm='S'";
            parametreler(durum);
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
        /// Both updates share one open connection and one set of bound parameters. Rows in B become
        /// BE and rows in F become FE.
        /// </summary>
        public  void satbilyr(string karekod,string hatam, string bdurum)
        {
            myComd.CommandText = "UPDATE satbil set hatam=?, durum='BE' WHERE   karekod=? and durum='B'";
            parametreler(hatam, karekod);
            myCon.Open();
            try
            {
                myComd.ExecuteNonQuery();
                // Only CommandText changes, so hatam and karekod stay bound for this second
                // update. A row the first update changed now has BE and is not matched here.
                myComd.CommandText = "UPDATE satbil set hatam=?, durum='FE' WHERE   karekod=? and durum='F'";
                myComd.ExecuteNonQuery();
           
            }
            finally
            {
                myCon.Close();
            }
        }
        /// <summary>
        /// Stores mesaj in hatam and sets durum H for that karekod.
        /// </summary>
        public  void satbilhtc(string karekod, string bdurum, string mesaj)
        {
            // Every '/' is removed, so "a/b" becomes "ab". A null mesaj throws here, before the
            // connection is touched.
            mesaj = mesaj.Replace("/", "");

            myComd.CommandText = "UPDATE satbil set durum='H', hatam=? WHERE   karekod=?";
            parametreler(mesaj, karekod);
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
        /// Same as satbilhtc: slashes are removed, and the row moves to H with the message in
        /// hatam.
        /// </summary>
        public void satbilhy(string karekod, string bdurum,string mesaj)
        {
            mesaj = mesaj.Replace("/", "");
            myComd.CommandText = "UPDATE satbil set durum='H', hatam=? WHERE   karekod=?";
            parametreler(mesaj, karekod);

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
        /// With no WHERE clause, every row of satbil gets durum F and an empty hatam.
        /// </summary>
        public void satbilhd()
        {
            myComd.CommandText = "UPDATE satbil set durum='F', hatam=''";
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
        /// Collapses duplicate karekod values in albile to one row each; for example, three rows
        /// with karekod K become one. All four statements run between one Open and Close, because a
        /// temporary table exists only in the session that created it.
        /// </summary>
        public void albildis()
        {

            // Copies one row per duplicated karekod into albiltek. Grouping by karekod alone keeps
            // a single row, and the engine chooses which one.
            myComd.CommandText = "create temporary table albiltek select * from albile where karekod IN (select karekod from albile group by karekod having count(*) > 1) group by karekod";
            myCon.Open();
            try
            {
                myComd.ExecuteNonQuery();
                // MIN over a group of equal karekods is that karekod itself, so this deletes every
                // copy, including the one saved in albiltek. The derived table p lets the subquery
                // read albile while deleting from it.
                myComd.CommandText = "DELETE FROM albile where karekod  IN (SELECT * from ( select MIN(a.karekod) FROM albile as a group by a.karekod having count(*) > 1) as p)";
                myComd.ExecuteNonQuery();
                // Puts back the one saved row for each karekod.
                myComd.CommandText = "insert into albile select * from albiltek";
                myComd.ExecuteNonQuery();
                // If an earlier step throws, the remaining steps are skipped and the finally only
                // closes the connection.
                myComd.CommandText = "drop temporary table albiltek";
                myComd.ExecuteNonQuery();
            }
            finally
            {
                myCon.Close();
            }
        }
        /// <summary>
        /// Marks a karekod's B row as BE and its F row as FE, with mesaj stored in hatam.
        /// </summary>
        public void satbily(string karekod, string bdurum, string mesaj)
        {

            myComd.CommandText = "UPDATE satbil set durum='BE', hatam=? WHERE   karekod=? and durum='B'";
            parametreler(mesaj, karekod);
            myCon.Open();
            try
            {
                myComd.ExecuteNonQuery();
                // The second update reuses the mesaj and karekod still bound from the first
                // statement.
                myComd.CommandText = "UPDATE satbil set durum='FE', hatam=?  WHERE   karekod=? and durum='F'";
                myComd.ExecuteNonQuery();

            }
            finally
            {
                myCon.Close();
            }
        }
        /// <summary>
        /// Executes, as a non-query, a select of albile rows whose karekod has no match in albilst,
        /// opening and closing the shared connection around it.
        /// </summary>
        public void stokesitle()
        {
            myComd.CommandText = "select * from albile where not exists (select karekod from albilst where albilst.karekod = albile.karekod group by albilst.karekod)";
                                  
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
        /// Moves that karekod's albile row from D to DE; rows in any other state are untouched.
        /// </summary>
        public void satbilyd(string karekod, string bdurum)
        {

            myComd.CommandText = "UPDATE albile set durum='DE' WHERE   karekod=? and durum='D'";
            parametreler(karekod);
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
        /// Reverses satbilyr and satbily for the whole table: every BE goes back to B and every FE
        /// back to F.
        /// </summary>
        public void satbilye(string bdurum)
        {
           
            myComd.CommandText = "UPDATE satbil set durum='B' WHERE   durum='BE'";
            myCon.Open();
            try
            {
                myComd.ExecuteNonQuery();
                myComd.CommandText = "UPDATE satbil set durum='F' WHERE   durum='FE'";
                myComd.ExecuteNonQuery();

            }
            finally
            {
                myCon.Close();
            }
        }
        /// <summary>
        /// Deletes every albila row with that karekod.
        /// </summary>
        public void albily(string karekod)
        {
            myComd.CommandText = "delete from albila WHERE   karekod=?";
            parametreler(karekod);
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
        /// Reads the named columns of that karekod's albila rows into the shared albila_dt.
        /// </summary>
        public DataTable albilag(string karekod)
        {
            albila_dt.Rows.Clear();
            myComd.CommandText = "select malad,karekod,sontarih,seri,lot,barkod from albila WHERE   karekod=?";
            parametreler(karekod);
            myAdapt.SelectCommand = myComd;
            myAdapt.Fill(albila_dt);
            return albila_dt;
        }
        /// <summary>
        /// Renames ad on every albila row with that barkod.
        /// </summary>
        public void updatealbila(string ad,string barkod)
        {
            myComd.CommandText = "UPDATE albila set ad=? WHERE  barkod=?";
            parametreler(ad, barkod);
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
        /// Renames ad on every albile row with that barkod.
        /// </summary>
        public void updatealbily(string ad, string barkod)
        {
            myComd.CommandText = "UPDATE albile set ad=? WHERE  barkod=?";
            parametreler(ad, barkod);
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
        /// Sets gonadi on every albilx row whose gonfirma equals the second argument.
        /// </summary>
        public void updatealbilx(string ad, string gln)
        {
            myComd.CommandText = "UPDATE albilx set gonadi=? WHERE  gonfirma=?";
            parametreler(ad, gln);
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
        /// Sets gonadi on every albil row whose gonfirma matches.
        /// </summary>
        public void updatealbil(string ad, string gln)
        {
            myComd.CommandText = "UPDATE albil set gonadi=? WHERE  gonfirma=?";
            parametreler(ad, gln);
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
        /// Sets firma on every albile row whose gln1 equals the second argument.
        /// </summary>
        public void updatealbile(string ad, string gln)
        {
            myComd.CommandText = "UPDATE albile set firma=? WHERE  gln1=?";
            parametreler(ad, gln);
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
        /// Sets tarih in robot only for rows with that kod whose onay is '-1'.
        /// </summary>
        public void updateste(string tarih,string kod)
        {
            myComd.CommandText = "UPDATE robot set tarih=? WHERE  kod=? and onay='-1'";
            parametreler(tarih, kod);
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
        /// Sets durum Y on that karekod's albile rows.
        /// </summary>
        public void albilgu(string karekod)
        {
            myComd.CommandText = "UPDATE albile set durum='Y' WHERE   karekod=?";
            parametreler(karekod);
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
        /// Creates a temporary table with the structure of albila and closes the connection
        /// straight after. A temporary table belongs to the session that made it.
        /// </summary>
        public void gecalbila()
        {
            myComd.CommandText = "create  temporary table gecalbila like albila";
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
        /// Inserts a company into firmag. On any failure it redefines firmag.bilgi with a default
        /// and tries the same insert once more. The retry runs on the connection opened in the try,
        /// so if Open itself failed, the retry throws and the finally only closes.
        /// </summary>
        public void insertfirma(string firmakod, string firma, string gln, decimal rehbers)
        {
            try
            {
                myComd.CommandText = "insert into firmag(firmakod, firadi, gln,rehbers) values(?,?,?,?)";
                // decimal.ToString() follows the current culture, so 1.5 is sent as "1,5" under a
                // culture whose decimal separator is a comma.
                parametreler(firmakod, firma, gln, rehbers.ToString());
                myCon.Open();
                myComd.ExecuteNonQuery();
                myCon.Close();
            }
            catch (Exception)
            {
                try
                {
                    // The ALTER has no placeholders, so the bound values are dropped before it
                    // runs and bound again for the retry.
                    myComd.Parameters.Clear();
                    myComd.CommandText = "alter table firmag modify bilgi varchar(150) collate utf8_turkish_ci default '0' not null";
                    myComd.ExecuteNonQuery();
                    myComd.CommandText = "insert into firmag(firmakod, firadi, gln, rehbers) values(?,?,?,?)";
                    parametreler(firmakod, firma, gln, rehbers.ToString());
                    myComd.ExecuteNonQuery();
                }
                finally
                {
                    myCon.Close();
                }
            }
        }
        /// <summary>
        /// The arguments map by position: hid to bid, firma to gonadi, sender to alici, receiver to
        /// gonfirma, dtarih to btarih and islemturu to biltip.
        /// </summary>
        public void insertalbilx(string hid, string firma, string sender, string receiver, string belgeno, string dtarih, string islemturu,int sayi)
        {
            myComd.CommandText = "insert into albilx(bid, gonadi, alici, gonfirma, belgeno, btarih, biltip, sayi) values(?,?,?,?,?,?,?,?)";
            parametreler(hid, firma, sender, receiver, belgeno, dtarih, islemturu, sayi.ToString());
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
        /// Same mapping as insertalbilx, but the row goes into albil.
        /// </summary>
        public void insertalbil(string hid, string firma, string sender, string receiver, string belgeno, string dtarih, string islemturu,int sayi)
        {
            myComd.CommandText = "insert into albil(bid, gonadi, alici, gonfirma, belgeno, btarih, biltip, sayi) values(?,?,?,?,?,?,?,?)";
            parametreler(hid, firma, sender, receiver, belgeno, dtarih, islemturu, sayi.ToString());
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
        /// Adds an albila row holding only a karekod; every other column takes its default.
        /// </summary>
        public void insertalbilay(string karekod)
        {
            myComd.CommandText = "insert into albila(karekod) values(?)";
            parametreler(karekod);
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
        /// Adds an albilst row holding only a barkod, with no karekod.
        /// </summary>
        public void insertalbilab(string deger)
        {
            myComd.CommandText = "insert into albilst(barkod) values(?)";
            parametreler(deger);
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
        /// Adds a karekod to albilaa, which stkknt1 then uses to delete matching albila rows.
        /// </summary>
        public void insertalbilaay(string karekod)
        {
            myComd.CommandText = "insert into albilaa(karekod) values(?)";
            parametreler(karekod);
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
        /// Inserts one full albila row with 14 values in the listed column order.
        /// </summary>
        public void insertalbila(string atarih, string firma, string belge, string ad,string barkod, string seri, string lot,string urettarih, string sontarih,string karekod, string palet, string koli, string bid,string gln)
        {
            try
            {
                myComd.CommandText = "insert into albila(atarih, firma, belge, ad, barkod, seri, lot, urettarih, sontarih, karekod, palet, koli, bid, gln) values(?,?,?,?,?,?,?,?,?,?,?,?,?,?)";
                parametreler(atarih, firma, belge, ad, barkod, seri, lot, urettarih, sontarih, karekod, palet, koli, bid, gln);
                myCon.Open();
                myComd.ExecuteNonQuery();

                myCon.Close();
            }
            catch (Exception)
            {
                // Any failure, from Open or from the insert, only closes the connection, and the
                // method returns normally either way.
                myCon.Close();
            }
        }
        /// <summary>
        /// Copies every albilv row into albile. gln is not in the column list, so those albile rows
        /// take the column default.
        /// </summary>
        public void insertalbiley()
        {
            myComd.CommandText = "insert into albile(atarih, firma, belge, ad, barkod, seri, lot,urettarih, sontarih, karekod, palet, koli, bid, gid) select atarih, firma, belge, ad, barkod, seri, lot,urettarih, sontarih, karekod, palet, koli, bid, gid from albilv";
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
        /// dgr is appended after "values" as raw text, so it must hold one or more parenthesised
        /// tuples of 15 values in the listed column order; for example, "(v1,...,v15),(w1,...,w15)"
        /// adds two rows.
        /// </summary>
        public void insertalbilet(string dgr)
        {
            myComd.CommandText = "insert into albile(atarih, firma, belge, ad, barkod, seri, lot, urettarih, sontarih, karekod, palet, koli, bid, gid, gln) values "+dgr;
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
        /// A multi-table UPDATE: albile rows whose karekod is present in albilv get an empty durum
        /// and the given gln. It reads albilv, so it has to run before albilvsil empties that
        /// table.
        /// </summary>
        public void insertalbileg(string gln)
        {
            myComd.CommandText = "update albile,albilv set albile.durum='', albile.gln=? where albile.karekod=albilv.karekod";
            parametreler(gln);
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
        /// Takes the same tuple text as insertalbilet, with 15 values per tuple. Here errors are
        /// shown to the user instead of being thrown.
        /// </summary>
        public void insertalbiley(string deger)
        {
            try
            {
                myComd.CommandText = "insert into albile(atarih, firma, belge, ad, barkod, seri, lot, urettarih, sontarih, karekod, palet, koli, bid, gid, gln) values" + deger;
                myCon.Open();
                myComd.ExecuteNonQuery();
                myCon.Close();
            }
            catch (Exception e)
            {
                // The message box reports the error and the connection is closed; nothing is
                // rethrown to the caller.
                MessageBox.Show(e.Message);
                myCon.Close();
            }
        }
        /// <summary>
        /// Each tuple holds one karekod, so "('k1'),('k2')" adds two albila rows.
        /// </summary>
        public void insertalbilayy(string deger)
        {
            try
            {
                myComd.CommandText = "insert into albila(karekod) values" + deger;
                myCon.Open();
                myComd.ExecuteNonQuery();
                myCon.Close();
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message);
                myCon.Close();
            }
        }
        /// <summary>
        /// Inserts one albile row with 16 values, the only insert here that fills gln1. Errors are
        /// shown in a message box and not rethrown.
        /// </summary>
        public void insertalbilei(string atarih, string firma, string belge, string ad, string barkod, string seri, string lot, string urettarih, string sontarih, string karekod, string palet, string koli, string bid, string gid, string gln,string gln1)
        {
            try
            {
                myComd.CommandText = "insert into albile(atarih, firma, belge, ad, barkod, seri, lot, urettarih, sontarih, karekod, palet, koli, bid, gid, gln, gln1) values(?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?)";
                parametreler(atarih, firma, belge, ad, barkod, seri, lot, urettarih, sontarih, karekod, palet, koli, bid, gid, gln, gln1);
                myCon.Open();
                myComd.ExecuteNonQuery();
                myCon.Close();
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message);
                myCon.Close();
            }
        }
        /// <summary>
        /// Inserts one albile row with 15 values, including gln. Errors are shown in a message box
        /// and not rethrown.
        /// </summary>
        public void insertalbile(string atarih, string firma, string belge, string ad, string barkod, string seri, string lot, string urettarih, string sontarih, string karekod, string palet, string koli, string bid, string gid, string gln)
        {
            try
            {
                myComd.CommandText = "insert into albile(atarih, firma, belge, ad, barkod, seri, lot, urettarih, sontarih, karekod, palet, koli, bid, gid, gln) values(?,?,?,?,?,?,?,?,?,?,?,?,?,?,?)";
                parametreler(atarih, firma, belge, ad, barkod, seri, lot, urettarih, sontarih, karekod, palet, koli, bid, gid, gln);
                myCon.Open();
                myComd.ExecuteNonQuery();
                myCon.Close();
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message);
                myCon.Close();
            }
        }
        /// <summary>
        /// Fills albilv with 14 values and no gln. insertalbiley() and insertalbileg read these
        /// rows later.
        /// </summary>
        public void insertalbilv(string atarih, string firma, string belge, string ad, string barkod, string seri, string lot, string urettarih, string sontarih, string karekod, string palet, string koli, string bid, string gid)
        {
            myComd.CommandText = "insert into albilv(atarih, firma, belge, ad, barkod, seri, lot,urettarih, sontarih, karekod, palet, koli, bid, gid) values(?,?,?,?,?,?,?,?,?,?,?,?,?,?)";
            parametreler(atarih, firma, belge, ad, barkod, seri, lot, urettarih, sontarih, karekod, palet, koli, bid, gid);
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
        /// Adds one albilst row. albilstr and albilstrk treat its karekod as present and mark
        /// matching albile rows Y.
        /// </summary>
        public void insertalbilst(string ad, string barkod,string karekod)
        {
            myComd.CommandText = "insert into albilst(ad, barkod, karekod) values(?,?,?)";
            parametreler(ad, barkod, karekod);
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
        /// Empties albilst. A later albilstr then finds no matches and sets every albile row with a
        /// non-null karekod to E.
        /// </summary>
        public void albilstsil()
        {
            myComd.CommandText = "delete from albilst";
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
        /// Empties albilv. Run insertalbiley() and insertalbileg before this, since both read
        /// albilv.
        /// </summary>
        public void albilvsil()
        {
            myComd.CommandText = "delete from albilv";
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
        /// Each olustur method adds a column, constraint or index inside a try whose catch only
        /// closes the connection, so any failure, for instance from a column that already exists,
        /// is ignored. Here both ALTERs share one try.
        /// </summary>
        public void olusturc()
        {
            try
            {
                myComd.CommandText = "alter table albil ADD sayi double default '0' not null";
                myCon.Open();
                myComd.ExecuteNonQuery();
                // Runs only if the first ALTER succeeded; an exception from the first skips
                // straight to the catch.
                myComd.CommandText = "alter table albil ADD sayi integer default '0' not null";
                myComd.ExecuteNonQuery();
                myCon.Close();
            }
            catch (Exception)
            {
                myCon.Close();
            }
        }
        /// <summary>
        /// Adds gid to albilv; any error is ignored.
        /// </summary>
        public void olustura()
        {
            try
            {
                myComd.CommandText = "alter table albilv ADD gid varchar(100) collate utf8_turkish_ci default '0' not null";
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
        /// Adds hatam to satbil, the column the status updates write messages into.
        /// </summary>
        public void olusturaa()
        {
            try
            {
                myComd.CommandText = "alter table satbil ADD hatam varchar(200) collate utf8_turkish_ci default '' not null";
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
        /// Adds bdi to sirket with a default of '1'.
        /// </summary>
        public void olusturbdi()
        {
            try
            {
                myComd.CommandText = "alter table sirket ADD bdi varchar(3) collate utf8_turkish_ci default '1' not null";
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
        /// Adds gln to satbil, which satbilgrp and satbilgrph select when satis.kok is "-1".
        /// </summary>
        public void olusturgln()
        {
            try
            {
                myComd.CommandText = "alter table satbil ADD gln varchar(20) collate utf8_turkish_ci default '' not null";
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
        /// Adds keyno to satbil, selected alongside gln in the same branches.
        /// </summary>
        public void olusturkeyno()
        {
            try
            {
                myComd.CommandText = "alter table satbil ADD keyno varchar(70) collate utf8_turkish_ci default '' not null";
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
        /// Adds gid to albile.
        /// </summary>
        public void olusturd()
        {
            try
            {
                myComd.CommandText = "alter table albile ADD gid varchar(100) collate utf8_turkish_ci default '0' not null";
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
        /// Adds gln to albile, used as the filter by albilegrpk and albilstrk.
        /// </summary>
        public void olusturm()
        {
            try
            {
                myComd.CommandText = "alter table albile ADD gln varchar(100) collate utf8_turkish_ci default '0' not null";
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
        /// Adds gln to albila.
        /// </summary>
        public void olusturn()
        {
            try
            {
                myComd.CommandText = "alter table albila ADD gln varchar(100) collate utf8_turkish_ci default '0' not null";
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
        /// Runs three ALTERs in one try. If belge already exists, the first throws and firma and
        /// atarih are not attempted; each later ALTER runs only when all before it succeeded.
        /// </summary>
        public void olusture()
        {
            try
            {
                myComd.CommandText = "alter table albila ADD belge varchar(220) collate utf8_turkish_ci default '0' not null";
                myCon.Open();
                myComd.ExecuteNonQuery();

                // Reached only after belge was added in this same call.
                myComd.CommandText = "alter table albila ADD firma varchar(220) collate utf8_turkish_ci default '0' not null";
                myComd.ExecuteNonQuery();
                myComd.CommandText = "alter table albila ADD atarih datetime null";
                myComd.ExecuteNonQuery();
              
                myCon.Close();
            }
            catch (Exception)
            {
                myCon.Close();
            }
        }
        /// <summary>
        /// A UNIQUE constraint on karekod cannot be added while albile holds duplicate karekods;
        /// albildis collapses such duplicates. Any error is ignored here.
        /// </summary>
        public void olusturb()
        {
            try
            {
                myComd.CommandText = "alter table albile ADD UNIQUE (karekod)";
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
        /// Adds abg with a default of 30; gun() reads this column.
        /// </summary>
        public void olusturj()
        {
            try
            {
                myComd.CommandText = "alter table otoyedek ADD abg integer default '30' not null";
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
        /// Adds azug and then azu. If azug already exists, azu is not attempted.
        /// </summary>
        public void olusturazug()
        {
            try
            {
                myComd.CommandText = "alter table otoyedek ADD azug integer default '90' not null";
                myCon.Open();
                myComd.ExecuteNonQuery();
                myComd.CommandText = "alter table otoyedek ADD azu enum ('-1','0') default '-1'  null";
                myComd.ExecuteNonQuery();
                myCon.Close();
            }
            catch (Exception)
            {
                myCon.Close();
            }
        }
        /// <summary>
        /// Adds a composite index on musteri; if it already exists, the error is ignored.
        /// </summary>
        public void olusturz()
        {
            try
            {
                myComd.CommandText = "CREATE INDEX imus ON musteri (musno,musadi,mussoy,rehbers,musbaba,mustlf)";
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
        /// Adds a composite index on carit.
        /// </summary>
        public void olusturx()
        {
            try
            {
                myComd.CommandText = "CREATE INDEX icar ON carit (cmusno, cad, codsekil, csatisno, cmalkod, cmaltutar, csattarih, cbirimf, cmalmiktar)";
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
        /// Adds a composite index on tahsil.
        /// </summary>
        public void olustury()
        {
            try
            {
                myComd.CommandText = "CREATE INDEX itah ON tahsil (vmusno,tahno,vadetutar,tahtip)";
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
        /// Indexes albile on bid, karekod, barkod, palet, koli and belge, under the name bid.
        /// </summary>
        public void olusturf()
        {
            try
            {
                myComd.CommandText = "CREATE INDEX bid ON albile (bid,karekod,barkod,palet,koli,belge)";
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
        /// The same index name bid is used again, here on satbil.
        /// </summary>
        public void olusturg()
        {
            try
            {
                myComd.CommandText = "CREATE INDEX bid ON satbil (bid,karekod,barkod,palet,koli,idtaxno)";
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
        /// Indexes albil on bid and gonfirma, again under the name bid.
        /// </summary>
        public void olusturh()
        {
            try
            {
                myComd.CommandText = "CREATE INDEX bid ON albil (bid,gonfirma)";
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
        /// Removes every row of albil; the table and its schema remain.
        /// </summary>
        public void albilsil()
        {
            myComd.CommandText = "delete from albil";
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
        /// Removes every row of almal.
        /// </summary>
        public void almalsil()
        {
            myComd.CommandText = "delete from almal";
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
        /// Removes every row of malbilg.
        /// </summary>
        public void malbilgsil()
        {
            myComd.CommandText = "delete from malbilg";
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
        /// Removes every row of albilx.
        /// </summary>
        public void albilxsil()
        {
            myComd.CommandText = "delete from albilx";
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
        /// Removes every row of albila.
        /// </summary>
        public void albilasil()
        {
            myComd.CommandText = "delete from albila";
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
        /// Removes every row of albilaa.
        /// </summary>
        public void albilaasil()
        {
            myComd.CommandText = "delete from albilaa";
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
        /// Deletes every satbil row with that karekod.
        /// </summary>
        public void satbilsil(string karekod)
        {
            myComd.CommandText = "delete from satbil where karekod=?";
            parametreler(karekod);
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
        /// Deletes every albile row with that karekod.
        /// </summary>
        public void albilssil(string karekod)
        {
            myComd.CommandText = "delete from albile where karekod=?";
            parametreler(karekod);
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
        /// Removes every row of albile.
        /// </summary>
        public void albilesil()
        {
            myComd.CommandText = "delete from albile";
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
        /// ldrt is pasted after WHERE as raw SQL, and unlike tumsatbil there is no empty-string
        /// branch. An empty ldrt leaves "where" with nothing after it, the statement is rejected,
        /// and nothing is deleted.
        /// </summary>
        public void satbiltumsil(string ldrt)
        {

            myComd.CommandText = "delete from satbil  where "+ldrt;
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
        /// Adds a product card to mab. On any failure it redefines malkody as a non-null decimal
        /// and retries the insert without grub. A card written on the retry path therefore gets no
        /// value from grub.
        /// </summary>
        public void skartekle(string malkod, string malad, decimal kdv, string birim, string gtn, decimal malkody, string grub)
        {
            try
            {
                myComd.CommandText = "insert into mab(malkod, malad, kdv, birim, barkod, malkody, grub) values(?,?,?,?,?,?,?)";
                parametreler(malkod, malad, kdv.ToString(), birim, gtn, malkody.ToString(), grub);
                myCon.Open();
                myComd.ExecuteNonQuery();
                myCon.Close();
            }

            catch (Exception)
            {
                try
                {
                    // The ALTER takes no values, so the bindings are cleared, and the retry
                    // rebinds six values for its six placeholders.
                    myComd.Parameters.Clear();
                    myComd.CommandText = "alter table mab modify malkody decimal  not null";

                    myComd.ExecuteNonQuery();
                    myComd.CommandText = "insert into mab(malkod, malad, kdv, birim, barkod,malkody) values(?,?,?,?,?,?)";
                    parametreler(malkod, malad, kdv.ToString(), birim, gtn, malkody.ToString());
                    myComd.ExecuteNonQuery();
                }
                finally
                {
                    myCon.Close();
                }
            }
        }
        /// <summary>
        /// Adds one rehbers row holding say as text; rehberss counts these rows.
        /// </summary>
        public void sskodeklee(decimal say)
        {
            myComd.CommandText = "insert into rehbers(rehbers) values(?)";
            parametreler(say.ToString());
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
        /// Adds one malgrno row, so the count returned by islemkod rises by one per call.
        /// </summary>
        public void sskodekle(decimal say)
        {

            myComd.CommandText = "insert into malgrno(malgrno) values(?)";
            parametreler(say.ToString());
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
        /// Runs the same insert as sskodeklee.
        /// </summary>
        public void rehbers(decimal rehbers)
        {
            myComd.CommandText = "insert into rehbers(rehbers) values(?)";
            parametreler(rehbers.ToString());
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
        /// Inserts one almal line. Any failure only closes the connection, and the method returns
        /// normally either way.
        /// </summary>
        public void insertalmal(string malkod,string maladi,string firadi, decimal fiyat,decimal miktar, string birim, decimal kdv,string tarih, decimal kcmgrno,string faturano,decimal isk1,decimal isk2, string durum, decimal tutar,decimal mevcut,string acik,string vtarih,string seri,string barkod,decimal fiy1,decimal fiy2,decimal fiy3,string grb)
        {
            try
            {
                // The durum column takes the literal 'Y', so 22 values are bound for 23 columns,
                // and the durum argument has no placeholder.
                myComd.CommandText = "insert into almal(kcmalkodu, kcmaladi, kcfiradi, kcbirimf, kcmiktart, kcbirim, kckdv, kctarih, kcmgrno, faturano, isk1, isk2, durum, kctutar, mevcutmik, acik, vtarih, seri, kcbarkod, fiy1, fiy2, fiy3, kcgrubu) values(?,?,?,?,?,?,?,?,?,?,?,?,'Y',?,?,?,?,?,?,?,?,?,?)";
                parametreler(malkod, maladi, firadi, fiyat.ToString(), miktar.ToString(), birim, kdv.ToString(), tarih, kcmgrno.ToString(), faturano, isk1.ToString(), isk2.ToString(), tutar.ToString(), mevcut.ToString(), acik, vtarih, seri, barkod, fiy1.ToString(), fiy2.ToString(), fiy3.ToString(), grb);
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
        /// Inserts one malbilg row; errors only close the connection.
        /// </summary>
        public void insertmalbilg(string malkod, string malad, string malfirma, decimal malbf, decimal maladett, string malbirim, decimal malkdv, string malgt, decimal malgrno, string faturano,  string bdurum,decimal malkdvalis, decimal mevcutmikt, string acik, string mavtarih, string malbarkod, decimal mal1fiy, decimal mal2fiy, decimal mal3fiy,string grb)
        {
            try
            {
                // bdurum takes the literal 'Y', so 19 values are bound for 20 columns.
                myComd.CommandText = "insert into malbilg(malkod, malad, malfirma, malbf, maladett, malbirim, malkdv, malgt, malgrno, faturano, bdurum, malkdvalis, mevcutmikt, acik, mavtarih, malbarkod, mal1fiy, mal2fiy, mal3fiy, malgrubu) values(?,?,?,?,?,?,?,?,?,?,'Y',?,?,?,?,?,?,?,?,?)";
                parametreler(malkod, malad, malfirma, malbf.ToString(), maladett.ToString(), malbirim, malkdv.ToString(), malgt, malgrno.ToString(), faturano, malkdvalis.ToString(), mevcutmikt.ToString(), acik, mavtarih, malbarkod, mal1fiy.ToString(), mal2fiy.ToString(), mal3fiy.ToString(), grb);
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
        /// Returns one cell with the number of non-null malgrno values.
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
        /// Returns one cell with the number of non-null rehbers values.
        /// </summary>
        public DataTable rehberss()
        {
            rehbersekle_dt.Rows.Clear();

            myComd.CommandText = "select count(rehbers) from rehbers";

            myAdapt.SelectCommand = myComd;
            myAdapt.Fill(rehbersekle_dt);

            return rehbersekle_dt;
        }
        /// <summary>
        /// Returns one cell holding max(malkody)+1, for example 41 when the highest is 40. On an
        /// empty mab, max is NULL, NULL plus one stays NULL, and the cell holds DBNull.
        /// </summary>
        public DataTable stokkartiekle()
        {
            alisekle_dt.Rows.Clear();

            myComd.CommandText = "select max(malkody)+1 from mab";

            myAdapt.SelectCommand = myComd;
            myAdapt.Fill(alisekle_dt);

            return alisekle_dt;
        }
        /// <summary>
        /// Returns firmag names containing the text anywhere; firmak does the exact match.
        /// </summary>
        public DataTable firmaara(string firma)
        {
            firmaara_dt.Rows.Clear();

            myComd.CommandText = "select firadi from firmag where firadi like ?";
            // Wrapping gives "%abc%" for "abc". A % or _ typed in firma also acts as a LIKE
            // wildcard.
            parametreler("%" + firma + "%");

            myAdapt.SelectCommand = myComd;
            myAdapt.Fill(firmaara_dt);

            return firmaara_dt;
        }
        /// <summary>
        /// Runs the same malgrno insert as sskodekle, so each call also raises the islemkod count
        /// by one.
        /// </summary>
        public void satisekle(decimal say)
        {
            myComd.CommandText = "insert into malgrno(malgrno) values(?)";
            parametreler(say.ToString());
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
}
