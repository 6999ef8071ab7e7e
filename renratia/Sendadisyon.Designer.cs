namespace renratia
{
    partial class Sendadisyon
    {
        /// <summary>
        /// sendInvoice'ınkilerle aynı denetimler: alıcı (groupBox1), adisyon (groupBox2), satırlar (dt_gv), not
        /// satırları (panel5), GİB kullanıcıları ve tevkifat listesi (panel4), toplamlar (panel2) ve düğmeler
        /// (panel3). Senaryo listesinde EARSIVBELGE 8. ve 9. sıradadır: Load, ilk öğeyi kayıtlı alıcıda silip
        /// silmeden her iki durumda da 8. öğede biter; belge tipinin 8. öğesi e-Adisyon, 3. öğesi tevkifattır.
        /// </summary>
        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.tcvkn_txt = new System.Windows.Forms.Label();
            this.target_tcvkn_txt = new System.Windows.Forms.TextBox();
            this.label = new System.Windows.Forms.Label();
            this.unvan_txt = new System.Windows.Forms.TextBox();
            this.vergi_dairesi_txt = new System.Windows.Forms.Label();
            this.vergi_d_txt = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.eposta_txt = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.telefon_nu_txt = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.fax_txt = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.adres_txt = new System.Windows.Forms.TextBox();
            this.labelurn = new System.Windows.Forms.Label();
            this.urn_cb = new System.Windows.Forms.ComboBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.label12 = new System.Windows.Forms.Label();
            this.fatura_no_txt = new System.Windows.Forms.TextBox();
            this.label13 = new System.Windows.Forms.Label();
            this.dateTimePicker1 = new System.Windows.Forms.DateTimePicker();
            this.label14 = new System.Windows.Forms.Label();
            this.textBox3 = new System.Windows.Forms.TextBox();
            this.label29 = new System.Windows.Forms.Label();
            this.dateTimePicker2 = new System.Windows.Forms.DateTimePicker();
            this.label15 = new System.Windows.Forms.Label();
            this.irsaliyeno_txt = new System.Windows.Forms.TextBox();
            this.label21 = new System.Windows.Forms.Label();
            this.dateTimePicker3 = new System.Windows.Forms.DateTimePicker();
            this.label3 = new System.Windows.Forms.Label();
            this.senaryo_cb = new System.Windows.Forms.ComboBox();
            this.label22 = new System.Windows.Forms.Label();
            this.faturatip_cb = new System.Windows.Forms.ComboBox();
            this.label11 = new System.Windows.Forms.Label();
            this.gonderim_sekli_cb = new System.Windows.Forms.ComboBox();
            this.label23 = new System.Windows.Forms.Label();
            this.ist1_cb = new System.Windows.Forms.ComboBox();
            this.label24 = new System.Windows.Forms.Label();
            this.ist2_cb = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.textBox10 = new System.Windows.Forms.TextBox();
            this.irsaliyetarih_txt = new System.Windows.Forms.TextBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.dt_gv = new System.Windows.Forms.DataGridView();
            this.panel5 = new System.Windows.Forms.Panel();
            this.label25 = new System.Windows.Forms.Label();
            this.label26 = new System.Windows.Forms.Label();
            this.satir_1 = new System.Windows.Forms.TextBox();
            this.satir_2 = new System.Windows.Forms.TextBox();
            this.satir_3 = new System.Windows.Forms.TextBox();
            this.Satir_4 = new System.Windows.Forms.TextBox();
            this.Satir_5 = new System.Windows.Forms.TextBox();
            this.Satir_6 = new System.Windows.Forms.TextBox();
            this.label27 = new System.Windows.Forms.Label();
            this.panel4 = new System.Windows.Forms.Panel();
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.tvk_dg = new System.Windows.Forms.DataGridView();
            this.panel2 = new System.Windows.Forms.Panel();
            this.label10 = new System.Windows.Forms.Label();
            this.genel_toplam_txt = new System.Windows.Forms.TextBox();
            this.label20 = new System.Windows.Forms.Label();
            this.iskonto_toplami_txt = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.kdv_1_txt = new System.Windows.Forms.TextBox();
            this.label18 = new System.Windows.Forms.Label();
            this.kdv_8_txt = new System.Windows.Forms.TextBox();
            this.label19 = new System.Windows.Forms.Label();
            this.kdv_18_txt = new System.Windows.Forms.TextBox();
            this.otv_label = new System.Windows.Forms.Label();
            this.otv_textbox = new System.Windows.Forms.TextBox();
            this.label28 = new System.Windows.Forms.Label();
            this.beyan_txt = new System.Windows.Forms.TextBox();
            this.label17 = new System.Windows.Forms.Label();
            this.tvk_txt = new System.Windows.Forms.TextBox();
            this.label16 = new System.Windows.Forms.Label();
            this.toplam_tutar_txt = new System.Windows.Forms.TextBox();
            this.panel3 = new System.Windows.Forms.Panel();
            this.fatura_bildir_btn = new System.Windows.Forms.Button();
            this.button1 = new System.Windows.Forms.Button();
            this.button6 = new System.Windows.Forms.Button();
            this.pdf_button = new System.Windows.Forms.Button();
            this.sms_buton = new System.Windows.Forms.Button();
            this.button3 = new System.Windows.Forms.Button();
            this.tekgonder_btn = new System.Windows.Forms.Button();
            this.button4 = new System.Windows.Forms.Button();
            this.button2 = new System.Windows.Forms.Button();
            this.button5 = new System.Windows.Forms.Button();
            this.printDocument1 = new System.Drawing.Printing.PrintDocument();
            this.printPreviewDialog1 = new renratia.FisOnizleme();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dt_gv)).BeginInit();
            this.panel5.SuspendLayout();
            this.panel4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tvk_dg)).BeginInit();
            this.panel2.SuspendLayout();
            this.panel3.SuspendLayout();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(10, 5);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(600, 25);
            this.label1.Text = "E-ADİSYON GÖNDERİM İŞLEMİ";
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.tcvkn_txt);
            this.groupBox1.Controls.Add(this.target_tcvkn_txt);
            this.groupBox1.Controls.Add(this.label);
            this.groupBox1.Controls.Add(this.unvan_txt);
            this.groupBox1.Controls.Add(this.vergi_dairesi_txt);
            this.groupBox1.Controls.Add(this.vergi_d_txt);
            this.groupBox1.Controls.Add(this.label6);
            this.groupBox1.Controls.Add(this.eposta_txt);
            this.groupBox1.Controls.Add(this.label7);
            this.groupBox1.Controls.Add(this.telefon_nu_txt);
            this.groupBox1.Controls.Add(this.label8);
            this.groupBox1.Controls.Add(this.fax_txt);
            this.groupBox1.Controls.Add(this.label9);
            this.groupBox1.Controls.Add(this.adres_txt);
            this.groupBox1.Controls.Add(this.labelurn);
            this.groupBox1.Controls.Add(this.urn_cb);
            this.groupBox1.Location = new System.Drawing.Point(10, 35);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(500, 245);
            this.groupBox1.Text = "Alıcı";
            // 
            // tcvkn_txt
            // 
            this.tcvkn_txt.Location = new System.Drawing.Point(10, 24);
            this.tcvkn_txt.Name = "tcvkn_txt";
            this.tcvkn_txt.Size = new System.Drawing.Size(110, 20);
            this.tcvkn_txt.Text = "TC / VKN";
            // 
            // target_tcvkn_txt
            // 
            this.target_tcvkn_txt.Location = new System.Drawing.Point(125, 22);
            this.target_tcvkn_txt.Name = "target_tcvkn_txt";
            this.target_tcvkn_txt.Size = new System.Drawing.Size(200, 22);
            this.target_tcvkn_txt.ReadOnly = true;
            // 
            // label
            // 
            this.label.Location = new System.Drawing.Point(10, 52);
            this.label.Name = "label";
            this.label.Size = new System.Drawing.Size(110, 20);
            this.label.Text = "Unvan";
            // 
            // unvan_txt
            // 
            this.unvan_txt.Location = new System.Drawing.Point(125, 50);
            this.unvan_txt.Name = "unvan_txt";
            this.unvan_txt.Size = new System.Drawing.Size(360, 22);
            this.unvan_txt.ReadOnly = true;
            // 
            // vergi_dairesi_txt
            // 
            this.vergi_dairesi_txt.Location = new System.Drawing.Point(10, 80);
            this.vergi_dairesi_txt.Name = "vergi_dairesi_txt";
            this.vergi_dairesi_txt.Size = new System.Drawing.Size(110, 20);
            this.vergi_dairesi_txt.Text = "Vergi Dairesi";
            // 
            // vergi_d_txt
            // 
            this.vergi_d_txt.Location = new System.Drawing.Point(125, 78);
            this.vergi_d_txt.Name = "vergi_d_txt";
            this.vergi_d_txt.Size = new System.Drawing.Size(200, 22);
            // 
            // label6
            // 
            this.label6.Location = new System.Drawing.Point(10, 108);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(110, 20);
            this.label6.Text = "E-Posta";
            // 
            // eposta_txt
            // 
            this.eposta_txt.Location = new System.Drawing.Point(125, 106);
            this.eposta_txt.Name = "eposta_txt";
            this.eposta_txt.Size = new System.Drawing.Size(360, 22);
            this.eposta_txt.ReadOnly = true;
            // 
            // label7
            // 
            this.label7.Location = new System.Drawing.Point(10, 136);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(110, 20);
            this.label7.Text = "Telefon";
            // 
            // telefon_nu_txt
            // 
            this.telefon_nu_txt.Location = new System.Drawing.Point(125, 134);
            this.telefon_nu_txt.Name = "telefon_nu_txt";
            this.telefon_nu_txt.Size = new System.Drawing.Size(200, 22);
            // 
            // label8
            // 
            this.label8.Location = new System.Drawing.Point(10, 164);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(110, 20);
            this.label8.Text = "Faks";
            // 
            // fax_txt
            // 
            this.fax_txt.Location = new System.Drawing.Point(125, 162);
            this.fax_txt.Name = "fax_txt";
            this.fax_txt.Size = new System.Drawing.Size(200, 22);
            // 
            // label9
            // 
            this.label9.Location = new System.Drawing.Point(10, 192);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(110, 20);
            this.label9.Text = "Adres";
            // 
            // adres_txt
            // 
            this.adres_txt.Location = new System.Drawing.Point(125, 190);
            this.adres_txt.Name = "adres_txt";
            this.adres_txt.Size = new System.Drawing.Size(360, 22);
            // 
            // labelurn
            // 
            this.labelurn.Location = new System.Drawing.Point(10, 220);
            this.labelurn.Name = "labelurn";
            this.labelurn.Size = new System.Drawing.Size(110, 20);
            this.labelurn.Text = "Etiket (PK)";
            // 
            // urn_cb
            // 
            this.urn_cb.Location = new System.Drawing.Point(125, 218);
            this.urn_cb.Name = "urn_cb";
            this.urn_cb.Size = new System.Drawing.Size(360, 22);
            this.urn_cb.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.label12);
            this.groupBox2.Controls.Add(this.fatura_no_txt);
            this.groupBox2.Controls.Add(this.label13);
            this.groupBox2.Controls.Add(this.dateTimePicker1);
            this.groupBox2.Controls.Add(this.label14);
            this.groupBox2.Controls.Add(this.textBox3);
            this.groupBox2.Controls.Add(this.label29);
            this.groupBox2.Controls.Add(this.dateTimePicker2);
            this.groupBox2.Controls.Add(this.label15);
            this.groupBox2.Controls.Add(this.irsaliyeno_txt);
            this.groupBox2.Controls.Add(this.label21);
            this.groupBox2.Controls.Add(this.dateTimePicker3);
            this.groupBox2.Controls.Add(this.label3);
            this.groupBox2.Controls.Add(this.senaryo_cb);
            this.groupBox2.Controls.Add(this.label22);
            this.groupBox2.Controls.Add(this.faturatip_cb);
            this.groupBox2.Controls.Add(this.label11);
            this.groupBox2.Controls.Add(this.gonderim_sekli_cb);
            this.groupBox2.Controls.Add(this.label23);
            this.groupBox2.Controls.Add(this.ist1_cb);
            this.groupBox2.Controls.Add(this.label24);
            this.groupBox2.Controls.Add(this.ist2_cb);
            this.groupBox2.Controls.Add(this.label2);
            this.groupBox2.Controls.Add(this.textBox1);
            this.groupBox2.Controls.Add(this.label4);
            this.groupBox2.Controls.Add(this.textBox10);
            this.groupBox2.Controls.Add(this.irsaliyetarih_txt);
            this.groupBox2.Location = new System.Drawing.Point(520, 35);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(490, 245);
            this.groupBox2.Text = "Fatura";
            // 
            // label12
            // 
            this.label12.Location = new System.Drawing.Point(10, 24);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(95, 20);
            this.label12.Text = "Fatura No";
            // 
            // fatura_no_txt
            // 
            this.fatura_no_txt.Location = new System.Drawing.Point(105, 22);
            this.fatura_no_txt.Name = "fatura_no_txt";
            this.fatura_no_txt.Size = new System.Drawing.Size(135, 22);
            // 
            // label13
            // 
            this.label13.Location = new System.Drawing.Point(10, 52);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(95, 20);
            this.label13.Text = "Fatura Tarihi";
            // 
            // dateTimePicker1
            // 
            this.dateTimePicker1.Location = new System.Drawing.Point(105, 50);
            this.dateTimePicker1.Name = "dateTimePicker1";
            this.dateTimePicker1.Size = new System.Drawing.Size(135, 22);
            this.dateTimePicker1.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            // 
            // label14
            // 
            this.label14.Location = new System.Drawing.Point(10, 80);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(95, 20);
            this.label14.Text = "Saat";
            // 
            // textBox3
            // 
            this.textBox3.Location = new System.Drawing.Point(105, 78);
            this.textBox3.Name = "textBox3";
            this.textBox3.Size = new System.Drawing.Size(135, 22);
            // 
            // label29
            // 
            this.label29.Location = new System.Drawing.Point(10, 108);
            this.label29.Name = "label29";
            this.label29.Size = new System.Drawing.Size(95, 20);
            this.label29.Text = "Vade Tarihi";
            // 
            // dateTimePicker2
            // 
            this.dateTimePicker2.Location = new System.Drawing.Point(105, 106);
            this.dateTimePicker2.Name = "dateTimePicker2";
            this.dateTimePicker2.Size = new System.Drawing.Size(135, 22);
            this.dateTimePicker2.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            // 
            // label15
            // 
            this.label15.Location = new System.Drawing.Point(10, 136);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(95, 20);
            this.label15.Text = "İrsaliye No";
            // 
            // irsaliyeno_txt
            // 
            this.irsaliyeno_txt.Location = new System.Drawing.Point(105, 134);
            this.irsaliyeno_txt.Name = "irsaliyeno_txt";
            this.irsaliyeno_txt.Size = new System.Drawing.Size(135, 22);
            // 
            // label21
            // 
            this.label21.Location = new System.Drawing.Point(10, 164);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(95, 20);
            this.label21.Text = "İrsaliye Tarihi";
            // 
            // dateTimePicker3
            // 
            this.dateTimePicker3.Location = new System.Drawing.Point(105, 162);
            this.dateTimePicker3.Name = "dateTimePicker3";
            this.dateTimePicker3.Size = new System.Drawing.Size(135, 22);
            this.dateTimePicker3.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(250, 24);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(95, 20);
            this.label3.Text = "Senaryo";
            // 
            // senaryo_cb
            // 
            this.senaryo_cb.Items.AddRange(new object[] {
            "EARSIVFATURA",
            "TEMELFATURA",
            "TICARIFATURA",
            "HKS",
            "KAMU",
            "IHRACAT",
            "YOLCUBERABERFATURA",
            "ENERJI",
            "EARSIVBELGE",
            "EARSIVBELGE"});
            this.senaryo_cb.Location = new System.Drawing.Point(345, 22);
            this.senaryo_cb.Name = "senaryo_cb";
            this.senaryo_cb.Size = new System.Drawing.Size(135, 22);
            this.senaryo_cb.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            // 
            // label22
            // 
            this.label22.Location = new System.Drawing.Point(250, 52);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(95, 20);
            this.label22.Text = "Fatura Tipi";
            // 
            // faturatip_cb
            // 
            this.faturatip_cb.Items.AddRange(new object[] {
            "SATIS",
            "IADE",
            "OZELMATRAH",
            "TEVKIFAT",
            "IHRACKAYITLI",
            "ISTISNA",
            "KOMISYON",
            "SGK",
            "ADISYON"});
            this.faturatip_cb.Location = new System.Drawing.Point(345, 50);
            this.faturatip_cb.Name = "faturatip_cb";
            this.faturatip_cb.Size = new System.Drawing.Size(135, 22);
            this.faturatip_cb.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.faturatip_cb.SelectedIndexChanged += new System.EventHandler(this.faturatip_cb_SelectedIndexChanged);
            // 
            // label11
            // 
            this.label11.Location = new System.Drawing.Point(250, 80);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(95, 20);
            this.label11.Text = "Gönderim Şekli";
            // 
            // gonderim_sekli_cb
            // 
            this.gonderim_sekli_cb.Items.AddRange(new object[] {
            "ELEKTRONIK",
            "KAGIT"});
            this.gonderim_sekli_cb.Location = new System.Drawing.Point(345, 78);
            this.gonderim_sekli_cb.Name = "gonderim_sekli_cb";
            this.gonderim_sekli_cb.Size = new System.Drawing.Size(135, 22);
            this.gonderim_sekli_cb.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            // 
            // label23
            // 
            this.label23.Location = new System.Drawing.Point(250, 108);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(95, 20);
            this.label23.Text = "İstisna";
            // 
            // ist1_cb
            // 
            this.ist1_cb.Items.AddRange(new object[] {
            "351-KDV - İstisna Olmayan Diğer",
            "301-11/1-a Mal ihracatı",
            "302-11/1-a Hizmet ihracatı",
            "350-Diğerleri"});
            this.ist1_cb.Location = new System.Drawing.Point(345, 106);
            this.ist1_cb.Name = "ist1_cb";
            this.ist1_cb.Size = new System.Drawing.Size(135, 22);
            this.ist1_cb.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            // 
            // label24
            // 
            this.label24.Location = new System.Drawing.Point(250, 136);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(95, 20);
            this.label24.Text = "Tevkifat";
            // 
            // ist2_cb
            // 
            this.ist2_cb.Location = new System.Drawing.Point(345, 134);
            this.ist2_cb.Name = "ist2_cb";
            this.ist2_cb.Size = new System.Drawing.Size(135, 22);
            this.ist2_cb.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(250, 164);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(95, 20);
            this.label2.Text = "Fatura";
            // 
            // textBox1
            // 
            this.textBox1.Location = new System.Drawing.Point(345, 162);
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new System.Drawing.Size(135, 22);
            this.textBox1.ReadOnly = true;
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(250, 192);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(95, 20);
            this.label4.Text = "Açıklama";
            // 
            // textBox10
            // 
            this.textBox10.Location = new System.Drawing.Point(345, 190);
            this.textBox10.Name = "textBox10";
            this.textBox10.Size = new System.Drawing.Size(135, 22);
            // 
            // irsaliyetarih_txt
            // 
            this.irsaliyetarih_txt.Location = new System.Drawing.Point(105, 190);
            this.irsaliyetarih_txt.Name = "irsaliyetarih_txt";
            this.irsaliyetarih_txt.Size = new System.Drawing.Size(135, 22);
            this.irsaliyetarih_txt.Visible = false;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.dt_gv);
            this.panel1.Location = new System.Drawing.Point(10, 285);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1000, 200);
            // 
            // dt_gv
            // 
            this.dt_gv.Location = new System.Drawing.Point(0, 0);
            this.dt_gv.Name = "dt_gv";
            this.dt_gv.Size = new System.Drawing.Size(1000, 200);
            this.dt_gv.AllowUserToAddRows = false;
            this.dt_gv.Dock = System.Windows.Forms.DockStyle.Fill;
            // 
            // panel5
            // 
            this.panel5.Controls.Add(this.label25);
            this.panel5.Controls.Add(this.label26);
            this.panel5.Controls.Add(this.satir_1);
            this.panel5.Controls.Add(this.satir_2);
            this.panel5.Controls.Add(this.satir_3);
            this.panel5.Controls.Add(this.Satir_4);
            this.panel5.Controls.Add(this.Satir_5);
            this.panel5.Controls.Add(this.Satir_6);
            this.panel5.Controls.Add(this.label27);
            this.panel5.Location = new System.Drawing.Point(10, 490);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(600, 110);
            // 
            // label25
            // 
            this.label25.Location = new System.Drawing.Point(0, 0);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(290, 20);
            this.label25.Text = "Not Satırları";
            // 
            // label26
            // 
            this.label26.Location = new System.Drawing.Point(300, 0);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(290, 20);
            this.label26.Text = "";
            // 
            // satir_1
            // 
            this.satir_1.Location = new System.Drawing.Point(0, 22);
            this.satir_1.Name = "satir_1";
            this.satir_1.Size = new System.Drawing.Size(290, 22);
            // 
            // satir_2
            // 
            this.satir_2.Location = new System.Drawing.Point(0, 50);
            this.satir_2.Name = "satir_2";
            this.satir_2.Size = new System.Drawing.Size(290, 22);
            // 
            // satir_3
            // 
            this.satir_3.Location = new System.Drawing.Point(0, 78);
            this.satir_3.Name = "satir_3";
            this.satir_3.Size = new System.Drawing.Size(290, 22);
            // 
            // Satir_4
            // 
            this.Satir_4.Location = new System.Drawing.Point(300, 22);
            this.Satir_4.Name = "Satir_4";
            this.Satir_4.Size = new System.Drawing.Size(290, 22);
            // 
            // Satir_5
            // 
            this.Satir_5.Location = new System.Drawing.Point(300, 50);
            this.Satir_5.Name = "Satir_5";
            this.Satir_5.Size = new System.Drawing.Size(290, 22);
            // 
            // Satir_6
            // 
            this.Satir_6.Location = new System.Drawing.Point(300, 78);
            this.Satir_6.Name = "Satir_6";
            this.Satir_6.Size = new System.Drawing.Size(290, 22);
            // 
            // label27
            // 
            this.label27.Location = new System.Drawing.Point(0, 106);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(10, 4);
            this.label27.Text = "";
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.dataGridView1);
            this.panel4.Controls.Add(this.tvk_dg);
            this.panel4.Location = new System.Drawing.Point(10, 605);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(600, 80);
            // 
            // dataGridView1
            // 
            this.dataGridView1.Location = new System.Drawing.Point(0, 0);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.Size = new System.Drawing.Size(295, 80);
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.ReadOnly = true;
            // 
            // tvk_dg
            // 
            this.tvk_dg.Location = new System.Drawing.Point(305, 0);
            this.tvk_dg.Name = "tvk_dg";
            this.tvk_dg.Size = new System.Drawing.Size(295, 80);
            this.tvk_dg.ReadOnly = true;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.label10);
            this.panel2.Controls.Add(this.genel_toplam_txt);
            this.panel2.Controls.Add(this.label20);
            this.panel2.Controls.Add(this.iskonto_toplami_txt);
            this.panel2.Controls.Add(this.label5);
            this.panel2.Controls.Add(this.kdv_1_txt);
            this.panel2.Controls.Add(this.label18);
            this.panel2.Controls.Add(this.kdv_8_txt);
            this.panel2.Controls.Add(this.label19);
            this.panel2.Controls.Add(this.kdv_18_txt);
            this.panel2.Controls.Add(this.otv_label);
            this.panel2.Controls.Add(this.otv_textbox);
            this.panel2.Controls.Add(this.label28);
            this.panel2.Controls.Add(this.beyan_txt);
            this.panel2.Controls.Add(this.label17);
            this.panel2.Controls.Add(this.tvk_txt);
            this.panel2.Controls.Add(this.label16);
            this.panel2.Controls.Add(this.toplam_tutar_txt);
            this.panel2.Location = new System.Drawing.Point(620, 490);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(390, 200);
            // 
            // label10
            // 
            this.label10.Location = new System.Drawing.Point(0, 2);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(170, 20);
            this.label10.Text = "Mal Hizmet Toplamı";
            // 
            // genel_toplam_txt
            // 
            this.genel_toplam_txt.Location = new System.Drawing.Point(175, 0);
            this.genel_toplam_txt.Name = "genel_toplam_txt";
            this.genel_toplam_txt.Size = new System.Drawing.Size(200, 20);
            this.genel_toplam_txt.ReadOnly = true;
            // 
            // label20
            // 
            this.label20.Location = new System.Drawing.Point(0, 24);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(170, 20);
            this.label20.Text = "Toplam İskonto";
            // 
            // iskonto_toplami_txt
            // 
            this.iskonto_toplami_txt.Location = new System.Drawing.Point(175, 22);
            this.iskonto_toplami_txt.Name = "iskonto_toplami_txt";
            this.iskonto_toplami_txt.Size = new System.Drawing.Size(200, 20);
            this.iskonto_toplami_txt.ReadOnly = true;
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(0, 46);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(170, 20);
            this.label5.Text = "KDV (%1)";
            // 
            // kdv_1_txt
            // 
            this.kdv_1_txt.Location = new System.Drawing.Point(175, 44);
            this.kdv_1_txt.Name = "kdv_1_txt";
            this.kdv_1_txt.Size = new System.Drawing.Size(200, 20);
            this.kdv_1_txt.ReadOnly = true;
            // 
            // label18
            // 
            this.label18.Location = new System.Drawing.Point(0, 68);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(170, 20);
            this.label18.Text = "KDV (%10)";
            // 
            // kdv_8_txt
            // 
            this.kdv_8_txt.Location = new System.Drawing.Point(175, 66);
            this.kdv_8_txt.Name = "kdv_8_txt";
            this.kdv_8_txt.Size = new System.Drawing.Size(200, 20);
            this.kdv_8_txt.ReadOnly = true;
            // 
            // label19
            // 
            this.label19.Location = new System.Drawing.Point(0, 90);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(170, 20);
            this.label19.Text = "KDV (%20)";
            // 
            // kdv_18_txt
            // 
            this.kdv_18_txt.Location = new System.Drawing.Point(175, 88);
            this.kdv_18_txt.Name = "kdv_18_txt";
            this.kdv_18_txt.Size = new System.Drawing.Size(200, 20);
            this.kdv_18_txt.ReadOnly = true;
            // 
            // otv_label
            // 
            this.otv_label.Location = new System.Drawing.Point(0, 112);
            this.otv_label.Name = "otv_label";
            this.otv_label.Size = new System.Drawing.Size(170, 20);
            this.otv_label.Text = "ÖTV";
            this.otv_label.Visible = false;
            // 
            // otv_textbox
            // 
            this.otv_textbox.Location = new System.Drawing.Point(175, 110);
            this.otv_textbox.Name = "otv_textbox";
            this.otv_textbox.Size = new System.Drawing.Size(200, 20);
            this.otv_textbox.ReadOnly = true;
            this.otv_textbox.Visible = false;
            // 
            // label28
            // 
            this.label28.Location = new System.Drawing.Point(0, 134);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(170, 20);
            this.label28.Text = "Beyan";
            this.label28.Visible = false;
            // 
            // beyan_txt
            // 
            this.beyan_txt.Location = new System.Drawing.Point(175, 132);
            this.beyan_txt.Name = "beyan_txt";
            this.beyan_txt.Size = new System.Drawing.Size(200, 20);
            this.beyan_txt.ReadOnly = true;
            this.beyan_txt.Visible = false;
            // 
            // label17
            // 
            this.label17.Location = new System.Drawing.Point(0, 156);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(170, 20);
            this.label17.Text = "Tevkifat";
            // 
            // tvk_txt
            // 
            this.tvk_txt.Location = new System.Drawing.Point(175, 154);
            this.tvk_txt.Name = "tvk_txt";
            this.tvk_txt.Size = new System.Drawing.Size(200, 20);
            this.tvk_txt.ReadOnly = true;
            // 
            // label16
            // 
            this.label16.Location = new System.Drawing.Point(0, 178);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(170, 20);
            this.label16.Text = "Ödenecek Tutar";
            // 
            // toplam_tutar_txt
            // 
            this.toplam_tutar_txt.Location = new System.Drawing.Point(175, 176);
            this.toplam_tutar_txt.Name = "toplam_tutar_txt";
            this.toplam_tutar_txt.Size = new System.Drawing.Size(200, 20);
            this.toplam_tutar_txt.ReadOnly = true;
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.fatura_bildir_btn);
            this.panel3.Controls.Add(this.button1);
            this.panel3.Controls.Add(this.button6);
            this.panel3.Controls.Add(this.pdf_button);
            this.panel3.Controls.Add(this.sms_buton);
            this.panel3.Controls.Add(this.button3);
            this.panel3.Controls.Add(this.tekgonder_btn);
            this.panel3.Controls.Add(this.button4);
            this.panel3.Controls.Add(this.button2);
            this.panel3.Controls.Add(this.button5);
            this.panel3.Location = new System.Drawing.Point(10, 700);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(1000, 35);
            // 
            // fatura_bildir_btn
            // 
            this.fatura_bildir_btn.Location = new System.Drawing.Point(0, 0);
            this.fatura_bildir_btn.Name = "fatura_bildir_btn";
            this.fatura_bildir_btn.Size = new System.Drawing.Size(95, 32);
            this.fatura_bildir_btn.Text = "Fatura Bildir";
            this.fatura_bildir_btn.Click += new System.EventHandler(this.fatura_bildir_btn_Click);
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(100, 0);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(95, 32);
            this.button1.Text = "A4 Önizle";
            this.button1.Click += new System.EventHandler(this.button1_Click);
            this.button1.MouseMove += new System.Windows.Forms.MouseEventHandler(this.button1_MouseMove);
            // 
            // button6
            // 
            this.button6.Location = new System.Drawing.Point(200, 0);
            this.button6.Name = "button6";
            this.button6.Size = new System.Drawing.Size(95, 32);
            this.button6.Text = "8 cm Fiş";
            this.button6.Click += new System.EventHandler(this.button6_Click_1);
            this.button6.MouseMove += new System.Windows.Forms.MouseEventHandler(this.button6_MouseMove);
            // 
            // pdf_button
            // 
            this.pdf_button.Location = new System.Drawing.Point(300, 0);
            this.pdf_button.Name = "pdf_button";
            this.pdf_button.Size = new System.Drawing.Size(95, 32);
            this.pdf_button.Text = "PDF";
            this.pdf_button.Click += new System.EventHandler(this.pdf_button_Click);
            // 
            // sms_buton
            // 
            this.sms_buton.Location = new System.Drawing.Point(400, 0);
            this.sms_buton.Name = "sms_buton";
            this.sms_buton.Size = new System.Drawing.Size(95, 32);
            this.sms_buton.Text = "SMS";
            this.sms_buton.Click += new System.EventHandler(this.sms_buton_Click);
            // 
            // button3
            // 
            this.button3.Location = new System.Drawing.Point(500, 0);
            this.button3.Name = "button3";
            this.button3.Size = new System.Drawing.Size(95, 32);
            this.button3.Text = "E-Posta";
            this.button3.Click += new System.EventHandler(this.button3_Click);
            // 
            // tekgonder_btn
            // 
            this.tekgonder_btn.Location = new System.Drawing.Point(600, 0);
            this.tekgonder_btn.Name = "tekgonder_btn";
            this.tekgonder_btn.Size = new System.Drawing.Size(95, 32);
            this.tekgonder_btn.Text = "Güncelle Gönder";
            this.tekgonder_btn.Click += new System.EventHandler(this.button4_Click);
            // 
            // button4
            // 
            this.button4.Location = new System.Drawing.Point(700, 0);
            this.button4.Name = "button4";
            this.button4.Size = new System.Drawing.Size(95, 32);
            this.button4.Text = "ÖTV Fiyat Kaydet";
            this.button4.Visible = false;
            this.button4.Click += new System.EventHandler(this.button4_Click_1);
            // 
            // button2
            // 
            this.button2.Location = new System.Drawing.Point(800, 0);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(95, 32);
            this.button2.Text = "Kapat";
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // button5
            // 
            this.button5.Location = new System.Drawing.Point(900, 0);
            this.button5.Name = "button5";
            this.button5.Size = new System.Drawing.Size(95, 32);
            this.button5.Text = "Çıkış (F11)";
            this.button5.Click += new System.EventHandler(this.button5_Click);
            // 
            // printDocument1
            // 
            this.printDocument1.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(this.printDocument1_PrintPage);
            // 
            // printPreviewDialog1
            // 
            this.printPreviewDialog1.Document = this.printDocument1;
            this.printPreviewDialog1.Name = "printPreviewDialog1";
            // 
            // Sendadisyon
            // 
            this.ClientSize = new System.Drawing.Size(1020, 740);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.panel5);
            this.Controls.Add(this.panel4);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel3);
            this.Name = "Sendadisyon";
            this.Text = "E-Adisyon Gönderim";
            this.Load += new System.EventHandler(this.sendInvoice_Load);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.sendInvoice_FormClosed);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.sendInvoice_KeyDown);
            this.Activated += new System.EventHandler(this.sendInvoice_Activated);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dt_gv)).EndInit();
            this.panel5.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tvk_dg)).EndInit();
            this.panel2.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
