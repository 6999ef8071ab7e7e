namespace renratia
{
    partial class Sendirsaliye
    {
        /// <summary>
        /// Alıcı (groupBox1), irsaliye numarası, tarihi, senaryo ve tipi (groupBox2), not satırları (groupBox3), satırlar
        /// (dt_gv), taşıyıcılar ve yeni taşıyıcı (tasiyici_gb), düğmeler (panel1).
        /// </summary>
        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label2 = new System.Windows.Forms.Label();
            this.target_tcvkn_txt = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.unvan_txt = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.vergi_d_txt = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.eposta_txt = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.telefon_nu_txt = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.adres_txt = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.ilce_txt = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.sehir_txt = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.postakodu_txt = new System.Windows.Forms.TextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.urn_cb = new System.Windows.Forms.ComboBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.label12 = new System.Windows.Forms.Label();
            this.textBox2 = new System.Windows.Forms.TextBox();
            this.label13 = new System.Windows.Forms.Label();
            this.irsaliyeno_txt = new System.Windows.Forms.TextBox();
            this.label14 = new System.Windows.Forms.Label();
            this.dateTimePicker1 = new System.Windows.Forms.DateTimePicker();
            this.label15 = new System.Windows.Forms.Label();
            this.senaryo_cb = new System.Windows.Forms.ComboBox();
            this.label16 = new System.Windows.Forms.Label();
            this.tip_cb = new System.Windows.Forms.ComboBox();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.satir_1 = new System.Windows.Forms.TextBox();
            this.satir_2 = new System.Windows.Forms.TextBox();
            this.satir_3 = new System.Windows.Forms.TextBox();
            this.dt_gv = new System.Windows.Forms.DataGridView();
            this.tasiyici_gb = new System.Windows.Forms.GroupBox();
            this.label17 = new System.Windows.Forms.Label();
            this.tasiyiciara_txt = new System.Windows.Forms.TextBox();
            this.tasiyici_dg = new System.Windows.Forms.DataGridView();
            this.label18 = new System.Windows.Forms.Label();
            this.tunvan_txt = new System.Windows.Forms.TextBox();
            this.label19 = new System.Windows.Forms.Label();
            this.tvno_txt = new System.Windows.Forms.TextBox();
            this.label20 = new System.Windows.Forms.Label();
            this.tsad_txt = new System.Windows.Forms.TextBox();
            this.label21 = new System.Windows.Forms.Label();
            this.tssoyad_txt = new System.Windows.Forms.TextBox();
            this.label22 = new System.Windows.Forms.Label();
            this.tstc_txt = new System.Windows.Forms.TextBox();
            this.label23 = new System.Windows.Forms.Label();
            this.taplaka_txt = new System.Windows.Forms.TextBox();
            this.label24 = new System.Windows.Forms.Label();
            this.tdplaka_txt = new System.Windows.Forms.TextBox();
            this.tasiyiciekle_btn = new System.Windows.Forms.Button();
            this.tasiyicisil_btn = new System.Windows.Forms.Button();
            this.panel1 = new System.Windows.Forms.Panel();
            this.button1 = new System.Windows.Forms.Button();
            this.fatura_bildir_btn = new System.Windows.Forms.Button();
            this.button5 = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dt_gv)).BeginInit();
            this.tasiyici_gb.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tasiyici_dg)).BeginInit();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(10, 5);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(600, 25);
            this.label1.Text = "E-İRSALİYE GÖNDERİM İŞLEMİ";
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.target_tcvkn_txt);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.unvan_txt);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.vergi_d_txt);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this.eposta_txt);
            this.groupBox1.Controls.Add(this.label6);
            this.groupBox1.Controls.Add(this.telefon_nu_txt);
            this.groupBox1.Controls.Add(this.label7);
            this.groupBox1.Controls.Add(this.adres_txt);
            this.groupBox1.Controls.Add(this.label8);
            this.groupBox1.Controls.Add(this.ilce_txt);
            this.groupBox1.Controls.Add(this.label9);
            this.groupBox1.Controls.Add(this.sehir_txt);
            this.groupBox1.Controls.Add(this.label10);
            this.groupBox1.Controls.Add(this.postakodu_txt);
            this.groupBox1.Controls.Add(this.label11);
            this.groupBox1.Controls.Add(this.urn_cb);
            this.groupBox1.Location = new System.Drawing.Point(10, 35);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(500, 300);
            this.groupBox1.Text = "Alıcı";
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(10, 24);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(110, 20);
            this.label2.Text = "TC / VKN";
            // 
            // target_tcvkn_txt
            // 
            this.target_tcvkn_txt.Location = new System.Drawing.Point(125, 22);
            this.target_tcvkn_txt.Name = "target_tcvkn_txt";
            this.target_tcvkn_txt.Size = new System.Drawing.Size(360, 22);
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(10, 52);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(110, 20);
            this.label3.Text = "Unvan";
            // 
            // unvan_txt
            // 
            this.unvan_txt.Location = new System.Drawing.Point(125, 50);
            this.unvan_txt.Name = "unvan_txt";
            this.unvan_txt.Size = new System.Drawing.Size(360, 22);
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(10, 80);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(110, 20);
            this.label4.Text = "Vergi Dairesi";
            // 
            // vergi_d_txt
            // 
            this.vergi_d_txt.Location = new System.Drawing.Point(125, 78);
            this.vergi_d_txt.Name = "vergi_d_txt";
            this.vergi_d_txt.Size = new System.Drawing.Size(360, 22);
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(10, 108);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(110, 20);
            this.label5.Text = "E-Posta";
            // 
            // eposta_txt
            // 
            this.eposta_txt.Location = new System.Drawing.Point(125, 106);
            this.eposta_txt.Name = "eposta_txt";
            this.eposta_txt.Size = new System.Drawing.Size(360, 22);
            // 
            // label6
            // 
            this.label6.Location = new System.Drawing.Point(10, 136);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(110, 20);
            this.label6.Text = "Telefon";
            // 
            // telefon_nu_txt
            // 
            this.telefon_nu_txt.Location = new System.Drawing.Point(125, 134);
            this.telefon_nu_txt.Name = "telefon_nu_txt";
            this.telefon_nu_txt.Size = new System.Drawing.Size(360, 22);
            // 
            // label7
            // 
            this.label7.Location = new System.Drawing.Point(10, 164);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(110, 20);
            this.label7.Text = "Adres";
            // 
            // adres_txt
            // 
            this.adres_txt.Location = new System.Drawing.Point(125, 162);
            this.adres_txt.Name = "adres_txt";
            this.adres_txt.Size = new System.Drawing.Size(360, 22);
            // 
            // label8
            // 
            this.label8.Location = new System.Drawing.Point(10, 192);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(110, 20);
            this.label8.Text = "İlçe";
            // 
            // ilce_txt
            // 
            this.ilce_txt.Location = new System.Drawing.Point(125, 190);
            this.ilce_txt.Name = "ilce_txt";
            this.ilce_txt.Size = new System.Drawing.Size(360, 22);
            // 
            // label9
            // 
            this.label9.Location = new System.Drawing.Point(10, 220);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(110, 20);
            this.label9.Text = "Şehir";
            // 
            // sehir_txt
            // 
            this.sehir_txt.Location = new System.Drawing.Point(125, 218);
            this.sehir_txt.Name = "sehir_txt";
            this.sehir_txt.Size = new System.Drawing.Size(360, 22);
            // 
            // label10
            // 
            this.label10.Location = new System.Drawing.Point(10, 248);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(110, 20);
            this.label10.Text = "Posta Kodu";
            // 
            // postakodu_txt
            // 
            this.postakodu_txt.Location = new System.Drawing.Point(125, 246);
            this.postakodu_txt.Name = "postakodu_txt";
            this.postakodu_txt.Size = new System.Drawing.Size(360, 22);
            // 
            // label11
            // 
            this.label11.Location = new System.Drawing.Point(10, 276);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(110, 20);
            this.label11.Text = "Etiket (PK)";
            // 
            // urn_cb
            // 
            this.urn_cb.Location = new System.Drawing.Point(125, 274);
            this.urn_cb.Name = "urn_cb";
            this.urn_cb.Size = new System.Drawing.Size(360, 22);
            this.urn_cb.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.label12);
            this.groupBox2.Controls.Add(this.textBox2);
            this.groupBox2.Controls.Add(this.label13);
            this.groupBox2.Controls.Add(this.irsaliyeno_txt);
            this.groupBox2.Controls.Add(this.label14);
            this.groupBox2.Controls.Add(this.dateTimePicker1);
            this.groupBox2.Controls.Add(this.label15);
            this.groupBox2.Controls.Add(this.senaryo_cb);
            this.groupBox2.Controls.Add(this.label16);
            this.groupBox2.Controls.Add(this.tip_cb);
            this.groupBox2.Location = new System.Drawing.Point(520, 35);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(490, 170);
            this.groupBox2.Text = "İrsaliye";
            // 
            // label12
            // 
            this.label12.Location = new System.Drawing.Point(10, 24);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(110, 20);
            this.label12.Text = "Satış No";
            // 
            // textBox2
            // 
            this.textBox2.Location = new System.Drawing.Point(125, 22);
            this.textBox2.Name = "textBox2";
            this.textBox2.Size = new System.Drawing.Size(200, 22);
            this.textBox2.ReadOnly = true;
            // 
            // label13
            // 
            this.label13.Location = new System.Drawing.Point(10, 52);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(110, 20);
            this.label13.Text = "İrsaliye No";
            // 
            // irsaliyeno_txt
            // 
            this.irsaliyeno_txt.Location = new System.Drawing.Point(125, 50);
            this.irsaliyeno_txt.Name = "irsaliyeno_txt";
            this.irsaliyeno_txt.Size = new System.Drawing.Size(200, 22);
            // 
            // label14
            // 
            this.label14.Location = new System.Drawing.Point(10, 80);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(110, 20);
            this.label14.Text = "Sevk Tarihi";
            // 
            // dateTimePicker1
            // 
            this.dateTimePicker1.Location = new System.Drawing.Point(125, 78);
            this.dateTimePicker1.Name = "dateTimePicker1";
            this.dateTimePicker1.Size = new System.Drawing.Size(200, 22);
            this.dateTimePicker1.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            // 
            // label15
            // 
            this.label15.Location = new System.Drawing.Point(10, 108);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(110, 20);
            this.label15.Text = "Senaryo";
            // 
            // senaryo_cb
            // 
            this.senaryo_cb.Items.AddRange(new object[] {
            "TEMELIRSALIYE"});
            this.senaryo_cb.Location = new System.Drawing.Point(125, 106);
            this.senaryo_cb.Name = "senaryo_cb";
            this.senaryo_cb.Size = new System.Drawing.Size(200, 22);
            this.senaryo_cb.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.senaryo_cb.SelectedIndex = 0;
            // 
            // label16
            // 
            this.label16.Location = new System.Drawing.Point(10, 136);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(110, 20);
            this.label16.Text = "İrsaliye Tipi";
            // 
            // tip_cb
            // 
            this.tip_cb.Items.AddRange(new object[] {
            "SEVK",
            "MATBUDAN"});
            this.tip_cb.Location = new System.Drawing.Point(125, 134);
            this.tip_cb.Name = "tip_cb";
            this.tip_cb.Size = new System.Drawing.Size(200, 22);
            this.tip_cb.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.tip_cb.SelectedIndex = 0;
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.satir_1);
            this.groupBox3.Controls.Add(this.satir_2);
            this.groupBox3.Controls.Add(this.satir_3);
            this.groupBox3.Location = new System.Drawing.Point(520, 210);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(490, 125);
            this.groupBox3.Text = "Not Satırları";
            // 
            // satir_1
            // 
            this.satir_1.Location = new System.Drawing.Point(10, 22);
            this.satir_1.Name = "satir_1";
            this.satir_1.Size = new System.Drawing.Size(470, 22);
            // 
            // satir_2
            // 
            this.satir_2.Location = new System.Drawing.Point(10, 52);
            this.satir_2.Name = "satir_2";
            this.satir_2.Size = new System.Drawing.Size(470, 22);
            // 
            // satir_3
            // 
            this.satir_3.Location = new System.Drawing.Point(10, 82);
            this.satir_3.Name = "satir_3";
            this.satir_3.Size = new System.Drawing.Size(470, 22);
            // 
            // dt_gv
            // 
            this.dt_gv.Location = new System.Drawing.Point(10, 340);
            this.dt_gv.Name = "dt_gv";
            this.dt_gv.Size = new System.Drawing.Size(1000, 150);
            this.dt_gv.AllowUserToAddRows = false;
            this.dt_gv.ReadOnly = true;
            // 
            // tasiyici_gb
            // 
            this.tasiyici_gb.Controls.Add(this.label17);
            this.tasiyici_gb.Controls.Add(this.tasiyiciara_txt);
            this.tasiyici_gb.Controls.Add(this.tasiyici_dg);
            this.tasiyici_gb.Controls.Add(this.label18);
            this.tasiyici_gb.Controls.Add(this.tunvan_txt);
            this.tasiyici_gb.Controls.Add(this.label19);
            this.tasiyici_gb.Controls.Add(this.tvno_txt);
            this.tasiyici_gb.Controls.Add(this.label20);
            this.tasiyici_gb.Controls.Add(this.tsad_txt);
            this.tasiyici_gb.Controls.Add(this.label21);
            this.tasiyici_gb.Controls.Add(this.tssoyad_txt);
            this.tasiyici_gb.Controls.Add(this.label22);
            this.tasiyici_gb.Controls.Add(this.tstc_txt);
            this.tasiyici_gb.Controls.Add(this.label23);
            this.tasiyici_gb.Controls.Add(this.taplaka_txt);
            this.tasiyici_gb.Controls.Add(this.label24);
            this.tasiyici_gb.Controls.Add(this.tdplaka_txt);
            this.tasiyici_gb.Controls.Add(this.tasiyiciekle_btn);
            this.tasiyici_gb.Controls.Add(this.tasiyicisil_btn);
            this.tasiyici_gb.Location = new System.Drawing.Point(10, 495);
            this.tasiyici_gb.Name = "tasiyici_gb";
            this.tasiyici_gb.Size = new System.Drawing.Size(1000, 200);
            this.tasiyici_gb.Text = "Taşıyıcı";
            // 
            // label17
            // 
            this.label17.Location = new System.Drawing.Point(10, 22);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(40, 20);
            this.label17.Text = "Ara";
            // 
            // tasiyiciara_txt
            // 
            this.tasiyiciara_txt.Location = new System.Drawing.Point(55, 20);
            this.tasiyiciara_txt.Name = "tasiyiciara_txt";
            this.tasiyiciara_txt.Size = new System.Drawing.Size(240, 22);
            this.tasiyiciara_txt.TextChanged += new System.EventHandler(this.tasiyiciara_txt_TextChanged);
            // 
            // tasiyici_dg
            // 
            this.tasiyici_dg.Location = new System.Drawing.Point(10, 48);
            this.tasiyici_dg.Name = "tasiyici_dg";
            this.tasiyici_dg.Size = new System.Drawing.Size(600, 145);
            this.tasiyici_dg.AllowUserToAddRows = false;
            this.tasiyici_dg.ReadOnly = true;
            this.tasiyici_dg.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.tasiyici_dg.MultiSelect = false;
            // 
            // label18
            // 
            this.label18.Location = new System.Drawing.Point(620, 22);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(100, 20);
            this.label18.Text = "Unvan";
            // 
            // tunvan_txt
            // 
            this.tunvan_txt.Location = new System.Drawing.Point(725, 20);
            this.tunvan_txt.Name = "tunvan_txt";
            this.tunvan_txt.Size = new System.Drawing.Size(265, 20);
            // 
            // label19
            // 
            this.label19.Location = new System.Drawing.Point(620, 44);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(100, 20);
            this.label19.Text = "VKN / TCKN";
            // 
            // tvno_txt
            // 
            this.tvno_txt.Location = new System.Drawing.Point(725, 42);
            this.tvno_txt.Name = "tvno_txt";
            this.tvno_txt.Size = new System.Drawing.Size(265, 20);
            // 
            // label20
            // 
            this.label20.Location = new System.Drawing.Point(620, 66);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(100, 20);
            this.label20.Text = "Şoför Adı";
            // 
            // tsad_txt
            // 
            this.tsad_txt.Location = new System.Drawing.Point(725, 64);
            this.tsad_txt.Name = "tsad_txt";
            this.tsad_txt.Size = new System.Drawing.Size(265, 20);
            // 
            // label21
            // 
            this.label21.Location = new System.Drawing.Point(620, 88);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(100, 20);
            this.label21.Text = "Şoför Soyadı";
            // 
            // tssoyad_txt
            // 
            this.tssoyad_txt.Location = new System.Drawing.Point(725, 86);
            this.tssoyad_txt.Name = "tssoyad_txt";
            this.tssoyad_txt.Size = new System.Drawing.Size(265, 20);
            // 
            // label22
            // 
            this.label22.Location = new System.Drawing.Point(620, 110);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(100, 20);
            this.label22.Text = "Şoför TC";
            // 
            // tstc_txt
            // 
            this.tstc_txt.Location = new System.Drawing.Point(725, 108);
            this.tstc_txt.Name = "tstc_txt";
            this.tstc_txt.Size = new System.Drawing.Size(265, 20);
            // 
            // label23
            // 
            this.label23.Location = new System.Drawing.Point(620, 132);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(100, 20);
            this.label23.Text = "Araç Plakası";
            // 
            // taplaka_txt
            // 
            this.taplaka_txt.Location = new System.Drawing.Point(725, 130);
            this.taplaka_txt.Name = "taplaka_txt";
            this.taplaka_txt.Size = new System.Drawing.Size(265, 20);
            // 
            // label24
            // 
            this.label24.Location = new System.Drawing.Point(620, 154);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(100, 20);
            this.label24.Text = "Dorse Plakası";
            // 
            // tdplaka_txt
            // 
            this.tdplaka_txt.Location = new System.Drawing.Point(725, 152);
            this.tdplaka_txt.Name = "tdplaka_txt";
            this.tdplaka_txt.Size = new System.Drawing.Size(265, 20);
            // 
            // tasiyiciekle_btn
            // 
            this.tasiyiciekle_btn.Location = new System.Drawing.Point(725, 176);
            this.tasiyiciekle_btn.Name = "tasiyiciekle_btn";
            this.tasiyiciekle_btn.Size = new System.Drawing.Size(130, 22);
            this.tasiyiciekle_btn.Text = "Taşıyıcı Ekle";
            this.tasiyiciekle_btn.Click += new System.EventHandler(this.tasiyiciekle_btn_Click);
            // 
            // tasiyicisil_btn
            // 
            this.tasiyicisil_btn.Location = new System.Drawing.Point(860, 176);
            this.tasiyicisil_btn.Name = "tasiyicisil_btn";
            this.tasiyicisil_btn.Size = new System.Drawing.Size(130, 22);
            this.tasiyicisil_btn.Text = "Taşıyıcı Sil";
            this.tasiyicisil_btn.Click += new System.EventHandler(this.tasiyicisil_btn_Click);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.button1);
            this.panel1.Controls.Add(this.fatura_bildir_btn);
            this.panel1.Controls.Add(this.button5);
            this.panel1.Location = new System.Drawing.Point(10, 700);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1000, 35);
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(0, 0);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(115, 32);
            this.button1.Text = "Önizleme";
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // fatura_bildir_btn
            // 
            this.fatura_bildir_btn.Location = new System.Drawing.Point(120, 0);
            this.fatura_bildir_btn.Name = "fatura_bildir_btn";
            this.fatura_bildir_btn.Size = new System.Drawing.Size(115, 32);
            this.fatura_bildir_btn.Text = "İrsaliye Bildir";
            this.fatura_bildir_btn.Click += new System.EventHandler(this.fatura_bildir_btn_Click);
            // 
            // button5
            // 
            this.button5.Location = new System.Drawing.Point(240, 0);
            this.button5.Name = "button5";
            this.button5.Size = new System.Drawing.Size(115, 32);
            this.button5.Text = "Kapat (F11)";
            this.button5.Click += new System.EventHandler(this.button5_Click);
            // 
            // Sendirsaliye
            // 
            this.ClientSize = new System.Drawing.Size(1020, 740);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.dt_gv);
            this.Controls.Add(this.tasiyici_gb);
            this.Controls.Add(this.panel1);
            this.Name = "Sendirsaliye";
            this.Text = "E-İrsaliye Gönderim";
            this.Load += new System.EventHandler(this.Sendirsaliye_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Sendirsaliye_KeyDown);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dt_gv)).EndInit();
            this.tasiyici_gb.ResumeLayout(false);
            this.tasiyici_gb.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tasiyici_dg)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox target_tcvkn_txt;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox unvan_txt;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox vergi_d_txt;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox eposta_txt;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox telefon_nu_txt;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox adres_txt;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.TextBox ilce_txt;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.TextBox sehir_txt;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.TextBox postakodu_txt;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.ComboBox urn_cb;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Label label12;
        public System.Windows.Forms.TextBox textBox2;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.TextBox irsaliyeno_txt;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.DateTimePicker dateTimePicker1;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.ComboBox senaryo_cb;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.ComboBox tip_cb;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.TextBox satir_1;
        private System.Windows.Forms.TextBox satir_2;
        private System.Windows.Forms.TextBox satir_3;
        private System.Windows.Forms.DataGridView dt_gv;
        private System.Windows.Forms.GroupBox tasiyici_gb;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.TextBox tasiyiciara_txt;
        private System.Windows.Forms.DataGridView tasiyici_dg;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.TextBox tunvan_txt;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.TextBox tvno_txt;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.TextBox tsad_txt;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.TextBox tssoyad_txt;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.TextBox tstc_txt;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.TextBox taplaka_txt;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.TextBox tdplaka_txt;
        private System.Windows.Forms.Button tasiyiciekle_btn;
        private System.Windows.Forms.Button tasiyicisil_btn;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Button fatura_bildir_btn;
        private System.Windows.Forms.Button button5;
    }
}
