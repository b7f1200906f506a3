/*
 * Handles the serial link to a controller in several steps. It opens the port at a given rate,
 * either through a SerialClient or a SerialPort. It probes the rates 9600, 28800 and 38400 by
 * sending XON and reading the reply, and can search every listed COM port for the first one that
 * answers. It also builds a ramp table of timer values and step counts and transmits it, sends a
 * parameter pair, and writes and reads two 16-bit EEPROM version words. Most commands use the same
 * exchange: SendBef with a command number and SYN, then payload bytes, then a wait for ACK and
 * then ENQ. State is shared through fields of A and COMD, and through serKosy, mySerClient and
 * myFormInit. InitSerKosy must run before any byte is exchanged, and A.TCPdoSendReceive is held
 * false while a probe runs.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Sprache_nccad;
using DAT;
using MISC;
using System.IO.Ports;
using System.IO;
using System.Threading;

namespace OUTM
{
    public partial class OutCOM
    {
        /// <summary>
        /// Builds the ramp table and sends it with command 240. Candidate frequencies come from a
        /// quarter sine of A.MaxFreq, and only candidates whose timer value fits in 16 bits are
        /// kept. The kept entries are stored in the three Z arrays of A, so the table stays
        /// available after the call. When A.UserDefinedRampeZ is 0, Flag picks A.ZeitZ; otherwise
        /// A.WarteZeitRampeZ is used.
        /// </summary>
        private void SetZRampe(ref Int32 Flag, out Int32 ErrorCode)
        {
            Int32 i;
            Int32 j;
            Int32 wert;
            Int32 counterWerte;
            Int32 timerWert;

            ErrorCode = 0;

            // Starts at -1 so that the first kept entry lands at index 0. After the loop it holds
            // the index of the last kept entry, or stays -1 if no entry was kept.
            counterWerte = -1;

            // The arrays are allocated at the largest possible size of 1024 and trimmed to the
            // kept count once the loop has finished.
            A.FrequenzWerteZ = new Int32[1024];
            A.TimerWerteZ = new Int32[1024];
            A.AnzahlSchritteZ = new Int32[1024];

            if (A.UserDefinedRampeZ == 0)
            {
                switch (Flag)
                {
                    case 0: // Schnellgang = Eil
                        A.ZeitZ = 30;
                        break;
                    case 1: // Schnellgang = Eil
                        A.ZeitZ = 25;
                        break;
                    case 2: // Positionier
                        // Case 2 takes its time value from MaxAnzahlBefehle instead of a fixed
                        // number like the other cases.
                        A.ZeitZ = MaxAnzahlBefehle;
                        break;
                    case 3: // Vorschub
                        A.ZeitZ = 15;
                        break;
                    case 4: // Tasten
                        A.ZeitZ = 12;
                        break;
                    case 5: // Referenzieren
                        A.ZeitZ = 7;
                        break;
                    case 6: // Tipp
                        A.ZeitZ = 6;
                        break;
                    case 7: // Ueberfahren
                        A.ZeitZ = 2;
                        break;
                    case 8: // Eildurchmesser
                        A.ZeitZ = 1;
                        break;
                    // A Flag outside 0 to 8 leaves A.ZeitZ at whatever value it held before, so
                    // that value goes into the step counts.
                    default:
                        break;
                }
            }
            else
            {
                A.ZeitZ = A.WarteZeitRampeZ;
            }

            // 1024 is set here only to bound the loop. The field is overwritten with the last kept
            // index once the loop ends.
            A.AnzahlWerteInTabelleZ = 1024;

            // j runs from 1 to 1023. Starting at 1 skips sin(0), which would give a frequency of 0
            // and a zero divisor in the timer calculation.
            for (j = 1; j <= (A.AnzahlWerteInTabelleZ - 1); j++)
            {
                // The sine argument rises from just above 0 to pi/2, so wert climbs toward
                // A.MaxFreq. For example, with A.MaxFreq 2000 and j 341, the argument is pi/6 and
                // wert is about 1000 after the cast truncates; at j 1023 it is 2000.
                wert = (Int32)(A.MaxFreq * Math.Sin((Math.PI / 2) * j / (A.AnzahlWerteInTabelleZ - 1)));
                // Integer division, so the timer value falls as the frequency rises. For wert 1000
                // it is 47923200 / 2000 = 23961.
                timerWert = 47923200 / (2 * wert);
                // With override active the timer value grows by 15 percent and is truncated,
                // making every step slower. For example, 23961 becomes 27555.
                if (A.OverrideAktiviert)
                {
                    // Wenn Override aktiviert, dann den TimerWert vergrößern
                    timerWert = (Int32)(timerWert * 1.15);
                }
                // Only timer values that fit in 16 bits are kept, so the low-j entries with small
                // frequencies drop out. Without override, wert 365 gives 65648 and is dropped,
                // while wert 366 gives 65469 and is the first value kept.
                if (timerWert <= 65535)
                {
                    counterWerte = counterWerte + 1;
                    // The stored frequency is rounded down to a multiple of 10, for example 1237
                    // becomes 1230. The timer value was computed from the unrounded wert.
                    A.FrequenzWerteZ[counterWerte] = wert / 10 * 10;
                    A.TimerWerteZ[counterWerte] = timerWert;
                    // The product is formed before the division by NormTOut, so integer truncation
                    // happens only once.
                    A.AnzahlSchritteZ[counterWerte] = A.FrequenzWerteZ[counterWerte] * A.ZeitZ / NormTOut;

                    // The step count is clamped to the 16-bit maximum, matching the range check
                    // applied to the timer value.
                    if (A.AnzahlSchritteZ[counterWerte] > 65535)
                    {
                        A.AnzahlSchritteZ[counterWerte] = 65535;
                    }
                }
            }
            // From here on the field holds the last index, which is the count minus one, not the
            // count itself. Both the transmitted value and the inclusive send loop rely on this.
            A.AnzahlWerteInTabelleZ = counterWerte;

            // Trims each array to the kept entries. When nothing was kept, counterWerte + 1 is 0
            // and the arrays become empty.
            Array.Resize(ref A.FrequenzWerteZ, counterWerte + 1);
            Array.Resize(ref A.TimerWerteZ, counterWerte + 1);
            Array.Resize(ref A.AnzahlSchritteZ, counterWerte + 1);

            // The table, the count and the override data are sent only if command 240 was
            // accepted.
            SendBef(240, SYN, out ErrorCode, NormTOut);
            if (ErrorCode == System.Convert.ToInt32(ERR.ERR_None))
            {
                // Sends the last index rather than the entry count, followed by one timer value
                // and step count pair per entry.
                SendInt(A.AnzahlWerteInTabelleZ, ref ErrorCode);

                // The bound is inclusive because the field holds the last index. With no kept
                // entries it is -1 and the loop does not run.
                for (i = 0; i <= A.AnzahlWerteInTabelleZ; i++)
                {
                    // The loop does not stop on a send error. ErrorCode is passed by ref and is
                    // checked only once all pairs have been sent.
                    SendLongInt(A.TimerWerteZ[i], ref ErrorCode);
                    SendLongInt(A.AnzahlSchritteZ[i], ref ErrorCode);
                }

                // After the table come the PWM percentage as a long int, then one byte of 1 or 0
                // for OverridePwmAktiviert, then one for OverrideAktiviert, in that order.
                if (ErrorCode == Convert.ToInt32(ERR.ERR_None))
                {
                    // Override-Parameter mitsenden
                    SendLongInt(A.OverridePwmProzent, ref ErrorCode);
                    byte byteCode;
                    if (A.OverridePwmAktiviert)
                        byteCode = 1;
                    else
                        byteCode = 0;
                    // Each out call overwrites ErrorCode, so a failure of an earlier byte send is
                    // replaced by the result of the later calls.
                    SendByte(byteCode, out ErrorCode);

                    if (A.OverrideAktiviert)
                        byteCode = 1;
                    else
                        byteCode = 0;
                    SendByte(byteCode, out ErrorCode);

                    // The exchange ends with ACK followed by ENQ. ENQ is awaited only after ACK
                    // arrived without error.
                    WaitCode(ACK, out ErrorCode);
                    if (ErrorCode == Convert.ToInt32(ERR.ERR_None))
                    {
                        WaitCode(ENQ, out ErrorCode);
                    }
                }
            }
        }
       

        /// <summary>
        /// Sends command 200 followed by an address byte and a value byte, then waits for ACK and
        /// ENQ. This needs bit 16384 set in COMD.ControlProps and A.ControlVersion of at least 643;
        /// otherwise ERR_NIP is returned and nothing is sent. verifyValue must lie in 0 to 255 and
        /// adresse must not be negative, or ERR_UNG is returned.
        /// </summary>
        public void SetzeParameterAntastenDin(Int32 adresse, Int32 verifyValue, out Int32 ErrorCode)
        {
            ErrorCode = 0;

            if ((COMD.ControlProps & 16384u) == 16384u && A.ControlVersion >= 643)
            {
                // Both range checks can set ERR_UNG independently, and either one alone prevents
                // the command from being sent.
                if ((verifyValue < 0) || (verifyValue > 255))
                {
                    ErrorCode = Convert.ToInt32(ERR.ERR_UNG);
                }
                if (adresse < 0)
                {
                    ErrorCode = Convert.ToInt32(ERR.ERR_UNG);
                }
                else if (adresse < 8)
                {
                    // Addresses 0 to 7 become a single-bit mask, so 0 gives 1, 3 gives 8 and 7
                    // gives 128. Addresses of 8 or more are sent unchanged.
                    adresse = Convert.ToInt32(Math.Pow(2, adresse));
                }

                if (ErrorCode == Convert.ToInt32(ERR.ERR_None))
                {

                    // The payload bytes follow only if command 200 was accepted. The address byte
                    // is sent before the value byte.
                    SendBef(200, SYN, out ErrorCode, NormTOut);

                    if (ErrorCode == Convert.ToInt32(ERR.ERR_None))
                    {
                        SendByte(adresse, out ErrorCode);
                        if (ErrorCode == Convert.ToInt32(ERR.ERR_None))
                        {
                            SendByte(verifyValue, out ErrorCode);

                        }
                        else
                        {
                            ErrorCode = ErrorCode;
                        }
                    }
                    else
                    {
                        ErrorCode = ErrorCode;
                    }

                    // The handshake is awaited only when the command and both payload bytes went
                    // out without error, and ENQ only after ACK.
                    if (ErrorCode == Convert.ToInt32(ERR.ERR_None))
                    {
                        WaitCode(ACK, out ErrorCode);

                        if (ErrorCode != Convert.ToInt32(ERR.ERR_None))
                        {
                            ErrorCode = ErrorCode;
                        }
                        if (ErrorCode == Convert.ToInt32(ERR.ERR_None))
                        {
                            WaitCode(ENQ, out ErrorCode);
                            if (ErrorCode != Convert.ToInt32(ERR.ERR_None))
                            {
                                ErrorCode = ErrorCode;
                            }
                        }

                        if (ErrorCode != Convert.ToInt32(ERR.ERR_None))
                        {
                            ErrorCode = ErrorCode;
                        }
                    }
                }
            }


            else
            {
                ErrorCode = Convert.ToInt32(ERR.ERR_NIP);
            }
        }

        /// <summary>
        /// Returns the port names from SerialPort.GetPortNames. Callers probe them in the order
        /// returned.
        /// </summary>
        public string[] ListCOMports()
        {
            string[] ports = SerialPort.GetPortNames();
            return ports;

        }

        /// <summary>
        /// Opens the serial connection at the given baud rate, setting ErrorCode to 0 on success or
        /// -1 on failure. When logging is enabled it first opens a log writer. With
        /// A.DevFlagComThreading it replaces mySerClient; otherwise it replaces serKosy with a new
        /// SerialPort. Each call discards the previous connection, which lets CheckBaudRate call it
        /// once per rate.
        /// </summary>
        public void InitSerKosy(string COMportName, Int32 baudrate, bool showException, out Int32 ErrorCode)
        {
            ErrorCode = 0;
            if (A.DevFlagLogging)
            {
                // The log writer is opened only when the development logging flag is set and bit 1
                // of A.LogSettings.LogType is set.
                if ((A.LogSettings.LogType & 1) == 1)
                {
                    try
                    {
                        if (A.LogSettings.overwrite)
                        {
                            // With overwrite set, the old log is deleted first, so appending
                            // afterwards starts an empty file. File.Delete does not throw when the
                            // file is missing.
                            System.IO.File.Delete(A.LogSettings.LogPathFileName);
                        }
                        A.LogSettings.logStreamWriter = new System.IO.StreamWriter(A.LogSettings.LogPathFileName, true);
                    }
                    catch (Exception ex)
                    {
                        // A log failure does not stop the port from being opened. It is shown only
                        // when both A.EwigUpdate and showException are true.
                        if (A.EwigUpdate)
                        {
                            if (showException)
                                System.Windows.Forms.MessageBox.Show(ex.Message, "Sorry!"
                                                    , System.Windows.Forms.MessageBoxButtons.OK
                                                    , System.Windows.Forms.MessageBoxIcon.Error);

                        }
                    }
                }
            }
            try
            {
                if (A.DevFlagComThreading)
                {
                    // bereits vorhandenen SerClient löschen
                    try
                    {
                        // The old client is disposed, then the code waits 250 ms before a new
                        // client is created on the port. Exceptions here are swallowed.
                        if (mySerClient != null)
                        {
                            mySerClient.Dispose();
                            System.Threading.Thread.Sleep(250);
                        }
                    }
                    catch
                    {
                    }

                    // Empfangsbuffer löschen
                    try
                    {
                        // Replacing the receive buffer keeps bytes left from an earlier session or
                        // rate from being read as replies on the new connection.
                        DAT.A.SerReceiveBuffer = new List<byte>();
                    }
                    catch
                    {
                    }

                    try
                    {
                        // A failure in the constructor or in OpenConn gives -1. The inner catch
                        // handles it, so no message box appears on this path even when
                        // showException is true.
                        mySerClient = new SerialClient(COMportName, baudrate);
                        mySerClient.OpenConn();
                        ErrorCode = 0;
                    }
                    catch (Exception)
                    {
                        ErrorCode = -1;
                    }

                }
                else
                {
                    try
                    {
                        // Any exception while disposing is swallowed, including the case where
                        // serKosy does not exist yet.
                        serKosy.Dispose();
                    }
                    catch
                    {
                    }


                    // A fresh SerialPort is created on every call, so the DataReceived handler is
                    // attached only once per instance. Data bits, parity and stop bits keep the
                    // SerialPort defaults.
                    serKosy = new SerialPort();
                    // In RS232 mode the receive buffer is cleared and received data is delivered
                    // through the serKosy_DataReceived event. Without that flag no handler is
                    // attached.
                    if (DAT.A.DevFlagRS232)
                    {
                        try
                        {
                            DAT.A.SerReceiveBuffer = new List<byte>();
                        }
                        catch
                        {
                        }
                    }

                    serKosy.BaudRate = baudrate;
                    serKosy.PortName = COMportName;
                    if (DAT.A.DevFlagRS232)
                    {
                        serKosy.DataReceived += new SerialDataReceivedEventHandler(serKosy_DataReceived);
                    }

                    // Open throws if the port is missing or busy. The outer catch then sets -1 and
                    // shows the message if showException is true.
                    serKosy.Open();
                    ErrorCode = 0;
                }
            }
            catch (Exception ex)
            {
                ErrorCode = -1;
                if (showException)
                    System.Windows.Forms.MessageBox.Show(ex.Message, "Sorry!"
                                        , System.Windows.Forms.MessageBoxButtons.OK
                                        , System.Windows.Forms.MessageBoxIcon.Error);

            }
        }
       
        /// <summary>
        /// Convenience overload that probes with showException false.
        /// </summary>
        public bool CheckBaudRate(string COMportName, bool stealth, out Int32 ErrorCode)
        {

            return CheckBaudRate(COMportName, stealth, false, out ErrorCode);
            
        }
        /// <summary>
        /// Probes 9600, 28800 and 38400 baud in that order. Each rate calls InitSerKosy, sends XON
        /// and interprets the first reply byte. A recognised reply marks success, shows the
        /// progress form, calls SetVersionFunctions and mostly GetMasterTypeAndFeatureFlag, sends
        /// CAN, and stops. A.KosyBaudRate keeps the last rate tried. The return value is PortOK,
        /// which only the ESC branches set to true; an ACK or CAN success returns false.
        /// </summary>
        public bool CheckBaudRate(string COMportName, bool stealth, bool showException, out Int32 ErrorCode)
        {
            // Fehlercode
            ErrorCode = Convert.ToInt32(ERR.ERR_None);

            Int32 myReceivedByte;
            Int32 secondReceivedByte;
            // BaudRateTemp serves as the outcome marker. -1 means success; 10, 9 and 8 are the
            // start values for the three rates; any other non-negative value records a reply that
            // was not recognised.
            Int32 BaudRateTemp = 10;         // ungültige Baudrate als Startwert
            bool PortOK = false;

            // TCP send and receive are switched off during the probe and switched back on at each
            // success return and at the end of the full 38400 path.
            A.TCPdoSendReceive = false;

            // A.RamDamage is set to 0 before every rate attempt.
            A.RamDamage = 0;
            A.RamDamage = 0;

            // TempTimeout is the length of the pauses around the final status text.
            Int32 TempTimeout = NormTOut;


            A.KosyBaudRate = 9600;
            //=========================== 9600 Baud prüfen:
            InitSerKosy(COMportName, A.KosyBaudRate, showException, out ErrorCode);
            // Only the 9600 attempt aborts when the port cannot be opened. It returns false at
            // once, and this early return leaves A.TCPdoSendReceive false.
            if (ErrorCode != System.Convert.ToInt32(ERR.ERR_None))
            {
                return PortOK;
            }


            // XON is the probe. If no byte arrives, the whole switch is skipped and the next rate
            // is tried.
            SendByte(XON);
            WaitByte(out myReceivedByte, out ErrorCode, NormTOut);


            if (ErrorCode == Convert.ToInt32(ERR.ERR_None))
            {

                 switch (myReceivedByte)
                {
                    // ACK counts as success only when ENQ follows. GetMasterTypeAndFeatureFlag
                    // after the inner block runs in every ACK case, so after a success it is
                    // called a second time.
                    case ACK:
                        WaitCode(ENQ, out ErrorCode);
                        if (ErrorCode == Convert.ToInt32(ERR.ERR_None))
                        {
                            myFormInit = VerlaufInitAnzeigen(stealth);
                            myFormInit.LAB_StatusText.Text = "Baudrate: " + A.KosyBaudRate.ToString();
                            myFormInit.Update();
                            SetVersionFunctions(out ErrorCode);
                            GetMasterTypeAndFeatureFlag(out ErrorCode);
                            
                            BaudRateTemp = -1;
                        }
                        GetMasterTypeAndFeatureFlag(out ErrorCode);
                        
                        break;

                    // PortOK is set as soon as ESC arrives, even if the rest of the exchange
                    // fails. Next comes a status byte and then ENQ.
                    case ESC:
                        WaitByte(out secondReceivedByte, out ErrorCode, NormTOut);
                        PortOK = true;
                        if (ErrorCode == Convert.ToInt32(ERR.ERR_None))
                        {
                            WaitCode(ENQ, out ErrorCode);
                            if (ErrorCode == Convert.ToInt32(ERR.ERR_None))
                            {
                                // The low three bits of the status byte choose the action: 1 runs
                                // the full setup, 2 reads error bytes, and 3, 5 and 7 run the
                                // setup without GetMasterTypeAndFeatureFlag. For 0, 4 and 6
                                // nothing happens and the next rate is tried. For example, status
                                // 13 gives 13 & 7 = 5.
                                switch (secondReceivedByte & 7)
                                {
                                    case 1:
                                        myFormInit = VerlaufInitAnzeigen(stealth);
                                        myFormInit.LAB_StatusText.Text = "Baudrate: " + A.KosyBaudRate.ToString();
                                        myFormInit.Update();
                                        SetVersionFunctions(out ErrorCode);
                                        GetMasterTypeAndFeatureFlag(out ErrorCode);

                                        BaudRateTemp = -1;
                                        break;

                                    case 2:
                                        // Status 2 expects another ESC before the error bytes are
                                        // fetched. myReceivedByte is reused for it.
                                        WaitByte(out myReceivedByte, out ErrorCode, NormTOut);
                                        if (ErrorCode == Convert.ToInt32(ERR.ERR_None) && myReceivedByte == ESC)
                                        {
                                            ReceiveErrorBytes(out ErrorCode);
                                            BaudRateTemp = -1;
                                        }
                                        break;

                                    case 3:
                                    case 5:
                                    case 7:
                                        myFormInit = VerlaufInitAnzeigen(stealth);
                                        myFormInit.LAB_StatusText.Text = "Baudrate: " + A.KosyBaudRate.ToString();
                                        myFormInit.Update();
                                        SetVersionFunctions(out ErrorCode);

                                        BaudRateTemp = -1;
                                        break;
                                }
                            }
                        }
                        break;

                    // CAN counts as success immediately, with no ENQ wait.
                    case CAN:
                        myFormInit = VerlaufInitAnzeigen(stealth);
                        myFormInit.LAB_StatusText.Text = "Baudrate: " + A.KosyBaudRate.ToString();
                        myFormInit.Update();
                        SetVersionFunctions(out ErrorCode);
                        GetMasterTypeAndFeatureFlag(out ErrorCode);
                        
                        BaudRateTemp = -1;
                        break;


                    // Any other byte leaves BaudRateTemp non-negative, so the next rate is tried.
                    default:
                        BaudRateTemp = 9600;

                        break;
                } 
                // On success the controller receives CAN and the form shows text 10619 with the
                // rate. The form is hidden between two pauses, the threading client is disposed
                // and TCP traffic is switched back on before returning.
                if (BaudRateTemp == -1)
                {
                    SendByte(CAN);


                    myFormInit.LAB_StatusText.Text = Sprache_nccad.TexteNccad.GetTextVar1(10619, A.KosyBaudRate.ToString());
                    delay(TempTimeout);
                    myFormInit.Visible = false;

                    delay(TempTimeout);


                    if (A.DevFlagComThreading)
                    {
                        mySerClient.Dispose();
                    }

                    A.TCPdoSendReceive = true;
                    return PortOK;
                }
            }

            // The 9600 result is discarded and 9 marks the 28800 attempt.
            ErrorCode = 0;
            BaudRateTemp = 9;
            //=====================  28800: Baud prüfen:
            A.RamDamage = 0;

            A.KosyBaudRate = 28800;
            // The result of InitSerKosy is not checked at this rate. WaitByte overwrites
            // ErrorCode, so the reply alone decides.
            InitSerKosy(COMportName, A.KosyBaudRate, showException, out ErrorCode);

            SendByte(XON);
            WaitByte(out myReceivedByte, out ErrorCode, NormTOut);

            if (ErrorCode == Convert.ToInt32(ERR.ERR_None))
            {

                // At 28800 the ACK and CAN branches count as success only if both
                // SetVersionFunctions and GetMasterTypeAndFeatureFlag report no error.
                switch (myReceivedByte)
                {
                    case ACK:
                        WaitCode(ENQ, out ErrorCode);

                        if (ErrorCode == Convert.ToInt32(ERR.ERR_None))
                        {
                            myFormInit = VerlaufInitAnzeigen(stealth);
                            myFormInit.LAB_StatusText.Text = "Baudrate: " + A.KosyBaudRate.ToString();
                            myFormInit.Update();
                            SetVersionFunctions(out ErrorCode);
                            if (ErrorCode == Convert.ToInt32(ERR.ERR_None))
                            {
                                GetMasterTypeAndFeatureFlag(out ErrorCode);
                                if (ErrorCode == Convert.ToInt32(ERR.ERR_None))
                                {
                                    BaudRateTemp = -1;
                                }
                            }
                        }
                        GetMasterTypeAndFeatureFlag(out ErrorCode);
                        
                        break;

                    case ESC:
                        PortOK = true;
                        WaitByte(out secondReceivedByte, out ErrorCode, NormTOut);
                        if (ErrorCode != Convert.ToInt32(ERR.ERR_None))
                        {

                        }
                        else
                        {
                            WaitCode(ENQ, out ErrorCode);
                            if (ErrorCode != Convert.ToInt32(ERR.ERR_None))
                            {

                            }
                            else
                            {
                                // Only status values 1 and 2 are handled at this rate, so 3, 5 and
                                // 7 fall through without success.
                                switch (secondReceivedByte & 7)
                                {
                                    case 1:
                                        myFormInit = VerlaufInitAnzeigen(stealth);
                                        myFormInit.LAB_StatusText.Text = "Baudrate: " + A.KosyBaudRate.ToString();
                                        myFormInit.Update();
                                        SetVersionFunctions(out ErrorCode);
                                        if (ErrorCode == Convert.ToInt32(ERR.ERR_None))
                                        {
                                            GetMasterTypeAndFeatureFlag(out ErrorCode);
                                            if (ErrorCode == Convert.ToInt32(ERR.ERR_None))
                                            {
                                                BaudRateTemp = -1;
                                            }
                                        }
                                        break;

                                    case 2:
                                        WaitByte(out myReceivedByte, out ErrorCode, NormTOut);
                                        if (ErrorCode != Convert.ToInt32(ERR.ERR_None) | myReceivedByte != ESC)
                                        {

                                        }
                                        else
                                        {
                                            ReceiveErrorBytes(out ErrorCode);
                                            BaudRateTemp = -1;
                                        }
                                        break;

                                }
                            }

                        }
                        break;
                    case CAN:
                        myFormInit = VerlaufInitAnzeigen(stealth);
                        myFormInit.LAB_StatusText.Text = "Baudrate: " + A.KosyBaudRate.ToString();
                        myFormInit.Update();
                        SetVersionFunctions(out ErrorCode);
                        if (ErrorCode == Convert.ToInt32(ERR.ERR_None))
                        {
                            GetMasterTypeAndFeatureFlag(out ErrorCode);
                            if (ErrorCode == Convert.ToInt32(ERR.ERR_None))
                            {
                                BaudRateTemp = -1;
                            }
                        }
                        break;


                    default:
                        BaudRateTemp = 28800;

                        break;
                } 
            }

            // This check also runs when no byte arrived, in which case BaudRateTemp is still 9 and
            // the 38400 attempt follows.
            if (BaudRateTemp == -1)
            {
                SendByte(CAN);


                myFormInit.LAB_StatusText.Text = Sprache_nccad.TexteNccad.GetTextVar1(10619, A.KosyBaudRate.ToString());
                delay(TempTimeout);
                myFormInit.Visible = false;

                delay(TempTimeout);

                if (A.DevFlagComThreading)
                {
                    mySerClient.Dispose();
                }
                A.TCPdoSendReceive = true;
                return PortOK;
            }
            ErrorCode = 0;
            // 8 marks the 38400 attempt.
            BaudRateTemp = 8;
            //============38400 Baud prüfen
            A.RamDamage = 0;

            A.KosyBaudRate = 38400;
            InitSerKosy(COMportName, A.KosyBaudRate, showException, out ErrorCode);
            SendByte(XON);
            WaitByte(out myReceivedByte, out ErrorCode, NormTOut);
            if (ErrorCode == Convert.ToInt32(ERR.ERR_None))
            {

                switch (myReceivedByte)
                {
                    case ACK:
                        WaitCode(ENQ, out ErrorCode);
                        if (ErrorCode == Convert.ToInt32(ERR.ERR_None))
                        {
                            myFormInit = VerlaufInitAnzeigen(stealth);
                            myFormInit.LAB_StatusText.Text = "Baudrate: " + A.KosyBaudRate.ToString();
                            myFormInit.Update();
                            SetVersionFunctions(out ErrorCode);
                            // At 38400, CheckErrorCode receives each result, and success is marked
                            // whatever those results are.
                            CheckErrorCode(ErrorCode);
                            GetMasterTypeAndFeatureFlag(out ErrorCode);
                            CheckErrorCode(ErrorCode);
                            BaudRateTemp = -1;
                        }
                        GetMasterTypeAndFeatureFlag(out ErrorCode);
                        CheckErrorCode(ErrorCode);
                        break;

                    case ESC:
                        PortOK = true;
                        WaitByte(out secondReceivedByte, out ErrorCode, NormTOut);
                        if (ErrorCode != Convert.ToInt32(ERR.ERR_None))
                        {

                        }
                        else
                        {
                            WaitCode(ENQ, out ErrorCode);
                            if (ErrorCode != Convert.ToInt32(ERR.ERR_None))
                            {

                            }
                            else
                            {
                                switch (secondReceivedByte & 7)
                                {
                                    case 1:
                                        myFormInit = VerlaufInitAnzeigen(stealth);
                                        myFormInit.LAB_StatusText.Text = "Baudrate: " + A.KosyBaudRate.ToString();
                                        myFormInit.Update();
                                        SetVersionFunctions(out ErrorCode);
                                        CheckErrorCode(ErrorCode);
                                        GetMasterTypeAndFeatureFlag(out ErrorCode);
                                        CheckErrorCode(ErrorCode);
                                        BaudRateTemp = -1;
                                        break;
                                    case 2:
                                        WaitByte(out myReceivedByte, out ErrorCode, NormTOut);
                                        if (ErrorCode != Convert.ToInt32(ERR.ERR_None) | myReceivedByte != ESC)
                                        {

                                        }
                                        else
                                        {
                                            ReceiveErrorBytes(out ErrorCode);
                                            CheckErrorCode(ErrorCode);
                                            BaudRateTemp = -1;
                                        }
                                        break;

                                }
                            }
                        }


                        break;
                    case CAN:
                        myFormInit = VerlaufInitAnzeigen(stealth);
                        myFormInit.LAB_StatusText.Text = "Baudrate: " + A.KosyBaudRate.ToString();
                        myFormInit.Update();
                        SetVersionFunctions(out ErrorCode);
                        CheckErrorCode(ErrorCode);
                        GetMasterTypeAndFeatureFlag(out ErrorCode);
                        CheckErrorCode(ErrorCode);
                        BaudRateTemp = -1;
                        break;


                    default:
                        // Any unrecognised byte keeps BaudRateTemp non-negative, which leads to
                        // the failure message.
                        BaudRateTemp = 38800;

                        break;
                }
            }

            // Unlike the earlier rates, success at 38400 does not return here. The code continues
            // to the shared ending below.
            if (BaudRateTemp == -1)
            {
                SendByte(CAN);


                myFormInit.LAB_StatusText.Text = Sprache_nccad.TexteNccad.GetTextVar1(10619, A.KosyBaudRate.ToString());
                delay(TempTimeout);
            }
            myFormInit.Visible = false;
            // A non-negative BaudRateTemp means no rate produced a recognised reply. The error box
            // then appears unless stealth mode is on in the customer settings or the stealth
            // argument is true.
            if (BaudRateTemp >= 0)
            {

                switch (BaudRateTemp)
                {
                    case 0: ErrorCode = ErrorCode;
                        break;
                    case 10: ErrorCode = ErrorCode;
                        break;
                    case 9: ErrorCode = ErrorCode;
                        break;
                    case 8: ErrorCode = ErrorCode;
                        break;
                    case 9600: ErrorCode = ErrorCode;
                        break;
                    case 28800: ErrorCode = ErrorCode;
                        break;
                    case 34800: ErrorCode = ErrorCode;
                        break;
                }

                if (!DAT.A.CustSet.StealthMode && !stealth)
                {
                    System.Windows.Forms.MessageBox.Show(Sprache_nccad.TexteNccad.GetText("WH229_1"), Sprache_nccad.TexteNccad.GetText("WH230")
                                        , System.Windows.Forms.MessageBoxButtons.OK
                                        , System.Windows.Forms.MessageBoxIcon.Error);

                }
            }
            
            // TCP traffic is switched back on for both outcomes of the 38400 path.
            A.TCPdoSendReceive = true;

            // In threading mode the client is disposed before returning. In SerialPort mode
            // serKosy stays open at the last rate tried.
            if (DAT.A.DevFlagComThreading)
            {
                mySerClient.Dispose();
            }
            return PortOK;

        }


        /// <summary>
        /// Probes the listed ports one after another and stops at the first port for which
        /// CheckBaudRate returns true. The number of that port is stored in A.intKosyCOM. ErrorCode
        /// starts as ERR_UnableToOpenCOM and each probe overwrites it.
        /// </summary>
        public void SearchAndSetCOMport(bool showMessages, out Int32 ErrorCode)
        {
            ErrorCode = Convert.ToInt32(ERR.ERR_UnableToOpenCOM);
            // Alle verfügbaren COM-Ports auflisten...
            string[] ports = this.ListCOMports();

            string firstCOM = "";

            bool COMportFound = false;
            //Find first functional COM-Port
            for (int i = 0; i < ports.Length; i++)
            {
                
                firstCOM = ports[i];
                // Probes run with stealth true, so no failure box appears for each port. Since
                // true comes only from an ESC reply, an ACK or CAN answer moves on to the next
                // port.
                if (CheckBaudRate(firstCOM, true, out ErrorCode))
                {
                    // A true result that still carries an error code ends the search without a
                    // match.
                    if (ErrorCode != Convert.ToInt32(ERR.ERR_None))
                    {
                        break;
                    }
                    COMportFound = true;
                    break;
                }
            }
            if (COMportFound)
            {
                // For example, "COM4" becomes "4" and then 4. A name that keeps non-digits after
                // "COM" is removed makes Convert.ToInt32 throw a FormatException.
                firstCOM = firstCOM.Replace("COM", "");
                A.intKosyCOM = Convert.ToInt32(firstCOM);

                if (showMessages)
                {
                    System.Windows.Forms.MessageBox.Show(TexteNccad.GetTextVar1("10505", "COM " + DAT.A.intKosyCOM), "COM-Port gefunden und zugewiesen"
                                        , System.Windows.Forms.MessageBoxButtons.OK
                                        , System.Windows.Forms.MessageBoxIcon.Information);
                    System.Console.Beep();
                }
            }
            else
            {
                // The not-found message appears whether or not showMessages is set.
                System.Windows.Forms.MessageBox.Show("Es wurde keine Maschine/ Steuerung gefunden!", "Kein COM-Port gefunden!"
                                        , System.Windows.Forms.MessageBoxButtons.OK
                                        , System.Windows.Forms.MessageBoxIcon.Error);
                System.Console.Beep();
            }

        }
       
        /// <summary>
        /// Runs the same three-rate probe and reply parsing as CheckBaudRate but shows no progress
        /// form and calls neither SetVersionFunctions nor GetMasterTypeAndFeatureFlag. Success only
        /// sends CAN and returns PortOK, which is true only after an ESC reply. mySerClient is not
        /// disposed here, so in threading mode the connection stays open after return.
        /// </summary>
        public bool CheckBaudRate_simple(string COMportName, bool stealth, bool showException, out Int32 ErrorCode)
        {
            // Fehlercode
            ErrorCode = Convert.ToInt32(ERR.ERR_None);

            Int32 myReceivedByte;
            Int32 secondReceivedByte;
            Int32 baudRateTemp = 10;         // ungültige Baudrate als Startwert
            bool PortOK = false;

            A.TCPdoSendReceive = false;


            A.RamDamage = 0;
            A.RamDamage = 0;


            A.KosyBaudRate = 9600;
            //=========================== 9600 Baud prüfen:
            InitSerKosy(COMportName, A.KosyBaudRate, showException, out ErrorCode);
            // An open failure at 9600 returns false at once and leaves A.TCPdoSendReceive false.
            if (ErrorCode != System.Convert.ToInt32(ERR.ERR_None))
            {
                return PortOK;
            }


            SendByte(XON);
            WaitByte(out myReceivedByte, out ErrorCode, NormTOut);


            if (ErrorCode == Convert.ToInt32(ERR.ERR_None))
            {

                switch (myReceivedByte)
                {

                    case ACK:
                        WaitCode(ENQ, out ErrorCode);
                        if (ErrorCode == Convert.ToInt32(ERR.ERR_None))
                        {
                            baudRateTemp = -1;
                        }

                        break;

                    case ESC:
                        WaitByte(out secondReceivedByte, out ErrorCode, NormTOut);

                        PortOK = true;

                        if (ErrorCode == Convert.ToInt32(ERR.ERR_None))
                        {
                            WaitCode(ENQ, out ErrorCode);
                            if (ErrorCode == Convert.ToInt32(ERR.ERR_None))
                            {
                                // Status values 1, 3, 5 and 7 succeed directly, and 2 needs a
                                // further ESC before the error bytes are fetched.
                                switch (secondReceivedByte & 7)
                                {
                                    case 1:
                                        baudRateTemp = -1;
                                        break;

                                    case 2:
                                        WaitByte(out myReceivedByte, out ErrorCode, NormTOut);
                                        if (ErrorCode == Convert.ToInt32(ERR.ERR_None) && myReceivedByte == ESC)
                                        {
                                            ReceiveErrorBytes(out ErrorCode);
                                            baudRateTemp = -1;
                                        }
                                        break;

                                    case 3:
                                    case 5:
                                    case 7:
                                        baudRateTemp = -1;
                                        break;
                                }
                            }
                        }
                        break;


                    case CAN:
                        baudRateTemp = -1;
                        break;

                    default:
                        baudRateTemp = 9600;
                        break;

                }
                // On success the controller receives CAN and TCP traffic is switched back on
                // before returning.
                if (baudRateTemp == -1)
                {
                    SendByte(CAN);
                    A.TCPdoSendReceive = true;
                    return PortOK;
                }

            }


            ErrorCode = 0;
            // 9 marks the 28800 attempt. The result of InitSerKosy is again overwritten by
            // WaitByte.
            baudRateTemp = 9;
            A.RamDamage = 0;

            A.KosyBaudRate = 28800;

            InitSerKosy(COMportName, A.KosyBaudRate, showException, out ErrorCode);

            SendByte(XON);

            WaitByte(out myReceivedByte, out ErrorCode, NormTOut);

            if (ErrorCode == Convert.ToInt32(ERR.ERR_None))
            {

                switch (myReceivedByte)
                {
                    case ACK:
                        WaitCode(ENQ, out ErrorCode);

                        if (ErrorCode == Convert.ToInt32(ERR.ERR_None))
                        {
                            baudRateTemp = -1;
                        }

                        break;


                    case ESC:
                        PortOK = true;
                        WaitByte(out secondReceivedByte, out ErrorCode, NormTOut);
                        if (ErrorCode != Convert.ToInt32(ERR.ERR_None))
                        {

                        }
                        else
                        {
                            WaitCode(ENQ, out ErrorCode);
                            if (ErrorCode != Convert.ToInt32(ERR.ERR_None))
                            {

                            }
                            else
                            {
                                // At 28800 only status values 1 and 2 lead to success.
                                switch (secondReceivedByte & 7)
                                {

                                    case 1:
                                        baudRateTemp = -1;

                                        break;

                                    case 2:
                                        WaitByte(out myReceivedByte, out ErrorCode, NormTOut);
                                        if (ErrorCode != Convert.ToInt32(ERR.ERR_None) | myReceivedByte != ESC)
                                        {

                                        }
                                        else
                                        {
                                            ReceiveErrorBytes(out ErrorCode);
                                            baudRateTemp = -1;
                                        }
                                        break;

                                }
                            }

                        }
                        break;
                    case CAN:
                        // Inside this branch ErrorCode already reports no error, so a CAN reply
                        // always counts as success.
                        if (ErrorCode == Convert.ToInt32(ERR.ERR_None))
                        {
                            baudRateTemp = -1;
                        }

                        break;


                    default:
                        baudRateTemp = 28800;
                        break;
                }
            }

            if (baudRateTemp == -1)
            {
                SendByte(CAN);
                A.TCPdoSendReceive = true;
                return PortOK;
            }



            ErrorCode = 0;
            // 8 marks the 38400 attempt.
            baudRateTemp = 8;
            A.RamDamage = 0;

            A.KosyBaudRate = 38400;

            InitSerKosy(COMportName, A.KosyBaudRate, showException, out ErrorCode);

            SendByte(XON);

            WaitByte(out myReceivedByte, out ErrorCode, NormTOut);
            if (ErrorCode == Convert.ToInt32(ERR.ERR_None))
            {
                switch (myReceivedByte)
                {
                    case ACK:
                        WaitCode(ENQ, out ErrorCode);
                        if (ErrorCode == Convert.ToInt32(ERR.ERR_None))
                        {
                            baudRateTemp = -1;
                        }

                        break;


                    case ESC:
                        PortOK = true;

                        WaitByte(out secondReceivedByte, out ErrorCode, NormTOut);
                        if (ErrorCode != Convert.ToInt32(ERR.ERR_None))
                        {

                        }
                        else
                        {
                            WaitCode(ENQ, out ErrorCode);
                            if (ErrorCode != Convert.ToInt32(ERR.ERR_None))
                            {

                            }
                            else
                            {
                                // As at 28800, only status values 1 and 2 are handled.
                                switch (secondReceivedByte & 7)
                                {

                                    case 1:

                                        baudRateTemp = -1;
                                        break;

                                    case 2:
                                        WaitByte(out myReceivedByte, out ErrorCode, NormTOut);
                                        if (ErrorCode != Convert.ToInt32(ERR.ERR_None) | myReceivedByte != ESC)
                                        {

                                        }
                                        else
                                        {
                                            ReceiveErrorBytes(out ErrorCode);
                                            CheckErrorCode(ErrorCode);
                                            baudRateTemp = -1;
                                        }
                                        break;

                                }
                            }

                        }


                        break;
                    case CAN:
                        baudRateTemp = -1;
                        break;


                    default:
                        baudRateTemp = 38800;
                        break;
                }
            }

            // After the 38400 attempt CAN is sent on success, and the code continues to the shared
            // ending instead of returning.
            if (baudRateTemp == -1)
            {
                SendByte(CAN);
            }
            // With no recognised reply at any rate, the error box appears unless either stealth
            // setting suppresses it.
            if (baudRateTemp >= 0)
            {
                switch (baudRateTemp)
                {
                    case 0: ErrorCode = ErrorCode;
                        break;
                    case 10: ErrorCode = ErrorCode;
                        break;
                    case 9: ErrorCode = ErrorCode;
                        break;
                    case 8: ErrorCode = ErrorCode;
                        break;
                    case 9600: ErrorCode = ErrorCode;
                        break;
                    case 28800: ErrorCode = ErrorCode;
                        break;
                    case 34800: ErrorCode = ErrorCode;
                        break;
                }

                if (!DAT.A.CustSet.StealthMode && !stealth)
                {
                    System.Windows.Forms.MessageBox.Show(Sprache_nccad.TexteNccad.GetText("WH229_1"), Sprache_nccad.TexteNccad.GetText("WH230")
                                        , System.Windows.Forms.MessageBoxButtons.OK
                                        , System.Windows.Forms.MessageBoxIcon.Error);

                }
            }
            
            A.TCPdoSendReceive = true;

            return PortOK;

        }


        /// <summary>
        /// Searches for a controller port and returns a stage code. -1 means searchAndStore was 0
        /// or less and nothing was done; 0 means no ports exist; 1 means no port answered; 2 means
        /// a port was found and stored in A.intKosyCOM; 3 means it was also saved to the ini file.
        /// For example, searchAndStore 1 with COM4 answering stores 4 and returns 2.
        /// </summary>
        public Int32 SearchAndStoreCOMport(Int32 searchAndStore)
        {
            // Alle verfügbaren COM-Ports auflisten...
            string[] ports;
            string firstCOM = "";
            Int32 ErrorCode = 0;
            bool COMportFound = false;
            Int32 retVal = -1;
            if (searchAndStore > 0)
            {
                ports = ListCOMports();
                if (ports.Length <= 0)
                {
                    retVal = 0;
                    return retVal;
                }
                retVal = 1;
                for (Int32 port_in = 0; port_in < ports.Length; port_in++)
                {
                    firstCOM = ports[port_in];
                    // As in SearchAndSetCOMport, a port counts only when CheckBaudRate returns
                    // true with no error code. That requires an ESC reply from the controller.
                    if (CheckBaudRate(firstCOM, true, out ErrorCode))
                    {
                        if (ErrorCode != Convert.ToInt32(ERR.ERR_None))
                        {
                            break;
                        }
                        COMportFound = true;
                        break;
                    }
                }

                if (COMportFound)
                {
                    firstCOM = firstCOM.Replace("COM", "");
                    DAT.A.intKosyCOM = Convert.ToInt32(firstCOM);
                    retVal = 2;
                }
                // Only mode 2 copies the port to A.intKosyCOMInit and writes the COM section of
                // the ini file. The result rises to 3 only if that save reports no error.
                if (searchAndStore == 2)
                {
                    if (COMportFound)
                    {
                        DAT.A.intKosyCOMInit = DAT.A.intKosyCOM;
                        FileImportExport.SavePrivateIniXMLFile(DAT.A.IniPathFileName, A.SaveSections.SaveSec_COM, ref ErrorCode);
                        if (ErrorCode == Convert.ToInt32(ERR.ERR_None))
                        {
                            retVal = 3;
                        }
                    }
                }
            }
            return retVal;
        }


        /// <summary>
        /// Writes the two 16-bit version words using command 195 with subcommand byte 1. Each word
        /// is sent high byte first, A.EEPROMversion before A.EEPROMversionVerify, followed by ACK
        /// and ENQ. This needs A.CustSet.EEPROMparameter and bit 16384 of COMD.ControlProps;
        /// otherwise nothing is sent and ErrorCode stays 0.
        /// </summary>
        public void SetEEPROMversion(out Int32 ErrorCode)
        {
            byte VersByte = 0;

            ErrorCode = 0;
            if (A.CustSet.EEPROMparameter && ((COMD.ControlProps & 16384u) == 16384u))
            {
                SendBef(195, SYN, out ErrorCode, NormTOut);
                if (ErrorCode == Convert.ToInt32(ERR.ERR_None))
                {
                    SendByte(1, out ErrorCode);
                    if (ErrorCode == Convert.ToInt32(ERR.ERR_None))
                    {
                        // Masking with 255 keeps each value in 0 to 255, so Convert.ToByte cannot
                        // overflow, and bits above 16 are not sent. For example, 291 is sent as 1
                        // and then 35.
                        VersByte = System.Convert.ToByte((A.EEPROMversion >> 8) & 255);
                        SendByte(VersByte, out ErrorCode);
                        VersByte = System.Convert.ToByte((A.EEPROMversion) & 255);
                        // The high-byte send is not checked separately. Its ErrorCode is
                        // overwritten by the low-byte send, and only that result is tested.
                        SendByte(VersByte, out ErrorCode);

                        if (ErrorCode == Convert.ToInt32(ERR.ERR_None))
                        {
                            VersByte = System.Convert.ToByte((A.EEPROMversionVerify >> 8) & 255);
                            SendByte(VersByte, out ErrorCode);
                            VersByte = System.Convert.ToByte((A.EEPROMversionVerify) & 255);
                            SendByte(VersByte, out ErrorCode);

                            if (ErrorCode == Convert.ToInt32(ERR.ERR_None))
                            {
                                WaitCode(ACK, out ErrorCode);

                                if (ErrorCode == Convert.ToInt32(ERR.ERR_None))
                                {
                                    WaitCode(ENQ, out ErrorCode);
                                    // In development mode a beep confirms the completed write.
                                    if (A.Develop)
                                    {
                                        System.Console.Beep();
                                    }

                                }
                            }
                        }
                    }
                }

            }
        }

        
        /// <summary>
        /// Reads five bytes after command 195 with subcommand 2: an id, then the version and verify
        /// words, each high byte first. The results go into the Master fields of A and are compared
        /// with the local values. This runs when either EEPROM option is set, but the exchange
        /// needs bit 16384 of COMD.ControlProps. Mismatches produce warning boxes only in
        /// development mode and never set an error code.
        /// </summary>
        public void GetEEPROMversion(out Int32 ErrorCode)
        {
            Int32 i;
            Int32 ByteCount = 5;
            byte[] ReceiveBytes = new byte[ByteCount];
            ErrorCode = 0;
            Int32 myReceivedByte = 0;
            string myS = string.Empty;
            string myT = string.Empty;
            if (A.CustSet.EEPROMparameter || A.CustSet.EEPROMmastermakro)
            {
                // The Master fields are cleared first, so that the OR assembly starts from zero
                // and a failed read leaves them at 0.
                A.EEPROMversIdMaster = System.Convert.ToByte(0);
                A.EEPROMversionMaster = 0;// 16Bit version
                A.EEPROMversionVerifyMaster = 0; // 16Bit version
                if ((COMD.ControlProps & 16384u) == 16384u)
                {
                    SendBef(195, SYN, out ErrorCode, NormTOut);
                    if (ErrorCode == Convert.ToInt32(ERR.ERR_None))
                    {
                        SendByte(2, out ErrorCode);
                        if (ErrorCode == Convert.ToInt32(ERR.ERR_None))
                        {
                            for (i = 0; i < ByteCount; i++)
                            {
                                // Reading stops at the first error, and the bytes not read stay 0
                                // in the array.
                                WaitByte(out ReceiveBytes[i], out ErrorCode, NormTOut);
                                if (ErrorCode != Convert.ToInt32(ERR.ERR_None))
                                {
                                    break;
                                }
                            }
                            // ACK is sent and ENQ awaited even after a read error. The result of
                            // the ENQ wait goes into myReceivedByte, not ErrorCode.
                            SendByte(ACK);
                            WaitCode(ENQ, out myReceivedByte);
                            // The Master fields are filled only when both the byte reads and the
                            // ENQ wait succeeded.
                            if (ErrorCode == Convert.ToInt32(ERR.ERR_None) && myReceivedByte == Convert.ToInt32(ERR.ERR_None))
                            {
                                A.EEPROMversIdMaster = ReceiveBytes[0];
                                // The words are rebuilt from their two bytes. For example, 1 and
                                // 35 give 256 | 35 = 291.
                                A.EEPROMversionMaster |= ReceiveBytes[1] << 8;
                                A.EEPROMversionMaster |= ReceiveBytes[2];
                                A.EEPROMversionVerifyMaster |= ReceiveBytes[3] << 8;
                                A.EEPROMversionVerifyMaster |= ReceiveBytes[4];
                                if (A.Develop)
                                {
                                    System.Console.Beep();
                                }
                                // Each of the three values is compared separately, so several
                                // warnings can appear in one call.
                                if (A.EEPROMversIdMaster != A.EEPROMversId)
                                {
                                    myS = "Inkonsistenz bei EEPROM-Einstellungen";
                                    myT = "Die EEPROM-Version-IDs sind unterschiedlich!\r\n EEPROM-ID-Master: " + A.EEPROMversIdMaster.ToString() + "\r\n" + "EEPROM-ID-nccad: " + A.EEPROMversId.ToString();
                                    if (A.Develop)
                                    {
                                        System.Windows.Forms.MessageBox.Show(myT, myS
                                                        , System.Windows.Forms.MessageBoxButtons.OK
                                                        , System.Windows.Forms.MessageBoxIcon.Warning);
                                    }
                                }
                                if (A.EEPROMversionMaster != A.EEPROMversion)
                                {
                                    myS = "Inkonsistenz bei EEPROM-Einstellungen";
                                    myT = "Die EEPROM-Versionen sind unterschiedlich!\r\n EEPROM-Version-Master: " + A.EEPROMversionMaster.ToString() + "\r\n" + "EEPROM-Version-nccad: " + A.EEPROMversion.ToString();
                                    if (A.Develop)
                                    {
                                        System.Windows.Forms.MessageBox.Show(myT, myS
                                                        , System.Windows.Forms.MessageBoxButtons.OK
                                                        , System.Windows.Forms.MessageBoxIcon.Warning);
                                    }
                                }
                                if (A.EEPROMversionVerifyMaster != A.EEPROMversionVerify)
                                {
                                    myS = "Inkonsistenz bei EEPROM-Einstellungen";
                                    myT = "Die EEPROM-Version-Verify sind unterschiedlich!\r\n EEPROM-Version-Verify-Master: " + A.EEPROMversionVerifyMaster.ToString() + "\r\n" + "EEPROM-Version-Verify-nccad: " + A.EEPROMversionVerify.ToString();
                                    if (DAT.A.Develop)
                                    {
                                        System.Windows.Forms.MessageBox.Show(myT, myS
                                                        , System.Windows.Forms.MessageBoxButtons.OK
                                                        , System.Windows.Forms.MessageBoxIcon.Warning);
                                    }
                                }
                            }
                            else if (myReceivedByte != Convert.ToInt32(ERR.ERR_None))
                            {
                                // A failed ENQ wait replaces ErrorCode. If only the byte reads
                                // failed, ErrorCode keeps the read error.
                                ErrorCode = myReceivedByte;
                            }
                        }
                    }
                }
            }


        }

    }
    
}
