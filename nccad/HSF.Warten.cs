/*
 * Runs the hand-operation window's side of program execution: it fills the tool-sequence labels,
 * resets machine state before and after a program run, blocks on switches, parameters,
 * temperatures, a timer or the Return key, and drives tool changes. The switch, countdown, Return
 * and delay waits loop on Application.DoEvents. They poll the controller through myOutCOM until
 * their condition holds or DAT.A.intNothalt or DAT.A.StopFlag becomes set, so stops raised by UI
 * handlers end them. Parameter and temperature waits hand the waiting itself to myOutCOM after
 * showing their message. State is shared through DAT.A and DAT.COMD rather than return values, and
 * failures come back as numeric ErrorCode values. ProgAusfVorbereiten and ProgAusfNachbereiten
 * bracket a run: the first raises DAT.A.Quit on RS232 or threaded links, and the second switches
 * outputs off and lowers it again.
 */
using System;
using System.Windows.Forms;
using Sprache_nccad;

namespace nccad
{
    public partial class HSF
    {
        /// <summary>
        /// Setzt die anzuzeigenden WZ-Abfolgedaten (Vor-, Nach- und Sollwerkzeug)
        /// im Handbedienfenster
        /// </summary>
        public void WzV_SetzeAnzeigenWzAbfolge()
        {
            // Any exception thrown while filling the labels is caught and ignored, so labels
            // already written keep their new text and the rest keep their old text.
            try
            {
                // aError is only a text buffer here: it collects one label's tool list and is
                // emptied after each label is set, so the next list starts blank.
                string aError = "";
                int cInit;
                int cEnd;

                // NC_Daten_Zaehler above zero means program data is present; an index below Start
                // then leaves every label unchanged, while zero data takes the final else branch,
                // which blanks everything.
                if (DAT.A.NC_Daten_Zaehler > 0)
                {
                    //index
                    if (DAT.A.WzV_WzAbfolgeIndexAktuell < DAT.A.WzV_WzAbfolgeIndexStart)
                    {
                    }
                    else if (DAT.A.WzV_WzAbfolgeIndexAktuell == DAT.A.WzV_WzAbfolgeIndexStart)
                    {
                        //Vorher
                        myHDSTRG.lblWzV_WzVorherAnzeige.Text = "";
                        // At the start index no tool has run yet, so the previous and active
                        // labels are blanked; only the previous label's tooltip is reset here.
                        myHDSTRG.ToolTip.SetToolTip(myHDSTRG.lblWzV_WzVorherAnzeige, "");
                        //Aktiv
                        myHDSTRG.lblWzV_WzAktivAnzeige2.Text = "";
                        //Nachher
                        if (DAT.A.CheckWzWechsel)
                            cInit = 0;
                        else cInit = 0; //nur noch nächstes Werkzeug

                        // cInit is 0 whichever way CheckWzWechsel is set, so the list starts at
                        // the current entry and takes indices Aktuell to Aktuell+3. Example: Start
                        // 0, Aktuell 0, list 5, 7, 9 gives ' << T5 << T7 << T9'.
                        for (int J = cInit; J <= 3; J += 1)
                        {
                            // The bounds check drops entries past the array end, so a short list
                            // yields fewer than four tools.
                            if (DAT.A.WzV_WzAbfolgeIndexAktuell + J < DAT.A.WzV_WzAbfolgeListe.Length)
                                aError += " << T" + DAT.A.WzV_WzAbfolgeListe[DAT.A.WzV_WzAbfolgeIndexAktuell + J].ToString();
                        }
                        myHDSTRG.lblWzV_WzNachherAnzeige.Text = aError;
                        myHDSTRG.ToolTip.SetToolTip(myHDSTRG.lblWzV_WzNachherAnzeige, aError);
                        aError = "";

                        //Soll Spalte
                        myHDSTRG.lblWzV_WzSoll.Text = "T" +
                            DAT.A.WzV_WzAbfolgeListe[DAT.A.WzV_WzAbfolgeIndexAktuell + cInit].ToString();

                        // The change-to label gets this text only at the start index; the later
                        // branches leave it as it was.
                        myHDSTRG.lblWzV_WzWechselnAuf.Text = TexteNccad.GetText("HHS130506_9");
                    }
                    else  // indexaktuell > indexstart
                    {
                        // Past the start, the entry at Aktuell-1 is shown as the active tool and
                        // the entry at Aktuell as the Soll target.
                        int i;
                        //Vorher
                        if (DAT.A.WzV_WzAbfolgeIndexAktuell < DAT.A.WzV_WzAbfolgeListe.Length)
                        {
                            // cEnd is 4 either way, so up to four earlier entries are considered.
                            if (DAT.A.CheckWzWechsel)
                                cEnd = 4;
                            else cEnd = 4;

                            for (i = cEnd; i >= 1; i--)
                            {
                                // An earlier entry at Aktuell-(i+1) is shown only when Aktuell-i
                                // is above Start, which keeps its index at Start or higher and
                                // excludes the active entry. Example: list 5, 7, 9, 2, Start 0,
                                // Aktuell 3: i=4 and i=3 fail, i=2 adds T5, i=1 adds T7, giving
                                // 'T5 << T7 << '.
                                if (DAT.A.WzV_WzAbfolgeIndexAktuell - i > DAT.A.WzV_WzAbfolgeIndexStart)
                                {
                                    aError += "T" + DAT.A.WzV_WzAbfolgeListe[DAT.A.WzV_WzAbfolgeIndexAktuell - (i + 1)].ToString();
                                    // Aktuell is always above Start in this branch, so the
                                    // separator follows every entry, including the last.
                                    if (DAT.A.WzV_WzAbfolgeIndexAktuell > DAT.A.WzV_WzAbfolgeIndexStart) aError += " << ";
                                }
                            }
                            myHDSTRG.lblWzV_WzVorherAnzeige.Text = aError;
                            myHDSTRG.ToolTip.SetToolTip(myHDSTRG.lblWzV_WzVorherAnzeige, aError);
                            aError = "";

                            //Aktiv
                            myHDSTRG.lblWzV_WzAktivAnzeige2.Text = "T" +
                                DAT.A.WzV_WzAbfolgeListe[DAT.A.WzV_WzAbfolgeIndexAktuell - 1].ToString();

                            //Nachher
                            for (i = 0; i <= 3; i++)
                            {
                                // Upcoming entries start at Aktuell itself, so the Soll tool also
                                // heads this list.
                                if (DAT.A.WzV_WzAbfolgeIndexAktuell + i < DAT.A.WzV_WzAbfolgeListe.Length)
                                    aError += " << T" + DAT.A.WzV_WzAbfolgeListe[DAT.A.WzV_WzAbfolgeIndexAktuell + i].ToString();
                            }
                            myHDSTRG.lblWzV_WzNachherAnzeige.Text = aError;
                            myHDSTRG.ToolTip.SetToolTip(myHDSTRG.lblWzV_WzNachherAnzeige, aError);
                            aError = "";

                            //Soll Spalte
                            if (DAT.A.WzV_WzAbfolgeIndexAktuell < DAT.A.WzV_WzAbfolgeListe.Length)
                                myHDSTRG.lblWzV_WzSoll.Text = "T" +
                                    DAT.A.WzV_WzAbfolgeListe[DAT.A.WzV_WzAbfolgeIndexAktuell].ToString();
                            else if (DAT.A.WzV_WzAbfolgeIndexAktuell == DAT.A.WzV_WzAbfolgeListe.Length)
                                myHDSTRG.lblWzV_WzSoll.Text = "T" +
                                    DAT.A.WzV_WzAbfolgeListe[DAT.A.WzV_WzAbfolgeIndexStart].ToString();

                        }
                        else if (DAT.A.WzV_WzAbfolgeIndexAktuell == DAT.A.WzV_WzAbfolgeListe.Length)
                        {
                            //Vorher
                            if (DAT.A.CheckWzWechsel)
                                cEnd = 4;
                            else cEnd = 4;

                            // At Aktuell equal to the length, the last entry is active and the
                            // previous list is built the same way as above.
                            for (i = cEnd; i >= 1; i--)
                            {
                                if (DAT.A.WzV_WzAbfolgeIndexAktuell - i > DAT.A.WzV_WzAbfolgeIndexStart)
                                {
                                    aError += "T" + DAT.A.WzV_WzAbfolgeListe[DAT.A.WzV_WzAbfolgeIndexAktuell - (i + 1)].ToString();
                                    if (DAT.A.WzV_WzAbfolgeIndexAktuell > DAT.A.WzV_WzAbfolgeIndexStart) aError += " << ";
                                }
                            }
                            myHDSTRG.lblWzV_WzVorherAnzeige.Text = aError;
                            myHDSTRG.ToolTip.SetToolTip(myHDSTRG.lblWzV_WzVorherAnzeige, aError);
                            aError = "";

                            //Aktiv
                            myHDSTRG.lblWzV_WzAktivAnzeige2.Text = "T" +
                                DAT.A.WzV_WzAbfolgeListe[DAT.A.WzV_WzAbfolgeIndexAktuell - 1].ToString();

                            //Nachher
                            for (i = 0; i <= 3; i++)
                            {
                                // Every index from Aktuell on is past the array end here, so this
                                // loop adds nothing and the next label becomes empty.
                                if (DAT.A.WzV_WzAbfolgeIndexAktuell + i < DAT.A.WzV_WzAbfolgeListe.Length)
                                    aError += " << T" + DAT.A.WzV_WzAbfolgeListe[DAT.A.WzV_WzAbfolgeIndexAktuell + i].ToString();
                            }
                            myHDSTRG.lblWzV_WzNachherAnzeige.Text = aError;
                            myHDSTRG.ToolTip.SetToolTip(myHDSTRG.lblWzV_WzNachherAnzeige, aError);
                            // With no entry left, the Soll label wraps back to the entry at Start.
                            // Example: list 5, 7, 9, Start 0, Aktuell 3 shows active T9 and Soll
                            // T5.
                            aError = "";

                            //Soll Spalte
                            if (DAT.A.WzV_WzAbfolgeIndexAktuell < DAT.A.WzV_WzAbfolgeListe.Length)
                                myHDSTRG.lblWzV_WzSoll.Text = "T" +
                                    DAT.A.WzV_WzAbfolgeListe[DAT.A.WzV_WzAbfolgeIndexAktuell].ToString();
                            else if (DAT.A.WzV_WzAbfolgeIndexAktuell == DAT.A.WzV_WzAbfolgeListe.Length)
                                myHDSTRG.lblWzV_WzSoll.Text = "T" +
                                    DAT.A.WzV_WzAbfolgeListe[DAT.A.WzV_WzAbfolgeIndexStart].ToString();
                        }
                        else if (DAT.A.WzV_WzAbfolgeIndexAktuell > DAT.A.WzV_WzAbfolgeListe.Length)
                        {
                            // Beyond the end, only the Soll label is cleared; the other labels
                            // keep their text from the previous call.
                            myHDSTRG.lblWzV_WzSoll.Text = "";
                            // Resetting Aktuell to Start makes the next call take the
                            // equal-to-Start branch and show the sequence from its beginning.
                            DAT.A.WzV_WzAbfolgeIndexAktuell = DAT.A.WzV_WzAbfolgeIndexStart;
                        }
                    }
                }
                else
                {
                    // Without NC data, all four labels and their tooltips are emptied and the
                    // change-to label switches to its alternative text.
                    myHDSTRG.lblWzV_WzVorherAnzeige.Text = "";
                    myHDSTRG.ToolTip.SetToolTip(myHDSTRG.lblWzV_WzVorherAnzeige, "");

                    myHDSTRG.lblWzV_WzAktivAnzeige2.Text = "";
                    myHDSTRG.ToolTip.SetToolTip(myHDSTRG.lblWzV_WzAktivAnzeige2, "");

                    myHDSTRG.lblWzV_WzNachherAnzeige.Text = "";
                    myHDSTRG.ToolTip.SetToolTip(myHDSTRG.lblWzV_WzNachherAnzeige, "");

                    myHDSTRG.lblWzV_WzSoll.Text = "";
                    myHDSTRG.ToolTip.SetToolTip(myHDSTRG.lblWzV_WzSoll, "");

                    myHDSTRG.lblWzV_WzWechselnAuf.Text = TexteNccad.GetText("HHS130506_20");
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// C-Achse ausschalten
        /// </summary>
        public void CAchseAus()
        {
            // Only controllers reporting the masterComStateCAxis bit in ControlProps are affected;
            // for any other controller the method does nothing.
            if ((DAT.COMD.ControlProps & (uint)OUTM.ControlPropFlags.masterComStateCAxis) == (uint)OUTM.ControlPropFlags.masterComStateCAxis)
            {
                // intKosyPerBefehl is raised around the spindle resets and lowered again before
                // the display refresh, so it is false when the method returns.
                DAT.A.intKosyPerBefehl = true;
                DAT.A.AnzSpindleOn = false;
                DAT.A.AnzSpindleRPM = "0";
                // Clearing both current and last spindle state means ProgAusfNachbereiten skips
                // its HandleCAxis switch-off unless something sets MainSpindleLastState again.
                DAT.A.MainSpindleState = false;
                DAT.A.MainSpindleLastState = false;
                DAT.A.intKosyPerBefehl = false;

                // For IndexBAE 0 or 1 the position display is also replaced by a dashed
                // placeholder; other values keep the last position text.
                if (DAT.A.IndexBAE == 0 | DAT.A.IndexBAE == 1)
                {
                    DAT.A.AnzSpindleOn = false;
                    DAT.A.AnzSpindlePos = "---.--";
                    DAT.A.AnzSpindleRPM = "0";
                }
                // Refreshes the C display group so the reset spindle values appear.
                ShowCurrentValues(Convert.ToInt32(Disps.DispC));
            }
        }

        public void AktiviereDirekteingabe()
        {
            // The input box is emptied before it gets focus, so a new entry does not mix with
            // leftover text.
            myHDSTRG.COB_Direkteingabe.Text = "";

            // Focus is requested only when the box is visible and enabled; the form is activated
            // in every case.
            if ((myHDSTRG.COB_Direkteingabe.Visible) && (myHDSTRG.COB_Direkteingabe.Enabled))
                myHDSTRG.COB_Direkteingabe.Focus();

            myHDSTRG.Activate();
        }

        public void ProgAusfVorbereiten(out int ErrorCode)
        {
            // ErrorCode is always 0 here; nothing in this method reports a failure.
            ErrorCode = 0;

            // Dosing, glue and voltage values are reset so no output state from an earlier run
            // carries into the new one; ProgAusfNachbereiten resets the same set afterwards.
            DAT.A.DosierFlag = 0; //alles ausgeschaltet
            DAT.A.DosierenEin = 0; //zuda
            DAT.A.DosierZeit = 1;
            DAT.A.KlebFlag = false;
            DAT.A.KlebRelais = 0;
            DAT.A.KlebZeit = 0;
            DAT.A.SollSpannung = 0;
            DAT.A.StopFlag = false;
            // StopFlag false and ExecFlag true put the run into its executing state; the wait
            // methods in this class end their loops as soon as StopFlag is set again.
            DAT.A.ExecFlag = true;
            DAT.A.intNothalt = false;
            DAT.A.DepthCorrOk = false;
            DAT.A.MillDir = 1;
            DAT.A.MassMerk = 0;
            DAT.A.UseLowSpeedZ = false;
            DAT.A.UseLowSpeedZMerk = false;
            DAT.A.M10000status.AppearanceMode = 0;

            // On an RS232 or threaded link Quit is set here and cleared again by
            // ProgAusfNachbereiten; on RS232 the Kosy loop flag is also cleared.
            if (DAT.A.DevFlagRS232 || DAT.A.DevFlagComThreading)
            {
                DAT.A.Quit = true;
                if (DAT.A.DevFlagRS232)
                    DAT.A.KosySchleifeAktiv = false;
            }
        }

        /// <summary>
        /// 'Alle NC-Programm-Ausführungen beenden
        /// </summary>
        /// <param name="ErrorCode"></param>
        /// <remarks></remarks>
        public void ProgAusfNachbereiten(ref int ErrorCode)
        {
            // myError is shared by every controller call below, so it holds whatever the latest of
            // them left in it.
            int myError = 0;

            // TMRa gets its stop command only when regulation is enabled and the unit is
            // connected.
            if (DAT.A.CheckRegeln && DAT.A.TMRaAngeschlossen)
                myOutCOM.SendStopTMRa(out myError);

            // Relais and Dout transmit the words set here, so these assignments must come before
            // the two calls.
            DAT.A.RelaisWort = 0xff;
            DAT.A.Relais7Status = 0;
            DAT.A.DoutWort = 0xff;

            myOutCOM.Relais(ref myError);
            myOutCOM.Dout(ref myError);
            // Axis outputs are switched only when AlleBremsenAufNachProgramm is set.
            if (DAT.A.AlleBremsenAufNachProgramm)
            {
                DAT.A.DoutWortAchsen = 0xff;
                myOutCOM.DoutAchsenSchalten(out myError);
            }

            RelaisAlleAus();

            // The target voltage is zeroed in DAT.A first and then sent, so the stored and sent
            // values match.
            DAT.A.SollSpannung = 0;
            myOutCOM.SendSpannung(DAT.A.SollSpannung, out myError);

            // Bits 0 and 1 of DosierFlag are cleared and bit 0 set for one last Dosieren call,
            // e.g. 7 becomes (7 & 252) | 1 = 5; only after that call is the flag zeroed.
            DAT.A.DosierFlag = (DAT.A.DosierFlag & 252) | 1;
            myOutCOM.Dosieren(ref myError);
            DAT.A.DosierFlag = 0; //alles ausgeschaltet
            DAT.A.DosierenEin = 0;
            DAT.A.DosierZeit = 1; //Sonst bleiben die LEDs (auch nach einem ALARM-Rücksetzen) beim naechsten Mal weiterhin an
            DAT.A.KlebFlag = false;
            DAT.A.KlebRelais = 0;
            DAT.A.KlebZeit = 0;
            DAT.A.StopFlag = false;
            DAT.A.ExecFlag = true;
            DAT.A.intNothalt = false;
            DAT.A.DepthCorrOk = false;
            DAT.A.MillDir = 1;
            DAT.A.MassMerk = 0;
            DAT.A.UseLowSpeedZ = false;
            DAT.A.UseLowSpeedZMerk = false;
            // Besides the values ProgAusfVorbereiten resets, MitZAchse returns to true and
            // SpeedMode to 0 here.
            DAT.A.MitZAchse = true;
            DAT.A.SpeedMode = 0;
            // An incoming ErrorCode of 181 skips both the spindle switch-off and the U-axis stop;
            // any other code, including 0, lets them run.
            if (ErrorCode != 181)
            {
                // HandleCAxis is sent only if the spindle was last on; CAchseAus clears that
                // state.
                if (DAT.A.MainSpindleLastState)
                {
                    myOutCOM.HandleCAxis(false, 0, 0, ref myError);
                }
            }
            if (ErrorCode != 181)
            {
                // The U axis is stopped only when CheckUAchse is set and the controller reports
                // the external U-axis bit.
                if (DAT.A.CheckUAchse && ((DAT.COMD.ControlProps & DAT.COMD.conExtUAxis) == DAT.COMD.conExtUAxis))
                {
                    myOutCOM.DrehenAusU(out myError);
                }
            }
            // A nonzero code from the caller is kept; only a clean run takes on myError as left by
            // the calls above.
            if (ErrorCode == 0)
            {
                ErrorCode = myError;
            }
            // The heater call comes after the ErrorCode update, so its result does not change the
            // returned code.
            ButtonsAn(1);
            myOutCOM.HzHeizungAus(1, ref myError);      // wird dann auch ausgeführt, daher im  Prozeß eine 1 Sekunde warten

            DAT.A.M10000status.AppearanceMode = 0;

            // Quit returns to false only for the link types that ProgAusfVorbereiten raised it
            // for.
            if (DAT.A.DevFlagRS232 || DAT.A.DevFlagComThreading)
                DAT.A.Quit = false;
        }

        /// <summary>
        /// Wartetet auf einen bestimmten Schalter am Steuergerät
        /// </summary>
        /// <param name="NrDIN"></param>
        /// <param name="OnOff"></param>
        /// <param name="ErrorCode"></param>
        /// <remarks></remarks>
        public void WarteAufSchalter(int NrDIN, bool OnOff, out int ErrorCode)
        {
            // lDinRegister receives the raw input word on each poll; myState starts false and in
            // the first three ranges is never reset, so once true it ends the loop.
            int lDinRegister = 0;
            int Mask = 0;
            bool myState = false;
            ErrorCode = 0;

            // The message panel is shown and direct input readied before polling starts, so the
            // wait is visible throughout.
            MeldungWarteAufSchalter(NrDIN, OnOff);
            AktiviereDirekteingabe();

            // Inputs 1 to 5 need no controller feature bit, 6 to 8 need the C-axis bit, and 9 to
            // 16 and 1000 to 1010 need conFullPorts; any other number, or a range whose bit is
            // missing, returns ErrorCode 65 without waiting.
            if ((NrDIN >= 1) & (NrDIN <= 5))
            {
                switch (NrDIN)
                {
                    case 5:
                        // Input 5 maps to bit 6 (value 64) rather than following the shift rule
                        // below.
                        Mask = 0b1000000;
                        break;
                    case 4:
                        Mask = 0b10000000;
                        // Input 4 uses bit 7 (128) with its sense inverted, so waiting for on
                        // means waiting for the bit to be clear.
                        OnOff = !OnOff;
                        break;
                    default:
                        // The addition binds before the shift: 1 << (NrDIN + 2), so inputs 1, 2
                        // and 3 test values 8, 16 and 32.
                        Mask = (1 << NrDIN + 2);
                        break;
                }

                do
                {
                    // DoEvents keeps the window responsive and lets handlers set intNothalt or
                    // StopFlag, the only other ways out of the loop.
                    System.Windows.Forms.Application.DoEvents();
                    // ErrorCode is overwritten on each read and not checked inside the loop; the
                    // caller gets the value from the last read.
                    myOutCOM.GetDIN(ref lDinRegister, ref ErrorCode);
                    if (OnOff)
                    {

                        if ((lDinRegister & Mask) == Mask) myState = true;
                    }
                    else
                    {
                        if ((lDinRegister & Mask) == 0) myState = true;
                    }
                } while (!((myState) || ((DAT.A.intNothalt) || (DAT.A.StopFlag))));

                // The alarm display is refreshed unless an emergency stop is pending; TCP command
                // 3 is sent in both cases.
                if (!DAT.A.intNothalt) ShowCurrentValues((int)Disps.DispAlarm);
                myOutTCP.SendTcpCommand(3, "");
            }
            else if ((NrDIN >= 6) & (NrDIN <= 8) & ((DAT.COMD.ControlProps & (uint)OUTM.ControlPropFlags.masterComStateCAxis) == (uint)OUTM.ControlPropFlags.masterComStateCAxis))
            {
                // Inputs 6, 7 and 8 map to bits 0, 1 and 2 of the word from GetDIN876; this range
                // sends no TCP command afterwards.
                Mask = 1 << NrDIN - 6;
                do
                {
                    System.Windows.Forms.Application.DoEvents();
                    myOutCOM.GetDIN876(ref lDinRegister, ref ErrorCode);
                    if (OnOff)
                    {
                        if ((lDinRegister & Mask) == Mask) myState = true;
                    }
                    else
                    {
                        if ((lDinRegister & Mask) == 0) myState = true;
                    }
                } while (!(myState | DAT.A.intNothalt | DAT.A.StopFlag));
                if (!DAT.A.intNothalt) ShowCurrentValues((int)Disps.DispAlarm);
            }
            else if ((NrDIN >= 9) & (NrDIN <= 16) & ((DAT.COMD.ControlProps & DAT.COMD.conFullPorts) == DAT.COMD.conFullPorts))
            {
                // Inputs 9 to 16 map to bits 0 to 7 of the GetDIN2 word, e.g. 12 gives 1 << 3 = 8.
                Mask = 1 << (NrDIN - 9);
                do
                {
                    System.Windows.Forms.Application.DoEvents();
                    myOutCOM.GetDIN2(out lDinRegister, out ErrorCode);
                    // The sense is reversed compared with the ranges above: waiting for on ends
                    // when the bit is clear.
                    if (OnOff)
                    {
                        if ((lDinRegister & Mask) == 0) myState = true;
                    }
                    else
                    {
                        if ((lDinRegister & Mask) == Mask) myState = true;
                    }
                } while (!(myState | DAT.A.intNothalt | DAT.A.StopFlag));

                if (!DAT.A.intNothalt) ShowCurrentValues((int)Disps.DispAlarm);
                myOutTCP.SendTcpCommand(3, "");
            }
            else if ((NrDIN >= 1000) & (NrDIN <= 1010) & ((DAT.COMD.ControlProps & DAT.COMD.conFullPorts) == DAT.COMD.conFullPorts))
            {
                // Eighteen slots are passed for the port data; only slots 0 and 1 are read below.
                int[] lPortsData = new int[18];
                do
                {
                    System.Windows.Forms.Application.DoEvents();
                    myOutCOM.GetPorts_neu(ref lPortsData, out ErrorCode);
                    // A failed read leaves myState unchanged and the loop keeps polling.
                    if (ErrorCode == 0)
                    {
                        // Cases 1001, 1002, 1005 and 1006 each test one bit of slot 0 or 1 and set
                        // myState on every successful read, so unlike the ranges above it can fall
                        // back to false.
                        switch (NrDIN)
                        {
                            case 1001: //WZ-Klemmungsmeldung
                                // For 1001, waiting for on means bit 0x02 of slot 1 is clear;
                                // waiting for off means it is set.
                                if (OnOff)
                                {
                                    if ((lPortsData[1] & 0x02) != 0)
                                        myState = false;
                                    else
                                        myState = true;
                                }
                                else
                                {
                                    if ((lPortsData[1] & 0x02) != 0)
                                        myState = true;
                                    else
                                        myState = false;
                                }
                                break;
                            case 1002: // WZ-Steckmeldung
                                // 1002 follows the same inverted rule with bit 0x20 of slot 1.
                                if (OnOff)
                                {
                                    if ((lPortsData[1] & 0x20) != 0)
                                        myState = false;
                                    else
                                        myState = true;
                                }
                                else
                                {
                                    if ((lPortsData[1] & 0x20) != 0)
                                        myState = true;
                                    else
                                        myState = false;
                                }
                                break;
                            case 1003: //WZ-Positionierung erreicht
                                break;
                            case 1004: //WZ-Positionierung nicht in Ausgangsposition
                                break;
                            case 1005: //WZ-Spann/Stift-Lichtschranke
                                if (OnOff)
                                {
                                    // For 1005 the polarity depends on WzL_istOeffner: with it
                                    // set, on means bit 0x02 of slot 0 is set; without it, on
                                    // means the bit is clear. Waiting for off swaps both cases.
                                    if (DAT.A.WzL_istOeffner)
                                    {
                                        if ((lPortsData[0] & 0x02) != 0)
                                            myState = true;
                                        else
                                            myState = false;
                                    }
                                    else
                                    {
                                        if ((lPortsData[0] & 0x02) != 0)
                                            myState = false;
                                        else
                                            myState = true;
                                    }
                                }
                                else
                                {
                                    if (DAT.A.WzL_istOeffner)
                                    {
                                        if ((lPortsData[0] & 0x02) != 0)
                                            myState = false;
                                        else
                                            myState = true;
                                    }
                                    else
                                    {
                                        if ((lPortsData[0] & 0x02) != 0)
                                            myState = true;
                                        else
                                            myState = false;
                                    }
                                }
                                break;
                            case 1006: //WZ-Abtaster
                                if (OnOff)
                                {
                                    // 1006 uses bit 0x20 of slot 0, with AbtasterIstOeffner
                                    // choosing the polarity the same way as WzL_istOeffner does
                                    // for 1005.
                                    if (DAT.A.AbtasterIstOeffner)
                                    {
                                        if ((lPortsData[0] & 0x20) != 0)
                                            myState = true;
                                        else
                                            myState = false;
                                    }
                                    else
                                    {
                                        if ((lPortsData[0] & 0x20) != 0)
                                            myState = false;
                                        else
                                            myState = true;
                                    }
                                }
                                else
                                {
                                    if (DAT.A.AbtasterIstOeffner)
                                    {
                                        if ((lPortsData[0] & 0x20) != 0)
                                            myState = false;
                                        else
                                            myState = true;
                                    }
                                    else
                                    {
                                        if ((lPortsData[0] & 0x20) != 0)
                                            myState = true;
                                        else
                                            myState = false;
                                    }
                                }
                                break;
                            case 1007: //Vakuum für WZ-Transfere, OK
                                break;
                            case 1008: //Druckfühler hinten, OK
                                break;
                            case 1009: //Fühlersignal beim Bohren, OK
                                break;
                            case 1010: //T11 Sensor Unterteil
                                break;
                        }
                    }
                } while (!(myState | DAT.A.intNothalt | DAT.A.StopFlag));

                if (!DAT.A.intNothalt) ShowCurrentValues((int)Disps.DispAlarm);
                myOutTCP.SendTcpCommand(3, "");
            }
            else ErrorCode = 65;
            // An emergency stop also sets StopFlag, so callers that check only StopFlag see it; a
            // StopFlag that is already set is never cleared here.
            DAT.A.StopFlag |= DAT.A.intNothalt;
        }


        /// <summary>
        /// Warten auf einen bestimmten Parameter von der Maschine
        /// </summary>
        /// <param name="NrParameter"></param>
        /// <param name="warteAufNull"></param>
        /// <param name="ErrorCode"></param>
        /// <remarks></remarks>
        public void WarteAufParameter(int NrParameter, bool warteAufNull, out int ErrorCode)
        {
            ErrorCode = 0;
            MeldungWarteAufParameter(NrParameter, warteAufNull);
            AktiviereDirekteingabe();

            // Parameters 1 to 101 are handed to WaitForParameterState, which does the waiting; any
            // other number returns ErrorCode 19 at once, after the message has already been shown.
            if ((NrParameter >= 1) & (NrParameter <= 101))
            {
                myOutCOM.WaitForParameterState(NrParameter, warteAufNull, out ErrorCode);
                if (!DAT.A.intNothalt) ShowCurrentValues((int)Disps.DispAlarm);
                myOutTCP.SendTcpCommand(3, "");
            }
            else ErrorCode = 19;
            DAT.A.StopFlag |= DAT.A.intNothalt;
        }


        /// <summary>
        /// Warten auf einen bestimmten Temperatur von der Maschine
        /// </summary>
        /// <param name="HzKreisNummer"></param>
        /// <param name="warteAufNull"></param>
        /// <param name="ErrorCode"></param>
        /// <remarks></remarks>
        private void WarteAufTemperature(int HzKreisNummer, bool warteAufNull, out int ErrorCode)
        {
            ErrorCode = 0;
            MeldungWarteAufTemperature(HzKreisNummer, warteAufNull);
            AktiviereDirekteingabe();

            // Only heating circuits 1 and 2 are accepted, else ErrorCode 19; unlike the switch and
            // parameter waits, no TCP command 3 follows.
            if ((HzKreisNummer >= 1) & (HzKreisNummer <= 2))
            {
                myOutCOM.WaitForTemperature2(HzKreisNummer, warteAufNull, out ErrorCode);
                if (!DAT.A.intNothalt) ShowCurrentValues((int)Disps.DispAlarm);
            }
            else ErrorCode = 19;
            DAT.A.StopFlag |= DAT.A.intNothalt;
        }

        /// <summary>
        /// Anzeige, dass auf Schalter gewartet wird
        /// </summary>
        /// <param name="schalter"></param>
        /// <param name="warteAufEin"></param>
        /// <remarks></remarks>
        public void MeldungWarteAufSchalter(int schalter, bool warteAufEin)
        {
            // LAB_CNC1 gets the common waiting heading and LAB_CNC2 the input-specific text.
            myHDSTRG.GBO_Meldung.Visible = true;
            myHDSTRG.LAB_CNC1.Text = Sprache_nccad.TexteNccad.GetText("WH443");
            if (warteAufEin)
            {
                // An IO text longer than three characters counts as configured for this input;
                // shorter ones fall back to generic text 4091 (on) or 4092 (off) with the input
                // number inserted.
                if (Sprache_nccad.TexteNccad.GetIOText("OnText", schalter).Length > 3)
                { myHDSTRG.LAB_CNC2.Text = Sprache_nccad.TexteNccad.GetIOText("OnText", schalter); }
                else
                { myHDSTRG.LAB_CNC2.Text = Sprache_nccad.TexteNccad.GetTextVar1(4091, schalter.ToString()); }
            }
            else
            {
                if (Sprache_nccad.TexteNccad.GetIOText("OffText", schalter).Length > 3)
                { myHDSTRG.LAB_CNC2.Text = Sprache_nccad.TexteNccad.GetIOText("OffText", schalter); }
                else
                { myHDSTRG.LAB_CNC2.Text = Sprache_nccad.TexteNccad.GetTextVar1(4092, schalter.ToString()); }
            }

            // In QuatazaAuto mode both lines go to that form joined by CRLF; otherwise the message
            // panel is raised above both hand-operation group boxes.
            if (DAT.A.QuatazaAuto)
            {
                frmMaster.myQuatazaAuto.ZeigeQuatazaMeldung(myHDSTRG.LAB_CNC1.Text + "\r\n" +
                    myHDSTRG.LAB_CNC2.Text, false);
            }
            else
            {
                myHDSTRG.gbxAUSGABEHandbedDrehen.SendToBack();
                myHDSTRG.gbxAUSGABEHandbedienung.SendToBack();
                myHDSTRG.GBO_Meldung.BringToFront();
                // Update paints the panel immediately rather than waiting for the next message
                // pass.
                myHDSTRG.Update();
                myHDSTRG.ClipMouse();
            }
        }

        /// <summary>
        /// Anzeige, dass auf Parameter gewartet wird
        /// </summary>
        /// <param name="parameter"></param>
        /// <param name="warteAufNull"></param>
        /// <remarks></remarks>
        public void MeldungWarteAufParameter(int parameter, bool warteAufNull)
        {
            myHDSTRG.GBO_Meldung.Visible = true;
            myHDSTRG.LAB_CNC1.Text = Sprache_nccad.TexteNccad.GetText("WH443");
            // warteAufNull chooses between the two parameter texts, both of which take the
            // parameter number.
            if (warteAufNull)
            {
                myHDSTRG.LAB_CNC2.Text = Sprache_nccad.TexteNccad.GetTextVar1("HHS11111501", parameter.ToString());
            }
            else
            {
                myHDSTRG.LAB_CNC2.Text = Sprache_nccad.TexteNccad.GetTextVar1("HHS11111502", parameter.ToString());
            }

            if (DAT.A.QuatazaAuto)
            {
                // In QuatazaAuto mode the evaluation panel is enabled and a fixed second line is
                // shown instead of LAB_CNC2.
                frmMaster.myQuatazaAuto.pnlAuswertung.Enabled = true;
                frmMaster.myQuatazaAuto.ZeigeQuatazaMeldung(myHDSTRG.LAB_CNC1.Text + "\r\nauf Entscheidung", false);
            }
            else
            {
                myHDSTRG.gbxAUSGABEHandbedDrehen.SendToBack();
                myHDSTRG.gbxAUSGABEHandbedienung.SendToBack();
                myHDSTRG.GBO_Meldung.BringToFront();
                myHDSTRG.Update();
                myHDSTRG.ClipMouse();
            }
        }

        /// <summary>
        /// Anzeige, dass auf Temperatur gewartet wird
        /// </summary>
        /// <param name="hzkreisnummer"></param>
        /// <param name="warteAufNull"></param>
        /// <remarks></remarks>
        public void MeldungWarteAufTemperature(int hzkreisnummer, bool warteAufNull)
        {
            // Unlike the other two message methods, this one has no QuatazaAuto branch and always
            // raises the panel in the hand-operation window.
            myHDSTRG.GBO_Meldung.Visible = true;
            myHDSTRG.LAB_CNC1.Text = Sprache_nccad.TexteNccad.GetText("WH443");
            if (warteAufNull)
            {
                myHDSTRG.LAB_CNC2.Text = Sprache_nccad.TexteNccad.GetTextVar1(10086, hzkreisnummer.ToString());
            }
            else
            {
                myHDSTRG.LAB_CNC2.Text = Sprache_nccad.TexteNccad.GetTextVar1(10087, hzkreisnummer.ToString());
            }
            myHDSTRG.gbxAUSGABEHandbedDrehen.SendToBack();
            myHDSTRG.gbxAUSGABEHandbedienung.SendToBack();
            myHDSTRG.GBO_Meldung.BringToFront();
            myHDSTRG.Update();
            myHDSTRG.ClipMouse();
        }

        /// <summary>
        /// Wartezeit in Millisekunden
        /// </summary>
        /// <param name="zeit"></param>
        /// <remarks></remarks>
        public void delay(int zeit)
        {
            // Busy-waits while pumping messages; subtracting TickCount values stays correct across
            // its wrap under unchecked arithmetic, the C# default, and a zero or negative zeit
            // returns without looping.
            int Zeitstart = Environment.TickCount;
            while (Environment.TickCount - Zeitstart < zeit)
                Application.DoEvents();
        }

        /// <summary>
        /// Countdown-Funktion (Startet einen Countdown mit Maximalzeit 'Diff' und ggf. 
        /// Abbruch durch Stop oder Nothalt)
        /// </summary>
        public void CountDown(int Diff)
        {
            // A pending stop or emergency stop skips the countdown and its messages entirely.
            if (DAT.A.StopFlag || DAT.A.intNothalt) return;

            MeldungAn(11);

            myHDSTRG.LAB_CNC1.Text = Sprache_nccad.TexteNccad.GetText(3749);

            DateTime myNow = DateTime.Now;
            // Diff is in milliseconds, e.g. 2500 puts myStop 2.5 seconds after myNow.
            DateTime myStop = myNow.Add(new TimeSpan(0, 0, 0, 0, Diff));
            DateTime myActual = myNow;
            TimeSpan myAnzeige;

            do
            {
                System.Windows.Forms.Application.DoEvents();
                // ErrorCode is not declared in this method, so the value written here outlasts the
                // call; data arriving from the machine is handled by HandleStep and ends the
                // countdown early.
                if (myOutCOM.WievielEmpfangenVonMaschine(out ErrorCode) > 0)
                {
                    myOutCOM.HandleStep(ref ErrorCode);
                    break;
                }

                // myActual still holds the time of the previous pass, so the label shows the
                // remaining time as of then; the first pass shows the full Diff.
                myAnzeige = myStop - myActual;
                if (myStop > myActual)
                {
                    myHDSTRG.LAB_CNC2.Text = mySU.FormatTimeSpan10tel(myAnzeige, false) + " sek.";
                }

                myActual = DateTime.Now;
            } while ((myStop > myActual) && !(DAT.A.StopFlag || DAT.A.intNothalt));
            // These final texts are set on every exit: timeout, received data or stop.
            myHDSTRG.LAB_CNC1.Text = Sprache_nccad.TexteNccad.GetText(3751);
            myHDSTRG.LAB_CNC2.Text = Sprache_nccad.TexteNccad.GetText("hhs338");

            // Nothalt runs whenever either flag is set at the end, including after the early exit
            // on received data.
            if (DAT.A.intNothalt || DAT.A.StopFlag)
            {
                Nothalt();
            }
        }

        /// <summary>
        /// Wartet auf die Return-Taste
        /// </summary>
        /// <param name="ErrorCode"></param>
        /// <remarks></remarks>
        public void WaitReturn(out int ErrorCode)
        {
            ErrorCode = 0;
            // intNormalerStop is zeroed first because the loop below ends as soon as it is above
            // zero.
            DAT.A.intNormalerStop = 0;
            MeldungAn((int)Meld.WarteAufReturn);

            myKBU.ClearKeys();  // leert den Buffer des Statuses der Taste der Inputbox Direkteingabe
            // intWaitReturn marks that a Return is awaited; it is cleared after the loop whichever
            // way the loop ends.
            DAT.A.intWaitReturn = true;
            myHDSTRG.gbxAUSGABEDirekteingabe.Enabled = true;
            myHDSTRG.COB_Direkteingabe.Enabled = true;
            AktiviereDirekteingabe();

            // Nothing inside the loop changes the flags, so it ends only when code run during
            // DoEvents sets intNothalt or raises intNormalerStop.
            do
            {
                System.Windows.Forms.Application.DoEvents();
            } while (!(DAT.A.intNothalt || DAT.A.intNormalerStop > 0));

            // Keys are cleared again after the wait, so the key state that ended it is not read as
            // later input.
            myKBU.ClearKeys();

            DAT.A.intWaitReturn = false;
            DAT.A.intNormalerStop = 0;

            // ErrorCode stays 0 on both paths; an emergency stop is handled through Nothalt
            // instead.
            if (DAT.A.intNothalt)
            {
                Nothalt();
            }
            else
            {
                myHDSTRG.LAB_CNC2.Text = Sprache_nccad.TexteNccad.GetText("hhs338");
            }
            myKBU.ClearKeys();   //  leert den Buffer des Statuses der Taste der Inputbox Direkteingabe
        }

        /// <summary>
        /// Führt die Werkzeuglängenmessung aus
        /// </summary>
        /// <remarks></remarks>
        public void WerkZeugLaengeMessen()
        {
            int m1;
            int ErrorCode = 0;

            // Buttons stay disabled and the running message stays shown for the whole measurement;
            // both are restored before any error is displayed.
            ButtonsAus(1);
            MeldungAn((int)Meld.FuehreAus);

            // ToolsFlag, StopFlag and WWechselMassMerk are reset before GetToolRelais, so the
            // sequence starts with no leftover flag bits or stop.
            DAT.A.ToolsFlag = 0;
            DAT.A.StopFlag = false;
            DAT.A.WWechselMassMerk = 0;
            GetToolRelais();

            // A ToolsPos[0].Index of -1 means no sequence is stored for entry 0 and yields error
            // 164.
            if (DAT.A.ToolsPos[0].Index == -1)
            {
                ErrorCode = 164;
            }
            else
            {
                m1 = DAT.A.ToolsPos[0].Index;
                myNcDI.ToolsNcDatenAusfuehren(m1, ref ErrorCode);
                // 0xF8FF clears exactly bits 8, 9 and 10 (0x100 | 0x200 | 0x400 = 0x700), the bits
                // the tool-change code sets around single sequences.
                DAT.A.ToolsFlag &= 0xF8FF; //nur letztes
            }
            MeldungAus();
            ButtonsAn(1);

            // Errors are shown to the operator here rather than returned.
            if (ErrorCode > 0)
            {
                myHDSTRG.ShowError(ErrorCode);
            }
        }

        /// <summary>
        /// Wechselt die Werkzeuge gegeneinander aus (ToolNumber)
        /// </summary>
        /// <param name="ToolNumber"></param>
        /// <param name="ErrorCode"></param>
        /// <remarks></remarks>
        public void WerkzeugWechseln(int ToolNumber, out int ErrorCode)
        {
            ErrorCode = 0;

            // With DevFlagWzLTEmpty set, the whole change is handed to WerkzeugWechseln_mitTEmpty.
            if (DAT.A.DevFlagWzLTEmpty)
            {
                WerkzeugWechseln_mitTEmpty(ToolNumber, out ErrorCode);
            }
            else
            {
                DAT.A.WWechselMassMerk = 0;
                DAT.A.ToolsFlag = 0;
                GetToolRelais();

                if ((DAT.COMD.ControlProps & (uint)OUTM.ControlPropFlags.masterComStateCAxis) == (uint)OUTM.ControlPropFlags.masterComStateCAxis)
                {
                    GetCAxisState();
                }
                // Requesting the active tool changes nothing; with AutomLaengenmessung the length
                // is measured again, and errors from that measurement are shown by it, not
                // returned here.
                if (ToolNumber == DAT.A.ActiveTool)
                {
                    if (DAT.A.AutomLaengenmessung)
                    {
                        WerkZeugLaengeMessen();
                    }
                }
                else if (ToolNumber > 20)
                {
                    // Numbers above 20 give error 161 before any ToolsPos entry is read.
                    ErrorCode = 161;
                }
                else
                {
                    int index;
                    // Tool 0 runs the active tool's stored sequence and, only on success without a
                    // stop, sets ActiveTool to 0.
                    if (ToolNumber == 0)
                    {   // back to torch
                        if (DAT.A.ToolsPos[DAT.A.ActiveTool].Index == -1)
                        {
                            ErrorCode = 162;
                        }
                        else
                        {
                            index = DAT.A.ToolsPos[DAT.A.ActiveTool].Index;
                            myNcDI.ToolsNcDatenAusfuehren(index, ref ErrorCode);
                            if ((ErrorCode == 0) && !DAT.A.StopFlag)
                            {
                                DAT.A.ActiveTool = 0;
                                DAT.A.ActiveToolSize = 0;
                                ShowCurrentValues((int)Disps.DispT);
                            }
                        }
                    }
                    else //' out of torch to specific tool
                    {
                        // With no tool active, the change is the new tool's sequence followed by
                        // entry 0. With a tool active, the active tool's sequence runs first; each
                        // step runs only if the previous one ended with ErrorCode 0 and no stop.
                        if (DAT.A.ActiveTool == 0)
                        {
                            if (DAT.A.ToolsPos[ToolNumber].Index == -1)
                            {
                                ErrorCode = 163;
                            }
                            else
                            {
                                // 0x500 sets bits 8 and 10 for this one sequence; the mask after
                                // the call clears them again.
                                DAT.A.ToolsFlag |= 0x500; //' letztes und vorletztes nicht
                                index = DAT.A.ToolsPos[ToolNumber].Index;
                                myNcDI.ToolsNcDatenAusfuehren(index, ref ErrorCode);
                                DAT.A.ToolsFlag &= 0xF8FF; //nur letztes
                                if ((ErrorCode == 0) && (!DAT.A.StopFlag))
                                {
                                    // part 2 is looking on tool change from the ready position to the fetch position
                                    DAT.A.ActiveTool = ToolNumber;
                                    // ActiveTool and its size are updated before the entry 0
                                    // sequence runs, so a failure there leaves the new tool
                                    // recorded as active.
                                    DAT.A.ActiveToolSize = DAT.A.ToolsPos[ToolNumber].Size;
                                    ShowCurrentValues((int)Disps.DispT);

                                    // Entry 0 is the same sequence WerkZeugLaengeMessen runs; if
                                    // it is missing, error 164 comes after the tool has already
                                    // been fetched.
                                    if (DAT.A.ToolsPos[0].Index == -1)
                                    {
                                        ErrorCode = 164;
                                    }
                                    else
                                    {
                                        // Only bit 9 is set for the entry 0 sequence.
                                        DAT.A.ToolsFlag |= 0x200; //nur letztes
                                        index = DAT.A.ToolsPos[0].Index;
                                        myNcDI.ToolsNcDatenAusfuehren(index, ref ErrorCode);
                                        DAT.A.ToolsFlag &= 0xF8FF; //nur letztes
                                    }
                                }
                            }
                        }
                        else // Tool active
                        {
                            if (DAT.A.ToolsPos[DAT.A.ActiveTool].Index == -1)
                            {
                                ErrorCode = 162;
                            }
                            else
                            {
                                // Bit 10 is set for the active tool's sequence, and ActiveTool
                                // becomes 0 only if that sequence succeeds.
                                DAT.A.ToolsFlag |= 0x400; //' erstes und letztes, letztes aber nicht
                                index = DAT.A.ToolsPos[DAT.A.ActiveTool].Index;
                                myNcDI.ToolsNcDatenAusfuehren(index, ref ErrorCode);
                                DAT.A.ToolsFlag &= 0xF8FF; //nur letztes;
                                if ((ErrorCode == 0) && !DAT.A.StopFlag)
                                {
                                    DAT.A.ActiveTool = 0;
                                    DAT.A.ActiveToolSize = 0;
                                    ShowCurrentValues((int)Disps.DispT);

                                    if (DAT.A.ToolsPos[ToolNumber].Index == -1)
                                    {
                                        ErrorCode = 163;
                                    }
                                    else
                                    {
                                        // 0x700 sets bits 8, 9 and 10 for the new tool's sequence
                                        // after the old one, unlike the 0x500 used when no tool
                                        // was active.
                                        DAT.A.ToolsFlag |= 0x700;
                                        index = DAT.A.ToolsPos[ToolNumber].Index;
                                        myNcDI.ToolsNcDatenAusfuehren(index, ref ErrorCode);
                                        DAT.A.ToolsFlag &= 0xF8FF; //nur letztes;
                                        if ((ErrorCode == 0) && !DAT.A.StopFlag)
                                        {
                                            DAT.A.ActiveTool = ToolNumber;
                                            DAT.A.ActiveToolSize = DAT.A.ToolsPos[ToolNumber].Size;
                                            ShowCurrentValues((int)Disps.DispT);

                                            if (DAT.A.ToolsPos[0].Index == -1)
                                            {
                                                ErrorCode = 164;
                                            }
                                            else
                                            {
                                                DAT.A.ToolsFlag |= 0x200;
                                                index = DAT.A.ToolsPos[0].Index;
                                                myNcDI.ToolsNcDatenAusfuehren(index, ref ErrorCode);
                                                DAT.A.ToolsFlag &= 0xF8FF; //nur letztes
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                    // The T display is refreshed once more on every path through this branch,
                    // including errors 162 to 164.
                    ShowCurrentValues((int)Disps.DispT);
                }
            }
        }
    }
}
