/*
 * Edits the bar-feed macro parameters held in the global store
 * DAT.A.MakroParameterValuesNamesGlobal. On load, slots 1 to 10 are copied into a local array and
 * five of them are shown in text boxes. The maximum part count is computed from bar length,
 * clamping length and pull-out length and offered in a combo box. Text edits update the array and
 * recompute the count. "Übernehmen" copies the array back to the global store, "Verwerfen" just
 * closes, and SaveStangenVorschubParameter persists the global values to an INI file. The intern
 * flag silences the change handlers while code, not the user, sets control values.
 */
using System;
using System.Globalization;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.IO;

using DEV_UTILS;
using INTERPRETER;
using KOSY_UTILS;

using INI_FILE_HANDLING;
using Sprache_nccad;

namespace nccad
{
    /// <summary>
    /// Flag values for the Win32 AnimateWindow call, combined with OR; the wrapper below adds
    /// AW_HIDE or AW_ACTIVATE itself depending on the control's current visibility.
    /// </summary>
    public enum AnimateWindowStyle
    {
        AW_HOR_POSITIVE = 0x00000001,
        AW_HOR_NEGATIVE = 0x00000002,
        AW_VER_POSITIVE = 0x00000004,
        AW_VER_NEGATIVE = 0x00000008,
        AW_CENTER = 0x00000010,
        AW_HIDE = 0x00010000,
        AW_ACTIVATE = 0x00020000,
        AW_SLIDE = 0x00040000,
        AW_BLEND = 0x00080000
    }
    public partial class frmStangenVorschubParameter : Form
    {
        /// <summary>
        /// Native AnimateWindow; a nonzero return means success.
        /// </summary>
        [DllImport("User32.dll", EntryPoint = "AnimateWindow")]
        //AnimateWindowStyle Flags
        static extern int AnimateWindow(IntPtr hwnd, int dwTime, int dwFlags);
        #region Membervariablen und Objektinsatnzen
        Makro myMakro = new Makro();
        StringUtils mySU = new StringUtils();
        /// <summary>
        /// Local copy of global macro parameters in slots 1 to 10. Slot 1 is bar length, 2
        /// diameter, 3 safety distance, 4 pull-out, 5 clamping length and 10 part count; slot 0 is
        /// not read or written by the handlers here.
        /// </summary>
        double[] tmpParameter;
        /// <summary>
        /// These doubles only seed the array with zeros in the constructor; being value types, they
        /// are copied, so later array writes leave them unchanged.
        /// </summary>
        private double tmpParameterNr0 = 0;
        private double tmpParameterNr1 = 0;
        private double tmpParameterNr2 = 0;
        private double tmpParameterNr3 = 0;
        private double tmpParameterNr4 = 0;
        private double tmpParameterNr5 = 0;
        private double tmpParameterNr6 = 0;
        private double tmpParameterNr7 = 0;
        private double tmpParameterNr8 = 0;
        private double tmpParameterNr9 = 0;
        private double tmpParameterNr10 = 0;
        string tmpMakroArbeitsProgrammPathFileName = "";
        int tmpAnzahl = 0;
        /// <summary>
        /// Upper bound for a valid part count; 0 while the count calculation yields nothing usable.
        /// </summary>
        int MaxAnzahl = 0;
        /// <summary>
        /// True while code sets control values, so TextChanged handlers return early and the combo
        /// handler shows no message.
        /// </summary>
        bool intern = false;
        #endregion
        #region Konstruktoren
        /// <summary>
        /// Toggles a control's visibility with an animation. bHide actually holds the new
        /// visibility (the inverse of the current one), and it is applied after the native call.
        /// The return value is true when AnimateWindow returned nonzero.
        /// </summary>
        public static bool AnimateWindow(Control pControl, int dwTimeInMilliSeconds, AnimateWindowStyle dwFlags)
        {
            bool bHide = !pControl.Visible;

            int flags = (int)dwFlags;
            if(pControl.Visible)
                flags |= 0x00010000;// AW_HIDE;
            else
                flags |= 0x00020000;//AW_ACTIVATE;
            bool bRetVal = (AnimateWindow(pControl.Handle, dwTimeInMilliSeconds, flags) == 0) ? false : true;
            pControl.Visible = bHide;
            if(pControl.Visible)
                pControl.Refresh();
            return bRetVal;
        }
        /// <summary>
        /// InitializeComponent must run first; the title set here replaces the designer's text.
        /// </summary>
        public frmStangenVorschubParameter()
        {
            InitializeComponent();
            this.Text = "Stangenvorschub-Parameter";
            tmpMakroArbeitsProgrammPathFileName = "";
            tmpParameter = new double[11] { tmpParameterNr0, tmpParameterNr1, tmpParameterNr2, tmpParameterNr3, tmpParameterNr4, tmpParameterNr5, tmpParameterNr6, tmpParameterNr7, tmpParameterNr8, tmpParameterNr9, tmpParameterNr10 };
        }
        #endregion
        #region Allgemeine Funktionen / Methoden
        private void frmStangenVorschubParameter_Load(object sender, EventArgs e)
        {
            tmpMakroArbeitsProgrammPathFileName = DAT.A.Pfade.pfnMAKROS_ARBEITSPROGRAMM;
            // The path is shortened to fit the text box width and font; the full path stays in
            // tmpMakroArbeitsProgrammPathFileName.
            tbxArbeitsProgramm.Text = mySU.PathShorten(tmpMakroArbeitsProgrammPathFileName, tbxArbeitsProgramm.Width, tbxArbeitsProgramm.Font);
            for(int i = 1; i <= 10; i++)
            {
                tmpParameter[i] = DAT.A.MakroParameterValuesNamesGlobal[i].Value;
            }
            // Set so that filling the text boxes does not trigger validation or recalculation per
            // box.
            intern = true;
            tbxStange.Text = StringUtils.DoubleInString(tmpParameter[1]);
            tbxDurchmesser.Text = StringUtils.DoubleInString(tmpParameter[2]);
            tbxSicherheit.Text = StringUtils.DoubleInString(tmpParameter[3]);
            tbxAuszug.Text = StringUtils.DoubleInString(tmpParameter[4]);
            tbxSpannLaenge.Text = StringUtils.DoubleInString(tmpParameter[5]);
            // Example: bar 1000, clamping 100, pull-out 50 gives a maximum of 18, selected in the
            // combo.
            BerechneAnzahl();
            double tmpAnzahlWert;
            // The combo handler raised inside BerechneAnzahl compares against MaxAnzahl before it
            // is reassigned, so the selected count is read here again. When the combo shows
            // "FEHLER", the parse fails and slot 10 keeps the global value.
            if(double.TryParse(cmbAnzahl.Text, NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out tmpAnzahlWert))
                tmpParameter[10] = tmpAnzahlWert;
            intern = false;
            btnUebernehmen.Focus();
        }
        /// <summary>
        /// Only the chosen path is kept, in the local field; the global path setting is not changed
        /// here.
        /// </summary>
        private void btnDurchsuchen_Click(object sender, EventArgs e)
        {
            ofdMasterArbeitsProgramm.DefaultExt = "knc";
            ofdMasterArbeitsProgramm.Filter = "KosyCNC Datei (*.knc)|*.knc|CNC-Datei (*.din)|*.din|CNC-Datei (*.cnc)|*.cnc|Textdateien (*.txt)|*.txt|Alle Dateien (*.*)|*.*";
            ofdMasterArbeitsProgramm.CheckFileExists = true;
            ofdMasterArbeitsProgramm.InitialDirectory = Path.GetDirectoryName(DAT.A.Pfade.pfnMAKROS_ARBEITSPROGRAMM);
            ofdMasterArbeitsProgramm.FileName = "*.knc";
            if(ofdMasterArbeitsProgramm.ShowDialog() == DialogResult.OK)
            {
                tmpMakroArbeitsProgrammPathFileName = ofdMasterArbeitsProgramm.FileName;
                tbxArbeitsProgramm.Text = mySU.PathShorten(tmpMakroArbeitsProgrammPathFileName, tbxArbeitsProgramm.Width, tbxArbeitsProgramm.Font);
            }
        }
        /// <summary>
        /// Writes slots 1 to 10 back to the global store; slot 0 is not copied.
        /// </summary>
        private void btnUebernehmen_Click(object sender, EventArgs e)
        {
            int i = 0;
            for(i = 1; i <= 10; i++)
            {
                DAT.A.MakroParameterValuesNamesGlobal[i].Value = tmpParameter[i];
            }
            this.Close();
        }
        private void btnVerwerfen_Click(object sender, EventArgs e)
        {
            Close();
        }
        /// <summary>
        /// Writes the global values, not the dialog's array, so edits are persisted only after
        /// "Übernehmen" has copied them. Values use double.ToString() with the current culture. Any
        /// exception ends the loop silently, leaving earlier keys written.
        /// </summary>
        public void SaveStangenVorschubParameter()
        {
            string tmpIniSection = "AppStart";
            try
            {
                IFH.IniWriteValue(DAT.A.AppStartParamPathFileName, tmpIniSection, "MakroArbeitsProgramm", DAT.A.Pfade.pfnMAKROS_ARBEITSPROGRAMM);
                for(int i = 1; i <= 10; i++)
                {
                    IFH.IniWriteValue(DAT.A.AppStartParamPathFileName, tmpIniSection, "StartMakroParameterValue" + i, DAT.A.MakroParameterValuesNamesGlobal[i].Value.ToString());
                }
            }
            catch(Exception){ }
        }
        /// <summary>
        /// Count = (bar length − clamping length) / pull-out, truncated to int. Example: (1000 −
        /// 100) / 70 = 12.86 gives 12. A bar no longer than the clamping length gives 0 or less,
        /// which takes the error branch.
        /// </summary>
        public void BerechneAnzahl()
        {
            string errorText = "FEHLER";
            tmpAnzahl = 0;
            intern = true;
            //wieviel Teile sind maximal möglich?
            #region Try Block 1
            try
            {
                tmpAnzahl = (int)((tmpParameter[1] - tmpParameter[5]) / tmpParameter[4]);
            }
            catch { }
            finally
            {
                cmbAnzahl.Items.Clear();
                if(tmpAnzahl > 0)
                {
                    // Items are added in descending order, so index 0 is always the maximum; the
                    // combo handler relies on this when it resets to SelectedIndex 0.
                    for(int i = tmpAnzahl; i >= 1; i--)
                    {
                        // Lets the window process pending messages while the list is filled.
                        Application.DoEvents();
                        cmbAnzahl.Items.Add(i.ToString());
                    }
                    cmbAnzahl.SelectedItem = tmpAnzahl.ToString();
                    btnUebernehmen.Enabled = true;
                    MaxAnzahl = tmpAnzahl;
                }
                else
                {
                    // The error item is the only entry, and "Übernehmen" is disabled until a
                    // positive count is computed.
                    cmbAnzahl.Items.Add(errorText);
                    cmbAnzahl.SelectedItem = errorText;
                    btnUebernehmen.Enabled = false;
                    MaxAnzahl = 0;
                }
                intern = false;
            }
            #endregion
        }
        #endregion
        #region Ereignisse / Events
        /// <summary>
        /// Accepts only digits, '.' and '-'. An invalid character shows a message and resets the
        /// text to "0". That reset raises this handler again and stores 0 in slot 1. The count is
        /// not recalculated here but on Leave.
        /// </summary>
        private void tbxStange_TextChanged(object sender, EventArgs e)
        {
            if(intern) return;
            if(tbxStange.Text.Length > 0)
            {
                #region Zeichen prüfen
                char Zeichen;
                foreach(var ch in tbxStange.Text)
                {
                    Zeichen = ch;
                    if(!(Char.IsDigit(Zeichen) || (Zeichen == Convert.ToChar(".")) || (Zeichen == Convert.ToChar("-"))))
                    {
                        MessageBox.Show(TexteNccad.GetText("WH242"), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        this.Focus();
                        tbxStange.Text = "0";
                        tbxStange.Focus();
                        tbxStange.Select(0, tbxStange.Text.Length);
                        break;
                    }
                    // Puts the caret at the end of the text after each checked character.
                    tbxStange.Select(tbxStange.Text.Length, 1);
                }
                #endregion
                double tmpWert;
                // Parsed with the invariant culture, so "12.5" gives 12.5 regardless of the user's
                // locale.
                if(double.TryParse(tbxStange.Text, NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out tmpWert))
                    tmpParameter[1] = tmpWert;
            }
            else
            {
                // Empty text becomes "0", which re-enters this handler and stores 0.
                tbxStange.Text = "0";
            }
        }
        /// <summary>
        /// Same character check as the bar length box, but the part count is recalculated on every
        /// valid change.
        /// </summary>
        private void tbxAuszug_TextChanged(object sender, EventArgs e)
        {
            if(intern) return;
            if(tbxAuszug.Text.Length > 0)
            {
                #region Zeichen prüfen
                char Zeichen;
                foreach(var ch in tbxAuszug.Text)
                {
                    Zeichen = ch;
                    if(!(Char.IsDigit(Zeichen) || (Zeichen == Convert.ToChar(".")) || (Zeichen == Convert.ToChar("-"))))
                    {
                        MessageBox.Show(TexteNccad.GetText("WH242"), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        this.Focus();
                        tbxAuszug.Text = "0";
                        tbxAuszug.Focus();
                        tbxAuszug.Select(0, tbxAuszug.Text.Length);
                        break;
                    }
                    tbxAuszug.Select(tbxAuszug.Text.Length, 1);
                }
                #endregion
                // Text such as "-" or "." passes the character check but fails to parse, so the
                // previous pull-out is kept.
                double tmpWert;
                if(double.TryParse(tbxAuszug.Text, NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out tmpWert))
                    tmpParameter[4] = tmpWert;
                BerechneAnzahl();
            }
            else
            {
                tbxAuszug.Text = "0";
            }
        }
        /// <summary>
        /// Same check as the other boxes; clamping length goes to slot 5 and the count is
        /// recalculated.
        /// </summary>
        private void tbxSpannLaenge_TextChanged(object sender, EventArgs e)
        {
            if(intern) return;
            if(tbxSpannLaenge.Text.Length > 0)
            {
                #region Zeichen prüfen
                char Zeichen;
                foreach(var ch in tbxSpannLaenge.Text)
                {
                    Zeichen = ch;
                    if(!(Char.IsDigit(Zeichen) || (Zeichen == Convert.ToChar(".")) || (Zeichen == Convert.ToChar("-"))))
                    {
                        MessageBox.Show(TexteNccad.GetText("WH242"), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        this.Focus();
                        tbxSpannLaenge.Text = "0";
                        tbxSpannLaenge.Focus();
                        tbxSpannLaenge.Select(0, tbxSpannLaenge.Text.Length);
                        break;
                    }
                    tbxSpannLaenge.Select(tbxSpannLaenge.Text.Length, 1);
                }
                #endregion
                double tmpWert;
                if(double.TryParse(tbxSpannLaenge.Text, NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out tmpWert))
                    tmpParameter[5] = tmpWert;
                BerechneAnzahl();       
            }
            else
            {
                tbxSpannLaenge.Text = "0";
            }
        }
        /// <summary>
        /// Wired to both SelectedIndexChanged and TextChanged, so typed entries are checked as
        /// well. Valid counts are 1 to MaxAnzahl. Example: with maximum 18, typing "25" shows the
        /// message and resets to 18. Non-numeric text reports 0. While intern is set, invalid
        /// values are ignored without a message.
        /// </summary>
        private void cmbAnzahl_SelectedIndexChanged(object sender, EventArgs e)
        {
            int tmpIntAnzahl = 0;
            if((int.TryParse(cmbAnzahl.Text, out tmpIntAnzahl)) && (tmpIntAnzahl > 0 && tmpIntAnzahl <= MaxAnzahl))
            {
                // The text is already known to be an integer, so this stores the same number as a
                // double.
                tmpParameter[10] = double.Parse(cmbAnzahl.Text,CultureInfo.InvariantCulture);
            }
            else if(!(intern))
            {
                MessageBox.Show("Die gewählte Anzahl: " + tmpIntAnzahl + " liegt ausserhalb der möglichen Anzahl (1 - " + MaxAnzahl + ")!\n\rBitte korrigieren sie die Eingabe!", "Anzahl fehlerhaft", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                // Resetting the text and index raises this handler again: a valid maximum is taken,
                // and without one (error item only) no further message is shown.
                intern = true;
                cmbAnzahl.Text = MaxAnzahl.ToString();
                cmbAnzahl.SelectedIndex = 0;
                intern = false;
                cmbAnzahl.Focus();
            }
        }
        /// <summary>
        /// Recalculates the count once the user leaves the bar length box, instead of on each
        /// keystroke.
        /// </summary>
        private void tbxStange_Leave(object sender, EventArgs e)
        {
            if(!intern) BerechneAnzahl();
        }
        #endregion
    }
}
