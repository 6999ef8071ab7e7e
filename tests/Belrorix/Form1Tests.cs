/*
 * Exercises the Belrorix main form with xUnit tests. Each test builds the form inside Sta and
 * shows it so its Load handler runs, then reaches its private controls and handlers through Alan
 * and Cagir. The tests cover the labels filled at start, the copy buttons and clipboard, the root
 * password change against a local MySQL server, the port check against a local listener, and the
 * key filter on the port box. The password test changes root's password on the live server, so it
 * restores it in finally. The shared collection keeps these tests from running alongside other
 * database tests.
 */
using System;
using System.Drawing;
using System.Net;
using System.Net.Sockets;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using MySql.Data.MySqlClient;
using Xunit;
using static Enterprise.Tests.FormYardimci;

namespace Enterprise.Tests.Belrorix
{
    [Collection("veritabani")]
    public class Form1Tests
    {
        // Form1 as Program.Main creates it; Show raises Load.
        static void FormIle(Action<global::Belrorix.Form1> is_)
        {
            Sta(() =>
            {
                using (var form = new global::Belrorix.Form1())
                {
                    // Show returns at once, unlike ShowDialog, so the checks run while the form is
                    // open; the using disposes the form after the callback.
                    form.Show();
                    is_(form);
                }
            });
        }

        static Label Etiket(Form f, string ad) => Alan<Label>(f, ad);

        [Fact]
        public void Acilista_bilgisayar_adi_yerel_ip_mac_ve_dis_ip_gosterilir()
        {
            FormIle(f =>
            {
                Assert.Equal(Environment.MachineName, Etiket(f, "pcadilbl").Text);
                // Only the address family is checked, since the machine's local address varies
                // between hosts.
                Assert.Equal(AddressFamily.InterNetwork, IPAddress.Parse(Etiket(f, "lokaliplbl").Text).AddressFamily);
                // Six upper-case hex pairs joined by colons, for example 00:1A:2B:3C:4D:5E.
                Assert.Matches(new Regex("^[0-9A-F]{2}(:[0-9A-F]{2}){5}$"), Etiket(f, "maclbl").Text);
                // the icanhazip.com stand-in answers with the caller's address
                Assert.Equal("127.0.0.1", Etiket(f, "disiplbl").Text);
            });
        }

        [Fact]
        public void Kopyala_dugmeleri_panoya_koyar_ve_yalniz_tiklanani_isaretler()
        {
            FormIle(f =>
            {
                var ip = Alan<Button>(f, "ipkopyaBtn");
                var mac = Alan<Button>(f, "mackopyaBtn");
                var pc = Alan<Button>(f, "pcadkopyaBtn");
                ip.PerformClick();
                Assert.Equal(Etiket(f, "lokaliplbl").Text, Clipboard.GetText());
                mac.PerformClick();
                Assert.Equal(Etiket(f, "maclbl").Text, Clipboard.GetText());
                pc.PerformClick();
                Assert.Equal(Environment.MachineName, Clipboard.GetText());
                // After three clicks only the last one clicked, pc, reads Kopyalandı, while the
                // earlier ones are back to Kopyala.
                Assert.Equal(new[] { "Kopyala", "Kopyala", "Kopyalandı" }, new[] { ip.Text, mac.Text, pc.Text });
            });
        }

        [Fact]
        public void Sifre_degistir_root_sifresini_degistirir_ikinci_deneme_hatayi_gosterir()
        {
            try
            {
                FormIle(f =>
                {
                    var dugme = Alan<Button>(f, "guna2Button1");
                    dugme.PerformClick();
                    var durum = Etiket(f, "durumlbl");
                    Assert.Equal("Şifre değiştirildi", durum.Text);
                    Assert.Equal(Color.Black, durum.ForeColor);

                    // the old password no longer opens (a new start, no pooled connection): the
                    // second try shows the exception text
                    MySqlConnection.ClearAllPools();
                    durum.Text = "";
                    // The message caught during the click must carry the server's access-denied
                    // text, and the status label must stay blank.
                    var mesaj = MesajiKapat(dugme.PerformClick);
                    Assert.Contains("Access denied", mesaj);
                    Assert.Equal("", durum.Text);
                });
                // Opening with the new password proves the change reached the server.
                Baglan("YOUR_NEW_PASSWORD").Close();
            }
            finally
            {
                // set root's password back for the other tests and runs
                using (var b = Baglan("YOUR_NEW_PASSWORD"))
                    new MySqlCommand("ALTER USER 'root'@'localhost' IDENTIFIED BY 'YOUR_PASSWORD'", b).ExecuteNonQuery();
            }
        }

        /// <summary>
        /// Opens a root connection to the musteri database on port 3306 with the given password,
        /// and Open throws if it is refused. The caller owns the open connection and must close it.
        /// </summary>
        static MySqlConnection Baglan(string sifre)
        {
            var b = new MySqlConnection("server=localhost;user=root;database=musteri;port=3306;password=" + sifre);
            b.Open();
            return b;
        }

        [Fact]
        public void Port_kontrol_acik_kapali_ve_bos_kutu()
        {
            // Port 0 lets the system pick a free port, read back from LocalEndpoint, so the test
            // never collides with a busy port.
            var dinleyen = new TcpListener(IPAddress.Loopback, 0);
            dinleyen.Start();
            int acik = ((IPEndPoint)dinleyen.LocalEndpoint).Port;
            FormIle(f =>
            {
                var port = Alan<TextBox>(f, "porttxt");
                var dugme = Alan<Button>(f, "guna2Button2");
                var durum = Etiket(f, "durumlbl");

                port.Text = "";
                dugme.PerformClick();
                // With an empty box the handler reports nothing, and the status label stays
                // hidden.
                Assert.False(durum.Visible);

                port.Text = acik.ToString();
                dugme.PerformClick();
                Assert.Equal(acik + " Portu açık", durum.Text);
                Assert.Equal(Color.MediumSeaGreen, durum.ForeColor);

                // Stopping the listener frees the port, so the same number now refuses
                // connections.
                dinleyen.Stop();
                dugme.PerformClick();
                Assert.Equal(acik + " Portu kapalı", durum.Text);
                Assert.Equal(Color.IndianRed, durum.ForeColor);
            });
        }

        [Fact]
        public void Port_kutusuna_yalniz_rakam_ve_kontrol_tuslari_girer()
        {
            FormIle(f =>
            {
                // Digits and backspace pass, while letters and the minus sign are blocked, so
                // e.Handled must be the opposite of gecer.
                foreach (var (tus, gecer) in new[] { ('5', true), ('\b', true), ('a', false), ('-', false) })
                {
                    var e = new KeyPressEventArgs(tus);
                    // Calls the private handler directly with a built event, passing the form as
                    // sender.
                    Cagir(f, "porttxt_KeyPress", f, e);
                    Assert.Equal(!gecer, e.Handled);
                }
            });
        }
    }
}
