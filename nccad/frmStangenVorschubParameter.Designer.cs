namespace nccad
{
    partial class frmStangenVorschubParameter
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if(disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Vom Windows Form-Designer generierter Code
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmStangenVorschubParameter));
            this.gbxBild = new System.Windows.Forms.GroupBox();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.gbxParameter = new System.Windows.Forms.GroupBox();
            this.lblUnit3 = new System.Windows.Forms.Label();
            this.lblSicherheit = new System.Windows.Forms.Label();
            this.tbxSicherheit = new System.Windows.Forms.TextBox();
            this.lblUnit2 = new System.Windows.Forms.Label();
            this.lblDurchmesser = new System.Windows.Forms.Label();
            this.tbxDurchmesser = new System.Windows.Forms.TextBox();
            this.lblAnzahl = new System.Windows.Forms.Label();
            this.cmbAnzahl = new System.Windows.Forms.ComboBox();
            this.lblUnit5 = new System.Windows.Forms.Label();
            this.lblUnit4 = new System.Windows.Forms.Label();
            this.lblUnit1 = new System.Windows.Forms.Label();
            this.tbxSpannLaenge = new System.Windows.Forms.TextBox();
            this.tbxAuszug = new System.Windows.Forms.TextBox();
            this.lblSpannLaenge = new System.Windows.Forms.Label();
            this.lblAuszug = new System.Windows.Forms.Label();
            this.lblStange = new System.Windows.Forms.Label();
            this.tbxStange = new System.Windows.Forms.TextBox();
            this.btnDurchsuchen = new System.Windows.Forms.Button();
            this.tbxArbeitsProgramm = new System.Windows.Forms.TextBox();
            this.lblArbeitsProgramm = new System.Windows.Forms.Label();
            this.ofdMasterArbeitsProgramm = new System.Windows.Forms.OpenFileDialog();
            this.btnUebernehmen = new System.Windows.Forms.Button();
            this.btnVerwerfen = new System.Windows.Forms.Button();
            this.gbxBild.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.gbxParameter.SuspendLayout();
            this.SuspendLayout();
            // 
            // gbxBild
            // 
            this.gbxBild.Controls.Add(this.pictureBox1);
            this.gbxBild.Location = new System.Drawing.Point(11, 3);
            this.gbxBild.Name = "gbxBild";
            this.gbxBild.Size = new System.Drawing.Size(399, 213);
            this.gbxBild.TabIndex = 0;
            this.gbxBild.TabStop = false;
            // 
            // pictureBox1
            // 
            this.pictureBox1.ErrorImage = ((System.Drawing.Image)(resources.GetObject("pictureBox1.ErrorImage")));
            this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
            this.pictureBox1.InitialImage = ((System.Drawing.Image)(resources.GetObject("pictureBox1.InitialImage")));
            this.pictureBox1.Location = new System.Drawing.Point(4, 9);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(386, 198);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox1.TabIndex = 0;
            this.pictureBox1.TabStop = false;
            // 
            // gbxParameter
            // 
            this.gbxParameter.Controls.Add(this.lblUnit3);
            this.gbxParameter.Controls.Add(this.lblSicherheit);
            this.gbxParameter.Controls.Add(this.tbxSicherheit);
            this.gbxParameter.Controls.Add(this.lblUnit2);
            this.gbxParameter.Controls.Add(this.lblDurchmesser);
            this.gbxParameter.Controls.Add(this.tbxDurchmesser);
            this.gbxParameter.Controls.Add(this.lblAnzahl);
            this.gbxParameter.Controls.Add(this.cmbAnzahl);
            this.gbxParameter.Controls.Add(this.lblUnit5);
            this.gbxParameter.Controls.Add(this.lblUnit4);
            this.gbxParameter.Controls.Add(this.lblUnit1);
            this.gbxParameter.Controls.Add(this.tbxSpannLaenge);
            this.gbxParameter.Controls.Add(this.tbxAuszug);
            this.gbxParameter.Controls.Add(this.lblSpannLaenge);
            this.gbxParameter.Controls.Add(this.lblAuszug);
            this.gbxParameter.Controls.Add(this.lblStange);
            this.gbxParameter.Controls.Add(this.tbxStange);
            this.gbxParameter.Controls.Add(this.btnDurchsuchen);
            this.gbxParameter.Controls.Add(this.tbxArbeitsProgramm);
            this.gbxParameter.Controls.Add(this.lblArbeitsProgramm);
            this.gbxParameter.Location = new System.Drawing.Point(10, 220);
            this.gbxParameter.Name = "gbxParameter";
            this.gbxParameter.Size = new System.Drawing.Size(399, 305);
            this.gbxParameter.TabIndex = 1;
            this.gbxParameter.TabStop = false;
            this.gbxParameter.Text = "Parameter";
            // 
            // lblUnit3
            // 
            this.lblUnit3.AutoSize = true;
            this.lblUnit3.Location = new System.Drawing.Point(253, 166);
            this.lblUnit3.Name = "lblUnit3";
            this.lblUnit3.Size = new System.Drawing.Size(29, 13);
            this.lblUnit3.TabIndex = 19;
            this.lblUnit3.Text = "[mm]";
            this.lblUnit3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblSicherheit
            // 
            this.lblSicherheit.Location = new System.Drawing.Point(7, 161);
            this.lblSicherheit.Name = "lblSicherheit";
            this.lblSicherheit.Size = new System.Drawing.Size(158, 23);
            this.lblSicherheit.TabIndex = 18;
            this.lblSicherheit.Text = "Sicherheitsabstand X (Sx):";
            this.lblSicherheit.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tbxSicherheit
            // 
            this.tbxSicherheit.Enabled = false;
            this.tbxSicherheit.Location = new System.Drawing.Point(171, 163);
            this.tbxSicherheit.Name = "tbxSicherheit";
            this.tbxSicherheit.Size = new System.Drawing.Size(76, 20);
            this.tbxSicherheit.TabIndex = 17;
            this.tbxSicherheit.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblUnit2
            // 
            this.lblUnit2.AutoSize = true;
            this.lblUnit2.Location = new System.Drawing.Point(253, 129);
            this.lblUnit2.Name = "lblUnit2";
            this.lblUnit2.Size = new System.Drawing.Size(29, 13);
            this.lblUnit2.TabIndex = 16;
            this.lblUnit2.Text = "[mm]";
            this.lblUnit2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblDurchmesser
            // 
            this.lblDurchmesser.Location = new System.Drawing.Point(7, 124);
            this.lblDurchmesser.Name = "lblDurchmesser";
            this.lblDurchmesser.Size = new System.Drawing.Size(158, 23);
            this.lblDurchmesser.TabIndex = 15;
            this.lblDurchmesser.Text = "Durchmesser der Stange (D):";
            this.lblDurchmesser.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tbxDurchmesser
            // 
            this.tbxDurchmesser.Enabled = false;
            this.tbxDurchmesser.Location = new System.Drawing.Point(171, 126);
            this.tbxDurchmesser.Name = "tbxDurchmesser";
            this.tbxDurchmesser.Size = new System.Drawing.Size(76, 20);
            this.tbxDurchmesser.TabIndex = 14;
            this.tbxDurchmesser.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblAnzahl
            // 
            this.lblAnzahl.Location = new System.Drawing.Point(6, 272);
            this.lblAnzahl.Name = "lblAnzahl";
            this.lblAnzahl.Size = new System.Drawing.Size(158, 23);
            this.lblAnzahl.TabIndex = 13;
            this.lblAnzahl.Text = "maximale Anzahl Teile:";
            this.lblAnzahl.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cmbAnzahl
            // 
            this.cmbAnzahl.FormattingEnabled = true;
            this.cmbAnzahl.Location = new System.Drawing.Point(170, 274);
            this.cmbAnzahl.Name = "cmbAnzahl";
            this.cmbAnzahl.Size = new System.Drawing.Size(76, 21);
            this.cmbAnzahl.TabIndex = 6;
            this.cmbAnzahl.Text = "FEHLER";
            this.cmbAnzahl.SelectedIndexChanged += new System.EventHandler(this.cmbAnzahl_SelectedIndexChanged);
            this.cmbAnzahl.TextChanged += new System.EventHandler(this.cmbAnzahl_SelectedIndexChanged);
            // 
            // lblUnit5
            // 
            this.lblUnit5.AutoSize = true;
            this.lblUnit5.Location = new System.Drawing.Point(251, 240);
            this.lblUnit5.Name = "lblUnit5";
            this.lblUnit5.Size = new System.Drawing.Size(29, 13);
            this.lblUnit5.TabIndex = 11;
            this.lblUnit5.Text = "[mm]";
            this.lblUnit5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblUnit4
            // 
            this.lblUnit4.AutoSize = true;
            this.lblUnit4.Location = new System.Drawing.Point(251, 203);
            this.lblUnit4.Name = "lblUnit4";
            this.lblUnit4.Size = new System.Drawing.Size(29, 13);
            this.lblUnit4.TabIndex = 10;
            this.lblUnit4.Text = "[mm]";
            this.lblUnit4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblUnit1
            // 
            this.lblUnit1.AutoSize = true;
            this.lblUnit1.Location = new System.Drawing.Point(251, 92);
            this.lblUnit1.Name = "lblUnit1";
            this.lblUnit1.Size = new System.Drawing.Size(29, 13);
            this.lblUnit1.TabIndex = 9;
            this.lblUnit1.Text = "[mm]";
            this.lblUnit1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tbxSpannLaenge
            // 
            this.tbxSpannLaenge.Enabled = false;
            this.tbxSpannLaenge.Location = new System.Drawing.Point(169, 237);
            this.tbxSpannLaenge.Name = "tbxSpannLaenge";
            this.tbxSpannLaenge.Size = new System.Drawing.Size(76, 20);
            this.tbxSpannLaenge.TabIndex = 5;
            this.tbxSpannLaenge.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbxSpannLaenge.TextChanged += new System.EventHandler(this.tbxSpannLaenge_TextChanged);
            // 
            // tbxAuszug
            // 
            this.tbxAuszug.Enabled = false;
            this.tbxAuszug.Location = new System.Drawing.Point(169, 200);
            this.tbxAuszug.Name = "tbxAuszug";
            this.tbxAuszug.Size = new System.Drawing.Size(76, 20);
            this.tbxAuszug.TabIndex = 4;
            this.tbxAuszug.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbxAuszug.TextChanged += new System.EventHandler(this.tbxAuszug_TextChanged);
            // 
            // lblSpannLaenge
            // 
            this.lblSpannLaenge.Location = new System.Drawing.Point(3, 235);
            this.lblSpannLaenge.Name = "lblSpannLaenge";
            this.lblSpannLaenge.Size = new System.Drawing.Size(161, 23);
            this.lblSpannLaenge.TabIndex = 6;
            this.lblSpannLaenge.Text = "Spannlänge (LSp):";
            this.lblSpannLaenge.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblAuszug
            // 
            this.lblAuszug.Location = new System.Drawing.Point(3, 198);
            this.lblAuszug.Name = "lblAuszug";
            this.lblAuszug.Size = new System.Drawing.Size(161, 23);
            this.lblAuszug.TabIndex = 5;
            this.lblAuszug.Text = "Länge Auszug (LA):";
            this.lblAuszug.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblStange
            // 
            this.lblStange.Location = new System.Drawing.Point(6, 87);
            this.lblStange.Name = "lblStange";
            this.lblStange.Size = new System.Drawing.Size(158, 23);
            this.lblStange.TabIndex = 4;
            this.lblStange.Text = "Länge der Stange (LS):";
            this.lblStange.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tbxStange
            // 
            this.tbxStange.Location = new System.Drawing.Point(171, 89);
            this.tbxStange.Name = "tbxStange";
            this.tbxStange.Size = new System.Drawing.Size(76, 20);
            this.tbxStange.TabIndex = 3;
            this.tbxStange.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbxStange.TextChanged += new System.EventHandler(this.tbxStange_TextChanged);
            this.tbxStange.Leave += new System.EventHandler(this.tbxStange_Leave);
            // 
            // btnDurchsuchen
            // 
            this.btnDurchsuchen.Location = new System.Drawing.Point(288, 19);
            this.btnDurchsuchen.Name = "btnDurchsuchen";
            this.btnDurchsuchen.Size = new System.Drawing.Size(102, 30);
            this.btnDurchsuchen.TabIndex = 2;
            this.btnDurchsuchen.Text = "Durchsuchen...";
            this.btnDurchsuchen.UseVisualStyleBackColor = true;
            this.btnDurchsuchen.Visible = false;
            this.btnDurchsuchen.Click += new System.EventHandler(this.btnDurchsuchen_Click);
            // 
            // tbxArbeitsProgramm
            // 
            this.tbxArbeitsProgramm.Enabled = false;
            this.tbxArbeitsProgramm.Location = new System.Drawing.Point(16, 55);
            this.tbxArbeitsProgramm.Name = "tbxArbeitsProgramm";
            this.tbxArbeitsProgramm.Size = new System.Drawing.Size(374, 20);
            this.tbxArbeitsProgramm.TabIndex = 2;
            // 
            // lblArbeitsProgramm
            // 
            this.lblArbeitsProgramm.AutoSize = true;
            this.lblArbeitsProgramm.Location = new System.Drawing.Point(16, 36);
            this.lblArbeitsProgramm.Name = "lblArbeitsProgramm";
            this.lblArbeitsProgramm.Size = new System.Drawing.Size(140, 13);
            this.lblArbeitsProgramm.TabIndex = 0;
            this.lblArbeitsProgramm.Text = "geladenes Arbeitsprogramm:";
            this.lblArbeitsProgramm.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // ofdMasterArbeitsProgramm
            // 
            this.ofdMasterArbeitsProgramm.FileName = "openFileDialog1";
            // 
            // btnUebernehmen
            // 
            this.btnUebernehmen.Location = new System.Drawing.Point(16, 531);
            this.btnUebernehmen.Name = "btnUebernehmen";
            this.btnUebernehmen.Size = new System.Drawing.Size(127, 34);
            this.btnUebernehmen.TabIndex = 1;
            this.btnUebernehmen.Text = "Übernehmen";
            this.btnUebernehmen.UseVisualStyleBackColor = true;
            this.btnUebernehmen.Click += new System.EventHandler(this.btnUebernehmen_Click);
            // 
            // btnVerwerfen
            // 
            this.btnVerwerfen.Location = new System.Drawing.Point(273, 531);
            this.btnVerwerfen.Name = "btnVerwerfen";
            this.btnVerwerfen.Size = new System.Drawing.Size(127, 34);
            this.btnVerwerfen.TabIndex = 3;
            this.btnVerwerfen.Text = "Verwerfen";
            this.btnVerwerfen.UseVisualStyleBackColor = true;
            this.btnVerwerfen.Click += new System.EventHandler(this.btnVerwerfen_Click);
            // 
            // frmStangenVorschubParameter
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(419, 578);
            this.Controls.Add(this.btnVerwerfen);
            this.Controls.Add(this.btnUebernehmen);
            this.Controls.Add(this.gbxParameter);
            this.Controls.Add(this.gbxBild);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmStangenVorschubParameter";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Parameter Stangen-Vorschub";
            this.Load += new System.EventHandler(this.frmStangenVorschubParameter_Load);
            this.gbxBild.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.gbxParameter.ResumeLayout(false);
            this.gbxParameter.PerformLayout();
            this.ResumeLayout(false);
        }
        #endregion

        private System.Windows.Forms.GroupBox gbxBild;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Label lblSpannLaenge;
        private System.Windows.Forms.Label lblAuszug;
        private System.Windows.Forms.Label lblStange;
        private System.Windows.Forms.Label lblUnit5;
        private System.Windows.Forms.Label lblUnit4;
        private System.Windows.Forms.Label lblUnit1;
        public System.Windows.Forms.TextBox tbxSpannLaenge;
        public System.Windows.Forms.TextBox tbxAuszug;
        public System.Windows.Forms.TextBox tbxStange;
        public System.Windows.Forms.TextBox tbxArbeitsProgramm;
        public System.Windows.Forms.GroupBox gbxParameter;
        public System.Windows.Forms.Button btnDurchsuchen;
        public System.Windows.Forms.Label lblArbeitsProgramm;
        public System.Windows.Forms.Button btnUebernehmen;
        public System.Windows.Forms.Button btnVerwerfen;
        private System.Windows.Forms.Label lblAnzahl;
        private System.Windows.Forms.ComboBox cmbAnzahl;
        public System.Windows.Forms.OpenFileDialog ofdMasterArbeitsProgramm;
        private System.Windows.Forms.Label lblUnit3;
        private System.Windows.Forms.Label lblSicherheit;
        public System.Windows.Forms.TextBox tbxSicherheit;
        private System.Windows.Forms.Label lblUnit2;
        private System.Windows.Forms.Label lblDurchmesser;
        public System.Windows.Forms.TextBox tbxDurchmesser;
    }
}
