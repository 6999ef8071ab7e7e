/*
 * Holds static fields of the Sendadisyon form along with their starting values, plus a nested
 * response type. Because the fields are static, every instance of the form and any other code
 * share one copy of each.
 */
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Net.NetworkInformation;
using System.Web;
using System.Web.UI;
using System.Windows.Forms;
using System.Xml.Serialization;
using MySql.Data.MySqlClient;
using Newtonsoft.Json;
using QRCoder;

namespace renratia
{
    public partial class Sendadisyon : Form
    {
        /// <summary>
        /// A value assigned here stays for the next form instance until code sets it again, because
        /// static fields are not reset when a form closes.
        /// </summary>
        public static string tip = "SATIS";

        public static int apt = 3;

        public static string fam = "1";

        public static string fyn = "0";

        public static string ftno = "";

        public static decimal dkur = 0m;

        public static decimal dtop = 0m;

        public static string masa = "";

        public static string garson = "";

        public static string ofi = "0";

        public static string vno = "";

        public static string vd = "";

        public static string unvan = "";

        public static string smd = "";

        public static string tlf = "";

        public static string mail = "";

        public static string adres = "";

        public static string ond = "A";

        public static string onkk = "";

        /// <summary>
        /// Adds a single ShortUrl string to whatever ResponseMessage carries. Outside this form, it
        /// is referred to as Sendadisyon.ShortUrlModel.
        /// </summary>
        public class ShortUrlModel : ResponseMessage
        {
            public string ShortUrl { get; set; }
        }
    }
}
