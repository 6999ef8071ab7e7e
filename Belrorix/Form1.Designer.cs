 namespace Belrorix
{
    partial class Form1
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            guna2Button1 = new Guna.UI2.WinForms.Guna2Button();
            disiplbl = new System.Windows.Forms.Label();
            label2 = new System.Windows.Forms.Label();
            lokaliplbl = new System.Windows.Forms.Label();
            maclbl = new System.Windows.Forms.Label();
            label5 = new System.Windows.Forms.Label();
            ipkopyaBtn = new Guna.UI2.WinForms.Guna2Button();
            mackopyaBtn = new Guna.UI2.WinForms.Guna2Button();
            pcadkopyaBtn = new Guna.UI2.WinForms.Guna2Button();
            pcadilbl = new System.Windows.Forms.Label();
            label3 = new System.Windows.Forms.Label();
            durumlbl = new System.Windows.Forms.Label();
            guna2Button2 = new Guna.UI2.WinForms.Guna2Button();
            porttxt = new Guna.UI2.WinForms.Guna2TextBox();
            label1 = new System.Windows.Forms.Label();
            SuspendLayout();
            // 
            // guna2Button1
            // 
            guna2Button1.DisabledState.BorderColor = System.Drawing.Color.DarkGray;
            guna2Button1.DisabledState.CustomBorderColor = System.Drawing.Color.DarkGray;
            guna2Button1.DisabledState.FillColor = System.Drawing.Color.FromArgb(169, 169, 169);
            guna2Button1.DisabledState.ForeColor = System.Drawing.Color.FromArgb(141, 141, 141);
            guna2Button1.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 162);
            guna2Button1.ForeColor = System.Drawing.Color.White;
            guna2Button1.Location = new System.Drawing.Point(46, 134);
            guna2Button1.Margin = new System.Windows.Forms.Padding(4);
            guna2Button1.Name = "guna2Button1";
            guna2Button1.Size = new System.Drawing.Size(240, 59);
            guna2Button1.TabIndex = 0;
            guna2Button1.Text = "Mysql şifresi değiştir";
            guna2Button1.Click += guna2Button1_Click;
            // 
            // disiplbl
            // 
            disiplbl.Dock = System.Windows.Forms.DockStyle.Top;
            disiplbl.Font = new System.Drawing.Font("Segoe UI", 16F, System.Drawing.FontStyle.Bold);
            disiplbl.Location = new System.Drawing.Point(0, 0);
            disiplbl.Name = "disiplbl";
            disiplbl.Size = new System.Drawing.Size(737, 35);
            disiplbl.TabIndex = 1;
            disiplbl.Text = "İP ADRESİM";
            disiplbl.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.Font = new System.Drawing.Font("Segoe UI", 10F, System.Drawing.FontStyle.Bold);
            label2.Location = new System.Drawing.Point(12, 287);
            label2.Name = "label2";
            label2.Size = new System.Drawing.Size(66, 19);
            label2.TabIndex = 2;
            label2.Text = "Lokal IP:";
            // 
            // lokaliplbl
            // 
            lokaliplbl.AutoSize = true;
            lokaliplbl.Font = new System.Drawing.Font("Segoe UI", 10F, System.Drawing.FontStyle.Bold);
            lokaliplbl.Location = new System.Drawing.Point(84, 287);
            lokaliplbl.Name = "lokaliplbl";
            lokaliplbl.Size = new System.Drawing.Size(85, 19);
            lokaliplbl.TabIndex = 3;
            lokaliplbl.Text = "192.168.1.1";
            // 
            // maclbl
            // 
            maclbl.AutoSize = true;
            maclbl.Font = new System.Drawing.Font("Segoe UI", 10F, System.Drawing.FontStyle.Bold);
            maclbl.Location = new System.Drawing.Point(325, 287);
            maclbl.Name = "maclbl";
            maclbl.Size = new System.Drawing.Size(91, 19);
            maclbl.TabIndex = 5;
            maclbl.Text = "11-11-11-11";
            // 
            // label5
            // 
            label5.AutoSize = true;
            label5.Font = new System.Drawing.Font("Segoe UI", 10F, System.Drawing.FontStyle.Bold);
            label5.Location = new System.Drawing.Point(227, 287);
            label5.Name = "label5";
            label5.Size = new System.Drawing.Size(92, 19);
            label5.TabIndex = 4;
            label5.Text = "MAC Adresi:";
            // 
            // ipkopyaBtn
            // 
            ipkopyaBtn.DisabledState.BorderColor = System.Drawing.Color.DarkGray;
            ipkopyaBtn.DisabledState.CustomBorderColor = System.Drawing.Color.DarkGray;
            ipkopyaBtn.DisabledState.FillColor = System.Drawing.Color.FromArgb(169, 169, 169);
            ipkopyaBtn.DisabledState.ForeColor = System.Drawing.Color.FromArgb(141, 141, 141);
            ipkopyaBtn.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            ipkopyaBtn.ForeColor = System.Drawing.Color.White;
            ipkopyaBtn.Location = new System.Drawing.Point(88, 258);
            ipkopyaBtn.Margin = new System.Windows.Forms.Padding(4);
            ipkopyaBtn.Name = "ipkopyaBtn";
            ipkopyaBtn.Size = new System.Drawing.Size(93, 25);
            ipkopyaBtn.TabIndex = 6;
            ipkopyaBtn.Text = "Kopyala";
            ipkopyaBtn.Click += ipkopyaBtn_Click;
            // 
            // mackopyaBtn
            // 
            mackopyaBtn.DisabledState.BorderColor = System.Drawing.Color.DarkGray;
            mackopyaBtn.DisabledState.CustomBorderColor = System.Drawing.Color.DarkGray;
            mackopyaBtn.DisabledState.FillColor = System.Drawing.Color.FromArgb(169, 169, 169);
            mackopyaBtn.DisabledState.ForeColor = System.Drawing.Color.FromArgb(141, 141, 141);
            mackopyaBtn.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            mackopyaBtn.ForeColor = System.Drawing.Color.White;
            mackopyaBtn.Location = new System.Drawing.Point(329, 258);
            mackopyaBtn.Margin = new System.Windows.Forms.Padding(4);
            mackopyaBtn.Name = "mackopyaBtn";
            mackopyaBtn.Size = new System.Drawing.Size(93, 25);
            mackopyaBtn.TabIndex = 7;
            mackopyaBtn.Text = "Kopyala";
            mackopyaBtn.Click += mackopyaBtn_Click;
            // 
            // pcadkopyaBtn
            // 
            pcadkopyaBtn.DisabledState.BorderColor = System.Drawing.Color.DarkGray;
            pcadkopyaBtn.DisabledState.CustomBorderColor = System.Drawing.Color.DarkGray;
            pcadkopyaBtn.DisabledState.FillColor = System.Drawing.Color.FromArgb(169, 169, 169);
            pcadkopyaBtn.DisabledState.ForeColor = System.Drawing.Color.FromArgb(141, 141, 141);
            pcadkopyaBtn.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            pcadkopyaBtn.ForeColor = System.Drawing.Color.White;
            pcadkopyaBtn.Location = new System.Drawing.Point(587, 258);
            pcadkopyaBtn.Margin = new System.Windows.Forms.Padding(4);
            pcadkopyaBtn.Name = "pcadkopyaBtn";
            pcadkopyaBtn.Size = new System.Drawing.Size(93, 25);
            pcadkopyaBtn.TabIndex = 10;
            pcadkopyaBtn.Text = "Kopyala";
            pcadkopyaBtn.Click += pcadkopyaBtn_Click;
            // 
            // pcadilbl
            // 
            pcadilbl.AutoSize = true;
            pcadilbl.Font = new System.Drawing.Font("Segoe UI", 10F, System.Drawing.FontStyle.Bold);
            pcadilbl.Location = new System.Drawing.Point(583, 287);
            pcadilbl.Name = "pcadilbl";
            pcadilbl.Size = new System.Drawing.Size(91, 19);
            pcadilbl.TabIndex = 9;
            pcadilbl.Text = "11-11-11-11";
            // 
            // label3
            // 
            label3.AutoSize = true;
            label3.Font = new System.Drawing.Font("Segoe UI", 10F, System.Drawing.FontStyle.Bold);
            label3.Location = new System.Drawing.Point(471, 287);
            label3.Name = "label3";
            label3.Size = new System.Drawing.Size(106, 19);
            label3.TabIndex = 8;
            label3.Text = "Bilgisayar Adı:";
            // 
            // durumlbl
            // 
            durumlbl.Font = new System.Drawing.Font("Segoe UI", 10F, System.Drawing.FontStyle.Bold);
            durumlbl.Location = new System.Drawing.Point(3, 79);
            durumlbl.Name = "durumlbl";
            durumlbl.Size = new System.Drawing.Size(734, 36);
            durumlbl.TabIndex = 11;
            durumlbl.Text = "Durum:";
            durumlbl.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            durumlbl.Visible = false;
            // 
            // guna2Button2
            // 
            guna2Button2.DisabledState.BorderColor = System.Drawing.Color.DarkGray;
            guna2Button2.DisabledState.CustomBorderColor = System.Drawing.Color.DarkGray;
            guna2Button2.DisabledState.FillColor = System.Drawing.Color.FromArgb(169, 169, 169);
            guna2Button2.DisabledState.ForeColor = System.Drawing.Color.FromArgb(141, 141, 141);
            guna2Button2.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 162);
            guna2Button2.ForeColor = System.Drawing.Color.White;
            guna2Button2.Location = new System.Drawing.Point(440, 134);
            guna2Button2.Margin = new System.Windows.Forms.Padding(4);
            guna2Button2.Name = "guna2Button2";
            guna2Button2.Size = new System.Drawing.Size(240, 59);
            guna2Button2.TabIndex = 12;
            guna2Button2.Text = "Port Kontrol";
            guna2Button2.Click += guna2Button2_Click;
            // 
            // porttxt
            // 
            porttxt.Cursor = System.Windows.Forms.Cursors.IBeam;
            porttxt.DefaultText = "3306";
            porttxt.DisabledState.BorderColor = System.Drawing.Color.FromArgb(208, 208, 208);
            porttxt.DisabledState.FillColor = System.Drawing.Color.FromArgb(226, 226, 226);
            porttxt.DisabledState.ForeColor = System.Drawing.Color.FromArgb(138, 138, 138);
            porttxt.DisabledState.PlaceholderForeColor = System.Drawing.Color.FromArgb(138, 138, 138);
            porttxt.FocusedState.BorderColor = System.Drawing.Color.FromArgb(94, 148, 255);
            porttxt.Font = new System.Drawing.Font("Segoe UI", 9F);
            porttxt.ForeColor = System.Drawing.Color.Black;
            porttxt.HoverState.BorderColor = System.Drawing.Color.FromArgb(94, 148, 255);
            porttxt.Location = new System.Drawing.Point(516, 199);
            porttxt.Name = "porttxt";
            porttxt.PasswordChar = '\0';
            porttxt.PlaceholderText = "";
            porttxt.SelectedText = "";
            porttxt.Size = new System.Drawing.Size(88, 19);
            porttxt.TabIndex = 13;
            porttxt.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            porttxt.KeyPress += porttxt_KeyPress;
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            label1.Location = new System.Drawing.Point(325, 318);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(83, 15);
            label1.TabIndex = 14;
            label1.Text = "©Örnek Yazar";
            // 
            // Form1
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(8F, 17F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(737, 336);
            Controls.Add(label1);
            Controls.Add(porttxt);
            Controls.Add(guna2Button2);
            Controls.Add(durumlbl);
            Controls.Add(pcadkopyaBtn);
            Controls.Add(pcadilbl);
            Controls.Add(label3);
            Controls.Add(mackopyaBtn);
            Controls.Add(ipkopyaBtn);
            Controls.Add(maclbl);
            Controls.Add(label5);
            Controls.Add(lokaliplbl);
            Controls.Add(label2);
            Controls.Add(disiplbl);
            Controls.Add(guna2Button1);
            Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            Margin = new System.Windows.Forms.Padding(4);
            Name = "Form1";
            Text = "Port Kontrol";
            Load += Form1_Load;
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion

        private Guna.UI2.WinForms.Guna2Button guna2Button1;
        private System.Windows.Forms.Label disiplbl;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label lokaliplbl;
        private System.Windows.Forms.Label maclbl;
        private System.Windows.Forms.Label label5;
        private Guna.UI2.WinForms.Guna2Button ipkopyaBtn;
        private Guna.UI2.WinForms.Guna2Button mackopyaBtn;
        private Guna.UI2.WinForms.Guna2Button pcadkopyaBtn;
        private System.Windows.Forms.Label pcadilbl;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label durumlbl;
        private Guna.UI2.WinForms.Guna2Button guna2Button2;
        private Guna.UI2.WinForms.Guna2TextBox porttxt;
        private System.Windows.Forms.Label label1;
    }
}
