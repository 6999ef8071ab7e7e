/*
 * Sets up the Sendadisyon invoice form when it loads. It scales the form to the screen and reads
 * settings, firm or customer details, series counters and the invoice's line items from
 * _evvotia_db into form controls and class-level fields. It then walks every grid line to work out
 * discount, pre-kdv and per-rate base amounts, and shows the document totals formatted. After that
 * it checks the tax number format and calls HizliService with a bearer token to look the number
 * up. From the answer and the settings it chooses combo box selections and proposes a new document
 * number made of a series prefix, zero padding and an incremented counter. The last two statements
 * force senaryo_cb and faturatip_cb to index 8, whatever was chosen before them.
 */
using System;
using System.Windows.Forms;
using renratia.HizliService;
using System.Net.Http;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.Net.Http.Headers;
using System.Drawing;
using System.Net;
using System.Data.SqlClient;
using System.Text.RegularExpressions;
using Newtonsoft.Json;
using System.IO.Ports;
using Newtonsoft.Json.Linq;
using System.Security.Policy;

namespace renratia
{
    public partial class Sendadisyon : Form
    {
        /// <summary>
        /// The order of steps matters here. The data tables are fetched before any control reads
        /// them, the totals are set before yaziyeni and yenile run, and the document-number logic
        /// comes last so that its value of fatura_no_txt is the one left standing.
        /// </summary>
        private void sendInvoice_Load(object sender, EventArgs e)
        {
            // GetBounds with an empty rectangle at the origin returns the display that contains
            // point 0,0. The form is scaled by the ratio of that display to mgen and myuk. For
            // example, a width of 1920 with mgen 1366 gives scaleX of about 1.405.
            var screenSize = Screen.GetBounds(new Rectangle());
            float scaleX = (float)screenSize.Width / mgen;
            float scaleY = (float)screenSize.Height / myuk;
            var factor = new SizeF(scaleX, scaleY);
            Scale(factor);
            // genel collects the pre-kdv amount of every grid line in the loop below and later
            // becomes genel_toplam.
            decimal genel;
            genel = 0;
            // The invoice number box is read-only because its value is computed further down
            // rather than typed.
            fatura_no_txt.ReadOnly = true;
            KeyPreview = true;
            textBox10.ReadOnly = false;
            faturatip_cb.Text = "SATIS";
            // In update mode fat_guncelle changes the heading. Further down it also stops a new
            // number from being proposed and switches which send buttons are disabled.
            if (fat_guncelle)
            {
                label1.Text = "E-FATURA GÜNCELLEME İŞLEMİ";
            }
            // The value "FS" loads the firm record by fad, and any other value loads the customer
            // record. The two conditions are complements, so exactly one of the two loads runs.
            if (musNo == "FS")
            {
                firma_dt = _evvotia_db.firmaBilgileri(fad);
            }
            else if (musNo != "FS")
            {
                musDetay_dt = _evvotia_db.musteriBilgileri(musNo);
            }
            // Code below reads Rows[0] of satir_dt, otoyedek_dt and ead_seri_dt with no count
            // check, so those tables must hold at least one row or an IndexOutOfRangeException
            // follows.
            smsDetay_dt = _evvotia_db.smsBilgileri();
            sirketDetay_dt = _evvotia_db.sBilgileri();
            satir_dt = _evvotia_db.efat_satir();
            efat_seri_dt = _evvotia_db.efat_serilistele();
            ear_seri_dt = _evvotia_db.ear_serilistele();
            ead_seri_dt = _evvotia_db.ead_serilistele();
            otoyedek_dt = _evvotia_db.otoyedek();
            // The return values of these two calls are not used. They run before tvk() is read
            // into tvk_dg further down.
            _evvotia_db.olusturtvk();
            _evvotia_db.olusturtvk_g();

            gonderim_sekli_cb.SelectedIndex = 0;

            // In these settings a string of "-1" means the option is on. Flags r1 to r6 turn the
            // six header labels red, and b1 to b6 make them bold.
            if (satir_dt.Rows[0]["r1"].ToString() == "-1")
                satir_1.ForeColor = Color.Red;
            if (satir_dt.Rows[0]["r2"].ToString() == "-1")
                satir_2.ForeColor = Color.Red;
            if (satir_dt.Rows[0]["r3"].ToString() == "-1")
                satir_3.ForeColor = Color.Red;
            if (satir_dt.Rows[0]["r4"].ToString() == "-1")
                Satir_4.ForeColor = Color.Red;
            if (satir_dt.Rows[0]["r5"].ToString() == "-1")
                Satir_5.ForeColor = Color.Red;
            if (satir_dt.Rows[0]["r6"].ToString() == "-1")
                Satir_6.ForeColor = Color.Red;

            if (satir_dt.Rows[0]["b1"].ToString() == "-1")
                satir_1.Font = new Font(satir_1.Font, FontStyle.Bold);
            if (satir_dt.Rows[0]["b2"].ToString() == "-1")
                satir_2.Font = new Font(satir_2.Font, FontStyle.Bold);
            if (satir_dt.Rows[0]["b3"].ToString() == "-1")
                satir_3.Font = new Font(satir_3.Font, FontStyle.Bold);
            if (satir_dt.Rows[0]["b4"].ToString() == "-1")
                Satir_4.Font = new Font(Satir_4.Font, FontStyle.Bold);
            if (satir_dt.Rows[0]["b5"].ToString() == "-1")
                Satir_5.Font = new Font(Satir_5.Font, FontStyle.Bold);
            if (satir_dt.Rows[0]["b6"].ToString() == "-1")
                Satir_6.Font = new Font(Satir_6.Font, FontStyle.Bold);


            // The label texts are taken by column position 0 to 5, so the first six columns of
            // satir_dt must be the texts, apart from the named flag columns.
            satir_1.Text = satir_dt.Rows[0][0].ToString();
            satir_2.Text = satir_dt.Rows[0][1].ToString();
            satir_3.Text = satir_dt.Rows[0][2].ToString();
            Satir_4.Text = satir_dt.Rows[0][3].ToString();
            Satir_5.Text = satir_dt.Rows[0][4].ToString();
            Satir_6.Text = satir_dt.Rows[0][5].ToString();
            genel_toplam_txt.TextAlign = HorizontalAlignment.Right;
            iskonto_toplami_txt.TextAlign = HorizontalAlignment.Right;
            kdv_18_txt.TextAlign = HorizontalAlignment.Right;
            kdv_1_txt.TextAlign = HorizontalAlignment.Right;
            kdv_8_txt.TextAlign = HorizontalAlignment.Right;
            toplam_tutar_txt.TextAlign = HorizontalAlignment.Right;
            // When sfdk is on, dkur takes kur1 from the first doviz row. If doviz returns no rows,
            // dkur keeps whatever value it already had.
            if (otoyedek_dt.Rows[0]["sfdk"].ToString() == "-1")
            {
                doviz_dt = _evvotia_db.doviz();
                if (doviz_dt.Rows.Count > 0)
                {
                    dkur = Convert.ToDecimal(doviz_dt.Rows[0]["kur1"].ToString());
                }
            }

            // The fny flag is turned into fyn as the string "1" or "0".
            if (otoyedek_dt.Rows[0]["fny"].ToString() == "-1")
            {
                fyn = "1";
            }
            else
            {
                fyn = "0";
            }

            // The same otv flag also adds the otv_tutari grid column later and shows the otv label
            // and box near the end.
            if (otoyedek_dt.Rows[0]["otv"].ToString() == "-1")
            {
                button4.Visible = true;
            }

            // The tuf flag is checked first, so when both tuf and srk are on only the tuf settings
            // apply. decimal.Parse on shr or stko uses the current culture and throws
            // FormatException on a non-numeric value.
            if (otoyedek_dt.Rows[0]["tuf"].ToString() == "-1")
            {
                fdrm = "Tüccar";
                hro = decimal.Parse(otoyedek_dt.Rows[0]["shr"].ToString());
                label5.Text = "Hal Rüsumu (%" + otoyedek_dt.Rows[0]["shr"].ToString() + ")";
                tip = "KOMISYON";
                faturatip_cb.Text = "KOMISYON";
            }
            else if (otoyedek_dt.Rows[0]["srk"].ToString() == "-1")
            {
                fdrm = "Komisyoncu";
                hro = decimal.Parse(otoyedek_dt.Rows[0]["shr"].ToString());
                hko = decimal.Parse(otoyedek_dt.Rows[0]["stko"].ToString());
                label5.Text = "Hal Rüsumu (%" + otoyedek_dt.Rows[0]["shr"].ToString() + ")";
                label18.Text = "Kdv (%" + otoyedek_dt.Rows[0]["stko"].ToString() + ")";
            }

            // Placeholder values, "YOK" and the empty phone mask, are blanked in the customer's
            // first row so they do not show up in the phone, fax or e-mail fields. With no row,
            // nothing changes.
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
            // Empty entries become "0" so that decimal.Parse at the kdv_1, kdv_8 and kdv_18 lines
            // succeeds. The list must hold at least three entries, read by position 0, 1 and 2.
            kdv_detay = _evvotia_db.kdv_detay(textBox1.Text);
            for (int j = 0; j < kdv_detay.Count; j++)
            {
                if (kdv_detay[j] == "")
                {
                    kdv_detay[j] = "0";
                }
            }
            // DataSource is cleared before Rows.Clear because a DataGridView throws
            // InvalidOperationException when Rows.Clear is called while it is data-bound.
            dt_gv.DataSource = null;
            dt_gv.Rows.Clear();
            dt_gv.DataSource = _evvotia_db.faturaDetay(textBox1.Text);
            tvk_dg.DataSource = null;
            tvk_dg.Rows.Clear();
            tvk_dg.DataSource = _evvotia_db.tvk();
            ist2_cb.Items.Clear();
            // The loop stops one short of RowCount, so the last grid row's name is not added to
            // ist2_cb.
            for (int i = 0; i < tvk_dg.RowCount - 1; i++)
            {
                ist2_cb.Items.Add(tvk_dg.Rows[i].Cells["ad"].Value.ToString());
            }
            // An irs_no of "yok" or "0" is treated as no delivery note number and shows an empty
            // box.
            irsaliyeno_txt.Text = irs_no;
            if (irsaliyeno_txt.Text == "yok" || irsaliyeno_txt.Text == "0")
            {
                irsaliyeno_txt.Text = "";
            }
            // All header data comes from the first detail row, so faturaDetay must return at least
            // one row for this form to load.
            garson = dt_gv.Rows[0].Cells["kulkod"].Value.ToString();
            masa = dt_gv.Rows[0].Cells["acikla"].Value.ToString();
            eposta_txt.Text = dt_gv.Rows[0].Cells["eposta"].Value.ToString();
            target_tcvkn_txt.Text = dt_gv.Rows[0].Cells["vno"].Value.ToString();
            unvan_txt.Text = dt_gv.Rows[0].Cells["mad"].Value.ToString() + " " + dt_gv.Rows[0].Cells["soyad"].Value.ToString();
            vergi_d_txt.Text = dt_gv.Rows[0].Cells["vd"].Value.ToString();
            // The address is adres plus ilce, unless adres is a YOK placeholder. In that case ilce
            // alone is used, unless ilce is itself "Text54" or YOK, and then adres_txt is left as
            // it was.
            if ((dt_gv.Rows[0].Cells["adres"].Value.ToString() != "YOK") && (dt_gv.Rows[0].Cells["adres"].Value.ToString() != "yok"))
            {
                adres_txt.Text = dt_gv.Rows[0].Cells["adres"].Value.ToString() + " " + dt_gv.Rows[0].Cells["ilce"].Value.ToString();
            }
            else
            {
                if ((dt_gv.Rows[0].Cells["ilce"].Value.ToString() != "Text54") && (dt_gv.Rows[0].Cells["ilce"].Value.ToString() != "YOK") && (dt_gv.Rows[0].Cells["ilce"].Value.ToString() != "yok"))
                {
                    adres_txt.Text = dt_gv.Rows[0].Cells["ilce"].Value.ToString();
                }
            }

            ettnn = dt_gv.Rows[0].Cells["efat_zarf"].Value.ToString();
            acikla = dt_gv.Rows[0].Cells["acikla"].Value.ToString();
            // City, phone and fax come from the firm or the customer record. The e-mail from the
            // detail row is kept if it is not empty; otherwise firnot or taracikla fills it.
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
            // These pickers are set to the current time and then overwritten by the stored dates
            // further down. textBox3 keeps the current time.
            dateTimePicker1.Value = DateTime.Now;
            dateTimePicker3.Value = DateTime.Now;
            textBox3.Text = DateTime.Now.ToShortTimeString();
            // These three columns are added unbound after the DataSource is set, so they hold only
            // the values written into them by the loop below.
            dt_gv.Columns.Add("iskonto_tutari", "iskonto_tutari");
            dt_gv.Columns.Add("iskonto_tutari1", "iskonto_tutari1");
            dt_gv.Columns.Add("iskonto_tutari2", "iskonto_tutari2");
            // These class-level accumulators are reset before the line loop adds to them, so
            // values left over from earlier do not carry into the sums.
            iskonto_tutar_genel = 0;
            kdv_0_kalem = 0;
            kdv_1_kalem = 0;
            kdv_8_kalem = 0;
            kdv_18_kalem = 0;
            otv_tutar = 0;
            otv_tut = 0;
            // An unparseable ftarih throws here, while an invalid itarih or vtarih falls back to
            // the current time.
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
            // The value "V" marks that otv is on. It controls the per-line otv step, the
            // otv_tutari column and the display order of the columns.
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
            // topl is the running otv total over all lines. It is later added to the grand total.
            decimal topl = 0;
            for (int i = 0; i < dt_gv.Rows.Count; i++)
            {
                if (otvvarmi == "V")
                {
                    decimal otvtop;
                    otvtop = 0;
                    // A stock otv value is used only when its string is longer than one character,
                    // so a value such as "0" is skipped. The line's otv is the per-unit value
                    // times miktart, rounded to 2 places: for example 2.50 times 4 gives 10.00.
                    // otv_tutar keeps the running sum and otv_tut keeps the last line's amount.
                    stokotv_dt = _evvotia_db.stokotv(dt_gv.Rows[i].Cells["malkod"].Value.ToString());
                    if (stokotv_dt.Rows[0]["otv"].ToString().Length > 1)
                    {
                        otvtop = Math.Round(Convert.ToDecimal(stokotv_dt.Rows[0]["otv"].ToString()) * Convert.ToDecimal(dt_gv.Rows[i].Cells["miktart"].Value.ToString()), 2);
                        topl += otvtop;
                        otv_tutar = topl;
                        dt_gv.Rows[i].Cells["otv_tutari"].Value = otvtop.ToString("#,##0.00");
                        otv_tut = otvtop;
                    }

                }
                // The tutar value has kdv included, so dividing by 1 plus rate/100 removes it. For
                // example, tutar 120 at kdv 20 gives haric_tutar 100.
                tutar = decimal.Parse(dt_gv.Rows[i].Cells["tutar"].Value.ToString());
                haric_tutar = tutar / (1 + decimal.Parse(dt_gv.Rows[i].Cells["kdv"].Value.ToString())*(0.01m));
                genel += haric_tutar;
                // The three discounts cascade. iskonto is a percentage of haric_tutar, isk2 a
                // percentage of what remains, and isk3 a percentage of what remains after both.
                // For example, 100 with iskonto 10 and isk2 5 gives 10 + 4.50 = 14.50. Only the
                // second and third discounts are rounded.
                iskonto_tutar = haric_tutar / 100 * decimal.Parse(dt_gv.Rows[i].Cells["iskonto"].Value.ToString());
                iskonto_tutar1 = 0;
                iskonto_tutar2 = 0;
                if (decimal.Parse(dt_gv.Rows[i].Cells["isk2"].Value.ToString()) > 0)
                {
                    iskonto_tutar1 = Math.Round((haric_tutar - iskonto_tutar) / 100 * decimal.Parse(dt_gv.Rows[i].Cells["isk2"].Value.ToString()), 2);
                }
                if (decimal.Parse(dt_gv.Rows[i].Cells["isk3"].Value.ToString()) > 0)
                {
                    iskonto_tutar2 = Math.Round((haric_tutar - iskonto_tutar - iskonto_tutar1) / 100 * decimal.Parse(dt_gv.Rows[i].Cells["isk3"].Value.ToString()), 2);

                }
                // The cell stores the line's discount as a formatted string, while
                // iskonto_tutar_genel adds up the unformatted values.
                dt_gv.Rows[i].Cells["iskonto_tutari"].Value = (iskonto_tutar + iskonto_tutar1 + iskonto_tutar2).ToString("#,##0.00");
                iskonto_tutar_genel = iskonto_tutar_genel + iskonto_tutar + iskonto_tutar1 + iskonto_tutar2;
                // The haric_tutar cell is replaced by bfiyat times miktart, which is separate from
                // the haric_tutar variable above. kdv_tutari is tutar minus that cell, and it is
                // replaced when there is a discount. For example, bfiyat 50, quantity 2, discount
                // 14.50 and kdv 20 give (100 − 14.50) × 0.20 = 17.10.
                dt_gv.Rows[i].Cells["haric_tutar"].Value = Convert.ToDecimal(dt_gv.Rows[i].Cells["bfiyat"].Value) * Convert.ToDecimal(dt_gv.Rows[i].Cells["miktart"].Value);
                dt_gv.Rows[i].Cells["kdv_tutari"].Value = Convert.ToDecimal(dt_gv.Rows[i].Cells["tutar"].Value) - Convert.ToDecimal(dt_gv.Rows[i].Cells["haric_tutar"].Value);
                if ((iskonto_tutar + iskonto_tutar1 + iskonto_tutar2) > 0)
                {
                    dt_gv.Rows[i].Cells["kdv_tutari"].Value = (Convert.ToDecimal(dt_gv.Rows[i].Cells["haric_tutar"].Value) - (iskonto_tutar + iskonto_tutar1 + iskonto_tutar2)) * Convert.ToDecimal(dt_gv.Rows[i].Cells["kdv"].Value) / 100;
                }
                // The net base (the cell's haric_tutar minus the discount) is added to a bucket by
                // rate: rate 1 goes to kdv_1_kalem, 10 to kdv_8_kalem, 20 to kdv_18_kalem and 0 to
                // kdv_0_kalem. Lines at any other rate are added to no bucket.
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
            // The three kdv amounts come from positions 0, 1 and 2 of kdv_detay, not from the
            // kdv_tutari cells of the grid.
            kdv_1 = decimal.Parse(kdv_detay[0].ToString());
            kdv_8 = decimal.Parse(kdv_detay[1].ToString());
            kdv_18 = decimal.Parse(kdv_detay[2].ToString());
            tkTut = genel.ToString();
            // In tuf mode, kdv_1 becomes ttut × shr / 100. For example, ttut 1000 with shr 8 gives
            // kdv_1 80 and tkTut 1080. In srk mode, kdv_8 is also ttut × stko / 100, so stko 1
            // adds 10 more and tkTut becomes 1090.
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
            // When otv is on, the otv column is placed between kdv and kdv_tutari, and haric_tutar
            // moves to position 11.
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
            // The four bucket totals are appended in the order rate 1, 10, 20, 0.
            kdv_oransal_tutar.Add(kdv_1_kalem);
            kdv_oransal_tutar.Add(kdv_8_kalem);
            kdv_oransal_tutar.Add(kdv_18_kalem);
            kdv_oransal_tutar.Add(kdv_0_kalem);

            // The total is genel minus all discounts plus the three kdv amounts. For example, 100
            // − 14.50 + 17.10 = 102.60.
            genel_toplam = genel;
            kdv_toplam = kdv_1 + kdv_8 + kdv_18;
            kdv_1_txt.Text = kdv_1.ToString("#,##0.00");
            kdv_8_txt.Text = kdv_8.ToString("#,##0.00");
            kdv_18_txt.Text = kdv_18.ToString("#,##0.00");
            otv_textbox.Text =Math.Round(topl, 2).ToString();
            toplam_tutar = genel - iskonto_tutar_genel + kdv_toplam;
            toplam_tutar_txt.Text = toplam_tutar.ToString("#,##0.00");
            genel_toplam_txt.Text = genel_toplam.ToString("#,##0.00");
            // A positive otv total is added both to the displayed total and to the toplam_tutar
            // field.
            if (topl > 0)
            {
                decimal sonuc = toplam_tutar;
                sonuc = sonuc + decimal.Parse(topl.ToString());
                toplam_tutar_txt.Text = sonuc.ToString("#,##0.00");
                toplam_tutar += decimal.Parse(topl.ToString());
            }
            iskonto_toplami_txt.Text = iskonto_tutar_genel.ToString("#,##0.00");
            // When the first line has a positive byn, its tvk is subtracted from the total, and
            // the beyan controls are shown with byn and tvk.
            if (decimal.Parse(dt_gv.Rows[0].Cells["byn"].Value.ToString()) > 0)
            {
                tvk = decimal.Parse(dt_gv.Rows[0].Cells["tvk"].Value.ToString());
                byn = decimal.Parse(dt_gv.Rows[0].Cells["byn"].Value.ToString());
                toplam_tutar -= decimal.Parse(dt_gv.Rows[0].Cells["tvk"].Value.ToString());
                toplam_tutar_txt.Text = toplam_tutar.ToString("#,##0.00");
                label28.Visible = true;
                beyan_txt.Visible = true;
                beyan_txt.Text = byn.ToString("#,##0.00");
                tvk_txt.Text = tvk.ToString("#,##0.00");
            }

            // These two calls come only after every total and customer field above has been set.
            yaziyeni();
            yenile();
            // ddyyll collects the proposed document number. It stays empty if no numbering branch
            // below runs.
            string ddyyll = "";
            // The + needs at least one digit, so an empty tax number also fails this check, shows
            // the message and hides the send button.
            Regex regex = new Regex("^[0-9]+$");

            bool answer = regex.IsMatch(target_tcvkn_txt.Text, 0);
            if (answer == false)
            {
                MessageBox.Show("T.C KİMLİK NO VEYA VERGİ NO HARF İÇEREMEZ. EVVOTIA MÜŞTERİ BİLGİLERİ KISMINDAN MÜŞTERİ T.C NO DÜZELTİNİZ.");
                fatura_bildir_btn.Visible = false;
            }
            else
            {
                // Only lengths 10 and 11 go on to the service lookup. Any other length is replaced
                // from the customer record without being checked again. With no customer row, both
                // send buttons are hidden.
                if (target_tcvkn_txt.Text.Length < 10 || target_tcvkn_txt.Text.Length > 11)
                {
                    if (musDetay_dt.Rows.Count > 0)
                    {
                        target_tcvkn_txt.Text = musDetay_dt.Rows[0]["vno"].ToString();
                        vergi_d_txt.Text = musDetay_dt.Rows[0]["vd"].ToString();
                    }
                    else
                    {
                        MessageBox.Show("GEÇERSİZ TC NO");
                        fatura_bildir_btn.Visible = false;

                        button1.Visible = false;
                    }
                }
                else
                {
                    // The OperationContextScope attaches the Authorization bearer header to
                    // outgoing calls made inside this using block, taking the token from
                    // evvotia_fat.tokenn.
                    HizliServiceClient client = new HizliServiceClient();
                    using (OperationContextScope scope = new OperationContextScope(client.InnerChannel))
                    {
                        HttpRequestMessageProperty property = new HttpRequestMessageProperty();
                        property.Headers.Add("Authorization", "Bearer " + evvotia_fat.tokenn);
                        OperationContext.Current.OutgoingMessageProperties[HttpRequestMessageProperty.Name] = property;
                        // The number is looked up with arguments 1 and "PK". fam is set to "1" on
                        // success and "2" otherwise.
                        GibUserList b = client.GetGibUserList(1, "PK", target_tcvkn_txt.Text);
                        if (b.IsSucceeded)
                        {
                            fam = "1";
                            dataGridView1.DataSource = b.gibUserLists;
                            // Each result row overwrites unvan_txt, so the last row's Title is the
                            // one that stays. Every Alias is added to urn_cb.
                            for (int i = 0; i <= (dataGridView1.RowCount - 1); i++)
                            {
                                unvan_txt.Text = dataGridView1.Rows[i].Cells["Title"].Value.ToString();
                                urn_cb.Items.Add(dataGridView1.Rows[i].Cells["Alias"].Value.ToString());
                            }
                            if (urn_cb.Items.Count > 0)
                            {
                                // With no stored 16-character number outside update mode, the next
                                // counter is ead_sayac + 1, padded with zeros to 9 digits. For
                                // example, a count of 41 becomes 42, which gives 7 zeros and then
                                // the prefix from ead_seri() plus 000000042.
                                if (fat_guncelle == false)
                                {
                                    efatvarmi_dt = _evvotia_db.fatvarmi(dt_gv.Rows[0].Cells["fatno"].Value.ToString());
                                    if (efatvarmi_dt.Rows[0]["efat_fat_no"].ToString().Length != 16)
                                    {
                                        belgen = double.Parse(ead_seri_dt.Rows[0]["ead_sayac"].ToString()) + 1;


                                        for (int i = 0; i < 9 - belgen.ToString().Length; i++)
                                        {
                                            ddyyll += "0";
                                        }
                                        ddyyll = _evvotia_db.ead_seri() + ddyyll + belgen.ToString();
                                    }
                                }
                                // Removing the first scenario item shifts every later index, so
                                // SelectedIndex 2 here points to a different entry than 2 would on
                                // the full list.
                                senaryo_cb.Items.RemoveAt(0);
                                urn_cb.SelectedIndex = 0;
                                if (otoyedek_dt.Rows[0]["tuf"].ToString() == "-1" || otoyedek_dt.Rows[0]["srk"].ToString() == "-1")
                                {
                                    senaryo_cb.SelectedIndex = 2;
                                }
                                gonderim_sekli_cb.Enabled = false;
                                pk_code = urn_cb.SelectedItem.ToString();
                            }
                            else
                            {
                                // With no alias, the alias and scenario choices are locked, e-mail
                                // becomes editable, the delivery method becomes selectable, and
                                // pk_code is emptied.
                                senaryo_cb.SelectedIndex = 0;
                                if (otoyedek_dt.Rows[0]["tuf"].ToString() == "-1" || otoyedek_dt.Rows[0]["srk"].ToString() == "-1")
                                {
                                    senaryo_cb.SelectedIndex = 3;
                                }
                                urn_cb.Enabled = false;
                                senaryo_cb.Enabled = false;
                                eposta_txt.ReadOnly = false;
                                gonderim_sekli_cb.Enabled = true;
                                pk_code = "";
                            }
                        }
                        else
                        {
                            fam = "2";
                            if (fat_guncelle == false)
                            {
                                efatvarmi_dt = _evvotia_db.fatvarmi(dt_gv.Rows[0].Cells["fatno"].Value.ToString());
                                if (efatvarmi_dt.Rows[0]["efat_fat_no"].ToString().Length != 16)
                                {
                                    belgen = double.Parse(ead_seri_dt.Rows[0]["ead_sayac"].ToString()) + 1;
                                    for (int i = 0; i < 9 - belgen.ToString().Length; i++)
                                    {
                                        ddyyll += "0";
                                    }
                                    ddyyll = _evvotia_db.ead_seri() + ddyyll + belgen.ToString(); ;
                                }
                            }
                            // Unlike the success path, no scenario item has been removed here, so
                            // index 8 refers to the full list.
                            senaryo_cb.SelectedIndex = 8;
                        }

                        // New invoices show the proposed number, disable single send and SMS, and
                        // set smd to "1". Updates disable the report button and set smd to "0".
                        if (fat_guncelle == false)
                        {
                            tekgonder_btn.Enabled = false;
                            fatura_no_txt.Text = ddyyll;
                            sms_buton.Enabled = false;
                            smd = "1";
                        }
                        else
                        {
                            fatura_bildir_btn.Enabled = false;
                            smd = "0";
                        }
                    }
                    // The formatted totals are compared as strings. An equal pair, a zero kdv sum
                    // or any zero-rate base selects index 0 in ist1 and type index 8, as does a
                    // positive tvk.
                    if (((genel_toplam_txt.Text == toplam_tutar_txt.Text) || (kdv_1 + kdv_8 + kdv_18) == 0) || (kdv_0_kalem != 0))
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

            // This check is repeated outside the tax-number branch, so it also applies when
            // validation failed.
            if (genel_toplam_txt.Text == toplam_tutar_txt.Text)
            {
                ist1_cb.SelectedIndex = 0;
                faturatip_cb.SelectedIndex = 8;
            }

            // When fcn is on and the first line has an onk code, numbering comes from tnm_dt
            // instead of ead_seri_dt. Scenario index 0 uses the eas counter, characters 3 to 6 of
            // ear_seri() and eak. Any other index uses ons, efat_seri() and onk. Substring(3, 4)
            // needs a series of at least 7 characters.
            if (otoyedek_dt.Rows[0]["fcn"].ToString() == "-1")
            {
                if (dt_gv.Rows[0].Cells["onk"].Value.ToString() != "")
                {
                    string seria;
                    string kodd = "";
                    tnm_dt = _evvotia_db.tnmBilgi(dt_gv.Rows[0].Cells["onk"].Value.ToString());

                    if (senaryo_cb.SelectedIndex == 0)
                    {
                        belgenoo = double.Parse(tnm_dt.Rows[0]["eas"].ToString()) + 1;
                        seria = _evvotia_db.ear_seri().Substring(3, 4);
                        kodd = tnm_dt.Rows[0]["eak"].ToString();
                    }
                    else
                    {
                        belgenoo = double.Parse(tnm_dt.Rows[0]["ons"].ToString()) + 1;
                        seria = _evvotia_db.efat_seri().Substring(3, 4);
                        kodd = tnm_dt.Rows[0]["onk"].ToString();
                    }

                    // The number is the code, plus the 4-character series, plus the counter padded
                    // to 9 digits. For example, ons 99 gives 000000100 after the series. This
                    // replaces any ddyyll from the service branch and sets ond to "B" and onkk.
                    if (fat_guncelle == false)
                    {
                        efatvarmi_dt = _evvotia_db.fatvarmi(textBox1.Text);
                        if (efatvarmi_dt.Rows[0]["efat_fat_no"].ToString().Length != 16)
                        {
                            ddyyll = "";
                            for (int i = 0; i < 9 - belgenoo.ToString().Length; i++)
                            {
                                ddyyll += "0";
                            }
                            ddyyll = kodd + seria + ddyyll + belgenoo.ToString(); ;
                            ond = "B";
                            onkk = kodd;
                        }
                    }
                }
                // A stored 16-character number takes precedence. Otherwise the box shows ddyyll,
                // which may come from either numbering path or still be empty.
                efatvarmi_dt = _evvotia_db.fatvarmi(textBox1.Text);
                if (efatvarmi_dt.Rows[0]["efat_fat_no"].ToString().Length != 16)
                {
                    fatura_no_txt.Text = ddyyll;
                }
                else
                {
                    fatura_no_txt.Text = efatvarmi_dt.Rows[0]["efat_fat_no"].ToString();
                }
            }
            else
            {
                // With fcn off, only a stored 16-character number is shown. Otherwise the box
                // keeps what the service branch put there.
                efatvarmi_dt = _evvotia_db.fatvarmi(dt_gv.Rows[0].Cells["fatno"].Value.ToString());
                if (efatvarmi_dt.Rows[0]["efat_fat_no"].ToString().Length == 16)
                {
                    fatura_no_txt.Text = efatvarmi_dt.Rows[0]["efat_fat_no"].ToString();
                }

            }

            // These final assignments override every earlier choice for both combo boxes, and each
            // list needs at least nine items.
            senaryo_cb.SelectedIndex = 8;
            faturatip_cb.SelectedIndex = 8;
        }
    }
}
