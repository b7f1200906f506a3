/*
 * Turns each key press of the manual control window into a machine action, choosing first by
 * machine state and then by key and modifier combination. HandleEingabe moves onto the window's
 * thread and drops one event after a mouse-wheel flag. It then splits in two. While intRichtung is
 * nonzero or a command runs (intKosyPerBefehl), most keys become stop requests and only a few
 * answer test-mode or continue prompts. When idle, keys jog axes, send single blocks through
 * myNcDI.NcSatzAusfuehren, toggle outputs, teach reference points or start the loaded program. All
 * state lives in the shared DAT.A and DAT.COMD, and every path past the mouse-wheel check ends in
 * AktiviereDirekteingabe.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Sprache_nccad;
using STRUDAT;

namespace nccad
{


    public partial class HSF  //  Handsteuerung
    {

        /// <summary>
        /// Receives the key event of the manual control window and returns nothing. All results go
        /// into DAT.A, to the controller through myOutCOM, myOutTCP and myNcDI, or into the window.
        /// Alt, Control and Shift are tested one by one, so a branch that wants Ctrl alone rejects
        /// Ctrl+Shift. Errors of called routines come back as int codes in the locals i, k and
        /// intErrorMCX, and each later step treats zero as success before it goes on.
        /// </summary>
        public void HandleEingabe(System.Windows.Forms.KeyEventArgs localKeyEvent)
        {
            // When the event arrives on a thread that does not own myHDSTRG, the method re-enters
            // itself through the HandleEingabeCallback delegate. Every control access and dialog
            // below therefore runs on the window's thread.
            if (myHDSTRG.InvokeRequired)
            {
                HandleEingabeCallback d = new HandleEingabeCallback(HandleEingabe);
                // Control.Invoke blocks the calling thread until the re-entered call has done the
                // whole dispatch, program runs included. The outer call then does nothing more,
                // because all work sits in the else branch.
                myHDSTRG.Invoke(d, new object[] { localKeyEvent });
            }
            else
            {

                // bolVerkettung is never changed in this method and is passed unchanged to every
                // NC execution call of the start sequence.
                bool bolVerkettung = false;
                // intErrorMCX takes the result of the closing SendRunMode(0), so a failure there
                // cannot hide an earlier error held in i.
                int intErrorMCX = 0;
                // bolKopieEins tells the NC execution calls whether copy handling applies to the
                // current pass. It is raised when copies are configured and CopyActive is set.
                // After each successful pass CheckAndSetCopyParameter recomputes it, and the copy
                // loops end once it is false.
                bool bolKopieEins = false;

                // intA holds the start decision. Yes runs with MitZAchse true, No takes the branch
                // marked STOPP with MitZAchse false, and Cancel runs nothing and skips the start
                // macro, the end macro and the repeat question.
                System.Windows.Forms.DialogResult intA = System.Windows.Forms.DialogResult.Cancel;
                // intMsgCancel answers the counter update question after a run; only Yes writes
                // the simulated counter values back into the CAD data.
                System.Windows.Forms.DialogResult intMsgCancel = System.Windows.Forms.DialogResult.No;
                // intMsgOK answers the repeat question and is the condition of the outer repeat
                // loop of the start sequence. Every fresh start and every error force it back to
                // No, so the loop cannot repeat without a Yes.
                System.Windows.Forms.DialogResult intMsgOK = System.Windows.Forms.DialogResult.No;
                // i is the shared error code. Most controller and NC calls write it by out or ref,
                // and later steps test it for zero before going on.
                int i = 0;
                // k collects error codes that must not overwrite i, such as the TMRa readings and
                // the restored security mode. It is copied into i only while i is still zero, so
                // the first error wins.
                int k = 0;
                int intKeyCode = (int)localKeyEvent.KeyCode; // the key without modifiers (Mono's KeyValue keeps them)
                // Stays null until the start question builds its text, and is emptied again after
                // each decision.
                string strMeldung = null;


                // ersteKopie is set back to true on every key event, before any branch, the
                // mouse-wheel case included.
                DAT.A.ersteKopie = true;

                // A set Mausrad flag swallows exactly this one event. The flag and the pending
                // keys are cleared, and the method returns before any dispatch and before
                // AktiviereDirekteingabe.
                if (DAT.A.Mausrad)
                {
                    DAT.A.Mausrad = false;
                    myKBU.ClearKeys();
                    // This is the only early return of the dispatch; every other path reaches
                    // AktiviereDirekteingabe at the end.
                    return;
                }

                // These assignments repeat the declaration values, so the dispatch starts from
                // intA Cancel, intMsgOK No, i and k zero and the plain key code.
                intA = System.Windows.Forms.DialogResult.Cancel;
                intMsgOK = System.Windows.Forms.DialogResult.No;
                i = 0;
                k = 0;
                intKeyCode = (int)localKeyEvent.KeyCode;
                // ClearKeys runs once here, before either dispatch, so it applies to every key
                // that passes the mouse-wheel check.
                myKBU.ClearKeys();

                // A nonzero intRichtung or a set intKosyPerBefehl selects the busy dispatch. There
                // nearly every key ends in Nothalt or raises intNothalt. The else branch further
                // down holds the idle dispatch, which maps keys to actions.
                if (DAT.A.intRichtung != 0 || DAT.A.intKosyPerBefehl)
                {
                    //******************* Testmodus
                    if (DAT.A.TestFlag != 0 & DAT.A.intKosyPerBefehl)
                    {
                        // Test mode is entered when TestFlag is nonzero during command execution.
                        // While RunFlag is set, only F7 and F8 are answered; when it is clear, F5
                        // to F8 all are. TasteTestmodus gets -63 for F5 down to -66 for F8 in key
                        // order, so F7 and F8 write the same value either way. Every other key is
                        // a stop.
                        if (DAT.A.RunFlag != 0)
                        {
                            switch (localKeyEvent.KeyCode)
                            {
                                case System.Windows.Forms.Keys.F7: //F7
                                    DAT.A.TasteTestmodus = -65;
                                    break;
                                case System.Windows.Forms.Keys.F8: //F8
                                    DAT.A.TasteTestmodus = -66;
                                    break;
                                default:
                                    // With intWaitFunktKey nonzero, Nothalt is called at once.
                                    // Otherwise only the intNothalt flag is raised and nothing is
                                    // stopped from here.
                                    if (DAT.A.intWaitFunktKey != 0)
                                        Nothalt();
                                    else
                                        DAT.A.intNothalt = true;
                                    break;
                            }
                        }
                        else
                        {
                            // With RunFlag clear, all four test keys from F5 to F8 are accepted,
                            // and any other key is a stop as above.
                            switch (localKeyEvent.KeyCode)
                            {
                                case System.Windows.Forms.Keys.F5:  // F5
                                    DAT.A.TasteTestmodus = -63;
                                    break;
                                case System.Windows.Forms.Keys.F6:  // F6
                                    DAT.A.TasteTestmodus = -64;
                                    break;
                                case System.Windows.Forms.Keys.F7:  //F7
                                    DAT.A.TasteTestmodus = -65;
                                    break;
                                case System.Windows.Forms.Keys.F8:  //F8
                                    DAT.A.TasteTestmodus = -66;
                                    break;
                                default:
                                    if (DAT.A.intWaitFunktKey != 0)
                                        Nothalt();
                                    else
                                        DAT.A.intNothalt = true;
                                    break;
                            }
                        }
                    }
                    //******************* Warten auf Return
                    else if (DAT.A.intWaitReturn)
                    {
                        // While intWaitReturn is set, Return or F9 sets intNormalerStop to 1. Any
                        // other key raises intNothalt, so a stray key during the wait becomes a
                        // stop request, not a continue.
                        switch (localKeyEvent.KeyCode)
                        {
                            case System.Windows.Forms.Keys.Return:
                            case System.Windows.Forms.Keys.F9:
                                //* Fortsetzung mit Return oder F9
                                DAT.A.intNormalerStop = 1;
                                break;
                            default:
                                DAT.A.intNothalt = true;
                                break;
                        }
                    }
                    else
                    {
                        // In the plain busy state TeachFlag is cleared before the key is examined,
                        // so no key handled here can leave a teach-in mark set for a later Insert.
                        DAT.A.TeachFlag = false;
                        switch (localKeyEvent.KeyCode)
                        {
                            // The jog keys are PageUp, PageDown, the four arrows and the four
                            // numeric-pad operators. All of them hand intKeyCode to MoveKosy or
                            // MoveKosyABVW, or turn into a stop or the everything-off sequence.
                            case System.Windows.Forms.Keys.Prior:
                            case System.Windows.Forms.Keys.Next:
                            case System.Windows.Forms.Keys.Left:
                            case System.Windows.Forms.Keys.Up:
                            case System.Windows.Forms.Keys.Right:
                            case System.Windows.Forms.Keys.Down:
                            case System.Windows.Forms.Keys.Multiply:
                            case System.Windows.Forms.Keys.Add:
                            case System.Windows.Forms.Keys.Subtract:
                            case System.Windows.Forms.Keys.Divide:

                                // Shift or an active Caps Lock, with neither Alt nor Ctrl, selects
                                // axis-wise jogging; any other mix falls to coordinate-system
                                // jogging. Example: Shift+Left goes to MoveKosyABVW, while
                                // Ctrl+Shift+Left goes to the else branch because Ctrl is down.
                                if (!localKeyEvent.Alt && !localKeyEvent.Control && (localKeyEvent.Shift || System.Windows.Forms.Control.IsKeyLocked(System.Windows.Forms.Keys.Capital)))
                                {   //**** Bewegung achsenweise

                                    // Axis-wise jogging happens only with ManualOpMode 0; with any
                                    // other mode the same key runs the everything-off sequence
                                    // instead.
                                    if (DAT.A.ManualOpMode == 0)
                                    {
                                        DAT.A.TeachFlag = false;
                                        myMoveKosy.MoveKosyABVW(intKeyCode);
                                    }
                                    else
                                    {   //**** ALLES AUS
                                        // The everything-off sequence calls RelaisAlleAus and sets
                                        // RelaisWort, DoutWort and DoutWortAchsen to 255. It puts
                                        // WzV_WzAbfolgeIndexAktuell back to
                                        // WzV_WzAbfolgeIndexStart and clears Relais7Status,
                                        // DrehFlagU, DrehFlagV, both LastDrehSpeed values and
                                        // HRStufe. It then calls CAchseAus and sets both voltage
                                        // display strings to "0".
                                        RelaisAlleAus();
                                        DAT.A.RelaisWort = 255;
                                        DAT.A.DoutWort = 255;
                                        DAT.A.DoutWortAchsen = 255;
                                        DAT.A.WzV_WzAbfolgeIndexAktuell = DAT.A.WzV_WzAbfolgeIndexStart;

                                        DAT.A.Relais7Status = 0;
                                        DAT.A.DrehFlagU = false;
                                        DAT.A.LastDrehSpeedU = 0;
                                        DAT.A.DrehFlagV = false;
                                        DAT.A.LastDrehSpeedV = 0;
                                        DAT.A.HRStufe = 0;
                                        CAchseAus();
                                        DAT.A.AnzSpannung = "0";
                                        DAT.A.AnzSpannungK = "0";

                                        // HandleStepError gets 27 and i by reference. The
                                        // hand-wheel checkbox is cleared only after that call, and
                                        // only if it is checked.
                                        myOutCOM.HandleStepError(27, ref i);

                                        if (myHDSTRG.CBO_Handrad.Checked)
                                            myHDSTRG.CBO_Handrad.Checked = false;
                                    }

                                }
                                else
                                {   //**** Bewegung KOSY
                                    // Coordinate jogging depends on bit 8192 of
                                    // DAT.COMD.ControlProps. With the bit clear (commented Arc12),
                                    // it needs only that no command is running. With the bit set,
                                    // ManualOpMode must also be 0, otherwise the key becomes a
                                    // stop request. Example: bit set and ManualOpMode 1 raise
                                    // intNothalt even while intKosyPerBefehl is false.
                                    if ((DAT.COMD.ControlProps & 8192u) == 0)
                                    {   //*** Arc12
                                        if (!DAT.A.intKosyPerBefehl)
                                        {
                                            DAT.A.TeachFlag = false;
                                            // TeachFlag was already cleared above this switch;
                                            // clearing it again before MoveKosy keeps the jog
                                            // branches alike in both dispatches.
                                            myMoveKosy.MoveKosy(intKeyCode);
                                        }
                                        else
                                            DAT.A.intNothalt = true;
                                    }
                                    else
                                    {
                                        if (DAT.A.ManualOpMode == 0)
                                        {
                                            if (!DAT.A.intKosyPerBefehl)
                                            {
                                                DAT.A.TeachFlag = false;
                                                myMoveKosy.MoveKosy(intKeyCode);
                                            }
                                            else
                                                DAT.A.intNothalt = true;
                                        }
                                        else
                                        {
                                            DAT.A.intNothalt = true;
                                        }
                                    }
                                }

                                break;

                            // Insert while busy stands in for the teach-in Return only when
                            // DrehFlagU is set, intHandBetrieb is 0 and no command runs. Without
                            // DrehFlagU it is a stop, like the default key.
                            case System.Windows.Forms.Keys.Insert:
                                if (DAT.A.DrehFlagU)
                                {   //****** Teachin Drehantrieb,  Return-Taste emulieren
                                    if (DAT.A.intHandBetrieb == 0)
                                    {
                                        if (!DAT.A.intKosyPerBefehl)
                                            TeachIn();
                                    }
                                }
                                else
                                {   //***** Not-Halt Relais 9
                                    if (!DAT.A.intKosyPerBefehl)
                                    {
                                        if (!DAT.A.intNothaltTemp)
                                        {
                                            // intNothaltTemp is raised around the direct Nothalt
                                            // call. A nested entry into this method while Nothalt
                                            // runs then finds it set and does not call Nothalt a
                                            // second time.
                                            DAT.A.intNothaltTemp = true;
                                            Nothalt();
                                            DAT.A.intNothaltTemp = false;
                                        }
                                    }
                                    else
                                        DAT.A.intNothalt = true;
                                }

                                break;

                            case System.Windows.Forms.Keys.Escape:
                                // Escape while busy only sets ProgrammAbbrechen; unlike every
                                // other unlisted key it calls neither Nothalt nor sets intNothalt.
                                DAT.A.ProgrammAbbrechen = true;
                                break;

                            default:
                                i = i; //************** wegen Compiler
                                // Every other key while busy is a stop. With no command running,
                                // Nothalt is called directly under the intNothaltTemp guard;
                                // during a command, only the intNothalt flag is raised.
                                if (!DAT.A.intKosyPerBefehl)
                                {
                                    if (!DAT.A.intNothaltTemp)
                                    {
                                        DAT.A.intNothaltTemp = true;
                                        Nothalt();
                                        DAT.A.intNothaltTemp = false;
                                    }
                                }
                                else
                                    DAT.A.intNothalt = true;
                                break;
                        }
                    }
                }
                else
                {
                    // Idle dispatch. intKosyPerBefehl is false on entry here, because the outer
                    // test failed, so the jog branches below move without checking it.
                    switch (localKeyEvent.KeyCode)
                    {
                        case System.Windows.Forms.Keys.Prior:
                        case System.Windows.Forms.Keys.Next:
                        case System.Windows.Forms.Keys.Left:
                        case System.Windows.Forms.Keys.Up:
                        case System.Windows.Forms.Keys.Right:
                        case System.Windows.Forms.Keys.Down:
                        case System.Windows.Forms.Keys.Multiply:
                        case System.Windows.Forms.Keys.Add:
                        case System.Windows.Forms.Keys.Subtract:
                        case System.Windows.Forms.Keys.Divide:

                            // The same axis-wise test as in the busy dispatch: Shift or Caps Lock,
                            // with neither Alt nor Ctrl.
                            if (!localKeyEvent.Alt && !localKeyEvent.Control && (localKeyEvent.Shift || System.Windows.Forms.Control.IsKeyLocked(System.Windows.Forms.Keys.Capital)))
                            {   //**** Bewegung achsenweise

                                if (DAT.A.ManualOpMode == 0)
                                {
                                    DAT.A.TeachFlag = false;
                                    myMoveKosy.MoveKosyABVW(intKeyCode);
                                }
                                else
                                {   //**** ALLES AUS
                                    // The same everything-off sequence as in the busy dispatch,
                                    // run when axis-wise jogging is asked for with ManualOpMode
                                    // nonzero; it also clears the hand-wheel checkbox.
                                    RelaisAlleAus();
                                    DAT.A.RelaisWort = 255;
                                    DAT.A.DoutWort = 255;
                                    DAT.A.DoutWortAchsen = 255;
                                    DAT.A.WzV_WzAbfolgeIndexAktuell = DAT.A.WzV_WzAbfolgeIndexStart;

                                    DAT.A.Relais7Status = 0;
                                    DAT.A.DrehFlagU = false;
                                    DAT.A.LastDrehSpeedU = 0;
                                    DAT.A.DrehFlagV = false;
                                    DAT.A.LastDrehSpeedV = 0;
                                    DAT.A.HRStufe = 0;
                                    CAchseAus();
                                    DAT.A.AnzSpannung = "0";
                                    DAT.A.AnzSpannungK = "0";

                                    myOutCOM.HandleStepError(27, ref i);

                                    if (myHDSTRG.CBO_Handrad.Checked)
                                        myHDSTRG.CBO_Handrad.Checked = false;
                                }

                            }
                            else
                            {   //**** Bewegung KOSY
                                // Coordinate jogging with bit 8192 of ControlProps clear always
                                // moves. With the bit set it moves only in ManualOpMode 0;
                                // otherwise it runs the everything-off sequence, where the busy
                                // dispatch only raises intNothalt.
                                if ((DAT.COMD.ControlProps & 8192u) == 0)
                                {   //******** Arc12
                                    DAT.A.TeachFlag = false;
                                    myMoveKosy.MoveKosy(intKeyCode);
                                }
                                else
                                {
                                    if (DAT.A.ManualOpMode == 0)
                                    {
                                        DAT.A.TeachFlag = false;
                                        myMoveKosy.MoveKosy(intKeyCode);
                                    }
                                    else
                                    {   //**** ALLES AUS
                                        // This copy of the everything-off sequence ends with
                                        // HandleStepError and does not touch CBO_Handrad.
                                        RelaisAlleAus();
                                        DAT.A.RelaisWort = 255;
                                        DAT.A.DoutWort = 255;
                                        DAT.A.DoutWortAchsen = 255;
                                        DAT.A.WzV_WzAbfolgeIndexAktuell = DAT.A.WzV_WzAbfolgeIndexStart;

                                        DAT.A.Relais7Status = 0;
                                        DAT.A.DrehFlagU = false;
                                        DAT.A.LastDrehSpeedU = 0;
                                        DAT.A.DrehFlagV = false;
                                        DAT.A.LastDrehSpeedV = 0;
                                        DAT.A.HRStufe = 0;
                                        CAchseAus();
                                        DAT.A.AnzSpannung = "0";
                                        DAT.A.AnzSpannungK = "0";

                                        myOutCOM.HandleStepError(27, ref i);
                                    }
                                }
                            }

                            break;

                        case System.Windows.Forms.Keys.Insert:
                            // Insert hands the last sent block to the teach-in, but only with
                            // intHandBetrieb 0 and no command running. When TeachFlag is false,
                            // TeachIn runs first, as the comment inside says. OnHSF_TeachIn then
                            // receives DAT.A.Teach, and WzV_WzAbfolgeListeFuellen rebuilds its
                            // list from NC_Daten blocks 1 to NC_Daten_Zaehler.
                            if (DAT.A.intHandBetrieb == 0)
                            {
                                if (!DAT.A.intKosyPerBefehl)
                                {
                                    if (!DAT.A.TeachFlag)
                                    {
                                        //* wenn letzter Befehl nicht TeachIn, dann zuerst Zwischenspeicherung der letzten NC-Daten
                                        TeachIn();
                                    }
                                    OnHSF_TeachIn(DAT.A.Teach);
                                    // Synchronisation der vollstaendigen Listen
                                    myNcDI.WzV_WzAbfolgeListeFuellen(DAT.A.NC_Daten, 1, DAT.A.NC_Daten_Zaehler, ref i);
                                    // Refresh repaints the control window after the lists were
                                    // rebuilt.
                                    myHDSTRG.Refresh();
                                }
                            }
                            // ShowCurrentValues(8) runs on every Insert, even when nothing was
                            // taught because intHandBetrieb was nonzero.
                            ShowCurrentValues(8);
                            break;


                        // Home sends G76, chosen by bit 32 of ControlProps (commented Kein Ultra).
                        // With the bit clear, the block runs between ShowCurrentValues(257) and
                        // ShowCurrentValues(2049), written as 256 + 1 and 2048 + 1, and the feed
                        // display is reset.
                        case System.Windows.Forms.Keys.Home: // Nullpunkt gesamt
                            if ((DAT.COMD.ControlProps & 32u) == 0) //Kein Ultra
                            {   //bei Arc12 und NetCnc bewegen auch, wenn nicht STOPP
                                DAT.A.TeachFlag = true;
                                DAT.A.Teach = "G76";
                                ShowCurrentValues(256 + 1);
                                frmMaster.myNcDI.NcSatzAusfuehren(DAT.A.Teach, ref i);
                                ShowCurrentValues(2048 + 1);
                                ShowVorschub(0);
                            }
                            else //*** Ultracut  ***
                            {   //bei Ultra nicht bewegen, bei STOPP
                                // With bit 32 set, Home without modifiers sends G76 between
                                // MeldungAn(1) and MeldungAus. It then refreshes the coordinate
                                // display and moves focus to the direct input box. Home with any
                                // modifier sends M99 instead and clears TeachFlag.
                                if (localKeyEvent.Modifiers == System.Windows.Forms.Keys.None)
                                {
                                    DAT.A.TeachFlag = true;
                                    DAT.A.Teach = "G76";
                                    MeldungAn(1);
                                    frmMaster.myNcDI.NcSatzAusfuehren(DAT.A.Teach, ref i);
                                    MeldungAus();
                                    myHDSTRG.SetzeKoordinatenanzeige();
                                    ShowVorschub(0);
                                    // Focus goes back to COB_Direkteingabe, so the next typed text
                                    // lands in the direct input box.
                                    myHDSTRG.COB_Direkteingabe.Focus();
                                }
                                else
                                {
                                    DAT.A.TeachFlag = false;
                                    DAT.A.Teach = "M99";
                                    frmMaster.myNcDI.NcSatzAusfuehren(DAT.A.Teach, ref i);
                                    ShowVorschub(0);
                                }
                            }

                            break;

                        case System.Windows.Forms.Keys.End:
                            // Ctrl+End sends G54 and then saves the private INI file. End alone
                            // sends G74 with MeldungAn(1) and MeldungAus around it, then resets
                            // the feed display.
                            if (localKeyEvent.Control)
                            {   //**** wie X-ENTF
                                DAT.A.TeachFlag = true;
                                DAT.A.Teach = "G54";
                                frmMaster.myNcDI.NcSatzAusfuehren(DAT.A.Teach, ref i);
                                MISC.FileImportExport.SavePrivateIniFile();
                            }
                            else
                            {
                                DAT.A.TeachFlag = true;
                                DAT.A.Teach = "G74";
                                MeldungAn(1);
                                frmMaster.myNcDI.NcSatzAusfuehren(DAT.A.Teach, ref i);
                                MeldungAus();
                                ShowVorschub(0);
                            }
                            break;

                        // X, Y and Z share one modifier table. Alt+Shift sends G76 with the axis
                        // at 0, and Alt+Ctrl sends L77 with the bare axis letter. Ctrl+Shift sends
                        // G00 to 0, and Ctrl alone sends G1054 with the axis at 0 and saves the
                        // INI file. Every other mix sets SuchModus to -1 and clears TeachFlag. For
                        // X only, Alt+Shift+Ctrl hits an empty branch and does nothing.
                        case System.Windows.Forms.Keys.X:
                            if (localKeyEvent.Alt && localKeyEvent.Shift && !localKeyEvent.Control)
                            {
                                DAT.A.TeachFlag = true;
                                // Each of these block branches sets TeachFlag, so a following
                                // Insert passes this block to OnHSF_TeachIn without calling
                                // TeachIn first.
                                DAT.A.Teach = "G76 X0";
                                frmMaster.myNcDI.NcSatzAusfuehren(DAT.A.Teach, ref i);
                                ShowVorschub(0);
                            }
                            else if (localKeyEvent.Alt && !localKeyEvent.Shift && localKeyEvent.Control)
                            {
                                DAT.A.TeachFlag = true;
                                DAT.A.Teach = "L77 X";
                                frmMaster.myNcDI.NcSatzAusfuehren(DAT.A.Teach, ref i);
                                ShowVorschub(0);
                            }
                            else if (!localKeyEvent.Alt && localKeyEvent.Shift && localKeyEvent.Control)
                            {
                                DAT.A.TeachFlag = true;
                                DAT.A.Teach = "G00 X0";
                                frmMaster.myNcDI.NcSatzAusfuehren(DAT.A.Teach, ref i);
                                ShowVorschub(0);
                            }
                            else if (localKeyEvent.Alt && localKeyEvent.Shift && localKeyEvent.Control)
                            {
                            }
                            else if (!localKeyEvent.Alt && !localKeyEvent.Shift && localKeyEvent.Control)
                            {
                                DAT.A.TeachFlag = true;
                                // G1054 with a zero axis value is followed by SavePrivateIniFile,
                                // as for every Ctrl-letter G1054 in this switch.
                                DAT.A.Teach = "G1054 X0";
                                frmMaster.myNcDI.NcSatzAusfuehren(DAT.A.Teach, ref i);
                                MISC.FileImportExport.SavePrivateIniFile();
                            }
                            else
                            {
                                // A bare X, or a mix not listed, sends nothing and only sets
                                // SuchModus to -1.
                                DAT.A.SuchModus = -1;
                                DAT.A.TeachFlag = false;
                            }
                            break;

                        case System.Windows.Forms.Keys.Y:
                            // Y follows X with Y in the blocks. Alt+Ctrl+Shift has no branch of
                            // its own here, so it reaches the last branch and sets SuchModus to
                            // -1. Example: Ctrl+Shift+Y sends "G00 Y0".
                            if (localKeyEvent.Alt && localKeyEvent.Shift && !localKeyEvent.Control)
                            {
                                DAT.A.TeachFlag = true;
                                DAT.A.Teach = "G76 Y0";
                                frmMaster.myNcDI.NcSatzAusfuehren(DAT.A.Teach, ref i);
                                ShowVorschub(0);
                            }
                            else if (localKeyEvent.Alt && !localKeyEvent.Shift && localKeyEvent.Control)
                            {
                                DAT.A.TeachFlag = true;
                                DAT.A.Teach = "L77 Y";
                                frmMaster.myNcDI.NcSatzAusfuehren(DAT.A.Teach, ref i);
                                ShowVorschub(0);
                            }
                            else if (!localKeyEvent.Alt && localKeyEvent.Shift && localKeyEvent.Control)
                            {
                                DAT.A.TeachFlag = true;
                                DAT.A.Teach = "G00 Y0";
                                frmMaster.myNcDI.NcSatzAusfuehren(DAT.A.Teach, ref i);
                                ShowVorschub(0);
                            }
                            else if (!localKeyEvent.Alt && !localKeyEvent.Shift && localKeyEvent.Control)
                            {
                                DAT.A.TeachFlag = true;
                                DAT.A.Teach = "G1054 Y0";
                                frmMaster.myNcDI.NcSatzAusfuehren(DAT.A.Teach, ref i);
                                MISC.FileImportExport.SavePrivateIniFile();
                            }
                            else
                            {
                                DAT.A.SuchModus = -1;
                                DAT.A.TeachFlag = false;
                            }
                            break;

                        case System.Windows.Forms.Keys.Z:
                            // Z follows Y exactly, with Z in the blocks; Alt+Ctrl+Shift+Z likewise
                            // ends in SuchModus -1.
                            if (localKeyEvent.Alt && localKeyEvent.Shift && !localKeyEvent.Control)
                            {
                                DAT.A.TeachFlag = true;
                                DAT.A.Teach = "G76 Z0";
                                frmMaster.myNcDI.NcSatzAusfuehren(DAT.A.Teach, ref i);
                                ShowVorschub(0);
                            }
                            else if (localKeyEvent.Alt && !localKeyEvent.Shift && localKeyEvent.Control)
                            {
                                DAT.A.TeachFlag = true;
                                DAT.A.Teach = "L77 Z";
                                frmMaster.myNcDI.NcSatzAusfuehren(DAT.A.Teach, ref i);
                                ShowVorschub(0);
                            }
                            else if (!localKeyEvent.Alt && localKeyEvent.Shift && localKeyEvent.Control)
                            {
                                DAT.A.TeachFlag = true;
                                DAT.A.Teach = "G00 Z0";
                                frmMaster.myNcDI.NcSatzAusfuehren(DAT.A.Teach, ref i);
                                ShowVorschub(0);
                            }
                            else if (!localKeyEvent.Alt && !localKeyEvent.Shift && localKeyEvent.Control)
                            {
                                DAT.A.TeachFlag = true;
                                DAT.A.Teach = "G1054 Z0";
                                frmMaster.myNcDI.NcSatzAusfuehren(DAT.A.Teach, ref i);
                                MISC.FileImportExport.SavePrivateIniFile();
                            }
                            else
                            {
                                DAT.A.SuchModus = -1;
                                DAT.A.TeachFlag = false;
                            }
                            break;

                        case System.Windows.Forms.Keys.U:
                            // Ctrl+U alone sends G1054 U0 and saves the INI file, but clears
                            // TeachFlag where X, Y and Z set it. Ctrl+Shift+U, with Alt up or
                            // down, lets CodeUType write i. Only when that gives 0 and
                            // UAxisAntriebsmotor is 0 does the modal frmHPUServiceBremse dialog
                            // open. Every other mix sets SuchModus to 1.
                            if (!localKeyEvent.Alt && !localKeyEvent.Shift && localKeyEvent.Control)
                            {
                                DAT.A.TeachFlag = false;
                                DAT.A.Teach = "G1054 U0";
                                frmMaster.myNcDI.NcSatzAusfuehren(DAT.A.Teach, ref i);
                                MISC.FileImportExport.SavePrivateIniFile();
                            }
                            else if (localKeyEvent.Shift && localKeyEvent.Control)
                            {   //***** SHIFT CTRL U
                                myOutCOM.CodeUType(out i);
                                if ((i == 0 && DAT.A.UAxisAntriebsmotor == 0))
                                {
                                    //Bremsenswitch installiert
                                    frmHPUServiceBremse FRM_U_Bremsen = new frmHPUServiceBremse();
                                    // ShowDialog blocks this dispatch until the dialog closes, so
                                    // AktiviereDirekteingabe runs only afterwards.
                                    FRM_U_Bremsen.ShowDialog();
                                }
                            }
                            else
                            {
                                DAT.A.SuchModus = 1;
                                DAT.A.TeachFlag = false;
                            }
                            break;

                        case System.Windows.Forms.Keys.Delete:
                            // Delete sends G77 with TeachFlag set and resets the feed display,
                            // whatever modifiers are held.
                            DAT.A.TeachFlag = true;
                            DAT.A.Teach = "G77";
                            frmMaster.myNcDI.NcSatzAusfuehren(DAT.A.Teach, ref i);
                            ShowVorschub(0);
                            break;

                        case System.Windows.Forms.Keys.Tab:
                            // Tab and the question-mark key are listed only so that they stay out
                            // of the default branch. That branch would switch everything off for
                            // an unmodified key; the Tab branch itself is empty.
                            if (!localKeyEvent.Alt && !localKeyEvent.Shift && !localKeyEvent.Control)
                            {
                            }
                            break;
                        case System.Windows.Forms.Keys.OemQuestion:
                            break;

                        // F1 to F7 toggle outputs by key number. intKeyCode - 112 turns F1 into
                        // index 0, because Keys.F1 is 112, and adding 1 gives the output number in
                        // the block. Ctrl selects RelaisF with M10 and Shift selects DoutRelais
                        // with M11. A set element sends suffix ".0", a clear one ".1". Example:
                        // Ctrl+F3 with RelaisF[2] true sends "M10 O3.0", and with it false "M10
                        // O3.1".
                        case System.Windows.Forms.Keys.F1:
                        case System.Windows.Forms.Keys.F2:
                        case System.Windows.Forms.Keys.F3:
                        case System.Windows.Forms.Keys.F4:
                        case System.Windows.Forms.Keys.F5:
                        case System.Windows.Forms.Keys.F6:
                        case System.Windows.Forms.Keys.F7:
                            if (localKeyEvent.Control && !localKeyEvent.Shift && !localKeyEvent.Alt)
                            {
                                if (DAT.A.RelaisF[(intKeyCode - 112)])
                                {   //** zuschalten, war an
                                    DAT.A.TeachFlag = true;
                                    DAT.A.Teach = "M10 O" + (Convert.ToString(intKeyCode - 112 + 1)).Trim() + ".0";
                                    frmMaster.myNcDI.NcSatzAusfuehren(DAT.A.Teach, ref i);
                                }
                                else
                                {   //wegschalten,war aus
                                    DAT.A.TeachFlag = true;
                                    DAT.A.Teach = "M10 O" + (Convert.ToString(intKeyCode - 112 + 1)).Trim() + ".1";
                                    frmMaster.myNcDI.NcSatzAusfuehren(DAT.A.Teach, ref i);
                                }
                                // After the toggle, the relay display is redrawn from the state as
                                // it stands after NcSatzAusfuehren.
                                myHDSTRG.SetzeRelaisAnzeige();
                            }
                            else if (!localKeyEvent.Control && localKeyEvent.Shift && !localKeyEvent.Alt)
                            {
                                if (DAT.A.DoutRelais[intKeyCode - 112])
                                {   //** zuschalten, war an
                                    DAT.A.TeachFlag = true;
                                    DAT.A.Teach = "M11 O" + (Convert.ToString(intKeyCode - 112 + 1)).Trim() + ".0";
                                    frmMaster.myNcDI.NcSatzAusfuehren(DAT.A.Teach, ref i);
                                }
                                else
                                {   //wegschalten,war aus
                                    DAT.A.TeachFlag = true;
                                    DAT.A.Teach = "M11 O" + (Convert.ToString(intKeyCode - 112 + 1)).Trim() + ".1";
                                    frmMaster.myNcDI.NcSatzAusfuehren(DAT.A.Teach, ref i);
                                }
                                myHDSTRG.SetzeDoutAnzeige();
                            }
                            else if (!localKeyEvent.Control && !localKeyEvent.Shift && localKeyEvent.Alt)
                            {
                                // Alt alone reads DoutAchse one element higher, at intKeyCode -
                                // 112 + 1, and sends M12. So Alt+F1 reads element 1 and names
                                // output 1, and block number and index match here, unlike RelaisF
                                // and DoutRelais.
                                if (DAT.A.DoutAchse[intKeyCode - 112 + 1]) //DoutAchse Achsen (0) ist immer OFF
                                {   //** zuschalten, war an
                                    DAT.A.TeachFlag = true;
                                    DAT.A.Teach = "M12 O" + (Convert.ToString(intKeyCode - 112 + 1)).Trim() + ".0";
                                    frmMaster.myNcDI.NcSatzAusfuehren(DAT.A.Teach, ref i);
                                }
                                else
                                {   //wegschalten,war aus
                                    DAT.A.TeachFlag = true;
                                    DAT.A.Teach = "M12 O" + (Convert.ToString(intKeyCode - 112 + 1)).Trim() + ".1";
                                    frmMaster.myNcDI.NcSatzAusfuehren(DAT.A.Teach, ref i);
                                }
                                myHDSTRG.SetzeDoutAnzeige();
                            }
                            // This is a separate test from the toggles above. Ctrl+Shift picks the
                            // manual step mode: F1 gives 4 down to F5 giving 0, and F6 and F7 do
                            // nothing. Each toggle branch needs exactly one modifier, so a
                            // Ctrl+Shift press never also toggles an output.
                            if (localKeyEvent.Control && localKeyEvent.Shift && !localKeyEvent.Alt)
                            {
                                if (localKeyEvent.KeyCode == Keys.F1) myHDSTRG.SetzeManualStepMode(4);
                                else if (localKeyEvent.KeyCode == Keys.F2) myHDSTRG.SetzeManualStepMode(3);
                                else if (localKeyEvent.KeyCode == Keys.F3) myHDSTRG.SetzeManualStepMode(2);
                                else if (localKeyEvent.KeyCode == Keys.F4) myHDSTRG.SetzeManualStepMode(1);
                                else if (localKeyEvent.KeyCode == Keys.F5) myHDSTRG.SetzeManualStepMode(0);
                            }

                            break;

                        case System.Windows.Forms.Keys.F8:
                            // Ctrl+F8 toggles the eighth relay the same way as F1 to F7:
                            // RelaisF[7] is read and an M10 O8 block is sent. Other modifiers do
                            // not reach that toggle.
                            if (localKeyEvent.Control && !localKeyEvent.Alt && !localKeyEvent.Shift)
                            {   //Ein-Ausschalten von Relais und Dauer anzeige
                                if (DAT.A.RelaisF[(intKeyCode - 112)])
                                {   //** zuschalten, war an
                                    DAT.A.TeachFlag = true;
                                    DAT.A.Teach = "M10 O" + (Convert.ToString(intKeyCode - 112 + 1)).Trim() + ".0";
                                    frmMaster.myNcDI.NcSatzAusfuehren(DAT.A.Teach, ref i);
                                }
                                else
                                {   //wegschalten,war aus
                                    DAT.A.TeachFlag = true;
                                    DAT.A.Teach = "M10 O" + (Convert.ToString(intKeyCode - 112 + 1)).Trim() + ".1";
                                    frmMaster.myNcDI.NcSatzAusfuehren(DAT.A.Teach, ref i);
                                }
                                myHDSTRG.SetzeRelaisAnzeige();
                            }
                            else if (!localKeyEvent.Control && !localKeyEvent.Alt && !localKeyEvent.Shift)
                            {   //Manual Step Ein-Aus
                                // F8 without modifiers sends M1000 with TeachFlag cleared. If the
                                // hand-wheel checkbox is checked, it is switched off first: icon
                                // set, ManualOpMode 0, HandleStepError(27) and checkbox cleared,
                                // all before the block is sent.
                                DAT.A.TeachFlag = false;
                                DAT.A.Teach = "M1000"; //***** Manualstep off
                                if (myHDSTRG.CBO_Handrad.Checked)
                                {
                                    myHDSTRG.CBO_Handrad.Image = ResNccad.Allgemein.GetImageHandsteuerung(1);
                                    DAT.A.ManualOpMode = 0;
                                    myOutCOM.HandleStepError(27, ref i);
                                    myHDSTRG.CBO_Handrad.Checked = false;
                                }
                                frmMaster.myNcDI.NcSatzAusfuehren(DAT.A.Teach, ref i);
                            }
                            else if (!localKeyEvent.Control && !localKeyEvent.Alt && localKeyEvent.Shift)
                            {   //Programmtest
                                // Shift+F8 only clears TeachFlag.
                                DAT.A.TeachFlag = false;
                            }
                            else if (localKeyEvent.Control && !localKeyEvent.Alt && localKeyEvent.Shift)
                            {   //* CTRL und SHIFT
                                // Ctrl+Shift+F8 zeroes intKeyCode and clears TeachFlag.
                                intKeyCode = 0;
                                DAT.A.TeachFlag = false;

                                // Sonderlocher
                                if (DAT.A.WegmessJaNein)
                                {
                                    if (!DAT.A.intKosyPerBefehl)
                                    {
                                        if (i == 0)
                                        {
                                        }
                                    }
                                }
                            }
                            else if (!localKeyEvent.Control && localKeyEvent.Alt && localKeyEvent.Shift)
                            {   //* Alt und SHIFT
                                intKeyCode = 0;
                                DAT.A.TeachFlag = false;

                                // Sonderlocher
                                if (DAT.A.WegmessJaNein)
                                {
                                    // With WegmessJaNein set, Alt+Shift+F8 sends command 78 with
                                    // 22 and 1000 through SendBef. It then waits for code 6 and,
                                    // if that returned no error, for code 5; each step runs only
                                    // while i is still zero.
                                    myOutCOM.SendBef(78, 22, out i, 1000);
                                    if (i == 0)
                                    {
                                        myOutCOM.WaitCode(6, out i);
                                        if (i == 0)
                                        {
                                            myOutCOM.WaitCode(5, out i);
                                            if (!DAT.A.intKosyPerBefehl)
                                            {
                                                if (i == 0)
                                                {
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                            break;

                        case System.Windows.Forms.Keys.F10:

                            // The cursor clip is released before any F10 dialog can appear, and
                            // ClipMouse re-applies it at the end whichever branch ran. The
                            // frmAbtastArt window needs DevFlagAbtasten, DevFlagAbtastenRechteck,
                            // IndexBAE 9 and CheckAbtasterConnected returning true.
                            myHDSTRG.ClipCursorClear();
                            if (DAT.A.DevFlagAbtasten
                            & DAT.A.DevFlagAbtastenRechteck)
                            {
                                // Es kann verwendet werden, um den Abtastrahmen einzulernen
                                if (DAT.A.IndexBAE == 9)
                                {
                                    if (myOutCOM.CheckAbtasterConnected(out i))
                                    {
                                        frmAbtastArt frmAbt = new frmAbtastArt();
                                        frmAbt.TopMost = true;
                                        // Show is not modal, so this dispatch goes on at once. The
                                        // window is kept on top, and myHandSteuerung is disabled
                                        // while it is open.
                                        frmAbt.Show();
                                        myHDSTRG.ClipCursorClear();
                                        // Bit 0 of CustSet.DevFlag is set here; the other bits of
                                        // DevFlag keep their values because of the OR.
                                        DAT.A.CustSet.DevFlag |= 1; //'los gehts
                                        frmMaster.myHandSteuerung.Enabled = false;
                                    }
                                    else
                                    {
                                        //'Kein Abtaster vorhanden
                                        System.Windows.Forms.MessageBox.Show("Es wurde kein Abtaster gefunden!\r\n" + "Vorgang wird abgebrochen.", "Kein Abtaster gefunden", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                                    }
                                }
                                else
                                {
                                    //'Falsche BAE-Auswahl
                                    System.Windows.Forms.MessageBox.Show("Das Abtasten ist nur möglich,\r\n" + "wenn die aktive Bearbeitungseinheit korrekt ausgewählt ist (Abtaster)!\r\n\r\n" + "Prüfen Sie die Auswahl der BAE im BAE-Parameterfenster.", "Unzulässige BAE-Auswahl", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                                }
                            }

                            myHDSTRG.ClipMouse();

                            break;

                        case System.Windows.Forms.Keys.F11:
                            // F11 works only with bits 16384 and 2 of ControlProps both set and
                            // with CheckRegeln and TMRaAngeschlossen. A reading counts as valid
                            // only within 0 to 1023. A failed teach stores -1, which the range
                            // tests of the Alt and plain branches then treat as not taught.
                            if ((DAT.COMD.ControlProps & 16384u) != 0)
                            {
                                if ((DAT.COMD.ControlProps & 2u) != 0)
                                {
                                    if (DAT.A.CheckRegeln && DAT.A.TMRaAngeschlossen)
                                    {
                                        int intTMRaTest = -1;
                                        // Ctrl+Alt+F11 teaches the reference. The reading goes
                                        // into TMRaIst and TMRaReferenz, the current X and Y into
                                        // TMRaAntastX and TMRaAntastY, and the current Z into
                                        // TMRaReferenzZ. Example: a reading of 512 at X 10, Y 20,
                                        // Z 5 stores TMRaReferenz 512, TMRaAntastX 10, TMRaAntastY
                                        // 20 and TMRaReferenzZ 5.
                                        if (localKeyEvent.Control && localKeyEvent.Alt)
                                        {
                                            intTMRaTest = myOutCOM.GetTMRaValue(ref k);
                                            if (i == 0 && intTMRaTest >= 0 && intTMRaTest <= 1023)
                                            {
                                                DAT.A.TMRaIst = DAT.A.TMRaReferenz = intTMRaTest;
                                                DAT.A.TMRaAntastX = DAT.A.PosIstX;
                                                DAT.A.TMRaAntastY = DAT.A.PosIstY;
                                                DAT.A.TMRaReferenzZ = DAT.A.PosIstZ;
                                                MessageBox.Show("TMRa-Referenzwert eingelernt!\r\n" + DAT.A.TMRaReferenz.ToString(), "TMRanalog",
                                                            MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                                            }
                                            else
                                            {
                                                // A rejected reading sets both TMRaIst and
                                                // TMRaReferenz to -1, so the message shows -1 and
                                                // later Alt or plain F11 presses report the
                                                // reference as not taught.
                                                DAT.A.TMRaIst = DAT.A.TMRaReferenz = -1;
                                                MessageBox.Show("Fehler beim Einlernen TMRa-Referenzwert!\r\n" + DAT.A.TMRaReferenz.ToString(), "TMRanalog",
                                                            MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                                            }
                                        }
                                        else if (localKeyEvent.Control)
                                        {
                                            // Ctrl+F11 alone teaches the touch value. The reading
                                            // goes into TMRaIst and TMRaAntast, and the current Z
                                            // into TMRaAntastZ; the X and Y touch coordinates are
                                            // left as the reference teach stored them.
                                            intTMRaTest = myOutCOM.GetTMRaValue(ref k);
                                            if (i == 0 && intTMRaTest >= 0 && intTMRaTest <= 1023)
                                            {
                                                DAT.A.TMRaIst = DAT.A.TMRaAntast = intTMRaTest;
                                                DAT.A.TMRaAntastZ = DAT.A.PosIstZ;
                                                MessageBox.Show("TMRa-Antastwert eingelernt!\r\nTMRa-Antastwert = " + DAT.A.TMRaAntast.ToString(), "TMRanalog",
                                                            MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                                            }
                                            else
                                            {
                                                DAT.A.TMRaIst = DAT.A.TMRaAntast = -1;
                                                MessageBox.Show("Fehler beim Einlernen TMRa-Antastwert!\r\nTMRa-Antastwert = " + DAT.A.TMRaAntast.ToString(), "TMRanalog",
                                                            MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                                            }
                                        }
                                        else if (localKeyEvent.Alt)
                                        {
                                            // Alt+F11, like plain F11 below it, first needs a
                                            // taught reference within 0 to 1023. It then calls
                                            // TMRaAntastPunktAnfahren, with true for Alt and false
                                            // without, and reads the value with its status in k.
                                            // Success stores only TMRaIst. A nonzero k discards
                                            // the reference by setting it and TMRaIst to -1.
                                            if (DAT.A.TMRaReferenz >= 0 && DAT.A.TMRaReferenz <= 1023)
                                            {
                                                // Keys are cleared right before the move routine is
                                                // called, as for the other key-triggered moves in
                                                // this method.
                                                myKBU.ClearKeys();
                                                TMRaAntastPunktAnfahren(true);
                                                intTMRaTest = myOutCOM.GetTMRaValue(ref k);
                                                if (k == 0)
                                                {
                                                    DAT.A.TMRaIst = intTMRaTest;
                                                    MessageBox.Show("TMRa-Referenz angefahren!\r\nTMRa-Referenz:" + DAT.A.TMRaReferenz + "\r\nTMRa-Ist:" + DAT.A.TMRaIst.ToString(), "TMRanalog",
                                                                MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                                                }
                                                else
                                                {
                                                    DAT.A.TMRaIst = DAT.A.TMRaReferenz = -1;
                                                    MessageBox.Show("Fehler beim Anfahren TMRa-Referenzwert!\r\n" + DAT.A.TMRaReferenz.ToString(), "TMRanalog",
                                                                MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                                                }
                                            }
                                            else
                                            {
                                                MessageBox.Show("TMRa-Referenzwert noch nicht eingelernt!", "TMRanalog",
                                            MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                                            }
                                        }
                                        else
                                        {
                                            // Plain F11 repeats the Alt branch with
                                            // TMRaAntastPunktAnfahren(false), including the range
                                            // test and the discarding of the reference on error.
                                            if (DAT.A.TMRaReferenz >= 0 && DAT.A.TMRaReferenz <= 1023)
                                            {
                                                myKBU.ClearKeys();
                                                TMRaAntastPunktAnfahren(false);
                                                intTMRaTest = myOutCOM.GetTMRaValue(ref k);
                                                if (k == 0)
                                                {
                                                    DAT.A.TMRaIst = intTMRaTest;
                                                    MessageBox.Show("TMRa-Referenz angefahren!\r\nTMRa-Referenz:" + DAT.A.TMRaReferenz + "\r\nTMRa-Ist:" + DAT.A.TMRaIst.ToString(), "TMRanalog",
                                                                MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                                                }
                                                else
                                                {
                                                    DAT.A.TMRaIst = DAT.A.TMRaReferenz = -1;
                                                    MessageBox.Show("Fehler beim Anfahren TMRa-Referenzwert!\r\n" + DAT.A.TMRaReferenz.ToString(), "TMRanalog",
                                                                MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                                                }
                                            }
                                            else
                                            {
                                                MessageBox.Show("TMRa-Referenzwert noch nicht eingelernt!", "TMRanalog",
                                            MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                                            }
                                        }
                                    }
                                }
                            }
                            break;
                        case System.Windows.Forms.Keys.F12:
                            // F12 has two layouts, chosen by DevFlagWzLProzedur. With it set,
                            // CheckWZL or CheckWzWechsel enables both keys. Ctrl stores the
                            // current position as WLRefX, WLRefY and WLRefZ, zeroes WLAbsZAlt and
                            // sets NoToolMeasured. The plain key runs WerkZeugLaengeMessen when
                            // CheckWzWechsel is set, and WZLAnfahren otherwise.
                            if (DAT.A.DevFlagWzLProzedur)
                            {
                                if (localKeyEvent.Control)
                                {   //* CTRL
                                    if (DAT.A.CheckWZL || DAT.A.CheckWzWechsel)
                                    {   //Position setzen Werkzeuglängenmessungspunkt
                                        DAT.A.WLRefX = DAT.A.PosIstX;
                                        DAT.A.WLRefY = DAT.A.PosIstY;
                                        DAT.A.WLRefZ = DAT.A.PosIstZ;

                                        DAT.A.WLAbsZAlt = 0;
                                        DAT.A.NoToolMeasured = true;
                                    }
                                    else
                                    {
                                        MessageBox.Show("Erweiterung zur Werkzeuglängenmessung nicht vorhanden!", "Werkzeuglängenmessung",
                                    MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                                    }
                                }
                                else
                                {
                                    if (DAT.A.CheckWZL || DAT.A.CheckWzWechsel)
                                    {   //WLAnfahren, Werkzeuglängenmessung
                                        // A reference of 0, 0, 0 counts as not taught, so a point
                                        // taught exactly at those coordinates is rejected with the
                                        // same message.
                                        if (DAT.A.WLRefX == 0 && DAT.A.WLRefY == 0 && DAT.A.WLRefZ == 0)
                                        {
                                            MessageBox.Show("Werkzeuglängenmessungspunkt noch nicht eingelernt!", "Werkzeuglängenmessung",
                                MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                                        }
                                        else
                                        {
                                            myKBU.ClearKeys();  //'es wird die Z-Achse bewegt!
                                            if (DAT.A.CheckWzWechsel)
                                                WerkZeugLaengeMessen();
                                            else
                                                WZLAnfahren();
                                        }
                                    }
                                    else
                                    {
                                        // Without either extension, the plain key shows its
                                        // message only when IsDrehBank is false; the Ctrl message
                                        // has no such condition.
                                        if (!DAT.A.IsDrehBank)
                                            MessageBox.Show("Erweiterung zur Werkzeuglängenmessung nicht vorhanden!", "Werkzeuglängenmessung",
                                        MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                                    }
                                }
                            }
                            else
                            {
                                // Without DevFlagWzLProzedur, CheckWzWechsel wins over every
                                // modifier, so Ctrl+F12 and F12 both run WerkZeugLaengeMessen.
                                // Only without it does Ctrl teach and the plain key call
                                // WZLAnfahren, both gated by CheckWZL. Texts from TexteNccad
                                // follow when WzLmitMeldung is set.
                                if (DAT.A.CheckWzWechsel)
                                {
                                    myKBU.ClearKeys();  //es wird die Z-Achse bewegt!
                                    WerkZeugLaengeMessen();
                                }
                                else
                                {
                                    // ##Werkzeuglängenmessung
                                    if (localKeyEvent.Control)
                                    {
                                        //Position setzen Werkzeuglängenmessungspunkt
                                        if (DAT.A.CheckWZL)
                                        {
                                            // The Ctrl teach here stores the same values as in the
                                            // other layout: position into WLRef, WLAbsZAlt zero,
                                            // NoToolMeasured true.
                                            DAT.A.WLRefX = DAT.A.PosIstX;
                                            DAT.A.WLRefY = DAT.A.PosIstY;
                                            DAT.A.WLRefZ = DAT.A.PosIstZ;
                                            DAT.A.WLAbsZAlt = 0;
                                            DAT.A.NoToolMeasured = true;
                                            if (DAT.A.WzLmitMeldung) //von Xtra gesteuert
                                                System.Windows.Forms.MessageBox.Show(TexteNccad.GetText(10687), TexteNccad.GetText(3776), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
                                        }
                                        else
                                        {
                                            System.Windows.Forms.MessageBox.Show(TexteNccad.GetText(3777), TexteNccad.GetText(3776), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                                        }
                                    }
                                    else
                                    {
                                        if (DAT.A.CheckWZL)
                                        {
                                            if (DAT.A.WLRefX == 0 && DAT.A.WLRefY == 0 && DAT.A.WLRefZ == 0)
                                                System.Windows.Forms.MessageBox.Show(TexteNccad.GetText(3778), TexteNccad.GetText(3776), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
                                            else
                                            {
                                                myKBU.ClearKeys();  //'es wird die Z-Achse bewegt!
                                                WZLAnfahren();
                                                if (DAT.A.WzLmitMeldung)    //von Xtra gesteuert
                                                    System.Windows.Forms.MessageBox.Show(TexteNccad.GetText(10686), TexteNccad.GetText(3776), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                                            }
                                        }
                                        else
                                            System.Windows.Forms.MessageBox.Show(TexteNccad.GetText(3777), TexteNccad.GetText(3776), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                                    }
                                }
                            }

                            break;

                        // A, F and F9 share one case because Alt+A, Ctrl+F and F9 start the loaded
                        // program; F9 starts it with any modifiers. Other A and F combinations are
                        // handled at the end of this case.
                        case System.Windows.Forms.Keys.A:
                        case System.Windows.Forms.Keys.F:
                        case System.Windows.Forms.Keys.F9:
                            // The non-short-circuit & and | give the same result on these bools. &
                            // binds tighter than |, so the test reads (A and Alt) or (F and Ctrl)
                            // or F9.
                            if (localKeyEvent.KeyCode == Keys.A & localKeyEvent.Alt
                            | (localKeyEvent.KeyCode == Keys.F & localKeyEvent.Control
                            | localKeyEvent.KeyCode == Keys.F9))
                            {
                                // Alt+A always starts fresh. Unless DevFlagKopienImCAM is set, the
                                // copy counters restart, and CopyCounterXY becomes AnzahlCopyX *
                                // AnzahlCopyY + AnzahlCopyX + AnzahlCopyY, which equals
                                // (AnzahlCopyX + 1) * (AnzahlCopyY + 1) - 1. Example: 2 and 3 give
                                // 6 + 2 + 3 = 11 = 3 * 4 - 1.
                                if (localKeyEvent.KeyCode == Keys.A & localKeyEvent.Alt)
                                {
                                    if (DAT.A.DevFlagKopienImCAM == false)
                                    {
                                        DAT.A.CopyCounterX = 0;
                                        DAT.A.CopyCounterY = 0;
                                        DAT.A.CopyCounterXY = 0;
                                        DAT.A.TempPosRefX = 0;
                                        DAT.A.TempPosRefY = 0;
                                        DAT.A.CopyCounterXY = DAT.A.AnzahlCopyX * DAT.A.AnzahlCopyY + DAT.A.AnzahlCopyX + DAT.A.AnzahlCopyY;
                                    }
                                }
                                else if (localKeyEvent.KeyCode == Keys.F & localKeyEvent.Control
                                | localKeyEvent.KeyCode == Keys.F9)
                                {
                                    // Ctrl+F and F9 clear intHandBetrieb so that the start
                                    // sequence below runs, and refresh with ShowCurrentValues(32).
                                    // They reset the copy counters only when StopHandbedM05 is
                                    // clear; with it set, the counters keep their values.
                                    DAT.A.intHandBetrieb = 0;
                                    ShowCurrentValues(32);

                                    if (DAT.A.StopHandbedM05 == false)
                                    {
                                        if (DAT.A.DevFlagKopienImCAM == false)
                                        {
                                            DAT.A.CopyCounterX = 0;
                                            DAT.A.CopyCounterY = 0;
                                            DAT.A.CopyCounterXY = 0;
                                            DAT.A.TempPosRefX = 0;
                                            DAT.A.TempPosRefY = 0;
                                            DAT.A.CopyCounterXY = DAT.A.AnzahlCopyX * DAT.A.AnzahlCopyY + DAT.A.AnzahlCopyX + DAT.A.AnzahlCopyY;
                                        }
                                    }
                                }
                                // Nothing is started without NC data, NC_Daten_Zaehler 0, unless a
                                // batch is active. The auto-close test near the end of this case
                                // runs either way.
                                if (DAT.A.NC_Daten_Zaehler > 0 || DAT.A.BatchActive)
                                {
                                    if (myHDSTRG.CBO_Handrad.Checked)
                                        myHDSTRG.CBO_Handrad.Checked = false;


                                    // Preparation shared by both run types: the hand-wheel
                                    // checkbox is cleared, ClearBuf runs, StopFlag is cleared, i
                                    // is zeroed and keys are cleared.
                                    myOutCOM.ClearBuf();
                                    //' Vorbereitungen, die sowohl für Stop als auch für LS notwendig sind
                                    DAT.A.StopFlag = false;
                                    i = 0;

                                    myKBU.ClearKeys();
                                    if (DAT.A.intHandBetrieb == 0)
                                    {
                                        DAT.A.ProgIsSpoolable = true;   //'wird bei individuellen Makros gesetzt

                                        // For the span of TCP command 2, intKosyPerBefehl is
                                        // raised and the buttons are off. Any key handled
                                        // meanwhile therefore takes the busy dispatch. Both are
                                        // undone before the run itself starts.
                                        DAT.A.intKosyPerBefehl = true;
                                        ButtonsAus(1);

                                        MeldungAn(4);
                                        myOutTCP.SendTcpCommand(2, "");
                                        MeldungAus();

                                        ButtonsAn(1);
                                        DAT.A.intKosyPerBefehl = false;

                                        myOutTCP.SendTcpCommand(1, "");
                                        if (i == 0)
                                        {
                                            // Speed defaults before a run: LowSpeed and DrehSpeedU
                                            // become 5, LastDrehSpeedU 0 and ToolTeachin false.
                                            // The spool path (bit 1024 of ControlProps, UseSpooler
                                            // and ProgIsSpoolable) always runs with AktTestFlag 0.
                                            // Every other run copies TestFlag into it.
                                            DAT.A.LowSpeed = 5;
                                            DAT.A.ToolTeachin = false;
                                            DAT.A.DrehSpeedU = 5;
                                            DAT.A.LastDrehSpeedU = 0;
                                            ShowSpeed();

                                            if ((DAT.COMD.ControlProps & 1024u) != 0 && DAT.A.UseSpooler && DAT.A.ProgIsSpoolable)
                                                DAT.A.AktTestFlag = 0;
                                            else
                                                DAT.A.AktTestFlag = DAT.A.TestFlag;

                                            // One pass of the repeat loop decides how to run, runs
                                            // the program, possibly several times for copies, and
                                            // then runs the end macro and post-processing. It
                                            // repeats only while the repeat question is answered
                                            // Yes.
                                            do
                                            {
                                                // Alt+A, or any start key with IndexStopHandbed 0,
                                                // starts over from block 1 with a start question.
                                                // Ctrl+F or F9 with IndexStopHandbed above 0 skips
                                                // the question and continues. Example: F9 after a
                                                // run stopped with IndexStopHandbed 37 continues
                                                // from block 37 with the earlier MitZAchse choice.
                                                if (localKeyEvent.KeyCode == Keys.A & localKeyEvent.Alt | DAT.A.IndexStopHandbed == 0)
                                                {
                                                    // A fresh start drops any stored resume index, sets
                                                    // both answers to No and runs ProgAusfVorbereiten.
                                                    // An error it writes into i blocks both the start
                                                    // macro and the run.
                                                    DAT.A.IndexStopHandbed = 0;
                                                    intMsgOK = System.Windows.Forms.DialogResult.No;
                                                    intA = System.Windows.Forms.DialogResult.No;
                                                    DAT.A.MitZAchse = true;
                                                    DAT.A.StopFlag = false;
                                                    i = 0;
                                                    DAT.A.WzV_WzAbfolgeIndexAktuell = DAT.A.WzV_WzAbfolgeIndexStart;
                                                    ProgAusfVorbereiten(out i);
                                                    myHDSTRG.ClipCursorClear();
                                                    // When copies are configured and CopyActive is set,
                                                    // the operator sees text 3780, which is also sent as
                                                    // TCP message 4. Text 10721 is added when
                                                    // DevFlagScaleDrawing and MitMassstab are set.
                                                    // bolKopieEins is raised only if DevFlagKopienImCAM
                                                    // is clear.
                                                    if ((DAT.A.AnzahlCopyX != 0 || DAT.A.AnzahlCopyY != 0) && DAT.A.CopyActive)
                                                    {
                                                        myOutTCP.SendTcpCommand(4, TexteNccad.GetText(3780));

                                                        if (DAT.A.DevFlagScaleDrawing && DAT.A.MitMassstab)
                                                            System.Windows.Forms.MessageBox.Show(TexteNccad.GetText(3780) + "\r\n\r\n" + TexteNccad.GetText(10721), TexteNccad.GetText(3763),
                                                                MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                                                        else
                                                            System.Windows.Forms.MessageBox.Show(TexteNccad.GetText(3780), TexteNccad.GetText(3763),
                                                                MessageBoxButtons.OK, MessageBoxIcon.Exclamation);

                                                        if (DAT.A.DevFlagKopienImCAM == false)
                                                            bolKopieEins = true;
                                                    }

                                                    // intStartDatei is the larger of ExecuteMasterMakro
                                                    // and CustSet.ExecuteStartFile. The question appears
                                                    // only with KosyAutoStart off, intStartDatei not 2
                                                    // and ZeigeStartKontrolle on; otherwise intA is Yes
                                                    // at once. Example: ExecuteMasterMakro 0 and
                                                    // ExecuteStartFile 2 give 2, so no question is
                                                    // asked.
                                                    int intStartDatei = Math.Max(DAT.A.ExecuteMasterMakro, DAT.A.CustSet.ExecuteStartFile);
                                                    if (DAT.A.CustSet.KosyAutoStart == false
                                                        && intStartDatei != 2
                                                        && DAT.A.CustSet.ZeigeStartKontrolle)
                                                    {
                                                        // The question joins texts 3782 to 3787 with line
                                                        // breaks. For a file with NEbene set, the whole text
                                                        // is replaced by HoleHinweisText() before the last
                                                        // line is appended. That line is text 4598 when
                                                        // IsDrehBank is set and 3788 otherwise, and it is
                                                        // also sent as TCP message 4.
                                                        strMeldung = TexteNccad.GetText(3782);
                                                        strMeldung += "\n\r\n\r";
                                                        strMeldung += TexteNccad.GetText(3783);
                                                        strMeldung += TexteNccad.GetText(3784);
                                                        strMeldung += TexteNccad.GetText(3785);
                                                        strMeldung += TexteNccad.GetText(3786);
                                                        strMeldung += TexteNccad.GetText(3787);
                                                        strMeldung += "\n\r\n\r\n\r";

                                                        if (DAT.A.File_Data[DAT.A.FileNr].NEbene)
                                                            strMeldung = HoleHinweisText();

                                                        if (DAT.A.IsDrehBank)
                                                        {
                                                            strMeldung += TexteNccad.GetText(4598);
                                                            myOutTCP.SendTcpCommand(4, TexteNccad.GetText(4598));
                                                        }
                                                        else
                                                        {
                                                            strMeldung += TexteNccad.GetText(3788);
                                                            myOutTCP.SendTcpCommand(4, TexteNccad.GetText(3788));
                                                        }

                                                        // The answer comes from HinweisFensterAnzeigen
                                                        // through ref intA for NEbene files, otherwise from
                                                        // a Yes/No/Cancel message box.
                                                        if (DAT.A.File_Data[DAT.A.FileNr].NEbene)
                                                            HinweisFensterAnzeigen(strMeldung, true, true, true, ref intA);
                                                        else
                                                            intA = MessageBox.Show(strMeldung, TexteNccad.GetText("WH275"), MessageBoxButtons.YesNoCancel, MessageBoxIcon.Exclamation);
                                                    }
                                                    else
                                                    {
                                                        intA = System.Windows.Forms.DialogResult.Yes;
                                                    }
                                                }
                                                else if (localKeyEvent.KeyCode == Keys.F & localKeyEvent.Control
                                                | localKeyEvent.KeyCode == Keys.F9)
                                                {
                                                    // A continuation reuses the earlier choice:
                                                    // MitZAchse true gives Yes, false gives No.
                                                    // bolKopieEins is raised again when copies are
                                                    // configured, CopyActive is set and
                                                    // DevFlagKopienImCAM is clear.
                                                    if (DAT.A.MitZAchse)
                                                        intA = System.Windows.Forms.DialogResult.Yes;
                                                    else
                                                        intA = System.Windows.Forms.DialogResult.No;

                                                    if (DAT.A.DevFlagKopienImCAM == false
                                                    && ((DAT.A.AnzahlCopyX != 0 || DAT.A.AnzahlCopyY != 0) && DAT.A.CopyActive))
                                                        bolKopieEins = true;
                                                }
                                                // After the decision, the mouse is clipped again and
                                                // keys are cleared. The control window is brought to
                                                // the front unless CustomerMode is 1 or 2.
                                                strMeldung = "";
                                                myHDSTRG.ClipMouse();
                                                myKBU.ClearKeys();

                                                if (DAT.A.CustomerMode != 1
                                                & DAT.A.CustomerMode != 2)
                                                    myHDSTRG.BringToFront();

                                                // The program start macro of the macro settings runs
                                                // before a fresh start that the start question lets
                                                // go on; its error keeps the program from running.
                                                if (i == 0 && intA != System.Windows.Forms.DialogResult.Cancel
                                                && (localKeyEvent.KeyCode == Keys.A & localKeyEvent.Alt | DAT.A.IndexStopHandbed == 0)
                                                && DAT.A.MakroManager.ProgStartActive && DAT.A.MakroManager.ProgStartLoaded)
                                                    frmMaster.myNcDI.NcDatenAusfuehren(DAT.A.ProgramStartMakroNcDaten, 0, DAT.A.ProgramStartMakroNcDaten.Length - 1, false, true, false, out i);

                                                // Running needs i zero and StopFlag clear. Then TCP
                                                // command 3 is sent, the buffer is cleared,
                                                // StartZeit takes the local time and tmrOpTimer
                                                // starts. A Cancel answer only calls MeldungAus.
                                                if (i == 0 & !DAT.A.StopFlag)
                                                {

                                                    myOutTCP.SendTcpCommand(3, "");
                                                    myOutCOM.ClearBuf();

                                                    DAT.A.StartZeit = System.DateTime.Now;
                                                    myHDSTRG.tmrOpTimer.Start();
                                                    if (intA == System.Windows.Forms.DialogResult.Yes)
                                                    {
                                                        // In the Yes branch, a fresh start first sends G76,
                                                        // the Home key's block, when bit 0 of AutoHomeLaufAn
                                                        // is set. It records MitZAchse true for later
                                                        // continuations.
                                                        if (localKeyEvent.KeyCode == Keys.A & localKeyEvent.Alt
                                                        | DAT.A.IndexStopHandbed == 0)
                                                        {
                                                            if ((DAT.A.AutoHomeLaufAn & 1) == 1)
                                                                frmMaster.myNcDI.NcSatzAusfuehren("G76", ref i);

                                                            DAT.A.MitZAchse = true;
                                                        }

                                                        // Spool path. With bit 16384 of ControlProps and
                                                        // SecurityMode 1, the mode is saved in
                                                        // merkSecurityMode, changed to 0 with WeberAuto or
                                                        // to 3 without, and sent with SetParameterSecurity.
                                                        // An error there, in i, skips the run.
                                                        if ((DAT.COMD.ControlProps & 1024u) != 0 && DAT.A.UseSpooler && DAT.A.ProgIsSpoolable)
                                                        {
                                                            ShowCurrentValues(2);
                                                            if ((DAT.COMD.ControlProps & 16384u) != 0
                                                            & DAT.A.SecurityMode == 1)
                                                            {
                                                                DAT.A.merkSecurityMode = DAT.A.SecurityMode;
                                                                if (DAT.A.WeberAuto)
                                                                {
                                                                    DAT.A.SecurityMode = 0;
                                                                }
                                                                else
                                                                {
                                                                    DAT.A.SecurityMode = 3;
                                                                }
                                                                myOutCOM.SetParameterSecurity(out i);
                                                            }
                                                            ButtonsAus(1);
                                                            if (i == 0)
                                                            {
                                                                // A batch replaces the copy loop. BatchMode 1 runs
                                                                // ExecuteBatchProcessing_GMF over BatchItems, and
                                                                // BatchMode 2 runs ExecuteBatchProcessing_KPL with
                                                                // the first item's pfnDatei. Any other mode runs
                                                                // nothing.
                                                                if (DAT.A.BatchActive)
                                                                {
                                                                    if (DAT.A.BatchMode == 1)
                                                                    {
                                                                        frmMaster.myHSF.ExecuteBatchProcessing_GMF(DAT.A.BatchItems, out i);
                                                                    }
                                                                    else if (DAT.A.BatchMode == 2)
                                                                    {
                                                                        frmMaster.myHSF.ExecuteBatchProcessing_KPL(DAT.A.BatchItems[0].pfnDatei, out i);
                                                                    }

                                                                }
                                                                else
                                                                {
                                                                    //*** Wiederholung der MasterSpool_SetNCDatenAusfuehren-Subroutine, falls Kopien=Kopien erzeugen
                                                                    do
                                                                    {
                                                                        // Each pass of the copy loop first honours StopFlag
                                                                        // and drops bolKopieEins once CopyCounterXY is 0. It
                                                                        // leaves right after the run when StopHandbedM05 is
                                                                        // set. Success asks CheckAndSetCopyParameter whether
                                                                        // another copy follows, while an error clears the
                                                                        // counters and IndexStopHandbed. The loop repeats
                                                                        // only while i is 0 and bolKopieEins is true, so
                                                                        // without copies it runs once.
                                                                        if (DAT.A.StopFlag)
                                                                            break;

                                                                        if (DAT.A.DevFlagKopienImCAM == false)
                                                                        {
                                                                            if (bolKopieEins == true && DAT.A.CopyCounterXY == 0)
                                                                                bolKopieEins = false;
                                                                        }

                                                                        // & binds tighter than && and ||, so the test is (A
                                                                        // with Alt and IndexStopHandbed > 0) or the same for
                                                                        // Ctrl+F or for F9. Only these keys get here, so it
                                                                        // comes down to IndexStopHandbed > 0. Alt+A has set
                                                                        // it to 0, so Alt+A always runs from block 1.
                                                                        if (localKeyEvent.KeyCode == Keys.A & localKeyEvent.Alt && DAT.A.IndexStopHandbed > 0 || localKeyEvent.KeyCode == Keys.F & localKeyEvent.Control && DAT.A.IndexStopHandbed > 0 || localKeyEvent.KeyCode == Keys.F9 && DAT.A.IndexStopHandbed > 0)
                                                                            frmMaster.myNcDI.SpoolNcDatenAusfuehren(DAT.A.NC_Daten, DAT.A.IndexStopHandbed, DAT.A.NC_Daten_Zaehler, false, false, bolVerkettung, bolKopieEins, out i);
                                                                        else
                                                                            frmMaster.myNcDI.SpoolNcDatenAusfuehren(DAT.A.NC_Daten, 1, DAT.A.NC_Daten_Zaehler, false, false, bolVerkettung, bolKopieEins, out i);

                                                                        if (DAT.A.StopHandbedM05)
                                                                            break;

                                                                        if (i == 0)
                                                                        {
                                                                            if (DAT.A.DevFlagKopienImCAM == false)
                                                                                bolKopieEins = CheckAndSetCopyParameter();
                                                                        }
                                                                        else
                                                                        {
                                                                            DAT.A.CopyCounterY = DAT.A.CopyCounterX = DAT.A.IndexStopHandbed = 0;
                                                                            DAT.A.TempPosRefX = 0;
                                                                            DAT.A.TempPosRefY = 0;
                                                                            bolKopieEins = false;
                                                                        }
                                                                    } while (!(i != 0 || bolKopieEins == false));
                                                                }
                                                            }
                                                            // ButtonsAn runs whatever i holds, pairing the
                                                            // ButtonsAus before the run.
                                                            ButtonsAn(1);

                                                            // Restoring the security mode writes its error into
                                                            // k, and k reaches i only when the run left i at
                                                            // zero.
                                                            if ((DAT.COMD.ControlProps & 16384u) != 0
                                                            & DAT.A.merkSecurityMode == 1)
                                                            {
                                                                DAT.A.SecurityMode = DAT.A.merkSecurityMode;
                                                                myOutCOM.SetParameterSecurity(out k);
                                                                if (i == 0)
                                                                    i = k;
                                                            }

                                                        }
                                                        else
                                                        {
                                                            // Direct path without the spooler. The security-mode
                                                            // handling is the same. SendRunMode(255) then writes
                                                            // i, and only its success lets the run and the
                                                            // closing SendRunMode(0) happen. NcDatenAusfuehren
                                                            // is used instead of SpoolNcDatenAusfuehren.
                                                            if ((DAT.COMD.ControlProps & 16384u) != 0
                                                            & DAT.A.SecurityMode == 1)
                                                            {
                                                                DAT.A.merkSecurityMode = DAT.A.SecurityMode;
                                                                if (DAT.A.WeberAuto)
                                                                {
                                                                    DAT.A.SecurityMode = 0;
                                                                }
                                                                else
                                                                {
                                                                    DAT.A.SecurityMode = 3;
                                                                }
                                                                myOutCOM.SetParameterSecurity(out i);
                                                            }

                                                            myOutCOM.SendRunMode(255, out i);

                                                            ButtonsAus(1);
                                                            if (i == 0)
                                                            {
                                                                if (DAT.A.BatchActive)
                                                                {
                                                                    if (DAT.A.BatchMode == 1)
                                                                    {
                                                                        frmMaster.myHSF.ExecuteBatchProcessing_GMF(DAT.A.BatchItems, out i);
                                                                    }
                                                                    else if (DAT.A.BatchMode == 2)
                                                                    {
                                                                        // On this path BatchMode 2 only shows a message box
                                                                        // and runs nothing.
                                                                        MessageBox.Show("KosyPlayList gewählt");
                                                                    }

                                                                }
                                                                else
                                                                {
                                                                    //'**** Wiederholung der MasterSpool_SetNCDatenAusfuehren-Subroutine, falls Kopien=Kopien erzeugen
                                                                    do
                                                                    {
                                                                        if (DAT.A.StopFlag)
                                                                            break;

                                                                        if (DAT.A.DevFlagKopienImCAM == false)
                                                                        {
                                                                            if (bolKopieEins == true && DAT.A.CopyCounterXY == 0)
                                                                                bolKopieEins = false;
                                                                        }

                                                                        // The same start-block choice as on the spool path:
                                                                        // IndexStopHandbed when it is above 0, otherwise
                                                                        // block 1, up to NC_Daten_Zaehler.
                                                                        if (localKeyEvent.KeyCode == Keys.A & localKeyEvent.Alt && DAT.A.IndexStopHandbed > 0 || localKeyEvent.KeyCode == Keys.F & localKeyEvent.Control && DAT.A.IndexStopHandbed > 0 || localKeyEvent.KeyCode == Keys.F9 && DAT.A.IndexStopHandbed > 0)
                                                                            frmMaster.myNcDI.NcDatenAusfuehren(DAT.A.NC_Daten, DAT.A.IndexStopHandbed, DAT.A.NC_Daten_Zaehler, false, false, bolVerkettung, bolKopieEins, out i);
                                                                        else
                                                                            frmMaster.myNcDI.NcDatenAusfuehren(DAT.A.NC_Daten, 1, DAT.A.NC_Daten_Zaehler, false, false, bolVerkettung, bolKopieEins, out i);

                                                                        if (DAT.A.StopHandbedM05)
                                                                            break;

                                                                        if (i == 0)
                                                                        {
                                                                            if (DAT.A.DevFlagKopienImCAM == false)
                                                                                bolKopieEins = CheckAndSetCopyParameter();
                                                                        }
                                                                        else
                                                                        {
                                                                            DAT.A.CopyCounterY = DAT.A.CopyCounterX = DAT.A.IndexStopHandbed = 0;
                                                                            DAT.A.TempPosRefX = 0;
                                                                            DAT.A.TempPosRefY = 0;
                                                                            bolKopieEins = false;
                                                                        }
                                                                    } while (!(i != 0 || bolKopieEins == false));
                                                                }

                                                                // intErrorMCX keeps a failing SendRunMode(0) from
                                                                // hiding a run error; it reaches i only when the run
                                                                // succeeded.
                                                                myOutCOM.SendRunMode(0, out intErrorMCX);
                                                                if (i == 0)
                                                                    i = intErrorMCX;
                                                            }
                                                            ButtonsAn(1);

                                                            if ((DAT.COMD.ControlProps & 16384u) != 0
                                                            & DAT.A.merkSecurityMode == 1)
                                                            {
                                                                DAT.A.SecurityMode = DAT.A.merkSecurityMode;
                                                                myOutCOM.SetParameterSecurity(out k);
                                                                if (i == 0)
                                                                    i = k;
                                                            }
                                                        }
                                                    }
                                                    else if (intA == System.Windows.Forms.DialogResult.No)
                                                    {   //STOPP
                                                        // In the STOPP branch (answer No), a fresh start may
                                                        // send G76 as in the Yes branch, but records
                                                        // MitZAchse false, so a later continuation answers
                                                        // No again. The spool and direct paths below mirror
                                                        // the Yes branch.
                                                        if (localKeyEvent.KeyCode == Keys.A & localKeyEvent.Alt | DAT.A.IndexStopHandbed == 0)
                                                        {
                                                            //*** AutoHome
                                                            if ((DAT.A.AutoHomeLaufAn & 1) == 1)
                                                                frmMaster.myNcDI.NcSatzAusfuehren("G76", ref i);

                                                            DAT.A.MitZAchse = false;
                                                        }

                                                        if ((DAT.COMD.ControlProps & 1024u) != 0 && DAT.A.UseSpooler && DAT.A.ProgIsSpoolable)
                                                        {
                                                            ShowCurrentValues(2);
                                                            if ((DAT.COMD.ControlProps & 16384u) != 0
                                                            & DAT.A.SecurityMode == 1)
                                                            {
                                                                DAT.A.merkSecurityMode = DAT.A.SecurityMode;
                                                                if (DAT.A.WeberAuto)
                                                                {
                                                                    DAT.A.SecurityMode = 0;
                                                                }
                                                                else
                                                                {
                                                                    DAT.A.SecurityMode = 3;
                                                                }
                                                                myOutCOM.SetParameterSecurity(out i);
                                                            }
                                                            ButtonsAus(1);
                                                            if (i == 0)
                                                            {
                                                                if (DAT.A.BatchActive)
                                                                {
                                                                    if (DAT.A.BatchMode == 1)
                                                                    {
                                                                        frmMaster.myHSF.ExecuteBatchProcessing_GMF(DAT.A.BatchItems, out i);
                                                                    }
                                                                    else if (DAT.A.BatchMode == 2)
                                                                    {
                                                                        MessageBox.Show("KosyPlayList gewählt");
                                                                    }
                                                                }
                                                                else
                                                                {
                                                                    //*** Wiederholung der MasterSpool_SetNCDatenAusfuehren-Subroutine, falls Kopien=Kopien erzeugen
                                                                    do
                                                                    {
                                                                        if (DAT.A.StopFlag)
                                                                            break;

                                                                        if (DAT.A.DevFlagKopienImCAM == false)
                                                                        {
                                                                            if (bolKopieEins == true && DAT.A.CopyCounterXY == 0)
                                                                                bolKopieEins = false;
                                                                        }

                                                                        if (localKeyEvent.KeyCode == Keys.A & localKeyEvent.Alt && DAT.A.IndexStopHandbed > 0 || localKeyEvent.KeyCode == Keys.F & localKeyEvent.Control && DAT.A.IndexStopHandbed > 0 || localKeyEvent.KeyCode == Keys.F9 && DAT.A.IndexStopHandbed > 0)
                                                                            frmMaster.myNcDI.SpoolNcDatenAusfuehren(DAT.A.NC_Daten, DAT.A.IndexStopHandbed, DAT.A.NC_Daten_Zaehler, false, false, bolVerkettung, bolKopieEins, out i);
                                                                        else
                                                                            frmMaster.myNcDI.SpoolNcDatenAusfuehren(DAT.A.NC_Daten, 1, DAT.A.NC_Daten_Zaehler, false, false, bolVerkettung, bolKopieEins, out i);

                                                                        if (DAT.A.StopHandbedM05)
                                                                            break;

                                                                        // Unlike the Yes branch, success with
                                                                        // DevFlagKopienImCAM set goes to the else part here
                                                                        // and zeroes the counters and IndexStopHandbed.
                                                                        // bolKopieEins is already false in that case, so the
                                                                        // loop ends either way.
                                                                        if (i == 0 && DAT.A.DevFlagKopienImCAM == false)
                                                                            bolKopieEins = CheckAndSetCopyParameter();
                                                                        else
                                                                        {
                                                                            DAT.A.CopyCounterY = DAT.A.CopyCounterX = DAT.A.IndexStopHandbed = 0;
                                                                            DAT.A.TempPosRefX = 0;
                                                                            DAT.A.TempPosRefY = 0;
                                                                            bolKopieEins = false;
                                                                        }
                                                                    } while (!(i != 0 || bolKopieEins == false));
                                                                }
                                                            }
                                                            ButtonsAn(1);

                                                            if ((DAT.COMD.ControlProps & 16384u) != 0
                                                            & DAT.A.merkSecurityMode == 1)
                                                            {
                                                                DAT.A.SecurityMode = DAT.A.merkSecurityMode;
                                                                myOutCOM.SetParameterSecurity(out k);
                                                                if (i == 0)
                                                                    i = k;
                                                            }
                                                        }
                                                        else
                                                        {
                                                            if ((DAT.COMD.ControlProps & 16384u) != 0
                                                            & DAT.A.SecurityMode == 1)
                                                            {
                                                                DAT.A.merkSecurityMode = DAT.A.SecurityMode;
                                                                if (DAT.A.WeberAuto)
                                                                {
                                                                    DAT.A.SecurityMode = 0;
                                                                }
                                                                else
                                                                {
                                                                    DAT.A.SecurityMode = 3;
                                                                }
                                                                myOutCOM.SetParameterSecurity(out i);
                                                            }
                                                            // As in the Yes branch, the direct path frames the
                                                            // run with SendRunMode(255) before it and
                                                            // SendRunMode(0) after it.
                                                            myOutCOM.SendRunMode(255, out i);

                                                            ButtonsAus(1);
                                                            if (i == 0)
                                                            {
                                                                if (DAT.A.BatchActive)
                                                                {
                                                                    if (DAT.A.BatchMode == 1)
                                                                    {
                                                                        frmMaster.myHSF.ExecuteBatchProcessing_GMF(DAT.A.BatchItems, out i);
                                                                    }
                                                                    else if (DAT.A.BatchMode == 2)
                                                                    {
                                                                        MessageBox.Show("KosyPlayList gewählt");
                                                                    }
                                                                }
                                                                else
                                                                {
                                                                    //*** Wiederholung der MasterSpool_SetNCDatenAusfuehren-Subroutine, falls Kopien=Kopien erzeugen
                                                                    do
                                                                    {
                                                                        if (DAT.A.StopFlag)
                                                                            break;

                                                                        if (DAT.A.DevFlagKopienImCAM == false)
                                                                        {
                                                                            if (bolKopieEins == true && DAT.A.CopyCounterXY == 0)
                                                                                bolKopieEins = false;
                                                                        }

                                                                        if (localKeyEvent.KeyCode == Keys.A & localKeyEvent.Alt && DAT.A.IndexStopHandbed > 0 || localKeyEvent.KeyCode == Keys.F & localKeyEvent.Control && DAT.A.IndexStopHandbed > 0 || localKeyEvent.KeyCode == Keys.F9 && DAT.A.IndexStopHandbed > 0)
                                                                            frmMaster.myNcDI.NcDatenAusfuehren(DAT.A.NC_Daten, DAT.A.IndexStopHandbed, DAT.A.NC_Daten_Zaehler, false, false, bolVerkettung, bolKopieEins, out i);
                                                                        else
                                                                            frmMaster.myNcDI.NcDatenAusfuehren(DAT.A.NC_Daten, 1, DAT.A.NC_Daten_Zaehler, false, false, bolVerkettung, bolKopieEins, out i);

                                                                        if (DAT.A.StopHandbedM05)
                                                                            break;

                                                                        if (i == 0 && DAT.A.DevFlagKopienImCAM == false)
                                                                            bolKopieEins = CheckAndSetCopyParameter();
                                                                        else
                                                                        {
                                                                            DAT.A.CopyCounterY = DAT.A.CopyCounterX = DAT.A.IndexStopHandbed = 0;
                                                                            DAT.A.TempPosRefX = 0;
                                                                            DAT.A.TempPosRefY = 0;
                                                                            bolKopieEins = false;
                                                                        }

                                                                    } while (!(i != 0 || bolKopieEins == false));
                                                                }

                                                                myOutCOM.SendRunMode(0, out intErrorMCX);
                                                                if (i == 0)
                                                                    i = intErrorMCX;
                                                            }
                                                            ButtonsAn(1);

                                                            if ((DAT.COMD.ControlProps & 16384u) != 0
                                                            & DAT.A.merkSecurityMode == 1)
                                                            {
                                                                DAT.A.SecurityMode = DAT.A.merkSecurityMode;
                                                                myOutCOM.SetParameterSecurity(out k);
                                                                if (i == 0)
                                                                    i = k;
                                                            }
                                                        }
                                                    }
                                                    else
                                                        MeldungAus();
                                                }
                                                // The timer stops, TCP command 1 is sent and the
                                                // feed display resets after a run, after a Cancel
                                                // and after a failed preparation alike.
                                                myHDSTRG.tmrOpTimer.Stop();

                                                myOutTCP.SendTcpCommand(1, "");

                                                ShowVorschub(0);

                                                // A nonzero intHandBetrieb after the run leaves the
                                                // repeat loop at once, skipping the end macro,
                                                // ProgAusfNachbereiten and the error display.
                                                if (DAT.A.intHandBetrieb != 0)
                                                    break;

                                                // MitZAchse goes back to true and StopFlag is
                                                // cleared, so a continuation started later answers
                                                // Yes unless a new No run changes it.
                                                DAT.A.MitZAchse = true;
                                                DAT.A.StopFlag = false;
                                                // The program end macro runs after the program has
                                                // ended without error, with "always" after an error
                                                // too; not when the start question was cancelled.
                                                if (intA != System.Windows.Forms.DialogResult.Cancel && (i == 0 || DAT.A.MakroManager.ProgEndAlways)
                                                && DAT.A.MakroManager.ProgEndActive && DAT.A.MakroManager.ProgEndLoaded)
                                                {
                                                    // An error of the end macro goes into k and reaches
                                                    // i only when i was zero, so ProgAusfNachbereiten
                                                    // sees the first error of the whole run.
                                                    frmMaster.myNcDI.NcDatenAusfuehren(DAT.A.ProgramEndMakroNcDaten, 0, DAT.A.ProgramEndMakroNcDaten.Length - 1, false, true, false, out k);
                                                    if (i == 0)
                                                        i = k;
                                                }
                                                ProgAusfNachbereiten(ref i);

                                                // On error the repeat loop ends. CustomerMode 1 or 2
                                                // stores the code in EECC_ErrorCode and leaves i
                                                // set. Other modes show positive codes with
                                                // ShowError and clear i. With KosyAutoStart,
                                                // EndHandBetrieb follows and writes its own result
                                                // into i.
                                                if (i != 0)
                                                {
                                                    intMsgOK = System.Windows.Forms.DialogResult.No;
                                                    if (DAT.A.CustomerMode == 1 || DAT.A.CustomerMode == 2)
                                                    {
                                                        DAT.A.EECC_ErrorCode = i;
                                                    }
                                                    else
                                                    {
                                                        if (i > 0)
                                                            myHDSTRG.ShowError(i);
                                                        i = 0;
                                                    }
                                                    if (DAT.A.CustSet.KosyAutoStart)
                                                        EndHandBetrieb(out i);
                                                    myOutTCP.SendTcpCommand(1, "");
                                                }
                                                else
                                                {
                                                    // After success with copies configured and
                                                    // CopyActive, IndexStopHandbed becomes 1. A repeat
                                                    // through Ctrl+F or F9 then takes the continuation
                                                    // branch: no start question, Yes from MitZAchse, and
                                                    // blocks from 1. Alt+A still starts fresh.
                                                    if ((DAT.A.AnzahlCopyX != 0 || DAT.A.AnzahlCopyY != 0) && DAT.A.CopyActive)
                                                        DAT.A.IndexStopHandbed = 1;

                                                    // The repeat question, text 3681, appears only when
                                                    // the start question was not cancelled,
                                                    // intNormalerStop is 0, RunOnce is off and
                                                    // CustomerMode is neither 1 nor 2. Otherwise
                                                    // intMsgOK stays No and the loop ends. Yes resets
                                                    // the copy counters with the same formula as at the
                                                    // start.
                                                    if (intA != System.Windows.Forms.DialogResult.Cancel
                                                    & DAT.A.intNormalerStop == 0
                                                    & DAT.A.CustSet.RunOnce == false
                                                    & DAT.A.CustomerMode != 1
                                                    & DAT.A.CustomerMode != 2)
                                                    {
                                                        myOutTCP.SendTcpCommand(4, TexteNccad.GetText(3681));
                                                        myHDSTRG.ClipCursorClear();
                                                        intMsgOK = MessageBox.Show(TexteNccad.GetText(3681), TexteNccad.GetText(3789),
                                                                MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation);
                                                        myHDSTRG.SetAndClipMouse();
                                                        if (intMsgOK == System.Windows.Forms.DialogResult.Yes)
                                                        {
                                                            DAT.A.CopyCounterX = 0;
                                                            DAT.A.CopyCounterY = 0;
                                                            DAT.A.CopyCounterXY = 0;
                                                            DAT.A.TempPosRefX = 0;
                                                            DAT.A.TempPosRefY = 0;
                                                            DAT.A.CopyCounterXY = DAT.A.AnzahlCopyX * DAT.A.AnzahlCopyY + DAT.A.AnzahlCopyX + DAT.A.AnzahlCopyY;
                                                        }
                                                        else
                                                        {
                                                            // A No with CopyActive scans CAD objects 1 to
                                                            // CAD_Daten_Count of the current file, bound
                                                            // included. It takes those with Typ 7, 8, 9, 10 or
                                                            // 11, GravurtextMitZaehler set and Sondergravur
                                                            // false. Each gets a line with the old Zaehlerstand
                                                            // and LetzteNumSim, and the question appears only
                                                            // when at least one pair differs.
                                                            if (DAT.A.CopyActive)
                                                            {
                                                                List<string> liBoxChanges = new List<string>();
                                                                bool bCounterChange = false;
                                                                int intIndex;
                                                                for (intIndex = 1; intIndex <= DAT.A.File_Data[DAT.A.FileNr].CAD_Daten_Count; intIndex++)
                                                                {
                                                                    if ((DAT.A.CAD_Daten[DAT.A.FileNr][intIndex].Typ == 9 ||
                                                                        DAT.A.CAD_Daten[DAT.A.FileNr][intIndex].Typ == 7 ||
                                                                        DAT.A.CAD_Daten[DAT.A.FileNr][intIndex].Typ == 8 ||
                                                                        DAT.A.CAD_Daten[DAT.A.FileNr][intIndex].Typ == 10 ||
                                                                        DAT.A.CAD_Daten[DAT.A.FileNr][intIndex].Typ == 11)
                                                                        && DAT.A.CAD_Daten[DAT.A.FileNr][intIndex].GravurText.GravurtextMitZaehler)
                                                                    {
                                                                        if (DAT.A.CAD_Daten[DAT.A.FileNr][intIndex].GravurText.Sondergravur == false)
                                                                        {
                                                                            liBoxChanges.Add(DAT.A.CAD_Daten[DAT.A.FileNr][intIndex].TreeName +
                                                                                                "\r\n   Z\u00e4hlerstand alt: " +
                                                                                                DAT.A.CAD_Daten[DAT.A.FileNr][intIndex].GravurText.Zaehlerstand +
                                                                                                "   Z\u00e4hlerstand neu: " +
                                                                                                DAT.A.CAD_Daten[DAT.A.FileNr][intIndex].GravurText.LetzteNumSim);

                                                                            if (DAT.A.CAD_Daten[DAT.A.FileNr][intIndex].GravurText.Zaehlerstand != DAT.A.CAD_Daten[DAT.A.FileNr][intIndex].GravurText.LetzteNumSim)
                                                                            {
                                                                                bCounterChange = true;
                                                                            }

                                                                        }
                                                                    }
                                                                }
                                                                if (DAT.A.CopyActive && liBoxChanges.Count > 0 && bCounterChange)
                                                                {
                                                                    myHDSTRG.ClipCursorClear();
                                                                    string strListe = DisplayList(liBoxChanges);
                                                                    intMsgCancel = System.Windows.Forms.DialogResult.No;
                                                                    intMsgCancel = MessageBox.Show(strListe + "\r\n\r\n     Z\u00e4hlerstand aktualisieren?", "Z\u00e4hlerstand aktualisieren",
                                                                            MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                                                                    myHDSTRG.SetAndClipMouse();
                                                                    // Yes copies LetzteNumSim into Zaehlerstand and sets
                                                                    // FolgeNumSim one Schrittweite ahead. Example:
                                                                    // LetzteNumSim 41 with Schrittweite 1 gives
                                                                    // Zaehlerstand 41 and FolgeNumSim 42. The second
                                                                    // loop repeats the selection of the first, so only
                                                                    // the listed objects change.
                                                                    if (intMsgCancel == System.Windows.Forms.DialogResult.Yes)
                                                                    {
                                                                        for (intIndex = 1; intIndex <= DAT.A.File_Data[DAT.A.FileNr].CAD_Daten_Count; intIndex++)
                                                                        {
                                                                            if ((DAT.A.CAD_Daten[DAT.A.FileNr][intIndex].Typ == 9 ||
                                                                                DAT.A.CAD_Daten[DAT.A.FileNr][intIndex].Typ == 7 ||
                                                                                DAT.A.CAD_Daten[DAT.A.FileNr][intIndex].Typ == 8 ||
                                                                                DAT.A.CAD_Daten[DAT.A.FileNr][intIndex].Typ == 10 ||
                                                                                DAT.A.CAD_Daten[DAT.A.FileNr][intIndex].Typ == 11)
                                                                                && DAT.A.CAD_Daten[DAT.A.FileNr][intIndex].GravurText.GravurtextMitZaehler)
                                                                            {
                                                                                if (DAT.A.CAD_Daten[DAT.A.FileNr][intIndex].GravurText.Sondergravur == false)
                                                                                {
                                                                                    DAT.A.CAD_Daten[DAT.A.FileNr][intIndex].GravurText.Zaehlerstand = DAT.A.CAD_Daten[DAT.A.FileNr][intIndex].GravurText.LetzteNumSim;
                                                                                    DAT.A.CAD_Daten[DAT.A.FileNr][intIndex].GravurText.FolgeNumSim = DAT.A.CAD_Daten[DAT.A.FileNr][intIndex].GravurText.LetzteNumSim + DAT.A.CAD_Daten[DAT.A.FileNr][intIndex].GravurText.Schrittweite;
                                                                                }
                                                                            }
                                                                        }
                                                                    }
                                                                }
                                                            }
                                                        }
                                                    }
                                                    // ClearBuf ends every successful pass, whatever was
                                                    // answered.
                                                    myOutCOM.ClearBuf();
                                                }
                                            } while (intMsgOK == System.Windows.Forms.DialogResult.Yes);
                                        }
                                        else
                                        {
                                            // When intHandBetrieb was already nonzero at the
                                            // start, nothing runs. The mouse is clipped again, or
                                            // with KosyAutoStart EndHandBetrieb is called instead.
                                            if (DAT.A.CustSet.KosyAutoStart == false)
                                                myHDSTRG.SetAndClipMouse();
                                            else
                                                EndHandBetrieb(out i);
                                        }
                                        // SetAndClipMouse runs for both the run and the skipped
                                        // case, and TCP command 1 follows once the data check is
                                        // passed.
                                        myHDSTRG.SetAndClipMouse();
                                    }
                                    myOutTCP.SendTcpCommand(1, "");
                                }

                                // With AutoCloseApplication or AutoCloseManualControl set, the end
                                // button's click handler runs after every start key, even without
                                // NC data, unless StopHandbedM05 is set.
                                if ((DAT.A.CustSet.AutoCloseApplication || DAT.A.CustSet.AutoCloseManualControl) && !DAT.A.StopHandbedM05)
                                {
                                    myHDSTRG.btnAUSGABEEnde_Click(new object(), new System.EventArgs());
                                }
                            }
                            else if (localKeyEvent.KeyCode == Keys.A && localKeyEvent.Control)
                            {
                                // Ctrl+A sends G1054 A0 with TeachFlag cleared and saves the INI
                                // file. Any other A without Alt or Ctrl sends G90 with TeachFlag
                                // set. F without Ctrl sets SuchModus to 1 and TeachFlag.
                                DAT.A.TeachFlag = false;
                                DAT.A.Teach = "G1054 A0";
                                frmMaster.myNcDI.NcSatzAusfuehren(DAT.A.Teach, ref i);
                                MISC.FileImportExport.SavePrivateIniFile();
                            }
                            else if (localKeyEvent.KeyCode == Keys.A)
                            {
                                DAT.A.TeachFlag = true;
                                DAT.A.Teach = "G90";
                                frmMaster.myNcDI.NcSatzAusfuehren(DAT.A.Teach, ref i);
                            }
                            else if (localKeyEvent.KeyCode == Keys.F)
                            {
                                DAT.A.SuchModus = 1;
                                DAT.A.TeachFlag = true;
                            }
                            break;

                        case System.Windows.Forms.Keys.B:
                            // B, C and W follow the U pattern for Ctrl alone: G1054 with the axis
                            // at 0, TeachFlag cleared and the INI file saved. Every other mix sets
                            // SuchModus to 1.
                            if (!localKeyEvent.Alt && !localKeyEvent.Shift && localKeyEvent.Control)
                            {
                                DAT.A.TeachFlag = false;
                                DAT.A.Teach = "G1054 B0";
                                frmMaster.myNcDI.NcSatzAusfuehren(DAT.A.Teach, ref i);
                                MISC.FileImportExport.SavePrivateIniFile();
                            }
                            else
                            {
                                DAT.A.SuchModus = 1;
                                DAT.A.TeachFlag = false;
                            }
                            break;

                        case System.Windows.Forms.Keys.C:
                            if (!localKeyEvent.Alt && !localKeyEvent.Shift && localKeyEvent.Control)
                            {
                                DAT.A.TeachFlag = false;
                                DAT.A.Teach = "G1054 C0";
                                frmMaster.myNcDI.NcSatzAusfuehren(DAT.A.Teach, ref i);
                                MISC.FileImportExport.SavePrivateIniFile();
                            }
                            else
                            {
                                DAT.A.SuchModus = 1;
                                DAT.A.TeachFlag = false;
                            }
                            break;

                        case System.Windows.Forms.Keys.W:
                            if (!localKeyEvent.Alt && !localKeyEvent.Shift && localKeyEvent.Control)
                            {
                                DAT.A.TeachFlag = false;
                                DAT.A.Teach = "G1054 W0";
                                frmMaster.myNcDI.NcSatzAusfuehren(DAT.A.Teach, ref i);
                                MISC.FileImportExport.SavePrivateIniFile();
                            }
                            else
                            {
                                DAT.A.SuchModus = 1;
                                DAT.A.TeachFlag = false;
                            }
                            break;

                        case System.Windows.Forms.Keys.R:
                            // R sends G91 with TeachFlag set, matching the G90 that a plain A
                            // sends.
                            DAT.A.TeachFlag = true;
                            DAT.A.Teach = "G91";
                            frmMaster.myNcDI.NcSatzAusfuehren(DAT.A.Teach, ref i);
                            break;

                        case System.Windows.Forms.Keys.Escape:
                            // Escape with intHandBetrieb 0 triggers the end button through
                            // PerformClick. Otherwise it calls Nothalt, clears intHandBetrieb and
                            // IndexStopHandbed so a later F9 starts fresh, and refreshes with
                            // ShowCurrentValues(32).
                            if (DAT.A.intHandBetrieb == 0)
                            {
                                if (!DAT.A.intKosyPerBefehl)
                                    myHDSTRG.btnAUSGABEEnde.PerformClick();
                                else
                                    DAT.A.intNothalt = true;
                            }
                            else
                            {
                                Nothalt();
                                DAT.A.intHandBetrieb = 0;
                                DAT.A.IndexStopHandbed = 0;
                                ShowCurrentValues(32);
                            }
                            break;

                        case System.Windows.Forms.Keys.Return:
                        case System.Windows.Forms.Keys.G:
                        case System.Windows.Forms.Keys.L:
                        case System.Windows.Forms.Keys.M:
                        case System.Windows.Forms.Keys.S:
                        case System.Windows.Forms.Keys.T:
                        case System.Windows.Forms.Keys.V:
                            // Return and the letters G, L, M, S, T and V send no block; they only
                            // set SuchModus to 1 and TeachFlag.
                            DAT.A.SuchModus = 1;
                            DAT.A.TeachFlag = true;
                            break;

                        case System.Windows.Forms.Keys.Control:
                            break;

                        default:
                            // Any unlisted key pressed without modifiers runs the everything-off
                            // sequence, here also setting ServoIstAus and ServoAusUAchse to 1 and
                            // clearing the hand-wheel checkbox. With a modifier held, the key is
                            // ignored. This covers a modifier key pressed alone, which arrives
                            // with its own modifier flag set.
                            if (localKeyEvent.Modifiers == System.Windows.Forms.Keys.None)
                            {   //**** ALLES AUS
                                RelaisAlleAus();
                                DAT.A.RelaisWort = 255;
                                DAT.A.DoutWort = 255;
                                DAT.A.DoutWortAchsen = 255;
                                DAT.A.WzV_WzAbfolgeIndexAktuell = DAT.A.WzV_WzAbfolgeIndexStart;

                                DAT.A.Relais7Status = 0;
                                DAT.A.DrehFlagU = false;
                                DAT.A.LastDrehSpeedU = 0;
                                DAT.A.DrehFlagV = false;
                                DAT.A.LastDrehSpeedV = 0;
                                DAT.A.HRStufe = 0;
                                CAchseAus();
                                DAT.A.AnzSpannung = "0";
                                DAT.A.AnzSpannungK = "0";

                                myOutCOM.HandleStepError(27, ref i);
                                DAT.A.ServoIstAus = 1;
                                DAT.A.ServoAusUAchse = 1;

                                if (myHDSTRG.CBO_Handrad.Checked)
                                    myHDSTRG.CBO_Handrad.Checked = false;
                            }
                            break;
                    }
                }
                // Runs after every dispatched key on the window's thread, including after a whole
                // program run has returned.
                AktiviereDirekteingabe();
            }
        }
    }
}
