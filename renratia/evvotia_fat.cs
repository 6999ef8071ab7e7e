using System;
using System.Data;
using System.Text;
using System.Windows.Forms;

namespace renratia
{
    /// <summary>
    /// Ana pencere: şirketin entegratör hesabıyla (efat_sirket) giriş yapar, belirteci tutar ve satış
    /// faturalarını listeler; seçilen fatura gönderim formunda açılır.
    /// </summary>
    public class evvotia_fat : Form
    {
        /// <summary>Every service call sends this as its bearer token.</summary>
        public static string tokenn = "";
        /// <summary>The account's secret key, user name and password; ServiceAuthorization seals the last two.</summary>
        public static string esifre = "";
        public static string ykuladi = "";
        public static string yparola = "";
        /// <summary>What the login of this run gave; every main window of the run shows it.</summary>
        static string girisDurumu = "";

        private DataGridView faturalar_dg;
        private RadioButton tumuRb;
        private RadioButton bildirilenlerRb;
        private Label durumLbl;
        private Button adisyonBtn;
        private Button mustahsilBtn;
        private Button raporBtn;
        private Button irsaliyeBtn;

        public evvotia_fat()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            durumLbl = new Label();
            tumuRb = new RadioButton();
            bildirilenlerRb = new RadioButton();
            faturalar_dg = new DataGridView();
            adisyonBtn = dugme("adisyonBtn", "e-Adisyon", 310, adisyonBtn_Click);
            mustahsilBtn = dugme("mustahsilBtn", "e-Müstahsil", 440, mustahsilBtn_Click);
            raporBtn = dugme("raporBtn", "e-Belge Raporu", 570, raporBtn_Click);
            irsaliyeBtn = dugme("irsaliyeBtn", "e-İrsaliye", 700, irsaliyeBtn_Click);
            SuspendLayout();
            durumLbl.Name = "durumLbl";
            durumLbl.Location = new System.Drawing.Point(10, 10);
            durumLbl.Size = new System.Drawing.Size(560, 24);
            tumuRb.Name = "tumuRb";
            tumuRb.Text = "Tüm faturalar";
            tumuRb.Checked = true;
            tumuRb.Location = new System.Drawing.Point(10, 40);
            tumuRb.Size = new System.Drawing.Size(140, 24);
            tumuRb.CheckedChanged += new EventHandler(liste_CheckedChanged);
            bildirilenlerRb.Name = "bildirilenlerRb";
            bildirilenlerRb.Text = "Bildirilenler";
            bildirilenlerRb.Location = new System.Drawing.Point(160, 40);
            bildirilenlerRb.Size = new System.Drawing.Size(140, 24);
            bildirilenlerRb.CheckedChanged += new EventHandler(liste_CheckedChanged);
            faturalar_dg.Name = "faturalar_dg";
            faturalar_dg.Location = new System.Drawing.Point(10, 70);
            faturalar_dg.Size = new System.Drawing.Size(980, 520);
            faturalar_dg.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            faturalar_dg.AllowUserToAddRows = false;
            faturalar_dg.ReadOnly = true;
            faturalar_dg.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            faturalar_dg.MultiSelect = false;
            faturalar_dg.CellDoubleClick += new DataGridViewCellEventHandler(faturalar_dg_CellDoubleClick);
            Controls.Add(durumLbl);
            Controls.Add(adisyonBtn);
            Controls.Add(mustahsilBtn);
            Controls.Add(raporBtn);
            Controls.Add(irsaliyeBtn);
            Controls.Add(tumuRb);
            Controls.Add(bildirilenlerRb);
            Controls.Add(faturalar_dg);
            ClientSize = new System.Drawing.Size(1000, 640);
            Name = "evvotia_fat";
            Text = "E-Belge";
            Load += new EventHandler(evvotia_fat_Load);
            ResumeLayout(false);
        }

        /// <summary>A button of the row above the list, which opens one of the other forms.</summary>
        static Button dugme(string ad, string metin, int x, EventHandler tiklama)
        {
            Button dugme = new Button();
            dugme.Name = ad;
            dugme.Text = metin;
            dugme.Location = new System.Drawing.Point(x, 38);
            dugme.Size = new System.Drawing.Size(120, 26);
            dugme.Click += tiklama;
            return dugme;
        }

        private void evvotia_fat_Load(object sender, EventArgs e)
        {
            giris();
            faturalariListele();
        }

        /// <summary>
        /// Logs in once a run: the credentials of efat_sirket go to ServiceAuthorization, which
        /// answers "True" and seals the user name and password; the token is made of the sealed pair.
        /// </summary>
        private void giris()
        {
            if (tokenn != "")
            {
                durumLbl.Text = girisDurumu;
                return;
            }
            try
            {
                evvotia_db db = new evvotia_db();
                DataTable sirket = db.sBilgileri();
                DataRow hesap = sirket.Rows[sirket.Rows.Count - 1];
                esifre = hesap["efat_esifre"].ToString();
                ykuladi = hesap["efat_kadi"].ToString();
                yparola = hesap["efat_parola"].ToString();
                if (ServiceAuthorization.Token == "True")
                {
                    tokenn = Convert.ToBase64String(Encoding.UTF8.GetBytes(ykuladi + ":" + yparola));
                    durumLbl.Text = girisDurumu = "Entegratöre giriş yapıldı: " + hesap["efat_kadi"];
                }
                else
                {
                    durumLbl.Text = "Entegratör girişi reddedildi";
                    MessageBox.Show("Entegratör girişi başarısız: kullanıcı adı, parola ya da gizli anahtarı kontrol ediniz.", "Giriş", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            catch (Exception ex)
            {
                durumLbl.Text = "Entegratöre bağlanılamadı";
                MessageBox.Show("Entegratöre bağlanılamadı: " + ex.Message, "Giriş", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// The forms that send or list e-documents need the integrator: without a login (refused, or no
        /// connection) the main window says so and opens none of them.
        /// </summary>
        private bool girisVar()
        {
            if (tokenn == "")
            {
                MessageBox.Show(durumLbl.Text + ": e-belge işlemleri için entegratöre giriş gerekir.", "Giriş", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            return tokenn != "";
        }

        private void faturalariListele()
        {
            evvotia_db db = new evvotia_db();
            faturalar_dg.DataSource = bildirilenlerRb.Checked ? db.Bildirilenler() : db.tumFaturalar();
        }

        /// <summary>
        /// Çift tıklanan fatura gönderim formunda (sendInvoice) açılır; "e-Adisyon" seçili satışı Sendadisyon'da
        /// açar. Ana pencere kapanır (form kapanınca yenisi açılır).
        /// </summary>
        private void faturalar_dg_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0 || !girisVar())
            {
                return;
            }
            ac(new sendInvoice(), e.RowIndex, "ea", "ef");
        }

        private void adisyonBtn_Click(object sender, EventArgs e)
        {
            if (faturalar_dg.CurrentRow != null && girisVar())
            {
                ac(new Sendadisyon(), faturalar_dg.CurrentRow.Index, "ed");
            }
        }

        /// <summary>Seçili satışın e-İrsaliyesi.</summary>
        private void irsaliyeBtn_Click(object sender, EventArgs e)
        {
            if (faturalar_dg.CurrentRow == null || !girisVar())
            {
                return;
            }
            DataRowView satir = (DataRowView)faturalar_dg.CurrentRow.DataBoundItem;
            Sendirsaliye irsaliye = new Sendirsaliye();
            irsaliye.textBox2.Text = satir["fatno"].ToString();
            irsaliye.musNo = satir["mno"].ToString();
            irsaliye.fad = satir["mad"].ToString();
            irsaliye.Show();
        }

        /// <summary>Gelen ve giden e-belgelerin listesi ve kayda alınması.</summary>
        private void raporBtn_Click(object sender, EventArgs e)
        {
            if (girisVar())
            {
                new rapor().Show();
            }
        }

        /// <summary>Müstahsil makbuzları: Sendmustahsil çiftçiden alışları kendisi listeler.</summary>
        private void mustahsilBtn_Click(object sender, EventArgs e)
        {
            if (girisVar())
            {
                new Sendmustahsil().Show();
            }
        }

        /// <summary>
        /// İki form da aynı girdileri alır. Firma faturasında (mno "FS") alıcı firmanın adıyla bulunur; formun
        /// gönderdiği türden (efat_ears) gönderilmiş bir belge güncelleme olarak, kayıtlı ETTN ve numarasıyla açılır.
        /// </summary>
        private void ac(dynamic gonder, int satirNo, params string[] gonderilmis)
        {
            DataRowView satir = (DataRowView)faturalar_dg.Rows[satirNo].DataBoundItem;
            string fatno = satir["fatno"].ToString();
            gonder.textBox1.Text = fatno;
            gonder.fatNo = fatno;
            gonder.musNo = satir["mno"].ToString();
            gonder.fad = satir["mad"].ToString();
            gonder.ttut = satir["ttut"].ToString();
            gonder.irs_no = new evvotia_db().faturaDetay(fatno).Rows[0]["irsno"].ToString();
            gonder.fat_guncelle = Array.IndexOf(gonderilmis, satir["efat_ears"].ToString()) >= 0;
            gonder.eetn = satir["efat_zarf"].ToString();
            gonder.efat_fatno = satir["efat_fat_no"].ToString();
            gonder.Show();
            Close();
        }

        private void liste_CheckedChanged(object sender, EventArgs e)
        {
            if (((RadioButton)sender).Checked)
            {
                faturalariListele();
            }
        }
    }
}
