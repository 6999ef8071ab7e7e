using System.Collections.Generic;
using System.Net;
using System.Net.Http;
using Newtonsoft.Json.Linq;

namespace renratia
{
    public static class ServiceAuthorization
    {
        private static string jsonToken;
        public static string Token { 
           
            get
            {   
                // The value is fetched once it succeeds and then cached. Until the service answers
                // "True", the next read sends the request again.
                if (jsonToken != "True")
                    jsonToken = GetToken();
                
                return jsonToken;
            }     
        }

        public static string URL
        {
            get
            {
                return System.Configuration.ConfigurationManager.AppSettings["YetkiAdresi"] + "/";
            }
        }

        public static string secretKey
        {
            get
            {
                // Secret key alma işlemi
                return evvotia_fat.esifre;
            }
        }

        public static string userName
        {
            get
            {
                // Kullanıcı adı alma işlemi
                return evvotia_fat.ykuladi;
            }
        }

        public static string password
        {
            get
            {
                // Şifre alma işlemi
                return evvotia_fat.yparola;
            }
        }

        private static string GetToken()
        {
            var parameters = new List<KeyValuePair<string, string>>
            {
                new KeyValuePair<string, string>("secretkey", secretKey),
                new KeyValuePair<string, string>("username", userName),
                new KeyValuePair<string, string>("Password", password),
            };

            var formEncodedContent = new FormUrlEncodedContent(parameters);

            ServicePointManager.Expect100Continue = true;
            // These are process-wide settings. They are set before the request so the connection
            // negotiates TLS 1.2.
            ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;

            using (var client = new HttpClient())
            {
                // Blocks the calling thread until the post completes and the body has been read.
                var response = client.PostAsync(URL+"Token", formEncodedContent).Result;
                var responseJson = response.Content.ReadAsStringAsync().Result;

                var jObj = JObject.Parse(responseJson);
                // Overwrites the stored user name and password with the returned values. A missing
                // field gives null.
                evvotia_fat.ykuladi = jObj["username"]?.ToString();
                evvotia_fat.yparola = jObj["password"]?.ToString();


                return jObj["IsSucceeded"]?.ToString();
            }
              
        }
    }
}
