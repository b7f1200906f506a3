/*
 * Sets up the machine-parameter form and reacts to its controls. On load it sets the texts,
 * relabels the axes for lathe or mill, shows the ini file path, and removes tab pages that the
 * shared settings object DAT.A marks as not applicable. Tab removal goes either through
 * SetVisibleTabpages, which can apply a per-page bit mask, or through an inline chain of version
 * and OEM checks. Radio handlers for the A, B and W axes write the axis mode into DAT.A and switch
 * controls between linear and angular positioning. UmschaltDrehenFraesen swaps labels and Y-axis
 * availability between lathe and mill, and the remaining handlers link two operating-mode check
 * boxes and send numeric fields' key events to one shared filter.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using KOSY_UTILS;

using Sprache_nccad;
using System.Globalization;

namespace MISC
{
    #region " Formen "

    public partial class frmParameter : Form
    {
        /// <summary>
        /// Load handler. The order is texts first, then lathe/mill relabelling, then path display,
        /// then tab removal, and finally the tool group boxes, which are set the same way whichever
        /// tab path was taken.
        /// </summary>
        private void frmParameter_Load(object sender, EventArgs e)
        {
            SetzeTexte(); // Setzen der Uebersetzungs-Texte

            // Runs after SetzeTexte, so if both write the same labels, the lathe/mill texts set by
            // UmschaltDrehenFraesen are the ones that remain.
            UmschaltDrehenFraesen();

            // The same ini path is shortened twice against two widths: once to fit the form's
            // client width for the title bar, and once to fit the label's own width and font.
            this.Text = myStrUtls.PathShorten(DAT.A.IniPathFileName, ClientSize.Width, this.Font);
            lblPfad.Text = myStrUtls.PathShorten(DAT.A.IniPathFileName, lblPfad.Width, lblPfad.Font);

            // When this flag is set, all tab removal is handed to SetVisibleTabpages. Otherwise
            // the inline chain below runs. It matches the non-mask branch of SetVisibleTabpages
            // except that it never touches tbp19_Customer, gbxTestblank or gbxKorrekturwerte.
            if (DAT.A.DevFlagSetTabpagesViaFunction)
            {
                SetVisibleTabpages();
            }
            else
            {

                // The special-functions page stays only in a development setting.
                if (!DAT.A.Develop)
                    tabctrlParameter.TabPages.Remove(tbp18_SonderFunktionen);

                // V 4.1.x start ************************

                if (DAT.A.NCCADVERSION <= 2)
                {
                    // At NCCADVERSION 2 or lower the TMR page and its check box go away, along
                    // with the A, B and W axis pages and the ABCU handwheel page. The V page is
                    // also removed unless OEMmajNccad is 8.
                    tabctrlParameter.TabPages.Remove(tbp17_TMRa); // b20050410 TMR Nachfuehrung bei NCCad4.0
                    cbxTMR.Visible = false;

                    // With OEMmajNccad equal to 8 and version 2 or lower, V survives this step. It
                    // can still be removed further down only if OEMmajNccad is 1, so for 8 it
                    // stays.
                    if (DAT.A.OEMmajNccad != 8)                    
                        tabctrlParameter.TabPages.Remove(tbp13_V_Achse);

                    tabctrlParameter.TabPages.Remove(tbp09_A_Achse);
                    tabctrlParameter.TabPages.Remove(tbp10_B_Achse);
                    tabctrlParameter.TabPages.Remove(tbp14_W_Achse);
                    tabctrlParameter.TabPages.Remove(tbp07_HandradABCU);
                }
                // V 4.1.x ende *************************

                // Ausblendung der Tabs
                if (DAT.A.OEMmajNccad == 1)
                {
                    // For OEMmajNccad 1 the default-values button is hidden and the TMR box is
                    // disabled. Note that UmschaltDrehenFraesen ran earlier and may have enabled
                    // cbxTMR, so this line overrides it.
                    btnStandardwerte.Visible = false;
                    cbxTMR.Enabled = false;

                    // A-Achse & B-Achse
                    if (DAT.A.NCCADVERSION <= 2)
                    {
                        // These pages may already have been removed by the version block above,
                        // because both conditions test NCCADVERSION <= 2.
                        tabctrlParameter.TabPages.Remove(tbp09_A_Achse);
                        tabctrlParameter.TabPages.Remove(tbp10_B_Achse);
                    }

                    // C-Achse
                    if (DAT.A.NCCADVERSION <= 2)
                    {
                        tabctrlParameter.TabPages.Remove(tbp11_C_Achse);
                    }

                    // V-, W- & Drehen-Achse
                    tabctrlParameter.TabPages.Remove(tbp13_V_Achse);
                    // For OEMmajNccad 1 the V, W and TMR pages are removed no matter what the
                    // version is.
                    tabctrlParameter.TabPages.Remove(tbp14_W_Achse);
                    tabctrlParameter.TabPages.Remove(tbp17_TMRa);

                    // OEMminNccad values 2, 21, 23 and 29 drop the turning page. The values 3, 31
                    // and 33 instead drop the U axis and brakes pages. Any other minor value keeps
                    // all three.
                    if (DAT.A.OEMminNccad == 2 || DAT.A.OEMminNccad == 21 || DAT.A.OEMminNccad == 23 || DAT.A.OEMminNccad == 29)
                    {
                        tabctrlParameter.TabPages.Remove(tbp15_Drehen);
                    }
                    else if (DAT.A.OEMminNccad == 3 || DAT.A.OEMminNccad == 31 || DAT.A.OEMminNccad == 33)
                    {
                        tabctrlParameter.TabPages.Remove(tbp12_U_Achse);
                        tabctrlParameter.TabPages.Remove(tbp16_Bremsen);
                    }
                }
                else if (DAT.A.OEMmajNccad == 2)
                {
                    // C-Achse
                    if (DAT.A.NCCADVERSION <= 2)
                    {
                        tabctrlParameter.TabPages.Remove(tbp11_C_Achse);
                    }
                }
                
                // for Millingsapp lathe only
                if (!DAT.A.IsDrehBank)
                    tabctrlParameter.TabPages.Remove(tbp15_Drehen);

                // These three antast controls are forced visible and the COM search button hidden
                // on this path, whatever the OEM or version.
                lblAntastweg.Visible = tbxAntastweg.Visible = lblAntastwegEinheit.Visible = true;
                btnSearchCOM.Visible = false;

                // A lathe never shows the C axis page. A mill has already lost tbp15_Drehen on the
                // line above, so turning and C axis pages never appear together.
                if (DAT.A.IsDrehBank) tabctrlParameter.TabPages.Remove(tbp11_C_Achse);
            }

            // These run for both tab paths. Tool-length, tool-memory and tool-length check box are
            // hidden on a lathe. The probe and magazine groups additionally need their development
            // flags.
            gbxWzL.Visible = !DAT.A.IsDrehBank;
            gbxAbtaster.Visible = DAT.A.DevFlagAntastSensorWaehlbar && !DAT.A.IsDrehBank;
            gbxWzWMagazin.Visible = DAT.A.DevFlagMagPos && !DAT.A.IsDrehBank;
            cbxWzKorrSpeicherEinfach.Visible = !DAT.A.IsDrehBank;
            cbxWzL.Visible = !DAT.A.IsDrehBank;
        }

        #region " Methods "
        /// <summary>
        /// Removes tab pages that do not apply. When CustSet.ParameterEnabled is positive it is
        /// read as a bit mask over the nineteen pages; otherwise the version/OEM chain is used, the
        /// same chain as in frmParameter_Load plus the Customer page handling.
        /// </summary>
        private void SetVisibleTabpages()
        {
            if (DAT.A.CustSet.ParameterEnabled > 0)
            {
                // Any exception inside this block is caught and ignored. Pages removed before the
                // exception stay removed and the rest stay shown.
                try {
                    // The position in this array is the bit number in ParameterEnabled. Bit 0 is
                    // tbp01, and so on up to bit 18 for tbp19. Inserting or reordering entries
                    // shifts every later page onto a different bit.
                    TabPage[] tempTpg = new TabPage[] { 
                        this.tbp01_Grundeinstellungen ,
                        this.tbp02_Maschine_XYZ       ,
                        this.tbp03_ElektronikAdress   , 
                        this.tbp04_Elektronik_Parameter ,
                        this.tbp05_Sicherheit        ,
                        this.tbp06_HandradXYZ         ,
                        this.tbp07_HandradABCU        ,
                        this.tbp08_Optionen           ,
                        this.tbp09_A_Achse            ,
                        this.tbp10_B_Achse            ,
                        this.tbp11_C_Achse            ,
                        this.tbp12_U_Achse            ,
                        this.tbp13_V_Achse            ,
                        this.tbp14_W_Achse            ,
                        this.tbp15_Drehen,
                        this.tbp16_Bremsen            ,
                        this.tbp17_TMRa                ,
                        this.tbp18_SonderFunktionen,
                        this.tbp19_Customer
                    } ;
                    // Shift binds tighter than &, so each page tests ParameterEnabled & (1 <<
                    // index). Example: ParameterEnabled = 5 (binary 101) keeps tbp01 (bit 0) and
                    // tbp03 (bit 2) and removes all others. Array.IndexOf finds the right bit
                    // because each page appears once.
                    foreach (TabPage tpg in tempTpg)
                        if ((DAT.A.CustSet.ParameterEnabled & 1 << Array.IndexOf(tempTpg , tpg)) == 0)
                            tabctrlParameter.TabPages.Remove(tpg);

                    // Even if its bit is set, the turning page is removed on a mill, so the mask
                    // alone cannot show it there.
                    if (!DAT.A.IsDrehBank) tabctrlParameter.TabPages.Remove(tbp15_Drehen);
                }catch{}
            }
            else
            {
                // From here the branch repeats the inline chain in frmParameter_Load. Changes to
                // one usually need the same change in the other.
                if (!DAT.A.Develop)
                    tabctrlParameter.TabPages.Remove(tbp18_SonderFunktionen);

                // The Customer page is removed only when both flags are off. If either flag is on,
                // the page stays and each flag shows or hides its own group box.
                if (!DAT.A.DevFlagIndivBlankHeight && !DAT.A.DevFlagKorrWert)
                    tabctrlParameter.TabPages.Remove(tbp19_Customer);
                else
                {
                    gbxTestblank.Visible = DAT.A.DevFlagIndivBlankHeight;
                    gbxKorrekturwerte.Visible = DAT.A.DevFlagKorrWert;
                }
                    // V 4.1.x start ************************

                if (DAT.A.NCCADVERSION <= 2)
                {
                    // Version 2 or lower: the same removals as in the load path, with V kept only
                    // for OEMmajNccad 8.
                    tabctrlParameter.TabPages.Remove(tbp17_TMRa); // b20050410 TMR Nachfuehrung bei NCCad4.0
                    cbxTMR.Visible = false;

                    if (DAT.A.OEMmajNccad != 8)
                        tabctrlParameter.TabPages.Remove(tbp13_V_Achse);

                    tabctrlParameter.TabPages.Remove(tbp09_A_Achse);
                    tabctrlParameter.TabPages.Remove(tbp10_B_Achse);
                    tabctrlParameter.TabPages.Remove(tbp14_W_Achse);
                    tabctrlParameter.TabPages.Remove(tbp07_HandradABCU);
                }
                // V 4.1.x ende *************************

                // Ausblendung der Tabs
                if (DAT.A.OEMmajNccad == 1)
                {
                    // OEMmajNccad 1 hides the defaults button and disables TMR. The A/B and C
                    // removals below may repeat removals done above for the same version
                    // condition.
                    btnStandardwerte.Visible = false;
                    cbxTMR.Enabled = false;

                    // A-Achse & B-Achse
                    if (DAT.A.NCCADVERSION <= 2)
                    {
                        tabctrlParameter.TabPages.Remove(tbp09_A_Achse);
                        tabctrlParameter.TabPages.Remove(tbp10_B_Achse);
                    }

                    // C-Achse
                    if (DAT.A.NCCADVERSION <= 2)
                    {
                        tabctrlParameter.TabPages.Remove(tbp11_C_Achse);
                    }

                    // V-, W- & Drehen-Achse
                    tabctrlParameter.TabPages.Remove(tbp13_V_Achse);
                    tabctrlParameter.TabPages.Remove(tbp14_W_Achse);
                    tabctrlParameter.TabPages.Remove(tbp17_TMRa);

                    // The same minor-OEM split as in the load path: 2/21/23/29 lose turning,
                    // 3/31/33 lose U axis and brakes.
                    if (DAT.A.OEMminNccad == 2 || DAT.A.OEMminNccad == 21 || DAT.A.OEMminNccad == 23 || DAT.A.OEMminNccad == 29)
                    {
                        tabctrlParameter.TabPages.Remove(tbp15_Drehen);
                    }
                    else if (DAT.A.OEMminNccad == 3 || DAT.A.OEMminNccad == 31 || DAT.A.OEMminNccad == 33)
                    {
                        tabctrlParameter.TabPages.Remove(tbp12_U_Achse);
                        tabctrlParameter.TabPages.Remove(tbp16_Bremsen);                        
                    }
                }
                else if (DAT.A.OEMmajNccad == 2)
                {
                    // C-Achse
                    if (DAT.A.NCCADVERSION <= 2)
                    {
                        tabctrlParameter.TabPages.Remove(tbp11_C_Achse);
                    }
                }

                // for Millingsapp lathe only
                if (!DAT.A.IsDrehBank) tabctrlParameter.TabPages.Remove(tbp15_Drehen);

                // These run on the non-mask branch only. With a positive mask the antast controls
                // and the COM button keep their designer state.
                lblAntastweg.Visible = tbxAntastweg.Visible = lblAntastwegEinheit.Visible = true;
                btnSearchCOM.Visible = false;

                // On a lathe the C axis page is removed even when the mask path is not used.
                if (DAT.A.IsDrehBank) tabctrlParameter.TabPages.Remove(tbp11_C_Achse);
            }
        }
        #endregion // Methods

        #region " on Axis - RadioButtons &  based rb_enable-methods "

        //---------------------------------------------
        //---------------------------------------------
        //------------------A-Achse--------------------
        //---------------------------------------------
        //---------------------------------------------

        private void rbtnLinearA_CheckedChanged(object sender, EventArgs e)
        {
            // CheckedChanged fires for both the button being checked and the one being cleared, so
            // the Checked test lets only the newly selected button act. Mode 0 is written to the
            // shared DAT.A for A.
            if (this.rbtnLinearA.Checked)
            {
                DAT.A.AAxisMode = 0;
                // Linear is enabled before angular is disabled. The two methods touch different
                // control sets, so the order does not change the result.
                EnableAAchseLinear(true);
                EnableAAchseWinkelpos(false);

                // Unit, step and format labels are reset to the millimetre texts; the format range
                // shown for linear is 10 to 9000 mm.
                lblSchrittEinheitA.Text = TexteNccad.GetText(4328); //Schritteinheit [mm]
                lblWegProSchrittA.Text = TexteNccad.GetText(5403);// Im Schrittmodus 1/4 mm..., im Steuerungsbetrieb µm
                lblFormatA.Text = TexteNccad.GetText(5387) + " (10 - 9000 mm) :";//Format:
                lblUnitA.Text = TexteNccad.GetText(4328);//mm
            }
        }

        /// <summary>
        /// Parameterfenster -> Achse A
        /// </summary>
        private void EnableAAchseWinkelpos(bool aktiviert)
        {
            // Turns the gear ratio (motor:spindle) and steps-per-revolution controls for A fully
            // on or off. Only angular mode enables them.
            if (aktiviert == true)
            {
                gbxUebersetzungA.Enabled = true;               //Uebersetzung
                lblUebersetzungsverhaeltnisA.Enabled = true;
                lblMotorA.Enabled = true;
                lblDpplPktMotSpinA1.Enabled = true;
                lblSpindelA.Enabled = true;
                txtMotorA.Enabled = true;
                lblDpplPktMotSpinA2.Enabled = true;
                txtSpindelA.Enabled = true;
                lblSchritteProUmdrehungA.Enabled = true; //Schritte pro Motorumdrehung
                txtSchritteProUmdrehungA.Enabled = true;
            }
            else
            {
                gbxUebersetzungA.Enabled = false;               //Uebersetzung
                lblUebersetzungsverhaeltnisA.Enabled = false;
                lblMotorA.Enabled = false;
                lblDpplPktMotSpinA1.Enabled = false;
                lblSpindelA.Enabled = false;
                txtMotorA.Enabled = false;
                lblDpplPktMotSpinA2.Enabled = false;
                txtSpindelA.Enabled = false;
                lblSchritteProUmdrehungA.Enabled = false; //Schritte pro Motorumdrehung
                txtSchritteProUmdrehungA.Enabled = false;
            }
        }
        /// <summary>
        /// Parameterfenster -> Achse A
        /// </summary>
        private void EnableAAchseLinear(bool aktiviert)
        {
            // Enabling turns on the step, format and unit controls. Disabling turns off only the
            // step-width label, its unit label and its text box, so the format box and unit label
            // stay usable in angular mode, where they are relabelled in degrees.
            if (aktiviert == true)
            {
                lblSchrittEinheitA.Enabled = true;
                lblWegProSchrittA.Enabled = true; //Im Schrittmodus 1/4 mm , im Steuerungsbetrieb 1um
                lblFormatA.Enabled = true;
                lblUnitA.Enabled = true;

                gbxAchsFormateSchrittweiteA.Enabled = true;
                txtFormatA.Enabled = true;              //Format
                txtWegProSchrittA.Enabled = true;       //Im Schrittmodus 1/4 mm , im Steuerungsbetrieb 1um
            }
            else
            {
                lblWegProSchrittA.Enabled = false; //Im Schrittmodus 1/4 mm , im Steuerungsbetrieb 1um
                lblSchrittEinheitA.Enabled = false;
                txtWegProSchrittA.Enabled = false;       //Im Schrittmodus 1/4 mm , im Steuerungsbetrieb 1um
            }
        }
        /// <summary>
        /// Winkelpos. bei Achse A ausgewählt
        /// </summary>
        private void rbtnWinkelpositionierungA_CheckedChanged(object sender, EventArgs e)
        {
            // Mode 1 is written to DAT.A for A. Linear is switched off first, which leaves the
            // format controls enabled, and then gear ratio and steps per revolution are switched
            // on.
            if (this.rbtnWinkelpositionierungA.Checked)
            {
                DAT.A.AAxisMode = 1;
                EnableAAchseLinear(false);
                EnableAAchseWinkelpos(true);

                // The degree unit is a literal string, not a translated text, and the format range
                // drops to 10 to 360 degrees.
                lblSchrittEinheitA.Text = "[ ° ]";                                  //Schritteinheit ° anzeigen
                lblWegProSchrittA.Text = TexteNccad.GetText(5393);// °
                lblFormatA.Text = TexteNccad.GetText(5387) + " (10 - 360 °) :";     //Bereich 10-360° anzeigen
                lblUnitA.Text = "[ ° ]";                                            //Einheit anzeigen
            }
        }
        /// <summary>
        /// Benutzer will interne Referenzmarke bei A nutzen
        /// </summary>
        private void rbtnAIntern_CheckedChanged(object sender, EventArgs e)
        {
            // The internal reference mark fixes the pulse length: the text box is overwritten with
            // 1 and disabled along with its unit label.
            int impulsBreite = 1; //Impulsbreite bei AIntern

            if (this.rbtnAIntern.Checked)
            {
                txtImpulslaengeA.Enabled = false;
                lblEndstEinheitA.Enabled = false;
                // Any value the user typed before is lost. Switching back to extern re-enables the
                // box but keeps the 1.
                txtImpulslaengeA.Text = impulsBreite.ToString(CultureInfo.InvariantCulture);
            }
        }
        /// <summary>
        /// Benutzer will externe Referenzmarke bei A nutzen
        /// </summary>
        private void rbtnAExtern_CheckedChanged(object sender, EventArgs e)
        {
            // External reference mark: the pulse-length box and unit label become editable again,
            // and the current text is kept.
            if (this.rbtnAExtern.Checked)
            {
                txtImpulslaengeA.Enabled = true;
                lblEndstEinheitA.Enabled = true;
            }
        }

        //---------------------------------------------
        //---------------------------------------------
        //------------------B-Achse--------------------
        //---------------------------------------------
        //---------------------------------------------
        /// <summary>
        /// Linear bei B ausgewählt
        /// </summary>
        private void rbtnLinearB_CheckedChanged(object sender, EventArgs e)
        {
            // The B axis mirrors A: mode 0 goes to DAT.A.BAxisMode, the linear controls are
            // enabled and the gear controls disabled. Only the format text id differs from A.
            if (this.rbtnLinearB.Checked)
            {
                DAT.A.BAxisMode = 0;
                EnableBAchseLinear(true);
                EnableBAchseWinkelpos(false);

                lblSchrittEinheitB.Text = TexteNccad.GetText(4328); //Schritteinheit [mm]
                lblWegProSchrittB.Text = TexteNccad.GetText(5403);// Im Schrittmodus 1/4 mm..., im Steuerungsbetrieb µm
                lblFormatB.Text = TexteNccad.GetText(5388) + " (10 - 9000 mm) :";//Format:
                lblUnitB.Text = TexteNccad.GetText(4328);//mm
            }
        }
        /// <summary>
        /// Parameterfenster -> Achse B
        /// </summary>
        private void EnableBAchseWinkelpos(bool aktiviert)
        {
            // The same on/off pattern as for A, applied to B's gear ratio and steps-per-revolution
            // controls.
            if (aktiviert == true)
            {
                gbxUebersetzungB.Enabled = true;               //Uebersetzung
                lblUebersetzungsverhaeltnisB.Enabled = true;
                lblMotorB.Enabled = true;
                lblDpplPktMotSpinB1.Enabled = true;
                lblSpindelB.Enabled = true;
                txtMotorB.Enabled = true;
                lblDpplPktMotSpinB2.Enabled = true;
                txtSpindelB.Enabled = true;
                lblSchritteProUmdrehungB.Enabled = true; //Schritte pro Motorumdrehung
                txtSchritteProUmdrehungB.Enabled = true;
            }
            else
            {
                gbxUebersetzungB.Enabled = false;               //Uebersetzung
                lblUebersetzungsverhaeltnisB.Enabled = false;
                lblMotorB.Enabled = false;
                lblDpplPktMotSpinB1.Enabled = false;
                lblSpindelB.Enabled = false;
                txtMotorB.Enabled = false;
                lblDpplPktMotSpinB2.Enabled = false;
                txtSpindelB.Enabled = false;
                lblSchritteProUmdrehungB.Enabled = false; //Schritte pro Motorumdrehung
                txtSchritteProUmdrehungB.Enabled = false;
            }
        }
        /// <summary>
        /// Parameterfenster -> Achse B
        /// </summary>
        private void EnableBAchseLinear(bool aktiviert)
        {
            // As with A, the false branch disables only the step-width label, unit and box, and
            // leaves B's format controls enabled for angular mode.
            if (aktiviert == true)
            {
                lblSchrittEinheitB.Enabled = true;
                lblWegProSchrittB.Enabled = true; //Im Schrittmodus 1/4 mm , im Steuerungsbetrieb 1um
                lblFormatB.Enabled = true;
                lblUnitB.Enabled = true;

                gbxAchsFormateSchrittweiteB.Enabled = true; //Format
                txtFormatB.Enabled = true;
                txtWegProSchrittB.Enabled = true;       //Im Schrittmodus 1/4 mm , im Steuerungsbetrieb 1um
            }
            else
            {
                lblWegProSchrittB.Enabled = false; //Im Schrittmodus 1/4 mm , im Steuerungsbetrieb 1um
                lblSchrittEinheitB.Enabled = false;
                txtWegProSchrittB.Enabled = false;       //Im Schrittmodus 1/4 mm , im Steuerungsbetrieb 1um
            }
        }
        /// <summary>
        /// Winkelpos. bei Achse B ausgewählt
        /// </summary>
        private void rbtnWinkelpositionierungB_CheckedChanged(object sender, EventArgs e)
        {
            // Angular mode for B: mode 1, gear controls on, labels switched to degrees with the 10
            // to 360 range.
            if (this.rbtnWinkelpositionierungB.Checked)
            {
                DAT.A.BAxisMode = 1;
                EnableBAchseLinear(false);
                EnableBAchseWinkelpos(true);

                lblSchrittEinheitB.Text = "[ ° ]";                                  //Schritteinheit ° anzeigen
                lblWegProSchrittB.Text = TexteNccad.GetText(5393);// °
                lblFormatB.Text = TexteNccad.GetText(5388) + " (10 - 360 °) :";     //Bereich 10-360° anzeigen
                lblUnitB.Text = "[ ° ]";                                            //Einheit anzeigen
            }
        }
        /// <summary>
        /// Benutzer will interne Referenzmarke bei B nutzen
        /// </summary>
        private void rbtnBIntern_CheckedChanged(object sender, EventArgs e)
        {
            // Internal reference for B forces pulse length 1 and locks the field, just as for A.
            int impulsBreite = 1; //Impulsbreite bei BIntern

            if (this.rbtnBIntern.Checked)
            {
                txtImpulslaengeB.Enabled = false;
                lblEndstEinheitB.Enabled = false;
                txtImpulslaengeB.Text = impulsBreite.ToString(CultureInfo.InvariantCulture);
            }
        }
        /// <summary>
        /// Benutzer will externe Referenzmarke bei B nutzen
        /// </summary>
        private void rbtnBExtern_CheckedChanged(object sender, EventArgs e)
        {
            // Extern for B unlocks the pulse-length field and keeps whatever it holds.
            if (this.rbtnBExtern.Checked)
            {
                txtImpulslaengeB.Enabled = true;
                lblEndstEinheitB.Enabled = true;
            }
        }

        //---------------------------------------------
        //---------------------------------------------
        //------------------W-Achse--------------------
        //---------------------------------------------
        //---------------------------------------------
        /// <summary>
        /// Linear bei W ausgewählt
        /// </summary>
        private void rbtnLinearW_CheckedChanged(object sender, EventArgs e)
        {
            // W mirrors A and B but writes its step text into lblSchrittW and uses its own format
            // text id. Mode 0 goes to DAT.A.WAxisMode.
            if (this.rbtnLinearW.Checked)
            {
                DAT.A.WAxisMode = 0;
                EnableWAchseLinear(true);
                EnableWAchseWinkelpos(false);

                lblSchrittEinheitW.Text = TexteNccad.GetText(4328); //Schritteinheit [mm]
                lblSchrittW.Text = TexteNccad.GetText(5403);// Im Schrittmodus 1/4 mm..., im Steuerungsbetrieb µm
                lblFormatW.Text = TexteNccad.GetText(8813) + " (10 - 9000 mm) :";//Format:
                lblUnitW.Text = TexteNccad.GetText(4328);//mm
            }
        }
        /// <summary>
        /// Parameterfenster -> Achse W
        /// </summary>
        private void EnableWAchseWinkelpos(bool aktiviert)
        {
            // This assigns the flag directly instead of using an if/else, which gives the same
            // on/off result as the A and B versions, applied here to gbxAchseW and W's gear
            // controls.
            gbxAchseW.Enabled = aktiviert;               //Uebersetzung
            lblUebersetzungsverhaeltnisW.Enabled = aktiviert;
            lblMotorW.Enabled = aktiviert;
            lblDoppelpunktMotorSpindelW1.Enabled = aktiviert;
            lblDoppelpunktMotorSpindelW2.Enabled = aktiviert;
            lblSpindelW.Enabled = aktiviert;
            txtMotorW.Enabled = aktiviert;
            txtSpindelW.Enabled = aktiviert;
            lblSchritteProUmdrehungW.Enabled = aktiviert; //Schritte pro Motorumdrehung
            txtSchritteProUmdrehungW.Enabled = aktiviert;
        }
        /// <summary>
        /// Parameterfenster -> Achse W
        /// </summary>
        private void EnableWAchseLinear(bool aktiviert)
        {
            // Linear on enables W's step and format controls; the format box here is txtWAchse.
            // Linear off again leaves the format controls enabled.
            if (aktiviert == true)
            {
                lblSchrittEinheitW.Enabled = true;
                lblSchrittW.Enabled = true; //Im Schrittmodus 1/4 mm , im Steuerungsbetrieb 1um
                lblFormatW.Enabled = true;
                lblUnitW.Enabled = true;

                gbxAchsformateSchrittweitenW.Enabled = true; //Format
                txtWAchse.Enabled = true;                   //Achsformat                        
                txtWegProSchrittW.Enabled = true;       //Im Schrittmodus 1/4 mm , im Steuerungsbetrieb 1um
            }
            else
            {
                lblSchrittW.Enabled = false; //Im Schrittmodus 1/4 mm , im Steuerungsbetrieb 1um
                lblSchrittEinheitW.Enabled = false;
                txtWegProSchrittW.Enabled = false;       //Im Schrittmodus 1/4 mm , im Steuerungsbetrieb 1um
            }
        }
        /// <summary>
        /// Winkelpos. bei Achse W ausgewählt
        /// </summary>
        private void rbtnWinkelpositionierungW_CheckedChanged(object sender, EventArgs e)
        {
            // Angular mode for W: mode 1, the linear step controls off, gear controls on, and
            // degree labels.
            if (this.rbtnWinkelpositionierungW.Checked)
            {
                DAT.A.WAxisMode = 1;
                EnableWAchseLinear(false);
                EnableWAchseWinkelpos(true);

                lblSchrittEinheitW.Text = "[ ° ]";                                  //Schritteinheit ° anzeigen
                lblSchrittW.Text = TexteNccad.GetText(5393);// °
                lblFormatW.Text = TexteNccad.GetText(8813) + " (10 - 360 °) :";     //Bereich 10-360° anzeigen
                lblUnitW.Text = "[ ° ]";                                            //Einheit anzeigen
            }
        }
        /// <summary>
        /// Benutzer will interne Referenzmarke bei W nutzen
        /// </summary>
        private void rbtnWIntern_CheckedChanged(object sender, EventArgs e)
        {
            // Internal reference for W: pulse length fixed at 1 and the field locked.
            int impulsBreite = 1; //Impulsbreite bei WIntern

            if (this.rbtnWIntern.Checked)
            {
                txtImpulslaengeW.Enabled = false;
                lblEndstEinheitW.Enabled = false;
                txtImpulslaengeW.Text = impulsBreite.ToString(CultureInfo.InvariantCulture);
            }
        }
        /// <summary>
        /// Benutzer will externe Referenzmarke bei W nutzen
        /// </summary>
        private void rbtnWExtern_CheckedChanged(object sender, EventArgs e)
        {
            // Extern for W re-enables the pulse-length field without restoring an earlier value.
            if (this.rbtnWExtern.Checked)
            {
                txtImpulslaengeW.Enabled = true;
                lblEndstEinheitW.Enabled = true;
            }
        }

        //---------------------------------------------
        //---------------------------------------------
        //------------------V-Achse--------------------
        //---------------------------------------------
        //---------------------------------------------
        /// <summary>
        /// Linear bei V ausgewählt
        /// </summary>
        private void rbtnLinearV_CheckedChanged(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// Parameterfenster -> Achse V
        /// </summary>
        private void EnableVAchseWinkelpos(bool aktiviert)
        {
        }
        /// <summary>
        /// Parameterfenster -> Achse V
        /// </summary>
        private void EnableVAchseLinear(bool aktiviert)
        {
        }
        /// <summary>
        /// Winkelpos. bei Achse V ausgewählt
        /// </summary>
        private void rbtnWinkelpositionierungV_CheckedChanged(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// Benutzer will interne Referenzmarke bei V nutzen
        /// </summary>
        private void rbtnVIntern_CheckedChanged(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// Benutzer will externe Referenzmarke bei V nutzen
        /// </summary>
        private void rbtnVExtern_CheckedChanged(object sender, EventArgs e)
        {
        }
        #endregion
        #region " stuff "

        /// <summary>
        /// settings when Turn-operations are (de)activated
        /// </summary>
        public void UmschaltDrehenFraesen()
        {
            // Lathe branch. Each X and Z label gets the text id that the mill branch gives to the
            // other axis, for example 4272 and 4270 here against 4270 and 4272 below. Mixing up a
            // pair shows the wrong axis name.
            if (DAT.A.IsDrehBank)
            {
                lblSonderformateXAchse.Text = TexteNccad.GetText(4272);
                lblSonderformateZAchse.Text = TexteNccad.GetText(4270);

                lblGeschwindigkeitsfaktorZAchse.Text = TexteNccad.GetText(4484);
                lblGeschwindigkeitsfaktorXAchse.Text = TexteNccad.GetText(4278);

                lblWegProSchrittX.Text = TexteNccad.GetText(4306);
                lblWegProSchrittZ.Text = TexteNccad.GetText(4304);
                lblSpielX.Text = TexteNccad.GetText(5376);
                lblSpielZ.Text = TexteNccad.GetText(5374);
                lblKorrFaktorZ.Text = TexteNccad.GetText(4484);
                lblKorrFaktorY.Text = TexteNccad.GetText(4485);
                lblKorrFaktorX.Text = TexteNccad.GetText(4278);
                lblEndXAchse.Text = TexteNccad.GetText(5104);
                lblEndZAchse.Text = TexteNccad.GetText(5102);

                lblX_plus_minus.Text = TexteNccad.GetText(5104);
                lblZ_plus_minus.Text = TexteNccad.GetText(5102);
                lblEndstufenX.Text = TexteNccad.GetText(5104);
                lblEndstufenZ.Text = TexteNccad.GetText(5102);

                
                gbxHandradX.Text = TexteNccad.GetText(5134);
                gbxHandradZ.Text = TexteNccad.GetText(5132);
                chkRichtungswechselX.Text = TexteNccad.GetText(5099);
                chkRichtungswechselZ.Text = TexteNccad.GetText(5097);
                lblStromstufeX.Text = TexteNccad.GetText(5104);
                lblStromstufeZ.Text = TexteNccad.GetText(5102);


                // On a lathe every Y axis input is disabled, including limit switch, reference
                // direction, reference mark and pulse controls.
                lblSonderformateYAchse.Enabled = false;
                txtSonderformatY.Enabled = false;
                lblWegProSchrittY.Enabled = false;
                txtWegProSchrittY.Enabled = false;
                lblSpielY.Enabled = false;
                txtSpielY.Enabled = false;
                lblKorrFaktorY.Enabled = false;
                tbxKorrFaktorY.Enabled = false;
                lblEndYAchse.Enabled = false;
                rbtnSchliesserY.Enabled = false;
                rbtnOeffnerY.Enabled = false;
                txtLoesewegY.Enabled = false;
                lblSchritteY.Enabled = false;
                txtSicherheitsabstandY.Enabled = false;
                lblSchritteY2.Enabled = false;
                rbtnYminus.Enabled = false;
                rbtnYplus.Enabled = false;
                lblEndstufenY.Enabled = false;
                rbtnYIntern.Enabled = false;
                rbtnYExtern.Enabled = false;
                txtImpulslaengeY.Enabled = false;
                lblµsY.Enabled = false;

                // The encoder group is usable only on a lathe; the mill branch disables it again.
                gbxDrehgeber.Enabled = true;

                gbxWerkzeugMessmethode.Enabled = false;
                // A lathe always switches the form to special formats. The mill branch does not
                // switch back, so rbtnSonderformate stays checked after a later switch to milling.
                rbtnStandartformate.Checked = false;
                rbtnSonderformate.Checked = true;

                gbxUseVGZ.Text      = TexteNccad.GetText(5502); 
                Check_UseVGZActive.Text = TexteNccad.GetText(5503); 

                // Tool-length and TMR check boxes are disabled on a lathe. The tool-width box is
                // disabled too, but only for OEMmajNccad 1.
                cbxWzL.Enabled = false;
                cbxTMR.Enabled = false;

                if(DAT.A.OEMmajNccad == 1) 
                    cbxWzW.Enabled = false;

                // The tool-length group is hidden here and also in frmParameter_Load, so it stays
                // hidden on a lathe whichever runs last.
                gbxWzL.Visible = false;
            }
            else
            {

                // Mill branch: the X/Z text ids are the reverse of the lathe branch above.
                lblSonderformateXAchse.Text = TexteNccad.GetText(4270);
                lblSonderformateZAchse.Text = TexteNccad.GetText(4272);

                lblGeschwindigkeitsfaktorZAchse.Text = TexteNccad.GetText(4278);
                lblGeschwindigkeitsfaktorXAchse.Text = TexteNccad.GetText(4484);

                lblWegProSchrittX.Text = TexteNccad.GetText(4304);
                lblWegProSchrittZ.Text = TexteNccad.GetText(4306);
                lblSpielX.Text = TexteNccad.GetText(5374);
                lblSpielZ.Text = TexteNccad.GetText(5376);
                lblKorrFaktorX.Text = TexteNccad.GetText(4484);
                lblKorrFaktorY.Text = TexteNccad.GetText(4485);
                lblKorrFaktorZ.Text = TexteNccad.GetText(4278);
                lblEndXAchse.Text = TexteNccad.GetText(5102);
                lblEndZAchse.Text = TexteNccad.GetText(5104);

                lblX_plus_minus.Text = TexteNccad.GetText(5102);
                lblZ_plus_minus.Text = TexteNccad.GetText(5104);
                lblEndstufenX.Text = TexteNccad.GetText(5102);
                lblEndstufenZ.Text = TexteNccad.GetText(5104);
                gbxHandradX.Text = TexteNccad.GetText(5132);
                gbxHandradZ.Text = TexteNccad.GetText(5134);
                chkRichtungswechselX.Text = TexteNccad.GetText(5097);
                chkRichtungswechselZ.Text = TexteNccad.GetText(5099);
                lblStromstufeX.Text = TexteNccad.GetText(5102);
                lblStromstufeZ.Text = TexteNccad.GetText(5104);


                // The Y special-format controls come back only when DAT.A.SonderFormat is set;
                // otherwise they keep their previous enabled state.
                if (DAT.A.SonderFormat)
                {
                    lblSonderformateYAchse.Enabled = true;
                    txtSonderformatY.Enabled = true;
                }
                lblWegProSchrittY.Enabled = true;
                txtWegProSchrittY.Enabled = true;
                
                // Y backlash and correction factor are re-enabled except for OEMminNccad 2, 3, 23
                // or 33. For those values they keep whatever state they had, which is disabled
                // after a lathe switch.
                if(DAT.A.OEMminNccad != 2 && DAT.A.OEMminNccad != 3 && DAT.A.OEMminNccad != 23 && DAT.A.OEMminNccad != 33)
                {
                    lblSpielY.Enabled = true;
                    txtSpielY.Enabled = true;
                    lblKorrFaktorY.Enabled = true;
                    tbxKorrFaktorY.Enabled = true;
                } 
                // lblEndstufenY, txtImpulslaengeY and lblµsY are not re-enabled in this branch, so
                // after a lathe-to-mill switch they stay disabled as set above.
                lblEndYAchse.Enabled = true;
                rbtnSchliesserY.Enabled = true;
                rbtnOeffnerY.Enabled = true;
                txtLoesewegY.Enabled = true;
                lblSchritteY.Enabled = true;
                txtSicherheitsabstandY.Enabled = true;
                lblSchritteY2.Enabled = true;
                rbtnYminus.Enabled = true;
                rbtnYplus.Enabled = true;
                rbtnYIntern.Enabled = true;
                rbtnYExtern.Enabled = true;

                gbxDrehgeber.Enabled = false;
                // The tool-measuring method group is disabled in both branches.
                gbxWerkzeugMessmethode.Enabled = false;

                gbxUseVGZ.Text = TexteNccad.GetText(5444); 
                Check_UseVGZActive.Text = TexteNccad.GetText(5443); 

                // Mill re-enables tool length, TMR and tool width. In frmParameter_Load,
                // OEMmajNccad 1 then disables cbxTMR again, because tab removal runs after this
                // method.
                cbxWzL.Enabled = true;
                cbxTMR.Enabled = true;
                cbxWzW.Enabled = true;
            }
        }
        #endregion // stuff

        #region " Checkok Eingaben "
        /// <summary>
        /// This handler reads cbxSpooler, which already holds its new state when Click fires.
        /// Clearing the spooler also clears look-ahead, so look-ahead is never left on without the
        /// spooler.
        /// </summary>
        private void chkBetriebsarten6_Click(object sender, System.EventArgs e)
        {
            if (!cbxSpooler.Checked)
                cbxLookAhead.Checked = false;
        }

        /// <summary>
        /// The same rule from the other side: turning look-ahead on forces the spooler on. Turning
        /// look-ahead off leaves the spooler as it is.
        /// </summary>
        private void chkBetriebsarten7_Click(object sender, System.EventArgs e)
        {
            if (cbxLookAhead.Checked)
                cbxSpooler.Checked = true;
        }

        /// <summary>
        /// Every KeyDown handler in this region forwards the event unchanged to
        /// KeyboardUtils.IgnoriereAusserZahl with false, so a change to that call affects all of
        /// these fields.
        /// </summary>
        private void txtAchsengeschwindigkeit_KeyDown(object sender, KeyEventArgs e)
        {
            KeyboardUtils.IgnoriereAusserZahl(e, false);
        }

        private void txtDrehzahlUAchse_KeyDown(object sender, KeyEventArgs e)
        {
            KeyboardUtils.IgnoriereAusserZahl(e, false);
        }

        private void txtDrehzahlCAchse_KeyDown(object sender, KeyEventArgs e)
        {
            KeyboardUtils.IgnoriereAusserZahl(e, false);
        }

        private void txtPauseBAE_KeyDown(object sender, KeyEventArgs e)
        {
            KeyboardUtils.IgnoriereAusserZahl(e, false);
        }

        private void txtSonderformatX_KeyDown(object sender, KeyEventArgs e)
        {
            KeyboardUtils.IgnoriereAusserZahl(e, false);
        }

        private void txtSonderformatY_KeyDown(object sender, KeyEventArgs e)
        {
            KeyboardUtils.IgnoriereAusserZahl(e, false);
        }

        private void txtSonderformatZ_KeyDown(object sender, KeyEventArgs e)
        {
            KeyboardUtils.IgnoriereAusserZahl(e, false);
        }

        /// <summary>
        /// The four engagement feed fields and the circle feed field share this same call.
        /// </summary>
        private void txtEingriffVorschub1_KeyDown(object sender, KeyEventArgs e)
        {
            KeyboardUtils.IgnoriereAusserZahl(e, false);
        }

        private void txtEingriffVorschub2_KeyDown(object sender, KeyEventArgs e)
        {
            KeyboardUtils.IgnoriereAusserZahl(e, false);
        }

        private void txtEingriffVorschub3_KeyDown(object sender, KeyEventArgs e)
        {
            KeyboardUtils.IgnoriereAusserZahl(e, false);
        }

        private void txtEingriffVorschub4_KeyDown(object sender, KeyEventArgs e)
        {
            KeyboardUtils.IgnoriereAusserZahl(e, false);
        }

        private void txtEingriffVorschubKreis_KeyDown(object sender, KeyEventArgs e)
        {
            KeyboardUtils.IgnoriereAusserZahl(e, false);
        }

        private void txtAlleAchsen_KeyDown(object sender, KeyEventArgs e)
        {
            KeyboardUtils.IgnoriereAusserZahl(e, false);
        }

        /// <summary>
        /// The speed factor handlers for X, Y and Z are identical. Their labels are swapped between
        /// X and Z on a lathe, but the handlers are not.
        /// </summary>
        private void txtGeschwindigkeitsfaktorXAchse_KeyDown(object sender, KeyEventArgs e)
        {
            KeyboardUtils.IgnoriereAusserZahl(e, false);
        }

        private void txtGeschwindigkeitsfaktorYAchse_KeyDown(object sender, KeyEventArgs e)
        {
            KeyboardUtils.IgnoriereAusserZahl(e, false);
        }

        private void txtGeschwindigkeitsfaktorZAchse_KeyDown(object sender, KeyEventArgs e)
        {
            KeyboardUtils.IgnoriereAusserZahl(e, false);
        }

        /// <summary>
        /// The four rapid feed fields use the same call with the same false argument.
        /// </summary>
        private void txtEilgangVorschub1_KeyDown(object sender, KeyEventArgs e)
        {
            KeyboardUtils.IgnoriereAusserZahl(e, false);
        }

        private void txtEilgangVorschub2_KeyDown(object sender, KeyEventArgs e)
        {
            KeyboardUtils.IgnoriereAusserZahl(e, false);
        }

        private void txtEilgangVorschub3_KeyDown(object sender, KeyEventArgs e)
        {
            KeyboardUtils.IgnoriereAusserZahl(e, false);
        }

        private void txtEilgangVorschub4_KeyDown(object sender, KeyEventArgs e)
        {
            KeyboardUtils.IgnoriereAusserZahl(e, false);
        }

        /// <summary>
        /// The step-width field for X uses the same call. Only X has such a handler in this file.
        /// </summary>
        private void txtWegProSchrittX_KeyDown(object sender, KeyEventArgs e)
        {
            KeyboardUtils.IgnoriereAusserZahl(e, false);
        }

        #endregion // Checkok Eingaben
    }
    #endregion
}
