using System;
using System.Windows.Forms;

namespace nccad
{
    public partial class frmDateiInfo : System.Windows.Forms.Form
    {

        //Für eine Anleitung, siehe 'Mehr Informationen über Änderung der Form' unter:
        //'http://go.microsoft.com/fwlink/?LinkId=160467'

        #region Windows-Form-Designer generierter Code

        //Das Formular überschreibt den Löschvorgang, um die Komponentenliste zu bereinigen.
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        //Wird vom Windows Form-Designer benötigt.
        private System.ComponentModel.IContainer components = null;
        private GroupBox gbxDateiInformation;
        private Button btnOK;
        private Label lblAnzahlTeile1;
        private Label lblAnzahlTeile;
        private GroupBox gbxGeaendert;
        private Label lblDatumGeaendert;
        private Label lblBearbeiterGeaendert;
        private Label lblDatumGeaendert1;
        private Label lblBearbeiterGeaender1;
        private GroupBox gbxErstellt;
        private Label lblDatumErstellt;
        private Label lblBearbeiterErstellt;
        private Label lblDatumErstellt1;
        private Label lblBearbeiterErstellt1;
        private Label lblKommentarGeaendert1;
        private Label lblKommentarErstellt1;
        private RichTextBox rtbKommentarGeaendert;
        private RichTextBox rtbKommentarErstellt;

        //HINWEIS: Die folgende Prozedur ist für den Windows-Form-Designer erforderlich.
        //Das Ändern kann im Windows-Form-Designer erfolgen.
        //Verwenden Sie nicht den Code-Editor zum Ändern.
        [System.Diagnostics.DebuggerStepThrough()]
        private void InitializeComponent()
        {
            gbxDateiInformation = new GroupBox();
            gbxGeaendert = new GroupBox();
            rtbKommentarGeaendert = new RichTextBox();
            lblKommentarGeaendert1 = new Label();
            lblDatumGeaendert = new Label();
            lblBearbeiterGeaendert = new Label();
            lblDatumGeaendert1 = new Label();
            lblBearbeiterGeaender1 = new Label();
            gbxErstellt = new GroupBox();
            rtbKommentarErstellt = new RichTextBox();
            lblKommentarErstellt1 = new Label();
            lblDatumErstellt = new Label();
            lblBearbeiterErstellt = new Label();
            lblDatumErstellt1 = new Label();
            lblBearbeiterErstellt1 = new Label();
            lblAnzahlTeile = new Label();
            lblAnzahlTeile1 = new Label();
            btnOK = new Button();
            gbxDateiInformation.SuspendLayout();
            gbxGeaendert.SuspendLayout();
            gbxErstellt.SuspendLayout();
            SuspendLayout();
            // 
            // gbxDateiInformation
            // 
            gbxDateiInformation.Controls.Add(this.gbxGeaendert);
            gbxDateiInformation.Controls.Add(this.gbxErstellt);
            gbxDateiInformation.Controls.Add(this.lblAnzahlTeile);
            gbxDateiInformation.Controls.Add(this.lblAnzahlTeile1);
            gbxDateiInformation.Location = new System.Drawing.Point(7, 12);
            gbxDateiInformation.Name = "gbxDateiInformation";
            gbxDateiInformation.Size = new System.Drawing.Size(402, 384);
            gbxDateiInformation.TabIndex = 0;
            gbxDateiInformation.TabStop = false;
            gbxDateiInformation.Text = "Datei Information";
            // 
            // gbxGeaendert
            // 
            gbxGeaendert.Controls.Add(this.rtbKommentarGeaendert);
            gbxGeaendert.Controls.Add(this.lblKommentarGeaendert1);
            gbxGeaendert.Controls.Add(this.lblDatumGeaendert);
            gbxGeaendert.Controls.Add(this.lblBearbeiterGeaendert);
            gbxGeaendert.Controls.Add(this.lblDatumGeaendert1);
            gbxGeaendert.Controls.Add(this.lblBearbeiterGeaender1);
            gbxGeaendert.Location = new System.Drawing.Point(6, 218);
            gbxGeaendert.Name = "gbxGeaendert";
            gbxGeaendert.Size = new System.Drawing.Size(391, 156);
            gbxGeaendert.TabIndex = 6;
            gbxGeaendert.TabStop = false;
            gbxGeaendert.Text = "Geändert";
            // 
            // rtbKommentarGeaendert
            // 
            rtbKommentarGeaendert.Location = new System.Drawing.Point(94, 87);
            rtbKommentarGeaendert.Name = "rtbKommentarGeaendert";
            rtbKommentarGeaendert.ReadOnly = true;
            rtbKommentarGeaendert.Size = new System.Drawing.Size(290, 60);
            rtbKommentarGeaendert.TabIndex = 16;
            rtbKommentarGeaendert.Text = "";
            // 
            // lblKommentarGeaendert1
            // 
            lblKommentarGeaendert1.AutoSize = true;
            lblKommentarGeaendert1.Location = new System.Drawing.Point(20, 87);
            lblKommentarGeaendert1.Name = "lblKommentarGeaendert1";
            lblKommentarGeaendert1.Size = new System.Drawing.Size(63, 13);
            lblKommentarGeaendert1.TabIndex = 13;
            lblKommentarGeaendert1.Text = "Kommentar:";
            // 
            // lblDatumGeaendert
            // 
            lblDatumGeaendert.AutoSize = true;
            lblDatumGeaendert.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            lblDatumGeaendert.Location = new System.Drawing.Point(95, 57);
            lblDatumGeaendert.Name = "lblDatumGeaendert";
            lblDatumGeaendert.Size = new System.Drawing.Size(40, 15);
            lblDatumGeaendert.TabIndex = 12;
            lblDatumGeaendert.Text = "Datum";
            // 
            // lblBearbeiterGeaendert
            // 
            lblBearbeiterGeaendert.AutoSize = true;
            lblBearbeiterGeaendert.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            lblBearbeiterGeaendert.Location = new System.Drawing.Point(95, 27);
            lblBearbeiterGeaendert.Name = "lblBearbeiterGeaendert";
            lblBearbeiterGeaendert.Size = new System.Drawing.Size(57, 15);
            lblBearbeiterGeaendert.TabIndex = 11;
            lblBearbeiterGeaendert.Text = "Bearbeiter";
            // 
            // lblDatumGeaendert1
            // 
            lblDatumGeaendert1.AutoSize = true;
            lblDatumGeaendert1.Location = new System.Drawing.Point(21, 57);
            lblDatumGeaendert1.Name = "lblDatumGeaendert1";
            lblDatumGeaendert1.Size = new System.Drawing.Size(41, 13);
            lblDatumGeaendert1.TabIndex = 10;
            lblDatumGeaendert1.Text = "Datum:";
            // 
            // lblBearbeiterGeaender1
            // 
            lblBearbeiterGeaender1.AutoSize = true;
            lblBearbeiterGeaender1.Location = new System.Drawing.Point(21, 27);
            lblBearbeiterGeaender1.Name = "lblBearbeiterGeaender1";
            lblBearbeiterGeaender1.Size = new System.Drawing.Size(58, 13);
            lblBearbeiterGeaender1.TabIndex = 9;
            lblBearbeiterGeaender1.Text = "Bearbeiter:";
            // 
            // gbxErstellt
            // 
            gbxErstellt.Controls.Add(this.rtbKommentarErstellt);
            gbxErstellt.Controls.Add(this.lblKommentarErstellt1);
            gbxErstellt.Controls.Add(this.lblDatumErstellt);
            gbxErstellt.Controls.Add(this.lblBearbeiterErstellt);
            gbxErstellt.Controls.Add(this.lblDatumErstellt1);
            gbxErstellt.Controls.Add(this.lblBearbeiterErstellt1);
            gbxErstellt.Location = new System.Drawing.Point(6, 56);
            gbxErstellt.Name = "gbxErstellt";
            gbxErstellt.Size = new System.Drawing.Size(391, 156);
            gbxErstellt.TabIndex = 5;
            gbxErstellt.TabStop = false;
            gbxErstellt.Text = "Erstellt";
            // 
            // rtbKommentarErstellt
            // 
            rtbKommentarErstellt.Location = new System.Drawing.Point(94, 87);
            rtbKommentarErstellt.Name = "rtbKommentarErstellt";
            rtbKommentarErstellt.ReadOnly = true;
            rtbKommentarErstellt.Size = new System.Drawing.Size(290, 60);
            rtbKommentarErstellt.TabIndex = 17;
            rtbKommentarErstellt.Text = "";
            // 
            // lblKommentarErstellt1
            // 
            lblKommentarErstellt1.AutoSize = true;
            lblKommentarErstellt1.Location = new System.Drawing.Point(21, 90);
            lblKommentarErstellt1.Name = "lblKommentarErstellt1";
            lblKommentarErstellt1.Size = new System.Drawing.Size(63, 13);
            lblKommentarErstellt1.TabIndex = 13;
            lblKommentarErstellt1.Text = "Kommentar:";
            // 
            // lblDatumErstellt
            // 
            lblDatumErstellt.AutoSize = true;
            lblDatumErstellt.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            lblDatumErstellt.Location = new System.Drawing.Point(95, 57);
            lblDatumErstellt.Name = "lblDatumErstellt";
            lblDatumErstellt.Size = new System.Drawing.Size(40, 15);
            lblDatumErstellt.TabIndex = 12;
            lblDatumErstellt.Text = "Datum";
            // 
            // lblBearbeiterErstellt
            // 
            lblBearbeiterErstellt.AutoSize = true;
            lblBearbeiterErstellt.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            lblBearbeiterErstellt.Location = new System.Drawing.Point(95, 27);
            lblBearbeiterErstellt.Name = "lblBearbeiterErstellt";
            lblBearbeiterErstellt.Size = new System.Drawing.Size(57, 15);
            lblBearbeiterErstellt.TabIndex = 11;
            lblBearbeiterErstellt.Text = "Bearbeiter";
            // 
            // lblDatumErstellt1
            // 
            lblDatumErstellt1.AutoSize = true;
            lblDatumErstellt1.Location = new System.Drawing.Point(21, 57);
            lblDatumErstellt1.Name = "lblDatumErstellt1";
            lblDatumErstellt1.Size = new System.Drawing.Size(41, 13);
            lblDatumErstellt1.TabIndex = 10;
            lblDatumErstellt1.Text = "Datum:";
            // 
            // lblBearbeiterErstellt1
            // 
            lblBearbeiterErstellt1.AutoSize = true;
            lblBearbeiterErstellt1.Location = new System.Drawing.Point(21, 27);
            lblBearbeiterErstellt1.Name = "lblBearbeiterErstellt1";
            lblBearbeiterErstellt1.Size = new System.Drawing.Size(58, 13);
            lblBearbeiterErstellt1.TabIndex = 9;
            lblBearbeiterErstellt1.Text = "Bearbeiter:";
            // 
            // lblAnzahlTeile
            // 
            lblAnzahlTeile.AutoSize = true;
            lblAnzahlTeile.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            lblAnzahlTeile.Location = new System.Drawing.Point(100, 29);
            lblAnzahlTeile.Name = "lblAnzahlTeile";
            lblAnzahlTeile.Size = new System.Drawing.Size(67, 15);
            lblAnzahlTeile.TabIndex = 4;
            lblAnzahlTeile.Text = "Anzahl Teile";
            // 
            // lblAnzahlTeile1
            // 
            lblAnzahlTeile1.AutoSize = true;
            lblAnzahlTeile1.Location = new System.Drawing.Point(26, 29);
            lblAnzahlTeile1.Name = "lblAnzahlTeile1";
            lblAnzahlTeile1.Size = new System.Drawing.Size(68, 13);
            lblAnzahlTeile1.TabIndex = 2;
            lblAnzahlTeile1.Text = "Anzahl Teile:";
            // 
            // btnOK
            // 
            btnOK.Location = new System.Drawing.Point(126, 415);
            btnOK.Name = "btnOK";
            btnOK.Size = new System.Drawing.Size(129, 35);
            btnOK.TabIndex = 2;
            btnOK.Text = "OK";
            btnOK.UseVisualStyleBackColor = true;
            btnOK.Click += new EventHandler(btnOK_Click);
            // 
            // frmDateiInfo
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6.0f, 13.0f);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(414, 462);
            ControlBox = false;
            Controls.Add(btnOK);
            Controls.Add(gbxDateiInformation);
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            KeyPreview = true;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "frmDateiInfo";
            ShowIcon = false;
            ShowInTaskbar = false;
            StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            Text = "nccad8 Datei-Info";
            Load += new EventHandler(frmDateiInfo_Load);
            gbxDateiInformation.ResumeLayout(false);
            gbxDateiInformation.PerformLayout();
            gbxGeaendert.ResumeLayout(false);
            gbxGeaendert.PerformLayout();
            gbxErstellt.ResumeLayout(false);
            gbxErstellt.PerformLayout();
            ResumeLayout(false);
        }

        #endregion
    }
}
