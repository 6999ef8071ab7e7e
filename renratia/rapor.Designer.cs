namespace renratia
{
    partial class rapor
    {
        /// <summary>
        /// Belge tipi ve tarih aralığı (üstte), süzme ve durum, belge listesi (dataGridView1), servis sorguları, seçili
        /// belgeye işlemler; açılan belge (fatgrup: firma ve belge alanları, satırlar dataGridView2, firma/müşteri/stok
        /// eşleme listeleri) ve güncelleme (guncel_gb) listenin üstünde açılır.
        /// </summary>
        private void InitializeComponent()
        {
            this.tip_gb = new System.Windows.Forms.GroupBox();
            this.radioButton3 = new System.Windows.Forms.RadioButton();
            this.radioButton4 = new System.Windows.Forms.RadioButton();
            this.radioButton5 = new System.Windows.Forms.RadioButton();
            this.radioButton6 = new System.Windows.Forms.RadioButton();
            this.radioButton13 = new System.Windows.Forms.RadioButton();
            this.radioButton14 = new System.Windows.Forms.RadioButton();
            this.radioButton15 = new System.Windows.Forms.RadioButton();
            this.tarih_gb = new System.Windows.Forms.GroupBox();
            this.radioButton1 = new System.Windows.Forms.RadioButton();
            this.radioButton2 = new System.Windows.Forms.RadioButton();
            this.dateTimePicker1 = new System.Windows.Forms.DateTimePicker();
            this.dateTimePicker2 = new System.Windows.Forms.DateTimePicker();
            this.btn_tamam = new System.Windows.Forms.Button();
            this.belgeListele_btn = new System.Windows.Forms.Button();
            this.filtre_gb = new System.Windows.Forms.GroupBox();
            this.comboBox1 = new System.Windows.Forms.ComboBox();
            this.textBox5 = new System.Windows.Forms.TextBox();
            this.button10 = new System.Windows.Forms.Button();
            this.filtreTemizle_btn = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.textBox3 = new System.Windows.Forms.TextBox();
            this.durum_gb = new System.Windows.Forms.GroupBox();
            this.aktarim_pnl = new System.Windows.Forms.Panel();
            this.radioButton7 = new System.Windows.Forms.RadioButton();
            this.radioButton8 = new System.Windows.Forms.RadioButton();
            this.radioButton9 = new System.Windows.Forms.RadioButton();
            this.okuma_pnl = new System.Windows.Forms.Panel();
            this.radioButton10 = new System.Windows.Forms.RadioButton();
            this.radioButton11 = new System.Windows.Forms.RadioButton();
            this.radioButton12 = new System.Windows.Forms.RadioButton();
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.label2 = new System.Windows.Forms.Label();
            this.textBox4 = new System.Windows.Forms.TextBox();
            this.sorgu_gb = new System.Windows.Forms.GroupBox();
            this.label3 = new System.Windows.Forms.Label();
            this.xmlettn_txt = new System.Windows.Forms.TextBox();
            this.button6 = new System.Windows.Forms.Button();
            this.button3 = new System.Windows.Forms.Button();
            this.button2 = new System.Windows.Forms.Button();
            this.button9 = new System.Windows.Forms.Button();
            this.button7 = new System.Windows.Forms.Button();
            this.label17 = new System.Windows.Forms.Label();
            this.label24 = new System.Windows.Forms.Label();
            this.islem_pnl = new System.Windows.Forms.Panel();
            this.btn_fatura_veri = new System.Windows.Forms.Button();
            this.button4 = new System.Windows.Forms.Button();
            this.button5 = new System.Windows.Forms.Button();
            this.button8 = new System.Windows.Forms.Button();
            this.guncelle_btn = new System.Windows.Forms.Button();
            this.guncel_gb = new System.Windows.Forms.GroupBox();
            this.indiryol_txt = new System.Windows.Forms.TextBox();
            this.indir_btn = new System.Windows.Forms.Button();
            this.fatgrup = new System.Windows.Forms.GroupBox();
            this.label4 = new System.Windows.Forms.Label();
            this.satfirma_txt = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.satanvkn_txt = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.vergid_txt = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.adres_txt = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.telefon_txt = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.eposta_txt = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.faturano_txt = new System.Windows.Forms.TextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.starih_txt = new System.Windows.Forms.TextBox();
            this.ma_chk = new System.Windows.Forms.CheckBox();
            this.kaydet_btn = new System.Windows.Forms.Button();
            this.kapat_btn = new System.Windows.Forms.Button();
            this.firma_dg = new System.Windows.Forms.DataGridView();
            this.musteri_dg = new System.Windows.Forms.DataGridView();
            this.dataGridView2 = new System.Windows.Forms.DataGridView();
            this.grb_stk = new System.Windows.Forms.GroupBox();
            this.stk_txt = new System.Windows.Forms.TextBox();
            this.rbtn_maladi = new System.Windows.Forms.RadioButton();
            this.rbtn_malkodu = new System.Windows.Forms.RadioButton();
            this.rbtn_barkodu = new System.Windows.Forms.RadioButton();
            this.stk_dg = new System.Windows.Forms.DataGridView();
            this.tip_gb.SuspendLayout();
            this.tarih_gb.SuspendLayout();
            this.filtre_gb.SuspendLayout();
            this.durum_gb.SuspendLayout();
            this.aktarim_pnl.SuspendLayout();
            this.okuma_pnl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.sorgu_gb.SuspendLayout();
            this.islem_pnl.SuspendLayout();
            this.guncel_gb.SuspendLayout();
            this.fatgrup.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.firma_dg)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.musteri_dg)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView2)).BeginInit();
            this.grb_stk.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.stk_dg)).BeginInit();
            this.SuspendLayout();
            // 
            // tip_gb
            // 
            this.tip_gb.Controls.Add(this.radioButton3);
            this.tip_gb.Controls.Add(this.radioButton4);
            this.tip_gb.Controls.Add(this.radioButton5);
            this.tip_gb.Controls.Add(this.radioButton6);
            this.tip_gb.Controls.Add(this.radioButton13);
            this.tip_gb.Controls.Add(this.radioButton14);
            this.tip_gb.Controls.Add(this.radioButton15);
            this.tip_gb.Location = new System.Drawing.Point(10, 5);
            this.tip_gb.Name = "tip_gb";
            this.tip_gb.Size = new System.Drawing.Size(560, 70);
            this.tip_gb.Text = "Belge Tipi";
            // 
            // radioButton3
            // 
            this.radioButton3.Location = new System.Drawing.Point(10, 18);
            this.radioButton3.Name = "radioButton3";
            this.radioButton3.Size = new System.Drawing.Size(130, 22);
            this.radioButton3.Text = "Gelen e-Fatura";
            this.radioButton3.Checked = true;
            this.radioButton3.CheckedChanged += new System.EventHandler(this.radioButton3_CheckedChanged);
            // 
            // radioButton4
            // 
            this.radioButton4.Location = new System.Drawing.Point(145, 18);
            this.radioButton4.Name = "radioButton4";
            this.radioButton4.Size = new System.Drawing.Size(130, 22);
            this.radioButton4.Text = "Giden e-Fatura";
            this.radioButton4.CheckedChanged += new System.EventHandler(this.radioButton4_CheckedChanged);
            // 
            // radioButton5
            // 
            this.radioButton5.Location = new System.Drawing.Point(280, 18);
            this.radioButton5.Name = "radioButton5";
            this.radioButton5.Size = new System.Drawing.Size(130, 22);
            this.radioButton5.Text = "e-Arşiv";
            this.radioButton5.CheckedChanged += new System.EventHandler(this.radioButton5_CheckedChanged);
            // 
            // radioButton6
            // 
            this.radioButton6.Location = new System.Drawing.Point(415, 18);
            this.radioButton6.Name = "radioButton6";
            this.radioButton6.Size = new System.Drawing.Size(130, 22);
            this.radioButton6.Text = "e-Müstahsil";
            this.radioButton6.CheckedChanged += new System.EventHandler(this.radioButton6_CheckedChanged);
            // 
            // radioButton13
            // 
            this.radioButton13.Location = new System.Drawing.Point(10, 42);
            this.radioButton13.Name = "radioButton13";
            this.radioButton13.Size = new System.Drawing.Size(130, 22);
            this.radioButton13.Text = "Gelen e-İrsaliye";
            this.radioButton13.CheckedChanged += new System.EventHandler(this.radioButton13_CheckedChanged);
            // 
            // radioButton14
            // 
            this.radioButton14.Location = new System.Drawing.Point(145, 42);
            this.radioButton14.Name = "radioButton14";
            this.radioButton14.Size = new System.Drawing.Size(130, 22);
            this.radioButton14.Text = "Giden e-İrsaliye";
            this.radioButton14.CheckedChanged += new System.EventHandler(this.radioButton14_CheckedChanged);
            // 
            // radioButton15
            // 
            this.radioButton15.Location = new System.Drawing.Point(280, 42);
            this.radioButton15.Name = "radioButton15";
            this.radioButton15.Size = new System.Drawing.Size(130, 22);
            this.radioButton15.Text = "Diğer";
            this.radioButton15.CheckedChanged += new System.EventHandler(this.radioButton15_CheckedChanged);
            // 
            // tarih_gb
            // 
            this.tarih_gb.Controls.Add(this.radioButton1);
            this.tarih_gb.Controls.Add(this.radioButton2);
            this.tarih_gb.Controls.Add(this.dateTimePicker1);
            this.tarih_gb.Controls.Add(this.dateTimePicker2);
            this.tarih_gb.Controls.Add(this.btn_tamam);
            this.tarih_gb.Controls.Add(this.belgeListele_btn);
            this.tarih_gb.Location = new System.Drawing.Point(580, 5);
            this.tarih_gb.Name = "tarih_gb";
            this.tarih_gb.Size = new System.Drawing.Size(430, 70);
            this.tarih_gb.Text = "Tarih";
            // 
            // radioButton1
            // 
            this.radioButton1.Location = new System.Drawing.Point(10, 18);
            this.radioButton1.Name = "radioButton1";
            this.radioButton1.Size = new System.Drawing.Size(140, 22);
            this.radioButton1.Text = "Düzenleme Tarihi";
            this.radioButton1.Checked = true;
            this.radioButton1.CheckedChanged += new System.EventHandler(this.radioButton1_CheckedChanged);
            // 
            // radioButton2
            // 
            this.radioButton2.Location = new System.Drawing.Point(10, 42);
            this.radioButton2.Name = "radioButton2";
            this.radioButton2.Size = new System.Drawing.Size(140, 22);
            this.radioButton2.Text = "Oluşturma Tarihi";
            // 
            // dateTimePicker1
            // 
            this.dateTimePicker1.Location = new System.Drawing.Point(160, 18);
            this.dateTimePicker1.Name = "dateTimePicker1";
            this.dateTimePicker1.Size = new System.Drawing.Size(120, 22);
            this.dateTimePicker1.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            // 
            // dateTimePicker2
            // 
            this.dateTimePicker2.Location = new System.Drawing.Point(290, 18);
            this.dateTimePicker2.Name = "dateTimePicker2";
            this.dateTimePicker2.Size = new System.Drawing.Size(120, 22);
            this.dateTimePicker2.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            // 
            // btn_tamam
            // 
            this.btn_tamam.Location = new System.Drawing.Point(160, 42);
            this.btn_tamam.Name = "btn_tamam";
            this.btn_tamam.Size = new System.Drawing.Size(120, 24);
            this.btn_tamam.Text = "Tamam";
            this.btn_tamam.Click += new System.EventHandler(this.btn_tamam_Click);
            // 
            // belgeListele_btn
            // 
            this.belgeListele_btn.Location = new System.Drawing.Point(290, 42);
            this.belgeListele_btn.Name = "belgeListele_btn";
            this.belgeListele_btn.Size = new System.Drawing.Size(120, 24);
            this.belgeListele_btn.Text = "Belgeleri Getir";
            this.belgeListele_btn.Click += new System.EventHandler(this.button5_Click_1);
            // 
            // filtre_gb
            // 
            this.filtre_gb.Controls.Add(this.comboBox1);
            this.filtre_gb.Controls.Add(this.textBox5);
            this.filtre_gb.Controls.Add(this.button10);
            this.filtre_gb.Controls.Add(this.filtreTemizle_btn);
            this.filtre_gb.Controls.Add(this.label1);
            this.filtre_gb.Controls.Add(this.textBox3);
            this.filtre_gb.Location = new System.Drawing.Point(10, 80);
            this.filtre_gb.Name = "filtre_gb";
            this.filtre_gb.Size = new System.Drawing.Size(560, 50);
            this.filtre_gb.Text = "Süz";
            // 
            // comboBox1
            // 
            this.comboBox1.Items.AddRange(new object[] {
            "FİRMA ADI",
            "VERGİ/TC NO",
            "FATURA NO",
            "FATURA TİPİ"});
            this.comboBox1.Location = new System.Drawing.Point(10, 18);
            this.comboBox1.Name = "comboBox1";
            this.comboBox1.Size = new System.Drawing.Size(130, 22);
            this.comboBox1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox1.SelectedIndex = 0;
            // 
            // textBox5
            // 
            this.textBox5.Location = new System.Drawing.Point(145, 18);
            this.textBox5.Name = "textBox5";
            this.textBox5.Size = new System.Drawing.Size(160, 22);
            this.textBox5.TextChanged += new System.EventHandler(this.textBox5_TextChanged);
            // 
            // button10
            // 
            this.button10.Location = new System.Drawing.Point(310, 17);
            this.button10.Name = "button10";
            this.button10.Size = new System.Drawing.Size(80, 24);
            this.button10.Text = "Listele";
            this.button10.Click += new System.EventHandler(this.button10_Click);
            // 
            // filtreTemizle_btn
            // 
            this.filtreTemizle_btn.Location = new System.Drawing.Point(395, 17);
            this.filtreTemizle_btn.Name = "filtreTemizle_btn";
            this.filtreTemizle_btn.Size = new System.Drawing.Size(80, 24);
            this.filtreTemizle_btn.Text = "Temizle";
            this.filtreTemizle_btn.Click += new System.EventHandler(this.button9_Click_1);
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(480, 20);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(35, 20);
            this.label1.Text = "Adet";
            // 
            // textBox3
            // 
            this.textBox3.Location = new System.Drawing.Point(515, 18);
            this.textBox3.Name = "textBox3";
            this.textBox3.Size = new System.Drawing.Size(40, 22);
            this.textBox3.ReadOnly = true;
            // 
            // durum_gb
            // 
            this.durum_gb.Controls.Add(this.aktarim_pnl);
            this.durum_gb.Controls.Add(this.okuma_pnl);
            this.durum_gb.Location = new System.Drawing.Point(580, 80);
            this.durum_gb.Name = "durum_gb";
            this.durum_gb.Size = new System.Drawing.Size(430, 50);
            this.durum_gb.Text = "Durum";
            // 
            // aktarim_pnl
            // 
            this.aktarim_pnl.Controls.Add(this.radioButton7);
            this.aktarim_pnl.Controls.Add(this.radioButton8);
            this.aktarim_pnl.Controls.Add(this.radioButton9);
            this.aktarim_pnl.Location = new System.Drawing.Point(5, 15);
            this.aktarim_pnl.Name = "aktarim_pnl";
            this.aktarim_pnl.Size = new System.Drawing.Size(210, 30);
            // 
            // radioButton7
            // 
            this.radioButton7.Location = new System.Drawing.Point(0, 4);
            this.radioButton7.Name = "radioButton7";
            this.radioButton7.Size = new System.Drawing.Size(52, 22);
            this.radioButton7.Text = "Tümü";
            this.radioButton7.CheckedChanged += new System.EventHandler(this.radioButton7_CheckedChanged);
            // 
            // radioButton8
            // 
            this.radioButton8.Location = new System.Drawing.Point(52, 4);
            this.radioButton8.Name = "radioButton8";
            this.radioButton8.Size = new System.Drawing.Size(73, 22);
            this.radioButton8.Text = "Aktarılan";
            this.radioButton8.CheckedChanged += new System.EventHandler(this.radioButton9_CheckedChanged);
            // 
            // radioButton9
            // 
            this.radioButton9.Location = new System.Drawing.Point(125, 4);
            this.radioButton9.Name = "radioButton9";
            this.radioButton9.Size = new System.Drawing.Size(85, 22);
            this.radioButton9.Text = "Aktarılmayan";
            this.radioButton9.CheckedChanged += new System.EventHandler(this.radioButton9_CheckedChanged);
            // 
            // okuma_pnl
            // 
            this.okuma_pnl.Controls.Add(this.radioButton10);
            this.okuma_pnl.Controls.Add(this.radioButton11);
            this.okuma_pnl.Controls.Add(this.radioButton12);
            this.okuma_pnl.Location = new System.Drawing.Point(215, 15);
            this.okuma_pnl.Name = "okuma_pnl";
            this.okuma_pnl.Size = new System.Drawing.Size(210, 30);
            // 
            // radioButton10
            // 
            this.radioButton10.Location = new System.Drawing.Point(0, 4);
            this.radioButton10.Name = "radioButton10";
            this.radioButton10.Size = new System.Drawing.Size(52, 22);
            this.radioButton10.Text = "Tümü";
            this.radioButton10.CheckedChanged += new System.EventHandler(this.radioButton10_CheckedChanged);
            // 
            // radioButton11
            // 
            this.radioButton11.Location = new System.Drawing.Point(52, 4);
            this.radioButton11.Name = "radioButton11";
            this.radioButton11.Size = new System.Drawing.Size(73, 22);
            this.radioButton11.Text = "Okunan";
            this.radioButton11.CheckedChanged += new System.EventHandler(this.radioButton11_CheckedChanged);
            // 
            // radioButton12
            // 
            this.radioButton12.Location = new System.Drawing.Point(125, 4);
            this.radioButton12.Name = "radioButton12";
            this.radioButton12.Size = new System.Drawing.Size(85, 22);
            this.radioButton12.Text = "Okunmayan";
            this.radioButton12.CheckedChanged += new System.EventHandler(this.radioButton12_CheckedChanged);
            // 
            // dataGridView1
            // 
            this.dataGridView1.Location = new System.Drawing.Point(10, 135);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.Size = new System.Drawing.Size(1000, 330);
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.ReadOnly = true;
            this.dataGridView1.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView1.MultiSelect = false;
            this.dataGridView1.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView1_CellDoubleClick);
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(790, 470);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(60, 20);
            this.label2.Text = "Toplam";
            // 
            // textBox4
            // 
            this.textBox4.Location = new System.Drawing.Point(850, 468);
            this.textBox4.Name = "textBox4";
            this.textBox4.Size = new System.Drawing.Size(160, 22);
            this.textBox4.ReadOnly = true;
            this.textBox4.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // sorgu_gb
            // 
            this.sorgu_gb.Controls.Add(this.label3);
            this.sorgu_gb.Controls.Add(this.xmlettn_txt);
            this.sorgu_gb.Controls.Add(this.button6);
            this.sorgu_gb.Controls.Add(this.button3);
            this.sorgu_gb.Controls.Add(this.button2);
            this.sorgu_gb.Controls.Add(this.button9);
            this.sorgu_gb.Controls.Add(this.button7);
            this.sorgu_gb.Controls.Add(this.label17);
            this.sorgu_gb.Controls.Add(this.label24);
            this.sorgu_gb.Location = new System.Drawing.Point(10, 495);
            this.sorgu_gb.Name = "sorgu_gb";
            this.sorgu_gb.Size = new System.Drawing.Size(1000, 80);
            this.sorgu_gb.Text = "Sorgular";
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(10, 20);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(110, 20);
            this.label3.Text = "ETTN / VKN";
            // 
            // xmlettn_txt
            // 
            this.xmlettn_txt.Location = new System.Drawing.Point(120, 18);
            this.xmlettn_txt.Name = "xmlettn_txt";
            this.xmlettn_txt.Size = new System.Drawing.Size(280, 22);
            // 
            // button6
            // 
            this.button6.Location = new System.Drawing.Point(410, 16);
            this.button6.Name = "button6";
            this.button6.Size = new System.Drawing.Size(110, 26);
            this.button6.Text = "ETTN ile Bul";
            this.button6.Click += new System.EventHandler(this.button6_Click);
            // 
            // button3
            // 
            this.button3.Location = new System.Drawing.Point(525, 16);
            this.button3.Name = "button3";
            this.button3.Size = new System.Drawing.Size(110, 26);
            this.button3.Text = "PK Etiketleri";
            this.button3.Click += new System.EventHandler(this.button3_Click);
            // 
            // button2
            // 
            this.button2.Location = new System.Drawing.Point(640, 16);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(110, 26);
            this.button2.Text = "GİB Kullanıcıları";
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // button9
            // 
            this.button9.Location = new System.Drawing.Point(755, 16);
            this.button9.Name = "button9";
            this.button9.Size = new System.Drawing.Size(110, 26);
            this.button9.Text = "Kontör";
            this.button9.Click += new System.EventHandler(this.button9_Click);
            // 
            // button7
            // 
            this.button7.Location = new System.Drawing.Point(870, 16);
            this.button7.Name = "button7";
            this.button7.Size = new System.Drawing.Size(110, 26);
            this.button7.Text = "Son Fatura No";
            this.button7.Click += new System.EventHandler(this.button7_Click);
            // 
            // label17
            // 
            this.label17.Location = new System.Drawing.Point(10, 50);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(300, 20);
            this.label17.Text = "";
            // 
            // label24
            // 
            this.label24.Location = new System.Drawing.Point(320, 50);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(300, 20);
            this.label24.Text = "";
            // 
            // islem_pnl
            // 
            this.islem_pnl.Controls.Add(this.btn_fatura_veri);
            this.islem_pnl.Controls.Add(this.button4);
            this.islem_pnl.Controls.Add(this.button5);
            this.islem_pnl.Controls.Add(this.button8);
            this.islem_pnl.Controls.Add(this.guncelle_btn);
            this.islem_pnl.Location = new System.Drawing.Point(10, 580);
            this.islem_pnl.Name = "islem_pnl";
            this.islem_pnl.Size = new System.Drawing.Size(1000, 35);
            // 
            // btn_fatura_veri
            // 
            this.btn_fatura_veri.Location = new System.Drawing.Point(0, 0);
            this.btn_fatura_veri.Name = "btn_fatura_veri";
            this.btn_fatura_veri.Size = new System.Drawing.Size(115, 32);
            this.btn_fatura_veri.Text = "Belgeyi Aç";
            this.btn_fatura_veri.Click += new System.EventHandler(this.btn_fatura_veri_Click);
            // 
            // button4
            // 
            this.button4.Location = new System.Drawing.Point(120, 0);
            this.button4.Name = "button4";
            this.button4.Size = new System.Drawing.Size(115, 32);
            this.button4.Text = "Kabul Et";
            this.button4.Click += new System.EventHandler(this.button4_Click_1);
            // 
            // button5
            // 
            this.button5.Location = new System.Drawing.Point(240, 0);
            this.button5.Name = "button5";
            this.button5.Size = new System.Drawing.Size(115, 32);
            this.button5.Text = "Reddet";
            this.button5.Click += new System.EventHandler(this.button5_Click);
            // 
            // button8
            // 
            this.button8.Location = new System.Drawing.Point(360, 0);
            this.button8.Name = "button8";
            this.button8.Size = new System.Drawing.Size(115, 32);
            this.button8.Text = "Excel'e Aktar";
            this.button8.Click += new System.EventHandler(this.button8_Click_2);
            // 
            // guncelle_btn
            // 
            this.guncelle_btn.Location = new System.Drawing.Point(480, 0);
            this.guncelle_btn.Name = "guncelle_btn";
            this.guncelle_btn.Size = new System.Drawing.Size(115, 32);
            this.guncelle_btn.Text = "Güncelleme";
            this.guncelle_btn.Click += new System.EventHandler(this.button8_Click_1);
            // 
            // guncel_gb
            // 
            this.guncel_gb.Controls.Add(this.indiryol_txt);
            this.guncel_gb.Controls.Add(this.indir_btn);
            this.guncel_gb.Location = new System.Drawing.Point(620, 620);
            this.guncel_gb.Name = "guncel_gb";
            this.guncel_gb.Size = new System.Drawing.Size(390, 55);
            this.guncel_gb.Text = "Güncelleme";
            this.guncel_gb.Visible = false;
            // 
            // indiryol_txt
            // 
            this.indiryol_txt.Location = new System.Drawing.Point(10, 20);
            this.indiryol_txt.Name = "indiryol_txt";
            this.indiryol_txt.Size = new System.Drawing.Size(270, 22);
            // 
            // indir_btn
            // 
            this.indir_btn.Location = new System.Drawing.Point(290, 18);
            this.indir_btn.Name = "indir_btn";
            this.indir_btn.Size = new System.Drawing.Size(90, 26);
            this.indir_btn.Text = "İndir";
            this.indir_btn.Click += new System.EventHandler(this.indir_btn_Click);
            // 
            // fatgrup
            // 
            // the boxes that open over the document come first: in front of what they cover
            this.fatgrup.Controls.Add(this.grb_stk);
            this.fatgrup.Controls.Add(this.firma_dg);
            this.fatgrup.Controls.Add(this.musteri_dg);
            this.fatgrup.Controls.Add(this.label4);
            this.fatgrup.Controls.Add(this.satfirma_txt);
            this.fatgrup.Controls.Add(this.label5);
            this.fatgrup.Controls.Add(this.satanvkn_txt);
            this.fatgrup.Controls.Add(this.label6);
            this.fatgrup.Controls.Add(this.vergid_txt);
            this.fatgrup.Controls.Add(this.label7);
            this.fatgrup.Controls.Add(this.adres_txt);
            this.fatgrup.Controls.Add(this.label8);
            this.fatgrup.Controls.Add(this.telefon_txt);
            this.fatgrup.Controls.Add(this.label9);
            this.fatgrup.Controls.Add(this.eposta_txt);
            this.fatgrup.Controls.Add(this.label10);
            this.fatgrup.Controls.Add(this.faturano_txt);
            this.fatgrup.Controls.Add(this.label11);
            this.fatgrup.Controls.Add(this.starih_txt);
            this.fatgrup.Controls.Add(this.ma_chk);
            this.fatgrup.Controls.Add(this.kaydet_btn);
            this.fatgrup.Controls.Add(this.kapat_btn);
            this.fatgrup.Controls.Add(this.dataGridView2);
            this.fatgrup.Location = new System.Drawing.Point(10, 135);
            this.fatgrup.Name = "fatgrup";
            this.fatgrup.Size = new System.Drawing.Size(1000, 480);
            this.fatgrup.Text = "Belge";
            this.fatgrup.Visible = false;
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(10, 22);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(90, 20);
            this.label4.Text = "Firma";
            // 
            // satfirma_txt
            // 
            this.satfirma_txt.Location = new System.Drawing.Point(105, 20);
            this.satfirma_txt.Name = "satfirma_txt";
            this.satfirma_txt.Size = new System.Drawing.Size(380, 22);
            this.satfirma_txt.TextChanged += new System.EventHandler(this.satfirma_txt_TextChanged);
            this.satfirma_txt.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.satfirma_txt_KeyPress);
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(10, 48);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(90, 20);
            this.label5.Text = "VKN / TCKN";
            // 
            // satanvkn_txt
            // 
            this.satanvkn_txt.Location = new System.Drawing.Point(105, 46);
            this.satanvkn_txt.Name = "satanvkn_txt";
            this.satanvkn_txt.Size = new System.Drawing.Size(380, 22);
            // 
            // label6
            // 
            this.label6.Location = new System.Drawing.Point(10, 74);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(90, 20);
            this.label6.Text = "Vergi Dairesi";
            // 
            // vergid_txt
            // 
            this.vergid_txt.Location = new System.Drawing.Point(105, 72);
            this.vergid_txt.Name = "vergid_txt";
            this.vergid_txt.Size = new System.Drawing.Size(380, 22);
            // 
            // label7
            // 
            this.label7.Location = new System.Drawing.Point(10, 100);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(90, 20);
            this.label7.Text = "Adres";
            // 
            // adres_txt
            // 
            this.adres_txt.Location = new System.Drawing.Point(105, 98);
            this.adres_txt.Name = "adres_txt";
            this.adres_txt.Size = new System.Drawing.Size(380, 22);
            // 
            // label8
            // 
            this.label8.Location = new System.Drawing.Point(505, 22);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(90, 20);
            this.label8.Text = "Telefon";
            // 
            // telefon_txt
            // 
            this.telefon_txt.Location = new System.Drawing.Point(600, 20);
            this.telefon_txt.Name = "telefon_txt";
            this.telefon_txt.Size = new System.Drawing.Size(380, 22);
            // 
            // label9
            // 
            this.label9.Location = new System.Drawing.Point(505, 48);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(90, 20);
            this.label9.Text = "E-Posta";
            // 
            // eposta_txt
            // 
            this.eposta_txt.Location = new System.Drawing.Point(600, 46);
            this.eposta_txt.Name = "eposta_txt";
            this.eposta_txt.Size = new System.Drawing.Size(380, 22);
            // 
            // label10
            // 
            this.label10.Location = new System.Drawing.Point(505, 74);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(90, 20);
            this.label10.Text = "Belge No";
            // 
            // faturano_txt
            // 
            this.faturano_txt.Location = new System.Drawing.Point(600, 72);
            this.faturano_txt.Name = "faturano_txt";
            this.faturano_txt.Size = new System.Drawing.Size(380, 22);
            // 
            // label11
            // 
            this.label11.Location = new System.Drawing.Point(505, 100);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(90, 20);
            this.label11.Text = "Belge Tarihi";
            // 
            // starih_txt
            // 
            this.starih_txt.Location = new System.Drawing.Point(600, 98);
            this.starih_txt.Name = "starih_txt";
            this.starih_txt.Size = new System.Drawing.Size(380, 22);
            // 
            // ma_chk
            // 
            this.ma_chk.Location = new System.Drawing.Point(105, 125);
            this.ma_chk.Name = "ma_chk";
            this.ma_chk.Size = new System.Drawing.Size(200, 22);
            this.ma_chk.Text = "Müşteriden alış";
            this.ma_chk.CheckedChanged += new System.EventHandler(this.ma_chk_CheckedChanged);
            // 
            // kaydet_btn
            // 
            this.kaydet_btn.Location = new System.Drawing.Point(770, 122);
            this.kaydet_btn.Name = "kaydet_btn";
            this.kaydet_btn.Size = new System.Drawing.Size(110, 28);
            this.kaydet_btn.Text = "Kaydet";
            this.kaydet_btn.Click += new System.EventHandler(this.kaydet_btn_Click);
            // 
            // kapat_btn
            // 
            this.kapat_btn.Location = new System.Drawing.Point(885, 122);
            this.kapat_btn.Name = "kapat_btn";
            this.kapat_btn.Size = new System.Drawing.Size(105, 28);
            this.kapat_btn.Text = "Kapat";
            this.kapat_btn.Click += new System.EventHandler(this.button4_Click);
            // 
            // firma_dg
            // 
            this.firma_dg.Location = new System.Drawing.Point(105, 42);
            this.firma_dg.Name = "firma_dg";
            this.firma_dg.Size = new System.Drawing.Size(380, 150);
            this.firma_dg.Visible = false;
            this.firma_dg.AllowUserToAddRows = false;
            this.firma_dg.ReadOnly = true;
            this.firma_dg.DoubleClick += new System.EventHandler(this.firma_dg_DoubleClick);
            this.firma_dg.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.firma_dg_KeyPress);
            this.firma_dg.KeyDown += new System.Windows.Forms.KeyEventHandler(this.firma_dg_KeyDown);
            // 
            // musteri_dg
            // 
            this.musteri_dg.Location = new System.Drawing.Point(105, 42);
            this.musteri_dg.Name = "musteri_dg";
            this.musteri_dg.Size = new System.Drawing.Size(380, 150);
            this.musteri_dg.Visible = false;
            this.musteri_dg.AllowUserToAddRows = false;
            this.musteri_dg.ReadOnly = true;
            this.musteri_dg.DoubleClick += new System.EventHandler(this.musteri_dg_DoubleClick);
            this.musteri_dg.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.musteri_dg_KeyPress);
            // 
            // dataGridView2
            // 
            this.dataGridView2.Location = new System.Drawing.Point(10, 155);
            this.dataGridView2.Name = "dataGridView2";
            this.dataGridView2.Size = new System.Drawing.Size(980, 315);
            this.dataGridView2.DoubleClick += new System.EventHandler(this.dataGridView2_DoubleClick);
            this.dataGridView2.CellContentDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView2_CellContentDoubleClick);
            // 
            // grb_stk
            // 
            this.grb_stk.Controls.Add(this.stk_txt);
            this.grb_stk.Controls.Add(this.rbtn_maladi);
            this.grb_stk.Controls.Add(this.rbtn_malkodu);
            this.grb_stk.Controls.Add(this.rbtn_barkodu);
            this.grb_stk.Controls.Add(this.stk_dg);
            this.grb_stk.Location = new System.Drawing.Point(500, 160);
            this.grb_stk.Name = "grb_stk";
            this.grb_stk.Size = new System.Drawing.Size(480, 300);
            this.grb_stk.Text = "Stok Kartı";
            this.grb_stk.Visible = false;
            // 
            // stk_txt
            // 
            this.stk_txt.Location = new System.Drawing.Point(10, 20);
            this.stk_txt.Name = "stk_txt";
            this.stk_txt.Size = new System.Drawing.Size(200, 22);
            this.stk_txt.TextChanged += new System.EventHandler(this.stk_txt_TextChanged);
            this.stk_txt.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.stk_txt_KeyPress);
            this.stk_txt.DoubleClick += new System.EventHandler(this.stk_txt_DoubleClick);
            // 
            // rbtn_maladi
            // 
            this.rbtn_maladi.Location = new System.Drawing.Point(220, 20);
            this.rbtn_maladi.Name = "rbtn_maladi";
            this.rbtn_maladi.Size = new System.Drawing.Size(85, 22);
            this.rbtn_maladi.Text = "Mal Adı";
            this.rbtn_maladi.Checked = true;
            this.rbtn_maladi.CheckedChanged += new System.EventHandler(this.rbtn_maladi_CheckedChanged);
            // 
            // rbtn_malkodu
            // 
            this.rbtn_malkodu.Location = new System.Drawing.Point(305, 20);
            this.rbtn_malkodu.Name = "rbtn_malkodu";
            this.rbtn_malkodu.Size = new System.Drawing.Size(85, 22);
            this.rbtn_malkodu.Text = "Mal Kodu";
            this.rbtn_malkodu.CheckedChanged += new System.EventHandler(this.rbtn_malkodu_CheckedChanged);
            // 
            // rbtn_barkodu
            // 
            this.rbtn_barkodu.Location = new System.Drawing.Point(390, 20);
            this.rbtn_barkodu.Name = "rbtn_barkodu";
            this.rbtn_barkodu.Size = new System.Drawing.Size(85, 22);
            this.rbtn_barkodu.Text = "Barkodu";
            this.rbtn_barkodu.CheckedChanged += new System.EventHandler(this.rbtn_barkodu_CheckedChanged);
            // 
            // stk_dg
            // 
            this.stk_dg.Location = new System.Drawing.Point(10, 50);
            this.stk_dg.Name = "stk_dg";
            this.stk_dg.Size = new System.Drawing.Size(460, 240);
            this.stk_dg.AllowUserToAddRows = false;
            this.stk_dg.ReadOnly = true;
            this.stk_dg.DoubleClick += new System.EventHandler(this.stk_dg_DoubleClick);
            // 
            // rapor
            // 
            this.ClientSize = new System.Drawing.Size(1020, 680);
            this.Controls.Add(this.fatgrup);
            this.Controls.Add(this.guncel_gb);
            this.Controls.Add(this.islem_pnl);
            this.Controls.Add(this.sorgu_gb);
            this.Controls.Add(this.textBox4);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.dataGridView1);
            this.Controls.Add(this.durum_gb);
            this.Controls.Add(this.filtre_gb);
            this.Controls.Add(this.tarih_gb);
            this.Controls.Add(this.tip_gb);
            this.Name = "rapor";
            this.Text = "E-Belge Raporları";
            this.Load += new System.EventHandler(this.rapor_Load);
            this.tip_gb.ResumeLayout(false);
            this.tip_gb.PerformLayout();
            this.tarih_gb.ResumeLayout(false);
            this.tarih_gb.PerformLayout();
            this.filtre_gb.ResumeLayout(false);
            this.filtre_gb.PerformLayout();
            this.durum_gb.ResumeLayout(false);
            this.durum_gb.PerformLayout();
            this.aktarim_pnl.ResumeLayout(false);
            this.aktarim_pnl.PerformLayout();
            this.okuma_pnl.ResumeLayout(false);
            this.okuma_pnl.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.sorgu_gb.ResumeLayout(false);
            this.sorgu_gb.PerformLayout();
            this.islem_pnl.ResumeLayout(false);
            this.islem_pnl.PerformLayout();
            this.guncel_gb.ResumeLayout(false);
            this.guncel_gb.PerformLayout();
            this.fatgrup.ResumeLayout(false);
            this.fatgrup.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.firma_dg)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.musteri_dg)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView2)).EndInit();
            this.grb_stk.ResumeLayout(false);
            this.grb_stk.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.stk_dg)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.GroupBox tip_gb;
        private System.Windows.Forms.RadioButton radioButton3;
        private System.Windows.Forms.RadioButton radioButton4;
        private System.Windows.Forms.RadioButton radioButton5;
        private System.Windows.Forms.RadioButton radioButton6;
        private System.Windows.Forms.RadioButton radioButton13;
        private System.Windows.Forms.RadioButton radioButton14;
        private System.Windows.Forms.RadioButton radioButton15;
        private System.Windows.Forms.GroupBox tarih_gb;
        private System.Windows.Forms.RadioButton radioButton1;
        private System.Windows.Forms.RadioButton radioButton2;
        private System.Windows.Forms.DateTimePicker dateTimePicker1;
        private System.Windows.Forms.DateTimePicker dateTimePicker2;
        private System.Windows.Forms.Button btn_tamam;
        private System.Windows.Forms.Button belgeListele_btn;
        private System.Windows.Forms.GroupBox filtre_gb;
        private System.Windows.Forms.ComboBox comboBox1;
        private System.Windows.Forms.TextBox textBox5;
        private System.Windows.Forms.Button button10;
        private System.Windows.Forms.Button filtreTemizle_btn;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox textBox3;
        private System.Windows.Forms.GroupBox durum_gb;
        private System.Windows.Forms.Panel aktarim_pnl;
        private System.Windows.Forms.RadioButton radioButton7;
        private System.Windows.Forms.RadioButton radioButton8;
        private System.Windows.Forms.RadioButton radioButton9;
        private System.Windows.Forms.Panel okuma_pnl;
        private System.Windows.Forms.RadioButton radioButton10;
        private System.Windows.Forms.RadioButton radioButton11;
        private System.Windows.Forms.RadioButton radioButton12;
        private System.Windows.Forms.DataGridView dataGridView1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox textBox4;
        private System.Windows.Forms.GroupBox sorgu_gb;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox xmlettn_txt;
        private System.Windows.Forms.Button button6;
        private System.Windows.Forms.Button button3;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.Button button9;
        private System.Windows.Forms.Button button7;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.Panel islem_pnl;
        private System.Windows.Forms.Button btn_fatura_veri;
        private System.Windows.Forms.Button button4;
        private System.Windows.Forms.Button button5;
        private System.Windows.Forms.Button button8;
        private System.Windows.Forms.Button guncelle_btn;
        private System.Windows.Forms.GroupBox guncel_gb;
        private System.Windows.Forms.TextBox indiryol_txt;
        private System.Windows.Forms.Button indir_btn;
        private System.Windows.Forms.GroupBox fatgrup;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox satfirma_txt;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox satanvkn_txt;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox vergid_txt;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox adres_txt;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.TextBox telefon_txt;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.TextBox eposta_txt;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.TextBox faturano_txt;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.TextBox starih_txt;
        private System.Windows.Forms.CheckBox ma_chk;
        private System.Windows.Forms.Button kaydet_btn;
        private System.Windows.Forms.Button kapat_btn;
        private System.Windows.Forms.DataGridView firma_dg;
        private System.Windows.Forms.DataGridView musteri_dg;
        private System.Windows.Forms.DataGridView dataGridView2;
        private System.Windows.Forms.GroupBox grb_stk;
        private System.Windows.Forms.TextBox stk_txt;
        private System.Windows.Forms.RadioButton rbtn_maladi;
        private System.Windows.Forms.RadioButton rbtn_malkodu;
        private System.Windows.Forms.RadioButton rbtn_barkodu;
        private System.Windows.Forms.DataGridView stk_dg;
    }
}
