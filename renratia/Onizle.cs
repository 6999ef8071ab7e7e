using System.Windows.Forms;

namespace renratia
{
    /// <summary>
    /// Belge önizleme penceresi: gönderim formları HTML'i webBrowser1'e yükleyip modal gösterir.
    /// </summary>
    public class Onizle : Form
    {
        public OnizleTarayici webBrowser1;

        public Onizle()
        {
            webBrowser1 = new OnizleTarayici();
            webBrowser1.Dock = DockStyle.Fill;
            webBrowser1.Name = "webBrowser1";
            Controls.Add(webBrowser1);
            ClientSize = new System.Drawing.Size(900, 700);
            Name = "Onizle";
            Text = "Önizleme";
            StartPosition = FormStartPosition.CenterParent;
        }
    }

    /// <summary>
    /// Mono'nun WebBrowser'ı belgeyi ne çizer ne de tutar (DocumentText boş okunur): önizlemeye verilen
    /// HTML burada saklanır.
    /// </summary>
    public class OnizleTarayici : WebBrowser
    {
        string belge = "";

        public new string DocumentText
        {
            get { return belge; }
            set { belge = value; base.DocumentText = value; }
        }
    }
}
