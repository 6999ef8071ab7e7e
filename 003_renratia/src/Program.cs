using System;
using System.Windows.Forms;

namespace renratia
{
    static class Program
    {
        /// <summary>
        /// Uygulamanın ana girdi noktası: ana pencere (evvotia_fat). Ana pencere bir gönderim formunu
        /// açınca kapanır, form kapanınca yenisi açılır; program son pencere kapanınca biter.
        /// </summary>
        [STAThread]
        static void Main()
        {
            // The forms call the integrator's service synchronously on the UI thread; Mono's WCF client
            // would post the reply back to that blocked thread (a WinForms synchronization context) and
            // wait for it until the call times out.
            WindowsFormsSynchronizationContext.AutoInstall = false;
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            ApplicationContext baglam = new ApplicationContext();
            Application.Idle += (s, e) =>
            {
                if (Application.OpenForms.Count == 0)
                {
                    baglam.ExitThread();
                }
            };
            new evvotia_fat().Show();
            Application.Run(baglam);
        }
    }
}
