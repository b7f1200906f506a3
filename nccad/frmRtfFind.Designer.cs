using System;
using System.Collections;            // Stellt Schnittstellen und Klassen bereit, die verschiedene Auflistungstypen definieren.
using System.Data;             // Stellt die Klassen der ADO.NET-Architektur bereit, die das Erstellen datenbankfähiger Anwendungsprogramme ermöglichen.
using System.Diagnostics;    // Stellt Klassen bereit, die das Interagieren mit Systemprozessen, Ereignisprotokollen und Leistungsindikatoren ermöglichen.
using System.Drawing;      // Stellt den möglichen Zugriff auf die GDI+-um eine einfache Anwendung der Vektorgrafiken, der Text- und Bildbearbeitung zu erleichtern.
using System.IO;             // Enthält Typen, die das Lesen und Schreiben in Datenflussdateien ermöglichen (asynchron und synchron). 
using System.Windows.Forms; // Enthält Klassen zum Erstellen Windows-basierten Anwendungen, die plattformübergreifende Vorzüge von Win32-Funktionalität optimal nutzen.
using Sprache_nccad;         // MCConvert


namespace nccad
{
    public class frmRtfFind : System.Windows.Forms.Form
	{
		
		private frmGravurtext MyForm1;
        private System.Windows.Forms.GroupBox gbxFindRtf;
        public System.Windows.Forms.TextBox txtSuchen;
        public System.Windows.Forms.TextBox txtErsetzen;
        public System.Windows.Forms.Button btnAbbrechen;
        public System.Windows.Forms.Button btnAllesErsetzen;
        public System.Windows.Forms.Button btnErsetzen;
        public System.Windows.Forms.Button btnSuchen;
        private System.Windows.Forms.CheckBox chkGrossKlein;
        private System.Windows.Forms.CheckBox chkWort;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label46;
        private System.ComponentModel.IContainer components = null;

		public frmRtfFind()
		{
			// Erforderlich für die Windows Form-Designerunterstützung
            
			InitializeComponent();
		}
        public frmRtfFind(frmGravurtext f)
        {
            InitializeComponent();
            MyForm1 = f;
        }

        private void btnSuchen_Click(object eventSender, System.EventArgs eventArgs)
        {
            int Position, Length;
            System.Windows.Forms.RichTextBoxFinds Finden;

            Finden = System.Windows.Forms.RichTextBoxFinds.None;

            if (chkWort.Checked)
            {
                Finden = Finden | System.Windows.Forms.RichTextBoxFinds.WholeWord;
            }

            if (chkGrossKlein.Checked)
            {
                Finden = Finden | System.Windows.Forms.RichTextBoxFinds.MatchCase;
            }

            Position = MyForm1.rtbTTFont.SelectionStart + MyForm1.rtbTTFont.SelectionLength;
            Length = MyForm1.rtbTTFont.Text.Length;
            Length = MyForm1.rtbTTFont.Find(txtSuchen.Text, Position, Length, Finden);

            if (Length == -1)
            {
                Length = Position;
                Position = 0;
                Length = MyForm1.rtbTTFont.Find(txtSuchen.Text, Position, Length, Finden);

                if (Length == -1)
                {
                    System.Windows.Forms.MessageBox.Show(TexteNccad.GetText(3519), TexteNccad.GetText(3510), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }

            MyForm1.Focus();
        }

        private void btnErsetzen_Click(object eventSender, System.EventArgs eventArgs)
        {
            int Position, Length;
            System.Windows.Forms.RichTextBoxFinds Finden;

            Finden = System.Windows.Forms.RichTextBoxFinds.None;

            if (MyForm1.rtbTTFont.SelectedText.Length > 0)
            {
                MyForm1.rtbTTFont.SelectedText = txtErsetzen.Text;
            }

            if (chkWort.Checked)
            {
                Finden = Finden | System.Windows.Forms.RichTextBoxFinds.WholeWord;
            }

            if (chkGrossKlein.Checked)
            {
                Finden = Finden | System.Windows.Forms.RichTextBoxFinds.MatchCase;
            }

            Position = MyForm1.rtbTTFont.SelectionStart;
            Length = MyForm1.rtbTTFont.Text.Length;
            Length = MyForm1.rtbTTFont.Find(txtSuchen.Text, Position, Length, Finden);

            if (Length == -1)
            {
                Length = Position;
                Position = 0;
                Length = MyForm1.rtbTTFont.Find(txtSuchen.Text, Position, Length, Finden);

                if (Length == -1)
                {
                    System.Windows.Forms.MessageBox.Show(TexteNccad.GetText(3519), TexteNccad.GetText(3510), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }

            MyForm1.Focus();
        }

        private void btnAllesErsetzen_Click(object eventSender, System.EventArgs eventArgs)
        {
            int Position, Length, LengthEnde, Found;
            bool Gefunden = false;
            System.Windows.Forms.RichTextBoxFinds Finden;

            Finden = System.Windows.Forms.RichTextBoxFinds.None;

            if (chkWort.Checked)
            {
                Finden = Finden | System.Windows.Forms.RichTextBoxFinds.WholeWord;
            }

            if (chkGrossKlein.Checked)
            {
                Finden = Finden | System.Windows.Forms.RichTextBoxFinds.MatchCase;
            }

            Position = MyForm1.rtbTTFont.SelectionStart;
            Length = MyForm1.rtbTTFont.Text.Length;
            LengthEnde = Position;

            do
            {
                Found = MyForm1.rtbTTFont.Find(txtSuchen.Text, Position, Length, Finden);

                if (Found == -1)
                {
                    break;
                }

                MyForm1.rtbTTFont.SelectedText = txtErsetzen.Text;
                Position = MyForm1.rtbTTFont.SelectionStart;
                Length += txtErsetzen.Text.Length - txtSuchen.Text.Length;
                Gefunden = true;
            }
            while (!(Found == -1));

            //Der restliche Teil
            if (LengthEnde > 0)
            {
                Length = LengthEnde;
                Position = 0;

                do
                {
                    Found = MyForm1.rtbTTFont.Find(txtSuchen.Text, Position, Length, Finden);

                    if (Found == -1)
                    {
                        break;
                    }

                    MyForm1.rtbTTFont.SelectedText = txtErsetzen.Text;
                    Position = MyForm1.rtbTTFont.SelectionStart;
                    Length += txtErsetzen.Text.Length - txtSuchen.Text.Length;
                    Gefunden = true;
                }
                while (!(Found == -1));
            }


            if (Gefunden)
            {
                System.Windows.Forms.MessageBox.Show(TexteNccad.GetText(3518), TexteNccad.GetText(3510), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            else
            {
                System.Windows.Forms.MessageBox.Show(TexteNccad.GetText(3519), TexteNccad.GetText(3510), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }

            UnloadRtfFind();
        }

        private void UnloadRtfFind()
        {
            MyForm1.tosbtnSucheErsetzen.Checked = false;
            MyForm1.rtbTTFont.Focus();

            Close();
        }

        private void btnAbbrechen_Click(object eventSender, System.EventArgs eventArgs)
        {
            UnloadRtfFind();
        }



        #region Vom Windows Form-Designer generierter Code

        /// <summary>
        /// Die Bereinigung der verwendeten Ressourcen.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        //Für die Windows Form-Designerunterstützung ist die folgende Prozedur erforderlich
        //Sie kann mit dem Windows Form-Designer modifiziert werden.
        //Nehmen Sie keine Modifikationen mit dem Code-Editor vor.

        private void InitializeComponent()
        {
            gbxFindRtf = new System.Windows.Forms.GroupBox();
            txtErsetzen = new System.Windows.Forms.TextBox();
            txtSuchen = new System.Windows.Forms.TextBox();
            btnAbbrechen = new System.Windows.Forms.Button();
            btnAllesErsetzen = new System.Windows.Forms.Button();
            btnErsetzen = new System.Windows.Forms.Button();
            btnSuchen = new System.Windows.Forms.Button();
            chkGrossKlein = new System.Windows.Forms.CheckBox();
            chkWort = new System.Windows.Forms.CheckBox();
            label1 = new System.Windows.Forms.Label();
            label46 = new System.Windows.Forms.Label();

            this.gbxFindRtf.SuspendLayout();
            this.SuspendLayout();

            // 
            // gbxFindRtf
            // 
            this.gbxFindRtf.Controls.Add(txtErsetzen);
            this.gbxFindRtf.Controls.Add(txtSuchen);
            this.gbxFindRtf.Controls.Add(btnAbbrechen);
            this.gbxFindRtf.Controls.Add(btnAllesErsetzen);
            this.gbxFindRtf.Controls.Add(btnErsetzen);
            this.gbxFindRtf.Controls.Add(btnSuchen);
            this.gbxFindRtf.Controls.Add(chkGrossKlein);
            this.gbxFindRtf.Controls.Add(chkWort);
            this.gbxFindRtf.Controls.Add(label1);
            this.gbxFindRtf.Controls.Add(label46);

            this.gbxFindRtf.Location = new System.Drawing.Point(8, 2);
            this.gbxFindRtf.Name = "gbxFindRtf";
            this.gbxFindRtf.Size = new System.Drawing.Size(477, 180);
            this.gbxFindRtf.TabIndex = 0;
            this.gbxFindRtf.TabStop = false;
            // 
            // txtErsetzen
            // 
            this.txtErsetzen.Location = new System.Drawing.Point(116, 56);
            this.txtErsetzen.Name = "txtErsetzen";
            this.txtErsetzen.Size = new System.Drawing.Size(210, 20);
            this.txtErsetzen.TabIndex = 14;
            // 
            // txtSuchen
            // 
            this.txtSuchen.Location = new System.Drawing.Point(116, 24);
            this.txtSuchen.Name = "txtSuchen";
            this.txtSuchen.Size = new System.Drawing.Size(210, 20);
            this.txtSuchen.TabIndex = 13;
            // 
            // btnAbbrechen
            // 
            this.btnAbbrechen.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.btnAbbrechen.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnAbbrechen.Location = new System.Drawing.Point(346, 136);
            this.btnAbbrechen.Name = "btnAbbrechen";
            this.btnAbbrechen.Size = new System.Drawing.Size(115, 23);
            this.btnAbbrechen.TabIndex = 12;
            this.btnAbbrechen.Text = "Abbrechen";
            this.btnAbbrechen.UseVisualStyleBackColor = true;
            this.btnAbbrechen.Click += new System.EventHandler(this.btnAbbrechen_Click);
            // 
            // btnAllesErsetzen
            // 
            this.btnAllesErsetzen.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.btnAllesErsetzen.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnAllesErsetzen.Location = new System.Drawing.Point(346, 97);
            this.btnAllesErsetzen.Name = "btnAllesErsetzen";
            this.btnAllesErsetzen.Size = new System.Drawing.Size(115, 23);
            this.btnAllesErsetzen.TabIndex = 11;
            this.btnAllesErsetzen.Text = "&Alles ersetzen";
            this.btnAllesErsetzen.UseVisualStyleBackColor = true;
            this.btnAllesErsetzen.Click += new System.EventHandler(this.btnAllesErsetzen_Click);
            // 
            // btnErsetzen
            // 
            this.btnErsetzen.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.btnErsetzen.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnErsetzen.Location = new System.Drawing.Point(346, 59);
            this.btnErsetzen.Name = "btnErsetzen";
            this.btnErsetzen.Size = new System.Drawing.Size(115, 23);
            this.btnErsetzen.TabIndex = 10;
            this.btnErsetzen.Text = "&Ersetzen";
            this.btnErsetzen.UseVisualStyleBackColor = true;
            this.btnErsetzen.Click += new System.EventHandler(this.btnErsetzen_Click);
            // 
            // btnSuchen
            // 
            this.btnSuchen.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.btnSuchen.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnSuchen.Location = new System.Drawing.Point(346, 22);
            this.btnSuchen.Name = "btnSuchen";
            this.btnSuchen.Size = new System.Drawing.Size(115, 23);
            this.btnSuchen.TabIndex = 9;
            this.btnSuchen.Text = "&Suchen";
            this.btnSuchen.UseVisualStyleBackColor = true;
            this.btnSuchen.Click += new System.EventHandler(this.btnSuchen_Click);
            // 
            // chkGrossKlein
            // 
            this.chkGrossKlein.AutoSize = true;
            this.chkGrossKlein.Location = new System.Drawing.Point(22, 142);
            this.chkGrossKlein.Name = "chkGrossKlein";
            this.chkGrossKlein.Size = new System.Drawing.Size(129, 17);
            this.chkGrossKlein.TabIndex = 8;
            this.chkGrossKlein.Text = "&Groß/Kleinschreibung";
            this.chkGrossKlein.UseVisualStyleBackColor = true;
            // 
            // chkWort
            // 
            this.chkWort.AutoSize = true;
            this.chkWort.Location = new System.Drawing.Point(22, 97);
            this.chkWort.Name = "chkWort";
            this.chkWort.Size = new System.Drawing.Size(66, 17);
            this.chkWort.TabIndex = 7;
            this.chkWort.Text = "Als &Wort";
            this.chkWort.UseVisualStyleBackColor = true;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label1.Location = new System.Drawing.Point(19, 59);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(81, 13);
            this.label1.TabIndex = 6;
            this.label1.Text = "Ersetzen &durch:";
            // 
            // label46
            // 
            this.label46.AutoSize = true;
            this.label46.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label46.Location = new System.Drawing.Point(19, 27);
            this.label46.Name = "label46";
            this.label46.Size = new System.Drawing.Size(74, 13);
            this.label46.TabIndex = 5;
            this.label46.Text = "Suchen &nach:";
            // 
            // frmRtfFind
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(490, 192);
            this.ControlBox = false;
            this.Controls.Add(gbxFindRtf);
            this.Name = "frmRtfFind";
            this.Text = "Suchen";
            this.gbxFindRtf.ResumeLayout(false);
            this.gbxFindRtf.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
