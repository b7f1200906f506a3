/*
 * Loads numbered text tables into per-language arrays, compares them and writes an XML text file,
 * all from buttons on a fixed dialog. IN-FIN-7 and IN-ENG-7 parse .rc files from the source folder
 * into TexteFinnisch7 and TexteEnglisch7, indexed by each line's leading number. IN-ENG-8 fills
 * TexteEnglisch8 from the TexteNccad singleton. CHECK TEXT then writes TexteNccadNeu.xml in the
 * target folder: header, the numbered entries picked by comparing the two English arrays, the WH
 * and HHS entries, then the closing part. Every long loop pumps messages with Application.DoEvents
 * and polls the shared doBreak flag, so BREAK or CANCEL can stop it while the window keeps
 * repainting.
 */
using System;
using System.Windows.Forms;
using System.IO;
using Sprache_nccad;
using DEV_UTILS;

namespace nccad {
    public partial class frmEntwickler4: Form {

        #region Deklarationen
        /// <summary>
        /// Shared helper for counting and reading lines of the .rc files and for writing and
        /// escaping the XML output; every read and write in this form goes through this one
        /// instance.
        /// </summary>
        TextDatei MyTextDatei = new TextDatei();

        /// <summary>
        /// Default source folder; the .rc file names are combined onto it, and the source picker
        /// starts here.
        /// </summary>
        string QuellPfad = @"J:\Texte_nccad\";
        string tmpQuellPfad = Environment.SpecialFolder.DesktopDirectory.ToString();

        /// <summary>
        /// Overwritten in the Load handler with the application's startup folder, so this initial
        /// value is not the one the XML is written to.
        /// </summary>
        string ZielPfad = Environment.SpecialFolder.DesktopDirectory.ToString();
        string tmpZielPfad = Environment.SpecialFolder.DesktopDirectory.ToString();

        /// <summary>
        /// Length of every text array, so valid text numbers run from 0 to 9999; it is also one of
        /// the two bounds every loop takes the minimum of.
        /// </summary>
        private int MaxAnzTexte = 10000;
        /// <summary>
        /// Upper limit on how many lines or numbers a loop visits, applied through Math.Min
        /// together with MaxAnzTexte or the file's line count.
        /// </summary>
        private int MaxAnzTextePruef = 10000;

        /// <summary>
        /// Filled by IN-FIN-7 and read by SchreibeEntwTexte as the Finnish text when an entry is
        /// written with Finnish.
        /// </summary>
        private string[] TexteFinnisch7;
        /// <summary>
        /// Filled by IN-ENG-7 and IN-ENG-8 respectively; VergleicheTexteFinEng compares these two
        /// slot by slot to decide which numbers are written.
        /// </summary>
        private string[] TexteEnglisch7;

        private string[] TexteFinnisch8;
        private string[] TexteEnglisch8;

        private string[] TexteWH;
        private string[] TexteHHS;

        /// <summary>
        /// Line count of the file being read, set at the start of each LeseTexteAusDateiInArray
        /// call and shown in the status label.
        /// </summary>
        private int NumberOfLines = 0;

        string ZeileGelesen = "";
        private string DateiDeutsch = "";
        private string DateiEnglisch = "";
        private string DateiFranzoesisch = "";
        private string Nummer = "";
        private string TextDeutsch = "";
        private string TextEnglisch = "";
        private string TextFranzoesisch = "";
        /// <summary>
        /// Cancel flag shared by all loops: set by BREAK or CANCEL, read after each DoEvents, and
        /// reset to false on break and at the end of each run so a stale request cannot stop the
        /// next run.
        /// </summary>
        private bool doBreak;
        #endregion
        #region Entwickler4
        public frmEntwickler4() {
            InitializeComponent();
        }

        /// <summary>
        /// The arrays are created here rather than at declaration, so every button handler relies
        /// on Load having run; each slot starts null, which the comparison uses to mean not loaded.
        /// </summary>
        private void frmEntwickler4_Load(object sender, EventArgs e) {
            TexteFinnisch7 = new string[MaxAnzTexte];
            TexteEnglisch7 = new string[MaxAnzTexte];
            TexteFinnisch8 = new string[MaxAnzTexte];
            TexteEnglisch8 = new string[MaxAnzTexte];
            TexteWH = new string[MaxAnzTexte];
            TexteHHS = new string[MaxAnzTexte];
            doBreak = false;
            ZielPfad = System.Windows.Forms.Application.StartupPath;
             lblQuelle.Text = QuellPfad;
             lblZiel.Text = ZielPfad;
        }

        /// <summary>
        /// Dispose closes the form without a close event once the application is idle. A running
        /// loop is stopped through doBreak first.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e) {
            doBreak = true;
            Application.Idle += DisposeBeiLeerlauf;
        }

        /// <summary>
        /// Unsubscribing first makes the handler run only once, since Idle is raised again every
        /// time the message queue empties.
        /// </summary>
        private void DisposeBeiLeerlauf(object sender, EventArgs e) {
            Application.Idle -= DisposeBeiLeerlauf;
            Dispose();
        }

        /// <summary>
        /// The dialog is preset with the current folder; on Cancel the old path and label are kept.
        /// </summary>
        private void btnQuelleWaehlen_Click(object sender, EventArgs e) {
            fbdQuelle.SelectedPath = QuellPfad;
            if (fbdQuelle.ShowDialog() == DialogResult.OK) {
                QuellPfad = fbdQuelle.SelectedPath;
                lblQuelle.Text = QuellPfad;
            }
        }

        /// <summary>
        /// Same pattern as the source picker; the chosen folder is where TexteNccadNeu.xml is
        /// created.
        /// </summary>
        private void btnZielWaehlen_Click(object sender, EventArgs e) {
            fbdZiel.SelectedPath = ZielPfad;
            if (fbdZiel.ShowDialog() == DialogResult.OK) {
                ZielPfad = fbdZiel.SelectedPath;
                lblZiel.Text = ZielPfad;
            }
        }
        #endregion

        #region Kernfunktionen
        /// <summary>
        /// Reads up to min(MaxAnzTextePruef, line count) lines of the file one by one and stores
        /// each numbered line's first quoted string at the index given by its number; lines that
        /// are empty or do not start with a digit are skipped, so untouched slots keep their
        /// earlier value.
        /// </summary>
        public void LeseTexteAusDateiInArray(string lesePfad, ref string[] strArray) {
            doBreak = false;
            this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
            lblStatus.Text = Path.GetFileName(lesePfad);
            lblStatus.Update();
            try {
                NumberOfLines = MyTextDatei.CountLines(lesePfad);
                tbxStatus.Text = "Datei-Länge: " + NumberOfLines.ToString() + " Zeilen";
                tbxStatus.Update();
                // The progress bar is reset before the file length is known, then set again below
                // once the loop count is capped.
                prbStatus.Value = 1;
                prbStatus.Minimum = 1;
                prbStatus.Maximum = NumberOfLines;
                char[] delimiterChars = { '"' };
                string[] strAufgesplittet;
                string strNummer = "";
                string strTxtDeu = "";
                string strTxtEng = "";
                string strNummerMit0 = "";
                int NumberOfTexts = 0;
                    
                NumberOfTexts = Math.Min(MaxAnzTextePruef, NumberOfLines);
                    prbStatus.Value = 1;
                    prbStatus.Minimum = 1;
                    prbStatus.Maximum = NumberOfTexts;
                    for (int i = 1; i <= NumberOfTexts; i++) {
                        // DoEvents lets a BREAK click run and set doBreak; the flag is cleared
                        // before leaving so the next run starts clean.
                        Application.DoEvents();
                        if (doBreak) {
                            doBreak = false;
                            break;
                        }
                        lblStatusAktuell.Text = "Zeile " + i.ToString() + " von " + NumberOfLines.ToString() + " Zeilen";
                        lblStatusAktuell.Update();

                        // ReadLine is called with the path and a 1-based line number for each i,
                        // so the file is addressed by line rather than streamed.
                        ZeileGelesen = MyTextDatei.ReadLine(lesePfad, i).Trim();
                        if (ZeileGelesen.Length != 0) {
                            if (TextDatei.IsNumeric(ZeileGelesen.Substring(0, 1))) {
                                // Splitting on the double quote, a line such as 12, "Hallo",
                                // "Hello" gives the parts 12, then Hallo, then the text between
                                // the quotes; the comma after the number is replaced and trimmed
                                // away, so Hallo is stored at index 12.
                                strAufgesplittet = ZeileGelesen.Split(delimiterChars);
                                strNummer = strAufgesplittet[0].Trim();
                                strTxtDeu = strAufgesplittet[1].Trim();
                                strTxtEng = strAufgesplittet[2].Trim();
                                strNummerMit0 = strNummer.Replace(",", " ").Trim();
                                // A number outside 0 to 9999, a non-numeric prefix or a line with
                                // fewer than three parts throws; the outer catch then shows the
                                // message and ends the whole read, keeping the slots filled so
                                // far.
                                strArray[Convert.ToInt32(strNummerMit0)] = strTxtDeu;
                            }
                        }
                        prbStatus.PerformStep();
                    }
            } catch (Exception excep) {
                MessageBox.Show(excep.Message);
            }
            doBreak = false;
            this.Cursor = System.Windows.Forms.Cursors.Default;
            // Cursor reset and beep run after the catch, so they happen on success, break and
            // failure alike.
            System.Console.Beep();
        }

        private void btnInFin7_Click(object sender, EventArgs e) {
            this.Cursor = Cursors.WaitCursor;
            lblStatus.Text = "Lese Texte Finnisch 7";
            lblStatus.Update();

            // The file name is fixed and combined with the chosen source folder; the read fills
            // TexteFinnisch7 in place through the ref parameter.
            tmpQuellPfad = Path.Combine(QuellPfad, "Texte_fin_7.rc");
            LeseTexteAusDateiInArray(tmpQuellPfad, ref TexteFinnisch7);
        }

        private void btnInEng7_Click(object sender, EventArgs e) {
            this.Cursor = Cursors.WaitCursor;
            lblStatus.Text = "Lese Texte Englisch 7";
            lblStatus.Update();
            tmpQuellPfad = Path.Combine(QuellPfad, "Texte_eng_7.rc");
            LeseTexteAusDateiInArray(tmpQuellPfad, ref TexteEnglisch7); 
        }

        /// <summary>
        /// Unlike the two file readers, this asks the TexteNccad singleton for the GB text of each
        /// number from 1 upward and keeps only non-empty results in TexteEnglisch8.
        /// </summary>
        private void btnInEng8_Click(object sender, EventArgs e) {
            doBreak = false;
            this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
            lblStatus.Text = "Lese Texte Englisch 8";
            lblStatus.Update();
            try {
                int AnzahlTexte = 0;
                int MaxNr = 0;
                string Txt01 = "";
                int NumberOfTexts = Math.Min(MaxAnzTexte, MaxAnzTextePruef);
                prbStatus.Value = 1;
                prbStatus.Minimum = 1;
                prbStatus.Maximum = NumberOfTexts;
                for (int i = 1; i <= NumberOfTexts; i++) {
                    Application.DoEvents();
                    if (doBreak) {
                        doBreak = false;
                        break;
                    }
                    lblStatusAktuell.Text = "Nummer: " + i.ToString() + " von " + NumberOfTexts.ToString();
                    lblStatusAktuell.Update();
                    Txt01 = "";
                    // A failed lookup for one number is swallowed here so the loop goes on with
                    // the next number instead of aborting.
                    try {
                        Txt01 = TexteNccad.GetInstance().GetString("Texte", i.ToString(), "GB");
                        if (Txt01.Length > 0) {
                            TexteEnglisch8[i] = Txt01;
                            AnzahlTexte++;
                            MaxNr = i;
                        }
                    } catch (Exception) {
                    }
                    prbStatus.PerformStep();
                }
            } catch (Exception excep) {
                MessageBox.Show(excep.Message);
            }
            doBreak = false;
            this.Cursor = System.Windows.Forms.Cursors.Default;
            System.Console.Beep();
        }
        #endregion Kernfunktionen

        #region Vergleichsfunktionen
        /// <summary>
        /// Only sets the flag; the running loop sees it on its next DoEvents pass and stops.
        /// </summary>
        private void btnBreak_Click(object sender, EventArgs e) {
            doBreak = true;
        }

        private void lblCheckText_Click(object sender, EventArgs e) {
            this.Cursor = Cursors.WaitCursor;
            lblStatus.Text = "Schreibe BugPrint";
            lblStatus.Update();
            doBreak = false;
            int AnzahlBugs = Math.Min(MaxAnzTexte, MaxAnzTextePruef);
            prbStatus.Value = 1;
            prbStatus.Minimum = 1;
            prbStatus.Maximum = AnzahlBugs;
            for (int i = 0; i < AnzahlBugs; i++) {
                try {
                    Application.DoEvents();
                    if (doBreak) {
                        doBreak = false;
                        break;
                    }
                    lblStatusAktuell.Text = "Nummer: " + i.ToString() + " von " + AnzahlBugs.ToString();
                    lblStatusAktuell.Update();
                } catch (Exception excep) {
                    MessageBox.Show(excep.Message);
                }
                prbStatus.PerformStep();
            }
            doBreak = false;
            this.Cursor = System.Windows.Forms.Cursors.Default;
            System.Console.Beep();
        }

        /// <summary>
        /// Visits numbers 0 to 9999 and writes an XML entry per number: when both English arrays
        /// hold a text and they match ignoring case, the entry includes Finnish; when they differ,
        /// or only TexteEnglisch8 has a text, it is written without Finnish; when TexteEnglisch8 is
        /// null nothing is written.
        /// </summary>
        public void VergleicheTexteFinEng() {
            this.Cursor = Cursors.WaitCursor;
            lblStatus.Text = "Vergleiche Texte";
            lblStatus.Update();
            doBreak = false;

            int AnzahlDif = Math.Min(MaxAnzTexte, MaxAnzTextePruef);
            prbStatus.Value = 1;
            prbStatus.Minimum = 1;
            prbStatus.Maximum = AnzahlDif;
            for (int i = 0; i < AnzahlDif; i++) {
                try {
                    Application.DoEvents();
                    if (doBreak) {
                        doBreak = false;
                        break;
                    }
                    lblStatusAktuell.Text = "Nummer: " + i.ToString() + " von " + AnzahlDif.ToString();
                    lblStatusAktuell.Update();

                    if (TexteEnglisch7[i] != null && TexteEnglisch8[i] != null) {
                        // Comparison is on lowercased copies, so for example OK and ok count as
                        // equal and number 5 with these texts would be written with Finnish.
                        if (TexteEnglisch7[i].ToLower().Equals(TexteEnglisch8[i].ToLower())) {
                            SchreibeEntwTexte(i, true);
                        } else {
                            SchreibeEntwTexte(i, false);
                        }
                    } else {
                        if (TexteEnglisch8[i] != null) {
                            SchreibeEntwTexte(i, false);
                        }
                    }
                } catch (Exception excep) {
                    MessageBox.Show(excep.Message);
                }
                prbStatus.PerformStep();
            }
            doBreak = false;
            this.Cursor = System.Windows.Forms.Cursors.Default;
            System.Console.Beep();
        }
        #endregion Vergleichsfunktionen

        #region XmlTextFunktionen
        public void SchreibeXmlTexte(int txtNr) {
            SchreibeEntwTexte(txtNr, true);
        }

        /// <summary>
        /// Converts the number to its string key and delegates, so numeric and named entries share
        /// one writing path.
        /// </summary>
        public void SchreibeEntwTexte(int txtNr, bool mitFinnisch) {
            SchreibeEntwTexte(txtNr.ToString(), mitFinnisch);
        }

        /// <summary>
        /// Looks up the D, GB and F texts for the key from the TexteNccad singleton, passes each
        /// through XMLCheck and appends one entry to TexteNccadNeu.xml in the target folder.
        /// </summary>
        public void SchreibeEntwTexte(string bezeichner, bool mitFinnisch) {
            string textDeutsch = "";
            string textEnglisch = "";
            string textFranzoesisch = "";
            string textFinnisch = "";
            int TextNummer = 0;
            try {
                // A non-numeric key such as WH3 fails conversion and leaves TextNummer at 0, so
                // the entry is written under number 0 and any Finnish text comes from slot 0.
                TextNummer = Convert.ToInt32 (bezeichner);
            } catch (Exception) {
            }

            string XmlPfad = Path.Combine(ZielPfad, "TexteNccadNeu.xml");
            textDeutsch = Sprache_nccad.TexteNccad.GetInstance().GetString("Texte", bezeichner, "D");
            textDeutsch = MyTextDatei.XMLCheck (textDeutsch);
            textEnglisch = Sprache_nccad.TexteNccad.GetInstance().GetString("Texte", bezeichner, "GB");
            textEnglisch = MyTextDatei.XMLCheck (textEnglisch);
            textFranzoesisch = Sprache_nccad.TexteNccad.GetInstance().GetString("Texte", bezeichner, "F");
            textFranzoesisch = MyTextDatei.XMLCheck(textFranzoesisch);
            if (mitFinnisch) {
                // The Finnish text is taken from the IN-FIN-7 array only when requested and
                // present; otherwise an empty string is passed.
                if (TexteFinnisch7[TextNummer] != null) {
                    textFinnisch = TexteFinnisch7[TextNummer]; 
                    textFinnisch = MyTextDatei.XMLCheck (textFinnisch);
                }
            }
            MyTextDatei.SchreibeXmlEintragDEFFin(XmlPfad, TextNummer.ToString(), textDeutsch, textEnglisch, textFranzoesisch, textFinnisch, mitFinnisch);
        }

        /// <summary>
        /// The file and its folder are created first if missing; the empty file's stream is closed
        /// at once so the later writes can open it.
        /// </summary>
        private void btnCheckText_Click(object sender, EventArgs e) {
            string XmlPfad = Path.Combine(ZielPfad, "TexteNccadNeu.xml"); 
            if (!Directory.Exists(Path.GetDirectoryName(XmlPfad))) {
                Directory.CreateDirectory(Path.GetDirectoryName(XmlPfad));
            }
            if (!File.Exists(XmlPfad)) {
                FileInfo checkFile = new FileInfo(XmlPfad);
                FileStream stream = checkFile.Create();
                stream.Close();
            }
            // Order matters: the header must come before all entries and the closing part after
            // them, with the compared numbered entries written before the WH and HHS entries.
            MyTextDatei.SchreibeXmlHeader(XmlPfad);
            // Uses TexteEnglisch7 and TexteEnglisch8, so IN-ENG-7, IN-ENG-8 and IN-FIN-7 need to
            // have run beforehand for numbered entries and Finnish texts to appear.
            VergleicheTexteFinEng();
            SchreibeAlleEntwTexte();
            MyTextDatei.SchreibeXmlSchluss(XmlPfad);
        }

        /// <summary>
        /// For each i from 0 to 9999 tries the keys WH plus i and HHS plus i, for example WH3 and
        /// HHS3 at i equal to 3, and writes an entry without Finnish for each key whose lookup and
        /// write succeed.
        /// </summary>
        private void SchreibeAlleEntwTexte() {
            string textDeutsch = "";
            string textEnglisch = "";
            string textFranzoesisch = "";
            string textFinnisch = "";
            string XmlPfad = Path.Combine(ZielPfad, "TexteNccadNeu.xml");

            this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
            lblStatus.Text = "Schreibe Entwickler-Texte";
            lblStatus.Update();
            doBreak = false;

            int AnzahlEntw = Math.Min(MaxAnzTexte, MaxAnzTextePruef);
            prbStatus.Value = 1;
            prbStatus.Minimum = 1;
            prbStatus.Maximum = AnzahlEntw;
            for (int i = 0; i < AnzahlEntw; i++) {
                Application.DoEvents();
                if (doBreak) {
                    doBreak = false;
                    break;
                }
                lblStatusAktuell.Text = "Nummer: " + i.ToString() + " von " + AnzahlEntw.ToString();
                lblStatusAktuell.Update();
                try {
                    textDeutsch = Sprache_nccad.TexteNccad.GetInstance().GetString("Texte", "WH" + i.ToString(), "D");
                    textDeutsch = MyTextDatei.XMLCheck(textDeutsch);
                    textEnglisch = Sprache_nccad.TexteNccad.GetInstance().GetString("Texte", "WH" + i.ToString(), "GB");
                    textEnglisch = MyTextDatei.XMLCheck(textEnglisch);
                    textFranzoesisch = Sprache_nccad.TexteNccad.GetInstance().GetString("Texte", "WH" + i.ToString(), "F");
                    textFranzoesisch = MyTextDatei.XMLCheck(textFranzoesisch);
                    MyTextDatei.SchreibeXmlEintragDEFFin(XmlPfad, "WH" + i.ToString(), textDeutsch, textEnglisch, textFranzoesisch, textFinnisch, false);
                } catch {
                }
                try {
                    textDeutsch = Sprache_nccad.TexteNccad.GetInstance().GetString("Texte", "HHS" + i.ToString(), "D");
                    textDeutsch = MyTextDatei.XMLCheck(textDeutsch);
                    textEnglisch = Sprache_nccad.TexteNccad.GetInstance().GetString("Texte", "HHS" + i.ToString(), "GB");
                    textEnglisch = MyTextDatei.XMLCheck(textEnglisch);
                    textFranzoesisch = Sprache_nccad.TexteNccad.GetInstance().GetString("Texte", "HHS" + i.ToString(), "F");
                    textFranzoesisch = MyTextDatei.XMLCheck(textFranzoesisch);
                    MyTextDatei.SchreibeXmlEintragDEFFin(XmlPfad, "HHS" + i.ToString(), textDeutsch, textEnglisch, textFranzoesisch, textFinnisch, false);
                } catch {                    
                }
                prbStatus.PerformStep();
            }
            doBreak = false;
            this.Cursor = System.Windows.Forms.Cursors.Default;
            System.Console.Beep();
        }
        #endregion XmlTextFunktionen

        #region AlteNeueTexteVergleich
        /// <summary>
        /// For each number reads the text through TexteNccad.GetText and TexteNccad.GetPrivateText,
        /// with the language value set to D before each pair of reads.
        /// </summary>
        public void VergleicheTexteAltMitNeu() {
            string textDeutsch = "";
            string textEnglisch = "";
            string textFranzoesisch = "";
            string textFinnisch = "";

            string textDeutschNEU = "";
            string textEnglischNEU = "";
            string textFranzoesischNEU = "";
            string textFinnischNEU = "";

            this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
            lblStatus.Text = "Vergleiche Texte Alt <> Neu";
            lblStatus.Update();
            doBreak = false;

            int AnzahlEntw = Math.Min(MaxAnzTexte, MaxAnzTextePruef);
            prbStatus.Value = 1;
            prbStatus.Minimum = 1;
            prbStatus.Maximum = AnzahlEntw;
            for (int i = 0; i < AnzahlEntw; i++) {
                Application.DoEvents();
                if (doBreak) {
                    doBreak = false;
                    break;
                }
                lblStatusAktuell.Text = "Nummer: " + i.ToString() + " von " + AnzahlEntw.ToString();
                lblStatusAktuell.Update();

                DAT.A.Sprache = "D";
                // A failed read keeps the string from the previous iteration, or the initial empty
                // string on the first pass.
                try {
                    textDeutsch = TexteNccad.GetText(i);
                } catch {
                }
                try {
                    textDeutschNEU = Sprache_nccad.TexteNccad.GetPrivateText(i.ToString());
                } catch {
                }
                if (textDeutsch.Equals(textDeutschNEU)) {
                } else {
                }

                prbStatus.PerformStep();
            }
            doBreak = false;
            this.Cursor = System.Windows.Forms.Cursors.Default;
            System.Console.Beep();
        }

        /// <summary>
        /// Runs the old-versus-new comparison over all numbers on the UI thread; it can be stopped
        /// with BREAK.
        /// </summary>
        private void btnVergleich_Click(object sender, EventArgs e) {
            VergleicheTexteAltMitNeu();
        }
        #endregion AlteNeueTexteVergleich
    }
}
