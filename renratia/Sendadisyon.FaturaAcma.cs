/*
 * Fills the invoice form from a saved sale, works out its totals, and turns the final amount into
 * Turkish words. facik reads the settings row, the firm or customer record and the invoice lines
 * into form fields. It adds computed discount, net and tax columns to dt_gv and sums them into the
 * form's total fields. It then decides whether sending is offered, which invoice type is
 * preselected and which e-invoice number is shown. Nearly all results go into fields and controls
 * shared with the other parts of the form, not into return values. yaziyla reads toplam_tutar and
 * writes the words into yazi, so it reflects whatever total the form last stored.
 */
using MySql.Data.MySqlClient;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using QRCoder;
using System;
using System.Net.Http;
using System.Net.Security;
using System.Runtime.Serialization.Json;
using System.ServiceModel;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace renratia
{
    public partial class Sendadisyon : Form
    {
        /// <summary>
        /// Reads musNo, textBox1.Text (the key passed to the detail and tax queries), irs_no,
        /// fatNo, ttut and fat_guncelle as they stand, so these must be set before the call. It
        /// indexes row 0 of the settings table, the invoice grid and the stock and definition
        /// tables it queries. An invoice with no lines therefore throws instead of loading.
        /// </summary>
        private void facik()
        {
            Decimal gtot;
            gtot = 0;
            // Default type; the tuf branch below replaces it with KOMISYON, and later checks may
            // move the selection to index 8.
            faturatip_cb.Text = "SATIS";
            if (fat_guncelle == true)
            {
                label1.Text = "E-FATURA GÜNCELLEME İŞLEMİ";
            }
            // FS selects the firm record instead of a customer record. Only the matching table is
            // reloaded here, and the phone, fax and e-mail lookups further down follow the same
            // split.
            if (musNo == "FS")
            {
                firma_dt = _evvotia_db.firmaBilgileri(fad);
            }
            else
            {
                if (musNo != "FS")
                {
                    musDetay_dt = _evvotia_db.musteriBilgileri(musNo);
                }
            }
            // The series lists and the settings row are reloaded on every call. The settings row
            // is always read at index 0, so that table must hold at least one row.
            satir_dt = _evvotia_db.efat_satir();
            efat_seri_dt = _evvotia_db.efat_serilistele();
            ead_seri_dt = _evvotia_db.ead_serilistele();
            ear_seri_dt = _evvotia_db.ear_serilistele();
            otoyedek_dt = _evvotia_db.otoyedek();
            gonderim_sekli_cb.SelectedIndex = 0;
            genel_toplam_txt.TextAlign = HorizontalAlignment.Right;
            iskonto_toplami_txt.TextAlign = HorizontalAlignment.Right;
            kdv_18_txt.TextAlign = HorizontalAlignment.Right;
            kdv_1_txt.TextAlign = HorizontalAlignment.Right;
            kdv_8_txt.TextAlign = HorizontalAlignment.Right;
            toplam_tutar_txt.TextAlign = HorizontalAlignment.Right;
            // Settings flags hold the text -1 when switched on, and each flag check in this method
            // compares against that string. The first exchange rate is kept in dkur only when the
            // flag is on and at least one rate row exists.
            if (otoyedek_dt.Rows[0]["sfdk"].ToString() == "-1")
            {
                doviz_dt = _evvotia_db.doviz();
                if (doviz_dt.Rows.Count > 0)
                {
                    dkur = Convert.ToDecimal(doviz_dt.Rows[0]["kur1"].ToString());
                }
            }
            // fyn mirrors the fny flag as the text 1 or 0.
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

            // tuf and srk select two commission modes, and tuf wins when both are set. Both copy
            // the shr percentage into hro. The srk mode also copies stko into hko and shows it on
            // the Kdv label. The same percentages are applied to ttut after the line loop.
            if (otoyedek_dt.Rows[0]["tuf"].ToString() == "-1")
            {
                fdrm = "Tüccar";
                hro = Convert.ToDecimal(otoyedek_dt.Rows[0]["shr"].ToString());
                label5.Text = "Hal Rüsumu (%" + otoyedek_dt.Rows[0]["shr"].ToString() + ")";
                tip = "KOMISYON";
                faturatip_cb.Text = "KOMISYON";
            }
            else if (otoyedek_dt.Rows[0]["srk"].ToString() == "-1")
            {
                fdrm = "Komisyoncu";
                hro = Convert.ToDecimal(otoyedek_dt.Rows[0]["shr"].ToString());
                hko = Convert.ToDecimal(otoyedek_dt.Rows[0]["stko"].ToString());
                label5.Text = "Hal Rüsumu (%" + otoyedek_dt.Rows[0]["shr"].ToString() + ")";
                label18.Text = "Kdv (%" + otoyedek_dt.Rows[0]["stko"].ToString() + ")";
            }

            // Replaces the placeholders YOK and the empty phone mask in the first customer row
            // with empty strings. The phone, fax and e-mail copied from that row below then show
            // blank. The row-count check lets an empty table pass unchanged.
            for (int i = 0; i < musDetay_dt.Columns.Count; i++)
            {
                if (musDetay_dt.Rows.Count > 0)
                {
                    if (musDetay_dt.Rows[0][i].ToString() == "YOK" || musDetay_dt.Rows[0][i].ToString() == "0-___-___ __ __")
                    {
                        musDetay_dt.Rows[0][i] = "";
                    }
                }

            }
            // Empty tax entries become 0, so the decimal.Parse of items 0 to 2 after the line loop
            // does not throw on them.
            kdv_detay = _evvotia_db.kdv_detay(textBox1.Text);
            for (int i = 0; i < kdv_detay.Count; i++)
            {
                if (kdv_detay[i] == "")
                {
                    kdv_detay[i] = "0";
                }
            }
            // The data source is detached before Rows.Clear, because WinForms refuses to clear the
            // rows of a bound grid.
            dt_gv.DataSource = null;
            dt_gv.Rows.Clear();
            dt_gv.DataSource = _evvotia_db.faturaDetay(textBox1.Text);
            tvk_dg.DataSource = null;
            tvk_dg.Rows.Clear();
            tvk_dg.DataSource = _evvotia_db.tvk();
            ist2_cb.Items.Clear();
            // Stops at RowCount - 1, so the grid's last row is left out of the combo. When the
            // grid allows adding rows, that last row is the empty new-row line, and its cell holds
            // no value.
            for (int i = 0; i < tvk_dg.RowCount - 1; i++)
            {
                ist2_cb.Items.Add(tvk_dg.Rows[i].Cells["ad"].Value.ToString());
            }
            irsaliyeno_txt.Text = irs_no;
            // Both yok and 0 are shown as an empty dispatch number.
            if (irsaliyeno_txt.Text == "yok" || irsaliyeno_txt.Text == "0")
            {
                irsaliyeno_txt.Text = "";
            }
            // The recipient's e-mail, tax number, name and tax office are read from the first
            // invoice line only.
            eposta_txt.Text = dt_gv.Rows[0].Cells["eposta"].Value.ToString();
            target_tcvkn_txt.Text = dt_gv.Rows[0].Cells["vno"].Value.ToString();
            unvan_txt.Text = dt_gv.Rows[0].Cells["mad"].Value.ToString() + " " + dt_gv.Rows[0].Cells["soyad"].Value.ToString();
            vergi_d_txt.Text = dt_gv.Rows[0].Cells["vd"].Value.ToString();
            // The street is joined with the district when a street exists. Otherwise the district
            // is used alone, unless it is one of the placeholders Text54, YOK or yok. In that case
            // adres_txt keeps whatever text it already had.
            if (dt_gv.Rows[0].Cells["adres"].Value.ToString() != "YOK" && dt_gv.Rows[0].Cells["adres"].Value.ToString() != "yok")
            {
                adres_txt.Text = dt_gv.Rows[0].Cells["adres"].Value.ToString() + " " + dt_gv.Rows[0].Cells["ilce"].Value.ToString();
            }
            else
            {
                if (dt_gv.Rows[0].Cells["ilce"].Value.ToString() != "Text54" && dt_gv.Rows[0].Cells["ilce"].Value.ToString() != "YOK" && dt_gv.Rows[0].Cells["ilce"].Value.ToString() != "yok")
                {
                    adres_txt.Text = dt_gv.Rows[0].Cells["ilce"].Value.ToString();
                }
            }
            ettnn = dt_gv.Rows[0].Cells["efat_zarf"].Value.ToString();
            acikla = dt_gv.Rows[0].Cells["acikla"].Value.ToString();

            // City, phone and fax come from the firm or customer record when that table has a row.
            // E-mail falls back to the record's firnot or taracikla field only when the invoice
            // line gave none.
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

            // The pickers are first set to now and then overwritten with the stored dates below.
            dateTimePicker1.Value = DateTime.Now;
            dateTimePicker3.Value = DateTime.Now;
            textBox3.Text = DateTime.Now.ToShortTimeString();
            // The computed columns are added unbound after data binding and are filled row by row
            // in the loop.
            dt_gv.Columns.Add("iskonto_tutari", "iskonto_tutari");
            dt_gv.Columns.Add("iskonto_tutari1", "iskonto_tutari1");
            dt_gv.Columns.Add("iskonto_tutari2", "iskonto_tutari2");
            // These accumulators are form fields, so they are zeroed here before the line loop
            // adds to them.
            iskonto_tutar_genel = 0;
            kdv_0_kalem = 0;
            kdv_1_kalem = 0;
            kdv_8_kalem = 0;
            kdv_18_kalem = 0;
            otv_tutar = 0;
            otv_tut = 0;
            // ftarih has no fallback: a missing or unparsable sale date throws and stops the rest
            // of the load. The other two dates fall back to the current time.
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
            string otvvarmi;
            otvvarmi = "Y";
            // The otv_tutari column exists only when the otv flag is on. Every later access to it
            // sits behind otvvarmi == V, and must keep doing so.
            if (otoyedek_dt.Rows[0]["otv"].ToString() == "-1")
            {
                otvvarmi = "V";
                dt_gv.Columns.Add("otv_tutari", "otv_tutari");
            }

            dt_gv.Columns.Add("haric_tutar", "haric_tutar");
            dt_gv.Columns["haric_tutar"].DefaultCellStyle.Format = "#,##0.00";

            dt_gv.Columns.Add("kdv_tutari", "kdv_tutari");
            dt_gv.Columns["kdv_tutari"].DefaultCellStyle.Format = "#,#0.00";
            decimal xotv_tutari;
            xotv_tutari = 0;
            // Each line gets its optional special tax, its net amount, a three-step discount, a
            // shown base and tax, and a contribution to one of the per-rate bases.
            for (int i = 0; i < dt_gv.Rows.Count; i++)
            {
                if (otvvarmi == "V")
                {
                    decimal onotv;
                    onotv = 0;
                    stokotv_dt = _evvotia_db.stokotv(dt_gv.Rows[i].Cells["malkod"].Value.ToString());
                    // A stock otv value of a single character, such as 0, counts as no special
                    // tax. Otherwise the per-unit amount times miktart is rounded to 2 places:
                    // 2.50 × 4 = 10.00. xotv_tutari and otv_tutar hold the running sum, while
                    // otv_tut holds only the latest line's amount.
                    if (stokotv_dt.Rows[0]["otv"].ToString().Length > 1)
                    {
                        onotv = Math.Round(Convert.ToDecimal(stokotv_dt.Rows[0]["otv"].ToString()) * Convert.ToDecimal(dt_gv.Rows[i].Cells["miktart"].Value.ToString()), 2);
                        xotv_tutari = xotv_tutari + onotv;
                        otv_tutar = xotv_tutari;
                        dt_gv.Rows[i].Cells["otv_tutari"].Value = onotv.ToString("#,##0.00");
                        otv_tut = onotv;
                    }
                }

                // tutar includes tax, so dividing by 1 + rate/100 gives the net amount: 120 at
                // rate 20 gives 120 / 1.20 = 100. gtot sums these nets before any discount.
                tutar = decimal.Parse(dt_gv.Rows[i].Cells["tutar"].Value.ToString());
                haric_tutar = tutar / (1 + decimal.Parse(dt_gv.Rows[i].Cells["kdv"].Value.ToString()) * Convert.ToDecimal(0.01));
                gtot += haric_tutar;
                // Discounts cascade. The first percentage applies to the net, the second to what
                // remains after it, and the third to what remains after both. With a net of 100
                // and rates 10, 5 and 2, that is 10, then 90 × 5% = 4.50, then 85.50 × 2% = 1.71,
                // for 16.21 in all. Only the second and third steps are rounded to 2 places.
                iskonto_tutar = haric_tutar / 100 * decimal.Parse(dt_gv.Rows[i].Cells["iskonto"].Value.ToString());
                if (decimal.Parse(dt_gv.Rows[i].Cells["isk2"].Value.ToString()) > 0)
                {
                    iskonto_tutar1 = Math.Round((haric_tutar - iskonto_tutar) / 100 * decimal.Parse(dt_gv.Rows[i].Cells["isk2"].Value.ToString()), 2);
                }
                else
                {
                    iskonto_tutar1 = 0;
                }
                if (decimal.Parse(dt_gv.Rows[i].Cells["isk3"].Value.ToString()) > 0)
                {
                    iskonto_tutar2 = Math.Round((haric_tutar - iskonto_tutar - iskonto_tutar1) / 100 * decimal.Parse(dt_gv.Rows[i].Cells["isk3"].Value.ToString()), 2);
                }
                else
                {
                    iskonto_tutar2 = 0;
                }
                // The combined discount is stored in the cell as formatted text and also summed
                // into iskonto_tutar_genel.
                dt_gv.Rows[i].Cells["iskonto_tutari"].Value = (iskonto_tutar + iskonto_tutar1 + iskonto_tutar2).ToString("#,##0.00");
                iskonto_tutar_genel += iskonto_tutar + iskonto_tutar1 + iskonto_tutar2;
                // The haric_tutar cell is recomputed as bfiyat × miktart, apart from the
                // haric_tutar variable above. The cell feeds the shown tax and the per-rate bases,
                // while the variable feeds gtot and the discounts.
                dt_gv.Rows[i].Cells["haric_tutar"].Value = Convert.ToDecimal(dt_gv.Rows[i].Cells["bfiyat"].Value) * Convert.ToDecimal(dt_gv.Rows[i].Cells["miktart"].Value);
                // Without a discount, the shown tax is tutar minus that base. With any discount,
                // it becomes the discounted base times the rate, left unrounded: (100 − 16.21) ×
                // 20 / 100 = 16.758.
                dt_gv.Rows[i].Cells["kdv_tutari"].Value = Convert.ToDecimal(dt_gv.Rows[i].Cells["tutar"].Value) - Convert.ToDecimal(dt_gv.Rows[i].Cells["haric_tutar"].Value);
                if (iskonto_tutar + iskonto_tutar1 + iskonto_tutar2 > 0)
                {
                    dt_gv.Rows[i].Cells["kdv_tutari"].Value = (Convert.ToDecimal(dt_gv.Rows[i].Cells["haric_tutar"].Value) - (iskonto_tutar + iskonto_tutar1 + iskonto_tutar2)) * Convert.ToDecimal(dt_gv.Rows[i].Cells["kdv"].Value) / 100;
                }

                // Bases net of discount are grouped by rate. Rate 1 goes to kdv_1_kalem, rate 10
                // to kdv_8_kalem, rate 20 to kdv_18_kalem and rate 0 to kdv_0_kalem. A line with
                // any other rate adds to no base. The discount is read back from the formatted
                // text written above.
                if (Convert.ToDecimal(dt_gv.Rows[i].Cells["kdv"].Value) == 1)
                {
                    if (Convert.ToDecimal(dt_gv.Rows[i].Cells["iskonto_tutari"].Value) > 0)
                    {
                        kdv_1_kalem = kdv_1_kalem + decimal.Parse(dt_gv.Rows[i].Cells["haric_tutar"].Value.ToString()) - Convert.ToDecimal(dt_gv.Rows[i].Cells["iskonto_tutari"].Value);

                    }
                    else
                    {
                        kdv_1_kalem += decimal.Parse(dt_gv.Rows[i].Cells["haric_tutar"].Value.ToString());
                    }
                }
                else if (Convert.ToDecimal(dt_gv.Rows[i].Cells["kdv"].Value) == 10)
                {
                    if (Convert.ToDecimal(dt_gv.Rows[i].Cells["iskonto_tutari"].Value) > 0)
                    {
                        kdv_8_kalem = kdv_8_kalem + decimal.Parse(dt_gv.Rows[i].Cells["haric_tutar"].Value.ToString()) - Convert.ToDecimal(dt_gv.Rows[i].Cells["iskonto_tutari"].Value);

                    }
                    else
                    {
                        kdv_8_kalem += decimal.Parse(dt_gv.Rows[i].Cells["haric_tutar"].Value.ToString());
                    }
                }
                else if (Convert.ToDecimal(dt_gv.Rows[i].Cells["kdv"].Value) == 20)
                {
                    if (Convert.ToDecimal(dt_gv.Rows[i].Cells["iskonto_tutari"].Value) > 0)
                    {
                        kdv_18_kalem = kdv_18_kalem + decimal.Parse(dt_gv.Rows[i].Cells["haric_tutar"].Value.ToString()) - Convert.ToDecimal(dt_gv.Rows[i].Cells["iskonto_tutari"].Value);

                    }
                    else
                    {
                        kdv_18_kalem += decimal.Parse(dt_gv.Rows[i].Cells["haric_tutar"].Value.ToString());
                    }

                }
                else if (Convert.ToDecimal(dt_gv.Rows[i].Cells["kdv"].Value) == 0)
                {
                    if (Convert.ToDecimal(dt_gv.Rows[i].Cells["iskonto_tutari"].Value) > 0)
                    {
                        kdv_0_kalem = kdv_0_kalem + decimal.Parse(dt_gv.Rows[i].Cells["haric_tutar"].Value.ToString()) - Convert.ToDecimal(dt_gv.Rows[i].Cells["iskonto_tutari"].Value);

                    }
                    else
                    {
                        kdv_0_kalem += decimal.Parse(dt_gv.Rows[i].Cells["haric_tutar"].Value.ToString());
                    }
                }
            }
            // The tax amounts are taken in order from kdv_detay rather than from the per-line
            // cells, so the list needs at least three entries.
            kdv_1 = decimal.Parse(kdv_detay[0].ToString());
            kdv_8 = decimal.Parse(kdv_detay[1].ToString());
            kdv_18 = decimal.Parse(kdv_detay[2].ToString());

            tkTut = gtot.ToString();
            // In the commission modes, the tax figures are recomputed on ttut. With ttut 1000 and
            // shr 8, kdv_1 becomes 80.00 and tkTut becomes 1080. The srk mode also adds ttut ×
            // stko / 100 as kdv_8 and puts ttut into kdv_8_kalem instead of kdv_1_kalem.
            if (otoyedek_dt.Rows[0]["tuf"].ToString() == "-1")
            {
                kdv_1 = Math.Round(decimal.Parse(ttut) * decimal.Parse(otoyedek_dt.Rows[0]["shr"].ToString()) / 100, 2);
                tkTut = (decimal.Parse(ttut) + kdv_1).ToString();
                kdv_1_kalem = decimal.Parse(ttut);
            }
            else if (otoyedek_dt.Rows[0]["srk"].ToString() == "-1")
            {
                kdv_1 = Math.Round(decimal.Parse(ttut) * decimal.Parse(otoyedek_dt.Rows[0]["shr"].ToString()) / 100, 2);
                kdv_8 = Math.Round(decimal.Parse(ttut) * decimal.Parse(otoyedek_dt.Rows[0]["stko"].ToString()) / 100, 2);
                tkTut = (decimal.Parse(ttut) + kdv_1 + kdv_8).ToString();
                kdv_8_kalem = decimal.Parse(ttut);
            }
            // Sets the on-screen column order. With the special tax on, its column sits between
            // kdv and kdv_tutari, which shifts the last two columns one place right.
            if (otvvarmi == "V")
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

            // The bases are appended in the order of rates 1, 10, 20 and 0. Anything reading
            // kdv_oransal_tutar by position gets them in that order.
            kdv_oransal_tutar.Add(kdv_1_kalem);
            kdv_oransal_tutar.Add(kdv_8_kalem);
            kdv_oransal_tutar.Add(kdv_18_kalem);
            kdv_oransal_tutar.Add(kdv_0_kalem);
            genel_toplam = gtot;
            kdv_toplam = kdv_1 + kdv_8 + kdv_18;
            kdv_1_txt.Text = kdv_1.ToString("#,##0.00");
            kdv_8_txt.Text = kdv_8.ToString("#,##0.00");
            kdv_18_txt.Text = kdv_18.ToString("#,##0.00");
            otv_textbox.Text = Math.Round(xotv_tutari, 2).ToString();
            // The total is the net sum minus discounts plus tax: 100 − 16.21 + 16.76 = 100.55. The
            // special tax is added next when present, and withholding is subtracted after that.
            toplam_tutar = gtot - iskonto_tutar_genel + kdv_toplam;
            toplam_tutar_txt.Text = toplam_tutar.ToString("#,##0.00");
            genel_toplam_txt.Text = genel_toplam.ToString("#,##0.00");
            if (xotv_tutari > 0)
            {
                // The special tax is added both to the shown text and to toplam_tutar, so the
                // withholding step starts from the total that includes it.
                decimal top_ = toplam_tutar + decimal.Parse(xotv_tutari.ToString());
                toplam_tutar_txt.Text = top_.ToString("#,##0.00");
                toplam_tutar = toplam_tutar + decimal.Parse(xotv_tutari.ToString());
            }

            iskonto_toplami_txt.Text = iskonto_tutar_genel.ToString("#,##0.00");
            // A positive byn on the first line turns on the withholding display, and tvk is
            // subtracted from the total: 108.00 − 5.40 = 102.60. tvk also stays set in its field
            // and can later force type index 8.
            if (decimal.Parse(dt_gv.Rows[0].Cells["byn"].Value.ToString()) > 0)
            {
                tvk = decimal.Parse(dt_gv.Rows[0].Cells["tvk"].Value.ToString());
                byn = decimal.Parse(dt_gv.Rows[0].Cells["byn"].Value.ToString());
                toplam_tutar = toplam_tutar - decimal.Parse(dt_gv.Rows[0].Cells["tvk"].Value.ToString());
                toplam_tutar_txt.Text = toplam_tutar.ToString("#,##0.00");
                label28.Visible = true;
                beyan_txt.Visible = true;
                beyan_txt.Text = byn.ToString("#,##0.00");
                tvk_txt.Text = tvk.ToString("#,##0.00");
            }
            // Both are called only after every total and text box above holds its final value.
            yaziyeni();
            yenile();

            // ad collects the built e-invoice number. It stays empty unless the numbering branch
            // below fills it.
            string ad;
            ad = "";
            // The match is true only for digits alone. Otherwise sending is hidden.
            Regex regex = new Regex("^[0-9]+$");
            bool answer = regex.IsMatch(target_tcvkn_txt.Text, 0);
            if (answer == false)
            {
                fatura_bildir_btn.Visible = false;
            }
            else
            {
                // A number of 10 or 11 digits goes on. Any other length is replaced by the
                // customer record's vno and vd when such a row was loaded. Otherwise
                // fatura_bildir_btn and button1 are hidden.
                if (target_tcvkn_txt.Text.Length < 10 || target_tcvkn_txt.Text.Length > 11)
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
                    HizliService.HizliServiceClient h = new HizliService.HizliServiceClient();

                    // Type index 8 is chosen when the shown pre-tax and final totals match as
                    // text, when the three tax amounts sum to zero, or when any zero-rate base
                    // exists. Withholding alone also selects it. Otherwise the type set earlier
                    // stays.
                    if (genel_toplam_txt.Text == toplam_tutar_txt.Text || (kdv_1 + kdv_8 + kdv_18 == 0) || kdv_0_kalem != 0)
                    {
                        ist1_cb.SelectedIndex = 0;
                        faturatip_cb.SelectedIndex = 8;
                    }
                    if (tvk > 0)
                    {
                        faturatip_cb.SelectedIndex = 8;
                    }
                }
            }

            if (otoyedek_dt.Rows[0]["otv"].ToString() == "-1")
            {
                otv_label.Visible = true;
                otv_textbox.Visible = true;
            }
            // Runs whatever the tax-number check decided, so equal shown totals select type index
            // 8 even when sending is hidden.
            if (genel_toplam_txt.Text == toplam_tutar_txt.Text)
            {
                ist1_cb.SelectedIndex = 0;
                faturatip_cb.SelectedIndex = 8;
            }
            // With the fcn flag on, a new e-invoice number can be built from the definition record
            // named by the line's onk value. Without the flag, only an already stored number is
            // shown.
            if ((otoyedek_dt.Rows[0]["fcn"].ToString() == "-1"))
            {
                if (dt_gv.Rows[0].Cells["onk"].Value.ToString() != "")
                {
                    tnm_dt = _evvotia_db.tnmBilgi(dt_gv.Rows[0].Cells["onk"].Value.ToString());
                    string ozlseri, ozlkod;
                    ozlseri = "";
                    ozlkod = "";
                    // Scenario index 0 uses the eas counter, the ear series and the eak code. Any
                    // other index uses ons, the efat series and onk. Adding 1 to the counter gives
                    // the next number. Substring(3, 4) takes characters 3 to 6 of the series text,
                    // which must be at least seven characters long.
                    if (senaryo_cb.SelectedIndex == 0)
                    {
                        belgenoo = Double.Parse(tnm_dt.Rows[0]["eas"].ToString()) + 1;
                        ozlseri = _evvotia_db.ear_seri().Substring(3, 4);
                        ozlkod = tnm_dt.Rows[0]["eak"].ToString();
                    }
                    else
                    {
                        belgenoo = Double.Parse(tnm_dt.Rows[0]["ons"].ToString()) + 1;
                        ozlseri = _evvotia_db.efat_seri().Substring(3, 4);
                        ozlkod = tnm_dt.Rows[0]["onk"].ToString();
                    }

                    // Only a new invoice gets a built number, and only while no 16-character
                    // number is stored for it. The counter is left-padded with zeros to nine
                    // digits, so 42 becomes 000000042. With a three-character code the result is 3
                    // + 4 + 9 = 16 characters, the length the checks treat as an issued number.
                    // ond is set to B and onkk to the code used.
                    if (fat_guncelle == false)
                    {
                        ad = "";

                        efatvarmi_dt = _evvotia_db.fatvarmi(textBox1.Text);

                        if (efatvarmi_dt.Rows[0]["efat_fat_no"].ToString().Length != 16)
                        {
                            for (int i = 0; i < 9 - belgenoo.ToString().Length; i++)
                            {
                                ad += "0";
                            }
                            ad = ozlkod + ozlseri + ad + belgenoo.ToString();
                            ond = "B";
                            onkk = ozlkod;
                        }
                    }
                }

                // Looked up again outside the branches. The stored number is shown when it has 16
                // characters; otherwise ad is shown, which is empty if onk was empty or the form
                // is updating.
                efatvarmi_dt = _evvotia_db.fatvarmi(textBox1.Text);

                if (efatvarmi_dt.Rows[0]["efat_fat_no"].ToString().Length != 16)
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
                // Without the fcn flag, the lookup uses the grid's fatno instead of textBox1.Text.
                // The box is filled only when a 16-character number is stored.
                efatvarmi_dt = _evvotia_db.fatvarmi(dt_gv.Rows[0].Cells["fatno"].Value.ToString());

                if (efatvarmi_dt.Rows[0]["efat_fat_no"].ToString().Length == 16)
                {
                    fatura_no_txt.Text = efatvarmi_dt.Rows[0]["efat_fat_no"].ToString();
                }
            }
        }
        /// <summary>
        /// Covers integer parts up to 99999. A ten-thousands digit of 10 or more matches no case,
        /// and that place is left out. Words are joined with single spaces, so empty places leave
        /// extra spaces: 4120.25 gives "Yanlız  dörtbin yüz yirmi  TL   yirmi beş Kuruş".
        /// </summary>
        private void yaziyla()
        {

            //sayidan：yaziya çevirme//////////

            onbinler = "";
            // The word parts are fields, and each switch assigns only for digits 1 to 9. Clearing
            // them first keeps a zero digit from reusing a word left by the previous call.
            binler = "";
            yuzler = "";
            onlar = "";
            birler = "";
            yazi = "";

            //TL

            int onbin, bin, yuz, on, bir;
            // The total is rounded to 2 places and passed through float. sayi takes the integer
            // part, and kurus takes 100 × the fraction, rounded.
            double hesap = float.Parse(Math.Round(toplam_tutar, 2).ToString());

            int sayi = int.Parse(Math.Truncate(hesap).ToString()); //4120,25

            //4120 - 120 = 4000, 4000/100= 40, 40/10=4
            //120 - 20 = 100, 100/100 = 1 , 100/10 =10 
            //20 - 0 = 20, 20/10 = 2
            //120/100 = 1, 20/10 = 2
            double kurus = Math.Round(100 * (hesap - sayi), 0);
            // Each step takes the leading digit by division and keeps the remainder for the next
            // place. The ten-thousands digit uses the tens words, because 20000 is read as yirmi
            // bin and the thousands switch supplies the bin.
            onbin = sayi / 10000;
            sayi = sayi % 10000;

            switch (onbin)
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

            bin = sayi / 1000;
            sayi = sayi % 1000;
            // 20500 gives yirmi, then bin for the zero thousands digit. 21000 gives yirmi birbin.
            switch (bin)
            {
                // after the ten-thousands a zero still writes "bin" and a 1 "birbin"
                case 0:
                    if (onbin > 0)
                        binler = "bin";
                    break;
                case 1:
                    binler = onbin > 0 ? "birbin" : "bin";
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
            yuz = sayi / 100;
            sayi = sayi % 100;
            switch (yuz)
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
            on = sayi / 10;
            sayi = sayi % 10;
            switch (on)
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
            // Dividing and taking the remainder by 1 leaves the ones digit in bir and 0 in sayi.
            bir = sayi / 1;
            sayi = sayi % 1;
            switch (bir)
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

            // An integer part of 0 produces only the Yanlız prefix and the TL suffix.
            yazi = "Yanlız " + onbinler + " " + binler + " " + yuzler + " " + onlar + " " + birler + " TL";

            // kurus is at most 100 here, so onbin and the thousands digit are 0, and only the
            // hundreds, tens and ones switches can add words: 25 gives yirmi beş. The kuruş words
            // are appended straight after TL, and nothing is added when kurus is 0.
            onbin = Convert.ToInt32(kurus) / 10000;
            if (kurus > 0)
            {
                // Cleared again because the lira pass left its words in these fields.
                onbinler = "";
                binler = "";
                yuzler = "";
                onlar = "";
                birler = "";

                sayi = Convert.ToInt32(kurus);
                sayi = sayi % 10000;
                switch (onbin)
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

                bin = sayi / 1000;
                sayi = sayi % 1000;
                switch (bin)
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
                yuz = sayi / 100;
                sayi = sayi % 100;
                switch (yuz)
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
                on = sayi / 10;
                sayi = sayi % 10;
                switch (on)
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
                bir = sayi / 1;
                sayi = sayi % 1;
                switch (bir)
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
                yazi = yazi + onbinler + " " + binler + " " + yuzler + " " + onlar + " " + birler + " Kuruş";
            }
        }
    }
}
