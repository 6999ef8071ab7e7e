/*
 * Handles the payment and follow-up actions for the sales grid on the satis form. These include
 * deleting a sale line, printing a receipt, moving the whole sale to a customer's credit account,
 * splitting payment into cash and card parts, and writing an e-invoice. Sale lines live in
 * dataGridViewSat. Each is keyed by its satisno cell, which links it to rows in the satmal, carit
 * and kasag tables. The shared baglanti connection is opened on demand and closed by each handler.
 * fisno, datatableHangi and the split tables are form state that mus1Btn_Click switches and the
 * split-payment handlers read.
 */
using System;
using System.Data;
using System.Windows.Forms;
using MySql.Data.MySqlClient;

namespace zendeza
{
    partial class satis
    {
        #region BAŞLAT
        /// <summary>
        /// Deletes the selected sale line from the database and the grid, then refreshes the total,
        /// the count and the barcode entry.
        /// </summary>
        private void silbtn_Click(object sender, EventArgs e)
        {
            // An empty grid makes the click do nothing, because CurrentRow would have no row to
            // read.
            if (dataGridViewSat.RowCount != 0)
            {
                // The connection is shared with the other handlers, so it is opened only if one of
                // them left it closed.
                if (baglanti.State == ConnectionState.Closed)
                {
                    baglanti.Open();
                }
                // All three deletes use the same satisno value, so one line's records go from
                // satmal, carit and kasag together.
                MySqlCommand kggkomut = new MySqlCommand("delete from satmal  where kggsatno=@kggsatno", baglanti);
                kggkomut.Parameters.AddWithValue("@kggsatno", dataGridViewSat.CurrentRow.Cells["satisno"].Value.ToString());
                kggkomut.ExecuteNonQuery();
                // Hareket tablosundan sil
                MySqlCommand carikomut = new MySqlCommand("delete from carit where csatisno=@csatisno", baglanti);
                carikomut.Parameters.AddWithValue("@csatisno", dataGridViewSat.CurrentRow.Cells["satisno"].Value.ToString());
                carikomut.ExecuteNonQuery();
                // Kasadan sil
                MySqlCommand kasadkomut = new MySqlCommand("delete from kasag where kgsatis=@kgsatis", baglanti);
                kasadkomut.Parameters.AddWithValue("@kgsatis", dataGridViewSat.CurrentRow.Cells["satisno"].Value.ToString());
                kasadkomut.ExecuteNonQuery();

                if (baglanti.State == ConnectionState.Open)
                {
                    baglanti.Close();
                }
                // The row leaves the grid only after its satmal, carit and kasag records are gone.
                // The total and count are then rebuilt from the remaining rows.
                // The row goes from the bound table (Mono's grid leaves a removed bound row in it).
                ((DataRowView)dataGridViewSat.CurrentRow.DataBoundItem).Row.Delete();
                // When the last line is removed, fisno goes back to 0 for the next sale.
                if (dataGridViewSat.RowCount == 0)
                {
                    fisno = 0;
                }
                // Example: remaining tutar cells 10 and 5.5 give toptut 15.5, shown with two
                // decimals and the current culture's separators.
                double toptut = 0;
                for (int i = 0; i < dataGridViewSat.RowCount; i++)
                {
                    toptut += Convert.ToDouble(dataGridViewSat.Rows[i].Cells["tutar"].Value.ToString());
                }
                toplamtutarLbl.Text = toptut.ToString("#,0.00");
                kayitsayisiLbl.Text = "Kayıt Sayısı: " + dataGridViewSat.RowCount.ToString();
                // The quantity panel is hidden and the barcode box is cleared, so the next scan
                // starts fresh.
                mikpanel.Visible = false;
                barkodTxt.Text = "";
                barkodTxt.Focus();
            }
        }
        /// <summary>
        /// Prints the receipt through printDocument, which raises PrintDocument_PrintPage.
        /// </summary>
        private void yazdirBtn_Click(object sender, EventArgs e)
        {
            if (dataGridViewSat.RowCount != 0)
            {
                printDocument.Print();
                // When the fysy setting in the first dataGridViewAYR row is "-1", the refresh
                // button is clicked after printing.
                if (dataGridViewAYR.Rows[0].Cells["fysy"].Value.ToString() == "-1")
                {
                    F5yenileBtn.PerformClick();
                }
            }
        }
        // YAZDIRMA MOTORU
        private void PrintDocument_PrintPage(object sender, System.Drawing.Printing.PrintPageEventArgs e)
        {
            var g = e.Graphics; // Yazdırma alanı

            // Fontlar
            System.Drawing.Font fontNormal = new System.Drawing.Font("Courier New", 9);

            // Trace: the title is at 10 and the first dash line at 35. The fiş/user line is at 50,
            // the date at 65 and the closing dash at 80, so the first product name starts at y 95.
            int y = 10; // Dikey başlangıç noktası
            int xTL = 5; // Soldan boşluk

            // --- FİŞ BAŞLIĞI ---
            g.DrawString(sirketadi, new System.Drawing.Font("Courier New", 9, System.Drawing.FontStyle.Bold), System.Drawing.Brushes.Black, xTL, y);
            y += 25;
            g.DrawString("--------------------------------", fontNormal, System.Drawing.Brushes.Black, xTL, y); y += 15;
            g.DrawString($"Fiş No: {fisno}  Kullanıcı: {kulkod}", fontNormal, System.Drawing.Brushes.Black, xTL, y); y += 15;
            g.DrawString($"Tarih: {DateTime.Now.ToString("dd.MM.yyyy HH:mm")}", fontNormal, System.Drawing.Brushes.Black, xTL, y); y += 15;
            g.DrawString("--------------------------------", fontNormal, System.Drawing.Brushes.Black, xTL, y); y += 15;

            // --- ÜRÜNLER ---
            decimal genelToplam = 0;

            // Each product takes 32 units of height: 15 after the bold name and 17 after the price
            // line. Two products move y from 95 to 159.
            foreach (System.Windows.Forms.DataGridViewRow row in dataGridViewSat.Rows)
            {
                // The add-row placeholder has no values and is skipped, so it adds nothing to
                // genelToplam.
                if (row.IsNewRow) continue;

                // A null name cell gives a null urunAdi instead of throwing here.
                string urunAdi = row.Cells["malad"].Value?.ToString();
                decimal fiyat = Convert.ToDecimal(row.Cells["birimFiyat"].Value);
                decimal miktar = Convert.ToDecimal(row.Cells["miktar"].Value);
                decimal tutar = Convert.ToDecimal(row.Cells["tutar"].Value);

                // The printed total is summed again in decimal from the tutar cells. It does not
                // come from toplamtutarLbl.
                genelToplam += tutar;

                // Ürün Adı
                g.DrawString(urunAdi, new System.Drawing.Font("Courier New", 9, System.Drawing.FontStyle.Bold), System.Drawing.Brushes.Black, xTL, y);
                y += 15;

                // Fiyat x Miktar = Tutar
                string satir = $"B: {fiyat:0.00} M: {miktar:0.00} T: {tutar:0.00}";
                g.DrawString(satir, fontNormal, System.Drawing.Brushes.Black, xTL, y);
                y += 17; // Ürünler arası boşluk
            }

            // --- FOOTER ---
            y += 5;
            g.DrawString("--------------------------------", fontNormal, System.Drawing.Brushes.Black, xTL, y);
            y += 15;

            // The count in parentheses is the grid's RowCount, not the number of rows drawn.
            g.DrawString($"({dataGridViewSat.RowCount}) TOPLAM: {genelToplam:0.00} TL", new System.Drawing.Font("Courier New", 11, System.Drawing.FontStyle.Bold), System.Drawing.Brushes.Black, xTL, y);
            y += 30;
            g.DrawString("*** TEŞEKKÜR EDERİZ ***", fontNormal, System.Drawing.Brushes.Black, xTL, y);
        }
        /// <summary>
        /// Opens the credit-customer picker, only when there is a sale to transfer.
        /// </summary>
        private void veresiyeBtn_Click(object sender, EventArgs e)
        {
            if (dataGridViewSat.RowCount != 0)
            {
                MySqlDataAdapter read = new MySqlDataAdapter("select * from musteri order by musadi", baglanti);
                // Clearing first keeps rows from piling up when the picker is opened again. Fill
                // opens and closes the closed connection by itself.
                customersTable.Clear();
                read.Fill(customersTable);
                // Binding a DataTable shows its DefaultView, which is the view filtread changes.
                dataGridViewVeresiye.DataSource = customersTable;
                dataGridViewVeresiye.Columns["musno"].Width = 40;
                dataGridViewVeresiye.Columns["musadi"].Width = 160;
                dataGridViewVeresiye.Columns["mussoy"].Width = 160;
                veresiyePanel.Visible = true;
                // Focus goes to the search box, so typing filters the list at once through
                // veresiyeAramaTxt_TextChanged.
                veresiyeAramaTxt.Focus();
            }
        }
        /// <summary>
        /// Closes the credit picker without changes and puts focus back on barcode entry.
        /// </summary>
        private void guna2Button2_Click(object sender, EventArgs e)
        {
            veresiyePanel.Visible = false;
            barkodTxt.Text = "";
            barkodTxt.Focus();
        }
        /// <summary>
        /// Filters the customer list to names starting with the typed text. It changes
        /// customersTable.DefaultView directly, so the bound grid updates even though callers
        /// ignore the returned view.
        /// </summary>
        private DataView filtread()
        {
            DataView dw = new DataView();
            dw = customersTable.DefaultView;
            // Single quotes are doubled so the text stays inside the RowFilter string literal.
            // Example: O'Ne becomes musadi like 'O''Ne%'.
            dw.RowFilter = "musadi like '" + veresiyeAramaTxt.Text.Replace("'", "''") + "%'";
            return dw;
        }

        /// <summary>
        /// Each keystroke reapplies the prefix filter.
        /// </summary>
        private void veresiyeAramaTxt_TextChanged(object sender, EventArgs e)
        {
            filtread();
        }
        /// <summary>
        /// Moves every line of the current sale to the double-clicked customer's account.
        /// </summary>
        private void dataGridViewVeresiye_DoubleClick(object sender, EventArgs e)
        {
            if (dataGridViewSat.RowCount != 0)
            {
                // The loop works line by line, and the connection is opened and closed again for
                // each line.
                for (int i = 0; i < dataGridViewSat.RowCount; i++)
                {
                    if (baglanti.State == ConnectionState.Closed)
                    {
                        baglanti.Open();
                    }
                    // The line's satmal record gets the customer's number and name, payment type
                    // VADELI and pesin 0.
                    MySqlCommand kggkomut = new MySqlCommand("update satmal set kggmusno=@kggmusno,kggmusadi=@kggmusadi,kggmussoy=@kggmussoy,kggodsek=@kggodsek,kggpesin=@kggpesin where kggsatno=@kggsatno", baglanti);
                    kggkomut.Parameters.AddWithValue("@kggodsek", "VADELI");
                    kggkomut.Parameters.AddWithValue("@kggmusno", dataGridViewVeresiye.CurrentRow.Cells["musno"].Value.ToString());
                    kggkomut.Parameters.AddWithValue("@kggmusadi", dataGridViewVeresiye.CurrentRow.Cells["musadi"].Value.ToString());
                    kggkomut.Parameters.AddWithValue("@kggmussoy", dataGridViewVeresiye.CurrentRow.Cells["mussoy"].Value.ToString());
                    kggkomut.Parameters.AddWithValue("@kggpesin", "0");
                    kggkomut.Parameters.AddWithValue("@kggsatno", dataGridViewSat.Rows[i].Cells["satisno"].Value.ToString());
                    kggkomut.ExecuteNonQuery();

                    // Hareketler tablosu
                    MySqlCommand carikomut = new MySqlCommand("update carit set cmusno=@cmusno,cad=@cad,csoyad=@csoyad,codsekil=@codsekil,cpesinat=@cpesinat where csatisno=@csatisno", baglanti);
                    carikomut.Parameters.AddWithValue("@codsekil", "VADELI");
                    carikomut.Parameters.AddWithValue("@cmusno", dataGridViewVeresiye.CurrentRow.Cells["musno"].Value.ToString());
                    carikomut.Parameters.AddWithValue("@cad", dataGridViewVeresiye.CurrentRow.Cells["musadi"].Value.ToString());
                    carikomut.Parameters.AddWithValue("@csoyad", dataGridViewVeresiye.CurrentRow.Cells["mussoy"].Value.ToString());
                    carikomut.Parameters.AddWithValue("@cpesinat", "0");
                    carikomut.Parameters.AddWithValue("@csatisno", dataGridViewSat.Rows[i].Cells["satisno"].Value.ToString());
                    carikomut.ExecuteNonQuery();

                    // The line's kasag record is deleted, so the sale is not left recorded in
                    // kasag.
                    MySqlCommand kasadkomut = new MySqlCommand("delete from kasag where kgsatis=@kgsatis", baglanti);
                    kasadkomut.Parameters.AddWithValue("@kgsatis", dataGridViewSat.Rows[i].Cells["satisno"].Value.ToString());
                    kasadkomut.ExecuteNonQuery();
                    if (baglanti.State == ConnectionState.Open)
                    {
                        baglanti.Close();
                    }
                }
                // The labels keep the chosen customer; efatBtn_Click later reads musnoLbl to find
                // the invoice customer.
                musnoLbl.Text = dataGridViewVeresiye.CurrentRow.Cells["musno"].Value.ToString();
                musteriadiLbl.Text = dataGridViewVeresiye.CurrentRow.Cells["musadi"].Value.ToString() + " " + dataGridViewVeresiye.CurrentRow.Cells["mussoy"].Value.ToString();
                MessageBox.Show("Veresiye aktarıldı");
                veresiyePanel.Visible = false;
                barkodTxt.Text = "";
                barkodTxt.Focus();
            }
        }
        #endregion
        #region PARÇALI
        /// <summary>
        /// Hides the split-payment panel; entries already added stay in the split tables.
        /// </summary>
        private void parcalikapatBtn_Click(object sender, EventArgs e)
        {
            parcalipanel.Visible = false;
        }
        /// <summary>
        /// Selects the first customer slot. It marks its button and restores its receipt number. It
        /// rebinds both grids to salesTable and splitTableOne, and sets datatableHangi to "sat" so
        /// later split entries go to splitTableOne.
        /// </summary>
        private void mus1Btn_Click(object sender, EventArgs e)
        {
            mus2Btn.BorderThickness = 0;
            mus1Btn.BorderThickness = 2;
            fisno = fisnosat;
            datatableHangi = "sat";
            dataGridViewSat.DataSource = salesTable;
            dataGridViewParcali.DataSource = splitTableOne;
            double toptut = 0;
            // The total is rebuilt from the rebound grid, since the label may still show another
            // slot's total.
            for (int i = 0; i < dataGridViewSat.RowCount; i++)
            {
                toptut += Convert.ToDouble(dataGridViewSat.Rows[i].Cells["tutar"].Value.ToString());
            }
            toplamtutarLbl.Text = toptut.ToString("#,0.00");
            kayitsayisiLbl.Text = "Kayıt Sayısı: " + dataGridViewSat.RowCount.ToString();
            // When the split panel is open, hiding and showing it raises
            // parcalipanel_VisibleChanged, which recomputes the remaining amount for this slot.
            if (parcalipanel.Visible == true)
            {
                parcalipanel.Visible = false;
                parcalipanel.Visible = true;
            }
        }
        /// <summary>
        /// Adds a cash part of the entered amount to the active split table and updates the
        /// remaining amount.
        /// </summary>
        private void parcaliNakitBtn_Click(object sender, EventArgs e)
        {
            if (parcaliTxt.Text != "")
            {
                if (Convert.ToDouble(parcaliTxt.Text) > 0)
                {
                    // A part may not be more than what is still unpaid. Example: total 100 with 30
                    // already entered leaves 70, so 80 is refused with a warning and 70 is
                    // accepted.
                    if (Convert.ToDouble(parcaliTxt.Text) > Convert.ToDouble(parcalikalanTxt.Text))
                    {
                        MessageBox.Show("Girilen tutar kalan tutardan büyük olamaz!", "Uyarı", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                    }
                    // datatableHangi picks the table: "sat" goes to splitTableOne and any other
                    // value to splitTableTwo.
                    if (datatableHangi == "sat")
                    {
                        splitTableOne.Rows.Add("NAKİT", Convert.ToDouble(parcaliTxt.Text));
                    }
                    else
                    {
                        splitTableTwo.Rows.Add("NAKİT", Convert.ToDouble(parcaliTxt.Text));
                    }
                    // The remaining amount is the sale total minus every part now in
                    // dataGridViewParcali, counted again from scratch each time.
                    double parcaltut = 0;
                    for (int i = 0; i < dataGridViewParcali.RowCount; i++)
                    {
                        parcaltut += Convert.ToDouble(dataGridViewParcali.Rows[i].Cells["tutar"].Value.ToString());
                    }
                    // toplamtutarLbl was formatted with "#,0.00", and it is parsed back here with
                    // the same current culture.
                    parcalikalanTxt.Text = (Convert.ToDouble(toplamtutarLbl.Text) - parcaltut).ToString();
                }
            }

        }
        /// <summary>
        /// Same as the cash handler but records the part as "KREDİ K.", with the same checks and
        /// recount.
        /// </summary>
        private void parcalikredi_Click(object sender, EventArgs e)
        {
            if (parcaliTxt.Text != "")
            {
                if (Convert.ToDouble(parcaliTxt.Text) > 0)
                {
                    // The remaining-amount limit applies to card and cash parts alike, so together
                    // they cannot go over the sale total.
                    if (Convert.ToDouble(parcaliTxt.Text) > Convert.ToDouble(parcalikalanTxt.Text))
                    {
                        MessageBox.Show("Girilen tutar kalan tutardan büyük olamaz!", "Uyarı", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                    }
                    if (datatableHangi == "sat")
                    {
                        splitTableOne.Rows.Add("KREDİ K.", Convert.ToDouble(parcaliTxt.Text));
                    }
                    else
                    {
                        splitTableTwo.Rows.Add("KREDİ K.", Convert.ToDouble(parcaliTxt.Text));
                    }
                    double parcaltut = 0;
                    for (int i = 0; i < dataGridViewParcali.RowCount; i++)
                    {
                        parcaltut += Convert.ToDouble(dataGridViewParcali.Rows[i].Cells["tutar"].Value.ToString());
                    }
                    parcalikalanTxt.Text = (Convert.ToDouble(toplamtutarLbl.Text) - parcaltut).ToString();
                }
            }
        }
        /// <summary>
        /// Removes the selected split part; an empty split grid makes this do nothing.
        /// </summary>
        private void parcaliSil_Click(object sender, EventArgs e)
        {
            if (dataGridViewParcali.RowCount != 0)
            {
                ((DataRowView)dataGridViewParcali.CurrentRow.DataBoundItem).Row.Delete();
                // Hiding and showing the panel again recomputes the remaining amount.
                parcalipanel.Visible = false;
                parcalipanel.Visible = true;
            }
        }

        /// <summary>
        /// Recomputes the remaining amount each time the panel becomes visible. The other split
        /// handlers hide and show the panel to run this on purpose.
        /// </summary>
        private void parcalipanel_VisibleChanged(object sender, EventArgs e)
        {
            if (parcalipanel.Visible == true)
            {
                double parcaltut = 0;
                for (int i = 0; i < dataGridViewParcali.RowCount; i++)
                {
                    // Example: total 100 with parts 30 and 20 gives parcaltut 50 and a remaining
                    // amount of 50.
                    parcaltut += Convert.ToDouble(dataGridViewParcali.Rows[i].Cells["tutar"].Value.ToString());
                }
                parcalikalanTxt.Text = (Convert.ToDouble(toplamtutarLbl.Text) - parcaltut).ToString();
            }
        }


        /// <summary>
        /// The split panel opens only when cashRegisterExe is set; with an empty value the button
        /// does nothing.
        /// </summary>
        private void parcaliBtn_Click(object sender, EventArgs e)
        {
            if (cashRegisterExe != "")
            {
                parcalipanel.Visible = true;
            }

        }
        /// <summary>
        /// Hands the split payment to yazarkasaGonder.
        /// </summary>
        private void parcaligonderBtn_Click(object sender, EventArgs e)
        {
            yazarkasaGonder();
        }

        #endregion

        /// <summary>
        /// Sets the weight label to 1.
        /// </summary>
        private void button14_Click(object sender, EventArgs e)
        {
            agirlikLbl.Text = "1";
        }
        /// <summary>
        /// Starts an e-invoice for the current sale, only when the grid has lines.
        /// </summary>
        private void efatBtn_Click(object sender, EventArgs e)
        {
            if (dataGridViewSat.RowCount != 0)
            {

                string mno;
                string ad;
                string soyad;
                string tckno;
                string vd;
                string adres;
                string il;
                string ilce;
                // Every field starts empty, so any path that skips a lookup still passes defined
                // strings.
                mno = "";
                ad = "";
                soyad = "";
                tckno = "";
                vd = "";
                adres = "";
                il = "";
                ilce = "";
                // When the label holds sabitmusno, there is no stored customer, so the manual
                // invoice panel opens instead of a database lookup.
                if (musnoLbl.Text == sabitmusno)
                {
                    panelFatura.Visible = true;
                }
                else
                {
                    mno = musnoLbl.Text;
                    // The connection is left open after the lookups; faturakes checks its state
                    // and closes it when it is done.
                    if (baglanti.State == ConnectionState.Closed)
                    {
                        baglanti.Open();
                    }
                    // Each customer field is read by its own single-column query on the same
                    // musno.
                    MySqlCommand adir = new MySqlCommand("select musadi from musteri where musno=@musno limit 1", baglanti);
                    adir.Parameters.AddWithValue("@musno", musnoLbl.Text);
                    ad = adir.ExecuteScalar().ToString();
                    MySqlCommand soy = new MySqlCommand("select mussoy from musteri where musno=@musno limit 1", baglanti);
                    soy.Parameters.AddWithValue("@musno", musnoLbl.Text);
                    soyad = soy.ExecuteScalar().ToString();
                    MySqlCommand sehrcom = new MySqlCommand("select mussehir from musteri where musno=@musno limit 1", baglanti);
                    sehrcom.Parameters.AddWithValue("@musno", musnoLbl.Text);
                    il = sehrcom.ExecuteScalar().ToString();
                    MySqlCommand ilcecom = new MySqlCommand("select musilce from musteri where musno=@musno limit 1", baglanti);
                    ilcecom.Parameters.AddWithValue("@musno", musnoLbl.Text);
                    ilce = ilcecom.ExecuteScalar().ToString();
                    MySqlCommand adrescom = new MySqlCommand("select musadr from musteri where musno=@musno limit 1", baglanti);
                    adrescom.Parameters.AddWithValue("@musno", musnoLbl.Text);
                    adres = adrescom.ExecuteScalar().ToString();
                    MySqlCommand vdcom = new MySqlCommand("select vd from musteri where musno=@musno limit 1", baglanti);
                    vdcom.Parameters.AddWithValue("@musno", musnoLbl.Text);
                    vd = vdcom.ExecuteScalar().ToString();
                    MySqlCommand vicom = new MySqlCommand("select vno from musteri where musno=@musno limit 1", baglanti);
                    vicom.Parameters.AddWithValue("@musno", musnoLbl.Text);
                    tckno = vicom.ExecuteScalar().ToString();
                    // An empty vno stops the invoice with an error; nothing is written.
                    if (tckno == "")
                    {
                        MessageBox.Show("Hatalı tc veya vergi no!", "Uyarı", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    else
                        faturakes(mno, ad, soyad, vd, tckno, adres, ilce + " / " + il);
                }


            }

        }
        /// <summary>
        /// Writes one fatura row for each sale line under a shared invoice number and belno, using
        /// totals computed first. Then it updates sirket and starts an executable from the
        /// application folder.
        /// </summary>
        private void faturakes(string musno, string musadi, string mussoy, string vd, string tc, string adres, string ilce)
        {
            // Fatura veri aktarım fonksiyonu
            string kdvFiyatlari = dataGridViewAYR.Rows[0].Cells["fak"].Value.ToString();
            double topkdv = 0, toptemiz = 0, toptbr = 0;
            if (baglanti.State == ConnectionState.Closed)
            {
                baglanti.Open();
            }
            // The first pass fetches each item's kdv rate from mab, writes it into the grid, and
            // sums gross, net and tax for the whole invoice.
            for (int i = 0; i < dataGridViewSat.RowCount; i++)
            {
                MySqlCommand kdvg = new MySqlCommand("select kdv from mab where malkod=@malkod", baglanti);
                kdvg.Parameters.AddWithValue("@malkod", dataGridViewSat.Rows[i].Cells["malkod"].Value.ToString());
                dataGridViewSat.Rows[i].Cells["kdv"].Value = kdvg.ExecuteScalar().ToString();
                // Net case example: tutar 100 at kdv 18 adds 118 to toptbr and 100 to toptemiz.
                if (kdvFiyatlari == "-1")
                {
                    toptbr += Convert.ToDouble(dataGridViewSat.Rows[i].Cells["tutar"].Value.ToString()) * (1 + Convert.ToDouble(dataGridViewSat.Rows[i].Cells["kdv"].Value) / 100);
                    toptemiz += Convert.ToDouble(dataGridViewSat.Rows[i].Cells["tutar"].Value.ToString());
                    // topkdv is reset each pass to gross minus net, so after the loop it holds the
                    // invoice's total tax.
                    topkdv = toptbr - toptemiz;

                }
                else
                {
                    // Tax-included case example: tutar 118 at kdv 18 adds 118 to toptbr and 100 to
                    // toptemiz, giving topkdv 18.
                    toptbr += Convert.ToDouble(dataGridViewSat.Rows[i].Cells["tutar"].Value.ToString());
                    toptemiz += Convert.ToDouble(dataGridViewSat.Rows[i].Cells["tutar"].Value.ToString()) / (1 + Convert.ToDouble(dataGridViewSat.Rows[i].Cells["kdv"].Value) / 100);
                    topkdv = toptbr - toptemiz;
                }

            }
            // The invoice number is one more than the count of rows in the fatno table, and each
            // call inserts one more row. Example: 4 rows give fatno 5 and leave 5 rows.
            string fatno = "0";
            MySqlCommand fatnom = new MySqlCommand("select count(fatno) from fatno", baglanti);
            if (fatnom.ExecuteScalar() == null)
            {
                MySqlCommand fatnoekle = new MySqlCommand("insert into fatno(fatno) values('1')", baglanti);
                fatnoekle.ExecuteNonQuery();
                fatno = "1";
            }
            else
            {
                fatno = (Convert.ToInt32(fatnom.ExecuteScalar().ToString()) + 1).ToString();
                MySqlCommand fatnoekle = new MySqlCommand("insert into fatno(fatno) values('1')", baglanti);
                fatnoekle.ExecuteNonQuery();
            }
            // Sadece sayısal değerleri al!
            int belno = 0;
            // The cast makes the comparison numeric, so "10" ranks above "9". The number after the
            // largest is stored as belno on every line of this invoice.
            string sql = "SELECT MAX(CAST(belno AS UNSIGNED)) FROM fatura";
            MySqlCommand kontrol = new MySqlCommand(sql, baglanti);
            object result = kontrol.ExecuteScalar();
            // MAX over an empty table returns DBNull, which leads to belno 1.
            if (result != DBNull.Value && result != null)
            {
                belno = Convert.ToInt32(result) + 1;
            }
            else
            {
                belno = 1; // Tablo boşsa veya sayılardan başka birşey yoksa
            }
            // The second pass inserts one fatura row per grid line; every row carries the same
            // fatno, belno and customer fields.
            for (int i = 0; i < dataGridViewSat.RowCount; i++)
            {
                MySqlCommand birimigetir = new MySqlCommand("select birim1 from mab where malkod=@malkod", baglanti);
                birimigetir.Parameters.AddWithValue("@malkod", dataGridViewSat.Rows[i].Cells["malkod"].Value.ToString());
                // The unit is read from mab for each item, just as kdv was in the first pass.
                string birim = birimigetir.ExecuteScalar().ToString();
                MySqlCommand faturakom = new MySqlCommand("insert into fatura(fatno,belno,ftarih,mno,mad,soyad,adres,ilce,malkod,malad,kdv,bfiyat,tutar,ttut,kdvtop,tktut,islemkod,miktart,birim,vd,vno,kulkod,vtarih,itarih) values(@fatno,@belno,@ftarih,@mno,@mad,@soyad,@adres,@ilce,@malkod,@malad,@kdv,@bfiyat,@tutar,@ttut,@kdvtop,@tktut,@islemkod,@miktart,@birim,@vd,@vno,@kulkod,@vtarih,@itarih)", baglanti);

                faturakom.Parameters.AddWithValue("@fatno", fatno);
                faturakom.Parameters.AddWithValue("@belno", belno);
                faturakom.Parameters.AddWithValue("@ftarih", DateTime.Now);
                faturakom.Parameters.AddWithValue("@mno", musno);
                faturakom.Parameters.AddWithValue("@mad", musadi);
                faturakom.Parameters.AddWithValue("@soyad", mussoy);
                faturakom.Parameters.AddWithValue("@adres", adres);
                faturakom.Parameters.AddWithValue("@ilce", ilce);
                faturakom.Parameters.AddWithValue("@malkod", dataGridViewSat.Rows[i].Cells["malkod"].Value.ToString());
                faturakom.Parameters.AddWithValue("@malad", dataGridViewSat.Rows[i].Cells["malad"].Value.ToString());
                faturakom.Parameters.AddWithValue("@kdv", dataGridViewSat.Rows[i].Cells["kdv"].Value.ToString());
                // The same fak choice is used for each line. In the "-1" case the unit price is
                // stored as in the grid and the line total gets tax added. In the other case the
                // unit price has tax removed and the line total is stored as in the grid.
                if (kdvFiyatlari == "-1")
                {
                    faturakom.Parameters.AddWithValue("@bfiyat", dataGridViewSat.Rows[i].Cells["birimfiyat"].Value.ToString());
                    faturakom.Parameters.AddWithValue("@tutar", Convert.ToDouble(dataGridViewSat.Rows[i].Cells["tutar"].Value.ToString()) * (1 + Convert.ToDouble(dataGridViewSat.Rows[i].Cells["kdv"].Value.ToString()) / 100));
                }
                else
                {
                    faturakom.Parameters.AddWithValue("@bfiyat", Convert.ToDouble(dataGridViewSat.Rows[i].Cells["birimfiyat"].Value.ToString()) / (1 + Convert.ToDouble(dataGridViewSat.Rows[i].Cells["kdv"].Value.ToString()) / 100));
                    faturakom.Parameters.AddWithValue("@tutar", Convert.ToDouble(dataGridViewSat.Rows[i].Cells["tutar"].Value.ToString()));
                }
                // The invoice-wide net, tax and gross totals are repeated on every line instead of
                // being per-line figures.
                faturakom.Parameters.AddWithValue("@ttut", toptemiz);
                faturakom.Parameters.AddWithValue("@kdvtop", topkdv);
                faturakom.Parameters.AddWithValue("@tktut", toptbr);
                // islemkod holds the line's satisno, which ties the invoice line back to its sale
                // records.
                faturakom.Parameters.AddWithValue("@islemkod", dataGridViewSat.Rows[i].Cells["satisno"].Value.ToString());
                faturakom.Parameters.AddWithValue("@miktart", dataGridViewSat.Rows[i].Cells["miktar"].Value.ToString());
                faturakom.Parameters.AddWithValue("@birim", birim);
                faturakom.Parameters.AddWithValue("@vd", vd);
                faturakom.Parameters.AddWithValue("@vno", tc);
                faturakom.Parameters.AddWithValue("@kulkod", kulkod);
                faturakom.Parameters.AddWithValue("@vtarih", DateTime.Now);
                faturakom.Parameters.AddWithValue("@itarih", DateTime.Now);
                faturakom.ExecuteNonQuery();
            }
            // The connection is closed after the inserts and reopened just for the sirket update.
            if (baglanti.State == ConnectionState.Open)
            {
                baglanti.Close();
            }
            //Bridge'i uyar
            if (baglanti.State == ConnectionState.Closed)
            {
                baglanti.Open();
            }
            // With no WHERE clause, bdrm is set to 'F' on every sirket row before the external
            // program starts.
            MySqlCommand bridgekom = new MySqlCommand("update sirket set bdrm='F'", baglanti);
            bridgekom.ExecuteNonQuery();
            if (baglanti.State == ConnectionState.Open)
            {
                baglanti.Close();
            }
            string calisti;
            // The program is looked up next to the application's own executable and started
            // without waiting for it to finish.
            calisti = System.IO.Path.Combine(Application.StartupPath, "renratia.exe");
            System.Diagnostics.Process.Start(calisti);
        }
        /// <summary>
        /// Each time the manual invoice panel opens, every customer field is cleared and disabled,
        /// the send button is turned off, and focus goes to the tcTxt box.
        /// </summary>
        private void panelFatura_VisibleChanged(object sender, EventArgs e)
        {
            if (panelFatura.Visible == true)
            {
                invoiceCustomerNumber = "";
                tcTxt.Text = "";
                invoiceTaxOfficeTextBox.Text = "";
                ftadTxt.Text = "";
                ftsoyadTxt.Text = "";
                ftilTxt.Text = "";
                ftilceTxt.Text = "";
                ftadresTxt.Text = "";
                invoiceTaxOfficeTextBox.Enabled = false;
                ftadTxt.Enabled = false;
                ftsoyadTxt.Enabled = false;
                ftilTxt.Enabled = false;
                ftilceTxt.Enabled = false;
                ftadresTxt.Enabled = false;
                ftgonderBTn.Enabled = false;
                tcTxt.Focus();

            }
        }
        /// <summary>
        /// Emptying the tcTxt box puts the form back in the same cleared, disabled state as a
        /// freshly opened panel, so old customer data cannot stay with a blank number.
        /// </summary>
        private void tcTxt_TextChanged(object sender, EventArgs e)
        {
            if (tcTxt.Text == "")
            {
                invoiceCustomerNumber = "";
                tcTxt.Text = "";
                invoiceTaxOfficeTextBox.Text = "";
                ftadTxt.Text = "";
                ftsoyadTxt.Text = "";
                ftilTxt.Text = "";
                ftilceTxt.Text = "";
                ftadresTxt.Text = "";
                invoiceTaxOfficeTextBox.Enabled = false;
                ftadTxt.Enabled = false;
                ftsoyadTxt.Enabled = false;
                ftilTxt.Enabled = false;
                ftilceTxt.Enabled = false;
                ftadresTxt.Enabled = false;
                ftgonderBTn.Enabled = false;
            }
        }
        /// <summary>
        /// Enter in a non-empty tcTxt box clicks the customer search button.
        /// </summary>
        private void tcTxt_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                if (tcTxt.Text != "")
                {
                    ftmusaraBtn.PerformClick();
                }
            }
        }
    }
}
