/*
 * Prepares an invoice for sending when the form loads. It reads the invoice lines, customer or
 * firm details and setting flags through _evvotia_db, binds the lines to dt_gv, and computes
 * per-line net amounts, cascading discounts, tax and optional otv. The results go into form fields
 * and text boxes. The recipient's ID number is then checked and, when it is 10–11 digits, sent to
 * a remote service; the reply picks the scenario and which counter builds the document number.
 * Steps depend on order: grid columns are added before the line loop, totals are set before
 * yaziyeni and yenile, and text totals are compared after formatting.
 */
namespace renratia
{
    public partial class sendInvoice : System.Windows.Forms.Form
    {
        /// <summary>
        /// Needs at least one row in satir_dt, otoyedek_dt and dt_gv, because their first rows are
        /// read without a count check.
        /// </summary>
        private void sendInvoice_Load(object sender, System.EventArgs e)
        {
            System.Drawing.Rectangle currentScreen = new System.Drawing.Rectangle();
            // GetBounds returns the bounds of the screen holding the empty rectangle at the
            // origin.
            currentScreen = System.Windows.Forms.Screen.GetBounds(currentScreen);
            // Scale factors are screen size divided by mgen and myuk. For example, with a
            // 1920-pixel-wide screen and mgen of 1280, controls grow horizontally by 1.5.
            float scaleX = (float)currentScreen.Width / mgen;
            float scaleY = (float)currentScreen.Height / myuk;
            System.Drawing.SizeF size = new System.Drawing.SizeF(scaleX, scaleY);
            Scale(size);

            // Running sum of every line's amount with tax removed. It becomes genel_toplam and
            // tkTut.
            decimal ta = 0;

            fatura_no_txt.ReadOnly = true;
            KeyPreview = true;
            textBox10.ReadOnly = false;
            faturatip_cb.Text = "SATIS";
            if (fat_guncelle)
            {
                label1.Text = "E-FATURA GÜNCELLEME İŞLEMİ";
            }

            // "FS" loads the firm record into firma_dt. Any other musNo loads the customer record
            // into musDetay_dt, and the other table is left as it was.
            if (musNo == "FS")
            {
                firma_dt = _evvotia_db.firmaBilgileri(fad);
            }
            else if (musNo != "FS")
            {
                musDetay_dt = _evvotia_db.musteriBilgileri(musNo);
            }

            smsDetay_dt = _evvotia_db.smsBilgileri();
            sirketDetay_dt = _evvotia_db.sBilgileri();
            satir_dt = _evvotia_db.efat_satir();
            efat_seri_dt = _evvotia_db.efat_serilistele();
            ear_seri_dt = _evvotia_db.ear_serilistele();

            otoyedek_dt = _evvotia_db.otoyedek();
            _evvotia_db.olusturtvk();
            _evvotia_db.olusturtvk_g();
            _evvotia_db.olusturrb();

            gonderim_sekli_cb.SelectedIndex = 0;

            // Each flag in these settings rows is tested against the text "-1". Any other value,
            // including empty, leaves the option off. Here r1–r6 turn the six header labels red
            // and b1–b6 make them bold.
            if (satir_dt.Rows[0]["r1"].ToString() == "-1")
                satir_1.ForeColor = System.Drawing.Color.Red;
            if (satir_dt.Rows[0]["r2"].ToString() == "-1")
                satir_2.ForeColor = System.Drawing.Color.Red;
            if (satir_dt.Rows[0]["r3"].ToString() == "-1")
                satir_3.ForeColor = System.Drawing.Color.Red;
            if (satir_dt.Rows[0]["r4"].ToString() == "-1")
                Satir_4.ForeColor = System.Drawing.Color.Red;
            if (satir_dt.Rows[0]["r5"].ToString() == "-1")
                Satir_5.ForeColor = System.Drawing.Color.Red;
            if (satir_dt.Rows[0]["r6"].ToString() == "-1")
                Satir_6.ForeColor = System.Drawing.Color.Red;

            if (satir_dt.Rows[0]["b1"].ToString() == "-1")
                satir_1.Font = new System.Drawing.Font(satir_1.Font, System.Drawing.FontStyle.Bold);
            if (satir_dt.Rows[0]["b2"].ToString() == "-1")
                satir_2.Font = new System.Drawing.Font(satir_2.Font, System.Drawing.FontStyle.Bold);
            if (satir_dt.Rows[0]["b3"].ToString() == "-1")
                satir_3.Font = new System.Drawing.Font(satir_3.Font, System.Drawing.FontStyle.Bold);
            if (satir_dt.Rows[0]["b4"].ToString() == "-1")
                Satir_4.Font = new System.Drawing.Font(Satir_4.Font, System.Drawing.FontStyle.Bold);
            if (satir_dt.Rows[0]["b5"].ToString() == "-1")
                Satir_5.Font = new System.Drawing.Font(Satir_5.Font, System.Drawing.FontStyle.Bold);
            if (satir_dt.Rows[0]["b6"].ToString() == "-1")
                Satir_6.Font = new System.Drawing.Font(Satir_6.Font, System.Drawing.FontStyle.Bold);

            // The label texts come from the first six columns of the same settings row, by
            // position rather than by name.
            satir_1.Text = satir_dt.Rows[0][0].ToString();
            satir_2.Text = satir_dt.Rows[0][1].ToString();
            satir_3.Text = satir_dt.Rows[0][2].ToString();
            Satir_4.Text = satir_dt.Rows[0][3].ToString();
            Satir_5.Text = satir_dt.Rows[0][4].ToString();
            Satir_6.Text = satir_dt.Rows[0][5].ToString();

            genel_toplam_txt.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            iskonto_toplami_txt.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            kdv_18_txt.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            kdv_1_txt.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            kdv_8_txt.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            toplam_tutar_txt.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;

            // When sfdk is on, dkur takes kur1 from the first rate row. With no rows, dkur keeps
            // its previous value.
            if (otoyedek_dt.Rows[0]["sfdk"].ToString() == "-1")
            {
                doviz_dt = _evvotia_db.doviz();
                if (doviz_dt.Rows.Count > 0)
                {
                    dkur = System.Convert.ToDecimal(doviz_dt.Rows[0]["kur1"].ToString());
                }
            }

            // With oyz on, the title and ID boxes become editable so the recipient can be
            // corrected by hand.
            if (otoyedek_dt.Rows[0]["oyz"].ToString() == "-1")
            {
                oyz = "1";
                unvan_txt.ReadOnly = false;
                target_tcvkn_txt.ReadOnly = false;
            }
            else
            {
                oyz = "0";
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
                // The same otv flag later adds the otv_tutari column and shows the otv total box.
                button4.Visible = true;
            }

            // "tuf" is tested before "srk", so when both are on only the "tuf" branch applies. The
            // same precedence repeats further down.
            if (otoyedek_dt.Rows[0]["tuf"].ToString() == "-1")
            {
                fdrm = "Tüccar";
                // decimal.Parse uses the current culture, so shr and stko must be stored in that
                // culture's number format.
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

            for (int x = 0; x < musDetay_dt.Columns.Count; x++)
            {
                if (musDetay_dt.Rows.Count > 0)
                {
                    // Replaces placeholder values in the first customer row with empty text, so
                    // they are not shown as phone, fax or e-mail. On an empty table the inner
                    // check skips every column.
                    if (musDetay_dt.Rows[0][x].ToString() == "YOK" || musDetay_dt.Rows[0][x].ToString() == "0-___-___ __ __")
                    {
                        musDetay_dt.Rows[0][x] = "";
                    }
                }
            }

            // textBox1.Text is the invoice key that faturaDetay and two of the later fatvarmi
            // lookups also use.
            kdv_detay = _evvotia_db.kdv_detay(textBox1.Text);

            // Empty rate entries become "0" so the decimal.Parse calls below do not throw.
            // Those calls need at least three entries.
            for (int v = 0; v < kdv_detay.Count; v++)
            {
                if (kdv_detay[v] == "")
                {
                    kdv_detay[v] = "0";
                }
            }

            // The data source is cleared first because Rows.Clear on a bound DataGridView throws
            // an InvalidOperationException.
            dt_gv.DataSource = null;
            dt_gv.Rows.Clear();
            dt_gv.DataSource = _evvotia_db.faturaDetay(textBox1.Text);

            tvk_dg.DataSource = null;
            tvk_dg.Rows.Clear();
            tvk_dg.DataSource = _evvotia_db.tvk();

            ist2_cb.Items.Clear();
            // RowCount - 1 leaves out the last row, which is the new-row line when the grid allows
            // adding rows.
            for (int u = 0; u < tvk_dg.RowCount - 1; u++)
            {
                ist2_cb.Items.Add(tvk_dg.Rows[u].Cells["ad"].Value.ToString());
            }

            irsaliyeno_txt.Text = irs_no;

            // "yok" and "0" count as no delivery-note number and are shown as blank.
            if (irsaliyeno_txt.Text == "yok" || irsaliyeno_txt.Text == "0")
            {
                irsaliyeno_txt.Text = "";
            }
            // Header fields come from the first invoice line, since every line of one invoice
            // carries the same customer columns.
            eposta_txt.Text = dt_gv.Rows[0].Cells["eposta"].Value.ToString();
            target_tcvkn_txt.Text = dt_gv.Rows[0].Cells["vno"].Value.ToString();
            unvan_txt.Text = dt_gv.Rows[0].Cells["mad"].Value.ToString() + " " + dt_gv.Rows[0].Cells["soyad"].Value.ToString();
            vergi_d_txt.Text = dt_gv.Rows[0].Cells["vd"].Value.ToString();

            // When adres is set, it is shown with ilce appended. Otherwise ilce alone is shown,
            // unless it holds one of the placeholder texts, in which case adres_txt is left
            // unchanged.
            if (dt_gv.Rows[0].Cells["adres"].Value.ToString() != "YOK" && dt_gv.Rows[0].Cells["adres"].Value.ToString() != "yok")
            {
                adres_txt.Text = dt_gv.Rows[0].Cells["adres"].Value.ToString() + " " + dt_gv.Rows[0].Cells["ilce"].Value.ToString();
            }
            else if (dt_gv.Rows[0].Cells["ilce"].Value.ToString() != "Text54" && dt_gv.Rows[0].Cells["ilce"].Value.ToString() != "YOK" && dt_gv.Rows[0].Cells["ilce"].Value.ToString() != "yok")
            {
                adres_txt.Text = dt_gv.Rows[0].Cells["ilce"].Value.ToString();
            }

            ettnn = dt_gv.Rows[0].Cells["efat_zarf"].Value.ToString();
            acikla = dt_gv.Rows[0].Cells["acikla"].Value.ToString();

            if (musNo == "FS")
            {
                if (firma_dt.Rows.Count > 0)
                {
                    sehir = firma_dt.Rows[0]["firsehir"].ToString();
                    telefon_nu_txt.Text = firma_dt.Rows[0]["firtlf"].ToString();
                    fax_txt.Text = firma_dt.Rows[0]["firfax"].ToString();
                    // E-mail falls back to the firm or customer record only when the invoice line
                    // gave none.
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

            // Pickers 1 and 3 are overwritten below with dates from the invoice. textBox3 keeps
            // the current time.
            dateTimePicker1.Value = System.DateTime.Now;
            dateTimePicker3.Value = System.DateTime.Now;
            textBox3.Text = System.DateTime.Now.ToShortTimeString();

            // Unbound columns that the line loop fills. The accumulators are fields added to with
            // +=, so they are zeroed here before the loop.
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

            // An unparsable ftarih throws and ends the load. itarih and vtarih fall back to the
            // current time on any exception, including a null cell.
            starih = System.DateTime.Parse(dt_gv.Rows[0].Cells["ftarih"].Value.ToString());

            try
            {
                itarih = System.DateTime.Parse(dt_gv.Rows[0].Cells["itarih"].Value.ToString());
            }
            catch
            {
                itarih = System.DateTime.Now;
            }

            try
            {
                vtarih = System.DateTime.Parse(dt_gv.Rows[0].Cells["vtarih"].Value.ToString());
            }
            catch
            {
                vtarih = System.DateTime.Now;
            }

            dateTimePicker1.Value = starih;
            dateTimePicker2.Value = vtarih;
            dateTimePicker3.Value = itarih;
            dfatNo = fatNo;
            // A local copy of the otv flag: "V" turns on per-line otv, and "Y" leaves it off.
            System.String otv = "Y";

            if (otoyedek_dt.Rows[0]["otv"].ToString() == "-1")
            {
                otv = "V";
                dt_gv.Columns.Add("otv_tutari", "otv_tutari");
            }

            dt_gv.Columns.Add("haric_tutar", "haric_tutar");
            dt_gv.Columns["haric_tutar"].DefaultCellStyle.Format = "#,##0.00";
            dt_gv.Columns.Add("kdv_tutari", "kdv_tutari");
            // DefaultCellStyle.Format only affects cells holding numbers. haric_tutar and
            // kdv_tutari are stored as decimals, so it applies to them.
            dt_gv.Columns["kdv_tutari"].DefaultCellStyle.Format = "#,#0.00";

            decimal otv_sum = 0;

            lsk = dt_gv.Rows.Count;
            for (int i = 0; i < dt_gv.Rows.Count; i++)
            {
                // islkod must have at least as many slots as the grid has rows.
                islkod[i] = dt_gv.Rows[i].Cells["islemkod"].Value.ToString();
                if (otv == "V")
                {
                    decimal otv_hesap = 0;
                    stokotv_dt = _evvotia_db.stokotv(dt_gv.Rows[i].Cells["malkod"].Value.ToString());
                    // A stock otv value of a single character, such as "0", is skipped. Longer
                    // values give otv = round(otv × quantity, 2); for example, 2.50 × 4 = 10.00.
                    // otv_tut holds the last line's amount and otv_tutar the running total.
                    if (stokotv_dt.Rows[0]["otv"].ToString().Length > 1)
                    {
                        otv_hesap = System.Math.Round(System.Convert.ToDecimal(stokotv_dt.Rows[0]["otv"].ToString()) * System.Convert.ToDecimal(dt_gv.Rows[i].Cells["miktart"].Value.ToString()), 2);
                        otv_sum += otv_hesap;
                        otv_tutar = otv_sum;
                        dt_gv.Rows[i].Cells["otv_tutari"].Value = otv_hesap.ToString("#,##0.00");
                        otv_tut = otv_hesap;
                    }
                }

                tutar = decimal.Parse(dt_gv.Rows[i].Cells["tutar"].Value.ToString());
                // Removes tax from the line total. For example, a total of 120 at a rate of 20
                // gives 120 / 1.20 = 100.
                haric_tutar = tutar / (decimal.One + decimal.Parse(dt_gv.Rows[i].Cells["kdv"].Value.ToString()) * System.Convert.ToDecimal(0.01));

                ta += haric_tutar;
                // The discounts cascade, each taken from what the previous ones left. On 100 with
                // rates 10, 5 and 2: the first is 10 (not rounded), the second is 90 × 5% = 4.50,
                // and the third is 85.50 × 2% = 1.71.
                iskonto_tutar = haric_tutar / 100 * decimal.Parse(dt_gv.Rows[i].Cells["iskonto"].Value.ToString());
                // Reset for each line so a second or third discount from an earlier line is not
                // carried over.
                iskonto_tutar1 = 0;
                iskonto_tutar2 = 0;

                if (decimal.Parse(dt_gv.Rows[i].Cells["isk2"].Value.ToString()) > decimal.Zero)
                {
                    iskonto_tutar1 = System.Math.Round((haric_tutar - iskonto_tutar) / 100 * decimal.Parse(dt_gv.Rows[i].Cells["isk2"].Value.ToString()), 2);
                }
                if (decimal.Parse(dt_gv.Rows[i].Cells["isk3"].Value.ToString()) > decimal.Zero)
                {
                    iskonto_tutar2 = System.Math.Round((haric_tutar - iskonto_tutar - iskonto_tutar1) / 100 * decimal.Parse(dt_gv.Rows[i].Cells["isk3"].Value.ToString()), 2);
                }

                // Stored as formatted text, so the later Convert.ToDecimal reads it back in the
                // current culture. With the example above it holds 16.21.
                dt_gv.Rows[i].Cells["iskonto_tutari"].Value = (iskonto_tutar + iskonto_tutar1 + iskonto_tutar2).ToString("#,##0.00");
                iskonto_tutar_genel += iskonto_tutar + iskonto_tutar1 + iskonto_tutar2;
                // The cell is recomputed as bfiyat × miktart, separately from the haric_tutar
                // variable used for ta and the discounts. For example, 25 × 4 = 100.
                dt_gv.Rows[i].Cells["haric_tutar"].Value = System.Convert.ToDecimal(dt_gv.Rows[i].Cells["bfiyat"].Value) * System.Convert.ToDecimal(dt_gv.Rows[i].Cells["miktart"].Value);

                // Tax is the line total minus the cell's net amount, for example 120 − 100 = 20.
                // When any discount exists, it becomes (net − discount) × rate / 100 instead; for
                // example, (100 − 16.21) × 20 / 100 = 16.758.
                dt_gv.Rows[i].Cells["kdv_tutari"].Value = System.Convert.ToDecimal(dt_gv.Rows[i].Cells["tutar"].Value) - System.Convert.ToDecimal(dt_gv.Rows[i].Cells["haric_tutar"].Value);

                if (iskonto_tutar + iskonto_tutar1 + iskonto_tutar2 > decimal.Zero)
                {
                    dt_gv.Rows[i].Cells["kdv_tutari"].Value = (System.Convert.ToDecimal(dt_gv.Rows[i].Cells["haric_tutar"].Value) - (iskonto_tutar + iskonto_tutar1 + iskonto_tutar2)) * System.Convert.ToDecimal(dt_gv.Rows[i].Cells["kdv"].Value) / 100;
                }

                // Each line's net after discount is added to a bucket by rate: 1 to kdv_1_kalem,
                // 10 to kdv_8_kalem, 20 to kdv_18_kalem and 0 to kdv_0_kalem. A line at any other
                // rate is added to no bucket.
                if (System.Convert.ToDecimal(dt_gv.Rows[i].Cells["kdv"].Value) == decimal.One)
                {
                    if (System.Convert.ToDecimal(dt_gv.Rows[i].Cells["iskonto_tutari"].Value) > decimal.Zero)
                    {
                        kdv_1_kalem += decimal.Parse(dt_gv.Rows[i].Cells["haric_tutar"].Value.ToString()) - System.Convert.ToDecimal(dt_gv.Rows[i].Cells["iskonto_tutari"].Value);
                    }
                    else
                    {
                        kdv_1_kalem += decimal.Parse(dt_gv.Rows[i].Cells["haric_tutar"].Value.ToString());
                    }
                }
                else if (System.Convert.ToDecimal(dt_gv.Rows[i].Cells["kdv"].Value) == 10)
                {
                    if (System.Convert.ToDecimal(dt_gv.Rows[i].Cells["iskonto_tutari"].Value) > decimal.Zero)
                    {
                        kdv_8_kalem += decimal.Parse(dt_gv.Rows[i].Cells["haric_tutar"].Value.ToString()) - System.Convert.ToDecimal(dt_gv.Rows[i].Cells["iskonto_tutari"].Value);
                    }
                    else
                    {
                        kdv_8_kalem += decimal.Parse(dt_gv.Rows[i].Cells["haric_tutar"].Value.ToString());
                    }
                }
                else if (System.Convert.ToDecimal(dt_gv.Rows[i].Cells["kdv"].Value) == 20)
                {
                    if (System.Convert.ToDecimal(dt_gv.Rows[i].Cells["iskonto_tutari"].Value) > decimal.Zero)
                    {
                        kdv_18_kalem += decimal.Parse(dt_gv.Rows[i].Cells["haric_tutar"].Value.ToString()) - System.Convert.ToDecimal(dt_gv.Rows[i].Cells["iskonto_tutari"].Value);
                    }
                    else
                    {
                        kdv_18_kalem += decimal.Parse(dt_gv.Rows[i].Cells["haric_tutar"].Value.ToString());
                    }
                }
                else if (System.Convert.ToDecimal(dt_gv.Rows[i].Cells["kdv"].Value) == decimal.Zero)
                {
                    if (System.Convert.ToDecimal(dt_gv.Rows[i].Cells["iskonto_tutari"].Value) > decimal.Zero)
                    {
                        kdv_0_kalem += decimal.Parse(dt_gv.Rows[i].Cells["haric_tutar"].Value.ToString()) - System.Convert.ToDecimal(dt_gv.Rows[i].Cells["iskonto_tutari"].Value);
                    }
                    else
                    {
                        kdv_0_kalem += decimal.Parse(dt_gv.Rows[i].Cells["haric_tutar"].Value.ToString());
                    }
                }
            }

            // The tax amounts shown come from kdv_detay, not from the grid's kdv_tutari cells.
            kdv_1 = decimal.Parse(kdv_detay[0].ToString());
            kdv_8 = decimal.Parse(kdv_detay[1].ToString());
            kdv_18 = decimal.Parse(kdv_detay[2].ToString());

            tkTut = ta.ToString();
            if (otoyedek_dt.Rows[0]["tuf"].ToString() == "-1")
            {
                // With tuf on, kdv_1 is shr percent of ttut. For example, ttut 1000 and shr 2 give
                // 20 and tkTut 1020. The rate-1 base is replaced by ttut.
                kdv_1 = System.Math.Round(decimal.Parse(ttut) * decimal.Parse(otoyedek_dt.Rows[0]["shr"].ToString()) / 100, 2);
                tkTut = (decimal.Parse(ttut) + kdv_1).ToString();
                kdv_1_kalem = decimal.Parse(ttut);
            }
            else if (otoyedek_dt.Rows[0]["srk"].ToString() == "-1")
            {
                // With srk on, both percentages apply to ttut. For example, 1000 with shr 2 and
                // stko 1 gives kdv_1 20, kdv_8 10 and tkTut 1030, and the rate-10 base becomes
                // ttut.
                kdv_1 = System.Math.Round(decimal.Parse(ttut) * decimal.Parse(otoyedek_dt.Rows[0]["shr"].ToString()) / 100, 2);
                kdv_8 = System.Math.Round(decimal.Parse(ttut) * decimal.Parse(otoyedek_dt.Rows[0]["stko"].ToString()) / 100, 2);
                tkTut = (decimal.Parse(ttut) + kdv_1 + kdv_8).ToString();
                kdv_8_kalem = decimal.Parse(ttut);
            }

            // With otv on, otv_tutari is placed before the tax and net columns, which each move
            // one place right.
            if (otv == "V")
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

                dt_gv.Columns["otv_tutari"].DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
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

            // Add appends after any entries already in the list. The four bases go in the order
            // rate 1, rate 10, rate 20, rate 0.
            kdv_oransal_tutar.Add(kdv_1_kalem);
            kdv_oransal_tutar.Add(kdv_8_kalem);
            kdv_oransal_tutar.Add(kdv_18_kalem);
            kdv_oransal_tutar.Add(kdv_0_kalem);

            genel_toplam = ta;
            // kdv_toplam sums the three tax amounts only. Lines at rate 0 add no tax.
            kdv_toplam = kdv_1 + kdv_8 + kdv_18;

            kdv_1_txt.Text = kdv_1.ToString("#,##0.00");
            kdv_8_txt.Text = kdv_8.ToString("#,##0.00");
            kdv_18_txt.Text = kdv_18.ToString("#,##0.00");
            otv_textbox.Text = System.Math.Round(otv_sum, 2).ToString();
            // Total = net sum − all discounts + tax. For example, 100 − 16.21 + 20 = 103.79.
            toplam_tutar = ta - iskonto_tutar_genel + kdv_toplam;
            toplam_tutar_txt.Text = toplam_tutar.ToString("#,##0.00");
            genel_toplam_txt.Text = genel_toplam.ToString("#,##0.00");

            if (otv_sum > decimal.Zero)
            {
                // The text box is rewritten, so the text comparisons below see the total
                // with excise included.
                decimal top_ = toplam_tutar + decimal.Parse(otv_sum.ToString());
                toplam_tutar_txt.Text = top_.ToString("#,##0.00");
                // decimal.Parse of otv_sum's own text yields the same value. This keeps
                // toplam_tutar in step with the box.
                toplam_tutar += decimal.Parse(otv_sum.ToString());
            }

            iskonto_toplami_txt.Text = iskonto_tutar_genel.ToString("#,##0.00");

            // Only the first row's "byn" and "tvk" count. When "byn" is zero, tvk keeps its
            // previous value, which the test below still reads.
            if (decimal.Parse(dt_gv.Rows[0].Cells["byn"].Value.ToString()) > 0)
            {
                tvk = decimal.Parse(dt_gv.Rows[0].Cells["tvk"].Value.ToString());
                byn = decimal.Parse(dt_gv.Rows[0].Cells["byn"].Value.ToString());
                // The first line's tvk is subtracted from the total shown. For example, 1000 − 50
                // = 950.
                toplam_tutar -= decimal.Parse(dt_gv.Rows[0].Cells["tvk"].Value.ToString());
                toplam_tutar_txt.Text = toplam_tutar.ToString("#,##0.00");
                label28.Visible = true;
                beyan_txt.Visible = true;
                beyan_txt.Text = byn.ToString("#,##0.00");
                tvk_txt.Text = tvk.ToString("#,##0.00");
            }

            // These run only after every total field and box above is set.
            yaziyeni();
            yenile();

            // Stays empty unless one of the numbering branches below builds it, and is then copied
            // to fatura_no_txt.
            System.String efsr = "";
            // Only digits pass this check. The 10–11 length check follows.
            System.Text.RegularExpressions.Regex r2 = new System.Text.RegularExpressions.Regex("^[0-9]+$");
            // An empty ID also fails this pattern, so it gives the same message and hides
            // fatura_bildir_btn.
            bool isMatch2 = r2.IsMatch(target_tcvkn_txt.Text, 0);
            if (isMatch2 == false)
            {
                System.Windows.Forms.MessageBox.Show("T.C KİMLİK NO VEYA VERGİ NO HARF İÇEREMEZ. EVVOTIA MÜŞTERİ BİLGİLERİ KISMINDAN MÜŞTERİ T.C NO DÜZELTİNİZ.");
                fatura_bildir_btn.Visible = false;
            }
            else
            {
                // A digit-only ID of the wrong length is replaced by the customer record's vno and
                // vd without checking it again. The remote query is then skipped for this load.
                if (target_tcvkn_txt.Text.Length < 10 || target_tcvkn_txt.Text.Length > 11)
                {
                    if (musDetay_dt.Rows.Count > 0)
                    {
                        target_tcvkn_txt.Text = musDetay_dt.Rows[0]["vno"].ToString();
                        vergi_d_txt.Text = musDetay_dt.Rows[0]["vd"].ToString();
                    }
                    else
                    {
                        System.Windows.Forms.MessageBox.Show("GEÇERSİZ TC NO");
                        fatura_bildir_btn.Visible = false;
                        button1.Visible = false;
                    }
                }
                else
                {
                    renratia.HizliService.HizliServiceClient client2 = new renratia.HizliService.HizliServiceClient();

                    // The scope makes OperationContext.Current belong to this client's channel.
                    // The Authorization header set on it is sent only with calls made inside the
                    // using block.
                    using (new System.ServiceModel.OperationContextScope(client2.InnerChannel))
                    {
                        System.ServiceModel.Channels.HttpRequestMessageProperty httpRequestMessageProperty = new System.ServiceModel.Channels.HttpRequestMessageProperty();
                        httpRequestMessageProperty.Headers.Add("Authorization", "Bearer " + evvotia_fat.tokenn);

                        System.ServiceModel.OperationContext gcs = System.ServiceModel.OperationContext.Current;
                        gcs.OutgoingMessageProperties[System.ServiceModel.Channels.HttpRequestMessageProperty.Name] = httpRequestMessageProperty;


                        renratia.HizliService.GibUserList gibUserList = client2.GetGibUserList(1, "PK", target_tcvkn_txt.Text);

                        // On success, fam is "1", every Alias fills urn_cb, and unvan_txt ends
                        // with the Title of the last row.
                        if (gibUserList.IsSucceeded)
                        {
                            fam = "1";
                            System.Windows.Forms.MessageBox.Show("Müşterinin PK Bilgileri Bulundu. Seçim Yapınız", "E-FATURA SEÇENEĞİ",
                            System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                            dataGridView1.DataSource = gibUserList.gibUserLists;

                            for (int i = 0; i <= dataGridView1.RowCount - 1; i++)
                            {
                                unvan_txt.Text = dataGridView1.Rows[i].Cells["Title"].Value.ToString();
                                urn_cb.Items.Add(dataGridView1.Rows[i].Cells["Alias"].Value.ToString());
                            }

                            if (urn_cb.Items.Count > 0)
                            {
                                if (!fat_guncelle)
                                {
                                    efatvarmi_dt = _evvotia_db.fatvarmi(dt_gv.Rows[0].Cells["fatno"].Value.ToString());

                                    // A stored number of exactly 16 characters counts as already
                                    // assigned, and no new one is built.
                                    if (!(efatvarmi_dt.Rows[0]["efat_fat_no"].ToString().Length == 16))
                                    {
                                        // The next number is the counter + 1, zero-padded to nine
                                        // digits, after the series prefix. For example, counter 41
                                        // gives 42, then "000000042" after the prefix returned by
                                        // ear_seri().
                                        belgen = double.Parse(ear_seri_dt.Rows[0]["efat_sayac"].ToString()) + 1;

                                        for (int j = 0; j < 9 - belgen.ToString().Length; j++)
                                        {
                                            efsr += "0";
                                        }
                                        efsr = _evvotia_db.ear_seri() + efsr + belgen.ToString();
                                    }
                                }
                                // Removing the first item shifts the others down. SelectedIndex 1,
                                // and 2 below, refer to the shortened list, which must still have
                                // that many items.
                                senaryo_cb.Items.RemoveAt(0);
                                senaryo_cb.SelectedIndex = 1;
                                urn_cb.SelectedIndex = 0;

                                if (otoyedek_dt.Rows[0]["tuf"].ToString() == "-1" || otoyedek_dt.Rows[0]["srk"].ToString() == "-1")
                                {
                                    senaryo_cb.SelectedIndex = 2;
                                }

                                gonderim_sekli_cb.Enabled = false;
                                // The first alias in the list becomes pk_code.
                                pk_code = urn_cb.SelectedItem.ToString();
                            }
                            else
                            {
                                // A successful query with no aliases builds no number, so efsr
                                // stays empty here. It also switches off alias and scenario choice
                                // and lets the user edit the e-mail and delivery method.
                                System.Windows.Forms.MessageBox.Show("Müşterinin GİB Sorgusu Bulunamadı. E-ARŞİV Üzeriden Fatura İşlenecektir.", "E-ARŞİV SEÇENEĞİ",
                                System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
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
                            if (!fat_guncelle)
                            {
                                efatvarmi_dt = _evvotia_db.fatvarmi(dt_gv.Rows[0].Cells["fatno"].Value.ToString());

                                if (!(efatvarmi_dt.Rows[0]["efat_fat_no"].ToString().Length == 16))
                                {
                                    // On a failed query the counter and prefix come from
                                    // efat_seri_dt and efat_seri(). The padding is the same as
                                    // above.
                                    belgen = double.Parse(efat_seri_dt.Rows[0]["efat_sayac"].ToString()) + 1;

                                    for (int j = 0; j < 9 - belgen.ToString().Length; j++)
                                    {
                                        efsr += "0";
                                    }

                                    efsr = _evvotia_db.efat_seri() + efsr + belgen.ToString();
                                }
                            }
                            System.Windows.Forms.MessageBox.Show(gibUserList.Message);

                            if (otoyedek_dt.Rows[0]["tuf"].ToString() == "-1" || otoyedek_dt.Rows[0]["srk"].ToString() == "-1")
                            {
                                senaryo_cb.SelectedIndex = 3;
                            }
                        }

                        // For a new invoice the built number is shown, even if it is empty. For an
                        // update the existing number is left, and fatura_bildir_btn is disabled.
                        if (!(fat_guncelle))
                        {
                            tekgonder_btn.Enabled = false;
                            fatura_no_txt.Text = efsr;
                            sms_buton.Enabled = false;
                            smd = "1";
                        }
                        else
                        {
                            fatura_bildir_btn.Enabled = false;
                            smd = "0";
                        }
                    }

                    // The formatted totals match when discounts and tax cancel or are both zero.
                    // This test, no tax, or any rate-0 base selects index 5. A positive tvk then
                    // overrides it with index 3.
                    if ((genel_toplam_txt.Text == toplam_tutar_txt.Text) || ((kdv_1 + kdv_8 + kdv_18 == decimal.Zero) || (kdv_0_kalem != decimal.Zero)))
                    {
                        ist1_cb.SelectedIndex = 0;
                        faturatip_cb.SelectedIndex = 5;
                    }
                    if (tvk > decimal.Zero)
                    {
                        faturatip_cb.SelectedIndex = 3;
                    }
                }
            }

            if (otoyedek_dt.Rows[0]["otv"].ToString() == "-1")
            {
                otv_label.Visible = true;
                otv_textbox.Visible = true;
            }

            // Repeats the text comparison for every path, including those that skipped the remote
            // query.
            if (genel_toplam_txt.Text == toplam_tutar_txt.Text)
            {
                ist1_cb.SelectedIndex = 0;
                faturatip_cb.SelectedIndex = 5;
            }

            // With fcn on and an onk code on the first line, the number uses that code's own
            // counter. Scenario 0 uses eas and eak with the ear_seri() series. Other scenarios use
            // ons and onk with the efat_seri() series.
            if (otoyedek_dt.Rows[0]["fcn"].ToString() == "-1")
            {
                if (dt_gv.Rows[0].Cells["onk"].Value.ToString() != "")
                {
                    System.String ear_ss;
                    System.String efatNo_seri = "";

                    tnm_dt = _evvotia_db.tnmBilgi(dt_gv.Rows[0].Cells["onk"].Value.ToString());

                    if (senaryo_cb.SelectedIndex == 0)
                    {
                        belgenoo = double.Parse(tnm_dt.Rows[0]["eas"].ToString()) + 1;
                        // Substring(3, 4) needs a series text of at least seven characters, or it
                        // throws ArgumentOutOfRangeException.
                        ear_ss = _evvotia_db.ear_seri().Substring(3, 4);
                        efatNo_seri = tnm_dt.Rows[0]["eak"].ToString();
                    }
                    else
                    {
                        belgenoo = double.Parse(tnm_dt.Rows[0]["ons"].ToString()) + 1;
                        ear_ss = _evvotia_db.efat_seri().Substring(3, 4);
                        efatNo_seri = tnm_dt.Rows[0]["onk"].ToString();
                    }
                    if (!fat_guncelle)
                    {
                        efatvarmi_dt = _evvotia_db.fatvarmi(textBox1.Text);

                        if (!(efatvarmi_dt.Rows[0]["efat_fat_no"].ToString().Length == 16))
                        {
                            efsr = "";
                            for (int j = 0; j < 9 - belgenoo.ToString().Length; j++)
                            {
                                efsr += "0";
                            }
                            // Layout is prefix + four series characters + counter padded to nine
                            // digits. For example, counter 7 gives 8 and "000000008". ond and onkk
                            // record that this numbering was used.
                            efsr = efatNo_seri + ear_ss + efsr + belgenoo.ToString();
                            ond = "B";
                            onkk = efatNo_seri;
                        }
                    }
                }

                // Looked up again by textBox1.Text. A stored 16-character number wins; otherwise
                // efsr is shown, which may be empty or may be a number built in an earlier branch.
                efatvarmi_dt = _evvotia_db.fatvarmi(textBox1.Text);

                if (!(efatvarmi_dt.Rows[0]["efat_fat_no"].ToString().Length == 16))
                {
                    fatura_no_txt.Text = efsr;
                }
                else
                {
                    fatura_no_txt.Text = efatvarmi_dt.Rows[0]["efat_fat_no"].ToString();
                }
            }
            else
            {
                // Without "fcn", only an existing number is copied. Otherwise fatura_no_txt keeps
                // what was set above.
                efatvarmi_dt = _evvotia_db.fatvarmi(dt_gv.Rows[0].Cells["fatno"].Value.ToString());
                if (efatvarmi_dt.Rows[0]["efat_fat_no"].ToString().Length == 16)
                {
                    fatura_no_txt.Text = efatvarmi_dt.Rows[0]["efat_fat_no"].ToString();
                }
            }

        }
    }
}
