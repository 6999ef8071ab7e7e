using renratia.HizliService;
using Microsoft.Office.Interop.Excel;
using MySql.Data.MySqlClient;
using Newtonsoft.Json;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.Windows.Forms;

namespace renratia
{
    public partial class rapor : Form
    {
        /// <summary>
        /// Static, so every rapor window shares these values, and they persist after a window
        /// closes.
        /// </summary>
        public static decimal sayac = 0;
        public static string satfirma = "";
        public static string firmaorj = "";
        public static string musn = "";
        public static string musad = "";
        public static string musso = "";
    }
}
