/*
 * Prepares and sends the e-despatch advice for one sale, with the sale number held in textBox2.
 * Load fills the receiver fields, the three note lines and the product grid from the database. It
 * then shows either the sale's stored despatch number or the next one in the series, and fills the
 * receiver aliases from the user list returned by GetGibUserList. irsaliye copies the edited
 * fields into the static fields, takes the chosen carrier and passes everything to
 * SendirsaliyeCLS, which reads those statics. The statics must therefore be set before that call.
 * The carrier buttons add, delete and search carrier records and refresh the carrier grid.
 */
using System;
using System.Data;
using System.Globalization;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.Windows.Forms;
using renratia.HizliService;

namespace renratia
{
    /// <summary>
    /// Bir satışın e-İrsaliyesi: alıcı, satırlar, taşıyıcı (listeden seçilir, eklenir, silinir), sevk tarihi ve
    /// numarası; önizleme ve gönderim SendirsaliyeCLS ile. SendirsaliyeCLS irsaliyeyi bu formun statiklerinden
    /// kurar. Sendmustahsil'in kardeşidir.
    /// </summary>
    public partial class Sendirsaliye : Form
    {
        /// <summary>"M": the receiver is a customer, "F": a firm (mno "FS").</summary>
        public static string fm = "M";
        /// <summary>
        /// These are static, so every instance of the form shares them, and the values from the
        /// most recent irsaliye call are the ones SendirsaliyeCLS reads.
        /// </summary>
        public static string tcvkn = "", vergid = "", mail = "", tlf = "", ilce = "", sehir = "", adres = "", pskk = "";
        /// <summary>
        /// These defaults hold only until irsaliye overwrites them with the scenario and type combo
        /// texts.
        /// </summary>
        public static string senar = "TEMELIRSALIYE", tip = "SEVK", dfatNo = "", irsaliyeno = "";
        /// <summary>The despatch date, dd.MM.yyyy.</summary>
        public static string itarih = "";
        /// <summary>The sale's date, the order reference's date.</summary>
        public static DateTime starih;
        /// <summary>The number's counter, written to eirs_seri when the despatch advice is sent.</summary>
        public static double belgen;

        /// <summary>
        /// Load reads this, so it must be set before the form is shown; "FS" selects the firm path.
        /// </summary>
        public string musNo { get; set; }
        /// <summary>
        /// Used as the firm lookup key and as the title, but only when musNo is "FS".
        /// </summary>
        public string fad { get; set; }

        evvotia_db _evvotia_db = new evvotia_db();
        DataTable musDetay_dt, sirketDetay_dt, satir_dt;
        /// <summary>
        /// Holds the three note lines, copied from satir_1 to satir_3 on every irsaliye call.
        /// </summary>
        string[] satirlar = new string[3];

        public Sendirsaliye()
        {
            InitializeComponent();
        }

        private void Sendirsaliye_Load(object sender, EventArgs e)
        {
            KeyPreview = true;
            // The first row of irs_satir supplies the default note lines, so it needs at least one
            // row with three columns.
            sirketDetay_dt = _evvotia_db.sBilgileri();
            satir_dt = _evvotia_db.irs_satir();
            satir_1.Text = satir_dt.Rows[0][0].ToString();
            satir_2.Text = satir_dt.Rows[0][1].ToString();
            satir_3.Text = satir_dt.Rows[0][2].ToString();
            // The sale's lines are loaded by the sale number, and Rows[0] needs at least one line,
            // since that row supplies the name, tax number, e-mail and date.
            dt_gv.DataSource = _evvotia_db.faturaDetay(textBox2.Text);
            DataGridViewRow ilk = dt_gv.Rows[0];
            // For example, musNo "FS" gives fm "F", and the receiver is read by
            // firmaBilgileri(fad); any other musNo is looked up as a customer number.
            fm = musNo == "FS" ? "F" : "M";
            musDetay_dt = fm == "F" ? _evvotia_db.firmaBilgileri(fad) : _evvotia_db.musteriBilgileri(musNo);
            unvan_txt.Text = fm == "F" ? fad : ilk.Cells["mad"].Value + " " + ilk.Cells["soyad"].Value;
            // A firm's tax number and office come from its record when one is found; otherwise,
            // and always for customers, they come from the grid's vno and vd cells.
            target_tcvkn_txt.Text = fm == "F" && musDetay_dt.Rows.Count > 0 ? musDetay_dt.Rows[0]["firvergn"].ToString() : ilk.Cells["vno"].Value.ToString();
            vergi_d_txt.Text = fm == "F" && musDetay_dt.Rows.Count > 0 ? musDetay_dt.Rows[0]["firvergd"].ToString() : ilk.Cells["vd"].Value.ToString();
            eposta_txt.Text = ilk.Cells["eposta"].Value.ToString();
            // Phone and address are filled only when a receiver record exists; otherwise those
            // boxes keep their current text.
            if (musDetay_dt.Rows.Count > 0)
            {
                DataRow alici = musDetay_dt.Rows[0];
                telefon_nu_txt.Text = alici[fm == "F" ? "firtlf" : "mustlf"].ToString();
                adres_txt.Text = alici[fm == "F" ? "firadr" : "musadr"].ToString();
                ilce_txt.Text = alici[fm == "F" ? "firsemt" : "musilce"].ToString();
                sehir_txt.Text = alici[fm == "F" ? "firsehir" : "mussehir"].ToString();
            }
            // The date is parsed with the current culture.
            starih = DateTime.Parse(ilk.Cells["ftarih"].Value.ToString());
            // The despatch date starts as today, and the user may change it before previewing or
            // sending.
            dateTimePicker1.Value = DateTime.Now;
            tasiyiciListele();

            // a sale already despatched shows its number; otherwise the next number of the series
            string irsno = _evvotia_db.irsvarmi(textBox2.Text).Rows[0]["eirs_irs_no"].ToString();
            // An empty number means the sale has no despatch advice yet.
            if (irsno != "")
            {
                irsaliyeno_txt.Text = irsno;
                fatura_bildir_btn.Enabled = false;
            }
            else
            {
                DataRow seri = _evvotia_db.eirs_serilistele().Rows[0];
                // For example, with eirs_sayac 41, belgen becomes 42 and the number is fat_seri +
                // fat_sene + "000000042".
                belgen = double.Parse(seri["eirs_sayac"].ToString()) + 1;
                irsaliyeno_txt.Text = seri["fat_seri"].ToString() + seri["fat_sene"].ToString() + belgen.ToString().PadLeft(9, '0');
            }

            HizliServiceClient client = new HizliServiceClient();
            // The Authorization header applies only to calls made inside this scope, so
            // GetGibUserList must stay within it.
            using (new OperationContextScope(client.InnerChannel))
            {
                HttpRequestMessageProperty property = new HttpRequestMessageProperty();
                property.Headers.Add("Authorization", "Bearer " + evvotia_fat.tokenn);
                OperationContext.Current.OutgoingMessageProperties[HttpRequestMessageProperty.Name] = property;
                GibUserList kullanici = client.GetGibUserList(1, "PK", target_tcvkn_txt.Text);
                // When the lookup fails, the alias list stays empty.
                if (kullanici.IsSucceeded)
                {
                    foreach (GibUser k in kullanici.gibUserLists)
                    {
                        urn_cb.Items.Add(k.Alias);
                    }
                    urn_cb.SelectedIndex = 0;
                }
            }
        }

        void tasiyiciListele()
        {
            // Every keystroke in the search box runs this again and rebinds the grid.
            tasiyici_dg.DataSource = _evvotia_db.tasiyici_ara(tasiyiciara_txt.Text);
        }

        private void tasiyiciara_txt_TextChanged(object sender, EventArgs e)
        {
            tasiyiciListele();
        }

        private void tasiyiciekle_btn_Click(object sender, EventArgs e)
        {
            // The list is refreshed right after insertion so the new carrier can be selected at
            // once.
            _evvotia_db.ekletasiyici(tunvan_txt.Text, tvno_txt.Text, tsad_txt.Text, tssoyad_txt.Text, tstc_txt.Text, taplaka_txt.Text, tdplaka_txt.Text);
            tasiyiciListele();
        }

        private void tasiyicisil_btn_Click(object sender, EventArgs e)
        {
            if (tasiyici_dg.CurrentRow != null)
            {
                // The carrier is deleted by the "id" cell of the selected row.
                _evvotia_db.siltasiyici(Convert.ToInt32(tasiyici_dg.CurrentRow.Cells["id"].Value));
                tasiyiciListele();
            }
        }

        /// <summary>Builds the despatch advice from the form (SendirsaliyeCLS reads the statics) and previews or sends it.</summary>
        string irsaliye(bool gonderilsin)
        {
            // SendirsaliyeCLS reads the driver, plates and tax number from the carrier row, so a
            // carrier must be chosen; null tells callers to stop.
            if (tasiyici_dg.CurrentRow == null)
            {
                MessageBox.Show("Taşıyıcı seçiniz.");
                return null;
            }
            tcvkn = target_tcvkn_txt.Text;
            vergid = vergi_d_txt.Text;
            mail = eposta_txt.Text;
            tlf = telefon_nu_txt.Text;
            ilce = ilce_txt.Text;
            sehir = sehir_txt.Text;
            adres = adres_txt.Text;
            pskk = postakodu_txt.Text;
            senar = senaryo_cb.Text;
            tip = tip_cb.Text;
            dfatNo = textBox2.Text;
            irsaliyeno = irsaliyeno_txt.Text;
            // Formats the date as dd.MM.yyyy with dots, whatever the system culture.
            itarih = dateTimePicker1.Value.ToString("dd.MM.yyyy", CultureInfo.InvariantCulture);
            satirlar[0] = satir_1.Text;
            satirlar[1] = satir_2.Text;
            satirlar[2] = satir_3.Text;
            // the carrier goes on in a table of its own (tbilgileri's table is shared)
            DataTable tasiyici = _evvotia_db.tbilgileri(Convert.ToInt32(tasiyici_dg.CurrentRow.Cells["id"].Value));
            // ImportRow copies the last row into a table with the same schema, so clearing the
            // shared table afterwards leaves the row that is passed on intact.
            DataTable secilen = tasiyici.Clone();
            secilen.ImportRow(tasiyici.Rows[tasiyici.Rows.Count - 1]);
            tasiyici.Clear();
            // A new UUID is made on each call, so a preview and a later send carry different
            // UUIDs.
            return new SendirsaliyeCLS().CreateXmlIrsaliye(irsaliyeno, Guid.NewGuid().ToString(), dateTimePicker1.Value, gonderilsin, dt_gv, musDetay_dt, sirketDetay_dt, secilen,
                0, mail, "ELEKTRONIK", satirlar, urn_cb.Text, senar, tip);
        }

        private void button1_Click(object sender, EventArgs e)
        {
            // Passing false returns HTML for preview.
            string html = irsaliye(false);
            if (html == null)
            {
                return;
            }
            Onizle onizle = new Onizle();
            onizle.webBrowser1.DocumentText = html;
            onizle.ShowDialog();
        }

        private void fatura_bildir_btn_Click(object sender, EventArgs e)
        {
            // The return value is not used; the button state is read back from the database
            // instead.
            irsaliye(true);
            // a sent despatch advice is on the sale now: it is not sent twice
            fatura_bildir_btn.Enabled = _evvotia_db.irsvarmi(textBox2.Text).Rows[0]["eirs_irs_no"].ToString() == "";
        }

        private void Sendirsaliye_KeyDown(object sender, KeyEventArgs e)
        {
            // F11 works from any control because Load sets KeyPreview.
            if (e.KeyCode == Keys.F11)
            {
                Close();
            }
        }

        private void button5_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
