// Stand-in for System.IO.Ports.SerialPort and the scale on it: Mono never raises DataReceived and
// can't open a pty as a serial port. Compiled as source into zendeza, so these types win over
// Mono's (warning CS0436). Each port is a file named after it (COM1, COM3 …) in the folder that
// TERAZI_PORTLARI names: what is appended to that file is what the scale sends. Open follows the
// file from its end and raises DataReceived for each new piece of data, on a worker thread as the
// real port does.
using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;

namespace System.IO.Ports
{
    public delegate void SerialDataReceivedEventHandler(object sender, SerialDataReceivedEventArgs e);

    public class SerialDataReceivedEventArgs : EventArgs
    {
    }

    public class SerialPort : IDisposable
    {
        readonly string portName;
        readonly StringBuilder gelen = new StringBuilder();
        Thread dinleyici;
        volatile bool acik;

        public SerialPort(string portName, int baudRate, Parity parity, int dataBits, StopBits stopBits)
        {
            this.portName = portName;
        }

        public event SerialDataReceivedEventHandler DataReceived;

        public string NewLine { get; set; } = "\n";

        static string Klasor => Environment.GetEnvironmentVariable("TERAZI_PORTLARI") ?? "";

        string Dosya => Path.Combine(Klasor, portName);

        public static string[] GetPortNames()
        {
            return Directory.Exists(Klasor) ? Directory.GetFiles(Klasor).Select(Path.GetFileName).OrderBy(a => a).ToArray() : new string[0];
        }

        public void Open()
        {
            if (!File.Exists(Dosya))
            {
                throw new IOException("The port '" + portName + "' does not exist.");
            }
            long konum = new FileInfo(Dosya).Length;
            acik = true;
            dinleyici = new Thread(() =>
            {
                while (acik)
                {
                    using (var akis = new FileStream(Dosya, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                    {
                        if (akis.Length > konum)
                        {
                            akis.Position = konum;
                            var tampon = new byte[akis.Length - konum];
                            int okunan = akis.Read(tampon, 0, tampon.Length);
                            konum += okunan;
                            lock (gelen)
                            {
                                gelen.Append(Encoding.ASCII.GetString(tampon, 0, okunan));
                            }
                            // on a pool thread, so that this one keeps receiving while a handler waits in ReadLine
                            ThreadPool.QueueUserWorkItem(_ => DataReceived?.Invoke(this, new SerialDataReceivedEventArgs()));
                        }
                    }
                    Thread.Sleep(50);
                }
            });
            dinleyici.IsBackground = true;
            dinleyici.Start();
        }

        public bool IsOpen => acik;

        /// <summary>Everything received and not yet read.</summary>
        public string ReadExisting()
        {
            lock (gelen)
            {
                string hepsi = gelen.ToString();
                gelen.Clear();
                return hepsi;
            }
        }

        /// <summary>Waits for a whole line and returns it without its NewLine.</summary>
        public string ReadLine()
        {
            while (true)
            {
                lock (gelen)
                {
                    string hepsi = gelen.ToString();
                    int son = hepsi.IndexOf(NewLine, StringComparison.Ordinal);
                    if (son >= 0)
                    {
                        gelen.Remove(0, son + NewLine.Length);
                        return hepsi.Substring(0, son);
                    }
                }
                if (!acik)
                {
                    throw new InvalidOperationException("The port is closed.");
                }
                Thread.Sleep(20);
            }
        }

        public void Close()
        {
            acik = false;
        }

        public void Dispose()
        {
            Close();
        }
    }
}
