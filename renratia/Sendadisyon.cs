/*
 * A Windows Forms form that holds the state for one document screen: static fields shared by every
 * instance, per-instance decimal accumulators, empty DataTables, public properties a caller sets
 * before showing the form, and the controls that InitializeComponent builds. The static members
 * live as long as the application, so a value set while one instance is open is still there for
 * the next one. The only logic here is cozunurluk, which rescales the form's direct child controls
 * and the form itself. It uses the 1024x768 reference held in mgen and myuk and the primary
 * monitor's maximized window size.
 */
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace renratia
{
    public partial class Sendadisyon : System.Windows.Forms.Form
    {
        /// <summary>
        /// Static, so this and the other static fields below are shared by every Sendadisyon
        /// instance and keep their values after a form is closed.
        /// </summary>
        public static double belgen;
        public static double belgenoo;
        private string onbinler;
        private string binler;
        private string yuzler;
        private string onlar;
        private string birler;
        public static string irsaliyeno;
        public static string fdrm;
        public static string sehir;
        public static string ettnn;
        public static decimal hro;
        public static decimal hko;
        public static string irsaliyetarih;
        /// <summary>
        /// These two start as empty strings rather than null, so reading them before anything
        /// assigns them is safe for string operations.
        /// </summary>
        public static string ist1 = "";
        public static string ist2 = "";
        public static string ftarih;
        public static string dfatNo;
        public static string yazi;
        public static string acikla;
        /// <summary>
        /// These instance accumulators start at zero for each new form and are not reset by
        /// anything shown here.
        /// </summary>
        private decimal kdv_0;
        private decimal kdv_0_kalem;
        private decimal kdv_1;
        private decimal kdv_8;
        private decimal kdv_18;
        private decimal kdv_1_kalem;
        private decimal kdv_8_kalem;
        private decimal kdv_18_kalem;
        private decimal kdv_toplam;
        private decimal tutar;
        private decimal haric_tutar;
        private decimal iskonto_tutar;
        private decimal iskonto_tutar1;
        private decimal iskonto_tutar2;
        private decimal iskonto_tutar_genel;
        private decimal toplam_tutar;
        private decimal tpp;
        private decimal genel_toplam;
        private decimal otv_tutar;
        private decimal otv_tut;
        private decimal tvk;
        private decimal byn;
        private string pk_code;
        private string spec_pk_code;
        /// <summary>
        /// This list is not initialised here, unlike kdv_oransal_tutar below, so it stays null
        /// until something assigns it.
        /// </summary>
        private List<string> kdv_detay;
        private int Pop3Port;
        private System.Windows.Forms.Label tcvkn_txt;
        private System.Windows.Forms.TextBox target_tcvkn_txt;
        private System.Windows.Forms.Label vergi_dairesi_txt;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox vergi_d_txt;
        private System.Windows.Forms.TextBox eposta_txt;
        private System.Windows.Forms.TextBox fax_txt;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.TextBox unvan_txt;
        private System.Windows.Forms.TextBox adres_txt;
        private System.Windows.Forms.TextBox telefon_nu_txt;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label;
        private System.Windows.Forms.TextBox textBox3;
        private System.Windows.Forms.TextBox textBox10;
        private System.Windows.Forms.TextBox fatura_no_txt;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.TextBox toplam_tutar_txt;
        private System.Windows.Forms.TextBox kdv_1_txt;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox genel_toplam_txt;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.TextBox kdv_8_txt;
        private System.Windows.Forms.TextBox kdv_18_txt;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.TextBox iskonto_toplami_txt;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.ComboBox senaryo_cb;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Button fatura_bildir_btn;
        private System.Windows.Forms.Label labelurn;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Button button5;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.DataGridView dt_gv;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.ComboBox urn_cb;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.TextBox satir_3;
        private System.Windows.Forms.TextBox satir_2;
        private System.Windows.Forms.TextBox satir_1;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox gonderim_sekli_cb;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.DataGridView dataGridView1;
        private System.Windows.Forms.TextBox irsaliyeno_txt;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.TextBox irsaliyetarih_txt;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.Button button3;
        private System.Windows.Forms.ComboBox faturatip_cb;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.Button tekgonder_btn;
        private System.Windows.Forms.DateTimePicker dateTimePicker1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.ComboBox ist1_cb;
        private System.Windows.Forms.ComboBox ist2_cb;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.Label label27;
        private System.Windows.Forms.Label label26;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.TextBox Satir_6;
        private System.Windows.Forms.TextBox Satir_5;
        private System.Windows.Forms.TextBox Satir_4;
        private System.Windows.Forms.Label otv_label;
        private System.Windows.Forms.TextBox otv_textbox;
        private System.Windows.Forms.Button button4;
        private System.Windows.Forms.Label label28;
        private System.Windows.Forms.TextBox beyan_txt;
        private System.Windows.Forms.TextBox tvk_txt;
        private System.Windows.Forms.Button sms_buton;
        private System.Windows.Forms.Button pdf_button;
        private System.Windows.Forms.Label label29;
        private System.Windows.Forms.DateTimePicker dateTimePicker2;
        private System.Windows.Forms.DateTimePicker dateTimePicker3;
        private System.Windows.Forms.DataGridView tvk_dg;
        private System.Windows.Forms.Button button6;
        private System.Drawing.Printing.PrintDocument printDocument1;
        private System.Windows.Forms.PrintPreviewDialog printPreviewDialog1;
        public System.Windows.Forms.TextBox textBox1;

        /// <summary>
        /// Like any static DateTime auto-property, this and the two below read as DateTime.MinValue
        /// until they are set.
        /// </summary>
        public static System.DateTime starih { get; set; }

        public static System.DateTime vtarih { get; set; }

        public static System.DateTime itarih { get; set; }

        /// <summary>
        /// This field and _evvotia_db further down are two separate evvotia_db instances, each
        /// created when the form is constructed.
        /// </summary>
        private evvotia_db gdb = new evvotia_db();
        /// <summary>
        /// These are the reference width and height that the layout was designed for, and
        /// cozunurluk divides by them. Changing them changes every scaled position, size and font.
        /// </summary>
        private int mgen = 1024;
        private int myuk = 768;
        private List<decimal> kdv_oransal_tutar = new List<decimal>();
        /// <summary>
        /// Each table starts empty, with no columns, and is created anew for every form instance.
        /// </summary>
        private DataTable musDetay_dt = new DataTable();
        private DataTable stokotv_dt = new DataTable();
        private DataTable firma_dt = new DataTable();
        private DataTable sirketDetay_dt = new DataTable();
        private DataTable smsDetay_dt = new DataTable();
        private DataTable satir_dt = new DataTable();
        private DataTable efat_seri_dt = new DataTable();
        private DataTable ead_seri_dt = new DataTable();
        private DataTable ear_seri_dt = new DataTable();
        private DataTable doviz_dt = new DataTable();
        private DataTable otoyedek_dt = new DataTable();
        private DataTable tnm_dt = new DataTable();
        private DataTable efatvarmi_dt = new DataTable();
        private DataTable yazib_dt = new DataTable();
        private evvotia_db _evvotia_db = new evvotia_db();
        /// <summary>
        /// Six slots, each null until assigned.
        /// </summary>
        private string[] satirlar = new string[6];
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// InitializeComponent creates and places the controls declared above. cozunurluk is not
        /// called here, so the designed layout is used unchanged unless that method is invoked.
        /// </summary>
        public Sendadisyon()
        {
            InitializeComponent();
        }

        /// <summary>
        /// These public properties carry values from the caller into the form and should be set
        /// before the form relies on them.
        /// </summary>
        public string fatNo { get; set; }

        public string belgeNo { get; set; }

        public string musNo { get; set; }

        public string fad { get; set; }

        public string tkTut { get; set; }

        public string ttut { get; set; }

        public string mNo { get; set; }

        public string eetn { get; set; }

        public string efat_fatno { get; set; }

        public bool fat_guncelle { get; set; }

        public string senaryo { get; set; }

        public string irs_no { get; set; }

        /// <summary>
        /// cozunurluk scales each direct child of the form, then the form itself, by the monitor
        /// size relative to 1024x768. For example, a maximized size of 1920x1040 gives widthRatio
        /// 1024/1920 ≈ 0.533 and heightRatio 768/1040 ≈ 0.738. Controls nested inside panels or
        /// group boxes are not visited, so they keep their own coordinates. Calling the method
        /// twice compounds the scaling.
        /// </summary>
        private void cozunurluk()
        {
            float screenWidth = SystemInformation.PrimaryMonitorMaximizedWindowSize.Width;
            float screenHeight = SystemInformation.PrimaryMonitorMaximizedWindowSize.Height;
            // On a monitor larger than the reference, the ratio is below 1, so dividing by it
            // enlarges. On a smaller monitor, everything shrinks.
            float widthRatio = mgen / screenWidth;
            float heightRatio = myuk / screenHeight;
            // The form size is captured once, before the loop, so the resize at the end of the
            // loop always starts from the designed size.
            float formWidth = Size.Width;
            float formHeight = Size.Height;
            foreach (Control control in this.Controls)
            {
                float fontSize = control.Font.Size;
                float left = control.Location.X;
                float top = control.Location.Y;
                float width = control.Size.Width;
                float height = control.Size.Height;
                // The float results are truncated by the int casts. A control at X=100 moves to
                // (int)(100/0.533) = 187 on the 1920-wide example.
                control.Location = new Point((int)(left / widthRatio), (int)(top / heightRatio));
                control.Size = new Size((int)(width / widthRatio), (int)(height / heightRatio));
                // The font follows the height ratio only and is truncated to a whole point size.
                // An 8.25 pt font becomes (int)(8.25/0.738) = 11, and anything below 8 is raised
                // to 8.
                int newFontSize = (int)(fontSize / heightRatio);
                if (newFontSize < 8)
                    newFontSize = 8;
                // Only a family and a size are given, so every control's original family and
                // style, such as bold, are replaced by regular Microsoft Sans Serif.
                control.Font = new Font("Microsoft Sans Serif", newFontSize);
                // This runs on every iteration but always writes the same value, because it uses
                // the size captured before the loop. A 1024x768 form on the example monitor
                // becomes 1940x1190, with the extra 20 and 150 pixels added after scaling. If the
                // form has no direct child controls, the loop body never runs and the form keeps
                // its size.
                Size = new Size((int)(formWidth / widthRatio + 20f), (int)(formHeight / heightRatio) + 150);
            }
        }
    }
}
