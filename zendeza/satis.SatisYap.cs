/*
 * Turns a product pick into a sale line for the active basket. The pick is either a click on a
 * product panel or a scanned barcode. Pn_Click and barkodBtn_Click each work out the product code,
 * name, price and group and hand them to satisyap. satisyap numbers the sale, writes it to the
 * satmal, carit and kasag tables over the shared baglanti connection, adds or updates a row in the
 * basket, and refreshes the total. The fisno field carries one receipt number across lines until
 * fisiKapat resets it, and f7yenileBtn_Click switches the price mode kept in yenilefiyat.
 */
using MySql.Data.MySqlClient;
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace zendeza
{
    public partial class satis : Form
    {
        /// <summary>
        /// Handles a click on a product panel. Every Panel in the five product flow panels is reset
        /// to white with black labels, then the clicked one is highlighted. Its product is filtered
        /// out of productTable by the panel's name, and the first matching row is sold through
        /// satisyap. Only direct children that are Panels are recoloured; other controls in the
        /// containers are skipped.
        /// </summary>
        private void Pn_Click(object sender, EventArgs e)
        {
            foreach (var pnPnBosalt in flowLayoutPanel2.Controls)
            {
                if (pnPnBosalt is Panel)
                {
                    ((Control)pnPnBosalt).BackColor = Color.White;
                    foreach (var setPlBl in ((Control)pnPnBosalt).Controls)
                    {
                        if (setPlBl is Label)
                        {
                            ((Label)setPlBl).ForeColor = Color.Black;
                        }
                    }
                }
            }
            // The same reset runs for each product container, so only one panel across all of them
            // stays highlighted after the click.
            foreach (var pnPnBosalt in flowLayoutPanelgrup2.Controls)
            {
                if (pnPnBosalt is Panel)
                {
                    ((Control)pnPnBosalt).BackColor = Color.White;
                    foreach (var setPlBl in ((Control)pnPnBosalt).Controls)
                    {
                        if (setPlBl is Label)
                        {
                            ((Label)setPlBl).ForeColor = Color.Black;
                        }
                    }
                }
            }
            foreach (var pnPnBosalt in flowLayoutgrup3.Controls)
            {
                if (pnPnBosalt is Panel)
                {
                    ((Control)pnPnBosalt).BackColor = Color.White;
                    foreach (var setPlBl in ((Control)pnPnBosalt).Controls)
                    {
                        if (setPlBl is Label)
                        {
                            ((Label)setPlBl).ForeColor = Color.Black;
                        }
                    }
                }
            }
            foreach (var pnPnBosalt in flowLayoutgrup4.Controls)
            {
                if (pnPnBosalt is Panel)
                {
                    ((Control)pnPnBosalt).BackColor = Color.White;
                    foreach (var setPlBl in ((Control)pnPnBosalt).Controls)
                    {
                        if (setPlBl is Label)
                        {
                            ((Label)setPlBl).ForeColor = Color.Black;
                        }
                    }
                }
            }
            foreach (var pnPnBosalt in flowLayoutPanelgrup5.Controls)
            {
                if (pnPnBosalt is Panel)
                {
                    ((Control)pnPnBosalt).BackColor = Color.White;
                    foreach (var setPlBl in ((Control)pnPnBosalt).Controls)
                    {
                        if (setPlBl is Label)
                        {
                            ((Label)setPlBl).ForeColor = Color.Black;
                        }
                    }
                }
            }
            // The sender must be a Panel; the cast throws for any other control wired to this
            // handler.
            Panel PnPanel = (Panel)sender;
            foreach (var plPlbl in PnPanel.Controls)
            {
                if (plPlbl is Label)
                {
                    ((Label)plPlbl).ForeColor = Color.White;
                }
            }
            PnPanel.BackColor = Color.SteelBlue;
            // The panel's Name is the ino value to filter on. For example, a panel named "12"
            // gives the filter "ino = 12".
            string gelenino = PnPanel.Name;
            filtreino(gelenino);
            // Row 0 is read right after filtering, so the code expects dataGridView1 to show
            // productTable's default view with at least one product matching. The kod, ad, adt and
            // grup cells of that row feed satisyap.
            string griyeasgidenvericek_malkod = dataGridView1.Rows[0].Cells["kod"].Value.ToString();
            string griyeasgidenvericek_malad = dataGridView1.Rows[0].Cells["ad"].Value.ToString();
            double griyeasgidenvericek_fiyat = 0;
            // In F5 mode the price is the grid's fiyat cell. In any other mode it is column s2 of
            // mab for this product code, read with a brief open of the connection that is closed
            // again before satisyap opens it itself.
            if (yenilefiyat == "F5")
            {
                griyeasgidenvericek_fiyat = Convert.ToDouble(dataGridView1.Rows[0].Cells["fiyat"].Value.ToString());
            }
            else
            {
                if (baglanti.State == ConnectionState.Closed)
                {
                    baglanti.Open();
                }
                MySqlCommand fiyatverir = new MySqlCommand("select s2 from mab where malkod=@malkod", baglanti);
                fiyatverir.Parameters.AddWithValue("@malkod", griyeasgidenvericek_malkod);
                // The scalar is turned into text and then parsed as a double under the current
                // culture.
                griyeasgidenvericek_fiyat = Convert.ToDouble(fiyatverir.ExecuteScalar().ToString());
                if (baglanti.State == ConnectionState.Open)
                {
                    baglanti.Close();
                }
            }
            // adt is passed through unchanged; satisyap treats "0" as a quantity taken from
            // agirlikLbl instead of 1.
            string adtbir = dataGridView1.Rows[0].Cells["adt"].Value.ToString();
            string grup = dataGridView1.Rows[0].Cells["grup"].Value.ToString();
            satisyap(griyeasgidenvericek_malkod, griyeasgidenvericek_malad, griyeasgidenvericek_fiyat, adtbir, grup);
            // Clearing the filter brings back the full product list, and the barcode box is
            // emptied and refocused for the next entry.
            filtreino("");
            barkodTxt.Text = "";
            barkodTxt.Focus();
        }
        /// <summary>
        /// Sets the row filter of productTable's default view and returns that view. A non-empty
        /// ino is appended after "ino = " unquoted, so it must read as a value in a DataView filter
        /// expression; an empty string removes the filter. The view is shared, so the filter stays
        /// in place until the next call.
        /// </summary>
        private DataView filtreino(string ino)
        {
            DataView dw = new DataView();
            dw = productTable.DefaultView;
            if (ino != "")
            {
                dw.RowFilter = "ino = " + ino;
            }
            else
            {
                dw.RowFilter = "";
            }
            return dw;
        }
        /// <summary>
        /// Records one sale line for the active basket. With birlestir "-1", a product already in
        /// dataGridViewSat has its quantity raised. Otherwise a new sale number is drawn, the line
        /// is inserted into satmal, carit and kasag, and it is added to salesTable or salesTableTwo
        /// as chosen by datatableHangi. The total and row-count labels are then refreshed, and the
        /// connection is opened if closed and closed on every normal exit.
        /// </summary>
        private void satisyap(string malkod, string malad, double fiyat, string adt, string grup)
        {
            if (baglanti.State == ConnectionState.Closed)
            {
                baglanti.Open();
            }
            // When adt is "0" and asBtn has no border, the quantity will come from agirlikLbl. An
            // empty or zero value there ends the call with nothing written, and the connection is
            // closed before each return.
            if (adt == "0")
            {
                if (asBtn.BorderThickness == 0)
                {
                    if (agirlikLbl.Text == "")
                    {
                        if (baglanti.State == ConnectionState.Open)
                        {
                            baglanti.Close();
                        }
                        return;
                    }
                    if (Convert.ToDouble(agirlikLbl.Text) == 0)
                    {
                        if (baglanti.State == ConnectionState.Open)
                        {
                            baglanti.Close();
                        }
                        return;
                    }
                }
            }
            if (birlestir == "-1")
            {
                int nor = -1;
                // Scans every basket row without stopping, so if a product code appears more than
                // once, nor ends on the last match; -1 means the product is not in the basket yet.
                for (int i = 0; i < dataGridViewSat.RowCount; i++)
                {
                    if (malkod == dataGridViewSat.Rows[i].Cells["malkod"].Value.ToString())
                    {
                        nor = i;
                    }
                }
                if (nor == -1)
                {
                    // The next sale number is the highest ccsatisno plus one and is written back
                    // at once. For example, a maximum of 1500 gives 1501 for this line. The update
                    // has no where clause, so every row of ccsatisno takes the new value.
                    MySqlCommand ccsatisnoverir = new MySqlCommand("select max(ccsatisno) from ccsatisno", baglanti);
                    int satno = Convert.ToInt32(ccsatisnoverir.ExecuteScalar().ToString()) + 1;
                    MySqlCommand ccsatisnokaydet = new MySqlCommand("update ccsatisno set ccsatisno=@ccsatisno", baglanti);
                    ccsatisnokaydet.Parameters.AddWithValue("@ccsatisno", satno);
                    ccsatisnokaydet.ExecuteNonQuery();
                    // A receipt number is drawn only while fisno is 0, that is, for the first new
                    // line of a receipt. It is the row count of table fisno plus one, so 41 rows
                    // give 42. It is inserted so the next receipt counts higher, and it is copied
                    // to fisnosat or fisnosat2 for the basket in use.
                    if (fisno == 0)
                    {
                        MySqlCommand fisnoverir = new MySqlCommand("select count(fisno) from fisno", baglanti);
                        fisno = Convert.ToInt32(fisnoverir.ExecuteScalar().ToString()) + 1;
                        if (datatableHangi == "sat")
                        {
                            fisnosat = fisno;
                        }
                        else
                        {
                            fisnosat2 = fisno;
                        }
                        MySqlCommand fisnokaydet = new MySqlCommand("insert into fisno(fisno) values(@fisno)", baglanti);
                        fisnokaydet.Parameters.AddWithValue("@fisno", fisno);
                        fisnokaydet.ExecuteNonQuery();
                    }
                    // The quantity is 1 unless adt is "0" and asBtn has no border. In that case it
                    // is agirlikLbl's value rounded to three decimals by formatting with "0.000"
                    // and parsing back, so 1.23456 becomes 1.235.
                    double mik = 1;
                    if (adt == "0")
                    {
                        if (asBtn.BorderThickness == 0)
                        {
                            mik = Convert.ToDouble(Convert.ToDouble(agirlikLbl.Text).ToString("0.000"));
                        }
                        else
                        {
                            mik = 1;
                        }
                    }
                    // The same customer, product, price, quantity and amount values go into satmal
                    // and carit, keyed by satno; the merge branch later finds these rows by that
                    // number. The amount is price times quantity rounded to two decimals, so 3.99
                    // × 1.25 = 4.9875 is stored as 4.99.
                    MySqlCommand satmal = new MySqlCommand("insert into satmal(kggmusno,kggmusadi,kggmussoy,kggmalkod,kggmaladi,kggtarih,kggbfiy,kggmiktart,kggfatkest,kggtutar,kggodsek,kggvadet,kggpesin,durum,kggsatno,acik,saat,fiyn,ozkod,kulkod,depo) values(@kggmusno,@kggmusadi,@kggmussoy,@kggmalkod,@kggmaladi,@kggtarih,@kggbfiy,@kggmiktart,@kggfatkest,@kggtutar,@kggodsek,@kggvadet,@kggpesin,@durum,@kggsatno,@acik,@saat,@fiyn,@ozkod,@kulkod,@depo)", baglanti);
                    satmal.Parameters.AddWithValue("@kggmusno", musnoLbl.Text);
                    satmal.Parameters.AddWithValue("@kggmusadi", musteriadiLbl.Text);
                    satmal.Parameters.AddWithValue("@kggmussoy", musteriadiLbl.Text);
                    satmal.Parameters.AddWithValue("@kggmalkod", malkod);
                    satmal.Parameters.AddWithValue("@kggmaladi", malad);
                    satmal.Parameters.AddWithValue("@kggtarih", DateTime.Now);
                    satmal.Parameters.AddWithValue("@kggbfiy", fiyat);
                    satmal.Parameters.AddWithValue("@kggmiktart", mik);
                    satmal.Parameters.AddWithValue("@kggfatkest", mik);
                    satmal.Parameters.AddWithValue("@kggtutar", Math.Round(fiyat * mik, 2));
                    satmal.Parameters.AddWithValue("@kggodsek", "PEŞIN");
                    satmal.Parameters.AddWithValue("@kggvadet", DateTime.Now);
                    satmal.Parameters.AddWithValue("@kggpesin", Math.Round(fiyat * mik, 2));
                    satmal.Parameters.AddWithValue("@durum", "y");
                    satmal.Parameters.AddWithValue("@kggsatno", satno);
                    // acik joins today's date, formatted dd.MM.yyyy, to the receipt number with a
                    // hyphen, so every line of one receipt carries the same value.
                    satmal.Parameters.AddWithValue("@acik", DateTime.Now.ToString("dd.MM.yyyy") + "-" + fisno.ToString());
                    satmal.Parameters.AddWithValue("@saat", DateTime.Now);
                    satmal.Parameters.AddWithValue("@ozkod", kulkod);
                    satmal.Parameters.AddWithValue("@kulkod", kulkod);
                    satmal.Parameters.AddWithValue("@depo", kulkod);
                    satmal.Parameters.AddWithValue("@fiyn", "1");
                    satmal.ExecuteNonQuery();
                    MySqlCommand carit = new MySqlCommand("insert into carit(cmusno,cad,csoyad,cmalkod,cmaladi,csattarih,cbirimf,cmalmiktart,cmaltutar,codsekil,cvadetar,cpesinat,durum,csatisno,ckadres,saat,cfiyn,ozkod,kulkod,depo) values(@kggmusno,@kggmusadi,@kggmussoy,@kggmalkod,@kggmaladi,@kggtarih,@kggbfiy,@kggmiktart,@kggtutar,@kggodsek,@kggvadet,@kggpesin,@durum,@kggsatno,@acik,@saat,@fiyn,@ozkod,@kulkod,@depo)", baglanti);
                    carit.Parameters.AddWithValue("@kggmusno", musnoLbl.Text);
                    carit.Parameters.AddWithValue("@kggmusadi", musteriadiLbl.Text);
                    carit.Parameters.AddWithValue("@kggmussoy", musteriadiLbl.Text);
                    carit.Parameters.AddWithValue("@kggmalkod", malkod);
                    carit.Parameters.AddWithValue("@kggmaladi", malad);
                    carit.Parameters.AddWithValue("@kggtarih", DateTime.Now);
                    carit.Parameters.AddWithValue("@kggbfiy", fiyat);
                    carit.Parameters.AddWithValue("@kggmiktart", mik);
                    carit.Parameters.AddWithValue("@kggtutar", Math.Round(fiyat * mik, 2));
                    carit.Parameters.AddWithValue("@kggodsek", "PEŞIN");
                    carit.Parameters.AddWithValue("@kggvadet", DateTime.Now);
                    carit.Parameters.AddWithValue("@kggpesin", Math.Round(fiyat * mik, 2));
                    carit.Parameters.AddWithValue("@durum", "y");
                    carit.Parameters.AddWithValue("@kggsatno", satno);
                    carit.Parameters.AddWithValue("@acik", DateTime.Now.ToString("dd.MM.yyyy") + "-" + fisno.ToString());
                    carit.Parameters.AddWithValue("@saat", DateTime.Now);
                    carit.Parameters.AddWithValue("@ozkod", kulkod);
                    carit.Parameters.AddWithValue("@kulkod", kulkod);
                    carit.Parameters.AddWithValue("@depo", kulkod);
                    carit.Parameters.AddWithValue("@fiyn", "1");
                    carit.ExecuteNonQuery();
                    // kasag gets the customer, the rounded amount, the payment text, the sale
                    // number and acik, with no product fields.
                    MySqlCommand kasag = new MySqlCommand("insert into kasag(kmusno,kgmusadi,kgmussoy,kgtarih,kgtutar,tahtip,cstar,durum,kgsatis,acik,saat,ozkod,kulkod) values(@kmusno,@kgmusadi,@kgmussoy,@kgtarih,@kgtutar,@tahtip,@cstar,@durum,@kgsatis,@acik,@saat,@ozkod,@kulkod)", baglanti);
                    kasag.Parameters.AddWithValue("@kmusno", musnoLbl.Text);
                    kasag.Parameters.AddWithValue("@kgmusadi", musteriadiLbl.Text);
                    kasag.Parameters.AddWithValue("@kgmussoy", musteriadiLbl.Text);
                    kasag.Parameters.AddWithValue("@kgtarih", DateTime.Now);
                    kasag.Parameters.AddWithValue("@kgtutar", Math.Round(fiyat * mik, 2));
                    kasag.Parameters.AddWithValue("@tahtip", "NAKİT");
                    kasag.Parameters.AddWithValue("@cstar", DateTime.Now);
                    kasag.Parameters.AddWithValue("@durum", "y");
                    kasag.Parameters.AddWithValue("@kgsatis", satno);
                    kasag.Parameters.AddWithValue("@acik", DateTime.Now.ToString("dd.MM.yyyy") + "-" + fisno.ToString());
                    kasag.Parameters.AddWithValue("@saat", DateTime.Now);
                    kasag.Parameters.AddWithValue("@ozkod", kulkod);
                    kasag.Parameters.AddWithValue("@kulkod", kulkod);
                    kasag.ExecuteNonQuery();
                    // datatableHangi picks which of the two basket tables gets the row. The values
                    // are product code, name, unit price, quantity, rounded amount, sale number,
                    // payment text and group.
                    if (datatableHangi == "sat")
                    {
                        salesTable.Rows.Add(malkod, malad, fiyat, mik, Math.Round(fiyat * mik, 2), satno, "NAKİT", grup);
                    }
                    else
                    {
                        salesTableTwo.Rows.Add(malkod, malad, fiyat, mik, Math.Round(fiyat * mik, 2), satno, "NAKİT", grup);
                    }
                }
                else
                {
                    // The added quantity follows the same rule as for a new line. The basket row's
                    // miktar is then raised by it and rounded to three decimals, so 2 + 1 gives 3.
                    double mik = 1;
                    if (adt == "0")
                    {
                        if (asBtn.BorderThickness == 0)
                        {
                            mik = Convert.ToDouble(Convert.ToDouble(agirlikLbl.Text).ToString("0.000"));
                        }
                        else
                        {
                            mik = 1;
                        }
                    }
                    // The basket row's existing sale number selects the satmal, carit and kasag
                    // rows to update, so no new sale or receipt number is drawn on this path.
                    string satisno = dataGridViewSat.Rows[nor].Cells["satisno"].Value.ToString();
                    double miktar = Convert.ToDouble((Convert.ToDouble(dataGridViewSat.Rows[nor].Cells["miktar"].Value) + mik).ToString("0.000"));
                    // The new amount is the row's birimfiyat times the new quantity, so 4.5 × 3 =
                    // 13.5. The database gets it rounded to two decimals, while the grid cell
                    // keeps the unrounded product.
                    double tutar = Convert.ToDouble(dataGridViewSat.Rows[nor].Cells["birimfiyat"].Value) * miktar;
                    MySqlCommand satmalguncelle = new MySqlCommand("update satmal set kggmiktart=@kggmiktart,kggfatkest=@kggfatkest,kggtutar=@kggtutar,kggpesin=@kggpesin where kggsatno=@kggsatno", baglanti);
                    satmalguncelle.Parameters.AddWithValue("@kggmiktart", miktar);
                    satmalguncelle.Parameters.AddWithValue("@kggfatkest", miktar);
                    satmalguncelle.Parameters.AddWithValue("@kggtutar", Math.Round(tutar, 2));
                    satmalguncelle.Parameters.AddWithValue("@kggpesin", Math.Round(tutar, 2));
                    satmalguncelle.Parameters.AddWithValue("@durum", "y");
                    satmalguncelle.Parameters.AddWithValue("@kggsatno", satisno);
                    satmalguncelle.ExecuteNonQuery();
                    MySqlCommand caritguncelle = new MySqlCommand("update carit set cmalmiktart=@cmalmiktart,cmaltutar=@cmaltutar,cpesinat=@cpesinat where csatisno=@csatisno", baglanti);
                    caritguncelle.Parameters.AddWithValue("@cmalmiktart", miktar);
                    caritguncelle.Parameters.AddWithValue("@cmaltutar", Math.Round(tutar, 2));
                    caritguncelle.Parameters.AddWithValue("@cpesinat", Math.Round(tutar, 2));
                    caritguncelle.Parameters.AddWithValue("@csatisno", satisno);
                    caritguncelle.ExecuteNonQuery();
                    MySqlCommand kasaguncelle = new MySqlCommand("update kasag set kgtutar=@kgtutar where kgsatis=@kgsatis", baglanti);
                    kasaguncelle.Parameters.AddWithValue("@kgtutar", Math.Round(tutar, 2));
                    kasaguncelle.Parameters.AddWithValue("@kgsatis", satisno);
                    kasaguncelle.ExecuteNonQuery();
                    // The basket row's miktar and tutar cells are updated in place, so the total
                    // computed below includes the new amount.
                    dataGridViewSat.Rows[nor].Cells["miktar"].Value = miktar;
                    dataGridViewSat.Rows[nor].Cells["tutar"].Value = tutar;
                }
            }
            else
            {
                // With any birlestir value other than "-1", every pick becomes its own line, even
                // for a product already in the basket. The steps repeat the new-line path above,
                // including the sale number and first-line receipt number.
                MySqlCommand ccsatisnoverir = new MySqlCommand("select max(ccsatisno) from ccsatisno", baglanti);
                int satno = Convert.ToInt32(ccsatisnoverir.ExecuteScalar().ToString()) + 1;
                MySqlCommand ccsatisnokaydet = new MySqlCommand("update ccsatisno set ccsatisno=@ccsatisno", baglanti);
                ccsatisnokaydet.Parameters.AddWithValue("@ccsatisno", satno);
                ccsatisnokaydet.ExecuteNonQuery();
                if (fisno == 0)
                {
                    MySqlCommand fisnoverir = new MySqlCommand("select count(fisno) from fisno", baglanti);
                    fisno = Convert.ToInt32(fisnoverir.ExecuteScalar().ToString()) + 1;
                    if (datatableHangi == "sat")
                    {
                        fisnosat = fisno;
                    }
                    else
                    {
                        fisnosat2 = fisno;
                    }
                    MySqlCommand fisnokaydet = new MySqlCommand("insert into fisno(fisno) values(@fisno)", baglanti);
                    fisnokaydet.Parameters.AddWithValue("@fisno", fisno);
                    fisnokaydet.ExecuteNonQuery();
                }
                double mik = 1;
                if (adt == "0")
                {
                    if (asBtn.BorderThickness == 0)
                    {
                        mik = Convert.ToDouble(Convert.ToDouble(agirlikLbl.Text).ToString("0.000"));
                    }
                    else
                    {
                        mik = 1;
                    }
                }
                MySqlCommand satmal = new MySqlCommand("insert into satmal(kggmusno,kggmusadi,kggmussoy,kggmalkod,kggmaladi,kggtarih,kggbfiy,kggmiktart,kggfatkest,kggtutar,kggodsek,kggvadet,kggpesin,durum,kggsatno,acik,saat,fiyn,ozkod,kulkod,depo) values(@kggmusno,@kggmusadi,@kggmussoy,@kggmalkod,@kggmaladi,@kggtarih,@kggbfiy,@kggmiktart,@kggfatkest,@kggtutar,@kggodsek,@kggvadet,@kggpesin,@durum,@kggsatno,@acik,@saat,@fiyn,@ozkod,@kulkod,@depo)", baglanti);
                satmal.Parameters.AddWithValue("@kggmusno", musnoLbl.Text);
                satmal.Parameters.AddWithValue("@kggmusadi", musteriadiLbl.Text);
                satmal.Parameters.AddWithValue("@kggmussoy", musteriadiLbl.Text);
                satmal.Parameters.AddWithValue("@kggmalkod", malkod);
                satmal.Parameters.AddWithValue("@kggmaladi", malad);
                satmal.Parameters.AddWithValue("@kggtarih", DateTime.Now);
                satmal.Parameters.AddWithValue("@kggbfiy", fiyat);
                satmal.Parameters.AddWithValue("@kggmiktart", mik);
                satmal.Parameters.AddWithValue("@kggfatkest", mik);
                satmal.Parameters.AddWithValue("@kggtutar", Math.Round(fiyat * mik, 2));
                satmal.Parameters.AddWithValue("@kggodsek", "PEŞIN");
                satmal.Parameters.AddWithValue("@kggvadet", DateTime.Now);
                satmal.Parameters.AddWithValue("@kggpesin", Math.Round(fiyat * mik, 2));
                satmal.Parameters.AddWithValue("@durum", "y");
                satmal.Parameters.AddWithValue("@kggsatno", satno);
                satmal.Parameters.AddWithValue("@acik", DateTime.Now.ToString("dd.MM.yyyy") + "-" + fisno.ToString());
                satmal.Parameters.AddWithValue("@saat", DateTime.Now);
                satmal.Parameters.AddWithValue("@ozkod", kulkod);
                satmal.Parameters.AddWithValue("@kulkod", kulkod);
                satmal.Parameters.AddWithValue("@depo", kulkod);
                satmal.Parameters.AddWithValue("@fiyn", "1");
                satmal.ExecuteNonQuery();
                MySqlCommand carit = new MySqlCommand("insert into carit(cmusno,cad,csoyad,cmalkod,cmaladi,csattarih,cbirimf,cmalmiktart,cmaltutar,codsekil,cvadetar,cpesinat,durum,csatisno,ckadres,saat,cfiyn,ozkod,kulkod,depo) values(@kggmusno,@kggmusadi,@kggmussoy,@kggmalkod,@kggmaladi,@kggtarih,@kggbfiy,@kggmiktart,@kggtutar,@kggodsek,@kggvadet,@kggpesin,@durum,@kggsatno,@acik,@saat,@fiyn,@ozkod,@kulkod,@depo)", baglanti);
                carit.Parameters.AddWithValue("@kggmusno", musnoLbl.Text);
                carit.Parameters.AddWithValue("@kggmusadi", musteriadiLbl.Text);
                carit.Parameters.AddWithValue("@kggmussoy", musteriadiLbl.Text);
                carit.Parameters.AddWithValue("@kggmalkod", malkod);
                carit.Parameters.AddWithValue("@kggmaladi", malad);
                carit.Parameters.AddWithValue("@kggtarih", DateTime.Now);
                carit.Parameters.AddWithValue("@kggbfiy", fiyat);
                carit.Parameters.AddWithValue("@kggmiktart", mik);
                carit.Parameters.AddWithValue("@kggfatkest", mik);
                carit.Parameters.AddWithValue("@kggtutar", Math.Round(fiyat * mik, 2));
                carit.Parameters.AddWithValue("@kggodsek", "PEŞIN");
                carit.Parameters.AddWithValue("@kggvadet", DateTime.Now);
                carit.Parameters.AddWithValue("@kggpesin", Math.Round(fiyat * mik, 2));
                carit.Parameters.AddWithValue("@durum", "y");
                carit.Parameters.AddWithValue("@kggsatno", satno);
                carit.Parameters.AddWithValue("@acik", DateTime.Now.ToString("dd.MM.yyyy") + "-" + fisno.ToString());
                carit.Parameters.AddWithValue("@saat", DateTime.Now);
                carit.Parameters.AddWithValue("@ozkod", kulkod);
                carit.Parameters.AddWithValue("@kulkod", kulkod);
                carit.Parameters.AddWithValue("@depo", kulkod);
                carit.Parameters.AddWithValue("@fiyn", "1");
                carit.ExecuteNonQuery();
                MySqlCommand kasag = new MySqlCommand("insert into kasag(kmusno,kgmusadi,kgmussoy,kgtarih,kgtutar,tahtip,cstar,durum,kgsatis,acik,saat,ozkod,kulkod) values(@kmusno,@kgmusadi,@kgmussoy,@kgtarih,@kgtutar,@tahtip,@cstar,@durum,@kgsatis,@acik,@saat,@ozkod,@kulkod)", baglanti);
                kasag.Parameters.AddWithValue("@kmusno", musnoLbl.Text);
                kasag.Parameters.AddWithValue("@kgmusadi", musteriadiLbl.Text);
                kasag.Parameters.AddWithValue("@kgmussoy", musteriadiLbl.Text);
                kasag.Parameters.AddWithValue("@kgtarih", DateTime.Now);
                kasag.Parameters.AddWithValue("@kgtutar", Math.Round(fiyat * mik, 2));
                kasag.Parameters.AddWithValue("@tahtip", "NAKİT");
                kasag.Parameters.AddWithValue("@cstar", DateTime.Now);
                kasag.Parameters.AddWithValue("@durum", "y");
                kasag.Parameters.AddWithValue("@kgsatis", satno);
                kasag.Parameters.AddWithValue("@acik", DateTime.Now.ToString("dd.MM.yyyy") + "-" + fisno.ToString());
                kasag.Parameters.AddWithValue("@saat", DateTime.Now);
                kasag.Parameters.AddWithValue("@ozkod", kulkod);
                kasag.Parameters.AddWithValue("@kulkod", kulkod);
                kasag.ExecuteNonQuery();
                if (datatableHangi == "sat")
                {
                    salesTable.Rows.Add(malkod, malad, fiyat, mik, Math.Round(fiyat * mik, 2), satno, "NAKİT", grup);
                }
                else
                {
                    salesTableTwo.Rows.Add(malkod, malad, fiyat, mik, Math.Round(fiyat * mik, 2), satno, "NAKİT", grup);
                }
            }
            if (baglanti.State == ConnectionState.Open)
            {
                baglanti.Close();
            }
            // The total is summed from the tutar cells of every row in dataGridViewSat, so it
            // expects that grid to show the basket just changed. With no rows it is 0.
            double toplam = 0;
            for (int i = 0; i < dataGridViewSat.RowCount; i++)
            {
                toplam += Convert.ToDouble(dataGridViewSat.Rows[i].Cells["tutar"].Value.ToString());
            }
            // Formatted with group separators and two decimals under the current culture.
            toplamtutarLbl.Text = toplam.ToString("#,0.00");
            kayitsayisiLbl.Text = "Kayıt Sayısı: " + dataGridViewSat.RowCount.ToString();
            // Hiding and reshowing parcalipanel when it is already visible raises VisibleChanged
            // twice and leaves it shown; a hidden panel stays hidden.
            if (parcalipanel.Visible)
            {
                parcalipanel.Visible = false;
                parcalipanel.Visible = true;
            }
        }
        /// <summary>
        /// Pressing Enter in the barcode box runs barkodBtn's click handler, so typing a code and
        /// pressing Enter works the same as clicking the button.
        /// </summary>
        private void barkodTxt_KeyDown(object sender, KeyEventArgs e)
        {
            if (Keys.Return == e.KeyCode)
            {
                barkodBtn.PerformClick();
            }
        }
        /// <summary>
        /// Looks up the first product whose barkod equals the text box, reads its name, price and
        /// grub from mab, and sells one unit through satisyap. adt is fixed at "-1", so agirlikLbl
        /// is never used on this path. If no product matches, nothing is written; either way the
        /// box is cleared and refocused.
        /// </summary>
        private void barkodBtn_Click(object sender, EventArgs e)
        {
            if (baglanti.State == ConnectionState.Closed)
            {
                baglanti.Open();
            }
            MySqlCommand getkod = new MySqlCommand("select malkod from mab where barkod=@barkod limit 1 ", baglanti);
            getkod.Parameters.AddWithValue("@barkod", barkodTxt.Text);
            // ExecuteScalar returns null when the query finds no row; when a row exists, the query
            // runs a second time to fetch the code.
            if (getkod.ExecuteScalar() != null)
            {
                string kod = getkod.ExecuteScalar().ToString();
                MySqlCommand getad = new MySqlCommand("select malad from mab where malkod=@malkod", baglanti);
                getad.Parameters.AddWithValue("@malkod", kod);
                string ad = getad.ExecuteScalar().ToString();
                double fiyat = 0;
                // F5 mode prices from column s1 and every other mode from s2. In F5 mode Pn_Click
                // differs, taking the price from its grid instead.
                if (yenilefiyat == "F5")
                {
                    MySqlCommand getfiyat = new MySqlCommand("select s1 from mab where malkod=@malkod", baglanti);
                    getfiyat.Parameters.AddWithValue("@malkod", kod);
                    fiyat = Convert.ToDouble(getfiyat.ExecuteScalar().ToString());
                }
                else
                {
                    MySqlCommand getfiyat = new MySqlCommand("select s2 from mab where malkod=@malkod", baglanti);
                    getfiyat.Parameters.AddWithValue("@malkod", kod);
                    fiyat = Convert.ToDouble(getfiyat.ExecuteScalar().ToString());
                }
                MySqlCommand gettur = new MySqlCommand("select grub from mab where malkod=@malkod", baglanti);
                gettur.Parameters.AddWithValue("@malkod", kod);
                string tur = gettur.ExecuteScalar().ToString();
                string adt = "-1";
                // The connection is closed before satisyap, which reopens it itself. The close
                // after the if covers the case where no product matched.
                if (baglanti.State == ConnectionState.Open)
                {
                    baglanti.Close();
                }
                satisyap(kod, ad, fiyat, adt, tur);
            }
            if (baglanti.State == ConnectionState.Open)
            {
                baglanti.Close();
            }
            barkodTxt.Text = "";
            barkodTxt.Focus();
        }
        /// <summary>
        /// Marks the F7 button as the active price mode by giving it the only border of the three
        /// mode buttons, and stores "F7" so later sales price from s2. It then hides panelFatura
        /// and calls yazarkasaGonder when cashRegisterExe is set, or otherwise closes the receipt
        /// directly with fisiKapat.
        /// </summary>
        private void f7yenileBtn_Click(object sender, EventArgs e)
        {
            f7yenileBtn.BorderThickness = 2;
            F5yenileBtn.BorderThickness = 0;
            yenile2Btn.BorderThickness = 0;
            yenilefiyat = "F7";
            panelFatura.Visible = false;
            if (cashRegisterExe != "")
            {
                yazarkasaGonder();
            }
            else
            {
                fisiKapat();
            }
        }
        /// <summary>
        /// Ends the receipt of the active basket: it is emptied and goes back to the default
        /// customer.
        /// </summary>
        private void fisiKapat()
        {
            // Resetting fisno to 0 makes the next satisyap call draw a fresh receipt number. Only
            // the active basket's saved number and table are cleared; the other basket keeps its
            // own.
            fisno = 0;
            if (datatableHangi == "sat")
            {
                fisnosat = 0;
                salesTable.Clear();
            }
            else
            {
                fisnosat2 = 0;
                salesTableTwo.Clear();
            }
            // These labels are the customer fields satisyap copies into every insert, so the next
            // receipt is booked to sabitmusno until they change.
            musnoLbl.Text = sabitmusno;
            musteriadiLbl.Text = sabitmusadi;
            toplamtutarLbl.Text = "0";
            kayitsayisiLbl.Text = "Kayıt Sayısı: 0";
            alinanparaTxt.Text = "";
            paraustuTxt.Text = "";
            panelFatura.Visible = false;
            barkodTxt.Text = "";
            barkodTxt.Focus();
        }
    }
}
