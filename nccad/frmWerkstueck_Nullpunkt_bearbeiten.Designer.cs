namespace nccad
{
    partial class frmWerkstück_Nullpunkt_bearbeiten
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
            this.gboBWNP = new System.Windows.Forms.GroupBox();
            this.lblNrWNP = new System.Windows.Forms.Label();
            this.lblAmm = new System.Windows.Forms.Label();
            this.txtA = new System.Windows.Forms.TextBox();
            this.lblA = new System.Windows.Forms.Label();
            this.lblWmm = new System.Windows.Forms.Label();
            this.txtW = new System.Windows.Forms.TextBox();
            this.lblW = new System.Windows.Forms.Label();
            this.lblVmm = new System.Windows.Forms.Label();
            this.txtV = new System.Windows.Forms.TextBox();
            this.lblV = new System.Windows.Forms.Label();
            this.lblCysaria = new System.Windows.Forms.Label();
            this.txtC = new System.Windows.Forms.TextBox();
            this.lblC = new System.Windows.Forms.Label();
            this.lblBmm = new System.Windows.Forms.Label();
            this.txtB = new System.Windows.Forms.TextBox();
            this.lblB = new System.Windows.Forms.Label();
            this.txtBemerkung = new System.Windows.Forms.TextBox();
            this.lblBemerkung = new System.Windows.Forms.Label();
            this.lblUmm = new System.Windows.Forms.Label();
            this.txtU = new System.Windows.Forms.TextBox();
            this.lblU = new System.Windows.Forms.Label();
            this.lblZmm = new System.Windows.Forms.Label();
            this.txtZ = new System.Windows.Forms.TextBox();
            this.lblZ = new System.Windows.Forms.Label();
            this.lblYmm = new System.Windows.Forms.Label();
            this.txtY = new System.Windows.Forms.TextBox();
            this.lblY = new System.Windows.Forms.Label();
            this.lblXmm = new System.Windows.Forms.Label();
            this.txtX = new System.Windows.Forms.TextBox();
            this.lblX = new System.Windows.Forms.Label();
            this.lblNr = new System.Windows.Forms.Label();
            this.btnÜbernehmen = new System.Windows.Forms.Button();
            this.btnSpeichern = new System.Windows.Forms.Button();
            this.btnAbbrechen = new System.Windows.Forms.Button();
            this.gboBWNP.SuspendLayout();
            this.SuspendLayout();
            // 
            // gboBWNP
            // 
            this.gboBWNP.Controls.Add(this.lblNrWNP);
            this.gboBWNP.Controls.Add(this.lblAmm);
            this.gboBWNP.Controls.Add(this.txtA);
            this.gboBWNP.Controls.Add(this.lblA);
            this.gboBWNP.Controls.Add(this.lblWmm);
            this.gboBWNP.Controls.Add(this.txtW);
            this.gboBWNP.Controls.Add(this.lblW);
            this.gboBWNP.Controls.Add(this.lblVmm);
            this.gboBWNP.Controls.Add(this.txtV);
            this.gboBWNP.Controls.Add(this.lblV);
            this.gboBWNP.Controls.Add(this.lblCysaria);
            this.gboBWNP.Controls.Add(this.txtC);
            this.gboBWNP.Controls.Add(this.lblC);
            this.gboBWNP.Controls.Add(this.lblBmm);
            this.gboBWNP.Controls.Add(this.txtB);
            this.gboBWNP.Controls.Add(this.lblB);
            this.gboBWNP.Controls.Add(this.txtBemerkung);
            this.gboBWNP.Controls.Add(this.lblBemerkung);
            this.gboBWNP.Controls.Add(this.lblUmm);
            this.gboBWNP.Controls.Add(this.txtU);
            this.gboBWNP.Controls.Add(this.lblU);
            this.gboBWNP.Controls.Add(this.lblZmm);
            this.gboBWNP.Controls.Add(this.txtZ);
            this.gboBWNP.Controls.Add(this.lblZ);
            this.gboBWNP.Controls.Add(this.lblYmm);
            this.gboBWNP.Controls.Add(this.txtY);
            this.gboBWNP.Controls.Add(this.lblY);
            this.gboBWNP.Controls.Add(this.lblXmm);
            this.gboBWNP.Controls.Add(this.txtX);
            this.gboBWNP.Controls.Add(this.lblX);
            this.gboBWNP.Controls.Add(this.lblNr);
            this.gboBWNP.Location = new System.Drawing.Point(12, 12);
            this.gboBWNP.Name = "gboBWNP";
            this.gboBWNP.Size = new System.Drawing.Size(614, 215);
            this.gboBWNP.TabIndex = 0;
            this.gboBWNP.TabStop = false;
            this.gboBWNP.Text = "Absolut zum Basis - Werkstück - Nullpunkt (BWNP)";
            // 
            // lblNrWNP
            // 
            this.lblNrWNP.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblNrWNP.Location = new System.Drawing.Point(82, 21);
            this.lblNrWNP.Name = "lblNrWNP";
            this.lblNrWNP.Size = new System.Drawing.Size(25, 25);
            this.lblNrWNP.TabIndex = 31;
            this.lblNrWNP.Text = "20";
            this.lblNrWNP.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblAmm
            // 
            this.lblAmm.Location = new System.Drawing.Point(145, 95);
            this.lblAmm.Name = "lblAmm";
            this.lblAmm.Size = new System.Drawing.Size(29, 13);
            this.lblAmm.TabIndex = 30;
            this.lblAmm.Text = "[mm]";
            // 
            // txtA
            // 
            this.txtA.Location = new System.Drawing.Point(77, 91);
            this.txtA.Name = "txtA";
            this.txtA.Size = new System.Drawing.Size(62, 20);
            this.txtA.TabIndex = 3;
            this.txtA.Text = "0.000";
            this.txtA.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtA.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtAlle_KeyDown);
            // 
            // lblA
            // 
            this.lblA.Location = new System.Drawing.Point(54, 95);
            this.lblA.Name = "lblA";
            this.lblA.Size = new System.Drawing.Size(18, 13);
            this.lblA.TabIndex = 29;
            this.lblA.Text = "A:";
            // 
            // lblWmm
            // 
            this.lblWmm.Location = new System.Drawing.Point(426, 129);
            this.lblWmm.Name = "lblWmm";
            this.lblWmm.Size = new System.Drawing.Size(29, 13);
            this.lblWmm.TabIndex = 27;
            this.lblWmm.Text = "[mm]";
            // 
            // txtW
            // 
            this.txtW.Location = new System.Drawing.Point(358, 125);
            this.txtW.Name = "txtW";
            this.txtW.Size = new System.Drawing.Size(62, 20);
            this.txtW.TabIndex = 8;
            this.txtW.Text = "0.000";
            this.txtW.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtW.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtAlle_KeyDown);
            // 
            // lblW
            // 
            this.lblW.Location = new System.Drawing.Point(335, 129);
            this.lblW.Name = "lblW";
            this.lblW.Size = new System.Drawing.Size(18, 13);
            this.lblW.TabIndex = 26;
            this.lblW.Text = "W:";
            // 
            // lblVmm
            // 
            this.lblVmm.Location = new System.Drawing.Point(283, 129);
            this.lblVmm.Name = "lblVmm";
            this.lblVmm.Size = new System.Drawing.Size(29, 13);
            this.lblVmm.TabIndex = 24;
            this.lblVmm.Text = "[mm]";
            // 
            // txtV
            // 
            this.txtV.Location = new System.Drawing.Point(215, 125);
            this.txtV.Name = "txtV";
            this.txtV.Size = new System.Drawing.Size(62, 20);
            this.txtV.TabIndex = 7;
            this.txtV.Text = "0.000";
            this.txtV.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtV.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtAlle_KeyDown);
            // 
            // lblV
            // 
            this.lblV.Location = new System.Drawing.Point(192, 129);
            this.lblV.Name = "lblV";
            this.lblV.Size = new System.Drawing.Size(18, 13);
            this.lblV.TabIndex = 23;
            this.lblV.Text = "V:";
            // 
            // lblCysaria
            // 
            this.lblCysaria.Location = new System.Drawing.Point(426, 95);
            this.lblCysaria.Name = "lblCysaria";
            this.lblCysaria.Size = new System.Drawing.Size(29, 13);
            this.lblCysaria.TabIndex = 21;
            this.lblCysaria.Text = "[mm]";
            // 
            // txtC
            // 
            this.txtC.Location = new System.Drawing.Point(358, 91);
            this.txtC.Name = "txtC";
            this.txtC.Size = new System.Drawing.Size(62, 20);
            this.txtC.TabIndex = 5;
            this.txtC.Text = "0.000";
            this.txtC.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtC.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtAlle_KeyDown);
            // 
            // lblC
            // 
            this.lblC.Location = new System.Drawing.Point(335, 95);
            this.lblC.Name = "lblC";
            this.lblC.Size = new System.Drawing.Size(17, 13);
            this.lblC.TabIndex = 19;
            this.lblC.Text = "C:";
            // 
            // lblBmm
            // 
            this.lblBmm.Location = new System.Drawing.Point(283, 95);
            this.lblBmm.Name = "lblBmm";
            this.lblBmm.Size = new System.Drawing.Size(29, 13);
            this.lblBmm.TabIndex = 18;
            this.lblBmm.Text = "[mm]";
            // 
            // txtB
            // 
            this.txtB.Location = new System.Drawing.Point(215, 91);
            this.txtB.Name = "txtB";
            this.txtB.Size = new System.Drawing.Size(62, 20);
            this.txtB.TabIndex = 4;
            this.txtB.Text = "0.000";
            this.txtB.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtB.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtAlle_KeyDown);
            // 
            // lblB
            // 
            this.lblB.Location = new System.Drawing.Point(192, 95);
            this.lblB.Name = "lblB";
            this.lblB.Size = new System.Drawing.Size(17, 13);
            this.lblB.TabIndex = 16;
            this.lblB.Text = "B:";
            // 
            // txtBemerkung
            // 
            this.txtBemerkung.Location = new System.Drawing.Point(78, 168);
            this.txtBemerkung.Name = "txtBemerkung";
            this.txtBemerkung.Size = new System.Drawing.Size(521, 20);
            this.txtBemerkung.TabIndex = 9;
            this.txtBemerkung.Text = "unbenutzt";
            // 
            // lblBemerkung
            // 
            this.lblBemerkung.AutoSize = true;
            this.lblBemerkung.Location = new System.Drawing.Point(7, 173);
            this.lblBemerkung.Name = "lblBemerkung";
            this.lblBemerkung.Size = new System.Drawing.Size(64, 13);
            this.lblBemerkung.TabIndex = 14;
            this.lblBemerkung.Text = "Bemerkung:";
            // 
            // lblUmm
            // 
            this.lblUmm.Location = new System.Drawing.Point(145, 129);
            this.lblUmm.Name = "lblUmm";
            this.lblUmm.Size = new System.Drawing.Size(29, 13);
            this.lblUmm.TabIndex = 13;
            this.lblUmm.Text = "[mm]";
            // 
            // txtU
            // 
            this.txtU.Location = new System.Drawing.Point(77, 125);
            this.txtU.Name = "txtU";
            this.txtU.Size = new System.Drawing.Size(62, 20);
            this.txtU.TabIndex = 6;
            this.txtU.Text = "0.000";
            this.txtU.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtU.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtAlle_KeyDown);
            // 
            // lblU
            // 
            this.lblU.Location = new System.Drawing.Point(54, 129);
            this.lblU.Name = "lblU";
            this.lblU.Size = new System.Drawing.Size(18, 13);
            this.lblU.TabIndex = 11;
            this.lblU.Text = "U:";
            // 
            // lblZmm
            // 
            this.lblZmm.Location = new System.Drawing.Point(426, 61);
            this.lblZmm.Name = "lblZmm";
            this.lblZmm.Size = new System.Drawing.Size(29, 13);
            this.lblZmm.TabIndex = 10;
            this.lblZmm.Text = "[mm]";
            // 
            // txtZ
            // 
            this.txtZ.Location = new System.Drawing.Point(358, 57);
            this.txtZ.Name = "txtZ";
            this.txtZ.Size = new System.Drawing.Size(62, 20);
            this.txtZ.TabIndex = 2;
            this.txtZ.Text = "0.000";
            this.txtZ.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtZ.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtAlle_KeyDown);
            // 
            // lblZ
            // 
            this.lblZ.Location = new System.Drawing.Point(335, 61);
            this.lblZ.Name = "lblZ";
            this.lblZ.Size = new System.Drawing.Size(17, 13);
            this.lblZ.TabIndex = 8;
            this.lblZ.Text = "Z:";
            // 
            // lblYmm
            // 
            this.lblYmm.Location = new System.Drawing.Point(283, 61);
            this.lblYmm.Name = "lblYmm";
            this.lblYmm.Size = new System.Drawing.Size(29, 13);
            this.lblYmm.TabIndex = 7;
            this.lblYmm.Text = "[mm]";
            // 
            // txtY
            // 
            this.txtY.Location = new System.Drawing.Point(215, 57);
            this.txtY.Name = "txtY";
            this.txtY.Size = new System.Drawing.Size(62, 20);
            this.txtY.TabIndex = 1;
            this.txtY.Text = "0.000";
            this.txtY.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtY.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtAlle_KeyDown);
            // 
            // lblY
            // 
            this.lblY.Location = new System.Drawing.Point(192, 61);
            this.lblY.Name = "lblY";
            this.lblY.Size = new System.Drawing.Size(17, 13);
            this.lblY.TabIndex = 5;
            this.lblY.Text = "Y:";
            // 
            // lblXmm
            // 
            this.lblXmm.Location = new System.Drawing.Point(145, 61);
            this.lblXmm.Name = "lblXmm";
            this.lblXmm.Size = new System.Drawing.Size(29, 13);
            this.lblXmm.TabIndex = 4;
            this.lblXmm.Text = "[mm]";
            // 
            // txtX
            // 
            this.txtX.Location = new System.Drawing.Point(77, 57);
            this.txtX.Name = "txtX";
            this.txtX.Size = new System.Drawing.Size(62, 20);
            this.txtX.TabIndex = 0;
            this.txtX.Text = "0.000";
            this.txtX.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtX.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtAlle_KeyDown);
            // 
            // lblX
            // 
            this.lblX.Location = new System.Drawing.Point(54, 61);
            this.lblX.Name = "lblX";
            this.lblX.Size = new System.Drawing.Size(17, 13);
            this.lblX.TabIndex = 2;
            this.lblX.Text = "X:";
            // 
            // lblNr
            // 
            this.lblNr.Location = new System.Drawing.Point(54, 27);
            this.lblNr.Name = "lblNr";
            this.lblNr.Size = new System.Drawing.Size(22, 13);
            this.lblNr.TabIndex = 0;
            this.lblNr.Text = "Nr:";
            // 
            // btnÜbernehmen
            // 
            this.btnÜbernehmen.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.btnÜbernehmen.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnÜbernehmen.Location = new System.Drawing.Point(12, 240);
            this.btnÜbernehmen.Name = "btnÜbernehmen";
            this.btnÜbernehmen.Size = new System.Drawing.Size(150, 23);
            this.btnÜbernehmen.TabIndex = 3;
            this.btnÜbernehmen.Text = "Übernehmen";
            this.btnÜbernehmen.UseVisualStyleBackColor = true;
            // 
            // btnSpeichern
            // 
            this.btnSpeichern.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.btnSpeichern.DialogResult = System.Windows.Forms.DialogResult.Yes;
            this.btnSpeichern.Location = new System.Drawing.Point(235, 240);
            this.btnSpeichern.Name = "btnSpeichern";
            this.btnSpeichern.Size = new System.Drawing.Size(150, 23);
            this.btnSpeichern.TabIndex = 2;
            this.btnSpeichern.Text = "Speichern";
            this.btnSpeichern.UseVisualStyleBackColor = true;
            // 
            // btnAbbrechen
            // 
            this.btnAbbrechen.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.btnAbbrechen.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnAbbrechen.Location = new System.Drawing.Point(476, 240);
            this.btnAbbrechen.Name = "btnAbbrechen";
            this.btnAbbrechen.Size = new System.Drawing.Size(150, 23);
            this.btnAbbrechen.TabIndex = 1;
            this.btnAbbrechen.Text = "Abbrechen";
            this.btnAbbrechen.UseVisualStyleBackColor = true;
            // 
            // frmWerkstück_Nullpunkt_bearbeiten
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(637, 275);
            this.ControlBox = false;
            this.Controls.Add(this.btnAbbrechen);
            this.Controls.Add(this.btnSpeichern);
            this.Controls.Add(this.btnÜbernehmen);
            this.Controls.Add(this.gboBWNP);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmWerkstück_Nullpunkt_bearbeiten";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "Werkstück-Nullpunkt bearbeiten";
            this.Load += new System.EventHandler(this.frmWerkstück_Nullpunkt_bearbeiten_Load);
            this.gboBWNP.ResumeLayout(false);
            this.gboBWNP.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox gboBWNP;
        private System.Windows.Forms.Label lblNr;
        private System.Windows.Forms.Label lblUmm;
        private System.Windows.Forms.Label lblU;
        private System.Windows.Forms.Label lblZmm;
        private System.Windows.Forms.Label lblZ;
        private System.Windows.Forms.Label lblYmm;
        private System.Windows.Forms.Label lblY;
        private System.Windows.Forms.Label lblXmm;
        private System.Windows.Forms.Label lblX;
        private System.Windows.Forms.Label lblBemerkung;
        private System.Windows.Forms.Button btnÜbernehmen;
        private System.Windows.Forms.Button btnSpeichern;
        private System.Windows.Forms.Button btnAbbrechen;
        public System.Windows.Forms.TextBox txtU;
        public System.Windows.Forms.TextBox txtZ;
        public System.Windows.Forms.TextBox txtY;
        public System.Windows.Forms.TextBox txtX;
        public System.Windows.Forms.TextBox txtBemerkung;
        private System.Windows.Forms.Label lblCysaria;
        public System.Windows.Forms.TextBox txtC;
        private System.Windows.Forms.Label lblC;
        private System.Windows.Forms.Label lblBmm;
        public System.Windows.Forms.TextBox txtB;
        private System.Windows.Forms.Label lblB;
        private System.Windows.Forms.Label lblAmm;
        public System.Windows.Forms.TextBox txtA;
        private System.Windows.Forms.Label lblA;
        private System.Windows.Forms.Label lblWmm;
        public System.Windows.Forms.TextBox txtW;
        private System.Windows.Forms.Label lblW;
        private System.Windows.Forms.Label lblVmm;
        public System.Windows.Forms.TextBox txtV;
        private System.Windows.Forms.Label lblV;
        public System.Windows.Forms.Label lblNrWNP;
    }
}
