/*
 * Event handlers of the rapor form, built around invoice-style documents listed in dataGridView1.
 * The handlers that call the WCF service client all follow one pattern: open an
 * OperationContextScope on the client's channel, attach a bearer Authorization header taken from
 * evvotia_fat.tokenn, then make one call and show res.Message on failure. Filter keystrokes in
 * textBox5 re-run the listing in button10_Click, and the radio buttons re-run btn_tamam. Text
 * typed in satfirma_txt and stk_txt queries _evvotia_db for lookup grids, and the selection
 * handlers write the chosen value back and hide the grid. A separate path fetches a download
 * address from _evvotia_db and replaces the program file asynchronously.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using System.Net;
using System.IO.Compression;
using System.ServiceModel;

namespace renratia
{
    public partial class rapor : Form
    {
        private void button4_Click_1(object sender, EventArgs e)
        {
            // Sends an application response for the selected grid row; CurrentRow must not be
            // null, and the row must carry CreatedDate, DocumentId and UUID columns.
            string tarih = dataGridView1.CurrentRow.Cells["CreatedDate"].Value.ToString();
            // Slices the displayed date by fixed positions, so the text must start in dd.MM.yyyy
            // layout: "dd.MM.yyyy HH:mm:ss" becomes "yyyy-MM-dd", which Convert.ToDateTime then
            // reads without depending on day/month order; a shorter or differently ordered text
            // throws or swaps fields.
            string tarih2 = tarih.Substring(6, 4) + "-" + tarih.Substring(3, 2) + "-" + tarih.Substring(0, 2);
            renratia.HizliService.HizliServiceClient client = new renratia.HizliService.HizliServiceClient();
            // The scope makes OperationContext.Current refer to this channel, so the HTTP header
            // property set below travels with the next call made through this client.
            using (new OperationContextScope(client.InnerChannel))
            {
                var httpRequestProperty = new System.ServiceModel.Channels.HttpRequestMessageProperty();
                httpRequestProperty.Headers.Add("Authorization", $"Bearer {evvotia_fat.tokenn}");

                // Registering the property under HttpRequestMessageProperty.Name is what makes the
                // transport copy the Authorization header into the outgoing HTTP request.
                OperationContext.Current.OutgoingMessageProperties[System.ServiceModel.Channels.HttpRequestMessageProperty.Name] = httpRequestProperty;
                var applicationRepoDocument = new renratia.HizliService.ApplicationReponseDocumentInfo();
                applicationRepoDocument.DocumentDate = Convert.ToDateTime(tarih2);
                applicationRepoDocument.DocumentId = dataGridView1.CurrentRow.Cells["DocumentId"].Value.ToString();
                applicationRepoDocument.DocumentUUID = dataGridView1.CurrentRow.Cells["UUID"].Value.ToString();

                // The request carries an array of documents; here it always holds exactly the one
                // selected row.
                var appRepoDocList = new List<renratia.HizliService.ApplicationReponseDocumentInfo>();
                appRepoDocList.Add(applicationRepoDocument);
                // The response code and description are fixed literals, so every click sends the
                // same answer with AppType 1.
                var sendApplicationResponse = new renratia.HizliService.SendApplicationResponse
                {
                    AppType = 1,
                    ResponseCode = "KABUL",
                    ResponseDescription = "KABUL EDİYORUM",
                    Documents = appRepoDocList.ToArray()

                };
                var res = client.SendApplicationResponse(sendApplicationResponse);

                // Both branches only show the service message; nothing on the form is refreshed
                // afterwards.
                if (res.IsSucceeded)
                {
                    MessageBox.Show(res.Message);
                }
                else
                {
                    MessageBox.Show(res.Message);
                }
            }
        }

        private void button8_Click(object sender, EventArgs e)
        {

        }

        private void button9_Click(object sender, EventArgs e)
        {
            // The wait cursor is set before the service call and restored at the end of the
            // method.
            System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;
           
                renratia.HizliService.HizliServiceClient client = new renratia.HizliService.HizliServiceClient();
                using (new OperationContextScope(client.InnerChannel))
                {
                    var httpRequestProperty = new System.ServiceModel.Channels.HttpRequestMessageProperty();
                    httpRequestProperty.Headers.Add("Authorization", $"Bearer {evvotia_fat.tokenn}");

                    OperationContext.Current.OutgoingMessageProperties[System.ServiceModel.Channels.HttpRequestMessageProperty.Name] = httpRequestProperty;
                    // Credit counts are asked for with the efat_vno value of the first row of
                    // sirketDetay_dt, so that table must already hold at least one row.
                    var res = client.GetCustomerCreditCount(sirketDetay_dt.Rows[0]["efat_vno"].ToString());

                    if (res.IsSucceeded)
                    {
                        label17.Text = "Toplam Yüklenen= " + res.totalCredit.ToString();
                        // The remaining credit is passed through Convert.ToInt32 before display,
                        // so the label shows a whole number.
                        label24.Text = "Kalan Kontör = " + Convert.ToInt32(res.remainCredit).ToString();

                }
                    else
                    {
                        MessageBox.Show(res.Message);
                    }
                }

            
            System.Windows.Forms.Cursor.Current = Cursors.Default;
        }

        private void button8_Click_1(object sender, EventArgs e)
        {
            // Toggles the update panel; the download address is read from _evvotia_db only when
            // the panel is being shown.
            if (guncel_gb.Visible == false)
            {
                guncel_gb.Visible = true;
                guncel_dt = _evvotia_db.guncelle();
                // The first cell of the first row becomes the download URL that indir_btn_Click
                // hands to DosyaIndir; an empty result table throws here.
                indiryol_txt.Text = guncel_dt.Rows[0][0].ToString();
            }
            else
            {
                guncel_gb.Visible = false;
            }
        }

        public void DosyaIndir(string URL, String IndirilecekDizin, string DosyaAdi)
        {

            System.Net.WebClient client = new System.Net.WebClient();
            // Completed runs when the transfer ends and finishes the file replacement;
            // ProgressChanged is wired but does nothing.
            client.DownloadFileCompleted += new System.ComponentModel.AsyncCompletedEventHandler(Completed);
            client.DownloadProgressChanged += new System.Net.DownloadProgressChangedEventHandler(ProgressChanged);
            // written beside the file under another name and moved into place when it is all there (Completed):
            // the running program's own file is not written over while it is mapped
            client.DownloadFileAsync(new Uri(URL), IndirilecekDizin + "/" + DosyaAdi + ".yeni", IndirilecekDizin + "/" + DosyaAdi);
            // DownloadFileAsync returns at once, so this box appears while the transfer is still
            // running and shows only the target folder.
            MessageBox.Show(IndirilecekDizin);

        }

        static void ProgressChanged(object sender, DownloadProgressChangedEventArgs e)
        {

        }

        static void Completed(object sender, AsyncCompletedEventArgs e)
        {
            // The swap happens only for a download that finished without error and was not
            // cancelled; otherwise the target file is left untouched.
            if (e.Error == null && !e.Cancelled)
            {
                // UserState is the final path passed to DownloadFileAsync. The old file is deleted
                // first because File.Move throws when the destination already exists, and
                // File.Delete does not throw for a missing file.
                System.IO.File.Delete((string)e.UserState);
                System.IO.File.Move((string)e.UserState + ".yeni", (string)e.UserState);
            }
            else
            {
                // On a cancelled download Error is null, so the box opens with no text.
                MessageBox.Show(e.Error?.Message);
            }
            Console.WriteLine("Dosya indirme tamamlandı.");
            Console.Read();
        }


        private void indir_btn_Click(object sender, EventArgs e)
        {
            // Downloads from the URL in indiryol_txt into file_path1, replacing renratia.exe there
            // once Completed runs.
            DosyaIndir(indiryol_txt.Text, file_path1, "renratia.exe");
        }

        private void radioButton4_CheckedChanged(object sender, EventArgs e)
        {
            // CheckedChanged fires for the button being cleared as well as the one being set, so
            // the Checked test runs btn_tamam once per switch; PerformClick raises Click only
            // while btn_tamam is visible and enabled.
            if (radioButton4.Checked)
            {
                btn_tamam.PerformClick();
            }
        }

        /// <summary>
        /// Copies dataGridView1 into a new visible Excel workbook: one header row, then one
        /// spreadsheet row per grid row. Cells are written in Columns collection order, not in the
        /// DisplayIndex order set by button10_Click, and hidden columns are written too.
        /// </summary>
        private void button8_Click_2(object sender, EventArgs e)
        {
            //Excel uygulamasını başlat
            Microsoft.Office.Interop.Excel.Application uyg = new Microsoft.Office.Interop.Excel.Application();
            uyg.Visible = true;
            // Type.Missing lets Workbooks.Add use its default template.
            object om = System.Type.Missing;
            Microsoft.Office.Interop.Excel.Workbook wb = uyg.Workbooks.Add(om);
            Microsoft.Office.Interop.Excel.Worksheet ws = (Microsoft.Office.Interop.Excel.Worksheet)wb.Sheets[1];

            // Excel cell indexes are 1-based, so both starts are 1: grid column 0 goes to
            // spreadsheet column 1.
            int sutunbaslangic = 1;
            int satirbaslangic = 1; //Başlık satırı.

            for (int j = 0; j < dataGridView1.Columns.Count; j++)
            {
                Microsoft.Office.Interop.Excel.Range myRange = (Microsoft.Office.Interop.Excel.Range)ws.Cells[satirbaslangic + 0, sutunbaslangic + j];
                myRange.Value2 = dataGridView1.Columns[j].HeaderText;
            }
            // Data begins one row under the headers, so grid row 0, column 2 lands in the cell at
            // row 2, column 3.
            satirbaslangic = satirbaslangic + 1;

            for (int excelSatirItem = 0; excelSatirItem < dataGridView1.Rows.Count; excelSatirItem++)
            {
                for (int excelHucreItem = 0; excelHucreItem < dataGridView1.Columns.Count; excelHucreItem++) //Hücreleri dönüyoruz.
                {
                    Microsoft.Office.Interop.Excel.Range myRange = (Microsoft.Office.Interop.Excel.Range)ws.Cells[satirbaslangic + excelSatirItem, sutunbaslangic + excelHucreItem];
                    // Null grid values are written as empty strings; other values are passed as
                    // they are, so Excel keeps numbers and dates as typed values.
                    myRange.Value2 = dataGridView1[excelHucreItem, excelSatirItem].Value == null ? "" : dataGridView1[excelHucreItem, excelSatirItem].Value;
                    myRange.Select();
                }
            }

        }

        private void button9_Click_1(object sender, EventArgs e)
        {
            // Selects the item at index 1 of comboBox1, whose caption picks the filter branch in
            // button10_Click. Clearing textBox5 then raises its TextChanged, which relists through
            // button10 whenever the text actually changed.
            comboBox1.SelectedIndex = 1;
            textBox5.Text = "";
            textBox5.Focus();
        }

        private void button10_Click(object sender, EventArgs e)
        {
            System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;
            try
            {
                // Unbinding the grid first means a failed or unmatched query leaves it empty
                // rather than showing the previous list.
                fatgrup.Visible = false;
                dataGridView1.DataSource = null;

                string tarihKriteri;
                int faturaDurumu;
                // radioButton1 decides whether the date range applies to IssueDate or CreatedDate.
                tarihKriteri = (radioButton1.Checked) ? "IssueDate" : "CreatedDate";

                faturaDurumu = belgeTipi();
                renratia.HizliService.HizliServiceClient client = new renratia.HizliService.HizliServiceClient();
                using (new OperationContextScope(client.InnerChannel))
                {
                    var httpRequestProperty = new System.ServiceModel.Channels.HttpRequestMessageProperty();
                    httpRequestProperty.Headers.Add("Authorization", $"Bearer {evvotia_fat.tokenn}");
                    OperationContext.Current.OutgoingMessageProperties[System.ServiceModel.Channels.HttpRequestMessageProperty.Name] = httpRequestProperty;

                    // The two date pickers give the range; belgeTipi() supplies the first
                    // argument, and the remaining arguments are fixed.
                    var res = client.GetDocumentList(faturaDurumu, tarihKriteri, dateTimePicker1.Value, dateTimePicker2.Value, false, false, false, "ALL", null);

                    if (res.IsSucceeded)
                    {
                        // The returned documents are first narrowed with the durumda predicate;
                        // the caption-based filters below work on that narrowed array.
                        res.documents = res.documents.Where(durumda).ToArray();
                        double total;
                        // The caption of comboBox1 picks the document field that must contain
                        // textBox5's text. string.Contains is ordinal and case-sensitive, and an
                        // empty filter keeps every document.
                        if (comboBox1.Text == "FİRMA ADI")
                        {
                            // The query is deferred, so binding it and summing it each run the
                            // Where again over the same array.
                            var query = res.documents.Where(x => x.TargetTitle.Contains(textBox5.Text));
                            dataGridView1.DataSource = query.ToList();
                            textBox4.Text = res.documents.Sum(x => x.PayableAmount).ToString();
                            textBox4.Text = query.Sum(x => x.PayableAmount).ToString();
                        }
                        else if (comboBox1.Text == "VERGİ/TC NO")
                        {
                            var query = res.documents.Where(x => x.TargetIdentifier.Contains(textBox5.Text));
                            dataGridView1.DataSource = query.ToList();
                            textBox4.Text = query.Sum(x => x.PayableAmount).ToString();
                        }
                        else if (comboBox1.Text == "FATURA NO")
                        {
                            var query = res.documents.Where(x => x.DocumentId.Contains(textBox5.Text));
                            dataGridView1.DataSource = query.ToList();
                            textBox4.Text = query.Sum(x => x.PayableAmount).ToString();
                        }
                        else if (comboBox1.Text == "FATURA TİPİ")
                        {
                            var query = res.documents.Where(x => x.DocumentTypeCode.Contains(textBox5.Text));
                            dataGridView1.DataSource = query.ToList();
                            textBox4.Text = query.Sum(x => x.PayableAmount).ToString();
                        }
                        // The row count comes from the grid after binding, so it reflects the
                        // filtered list.
                        textBox3.Text = dataGridView1.Rows.Count.ToString();
                        // The sum is written with the current culture and read back with the same
                        // culture, then reformatted with grouping and two decimals; under en-US a
                        // sum of 1234.5 shows as 1,234.50.
                        total = Convert.ToDouble(textBox4.Text.ToString());
                        textBox4.Text = total.ToString("#,##0.00");

                        // Columns are generated from the document type's property names, so these
                        // lookups by name need the bound list to be non-empty and typed. If the
                        // caption matched no branch, the grid stays unbound and these lookups
                        // throw, which the catch below reports.
                        dataGridView1.Columns["CreatedDate"].DisplayIndex = 0; dataGridView1.Columns["DocumentId"].DisplayIndex = 1; dataGridView1.Columns["IssueDate"].DisplayIndex = 2;
                        dataGridView1.Columns["TargetTitle"].DisplayIndex = 3; dataGridView1.Columns["TargetIdentifier"].DisplayIndex = 4; dataGridView1.Columns["TargetAlias"].DisplayIndex = 5;
                        dataGridView1.Columns["PayableAmount"].DisplayIndex = 6; dataGridView1.Columns["EnvelopeExp"].DisplayIndex = 7; dataGridView1.Columns["DocumentTypeCode"].DisplayIndex = 8;
                        dataGridView1.Columns["ProfileId"].DisplayIndex = 9; dataGridView1.Columns["StatusExp"].DisplayIndex = 10;

                        dataGridView1.Columns["CreatedDate"].Width = 100; dataGridView1.Columns["DocumentId"].Width = 120; dataGridView1.Columns["IssueDate"].Width = 80;
                        dataGridView1.Columns["TargetTitle"].Width = 240; dataGridView1.Columns["TargetIdentifier"].Width = 80; dataGridView1.Columns["TargetAlias"].Width = 100;
                        dataGridView1.Columns["PayableAmount"].Width = 80; dataGridView1.Columns["EnvelopeExp"].Width = 90; dataGridView1.Columns["DocumentTypeCode"].Width = 70;
                        dataGridView1.Columns["ProfileId"].Width = 100; dataGridView1.Columns["StatusExp"].Width = 90;

                        dataGridView1.Columns["PayableAmount"].DefaultCellStyle.Format = "#,##0.00";
                        dataGridView1.Columns["PayableAmount"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                        dataGridView1.Columns["CreatedDate"].HeaderText = "OluşturmaTarihi";
                        dataGridView1.Columns["DocumentId"].HeaderText = "Fatura No";
                        dataGridView1.Columns["DocumentTypeCode"].HeaderText = "Fatura Tipi";
                        dataGridView1.Columns["EnvelopeExp"].HeaderText = "Durumu";
                        dataGridView1.Columns["IssueDate"].HeaderText = "VerilişTarihi";
                        dataGridView1.Columns["PayableAmount"].HeaderText = "Toplam Tutar";
                        dataGridView1.Columns["ProfileId"].HeaderText = "Tipi";
                        dataGridView1.Columns["TargetIdentifier"].HeaderText = "Vergi/TcNo";
                        dataGridView1.Columns["TargetTitle"].HeaderText = "Firma Adı";
                        dataGridView1.Columns["TargetAlias"].HeaderText = "Firma Mail";
                        dataGridView1.Columns["TargetAlias"].HeaderText = "Bil.Durumu";
                        // dtgbColor runs after the grid is bound and its headers are set.
                        dtgbColor();
                        dataGridView1.Columns["IsAccount"].HeaderText = "Hesaplandı";
                        dataGridView1.Columns["IsArchive"].HeaderText = "Arşivlendi";
                        dataGridView1.Columns["IsInternetSale"].HeaderText = "İnt.SatışYapıldı";
                        dataGridView1.Columns["IsPrinted"].HeaderText = "Yazdırıldı";
                        dataGridView1.Columns["IsRead"].HeaderText = "Okundu";
                        dataGridView1.Columns["IsTransferred"].HeaderText = "Aktarıldı";
                    }
                    else
                    {
                        MessageBox.Show(res.Message);
                    }
                }
                // each keystroke in textBox5 lists again: the channel is released every time
                client.Close();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            System.Windows.Forms.Cursor.Current = Cursors.Default;
        }

        private void textBox5_TextChanged(object sender, EventArgs e)
        {
            // Every change of the filter text relists through button10, so each keystroke makes a
            // new service call with the same date range.
            button10.PerformClick();
        }

        private void button11_Click(object sender, EventArgs e)
        {
        }

        private void radioButton3_CheckedChanged(object sender, EventArgs e)
        {
            if (radioButton3.Checked)
            {
                btn_tamam.PerformClick();
            }
        }

        private void radioButton6_CheckedChanged(object sender, EventArgs e)
        {
            if (radioButton6.Checked)
            {
                btn_tamam.PerformClick();
            }
        }

        private void radioButton5_CheckedChanged(object sender, EventArgs e)
        {
            if (radioButton5.Checked)
            {
                btn_tamam.PerformClick();
            }
        }

        private void radioButton13_CheckedChanged(object sender, EventArgs e)
        {
            if (radioButton13.Checked)
            {
                btn_tamam.PerformClick();
            }
        }

        private void radioButton14_CheckedChanged(object sender, EventArgs e)
        {
            if (radioButton14.Checked)
            {
                btn_tamam.PerformClick();
            }
        }

        private void btn_eargelen_CheckedChanged_1(object sender, EventArgs e)
        {
        }

        private void satfirma_txt_TextChanged(object sender, EventArgs e)
        {
            // ma_chk decides which lookup grid follows the typed text: firma_dg when unchecked,
            // musteri_dg when checked. Either way _evvotia_db is queried on every keystroke and
            // the stock panel is hidden.
            if (ma_chk.Checked == false)
            {
                musteri_dg.Visible = false;
                firma_dg.DataSource = _evvotia_db.firma_dg(satfirma_txt.Text);
                firma_dg.Visible = true;
                // Widths are set by column name, so the lookup result must contain a firadi
                // column.
                firma_dg.Columns["firadi"].Width = 400;
                grb_stk.Visible = false;
            }
            else
            {
                firma_dg.Visible = false;
                musteri_dg.DataSource = _evvotia_db.musteri_dg(satfirma_txt.Text);
                musteri_dg.Visible = true;
                musteri_dg.Columns["musno"].Width = 40;
                musteri_dg.Columns["musadi"].Width = 160;
                musteri_dg.Columns["mussoy"].Width = 160;
                grb_stk.Visible = false;
            }
        }

        private void firma_dg_DoubleClick_1(object sender, EventArgs e)
        {
            // The old value of the static rapor.satfirma is read into wrfirma before the two
            // firma_guncelle calls. The first call pairs rapor.firmaorj with the chosen name; the
            // second pairs an empty string with the previous value.
            string wrfirma;
            wrfirma = rapor.satfirma;
            _evvotia_db.firma_guncelle(rapor.firmaorj, firma_dg.CurrentRow.Cells["firadi"].Value.ToString());
            _evvotia_db.firma_guncelle("", wrfirma);
            // Setting the text raises satfirma_txt_TextChanged, which shows firma_dg again; hiding
            // the grid must therefore come after this assignment.
            satfirma_txt.Text = firma_dg.CurrentRow.Cells["firadi"].Value.ToString();
            firma_dg.Visible = false;
        }

        private void dataGridView2_DoubleClick(object sender, EventArgs e)
        {
            // Opens the stock panel prefilled with the row's mal_adi. Setting stk_txt.Text runs
            // stk_txt_TextChanged, so the stock search starts at once.
            grb_stk.Visible = true;
            stk_txt.Focus();
            stk_txt.Text = dataGridView2.CurrentRow.Cells["mal_adi"].Value.ToString();
        }

        private void firma_dg_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Character 13 is Enter; a pick is taken only from the first column. The
            // non-short-circuit & evaluates both sides, so CurrentCell must not be null.
            if ((e.KeyChar == 13) & (firma_dg.CurrentCell.ColumnIndex == 0))
            {
                satfirma_txt.Text = firma_dg.CurrentCell.Value.ToString();
                firma_dg.Visible = false;
            }
        }

        private void firma_dg_CellEnter(object sender, DataGridViewCellEventArgs e)
        {
        }

        private void firma_dg_KeyDown(object sender, KeyEventArgs e)
        {
            // Return is marked as handled here, and the pick itself is made in the KeyPress
            // handler.
            if (e.KeyCode == Keys.Return) e.Handled = true;
        }

        private void satfirma_txt_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == 13)
            {
                // Enter moves focus into the company grid only while it is shown; musteri_dg is
                // not reached this way.
                if (firma_dg.Visible == true)
                {
                    firma_dg.Focus();
                }
            }
        }

        private void guncel_gb_Enter(object sender, EventArgs e)
        {
        }

        private void dataGridView2_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
        }

        private void stk_txt_TextChanged(object sender, EventArgs e)
        {
            // The search mode defaults to "1". The checks run in order, so if several of the three
            // radio buttons read as checked, the last one wins.
            string strSec;
            strSec = "1";
            if (rbtn_maladi.Checked == true)
            {
                strSec = "1";
            }
            if (rbtn_malkodu.Checked == true)
            {
                strSec = "2";
            }
            if (rbtn_barkodu.Checked == true)
            {
                strSec = "3";
            }

            // The stock search reruns on every change of stk_txt, and the widths below need
            // malkod, malad, grub and barkod columns in the result.
            stk_dg.DataSource = _evvotia_db.stokkartiaray(stk_txt.Text, strSec);
            stk_dg.Columns["malkod"].Width = 85;
            stk_dg.Columns["malad"].Width = 285;
            stk_dg.Columns["grub"].Width = 100;
            stk_dg.Columns["barkod"].Width = 120;
        }

        private void stk_dg_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
        }

        private void stk_dg_DoubleClick(object sender, EventArgs e)
        {
            string wrstok;
            // The row's current mal_adi is saved before it is overwritten further down, so the
            // second mab_guncelle call still gets the previous name.
            wrstok = dataGridView2.CurrentRow.Cells["mal_adi"].Value.ToString();
            // Column 1 of the stock grid supplies the chosen stock name, both for the update and
            // for the value written into dataGridView2.
            _evvotia_db.mab_guncelle(dataGridView2.CurrentRow.Cells["maladiy"].Value.ToString(), stk_dg.CurrentRow.Cells[1].Value.ToString());
            _evvotia_db.mab_guncelle("", wrstok);
            dataGridView2.CurrentRow.Cells["mal_adi"].Value = stk_dg.CurrentRow.Cells[1].Value.ToString();
            grb_stk.Visible = false;
        }

        private void rbtn_malkodu_CheckedChanged(object sender, EventArgs e)
        {
            // Clearing the text raises stk_txt_TextChanged, so a search with empty text runs in
            // the new mode; this handler also fires when the button is unchecked.
            stk_txt.Text = "";
            stk_txt.Focus();
        }

        private void rbtn_barkodu_CheckedChanged(object sender, EventArgs e)
        {
            // Each assignment that changes the text raises stk_txt_TextChanged, so a search runs
            // for the uppercased text and then for the empty text.
            stk_txt.Text = stk_txt.Text.ToUpper();
            stk_txt.Text = "";
            stk_txt.Focus();
        }

        private void rbtn_maladi_CheckedChanged(object sender, EventArgs e)
        {
            stk_txt.Focus();
        }

        private void dataGridView1_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // Double-clicking any cell of the document list acts as a click on btn_fatura_veri.
            btn_fatura_veri.PerformClick();
        }

        private void stk_txt_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Character 27 is Escape and closes the stock panel without writing anything.
            if (e.KeyChar == 27)
            {
                grb_stk.Visible = false;
            }
            if ((e.KeyChar == 13))
            {
                // With more than one row in the stock grid, Enter moves focus there so a row can
                // be picked. A count of 0 or 1 writes the typed text straight into the current
                // row's mal_adi.
                if (stk_dg.Rows.Count > 1)
                {
                    stk_dg.Focus();
                }
                else
                {
                    dataGridView2.CurrentRow.Cells["mal_adi"].Value=stk_txt.Text.ToString();
                    grb_stk.Visible = false;
                }
            }
        }

        private void radioButton9_CheckedChanged(object sender, EventArgs e)
        {
            // radioButton9 clears 10, 11 and 12, and each of those clears 7, 8 and 9, so the two
            // sets act as one choice. Each cleared button raises its own handler, so ysorgu runs
            // more than once per switch: checking 10 while 9 was set runs it from 9's handler and
            // again from 10's.
            if (((RadioButton)sender).Checked == true)
            {
                radioButton10.Checked = false; radioButton11.Checked = false; radioButton12.Checked = false;
            }
            ysorgu();
        }

        private void radioButton10_CheckedChanged(object sender, EventArgs e)
        {
            if (radioButton10.Checked == true)
            {
                radioButton7.Checked = false;
                radioButton8.Checked = false;
                radioButton9.Checked = false;
            }
            ysorgu();
        }

        private void radioButton11_CheckedChanged(object sender, EventArgs e)
        {
            if (radioButton11.Checked == true)
            {
                radioButton7.Checked = false;
                radioButton8.Checked = false;
                radioButton9.Checked = false;
            }
            ysorgu();
        }

        private void radioButton12_CheckedChanged(object sender, EventArgs e)
        {
            if (radioButton12.Checked == true)
            {
                radioButton7.Checked = false;
                radioButton8.Checked = false;
                radioButton9.Checked = false;
            }
            ysorgu();
        }

        private void dataGridView1_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
        }

        private void dataGridView2_CellContentDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            int x;
            // The action depends on the column index of the double-clicked cell; other columns do
            // nothing but flash the wait cursor.
            x = dataGridView2.CurrentCell.ColumnIndex;
            if (x == 0)
            {
                grb_stk.Visible = true;
                stk_txt.Text = dataGridView2.CurrentRow.Cells["mal_adi"].Value.ToString();
            }
            // Double-clicking the column at index 13 copies every row's aciklama into its mal_adi,
            // overwriting all names at once.
            if (x == 13)
            {
                for (int i = 0; i <= dataGridView2.RowCount - 1; i++)
                {
                    dataGridView2.Rows[i].Cells["mal_adi"].Value = dataGridView2.Rows[i].Cells["aciklama"].Value;
                }
            }
            Cursor.Current = Cursors.Default;
        }

        private void stk_txt_DoubleClick(object sender, EventArgs e)
        {
            // Double-clicking the search box takes its text as is, even when no stock row was
            // picked.
            dataGridView2.CurrentRow.Cells["mal_adi"].Value = stk_txt.Text.ToString();
            grb_stk.Visible = false;
        }

        private void radioButton15_CheckedChanged(object sender, EventArgs e)
        {
            if (radioButton15.Checked)
            {
                btn_tamam.PerformClick();
            }
        }

        private void firma_dg_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
        }

        private void firma_dg_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
        }

        private void firma_dg_DoubleClick(object sender, EventArgs e)
        {
            string wrfirma;
            // Saves the previous rapor.satfirma before the updates, as in firma_dg_DoubleClick_1,
            // and the second call passes that saved value.
            wrfirma = rapor.satfirma;
            _evvotia_db.firma_guncelle(rapor.firmaorj, firma_dg.CurrentRow.Cells["firadi"].Value.ToString());
            _evvotia_db.firma_guncelle("", wrfirma);

            // The assignment reopens firma_dg through satfirma_txt_TextChanged, so the hide on the
            // next line has to follow it.
            satfirma_txt.Text = firma_dg.CurrentRow.Cells["firadi"].Value.ToString();
            firma_dg.Visible = false;
        }

        private void firma_dg_KeyPress_1(object sender, KeyPressEventArgs e)
        {
            if ((e.KeyChar == 13) & (firma_dg.CurrentCell.ColumnIndex == 0))
            {
                satfirma_txt.Text = firma_dg.CurrentCell.Value.ToString();
                firma_dg.Visible = false;
            }
        }

        private void musteri_dg_DoubleClick(object sender, EventArgs e)
        {
            // The chosen customer is kept in musn, musad and musso. The text box shows number,
            // "//", first and last name, so 12, "A", "B" gives "12//A B"; that assignment reopens
            // musteri_dg through TextChanged before the next line hides it.
            musn = musteri_dg.CurrentRow.Cells["musno"].Value.ToString();
            musad = musteri_dg.CurrentRow.Cells["musadi"].Value.ToString();
            musso = musteri_dg.CurrentRow.Cells["mussoy"].Value.ToString();
            satfirma_txt.Text = musteri_dg.CurrentRow.Cells["musno"].Value.ToString() + "//" + musteri_dg.CurrentRow.Cells["musadi"].Value.ToString() + " " + musteri_dg.CurrentRow.Cells["mussoy"].Value.ToString();
            musteri_dg.Visible = false;
        }

        private void musteri_dg_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Enter picks a customer only from the first column, with the same fields and text
            // layout as the double-click.
            if ((e.KeyChar == 13) & (musteri_dg.CurrentCell.ColumnIndex == 0))
            {
                musn = musteri_dg.CurrentRow.Cells["musno"].Value.ToString();
                musad = musteri_dg.CurrentRow.Cells["musadi"].Value.ToString();
                musso = musteri_dg.CurrentRow.Cells["mussoy"].Value.ToString();
                satfirma_txt.Text = musteri_dg.CurrentRow.Cells["musno"].Value.ToString() + "//" + musteri_dg.CurrentRow.Cells["musadi"].Value.ToString() + " " + musteri_dg.CurrentRow.Cells["mussoy"].Value.ToString();
                musteri_dg.Visible = false;
            }
        }

        private void ma_chk_CheckedChanged(object sender, EventArgs e)
        {
            if (ma_chk.Checked)
            {
                firma_dg.Visible= false;
                // When the box is checked, the customer is looked up by the TargetIdentifier of
                // the selected document row, so a row must be selected.
                musteridet_dt = _evvotia_db.muskartiara(dataGridView1.CurrentRow.Cells["TargetIdentifier"].Value.ToString());
                if (musteridet_dt.Rows.Count > 0)
                {
                    musn = musteridet_dt.Rows[0]["musno"].ToString();
                    musad = musteridet_dt.Rows[0]["musadi"].ToString();
                    musso = musteridet_dt.Rows[0]["mussoy"].ToString();
                    // When the first and last name columns hold the same text, it is shown once:
                    // 12, "A", "A" gives "12//A" instead of "12//A A".
                    if (musad == musso)
                    {
                        satfirma_txt.Text = musn + "//" + musad;
                    }
                    else
                    {
                        satfirma_txt.Text = musn + "//" + musad + " " + musso;
                    }
                   // The assignment above opens musteri_dg through satfirma_txt_TextChanged, since
                   // ma_chk is checked; it is hidden again here. With no match, the text and the
                   // customer fields keep their previous values.
                   musteri_dg.Visible = false;
                }
            }
            else
            {
                musteri_dg.Visible = false;
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Disposes designer-created components only on an explicit Dispose, then lets the Form
            // base class release the window and its child controls.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
