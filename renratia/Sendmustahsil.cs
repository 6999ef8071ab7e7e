/*
 * Lists purchases from the local database, lets the user open one to see its lines and computed
 * deductions, and passes that purchase to SendmustahsilCLS.CreateXmlMustahsil to preview, send or
 * resend it. A separate button cancels a document by ETTN through HizliService. Load binds the
 * pending-purchase summary to dt_gv, and the radio buttons and Escape rebind it to a summary list.
 * A double-click replaces the summary with the detail lines of the chosen purchase, sets the ETTN
 * and receipt number, computes totals into the public static fields, loads the farmer record and
 * looks up its aliases with the service. The preview and send handlers pass dt_gv, firDetay_dt and
 * the text boxes as the double-click left them, so that step has to come first. fat_guncelle is
 * shared state: the double-click, the radio buttons and the send buttons set it, and every
 * CreateXmlMustahsil call passes it as the last argument.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using renratia.HizliService;
using System.ServiceModel;
using System.Text.RegularExpressions;
using System.Security.Cryptography;
using System.Net.NetworkInformation;

namespace renratia
{
    public partial class Sendmustahsil : Form
    {
        #region Form FİELDS
        evvotia_db gdb = new evvotia_db();//data base class
        /// <summary>
        /// mgen and myuk are the reference resolution for the scale factor in Sendmustahsil_Load_1.
        /// On a 1920×1080 screen the form is scaled by 1920/1024 = 1.875 wide and 1080/768 =
        /// 1.40625 high.
        /// </summary>
        int mgen = 1024;
        int myuk = 768;
        /// <summary>
        /// Next receipt counter, computed in the double-click as the stored emuh_sayac plus one. It
        /// is public static, and the second numbering block in the double-click reuses it.
        /// </summary>
        public static double belgen;

        bool fat_senaryevarmi = false;
        string faturatipindenfrmacksin;
        /// <summary>
        /// Counts double-clicks so the unbound tutar column is added only once. A column added in
        /// code is not generated from the data source, so it stays in the grid when DataSource is
        /// reset and is reused by later drill-downs.
        /// </summary>
        decimal sayac = 0;
        List<decimal> kdv_oransal_tutar = new List<decimal>();
        /// <summary>
        /// Results filled from _evvotia_db: sirketDetay_dt in Load, firDetay_dt from the selected
        /// farmer's name in the double-click, and emuh_seri_dt from the series query. emuh_seri_dt
        /// starts with no rows, and the double-click relies on that.
        /// </summary>
        DataTable musDetay_dt = new DataTable();
        DataTable muhtoplam_dt = new DataTable();
        DataTable firDetay_dt = new DataTable();
        DataTable sirketDetay_dt = new DataTable();
        DataTable tasiyici_dt = new DataTable();
        DataTable emuh_seri_dt = new DataTable();
        DataTable satir_dt = new DataTable();
        evvotia_db _evvotia_db = new evvotia_db();
        public static string satir3;
        /// <summary>
        /// Three description slots passed whole to CreateXmlMustahsil. This form only writes index
        /// 2, copied from satir_3 just before each call.
        /// </summary>
        string[] satirlar = new string[3];
        #endregion

        #region Form Properties
        /// <summary>
        /// fad holds the farmer name from the clicked summary row and is the key for
        /// firmaBilgileri. fatNo and belgeNo hold that row's purchase number.
        /// </summary>
        public string fad { get; set; }
        public string vvn { get; set; }
        public string fatNo { get; set; }
        public string bfatNo { get; set; }
        public string belgeNo { get; set; }
        public string musNo { get; set; }
        public string firAdi { get; set; }
        public string tkTut { get; set; }
        public string ttut { get; set; }
        public string mNo { get; set; }
        public string eetn { get; set; }
        public string efat_fatno { get; set; }
        #endregion
        
        #region Mustahsil Filed
        /// <summary>
        /// Public static values from the last drill-down: the purchase number, the gross total and
        /// the net remaining amount.
        /// </summary>
        public static string dfatNo;
        public static string efatNo;
        public static string kunye;
        public static decimal toplam_tutar;
        public static decimal kalan;
        /// <summary>
        /// Deduction amounts in currency, each rounded to 2 decimals in the double-click.
        /// </summary>
        public static decimal merakst;
        public static decimal stopajkst;
        public static decimal borsakst;
        public static decimal sgkkst;
        public static decimal komiskst;
        public static decimal hamkst;
        public static decimal navkst;
        
        public static decimal komiskdv;
        public static decimal hamkdv;
        
        /// <summary>
        /// Deduction percentages read from the first detail line (hrs, stp, bor, bag, kom, kkdv).
        /// They are applied to the gross total, except komiskdvo, which is applied to the
        /// commission.
        /// </summary>
        public static decimal meraksto;
        public static decimal stopajksto;
        public static decimal borsaksto;
        public static decimal sgkksto;
        public static decimal komisksto;
        public static decimal hamksto;
        public static decimal navksto;
        
        public static decimal komiskdvo;
        public static decimal hamkdvo;
        #endregion
        
        #region Faturanın Güncellenmesi için
        /// <summary>
        /// True when the opened purchase already has a stored envelope, or when the completed list
        /// is shown. It is passed as the last argument of each CreateXmlMustahsil call.
        /// </summary>
        public bool fat_guncelle { get; set; }
        public string senaryo { get; set; }
        #endregion


        decimal kdv_1 = 0;
        decimal kdv_8 = 0;
        decimal kdv_18 = 0;
        decimal kdv_1_kalem = 0;
        decimal kdv_8_kalem = 0;
        decimal kdv_18_kalem = 0;
        decimal kdv_toplam = 0;
        /// <summary>
        /// Reused as the per-line amount inside the double-click loop.
        /// </summary>
        decimal tutar = 0;
        decimal iskonto_tutar = 0;
        decimal iskonto_tutar_genel = 0;
        decimal genel_toplam = 0;
        /// <summary>
        /// Set in the double-click to the first alias returned by the user-list lookup, or to ""
        /// when there are none.
        /// </summary>
        string pk_code = "";
        string spec_pk_code = "";
        List<string> kdv_detay = new List<string>();
        public Sendmustahsil()
        {
            InitializeComponent();
        }
        
        private void cozunurluk()
        {
        }

        private void Sendmustahsil_Load(object sender, EventArgs e)
        {

            this.dateTimePicker1.Value = System.DateTime.Now;
        }


        private void Sendirsaliye_FormClosed(object sender, FormClosedEventArgs e)
        {
        }

        private void fatura_bildir_btn_Click(object sender, EventArgs e)
        {




        }


        private void button5_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void dt_gv_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
           
        }

        private void panel5_Paint(object sender, PaintEventArgs e)
        {

        }

        /// <summary>
        /// Builds the document with a fixed receipt number, a fresh upper-case GUID as ETTN, the
        /// current time and false as the fourth argument. On failure the service message is shown;
        /// on success nothing changes on the form.
        /// </summary>
        private void fatura_bildir_btn_Click_1(object sender, EventArgs e)
        {
            satirlar[2] = satir_3.Text;
            SendmustahsilCLS sale = new SendmustahsilCLS();
            CreditNoteObj obj = sale.CreateXmlMustahsil(
                "GUR2019000000041",
                Guid.NewGuid().ToString().ToUpper(),
                DateTime.Now,
                false,
                dt_gv,
                firDetay_dt,
                sirketDetay_dt,
                tasiyici_dt,
                genel_toplam,
                eposta_txt.Text,
                gonderim_sekli_cb.SelectedItem.ToString(),
                satirlar,
                fat_guncelle
            );
            if (obj.IsSucceeded)
            {
            }
            else
            {
                MessageBox.Show(obj.Message);
            }
        }

        private void groupBox1_Enter(object sender, EventArgs e)
        {

        }

        private void button5_Click_1(object sender, EventArgs e)
        {
            Close();
        }

        private void button5_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F11)
            {
                Close();
            }
        }

        private void dt_gv_CellContentClick_1(object sender, DataGridViewCellEventArgs e)
        {

        }

        /// <summary>
        /// KeyPreview is true, so the form sees F11 before the focused control does, and F11 closes
        /// the form wherever focus is.
        /// </summary>
        private void Sendmustahsil_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F11)
            {
                Close();
            }
        }
        /// <summary>
        /// Re-labels and sizes the summary columns. A column name that is absent from the bound
        /// table gives null, and setting a property on it throws, so call this only after binding
        /// one of the summary queries. These widths are wider than the ones Load sets, and Load
        /// calls this method last, so these widths are the ones that take effect.
        /// </summary>
        void alisyenile()
        {
            dt_gv.Columns["kcfiradi"].HeaderText = "Müstahsil Adı Soyadı";
            dt_gv.Columns["kctarih"].HeaderText = "Alış Tarihi";
            dt_gv.Columns["faturano"].HeaderText = "Fatura No";
            dt_gv.Columns["durum"].HeaderText = "Durum";
            dt_gv.Columns["sum(kctutar)"].HeaderText = "Toplam Tutar";
            genel_toplam_txt.TextAlign = HorizontalAlignment.Right;
            mera_txt.TextAlign = HorizontalAlignment.Right;
            stopaj_txt.TextAlign = HorizontalAlignment.Right;
            sgk_txt.TextAlign = HorizontalAlignment.Right;
            borsa_txt.TextAlign = HorizontalAlignment.Right;
            komisyon_txt.TextAlign = HorizontalAlignment.Right;
            komkdv_txt.TextAlign = HorizontalAlignment.Right;
            kalan_txt.TextAlign = HorizontalAlignment.Right;
            dt_gv.Columns["durum"].Visible = false;
            dt_gv.Columns["sum(kctutar)"].DefaultCellStyle.Format = "#,##0.00";
            dt_gv.Columns["sum(kctutar)"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            dt_gv.Columns["faturano"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            dt_gv.Columns["kcfiradi"].Width = 370;
            dt_gv.Columns["kctarih"].Width = 140;
            dt_gv.Columns["faturano"].Width = 170;
            dt_gv.Columns["durum"].Width = 70;
            dt_gv.Columns["sum(kctutar)"].Width = 240;
        }
        private void Sendmustahsil_Load_1(object sender, EventArgs e)
        {
            // Screen.GetBounds returns the bounds of the display that holds the empty rectangle at
            // the origin. Scale then multiplies every control's size and location by the ratio,
            // for example 1366×768 gives 1.334 and 1.0.
            Rectangle rect = new Rectangle();
            rect = Screen.GetBounds(rect);
            float oranGenislik = (float)rect.Width / mgen;
            float oranYuksek = (float)rect.Height / myuk;
            SizeF rectt = new SizeF(oranGenislik, oranYuksek);
            Scale(rectt);

            kayitsayi_txt.TextAlign = HorizontalAlignment.Right;
            toptutar_txt.TextAlign = HorizontalAlignment.Right;

            // Repeats the designer setting so F11 reaches Sendmustahsil_KeyDown from any control.
            this.KeyPreview = true;
            if (fat_guncelle)
            {
            }
            sirketDetay_dt = _evvotia_db.sBilgileri();

            // Assumes at least one row with three or more columns; an empty result throws here
            // before the purchase list is loaded. The third column seeds the description box.
            satir_dt = _evvotia_db.irs_satir();
            // Selecting the first item (ELEKTRONIK) gives SelectedItem a value before any send
            // handler calls ToString on it.
            gonderim_sekli_cb.SelectedIndex = 0;
            satir_3.Text = satir_dt.Rows[0][2].ToString();

            // Rows.Clear throws on a bound grid, so DataSource is cleared first. Every rebind in
            // this form follows the same three steps.
            dt_gv.DataSource = null;
            dt_gv.Rows.Clear();
            dt_gv.DataSource = _evvotia_db.yapilmaalislar();
            // AllowUserToAddRows is false, so RowCount equals the number of data rows, with no
            // new-row placeholder.
            kayitsayi_txt.Text = dt_gv.RowCount.ToString();
            genel_toplam_txt.TextAlign = HorizontalAlignment.Right;
            mera_txt.TextAlign = HorizontalAlignment.Right;
            stopaj_txt.TextAlign = HorizontalAlignment.Right;
            sgk_txt.TextAlign = HorizontalAlignment.Right;
            borsa_txt.TextAlign = HorizontalAlignment.Right;
            komisyon_txt.TextAlign = HorizontalAlignment.Right;
            komkdv_txt.TextAlign = HorizontalAlignment.Right;
            kalan_txt.TextAlign = HorizontalAlignment.Right;
            dt_gv.Columns["durum"].Visible = false;
            dt_gv.Columns["sum(kctutar)"].DefaultCellStyle.Format = "#,##0.00";
            dt_gv.Columns["sum(kctutar)"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            dt_gv.Columns["faturano"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            // These widths are replaced by alisyenile, which runs at the end of Load.
            dt_gv.Columns["kcfiradi"].Width = 270;
            dt_gv.Columns["kctarih"].Width = 120;
            dt_gv.Columns["faturano"].Width = 130;
            dt_gv.Columns["durum"].Width = 70;
            dt_gv.Columns["sum(kctutar)"].Width = 190;
            toptutar_txt.TextAlign = HorizontalAlignment.Right;
            muhtoplam_dt = _evvotia_db.muh_toplam();
            // The summary total is parsed and formatted with the current culture. With no
            // purchases the sum is empty and the total shows 0,00.
            toptutar_txt.Text = muhtoplam_dt.Rows[0]["round(sum(kctutar),2)"].ToString();
            Double.TryParse(muhtoplam_dt.Rows[0]["round(sum(kctutar),2)"].ToString(), out double f);
            toptutar_txt.Text = String.Format("{0:#,##0.00}", f);


            alisyenile();
        }
        /// <summary>
        /// Sends the opened purchase with the picker date and true as the fourth argument, and
        /// forces fat_guncelle to false. On success the button is disabled, and it becomes enabled
        /// again only when a double-click opens a purchase with no envelope.
        /// </summary>
        private void fatura_bildir_btn_Click_2(object sender, EventArgs e)
        {
            // Cursor.Current holds only until the message loop runs again, so the wait cursor
            // shows during the blocking service call and is reset at the end.
            Cursor.Current = Cursors.WaitCursor;
            DateTime tarih = dateTimePicker1.Value;
            satirlar[2] = satir_3.Text;
            satir3 = satir_3.Text;
            fat_guncelle = false;
            SendmustahsilCLS sale = new SendmustahsilCLS();
            CreditNoteObj obj = sale.CreateXmlMustahsil(
                 fatura_no_txt.Text,
                 ETTN_txt.Text,
                 tarih,
                 true,
                 dt_gv,
                 firDetay_dt,
                 sirketDetay_dt,
                 tasiyici_dt,
                 genel_toplam,
                 eposta_txt.Text,
                 gonderim_sekli_cb.SelectedItem.ToString(),
                 satirlar,
                 fat_guncelle
             );
            if (obj.IsSucceeded)
            {
                fatura_bildir_btn.Enabled = false;
            }
            else
            {
                MessageBox.Show(obj.Message);
            }
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Same arguments as the send handler, but false as the fourth argument and fat_guncelle
        /// left as it is. The returned HtmlContent is rendered in the Onizle dialog's browser,
        /// which is shown modally.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {

            satirlar[2] = satir_3.Text;
            satir3 = satir_3.Text;
            DateTime tarih = dateTimePicker1.Value;
            SendmustahsilCLS sale = new SendmustahsilCLS();
            CreditNoteObj obj = sale.CreateXmlMustahsil(
                 fatura_no_txt.Text,
                 ETTN_txt.Text,
                 tarih,
                 false,
                 dt_gv,
                 firDetay_dt,
                 sirketDetay_dt,
                 tasiyici_dt,
                 genel_toplam,
                 eposta_txt.Text,
                 gonderim_sekli_cb.SelectedItem.ToString(),
                 satirlar,
                 fat_guncelle
             );
            if (obj.IsSucceeded)
            {
                Onizle dialog = new Onizle();
                dialog.webBrowser1.DocumentText = obj.HtmlContent;
                dialog.webBrowser1.ScriptErrorsSuppressed = true;
                dialog.ShowDialog();
            }
            else
            {
                MessageBox.Show(obj.Message);
            }
        }
        /// <summary>
        /// Turns the summary row under the cursor into a detail view and prepares everything the
        /// preview and send handlers pass on. CurrentRow must exist; the faturano and kcfiradi
        /// cells are read before the grid is rebound.
        /// </summary>
        private void dt_gv_DoubleClick(object sender, EventArgs e)
        {
            kayitsayi_txt.Text = "";
            toptutar_txt.Text = "";
            // A fresh ETTN for a new document; the branch for an already issued purchase replaces
            // it with the stored envelope value.
            ETTN_txt.Text = Guid.NewGuid().ToString().ToUpper();

            fatNo = dt_gv.CurrentRow.Cells["faturano"].Value.ToString();
            belgeNo = dt_gv.CurrentRow.Cells["faturano"].Value.ToString();
            fad = dt_gv.CurrentRow.Cells["kcfiradi"].Value.ToString();
            // the receipt is recorded on this purchase, whether it is issued or sent again
            dfatNo = fatNo;
            dt_gv.DataSource = null;
            dt_gv.Rows.Clear();
            // After this rebind CurrentRow is the first detail line, so its emuh_zarf decides for
            // the whole purchase below.
            dt_gv.DataSource = _evvotia_db.alislarDetay(fatNo);
            kayitsayi_txt.Text = dt_gv.RowCount.ToString();
            // "0" means no envelope is stored yet: the purchase can be sent, not resent. Any other
            // value is reused as the ETTN together with the stored receipt number, and only
            // resending is enabled.
            if (dt_gv.CurrentRow.Cells["emuh_zarf"].Value.ToString() == "0")
            {
                fat_guncelle = false;
                fatura_bildir_btn.Enabled = true;
                tekrar_bildir_btn.Enabled = false;
            }
            else
            {
                fat_guncelle = true;
                ETTN_txt.Text = dt_gv.CurrentRow.Cells["emuh_zarf"].Value.ToString();
                fatura_no_txt.Text = dt_gv.CurrentRow.Cells["emuh_fat_no"].Value.ToString();
                fatura_bildir_btn.Enabled = false;
                tekrar_bildir_btn.Enabled = true;
            }
            // New receipt number: counter plus one, left-padded with zeros to 9 digits after the
            // series prefix from emuh_seri. For example, emuh_sayac 41 gives belgen 42, whose two
            // characters need 7 zeros, so the result is the prefix followed by 000000042.
            // double.Parse uses the current culture.
            if (!fat_guncelle)
            {
                emuh_seri_dt = _evvotia_db.emuh_serilistele();
                belgen = double.Parse(emuh_seri_dt.Rows[0]["emuh_sayac"].ToString()) + 1;
                string fatno_numarablok = "";
                for (int i = 0; i < 9 - belgen.ToString().Length; i++)
                {
                    fatno_numarablok += "0";
                }
                fatno_numarablok = _evvotia_db.emuh_seri() + fatno_numarablok + belgen.ToString();
                fatura_no_txt.Text = fatno_numarablok;
            }
            else if (emuh_seri_dt.Rows.Count == 0)
            {
                emuh_seri_dt = _evvotia_db.emuh_serilistele();
            }
           
            sayac = sayac + 1;
            if (sayac == 1)
            {
                dt_gv.Columns.Add("tutar", "Tutar");
                dt_gv.Columns["tutar"].DefaultCellStyle.Format = "#,##0.00";
            }
            // The statics are reset because they accumulate across drill-downs.
            toplam_tutar = 0;
            kalan = 0;
            for (int i = 0; i < dt_gv.Rows.Count; i++)
            {
                // drm "Z" prices each line at kcbirimf; any other value prices it at bfiyats. For
                // example, 12.50 × 40 gives 500.00 in that line's tutar cell.
                if (emuh_seri_dt.Rows[0]["drm"].ToString() == "Z")
                {
                    tutar = (Convert.ToDecimal(dt_gv.Rows[i].Cells["kcbirimf"].Value) * Convert.ToDecimal(dt_gv.Rows[i].Cells["kcmiktart"].Value));//withouttax
                }
                else
                {
                    tutar = (Convert.ToDecimal(dt_gv.Rows[i].Cells["bfiyats"].Value) * Convert.ToDecimal(dt_gv.Rows[i].Cells["kcmiktart"].Value));//withouttax
                }
                dt_gv.Rows[i].Cells["tutar"].Value = (tutar).ToString("#,##0.00");
                toplam_tutar += tutar;
            }
            // The text is set three times. The decimal is round-tripped through double with the
            // current culture, and only the grouped, two-decimal form remains.
            toptutar_txt.Text = toplam_tutar.ToString();
            double x = Double.Parse(toplam_tutar.ToString());
            toptutar_txt.Text = String.Format("{0:#,##0.00}", x);
            genel_toplam_txt.Text = toplam_tutar.ToString();
            // Rates come only from the first detail line. An empty cell throws FormatException,
            // and an empty detail result throws before parsing.
            meraksto = decimal.Parse(dt_gv.Rows[0].Cells["hrs"].Value.ToString());
            stopajksto = decimal.Parse(dt_gv.Rows[0].Cells["stp"].Value.ToString());
            borsaksto = decimal.Parse(dt_gv.Rows[0].Cells["bor"].Value.ToString());
            sgkksto = decimal.Parse(dt_gv.Rows[0].Cells["bag"].Value.ToString());
            komisksto = decimal.Parse(dt_gv.Rows[0].Cells["kom"].Value.ToString());
            komiskdvo = decimal.Parse(dt_gv.Rows[0].Cells["kkdv"].Value.ToString());
            // brs "0" takes the exchange deduction from the gross total; otherwise it is taken
            // from what is left after the other deductions. With total 1000, stopaj 2, sgk 1, kom
            // 8, kkdv 18, bor 0.2 and mera 0: stopaj is 20, sgk 10, commission 80 and its tax
            // 14.40. The first branch gives borsa 2.00 and kalan 873.60; the second gives 875.60
            // before borsa, borsa 1.75, and kalan 873.85.
            if (emuh_seri_dt.Rows[0]["brs"].ToString() == "0")
            {
                // Math.Round on decimal rounds half to even, so 0.125 becomes 0.12.
                merakst = Math.Round((toplam_tutar * (meraksto / 100)), 2);
                mera_txt.Text = merakst.ToString();
                stopajkst = Math.Round((toplam_tutar * (stopajksto / 100)), 2);
                stopaj_txt.Text = stopajkst.ToString();
                borsakst = Math.Round(((toplam_tutar * (borsaksto / 100))), 2);
                borsa_txt.Text = borsakst.ToString();
                sgkkst = Math.Round((toplam_tutar * (sgkksto / 100)), 2);
                sgk_txt.Text = sgkkst.ToString();
                komiskst = Math.Round((toplam_tutar * (komisksto / 100)), 2);
                komisyon_txt.Text = komiskst.ToString();
                // Commission tax is taken from the already rounded commission, not from the total.
                komiskdv = Math.Round((komiskst * (komiskdvo / 100)), 2);
                komkdv_txt.Text = komiskdv.ToString();
                kalan = Math.Round((toplam_tutar - (merakst + stopajkst + sgkkst + borsakst + komiskst + komiskdv)), 2);
            }
            else
            {
                merakst = Math.Round((toplam_tutar * (meraksto / 100)), 2);
                mera_txt.Text = merakst.ToString();
                stopajkst = Math.Round((toplam_tutar * (stopajksto / 100)), 2);
                stopaj_txt.Text = stopajkst.ToString();
                sgkkst = Math.Round((toplam_tutar * (sgkksto / 100)), 2);
                sgk_txt.Text = sgkkst.ToString();
                komiskst = Math.Round((toplam_tutar * (komisksto / 100)), 2);
                komisyon_txt.Text = komiskst.ToString();
                komiskdv = Math.Round((komiskst * (komiskdvo / 100)), 2);
                komkdv_txt.Text = komiskdv.ToString();
                kalan = Math.Round((toplam_tutar - (merakst + stopajkst + sgkkst + komiskst + komiskdv)), 2);
                borsakst = Math.Round(((kalan * (borsaksto / 100))), 2);
                borsa_txt.Text = borsakst.ToString();
                kalan = Math.Round((kalan - borsakst), 2);
            }
            kalan_txt.Text = kalan.ToString();
            // Each DisplayIndex assignment shifts the other columns, so the order of these lines
            // matters. fiy1, kulkod and ozkod end at 20–22 because their later assignments win.
            // Every named column must be in the detail result, or the access throws.
            dt_gv.Columns["kcmaladi"].DisplayIndex = 0;
            dt_gv.Columns["bfiyats"].DisplayIndex = 1;
            dt_gv.Columns["kcmiktart"].DisplayIndex = 2;
            dt_gv.Columns["kcbirim"].DisplayIndex = 3;
            dt_gv.Columns["tutar"].DisplayIndex = 4;
            dt_gv.Columns["kctarih"].DisplayIndex = 5;
            dt_gv.Columns["kcbirimf"].DisplayIndex = 6;
            dt_gv.Columns["isk1"].DisplayIndex = 7;
            dt_gv.Columns["kunye"].DisplayIndex = 8;
            dt_gv.Columns["miktar2"].DisplayIndex = 9;
            dt_gv.Columns["birim2"].DisplayIndex = 10;
            dt_gv.Columns["kckdv"].DisplayIndex = 11;
            dt_gv.Columns["kcmalkodu"].DisplayIndex = 12;
            dt_gv.Columns["kcfiradi"].DisplayIndex = 13;
            dt_gv.Columns["kcbarkod"].DisplayIndex = 14;
            dt_gv.Columns["kcgrubu"].DisplayIndex = 15;
            dt_gv.Columns["faturano"].DisplayIndex = 16;
            dt_gv.Columns["fiy1"].DisplayIndex = 17;
            dt_gv.Columns["kulkod"].DisplayIndex = 18;
            dt_gv.Columns["ozkod"].DisplayIndex = 19;

            dt_gv.Columns["fiy1"].DisplayIndex = 20;
            dt_gv.Columns["kulkod"].DisplayIndex = 21;
            dt_gv.Columns["ozkod"].DisplayIndex = 22;
            dt_gv.Columns["depo"].DisplayIndex = 23;

            dt_gv.Columns["kcmaladi"].HeaderText = "Mal Adı";
            dt_gv.Columns["bfiyats"].HeaderText = "Alış Fiyatı";
            dt_gv.Columns["kcmiktart"].HeaderText = "Miktar";
            dt_gv.Columns["kcbirim"].HeaderText = "Birim";
            dt_gv.Columns["tutar"].HeaderText = "Tutar";
            dt_gv.Columns["kctarih"].HeaderText = "Tarih";
            dt_gv.Columns["kcbirimf"].HeaderText = "Net Fiyat";
            dt_gv.Columns["isk1"].HeaderText = "Kesinti";
            dt_gv.Columns["kunye"].HeaderText = "Künye";
            dt_gv.Columns["miktar2"].HeaderText = "2.Miktar";
            dt_gv.Columns["birim2"].HeaderText = "2.Birim";
            dt_gv.Columns["kckdv"].HeaderText = "Kdv";
            dt_gv.Columns["kcmalkodu"].HeaderText = "Mal Kodu";
            dt_gv.Columns["kcfiradi"].HeaderText = "Müstahsil Adı";
            dt_gv.Columns["kcbarkod"].HeaderText = "Barkodu";
            dt_gv.Columns["kcgrubu"].HeaderText = "Mal Grubu";
            dt_gv.Columns["faturano"].HeaderText = "Fatura No";
            dt_gv.Columns["fiy1"].HeaderText = "Satış Fiyatı";
            dt_gv.Columns["kulkod"].HeaderText = "Kul.Kodu";
            dt_gv.Columns["ozkod"].HeaderText = "ÖzelKod";
            dt_gv.Columns["depo"].HeaderText = "Depo";
            dt_gv.Columns["bfiyats"].DefaultCellStyle.Format = "#,##0.00";
            dt_gv.Columns["kcmiktart"].DefaultCellStyle.Format = "#,##0.00";
            dt_gv.Columns["kctutar"].DefaultCellStyle.Format = "#,##0.00";
            dt_gv.Columns["kcbirimf"].DefaultCellStyle.Format = "#,##0.00";
            dt_gv.Columns["isk1"].DefaultCellStyle.Format = "#,##0.00";
            dt_gv.Columns["miktar2"].DefaultCellStyle.Format = "#,##0.00";

            dt_gv.Columns["kcmaladi"].Width = 170;
            dt_gv.Columns["bfiyats"].Width = 90;
            dt_gv.Columns["kcmiktart"].Width = 90;
            dt_gv.Columns["kcbirim"].Width = 70;
            dt_gv.Columns["kctutar"].Width = 90;
            dt_gv.Columns["kctarih"].Width = 100;
            dt_gv.Columns["kcbirimf"].Width = 90;
            dt_gv.Columns["isk1"].Width = 50;
            dt_gv.Columns["miktar2"].Width = 90;
            dt_gv.Columns["birim2"].Width = 70;
            dt_gv.Columns["kckdv"].Width = 50;
            dt_gv.Columns["kcmalkodu"].Width = 60;
            dt_gv.Columns["kcfiradi"].Width = 130;
            dt_gv.Columns["kcbarkod"].Width = 100;
            dt_gv.Columns["kcgrubu"].Width = 100;
            dt_gv.Columns["faturano"].Width = 110;

            dt_gv.Columns["bfiyats"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            dt_gv.Columns["kcmiktart"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            dt_gv.Columns["tutar"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            dt_gv.Columns["kcbirimf"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            dt_gv.Columns["isk1"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            dt_gv.Columns["miktar2"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            dt_gv.Columns["kckdv"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            // The title advertises Escape, which dt_gv_KeyDown handles by going back to the
            // pending list.
            this.Text = "Sendmustahsil          Esc-Geri";

            firDetay_dt = _evvotia_db.firmaBilgileri(fad);
            belgeNo = dfatNo;
            // Repeats the numbering with the same belgen, so the number matches the one built
            // above. On the resend path the stored emuh_fat_no set earlier stays.
            if (!fat_guncelle)
            {
                string fatno_numarablok = "";
                for (int i = 0; i < 9 - belgen.ToString().Length; i++)
                {
                    fatno_numarablok += "0";
                }
                fatno_numarablok = _evvotia_db.emuh_seri() + fatno_numarablok + belgen.ToString();
                fatura_no_txt.Text = fatno_numarablok;
            }

            // Only the first matching farmer row is used. If there is none, the recipient boxes
            // keep their previous values, and the identity check below runs on that text.
            if (firDetay_dt.Rows.Count > 0)
            {
                eposta_txt.Text = firDetay_dt.Rows[0]["firnot"].ToString();
                target_tcvkn_txt.Text = firDetay_dt.Rows[0]["firvergn"].ToString();
                unvan_txt.Text = firDetay_dt.Rows[0]["firadi"].ToString();
                vergi_d_txt.Text = firDetay_dt.Rows[0]["firvergd"].ToString();
                adres_txt.Text = firDetay_dt.Rows[0]["firadr"].ToString();
                telefon_nu_txt.Text = firDetay_dt.Rows[0]["firtlf"].ToString();
                fax_txt.Text = firDetay_dt.Rows[0]["firfax"].ToString();
                textBox10.Text = System.DateTime.Now.ToShortDateString();
                textBox3.Text = System.DateTime.Now.ToShortTimeString();
            }
            else
            {
                MessageBox.Show("Müstahsil kaydına ulaşılamamıştır. Lütfen Bilgi Girişleri-Müstahsil Bilgi Girişinden ilgili müstahsilin kartını açınız.");
            }


            // Digits only, at least one, so an empty identity number also fails. Both the send and
            // preview buttons are hidden until a later double-click passes the check.
            Regex regex = new Regex("^[0-9]+$");
            bool answer = regex.IsMatch(target_tcvkn_txt.Text, 0);
            if (answer == false)
            {
                MessageBox.Show("T.C KİMLİK NO VEYA VERGİ NO HARF İÇEREMEZ. EVVOTIA MÜSTAHSİL BİLGİLERİ KISMINDAN MÜSTAHSİL VERGİ /T.C NO DÜZELTİNİZ.");
                fatura_bildir_btn.Visible = false;
                button1.Visible = false;
            }
            else
            {
                // Accepts 10 or 11 digits, the two lengths a tax number or a personal identity
                // number can have.
                if (target_tcvkn_txt.Text.Length < 10 || target_tcvkn_txt.Text.Length > 11)
                {
                    MessageBox.Show("GEÇERSİZ TC NO");
                    fatura_bildir_btn.Visible = false;
                    button1.Visible = false;
                }
                else
                {
                    fatura_bildir_btn.Visible = true;
                    button1.Visible = true;
                    // OperationContextScope makes OperationContext.Current refer to this client's
                    // channel. The HTTP header property with the bearer token is attached to
                    // outgoing messages only inside the using block, so the call has to stay
                    // inside it.
                    HizliService.HizliServiceClient islem = new HizliService.HizliServiceClient();
                    using (new OperationContextScope(islem.InnerChannel))
                    {
                        var requestProperty = new System.ServiceModel.Channels.HttpRequestMessageProperty();
                        requestProperty.Headers.Add("Authorization", "Bearer " + evvotia_fat.tokenn);
                        System.ServiceModel.OperationContext.Current.OutgoingMessageProperties[System.ServiceModel.Channels.HttpRequestMessageProperty.Name] = requestProperty;

                        GibUserList _result = islem.GetGibUserList(1, "GB", target_tcvkn_txt.Text);
                        if (_result.IsSucceeded)
                        {
                            MessageBox.Show("Müstahsilin PK Bilgileri Bulundu. Seçim Yapınız", "EARSİVBELGE SEÇENEĞİ", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            // The hidden grid is bound to the returned list so the Title and Alias
                            // properties can be read as columns. Because the loop overwrites
                            // unvan_txt, the title shown is the last row's.
                            dataGridView1.DataSource = _result.gibUserLists;
                            urn_cb.Items.Clear();
                            for (int row = 0; row <= dataGridView1.RowCount - 1; row++)
                            {
                                unvan_txt.Text = dataGridView1.Rows[row].Cells["Title"].Value.ToString();
                                urn_cb.Items.Add(dataGridView1.Rows[row].Cells["Alias"].Value.ToString());
                            }
                            if (urn_cb.Items.Count > 0)
                            {
                                // EARSIVFATURA leaves the list (once a form) and EARSIVBELGE is
                                // selected, as in the no-alias branch.
                                senaryo_cb.Items.Remove("EARSIVFATURA");
                                // (Mono keeps the index of the selection and shows the item that came to it)
                                senaryo_cb.SelectedIndex = -1;
                                senaryo_cb.SelectedItem = "EARSIVBELGE";
                                // The first alias is preselected and stored in pk_code, and the
                                // delivery combo is locked.
                                urn_cb.SelectedIndex = 0;
                                gonderim_sekli_cb.Enabled = false;
                                pk_code = urn_cb.SelectedItem.ToString();
                            }
                            else
                            {
                                //sadece arşiv
                                MessageBox.Show("Müstahsilin GİB Sorgusu Bulunamadı. E-ARŞİV Üzeriden Fatura İşlenecektir.", "EARSİVBELGE SEÇENEĞİ", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                // With no alias, the scenario and alias combos are locked, the
                                // e-mail box becomes editable, and the delivery type is left to
                                // the user.
                                senaryo_cb.SelectedItem = "EARSIVBELGE";
                                urn_cb.Enabled = false;
                                senaryo_cb.Enabled = false;
                                eposta_txt.ReadOnly = false;
                                gonderim_sekli_cb.Enabled = true;
                                pk_code = "";
                            }
                        }
                        else
                        {
                            // On a failed lookup the service message is shown, EARSIVBELGE is
                            // selected, and the buttons stay visible.
                            MessageBox.Show(_result.Message);
                            senaryo_cb.SelectedItem = "EARSIVBELGE";
                        }
                    }
                }
            }
        }

        /// <summary>
        /// CheckedChanged fires on both the button losing and the button gaining the check, so the
        /// Checked test makes each switch reload once. These list handlers set fat_guncelle; the
        /// completed list sets it to true.
        /// </summary>
        private void radtumu_CheckedChanged(object sender, EventArgs e)
        {
            if (radtumu.Checked)
            {
                dt_gv.DataSource = null;
                dt_gv.Rows.Clear();
                dt_gv.DataSource = _evvotia_db.tumalislar();
                alisyenile();
                fat_guncelle = false ;
            }
        }

        private void radyapil_CheckedChanged(object sender, EventArgs e)
        {
            if (radyapil.Checked)
            {
                dt_gv.DataSource = null;
                dt_gv.Rows.Clear();
                dt_gv.DataSource = _evvotia_db.yapilalislar();
                alisyenile();
                fat_guncelle = true;
            }
        }

        private void radyapilma_CheckedChanged(object sender, EventArgs e)
        {
            if (radyapilma.Checked)
            {
                dt_gv.DataSource = null;
                dt_gv.Rows.Clear();
                dt_gv.DataSource = _evvotia_db.yapilmaalislar();
                alisyenile();
                fat_guncelle = false;
            }
        }

        /// <summary>
        /// Escape returns from the detail view to the pending list. The code-added tutar column
        /// survives the rebind and is hidden so that it does not appear among the summary columns.
        /// </summary>
        private void dt_gv_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                dt_gv.DataSource = null;
                dt_gv.Rows.Clear();
                dt_gv.DataSource = _evvotia_db.yapilmaalislar();
                alisyenile();
                dt_gv.Columns["tutar"].Visible = false;
            }
        }

        private void panel5_Paint_1(object sender, PaintEventArgs e)
        {

        }

        private void button2_Click(object sender, EventArgs e)
        {

        }

        private void button6_Click(object sender, EventArgs e)
        {
            
        }

        /// <summary>
        /// Resends with the ETTN and receipt number the double-click loaded from the stored
        /// envelope, fat_guncelle true, and the current time instead of the picker date.
        /// </summary>
        private void button2_Click_1(object sender, EventArgs e)
        {
            satirlar[2] = satir_3.Text;
            satir3 = satir_3.Text;
            fat_guncelle = true;
            SendmustahsilCLS sale = new SendmustahsilCLS();
            CreditNoteObj obj = sale.CreateXmlMustahsil(
                fatura_no_txt.Text,

                ETTN_txt.Text,
                DateTime.Now,
                true,
                dt_gv,
                firDetay_dt,
                sirketDetay_dt,
                tasiyici_dt,
                genel_toplam,
                eposta_txt.Text,
                gonderim_sekli_cb.SelectedItem.ToString(),
                satirlar,
                fat_guncelle
            );
            if (obj.IsSucceeded)
            {
                fatura_bildir_btn.Enabled = false;
            }
            else
            {
                MessageBox.Show(obj.Message);
            }
        }

        private void button2_Click_2(object sender, EventArgs e)
        {
            HizliService.HizliServiceClient islem = new HizliService.HizliServiceClient();
            // The ETTN that will be cancelled is shown before the call.
            MessageBox.Show(ETTN_txt.Text);
            // The cancellation targets whatever ETTN is in the box, with a fixed reason text. Like
            // every other call it carries the bearer header; the service's answer is shown.
            using (new OperationContextScope(islem.InnerChannel))
            {
                var requestProperty = new System.ServiceModel.Channels.HttpRequestMessageProperty();
                requestProperty.Headers.Add("Authorization", "Bearer " + evvotia_fat.tokenn);
                OperationContext.Current.OutgoingMessageProperties[System.ServiceModel.Channels.HttpRequestMessageProperty.Name] = requestProperty;
                var _resultInvalid = islem.CancelEArsivInvoice(ETTN_txt.Text, "İPTAL EDİYORUM");
                MessageBox.Show(_resultInvalid.Message);
            }

        }

    }
}
