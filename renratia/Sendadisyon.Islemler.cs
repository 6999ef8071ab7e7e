/*
 * Sends electronic bills and follows them up from the bill form. A send button copies the
 * receiver, waybill and note-line fields into shared fields and passes them, with the totals, tax
 * buckets and grid, to SendadisyonCls.efat_gonder. Other handlers fold each row's otv amount into
 * its price and save it, text the customer a link to the bill, download and open the bill's PDF,
 * shorten a URL through bit.ly, and open a print preview. The SMS and PDF handlers both rely on
 * ettnn already holding the sent document's identifier, and both derive the same appType from the
 * selected scenario.
 */
using System;
using System.IO;
using System.Text;
using System.Windows.Forms;
using QRCoder;
using System.Diagnostics;
using System.ServiceModel;
using System.Net;
using renratia.HizliService;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Web.Script.Serialization;
using System.Web;

namespace renratia
{
    public partial class Sendadisyon : Form
    {
        /// <summary>
        /// The wait cursor is set before any field is copied and reset only after efat_gonder
        /// returns.
        /// </summary>
        private void button4_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;

            // ist1 and ist2 are copied only when the grand total text and the total amount text
            // are equal as strings. Otherwise they keep whatever they held before.
            if (genel_toplam_txt.Text == toplam_tutar_txt.Text)
            {
                ist1 = ist1_cb.Text;
                ist2 = ist2_cb.Text;
            }
            fat_guncelle = true;
            // the bill is built from these statics: an earlier bill's receiver must not stay in them
            vno = target_tcvkn_txt.Text;
            unvan = unvan_txt.Text;
            irsaliyeno= irsaliyeno_txt.Text;
            irsaliyetarih = dateTimePicker3.Value.ToString();
            // satirlar must have at least six slots. These six text boxes fill indexes 0 to 5 in
            // order.
            satirlar[0] = satir_1.Text;
            satirlar[1] = satir_2.Text;
            satirlar[2] = satir_3.Text;
            satirlar[3] = Satir_4.Text;
            satirlar[4] = Satir_5.Text;
            satirlar[5] = Satir_6.Text;

            DateTime dt = dateTimePicker1.Value;
            // ftarih holds the bill date as a short date string in the current culture's format.
            // sms_buton_Click reads and overwrites the same field.
            ftarih = dateTimePicker1.Value.ToShortDateString();
            DateTime x = dateTimePicker2.Value;
            x = dateTimePicker2.Value;
            DateTime dt3 = dateTimePicker3.Value;
            dt3 = dateTimePicker3.Value;
            if (fat_guncelle == true)
            {
                // This call passes efat_fatno and eetn as the bill number and identifier.
                // SelectedItem.ToString() throws if no scenario or sending method is selected.
                SendadisyonCls.efat_gonder(true, senaryo_cb.SelectedItem.ToString(), efat_fatno.ToString(), dt, eetn.ToString(), pk_code, fat_guncelle, dt_gv, musDetay_dt, sirketDetay_dt, kdv_1, kdv_8, kdv_18, kdv_1_kalem, kdv_8_kalem, kdv_18_kalem, genel_toplam, toplam_tutar, iskonto_tutar_genel, textBox1.Text, eposta_txt.Text, gonderim_sekli_cb.SelectedItem.ToString(), satirlar, otv_tut, otv_tutar, tvk, byn, x, dt3,kdv_0_kalem, kdv_0);
            }
            else
            {
                // This call takes the number from fatura_no_txt and a fresh identifier from
                // Guid.NewGuid, so each call gets a distinct one.
                SendadisyonCls.efat_gonder(true, senaryo_cb.SelectedItem.ToString(), fatura_no_txt.Text, dt, Guid.NewGuid().ToString(), pk_code, fat_guncelle, dt_gv, musDetay_dt, sirketDetay_dt, kdv_1, kdv_8, kdv_18, kdv_1_kalem, kdv_8_kalem, kdv_18_kalem, genel_toplam, toplam_tutar, iskonto_tutar_genel, textBox1.Text, eposta_txt.Text, gonderim_sekli_cb.SelectedItem.ToString(), satirlar, otv_tut, otv_tutar, tvk, byn, x, dt3,kdv_0_kalem, kdv_0);
            }
            Cursor.Current = Cursors.Default;
        }

        private void iskonto_toplami_txt_TextChanged(object sender, EventArgs e)
        {

        }

        private void genel_toplam_txt_TextChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Runs only when the first row of otoyedek_dt has "-1" in its otv column; otherwise
        /// nothing happens and no message shows. Rows are skipped when otv_textbox is empty or the
        /// row's otv_tutari cell is null.
        /// </summary>
        private void button4_Click_1(object sender, EventArgs e)
        {
            if (otoyedek_dt.Rows[0]["otv"].ToString() == "-1")
            {
                for (int i = 0; i < dt_gv.Rows.Count; i++)
                {
                    if (otv_textbox.Text != "")
                    {
                        if (dt_gv.Rows[i].Cells["otv_tutari"].Value != null)
                        {
                            double otvtutar = Convert.ToDouble(dt_gv.Rows[i].Cells["tutar"].Value) + Convert.ToDouble(dt_gv.Rows[i].Cells["otv_tutari"].Value.ToString());
                            // Scales the unit price by the ratio (tutar + otv) / tutar so it
                            // includes the tax. Example: bfiyat 10, tutar 100, otv_tutari 20 gives
                            // otvtutar 120 and bfiyat 12. A row whose tutar is 0 makes this
                            // ratio non-finite.
                            double bfiyat = (Convert.ToDouble(dt_gv.Rows[i].Cells["bfiyat"].Value) * otvtutar) / Convert.ToDouble(dt_gv.Rows[i].Cells["tutar"].Value);
                            var islemkod = Convert.ToDouble(dt_gv.Rows[i].Cells["islemkod"].Value);
                            // Both save calls receive the same price, taxed amount and islemkod,
                            // once for each qualifying row.
                            _evvotia_db.otv_kaydet(bfiyat, otvtutar, islemkod);
                            _evvotia_db.otv_kaydetc(bfiyat, otvtutar, islemkod);
                        }
                    }
                }
                // The completion message shows once after the loop, even when no row qualified.
                MessageBox.Show("İşlem Tamamlandı");
            }
        }

        private void gonderim_sekli_cb_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        private void panel2_Paint(object sender, PaintEventArgs e)
        {

        }

        private void Satir_4_TextChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// appType is 2 for the TEMELFATURA and TICARIFATURA scenarios and 3 otherwise. It goes
        /// into the link, matching the value pdf_button_Click requests for the same document.
        /// </summary>
        private void sms_buton_Click(object sender, EventArgs e)
        {
            int appType = 3;
            if (senaryo_cb.Text == "TEMELFATURA" || senaryo_cb.Text == "TICARIFATURA")
            {
                appType = 2;
            }
            string tl = telefon_nu_txt.Text;
            string mtl,mfax;
            // For musNo "FS" the extra numbers come from the company row in firma_dt; otherwise
            // they come from the customer row in musDetay_dt. Either table needs a first row or
            // Rows[0] throws.
            if (musNo =="FS")
            {
                mtl = firma_dt.Rows[0]["firtlf"].ToString();
                mfax = firma_dt.Rows[0]["firfax"].ToString();
            }
            else
            {
                mtl = musDetay_dt.Rows[0]["mustlf1"].ToString();
                mfax = musDetay_dt.Rows[0]["fax1"].ToString();
            }

            if (tl.Length > 2)
            {
                // Only numbers whose third character is "5" are texted, and anything else,
                // shorter numbers too, is skipped with no message.
                // Example: "0 512-345 67 89" becomes "5123456789" after the first two characters,
                // dashes and spaces are removed.
                if (tl.Substring(2, 1) == "5")
                {
                    tl = tl.Substring(2, tl.Length - 2);
                    tl = tl.Replace("-", "");
                    tl = tl.Replace(" ", "");
                    // The stored phone joins the recipient list, after a ";", only when its third
                    // character is also "5", and it is trimmed the same way. Example: typed "0 532
                    // 111 22 33" and stored "0 505-000 00 00" give "5321112233;5050000000".
                    if (mtl != "" && mtl != null)
                    {
                        if (mtl.Substring(2, 1) == "5")
                        {
                            mtl = mtl.Substring(2, mtl.Length - 2);
                            mtl = mtl.Replace("-", "");
                            mtl = mtl.Replace(" ", "");
                            if (mtl.Length > 0)
                            {
                                tl = tl + ";" + mtl;
                            }
                        }
                    }
                    // The fax number goes through the same check, so tl ends with one to three
                    // numbers.
                    if (mfax != "" && mfax != null)
                    {
                        if (mfax.Substring(2, 1) == "5")
                        {
                            mfax = mfax.Substring(2, mfax.Length - 2);
                            mfax = mfax.Replace("-", "");
                            mfax = mfax.Replace(" ", "");
                            if (mfax.Length > 0)
                            {
                                tl = tl + ";" + mfax;
                            }
                        }
                    }
                    // When smd is "1" the date comes from the date picker. Otherwise it is the
                    // first ten characters of the first grid row's ftarih cell, which must be at
                    // least that long.
                    if(smd=="1")
                    {
                        ftarih=dateTimePicker1.Value.ToShortDateString();
                    }
                    else
                    {
                        ftarih = dt_gv.Rows[0].Cells["ftarih"].Value.ToString().Substring(0, 10);
                    }
                    DateTime localDate = DateTime.Now;
                    // The link joins the company's e-invoice identifier, appType and ettnn with
                    // "|", so ettnn must already hold the sent document's identifier.
                    string _Link = "Identifier=" + sirketDetay_dt.Rows[0]["efat_vno"].ToString() + "|AppType=" + appType.ToString() + "|Uuid=" + ettnn;
                    string ngurcomlink = "https://econnect.hizliteknoloji.com.tr/SmsFile.aspx?Info=" + _Link;

                    // Texting needs both the kad login and the sifre password in the first
                    // smsDetay_dt row to be non-empty. Otherwise the user is told the SMS account
                    // details are missing.
                    if (smsDetay_dt.Rows[0]["kad"].ToString() != "" && smsDetay_dt.Rows[0]["kad"].ToString() != null && smsDetay_dt.Rows[0]["sifre"].ToString() != "" && smsDetay_dt.Rows[0]["kad"].ToString() != null)
                    {
                        
                        string mLogin = smsDetay_dt.Rows[0]["kad"].ToString();
                        string mPassword = smsDetay_dt.Rows[0]["sifre"].ToString();
                        string mOrganization = "1n";
                        string mType = "ks";
                        string kanal = "gsm";
                        DateTime mDate = DateTime.Now;
                        // With smd "1" the send time is set five minutes ahead; otherwise it is
                        // now.
                        if(smd=="1")
                        {
                            mDate = DateTime.Now.AddMinutes(5);
                        }
                        string mMessage = "";

                        // The message is the date, then the total followed by TL in parentheses,
                        // then "%20" in place of a space, then the link.
                        mMessage = ftarih + "(" + toplam_tutar_txt.Text + "TL)%20" + ngurcomlink;

                        string baslik= smsDetay_dt.Rows[0]["baslik"].ToString();
                        // Spaces in the sender title are also written as "%20" before the title is
                        // passed on.
                        baslik = baslik.Replace(" ", "%20");
                        SMSServisi.SMSGonder(mLogin, mPassword, baslik, mMessage, tl, mOrganization, mType, kanal, mDate);
                        // A confirmation shows only when smd is "0"; for any other value the send
                        // is silent.
                        if (smd == "0")
                        {
                            MessageBox.Show("Fatura sms olarak gönderildi.");
                        }
                    }
                    else
                    {
                        MessageBox.Show("Müşterinize faturayı sms olarak göndermeniz için Sms Kullanıcı Bilgileriniz Yok veya Hatalı. Lütfen EVVOTIA müşteri temsilcinizle görüşünüz.");
                    }
                }
            }
        }

        /// <summary>
        /// Asks the bit.ly shorten endpoint for a short form of longUrl and reports the outcome in
        /// a ShortUrlModel. Web errors are turned into a failed result instead of being thrown.
        /// </summary>
        public ShortUrlModel UrlShorten(string longUrl, string login, string apikey)
        {
            ShortUrlModel obj = new ShortUrlModel();
            // Only longUrl is URL-encoded; login and apikey are inserted as given.
            string url = string.Format("http://api.bit.ly/shorten?format=json&version=2.0.1&longUrl={0}&login={1}&apiKey={2}", HttpUtility.UrlEncode(longUrl), login, apikey);
            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(url);
            try
            {
                WebResponse response = request.GetResponse();

                using (Stream responseStream = response.GetResponseStream())
                {
                    StreamReader reader = new StreamReader(responseStream, Encoding.UTF8);
                    JavaScriptSerializer js = new JavaScriptSerializer();
                    dynamic _data = js.Deserialize<object>(reader.ReadToEnd());
                    // The short URL is read under results, then the original longUrl as a key,
                    // then shortUrl. A reply without these keys raises an exception that the
                    // WebException handler does not catch, so it reaches the caller.
                    string _shortUrl = _data["results"][longUrl]["shortUrl"];
                    obj.IsSucceeded = true;
                    obj.Message = "Başarılı";
                    obj.ShortUrl = _shortUrl;
                }
            }
            catch (WebException webEx)
            {
                // With no response, as when the host can't be reached, Message is the exception
                // text. Otherwise Message is the body of the error response.
                WebResponse errResp = webEx.Response;
                if (errResp == null)
                {
                    obj.IsSucceeded = false;
                    obj.Message = webEx.Message;
                    return obj;
                }
                using (Stream respStream = errResp.GetResponseStream())
                {
                    StreamReader reader = new StreamReader(respStream, System.Text.Encoding.GetEncoding("utf-8"));
                    String errorText = reader.ReadToEnd();
                    obj.IsSucceeded = false;
                    obj.Message = errorText;
                }
            }

            return obj;
        }


        /// <summary>
        /// Downloads the PDF of document ettnn, using the same appType rule as sms_buton_Click. It
        /// writes the PDF to "ettnn.PDF" in the working directory and opens it.
        /// </summary>
        private void pdf_button_Click(object sender, EventArgs e)
        {
            int appType = 3;
            if (senaryo_cb.Text == "TEMELFATURA" || senaryo_cb.Text == "TICARIFATURA")
            {
                appType = 2;
            }

            HizliServiceClient ss = new HizliServiceClient();

            // The Authorization header applies only to calls made on this channel inside the
            // scope, so GetDocumentFile has to run within this using block.
            using (var scope = new OperationContextScope(ss.InnerChannel))
            {
                var requestMessage = new System.ServiceModel.Channels.HttpRequestMessageProperty();

                // The bearer token is read from evvotia_fat.tokenn, which has to hold a valid
                // token before this call.
                requestMessage.Headers.Add("Authorization", "Bearer " + evvotia_fat.tokenn);

                OperationContext.Current.OutgoingMessageProperties[System.ServiceModel.Channels.HttpRequestMessageProperty.Name] = requestMessage;

                DocumentContent rm = ss.GetDocumentFile(appType, ettnn, "PDF", false);
                if (rm.IsSucceeded)
                {
                    // File.Create overwrites an existing file of that name, so downloading the
                    // same document again replaces the earlier copy.
                    FileStream fs2 = File.Create(ettnn + ".PDF");
                    fs2.Write(rm.DocumentFile, 0, rm.DocumentFile.Length);
                    fs2.Close();


                    // Opens the PDF with the program associated with .PDF files. Mono hands a
                    // document to no viewer, so on Linux xdg-open opens it.
                    if (Environment.OSVersion.Platform == PlatformID.Unix) Process.Start("xdg-open", ettnn + ".PDF"); else
                    Process.Start(ettnn + ".PDF");
                }
                else
                {
                    // On failure the service's message is shown and no file is written.
                    MessageBox.Show(rm.Message);
                }
            }
        }



        private void ist1_cb_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        private void ist2_cb_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        private void toplam_tutar_txt_TextChanged(object sender, EventArgs e)
        {

        }

        private void fatura_no_txt_TextChanged(object sender, EventArgs e)
        {

        }

        private void button6_Click_1(object sender, EventArgs e)
        {
            // Opens the print preview modally; the call returns only when the user closes it.
            printPreviewDialog1.ShowDialog();
        }
    }

}
