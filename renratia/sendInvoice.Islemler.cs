/*
 * Collects invoice fields from the form's controls and sends, resends, texts, downloads and
 * corrects invoices through the handlers below. button3_Click and button4_Click copy control
 * values into shared fields such as satirlar, ftarih and ist1 before calling
 * sendInvoiceCls.efat_gonder, so that copying must happen before each send. The SMS and PDF
 * handlers both locate the document by the ettnn field and choose the same appType from the
 * scenario. button4_Click_1 writes ÖTV-inclusive prices back through two database calls, and
 * UrlShorten wraps a bit.ly request in a ShortUrlModel.
 */
using System;
using System.Windows.Forms;

using System.Data.SqlClient;
using System.Drawing.Printing;

using MySql.Data.MySqlClient;
using System.ServiceModel;
using renratia.HizliService;
using System.ServiceModel.Channels;
using System.Runtime.Serialization.Json;
using System.IO;
using System.Net;
using QRCoder;
using System.Text;
using System.Net.Http;
using System.Net.Http.Headers;
using Newtonsoft.Json;
using System.Web.Script.Serialization;
using System.Web;

using System.Net.Mail;
using Newtonsoft.Json.Linq;
using System.Drawing.Drawing2D;
using Microsoft.Win32;
using System.Security.Cryptography;

namespace renratia
{
    public partial class sendInvoice : Form
    {
        /// <summary>
        /// Sends a new invoice stamped with the current time and the literal "OTOMATİK", then
        /// emails the string that efat_gonder returns as an HTML body to one fixed archive address.
        /// </summary>
        private void button3_Click(object sender, EventArgs e)
        {
            // ist1 and ist2 are refreshed only when the two totals match or an ÖTV amount was
            // entered; otherwise they keep the values from an earlier send.
            if ((genel_toplam_txt.Text == toplam_tutar_txt.Text) || (otv_textbox.Text != ""))
            {
                ist1 = ist1_cb.Text;
                ist2 = ist2_cb.Text;

            }
            vno = target_tcvkn_txt.Text;
            vd = vergi_d_txt.Text;
            unvan = unvan_txt.Text;
            mail = eposta_txt.Text;
            adres = adres_txt.Text;
            // satirlar must hold at least six elements, or these writes throw
            // IndexOutOfRangeException.
            satirlar[0] = satir_1.Text;
            satirlar[1] = satir_2.Text;
            satirlar[2] = satir_3.Text;
            satirlar[3] = Satir_4.Text;
            satirlar[4] = Satir_5.Text;
            satirlar[5] = Satir_6.Text;
            irsaliyeno = irsaliyeno_txt.Text;
            // Both irsaliyetarih and itarih come from dateTimePicker3. One is stored as a full
            // date-time string and the other as a DateTime, while ftarih keeps only the short
            // date.
            irsaliyetarih = dateTimePicker3.Value.ToString();
            ftarih = dateTimePicker1.Value.ToShortDateString();
            itarih = dateTimePicker3.Value;
            vtarih = dateTimePicker2.Value;
            DateTime simdi = DateTime.Now;
            string echk = "";
            echk = gdb.efat_kadi();
            // The first argument is false here and true in button4_Click, and both calls pass the
            // other arguments in the same order. A parameter added to efat_gonder has to be added
            // to every call.
            string x = sendInvoiceCls.efat_gonder(false, senaryo_cb.SelectedItem.ToString(), fatura_no_txt.Text, simdi, "OTOMATİK", pk_code, fat_guncelle, dt_gv, musDetay_dt, sirketDetay_dt, kdv_1, kdv_8, kdv_18, kdv_1_kalem, kdv_8_kalem, kdv_18_kalem
                , genel_toplam, toplam_tutar, iskonto_tutar_genel, textBox1.Text, eposta_txt.Text, gonderim_sekli_cb.SelectedItem.ToString(), satirlar, otv_tut, otv_tutar, tvk, byn, vtarih, itarih,
                kdv_0_kalem, kdv_0
                );


            MailMessage mms = new MailMessage();
            SmtpClient smtp = new SmtpClient();
            smtp.Credentials = new NetworkCredential("efatura.sender@mail.example", "<SMTP_PASSWORD>");
            // The port and host come from appSettings. A missing SmtpPortu key makes
            // Convert.ToInt32 return 0, and a non-numeric value throws FormatException.
            smtp.Port = Convert.ToInt32(System.Configuration.ConfigurationManager.AppSettings["SmtpPortu"]);
            smtp.Host = System.Configuration.ConfigurationManager.AppSettings["SmtpSunucusu"];
            smtp.EnableSsl = true;
            mms.To.Add("invoice.archive@mail.example");
            mms.From = new MailAddress("efatura.sender@mail.example");
            mms.Subject = "GÜRKOP-EFATURA";
            mms.IsBodyHtml = true;
            mms.Body = x;
            // The invoice call has already run by this point, so an SMTP failure here throws out
            // of the handler without undoing the send.
            smtp.Send(mms);


        }

        private void kdv_1_txt_TextChanged(object sender, EventArgs e)
        {

        }

        private void faturatip_cb_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Choosing IADE sets the scenario box to TEMELFATURA. Other types leave the scenario
            // unchanged.
            tip = faturatip_cb.SelectedItem.ToString();

            if (tip == "IADE")
            {
                senaryo_cb.Text = "TEMELFATURA";
            }
        }

        /// <summary>
        /// Resends an existing invoice. The number comes from efat_fatno and the identifier from
        /// eetn, with the invoice date used as the send time.
        /// </summary>
        private void button4_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            if (genel_toplam_txt.Text == toplam_tutar_txt.Text)
            {
                ist1 = ist1_cb.Text;
                ist2 = ist2_cb.Text;
            }
            fat_guncelle = true;
            // the invoice is built from these statics: an earlier invoice's receiver must not stay in them
            vno = target_tcvkn_txt.Text;
            unvan = unvan_txt.Text;
            irsaliyeno = irsaliyeno_txt.Text;
            irsaliyetarih = dateTimePicker3.Value.ToString();
            satirlar[0] = satir_1.Text;
            satirlar[1] = satir_2.Text;
            satirlar[2] = satir_3.Text;
            satirlar[3] = Satir_4.Text;
            satirlar[4] = Satir_5.Text;
            satirlar[5] = Satir_6.Text;

            DateTime v = dateTimePicker1.Value;
            ftarih = dateTimePicker1.Value.ToShortDateString();
            // These vtarih and itarih are locals, so the fields of the same names keep their
            // earlier values. The picker values reach efat_gonder only through the locals.
            DateTime vtarih = dateTimePicker2.Value;
            vtarih = dateTimePicker2.Value;
            DateTime itarih = dateTimePicker3.Value;
            itarih = dateTimePicker3.Value;

            if (fat_guncelle)
            {
                sendInvoiceCls.efat_gonder(true, senaryo_cb.SelectedItem.ToString(), efat_fatno.ToString(), v, eetn.ToString(), pk_code, fat_guncelle, dt_gv, musDetay_dt, sirketDetay_dt, kdv_1, kdv_8, kdv_18, kdv_1_kalem, kdv_8_kalem, kdv_18_kalem
                    , genel_toplam, toplam_tutar, iskonto_tutar_genel, textBox1.Text, eposta_txt.Text, gonderim_sekli_cb.SelectedItem.ToString(), satirlar, otv_tut, otv_tutar, tvk, byn, vtarih, itarih,
                    kdv_0_kalem, kdv_0
                    );
            }
            else
            {
                sendInvoiceCls.efat_gonder(true, senaryo_cb.SelectedItem.ToString(), fatura_no_txt.Text, v, Guid.NewGuid().ToString(), pk_code, fat_guncelle, dt_gv, musDetay_dt, sirketDetay_dt, kdv_1, kdv_8, kdv_18, kdv_1_kalem, kdv_8_kalem, kdv_18_kalem
                    , genel_toplam, toplam_tutar, iskonto_tutar_genel, textBox1.Text, eposta_txt.Text, gonderim_sekli_cb.SelectedItem.ToString(), satirlar, otv_tut, otv_tutar, tvk, byn, vtarih, itarih,
                    kdv_0_kalem, kdv_0
                    );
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
        /// Runs only when the first row of otoyedek_dt has otv "-1", and throws if that table has
        /// no rows. Each grid row with an ÖTV amount gets its price and total rewritten through
        /// both otv_kaydet and otv_kaydetc, keyed by islemkod. The completion message appears even
        /// when no row was changed.
        /// </summary>
        private void button4_Click_1(object sender, EventArgs e)
        {
            if (otoyedek_dt.Rows[0]["otv"].ToString() == "-1")
            {
                for (int i = 0; i < dt_gv.Rows.Count; i++)
                {
                    // The ÖTV text box is the same for every row, so an empty box skips the whole
                    // grid.
                    if (otv_textbox.Text != "")
                    {
                        if (dt_gv.Rows[i].Cells["otv_tutari"].Value != null)
                        {
                            // The ÖTV cell is converted through ToString with the current culture,
                            // so a non-numeric value throws FormatException and stops the loop,
                            // leaving earlier rows already saved.
                            double otvtutar = Convert.ToDouble(dt_gv.Rows[i].Cells["tutar"].Value) + Convert.ToDouble(dt_gv.Rows[i].Cells["otv_tutari"].Value.ToString());

                            // The unit price is scaled by the same ratio as the total. For
                            // example, bfiyat 10, tutar 100 and ÖTV 20 give otvtutar 120 and bfiyat
                            // 12. A tutar of zero gives an infinite or NaN price, because double
                            // division does not throw.
                            double bfiyat = (Convert.ToDouble(dt_gv.Rows[i].Cells["bfiyat"].Value) * otvtutar) / Convert.ToDouble(dt_gv.Rows[i].Cells["tutar"].Value);
                            double islemkod = Convert.ToDouble(dt_gv.Rows[i].Cells["islemkod"].Value);

                            _evvotia_db.otv_kaydet(bfiyat, otvtutar, islemkod);
                            _evvotia_db.otv_kaydetc(bfiyat, otvtutar, islemkod);
                        }

                    }
                }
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
        /// Texts the recipient a link to the invoice document. The link is built from the company's
        /// efat_vno, appType and ettnn. The stored phone and fax of the company (musNo "FS") or of
        /// the customer can be added as extra recipients.
        /// </summary>
        private void sms_buton_Click(object sender, EventArgs e)
        {
            // appType is 2 for TEMELFATURA and TICARIFATURA and 3 for every other scenario, the
            // same rule pdf_button_Click uses.
            int appType = 3;
            if ((senaryo_cb.Text == "TEMELFATURA") || (senaryo_cb.Text == "TICARIFATURA"))
            {
                appType = 2;
            }

            string gonderilecekTel = telefon_nu_txt.Text;
            string kodlanacakTel;
            string kodlanacakTel2;
            // Only the first row of firma_dt or musDetay_dt is read, so an empty table throws
            // here.
            if (musNo == "FS")
            {
                kodlanacakTel = firma_dt.Rows[0]["firtlf"].ToString();
                kodlanacakTel2 = firma_dt.Rows[0]["firfax"].ToString();
            }
            else
            {
                kodlanacakTel = musDetay_dt.Rows[0]["mustlf1"].ToString();
                kodlanacakTel2 = musDetay_dt.Rows[0]["fax1"].ToString();
            }

            if (gonderilecekTel.Length > 2)
            {
                // A number of fewer than three characters is not texted. A number whose third character
                // is 5 loses its first two characters, so 905001112233 becomes 5001112233, and
                // then dashes and spaces are removed.
                if (gonderilecekTel.Substring(2, 1) == "5")
                {
                    gonderilecekTel = gonderilecekTel.Substring(2, gonderilecekTel.Length - 2);
                    gonderilecekTel = gonderilecekTel.Replace("-", "");
                    gonderilecekTel = gonderilecekTel.Replace(" ", "");

                    // A stored number is added only if its own third character is 5, and each
                    // addition is joined with ';'. For example, a typed 905001112233 and a stored
                    // 905321112233 give "5001112233;5321112233". A stored number of one or two
                    // characters makes Substring throw.
                    if ((kodlanacakTel != "") && (kodlanacakTel != null))
                    {
                        if (kodlanacakTel.Substring(2, 1) == "5")
                        {
                            kodlanacakTel = kodlanacakTel.Substring(2, kodlanacakTel.Length - 2);
                            kodlanacakTel = kodlanacakTel.Replace("-", "");
                            kodlanacakTel = kodlanacakTel.Replace(" ", "");
                            if (kodlanacakTel.Length > 0)
                            {
                                gonderilecekTel = gonderilecekTel + ";" + kodlanacakTel;
                            }
                        }
                    }

                    if ((kodlanacakTel2 != "") && (kodlanacakTel2 != null))
                    {
                        if (kodlanacakTel2.Substring(2, 1) == "5")
                        {
                            kodlanacakTel2 = kodlanacakTel2.Substring(2, kodlanacakTel2.Length - 2);
                            kodlanacakTel2 = kodlanacakTel2.Replace("-", "");
                            kodlanacakTel2 = kodlanacakTel2.Replace(" ", "");
                            if (kodlanacakTel2.Length > 0)
                            {
                                gonderilecekTel = gonderilecekTel + ";" + kodlanacakTel2;
                            }
                        }
                    }

                    // With smd "1" the date comes from the picker. Otherwise it is the first ten
                    // characters of the first grid row's ftarih, which must be at least ten
                    // characters long.
                    if (smd == "1")
                    {
                        ftarih = dateTimePicker1.Value.ToShortDateString();
                    }
                    else
                    {
                        ftarih = dt_gv.Rows[0].Cells["ftarih"].Value.ToString().Substring(0, 10);
                    }

                    DateTime dtx = System.DateTime.Now;
                    // The Info parts are joined with '|' and added to the query string without URL
                    // encoding.
                    string Info = "Identifier=" + sirketDetay_dt.Rows[0]["efat_vno"].ToString() + "|AppType=" + appType.ToString() + "|Uuid=" + ettnn;
                    string sorgulama_url = "https://econnect.hizliteknoloji.com.tr/SmsFile.aspx?Info=" + Info;

                    if ((smsDetay_dt.Rows[0]["kad"].ToString() != "") && (smsDetay_dt.Rows[0]["kad"].ToString() != null)
                    && (smsDetay_dt.Rows[0]["sifre"].ToString() != "") && (smsDetay_dt.Rows[0]["kad"].ToString() != null))
                    {
                        string user = smsDetay_dt.Rows[0]["kad"].ToString();
                        string pass = smsDetay_dt.Rows[0]["sifre"].ToString();
                        string action = "1n";
                        string from = "ks";
                        string gsm = "gsm";
                        DateTime dtn = System.DateTime.Now;
                        // With smd "1" the message is scheduled five minutes ahead; otherwise it
                        // goes out immediately.
                        if (smd == "1")
                        {
                            dtn = System.DateTime.Now.AddMinutes(5);
                        }
                        string tarih = "";
                        // The message reads as the date, the amount with TL in parentheses, a
                        // pre-encoded space, then the link. The title's spaces are likewise turned
                        // into %20 before sending.
                        tarih = ftarih + "(" + toplam_tutar_txt.Text + "TL)%20" + sorgulama_url;
                        string baslik = smsDetay_dt.Rows[0]["baslik"].ToString();
                        baslik = baslik.Replace(" ", "%20");
                        SMSServisi.SMSGonder(user, pass, baslik, tarih, gonderilecekTel, action, from, gsm, dtn);

                        // The confirmation appears only for smd "0"; any other value sends
                        // silently.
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
        /// This holds the outcome of UrlShorten. ShortUrl is set only when IsSucceeded is true;
        /// otherwise Message holds the error response body, or the error itself when no response came.
        /// </summary>
        public class ShortUrlModel
        {

            #region Properties

            public bool IsSucceeded { set; get; }
            public string Message { set; get; }
            public string ShortUrl { set; get; }
            #endregion
        }

        /// <summary>
        /// Only longUrl is URL-encoded; login and apikey go into the query as they are. The short
        /// link is read from results[longUrl].shortUrl in the JSON reply. Exceptions other than
        /// WebException, such as a reply without those keys, are not caught and reach the caller.
        /// </summary>
        public ShortUrlModel UrlShorten(string longUrl, string login, string apikey)
        {
            var model = new ShortUrlModel();
            string url = string.Format("http://api.bit.ly/shorten?format=json&version=2.0.1&longUrl={0}&login={1}&apiKey={2}", HttpUtility.UrlEncode(longUrl), login, apikey);
            HttpWebRequest webRequest = (HttpWebRequest)WebRequest.Create(url);

            try
            {
                using (var response = (HttpWebResponse)webRequest.GetResponse())
                {
                    using (var streamReader = new StreamReader(response.GetResponseStream(), Encoding.UTF8))
                    {
                        var javaScriptSerializer = new JavaScriptSerializer();
                        var result = javaScriptSerializer.Deserialize<dynamic>(streamReader.ReadToEnd());
                        string shortUrl = result["results"][longUrl]["shortUrl"];
                        model.IsSucceeded = true;
                        model.Message = ("Başarılı");
                        model.ShortUrl = shortUrl;
                    }
                }
            }
            catch (WebException wex)
            {
                var resp = wex.Response;
                // A WebException with no response, for example a connection failure, carries only
                // its message. One with a response reports the server's error body instead.
                if (resp == null)
                {
                    model.IsSucceeded = false;
                    model.Message = wex.Message;
                    return model;
                }
                using (var s = resp.GetResponseStream())
                {
                    var sr = new StreamReader(s, Encoding.GetEncoding("utf-8"));
                    var message = sr.ReadToEnd();
                    model.IsSucceeded = false;
                    model.Message = message;
                }
            }
            return model;
        }

        /// <summary>
        /// Fetches the PDF for ettnn from the document service and opens it in the system viewer. A
        /// failure reply shows the service's message.
        /// </summary>
        private void pdf_button_Click(object sender, EventArgs e)
        {
            int appType = 3;
            if ((senaryo_cb.Text == "TEMELFATURA") || (senaryo_cb.Text == "TICARIFATURA"))
            {
                appType = 2;
            }

            renratia.HizliService.HizliServiceClient client = new renratia.HizliService.HizliServiceClient();
            // The bearer header set below is attached only to calls made while this scope is open,
            // so GetDocumentFile has to stay inside the using block.
            using (new OperationContextScope(client.InnerChannel))
            {
                HttpRequestMessageProperty requestMessage = new HttpRequestMessageProperty();
                requestMessage.Headers.Add("Authorization", "Bearer " + evvotia_fat.tokenn);
                System.ServiceModel.OperationContext.Current.OutgoingMessageProperties[HttpRequestMessageProperty.Name] = requestMessage;
                renratia.HizliService.DocumentContent documentParameter = client.GetDocumentFile(appType, ettnn, "PDF", false);
                if (documentParameter.IsSucceeded)
                {
                    // The file is named after ettnn in the working directory, and File.Create
                    // overwrites any earlier copy.
                    FileStream fs = System.IO.File.Create(ettnn + ".PDF");
                    fs.Write(documentParameter.DocumentFile, 0, documentParameter.DocumentFile.Length);
                    // The stream is closed before Process.Start so the bytes are written and the
                    // file is not held open when the default PDF viewer opens it. Mono hands a
                    // document to no viewer, so on Linux xdg-open opens it.
                    fs.Close();
                    if (Environment.OSVersion.Platform == PlatformID.Unix) System.Diagnostics.Process.Start("xdg-open", ettnn + ".PDF"); else
                    System.Diagnostics.Process.Start(ettnn + ".PDF");
                }
                else
                {
                    MessageBox.Show(documentParameter.Message);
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

        /// <summary>
        /// Shows the preview modally and returns when the user closes it.
        /// </summary>
        private void button6_Click_1(object sender, EventArgs e)
        {
            printPreviewDialog1.ShowDialog();
        }

    }
}
