/*
 * Renders a receipt-style e-Adisyon page for printing and builds an HTML preview of the same
 * document for the Sendadisyon form. Before output, printDocument1_PrintPage and button1_Click
 * both run the same block: it may propose an e-archive number and write it into fatura_no_txt. The
 * print handler reads the form controls and the tables sirketDetay_dt, musDetay_dt and dt_gv, and
 * each table must have at least a first row. It places text by adding fixed base y values to
 * offsets that grow by 15 pixels for every line that wraps above. The preview handler checks the
 * input, copies control values into form fields, and passes them to efat_gonder, whose returned
 * string is shown in an Onizle dialog. Smaller handlers set button tooltips, call facik on
 * activation and close the form.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Printing;

namespace renratia
{
    public partial class Sendadisyon : Form
    {
        /// <summary>
        /// Draws the whole document on one page, and HasMorePages is never set, so the printer gets
        /// exactly one page. The order is logo, seller block, buyer block, document data, item
        /// rows, totals and footer. Each element's y is a base constant plus every offset collected
        /// from wrapped lines or optional lines drawn before it.
        /// </summary>
        private void printDocument1_PrintPage(object sender, PrintPageEventArgs e)
        {
            // Runs when the ofi column of the first otoyedek_dt row is "-1" and the first grid
            // row's document has no 16-character e-invoice number. In that case a new e-archive
            // number is proposed. This block sits outside the try, so an empty table, a null fatno
            // cell or a non-numeric counter throws out of the handler.
            if (otoyedek_dt.Rows[0]["ofi"].ToString() == "-1")
            {
                ofi = "-1";
                efatvarmi_dt = _evvotia_db.fatvarmi(dt_gv.Rows[0].Cells["fatno"].Value.ToString());
                if (efatvarmi_dt.Rows[0]["efat_fat_no"].ToString().Length != 16)
                {
                    if (senaryo_cb.Text == "EARSIVBELGE")
                    {
                        efatvarmi_dt = _evvotia_db.fatvarmi(dt_gv.Rows[0].Cells["fatno"].Value.ToString());
                        if (efatvarmi_dt.Rows[0]["efat_fat_no"].ToString().Length != 16)
                        {
                            string fatno_numarablok = "";
                            // The next counter value is padded with leading zeros to nine digits
                            // and prefixed with the series from ead_seri(). For example, ead_sayac
                            // 41 gives belgen 42, the loop runs 9 − 2 = 7 times, and the number
                            // block is "000000042". A value with nine or more digits gets no
                            // padding.
                            belgen = double.Parse(ead_seri_dt.Rows[0]["ead_sayac"].ToString()) + 1;
                            for (int i = 0; i < 9 - belgen.ToString().Length; i++)
                            {
                                fatno_numarablok += "0";
                            }
                            fatno_numarablok = _evvotia_db.ead_seri() + fatno_numarablok + belgen.ToString();
                            // The number is only written to the text box. Nothing here stores or
                            // advances ead_sayac, so printing twice proposes the same number.
                            fatura_no_txt.Text = fatno_numarablok;
                        }
                    }
                }
            }

            yazib_dt = _evvotia_db.yazibuyut();

            int yf;
            int esna, sx, sxn;
            yf = 7;
            // The font size in points comes from the yzb column of yazibuyut's first row. A
            // non-integer value throws FormatException before the try is reached.
            yf = Convert.ToInt32(yazib_dt.Rows[0]["yzb"].ToString());

            esna = 0;
            sx = 0;
            sxn = 0;

            // Wrap widths are in characters and follow the font size. Sizes above 6 wrap header
            // lines at 49 characters and item names at 17; smaller sizes fit more per line and use
            // 57 and 21.
            if (yf > 6)
            {
                sxn = 49;
                sx = 17;
            }
            else
            {
                sxn = 57;
                sx = 21;
            }
            try
            {
                Font yaz = new Font("Arial", yf);
                SolidBrush sb = new SolidBrush(Color.Black);
                // The 70-pixel shift keeps all text below the logo drawn at the top-left corner.
                int satiryay = 70;
                // The bitmap is loaded relative to the process working directory. A missing file
                // throws, the catch shows the message, and nothing else is drawn. The image is
                // disposed right after drawing because Image.FromFile keeps the file locked until
                // disposal.
                Image returnImage = Image.FromFile("glogo.bmp");
                e.Graphics.DrawImage(returnImage, new Point(1, 1));
                returnImage.Dispose();

                // Each of these offsets becomes 15 when the line it tracks wraps to a second line.
                // Every later y adds it, so the rest of the page moves down one line per wrap.
                int efay, exay, etx, xntx, enay;

                efay = 0;
                exay = 0;
                etx = 0;
                xntx = 0;
                enay = 0;


                if (senaryo_cb.Text == "EARSIVBELGE")
                {
                    e.Graphics.DrawString("e-Adisyon", yaz, sb, 1, 5 + satiryay);
                }
                // The same wrap rule is used for the seller title and address and the buyer name
                // and address. Text longer than sxn is split into exactly two lines, the first sxn
                // characters and the rest, and the rest is never wrapped again. For example, with
                // sxn 49 a 60-character title prints as 49 characters, then 11 on the line below,
                // and efay becomes 15.
                if (sirketDetay_dt.Rows[0]["efat_unvan"].ToString().Length > sxn)
                {
                    efay = 15;
                    e.Graphics.DrawString(sirketDetay_dt.Rows[0]["efat_unvan"].ToString().Substring(0, sxn), yaz, sb, 1, 20 + satiryay);
                    e.Graphics.DrawString(sirketDetay_dt.Rows[0]["efat_unvan"].ToString().Substring(sxn, sirketDetay_dt.Rows[0]["efat_unvan"].ToString().Length - sxn), yaz, sb, 1, 20 + satiryay + efay);
                }
                else
                {
                    e.Graphics.DrawString(sirketDetay_dt.Rows[0]["efat_unvan"].ToString(), yaz, sb, 1, 20 + satiryay);
                }
                if (sirketDetay_dt.Rows[0]["efat_adres"].ToString().Length > sxn)
                {
                    exay = 15;
                    e.Graphics.DrawString(sirketDetay_dt.Rows[0]["efat_adres"].ToString().Substring(0, sxn), yaz, sb, 1, 35 + satiryay + efay);
                    e.Graphics.DrawString(sirketDetay_dt.Rows[0]["efat_adres"].ToString().Substring(sxn, sirketDetay_dt.Rows[0]["efat_adres"].ToString().Length - sxn), yaz, sb, 1, 35 + satiryay + efay + exay);
                }
                else
                {
                    e.Graphics.DrawString(sirketDetay_dt.Rows[0]["efat_adres"].ToString(), yaz, sb, 1, 35 + satiryay + efay);
                }

                // Seller city, phone, e-mail, tax office and tax number follow at 15-pixel steps
                // below the title and address.
                e.Graphics.DrawString(sirketDetay_dt.Rows[0]["efat_il"].ToString() + "/" + sirketDetay_dt.Rows[0]["efat_ilce"].ToString(), yaz, sb, 1, 50 + satiryay + efay + exay);
                e.Graphics.DrawString(sirketDetay_dt.Rows[0]["efat_tel_no"].ToString(), yaz, sb, 1, 65 + satiryay + efay + exay);
                e.Graphics.DrawString(sirketDetay_dt.Rows[0]["efat_eposta"].ToString(), yaz, sb, 1, 80 + satiryay + efay + exay);
                e.Graphics.DrawString("Vergi Dairesi:" + sirketDetay_dt.Rows[0]["efat_vf"].ToString(), yaz, sb, 1, 95 + satiryay + efay + exay);
                e.Graphics.DrawString("VKN:" + sirketDetay_dt.Rows[0]["efat_vno"].ToString(), yaz, sb, 1, 110 + satiryay + efay + exay);


                // A 2-pixel rule from x 1 to 350 separates the seller block from the buyer block.
                e.Graphics.DrawLine(new Pen(Color.Black, 2), 1, 125 + satiryay + efay + exay, 350, 125 + satiryay + efay + exay);

                e.Graphics.DrawString("SAYIN", yaz, sb, 1, 140 + satiryay + efay + exay);

                // The buyer name is musadi and mussoy joined by one space, and the joined string
                // is measured as a whole against sxn.
                if ((musDetay_dt.Rows[0]["musadi"].ToString() + " " + musDetay_dt.Rows[0]["mussoy"].ToString()).Length > sxn)
                {
                    etx = 15;

                    e.Graphics.DrawString((musDetay_dt.Rows[0]["musadi"].ToString() + " " + musDetay_dt.Rows[0]["mussoy"].ToString()).Substring(0, sxn), yaz, sb, 1, 155 + satiryay + efay + exay);
                    e.Graphics.DrawString((musDetay_dt.Rows[0]["musadi"].ToString() + " " + musDetay_dt.Rows[0]["mussoy"].ToString()).Substring(sxn, (musDetay_dt.Rows[0]["musadi"].ToString() + " " + musDetay_dt.Rows[0]["mussoy"].ToString()).Length - sxn), yaz, sb, 1, 155 + satiryay + efay + exay + etx);
                }
                else
                {
                    e.Graphics.DrawString(musDetay_dt.Rows[0]["musadi"].ToString() + " " + musDetay_dt.Rows[0]["mussoy"].ToString(), yaz, sb, 1, 155 + satiryay + efay + exay);
                }
                if (musDetay_dt.Rows[0]["musadr"].ToString().Length > sxn)
                {
                    xntx = 15;

                    e.Graphics.DrawString(musDetay_dt.Rows[0]["musadr"].ToString().Substring(0, sxn), yaz, sb, 1, 170 + satiryay + efay + exay + etx);
                    e.Graphics.DrawString(musDetay_dt.Rows[0]["musadr"].ToString().Substring(sxn, musDetay_dt.Rows[0]["musadr"].ToString().Length - sxn), yaz, sb, 1, 170 + satiryay + efay + exay + etx + xntx);

                }
                else
                {
                    e.Graphics.DrawString(musDetay_dt.Rows[0]["musadr"].ToString(), yaz, sb, 1, 170 + satiryay + efay + exay + etx);
                }
                e.Graphics.DrawString(musDetay_dt.Rows[0]["musilce"].ToString() + "/" + musDetay_dt.Rows[0]["mussehir"].ToString(), yaz, sb, 1, 185 + satiryay + efay + exay + etx + xntx);
                e.Graphics.DrawString("Vergi Dairesi:" + musDetay_dt.Rows[0]["vd"].ToString(), yaz, sb, 1, 200 + satiryay + efay + exay + etx + xntx);
                e.Graphics.DrawString("VKN:" + musDetay_dt.Rows[0]["vno"].ToString(), yaz, sb, 1, 215 + satiryay + efay + exay + etx + xntx);
                // A second rule closes the buyer block. Its y includes both buyer offsets, so it
                // always sits below a wrapped name or address.
                e.Graphics.DrawLine(new Pen(Color.Black, 2), 1, 230 + satiryay + efay + exay + etx + xntx, 350, 230 + satiryay + efay + exay + etx + xntx);

                e.Graphics.DrawString("ETTN:" + ettnn, yaz, sb, 1, 245 + satiryay + efay + exay + etx + xntx);
                e.Graphics.DrawString("Senaryo:" + senaryo_cb.Text + "  Fatura Tipi:" + faturatip_cb.Text, yaz, sb, 5, 275 + satiryay + efay + exay + etx + xntx);
                e.Graphics.DrawString("Fatura No         :", yaz, sb, 5, 290 + satiryay + efay + exay + etx + xntx);
                e.Graphics.DrawString(fatura_no_txt.Text, yaz, sb, 100, 290 + satiryay + efay + exay + etx + xntx);
                e.Graphics.DrawString("Fatura Tarihi     :", yaz, sb, 5, 305 + satiryay + efay + exay + etx + xntx);
                e.Graphics.DrawString(dateTimePicker1.Value.ToShortDateString(), yaz, sb, 100, 305 + satiryay + efay + exay + etx + xntx);
                e.Graphics.DrawString("Fatura Saati   :", yaz, sb, 5, 320 + satiryay + efay + exay + etx + xntx);
                // The printed time is the moment of drawing, while the printed date comes from
                // dateTimePicker1.
                e.Graphics.DrawString(DateTime.Now.ToLongTimeString(), yaz, sb, 100, 320 + satiryay + efay + exay + etx + xntx);

                // The section heading is bold, and the regular font is restored for the column
                // header and rows.
                yaz = new Font("Arial", yf, FontStyle.Bold);
                e.Graphics.DrawString("............................... MAL HİZMET BİLGİSİ  ..................................", yaz, sb, 1, 365 + satiryay + efay + exay + etx + xntx + enay);
                yaz = new Font("Arial", yf);

                // The header for the smaller font has a longer run of dots after ÜRÜN to match its
                // wider 21-character name column.
                if (yf > 6)
                {
                    e.Graphics.DrawString(".........ÜRÜN...................MİKTAR ....... FİYAT .....KDV...TUTAR", yaz, sb, 0, 380 + satiryay + efay + exay + etx + xntx + enay);
                }
                else
                {
                    e.Graphics.DrawString(".........ÜRÜN...........................MİKTAR ....... FİYAT .....KDV...TUTAR", yaz, sb, 0, 380 + satiryay + efay + exay + etx + xntx + enay);
                }

                int i = 0;
                i = 0;
                // Draws one 15-pixel line per grid row, plus any extra lines from wrapped names.
                // bfiyat and haric_tutar go through Convert.ToDecimal with the current culture. A
                // null cell value throws on ToString, and the catch then leaves the page partly
                // drawn.
                while (i <= dt_gv.RowCount - 1)
                {
                    decimal malfiyat, mfd;
                    malfiyat = Convert.ToDecimal(dt_gv.Rows[i].Cells["bfiyat"].Value.ToString());
                    mfd = Convert.ToDecimal(dt_gv.Rows[i].Cells["haric_tutar"].Value.ToString());

                    string md = dt_gv.Rows[i].Cells["malad"].Value.ToString();

                    // esna grows by 15 each time an item name wraps. Every later row and every
                    // total moves down one line for each wrapped name above it.
                    if (md.Length > sx)
                    {
                        // The remainder is drawn after esna is raised, so it lands 15 pixels
                        // lower. The same raised esna also moves the quantity, price, VAT and
                        // amount of this row onto the second line.
                        e.Graphics.DrawString(md.Substring(0, sx), yaz, sb, 0, 395 + i * 15 + satiryay + efay + exay + etx + xntx + esna + enay);
                        esna += 15;
                        e.Graphics.DrawString(md.Substring(sx, md.Length - sx), yaz, sb, 0, 395 + i * 15 + satiryay + efay + exay + etx + xntx + esna + enay);
                    }
                    else
                    {
                        e.Graphics.DrawString(md, yaz, sb, 0, 395 + i * 15 + satiryay + efay + exay + etx + xntx + esna + enay);
                    }


                    // Quantity with unit, unit price, VAT rate and net amount are drawn at x 122,
                    // 182, 230 and 241. "#,##0.00" gives two decimals with group separators, for
                    // example 1234.5 prints as 1,234.50 under a culture using comma grouping.
                    e.Graphics.DrawString(dt_gv.Rows[i].Cells["miktart"].Value.ToString() + " " + dt_gv.Rows[i].Cells["birim"].Value.ToString(), yaz, sb, 122, 395 + i * 15 + satiryay + efay + exay + etx + xntx + esna + enay);
                    e.Graphics.DrawString(malfiyat.ToString("#,##0.00"), yaz, sb, 182, 395 + i * 15 + satiryay + efay + exay + etx + xntx + esna + enay);
                    e.Graphics.DrawString(dt_gv.Rows[i].Cells["kdv"].Value.ToString(), yaz, sb, 230, 395 + i * 15 + satiryay + efay + exay + etx + xntx + esna + enay);
                    e.Graphics.DrawString(mfd.ToString("#,##0.00"), yaz, sb, 241, 395 + i * 15 + satiryay + efay + exay + etx + xntx + esna + enay);


                    i += 1;
                }
                // After the loop, i equals the number of grid rows, so this separator and every
                // total below it start under the last row. With no rows they sit at the base
                // positions.
                e.Graphics.DrawString("...................................................................................................", yaz, sb, 5, 405 + i * 15 + satiryay + efay + exay + etx + xntx + esna + enay);

                // yaziyeni runs before yazi is drawn in the footer.
                yaziyeni();
                decimal toplamiskonto, tmpkdv1, tmpkdv2, tmpkdv3, tmpkdvtop;
                // Math.Round on decimals rounds midpoints to even, so a VAT amount of 0.125
                // becomes 0.12 and 0.135 becomes 0.14. The comparisons below use these rounded
                // values.
                toplamiskonto = Convert.ToDecimal(iskonto_tutar_genel.ToString());
                tmpkdv1 = Math.Round(kdv_1, 2);
                tmpkdv2 = Math.Round(kdv_8, 2);
                tmpkdv3 = Math.Round(kdv_18, 2);
                tmpkdvtop = Math.Round(kdv_toplam, 2);

                yaz = new Font("Arial", yf, FontStyle.Bold);

                e.Graphics.DrawString("Mal Hizmet Toplam Tutarı:", yaz, sb, 10, 420 + i * 15 + satiryay + efay + exay + etx + xntx + esna + enay);
                e.Graphics.DrawString(genel_toplam_txt.Text + " TL", yaz, sb, 160,  420 + i * 15 + satiryay + efay + exay + etx + xntx + esna + enay);

                int ext, eny, enz, ent;

                ext = 0;
                eny = 0;
                enz = 0;
                ent = 0;

                // Each optional total line sets its own 15-pixel offset, and later lines add all
                // earlier offsets, so only lines that are present take space. For example, with a
                // discount and only the third VAT amount present, ext and ent are 15, the VAT line
                // sits at 420 + 30, and the payable line at 435 + 30.
                if (toplamiskonto > 0)
                {
                    ext = 15;
                    e.Graphics.DrawString("İskonto %:", yaz, sb, 10,  420 + i * 15 + satiryay + efay + exay + etx + xntx + esna + enay + ext);
                    e.Graphics.DrawString(toplamiskonto.ToString("#,##0.00") + " TL", yaz, sb, 160, 420 + i * 15 + satiryay + efay + exay + etx + xntx + esna + enay + ext);
                }
                if (tmpkdv1 > 0)
                {
                    eny = 15;
                    e.Graphics.DrawString("Kdv Tutarı(" + kdv_1_kalem.ToString("#,##0.00")+ " %1):", yaz, sb, 10,  420 + i * 15 + satiryay + efay + exay + etx + xntx + esna + enay + ext + eny);
                    e.Graphics.DrawString(tmpkdv1.ToString("#,##0.00") + " TL", yaz, sb, 160,  420 + i * 15 + satiryay + efay + exay + etx + xntx + esna + enay + ext + eny);
                }
                if (tmpkdv2 > 0)
                {
                    enz = 15;
                    e.Graphics.DrawString("Kdv Tutarı(" + kdv_8_kalem.ToString("#,##0.00")+ " %10):", yaz, sb, 10,  420 + i * 15 + satiryay + efay + exay + etx + xntx + esna + enay + ext + eny + enz);
                    e.Graphics.DrawString(tmpkdv2.ToString("#,##0.00") + " TL", yaz, sb, 160,  420 + i * 15 + satiryay + efay + exay + etx + xntx + esna + enay + ext + eny + enz);
                }
                if (tmpkdv3 > 0)
                {
                    ent = 15;
                    e.Graphics.DrawString("Kdv Tutarı(" + kdv_18_kalem.ToString("#,##0.00") + " %20):", yaz, sb, 10,  420 + i * 15 + satiryay + efay + exay + etx + xntx + esna + enay + ext + eny + enz + ent);
                    e.Graphics.DrawString(tmpkdv3.ToString("#,##0.00") + " TL", yaz, sb, 160,  420 + i * 15 + satiryay + efay + exay + etx + xntx + esna + enay + ext + eny + enz + ent);
                }
                // The overall VAT total is printed only when all three rounded per-rate amounts
                // are zero, on a line of its own.
                if (tmpkdv1 == 0 && tmpkdv2 == 0 && tmpkdv3 == 0)
                {
                    ent = 15;
                    e.Graphics.DrawString("Toplam Kdv:", yaz, sb, 10, 420 + i * 15 + satiryay + efay + exay + etx + xntx + esna + enay + ext + eny + enz + ent);
                    e.Graphics.DrawString(tmpkdvtop.ToString("#,##0.00"), yaz, sb, 160,  420 + i * 15 + satiryay + efay + exay + etx + xntx + esna + enay + ext + eny + enz + ent);
                }



                // These two payable lines always print; the optional offsets above decide how far
                // down they sit.
                e.Graphics.DrawString("Vergiler Dahil Ödenecek Tutar:", yaz, sb, 10, 435 + i * 15 + satiryay + efay + exay + etx + xntx + esna + enay + ext + eny + enz + ent);
                e.Graphics.DrawString(toplam_tutar_txt.Text + " TL", yaz, sb, 160, 435 + i * 15 + satiryay + efay + exay + etx + xntx + esna + enay + ext + eny + enz + ent);

                e.Graphics.DrawString("Ödenecek Tutar:", yaz, sb, 10, 450 + i * 15 + satiryay + efay + exay + etx + xntx + esna + enay + ext + eny + enz + ent);
                e.Graphics.DrawString(toplam_tutar_txt.Text + " TL", yaz, sb, 160, 450 + i * 15 + satiryay + efay + exay + etx + xntx + esna + enay + ext + eny + enz + ent);


                yaz = new Font("Arial", yf);
                // The footer has a separator, the optional acikla text, yazi, another separator
                // and the six satir lines at 10-pixel steps. When acikla is empty its 15 pixels
                // stay blank.
                e.Graphics.DrawString("...................................................................................................", yaz, sb, 5, 460 + i * 15 + satiryay + efay + exay + etx + xntx + esna + enay + ext + eny + enz + ent);

                if (acikla != "") e.Graphics.DrawString(acikla, yaz, sb, 1, 475 + i * 15 + satiryay + efay + exay + etx + xntx + esna + enay + ext + eny + enz + ent);
                e.Graphics.DrawString(yazi, yaz, sb, 1, 490 + i * 15 + satiryay + efay + exay + etx + xntx + esna + enay + ext + eny + enz + ent);
                e.Graphics.DrawString("...................................................................................................", yaz, sb, 5, 500 + i * 15 + satiryay + efay + exay + etx + xntx + esna + enay + ext + eny + enz + ent);
                e.Graphics.DrawString(satir_1.Text, yaz, sb, 1, 510 + i * 15 + satiryay + efay + exay + etx + xntx + esna + enay + ext + eny + enz + ent);
                e.Graphics.DrawString(satir_2.Text, yaz, sb, 1, 520 + i * 15 + satiryay + efay + exay + esna + etx + xntx + enay + ext + eny + enz + ent);
                e.Graphics.DrawString(satir_3.Text, yaz, sb, 1, 530 + i * 15 + satiryay + efay + exay + esna + etx + xntx + enay + ext + eny + enz + ent);
                e.Graphics.DrawString(Satir_4.Text, yaz, sb, 1, 540 + i * 15 + satiryay + efay + exay + esna + etx + xntx + enay + ext + eny + enz + ent);
                e.Graphics.DrawString(Satir_5.Text, yaz, sb, 1, 550 + i * 15 + satiryay + efay + exay + esna + etx + xntx + enay + ext + eny + enz + ent);
                e.Graphics.DrawString(Satir_6.Text, yaz, sb, 1, 560 + i * 15 + satiryay + efay + exay + esna + etx + xntx + enay + ext + eny + enz + ent);
            }
            catch (Exception hata)
            {
                // Any exception inside the try only shows its message. Whatever was already drawn
                // is still sent as the page.
                MessageBox.Show(hata.Message);
            }
        }
        /// <summary>
        /// One ToolTip is shared by both buttons. Every mouse move re-registers the button's text
        /// and options, so the last settings written apply to both. The texts say button6 opens an
        /// 8 cm receipt preview and button1 an A4 preview.
        /// </summary>
        ToolTip yad = new ToolTip();
        private void button6_MouseMove(object sender, MouseEventArgs e)
        {
            yad.Active = true;
            yad.SetToolTip(this.button6, "8 cm lik fiş önizlemeyi açar");
            yad.UseFading = false;
            yad.UseAnimation = true;
            yad.IsBalloon = true;
            yad.ShowAlways = true;
        }
        private void button1_MouseMove(object sender, MouseEventArgs e)
        {
            yad.Active = true;
            yad.SetToolTip(this.button1, "A4 Boyutunda önizlemeyi açar");
            yad.UseFading = false;
            yad.UseAnimation = true;
            yad.IsBalloon = true;
            yad.ShowAlways = true;
        }

        /// <summary>
        /// Calls facik every time the Activated event reaches this handler, which can happen many
        /// times per form lifetime, for example when a modal dialog closes.
        /// </summary>
        private void sendInvoice_Activated(object sender, EventArgs e)
        {
            facik();
        }
        private void button2_Click(object sender, EventArgs e)
        {
            // Close disposes a form shown with Show; a form shown with ShowDialog is only hidden.
            this.Close();
        }
        private void panel5_Paint(object sender, PaintEventArgs e)
        {

        }
        /// <summary>
        /// Builds the HTML preview. It proposes the same number as printing, checks the withholding
        /// type, copies control values into form fields, calls efat_gonder with false as its first
        /// argument, and shows the returned string in Onizle's web browser.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            // Same e-archive number proposal as in printDocument1_PrintPage, with the same
            // requirements on otoyedek_dt, efatvarmi_dt and ead_seri_dt.
            if (otoyedek_dt.Rows[0]["ofi"].ToString() == "-1")
            {
                ofi = "-1";
                efatvarmi_dt = _evvotia_db.fatvarmi(dt_gv.Rows[0].Cells["fatno"].Value.ToString());
                if (efatvarmi_dt.Rows[0]["efat_fat_no"].ToString().Length != 16)
                {
                    if (senaryo_cb.Text == "EARSIVBELGE")
                    {
                        efatvarmi_dt = _evvotia_db.fatvarmi(dt_gv.Rows[0].Cells["fatno"].Value.ToString());
                        if (efatvarmi_dt.Rows[0]["efat_fat_no"].ToString().Length != 16)
                        {
                            string fatno_numarablok = "";
                            belgen = double.Parse(ead_seri_dt.Rows[0]["ead_sayac"].ToString()) + 1;
                            for (int i = 0; i < 9 - belgen.ToString().Length; i++)
                            {
                                fatno_numarablok += "0";
                            }
                            fatno_numarablok = _evvotia_db.ead_seri() + fatno_numarablok + belgen.ToString();
                            fatura_no_txt.Text = fatno_numarablok;
                        }
                    }
                }
            }


            // For the invoice type at index 3, a withholding type in ist2_cb is required. If it is
            // empty, the method shows a message, focuses the box and returns before anything is
            // built.
            if (faturatip_cb.SelectedIndex == 3)
            {
                if (ist2_cb.Text == "")
                {
                    System.Windows.Forms.MessageBox.Show("Lütfen tevkifat tipini seçiniz !");
                    ist2_cb.Focus();
                    return;
                }
            }


            // ist1 and ist2 are refreshed only when the two total texts are equal or the otv box
            // has text; otherwise they keep earlier values. The totals are compared as strings, so
            // "100.00" and "100,00" count as different.
            if (genel_toplam_txt.Text == toplam_tutar_txt.Text || otv_textbox.Text != "")
            {
                ist1 = ist1_cb.Text;
                ist2 = ist2_cb.Text;
            }

            // Buyer data is copied from the text boxes on every preview, so edits made since the
            // last preview are used. These are form fields, so the values remain after the dialog
            // closes.
            vno = target_tcvkn_txt.Text;
            vd = vergi_d_txt.Text;
            unvan = unvan_txt.Text;
            tlf = telefon_nu_txt.Text;
            mail = eposta_txt.Text;
            adres = adres_txt.Text;



            // satirlar must have at least six slots, or these assignments throw
            // IndexOutOfRangeException.
            satirlar[0] = satir_1.Text;
            satirlar[1] = satir_2.Text;
            satirlar[2] = satir_3.Text;
            satirlar[3] = Satir_4.Text;
            satirlar[4] = Satir_5.Text;
            // A non-zero dollar rate appends the rate and dtop to the sixth note line. For
            // example, dkur 32.5 and dtop 100 give "... Dolar ($) kuru 32.5 : ( 100 $ )", with the
            // decimal separator following the current culture.
            if (dkur != 0)
            {
                satirlar[5] = Satir_6.Text + "  Dolar ($) kuru " + dkur.ToString() + " : ( " + dtop.ToString() + " $ )";
            }
            else
            {
                satirlar[5] = Satir_6.Text;
            }




            irsaliyeno = irsaliyeno_txt.Text;
            // irsaliyetarih keeps the date as text in the current culture, while itarih keeps the
            // DateTime value.
            irsaliyetarih = dateTimePicker3.Value.ToString();
            DateTime tarih;
            tarih = dateTimePicker1.Value;
            ftarih = dateTimePicker1.Value.ToShortDateString();
            itarih = dateTimePicker3.Value;
            vtarih = dateTimePicker2.Value;
            string st;
            st = "";
            if (fatura_no_txt.Text == "")
            {
                // efat_gonder receives false first, then the form's tables, totals, VAT amounts
                // and note lines, and returns the string used as HTML below. SelectedItem.ToString
                // throws if nothing is selected in senaryo_cb or gonderim_sekli_cb.
                st = SendadisyonCls.efat_gonder(false, senaryo_cb.SelectedItem.ToString(), fatura_no_txt.Text, tarih, eetn.ToString(), pk_code, fat_guncelle, dt_gv, musDetay_dt, sirketDetay_dt, kdv_1, kdv_8, kdv_18, kdv_1_kalem, kdv_8_kalem, kdv_18_kalem, genel_toplam, toplam_tutar, iskonto_tutar_genel, dt_gv.Rows[0].Cells["fatno"].Value.ToString(), eposta_txt.Text, gonderim_sekli_cb.SelectedItem.ToString(), satirlar, otv_tut, otv_tutar, tvk, byn, vtarih, itarih, kdv_0_kalem, kdv_0);
            }
            else
            {
                st = SendadisyonCls.efat_gonder(false, senaryo_cb.SelectedItem.ToString(), fatura_no_txt.Text, tarih, eetn.ToString(), pk_code, fat_guncelle, dt_gv, musDetay_dt, sirketDetay_dt, kdv_1, kdv_8, kdv_18, kdv_1_kalem, kdv_8_kalem, kdv_18_kalem, genel_toplam, toplam_tutar, iskonto_tutar_genel, dt_gv.Rows[0].Cells["fatno"].Value.ToString(), eposta_txt.Text, gonderim_sekli_cb.SelectedItem.ToString(), satirlar, otv_tut, otv_tutar, tvk, byn, vtarih, itarih, kdv_0_kalem, kdv_0);
            }

            // The preview opens modally, so button1_Click returns only after the dialog is closed.
            Onizle frm2 = new Onizle();
            frm2.webBrowser1.DocumentText = st;
            frm2.webBrowser1.ScriptErrorsSuppressed = true;
            frm2.ShowDialog();
        }
        private void textBox10_TextChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // components holds designer-created components. They are released only when disposing
            // is true, which is the explicit Dispose path and not finalization.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
