using System;
using System.Windows.Forms;

namespace zendeza
{
    static class Program
    {
        /// <summary>
        /// Uygulamanın ana girdi noktası: satış ekranı.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new satis());
        }
    }
}
