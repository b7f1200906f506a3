/*
 * Part of the manual-control form: it fills the form's captions and tooltips from the localized
 * text table, and reacts to its menu buttons, output checkboxes, voltage and macro input fields.
 * Most actions are not carried out here but handed on to the shared controller frmMaster.myHSF,
 * either as synthetic key presses through HandleEingabe or as generated NC blocks that
 * frmMaster.myNcDI runs at once. Handlers share state through the global DAT.A object, chiefly the
 * ChangedInternally flag, which stops handlers from reacting to changes the code makes itself. The
 * instance field ErrorCode carries the result of the last hardware or interpreter call and is read
 * right after each call.
 */
#region Imports
using System;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using INTERPRETER;
using System.IO;
using KOSY_UTILS;
using Encoding = System.Text.Encoding;
using MISC;
using KOSY_MOVE;
using System.Net.NetworkInformation;
using OUTM;
using DEV_UTILS;
using System.Security.Cryptography;
using System.Xml.Serialization;
using XPExplorerBar;
using INI_FILE_HANDLING;
using System.Drawing.Imaging;
using System.IO.Ports;
using CodeConverter;
using AForge.Video.DirectShow;
using AForge.Video;
using Sprache_nccad;
#endregion

namespace nccad
{
    partial class frmHandsteuerung
    {
        // user32: screen saver switch (SPI_SETSCREENSAVEACTIVE) and bringing the window to the front.
        private const int SPI_SETSCREENSAVEACTIVE = 0x0011;
        /// <summary>
        /// Imported from user32 together with SPI_SETSCREENSAVEACTIVE; no call to it appears in
        /// this part of the form.
        /// </summary>
        [DllImport("user32.dll")]
        private static extern bool SystemParametersInfo(int uiAction, int uiParam, int pvParam, int fWinIni);
        /// <summary>
        /// Called on every tick of tmrSetForeGround, so the form keeps pulling itself to the front
        /// while that timer runs.
        /// </summary>
        [DllImport("user32.dll")]
        private static extern bool SetForegroundWindow(IntPtr hWnd);

        /// <summary>
        /// Sets every caption and tooltip of the form from the text table; tooltips that depend on
        /// checkbox or mode state show the state at the time of the call, so this must run again to
        /// refresh them.
        /// </summary>
        private void SetzeTexte()
        {
            // The title is rebuilt from its base text each time, so the mode markers appended
            // below never pile up on repeated calls.
            Text = TexteNccad.GetText(3771); 

            // Both markers can appear together, in this order, when both developer flags are set.
            if (DAT.A.DevFlagRS232) Text = Text + "     >> RS232-Asynchron-Mode <<";
            if (DAT.A.DevFlagComThreading) Text = Text + "     >> Threading <<";

            // Only the lowest bit of FeatureFlag is tested here; any other bits leave the normal
            // macro caption in place.
            if ((DAT.A.CustSet.FeatureFlag & 0x1) != 0)
                btnMakro.Text = "MAKRO TEST";
            else
                btnMakro.Text = TexteNccad.GetText(8596); //"Makro"

            // The same text id serves the milling and the turning group boxes.
            gbxAUSGABEHandbedienung.Text = TexteNccad.GetText(3838); //"Handbedienung"
            gbxAUSGABEHandbedDrehen.Text = TexteNccad.GetText(3838); //"Handbedienung"

            // Some captions use string keys instead of numeric ids; GetText is called with both
            // kinds.
            gbxAktEinstellungen.Text = TexteNccad.GetText("WH385");

            //Fenster-Elemente ---------
            lblF.Text = TexteNccad.GetText(8618); //"Vorschub:"
            lblFist.Text = TexteNccad.GetText(8616); //"Ist:"
            lblRueckzugUnit.Text = TexteNccad.GetText(4328); //"mm"
            lblRueckzug.Text = TexteNccad.GetText(5044); //"Rückzug:"
            lblAntastUnit.Text = TexteNccad.GetText(4328); //"mm"
            lblAntast.Text = TexteNccad.GetText(5043); //"Antasten:"
            btnAUSGABEEnde.Text = TexteNccad.GetText(8607); //"Ende"
            gbxAUSGABEDirekteingabe.Text = TexteNccad.GetText(5040); //"Direkteingabe"
            btnAusgabeDirektDelete.Text = TexteNccad.GetText(8608); //"Löschen"
            gbxAUSGABECAchse.Text = TexteNccad.GetText(5290); //"Hubvorrichtung"
            // The unit label is filled from its own text id and is separate from lblRueckzugUnit
            // and lblAntastUnit.
            LAB_PosUnit.Text = TexteNccad.GetText(8609); //"mm" oder "SN" ..
            LAB_Drehzahl.Text = TexteNccad.GetText(8990); //"RPM" ..
            LAB_Position.Text = TexteNccad.GetText(8611); //"Position:"
            cboAUSGABECAchse.Text = TexteNccad.GetText(5051); //"NC Hubvorrichtung"
            rbtnAUSGABECAchseLeft.Text = TexteNccad.GetText(8991); //"links"
            rbtnAUSGABECAchseRight.Text = TexteNccad.GetText(8992); //"rechts"
            gbxAUSGABEWerte.Text = TexteNccad.GetText(8613); //"Werte:"
            lblZeitEinheit.Text = TexteNccad.GetText(8614); //"ms"
            lblZeit.Text = TexteNccad.GetText(5045); //"Verweildauer:"
            lblVorschubEinheit.Text = TexteNccad.GetText(4335); //"mm/min"
            lblBezModusAktiv.Text = TexteNccad.GetText(3754); //"aktiv"
            lblBezModus.Text = TexteNccad.GetText(3844); //"Bezugsmodus:"
            lblWNPBezeichnung.Text = TexteNccad.GetText(4158); //"Werkstücknullpunkt wählen"
            lblWNP.Text = TexteNccad.GetText(3845); //"Aktuell im System:"
            lblKoordName3.Text = TexteNccad.GetText(3873); //"Reiten:"
            lblKoordName5.Text = TexteNccad.GetText(8110); //"Bündig:"
            lblKoordName2.Text = TexteNccad.GetText(3306); //"Z:"
            lblKoordName1.Text = TexteNccad.GetText(3363); //"X NEU:"
            lblKoordName0.Text = TexteNccad.GetText(3365); //"Y:"
            gbxAUSGABESpannungen.Text = TexteNccad.GetText(5037); //"Spannung"
            lblSpannungEinheit.Text = TexteNccad.GetText(5234); //"(V)"
            // The output voltage unit copies the input unit label rather than asking the text
            // table again, so both always show the same text.
            lblSpannung1Einheit.Text = lblSpannungEinheit.Text;
            lblSpannung2.Text = TexteNccad.GetText(8531); //"Eingang:"
            lblSpannung1.Text = TexteNccad.GetText(8532); //"Ausgang:"
            gbxAusgabe.Text = TexteNccad.GetText(8246); //"Ausgabe"
            gbxRelais.Text = TexteNccad.GetText(3835); //"Hilfsschaltausgänge"
            gbxDoutRelais.Text = TexteNccad.GetText("WH435"); //"Digitalausgänge"
            gbxDoutAchsen.Text = TexteNccad.GetText("WH436"); //"Bewegungsausgänge"
            gbxAUSGABEAutomation.Text = TexteNccad.GetText(3839); //"Automatik"
            GBO_Meldung.Text = TexteNccad.GetText(3675); //"Meldung"
            BUT_KosyF8.Text = TexteNccad.GetText(8639); //"F8"
            BUT_KosyF7.Text = TexteNccad.GetText(8640); //"F7"
            BUT_KosyF6.Text = TexteNccad.GetText(8641); //"F6"
            BUT_KosyF5.Text = TexteNccad.GetText(8642); //"F5"
            LAB_Lauf.Text = TexteNccad.GetText(3685); //"Automatischer Betrieb"
            LAB_Einzel.Text = TexteNccad.GetText(3709); //"Einzelsatz"
            LAB_CNC2.Text = TexteNccad.GetText(8643); //"NC-betrieb 2"
        LAB_CNC1.Text = TexteNccad.GetText(8644); //"NC-betrieb 1"
        // With OEMmajNccad equal to 2 the third NC-mode label is both emptied and hidden; every
        // other value shows it with its text.
        if (DAT.A.OEMmajNccad == 2)
        {
            LAB_CNC0.Text = "";
            LAB_CNC0.Visible = false;
        }
        else
        {
            LAB_CNC0.Text = TexteNccad.GetText("HHS130410_1");
        }

        //Fenster-Elemente ---------

        // Fenster-Tooltips ---------
        ToolTip.SetToolTip(btnAUSGABEWNP, TexteNccad.GetText(4564)); //"Werkstücknullpunkt auswählen"
        ToolTip.SetToolTip(btnAUSGABEAusspann, TexteNccad.GetText(3853)); //"Ausspannstellung anfahren"
        ToolTip.SetToolTip(btnAUSGABE3, TexteNccad.GetText(3848)); //"Drittposition anfahren"
        ToolTip.SetToolTip(btnAUSGABEMNP, TexteNccad.GetText(3850)); //"Maschinennullpunkt anfahren"
        ToolTip.SetToolTip(btnNullpunkttabelle, TexteNccad.GetText(3851)); //"Fenster Nullpunkttabelle aufrufen"
        ToolTip.SetToolTip(btnToolMeasure, TexteNccad.GetText(4946)); //"Werkzeug vermessen"
        ToolTip.SetToolTip(CBO_Handrad, TexteNccad.GetText(5070)); //"Störmeldung bei der Bewegung Elektronisches Handrad anzeigen"
        ToolTip.SetToolTip(btnAUSGABETeach, TexteNccad.GetText(3854)); //"Teach-In"
        // Step-width tooltips read ManualStepWidth from index 4 down to 1 for very short, short,
        // medium and long; index 0 is not used here. The first three are formatted by
        // DoubleInString2, the long step by DoubleInString1, and the continuous mode shows no
        // width.
        ToolTip.SetToolTip(RBU_SchrittWeite_sehrkurz, TexteNccad.GetText("HHS5203") + " (" + StringUtils.DoubleInString2(DAT.A.ManualStepWidth[4]) + ")" + "\n[CTRL]+[SHIFT]+[F1]");
        ToolTip.SetToolTip(RBU_SchrittWeite_kurz, TexteNccad.GetText(5204) + " (" + StringUtils.DoubleInString2(DAT.A.ManualStepWidth[3]) + ")" + "\n[CTRL]+[SHIFT]+[F2]");
        ToolTip.SetToolTip(RBU_SchrittWeite_mittel, TexteNccad.GetText(5205) + " (" + StringUtils.DoubleInString2(DAT.A.ManualStepWidth[2]) + ")" + "\n[CTRL]+[SHIFT]+[F3]");
        ToolTip.SetToolTip(RBU_SchrittWeite_lang, TexteNccad.GetText(5206) + " (" + StringUtils.DoubleInString1(DAT.A.ManualStepWidth[1]) + ")" + "\n[CTRL]+[SHIFT]+[F4]");
        ToolTip.SetToolTip(RBU_SchrittWeite_stetig, TexteNccad.GetText(5207) + "\n[CTRL]+[SHIFT]+[F5]");

        // The turning step buttons get the plain texts without step widths or shortcut hints.
        ToolTip.SetToolTip(RBU_SchrittWeite_kurz_Drehen, TexteNccad.GetText(5204));
        ToolTip.SetToolTip(RBU_SchrittWeite_mittel_Drehen, TexteNccad.GetText(5205));
        ToolTip.SetToolTip(RBU_SchrittWeite_lang_Drehen, TexteNccad.GetText(5206));
        ToolTip.SetToolTip(RBU_SchrittWeite_stetig_Drehen, TexteNccad.GetText(5207));

        ToolTip.SetToolTip(btnAUSGABEStop, TexteNccad.GetText(5202)); //"Bewegung anhalten";
        ToolTip.SetToolTip(btnAUSGABERueckZug, TexteNccad.GetText(5203)); //"Rückzug ausführen"

        ToolTip.SetToolTip(btnAUSGABEStopDrehen, TexteNccad.GetText(5202)); //"Bewegung anhalten";

        ToolTip.SetToolTip(btnAUSGABEAntastWahl, TexteNccad.GetText(5201)); //"Antasten X-,Z-"

        // The start button tooltip depends on whether intHandBetrieb is nonzero at the time of the
        // call.
        if (DAT.A.intHandBetrieb != 0)
        {
            ToolTip.SetToolTip(btnAUSGABE_Start, TexteNccad.GetText(3775)); //"Vorschub-Freigabe"
        }
        else
        {
            ToolTip.SetToolTip(btnAUSGABE_Start, TexteNccad.GetText(3774)); //"Freigabe erteilen für Handbetrieb"
        }

        // Each relay checkbox gets text 3767 when checked and 3766 when not, and the relay label
        // next to it takes its name from RelaisText; eight entries, indices 0 to 7, are read, so
        // RelaisText must hold at least eight.
        if (cboAUSGABEIO1.Checked) ToolTip.SetToolTip(cboAUSGABEIO1, TexteNccad.GetText(3767));
        else ToolTip.SetToolTip(cboAUSGABEIO1, TexteNccad.GetText(3766));
        lblRelais1.Text = DAT.A.RelaisText[0];
        ToolTip.SetToolTip(lblRelais1, lblRelais1.Text);

        if (cboAUSGABEIO2.Checked) ToolTip.SetToolTip(cboAUSGABEIO2, TexteNccad.GetText(3767));
        else ToolTip.SetToolTip(cboAUSGABEIO2, TexteNccad.GetText(3766));
        lblRelais2.Text = DAT.A.RelaisText[1];
        ToolTip.SetToolTip(lblRelais2, lblRelais2.Text);

        if (cboAUSGABEIO3.Checked) ToolTip.SetToolTip(cboAUSGABEIO3, TexteNccad.GetText(3767));
        else ToolTip.SetToolTip(cboAUSGABEIO3, TexteNccad.GetText(3766));
        lblRelais3.Text = DAT.A.RelaisText[2];
        ToolTip.SetToolTip(lblRelais3, lblRelais3.Text);

        if (cboAUSGABEIO4.Checked) ToolTip.SetToolTip(cboAUSGABEIO4, TexteNccad.GetText(3767));
        else ToolTip.SetToolTip(cboAUSGABEIO4, TexteNccad.GetText(3766));
        lblRelais4.Text = DAT.A.RelaisText[3];
        ToolTip.SetToolTip(lblRelais4, lblRelais4.Text);

        if (cboAUSGABEIO5.Checked) ToolTip.SetToolTip(cboAUSGABEIO5, TexteNccad.GetText(3767));
        else ToolTip.SetToolTip(cboAUSGABEIO5, TexteNccad.GetText(3766));
        lblRelais5.Text = DAT.A.RelaisText[4];
        ToolTip.SetToolTip(lblRelais5, lblRelais5.Text);

        if (cboAUSGABEIO6.Checked) ToolTip.SetToolTip(cboAUSGABEIO6, TexteNccad.GetText(3767));
        else ToolTip.SetToolTip(cboAUSGABEIO6, TexteNccad.GetText(3766));
        lblRelais6.Text = DAT.A.RelaisText[5];
        ToolTip.SetToolTip(lblRelais6, lblRelais6.Text);

        if (cboAUSGABEIO7.Checked) ToolTip.SetToolTip(cboAUSGABEIO7, TexteNccad.GetText(3767));
        else ToolTip.SetToolTip(cboAUSGABEIO7, TexteNccad.GetText(3766));
        lblRelais7.Text = DAT.A.RelaisText[6];
        ToolTip.SetToolTip(lblRelais7, lblRelais7.Text);

        if (cboAUSGABEIO8.Checked) ToolTip.SetToolTip(cboAUSGABEIO8, TexteNccad.GetText(3767));
        else ToolTip.SetToolTip(cboAUSGABEIO8, TexteNccad.GetText(3766));
        lblRelais8.Text = DAT.A.RelaisText[7];
        ToolTip.SetToolTip(lblRelais8, lblRelais8.Text);

        // The heating controls are captioned here too, though no other code in this part uses
        // them.
        cbxHeizungEinAus1alt.Text = TexteNccad.GetText(10088);  // "einschalten");
        lblSollTemperaturAlt.Text = TexteNccad.GetText(10089);  // "Sollwert:");
        cbxWarteAufHeizung1alt.Text = TexteNccad.GetText(10090);   // "warten bis Temperatur erreicht ist"

        //Fenster-Tooltips ---------
        }

        /// <summary>
        /// Event adapter for the interpreter's next-line event; it passes the current line and the
        /// line count on unchanged.
        /// </summary>
        public void UpdateProgressBarInterpreter(object sender, NcDI_NextLineEventArgs e)
        {
            UpdateProgressBar(e.currLine, e.Lines);
        }

        /// <summary>
        /// Shows the counter as current line, slash, total, for example 12 / 340. This only happens
        /// when NCCADVERSION is 2 or higher and Develop is set; otherwise the label shows dashes.
        /// Any exception while setting the label is swallowed, so a failed update never stops the
        /// caller.
        /// </summary>
        public void UpdateProgressBar(int currentLine, int lines)
        {
            if ((DAT.A.NCCADVERSION >= 2) && DAT.A.Develop)
            {
                try
                {
                    lblProgrammZeileAnzeige.Text = currentLine.ToString() + " / " + lines.ToString();
                } catch {}
            }
            else
            {
                lblProgrammZeileAnzeige.Text = "- - - - -"; 
            }

        }

        /// <summary>
        /// Each cleanup step has its own try block, so a failure or null reference in one of the
        /// three helper windows does not skip the others. ContentMode is set to -1 last, after the
        /// helpers are dealt with.
        /// </summary>
        private void frmHandsteuerung_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                myTMRanalog.Hide();
            } catch {}
            try { myHzTest.Dispose(); }
            catch { }
            try
            {
                myWebCamBild.Close();
            }
            catch { }

            DAT.A.M10000status.ContentMode = -1;
        }


        #region "Menü"

        #region "Grundstellungen anfahren"

        /// <summary>
        /// On a lathe with any of the three tool-correction checks active, the button toggles tool
        /// teach-in mode. Otherwise it goes through the step handling for DrehFlagU and then sends
        /// F12 to the controller.
        /// </summary>
        private void btnToolMeasure_Click(object sender, EventArgs e)
        {            
            int errorCode = 0;
            
            if (DAT.A.IsDrehBank && (DAT.A.CheckWzKorrErw_aktiv || DAT.A.CheckWzWechsel || DAT.A.CheckWzKorrEinf_aktiv))
            {
                // Toggling means the first click starts teach-in and the second click ends it and
                // stores the measurement.
                DAT.A.ToolTeachin = !DAT.A.ToolTeachin;
                if (DAT.A.ToolTeachin)
                {
                    Text = TexteNccad.GetText(3771) + " " + TexteNccad.GetText(4945);
                    // The mouse clip is released before the modal message box and restored
                    // afterwards, so the user can reach the dialog's button.
                    ClipCursorClear();
                    MessageBox.Show(TexteNccad.GetText(4947), Application.ProductName + " " + TexteNccad.GetText(4099), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    SetAndClipMouse();
                }
                else
                {
                    // Leaving teach-in stores the measurement for the tool that is active at that
                    // moment; the resulting error code is not checked here.
                    myMoveKosy.WZLMessungSpeicher(DAT.A.ActiveTool, out errorCode);
                    Text = TexteNccad.GetText(3771);
                }
            }
            else
            {
                if (DAT.A.DrehFlagU == true)
                {
                    // Error case 27 is passed to HandleStepError, then every relay is switched
                    // off; a failure in RelaisAlleAus is ignored so the state reset below still
                    // runs.
                    myOutCOM.HandleStepError(27, ref errorCode);
                    try
                    {
                        frmMaster.myHSF.RelaisAlleAus();
                    }
                    catch
                    {
                    }

                    // The relay and digital output words are set to 0xFF after switching off, the
                    // tool sequence index goes back to its start value, and relay 7 status is
                    // cleared.
                    DAT.A.RelaisWort = 0xFF;
                    DAT.A.DoutWort = 0xFF;
                    DAT.A.DoutWortAchsen = 0xFF;

                    DAT.A.WzV_WzAbfolgeIndexAktuell = DAT.A.WzV_WzAbfolgeIndexStart;
                    DAT.A.Relais7Status = 0;
                }

                // Direct input is activated both before and after the F12 key is sent through
                // HandleEingabe.
                frmMaster.myHSF.AktiviereDirekteingabe();

                frmMaster.myHSF.HandleEingabe(myKU.CreateKey(Keys.F12));
                frmMaster.myHSF.AktiviereDirekteingabe();
            }

            // Focus goes back to the direct input box only when it is visible and enabled; Focus
            // on a hidden or disabled control would not take effect.
            if (COB_Direkteingabe.Visible && COB_Direkteingabe.Enabled)
            {
                COB_Direkteingabe.Focus();
            }
        }

        private void tmrSetForeGround_Tick(object sender, EventArgs e)
        {
            SetForegroundWindow(this.Handle);
        }


        /// <summary>
        /// In Develop mode the button shows the form's current width and height instead of opening
        /// the NC command help page.
        /// </summary>
        private void btnNCBef_Click(object sender, EventArgs e)
        {
            if (DAT.A.Develop)
                MessageBox.Show("Width: " + Width.ToString() + "\r\nHeight: " + Height.ToString());
            else
                MiscUtils.ZeigeHilfe(this, DAT.A.Pfade.pHILFE, HelpNavigator.Topic, "NC_Befehle_Kurz.html");
        }

        private void btnHilfe_Click(object sender, EventArgs e)
        {
            MiscUtils.ZeigeHilfe(this, DAT.A.Pfade.pHILFE, HelpNavigator.Topic, "Handbedienung_Kosy3.html");
        }

        //Button DIN-Muster
        private void btnDINmuster_Click(object sender, EventArgs e)
        {
            // The order matters: the DIN pattern is shown first, then component detection runs,
            // and only then the program is started.
            lblDINmuster.Text = frmMaster.myHSF.GetDINmuster().ToString();
            frmMaster.myHSF.BauteilErkennung();
            frmMaster.myHSF.StarteProgramm();

        }

        #endregion

        #region "Drehbewegung"
        /// <summary>
        /// Each turning jog button clears the direct input text and sends an arrow key to the
        /// controller: X plus sends Down, Z plus Right, X minus Up, Z minus Left. Focus then
        /// returns to the direct input box when it can take it.
        /// </summary>
        private void btnAUSGABEXPlusDrehen_Click(object sender, EventArgs e)
        {
            COB_Direkteingabe.Text = "";
            frmMaster.myHSF.HandleEingabe(myKU.CreateKey(Keys.Down));

            if (COB_Direkteingabe.Visible && COB_Direkteingabe.Enabled)
            {
                COB_Direkteingabe.Focus();
            }
        }

        private void btnAUSGABEZPlusDrehen_Click(object sender, EventArgs e)
        {
            COB_Direkteingabe.Text = "";
            frmMaster.myHSF.HandleEingabe(myKU.CreateKey(Keys.Right));
            if (COB_Direkteingabe.Visible && COB_Direkteingabe.Enabled)
            {
                COB_Direkteingabe.Focus();
            }
        }

        private void btnAUSGABEXMinusDrehen_Click(object sender, EventArgs e)
        {
            COB_Direkteingabe.Text = "";
            frmMaster.myHSF.HandleEingabe(myKU.CreateKey(Keys.Up));
            if (COB_Direkteingabe.Visible && COB_Direkteingabe.Enabled)
            {
                COB_Direkteingabe.Focus();
            }
        }

        private void btnAUSGABEZMinusDrehen_Click(object sender, EventArgs e)
        {
            COB_Direkteingabe.Text = "";
            frmMaster.myHSF.HandleEingabe(myKU.CreateKey(Keys.Left));
            if (COB_Direkteingabe.Visible && COB_Direkteingabe.Enabled)
            {
                COB_Direkteingabe.Focus();
            }
        }
        #endregion

        #region "Hilfsschaltausgänge"
        #region "Relafunktionen"

        /// <summary>
        /// The three radio buttons share ZeigeAusgabe, so whichever one changes, all three group
        /// boxes are updated together.
        /// </summary>
        private void rbtnRelais_CheckedChanged(object sender, EventArgs e)
        {
            ZeigeAusgabe();
        }

        private void rbtnDoutRelais_CheckedChanged(object sender, EventArgs e)
        {
            ZeigeAusgabe();
        }

        private void rbtnDoutAchsen_CheckedChanged(object sender, EventArgs e)
        {
            ZeigeAusgabe();
        }

        /// <summary>
        /// Each group box's visibility follows the Checked state of its own radio button.
        /// </summary>
        private void ZeigeAusgabe()
        {
            gbxRelais.Visible = rbtnRelais.Checked;
            gbxDoutRelais.Visible = rbtnDoutRelais.Checked;
            gbxDoutAchsen.Visible = rbtnDoutAchsen.Checked;
        }

        /// <summary>
        /// Turns a relay-type digital output on or off from its checkbox. The checkbox name gives
        /// the number 1 to 8; any other name leaves nr at 0 and nothing happens. The NC block is
        /// stored as the teach-in text with TeachFlag set, and a block generated the same way is
        /// executed right away, then the output display is refreshed.
        /// </summary>
        private void cbxDoutR_CheckedChanged(object sender, EventArgs e)
        {
            String name = "";
            Int32 nr = 0;
            bool aktiv = false;

            // nur wenn nichts mit Programm bei Interpreter eingeschaltet wird
            if (!DAT.A.ChangedInternally)
            {
                // Sender Checkbox
                if (sender is CheckBox)
                {
                    // Only the Name property is used to find the output, so renaming a checkbox in
                    // the designer breaks the mapping silently.
                    name = (sender as CheckBox).Name;

                    if (name.Equals("cbxDoutR1"))
                    {
                        nr = 1;
                        aktiv = cbxDoutR1.Checked;
                    }
                    else if (name.Equals("cbxDoutR2"))
                    {
                        nr = 2;
                        aktiv = cbxDoutR2.Checked;
                    }
                    else if (name.Equals("cbxDoutR3"))
                    {
                        nr = 3;
                        aktiv = cbxDoutR3.Checked;
                    }
                    else if (name.Equals("cbxDoutR4"))
                    {
                        nr = 4;
                        aktiv = cbxDoutR4.Checked;
                    }
                    else if (name.Equals("cbxDoutR5"))
                    {
                        nr = 5;
                        aktiv = cbxDoutR5.Checked;
                    }
                    else if (name.Equals("cbxDoutR6"))
                    {
                        nr = 6;
                        aktiv = cbxDoutR6.Checked;
                    }
                    else if (name.Equals("cbxDoutR7"))
                    {
                        nr = 7;
                        aktiv = cbxDoutR7.Checked;
                    }
                    else if (name.Equals("cbxDoutR8"))
                    {
                        nr = 8;
                        aktiv = cbxDoutR8.Checked;
                    }

                    if (nr > 0 && nr < 9)
                    {
                        // The first argument false selects the relay outputs;
                        // cbxDoutA_CheckedChanged passes true for the axis outputs.
                        DAT.A.TeachFlag = true;
                        DAT.A.Teach = frmMaster.myHSF.GeneriereNcStringDout(false, nr, aktiv, out ErrorCode);

                        // DOUT aktivieren bzw. deaktivieren
                        frmMaster.myNcDI.NcSatzAusfuehren(frmMaster.myHSF.GeneriereNcStringDout(false, nr, aktiv, out ErrorCode), ref ErrorCode);

                        SetzeDoutAnzeige();
                    }
                }
            }
        }

        /// <summary>
        /// Same flow as cbxDoutR_CheckedChanged but for the checkboxes cbxDoutA1 to cbxDoutA8, with
        /// true as the first argument to GeneriereNcStringDout.
        /// </summary>
        private void cbxDoutA_CheckedChanged(object sender, EventArgs e)
        {
            String name = "";
            Int32 nr = 0;
            bool aktiv = false;

            // nur wenn nichts mit Programm bei Interpreter eingeschaltet wird
            if (!DAT.A.ChangedInternally)
            {
                // Sender Checkbox
                if (sender is CheckBox)
                {
                    name = (sender as CheckBox).Name;

                    if (name.Equals("cbxDoutA1"))
                    {
                        nr = 1;
                        aktiv = cbxDoutA1.Checked;
                    }
                    else if (name.Equals("cbxDoutA2"))
                    {
                        nr = 2;
                        aktiv = cbxDoutA2.Checked;
                    }
                    else if (name.Equals("cbxDoutA3"))
                    {
                        nr = 3;
                        aktiv = cbxDoutA3.Checked;
                    }
                    else if (name.Equals("cbxDoutA4"))
                    {
                        nr = 4;
                        aktiv = cbxDoutA4.Checked;
                    }
                    else if (name.Equals("cbxDoutA5"))
                    {
                        nr = 5;
                        aktiv = cbxDoutA5.Checked;
                    }
                    else if (name.Equals("cbxDoutA6"))
                    {
                        nr = 6;
                        aktiv = cbxDoutA6.Checked;
                    }
                    else if (name.Equals("cbxDoutA7"))
                    {
                        nr = 7;
                        aktiv = cbxDoutA7.Checked;
                    }
                    else if (name.Equals("cbxDoutA8"))
                    {
                        nr = 8;
                        aktiv = cbxDoutA8.Checked;
                    }

                    // Both ErrorCode results, from generating and from executing the block, land
                    // in the shared field and are not tested before SetzeDoutAnzeige runs.
                    if (nr > 0 && nr < 9)
                    {
                        DAT.A.TeachFlag = true;

                        DAT.A.Teach = frmMaster.myHSF.GeneriereNcStringDout(true, nr, aktiv, out ErrorCode);

                        // DOUT aktivieren bzw. deaktivieren
                        frmMaster.myNcDI.NcSatzAusfuehren(frmMaster.myHSF.GeneriereNcStringDout(true, nr, aktiv, out ErrorCode), ref ErrorCode);

                        SetzeDoutAnzeige();
                    }
                }
            }
        }

        #endregion
        //-----------------------------------------------------------------------------------

        private void btnLadeToolsDatei_Click(object sender, EventArgs e)
        {
            // The tool table is loaded only when the file at ToolsLadePfad exists; a fresh Tools
            // instance is made each time, and InitTools runs before ToolsLaden.
            if (System.IO.File.Exists(DAT.A.ToolsLadePfad))
            {
                INTERPRETER.Tools myClassTools = new INTERPRETER.Tools();
                myClassTools.InitTools();
                myClassTools.ToolsLaden();
            }
        }
        #endregion

        /// <summary>
        /// When intRichtung is 0 and a move started by command is running, the controller's
        /// emergency stop is used; in every other case MoveKosy gets the idle code 255. Direct
        /// input is reactivated afterwards in both cases.
        /// </summary>
        private void AusgabeStop()
        {
            if (DAT.A.intRichtung == 0 && DAT.A.intKosyPerBefehl)
            {
                frmMaster.myHSF.Nothalt();
            }
            else
            {
                myMoveKosy.MoveKosy(255); //Ruhe
            }

            frmMaster.myHSF.AktiviereDirekteingabe();
        }

        private void btnAUSGABEStopDrehen_Click(object sender, EventArgs e)
        {
            AusgabeStop();
        }
        #endregion

        #region "TMRaWert"
        /// <summary>
        /// The message is the localized prefix followed by either the reading or the fallback text
        /// from HoleTMRaWert.
        /// </summary>
        private void btnGetTMRaValue_Click(object sender, EventArgs e)
        {
            string xMessage = "";

            xMessage = TexteNccad.GetText("HHS130506_18");

            xMessage += HoleTMRaWert();

            MessageBox.Show(xMessage);
        }

        /// <summary>
        /// Asks the hardware for the TMRa reading and returns it as text only when ErrorCode is 0
        /// afterwards; otherwise it returns "no value received" and the -99 start value is never
        /// shown.
        /// </summary>
        private string HoleTMRaWert()
        {
            string returnValue = "no value received";
            int intTMRaValue = -99;

            intTMRaValue = myOutCOM.GetTMRaValue(ref ErrorCode);

            if (ErrorCode == 0)
            {
                returnValue = intTMRaValue.ToString();
            }
            return returnValue;
        }

        /// <summary>
        /// Same as HoleTMRaWert, but a good reading is mirrored as 1023 minus the value, so 0
        /// becomes 1023 and 1000 becomes 23.
        /// </summary>
        private string HoleTMRaWert_invertiert()
        {
            string returnValue = "no value received";
            int intTMRaValue = -99;

            intTMRaValue = myOutCOM.GetTMRaValue(ref ErrorCode);

            if (ErrorCode == 0)
            {
                intTMRaValue = 1023 - intTMRaValue;
                returnValue = intTMRaValue.ToString();
            }
            return returnValue;
        }
        #endregion

        #region "Spannung"
        /// <summary>
        /// Key filter and entry handler for the output voltage box. In DokuMode nothing is
        /// evaluated. Return parses the text and hands the value, together with the maximum control
        /// voltage of the current BAE entry, to SpannungAuswerten; if a move by command is running,
        /// any key instead sets intNothalt.
        /// </summary>
        private void TBO_Voltage0_KeyDown(object sender, KeyEventArgs e)
        {
            int errorCode;
            double dblValue;

            // The key filter runs first, even in DokuMode.
            KeyboardUtils.NurZahlUndPunkt(sender, e);

            if (DAT.A.DokuMode)
            {
            }
            else
            {

                COB_Direkteingabe.Text = "";
                if (!DAT.A.intKosyPerBefehl)
                {
                    if (e.KeyCode == System.Windows.Forms.Keys.Return)
                    {
                        // ChangedInternally is held true while the value is evaluated, so handlers
                        // fired by controls updated in the meantime ignore those changes; it is
                        // reset after both branches.
                        DAT.A.ChangedInternally = true;
                        dblValue = mySU.StringToDouble(TBO_Voltage0.Text);

                        SpannungAuswerten(dblValue, DAT.A.BaeValues[DAT.A.IndexBAE].kSteuerspannungMax);
                    }
                }
                else if (DAT.A.intKosyPerBefehl)
                {
                    DAT.A.intNothalt = true;
                }
                DAT.A.ChangedInternally = false;

            }
        }


        /// <summary>
        /// For IndexBAE 5, 6 or 7 the allowed range is the active SpannungMin to SpannungMax, each
        /// times 2.5; for example min 4 and max 10 accept 10 to 25. Every other index accepts 0 to
        /// 25 inclusive.
        /// </summary>
        private bool CheckSpannung(double spannung)
        {
            bool boolRet = false;

            //wenn LSH und Motorpresse : die Max-Spg ist auf die 2,5-fache Spg begrenzt

            if (DAT.A.IndexBAE >= 5 && DAT.A.IndexBAE <= 7)//LSH & Motorpresse
            {
                if (Convert.ToDouble(DAT.A.BaeValuesActive.SpannungMin) * 2.5 <= spannung && spannung <= Convert.ToDouble(DAT.A.BaeValuesActive.SpannungMax) * 2.5) boolRet = true;
            }
            else
            {
                if (0 <= spannung && spannung <= 25) boolRet = true;
            }

            return boolRet;
        }

        /// <summary>
        /// A click refreshes the reading only when intRichtung is 0 and no move by command is
        /// running; otherwise the label shows dashes. With TMRaAngeschlossen set the raw value is
        /// shown, otherwise the mirrored one.
        /// </summary>
        private void lblTMRaWertIst_Click(object sender, EventArgs e)
        {
            if (DAT.A.intRichtung == 0 && !DAT.A.intKosyPerBefehl)
            {
                if (DAT.A.TMRaAngeschlossen)
                {
                    lblTMRaWertIst.Text = HoleTMRaWert();
                }
                else
                {
                    lblTMRaWertIst.Text = HoleTMRaWert_invertiert();
                }
            }
            else
            {
                lblTMRaWertIst.Text = "----";
            }
        }
        #endregion "Spannung"

        /// <summary>
        /// Reads values from port 15 and joins them pairwise into four 16-bit numbers, high byte
        /// first: elements 0 and 1 give the first, 2 and 3 the second, and so on, so the array must
        /// hold at least eight entries. For example 0x01 and 0x2C give 300.
        /// </summary>
        private void TEST_ZeigeHzWerte()
        {
            string sRet = "";
            int iPort = 15;
            int[] myReturnWerte;
            int[] iRetWerte = new int[4];

            myReturnWerte = myOutCOM.HzHoleWerte(iPort, ref ErrorCode);
            if (ErrorCode == 0)
            {
                //zusammenbasteln
                for (int i = 1; i <= 4; i++)
                {
                    iRetWerte[i - 1] = myReturnWerte[(i * 2) - 2] << 8;
                    iRetWerte[i - 1] = iRetWerte[i - 1] | myReturnWerte[(i * 2) - 1];
                }


                // The four values are shown in fixed order as actual, override, target and
                // overridden target; on error only the code is shown.
                sRet = "HzIst:\t\t" + iRetWerte[0].ToString();
                sRet = sRet + "\rHzOverride:\t" + iRetWerte[1].ToString();
                sRet = sRet + "\rHzSoll:\t\t" + iRetWerte[2].ToString();
                sRet = sRet + "\rHzSollOverridden:\t" + iRetWerte[3].ToString();
            }
            else
                sRet = "ERRORCODE = " + ErrorCode.ToString();
            MessageBox.Show(sRet);
        }

        /// <summary>
        /// Both text boxes use the same digit filter with the second argument true.
        /// </summary>
        private void TBO_Voltage1_KeyDown(object sender, KeyEventArgs e)
        {
            KeyboardUtils.IgnoriereAusserZahl(e, true);
        }

        private void tbxMakroParameter_KeyDown(object sender, KeyEventArgs e)
        {
            KeyboardUtils.IgnoriereAusserZahl(e, true);
        }

        private void btnMakroUebernehmen_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Keeps the macro parameter box numeric. An empty box is set to 0.00000. Otherwise any
        /// character that is not a digit or a dot brings an error message and the same reset, with
        /// the text selected. Each reset sets ChangedInternally first, so the nested TextChanged it
        /// fires skips this body; the closing line then clears the flag for the next user edit.
        /// </summary>
        private void tbxMakroParameter_TextChanged(object sender, EventArgs e)
        {

            if (!DAT.A.ChangedInternally)
            {
                if (tbxMakroParameter.Text == "")
                {
                    DAT.A.ChangedInternally = true;
                    tbxMakroParameter.Text = "0.00000";
                }
                else
                {
                    tbxMakroParameter.Text.Replace(",", ".");

                    foreach (char c in tbxMakroParameter.Text)
                    {
                        if (!(Char.IsDigit(c) || c.Equals(Convert.ToChar("."))))
                        {
                            // The mouse clip is released for the modal error box and restored
                            // afterwards, and the form is brought back to the front.
                            ClipCursorClear();
                            MessageBox.Show(TexteNccad.GetText("WH242"), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                            Focus();
                            DAT.A.ChangedInternally = true;
                            tbxMakroParameter.Text = "0.00000";
                            tbxMakroParameter.Focus();
                            tbxMakroParameter.Select(0, tbxMakroParameter.Text.Length);
                            SetAndClipMouse();
                            BringToFront();
                            // One error message and reset are enough for the whole text, so the
                            // scan stops at the first bad character.
                            break;
                        }

                        tbxMakroParameter.Select(tbxMakroParameter.Text.Length, 1);
                    }
                }
            }
            DAT.A.ChangedInternally = false;
        }

        /// <summary>
        /// A click selects the whole text, so the next typed value replaces it.
        /// </summary>
        private void tbxMakroParameter_MouseClick(object sender, MouseEventArgs e)
        {
            tbxMakroParameter.Select(0, tbxMakroParameter.Text.Length);
        }

        /// <summary>
        /// On leaving the box, the text is parsed straight into global macro parameter 98 through
        /// the ref argument; when the parse reports success, the stored value is negated, so
        /// entering 2.5 stores -2.5. Any exception is ignored and the old value stays in place.
        /// </summary>
        private void tbxMakroParameter_Leave(object sender, EventArgs e)
        {
            try
            {
                if (mySU.StringToDouble(tbxMakroParameter.Text, ref DAT.A.MakroParameterValuesNamesGlobal[98].Value))
                {
                    DAT.A.MakroParameterValuesNamesGlobal[98].Value = -DAT.A.MakroParameterValuesNamesGlobal[98].Value;
                }
            }
            catch (Exception)
            {
            }
        }
    }
}
