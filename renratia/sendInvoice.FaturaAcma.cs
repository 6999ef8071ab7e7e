/*
 * Fills an invoice form for one stored invoice and works out its totals, then turns the final
 * total into Turkish words. facik reads a settings row (otoyedek_dt), in which a feature is on
 * when its column reads "-1". It also loads customer or company details and the invoice lines,
 * which it binds to dt_gv. It then adds computed columns and sums net, discount and VAT amounts
 * per line into rate buckets. After that it settles the grand total, special consumption tax and
 * withholding, picks the invoice type and builds or shows the invoice number. yaziyla reads the
 * toplam_tutar field that facik leaves and writes its text into the shared yazi field.
 */
using System;
using System.Windows.Forms;

namespace renratia
{
    public partial class sendInvoice : Form
    {
        void facik()
        {
            // Running sum of every line's VAT-free amount; it later becomes genel_toplam and the
            // base of toplam_tutar.
            decimal toplam = 0;
            // Default type; it is replaced by "KOMISYON" when the tuf setting is on.
            faturatip_cb.Text = "SATIS";
            if (fat_guncelle)
            {
                label1.Text = "E-FATURA GÜNCELLEME İŞLEMİ";
            }

            // "FS" selects the company record instead of a customer record; the two branches cover
            // every value of musNo.
            if (musNo == "FS")
            {
                firma_dt = _evvotia_db.firmaBilgileri(fad);
            }
            else if (musNo != "FS")
            {
                musDetay_dt = _evvotia_db.musteriBilgileri(musNo);
            }
            satir_dt = _evvotia_db.efat_satir();
            efat_seri_dt = _evvotia_db.efat_serilistele();
            ear_seri_dt = _evvotia_db.ear_serilistele();
            otoyedek_dt = _evvotia_db.otoyedek();
            gonderim_sekli_cb.SelectedIndex = 0;
            genel_toplam_txt.TextAlign = HorizontalAlignment.Right;
            iskonto_toplami_txt.TextAlign = HorizontalAlignment.Right;
            kdv_18_txt.TextAlign = HorizontalAlignment.Right;
            kdv_1_txt.TextAlign = HorizontalAlignment.Right;
            kdv_8_txt.TextAlign = HorizontalAlignment.Right;
            toplam_tutar_txt.TextAlign = HorizontalAlignment.Right;
            // Every settings check indexes Rows[0], so the settings table must return at least one
            // row or this throws. When sfdk is on, the rate comes from kur1 of the first currency
            // row; with no rows dkur keeps its previous value.
            if (otoyedek_dt.Rows[0]["sfdk"].ToString() == "-1")
            {
                doviz_dt = _evvotia_db.doviz();
                if (doviz_dt.Rows.Count > 0)
                {
                    dkur = Convert.ToDecimal(doviz_dt.Rows[0]["kur1"].ToString());
                }
            }
            if (otoyedek_dt.Rows[0]["fny"].ToString() == "-1")
            {
                fyn = "1";
            }
            else
            {
                fyn = "0";
            }
            if (otoyedek_dt.Rows[0]["otv"].ToString() == "-1")
            {
                button4.Visible = true;
            }
            // tuf is tested before srk, so when both are on only the tuf branch runs, both here
            // and in the VAT split further down.
            if (otoyedek_dt.Rows[0]["tuf"].ToString() == "-1")
            {
                fdrm = "Tüccar";
                hro = Decimal.Parse(otoyedek_dt.Rows[0]["shr"].ToString());
                label5.Text = "Hal Rüsumu (%" + otoyedek_dt.Rows[0]["shr"].ToString() + ")";
                tip = "KOMISYON";
                faturatip_cb.Text = "KOMISYON";
            }
            else if (otoyedek_dt.Rows[0]["srk"].ToString() == "-1")
            {
                fdrm = "Komisyoncu";
                hro = Decimal.Parse(otoyedek_dt.Rows[0]["shr"].ToString());
                hko = Decimal.Parse(otoyedek_dt.Rows[0]["stko"].ToString());
                label5.Text = "Hal Rüsumu (%" + otoyedek_dt.Rows[0]["shr"].ToString() + ")";
                label18.Text = "Kdv (%" + otoyedek_dt.Rows[0]["stko"].ToString() + ")";
            }
            // Blanks any cell of the customer's first row that holds one of the two placeholder
            // values, so they are not copied into the form's text boxes below. With no customer
            // row the loop does nothing.
            for (int i = 0; i < musDetay_dt.Columns.Count; i++)
            {
                if (musDetay_dt.Rows.Count > 0)
                {
                    if (((musDetay_dt.Rows[0][i].ToString() == "YOK") || (musDetay_dt.Rows[0][i].ToString() == "0-___-___ __ __")))
                    {
                        musDetay_dt.Rows[0][i] = "";
                    }
                }
            }
            kdv_detay = _evvotia_db.kdv_detay(textBox1.Text);
            // Empty VAT entries become "0" so the Decimal.Parse calls on indexes 0 to 2 further
            // down do not throw; the list must hold at least three entries.
            for (int i = 0; i < kdv_detay.Count; i++)
            {
                if (kdv_detay[i] == "")
                {
                    kdv_detay[i] = "0";
                }
            }
            // The data source is cleared before Rows.Clear because a DataGridView throws if rows
            // are cleared while it is data-bound.
            dt_gv.DataSource = null;
            dt_gv.Rows.Clear();
            dt_gv.DataSource = _evvotia_db.faturaDetay(textBox1.Text);
            tvk_dg.DataSource = null;
            tvk_dg.Rows.Clear();
            tvk_dg.DataSource = _evvotia_db.tvk();
            ist2_cb.Items.Clear();
            // The loop stops one short of RowCount, so the grid's last row is never added to the
            // combo box.
            for (int i = 0; i < tvk_dg.RowCount - 1; i++)
            {
                ist2_cb.Items.Add(tvk_dg.Rows[i].Cells["ad"].Value.ToString());
            }

            // A waybill number of "yok" or "0" is shown as empty.
            irsaliyeno_txt.Text = irs_no;
            if ((irsaliyeno_txt.Text == "yok") || (irsaliyeno_txt.Text == "0"))
            {
                irsaliyeno_txt.Text = "";
            }
            // Header data is read from the first line row, so the invoice must have at least one
            // detail row or Rows[0] throws here.
            eposta_txt.Text = dt_gv.Rows[0].Cells["eposta"].Value.ToString();
            target_tcvkn_txt.Text = dt_gv.Rows[0].Cells["vno"].Value.ToString();
            unvan_txt.Text = dt_gv.Rows[0].Cells["mad"].Value.ToString() + " " + dt_gv.Rows[0].Cells["soyad"].Value.ToString();
            vergi_d_txt.Text = dt_gv.Rows[0].Cells["vd"].Value.ToString();
            // With a real address the district is appended to it. Otherwise the district alone is
            // used unless it is one of the listed placeholder values, in which case adres_txt
            // keeps what it had.
            if (((dt_gv.Rows[0].Cells["adres"].Value.ToString() != "YOK") && (dt_gv.Rows[0].Cells["adres"].Value.ToString() != "yok")))
            {
                adres_txt.Text = dt_gv.Rows[0].Cells["adres"].Value.ToString() + " " + dt_gv.Rows[0].Cells["ilce"].Value.ToString();
            }
            else
            {
                if (((dt_gv.Rows[0].Cells["ilce"].Value.ToString() != "Text54") && (dt_gv.Rows[0].Cells["ilce"].Value.ToString() != "YOK") && (dt_gv.Rows[0].Cells["ilce"].Value.ToString() != "yok")))
                {
                    adres_txt.Text = dt_gv.Rows[0].Cells["ilce"].Value.ToString();
                }
            }
            ettnn = dt_gv.Rows[0].Cells["efat_zarf"].Value.ToString();
            acikla = dt_gv.Rows[0].Cells["acikla"].Value.ToString();
            // Phone, fax and city come from the same source chosen above. The e-mail falls back to
            // a notes column only when the line data gave none.
            if (musNo == "FS")
            {
                if (firma_dt.Rows.Count > 0)
                {
                    sehir = firma_dt.Rows[0]["firsehir"].ToString();
                    telefon_nu_txt.Text = firma_dt.Rows[0]["firtlf"].ToString();
                    fax_txt.Text = firma_dt.Rows[0]["firfax"].ToString();
                    if (eposta_txt.Text == "")
                    {
                        eposta_txt.Text = firma_dt.Rows[0]["firnot"].ToString();
                    }
                }
            }
            else if (musNo != "FS")
            {
                if (musDetay_dt.Rows.Count > 0)
                {
                    sehir = musDetay_dt.Rows[0]["mussehir"].ToString();
                    telefon_nu_txt.Text = musDetay_dt.Rows[0]["mustlf"].ToString();
                    fax_txt.Text = musDetay_dt.Rows[0]["fax1"].ToString();
                    if (eposta_txt.Text == "")
                    {
                        eposta_txt.Text = musDetay_dt.Rows[0]["taracikla"].ToString();
                    }
                }
            }
            // These current-time values are overwritten by the stored dates further down; only
            // textBox3 keeps the current time.
            dateTimePicker1.Value = DateTime.Now;
            dateTimePicker3.Value = DateTime.Now;
            textBox3.Text = DateTime.Now.ToShortTimeString();
            dt_gv.Columns.Add("iskonto_tutari", "iskonto_tutari");
            dt_gv.Columns.Add("iskonto_tutari1", "iskonto_tutari1");
            dt_gv.Columns.Add("iskonto_tutari2", "iskonto_tutari2");
            iskonto_tutar_genel = 0;
            kdv_0_kalem = 0;
            kdv_1_kalem = 0;
            kdv_8_kalem = 0;
            kdv_18_kalem = 0;
            otv_tutar = 0;
            otv_tut = 0;
            // The sale date has no fallback, so an unparsable ftarih throws. An unparsable itarih
            // or vtarih falls back to the current time.
            starih = DateTime.Parse(dt_gv.Rows[0].Cells["ftarih"].Value.ToString());
            try
            {
                itarih = DateTime.Parse(dt_gv.Rows[0].Cells["itarih"].Value.ToString());
            }
            catch
            {
                itarih = DateTime.Now;
            }
            try
            {
                vtarih = DateTime.Parse(dt_gv.Rows[0].Cells["vtarih"].Value.ToString());
            }
            catch
            {
                vtarih = DateTime.Now;
            }
            dateTimePicker1.Value = starih;
            dateTimePicker2.Value = vtarih;
            dateTimePicker3.Value = itarih;
            dfatNo = fatNo;
            // The otv_tutari column exists only when otvvarmi is "V", so every later use of that column
            // sits behind the same test.
            string otvvarmi = "Y";
            if (otoyedek_dt.Rows[0]["otv"].ToString() == "-1")
            {
                otvvarmi = "V";
                dt_gv.Columns.Add("otv_tutari", "otv_tutari");
            }
            dt_gv.Columns.Add("haric_tutar", "haric_tutar");
            dt_gv.Columns["haric_tutar"].DefaultCellStyle.Format = "#,##0.00";
            dt_gv.Columns.Add("kdv_tutari", "kdv_tutari");
            dt_gv.Columns["kdv_tutari"].DefaultCellStyle.Format = "#,#0.00";
            // kt sums the special consumption tax of all lines.
            decimal kt = new decimal(0);
            for (int i = 0; i < dt_gv.Rows.Count; i++)
            {
                decimal bir = new decimal(1);
                decimal yuz = new decimal(100);
                if (otvvarmi == "V")
                {
                    decimal OTV_KDV_FIYAT = 0;
                    // Each product needs a stokotv row. A tax value of one character or fewer (for
                    // example "0") is skipped. Otherwise the line tax is the per-unit value times
                    // the quantity, rounded to 2 places. otv_tutar tracks the running total and
                    // otv_tut holds the last line's amount.
                    stokotv_dt = _evvotia_db.stokotv(dt_gv.Rows[i].Cells["malkod"].Value.ToString());
                    if (stokotv_dt.Rows[0]["otv"].ToString().Length > 1)
                    {
                        OTV_KDV_FIYAT = Math.Round((Convert.ToDecimal(stokotv_dt.Rows[0]["otv"].ToString()) * Convert.ToDecimal(dt_gv.Rows[i].Cells["miktart"].Value.ToString())), 2);
                        kt = kt + OTV_KDV_FIYAT;
                        otv_tutar = kt;
                        dt_gv.Rows[i].Cells["otv_tutari"].Value = OTV_KDV_FIYAT.ToString("#,##0.00");
                        otv_tut = OTV_KDV_FIYAT;
                    }
                }
                tutar = Decimal.Parse(dt_gv.Rows[i].Cells["tutar"].Value.ToString());
                // Strips VAT from the gross line amount: 120 at 20 percent gives 120 / (1 + 0.20)
                // = 100.
                haric_tutar = tutar / (bir + (Decimal.Parse(dt_gv.Rows[i].Cells["kdv"].Value.ToString()) * Convert.ToDecimal(0.01)));
                toplam += haric_tutar;
                // The three discounts cascade, each applied to what the earlier ones left. With a
                // net of 100 and rates 10, 5 and 2: 10, then 90 × 5% = 4.50, then 85.50 × 2% =
                // 1.71, for 16.21 in all. Only the second and third are rounded to 2 places.
                iskonto_tutar = (haric_tutar / yuz) * Decimal.Parse(dt_gv.Rows[i].Cells["iskonto"].Value.ToString());
                iskonto_tutar1 = 0;
                iskonto_tutar2 = 0;
                if (Decimal.Parse(dt_gv.Rows[i].Cells["isk2"].Value.ToString()) > 0)
                {
                    iskonto_tutar1 = Math.Round(((haric_tutar - iskonto_tutar) / yuz) * Decimal.Parse(dt_gv.Rows[i].Cells["isk2"].Value.ToString()), 2);
                }
                if (Decimal.Parse(dt_gv.Rows[i].Cells["isk3"].Value.ToString()) > 0)
                {
                    iskonto_tutar2 = Math.Round((((haric_tutar - iskonto_tutar) - iskonto_tutar1) / yuz) * Decimal.Parse(dt_gv.Rows[i].Cells["isk3"].Value.ToString()), 2);
                }
                // The per-line discount is stored as formatted text, and the bucket code below
                // converts it back with Convert.ToDecimal.
                dt_gv.Rows[i].Cells["iskonto_tutari"].Value = ((iskonto_tutar + iskonto_tutar1) + iskonto_tutar2).ToString("#,##0.00");
                iskonto_tutar_genel = ((iskonto_tutar_genel + iskonto_tutar) + iskonto_tutar1) + iskonto_tutar2;
                // The displayed net is recomputed as unit price times quantity, not taken from the
                // VAT-stripped amount above. The VAT cell is gross minus that net.
                dt_gv.Rows[i].Cells["haric_tutar"].Value = Convert.ToDecimal(dt_gv.Rows[i].Cells["bfiyat"].Value) * Convert.ToDecimal(dt_gv.Rows[i].Cells["miktart"].Value);
                dt_gv.Rows[i].Cells["kdv_tutari"].Value = Convert.ToDecimal(dt_gv.Rows[i].Cells["tutar"].Value) - Convert.ToDecimal(dt_gv.Rows[i].Cells["haric_tutar"].Value);
                // When any discount applies, line VAT is taken on the discounted net: (100 -
                // 16.21) × 20 / 100 = 16.758.
                if ((((iskonto_tutar + iskonto_tutar1) + iskonto_tutar2) > 0))
                {
                    dt_gv.Rows[i].Cells["kdv_tutari"].Value = (((Convert.ToDecimal(dt_gv.Rows[i].Cells["haric_tutar"].Value) - ((iskonto_tutar + iskonto_tutar1) + iskonto_tutar2)) * Convert.ToDecimal(dt_gv.Rows[i].Cells["kdv"].Value)) / yuz);
                }
                // Lines are bucketed by VAT rate: 1 goes to kdv_1_kalem, 10 to kdv_8_kalem, 20 to
                // kdv_18_kalem and 0 to kdv_0_kalem. Each bucket gets the displayed net minus the
                // line's discount, and a line at any other rate goes in no bucket.
                if ((Convert.ToDecimal(dt_gv.Rows[i].Cells["kdv"].Value) == bir))
                {

                    if ((Convert.ToDecimal(dt_gv.Rows[i].Cells["iskonto_tutari"].Value) > 0))
                    {
                        kdv_1_kalem = (kdv_1_kalem + Decimal.Parse(dt_gv.Rows[i].Cells["haric_tutar"].Value.ToString())) - Convert.ToDecimal(dt_gv.Rows[i].Cells["iskonto_tutari"].Value);
                    }
                    else
                    {
                        kdv_1_kalem += Decimal.Parse(dt_gv.Rows[i].Cells["haric_tutar"].Value.ToString());
                    }

                }
                else if ((Convert.ToDecimal(dt_gv.Rows[i].Cells["kdv"].Value) == 10))
                {

                    if ((Convert.ToDecimal(dt_gv.Rows[i].Cells["iskonto_tutari"].Value) > 0))
                    {
                        kdv_8_kalem = (kdv_8_kalem + Decimal.Parse(dt_gv.Rows[i].Cells["haric_tutar"].Value.ToString())) - Convert.ToDecimal(dt_gv.Rows[i].Cells["iskonto_tutari"].Value);
                    }
                    else
                    {
                        kdv_8_kalem += Decimal.Parse(dt_gv.Rows[i].Cells["haric_tutar"].Value.ToString());
                    }
                }
                else if ((Convert.ToDecimal(dt_gv.Rows[i].Cells["kdv"].Value) == 20))
                {
                    if ((Convert.ToDecimal(dt_gv.Rows[i].Cells["iskonto_tutari"].Value) > 0))
                    {
                        kdv_18_kalem = (kdv_18_kalem + Decimal.Parse(dt_gv.Rows[i].Cells["haric_tutar"].Value.ToString())) - Convert.ToDecimal(dt_gv.Rows[i].Cells["iskonto_tutari"].Value);
                    }
                    else
                    {
                        kdv_18_kalem += Decimal.Parse(dt_gv.Rows[i].Cells["haric_tutar"].Value.ToString());
                    }
                }
                else if ((Convert.ToDecimal(dt_gv.Rows[i].Cells["kdv"].Value) == 0))
                {
                    if ((Convert.ToDecimal(dt_gv.Rows[i].Cells["iskonto_tutari"].Value) > 0))
                    {
                        kdv_0_kalem = (kdv_0_kalem + Decimal.Parse(dt_gv.Rows[i].Cells["haric_tutar"].Value.ToString())) - Convert.ToDecimal(dt_gv.Rows[i].Cells["iskonto_tutari"].Value);
                    }
                    else
                    {
                        kdv_0_kalem += Decimal.Parse(dt_gv.Rows[i].Cells["haric_tutar"].Value.ToString());
                    }
                }
            }

            #region KDV DAĞILIM
            // The VAT amounts for the totals come from kdv_detay, not from the per-line kdv_tutari
            // cells.
            kdv_1 = Decimal.Parse(kdv_detay[0].ToString());
            kdv_8 = Decimal.Parse(kdv_detay[1].ToString());
            kdv_18 = Decimal.Parse(kdv_detay[2].ToString());
            tkTut = toplam.ToString();
            // Under tuf, kdv_1 is reassigned from ttut and the shr rate: ttut 1000 at rate 2 gives
            // 20 and tkTut 1020, with kdv_1_kalem set to 1000. Under srk a second amount at the
            // stko rate goes to kdv_8, and ttut becomes the rate-8 bucket.
            if (otoyedek_dt.Rows[0]["tuf"].ToString() == "-1")
            {
                kdv_1 = Math.Round(Decimal.Parse(ttut) * Decimal.Parse(otoyedek_dt.Rows[0]["shr"].ToString()) / 100, 2);
                tkTut = (Decimal.Parse(ttut) + kdv_1).ToString();
                kdv_1_kalem = Decimal.Parse(ttut);
            }
            else if (otoyedek_dt.Rows[0]["srk"].ToString() == "-1")
            {
                kdv_1 = Math.Round(Decimal.Parse(ttut) * Decimal.Parse(otoyedek_dt.Rows[0]["shr"].ToString()) / 100, 2);
                kdv_8 = Math.Round(Decimal.Parse(ttut) * Decimal.Parse(otoyedek_dt.Rows[0]["stko"].ToString()) / 100, 2);
                tkTut = (Decimal.Parse(ttut) + kdv_1 + kdv_8).ToString();
                kdv_8_kalem = Decimal.Parse(ttut);
            }
            #endregion

            // When the tax column exists it is placed between the VAT rate and the VAT amount;
            // otherwise the same order is used without it.
            if ((otvvarmi == "V"))
            {
                dt_gv.Columns["malad"].DisplayIndex = 0;
                dt_gv.Columns["miktart"].DisplayIndex = 1;
                dt_gv.Columns["birim"].DisplayIndex = 2;
                dt_gv.Columns["bfiyat"].DisplayIndex = 3;
                dt_gv.Columns["iskonto"].DisplayIndex = 4;
                dt_gv.Columns["isk2"].DisplayIndex = 5;
                dt_gv.Columns["isk3"].DisplayIndex = 6;
                dt_gv.Columns["iskonto_tutari"].DisplayIndex = 7;
                dt_gv.Columns["kdv"].DisplayIndex = 8;
                dt_gv.Columns["otv_tutari"].DisplayIndex = 9;
                dt_gv.Columns["kdv_tutari"].DisplayIndex = 10;
                dt_gv.Columns["haric_tutar"].DisplayIndex = 11;
                dt_gv.Columns["otv_tutari"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                dt_gv.Columns["otv_tutari"].Width = 100;
            }
            else
            {
                dt_gv.Columns["malad"].DisplayIndex = 0;
                dt_gv.Columns["miktart"].DisplayIndex = 1;
                dt_gv.Columns["birim"].DisplayIndex = 2;
                dt_gv.Columns["bfiyat"].DisplayIndex = 3;
                dt_gv.Columns["iskonto"].DisplayIndex = 4;
                dt_gv.Columns["isk2"].DisplayIndex = 5;
                dt_gv.Columns["isk3"].DisplayIndex = 6;
                dt_gv.Columns["iskonto_tutari"].DisplayIndex = 7;
                dt_gv.Columns["kdv"].DisplayIndex = 8;
                dt_gv.Columns["kdv_tutari"].DisplayIndex = 9;
                dt_gv.Columns["haric_tutar"].DisplayIndex = 10;
            }
            dt_gv.Columns["bfiyat"].DefaultCellStyle.Format = "#,##0.00";
            dt_gv.Columns["malad"].Width = 265;
            // The four buckets are appended in the order rate 1, rate 8, rate 18, rate 0. The list
            // is not cleared here, so each call adds four more entries.
            kdv_oransal_tutar.Add(kdv_1_kalem);
            kdv_oransal_tutar.Add(kdv_8_kalem);
            kdv_oransal_tutar.Add(kdv_18_kalem);
            kdv_oransal_tutar.Add(kdv_0_kalem);
            // genel_toplam is the VAT-free sum before discounts.
            genel_toplam = toplam;
            kdv_toplam = kdv_1 + kdv_8 + kdv_18;
            kdv_1_txt.Text = kdv_1.ToString("#,##0.00");
            kdv_8_txt.Text = kdv_8.ToString("#,##0.00");
            kdv_18_txt.Text = kdv_18.ToString("#,##0.00");
            otv_textbox.Text = Math.Round(kt, 2).ToString();
            // Total = net - discounts + VAT: 100 - 16.21 + 16.76 = 100.55. The special consumption
            // tax is added below only when it is positive.
            toplam_tutar = (toplam - iskonto_tutar_genel) + (kdv_toplam);
            toplam_tutar_txt.Text = toplam_tutar.ToString("#,##0.00");
            genel_toplam_txt.Text = genel_toplam.ToString("#,##0.00");
            if ((kt > 0))
            {
                decimal top_ = (toplam_tutar + decimal.Parse(kt.ToString()));
                toplam_tutar_txt.Text = top_.ToString("#,##0.00");
                toplam_tutar += decimal.Parse(kt.ToString());
            }
            iskonto_toplami_txt.Text = iskonto_tutar_genel.ToString("#,##0.00");

            #region TEVKIFAT KONTROL
            // Withholding is driven by the first line's byn value. When positive, the tvk amount
            // is taken off the total (1180 - 90 = 1090) and both values are shown. tvk is assigned
            // only here, so otherwise the check further down sees the field's earlier value.
            if ((Decimal.Parse(dt_gv.Rows[0].Cells["byn"].Value.ToString()) > 0))
            {
                tvk = Decimal.Parse(dt_gv.Rows[0].Cells["tvk"].Value.ToString());
                byn = Decimal.Parse(dt_gv.Rows[0].Cells["byn"].Value.ToString());
                toplam_tutar -= Decimal.Parse(dt_gv.Rows[0].Cells["tvk"].Value.ToString());
                toplam_tutar_txt.Text = toplam_tutar.ToString("#,##0.00");
                label28.Visible = true;
                beyan_txt.Visible = true;
                beyan_txt.Text = byn.ToString("#,##0.00");
                tvk_txt.Text = tvk.ToString("#,##0.00");
            }
            #endregion

            // Both are called only after every total and total text box has been set.
            yaziyeni();
            yenile();

            string ad = "";
            // The tax number counts as usable if it contains any digit. Without one, the send
            // button is hidden.
            System.Text.RegularExpressions.Regex regex = new System.Text.RegularExpressions.Regex(@"[0-9]");
            bool answer = regex.IsMatch(target_tcvkn_txt.Text);
            if (!(answer == true))
            {
                fatura_bildir_btn.Visible = false;
            }
            else
            {
                // A length outside 10 to 11 swaps in the customer's own tax number and office, or
                // hides both send buttons when there is no customer row. In that path the
                // invoice-type choice below is skipped.
                if ((target_tcvkn_txt.Text.Length < 10) || (target_tcvkn_txt.Text.Length > 11))
                {
                    if (musDetay_dt.Rows.Count > 0)
                    {
                        target_tcvkn_txt.Text = musDetay_dt.Rows[0]["vno"].ToString();
                        vergi_d_txt.Text = musDetay_dt.Rows[0]["vd"].ToString();
                    }
                    else
                    {
                        fatura_bildir_btn.Visible = false;
                        button1.Visible = false;
                    }
                }
                else
                {
                    HizliService.HizliServiceClient hb = new HizliService.HizliServiceClient();
                    // True when the displayed net and grand totals differ, when the three VAT
                    // amounts sum to zero, or when the rate-0 bucket is non-zero. Any of these
                    // selects type index 5, and a positive withholding then overrides it with
                    // index 3.
                    if (
                        (!((genel_toplam_txt.Text == toplam_tutar_txt.Text)
                        && !((kdv_1 + kdv_8 + kdv_18) == 0))
                        || ((kdv_0_kalem) != 0))
                        )
                    {
                        ist1_cb.SelectedIndex = 0;
                        faturatip_cb.SelectedIndex = 5;
                    }

                    if ((tvk > 0))
                    {
                        faturatip_cb.SelectedIndex = 3;
                    }
                }
            }
            if ((otoyedek_dt.Rows[0]["otv"].ToString() == "-1"))
            {
                otv_label.Visible = true;
                otv_textbox.Visible = true;
            }
            // This runs after the withholding check, so equal displayed totals force index 5 even
            // when index 3 was chosen above.
            if ((genel_toplam_txt.Text == toplam_tutar_txt.Text))
            {
                ist1_cb.SelectedIndex = 0;
                faturatip_cb.SelectedIndex = 5;
            }
            // With fcn on, a new number is generated only when the first line has an onk value.
            // Scenario index 0 uses the eas counter and ear_seri; any other index uses ons and
            // efat_seri.
            if (otoyedek_dt.Rows[0]["fcn"].ToString() == "-1")
            {
                if (dt_gv.Rows[0].Cells["onk"].Value.ToString() != "")
                {
                    string gonderenSeriIlkHane = "";
                    string gonderenSeriIlkHaneIki = "";
                    tnm_dt = _evvotia_db.tnmBilgi(dt_gv.Rows[0].Cells["onk"].Value.ToString());
                    if (senaryo_cb.SelectedIndex == 0)
                    {
                        // The next sequence number is the stored counter plus one.
                        belgenoo = (double.Parse(tnm_dt.Rows[0]["eas"].ToString()) + (1));
                        gonderenSeriIlkHane = _evvotia_db.ear_seri().Substring(3, 4);
                        gonderenSeriIlkHaneIki = tnm_dt.Rows[0]["eak"].ToString();
                    }
                    else
                    {
                        belgenoo = (double.Parse(tnm_dt.Rows[0]["ons"].ToString()) + (1));
                        gonderenSeriIlkHane = _evvotia_db.efat_seri().Substring(3, 4);
                        gonderenSeriIlkHaneIki = tnm_dt.Rows[0]["onk"].ToString();
                    }
                    // No number is generated when updating, or when a 16-character e-invoice
                    // number is already stored for this invoice.
                    if (!fat_guncelle)
                    {
                        efatvarmi_dt = _evvotia_db.fatvarmi(textBox1.Text);
                        if (!(efatvarmi_dt.Rows[0]["efat_fat_no"].ToString().Length == 16))
                        {
                            ad = "";
                            // Zero-pads the sequence to 9 digits: 42 gives "000000042". The result
                            // is the prefix, then the 4 characters taken from the series, then the
                            // padded sequence.
                            for (int i = 0; i < 9 - belgenoo.ToString().Length; i++)
                            {
                                ad = ad + "0";
                            }
                            ad = gonderenSeriIlkHaneIki + gonderenSeriIlkHane + ad + belgenoo.ToString();
                            ond = "B";
                            onkk = gonderenSeriIlkHaneIki;
                        }
                    }
                }
                // A stored 16-character number wins. Otherwise the generated value is shown, which
                // is empty when no number was built above.
                efatvarmi_dt = _evvotia_db.fatvarmi(textBox1.Text);
                if (!(efatvarmi_dt.Rows[0]["efat_fat_no"].ToString().Length == 16))
                {
                    fatura_no_txt.Text = ad;
                }
                else
                {
                    fatura_no_txt.Text = efatvarmi_dt.Rows[0]["efat_fat_no"].ToString();
                }
            }
            else
            {
                // With fcn off, the lookup uses the line's fatno, and the field is filled only
                // when a 16-character number exists; otherwise it is left unchanged.
                efatvarmi_dt = _evvotia_db.fatvarmi(dt_gv.Rows[0].Cells["fatno"].Value.ToString());
                if (efatvarmi_dt.Rows[0]["efat_fat_no"].ToString().Length == 16)
                {
                    fatura_no_txt.Text = efatvarmi_dt.Rows[0]["efat_fat_no"].ToString();
                }
            }
        }
        void yaziyla()
        {
            // The digit-word fields are shared with the fraction pass below, so they are reset
            // first.
            onbinler = ""; binler = ""; yuzler = ""; onlar = ""; birler = "";
            yazi = "";
            int tam_sayi, ob, b, y, o, b1, ok;
            double pul, krs;
            // The total is rounded to 2 places and split into a whole part and kuruş: 12,345.27
            // gives 12345 and 27.
            pul = float.Parse(Math.Round(toplam_tutar, 2).ToString());
            tam_sayi = int.Parse(Math.Truncate(pul).ToString());
            krs = Math.Round(100 * (pul - tam_sayi), 0);
            // Each step takes one decimal digit off the top, from ten-thousands down to units.
            // Only 0 to 99,999 is covered, since a ten-thousands digit of 10 or more matches no
            // case.
            ob = tam_sayi / 10000;
            tam_sayi = tam_sayi % 10000;
            switch (ob)
            {
                case 1:
                    onbinler = "on";
                    break;
                case 2:
                    onbinler = "yirmi";
                    break;
                case 3:
                    onbinler = "otuz";
                    break;
                case 4:
                    onbinler = "kırk";
                    break;
                case 5:
                    onbinler = "elli";
                    break;
                case 6:
                    onbinler = "atmış";
                    break;
                case 7:
                    onbinler = "yetmiş";
                    break;
                case 8:
                    onbinler = "seksen";
                    break;
                case 9:
                    onbinler = "doksan";
                    break;
            }
            b = tam_sayi / 1000;
            tam_sayi = tam_sayi % 1000;
            // For example, 20,000 reads "yirmi bin", 11,000 "on birbin" and 1,000 "bin".
            switch (b)
            {
                // A single thousand is "bin", not "bir bin", and likewise a single hundred is
                // "yüz". After the ten-thousands a zero still writes "bin" and a 1 "birbin".
                case 0:
                    if (ob > 0)
                        binler = "bin";
                    break;
                case 1:
                    binler = ob > 0 ? "birbin" : "bin";
                    break;
                case 2:
                    binler = "ikibin";
                    break;
                case 3:
                    binler = "üçbin";
                    break;
                case 4:
                    binler = "dörtbin";
                    break;
                case 5:
                    binler = "beşbin";
                    break;
                case 6:
                    binler = "altıbin";
                    break;
                case 7:
                    binler = "yedibin";
                    break;
                case 8:
                    binler = "sekizbin";
                    break;
                case 9:
                    binler = "dokuzbin";
                    break;
            }
            y = tam_sayi / 100;
            tam_sayi = tam_sayi % 100;
            switch (y)
            {
                case 1:
                    yuzler = "yüz";
                    break;
                case 2:
                    yuzler = "ikiyüz";
                    break;
                case 3:
                    yuzler = "üçyüz";
                    break;
                case 4:
                    yuzler = "dörtyüz";
                    break;
                case 5:
                    yuzler = "beşyüz";
                    break;
                case 6:
                    yuzler = "altıyüz";
                    break;
                case 7:
                    yuzler = "yediyüz";
                    break;
                case 8:
                    yuzler = "sekizyüz";
                    break;
                case 9:
                    yuzler = "dokuzyüz";
                    break;
            }
            o = tam_sayi / 10;
            tam_sayi = tam_sayi % 10;
            switch (o)
            {
                case 1:
                    onlar = "on";
                    break;
                case 2:
                    onlar = "yirmi";
                    break;
                case 3:
                    onlar = "otuz";
                    break;
                case 4:
                    onlar = "kırk";
                    break;
                case 5:
                    onlar = "elli";
                    break;
                case 6:
                    onlar = "atmış";
                    break;
                case 7:
                    onlar = "yetmiş";
                    break;
                case 8:
                    onlar = "seksen";
                    break;
                case 9:
                    onlar = "doksan";
                    break;
            }
            b1 = tam_sayi / 1;
            tam_sayi = tam_sayi % 1;
            switch (b1)
            {
                case 1:
                    birler = "bir";
                    break;
                case 2:
                    birler = "iki";
                    break;
                case 3:
                    birler = "üç";
                    break;
                case 4:
                    birler = "dört";
                    break;
                case 5:
                    birler = "beş";
                    break;
                case 6:
                    birler = "altı";
                    break;
                case 7:
                    birler = "yedi";
                    break;
                case 8:
                    birler = "sekiz";
                    break;
                case 9:
                    birler = "dokuz";
                    break;
            }
            // Parts are joined with single spaces, so empty places leave runs of spaces: 12,345
            // gives "Yanlız on ikibin üçyüz kırk beş TL". With no kuruş the text ends here.
            yazi = "Yanlız " + onbinler + " " + binler + " " + yuzler + " " + onlar + " " + birler + " TL";
            // krs comes from a two-decimal fraction, so ok is 0 and the ten-thousands case matches
            // nothing.
            ok = Convert.ToInt32(krs) / 10000;
            if (krs > 0)
            {
                // Cleared again so words from the whole-lira pass do not carry into the kuruş
                // words.
                onbinler = ""; binler = ""; yuzler = ""; onlar = ""; birler = "";
                tam_sayi = Convert.ToInt32(krs);
                tam_sayi = tam_sayi % 10000;
                switch (ok)
                {
                    case 1:
                        onbinler = "on";
                        break;
                    case 2:
                        onbinler = "yirmi";
                        break;
                    case 3:
                        onbinler = "otuz";
                        break;
                    case 4:
                        onbinler = "kırk";
                        break;
                    case 5:
                        onbinler = "elli";
                        break;
                    case 6:
                        onbinler = "atmış";
                        break;
                    case 7:
                        onbinler = "yetmiş";
                        break;
                    case 8:
                        onbinler = "seksen";
                        break;
                    case 9:
                        onbinler = "doksan";
                        break;
                }
                // For kuruş below 100, b and y are 0 and only the tens and units give words; 27
                // yields "yirmi yedi".
                b = tam_sayi / 1000;
                tam_sayi = tam_sayi % 1000;
                switch (b)
                {
                    case 1:
                        binler = "bin";
                        break;
                    case 2:
                        binler = "ikibin";
                        break;
                    case 3:
                        binler = "üçbin";
                        break;
                    case 4:
                        binler = "dörtbin";
                        break;
                    case 5:
                        binler = "beşbin";
                        break;
                    case 6:
                        binler = "altıbin";
                        break;
                    case 7:
                        binler = "yedibin";
                        break;
                    case 8:
                        binler = "sekizbin";
                        break;
                    case 9:
                        binler = "dokuzbin";
                        break;
                }
                y = tam_sayi / 100;
                tam_sayi = tam_sayi % 100;
                switch (y)
                {
                    case 1:
                        yuzler = "yüz";
                        break;
                    case 2:
                        yuzler = "ikiyüz";
                        break;
                    case 3:
                        yuzler = "üçyüz";
                        break;
                    case 4:
                        yuzler = "dörtyüz";
                        break;
                    case 5:
                        yuzler = "beşyüz";
                        break;
                    case 6:
                        yuzler = "altıyüz";
                        break;
                    case 7:
                        yuzler = "yediyüz";
                        break;
                    case 8:
                        yuzler = "sekizyüz";
                        break;
                    case 9:
                        yuzler = "dokuzyüz";
                        break;
                }
                o = tam_sayi / 10;
                tam_sayi = tam_sayi % 10;
                switch (o)
                {
                    case 1:
                        onlar = "on";
                        break;
                    case 2:
                        onlar = "yirmi";
                        break;
                    case 3:
                        onlar = "otuz";
                        break;
                    case 4:
                        onlar = "kırk";
                        break;
                    case 5:
                        onlar = "elli";
                        break;
                    case 6:
                        onlar = "atmış";
                        break;
                    case 7:
                        onlar = "yetmiş";
                        break;
                    case 8:
                        onlar = "seksen";
                        break;
                    case 9:
                        onlar = "doksan";
                        break;
                }
                b1 = tam_sayi / 1;
                tam_sayi = tam_sayi % 1;
                switch (b1)
                {
                    case 1:
                        birler = "bir";
                        break;
                    case 2:
                        birler = "iki";
                        break;
                    case 3:
                        birler = "üç";
                        break;
                    case 4:
                        birler = "dört";
                        break;
                    case 5:
                        birler = "beş";
                        break;
                    case 6:
                        birler = "altı";
                        break;
                    case 7:
                        birler = "yedi";
                        break;
                    case 8:
                        birler = "sekiz";
                        break;
                    case 9:
                        birler = "dokuz";
                        break;
                }
                // The kuruş words are appended after "TL", so 12,345.27 ends with "TL", then
                // "yirmi yedi Kuruş" after the spacing runs.
                yazi += onbinler + " " + binler + " " + yuzler + " " + onlar + " " + birler + " Kuruş";
            }
        }
    }
}
