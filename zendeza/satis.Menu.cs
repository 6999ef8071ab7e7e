/*
 * Event handlers for the sales form, grouped around an invoice panel and some maintenance menu
 * items. The invoice lookup finds a customer in the musteri table by the number in tcTxt, fills
 * the invoice fields from that row and enables them for editing. The send handler then inserts a
 * new customer row or updates the found one before calling faturakes. The field
 * invoiceCustomerNumber links the two handlers: the lookup sets it to the found musno, or to an
 * empty string when no row matches, and the send handler branches on that value. Other handlers
 * repair every MySQL table, cycle COM port devices through PowerShell, reset a small text file,
 * refresh the product group panels and switch the grids to the second sale's tables.
 */
using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.IO;
using System.Windows.Forms.VisualStyles;
using System.Threading;
using System.Diagnostics;
using System.Runtime.Remoting.Messaging;
using System.Media;
using System.Data.SqlClient;
using System.CodeDom.Compiler;
using MySql.Data.MySqlClient;
using Path = System.IO.Path;
using System.Net.NetworkInformation;
using System.Management;
using System.Security.AccessControl;
using System.Security;
using Guna.UI2.WinForms;
using Belrorix;


namespace zendeza
{
    public partial class satis : Form
    {
        private void ftmusaraBtn_Click(object sender, EventArgs e)
        {







            // Only the length is checked, not the characters, so 10 or 11 characters pass and
            // anything else is rejected; for example "123456789" (9 characters) shows the error.
            if (tcTxt.Text.Length < 10 || tcTxt.Text.Length > 11)
            {
                MessageBox.Show("Lütfen geçerli bir tc veya vergi numarası giriniz!", "HATA", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }


            // The shared connection is opened only when closed and is closed again at the end of
            // the handler.
            if (baglanti.State == System.Data.ConnectionState.Closed)
            {
                baglanti.Open();
            }


            MySqlCommand com = new MySqlCommand("select musno from musteri where vno=@vno limit 1", baglanti);
            com.Parameters.AddWithValue("@vno", tcTxt.Text);

            // A null result means no row has this vno; that choice selects between filling the
            // fields and preparing a new customer.
            if (com.ExecuteScalar() != null)
            {
                // The found musno is kept as a string; ftgonderBTn_Click later uses it to choose
                // an update over an insert.
                invoiceCustomerNumber = com.ExecuteScalar().ToString();


                // Each column comes from its own query with the same vno filter; LIMIT 1 means the
                // first matching row is used if vno is duplicated.
                MySqlCommand com2 = new MySqlCommand("select musadi from musteri where vno=@vno limit 1", baglanti);
                com2.Parameters.AddWithValue("@vno", tcTxt.Text);
                // A NULL column comes back as DBNull, whose ToString gives an empty string, so the
                // box is cleared rather than failing.
                ftadTxt.Text = com2.ExecuteScalar().ToString();


                MySqlCommand com3 = new MySqlCommand("select mussoy from musteri where vno=@vno limit 1", baglanti);
                com3.Parameters.AddWithValue("@vno", tcTxt.Text);
                ftsoyadTxt.Text = com3.ExecuteScalar().ToString();

                MySqlCommand com4 = new MySqlCommand("select mussehir from musteri where vno=@vno limit 1", baglanti);
                com4.Parameters.AddWithValue("@vno", tcTxt.Text);
                ftilTxt.Text = com4.ExecuteScalar().ToString();


                MySqlCommand com5 = new MySqlCommand("select musilce from musteri where vno=@vno limit 1", baglanti);
                com5.Parameters.AddWithValue("@vno", tcTxt.Text);
                ftilceTxt.Text = com5.ExecuteScalar().ToString();

                MySqlCommand com6 = new MySqlCommand("select musadr from musteri where vno=@vno limit 1", baglanti);
                com6.Parameters.AddWithValue("@vno", tcTxt.Text);
                ftadresTxt.Text = com6.ExecuteScalar().ToString();

                MySqlCommand com7 = new MySqlCommand("select vd from musteri where vno=@vno limit 1", baglanti);
                com7.Parameters.AddWithValue("@vno", tcTxt.Text);
                invoiceTaxOfficeTextBox.Text = com7.ExecuteScalar().ToString();


                // The fields are enabled in both branches, so found data can be corrected before
                // sending.
                invoiceTaxOfficeTextBox.Enabled = true;
                ftadTxt.Enabled = true;
                ftsoyadTxt.Enabled = true;
                ftilTxt.Enabled = true;
                ftilceTxt.Enabled = true;
                ftadresTxt.Enabled = true;
                ftgonderBTn.Enabled = true;
            }
            else
            {
                // An empty string marks a new customer for the send handler.
                invoiceCustomerNumber = "";

                invoiceTaxOfficeTextBox.Enabled = true;
                ftadTxt.Enabled = true;
                ftsoyadTxt.Enabled = true;
                ftilTxt.Enabled = true;
                ftilceTxt.Enabled = true;
                ftadresTxt.Enabled = true;
                ftgonderBTn.Enabled = true;
                invoiceTaxOfficeTextBox.Focus();

            }


            if (baglanti.State == System.Data.ConnectionState.Open)
            {
                baglanti.Close();
            }
        }

        private void ftkapatBtn_Click(object sender, EventArgs e)
        {
            panelFatura.Visible = false;
        }

        private void ftgonderBTn_Click(object sender, EventArgs e)
        {

            // The same 10–11 length rule is checked again at send time, separately from the
            // lookup.
            if (tcTxt.Text.Length < 10 || tcTxt.Text.Length > 11)
            {
                MessageBox.Show("Lütfen geçerli bir tc veya vergi numarası giriniz!", "HATA", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }

            // Only the first name is required; the other fields may be sent empty.
            if (ftadTxt.Text == "")
            {
                MessageBox.Show("Lütfen geçerli bir müşteri adı giriniz", "HATA", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }


            // An empty number means the last lookup found no customer, so a new row is inserted.
            if (invoiceCustomerNumber == "") //MÜŞTERİ YENİ BULUNDU
            {

                if (baglanti.State == System.Data.ConnectionState.Closed)
                {
                    baglanti.Open();
                }

                int yenimusno = 0;

                // Varolan maksimum sayı al
                string sorgu = "SELECT MAX(CAST(musno AS UNSIGNED)) FROM musteri";
                // Casting musno to UNSIGNED makes MAX compare numbers instead of text: with rows
                // "9" and "10" it returns 10, so the new number is 11, where a text comparison
                // would return "9".
                MySqlCommand cmd = new MySqlCommand(sorgu, baglanti);
                object sonuc = cmd.ExecuteScalar();

                // An empty table makes MAX return NULL, which arrives as DBNull, so numbering
                // starts at 1.
                if (sonuc != null && sonuc != DBNull.Value)
                {
                    // Convert.ToInt32 throws an OverflowException if the maximum is above
                    // int.MaxValue.
                    yenimusno = Convert.ToInt32(sonuc) + 1;
                }
                else
                {
                    yenimusno = 1;
                }

                MySqlCommand comekle = new MySqlCommand(@"insert into musteri(musno,musadi,mussoy,mussehir,musilce,musadr,vd,vno) values(@musno,@musadi,@mussoy,@mussehir,@musilce,@musadr,@vd,@vno)", baglanti);

                comekle.Parameters.AddWithValue("@musno", yenimusno);
                comekle.Parameters.AddWithValue("@musadi", ftadTxt.Text);
                comekle.Parameters.AddWithValue("@mussoy", ftsoyadTxt.Text);
                comekle.Parameters.AddWithValue("@mussehir", ftilTxt.Text);
                comekle.Parameters.AddWithValue("@musilce", ftilceTxt.Text);
                comekle.Parameters.AddWithValue("@musadr", ftadresTxt.Text);
                comekle.Parameters.AddWithValue("@vd", invoiceTaxOfficeTextBox.Text);
                comekle.Parameters.AddWithValue("@vno", tcTxt.Text);
                comekle.ExecuteNonQuery();


                // Storing the new number means a second click on send takes the update branch
                // instead of inserting the customer again.
                invoiceCustomerNumber = yenimusno.ToString();

                if (baglanti.State == System.Data.ConnectionState.Open)
                {
                    baglanti.Close();
                }
            }
            else
            {
                if (baglanti.State == System.Data.ConnectionState.Closed)
                {
                    baglanti.Open();
                }

                // The row is matched by musno, and vno is rewritten from tcTxt along with the
                // other fields.
                MySqlCommand comgname = new MySqlCommand("update  musteri set musadi=@musadi,mussoy=@mussoy,mussehir=@mussehir,musilce=@musilce,musadr=@musadr,vd=@vd,vno=@vno where musno=@musno", baglanti);

                comgname.Parameters.AddWithValue("@musno", invoiceCustomerNumber);
                comgname.Parameters.AddWithValue("@musadi", ftadTxt.Text);
                comgname.Parameters.AddWithValue("@mussoy", ftsoyadTxt.Text);
                comgname.Parameters.AddWithValue("@mussehir", ftilTxt.Text);
                comgname.Parameters.AddWithValue("@musilce", ftilceTxt.Text);
                comgname.Parameters.AddWithValue("@musadr", ftadresTxt.Text);
                comgname.Parameters.AddWithValue("@vd", invoiceTaxOfficeTextBox.Text);
                comgname.Parameters.AddWithValue("@vno", tcTxt.Text);
                comgname.ExecuteNonQuery();

                if (baglanti.State == System.Data.ConnectionState.Open)
                {
                    baglanti.Close();
                }
            }

            // The district and city are joined with " / ", for example "Kadıköy / İstanbul", and
            // passed as one argument after the address.
            faturakes(invoiceCustomerNumber, ftadTxt.Text, ftsoyadTxt.Text,invoiceTaxOfficeTextBox.Text, tcTxt.Text, ftadresTxt.Text, ftilceTxt.Text + " / " + ftilTxt.Text);




        }

        /// <summary>
        /// The button borders and yenilefiyat are set before fisiKapat runs, so the value "F5" is
        /// already in place during that call.
        /// </summary>
        private void yemekcekBtn_Click(object sender, EventArgs e)
        {
            f7yenileBtn.BorderThickness = 0;
            F5yenileBtn.BorderThickness = 2;
            yenile2Btn.BorderThickness = 2;
            yenilefiyat = "F5";
            fisiKapat();
        }

        private void resimDuzenleToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Each click creates and shows a new, non-modal Form1, so several can be open at once.
            Form1 menu = new Form1();
            menu.Show();
        }

        private void ekraniYenileToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // All five group panels are emptied before their buttons are clicked again.
            flowLayoutPanel2.Controls.Clear();
            flowLayoutPanelgrup2.Controls.Clear();
            flowLayoutgrup3.Controls.Clear();
            flowLayoutgrup4.Controls.Clear();
            flowLayoutPanelgrup5.Controls.Clear();

            grup2btn.PerformClick();
            grup3btn.PerformClick();
            grup4btn.PerformClick();
            grup5btn.PerformClick();

            // grup1btn is clicked last, so the state its handler leaves behind is what remains
            // after the refresh.
            grup1btn.PerformClick();
        }

        private void yazarkasaDuzenleToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The empty file is created first. The writer below then replaces any earlier content,
            // so the file always ends up holding only "0".
            if (!File.Exists(Application.StartupPath + "\\yzdrm.txt"))
            {
                using (FileStream fsAdd = new FileStream(Application.StartupPath + "\\yzdrm.txt", FileMode.CreateNew, FileAccess.Write)) { }
            }
            else { }
            StreamWriter fileCumle = new StreamWriter(Application.StartupPath + "\\yzdrm.txt");
            fileCumle.Write("0");
            fileCumle.Close();
        }

        private void veritabaniOnarimToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                // The shared connection is closed before it is cloned.
                if (baglanti.State == ConnectionState.Open)
                {
                    baglanti.Close();
                }

                // a copy of the shared connection: disposing it leaves the form's connection usable
                using (MySqlConnection kontrol = (MySqlConnection)baglanti.Clone())
                {
                    if (kontrol.State == ConnectionState.Closed)
                    {
                        kontrol.Open();
                    }

                    // The ListBox is never shown; it only holds the table names between the two
                    // loops.
                    ListBox listele = new ListBox();

                    // Tüm tabloları çek
                    MySqlCommand tabloCmd = new MySqlCommand("SHOW TABLES", kontrol);
                    MySqlDataReader reader = tabloCmd.ExecuteReader();
                    while (reader.Read())
                    {
                        string tabloAdi = reader.GetString(0);
                        listele.Items.Add(tabloAdi);
                    }
                    // The reader is closed before the REPAIR commands run, because a MySQL
                    // connection allows only one open reader at a time.
                    reader.Close();

                    if (kontrol.State == ConnectionState.Open)
                    {
                        kontrol.Close();
                    }

                    if (kontrol.State == ConnectionState.Closed)
                    {
                        kontrol.Open();
                    }
                    // Tüm tabloları onar
                    for (int i = 0; i < listele.Items.Count; i++)
                    {
                        // Backticks in a name are doubled so the name stays a single quoted
                        // identifier: a table named a`b becomes `a``b`.
                        using (MySqlCommand onarCmd = new MySqlCommand("REPAIR TABLE `" + listele.Items[i].ToString().Replace("`", "``") + "`", kontrol))
                        {
                            onarCmd.ExecuteNonQuery();
                        }
                    }

                    if (kontrol.State == ConnectionState.Open)
                    {
                        kontrol.Close();
                    }

                    // This message appears only after every table has been repaired; any exception
                    // stops the loop and goes to the catch block instead.
                    MessageBox.Show("Veritabanı onarımı tamamlandı.", "Bilgi", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Hata: " + ex.Message, "Hata", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void teraziDuzeltToolStripMenuItem_Click(object sender, EventArgs e)
        {
            teraziduzeltt();
        }

        private void teraziduzeltt()
        {
            try
            {
                // COM portlarının yeniden başlatılması
                string query = "SELECT * FROM Win32_PnPEntity WHERE Name LIKE '%(COM%'";
                // The WMI query matches device names containing "(COM", such as "USB Serial Port
                // (COM3)".
                ManagementObjectSearcher searcher = new ManagementObjectSearcher(query);

                foreach (ManagementObject obj in searcher.Get())
                {
                    string deviceID = obj["PNPDeviceID"].ToString();

                    // COM portlarını devre dışı bırakıp yeniden etkinleştirme (PowerShell ile)
                    RestartCOMPort(deviceID);
                }

                // Each PowerShell process has ended by this point: the port is enabled only after it
                // was disabled.
                MessageBox.Show("Tüm COM portları yeniden başlatıldı.", "Bilgi", MessageBoxButtons.OK, MessageBoxIcon.Information);

                // After the ports restart, otocombul runs unless otocomcek is "0".
                if (otocomcek != "0")
                {
                    otocombul();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Hata: " + ex.Message, "Hata", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void RestartCOMPort(string deviceID)
        {
            // Single quotes are doubled to fit inside the single-quoted PowerShell argument, and a
            // null ID becomes an empty string.
            string guvenliID = (deviceID ?? "").Replace("'", "''");

            // COM portu devre dışı bırak
            RunPowerShellCommand($"Disable-PnpDevice -InstanceId '{guvenliID}' -Confirm:$false");

            // 2 saniye bekle
            System.Threading.Thread.Sleep(2000);

            // COM portu yeniden etkinleştir
            RunPowerShellCommand($"Enable-PnpDevice -InstanceId '{guvenliID}' -Confirm:$false");
        }

        private void RunPowerShellCommand(string command)
        {
            // With UseShellExecute set to true, the "runas" verb requests elevation, so each of
            // the two calls per port may show an elevation prompt.
            ProcessStartInfo psi = new ProcessStartInfo
            {
                FileName = "powershell.exe",
                Arguments = "-NoProfile -ExecutionPolicy Bypass -Command \"" + command + "\"",
                Verb = "runas",
                UseShellExecute = true,
                CreateNoWindow = true
            };

            // WaitForExit keeps the disable, sleep and enable steps in order. If the elevation
            // prompt is declined, Process.Start throws, and the caller's catch shows the message.
            Process.Start(psi).WaitForExit();
        }



        private void asBtn_Click(object sender, EventArgs e)
        {
            // BorderThickness doubles as the on/off state: 0 switches the button to border 2 and
            // OrangeRed, and any other value switches it back to border 0 and Silver.
            if (asBtn.BorderThickness == 0)
            {
                asBtn.BorderThickness = 2;
                asBtn.FillColor = Color.OrangeRed;
            }
            else
            {
                asBtn.BorderThickness = 0;
                asBtn.FillColor = Color.Silver;
            }
        }

        private void mus2Btn_Click(object sender, EventArgs e)
        {
            mus2Btn.BorderThickness = 2;
            mus1Btn.BorderThickness = 0;
            // Switching to the second sale sets fisno, datatableHangi and both grid sources
            // together, so later code sees the second sale's tables.
            fisno = fisnosat2;


            datatableHangi = "sat2";

            dataGridViewParcali.DataSource = splitTableTwo;
            dataGridViewSat.DataSource = salesTableTwo;

            double toplam = 0;
            // The total is rebuilt from the grid's "tutar" cells using the current culture. For
            // example, rows of 12.50 and 1234.00 give 1246.5, which "#,0.00" shows as 1,246.50 in
            // an English culture.
            for (int t = 0; t < dataGridViewSat.RowCount; t++)
            {
                toplam = toplam + Convert.ToDouble(dataGridViewSat.Rows[t].Cells["tutar"].Value.ToString());
            }


            toplamtutarLbl.Text = toplam.ToString("#,0.00");
            kayitsayisiLbl.Text = "Kayıt Sayısı: " + dataGridViewSat.RowCount.ToString();
            // Hiding and re-showing the panel, only when it is already visible, raises its
            // visibility events again after the data sources have changed.
            if (parcalipanel.Visible == true)
            {
                parcalipanel.Visible = false;
                parcalipanel.Visible = true;
            }

        }

        protected override void Dispose(bool disposing)
        {
            // The components container is disposed only when disposing is true, before the base
            // Form cleanup.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
