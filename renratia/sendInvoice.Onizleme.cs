/*
 * Builds an invoice slip for printing and opens an invoice preview, and handles a few other
 * buttons on the sendInvoice form. printDocument1_PrintPage and button1_Click both start with the
 * same numbering step. When the backup row's ofi is "-1" and the lookup for the first grid row's
 * fatno has no 16-character efat_fat_no, a new number is made from a series prefix and the stored
 * counter plus one. That number is shown in fatura_no_txt and sent to the database with the grid's
 * fatno. The print handler then draws the header, the seller and buyer, the item rows and the
 * totals at fixed Y positions; each wrapped or optional line pushes everything below it down by
 * 15. button1_Click copies form fields into shared fields and satirlar, gets a document string
 * from sendInvoiceCls.efat_gonder and shows it in a modal Onizle browser.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Printing;

namespace renratia
{
    public partial class sendInvoice : Form
    {

        /// <summary>
        /// Draws the whole slip on one page; HasMorePages is never set, so printing stops after
        /// this page however many item rows there are. The numbering and the font-size lookup run
        /// before the try, so an exception there is not caught by it and leaves the handler.
        /// </summary>
        private void printDocument1_PrintPage(object sender, PrintPageEventArgs e)
        {
            // x holds the extra height added by product names that wrapped onto a second line.
            int yfont, x, urunGenislik, satirGenislik;

            // Numbering happens on every call of this handler for which the condition still holds,
            // so each such call reads a counter and writes it back before drawing.
            if (otoyedek_dt.Rows[0]["ofi"].ToString() == "-1")
            {
                ofi = "-1";
                efatvarmi_dt = _evvotia_db.fatvarmi(dt_gv.Rows[0].Cells["fatno"].Value.ToString());

                if (efatvarmi_dt.Rows[0]["efat_fat_no"].ToString().Length != 16)
                {
                    // The scenario picks the counter table, the prefix call and the counter-save
                    // call: efat_seri_dt, efat_seri and eFatseri for "EARSIVFATURA", and
                    // ear_seri_dt, ear_seri and eArseri for anything else.
                    if (senaryo_cb.Text == "EARSIVFATURA")
                    {
                        // The lookup is done again and its length tested again before a number is
                        // taken.
                        efatvarmi_dt = _evvotia_db.fatvarmi(dt_gv.Rows[0].Cells["fatno"].Value.ToString());
                        if (efatvarmi_dt.Rows[0]["efat_fat_no"].ToString().Length != 16)
                        {
                            string fatno_numarablok = "";
                            // The next number is the stored efat_sayac plus one, parsed as a
                            // double, so a non-numeric counter throws here.
                            belgen = double.Parse(efat_seri_dt.Rows[0]["efat_sayac"].ToString()) + 1;

                            // Pads the counter with zeros to 9 digits. For example, a stored
                            // counter of 41 gives belgen 42, which has two digits, so 7 zeros are
                            // added and the block is "000000042". A counter that already has 9 or
                            // more digits gets no zeros.
                            for (int ss = 0; ss < 9 - belgen.ToString().Length; ss++)
                            {
                                fatno_numarablok = fatno_numarablok + "0";
                            }
                            // The finished number is the series prefix followed by the padded
                            // block.
                            fatno_numarablok = _evvotia_db.efat_seri() + fatno_numarablok + belgen.ToString();
                            fatura_no_txt.Text = fatno_numarablok;

                            // The incremented counter is written back first, and then the new
                            // number is attached to the invoice. The guard skips the write only
                            // when the stored counter plus one is not above zero.
                            if (belgen > 0) _evvotia_db.eFatseri(belgen);
                            // The new number and the grid's fatno go to four database calls in
                            // this order.
                            _evvotia_db.efatg(fatura_no_txt.Text, dt_gv.Rows[0].Cells["fatno"].Value.ToString());
                            _evvotia_db.eSat(fatura_no_txt.Text, dt_gv.Rows[0].Cells["fatno"].Value.ToString());
                            _evvotia_db.eCat(fatura_no_txt.Text, dt_gv.Rows[0].Cells["fatno"].Value.ToString());
                            _evvotia_db.eAat(fatura_no_txt.Text, dt_gv.Rows[0].Cells["fatno"].Value.ToString());
                        }
                    }

                    else
                    {
                        efatvarmi_dt = _evvotia_db.fatvarmi(dt_gv.Rows[0].Cells["fatno"].Value.ToString());
                        if (efatvarmi_dt.Rows[0]["efat_fat_no"].ToString().Length != 16)
                        {
                            string fatno_numarablok = "";
                            // Same padding, prefix and order of calls as above, using
                            // ear_seri_dt's counter.
                            belgen = double.Parse(ear_seri_dt.Rows[0]["efat_sayac"].ToString()) + 1;

                            for (int ss = 0; ss < 9 - belgen.ToString().Length; ss++)
                            {
                                fatno_numarablok = fatno_numarablok + "0";
                            }
                            fatno_numarablok = _evvotia_db.ear_seri() + fatno_numarablok + belgen.ToString();
                            fatura_no_txt.Text = fatno_numarablok;

                            if (belgen > 0) _evvotia_db.eArseri(belgen);
                            _evvotia_db.efatg(fatura_no_txt.Text, dt_gv.Rows[0].Cells["fatno"].Value.ToString());
                            _evvotia_db.eSat(fatura_no_txt.Text, dt_gv.Rows[0].Cells["fatno"].Value.ToString());
                            _evvotia_db.eCat(fatura_no_txt.Text, dt_gv.Rows[0].Cells["fatno"].Value.ToString());
                            _evvotia_db.eAat(fatura_no_txt.Text, dt_gv.Rows[0].Cells["fatno"].Value.ToString());
                        }
                    }
                }
            }


            // The font size comes from the yzb column. The 7 set on the next line is always
            // overwritten, and a value that is not an integer throws before the try.
            yazib_dt = _evvotia_db.yazibuyut();
            yfont = 7;
            yfont = Convert.ToInt32(yazib_dt.Rows[0]["yzb"].ToString());
            x = 0;
            urunGenislik = 0;
            satirGenislik = 0;

            // The size sets how many characters fit on one line. Above 6 points, a line holds 49
            // characters of a company or customer field and 17 of a product name; at 6 or less, it
            // holds 57 and 21.
            if (yfont > 6)
            {
                satirGenislik = 49;
                urunGenislik = 17;
            }

            else
            {
                satirGenislik = 57;
                urunGenislik = 21;
            }


            // Any exception from here on ends the drawing and its message is shown. The page then
            // prints with only what was drawn up to that point.
            try
            {
                Font normal = new Font("Arial", yfont);
                SolidBrush lowerBrush = new SolidBrush(Color.Black);

                // artis is the space left for the logo. Every Y below adds it, so the first text,
                // the scenario label, lands at 75.
                int artis = 70;


                // The logo is read from glogo.bmp in the working directory on every page. If the
                // file is missing, FromFile throws, the catch shows the message and the page comes
                // out blank.
                Image f1 = Image.FromFile("glogo.bmp");
                e.Graphics.DrawImage(f1, new Point(1, 1));
                f1.Dispose();

                // Each offset is either 0 or 15 and is added to every Y below the line that set
                // it. unvangiris is for a wrapped company title, adresgiris for a wrapped company
                // address, met_yok for a wrapped customer name, adresgiris1 for a wrapped customer
                // address, and ebelgeyok for the dispatch-note lines.
                int adresgiris = 0;
                int adresgiris1 = 0;
                int unvangiris = 0;
                int met_yok = 0;
                int ebelgeyok = 0;

                if (senaryo_cb.Text == "EARSIVFATURA")
                {
                    e.Graphics.DrawString("e-Arşiv Fatura", normal, lowerBrush, 1, 5 + artis);
                }

                else
                {
                    e.Graphics.DrawString("e-Fatura", normal, lowerBrush, 1, 5 + artis);
                }

                // A text longer than satirGenislik is split into exactly two lines. The second line holds
                // all the rest without wrapping again. For example, a 60-character title at size 7
                // prints 49 characters, then 11. Everything below moves down 15.
                if (sirketDetay_dt.Rows[0]["efat_unvan"].ToString().Length > satirGenislik)
                {
                    unvangiris = 15;
                    e.Graphics.DrawString(sirketDetay_dt.Rows[0]["efat_unvan"].ToString().Substring(0, satirGenislik), normal, lowerBrush, 1, 20 + artis);
                    e.Graphics.DrawString(sirketDetay_dt.Rows[0]["efat_unvan"].ToString().Substring(satirGenislik, (sirketDetay_dt.Rows[0]["efat_unvan"].ToString().Length - satirGenislik)), normal, lowerBrush, 1, 20 + artis + unvangiris);
                }

                else
                {
                    e.Graphics.DrawString(sirketDetay_dt.Rows[0]["efat_unvan"].ToString(), normal, lowerBrush, 1, 20 + artis);

                }


                // The company address wraps by the same rule as the title. It is drawn 15 below
                // the title, or below the title's second line if the title wrapped.
                if (sirketDetay_dt.Rows[0]["efat_adres"].ToString().Length > satirGenislik)
                {
                    adresgiris = 15;
                    e.Graphics.DrawString(sirketDetay_dt.Rows[0]["efat_adres"].ToString().Substring(0, satirGenislik), normal, lowerBrush, 1, 35 + artis + unvangiris);
                    e.Graphics.DrawString(sirketDetay_dt.Rows[0]["efat_adres"].ToString().Substring(satirGenislik, (sirketDetay_dt.Rows[0]["efat_adres"].ToString().Length - satirGenislik)), normal, lowerBrush, 1, 35 + artis + unvangiris + adresgiris);

                }

                else
                {
                    e.Graphics.DrawString(sirketDetay_dt.Rows[0]["efat_adres"].ToString(), normal, lowerBrush, 1, 35 + artis + unvangiris);

                }

                // City and district are joined with "/" on the line after the address; phone,
                // e-mail, tax office and VKN follow at 15-unit steps.
                e.Graphics.DrawString(sirketDetay_dt.Rows[0]["efat_il"].ToString() + "/" + sirketDetay_dt.Rows[0]["efat_ilce"].ToString(), normal, lowerBrush, 1, 50 + artis + unvangiris + adresgiris);
                e.Graphics.DrawString(sirketDetay_dt.Rows[0]["efat_tel_no"].ToString(), normal, lowerBrush, 1, 65 + artis + unvangiris + adresgiris);
                e.Graphics.DrawString(sirketDetay_dt.Rows[0]["efat_eposta"].ToString(), normal, lowerBrush, 1, 80 + artis + unvangiris + adresgiris);
                e.Graphics.DrawString("Vergi Dairesi:" + sirketDetay_dt.Rows[0]["efat_vf"].ToString(), normal, lowerBrush, 1, 95 + artis + unvangiris + adresgiris);
                e.Graphics.DrawString("VKN:" + sirketDetay_dt.Rows[0]["efat_vno"].ToString(), normal, lowerBrush, 1, 110 + artis + unvangiris + adresgiris);


                // A 2-unit rule from X 1 to X 350 separates the seller block from the buyer block.
                e.Graphics.DrawLine(new Pen(Color.Black, 2), 1, 125 + artis + unvangiris + adresgiris, 350, 125 + artis + unvangiris + adresgiris);
                e.Graphics.DrawString("SAYIN", normal, lowerBrush, 1, 140 + artis + unvangiris + adresgiris);

                // The customer name is musadi, a space and mussoy, and the space counts toward the
                // limit. So at size 7, a 48-character first name with any non-empty surname gives
                // 50 characters and wraps.
                if ((musDetay_dt.Rows[0]["musadi"].ToString() + " " + musDetay_dt.Rows[0]["mussoy"].ToString()).Length > satirGenislik)
                {
                    met_yok = 15;
                    e.Graphics.DrawString((musDetay_dt.Rows[0]["musadi"].ToString() + " " + musDetay_dt.Rows[0]["mussoy"].ToString()).Substring(0, satirGenislik), normal, lowerBrush, 1, 155 + artis + unvangiris + adresgiris);
                    e.Graphics.DrawString((musDetay_dt.Rows[0]["musadi"].ToString() + " " + musDetay_dt.Rows[0]["mussoy"].ToString()).Substring(satirGenislik, ((musDetay_dt.Rows[0]["musadi"].ToString() + " " + musDetay_dt.Rows[0]["mussoy"].ToString()).Length - satirGenislik)), normal, lowerBrush, 1, 155 + artis + unvangiris + met_yok + adresgiris);

                }

                else
                {
                    e.Graphics.DrawString(musDetay_dt.Rows[0]["musadi"].ToString() + " " + musDetay_dt.Rows[0]["mussoy"].ToString(), normal, lowerBrush, 1, 155 + artis + unvangiris + adresgiris);
                }



                // The customer address wraps the same way and sets adresgiris1, which moves the
                // district, tax lines and rule below it.
                if (musDetay_dt.Rows[0]["musadr"].ToString().Length > satirGenislik)
                {
                    adresgiris1 = 15;
                    e.Graphics.DrawString(musDetay_dt.Rows[0]["musadr"].ToString().Substring(0, satirGenislik), normal, lowerBrush, 1, 170 + artis + unvangiris + met_yok + adresgiris);
                    e.Graphics.DrawString(musDetay_dt.Rows[0]["musadr"].ToString().Substring(satirGenislik, (musDetay_dt.Rows[0]["musadr"].ToString().Length - satirGenislik)), normal, lowerBrush, 1, 170 + artis + unvangiris + met_yok + adresgiris + adresgiris1);
                }

                else
                {
                    e.Graphics.DrawString(musDetay_dt.Rows[0]["musadr"].ToString(), normal, lowerBrush, 1, 170 + artis + unvangiris + met_yok + adresgiris);
                }

                e.Graphics.DrawString(musDetay_dt.Rows[0]["musilce"].ToString() + "/" + musDetay_dt.Rows[0]["mussehir"].ToString(), normal, lowerBrush, 1, 185 + artis + unvangiris + met_yok + adresgiris + adresgiris1);
                e.Graphics.DrawString("Vergi Dairesi:" + musDetay_dt.Rows[0]["vd"].ToString(), normal, lowerBrush, 1, 200 + artis + unvangiris + met_yok + adresgiris + adresgiris1);
                e.Graphics.DrawString("VKN:" + musDetay_dt.Rows[0]["vno"].ToString(), normal, lowerBrush, 1, 215 + artis + unvangiris + met_yok + adresgiris + adresgiris1);
                e.Graphics.DrawLine(new Pen(Color.Black, 2), 1, 230 + artis + unvangiris + met_yok + adresgiris + adresgiris1, 350, 230 + artis + unvangiris + met_yok + adresgiris + adresgiris1);
                // ETTN prints whatever ettnn holds at print time. The next line starts at 275,
                // which leaves a blank 15-unit slot below it.
                e.Graphics.DrawString("ETTN:" + ettnn, normal, lowerBrush, 1, 245 + artis + unvangiris + met_yok + adresgiris + adresgiris1);
                e.Graphics.DrawString("Senaryo:" + senaryo_cb.Text + "  Fatura Tipi:" + faturatip_cb.Text, normal, lowerBrush, 5, 275 + artis + unvangiris + met_yok + adresgiris + adresgiris1);
                e.Graphics.DrawString("Fatura No         :", normal, lowerBrush, 5, 290 + artis + unvangiris + met_yok + adresgiris + adresgiris1);
                e.Graphics.DrawString(fatura_no_txt.Text, normal, lowerBrush, 100, 290 + artis + unvangiris + met_yok + adresgiris + adresgiris1);
                e.Graphics.DrawString("Fatura Tarihi     :", normal, lowerBrush, 5, 305 + artis + unvangiris + met_yok + adresgiris + adresgiris1);
                e.Graphics.DrawString(dateTimePicker1.Value.ToShortDateString(), normal, lowerBrush, 100, 305 + artis + unvangiris + met_yok + adresgiris + adresgiris1);
                e.Graphics.DrawString("Fatura Saati   :", normal, lowerBrush, 5, 320 + artis + unvangiris + met_yok + adresgiris + adresgiris1);
                // The time is the clock at the moment of printing, not a stored value, so printing
                // again shows a new time.
                e.Graphics.DrawString(DateTime.Now.ToLongTimeString(), normal, lowerBrush, 100, 320 + artis + unvangiris + met_yok + adresgiris + adresgiris1);

                // The dispatch-note lines appear only when irsaliyeno_txt has text. They use Y 335
                // and 350, and ebelgeyok moves the due date from 350 to 365. Without them, the due
                // date stays at 350 and the 335 slot is left empty.
                if (irsaliyeno_txt.Text.Length > 0)
                {


                    e.Graphics.DrawString("İrsaliye No        :", normal, lowerBrush, 5, 335 + artis + unvangiris + met_yok + adresgiris + adresgiris1);
                    e.Graphics.DrawString(irsaliyeno_txt.Text, normal, lowerBrush, 100, 335 + artis + unvangiris + met_yok + adresgiris + adresgiris1);

                    e.Graphics.DrawString("İrsaliye Tarihi        :", normal, lowerBrush, 5, 350 + artis + unvangiris + met_yok + adresgiris + adresgiris1);
                    e.Graphics.DrawString(dateTimePicker3.Value.ToShortDateString(), normal, lowerBrush, 100, 350 + artis + unvangiris + met_yok + adresgiris + adresgiris1);
                    ebelgeyok = 15;

                }

                e.Graphics.DrawString("Son Ödeme Tarihi:", normal, lowerBrush, 5, 350 + artis + unvangiris + met_yok + adresgiris + adresgiris1 + ebelgeyok);
                e.Graphics.DrawString(dateTimePicker2.Value.ToShortDateString(), normal, lowerBrush, 100, 350 + artis + unvangiris + met_yok + adresgiris + adresgiris1 + ebelgeyok);

                // Bold is used only for the section heading; the regular font is set back right
                // after it.
                normal = new Font("Arial", yfont, FontStyle.Bold);

                e.Graphics.DrawString("............................... MAL HİZMET BİLGİSİ  ..................................", normal, lowerBrush, 1, 365 + artis + unvangiris + met_yok + adresgiris + adresgiris1 + ebelgeyok);
                normal = new Font("Arial", yfont);
                // The column heading depends on font size: the smaller-font version has a longer
                // dotted run after ÜRÜN. The value columns below are drawn at the same fixed X
                // positions for both sizes.
                if (yfont > 6)
                {
                    e.Graphics.DrawString(".........ÜRÜN...................MİKTAR ....... FİYAT .....KDV...TUTAR", normal, lowerBrush, 0, 380 + artis + unvangiris + met_yok + adresgiris + adresgiris1 + ebelgeyok);
                }

                else
                {
                    e.Graphics.DrawString(".........ÜRÜN...........................MİKTAR ....... FİYAT .....KDV...TUTAR", normal, lowerBrush, 0, 380 + artis + unvangiris + met_yok + adresgiris + adresgiris1 + ebelgeyok);
                }

                // jj is declared outside the loop because its final value, RowCount, places the
                // separator and the totals. For example, with 3 rows the separator sits at 405 +
                // 45 plus the offsets.
                int jj = 0;
                for (jj = 0; jj <= dt_gv.RowCount - 1; jj++)
                {

                    // bfiyat and haric_tutar are parsed from their cell text using the current
                    // culture. A cell whose Value is null or not numeric throws, and the catch
                    // ends the drawing.
                    decimal dFiyat = Convert.ToDecimal(dt_gv.Rows[jj].Cells["bfiyat"].Value.ToString());
                    decimal fiyatson = Convert.ToDecimal(dt_gv.Rows[jj].Cells["haric_tutar"].Value.ToString());
                    string urunadi = dt_gv.Rows[jj].Cells["malad"].Value.ToString();
                    // x grows by 15 with each long product name. Every later row and the whole
                    // totals block stay one line lower for each of them.
                    if (urunadi.Length > urunGenislik)
                    {
                        // With urunGenislik 17, a 25-character name prints 17 characters, then the
                        // other 8 one line lower. Quantity, price, VAT and amount are drawn at
                        // that lower Y because x has already grown.
                        e.Graphics.DrawString(urunadi.Substring(0, urunGenislik), normal, lowerBrush, 0, 395 + jj * 15 + artis + unvangiris + met_yok + adresgiris + adresgiris1 + x + ebelgeyok);
                        x += 15;
                        e.Graphics.DrawString(urunadi.Substring(urunGenislik, urunadi.Length - urunGenislik), normal, lowerBrush, 0, 395 + jj * 15 + artis + unvangiris + adresgiris + met_yok + adresgiris1 + x + ebelgeyok);

                    }

                    else
                    {
                        e.Graphics.DrawString(urunadi, normal, lowerBrush, 0, 395 + jj * 15 + artis + unvangiris + adresgiris + met_yok + adresgiris1 + x + ebelgeyok);

                    }

                    // The columns sit at X 122, 182, 230 and 241: quantity with unit, unit price,
                    // the VAT cell's text as is, and haric_tutar. Both amounts use thousands
                    // separators and two decimals.
                    e.Graphics.DrawString(dt_gv.Rows[jj].Cells["miktart"].Value.ToString() + " " + dt_gv.Rows[jj].Cells["birim"].Value.ToString(), normal, lowerBrush, 122, 395 + jj * 15 + artis + unvangiris + adresgiris + met_yok + adresgiris1 + x + ebelgeyok);
                    e.Graphics.DrawString(dFiyat.ToString("#,##0.00"), normal, lowerBrush, 182, 395 + jj * 15 + artis + unvangiris + adresgiris + met_yok + adresgiris1 + x + ebelgeyok);
                    e.Graphics.DrawString(dt_gv.Rows[jj].Cells["kdv"].Value.ToString(), normal, lowerBrush, 230, 395 + jj * 15 + artis + unvangiris + adresgiris + met_yok + adresgiris1 + x + ebelgeyok);
                    e.Graphics.DrawString(fiyatson.ToString("#,##0.00"), normal, lowerBrush, 241, 395 + jj * 15 + artis + unvangiris + adresgiris + met_yok + adresgiris1 + x + ebelgeyok);
                }

                // The separator goes 10 below the last row's base Y, using jj equal to RowCount.
                e.Graphics.DrawString("...................................................................................................", normal, lowerBrush, 5, 405 + jj * 15 + artis + unvangiris + adresgiris + met_yok + adresgiris1 + x + ebelgeyok);
                // yaziyeni runs here, before the totals and before yazi is drawn in the footer.
                yaziyeni();
                decimal ss0 = Convert.ToDecimal(iskonto_tutar_genel.ToString());
                // Math.Round on decimals rounds halves to even, so 2.345 becomes 2.34 and 2.355
                // becomes 2.36. The rounded values decide which VAT lines appear: an amount of
                // 0.004 rounds to 0.00, and its line is left out.
                decimal dkdv1 = Math.Round(kdv_1, 2);
                decimal dkdv8 = Math.Round(kdv_8, 2);
                decimal dkdv18 = Math.Round(kdv_18, 2);
                decimal dkdv = Math.Round(kdv_toplam, 2);

                normal = new Font("Arial", yfont, FontStyle.Bold);
                // Each optional line below adds 15 to its own Y and to everything after it. For
                // example, with a discount and only the kdv_18 line, the total is at 420, the
                // discount at 435, that VAT line at 450, and the payable line at 435 + 30 = 465.
                e.Graphics.DrawString("Mal Hizmet Toplam Tutarı:", normal, lowerBrush, 10, 420 + jj * 15 + artis + unvangiris + adresgiris + met_yok + adresgiris1 + x + ebelgeyok);
                e.Graphics.DrawString(genel_toplam_txt.Text + " TL", normal, lowerBrush, 160, 420 + jj * 15 + artis + unvangiris + adresgiris + met_yok + adresgiris1 + x + ebelgeyok);

                int ssskira0 = 0;
                // The discount line appears only when the discount is above zero. It shows the
                // amount in TL under a percent-sign label.
                if (ss0 > 0)
                {
                    ssskira0 = 15;
                    e.Graphics.DrawString("İskonto %:", normal, lowerBrush, 10, 420 + jj * 15 + artis + unvangiris + adresgiris + adresgiris1 + met_yok + x + ssskira0 + ebelgeyok);
                    e.Graphics.DrawString(ss0.ToString("#,##0.00") + " TL", normal, lowerBrush, 160, 420 + jj * 15 + artis + unvangiris + adresgiris + adresgiris1 + met_yok + x + ssskira0 + ebelgeyok);
                }


                int ssskira1 = 0;
                if (dkdv1 > 0)
                {
                    ssskira1 = 15;
                    // Each VAT label shows its kalem value with two decimals next to a fixed
                    // percentage text, with the rounded VAT amount in the column at X 160.
                    e.Graphics.DrawString("Kdv Tutarı(" + kdv_1_kalem.ToString("#,##0.00") + " %1):", normal, lowerBrush, 10, 420 + jj * 15 + artis + unvangiris + adresgiris + adresgiris1 + met_yok + x + ssskira0 + ssskira1 + ebelgeyok);
                    e.Graphics.DrawString(dkdv1.ToString("#,##0.00") + " TL", normal, lowerBrush, 160, 420 + jj * 15 + artis + unvangiris + adresgiris + adresgiris1 + met_yok + x + ssskira0 + ssskira1 + ebelgeyok);
                }

                int ssskira2 = 0;
                if (dkdv8 > 0)
                {
                    ssskira2 = 15;
                    e.Graphics.DrawString("Kdv Tutarı(" + kdv_8_kalem.ToString("#,##0.00") + " %10):", normal, lowerBrush, 10, 420 + jj * 15 + artis + unvangiris + adresgiris + met_yok + adresgiris1 + x + ssskira0 + ssskira1 + ssskira2 + ebelgeyok);
                    e.Graphics.DrawString(dkdv8.ToString("#,##0.00") + " TL", normal, lowerBrush, 160, 420 + jj * 15 + artis + unvangiris + adresgiris + met_yok + adresgiris1 + x + ssskira0 + ssskira1 + ssskira2 + ebelgeyok);
                }

                int ssskira3 = 0;
                if (dkdv18 > 0)
                {
                    ssskira3 = 15;
                    e.Graphics.DrawString("Kdv Tutarı(" + kdv_18_kalem.ToString("#,##0.00") + " %20):", normal, lowerBrush, 10, 420 + jj * 15 + artis + unvangiris + adresgiris + adresgiris1 + met_yok + x + ssskira0 + ssskira1 + ssskira2 + ssskira3 + ebelgeyok);
                    e.Graphics.DrawString(dkdv18.ToString("#,##0.00") + " TL", normal, lowerBrush, 160, 420 + jj * 15 + artis + unvangiris + adresgiris + adresgiris1 + met_yok + x + ssskira0 + ssskira1 + ssskira2 + ssskira3 + ebelgeyok);
                }


                // The total VAT line is shown only when none of the per-rate lines was drawn, on
                // a line of its own.
                if (dkdv1 == 0 && dkdv8 == 0 && dkdv18 == 0)
                {
                    // ssskira3 is reused here, so this line takes the slot right after the
                    // discount, or right after the total when there is no discount.
                    ssskira3 = 15;
                    e.Graphics.DrawString("Toplam Kdv:", normal, lowerBrush, 10, 420 + jj * 15 + artis + unvangiris + adresgiris + adresgiris1 + met_yok + x + ssskira0 + ssskira1 + ssskira2 + ssskira3 + ebelgeyok);
                    e.Graphics.DrawString(dkdv.ToString("#,##0.00"), normal, lowerBrush, 160, 420 + jj * 15 + artis + unvangiris + adresgiris + adresgiris1 + met_yok + x + ssskira0 + ssskira1 + ssskira2 + ssskira3 + ebelgeyok);
                }

                // Both payable lines show the text of toplam_tutar_txt, 15 apart.
                e.Graphics.DrawString("Vergiler Dahil Ödenecek Tutar:", normal, lowerBrush, 10, 435 + jj * 15 + artis + unvangiris + adresgiris + adresgiris1 + met_yok + x + ssskira0 + ssskira1 + ssskira2 + ssskira3 + ebelgeyok);
                e.Graphics.DrawString(toplam_tutar_txt.Text + " TL", normal, lowerBrush, 160, 435 + jj * 15 + artis + unvangiris + adresgiris + adresgiris1 + met_yok + x + ssskira0 + ssskira1 + ssskira2 + ssskira3 + ebelgeyok);

                e.Graphics.DrawString("Ödenecek Tutar:", normal, lowerBrush, 10, 450 + jj * 15 + artis + unvangiris + adresgiris + adresgiris1 + met_yok + x + ssskira0 + ssskira1 + ssskira2 + ssskira3 + ebelgeyok);

                e.Graphics.DrawString(toplam_tutar_txt.Text + " TL", normal, lowerBrush, 160, 450 + jj * 15 + artis + unvangiris + adresgiris + adresgiris1 + met_yok + x + ssskira0 + ssskira1 + ssskira2 + ssskira3 + ebelgeyok);


                normal = new Font("Arial", yfont);
                e.Graphics.DrawString("...................................................................................................", normal, lowerBrush, 5, 460 + jj * 15 + artis + unvangiris + adresgiris + adresgiris1 + met_yok + x + ssskira0 + ssskira1 + ssskira2 + ssskira3 + ebelgeyok);


                // acikla is drawn only when it is not empty, but its slot stays reserved either
                // way because yazi is always at 490 plus the offsets.
                if (acikla != "")
                    e.Graphics.DrawString(acikla, normal, lowerBrush, 1, 475 + jj * 15 + artis + unvangiris + adresgiris + adresgiris1 + met_yok + x + ssskira0 + ssskira1 + ssskira2 + ssskira3 + ebelgeyok);
                e.Graphics.DrawString(yazi, normal, lowerBrush, 1, 490 + jj * 15 + artis + unvangiris + adresgiris + adresgiris1 + met_yok + x + ssskira0 + ssskira1 + ssskira2 + ssskira3 + ebelgeyok);
                e.Graphics.DrawString("...................................................................................................", normal, lowerBrush, 5, 500 + jj * 15 + artis + unvangiris + adresgiris + adresgiris1 + met_yok + x + ssskira0 + ssskira1 + ssskira2 + ssskira3 + ebelgeyok);
                // The six footer lines are 10 apart, tighter than the 15 used above. Unlike
                // button1_Click, this code does not add the dollar-rate note to Satir_6.
                e.Graphics.DrawString(satir_1.Text, normal, lowerBrush, 1, 510 + jj * 15 + artis + unvangiris + adresgiris + adresgiris1 + met_yok + x + ssskira0 + ssskira1 + ssskira2 + ssskira3 + ebelgeyok);
                e.Graphics.DrawString(satir_2.Text, normal, lowerBrush, 1, 520 + jj * 15 + artis + unvangiris + adresgiris + adresgiris1 + met_yok + x + ssskira0 + ssskira1 + ssskira2 + ssskira3 + ebelgeyok);
                e.Graphics.DrawString(satir_3.Text, normal, lowerBrush, 1, 530 + jj * 15 + artis + unvangiris + adresgiris + adresgiris1 + met_yok + x + ssskira0 + ssskira1 + ssskira2 + ssskira3 + ebelgeyok);
                e.Graphics.DrawString(Satir_4.Text, normal, lowerBrush, 1, 540 + jj * 15 + artis + unvangiris + adresgiris + adresgiris1 + met_yok + x + ssskira0 + ssskira1 + ssskira2 + ssskira3 + ebelgeyok);
                e.Graphics.DrawString(Satir_5.Text, normal, lowerBrush, 1, 550 + jj * 15 + artis + unvangiris + adresgiris + adresgiris1 + met_yok + x + ssskira0 + ssskira1 + ssskira2 + ssskira3 + ebelgeyok);
                e.Graphics.DrawString(Satir_6.Text, normal, lowerBrush, 1, 560 + jj * 15 + artis + unvangiris + adresgiris + adresgiris1 + met_yok + x + ssskira0 + ssskira1 + ssskira2 + ssskira3 + ebelgeyok);



            }

            catch (Exception hata)
            {
                // Only the exception message is shown, and the exception is not rethrown, so
                // printing goes on with the partly drawn page.
                MessageBox.Show(hata.Message);
            }

        }





        /// <summary>
        /// One ToolTip per button: tt1 for button6 and tt for button1. Both are created with the
        /// form and set up on mouse movement.
        /// </summary>
        ToolTip tt1 = new ToolTip(), tt = new ToolTip();
        /// <summary>
        /// Runs on every mouse movement over button6 and applies the same text and options again.
        /// SetToolTip replaces the text for that control instead of adding another. ShowAlways lets
        /// the balloon appear even when the form is not the active window.
        /// </summary>
        private void button6_MouseMove(object sender, MouseEventArgs e)
        {
            tt1.Active = true;
            tt1.SetToolTip(this.button6, "8 cm lik fiş önizlemeyi açar");
            tt1.UseFading = false;
            tt1.UseAnimation = true;
            tt1.IsBalloon = true;
            tt1.ShowAlways = true;
        }

        /// <summary>
        /// Same setup for button1, using its own ToolTip object and text.
        /// </summary>
        private void button1_MouseMove(object sender, MouseEventArgs e)
        {
            tt.Active = true;
            tt.SetToolTip(this.button1, "A4 Boyutunda önizlemeyi açar");
            tt.UseFading = false;
            tt.UseAnimation = true;
            tt.IsBalloon = true;
            tt.ShowAlways = true;
        }




        private void sendInvoice_Activated(object sender, EventArgs e)
        {

        }

        private void button2_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void panel5_Paint(object sender, PaintEventArgs e)
        {

        }

        /// <summary>
        /// Starts with the same numbering step as the print handler, so opening the preview can
        /// also take a new number and move the counter forward. This runs before the checks below,
        /// so an early return still leaves any number already taken.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {

            if (otoyedek_dt.Rows[0]["ofi"].ToString() == "-1")
            {
                ofi = "-1";
                efatvarmi_dt = _evvotia_db.fatvarmi(dt_gv.Rows[0].Cells["fatno"].Value.ToString());

                if (efatvarmi_dt.Rows[0]["efat_fat_no"].ToString().Length != 16)
                {
                    if (senaryo_cb.Text == "EARSIVFATURA")
                    {
                        efatvarmi_dt = _evvotia_db.fatvarmi(dt_gv.Rows[0].Cells["fatno"].Value.ToString());
                        if (efatvarmi_dt.Rows[0]["efat_fat_no"].ToString().Length != 16)
                        {
                            string fatno_numarablok = "";
                            belgen = double.Parse(efat_seri_dt.Rows[0]["efat_sayac"].ToString()) + 1;

                            for (int ss = 0; ss < 9 - belgen.ToString().Length; ss++)
                            {
                                fatno_numarablok = fatno_numarablok + "0";
                            }
                            fatno_numarablok = _evvotia_db.efat_seri() + fatno_numarablok + belgen.ToString();
                            fatura_no_txt.Text = fatno_numarablok;

                            if (belgen > 0) _evvotia_db.eFatseri(belgen);
                            _evvotia_db.efatg(fatura_no_txt.Text, dt_gv.Rows[0].Cells["fatno"].Value.ToString());
                            _evvotia_db.eSat(fatura_no_txt.Text, dt_gv.Rows[0].Cells["fatno"].Value.ToString());
                            _evvotia_db.eCat(fatura_no_txt.Text, dt_gv.Rows[0].Cells["fatno"].Value.ToString());
                            _evvotia_db.eAat(fatura_no_txt.Text, dt_gv.Rows[0].Cells["fatno"].Value.ToString());
                        }
                    }

                    else
                    {
                        efatvarmi_dt = _evvotia_db.fatvarmi(dt_gv.Rows[0].Cells["fatno"].Value.ToString());
                        if (efatvarmi_dt.Rows[0]["efat_fat_no"].ToString().Length != 16)
                        {
                            string fatno_numarablok = "";
                            belgen = double.Parse(ear_seri_dt.Rows[0]["efat_sayac"].ToString()) + 1;

                            for (int ss = 0; ss < 9 - belgen.ToString().Length; ss++)
                            {
                                fatno_numarablok = fatno_numarablok + "0";
                            }
                            fatno_numarablok = _evvotia_db.ear_seri() + fatno_numarablok + belgen.ToString();
                            fatura_no_txt.Text = fatno_numarablok;

                            if (belgen > 0) _evvotia_db.eArseri(belgen);
                            _evvotia_db.efatg(fatura_no_txt.Text, dt_gv.Rows[0].Cells["fatno"].Value.ToString());
                            _evvotia_db.eSat(fatura_no_txt.Text, dt_gv.Rows[0].Cells["fatno"].Value.ToString());
                            _evvotia_db.eCat(fatura_no_txt.Text, dt_gv.Rows[0].Cells["fatno"].Value.ToString());
                            _evvotia_db.eAat(fatura_no_txt.Text, dt_gv.Rows[0].Cells["fatno"].Value.ToString());
                        }
                    }
                }
            }


            // Index 3 of faturatip_cb needs a withholding type in ist2_cb. Without one, a message
            // is shown, ist2_cb gets focus and nothing is sent or previewed.
            if (faturatip_cb.SelectedIndex == 3)
            {
                if (ist2_cb.Text == "")
                {
                    MessageBox.Show("Lütfen tevkifat tipini seçiniz !");
                    ist2_cb.Focus();
                    return;
                }
            }

            // ist1 and ist2 are read from their boxes only when the two total boxes show the same
            // text or otv_textbox is not empty; otherwise these fields keep whatever they held
            // before.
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

            // satirlar takes the six footer lines in order, from satir_1 to Satir_6.
            satirlar[0] = satir_1.Text;
            satirlar[1] = satir_2.Text;
            satirlar[2] = satir_3.Text;
            satirlar[3] = Satir_4.Text;
            satirlar[4] = Satir_5.Text;

            // When dkur is not zero, the sixth line becomes the Satir_6 text, two spaces, the
            // dollar-rate label with dkur, then a colon and dtop with a dollar sign in
            // parentheses. Both numbers are formatted with the current culture.
            if (dkur != 0)
            {
                satirlar[5] = Satir_6.Text + "  Dolar ($) kuru " + dkur.ToString() + " : ( " + dtop.ToString() + " $ )";
            }

            else
            {
                satirlar[5] = Satir_6.Text;
            }








            irsaliyeno = irsaliyeno_txt.Text;
            // irsaliyetarih keeps the full date and time text, and ftarih only the short date
            // string. itarih and vtarih keep the DateTime values themselves.
            irsaliyetarih = dateTimePicker3.Value.ToString();

            DateTime ftarih1 = dateTimePicker1.Value;
            ftarih = dateTimePicker1.Value.ToShortDateString();
            itarih = dateTimePicker3.Value;
            vtarih = dateTimePicker2.Value;

            string rtnver = "";
            if (fatura_no_txt.Text == "")
            {


                // The call receives the grid, the customer and company tables, the VAT amounts
                // with their kalem values, the totals, the discount, satirlar and the date values,
                // and returns the string shown in the preview below.
                rtnver = sendInvoiceCls.efat_gonder(false, senaryo_cb.SelectedItem.ToString(), fatura_no_txt.Text, ftarih1, eetn.ToString(), pk_code, fat_guncelle, dt_gv, musDetay_dt, sirketDetay_dt, kdv_1, kdv_8, kdv_18, kdv_1_kalem, kdv_8_kalem, kdv_18_kalem, genel_toplam, toplam_tutar, iskonto_tutar_genel, dt_gv.Rows[0].Cells["fatno"].Value.ToString(), eposta_txt.Text, gonderim_sekli_cb.SelectedItem.ToString(), satirlar, otv_tut, otv_tutar, tvk, byn, vtarih, itarih, kdv_0_kalem, kdv_0);

            }

            else
            {
                rtnver = sendInvoiceCls.efat_gonder(false, senaryo_cb.SelectedItem.ToString(), fatura_no_txt.Text, ftarih1, eetn.ToString(), pk_code, fat_guncelle, dt_gv, musDetay_dt, sirketDetay_dt, kdv_1, kdv_8, kdv_18, kdv_1_kalem, kdv_8_kalem, kdv_18_kalem, genel_toplam, toplam_tutar, iskonto_tutar_genel, dt_gv.Rows[0].Cells["fatno"].Value.ToString(), eposta_txt.Text, gonderim_sekli_cb.SelectedItem.ToString(), satirlar, otv_tut, otv_tutar, tvk, byn, vtarih, itarih, kdv_0_kalem, kdv_0);
            }







            Onizle frm;


            frm = new Onizle();

            // The returned string is loaded into the preview's browser as its document. Script
            // error dialogs are turned off, and ShowDialog blocks until the preview is closed.
            frm.webBrowser1.DocumentText = rtnver;
            frm.webBrowser1.ScriptErrorsSuppressed = true;
            frm.ShowDialog();
        }
        


        private void textBox10_TextChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// The components container is disposed only on an explicit Dispose, where disposing is
        /// true, and only if it was created. The base Form is always disposed after it.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

    }
}
