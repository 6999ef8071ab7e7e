using System;
using System.Configuration;
using System.IO;
using System.Net;
using System.Text;

namespace renratia
{
    /// <summary>
    /// SMS ağ geçidinin istemcisi: iletiyi hesabın kullanıcı adı ve parolasıyla, başlık, numaralar
    /// (";" ile ayrılmış), işlem, tür, kanal ve gönderim zamanıyla bir GET isteği olarak gönderir.
    /// Başlık ve ileti adrese çağıranın kodladığı gibi (boşluklar %20) eklenir. Ağ geçidinin adresi
    /// app.config'teki SmsServisiAdresi; yanıtı (gönderim numarası ya da hata) döner.
    /// </summary>
    public static class SMSServisi
    {
        public static string SMSGonder(string kullanici, string parola, string baslik, string ileti, string numaralar, string islem, string tur, string kanal, DateTime tarih)
        {
            string adres = ConfigurationManager.AppSettings["SmsServisiAdresi"]
                + "?kullanici=" + Uri.EscapeDataString(kullanici) + "&parola=" + Uri.EscapeDataString(parola)
                + "&baslik=" + baslik + "&numaralar=" + Uri.EscapeDataString(numaralar)
                + "&islem=" + Uri.EscapeDataString(islem) + "&tur=" + Uri.EscapeDataString(tur) + "&kanal=" + Uri.EscapeDataString(kanal)
                + "&tarih=" + tarih.ToString("yyyy-MM-dd HH:mm:ss").Replace(" ", "%20") + "&ileti=" + ileti;
            HttpWebRequest istek = (HttpWebRequest)WebRequest.Create(adres);
            using (WebResponse yanit = istek.GetResponse())
            using (StreamReader okuyucu = new StreamReader(yanit.GetResponseStream(), Encoding.UTF8))
            {
                return okuyucu.ReadToEnd();
            }
        }
    }
}
