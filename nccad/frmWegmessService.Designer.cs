namespace nccad
{
    partial class frmWegmessService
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

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.tbxAnzKontrAbstand = new System.Windows.Forms.TextBox();
            this.tbxInkrementeWMS = new System.Windows.Forms.TextBox();
            this.tbxAufloesung = new System.Windows.Forms.TextBox();
            this.lblAufloesung = new System.Windows.Forms.Label();
            this.lblInkrementeWMS = new System.Windows.Forms.Label();
            this.lblAnzKontrAbstand = new System.Windows.Forms.Label();
            this.lblWartezeit = new System.Windows.Forms.Label();
            this.tbxWartezeit = new System.Windows.Forms.TextBox();
            this.lblFaktor = new System.Windows.Forms.Label();
            this.tbxFaktor = new System.Windows.Forms.TextBox();
            this.btnParameterSenden = new System.Windows.Forms.Button();
            this.btnAbfrage = new System.Windows.Forms.Button();
            this.lblWMSwertAnzeigeX = new System.Windows.Forms.Label();
            this.lblWMSwertX = new System.Windows.Forms.Label();
            this.tmrAbfrageWMS = new System.Windows.Forms.Timer(this.components);
            this.lblWMSwertY = new System.Windows.Forms.Label();
            this.lblWMSwertAnzeigeY = new System.Windows.Forms.Label();
            this.lblWMSwertZ = new System.Windows.Forms.Label();
            this.lblWMSwertAnzeigeZ = new System.Windows.Forms.Label();
            this.lblZählrichtung = new System.Windows.Forms.Label();
            this.tbxZaehlrichtungen = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // tbxAnzKontrAbstand
            // 
            this.tbxAnzKontrAbstand.Location = new System.Drawing.Point(174, 181);
            this.tbxAnzKontrAbstand.Name = "tbxAnzKontrAbstand";
            this.tbxAnzKontrAbstand.Size = new System.Drawing.Size(138, 20);
            this.tbxAnzKontrAbstand.TabIndex = 0;
            this.tbxAnzKontrAbstand.Text = "- - - - -";
            // 
            // tbxInkrementeWMS
            // 
            this.tbxInkrementeWMS.Location = new System.Drawing.Point(174, 118);
            this.tbxInkrementeWMS.Name = "tbxInkrementeWMS";
            this.tbxInkrementeWMS.Size = new System.Drawing.Size(138, 20);
            this.tbxInkrementeWMS.TabIndex = 1;
            this.tbxInkrementeWMS.Text = "- - - - -";
            // 
            // tbxAufloesung
            // 
            this.tbxAufloesung.Location = new System.Drawing.Point(174, 55);
            this.tbxAufloesung.Name = "tbxAufloesung";
            this.tbxAufloesung.Size = new System.Drawing.Size(138, 20);
            this.tbxAufloesung.TabIndex = 2;
            this.tbxAufloesung.Text = "- - - - -";
            // 
            // lblAufloesung
            // 
            this.lblAufloesung.Location = new System.Drawing.Point(33, 50);
            this.lblAufloesung.Name = "lblAufloesung";
            this.lblAufloesung.Size = new System.Drawing.Size(125, 29);
            this.lblAufloesung.TabIndex = 3;
            this.lblAufloesung.Text = "Auflösung:";
            this.lblAufloesung.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblInkrementeWMS
            // 
            this.lblInkrementeWMS.Location = new System.Drawing.Point(33, 114);
            this.lblInkrementeWMS.Name = "lblInkrementeWMS";
            this.lblInkrementeWMS.Size = new System.Drawing.Size(125, 29);
            this.lblInkrementeWMS.TabIndex = 4;
            this.lblInkrementeWMS.Text = "Anzahl WMS-Inkremente:";
            this.lblInkrementeWMS.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblAnzKontrAbstand
            // 
            this.lblAnzKontrAbstand.Location = new System.Drawing.Point(33, 178);
            this.lblAnzKontrAbstand.Name = "lblAnzKontrAbstand";
            this.lblAnzKontrAbstand.Size = new System.Drawing.Size(125, 29);
            this.lblAnzKontrAbstand.TabIndex = 5;
            this.lblAnzKontrAbstand.Text = "Schrittanzahl Kontrollpunktabstand:";
            this.lblAnzKontrAbstand.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblWartezeit
            // 
            this.lblWartezeit.Location = new System.Drawing.Point(33, 242);
            this.lblWartezeit.Name = "lblWartezeit";
            this.lblWartezeit.Size = new System.Drawing.Size(125, 29);
            this.lblWartezeit.TabIndex = 7;
            this.lblWartezeit.Text = "Wartezeit WMS:";
            this.lblWartezeit.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tbxWartezeit
            // 
            this.tbxWartezeit.Location = new System.Drawing.Point(174, 244);
            this.tbxWartezeit.Name = "tbxWartezeit";
            this.tbxWartezeit.Size = new System.Drawing.Size(138, 20);
            this.tbxWartezeit.TabIndex = 6;
            this.tbxWartezeit.Text = "- - - - -";
            // 
            // lblFaktor
            // 
            this.lblFaktor.Location = new System.Drawing.Point(33, 306);
            this.lblFaktor.Name = "lblFaktor";
            this.lblFaktor.Size = new System.Drawing.Size(125, 29);
            this.lblFaktor.TabIndex = 9;
            this.lblFaktor.Text = "Faktor Schritte <> WMS:";
            this.lblFaktor.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tbxFaktor
            // 
            this.tbxFaktor.Location = new System.Drawing.Point(174, 307);
            this.tbxFaktor.Name = "tbxFaktor";
            this.tbxFaktor.Size = new System.Drawing.Size(138, 20);
            this.tbxFaktor.TabIndex = 8;
            this.tbxFaktor.Text = "- - - - -";
            // 
            // btnParameterSenden
            // 
            this.btnParameterSenden.Location = new System.Drawing.Point(346, 125);
            this.btnParameterSenden.Name = "btnParameterSenden";
            this.btnParameterSenden.Size = new System.Drawing.Size(141, 74);
            this.btnParameterSenden.TabIndex = 10;
            this.btnParameterSenden.Text = "Parameter senden";
            this.btnParameterSenden.UseVisualStyleBackColor = true;
            this.btnParameterSenden.Click += new System.EventHandler(this.btnParameterSenden_Click);
            // 
            // btnAbfrage
            // 
            this.btnAbfrage.Location = new System.Drawing.Point(364, 432);
            this.btnAbfrage.Name = "btnAbfrage";
            this.btnAbfrage.Size = new System.Drawing.Size(123, 74);
            this.btnAbfrage.TabIndex = 11;
            this.btnAbfrage.Text = "WMS abfragen";
            this.btnAbfrage.UseVisualStyleBackColor = true;
            this.btnAbfrage.Click += new System.EventHandler(this.btnAbfrage_Click);
            // 
            // lblWMSwertAnzeigeX
            // 
            this.lblWMSwertAnzeigeX.BackColor = System.Drawing.Color.White;
            this.lblWMSwertAnzeigeX.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblWMSwertAnzeigeX.Location = new System.Drawing.Point(174, 453);
            this.lblWMSwertAnzeigeX.Name = "lblWMSwertAnzeigeX";
            this.lblWMSwertAnzeigeX.Size = new System.Drawing.Size(138, 25);
            this.lblWMSwertAnzeigeX.TabIndex = 12;
            this.lblWMSwertAnzeigeX.Text = "- - - - -";
            this.lblWMSwertAnzeigeX.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblWMSwertX
            // 
            this.lblWMSwertX.Location = new System.Drawing.Point(33, 453);
            this.lblWMSwertX.Name = "lblWMSwertX";
            this.lblWMSwertX.Size = new System.Drawing.Size(125, 29);
            this.lblWMSwertX.TabIndex = 13;
            this.lblWMSwertX.Text = "WMS aktueller Wert X:";
            this.lblWMSwertX.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tmrAbfrageWMS
            // 
            this.tmrAbfrageWMS.Interval = 10;
            this.tmrAbfrageWMS.Tick += new System.EventHandler(this.tmrAbfrageWMS_Tick);
            // 
            // lblWMSwertY
            // 
            this.lblWMSwertY.Location = new System.Drawing.Point(33, 507);
            this.lblWMSwertY.Name = "lblWMSwertY";
            this.lblWMSwertY.Size = new System.Drawing.Size(125, 29);
            this.lblWMSwertY.TabIndex = 15;
            this.lblWMSwertY.Text = "WMS aktueller Wert Y:";
            this.lblWMSwertY.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblWMSwertAnzeigeY
            // 
            this.lblWMSwertAnzeigeY.BackColor = System.Drawing.Color.White;
            this.lblWMSwertAnzeigeY.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblWMSwertAnzeigeY.Location = new System.Drawing.Point(174, 507);
            this.lblWMSwertAnzeigeY.Name = "lblWMSwertAnzeigeY";
            this.lblWMSwertAnzeigeY.Size = new System.Drawing.Size(138, 25);
            this.lblWMSwertAnzeigeY.TabIndex = 14;
            this.lblWMSwertAnzeigeY.Text = "- - - - -";
            this.lblWMSwertAnzeigeY.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblWMSwertZ
            // 
            this.lblWMSwertZ.Location = new System.Drawing.Point(33, 561);
            this.lblWMSwertZ.Name = "lblWMSwertZ";
            this.lblWMSwertZ.Size = new System.Drawing.Size(125, 29);
            this.lblWMSwertZ.TabIndex = 17;
            this.lblWMSwertZ.Text = "WMS aktueller Wert Z:";
            this.lblWMSwertZ.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblWMSwertAnzeigeZ
            // 
            this.lblWMSwertAnzeigeZ.BackColor = System.Drawing.Color.White;
            this.lblWMSwertAnzeigeZ.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblWMSwertAnzeigeZ.Location = new System.Drawing.Point(174, 561);
            this.lblWMSwertAnzeigeZ.Name = "lblWMSwertAnzeigeZ";
            this.lblWMSwertAnzeigeZ.Size = new System.Drawing.Size(138, 25);
            this.lblWMSwertAnzeigeZ.TabIndex = 16;
            this.lblWMSwertAnzeigeZ.Text = "- - - - -";
            this.lblWMSwertAnzeigeZ.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblZählrichtung
            // 
            this.lblZählrichtung.Location = new System.Drawing.Point(33, 358);
            this.lblZählrichtung.Name = "lblZählrichtung";
            this.lblZählrichtung.Size = new System.Drawing.Size(125, 29);
            this.lblZählrichtung.TabIndex = 19;
            this.lblZählrichtung.Text = "Zählrichtungen:";
            this.lblZählrichtung.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tbxZaehlrichtungen
            // 
            this.tbxZaehlrichtungen.Location = new System.Drawing.Point(174, 363);
            this.tbxZaehlrichtungen.Name = "tbxZaehlrichtungen";
            this.tbxZaehlrichtungen.Size = new System.Drawing.Size(138, 20);
            this.tbxZaehlrichtungen.TabIndex = 18;
            this.tbxZaehlrichtungen.Text = "- - - - -";
            // 
            // frmWegmessService
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(506, 667);
            this.Controls.Add(this.lblZählrichtung);
            this.Controls.Add(this.tbxZaehlrichtungen);
            this.Controls.Add(this.lblWMSwertZ);
            this.Controls.Add(this.lblWMSwertAnzeigeZ);
            this.Controls.Add(this.lblWMSwertY);
            this.Controls.Add(this.lblWMSwertAnzeigeY);
            this.Controls.Add(this.lblWMSwertX);
            this.Controls.Add(this.lblWMSwertAnzeigeX);
            this.Controls.Add(this.btnAbfrage);
            this.Controls.Add(this.btnParameterSenden);
            this.Controls.Add(this.lblFaktor);
            this.Controls.Add(this.tbxFaktor);
            this.Controls.Add(this.lblWartezeit);
            this.Controls.Add(this.tbxWartezeit);
            this.Controls.Add(this.lblAnzKontrAbstand);
            this.Controls.Add(this.lblInkrementeWMS);
            this.Controls.Add(this.lblAufloesung);
            this.Controls.Add(this.tbxAufloesung);
            this.Controls.Add(this.tbxInkrementeWMS);
            this.Controls.Add(this.tbxAnzKontrAbstand);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "frmWegmessService";
            this.Text = "frmWegmessService";
            this.Load += new System.EventHandler(this.frmWegmessService_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.TextBox tbxAnzKontrAbstand;
        private System.Windows.Forms.TextBox tbxInkrementeWMS;
        private System.Windows.Forms.TextBox tbxAufloesung;
        private System.Windows.Forms.Label lblAufloesung;
        private System.Windows.Forms.Label lblInkrementeWMS;
        private System.Windows.Forms.Label lblAnzKontrAbstand;
        private System.Windows.Forms.Label lblWartezeit;
        private System.Windows.Forms.TextBox tbxWartezeit;
        private System.Windows.Forms.Label lblFaktor;
        private System.Windows.Forms.TextBox tbxFaktor;
        private System.Windows.Forms.Button btnParameterSenden;
        private System.Windows.Forms.Button btnAbfrage;
        private System.Windows.Forms.Label lblWMSwertAnzeigeX;
        private System.Windows.Forms.Label lblWMSwertX;
        private System.Windows.Forms.Timer tmrAbfrageWMS;
        private System.Windows.Forms.Label lblWMSwertY;
        private System.Windows.Forms.Label lblWMSwertAnzeigeY;
        private System.Windows.Forms.Label lblWMSwertZ;
        private System.Windows.Forms.Label lblWMSwertAnzeigeZ;
        private System.Windows.Forms.Label lblZählrichtung;
        private System.Windows.Forms.TextBox tbxZaehlrichtungen;
    }
}
