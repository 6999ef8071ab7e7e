/*
 * Starts the Windows Forms application and runs the main window until it closes.
 */
using System;
using System.Windows.Forms;

namespace Belrorix
{
    static class Program
    {
        /// <summary>
        /// Uygulamanın ana girdi noktası.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            // Blocks here until the form is closed.
            Application.Run(new Form1());
        }
    }
}
