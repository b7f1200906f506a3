namespace nccad
{
    partial class frmBearbeitungseinheitExtruder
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmBearbeitungseinheitExtruder));
            this.lblAchsenBAE = new System.Windows.Forms.Label();
            this.rbtnCAchse = new System.Windows.Forms.RadioButton();
            this.rbtnHPC = new System.Windows.Forms.RadioButton();
            this.lblFraesmotor = new System.Windows.Forms.Label();
            this.rbtnOsada = new System.Windows.Forms.RadioButton();
            this.rbtnSchnellfrequenzspindel = new System.Windows.Forms.RadioButton();
            this.rbtnDrehstromspindel = new System.Windows.Forms.RadioButton();
            this.rbtnKundenspezifischeBAE = new System.Windows.Forms.RadioButton();
            this.btnEinstellungen = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnSpeichern = new System.Windows.Forms.Button();
            this.btnAbbrechen = new System.Windows.Forms.Button();
            this.rbtnMetabo = new System.Windows.Forms.RadioButton();
            this.lblSteuerspannung = new System.Windows.Forms.Label();
            this.lblBAE = new System.Windows.Forms.Label();
            this.gbxBAE = new System.Windows.Forms.GroupBox();
            this.panel3 = new System.Windows.Forms.Panel();
            this.panel4 = new System.Windows.Forms.Panel();
            this.lblExtruder = new System.Windows.Forms.Label();
            this.rbtnExtruder_10 = new System.Windows.Forms.RadioButton();
            this.rbtn3DScanWebCam = new System.Windows.Forms.RadioButton();
            this.lblScan = new System.Windows.Forms.Label();
            this.btnBAEmakro = new System.Windows.Forms.Button();
            this.rbtn3DScanAbtaster = new System.Windows.Forms.RadioButton();
            this.rbtnBLDCmotor = new System.Windows.Forms.RadioButton();
            this.rbtnG65 = new System.Windows.Forms.RadioButton();
            this.lblG65 = new System.Windows.Forms.Label();
            this.rbtnExtruder_12 = new System.Windows.Forms.RadioButton();
            this.rbtnExtruder_20 = new System.Windows.Forms.RadioButton();
            this.gbxBAE.SuspendLayout();
            this.panel3.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblAchsenBAE
            // 
            this.lblAchsenBAE.AutoSize = true;
            this.lblAchsenBAE.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblAchsenBAE.Location = new System.Drawing.Point(13, 4);
            this.lblAchsenBAE.Name = "lblAchsenBAE";
            this.lblAchsenBAE.Size = new System.Drawing.Size(77, 13);
            this.lblAchsenBAE.TabIndex = 0;
            this.lblAchsenBAE.Text = "Achsen BAE";
            // 
            // rbtnCAchse
            // 
            this.rbtnCAchse.AutoSize = true;
            this.rbtnCAchse.Location = new System.Drawing.Point(29, 21);
            this.rbtnCAchse.Name = "rbtnCAchse";
            this.rbtnCAchse.Size = new System.Drawing.Size(101, 17);
            this.rbtnCAchse.TabIndex = 1;
            this.rbtnCAchse.Text = "C-Achse BAE50";
            this.rbtnCAchse.UseVisualStyleBackColor = true;
            this.rbtnCAchse.CheckedChanged += new System.EventHandler(this.rbtnC_Achse_CheckedChanged);
            // 
            // rbtnHPC
            // 
            this.rbtnHPC.AutoSize = true;
            this.rbtnHPC.Location = new System.Drawing.Point(29, 45);
            this.rbtnHPC.Name = "rbtnHPC";
            this.rbtnHPC.Size = new System.Drawing.Size(159, 17);
            this.rbtnHPC.TabIndex = 2;
            this.rbtnHPC.Text = "High Power C-Achse BAE55";
            this.rbtnHPC.UseVisualStyleBackColor = true;
            this.rbtnHPC.CheckedChanged += new System.EventHandler(this.rbtnHPC_CheckedChanged);
            // 
            // lblFraesmotor
            // 
            this.lblFraesmotor.AutoSize = true;
            this.lblFraesmotor.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblFraesmotor.Location = new System.Drawing.Point(16, 69);
            this.lblFraesmotor.Name = "lblFraesmotor";
            this.lblFraesmotor.Size = new System.Drawing.Size(90, 13);
            this.lblFraesmotor.TabIndex = 3;
            this.lblFraesmotor.Text = "Fräsmotor BAE";
            // 
            // rbtnOsada
            // 
            this.rbtnOsada.AutoSize = true;
            this.rbtnOsada.Location = new System.Drawing.Point(29, 129);
            this.rbtnOsada.Name = "rbtnOsada";
            this.rbtnOsada.Size = new System.Drawing.Size(130, 17);
            this.rbtnOsada.TabIndex = 4;
            this.rbtnOsada.Text = "Osada BAE60/BAE65";
            this.rbtnOsada.UseVisualStyleBackColor = true;
            this.rbtnOsada.CheckedChanged += new System.EventHandler(this.rbtnOsada_CheckedChanged);
            // 
            // rbtnSchnellfrequenzspindel
            // 
            this.rbtnSchnellfrequenzspindel.AutoSize = true;
            this.rbtnSchnellfrequenzspindel.Location = new System.Drawing.Point(29, 153);
            this.rbtnSchnellfrequenzspindel.Name = "rbtnSchnellfrequenzspindel";
            this.rbtnSchnellfrequenzspindel.Size = new System.Drawing.Size(169, 17);
            this.rbtnSchnellfrequenzspindel.TabIndex = 5;
            this.rbtnSchnellfrequenzspindel.Text = "Schnellfrequenzspindel BAE2x";
            this.rbtnSchnellfrequenzspindel.UseVisualStyleBackColor = true;
            this.rbtnSchnellfrequenzspindel.CheckedChanged += new System.EventHandler(this.rbtnSchnellfrequenzspindel_CheckedChanged);
            // 
            // rbtnDrehstromspindel
            // 
            this.rbtnDrehstromspindel.AutoSize = true;
            this.rbtnDrehstromspindel.Location = new System.Drawing.Point(29, 177);
            this.rbtnDrehstromspindel.Name = "rbtnDrehstromspindel";
            this.rbtnDrehstromspindel.Size = new System.Drawing.Size(141, 17);
            this.rbtnDrehstromspindel.TabIndex = 6;
            this.rbtnDrehstromspindel.Text = "Drehstromspindel BAE3x";
            this.rbtnDrehstromspindel.UseVisualStyleBackColor = true;
            this.rbtnDrehstromspindel.CheckedChanged += new System.EventHandler(this.rbtnDrehstromspindel_CheckedChanged);
            // 
            // rbtnKundenspezifischeBAE
            // 
            this.rbtnKundenspezifischeBAE.AutoSize = true;
            this.rbtnKundenspezifischeBAE.Enabled = false;
            this.rbtnKundenspezifischeBAE.Location = new System.Drawing.Point(29, 225);
            this.rbtnKundenspezifischeBAE.Name = "rbtnKundenspezifischeBAE";
            this.rbtnKundenspezifischeBAE.Size = new System.Drawing.Size(222, 17);
            this.rbtnKundenspezifischeBAE.TabIndex = 7;
            this.rbtnKundenspezifischeBAE.Text = "Kundenspezifische Bearbeitungseinheiten";
            this.rbtnKundenspezifischeBAE.UseVisualStyleBackColor = true;
            this.rbtnKundenspezifischeBAE.CheckedChanged += new System.EventHandler(this.rbtnKundenspezifischeBAE_CheckedChanged);
            // 
            // btnEinstellungen
            // 
            this.btnEinstellungen.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.btnEinstellungen.Location = new System.Drawing.Point(23, 577);
            this.btnEinstellungen.Name = "btnEinstellungen";
            this.btnEinstellungen.Size = new System.Drawing.Size(258, 23);
            this.btnEinstellungen.TabIndex = 0;
            this.btnEinstellungen.Text = "Einstellungen der installierten Bearbeitungseinheit";
            this.btnEinstellungen.UseVisualStyleBackColor = true;
            this.btnEinstellungen.Visible = false;
            this.btnEinstellungen.Click += new System.EventHandler(this.btnEinstellungen_Click);
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.Location = new System.Drawing.Point(22, 625);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(104, 23);
            this.btnOK.TabIndex = 10;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnSpeichern
            // 
            this.btnSpeichern.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnSpeichern.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnSpeichern.Location = new System.Drawing.Point(163, 625);
            this.btnSpeichern.Name = "btnSpeichern";
            this.btnSpeichern.Size = new System.Drawing.Size(104, 23);
            this.btnSpeichern.TabIndex = 11;
            this.btnSpeichern.Text = "Speichern";
            this.btnSpeichern.UseVisualStyleBackColor = true;
            this.btnSpeichern.Click += new System.EventHandler(this.btnSpeichern_Click);
            // 
            // btnAbbrechen
            // 
            this.btnAbbrechen.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnAbbrechen.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnAbbrechen.Location = new System.Drawing.Point(303, 625);
            this.btnAbbrechen.Name = "btnAbbrechen";
            this.btnAbbrechen.Size = new System.Drawing.Size(104, 23);
            this.btnAbbrechen.TabIndex = 12;
            this.btnAbbrechen.Text = "Abbrechen";
            this.btnAbbrechen.UseVisualStyleBackColor = true;
            // 
            // rbtnMetabo
            // 
            this.rbtnMetabo.AutoSize = true;
            this.rbtnMetabo.Location = new System.Drawing.Point(29, 86);
            this.rbtnMetabo.Name = "rbtnMetabo";
            this.rbtnMetabo.Size = new System.Drawing.Size(97, 17);
            this.rbtnMetabo.TabIndex = 13;
            this.rbtnMetabo.Text = "Metabo BAE10";
            this.rbtnMetabo.UseVisualStyleBackColor = true;
            this.rbtnMetabo.CheckedChanged += new System.EventHandler(this.rbtnMetabo_CheckedChanged);
            // 
            // lblSteuerspannung
            // 
            this.lblSteuerspannung.AutoSize = true;
            this.lblSteuerspannung.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSteuerspannung.Location = new System.Drawing.Point(19, 110);
            this.lblSteuerspannung.Name = "lblSteuerspannung";
            this.lblSteuerspannung.Size = new System.Drawing.Size(127, 13);
            this.lblSteuerspannung.TabIndex = 14;
            this.lblSteuerspannung.Text = "Steuerspannung BAE";
            // 
            // lblBAE
            // 
            this.lblBAE.AutoSize = true;
            this.lblBAE.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblBAE.Location = new System.Drawing.Point(161, 24);
            this.lblBAE.Name = "lblBAE";
            this.lblBAE.Size = new System.Drawing.Size(28, 13);
            this.lblBAE.TabIndex = 0;
            this.lblBAE.Text = "BAE";
            // 
            // gbxBAE
            // 
            this.gbxBAE.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.gbxBAE.Controls.Add(this.panel3);
            this.gbxBAE.Controls.Add(this.lblBAE);
            this.gbxBAE.Location = new System.Drawing.Point(22, 381);
            this.gbxBAE.Name = "gbxBAE";
            this.gbxBAE.Size = new System.Drawing.Size(385, 183);
            this.gbxBAE.TabIndex = 18;
            this.gbxBAE.TabStop = false;
            this.gbxBAE.Text = "BAE";
            // 
            // panel3
            // 
            this.panel3.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("panel3.BackgroundImage")));
            this.panel3.Controls.Add(this.panel4);
            this.panel3.Location = new System.Drawing.Point(4, 20);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(150, 150);
            this.panel3.TabIndex = 71;
            // 
            // panel4
            // 
            this.panel4.BackColor = System.Drawing.Color.Transparent;
            this.panel4.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.panel4.Location = new System.Drawing.Point(0, 0);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(150, 150);
            this.panel4.TabIndex = 0;
            // 
            // lblExtruder
            // 
            this.lblExtruder.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblExtruder.Location = new System.Drawing.Point(19, 248);
            this.lblExtruder.Name = "lblExtruder";
            this.lblExtruder.Size = new System.Drawing.Size(54, 13);
            this.lblExtruder.TabIndex = 20;
            this.lblExtruder.Text = "Extruder";
            // 
            // rbtnExtruder_10
            // 
            this.rbtnExtruder_10.Location = new System.Drawing.Point(29, 266);
            this.rbtnExtruder_10.Name = "rbtnExtruder_10";
            this.rbtnExtruder_10.Size = new System.Drawing.Size(101, 17);
            this.rbtnExtruder_10.TabIndex = 21;
            this.rbtnExtruder_10.Text = "Extruder DK10";
            this.rbtnExtruder_10.UseVisualStyleBackColor = true;
            this.rbtnExtruder_10.CheckedChanged += new System.EventHandler(this.rbtnExtruder10_CheckedChanged);
            // 
            // rbtn3DScanWebCam
            // 
            this.rbtn3DScanWebCam.AutoSize = true;
            this.rbtn3DScanWebCam.Location = new System.Drawing.Point(29, 299);
            this.rbtn3DScanWebCam.Name = "rbtn3DScanWebCam";
            this.rbtn3DScanWebCam.Size = new System.Drawing.Size(100, 17);
            this.rbtn3DScanWebCam.TabIndex = 22;
            this.rbtn3DScanWebCam.Text = "Optisches Scan";
            this.rbtn3DScanWebCam.UseVisualStyleBackColor = true;
            this.rbtn3DScanWebCam.Visible = false;
            this.rbtn3DScanWebCam.CheckedChanged += new System.EventHandler(this.rbtn3DScanWebCam_CheckedChanged);
            // 
            // lblScan
            // 
            this.lblScan.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblScan.Location = new System.Drawing.Point(20, 285);
            this.lblScan.Name = "lblScan";
            this.lblScan.Size = new System.Drawing.Size(54, 13);
            this.lblScan.TabIndex = 23;
            this.lblScan.Text = "Scan";
            this.lblScan.Visible = false;
            // 
            // btnBAEmakro
            // 
            this.btnBAEmakro.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.btnBAEmakro.Location = new System.Drawing.Point(303, 577);
            this.btnBAEmakro.Name = "btnBAEmakro";
            this.btnBAEmakro.Size = new System.Drawing.Size(104, 40);
            this.btnBAEmakro.TabIndex = 24;
            this.btnBAEmakro.Text = "BAE-Makro-\r\nEinstellungen";
            this.btnBAEmakro.UseVisualStyleBackColor = true;
            this.btnBAEmakro.Click += new System.EventHandler(this.btnBAEmakro_Click);
            // 
            // rbtn3DScanAbtaster
            // 
            this.rbtn3DScanAbtaster.AutoSize = true;
            this.rbtn3DScanAbtaster.Location = new System.Drawing.Point(29, 322);
            this.rbtn3DScanAbtaster.Name = "rbtn3DScanAbtaster";
            this.rbtn3DScanAbtaster.Size = new System.Drawing.Size(72, 17);
            this.rbtn3DScanAbtaster.TabIndex = 25;
            this.rbtn3DScanAbtaster.Text = "3D-Taster";
            this.rbtn3DScanAbtaster.UseVisualStyleBackColor = true;
            this.rbtn3DScanAbtaster.Visible = false;
            this.rbtn3DScanAbtaster.CheckedChanged += new System.EventHandler(this.rbtn3DScanAbtaster_CheckedChanged);
            // 
            // rbtnBLDCmotor
            // 
            this.rbtnBLDCmotor.AutoSize = true;
            this.rbtnBLDCmotor.Location = new System.Drawing.Point(29, 201);
            this.rbtnBLDCmotor.Name = "rbtnBLDCmotor";
            this.rbtnBLDCmotor.Size = new System.Drawing.Size(93, 17);
            this.rbtnBLDCmotor.TabIndex = 26;
            this.rbtnBLDCmotor.Text = "BLDC- Motor *";
            this.rbtnBLDCmotor.UseVisualStyleBackColor = true;
            this.rbtnBLDCmotor.CheckedChanged += new System.EventHandler(this.rbtnBLDCmotor_CheckedChanged);
            // 
            // rbtnG65
            // 
            this.rbtnG65.AutoSize = true;
            this.rbtnG65.Location = new System.Drawing.Point(29, 358);
            this.rbtnG65.Name = "rbtnG65";
            this.rbtnG65.Size = new System.Drawing.Size(151, 17);
            this.rbtnG65.TabIndex = 28;
            this.rbtnG65.Text = "G65 Up/Down verwenden";
            this.rbtnG65.UseVisualStyleBackColor = true;
            this.rbtnG65.CheckedChanged += new System.EventHandler(this.rbtnG65_CheckedChanged);
            // 
            // lblG65
            // 
            this.lblG65.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblG65.Location = new System.Drawing.Point(20, 342);
            this.lblG65.Name = "lblG65";
            this.lblG65.Size = new System.Drawing.Size(95, 13);
            this.lblG65.TabIndex = 27;
            this.lblG65.Text = "G65 Up/Down";
            // 
            // rbtnExtruder_12
            // 
            this.rbtnExtruder_12.Location = new System.Drawing.Point(166, 266);
            this.rbtnExtruder_12.Name = "rbtnExtruder_12";
            this.rbtnExtruder_12.Size = new System.Drawing.Size(101, 17);
            this.rbtnExtruder_12.TabIndex = 29;
            this.rbtnExtruder_12.Text = "Extruder DK12";
            this.rbtnExtruder_12.UseVisualStyleBackColor = true;
            this.rbtnExtruder_12.CheckedChanged += new System.EventHandler(this.rbtnExtruder12_CheckedChanged);
            // 
            // rbtnExtruder_20
            // 
            this.rbtnExtruder_20.Location = new System.Drawing.Point(303, 266);
            this.rbtnExtruder_20.Name = "rbtnExtruder_20";
            this.rbtnExtruder_20.Size = new System.Drawing.Size(101, 17);
            this.rbtnExtruder_20.TabIndex = 30;
            this.rbtnExtruder_20.Text = "Extruder DK20";
            this.rbtnExtruder_20.UseVisualStyleBackColor = true;
            this.rbtnExtruder_20.CheckedChanged += new System.EventHandler(this.rbtnExtruder20_CheckedChanged);
            // 
            // frmBearbeitungseinheitExtruder
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(424, 657);
            this.ControlBox = false;
            this.Controls.Add(this.rbtnExtruder_20);
            this.Controls.Add(this.rbtnExtruder_12);
            this.Controls.Add(this.rbtnG65);
            this.Controls.Add(this.lblG65);
            this.Controls.Add(this.rbtnBLDCmotor);
            this.Controls.Add(this.rbtn3DScanAbtaster);
            this.Controls.Add(this.btnBAEmakro);
            this.Controls.Add(this.lblScan);
            this.Controls.Add(this.rbtn3DScanWebCam);
            this.Controls.Add(this.rbtnExtruder_10);
            this.Controls.Add(this.lblExtruder);
            this.Controls.Add(this.btnEinstellungen);
            this.Controls.Add(this.lblSteuerspannung);
            this.Controls.Add(this.rbtnMetabo);
            this.Controls.Add(this.btnAbbrechen);
            this.Controls.Add(this.btnSpeichern);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.rbtnKundenspezifischeBAE);
            this.Controls.Add(this.rbtnDrehstromspindel);
            this.Controls.Add(this.rbtnSchnellfrequenzspindel);
            this.Controls.Add(this.rbtnOsada);
            this.Controls.Add(this.lblFraesmotor);
            this.Controls.Add(this.rbtnHPC);
            this.Controls.Add(this.rbtnCAchse);
            this.Controls.Add(this.lblAchsenBAE);
            this.Controls.Add(this.gbxBAE);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmBearbeitungseinheitExtruder";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Bearbeitungseinheit";
            this.Load += new System.EventHandler(this.frmBearbeitungseinheit_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmBearbeitungseinheitExtruder_KeyDown);
            this.gbxBAE.ResumeLayout(false);
            this.gbxBAE.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label lblAchsenBAE;
        private System.Windows.Forms.Label lblFraesmotor;
        private System.Windows.Forms.Button btnEinstellungen;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnSpeichern;
        private System.Windows.Forms.Button btnAbbrechen;
        private System.Windows.Forms.Label lblSteuerspannung;
        public System.Windows.Forms.RadioButton rbtnCAchse;
        public System.Windows.Forms.RadioButton rbtnHPC;
        public System.Windows.Forms.RadioButton rbtnOsada;
        public System.Windows.Forms.RadioButton rbtnSchnellfrequenzspindel;
        public System.Windows.Forms.RadioButton rbtnDrehstromspindel;
        public System.Windows.Forms.RadioButton rbtnKundenspezifischeBAE;
        public System.Windows.Forms.RadioButton rbtnMetabo;
        private System.Windows.Forms.Label lblBAE;
        private System.Windows.Forms.GroupBox gbxBAE;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.Label lblExtruder;
        public System.Windows.Forms.RadioButton rbtnExtruder_10;
        public System.Windows.Forms.RadioButton rbtn3DScanWebCam;
        private System.Windows.Forms.Label lblScan;
        private System.Windows.Forms.Button btnBAEmakro;
        public System.Windows.Forms.RadioButton rbtn3DScanAbtaster;
        public System.Windows.Forms.RadioButton rbtnBLDCmotor;
        public System.Windows.Forms.RadioButton rbtnG65;
        private System.Windows.Forms.Label lblG65;
        public System.Windows.Forms.RadioButton rbtnExtruder_12;
        public System.Windows.Forms.RadioButton rbtnExtruder_20;
    }
}
