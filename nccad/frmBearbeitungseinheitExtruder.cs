/*
 * Lets the user pick the processing unit (a C axis, a milling or spindle motor, an extruder, a
 * scan probe or G65 Up/Down) and writes that choice into the shared settings object DAT.A. On
 * load, the form shows or enables options according to DAT.A.OEMmajNccad, DAT.A.NCCADVERSION, the
 * device flags and mitExtrScan. It then corrects a saved selection that is not allowed and checks
 * the radio button that matches DAT.A.IndexBAE. Each radio button's CheckedChanged handler fills
 * the gbxBAE group with an image, a heading and a description, and shows or hides the settings and
 * macro buttons; btnEinstellungen_Click opens the settings dialog that fits the checked button.
 * btnOK_Click maps the checked button to an index and sets the C-axis flags, and
 * btnSpeichern_Click runs the same step before it stores the result as the init values and saves
 * the MaschineBAE section of the ini file.
 */
using System;
using System.Windows.Forms;
using DAT;
using INTERPRETER;
using INI_FILE_HANDLING;
using MISC;
using DRATAVAN;
using ResNccad;
using Sprache_nccad;
using MAGL;
using CodeConverter;
using KOSY_MOVE;
using MWBridge;

namespace nccad
{
    public partial class frmBearbeitungseinheitExtruder : Form
    {
        #region Member

        /// <summary>
        /// Dateihandling (530)
        /// </summary>
        private IFH myIFH = new IFH();

        /// <summary>
        /// Decides, together with the version and device flags, whether the extruder and
        /// optical-scan options are shown; it is read only in frmBearbeitungseinheit_Load, so it
        /// must be set by a constructor before the form loads.
        /// </summary>
        private bool mitExtrScan = false;

        #endregion

        #region Init und Dispose der Form-Klasse

        /// <summary>
        /// Default constructor: extruder and scan options are allowed, subject to the version and
        /// device-flag checks done when the form loads.
        /// </summary>
        public frmBearbeitungseinheitExtruder()
        {
            InitializeComponent();
            // Set after InitializeComponent, so nothing in the designer setup depends on it; the
            // Load handler reads it later.
            this.mitExtrScan = true;
        }

        /// <summary>
        /// Constructor that lets the caller turn off the extruder and scan options; false hides
        /// them in every Load branch that would otherwise show them.
        /// </summary>
        public frmBearbeitungseinheitExtruder(bool _mitExtrScan)
        {
            InitializeComponent();

            this.mitExtrScan = _mitExtrScan;

            // Frmbearbeitungseinheit_Load recomputes this visibility from mitExtrScan and the same
            // flag, so on load its value is what decides.
            this.rbtnExtruder_20.Visible = DAT.A.DevFlagExtruderTyp_20;
        }

        #endregion

        #region Events

        /// <summary>
        /// KeyPreview is set on the form, so these keys reach the form before the focused control.
        /// </summary>
        private void frmBearbeitungseinheitExtruder_KeyDown(object sender, KeyEventArgs e)
        {
            // Return only applies the selection to DAT.A through btnOK_Click; it sets no
            // DialogResult and does not close the form.
            if (e.KeyCode == System.Windows.Forms.Keys.Return)
                btnOK_Click(sender, e);
            // Escape closes without calling btnOK_Click, so DAT.A keeps the values it had before
            // the form opened.
            if (e.KeyCode == System.Windows.Forms.Keys.Escape)
                Close();
        }

        #endregion

        #region BAE's

        /// <summary>
        /// Like every BAE handler here, this one does not test Checked, so it also runs when its
        /// button loses the check; all the radio buttons sit directly on the form and so form one
        /// exclusive group.
        /// </summary>
        private void rbtnC_Achse_CheckedChanged(object sender, EventArgs e)
        {
            // The description is built from numbered text entries: one heading line, a blank line,
            // then one entry per line with no newline after the last.
            string stgText = "";
            this.panel4.Visible = true;
            this.panel4.BackgroundImage = ImageBAE.GetImage(1);
            this.gbxBAE.Text = TexteNccad.GetText(5290);
            stgText = TexteNccad.GetText(5300) + "\n\n";
            stgText = stgText + TexteNccad.GetText(5301) + "\n";
            stgText = stgText + TexteNccad.GetText(5302) + "\n";
            stgText = stgText + TexteNccad.GetText(5303) + "\n";
            stgText = stgText + TexteNccad.GetText(5304) + "\n";
            stgText = stgText + TexteNccad.GetText(5305) + "\n";
            stgText = stgText + TexteNccad.GetText(5306);
            this.lblBAE.Text = stgText;
            // The C axis has a settings dialog, which btnEinstellungen_Click opens on the C-axis
            // tab of frmParameter.
            this.btnEinstellungen.Visible = true;

            // The macro button is only offered when NCCADVERSION is above 2; the same rule is
            // repeated in most handlers and in the Load handler.
            if (DAT.A.NCCADVERSION > 2) this.btnBAEmakro.Visible = true;
            else this.btnBAEmakro.Visible = false;
        }

        /// <summary>
        /// Same layout as the C-axis handler, with its own image and heading; text entries 5302,
        /// 5305 and 5306 are shared with it.
        /// </summary>
        private void rbtnHPC_CheckedChanged(object sender, EventArgs e)
        {
            string stgText = "";
            this.panel4.Visible = true;
            this.panel4.BackgroundImage = ImageBAE.GetImage(2);
            this.gbxBAE.Text = TexteNccad.GetText(5291);
            stgText = TexteNccad.GetText(5307) + "\n\n";
            stgText = stgText + TexteNccad.GetText(5308) + "\n";
            stgText = stgText + TexteNccad.GetText(5302) + "\n";
            stgText = stgText + TexteNccad.GetText(5309) + "\n";
            stgText = stgText + TexteNccad.GetText(5310) + "\n";
            stgText = stgText + TexteNccad.GetText(5305) + "\n";
            stgText = stgText + TexteNccad.GetText(5306);
            this.lblBAE.Text = stgText;
            this.btnEinstellungen.Visible = true;

            if (DAT.A.NCCADVERSION > 2) this.btnBAEmakro.Visible = true;
            else this.btnBAEmakro.Visible = false;

        }

        /// <summary>
        /// Image, heading and description depend on DAT.A.OEMmajNccad and, when it is 1, on the
        /// machine type.
        /// </summary>
        private void rbtnMetabo_CheckedChanged(object sender, EventArgs e)
        {
            string stgText = "";
            this.panel4.Visible = true;
            // With OEMmajNccad 1, machine type 2003 gets image 10 and heading 10630; 2004 and
            // every other type get image 9 and heading 10636.
            if (DAT.A.OEMmajNccad == 1)
            {
                if (DAT.A.Maschine.Maschinentyp == 2003)
                {
                    this.panel4.BackgroundImage = ImageBAE.GetImage(10);
                    this.gbxBAE.Text = TexteNccad.GetText(10630);
                }
                else if (DAT.A.Maschine.Maschinentyp == 2004)
                {
                    this.panel4.BackgroundImage = ImageBAE.GetImage(9);
                    this.gbxBAE.Text = TexteNccad.GetText(10636);
                }
                else
                {
                    this.panel4.BackgroundImage = ImageBAE.GetImage(9);
                    this.gbxBAE.Text = TexteNccad.GetText(10636);
                }
            }
            else
            {
                this.panel4.BackgroundImage = ImageBAE.GetImage(3);
                this.gbxBAE.Text = TexteNccad.GetText(5293);
            }

            // The description follows the same split: for machine type 2003 the heading line is
            // text 10630 followed by entries 10631 to 10635, and for any other type it is text
            // 10636 followed by 10637 to 10642; all three variants end with entries 5317 and 5318.
            if (DAT.A.OEMmajNccad == 1)
            {
                if (DAT.A.Maschine.Maschinentyp == 2003)
                {
                    stgText = TexteNccad.GetText(10630) + "\n\n";
                    stgText = stgText + TexteNccad.GetText(10631) + "\n";
                    stgText = stgText + TexteNccad.GetText(10632) + "\n";
                    stgText = stgText + TexteNccad.GetText(10633) + "\n";
                    stgText = stgText + TexteNccad.GetText(10634) + "\n";
                    stgText = stgText + TexteNccad.GetText(10635) + "\n";
                    stgText = stgText + TexteNccad.GetText(5317) + "\n";
                    stgText = stgText + TexteNccad.GetText(5318);
                }
                else
                {
                    stgText = TexteNccad.GetText(10636) + "\n\n";
                    stgText = stgText + TexteNccad.GetText(10637) + "\n";
                    stgText = stgText + TexteNccad.GetText(10638) + "\n";
                    stgText = stgText + TexteNccad.GetText(10639) + "\n";
                    stgText = stgText + TexteNccad.GetText(10640) + "\n";
                    stgText = stgText + TexteNccad.GetText(10641) + "\n";
                    stgText = stgText + TexteNccad.GetText(10642) + "\n";
                    stgText = stgText + TexteNccad.GetText(5317) + "\n";
                    stgText = stgText + TexteNccad.GetText(5318);
                }
            }
            else
            {
                stgText = TexteNccad.GetText(5311) + "\n\n";
                stgText = stgText + TexteNccad.GetText(5312) + "\n";
                stgText = stgText + TexteNccad.GetText(5313) + "\n";
                stgText = stgText + TexteNccad.GetText(5314) + "\n";
                stgText = stgText + TexteNccad.GetText(5315) + "\n";
                stgText = stgText + TexteNccad.GetText(5316) + "\n";
                stgText = stgText + TexteNccad.GetText(5317) + "\n";
                stgText = stgText + TexteNccad.GetText(5318);
            }
            this.lblBAE.Text = stgText;
            // This unit has no settings dialog, so the button that opens one is hidden.
            this.btnEinstellungen.Visible = false;

            if (DAT.A.NCCADVERSION > 2) this.btnBAEmakro.Visible = true;
            else this.btnBAEmakro.Visible = false;
        }

        /// <summary>
        /// Osada and the high-frequency spindle handler share the heading text 5325 and the final
        /// entries 5323 and 5324; both open frmBAE_SpannungsGesteuert from the settings button.
        /// </summary>
        private void rbtnOsada_CheckedChanged(object sender, EventArgs e)
        {
            string stgText = "";
            this.panel4.Visible = true;
            this.panel4.BackgroundImage = ImageBAE.GetImage(4);
            this.gbxBAE.Text = TexteNccad.GetText(5295);
            stgText = TexteNccad.GetText(5325) + "\n\n";
            stgText = stgText + TexteNccad.GetText(5301) + "\n";
            stgText = stgText + TexteNccad.GetText(5302) + "\n";
            stgText = stgText + TexteNccad.GetText(5320) + "\n";
            stgText = stgText + TexteNccad.GetText(5321) + "\n";
            stgText = stgText + TexteNccad.GetText(5322) + "\n";
            stgText = stgText + TexteNccad.GetText(5323) + "\n";
            stgText = stgText + TexteNccad.GetText(5324);
            this.lblBAE.Text = stgText;
            this.btnEinstellungen.Visible = true;

            if (DAT.A.NCCADVERSION > 2) this.btnBAEmakro.Visible = true;
            else this.btnBAEmakro.Visible = false;
        }

        /// <summary>
        /// Same structure as the Osada handler, with image 5, heading 5296 and two more lines in
        /// the description.
        /// </summary>
        private void rbtnSchnellfrequenzspindel_CheckedChanged(object sender, EventArgs e)
        {
            string stgText = "";
            this.panel4.Visible = true;
            this.panel4.BackgroundImage = ImageBAE.GetImage(5);
            this.gbxBAE.Text = TexteNccad.GetText(5296);
            stgText = TexteNccad.GetText(5325) + "\n\n";
            stgText = stgText + TexteNccad.GetText(5301) + "\n";
            stgText = stgText + TexteNccad.GetText(5302) + "\n";
            stgText = stgText + TexteNccad.GetText(5326) + "\n";
            stgText = stgText + TexteNccad.GetText(5327) + "\n";
            stgText = stgText + TexteNccad.GetText(5328) + "\n";
            stgText = stgText + TexteNccad.GetText(5329) + "\n";
            stgText = stgText + TexteNccad.GetText(5323) + "\n";
            stgText = stgText + TexteNccad.GetText(5324);
            this.lblBAE.Text = stgText;
            this.btnEinstellungen.Visible = true;

            if (DAT.A.NCCADVERSION > 2) this.btnBAEmakro.Visible = true;
            else this.btnBAEmakro.Visible = false;
        }

        /// <summary>
        /// Unlike the other handlers, every line here, including the last entry 5339, ends with a
        /// newline.
        /// </summary>
        private void rbtnDrehstromspindel_CheckedChanged(object sender, EventArgs e)
        {
            string stgText = "";
            this.panel4.Visible = true;
            this.panel4.BackgroundImage = ImageBAE.GetImage(6);
            this.gbxBAE.Text = TexteNccad.GetText(5297);
            stgText = TexteNccad.GetText(5330) + "\n\n";
            stgText = stgText + TexteNccad.GetText(5331) + "\n";
            stgText = stgText + TexteNccad.GetText(5332) + "\n";
            stgText = stgText + TexteNccad.GetText(5333) + "\n";
            stgText = stgText + TexteNccad.GetText(5334) + "\n";
            stgText = stgText + TexteNccad.GetText(5335) + "\n";
            stgText = stgText + TexteNccad.GetText(5336) + "\n";
            stgText = stgText + TexteNccad.GetText(5337) + "\n";
            stgText = stgText + TexteNccad.GetText(5338) + "\n";
            stgText = stgText + TexteNccad.GetText(5339) + "\n";
            this.lblBAE.Text = stgText;
            this.btnEinstellungen.Visible = true;

            if (DAT.A.NCCADVERSION > 2) this.btnBAEmakro.Visible = true;
            else this.btnBAEmakro.Visible = false;
        }

        /// <summary>
        /// Clears the group heading and text and hides the image; the button is disabled in the
        /// designer and stays disabled in the Load handler, so it is only checked in code, when
        /// IndexBAE is 6.
        /// </summary>
        private void rbtnKundenspezifischeBAE_CheckedChanged(object sender, EventArgs e)
        {
            string stgText = "";
            this.panel4.Visible = false;
            this.gbxBAE.Text = "";
            stgText = "";
            this.lblBAE.Text = stgText;
            this.btnEinstellungen.Visible = false;
            this.btnBAEmakro.Visible = false;
        }

        #endregion

        #region Einstellungen

        /// <summary>
        /// Opens the settings dialog for the checked unit. The branches are tested in order, and
        /// the first checked button decides which dialog opens.
        /// </summary>
        private void btnEinstellungen_Click(object sender, EventArgs e)
        {
            System.Windows.Forms.DialogResult result = System.Windows.Forms.DialogResult.Cancel;
            // Both dialogs are created before any branch runs; frmParameter is shown only in the
            // two C-axis branches, and the frmBAE_SpannungsGesteuert created with 0 is replaced in
            // the final branch when one of its listed buttons is checked.
            frmParameter frmMaschine = new frmParameter(Maschinen.LadeMaschinenBild(DAT.A.Maschine.Maschinentyp));
            frmBAE_SpannungsGesteuert frmBAE = new frmBAE_SpannungsGesteuert(0);
            // The C-axis flags are written before the dialog opens, with the same values
            // btnOK_Click uses for index 0, so they stay set even when the dialog is cancelled.
            if (this.rbtnCAchse.Checked == true)
            {
                DAT.A.CAxisActivated = -1;
                DAT.A.ServoCAxisActivated = 0;
                DAT.A.CheckCAchse = -1;
                frmMaschine.tabctrlParameter.Visible = true;
                frmMaschine.btnOK.Visible = true;
                frmMaschine.btnAbbrechen.Visible = true;
                frmMaschine.btnSpeichern.Visible = true;
                // The form is initialised before the tab is selected, and the tab is selected
                // before the modal ShowDialog call.
                frmMaschine.InitFormKosyPara();
                frmMaschine.tabctrlParameter.SelectedTab = frmMaschine.tbp11_C_Achse;
                result = frmMaschine.ShowDialog();
                // Any result other than Cancel marks the CAM data as changed in frmMaster.
                if (result != System.Windows.Forms.DialogResult.Cancel)
                {
                    frmMaster.Flag_CAM_Changed = true;
                }
            }
            else if (this.rbtnHPC.Checked == true)
            {

                // The high-power C axis swaps the two activation flags compared with the plain C
                // axis: CAxisActivated 0 and ServoCAxisActivated -1.
                DAT.A.CAxisActivated = 0;
                DAT.A.ServoCAxisActivated = -1;
                DAT.A.CheckCAchse = -1;
                frmMaschine.tabctrlParameter.Visible = true;
                frmMaschine.btnOK.Visible = true;
                frmMaschine.btnAbbrechen.Visible = true;
                frmMaschine.btnSpeichern.Visible = true;
                frmMaschine.InitFormKosyPara();
                frmMaschine.tabctrlParameter.SelectedTab = frmMaschine.tbp11_C_Achse;
                result = frmMaschine.ShowDialog();
                if (result != System.Windows.Forms.DialogResult.Cancel)
                {
                    frmMaster.Flag_CAM_Changed = true;
                }
            }
            else if (rbtnExtruder_10.Checked)
            {
                // Extruders 10 and 12 share one dialog class and differ only in the number passed
                // to it; extruder 20 uses a separate class.
                frmBAE_Extruder_Typ1 frmBAE_1 = new frmBAE_Extruder_Typ1(10);
                frmBAE_1.ShowDialog();
            }
            else if (rbtnExtruder_12.Checked)
            {
                frmBAE_Extruder_Typ1 frmBAE_2 = new frmBAE_Extruder_Typ1(12);
                frmBAE_2.ShowDialog();
            }
            else if (rbtnExtruder_20.Checked)
            {
                frmBAE_Extruder_Typ2 frmBAE_3 = new frmBAE_Extruder_Typ2();
                frmBAE_3.ShowDialog();
            }
            else if (rbtn3DScanWebCam.Checked)
            {
                frmBAE_WebCam frmBAE_4 = new frmBAE_WebCam();
                frmBAE_4.ShowDialog();
            }
            else if (rbtnG65.Checked)
            {
                MessageBox.Show("Hier sollte ein Fenster zur Verwaltung der G65 Up/Down-Makros inklusive der erforderlichen Application.ini-Datei erscheinen!");
            }
            else
            {
                // Remaining units use the voltage-controlled dialog. The 3D probe has no dialog,
                // so the method returns before ShowDialog; its handler also hides this button.
                if (rbtn3DScanAbtaster.Checked)
                {
                    return;
                }
                else if (rbtnOsada.Checked)
                {
                    // The numbers passed here are the same as the IndexBAE values btnOK_Click
                    // stores for these units: 3, 4, 5 and 10.
                    frmBAE = new frmBAE_SpannungsGesteuert(3);
                }
                else if (rbtnSchnellfrequenzspindel.Checked)
                {
                    frmBAE = new frmBAE_SpannungsGesteuert(4);
                }
                else if (rbtnDrehstromspindel.Checked)
                {
                    frmBAE = new frmBAE_SpannungsGesteuert(5);
                }
                else if (rbtnBLDCmotor.Checked)
                {
                    frmBAE = new frmBAE_SpannungsGesteuert(10);
                }
                else if (rbtnKundenspezifischeBAE.Checked)
                {
                    // The customer-specific unit passes 5, the same number as the three-phase
                    // spindle.
                    frmBAE = new frmBAE_SpannungsGesteuert(5);
                }
                // If none of the listed buttons is checked, the dialog created at the start of the
                // method with 0 is shown.
                frmBAE.ShowDialog();
            }
        }

        #endregion

        #region Buttons

        /// <summary>
        /// Also called by btnSpeichern_Click and by the Return key. The designer gives this button
        /// DialogResult OK, so a click closes the form after the handler has run.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            // Maps the checked button to DAT.A.IndexBAE; the index does not follow screen order,
            // for example extruder 12 and 20 are 12 and 13 while the webcam scan is 8. If no
            // button is checked, IndexBAE keeps its old value.
            if (this.rbtnCAchse.Checked == true) DAT.A.IndexBAE = 0;
            else if (this.rbtnHPC.Checked == true) DAT.A.IndexBAE = 1;
            else if (this.rbtnMetabo.Checked == true) DAT.A.IndexBAE = 2;
            else if (this.rbtnOsada.Checked == true) DAT.A.IndexBAE = 3;
            else if (this.rbtnSchnellfrequenzspindel.Checked == true) DAT.A.IndexBAE = 4;
            else if (this.rbtnDrehstromspindel.Checked == true) DAT.A.IndexBAE = 5;
            else if (this.rbtnKundenspezifischeBAE.Checked == true) DAT.A.IndexBAE = 6;
            else if (this.rbtnExtruder_10.Checked == true) DAT.A.IndexBAE = 7;
            else if (this.rbtnExtruder_12.Checked == true) DAT.A.IndexBAE = 12;
            else if (this.rbtnExtruder_20.Checked == true) DAT.A.IndexBAE = 13;
            else if (this.rbtn3DScanWebCam.Checked == true) DAT.A.IndexBAE = 8;
            else if (this.rbtn3DScanAbtaster.Checked == true) DAT.A.IndexBAE = 9;
            else if (this.rbtnBLDCmotor.Checked == true) DAT.A.IndexBAE = 10;
            else if (this.rbtnG65.Checked == true) DAT.A.IndexBAE = 11;

            // Sets the C-axis flags from the stored index. Index 11 (G65) matches no branch, so
            // the flags keep their previous values for it.
            if (DAT.A.IndexBAE == 0)
            {
                DAT.A.CAxisActivated = -1;
                DAT.A.ServoCAxisActivated = 0;
                DAT.A.CheckCAchse = -1;
            }
            else if (DAT.A.IndexBAE == 1)
            {
                DAT.A.CAxisActivated = 0;
                DAT.A.ServoCAxisActivated = -1;
                DAT.A.CheckCAchse = -1;
            }
            else if (DAT.A.IndexBAE == 2 || DAT.A.IndexBAE == 6)
            {
                DAT.A.CAxisActivated = 0;
                DAT.A.ServoCAxisActivated = 0;
                DAT.A.CheckCAchse = 0;
            }
            else if (DAT.A.IndexBAE == 3 || DAT.A.IndexBAE == 4 || DAT.A.IndexBAE == 5 || DAT.A.IndexBAE == 10)
            {
                // For the speed-controlled units, the entry of DAT.A.BaeValues at this index is
                // copied field by field into BaeValuesActive. Checking the Osada button, for
                // example, gives index 3, so BaeValues[3] supplies the speed and voltage limits.
                DAT.A.BaeValuesActive.DrehzahlMin = DAT.A.BaeValues[DAT.A.IndexBAE].DrehzahlMin;
                DAT.A.BaeValuesActive.DrehzahlMax = DAT.A.BaeValues[DAT.A.IndexBAE].DrehzahlMax;
                DAT.A.BaeValuesActive.SpannungMin = DAT.A.BaeValues[DAT.A.IndexBAE].SpannungMin;
                DAT.A.BaeValuesActive.SpannungMax = DAT.A.BaeValues[DAT.A.IndexBAE].SpannungMax;
                DAT.A.CAxisActivated = 0;
                DAT.A.ServoCAxisActivated = 0;
                DAT.A.CheckCAchse = 0;
            }
            else if (DAT.A.IndexBAE == 7 || DAT.A.IndexBAE == 12 || DAT.A.IndexBAE == 13)
            {
                // All three extruders use the same flags as the plain C axis: CAxisActivated -1,
                // ServoCAxisActivated 0 and CheckCAchse -1.
                DAT.A.CAxisActivated = -1;
                DAT.A.ServoCAxisActivated = 0;
                DAT.A.CheckCAchse = -1;
            }
            else if (DAT.A.IndexBAE == 8)
            {
                DAT.A.CAxisActivated = -1;
                DAT.A.ServoCAxisActivated = 0;
                DAT.A.CheckCAchse = -1;
            }
            else if (DAT.A.IndexBAE == 9)
            {
                DAT.A.CAxisActivated = 0;
                DAT.A.ServoCAxisActivated = 0;
                DAT.A.CheckCAchse = 0;
            }

            // Both change flags are set on every call, even when the selection did not change.
            frmMaster.Flag_CAM_Changed = true;
            frmMaster.Flag_CAD_Changed = true;
        }

        #endregion

        #region Sonstige Methoden

        /// <summary>
        /// The order matters: texts first, then visibility, then the correction of a saved index
        /// that is not allowed, and only then the check that fires the matching CheckedChanged
        /// handler to fill the group box.
        /// </summary>
        private void frmBearbeitungseinheit_Load(object sender, EventArgs e)
        {
            SetzeTexte();
            // OEM values 1 and 2 always disable both C-axis options; with NCCADVERSION 2 or lower
            // they also hide extruder and scan and disable the spindle and customer-specific
            // options.
            if (DAT.A.OEMmajNccad == 1 || DAT.A.OEMmajNccad == 2)
            {
                this.rbtnCAchse.Enabled = false;
                this.rbtnHPC.Enabled = false;
                if (DAT.A.NCCADVERSION > 2)
                {
                    // In the chained assignments the right-hand value goes to every control in the
                    // chain, so the label and first extruder button are shown or hidden together.
                    this.lblExtruder.Visible = this.rbtnExtruder_10.Visible = this.mitExtrScan;
                    this.rbtnExtruder_12.Visible = this.mitExtrScan;
                    this.rbtnExtruder_20.Visible = this.mitExtrScan && DAT.A.DevFlagExtruderTyp_20;
                    this.lblScan.Visible = this.rbtn3DScanWebCam.Visible = this.mitExtrScan;
                    // The 3D probe follows only DevFlagAbtasten, not mitExtrScan.
                    this.rbtn3DScanAbtaster.Visible = DAT.A.DevFlagAbtasten;
                }
                else
                {
                    this.lblExtruder.Visible = this.rbtnExtruder_10.Visible = false;
                    this.rbtnExtruder_12.Visible = this.rbtnExtruder_20.Visible  = false;
                    this.lblScan.Visible = this.rbtn3DScanWebCam.Visible = false;
                    this.rbtn3DScanAbtaster.Visible = false;
                    this.rbtnOsada.Enabled = this.rbtnSchnellfrequenzspindel.Enabled = this.rbtnDrehstromspindel.Enabled = this.rbtnKundenspezifischeBAE.Enabled = false;
                }
                // This visibility is replaced further down by DAT.A.CustSet.BLDCerlaubt, so in
                // every branch that setting decides.
                this.rbtnBLDCmotor.Visible = false;
            }
            else
            {
                this.rbtnCAchse.Enabled = true;
                this.rbtnHPC.Enabled = true;
                this.lblExtruder.Visible = this.rbtnExtruder_10.Visible = this.mitExtrScan;
                this.rbtnExtruder_12.Visible = this.mitExtrScan;
                this.rbtnExtruder_20.Visible = this.mitExtrScan && DAT.A.DevFlagExtruderTyp_20;
                if (DAT.A.NCCADVERSION > 2)
                {
                    // The chained value for rbtn3DScanAbtaster is replaced on the next statement,
                    // so its visibility ends up as DevFlagAbtasten, as in the OEM branch.
                    this.lblScan.Visible = this.rbtn3DScanWebCam.Visible = this.rbtn3DScanAbtaster.Visible = this.mitExtrScan;
                    this.rbtn3DScanAbtaster.Visible = DAT.A.DevFlagAbtasten;
                }
                else
                {
                    this.lblScan.Visible = this.rbtn3DScanWebCam.Visible = this.rbtn3DScanAbtaster.Visible = false;
                    this.rbtn3DScanAbtaster.Visible = false;
                }
            }

            // Runs after both branches, so BLDC visibility comes only from the customer setting,
            // whatever the OEM value.
            this.rbtnBLDCmotor.Visible = DAT.A.CustSet.BLDCerlaubt;
            this.lblG65.Visible = this.rbtnG65.Visible = (DAT.A.NCCADVERSION > 2);

            // Later steps may hide the macro button again: the index-based checks below do so for
            // the extruder and scan indices, and so do their CheckedChanged handlers.
            if (DAT.A.NCCADVERSION > 2) this.btnBAEmakro.Visible = true;
            else this.btnBAEmakro.Visible = false;

            //Sicherung gegen unzulässige BAE-Einstellungen
            if (DAT.A.IndexBAE == 9 && !DAT.A.DevFlagAbtasten)
            {
                // An index that the visibility rules above would not allow is reset to 2 with a
                // message: 9 without the probe flag, 10 without BLDC permission, 11 with
                // NCCADVERSION exactly 2.
                MessageBox.Show("Es wurde eine unzulässige BAE-Auswahl gefunden!\r\n"
                        + "Die Einstellung wurde korrigiert zu UniFräsMot.", "Unzulässige BAE-Einstellung",
                        MessageBoxButtons.OK, MessageBoxIcon.Hand);
                // The reset only changes DAT.A.IndexBAE in memory; the C-axis flags and the ini
                // file are not touched until OK or Speichern is pressed.
                DAT.A.IndexBAE = 2;
            }
            else if (DAT.A.IndexBAE == 10 && !DAT.A.CustSet.BLDCerlaubt)
            {
                MessageBox.Show("Es wurde eine unzulässige BAE-Auswahl gefunden!\r\n"
                        + "Die Einstellung wurde korrigiert zu UniFräsMot.", "Unzulässige BAE-Einstellung",
                        MessageBoxButtons.OK, MessageBoxIcon.Hand);
                DAT.A.IndexBAE = 2;
            }
            else if (DAT.A.IndexBAE == 11 && DAT.A.NCCADVERSION == 2)
            {
                MessageBox.Show("Es wurde eine unzulässige BAE-Auswahl gefunden!\r\n"
                        + "Die Einstellung wurde korrigiert zu UniFräsMot.", "Unzulässige BAE-Einstellung",
                        MessageBoxButtons.OK, MessageBoxIcon.Hand);
                DAT.A.IndexBAE = 2;
            }

            // Setting Checked on a radio button fires its CheckedChanged handler, which fills the
            // group box; setting it on a hidden or disabled button works too. An index outside 0
            // to 13 checks nothing, and the group box keeps its designer state.
            if (DAT.A.IndexBAE == 0) this.rbtnCAchse.Checked = true;
            else if (DAT.A.IndexBAE == 1) this.rbtnHPC.Checked = true;
            else if (DAT.A.IndexBAE == 2) this.rbtnMetabo.Checked = true;
            else if (DAT.A.IndexBAE == 3) this.rbtnOsada.Checked = true;
            else if (DAT.A.IndexBAE == 4) this.rbtnSchnellfrequenzspindel.Checked = true;
            else if (DAT.A.IndexBAE == 5) this.rbtnDrehstromspindel.Checked = true;
            else if (DAT.A.IndexBAE == 6) this.rbtnKundenspezifischeBAE.Checked = true;
            else if (DAT.A.IndexBAE == 7)
            {
                // The extruder and scan cases also hide the macro button here, which their
                // CheckedChanged handlers already do.
                this.rbtnExtruder_10.Checked = true;
                this.btnBAEmakro.Visible = false;
            }
            else if (DAT.A.IndexBAE == 12)
            {
                this.rbtnExtruder_12.Checked = true;
                this.btnBAEmakro.Visible = false;
            }
            else if (DAT.A.IndexBAE == 13)
            {
                this.rbtnExtruder_20.Checked = true;
                this.btnBAEmakro.Visible = false;
            }
            else if (DAT.A.IndexBAE == 8)
            {
                this.rbtn3DScanWebCam.Checked = true;
                this.btnBAEmakro.Visible = false;
            }
            else if (DAT.A.IndexBAE == 9)
            {
                this.rbtn3DScanAbtaster.Checked = true;
                this.btnBAEmakro.Visible = false;
            }
            else if (DAT.A.IndexBAE == 10) this.rbtnBLDCmotor.Checked = true;
            else if (DAT.A.IndexBAE == 11) this.rbtnG65.Checked = true;
        }

        /// <summary>
        /// btnOK_Click runs first so the index and C-axis flags are current before they are copied
        /// into the Init values and saved. The button's DialogResult is OK, so the form closes
        /// afterwards.
        /// </summary>
        private void btnSpeichern_Click(object sender, EventArgs e)
        {
            int iResult = 0;
            btnOK_Click(sender, e);
            // The Init values hold the state saved to the ini file, separate from the working
            // values changed by OK.
            DAT.A.InitIndexBAE = DAT.A.IndexBAE;
            DAT.A.InitCAxisActivated = DAT.A.CAxisActivated;
            DAT.A.InitServoCAxisActivated = DAT.A.ServoCAxisActivated;
            DAT.A.MakroManagerInit = DAT.A.MakroManager;

            // Writes only the MaschineBAE section to DAT.A.IniPathFileName; the result code in
            // iResult is not checked afterwards.
            MISC.FileImportExport.SavePrivateIniXMLFile(DAT.A.IniPathFileName, DAT.A.SaveSections.MaschineBAE, ref iResult);
        }

        /// <summary>
        /// Loads the localised control captions from TexteNccad, mostly by number and for a few
        /// controls by string key. The Load handler calls it first, before any CheckedChanged
        /// handler builds the group text.
        /// </summary>
        private void SetzeTexte()
        {
            this.btnEinstellungen.Text = TexteNccad.GetText(5299);
            this.lblSteuerspannung.Text = TexteNccad.GetText(5294);
            // OEM 1 gets a different caption for rbtnMetabo, read from a string key instead of
            // text 5293; this matches the separate image and texts chosen in
            // rbtnMetabo_CheckedChanged.
            if (DAT.A.OEMmajNccad == 1)
                this.rbtnMetabo.Text = TexteNccad.GetText("Proxxon");
            else
                this.rbtnMetabo.Text = TexteNccad.GetText(5293);
            this.btnAbbrechen.Text = TexteNccad.GetText(4318);
            this.btnSpeichern.Text = TexteNccad.GetText(4155);
            this.rbtnKundenspezifischeBAE.Text = TexteNccad.GetText(5298);
            this.rbtnDrehstromspindel.Text = TexteNccad.GetText(5297);
            this.rbtnSchnellfrequenzspindel.Text = TexteNccad.GetText(5296);
            this.rbtnOsada.Text = TexteNccad.GetText(5295);
            this.lblFraesmotor.Text = TexteNccad.GetText(8491);
            this.rbtnHPC.Text = TexteNccad.GetText(5291);
            this.rbtnCAchse.Text = TexteNccad.GetText(5290);
            this.lblAchsenBAE.Text = TexteNccad.GetText(5289);
            this.btnOK.Text = TexteNccad.GetText(3834);
            this.Text = TexteNccad.GetText(5288);
            // Caption looked up by a string key with a suffix; the text 10451_1 goes on two lines
            // in the designer version, and the button is 40 pixels high.
            this.btnBAEmakro.Text = TexteNccad.GetText("10451_1");
            this.rbtn3DScanAbtaster.Text = TexteNccad.GetText(10583);
            this.rbtnBLDCmotor.Text = TexteNccad.GetText(10625);
            this.lblG65.Text = TexteNccad.GetText(10616);
            this.rbtnG65.Text = TexteNccad.GetText(10617);
        }

        #endregion

        /// <summary>
        /// Extruder handlers show one description entry instead of a list, keep the settings button
        /// (which opens frmBAE_Extruder_Typ1 with 10) and hide the macro button.
        /// </summary>
        private void rbtnExtruder10_CheckedChanged(object sender, EventArgs e)
        {
            string stgText = string.Empty;
            this.panel4.Visible = true;
            this.panel4.BackgroundImage = ImageBAE.GetImage(7);
            this.gbxBAE.Text = TexteNccad.GetText(10099);
            stgText = TexteNccad.GetText(10100);
            this.lblBAE.Text = stgText;
            this.btnEinstellungen.Visible = true;
            this.btnBAEmakro.Visible = false;
        }

        private void rbtnExtruder12_CheckedChanged(object sender, EventArgs e)
        {
            string stgText = string.Empty;
            this.panel4.Visible = true;
            // Extruder 12 has its own image 12 and texts 10668 and 10669; its settings dialog is
            // frmBAE_Extruder_Typ1 with 12.
            this.panel4.BackgroundImage = ImageBAE.GetImage(12);
            this.gbxBAE.Text = TexteNccad.GetText(10668);
            stgText = TexteNccad.GetText(10669);
            this.lblBAE.Text = stgText;
            this.btnEinstellungen.Visible = true;
            this.btnBAEmakro.Visible = false;
        }

        private void rbtnExtruder20_CheckedChanged(object sender, EventArgs e)
        {
            string stgText = string.Empty;
            this.panel4.Visible = true;
            // Extruder 20 shows image 7, the same as extruder 10, but its own texts 10670 and
            // 10671; its settings dialog is frmBAE_Extruder_Typ2.
            this.panel4.BackgroundImage = ImageBAE.GetImage(7);
            this.gbxBAE.Text = TexteNccad.GetText(10670);
            stgText = TexteNccad.GetText(10671);
            this.lblBAE.Text = stgText;
            this.btnEinstellungen.Visible = true;
            this.btnBAEmakro.Visible = false;
        }

        /// <summary>
        /// The webcam scan shows no image; the settings button stays visible because
        /// btnEinstellungen_Click opens frmBAE_WebCam for this button.
        /// </summary>
        private void rbtn3DScanWebCam_CheckedChanged(object sender, EventArgs e)
        {
            string stgText = string.Empty;
            this.panel4.Visible = false;
            this.gbxBAE.Text = TexteNccad.GetText("3D Scan");
            stgText = TexteNccad.GetText("");
            this.lblBAE.Text = stgText;
            this.btnEinstellungen.Visible = true;
            this.btnBAEmakro.Visible = false;
        }

        /// <summary>
        /// Opens the macro settings dialog modally for a newly created Makro object; nothing from
        /// it is copied into DAT.A here.
        /// </summary>
        private void btnBAEmakro_Click(object sender, EventArgs e)
        {
            Makro macro = new Makro();
            frmMakroEinstellungen formMakroEinstellungen = new frmMakroEinstellungen(macro);
            formMakroEinstellungen.ShowDialog();
        }

        /// <summary>
        /// The probe description is fixed German text with CRLF breaks, not read from TexteNccad.
        /// The settings button is hidden, which matches the early return for this unit in
        /// btnEinstellungen_Click.
        /// </summary>
        private void rbtn3DScanAbtaster_CheckedChanged(object sender, EventArgs e)
        {
            string stgText = string.Empty;
            this.panel4.Visible = true;
            this.panel4.BackgroundImage = ImageBAE.GetImage(8);
            this.gbxBAE.Text = TexteNccad.GetText("3D-Abtaster");
            stgText += "3D-Abtastsystem mit Berührungsschalter\r\n\r\n";
            stgText += "Ein empfindlicher Schalter wird in allen\r\nRichtungen ausgelöst.\r\n";
            stgText += "Die Anwendungen sind sehr vielfältig:\r\n";
            stgText += "\t\t- 3D-Körper abtasten\r\n";
            stgText += "\t\t- Randkonturen erfassen\r\n";
            stgText += "\t\t- Mechanische Teile prüfen";
            this.lblBAE.Text = stgText;
            this.btnEinstellungen.Visible = false;
            this.btnBAEmakro.Visible = false;
        }

        /// <summary>
        /// The BLDC description is also fixed text; the asterisk line is the note for the asterisk
        /// in the button caption. The settings button opens frmBAE_SpannungsGesteuert with 10.
        /// </summary>
        private void rbtnBLDCmotor_CheckedChanged(object sender, EventArgs e)
        {
            string stgText = "";
            this.panel4.Visible = true;
            this.panel4.BackgroundImage = ImageBAE.GetImage(9);
            this.gbxBAE.Text = TexteNccad.GetText(10625);
            stgText = "Brushless DC-Motor\n\n";
            stgText += "- kraftvoll, leise und vibrationsfrei\n";
            stgText += "  bei hoher Präzision\n";
            stgText += "- stufenlose Drehzahleinstellung im Bereich\n";
            stgText += "  von 200 - 4.000U/min\n";
            stgText += "- hohe Lebensdauer\n";
            stgText += "- geringe Störemission\n";
            stgText += "- Rotationsüberwachung\n";
            stgText += "    * erfordert angepassten Motoranschluß\n";
            this.lblBAE.Text = stgText;
            this.btnEinstellungen.Visible = true;

            if (DAT.A.NCCADVERSION > 2) this.btnBAEmakro.Visible = true;
            else this.btnBAEmakro.Visible = false;
        }

        /// <summary>
        /// G65 shows an empty image area, since the background image is cleared while the panel
        /// stays visible. It always shows the macro button without a version check; the option
        /// itself is only visible when NCCADVERSION is above 2.
        /// </summary>
        private void rbtnG65_CheckedChanged(object sender, EventArgs e)
        {
            string stgText = "";
            this.panel4.Visible = true;
            this.panel4.BackgroundImage = null;
            this.gbxBAE.Text = TexteNccad.GetText(10616);
            stgText += TexteNccad.GetText(10618);
            this.lblBAE.Text = stgText;
            this.btnEinstellungen.Visible = false;
            this.btnBAEmakro.Visible = true;
        }
    }
}
