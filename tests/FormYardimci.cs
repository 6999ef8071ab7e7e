using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;

namespace Enterprise.Tests
{
    /// <summary>Reaches a form's private controls and runs WinForms work on one STA thread.</summary>
    static class FormYardimci
    {
        public static T Alan<T>(object nesne, string ad)
        {
            for (var t = nesne.GetType(); t != null; t = t.BaseType)
            {
                var f = t.GetField(ad, BindingFlags.Instance | BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Public);
                if (f != null) return (T)f.GetValue(nesne);
            }
            throw new MissingFieldException(nesne.GetType().Name, ad);
        }

        public static object Cagir(object nesne, string ad, params object[] args)
        {
            var m = nesne.GetType().GetMethod(ad, BindingFlags.Instance | BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Public);
            try { return m.Invoke(nesne, args); }
            catch (TargetInvocationException e) { throw e.InnerException; }
        }

        /// <summary>Raises a protected On… event method of a control, as a click or key press would.</summary>
        public static void Olay(Control kontrol, string ad, EventArgs e)
        {
            var m = typeof(Control).GetMethod(ad, BindingFlags.Instance | BindingFlags.NonPublic);
            m.Invoke(kontrol, new object[] { e });
        }

        /// <summary>
        /// The parts read bag.mdb from Application.StartupPath, which under the test host is the
        /// host's own folder: the data file is put there as the installed program has it.
        /// </summary>
        public static void BagMdbKur()
        {
            string hedef = System.IO.Path.Combine(Application.StartupPath, "bag.mdb");
            System.IO.File.Copy(System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "bag.mdb"), hedef, true);
        }

        public static void Sta(Action is_)
        {
            // as renratia's Program does: Mono's WCF client, called from the UI thread, completes on it
            WindowsFormsSynchronizationContext.AutoInstall = false;
            Exception hata = null;
            var th = new Thread(() => { try { is_(); } catch (Exception e) { hata = e; } });
            th.SetApartmentState(ApartmentState.STA);
            th.Start();
            th.Join();
            if (hata != null) throw new Exception(hata.Message, hata);
        }

        /// <summary>Closes the next MessageBox (or other modal form) that opens and returns its text.</summary>
        public static string MesajiKapat(Action is_)
        {
            var mesajlar = Mesajlar(is_);
            return mesajlar.Count > 0 ? mesajlar[0] : null;
        }

        /// <summary>
        /// Closes every MessageBox or other modal form that opens while the work runs (a question is
        /// closed unanswered, as its Close button would, or given the answer cevap) and returns their texts
        /// in order; a modal form is first handed to goren.
        /// </summary>
        public static System.Collections.Generic.List<string> Mesajlar(Action is_, Action<Form> goren = null, DialogResult cevap = DialogResult.None)
        {
            var metinler = new System.Collections.Generic.List<string>();
            var t = new System.Windows.Forms.Timer { Interval = 100 };
            t.Tick += (s, e) =>
            {
                foreach (Form f in Application.OpenForms)
                {
                    if (f.Modal || f.GetType().Name == "MessageBoxForm")
                    {
                        metinler.Add(FormMetni(f));
                        if (f.GetType().Name != "MessageBoxForm") goren?.Invoke(f);
                        else if (cevap != DialogResult.None) f.DialogResult = cevap;
                        f.Close();
                        return;
                    }
                }
            };
            t.Start();
            try
            {
                is_();
            }
            finally
            {
                t.Stop();
            }
            return metinler;
        }

        /// <summary>The text of a PDF file (pdftotext).</summary>
        public static string PdfMetni(string dosya)
        {
            var p = Process.Start(new ProcessStartInfo("pdftotext", "\"" + dosya + "\" -") { RedirectStandardOutput = true, UseShellExecute = false, StandardOutputEncoding = System.Text.Encoding.UTF8 });
            string metin = p.StandardOutput.ReadToEnd();
            p.WaitForExit();
            return metin;
        }

        /// <summary>Runs the print and returns the text of the page that the default printer (CUPS-PDF, ~/PDF) got.</summary>
        public static string Basilan(Action yazdir)
        {
            string klasor = Path.Combine(Environment.GetEnvironmentVariable("HOME"), "PDF");
            var onceki = Directory.Exists(klasor) ? Directory.GetFiles(klasor, "*.pdf") : new string[0];
            yazdir();
            for (int i = 0; i < 600; i++)
            {
                string pdf = Directory.Exists(klasor) ? Directory.GetFiles(klasor, "*.pdf").Except(onceki).FirstOrDefault() : null;
                if (pdf != null)
                {
                    Thread.Sleep(500);
                    return PdfMetni(pdf);
                }
                Application.DoEvents();
                Thread.Sleep(50);
            }
            throw new TimeoutException("yazıcıya bir şey gelmedi");
        }

        static string FormMetni(Form f)
        {
            var alan = f.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
            return alan != null ? (string)alan.GetValue(f) : f.Text;
        }
    }
}
