using System.Drawing;

namespace zendeza.Properties
{
    /// <summary>
    /// Programın resimleri. gurcomfUME: resmi olmayan ya da yüklenemeyen ürün kutucuğunun boş yer tutucusu.
    /// </summary>
    internal static class Resources
    {
        internal static Bitmap gurcomfUME
        {
            get
            {
                Bitmap resim = new Bitmap(64, 64);
                using (Graphics g = Graphics.FromImage(resim))
                {
                    g.Clear(Color.White);
                }
                return resim;
            }
        }
    }
}
