/*
 * Fills a window with this machine's name, first IPv4 address, a MAC address and the public IP
 * address reported by an outside web service, all read once when the form loads. Copy buttons put
 * a shown value on the clipboard, and their captions mark which one was copied last. The port
 * button tests whether a TCP port typed in the box accepts connections at the public address.
 * Another button changes the password of the local MySQL root account with fixed connection
 * values.
 */
using MySql.Data.MySqlClient;
using System;
using System.Drawing;
using System.Linq;
using System.Net;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Windows.Forms;

namespace Belrorix
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Holds the connection made by the password button, replaced with a new object on each
        /// click.
        /// </summary>
        MySqlConnection baglanti;
        public Form1()
        {
            InitializeComponent();

        }
        /// <summary>
        /// Resolves this machine's own host name and returns the first IPv4 entry in list order,
        /// skipping IPv6 entries; throws when there is none.
        /// </summary>
        static string GetLocalIPAddress()
        {
            var host = System.Net.Dns.GetHostEntry(System.Net.Dns.GetHostName());
            foreach (var ip in host.AddressList)
            {
                if (ip.AddressFamily == AddressFamily.InterNetwork)
                {
                    return ip.ToString();
                }
            }
            throw new Exception("Yerel IP Adresi bulunamadı!");
        }

        /// <summary>
        /// Returns the address of the first interface that is up, in enumeration order, which need
        /// not be a physical adapter; bytes become two-digit uppercase hex joined by colons, e.g.
        /// 0A,1B gives "0A:1B".
        /// </summary>
        static string GetMacAddress()
        {
            foreach (var networkInterface in NetworkInterface.GetAllNetworkInterfaces())
            {
                // Çalışır durumdaki ağ arabirimlerini kontrol edin
                if (networkInterface.OperationalStatus == OperationalStatus.Up)
                {
                    PhysicalAddress address = networkInterface.GetPhysicalAddress();
                    return string.Join(":", address.GetAddressBytes().Select(b => b.ToString("X2")));
                }
            }

            throw new Exception("MAC Adresi bulunamadı!");
        }

        /// <summary>
        /// Blocks until the service replies; Trim drops the trailing newline so the text can later
        /// serve as a host name.
        /// </summary>
        static string GetInternetIPAddress()
        {
            WebClient client = new WebClient();
            return client.DownloadString("http://icanhazip.com").Trim();
        }

        /// <summary>
        /// The helpers are called in order, so if one throws, the labels after it keep their
        /// designer text.
        /// </summary>
        private void Form1_Load(object sender, EventArgs e)
        {
            pcadilbl.Text = System.Environment.MachineName;
            lokaliplbl.Text = GetLocalIPAddress();
            maclbl.Text = GetMacAddress();
            disiplbl.Text = GetInternetIPAddress();
        }

        /// <summary>
        /// Connects with fixed values and runs ALTER USER for root@localhost; both names are
        /// escaped before being placed inside the single quotes.
        /// </summary>
        private void guna2Button1_Click(object sender, EventArgs e)
        {

            string connectionString = "server=localhost;user=root;database=musteri;port=3306;password=YOUR_PASSWORD;";
            string yeniSifre = "YOUR_NEW_PASSWORD";
            string kullanici = "root";




            // MySQL bağlantı nesnesi oluşturun
            baglanti = new MySqlConnection(connectionString);

            try
            {
                // Bağlantıyı açın
                if (baglanti.State == System.Data.ConnectionState.Closed)
                {
                    baglanti.Open();
                }

                // Şifre güncelleme sorgusu
                string query = "ALTER USER '" + MySqlHelper.EscapeString(kullanici) + "'@'localhost' IDENTIFIED BY '" + MySqlHelper.EscapeString(yeniSifre) + "';";

                // SQL sorgusu oluşturun
                MySqlCommand cmd = new MySqlCommand(query, baglanti);

                // Sorguyu çalıştırın
                cmd.ExecuteNonQuery();



                // Bağlantıyı kapatın
                if (baglanti.State == System.Data.ConnectionState.Open)
                {
                    baglanti.Close();
                }


                durumlbl.Visible = true;
                durumlbl.ForeColor = Color.Black;
                durumlbl.Text = "Şifre değiştirildi";
            }
            catch (Exception ex)
            {
                // On failure the status label is left as it was and the full exception text is
                // shown instead.
                baglanti.Close();
                MessageBox.Show(ex.ToString());
            }





        }

        /// <summary>
        /// Each copy handler sets its own caption to "Kopyalandı" and resets the other two, so at
        /// most one button shows the copied state.
        /// </summary>
        private void ipkopyaBtn_Click(object sender, EventArgs e)
        {
            Clipboard.SetText(lokaliplbl.Text);
            ipkopyaBtn.Text = "Kopyalandı";
            mackopyaBtn.Text = "Kopyala";
            pcadkopyaBtn.Text = "Kopyala";
        }

        private void mackopyaBtn_Click(object sender, EventArgs e)
        {
            Clipboard.SetText(maclbl.Text);
            ipkopyaBtn.Text = "Kopyala";
            mackopyaBtn.Text = "Kopyalandı";
            pcadkopyaBtn.Text = "Kopyala";
        }

        private void pcadkopyaBtn_Click(object sender, EventArgs e)
        {
            Clipboard.SetText(pcadilbl.Text);
            ipkopyaBtn.Text = "Kopyala";
            mackopyaBtn.Text = "Kopyala";
            pcadkopyaBtn.Text = "Kopyalandı";
        }

        /// <summary>
        /// The host is the public address shown at load, so the test is made from outside the local
        /// network's view.
        /// </summary>
        private void guna2Button2_Click(object sender, EventArgs e)
        {
            // Sunucu adresi ve port numarası
            string host = disiplbl.Text;
            int port;
            // Empty input fails to parse and returns with no status change; a value above 65535
            // parses, but the connect then throws and is reported as closed.
            if (!int.TryParse(porttxt.Text, out port))
            {
                return;
            }

            bool isOpen = IsPortOpen(host, port, TimeSpan.FromSeconds(1));

            if (isOpen)
            {

                durumlbl.Visible = true;
                durumlbl.ForeColor = Color.MediumSeaGreen;
                durumlbl.Text = porttxt.Text + " Portu açık";
            }
            else
            {
                durumlbl.Visible = true;
                durumlbl.ForeColor = Color.IndianRed;
                durumlbl.Text = porttxt.Text + " Portu kapalı";
            }
        }
        /// <summary>
        /// Starts an asynchronous connect and waits up to the timeout; a refused connection makes
        /// EndConnect throw, which the catch turns into false, and the using block closes the
        /// client.
        /// </summary>
        static bool IsPortOpen(string host, int port, TimeSpan timeout)
        {
            try
            {
                using (var client = new TcpClient())
                {
                    var result = client.BeginConnect(host, port, null, null);
                    var success = result.AsyncWaitHandle.WaitOne(timeout);

                    if (!success)
                    {
                        return false; // Port kapalı
                    }

                    client.EndConnect(result);
                    return true; // Port açık
                }
            }
            catch
            {
                return false; // Port kapalı
            }
        }

        /// <summary>
        /// Typed characters other than digits and control keys such as backspace are discarded.
        /// </summary>
        private void porttxt_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!(char.IsControl(e.KeyChar) || char.IsDigit(e.KeyChar)))
            {
                e.Handled = true;
            }
        }
    }
}
