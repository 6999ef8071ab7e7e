using System.Drawing.Printing;
using System.Windows.Forms;

namespace renratia
{
    /// <summary>
    /// Fişin baskı önizlemesi. Mono'nun PrintPreviewDialog'u sayfaları gösterir ama Yazdır düğmesi
    /// hiçbir şey basmaz (belgeyi de önizlemenin denetleyicisinde bırakır): burada o düğme, Windows'taki
    /// gibi, belgeyi varsayılan yazıcıya basar.
    /// </summary>
    public class FisOnizleme : PrintPreviewDialog
    {
        protected override void OnLoad(System.EventArgs e)
        {
            base.OnLoad(e);
            foreach (Control c in Controls)
            {
                if (c is ToolBar)
                {
                    ((ToolBar)c).ButtonClick += (s, a) =>
                    {
                        // Mono'da Yazdır düğmesinin Tag'i 0
                        if (!Equals(a.Button.Tag, 0)) return;
                        Document.PrintController = new StandardPrintController();
                        Document.Print();
                    };
                }
            }
        }
    }
}
