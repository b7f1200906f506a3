namespace nccad
{
    partial class frmZahnrad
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
            this.gbxEistellungen = new System.Windows.Forms.GroupBox();
            this.cboAusrichtung = new System.Windows.Forms.ComboBox();
            this.lblUnit = new System.Windows.Forms.Label();
            this.txtAufloesung = new System.Windows.Forms.TextBox();
            this.txtBohrungsdurchmesser = new System.Windows.Forms.TextBox();
            this.txtZaehnezahl = new System.Windows.Forms.TextBox();
            this.txtModul = new System.Windows.Forms.TextBox();
            this.lblAufloesung = new System.Windows.Forms.Label();
            this.lblBohrungsdurchmesser = new System.Windows.Forms.Label();
            this.lblZaehnezahl = new System.Windows.Forms.Label();
            this.lblModul = new System.Windows.Forms.Label();
            this.btnAbbrechen = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.gbxEistellungen.SuspendLayout();
            this.SuspendLayout();
            // 
            // gbxEistellungen
            // 
            this.gbxEistellungen.Controls.Add(this.cboAusrichtung);
            this.gbxEistellungen.Controls.Add(this.lblUnit);
            this.gbxEistellungen.Controls.Add(this.txtAufloesung);
            this.gbxEistellungen.Controls.Add(this.txtBohrungsdurchmesser);
            this.gbxEistellungen.Controls.Add(this.txtZaehnezahl);
            this.gbxEistellungen.Controls.Add(this.txtModul);
            this.gbxEistellungen.Controls.Add(this.lblAufloesung);
            this.gbxEistellungen.Controls.Add(this.lblBohrungsdurchmesser);
            this.gbxEistellungen.Controls.Add(this.lblZaehnezahl);
            this.gbxEistellungen.Controls.Add(this.lblModul);
            this.gbxEistellungen.Location = new System.Drawing.Point(12, 14);
            this.gbxEistellungen.Name = "gbxEistellungen";
            this.gbxEistellungen.Size = new System.Drawing.Size(326, 164);
            this.gbxEistellungen.TabIndex = 0;
            this.gbxEistellungen.TabStop = false;
            this.gbxEistellungen.Text = "Einstellungen";
            // 
            // cboAusrichtung
            // 
            this.cboAusrichtung.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.cboAusrichtung.BackColor = System.Drawing.Color.White;
            this.cboAusrichtung.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboAusrichtung.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cboAusrichtung.Items.AddRange(new object[] {
            "kein",
            "M1",
            "M1.2",
            "M1.6",
            "M2",
            "M2.5",
            "M3",
            "M4",
            "M5",
            "M6",
            "M8",
            "M10",
            "M12",
            "M16",
            "M20",
            "M24",
            "M30",
            "M36",
            "M42"});
            this.cboAusrichtung.Location = new System.Drawing.Point(219, 94);
            this.cboAusrichtung.Name = "cboAusrichtung";
            this.cboAusrichtung.Size = new System.Drawing.Size(101, 21);
            this.cboAusrichtung.TabIndex = 261;
            this.cboAusrichtung.Visible = false;
            this.cboAusrichtung.Leave += new System.EventHandler(this.cboAusrichtung_Leave);
            // 
            // lblUnit
            // 
            this.lblUnit.AutoSize = true;
            this.lblUnit.Location = new System.Drawing.Point(273, 97);
            this.lblUnit.Name = "lblUnit";
            this.lblUnit.Size = new System.Drawing.Size(29, 13);
            this.lblUnit.TabIndex = 47;
            this.lblUnit.Text = "[mm]";
            // 
            // txtAufloesung
            // 
            this.txtAufloesung.Location = new System.Drawing.Point(219, 130);
            this.txtAufloesung.Name = "txtAufloesung";
            this.txtAufloesung.Size = new System.Drawing.Size(38, 20);
            this.txtAufloesung.TabIndex = 46;
            this.txtAufloesung.Text = "20";
            this.txtAufloesung.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // txtBohrungsdurchmesser
            // 
            this.txtBohrungsdurchmesser.Location = new System.Drawing.Point(219, 94);
            this.txtBohrungsdurchmesser.Name = "txtBohrungsdurchmesser";
            this.txtBohrungsdurchmesser.Size = new System.Drawing.Size(38, 20);
            this.txtBohrungsdurchmesser.TabIndex = 45;
            this.txtBohrungsdurchmesser.Text = "0.00";
            this.txtBohrungsdurchmesser.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // txtZaehnezahl
            // 
            this.txtZaehnezahl.Location = new System.Drawing.Point(219, 60);
            this.txtZaehnezahl.Name = "txtZaehnezahl";
            this.txtZaehnezahl.Size = new System.Drawing.Size(38, 20);
            this.txtZaehnezahl.TabIndex = 44;
            this.txtZaehnezahl.Text = "13";
            this.txtZaehnezahl.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtZaehnezahl.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtZaehnezahl_KeyDown);
            this.txtZaehnezahl.Leave += new System.EventHandler(this.txtZaehnezahl_Leave);
            // 
            // txtModul
            // 
            this.txtModul.Location = new System.Drawing.Point(219, 26);
            this.txtModul.Name = "txtModul";
            this.txtModul.Size = new System.Drawing.Size(38, 20);
            this.txtModul.TabIndex = 43;
            this.txtModul.Text = "0.30";
            this.txtModul.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtModul.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtModul_KeyDown);
            this.txtModul.Leave += new System.EventHandler(this.txtModul_Leave);
            // 
            // lblAufloesung
            // 
            this.lblAufloesung.AutoSize = true;
            this.lblAufloesung.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblAufloesung.Location = new System.Drawing.Point(17, 133);
            this.lblAufloesung.Name = "lblAufloesung";
            this.lblAufloesung.Size = new System.Drawing.Size(99, 13);
            this.lblAufloesung.TabIndex = 4;
            this.lblAufloesung.Text = "Auflösung(10 - 40) :";
            // 
            // lblBohrungsdurchmesser
            // 
            this.lblBohrungsdurchmesser.AutoSize = true;
            this.lblBohrungsdurchmesser.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblBohrungsdurchmesser.Location = new System.Drawing.Point(17, 97);
            this.lblBohrungsdurchmesser.Name = "lblBohrungsdurchmesser";
            this.lblBohrungsdurchmesser.Size = new System.Drawing.Size(145, 13);
            this.lblBohrungsdurchmesser.TabIndex = 3;
            this.lblBohrungsdurchmesser.Text = "Bohrungsdurchmesser(0 - 3) :";
            // 
            // lblZaehnezahl
            // 
            this.lblZaehnezahl.AutoSize = true;
            this.lblZaehnezahl.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblZaehnezahl.Location = new System.Drawing.Point(17, 63);
            this.lblZaehnezahl.Name = "lblZaehnezahl";
            this.lblZaehnezahl.Size = new System.Drawing.Size(108, 13);
            this.lblZaehnezahl.TabIndex = 2;
            this.lblZaehnezahl.Text = "Zähnezahl(13 - 731) :";
            // 
            // lblModul
            // 
            this.lblModul.AutoSize = true;
            this.lblModul.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblModul.Location = new System.Drawing.Point(17, 29);
            this.lblModul.Name = "lblModul";
            this.lblModul.Size = new System.Drawing.Size(133, 13);
            this.lblModul.TabIndex = 1;
            this.lblModul.Text = "Modul(0.3 - 14) [DIN 780] :";
            // 
            // btnAbbrechen
            // 
            this.btnAbbrechen.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnAbbrechen.Location = new System.Drawing.Point(234, 192);
            this.btnAbbrechen.Name = "btnAbbrechen";
            this.btnAbbrechen.Size = new System.Drawing.Size(104, 23);
            this.btnAbbrechen.TabIndex = 14;
            this.btnAbbrechen.Text = "Abbrechen";
            this.btnAbbrechen.UseVisualStyleBackColor = true;
            this.btnAbbrechen.Click += new System.EventHandler(this.btnAbbrechen_Click);
            // 
            // btnOK
            // 
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.Location = new System.Drawing.Point(10, 192);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(104, 23);
            this.btnOK.TabIndex = 13;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // frmZahnrad
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(348, 228);
            this.ControlBox = false;
            this.Controls.Add(this.btnAbbrechen);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.gbxEistellungen);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmZahnrad";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Zahnrad - Außen";
            this.Load += new System.EventHandler(this.frmZahnrad_Load);
            this.gbxEistellungen.ResumeLayout(false);
            this.gbxEistellungen.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox gbxEistellungen;
        private System.Windows.Forms.Label lblModul;
        private System.Windows.Forms.Label lblBohrungsdurchmesser;
        private System.Windows.Forms.Label lblZaehnezahl;
        private System.Windows.Forms.Label lblAufloesung;
        private System.Windows.Forms.TextBox txtAufloesung;
        private System.Windows.Forms.TextBox txtBohrungsdurchmesser;
        private System.Windows.Forms.TextBox txtZaehnezahl;
        private System.Windows.Forms.TextBox txtModul;
        private System.Windows.Forms.Button btnAbbrechen;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Label lblUnit;
        internal System.Windows.Forms.ComboBox cboAusrichtung;

        #region Zahnrad - globale Variablen

        public double ModulMin;
        public double ModulMax;
        public double ModulValue;
        public int ZaehneZahlMin;
        public int ZaehneZahlMax;
        public int ZaehneZahlValue;
        public double BohrungsdurchmesserMin;
        public double BohrungsdurchmesserMax;
        public double BohrungsdurchmesserValue;
        public double AufloesungMin;
        public double AufloesungMax;
        public double AufloesungValue;

        #endregion
    }
}
