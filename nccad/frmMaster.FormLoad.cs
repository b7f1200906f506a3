/*
 * Runs the main window's startup in its Load handler and holds a few helpers for default
 * technology values, the language menu, license labels and the wizard position. Load checks the
 * usage deadline, then the demo or license state. It then fills the version and license labels,
 * applies machine and tool settings, reparents and themes the task panes, and loads the parameter
 * file. Last it shows the form and opens manual control, commissioning or an autostart file.
 * Nearly all state is read from and written to the shared static A / DAT.A, so call order decides
 * which values later steps see. Splash status updates are each followed by a 300 ms pause.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Threading;
using System.Drawing;
using DialogResult = System.Windows.Forms.DialogResult;
using Environment = System.Environment;
using MouseButtons = System.Windows.Forms.MouseButtons;
using ToolTip = System.Windows.Forms.ToolTip;
using INTERPRETER;
using MISC;
using OUTM;
using DAT;

namespace nccad
{
    public partial class frmMaster: Form
    {
        /// <summary>
        /// Returns early only when the usage period has expired, or when the license dialog is
        /// cancelled. When ProgrammBeenden is set it calls Application.Exit and skips the rest of
        /// the setup.
        /// </summary>
        private void MasterForm_Load(object sender, EventArgs e)
        {
            // In stealth mode the form is hidden here, and the normal Show near the end is
            // skipped. The license paths further down still call Show on their own.
            if (A.CustSet.StealthMode)
            {
                this.Visible = false;
                this.Hide();
            }
            // The temporary rich text box is hosted on the OpenGL panel but kept invisible.
            A.rtbTemp.Parent = this.OpenGLPanel;
            A.rtbTemp.Visible = false;
            SplashScreen.UdpateStatusText(Sprache_nccad.TexteNccad.GetText("HHS11111604"));
            // Each status text is followed by a 300 ms pause so it stays readable on the splash
            // screen. The eight pauses add up to about 2.4 seconds of startup time.
            Thread.Sleep(300);

            // The deadline check is skipped when EwigUpdate is set, even if CheckDeathLine is on.
            if (DAT.A.CustSet.CheckDeathLine && !A.EwigUpdate)
            {
                if (System.DateTime.Now > DAT.A.CustSet.DeathLine)
                {
                    // The splash screen is closed before the message box so the box is not covered
                    // by it.
                    SplashScreen.CloseSplashScreen();
                    MessageBox.Show("Die Nutzungszeit von " + Application.ProductName + "  ist abgelaufen." +
                                    "\n\rDas Programm wird beendet!" +
                                    "\n\rBitte wenden Sie sich an Ihren " + Application.ProductName + "-Händler!",
                                    "Nutzungszeit abgelaufen",
                                    System.Windows.Forms.MessageBoxButtons.OK,
                                    System.Windows.Forms.MessageBoxIcon.Warning);
                    // Application.Exit does not leave the current method, so the return is what
                    // stops the rest of Load from running.
                    Application.Exit();
                    return;
                }
            }

            // The else branch below holds all the remaining setup, so with ProgrammBeenden set
            // none of it runs.
            if (ProgrammBeenden)
            {
                Application.Exit();
            }
            else
            {

                SplashScreen.UdpateStatusText(Sprache_nccad.TexteNccad.GetText("HHS11111605"));
                Thread.Sleep(300);
                this.labVersionDatumVal.Text = A.VersionsDatum;
                // Location "nccad(x)"
                A.VersionsNr = Application.ProductName.ToLower().Substring(5, Application.ProductName.ToLower().Length - 5);
                // VersionsNr is the lowercased ProductName with its first five characters removed.
                // For a product name "nccad7" this gives "7". ProductName must have at least five
                // characters or Substring throws.
                this.labVersionNrVal.Text = A.VersionsNr;
                this.labVerwendungsschluesselVal.Text = A.Verwendungsschluessel;

                // A demo set before Load skips license checking entirely. Both levels are set to
                // 999, which the demo check further down also treats as demo.
                if (DAT.A.DemoVersion)
                {
                    DAT.A.Anwendungsversion = DAT.A.Leistungsstufe = 999;
                    Demoversion_einstellen(false);
                }
                else
                {
                    SplashScreen.UdpateStatusText(Sprache_nccad.TexteNccad.GetText("HHS11111606"));
                    Thread.Sleep(300);
                    // License input starts disabled. It is enabled again only in the
                    // StartupVersion 1 path below.
                    LizenzeingabeMoeglichMachen(false);

                    // License checking runs only when EwigUpdate is off and
                    // LizenzschluesselPruefen is on. Otherwise the else branch forces a full,
                    // non-demo version.
                    if (!A.EwigUpdate && DAT.A.CustSet.LizenzschluesselPruefen) // LizenzPrüfung
                    {
                        if (Lizenzierung.LizenzKeyLoadFromFile() == 0)
                        {
                        }

                        // IsRegistred is set only when loading the registration code returns 1.
                        // Any other result shows the registration info instead and leaves
                        // IsRegistred unchanged.
                        if (RegCodeFunctions.RegCodeLoadFromFile(false) == 1)
                        {
                            DAT.A.IsRegistred = RegCodeFunctions.VerifyRegCode(DAT.A.RegCode);
                        }
                        else
                        {
                            RegCodeFunctions.ShowRegCodeInfoLoadFromFile(false);
                        }
                        Lizenzierung.Decode_Lizenz_String(DAT.A.LizenzKey); // aus der global-Datei geladenen Lizenzschlüssel aufsplitten
                        // The OEM comparison must follow Decode_Lizenz_String, because it works on
                        // the parts split out of LizenzKey.
                        DAT.A.LizenzOK = Lizenzierung.VergleichLizenz_OEM();

                        // An invalid key with a positive level gets a message first. The form is
                        // shown and activated so the box appears over it, not over the splash.
                        if (!DAT.A.LizenzOK && DAT.A.Leistungsstufe > 0)
                        {
                            this.Show();
                            MISC.SplashScreen.CloseSplashScreen();
                            this.Activate();
                            MessageBox.Show(Sprache_nccad.TexteNccad.GetText(10346));
                        }

                        // The license must be entered when the level is zero or negative, or when
                        // the level is positive but the comparison failed. Both operands of & are
                        // plain bools, so it acts like &&.
                        if ((DAT.A.Leistungsstufe <= 0) || ((DAT.A.LizenzOK == false) & (DAT.A.Leistungsstufe > 0))) // Lizenz muss eingegeben werden
                        {
                            // Every StartupVersion other than 1 uses a modal license dialog.
                            // StartupVersion 1 instead enables license input inside the main form
                            // and shows it.
                            if (DAT.A.CustSet.StartupVersion != 1)
                            {
                                MISC.SplashScreen.CloseSplashScreen();
                                frmLizenz myLizenz = new frmLizenz(1);
                                myLizenz.ShowDialog();
                                // Retry rebuilds and saves the window layout. Cancel hides the
                                // form and exits. Any other dialog result just carries on with the
                                // startup.
                                if (myLizenz.DialogResult == DialogResult.Retry)
                                {
                                    // GUI initialisieren
                                    Fensteranordnung_initialisieren();
                                    Fensterpositionen_Save();
                                }
                                else if (myLizenz.DialogResult == DialogResult.Cancel)
                                {
                                    this.Visible = false;
                                    Application.Exit();
                                    // Without this return the Load code would keep running after
                                    // Application.Exit.
                                    return;
                                }
                            }
                            else
                            {
                                // License entry is allowed in the main window, which is then
                                // brought up over the closed splash.
                                LizenzeingabeMoeglichMachen(true);
                                this.Show();
                                MISC.SplashScreen.CloseSplashScreen();
                                this.Activate();
                            }
                        }
                        // The check is repeated after the dialog, so whatever level and OK state
                        // are left now decide the demo mode. Level 0, level 999, or a positive
                        // level with a failed comparison all mean demo. Level 3 with LizenzOK true
                        // is not demo, and Demoversion_einstellen is not called in that case.
                        if ((DAT.A.Leistungsstufe <= 0) || DAT.A.Leistungsstufe == 999 || ((DAT.A.LizenzOK == false) && (DAT.A.Leistungsstufe > 0)))
                        {
                            // Demoversion
                            DAT.A.DemoVersion = true;
                            // DemoVersion was just set to true, so false is passed here. In the
                            // else branch below it is false, so true is passed.
                            Demoversion_einstellen(!DAT.A.DemoVersion);
                        }
                    }
                    else  // LizenzPrüfung ist abgeschaltet
                    {
                        DAT.A.DemoVersion = false;
                        Demoversion_einstellen(!DAT.A.DemoVersion);
                    }
                }

                // The registration menu item is hidden on every path through the license code.
                registrierungToolStripMenuItem.Visible = false;

                // Both Lizenzierung calls run before LizenzInfoAnzeigen copies the level and
                // version strings into the labels.
                Lizenzierung.ErmittelnLeistungstufeString();
                Lizenzierung.ErmittelnAnwendungsversionString();

                // Kundennummer is settled here before LizenzInfoAnzeigen shows it and
                // SetzeKundenSpezifik applies it.
                DAT.A.Kundennummer = SetupHelper.CheckCmdLineCustomer(DAT.A.Kundennummer); // wird auch in LaserCheckParameterBox gebraucht
                A.MBbeiMAX = SetupHelper.CheckCmdLineMBbeiMAX(); // bei cla-Dateibzw. auch ini-Datei

                LizenzInfoAnzeigen();
                myProgParamVerw.SetzeKundenSpezifik(DAT.A.Kundennummer);
                // The parent Export menu and its DXF entry are both shown or hidden by the
                // DXFexport setting.
                mnuExport.Visible = mnuExportDXF.Visible = DAT.A.CustSet.DXFexport;
                SplashScreen.UdpateStatusText(Sprache_nccad.TexteNccad.GetText("HHS11111607"));
                Thread.Sleep(300);
                SplashScreen.UdpateStatusText(Sprache_nccad.TexteNccad.GetText("HHS11111608"));
                Thread.Sleep(300);
                // The machine is configured before the tool-change check, which reads
                // A.CheckWzWechsel and A.IsDrehBank.
                Maschinen.Maschine_Einstellen(this);

                // Werkzeugwechsel-Einstellungen, nicht für Drehen relevant
                if (A.CheckWzWechsel && !A.IsDrehBank)
                {
                    SplashScreen.UdpateStatusText(Sprache_nccad.TexteNccad.GetText("HHS11111609"));
                    Thread.Sleep(300);
                    // Tools are loaded only when the tool file exists. If it is missing,
                    // tool-change checking is turned off for this session and a warning naming the
                    // path is shown instead.
                    if (File.Exists(A.ToolsLadePfad))
                    {
                        Tools m = new Tools();
                        m.InitTools();
                        m.ToolsLaden();
                    }
                    else
                    {
                        MISC.SplashScreen.CloseSplashScreen();
                        A.CheckWzWechsel = false;
                        // The title is text 4261 in upper case, and the message has ToolsLadePfad
                        // inserted into text HHS11111601.
                        MessageBox.Show(Sprache_nccad.TexteNccad.GetTextVar1("HHS11111601", A.ToolsLadePfad), Sprache_nccad.TexteNccad.GetText(4261).ToUpper(), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
                    }

                }

                // Die Bilder für ISO-View von Menü in Button holen
                btnISOView.Image = mnuISOView.Image;

                // Demoversion: Hilfe anzeigen
                if (A.DemoVersion)
                {
                    // In the demo the help handler is called directly, with the Load event's own
                    // sender and arguments.
                    mnuUseHelp_Click(sender, e);
                }

                SplashScreen.UdpateStatusText(Sprache_nccad.TexteNccad.GetText("HHS11111610"));
                Thread.Sleep(300);
                // The work area fills the window and takes the file tabs, the start picture and
                // the start info panel as children. The picture start is nested inside its
                // background picture.
                pnlArbeitsflaeche.Dock = DockStyle.Fill;
                tabctrlFiles.Parent = pnlArbeitsflaeche;
                picSTART_Background.Parent = pnlArbeitsflaeche;
                picSTART.Parent = picSTART_Background;
                pnlStartInfo.Parent = pnlArbeitsflaeche; // muss ganz oben liegen


                // The four task panes are set up the same way. Each fills its host panel, gets 1
                // pixel of left and right padding, and uses a gradient from light blue (214, 223,
                // 247) to GhostWhite.
                taskPaneCAD.Parent = pnlCAD;
                taskPaneCAD.Dock = DockStyle.Fill;
                taskPaneCAD.CustomSettings.Padding.Left = 1;
                taskPaneCAD.CustomSettings.Padding.Right = 1;
                taskPaneCAD.CustomSettings.GradientStartColor = Color.FromArgb(214, 223, 247);
                taskPaneCAD.CustomSettings.GradientEndColor = Color.GhostWhite;

                taskPaneStart.Parent = pnlStart;
                taskPaneStart.Dock = DockStyle.Fill;
                taskPaneStart.CustomSettings.Padding.Left = 1;
                taskPaneStart.CustomSettings.Padding.Right = 1;
                taskPaneStart.CustomSettings.GradientStartColor = Color.FromArgb(214, 223, 247);
                taskPaneStart.CustomSettings.GradientEndColor = Color.GhostWhite;

                taskPaneSimulation.Parent = pnlSimulation;
                taskPaneSimulation.Dock = DockStyle.Fill;
                taskPaneSimulation.CustomSettings.Padding.Left = 1;
                taskPaneSimulation.CustomSettings.Padding.Right = 1;
                taskPaneSimulation.CustomSettings.GradientStartColor = Color.FromArgb(214, 223, 247);
                taskPaneSimulation.CustomSettings.GradientEndColor = Color.GhostWhite;

                taskPaneAusgabe.Parent = pnlAusgabe;
                taskPaneAusgabe.Dock = DockStyle.Fill;
                taskPaneAusgabe.CustomSettings.Padding.Left = 1;
                taskPaneAusgabe.CustomSettings.Padding.Right = 1;
                taskPaneAusgabe.CustomSettings.GradientStartColor = Color.FromArgb(214, 223, 247);
                taskPaneAusgabe.CustomSettings.GradientEndColor = Color.GhostWhite;

                // jetzt ist das splittPanel sichtbar und kann daher umgebettet werden
                DialogZeichnungsteil.rbtnBezugspunkt1.Parent = DialogZeichnungsteil.picHilfe;
                // The reference-point radio buttons and the two labels are moved onto picHilfe so
                // they are drawn over the help picture.
                DialogZeichnungsteil.rbtnBezugspunkt2.Parent = DialogZeichnungsteil.picHilfe;
                DialogZeichnungsteil.rbtnBezugspunkt3.Parent = DialogZeichnungsteil.picHilfe;
                DialogZeichnungsteil.rbtnBezugspunkt4.Parent = DialogZeichnungsteil.picHilfe;
                DialogZeichnungsteil.rbtnBezugspunkt5.Parent = DialogZeichnungsteil.picHilfe;
                DialogZeichnungsteil.labPicHilfe.Parent = DialogZeichnungsteil.picHilfe;
                DialogZeichnungsteil.labInfo.Parent = DialogZeichnungsteil.picHilfe;

                // The relative path is resolved against the current working directory. If the
                // theme file is missing there, all five panes, including taskPaneEasyRunSTL, fall
                // back to the classic theme.
                if (File.Exists("foreverblue.dll"))
                {
                    taskPaneStart.UseCustomTheme("foreverblue.dll");
                    taskPaneCAD.UseCustomTheme("foreverblue.dll");
                    taskPaneSimulation.UseCustomTheme("foreverblue.dll");
                    taskPaneAusgabe.UseCustomTheme("foreverblue.dll");
                    taskPaneEasyRunSTL.UseCustomTheme("foreverblue.dll");
                }
                else
                {
                    taskPaneStart.UseClassicTheme();
                    taskPaneCAD.UseClassicTheme();
                    taskPaneSimulation.UseClassicTheme();
                    taskPaneAusgabe.UseClassicTheme();
                    taskPaneEasyRunSTL.UseClassicTheme();
                }

                // Only the CAD pane is refreshed explicitly after the theme change.
                taskPaneCAD.Refresh();

                // The surface is set up before the OpenGL panel loads, and the CAD/CAM tree is
                // adjusted after both.
                ProgrammoberflaecheEinstellen();
                this.OpenGLPanel_Load();
                Bedienpanel_CAD_CAM_Tree_anpassen(false, false, true);

                SplashScreen.UdpateStatusText(Sprache_nccad.TexteNccad.GetText("HHS11111611"));
                Thread.Sleep(300);

                // Fonts aufräumen
                KOSY_UTILS.FontHandling.InitOldFonts();

                // These arrays map the dialog's numbered controls to indexes 0 to 7, so
                // chkRelaisVorher1 is index 0 and chkRelaisVorher8 is index 7. Each array must
                // already hold at least eight slots.
                cboRelaisVor[0] = DialogTechnologie.chkRelaisVorher1;
                cboRelaisVor[1] = DialogTechnologie.chkRelaisVorher2;
                cboRelaisVor[2] = DialogTechnologie.chkRelaisVorher3;
                cboRelaisVor[3] = DialogTechnologie.chkRelaisVorher4;
                cboRelaisVor[4] = DialogTechnologie.chkRelaisVorher5;
                cboRelaisVor[5] = DialogTechnologie.chkRelaisVorher6;
                cboRelaisVor[6] = DialogTechnologie.chkRelaisVorher7;
                cboRelaisVor[7] = DialogTechnologie.chkRelaisVorher8;

                cboRelaisNach[0] = DialogTechnologie.chkRelaisNacher1;
                cboRelaisNach[1] = DialogTechnologie.chkRelaisNacher2;
                cboRelaisNach[2] = DialogTechnologie.chkRelaisNacher3;
                cboRelaisNach[3] = DialogTechnologie.chkRelaisNacher4;
                cboRelaisNach[4] = DialogTechnologie.chkRelaisNacher5;
                cboRelaisNach[5] = DialogTechnologie.chkRelaisNacher6;
                cboRelaisNach[6] = DialogTechnologie.chkRelaisNacher7;
                cboRelaisNach[7] = DialogTechnologie.chkRelaisNacher8;

                cbxDinVorOffen[0] = DialogTechnologie.cbxDinVorherOffen1;
                cbxDinVorOffen[1] = DialogTechnologie.cbxDinVorherOffen2;
                cbxDinVorOffen[2] = DialogTechnologie.cbxDinVorherOffen3;
                cbxDinVorOffen[3] = DialogTechnologie.cbxDinVorherOffen4;
                cbxDinVorOffen[4] = DialogTechnologie.cbxDinVorherOffen5;
                cbxDinVorOffen[5] = DialogTechnologie.cbxDinVorherOffen6;
                cbxDinVorOffen[6] = DialogTechnologie.cbxDinVorherOffen7;
                cbxDinVorOffen[7] = DialogTechnologie.cbxDinVorherOffen8;

                cbxDinVorGeschl[0] = DialogTechnologie.cbxDinVorherGeschl1;
                cbxDinVorGeschl[1] = DialogTechnologie.cbxDinVorherGeschl2;
                cbxDinVorGeschl[2] = DialogTechnologie.cbxDinVorherGeschl3;
                cbxDinVorGeschl[3] = DialogTechnologie.cbxDinVorherGeschl4;
                cbxDinVorGeschl[4] = DialogTechnologie.cbxDinVorherGeschl5;
                cbxDinVorGeschl[5] = DialogTechnologie.cbxDinVorherGeschl6;
                cbxDinVorGeschl[6] = DialogTechnologie.cbxDinVorherGeschl7;
                cbxDinVorGeschl[7] = DialogTechnologie.cbxDinVorherGeschl8;

                cbxDinNachOffen[0] = DialogTechnologie.cbxDinNachherOffen1;
                cbxDinNachOffen[1] = DialogTechnologie.cbxDinNachherOffen2;
                cbxDinNachOffen[2] = DialogTechnologie.cbxDinNachherOffen3;
                cbxDinNachOffen[3] = DialogTechnologie.cbxDinNachherOffen4;
                cbxDinNachOffen[4] = DialogTechnologie.cbxDinNachherOffen5;
                cbxDinNachOffen[5] = DialogTechnologie.cbxDinNachherOffen6;
                cbxDinNachOffen[6] = DialogTechnologie.cbxDinNachherOffen7;
                cbxDinNachOffen[7] = DialogTechnologie.cbxDinNachherOffen8;

                cbxDinNachGeschl[0] = DialogTechnologie.cbxDinNachherGeschl1;
                cbxDinNachGeschl[1] = DialogTechnologie.cbxDinNachherGeschl2;
                cbxDinNachGeschl[2] = DialogTechnologie.cbxDinNachherGeschl3;
                cbxDinNachGeschl[3] = DialogTechnologie.cbxDinNachherGeschl4;
                cbxDinNachGeschl[4] = DialogTechnologie.cbxDinNachherGeschl5;
                cbxDinNachGeschl[5] = DialogTechnologie.cbxDinNachherGeschl6;
                cbxDinNachGeschl[6] = DialogTechnologie.cbxDinNachherGeschl7;
                cbxDinNachGeschl[7] = DialogTechnologie.cbxDinNachherGeschl8;

                // Dosier-Delta-Relais
                cboDosRelVor[0] = DialogTechnologie.chkDosRelVorher1;
                cboDosRelVor[1] = DialogTechnologie.chkDosRelVorher2;
                cboDosRelVor[2] = DialogTechnologie.chkDosRelVorher3;
                cboDosRelVor[3] = DialogTechnologie.chkDosRelVorher4;
                cboDosRelVor[4] = DialogTechnologie.chkDosRelVorher5;
                cboDosRelVor[5] = DialogTechnologie.chkDosRelVorher6;
                cboDosRelVor[6] = DialogTechnologie.chkDosRelVorher7;
                cboDosRelVor[7] = DialogTechnologie.chkDosRelVorher8;

                // Dosier-Delta-Relais für QuickStart
                cboDosRelVorQS[0] = this.chkDosRelVorher1;
                // Unlike the arrays above, the QuickStart array holds the checkboxes that sit on
                // this form itself, not on DialogTechnologie.
                cboDosRelVorQS[1] = this.chkDosRelVorher2;
                cboDosRelVorQS[2] = this.chkDosRelVorher3;
                cboDosRelVorQS[3] = this.chkDosRelVorher4;
                cboDosRelVorQS[4] = this.chkDosRelVorher5;
                cboDosRelVorQS[5] = this.chkDosRelVorher6;
                cboDosRelVorQS[6] = this.chkDosRelVorher7;
                cboDosRelVorQS[7] = this.chkDosRelVorher8;

                // Demo-Anzeige 
                InfoDateiAnzeigen(false);

                // Each close is wrapped in an empty catch, so an exception from closing the splash
                // at this point does not abort Load.
                try
                {
                    SplashScreen.CloseSplashScreen();
                }
                catch { }
                // Parameters are read from the ini file only if it exists, and any error code goes
                // to ErrorCode. The ramp steps are calculated after this optional load.
                if (File.Exists(A.IniPathFileName)) FileImportExport.LadenParameterMitPfad(A.IniPathFileName, ref ErrorCode);
                myMoveKosy.CalcKosyRampSteps();
                try
                {
                    SplashScreen.CloseSplashScreen();
                }
                catch { }
                // The cursor is reset to default at this point, once the splash screen has been
                // closed.
                Cursor.Current = Cursors.Default;

                // Stangenvorschub-Parameter-Dialog nur öffnen, wenn freigeschaltet
                if ((DAT.A.CustSet.FeatureFlag & 1) == 1 && DAT.A.CustSet.ZeigeStangenVorschubParameter)
                {
                    MISC.SplashScreen.CloseSplashScreen();
                    // The bar-feed parameter handling runs only when bit 0 of FeatureFlag is set
                    // and ZeigeStangenVorschubParameter is on.
                    frmStangenVorschubParameter m = new frmStangenVorschubParameter();
                    StangenVorschubHandling myStangenVorschubHandling = new StangenVorschubHandling(m);
                    myStangenVorschubHandling.InitStangenVorschub();
                }

                // The parameter assistant entry and its separator are shown only on non-lathe
                // machines with OEMmajNccad 9, and only when the ini file did not come from a cla
                // file.
                if (!A.IsDrehBank && A.OEMmajNccad == 9)
                {
                    if (!IniDatei_ausCLA)
                    {
                        mnuTrenner1.Visible = parameterAssistentToolStripMenuItem.Visible = true;
                    }
                }

                myProgParamVerw.SetzeSprachenSichtbar();

                if (!A.CustSet.StealthMode)
                {
                    // This is the normal point where the window appears. It is skipped in stealth
                    // mode so the form stays hidden.
                    this.Show();
                    MISC.SplashScreen.CloseSplashScreen();
                    this.Activate();
                }
                // The two Hz status values are reset to their init values before the NTC tables
                // are set up.
                A.HzStatus1 = A.InitHzStatus1;
                A.HzStatus2 = A.InitHzStatus2;
                InitHzNTCtabellen();
                // Temporärdateien löschen
                mySTL3DPF.ClearGcodeFolder();
                // The developer menu and the developer label both follow A.Develop. When it is on,
                // the label fills the start picture.
                developerToolStripMenuItem.Visible = A.Develop;
                if (A.Develop) {
                    lblDeveloper.Parent = picSTART;
                    lblDeveloper.Dock = DockStyle.Fill;
                    lblDeveloper.Visible = A.Develop; 
                    
                } 
                // Each of these menu items is shown only by its own developer flag. The move
                // helper appears if either of its two flags is set.
                wzWDatenToolStripMenuItem.Visible = A.DevFlagWzWdaten;
                kreisbogeninterpolationToolStripMenuItem.Visible = A.DevFlagKrBgnInterpol;
                umzugshelferToolStripMenuItem.Visible = A.DevFlagUmzugshelfer || A.DevFlagCopyPortable;

                // Update vorerst ausblenden
                if (A.NCCADVERSION == 2) mnuHelpUpdate.Visible = false;
                //m10000-STatuwerte auf default
                A.M10000status = default(A.M10000STATUS);
                // default() already makes the numbers 0 and CloseWindow false, so ContentMode 1 is
                // the only value here that differs from the reset.
                A.M10000status.AppearanceMode = 0;
                A.M10000status.ContentMode = 1;
                A.M10000status.ParamNumber = 0;
                A.M10000status.CloseWindow = false;

                // The texts are set after all menu visibility changes above.
                SetzeTexte();
                wzLWizardToolStripMenuItem.Visible = !A.IsDrehBank && A.DevFlag_ATLD;

                // The tool geometry menu is changed only on a lathe. Otherwise it keeps whatever
                // visibility it already had.
                if(A.IsDrehBank) mnuParameterCAMWerkzeugbeschreibung.Visible = !A.DevFlagDisableWzGeometrie;// Ausblenden der WZ-Geometrie-Maske bei Drehen

                // The Shown logic runs synchronously at the end of Load, before autostart and
                // manual control.
                MasterForm_Shown(); // alte Sache von EventProcedure 'Me_Shown' ins Load gerückt

                // Autostart prüfen
                if (A.NCCADVERSION > 2)
                {
                    // The autostart check runs only when NCCADVERSION is greater than 2.
                    myProgParamVerw.CheckAutoStart();
                }

                // SetupMode 10 starts commissioning. Otherwise the COM port search runs only when
                // SearchAndStoreCOMport is positive, and that value is passed on to the search.
                if (A.SetupMode == 10)  //550iT
                {
                    Run_Inbetriebnahme();
                }
                else
                {
                    if (A.CustSet.SearchAndStoreCOMport > 0) myOutCOM.SearchAndStoreCOMport(A.CustSet.SearchAndStoreCOMport);
                }

                // Batch items are set up when batch processing is enabled or EwigUpdate is set.
                if (A.DevFlagBatchVerarbeitung || A.EwigUpdate) ITEMS.InitBatchItems();

                // Handsteuerung aufrufen
                // unter Customer 20 , ansonsten ist die Oberfläche was anderes
                if (A.CustSet.OpenManualControl && A.CustomVersion == 20)
                {
                    // Pending window messages are processed before manual control opens, so the
                    // main window can finish drawing.
                    Application.DoEvents();
                    SplashScreen.CloseSplashScreen();

                    object m = new object();
                    EventArgs n = new EventArgs();
                    // The click handler is called with a plain object as sender and empty event
                    // arguments.
                    mnuHandsteuerung_Click(m, n);
                }
                else if ((A.CustSet.TouchScreenMode > 0 || DAT.A.CustSet.OpenManualControl || DAT.A.WeberAuto == true || DAT.A.CustSet.TCPmode) && A.CustomVersion != 20)//touche Screen Modus 1 oder 2
                {
                    // This branch needs CustomVersion other than 20. So with CustomVersion 20,
                    // OpenManualControl off and TouchScreenMode 1, neither manual path runs and
                    // the start file check is tried instead.
                    Application.DoEvents();
                    SplashScreen.CloseSplashScreen();
                    HandsteuerungOeffnen();
                }
                else if (A.CmdLineStartFile)
                {
                    // A start file from the command line is checked only when no manual control
                    // window was opened.
                    myProgParamVerw.CheckAutoStartFile();
                }
            }
        }

        /// <summary>
        /// Fills A.DefaultTechno from the operating mode of the current file,
        /// A.File_Data[A.FileNr]. Modes 1, 3, 4, 6, 11, 12, 13 and 16 get marking defaults, and
        /// modes 2 and 5 get drilling defaults. The two sets differ only in Bearbeitungsrichtung (0
        /// or 2) and BearbeitungsTyp (1 or 10). Any other mode, such as 14, leaves DefaultTechno
        /// unchanged.
        /// </summary>
        private void VorbelegungDefaultTechno()
        {
            //Wenn nur eine Bearbeitung aktiv ist beim manuellen erzeugen einer Technologie dann nehme immer die aktive BAE 
            //ist wichtig um schnell feine Gravur machen zu können
            //btw. Wenn Anwender auf Zeichung klickt ordnet NccadProduktversion THP die Technologie der Zeichnung zu
            //         ansonsten wird die Technologiezuordnung später im G-Code geprüft und anhand der Nummer korrigiert

            if (A.File_Data[A.FileNr].Betriebsmode == 1 ||
                A.File_Data[A.FileNr].Betriebsmode == 4 ||
                A.File_Data[A.FileNr].Betriebsmode == 3 ||
                A.File_Data[A.FileNr].Betriebsmode == 6 ||
                A.File_Data[A.FileNr].Betriebsmode == 11 || //11  "Konturbearbeitung", = 0,  // verfahren bis US, ab da gefrässt

                //------------------------
                //case "7"  = Mark 3D Konen
                //case "8"  = "Mark vertieft"
                //case "9"  = 
                //case "10" = "Mark profiliert" 
                //case "12" = "Mark 3D Objekt-Fill" 
                //case "13" = "Fill 3D"
                //case "14" = "Mark 3D Objekt-Flat"
                //case "15" = "Flat 3D"
                //case "16" = "Mark 3D RasterImage"
                //------------------------
                A.File_Data[A.FileNr].Betriebsmode == 12 || A.File_Data[A.FileNr].Betriebsmode == 13 || A.File_Data[A.FileNr].Betriebsmode == 16)// Ausschluss von 'case 14' weil Voxel-Gravurimage

            {
                // Each field is assigned explicitly, so no values from an earlier technology carry
                // over. The relay, DIN and dosing relay fields are all set to 255.
                A.DefaultTechno.Bearbeitungseinheit = A.IndexBAE;
                A.DefaultTechno.Bahnkorrektur = 1;
                A.DefaultTechno.Bearbeitungsrichtung = 0;
                A.DefaultTechno.BearbeitungsTyp = 1;  // Mark
                A.DefaultTechno.Definiert = false;
                A.DefaultTechno.FillULFaktor = 50;
                A.DefaultTechno.FillWinkel = 0;
                A.DefaultTechno.Group = 1; // Mark
                A.DefaultTechno.GroupName = "";
                A.DefaultTechno.GroupOrderNr = 0;
                A.DefaultTechno.InterGroupOrderNr = 0;
                A.DefaultTechno.NR_Fertigung = 0;
                A.DefaultTechno.Nr_Techno = 0;
                A.DefaultTechno.RelaisNach = 255;
                A.DefaultTechno.RelaisVor = 255;
                A.DefaultTechno.DINvorherOffen = 255;
                A.DefaultTechno.DINvorherGeschl = 255;
                A.DefaultTechno.DINnachherOffen = 255;
                A.DefaultTechno.DINnachherGeschl = 255;
                A.DefaultTechno.SchlichtenAufmass = 0;
                A.DefaultTechno.SchlichtenUebermass = 0;
                A.DefaultTechno.SichAbstand = 5;
                A.DefaultTechno.SichAbstandZ = 5;
                A.DefaultTechno.Spindeldrehzahl = 2000;
                A.DefaultTechno.SpannungSchlichten = 2000;
                A.DefaultTechno.Spannung = 0;
                A.DefaultTechno.Startwert = 0;
                A.DefaultTechno.Steg = false;
                A.DefaultTechno.TechnologieNr = 1;
                A.DefaultTechno.Tiefe = 0;
                A.DefaultTechno.UseHelix = false;
                A.DefaultTechno.Versatz = 0;
                A.DefaultTechno.Vorschub = 5;
                A.DefaultTechno.VorschubSchlichten = 5;
                A.DefaultTechno.VorschubZ = 5;
                A.DefaultTechno.Werkzeugdurchmesser = 0;
                A.DefaultTechno.Werkzeugnummer = 1;
                A.DefaultTechno.Zustellung = 0;
                A.DefaultTechno.ZustellungSchlichtenZ = 0;
                A.DefaultTechno.SchlichtHoeheRadZustellung = 0;
                A.DefaultTechno.DosRelVor = 255;
                A.DefaultTechno.DosierZeit = 0;
                A.DefaultTechno.DWarteZeit = 0;
            }
            else if (A.File_Data[A.FileNr].Betriebsmode == 2 || A.File_Data[A.FileNr].Betriebsmode == 5)
                // case "2"  = Saugbohren
                // case "5"  = "Hüpfbohren"
            {
                // Same values as the marking block, apart from direction 2 and type 10. Group is
                // still 1 here as well.
                A.DefaultTechno.Bearbeitungseinheit = A.IndexBAE;
                A.DefaultTechno.Bahnkorrektur = 1;
                A.DefaultTechno.Bearbeitungsrichtung = 2;
                A.DefaultTechno.BearbeitungsTyp = 10;  // Bohren
                A.DefaultTechno.Definiert = false;
                A.DefaultTechno.FillULFaktor = 50;
                A.DefaultTechno.FillWinkel = 0;
                A.DefaultTechno.Group = 1; // Mark
                A.DefaultTechno.GroupName = "";
                A.DefaultTechno.GroupOrderNr = 0;
                A.DefaultTechno.InterGroupOrderNr = 0;
                A.DefaultTechno.NR_Fertigung = 0;
                A.DefaultTechno.Nr_Techno = 0;
                A.DefaultTechno.RelaisNach = 255;
                A.DefaultTechno.RelaisVor = 255;
                A.DefaultTechno.DINvorherOffen = 255;
                A.DefaultTechno.DINvorherGeschl = 255;
                A.DefaultTechno.DINnachherOffen = 255;
                A.DefaultTechno.DINnachherGeschl = 255;
                A.DefaultTechno.SchlichtenAufmass = 0;
                A.DefaultTechno.SchlichtenUebermass = 0;
                A.DefaultTechno.SichAbstand = 5;
                A.DefaultTechno.SichAbstandZ = 5;
                A.DefaultTechno.Spindeldrehzahl = 2000;
                A.DefaultTechno.SpannungSchlichten = 2000;
                A.DefaultTechno.Spannung = 0;
                A.DefaultTechno.Startwert = 0;
                A.DefaultTechno.Steg = false;
                A.DefaultTechno.TechnologieNr = 1;
                A.DefaultTechno.Tiefe = 0;
                A.DefaultTechno.UseHelix = false;
                A.DefaultTechno.Versatz = 0;
                A.DefaultTechno.Vorschub = 5;
                A.DefaultTechno.VorschubSchlichten = 5;
                A.DefaultTechno.VorschubZ = 5;
                A.DefaultTechno.Werkzeugdurchmesser = 0;
                A.DefaultTechno.Werkzeugnummer = 1;
                A.DefaultTechno.Zustellung = 0;
                A.DefaultTechno.ZustellungSchlichtenZ = 0;
                A.DefaultTechno.SchlichtHoeheRadZustellung = 0;
                A.DefaultTechno.DosRelVor = 255;
                A.DefaultTechno.DosierZeit = 0;
                A.DefaultTechno.DWarteZeit = 0;
            }
        }

        /// <summary>
        /// Only the menu item matching the current code is checked, and the others are not
        /// unchecked here. An unknown code checks none, but the texts are still set. A.Sprache must
        /// not be null, or Equals throws.
        /// </summary>
        private void SpracheLaden()
        {
            if (A.Sprache.Equals("D")) mnuLanguage_de.Checked = true;
            else if (A.Sprache.Equals("GB")) mnuLanguage_en.Checked = true;
            else if (A.Sprache.Equals("F")) mnuLanguage_fr.Checked = true;
            else if (A.Sprache.Equals("E")) mnuLanguage_sp.Checked = true;
            else if (A.Sprache.Equals("RU")) mnuLanguage_ru.Checked = true;
            else if (A.Sprache.Equals("FIN")) this.mnuLanguage_fin.Checked = true;
            else if (A.Sprache.Equals("CZ")) this.mnuLanguage_cz.Checked = true;
            this.SetzeTexte();
        }

        /// <summary>
        /// Copies user name, customer number, level string and version string from A into the
        /// license labels. It must run after those values are set.
        /// </summary>
        private void LizenzInfoAnzeigen()
        {
            labBenutzerName.Text = A.BenutzerName;
            labBenutzerNr.Text = A.Kundennummer.ToString();
            labLeistungsstufe.Text = A.LeistungsstufeString;
            labAnwVersion.Text = A.AnwendungsversionString;
        }

        /// <summary>
        /// Stores the wizard dialog's left and top position in A, so it can be reused for the
        /// dialog.
        /// </summary>
        private void WizardDialog_VideoSave(frmAssistent WizardDialog)
        {
            A.Window_WizardDialog_Left = WizardDialog.Left;
            A.Window_WizardDialog_Top = WizardDialog.Top;
        }
    }
}
