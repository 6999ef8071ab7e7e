// Stand-in for the cash register program (a device's program that can't be had here). satis writes
// the receipt to yazarkasa.txt (SATIR;name;quantity;unit price;amount and ODEME;type;amount lines),
// sets yzdrm.txt to "1" and starts this program in its folder. The stand-in checks that the
// payments cover the lines, "prints" the receipt by appending it to yazarkasa_fis.txt with a
// receipt number, and answers by writing "0" to yzdrm.txt, which satis waits for. A receipt whose
// payments don't match is refused: yzdrm.txt gets "HATA" and nothing is printed.
using System;
using System.Globalization;
using System.IO;
using System.Linq;

static class Program
{
    static int Main()
    {
        var ic = CultureInfo.InvariantCulture;
        string[] satirlar = File.ReadAllLines("yazarkasa.txt");
        double urunler = satirlar.Where(s => s.StartsWith("SATIR;")).Sum(s => double.Parse(s.Split(';')[4], ic));
        double odemeler = satirlar.Where(s => s.StartsWith("ODEME;")).Sum(s => double.Parse(s.Split(';')[2], ic));
        if (Math.Abs(urunler - odemeler) > 0.005)
        {
            File.WriteAllText("yzdrm.txt", "HATA");
            return 1;
        }
        int fisNo = File.Exists("yazarkasa_fis.txt") ? File.ReadAllLines("yazarkasa_fis.txt").Count(s => s.StartsWith("FIS NO:")) + 1 : 1;
        File.AppendAllLines("yazarkasa_fis.txt", new[] { "FIS NO: " + fisNo, DateTime.Now.ToString("dd.MM.yyyy HH:mm") }
            .Concat(satirlar).Concat(new[] { "TOPLAM: " + urunler.ToString("0.00", ic), "" }));
        File.WriteAllText("yzdrm.txt", "0");
        return 0;
    }
}
