using System;
using System.Linq;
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
            // Mono keeps forms that were shown and closed but not disposed (the print preview's
            // "Printing" dialog among them) in OpenForms: the run ends when no form is visible.
            Application.Idle += (s, e) =>
            {
                if (Application.OpenForms.Cast<Form>().All(f => !f.Visible))
                {
                    baglam.ExitThread();
                }
            };
            new evvotia_fat().Show();
            Application.Run(baglam);
        }
    }
}
