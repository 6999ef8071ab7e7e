/*
 * Holds the sendInvoice form's settings as public static fields, so every form instance and any
 * other code share one set of values that persists until overwritten.
 */
namespace renratia;

using System.Windows.Forms;

public partial class sendInvoice : Form
{
    public static string tip = "SATIS";
    public static int apt = 3;
    public static string fam = "1", fyn = "0", oyz = "0", ftno = "";
    public static decimal dkur = 0, dtop = 0;
    public static string ofi = "0";
    public static string vno = "", vd = "", unvan = "", smd = "", tlf = "", mail = "", adres = "";
    public static string ond = "A";
    public static string onkk = "";
    public static string senar = "";
    /// <summary>
    /// Has 100 slots, all null at first; an index outside 0 to 99 throws IndexOutOfRangeException.
    /// </summary>
    public static string[] islkod = new string[100];
}
