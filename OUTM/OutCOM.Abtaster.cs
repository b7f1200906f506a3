/*
 * Part of OutCOM that talks to the machine controller over the serial link: it sends command
 * frames (macros, C-axis and handwheel parameters, brake output) with SendBef/SendByte/SendInt and
 * waits for reply codes with WaitByte/WaitCode. Received serial bytes are drained by the
 * DataReceived handlers into the shared DAT.A.SerReceiveBuffer list under a lock, and
 * ReadAndRemove takes them off the front under the same lock. HandleStepDinCheck is the polling
 * loop that consumes those bytes during a step and dispatches on the first byte of each reply. The
 * probe and tool-length checks read port words with GetPorts_neu or GetPorts and map single bits
 * to connected and tripped states. Almost every path tests bit 16384 of DAT.COMD.ControlProps,
 * which the code marks as IF6, to pick the frame layout.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO;
using System.Reflection;
using System.Diagnostics;
using System.Drawing.Drawing2D;
using System.Media;
using System.IO.Ports;
using Sprache_nccad;

namespace OUTM
{
    public partial class OutCOM
    {

        #region MyDeclarations

        /// <summary>
        /// Shared by all OutCOM instances because it is static.
        /// </summary>
        public static DAT.COMD myCOMD = new DAT.COMD();
        /// <summary>
        /// Static 16-byte buffer shared across instances.
        /// </summary>
        public static byte[] ErrorBytes = new byte[16];

        private System.DateTime StartZeit = new System.DateTime();
        private System.DateTime StopZeit = new System.DateTime();
        System.Diagnostics.Stopwatch watch = new System.Diagnostics.Stopwatch();

        public LOG_UTIL.COMLog myCOMLog = new LOG_UTIL.COMLog();
        KOSY_UTILS.KeyboardUtils myKeyboardUtils = new KOSY_UTILS.KeyboardUtils();
        DEV_UTILS.TextDatei myTextDatei = new DEV_UTILS.TextDatei();
        OutTCP myOutTCP = new OutTCP();
        MISC.MiscUtils myMiscutil = new MISC.MiscUtils();

        public frmInitialisierung myFormInit = new frmInitialisierung();

        #endregion

        #region Data

        /// <summary>
        /// Stores a master macro under _index: command 202, subcommand byte 2, then the index, then
        /// waits up to 5000 for a reply byte. Only the IF6 branch does anything; otherwise
        /// ErrorCode stays 0 and nothing is sent.
        /// </summary>
        public void StoreMasterMakro(int _index, out int ErrorCode)
        {
            ErrorCode = 0;
            int tmpInt = 0;
            if ((DAT.COMD.ControlProps & 16384) == 16384)
            {				// IF6
                SendBef(202, SYN, out ErrorCode, NormTOut);
                if (ErrorCode == 0)
                {
                    SendByte(2, out ErrorCode);
                    if (ErrorCode == 0)
                    {
                        SendByte(_index, out ErrorCode);
                        if (ErrorCode == 0)
                        {
                            // The timeout here is 5000 rather than NormTOut, unlike the command
                            // send above.
                            WaitByte(out tmpInt, out ErrorCode, 5000);
                            // A reply that arrives in time but is not 22 is turned into ErrorCode
                            // 118; a timeout keeps WaitByte's own error code.
                            if ((ErrorCode == 0) && (tmpInt != 22))
                            {
                                ErrorCode = 118;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Runs a master macro: same frame as StoreMasterMakro but with subcommand byte 1, and the
        /// reply is handled by HandleStep instead of a single byte check. The error code lives only
        /// in the local tmpInt, so the caller gets no result.
        /// </summary>
        public void ExecuteMasterMakro(int _index)
        {
            int tmpInt = 0;
            if ((DAT.COMD.ControlProps & 16384) == 16384)
            {
                SendBef(202, SYN, out tmpInt, NormTOut);
                if (tmpInt == 0)
                {
                    SendByte(1, out tmpInt);
                    if (tmpInt == 0)
                    {
                        SendByte(_index, out tmpInt);
                        if (tmpInt == 0)
                        {
                            HandleStep(ref tmpInt);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Releases the brake of axis A through its digital output. The output is only switched if
        /// AchseZuAdresse maps "A" to an index whose bit is set in DoutAchsenAdressenMaske; e.g.
        /// index 3 needs bit 8 in that mask.
        /// </summary>
        public void Bremse_A_aufUndSperren_DOut(out int ErrorCode)
        {
            ErrorCode = 0;
            int intAchse = 0;
            if ((MISC.MiscUtils.AchseZuAdresse("A", ref intAchse))
                && ((DAT.A.DoutAchsenAdressenMaske & (1 << intAchse)) == (1 << intAchse)))
            {
                if (ErrorCode == 0)
                {
                    // The mask is cleared first so DoutAchsenSchalten acts on this one axis bit
                    // only, e.g. index 3 gives mask 8 and sets bit 8 in DoutWortAchsen.
                    DAT.A.DoutWortAchsenMaske = 0;
                    DAT.A.DoutWortAchsenMaske |= 1 << intAchse;
                    DAT.A.DoutWortAchsen |= 1 << intAchse;
                    DAT.A.DoutAchse[intAchse] = false;
                    DoutAchsenSchalten(out ErrorCode);
                }
            }
            // The pause and the flag update below also run when axis A has no mapped output, since
            // ErrorCode is still 0 in that case.
            if ((ErrorCode == 0) && (DAT.A.PauseNachBremseAuf.A > 0))
            {
                Pause(DAT.A.PauseNachBremseAuf.A);
            }
            if (ErrorCode == 0)
            {
                // Clearing with 0xBF drops only bit 0x40 of AchsBremsenEnabledFlag and keeps the
                // other brake flags.
                DAT.A.AchsBremsenEnabledFlag &= 0xBF;
            }
        }

        /// <summary>
        /// Sends a develop-mode switch (command 31 with one byte, 1 for true and 0 for false) when
        /// DAT.A.Develop is set and the IF6 bit is present.
        /// </summary>
        public void SendDevelopData(bool param, out int ErrorCode)
        {
            ErrorCode = 0;
            byte tmpByte = 0;
            if (DAT.A.Develop == true)
            {
                if (param)
                    tmpByte = 1;
                else
                    tmpByte = 0;

                if ((DAT.COMD.ControlProps & 16384) == 16384)
                {				// IF6
                    SendBef(31, SYN, out ErrorCode, NormTOut);
                    if (ErrorCode == 0)
                    {
                        SendByte(tmpByte, out ErrorCode);
                        if (ErrorCode == 0)
                        {
                            // WaitByte writes its result into tmpByte, reusing the variable that
                            // held the sent flag.
                            WaitByte(out tmpByte, out ErrorCode, NormTOut);
                            // Only reply 6 goes on to HandleStep; any other reply leaves ErrorCode
                            // at 0 and ends the call without further action.
                            if ((ErrorCode == 0) && (tmpByte == 6))
                            {
                                HandleStep(ref ErrorCode);
                            }
                        }
                    }
                }
            }
        }

        private static void serKosy_DataReceived_TutNicht(object sender, SerialDataReceivedEventArgs e)
        {
        }

        /// <summary>
        /// Background-worker variant of the receive path: opens the port if needed and moves every
        /// byte currently pending into SerReceiveBuffer, without checking which port raised the
        /// work.
        /// </summary>
        private void bgwReceiveBytes_DoWork_(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            int length = 0;				// Anzahl der empfangenen (Rs232 seriell) Datensätze
            byte bytedata;
            try
            {
                if (!serKosy.IsOpen)
                {
                    serKosy.Open();
                }
                length = serKosy.BytesToRead;
                // BytesToRead is sampled once, so bytes that arrive during the loop are left for
                // the next call.
                for (int j = length; j > 0; j--)
                {
                    bytedata = (byte)serKosy.ReadByte();
                    lock (DAT.A.SerReceiveBuffer) DAT.A.SerReceiveBuffer.Add(bytedata);		// DAT.A.SerReceiveBuffer ist die Liste in die empfangene Daten der ser. Schnittstelle geschrieben werden.
                    if ((DAT.A.DevFlagLogging == true) && (DAT.A.LogSettings.LogType == 1) && ((int)MISC.LogFlags.logSerial == (DAT.A.LogSettings.LogMode & (int)MISC.LogFlags.logSerial)))
                    {
                        MISC.LogFunctions.LogData(bytedata, false, true);
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// DataReceived handler for serKosy. It rejects events from any other SerialPort, then
        /// drains the bytes pending at that moment into DAT.A.SerReceiveBuffer, optionally logging
        /// each one.
        /// </summary>
        private static void serKosy_DataReceived(object sender, SerialDataReceivedEventArgs e)
        {
            int length = 0;
            byte bytedata;			// Universelles byte
            try
            {
                SerialPort sp = (SerialPort)sender;
                // Events from another port return at once and are only reported when
                // DevFlagRS232Messages is set.
                if (!sp.Equals(serKosy))
                {
                    if (DAT.A.DevFlagRS232Messages)
                    {
                        MessageBox.Show("Es wurde von einem falschen COM-Port empfangen!" + "\r\n" + sender.ToString());
                    }
                    return;
                }
                if (!serKosy.IsOpen)
                {
                    serKosy.Open();
                }
                length = serKosy.BytesToRead;
                if (length > 0)
                {
                    for (int j = length; j > 0; j--)		// j = Anzahl der anstehenden Bytes
                    {
                        bytedata = (byte)serKosy.ReadByte();
                        // Each Add takes the list lock separately, so a reader in ReadAndRemove
                        // can take bytes between two adds.
                        lock (DAT.A.SerReceiveBuffer) DAT.A.SerReceiveBuffer.Add(bytedata);		// Empfange Daten im Puffer sichern
                        // in Abhängigkeit von der Einstellung, werden die empfangenen Daten nicht nur im Puffer sondern auch im Log-File gespeichert.
                        if ((DAT.A.DevFlagLogging == true) && (DAT.A.LogSettings.LogType == 1) && ((int)MISC.LogFlags.logSerial == (DAT.A.LogSettings.LogMode & (int)MISC.LogFlags.logSerial)))
                        {
                            MISC.LogFunctions.LogData(bytedata, false, true);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Any failure while opening or reading is shown in a message box; bytes already
                // added stay in the buffer.
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Takes the first byte off the list without locking. On an empty list the indexer throws,
        /// the message is shown, and 0 is returned.
        /// </summary>
        public static byte ReadAndRemove_bis161123(ref List<byte> list)
        {
            byte res = 0;

            try
            {
                res = list[0];
                list.RemoveAt(0);
            }
            catch (Exception ex) { MessageBox.Show(ex.Message); }

            return res;
        }

        /// <summary>
        /// Pops the first byte of the list in FIFO order. Count check and removal are done inside
        /// one lock so a concurrent Add cannot slip in between them.
        /// </summary>
        public static byte ReadAndRemove(ref List<byte> list)
        {
            int res = -1;
            try
            {
                // The receive thread of SerialClient adds to the list under the same lock.
                bool leer;
                lock (list)
                {
                    leer = list.Count == 0;
                    if (!leer)
                    {
                        res = list[0];
                        list.RemoveAt(0);
                    }
                }
                // The message box is shown after the lock is released, so the receive side is not
                // blocked while it is open; an empty list returns 0.
                if (leer)
                {
                    MessageBox.Show("Die übergebene Liste ist leer!" + "\r\n" + list.ToString());
                    return 0;
                }
            }
            catch (Exception e)
            {
                if (DAT.A.DevFlagRS232Messages)
                {
                    MessageBox.Show(e.Message);
                }
            }

            if ((DAT.A.DevFlagRS232Messages) && (res < 0))
            {
                MessageBox.Show("Es wurde " + res + " empfangen!");
            }

            // res holds a value taken from a byte list, so in the normal path it fits into a byte.
            return Convert.ToByte(res);
        }

        #endregion

        #region Methods

        /// <summary>
        /// Opens the serial link to the port number in DAT.A.intKosyCOM, e.g. 3 gives "COM3", at
        /// DAT.A.KosyBaudRate.
        /// </summary>
        public void InitSerKosy()
        {
            int ErrorCode = 0;

            try
            {
                string ComPortname = "COM";
                ComPortname += DAT.A.intKosyCOM.ToString();

                InitSerKosy(ComPortname, DAT.A.KosyBaudRate, false, out ErrorCode);
            }

            catch
            {
                // An exception from the overload is reported with localized texts wrapped around
                // the port number; nothing is retried.
                DialogResult dr = MessageBox.Show(TexteNccad.GetText("WH281") + DAT.A.intKosyCOM.ToString() + TexteNccad.GetText("WH282"), TexteNccad.GetText(1040), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }


        /// <summary>
        /// Shows errmsg together with the calling method (frame 1) and that method's caller (frame
        /// 2), so it is meant to be called directly from the method where the error happened.
        /// </summary>
        public void LogError(string errmsg)
        {
            string txtnachricht;
            string Eingestiegen;
            string LastCall;

            StackTrace t = new StackTrace();
            Eingestiegen = t.GetFrame(1).GetMethod().Name;							// diese Funktion wurde gerufen in
            LastCall = t.GetFrame(2).GetMethod().Name;								// von hier aufgerufen

            txtnachricht = "Fehler in " + Eingestiegen + "\r\n" + "aufgerufen in " + LastCall + "\r\n" + errmsg;
            MessageBox.Show(txtnachricht);
        }

        /// <summary>
        /// Polls for the controller's reply to a step until StepEnd, an error, StopFlag or an
        /// emergency stop. Bytes come from SerReceiveBuffer when RS232 or com threading is on,
        /// otherwise straight from serKosy. The return value is true only when the step ended
        /// through reply byte 0x55 and its whole follow-up sequence succeeded.
        /// </summary>
        public bool HandleStepDinCheck(out int ErrorCode)
        {
            byte bytedata = 0;
            bool StepEnd = false;
            bool EscapePressed = false;

            int bytesToread = -1;

            bool comIsOk = false;

            ErrorCode = 0;

            do
            {
                // DoEvents keeps the UI and the DataReceived handler running during this busy
                // loop; without it the buffer could stop filling on the UI thread.
                Application.DoEvents();

                // With com threading, liveness is judged by the serial client's running flag
                // instead of the port's IsOpen.
                if (DAT.A.DevFlagComThreading)
                    comIsOk = mySerClient.isRunning;
                else
                    comIsOk = serKosy.IsOpen;

                if (comIsOk)//Serielle Schnittstelle ist offen
                {
                    // Wenn abgespeckte RS232 verwendet wird prüfe auf Zeichen in DAT.A.SerReceiveBuffer
                    if ((DAT.A.DevFlagRS232) || (DAT.A.DevFlagComThreading))
                    {
                        // The buffer and direct-read paths must match the receive mode, or bytes
                        // would be read from a source that is not being filled.
                        bytesToread = DAT.A.SerReceiveBuffer.Count;
                    }
                    else
                    {
                        bytesToread = serKosy.BytesToRead;
                    }

                    // hat sich im Eingabepuffer etwas getan?
                    if (bytesToread > 0)
                    {
                        // Empfangsfolge abspeckt
                        if ((DAT.A.DevFlagRS232) || (DAT.A.DevFlagComThreading))
                        {
                            bytedata = ReadAndRemove(ref DAT.A.SerReceiveBuffer);
                        }
                        else
                        {
                            bytedata = (byte)serKosy.ReadByte();
                        }
                        if ((DAT.A.DevFlagLogging == true) && (DAT.A.LogSettings.LogType == 1) && ((int)MISC.LogFlags.logSerial == (DAT.A.LogSettings.LogMode & (int)MISC.LogFlags.logSerial)))
                        {
                            MISC.LogFunctions.LogData(bytedata, false);
                        }

                        switch (bytedata)
                        {

                            // 0xAA and 0x55 share the sequence: scan code for coordinates,
                            // coordinates, then ENQ. 0x55 also marks EscapePressed, which is reset
                            // if any part fails.
                            case 0xAA:
                            case 0x55:			//<-----NEU für SIM

                                if (bytedata == 0x55)			//<-----NEU für SIM
                                    EscapePressed = true;

                                WaitCode((byte)SCANCODES.SCANCODE_COORDINATES, out ErrorCode);
                                if (ErrorCode == 0)
                                {
                                    ReceiveKoordinaten(out ErrorCode);		// hier werden X- und Y-Position an myKOSY transferiert.
                                    if (ErrorCode == 0)
                                    {
                                        WaitCode(ENQ, out ErrorCode);
                                        if (ErrorCode == 0)
                                        {
                                            StepEnd = true;
                                        }
                                    }
                                }
                                if (ErrorCode != 0)
                                {
                                    EscapePressed = false;			//<-----NEU für SIM
                                    if (DAT.A.DevFlagCOMlogging)
                                    {
                                        MessageBox.Show("Fehler in HandleStepDinCheck()" + "\r\n" + "RCL" + "\r\n" + "ErrorCode: " + ErrorCode.ToString());
                                    }
                                }
                                break;

                            // 0x20 expects the coordinates right away without a scan code, then
                            // ENQ ends the step.
                            case 0x20:
                                // RCP
                                ReceiveKoordinaten(out ErrorCode);
                                if (ErrorCode == 0)
                                {
                                    WaitCode(ENQ, out ErrorCode);
                                    if (ErrorCode == 0)
                                    {
                                        StepEnd = true;
                                    }
                                }
                                if ((ErrorCode != 0) && DAT.A.DevFlagCOMlogging)
                                {
                                    MessageBox.Show("Fehler in HandleStepDinCheck()" + "\r\n" + "SPA" + "\r\n" + "ErrorCode: " + ErrorCode.ToString());
                                }
                                break;

                            // 0x1B reads the error bytes but does not set StepEnd, so on success
                            // the loop keeps waiting for a further reply.
                            case 0x1B:
                                ReceiveErrorBytes(out ErrorCode);
                                if ((ErrorCode != 0) && DAT.A.DevFlagCOMlogging)
                                {
                                    MessageBox.Show("Fehler in HandleStepDinCheck()" + "\r\n" + "ESC" + "\r\n" + "ErrorCode: " + ErrorCode.ToString());
                                }
                                break;

                            default:
                                // 0x16 is echoed back and polling continues; any other unknown
                                // byte ends the loop with ErrorCode 118.
                                if (bytedata == 0x16)
                                {
                                    SendByte(0x16);
                                }
                                else { if (DAT.A.DevFlagCOMlogging) { MessageBox.Show("Fehler in HandleStepDinCheck()" + "\r\n" + "Es wurde Zeichen: " + bytedata.ToString() + " empfangen." + "\r\n" + " ErrorCode wird auf 118 gesetzt!"); } ErrorCode = 118; }
                                break;
                        }
                        //Auf Nothalt prüfen
                        if (DAT.A.intNothalt)
                        {
                            OnOutCOM_Nothalt();
                            return false;
                        }
                    }
                    else
                    {
                        //Auf Nothalt prüfen
                        if (DAT.A.intNothalt)
                        {
                            OnOutCOM_Nothalt();
                            return false;
                        }
                    }

                }
                else
                {
                    // A closed port or stopped client ends the wait with ErrorCode 118 and a
                    // localized message.
                    ErrorCode = 118;
                    DialogResult dr = MessageBox.Show(TexteNccad.GetText(3770), TexteNccad.GetText(1040), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return false;
                }
            } while ((DAT.A.StopFlag == false) && (ErrorCode == 0) && (StepEnd == false));

            //Nothalt, Abbruch Fehlerhandling
            if ((DAT.A.intNothalt == true) || (DAT.A.StopFlag == true))
            {
                OnOutCOM_NothaltError();
            }

            return EscapePressed;
        }

        /// <summary>
        /// Sends the C-axis parameters with command 0xE2 and waits for ACK then ENQ. Before IF6 it
        /// returns ErrorCode 18 and sets a hint text without sending. CalcParameterCAchse runs
        /// first to compute the values that are sent.
        /// </summary>
        public void SetParameterCAchse(int encoderActiveMode, out int ErrorCode)
        {
            ErrorCode = 0;
            if ((DAT.COMD.ControlProps & 16384) == 0)		// IF4@IF5
            {
                ErrorCode = 18;
                DAT.A.ErrorHinweis = "Funktion erst ab IF6 verfügbar!";
                return;
            }

            CalcParameterCAchse();

            SendBef(0xE2, SYN, out ErrorCode, NormTOut);
            if (ErrorCode == 0)
            {
                // The field order is part of the frame: falling edges, steps per revolution, max
                // step count, two step bytes, encoder mode. The SendByte calls do not report
                // errors, and a failed SendInt still lets the rest of the frame go out.
                SendByte(FallendeFlanken);
                SendInt(DAT.A.SchritteProUmdrehungCAchse, ref ErrorCode);
                if (ErrorCode != 0)
                { ErrorCode = ErrorCode; }
                SendInt(MaxSchrittzaehler, ref ErrorCode);
                if (ErrorCode != 0)
                { ErrorCode = ErrorCode; }
                SendByte(MSchritte);
                SendByte(KSchritte);

                // Wenn übergeben param grösser als 0 wird nur modus 1 gesendet
                if (encoderActiveMode > 0)
                {
                    SendByte(1);
                }

                // Wenn übergeben param gleich 0 wird nur modus 0 gesendet
                else if (encoderActiveMode == 0)
                {
                    SendByte(0);
                }

                // Standardverhalten wenn kein Parameter übergeben wird
                else
                {
                    SendByte(DAT.A.EncoderCAxis);
                }
            }

            // ACK and ENQ are only waited for if every SendInt succeeded; ENQ is only awaited
            // after ACK arrived.
            if (ErrorCode == 0)
            {
                WaitCode(ACK, out ErrorCode);
                if (ErrorCode != 0) { ErrorCode = ErrorCode; }
                if (ErrorCode == 0)
                {
                    WaitCode(ENQ, out ErrorCode);
                    if (ErrorCode != 0) { ErrorCode = ErrorCode; }
                }
            }
        }

        /// <summary>
        /// Reads the port words and reports whether the probe's machine contact shows it as
        /// connected. IF6 reads 18 words and treats a clear bit 0x20 in word 1 as connected;
        /// otherwise, if bit 512 is set, it reads 7 words and treats a set bit 0x08 in word 6 as
        /// connected. With neither bit it returns false and ErrorCode 0.
        /// </summary>
        public bool CheckAbtasterConnected(out int ErrorCode)
        {
            bool tmpBool = false;
            ErrorCode = 0;

            // IF6?
            if ((DAT.COMD.ControlProps & 16384) == 16384)
            {
                int[] tmpInt = new int[18];
                GetPorts_neu(ref tmpInt, out ErrorCode);
                if (ErrorCode == 0)
                {
                    // Maschinenkontakt
                    if ((tmpInt[1] & 0x20) != 0)
                    {
                        tmpBool = false;
                    }
                    else
                    {
                        tmpBool = true;
                    }
                }
            }

            //nur IF4/5
            else if ((DAT.COMD.ControlProps & 512) == 512)
            {
                int[] tmpInt = new int[7];
                GetPorts(ref tmpInt, out ErrorCode);
                if (ErrorCode == 0)
                {
                    // Maschinenkontakt
                    if ((tmpInt[6] & 0x08) != 0)
                    {
                        tmpBool = true;
                    }
                    else
                    {
                        tmpBool = false;
                    }
                }
            }
            return tmpBool;
        }


        /// <summary>
        /// Reports whether the probe is tripped. On IF6 the level of bit 0x20 in word 0 is read
        /// according to the contact type: with AbtasterIstOeffner set, bit set means tripped,
        /// otherwise bit clear means tripped. On IF4/5 a set bit 0x01 in word 6 means tripped,
        /// whatever the contact type.
        /// </summary>
        public bool CheckAbtasterTripped(out int ErrorCode)
        {
            bool tmpBool = false;
            ErrorCode = 0;

            // IF6?
            if ((DAT.COMD.ControlProps & 16384) == 16384)
            {
                int[] tmpInt = new int[18];
                GetPorts_neu(ref tmpInt, out ErrorCode);
                if (ErrorCode == 0)
                {
                    // Abtaster vorhanden (Öffner)?
                    if (DAT.A.AbtasterIstOeffner == true)
                    {
                        if ((tmpInt[0] & 0x20) != 0)
                        {
                            tmpBool = true;
                        }
                        else
                        {
                            tmpBool = false;
                        }
                    }

                    // Abtaster vorhanden (Schließer)!
                    else
                    {
                        if ((tmpInt[0] & 0x20) != 0)
                        {
                            tmpBool = false;
                        }
                        else
                        {
                            tmpBool = true;
                        }
                    }
                }
            }

            //nur IF4/5
            else if ((DAT.COMD.ControlProps & 512) == 512)
            {
                int[] tmpInt = new int[7];
                GetPorts(ref tmpInt, out ErrorCode);
                if (ErrorCode == 0)
                {
                    // Abtaster vorhanden?
                    if ((tmpInt[6] & 0x01) != 0)
                    {
                        tmpBool = true;
                    }
                    else
                    {
                        tmpBool = false;
                    }
                }
            }
            return tmpBool;
        }

        /// <summary>
        /// Combines the IF6 connect and trip checks from a single GetPorts_neu read. tripped is
        /// only worked out when the probe is connected; on error or without IF6 both results stay
        /// false.
        /// </summary>
        public bool CheckAbtasterConnectedAndTripped(out bool tripped, out int ErrorCode)
        {
            bool tmpConnected = false;
            tripped = false;
            ErrorCode = 0;

            // IF6?
            if ((DAT.COMD.ControlProps & 16384) == 16384)
            {
                int[] tmpInt = new int[18];
                GetPorts_neu(ref tmpInt, out ErrorCode);
                if (ErrorCode == 0)
                {
                    if ((tmpInt[1] & 0x20) != 0)		// Maschinenkontakt am Port 13
                    {
                        tmpConnected = false;
                    }
                    else
                    {
                        tmpConnected = true;
                    }
                }
                if (tmpConnected)
                {
                    // Abtaster vorhanden (Öffner)?
                    if (DAT.A.AbtasterIstOeffner == true)
                    {
                        if ((tmpInt[0] & 0x20) != 0)		// Abtaster am Port 12
                        {
                            tripped = true;
                        }
                        else
                        {
                            tripped = false;
                        }
                    }

                    // Abtaster vorhanden (Schließer)!
                    else
                    {
                        if ((tmpInt[0] & 0x20) != 0)
                        {
                            tripped = false;
                        }
                        else
                        {
                            tripped = true;
                        }
                    }
                }
            }
            return tmpConnected;
        }
        /// <summary>
        /// The probe counts as ready only if connected, not tripped, no error, and StopFlag not
        /// set. Without IF6 the combined check always returns not connected, so this gives false.
        /// </summary>
        public bool AbtasterBereit(ref int ErrorCode)
        {
            ErrorCode = 0;
            bool tmpBereit = false;
            bool tmpConnected = false;
            // The initial true is overwritten by the out parameter right away.
            bool tmpTripped = true;

            tmpConnected = CheckAbtasterConnectedAndTripped(out tmpTripped, out ErrorCode);
            if ((tmpConnected == false) || (tmpTripped == true) || (ErrorCode != 0) || (DAT.A.StopFlag == true))
            {
                tmpBereit = false;
            }
            else
            {
                tmpBereit = true;
            }
            return tmpBereit;
        }

        public void MoveExtruder(bool moveForward, ref int ErrorCode)
        {
            ErrorCode = 0;
        }



        /// <summary>
        /// Builds one byte from the IF6 input words, inverting each input: a clear input bit sets
        /// its output bit. Output bits 0x20, 0x08, 0x10, 0x80, 0x40, 0x04 come from word 0 bits
        /// 0x40, 0x20, 0x10, 0x08, 0x04, 0x02, and 0x02, 0x01 from word 1 bits 0x20, 0x02. Each
        /// output bit has one source and the byte starts at 0, so the clearing branches leave it
        /// unchanged. Example: word 0 = 0x20, word 1 = 0x22 gives 0xF4. On error 0 is returned.
        /// </summary>
        public byte GetDigitalInputs_Master_IF6(out int ErrorCode)
        {
            ErrorCode = 0;
            int[] tmpInt = new int[18];
            int tmpRueck = 0;
            GetPorts_neu(ref tmpInt, out ErrorCode);
            if (ErrorCode == 0)
            {
                if ((tmpInt[0] & 0x40) != 0)
                { tmpRueck &= 0xDF; }
                else
                { tmpRueck |= 0x20; }
                if ((tmpInt[0] & 0x20) != 0)
                { tmpRueck &= 0xF7; }
                else
                { tmpRueck |= 0x08; }
                if ((tmpInt[0] & 0x10) != 0)
                { tmpRueck &= 0xEF; }
                else
                { tmpRueck |= 0x10; }
                if ((tmpInt[0] & 0x08) != 0)
                { tmpRueck &= 0x7F; }
                else
                { tmpRueck |= 0x80; }
                if ((tmpInt[0] & 0x04) != 0)
                { tmpRueck &= 0xBF; }
                else
                { tmpRueck |= 0x40; }
                if ((tmpInt[0] & 0x02) != 0)
                { tmpRueck &= 0xFB; }
                else
                { tmpRueck |= 0x04; }
                if ((tmpInt[1] & 0x20) != 0)
                { tmpRueck &= 0xFD; }
                else
                { tmpRueck |= 0x02; }
                if ((tmpInt[1] & 0x02) != 0)
                { tmpRueck &= 0xFE; }
                else
                { tmpRueck |= 0x01; }
            }
            return (byte)tmpRueck;
        }

        /// <summary>
        /// Reads the tool-length sensor through GetDigitalInputs_Master_IF6: bit 0x01 of that byte
        /// (word 1 bit 0x02 clear) means connected, and bit 0x04 (word 0 bit 0x02 clear) is the
        /// switch level.
        /// </summary>
        public bool CheckWZLConnectedAndTripped(out bool tripped, out int ErrorCode)
        {
            bool tmpBool = false;
            tripped = false;
            ErrorCode = 0;
            byte tmpByte = GetDigitalInputs_Master_IF6(out ErrorCode);
            if (ErrorCode == 0)
            {
                tmpBool = (tmpByte & (byte)1) == (byte)1 ? true : false;		// tmpByte gebildet von GetDigitalInputs_Master_IF6() nach der Abfrage von (port[0] und port[1])

                // With WzL_istOeffner set, tripped means bit 0x04 is clear, which is word 0 bit
                // 0x02 set; otherwise tripped means bit 0x04 is set.
                if (DAT.A.WzL_istOeffner)
                {
                    tripped = (tmpByte & (byte)0x04) == 0x00 ? true : false;
                }
                else
                {
                    tripped = (tmpByte & (byte)0x04) == 0x04 ? true : false;
                }
            }
            return tmpBool;
        }


        private delegate void HandleNothaltCallback(out int ErrorCode);
        private delegate void InitKOSYCallback();
        private delegate void InitKOSY_HMICallback();

        /// <summary>
        /// Converts the stored handwheel factor indexes into the values sent by HandradEin, for
        /// fine and coarse on every axis. It must run before HandradEin sends the values, which
        /// HandradEin does itself.
        /// </summary>
        public static void CalcParameterHandrad()
        {
            // Handradfaktoren fein
            DAT.A.HandradWertFeinX = MISC.MiscUtils.GetIndexValue_HRFaktorFeinX(DAT.A.HandradFaktorFeinX);
            DAT.A.HandradWertFeinY = MISC.MiscUtils.GetIndexValue_HRFaktorFeinY(DAT.A.HandradFaktorFeinY);
            DAT.A.HandradWertFeinZ = MISC.MiscUtils.GetIndexValue_HRFaktorFeinZ(DAT.A.HandradFaktorFeinZ);
            DAT.A.HandradWertFeinU = MISC.MiscUtils.GetIndexValue_HRFaktorFeinU(DAT.A.HandradFaktorFeinU);
            DAT.A.HandradWertFeinA = MISC.MiscUtils.GetIndexValue_HRFaktorFeinA(DAT.A.HandradFaktorFeinA);
            DAT.A.HandradWertFeinB = MISC.MiscUtils.GetIndexValue_HRFaktorFeinB(DAT.A.HandradFaktorFeinB);
            DAT.A.HandradWertFeinC = MISC.MiscUtils.GetIndexValue_HRFaktorFeinC(DAT.A.HandradFaktorFeinC);

            // Handradfaktor grob nur ab IF8401-NC!
            if ((DAT.COMD.ControlProps & 16384) == 0)	// IF5401-NC
            {
                if (MISC.MiscUtils.GetIndexValue_HRFaktorGrobX(DAT.A.HandradFaktorGrobX) > 240)
                    DAT.A.HandradFaktorGrobX = 7;
                if (MISC.MiscUtils.GetIndexValue_HRFaktorGrobY(DAT.A.HandradFaktorGrobY) > 240)
                    DAT.A.HandradFaktorGrobY = 7;
                if (MISC.MiscUtils.GetIndexValue_HRFaktorGrobZ(DAT.A.HandradFaktorGrobZ) > 240)
                    DAT.A.HandradFaktorGrobZ = 7;

                DAT.A.InitHandradFaktorGrobX = DAT.A.HandradFaktorGrobX;
                DAT.A.InitHandradFaktorGrobY = DAT.A.HandradFaktorGrobY;
                DAT.A.InitHandradFaktorGrobZ = DAT.A.HandradFaktorGrobZ;
                DAT.A.InitHandradFaktorGrobU = DAT.A.HandradFaktorGrobU;
            }

            // Handrad-Wert-grob//
            DAT.A.HandradWertGrobX = MISC.MiscUtils.GetIndexValue_HRFaktorGrobX(DAT.A.HandradFaktorGrobX);
            DAT.A.HandradWertGrobY = MISC.MiscUtils.GetIndexValue_HRFaktorGrobY(DAT.A.HandradFaktorGrobY);
            DAT.A.HandradWertGrobZ = MISC.MiscUtils.GetIndexValue_HRFaktorGrobZ(DAT.A.HandradFaktorGrobZ);
            DAT.A.HandradWertGrobU = MISC.MiscUtils.GetIndexValue_HRFaktorGrobU(DAT.A.HandradFaktorGrobU);
            DAT.A.HandradWertGrobA = MISC.MiscUtils.GetIndexValue_HRFaktorGrobA(DAT.A.HandradFaktorGrobA);
            DAT.A.HandradWertGrobB = MISC.MiscUtils.GetIndexValue_HRFaktorGrobB(DAT.A.HandradFaktorGrobB);
            DAT.A.HandradWertGrobC = MISC.MiscUtils.GetIndexValue_HRFaktorGrobC(DAT.A.HandradFaktorGrobC);
        }

        /// <summary>
        /// Switches the handwheel on with command 0x60, sending factors, direction flags and, for
        /// IF6, the handwheel type, then waits for ACK. The frame layout depends on ControlProps
        /// and has to match what the controller expects field by field.
        /// </summary>
        public void HandradEin(out int ErrorCode)
        {
            CalcParameterHandrad();
            SendBef(0x60, SYN, out ErrorCode, NormTOut);
            if (ErrorCode == 0)
            {
                // Before IF6 only X/Y/Z are sent, one byte per value; IF6 sends ints and adds U
                // when bit 0x8000 is set, and A/B/C when bit 0x80000 is set.
                if ((DAT.COMD.ControlProps & 16384) == 0)
                {
                    SendByte(DAT.A.HandradWertFeinX);
                    SendByte(DAT.A.HandradWertGrobX);
                    SendByte(DAT.A.HandradWertFeinY);
                    SendByte(DAT.A.HandradWertGrobY);
                    SendByte(DAT.A.HandradWertFeinZ);
                    SendByte(DAT.A.HandradWertGrobZ);
                }
                else
                {
                    SendInt(DAT.A.HandradWertFeinX);
                    SendInt(DAT.A.HandradWertGrobX);
                    SendInt(DAT.A.HandradWertFeinY);
                    SendInt(DAT.A.HandradWertGrobY);
                    SendInt(DAT.A.HandradWertFeinZ);
                    SendInt(DAT.A.HandradWertGrobZ);
                    if ((DAT.COMD.ControlProps & 0x8000) == 0x8000)		// Config-Code f. SWTeil B/D
                    {
                        SendInt(DAT.A.HandradWertFeinU);
                        SendInt(DAT.A.HandradWertGrobU);
                    }
                    if ((DAT.COMD.ControlProps & 0x80000) == 0x80000)		// Config-Code f. Achsnamen
                    {
                        SendInt(DAT.A.HandradWertFeinA);
                        SendInt(DAT.A.HandradWertGrobA);
                        SendInt(DAT.A.HandradWertFeinB);
                        SendInt(DAT.A.HandradWertGrobB);
                        SendInt(DAT.A.HandradWertFeinC);
                        SendInt(DAT.A.HandradWertGrobC);
                    }
                }

                // One direction byte per axis, 1 for true and 0 for false, in the same axis order
                // and under the same ControlProps conditions as the factors.
                if (DAT.A.CheckRichtungX == true)
                {
                    SendByte(1);
                }
                else
                {
                    SendByte(0);
                }

                if (DAT.A.CheckRichtungY == true)
                {
                    SendByte(1);
                }
                else
                {
                    SendByte(0);
                }

                if (DAT.A.CheckRichtungZ == true)
                {
                    SendByte(1);
                }
                else
                {
                    SendByte(0);
                }

                if ((DAT.COMD.ControlProps & 0x8000) == 0x8000)		// Config-Code f. SWTeil B/D
                {
                    if (DAT.A.CheckRichtungU == true)
                    {
                        SendByte(1);
                    }
                    else
                    {
                        SendByte(0);
                    }
                }
                if ((DAT.COMD.ControlProps & 0x80000) == 0x80000)		// Config-Code f. Achsnamen
                {
                    if (DAT.A.CheckRichtungA == true)
                        SendByte(1);
                    else
                        SendByte(0);

                    if (DAT.A.CheckRichtungB == true)
                        SendByte(1);
                    else
                        SendByte(0);

                    if (DAT.A.CheckRichtungC == true)
                        SendByte(1);
                    else
                        SendByte(0);
                }

                if ((DAT.COMD.ControlProps & 16384) == 16384)
                {
                    // Handradtyp (fahrend oder drehend) SetHandrad(2)
                    SendByte(DAT.A.TypHandrad);
                }

                // The ACK is the only reply checked; the sends above report no errors.
                WaitCode(ACK, out ErrorCode);
                // A missing ACK goes through HandleStepError with code 27, then all relays are
                // switched off and the relay and output words are set back to their idle values,
                // so the stored state matches the switched-off hardware.
                if (ErrorCode != 0)
                {
                    HandleStepError(27, ref ErrorCode);
                    OnOutCOM_RelaisAlleAus();
                    DAT.A.RelaisWort = 255;
                    DAT.A.Relais7Status = 0;
                    DAT.A.DoutWort = 255;
                    DAT.A.DoutWortPuls1 |= 448;
                    DAT.A.DoutWortAchsen = 255;
                    DAT.A.WzV_WzAbfolgeIndexAktuell = DAT.A.WzV_WzAbfolgeIndexStart;
                }
            }
        }

        #endregion

    }
}
