/*
 * Prepares and sends an invoice from the sendInvoice form. yaziyeni turns toplam_tutar into the
 * amount-in-words text yazi and, when dkur is nonzero, the dollar total dtop, while yenile sets up
 * the line-item grid. Before sending, fatura_bildir_btn_Click sets the invoice number in one of
 * two ways: it checks the number against documents already on the service for that year (ftryil
 * when the year inside the number is wrong, ftrkont otherwise), or it builds the number from a
 * locally stored counter. It then confirms the recipient's title from the user-list lookup, copies
 * the form fields into shared fields and passes them to sendInvoiceCls.efat_gonder. A returned
 * bdrm of "B" locks the send button and, when ÖTV is enabled, stores ÖTV-adjusted prices for each
 * line.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.ServiceModel;
using System.ServiceModel.Channels;
using renratia.HizliService;

namespace renratia
{
    public partial class sendInvoice : Form
    {
        /// <summary>
        /// Builds yazi as "Yalnız &lt;words&gt; TL &lt;kuruş&gt; KR DİR" by walking the digits of
        /// the integer part from the most significant one, with i counting the position from the
        /// right. i % 3 picks the word table (0 is hundreds, 2 is tens, 1 is ones), and reaching i
        /// of 4, 7, 10 or 13 appends that group's word. Example: 1500.50 gives " Bin Beşyüz" and
        /// "Elli", so yazi becomes "Yalnız   Bin Beşyüz TL Elli KR DİR".
        /// </summary>
        private void yaziyeni()
        {
            yazi = "";
            string b, t, u;
            b = "";
            t = "";
            u = "";
            decimal ktp;
            ktp = 0;
            int sa, pr, sb, sc, kl;
            sa = 0;
            pr = 0;
            sb = 0;
            sc = 0;
            kl = 0;
            double st, that;
            // Rounding to two places and going through a string gives st as a double; sb is its
            // integer part and that is the kuruş count taken from the rounded fractional part.
            // int.Parse throws OverflowException when the integer part is larger than
            // int.MaxValue.
            st = double.Parse(Math.Round(toplam_tutar, 2).ToString());
            sb = int.Parse(Math.Truncate(st).ToString());
            that = Math.Round(100 * (st - sb));
            sa = sb.ToString().Length;
            for (int i = sa; i >= 1; i--)
            {
                // t is the digit at index pr from the left, which is position i from the right, so
                // pr rises as i falls.
                t = sb.ToString().Substring(pr, 1);
                pr++;
                sc = i % 3;
                if (sc == 0)
                {
                    // ktp restarts at each hundreds digit and gains 5 for every zero digit in the
                    // three-digit group, so 15 means the whole group is zero and its group word is
                    // skipped below. Example: 1000000 reaches i = 4 with ktp 15, so no " Bin"
                    // follows " Bir milyon".
                    ktp = 0;
                    if (t == "0")
                        ktp += 5;
                    // A hundreds digit of 1 gives " Yüz" alone, with no " Bir" before it.
                    if (t == "1")
                        u = " Yüz";
                    if (t == "2")
                        u = " İkiyüz";
                    if (t == "3")
                        u = " Üçyüz";
                    if (t == "4")
                        u = " Dörtyüz";
                    if (t == "5")
                        u = " Beşyüz";
                    if (t == "6")
                        u = " Altıyüz";
                    if (t == "7")
                        u = " Yediyüz";
                    if (t == "8")
                        u = " Sekizyüz";
                    if (t == "9")
                        u = " Dokuzyüz";
                }
                if (sc == 1)
                {
                    if (t == "0")
                        ktp += 5;
                    if (t == "1")
                    {
                        // A ones digit of 1 becomes " Bir" unless it is the leading digit, with
                        // the millions place as the exception; so 1000 reads " Bin", 1000000 reads
                        // " Bir milyon" and 21 reads " Yirmi Bir".
                        if (i == 7 || i != sa)
                        {
                            u = " Bir";
                        }
                    }
                    if (t == "2")
                        u = " İki";
                    if (t == "3")
                        u = " Üç";
                    if (t == "4")
                        u = " Dört";
                    if (t == "5")
                        u = " Beş";
                    if (t == "6")
                        u = " Altı";
                    if (t == "7")
                        u = " Yedi";
                    if (t == "8")
                        u = " Sekiz";
                    if (t == "9")
                        u = " Dokuz";
                }
                if (sc == 2)
                {
                    if (t == "0")
                        ktp += 5;
                    if (t == "1")
                        u = " On";
                    if (t == "2")
                        u = " Yirmi";
                    if (t == "3")
                        u = " Otuz";
                    if (t == "4")
                        u = " Kırk";
                    if (t == "5")
                        u = " Elli";
                    if (t == "6")
                        u = " Altmış";
                    if (t == "7")
                        u = " Yetmiş";
                    if (t == "8")
                        u = " Seksen";
                    if (t == "9")
                        u = " Doksan";
                }
                if (u.Length > 0)
                {
                    b += u;
                }
                // u is cleared after each digit, so a zero digit, which sets no word, adds nothing
                // to b on the next pass.
                u = "";
                // A group word is appended right after the ones digit of its group; kl records
                // which group word was written last.
                if (i == 4)
                {
                    if (kl != 1)
                    {
                        if (ktp != 15)
                        {
                            b += " Bin";
                            kl = 1;
                        }
                    }
                }
                if (i == 7)
                {
                    if (kl != 2)
                    {
                        if (ktp != 15)
                        {
                            b += " milyon";
                            kl = 2;
                        }
                    }
                }

                if (i == 10)
                {
                    if (kl != 3)
                    {
                        if (ktp != 15)
                        {
                            b += " milyar";
                            kl = 3;
                        }
                    }
                }

                if (i == 13)
                {
                    if (kl != 4)
                    {
                        if (ktp != 15)
                        {
                            b += " trilyon";
                            kl = 4;
                        }
                    }
                }

            }
            // A two-digit kuruş value reads as tens then ones, and a one-digit value as ones only,
            // so 50 gives "Elli" and 5 gives "Beş". With no kuruş the text ends in "  TL  DİR"
            // with double spaces.
            if (that > 0)
            {
                string kurus1, kurus2, kurus, t2;
                kurus1 = "";
                kurus2 = "";
                kurus = "";
                t2 = "";
                // that holds a whole number, so its string has no decimal separator and its length
                // is its count of digits.
                if (that.ToString().Length > 1)
                {

                    t2 = that.ToString().Substring(0, 1);
                    if (t2 != "0")
                    {
                        if (t2 == "1")
                            kurus1 = "On";
                        if (t2 == "2")
                            kurus1 = "Yirmi";
                        if (t2 == "3")
                            kurus1 = "Otuz";
                        if (t2 == "4")
                            kurus1 = "Kırk";
                        if (t2 == "5")
                            kurus1 = "Elli";
                        if (t2 == "6")
                            kurus1 = "ALtmış";
                        if (t2 == "7")
                            kurus1 = "Yetmiş";
                        if (t2 == "8")
                            kurus1 = "Seksen";
                        if (t2 == "9")
                            kurus1 = "Doksan";
                    }
                    t2 = that.ToString().Substring(1, 1);
                    if (t2 != "0")
                    {
                        if (t2 == "1")
                            kurus2 = "Bir";
                        if (t2 == "2")
                            kurus2 = "İki";
                        if (t2 == "3")
                            kurus2 = "Üç";
                        if (t2 == "4")
                            kurus2 = "Dört";
                        if (t2 == "5")
                            kurus2 = "Beş";
                        if (t2 == "6")
                            kurus2 = "Altı";
                        if (t2 == "7")
                            kurus2 = "Yedi";
                        if (t2 == "8")
                            kurus2 = "Sekiz";
                        if (t2 == "9")
                            kurus2 = "Dokuz";
                    }
                }
                else
                {
                    t2 = that.ToString().Substring(0, 1);
                    if (t2 != "0")
                    {
                        if (t2 == "1")
                            kurus1 = "Bir";
                        if (t2 == "2")
                            kurus1 = "İki";
                        if (t2 == "3")
                            kurus1 = "Üç";
                        if (t2 == "4")
                            kurus1 = "Dört";
                        if (t2 == "5")
                            kurus1 = "Beş";
                        if (t2 == "6")
                            kurus1 = "Altı";
                        if (t2 == "7")
                            kurus1 = "Yedi";
                        if (t2 == "8")
                            kurus1 = "Sekiz";
                        if (t2 == "9")
                            kurus1 = "Dokuz";
                    }
                }
                // The two kuruş words are joined without a space, so 45 gives "KırkBeş".
                kurus = kurus1 + kurus2;
                yazi = "Yalnız  " + b + " TL " + kurus + " KR DİR";
            }
            else
            {
                yazi = "Yalnız  " + b + "  TL  DİR";
            }
                
            // Fatura sadece TL değil dövizde yapılıyorsa
            if (dkur!=0)
            {
                // dtop is the total rounded to two places divided by the dollar rate, then rounded
                // again; 1000 at a dkur of 25 gives 40. dtop only changes here, so the note line
                // built in fatura_bildir_btn_Click shows the value from the latest yaziyeni call.
                dtop = Math.Round((decimal.Parse(Math.Round(toplam_tutar, 2).ToString()) / dkur), 2);
            }
        }
        /// <summary>
        /// Sets the headers, number format, right alignment and widths of dt_gv's columns by name,
        /// so each named column must be present in the bound data. tc and kunye are hidden only
        /// when tuf and srk in the first otoyedek_dt row are both "0".
        /// </summary>
        private void yenile()
        {
            this.dt_gv.Columns["malad"].HeaderText = "Mal Adı";
            this.dt_gv.Columns["miktart"].HeaderText = "Miktar";
            this.dt_gv.Columns["birim"].HeaderText = "Birim";
            this.dt_gv.Columns["bfiyat"].HeaderText = "B. Fiyatı";
            this.dt_gv.Columns["iskonto"].HeaderText = "1.İsk.";
            this.dt_gv.Columns["isk2"].HeaderText = "2.İsk.";
            this.dt_gv.Columns["isk3"].HeaderText = "3.İsk.";
            this.dt_gv.Columns["iskonto_tutari"].HeaderText = "İsk.Tutarı";
            this.dt_gv.Columns["kdv"].HeaderText = "Kdv";
            this.dt_gv.Columns["kdv_tutari"].HeaderText = "Kdv Tutar";
            this.dt_gv.Columns["haric_tutar"].HeaderText = "Hariç Tutar";
            this.dt_gv.Columns["tutar"].HeaderText = "Dahil Tutar";
            this.dt_gv.Columns["ftarih"].HeaderText = "Fatura Tarihi";

            if (otoyedek_dt.Rows[0]["tuf"].ToString() == "0" && otoyedek_dt.Rows[0]["srk"].ToString() == "0")
            {
                this.dt_gv.Columns["tc"].Visible = false;
                this.dt_gv.Columns["kunye"].Visible = false;
            }
            // "#,##0.00" shows thousands grouping and two decimals, using the current culture's
            // separators.
            this.dt_gv.Columns["miktart"].DefaultCellStyle.Format = "#,##0.00";
            this.dt_gv.Columns["bfiyat"].DefaultCellStyle.Format = "#,##0.00";
            this.dt_gv.Columns["iskonto_tutari"].DefaultCellStyle.Format = "#,##0.00";
            this.dt_gv.Columns["kdv_tutari"].DefaultCellStyle.Format = "#,##0.00";
            this.dt_gv.Columns["haric_tutar"].DefaultCellStyle.Format = "#,##0.00";
            this.dt_gv.Columns["tutar"].DefaultCellStyle.Format = "#,##0.00";
            this.dt_gv.Columns["miktart"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            this.dt_gv.Columns["bfiyat"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            this.dt_gv.Columns["iskonto"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            this.dt_gv.Columns["isk2"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            this.dt_gv.Columns["isk3"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            this.dt_gv.Columns["iskonto_tutari"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            this.dt_gv.Columns["kdv_tutari"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            this.dt_gv.Columns["haric_tutar"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            this.dt_gv.Columns["kdv"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            this.dt_gv.Columns["tutar"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            this.dt_gv.Columns["malad"].Width = 265;
            this.dt_gv.Columns["birim"].Width = 60;
            this.dt_gv.Columns["kdv"].Width = 30;
            this.dt_gv.Columns["iskonto"].Width = 30;
            this.dt_gv.Columns["isk2"].Width = 30;
            this.dt_gv.Columns["isk3"].Width = 30;
            this.dt_gv.DefaultCellStyle.Font = new Font("Tahoma", 11);
        }
        /// <summary>
        /// Every close, whether by button5, F11 or the window frame, shows a new evvotia_fat form.
        /// </summary>
        private void sendInvoice_FormClosed(object sender, FormClosedEventArgs e)
        {
            evvotia_fat class1 = new evvotia_fat();
            class1.Show();
        }
        /// <summary>
        /// Reads the year's issued documents from the service, takes the sequence of the most
        /// recent one, stores it as the series counter and proposes the next number in
        /// fatura_no_txt. fam "1" queries type 2 and saves through the ear_seri calls, and fam "2"
        /// queries type 3 and saves through the efat_seri calls; any other fam leaves apt unchanged
        /// and saves nothing.
        /// </summary>
        private void ftryil()
        {
            Cursor.Current = Cursors.WaitCursor;
            try
            {
                string ylb = dateTimePicker1.Value.Year.ToString();
                // The year range comes from parsing day-month-year strings, so its result depends
                // on how Convert.ToDateTime reads them in the current culture.
                DateTime sd = Convert.ToDateTime("01-01-" + ylb);
                DateTime fd = Convert.ToDateTime("31-12-" + ylb);
                dataGridView1.DataSource = null;
                string dtrh = "IssueDate";
                if (fam == "1")
                {
                    apt = 2;
                }
                if (fam == "2")
                {
                    apt = 3;
                }

                HizliService.HizliServiceClient hzl = new HizliService.HizliServiceClient();
                using (new OperationContextScope(hzl.InnerChannel))
                {
                    // The Authorization bearer header with evvotia_fat.tokenn is attached through
                    // an OperationContextScope on the client's channel, so it applies only to
                    // calls made inside this using block.
                    HttpRequestMessageProperty httpRequestMessageProperty = new HttpRequestMessageProperty();
                    httpRequestMessageProperty.Headers.Add("Authorization", "Bearer " + evvotia_fat.tokenn);
                    OperationContext.Current.OutgoingMessageProperties[HttpRequestMessageProperty.Name] = httpRequestMessageProperty;
                    double smm = 0;
                    string ek = "";
                    DocumentList Resultt = hzl.GetDocumentList(apt, dtrh, sd, fd, false, false, false, "ALL", null);
                    // If the call does not succeed, its message goes to the catch below and the
                    // counter and number stay as they are.
                    if (Resultt.IsSucceeded == true)
                    {
                        // Only documents whose DocumentId contains the year are kept, newest
                        // creation date first and higher DocumentId first within a date, so row 0
                        // of dataGridView1 is the latest document.
                        List<Document> liste = Resultt.documents.Where(x => x.DocumentId.Contains(ylb)).OrderByDescending(x => x.CreatedDate.Date).ThenByDescending(x => x.DocumentId).ToList();
                        dataGridView1.DataSource = liste.ToList();
                        // smm first holds the count, so an empty list leaves it at 0 for the
                        // saving step below.
                        smm = liste.ToList().Count;
                        string kk = "";
                        kk = smm.ToString();
                        if (smm > 0)
                        {
                            // DocumentId is read as a 3-character prefix, a 4-character year and a
                            // 9-digit sequence: characters 7 to 15 become smm and the first 3
                            // become ek. An id shorter than 16 characters makes Substring throw,
                            // which ends in the catch.
                            ek = dataGridView1.Rows[0].Cells["DocumentId"].Value.ToString();
                            kk = ek.Substring(7, 9).ToString();
                            smm = Convert.ToDouble(kk);
                            ek = ek.Substring(0, 3);
                        }
                    }
                    else
                    {
                        throw new Exception(Resultt.Message);
                    }
                    // A found sequence is saved with its prefix; with none, the counter is saved
                    // as 0 for the year.
                    if (fam == "2")
                    {
                        if (smm > 0)
                        {
                            _evvotia_db.efat_seri_kaydet(smm, ek, ylb);
                        }
                        else
                        {
                            _evvotia_db.efat_seri_kaydety(smm, ylb);
                        }
                        string fatno_numarablok = "";
                        // When an existing invoice is being updated, the counter is still saved
                        // but fatura_no_txt keeps its number. Otherwise belgen = smm + 1 is
                        // left-padded with zeros to 9 digits after the series prefix, so a latest
                        // sequence of 41 gives belgen 42 and "000000042".
                        if (fat_guncelle == false)
                        {
                            sendInvoice.belgen = smm + 1;
                            for (int i = 0; i < 9 - sendInvoice.belgen.ToString().Length; i++)
                            {
                                fatno_numarablok += "0";
                            }
                            fatno_numarablok = _evvotia_db.efat_seri() + fatno_numarablok + sendInvoice.belgen.ToString();
                            fatura_no_txt.Text = fatno_numarablok;
                        }
                    }
                    // Same steps as above, using the ear_seri counter and prefix.
                    if (fam == "1")
                    {
                        if (smm > 0)
                        {
                            _evvotia_db.ear_seri_kaydet(smm, ek, ylb);
                        }
                        else
                        {
                            _evvotia_db.ear_seri_kaydety(smm, ylb);
                        }
                        string fatno_numarablok = "";
                        if (fat_guncelle == false)
                        {
                            sendInvoice.belgen = smm + 1;
                            for (int i = 0; i < 9 - sendInvoice.belgen.ToString().Length; i++)
                            {
                                fatno_numarablok += "0";
                            }
                            fatno_numarablok = _evvotia_db.ear_seri() + fatno_numarablok + sendInvoice.belgen.ToString();
                            fatura_no_txt.Text = fatno_numarablok;
                        }
                    }
                }
            }
            catch (Exception sXc)
            {
                // Any exception in the block, including a failed service call, shows only its
                // message; the cursor is reset afterwards either way.
                MessageBox.Show(sXc.Message);
            }
            Cursor.Current = Cursors.Default;
        }
        /// <summary>
        /// Checks whether the number already in fatura_no_txt is still the next free one. Its first
        /// 7 characters, prefix and year, select matching documents on the service. If the number's
        /// sequence minus 1 differs from the highest sequence found, or nothing matched, ftrkt
        /// becomes "1", the counter is saved and a new number is proposed as in ftryil. Example: a
        /// number ending in 000000042 is kept when 41 is the latest, and becomes one ending in
        /// 000000046 when 45 is the latest.
        /// </summary>
        private void ftrkont()
        {
            Cursor.Current = Cursors.WaitCursor;
            try
            {
                string ftrkt = "0";
                // fatura_no_txt needs at least 16 characters for this and the later Substring(7,
                // 9); shorter text throws into the catch.
                string ftsk = fatura_no_txt.Text.Substring(0, 7);
                string ylb = dateTimePicker1.Value.Year.ToString();
                DateTime sd = Convert.ToDateTime("01-01-" + ylb);
                DateTime fd = Convert.ToDateTime("31-12-" + ylb);
                dataGridView1.DataSource = null;
                string dtrh = "IssueDate";
                if (fam == "1")
                {
                    apt = 2;
                }
                if (fam == "2")
                {
                    apt = 3;
                }
                HizliService.HizliServiceClient hzl = new HizliService.HizliServiceClient();
                using (new OperationContextScope(hzl.InnerChannel))
                {
                    HttpRequestMessageProperty httpRequestMessageProperty = new HttpRequestMessageProperty();
                    httpRequestMessageProperty.Headers.Add("Authorization", "Bearer " + evvotia_fat.tokenn);
                    OperationContext.Current.OutgoingMessageProperties[HttpRequestMessageProperty.Name] = httpRequestMessageProperty;
                    double smm = 0;
                    string ek = "";
                    DocumentList Resultt = hzl.GetDocumentList(apt, dtrh, sd, fd, false, false, false, "ALL", null);
                    if (Resultt.IsSucceeded == true)
                    {
                        // Ordering is by DocumentId alone, as strings; for ids of equal length
                        // that share this start, the zero-padded sequence makes the highest one
                        // sort first.
                        List<Document> liste = Resultt.documents.Where(x => x.DocumentId.Contains(ftsk)).OrderByDescending(x => x.DocumentId).ToList();
                        dataGridView1.DataSource = liste.ToList();
                        smm = liste.ToList().Count;
                        string kk = "";
                        kk = smm.ToString();
                        if (smm > 0)
                        {
                            ek = dataGridView1.Rows[0].Cells["DocumentId"].Value.ToString();
                            kk = ek.Substring(7, 9).ToString();
                            smm = Convert.ToDouble(kk);
                            ek = ek.Substring(0, 3);
                        }
                    }
                    else
                    {
                        throw new Exception(Resultt.Message);
                    }
                    if (fam == "2")
                    {
                        if (smm > 0)
                        {
                            string fs = "";
                            double fis = 0;
                            fs = fatura_no_txt.Text.Substring(7, 9).ToString();
                            fis = Convert.ToDouble(fs);
                            // fis is the sequence in fatura_no_txt; when it equals smm + 1 the
                            // number is still next, and nothing is saved or changed.
                            if ((fis - 1) != smm)
                            {
                                ftrkt = "1";
                                _evvotia_db.efat_seri_kaydet(smm, ek, ylb);
                            }
                        }
                        else
                        {
                            // With no matching documents smm stays 0, so the counter is saved as 0
                            // and, when not updating, the number becomes one ending in 000000001.
                            ftrkt = "1";
                            _evvotia_db.efat_seri_kaydety(smm, ylb);
                        }
                        if (ftrkt == "1")
                        {
                            string fatno_numarablok = "";
                            if (fat_guncelle == false)
                            {
                                sendInvoice.belgen = smm + 1;
                                for (int i = 0; i < 9 - sendInvoice.belgen.ToString().Length; i++)
                                {
                                    fatno_numarablok += "0";
                                }
                                fatno_numarablok = _evvotia_db.efat_seri() + fatno_numarablok + sendInvoice.belgen.ToString();
                                fatura_no_txt.Text = fatno_numarablok;
                            }
                        }
                    }
                    if (fam == "1")
                    {
                        if (smm > 0)
                        {
                            string fs = "";
                            double fis = 0;
                            fs = fatura_no_txt.Text.Substring(7, 9).ToString();
                            fis = Convert.ToDouble(fs);
                            if ((fis - 1) != smm)
                            {
                                ftrkt = "1";
                                _evvotia_db.ear_seri_kaydet(smm, ek, ylb);
                            }
                        }
                        else
                        {
                            ftrkt = "1";
                            _evvotia_db.ear_seri_kaydety(smm, ylb);
                        }
                        if (ftrkt == "1")
                        {
                            string fatno_numarablok = "";
                            if (fat_guncelle == false)
                            {
                                sendInvoice.belgen = smm + 1;
                                for (int i = 0; i < 9 - sendInvoice.belgen.ToString().Length; i++)
                                {
                                    fatno_numarablok += "0";
                                }
                                fatno_numarablok = _evvotia_db.ear_seri() + fatno_numarablok + sendInvoice.belgen.ToString();
                                fatura_no_txt.Text = fatno_numarablok;
                            }
                        }
                    }
                }
            }
            catch (Exception sXc)
            {
                MessageBox.Show(sXc.Message);
            }
            Cursor.Current = Cursors.Default;
        }
        /// <summary>
        /// Runs the send in order: set or check the invoice number, require a tevkifat type,
        /// confirm the recipient, copy form values into shared fields, call efat_gonder, then act
        /// on its result in bdrm.
        /// </summary>
        private void fatura_bildir_btn_Click(object sender, EventArgs e)
        {
            if (otoyedek_dt.Rows[0]["ofi"].ToString() == "0")
            {
                ofi = "0";
                if (otoyedek_dt.Rows[0]["fcn"].ToString() != "-1")
                {
                    // Characters 3 to 6 of the invoice number hold its year. A mismatch with the
                    // chosen date asks whether to renumber through ftryil, and answering No keeps
                    // the number and goes on sending; a match runs ftrkont instead. When fcn is
                    // "-1" no check runs.
                    if (dateTimePicker1.Value.Year.ToString() != fatura_no_txt.Text.Substring(3, 4))
                    {
                        DialogResult dialogResult = MessageBox.Show("Fatura yıl bilgisi ile fatura no yıl bilgisi uyuşmuyor. Otomatik düzeltme yapılsın mı ?", "Soru", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);

                        if (dialogResult == DialogResult.Yes)
                        {
                            ftryil();
                        }
                    }
                    else
                        ftrkont();
                }
            }
            else
            {
                // Without the service check, a number is built only when fatvarmi, keyed by the
                // first grid row's fatno, finds no 16-character efat_fat_no; otherwise
                // fatura_no_txt is left as it is. EARSIVFATURA reads efat_seri_dt with
                // efat_seri(), and other scenarios read ear_seri_dt with ear_seri().
                ofi = "-1";
                if (senaryo_cb.Text == "EARSIVFATURA")
                {
                    efatvarmi_dt = _evvotia_db.fatvarmi(dt_gv.Rows[0].Cells["fatno"].Value.ToString());
                    if (efatvarmi_dt.Rows[0]["efat_fat_no"].ToString().Length != 16)
                    {
                        string fatno_numarablok = "";
                        // belgen is the stored efat_sayac plus 1, padded to 9 digits after the
                        // prefix as in ftryil.
                        sendInvoice.belgen = double.Parse(efat_seri_dt.Rows[0]["efat_sayac"].ToString()) + 1;
                        for (int i = 0; i < 9 - sendInvoice.belgen.ToString().Length; i++)
                        {
                            fatno_numarablok += "0";
                        }
                        fatno_numarablok = _evvotia_db.efat_seri() + fatno_numarablok + sendInvoice.belgen.ToString();
                        fatura_no_txt.Text = fatno_numarablok;
                    }
                }
                else
                {
                    efatvarmi_dt = _evvotia_db.fatvarmi(dt_gv.Rows[0].Cells["fatno"].Value.ToString());
                    if (efatvarmi_dt.Rows[0]["efat_fat_no"].ToString().Length != 16)
                    {
                        string fatno_numarablok = "";
                        sendInvoice.belgen = double.Parse(ear_seri_dt.Rows[0]["efat_sayac"].ToString()) + 1;
                        for (int i = 0; i < 9 - sendInvoice.belgen.ToString().Length; i++)
                        {
                            fatno_numarablok += "0";
                        }
                        fatno_numarablok = _evvotia_db.ear_seri() + fatno_numarablok + sendInvoice.belgen.ToString();
                        fatura_no_txt.Text = fatno_numarablok;
                    }
                }
            }
            // Index 3 of faturatip_cb needs a tevkifat type in ist2_cb; the method returns before
            // contacting the service, but after any renumbering above.
            if (faturatip_cb.SelectedIndex == 3)
            {
                if (ist2_cb.Text == "")
                {
                    MessageBox.Show("Lütfen tevkifat tipini seçiniz !");
                    ist2_cb.Focus();
                    return;
                }
            }
            Cursor.Current = Cursors.WaitCursor;
            HizliService.HizliServiceClient hzl = new HizliService.HizliServiceClient();
            using (new OperationContextScope(hzl.InnerChannel))
            {
                HttpRequestMessageProperty httpRequestMessageProperty = new HttpRequestMessageProperty();
                httpRequestMessageProperty.Headers.Add("Authorization", "Bearer " + evvotia_fat.tokenn);
                OperationContext.Current.OutgoingMessageProperties[HttpRequestMessageProperty.Name] = httpRequestMessageProperty;
                // Looks up the tax number with the "PK" type. On success the grid gets the
                // results, unvan_txt takes the Title of the last row, and the user must confirm. A
                // failed lookup shows nothing, and sending goes on with the typed title.
                GibUserList Resultt = hzl.GetGibUserList(1, "PK", target_tcvkn_txt.Text);
                if (Resultt.IsSucceeded == true)
                {
                    this.dataGridView1.DataSource = Resultt.gibUserLists;
                    for (int i = 0; i <= this.dataGridView1.RowCount - 1; i++)
                    {
                        this.unvan_txt.Text = this.dataGridView1.Rows[i].Cells["Title"].Value.ToString();
                    }
                    DialogResult dialogResult = MessageBox.Show(target_tcvkn_txt.Text + " nolu vergi numarasına sahip " + this.unvan_txt.Text + " ne E-Fatura bildirimi yapılacaktır !", "Bilgilendirme", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
                    if (dialogResult == DialogResult.No)
                    {
                        return;
                    }
                }
            }
            // ist1 and ist2 are refreshed only when the general total text equals the total text
            // or an ÖTV amount is entered; otherwise they keep earlier values. The single |
            // evaluates both sides.
            if (genel_toplam_txt.Text == toplam_tutar_txt.Text | otv_textbox.Text != "")
            {
                ist1 = ist1_cb.Text;
                ist2 = ist2_cb.Text;
            }
            // These fields and satirlar carry the form values for the send; satirlar needs at
            // least six slots.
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
            senar = senaryo_cb.SelectedItem.ToString();
            // When a dollar rate is set, the sixth note line also gets the rate and dtop as
            // computed by yaziyeni.
            if (dkur != 0)
            {
                satirlar[5] = Satir_6.Text + "  Dolar ($) kuru " + dkur.ToString() + " : ( " + dtop.ToString() + " $ )";
            }
            else
            {
                satirlar[5] = Satir_6.Text;
            }

            DateTime dt = dateTimePicker1.Value;
            // ftarih is the short date string in the current culture, while dt carries the full
            // DateTime to efat_gonder.
            ftarih = dateTimePicker1.Value.ToShortDateString();
            itarih = dateTimePicker3.Value;
            vtarih = dateTimePicker2.Value;
            // An update resends under the stored efat_fatno and eetn. A new invoice gets a fresh
            // GUID, kept in ettnn, and the number from fatura_no_txt; both paths pass the same
            // grid, tables, KDV totals and note lines.
            if (fat_guncelle == true)
            {
                sendInvoiceCls.efat_gonder(true, senaryo_cb.SelectedItem.ToString(), efat_fatno.ToString(), dt, eetn.ToString(), pk_code, fat_guncelle, dt_gv, musDetay_dt, sirketDetay_dt, kdv_1, kdv_8, kdv_18, kdv_1_kalem, kdv_8_kalem, kdv_18_kalem, genel_toplam, toplam_tutar, iskonto_tutar_genel, dt_gv.Rows[0].Cells["fatno"].Value.ToString(), eposta_txt.Text, gonderim_sekli_cb.SelectedItem.ToString(), satirlar, otv_tut, otv_tutar, tvk, byn, vtarih, itarih, kdv_0_kalem, kdv_0);
            }
            else
            {
                Guid ettn = Guid.NewGuid();
                ettnn = ettn.ToString();
                dfatNo = dt_gv.Rows[0].Cells["fatno"].Value.ToString();
                sendInvoiceCls.efat_gonder(true, senaryo_cb.SelectedItem.ToString(), fatura_no_txt.Text, dt, ettnn, pk_code, fat_guncelle, dt_gv, musDetay_dt, sirketDetay_dt, kdv_1, kdv_8, kdv_18, kdv_1_kalem, kdv_8_kalem, kdv_18_kalem, genel_toplam, toplam_tutar, iskonto_tutar_genel, dt_gv.Rows[0].Cells["fatno"].Value.ToString(), eposta_txt.Text, gonderim_sekli_cb.SelectedItem.ToString(), satirlar, otv_tut, otv_tutar, tvk, byn, vtarih, itarih, kdv_0_kalem, kdv_0);
                pdf_button.Enabled = true;
                // When efatc is "-1", an SMS is sent by clicking sms_buton in code: at once when
                // esmsc is "0", otherwise after a Yes. The button is enabled just for the click
                // because PerformClick raises Click only on a button that can be selected, and it
                // is disabled again afterwards.
                if (sirketDetay_dt.Rows[0]["efatc"].ToString() == "-1")
                {
                    if (sirketDetay_dt.Rows[0]["esmsc"].ToString() == "0")
                    {
                        sms_buton.Enabled = true;
                        sms_buton.PerformClick();
                        sms_buton.Enabled = false;
                    }
                    else
                    {
                        DialogResult dialogResult = MessageBox.Show(" Fatura Sms olarak gönderilsin mi ?", "Soru", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);

                        if (dialogResult == DialogResult.Yes)
                        {
                            sms_buton.Enabled = true;
                            sms_buton.PerformClick();
                            sms_buton.Enabled = false;
                        }
                    }
                }
            }
            // bdrm is read after efat_gonder. "B" disables fatura_bildir_btn and, when otv is
            // "-1", saves ÖTV values for each line; any other value leaves the button enabled for
            // another try.
            if (sendInvoiceCls.bdrm == "B")
            {
                fatura_bildir_btn.Enabled = false;
                if (otoyedek_dt.Rows[0]["otv"].ToString() == "-1")
                {
                    for (int satir = 0; satir < dt_gv.Rows.Count; satir++)
                    {
                        // A row is skipped when otv_textbox is empty or the row has no otv_tutari
                        // value.
                        if (otv_textbox.Text != "")
                        {
                            if (dt_gv.Rows[satir].Cells["otv_tutari"].Value != null)
                            {
                                // otvtutar is the line amount including ÖTV, and bfiyat is
                                // the unit price scaled by the same ratio. Example: bfiyat 10,
                                // tutar 100 and otv_tutari 20 give 120 and 12. A tutar of zero
                                // does not throw; the double division yields Infinity or NaN.
                                double otvtutar = Convert.ToDouble(dt_gv.Rows[satir].Cells["tutar"].Value) + Convert.ToDouble(dt_gv.Rows[satir].Cells["otv_tutari"].Value.ToString());
                                double bfiyat = Convert.ToDouble(dt_gv.Rows[satir].Cells["bfiyat"].Value) * otvtutar / Convert.ToDouble(dt_gv.Rows[satir].Cells["tutar"].Value);
                                double islemkod = Convert.ToDouble(dt_gv.Rows[satir].Cells["islemkod"].Value);

                                // Both calls get the same scaled price, ÖTV-inclusive amount and
                                // the row's islemkod.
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
        private void sendInvoice_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F11)
                this.Close();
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
    }
}
