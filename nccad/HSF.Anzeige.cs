/*
 * Refreshes the manual-control form held in myHDSTRG from the shared machine state in DAT.A, with
 * bit flags in localSections choosing which groups of controls are updated. ShowCurrentValues
 * either hands off to ShowCurrentValues_var, when DevFlagKoordAnzeigeDynamisch is set, or writes
 * each coordinate to its own fixed label. ShowCurrentValues_var instead maps display rows to axes
 * through AchseZuAnzeige and skips panels that are hidden. When called off the form's UI thread,
 * both methods re-enter ShowCurrentValues through Invoke, so the flag is tested again on the UI
 * thread. On the UI thread, each call ends with the TMRa value, the digital outputs, the heating
 * block and a repaint, whichever flags were passed.
 */
using KOSY_UTILS;
using MISC;

namespace nccad {
    public partial class HSF {

      #region Anzeigewerte und Meldungstexte

        /// <summary>
        /// Entry point for display refreshes. Bit 1 (value 2) resets the display to placeholders
        /// and excludes every other flag bit except the trailing common block. Otherwise bit 0
        /// shows message number (localSections &gt;&gt; 8) &amp; 0xFF, bit 2 shows coordinates, bit
        /// 3 shows the info section, and then at most one of 16, 32, 64, 0xB00 or 0xD00 is handled.
        /// </summary>
        public void ShowCurrentValues(int localSections) {
            // The flag is read on whichever thread calls this. It is read again after the Invoke
            // below re-enters this method, so a flag change in between decides which layout runs.
            if (DAT.A.DevFlagKoordAnzeigeDynamisch)
                ShowCurrentValues_var(localSections);
            else
            { 
            // Windows Forms controls may only be touched from the thread that created them. Invoke
            // runs the same method on that thread with the same argument and blocks the caller
            // until it has finished.
            if (this.myHDSTRG.InvokeRequired)
            {
                ShowCurrentValuesCallback d = new ShowCurrentValuesCallback(this.ShowCurrentValues);
                object[] pArgs = new object[] { localSections };
                this.myHDSTRG.Invoke(d, pArgs);
            }
            else
            {
                int tmpMeldNr = 1;
                string textZeit;

                #region Reset/Res
                // The reset branch wins over all other bits. For example, localSections = 6 (bits
                // 2 and 1) only writes placeholders and never shows coordinates.
                if ((localSections & 2) == 2)
                {
                    this.myHDSTRG.lblKoordWert0.Text = "-.---";
                    this.myHDSTRG.lblKoordWert1.Text = "-.---";
                    this.myHDSTRG.lblKoordWert2.Text = "-.---";
                    this.myHDSTRG.lblKoordWert3.Text = "-.---";
                    this.myHDSTRG.lblKoordWert4.Text = "-.---";
                    this.myHDSTRG.lblKoordWert5.Text = "-.---";
                    // intAktRefPunkt is used directly as an index into RefListe, so it must be a
                    // valid index there or this line throws.
                    this.myHDSTRG.lblWNPBezeichnung.Text = DAT.A.RefListe[DAT.A.intAktRefPunkt].Bemerkung;
                    this.myHDSTRG.lblWNPNummer.Text = DAT.A.intAktRefPunkt.ToString();
                    this.myHDSTRG.lblBezModusAktiv.Text = DAT.A.AnzBezugsModus;
                    this.myHDSTRG.lblWzV_WzAktivAnzeige.Text = "T" + DAT.A.ActiveTool.ToString();
                    // Errors from the tool-sequence display are caught here so the rest of the
                    // reset still runs. In this branch the message box appears only when
                    // EwigUpdate is true.
                    try
                    {
                        this.WzV_SetzeAnzeigenWzAbfolge();
                    }
                    catch (System.Exception ex)
                    { if (DAT.A.EwigUpdate == true) System.Windows.Forms.MessageBox.Show(ex.Message); }

                    // Feed, voltage and spindle fields are blanked with placeholder text until the
                    // next info-section refresh (bit 3) fills them in again.
                    this.myHDSTRG.lblFaktiv.Text = "-.---";
                    this.myHDSTRG.lblFaktivmmin.Text = "-.---";
                    this.myHDSTRG.lblVorschubAktiv.Text = "-.---";
                    this.myHDSTRG.lblVorschubAktivmmin.Text = "-.---";
                    this.myHDSTRG.TBO_Voltage0.Text = "-.--";
                    this.myHDSTRG.TBO_Voltage1.Text = "-.--";
                    this.myHDSTRG.TBO_SpindlePos.Text = "-.--";
                    this.myHDSTRG.TBO_SpindleRPM.Text = "-.--";
                }
                #endregion
                #region nur Meldungstexte
                else
                {
                    #region Meldungen
                    // Bit 0 selects a message. Its number sits in the high byte. For example,
                    // 0x0501 has bit 0 set, and (0x0501 & 0xFF00) >> 8 gives message 5.
                    if ((localSections & 1) == 1)
                    {
                        tmpMeldNr = (localSections & 0xFF00) >> 8;
                        this.MeldungAn(tmpMeldNr);
                    }
                    #endregion
                    #region Koord-Anzeige
                    // Displayed values are actual position minus (reference plus temporary
                    // reference) for every axis except Z, which is reversed to reference minus
                    // actual. For example, PosIstX 12.5, PosRefX 10, TempPosRefX 0.5 shows 2.
                    if ((localSections & 4) == 4)
                    {
                        // On a lathe (IsDrehBank) the X value goes into label 2 instead of label
                        // 0, and Z moves to label 0, so the two labels swap roles.
                        if (DAT.A.IsDrehBank) {
                            this.myHDSTRG.lblKoordWert2.Text = KOSY_UTILS.StringUtils.DoubleInString(DAT.A.PosIstX - (DAT.A.PosRefX + DAT.A.TempPosRefX));
                        } else {
                            this.myHDSTRG.lblKoordWert0.Text = KOSY_UTILS.StringUtils.DoubleInString(DAT.A.PosIstX - (DAT.A.PosRefX + DAT.A.TempPosRefX));
                        }

                        this.myHDSTRG.lblKoordWert1.Text = KOSY_UTILS.StringUtils.DoubleInString(DAT.A.PosIstY - (DAT.A.PosRefY + DAT.A.TempPosRefY));
                        
                        if (DAT.A.IsDrehBank) {
                            // On a lathe the Z difference is doubled. For example, PosRefZ 10,
                            // TempPosRefZ 0, PosIstZ 7.5 gives (10 - 7.5) * 2 = 5.
                            this.myHDSTRG.lblKoordWert0.Text = KOSY_UTILS.StringUtils.DoubleInString((DAT.A.PosRefZ + DAT.A.TempPosRefZ - DAT.A.PosIstZ) * 2);
                        } else {
                            this.myHDSTRG.lblKoordWert2.Text = KOSY_UTILS.StringUtils.DoubleInString(DAT.A.PosRefZ + DAT.A.TempPosRefZ - DAT.A.PosIstZ);
                        }

                        // U is shown only when CheckUAchse is set and DrehenUBetrieb is 0. In
                        // every other case the label gets the placeholder.
                        if (DAT.A.CheckUAchse && DAT.A.DrehenUBetrieb == 0)
                            this.myHDSTRG.lblKoordWert3.Text = KOSY_UTILS.StringUtils.DoubleInString(DAT.A.PosIstU - (DAT.A.PosRefU + DAT.A.TempPosRefU));
                        else
                            this.myHDSTRG.lblKoordWert3.Text = "-.---";

                        this.myHDSTRG.lblKoordWert4.Text = KOSY_UTILS.StringUtils.DoubleInString(DAT.A.PosIstB - (DAT.A.PosRefB + DAT.A.TempPosRefB));
                        // C is shown only if either C-axis activation value is nonzero, the main
                        // spindle state is off, and FraesBohrBetriebFlag is 0. All three
                        // conditions must hold.
                        if ((DAT.A.CAxisActivated != 0 || DAT.A.ServoCAxisActivated != 0)
                            && !DAT.A.MainSpindleState
                            && DAT.A.FraesBohrBetriebFlag == 0)
                            this.myHDSTRG.lblKoordWert5.Text = KOSY_UTILS.StringUtils.DoubleInString(DAT.A.PosIstC - (DAT.A.PosRefC + DAT.A.TempPosRefC));
                        else
                            this.myHDSTRG.lblKoordWert5.Text = "-.---";

                        // IndexBAE 9 also shows probe-point counts. The remaining count is total
                        // minus captured, for example 40 - 15 = 25.
                        if (DAT.A.IndexBAE == 9)
                        {
                            this.myHDSTRG.lblAbtastpunkteGesamtAnz.Text = DAT.A.AbtastRechteck.AbtastpunkteGesamt.ToString();
                            this.myHDSTRG.lblAbtastpunkteErfasstAnz.Text = DAT.A.AbtastRechteck.AbtastpunkteErfasst.ToString();
                            this.myHDSTRG.lblAbtastpunkteVerbleibendAnz.Text = System.Convert.ToString(DAT.A.AbtastRechteck.AbtastpunkteGesamt - DAT.A.AbtastRechteck.AbtastpunkteErfasst);
                        }
                    }
                    #endregion

                    #region Info Section
                    // The info section can run together with the message and coordinate bits. For
                    // example, 0x0D computes bit 0, bit 2 and bit 3 in that order.
                    if ((localSections & 8) == 8) {
                        #region Loop-Anzeige
                        // Shows the current loop against the loop count as "current/total", for
                        // example "3/10".
                        textZeit = DAT.A.aktLoop.ToString() + "/" + DAT.A.AnzLoops.ToString();
                        this.myHDSTRG.lblG24zaehler.Text = textZeit;
                        #endregion
                        #region WNP
                        this.myHDSTRG.lblWNPBezeichnung.Text = DAT.A.RefListe[DAT.A.intAktRefPunkt].Bemerkung;
                        this.myHDSTRG.lblWNPNummer.Text = DAT.A.intAktRefPunkt.ToString();
                        #endregion
                        #region Wzv_WzAkt
                        this.myHDSTRG.lblWzV_WzAktivAnzeige.Text = "T" + DAT.A.ActiveTool.ToString();
                        // Unlike the reset branch, an exception here always shows a message box,
                        // whatever EwigUpdate is.
                        try
                        {
                            this.WzV_SetzeAnzeigenWzAbfolge();
                        }
                        catch (System.Exception ex2)
                        { System.Windows.Forms.MessageBox.Show(ex2.Message); }
                        #endregion
                        #region Vorschubwert
                        this.myHDSTRG.lblFaktiv.Text = StringUtils.DoubleInString2(DAT.A.LowSpeed);
                        // The four feed labels rescale two values. For example, LowSpeed 2500
                        // gives 2500 and 2500 * 6 / 1000 = 15. RealLowSpeed 250 gives 250 * 10 =
                        // 2500 and 250 * 6 / 10 = 150.
                        this.myHDSTRG.lblFaktivmmin.Text = StringUtils.DoubleInString2(DAT.A.LowSpeed * 6.0 / 1000);
                        this.myHDSTRG.lblVorschubAktiv.Text = StringUtils.DoubleInString2(DAT.A.RealLowSpeed * 10.0);
                        this.myHDSTRG.lblVorschubAktivmmin.Text = StringUtils.DoubleInString2(DAT.A.RealLowSpeed * 6.0 / 10);
                        #endregion
                        #region Arbeitszeit
                        this.myHDSTRG.lblZeitAktiv.Text = StringUtils.FormatTimeSpan(DAT.A.BearbeitungsZeitAnzeige, false);
                        #endregion
                        #region Bez.modus
                        // MassMerk 0 selects text 3754; any other value selects text 3756.
                        if (DAT.A.MassMerk == 0)
                        {
                            this.myHDSTRG.lblBezModusAktiv.Text = Sprache_nccad.TexteNccad.GetText(3754);
                        }
                        else
                        {
                            this.myHDSTRG.lblBezModusAktiv.Text = Sprache_nccad.TexteNccad.GetText(3756);
                        }

                        // The reference-mode marking inside the coordinate panel is redrawn only
                        // when both DevFlagRelAbsColorChange and EwigUpdate are set.
                        if (DAT.A.DevFlagRelAbsColorChange && DAT.A.EwigUpdate) this.myHDSTRG.SetzeBezModusInKoordinaten(DAT.A.MassMerk);
                        #endregion
                        #region Spannung + Spindle
                        this.myHDSTRG.TBO_Voltage0.Text = DAT.A.AnzSpannung;
                        this.myHDSTRG.TBO_Voltage1.Text = DAT.A.AnzSpannungK;
                        this.myHDSTRG.TBO_SpindlePos.Text = DAT.A.AnzSpindlePos;
                        this.myHDSTRG.TBO_SpindleRPM.Text = DAT.A.AnzSpindleRPM;
                        #endregion
                    }
                    #endregion 
                    #region Hand Rout
                    // Bit 16 opens an else-if chain. The tests for 32, 64, 0xB00 and 0xD00 below
                    // run only when bit 16 is clear, and only the first one that matches is
                    // handled.
                    if ((localSections & 16) == 16)
                    {
                        this.myHDSTRG.TBO_Voltage0.Text = DAT.A.AnzSpannung;
                        this.myHDSTRG.TBO_Voltage1.Text = DAT.A.AnzSpannungK;
                        this.myHDSTRG.TBO_SpindlePos.Text = DAT.A.AnzSpindlePos;
                        this.myHDSTRG.TBO_SpindleRPM.Text = DAT.A.AnzSpindleRPM;
                        // ChangedInternally is raised before the check states below are written
                        // and lowered at the end of the block. The two assignments belong
                        // together, so any early exit added in between would leave it raised.
                        DAT.A.ChangedInternally = true;

                        #region set CAxis+Spindle active according to Programm
                        // The spindle checkbox and direction buttons follow the program state only
                        // when IndexBAE is 0 or 1. The two radio buttons are always set to
                        // opposite values.
                        if (DAT.A.IndexBAE == 0 || DAT.A.IndexBAE == 1)
                        {
                            this.myHDSTRG.cboAUSGABECAchse.Checked = DAT.A.AnzSpindleOn;
                            if (DAT.A.AnzSpindleDirCW)
                            {
                                this.myHDSTRG.rbtnAUSGABECAchseRight.Checked = true;
                                this.myHDSTRG.rbtnAUSGABECAchseLeft.Checked = false;
                            }
                            else
                            {
                                this.myHDSTRG.rbtnAUSGABECAchseRight.Checked = false;
                                this.myHDSTRG.rbtnAUSGABECAchseLeft.Checked = true;
                            }
                        }
                        #endregion
                        DAT.A.ChangedInternally = false;
                        this.myHDSTRG.SetzeRelaisAnzeige();
                    }
                    #endregion
                    #region Handbetrieb -> Software Stop
                    else if ((localSections & 32) == 32)
                    {
                        // A nonzero intHandBetrieb selects tooltip 3775, hides the teach button
                        // and sets window title 3772. Zero selects 3774, shows the teach button
                        // and sets title 3771.
                        if (DAT.A.intHandBetrieb != 0)
                        {
                            this.myHDSTRG.ToolTip.SetToolTip(this.myHDSTRG.btnAUSGABE_Start, Sprache_nccad.TexteNccad.GetText(3775));
                            this.myHDSTRG.btnAUSGABETeach.Visible = false;
                            this.myHDSTRG.Text = Sprache_nccad.TexteNccad.GetText(3772);
                        }
                        else
                        {
                            this.myHDSTRG.ToolTip.SetToolTip(this.myHDSTRG.btnAUSGABE_Start, Sprache_nccad.TexteNccad.GetText(3774));
                            this.myHDSTRG.btnAUSGABETeach.Visible = true;
                            this.myHDSTRG.Text = Sprache_nccad.TexteNccad.GetText(3771);
                        }
                    }
                    #endregion
                    #region Wz-Wechsel im HdBetr
                    else if ((localSections & 64) == 64)
                    {
                        // This branch changes the form only when intHandBetrieb is nonzero; with 0
                        // it does nothing.
                        if (DAT.A.intHandBetrieb != 0)
                        {
                            this.myHDSTRG.ToolTip.SetToolTip(this.myHDSTRG.btnAUSGABE_Start, Sprache_nccad.TexteNccad.GetText(3775));
                            this.myHDSTRG.btnAUSGABETeach.Visible = false;
                            this.myHDSTRG.Text = Sprache_nccad.TexteNccad.GetText(5521);
                            this.myHDSTRG.lblWzV_WzSoll.BackColor = System.Drawing.Color.Yellow;
                            this.myHDSTRG.lblWzV_WzSoll.ForeColor = System.Drawing.Color.Green;
                            this.myHDSTRG.lblWzV_WzWechselnAuf.Text = Sprache_nccad.TexteNccad.GetText(10154);
                            // The chained assignment sets Enabled to true and then Visible to the
                            // same value, so the continue button becomes both visible and usable.
                            this.myHDSTRG.btnFortsetzen.Visible = this.myHDSTRG.btnFortsetzen.Enabled = true;
                            this.myHDSTRG.btnAUSGABE_Start.Visible = false;
                        }
                    }
                    #endregion
                    #region ButtonsAn
                    else if ((localSections & 0xB00) == 0xB00)
                    {
                        // 0xB00 is tested against bits 8 to 15, the same bits that carry the
                        // message number. For example, 0x0B00 reaches this branch when bits 16, 32
                        // and 64 are clear.
                        this.ButtonsAn(1);
                    }
                    #endregion
                    #region ButtonsAus
                    else if ((localSections & 0xD00) == 0xD00)
                    {
                        // Any value whose high bits also contain 0xB00, for example 0x0F00, is
                        // taken by the ButtonsAn branch above and never reaches this one.
                        this.ButtonsAus(1);
                    }
                    #endregion
                }
                #endregion
                #region TMRa -> jetzt repetitiv fuer alle Formen (40209)
                // TMRa readings count as valid only between 0 and 1023. When TMRaAngeschlossen is
                // set the raw value is shown; when it is not, the value is inverted, so 200 shows
                // as 823.
                if (DAT.A.TMRaAngeschlossen)
                {
                    if (DAT.A.TMRaIst >= 0 && DAT.A.TMRaIst <= 1023)
                        this.myHDSTRG.lblTMRaWertIst.Text = DAT.A.TMRaIst.ToString();
                    else
                        this.myHDSTRG.lblTMRaWertIst.Text = "----";
                }
                else
                {
                    if (DAT.A.TMRaIst >= 0 && DAT.A.TMRaIst <= 1023)
                        this.myHDSTRG.lblTMRaWertIst.Text = (1023 - DAT.A.TMRaIst).ToString();
                    else
                        this.myHDSTRG.lblTMRaWertIst.Text = "----";
                }
                #endregion
                #region Dout aktualisieren 
                // The digital-output display is refreshed on every UI-thread call, whichever flags
                // were passed.
                this.myHDSTRG.SetzeDoutAnzeige(); // jetzt repetitiv fuer alle Formen (40209)
                #endregion

                #region Heizung
                // Both comparisons test for 7, so the heating block runs only when IndexBAE is 7.
                if (DAT.A.IndexBAE == 7 || DAT.A.IndexBAE == 7)
                {
                    #region Heizung 1 Sollwert/ Istwert/ Ein/Aus
                    // ControlProps bit 17 (131072) enables heater 1. Heater 2 needs bit 18
                    // (262144) as well, because its test is nested inside this one.
                    if ((DAT.COMD.ControlProps & 131072u) == 131072u)
                    {
                        DAT.A.ChangedInternally = true;
                        this.myHDSTRG.tbxSollTemperatur1.Text =
                            StringUtils.DoubleInString0((double)DAT.A.HzStatus1.HzSollTempNccad);
                        // The displayed actual temperature is converted from the raw AD reading by
                        // BAE.TemperaturAusADwert2, with channel 1 for heater 1 and channel 2 for
                        // heater 2.
                        this.myHDSTRG.tbxIstTemperatur1.Text =
                            BAE.TemperaturAusADwert2(1, DAT.A.HzStatus1.HzADIstwertMCS).ToString();
                        this.myHDSTRG.cbxHeizungEinAus1.Checked = DAT.A.HzStatus1.HzIstEin;
                        if ((DAT.COMD.ControlProps & 262144u) == 262144u)
                        {
                            this.myHDSTRG.tbxSollTemperatur2.Text =
                                StringUtils.DoubleInString0((double)DAT.A.HzStatus2.HzSollTempNccad);
                            this.myHDSTRG.tbxIstTemperatur2.Text =
                                BAE.TemperaturAusADwert2(2, DAT.A.HzStatus2.HzADIstwertMCS).ToString();
                            this.myHDSTRG.cbxHeizungEinAus2.Checked = DAT.A.HzStatus2.HzIstEin;
                        }
                    }
                    #endregion
                    // The flag is lowered whenever IndexBAE is 7, even when bit 17 is clear and it
                    // was never raised.
                    DAT.A.ChangedInternally = false;
                }
                #endregion
                // Update repaints any invalidated parts of the form right away, so the new texts
                // appear even while the caller keeps the UI thread busy.
                this.myHDSTRG.Update();
            }
        }
            }
        /// <summary>
        /// Variant used when the coordinate layout is configurable: display row i shows axis slot
        /// AchseZuAnzeige[i], and panels that are not visible are skipped. Its Invoke targets
        /// ShowCurrentValues, not this method, so on the UI thread the dispatch flag is checked
        /// again.
        /// </summary>
        public void ShowCurrentValues_var(int localSections) {
            if (this.myHDSTRG.InvokeRequired)
            {
                ShowCurrentValuesCallback d = new ShowCurrentValuesCallback(this.ShowCurrentValues);
                object[] pArgs = new object[] { localSections };
                this.myHDSTRG.Invoke(d, pArgs);
            }
            else
            {
                int tmpMeldNr = 1;
                string textZeit;
                // Nine axis slots: 0 X, 1 Y, 2 Z, 3 U, 4 C, 5 B, 6 A, 7 V, 8 W. All of them are
                // computed on every call, reset included, and every AchseZuAnzeige entry used
                // below must be between 0 and 8.
                double[] koordistwert = new double[9];

                koordistwert[0] = DAT.A.PosIstX - (DAT.A.PosRefX + DAT.A.TempPosRefX);
                koordistwert[1] = DAT.A.PosIstY - (DAT.A.PosRefY + DAT.A.TempPosRefY);
                // As in the fixed layout, Z is reference minus actual while every other slot is
                // actual minus reference.
                koordistwert[2] = DAT.A.PosRefZ + DAT.A.TempPosRefZ - DAT.A.PosIstZ;
                koordistwert[3] = DAT.A.PosIstU - (DAT.A.PosRefU + DAT.A.TempPosRefU);
                koordistwert[7] = DAT.A.PosIstV - (DAT.A.PosRefV + DAT.A.TempPosRefV);
                koordistwert[8] = DAT.A.PosIstW - (DAT.A.PosRefW + DAT.A.TempPosRefW);

                koordistwert[6] = DAT.A.PosIstA - (DAT.A.PosRefA + DAT.A.TempPosRefA);
                koordistwert[5] = DAT.A.PosIstB - (DAT.A.PosRefB + DAT.A.TempPosRefB);
                koordistwert[4] = DAT.A.PosIstC - (DAT.A.PosRefC + DAT.A.TempPosRefC);

                #region Reset/Res
                if ((localSections & 2) == 2)
                {
                    // Reset blanks every label in lblKoordWerte, however many the form has,
                    // including the hidden ones.
                    for (int i = 0; i < this.myHDSTRG.lblKoordWerte.Length; i++)
                        this.myHDSTRG.lblKoordWerte[i].Text = "-.---";
                    
                    this.myHDSTRG.lblWNPBezeichnung.Text = DAT.A.RefListe[DAT.A.intAktRefPunkt].Bemerkung;
                    this.myHDSTRG.lblWNPNummer.Text = DAT.A.intAktRefPunkt.ToString();
                    this.myHDSTRG.lblBezModusAktiv.Text = DAT.A.AnzBezugsModus;
                    this.myHDSTRG.lblWzV_WzAktivAnzeige.Text = "T" + DAT.A.ActiveTool.ToString();
                    try
                    {
                        this.WzV_SetzeAnzeigenWzAbfolge();

                    }
                    catch (System.Exception ex)
                    { if (DAT.A.EwigUpdate == true) System.Windows.Forms.MessageBox.Show(ex.Message); }

                    this.myHDSTRG.lblFaktiv.Text = "-.---";
                    this.myHDSTRG.lblFaktivmmin.Text = "-.---";
                    this.myHDSTRG.lblVorschubAktiv.Text = "-.---";
                    this.myHDSTRG.lblVorschubAktivmmin.Text = "-.---";
                    this.myHDSTRG.TBO_Voltage0.Text = "-.--";
                    this.myHDSTRG.TBO_Voltage1.Text = "-.--";
                    this.myHDSTRG.TBO_SpindlePos.Text = "-.--";
                    this.myHDSTRG.TBO_SpindleRPM.Text = "-.--";
                }
                #endregion
                #region nur Meldungstexte
                else
                {
                    #region Meldungen
                    if ((localSections & 1) == 1)
                    {
                        // Same encoding as the fixed layout: 0x0701 shows message 7.
                        tmpMeldNr = (localSections & 0xFF00) >> 8;
                        this.MeldungAn(tmpMeldNr);
                    }
                    #endregion
                    #region Koord-Anzeige
                    if ((localSections & 4) == 4)
                    {
                        // Drehen X/Y/Z
                        if (DAT.A.IsDrehBank)
                        {
                            // On a lathe the axis mapped to row 0 is written into label 2, and the
                            // axis mapped to row 2 goes to label 0 doubled. On other machines each
                            // row writes its own label.
                            if (this.myHDSTRG.pnlKoordinaten[2].Visible)
                                this.myHDSTRG.lblKoordWerte[2].Text = StringUtils.DoubleInString(koordistwert[DAT.A.AchseZuAnzeige[0]]);
                        }
                        else
                        {
                            if (this.myHDSTRG.pnlKoordinaten[0].Visible)
                                this.myHDSTRG.lblKoordWerte[0].Text = StringUtils.DoubleInString(koordistwert[DAT.A.AchseZuAnzeige[0]]);
                        }

                        if (this.myHDSTRG.pnlKoordinaten[1].Visible)
                            this.myHDSTRG.lblKoordWerte[1].Text = StringUtils.DoubleInString(koordistwert[DAT.A.AchseZuAnzeige[1]]);

                        if (DAT.A.IsDrehBank)
                        {
                            if (this.myHDSTRG.pnlKoordinaten[0].Visible)
                                this.myHDSTRG.lblKoordWerte[0].Text = StringUtils.DoubleInString(koordistwert[DAT.A.AchseZuAnzeige[2]] * 2);
                        }
                        else
                        {
                            if (this.myHDSTRG.pnlKoordinaten[2].Visible)
                                this.myHDSTRG.lblKoordWerte[2].Text = StringUtils.DoubleInString(koordistwert[DAT.A.AchseZuAnzeige[2]]);
                        }

                        if (this.myHDSTRG.pnlKoordinaten[3].Visible)
                        {
                            // Rows 3 to 5 share one rule. Slot 3 (U) and slot 4 (C) keep the same
                            // visibility conditions as the fixed layout, and any other slot is
                            // shown without a condition.
                            if (DAT.A.AchseZuAnzeige[3] == 3)
                            {
                                if (DAT.A.CheckUAchse && DAT.A.DrehenUBetrieb == 0)
                                    this.myHDSTRG.lblKoordWerte[3].Text = StringUtils.DoubleInString(koordistwert[DAT.A.AchseZuAnzeige[3]]);
                                else
                                    this.myHDSTRG.lblKoordWerte[3].Text = "-.---";
                            }
                            else if (DAT.A.AchseZuAnzeige[3] == 4)
                            { 
                                if ((DAT.A.CAxisActivated != 0 || DAT.A.ServoCAxisActivated != 0)
                            && !DAT.A.MainSpindleState
                            && DAT.A.FraesBohrBetriebFlag == 0)
                                    this.myHDSTRG.lblKoordWerte[3].Text = StringUtils.DoubleInString(koordistwert[4]);
                                else
                                    this.myHDSTRG.lblKoordWerte[3].Text = "-.---";
                            }
                            else
                            {
                                // Reached for slots 0 to 2 and 5 to 8. Here the value is shown
                                // whatever the U and C conditions are.
                                this.myHDSTRG.lblKoordWerte[3].Text = StringUtils.DoubleInString(koordistwert[DAT.A.AchseZuAnzeige[3]]);
                            }
                        }

                        if (this.myHDSTRG.pnlKoordinaten[4].Visible)
                        {
                            if (DAT.A.AchseZuAnzeige[4] == 3)
                            {
                                if (DAT.A.CheckUAchse && DAT.A.DrehenUBetrieb == 0)
                                    this.myHDSTRG.lblKoordWerte[4].Text = StringUtils.DoubleInString(koordistwert[3]);
                                else
                                    this.myHDSTRG.lblKoordWerte[4].Text = "-.---";
                            }
                            else if (DAT.A.AchseZuAnzeige[4] == 4)
                            {
                                if ((DAT.A.CAxisActivated != 0 || DAT.A.ServoCAxisActivated != 0)
                            && !DAT.A.MainSpindleState
                            && DAT.A.FraesBohrBetriebFlag == 0)
                                    this.myHDSTRG.lblKoordWerte[4].Text = StringUtils.DoubleInString(koordistwert[4]);
                                else
                                    this.myHDSTRG.lblKoordWerte[4].Text = "-.---";
                            }
                            else
                            {
                                this.myHDSTRG.lblKoordWerte[4].Text = StringUtils.DoubleInString(koordistwert[DAT.A.AchseZuAnzeige[4]]);
                            }
                        }

                        if (this.myHDSTRG.pnlKoordinaten[5].Visible)
                        {
                            if (DAT.A.AchseZuAnzeige[5] == 3)
                            {
                                if (DAT.A.CheckUAchse && DAT.A.DrehenUBetrieb == 0)
                                    this.myHDSTRG.lblKoordWerte[5].Text = StringUtils.DoubleInString(koordistwert[3]);
                                else
                                    this.myHDSTRG.lblKoordWerte[5].Text = "-.---";
                            }
                            else if (DAT.A.AchseZuAnzeige[5] == 4)
                            {
                                if ((DAT.A.CAxisActivated != 0 || DAT.A.ServoCAxisActivated != 0)
                            && !DAT.A.MainSpindleState
                            && DAT.A.FraesBohrBetriebFlag == 0)
                                    this.myHDSTRG.lblKoordWerte[5].Text = StringUtils.DoubleInString(koordistwert[4]);
                                else
                                    this.myHDSTRG.lblKoordWerte[5].Text = "-.---";
                            }
                            else
                            {
                                this.myHDSTRG.lblKoordWerte[5].Text = StringUtils.DoubleInString(koordistwert[DAT.A.AchseZuAnzeige[5]]);
                            }
                        }

                        // Probe counts for IndexBAE 9 are computed as in the fixed layout:
                        // remaining equals total minus captured.
                        if (DAT.A.IndexBAE == 9)
                        {
                            this.myHDSTRG.lblAbtastpunkteGesamtAnz.Text = DAT.A.AbtastRechteck.AbtastpunkteGesamt.ToString();
                            this.myHDSTRG.lblAbtastpunkteErfasstAnz.Text = DAT.A.AbtastRechteck.AbtastpunkteErfasst.ToString();
                            this.myHDSTRG.lblAbtastpunkteVerbleibendAnz.Text = System.Convert.ToString(DAT.A.AbtastRechteck.AbtastpunkteGesamt - DAT.A.AbtastRechteck.AbtastpunkteErfasst);
                        }
                    }
                    #endregion

                    #region Info Section
                    // The info section matches the fixed layout, with the same feed scaling and
                    // the same reference-mode text choice.
                    if ((localSections & 8) == 8)
                    {
                        #region Loop-Anzeige
                        textZeit = DAT.A.aktLoop.ToString() + "/" + DAT.A.AnzLoops.ToString();
                        this.myHDSTRG.lblG24zaehler.Text = textZeit;
                        #endregion
                        #region WNP
                        this.myHDSTRG.lblWNPBezeichnung.Text = DAT.A.RefListe[DAT.A.intAktRefPunkt].Bemerkung;
                        this.myHDSTRG.lblWNPNummer.Text = DAT.A.intAktRefPunkt.ToString();
                        #endregion
                        #region Wzv_WzAkt
                        this.myHDSTRG.lblWzV_WzAktivAnzeige.Text = "T" + DAT.A.ActiveTool.ToString();
                        try
                        {
                            // Errors from the tool-sequence display always raise a message box
                            // here, while in the reset branch above they do so only when
                            // EwigUpdate is set.
                            this.WzV_SetzeAnzeigenWzAbfolge();

                        }
                        catch (System.Exception ex2)
                        { System.Windows.Forms.MessageBox.Show(ex2.Message); }
                        #endregion
                        #region Vorschubwert
                        this.myHDSTRG.lblFaktiv.Text = StringUtils.DoubleInString2(DAT.A.LowSpeed);
                        this.myHDSTRG.lblFaktivmmin.Text = StringUtils.DoubleInString2(DAT.A.LowSpeed * 6.0 / 1000);
                        this.myHDSTRG.lblVorschubAktiv.Text = StringUtils.DoubleInString2(DAT.A.RealLowSpeed * 10.0);
                        this.myHDSTRG.lblVorschubAktivmmin.Text = StringUtils.DoubleInString2(DAT.A.RealLowSpeed * 6.0 / 10);
                        #endregion
                        #region Arbeitszeit
                        this.myHDSTRG.lblZeitAktiv.Text = StringUtils.FormatTimeSpan(DAT.A.BearbeitungsZeitAnzeige, false);
                        #endregion
                        #region Bez.modus
                        if (DAT.A.MassMerk == 0)
                        {
                            this.myHDSTRG.lblBezModusAktiv.Text = Sprache_nccad.TexteNccad.GetText(3754);
                        }
                        else
                        {
                            this.myHDSTRG.lblBezModusAktiv.Text = Sprache_nccad.TexteNccad.GetText(3756);
                        }

                        if (DAT.A.DevFlagRelAbsColorChange && DAT.A.EwigUpdate) this.myHDSTRG.SetzeBezModusInKoordinaten(DAT.A.MassMerk);
                        #endregion
                        #region Spannung + Spindle
                        this.myHDSTRG.TBO_Voltage0.Text = DAT.A.AnzSpannung;
                        this.myHDSTRG.TBO_Voltage1.Text = DAT.A.AnzSpannungK;
                        this.myHDSTRG.TBO_SpindlePos.Text = DAT.A.AnzSpindlePos;
                        this.myHDSTRG.TBO_SpindleRPM.Text = DAT.A.AnzSpindleRPM;
                        #endregion
                    }
                    #endregion
                    #region Hand Rout
                    // The same first-match chain applies: 32, 64, 0xB00 and 0xD00 are considered
                    // only when bit 16 is clear.
                    if ((localSections & 16) == 16)
                    {
                        this.myHDSTRG.TBO_Voltage0.Text = DAT.A.AnzSpannung;
                        this.myHDSTRG.TBO_Voltage1.Text = DAT.A.AnzSpannungK;
                        this.myHDSTRG.TBO_SpindlePos.Text = DAT.A.AnzSpindlePos;
                        this.myHDSTRG.TBO_SpindleRPM.Text = DAT.A.AnzSpindleRPM;
                        // Raised here and lowered at the end of the block, around the programmatic
                        // writes to the spindle controls.
                        DAT.A.ChangedInternally = true;

                        #region set CAxis+Spindle active according to Programm
                        if (DAT.A.IndexBAE == 0 || DAT.A.IndexBAE == 1)
                        {
                            this.myHDSTRG.cboAUSGABECAchse.Checked = DAT.A.AnzSpindleOn;
                            if (DAT.A.AnzSpindleDirCW)
                            {
                                this.myHDSTRG.rbtnAUSGABECAchseRight.Checked = true;
                                this.myHDSTRG.rbtnAUSGABECAchseLeft.Checked = false;
                            }
                            else
                            {
                                this.myHDSTRG.rbtnAUSGABECAchseRight.Checked = false;
                                this.myHDSTRG.rbtnAUSGABECAchseLeft.Checked = true;
                            }
                        }
                        #endregion
                        DAT.A.ChangedInternally = false;
                        this.myHDSTRG.SetzeRelaisAnzeige();
                    }
                    #endregion
                    #region Handbetrieb -> Software Stop
                    else if ((localSections & 32) == 32)
                    {
                        if (DAT.A.intHandBetrieb != 0)
                        {
                            this.myHDSTRG.ToolTip.SetToolTip(this.myHDSTRG.btnAUSGABE_Start, Sprache_nccad.TexteNccad.GetText(3775));
                            this.myHDSTRG.btnAUSGABETeach.Visible = false;
                            this.myHDSTRG.Text = Sprache_nccad.TexteNccad.GetText(3772);
                        }
                        else
                        {
                            this.myHDSTRG.ToolTip.SetToolTip(this.myHDSTRG.btnAUSGABE_Start, Sprache_nccad.TexteNccad.GetText(3774));
                            this.myHDSTRG.btnAUSGABETeach.Visible = true;
                            this.myHDSTRG.Text = Sprache_nccad.TexteNccad.GetText(3771);
                        }
                    }
                    #endregion
                    #region Wz-Wechsel im HdBetr
                    else if ((localSections & 64) == 64)
                    {
                        // With intHandBetrieb 0 this tool-change branch leaves the form unchanged.
                        if (DAT.A.intHandBetrieb != 0)
                        {
                            this.myHDSTRG.ToolTip.SetToolTip(this.myHDSTRG.btnAUSGABE_Start, Sprache_nccad.TexteNccad.GetText(3775));
                            this.myHDSTRG.btnAUSGABETeach.Visible = false;
                            this.myHDSTRG.Text = Sprache_nccad.TexteNccad.GetText(5521);
                            this.myHDSTRG.lblWzV_WzSoll.BackColor = System.Drawing.Color.Yellow;
                            this.myHDSTRG.lblWzV_WzSoll.ForeColor = System.Drawing.Color.Green;
                            this.myHDSTRG.lblWzV_WzWechselnAuf.Text = Sprache_nccad.TexteNccad.GetText(10154);
                            this.myHDSTRG.btnFortsetzen.Visible = this.myHDSTRG.btnFortsetzen.Enabled = true;
                            this.myHDSTRG.btnAUSGABE_Start.Visible = false;
                        }
                    }
                    #endregion
                    #region ButtonsAn
                    else if ((localSections & 0xB00) == 0xB00)
                    {
                        // As in the fixed layout, this mask overlaps the message-number byte, so
                        // 0x0B00 reaches this branch when bits 16, 32 and 64 are clear.
                        this.ButtonsAn(1);
                    }
                    #endregion
                    #region ButtonsAus
                    else if ((localSections & 0xD00) == 0xD00)
                    {
                        this.ButtonsAus(1);
                    }
                    #endregion
                }
                #endregion
                #region TMRa -> jetzt repetitiv fuer alle Formen (40209)
                // 0 to 1023 is the valid range. Disconnected readings are shown inverted (1023 -
                // value), and values outside the range show "----".
                if (DAT.A.TMRaAngeschlossen)
                {
                    if (DAT.A.TMRaIst >= 0 && DAT.A.TMRaIst <= 1023)
                        this.myHDSTRG.lblTMRaWertIst.Text = DAT.A.TMRaIst.ToString();
                    else
                        this.myHDSTRG.lblTMRaWertIst.Text = "----";
                }
                else
                {
                    if (DAT.A.TMRaIst >= 0 && DAT.A.TMRaIst <= 1023)
                        this.myHDSTRG.lblTMRaWertIst.Text = (1023 - DAT.A.TMRaIst).ToString();
                    else
                        this.myHDSTRG.lblTMRaWertIst.Text = "----";
                }
                #endregion
                #region Dout aktualisieren 
                // Digital outputs are refreshed on every UI-thread call.
                this.myHDSTRG.SetzeDoutAnzeige(); // jetzt repetitiv fuer alle Formen (40209)
                #endregion

                #region Heizung
                if (DAT.A.IndexBAE == 7 || DAT.A.IndexBAE == 7)
                {
                    #region Heizung 1 Sollwert/ Istwert/ Ein/Aus
                    // Heater 2 is updated only when both bit 17 and bit 18 of ControlProps are
                    // set.
                    if ((DAT.COMD.ControlProps & 131072u) == 131072u)
                    {
                        DAT.A.ChangedInternally = true;
                        this.myHDSTRG.tbxSollTemperatur1.Text =
                            StringUtils.DoubleInString0((double)DAT.A.HzStatus1.HzSollTempNccad);
                        this.myHDSTRG.tbxIstTemperatur1.Text =
                            BAE.TemperaturAusADwert2(1, DAT.A.HzStatus1.HzADIstwertMCS).ToString();
                        this.myHDSTRG.cbxHeizungEinAus1.Checked = DAT.A.HzStatus1.HzIstEin;
                        if ((DAT.COMD.ControlProps & 262144u) == 262144u)
                        {
                            this.myHDSTRG.tbxSollTemperatur2.Text =
                                StringUtils.DoubleInString0((double)DAT.A.HzStatus2.HzSollTempNccad);
                            this.myHDSTRG.tbxIstTemperatur2.Text =
                                BAE.TemperaturAusADwert2(2, DAT.A.HzStatus2.HzADIstwertMCS).ToString();
                            this.myHDSTRG.cbxHeizungEinAus2.Checked = DAT.A.HzStatus2.HzIstEin;
                        }
                    }
                    #endregion
                    // Lowered whenever IndexBAE is 7, whether or not it was raised above.
                    DAT.A.ChangedInternally = false;
                }
                #endregion
                // Forces an immediate repaint of whatever the sections above changed.
                this.myHDSTRG.Update();
            }
        }
      #endregion
    }
}
