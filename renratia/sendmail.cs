/*
 * Sends one HTML email from the account's own address to a single recipient over SSL SMTP, logging
 * in with the given account and password and attaching files named in a slash-separated list; any
 * exception is turned into a false result.
 */
using System;
using System.Net;
using System.Net.Mail;
using System.Net.Mime;
using System.Text.RegularExpressions;

namespace renratia
{
    //MAÑL GÖNDER
    public static class SendMail
    {
        public static bool Send(String MailHesabi, String MailHesapSifresi, String MailUnvan, String MailAdresi, String MailKonu, String MailIcerik, String MailEkleri, String Pop3Host, Int32 Pop3Port)
        {
            try
            {
                NetworkCredential Login = new NetworkCredential(MailHesabi, MailHesapSifresi);
                System.Net.Mail.MailMessage Mail = new System.Net.Mail.MailMessage();

                Mail.From = new MailAddress(MailHesabi, MailUnvan);
                Mail.To.Add(MailAdresi);
                Mail.Subject = MailKonu;
                Mail.IsBodyHtml = true;
                Mail.Body = MailIcerik;
                Mail.Attachments.Clear();

                //MAÑL EKLERİ GÖNDER
                string[] MailEkleriListesi = System.Text.RegularExpressions.Regex.Split(MailEkleri, @"/");
                // Splitting "a.pdf//b.txt/" gives "a.pdf", "", "b.txt", "", and the empty entries
                // are skipped, so only two files are attached.
                for (int i = 0; i <= MailEkleriListesi.Length - 1; i++)
                {
                    if (MailEkleriListesi[i] != "")
                    {
                        // Each name is joined to a fixed folder path; a missing file throws, so
                        // nothing is sent.
                        Mail.Attachments.Add(new System.Net.Mail.Attachment(@"\Mail_Eklerinin_Yolu\" + MailEkleriListesi[i]));
                    }
                }

                //MAÑL GÖNDER
                SmtpClient SMTP = new SmtpClient(Pop3Host, Pop3Port);
                SMTP.UseDefaultCredentials = false;
                SMTP.EnableSsl = true;
                SMTP.Credentials = Login;
                SMTP.Send(Mail);

                return true;
            }
            catch (System.Exception)
            {
                // Bad addresses, a null attachment list, failed login and network errors all end
                // here.
                return false;
            }
        }
    }
}
