/*
 * Turns the manual-control form's spindle inputs (speed, control voltage, C position) into NC
 * blocks, which are run through frmMaster.myNcDI. It also lays the window out for the NC wizard
 * according to an M10000 status, range-checks and starts the probing of a rectangle, and checks
 * CNC blocks against GCODE.ini in the program folder. Most state is shared through the static
 * DAT.A object: Teach holds the block just built, and AnzSpannung, AnzSpannungK and AnzSpindleRPM
 * hold the displayed spindle values. The ErrorCode field is passed by reference into each call, so
 * a later step sees a failure set by an earlier one.
 */
namespace nccad
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.IO;
    using System.Runtime.CompilerServices;
    using System.Windows.Forms;
    using DAT;
    using INI_FILE_HANDLING;
    using KOSY_MOVE;
    using MISC;
    using DRATAVAN;
    using OUTM;
    using Sprache_nccad;
    using STRUDAT;
    using INTERPRETER;
    using KOSY_UTILS;

    public partial class frmHandsteuerung : Form
    {
        /// <summary>
        /// Delegate types matching a parameterless loop routine and an error display that takes an
        /// error code.
        /// </summary>
        private delegate void KosySchleifeCallback();
        private delegate void ShowErrorCallback(int ErrorCode);
        /// <summary>
        /// Static, so one value is shared by every instance of the form.
        /// </summary>
        public static bool ChangedByControl = false; //#160629#
        // Top inset of the window on the desktop, also the height of one display line.
        public const int HSFPosHeightDefault = 20;
        /// <summary>
        /// Starts at the default; the layout code below positions the window with
        /// HSFPosHeightDefault directly.
        /// </summary>
        public static int HSFPosHeight = frmHandsteuerung.HSFPosHeightDefault;
        /// <summary>
        /// Set in ShowAndHideNCwizard to DesktopWidth minus window width minus 10, so the right
        /// edge sits 10 pixels in; e.g. 1920 - 600 - 10 = 1310.
        /// </summary>
        public static int HSFPosWidth;

        /// <summary>
        /// When the speed box loses focus, its text is converted to an integer and evaluated as the
        /// new spindle speed.
        /// </summary>
        private void TBO_SpindleRPM_Leave(object sender, EventArgs e)
        {
            int AnzSpindleRPM = 0;
            AnzSpindleRPM = mySU.StringToInt32(TBO_SpindleRPM.Text);
            SpindelDrehzahlAuswerten(AnzSpindleRPM);
        }

        private void TBO_Voltage0_Leave(object sender, EventArgs e)
        {
            double Spannung = 0;
            Spannung = mySU.StringToDouble(TBO_Voltage0.Text);
            // The upper voltage limit comes from the BAE entry currently selected by IndexBAE in
            // BaeValues.
            SpannungAuswerten(Spannung, DAT.A.BaeValues[DAT.A.IndexBAE].kSteuerspannungMax);
        }

        /// <summary>
        /// Spannung is on the 0-255 control scale. Example: 127.5 gives the block "M25 U127.50" and
        /// Prozent 50; with maxSpannungUmrichter 10 that gives AnzSpannungK "5.00" volts at the
        /// drive. Values rejected by CheckSpannung send no block and send the user back to the box.
        /// </summary>
        private void SpannungAuswerten(double Spannung, double maxSpannungUmrichter)
        {
            float Prozent = 0f;
            int Drehzahl = 0;
            // Marks the shared values written below as changed internally, before any of them is
            // touched.
            DAT.A.ChangedInternally = true;
            if (CheckSpannung(Spannung))
            {
                // Zero or negative switches the spindle off: block "M25 U0", and all three display
                // values are reset to "0".
                if (Spannung <= 0)                                              // spindel soll ausgeschaltet werden
                {
                    DAT.A.Teach = "M25 U0";                                     // Spanungsvorgabe setzen
                    DAT.A.AnzSpannung = "0";                                    // AnzSpannung = aktuelle Spindelspannung in Steuerspannnung 0-255
                    DAT.A.AnzSpannungK = "0";                                   // AnzSpannungK = aktuelle Spindelspannung in Volt
                    DAT.A.AnzSpindleRPM = "0";                                  // AnzSpindleRPM = aktuelle Spindelgeschwindigkeit
                    frmMaster.myNcDI.NcSatzAusfuehren(DAT.A.Teach, ref ErrorCode);
                }
                else
                {
                    // A manual move in progress (mode 0 with a direction set) is reported as
                    // FAULT_MODE4, but the block below is still built and sent.
                    if (DAT.A.ManualOpMode == 0 && DAT.A.intRichtung != 0) myOutCOM.HandleStepError((byte)Strukturen.LOCALCONSTANTS.eFehler.FAULT_MODE4, ref ErrorCode);
                    DAT.A.MainSpindleState = true;
                    DAT.A.TeachFlag = true;
                    DAT.A.Teach = "M25";
                    // Invariant culture keeps a point as decimal separator whatever the system
                    // locale, and F2 fixes two decimals.
                    DAT.A.Teach += " U" + Spannung.ToString("F2", System.Globalization.CultureInfo.InvariantCulture);    //#210219#
                    Prozent = (float)Spannung * 100f / 255f;                // volt auf bezug 255 umgerechnet
                    // Prozent is percent of 255, so multiplying by the drive maximum and dividing
                    // by 100 gives the drive's volts.
                    DAT.A.AnzSpannungK = (Prozent * maxSpannungUmrichter / 100).ToString("F2", System.Globalization.CultureInfo.InvariantCulture);    // Spannung umgerechnet auf die Voltangabe des Umrichters
                    DAT.A.AnzSpannung = Spannung.ToString("F2", System.Globalization.CultureInfo.InvariantCulture);   // original eingegebene Spannung
                    frmMaster.myNcDI.NcSatzAusfuehren(DAT.A.Teach, ref ErrorCode);
                }
                // The speed display is only recalculated when the block succeeded and the BAE
                // index is 3, 4, 5 or 10; for any other index TBO_SpindleRPM keeps its text.
                if (ErrorCode == 0 && (DAT.A.IndexBAE == 3 ||
                   DAT.A.IndexBAE == 4 || DAT.A.IndexBAE == 5 || DAT.A.IndexBAE == 10))
                {
                    if (cboAUSGABECAchse.Checked && Spannung != 0)
                    {
                        // The speed is derived from the limits in BaeValuesActive, not from the
                        // BaeValues entry used for the voltage limit above.
                        Drehzahl = (int)MISC.BAE.DrehzahlAusSpannung(Spannung, DAT.A.BaeValuesActive.DrehzahlMax, DAT.A.BaeValuesActive.DrehzahlMin,     //#160629#
                                                                               DAT.A.BaeValuesActive.SpannungMax, DAT.A.BaeValuesActive.SpannungMin, DAT.A.BaeValuesActive.kSteuerspannungMax);
                        TBO_SpindleRPM.Text = Drehzahl.ToString("F0", System.Globalization.CultureInfo.InvariantCulture);
                        DAT.A.AnzSpindleRPM = TBO_SpindleRPM.Text;
                    }
                    else
                    {
                        // With the checkbox off or a zero voltage, both the box and the shared
                        // value show "0".
                        DAT.A.AnzSpindleRPM = TBO_SpindleRPM.Text = "0";
                    }
                }
            }
            else
            {
                // The cursor clip is released so the message box can be reached, then focus
                // returns to the voltage box with all text selected, and the clip is set again
                // last.
                ClipCursorClear();
                MessageBox.Show(TexteNccad.GetText("HHS130109_1"), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                this.Focus();
                TBO_Voltage0.Focus();
                TBO_Voltage0.Select(0, TBO_Voltage0.Text.Length);
                SetAndClipMouse();
                this.BringToFront();
            }
        }

        private void TBO_SpindlePos_Leave(object sender, EventArgs e)  //#231120#
        {
            // The text goes into the block as typed, so "90" becomes "G01 C90".
            SpindelPosAuswerten(TBO_SpindlePos.Text);
        }

        private void SpindelPosAuswerten(string position)
        {
            // Same FAULT_MODE4 report as for the voltage; the positioning block is still sent
            // afterwards.
            if (DAT.A.ManualOpMode == 0 && DAT.A.intRichtung != 0) myOutCOM.HandleStepError((byte)Strukturen.LOCALCONSTANTS.eFehler.FAULT_MODE4, ref ErrorCode);
            DAT.A.TeachFlag = true;
            DAT.A.Teach = "G01 C" + position;
            frmMaster.myNcDI.NcSatzAusfuehren(DAT.A.Teach, ref ErrorCode);
        }

        /// <summary>
        /// Hands a separate window (the drawing window) to the manual control: while aktiv it
        /// belongs to this window, so it stays above it and closes with it, and lies over the pages
        /// of the process tab control; otherwise it is released again.
        /// </summary>
        public void WindowInHandFenster(bool aktiv, Form fenster, TabControl tabctrl)
        {
            if (aktiv)
            {
                fenster.Owner = this;
                // Manual start position lets the bounds set next take effect when the window is
                // shown.
                fenster.StartPosition = FormStartPosition.Manual;
                // DisplayRectangle is the page area in tab-control coordinates; RectangleToScreen
                // turns it into screen coordinates for the window bounds.
                fenster.Bounds = tabctrl.RectangleToScreen(tabctrl.DisplayRectangle);
            }
            else
            {
                fenster.Owner = null;
            }
        }

        /// <summary>
        /// Builds the full-screen panel at run time: two group boxes inside the panel, the picture
        /// box in one and the two buttons in the other. Setting Parent adds each control to its
        /// container's Controls. The children are visible but the panel is hidden, so showing the
        /// panel alone reveals everything. Any exception leaves FullScreenControlsInitialized
        /// false, although controls already created stay in place.
        /// </summary>
        private void InitFullScreenControls()
        {
            try
            {   // hier werden alle erforderlichen Controls zur Laufzeit dynamisch zugewiesen
                this.pnlFullScreen = new Panel();
                this.gbxAnleitung = new GroupBox();
                this.gbxBedienung = new GroupBox();
                this.pbxAnleitung = new PictureBox();
                this.btnCancel = new Button();
                this.btnNext = new Button();
                this.pnlFullScreen.Parent = this;
                this.gbxAnleitung.Parent = this.pnlFullScreen;
                this.gbxBedienung.Parent = this.pnlFullScreen;
                this.pbxAnleitung.Parent = this.gbxAnleitung;
                this.btnCancel.Parent = this.gbxBedienung;
                this.btnNext.Parent = this.gbxBedienung;
                this.btnNext.Visible = this.btnCancel.Visible = this.pbxAnleitung.Visible = this.gbxBedienung.Visible = this.gbxAnleitung.Visible = true;
                this.pnlFullScreen.Visible = false;
                this.pbxAnleitung.BackgroundImageLayout = ImageLayout.Zoom;
                // Cancel and Next use the same handlers as the form's own finish and continue
                // buttons.
                this.btnCancel.Click += new System.EventHandler(this.btnBeenden_Click);
                this.btnNext.Click += new System.EventHandler(this.btnWeiter_Click);
                // Taskbar and mouse cursor are hidden as soon as the controls exist.
                Taskbar.Hide();
                Cursor.Hide();
                this.FullScreenControlsInitialized = true;
            }
            catch
            {
                this.FullScreenControlsInitialized = false;
            }
        }

        /// <summary>
        /// Digits and point only, through NurZahlUndPunkt. Return reformats the diameter with
        /// DoubleInString2 and hands focus to the direct-input box, which is cleared. In
        /// documentation mode the key is ignored entirely.
        /// </summary>
        private void TBO_AntastDurchmesser_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            double AntastDurchmesser = 0;  // Durchmesserangabe in aktueller Einheit
            if (DAT.A.DokuMode) return;
            KeyboardUtils.NurZahlUndPunkt(sender, e);
            if (!DAT.A.intKosyPerBefehl)
            {
                if (e.KeyCode == Keys.Return)
                {
                    AntastDurchmesser = mySU.StringToDouble(TBO_AntastDurchmesser.Text);
                    TBO_AntastDurchmesser.Text = KOSY_UTILS.StringUtils.DoubleInString2(AntastDurchmesser);
                    COB_Direkteingabe.Text = "";
                    if (COB_Direkteingabe.Visible && COB_Direkteingabe.Enabled) COB_Direkteingabe.Focus();
                }
            }
            else                     // wenn Kosy aktiv, dann Kosy abbrechen
            {
                // While a coordinate run started by command is active, any key in this box sets
                // the emergency-stop flag instead.
                DAT.A.intNothalt = true;
            }
        }

        internal void ShowAndHideNCwizard(DAT.A.M10000STATUS status)
        {
            // AppearanceMode selects the layout; modes 1 to 4 and the default also place the
            // window, and modes 1 to 4 load the picture for ParamNumber.
            switch (status.AppearanceMode)
            {
                // 990 wide: a 390-wide wizard panel at x 0, with the hand panel placed directly
                // right of it at x 390.
                case 1:     // Handsteuerung wird links und der NC-Wizard rechts eingebettet
                    this.Height = 700;
                    this.Width = 990;
                    pnlWizard.Size = new System.Drawing.Size(390, 675);
                    pnlWizard1.Size = new System.Drawing.Size(380, 670);
                    pbxBild.Size = new System.Drawing.Size(370, 600);
                    btnAbbrechen.Size = btnWeiter.Size = new System.Drawing.Size(85, 35);
                    pnlWizard.Location = new System.Drawing.Point(0, 0);
                    pnlHandsteuerung.Location = new System.Drawing.Point(pnlWizard.Width, 0);
                    pnlWizard.Visible = true;
                    pnlHandsteuerung.Visible = true;
                    this.Text = merkFensterText;
                    // Keeps the window 10 pixels from the right, at the default top inset.
                    frmHandsteuerung.HSFPosWidth = this.DesktopWidth - this.Width - 10;
                    SetDesktopLocation(frmHandsteuerung.HSFPosWidth, frmHandsteuerung.HSFPosHeightDefault);
                    pbxBild.BackgroundImage = LoadPicture(status.ParamNumber);
                    break;
                // The window is only 390 wide, so just the wizard panel fits; the hand panel is
                // hidden.
                case 2:     // der NC-Wizard wird in die Handsteuerung eingebettet
                    this.Height = 700;
                    this.Width = 390;
                    pnlWizard.Size = new System.Drawing.Size(390, 675);
                    pnlWizard1.Size = new System.Drawing.Size(380, 670);
                    pbxBild.Size = new System.Drawing.Size(370, 600);
                    btnAbbrechen.Size = btnWeiter.Size = new System.Drawing.Size(85, 35);
                    pnlWizard.Location = new System.Drawing.Point(0, 0);
                    pnlHandsteuerung.Location = new System.Drawing.Point(pnlWizard.Width, 0);
                    pnlWizard.Visible = true;
                    pnlHandsteuerung.Visible = false;
                    this.Text = merkFensterText;
                    frmHandsteuerung.HSFPosWidth = this.DesktopWidth - this.Width - 10;
                    SetDesktopLocation(frmHandsteuerung.HSFPosWidth, frmHandsteuerung.HSFPosHeightDefault);
                    pbxBild.BackgroundImage = LoadPicture(status.ParamNumber);
                    break;
                // Fills the primary screen's working area, i.e. without the taskbar; the wizard
                // gets the client width minus the hand panel's width, and the hand panel sits at
                // its right.
                case 3:     // der NC-Wizard übernimmt die gesamte Bildschirmdarstellung = Kiosk-Modus
                    Screen myScreen;
                    myScreen = System.Windows.Forms.Screen.PrimaryScreen;
                    this.Width = myScreen.WorkingArea.Width;
                    this.Height = myScreen.WorkingArea.Height;
                    this.pnlWizard.Width = this.ClientSize.Width - this.pnlHandsteuerung.Width;
                    this.pnlWizard.Height = this.ClientSize.Height;
                    SetDesktopLocation(0, 0);
                    pnlWizard.Location = new System.Drawing.Point(0, 0);
                    pnlHandsteuerung.Location = new System.Drawing.Point(pnlWizard.Width, 0);
                    pnlWizard.Visible = true;
                    pnlHandsteuerung.Visible = true;
                    this.Text = merkFensterText;
                    pbxBild.BackgroundImage = LoadPicture(status.ParamNumber);
                    break;
                // The wizard panel takes the whole client area; the hand panel is neither moved
                // nor hidden here.
                case 4:     // der NC-Wizard übernimmt die gesamte Bildschirmdarstellung = Fullscreen-Modus
                    myScreen = System.Windows.Forms.Screen.PrimaryScreen;
                    this.Width = myScreen.WorkingArea.Width;
                    this.Height = myScreen.WorkingArea.Height;
                    this.pnlWizard.Width = this.ClientSize.Width;
                    this.pnlWizard.Height = this.ClientSize.Height;
                    SetDesktopLocation(0, 0);
                    pnlWizard.Location = new System.Drawing.Point(0, 0);
                    pnlWizard.Visible = true;
                    this.Text = merkFensterText;
                    pbxBild.BackgroundImage = LoadPicture(status.ParamNumber);
                    break;
                case 5:
                    // Reads ContentMode from the shared DAT.A.M10000status, not from the status
                    // argument.
                    if (DAT.A.M10000status.ContentMode == 0)
                    {
                        HandsteuerungSchliessen();
                    }
                    else
                    {   // der NC-Wizard übernimmt die gesamte Bildschirmdarstellung
                        myScreen = System.Windows.Forms.Screen.PrimaryScreen;
                        // Maximized and sized to the full screen bounds, taskbar area included.
                        WindowState = FormWindowState.Maximized;
                        this.Width = myScreen.Bounds.Width;
                        this.Height = myScreen.Bounds.Height;
                        this.pnlWizard.Width = this.Width - this.pnlHandsteuerung.Width;
                        pnlWizard.Location = new System.Drawing.Point(0, 0);
                        pnlHandsteuerung.Location = new System.Drawing.Point(pnlWizard.Width, 0);
                        pnlWizard.Visible = true;
                        pnlHandsteuerung.Visible = true;
                        // The current title is saved first so the other modes can put it back
                        // through merkFensterText.
                        this.merkFensterText = this.Text;
                        this.Text = "NC-Wizard";
                    }
                    break;
                case 10000:
                    // Reads the shared status: if a full-screen mode (3 or higher) was active, it
                    // is reset to 0 and the form closes; the early return skips the final Update
                    // and CloseWindow check.
                    if (DAT.A.M10000status.AppearanceMode >= 3)
                    {
                        DAT.A.M10000status.AppearanceMode = 0;
                        this.Update();
                        HandsteuerungSchliessen();
                        return;
                    }
                    pnlWizard.Visible = false;
                    // Dropping the background image releases the picture while the wizard is
                    // hidden; the window goes back to 600 wide.
                    pbxBild.BackgroundImage = null;
                    this.Width = 600;
                    pnlHandsteuerung.Location = new System.Drawing.Point(0, 0);
                    pnlHandsteuerung.Visible = true;
                    this.Text = merkFensterText;
                    break;
                default:    // es wird nur die Handsteuerung dargestellt
                    this.Height = 700;
                    this.Width = 600;
                    pnlHandsteuerung.Location = new System.Drawing.Point(0, 0);
                    pnlWizard.Location = new System.Drawing.Point(pnlHandsteuerung.Width, 0);
                    pnlHandsteuerung.Visible = true;
                    pnlWizard.Visible = false;
                    this.Text = merkFensterText;
                    frmHandsteuerung.HSFPosWidth = this.DesktopWidth - this.Width - 10;
                    SetDesktopLocation(frmHandsteuerung.HSFPosWidth, frmHandsteuerung.HSFPosHeightDefault);
                    break;
            }
            this.Update();
            // The close request is also taken from the shared status rather than the argument.
            if (DAT.A.M10000status.CloseWindow) HandsteuerungSchliessen();
        }

        private void btnAbtastParameter_Click(object sender, EventArgs e)
        {
            // Only with the probing feature flag set; the parameter window is non-modal and kept
            // above all others.
            if (DAT.A.DevFlagAbtasten)
            {
                ClipCursorClear();
                new frmAbtastArt { TopMost = true }.Show();
            }
        }

        /// <summary>
        /// Probes only when the far corner of the rectangle lies within the travel range; otherwise
        /// the bit-coded error is shown. The local ErrorCode hides the form's field. The run itself
        /// is done on frmMaster.myHSF, with the operation timer running, direct input re-enabled,
        /// and the displays repainted before and after.
        /// </summary>
        private void btnAbtastStart_Click(object sender, EventArgs e)
        {
            if (DAT.A.DevFlagAbtasten)
            {
                int ErrorCode = 0;
                if (AbtastflaecheGueltig(out ErrorCode))
                {
                    DAT.A.StartZeit = DateTime.Now;
                    tmrOpTimer.Start();
                    frmMaster.myHSF.AktiviereDirekteingabe();
                    frmMaster.myHSF.ShowCurrentValues((int)Strukturen.LOCALCONSTANTS.eCurrentValuesRepaints.SHOW_CURRENT_VALUE_WIDGETS);
                    frmMaster.myHSF.AbtastenRechteck_opt_Polygon(out ErrorCode);
                    frmMaster.myHSF.ShowCurrentValues((int)Strukturen.LOCALCONSTANTS.eCurrentValuesRepaints.SHOW_CURRENT_VALUE_SPECIAL_CYCLES);
                    frmMaster.myHSF.AktiviereDirekteingabe();
                    tmrOpTimer.Stop();

                }
                else
                {
                    ShowError(ErrorCode);
                }
            }
        }

        private void tmrAbtastTimer_Tick(object sender, EventArgs e)
        {
            if (DAT.A.DevFlagAbtasten)
            {
                // Elapsed time since StartZeit, set when probing started, formatted for the label
                // on each tick.
                DAT.A.BearbeitungsZeitAnzeige = DateTime.Now - DAT.A.StartZeit;
                lblZeitAktiv.Text = KOSY_UTILS.StringUtils.FormatTimeSpan(DAT.A.BearbeitungsZeitAnzeige, false);
            }
        }

        /// <summary>
        /// Computes the far corner of the probe rectangle: current position plus probe length, or,
        /// when MassMerk is 0, the reference position plus TempPosRef. Each axis is converted to
        /// steps, rounded by adding 0.5, and must lie in 0..StepsMax+2. Bit 1 flags X, bit 2 flags
        /// Y. Example: AkPosX 100 with AchsFaktorX 0.01 gives 10000 steps, valid when StepsMaxX is
        /// at least 9998.
        /// </summary>
        private bool AbtastflaecheGueltig(out int _errorcode)
        {
            bool GueltigeErgebnisse = false;
            double AkPosX;
            double AkPosY;
            int AkPosXSteps;
            int AkPosYSteps;
            _errorcode = 0;
            if (DAT.A.MassMerk != 0)
            {
                AkPosX = DAT.A.PosIstX + DAT.A.AbtastRechteck.Abtastlaenge.X;
                AkPosY = DAT.A.PosIstY + DAT.A.AbtastRechteck.Abtastlaenge.Y;
            }
            else
            {
                AkPosX = DAT.A.TempPosRefX + DAT.A.PosRefX + DAT.A.AbtastRechteck.Abtastlaenge.X;
                AkPosY = DAT.A.TempPosRefY + DAT.A.PosRefY + DAT.A.AbtastRechteck.Abtastlaenge.Y;
            }
            // The cast truncates toward zero, so a small negative result such as -0.4 + 0.5 still
            // yields step 0.
            AkPosXSteps = (int)(AkPosX / DAT.A.AchsFaktorX + 0.5);
            if ((0 > AkPosXSteps) || (AkPosXSteps > (DAT.A.StepsMaxX + 2))) _errorcode = _errorcode | 1;
            AkPosYSteps = (int)(AkPosY / DAT.A.AchsFaktorY + 0.5);
            if ((0 > AkPosYSteps) || (AkPosYSteps > (DAT.A.StepsMaxY + 2))) _errorcode = _errorcode | 2;
            if (_errorcode == 0) GueltigeErgebnisse = true;
            return GueltigeErgebnisse;
        }

        private void btnTouchScreen_Click(object sender, EventArgs e)
        {
        }

        private void btnLookAhead_Click(object sender, EventArgs e)
        {
            // Only with the look-ahead feature flag; sets bit 0 of DevFlag and opens the parameter
            // dialog modally at the form's location.
            if (DAT.A.DevFlagLookAhead)
            {
                ClipCursorClear();
                DAT.A.CustSet.DevFlag |= 1; // Kunden- oder Updateparameter
                frmLookAheadParameter myFrmLookAheadParameter = new frmLookAheadParameter(this.Location);
                myFrmLookAheadParameter.ShowDialog();
            }
        }

        /// <summary>
        /// Runs on the BackgroundWorker thread; KosySchleife is started only if no loop is already
        /// marked active in DAT.A.
        /// </summary>
        private void bgwKosySchleife_DoWork(object sender, DoWorkEventArgs e)
        {
            if (bgwKosySchleife.CancellationPending) e.Cancel = true;
            if (!DAT.A.KosySchleifeAktiv)
                KosySchleife();
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Return during a manual move, a command-driven coordinate run or a wait for Return is
            // passed to HandleEingabe as a key; returning true stops the focused control from also
            // receiving it.
            if (keyData == Keys.Return && (DAT.A.intRichtung != 0 || DAT.A.intKosyPerBefehl || DAT.A.intWaitReturn))
            {
                frmMaster.myHSF.HandleEingabe(myKU.CreateKey(Keys.Return));
                return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        private void btnBackward_Click(object sender, EventArgs e)
        {
            // The pressed direction's button is disabled while MoveExtruder runs, then both
            // buttons are enabled again.
            this.btnBackward.Enabled = false;
            this.btnForward.Enabled = true;
            myOutCOM.MoveExtruder(false, ref ErrorCode);
            this.btnBackward.Enabled = this.btnForward.Enabled = true;
        }

        private void btnForward_Click(object sender, EventArgs e)
        {
            this.btnForward.Enabled = false;
            this.btnBackward.Enabled = true;
            myOutCOM.MoveExtruder(true, ref ErrorCode);
            this.btnBackward.Enabled = this.btnForward.Enabled = true;
        }

        /// <summary>
        /// Runs only when the ATLD feature flag and a pending request for semi-automatic tool
        /// length measurement are both set. Every problem found appends a line to one message:
        /// untaught sensor position, tool length option selected, simple correction memory
        /// inactive, sensor missing or already tripped. Any problem shows the message; none opens
        /// frmTaE_WzL non-modally. The request flag is cleared in both cases, so each request is
        /// handled once.
        /// </summary>
        public void TE_WzLOpen()
        {
            string message = string.Empty;
            bool WZLConnected = false;
            bool WZLIsTripped = false;
            if (DAT.A.DevFlag_ATLD)
                if (DAT.A.WzL_teilAutomErmittlung)
                {
                    // All three reference coordinates at zero count as an untaught sensor
                    // position.
                    if (DAT.A.WLRefX == 0 && DAT.A.WLRefY == 0 && DAT.A.WLRefZ == 0) message = "\t - Die Position des WzL-Sensors ist nicht eingelernt!\r\n\r\n";
                    if (DAT.A.CheckWZL) message += "\t - Die Option WERKZEUGLÄNGEMESSUNG MONTIERT ist ausgewählt!\r\n\r\n";
                    if (!DAT.A.CheckWzKorrEinf_aktiv) message += "\t - Wz-Korrekturspeicher \"einfach\" ist nicht aktiv!\r\n\r\n";
                    // Returns whether the sensor is connected and reports through the out
                    // parameter whether it is already tripped; the tripped state is only reported
                    // when connected.
                    WZLConnected = myOutCOM.CheckWZLConnectedAndTripped(out WZLIsTripped, out ErrorCode);
                    if (!WZLConnected) message += "\t - WzL-Sensor ist nicht angeschlossen!";
                    else if (WZLIsTripped) message += "\t - WzL-Sensor ist bereits ausgelöst!";
                    if (message.Length > 0)
                    {
                        message = "Problem bei der teilautomatisierte Ermittlung der Werkzeuglänge:\r\n\r\n" + message;
                        MessageBox.Show(message, "PROBLEM", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    }
                    else
                    {
                        DAT.A.CustSet.DevFlag |= 1; // Kunden- oder Updateparameter
                        mytewzl = new frmTaE_WzL();
                        mytewzl.Show();
                    }
                    DAT.A.WzL_teilAutomErmittlung = false;
                }
        }

        /// <summary>
        /// Splits the trimmed block into words and normalises the first one as the command. Each
        /// further word is checked by its first letter; "G01 X10 Y5" checks G1 with keys X and Y,
        /// and a lone command uses the key "*". Every check must pass; once one fails, &amp;&amp;
        /// skips the remaining ones.
        /// </summary>
        private bool FiltereCncBefehle(string cncSatz)
        {
            bool allowed = true;
            string[] commandAndParameter;
            string command = string.Empty;
            string parameter = string.Empty; 
            string filename = Path.Combine(Application.StartupPath, "GCODE.ini");
            cncSatz = cncSatz.Trim();
            commandAndParameter = mySU.SplitString(cncSatz);
            command = NormaliseGcodes(commandAndParameter[0]);
            parameter = "*";
            if (commandAndParameter.Length >= 2)
            {
                for (int i = 1; i < commandAndParameter.Length; i++)
                    allowed = allowed && CncCommandIsInAllowed(filename, command, commandAndParameter[i].Substring(0, 1));
            }
            else allowed = CncCommandIsInAllowed(filename, command, parameter);
            return allowed;
        }

        /// <summary>
        /// Allowed only if the file exists and the value read for the command and parameter parses
        /// as an integer above 0. A missing file, an empty value or 0 give false silently. A
        /// non-numeric value also gives false, with its exception shown only in EwigUpdate or
        /// Develop mode.
        /// </summary>
        private bool CncCommandIsInAllowed(string pathfilename, string command, string parameter)
        {
            string result = "";
            int ergebnis = 0;
            bool allowed = false;
            try
            {
                if (File.Exists(pathfilename))
                {
                    result = IFH.IniReadValue(pathfilename, command, parameter);
                    if (result.Length > 0)
                    {
                        try
                        {
                            ergebnis = Convert.ToInt32(result);
                            if (ergebnis > 0) allowed = true;
                        }
                        catch (Exception e)
                        {
                            if (DAT.A.EwigUpdate || DAT.A.Develop) MessageBox.Show(e.Message, "Sorry!", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        }
                    }
                }
            }
            catch (Exception e)
            {
                // Any other failure while reading shows the command, parameter and value read, and
                // returns false.
                MessageBox.Show("Der Befehl " + command + " mit dem Parameter " + parameter + " ist nicht verfügbar!" + "\n\r" + "Rückgabewert: " + result + "\n\r" + e.Message);
            }
            return allowed;
        }

        /// <summary>
        /// Upper-cases the code and turns the two-digit forms G00 to G03 into G0 to G3, so "g01"
        /// becomes "G1"; any other code, such as "G04", is only upper-cased.
        /// </summary>
        private string NormaliseGcodes(string gcode)
        {
            string ng = string.Empty;
            if (gcode.ToUpperInvariant().Equals("G00")) ng = "G0";
            else if (gcode.ToUpperInvariant().Equals("G01")) ng = "G1";
            else if (gcode.ToUpperInvariant().Equals("G02")) ng = "G2";
            else if (gcode.ToUpperInvariant().Equals("G03")) ng = "G3";
            else ng = gcode.ToUpperInvariant();
            return ng;
        }
    }
}
