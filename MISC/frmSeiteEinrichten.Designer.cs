namespace MISC
{
    partial class frmSeiteEinrichten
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
            this.gbxAktiverDrucker = new System.Windows.Forms.GroupBox();
            this.cbxDrucker = new System.Windows.Forms.ComboBox();
            this.gbxSeitenRaender = new System.Windows.Forms.GroupBox();
            this.tbxUnten = new System.Windows.Forms.TextBox();
            this.tbxOben = new System.Windows.Forms.TextBox();
            this.tbxRechts = new System.Windows.Forms.TextBox();
            this.tbxLinks = new System.Windows.Forms.TextBox();
            this.lblUnten = new System.Windows.Forms.Label();
            this.lblOben = new System.Windows.Forms.Label();
            this.lblRechts = new System.Windows.Forms.Label();
            this.lblLinks = new System.Windows.Forms.Label();
            this.gbxOptionen = new System.Windows.Forms.GroupBox();
            this.cbxSchwarzWeiss = new System.Windows.Forms.CheckBox();
            this.cbxLochmarke = new System.Windows.Forms.CheckBox();
            this.cbxFusszeile = new System.Windows.Forms.CheckBox();
            this.cbxKopfzeile = new System.Windows.Forms.CheckBox();
            this.gbxDruckMassstab = new System.Windows.Forms.GroupBox();
            this.lblDoppelPunkt = new System.Windows.Forms.Label();
            this.lblDrucker = new System.Windows.Forms.Label();
            this.lblZeichnung = new System.Windows.Forms.Label();
            this.tbxDrucker = new System.Windows.Forms.TextBox();
            this.tbxZeichnung = new System.Windows.Forms.TextBox();
            this.lblMassstab = new System.Windows.Forms.Label();
            this.rbtFestVar = new System.Windows.Forms.RadioButton();
            this.rbtFestFest = new System.Windows.Forms.RadioButton();
            this.rbtVarVar = new System.Windows.Forms.RadioButton();
            this.gbxOrientierung = new System.Windows.Forms.GroupBox();
            this.rbtQuerFormat = new System.Windows.Forms.RadioButton();
            this.rbtHochformat = new System.Windows.Forms.RadioButton();
            this.gbxAusdruck = new System.Windows.Forms.GroupBox();
            this.cbxAusdruck = new System.Windows.Forms.ComboBox();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnSpeichern = new System.Windows.Forms.Button();
            this.btnAbbrechen = new System.Windows.Forms.Button();
            this.printDialog1 = new System.Windows.Forms.PrintDialog();
            this.gbxAktiverDrucker.SuspendLayout();
            this.gbxSeitenRaender.SuspendLayout();
            this.gbxOptionen.SuspendLayout();
            this.gbxDruckMassstab.SuspendLayout();
            this.gbxOrientierung.SuspendLayout();
            this.gbxAusdruck.SuspendLayout();
            this.SuspendLayout();
            // 
            // gbxAktiverDrucker
            // 
            this.gbxAktiverDrucker.Controls.Add(this.cbxDrucker);
            this.gbxAktiverDrucker.Location = new System.Drawing.Point(12, 12);
            this.gbxAktiverDrucker.Name = "gbxAktiverDrucker";
            this.gbxAktiverDrucker.Size = new System.Drawing.Size(268, 61);
            this.gbxAktiverDrucker.TabIndex = 0;
            this.gbxAktiverDrucker.TabStop = false;
            this.gbxAktiverDrucker.Text = "Aktiver Drucker";
            // 
            // cbxDrucker
            // 
            this.cbxDrucker.FormattingEnabled = true;
            this.cbxDrucker.Location = new System.Drawing.Point(15, 20);
            this.cbxDrucker.Name = "cbxDrucker";
            this.cbxDrucker.Size = new System.Drawing.Size(225, 21);
            this.cbxDrucker.TabIndex = 2;
            this.cbxDrucker.Text = "Standard-Drucker";
            this.cbxDrucker.SelectedIndexChanged += new System.EventHandler(this.cbxDrucker_SelectedIndexChanged);
            // 
            // gbxSeitenRaender
            // 
            this.gbxSeitenRaender.Controls.Add(this.tbxUnten);
            this.gbxSeitenRaender.Controls.Add(this.tbxOben);
            this.gbxSeitenRaender.Controls.Add(this.tbxRechts);
            this.gbxSeitenRaender.Controls.Add(this.tbxLinks);
            this.gbxSeitenRaender.Controls.Add(this.lblUnten);
            this.gbxSeitenRaender.Controls.Add(this.lblOben);
            this.gbxSeitenRaender.Controls.Add(this.lblRechts);
            this.gbxSeitenRaender.Controls.Add(this.lblLinks);
            this.gbxSeitenRaender.Location = new System.Drawing.Point(11, 74);
            this.gbxSeitenRaender.Name = "gbxSeitenRaender";
            this.gbxSeitenRaender.Size = new System.Drawing.Size(268, 86);
            this.gbxSeitenRaender.TabIndex = 1;
            this.gbxSeitenRaender.TabStop = false;
            this.gbxSeitenRaender.Text = "Seitenränder [Millimeter]";
            // 
            // tbxUnten
            // 
            this.tbxUnten.Location = new System.Drawing.Point(199, 51);
            this.tbxUnten.Name = "tbxUnten";
            this.tbxUnten.Size = new System.Drawing.Size(60, 20);
            this.tbxUnten.TabIndex = 7;
            this.tbxUnten.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // tbxOben
            // 
            this.tbxOben.Location = new System.Drawing.Point(199, 25);
            this.tbxOben.Name = "tbxOben";
            this.tbxOben.Size = new System.Drawing.Size(60, 20);
            this.tbxOben.TabIndex = 6;
            this.tbxOben.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // tbxRechts
            // 
            this.tbxRechts.Location = new System.Drawing.Point(57, 51);
            this.tbxRechts.Name = "tbxRechts";
            this.tbxRechts.Size = new System.Drawing.Size(60, 20);
            this.tbxRechts.TabIndex = 5;
            this.tbxRechts.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // tbxLinks
            // 
            this.tbxLinks.Location = new System.Drawing.Point(56, 25);
            this.tbxLinks.Name = "tbxLinks";
            this.tbxLinks.Size = new System.Drawing.Size(60, 20);
            this.tbxLinks.TabIndex = 4;
            this.tbxLinks.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblUnten
            // 
            this.lblUnten.Location = new System.Drawing.Point(146, 51);
            this.lblUnten.Name = "lblUnten";
            this.lblUnten.Size = new System.Drawing.Size(47, 20);
            this.lblUnten.TabIndex = 3;
            this.lblUnten.Text = "Unten:";
            this.lblUnten.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblOben
            // 
            this.lblOben.Location = new System.Drawing.Point(146, 24);
            this.lblOben.Name = "lblOben";
            this.lblOben.Size = new System.Drawing.Size(47, 20);
            this.lblOben.TabIndex = 2;
            this.lblOben.Text = "Oben:";
            this.lblOben.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblRechts
            // 
            this.lblRechts.Location = new System.Drawing.Point(7, 51);
            this.lblRechts.Name = "lblRechts";
            this.lblRechts.Size = new System.Drawing.Size(47, 20);
            this.lblRechts.TabIndex = 1;
            this.lblRechts.Text = "Rechts:";
            this.lblRechts.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblLinks
            // 
            this.lblLinks.Location = new System.Drawing.Point(6, 25);
            this.lblLinks.Name = "lblLinks";
            this.lblLinks.Size = new System.Drawing.Size(47, 20);
            this.lblLinks.TabIndex = 0;
            this.lblLinks.Text = "Links:";
            this.lblLinks.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // gbxOptionen
            // 
            this.gbxOptionen.Controls.Add(this.cbxSchwarzWeiss);
            this.gbxOptionen.Controls.Add(this.cbxLochmarke);
            this.gbxOptionen.Controls.Add(this.cbxFusszeile);
            this.gbxOptionen.Controls.Add(this.cbxKopfzeile);
            this.gbxOptionen.Location = new System.Drawing.Point(9, 164);
            this.gbxOptionen.Name = "gbxOptionen";
            this.gbxOptionen.Size = new System.Drawing.Size(270, 67);
            this.gbxOptionen.TabIndex = 2;
            this.gbxOptionen.TabStop = false;
            this.gbxOptionen.Text = "Optionen";
            // 
            // cbxSchwarzWeiss
            // 
            this.cbxSchwarzWeiss.AutoSize = true;
            this.cbxSchwarzWeiss.Location = new System.Drawing.Point(137, 42);
            this.cbxSchwarzWeiss.Name = "cbxSchwarzWeiss";
            this.cbxSchwarzWeiss.Size = new System.Drawing.Size(110, 17);
            this.cbxSchwarzWeiss.TabIndex = 3;
            this.cbxSchwarzWeiss.Text = "nur schwarz/weiß";
            this.cbxSchwarzWeiss.UseVisualStyleBackColor = true;
            // 
            // cbxLochmarke
            // 
            this.cbxLochmarke.AutoSize = true;
            this.cbxLochmarke.Location = new System.Drawing.Point(137, 19);
            this.cbxLochmarke.Name = "cbxLochmarke";
            this.cbxLochmarke.Size = new System.Drawing.Size(79, 17);
            this.cbxLochmarke.TabIndex = 2;
            this.cbxLochmarke.Text = "Lochmarke";
            this.cbxLochmarke.UseVisualStyleBackColor = true;
            // 
            // cbxFusszeile
            // 
            this.cbxFusszeile.AutoSize = true;
            this.cbxFusszeile.Location = new System.Drawing.Point(6, 42);
            this.cbxFusszeile.Name = "cbxFusszeile";
            this.cbxFusszeile.Size = new System.Drawing.Size(65, 17);
            this.cbxFusszeile.TabIndex = 1;
            this.cbxFusszeile.Text = "Fußzeile";
            this.cbxFusszeile.UseVisualStyleBackColor = true;
            // 
            // cbxKopfzeile
            // 
            this.cbxKopfzeile.AutoSize = true;
            this.cbxKopfzeile.Location = new System.Drawing.Point(6, 19);
            this.cbxKopfzeile.Name = "cbxKopfzeile";
            this.cbxKopfzeile.Size = new System.Drawing.Size(69, 17);
            this.cbxKopfzeile.TabIndex = 0;
            this.cbxKopfzeile.Text = "Kopfzeile";
            this.cbxKopfzeile.UseVisualStyleBackColor = true;
            // 
            // gbxDruckMassstab
            // 
            this.gbxDruckMassstab.Controls.Add(this.lblDoppelPunkt);
            this.gbxDruckMassstab.Controls.Add(this.lblDrucker);
            this.gbxDruckMassstab.Controls.Add(this.lblZeichnung);
            this.gbxDruckMassstab.Controls.Add(this.tbxDrucker);
            this.gbxDruckMassstab.Controls.Add(this.tbxZeichnung);
            this.gbxDruckMassstab.Controls.Add(this.lblMassstab);
            this.gbxDruckMassstab.Controls.Add(this.rbtFestVar);
            this.gbxDruckMassstab.Controls.Add(this.rbtFestFest);
            this.gbxDruckMassstab.Controls.Add(this.rbtVarVar);
            this.gbxDruckMassstab.Location = new System.Drawing.Point(11, 237);
            this.gbxDruckMassstab.Name = "gbxDruckMassstab";
            this.gbxDruckMassstab.Size = new System.Drawing.Size(267, 143);
            this.gbxDruckMassstab.TabIndex = 3;
            this.gbxDruckMassstab.TabStop = false;
            this.gbxDruckMassstab.Text = "Druck-Maßstab CAD/CAM";
            // 
            // lblDoppelPunkt
            // 
            this.lblDoppelPunkt.AutoSize = true;
            this.lblDoppelPunkt.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDoppelPunkt.Location = new System.Drawing.Point(192, 111);
            this.lblDoppelPunkt.Name = "lblDoppelPunkt";
            this.lblDoppelPunkt.Size = new System.Drawing.Size(12, 16);
            this.lblDoppelPunkt.TabIndex = 8;
            this.lblDoppelPunkt.Text = ":";
            // 
            // lblDrucker
            // 
            this.lblDrucker.AutoSize = true;
            this.lblDrucker.Location = new System.Drawing.Point(210, 91);
            this.lblDrucker.Name = "lblDrucker";
            this.lblDrucker.Size = new System.Drawing.Size(45, 13);
            this.lblDrucker.TabIndex = 7;
            this.lblDrucker.Text = "Drucker";
            // 
            // lblZeichnung
            // 
            this.lblZeichnung.AutoSize = true;
            this.lblZeichnung.Location = new System.Drawing.Point(135, 91);
            this.lblZeichnung.Name = "lblZeichnung";
            this.lblZeichnung.Size = new System.Drawing.Size(58, 13);
            this.lblZeichnung.TabIndex = 6;
            this.lblZeichnung.Text = "Zeichnung";
            // 
            // tbxDrucker
            // 
            this.tbxDrucker.Location = new System.Drawing.Point(210, 111);
            this.tbxDrucker.Name = "tbxDrucker";
            this.tbxDrucker.Size = new System.Drawing.Size(49, 20);
            this.tbxDrucker.TabIndex = 5;
            this.tbxDrucker.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbxDrucker.Leave += new System.EventHandler(this.tbxDrucker_Leave);
            // 
            // tbxZeichnung
            // 
            this.tbxZeichnung.Location = new System.Drawing.Point(134, 111);
            this.tbxZeichnung.Name = "tbxZeichnung";
            this.tbxZeichnung.Size = new System.Drawing.Size(49, 20);
            this.tbxZeichnung.TabIndex = 4;
            this.tbxZeichnung.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbxZeichnung.Leave += new System.EventHandler(this.tbxZeichnung_Leave);
            // 
            // lblMassstab
            // 
            this.lblMassstab.Location = new System.Drawing.Point(11, 110);
            this.lblMassstab.Name = "lblMassstab";
            this.lblMassstab.Size = new System.Drawing.Size(117, 20);
            this.lblMassstab.TabIndex = 3;
            this.lblMassstab.Text = "Maßstab eingeben";
            this.lblMassstab.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // rbtFestVar
            // 
            this.rbtFestVar.AutoSize = true;
            this.rbtFestVar.Location = new System.Drawing.Point(6, 65);
            this.rbtFestVar.Name = "rbtFestVar";
            this.rbtFestVar.Size = new System.Drawing.Size(192, 17);
            this.rbtFestVar.TabIndex = 2;
            this.rbtFestVar.TabStop = true;
            this.rbtFestVar.Text = "fester Maßstab/variabler Ausschnitt";
            this.rbtFestVar.UseVisualStyleBackColor = true;
            this.rbtFestVar.CheckedChanged += new System.EventHandler(this.DruckMassstab_CheckedChanged);
            // 
            // rbtFestFest
            // 
            this.rbtFestFest.AutoSize = true;
            this.rbtFestFest.Location = new System.Drawing.Point(6, 42);
            this.rbtFestFest.Name = "rbtFestFest";
            this.rbtFestFest.Size = new System.Drawing.Size(178, 17);
            this.rbtFestFest.TabIndex = 1;
            this.rbtFestFest.TabStop = true;
            this.rbtFestFest.Text = "fester Maßstab/fester Ausschnitt";
            this.rbtFestFest.UseVisualStyleBackColor = true;
            this.rbtFestFest.CheckedChanged += new System.EventHandler(this.DruckMassstab_CheckedChanged);
            // 
            // rbtVarVar
            // 
            this.rbtVarVar.AutoSize = true;
            this.rbtVarVar.Location = new System.Drawing.Point(6, 19);
            this.rbtVarVar.Name = "rbtVarVar";
            this.rbtVarVar.Size = new System.Drawing.Size(206, 17);
            this.rbtVarVar.TabIndex = 0;
            this.rbtVarVar.TabStop = true;
            this.rbtVarVar.Text = "variabler Maßstab/variabler Ausschnitt";
            this.rbtVarVar.UseVisualStyleBackColor = true;
            this.rbtVarVar.CheckedChanged += new System.EventHandler(this.DruckMassstab_CheckedChanged);
            // 
            // gbxOrientierung
            // 
            this.gbxOrientierung.Controls.Add(this.rbtQuerFormat);
            this.gbxOrientierung.Controls.Add(this.rbtHochformat);
            this.gbxOrientierung.Location = new System.Drawing.Point(10, 397);
            this.gbxOrientierung.Name = "gbxOrientierung";
            this.gbxOrientierung.Size = new System.Drawing.Size(270, 52);
            this.gbxOrientierung.TabIndex = 4;
            this.gbxOrientierung.TabStop = false;
            this.gbxOrientierung.Text = "Orientierung";
            // 
            // rbtQuerFormat
            // 
            this.rbtQuerFormat.Location = new System.Drawing.Point(150, 19);
            this.rbtQuerFormat.Name = "rbtQuerFormat";
            this.rbtQuerFormat.Size = new System.Drawing.Size(110, 23);
            this.rbtQuerFormat.TabIndex = 1;
            this.rbtQuerFormat.TabStop = true;
            this.rbtQuerFormat.Text = "Querformat";
            this.rbtQuerFormat.UseVisualStyleBackColor = true;
            // 
            // rbtHochformat
            // 
            this.rbtHochformat.Location = new System.Drawing.Point(11, 19);
            this.rbtHochformat.Name = "rbtHochformat";
            this.rbtHochformat.Size = new System.Drawing.Size(110, 23);
            this.rbtHochformat.TabIndex = 0;
            this.rbtHochformat.TabStop = true;
            this.rbtHochformat.Text = "Hochformat";
            this.rbtHochformat.UseVisualStyleBackColor = true;
            // 
            // gbxAusdruck
            // 
            this.gbxAusdruck.Controls.Add(this.cbxAusdruck);
            this.gbxAusdruck.Location = new System.Drawing.Point(12, 473);
            this.gbxAusdruck.Name = "gbxAusdruck";
            this.gbxAusdruck.Size = new System.Drawing.Size(265, 51);
            this.gbxAusdruck.TabIndex = 5;
            this.gbxAusdruck.TabStop = false;
            this.gbxAusdruck.Text = "Ausdruck CAD/CAM";
            // 
            // cbxAusdruck
            // 
            this.cbxAusdruck.FormattingEnabled = true;
            this.cbxAusdruck.Items.AddRange(new object[] {
            "Nur Zeichnung",
            "Zeichnung und Technologie",
            "Nur Technologie"});
            this.cbxAusdruck.Location = new System.Drawing.Point(13, 19);
            this.cbxAusdruck.Name = "cbxAusdruck";
            this.cbxAusdruck.Size = new System.Drawing.Size(232, 21);
            this.cbxAusdruck.TabIndex = 0;
            this.cbxAusdruck.Text = "Nur Zeichnung";
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(12, 539);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(70, 25);
            this.btnOK.TabIndex = 6;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnSpeichern
            // 
            this.btnSpeichern.Location = new System.Drawing.Point(111, 539);
            this.btnSpeichern.Name = "btnSpeichern";
            this.btnSpeichern.Size = new System.Drawing.Size(70, 25);
            this.btnSpeichern.TabIndex = 7;
            this.btnSpeichern.Text = "Speichern";
            this.btnSpeichern.UseVisualStyleBackColor = true;
            this.btnSpeichern.Click += new System.EventHandler(this.btnSpeichern_Click);
            // 
            // btnAbbrechen
            // 
            this.btnAbbrechen.Location = new System.Drawing.Point(210, 539);
            this.btnAbbrechen.Name = "btnAbbrechen";
            this.btnAbbrechen.Size = new System.Drawing.Size(70, 25);
            this.btnAbbrechen.TabIndex = 8;
            this.btnAbbrechen.Text = "Abbrechen";
            this.btnAbbrechen.UseVisualStyleBackColor = true;
            this.btnAbbrechen.Click += new System.EventHandler(this.btnAbbrechen_Click);
            // 
            // printDialog1
            // 
            this.printDialog1.UseEXDialog = true;
            // 
            // frmSeiteEinrichten
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(292, 573);
            this.ControlBox = false;
            this.Controls.Add(this.btnSpeichern);
            this.Controls.Add(this.btnAbbrechen);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.gbxAusdruck);
            this.Controls.Add(this.gbxOrientierung);
            this.Controls.Add(this.gbxDruckMassstab);
            this.Controls.Add(this.gbxOptionen);
            this.Controls.Add(this.gbxSeitenRaender);
            this.Controls.Add(this.gbxAktiverDrucker);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmSeiteEinrichten";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Seite einrichten";
            this.Load += new System.EventHandler(this.frmSeiteEinrichten_Load);
            this.gbxAktiverDrucker.ResumeLayout(false);
            this.gbxSeitenRaender.ResumeLayout(false);
            this.gbxSeitenRaender.PerformLayout();
            this.gbxOptionen.ResumeLayout(false);
            this.gbxOptionen.PerformLayout();
            this.gbxDruckMassstab.ResumeLayout(false);
            this.gbxDruckMassstab.PerformLayout();
            this.gbxOrientierung.ResumeLayout(false);
            this.gbxAusdruck.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox gbxAktiverDrucker;
        private System.Windows.Forms.GroupBox gbxSeitenRaender;
        private System.Windows.Forms.GroupBox gbxOptionen;
        private System.Windows.Forms.GroupBox gbxDruckMassstab;
        private System.Windows.Forms.GroupBox gbxOrientierung;
        private System.Windows.Forms.GroupBox gbxAusdruck;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnSpeichern;
        private System.Windows.Forms.Button btnAbbrechen;
        private System.Windows.Forms.TextBox tbxLinks;
        private System.Windows.Forms.Label lblUnten;
        private System.Windows.Forms.Label lblOben;
        private System.Windows.Forms.Label lblRechts;
        private System.Windows.Forms.Label lblLinks;
        private System.Windows.Forms.TextBox tbxUnten;
        private System.Windows.Forms.TextBox tbxOben;
        private System.Windows.Forms.TextBox tbxRechts;
        private System.Windows.Forms.CheckBox cbxSchwarzWeiss;
        private System.Windows.Forms.CheckBox cbxLochmarke;
        private System.Windows.Forms.CheckBox cbxFusszeile;
        private System.Windows.Forms.CheckBox cbxKopfzeile;
        private System.Windows.Forms.Label lblMassstab;
        private System.Windows.Forms.RadioButton rbtFestVar;
        private System.Windows.Forms.RadioButton rbtFestFest;
        private System.Windows.Forms.RadioButton rbtVarVar;
        private System.Windows.Forms.Label lblDrucker;
        private System.Windows.Forms.Label lblZeichnung;
        private System.Windows.Forms.TextBox tbxDrucker;
        private System.Windows.Forms.TextBox tbxZeichnung;
        private System.Windows.Forms.Label lblDoppelPunkt;
        private System.Windows.Forms.RadioButton rbtQuerFormat;
        private System.Windows.Forms.RadioButton rbtHochformat;
        private System.Windows.Forms.ComboBox cbxAusdruck;
        private System.Windows.Forms.PrintDialog printDialog1;
        private System.Windows.Forms.ComboBox cbxDrucker;
    }
}
