namespace renratia
{
    partial class Sendmustahsil
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.dateTimePicker1 = new System.Windows.Forms.DateTimePicker();
            this.button2 = new System.Windows.Forms.Button();
            this.tekrar_bildir_btn = new System.Windows.Forms.Button();
            this.button5 = new System.Windows.Forms.Button();
            this.radtumu = new System.Windows.Forms.RadioButton();
            this.radyapil = new System.Windows.Forms.RadioButton();
            this.radyapilma = new System.Windows.Forms.RadioButton();
            this.button1 = new System.Windows.Forms.Button();
            this.senaryo_cb = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.label = new System.Windows.Forms.Label();
            this.textBox3 = new System.Windows.Forms.TextBox();
            this.textBox10 = new System.Windows.Forms.TextBox();
            this.fatura_bildir_btn = new System.Windows.Forms.Button();
            this.fatura_no_txt = new System.Windows.Forms.TextBox();
            this.label14 = new System.Windows.Forms.Label();
            this.satir_3 = new System.Windows.Forms.TextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.gonderim_sekli_cb = new System.Windows.Forms.ComboBox();
            this.urn_cb = new System.Windows.Forms.ComboBox();
            this.unvan_txt = new System.Windows.Forms.TextBox();
            this.tcvkn_txt = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.target_tcvkn_txt = new System.Windows.Forms.TextBox();
            this.eposta_txt = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.vergi_d_txt = new System.Windows.Forms.TextBox();
            this.adres_txt = new System.Windows.Forms.TextBox();
            this.vergi_dairesi_txt = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.telefon_nu_txt = new System.Windows.Forms.TextBox();
            this.labelurn = new System.Windows.Forms.Label();
            this.fax_txt = new System.Windows.Forms.TextBox();
            this.label13 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.komisyon_txt = new System.Windows.Forms.TextBox();
            this.komkdv_txt = new System.Windows.Forms.TextBox();
            this.label21 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.genel_toplam_txt = new System.Windows.Forms.TextBox();
            this.mera_txt = new System.Windows.Forms.TextBox();
            this.label20 = new System.Windows.Forms.Label();
            this.label18 = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.kalan_txt = new System.Windows.Forms.TextBox();
            this.label19 = new System.Windows.Forms.Label();
            this.sgk_txt = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.borsa_txt = new System.Windows.Forms.TextBox();
            this.stopaj_txt = new System.Windows.Forms.TextBox();
            this.panel5 = new System.Windows.Forms.Panel();
            this.label22 = new System.Windows.Forms.Label();
            this.ETTN_txt = new System.Windows.Forms.TextBox();
            this.dt_gv = new System.Windows.Forms.DataGridView();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.toptutar_txt = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.kayitsayi_txt = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dt_gv)).BeginInit();
            this.groupBox3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.dateTimePicker1);
            this.groupBox1.Controls.Add(this.button2);
            this.groupBox1.Controls.Add(this.tekrar_bildir_btn);
            this.groupBox1.Controls.Add(this.button5);
            this.groupBox1.Controls.Add(this.radtumu);
            this.groupBox1.Controls.Add(this.radyapil);
            this.groupBox1.Controls.Add(this.radyapilma);
            this.groupBox1.Controls.Add(this.button1);
            this.groupBox1.Controls.Add(this.senaryo_cb);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.label12);
            this.groupBox1.Controls.Add(this.label);
            this.groupBox1.Controls.Add(this.textBox3);
            this.groupBox1.Controls.Add(this.textBox10);
            this.groupBox1.Controls.Add(this.fatura_bildir_btn);
            this.groupBox1.Controls.Add(this.fatura_no_txt);
            this.groupBox1.Controls.Add(this.label14);
            this.groupBox1.Location = new System.Drawing.Point(0, 527);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(1007, 61);
            this.groupBox1.TabIndex = 13;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Fatura";
            this.groupBox1.Enter += new System.EventHandler(this.groupBox1_Enter);
            // 
            // dateTimePicker1
            // 
            this.dateTimePicker1.Location = new System.Drawing.Point(289, 32);
            this.dateTimePicker1.Name = "dateTimePicker1";
            this.dateTimePicker1.Size = new System.Drawing.Size(128, 20);
            this.dateTimePicker1.TabIndex = 29;
            // 
            // button2
            // 
            this.button2.Location = new System.Drawing.Point(862, 8);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(68, 47);
            this.button2.TabIndex = 28;
            this.button2.Text = "Müstahsil İptal";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new System.EventHandler(this.button2_Click_2);
            // 
            // tekrar_bildir_btn
            // 
            this.tekrar_bildir_btn.Enabled = false;
            this.tekrar_bildir_btn.Location = new System.Drawing.Point(784, 7);
            this.tekrar_bildir_btn.Name = "tekrar_bildir_btn";
            this.tekrar_bildir_btn.Size = new System.Drawing.Size(71, 48);
            this.tekrar_bildir_btn.TabIndex = 27;
            this.tekrar_bildir_btn.Text = "Tekrar Bildir";
            this.tekrar_bildir_btn.UseVisualStyleBackColor = true;
            this.tekrar_bildir_btn.Click += new System.EventHandler(this.button2_Click_1);
            // 
            // button5
            // 
            this.button5.Location = new System.Drawing.Point(935, 8);
            this.button5.Name = "button5";
            this.button5.Size = new System.Drawing.Size(65, 47);
            this.button5.TabIndex = 1;
            this.button5.Text = "Kapat-F11";
            this.button5.UseVisualStyleBackColor = true;
            this.button5.Click += new System.EventHandler(this.button5_Click_1);
            this.button5.KeyDown += new System.Windows.Forms.KeyEventHandler(this.button5_KeyDown);
            // 
            // radtumu
            // 
            this.radtumu.AutoSize = true;
            this.radtumu.Location = new System.Drawing.Point(569, 30);
            this.radtumu.Name = "radtumu";
            this.radtumu.Size = new System.Drawing.Size(52, 17);
            this.radtumu.TabIndex = 26;
            this.radtumu.TabStop = true;
            this.radtumu.Text = "Tümü";
            this.radtumu.UseVisualStyleBackColor = true;
            this.radtumu.CheckedChanged += new System.EventHandler(this.radtumu_CheckedChanged);
            // 
            // radyapil
            // 
            this.radyapil.AutoSize = true;
            this.radyapil.Location = new System.Drawing.Point(498, 30);
            this.radyapil.Name = "radyapil";
            this.radyapil.Size = new System.Drawing.Size(71, 17);
            this.radyapil.TabIndex = 25;
            this.radyapil.TabStop = true;
            this.radyapil.Text = "Yapılanlar";
            this.radyapil.UseVisualStyleBackColor = true;
            this.radyapil.CheckedChanged += new System.EventHandler(this.radyapil_CheckedChanged);
            // 
            // radyapilma
            // 
            this.radyapilma.AutoSize = true;
            this.radyapilma.Location = new System.Drawing.Point(497, 10);
            this.radyapilma.Name = "radyapilma";
            this.radyapilma.Size = new System.Drawing.Size(90, 17);
            this.radyapilma.TabIndex = 24;
            this.radyapilma.TabStop = true;
            this.radyapilma.Text = "Yapılmayanlar";
            this.radyapilma.UseVisualStyleBackColor = true;
            this.radyapilma.CheckedChanged += new System.EventHandler(this.radyapilma_CheckedChanged);
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(624, 7);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(67, 48);
            this.button1.TabIndex = 23;
            this.button1.Text = "Önizleme";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // senaryo_cb
            // 
            this.senaryo_cb.FormattingEnabled = true;
            this.senaryo_cb.Items.AddRange(new object[] {
            "EARSIVFATURA",
            "TEMELFATURA",
            "TICARIFATURA",
            "EARSIVBELGE"});
            this.senaryo_cb.Location = new System.Drawing.Point(163, 32);
            this.senaryo_cb.Name = "senaryo_cb";
            this.senaryo_cb.Size = new System.Drawing.Size(119, 21);
            this.senaryo_cb.TabIndex = 21;
            this.senaryo_cb.Text = "EARSIVBELGE";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(308, 9);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(89, 13);
            this.label3.TabIndex = 18;
            this.label3.Text = "Düzenleme Tarihi";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(429, 8);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(56, 13);
            this.label12.TabIndex = 19;
            this.label12.Text = "Düz. Saati";
            // 
            // label
            // 
            this.label.AutoSize = true;
            this.label.Location = new System.Drawing.Point(192, 9);
            this.label.Name = "label";
            this.label.Size = new System.Drawing.Size(66, 13);
            this.label.TabIndex = 20;
            this.label.Text = "Senaryo Tipi";
            this.label.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // textBox3
            // 
            this.textBox3.Location = new System.Drawing.Point(424, 32);
            this.textBox3.Name = "textBox3";
            this.textBox3.Size = new System.Drawing.Size(66, 20);
            this.textBox3.TabIndex = 17;
            // 
            // textBox10
            // 
            this.textBox10.Location = new System.Drawing.Point(277, 7);
            this.textBox10.Name = "textBox10";
            this.textBox10.Size = new System.Drawing.Size(42, 20);
            this.textBox10.TabIndex = 14;
            this.textBox10.Visible = false;
            // 
            // fatura_bildir_btn
            // 
            this.fatura_bildir_btn.Location = new System.Drawing.Point(696, 7);
            this.fatura_bildir_btn.Name = "fatura_bildir_btn";
            this.fatura_bildir_btn.Size = new System.Drawing.Size(81, 48);
            this.fatura_bildir_btn.TabIndex = 20;
            this.fatura_bildir_btn.Text = "Müstahsil Bildir";
            this.fatura_bildir_btn.UseVisualStyleBackColor = true;
            this.fatura_bildir_btn.Click += new System.EventHandler(this.fatura_bildir_btn_Click_2);
            // 
            // fatura_no_txt
            // 
            this.fatura_no_txt.Location = new System.Drawing.Point(3, 32);
            this.fatura_no_txt.Name = "fatura_no_txt";
            this.fatura_no_txt.Size = new System.Drawing.Size(152, 20);
            this.fatura_no_txt.TabIndex = 16;
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(55, 9);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(54, 13);
            this.label14.TabIndex = 13;
            this.label14.Text = "Fatura No";
            // 
            // satir_3
            // 
            this.satir_3.Location = new System.Drawing.Point(404, 12);
            this.satir_3.Name = "satir_3";
            this.satir_3.Size = new System.Drawing.Size(327, 20);
            this.satir_3.TabIndex = 1;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(340, 12);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(50, 13);
            this.label11.TabIndex = 0;
            this.label11.Text = "Açıklama";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.gonderim_sekli_cb);
            this.groupBox2.Controls.Add(this.urn_cb);
            this.groupBox2.Controls.Add(this.unvan_txt);
            this.groupBox2.Controls.Add(this.tcvkn_txt);
            this.groupBox2.Controls.Add(this.label8);
            this.groupBox2.Controls.Add(this.target_tcvkn_txt);
            this.groupBox2.Controls.Add(this.eposta_txt);
            this.groupBox2.Controls.Add(this.label6);
            this.groupBox2.Controls.Add(this.vergi_d_txt);
            this.groupBox2.Controls.Add(this.adres_txt);
            this.groupBox2.Controls.Add(this.vergi_dairesi_txt);
            this.groupBox2.Controls.Add(this.label9);
            this.groupBox2.Controls.Add(this.telefon_nu_txt);
            this.groupBox2.Controls.Add(this.labelurn);
            this.groupBox2.Controls.Add(this.fax_txt);
            this.groupBox2.Controls.Add(this.label13);
            this.groupBox2.Controls.Add(this.label10);
            this.groupBox2.Controls.Add(this.label7);
            this.groupBox2.Location = new System.Drawing.Point(6, 588);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(1003, 98);
            this.groupBox2.TabIndex = 28;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Müstahsil Bilgileri";
            // 
            // gonderim_sekli_cb
            // 
            this.gonderim_sekli_cb.FormattingEnabled = true;
            this.gonderim_sekli_cb.Items.AddRange(new object[] {
            "ELEKTRONIK",
            "KAGIT"});
            this.gonderim_sekli_cb.Location = new System.Drawing.Point(808, 68);
            this.gonderim_sekli_cb.Name = "gonderim_sekli_cb";
            this.gonderim_sekli_cb.Size = new System.Drawing.Size(124, 21);
            this.gonderim_sekli_cb.TabIndex = 14;
            // 
            // urn_cb
            // 
            this.urn_cb.FormattingEnabled = true;
            this.urn_cb.Location = new System.Drawing.Point(16, 69);
            this.urn_cb.Name = "urn_cb";
            this.urn_cb.Size = new System.Drawing.Size(320, 21);
            this.urn_cb.TabIndex = 13;
            // 
            // unvan_txt
            // 
            this.unvan_txt.Location = new System.Drawing.Point(16, 25);
            this.unvan_txt.Name = "unvan_txt";
            this.unvan_txt.ReadOnly = true;
            this.unvan_txt.Size = new System.Drawing.Size(317, 20);
            this.unvan_txt.TabIndex = 9;
            // 
            // tcvkn_txt
            // 
            this.tcvkn_txt.AutoSize = true;
            this.tcvkn_txt.Location = new System.Drawing.Point(368, 7);
            this.tcvkn_txt.Name = "tcvkn_txt";
            this.tcvkn_txt.Size = new System.Drawing.Size(63, 13);
            this.tcvkn_txt.TabIndex = 8;
            this.tcvkn_txt.Text = "TC-VKN No";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(124, 7);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(39, 13);
            this.label8.TabIndex = 8;
            this.label8.Text = "Ünvan";
            // 
            // target_tcvkn_txt
            // 
            this.target_tcvkn_txt.Location = new System.Drawing.Point(344, 25);
            this.target_tcvkn_txt.Name = "target_tcvkn_txt";
            this.target_tcvkn_txt.ReadOnly = true;
            this.target_tcvkn_txt.Size = new System.Drawing.Size(127, 20);
            this.target_tcvkn_txt.TabIndex = 9;
            // 
            // eposta_txt
            // 
            this.eposta_txt.Location = new System.Drawing.Point(495, 25);
            this.eposta_txt.Name = "eposta_txt";
            this.eposta_txt.ReadOnly = true;
            this.eposta_txt.Size = new System.Drawing.Size(163, 20);
            this.eposta_txt.TabIndex = 9;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(554, 7);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(44, 13);
            this.label6.TabIndex = 12;
            this.label6.Text = "E-Posta";
            // 
            // vergi_d_txt
            // 
            this.vergi_d_txt.Location = new System.Drawing.Point(664, 25);
            this.vergi_d_txt.Name = "vergi_d_txt";
            this.vergi_d_txt.ReadOnly = true;
            this.vergi_d_txt.Size = new System.Drawing.Size(127, 20);
            this.vergi_d_txt.TabIndex = 9;
            // 
            // adres_txt
            // 
            this.adres_txt.Location = new System.Drawing.Point(343, 69);
            this.adres_txt.Name = "adres_txt";
            this.adres_txt.ReadOnly = true;
            this.adres_txt.Size = new System.Drawing.Size(317, 20);
            this.adres_txt.TabIndex = 9;
            // 
            // vergi_dairesi_txt
            // 
            this.vergi_dairesi_txt.AutoSize = true;
            this.vergi_dairesi_txt.Location = new System.Drawing.Point(709, 7);
            this.vergi_dairesi_txt.Name = "vergi_dairesi_txt";
            this.vergi_dairesi_txt.Size = new System.Drawing.Size(66, 13);
            this.vergi_dairesi_txt.TabIndex = 12;
            this.vergi_dairesi_txt.Text = "Vergi Dairesi";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(368, 48);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(34, 13);
            this.label9.TabIndex = 12;
            this.label9.Text = "Adres";
            // 
            // telefon_nu_txt
            // 
            this.telefon_nu_txt.Location = new System.Drawing.Point(666, 69);
            this.telefon_nu_txt.Name = "telefon_nu_txt";
            this.telefon_nu_txt.ReadOnly = true;
            this.telefon_nu_txt.Size = new System.Drawing.Size(127, 20);
            this.telefon_nu_txt.TabIndex = 9;
            // 
            // labelurn
            // 
            this.labelurn.AutoSize = true;
            this.labelurn.Location = new System.Drawing.Point(105, 52);
            this.labelurn.Name = "labelurn";
            this.labelurn.Size = new System.Drawing.Size(61, 13);
            this.labelurn.TabIndex = 12;
            this.labelurn.Text = "URN Adres";
            // 
            // fax_txt
            // 
            this.fax_txt.Location = new System.Drawing.Point(808, 25);
            this.fax_txt.Name = "fax_txt";
            this.fax_txt.ReadOnly = true;
            this.fax_txt.Size = new System.Drawing.Size(124, 20);
            this.fax_txt.TabIndex = 9;
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(847, 51);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(52, 13);
            this.label13.TabIndex = 12;
            this.label13.Text = "Gönderim";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(726, 52);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(43, 13);
            this.label10.TabIndex = 12;
            this.label10.Text = "Telefon";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(848, 7);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(30, 13);
            this.label7.TabIndex = 12;
            this.label7.Text = "Faks";
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.komisyon_txt);
            this.panel2.Controls.Add(this.komkdv_txt);
            this.panel2.Controls.Add(this.label21);
            this.panel2.Controls.Add(this.label4);
            this.panel2.Controls.Add(this.label16);
            this.panel2.Controls.Add(this.genel_toplam_txt);
            this.panel2.Controls.Add(this.mera_txt);
            this.panel2.Controls.Add(this.label20);
            this.panel2.Controls.Add(this.label18);
            this.panel2.Controls.Add(this.label17);
            this.panel2.Controls.Add(this.kalan_txt);
            this.panel2.Controls.Add(this.label19);
            this.panel2.Controls.Add(this.sgk_txt);
            this.panel2.Controls.Add(this.label5);
            this.panel2.Controls.Add(this.borsa_txt);
            this.panel2.Controls.Add(this.stopaj_txt);
            this.panel2.Location = new System.Drawing.Point(6, 432);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(1003, 50);
            this.panel2.TabIndex = 42;
            // 
            // komisyon_txt
            // 
            this.komisyon_txt.Location = new System.Drawing.Point(558, 21);
            this.komisyon_txt.Name = "komisyon_txt";
            this.komisyon_txt.ReadOnly = true;
            this.komisyon_txt.Size = new System.Drawing.Size(80, 20);
            this.komisyon_txt.TabIndex = 37;
            // 
            // komkdv_txt
            // 
            this.komkdv_txt.Location = new System.Drawing.Point(661, 20);
            this.komkdv_txt.Name = "komkdv_txt";
            this.komkdv_txt.ReadOnly = true;
            this.komkdv_txt.Size = new System.Drawing.Size(80, 20);
            this.komkdv_txt.TabIndex = 36;
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.label21.Location = new System.Drawing.Point(671, 1);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(60, 13);
            this.label21.TabIndex = 35;
            this.label21.Text = "Komis. Kdv";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.label4.Location = new System.Drawing.Point(568, 1);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(59, 13);
            this.label4.TabIndex = 34;
            this.label4.Text = "Komis.Kes.";
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.label16.Location = new System.Drawing.Point(21, 1);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(73, 13);
            this.label16.TabIndex = 19;
            this.label16.Text = "Genel Toplam";
            // 
            // genel_toplam_txt
            // 
            this.genel_toplam_txt.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.genel_toplam_txt.Location = new System.Drawing.Point(16, 21);
            this.genel_toplam_txt.Name = "genel_toplam_txt";
            this.genel_toplam_txt.ReadOnly = true;
            this.genel_toplam_txt.Size = new System.Drawing.Size(86, 20);
            this.genel_toplam_txt.TabIndex = 17;
            // 
            // mera_txt
            // 
            this.mera_txt.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.mera_txt.Location = new System.Drawing.Point(127, 21);
            this.mera_txt.Name = "mera_txt";
            this.mera_txt.ReadOnly = true;
            this.mera_txt.Size = new System.Drawing.Size(80, 20);
            this.mera_txt.TabIndex = 24;
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.label20.Location = new System.Drawing.Point(783, 1);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(70, 13);
            this.label20.TabIndex = 27;
            this.label20.Text = "Toplam Tutar";
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.label18.Location = new System.Drawing.Point(345, 1);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(74, 13);
            this.label18.TabIndex = 23;
            this.label18.Text = "Bağ/Sgk.Kes.";
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.label17.Location = new System.Drawing.Point(460, 1);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(76, 13);
            this.label17.TabIndex = 23;
            this.label17.Text = "Tic.Borsa Kes.";
            // 
            // kalan_txt
            // 
            this.kalan_txt.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.kalan_txt.ForeColor = System.Drawing.Color.Lime;
            this.kalan_txt.Location = new System.Drawing.Point(777, 21);
            this.kalan_txt.Name = "kalan_txt";
            this.kalan_txt.ReadOnly = true;
            this.kalan_txt.Size = new System.Drawing.Size(86, 20);
            this.kalan_txt.TabIndex = 14;
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.label19.Location = new System.Drawing.Point(139, 1);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(55, 13);
            this.label19.TabIndex = 25;
            this.label19.Text = "Mera Kes.";
            // 
            // sgk_txt
            // 
            this.sgk_txt.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.sgk_txt.Location = new System.Drawing.Point(343, 21);
            this.sgk_txt.Name = "sgk_txt";
            this.sgk_txt.ReadOnly = true;
            this.sgk_txt.Size = new System.Drawing.Size(80, 20);
            this.sgk_txt.TabIndex = 21;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.label5.Location = new System.Drawing.Point(232, 1);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(82, 13);
            this.label5.TabIndex = 19;
            this.label5.Text = "G.V.Stopaj Kes.";
            // 
            // borsa_txt
            // 
            this.borsa_txt.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.borsa_txt.Location = new System.Drawing.Point(458, 21);
            this.borsa_txt.Name = "borsa_txt";
            this.borsa_txt.ReadOnly = true;
            this.borsa_txt.Size = new System.Drawing.Size(80, 20);
            this.borsa_txt.TabIndex = 22;
            // 
            // stopaj_txt
            // 
            this.stopaj_txt.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.stopaj_txt.Location = new System.Drawing.Point(233, 21);
            this.stopaj_txt.Name = "stopaj_txt";
            this.stopaj_txt.ReadOnly = true;
            this.stopaj_txt.Size = new System.Drawing.Size(80, 20);
            this.stopaj_txt.TabIndex = 17;
            // 
            // panel5
            // 
            this.panel5.Controls.Add(this.label22);
            this.panel5.Controls.Add(this.ETTN_txt);
            this.panel5.Controls.Add(this.satir_3);
            this.panel5.Controls.Add(this.label11);
            this.panel5.Location = new System.Drawing.Point(6, 484);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(1003, 40);
            this.panel5.TabIndex = 45;
            this.panel5.Paint += new System.Windows.Forms.PaintEventHandler(this.panel5_Paint_1);
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Location = new System.Drawing.Point(12, 12);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(36, 13);
            this.label22.TabIndex = 4;
            this.label22.Text = "ETTN";
            // 
            // ETTN_txt
            // 
            this.ETTN_txt.Location = new System.Drawing.Point(61, 12);
            this.ETTN_txt.Name = "ETTN_txt";
            this.ETTN_txt.Size = new System.Drawing.Size(247, 20);
            this.ETTN_txt.TabIndex = 2;
            // 
            // dt_gv
            // 
            this.dt_gv.AllowUserToAddRows = false;
            this.dt_gv.AllowUserToDeleteRows = false;
            this.dt_gv.BackgroundColor = System.Drawing.Color.Gainsboro;
            this.dt_gv.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dt_gv.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.SingleHorizontal;
            this.dt_gv.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.InactiveCaption;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dt_gv.DefaultCellStyle = dataGridViewCellStyle1;
            this.dt_gv.Dock = System.Windows.Forms.DockStyle.Top;
            this.dt_gv.Location = new System.Drawing.Point(0, 0);
            this.dt_gv.Name = "dt_gv";
            this.dt_gv.ReadOnly = true;
            this.dt_gv.RowHeadersVisible = false;
            // Mono does not size the rows to the 12 pt cell font as .NET does, and draws no text in a row too low for it
            this.dt_gv.RowTemplate.Height = 29;
            this.dt_gv.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dt_gv.Size = new System.Drawing.Size(1005, 382);
            this.dt_gv.TabIndex = 41;
            this.dt_gv.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dt_gv_CellContentClick_1);
            this.dt_gv.DoubleClick += new System.EventHandler(this.dt_gv_DoubleClick);
            this.dt_gv.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dt_gv_KeyDown);
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.toptutar_txt);
            this.groupBox3.Controls.Add(this.label2);
            this.groupBox3.Controls.Add(this.kayitsayi_txt);
            this.groupBox3.Controls.Add(this.label1);
            this.groupBox3.Location = new System.Drawing.Point(6, 385);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(1003, 42);
            this.groupBox3.TabIndex = 46;
            this.groupBox3.TabStop = false;
            // 
            // toptutar_txt
            // 
            this.toptutar_txt.BackColor = System.Drawing.SystemColors.Control;
            this.toptutar_txt.Location = new System.Drawing.Point(781, 16);
            this.toptutar_txt.Name = "toptutar_txt";
            this.toptutar_txt.ReadOnly = true;
            this.toptutar_txt.Size = new System.Drawing.Size(97, 20);
            this.toptutar_txt.TabIndex = 3;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(699, 16);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(70, 13);
            this.label2.TabIndex = 2;
            this.label2.Text = "Toplam Tutar";
            // 
            // kayitsayi_txt
            // 
            this.kayitsayi_txt.BackColor = System.Drawing.SystemColors.Control;
            this.kayitsayi_txt.Location = new System.Drawing.Point(77, 14);
            this.kayitsayi_txt.Name = "kayitsayi_txt";
            this.kayitsayi_txt.ReadOnly = true;
            this.kayitsayi_txt.Size = new System.Drawing.Size(89, 20);
            this.kayitsayi_txt.TabIndex = 1;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(13, 16);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(60, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Kayıt Sayısı";
            // 
            // dataGridView1
            // 
            this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView1.Location = new System.Drawing.Point(971, 402);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.Size = new System.Drawing.Size(24, 19);
            this.dataGridView1.TabIndex = 47;
            this.dataGridView1.Visible = false;
            // 
            // Sendmustahsil
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.ClientSize = new System.Drawing.Size(1005, 701);
            this.Controls.Add(this.dataGridView1);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel5);
            this.Controls.Add(this.dt_gv);
            this.KeyPreview = true;
            this.Name = "Sendmustahsil";
            this.Text = "Sendmustahsil";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.Sendmustahsil_Load_1);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Sendmustahsil_KeyDown);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.panel5.ResumeLayout(false);
            this.panel5.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dt_gv)).EndInit();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.ComboBox senaryo_cb;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label;
        private System.Windows.Forms.TextBox textBox3;
        private System.Windows.Forms.TextBox textBox10;
        private System.Windows.Forms.Button fatura_bildir_btn;
        private System.Windows.Forms.TextBox fatura_no_txt;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Button button5;
        private System.Windows.Forms.TextBox satir_3;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.ComboBox gonderim_sekli_cb;
        private System.Windows.Forms.ComboBox urn_cb;
        private System.Windows.Forms.TextBox unvan_txt;
        private System.Windows.Forms.Label tcvkn_txt;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.TextBox target_tcvkn_txt;
        private System.Windows.Forms.TextBox eposta_txt;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox vergi_d_txt;
        private System.Windows.Forms.TextBox adres_txt;
        private System.Windows.Forms.Label vergi_dairesi_txt;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.TextBox telefon_nu_txt;
        private System.Windows.Forms.Label labelurn;
        private System.Windows.Forms.TextBox fax_txt;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.TextBox genel_toplam_txt;
        private System.Windows.Forms.TextBox mera_txt;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.TextBox kalan_txt;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.TextBox sgk_txt;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox borsa_txt;
        private System.Windows.Forms.TextBox stopaj_txt;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.DataGridView dt_gv;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.TextBox ETTN_txt;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.RadioButton radyapil;
        private System.Windows.Forms.RadioButton radyapilma;
        private System.Windows.Forms.RadioButton radtumu;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.TextBox kayitsayi_txt;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox toptutar_txt;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.DataGridView dataGridView1;
        private System.Windows.Forms.Button tekrar_bildir_btn;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.DateTimePicker dateTimePicker1;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.TextBox komkdv_txt;
        private System.Windows.Forms.TextBox komisyon_txt;
    }
}
