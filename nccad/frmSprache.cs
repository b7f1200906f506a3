/*
 * Helper form for building the program's language texts. Load XML probes the shared text store for
 * German text under each number, caching hits in A.AllXmlTexte and publishing the count and
 * highest number in A.globalTextAnzahl and A.globalMaxTextNumber. Only after that is START
 * enabled, which shows and hides each form in A.AllForms in turn so ControlProperties can process
 * its controls. Three further handlers convert files from the start-up folder: one generates
 * tool-tip assignment lines, one writes German entries from a resource file, and one merges
 * German, English and French resource files into an XML file.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using DEV_UTILS;
using DAT;


namespace nccad
{
    /// <summary>
    /// Beschreibung zu frmSprache.
    /// </summary>
    public class frmSprache : System.Windows.Forms.Form
    {
        private System.Windows.Forms.Button btnStart;
        private System.Windows.Forms.Label lblAktForm;
        private System.Windows.Forms.Label lblAktFormAnzeige;
        private System.Windows.Forms.ProgressBar prbFortschritt;
        private System.Windows.Forms.Label lblAnzTexte;
        private System.Windows.Forms.Label lblAnzTexteAnzeige;
        private System.Windows.Forms.Label lblMaxNumber;
        private System.Windows.Forms.Label lblMaxNumberAnzeige;
        private System.Windows.Forms.ProgressBar prbBusy;
        private System.Windows.Forms.Button btnLoadXml;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        
        void InitializeComponent()
        {
            btnStart = new Button();
            lblAktForm = new Label();
            lblAktFormAnzeige = new Label();
            prbFortschritt = new ProgressBar();
            lblAnzTexte = new Label();
            lblAnzTexteAnzeige = new Label();
            lblMaxNumber = new Label();
            lblMaxNumberAnzeige = new Label();
            prbBusy = new ProgressBar();
            btnLoadXml = new Button();
            this.SuspendLayout();
            // 
            // btnStart
            // 
            btnStart.Enabled = false;
            btnStart.Location = new Point(12, 147);
            btnStart.Name = "btnStart";
            btnStart.Size = new Size(70, 28);
            btnStart.TabIndex = 0;
            btnStart.Text = "START";
            btnStart.UseVisualStyleBackColor = true;
            btnStart.Click += new EventHandler(btnStart_Click);
            // 
            // lblAktForm
            // 
            lblAktForm.AutoSize = true;
            lblAktForm.Location = new Point(126, 162);
            lblAktForm.Name = "lblAktForm";
            lblAktForm.Size = new Size(95, 13);
            lblAktForm.TabIndex = 1;
            lblAktForm.Text = "aktuelles Formular:";
            lblAktForm.TextAlign = ContentAlignment.MiddleRight;
            // 
            // lblAktFormAnzeige
            // 
            lblAktFormAnzeige.BackColor = SystemColors.Window;
            lblAktFormAnzeige.BorderStyle = BorderStyle.Fixed3D;
            lblAktFormAnzeige.Location = new Point(227, 162);
            lblAktFormAnzeige.Name = "lblAktFormAnzeige";
            lblAktFormAnzeige.Size = new Size(359, 20);
            lblAktFormAnzeige.TabIndex = 2;
            lblAktFormAnzeige.Text = "Kein Formular geladen !";
            // 
            // prbFortschritt
            // 
            prbFortschritt.ForeColor = Color.Yellow;
            prbFortschritt.Location = new Point(129, 240);
            prbFortschritt.Name = "prbFortschritt";
            prbFortschritt.Size = new Size(457, 24);
            prbFortschritt.TabIndex = 3;
            // 
            // lblAnzTexte
            // 
            lblAnzTexte.AutoSize = true;
            lblAnzTexte.Location = new Point(117, 9);
            lblAnzTexte.Name = "lblAnzTexte";
            lblAnzTexte.Size = new Size(129, 13);
            lblAnzTexte.TabIndex = 4;
            lblAnzTexte.Text = "Anzahl gefundener Texte:";
            lblAnzTexte.TextAlign = ContentAlignment.MiddleRight;
            // 
            // lblAnzTexteAnzeige
            // 
            lblAnzTexteAnzeige.BackColor = SystemColors.Window;
            lblAnzTexteAnzeige.BorderStyle = BorderStyle.Fixed3D;
            lblAnzTexteAnzeige.Location = new Point(253, 9);
            lblAnzTexteAnzeige.Name = "lblAnzTexteAnzeige";
            lblAnzTexteAnzeige.Size = new Size(72, 13);
            lblAnzTexteAnzeige.TabIndex = 5;
            lblAnzTexteAnzeige.Text = "----";
            // 
            // lblMaxNumber
            // 
            lblMaxNumber.AutoSize = true;
            lblMaxNumber.Location = new Point(149, 43);
            lblMaxNumber.Name = "lblMaxNumber";
            lblMaxNumber.Size = new Size(98, 13);
            lblMaxNumber.TabIndex = 6;
            lblMaxNumber.Text = "max. Text-Nummer:";
            lblMaxNumber.TextAlign = ContentAlignment.MiddleRight;
            // 
            // lblMaxNumberAnzeige
            // 
            lblMaxNumberAnzeige.BackColor = SystemColors.Window;
            lblMaxNumberAnzeige.BorderStyle = BorderStyle.Fixed3D;
            lblMaxNumberAnzeige.Location = new Point(253, 42);
            lblMaxNumberAnzeige.Name = "lblMaxNumberAnzeige";
            lblMaxNumberAnzeige.Size = new Size(72, 14);
            lblMaxNumberAnzeige.TabIndex = 7;
            lblMaxNumberAnzeige.Text = "----";
            // 
            // prbBusy
            // 
            prbBusy.ForeColor = Color.Red;
            prbBusy.Location = new Point(470, 12);
            prbBusy.Name = "prbBusy";
            prbBusy.Size = new Size(102, 31);
            prbBusy.TabIndex = 8;
            // 
            // btnLoadXml
            // 
            btnLoadXml.Location = new Point(12, 20);
            btnLoadXml.Name = "btnLoadXml";
            btnLoadXml.Size = new Size(70, 36);
            btnLoadXml.TabIndex = 9;
            btnLoadXml.Text = "Lade XML";
            btnLoadXml.UseVisualStyleBackColor = true;
            btnLoadXml.Click += new EventHandler(btnLoadXml_Click);
            // 
            // frmSprache
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(600, 287);
            this.Controls.Add(btnLoadXml);
            this.Controls.Add(prbBusy);
            this.Controls.Add(lblMaxNumberAnzeige);
            this.Controls.Add(lblMaxNumber);
            this.Controls.Add(lblAnzTexteAnzeige);
            this.Controls.Add(lblAnzTexte);
            this.Controls.Add(prbFortschritt);
            this.Controls.Add(lblAktFormAnzeige);
            this.Controls.Add(lblAktForm);
            this.Controls.Add(btnStart);
            this.Name = "frmSprache";
            this.Text = "frmSprache";
            TopMost = true;
            Load += new EventHandler(frmSprache_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.ComponentModel.IContainer components = null;

        public frmSprache()
        {
            //
            // Die Windows Form-Designer Unterstützung ist für den Aufruf dieser Methode erforderlich.
            //
            InitializeComponent();

            // A.DokuMode is set as soon as this form is constructed, before any of its buttons can
            // be used.
            A.DokuMode = true;
        }

        private ControlProperties MyControlProperties = new ControlProperties();
        private TextDatei MyTextDatei = new TextDatei();
        /// <summary>
        /// Working state for the file conversion handlers below; each handler assigns the paths and
        /// line count it needs before reading.
        /// </summary>
        private int NumberOfLines = 0;
        private string ZeileGelesen = "";
        private string DateiDeutsch = "";
        private string DateiEnglisch = "";
        private string DateiFranzoesisch = "";
        private string Nummer = "";
        private string TextDeutsch = "";
        private string TextEnglisch = "";
        private string TextFranzoesisch = "";

        /// <summary>
        /// Ermittelt die Anzahl vorhandener Textinformationen
        /// </summary>
        /// <returns>Anzahl der Textmeldungen</returns>
        private int CountEntriesTexteXml()
        {
            int txtAnzahl = 0;
            int MaxNummer = 0;
            string textZusammengebaut = "";
            btnLoadXml.Enabled = false;
            // Probes each number from 1 to 9999 in turn. When ix reaches 6000 it is set to 7999,
            // so 7999 is still queried and the next pass continues at 8000; numbers 6000 to 7998
            // are not looked up.
            for (int ix = 1; ix < 10000; ix++)
            {
                if (ix == 6000) ix = 7999;   // für die Suche nach Error-Meldungen überspringen !!!
                // Processing pending messages on each pass keeps the form repainting and lets the
                // labels show the running count during the long loop.
                Application.DoEvents();
                textZusammengebaut = "";
                try
                {
                    textZusammengebaut = Sprache_nccad.TexteNccad.GetInstance().GetString("Texte", ix.ToString(), "D");

                    // Only non-empty texts count, and MaxNummer is the highest number that had
                    // text rather than the count: texts under 1, 2 and 8001 give a count of 3 and
                    // a maximum of 8001.
                    if (textZusammengebaut.Length > 0)
                    {
                        A.AllXmlTexte[ix] = textZusammengebaut;
                        txtAnzahl++;
                        MaxNummer = ix;
                        lblAnzTexteAnzeige.BackColor = Color.Green;
                        lblAnzTexteAnzeige.Text = txtAnzahl.ToString();
                        lblMaxNumberAnzeige.Text = MaxNummer.ToString();
                    }
                }
                catch
                {
                    // A failed lookup only turns the count label red; the loop continues with the
                    // next number, and the colour is set to yellow at the end.
                    lblAnzTexteAnzeige.BackColor = Color.Red;
                }
            }
            A.globalMaxTextNumber = MaxNummer;
            A.globalTextAnzahl = txtAnzahl;
            lblAnzTexteAnzeige.BackColor = Color.Yellow;
            btnLoadXml.Enabled = true;

            return txtAnzahl;
        }

        void btnStart_Click(object sender, EventArgs e)
        {
            btnStart.BackColor = Color.Red;
            btnStart.Enabled = false;
            Form AktForm;
            // Each form is shown before its controls are processed and hidden again afterwards;
            // the button stays disabled and red until the loop over A.AllForms has finished.
            for (int ix = 0; ix < A.AllForms.Count; ix++)
            {
                Application.DoEvents();
                AktForm = (Form)A.AllForms[ix];
                lblAktFormAnzeige.Text = AktForm.Name;

                AktForm.Show();
                MyControlProperties.ProcessControlCollections(AktForm.Controls);  //Hier werden die Brakeets gesetzt

                AktForm.Hide();
            }
            btnStart.BackColor = Color.Green;
            btnStart.Enabled = true;
        }

        void button1_Click(object sender, System.EventArgs e)
        {
            // Reads the CSV line by line by index and, for each non-empty line, appends one C#
            // statement that assigns a tool-tip text to the control named on that line, using the
            // literal "????" as the text key.
            DateiDeutsch = Application.StartupPath.ToString() + "\\Controls_nurControls.csv";
            NumberOfLines = MyTextDatei.CountLines(Application.StartupPath.ToString() + "\\Controls_nurControls.csv");
            char[] trennSplit1 = { ',', '/'};
            char[] trennWert2 = { '"' };
            string[] strWert;
            string lastLeftover = "";

            for (int ix = 1; ix < (NumberOfLines + 1); ix++)
            {
                ZeileGelesen = MyTextDatei.ReadLine(DateiDeutsch, ix).Trim();
                if (ZeileGelesen.Length != 0)
                {
                    TextDeutsch = "this." + ZeileGelesen + ".ToolTipText = StringPool.GetInstance().GetString(\"Texte\", \"????\", A.Sprache);";
                    MyTextDatei.Append("C:\\textForControls.txt", TextDeutsch, true);
                }
            }

            lblAktFormAnzeige.Text = NumberOfLines.ToString();
        }


        void button2_Click(object sender, System.EventArgs e)
        {
            lblAktFormAnzeige.Text = "NEUSTART";
            DateiDeutsch = Application.StartupPath.ToString() + "\\Texte_deutsch_75_kurz.rc";
            DateiEnglisch = Application.StartupPath.ToString() + "\\Texte_englisch_75.rc";
            DateiFranzoesisch = Application.StartupPath.ToString() + "\\Texte_franzoesisch_75.rc";

            NumberOfLines = MyTextDatei.CountLines(Application.StartupPath.ToString() + "\\Texte_deutsch_75_kurz.rc");
            char[] trennWert2 = { '"' };
            string[] strWert;
            string zahl, deutsch, english, nachTrennung;
            
            for (int ix = 1; ix < (NumberOfLines + 1); ix++)
            {
                ZeileGelesen = MyTextDatei.ReadLine(DateiDeutsch, ix).Trim();
                if (ZeileGelesen.Length != 0)
                {
                    if (TextDatei.IsNumeric(ZeileGelesen.Substring(0, 1)))
                    {
                        strWert = ZeileGelesen.Split(trennWert2);
                        zahl = strWert[0].Trim();
                        deutsch = strWert[1].Trim();
                        english = strWert[2].Trim();
                        nachTrennung = zahl.Replace(",", " ").Trim();
                        MyTextDatei.SchreibeXmlUndCsv(nachTrennung, "D", deutsch);
                    }
                }
            }
            lblAktFormAnzeige.Text = NumberOfLines.ToString();
        }

        void button3_Click(object sender, System.EventArgs e)
        {
            string nummer;
            string deutsch = "";
            string english = "";
            string french = "";

            System.Collections.ArrayList liste1 = new System.Collections.ArrayList();
            System.Collections.ArrayList liste2 = new System.Collections.ArrayList();
            System.Collections.ArrayList liste3 = new System.Collections.ArrayList();

            // Each list holds string arrays read by LeseTexteAusDatei; below, element 0 is used as
            // the text number and element 1 as the text.
            liste1 = MyTextDatei.LeseTexteAusDatei(Application.StartupPath.ToString() + "\\Texte_deutsch_75.rc");
            liste2 = MyTextDatei.LeseTexteAusDatei(Application.StartupPath.ToString() + "\\Texte_englisch_75.rc");
            liste3 = MyTextDatei.LeseTexteAusDatei(Application.StartupPath.ToString() + "\\Texte_franzoesisch_75.rc");
            // The header is written before any entry and the closing part after the last one, so
            // all entries land between them in the order of the German file.
            MyTextDatei.SchreibeXmlHeader("A:\\\\NeueTexte.xml");
            foreach (string[] iii in liste1)
            {
                nummer = iii[0];
                // Ampersands are escaped as &amp; for XML. A missing English or French translation
                // stays an empty string; each lookup is a linear scan that stops at the first
                // matching number.
                deutsch = iii[1].Replace("&", "&amp;");
                english = "";
                french = "";
                foreach (string[] vvv in liste2)
                {
                    if (iii[0].Equals(vvv[0]))
                    {
                        english = vvv[1].Replace("&", "&amp;");
                        break;
                    }
                }
                foreach (string[] ttt in liste3)
                {
                    if (iii[0].Equals(ttt[0]))
                    {
                        french = ttt[1].Replace("&", "&amp;");
                        break;
                    }
                }
                MyTextDatei.SchreibeXmlUndCsvDEF(nummer, deutsch, english, french);
            }
            MyTextDatei.SchreibeXmlSchluss("A:\\\\NeueTexte.xml");
            lblAktFormAnzeige.Text = "Fert'sch";
        }

        void frmSprache_Load(object sender, System.EventArgs e)
        {
        }
     
        void btnLoadXml_Click(object sender, EventArgs e)
        {
            // Counting fills the globals that are shown next. START becomes usable only after
            // this, because the designer creates it disabled.
            CountEntriesTexteXml();
            lblAnzTexteAnzeige.Text = A.globalTextAnzahl.ToString();
            lblMaxNumberAnzeige.Text = A.globalMaxTextNumber.ToString();
            btnStart.Enabled = true;
        }
    }
}
