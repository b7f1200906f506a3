/*
 * Brings the Kosy controller into a configured state at start-up. The method moves itself onto the
 * UI thread of myFormInit, resets shared status in DAT.A, calls InitSerKosy, sends 0x11 and
 * branches on the single reply byte. Each branch sends an ordered chain of configuration steps
 * that share the local Err code. Most steps are guarded by DAT.A.StopFlag and Err, so the first
 * failure or stop skips the rest, while AnzahlBefehl drives a progress form. Bits of
 * DAT.COMD.ControlProps, DAT.A.IndexBAE and a status byte choose the steps. Optional collision,
 * encoder, hash and heating steps follow, and Err is mapped onto DAT.A.intKosyIstDa.
 */
namespace OUTM
{
	using System;
	using System.Runtime.CompilerServices;
	using System.Windows.Forms;
	using System.Resources;
	using Sprache_nccad;
	using DEV_UTILS;
	using DAT;
	using LOG_UTIL;
	using MISC;
    
	public partial class OutCOM 
    {
        /// <summary>
        /// Takes no arguments and returns nothing. Its outcome is left in shared fields: chiefly
        /// DAT.A.intKosyIstDa, which is -1 or 5 when the chain finished and 0, 3, 4 or 6 for the
        /// failure kinds set near the end. DAT.A.RamDamage, DAT.A.TMRaAngeschlossen and cleared
        /// bits of DAT.COMD.ControlProps are also written. Err is only a local, so callers learn
        /// the result solely through those fields.
        /// </summary>
        public void InitKOSY()
        {
            // The work below touches controls of myFormInit (TopMost, the status label, Update,
            // Visible), and WinForms only allows that on the thread that created the form. When
            // called from another thread, the method re-enters itself through Invoke. Invoke
            // blocks the calling thread until the run on the UI thread has finished, and this call
            // then returns without doing anything further itself.
            if (this.myFormInit.InvokeRequired)
            {
                InitKOSYCallback delegateMassnahme = new InitKOSYCallback(this.InitKOSY);
                // The delegate wraps this parameterless method, hence the empty argument array. If
                // the signature of InitKOSYCallback and the argument count disagreed, Invoke would
                // throw at run time.
                myFormInit.Invoke(delegateMassnahme, new object[] {});
            }
            else
            {

                // Err is the single result code threaded through every step: 0 means success, and
                // each step overwrites it through its out parameter. The guards test it before
                // each step, so a nonzero value stops the chain. The ErrVorher saves are the
                // places where an earlier code is kept from being overwritten.
                int Err = 0;
                // ACK first holds the reply to the opening 0x11 byte. It is reused in the
                // 0x02/0x0A sub-case for a second reply byte.
                byte ACK;
                // StsByte is only assigned in the ESC branch. Its low four bits pick the sub-case
                // there, and bits 0x08 and 0x10 later decide the RAM damage state.
                byte StsByte;
                int IdxBae;
                // result receives the reply of HoleCodeC1bis4 in the heating block, where the
                // value 255 and bit 0x02 each select a warning message.
                int result;
                int ErrVorher;  // an earlier error that a later step must not clear

                // These three flags are reset before anything else, so a stop request or
                // emergency-stop state from a previous run cannot leak into this one. intKosyIstDa
                // starts at 0, the value that most failed runs fall back to in the exit mapping.
                DAT.A.intKosyIstDa = 0;
                DAT.A.StopFlag = false;
                DAT.A.intNothalt = false;

                // When bit 0x02 of DevFlag is set, the whole hardware initialisation is skipped
                // and intKosyIstDa is set to -1, the same value the success path writes at the
                // end. Nothing else happens in that case: TCPdoSendReceive, AnzahlBefehl, the form
                // and EEPROMParameterSpeichern keep the values they had.
                if ((DAT.A.CustSet.DevFlag & 0x02) == 0x02)
                {
                    DAT.A.intKosyIstDa = -1;
                    return;
                }

                // TCPdoSendReceive is held false while the handshake and configuration run. It is
                // set back to true after the exit mapping at the end of the communication branch.
                DAT.A.TCPdoSendReceive = false;

                // Debug start marker, written only when doBugPrint is on. The matching end marker
                // is written at the end of the method.
                if (DAT.A.CustSet.doBugPrint == true)
                    TextDatei.BugPrint("Beginn InitKOSY()", true);

                // The init form is taken out of TopMost mode for touch-screen, stealth or
                // WeberAuto setups, so in those setups it no longer stays above other windows. In
                // every other setup its TopMost setting is left as it was.
                if (DAT.A.CustSet.TouchScreenMode > 0 || DAT.A.CustSet.StealthMode || DAT.A.WeberAuto == true)
                {
                    this.myFormInit.TopMost = false;
                }

                // Ergebniscode setzen
                Err = 0;
                // Anzahl Info-Anzeigen auf 0 setzen
                AnzahlBefehl = 0;
                // Start marker in the COM log, stamped with the current local time. Each reply
                // branch below writes a similar marker, so the log shows which branch was taken.
                if (COMLogOn)
                {
                    this.myCOMLog.WriteToLogFile("Start InitKosy==>:" + DateTime.Now.ToString());
                }
                // serielle Schnittstelle init
                this.InitSerKosy();

                // Fehler bei Init liegen vor?
                if ((Err != 0))
                {
                    // Routine beenden
                    return;
                }
                // Ende Failure
                else
                {
                    // Opening handshake: the byte 0x11 is sent and one reply byte is awaited, with
                    // NormTOut passed to WaitByte. The reply alone decides which branch of the
                    // switch runs. A failing read shows up as a nonzero Err, which skips the
                    // switch and the collision block inside it and leaves the code to the exit
                    // mapping.
                    this.SendByte(0x11);
                    this.WaitByte(out ACK, out Err, NormTOut);

                    if (Err == 0)
                    {
                        // Four reply kinds are distinguished. 0x06 (ACK) runs the full
                        // configuration chain. 0x1B (ESC) reads a status byte and runs one of
                        // several sub-chains. 0x18 (CAN) hands over to HandleCancel. Any other
                        // byte sets Err = 1.
                        switch (ACK)
                        {

                            case 0x06:	// ACK
                                {
                                    if (COMLogOn) this.myCOMLog.WriteToLogFile("InitKosy, case ACK ==>:" + DateTime.Now.ToString());
                                    // Before anything is configured, the controller must follow
                                    // with the ENQ code. If WaitCode reports a nonzero Err, the
                                    // whole ACK chain is skipped and the run ends as failed.
                                    this.WaitCode(ENQ, out Err);

                                    if (Err == 0)
                                    {
                                        DAT.A.intRichtung = 0;	// Bulc->Kosy
                                        // SetVersionFunctions is the first step after the
                                        // handshake. Its Err feeds the HandleStepError call that
                                        // follows, which receives Err by reference and can
                                        // therefore both read it and change it before the guard
                                        // below tests it.
                                        this.SetVersionFunctions(out Err);				// Versionsinfos setzen in KOSY.C

                                        // Kosy-Info löschen  
                                        this.HandleStepError(0x1b, ref Err);

                                        // Prozentanzeige und Variablenübergabe an KOSY
                                        if ((DAT.A.StopFlag == false) && (Err == 0))
                                        {
                                            // The steps up to the limit-switch step only run for
                                            // controls with the KOSY_CTRL property. Without it,
                                            // the ACK chain goes straight to SendLimiten.
                                            if ((DAT.COMD.ControlProps & (uint)DAT.CtrlProps.CtrlPropKOSY_CTRL) == (uint)DAT.CtrlProps.CtrlPropKOSY_CTRL)
                                            {
                                                // Prozentanzeigeform
                                                if ((DAT.A.StopFlag == false) && (Err == 0))
                                                {
                                                    // ShowProzentAnzeigeBefehl returns a form that
                                                    // replaces myFormInit. From here on, every progress
                                                    // call, status update and the final Visible = false
                                                    // act on the returned form, not on the one checked
                                                    // by InvokeRequired at the start. The first
                                                    // ProzentAnzeigenBefehl call runs while AnzahlBefehl
                                                    // is still 0, before any command is sent.
                                                    this.myFormInit = this.ShowProzentAnzeigeBefehl();
                                                    this.ProzentAnzeigenBefehl(this.myFormInit);
                                                    this.SetSlaveAddress(out Err);
                                                    // AnzahlBefehl counts finished steps for the
                                                    // progress display. It is raised after each step
                                                    // even when the step's inner condition skipped the
                                                    // actual call, so the count does not depend on
                                                    // IndexBAE or the axis flags. When a step fails, the
                                                    // following steps are skipped and the counter stops
                                                    // there.
                                                    AnzahlBefehl = AnzahlBefehl + 1;
                                                    this.ProzentAnzeigenBefehl(this.myFormInit);
                                                };
                                                
                                                if ((DAT.A.StopFlag == false) && (Err == 0))
                                                {
                                                    // SetVRefParallel runs only when the slave address
                                                    // step succeeded and no stop is pending.
                                                    this.SetVRefParallel(out Err);
                                                    AnzahlBefehl = AnzahlBefehl + 1;
                                                    this.ProzentAnzeigenBefehl(this.myFormInit);
                                                };

                                                if ((DAT.A.StopFlag == false) && (Err == 0))
                                                {
                                                    // CodeCTyp is sent only for BAE indices 0, 1, 7 and
                                                    // 12. For any other index, Err keeps the 0 from the
                                                    // previous step and the chain continues, with the
                                                    // counter still advancing.
                                                    if (((DAT.A.IndexBAE == 0) || (DAT.A.IndexBAE == 1) ||
                                                            (DAT.A.IndexBAE == 7) || (DAT.A.IndexBAE == 12)))
                                                    {
                                                        this.CodeCTyp(out Err);
                                                    }

                                                    AnzahlBefehl = AnzahlBefehl + 1;
                                                    this.ProzentAnzeigenBefehl(this.myFormInit);
                                                };

                                                if ((DAT.A.StopFlag == false) && (Err == 0))
                                                {
                                                    // CodeUType is sent only when the U-axis check is
                                                    // enabled. The counter advances either way.
                                                    if (DAT.A.CheckUAchse)
                                                        this.CodeUType(out Err);

                                                    AnzahlBefehl = AnzahlBefehl + 1;
                                                    this.ProzentAnzeigenBefehl(this.myFormInit);
                                                };
                                            };

                                            //Endabschalter/Wählrad-Schalter
                                            ErrVorher = Err;
                                            // SendLimiten runs without a StopFlag or Err guard and
                                            // for every control type, so the limits are sent even
                                            // after an earlier step failed. ErrVorher keeps the
                                            // first error. For example, if SetVRefParallel left
                                            // Err = 5 and SendLimiten returns 0, Err is put back
                                            // to 5. The guarded steps below then stay skipped, and
                                            // the exit mapping still sees the failure.
                                            this.SendLimiten(out Err);
                                            if (ErrVorher != 0) Err = ErrVorher;

                                            //Eingabeparametres
                                            if ((DAT.A.ControlVersion < 200) && (Err == 0))
                                            {
                                                // In the ACK branch, coordinates are sent only to
                                                // controls reporting a ControlVersion below 200. A
                                                // version of 200 or above skips this step with Err
                                                // unchanged.
                                                this.SendKoordinaten(out Err);
                                            }
                                            
                                            //Parameter
                                            if ((DAT.COMD.ControlProps & (uint)DAT.CtrlProps.CtrlPropMSM) == (uint)DAT.CtrlProps.CtrlPropMSM)
                                            {
                                                // MSM and KOSY_CTRL are tested as if/else-if. A
                                                // control with the MSM bit gets only the rotation
                                                // ramp and the Kosy ramp here, and it never reaches
                                                // the KOSY_CTRL parameter block below, even when
                                                // that bit is set too. URampe and KosyRampe are
                                                // passed by reference, so these calls can change the
                                                // stored values.
                                                if ((DAT.A.StopFlag == false) && (Err == 0))
                                                    this.SetDrehRampe(ref DAT.A.URampe, out Err);
                                                if ((DAT.A.StopFlag == false) && (Err == 0))
                                                    this.SetKosyRampe(ref DAT.A.KosyRampe, out Err);
                                            }
                                            else if ((DAT.COMD.ControlProps & (uint)DAT.CtrlProps.CtrlPropKOSY_CTRL) == (uint)DAT.CtrlProps.CtrlPropKOSY_CTRL)
                                            {
                                                //Abschaltbedeutungen
                                                if ((DAT.A.OEMmajNccad != 1) && (DAT.A.StopFlag == false) && (Err == 0))
                                                {
                                                    // The C-axis parameters are sent only for BAE
                                                    // indices 0 and 1. When OEMmajNccad equals 1, the
                                                    // whole step is skipped, and unlike most steps the
                                                    // counter does not advance either.
                                                    if (DAT.A.IndexBAE == 0 || DAT.A.IndexBAE == 1)   //Nur für Servoregler
                                                        this.SetParameterCAchse(out Err);
                                                    AnzahlBefehl = AnzahlBefehl + 1;
                                                    this.ProzentAnzeigenBefehl(this.myFormInit);
                                                };


                                                if ((DAT.A.StopFlag == false) && (Err == 0))
                                                {
                                                    // Limit switch parameters are sent for every
                                                    // KOSY_CTRL control that got this far without error
                                                    // or stop.
                                                    this.SetParameterEndschalter(out Err);
                                                    AnzahlBefehl = AnzahlBefehl + 1;
                                                    this.ProzentAnzeigenBefehl(this.myFormInit);
                                                };

                                                if ((DAT.A.StopFlag == false) && (Err == 0))
                                                {
                                                    this.SetParameterEndstufe(out Err);
                                                    AnzahlBefehl = AnzahlBefehl + 1;
                                                    this.ProzentAnzeigenBefehl(this.myFormInit);
                                                };

                                                if ((DAT.A.StopFlag == false) && (Err == 0))
                                                {
                                                    // Position-measuring parameters are sent only when
                                                    // WegmessJaNein is true. The step still counts when
                                                    // they are not sent.
                                                    if (DAT.A.WegmessJaNein == true)
                                                    {
                                                        this.SetParameterWegmess(out Err);
                                                    }
                                                    AnzahlBefehl = AnzahlBefehl + 1;
                                                    this.ProzentAnzeigenBefehl(this.myFormInit);
                                                };

                                                if ((DAT.A.OEMmajNccad != 1) && (DAT.A.StopFlag == false) && (Err == 0))
                                                {
                                                    // SetServoCAxisType is sent only when the
                                                    // MotEncoderParameterSetzen property is absent and
                                                    // the BAE index is 0 or 1. Controls with that
                                                    // property get direction and current in the block
                                                    // further down.
                                                    if ((DAT.COMD.ControlProps & (uint)DAT.CtrlProps.CtrlPropMotEncoderParameterSetzen) == 0)
                                                    {
                                                        if (DAT.A.IndexBAE == 0 || DAT.A.IndexBAE == 1)   //Nur für Servoregler
                                                            if (DAT.A.StopFlag == false && Err == 0)
                                                                this.SetServoCAxisType(out Err);
                                                    }

                                                    AnzahlBefehl = AnzahlBefehl + 1;
                                                    this.ProzentAnzeigenBefehl(this.myFormInit);
                                                };

                                                // UAchse
                                                if ((DAT.A.StopFlag == false) && (Err == 0))
                                                {
                                                    // U-axis parameters follow the same pattern as
                                                    // CodeUType above: sent only with CheckUAchse,
                                                    // counted either way.
                                                    if (DAT.A.CheckUAchse)
                                                        this.SetParameterUAchse(out Err);
                                                    AnzahlBefehl = AnzahlBefehl + 1;
                                                    this.ProzentAnzeigenBefehl(this.myFormInit);
                                                };

                                                if ((DAT.A.StopFlag == false) && (Err == 0))
                                                {
                                                    // For controls without MotEncoderParameterSetzen,
                                                    // SetParameterSecurity is the last configuration
                                                    // step of the ACK branch.
                                                    this.SetParameterSecurity(out Err);
                                                    AnzahlBefehl = AnzahlBefehl + 1;
                                                    this.ProzentAnzeigenBefehl(this.myFormInit);
                                                };

                                                // Direction and BAE current are sent only for
                                                // controls with MotEncoderParameterSetzen.
                                                // SetDirection has no counter step of its own, and
                                                // only SetCurrentBae advances the progress display.
                                                if ((DAT.COMD.ControlProps & (uint)DAT.CtrlProps.CtrlPropMotEncoderParameterSetzen) ==
                                                    (uint)DAT.CtrlProps.CtrlPropMotEncoderParameterSetzen)
                                                {
                                                    //Drehrichtung
                                                    if ((DAT.A.StopFlag == false) && (Err == 0))
                                                    {
                                                        this.SetDirection(out Err);
                                                    }

                                                    //current BAE
                                                    if ((DAT.A.StopFlag == false) && (Err == 0))
                                                    {
                                                        this.SetCurrentBae(out Err);
                                                        AnzahlBefehl = AnzahlBefehl + 1;
                                                        this.ProzentAnzeigenBefehl(this.myFormInit);
                                                    };
                                                };
                                            };
                                        };
                                    };

                                    break;
                                }

                            // In the ESC branch, the controller first sends a status byte and then
                            // ENQ, and both must arrive without error before anything is
                            // configured. A failing read leaves Err nonzero and ends the run as
                            // failed.
                            case 0x1b:	// ESC -> es kann hoffentlich nur falsche Reaktion nach Reset sein
                                {
                                    if (COMLogOn) this.myCOMLog.WriteToLogFile("InitKosy, case ESC ==>:" + DateTime.Now.ToString());
                                    this.WaitByte(out StsByte, out Err, NormTOut);
                                    // Status auf welche Version kann einzeln reagiert werden
                                    if ((DAT.A.StopFlag == false) && (Err == 0))
                                    {
                                        this.WaitCode(ENQ, out Err);

                                        if ((DAT.A.StopFlag == false) && (Err == 0))
                                        {
                                            // Only the low four bits of the status byte select the
                                            // path, while bits 0x08 and 0x10 are kept for the RAM
                                            // damage check. For example, StsByte 0x19 gives 0x19 &
                                            // 0x0F = 0x09 and takes the path just below, and 0x13
                                            // gives 0x03 and takes the second path. Low nibbles
                                            // 0x00, 0x04, 0x06, 0x08, 0x0C and 0x0E match no case,
                                            // so nothing is sent and Err stays 0 from WaitCode,
                                            // which the exit mapping treats as success.
                                            switch (StsByte & 0x0F)
                                            {

                                                // Low nibble 0x01 or 0x09: SetVersionFunctions runs
                                                // first. For KOSY_CTRL controls, an EEPROM
                                                // comparison and a configuration chain like the ACK
                                                // branch follow, with a status text shown after most
                                                // steps.
                                                case 0x01:	// alle Vorgänge wie bei ACK
                                                case 0x09:
                                                    // Versionsinfos setzen in KOSY.C
                                                    this.SetVersionFunctions(out Err);

                                                    if (Err == 0)
                                                    {
                                                        if ((DAT.COMD.ControlProps &
                                                                (uint)DAT.CtrlProps.CtrlPropKOSY_CTRL) ==
                                                            (uint)DAT.CtrlProps.CtrlPropKOSY_CTRL)
                                                        {
                                                            // Parameter aus EEPROM holen
                                                            if ((DAT.COMD.ControlProps &
                                                                    (uint)DAT.CtrlProps.CtrlPropMotEncoderParameterSetzen) ==
                                                                (uint)DAT.CtrlProps.CtrlPropMotEncoderParameterSetzen)
                                                            {
                                                                // For controls with MotEncoderParameterSetzen, the
                                                                // EEPROM version is read. When TMRa is also present,
                                                                // the Kosy ramp is then sent without the full-ramp
                                                                // flag, and the stored parameters are compared by
                                                                // PruefeHashWerte. These calls write Err one after
                                                                // another with no guard in between, so the code left
                                                                // by the last of them is what the next guard tests.
                                                                this.GetEEPROMversion(out Err);

                                                                if ((DAT.COMD.ControlProps &
                                                                        (uint)DAT.CtrlProps.CtrlPropTMRa) ==
                                                                    (uint)DAT.CtrlProps.CtrlPropTMRa)
                                                                {
                                                                    // send Kosy-Ramp
                                                                    this.SetKosyRampe(ref DAT.A.KosyRampe, false, out Err);

                                                                    // Funktion zum Prüfen der Parameterwerte in der EEPROM gegenüber denen in der Programmiersoftware
                                                                    this.PruefeHashWerte(out IdxBae);

                                                                    // If a parameter save was requested and nothing
                                                                    // failed or stopped, download settings are switched
                                                                    // on with true and the EEPROM version is written.
                                                                    // Otherwise download settings are called with false.
                                                                    // In the save case, the Err of SetEEPROMversion
                                                                    // replaces that of SetDownLoadSettings.
                                                                    if ((DAT.A.EEPROMParameterSpeichern == true) && (DAT.A.StopFlag == false) && (Err == 0))
                                                                    {
                                                                        this.SetDownLoadSettings(true, out Err);
                                                                        this.SetEEPROMversion(out Err);
                                                                    }
                                                                    else
                                                                    {
                                                                        this.SetDownLoadSettings(false, out Err);
                                                                        // In Develop mode, a 1250 Hz beep of 125 ms marks
                                                                        // that the EEPROM was not rewritten. The same beep
                                                                        // marks the other skipped resend steps further down.
                                                                        if (DAT.A.Develop == true)
                                                                            System.Console.Beep(1250, 125);
                                                                    };
                                                                };
                                                            };

                                                            //Prozentanzeige
                                                            if ((DAT.A.StopFlag == false) && (Err == 0))
                                                            {
                                                                // In this path the progress form is created only
                                                                // after the EEPROM block succeeded. If that block
                                                                // failed, the later status updates act on the form
                                                                // that myFormInit held before.
                                                                this.myFormInit = this.ShowProzentAnzeigeBefehl();
                                                                this.ProzentAnzeigenBefehl(this.myFormInit);

                                                                // The slave address is resent only when the hash
                                                                // comparison left EEPROMHashKosyNccadGleich false or
                                                                // a save was requested. When the controller already
                                                                // holds matching parameters, the step is skipped but
                                                                // still counted.
                                                                if ((Err == 0) && ((DAT.A.EEPROMHashKosyNccadGleich == false)
                                                                        || DAT.A.EEPROMParameterSpeichern == true))
                                                                {
                                                                    this.SetSlaveAddress(out Err);
                                                                }
                                                                else if (DAT.A.Develop == true)
                                                                    System.Console.Beep(1250, 125);

                                                                AnzahlBefehl = AnzahlBefehl + 1;
                                                                this.ProzentAnzeigenBefehl(this.myFormInit);

                                                                // TexteNccad.GetText supplies the status text for
                                                                // each step. Update repaints the form at once: this
                                                                // method holds the UI thread, so no paint messages
                                                                // would be handled until it returns.
                                                                this.myFormInit.LAB_StatusText.Text = TexteNccad.GetText("WH284");
                                                                this.myFormInit.Update();

                                                            };

                                                            //v.ref to parallel
                                                            if ((DAT.A.StopFlag == false) && (Err == 0))
                                                            {
                                                                this.SetVRefParallel(out Err);
                                                                AnzahlBefehl = AnzahlBefehl + 1;
                                                                this.ProzentAnzeigenBefehl(this.myFormInit);

                                                                this.myFormInit.LAB_StatusText.Text =
                                                                    TexteNccad.GetText("WH285");
                                                                this.myFormInit.Update();
                                                            };

                                                            //Kuerzverfahren

                                                            if ((DAT.A.StopFlag == false) && (Err == 0)
                                                                && (DAT.A.OEMmajNccad != 1))
                                                            {
                                                                // Unlike in the ACK branch, CodeCTyp is skipped
                                                                // entirely here, counter included, when OEMmajNccad
                                                                // equals 1. Otherwise it is sent for BAE 0, 1, 7 and
                                                                // 12.
                                                                if (((DAT.A.IndexBAE == 0) || (DAT.A.IndexBAE == 1) ||
                                                                        (DAT.A.IndexBAE == 7) ||
                                                                        (DAT.A.IndexBAE == 12)))
                                                                    this.CodeCTyp(out Err);

                                                                AnzahlBefehl = AnzahlBefehl + 1;
                                                                this.ProzentAnzeigenBefehl(this.myFormInit);

                                                                this.myFormInit.LAB_StatusText.Text =
                                                                    TexteNccad.GetText("WH286");
                                                                this.myFormInit.Update();
                                                            };

                                                            //UAchse
                                                            if ((DAT.A.StopFlag == false) && (Err == 0))
                                                            {
                                                                if (DAT.A.CheckUAchse)
                                                                    this.CodeUType(out Err);

                                                                AnzahlBefehl = AnzahlBefehl + 1;
                                                                this.ProzentAnzeigenBefehl(this.myFormInit);

                                                                this.myFormInit.LAB_StatusText.Text =
                                                                    TexteNccad.GetText("WH287");
                                                                this.myFormInit.Update();
                                                            };

                                                            //OperationTime ermitteln

                                                            if ((DAT.A.StopFlag == false) && (Err == 0))
                                                            {
                                                                // ReceiveOpTime runs after the U-axis type step, and
                                                                // its Err decides whether the feature-flag step
                                                                // below runs.
                                                                this.ReceiveOpTime(out Err);

                                                                AnzahlBefehl = AnzahlBefehl + 1;
                                                                this.ProzentAnzeigenBefehl(this.myFormInit);

                                                                this.myFormInit.LAB_StatusText.Text =
                                                                    TexteNccad.GetText("WH288");
                                                                this.myFormInit.Update();
                                                            };

                                                            if ((DAT.A.StopFlag == false) && (Err == 0))
                                                            {
                                                                // ReceiveEEPromFeatureFlag is the last step inside
                                                                // the KOSY_CTRL block of this path. Its Err gates
                                                                // the coordinates that follow.
                                                                this.ReceiveEEPromFeatureFlag(out Err);

                                                                AnzahlBefehl = AnzahlBefehl + 1;
                                                                this.ProzentAnzeigenBefehl(this.myFormInit);

                                                                this.myFormInit.LAB_StatusText.Text =
                                                                    TexteNccad.GetText("FeatureFlag geholt");
                                                                this.myFormInit.Update();

                                                            };
                                                        };

                                                        //Eingabeparametres
                                                        if ((DAT.A.StopFlag == false) && (Err == 0))
                                                        {
                                                            // In this path, coordinates are sent for every
                                                            // ControlVersion and whether or not KOSY_CTRL is
                                                            // set, unlike in the ACK branch.
                                                            this.SendKoordinaten(out Err);
                                                            this.myFormInit.LAB_StatusText.Text =
                                                                TexteNccad.GetText("WH289");
                                                            this.myFormInit.Update();
                                                        };

                                                        //Wegmess
                                                        if (
                                                            ((DAT.COMD.ControlProps &
                                                                (uint)DAT.CtrlProps.CtrlPropKOSY_CTRL) ==
                                                                (uint)DAT.CtrlProps.CtrlPropKOSY_CTRL)
                                                            && (DAT.A.StopFlag == false) && (Err == 0))
                                                        {
                                                            // The counter-measure data is sent only when
                                                            // WegmessJaNein is true. For KOSY_CTRL controls, the
                                                            // step and its status text count either way.
                                                            if (DAT.A.WegmessJaNein == true)
                                                            {
                                                                this.SendCounterMeasure(out Err);
                                                            }
                                                            AnzahlBefehl = AnzahlBefehl + 1;
                                                            this.ProzentAnzeigenBefehl(this.myFormInit);

                                                            this.myFormInit.LAB_StatusText.Text =
                                                                TexteNccad.GetText("WH290");
                                                            this.myFormInit.Update();
                                                        };

                                                        //Endabschalter/Wählrad-Schalter
                                                        if ((DAT.A.StopFlag == false) && (Err == 0))
                                                        {
                                                            // SendLimiten is guarded here, unlike in the ACK
                                                            // branch, so a stop or an earlier error skips it and
                                                            // everything after it in this path.
                                                            this.SendLimiten(out Err);
                                                            this.myFormInit.LAB_StatusText.Text =
                                                                TexteNccad.GetText("WH291");
                                                            this.myFormInit.Update();

                                                            // send Kosy-Ramp and Motor-Ramp
                                                            if ((DAT.COMD.ControlProps & (uint)DAT.CtrlProps.CtrlPropMSM) ==
                                                                (uint)DAT.CtrlProps.CtrlPropMSM)
                                                            {
                                                                // For MSM controls, the rotation ramp and the Kosy
                                                                // ramp are sent, each under its own guard. The RAM
                                                                // damage state is then evaluated from the status
                                                                // byte read at the start of the ESC branch.
                                                                if ((DAT.A.StopFlag == false) && (Err == 0))
                                                                    this.SetDrehRampe(ref DAT.A.URampe, out Err);
                                                                if ((DAT.A.StopFlag == false) && (Err == 0))
                                                                    this.SetKosyRampe(ref DAT.A.KosyRampe, out Err);

                                                                // Ram Damage
                                                                if (((DAT.A.StopFlag == false) && (Err == 0)) &&
                                                                    (((DAT.COMD.ControlProps &
                                                                            (uint)DAT.CtrlProps.CtrlPropRamDamage) ==
                                                                        (uint)DAT.CtrlProps.CtrlPropRamDamage) ||
                                                                    ((DAT.COMD.ControlProps &
                                                                            (uint)DAT.CtrlProps.CtrlPropRamDamageRepaired) ==
                                                                        (uint)DAT.CtrlProps.CtrlPropRamDamageRepaired)))
                                                                {
                                                                    // The RAM damage check runs only when one of the two
                                                                    // RAM damage properties is set. Bit 0x08 clear gives
                                                                    // RamDamage = 1; bit 0x08 set together with bit 0x10
                                                                    // gives 2; both outcomes clear the two properties.
                                                                    // For example, StsByte 0x01 gives 1, and 0x19 gives
                                                                    // 2. With 0x09, bit 0x08 is set and 0x10 clear, so
                                                                    // RamDamage and both properties are left unchanged.
                                                                    if ((StsByte & 0x08) == 0)
                                                                    {
                                                                        DAT.A.RamDamage = 1;
                                                                        // Ram Damage Flag und Ram Damage Repaired Flag löschen
                                                                        DAT.COMD.ControlProps &= ~(uint)DAT.CtrlProps.CtrlPropRamDamage;
                                                                        DAT.COMD.ControlProps &= ~(uint)DAT.CtrlProps.CtrlPropRamDamageRepaired;
                                                                    }
                                                                    else if ((StsByte & 0x10) == 0x10)
                                                                    {
                                                                        DAT.A.RamDamage = 2;
                                                                        // Ram Damage Flag und Ram Damage Repaired Flag löschen
                                                                        DAT.COMD.ControlProps &= ~(uint)DAT.CtrlProps.CtrlPropRamDamage;
                                                                        DAT.COMD.ControlProps &= ~(uint)DAT.CtrlProps.CtrlPropRamDamageRepaired;
                                                                    };


                                                                };

                                                            }
                                                            else if ((DAT.COMD.ControlProps &
                                                                        (uint)DAT.CtrlProps.CtrlPropKOSY_CTRL) ==
                                                                    (uint)DAT.CtrlProps.CtrlPropKOSY_CTRL)
                                                            {
                                                                //Abschaltbedeutungen
                                                                if ((DAT.A.StopFlag == false) && (Err == 0))
                                                                {
                                                                    {

                                                                        // send Kosy-Ramp
                                                                        if ((DAT.A.StopFlag == false) && (Err == 0)
                                                                            && ((DAT.A.EEPROMHashKosyNccadGleich == false) ||
                                                                                DAT.A.EEPROMParameterSpeichern == true))

                                                                            this.SetKosyRampe(ref DAT.A.KosyRampe, out Err);
                                                                        else if (DAT.A.Develop == true)
                                                                            System.Console.Beep(1250, 125);
                                                                    }
                                                                    // The Kosy ramp is resent under the same hash/save
                                                                    // condition as the slave address. The counter and
                                                                    // the status text advance even when the ramp was
                                                                    // skipped.
                                                                    AnzahlBefehl = AnzahlBefehl + 1;
                                                                    this.ProzentAnzeigenBefehl(this.myFormInit);

                                                                    this.myFormInit.LAB_StatusText.Text =
                                                                        TexteNccad.GetText("WH292");
                                                                    this.myFormInit.Update();
                                                                };

                                                                //Service Features ändern sich nichts
                                                                if ((DAT.A.StopFlag == false) && (Err == 0)
                                                                    && (DAT.A.OEMmajNccad != 1))
                                                                {
                                                                    // C-axis parameters are sent only for BAE 0 and 1.
                                                                    // When OEMmajNccad equals 1, the step is skipped
                                                                    // without counting.
                                                                    if (((DAT.A.IndexBAE == 0) || (DAT.A.IndexBAE == 1)))
                                                                        this.SetParameterCAchse(out Err);
                                                                    AnzahlBefehl = AnzahlBefehl + 1;
                                                                    this.ProzentAnzeigenBefehl(this.myFormInit);
                                                                    this.myFormInit.LAB_StatusText.Text =
                                                                        TexteNccad.GetText("WH293");
                                                                    this.myFormInit.Update();
                                                                };

                                                                if ((DAT.A.StopFlag == false) && (Err == 0))
                                                                {
                                                                    // Limit switch and output stage parameters follow
                                                                    // for every KOSY_CTRL control in this path that has
                                                                    // no error or stop pending.
                                                                    this.SetParameterEndschalter(out Err);
                                                                    AnzahlBefehl = AnzahlBefehl + 1;
                                                                    this.ProzentAnzeigenBefehl(this.myFormInit);

                                                                    this.myFormInit.LAB_StatusText.Text =
                                                                        TexteNccad.GetText("WH294");
                                                                    this.myFormInit.Update();
                                                                };

                                                                if ((DAT.A.StopFlag == false) && (Err == 0))
                                                                {
                                                                    this.SetParameterEndstufe(out Err);
                                                                    AnzahlBefehl = AnzahlBefehl + 1;
                                                                    this.ProzentAnzeigenBefehl(this.myFormInit);

                                                                    this.myFormInit.LAB_StatusText.Text =
                                                                        TexteNccad.GetText("WH295");
                                                                    this.myFormInit.Update();
                                                                };

                                                                if ((DAT.A.StopFlag == false) && (Err == 0))
                                                                {
                                                                    if (DAT.A.WegmessJaNein == true)
                                                                    {
                                                                        this.SetParameterWegmess(out Err);
                                                                    }
                                                                    AnzahlBefehl = AnzahlBefehl + 1;
                                                                    this.ProzentAnzeigenBefehl(this.myFormInit);

                                                                    this.myFormInit.LAB_StatusText.Text =
                                                                        TexteNccad.GetText("WH290");
                                                                    this.myFormInit.Update();
                                                                };

                                                                if ((DAT.A.StopFlag == false) && (Err == 0)
                                                                    && (DAT.A.OEMmajNccad != 1))
                                                                {
                                                                    {
                                                                        // SetServoCAxisType needs BAE 0 or 1 and the absence
                                                                        // of MotEncoderParameterSetzen. When OEMmajNccad
                                                                        // equals 1, the whole step, counter and status text
                                                                        // included, is skipped.
                                                                        if ((DAT.A.IndexBAE == 0) || (DAT.A.IndexBAE == 1))
                                                                            if ((DAT.COMD.ControlProps &
                                                                                    (uint)DAT.CtrlProps
                                                                                        .CtrlPropMotEncoderParameterSetzen) ==
                                                                                0)
                                                                            {
                                                                                if (DAT.A.StopFlag == false && Err == 0)

                                                                                    this.SetServoCAxisType(out Err);
                                                                            };
                                                                    }

                                                                    AnzahlBefehl = AnzahlBefehl + 1;
                                                                    this.ProzentAnzeigenBefehl(this.myFormInit);

                                                                    this.myFormInit.LAB_StatusText.Text =
                                                                        TexteNccad.GetText("WH296");
                                                                    this.myFormInit.Update();
                                                                };

                                                                if ((DAT.A.StopFlag == false) && (Err == 0))
                                                                {
                                                                    if (DAT.A.CheckUAchse)
                                                                        this.SetParameterUAchse(out Err);
                                                                    AnzahlBefehl = AnzahlBefehl + 1;
                                                                    this.ProzentAnzeigenBefehl(this.myFormInit);

                                                                    this.myFormInit.LAB_StatusText.Text =
                                                                        TexteNccad.GetText("WH297");
                                                                    this.myFormInit.Update();
                                                                };

                                                                if ((DAT.A.StopFlag == false) && (Err == 0)
                                                                    && ((DAT.COMD.ControlProps &
                                                                            (uint)DAT.CtrlProps
                                                                                .CtrlPropMotEncoderParameterSetzen) ==
                                                                        (uint)DAT.CtrlProps
                                                                            .CtrlPropMotEncoderParameterSetzen))
                                                                {
                                                                    // For MotEncoderParameterSetzen controls, the axis
                                                                    // ramps follow. The C-axis ramp goes to BAE 0, 1, 7
                                                                    // and 12 and, when OEMmajNccad is 1, is not even
                                                                    // counted. The U and V ramps come next.
                                                                    if (DAT.A.OEMmajNccad != 1)
                                                                    {
                                                                        if (((DAT.A.IndexBAE == 0) || (DAT.A.IndexBAE == 1) ||
                                                                                (DAT.A.IndexBAE == 7) ||
                                                                                (DAT.A.IndexBAE == 12)))
                                                                            this.SetRampeCAchse(out Err);
                                                                        AnzahlBefehl = AnzahlBefehl + 1;
                                                                        this.ProzentAnzeigenBefehl(this.myFormInit);

                                                                        this.myFormInit.LAB_StatusText.Text =
                                                                            TexteNccad.GetText("WH298");
                                                                        this.myFormInit.Update();
                                                                    }


                                                                    if ((DAT.A.StopFlag == false) && (Err == 0))
                                                                    {
                                                                        if (DAT.A.CheckUAchse)
                                                                            this.SetRampeUAchse(out Err);
                                                                        // In this path, the V-axis ramp needs the TMRa
                                                                        // property, CheckVAchse and no error from the U-axis
                                                                        // ramp just before it, besides the usual stop check.
                                                                        if ((DAT.A.StopFlag == false) && (Err == 0)
                                                                            && ((DAT.COMD.ControlProps &
                                                                                    (uint)DAT.CtrlProps.CtrlPropTMRa) ==
                                                                                (uint)DAT.CtrlProps.CtrlPropTMRa) &&
                                                                            DAT.A.CheckVAchse)
                                                                            this.SetRampeVAchse(out Err);

                                                                        AnzahlBefehl = AnzahlBefehl + 1;
                                                                        this.ProzentAnzeigenBefehl(this.myFormInit);

                                                                        this.myFormInit.LAB_StatusText.Text =
                                                                            TexteNccad.GetText("WH299");
                                                                        this.myFormInit.Update();
                                                                    };

                                                                    // SetDirection runs without a counter step of its
                                                                    // own. Only SetCurrentBae advances the progress
                                                                    // display afterwards.
                                                                    if ((DAT.A.StopFlag == false) && (Err == 0))
                                                                        this.SetDirection(out Err);
                                                                    if ((DAT.A.StopFlag == false) && (Err == 0))
                                                                    {
                                                                        this.SetCurrentBae(out Err);
                                                                        AnzahlBefehl = AnzahlBefehl + 1;
                                                                        this.ProzentAnzeigenBefehl(this.myFormInit);

                                                                    };
                                                                };

                                                                if ((DAT.A.StopFlag == false) && (Err == 0))
                                                                {
                                                                    // SetParameterSecurity closes the KOSY_CTRL chain of
                                                                    // this path for every control type that reached it
                                                                    // without error.
                                                                    this.SetParameterSecurity(out Err);
                                                                    AnzahlBefehl = AnzahlBefehl + 1;
                                                                    this.ProzentAnzeigenBefehl(this.myFormInit);

                                                                    this.myFormInit.LAB_StatusText.Text =
                                                                        TexteNccad.GetText("WH300");
                                                                    this.myFormInit.Update();
                                                                };
                                                            };
                                                        };
                                                    }
                                                    break;


                                                // Low nibble 0x03, 0x05, 0x07, 0x0B or 0x0D: this
                                                // path follows the 0x01/0x09 path but has no EEPROM
                                                // version or hash comparison, and it sends the slave
                                                // address and the Kosy ramp without the hash/save
                                                // condition. It shows no status texts, and each
                                                // failing step writes its name and code through
                                                // BugPrint when doBugPrint is on.
                                                case 0x03:	// alle wie bei ACK aber keine Koordinaten
                                                case 0x05:
                                                case 0x07:
                                                case 0x0B:
                                                case 0x0D:
                                                    // Versionsinfos setzen in KOSY.C
                                                    this.SetVersionFunctions(out Err);

                                                    // log error if occurs
                                                    if (Err != 0 && DAT.A.CustSet.doBugPrint == true)
                                                        TextDatei.BugPrint("SetVersionFunctions:ErrorCode: " + Err.ToString(), true);

                                                    // The KOSY_CTRL steps below run only for controls
                                                    // with that property. A failed SetVersionFunctions
                                                    // is logged above and then blocks them through the
                                                    // Err guards.
                                                    if ((DAT.COMD.ControlProps & (uint)DAT.CtrlProps.CtrlPropKOSY_CTRL) ==
                                                        (uint)DAT.CtrlProps.CtrlPropKOSY_CTRL)
                                                    {

                                                        //Prozentanzeige
                                                        if ((DAT.A.StopFlag == false) && (Err == 0))
                                                        {
                                                            // As in the other paths, the returned form replaces
                                                            // myFormInit for all later updates and for the final
                                                            // hiding.
                                                            this.myFormInit = this.ShowProzentAnzeigeBefehl();
                                                            this.ProzentAnzeigenBefehl(this.myFormInit);
                                                            this.SetSlaveAddress(out Err);
                                                            AnzahlBefehl = AnzahlBefehl + 1;
                                                            this.ProzentAnzeigenBefehl(this.myFormInit);

                                                            // log error if occurs
                                                            if (Err != 0 && DAT.A.CustSet.doBugPrint == true)
                                                                TextDatei.BugPrint("SetSlaveAddress:ErrorCode: " + Err.ToString(), true);
                                                        }

                                                        //v.ref to parallel
                                                        if ((DAT.A.StopFlag == false) && (Err == 0))
                                                        {
                                                            this.SetVRefParallel(out Err);
                                                            AnzahlBefehl = AnzahlBefehl + 1;
                                                            this.ProzentAnzeigenBefehl(this.myFormInit);

                                                            // log error if occurs
                                                            if (Err != 0 && DAT.A.CustSet.doBugPrint == true)
                                                                TextDatei.BugPrint("SetVRefParallel:ErrorCode: " + Err.ToString(), true);
                                                        }

                                                        //Kuerzverfahren
                                                        if ((DAT.A.StopFlag == false) && (Err == 0))
                                                        {
                                                            if (((DAT.A.IndexBAE == 0) || (DAT.A.IndexBAE == 1) || (DAT.A.IndexBAE == 7) || (DAT.A.IndexBAE == 12)))
                                                            {
                                                                this.CodeCTyp(out Err);

                                                                // log error if occurs
                                                                if (Err != 0 && DAT.A.CustSet.doBugPrint == true)
                                                                    TextDatei.BugPrint("CodeCTyp:ErrorCode: " + Err.ToString(), true);
                                                            }

                                                            AnzahlBefehl = AnzahlBefehl + 1;
                                                            this.ProzentAnzeigenBefehl(this.myFormInit);
                                                        }

                                                        //UAchse
                                                        if ((DAT.A.StopFlag == false) && (Err == 0))
                                                        {
                                                            if (DAT.A.CheckUAchse)
                                                            {
                                                                this.CodeUType(out Err);

                                                                // log error if occurs
                                                                if (Err != 0 && DAT.A.CustSet.doBugPrint == true)
                                                                    TextDatei.BugPrint("CodeUType:ErrorCode: " + Err.ToString(), true);
                                                            }

                                                            AnzahlBefehl = AnzahlBefehl + 1;
                                                            this.ProzentAnzeigenBefehl(this.myFormInit);
                                                        }

                                                        //OperationTime ermitteln
                                                        if ((DAT.A.StopFlag == false) && (Err == 0))
                                                        {
                                                            this.ReceiveOpTime(out Err);

                                                            AnzahlBefehl = AnzahlBefehl + 1;
                                                            this.ProzentAnzeigenBefehl(this.myFormInit);

                                                            // log error if occurs
                                                            if (Err != 0 && DAT.A.CustSet.doBugPrint == true)
                                                                TextDatei.BugPrint("ReceiveOpTime:ErrorCode: " + Err.ToString(), true);
                                                        }

                                                        if ((DAT.A.StopFlag == false) && (Err == 0))
                                                        {
                                                            this.ReceiveEEPromFeatureFlag(out Err);

                                                            AnzahlBefehl = AnzahlBefehl + 1;
                                                            this.ProzentAnzeigenBefehl(this.myFormInit);

                                                            // log error if occurs
                                                            if (Err != 0 && DAT.A.CustSet.doBugPrint == true)
                                                                TextDatei.BugPrint("ReceiveEEPromFeatureFlag:ErrorCode: " + Err.ToString(), true);
                                                        }
                                                    }

                                                    //Eingabeparametres
                                                    if ((DAT.A.StopFlag == false) && (Err == 0))
                                                    {
                                                        // Coordinates are sent here for every control type
                                                        // once the steps above succeeded.
                                                        this.SendKoordinaten(out Err);

                                                        // log error if occurs
                                                        if (Err != 0 && DAT.A.CustSet.doBugPrint == true)
                                                            TextDatei.BugPrint("SendKoordinaten:ErrorCode: " + Err.ToString(), true);
                                                    }

                                                    //Wegmess
                                                    if (((DAT.COMD.ControlProps &
                                                            (uint)DAT.CtrlProps.CtrlPropKOSY_CTRL) ==
                                                            (uint)DAT.CtrlProps.CtrlPropKOSY_CTRL)
                                                        && (DAT.A.StopFlag == false) && (Err == 0)
                                                        && (DAT.A.WegmessJaNein == true))
                                                    {
                                                        // Unlike in the 0x01/0x09 path, WegmessJaNein is
                                                        // part of the guard here, and this step has no
                                                        // counter at all.
                                                        this.SendCounterMeasure(out Err);

                                                        // log error if occurs
                                                        if (Err != 0 && DAT.A.CustSet.doBugPrint == true)
                                                            TextDatei.BugPrint("SendCounterMeasure:ErrorCode: " + Err.ToString(), true);
                                                    }

                                                    // Endabschalter/Wählrad-Schalter
                                                    if ((DAT.A.StopFlag == false) && (Err == 0))
                                                    {
                                                        // SendLimiten runs under the usual guard. The
                                                        // MSM/KOSY_CTRL choice after it is again if/else-if,
                                                        // so MSM wins when both bits are set.
                                                        this.SendLimiten(out Err);

                                                        // log error if occurs
                                                        if (Err != 0 && DAT.A.CustSet.doBugPrint == true)
                                                            TextDatei.BugPrint("SendLimiten:ErrorCode: " + Err.ToString(), true);

                                                        // send Kosy-Ramp and Motor-Ramp
                                                        if ((DAT.COMD.ControlProps & (uint)DAT.CtrlProps.CtrlPropMSM) ==
                                                            (uint)DAT.CtrlProps.CtrlPropMSM)
                                                        {
                                                            if ((DAT.A.StopFlag == false) && (Err == 0))
                                                            {
                                                                this.SetDrehRampe(ref DAT.A.URampe, out Err);

                                                                // log error if occurs
                                                                if (Err != 0 && DAT.A.CustSet.doBugPrint == true)
                                                                    TextDatei.BugPrint("SetDrehRampe:ErrorCode: " + Err.ToString(), true);
                                                            }
                                                            if ((DAT.A.StopFlag == false) && (Err == 0))
                                                            {
                                                                this.SetKosyRampe(ref DAT.A.KosyRampe, out Err);

                                                                // log error if occurs
                                                                if (Err != 0 && DAT.A.CustSet.doBugPrint == true)
                                                                    TextDatei.BugPrint("SetKosyRampe:ErrorCode: " + Err.ToString(), true);
                                                            }

                                                            // Ram Damage 
                                                            if (((DAT.A.StopFlag == false) && (Err == 0)) && 
                                                                (((DAT.COMD.ControlProps & (uint)DAT.CtrlProps.CtrlPropRamDamage) == (uint)DAT.CtrlProps.CtrlPropRamDamage) || 
                                                                ((DAT.COMD.ControlProps & (uint)DAT.CtrlProps.CtrlPropRamDamageRepaired) == (uint)DAT.CtrlProps.CtrlPropRamDamageRepaired)))
                                                            {
                                                                // This is the same RAM damage rule as in the
                                                                // 0x01/0x09 path, written with decimal masks: 8
                                                                // equals 0x08 and 16 equals 0x10.
                                                                if ((StsByte & 8) == 0)
                                                                {
                                                                    DAT.A.RamDamage = 1;
                                                                    // Ram Damage Flag und Ram Damage Repaired Flag löschen
                                                                    DAT.COMD.ControlProps &= ~(uint)DAT.CtrlProps.CtrlPropRamDamage;
                                                                    DAT.COMD.ControlProps &= ~(uint)DAT.CtrlProps.CtrlPropRamDamageRepaired;
                                                                }
                                                                else if ((StsByte & 0x10) == 16)
                                                                {
                                                                    DAT.A.RamDamage = 2;
                                                                    // Ram Damage Flag und Ram Damage Repaired Flag löschen
                                                                    DAT.COMD.ControlProps &= ~(uint)DAT.CtrlProps.CtrlPropRamDamage;
                                                                    DAT.COMD.ControlProps &= ~(uint)DAT.CtrlProps.CtrlPropRamDamageRepaired;
                                                                }
                                                            }
                                                        }
                                                        else if ((DAT.COMD.ControlProps &
                                                                    (uint)DAT.CtrlProps.CtrlPropKOSY_CTRL) ==
                                                                (uint)DAT.CtrlProps.CtrlPropKOSY_CTRL)
                                                        {
                                                            //Abschaltbedeutungen
                                                            if ((DAT.A.StopFlag == false) && (Err == 0))
                                                            {
                                                                {
                                                                    // send Kosy-Ramp
                                                                    if ((DAT.A.StopFlag == false) && (Err == 0))
                                                                    {
                                                                        // The Kosy ramp is sent here without the hash/save
                                                                        // condition of the 0x01/0x09 path. The counter
                                                                        // advances only when the ramp was actually
                                                                        // attempted.
                                                                        this.SetKosyRampe(ref DAT.A.KosyRampe, out Err);
                                                                        AnzahlBefehl = AnzahlBefehl + 1;
                                                                        this.ProzentAnzeigenBefehl(this.myFormInit);

                                                                        // log error if occurs
                                                                        if (Err != 0 && DAT.A.CustSet.doBugPrint == true)
                                                                            TextDatei.BugPrint("SetKosyRampe:ErrorCode: " + Err.ToString(), true);
                                                                    }
                                                                };

                                                                //Service Features ändern sich nichts
                                                                if ((DAT.A.StopFlag == false) && (Err == 0)
                                                                    && (DAT.A.OEMmajNccad != 1))
                                                                {
                                                                    // C-axis parameters are sent only for BAE 0 and 1.
                                                                    // When OEMmajNccad equals 1, the step is skipped,
                                                                    // counter included.
                                                                    if (((DAT.A.IndexBAE == 0) || (DAT.A.IndexBAE == 1)))
                                                                    {
                                                                        this.SetParameterCAchse(out Err);

                                                                        // log error if occurs
                                                                        if (Err != 0 && DAT.A.CustSet.doBugPrint == true)
                                                                            TextDatei.BugPrint("SetParameterCAchse:ErrorCode: " + Err.ToString(), true);
                                                                    }
                                                                    AnzahlBefehl = AnzahlBefehl + 1;
                                                                    this.ProzentAnzeigenBefehl(this.myFormInit);
                                                                };

                                                                if ((DAT.A.StopFlag == false) && (Err == 0))
                                                                {
                                                                    this.SetParameterEndschalter(out Err);
                                                                    AnzahlBefehl = AnzahlBefehl + 1;
                                                                    this.ProzentAnzeigenBefehl(this.myFormInit);

                                                                    // log error if occurs
                                                                    if (Err != 0 && DAT.A.CustSet.doBugPrint == true)
                                                                        TextDatei.BugPrint("SetParameterEndschalter:ErrorCode: " + Err.ToString(), true);
                                                                }

                                                                if ((DAT.A.StopFlag == false) && (Err == 0))
                                                                {
                                                                    this.SetParameterEndstufe(out Err);
                                                                    AnzahlBefehl = AnzahlBefehl + 1;
                                                                    this.ProzentAnzeigenBefehl(this.myFormInit);

                                                                    // log error if occurs
                                                                    if (Err != 0 && DAT.A.CustSet.doBugPrint == true)
                                                                        TextDatei.BugPrint("SetParameterEndstufe:ErrorCode: " + Err.ToString(), true);
                                                                }

                                                                if ((DAT.A.StopFlag == false) && (Err == 0))
                                                                {
                                                                    if (DAT.A.WegmessJaNein == true)
                                                                    {
                                                                        this.SetParameterWegmess(out Err);

                                                                        // log error if occurs
                                                                        if (Err != 0 && DAT.A.CustSet.doBugPrint == true)
                                                                            TextDatei.BugPrint("SetParameterWegmess:ErrorCode: " + Err.ToString(), true);
                                                                    }

                                                                    AnzahlBefehl = AnzahlBefehl + 1;
                                                                    this.ProzentAnzeigenBefehl(this.myFormInit);
                                                                }

                                                                // Here the MotEncoderParameterSetzen and OEMmajNccad
                                                                // tests sit in the outer guard, so the counter does
                                                                // not advance when either of them excludes the step.
                                                                // Inside it, only BAE 0 and 1 send
                                                                // SetServoCAxisType.
                                                                if ((DAT.A.StopFlag == false) && (Err == 0)
                                                                    && ((DAT.COMD.ControlProps &
                                                                            (uint)DAT.CtrlProps
                                                                                .CtrlPropMotEncoderParameterSetzen) ==
                                                                        0) && (DAT.A.OEMmajNccad != 1))
                                                                {
                                                                    if ((DAT.A.IndexBAE == 0) || (DAT.A.IndexBAE == 1))
                                                                    {
                                                                        if (DAT.A.OEMmajNccad != 1)
                                                                        {
                                                                            this.SetServoCAxisType(out Err);

                                                                            // log error if occurs
                                                                            if (Err != 0 && DAT.A.CustSet.doBugPrint == true)
                                                                                TextDatei.BugPrint("SetServoCAxisType:ErrorCode: " + Err.ToString(), true);
                                                                        }
                                                                    }
                                                                    AnzahlBefehl = AnzahlBefehl + 1;
                                                                    this.ProzentAnzeigenBefehl(this.myFormInit);
                                                                };

                                                                if ((DAT.A.StopFlag == false) && (Err == 0))
                                                                {
                                                                    if (DAT.A.CheckUAchse)
                                                                    {
                                                                        this.SetParameterUAchse(out Err);

                                                                        // log error if occurs
                                                                        if (Err != 0 && DAT.A.CustSet.doBugPrint == true)
                                                                            TextDatei.BugPrint("SetParameterUAchse:ErrorCode: " + Err.ToString(), true);
                                                                    }

                                                                    AnzahlBefehl = AnzahlBefehl + 1;
                                                                    this.ProzentAnzeigenBefehl(this.myFormInit);
                                                                }

                                                                if ((DAT.A.StopFlag == false) && (Err == 0)
                                                                    && ((DAT.COMD.ControlProps &
                                                                            (uint)DAT.CtrlProps
                                                                                .CtrlPropMotEncoderParameterSetzen) ==
                                                                        (uint)DAT.CtrlProps
                                                                            .CtrlPropMotEncoderParameterSetzen))
                                                                {
                                                                    if (DAT.A.OEMmajNccad != 1)
                                                                    {
                                                                        // The C-axis ramp is sent for BAE 0, 1, 7 and 12.
                                                                        // When OEMmajNccad is 1, this step and its counter
                                                                        // are skipped.
                                                                        if (((DAT.A.IndexBAE == 0) || (DAT.A.IndexBAE == 1) ||
                                                                                (DAT.A.IndexBAE == 7) ||
                                                                                (DAT.A.IndexBAE == 12)))
                                                                        {
                                                                            this.SetRampeCAchse(out Err);

                                                                            // log error if occurs
                                                                            if (Err != 0 && DAT.A.CustSet.doBugPrint == true)
                                                                                TextDatei.BugPrint("SetRampeCAchse:ErrorCode: " + Err.ToString(), true);
                                                                        }

                                                                        AnzahlBefehl = AnzahlBefehl + 1;
                                                                        this.ProzentAnzeigenBefehl(this.myFormInit);
                                                                    }

                                                                    if ((DAT.A.StopFlag == false) && (Err == 0))
                                                                    {
                                                                        if (DAT.A.CheckUAchse)
                                                                        {
                                                                            this.SetRampeUAchse(out Err);

                                                                            // log error if occurs
                                                                            if (Err != 0 && DAT.A.CustSet.doBugPrint == true)
                                                                                TextDatei.BugPrint("SetRampeUAchse:ErrorCode: " + Err.ToString(), true);
                                                                        }

                                                                        if ((DAT.COMD.ControlProps & (uint)DAT.CtrlProps.CtrlPropTMRa) == (uint)DAT.CtrlProps.CtrlPropTMRa)
                                                                        {
                                                                            // The V-axis ramp is sent for TMRa controls even
                                                                            // when the U-axis ramp failed, with no StopFlag or
                                                                            // CheckVAchse test. ErrVorher then restores a U-axis
                                                                            // error: a U-axis code of 7, for example, survives a
                                                                            // successful V-axis call and still blocks
                                                                            // SetDirection below.
                                                                            ErrVorher = Err;
                                                                            this.SetRampeVAchse(out Err);

                                                                            // log error if occurs
                                                                            if (Err != 0 && DAT.A.CustSet.doBugPrint == true)
                                                                                TextDatei.BugPrint("SetRampeVAchse:ErrorCode: " + Err.ToString(), true);
                                                                            if (ErrVorher != 0) Err = ErrVorher;
                                                                        }

                                                                        AnzahlBefehl = AnzahlBefehl + 1;
                                                                        this.ProzentAnzeigenBefehl(this.myFormInit);
                                                                    };

                                                                    if ((DAT.A.StopFlag == false) && (Err == 0))
                                                                    {
                                                                        this.SetDirection(out Err);

                                                                        // log error if occurs
                                                                        if (Err != 0 && DAT.A.CustSet.doBugPrint == true)
                                                                            TextDatei.BugPrint("SetDirection:ErrorCode: " + Err.ToString(), true);
                                                                    }

                                                                    if ((DAT.A.StopFlag == false) && (Err == 0))
                                                                    {
                                                                        this.SetCurrentBae(out Err);
                                                                        AnzahlBefehl = AnzahlBefehl + 1;
                                                                        this.ProzentAnzeigenBefehl(this.myFormInit);

                                                                        // log error if occurs
                                                                        if (Err != 0 && DAT.A.CustSet.doBugPrint == true)
                                                                            TextDatei.BugPrint("SetCurrentBae:ErrorCode: " + Err.ToString(), true);
                                                                    };
                                                                }

                                                                if ((DAT.A.StopFlag == false) && (Err == 0))
                                                                {
                                                                    this.SetParameterSecurity(out Err);
                                                                    AnzahlBefehl = AnzahlBefehl + 1;
                                                                    this.ProzentAnzeigenBefehl(this.myFormInit);

                                                                    // log error if occurs
                                                                    if (Err != 0 && DAT.A.CustSet.doBugPrint == true)
                                                                        TextDatei.BugPrint("SetParameterSecurity:ErrorCode: " + Err.ToString(), true);
                                                                }
                                                            }
                                                        }
                                                    }
                                                    break;

                                                // Low nibble 0x02 or 0x0A: nothing is configured.
                                                // One more byte is read, and if it is 27 (the ESC
                                                // value 0x1B), the error bytes that follow are
                                                // fetched with ReceiveErrorBytes. Any other byte
                                                // leaves Err as WaitByte set it, so a clean read
                                                // ends the run as success.
                                                case 0x02:	// alle wie bei ACK aber keine Ramps und v-ref to parallel
                                                case 0x0A:
                                                    this.WaitByte(out ACK, out Err, NormTOut);

                                                    // test if Error-Status
                                                    if ((DAT.A.StopFlag == false) && (Err == 0) && ACK == 27)
                                                    {
                                                        this.ReceiveErrorBytes(out Err);
                                                    }
                                                    break;

                                                // Low nibble 0x0F sets Err = -1 together with
                                                // intKosyIstDa = 6. The exit mapping leaves
                                                // intKosyIstDa unchanged when Err is -1, and every
                                                // later block either requires Err == 0 or restores
                                                // the earlier code, so the 6 set here is the value
                                                // the run ends with.
                                                case 0x0F:	// Error aus INIT-State-Machine

                                                    Err = -1;
                                                    DAT.A.intKosyIstDa = 6;

                                                    break;
                                            }
                                        }
                                    };


                                    break;
                                }

                            // For CAN, SetVersionFunctions and HandleCancel both run regardless of
                            // each other's outcome. Err ends up as whatever HandleCancel reports,
                            // and if that is 0 the exit mapping treats the run as a success.
                            case 0x18:	// CAN
                                {
                                    if (COMLogOn) this.myCOMLog.WriteToLogFile("InitKosy, case CAN ==>:" + DateTime.Now.ToString());

                                    // Versionsinfos setzen in KOSY.C (falls noch möglich)
                                    this.SetVersionFunctions(out Err);

                                    // ESC an Kosy, Eintrag in Log-Datei etc (falls noch möglich)
                                    this.HandleCancel(out Err);

                                    break;
                                }

                            default:
                                {
                                    if (COMLogOn) this.myCOMLog.WriteToLogFile("InitKosy, case DEFAULT ==>:" + DateTime.Now.ToString());
                                    // Any unrecognised reply byte sets Err = 1, which the exit
                                    // mapping turns into intKosyIstDa = 0.
                                    Err = 1;
                                    break;
                                }

                        }		// Ende switch(ACK)

                        // Teaching-Mode einschalten falls es geht
                        if (Err == 0)
                        {
                            // Collision-Detection?
                            if (((DAT.COMD.ControlProps &
                                    (uint)DAT.CtrlProps.CtrlPropMotEncoderParameterSetzen) ==
                                    (uint)DAT.CtrlProps.CtrlPropMotEncoderParameterSetzen)
                                && ((DAT.COMD.ControlProps &
                                        (uint)DAT.CtrlProps.CtrlPropMSMcut) == (uint)DAT.CtrlProps.CtrlPropMSMcut))
                            {
                                // This block runs after any reply branch that ended with Err = 0,
                                // and only for controls with both MotEncoderParameterSetzen and
                                // MSMcut. TMRaAngeschlossen is refreshed only when CheckRegeln is
                                // true. Otherwise the value from before this run decides whether
                                // the TMRa parameters are sent.
                                if (DAT.A.CheckRegeln == true)
                                {
                                    DAT.A.TMRaAngeschlossen = this.CheckTMRaAngeschlossen(out Err);
                                };

                                // log error if occurs
                                if (Err != 0 && DAT.A.CustSet.doBugPrint == true)
                                    TextDatei.BugPrint("CheckTMRaAngeschlossen:ErrorCode: " + Err.ToString(), true);

                                // SendTMRaParameter runs whenever TMRaAngeschlossen is true, even
                                // if CheckTMRaAngeschlossen just reported an error. Its own Err
                                // then replaces the earlier one.
                                if (DAT.A.TMRaAngeschlossen == true)
                                {
                                    this.SendTMRaParameter(out Err);
                                };

                                // log error if occurs
                                if (Err != 0 && DAT.A.CustSet.doBugPrint == true)
                                    TextDatei.BugPrint("SendTMRaParameter:ErrorCode: " + Err.ToString(), true);
                            };
                        };
                    }

                    // FG follows
                    if (DAT.A.CustomVersion == (int)DAT.Konst.CustVersion.CustVERSION_FG)
                    {
                        // The U-axis step-control parameters are sent only for the FG custom
                        // version, in Develop mode, for MotEncoderParameterSetzen controls and
                        // with no earlier error.
                        if ((Err == 0) && DAT.A.Develop == true && (DAT.COMD.ControlProps & (uint)DAT.CtrlProps.CtrlPropMotEncoderParameterSetzen) == (uint)DAT.CtrlProps.CtrlPropMotEncoderParameterSetzen)
                            this.SendParameterUAchseSchrittkontrolle(out Err);
                    }

                    // Hash-Wert speichern  
                    // Funktion zum Prüfen der Parameterwerte in der EEPROM gegenüber denen in der Programmiersoftware
                    if (((DAT.COMD.ControlProps &
                            (uint)DAT.CtrlProps.CtrlPropMotEncoderParameterSetzen) ==
                        (uint)DAT.CtrlProps.CtrlPropMotEncoderParameterSetzen))
                    {
                        // The hash value is written to the controller only when a save was
                        // requested, nothing failed and no stop is pending. After a successful
                        // write, download settings are switched off again with false.
                        // EEPROMParameterSpeichern is cleared at the very end, so a save request
                        // applies to this one run only.
                        if ((DAT.A.EEPROMParameterSpeichern == true) && (DAT.A.StopFlag == false) && (Err == 0))
                        {
                            // Speichere Hash-Wert in Kosy-EEPROM
                            this.SetHashValue(out Err);
                            if ((DAT.A.StopFlag == false) && (Err == 0))
                                this.SetDownLoadSettings(false, out Err);
                        }
                        else if (DAT.A.Develop == true)
                            System.Console.Beep(1250, 125);
                    };

                    //Encoder Parameter setzen
                    if (((DAT.COMD.ControlProps & (uint)DAT.CtrlProps.CtrlPropMotEncoderParameterSetzen) ==
                            (uint)DAT.CtrlProps.CtrlPropMotEncoderParameterSetzen) && DAT.A.IndexBAE == 10 && CheckEncoderparameter((uint)DAT.A.BaeValues[DAT.A.IndexBAE].EncoderLoops, DAT.A.BaeValues[DAT.A.IndexBAE].InterruptLoops))
                    {
                        // Encoder parameters are sent only for BAE index 10 and only when
                        // CheckEncoderparameter accepts the loop counts of that BAE entry. The
                        // call runs even after an earlier failure, and ErrVorher keeps that
                        // earlier code. An encoder error after an otherwise clean run is passed on
                        // to the exit mapping.
                        ErrVorher = Err;
                        Encoder_SetzeParameter(DAT.A.Adresse[7], (uint)DAT.A.BaeValues[DAT.A.IndexBAE].EncoderLoops, DAT.A.BaeValues[DAT.A.IndexBAE].InterruptLoops, out Err);
                        if (ErrVorher != 0) Err = ErrVorher;
                    };

                    // Bildschirm aus

                    this.myFormInit.Visible = false;

                    // Heizung
                    if ((DAT.COMD.ControlProps & (uint)DAT.CtrlProps.CtrlPropHeizung) == (uint)DAT.CtrlProps.CtrlPropHeizung)
                    {
                        // The heating setup runs after the init form has been hidden, for controls
                        // with the heating property, and does something only for BAE 7 and 12.
                        // Like the encoder step, it runs regardless of Err, and ErrVorher keeps
                        // any earlier error; a heating error after a clean run is passed on.
                        ErrVorher = Err;
                        if (DAT.A.IndexBAE == 7 || DAT.A.IndexBAE == 12)
                        {
                            // Fragen ob eventuell ungültiger C_MPC-Wert auf BMK vorhanden
                            result = this.HoleCodeC1bis4(out Err);

                            if (Err == 0)
                            {
                                // The reply of HoleCodeC1bis4 is tested for 255 first, because 255
                                // has every bit set and would otherwise match the 0x02 test. For
                                // example, 255 shows message WH10093, 0x03 shows WH10094 because
                                // bit 0x02 is set, and 0x01 goes on to send the heating
                                // parameters. Both messages are modal, so the method waits until
                                // they are closed.
                                if (result == 255)
                                    MessageBox.Show(TexteNccad.GetText((int)Konst_nccad.EnmTextNumber.WH10093));
                                else if ((result & 0x02) == 0x02)
                                    MessageBox.Show(TexteNccad.GetText((int)Konst_nccad.EnmTextNumber.WH10094));
                                else if (DAT.A.IndexBAE == 7 || DAT.A.IndexBAE == 12)
                                {
                                    // nur einmal direkt beim Start
                                    this.HzSetzeParameterHeizung(1, DAT.A.HzStatus1.HzHystereseNccad, DAT.A.HzStatus1.HzToleranzNccad, DAT.A.HzStatus1.HzOverrideFaktorNccad,
                                        BAE.ADwertAusTemperatur2(1, DAT.A.HzStatus1.HzTemperaturHotpoint, false), out Err);

                                    // The second heating circuit is configured only when the
                                    // control reports it, the first circuit was set without error
                                    // and HzStatus2 is active. Its hot-point temperature is
                                    // converted with circuit number 2.
                                    if ((DAT.COMD.ControlProps & (uint)DAT.CtrlProps.CtrlPropHeizung2vorhanden) == (uint)DAT.CtrlProps.CtrlPropHeizung2vorhanden)
                                    {
                                        // nur einmal direkt beim Start
                                        if (Err == 0 && DAT.A.HzStatus2.HzAktiv == true)
                                            this.HzSetzeParameterHeizung(2, DAT.A.HzStatus2.HzHystereseNccad, DAT.A.HzStatus2.HzToleranzNccad, DAT.A.HzStatus2.HzOverrideFaktorNccad,
                                                BAE.ADwertAusTemperatur2(2, DAT.A.HzStatus2.HzTemperaturHotpoint, false), out Err);
                                    };
                                };
                            };
                        }
                        // The earlier error, if any, replaces whatever the heating calls returned.
                        // A clean earlier state lets a heating error through.
                        if (ErrVorher != 0) Err = ErrVorher;
                    };

                    // weiter mit Kosystatus
                    // Übersetzung Error-Bald -> Error-Nccad
                    if ((Err != 0) || (DAT.A.StopFlag == true))
                    {
                        // Exit mapping for a failed or stopped run. Err 344 gives intKosyIstDa =
                        // 3. Err -1 keeps the value intKosyIstDa already has, such as the 6 from
                        // the 0x0F case. Any other nonzero code gives 0, and so does a pending
                        // StopFlag with Err = 0.
                        if (Err == 344)
                            DAT.A.intKosyIstDa = 3;
                        else if (Err != -1)
                            DAT.A.intKosyIstDa = 0;
                        // When intKosySollInit is 1, a failed run also switches the main loop off.
                        // If SchleifeFlag was set, the emergency-stop event and a ValueChanged
                        // event with 769 are raised and the flag is cleared, so a further failed
                        // run raises them only if SchleifeFlag has been set again.
                        if (DAT.A.intKosySollInit == 1)
                        {
                            DAT.A.intHauptschleifeAn = false;
                            if (DAT.A.SchleifeFlag == true)
                            {
                                this.OnOutCOM_Nothalt();
                                this.OnOutCOM_ValueChanged(769);
                                DAT.A.SchleifeFlag = false;
                            }
                        }
                    }
                    else
                    {
                        // Success mapping: controls without KOSY_CTRL get -1 directly. KOSY_CTRL
                        // controls get -1 when OEMmajNccad matches OEMmajMaster or in Develop or
                        // EwigUpdate mode, and 5 otherwise. For example, OEMmajNccad 2 with
                        // OEMmajMaster 3, outside Develop and EwigUpdate, gives 5.
                        if ((DAT.COMD.ControlProps & (uint)DAT.CtrlProps.CtrlPropKOSY_CTRL) == (uint)DAT.CtrlProps.CtrlPropKOSY_CTRL)
                        {
                            if (DAT.A.OEMmajNccad == DAT.A.OEMmajMaster)
                            {
                                DAT.A.intKosyIstDa = -1;
                            }
                            else if (DAT.A.Develop == true || DAT.A.EwigUpdate == true)
                            {
                                DAT.A.intKosyIstDa = -1;
                            }
                            else
                            {
                                DAT.A.intKosyIstDa = 5;	// alles in Ordnung aber Melden dass OEMmajMaster nicht stimmt
                            };
                        }
                        else
                            DAT.A.intKosyIstDa = -1;

                        // Kosy-Info löschen  
                        this.HandleStepError(0x1b, ref Err);
                        // This is the same HandleStepError call with 0x1b as right after the ACK
                        // handshake. If it reports an error now, the successful result is replaced
                        // by 4.
                        if (Err != 0)
                            DAT.A.intKosyIstDa = 4;
                    }
                    // TCPdoSendReceive is re-enabled on both the success and the failure path,
                    // once the communication above has finished.
                    DAT.A.TCPdoSendReceive = true;
                    // Clearing EEPROMParameterSpeichern here means a requested parameter save is
                    // tried in this run only, whether or not it succeeded.
                    DAT.A.EEPROMParameterSpeichern = false;

                    // Debug end marker, paired with the "Beginn InitKOSY()" entry at the start.
                    if (DAT.A.CustSet.doBugPrint == true)
                        TextDatei.BugPrint("Ende InitKOSY()", true);

                }	// Ende Kommunikation OK
            }
        }
    }
}
