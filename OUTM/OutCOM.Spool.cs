/*
 * Runs the byte-level exchange with the machine controller over a serial link. Spool data is
 * packed byte by byte into DAT.A.SpoolByteBuffer, and each full block is sent with a header byte.
 * Between bytes the incoming stream is drained so the code can react to XOFF/XON, coordinate
 * reports, ESC error sequences and NAKs. Incoming bytes come from DAT.A.SerReceiveBuffer when the
 * RS232 or threading flag is set, and otherwise straight from serKosy. A spool run calls
 * StartSpool, then the Spool* methods, then EndSpool, all sharing the DAT.A spool fields. The
 * remaining methods probe axes and set relays, outputs and the timer through acknowledge
 * handshakes.
 */
using System;
using System.Windows.Forms;
using System.Threading;

namespace OUTM
{
    /// <summary>
    /// Zusammenfassung für OutCOM. - Sendeteil der kommunikation mit der Maschine
    /// low level communicarion subs.
    /// </summary>
    public partial class OutCOM
    {
        //Zur weiteren Behandlung der KOSYESC-Sequenz
        public void HandleKosyESC(out int ErrorCode)
        {
            // Answers an ESC from the machine. It announces feed hold, clears stale input, then
            // reads until a byte other than XOFF arrives and decodes the error report that follows
            // it (error bytes, coordinates, a closing DC_FeedHold). The do-while only exits when
            // ErrorCode differs from ERR_MasterCOMNone, so this method never returns that value. A
            // feed-hold report sets DAT.A.StopFlag. A successful HandleNothalt is turned into
            // ERR_KosyComProtErrMasterContinues.
            byte ByteEmp = 0;
            // ByteEmpErr is filled only when masterComStateComplete is set; for a 0x0F report it
            // is added to ERR_KosyComProtErrSlaveErrorSpecial.
            byte ByteEmpErr = 0;

            int BytesInBuffer;
            int i = -1;

            ErrorCode = 0;

            // The version check only decides whether an extra DC_MasterAck goes out before
            // DC_SlaveFeedHold; from major version 46 downwards only the feed-hold byte is sent.
            if (DAT.A.VerMajorMaster >= 47)
            {
                //Der Master kann nach einem ESC Ack Null senden
                SendByte((byte)DataCodes.DC_MasterAck);
            }

            SendByte((byte)DataCodes.DC_SlaveFeedHold);

            if (!DAT.A.DevFlagComThreading)
            {
                // Without the threading flag the port is read directly, so bytes already waiting
                // in its buffer are thrown away before the report is awaited; the null check
                // covers a port that was never created.
                if (serKosy != null)
                {
                    serKosy.DiscardInBuffer(); //Receive Buffer vom SS löschen
                }
            }
            if (DAT.A.DevFlagRS232 || DAT.A.DevFlagComThreading)
            {
                try
                {
                    // With RS232 or threading, received bytes collect in the shared
                    // DAT.A.SerReceiveBuffer, which is emptied under its own lock. Any exception
                    // from clearing is ignored and reading starts anyway. With RS232 set and
                    // threading off, both the port and the shared buffer are cleared.
                    lock (DAT.A.SerReceiveBuffer) DAT.A.SerReceiveBuffer.Clear();
                }
                catch
                {
                }
            }

            // This poll has no timeout of its own: while nothing arrives it keeps spinning, and
            // only the WaitByte and WaitCode calls inside use NormTOut.
            do
            {
                Application.DoEvents(); //Um den Thread zu übergeben!
                // Same source choice as when clearing: the shared buffer count with RS232 or
                // threading, otherwise the count of bytes pending at the port.
                if (DAT.A.DevFlagRS232 || DAT.A.DevFlagComThreading)
                {
                    BytesInBuffer = DAT.A.SerReceiveBuffer.Count;
                }
                else
                {
                    BytesInBuffer = serKosy.BytesToRead;
                }
                if (BytesInBuffer > 0)
                {
                    if (DAT.A.DevFlagRS232 || DAT.A.DevFlagComThreading)
                    {
                        ByteEmp = ReadAndRemove(ref DAT.A.SerReceiveBuffer);
                    }
                    else
                    {
                        ByteEmp = (byte)serKosy.ReadByte();
                    }
                    // A received byte is logged only when logging is on, LogType is 1 and the
                    // logSerial bit is set in LogMode; every receive-side logging call in this
                    // file uses this same test.
                    if ((DAT.A.DevFlagLogging) && (DAT.A.LogSettings.LogType == 1) && ((DAT.A.LogSettings.LogMode & (int)MISC.LogFlags.logSerial) == (int)MISC.LogFlags.logSerial))
                    {
                        MISC.LogFunctions.LogData(ByteEmp, false);
                    }
                    switch (ByteEmp)
                    {
                    // An XOFF is skipped here and the loop reads the next byte; any other byte
                    // starts decoding the report.
                    case (int)DataCodes.DC_MasterFlow: //XOFF - wird ignoriert
                        break;
                    default:
                        // The report layout depends on DAT.COMD.ControlProps. With
                        // masterComStateSpecialComplete the first byte opens a block of ErrNumb
                        // error bytes; otherwise the byte itself encodes the error.
                        if ((DAT.COMD.ControlProps & (uint)ControlPropFlags.masterComStateSpecialComplete) == (uint)ControlPropFlags.masterComStateSpecialComplete)
                        {
                            ErrorBytes[0] = ByteEmp;
                            // Fills ErrorBytes[1] to ErrorBytes[ErrNumb-1], waiting NormTOut for
                            // each byte. The first failed wait stops the loop and leaves its code
                            // in ErrorCode, which skips all decoding below and ends the outer
                            // loop.
                            for (i = 1; i < ErrNumb; i++)
                            {
                                WaitByte(out ErrorBytes[i], out ErrorCode, NormTOut);
                                if (ErrorCode != (int)ErrorCodes.ERR_MasterCOMNone)
                                {
                                    break;
                                }
                            }
                            if (ErrorCode == (int)ErrorCodes.ERR_MasterCOMNone)
                            {
                                // Each report carries a coordinate record introduced by
                                // DC_KoordID; a missing ID or a failed coordinate read ends
                                // handling with that code.
                                WaitCode((int)DataCodes.DC_KoordID, out ErrorCode); //Die Koordinaten müssen plausibel sein

                                if (ErrorCode == (int)ErrorCodes.ERR_MasterCOMNone)
                                {
                                    ReceiveKoordinatenSpool(out ErrorCode);

                                    if (ErrorCode == (int)ErrorCodes.ERR_MasterCOMNone)
                                    {
                                        // The stop path is taken only when all DC_MasterHalt bits
                                        // are set in the first error byte, and it is handed to
                                        // HandleNothalt. Otherwise the controller must still send
                                        // DC_FeedHold, and the result is
                                        // ERR_KosyComProtErr181SlaveError with StopFlag set.
                                        if ((ErrorBytes[0] & (int)DataCodes.DC_MasterHalt) ==
                                            (int)DataCodes.DC_MasterHalt)
                                            //Bei irrtümlich hinausgesendeten ESC im normalen Betrieb
                                        {
                                            HandleNothalt(out ErrorCode);
                                            if (ErrorCode == (int)ErrorCodes.ERR_MasterCOMNone)
                                            {
                                                // A successfully handled stop still leaves the loop,
                                                // this time with the code telling the caller that
                                                // the master continues.
                                                ErrorCode = (int)ErrorCodes.ERR_KosyComProtErrMasterContinues;
                                            }
                                        }
                                        else
                                        {
                                            WaitCode((int)DataCodes.DC_FeedHold, out ErrorCode);
                                            //Falls noch getretten wurde
                                            if (ErrorCode == (int)ErrorCodes.ERR_MasterCOMNone)
                                            {
                                                ErrorCode = (short)ErrorCodes.ERR_KosyComProtErr181SlaveError;
                                                DAT.A.StopFlag = true;
                                                if (DAT.A.DevFlagRS232Messages)
                                                {
                                                    LogError("Der Master sendet Nothalt!");
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                        else
                        {
                            // With masterComStateComplete, one extra byte follows the first.
                            // ErrorCode is still ERR_MasterCOMNone at this point, because the loop
                            // only runs in that state and nothing since has changed it.
                            if (((DAT.COMD.ControlProps & (uint)ControlPropFlags.masterComStateComplete) ==
                                 (uint)ControlPropFlags.masterComStateComplete) && (ErrorCode == (int)ErrorCodes.ERR_MasterCOMNone))
                            {
                                WaitByte(out ByteEmpErr, out ErrorCode, NormTOut); //Zusatzbyte in FS-Fehler
                            }
                            if (ErrorCode == (int)ErrorCodes.ERR_MasterCOMNone)
                            {
                                WaitCode((int)DataCodes.DC_KoordID, out ErrorCode);
                                //Die Koordinaten müssen plausibel sein

                                if (ErrorCode == (int)ErrorCodes.ERR_MasterCOMNone)
                                {
                                    ReceiveKoordinatenSpool(out ErrorCode);
                                    if (ErrorCode == (int)ErrorCodes.ERR_MasterCOMNone)
                                    {
                                        // Without masterComStateComplete, bit 0x08 of the first
                                        // byte decides. If it is set, this is a feed-hold report
                                        // whose error number is computed from the byte. If it is
                                        // clear, it is an emergency stop handled by HandleNothalt.
                                        if ((DAT.COMD.ControlProps & (uint)ControlPropFlags.masterComStateComplete) ==
                                            0)
                                        {
                                            if ((ByteEmp & 0x08) != 0) //FeedHold = 1
                                            {
                                                WaitCode((int)DataCodes.DC_FeedHold, out ErrorCode);
                                                if (ErrorCode == (int)ErrorCodes.ERR_MasterCOMNone)
                                                {
                                                    DAT.A.StopFlag = true;
                                                    // If not all DC_Nothalt bits are set in the byte,
                                                    // the error is the inverted masked bits plus
                                                    // DC_Nothalt. A byte with none of those bits gives
                                                    // twice DC_Nothalt; a byte with all but one bit b
                                                    // gives DC_Nothalt plus b.
                                                    if ((ByteEmp & (int)DataCodes.DC_Nothalt) < (int)DataCodes.DC_Nothalt)
                                                    //7er Werte sind dieselbe wie 8-11
                                                    {
                                                        ErrorCode = ((ByteEmp ^ (int)DataCodes.DC_Nothalt) &
                                                                     (int)DataCodes.DC_Nothalt) +
                                                                    (int)DataCodes.DC_Nothalt;
                                                        //invertieren
                                                    }
                                                    else
                                                    {
                                                        // Integer division by 0x10 keeps only the high
                                                        // nibble, so 0x2F gives 2 and 0xFF gives 15.
                                                        ErrorCode = ByteEmp/0x10; //Nothaltnummer entprechend Kosyprotokoll 4.0
                                                    }
                                                }
                                            }
                                            else
                                            {
                                                HandleNothalt(out ErrorCode);
                                                if (ErrorCode == (int)ErrorCodes.ERR_MasterCOMNone)
                                                {
                                                    ErrorCode = (int)ErrorCodes.ERR_KosyComProtErrMasterContinues;
                                                }
                                            }
                                        }
                                        else
                                        {
                                            // 0x0F marks a special slave error. After DC_FeedHold
                                            // the code is ERR_KosyComProtErrSlaveErrorSpecial plus
                                            // the extra byte read earlier, so an extra byte of 5
                                            // yields that base plus 5. StopFlag is not set on this
                                            // path.
                                            if (ByteEmp == 0x0F)
                                            {
                                                WaitCode((int)DataCodes.DC_FeedHold, out ErrorCode);
                                                if (ErrorCode == (int)ErrorCodes.ERR_MasterCOMNone)
                                                {
                                                    ErrorCode = (int)ErrorCodes.ERR_KosyComProtErrSlaveErrorSpecial +
                                                                ByteEmpErr;
                                                    //Fehler bis 254+NoCom
                                                }
                                            }
                                            else
                                            {
                                                if ((ByteEmp & 0x08) != 0) //FeedHold = 1
                                                {
                                                    WaitCode((int)DataCodes.DC_FeedHold, out ErrorCode);
                                                    if (ErrorCode == (int)ErrorCodes.ERR_MasterCOMNone)
                                                    {
                                                        DAT.A.StopFlag = true;
                                                        // Here the test uses the fixed mask 7 on bits 0 to
                                                        // 2. For 0x0A those bits are 2, below 7, so the
                                                        // inverted form is used. For 0x2F they are 7, so the
                                                        // high-nibble rule applies and gives 2.
                                                        if ((ByteEmp & 7) < 7) //7er Werte sind dieselbe wie 8-11
                                                        {
                                                            ErrorCode = ((ByteEmp ^ (int)DataCodes.DC_Nothalt) &
                                                                         (int)DataCodes.DC_Nothalt) +
                                                                        (int)DataCodes.DC_Nothalt;
                                                            //invertieren
                                                        }
                                                        else
                                                        {
                                                            ErrorCode = ByteEmp/0x10;
                                                            //Nothaltnummer entprechend Kosyprotokoll 4.0
                                                        }
                                                    }
                                                }
                                                else
                                                {
                                                    // A first byte without the feed-hold bit is handled
                                                    // as an emergency stop.
                                                    HandleNothalt(out ErrorCode);
                                                    if (ErrorCode == (int)ErrorCodes.ERR_MasterCOMNone)
                                                    {
                                                        ErrorCode = (int)ErrorCodes.ERR_KosyComProtErrMasterContinues;
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                        break;
                    }
                }
            } while (ErrorCode == (int)ErrorCodes.ERR_MasterCOMNone);
        }

        /// <summary>
        /// Probes for a C axis when masterComStateCAxis is set. It sends DC_RunMode5D_55D3 and
        /// DC_MasterAck, reads one reply byte, confirms with DC_MasterOk and waits for DC_FeedHold.
        /// The result is true when the DC_PRunMode5D_55ACAchse bit of the reply is clear. Without
        /// the C-axis flag it returns true with no exchange at all. If any step fails it returns
        /// false, with the failure in ErrorCode. The incoming ErrorCode value is ignored.
        /// </summary>
        public bool CAchseDa(ref int ErrorCode) //Liest ein, ob eine C-Achse vorhanden ist
        {
            byte ByteEmp;
            bool ActIdentFlag = false;

            ErrorCode = (int)ErrorCodes.ERR_MasterCOMNone;

            if ((DAT.COMD.ControlProps & (int)ControlPropFlags.masterComStateCAxis) > 0)
            {
                SendByte((byte)DataCodes.DC_RunMode5D_55D3);

                //Einlesen der Achsenidentifikation
                SendByte((byte)DataCodes.DC_MasterAck, out ErrorCode);

                // Only this first acknowledgement uses the SendByte overload that reports an
                // error, so a send failure ends the probe before any reply is awaited.
                if (ErrorCode == (int)ErrorCodes.ERR_MasterCOMNone)
                {
                    WaitByte(out ByteEmp, out ErrorCode, NormTOut);

                    if (ErrorCode == (int)ErrorCodes.ERR_MasterCOMNone)
                    {
                        SendByte((byte)DataCodes.DC_MasterOk);
                        WaitCode((int)DataCodes.DC_FeedHold, out ErrorCode);
                        if (ErrorCode == (int)ErrorCodes.ERR_MasterCOMNone)
                        {
                            // A clear bit means the axis is present; a set bit, or an exchange
                            // that did not complete, leaves the result false.
                            if ((ByteEmp & (int)DataCodes.DC_PRunMode5D_55ACAchse) == 0)
                            {
                                ActIdentFlag = true;
                            }
                        }
                    }
                }
            }
            else
            {
                ActIdentFlag = true;
            }
            return ActIdentFlag;
        }

        /// <summary>
        /// Chooses one of four probes from masterComStateSpecialComplete and the axis flags in
        /// DAT.COMD.ControlProps. Each probe sends a run-mode code and DC_MasterAck, reads one
        /// byte, answers DC_MasterOk and waits for DC_FeedHold before testing a bit. The sense of
        /// that bit differs: in three probes a clear bit means the U axis is present, in the
        /// DC_PRunMode5AZurObenFahrenreduziert probe a set bit does. A failed wait leaves the
        /// result false.
        /// </summary>
        public bool UAchseDa(ref int ErrorCode) //Liest ein, ob eine U-Achse vorhanden ist
        {
            int ByteEmp;
            bool ActIdentFlag = false;

            ErrorCode = (int)ErrorCodes.ERR_MasterCOMNone;

            if ((DAT.COMD.ControlProps & (int)ControlPropFlags.masterComStateSpecialComplete) == 0)
            {
                // Controllers without masterComStateUAxis report the axis in bit 0x80 of the
                // reply.
                if ((DAT.COMD.ControlProps & (int)ControlPropFlags.masterComStateUAxis) == 0)
                {
                    //altes System 3.x oder 5.x
                    SendByte((byte)DataCodes.DC_RunModeVarK);
                    SendByte((byte)DataCodes.DC_MasterAck);
                    if (ErrorCode == (int)ErrorCodes.ERR_MasterCOMNone)
                    {
                        WaitByte(out ByteEmp, out ErrorCode, NormTOut);
                        if (ErrorCode == (int)ErrorCodes.ERR_MasterCOMNone)
                        {
                            SendByte((byte)DataCodes.DC_MasterOk);

                            WaitCode((int)DataCodes.DC_FeedHold, out ErrorCode);
                            if (ErrorCode == (int)ErrorCodes.ERR_MasterCOMNone)
                            {
                                // A clear bit means present: a reply of 0x7F gives true, while
                                // 0x80 or 0xFF gives false.
                                if ((ByteEmp & 0x80) == 0x00)
                                {
                                    ActIdentFlag = true;
                                }
                            }
                        }
                    }
                }
                else
                {
                    //neues System 3.12 oder 5.12
                    SendByte((byte) DataCodes.DC_RunMode30_30DKoinA);
                    SendByte((byte) DataCodes.DC_MasterAck);
                    if (ErrorCode == (int) ErrorCodes.ERR_MasterCOMNone)
                    {
                        WaitByte(out ByteEmp, out ErrorCode, NormTOut);
                        if (ErrorCode == (int) ErrorCodes.ERR_MasterCOMNone)
                        {
                            SendByte((byte) DataCodes.DC_MasterOk);

                            WaitCode((int) DataCodes.DC_FeedHold, out ErrorCode);
                            if (ErrorCode == (int) ErrorCodes.ERR_MasterCOMNone)
                            {
                                // For controllers with masterComStateUAxis, the DC_POedneUAchse
                                // bit of the reply decides, and clear means present.
                                if ((ByteEmp & (int) DataCodes.DC_POedneUAchse) == 0x00)
                                {
                                    ActIdentFlag = true;
                                }
                            }
                        }
                    }
                }
            }
            else
            {
                // For special controllers without a C axis, the U-axis drive setting is checked
                // first: UAxisAntriebsmotor 0 returns true without talking to the controller.
                if ((DAT.COMD.ControlProps & (int)ControlPropFlags.masterComStateCAxis) == 0)
                {
                    if (DAT.A.UAxisAntriebsmotor == 0)
                    {
                        ActIdentFlag = true;//Wenn Slaveantriebsmotor aus betrieben wird U-Achse immer treiben.
                    }
                    else
                    {
                        SendByte((byte)DataCodes.DC_RunMode5AZurObenFahren);
                        SendByte((byte)DataCodes.DC_MasterAck);
                        if (ErrorCode == (int)ErrorCodes.ERR_MasterCOMNone)
                        {
                            WaitByte(out ByteEmp, out ErrorCode, NormTOut);
                            if (ErrorCode == (int)ErrorCodes.ERR_MasterCOMNone)
                            {
                                SendByte((byte)DataCodes.DC_MasterOk);

                                WaitCode((int)DataCodes.DC_FeedHold, out ErrorCode);
                                if (ErrorCode == (int)ErrorCodes.ERR_MasterCOMNone)
                                {
                                    // The test is inverted here: a set
                                    // DC_PRunMode5AZurObenFahrenreduziert bit makes the result
                                    // true.
                                    if ((ByteEmp & (int)DataCodes.DC_PRunMode5AZurObenFahrenreduziert) > 0)
                                    {
                                        ActIdentFlag = true;
                                    }
                                }
                            }
                        }
                    }
                }
                else
                {
                    // With both the special and C-axis flags, the same run-mode command is used,
                    // but bit 0x02 of the reply decides and clear means present. For example 0x05
                    // gives true and 0x06 gives false.
                    SendByte((byte)DataCodes.DC_RunMode5AZurObenFahren);
                    SendByte((byte)DataCodes.DC_MasterAck);
                    if (ErrorCode == (int)ErrorCodes.ERR_MasterCOMNone)
                    {
                        WaitByte(out ByteEmp, out ErrorCode, NormTOut);
                        if (ErrorCode == (int)ErrorCodes.ERR_MasterCOMNone)
                        {
                            SendByte((byte)DataCodes.DC_MasterOk);

                            WaitCode((int)DataCodes.DC_FeedHold, out ErrorCode);
                            if (ErrorCode == (int)ErrorCodes.ERR_MasterCOMNone)
                            {
                                if ((ByteEmp & 0x02) == 0x00)
                                {
                                    ActIdentFlag = true;
                                }
                            }
                        }
                    }
                }
            }
            return ActIdentFlag;
        }

        /// <summary>
        /// Runs the four-step exchange with DC_RunMode24_24DKoinAUbkinA only when
        /// masterComStateCAxis is set. It returns true when the DC_PRunMode24_24DKoinAUbkinAAchse
        /// bit of the reply is clear. Unlike CAchseDa, a controller without the C-axis flag yields
        /// false here, with ErrorCode left at ERR_MasterCOMNone.
        /// </summary>
        public bool AAchseDa(out int ErrorCode) //Liest ein, ob eine A-Achse vorhanden ist
        {
            int ByteEmp;
            bool ActIdentFlag = false;

            ErrorCode = (int)ErrorCodes.ERR_MasterCOMNone;

            if ((DAT.COMD.ControlProps & (int)ControlPropFlags.masterComStateCAxis) ==
                (int)ControlPropFlags.masterComStateCAxis)
            {
                SendByte((byte)DataCodes.DC_RunMode24_24DKoinAUbkinA);

                //Einlesen der Achsenidentifikation
                SendByte((byte)DataCodes.DC_MasterAck);
                if (ErrorCode == (int)ErrorCodes.ERR_MasterCOMNone)
                {
                    WaitByte(out ByteEmp, out ErrorCode, NormTOut);
                    if (ErrorCode == (int)ErrorCodes.ERR_MasterCOMNone)
                    {
                        SendByte((byte)DataCodes.DC_MasterOk);
                        WaitCode((int)DataCodes.DC_FeedHold, out ErrorCode);
                        if (ErrorCode == (int)ErrorCodes.ERR_MasterCOMNone)
                        {
                            if ((ByteEmp & (int)DataCodes.DC_PRunMode24_24DKoinAUbkinAAchse) == 0x00)
                            {
                                ActIdentFlag = true;
                            }
                        }
                    }
                }
            }
            return ActIdentFlag;
        }

        /// <summary>
        /// Reads exactly one byte from the current source without first checking that one is
        /// waiting; what happens on an empty shared buffer is up to ReadAndRemove. ErrorCode is
        /// always ERR_MasterCOMNone. A received 0 is returned like any other byte and only logged
        /// when DevFlagRS232Messages is set.
        /// </summary>
        public byte EmpfangeVonMaschine(out int ErrorCode)
        {
            ErrorCode = (int)ErrorCodes.ERR_MasterCOMNone;
            byte Wert = 0;

            // Without the threading flag the port is opened on demand, even when the RS232 flag
            // then sends the read to the shared buffer.
            if (!DAT.A.DevFlagComThreading)
            {
                if (!serKosy.IsOpen)
                {
                    serKosy.Open();
                }
            }

            if (DAT.A.DevFlagRS232 || DAT.A.DevFlagComThreading)
            {
                Wert = ReadAndRemove(ref DAT.A.SerReceiveBuffer);
            }
            else
            {
                Wert = (byte)serKosy.ReadByte();
            }
            if ((DAT.A.DevFlagLogging) && (DAT.A.LogSettings.LogType == 1) && ((DAT.A.LogSettings.LogMode & (int)MISC.LogFlags.logSerial) == (int)MISC.LogFlags.logSerial))
            {
                MISC.LogFunctions.LogData(Wert, false);
            }
            if (Wert == 0 && DAT.A.DevFlagRS232Messages)
            {
                LogError("Es wurde 0 (null) empfangen!");
            }
            return (Wert);
        }

        /// <summary>
        /// Forwards to ReceiveKoordinaten; every coordinate read in the ESC and spool paths of this
        /// file goes through this name.
        /// </summary>
        public void ReceiveKoordinatenSpool(out int ErrorCode)
        {
            ReceiveKoordinaten(out ErrorCode);
        }

        /// <summary>
        /// Returns how many received bytes are waiting: the shared buffer count with RS232 or
        /// threading, otherwise the port's count. Any exception, such as a failed Open, is
        /// swallowed and reported as 0 bytes. ErrorCode is always set to ERR_MasterCOMNone. A loop
        /// that tests this call with its own out ErrorCode therefore resets that code each time the
        /// condition is evaluated.
        /// </summary>
        public int WievielEmpfangenVonMaschine(out int ErrorCode)
        {
            ErrorCode = (int)ErrorCodes.ERR_MasterCOMNone;
            int BytesInBuffer = 0;
            try
            {
                if (!DAT.A.DevFlagComThreading)
                {
                    if (!serKosy.IsOpen)
                    {
                        serKosy.Open();
                    }
                }
                if (DAT.A.DevFlagRS232 || DAT.A.DevFlagComThreading)
                {
                    BytesInBuffer = DAT.A.SerReceiveBuffer.Count;
                }
                else
                {
                    BytesInBuffer = serKosy.BytesToRead;
                }
            }
            catch
            {
            }
            return (BytesInBuffer);
        }

        /// <summary>
        /// Prepares a spool run. It raises the spool-mode notifications and marks the run as in
        /// progress and in its fill phase. It sizes SpoolRamCount as the number of blocks the
        /// controller RAM takes before the fill phase ends and creates an empty block buffer.
        /// Unless suppressed, it sends command 0xE9 and waits up to 5000 for DC_MasterAck.
        /// SpoolByte and EndSpool rely on the buffer and counters set here, so this call must come
        /// first.
        /// </summary>
        public void StartSpool(ref int ErrorCode)
        {
            ErrorCode = (int)ErrorCodes.ERR_MasterCOMNone;
            OnOutCOM_ValueChanged(2); //Manuell is in Spoolmode!!
            OnOutCOM_ValueChanged((ushort)OutComType.CODE_EDITSTART); //Wird zum starten von EasyEditTime gebraucht
            // DateTime.Now.Millisecond is only the millisecond part of the current time, 0 to 999.
            DAT.A.SpoolStartZeit = DateTime.Now.Millisecond;

            DAT.A.SpoolInProgress = true;
            DAT.A.FillSpoolRam = true;
            // Without masterComStateSpecialComplete, StartSpoolRamSize 1 to 15 shrinks the usable
            // RAM in 4 KiB steps: size 4 gives 4*1024*12-1 = 49151 bytes. A value of 0 or anything
            // outside 1..15 gives 65535 and resets StartSpoolRamSize to 0. That 0 later lets
            // SpoolByte raise XOffFlag when the RAM is full.
            if ((DAT.COMD.ControlProps & (int)ControlPropFlags.masterComStateSpecialComplete) == 0)
            {
                if (DAT.A.StartSpoolRamSize > 0 && DAT.A.StartSpoolRamSize < 16)
                {
                    DAT.A.SpoolRamCount = 4*1024*(16 - DAT.A.StartSpoolRamSize) - 1;
                }
                else
                {
                    DAT.A.SpoolRamCount = 65535;
                    DAT.A.StartSpoolRamSize = 0;
                }
            }
            else
            {
                // Special controllers always get 14335 bytes, whatever StartSpoolRamSize holds.
                DAT.A.SpoolRamCount = 14335; //Halbe Speichergröße im SS 2880 Byte bei Special 7340 Byte
            }
            // Index 0 of the block is kept for the header byte. SpoolByte increments the index
            // before writing, so data start at index 1.
            DAT.A.SpoolByteBuffer = new byte[DAT.A.AMESSAGEBUFFER];
            DAT.A.SpoolByteIndex = 0;
            // Integer division by the data bytes per block turns bytes into blocks. If
            // AMESSAGEBUFFER were 64, 65535 / 63 = 1040 and 14335 / 63 = 227.
            DAT.A.SpoolRamCount /= (DAT.A.AMESSAGEBUFFER - 1); //Anzahl der Messages im Ram
            DAT.A.XOffFlag = false;

            // The start command is skipped only when both EEPROMsuppressCommand and
            // CustSet.EEPROMmastermakro are true; otherwise ErrorCode carries the SendBef result.
            if (!DAT.A.EEPROMsuppressCommand || !DAT.A.CustSet.EEPROMmastermakro)
            {
                SendBef(0xE9, (byte)DataCodes.DC_MasterAck, out ErrorCode, 5000);
                //Startet den Spool
            }
        }

        /// <summary>
        /// Closes a spool run. It appends a 0 terminator to the current block and drains pending
        /// input with CommonSpool. If that succeeded, it sends the last block, or DC_SlaveModeSync
        /// when a stop is pending, and then calls HandleStepSpool(true). The fill and in-progress
        /// flags are cleared and CODE_EDITSTOP is raised even when an error occurred.
        /// </summary>
        public void EndSpool(out int esErrorCode)
        {
            esErrorCode = (int)ErrorCodes.ERR_MasterCOMNone;
            // SpoolByte resets the index to 0 whenever it reaches AMESSAGEBUFFER-1, so here the
            // index is at most AMESSAGEBUFFER-2 and the terminator still fits.
            DAT.A.SpoolByteIndex++;
            DAT.A.SpoolByteBuffer[DAT.A.SpoolByteIndex] = 0; //Ende Spooldaten=0
            CommonSpool(out esErrorCode);
            if (esErrorCode == (int)ErrorCodes.ERR_MasterCOMNone)
            {
                // A pending stop (StopFlag or intNothalt) discards the last block. intNothalt is
                // folded into StopFlag, both spindle states are cleared and DC_SlaveModeSync is
                // sent instead.
                if (DAT.A.StopFlag || DAT.A.intNothalt)
                {
                    DAT.A.intNothalt = false;
                    DAT.A.StopFlag = true; //falls Nothalt ans SS gesendet wurde=Fehler
                    DAT.A.MainSpindleState = false;
                    DAT.A.MainSpindleLastState = false;
                    SendByte((byte)DataCodes.DC_SlaveModeSync);
                }
                else
                {
                    // The high bit marks the final block and the low bits carry the index, so
                    // index 20 gives 0x94. The index has to stay below 0x80 to fit beside the
                    // marker.
                    DAT.A.SpoolByteBuffer[0] = (byte)(0x80 | DAT.A.SpoolByteIndex);
                    SendByteArray(DAT.A.SpoolByteBuffer, DAT.A.SpoolByteIndex);
                }
                // HandleStepSpool runs whether the block or the sync byte was sent, but not when
                // CommonSpool failed.
                HandleStepSpool(true, out esErrorCode);
            }

            DAT.A.FillSpoolRam = false;
            DAT.A.SpoolInProgress = false;
            OnOutCOM_ValueChanged((ushort)OutComType.CODE_EDITSTOP); //Wird zum Stopen von EasyEditTime gebraucht
        }

        /// <summary>
        /// Works in two phases. It first handles everything the controller has sent; if nothing
        /// needed an answer, it then keeps waiting while bytes arrive or XOFF is active. A
        /// successful coordinate report ends in ERR_KosyComProtErrNoErrStop. An ESC returns
        /// HandleKosyESC's code. A NAK outside the fill phase and any unknown byte give
        /// ERR_KosyComProtErr210MasterNak. XON, XOFF and an echoed DC_MasterAck leave ErrorCode at
        /// ERR_MasterCOMNone.
        /// </summary>
        public void CommonSpool(out int ErrorCode)
        {
            int ReceiveByte = -1;
            byte Corr;
            bool BackOkFlag = false; //true, wenn Komando mit Vorzeichen bestätigt wurde

            //Bytes im Buffer der Schnittstelle
            while (WievielEmpfangenVonMaschine(out ErrorCode) > 0)
            {
                Application.DoEvents(); //Um den Thread zu übergeben!

                ReceiveByte = -1;

                if (DAT.A.DevFlagRS232 || DAT.A.DevFlagComThreading)
                {
                    ReceiveByte = ReadAndRemove(ref DAT.A.SerReceiveBuffer);
                }
                else
                {
                    ReceiveByte = (byte)serKosy.ReadByte();
                }
                if ((DAT.A.DevFlagLogging) && (DAT.A.LogSettings.LogType == 1) && ((DAT.A.LogSettings.LogMode & (int)MISC.LogFlags.logSerial) == (int)MISC.LogFlags.logSerial))
                {
                    MISC.LogFunctions.LogData((byte)ReceiveByte, false);
                }
                // A zero byte is ignored; only values above 0 are dispatched. The direct read is
                // cast to a byte, so ReceiveByte stays within 0 to 255.
                if (ReceiveByte > 0)
                {
                    switch (ReceiveByte)
                    {
                    case (int)DataCodes.DC_MasterFlow: //XOFF

                        DAT.A.XOffFlag = true;
                        // Raising a SpoolRamCount of 0 to 1 lets the next decrement in SpoolByte,
                        // which only happens while FillSpoolRam is set, end at 0 instead of going
                        // negative. That keeps the final-block marker and the end of the fill
                        // phase reachable.
                        if (DAT.A.SpoolRamCount == 0)
                        {
                            //Sonst weiß der SS nicht wann fertig ist
                            DAT.A.SpoolRamCount = 1;
                        }
                        break;
                    case (int)DataCodes.DC_MasterUnflow: //XON

                        DAT.A.XOffFlag = false;
                        break;
                    // A coordinate report in the middle of spooling is read and closed with
                    // DC_FeedHold. The loop then goes on draining, and the final result becomes
                    // ERR_KosyComProtErrNoErrStop if no error followed.
                    case (int)DataCodes.DC_KoordID:
                        //Zwischendurch könnte Koordinate gesendet werden!

                        BackOkFlag = true;
                        ReceiveKoordinatenSpool(out ErrorCode);

                        if (ErrorCode == (int)ErrorCodes.ERR_MasterCOMNone)
                        {
                            WaitCode((int)DataCodes.DC_FeedHold, out ErrorCode);
                        }
                        break;
                    // HandleKosyESC only returns with a code other than ERR_MasterCOMNone, so this
                    // case always ends the drain loop with that code.
                    case (int)DataCodes.DC_Esc:

                        BackOkFlag = true;
                        HandleKosyESC(out ErrorCode);
                        break;
                    case (int)DataCodes.DC_IdentNAK: //Ende der Messages
                        {
                            // During the fill phase a NAK is ignored. Otherwise four bytes are
                            // read, the first three discarded, and only a DC_KoordID as the fourth
                            // byte leads to a coordinate read. A sequence that completes without
                            // error still ends in ERR_KosyComProtErr210MasterNak.
                            if (!DAT.A.FillSpoolRam)
                            {
                                //Falls bei normalem Betrieb mit Hand nachgefahren wird.
                                BackOkFlag = true;

                                WaitByte(out Corr, out ErrorCode, NormTOut);
                                if (ErrorCode == (int)ErrorCodes.ERR_MasterCOMNone)
                                {
                                    WaitByte(out Corr, out ErrorCode, NormTOut);
                                    if (ErrorCode == (int)ErrorCodes.ERR_MasterCOMNone)
                                    {
                                        WaitByte(out Corr, out ErrorCode, NormTOut);
                                        if (ErrorCode == (int)ErrorCodes.ERR_MasterCOMNone)
                                        {
                                            WaitByte(out Corr, out ErrorCode, NormTOut);
                                            if ((ErrorCode == (int)ErrorCodes.ERR_MasterCOMNone) &&
                                                (Corr == (int)DataCodes.DC_KoordID))
                                            {
                                                ReceiveKoordinatenSpool(out ErrorCode);
                                                if (ErrorCode == (int)ErrorCodes.ERR_MasterCOMNone)
                                                {
                                                    WaitCode((int)DataCodes.DC_FeedHold, out ErrorCode);
                                                }
                                            }
                                        }
                                    }
                                }
                                if (ErrorCode == (int)ErrorCodes.ERR_MasterCOMNone)
                                {
                                    ErrorCode = (int)ErrorCodes.ERR_KosyComProtErr210MasterNak;
                                    if (DAT.A.DevFlagRS232Messages)
                                    {
                                        LogError("Der Master hat NAK gesendet!");
                                    }
                                }
                            }
                        }
                        break;
                    default: //Die letzten- Sonde, M, W, F, Resistean und NAKRead
                        // DC_MasterAck is echoed straight back and spooling continues. Any other
                        // unknown byte is an error, and its decimal value is logged when
                        // DevFlagRS232Messages is set.
                        if (ReceiveByte == (int) DataCodes.DC_MasterAck)
                        {
                            SendByte((byte) DataCodes.DC_MasterAck);
                            //Der SS soll auch nach hart eingetragenem NAK "Mir wird zugehört judge"

                            //Ansonsten geht nachher der Eingabefocus verloren
                        }
                        else
                        {
                            ErrorCode = (int) ErrorCodes.ERR_KosyComProtErr210MasterNak;
                            if (DAT.A.DevFlagRS232Messages)
                            {
                                LogError("Der Master hat " + ReceiveByte.ToString() + " gesendet!");
                            }
                            
                        }
                        break;
                    }
                    // This check must come before the loop condition runs again, because
                    // WievielEmpfangenVonMaschine overwrites ErrorCode with ERR_MasterCOMNone.
                    if (ErrorCode != (int)ErrorCodes.ERR_MasterCOMNone)
                    {
                        break;
                    }
                }
            }
            // The second phase runs only when the first ended without error and nothing arrived
            // that needed an answer. It waits for bytes still in flight and keeps looping while
            // XOffFlag is set, until an XON clears it. If BackOkFlag was already set, the result
            // is ERR_KosyComProtErrNoErrStop at once.
            if (ErrorCode == (int)ErrorCodes.ERR_MasterCOMNone)
            {
                //Innerhalb der Schleife oben wurde kein NAK empfangen.
                if (!BackOkFlag)
                {
                    // So lange warten bis die Zeichen eingegangen sind
                    while ((WievielEmpfangenVonMaschine(out ErrorCode) > 0) ||
                           (DAT.A.XOffFlag))
                    {
                        // This wait has no timeout of its own; an XOFF that no XON follows keeps
                        // it looping unless the stop check below ends it.
                        Application.DoEvents(); //Um den Thread zu übergeben!
                        if (WievielEmpfangenVonMaschine(out ErrorCode) > 0) //Bytes im Buffer der Schnittstelle
                        {
                            if (DAT.A.DevFlagRS232 || DAT.A.DevFlagComThreading)
                            {
                                ReceiveByte = ReadAndRemove(ref DAT.A.SerReceiveBuffer);
                            }
                            else
                            {
                                ReceiveByte = (byte)serKosy.ReadByte();
                            }
                            if ((DAT.A.DevFlagLogging) && (DAT.A.LogSettings.LogType == 1) && ((DAT.A.LogSettings.LogMode & (int)MISC.LogFlags.logSerial) == (int)MISC.LogFlags.logSerial))
                            {
                                MISC.LogFunctions.LogData((byte)ReceiveByte, false);
                            }
                            if (ReceiveByte > 0)
                            {
                                switch (ReceiveByte)
                                {
                                // In this phase an XOFF only sets the flag and leaves
                                // SpoolRamCount alone.
                                case (int)DataCodes.DC_MasterFlow: //XOFF

                                    DAT.A.XOffFlag = true;
                                    break;
                                case (int)DataCodes.DC_MasterUnflow: //XON

                                    DAT.A.XOffFlag = false;
                                    break;
                                case (int)DataCodes.DC_KoordID:
                                    //Zwischendurch könnte Koordinate gesendet werden!

                                    BackOkFlag = true;
                                    ReceiveKoordinatenSpool(out ErrorCode);

                                    if (ErrorCode == (int)ErrorCodes.ERR_MasterCOMNone)
                                    {
                                        WaitCode((int)DataCodes.DC_FeedHold, out ErrorCode);
                                    }
                                    break;
                                case (int)DataCodes.DC_Esc:

                                    BackOkFlag = true;
                                    HandleKosyESC(out ErrorCode);

                                    if (ErrorCode == (int)ErrorCodes.ERR_MasterCOMNone)
                                    {
                                        ErrorCode = (int)ErrorCodes.ERR_KosyComProtErrNoErrStop;
                                    }
                                    break;

                                // Same NAK rule as in the first phase: ignored while filling,
                                // otherwise four bytes are read and the result is
                                // ERR_KosyComProtErr210MasterNak.
                                case (int)DataCodes.DC_IdentNAK: //Ende der Messages
                                    if (!DAT.A.FillSpoolRam)
                                    {
                                        //Falls bei normalem Betrieb mit Hand nachgefahren wird.
                                        BackOkFlag = true;

                                        WaitByte(out Corr, out ErrorCode, NormTOut);
                                        if (ErrorCode == (int)ErrorCodes.ERR_MasterCOMNone)
                                        {
                                            WaitByte(out Corr, out ErrorCode, NormTOut);
                                            if (ErrorCode == (int)ErrorCodes.ERR_MasterCOMNone)
                                            {
                                                WaitByte(out Corr, out ErrorCode, NormTOut);
                                                if (ErrorCode == (int)ErrorCodes.ERR_MasterCOMNone)
                                                {
                                                    WaitByte(out Corr, out ErrorCode, NormTOut);
                                                    if ((ErrorCode == (int)ErrorCodes.ERR_MasterCOMNone) &&
                                                        (Corr == (int)DataCodes.DC_KoordID))
                                                    {
                                                        ReceiveKoordinatenSpool(out ErrorCode);

                                                        if (ErrorCode == (int)ErrorCodes.ERR_MasterCOMNone)
                                                        {
                                                            WaitCode((int)DataCodes.DC_FeedHold, out ErrorCode);
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                        if (ErrorCode == (int)ErrorCodes.ERR_MasterCOMNone)
                                        {
                                            ErrorCode = (int)ErrorCodes.ERR_KosyComProtErr210MasterNak;
                                            if (DAT.A.DevFlagRS232Messages)
                                            {
                                                LogError("Der Master hat NAK gesendet!");
                                            }
                                        }
                                    }
                                    break;
                                default: //Die letzten - Sonde , FMW, Resistant und NAKRead
                                    if (ReceiveByte == (int) DataCodes.DC_MasterAck)
                                    {
                                        SendByte((byte) DataCodes.DC_MasterAck);
                                        //Der SS soll auch nach hart eingetragenem NAK "Mir wird zugehört judge"

                                        //Ansonsten geht nachher der Eingabefocus verloren
                                    }
                                    else
                                    {
                                        ErrorCode = (int) ErrorCodes.ERR_KosyComProtErr210MasterNak;
                                        if (DAT.A.DevFlagRS232Messages)
                                        {
                                            LogError("Der Master hat " + ReceiveByte.ToString() + " gesendet!");
                                        }
                                    }
                                    break;
                                }
                            }
                        }
                        // Leaves the wait on any error, or after a coordinate report, ESC or
                        // handled NAK, before the next condition test would reset ErrorCode.
                        if (ErrorCode != (int)ErrorCodes.ERR_MasterCOMNone || BackOkFlag)
                        {
                            break;
                        }
                        // With a stop pending, the wait ends as soon as the active port has no
                        // bytes left to write (BytesToWrite 0 or less), so a stop need not wait
                        // for XON. With the threading flag, the port inside mySerClient is checked
                        // instead of serKosy.
                        if (DAT.A.StopFlag || DAT.A.intNothalt)
                        {
                            //Code zur Behandlung von rand-Nothalt-Fehler
                            if (DAT.A.DevFlagComThreading)
                            {
                                if (mySerClient._serialPort.BytesToWrite <= 0)
                                {
                                    break;
                                }
                            }
                            else
                            {
                                if (serKosy.BytesToWrite <= 0)
                                {
                                    break;
                                }
                            }
                        }
                    }
                    // A wait that ended through BackOkFlag is reported as
                    // ERR_KosyComProtErrNoErrStop, so the caller sees a code other than success.
                    if (ErrorCode == (int)ErrorCodes.ERR_MasterCOMNone)
                    {
                        if (BackOkFlag)
                        {
                            ErrorCode = (int)ErrorCodes.ERR_KosyComProtErrNoErrStop;
                        }
                    }
                }
                else
                {
                    ErrorCode = (int)ErrorCodes.ERR_KosyComProtErrNoErrStop;
                }
            }

            // Window messages are processed once more before returning, whatever the outcome.
            Application.DoEvents();
        }

        /// <summary>
        /// Appends the low 8 bits of Code to the current block. When the block is full, it drains
        /// input with CommonSpool, writes the header, sends the block (or DC_SlaveModeSync on a
        /// pending stop) and resets the buffer. Any other byte only triggers the lighter
        /// CommonSpoolBlock. The Spool* helpers stop at the first code other than
        /// ERR_MasterCOMNone.
        /// </summary>
        public void SpoolByte(int Code, ref int ErrorCode)
        {
            ErrorCode = (int)ErrorCodes.ERR_MasterCOMNone;
            DAT.A.SpoolByteIndex++;
            DAT.A.SpoolByteBuffer[DAT.A.SpoolByteIndex] = (byte)(Code & 0xFF);
            // Indices 1 to AMESSAGEBUFFER-1 hold data and index 0 the header, so if AMESSAGEBUFFER
            // were 64, the 63rd byte would complete a block.
            if (DAT.A.SpoolByteIndex == (DAT.A.AMESSAGEBUFFER - 1)) //62+1
            {
                CommonSpool(out ErrorCode);

                if (ErrorCode == (int)ErrorCodes.ERR_MasterCOMNone)
                {
                    // During the fill phase each sent block uses one unit of SpoolRamCount. The
                    // block that brings it to 0 gets the high bit in its header and ends the fill
                    // phase: 63 data bytes give 0xBF instead of 0x3F.
                    if (DAT.A.FillSpoolRam)
                    {
                        DAT.A.SpoolRamCount -= 1;
                        if (DAT.A.SpoolRamCount == 0)
                        {
                            //Spoolram voll

                            DAT.A.SpoolByteBuffer[0] = (byte)(0x80 | DAT.A.SpoolByteIndex);
                            // Non-special controllers using the full 65535-byte RAM get XOffFlag
                            // set locally. The CommonSpool run for the next full block then waits
                            // for the controller's XON before that block is sent.
                            if ((DAT.COMD.ControlProps & (int)ControlPropFlags.masterComStateSpecialComplete) == 0 &&
                                DAT.A.StartSpoolRamSize == 0)
                                //7340 Bytes im Ram
                            {
                                DAT.A.XOffFlag = true;
                            }
                            DAT.A.FillSpoolRam = false;
                        }
                        else
                        {
                            DAT.A.SpoolByteBuffer[0] = (byte)DAT.A.SpoolByteIndex;
                        }
                    }
                    else
                    {
                        DAT.A.SpoolByteBuffer[0] = (byte)DAT.A.SpoolByteIndex;
                    }
                    // A stop noticed when the block is full discards this block. intNothalt is
                    // folded into StopFlag, the spindle states are cleared, the result becomes
                    // ERR_KosyComProtErrNoErrStop and DC_SlaveModeSync is sent.
                    if (DAT.A.StopFlag || DAT.A.intNothalt)
                    {
                        DAT.A.intNothalt = false;
                        DAT.A.StopFlag = true;
                        DAT.A.MainSpindleState = false;
                        DAT.A.MainSpindleLastState = false;
                        ErrorCode = (int)ErrorCodes.ERR_KosyComProtErrNoErrStop;
                        //Halt=Abordnug des Spools
                        SendByte((int)DataCodes.DC_SlaveModeSync);
                    }
                    else
                    {
                        SendByteArray(DAT.A.SpoolByteBuffer, DAT.A.SpoolByteIndex);
                    }
                    // After the stop branch, HandleStepSpool(false) runs, and a success from it is
                    // still reported as ERR_KosyComProtErrNoErrStop.
                    if (DAT.A.StopFlag)
                    {
                        HandleStepSpool(false, out ErrorCode);
                        if (ErrorCode == (int)ErrorCodes.ERR_MasterCOMNone)
                        {
                            ErrorCode = (int)ErrorCodes.ERR_KosyComProtErrNoErrStop;
                        }
                    }
                }
                // The buffer is cleared and the index reset even when CommonSpool failed, so a
                // block that could not be sent is dropped.
                Array.Clear(DAT.A.SpoolByteBuffer, 0, DAT.A.AMESSAGEBUFFER);
                DAT.A.SpoolByteIndex = 0;
            }
            else
            {
                // Between full blocks, only bytes that have already arrived are handled, without
                // waiting for XON.
                CommonSpoolBlock(out ErrorCode);
            }
        }

        /// <summary>
        /// A lighter drain used after each byte that does not complete a block. It handles what has
        /// already arrived with the same dispatch as CommonSpool, but never waits for more bytes or
        /// for XON. It stops right after a coordinate report, ESC or handled NAK, and turns a
        /// successful one into ERR_KosyComProtErrNoErrStop.
        /// </summary>
        public void CommonSpoolBlock(out int ErrorCode)
        {
            int ReceiveByte = -1;
            ErrorCode = (int)ErrorCodes.ERR_MasterCOMNone;
            byte Corr;
            bool BackOkFlag = false; //true, wenn Komando mit Vorzeichen bestätigt wurde
            while (WievielEmpfangenVonMaschine(out ErrorCode) > 0)
            {
                Application.DoEvents(); //Um den Thread zu übergeben!

                ReceiveByte = -1;

                if (DAT.A.DevFlagRS232 || DAT.A.DevFlagComThreading)
                {
                    ReceiveByte = ReadAndRemove(ref DAT.A.SerReceiveBuffer);
                }
                else
                {
                    ReceiveByte = (byte)serKosy.ReadByte();
                }
                if ((DAT.A.DevFlagLogging) && (DAT.A.LogSettings.LogType == 1) && ((DAT.A.LogSettings.LogMode & (int)MISC.LogFlags.logSerial) == (int)MISC.LogFlags.logSerial))
                {
                    MISC.LogFunctions.LogData((byte)ReceiveByte, false);
                }
                if (ReceiveByte > 0)
                {
                    switch (ReceiveByte)
                    {
                    // As in CommonSpool's first phase, an XOFF also lifts a SpoolRamCount of 0 to
                    // 1 so the fill phase can still end.
                    case (int)DataCodes.DC_MasterFlow: //XOFF

                        DAT.A.XOffFlag = true;
                        if (DAT.A.SpoolRamCount == 0)
                        {
                            //Sonst weiß der SS nicht wann fertig ist
                            DAT.A.SpoolRamCount = 1;
                        }
                        break;
                    case (int)DataCodes.DC_MasterUnflow: //XON

                        DAT.A.XOffFlag = false;
                        break;
                    case (int)DataCodes.DC_KoordID:
                        //Zwischendurch könnte Koordinate gesendet werden!

                        BackOkFlag = true;
                        ReceiveKoordinatenSpool(out ErrorCode);

                        if (ErrorCode == (int)ErrorCodes.ERR_MasterCOMNone)
                        {
                            WaitCode((int)DataCodes.DC_FeedHold, out ErrorCode);
                        }
                        break;
                    case (int)DataCodes.DC_Esc:

                        BackOkFlag = true;
                        HandleKosyESC(out ErrorCode);
                        if (ErrorCode == (int)ErrorCodes.ERR_MasterCOMNone)
                        {
                            ErrorCode = (int)ErrorCodes.ERR_KosyComProtErrNoErrStop;
                        }
                        break;

                    case (int)DataCodes.DC_IdentNAK: //Ende der Messages
                        // Same NAK rule as in CommonSpool: ignored during the fill phase,
                        // otherwise four bytes are read and the result is
                        // ERR_KosyComProtErr210MasterNak.
                        if (!DAT.A.FillSpoolRam)
                        {
                            //Falls bei normalem Betrieb mit Hand nachgefahren wird.
                            BackOkFlag = true;

                            WaitByte(out Corr, out ErrorCode, NormTOut);
                            if (ErrorCode == (int)ErrorCodes.ERR_MasterCOMNone)
                            {
                                WaitByte(out Corr, out ErrorCode, NormTOut);
                                if (ErrorCode == (int)ErrorCodes.ERR_MasterCOMNone)
                                {
                                    WaitByte(out Corr, out ErrorCode, NormTOut);
                                    if (ErrorCode == (int)ErrorCodes.ERR_MasterCOMNone)
                                    {
                                        WaitByte(out Corr, out ErrorCode, NormTOut);
                                        if ((ErrorCode == (int)ErrorCodes.ERR_MasterCOMNone) &&
                                            (Corr == (int)DataCodes.DC_KoordID))
                                        {
                                            ReceiveKoordinatenSpool(out ErrorCode);

                                            if (ErrorCode == (int)ErrorCodes.ERR_MasterCOMNone)
                                            {
                                                WaitCode((int)DataCodes.DC_FeedHold, out ErrorCode);
                                            }
                                        }
                                    }
                                }
                            }
                            if (ErrorCode == (int)ErrorCodes.ERR_MasterCOMNone)
                            {
                                ErrorCode = (int)ErrorCodes.ERR_KosyComProtErr210MasterNak;
                                if (DAT.A.DevFlagRS232Messages)
                                {
                                    LogError("Der Master hat NAK gesendet!");
                                }
                            }
                        }
                        break;
                    default: //Die letzten - Sonde, FMW, Resistant und NAKRead
                        if (ReceiveByte == (int) DataCodes.DC_MasterAck)
                        {
                            //Der SS soll auch nach hart eingetragenem NAK "Mir wird zugehört judge"

                            SendByte((byte) DataCodes.DC_MasterAck);
                            //Ansonsten geht nachher der Eingabefocus verloren
                        }
                        else
                        {
                            ErrorCode = (int) ErrorCodes.ERR_KosyComProtErr210MasterNak;
                            if (DAT.A.DevFlagRS232Messages)
                            {
                                LogError("Der Master hat " + ReceiveByte.ToString() + " gesendet!");
                            }
                        }
                        break;
                    }
                }
                // Unlike the first phase of CommonSpool, this loop also stops as soon as
                // BackOkFlag is set.
                if (ErrorCode != (int)ErrorCodes.ERR_MasterCOMNone || BackOkFlag)
                {
                    break;
                }
            }
            if (ErrorCode == (int)ErrorCodes.ERR_MasterCOMNone)
            {
                if (BackOkFlag)
                {
                    ErrorCode = (int)ErrorCodes.ERR_KosyComProtErrNoErrStop;
                }
            }
            Application.DoEvents();
        }

        /// <summary>
        /// Spools the 32-bit value most significant byte first, so 0x12345678 goes out as 0x12,
        /// 0x34, 0x56, 0x78. The first byte that returns a code other than ERR_MasterCOMNone stops
        /// the rest.
        /// </summary>
        public void SpoolLong4Byte(uint Code, out int ErrorCode)
        {
            ErrorCode = 0;
            byte Corr = (byte)((Code >> 24) & 0xFF);
            SpoolByte(Corr, ref ErrorCode);

            if (ErrorCode == (int)ErrorCodes.ERR_MasterCOMNone)
            {
                Corr = (byte)((Code >> 16) & 0xFF);
                SpoolByte(Corr, ref ErrorCode);
                if (ErrorCode == (int)ErrorCodes.ERR_MasterCOMNone)
                {
                    Corr = (byte)((Code >> 8) & 0xFF);
                    SpoolByte(Corr, ref ErrorCode);
                    if (ErrorCode == (int)ErrorCodes.ERR_MasterCOMNone)
                    {
                        Corr = (byte)((Code >> 0) & 0xFF);
                        SpoolByte(Corr, ref ErrorCode);
                    }
                }
            }
        }

        /// <summary>
        /// Spools only bits 0 to 23, high byte first, and drops the higher bits. 100000 (0x0186A0)
        /// becomes 0x01, 0x86, 0xA0, and 0x1000001 becomes 0x00, 0x00, 0x01.
        /// </summary>
        public void SpoolLong(int Code, ref int ErrorCode)
        {
            int Corr = (Code >> 16) & (0xFF);
            SpoolByte(Corr, ref ErrorCode);

            if (ErrorCode == (int)ErrorCodes.ERR_MasterCOMNone)
            {
                Corr = (Code >> 8) & (0xFF);
                SpoolByte(Corr, ref ErrorCode);
                if (ErrorCode == (int)ErrorCodes.ERR_MasterCOMNone)
                {
                    Corr = Code & (0xFF);
                    SpoolByte(Corr, ref ErrorCode);
                }
            }
        }

        /// <summary>
        /// Sends two bytes, high then low. SpoolByte keeps only the low 8 bits of Code &gt;&gt; 8,
        /// so bits above 15 are lost. Negative values come out in two's complement: -2 gives 0xFF,
        /// 0xFE.
        /// </summary>
        public void SpoolLongInt(int Code, ref int ErrorCode)
        {
            SpoolByte(Code >> 8, ref ErrorCode);
            if (ErrorCode == (int)ErrorCodes.ERR_MasterCOMNone)
            {
                SpoolByte(Code & 0xFF, ref ErrorCode);
            }
        }

        /// <summary>
        /// Same byte order and truncation as SpoolLongInt: 1000 (0x03E8) is spooled as 0x03, 0xE8.
        /// </summary>
        public void SpoolInt(int Code, ref int ErrorCode)
        {
            SpoolByte(Code >> 8, ref ErrorCode);
            if (ErrorCode == (int)ErrorCodes.ERR_MasterCOMNone)
            {
                SpoolByte(Code & 0xFF, ref ErrorCode);
            }
        }

        /// <summary>
        /// Sends a run mode only when DAT.COMD.ControlProps is greater than 0 and
        /// masterComStateModeMInhibited is clear; otherwise nothing is sent and ErrorCode stays
        /// ERR_MasterCOMNone. The sequence is DC_IdentStandardMode answered by DC_MasterAck, then
        /// the mode byte, then DC_MasterOk and DC_FeedHold from the controller.
        /// </summary>
        public void SendRunMode(int Wert, out int ErrorCode)
        {
            ErrorCode = (int)ErrorCodes.ERR_MasterCOMNone;
            if ((DAT.COMD.ControlProps > 0) && ((DAT.COMD.ControlProps & (int)ControlPropFlags.masterComStateModeMInhibited) == 0))
            {
                SendBef((byte)DataCodes.DC_IdentStandardMode, (byte)DataCodes.DC_MasterAck, out ErrorCode, NormTOut);
                if (ErrorCode == (int)ErrorCodes.ERR_MasterCOMNone)
                {
                    SendByte(Wert);
                    WaitCode((int)DataCodes.DC_MasterOk, out ErrorCode);
                    if (ErrorCode == (int)ErrorCodes.ERR_MasterCOMNone)
                    {
                        WaitCode((int)DataCodes.DC_FeedHold, out ErrorCode);
                    }
                }
            }
        }

        /// <summary>
        /// Maps a relay word to the byte layout of the controller type without sending anything;
        /// SendRelais, SendRelaisWort and SendRelais7 send its result.
        /// </summary>
        public int MakeRelais(int Wert)
        {
            int Corr;
            if ((DAT.COMD.ControlProps & (int)ControlPropFlags.masterComStateModeMInhibited) == 0)
            {
                if ((DAT.COMD.ControlProps & (int)ControlPropFlags.masterComStateSpecialComplete) == 0)
                {
                    // Standard layout: bit 0 stays, bits 1 to 5 move up to bits 3 to 7, and bits 1
                    // and 2 are always set. Wert 0x03 gives 0x06 + 1 + 0x08 = 0x0F. Bits 6 and 7
                    // of Wert are ignored, and the parts never overlap, so the additions act as
                    // OR.
                    Corr = 0x06;
                    Corr += Wert & 0x1;
                    Corr += (Wert & 0x3E) << 2;
                }
                else
                {
                    // Special layout: bits 0, 3 and 6 move up by one, and the named DC_B bits are
                    // placed at 0x01, 0x04, 0x08, 0x20 and 0x40. The result is then inverted
                    // within 8 bits, so Wert 0 gives 0xFF.
                    Corr = (Wert & 0x49) << 1;
                    if ((Wert & (int)DataCodes.DC_B5) != 0)
                    {
                        Corr += 1;
                    }
                    if ((Wert & (int)DataCodes.DC_B7) != 0)
                    {
                        Corr += 0x04;
                    }
                    if ((Wert & (int)DataCodes.DC_B4) != 0)
                    {
                        Corr += 0x08;
                    }
                    if ((Wert & (int)DataCodes.DC_B2) != 0)
                    {
                        Corr += 0x20;
                    }
                    if ((Wert & (int)DataCodes.DC_B1) != 0)
                    {
                        Corr += 0x40;
                    }
                    Corr = (~Corr) & 0xFF;
                }
            }
            else
            {
                // With mode M inhibited, DC_B5 sets bit 0, bits 0 to 4 of Wert move to bits 1 to
                // 5, and 0x40 is always set. Wert 0 gives 0x40, and Wert 0x1F gives 0x7E or 0x7F.
                Corr = 0x00;
                if ((Wert & (int)DataCodes.DC_B5) != 0)
                {
                    Corr = 1;
                }
                Corr += (Wert & 0x1F) << 1;
                Corr += 0x40;
            }
            return Corr;
        }

        public int MakeDout(int Wert)
        {
            // Inverts the lowest 16 bits and clears all higher ones: 0x00FF gives 0xFF00 and -1
            // gives 0.
            int Corr = Wert;
            Corr = (~Corr) & 0xFFFF;
            return Corr;
        }

        /// <summary>
        /// Sends the stored DAT.A.RelaisWort, encoded by MakeRelais, with the DC_IdentIncoming,
        /// DC_MasterAck, DC_MasterOk, DC_FeedHold handshake; each step only runs when the previous
        /// one succeeded.
        /// </summary>
        public void SendRelais(out int ErrorCode)
        {
            ErrorCode = (int)ErrorCodes.ERR_MasterCOMNone;
            SendBef((byte)DataCodes.DC_IdentIncoming, (byte)DataCodes.DC_MasterAck, out ErrorCode, NormTOut);
            if (ErrorCode == (int)ErrorCodes.ERR_MasterCOMNone)
            {
                SendByte(MakeRelais(DAT.A.RelaisWort));
                WaitCode((int)DataCodes.DC_MasterOk, out ErrorCode);
                if (ErrorCode == (int)ErrorCodes.ERR_MasterCOMNone)
                {
                    WaitCode((int)DataCodes.DC_FeedHold, out ErrorCode);
                }
            }
        }

        /// <summary>
        /// Same handshake as SendRelais, but for the given BitMuster, which this method does not
        /// store in RelaisWort.
        /// </summary>
        public void SendRelaisWort(int BitMuster, out int ErrorCode)
        {
            SendBef((byte)DataCodes.DC_IdentIncoming, (byte)DataCodes.DC_MasterAck, out ErrorCode, NormTOut);
            if (ErrorCode == (int)ErrorCodes.ERR_MasterCOMNone)
            {
                SendByte(MakeRelais(BitMuster));
                WaitCode((int)DataCodes.DC_MasterOk, out ErrorCode);
                if (ErrorCode == (int)ErrorCodes.ERR_MasterCOMNone)
                {
                    WaitCode((int)DataCodes.DC_FeedHold, out ErrorCode);
                }
            }

            // On special controllers, Relais7Status is taken from DC_B6 of BitMuster, set giving 0
            // and clear giving -1, even when the send failed.
            if ((DAT.COMD.ControlProps & (int)ControlPropFlags.masterComStateSpecialComplete) ==
                (int)ControlPropFlags.masterComStateSpecialComplete)
            {
                if ((BitMuster & (int)DataCodes.DC_B6) == (int)DataCodes.DC_B6)
                {
                    DAT.A.Relais7Status = 0;
                }
                else
                {
                    DAT.A.Relais7Status = -1;
                }
            }
        }

        /// <summary>
        /// Sends the output word inverted by MakeDout under DC_IdentStandardOut, with the same
        /// acknowledge sequence as the relay word.
        /// </summary>
        public void SendDoutWort(int BitMuster, out int ErrorCode)
        {
            SendBef((byte)DataCodes.DC_IdentStandardOut, (byte)DataCodes.DC_MasterAck, out ErrorCode, NormTOut);
            if (ErrorCode == (int)ErrorCodes.ERR_MasterCOMNone)
            {
                SendByte(MakeDout(BitMuster));
                WaitCode((int)DataCodes.DC_MasterOk, out ErrorCode);
                if (ErrorCode == (int)ErrorCodes.ERR_MasterCOMNone)
                {
                    WaitCode((int)DataCodes.DC_FeedHold, out ErrorCode);
                }
            }
        }

        /// <summary>
        /// Only controllers with masterComStateCAxis, and with BremsenInaktiv false, receive the
        /// mask and the bit pattern as two bytes; otherwise the call does nothing and returns
        /// ERR_MasterCOMNone.
        /// </summary>
        public void SendDoutWortAchsen(int Maske, int BitMuster, out int ErrorCode)
        {
            ErrorCode = (int)ErrorCodes.ERR_MasterCOMNone;
            if ((DAT.COMD.ControlProps & (int)ControlPropFlags.masterComStateCAxis) ==
                (int)ControlPropFlags.masterComStateCAxis)
            {
                if (!DAT.A.BremsenInaktiv)
                {
                    SendBef((byte)DataCodes.DC_IdentSpecialOut, (byte)DataCodes.DC_MasterAck, out ErrorCode, NormTOut);
                    if (ErrorCode == (int)ErrorCodes.ERR_MasterCOMNone)
                    {
                        SendByte(Maske);
                        if (ErrorCode == (int)ErrorCodes.ERR_MasterCOMNone)
                        {
                            SendByte(BitMuster);
                            WaitCode((int)DataCodes.DC_MasterOk, out ErrorCode);
                            if (ErrorCode == (int)ErrorCodes.ERR_MasterCOMNone)
                            {
                                WaitCode((int)DataCodes.DC_FeedHold, out ErrorCode);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Switches the brake relay, whose place depends on the controller. It is relay 7 through
        /// SendRelais7 when masterComStateSpecialOut is set, relay 5 (DC_B4 of RelaisWort) on other
        /// non-special controllers, and relay 7 (DC_B6) on special ones. Wert 0 sets the bit and
        /// raises CODE_REL_OFF; any other value clears it and raises CODE_REL_ON; then the whole
        /// word is sent.
        /// </summary>
        public void SendBremsRelais(int Wert, ref int ErrorCode)
        {
            ErrorCode = (int)ErrorCodes.ERR_MasterCOMNone;
            if ((DAT.COMD.ControlProps & (int)ControlPropFlags.masterComStateSpecialComplete) == 0)
            {
                if ((DAT.COMD.ControlProps & (int)ControlPropFlags.masterComStateSpecialOut) == 
                    (int)ControlPropFlags.masterComStateSpecialOut)
                {
                    SendRelais7(Wert, ref ErrorCode);
                }
                else
                {
                    if (Wert == 0)
                    {
                        DAT.A.RelaisWort = (DAT.A.RelaisWort | (int)DataCodes.DC_B4); //key5=0
                        OnOutCOM_RelaisAnAus((int)OutComType.CODE_REL_RELAIS5, (int)OutComType.CODE_REL_OFF); //key5=0
                    }
                    else
                    {
                        // The & 0xFF keeps RelaisWort within 8 bits after the complement has set
                        // all higher bits.
                        DAT.A.RelaisWort = (DAT.A.RelaisWort & ~((int)DataCodes.DC_B4) & 0xFF); //key5=1
                        OnOutCOM_RelaisAnAus((int)OutComType.CODE_REL_RELAIS5, (int)OutComType.CODE_REL_ON); //key5=1
                    }
                    SendRelaisWort(DAT.A.RelaisWort, out ErrorCode);
                }
            }
            else
            {
                if (Wert == 0)
                {
                    DAT.A.RelaisWort = (DAT.A.RelaisWort | (int)DataCodes.DC_B6); //key7=1
                    OnOutCOM_RelaisAnAus((int)OutComType.CODE_REL_RELAIS7, (int)OutComType.CODE_REL_OFF); //key7=1
                    // Relais7Status is set before sending, so it reflects the request even when
                    // SendRelaisWort fails; SendRelaisWort then sets the same value again from
                    // DC_B6.
                    DAT.A.Relais7Status = 0;
                    SendRelaisWort(DAT.A.RelaisWort, out ErrorCode);
                }
                else
                {
                    DAT.A.RelaisWort = (DAT.A.RelaisWort & ~((int)DataCodes.DC_B6) & 0xFF); //key7=0
                    OnOutCOM_RelaisAnAus((int)OutComType.CODE_REL_RELAIS7, (int)OutComType.CODE_REL_ON); //key7=0
                    DAT.A.Relais7Status = -1;
                    SendRelaisWort(DAT.A.RelaisWort, out ErrorCode);
                }
            }
        }

        /// <summary>
        /// Sets relay 7. With masterComStateSpecialOut the raw Wert is sent under DC_SendExtRelais.
        /// On special controllers it is bit DC_B6 of RelaisWort, sent through MakeRelais under
        /// DC_IdentIncoming. A non-special controller without SpecialOut gets nothing, and
        /// Relais7Status stays unchanged. Unlike SendBremsRelais, no relay event is raised.
        /// </summary>
        public void SendRelais7(int Wert, ref int ErrorCode)
        {
            ErrorCode = (int)ErrorCodes.ERR_MasterCOMNone;
            if ((DAT.COMD.ControlProps & (int)ControlPropFlags.masterComStateSpecialComplete) == 0)
            {
                if ((DAT.COMD.ControlProps & (int)ControlPropFlags.masterComStateSpecialOut) == 
                    (int)ControlPropFlags.masterComStateSpecialOut)
                {
                    if (Wert == 0)
                    {
                        // Relais7Status becomes 0 for Wert 0 and -1 for any other value, before
                        // the handshake starts.
                        DAT.A.Relais7Status = 0;
                    }
                    else
                    {
                        DAT.A.Relais7Status = -1;
                    }

                    SendBef((byte)DataCodes.DC_SendExtRelais, (byte)DataCodes.DC_MasterAck, out ErrorCode, NormTOut);
                    if (ErrorCode == (int)ErrorCodes.ERR_MasterCOMNone)
                    {
                        SendByte(Wert);
                        WaitCode((int)DataCodes.DC_MasterOk, out ErrorCode);
                        if (ErrorCode == (int)ErrorCodes.ERR_MasterCOMNone)
                        {
                            WaitCode((int)DataCodes.DC_FeedHold, out ErrorCode);
                        }
                    }
                }
            }
            else
            {
                if (Wert == 0)
                {
                    DAT.A.RelaisWort = (DAT.A.RelaisWort | (int)DataCodes.DC_B6);
                    DAT.A.Relais7Status = 0;
                }
                else
                {
                    DAT.A.RelaisWort = (DAT.A.RelaisWort & (~(int)DataCodes.DC_B6) & 0xFF);
                    DAT.A.Relais7Status = -1;
                }
                SendBef((byte)DataCodes.DC_IdentIncoming, (byte)DataCodes.DC_MasterAck, out ErrorCode, NormTOut);
                if (ErrorCode == (int)ErrorCodes.ERR_MasterCOMNone)
                {
                    SendByte(MakeRelais(DAT.A.RelaisWort));
                    WaitCode((int)DataCodes.DC_MasterOk, out ErrorCode);
                    if (ErrorCode == (int)ErrorCodes.ERR_MasterCOMNone)
                    {
                        WaitCode((int)DataCodes.DC_FeedHold, out ErrorCode);
                    }
                }
            }
        }

        /// <summary>
        /// A positive SetzeOpTime overrides both initial times on every controller type. Only
        /// special controllers are then sent InitMovingTime under DC_IdentSetTimer through
        /// SendDoubleInt, followed by DC_MasterOk and DC_FeedHold. InitMachiningTime is updated but
        /// never sent here.
        /// </summary>
        public void SendOpTime(out int ErrorCode)
        {
            ErrorCode = (int)ErrorCodes.ERR_MasterCOMNone;
            if (DAT.A.SetzeOpTime > 0)
            {
                DAT.A.InitMachiningTime = DAT.A.SetzeOpTime;
                DAT.A.InitMovingTime = DAT.A.SetzeOpTime;
            }

            if ((DAT.COMD.ControlProps & (int)ControlPropFlags.masterComStateSpecialComplete) ==
                (int)ControlPropFlags.masterComStateSpecialComplete)
            {
                SendBef((byte)DataCodes.DC_IdentSetTimer, (byte)DataCodes.DC_MasterAck, out ErrorCode, NormTOut);
                if (ErrorCode == (int)ErrorCodes.ERR_MasterCOMNone)
                {
                    SendDoubleInt((int)DAT.A.InitMovingTime, out ErrorCode);
                    if (ErrorCode == (int)ErrorCodes.ERR_MasterCOMNone)
                    {
                        WaitCode((int)DataCodes.DC_MasterOk, out ErrorCode);
                        if (ErrorCode == (int)ErrorCodes.ERR_MasterCOMNone)
                        {
                            WaitCode((int)DataCodes.DC_FeedHold, out ErrorCode);
                        }
                    }
                }
            } //Ansonsten wurde vom CNC das Starten des Zeitzählers übernommen
        }

        /// <summary>
        /// Sendet ein neuen Wert der Zeit an die Maschine.
        /// </summary>
        /// <param name="sekunden">neuer Zeitwert</param>
        /// <param name="ErrorCode">OUT Parameter</param>
        public void SendOpTime(int sekunden, out int ErrorCode)
        {
            // Negative seconds and non-special controllers send nothing and return
            // ERR_MasterCOMNone. DAT.A.MovingTime is only updated after the controller has
            // answered with both DC_MasterOk and DC_FeedHold.
            ErrorCode = (int)ErrorCodes.ERR_MasterCOMNone;
            if ((sekunden >= 0) && ((DAT.COMD.ControlProps & (int)ControlPropFlags.masterComStateSpecialComplete) ==
                (int)ControlPropFlags.masterComStateSpecialComplete))
            {
                SendBef((byte)DataCodes.DC_IdentSetTimer, (byte)DataCodes.DC_MasterAck, out ErrorCode, NormTOut);
                if (ErrorCode == (int)ErrorCodes.ERR_MasterCOMNone)
                {
                    SendDoubleInt(sekunden, out ErrorCode);
                    if (ErrorCode == (int)ErrorCodes.ERR_MasterCOMNone)
                    {
                        WaitCode((int)DataCodes.DC_MasterOk, out ErrorCode);
                        if (ErrorCode == (int)ErrorCodes.ERR_MasterCOMNone)
                        {
                            WaitCode((int)DataCodes.DC_FeedHold, out ErrorCode);
                            if (ErrorCode == (int)ErrorCodes.ERR_MasterCOMNone)
                            {
                                DAT.A.MovingTime = (uint)sekunden;
                            }
                        }
                    }
                }
            } //Ansonsten wurde vom CNC das Starten des Zeitzählers übernommen
        }
    } // End Class
} // end NameSpaceOutMaschine
