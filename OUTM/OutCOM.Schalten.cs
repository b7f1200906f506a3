/*
 * Sends switching and control commands to a machine controller and waits for its replies. Two
 * kinds of routine sit side by side. The Spool… routines only write command bytes through
 * SpoolByte, SpoolInt, SpoolLong or SpoolLongInt, and wait for no reply here. The others open a
 * command with SendBef or SendByte, send their arguments, then wait for ACK and then ENQ (ready).
 * Shared state lives in A and DAT.A: relay and output words, spindle and dosing flags, StopFlag
 * and the emergency-stop flag intNothalt. The polling waits and the emergency dialog keep the
 * Windows Forms UI responsive with Application.DoEvents. Which command variant is sent often
 * depends on the ImpulsCTR or HPCsOperator bit in DAT.COMD.ControlProps.
 */
using System;
using System.Windows.Forms;
using System.IO.Ports;
using System.Threading;

using DAT;
using SteuerDaten;
using Sprache_nccad;
using DEV_UTILS;
using LOG_UTIL;


namespace OUTM
{
    /// <summary>
    /// class which handles the communication with the controller
    /// </summary>
    public partial class OutCOM
    {

        #region /*---------------------- NebenFunktionen ------------------------ */


        /// <summary>
        /// Handles an emergency stop. It records the stop in A and shows a red modal alert with
        /// text 3763 until the user closes it. When called off the UI thread, it re-enters itself
        /// through myFormInit.Invoke, so the state changes and the dialog always run on the thread
        /// that owns myFormInit.
        /// </summary>
        public void HandleNothalt(out int ErrorCode)
        {
            ErrorCode = 0;

            #region Anwahl von STOP verursacht die Ausgabe einer Warnung (modal) auf dem Bild
            if (myFormInit.InvokeRequired)
            {
                HandleNothaltCallback d = new HandleNothaltCallback(HandleNothalt);
                myFormInit.Invoke(d, ErrorCode);
            }
            else
            {
                ErrorCode = 0;
                // Saves the relay word before the stop so it can be restored later, then zeroes
                // the voltage reading and raises StopFlag. The polling loops below end on
                // StopFlag.
                A.RWSave = A.RelaisWort;
                A.intSpannung = 0;
                A.StopFlag = true;
                A.DosierenEin = 0;
                // 255 - 1 - 2 = 252 clears bits 0 and 1 (the dosing on/off requests) and keeps
                // bits 2 to 7. Any pending dosing request is dropped.
                A.DosierFlag &= 255 - 1 - 2;
                A.AlertSichtbar = true;
                A.meldung = "";

                frmAlert myFrm = new frmAlert();
                myFrm.BackColor = System.Drawing.Color.Red;
                myFrm.lblAlert.Text = TexteNccad.GetText(3763);
                // Lets pending window messages run before the status bar is updated and the form
                // is hidden.
                Application.DoEvents();

                OnOutCOM_ZeigeStatus(A.HMI_StatusCaption, TexteNccad.GetText(3763), 3);
                myFormInit.Visible = false;
                // Blocks here until the alert is closed. Only then is the status line reset to the
                // default message with level 0.
                myFrm.ShowDialog();
                OnOutCOM_ZeigeStatus(A.HMI_StatusCaption, A.HMI_defaultStatusMeldung, 0);
            }
            #endregion Anwahl von STOP verursacht die Ausgabe einer Warnung (modal) auf dem Bild		
        }

        #endregion /*---------------------- NebenFunktionen ------------------------ */

        #region ----------------- Berechnung des Timerwertes

        /// <summary>
        /// Turns an axis step value into a 16-bit timer value: TP = 23961600 / (SAchse * 10),
        /// capped at 65535. For example, SAchse = 100 gives 23961600 / 1000 = 23961, while SAchse =
        /// 10 gives 239616, which is capped to 65535.
        /// </summary>
        public void CalcTimerwert(int SAchse, ref int TP)
        {
            // TP is zeroed first, so a failed calculation leaves 0. For example, SAchse = 0 throws
            // DivideByZeroException, which is caught below and shown only when A.EwigUpdate is
            // set.
            TP = 0;
            try
            {
                int AchsSchritte = SAchse * 10; // effektive Schritte-Frequenz

                TP = 23961600 / AchsSchritte;
                TP = Math.Min(TP, 65535);
            }
            catch (Exception e) { if (A.EwigUpdate) MessageBox.Show(e.Message); return; }
        } // end of CalcTimerwert

        #endregion ----------------- Berechnung des Timerwertes

        #region /*-------------------- Spindelbefehle ---------------------------*/

        /// <summary>
        /// Spindellauf fuer die C-Achse. 
        /// Alle erforderlichen Parameter fuer den Lauf der Slave-Spindel werden gesetzt. 
        /// </summary>
        public void SpoolHandleCAxis(bool NewSpindleState, int NewSpindleDir, int NewSpindleRPM, out int ErrorCode)
        {
            // Decides between stop, start, restart with a new direction, and a plain speed change
            // by comparing the request with A.MainSpindleLastState, A.MainSpindleDir and
            // A.MainSpindleLastRPM, which this method updates.
            ErrorCode = 0;

            int EFreq = 0;
            int SFreq = 0;

            #region // Spindelzustand auswerten: Start, Stop, Richtungs- und Drehzahlwechsel
            // Start or stop: the requested on/off state differs from the last state that was sent.
            if (NewSpindleState != A.MainSpindleLastState)   // Zustand hat sich geaendert
            {
                if (NewSpindleState == false)  // Stop
                {
                    SpoolStopCAxis(out ErrorCode);
                }
                else     // Start
                {
                    // Drehzahl begrenzen -> nach dem Start auf Zieldrehzahl
                    if (NewSpindleRPM <= A.MainSpindleStartStopRPM)
                    {
                        EFreq = CalcSlaveFreq(NewSpindleRPM);
                        SFreq = EFreq;
                    }
                    else
                    {
                        SFreq = CalcSlaveFreq(A.MainSpindleStartStopRPM);
                        EFreq = CalcSlaveFreq(NewSpindleRPM);
                    }
                    A.MainSpindleLastRPM = NewSpindleRPM;
                    A.MainSpindleDir = NewSpindleDir;
                    SpoolStartChangeCAxis(NewSpindleDir, SFreq, EFreq, out ErrorCode);

                }
            }
            else  // Zustand unveraendert
            {
                if (NewSpindleState)  // Spindel laeuft
                {
                    // The direction cannot change while turning, so the spindle is stopped first.
                    // It is restarted with the same start/end frequency rule only if the stop
                    // command was written without error.
                    if (NewSpindleDir != A.MainSpindleDir)    // Spindle is turning but Direction has changed!!
                    {
                        SpoolStopCAxis(out ErrorCode);

                        if (ErrorCode == 0)
                        {
                            // change speed after start
                            if (NewSpindleRPM <= A.MainSpindleStartStopRPM)
                            {
                                EFreq = CalcSlaveFreq(NewSpindleRPM);
                                SFreq = EFreq;
                            }
                            else
                            {
                                SFreq = CalcSlaveFreq(A.MainSpindleStartStopRPM);
                                EFreq = CalcSlaveFreq(NewSpindleRPM);
                            }
                            A.MainSpindleLastRPM = NewSpindleRPM;
                            A.MainSpindleDir = NewSpindleDir;
                            SpoolStartChangeCAxis(NewSpindleDir, SFreq, EFreq, out ErrorCode);
                        }
                    }
                    else
                    {
                        // Same direction and still running: only a new end frequency is sent, and
                        // only when the RPM really changed. Repeating the same request sends
                        // nothing.
                        if (A.MainSpindleLastRPM != NewSpindleRPM)  // speed has changed!!
                        {
                            EFreq = CalcSlaveFreq(NewSpindleRPM);
                            A.MainSpindleLastRPM = NewSpindleRPM;
                            A.MainSpindleDir = NewSpindleDir;
                            SpoolChangeCAxis(EFreq, out ErrorCode);
                        }
                    }
                }
            }
            #endregion

            // The stored state follows the request only on success and when no stop is pending. An
            // error or StopFlag leaves it false, so the next call with a true state is treated as
            // a fresh start.
            if (ErrorCode == 0)
            {
                if (!A.StopFlag) A.MainSpindleLastState = NewSpindleState;
                else A.MainSpindleLastState = false;
            }
            else
            {
                // After an error, MainSpindleState is also cleared, so the spindle counts as off
                // everywhere.
                A.MainSpindleLastState = false;
                A.MainSpindleState = false;
            }

            Application.DoEvents();
        } // SpindleHandleCAxis


        /// <summary>
        /// Aenderung der Drehzahl, waehrend die Spindel laeuft. 
        /// Die neue Frequenz wird gesendet. 
        /// </summary>
        public void SpoolChangeCAxis(int EFreq, out int ErrorCode)
        {
            // Command 97 carries direction, start and end frequency. Command 99 carries only the
            // new end frequency and is meant for a spindle that is already running.
            ErrorCode = 0;
            SpoolByte(99, ref ErrorCode);
            if (ErrorCode == 0)
                SpoolLongInt(EFreq, ref ErrorCode);
        }

        /// <summary>
        /// Spindellauf fuer die C-Achse installieren. 
        /// Alle erforderlichen Parameter fuer den Lauf der Slave-Spindel werden gesetzt. 
        /// </summary>
        /// <param name="SDir"></param>
        /// <param name="SFreq"></param>
        /// <param name="EFreq"></param>
        public void SpoolStartChangeCAxis(int SDir, int SFreq, int EFreq, out int ErrorCode)
        {
            ErrorCode = 0;
            // A servo C axis whose enable is off is enabled first (command 132 with 1), marked on
            // in A.ServoIstAus, and given time with WarteNachServoAn before the start command
            // follows.
            if (A.CodeCAchse_ServoCAchse == (int)CAXMODE.Servo && A.ServoCAxisActivated != 0 && A.ServoIstAus != 0)
            {
                SpoolSendServoAnAus(1, ref ErrorCode);
                A.ServoIstAus = 0;
                WarteNachServoAn();
            }

            // FraesBohrBetriebFlag is set to 1 whenever a start or direction change is queued,
            // even if the byte writes below fail.
            A.FraesBohrBetriebFlag = 1;
            SpoolByte(97, ref ErrorCode);
            if (ErrorCode == 0)
            {
                // On HPCsOperator controllers with a servo C axis and CheckRichtungHPC = 1, the
                // direction byte is XORed with 1. Direction 0 goes out as 1 and 1 as 0.
                if ((DAT.COMD.ControlProps & (uint)CTRUFKT.HPCsOperator) == (uint)CTRUFKT.HPCsOperator)
                {
                    if (A.CodeCAchse_ServoCAchse == (int)CAXMODE.Servo && A.CheckRichtungHPC == 1)
                        SpoolByte(SDir ^ 1, ref ErrorCode); // Richtung umkehren
                    else
                        SpoolByte(SDir, ref ErrorCode);
                }
                else
                    SpoolByte(SDir, ref ErrorCode);
                // Each argument is written only while the previous write reported no error. This
                // keeps the queued command from being cut off midway.
                if (ErrorCode == 0)
                {
                    SpoolLongInt(SFreq, ref ErrorCode);
                    if (ErrorCode == 0)
                        SpoolLongInt(EFreq, ref ErrorCode);
                }
            }
        }

        /// <summary>
        /// Sende Befehl zum An- oder Ausschalten der Servofreigabe;
        /// </summary>
        public void SpoolSendServoAnAus(int AnAus, ref int ErrorCode)
        {
            // Command 132 followed by 1 (on) or another AnAus value, then a queued pause of 10
            // through SpoolPause. The pause is scaled or limited there according to the controller
            // type.
            SpoolByte(132, ref  ErrorCode);
            if (ErrorCode == 0)
                SpoolByte(AnAus, ref ErrorCode);
            if (ErrorCode == 0)
                SpoolPause(10, ref ErrorCode);
        } // SpoolSendServoAnAus

        #endregion /*-------------------- Spindelbefehle ---------------------------*/

        #region /*-------------------- Spindel-Stop ---------------------------*/

        /// <summary>
        /// Stop der C-Achse. 
        /// </summary>
        public void SpoolStopCAxis(out int ErrorCode)
        {
            ErrorCode = 0;
            // Command 98 needs no argument. SpoolHandleCAxis calls this both for a plain stop and
            // before a direction change.
            SpoolByte(98, ref ErrorCode);
        } // eo SpoolStopCAxis

        #endregion /*-------------------- Spindel-Stop ---------------------------*/

        #region /*-------------------- Abbruch der A-Achsdrehfunktionen ---------------------------*/

        /// <summary>
        /// Stop fuer das A-Achsdrehen in die Befehls-Liste einsetzen und die 
        /// Merker fuer Drehen auf Startwert stellen.
        /// </summary>
        public void SpoolDrehenAusAAchse(out int ErrorCode)
        {
            ErrorCode = 0;
            // The stop byte 215 is written only while A.DrehFlagAAchse shows the A axis turning.
            // Otherwise the call does nothing and returns 0.
            if (A.DrehFlagAAchse == true)
            {
                SpoolByte(215, ref ErrorCode);  // Stopbefehl

                // The rotation flags and both speed values are reset even when the byte write
                // failed, so the next rotate request starts from speed 0.
                A.DrehFlagAAchse = false;
                A.LastDrehSpeedAAchse = 0;
                A.DrehSpeedAAchse = 0;
            }
        } // eo SpoolDrehenAusAAchse

        #endregion /*-------------------- Abbruch der A-Achsdrehfunktionen ---------------------------*/

        #region /*-------------------- Relaisausgaenge mittels HW und Hand ---------------------------*/

        /// <summary>
        /// Programmierung der Relaisausgaenge 1 bis 8. 
        /// Impulsartig zu setzende Bits werden zunaechst einzeln geschaltet, 
        /// danach wird das gesamte Relaiswort ausgegeben. 
        /// </summary>
        public void Relais(ref int ErrorCode)
        {
            // Outputs relay bits 0 to 7. Bits requested as pulses in A.ImpRelaisFlag are first
            // switched on alone through A.LastRelaisWort, then dropped by the final full word.
            int intTemp = 0;
            ErrorCode = 0;

            // & binds tighter than ^, so this is (RelaisWort & ImpRelaisFlag) ^ ImpRelaisFlag: the
            // pulse bits not yet set. For example, RelaisWort 0b0101 and ImpRelaisFlag 0b0011 give
            // 0b0001 ^ 0b0011 = 0b0010.
            int ChangeBits = A.RelaisWort & A.ImpRelaisFlag ^ A.ImpRelaisFlag; // bits des aktuellen Relaiswortes, die geaendert werden sollen
            // All pulse bits are merged in here, but each bit that needs a pulse is cleared again
            // in the loop. With the example, RelaisWort becomes 0b0111 and then 0b0101.
            A.RelaisWort |= A.ImpRelaisFlag; // die Bits des Relaiswortes setzen

            if (ChangeBits != 0) // es gibt impulsartig zu setzende Bits
            {
                for (int i = 0; i <= 7; ++i)
                {
                    int Bitvalue = (int)Math.Pow(2, i);
                    if ((ChangeBits & Bitvalue) != 0) // dieses Impuls-Bit ist zu setzen
                    {
                        // The bit is removed from the word that is sent last, so the final output
                        // switches the pulse off again.
                        A.RelaisWort &= ~Bitvalue;   // zunaechst dieses Bit im normalen Relaiswort loeschen
                        // Sends the last word unchanged, without the new bit, before the bit is
                        // added. This gives the controller a defined starting state for the edge.
                        SendRelaisWort(A.LastRelaisWort, out ErrorCode);         // im letzten Relaiswort fehlt dieses Bit noch
                        if (ErrorCode != (int)ERRORID.NOERROR) break;

                        // OnOutCOM_RelaisAnAus reports relay number i + 1 as on (1) and then as
                        // off (0) around the send. The UI can use this to show the pulse.
                        OnOutCOM_RelaisAnAus(i + 1, 1);

                        A.LastRelaisWort |= Bitvalue;   // dieses Bit setzen und ausgeben
                        SendRelaisWort(A.LastRelaisWort, out ErrorCode);
                        OnOutCOM_RelaisAnAus(i + 1, 0);
                        if (ErrorCode != (int)ERRORID.NOERROR) break;
                    }
                }
            }

            // The final word is sent only if every pulse succeeded. LastRelaisWort then mirrors
            // what was sent.
            if (ErrorCode == 0)
            {
                SendRelaisWort(A.RelaisWort, out ErrorCode);
                A.LastRelaisWort = A.RelaisWort; // und die gerade ausgegebenen Bits sind aktuell
            }

            // Controllers without ImpulsCTR get a voltage read from analog input 1 while the
            // supply relay bit is clear. With that bit set, the reading is zeroed.
            if ((DAT.COMD.ControlProps & (uint)CTRUFKT.ImpulsCTR) == 0)
            {
                if ((A.RelaisWort & (int)RELAISOUTS.ROUT_SPANNUNGSVERSORGUNG) == 0)
                {
                    int AinErrorCode;
                    GetAIN(1, out intTemp, out AinErrorCode);
                    if (AinErrorCode == (int)ERRORID.NOERROR)
                    {
                        A.intSpannung = intTemp;
                    }
                    // An analog read error is reported only if the relay output itself succeeded,
                    // so the first error wins.
                    if (ErrorCode == (int)ERRORID.NOERROR) ErrorCode = AinErrorCode;
                }
                else
                {
                    A.intSpannung = 0;
                }
            }
            // The emergency-stop event is raised after the output whenever A.intNothalt is set,
            // whatever ErrorCode holds.
            if (A.intNothalt == true) { OnOutCOM_Nothalt(); }
        } // eo Relais
        /// <summary>
        /// Setze Achsenschaltung. 
        /// Die vorher ausgefuellten Worte kommen zur Ausgabe. 
        /// </summary>
        public void DoutAchsenSchalten(out int ErrorCode)
        {
            ErrorCode = 0;
            // Sends the mask and the axis switching word as set up by the caller. The Last copy is
            // updated even on error.
            SendDoutWortAchsen(A.DoutWortAchsenMaske, A.DoutWortAchsen, out ErrorCode);
            A.LastDoutWortAchsen = A.DoutWortAchsen;
			if(A.intNothalt == true)
            { OnOutCOM_Nothalt(); }
        }

        /// <summary>
        /// Setze Parallelausgang. 
        /// Das ausgefuellte Ausgangswort wird ausgegeben. 
        /// </summary>
        public void Dout(ref int ErrorCode)
        {
            ErrorCode = 0;
            // A.LastDoutWort is overwritten even when sending failed, so it shows the last word
            // attempted, not the last word confirmed.
            SendDoutWort(A.DoutWort, out ErrorCode);
            A.LastDoutWort = A.DoutWort;
            if(A.intNothalt == true)
            { OnOutCOM_Nothalt(); }
        }
        /// <summary>
        /// Dosiergeraet ein- oder ausschalten. 
        /// </summary>
        public void Dosieren(ref int ErrorCode)
        {
            ErrorCode = 0;
            // DosierFlag 5 (bits 0 and 2) means switch on, 6 (bits 1 and 2) means switch off. Any
            // other value only clears the request bits 0 and 1 and sets DosierenEin to 0.
            switch (A.DosierFlag)
            {
                case 1 + 4: // Ein
                    // Switching on sets the dosing relay bits in RelaisWort and resets DosierenEin
                    // to 0. It sends command 55 through SendDosieren(0), then the whole relay word
                    // via SendRelais.
                    A.RelaisWort |= A.DosierRelais;
                    A.DosierFlag &= 255 - 1 - 2;
                    A.DosierenEin = 0;
                    SendDosieren(0, out ErrorCode);

                    if (ErrorCode == 0)
                    {
                        SendRelais(out ErrorCode);
                    }
                    break;
                case 2 + 4: // Aus
                    // Switching off clears the DosierRelais bits from RelaisWort and sets
                    // DosierenEin to 3. It sends command 54 through SendDosieren(-1). The relay
                    // word is not sent again here.
                    A.RelaisWort &= (255 - A.DosierRelais);
                    A.DosierFlag &= 255 - 1 - 2;
                    A.DosierenEin = 3;

                    SendDosieren(-1, out ErrorCode);
                    break;
                default: // zuruecksetzen
                    A.DosierFlag &= 255 - 1 - 2;
                    A.DosierenEin = 0;
                    break;
            } // eo switch


        } // eo Dosieren*

        /// <summary>
        /// Ausschalten und Anschalten des Dosiergeraets.
        /// </summary>
        private void SendDosieren(int EinFlag, out int ErrorCode)
        {
            ErrorCode = 0;

            // A nonzero EinFlag selects command 54 and zero selects 55. Both are followed by the
            // relay byte built from the complement of DosierRelais.
            if (EinFlag != 0)
                SendBef(54, SYN, out ErrorCode, NormTOut);
            else
                SendBef(55, SYN, out ErrorCode, NormTOut);

            if (ErrorCode == 0)
            {
                // 255 - DosierRelais keeps every relay bit except the dosing bits. For example,
                // DosierRelais 0x10 gives 0xEF before MakeRelais is applied.
                SendByte(MakeRelais(255 - A.DosierRelais)); // nur die Dosierbits ausschalten

                WaitCode(ACK, out ErrorCode);   // ACK
                if (ErrorCode == 0)
                {
                    WaitCode(ENQ, out ErrorCode); // READY
                }
            }
        } // eo SendDosieren

        #endregion /*-------------------- Relaisausgaenge mittels HW und Hand ---------------------------*/


        #region /*------------ Warten auf Eingangszustaende ------------------------*/

        /// <summary>
        /// Warte bis angewaehlte Spindel an- oder ausschaltet. 
        /// </summary>
        public void WaitForSpindleState(int Nr, bool OnOff, out int ErrorCode)
        {
            // Polls the controller until bit 0 of the spindle status byte reaches the wanted
            // level, an emergency stop occurs or StopFlag is raised. Nr is only checked to be 1 to
            // 8; the tested bit is always bit 0.
            byte ASpdByte;
            int SpindelBit = 0;
            bool Change = false;

            ErrorCode = (int)ERRORID.NOERROR;

            if (1 <= Nr && Nr <= 8) // Spindelnummer richtig?
            {
                SpindelBit = 1;

                // Schleife
                do
                {
                    Application.DoEvents();
                    CheckSpindleState(out ASpdByte, out ErrorCode);
                    // The sense is inverted: OnOff = true waits for bit 0 to be clear, OnOff =
                    // false waits for it to be set.
                    if (OnOff)
                    {
                        if ((ASpdByte & SpindelBit) == 0) Change = true;
                    }
                    else
                    {
                        if ((ASpdByte & SpindelBit) == SpindelBit) Change = true;
                    }
                } while (!(Change || A.intNothalt || A.StopFlag));

                // TCP command 3 with an empty text is sent once the wait ends.
                myOutTCP.SendTcpCommand(3, "");
            }
            else
            {
                // A spindle number outside 1 to 8 returns 65 without polling.
                ErrorCode = 65;
            }

            // StopFlag is left set only for an emergency stop. A wait ended by StopFlag alone
            // clears the flag again. Value 257 is then reported through OnOutCOM_ValueChanged.
            A.StopFlag = A.intNothalt;
            OnOutCOM_ValueChanged(257);
        } // eo WaitForSpindleState

        /// <summary>
        /// Liest den Spindelzustand ein. 
        /// </summary>
        void CheckSpindleState(out byte AByte, out int ErrorCode)
        {
            // Query 141 followed by SYN. The reply byte is awaited without a time limit, then
            // confirmed with ACK, and the controller's ENQ closes the exchange.
            ErrorCode = 0;
            AByte = 0;

            SendByte((byte)141);
            SendByte(SYN);
            if (ErrorCode == (int)ERRORID.NOERROR)
            {
                WaitByteOhneTimeOut(out AByte, out ErrorCode);
                if (ErrorCode == (int)ERRORID.NOERROR)
                {
                    SendByte(ACK); // OK !!
                    WaitCode(ENQ, out ErrorCode);
                }
            }
        } // eo CheckSpindleState



        /// <summary>
        /// Warte bis angewaehlte Schutzhaube an- oder ausschaltet. 
        /// </summary>
        public void WaitForHaubeState_bis160616(int Nr, bool OnOff, out int ErrorCode)
        {
            // Same polling scheme as WaitForSpindleState, but with the hood query 161. Only bit 0
            // of the reply is tested.
            byte ASpdByte;
            int SpindelBit = 0;
            bool Change = false;

            ErrorCode = (int)ERRORID.NOERROR;

            if (1 <= Nr && Nr <= 8) // Nummer richtig?
            {
                SpindelBit = 1;

                // Schleife
                do
                {
                    Application.DoEvents();
                    CheckHaubeState(out ASpdByte, out ErrorCode);
                    if (OnOff)
                    {
                        if ((ASpdByte & SpindelBit) == 0) Change = true;
                    }
                    else
                    {
                        if ((ASpdByte & SpindelBit) == SpindelBit) Change = true;
                    }
                } while (!(Change || A.intNothalt || A.StopFlag));

                myOutTCP.SendTcpCommand(3, "");
            }
            else
            {
                ErrorCode = 65;
            }

            A.StopFlag = A.intNothalt;
            OnOutCOM_ValueChanged(257);
        } // eo WaitForHaubeState

        /// <summary>
        /// Waits for the hood state with the same exit rules and error 65 as the spindle wait.
        /// Unlike the older variant, the whole reply byte counts: OnOff = true waits for 0, false
        /// waits for any nonzero value.
        /// </summary>
        public void WaitForHaubeState(int Nr, bool OnOff, out int ErrorCode)
        {
            byte ASpdByte;
            bool Change = false;

            ErrorCode = (int)ERRORID.NOERROR;

            if (1 <= Nr && Nr <= 8) // Nummer richtig?
            {
                // Schleife
                do
                {
                    Application.DoEvents();
                    CheckHaubeState(out ASpdByte, out ErrorCode);
                    if (OnOff)
                    {
                        if (ASpdByte == 0) Change = true;
                    }
                    else
                    {
                        if (ASpdByte != 0) Change = true;
                    }
                } while (!(Change || A.intNothalt || A.StopFlag));

                myOutTCP.SendTcpCommand(3, "");
            }
            else
            {
                ErrorCode = 65;
            }

            A.StopFlag = A.intNothalt;
            OnOutCOM_ValueChanged(257);
        } // eo WaitForHaubeState


        /// <summary>
        /// Liest den Zustand der Schutzhaube ein. 
        /// </summary>
        void CheckHaubeState(out byte AByte, out int ErrorCode)
        {
            ErrorCode = 0;
            AByte = 0;

            // Query 161 uses the same handshake as the spindle query 141: SYN, reply byte without
            // time limit, ACK, then ENQ.
            SendByte((byte)161);
            SendByte(SYN);
            if (ErrorCode == (int)ERRORID.NOERROR)
            {
                WaitByteOhneTimeOut(out AByte, out ErrorCode);
                if (ErrorCode == (int)ERRORID.NOERROR)
                {
                    SendByte(ACK); // OK !!
                    WaitCode(ENQ, out ErrorCode);
                }
            }
        } // eo CheckHaubeState
        #endregion /*------------ Warten auf Eingangszustaende ------------------------*/

        #region ------------------ Lesen und Schreiben des EEPROM-Flag fuer Updateinfos ----------------

        /// <summary>
        /// Ruft die Update-Flags aus dem EEProm ab. 
        /// </summary>
        public void GetEEPromFeatureFlag(out int ErrorCode)
        {
            // Reads the feature byte into DAT.A.receivedFeatureFlag, only on HPCsOperator
            // controllers. On other controllers it does nothing and returns 0.
            ErrorCode = 0;

            if ((DAT.COMD.ControlProps & (uint)CTRUFKT.HPCsOperator) == (uint)CTRUFKT.HPCsOperator)
            {

                SendByte((byte)94);
                // -- Ruecklauf ueberwachen mit Timeout
                int tempByte;
                // The controller answers command 94 with ASCII ACK (6) or NAK (21), waited for
                // with the normal timeout.
                WaitByte(out tempByte, out ErrorCode, NormTOut);
                if (ErrorCode == (int)ERRORID.NOERROR)
                {
                    if (tempByte == 6) // ACK
                    {
                        // After ACK, SYN (22) asks for the value. The byte is read, confirmed with
                        // ACK (6), and the exchange ends with ENQ (5).
                        SendByte((byte)22);
                        WaitByte(out DAT.A.receivedFeatureFlag, out ErrorCode, NormTOut);
                        SendByte((byte)6);
                        WaitCode((byte)5, out ErrorCode);

                        if (ErrorCode == (int)ERRORID.NOERROR)
                        {
                            // A value of 0xFF is stored as 0.
                            if (DAT.A.receivedFeatureFlag == 0xff) DAT.A.receivedFeatureFlag = 0x00;

                        }
                    }
                    else if (tempByte == 21) // NACK
                    {
                        // After NAK no value follows, and receivedFeatureFlag keeps its previous
                        // content. Only the closing ENQ is awaited.
                        WaitCode((byte)5, out ErrorCode);
                    }
                }
            }
        } // GetEEPromFeatureFlag


        /// <summary>
        /// Schreiben eines "FeatureFlag - Wertes" in das EEProm (update).
        /// </summary>
        public void SetEEPromFeatureFlag(byte EEPromFeatureFlag, out int ErrorCode)
        {
            ErrorCode = 0;

            if ((DAT.COMD.ControlProps & (uint)CTRUFKT.HPCsOperator) == (uint)CTRUFKT.HPCsOperator)
            {
                // Command 93 with answer code 22 is sent, then the single flag byte, then ACK and
                // ENQ are awaited. Nothing is written on controllers without HPCsOperator.
                SendBef(93, 22, out ErrorCode, NormTOut);
                if (ErrorCode == (int)ERRORID.NOERROR)
                {
                    SendByte(EEPromFeatureFlag);
                    if (ErrorCode == (int)ERRORID.NOERROR)
                    {
                        WaitCode((byte)6, out ErrorCode);   // ACK
                        if (ErrorCode == (int)ERRORID.NOERROR)
                        {
                            WaitCode((byte)5, out ErrorCode);   // READY
                        }
                    }
                } //Befehl ok?
            }
        } // SetEEPromFeatureFlag


        /// <summary>
        /// Holt den Wert des Update-Flags aus dem EEPROM und setzt bei Abweichung 
        /// die Programmeinstellungen zurueck.
        /// </summary>
        /// <returns></returns>
        public void ReceiveEEPromFeatureFlag(out int ErrorCode)
        {
            ErrorCode = 0;
            byte checkByte = 0;
            byte featureFlag = 0;

            if ((DAT.COMD.ControlProps & (uint)CTRUFKT.HPCsOperator) == (uint)CTRUFKT.HPCsOperator)
            {
                // The stored configuration is compared with the byte just read. A mismatch resets
                // CustSet.FeatureFlag to 0 and reapplies the dependent settings. The comparison
                // runs only when CheckFeatureFlag is on and Develop is off.
                GetEEPromFeatureFlag(out ErrorCode);
                if (DAT.A.CustSet.CheckFeatureFlag && !DAT.A.Develop)
                {
                    // Bit 0 is forced to 1 on both sides, so values that differ only in bit 0
                    // count as equal. For example, 0x04 and 0x05 both become 0x05. In contrast,
                    // 0x06 and 0x04 become 0x07 and 0x05 and trigger the reset.
                    checkByte = (byte)(DAT.A.receivedFeatureFlag | 1); // letztes Bit 1 setzen nur fuer den vergleich
                    featureFlag = (byte)(DAT.A.CustSet.FeatureFlag | 1); // letztes Bit 1 setzen nur fuer den vergleich                    
                    if (checkByte != featureFlag)
                    {
                        DAT.A.CustSet.FeatureFlag = 0;
                        SetzeProgEinstellungenNachFeatureFlag();
                    }
                } // update Anzeige?
            }
        } // ReceiveEEPromFeatureFlag
        #endregion ------------------ Lesen und Schreiben des EEPROM-Flag fuer Updateinfos ----------------

        #region ------------------ SetzeProgEinstellungenNachFeatureFlag ----------------

        // Die Programmeinstellungen werden nach dem FeatureFlag gesetzt.
        public static void SetzeProgEinstellungenNachFeatureFlag()
        {
            // FeatureFlagChanged is raised on every call, whatever the flag bits are, so other
            // code can see that the settings were reapplied.
            DAT.A.FeatureFlagChanged = true;
            if ((DAT.A.CustSet.FeatureFlag & 0x01) == 0x01)
                DAT.A.CustSet.LookAhead3axis = false;
            else
                DAT.A.CustSet.LookAhead3axis = true;

            if ((DAT.A.CustSet.FeatureFlag & 0x02) == 0x02)
                DAT.A.CustSet.LookAhead3axis = false;
            else
                DAT.A.CustSet.LookAhead3axis = true;
        } // eo SetzeProgEinstellungenNachFeatureFlag


        #endregion ------------------ SetzeProgEinstellungenNachFeatureFlag ----------------
        #region /*---------------------- IO-Routinen ---------------------------------- */


        /// <summary>
        /// der aktuelle Index BAE und die Pause werden uebertragen
        /// </summary>
        private void SetCurrentBae(out int ErrorCode)
        {
            // Command 107 carries the byte DAT.A.IndexBAE and then PauseBAE * 55 as an int. For
            // example, PauseBAE 20 is sent as 1100. ACK and then ENQ close the exchange.
            SendBef(107, SYN, out ErrorCode, NormTOut);
            if (ErrorCode == (int)ERRORID.NOERROR)
            {
                SendByte(DAT.A.IndexBAE, out ErrorCode);
                if (ErrorCode == (int)ERRORID.NOERROR)
                {
                    SendInt(DAT.A.PauseBAE * 55, ref ErrorCode);
                    if (ErrorCode == (int)ERRORID.NOERROR)
                    {
                        WaitCode(ACK, out ErrorCode);	// ACK							
                        if (ErrorCode == (int)ERRORID.NOERROR)
                        {
                            WaitCode(ENQ, out ErrorCode); // READY
                        }
                    }
                }
            } // Befehl ok?
        } //  SetCurrentBae        

        /// <summary>
        /// Senden der Warte- und Dosierzeit
        /// </summary>
        public void SendDosierZeit(out int ErrorCode)
        {
            ErrorCode = 0;

            // Both branches send command 53 with the wait time and then an end time. ImpulsCTR
            // controllers also get the fixed value 645 before the handshake.
            if ((DAT.COMD.ControlProps & (uint)CTRUFKT.ImpulsCTR) == 0)
            {
                SendBef(53, SYN, out ErrorCode, NormTOut);
                if (ErrorCode == (int)ERRORID.NOERROR)
                {
                    SendInt(DAT.A.WarteZeit, ref ErrorCode);
                    if (ErrorCode == (int)ERRORID.NOERROR)
                    {
                        // The second value is the time at which dosing ends, counted from the same
                        // start as the wait. For example, WarteZeit 100 and DosierZeit 250 are
                        // sent as 100 and 350.
                        SendInt(DAT.A.DosierZeit + DAT.A.WarteZeit, ref ErrorCode);
                        if (ErrorCode == (int)ERRORID.NOERROR)
                        {
                            WaitCode(ACK, out ErrorCode);	// ACK							
                            if (ErrorCode == (int)ERRORID.NOERROR)
                            {
                                WaitCode(ENQ, out ErrorCode); // READY
                            }
                        }
                    }
                }
            }
            else
            {
                SendBef(53, SYN, out ErrorCode, NormTOut);
                if (ErrorCode == (int)ERRORID.NOERROR)
                {
                    SendInt(DAT.A.WarteZeit, ref ErrorCode);
                    if (ErrorCode == (int)ERRORID.NOERROR)
                    {
                        SendInt(DAT.A.DosierZeit + DAT.A.WarteZeit, ref ErrorCode);
                        if (ErrorCode == (int)ERRORID.NOERROR)
                        {
                            SendInt(645, ref ErrorCode);
                            if (ErrorCode == (int)ERRORID.NOERROR)
                            {
                                WaitCode(ACK, out ErrorCode);	// ACK							
                                if (ErrorCode == (int)ERRORID.NOERROR)
                                {
                                    WaitCode(ENQ, out ErrorCode); // READY
                                }
                            }
                        }
                    }
                }
            }
        } // SendDosierZeit  

        #endregion


        #region  --------------- Warten auf Parameterwerte ----------

        /// <summary>
        /// wartet bis die ausgewaehlte Variable gleich bzw. ungleich NULL ist
        /// </summary>
        public void WaitForParameterState(int paramNr, bool gleichNull, out int ErrorCode)
        {
            // Polls the global macro parameter paramNr until it is 0.0 (gleichNull = true) or not
            // 0.0 (false). The value can only change through code run during DoEvents or on other
            // threads.
            bool change = false;
            ErrorCode = 0;
            // Only numbers 1 to 100 are accepted, and they are used directly as indexes. Other
            // numbers return 19 without polling.
            if (1 <= paramNr && paramNr <= 100) // Variablennummer richtig?
            {
                // Schleife
                do
                {
                    Application.DoEvents();
                    if (gleichNull)
                    {
                        // The test is an exact floating-point comparison with 0.0, so a value such
                        // as 1e-12 counts as nonzero.
                        if (A.MakroParameterValuesNamesGlobal[paramNr].Value == 0.0) change = true;
                    }
                    else
                    {
                        if (A.MakroParameterValuesNamesGlobal[paramNr].Value != 0.0) change = true;
                    }
                } while (!(change || A.intNothalt || A.StopFlag));

                myOutTCP.SendTcpCommand(3, "");
            }
            else
            {
                ErrorCode = 19;
            }
            // As in the other wait loops, StopFlag survives only an emergency stop, and value 257
            // is reported afterwards.
            A.StopFlag = A.intNothalt;
            OnOutCOM_ValueChanged(257);
        } // eo WaitFor...

        #endregion

        #region /*------------------ Pausen --------------------------------*/

        /// <summary>
        /// Queues a pause. ImpulsCTR controllers get command 100 with Pause * 55 as an int, and
        /// only for 1 to 998; other values queue nothing. For example, Pause 10 is sent as 550.
        /// Other controllers get command 41 with the unscaled value as a long.
        /// </summary>
        public void SpoolPause(int Pause, ref int ErrorCode)
        {
            ErrorCode = 0;
            if ((DAT.COMD.ControlProps & (uint)CTRUFKT.ImpulsCTR) == (uint)CTRUFKT.ImpulsCTR)
            {
                if (Pause > 0 && Pause < 999)
                {
                    SpoolByte(100, ref ErrorCode);	// Pausenbefehl
                    if (ErrorCode == (int)ERRORID.NOERROR)
                    {
                        SpoolInt(Pause * 55, ref ErrorCode);	// Pausenzeit
                    }
                }
            }
            else
            {
                SpoolByte(41, ref ErrorCode);
                if (ErrorCode == (int)ERRORID.NOERROR)
                {
                    SpoolLong(Pause, ref ErrorCode);
                }
            }
        } // SpoolPause


        /// <summary>
        /// Like SpoolPause, but ImpulsCTR controllers receive the milliseconds unscaled, for 1 to
        /// 65535. Zero, negative or larger values queue nothing there. Other controllers get
        /// command 41 with a long, as before.
        /// </summary>
        public void SpoolPauseMilliSek(int PauseMilliSek, out int ErrorCode)
        {
            ErrorCode = 0;

            if ((DAT.COMD.ControlProps & (uint)CTRUFKT.ImpulsCTR) == (uint)CTRUFKT.ImpulsCTR)
            {
                if (PauseMilliSek > 0 && PauseMilliSek <= 65535/*uint16*/)
                {
                    SpoolByte(100, ref ErrorCode);	// Pausenbefehl
                    if (ErrorCode == (int)ERRORID.NOERROR)
                    {
                        SpoolInt(PauseMilliSek, ref ErrorCode);	// Pausenzeit
                    }
                }
            }
            else // alte Anweisung!
            {
                SpoolByte(41, ref ErrorCode);
                if (ErrorCode == (int)ERRORID.NOERROR)
                {
                    SpoolLong(PauseMilliSek, ref ErrorCode);
                }
            }
        } // SpoolPauseMilliSek

        #endregion

        #region /*--------------------- DR3DD_Slave Support --------------------------------*/


        /// <summary>
        /// Nachlaufzeit der Bremse ein- ausschalten
        /// </summary>
        public void UBremseAnAus(int AnAus, ref int ErrorCode)
        {
            ErrorCode = 0;

            // Command 131 with the sub-code 32 and then the on/off byte, followed by the ACK and
            // ENQ handshake.
            SendBef(131, SYN, out ErrorCode, NormTOut);
            if (ErrorCode == (int)ERRORID.NOERROR)
            {
                SendByte(32);
                if (ErrorCode == (int)ERRORID.NOERROR)
                {
                    SendByte(AnAus);
                    if (ErrorCode == (int)ERRORID.NOERROR)
                    {
                        WaitCode(ACK, out ErrorCode);	// ACK							
                        if (ErrorCode == (int)ERRORID.NOERROR)
                        {
                            WaitCode(ENQ, out ErrorCode); // READY
                        }
                    } // Befehl ..Uebertragung
                } // Befehl ..Uebertragung
            }
        } // ende UBremseAnAus





        public void SetParameterVentil_DR3DD(int VentilOeffnungszeit, out int ErrorCode)
        {
            ErrorCode = 0;
            int VORGB1 = 0, VORGB2 = 0, VORGB3 = 0, VORGB4 = 0;

            // Splits the time into four bytes, most significant first. The top byte is masked with
            // 0x7F, which drops the sign bit. For example, 0x00012345 is sent as 0x00, 0x01, 0x23,
            // 0x45 after command 108.
            VORGB1 = (VentilOeffnungszeit & 0x7F000000) >> 24;
            VORGB2 = (VentilOeffnungszeit & 0x00FF0000) >> 16;
            VORGB3 = (VentilOeffnungszeit & 0x0000FF00) >> 8;
            VORGB4 = (VentilOeffnungszeit & 0x000000FF);

            SendBef(108, SYN, out ErrorCode, NormTOut);
            if (ErrorCode == (int)ERRORID.NOERROR)
            {
                SendByte(VORGB1, out ErrorCode);
                SendByte(VORGB2, out ErrorCode);
                SendByte(VORGB3, out ErrorCode);
                SendByte(VORGB4, out ErrorCode);
                if (ErrorCode == (int)ERRORID.NOERROR)
                {
                    WaitCode(ACK, out ErrorCode);	// ACK	
                    if (ErrorCode == (int)ERRORID.NOERROR)
                    {
                        WaitCode(ENQ, out ErrorCode); // READY
                    }
                } // Befehl ..Uebertragung
            }
        } // ende SetParameterVentil_DR3DD



        public void SetParameterExtruderTimerwert_DR3DD(int pulsslavenr, int timerwertExtruder, out int ErrorCode)
        {
            ErrorCode = 0;
            int Timer_H = 0, Timer_L = 0;

            // Only the low 16 bits of the timer value are sent, high byte first. For example, 1000
            // = 0x03E8 goes out as 3 and 232. Bits above 16 are discarded.
            Timer_H = (timerwertExtruder & 0x0000FF00) >> 8;
            Timer_L = (timerwertExtruder & 0x000000FF);

            // Command 123 takes the puls-slave number, then the timer high and low bytes.
            SendBef(123, SYN, out ErrorCode, NormTOut);
            if (ErrorCode == (int)ERRORID.NOERROR)
            {
                SendByte(pulsslavenr, out ErrorCode);
                SendByte(Timer_H, out ErrorCode);
                SendByte(Timer_L, out ErrorCode);
                if (ErrorCode == (int)ERRORID.NOERROR)
                {
                    WaitCode(ACK, out ErrorCode);	// ACK	
                    if (ErrorCode == (int)ERRORID.NOERROR)
                    {
                        WaitCode(ENQ, out ErrorCode); // READY
                    }
                } // Befehl ..Uebertragung
            }
        } // ende SetParameterExtruderTimerwert_DR3DD




        public void StartExtruderTimerwert(int pulsslavenr, int timerwert, out int ErrorCode)
        {
            ErrorCode = 0;
            int Timer_H = 0, Timer_L = 0;

            Timer_H = (timerwert & 0x0000FF00) >> 8;
            Timer_L = (timerwert & 0x000000FF);

            // Command 122 uses the same layout as 123 (slave number, timer high, timer low). Here
            // it is sent directly with the ACK and ENQ handshake.
            SendBef(122, SYN, out ErrorCode, NormTOut);
            if (ErrorCode == (int)ERRORID.NOERROR)
            {
                SendByte(pulsslavenr, out ErrorCode);
                SendByte(Timer_H, out ErrorCode);
                SendByte(Timer_L, out ErrorCode);
                if (ErrorCode == (int)ERRORID.NOERROR)
                {
                    WaitCode(ACK, out ErrorCode);	// ACK	
                    if (ErrorCode == (int)ERRORID.NOERROR)
                    {
                        WaitCode(ENQ, out ErrorCode); // READY
                    }
                } // Befehl ..Uebertragung
            }
        } // ende StartExtruderTimerwert



        public void SpoolStartExtruderTimerwert(int pulsslavenr, int timerwert, out int ErrorCode)
        {
            ErrorCode = 0;

            int Timer_H = 0, Timer_L = 0;
            Timer_H = (timerwert & 0x0000FF00) >> 8;
            Timer_L = (timerwert & 0x000000FF);

            // Queued form of command 122 without handshake. The three argument bytes are written
            // only if the command byte succeeded.
            SpoolByte(122, ref ErrorCode);	// 0x7a - for DR3DD only
            if (ErrorCode == (int)ERRORID.NOERROR)
            {
                SpoolByte(pulsslavenr, ref ErrorCode);
                SpoolByte(Timer_H, ref ErrorCode);
                SpoolByte(Timer_L, ref ErrorCode);
            }
        } // ende SpoolStartExtruderTimerwert





        public void StopExtruder(out int ErrorCode)
        {
            ErrorCode = 0;

            // Command 124 has no arguments. The direct form waits for ACK and then ENQ; the spool
            // form below only writes the byte.
            SendBef(124, SYN, out ErrorCode, NormTOut);
            if (ErrorCode == (int)ERRORID.NOERROR)
            {
                WaitCode(ACK, out ErrorCode);	// ACK	
                if (ErrorCode == (int)ERRORID.NOERROR)
                {
                    WaitCode(ENQ, out ErrorCode); // READY
                }
            }
        } // ende StopExtruder


        public void SpoolStopExtruder(out int ErrorCode)
        {
            ErrorCode = 0;

            SpoolByte(124, ref ErrorCode);	// 0x7c - for DR3DD only
        } // ende SpoolStopExtruder







        #endregion


        #region Dialogverlauf
        // *********************************************************************
        private frmInitialisierung VerlaufInitAnzeigen(bool stealth)
        {
            // Builds the initialisation progress form with a 0 to 3 bar and the baud rate in the
            // status line. One step is done before it is returned, so the caller continues from 1
            // of 3.
            frmInitialisierung VIF = new frmInitialisierung();

            VIF.PRB_InitKosy.Minimum = 0;
            VIF.PRB_InitKosy.Maximum = 3;
            VIF.PRB_InitKosy.Step = 1;
            VIF.LAB_InfoText.Text = TexteNccad.GetText(10620);
            VIF.LAB_StatusText.Text = "Baudrate: " + A.KosyBaudRate.ToString();
            // In touch-screen, stealth or QuatazaAuto mode, or when stealth is requested, the form
            // is not kept on top. In every mode except those last three it is shown without
            // blocking.
            if (A.CustSet.TouchScreenMode > 0 || A.CustSet.StealthMode || A.QuatazaAuto || stealth)
                VIF.TopMost = false;
            if (!A.CustSet.StealthMode && !A.QuatazaAuto && !stealth)
                VIF.Show();
            VIF.PRB_InitKosy.PerformStep();	// Fortschrittanzeige
            return VIF;
        } // VerlaufInitAnzeigen

        #endregion Dialogverlauf

        /// <summary>
        /// Returns true only when the distance from the current Z position to PosRefZ - zWeg is
        /// strictly less than TMRaMaxRegelSchritte * AchsFaktorZ. Equal positions and distances at
        /// or above the limit return false.
        /// </summary>
        public bool PruefeG7Weg(double zWeg, out int ErrorCode)
        {
            bool ok = false;
            ErrorCode = 0;
            double posSoll = 0.0;
            // For example, PosRefZ 10 and zWeg 2 give target 8. With PosIstZ 7.5, the distance is
            // 0.5, which is accepted if the limit is, say, 100 * 0.01 = 1.
            posSoll = DAT.A.PosRefZ - zWeg; // damit die richtige Richtung bestimmt wird	
            if (posSoll > DAT.A.PosIstZ)
            {
                if ((posSoll - DAT.A.PosIstZ) < (DAT.A.TMRaMaxRegelSchritte * DAT.A.AchsFaktorZ))
                    ok = true;
            }
            else if (posSoll < DAT.A.PosIstZ)
            {
                if ((DAT.A.PosIstZ - posSoll) < (DAT.A.TMRaMaxRegelSchritte * DAT.A.AchsFaktorZ))
                    ok = true;
            }
            return ok;
        }


        #region /*------------------ Digitalausgaenge der Puls-Slave-Baugruppe --------------------------------*/


        public void DoutPuls(int PulsSlaveNummer, ref int ErrorCode)
        {
            ErrorCode = 0;
            // Only puls slaves 1 and 2 have stored output words. Any other number returns 19
            // without sending, but the emergency-stop check below still runs.
            if (PulsSlaveNummer == 1)
            {
                SendDoutWortPuls(1, DAT.A.DoutWortPuls1, out ErrorCode);
                DAT.A.LastDoutWortPuls1 = DAT.A.DoutWortPuls1;
            }
            else if (PulsSlaveNummer == 2)
            {
                SendDoutWortPuls(2, DAT.A.DoutWortPuls2, out ErrorCode);
                DAT.A.LastDoutWortPuls2 = DAT.A.DoutWortPuls2;
            }
            else
                ErrorCode = 19;
            if (A.intNothalt == true)
            { OnOutCOM_Nothalt(); }
        } // eo Puls Dout




        private void SendDoutWortPuls(int PulsSlaveNummer, int DOutWortPuls, out int ErrorCode)
        {
            // Command 147 takes the slave number and then the output word passed through MakeDout
            // as an int, followed by ACK and ENQ.
            SendBef(147, SYN, out ErrorCode, NormTOut);
            if (ErrorCode == 0)
            {
                SendByte(PulsSlaveNummer);
                if (ErrorCode == 0)
                {
                    SendInt(MakeDout(DOutWortPuls));
                    WaitCode(ACK, out ErrorCode);	// ACK							
                    if (ErrorCode == 0)
                    {
                        WaitCode(ENQ, out ErrorCode);   // READY
                    }
                }
            }
        } // SendDoutWortPuls






        #endregion /*------------------ Digitalausgaenge der Puls-Slave-Baugruppe --------------------------------*/



        #region /*------------------ Digitaleingaenge der Puls-Slave-Baugruppe --------------------------------*/

        /// <summary>
        /// Reads the 16-bit input pattern of a puls slave: command 145, the slave number and SYN,
        /// then the high and then the low byte. For example, replies 0x12 and 0x34 give Muster
        /// 0x1234.
        /// </summary>
        public void GetDINPuls(int PulsSlaveNummer, out int Muster, out int ErrorCode)
        {
            Muster = 0;
            ErrorCode = 0;
            int WordByte;

            SendByte((byte)145);
            SendByte(PulsSlaveNummer);
            SendByte(SYN);					// 0x16 ANSWERCODE
            if (ErrorCode == 0)
            {
                WaitByte(out WordByte, out ErrorCode, NormTOut);			// High-Byte auslesen
                Muster |= WordByte << 8;
                WaitByte(out WordByte, out ErrorCode, NormTOut);			// Low-Byte auslesen
                Muster |= WordByte;

                // The read is confirmed with ACK, and the controller's ENQ ends the exchange. On a
                // read error neither is sent.
                if (ErrorCode == 0)
                {
                    SendByte(ACK);						// OK
                    WaitCode(ENQ, out ErrorCode);
                } //ErroCode
            } // erstes Wait

        } // eo GetDINPuls


        #endregion /*------------------ Digitaleingaenge der Puls-Slave-Baugruppe --------------------------------*/





        #region /*------------ 2kanal BF pulsendlos  ----------------------------------*/

        // frei laufender Puls
        public void StartPulsEndlos_hhs130524_OBSOLET(int dkNummer, int timerwert, out int ErrorCode)
        {
            ErrorCode = 0;

            int befehlsByte = 0;

            if ((DAT.COMD.ControlProps & (uint)CTRUFKT.HPCsOperator) == (uint)CTRUFKT.HPCsOperator)
            {

                // Channel numbers 1 to 4 map to selector bytes 17, 18, 33 and 34. Any other number
                // leaves 0 and sends that.
                switch (dkNummer)
                {
                    case 1: befehlsByte = 17; break;
                    case 2: befehlsByte = 18; break;
                    case 3: befehlsByte = 33; break;
                    case 4: befehlsByte = 34; break;
                    default:
                        break;
                }

                // Command 147 carries the selector byte and the timer value as an int. ACK and ENQ
                // are awaited only if every write succeeded.
                SendBef(147, SYN, out ErrorCode, NormTOut);
                if (ErrorCode == (int)ERRORID.NOERROR)
                {
                    SendByte(befehlsByte, out ErrorCode);
                    if (ErrorCode == (int)ERRORID.NOERROR)
                    {
                        SendInt(timerwert, ref ErrorCode);
                    }
                }//BefehlOK?
                if (ErrorCode == (int)ERRORID.NOERROR)
                {
                    WaitCode(ACK, out ErrorCode);	// ACK	
                    if (ErrorCode == (int)ERRORID.NOERROR)
                    {
                        WaitCode(ENQ, out ErrorCode); // READY
                    }
                }
            } // ControllerOK?
        } // eo StartPulsEndlos_hhs130524_OBSOLET

        /// <summary>
        /// Stops a free-running pulse: command 148 with the same channel-to-byte mapping (1→17,
        /// 2→18, 3→33, 4→34, else 0). It runs only on HPCsOperator controllers.
        /// </summary>
        public void StoppPulsEndlos(int dkNummer, out int ErrorCode)
        {
            ErrorCode = 0;
            int befehlsByte = 0;
            if ((DAT.COMD.ControlProps & (uint)CTRUFKT.HPCsOperator) == (uint)CTRUFKT.HPCsOperator)
            {

                switch (dkNummer)
                {
                    case 1: befehlsByte = 17; break;
                    case 2: befehlsByte = 18; break;
                    case 3: befehlsByte = 33; break;
                    case 4: befehlsByte = 34; break;
                    default:
                        break;
                }


                SendBef(148, SYN, out ErrorCode, NormTOut);
                if (ErrorCode == (int)ERRORID.NOERROR)
                {
                    SendByte(befehlsByte, out ErrorCode);
                } // BefehlOK?
                if (ErrorCode == (int)ERRORID.NOERROR)
                {
                    WaitCode(ACK, out ErrorCode);	// ACK	
                    if (ErrorCode == (int)ERRORID.NOERROR)
                    {
                        WaitCode(ENQ, out ErrorCode); // READY
                    }
                }
            } // ControllerOK?
        } // eo StopPulsEndlos

        /// <summary>
        /// Starts a counted pulse train with command 149. The frame is the channel selector, then
        /// the valve opening time and the pause time as four bytes each (sign bit masked), then the
        /// count as three bytes, all most significant first.
        /// </summary>
        public void StartPulsAnzahl(int dkNummer, int Anzahl, int VentilOeffnungszeit, int Pausenzeit, out int ErrorCode)   // mit zus. Timerwerten
        {
            ErrorCode = 0;
            int befehlsByte = 0;
            int ANZA_H, ANZA_M, ANZA_L, VORGB1, VORGB2, VORGB3, VORGB4 = 0, PUSEC1, PUSEC2, PUSEC3, PUSEC4;


            if ((DAT.COMD.ControlProps & (uint)CTRUFKT.HPCsOperator) == (uint)CTRUFKT.HPCsOperator)
            {

                switch (dkNummer)
                {
                    case 1: befehlsByte = 17; break;
                    case 2: befehlsByte = 18; break;
                    case 3: befehlsByte = 33; break;
                    case 4: befehlsByte = 34; break;
                    default:
                        break;
                }


                // The count is limited to 24 bits. For example, 70000 = 0x011170 is sent as 0x01,
                // 0x11, 0x70; anything above 0xFFFFFF loses its top bits.
                ANZA_H = (Anzahl & 0x00FF0000) >> 16;
                ANZA_M = (Anzahl & 0x0000FF00) >> 8;
                ANZA_L = (Anzahl & 0x000000FF);

                VORGB1 = (VentilOeffnungszeit & 0x7F000000) >> 24;
                VORGB2 = (VentilOeffnungszeit & 0x00FF0000) >> 16;
                VORGB3 = (VentilOeffnungszeit & 0x0000FF00) >> 8;
                VORGB4 = (VentilOeffnungszeit & 0x000000FF);

                PUSEC1 = (Pausenzeit & 0x7F000000) >> 24;
                PUSEC2 = (Pausenzeit & 0x00FF0000) >> 16;
                PUSEC3 = (Pausenzeit & 0x0000FF00) >> 8;
                PUSEC4 = (Pausenzeit & 0x000000FF);

                SendBef(149, SYN, out ErrorCode, NormTOut);
                if (ErrorCode == (int)ERRORID.NOERROR)
                {
                    SendByte(befehlsByte, out ErrorCode);
                    if (ErrorCode == (int)ERRORID.NOERROR)
                    {
                        SendByte(VORGB1, out ErrorCode);
                        SendByte(VORGB2, out ErrorCode);
                        SendByte(VORGB3, out ErrorCode);
                        SendByte(VORGB4, out ErrorCode);
                        if (ErrorCode == (int)ERRORID.NOERROR)
                        {
                            SendByte(PUSEC1, out ErrorCode);
                            SendByte(PUSEC2, out ErrorCode);
                            SendByte(PUSEC3, out ErrorCode);
                            SendByte(PUSEC4, out ErrorCode);
                            if (ErrorCode == (int)ERRORID.NOERROR)
                            {
                                SendByte(ANZA_H, out ErrorCode);
                                SendByte(ANZA_M, out ErrorCode);
                                SendByte(ANZA_L, out ErrorCode);
                                if (ErrorCode == (int)ERRORID.NOERROR)
                                {
                                    // After ACK, HandleStep takes over the rest of the exchange
                                    // instead of the ENQ wait used by the other commands.
                                    WaitCode(ACK, out ErrorCode);	// ACK	
                                    if (ErrorCode == (int)ERRORID.NOERROR
                                        && ErrorCode == (int)ERRORID.NOERROR)
                                        HandleStep(ref ErrorCode);
                                }
                            }
                        }
                    }
                }
            } // FaehigkeitenPruefung
        } // eo StartPulsAnzahl


        #endregion /*------------ 2kanal BF pulsendlos ----------------------------------*/
    } // eo class OutCom

} // namespace OUTM
