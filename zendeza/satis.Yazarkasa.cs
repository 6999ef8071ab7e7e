using System;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace zendeza
{
    public partial class satis : Form
    {
        /// <summary>The basket (datatableHangi) whose receipt is at the cash register.</summary>
        string yazarkasaSepeti = "sat";

        /// <summary>
        /// Hands the active basket to the cash register program (tanim.yzk): the lines and the
        /// payments go to yazarkasa.txt, yzdrm.txt is set to "1" (busy) and the program is started.
        /// The register writes "0" to yzdrm.txt when it has printed the receipt, or "HATA" when it
        /// refuses it; timer1 waits for that and then ends the receipt of the basket that was sent,
        /// or tells the refusal and leaves the receipt open.
        /// </summary>
        private void yazarkasaGonder()
        {
            // The lines and payments as the grids show them, as the totals and the printed receipt use them.
            CultureInfo ic = CultureInfo.InvariantCulture;
            StringBuilder fis = new StringBuilder();
            double toplam = 0;
            foreach (DataGridViewRow satir in dataGridViewSat.Rows)
            {
                toplam += Convert.ToDouble(satir.Cells["tutar"].Value);
                fis.AppendLine(string.Join(";", "SATIR", satir.Cells["malad"].Value, Convert.ToDouble(satir.Cells["miktar"].Value).ToString(ic), Convert.ToDouble(satir.Cells["birimfiyat"].Value).ToString(ic), Convert.ToDouble(satir.Cells["tutar"].Value).ToString(ic)));
            }
            if (dataGridViewParcali.RowCount == 0)
            {
                fis.AppendLine(string.Join(";", "ODEME", "NAKİT", toplam.ToString(ic)));
            }
            foreach (DataGridViewRow odeme in dataGridViewParcali.Rows)
            {
                fis.AppendLine(string.Join(";", "ODEME", odeme.Cells["tip"].Value, Convert.ToDouble(odeme.Cells["tutar"].Value).ToString(ic)));
            }
            File.WriteAllText(Path.Combine(Application.StartupPath, "yazarkasa.txt"), fis.ToString());
            File.WriteAllText(Path.Combine(Application.StartupPath, "yzdrm.txt"), "1");
            yazarkasaSepeti = datatableHangi;
            try
            {
                Process.Start(new ProcessStartInfo(Path.Combine(Application.StartupPath, cashRegisterExe)) { WorkingDirectory = Application.StartupPath, UseShellExecute = false });
            }
            catch (Exception ex)
            {
                MessageBox.Show("Yazarkasa programı açılamadı: " + ex.Message, "Hata", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            parcalipanel.Visible = false;
            label8.Text = "Yazarkasa bekleniyor...";
            panelyazarkasa.Visible = true;
            timer1.Start();
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            string yol = Path.Combine(Application.StartupPath, "yzdrm.txt");
            string durum = File.Exists(yol) ? File.ReadAllText(yol).Trim() : "";
            if (durum == "0")
            {
                timer1.Stop();
                panelyazarkasa.Visible = false;
                (yazarkasaSepeti == "sat" ? splitTableOne : splitTableTwo).Clear();
                if (yazarkasaSepeti == datatableHangi)
                {
                    fisiKapat();
                }
                else if (yazarkasaSepeti == "sat")
                {
                    fisnosat = 0;
                    salesTable.Clear();
                }
                else
                {
                    fisnosat2 = 0;
                    salesTableTwo.Clear();
                }
            }
            else if (durum == "HATA")
            {
                timer1.Stop();
                panelyazarkasa.Visible = false;
                MessageBox.Show("Yazarkasa fişi reddetti (HATA), fiş açık kaldı. Ödemeleri kontrol edin.", "Yazarkasa", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }
    }
}
