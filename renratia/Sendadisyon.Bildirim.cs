/*
 * This partial form prepares an invoice or adisyon and sends it through a web service client.
 * yaziyeni writes the rounded total in Turkish words into yazi and, when a dollar rate is set,
 * fills dtop. fatura_bildir_btn_Click first settles the document number: ftryil or ftrkont read
 * the year's document list from the service, store the last counter through _evvotia_db and may
 * rewrite fatura_no_txt. It then confirms the recipient title, copies form values into shared
 * fields and calls SendadisyonCls.efat_gonder. Each service call attaches a bearer header built
 * from evvotia_fat.tokenn inside an OperationContextScope.
 */
using System;
using System.Linq;
using System.Drawing;
using System.Windows.Forms;
using System.Web.Script.Serialization;
using System.Net.Http;
using System.Net;
using Newtonsoft.Json;
using System.ServiceModel;
using System.ServiceModel.Channels;


namespace renratia
{
    public partial class Sendadisyon : Form
    {
        /// <summary>
        /// Builds the amount-in-words text from toplam_tutar by walking the integer digits left to
        /// right, then adds the kuruş part. Example 2305.40: the integer part is 2305 and the kuruş
        /// part is 40, giving "Yalnız" followed by " İki Bin Üçyüz Beş TL Kırk KR DİR". Results go
        /// to the shared fields yazi and, when dkur is nonzero, dtop. fatura_bildir_btn_Click reads
        /// dtop, so this method must have run for the current total before sending.
        /// </summary>
        void yaziyeni()
        {
            yazi = "";
            string yazi1 = "";
            string y1 = "";
            string yy1 = "";
            // her counts zero digits inside the current three-digit group, 5 per zero. A value of
            // 15 means all three digits were zero, and the scale word is then left out.
            decimal her;
            her = 0;
            double tuts;
            int tam = 0;
            int ilk = 0;
            // say holds the last scale word appended (1 Bin, 2 milyon, 3 milyar, 4 trilyon).
            int say = 0;
            int mod = 0;
            int kusurat = 0;
            // The total is rounded to 2 decimals and turned into a string and back. Formatting and
            // parsing both use the current culture, so the round trip keeps the value.
            tuts = Double.Parse(Math.Round(toplam_tutar, 2).ToString());
            // The integer part goes through Int32.Parse, so totals beyond the int range throw
            // here.
            kusurat = Int32.Parse(Math.Truncate(tuts).ToString());
            // Kuruş is taken as a whole number from 0 to 100. Rounding absorbs binary error, so
            // 2305.40 gives 39.999… and then 40.
            double kusr = Math.Round(100 * (tuts - kusurat), 0);
            tam = kusurat.ToString().Length;
            // x1 is the digit's position counted from the right, so 4 is thousands and 7 is
            // millions. ilk indexes the same digit from the left of the string.
            for (int x1 = tam; x1 >= 1; x1--)
            {
                y1 = kusurat.ToString().Substring(ilk, 1);
                ilk++;
                // Inside each group, mod 0 is the hundreds digit, mod 2 is tens and mod 1 is
                // units.
                mod = x1 % 3;
                if (mod == 0)
                {
                    // her is reset only at a hundreds digit. The leftmost group may have fewer
                    // than three digits, and for it her starts from the initial 0.
                    her = 0;
                    if (y1 == "0") { her += 5; }
                    if (y1 == "1") { yy1 = " Yüz"; }
                    if (y1 == "2") { yy1 = " İkiyüz"; }
                    if (y1 == "3") { yy1 = " Üçyüz"; }
                    if (y1 == "4") { yy1 = " Dörtyüz"; }
                    if (y1 == "5") { yy1 = " Beşyüz"; }
                    if (y1 == "6") { yy1 = " Altıyüz"; }
                    if (y1 == "7") { yy1 = " Yediyüz"; }
                    if (y1 == "8") { yy1 = " Sekizyüz"; }
                    if (y1 == "9") { yy1 = " Dokuzyüz"; }
                }
                if (mod == 1)
                {
                    if (y1 == "0") { her += 5; }
                    if (y1 == "1")
                    {
                        if (x1 != 4 || x1 != tam)
                        { yy1 = " Bir"; }

                    }
                    if (y1 == "2") { yy1 = " İki"; }
                    if (y1 == "3") { yy1 = " Üç"; }
                    if (y1 == "4") { yy1 = " Dört"; }
                    if (y1 == "5") { yy1 = " Beş"; }
                    if (y1 == "6") { yy1 = " Altı"; }
                    if (y1 == "7") { yy1 = " Yedi"; }
                    if (y1 == "8") { yy1 = " Sekiz"; }
                    if (y1 == "9") { yy1 = " Dokuz"; }
                }
                if (mod == 2)
                {
                    if (y1 == "0") { her += 5; }
                    if (y1 == "1") { yy1 = " On"; }
                    if (y1 == "2") { yy1 = " Yirmi"; }
                    if (y1 == "3") { yy1 = " Otuz"; }
                    if (y1 == "4") { yy1 = " Kırk"; }
                    if (y1 == "5") { yy1 = " Elli"; }
                    if (y1 == "6") { yy1 = " Altmış"; }
                    if (y1 == "7") { yy1 = " Yetmiş"; }
                    if (y1 == "8") { yy1 = " Seksen"; }
                    if (y1 == "9") { yy1 = " Doksan"; }
                }
                // A zero digit leaves yy1 empty, so nothing is appended for it.
                if (yy1.Length > 0)
                {

                    yazi1 += yy1;

                }
                // yy1 is cleared every pass so one digit's word never carries over to the next.
                yy1 = "";
                // The scale word follows the units digit of its group. For 1000500 the group at
                // positions 6–4 is 000, so her reaches 15 and " Bin" is left out.
                if (x1 == 4 && say != 1)
                {
                    if (her != 15)
                    {
                        yazi1 += " Bin";
                        say = 1;
                    }
                }
                if (x1 == 7 && say != 2)
                {
                    if (her != 15)
                    {
                        yazi1 += " milyon";
                        say = 2;
                    }
                }
                if (x1 == 10 && say != 3)
                {
                    if (her != 15)
                    {
                        yazi1 += " milyar";
                        say = 3;
                    }
                }
                if (x1 == 13 && say != 4)
                {
                    if (her != 15)
                    {
                        yazi1 += " trilyon";
                        say = 4;
                    }
                }
            }
            // When there is no kuruş, the short form without KR is used.
            if (kusr > 0)
            {
                string kus1 = "";
                string kus2 = "";
                string kus3 = "";
                string kus = "";
                // A two-digit kuruş value is read as tens then units, for example 75 gives Yetmiş
                // then Beş. A single-digit value such as 5 (from .05) is read as units only.
                if (kusr.ToString().Length > 1)
                {
                    kus = kusr.ToString().Substring(0, 1);
                    if (kus != "0")
                    {
                        if (kus == "1") { kus1 = "On"; }
                        if (kus == "2") { kus1 = "Yirmi"; }
                        if (kus == "3") { kus1 = "Otuz"; }
                        if (kus == "4") { kus1 = "Kırk"; }
                        if (kus == "5") { kus1 = "Elli"; }
                        if (kus == "6") { kus1 = "ALtmış"; }
                        if (kus == "7") { kus1 = "Yetmiş"; }
                        if (kus == "8") { kus1 = "Seksen"; }
                        if (kus == "9") { kus1 = "Doksan"; }
                    }
                    kus = kusr.ToString().Substring(1, 1);
                    if (kus != "0")
                    {
                        if (kus == "1") { kus2 = "Bir"; }
                        if (kus == "2") { kus2 = "İki"; }
                        if (kus == "3") { kus2 = "Üç"; }
                        if (kus == "4") { kus2 = "Dört"; }
                        if (kus == "5") { kus2 = "Beş"; }
                        if (kus == "6") { kus2 = "Altı"; }
                        if (kus == "7") { kus2 = "Yedi"; }
                        if (kus == "8") { kus2 = "Sekiz"; }
                        if (kus == "9") { kus2 = "Dokuz"; }
                    }
                }
                else
                {
                    kus = kusr.ToString().Substring(0, 1);
                    if (kus != "0")
                    {
                        if (kus == "1") { kus1 = "Bir"; }
                        if (kus == "2") { kus1 = "İki"; }
                        if (kus == "3") { kus1 = "Üç"; }
                        if (kus == "4") { kus1 = "Dört"; }
                        if (kus == "5") { kus1 = "Beş"; }
                        if (kus == "6") { kus1 = "Altı"; }
                        if (kus == "7") { kus1 = "Yedi"; }
                        if (kus == "8") { kus1 = "Sekiz"; }
                        if (kus == "9") { kus1 = "Dokuz"; }
                    }
                }
                // kus1 and kus2 are joined with no space between them.
                kus3 = kus1 + kus2;
                yazi = "Yalnız  " + yazi1 + " TL " + kus3 + " KR DİR";
            }
            else
            {
                yazi = "Yalnız  " + yazi1 + "  TL  DİR";
            }

            // The dollar equivalent is the rounded total divided by dkur, rounded to 2 places. For
            // example, 2305.40 / 20 gives 115.27.
            if (dkur != 0)
            {

                dtop = Math.Round(decimal.Parse(System.Math.Round(toplam_tutar, 2).ToString()) / dkur, 2);
            }
        }
        /// <summary>
        /// Sets up dt_gv for display: Turkish headers, thousands-separated two-decimal formats,
        /// right alignment for numeric columns, fixed widths and a Tahoma 11 font. Every column
        /// named here must already exist in the grid, and otoyedek_dt must have a first row.
        /// </summary>
        void yenile()
        {
            dt_gv.Columns["malad"].HeaderText = "Mal Adı";
            dt_gv.Columns["miktart"].HeaderText = "Miktar";
            dt_gv.Columns["birim"].HeaderText = "Birim";
            dt_gv.Columns["bfiyat"].HeaderText = "B. Fiyatı";
            dt_gv.Columns["iskonto"].HeaderText = "1.İsk.";
            dt_gv.Columns["isk2"].HeaderText = "2.İsk.";
            dt_gv.Columns["isk3"].HeaderText = "3.İsk.";
            dt_gv.Columns["iskonto_tutari"].HeaderText = "İsk.Tutarı";
            dt_gv.Columns["kdv"].HeaderText = "Kdv";
            dt_gv.Columns["kdv_tutari"].HeaderText = "Kdv Tutar";
            dt_gv.Columns["haric_tutar"].HeaderText = "Hariç Tutar";
            dt_gv.Columns["tutar"].HeaderText = "Dahil Tutar";
            dt_gv.Columns["ftarih"].HeaderText = "Fatura Tarihi";
            // The tc and kunye columns stay visible if either of the tuf or srk settings is not
            // "0".
            if (otoyedek_dt.Rows[0]["tuf"].ToString() == "0" && otoyedek_dt.Rows[0]["srk"].ToString() == "0")
            {
                dt_gv.Columns["tc"].Visible = false;
                dt_gv.Columns["kunye"].Visible = false;
            }

            dt_gv.Columns["miktart"].DefaultCellStyle.Format = "#,##0.00";
            dt_gv.Columns["bfiyat"].DefaultCellStyle.Format = "#,##0.00";
            dt_gv.Columns["iskonto_tutari"].DefaultCellStyle.Format = "#,##0.00";
            dt_gv.Columns["kdv_tutari"].DefaultCellStyle.Format = "#,##0.00";
            dt_gv.Columns["haric_tutar"].DefaultCellStyle.Format = "#,##0.00";
            dt_gv.Columns["tutar"].DefaultCellStyle.Format = "#,##0.00";
          

            dt_gv.Columns["miktart"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            dt_gv.Columns["bfiyat"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            dt_gv.Columns["iskonto"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            dt_gv.Columns["isk2"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            dt_gv.Columns["isk3"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            dt_gv.Columns["iskonto_tutari"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            dt_gv.Columns["kdv_tutari"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            dt_gv.Columns["haric_tutar"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            dt_gv.Columns["kdv"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            dt_gv.Columns["tutar"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;

            dt_gv.Columns["malad"].Width = 265;
            dt_gv.Columns["birim"].Width = 60;
            dt_gv.Columns["kdv"].Width = 30;

            dt_gv.Columns["iskonto"].Width = 30;
            dt_gv.Columns["isk2"].Width = 30;
            dt_gv.Columns["isk3"].Width = 30;
            dt_gv.DefaultCellStyle.Font = new Font("Tahoma", 11);
        }
        /// <summary>
        /// Closing this form opens a new evvotia_fat window.
        /// </summary>
        private void sendInvoice_FormClosed(object sender, FormClosedEventArgs e)
        {
            evvotia_fat ekle = new evvotia_fat();
            ekle.Show();
        }
        /// <summary>
        /// Re-derives the next document number for the year chosen in dateTimePicker1, by taking
        /// the newest document of that year from the service. Numbers are read as 16 characters: a
        /// 3-character prefix, the 4-digit year at index 3 and a 9-digit counter at index 7. Any
        /// failure, whether a service error, a parse error or a short id, is shown in a message
        /// box. In that case the stored counter and fatura_no_txt stay unchanged.
        /// </summary>
        void ftryil()
        {
            Cursor.Current = Cursors.WaitCursor;
            try
            {
                string ylb = dateTimePicker1.Value.Year.ToString();

                DateTime d1, d2;
                // Building the year's range from "dd-MM-yyyy" strings depends on the current
                // culture accepting day-first dates. Otherwise Convert throws and the catch
                // reports it.
                d1 = Convert.ToDateTime("01-01-" + ylb);
                d2 = Convert.ToDateTime("31-12-" + ylb);
                dataGridView1.DataSource = null;
                string issuedatevar = "IssueDate";
                // The list query always uses type 12 with the IssueDate field over the whole
                // calendar year.
                apt = 12;
                HizliService.HizliServiceClient Service = new HizliService.HizliServiceClient();

                using (new OperationContextScope(Service.InnerChannel))
                {
                    HttpRequestMessageProperty httpRequestProperty = new HttpRequestMessageProperty();
                    httpRequestProperty.Headers.Add("Authorization", "Bearer " + evvotia_fat.tokenn);
                    OperationContext.Current.OutgoingMessageProperties[HttpRequestMessageProperty.Name] = httpRequestProperty;
                    double sonbelgeno = 0;
                    string belgernge = "";
                    HizliService.DocumentList UserList = Service.GetDocumentList(apt, issuedatevar, d1, d2, false, false, false, "ALL", null);

                    if (UserList.IsSucceeded)
                    {
                        // Only ids containing the year text are kept. Sorting by creation date,
                        // then by id, both descending, puts the newest document in the grid's
                        // first row.
                        var orderedData = (from d in UserList.documents
                                           where d.DocumentId.Contains(ylb)
                                           orderby d.CreatedDate.Date descending, d.DocumentId descending
                                           select d).ToList();


                        dataGridView1.DataSource = orderedData.ToList();
                        // sonbelgeno starts as the row count only to test for emptiness. When rows
                        // exist, it is replaced by the counter parsed from the first id.
                        sonbelgeno = orderedData.ToList().Count;
                        string st1 = "";
                       
                        st1 = sonbelgeno.ToString();
                        if (sonbelgeno > 0)
                        {
                            belgernge = dataGridView1.Rows[0].Cells["DocumentId"].Value.ToString();
                            // For an id made of the prefix PPP, the year 2024 and the counter
                            // 000000123, this gives 123, and belgernge becomes the prefix PPP.
                            st1 = belgernge.Substring(7, 9).ToString();
                            sonbelgeno = Convert.ToDouble(st1);
                            belgernge = belgernge.Substring(0, 3);
                        }
                    }
                    else
                    {
                        // the list could not be read: the counter and the number stay as they are
                        throw new Exception(UserList.Message);
                    }
                    // The counter is stored and the number rewritten only when fam is "2". Any
                    // other value leaves both unchanged.
                    if (fam == "2")
                    {
                        if (sonbelgeno > 0)
                        {
                            // With documents found, the last counter and its prefix are stored for
                            // the year. With none found, the 0-count variant is stored instead.
                            _evvotia_db.ead_seri_kaydet(sonbelgeno, belgernge, ylb);
                        }
                        else
                        {
                            _evvotia_db.ead_seri_kaydety(sonbelgeno, ylb);
                        }
                        string bsayac = "";
                        // When an existing document is being updated (fat_guncelle), its number is
                        // kept as is.
                        if (!fat_guncelle)
                        {
                            belgen = sonbelgeno + 1;
                            // The counter is left-padded with zeros to 9 digits. belgen 124 has 3
                            // digits, so 6 zeros are added, giving 000000124, which is then
                            // prefixed with ead_seri().
                            for (int i = 0; i < (9 - belgen.ToString().Length); i++) { bsayac += "0"; }

                            bsayac = _evvotia_db.ead_seri() + bsayac + belgen.ToString();
                            fatura_no_txt.Text = bsayac;
                        }
                    }

                }


            }
            catch (Exception hata)
            {
                System.Windows.Forms.MessageBox.Show(hata.Message);
            }
            // This runs after the catch, so the cursor is restored on both success and failure.
            Cursor.Current = Cursors.Default;
        }
        /// <summary>
        /// Checks the number already in fatura_no_txt against the service. If its counter is not
        /// exactly one past the last issued counter for the same prefix and year, the number is
        /// replaced with the next one. fatura_no_txt must hold at least 16 characters; a shorter
        /// text makes Substring throw, and the message is shown.
        /// </summary>
        void ftrkont()
        {
            Cursor.Current = Cursors.WaitCursor;

            try
            {
                string kontrolgerek = "0";
                // The first 7 characters, prefix plus year, select the documents that belong to
                // the same series.
                string ftsk = fatura_no_txt.Text.Substring(0, 7);
                DateTime d1, d2;
                string ylb = dateTimePicker1.Value.Year.ToString();
                d1 = Convert.ToDateTime("01-01-" + ylb);
                d2 = Convert.ToDateTime("31-12-" + ylb);
                dataGridView1.DataSource = null;
                string issuedatevar = "IssueDate";
                apt = 12;
                HizliService.HizliServiceClient Service = new HizliService.HizliServiceClient();

                using (new OperationContextScope(Service.InnerChannel))
                {
                    HttpRequestMessageProperty httpRequestProperty = new HttpRequestMessageProperty();
                    httpRequestProperty.Headers.Add("Authorization", "Bearer " + evvotia_fat.tokenn);
                    OperationContext.Current.OutgoingMessageProperties[HttpRequestMessageProperty.Name] = httpRequestProperty;
                    double sonbelgeno = 0;
                    string belgernge = "";
                    HizliService.DocumentList UserList = Service.GetDocumentList(apt, issuedatevar, d1, d2, false, false, false, "ALL", null);

                    if (UserList.IsSucceeded)
                    {
                        // Only the id is used for ordering here, so the zero-padded counters sort
                        // correctly as text.
                        var orderedData = (from d in UserList.documents
                                           where d.DocumentId.Contains(ftsk)
                                           orderby  d.DocumentId descending
                                           select d).ToList();


                        dataGridView1.DataSource = orderedData.ToList();
                        sonbelgeno = orderedData.ToList().Count;
                        string st1 = "";
                        
                        st1 = sonbelgeno.ToString();
                        if (sonbelgeno > 0)
                        {
                            belgernge = dataGridView1.Rows[0].Cells["DocumentId"].Value.ToString();
                            st1 = belgernge.Substring(7, 9).ToString();
                            sonbelgeno = Convert.ToDouble(st1);
                            belgernge = belgernge.Substring(0, 3);
                        }
                    }
                    else
                    {
                        // the list could not be read: the counter and the number stay as they are
                        throw new Exception(UserList.Message);
                    }
                    // Example: the server's last counter is 123. A typed counter of 124 passes
                    // unchanged. A typed 130 or 123 is flagged and rewritten to 124.
                    if (sonbelgeno > 0)
                    {

                        string st1 = "";
                        double ftsn = 0;
                        
                        st1 = fatura_no_txt.Text.Substring(7, 9).ToString();
                        ftsn = Convert.ToDouble(st1);

                        if (ftsn - 1 != sonbelgeno)
                        {
                            kontrolgerek = "1";
                            _evvotia_db.ead_seri_kaydet(sonbelgeno, belgernge, ylb);
                        }
                    }
                    else
                    {
                        kontrolgerek = "1";
                        _evvotia_db.ead_seri_kaydety(sonbelgeno, ylb);
                    }

                    // Unlike ftryil, the rewrite here does not depend on fam.
                    if (kontrolgerek == "1")
                    {
                     
                            string bsayac = "";
                            if (!fat_guncelle)
                            {
                                belgen = sonbelgeno + 1;
                                for (int i = 0; i < (9 - belgen.ToString().Length); i++) { bsayac += "0"; }

                                bsayac = _evvotia_db.ead_seri() + bsayac + belgen.ToString();
                                fatura_no_txt.Text = bsayac;
                            }
                    }

                }


            }
            catch (Exception hata)
            {
                System.Windows.Forms.MessageBox.Show(hata.Message);
            }
            Cursor.Current = Cursors.Default;
        }
        /// <summary>
        /// Send button. It settles the number, confirms the recipient, copies form values, sends
        /// through efat_gonder, and then acts on SendadisyonCls.bdrm.
        /// </summary>
        private void fatura_bildir_btn_Click(object sender, EventArgs e)
        {
            // If the ofi setting is "0", the number is checked against the service, unless fcn is
            // "-1". If ofi is anything else, it is built locally from the stored counter.
            if (otoyedek_dt.Rows[0]["ofi"].ToString() == "0")
            {
                ofi = "0";
                if (otoyedek_dt.Rows[0]["fcn"].ToString() != "-1")
                {
                    // Characters 3–6 of the number hold the year. If they differ from the picker's
                    // year and the user answers No, sending goes on with the number unchanged.
                    if (dateTimePicker1.Value.Year.ToString() != fatura_no_txt.Text.Substring(3, 4))
                    {
                        DialogResult MsgBoxResult;
                        MsgBoxResult = MessageBox.Show("Fatura yıl bilgisi ile fatura no yıl bilgisi uyuşmuyor. Otomatik düzeltme yapılsın mı ?", "Soru", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
                        if (MsgBoxResult == DialogResult.Yes)
                        {
                            ftryil();
                        }
                    }
                    else ftrkont();
                }
            }
            else
            {
                ofi = "-1";
                if (senaryo_cb.Text == "EARSIVBELGE")
                {
                    efatvarmi_dt = _evvotia_db.fatvarmi(dt_gv.Rows[0].Cells["fatno"].Value.ToString());
                    // An existing record whose stored number is not 16 characters gets a fresh
                    // number, which is the stored counter plus 1, padded and prefixed the same way
                    // as in ftryil.
                    if (efatvarmi_dt.Rows[0]["efat_fat_no"].ToString().Length != 16)
                    {
                        string bsayac = "";
                        belgen = double.Parse(ead_seri_dt.Rows[0]["ead_sayac"].ToString()) + 1;
                        for (int i = 0; i < (9 - belgen.ToString().Length); i++) { bsayac += "0"; }

                        bsayac = _evvotia_db.ead_seri() + bsayac + belgen.ToString();
                        fatura_no_txt.Text = bsayac;
                    }

                }

            }
            Cursor.Current = Cursors.WaitCursor;
            HizliService.HizliServiceClient da1 = new HizliService.HizliServiceClient();
            using (new OperationContextScope(da1.InnerChannel))
            {
                HttpRequestMessageProperty httpRequestProperty = new HttpRequestMessageProperty();
                httpRequestProperty.Headers.Add("Authorization", "Bearer " + evvotia_fat.tokenn);
                OperationContext.Current.OutgoingMessageProperties[HttpRequestMessageProperty.Name] = httpRequestProperty;
                // Looks up the recipient by the tax number in target_tcvkn_txt. If the lookup does
                // not succeed, no prompt is shown and sending goes ahead with the current title.
                HizliService.GibUserList GibUserList = da1.GetGibUserList(1, "PK", target_tcvkn_txt.Text);
                if (GibUserList.IsSucceeded)
                {
                    dataGridView1.DataSource = GibUserList.gibUserLists;
                    // Every returned row overwrites unvan_txt, so the last row's Title is the one
                    // that is used.
                    for (int i = 0; i <= dataGridView1.RowCount - 1; ++i)
                    {
                        unvan_txt.Text = dataGridView1.Rows[i].Cells["Title"].Value.ToString();
                    }
                    DialogResult MsgBoxResult;
                    MsgBoxResult = MessageBox.Show(target_tcvkn_txt.Text + " nolu vergi numarasına sahip " + unvan_txt.Text + " ne E-Adisyon bildirimi yapılacaktır !", "Bilgilendirme", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
                    if (MsgBoxResult == DialogResult.No)
                    {
                        // Answering No stops the whole send, and nothing is submitted.
                        return;
                    }
                }
            }

            // The discount combo values are copied only when the two total boxes match or an ÖTV
            // amount is entered. Otherwise ist1 and ist2 keep their earlier values.
            if (genel_toplam_txt.Text == toplam_tutar_txt.Text || otv_textbox.Text != "")
            {
                ist1 = ist1_cb.Text;
                ist2 = ist2_cb.Text;
            }

            vno = target_tcvkn_txt.Text;
            vd = vergi_d_txt.Text;
            unvan = unvan_txt.Text;
            tlf = telefon_nu_txt.Text;
            mail = eposta_txt.Text;
            adres = adres_txt.Text;
            irsaliyeno = irsaliyeno_txt.Text;
            irsaliyetarih = dateTimePicker3.Value.ToString();
            satirlar[0] = satir_1.Text;
            satirlar[1] = satir_2.Text;
            satirlar[2] = satir_3.Text;
            satirlar[3] = Satir_4.Text;
            satirlar[4] = Satir_5.Text;
            if (dkur != 0)
            { satirlar[5] = Satir_6.Text + "  Dolar ($) kuru " + dkur.ToString() + " : ( " + dtop.ToString() + " $ )"; }
            else { satirlar[5] = Satir_6.Text; }
            DateTime d1;
            d1 = dateTimePicker1.Value;
            ftarih = dateTimePicker1.Value.ToShortDateString();
            itarih = dateTimePicker3.Value;
            vtarih = dateTimePicker2.Value;
            // An update resends under the existing efat_fatno and eetn.
            if (fat_guncelle)
            {
                SendadisyonCls.efat_gonder(true, senaryo_cb.SelectedItem.ToString(), efat_fatno.ToString(), d1, eetn.ToString(), pk_code, fat_guncelle, dt_gv, musDetay_dt, sirketDetay_dt, kdv_1, kdv_8, kdv_18, kdv_1_kalem, kdv_8_kalem, kdv_18_kalem, genel_toplam, toplam_tutar, iskonto_tutar_genel, dt_gv.Rows[0].Cells["fatno"].Value.ToString(), eposta_txt.Text, gonderim_sekli_cb.SelectedItem.ToString(), satirlar, otv_tut, otv_tutar, tvk, byn, vtarih, itarih, kdv_0_kalem, kdv_0);
            }
            else
            {
                // A new document gets a fresh GUID, which is kept in ettnn. The first grid row's
                // fatno is kept in dfatNo.
                ettnn = System.Guid.NewGuid().ToString();
                dfatNo = dt_gv.Rows[0].Cells["fatno"].Value.ToString();
                SendadisyonCls.efat_gonder(true, senaryo_cb.SelectedItem.ToString(), fatura_no_txt.Text, d1, ettnn, pk_code, fat_guncelle, dt_gv, musDetay_dt, sirketDetay_dt, kdv_1, kdv_8, kdv_18, kdv_1_kalem, kdv_8_kalem, kdv_18_kalem, genel_toplam, toplam_tutar, iskonto_tutar_genel, dt_gv.Rows[0].Cells["fatno"].Value.ToString(), eposta_txt.Text, gonderim_sekli_cb.SelectedItem.ToString(), satirlar, otv_tut, otv_tutar, tvk, byn, vtarih, itarih, kdv_0_kalem, kdv_0);

                pdf_button.Enabled = true;
                // The SMS step is automatic when esmsc is "0" and asks the user otherwise. It only
                // applies to new documents and only when efatc is "-1".
                if (sirketDetay_dt.Rows[0]["efatc"].ToString() == "-1")
                {
                    if (sirketDetay_dt.Rows[0]["esmsc"].ToString() == "0")
                    {
                        // PerformClick raises Click only on an enabled button. For that reason
                        // sms_buton is briefly enabled, clicked and then disabled again.
                        sms_buton.Enabled = true;
                        sms_buton.PerformClick();
                        sms_buton.Enabled = false;
                    }
                    else
                    {
                        DialogResult MsgBoxResult;
                        MsgBoxResult = MessageBox.Show(" Adisyon Sms olarak gönderilsin mi ?", "Soru", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
                        if (MsgBoxResult == DialogResult.Yes)
                        {
                            sms_buton.Enabled = true;
                            sms_buton.PerformClick();
                            sms_buton.Enabled = false;
                        }
                    }




                }
            }
            // The result code "B" is the only one that disables the send button. Any other code
            // re-enables it so the send can be retried.
            if (SendadisyonCls.bdrm == "B")
            {
                fatura_bildir_btn.Enabled = false;
                if (otoyedek_dt.Rows[0]["otv"].ToString() == "-1")
                {
                    for (int i = 0; i < dt_gv.Rows.Count; i++)
                    {
                        if (otv_textbox.Text != "")
                        {
                            if (dt_gv.Rows[i].Cells["otv_tutari"].Value != null)
                            {
                                // When ÖTV is set, each line gets its tax-inclusive total and a
                                // unit price scaled by the same ratio. For example, tutar 100, otv
                                // 20 and bfiyat 50 give 120 and 60. These are saved through both
                                // otv_kaydet and otv_kaydetc, keyed by islemkod.
                                double otvtutar = System.Convert.ToDouble(dt_gv.Rows[i].Cells["tutar"].Value) + System.Convert.ToDouble(dt_gv.Rows[i].Cells["otv_tutari"].Value.ToString());
                                double bfiyat = System.Convert.ToDouble(dt_gv.Rows[i].Cells["bfiyat"].Value) * otvtutar / System.Convert.ToDouble(dt_gv.Rows[i].Cells["tutar"].Value);
                                double islemkod = System.Convert.ToDouble(dt_gv.Rows[i].Cells["islemkod"].Value);
                                _evvotia_db.otv_kaydet(bfiyat, otvtutar, islemkod);
                                _evvotia_db.otv_kaydetc(bfiyat, otvtutar, islemkod);
                            }
                         }

                    }
                }
            }
            else
            {
                fatura_bildir_btn.Enabled = true;
            }
            Cursor.Current = Cursors.Default;


        }
        private void button6_Click(object sender, EventArgs e)
        {

        }
        private void button5_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// F11 closes the form, the same as button5.
        /// </summary>
        private void sendInvoice_KeyDown(object sender, KeyEventArgs e)
        {
           if(e.KeyCode == Keys.F11)
            {
                this.Close();
            }
        }

        private void groupBox2_Enter(object sender, EventArgs e)
        {

        }

        private void urn_cb_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        private void dt_gv_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {

        }

        /// <summary>
        /// Builds the document text through efat_gonder with false as its first argument, the
        /// current time and "OTOMATİK", and emails the returned string as an HTML body. Unlike the
        /// send button, it does not copy the phone field and does not add the dollar line.
        /// </summary>
        private void button3_Click(object sender, EventArgs e)
        {
            if (genel_toplam_txt.Text == toplam_tutar_txt.Text || otv_textbox.Text != "")
            {
                ist1 = ist1_cb.Text;
                ist2 = ist2_cb.Text;
            }

            vno = target_tcvkn_txt.Text;
            vd = vergi_d_txt.Text;
            unvan = unvan_txt.Text;
            mail = eposta_txt.Text;
            adres = adres_txt.Text;
            satirlar[0] = satir_1.Text;
            satirlar[1] = satir_2.Text;
            satirlar[2] = satir_3.Text;
            satirlar[3] = Satir_4.Text;
            satirlar[4] = Satir_5.Text;
            satirlar[5] = Satir_6.Text;
            irsaliyeno = irsaliyeno_txt.Text;
            irsaliyetarih = dateTimePicker3.Value.ToString();
            ftarih = dateTimePicker1.Value.ToShortDateString();
            itarih = dateTimePicker3.Value;
            vtarih = dateTimePicker2.Value;

            DateTime d1;
            d1 = DateTime.Now;
            string id1 = "";
            id1 = gdb.efat_kadi();
            string b1 = SendadisyonCls.efat_gonder(false, senaryo_cb.SelectedItem.ToString(), fatura_no_txt.Text, d1, "OTOMATİK", pk_code, fat_guncelle, dt_gv, musDetay_dt, sirketDetay_dt, kdv_1, kdv_8, kdv_18, kdv_1_kalem, kdv_8_kalem, kdv_18_kalem, genel_toplam, toplam_tutar, iskonto_tutar_genel, textBox1.Text, eposta_txt.Text, gonderim_sekli_cb.SelectedItem.ToString(), satirlar, otv_tut, otv_tutar, tvk, byn, vtarih, itarih, kdv_0_kalem, kdv_0);
            System.Net.Mail.MailMessage mesaj = new System.Net.Mail.MailMessage();
            System.Net.Mail.SmtpClient sc = new System.Net.Mail.SmtpClient();
            sc.Credentials = new System.Net.NetworkCredential("gonderen@posta.example", "SMTP_PASSWORD");
            // The SMTP port and host come from the SmtpPortu and SmtpSunucusu app settings. A
            // missing port setting becomes 0 through Convert.ToInt32(null).
            sc.Port = Convert.ToInt32(System.Configuration.ConfigurationManager.AppSettings["SmtpPortu"]);
            sc.Host = System.Configuration.ConfigurationManager.AppSettings["SmtpSunucusu"];
            sc.EnableSsl = true;
            mesaj.To.Add("fatura@posta.example");
            mesaj.From = new System.Net.Mail.MailAddress("gonderen@posta.example");
            mesaj.Subject = "ORNEK-EFATURA";
            mesaj.IsBodyHtml = true;
            mesaj.Body = b1;
            // The send runs synchronously on the UI thread, and there is no catch here, so SMTP
            // errors leave this handler as exceptions.
            sc.Send(mesaj);



        }

        private void kdv_1_txt_TextChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Choosing IADE as the invoice type also switches the scenario combo to TEMELFATURA. Other
        /// types leave the scenario as it is.
        /// </summary>
        private void faturatip_cb_SelectedIndexChanged(object sender, EventArgs e)
        {
            tip = faturatip_cb.SelectedItem.ToString();
            if(tip == "IADE")
            {
                senaryo_cb.Text = "TEMELFATURA";
            }
        }
    }
}
