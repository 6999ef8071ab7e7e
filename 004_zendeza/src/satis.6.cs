using System;
using System.Data;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace zendeza
{
    public partial class satis : Form
    {
        /// <summary>
        /// Hands the active basket to the cash register program (tanim.yzk): the lines and the
        /// payments go to yazarkasa.txt, yzdrm.txt is set to "1" (busy) and the program is started.
        /// The register writes "0" to yzdrm.txt when it has printed the receipt; timer1 waits for
        /// that and then ends the receipt.
        /// </summary>
        private void yazarkasaGonder()
        {
            DataTable satirlar = datatableHangi == "sat" ? salesTable : salesTableTwo;
            DataTable odemeler = datatableHangi == "sat" ? splitTableOne : splitTableTwo;
            CultureInfo ic = CultureInfo.InvariantCulture;
            StringBuilder fis = new StringBuilder();
            double toplam = 0;
            foreach (DataRow satir in satirlar.Rows)
            {
                toplam += Convert.ToDouble(satir["tutar"]);
                fis.AppendLine(string.Join(";", "SATIR", satir["malad"], Convert.ToDouble(satir["miktar"]).ToString(ic), Convert.ToDouble(satir["birimfiyat"]).ToString(ic), Convert.ToDouble(satir["tutar"]).ToString(ic)));
            }
            if (odemeler.Rows.Count == 0)
            {
                fis.AppendLine(string.Join(";", "ODEME", "NAKİT", toplam.ToString(ic)));
            }
            foreach (DataRow odeme in odemeler.Rows)
            {
                fis.AppendLine(string.Join(";", "ODEME", odeme["tip"], Convert.ToDouble(odeme["tutar"]).ToString(ic)));
            }
            File.WriteAllText(Path.Combine(Application.StartupPath, "yazarkasa.txt"), fis.ToString());
            File.WriteAllText(Path.Combine(Application.StartupPath, "yzdrm.txt"), "1");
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
            if (File.Exists(yol) && File.ReadAllText(yol).Trim() == "0")
            {
                timer1.Stop();
                panelyazarkasa.Visible = false;
                (datatableHangi == "sat" ? splitTableOne : splitTableTwo).Clear();
                fisiKapat();
            }
        }
    }
}
