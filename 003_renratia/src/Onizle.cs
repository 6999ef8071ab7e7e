using System.Windows.Forms;

namespace renratia
{
    /// <summary>
    /// Belge önizleme penceresi: gönderim formları HTML'i webBrowser1'e yükleyip modal gösterir.
    /// </summary>
    public class Onizle : Form
    {
        public WebBrowser webBrowser1;

        public Onizle()
        {
            webBrowser1 = new WebBrowser();
            webBrowser1.Dock = DockStyle.Fill;
            webBrowser1.Name = "webBrowser1";
            Controls.Add(webBrowser1);
            ClientSize = new System.Drawing.Size(900, 700);
            Name = "Onizle";
            Text = "Önizleme";
            StartPosition = FormStartPosition.CenterParent;
        }
    }
}
