/*
 * Holds the state and controls of a Windows Forms window: database helper objects, string
 * properties and static fields for numbers, dates and texts, decimal fields for tax-rate totals
 * and discounts, data tables and the form's controls. The constructor only runs
 * InitializeComponent. The only method with logic, cozunurluk, rescales the form's direct child
 * controls from a 1024 by 768 reference layout to the primary monitor's maximized window area.
 * Static fields are shared by every instance of the form, while the others start fresh with each
 * new window.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace renratia
{
    public partial class sendInvoice : Form
    {
        evvotia_db gdb = new evvotia_db();
        /// <summary>
        /// cozunurluk divides these reference dimensions by the screen size, so anything laid out
        /// for 1024 by 768 is stretched to fill the primary monitor's maximized window area.
        /// </summary>
        int mgen = 1024; int myuk = 768;
        /// <summary>
        /// Static members like this belong to the type, so every sendInvoice window reads and
        /// writes the same value, and the value survives a closed form.
        /// </summary>
        public static double belgen;
        public static double belgenoo;
        /// <summary>
        /// Starts as an empty list, so anything reading it before items are added sees a count of
        /// zero.
        /// </summary>
        private List<decimal> kdv_oransal_tutar = new List<decimal>();
        public string fatNo { get; set; }
        public string belgeNo { get; set; }
        public string musNo { get; set; }
        public string fad { get; set; }
        public string tkTut { get; set; }
        public string ttut { get; set; }
        public string mNo { get; set; }
        private string onbinler;
        private string binler;
        private string yuzler;
        private string onlar;
        private string birler;
        public static string irsaliyeno;
        public static string fdrm;
        public static int lsk;
        public static string sehir;
        public static string ettnn;
        public static decimal hro;
        public static decimal hko;
        public static string irsaliyetarih;
        public static DateTime starih { get; set; }
        public static DateTime vtarih { get; set; }
        public static DateTime itarih { get; set; }
        /// <summary>
        /// ist1 and ist2 start as empty strings, while the other static strings here are null until
        /// assigned.
        /// </summary>
        public static string ist1 = "";
        public static string ist2 = "";
        public static string ftarih;
        public static string dfatNo;
        public static string yazi;
        public static string acikla;
        /// <summary>
        /// None of these is initialized, so each starts at 0 on every new instance.
        /// </summary>
        decimal kdv_0, kdv_0_kalem, kdv_1, kdv_8, kdv_18, kdv_1_kalem, kdv_8_kalem, kdv_18_kalem, kdv_toplam, tutar,
            haric_tutar, iskonto_tutar, iskonto_tutar1, iskonto_tutar2, iskonto_tutar_genel, toplam_tutar, tpp, genel_toplam, otv_tutar, otv_tut, tvk, byn;

        string pk_code;
        string spec_pk_code;

        DataTable musDetay_dt = new DataTable();
        DataTable stokotv_dt = new DataTable();
        DataTable firma_dt = new DataTable();
        DataTable sirketDetay_dt = new DataTable();
        DataTable smsDetay_dt = new DataTable();
        DataTable satir_dt = new DataTable();
        DataTable efat_seri_dt = new DataTable();
        DataTable ear_seri_dt = new DataTable();
        DataTable doviz_dt = new DataTable();
        DataTable otoyedek_dt = new DataTable();
        DataTable tnm_dt = new DataTable();
        DataTable efatvarmi_dt = new DataTable();
        DataTable yazib_dt = new DataTable();

        List<string> kdv_detay = new List<string>();
        evvotia_db _evvotia_db = new evvotia_db();
        /// <summary>
        /// Fixed at six slots, each null until assigned.
        /// </summary>
        string[] satirlar = new string[6];
        private System.ComponentModel.IContainer components = null;

        public sendInvoice()
        {
            InitializeComponent();
        }

        public string eetn { get; set; }
        public string efat_fatno { get; set; }
        public bool fat_guncelle { get; set; }
        public string senaryo { get; set; }
        public string irs_no { get; set; }

        /// <summary>
        /// Moves and resizes each direct child by the ratio of the maximized window size to the
        /// reference size. For a 2048 by 1536 area both ratios are 0.5, so a control at (100, 50)
        /// sized 200 by 30 goes to (200, 100) at 400 by 60, and a 9 point font becomes 18.
        /// Positions are read afresh on each call, so calling it twice scales twice.
        /// </summary>
        private void cozunurluk()
        {
            float screenWidth, screenHeight, widthRatio, heightRatio, formWidth, formHeight, fontSize, left, top;
            screenWidth = SystemInformation.PrimaryMonitorMaximizedWindowSize.Width;
            screenHeight = SystemInformation.PrimaryMonitorMaximizedWindowSize.Height;
            widthRatio = mgen / screenWidth;
            heightRatio = myuk / screenHeight;
            formWidth = this.Size.Width;
            formHeight = this.Size.Height;
            float width, height;
            // Only controls placed directly on the form are visited; controls inside panels or
            // group boxes keep their own layout while their container is resized.
            foreach (Control control in this.Controls)
            {
                fontSize = control.Font.Size;
                left = control.Location.X;
                top = control.Location.Y;
                width = control.Size.Width;
                height = control.Size.Height;
                control.Location = new Point((int)(left / widthRatio), (int)(top / heightRatio));
                control.Size = new Size((int)(width / widthRatio), (int)(height / heightRatio));
                // The font follows only the height ratio, is truncated to a whole number and never
                // drops below 8. The family is always replaced with Microsoft Sans Serif in
                // regular style, so any bold or other style on the control is lost.
                int size = (int)(fontSize / heightRatio);
                if (size < 8) size = 8;
                control.Font = new System.Drawing.Font("Microsoft Sans Serif", size);
                // Uses the form size captured before the loop, so each pass sets the same value,
                // with 20 pixels of width and 150 of height added. With no child controls the form
                // keeps its size.
                this.Size = new System.Drawing.Size((int)((formWidth / widthRatio) + 20), (int)(formHeight / heightRatio) + 150);
            }
        }

        private int Pop3Port; //e-posta port
        /// <summary>
        /// These control fields have no initializer, so each is null until assigned.
        /// </summary>
        Label tcvkn_txt;
        TextBox target_tcvkn_txt;
        Label vergi_dairesi_txt;
        Label label6;
        Label label7;
        TextBox vergi_d_txt;
        TextBox eposta_txt;
        TextBox fax_txt;
        Label label8;
        TextBox unvan_txt;
        TextBox adres_txt;
        TextBox telefon_nu_txt;
        Label label9;
        Label label10;
        GroupBox groupBox1;
        Label label3;
        Label label12;
        Label label;
        TextBox textBox3;
        TextBox textBox10;
        TextBox fatura_no_txt;
        Label label14;
        TextBox toplam_tutar_txt;
        TextBox kdv_1_txt;
        Label label5;
        TextBox genel_toplam_txt;
        Label label16;
        TextBox kdv_8_txt;
        TextBox kdv_18_txt;
        Label label17;
        Label label18;
        Label label19;
        TextBox iskonto_toplami_txt;
        Label label20;
        ComboBox senaryo_cb;
        GroupBox groupBox2;
        Button fatura_bildir_btn;
        Label labelurn;
        Panel panel2;
        Panel panel3;
        Button button5;
        Panel panel1;
        DataGridView dt_gv;
        Panel panel4;
        ComboBox urn_cb;
        Panel panel5;
        TextBox satir_3;
        TextBox satir_2;
        TextBox satir_1;
        Label label11;
        Label label4;
        Label label2;
        ComboBox gonderim_sekli_cb;
        Label label13;
        Button button1;
        Button button2;
        DataGridView dataGridView1;
        /// <summary>
        /// textBox1 is the only control declared public, so it alone can be reached from outside
        /// the class.
        /// </summary>
        public TextBox textBox1;
        TextBox irsaliyeno_txt;
        Label label15;
        TextBox irsaliyetarih_txt;
        Label label21;
        Button button3;
        ComboBox faturatip_cb;
        Label label22;
        Button tekgonder_btn;
        DateTimePicker dateTimePicker1;
        Label label1;
        Label label23;
        ComboBox ist1_cb;
        ComboBox ist2_cb;
        Label label24;
        Label label27;
        Label label26;
        Label label25;
        TextBox Satir_6;
        TextBox Satir_5;
        TextBox Satir_4;
        Label otv_label;
        TextBox otv_textbox;
        Button button4;
        Label label28;
        TextBox beyan_txt;
        TextBox tvk_txt;
        Button sms_buton;
        Button pdf_button;
        Label label29;
        DateTimePicker dateTimePicker2;
        DateTimePicker dateTimePicker3;
        DataGridView tvk_dg;
        Button button6;
        System.Drawing.Printing.PrintDocument printDocument1;
        System.Windows.Forms.PrintPreviewDialog printPreviewDialog1;
    }

}
