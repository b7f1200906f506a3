/*
 * Collects engraving text, its placement (two positions, center, angle, height and width) and an
 * optional numbering sequence in a Windows Forms dialog, reading and writing its settings through
 * the _o_ini store. On load, gravurtextvar fills the controls from ini keys. The rich text box
 * then gets the stored command text, and CheckTextSize scans that text for numbers and takes
 * values below 3 over as the text height. The toolbar handlers edit or align only while the rich
 * text box is the active control. On closing, unless bial is set, the form normalizes the entered
 * values and writes them back to the keys gravurtextvar reads. It then evaluates the sequence
 * settings, reloads the page when they changed, and hands the semicolon-separated text to
 * setDIKCommand on a worker thread.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using NccadCmd;

namespace nccad
{
    /// <summary>
    /// Zusammenfassung für frmGravurtext.
    /// </summary>
    public partial class frmGravurtext : System.Windows.Forms.Form
    {
        /// <summary>
        /// One-shot switch: when true, FormClosing skips all saving and resets it to false, so it
        /// must be set again before each close that should discard input.
        /// </summary>
        public bool bial = false;
        #region dialog fields
        public System.Windows.Forms.SplitContainer Splitter;
        private System.Windows.Forms.GroupBox gbxText;
        private System.Windows.Forms.FontDialog fontDialog1;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.Label lblUnit;
        private System.Windows.Forms.ToolStripButton tosbtnSucheErsetzen;
        private System.Windows.Forms.ToolStripButton tosbtnAusschneiden;
        private System.Windows.Forms.ToolStripButton tosbtnKopieren;
        private System.Windows.Forms.ToolStripButton tosbtnEinfuegen;
        private System.Windows.Forms.ToolStripButton tosbtnRueckgaengig;
        private System.Windows.Forms.ToolStripButton tosbtnLoeschen;
        private System.Windows.Forms.ToolStripButton tosbtnFont;
        private System.Windows.Forms.ToolStripButton tosbtnFett;
        private System.Windows.Forms.ToolStripButton tosbtnKursiv;
        private System.Windows.Forms.ToolStripButton tosbtnLinksbuendig;
        private System.Windows.Forms.ToolStripButton tosbtnZentrieren;
        private System.Windows.Forms.ToolStripButton tosbtnRechtsbuendig;
        private System.Windows.Forms.ToolStripButton tosbtnKopfbuendig;
        private System.Windows.Forms.ToolStripButton tosbtnVertZentrieren;
        private System.Windows.Forms.ToolStripButton tosbtnFussbuendig;

        private System.Windows.Forms.RichTextBox rtbTTFont;
        private ToolTip toolTip1;
        private System.Windows.Forms.GroupBox gboZuordnung;
        private System.Windows.Forms.Label label46;
        private System.Windows.Forms.Label label45;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.GroupBox gbxEinstellungen;
        private System.Windows.Forms.Label lblSize;
        private System.Windows.Forms.Label lblFont;
        private System.Windows.Forms.TextBox txtMittelpunkt;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.RadioButton rbtnBezugspunkt5;
        private System.Windows.Forms.RadioButton rbtnBezugspunkt4;
        private System.Windows.Forms.RadioButton rbtnBezugspunkt3;
        private System.Windows.Forms.RadioButton rbtnBezugspunkt1;
        private System.Windows.Forms.Label lblUnitPos1;
        private System.Windows.Forms.TextBox txtPosition1;
        private System.Windows.Forms.Label lblPos1;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox txtWinkel;
        private System.Windows.Forms.Label lblWinkel;
        private System.Windows.Forms.TextBox txtPosition2;
        private System.Windows.Forms.Label lblPos2;
        private System.Windows.Forms.Label lblUnitPos2;
        private System.Windows.Forms.PictureBox picHilfe;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Label lblSizemm;
        private System.Windows.Forms.Label lblUnit2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox txtLaengeBreite;
        private System.Windows.Forms.TextBox txtZeichnungsteilName;
        private System.Windows.Forms.ComboBox cboGruppenauswahl;


        private System.Windows.Forms.GroupBox gbxZaehler;
        private System.Windows.Forms.Button btnHelpZahlenfolge;
        private System.Windows.Forms.CheckBox cbxZahlenfolgeAktiv;
        private System.Windows.Forms.Label lblZaehlerstand;
        private System.Windows.Forms.TextBox tbxZaehlerstand;
        private System.Windows.Forms.Label lblSchrittweite;
        private System.Windows.Forms.TextBox tbxSchrittweite;
        private System.Windows.Forms.TextBox tbxStartzahl;
        private System.Windows.Forms.Label lblStartzahl;
        private System.Windows.Forms.CheckBox cbxProjektEditieren;
        private System.Windows.Forms.GroupBox gbxProjekt;
        private System.Windows.Forms.RadioButton rbtnFortfuehren;
        private System.Windows.Forms.GroupBox gbxFortfuehren;
        private System.Windows.Forms.RadioButton rbtnErsatz;
        private System.Windows.Forms.Label lblZahlSondergravur;
        private System.Windows.Forms.Label lblFolgezahl;
        private System.Windows.Forms.TextBox tbxtSonderzahl;
        private System.Windows.Forms.TextBox tbxFolgezahl;
        private System.Windows.Forms.TextBox tbxLetztGraviert;
        private System.Windows.Forms.Label lblLetztGgraviert;
        private System.Windows.Forms.TextBox tbxFolgeNumSim;
        private System.Windows.Forms.TextBox tbxLetzteNumSim;
        private System.Windows.Forms.RadioButton rbtnBezugspunkt2;
        #endregion

        #region property fields

        public char[] Font;
        /// <summary>
        /// Text height, read from the ini in gravurtextvar or taken over from a number in the text
        /// by CheckTextSize; 0.2 is used when nothing usable is stored.
        /// </summary>
        public double DXFHoehe = 0;
        /// <summary>
        /// Text width, mostly derived as height times 0.666666, e.g. height 0.3 gives 0.1999998;
        /// only gravurtextvar may parse a separate width from the ini.
        /// </summary>
        public double DXFBreite = 0;
        public double startwinkel = 0;
        /// <summary>
        /// Step width: a nonzero value set before the form loads switches the sequence on, and
        /// FormClosing stores any step other than 1 here.
        /// </summary>
        private double _abstand = 0;
        /// <summary>
        /// Chosen reference point 1 to 4, set on OK in FormClosing and written as the sequence
        /// position.
        /// </summary>
        private double _pole = 0;
        /// <summary>
        /// Counter limit: the counter value when a project is edited, or the start number when the
        /// last used number is "*".
        /// </summary>
        private double _begrenzungab = 0;
        private double _abstand_wert = 0;
        /// <summary>
        /// Starts at 1; any other value at closing counts as a sequence change and forces the page
        /// reload.
        /// </summary>
        private double _7s7_faktor = 1;

        #endregion

        #region var fields

        /// <summary>
        /// Becomes true on the first Activated event, so the focus is moved to the first position
        /// box only once.
        /// </summary>
        public bool start = false;
        public string laengeBreite;
        public string hvbreite;
        public string laenge_breite;
        public string dlongOfChars;
        public string seqNumber;
        public string seqStep;
        /// <summary>
        /// Next sequence number as parsed at load in the "p" and "c" project states; FormClosing
        /// compares it with the next-number box to detect a change.
        /// </summary>
        public int plHelp;
        public string fileNameDXF;
        public string lettertype;
        public char[] signet;
        public string linetype;
        public string buttonStatusSeqActive;
        public string buttonStatusSeqContinue;
        public string buttonStatusSeqReplace;
        /// <summary>
        /// Compared at closing with the special-number box; the 5S01 and 5S02 paths refill it from
        /// two ini keys joined by a semicolon.
        /// </summary>
        public string replaceWithNumber;
        /// <summary>
        /// Holds "*" in continue mode, a number as text, or the content of a box; "*" at closing
        /// makes the start number the counter limit.
        /// </summary>
        public string lastUsedNum;
        /// <summary>
        /// Snapshot of the project-edit checkbox taken at load as "True" or "False", compared with
        /// the checkbox at closing.
        /// </summary>
        public string buttonStatusProjectEdit;
        /// <summary>
        /// Shown in the group combo box on load, so it has to be assigned before the form loads.
        /// </summary>
        public string standardGroup;
        /// <summary>
        /// Reentrancy guard for CheckTextSize: writing SelectedText there raises TextChanged, whose
        /// handler would call CheckTextSize again.
        /// </summary>
        private bool _pruefeTextgroesse = false;

        #endregion

        #region init

        /// <summary>
        /// Fills the placement and sequence controls from the ini and copies some values into
        /// further keys. A single space returned by WertLesen counts as "not set". The Load handler
        /// calls this before the rich text box gets its text, so DXFHoehe is already loaded when
        /// CheckTextSize first runs.
        /// </summary>
        public void gravurtextvar()
        {

            // When the dimensions key is unset, only the first position box gets a fixed value.
            // Otherwise the stored position is shown and copied into the DIK keys with X and Y
            // suffixes, the same keys FormClosing writes.
            if (_o_ini.WertLesen(Konstanten.c_DIKText) == " ")
            {
                this.txtPosition1.Text = "0" + ", " + "0";
                this.txtPosition1.Text = "1" + ", " + "1";
            }
            else
            {
                this.txtPosition1.Text = _o_ini.WertLesen(Konstanten.c_IniSgPos1X) + ", " +
                                         _o_ini.WertLesen(Konstanten.c_IniSgPos1Y);
                this.laengeBreite = _o_ini.WertLesen(Konstanten.c_DIKText);
                _o_ini.SetzeIniWert((this.laengeBreite.ToString()), Konstanten.c_DIKText);
                _o_ini.SetzeIniWert(_o_ini.WertLesen(Konstanten.c_IniSgPos1X), Konstanten.c_DIKText + "X");
                _o_ini.SetzeIniWert(_o_ini.WertLesen(Konstanten.c_IniSgPos1Y), Konstanten.c_DIKText + "Y");
            }
            // Dimensions are stored as "height,width". Example: "0.3, " splits into "0.3" and " ",
            // so the height is 0.3 and the width stays 0.3 × 0.666666. "0.3,0.25" sets the width
            // to 0.25. Anything other than exactly two parts falls back to 0.2 and two-thirds of
            // it.
            string[] dik = _o_ini.WertLesen(Konstanten.c_DIKText).Split(',');
            if (dik.Length == 2)
            {
                if (dik[0] == " ")
                    dik[0] = "0.2";
                DXFHoehe = _o_cad.ParseToDouble(dik[0]);
                this.txtLaengeBreite.Text = dik[0] + "," + dik[1];
                DXFBreite = DXFHoehe * 0.666666;
                if (dik[1] != " ")
                    this.DXFBreite = _o_cad.ParseToDouble(dik[1]);
            }
            else
            {
                DXFHoehe = 0.2;
                DXFBreite = 0.2 * 0.666666;
            }

            // An unset angle is set to 0 in the text box and in both angle keys; a stored angle is
            // shown and copied into the working angle key.
            if (_o_ini.WertLesen(Konstanten.c_IniWinkelGravurText) == " ")
            {
                _o_ini.SetzeIniWert("0", Konstanten.c_IniSgWin);
                this.txtWinkel.Text = "0";
                _o_ini.SetzeIniWert(txtWinkel.Text, Konstanten.c_IniWinkelGravurText);
                this.txtWinkel.Text = "0";
            }
            else
            {
                this.txtWinkel.Text = _o_ini.WertLesen(Konstanten.c_IniWinkelGravurText);
                _o_ini.SetzeIniWert((txtWinkel.Text), Konstanten.c_IniSgWin);
            }

            // The center is stored as "x, y". A stored value is split at the comma into the X and
            // Y keys, so it must contain a comma, or the access to index 1 throws.
            if (_o_ini.WertLesen(Konstanten.c_IniMittelGravurText) == " ")
            {
                _o_ini.SetzeIniWert("0", Konstanten.c_IniSgMittelX);
                _o_ini.SetzeIniWert("0", Konstanten.c_IniSgMittelY);
                this.txtMittelpunkt.Text = "0" + ", " + "0";
                _o_ini.SetzeIniWert((this.txtMittelpunkt.Text), Konstanten.c_IniMittelGravurText);
            }
            else
            {
                this.txtMittelpunkt.Text = _o_ini.WertLesen(Konstanten.c_IniMittelGravurText);
                _o_ini.SetzeIniWert(this.txtMittelpunkt.Text.Split(',')[0].Trim(), Konstanten.c_IniSgMittelX);
                _o_ini.SetzeIniWert(this.txtMittelpunkt.Text.Split(',')[1].Trim(), Konstanten.c_IniSgMittelY);
            }

            // The key is expected to hold "True" or "False"; any other value is rewritten as
            // "False" in the default case below.
            buttonStatusSeqActive = _o_ini.WertLesen(Konstanten.c_IniZahlenfolgeAktiv);

            switch (buttonStatusSeqActive)
            {
                // Sequence off: all sequence options are unchecked and disabled, and reference
                // point 1 stays checked as the default.
                case "False":
                    rbtnFortfuehren.Checked = false;
                    rbtnFortfuehren.Enabled = false;

                    rbtnErsatz.Checked = false;
                    rbtnErsatz.Enabled = false;

                    rbtnBezugspunkt1.Checked = true;
                    rbtnBezugspunkt1.Enabled = false;

                    rbtnBezugspunkt2.Checked = false;
                    rbtnBezugspunkt2.Enabled = false;

                    rbtnBezugspunkt3.Checked = false;
                    rbtnBezugspunkt3.Enabled = false;

                    rbtnBezugspunkt4.Checked = false;
                    rbtnBezugspunkt4.Enabled = false;

                    cbxProjektEditieren.Checked = false;
                    cbxProjektEditieren.Text = "Editieren";
                    cbxProjektEditieren.Enabled = false;

                    gbxFortfuehren.Enabled = false;
                    gbxProjekt.Enabled = false;

                    cbxZahlenfolgeAktiv.Checked = false;

                    break;

                // Sequence on: the next three switches restore the project state, the
                // continue/replace option and the reference point.
                case "True":
                    cbxZahlenfolgeAktiv.Checked = true;
                    gbxProjekt.Enabled = true;
                    gbxFortfuehren.Enabled = true;
                    cbxProjektEditieren.Enabled = true;

                    // "p" shows the next number from the FFS key with 0 as the last engraved
                    // number. "c" means a project is being edited: the checkbox reads "Stop" and
                    // the boxes show the current counter and FFS − 1, e.g. FFS 12 gives 11.
                    // int.Parse throws if FFS is not an integer.
                    switch (_o_ini.WertLesen(Konstanten.c_IniZahlenfolgeFFSAktuell))
                    {
                        case "p":
                            cbxProjektEditieren.Checked = false;
                            cbxProjektEditieren.Text = "Editieren";

                            tbxFolgeNumSim.Text = _o_ini.WertLesen(Konstanten.c_IniZahlenfolgeFFS);
                            tbxLetzteNumSim.Text = "0";
                            this.plHelp = _o_cad.ParseToInt(this.tbxFolgeNumSim.Text);

                            tbxFolgezahl.Text = _o_ini.WertLesen(Konstanten.c_IniZahlenfolgeFFS);
                            tbxLetztGraviert.Text = "0";

                            break;

                        case "c":
                            cbxProjektEditieren.Checked = true;
                            cbxProjektEditieren.Text = "Stop";

                            tbxFolgeNumSim.Text = _o_ini.WertLesen(Konstanten.c_IniZahlenfolgeZAktuell);
                            tbxLetzteNumSim.Text = Convert.ToString(int.Parse(_o_ini.WertLesen(Konstanten.c_IniZahlenfolgeFFS)) - 1);
                            this.plHelp = _o_cad.ParseToInt(this.tbxFolgeNumSim.Text);

                            tbxFolgezahl.Text = _o_ini.WertLesen(Konstanten.c_IniZahlenfolgeZAktuell);
                            tbxLetztGraviert.Text = Convert.ToString(int.Parse(_o_ini.WertLesen(Konstanten.c_IniZahlenfolgeFFS)) - 1);

                            this.tbxStartzahl.Text = _o_ini.WertLesen(Konstanten.c_IniZahlenfolgeStart);
                            this.tbxSchrittweite.Text = _o_ini.WertLesen(Konstanten.c_IniZahlenfolgeSchritt);
                            this.tbxZaehlerstand.Text = _o_ini.WertLesen(Konstanten.c_IniZahlenfolgeZAktuell);

                            break;

                        // Any other state is shown like "p", but sets lastUsedNum to "0" and
                        // leaves plHelp untouched.
                        default:
                            cbxProjektEditieren.Checked = false;
                            cbxProjektEditieren.Text = "Editieren";

                            tbxFolgeNumSim.Text = _o_ini.WertLesen(Konstanten.c_IniZahlenfolgeFFS);
                            tbxLetzteNumSim.Text = "0";
                            this.lastUsedNum = "0";

                            tbxFolgezahl.Text = _o_ini.WertLesen(Konstanten.c_IniZahlenfolgeFFS);
                            tbxLetztGraviert.Text = "0";

                            break;
                    }

                    // "F" selects continue and puts "*" into the special-number box. "E" selects
                    // replace and sets lastUsedNum to FFS − 1. Other values are treated as "F".
                    // Only the selected option stays enabled.
                    switch (_o_ini.WertLesen(Konstanten.c_IniZahlenfolgeOption))
                    {
                        case "F":
                            rbtnFortfuehren.Checked = true;
                            rbtnFortfuehren.Enabled = true;

                            rbtnErsatz.Checked = false;
                            rbtnErsatz.Enabled = false;
                            this.tbxtSonderzahl.Text = "*";
                            this.lastUsedNum = "*";
                            break;

                        case "E":
                            rbtnFortfuehren.Checked = false;
                            rbtnFortfuehren.Enabled = false;

                            rbtnErsatz.Checked = true;
                            rbtnErsatz.Enabled = true;
                            this.lastUsedNum = Convert.ToString(int.Parse(_o_ini.WertLesen(Konstanten.c_IniZahlenfolgeFFS)) - 1);

                            break;

                        default:
                            rbtnFortfuehren.Checked = true;
                            rbtnFortfuehren.Enabled = true;

                            rbtnErsatz.Checked = false;
                            rbtnErsatz.Enabled = false;
                            this.tbxtSonderzahl.Text = "*";
                            this.lastUsedNum = "*";
                            break;
                    }

                    // A stored reference point "1" to "4" checks and enables the matching radio
                    // button; any other value falls back to point 1.
                    switch (_o_ini.WertLesen(Konstanten.c_IniZahlenfolgePosition))
                    {
                        case "1":
                            rbtnBezugspunkt1.Checked = true;
                            rbtnBezugspunkt1.Enabled = true;
                            rbtnBezugspunkt2.Checked = false;
                            rbtnBezugspunkt3.Checked = false;
                            rbtnBezugspunkt4.Checked = false;

                            break;

                        case "2":
                            rbtnBezugspunkt2.Checked = true;
                            rbtnBezugspunkt2.Enabled = true;
                            rbtnBezugspunkt1.Checked = false;
                            rbtnBezugspunkt3.Checked = false;
                            rbtnBezugspunkt4.Checked = false;

                            break;

                        case "3":
                            rbtnBezugspunkt3.Checked = true;
                            rbtnBezugspunkt3.Enabled = true;
                            rbtnBezugspunkt1.Checked = false;
                            rbtnBezugspunkt2.Checked = false;
                            rbtnBezugspunkt4.Checked = false;

                            break;

                        case "4":
                            rbtnBezugspunkt4.Checked = true;
                            rbtnBezugspunkt4.Enabled = true;
                            rbtnBezugspunkt1.Checked = false;
                            rbtnBezugspunkt2.Checked = false;
                            rbtnBezugspunkt3.Checked = false;

                            break;

                        default:
                            rbtnBezugspunkt1.Checked = true;
                            rbtnBezugspunkt1.Enabled = true;
                            rbtnBezugspunkt2.Checked = false;
                            rbtnBezugspunkt3.Checked = false;
                            rbtnBezugspunkt4.Checked = false;

                            break;
                    }

                    break;

                // Unknown state: the key is rewritten as "False" and the sequence controls are
                // disabled. Check states are left as they are, except for the sequence checkbox.
                default:
                    this.buttonStatusSeqActive = "False";
                    _o_ini.SetzeIniWert("False", Konstanten.c_IniZahlenfolgeAktiv);

                    rbtnFortfuehren.Enabled = false;
                    rbtnErsatz.Enabled = false;

                    rbtnBezugspunkt1.Enabled = false;
                    rbtnBezugspunkt2.Enabled = false;
                    rbtnBezugspunkt3.Enabled = false;
                    rbtnBezugspunkt4.Enabled = false;

                    cbxProjektEditieren.Enabled = false;

                    gbxFortfuehren.Enabled = false;
                    gbxProjekt.Enabled = false;

                    cbxZahlenfolgeAktiv.Checked = false;

                    break;
            }
            // With a step width below 2, every reference point except the checked one is disabled,
            // so the point cannot be changed. The step box must hold an integer here, otherwise
            // int.Parse throws.
            if (int.Parse(this.tbxSchrittweite.Text) < 2)
            {
                if (this.rbtnBezugspunkt1.Checked == true)
                {
                    this.rbtnBezugspunkt2.Enabled = false;
                    this.rbtnBezugspunkt3.Enabled = false;
                    this.rbtnBezugspunkt4.Enabled = false;
                }
                else if (this.rbtnBezugspunkt2.Checked == true)
                {
                    this.rbtnBezugspunkt1.Enabled = false;
                    this.rbtnBezugspunkt3.Enabled = false;
                    this.rbtnBezugspunkt4.Enabled = false;
                }
                else if (this.rbtnBezugspunkt3.Checked == true)
                {
                    this.rbtnBezugspunkt1.Enabled = false;
                    this.rbtnBezugspunkt2.Enabled = false;
                    this.rbtnBezugspunkt4.Enabled = false;
                }
                else if (this.rbtnBezugspunkt4.Checked == true)
                {
                    this.rbtnBezugspunkt1.Enabled = false;
                    this.rbtnBezugspunkt2.Enabled = false;
                    this.rbtnBezugspunkt3.Enabled = false;
                }
            }

            // A step width passed in through abstand switches the sequence checkbox on and
            // replaces the step box text, e.g. abstand 5 shows "5". This runs after the lock
            // above, which therefore still used the previous step text.
            if (this._abstand != 0)
            {
                this.cbxZahlenfolgeAktiv.Checked = true;               // Wenn Anleitung 7s7
                this.tbxSchrittweite.Text = abstand.ToString();
            }
        }

        #endregion

        #region gui

        /// <summary>
        /// change scale of font size
        /// </summary>
        private void CheckTextSize()
        {
            // Returns at once while its own replacement is being written, because that write
            // raises TextChanged, whose handler calls this method again.
            if (_pruefeTextgroesse)
                return;
            // size is the current height times 3, the same factor rtbTTFont_Click shows; e.g.
            // height 0.2 gives 0.6.
            double size = DXFHoehe * 3;        // mm height to font size

            // Matches an integer, optionally followed by one '/', ',' or '.' and more digits, such
            // as "12", "1,5", "3/4" or "7.".
            System.Text.RegularExpressions.Regex tregex = new System.Text.RegularExpressions.Regex(
                @"(\d+[\/\,\.]?\d*)");

            if (tregex.IsMatch(rtbTTFont.Text))
            {
                // Each match in turn is selected and colored IndianRed before its value is
                // examined.
                rtbTTFont.Select(0, rtbTTFont.Text.Length);
                System.Text.RegularExpressions.Match tmat = tregex.Match(rtbTTFont.Text);

                while (tmat.Success)
                {
                    string tm = tmat.Value;
                    // len is the start index of the match in the text as it was when the matching
                    // started.
                    int len = tmat.Index;
                    rtbTTFont.Select(len, tm.Length);
                    // Separators are unified to '.', so "1,256" and "1/256" both become "1.256"
                    // before parsing.
                    tm = tm.Replace('/', '.');
                    tm = tm.Replace(',', '.');
                    while (tm.IndexOf('.') != tm.LastIndexOf('.'))
                        tm = tm.Remove(tm.LastIndexOf('.'));
                    rtbTTFont.SelectionColor = Color.IndianRed;

                    // A parse error or a failed write for one match is swallowed, and the loop
                    // goes on with the next match.
                    try
                    {
                        // Only values below 3 that differ from size are taken over. Example:
                        // "1,256" rounds to 1.26, replaces the match text with d.ToString() in the
                        // current culture, and sets the height to 1.26 and the width to about
                        // 0.84. A value of 3 or more stays colored and unchanged.
                        double d = _o_cad.ParseToDouble(tm);
                        d = Math.Round(d, 2);
                        if (d != size && d < 3)
                        {
                            // The guard is set only around the write and cleared in finally, so an
                            // exception from the write cannot leave the check switched off.
                            _pruefeTextgroesse = true;
                            try { rtbTTFont.SelectedText = d.ToString(); }
                            finally { _pruefeTextgroesse = false; }
                            rtbTTFont.SelectionColor = Color.Black;
                            DXFHoehe = d;
                            DXFBreite = d * 0.666666;
                        }
                    }
                    catch (Exception) { };

                    // NextMatch continues on the string captured when matching started, not on the
                    // text after any replacements.
                    tmat = tmat.NextMatch();
                    if (tmat.Success == false)
                        break;
                }
            }
        }




        #region toolstrip

        /// <summary>
        /// cut
        /// </summary>
        private void tosbtnAusschneiden_MouseDown(object sender, MouseEventArgs e)
        {
            // Cut, copy, paste, delete and undo act only while the rich text box is the form's
            // active control; otherwise the click only reassigns ActiveControl.
            this.Cursor = _o_global.ow.tmpCursor;
            if (this.ActiveControl == rtbTTFont)
            {
                // The selected text is placed on the clipboard before Cut removes it.
                Clipboard.SetDataObject(rtbTTFont.SelectedText);
                rtbTTFont.Cut();
            }
            this.Cursor = Cursors.Default;
            // The as-cast yields null for a sender that is not a Control.
            ActiveControl = sender as Control;
        }

        /// <summary>
        /// delete
        /// </summary>
        private void tosbtnLoeschen_MouseDown(object sender, MouseEventArgs e)
        {
            if (this.ActiveControl == rtbTTFont)
            {
                // Assigning an empty string removes the selection without touching the clipboard.
                rtbTTFont.SelectedText = "";
            }
            ActiveControl = sender as Control;
        }

        /// <summary>
        /// undo
        /// </summary>
        private void tosbtnRueckgaengig_MouseDown(object sender, MouseEventArgs e)
        {
            if (this.ActiveControl == rtbTTFont)
            {
                // Undo reverts the box's last recorded edit, and the resulting text change runs
                // CheckTextSize again.
                rtbTTFont.Undo();
            }
            ActiveControl = sender as Control;
        }

        /// <summary>
        /// copy
        /// </summary>
        private void tosbtnKopieren_MouseDown(object sender, MouseEventArgs e)
        {
            // The magnifier cursor is loaded from the resource folder on every press, and the
            // default cursor is restored afterwards.
            this.Cursor = new Cursor(_o_global.ow.resourcen + "\\Lupe.ico");
            if (this.ActiveControl == rtbTTFont)
            {
                rtbTTFont.Copy();
            }
            this.Cursor = Cursors.Default;
            ActiveControl = sender as Control;
        }

        /// <summary>
        /// paste
        /// </summary>
        private void tosbtnEinfuegen_MouseDown(object sender, MouseEventArgs e)
        {
            this.Cursor = _o_global.ow.tmpCursor;
            if (this.ActiveControl == rtbTTFont)
            {
                // Pasted text raises TextChanged, so any numbers in it pass through CheckTextSize.
                rtbTTFont.Paste();
            }
            this.Cursor = Cursors.Default;
            ActiveControl = sender as Control;
        }



        /// <summary>
        /// font style bold
        /// </summary>
        private void tosbtnFett_MouseDown(object sender, MouseEventArgs e)
        {
            if (rtbTTFont.SelectionFont == null)
                return;
        }

        /// <summary>
        /// font style italic
        /// </summary>
        private void tosbtnKursiv_MouseDown(object sender, MouseEventArgs e)
        {
            if (rtbTTFont.SelectionFont == null)
                return;
        }

        /// <summary>
        /// align left
        /// </summary>
        private void tosbtnLinksbuendig_MouseDown(object sender, MouseEventArgs e)
        {
            // The three horizontal alignment buttons behave like radio buttons: pressing an
            // unchecked one checks it and clears the other two, and pressing the checked one
            // changes nothing. Only the button states change here; the text itself is not
            // reformatted.
            if (ActiveControl == rtbTTFont)
            {
                if (this.tosbtnLinksbuendig.Checked == false)
                {
                    this.tosbtnLinksbuendig.Checked = true;
                    this.tosbtnZentrieren.Checked = false;
                    this.tosbtnRechtsbuendig.Checked = false;
                }
            }
        }

        /// <summary>
        /// align center
        /// </summary>
        private void tosbtnZentrieren_MouseDown(object sender, MouseEventArgs e)
        {
            if (ActiveControl == rtbTTFont)
            {
                if (this.tosbtnZentrieren.Checked == false)
                {
                    this.tosbtnLinksbuendig.Checked = false;
                    this.tosbtnZentrieren.Checked = true;
                    this.tosbtnRechtsbuendig.Checked = false;
                }
            }
        }

        /// <summary>
        /// align right
        /// </summary>
        private void tosbtnRechtsbuendig_MouseDown(object sender, MouseEventArgs e)
        {
            if (ActiveControl == rtbTTFont)
            {
                if (this.tosbtnRechtsbuendig.Checked == false)
                {
                    this.tosbtnLinksbuendig.Checked = false;
                    this.tosbtnZentrieren.Checked = false;
                    this.tosbtnRechtsbuendig.Checked = true;
                }
            }
        }

        /// <summary>
        /// align top
        /// </summary>
        private void tosbtnKopfbuendig_MouseDown(object sender, MouseEventArgs e)
        {
            // The three vertical alignment buttons use the same exclusive pattern as the
            // horizontal ones.
            if (ActiveControl == rtbTTFont)
            {
                if (this.tosbtnKopfbuendig.Checked == false)
                {
                    this.tosbtnKopfbuendig.Checked = true;
                    this.tosbtnVertZentrieren.Checked = false;
                    this.tosbtnFussbuendig.Checked = false;
                }
            }
        }

        /// <summary>
        /// align middle
        /// </summary>
        private void tosbtnVertZentrieren_MouseDown(object sender, MouseEventArgs e)
        {
            if (ActiveControl == rtbTTFont)
            {
                if (this.tosbtnVertZentrieren.Checked == false)
                {
                    this.tosbtnKopfbuendig.Checked = false;
                    this.tosbtnVertZentrieren.Checked = true;
                    this.tosbtnFussbuendig.Checked = false;
                }
            }
        }

        /// <summary>
        /// align bottom
        /// </summary>
        private void tosbtnFussbuendig_MouseDown(object sender, MouseEventArgs e)
        {
            if (ActiveControl == rtbTTFont)
            {
                if (this.tosbtnFussbuendig.Checked == false)
                {
                    this.tosbtnKopfbuendig.Checked = false;
                    this.tosbtnVertZentrieren.Checked = false;
                    this.tosbtnFussbuendig.Checked = true;
                }
            }
        }

        #endregion

        #region event handler

        /// <summary>
        /// open dialog for find text and replacements
        /// </summary>
        private void tosbtnSucheErsetzen_MouseDown(object sender, MouseEventArgs e)
        {
            // Opens the search-and-replace dialog modally after focusing the rich text box; at the
            // end the cursor is set to the shared temporary cursor, not to the default.
            this.Cursor = new Cursor(_o_global.ow.resourcen + "\\Lupe.ico");
            Form Dialog = new frmSucheErsetzen();
            rtbTTFont.Focus();
            Dialog.ShowDialog();
            Form r = (frmSucheErsetzen)Dialog;
            if (r.DialogResult == DialogResult.OK)
            {
                // Line feeds and double carriage returns in the replacement word become '@', e.g.
                // "A\nB" becomes "A@B".
                string srep = ((frmSucheErsetzen)Dialog).replaceWord;
                srep = srep.Replace("\n", "@");
                srep = srep.Replace("\r\r", "@");

                // A replacement other than the null marker of _o_cad forces bottom alignment,
                // using the same exclusive pattern as the vertical alignment buttons.
                if (srep != _o_cad.c_null)
                {
                    if (this.tosbtnFussbuendig.Checked == false)
                    {
                        this.tosbtnKopfbuendig.Checked = false;
                        this.tosbtnVertZentrieren.Checked = false;
                        this.tosbtnFussbuendig.Checked = true;
                    }
                }

                // On OK, the positions from the dialog and the angle from _o_cad overwrite the
                // boxes; FormClosing later normalizes and stores them.
                this.txtPosition1.Text = ((frmSucheErsetzen)Dialog).pos1;
                this.txtPosition2.Text = ((frmSucheErsetzen)Dialog).pos2;
                this.txtWinkel.Text = _o_cad.winkel;
            }
            // Disposed explicitly, because a form shown with ShowDialog is not disposed when it
            // closes.
            Dialog.Dispose();
            this.Cursor = _o_global.ow.tmpCursor;
        }

        /// <summary>
        /// Runs when the mouse leaves the sequence checkbox: a checked box enables the sequence
        /// groups and options, and an unchecked one leaves them as they are.
        /// </summary>
        private void cbxMitNummerierung_MouseLeave(object sender, EventArgs e)
        {
            try
            {

                if (this.cbxZahlenfolgeAktiv.Checked == true)
                {
                    this.gbxFortfuehren.Enabled = true;
                    this.gbxProjekt.Enabled = true;
                    this.rbtnFortfuehren.Enabled = true;
                    this.rbtnErsatz.Enabled = true;
                    this.cbxProjektEditieren.Enabled = true;
                }

            }
            catch (Exception e1)
            {
                // Any exception is shown as full text in a message box instead of propagating.
                MessageBox.Show((e1.ToString()));
            }
        }

        /// <summary>
        /// Each text change rescans the numbers; resetting SelectionColor afterwards makes text
        /// typed at the caret black instead of the red used for scanned numbers.
        /// </summary>
        private void rtbTTFont_TextChanged(object sender, EventArgs e)
        {
            CheckTextSize();
            rtbTTFont.SelectionColor = Color.Black;
        }

        private void rtbTTFont_SelectionChanged(object sender, EventArgs e)
        {
            if (rtbTTFont.SelectionFont == null)
                return;
        }

        /// <summary>
        /// Releasing a key repeats the scan, including keys that move the caret without changing
        /// the text.
        /// </summary>
        private void rtbTTFont_KeyUp(object sender, KeyEventArgs e)
        {
            CheckTextSize();
            rtbTTFont.SelectionColor = Color.Black;
        }

        private void rtbTTFont_Click(object sender, EventArgs e)
        {
            // Shows the height times 3, e.g. 0.2 gives 0.6, the same value CheckTextSize compares
            // numbers with.
            lblSizemm.Text = (DXFHoehe * 3).ToString();
        }

        #endregion
        #endregion

        #region properties

        /// <summary>
        /// __abstand
        /// </summary>
        public double abstand
        {
            // Read by gravurtextvar at load and written by FormClosing from the step width.
            get { return _abstand; }
            set { _abstand = value; }
        }

        /// <summary>
        /// __pole
        /// </summary>
        public double pole
        {
            // Set in FormClosing from the checked reference point and written to the sequence
            // position key as text.
            get { return _pole; }
            set { _pole = value; }
        }

        /// <summary>
        /// _begrenzungab
        /// </summary>
        public double begrenzungab
        {
            // Counter limit taken from the counter box when a project is edited, or from the start
            // number when lastUsedNum is "*".
            get { return _begrenzungab; }
            set { _begrenzungab = value; }
        }

        /// <summary>
        /// _abstand_wert
        /// </summary>
        public double abstand_wert
        {
            // Step width taken from the step box when a project is edited at closing.
            get { return _abstand_wert; }
            set { _abstand_wert = value; }
        }

        /// <summary>
        /// _7s7_faktor
        /// </summary>
        public double _7S7_faktor
        {
            // Reset to 1 when a project is edited; any other value at closing triggers the
            // sequence reload.
            get { return _7s7_faktor; }
            set { _7s7_faktor = value; }
        }

        #endregion


        #region dialog

        /// <summary>
        /// engaving
        /// </summary>
        public frmGravurtext()
        {

            // Only creates the controls; all values are filled in later by the Load handler.
            InitializeComponent();

        }

        /// <summary>
        /// init
        /// </summary>
        private void frmGravurtext_Load(object sender, EventArgs e)
        {
            // gravurtextvar must run before the text is assigned, because that assignment raises
            // TextChanged, and CheckTextSize compares the numbers in the text with the loaded
            // height.
            this.picHilfe.Visible = false;
            this.gravurtextvar();
            this.rtbTTFont.Text = _o_ini.WertLesen(Konstanten.c_DIKKommando);
            // Captions and tooltips come from the string table in _o_global.sto.
            gbxText.Text = _o_global.sto.dia21150014;
            Text = _o_global.sto.dia21150015;
            gbxEinstellungen.Text = _o_global.sto.format1001;
            label4.Text = _o_global.sto.dia21150020;
            label2.Text = _o_global.sto.dia21150020;
            lblUnit.Text = _o_global.sto.dia21150023;
            lblUnit2.Text = _o_global.sto.dia21150023;
            gbxZaehler.Text = _o_global.sto.dia21150026;
            gbxProjekt.Text = _o_global.sto.dia21150039;
            lblFolgezahl.Text = _o_global.sto.dia21150040;
            lblLetztGgraviert.Text = _o_global.sto.dia21150041;
            rbtnFortfuehren.Text = _o_global.sto.dia21150045;
            rbtnErsatz.Text = _o_global.sto.dia21150046;
            lblZahlSondergravur.Text = _o_global.sto.dia21150047;
            lblStartzahl.Text = _o_global.sto.dia21150031;
            lblSchrittweite.Text = _o_global.sto.dia21150032;
            lblZaehlerstand.Text = _o_global.sto.dia21150033;
            cbxProjektEditieren.Text = _o_global.sto.dia21150049;
            label1.Text = _o_global.sto.dia21151003;
            tosbtnFett.ToolTipText = _o_global.sto.ttp21150001;
            tosbtnKursiv.ToolTipText = _o_global.sto.ttp21150002;
            tosbtnLinksbuendig.ToolTipText = _o_global.sto.ttp21150003;
            tosbtnRechtsbuendig.ToolTipText = _o_global.sto.ttp21150004;
            tosbtnZentrieren.ToolTipText = _o_global.sto.ttp21150005;
            tosbtnFussbuendig.ToolTipText = _o_global.sto.ttp21150006;
            tosbtnKopfbuendig.ToolTipText = _o_global.sto.ttp21150007;
            tosbtnVertZentrieren.ToolTipText = _o_global.sto.ttp21150008;
            tosbtnLoeschen.ToolTipText = _o_global.sto.msg0159;
            tosbtnEinfuegen.ToolTipText = _o_global.sto.msg0158;
            tosbtnRueckgaengig.ToolTipText = _o_global.sto.msg0157;
            tosbtnAusschneiden.ToolTipText = _o_global.sto.msg0156;
            tosbtnKopieren.ToolTipText = _o_global.sto.msg0155;
            // The help button icon is loaded from Help.ico in the resource folder.
            this.btnHelpZahlenfolge.Image = _o_global.ow.SetImage(_o_global.ow.resourcen + @"\Help.ico");
            this.btnHelpZahlenfolge.ImageAlign = ContentAlignment.MiddleCenter;
            this.btnHelpZahlenfolge.BackColor = SystemColors.Window;
            this.toolTip1.SetToolTip(this.btnHelpZahlenfolge, _o_global.sto.ttp21150013);
            lblFont.Text = _o_global.sto.dia21150036;
            lblSize.Text = _o_global.sto.dia21150052;
            tosbtnSucheErsetzen.ToolTipText = _o_global.sto.ttpSearch;
            gboZuordnung.Text = _o_global.sto.dia21150042;
            label46.Text = _o_global.sto.dia21150043;
            label45.Text = _o_global.sto.format0013;

            this.cboGruppenauswahl.Text = standardGroup;

            // Sets the font of the current selection to the first entry of _o_global.ow.f at size
            // 6.
            rtbTTFont.SelectionFont = new Font(_o_global.ow.f[0], 6);
            // Snapshot taken after gravurtextvar set the checkbox, so FormClosing can tell whether
            // project editing was toggled.
            buttonStatusProjectEdit = cbxProjektEditieren.Checked.ToString();

            // For 5S01 the stored command text is replaced by a preset chosen by encodingTyp: 0
            // gives "%2", 1 gives "<2", and other types ask _o_textEncoding and keep its result in
            // _o_global.ow.resStr.
            if (_o_global.ow.anleitungID == "5S01")
            {
                switch (_o_global.ow.encodingTyp)
                {
                    case 0:
                        rtbTTFont.Text = "%2";
                        break;
                    case 1:
                        rtbTTFont.Text = "<2";
                        break;
                    default:
                        _o_global.ow.resStr = _o_textEncoding.getTextEncoding(4, _o_global.ow.encodingTyp, ref _o_global.ow.currEncoding);
                        rtbTTFont.Text = _o_global.ow.resStr;
                        break;
                }
            }

            // For 5S02 both presets are combined with ';', which SaveKommando later splits into
            // two commands.
            if (_o_global.ow.anleitungID == "5S02")
            {
                rtbTTFont.Text = "%2;<2";
            }
        }

        /// <summary>
        /// focus
        /// </summary>
        private void frmGravurtext_Activated(object sender, EventArgs e)
        {
            // Focus moves to the first position box only on the first activation; later
            // activations leave the focus where it is.
            if (start == false)
            {
                txtPosition1.Focus();
                start = true;
            }
        }

        /// <summary>
        /// save settings
        /// </summary>
        private void frmGravurtext_FormClosing(object sender, FormClosingEventArgs e)
        {

            // All saving is skipped while bial is true; the else branch clears bial, so the
            // suppression lasts for one close only.
            if (bial == false)
            {

                // Any step width other than 1 becomes abstand, which the next load uses to switch
                // the sequence on. The box must contain an integer, or int.Parse throws.
                if (int.Parse(this.tbxSchrittweite.Text) != 1)
                    this.abstand = int.Parse(this.tbxSchrittweite.Text);
                if (this.DXFHoehe == 0)
                    this.DXFHoehe = 5 / 3;
                // The width is always recomputed here as two-thirds of the height, overriding any
                // width parsed from the ini.
                this.DXFBreite = this.DXFHoehe * 0.666666;
                // In replace mode the special number counts as the last used number; otherwise the
                // next number does.
                if (this.rbtnErsatz.Checked == true)
                    this.lastUsedNum = this.tbxtSonderzahl.Text;
                else
                    this.lastUsedNum = this.tbxFolgezahl.Text;

                if (cbxZahlenfolgeAktiv.Checked == true)
                {
                    // Only OK evaluates the sequence; any other result writes back the option and
                    // position held in the status fields.
                    switch (DialogResult)
                    {
                        case DialogResult.OK:
                            // Reference points 1 to 4 map to _pole 1 to 4; with none checked,
                            // _pole keeps its previous value.
                            if (this.rbtnBezugspunkt1.Checked == true)
                            { this._pole = 1; }
                            else if (this.rbtnBezugspunkt2.Checked == true)
                            { this._pole = 2; }
                            else if (this.rbtnBezugspunkt3.Checked == true)
                            { this._pole = 3; }
                            else if (this.rbtnBezugspunkt4.Checked == true)
                            { this._pole = 4; }

                            // Editing a project switches to continue mode and takes the counter,
                            // the step and factor 1 from the boxes.
                            if (this.cbxProjektEditieren.Checked == true)
                            {
                                this.rbtnFortfuehren.Checked = true;
                                this.lastUsedNum = this.tbxtSonderzahl.Text;
                                this._7s7_faktor = 1;
                                this.begrenzungab = int.Parse(this.tbxZaehlerstand.Text);
                                this.abstand_wert = int.Parse(this.tbxSchrittweite.Text);
                            }

                            // An empty last number falls back to the next number, and "*" makes
                            // the start number the counter limit.
                            if (this.lastUsedNum == "")
                                this.lastUsedNum = this.tbxFolgezahl.Text;
                            if (this.lastUsedNum == "*")
                                this.begrenzungab = int.Parse(this.tbxStartzahl.Text);

                            // The option key gets "E" for replace or "F" for continue, the values
                            // gravurtextvar recognises on the next load.
                            if (this.rbtnErsatz.Checked == true)
                            {
                                _o_ini.SetzeIniWert("E", Konstanten.c_IniZahlenfolgeOption);
                                this.buttonStatusSeqReplace = "E";
                            }
                            else
                            {
                                _o_ini.SetzeIniWert("F", Konstanten.c_IniZahlenfolgeOption);
                                this.buttonStatusSeqReplace = "F";
                            }

                            // Bezugspunkt 
                            this.buttonStatusSeqContinue = this._pole.ToString();
                            // The position key gets the reference point as text, e.g. _pole 3
                            // gives "3", matching the cases in gravurtextvar.
                            _o_ini.SetzeIniWert(this.buttonStatusSeqContinue, Konstanten.c_IniZahlenfolgePosition);

                            // irgendetwas an Sim mit den Zahlenfolge geändert?
                            if (this.replaceWithNumber != this.tbxtSonderzahl.Text ||
                                 this.lastUsedNum != this.tbxFolgezahl.Text ||
                                 this.plHelp != int.Parse(this.tbxFolgezahl.Text) ||
                                 this.buttonStatusProjectEdit != this.cbxProjektEditieren.Checked.ToString() ||
                                 this.begrenzungab != int.Parse(this.tbxZaehlerstand.Text) ||
                                 this.abstand_wert != int.Parse(this.tbxSchrittweite.Text) ||
                                 this._7s7_faktor != 1)

                            {
                                // On any change, the sequence file path is built from the project
                                // folder and the project count plus 1, e.g. count 4 gives
                                // \dxf\seqFront5. The page is then reloaded with project numbers
                                // preloaded.
                                fileNameDXF = _o_global.ow.projektPfad + @"\dxf\seqFront" + (_o_global.sto.projektCnt + 1);
                                _o_ini.SetzeIniWert((1).ToString(), Konstanten.c_IniSgZahlenfolge);
                                _o_ini.SetzeIniWert(@"\dxf\seqFront" + (_o_global.sto.projektCnt + 1), Konstanten.c_IniZahlenfolgeAktuell);
                                GlobalLock.PreloadProjectNumbers = true;
                                _o_global.ow.StaticExecute(Konstanten.c_PageLoad);

                                // For 5S01 and 5S02, the replacement number is rebuilt from the
                                // "s" and "p" variants of the FFS key joined by ';'. A screen text
                                // is assembled from three screen keys and that number with ZE as
                                // separator, and it is passed to Screen_Create.
                                if (_o_global.ow.anleitungID == "5S01" || _o_global.ow.anleitungID == "5S02")
                                {
                                    this.replaceWithNumber = _o_ini.WertLesen(Konstanten.c_IniZahlenfolgeFFS + "s") + ";" + _o_ini.WertLesen(Konstanten.c_IniZahlenfolgeFFS + "p");
                                    _o_global.ow.planBearbeitung = true;
                                    _o_global.ow.displayText = _o_ini.WertLesen(Konstanten.c_IniScreenZ1Z1) + _o_global.ow.ZE + _o_ini.WertLesen(Konstanten.c_IniScreenZ2Z2) + _o_global.ow.ZE + this.replaceWithNumber + _o_global.ow.ZE + _o_ini.WertLesen(Konstanten.c_IniScreenZ2Z4);

                                    _o_global.ow.StaticExecute("Screen_Create", _o_global.ow.displayText);
                                    _o_ini.SetzeIniWert(0, Konstanten.c_IniSgMESS);
                                }

                            }
                            break;

                        default:
                            _o_ini.SetzeIniWert(this.buttonStatusSeqReplace, Konstanten.c_IniZahlenfolgeOption);
                            _o_ini.SetzeIniWert(this.buttonStatusSeqContinue, Konstanten.c_IniZahlenfolgePosition);
                            break;

                    }
                }

                else
                {
                    // Sequence off: the three activity keys are set to "False", the current
                    // sequence path is reset to the next seqFront file, and the Ende and 18
                    // entries are blanked.
                    _o_ini.SetzeIniWert("False", Konstanten.c_IniZahlenfolgeAktiv);

                    _o_ini.SetzeIniWert("False", Konstanten.c_IniZahlenfolgeAktivAusgabe);
                    _o_ini.SetzeIniWert("False", Konstanten.c_IniZahlenfolgeAktiv + "1");
                    _o_ini.SetzeIniWert(@"\dxf\seqFront" + (_o_global.sto.projektCnt + 1), Konstanten.c_IniZahlenfolgeAktuell);
                    _o_ini.SetzeIniWert(Konstanten.c_BlankString, Konstanten.c_IniZahlenfolgeAktuell + "Ende");
                    _o_ini.SetzeIniWert(Konstanten.c_BlankString, Konstanten.c_IniZahlenfolgeAktuell + "18");

                    if (_o_global.ow.anleitungID == "5S01" || _o_global.ow.anleitungID == "5S02")
                        _o_ini.SetzeIniWert(Konstanten.c_IniZahlenfolgeFFS + "p", Konstanten.c_IniSgAlteZahlen);

                }

                // Each coordinate box is handled the same way: an empty box or the placeholder
                // becomes 0,0. Otherwise KommaPunkt is applied, both parts go through _o_cad.round
                // with 6 when the measuring format is "1", and the parts on both sides of the
                // comma are stored separately. A box without a comma makes Split(',')[1] throw.
                if (this.txtPosition1.Text == Konstanten.c_BlankString || this.txtPosition1.Text == "X : Y")
                {
                    this.txtPosition1.Text = "0" + "," + "0";
                    _o_ini.SetzeIniWert(this.txtPosition1.Text, Konstanten.c_IniSgPos1X, Konstanten.c_IniSgPos1Y);
                }
                else
                {
                    this.txtPosition1.Text = _o_cad.KommaPunkt(this.txtPosition1.Text);
                    if (_o_ini.WertLesen(Konstanten.c_IniMessFormat) == "1")
                        this.txtPosition1.Text =
                            _o_cad.round(_o_cad.ParseToDouble(this.txtPosition1.Text.Split(',')[0]), 6) + "," +
                            _o_cad.round(_o_cad.ParseToDouble(this.txtPosition1.Text.Split(',')[1]), 6);
                    _o_ini.SetzeIniWert(this.txtPosition1.Text.Split(',')[0], Konstanten.c_IniSgPos1X);
                    _o_ini.SetzeIniWert(this.txtPosition1.Text.Split(',')[1], Konstanten.c_IniSgPos1Y);
                    // With side "1" the first position is also written to the second position
                    // keys.
                    if (_o_ini.WertLesen(Konstanten.c_IniSeite) == "1")
                    {
                        _o_ini.SetzeIniWert(this.txtPosition1.Text.Split(',')[0], Konstanten.c_IniSgPos2X);
                        _o_ini.SetzeIniWert(this.txtPosition1.Text.Split(',')[1], Konstanten.c_IniSgPos2Y);
                    }
                }
                // The first position is also stored under the DIK X and Y keys, which
                // gravurtextvar copies it into at load.
                _o_ini.SetzeIniWert(this.txtPosition1.Text, Konstanten.c_DIKText + "X", Konstanten.c_DIKText + "Y");

                if (this.txtPosition2.Text == Konstanten.c_BlankString || this.txtPosition2.Text == "X : Y")
                {
                    this.txtPosition2.Text = "0" + "," + "0";
                    _o_ini.SetzeIniWert(this.txtPosition2.Text, Konstanten.c_IniSgPos2X, Konstanten.c_IniSgPos2Y);
                }
                else
                {
                    this.txtPosition2.Text = _o_cad.KommaPunkt(this.txtPosition2.Text);
                    if (_o_ini.WertLesen(Konstanten.c_IniMessFormat) == "1")
                        this.txtPosition2.Text =
                            _o_cad.round(_o_cad.ParseToDouble(this.txtPosition2.Text.Split(',')[0]), 6) + "," +
                            _o_cad.round(_o_cad.ParseToDouble(this.txtPosition2.Text.Split(',')[1]), 6);
                    _o_ini.SetzeIniWert(this.txtPosition2.Text.Split(',')[0], Konstanten.c_IniSgPos2X);
                    _o_ini.SetzeIniWert(this.txtPosition2.Text.Split(',')[1], Konstanten.c_IniSgPos2Y);
                }
                // The text size follows the same pattern, with "0.2,0.2" as the default and "A :
                // B" as the placeholder.
                if (this.txtLaengeBreite.Text == Konstanten.c_BlankString || this.txtLaengeBreite.Text == "A : B")
                {
                    this.txtLaengeBreite.Text = "0.2,0.2";
                    _o_ini.SetzeIniWert(this.txtLaengeBreite.Text, Konstanten.c_IniSgTextHoehe,
                        Konstanten.c_IniSgTextBreite);
                }
                else
                {
                    this.txtLaengeBreite.Text = _o_cad.KommaPunkt(this.txtLaengeBreite.Text);
                    if (_o_ini.WertLesen(Konstanten.c_IniMessFormat) == "1")
                    {
                        double w1 =
                            _o_cad.round(_o_cad.ParseToDouble(this.txtLaengeBreite.Text.Split(',')[0].Replace(",", ".")),
                                6);
                        double w2 =
                            _o_cad.round(_o_cad.ParseToDouble(this.txtLaengeBreite.Text.Split(',')[1].Replace(",", ".")),
                                6);

                        this.txtLaengeBreite.Text = w1 + "," + w2;

                    }
                    _o_ini.SetzeIniWert(this.txtLaengeBreite.Text.Split(',')[0], Konstanten.c_IniSgTextHoehe);
                    _o_ini.SetzeIniWert(this.txtLaengeBreite.Text.Split(',')[1], Konstanten.c_IniSgTextBreite);
                }
                // The center defaults to "0,0" without a space, while gravurtextvar writes "0, 0";
                // both forms split at the comma and are trimmed when read back.
                if (this.txtMittelpunkt.Text == Konstanten.c_BlankString || this.txtMittelpunkt.Text == "X : Y")
                {
                    this.txtMittelpunkt.Text = "0,0";
                    _o_ini.SetzeIniWert(this.txtMittelpunkt.Text, Konstanten.c_IniSgMittelX, Konstanten.c_IniSgMittelY);
                }
                else
                {
                    this.txtMittelpunkt.Text = _o_cad.KommaPunkt(this.txtMittelpunkt.Text);
                    if (_o_ini.WertLesen(Konstanten.c_IniMessFormat) == "1")
                    {
                        double m1 =
                            _o_cad.round(_o_cad.ParseToDouble(this.txtMittelpunkt.Text.Split(',')[0].Replace(",", ".")),
                                6);
                        double m2 =
                            _o_cad.round(_o_cad.ParseToDouble(this.txtMittelpunkt.Text.Split(',')[1].Replace(",", ".")),
                                6);

                        this.txtMittelpunkt.Text = m1 + "," + m2;
                    }
                    _o_ini.SetzeIniWert(this.txtMittelpunkt.Text.Split(',')[0], Konstanten.c_IniSgMittelX);
                    _o_ini.SetzeIniWert(this.txtMittelpunkt.Text.Split(',')[1], Konstanten.c_IniSgMittelY);

                }

                // An empty angle or the placeholder "Winkel" becomes 0.
                if (this.txtWinkel.Text == Konstanten.c_BlankString || this.txtWinkel.Text == "Winkel")
                {
                    this.txtWinkel.Text = "0";
                    _o_ini.SetzeIniWert(this.txtWinkel.Text, Konstanten.c_IniSgWin);
                }
                else
                {
                    this.txtWinkel.Text = _o_cad.KommaPunkt(this.txtWinkel.Text);
                    _o_ini.SetzeIniWert(this.txtWinkel.Text, Konstanten.c_IniSgWin);
                }

                // The combined texts go to the keys that the next load reads: dimensions as
                // "height,width", then angle and center, and finally the trimmed command text that
                // the Load handler puts back into the box.
                _o_ini.SetzeIniWert(
                    this.txtLaengeBreite.Text,
                    Konstanten.c_DIKText);
                _o_ini.SetzeIniWert(
                    this.txtWinkel.Text,
                    Konstanten.c_IniWinkelGravurText);
                _o_ini.SetzeIniWert(
                    this.txtMittelpunkt.Text,
                    Konstanten.c_IniMittelGravurText);
                // Each position text is also written through the overload that takes one value and
                // several keys, with one key set per position.
                _o_ini.SetzeIniWert(
                    this.txtPosition1.Text,
                    Konstanten.c_IniSgText1, Konstanten.c_IniTextPos1X,
                    Konstanten.c_IniTextPos1Y, Konstanten.c_IniTextPos1Z);
                _o_ini.SetzeIniWert(
                    this.txtPosition2.Text,
                    Konstanten.c_IniSgText2, Konstanten.c_IniTextPos2X,
                    Konstanten.c_IniTextPos2Y, Konstanten.c_IniTextPos2Z);
                _o_ini.SetzeIniWert(
                    this.rtbTTFont.Text.Trim(),
                    Konstanten.c_DIKKommando);


                // SaveKommando runs after the command text is stored, and it may still change an
                // empty box to "TEXT".
                SaveKommando();

                // The drawing part name and group are written under keys built from
                // _o_cad.letzterEditWert, each only when it differs from its current value.
                if (this.txtZeichnungsteilName.Text != getVarName())
                    _o_ini.SetzeIniWert(txtZeichnungsteilName.Text, Konstanten.c_IniVBAZeichnungsteil + _o_cad.letzterEditWert + "Name");
                if (_o_ini.WertLesen(Konstanten.c_IniVBAZeichnungsteil + _o_cad.letzterEditWert + "Gruppe") != cboGruppenauswahl.Text)
                    _o_ini.SetzeIniWert(cboGruppenauswahl.Text, Konstanten.c_IniVBAZeichnungsteil + _o_cad.letzterEditWert + "Gruppe");
            }
            else
                bial = false;

        }

        /// <summary>
        /// save string
        /// </summary>
        private void SaveKommando()
        {

            // An empty command becomes "TEXT" so setDIKCommand receives at least one entry; the
            // write goes through SelectedText and so raises TextChanged.
            if (rtbTTFont.Text.Trim().Length == 0)
            {
                rtbTTFont.SelectAll();
                rtbTTFont.SelectedText = "TEXT";
            }

            // setDIKCommand runs on its own thread with the UI thread's culture, so number
            // formatting there matches the form.
            Thread SaveKommand1 = new Thread(_o_global.ow.setDIKCommand);
            SaveKommand1.Priority = ThreadPriority.Highest;
            SaveKommand1.Name = "setDIKCommand";
            SaveKommand1.CurrentCulture = Thread.CurrentThread.CurrentCulture;
            // Nothing is started when the trimmed text equals the blank constant.
            if (rtbTTFont.Text.Trim() != Konstanten.c_BlankString)
            {
                // The text is passed as an array split at ';', e.g. "%2;<2" gives two entries.
                SaveKommand1.Start(rtbTTFont.Text.Split(';'));
                // The UI thread spins until the worker ends, so the form stays blocked and the
                // replace list is refreshed only after the command has been set.
                while (SaveKommand1.IsAlive) { }
                _o_global.ow.StaticExecute("fillReplaceList"); // replace list update
            }

        }

        #endregion
    }
}
