/*
 * Updates an installed program whose executable, evvotia.exe, sits in a folder directly under C:\.
 * The edition name and folder name come from c:\prg1\versiyon.txt and are kept in versiyonlbl and
 * klasorlbl. On load the window fetches the server's edition list and update list. It puts the
 * server's update day for this edition in label1 and the local executable's last-write day in
 * label2, then enables the update button. An update starts from the button, or from the
 * "otomatikguncelle" switch through a timer. It first ends a running copy, then chains downloads
 * through completion handlers, each starting the next: edition archive, evvotia_tbs.exe for some
 * editions, renratia.exe, then extraction and a fresh date check. When the work ends kapanabilir
 * is set, and in automatic mode a second timer then closes the app.
 */
using System;
using System.Net;
using System.Windows;
using System.Windows.Controls;
using System.IO;
using System.Diagnostics;
using System.Runtime.InteropServices;
using System.Windows.Automation;
using System.Reflection;
using System.ComponentModel;
using System.Management;
using System.Linq;
using System.Threading;

namespace guncellemeprg_v2
{
    /// <summary>
    /// MainWindow.xaml etkileyen mantık
    /// </summary>
    public partial class MainWindow : Window
    {

        /// <summary>
        /// Used only by ShowAutoClosingMessageBox, to find its message box by window title.
        /// </summary>
        [DllImport("user32.dll", SetLastError = true)]
        static extern IntPtr FindWindow(string lpClassName, string lpWindowName);

        /// <summary>
        /// Used only by ShowAutoClosingMessageBox to send WM_CLOSE to the found message box.
        /// </summary>
        [DllImport("user32.dll", SetLastError = true)]
        static extern IntPtr SendMessage(IntPtr hWnd, uint Msg, IntPtr wParam, IntPtr lParam);

        /// <summary>
        /// The standard Windows close-window message; a message box that receives it closes as if
        /// the user dismissed it.
        /// </summary>
        private const uint WM_CLOSE = 0x0010;

        /// <summary>
        /// Set to 1 only when the user declines to close the running program in Button_Click, which
        /// skips the update; both update methods reset it to 0 before returning.
        /// </summary>
        int prgdurum = 0;
        /// <summary>
        /// Set to 1 only on the automatic path; guncelle then skips relaunching the program after
        /// extraction, because the app is about to shut down.
        /// </summary>
        int prgacma = 0;
        /// <summary>
        /// In automatic mode ticks every 1000 ms and drives Timer_Tick; it is never stopped, but
        /// Timer_Tick acts on only one tick.
        /// </summary>
        public System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();
        /// <summary>
        /// Polls kapanabilir once a second after OtomatikGuncelle starts it; its Tick handler is
        /// attached only in automatic mode.
        /// </summary>
        public System.Windows.Forms.Timer timer2 = new System.Windows.Forms.Timer();
        /// <summary>
        /// Counts ticks of timer so that OtomatikGuncelle runs on the second tick, about two
        /// seconds after load.
        /// </summary>
        int sayac = 0;
        /// <summary>
        /// Becomes 1 when an update chain reaches its end (guncelle or indirmebittimsj1);
        /// Timer2_Tick then shuts the application down.
        /// </summary>
        int kapanabilir = 0;
        /// <summary>
        /// Guard so that repeated clicks do not start a second download of onlinedestek.exe while
        /// one is running; onlineac clears it.
        /// </summary>
        int onlineactiklandi = 0;
        /// <summary>
        /// Same guard as onlineactiklandi, for the second support-tool download; anydeskac clears
        /// it.
        /// </summary>
        int anyactiklandi = 0;
        /// <summary>
        /// Full path of evvotia.exe in the chosen folder; it is set only when an update starts, and
        /// guncelle reads it to relaunch the program, so guncelle must run after that.
        /// </summary>
        string programPath = "";
        /// <summary>
        /// 1 while the "Diğer" entry is selected in the edition combo box, so saving takes the
        /// free-text edition name instead of the combo text.
        /// </summary>
        int digersecildi = 0;
        /// <summary>
        /// Builds the XAML-defined controls; all real setup waits for Grid_Loaded.
        /// </summary>
        public MainWindow()
        {
            InitializeComponent();
        }


        /// <summary>
        /// Automatic twin of Button_Click: it kills every matching running copy without asking,
        /// marks the run as automatic through prgacma and starts timer2 so the app closes when the
        /// chain ends. Any exception in the whole method is swallowed.
        /// </summary>
        private void OtomatikGuncelle() //yapılan değişikleri kontrol eder ve güncELLEME MEVZUSU YÜRÜTÜR
        {
            try
            {
                guncellemebtn.IsEnabled = false;
                // Example: klasorlbl "prg2" gives "C:\prg2\" and programPath
                // "C:\prg2\evvotia.exe".
                string CS = @"C:\" + klasorlbl.Content.ToString() + @"\";
                programPath = Path.GetFullPath(Path.Combine(CS, "evvotia.exe"));
                try
                {
                    // WMI lists every process named evvotia.exe with its full executable path, so
                    // copies running from other folders can be told apart.
                    ManagementObjectSearcher searcher = new ManagementObjectSearcher(
                     "SELECT ExecutablePath, ProcessId FROM Win32_Process WHERE Name = 'evvotia.exe'");

                    foreach (ManagementObject obj in searcher.Get())
                    {
                        // ExecutablePath can be null, for example when the process runs under
                        // another account; such an entry ends the loop.
                        string path = obj["ExecutablePath"]?.ToString();
                        if (path != null)
                        {
                            string normalizedPath = Path.GetFullPath(path).TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar);
                            string normalizedBasePath = programPath.TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar);

                            // The comparison ignores case, so a copy at "C:\PRG2\evvotia.exe"
                            // matches "C:\prg2\evvotia.exe" and is killed. The first copy from
                            // another folder stops the loop, so matching copies listed after it
                            // are left running.
                            if (normalizedPath.StartsWith(normalizedBasePath, StringComparison.OrdinalIgnoreCase))
                            {
                                int pid = Convert.ToInt32(obj["ProcessId"]);
                                Process process = Process.GetProcessById(pid);
                                // Kill only requests termination and does not wait, so the file
                                // may still be locked briefly when extraction later deletes and
                                // replaces it.
                                process.Kill();
                                prgdurum = 0;
                            }
                            else
                            {
                                prgdurum = 0;
                                break;
                            }
                        }
                        else
                        {
                            prgdurum = 0;
                            break;
                        }
                    }
                }
                catch
                {

                }



                // Nothing on this path sets prgdurum to 1, and Button_Click resets it before
                // returning, so this branch runs here.
                if (prgdurum == 0)
                {
                    // Starting timer2 now means shutdown follows as soon as any later handler sets
                    // kapanabilir, even though the downloads below are still asynchronous.
                    timer2.Start();
                    prgacma = 1;
                    // label1 holds the server's update day and label2 the local evvotia.exe
                    // last-write day in yyyy-MM-dd form. Both must parse, or the outer catch ends
                    // the method before the button is re-enabled.
                    DateTime dt1 = Convert.ToDateTime(label1.Content);
                    DateTime dt2 = Convert.ToDateTime(label2.Content);
                    // A server day not later than the local file day counts as up to date, so only
                    // the helper executables are refreshed through tbsguncelle1; a same-day update
                    // is therefore not downloaded.
                    if (dt1 <= dt2)
                    {
                        tbsguncelle1();
                    }
                    else
                    {
                        // Each branch differs only in archive name and next handler. karekod and
                        // zirai editions continue through tbsguncelle, which adds evvotia_tbs.exe;
                        // tic, market, rest and hal editions go straight to hbtguncelle. An
                        // unknown edition downloads nothing, so kapanabilir stays 0 and the
                        // automatic run never closes.
                        if (versiyonlbl.Content.ToString() == "karekod")
                        {
                            islemraporlbl.Content = "İNDİRME DEVAM EDİYOR...";
                            using (WebClient w = new WebClient())
                            {
                                w.DownloadFileCompleted += new System.ComponentModel.AsyncCompletedEventHandler(tbsguncelle);
                                w.DownloadProgressChanged += Web2_DownloadProgressChanged;
                                Uri u = new Uri("https://update-server.example/downloads/karekodprg.rar");
                                // The archive lands in the program folder under the same name that
                                // guncelle later hands to the extractor; the two names must stay
                                // in step per edition.
                                w.DownloadFileAsync(u, @"C:\" + klasorlbl.Content + "\\karekodprg.rar");
                            }
                        }
                        else if (versiyonlbl.Content.ToString() == "karekodtoptan")
                        {
                            islemraporlbl.Content = "İNDİRME DEVAM EDİYOR...";
                            using (WebClient w = new WebClient())
                            {
                                w.DownloadFileCompleted += new System.ComponentModel.AsyncCompletedEventHandler(tbsguncelle);
                                w.DownloadProgressChanged += Web2_DownloadProgressChanged;
                                Uri u = new Uri("https://update-server.example/downloads/karekodtoptan.rar");
                                w.DownloadFileAsync(u, @"C:\" + klasorlbl.Content + "\\karekodtoptan.rar");
                            }
                        }
                        else if (versiyonlbl.Content.ToString() == "karekodtoptan2")
                        {
                            islemraporlbl.Content = "İNDİRME DEVAM EDİYOR...";
                            using (WebClient w = new WebClient())
                            {
                                w.DownloadFileCompleted += new System.ComponentModel.AsyncCompletedEventHandler(tbsguncelle);
                                w.DownloadProgressChanged += Web2_DownloadProgressChanged;
                                Uri u = new Uri("https://update-server.example/downloads/karekodtoptan2.rar");
                                w.DownloadFileAsync(u, @"C:\" + klasorlbl.Content + "\\karekodtoptan2.rar");
                            }
                        }
                        else if (versiyonlbl.Content.ToString() == "zirai6")
                        {
                            islemraporlbl.Content = "İNDİRME DEVAM EDİYOR...";
                            using (WebClient w = new WebClient())
                            {
                                w.DownloadFileCompleted += new System.ComponentModel.AsyncCompletedEventHandler(tbsguncelle);
                                w.DownloadProgressChanged += Web2_DownloadProgressChanged;
                                Uri u = new Uri("https://update-server.example/downloads/evvotia6.rar");
                                w.DownloadFileAsync(u, @"C:\" + klasorlbl.Content + "\\evvotia6.rar");
                            }
                        }
                        else if (versiyonlbl.Content.ToString() == "zirai7")
                        {
                            islemraporlbl.Content = "İNDİRME DEVAM EDİYOR...";
                            using (WebClient w = new WebClient())
                            {
                                w.DownloadFileCompleted += new System.ComponentModel.AsyncCompletedEventHandler(tbsguncelle);
                                w.DownloadProgressChanged += Web2_DownloadProgressChanged;
                                Uri u = new Uri("https://update-server.example/downloads/evvotia7.rar");
                                w.DownloadFileAsync(u, @"C:\" + klasorlbl.Content + "\\evvotia7.rar");
                            }
                        }
                        else if (versiyonlbl.Content.ToString() == "zirai8")
                        {
                            islemraporlbl.Content = "İNDİRME DEVAM EDİYOR...";
                            using (WebClient w = new WebClient())
                            {
                                w.DownloadFileCompleted += new System.ComponentModel.AsyncCompletedEventHandler(tbsguncelle);
                                w.DownloadProgressChanged += Web2_DownloadProgressChanged;
                                Uri u = new Uri("https://update-server.example/downloads/evvotia8.rar");
                                w.DownloadFileAsync(u, @"C:\" + klasorlbl.Content + "\\evvotia8.rar");
                            }
                        }
                        else if (versiyonlbl.Content.ToString() == "tic3")
                        {
                            islemraporlbl.Content = "İNDİRME DEVAM EDİYOR...";
                            using (WebClient w = new WebClient())
                            {
                                w.DownloadFileCompleted += new System.ComponentModel.AsyncCompletedEventHandler(hbtguncelle);
                                w.DownloadProgressChanged += Web2_DownloadProgressChanged;
                                Uri u = new Uri("https://update-server.example/downloads/tic3.rar");
                                w.DownloadFileAsync(u, @"C:\" + klasorlbl.Content + "\\tic3.rar");
                            }
                        }
                        else if (versiyonlbl.Content.ToString() == "tic4")
                        {
                            islemraporlbl.Content = "İNDİRME DEVAM EDİYOR...";
                            using (WebClient w = new WebClient())
                            {
                                w.DownloadFileCompleted += new System.ComponentModel.AsyncCompletedEventHandler(hbtguncelle);
                                w.DownloadProgressChanged += Web2_DownloadProgressChanged;
                                Uri u = new Uri("https://update-server.example/downloads/tic4.rar");
                                w.DownloadFileAsync(u, @"C:\" + klasorlbl.Content + "\\tic4.rar");
                            }
                        }
                        else if (versiyonlbl.Content.ToString() == "tic2")
                        {
                            islemraporlbl.Content = "İNDİRME DEVAM EDİYOR...";
                            using (WebClient w = new WebClient())
                            {
                                w.DownloadFileCompleted += new System.ComponentModel.AsyncCompletedEventHandler(hbtguncelle);
                                w.DownloadProgressChanged += Web2_DownloadProgressChanged;
                                Uri u = new Uri("https://update-server.example/downloads/tic2.rar");
                                w.DownloadFileAsync(u, @"C:\" + klasorlbl.Content + "\\tic2.rar");
                            }
                        }
                        else if (versiyonlbl.Content.ToString() == "market3")
                        {
                            islemraporlbl.Content = "İNDİRME DEVAM EDİYOR...";
                            using (WebClient w = new WebClient())
                            {
                                w.DownloadFileCompleted += new System.ComponentModel.AsyncCompletedEventHandler(hbtguncelle);
                                w.DownloadProgressChanged += Web2_DownloadProgressChanged;
                                Uri u = new Uri("https://update-server.example/downloads/market3.rar");
                                w.DownloadFileAsync(u, @"C:\" + klasorlbl.Content + "\\market3.rar");
                            }
                        }
                        else if (versiyonlbl.Content.ToString() == "market4")
                        {
                            islemraporlbl.Content = "İNDİRME DEVAM EDİYOR...";
                            using (WebClient w = new WebClient())
                            {
                                w.DownloadFileCompleted += new System.ComponentModel.AsyncCompletedEventHandler(hbtguncelle);
                                w.DownloadProgressChanged += Web2_DownloadProgressChanged;
                                Uri u = new Uri("https://update-server.example/downloads/market4.rar");
                                w.DownloadFileAsync(u, @"C:\" + klasorlbl.Content + "\\market4.rar");
                            }
                        }
                        else if (versiyonlbl.Content.ToString() == "rest")
                        {
                            islemraporlbl.Content = "İNDİRME DEVAM EDİYOR...";
                            using (WebClient w = new WebClient())
                            {
                                w.DownloadFileCompleted += new System.ComponentModel.AsyncCompletedEventHandler(hbtguncelle);
                                w.DownloadProgressChanged += Web2_DownloadProgressChanged;
                                Uri u = new Uri("https://update-server.example/downloads/rest.rar");
                                w.DownloadFileAsync(u, @"C:\" + klasorlbl.Content + "\\rest.rar");
                            }
                        }
                        else if (versiyonlbl.Content.ToString() == "hal2")
                        {
                            islemraporlbl.Content = "İNDİRME DEVAM EDİYOR...";
                            using (WebClient w = new WebClient())
                            {
                                w.DownloadFileCompleted += new System.ComponentModel.AsyncCompletedEventHandler(hbtguncelle);
                                w.DownloadProgressChanged += Web2_DownloadProgressChanged;
                                Uri u = new Uri("https://update-server.example/downloads/hal2.rar");
                                w.DownloadFileAsync(u, @"C:\" + klasorlbl.Content + "\\hal2.rar");
                            }
                        } 
                    }


                }
                // Runs as soon as the downloads have been started, not when they finish, so the
                // button is usable again while the chain is still running.
                prgdurum = 0;
                guncellemebtn.IsEnabled = true;
            }
            catch
            {

            }
        }
        /// <summary>
        /// Last step of a full update: it removes the current evvotia.exe, extracts the edition's
        /// archive over the program folder, marks the work done, shows a message that closes itself
        /// after 5 s and, in manual mode, relaunches the program. The branches differ only in
        /// archive name.
        /// </summary>
        private void guncelle()
        {
            // File.Delete does nothing when the file is missing, so a folder without evvotia.exe
            // still gets the extracted copy.
            File.Delete("c:\\\\" + klasorlbl.Content + "\\evvotia.exe");
            if (versiyonlbl.Content.ToString() == "karekod")
            {
                Process prc = new Process();
                // Runs the external extractor with its e command, archive first and target folder
                // second; the extractor must be reachable as Winrar.exe through the working folder
                // or the system path, or Start throws and the update stops here.
                prc.StartInfo = new ProcessStartInfo("Winrar.exe", "e \"c:\\" + klasorlbl.Content + "\\karekodprg.rar\"  \"c:\\" + klasorlbl.Content + "\"");
                prc.Start();
                // Blocks the UI thread until extraction ends, so the label, kapanabilir and the
                // relaunch all happen only after the new files are in place.
                prc.WaitForExit();
                islemraporlbl.Content = "GÜNCELLEME İŞLEMİ TAMAMLANDI";
                kapanabilir = 1;
                // Blocks until the box is closed by the user or by its timer, so the relaunch
                // below waits for that too.
                ShowAutoClosingMessageBox("GÜNCELLEME İŞLEMİ TAMAMLANDI", "BİLGİ MESAJI", 5000);
                // prgacma is 0 only on the manual path, where the freshly extracted program is
                // started again for the user.
                if (prgacma == 0)
                {
                    Process.Start(programPath);
                }


            }
            else if (versiyonlbl.Content.ToString() == "karekodtoptan")
            {
                Process prc = new Process();
                prc.StartInfo = new ProcessStartInfo("Winrar.exe", "e \"c:\\" + klasorlbl.Content + "\\karekodtoptan.rar\"  \"c:\\" + klasorlbl.Content + "\"");
                prc.Start();
                prc.WaitForExit();
                islemraporlbl.Content = "GÜNCELLEME İŞLEMİ TAMAMLANDI";
                kapanabilir = 1;
                ShowAutoClosingMessageBox("GÜNCELLEME İŞLEMİ TAMAMLANDI", "BİLGİ MESAJI", 5000);
                if (prgacma == 0)
                {
                    Process.Start(programPath);
                }
            }
            else if (versiyonlbl.Content.ToString() == "karekodtoptan2")
            {
                Process prc = new Process();
                prc.StartInfo = new ProcessStartInfo("Winrar.exe", "e \"c:\\" + klasorlbl.Content + "\\karekodtoptan2.rar\"  \"c:\\" + klasorlbl.Content + "\"");
                prc.Start();
                prc.WaitForExit();
                islemraporlbl.Content = "GÜNCELLEME İŞLEMİ TAMAMLANDI";
                kapanabilir = 1;
                ShowAutoClosingMessageBox("GÜNCELLEME İŞLEMİ TAMAMLANDI", "BİLGİ MESAJI", 5000);
                if (prgacma == 0)
                {
                    Process.Start(programPath);
                }
            }
            else if (versiyonlbl.Content.ToString() == "zirai6")
            {
                Process prc = new Process();
                prc.StartInfo = new ProcessStartInfo("Winrar.exe", "e \"c:\\" + klasorlbl.Content + "\\evvotia6.rar\"  \"c:\\" + klasorlbl.Content + "\"");
                prc.Start();
                prc.WaitForExit();
                islemraporlbl.Content = "GÜNCELLEME İŞLEMİ TAMAMLANDI";
                kapanabilir = 1;
                ShowAutoClosingMessageBox("GÜNCELLEME İŞLEMİ TAMAMLANDI", "BİLGİ MESAJI", 5000);
                if (prgacma == 0)
                {
                    Process.Start(programPath);
                }
            }
            else if (versiyonlbl.Content.ToString() == "zirai7")
            {
                Process prc = new Process();
                prc.StartInfo = new ProcessStartInfo("Winrar.exe", "e \"c:\\" + klasorlbl.Content + "\\evvotia7.rar\"  \"c:\\" + klasorlbl.Content + "\"");
                prc.Start();
                prc.WaitForExit();
                islemraporlbl.Content = "GÜNCELLEME İŞLEMİ TAMAMLANDI";
                kapanabilir = 1;
                ShowAutoClosingMessageBox("GÜNCELLEME İŞLEMİ TAMAMLANDI", "BİLGİ MESAJI", 5000);
                if (prgacma == 0)
                {
                    Process.Start(programPath);
                }
            }
            else if (versiyonlbl.Content.ToString() == "zirai8")
            {
                Process prc = new Process();
                prc.StartInfo = new ProcessStartInfo("Winrar.exe", "e \"c:\\" + klasorlbl.Content + "\\evvotia8.rar\"  \"c:\\" + klasorlbl.Content + "\"");
                prc.Start();
                prc.WaitForExit();
                islemraporlbl.Content = "GÜNCELLEME İŞLEMİ TAMAMLANDI";
                kapanabilir = 1;
                ShowAutoClosingMessageBox("GÜNCELLEME İŞLEMİ TAMAMLANDI", "BİLGİ MESAJI", 5000);
                if (prgacma == 0)
                {
                    Process.Start(programPath);
                }
            }
            else if (versiyonlbl.Content.ToString() == "tic3")
            {
                Process prc = new Process();
                prc.StartInfo = new ProcessStartInfo("Winrar.exe", "e \"c:\\" + klasorlbl.Content + "\\tic3.rar\"  \"c:\\" + klasorlbl.Content + "\"");
                prc.Start();
                prc.WaitForExit();
                islemraporlbl.Content = "GÜNCELLEME İŞLEMİ TAMAMLANDI";
                kapanabilir = 1;
                ShowAutoClosingMessageBox("GÜNCELLEME İŞLEMİ TAMAMLANDI", "BİLGİ MESAJI", 5000);
                if (prgacma == 0)
                {
                    Process.Start(programPath);
                }
            }
            else if (versiyonlbl.Content.ToString() == "tic4")
            {
                Process prc = new Process();
                prc.StartInfo = new ProcessStartInfo("Winrar.exe", "e \"c:\\" + klasorlbl.Content + "\\tic4.rar\"  \"c:\\" + klasorlbl.Content + "\"");
                prc.Start();
                prc.WaitForExit();
                islemraporlbl.Content = "GÜNCELLEME İŞLEMİ TAMAMLANDI";
                kapanabilir = 1;
                ShowAutoClosingMessageBox("GÜNCELLEME İŞLEMİ TAMAMLANDI", "BİLGİ MESAJI", 5000);
                if (prgacma == 0)
                {
                    Process.Start(programPath);
                }
            }
            else if (versiyonlbl.Content.ToString() == "tic2")
            {
                Process prc = new Process();
                prc.StartInfo = new ProcessStartInfo("Winrar.exe", "e \"c:\\" + klasorlbl.Content + "\\tic2.rar\"  \"c:\\" + klasorlbl.Content + "\"");
                prc.Start();
                prc.WaitForExit();
                islemraporlbl.Content = "GÜNCELLEME İŞLEMİ TAMAMLANDI";
                kapanabilir = 1;
                ShowAutoClosingMessageBox("GÜNCELLEME İŞLEMİ TAMAMLANDI", "BİLGİ MESAJI", 5000);
                if (prgacma == 0)
                {
                    Process.Start(programPath);
                }
            }
            else if (versiyonlbl.Content.ToString() == "market3")
            {
                Process prc = new Process();
                prc.StartInfo = new ProcessStartInfo("Winrar.exe", "e \"c:\\" + klasorlbl.Content + "\\market3.rar\"  \"c:\\" + klasorlbl.Content + "\"");
                prc.Start();
                prc.WaitForExit();
                islemraporlbl.Content = "GÜNCELLEME İŞLEMİ TAMAMLANDI";
                kapanabilir = 1;
                ShowAutoClosingMessageBox("GÜNCELLEME İŞLEMİ TAMAMLANDI", "BİLGİ MESAJI", 5000);
                if (prgacma == 0)
                {
                    Process.Start(programPath);
                }
            }
            else if (versiyonlbl.Content.ToString() == "market4")
            {
                Process prc = new Process();
                prc.StartInfo = new ProcessStartInfo("Winrar.exe", "e \"c:\\" + klasorlbl.Content + "\\market4.rar\"  \"c:\\" + klasorlbl.Content + "\"");
                prc.Start();
                prc.WaitForExit();
                islemraporlbl.Content = "GÜNCELLEME İŞLEMİ TAMAMLANDI";
                kapanabilir = 1;
                ShowAutoClosingMessageBox("GÜNCELLEME İŞLEMİ TAMAMLANDI", "BİLGİ MESAJI", 5000);
                if (prgacma == 0)
                {
                    Process.Start(programPath);
                }
            }
            else if (versiyonlbl.Content.ToString() == "rest")
            {
                Process prc = new Process();
                prc.StartInfo = new ProcessStartInfo("Winrar.exe", "e \"c:\\" + klasorlbl.Content + "\\rest.rar\"  \"c:\\" + klasorlbl.Content + "\"");
                prc.Start();
                prc.WaitForExit();
                islemraporlbl.Content = "GÜNCELLEME İŞLEMİ TAMAMLANDI";
                kapanabilir = 1;
                ShowAutoClosingMessageBox("GÜNCELLEME İŞLEMİ TAMAMLANDI", "BİLGİ MESAJI", 5000);
                if (prgacma == 0)
                {
                    Process.Start(programPath);
                }
            }
            else if (versiyonlbl.Content.ToString() == "hal2")
            {
                Process prc = new Process();
                prc.StartInfo = new ProcessStartInfo("Winrar.exe", "e \"c:\\" + klasorlbl.Content + "\\hal2.rar\"  \"c:\\" + klasorlbl.Content + "\"");
                prc.Start();
                prc.WaitForExit();
                islemraporlbl.Content = "GÜNCELLEME İŞLEMİ TAMAMLANDI";
                kapanabilir = 1;
                ShowAutoClosingMessageBox("GÜNCELLEME İŞLEMİ TAMAMLANDI", "BİLGİ MESAJI", 5000);
                if (prgacma == 0)
                {
                    Process.Start(programPath);
                }
            }
        }
        /// <summary>Başarısız indirmeyi bildirir; güncelleme orada biter.</summary>
        private bool indirmeBasarisiz(AsyncCompletedEventArgs e)
        {
            // Shared first check of the completion handlers: a failed download stops the chain at
            // that link, leaving the error text in islemraporlbl and kapanabilir untouched.
            if (e.Error == null)
            {
                return false;
            }
            islemraporlbl.Content = "İNDİRME BAŞARISIZ: " + e.Error.Message;
            return true;
        }

        /// <summary>
        /// Second link for karekod and zirai editions: after the archive arrives it fetches
        /// evvotia_tbs.exe into the program folder, then hands over to hbtguncelle.
        /// </summary>
        private void tbsguncelle(object sender, AsyncCompletedEventArgs e)
        {
            if (indirmeBasarisiz(e)) return;
            // The old update list is removed here; vericek downloads a fresh one once the chain
            // has finished.
            File.Delete("C:\\\\prg1\\\\guncelleme.txt");
            using (WebClient w = new WebClient())
            {
                w.DownloadFileCompleted += new System.ComponentModel.AsyncCompletedEventHandler(hbtguncelle);
                w.DownloadProgressChanged += Web2_DownloadProgressChanged;

                Uri u = new Uri("https://update-server.example/downloads/evvotia_tbs.exe");
                w.DownloadFileAsync(u, @"C:\" + klasorlbl.Content + "\\evvotia_tbs.exe");
                // Shown only until the first progress event of the new download overwrites it.
                progressBar1.Value = 50;
                
            }

        }

        /// <summary>
        /// Last download of a full update: fetches renratia.exe and, without a progress handler,
        /// goes on to indirmebittimsj, which extracts the archive.
        /// </summary>
        private void hbtguncelle(object sender, AsyncCompletedEventArgs e)
        {
            if (indirmeBasarisiz(e)) return;
            using (WebClient w = new WebClient())
            {
                w.DownloadFileCompleted += new System.ComponentModel.AsyncCompletedEventHandler(indirmebittimsj);
                Uri u = new Uri("	https://update-server.example/downloads/renratia.exe");
                w.DownloadFileAsync(u, @"C:\" + klasorlbl.Content + "\\renratia.exe");
            }
        }

        /// <summary>
        /// Short chain used when the program is already current: evvotia_tbs.exe, then renratia.exe
        /// through hbtguncelle1, then indirmebittimsj1; no archive is fetched or extracted.
        /// </summary>
        private void tbsguncelle1()
        {
            File.Delete("C:\\\\prg1\\\\guncelleme.txt");
            using (WebClient w = new WebClient())
            {
                w.DownloadFileCompleted += new System.ComponentModel.AsyncCompletedEventHandler(hbtguncelle1);
                w.DownloadProgressChanged += Web2_DownloadProgressChanged;

                Uri u = new Uri("https://update-server.example/downloads/evvotia_tbs.exe");
                w.DownloadFileAsync(u, @"C:\" + klasorlbl.Content + "\\evvotia_tbs.exe");
            }
        }
        /// <summary>
        /// Shared progress handler for every download that attaches it.
        /// </summary>
        private void Web2_DownloadProgressChanged(object sender, DownloadProgressChangedEventArgs e)
        {
            // Dividing by 1048.576 and then by 1000 divides by 1,048,576, giving mebibytes:
            // 5,242,880 of 10,485,760 bytes reads "5.00 / 10.00 MB. 50 %". e.UserState is the
            // token the download was started with, and none of the calls here pass one.
            labelprogres.Text = string.Format("{0}    {1} / {2} MB. {3} % tamamlandı...", e.UserState, (Convert.ToDouble(e.BytesReceived) / 1048.576 / 1000).ToString("0.00"), (Convert.ToDouble(e.TotalBytesToReceive) / 1048.576 / 1000).ToString("0.00"), e.ProgressPercentage);
            progressBar1.Value = e.ProgressPercentage;
        }




        /// <summary>
        /// Second link of the short chain; it accepts plain EventArgs so it fits the completion
        /// event, and it does not look at the result of the previous download.
        /// </summary>
        private void hbtguncelle1(object sender, EventArgs e)
        {

            using (WebClient w = new WebClient())
            {
                w.DownloadFileCompleted += new System.ComponentModel.AsyncCompletedEventHandler(indirmebittimsj1);
                w.DownloadProgressChanged += Web2_DownloadProgressChanged;

                Uri u = new Uri("https://update-server.example/downloads/renratia.exe");
                w.DownloadFileAsync(u, @"C:\" + klasorlbl.Content + "\\renratia.exe");
            }
        }


        /// <summary>
        /// Shows a modal message box and closes it after timeout milliseconds unless the user
        /// closed it first.
        /// </summary>
        private void ShowAutoClosingMessageBox(string message, string title, int timeout)
        {
            // A pool thread sleeps for the timeout, finds a top-level window whose title equals
            // title and sends it WM_CLOSE. The title must be unique on screen, because any other
            // window with that exact title would be closed instead.
            ThreadPool.QueueUserWorkItem((_) =>
            {
                Thread.Sleep(timeout);
                IntPtr messageBoxWindow = FindWindow(null, title);
                if (messageBoxWindow != IntPtr.Zero)
                {
                    SendMessage(messageBoxWindow, WM_CLOSE, IntPtr.Zero, IntPtr.Zero);
                }
            });
            // Blocks the calling UI code until the box closes, so statements after a
            // ShowAutoClosingMessageBox call wait up to the timeout.
            MessageBox.Show(message, title);
        }

        /// <summary>
        /// End of the short chain: marks the run finished so automatic mode can close, and tells
        /// the user that only the helper files were refreshed.
        /// </summary>
        private void indirmebittimsj1(object sender, EventArgs e)
        {
            islemraporlbl.Content = "İndirme işlemi bitti.";
            kapanabilir = 1;
            ShowAutoClosingMessageBox("EN GÜNCEL SÜRÜMÜ KULLANIYORSUNUZ ANCAK KAREKOD VE E-FATURA DOSYALARI GÜNCELLENDİ!", "UYARI", 4000);

            // Replaces the "finished" text set before the message box, once the box has closed.
            islemraporlbl.Content = "EN GÜNCEL SÜRÜMÜ KULLANIYORSUNUZ";

            // Re-reads the local file date and the update list so the labels and button reflect
            // the new state.
            vericek();
        }

        /// <summary>
        /// End of the full chain: once renratia.exe has arrived, extraction runs through guncelle,
        /// then vericek refreshes the dates, so label2 picks up the new executable's write time.
        /// </summary>
        private void indirmebittimsj(object sender, AsyncCompletedEventArgs e)
        {
            if (indirmeBasarisiz(e)) return;
            guncelle();
            islemraporlbl.Content = "İndirme işlemi bitti.";
            vericek();
        }
        /// <summary>
        /// Blocks load until c:\prg1\versiyon.txt yields an edition on its first line and a folder
        /// on its second. Until then it hides this window and shows Window1 modally, retrying each
        /// time Window1 closes.
        /// </summary>
        private void versiyonkontrol()
        {
            while (true)
            {
                try
                {
                    // A missing file or folder throws into the catch below, as does a file with
                    // only one line, when lines[1] is read.
                    string[] lines = File.ReadAllLines("c:\\\\prg1\\\\versiyon.txt");
                    if (lines.Length != 0)
                    {
                        versiyonlbl.Content = lines[0];
                        klasorlbl.Content = lines[1];
                    }
                    else
                    {
                        // An empty file means no settings yet; after Window1 closes the loop reads
                        // the file again, so the dialog keeps coming back until the file holds two
                        // lines.
                        this.Hide();
                        Window1 window1 = new Window1();
                        window1.ShowDialog();
                        this.Show();
                        continue;
                    }
                }
                catch
                {
                    // olus makes sure the file exists before Window1 is shown, so that the next
                    // read finds it.
                    olus();
                    this.Hide();
                    Window1 window1 = new Window1();
                    window1.ShowDialog();
                    this.Show();
                    continue;
                }
                // Reached only after both labels were filled from the file.
                break;
            }



        }
        /// <summary>
        /// Makes sure versiyon.txt exists without changing its contents; any failure, such as a
        /// missing prg1 folder, is ignored.
        /// </summary>
        private void olus()
        {
            try
            {
                // OpenOrCreate with write access neither truncates an existing file nor writes
                // anything, so a file holding one line keeps it.
                FileStream f = new FileStream("c:\\\\\\\\prg1\\\\\\\\versiyon.txt", FileMode.OpenOrCreate, FileAccess.Write);
                f.Close();
            }
            catch
            {
            }

        }
        /// <summary>
        /// Refreshes both sides of the date comparison. label2 gets the local evvotia.exe
        /// last-write day now, and label1 is filled later by kontrol, after the update list has
        /// been downloaded again.
        /// </summary>
        private void vericek()
        {
            try
            {
                FileInfo prginfo = new FileInfo(@"c:\" + klasorlbl.Content + "\\evvotia.exe");
                // The yyyy-MM-dd form is what Convert.ToDateTime parses back when the two labels
                // are compared.
                label2.Content = prginfo.LastWriteTime.ToString("yyyy-MM-dd");
                // Deleting first means kontrol never reads a stale list left from an earlier run,
                // provided the new download succeeds.
                File.Delete("C:\\\\prg1\\\\guncelleme.txt");
                using (WebClient w = new WebClient())
                {
                    w.DownloadFileCompleted += new System.ComponentModel.AsyncCompletedEventHandler(Web_DownloadFileCompleted);
                    Uri u = new Uri("https://update-server.example/downloads/guncelleme.txt");
                    w.DownloadFileAsync(u, @"C:\prg1\guncelleme.txt");
                }
            }
            catch
            {

            }
        }
        /// <summary>
        /// Load sequence: the button stays disabled until kontrol has read the update list. The
        /// edition list download starts first and fills the settings combo on its own;
        /// versiyonkontrol blocks until settings exist, then vericek starts the date check.
        /// </summary>
        private void Grid_Loaded(object sender, RoutedEventArgs e)
        {
            guncellemebtn.IsEnabled = false;
            File.Delete("C:\\prg1\\versions.txt");
            using (WebClient w = new WebClient())
            {
                w.DownloadFileCompleted += new System.ComponentModel.AsyncCompletedEventHandler(versiyons_DownloadFileCompleted);
                Uri u = new Uri("https://update-server.example/downloads/versions.txt");
                w.DownloadFileAsync(u, @"C:\prg1\versions.txt");
            }
            versiyonkontrol();
            vericek();
            // GetCommandLineArgs includes the executable path as its first entry, so only an exact
            // argument "otomatikguncelle" switches on automatic mode.
            string[] args = Environment.GetCommandLineArgs();
            if (args.Contains("otomatikguncelle"))
            {
                timer.Interval = 1000;
                timer.Tick += Timer_Tick;
                timer.Start();
                timer2.Interval = 1000;
                // Only the Tick handler is attached here; timer2 is started by OtomatikGuncelle,
                // so it cannot close the app before an update has begun.
                timer2.Tick += Timer2_Tick;

            }

        }
        private void Timer_Tick(object sender, EventArgs e)
        {
            sayac++;
            // sayac only grows, so it equals 2 on exactly one tick and the automatic update runs
            // once; the timer keeps ticking without further effect.
            if (sayac == 2)
            {
                OtomatikGuncelle();
            }
        }
        private void Timer2_Tick(object sender, EventArgs e)
        { 
            // kapanabilir is set only at the end of an update chain, so the automatic run closes
            // after the work is done or stays open if the chain stops early.
            if (kapanabilir == 1)
            {
                Application.Current.Shutdown();
            }
        }
        /// <summary>
        /// Fills the settings combo with one edition per line of the downloaded versions.txt and
        /// appends "Diğer" last, for a free-text edition name.
        /// </summary>
        private void versiyons_DownloadFileCompleted(object sender, System.ComponentModel.AsyncCompletedEventArgs e)
        {
            try
            {
                string[] lines = File.ReadAllLines("c:\\prg1\\versions.txt");
                versiyonlblayarlar.Items.Clear();
                foreach (string line in lines)
                {
                    versiyonlblayarlar.Items.Add(line);
                }
                if (versiyonlblayarlar.Items.Count > 0)
                {
                    // Preselects the fourth server entry whenever the list is not empty; this
                    // raises SelectionChanged, which hides the free-text box.
                    versiyonlblayarlar.SelectedIndex = 3;
                }
                versiyonlblayarlar.Items.Add("Diğer");
            }
            catch
            {

            }
        }
        /// <summary>
        /// Runs whenever the update-list download ends, then picks this edition's line from it.
        /// </summary>
        private void Web_DownloadFileCompleted(object sender, System.ComponentModel.AsyncCompletedEventArgs e)
        {
            kontrol();

        }
        /// <summary>
        /// Downloads onlinedestek.exe into the program folder and starts it when done;
        /// onlineactiklandi ignores clicks until then.
        /// </summary>
        private void Button_Click_1(object sender, RoutedEventArgs e)
        {
            if (onlineactiklandi == 0)
            {
                onlineactiklandi = 1;
                progressBar1.Value = 0;
                using (WebClient w = new WebClient())
                {
                    w.DownloadFileCompleted += new System.ComponentModel.AsyncCompletedEventHandler(onlineac);
                    w.DownloadProgressChanged += Web2_DownloadProgressChanged;
                    Uri u = new Uri("https://update-server.example/downloads/onlinedestek.exe");
                    w.DownloadFileAsync(u, @"C:\" + klasorlbl.Content + "\\onlinedestek.exe");
                }
            }
        }

        /// <summary>
        /// Clearing the guard before Start lets the user try again even if starting the program
        /// throws.
        /// </summary>
        private void onlineac(object sender, EventArgs e)
        {
            onlineactiklandi = 0;
            Process.Start(@"C:\\" + klasorlbl.Content + "\\onlinedestek.exe");
        }

        /// <summary>
        /// Same pattern as Button_Click_1 for AnyDesk.exe, guarded by anyactiklandi.
        /// </summary>
        private void Button_Click_2(object sender, RoutedEventArgs e)
        {
            if (anyactiklandi == 0)
            {
                anyactiklandi = 1;
                progressBar1.Value = 0;
                using (WebClient w = new WebClient())
                {
                    w.DownloadFileCompleted += new System.ComponentModel.AsyncCompletedEventHandler(anydeskac);
                    w.DownloadProgressChanged += Web2_DownloadProgressChanged;
                    Uri u = new Uri("https://update-server.example/downloads/AnyDesk.exe");
                    w.DownloadFileAsync(u, @"C:\" + klasorlbl.Content + "\\AnyDesk.exe");
                }
            }
        }
        /// <summary>
        /// Clears the guard, then starts the downloaded support tool from the program folder.
        /// </summary>
        private void anydeskac(object sender, EventArgs e)
        {
            anyactiklandi = 0;
            Process.Start(@"C:\\" + klasorlbl.Content + "\\AnyDesk.exe");
        }
        private void kontrol()
        {
            progressBar1.Value = 0;
            if (versiyonlbl.Content.ToString() == "karekod")
            {
                // karekod takes the first line; the other editions test lines.Length against their
                // index so that a short file is skipped instead of throwing.
                string[] lines = File.ReadAllLines("c:\\\\prg1\\\\guncelleme.txt");
                if (lines.Length != 0)
                {
                    label1.Content = lines[0];
                }
            }
            else if (versiyonlbl.Content.ToString() == "karekodtoptan")
            {
                string[] lines = File.ReadAllLines("c:\\\\prg1\\\\guncelleme.txt");
                if (lines.Length > 1)
                {
                    label1.Content = lines[1];
                }
            }
            else if (versiyonlbl.Content.ToString() == "zirai6")
            {
                string[] lines = File.ReadAllLines("c:\\\\prg1\\\\guncelleme.txt");
                if (lines.Length > 2)
                {
                    label1.Content = lines[2];
                }
            }
            else if (versiyonlbl.Content.ToString() == "zirai7")
            {
                string[] lines = File.ReadAllLines("c:\\\\prg1\\\\guncelleme.txt");
                if (lines.Length > 3)
                {
                    label1.Content = lines[3];
                }
            }
            else if (versiyonlbl.Content.ToString() == "zirai8")
            {
                string[] lines = File.ReadAllLines("c:\\\\prg1\\\\guncelleme.txt");
                if (lines.Length > 4)
                {
                    label1.Content = lines[4];
                }
            }
            else if (versiyonlbl.Content.ToString() == "tic3")
            {
                string[] lines = File.ReadAllLines("c:\\\\prg1\\\\guncelleme.txt");
                if (lines.Length > 5)
                {
                    label1.Content = lines[5];
                }
            }
            else if (versiyonlbl.Content.ToString() == "tic4")
            {
                string[] lines = File.ReadAllLines("c:\\\\prg1\\\\guncelleme.txt");
                if (lines.Length > 6)
                {
                    label1.Content = lines[6];
                }
            }
            else if (versiyonlbl.Content.ToString() == "market3")
            {
                string[] lines = File.ReadAllLines("c:\\\\prg1\\\\guncelleme.txt");
                if (lines.Length > 8)
                {
                    label1.Content = lines[8];
                }
            }
            else if (versiyonlbl.Content.ToString() == "market4")
            {
                string[] lines = File.ReadAllLines("c:\\\\prg1\\\\guncelleme.txt");
                if (lines.Length > 9)
                {
                    label1.Content = lines[9];
                }
            }
            else if (versiyonlbl.Content.ToString() == "tic2")
            {
                string[] lines = File.ReadAllLines("c:\\\\prg1\\\\guncelleme.txt");
                if (lines.Length > 13)
                {
                    label1.Content = lines[13];
                }
            }
            else if (versiyonlbl.Content.ToString() == "rest")
            {
                string[] lines = File.ReadAllLines("c:\\\\prg1\\\\guncelleme.txt");
                if (lines.Length > 14)
                {
                    label1.Content = lines[14];
                }
            }
            else if (versiyonlbl.Content.ToString() == "hal2")
            {
                string[] lines = File.ReadAllLines("c:\\\\prg1\\\\guncelleme.txt");
                if (lines.Length > 15)
                {
                    label1.Content = lines[15];
                }
            }
            else if (versiyonlbl.Content.ToString() == "karekodtoptan2")
            {
                string[] lines = File.ReadAllLines("c:\\\\prg1\\\\guncelleme.txt");
                if (lines.Length > 16)
                {
                    label1.Content = lines[16];
                }
            }
            // Runs for every edition, known or not, so the button becomes usable once the list has
            // been read.
            guncellemebtn.IsEnabled = true;
        }
        /// <summary>
        /// Manual update: same flow as OtomatikGuncelle, except that it asks before closing a
        /// running copy and keeps prgacma at 0, so guncelle relaunches the program afterwards.
        /// </summary>
        private void Button_Click(object sender, RoutedEventArgs e)
        {
            guncellemebtn.IsEnabled = false;

            string CS = @"C:\" + klasorlbl.Content + @"\";
            programPath = Path.GetFullPath(Path.Combine(CS, "evvotia.exe"));
            try
            {
                ManagementObjectSearcher searcher = new ManagementObjectSearcher(
                 "SELECT ExecutablePath, ProcessId FROM Win32_Process WHERE Name = 'evvotia.exe'");

                foreach (ManagementObject obj in searcher.Get())
                {
                    string path = obj["ExecutablePath"]?.ToString();
                    if (path != null)
                    {
                        string normalizedPath = Path.GetFullPath(path).TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar);
                        string normalizedBasePath = programPath.TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar);

                        // Ignoring case, a copy at the configured path prompts the user; either
                        // answer ends the loop, so only the first matching copy is handled.
                        if (normalizedPath.StartsWith(normalizedBasePath, StringComparison.OrdinalIgnoreCase))
                        {
                            MessageBoxResult dialogResult = System.Windows.MessageBox.Show("Program şuanda açık, kapatmak ister misiniz?", "Devam Etmek İçin Lütfen Seçim Yapın.", MessageBoxButton.YesNo, MessageBoxImage.Question);
                            if (dialogResult == MessageBoxResult.Yes)
                            {
                                int pid = Convert.ToInt32(obj["ProcessId"]);
                                Process process = Process.GetProcessById(pid);
                                // Yes ends this copy and lets the update go on.
                                process.Kill();
                                prgdurum = 0;
                                break;
                            }
                            else if (dialogResult == MessageBoxResult.No)
                            {
                                // No leaves the program running and makes the update below skip;
                                // the reset at the end of this method clears the flag for the next
                                // click.
                                prgdurum = 1;
                                break;
                            }
                        }
                        else
                        {
                            prgdurum = 0;
                            break;
                        }
                    }
                    else
                    {
                        prgdurum = 0;
                        break;
                    }
                }
            }
            catch (Exception ex)
            {
                // WMI or kill errors are reported but do not stop the update; prgdurum keeps
                // whatever value it had, normally 0.
                MessageBox.Show("Hata oluştu: " + ex.Message, "Hata", MessageBoxButton.OK, MessageBoxImage.Error);
            }

            if (prgdurum == 0)
            {
                // Same date rule as the automatic path: a server day later than the local file day
                // triggers the full archive download, anything else only the helper files.
                DateTime dt1 = Convert.ToDateTime(label1.Content);
                DateTime dt2 = Convert.ToDateTime(label2.Content);
                if (dt1 <= dt2)
                {
                    tbsguncelle1();
                }
                else
                {
                    // Same edition table as OtomatikGuncelle: karekod and zirai editions chain
                    // through tbsguncelle, the others through hbtguncelle, and an unknown edition
                    // starts nothing.
                    if (versiyonlbl.Content.ToString() == "karekod")
                    {
                        islemraporlbl.Content = "İNDİRME DEVAM EDİYOR...";
                        using (WebClient w = new WebClient())
                        {
                            w.DownloadFileCompleted += new System.ComponentModel.AsyncCompletedEventHandler(tbsguncelle);
                            w.DownloadProgressChanged += Web2_DownloadProgressChanged;
                            Uri u = new Uri("https://update-server.example/downloads/karekodprg.rar");
                            w.DownloadFileAsync(u, @"C:\" + klasorlbl.Content + "\\karekodprg.rar");
                        }
                    }
                    else if (versiyonlbl.Content.ToString() == "karekodtoptan")
                    {
                        islemraporlbl.Content = "İNDİRME DEVAM EDİYOR...";
                        using (WebClient w = new WebClient())
                        {
                            w.DownloadFileCompleted += new System.ComponentModel.AsyncCompletedEventHandler(tbsguncelle);
                            w.DownloadProgressChanged += Web2_DownloadProgressChanged;
                            Uri u = new Uri("https://update-server.example/downloads/karekodtoptan.rar");
                            w.DownloadFileAsync(u, @"C:\" + klasorlbl.Content + "\\karekodtoptan.rar");
                        }
                    }
                    else if (versiyonlbl.Content.ToString() == "karekodtoptan2")
                    {
                        islemraporlbl.Content = "İNDİRME DEVAM EDİYOR...";
                        using (WebClient w = new WebClient())
                        {
                            w.DownloadFileCompleted += new System.ComponentModel.AsyncCompletedEventHandler(tbsguncelle);
                            w.DownloadProgressChanged += Web2_DownloadProgressChanged;
                            Uri u = new Uri("https://update-server.example/downloads/karekodtoptan2.rar");
                            w.DownloadFileAsync(u, @"C:\" + klasorlbl.Content + "\\karekodtoptan2.rar");
                        }
                    }
                    else if (versiyonlbl.Content.ToString() == "zirai6")
                    {
                        islemraporlbl.Content = "İNDİRME DEVAM EDİYOR...";
                        using (WebClient w = new WebClient())
                        {
                            w.DownloadFileCompleted += new System.ComponentModel.AsyncCompletedEventHandler(tbsguncelle);
                            w.DownloadProgressChanged += Web2_DownloadProgressChanged;
                            Uri u = new Uri("https://update-server.example/downloads/evvotia6.rar");
                            w.DownloadFileAsync(u, @"C:\" + klasorlbl.Content + "\\evvotia6.rar");
                        }
                    }
                    else if (versiyonlbl.Content.ToString() == "zirai7")
                    {
                        islemraporlbl.Content = "İNDİRME DEVAM EDİYOR...";
                        using (WebClient w = new WebClient())
                        {
                            w.DownloadFileCompleted += new System.ComponentModel.AsyncCompletedEventHandler(tbsguncelle);
                            w.DownloadProgressChanged += Web2_DownloadProgressChanged;
                            Uri u = new Uri("https://update-server.example/downloads/evvotia7.rar");
                            w.DownloadFileAsync(u, @"C:\" + klasorlbl.Content + "\\evvotia7.rar");
                        }
                    }
                    else if (versiyonlbl.Content.ToString() == "zirai8")
                    {
                        islemraporlbl.Content = "İNDİRME DEVAM EDİYOR...";
                        using (WebClient w = new WebClient())
                        {
                            w.DownloadFileCompleted += new System.ComponentModel.AsyncCompletedEventHandler(tbsguncelle);
                            w.DownloadProgressChanged += Web2_DownloadProgressChanged;
                            Uri u = new Uri("https://update-server.example/downloads/evvotia8.rar");
                            w.DownloadFileAsync(u, @"C:\" + klasorlbl.Content + "\\evvotia8.rar");
                        }
                    }
                    else if (versiyonlbl.Content.ToString() == "tic3")
                    {
                        islemraporlbl.Content = "İNDİRME DEVAM EDİYOR...";
                        using (WebClient w = new WebClient())
                        {
                            w.DownloadFileCompleted += new System.ComponentModel.AsyncCompletedEventHandler(hbtguncelle);
                            w.DownloadProgressChanged += Web2_DownloadProgressChanged;
                            Uri u = new Uri("https://update-server.example/downloads/tic3.rar");
                            w.DownloadFileAsync(u, @"C:\" + klasorlbl.Content + "\\tic3.rar");
                        }
                    }
                    else if (versiyonlbl.Content.ToString() == "tic4")
                    {
                        islemraporlbl.Content = "İNDİRME DEVAM EDİYOR...";
                        using (WebClient w = new WebClient())
                        {
                            w.DownloadFileCompleted += new System.ComponentModel.AsyncCompletedEventHandler(hbtguncelle);
                            w.DownloadProgressChanged += Web2_DownloadProgressChanged;
                            Uri u = new Uri("https://update-server.example/downloads/tic4.rar");
                            w.DownloadFileAsync(u, @"C:\" + klasorlbl.Content + "\\tic4.rar");
                        }
                    }
                    else if (versiyonlbl.Content.ToString() == "tic2")
                    {
                        islemraporlbl.Content = "İNDİRME DEVAM EDİYOR...";
                        using (WebClient w = new WebClient())
                        {
                            w.DownloadFileCompleted += new System.ComponentModel.AsyncCompletedEventHandler(hbtguncelle);
                            w.DownloadProgressChanged += Web2_DownloadProgressChanged;
                            Uri u = new Uri("https://update-server.example/downloads/tic2.rar");
                            w.DownloadFileAsync(u, @"C:\" + klasorlbl.Content + "\\tic2.rar");
                        }
                    }
                    else if (versiyonlbl.Content.ToString() == "market3")
                    {
                        islemraporlbl.Content = "İNDİRME DEVAM EDİYOR...";
                        using (WebClient w = new WebClient())
                        {
                            w.DownloadFileCompleted += new System.ComponentModel.AsyncCompletedEventHandler(hbtguncelle);
                            w.DownloadProgressChanged += Web2_DownloadProgressChanged;
                            Uri u = new Uri("https://update-server.example/downloads/market3.rar");
                            w.DownloadFileAsync(u, @"C:\" + klasorlbl.Content + "\\market3.rar");
                        }
                    }
                    else if (versiyonlbl.Content.ToString() == "market4")
                    {
                        islemraporlbl.Content = "İNDİRME DEVAM EDİYOR...";
                        using (WebClient w = new WebClient())
                        {
                            w.DownloadFileCompleted += new System.ComponentModel.AsyncCompletedEventHandler(hbtguncelle);
                            w.DownloadProgressChanged += Web2_DownloadProgressChanged;
                            Uri u = new Uri("https://update-server.example/downloads/market4.rar");
                            w.DownloadFileAsync(u, @"C:\" + klasorlbl.Content + "\\market4.rar");
                        }
                    }
                    else if (versiyonlbl.Content.ToString() == "rest")
                    {
                        islemraporlbl.Content = "İNDİRME DEVAM EDİYOR...";
                        using (WebClient w = new WebClient())
                        {
                            w.DownloadFileCompleted += new System.ComponentModel.AsyncCompletedEventHandler(hbtguncelle);
                            w.DownloadProgressChanged += Web2_DownloadProgressChanged;
                            Uri u = new Uri("https://update-server.example/downloads/rest.rar");
                            w.DownloadFileAsync(u, @"C:\" + klasorlbl.Content + "\\rest.rar");
                        }
                    }
                    else if (versiyonlbl.Content.ToString() == "hal2")
                    {
                        islemraporlbl.Content = "İNDİRME DEVAM EDİYOR...";
                        using (WebClient w = new WebClient())
                        {
                            w.DownloadFileCompleted += new System.ComponentModel.AsyncCompletedEventHandler(hbtguncelle);
                            w.DownloadProgressChanged += Web2_DownloadProgressChanged;
                            Uri u = new Uri("https://update-server.example/downloads/hal2.rar");
                            w.DownloadFileAsync(u, @"C:\" + klasorlbl.Content + "\\hal2.rar");
                        }
                    }
                }
            }
            // Runs as soon as the downloads are started, so the button is enabled again while they
            // continue.
            prgdurum = 0;
            guncellemebtn.IsEnabled = true;
        }

        /// <summary>
        /// Toggles the settings panel. Opening it copies the current edition into the combo text
        /// and rescans C:\ for program folders, preselecting the first one found.
        /// </summary>
        private void ayarlarbtn_Click(object sender, RoutedEventArgs e)
        {
            if (panel.Visibility == Visibility.Hidden)
            {
                if (versiyonlbl.Content != null)
                {
                    if (versiyonlbl.Content.ToString() != "")
                    {
                        // Setting Text on the combo selects a matching entry when one exists;
                        // otherwise the text is kept as typed.
                        versiyonlblayarlar.Text = versiyonlbl.Content.ToString();
                    }
                }
                klasorleriDoldur(listBox1, konumlblayarlar);
                konumlblayarlar.SelectedIndex = 0;
                panel.Visibility = Visibility.Visible;
            }
            else
            {
                panel.Visibility = Visibility.Hidden;
            }
        }

        /// <summary>
        /// konumlblayarlar'a C:\ altında evvotia.exe, renratia.exe ya da evvotia_tbs.exe bulunan
        /// klasörleri (sistem klasörleri hariç) bir kez ekler; listBox1 ara listedir.
        /// </summary>
        internal static void klasorleriDoldur(ListBox listBox1, ComboBox konumlblayarlar)
        {
            listBox1.Items.Clear();
            konumlblayarlar.Items.Clear();
            string[] directories = Directory.GetDirectories("C:\\");
            foreach (string sunDIR in directories)
            {
                listBox1.Items.Add(sunDIR);
                listBox1.Items.Refresh();
            }
            for (int i = 0; i < listBox1.Items.Count; i++)
            {
                try
                {
                    // Exclusions compare the full path exactly and with case, so only folders
                    // spelled this way are skipped; a folder that cannot be read throws and is
                    // skipped by the catch below.
                    if (listBox1.Items[i].ToString() != "C:\\Program Files" && listBox1.Items[i].ToString() != "C:\\Program Files (x86)" && listBox1.Items[i].ToString() != "C:\\ProgramData" && listBox1.Items[i].ToString() != "C:\\Windows" && listBox1.Items[i].ToString() != "C:\\Users" && listBox1.Items[i].ToString() != "C:\\Documents and Settings" && listBox1.Items[i].ToString() != "C:\\System Volume Information" && listBox1.Items[i].ToString() != "C:\\prg1")
                    {
                        string[] gurcomexe = Directory.GetFiles(listBox1.Items[i].ToString());
                        foreach (string files in gurcomexe)
                        {
                            // The file name is the last segment after splitting on backslashes and
                            // must match one of the three names exactly, including case.
                            if (files.Split('\\').Last() == "evvotia.exe" || files.Split('\\').Last() == "renratia.exe" || files.Split('\\').Last() == "evvotia_tbs.exe")
                            {
                                konumlblayarlar.Items.Add(Path.GetFileName(listBox1.Items[i].ToString()));
                                konumlblayarlar.Items.Refresh();
                                string[] items = new string[konumlblayarlar.Items.Count];
                                konumlblayarlar.Items.CopyTo(items, 0);
                                var distinctItems = items.Distinct();
                                konumlblayarlar.Items.Clear();
                                foreach (var item in distinctItems)
                                {
                                    konumlblayarlar.Items.Add(item);
                                }

                            }
                        }
                    }

                }
                catch (Exception)
                {

                }

            }
        }

        /// <summary>
        /// Overwrites versiyon.txt with the edition on its first line and the folder on its second,
        /// the layout versiyonkontrol reads back as lines[0] and lines[1].
        /// </summary>
        internal static void versiyonyaz(string versiyon, string konum)
        {
            StreamWriter sw = new StreamWriter("c:\\\\prg1\\\\versiyon.txt");
            sw.Write(versiyon);
            // A bare "\n" is enough, since File.ReadAllLines also treats it as a line break.
            sw.Write("\n");
            sw.Write(konum);
            sw.Close();
        }

        private void ayarlarkaydetBtn_Click(object sender, RoutedEventArgs e)
        {
            // With "Diğer" selected, the free-text box supplies the edition name; otherwise the
            // combo text does.
            if (digersecildi == 1)
            {
                versiyonyaz(versiyonlblayarlartext.Text, konumlblayarlar.Text);
            }
            else
            {
                versiyonyaz(versiyonlblayarlar.Text, konumlblayarlar.Text);
            }

            panel.Visibility = Visibility.Hidden;
            MessageBox.Show("BİLGİLER KAYDEDİLDİ!", "Bilgilendirme", MessageBoxButton.OK, MessageBoxImage.Exclamation);
            // Starting a new copy of this app and shutting down this one makes the new settings
            // take effect through a fresh Grid_Loaded and versiyonkontrol.
            string currentExecutablePath = Assembly.GetExecutingAssembly().Location;
            Process.Start(currentExecutablePath);
            System.Windows.Application.Current.Shutdown();

        }

        /// <summary>
        /// Shows and focuses the free-text edition box only while "Diğer" is selected; selecting
        /// anything else, or clearing the selection, hides it and resets digersecildi.
        /// </summary>
        private void versiyonlblayarlar_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {

            if (versiyonlblayarlar.SelectedItem?.ToString() == "Diğer")
            {
                versiyonlblayarlartext.Visibility = Visibility.Visible;
                digersecildi = 1;
                versiyonlblayarlartext.Focus();
            }
            else
            {
                digersecildi = 0;
                versiyonlblayarlartext.Visibility = Visibility.Hidden;
            }
        }
    }
}
