namespace nccad
{
    partial class frmCADEinstellungen
    {
        /// <summary>
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Verwendete Ressourcen bereinigen.
        /// </summary>
        /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Vom Windows Form-Designer generierter Code

        /// <summary>
        /// Erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmCADEinstellungen));
            this.btnAbbrechen = new System.Windows.Forms.Button();
            this.btnSpeichern = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.gbxSTLFacettierung = new System.Windows.Forms.GroupBox();
            this.picFacettierung = new System.Windows.Forms.PictureBox();
            this.lblUnitFacettierung = new System.Windows.Forms.Label();
            this.txtSTLFacettierung = new System.Windows.Forms.TextBox();
            this.lblSTLFacettierung = new System.Windows.Forms.Label();
            this.gbxAufloesung = new System.Windows.Forms.GroupBox();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.rbtnSegmentHoehe = new System.Windows.Forms.RadioButton();
            this.lblSegmentHoeheUnit = new System.Windows.Forms.Label();
            this.txtSegmentHoehe = new System.Windows.Forms.TextBox();
            this.rbtnSehnenlaege = new System.Windows.Forms.RadioButton();
            this.lblUnitSehnenlaenge = new System.Windows.Forms.Label();
            this.txtSehnenlaenge = new System.Windows.Forms.TextBox();
            this.gbxDrehFraes = new System.Windows.Forms.GroupBox();
            this.lblAnzahlEbenen = new System.Windows.Forms.Label();
            this.rbtn4Ebenen = new System.Windows.Forms.RadioButton();
            this.rbtn2Ebenen = new System.Windows.Forms.RadioButton();
            this.gbxSTLFacettierung.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picFacettierung)).BeginInit();
            this.gbxAufloesung.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            this.gbxDrehFraes.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnAbbrechen
            // 
            this.btnAbbrechen.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.btnAbbrechen.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnAbbrechen.Location = new System.Drawing.Point(360, 343);
            this.btnAbbrechen.Name = "btnAbbrechen";
            this.btnAbbrechen.Size = new System.Drawing.Size(70, 24);
            this.btnAbbrechen.TabIndex = 8;
            this.btnAbbrechen.Text = "Abbrechen";
            this.btnAbbrechen.UseVisualStyleBackColor = true;
            // 
            // btnSpeichern
            // 
            this.btnSpeichern.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSpeichern.Location = new System.Drawing.Point(181, 343);
            this.btnSpeichern.Name = "btnSpeichern";
            this.btnSpeichern.Size = new System.Drawing.Size(70, 24);
            this.btnSpeichern.TabIndex = 7;
            this.btnSpeichern.Text = "Speichern";
            this.btnSpeichern.UseVisualStyleBackColor = true;
            this.btnSpeichern.Click += new System.EventHandler(this.btnSpeichern_Click);
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOK.Location = new System.Drawing.Point(7, 343);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(70, 24);
            this.btnOK.TabIndex = 6;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // gbxSTLFacettierung
            // 
            this.gbxSTLFacettierung.Controls.Add(this.picFacettierung);
            this.gbxSTLFacettierung.Controls.Add(this.lblUnitFacettierung);
            this.gbxSTLFacettierung.Controls.Add(this.txtSTLFacettierung);
            this.gbxSTLFacettierung.Controls.Add(this.lblSTLFacettierung);
            this.gbxSTLFacettierung.Location = new System.Drawing.Point(2, 1);
            this.gbxSTLFacettierung.Name = "gbxSTLFacettierung";
            this.gbxSTLFacettierung.Size = new System.Drawing.Size(428, 123);
            this.gbxSTLFacettierung.TabIndex = 5;
            this.gbxSTLFacettierung.TabStop = false;
            this.gbxSTLFacettierung.Text = "STL";
            // 
            // picFacettierung
            // 
            this.picFacettierung.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("picFacettierung.BackgroundImage")));
            this.picFacettierung.Location = new System.Drawing.Point(267, 15);
            this.picFacettierung.Name = "picFacettierung";
            this.picFacettierung.Size = new System.Drawing.Size(150, 102);
            this.picFacettierung.TabIndex = 3;
            this.picFacettierung.TabStop = false;
            // 
            // lblUnitFacettierung
            // 
            this.lblUnitFacettierung.AutoSize = true;
            this.lblUnitFacettierung.Location = new System.Drawing.Point(232, 55);
            this.lblUnitFacettierung.Name = "lblUnitFacettierung";
            this.lblUnitFacettierung.Size = new System.Drawing.Size(29, 13);
            this.lblUnitFacettierung.TabIndex = 2;
            this.lblUnitFacettierung.Text = "[mm]";
            // 
            // txtSTLFacettierung
            // 
            this.txtSTLFacettierung.Location = new System.Drawing.Point(168, 52);
            this.txtSTLFacettierung.Name = "txtSTLFacettierung";
            this.txtSTLFacettierung.Size = new System.Drawing.Size(58, 20);
            this.txtSTLFacettierung.TabIndex = 1;
            this.txtSTLFacettierung.Text = "0.5";
            this.txtSTLFacettierung.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtSTLFacettierung_KeyDown);
            this.txtSTLFacettierung.Leave += new System.EventHandler(this.txtSTLFacettierung_Leave);
            // 
            // lblSTLFacettierung
            // 
            this.lblSTLFacettierung.AutoSize = true;
            this.lblSTLFacettierung.Location = new System.Drawing.Point(7, 46);
            this.lblSTLFacettierung.Name = "lblSTLFacettierung";
            this.lblSTLFacettierung.Size = new System.Drawing.Size(74, 26);
            this.lblSTLFacettierung.TabIndex = 0;
            this.lblSTLFacettierung.Text = "Facettierung \r\n(0.05 ... 1 mm)";
            // 
            // gbxAufloesung
            // 
            this.gbxAufloesung.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.gbxAufloesung.Controls.Add(this.pictureBox2);
            this.gbxAufloesung.Controls.Add(this.rbtnSegmentHoehe);
            this.gbxAufloesung.Controls.Add(this.lblSegmentHoeheUnit);
            this.gbxAufloesung.Controls.Add(this.txtSegmentHoehe);
            this.gbxAufloesung.Controls.Add(this.rbtnSehnenlaege);
            this.gbxAufloesung.Controls.Add(this.lblUnitSehnenlaenge);
            this.gbxAufloesung.Controls.Add(this.txtSehnenlaenge);
            this.gbxAufloesung.Location = new System.Drawing.Point(2, 124);
            this.gbxAufloesung.Name = "gbxAufloesung";
            this.gbxAufloesung.Size = new System.Drawing.Size(428, 132);
            this.gbxAufloesung.TabIndex = 9;
            this.gbxAufloesung.TabStop = false;
            this.gbxAufloesung.Text = "Auflösung Kreise, Bögen";
            // 
            // pictureBox2
            // 
            this.pictureBox2.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pictureBox2.BackgroundImage")));
            this.pictureBox2.Location = new System.Drawing.Point(267, 18);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(150, 102);
            this.pictureBox2.TabIndex = 7;
            this.pictureBox2.TabStop = false;
            // 
            // rbtnSegmentHoehe
            // 
            this.rbtnSegmentHoehe.AutoSize = true;
            this.rbtnSegmentHoehe.Location = new System.Drawing.Point(9, 80);
            this.rbtnSegmentHoehe.Name = "rbtnSegmentHoehe";
            this.rbtnSegmentHoehe.Size = new System.Drawing.Size(96, 17);
            this.rbtnSegmentHoehe.TabIndex = 6;
            this.rbtnSegmentHoehe.Text = "Segment Höhe";
            this.rbtnSegmentHoehe.UseVisualStyleBackColor = true;
            this.rbtnSegmentHoehe.CheckedChanged += new System.EventHandler(this.rbtnSegmentHoehe_CheckedChanged);
            //
            // lblSegmentHoeheUnit
            // 
            this.lblSegmentHoeheUnit.AllowDrop = true;
            this.lblSegmentHoeheUnit.AutoSize = true;
            this.lblSegmentHoeheUnit.Enabled = false;
            this.lblSegmentHoeheUnit.Location = new System.Drawing.Point(232, 83);
            this.lblSegmentHoeheUnit.Name = "lblSegmentHoeheUnit";
            this.lblSegmentHoeheUnit.Size = new System.Drawing.Size(29, 13);
            this.lblSegmentHoeheUnit.TabIndex = 5;
            this.lblSegmentHoeheUnit.Text = "[mm]";
            // 
            // txtSegmentHoehe
            // 
            this.txtSegmentHoehe.Enabled = false;
            this.txtSegmentHoehe.Location = new System.Drawing.Point(168, 80);
            this.txtSegmentHoehe.Name = "txtSegmentHoehe";
            this.txtSegmentHoehe.Size = new System.Drawing.Size(58, 20);
            this.txtSegmentHoehe.TabIndex = 4;
            this.txtSegmentHoehe.Text = "0.2";
            // 
            // rbtnSehnenlaege
            // 
            this.rbtnSehnenlaege.AutoSize = true;
            this.rbtnSehnenlaege.Checked = true;
            this.rbtnSehnenlaege.Location = new System.Drawing.Point(9, 44);
            this.rbtnSehnenlaege.Name = "rbtnSehnenlaege";
            this.rbtnSehnenlaege.Size = new System.Drawing.Size(88, 17);
            this.rbtnSehnenlaege.TabIndex = 3;
            this.rbtnSehnenlaege.TabStop = true;
            this.rbtnSehnenlaege.Text = "Sehnenlänge";
            this.rbtnSehnenlaege.UseVisualStyleBackColor = true;
            this.rbtnSehnenlaege.CheckedChanged += new System.EventHandler(this.rbtnSehnenlaege_CheckedChanged);
            // 
            // lblUnitSehnenlaenge
            // 
            this.lblUnitSehnenlaenge.AutoSize = true;
            this.lblUnitSehnenlaenge.Location = new System.Drawing.Point(232, 48);
            this.lblUnitSehnenlaenge.Name = "lblUnitSehnenlaenge";
            this.lblUnitSehnenlaenge.Size = new System.Drawing.Size(29, 13);
            this.lblUnitSehnenlaenge.TabIndex = 2;
            this.lblUnitSehnenlaenge.Text = "[mm]";
            // 
            // txtSehnenlaenge
            // 
            this.txtSehnenlaenge.Location = new System.Drawing.Point(168, 44);
            this.txtSehnenlaenge.Name = "txtSehnenlaenge";
            this.txtSehnenlaenge.Size = new System.Drawing.Size(58, 20);
            this.txtSehnenlaenge.TabIndex = 1;
            this.txtSehnenlaenge.Text = "0.2";
            // 
            // gbxDrehFraes
            // 
            this.gbxDrehFraes.Controls.Add(this.lblAnzahlEbenen);
            this.gbxDrehFraes.Controls.Add(this.rbtn4Ebenen);
            this.gbxDrehFraes.Controls.Add(this.rbtn2Ebenen);
            this.gbxDrehFraes.Location = new System.Drawing.Point(2, 256);
            this.gbxDrehFraes.Name = "gbxDrehFraes";
            this.gbxDrehFraes.Size = new System.Drawing.Size(428, 61);
            this.gbxDrehFraes.TabIndex = 10;
            this.gbxDrehFraes.TabStop = false;
            this.gbxDrehFraes.Text = "Drehen & Fräsen";
            // 
            // lblAnzahlEbenen
            // 
            this.lblAnzahlEbenen.Location = new System.Drawing.Point(6, 26);
            this.lblAnzahlEbenen.Name = "lblAnzahlEbenen";
            this.lblAnzahlEbenen.Size = new System.Drawing.Size(100, 23);
            this.lblAnzahlEbenen.TabIndex = 2;
            this.lblAnzahlEbenen.Text = "Anzahl Ebenen:";
            this.lblAnzahlEbenen.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // rbtn4Ebenen
            // 
            this.rbtn4Ebenen.Location = new System.Drawing.Point(294, 26);
            this.rbtn4Ebenen.Name = "rbtn4Ebenen";
            this.rbtn4Ebenen.Size = new System.Drawing.Size(104, 24);
            this.rbtn4Ebenen.TabIndex = 1;
            this.rbtn4Ebenen.TabStop = true;
            this.rbtn4Ebenen.Text = "4 Ebenen";
            this.rbtn4Ebenen.UseVisualStyleBackColor = true;
            // 
            // rbtn2Ebenen
            // 
            this.rbtn2Ebenen.Location = new System.Drawing.Point(168, 25);
            this.rbtn2Ebenen.Name = "rbtn2Ebenen";
            this.rbtn2Ebenen.Size = new System.Drawing.Size(104, 24);
            this.rbtn2Ebenen.TabIndex = 0;
            this.rbtn2Ebenen.TabStop = true;
            this.rbtn2Ebenen.Text = "2 Ebenen";
            this.rbtn2Ebenen.UseVisualStyleBackColor = true;
            // 
            // frmCADEinstellungen
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(435, 372);
            this.ControlBox = false;
            this.Controls.Add(this.gbxDrehFraes);
            this.Controls.Add(this.gbxAufloesung);
            this.Controls.Add(this.btnAbbrechen);
            this.Controls.Add(this.btnSpeichern);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.gbxSTLFacettierung);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmCADEinstellungen";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "CAD Einstellungen";
            this.Load += new System.EventHandler(this.frmCADEinstellungen_Load);
            this.gbxSTLFacettierung.ResumeLayout(false);
            this.gbxSTLFacettierung.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picFacettierung)).EndInit();
            this.gbxAufloesung.ResumeLayout(false);
            this.gbxAufloesung.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            this.gbxDrehFraes.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Button btnAbbrechen;
        private System.Windows.Forms.Button btnSpeichern;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.GroupBox gbxSTLFacettierung;
        private System.Windows.Forms.Label lblUnitFacettierung;
        private System.Windows.Forms.TextBox txtSTLFacettierung;
        private System.Windows.Forms.Label lblSTLFacettierung;
        private System.Windows.Forms.GroupBox gbxAufloesung;
        private System.Windows.Forms.Label lblUnitSehnenlaenge;
        private System.Windows.Forms.TextBox txtSehnenlaenge;
        private System.Windows.Forms.RadioButton rbtnSegmentHoehe;
        private System.Windows.Forms.Label lblSegmentHoeheUnit;
        private System.Windows.Forms.TextBox txtSegmentHoehe;
        private System.Windows.Forms.RadioButton rbtnSehnenlaege;
        private System.Windows.Forms.PictureBox picFacettierung;
        private System.Windows.Forms.PictureBox pictureBox2;
        private System.Windows.Forms.GroupBox gbxDrehFraes;
        private System.Windows.Forms.RadioButton rbtn2Ebenen;
        private System.Windows.Forms.Label lblAnzahlEbenen;
        private System.Windows.Forms.RadioButton rbtn4Ebenen;

    }
}
