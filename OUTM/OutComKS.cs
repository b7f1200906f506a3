/*
 * Runs the start-up exchange with the controller over the serial link and turns its answers into
 * settings shared through members of A and COMD. InitKOSY_kurz sends one init request and sorts
 * the reply byte into a found flag and an error code. SetVersionFunctions reads the interface and
 * firmware version and, for some versions, the version of each slave. From these it builds the
 * ControlProps bit mask, the step factor, the maximum frequency and an output address mask, and it
 * can rebuild the display row mapping. A stopwatch pair, a hash check and a progress form helper
 * support the same start-up sequence.
 */
using System;
using System.Net.Sockets;
using System.Runtime.Remoting.Messaging;
using System.IO.Ports;
using System.Threading;
using System.Windows.Forms;
using System.Diagnostics;
using DEV_UTILS;
using DAT;
using MISC;
using Sprache_nccad;

namespace OUTM
{
    public partial class OutCOM
    {
        /// <summary>
        /// Stops the shared stopwatch, reads the elapsed milliseconds and resets it, then shows the
        /// time in a message box labelled for InitKOSY.
        /// </summary>
        private void StoppeZeitmessung()
        {
            string Ausgabe = "";
            watch.Stop();
            Ausgabe = watch.ElapsedMilliseconds.ToString();
            // Reset after reading so the next StarteZeitmessung starts from zero; without it Start
            // would keep adding to the old total.
            watch.Reset();
            System.Windows.Forms.MessageBox.Show("Zeit für InitKOSY: "+Ausgabe+"ms");
        }

        /// <summary>
        /// Starts or resumes the shared stopwatch; it must be paired with a later
        /// StoppeZeitmessung, which is the only place the stopwatch is reset.
        /// </summary>
        private void StarteZeitmessung()
        {
            watch.Start();
        }

        /// <summary>
        /// Überprüft (beim Starten) ob alle Hashwerte korrekt sind...
        /// </summary>
        private void PruefeHashWerte(out int ErrorCode)
        {
            ErrorCode = 0;
            // The hash is computed first, and the stored value is fetched and compared only when
            // each step reports ErrorCode 0. On any failure EEPROMHashKosyNccadGleich keeps its
            // previous value and the caller gets the nonzero code.
            Pruefsumme.BerechneHashNccad(ref ErrorCode);
            if (ErrorCode == 0)
            {
                GetHashValue(out ErrorCode);
                if (ErrorCode == 0) A.EEPROMHashKosyNccadGleich = Pruefsumme.CompareHash();
            }
        }
        
        /// <summary>
        /// Kurzinitialisierung: Sendet eine Anfrage an die Steuerung und wertet die Antwort aus.
        /// </summary>
        public bool InitKOSY_kurz(out int ErrorCode)
        {
            ErrorCode = 0;
            // Cleared before any exchange; the only other value set in this method is -1, for the
            // DevFlag bypass below.
            A.intKosyIstDa = 0;
			bool Gefunden=false;
            // DevFlag bit 2 skips the serial exchange entirely: the controller is marked with -1
            // and true is returned with ErrorCode 0.
            if ((A.CustSet.DevFlag & 2) == 2)
            {
                A.intKosyIstDa = -1;
                return (true);
            }

            // Held false while the request and reply are exchanged and set back to true before the
            // normal return.
            A.TCPdoSendReceive = false;

			byte wert = 0;
            byte TMPByte = 0;
            // The command counter restarts at zero before the port is initialised for a new
            // session.
            AnzahlBefehl = 0;

            InitSerKosy();
            if (ErrorCode != 0) return (Gefunden);
            SendByte((byte)SerCode.INIT_REQ);
            // On a timeout or read error the switch is skipped, so Gefunden stays false and
            // WaitByte's code is returned unchanged.
            WaitByte(out wert, out ErrorCode, NormTOut); 
            if (ErrorCode == 0)
            {
                // Each reply byte maps to a found flag and a code: ENC gives -5, ACK gives -6
                // after draining up to ENC, NAK gives -24, EOT gives -32, and anything else gives
                // 118 with found false. Only the CAN path can end with found true and ErrorCode 0.
                switch (wert)
                {
                    case (byte)SerCode.ENC:
                        Gefunden = true;
                        ErrorCode = -5;
                        break;
                    case (byte)SerCode.ACK: //Falls es mal versehentlich init.
                        // The code from this wait is overwritten with -6 below, so a failed wait
                        // is still reported as found.
                        WaitCode((byte)SerCode.ENC, out ErrorCode);
                        Gefunden = true;
                        ErrorCode = -6;
                        break;
                    case (byte)SerCode.NAK:
                        Gefunden = true;
                        ErrorCode = -24;
                        break;
                    case (byte)SerCode.CAN:
                        // CAN is followed by one extra byte that is read and discarded, and then
                        // the reply must end with ENC. If either wait fails, Gefunden stays false
                        // and that wait's code is returned.
                        WaitByte(out TMPByte, out ErrorCode, NormTOut);
                        if (ErrorCode == 0)
                        {
                            WaitCode((byte)(SerCode.ENC), out ErrorCode);
                            if (ErrorCode == 0)
                            {
                                Gefunden = true;    
                                SendByte((byte)SerCode.NAK); //ENQ-Flag am PLC löschen.
                            }
                        }
                        break;
                    case (byte)SerCode.EOT: //Falls NC gesperrt und man will über NCCad ins Gerät, kommt EOT zurück.
                        Gefunden = true;
                        ErrorCode = -32; 
                        break;
                    default:
                        ErrorCode = 118;
                        Gefunden = false;
                        if (A.DevFlagRS232Messages) MessageBox.Show("Fehler in InitKOSY_kurz()!");
                        break;
                }//Ende der Switch-Case Anweisung.
            }//Ende Abfrage "Errorcode==0"
 			A.TCPdoSendReceive = true;
            
			return(Gefunden);
        }

        /// <summary>
        /// Abfrage der Versionsinformationen (Firmware-/OEM-Versionen)
        /// Function-Code: 0xFE
        /// </summary>
        public void SetVersionFunctions(out int ErrorCode)
        {
            // The VerMajor values start at 255, so when the extended query is skipped or fails,
            // every slave counts as absent in the address mask and in ControlVersionSlaves.
            byte Ack_or_Nak=0;
            string Err = "";
            byte VerMinorSlaveAddr0;
            byte VerMajorSlaveAddr0 = 255;
            byte VerMinorSlaveAddr1;
            byte VerMajorSlaveAddr1 = 255;
            byte VerMinorSlaveAddr2;
            byte VerMajorSlaveAddr2 = 255;
            byte VerMinorSlaveAddr3;
            byte VerMajorSlaveAddr3 = 255;
            byte VerMinorSlaveAddr4;
            byte VerMajorSlaveAddr4 = 255;
            byte VerMinorSlaveAddr5;
            byte VerMajorSlaveAddr5 = 255;
            byte VerMinorSlaveAddr6;
            byte VerMajorSlaveAddr6 = 255;
            byte VerMinorSlaveAddr7;
            byte VerMajorSlaveAddr7 = 255;
            byte[] VerSlaveAddr = new byte[8];

            // The version and property mask are zeroed first, so the |= cases below act as plain
            // assignments and a failed exchange leaves both at 0.
            A.ControlVersion = 0;
            ErrorCode = 0;
            COMD.ControlProps = 0;
            
            // The port buffers are discarded directly only when no receive thread is used and the
            // port exists.
            if (A.DevFlagComThreading == false && serKosy != null)
            {
                serKosy.DiscardInBuffer(); //Alle anstehende Empfangsdaten löschen.
                serKosy.DiscardOutBuffer(); //Alle anstehende Sendedaten löschen.
            }

            // Locked because the receive side fills the same buffer; clearing it ensures the next
            // WaitByte sees only the reply to GET_INFO and no stale bytes.
            if (A.DevFlagRS232 || A.DevFlagComThreading) lock (A.SerReceiveBuffer) A.SerReceiveBuffer.Clear();

            // Protocol order: send GET_INFO and expect ACK, send BYTE_COUNT, read the interface
            // version and the master firmware, confirm with ACK, then wait for ENC.
            SendByte((byte)SerCode.GET_INFO);
            WaitByte(out Ack_or_Nak, out ErrorCode, NormTOut);
            if (ErrorCode == 0)
            {
                if (Ack_or_Nak == (byte)SerCode.ACK)
                {
                    SendByte( (byte) SerCode.BYTE_COUNT );
                    WaitByte(out A.VerInterface, out ErrorCode, NormTOut);
                    if (ErrorCode == 0)
                    {
                        WaitByte(out VerMajorFirmware, out ErrorCode, NormTOut); //MasterFirmware
                        if (ErrorCode == 0)
                        {
                            SendByte((byte)SerCode.ACK);
                            WaitCode((byte)SerCode.ENC, out ErrorCode);

                            if (ErrorCode == 0)
                            {
                                // Combined version, for example interface 6 and firmware 38 give
                                // 638.
                                A.ControlVersion = A.VerInterface * 100 + VerMajorFirmware;

                                // Known versions map to fixed bit masks. Every listed mask below
                                // 500 stays under 8192, so only versions 500 and above set the
                                // 8192 bit. Only versions 600 and above also set 16384: 16067 for
                                // 5xx contains 8192, and 32451 is 16067 plus 16384.
                                switch (A.ControlVersion)
                                {
                                    case 102:
                                        COMD.ControlProps |= 1;
                                        break;
                                    // Die entsprechenden Bits der Logik müssen spätestens hier gesetzt werden!
                                    case 103:
                                        COMD.ControlProps |= 2;
                                        break;
                                    case 104:
                                        COMD.ControlProps |= 3;
                                        break;
                                    case 105:
                                        COMD.ControlProps |= 7;
                                        break;
                                    case 106:
                                        COMD.ControlProps = 23;
                                        break;
                                    case 107:
                                        COMD.ControlProps = 31;
                                        break;
                                    case 108:
                                        COMD.ControlProps = 32;
                                        break;
                                    case 109:
                                        COMD.ControlProps = 87;
                                        break;
                                    case 110:
                                        COMD.ControlProps = 151;
                                        break;
                                    case 111:
                                        COMD.ControlProps = 215;
                                        break;
                                    case 112:
                                        COMD.ControlProps = 791;
                                        break;
                                    case 200:
                                        COMD.ControlProps = 1559;
                                        break;
                                    case 201:
                                        COMD.ControlProps = 1687;
                                        break;
                                    case 210:
                                        COMD.ControlProps = 3607;
                                        break;
                                    case 211:
                                        COMD.ControlProps = 3735;
                                        break;
                                    case 220:
                                        COMD.ControlProps = 7703;
                                        break;
                                    case 221:
                                        COMD.ControlProps = 7831;
                                        break;

                                    // Ranges beyond the listed cases build on each other, each
                                    // adding one higher bit (32768, 65536, 131072, 262144, 524288)
                                    // to the previous mask. Versions 700 to 799 reach the last
                                    // branch and get the same mask as 644 to 699, and any other
                                    // unlisted version keeps ControlProps 0.
                                    default:
                                        if (A.ControlVersion >= 500 && A.ControlVersion <= 599) // 5.0.0 Versionen
                                        {
                                            COMD.ControlProps = 16067;
                                        }
                                        else if ((A.ControlVersion >= 600) && (A.ControlVersion < 638))
                                        {
                                            COMD.ControlProps |= 32451;
                                        }
                                        else if (A.ControlVersion == 638)
                                        {
                                            COMD.ControlProps |= 65219;
                                        }
                                        else if ((A.ControlVersion >= 639) && (A.ControlVersion <= 640))
                                        {
                                            COMD.ControlProps |= 130755;
                                        }
                                        else if (A.ControlVersion == 641)
                                        {
                                            COMD.ControlProps |= 261827;
                                        }
                                        else if ((A.ControlVersion >= 642) && (A.ControlVersion <= 643))
                                        {
                                            COMD.ControlProps |= 523971;
                                        }
                                        //Unterversionen werden nur bei 64er noch verwendet: Versions-Sonderanpassungen werden NICHT 
                                        //in der 64er-Version (zu viele) behandelt, erst wieder ab 70er.
                                        else if (A.ControlVersion >= 644 && A.ControlVersion <= 699)
                                        {
                                            COMD.ControlProps |= 1048259;
                                        }
                                        else if (A.ControlVersion >= 644 && A.ControlVersion <= 799)
                                        {
                                            COMD.ControlProps |= 1048259;
                                        }
                                        break;
                                }// Ende VersionSwitch
                            }
                        }
                    }
                    
                    // ControlProps stays 0 when the first exchange fails, so this block runs only
                    // after a successful read of version 500 or above.
                    if ((COMD.ControlProps & 8192) == 8192)//Buscontroller?
                    {
                        SendByte((byte)SerCode.GET_INFO_EXT);
                        WaitCode((byte)SerCode.ACK, out ErrorCode);

                        SendByte((byte)SerCode.BYTE_COUNT);
                        // Twenty bytes follow in fixed order: master major and minor, OEM major
                        // and minor, then minor before major for slaves 0 to 7. Each call
                        // overwrites ErrorCode, so the check below sees only the outcome of the
                        // closing ENC wait.
                        WaitByte(out A.VerMajorMaster, out ErrorCode, NormTOut);
                        WaitByte(out A.VerMinorMaster, out ErrorCode, NormTOut);
                        WaitByte(out VerMajorOem, out ErrorCode, NormTOut);
			            WaitByte(out VerMinorOem, out ErrorCode, NormTOut);
                        WaitByte(out VerMinorSlaveAddr0, out ErrorCode, NormTOut);
                        WaitByte(out VerMajorSlaveAddr0, out ErrorCode, NormTOut);
                        WaitByte(out VerMinorSlaveAddr1, out ErrorCode, NormTOut);
                        WaitByte(out VerMajorSlaveAddr1, out ErrorCode, NormTOut);
                        WaitByte(out VerMinorSlaveAddr2, out ErrorCode, NormTOut);
                        WaitByte(out VerMajorSlaveAddr2, out ErrorCode, NormTOut);
                        WaitByte(out VerMinorSlaveAddr3, out ErrorCode, NormTOut);
                        WaitByte(out VerMajorSlaveAddr3, out ErrorCode, NormTOut);
                        WaitByte(out VerMinorSlaveAddr4, out ErrorCode, NormTOut);
                        WaitByte(out VerMajorSlaveAddr4, out ErrorCode, NormTOut);
                        WaitByte(out VerMinorSlaveAddr5, out ErrorCode, NormTOut);
                        WaitByte(out VerMajorSlaveAddr5, out ErrorCode, NormTOut);
                        WaitByte(out VerMinorSlaveAddr6, out ErrorCode, NormTOut);
                        WaitByte(out VerMajorSlaveAddr6, out ErrorCode, NormTOut);
                        WaitByte(out VerMinorSlaveAddr7, out ErrorCode, NormTOut);
                        WaitByte(out VerMajorSlaveAddr7, out ErrorCode, NormTOut);
                        SendByte((byte)SerCode.ACK);
                        WaitCode((byte)SerCode.ENC, out ErrorCode);
                        
                        // The OEM bytes are stored even when the closing wait fails.
                        A.OEMmajMaster = VerMajorOem;
                        A.OEMminMaster = VerMinorOem;

                        if (ErrorCode == 0)
                        {
                            A.MasterVersion = A.VerInterface;

                            // A minor byte of 255 marks an absent slave and gives 0; otherwise the
                            // version is major*256+minor, for example major 2 and minor 5 give
                            // 517.
                            if (VerMinorSlaveAddr0 == 255) A.ControlVersionSlaveAddr0 = 0;
                            else A.ControlVersionSlaveAddr0 = VerMajorSlaveAddr0 * 256 + VerMinorSlaveAddr0;
                            if (VerMinorSlaveAddr1 == 255) A.ControlVersionSlaveAddr1 = 0;
                            else A.ControlVersionSlaveAddr1 = VerMajorSlaveAddr1 * 256 + VerMinorSlaveAddr1;
                            if (VerMinorSlaveAddr2 == 255) A.ControlVersionSlaveAddr2 = 0;
                            else A.ControlVersionSlaveAddr2 = VerMajorSlaveAddr2 * 256 + VerMinorSlaveAddr2;
                            if (VerMinorSlaveAddr3 == 255) A.ControlVersionSlaveAddr3 = 0;
                            else A.ControlVersionSlaveAddr3 = VerMajorSlaveAddr3 * 256 + VerMinorSlaveAddr3;
                            if (VerMinorSlaveAddr4 == 255) A.ControlVersionSlaveAddr4 = 0;
                            else A.ControlVersionSlaveAddr4 = VerMajorSlaveAddr4 * 256 + VerMinorSlaveAddr4;
                            if (VerMinorSlaveAddr5 == 255) A.ControlVersionSlaveAddr5 = 0;
                            else A.ControlVersionSlaveAddr5 = VerMajorSlaveAddr5 * 256 + VerMinorSlaveAddr5;
                            if (VerMinorSlaveAddr6 == 255) A.ControlVersionSlaveAddr6 = 0;
                            else A.ControlVersionSlaveAddr6 = VerMajorSlaveAddr6 * 256 + VerMinorSlaveAddr6;
                            if (VerMinorSlaveAddr7 == 255) A.ControlVersionSlaveAddr7 = 0;
                            else A.ControlVersionSlaveAddr7 = VerMajorSlaveAddr7 * 256 + VerMinorSlaveAddr7;
                        }
                        else if (Ack_or_Nak == (byte)SerCode.ENQ)
                        {
                            WaitCode((byte)SerCode.ENC, out ErrorCode);//ENQ-Flag am PLC löschen.
                        }
                    }

                    // Bit 16384, which only versions 600 and above set, selects step factor 8 (4
                    // for ProjektD) and a maximum frequency of 160000, unless the look-ahead flag
                    // caps it at 80000. All other versions get 4 and 80000.
                    if ((COMD.ControlProps & 16384) == 16384)
                    {
                        if (!A.CustSet.ProjektD) A.StepFaktor = 8;
                        else A.StepFaktor = 4;
                        if (A.DevFlagLookAheadMaxFreq) A.MaxFreq = 80000;
                        else A.MaxFreq = 160000;
                    }
                    else
                    {
                        A.StepFaktor = 4;
                        A.MaxFreq = 80000;
                    }

                    //Master- und Slaveversion müssen gleich sein.
                    if (ErrorCode == 0 && (COMD.ControlProps & 8192) == 8192 && !A.Develop)
                    {
                        // Preset to 344, so the result counts as a failure unless all eight slave
                        // versions pass CheckSlaveMajorVersion. The check is skipped in
                        // development mode and when the 8192 bit is not set.
                        ErrorCode = 344;
                        if (CheckSlaveMajorVersion(A.ControlVersionSlaveAddr0) && CheckSlaveMajorVersion(A.ControlVersionSlaveAddr1) &&
                            CheckSlaveMajorVersion(A.ControlVersionSlaveAddr2) && CheckSlaveMajorVersion(A.ControlVersionSlaveAddr3) &&
                            CheckSlaveMajorVersion(A.ControlVersionSlaveAddr4) && CheckSlaveMajorVersion(A.ControlVersionSlaveAddr5) &&
                            CheckSlaveMajorVersion(A.ControlVersionSlaveAddr6) && CheckSlaveMajorVersion(A.ControlVersionSlaveAddr7))
                        {
                            ErrorCode = 0;
                        }
                    }
                    
                }
                else if (Ack_or_Nak == (byte)SerCode.ENQ)
                {
                    WaitCode((byte)SerCode.ENC, out ErrorCode); //Es wird immer noch ENQ geliefert, das hier löscht.
                }
                else if (Ack_or_Nak == (byte)SerCode.CAN)
                {
                    // On CAN the controller sends error bytes. If the result is nonzero, each
                    // slave address whose byte is not 0xFF is listed and shown, and ErrorCode is
                    // then cleared so processing continues with the slave majors still at 255.
                    ReceiveErrorBytes_verflasht(out ErrorCode);
                    
                    if (ErrorCode != 0)
                    {
                        Err = "Slave vorhanden:\n";
                        if (ErrorBytes[1] != 0xFF) Err += "Adresse 1\n";
                        if (ErrorBytes[2] != 0xFF) Err += "Adresse 2\n";
                        if (ErrorBytes[3] != 0xFF) Err += "Adresse 3\n";
                        if (ErrorBytes[4] != 0xFF) Err += "Adresse 5\n";
                        if (ErrorBytes[5] != 0xFF) Err += "Adresse 4\n";
                        if (ErrorBytes[7] != 0xFF) Err += "Adresse 6\n";
                        if (ErrorBytes[8] != 0xFF) Err += "Adresse 7\n";

                        MessageBox.Show(Err);
                        ErrorCode = 0;
                    }
                }
            }
            // The output mask is rebuilt from the slave major versions only on success.
            // ControlVersionSlaves below is written in every case and holds 255 for each slave
            // that was never reported.
            if (ErrorCode == 0)
            {            
                VerSlaveAddr[0] = VerMajorSlaveAddr0;
                VerSlaveAddr[1] = VerMajorSlaveAddr1;
                VerSlaveAddr[2] = VerMajorSlaveAddr2;
                VerSlaveAddr[3] = VerMajorSlaveAddr3;
                VerSlaveAddr[4] = VerMajorSlaveAddr4;
                VerSlaveAddr[5] = VerMajorSlaveAddr5;
                VerSlaveAddr[6] = VerMajorSlaveAddr6;
                VerSlaveAddr[7] = VerMajorSlaveAddr7;
                SetzeDoutAchsenAdressenMaske(VerSlaveAddr, out ErrorCode);
            }
            A.ControlVersionSlaves = new int[] {VerMajorSlaveAddr0, VerMajorSlaveAddr1, VerMajorSlaveAddr2, VerMajorSlaveAddr3, 
                VerMajorSlaveAddr4, VerMajorSlaveAddr5, VerMajorSlaveAddr6, VerMajorSlaveAddr7};

            // The display row mapping is rebuilt only when dynamic coordinate display is enabled.
            if (A.DevFlagKoordAnzeigeDynamisch) SetzeIndizesKoordAnzeige();
        }

        /// <summary>
        /// Builds two inverse lookup tables between six display rows and nine axis indices; -1
        /// means unassigned. AchseZuAnzeige is indexed by row and holds an axis, and AnzeigeZuAchse
        /// is indexed by axis and holds a row. An axis counts as present when its A.Adresse entry
        /// is below 7, and index 3 also needs IsDrehBank false. Rows 0 to 2 always show axes 0 to
        /// 2. The else-if chain then takes the first matching axis combination and overwrites rows
        /// 3 to 5, so the order of the tests decides which layout wins.
        /// </summary>
        private void SetzeIndizesKoordAnzeige()
        {
            A.AchseZuAnzeige = new int[6];
            A.AnzeigeZuAchse = new int[9];

            for (int i = 0; i < A.AchseZuAnzeige.Length; i++) A.AchseZuAnzeige[i] = -1;
            for (int i = 0; i < A.AnzeigeZuAchse.Length; i++) A.AnzeigeZuAchse[i] = -1;

            // Im Normalfall X_Zeile 1, Y_Zeile 2, Z_Zeile 3
            A.AchseZuAnzeige[0] = 0; A.AnzeigeZuAchse[0] = 0;
            A.AchseZuAnzeige[1] = 1; A.AnzeigeZuAchse[1] = 1;
            A.AchseZuAnzeige[2] = 2; A.AnzeigeZuAchse[2] = 2;
            if ((A.Adresse[3] < 7) && !A.IsDrehBank) {
                A.AchseZuAnzeige[3] = 3; A.AnzeigeZuAchse[3] = 3;
            }
            // By default axis 4 goes to row 5, which leaves row 4 free for a later assignment.
            if (A.Adresse[4] < 7) {
                A.AchseZuAnzeige[5] = 4; A.AnzeigeZuAchse[4] = 5;
            }

            // Schräg A - Inner BC - Z Außen - X - Y
            if (A.Adresse[5] < 7 && A.Adresse[6] < 7 && A.Adresse[4] < 7) {
                A.AchseZuAnzeige[3] = 6; A.AnzeigeZuAchse[6] = 3;
                A.AchseZuAnzeige[4] = 5; A.AnzeigeZuAchse[5] = 4;
            // Schräg A - Outer BC - Z Innen - X - Y
            } else if (A.Adresse[5] < 7 && A.Adresse[6] < 7 && A.Adresse[3] < 7 && !A.IsDrehBank) {
                A.AchseZuAnzeige[4] = 6; A.AnzeigeZuAchse[6] = 4;
                A.AchseZuAnzeige[5] = 5; A.AnzeigeZuAchse[5] = 5;
            // Schräg A - D - Z Innen - X - Y
            } else if (A.Adresse[5] < 7 && A.Adresse[6] < 7 && A.Adresse[11] < 7) {
                A.AchseZuAnzeige[3] = 6; A.AnzeigeZuAchse[6] = 3;
                A.AchseZuAnzeige[4] = 5; A.AnzeigeZuAchse[5] = 4;
                A.AchseZuAnzeige[5] = 7; A.AnzeigeZuAchse[7] = 5;
            // Schräg A - E - Z Innen - X - Y
            } else if (A.Adresse[5] < 7 && A.Adresse[6] < 7 && A.Adresse[12] < 7) {
                A.AchseZuAnzeige[3] = 6; A.AnzeigeZuAchse[6] = 3;
                A.AchseZuAnzeige[4] = 5; A.AnzeigeZuAchse[5] = 4;
                A.AchseZuAnzeige[5] = 8; A.AnzeigeZuAchse[8] = 5;
            // Schräg A - Inner BC - Z Außen - X - Y - Dreh
            } else if (A.Adresse[5] < 7 && A.Adresse[4] < 7 && A.Adresse[3] < 7 && !A.IsDrehBank) {
                A.AchseZuAnzeige[4] = 6; A.AnzeigeZuAchse[6] = 4;
            // Schräg A - D
            } else if (A.Adresse[5] < 7 && A.Adresse[4] < 7 && A.Adresse[11] < 7) {
                A.AchseZuAnzeige[3] = 6; A.AnzeigeZuAchse[6] = 3;
                A.AchseZuAnzeige[4] = 5; A.AnzeigeZuAchse[5] = 4;
            // Schräg A - E
            } else if (A.Adresse[5] < 7 && A.Adresse[4] < 7 && A.Adresse[12] < 7) {
                A.AchseZuAnzeige[3] = 6; A.AnzeigeZuAchse[6] = 3;
                A.AchseZuAnzeige[4] = 8; A.AnzeigeZuAchse[8] = 4;
            // Schräg A - Outer BC - Z Innen - X - Y - D
            } else if (A.Adresse[5] < 7 && A.Adresse[3] < 7 && !A.IsDrehBank && A.Adresse[11] < 7) {
                A.AchseZuAnzeige[4] = 6; A.AnzeigeZuAchse[6] = 4;
                A.AchseZuAnzeige[5] = 7; A.AnzeigeZuAchse[7] = 5;
            // Schräg A - Outer BC - Z Innen - X - Y - E
            } else if (A.Adresse[5] < 7 && A.Adresse[3] < 7 && !A.IsDrehBank && A.Adresse[12] < 7) {
                A.AchseZuAnzeige[4] = 6; A.AnzeigeZuAchse[6] = 4;
                A.AchseZuAnzeige[5] = 8; A.AnzeigeZuAchse[8] = 5;
            // Schräg A - D - E - Z Innen - X - Y
            } else if (A.Adresse[5] < 7 && A.Adresse[11] < 7 && A.Adresse[12] < 7) {
                A.AchseZuAnzeige[3] = 6; A.AnzeigeZuAchse[6] = 3;
                A.AchseZuAnzeige[4] = 7; A.AnzeigeZuAchse[7] = 4;
                A.AchseZuAnzeige[5] = 8; A.AnzeigeZuAchse[8] = 5;
            // Schräg Outer BC - Z Innen - X - Y - Dreh
            } else if (A.Adresse[6] < 7 && A.Adresse[4] < 7 && A.Adresse[3] < 7 && !A.IsDrehBank) {
                A.AchseZuAnzeige[4] = 5; A.AnzeigeZuAchse[5] = 4;
            // Schräg Outer BC - Z Innen - X - Y - D
            } else if (A.Adresse[6] < 7 && A.Adresse[4] < 7 && A.Adresse[11] < 7) {
                A.AchseZuAnzeige[3] = 5; A.AnzeigeZuAchse[5] = 3;
                A.AchseZuAnzeige[4] = 7; A.AnzeigeZuAchse[7] = 4;
            // Schräg Outer BC - Z Innen - X - Y - E
            } else if (A.Adresse[6] < 7 && A.Adresse[4] < 7 && A.Adresse[12] < 7) {
                A.AchseZuAnzeige[3] = 5; A.AnzeigeZuAchse[5] = 3;
                A.AchseZuAnzeige[4] = 8; A.AnzeigeZuAchse[8] = 4;
            // Schräg Outer BC - Z Aussen - X - Y - D
            } else if (A.Adresse[6] < 7 && A.Adresse[3] < 7 && !A.IsDrehBank && A.Adresse[11] < 7) {
                A.AchseZuAnzeige[4] = 5; A.AnzeigeZuAchse[5] = 4;
                A.AchseZuAnzeige[5] = 7; A.AnzeigeZuAchse[7] = 5;
            // Schräg Outer BC - Z Aussen - X - Y - E
            } else if (A.Adresse[6] < 7 && A.Adresse[3] < 7 && !A.IsDrehBank && A.Adresse[12] < 7) {
                A.AchseZuAnzeige[4] = 5; A.AnzeigeZuAchse[5] = 4;
                A.AchseZuAnzeige[5] = 8; A.AnzeigeZuAchse[8] = 5;
            // Schräg Outer BC - D - E - Z Innen - X - Y
            } else if (A.Adresse[6] < 7 && A.Adresse[11] < 7 && A.Adresse[12] < 7) {
                A.AchseZuAnzeige[3] = 5; A.AnzeigeZuAchse[5] = 3;
                A.AchseZuAnzeige[4] = 7; A.AnzeigeZuAchse[7] = 4;
                A.AchseZuAnzeige[5] = 8; A.AnzeigeZuAchse[8] = 5;
            // Schräg Dreh - D
            } else if (A.Adresse[4] < 7 && A.Adresse[3] < 7 && !A.IsDrehBank && A.Adresse[11] < 7) {
                A.AchseZuAnzeige[4] = 7; A.AnzeigeZuAchse[7] = 4;
            // Schräg Dreh - E
            } else if (A.Adresse[4] < 7 && A.Adresse[3] < 7 && !A.IsDrehBank && A.Adresse[12] < 7) {
                A.AchseZuAnzeige[4] = 8; A.AnzeigeZuAchse[8] = 4;
            // Schräg Dreh - D - E - Z Innen - X - Y
            } else if (A.Adresse[4] < 7 && A.Adresse[11] < 7 && A.Adresse[12] < 7) {
                A.AchseZuAnzeige[3] = 7; A.AnzeigeZuAchse[7] = 3;
                A.AchseZuAnzeige[4] = 8; A.AnzeigeZuAchse[8] = 4;
            // Schräg Z - D - E - Z Innen - X - Y - Dreh
            } else if (A.Adresse[3] < 7 && !A.IsDrehBank && A.Adresse[11] < 7 && A.Adresse[12] < 7) {
                A.AchseZuAnzeige[4] = 7; A.AnzeigeZuAchse[7] = 4;
                A.AchseZuAnzeige[5] = 8; A.AnzeigeZuAchse[8] = 5;
            }

        }

        /// <summary>
        /// Sets bit i of DoutAchsenAdressenMaske for each slot 0 to 7 whose version byte is below
        /// 255 and has the 0x10 bit set; for example, slot 2 holding 0x12 adds 4. A value of 255
        /// means no slave was reported. The array needs at least eight entries; any exception is
        /// caught, which leaves the bits set so far and ErrorCode 0.
        /// </summary>
        public void SetzeDoutAchsenAdressenMaske(byte[] slaveVersionen, out int ErrorCode)
        {
            ErrorCode = 0;
            A.DoutAchsenAdressenMaske = 0;

            try
            {
                for (int i = 0; i <= 7; i++)
                {
                    if ((slaveVersionen[i] < 255) && ((slaveVersionen[i] & 0x10) == 0x10)) A.DoutAchsenAdressenMaske |= (1 << i);
                }
            }
            catch (Exception) {}
        }

        /// <summary>
        /// Creates the start-up progress form with a bar from 0 to MaxAnzahlBefehle that advances 1
        /// per step. The form is not kept on top in touch-screen, stealth or WeberAuto mode. It is
        /// shown only when neither stealth nor WeberAuto is active and no alert is visible. It is
        /// returned in every case, so callers can step it even when hidden.
        /// </summary>
        public frmInitialisierung ShowProzentAnzeigeBefehl()
        {
            frmInitialisierung frmIK = new frmInitialisierung();
            
            if (A.CustSet.TouchScreenMode > 0 || A.CustSet.StealthMode || A.WeberAuto) frmIK.TopMost = false;

            frmIK.PRB_InitKosy.Minimum = 0;
            frmIK.PRB_InitKosy.Maximum = MaxAnzahlBefehle;
            frmIK.PRB_InitKosy.Step = 1;
            frmIK.LAB_InfoText.Text = TexteNccad.GetText("WH437");
            if (!A.CustSet.StealthMode && !A.WeberAuto && !A.AlertSichtbar) frmIK.Show();//Seite im GUI-Thread zeigen.

            return frmIK;
        }

        /// <summary>
        /// Advances the bar by its Step of 1; a ProgressBar does not move past Maximum, so calls
        /// beyond MaxAnzahlBefehle leave it full.
        /// </summary>
        public void ProzentAnzeigenBefehl(frmInitialisierung FIK)
        {
            FIK.PRB_InitKosy.PerformStep();
        }

    }
}
