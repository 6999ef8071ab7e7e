// Stand-in for Microsoft Excel's automation interface (Microsoft.Office.Interop.Excel): these machines have
// no Excel. Only the members that rapor's export calls: Application (Visible, Workbooks), Workbooks.Add,
// Workbook.Sheets, Worksheet.Cells[row, column], Range.Value2 and Select. A workbook is not shown; each
// value set writes its first sheet to Kitap<n>.csv in the working folder (";" between cells, as Excel
// does under Turkish settings), so what the program put in it can be read back.
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;

namespace Microsoft.Office.Interop.Excel
{
    public class Application
    {
        public bool Visible { get; set; }
        public Workbooks Workbooks { get; } = new Workbooks();
    }

    public class Workbooks
    {
        int sayi;

        public Workbook Add(object sablon)
        {
            return new Workbook(++sayi);
        }
    }

    public class Workbook
    {
        public Sheets Sheets { get; }

        internal Workbook(int no)
        {
            Sheets = new Sheets("Kitap" + no + ".csv");
        }
    }

    public class Sheets
    {
        readonly List<Worksheet> sayfalar = new List<Worksheet>();

        internal Sheets(string dosya)
        {
            sayfalar.Add(new Worksheet(dosya));
        }

        /// <summary>Sheets are numbered from 1.</summary>
        public object this[object index] => sayfalar[(int)index - 1];
    }

    public class Worksheet
    {
        readonly string dosya;
        internal readonly Dictionary<(int satir, int sutun), object> Hucreler = new Dictionary<(int, int), object>();

        internal Worksheet(string dosya)
        {
            this.dosya = dosya;
            Cells = new Range(this, 0, 0);
        }

        public Range Cells { get; }

        internal void Yaz()
        {
            int satirlar = Hucreler.Keys.Max(h => h.satir), sutunlar = Hucreler.Keys.Max(h => h.sutun);
            var metin = new StringBuilder();
            for (int s = 1; s <= satirlar; s++)
            {
                metin.AppendLine(string.Join(";", Enumerable.Range(1, sutunlar).Select(c => Hucreler.TryGetValue((s, c), out object d) ? Alan(d) : "")));
            }
            File.WriteAllText(dosya, metin.ToString(), Encoding.UTF8);
        }

        static string Alan(object deger)
        {
            string s = deger == null ? "" : deger.ToString();
            return s.IndexOfAny(new[] { ';', '"', '\n' }) < 0 ? s : "\"" + s.Replace("\"", "\"\"") + "\"";
        }
    }

    public class Range
    {
        readonly Worksheet sayfa;
        readonly int satir, sutun;

        internal Range(Worksheet sayfa, int satir, int sutun)
        {
            this.sayfa = sayfa;
            this.satir = satir;
            this.sutun = sutun;
        }

        /// <summary>Cells[row, column], both from 1.</summary>
        public object this[object satir, object sutun] => new Range(sayfa, (int)satir, (int)sutun);

        public object Value2
        {
            get { return sayfa.Hucreler.TryGetValue((satir, sutun), out object d) ? d : null; }
            set { sayfa.Hucreler[(satir, sutun)] = value; sayfa.Yaz(); }
        }

        public object Select()
        {
            return true;
        }
    }
}
