/*
 * Builds sine-shaped ramp tables for the C and U axes and sends them to the controller. It also
 * sends a direction-inversion mask and interprets the controller's reply bytes while steps are
 * running. Each setup method fills arrays in the shared A object and sends a command through
 * SendBef. It then streams its data with SendInt, SendLongInt and SendByte, and waits for ACK and
 * then ENQ. The HandleStep family polls bytes either from A.SerReceiveBuffer or directly from
 * serKosy, and pumps the Windows message loop between polls. It dispatches on each byte: ESC
 * status reports, coordinate replies, echoes of 22, or error 118, with emergency-stop state shared
 * through A.intNothalt and A.StopFlag and reported through the OnOutCOM_* events.
 */
using DAT;
using LOG_UTIL;
using MISC;
using OUTM;
using Sprache_nccad;
using System;
using System.IO.Ports;
using System.Windows.Forms;

namespace OUTM
{
    public partial class OutCOM
    {
        #region Rampenkurve berechnen

        /// <summary>
        /// Computes the C-axis ramp from the drive code and sends it with command 219. It returns
        /// with ErrorCode 0 and sends nothing when A.IsDrehBank is set or CodeCAchse_ServoCAchse is
        /// 2. The frequency, timer and step arrays it leaves in A keep the trimmed table after the
        /// call.
        /// </summary>
        public void SetRampeCAchse(out int ErrorCode)
        {
            int i;
            int RampeStepsNoHalt, TimerHelp, AnzahlWerte;
            int kosyRampe = 0;
            int kosyStepsEndwert = 0;

            ErrorCode = 0;
            if (A.IsDrehBank) return;
            // AnzahlWerte is the index of the last kept table entry. Starting at -1 means it stays
            // -1 when no entry passes the timer test below.
            AnzahlWerte = -1;
            if (A.CodeCAchse_ServoCAchse == 1)  // Schrittmotor
            {
                // Stepper drive: the time factor comes from MaxAnzahlBefehle, the end frequency is
                // fixed at 240000 and the emergency ramp code is 0.
                A.ZeitCAchse = MaxAnzahlBefehle;
                kosyRampe = 0;
                kosyStepsEndwert = 240000;
            }
            else if (A.CodeCAchse_ServoCAchse == 0)
            {
                int testRampe = A.ServoRampe;
                // A servo ramp setting n from 0 to 7 gives 256 >> n, so 3 gives 32; any other
                // value gives 1. ZeitCAchse later scales the step count of every table entry.
                switch (testRampe)
                {
                    case 0:
                        A.ZeitCAchse = 256;
                        break;
                    case 1:
                        A.ZeitCAchse = 128;
                        break;
                    case 2:
                        A.ZeitCAchse = 64;
                        break;
                    case 3:
                        A.ZeitCAchse = 32;
                        break;
                    case 4:
                        A.ZeitCAchse = 16;
                        break;
                    case 5:
                        A.ZeitCAchse = 8;
                        break;
                    case 6:
                        A.ZeitCAchse = 4;
                        break;
                    case 7:
                        A.ZeitCAchse = 2;
                        break;
                    default:
                        A.ZeitCAchse = 1;
                        break;
                }
                int testRampeNothalt = A.ServoRampeNothalt;
                // The emergency ramp code passes 0 to 7 through unchanged, and anything else,
                // negatives included, becomes 8, so the byte sent at the end stays in 0..8.
                switch (testRampeNothalt)
                {
                    case 0:
                        kosyRampe = 0;
                        break;
                    case 1:
                        kosyRampe = 1;
                        break;
                    case 2:
                        kosyRampe = 2;
                        break;
                    case 3:
                        kosyRampe = 3;
                        break;
                    case 4:
                        kosyRampe = 4;
                        break;
                    case 5:
                        kosyRampe = 5;
                        break;
                    case 6:
                        kosyRampe = 6;
                        break;
                    case 7:
                        kosyRampe = 7;
                        break;
                    default:
                        kosyRampe = 8;
                        break;
                }

                // The end frequency is steps per motor revolution times VGDrehenMaxServoC divided
                // by 60, in integer arithmetic. Multiplying first keeps precision, for example
                // 10000 · 3000 / 60 = 500000, but the product must fit in an int.
                kosyStepsEndwert = A.SchritteProUmdrehungCAchsenMotor * A.VGDrehenMaxServoC / 60;

            }
            else if (A.CodeCAchse_ServoCAchse == 2)
            {
                return;
            }


            // The tables are allocated at the full 1024 entries and trimmed after the loop to the
            // entries actually kept.
            A.FrequenzWerteCAchse = new int[1024];
            A.TimerWerteCAchse = new int[1024];
            A.AnzahlSchritteCAchse = new int[1024];
            A.AnzahlWerteInTabelleCAchse = 1024;

            // i runs from 1 to 1024, so the sine argument rises from (π/2)/1023 to
            // (π/2)·1024/1023, just past π/2. The first entry is therefore never at zero, and the
            // last lies within a hair of kosyStepsEndwert.
            for (i = 1; i <= A.AnzahlWerteInTabelleCAchse; i++)
            {
                // Example: with 240000 and i = 1 the sine is about 0.001535, which gives 368 after
                // truncation to int.
                RampeStepsNoHalt = (int)(kosyStepsEndwert * Math.Sin((double)(Math.PI / 2 * i) / (A.AnzahlWerteInTabelleCAchse - 1)));
                // This is the timer value for the frequency. For 368 it is 47923200 / 736 = 65112.
                // A frequency of 0 would divide by zero here.
                TimerHelp = 47923200 / (2 * RampeStepsNoHalt);
                // Only entries whose timer value fits in 16 bits are kept, which needs a frequency
                // of at least 366. 2·366 gives 65469 and is kept, while 365 gives 65648 and is
                // dropped, so any dropped entries are the slow ones at the start of the curve.
                if (TimerHelp <= 65535)
                {
                    AnzahlWerte++;
                    // The stored frequency is rounded down to a multiple of 10, so 368 becomes
                    // 360. The step count below uses this rounded value, while the timer value
                    // uses the unrounded one.
                    A.FrequenzWerteCAchse[AnzahlWerte] = RampeStepsNoHalt / 10 * 10;
                    A.TimerWerteCAchse[AnzahlWerte] = TimerHelp;
                    // The step count scales the rounded frequency by ZeitCAchse over NormTOut. It
                    // is then clamped to 1..65535, so every entry moves at least one step and fits
                    // 16 bits.
                    A.AnzahlSchritteCAchse[AnzahlWerte] = A.FrequenzWerteCAchse[AnzahlWerte] * A.ZeitCAchse / NormTOut;

                    if (A.AnzahlSchritteCAchse[AnzahlWerte] > 65535)
                    {
                        A.AnzahlSchritteCAchse[AnzahlWerte] = 65535;
                    }
                    else if (A.AnzahlSchritteCAchse[AnzahlWerte] == 0)
                    {
                        A.AnzahlSchritteCAchse[AnzahlWerte] = 1;
                    }
                }
            }

            // From here on this field holds the last index, not the number of entries: 1024 kept
            // entries leave 1023. The send loops below use <= so that index is included.
            A.AnzahlWerteInTabelleCAchse = AnzahlWerte;

            // Trimming to AnzahlWerte + 1 makes each array's length equal to the number of values
            // sent. With no kept entries the arrays become empty.
            Array.Resize(ref A.FrequenzWerteCAchse, AnzahlWerte + 1);
            Array.Resize(ref A.TimerWerteCAchse, AnzahlWerte + 1);
            Array.Resize(ref A.AnzahlSchritteCAchse, AnzahlWerte + 1);

            // Wire order after command 219: the last index, every timer value, every step count,
            // the emergency ramp byte, then ACK and ENQ from the controller. FrequenzWerteCAchse
            // is kept in A but not transmitted.
            SendBef(219, SYN, out ErrorCode, NormTOut);

            if (ErrorCode == 0)
            {
                SendInt(A.AnzahlWerteInTabelleCAchse, ref ErrorCode);
                for (i = 0; i <= A.AnzahlWerteInTabelleCAchse; i++)
                {
                    SendLongInt(A.TimerWerteCAchse[i], ref ErrorCode);
                }
                for (i = 0; i <= A.AnzahlWerteInTabelleCAchse; i++)
                {
                    SendLongInt(A.AnzahlSchritteCAchse[i], ref ErrorCode);
                }
                SendByte((byte)kosyRampe);

                // ErrorCode on return comes from the ACK wait, or from the ENQ wait once ACK has
                // arrived.
                WaitCode(ACK, out ErrorCode);
                if (ErrorCode == 0)
                {
                    WaitCode(ENQ, out ErrorCode);
                }
            }
        }

        /// <summary>
        /// Builds and sends the U-axis ramp the same way as the C-axis ramp, using command 217.
        /// There is no early return for a lathe flag or a drive code, so a table is always built
        /// and sent.
        /// </summary>
        public void SetRampeUAchse(out int ErrorCode)
        {
            int i;
            int RampeStepsNoHalt;
            int TimerHelp;
            int kosyStepsEndwert = 0;
            int AnzahlWerte;
            int kosyRampe = 0;

            ErrorCode = 0;

            AnzahlWerte = -1;

            // Stepper drive: the ramp time comes from URampe with the same 256 >> n mapping, the
            // emergency ramp code is fixed at 1, and bit 14 of COMD.ControlProps chooses the end
            // frequency.
            if (A.UAxisAntriebsmotor == 1)           // Schrittmotor
            {
                int testRampe = A.URampe;
                switch (testRampe)
                {
                    case 0:
                        A.ZeitUAchse = 256;
                        break;
                    case 1:
                        A.ZeitUAchse = 128;
                        break;
                    case 2:
                        A.ZeitUAchse = 64;
                        break;
                    case 3:
                        A.ZeitUAchse = 32;
                        break;
                    case 4:
                        A.ZeitUAchse = 16;
                        break;
                    case 5:
                        A.ZeitUAchse = 8;
                        break;
                    case 6:
                        A.ZeitUAchse = 4;
                        break;
                    case 7:
                        A.ZeitUAchse = 2;
                        break;
                    default:
                        A.ZeitUAchse = 1;
                        break;
                }
                kosyRampe = 1;
                // With 80000 the first two entries fall below 366 (i = 2 gives about 245) and are
                // dropped. The table then keeps i = 3..1024, which is 1022 entries, and sends
                // 1021; with 240000 all 1024 entries are kept.
                if ((DAT.COMD.ControlProps & (1 << 14)) == (1 << 14)) kosyStepsEndwert = 240000;
                else kosyStepsEndwert = 80000;
            }
            else                                  // Rundachs- Servomotor     
            {
                int testRampe = A.URampe;
                // For the servo drive, setting 0 maps to 255 rather than 256. Values outside 0..8
                // match no case, so ZeitUAchse keeps whatever value it held before this call.
                switch (testRampe)
                {
                    case 0:
                        A.ZeitUAchse = 255;       // Mit 256 passt nämlich die Stepsberechnung im KOSY noch nicht !!!!!!!!!!!
                        break;
                    case 1:
                        A.ZeitUAchse = 128; ;
                        break;
                    case 2:
                        A.ZeitUAchse = 64;
                        break;
                    case 3:
                        A.ZeitUAchse = 32;
                        break;
                    case 4:
                        A.ZeitUAchse = 16;
                        break;
                    case 5:
                        A.ZeitUAchse = 8;
                        break;
                    case 6:
                        A.ZeitUAchse = 4;
                        break;
                    case 7:
                        A.ZeitUAchse = 2;
                        break;
                    case 8:
                        A.ZeitUAchse = 1;
                        break;
                }

                // This is the same 0..7 pass-through with a fallback to 8 as on the C axis, read
                // from the U-axis setting.
                int testRampeNothalt = A.ServoRampeNothaltUAxis;
                switch (testRampeNothalt)
                {
                    case 0:
                        kosyRampe = 0;
                        break;
                    case 1:
                        kosyRampe = 1;
                        break;
                    case 2:
                        kosyRampe = 2;
                        break;
                    case 3:
                        kosyRampe = 3;
                        break;
                    case 4:
                        kosyRampe = 4;
                        break;
                    case 5:
                        kosyRampe = 5;
                        break;
                    case 6:
                        kosyRampe = 6;
                        break;
                    case 7:
                        kosyRampe = 7;
                        break;
                    default:
                        kosyRampe = 8;
                        break;
                }

                // The end frequency uses the same formula as the C axis, with the U-axis motor
                // values.
                kosyStepsEndwert = A.SchritteProUmdrehungUAchsenMotor * A.VGDrehenMaxServoU / 60;
            }


            A.FrequenzWerteUAchse = new int[1024];
            A.TimerWerteUAchse = new int[1024];
            A.AnzahlSchritteUAchse = new int[1024];

            A.AnzahlWerteInTabelleUAchse = 1024;

            // The sine table and filtering are the same as in SetRampeCAchse; the worked numbers
            // there apply here too.
            for (i = 1; i <= A.AnzahlWerteInTabelleUAchse; i++)
            {
                RampeStepsNoHalt = (int)(kosyStepsEndwert * Math.Sin((double)(Math.PI / 2 * i) / (A.AnzahlWerteInTabelleUAchse - 1)));
                TimerHelp = 47923200 / (2 * RampeStepsNoHalt);
                if (TimerHelp <= 65535)
                {
                    AnzahlWerte++;
                    A.FrequenzWerteUAchse[AnzahlWerte] = RampeStepsNoHalt / 10 * 10;
                    A.TimerWerteUAchse[AnzahlWerte] = TimerHelp;
                    A.AnzahlSchritteUAchse[AnzahlWerte] = A.FrequenzWerteUAchse[AnzahlWerte] * A.ZeitUAchse / NormTOut;

                    if (A.AnzahlSchritteUAchse[AnzahlWerte] > 65535)
                    {
                        A.AnzahlSchritteUAchse[AnzahlWerte] = 65535;
                    }
                    else if (A.AnzahlSchritteUAchse[AnzahlWerte] == 0)
                    {
                        A.AnzahlSchritteUAchse[AnzahlWerte] = 1;
                    }

                }
            }
            // As on the C axis, this holds the last kept index rather than the count.
            A.AnzahlWerteInTabelleUAchse = AnzahlWerte;

            Array.Resize(ref A.FrequenzWerteUAchse, AnzahlWerte + 1);
            Array.Resize(ref A.TimerWerteUAchse, AnzahlWerte + 1);
            Array.Resize(ref A.AnzahlSchritteUAchse, AnzahlWerte + 1);

            // After command 217 the wire order is the same as for command 219, including the
            // trailing emergency ramp byte and the ACK/ENQ handshake.
            SendBef(217, SYN, out ErrorCode, NormTOut);

            if (ErrorCode == 0)
            {
                SendInt(A.AnzahlWerteInTabelleUAchse, ref ErrorCode);
                for (i = 0; i <= A.AnzahlWerteInTabelleUAchse; i++)
                {
                    SendLongInt(A.TimerWerteUAchse[i], ref ErrorCode);
                }
                for (i = 0; i <= A.AnzahlWerteInTabelleUAchse; i++)
                {
                    SendLongInt(A.AnzahlSchritteUAchse[i], ref ErrorCode);
                }
                SendByte((byte)kosyRampe);

                WaitCode(ACK, out ErrorCode);
                if (ErrorCode == 0)
                {
                    WaitCode(ENQ, out ErrorCode);
                }
            }
        }
        #endregion

        #region SetDirection

        /// <summary>
        /// Sends a direction-inversion mask with command 103. Bit 0 inverts the C axis and bit 1
        /// the U axis, each only when that axis has a servo drive and its CheckRichtung flag is 1;
        /// a stepper axis never sets its bit. Example: both servos with both flags set send 3.
        /// </summary>
        public void SetDirection(out int ErrorCode)
        {
            ErrorCode = 0;
            int invDirr = 0;

            if ((A.CodeCAchse_ServoCAchse == 0) && (A.CheckRichtungHPC == 1)) invDirr |= 1;
            if ((A.UAxisAntriebsmotor == 0) && (A.CheckRichtungHPU == 1)) invDirr |= 2;

            SendBef(103, SYN, out ErrorCode, NormTOut);
            if (ErrorCode == 0)
            {
                // SendByte takes no error code, so the check that follows sees the value SendBef
                // left.
                SendByte((byte)invDirr);
                if (ErrorCode == 0)
                {
                    WaitCode(ACK, out ErrorCode);
                    if (ErrorCode == 0)
                    {
                        WaitCode(ENQ, out ErrorCode);
                    }
                }
            }
        }


        #endregion

        #region CheckSlaveMajorVersion
        /// <summary>
        /// A slave version of 0 is accepted unconditionally. Otherwise only the low byte is
        /// compared with A.VerMajorMaster, so 0x0203 matches a master major version of 3 and the
        /// high byte is ignored.
        /// </summary>
        public bool CheckSlaveMajorVersion(int SlaveVersion)
        {
            if (SlaveVersion == 0) return true;
            if ((SlaveVersion & 0x00FF) == A.VerMajorMaster) return true;
            else return false;

        }
        #endregion CheckSlaveMajorVersion

        #region HandleStepError

        /// <summary>
        /// Sends Befehl and interprets the controller's reply byte. The result is 0 for a quiet
        /// reply, 7..14 from a status byte, 140 plus n for extended emergency-stop byte n,
        /// HandleCancel's value for 24, or 118 for anything unexpected. Every path, errors
        /// included, leaves through the label at the end, which clears RealLowSpeed and raises
        /// ValueChanged(8).
        /// </summary>
        public void HandleStepError(byte Befehl, ref int ErrorCode)
        {
            byte DataTmp, NothaltByte;

            ErrorCode = 0;
            NothaltByte = 0;

            // Command 27 sets both servo-off flags to -1 before the byte is sent.
            if (Befehl == 27)
            {
                A.ServoIstAus = -1;
                A.ServoAusUAchse = -1;
            }

            SendByte(Befehl);

            // The reply is read with WaitByteOhneTimeOut, whereas HandleStepErrorTimeOut uses
            // WaitByte with NormTOut.
            WaitByteOhneTimeOut(out DataTmp, out ErrorCode);
            if (ErrorCode != 0)
            {
                goto HandleStepErrorEnd;
            }

            switch (DataTmp)
            {
                // Replies 21 and 5 end the handling with the ErrorCode the read left, which is 0.
                case 21:
                case 5:
                    goto HandleStepErrorEnd;

                // Reply 32 is followed by coordinates and then ENQ from the controller.
                case 32:
                    ReceiveKoordinaten(out ErrorCode);
                    if (ErrorCode != 0)
                    {
                        goto HandleStepErrorEnd;
                    }
                    WaitCode(ENQ, out ErrorCode);
                    break;

                // ESC status report. With ControlProps bit 13 set the controller sends an
                // error-bytes block, read by ReceiveErrorBytes, instead of the layout below.
                case 27:
                    if ((COMD.ControlProps & (1 << 13)) == (1 << 13))
                    {
                        ReceiveErrorBytes(out ErrorCode);
                        goto HandleStepErrorEnd;
                    }
                    // The layout is a status byte, plus an emergency-stop byte when ControlProps
                    // bit 3 is set, then SCANCODE_COORDINATES and the coordinates. All of it must
                    // be read before the status is interpreted.
                    WaitByte(out DataTmp, out ErrorCode, NormTOut);
                    if (((COMD.ControlProps & (1 << 3)) == (1 << 3)) && (ErrorCode == 0))
                    {
                        WaitByte(out NothaltByte, out ErrorCode, NormTOut);
                    }
                    if (ErrorCode != 0)
                    {
                        goto HandleStepErrorEnd;
                    }
                    WaitCode((byte)SCANCODES.SCANCODE_COORDINATES, out ErrorCode);
                    if (ErrorCode != 0)
                    {
                        goto HandleStepErrorEnd;
                    }
                    ReceiveKoordinaten(out ErrorCode);
                    if (ErrorCode != 0)
                    {
                        goto HandleStepErrorEnd;
                    }
                    // (0 << 3) is 0, so this tests that bit 3 is clear. In this short format,
                    // status bit 3 set means an ordinary error: status 0x0C has low bits 4, 4 ^ 7
                    // = 3, plus 7 gives 10. Status bit 3 clear means an emergency stop.
                    if ((COMD.ControlProps & (1 << 3)) == (0 << 3))
                    {
                        if ((DataTmp & (1 << 3)) == (1 << 3))
                        {
                            WaitCode(ENQ, out ErrorCode);
                            if (ErrorCode != 0)
                            {
                                goto HandleStepErrorEnd;
                            }
                            ErrorCode = ((DataTmp ^ 7) & 7) + 7;
                        }
                        else
                        {
                            // HandleNothalt's result is discarded: the NothaltError event is
                            // raised and ErrorCode is forced to 0.
                            HandleNothalt(out ErrorCode);
                            OnOutCOM_NothaltError();
                            ErrorCode = 0;
                        }
                    }
                    else
                    {
                        // Status 15 has to be tested first because it also has bit 3 set. The
                        // generic formula would turn it into (8 & 7) + 7 = 7 instead of 140 plus
                        // the emergency-stop byte, for example 142 for byte 2.
                        if (DataTmp == 15)
                        {
                            WaitCode(ENQ, out ErrorCode);
                            if (ErrorCode != 0)
                            {
                                goto HandleStepErrorEnd;
                            }
                            ErrorCode = 140 + NothaltByte;
                            goto HandleStepErrorEnd;
                        }
                        if ((DataTmp & (1 << 3)) == (1 << 3))
                        {
                            WaitCode(ENQ, out ErrorCode);
                            if (ErrorCode != 0)
                            {
                                goto HandleStepErrorEnd;
                            }
                            ErrorCode = ((DataTmp ^ 7) & 7) + 7;
                            goto HandleStepErrorEnd;
                        }
                        // This is an emergency stop without an error code. Within this method,
                        // only this extended-format branch clears StopFlag after raising the
                        // event.
                        HandleNothalt(out ErrorCode);
                        OnOutCOM_NothaltError();
                        ErrorCode = 0;
                        A.StopFlag = false;
                    }
                    break;
                case 24:              // Befehl canceld
                    // HandleCancel's out value replaces the 118 assigned just above.
                    ErrorCode = 118;

                    HandleCancel(out ErrorCode);
                    if (A.DevFlagRS232Messages)
                    {
                        MessageBox.Show("Fehler in HandleStepError(Byte Befehl, ref int ErrorCode)!");
                    }
                    break;
                default:
                    // Any other reply yields 118. The message box appears only with
                    // DevFlagRS232Messages set.
                    ErrorCode = 118;
                    if (A.DevFlagRS232Messages)
                    {
                        MessageBox.Show("Fehler in HandleStepError(Byte Befehl, ref int ErrorCode)!");
                    }
                    break;
            }
        HandleStepErrorEnd:
            A.RealLowSpeed = 0;
            OnOutCOM_ValueChanged(8);
        }
        #endregion HandleStepError

        #region HandleStepErrorTimeOut

        /// <summary>
        /// Follows the same protocol as HandleStepError, with four differences. The reply is read
        /// with the NormTOut timeout, command 27 resets no servo flags, reply 21 falls through to
        /// the default and yields 118, and StopFlag is left unchanged after an extended-format
        /// emergency stop.
        /// </summary>
        public void HandleStepErrorTimeOut(byte Befehl, out int ErrorCode)
        {
            byte DataTmp, NothaltByte;

            ErrorCode = 0;
            NothaltByte = 0;

            SendByte(Befehl);

            WaitByte(out DataTmp, out ErrorCode, NormTOut);
            if (ErrorCode != 0)
            {
                goto HandleStepErrorEnd;
            }

            switch (DataTmp)
            {
                // Only 5 ends quietly here; 21 is treated as an unexpected reply.
                case 5:
                    goto HandleStepErrorEnd;

                case 32:
                    ReceiveKoordinaten(out ErrorCode);
                    if (ErrorCode != 0)
                    {
                        goto HandleStepErrorEnd;
                    }
                    WaitCode(ENQ, out ErrorCode);
                    break;

                // The ESC layout and status decoding are the same as in HandleStepError.
                case 27:
                    if ((COMD.ControlProps & (1 << 13)) == (1 << 13))
                    {
                        ReceiveErrorBytes(out ErrorCode);
                        goto HandleStepErrorEnd;
                    }
                    WaitByte(out DataTmp, out ErrorCode, NormTOut);
                    if (((COMD.ControlProps & (1 << 3)) == (1 << 3)) && (ErrorCode == 0))
                    {
                        WaitByte(out NothaltByte, out ErrorCode, NormTOut);
                    }
                    if (ErrorCode != 0)
                    {
                        goto HandleStepErrorEnd;
                    }
                    WaitCode((byte)SCANCODES.SCANCODE_COORDINATES, out ErrorCode);
                    if (ErrorCode != 0)
                    {
                        goto HandleStepErrorEnd;
                    }
                    ReceiveKoordinaten(out ErrorCode);
                    if (ErrorCode != 0)
                    {
                        goto HandleStepErrorEnd;
                    }
                    if ((COMD.ControlProps & (1 << 3)) == (0 << 3))
                    {
                        if ((DataTmp & (1 << 3)) == (1 << 3))
                        {
                            WaitCode(ENQ, out ErrorCode);
                            if (ErrorCode != 0)
                            {
                                goto HandleStepErrorEnd;
                            }
                            ErrorCode = ((DataTmp ^ 7) & 7) + 7;
                        }
                        else
                        {
                            HandleNothalt(out ErrorCode);
                            OnOutCOM_NothaltError();
                            ErrorCode = 0;
                        }
                    }
                    else
                    {
                        // Status 15 is tested before the bit-3 rule, for the same reason as in
                        // HandleStepError.
                        if (DataTmp == 15)
                        {
                            WaitCode(ENQ, out ErrorCode);
                            if (ErrorCode != 0)
                            {
                                goto HandleStepErrorEnd;
                            }
                            ErrorCode = 140 + NothaltByte;
                            goto HandleStepErrorEnd;
                        }
                        if ((DataTmp & (1 << 3)) == (1 << 3))
                        {
                            WaitCode(ENQ, out ErrorCode);
                            if (ErrorCode != 0)
                            {
                                goto HandleStepErrorEnd;
                            }
                            ErrorCode = ((DataTmp ^ 7) & 7) + 7;
                        }
                        else
                        {
                            HandleNothalt(out ErrorCode);
                            OnOutCOM_NothaltError();
                            ErrorCode = 0;
                        }
                    }
                    break;
                case 24:              // Befehl canceld
                    ErrorCode = 118;

                    HandleCancel(out ErrorCode);
                    if (A.DevFlagRS232Messages)
                    {
                        MessageBox.Show("Fehler in HandleStepErrorTimeOut(Byte Befehl, out int ErrorCode)!");
                    }
                    break;
                default:
                    ErrorCode = 118;
                    if (A.DevFlagRS232Messages)
                    {
                        MessageBox.Show("Fehler in HandleStepErrorTimeOut(Byte Befehl, out int ErrorCode)!");
                    }
                    break;
            }
        // Timeout, error and success paths all reach this point, so RealLowSpeed is always reset
        // and ValueChanged(8) always raised.
        HandleStepErrorEnd:
            A.RealLowSpeed = 0;
            OnOutCOM_ValueChanged(8);
        }
        #endregion HandleStepErrorTimeOut

        #region CalcNewKosyRampSteps

        /// <summary>
        /// Recomputes the running step totals of A.Rampe entries 0 to 1023 for a given ramp value.
        /// Each entry contributes Step / (256 - RampWert) + 1, and Total is the cumulative sum up
        /// to that entry. RampWert 256 would divide by zero, and A.Rampe needs at least 1024
        /// entries.
        /// </summary>
        public void CalcNewKosyRampSteps(int RampWert)
        {
            int i;
            int steps;

            int divisor = 256 - RampWert;

            for (i = 0; i <= 1023; i++)
            {
                // Example: RampWert 0 gives divisor 256, and Step 1000 gives 1000 / 256 + 1 = 4.
                // RampWert 255 gives divisor 1, so each entry contributes Step + 1.
                steps = A.Rampe[i].Step / divisor + 1;
                // Entry 0 starts the sum and every later Total builds on its predecessor, so the
                // entries must be filled in index order.
                if (i == 0)
                {
                    A.Rampe[i].Total = steps;
                }
                else
                {
                    A.Rampe[i].Total = A.Rampe[i - 1].Total + steps;
                }
            }
        }

        #endregion

        #region HandleStep

        /// <summary>
        /// Polls reply bytes during a stepping run. The loop ends when a restart request (32)
        /// completes, StopFlag is set, or ErrorCode becomes nonzero. An emergency stop via
        /// A.intNothalt returns at once after OnOutCOM_Nothalt; otherwise OnOutCOM_NothaltError is
        /// raised after the loop when intNothalt or StopFlag is set.
        /// </summary>
        public void HandleStep(ref int ErrorCode)
        {
            byte Data = 0;
            byte NothaltByte = 0;
            bool REndFlag = false;
            int UE_Anzahl = 0;
            bool IsOpen = false;

            ErrorCode = 0;

            do
            {
                // UI handlers can run during this call, so A.intNothalt and A.StopFlag are re-read
                // on every pass.
                System.Windows.Forms.Application.DoEvents();
                // With threading enabled the port counts as open while mySerClient is running;
                // otherwise serKosy.IsOpen decides.
                if (A.DevFlagComThreading)
                {
                    IsOpen = (mySerClient.isRunning);                           // SerialIO \\//
                }
                else
                {
                    IsOpen = serKosy.IsOpen;
                }
                if (IsOpen)
                {
                    // With DevFlagRS232 or DevFlagComThreading set, bytes come from the shared
                    // A.SerReceiveBuffer, otherwise straight from serKosy. The read below uses the
                    // same condition, so the count and the read come from the same source.
                    if ((A.DevFlagRS232) || (A.DevFlagComThreading))
                    {
                        UE_Anzahl = A.SerReceiveBuffer.Count;
                    }
                    else
                    {
                        UE_Anzahl = serKosy.BytesToRead;
                    }

                    if (UE_Anzahl > 0)
                    {
                        if ((A.DevFlagRS232) || (A.DevFlagComThreading))
                        {
                            Data = ReadAndRemove(ref A.SerReceiveBuffer);
                        }
                        else
                        {
                            Data = (byte)serKosy.ReadByte();
                        }

                        // A received byte is logged only for log type 1 with the serial flag set
                        // in LogMode.
                        if (A.DevFlagLogging && A.LogSettings.LogType == 1 && (A.LogSettings.LogMode & (int)LogFlags.logSerial) == (int)LogFlags.logSerial)
                        {
                            LogFunctions.LogData(Data, false);
                        }

                        switch (Data)
                        {
                            case 27:              // Kosy ESC
                                // With ControlProps bit 13 set, the ESC report is an error-bytes
                                // block. A break here leaves only the switch, and the loop goes on
                                // only if ErrorCode is still 0 and StopFlag is false.
                                if ((COMD.ControlProps & (1 << 13)) == (1 << 13))
                                {
                                    ReceiveErrorBytes(out ErrorCode);
                                    break;
                                }
                                WaitByte(out Data, out ErrorCode, NormTOut);
                                if (((COMD.ControlProps & (1 << 3)) == (1 << 3)) && (ErrorCode == 0))
                                {
                                    WaitByte(out NothaltByte, out ErrorCode, NormTOut);
                                }
                                if (ErrorCode != 0)
                                {
                                    break;
                                }
                                WaitCode((byte)SCANCODES.SCANCODE_COORDINATES, out ErrorCode);
                                if (ErrorCode != 0)
                                {
                                    break;
                                }
                                ReceiveKoordinaten(out ErrorCode);
                                if (ErrorCode != 0)
                                {
                                    break;
                                }
                                // Short format. Status bit 3 set means an error. Low bits below 7
                                // use the 7..14 formula, so 0x0B gives (3 ^ 7) + 7 = 11. Low bits
                                // equal to 7 use the high nibble, so 0x2F gives 2 and plain 15
                                // gives 0, which lets the loop continue.
                                if ((COMD.ControlProps & (1 << 3)) == (0 << 3))
                                {
                                    if ((Data & (1 << 3)) != 0)
                                    {
                                        WaitCode(ENQ, out ErrorCode);
                                        if (ErrorCode != 0)
                                        {
                                            break;
                                        }
                                        if ((Data & 7) < 7)
                                        {
                                            ErrorCode = ((Data ^ 7) & 7) + 7;
                                        }
                                        else
                                        {
                                            ErrorCode = (Data / 16);
                                        }
                                    }
                                    else
                                    {
                                        // Emergency stop: the relay word is saved to RWSave,
                                        // voltage and dosing are cleared, and the low two bits of
                                        // DosierFlag are cleared. Setting StopFlag ends the loop
                                        // and leads to NothaltError after it.
                                        HandleNothalt(out ErrorCode);
                                        A.RWSave = A.RelaisWort;
                                        A.intSpannung = 0;
                                        A.StopFlag = true;
                                        A.DosierenEin = 0;
                                        A.DosierFlag &= 0xFC;
                                    }
                                }
                                else
                                {
                                    // Extended format: status 15 carries the emergency-stop byte,
                                    // so the result is 140 plus that byte and the bit-3 rule below
                                    // is skipped.
                                    if (Data == 15)
                                    {
                                        WaitCode(ENQ, out ErrorCode);
                                        if (ErrorCode != 0)
                                        {
                                            break;
                                        }
                                        ErrorCode = 140 + NothaltByte;
                                        break;
                                    }
                                    if ((Data & (1 << 3)) != 0)
                                    {
                                        WaitCode(ENQ, out ErrorCode);
                                        if (ErrorCode != 0)
                                        {
                                            break;
                                        }
                                        if ((Data & 7) < 7)
                                        {
                                            ErrorCode = ((Data ^ 7) & 7) + 7;
                                        }
                                        else
                                        {
                                            ErrorCode = (Data / 16);
                                        }
                                    }
                                    else
                                    {
                                        // The emergency-stop handling is the same as in the short
                                        // format above.
                                        HandleNothalt(out ErrorCode);
                                        A.RWSave = A.RelaisWort;
                                        A.intSpannung = 0;
                                        A.StopFlag = true;
                                        A.DosierenEin = 0;
                                        A.DosierFlag &= 0xFC;
                                    }
                                }
                                break;

                            // Once the coordinates and ENQ arrive, REndFlag ends the loop normally
                            // with ErrorCode 0.
                            case 32:             // ****** RESTART REQUEST (nropf) ******
                                ReceiveKoordinaten(out ErrorCode);
                                if (ErrorCode != 0)
                                {
                                    break;
                                }
                                WaitCode(ENQ, out ErrorCode);
                                if (ErrorCode != 0)
                                {
                                    break;
                                }
                                REndFlag = true;
                                break;

                            // Byte 22 is echoed back and the loop keeps waiting.
                            case 22:
                                SendByte(22);
                                break;

                            default:
                                ErrorCode = 118;
                                if (A.DevFlagRS232Messages)
                                {
                                    MessageBox.Show("Fehler in HandleStep(ref int ErrorCode)!");
                                }
                                break;
                        }
                        // This is checked after each byte and on idle passes. An emergency stop
                        // seen here returns without the NothaltError call at the end.
                        if (A.intNothalt)
                        {
                            OnOutCOM_Nothalt();
                            return;
                        }
                    }
                    else if (A.intNothalt)
                    {
                        OnOutCOM_Nothalt();
                        return;
                    }
                }
                else
                {
                    // On a closed port the method shows a localized warning and returns 118
                    // without raising any emergency-stop event.
                    ErrorCode = 118;
                    MessageBox.Show(TexteNccad.GetText(3770), TexteNccad.GetText(1040), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    if (A.DevFlagRS232Messages)
                    {
                        LogError("Der COM-Port ist geschlossen!");
                    }
                    return;
                }
            }
            while (!A.StopFlag && ErrorCode == 0 && !REndFlag);

            if (A.intNothalt || A.StopFlag)
            {
                OnOutCOM_NothaltError();
            }
        }
        #endregion HandleStep

        #region HandleStepSpool

        /// <summary>
        /// Reads reply bytes until an error, a coordinate reply (32) followed by ENQ, or an
        /// emergency stop. Unlike HandleStep, it neither checks that the port is open nor stops on
        /// StopFlag alone. EndFlag decides whether an emergency stop is only noticed or actively
        /// answered with command 192.
        /// </summary>
        public void HandleStepSpool(bool EndFlag, out int ErrorCode)
        {
            byte Data = 0;
            ErrorCode = 0;
            int UE_Anzahl = 0;

            do
            {
                System.Windows.Forms.Application.DoEvents();
                if ((A.DevFlagRS232) || (A.DevFlagComThreading))
                {
                    UE_Anzahl = A.SerReceiveBuffer.Count;
                }
                else
                {
                    UE_Anzahl = serKosy.BytesToRead;
                }
                if (UE_Anzahl > 0)
                {
                    if ((A.DevFlagRS232) || (A.DevFlagComThreading))
                    {
                        Data = ReadAndRemove(ref A.SerReceiveBuffer);
                    }
                    else
                    {
                        Data = (byte)serKosy.ReadByte();
                    }

                    if (A.DevFlagLogging && A.LogSettings.LogType == 1 && (A.LogSettings.LogMode & (int)LogFlags.logSerial) == (int)LogFlags.logSerial)
                    {
                        LogFunctions.LogData(Data, false);
                    }

                    switch (Data)
                    {
                        // Bytes 17, 19 and 6 are skipped without changing ErrorCode.
                        case 17:
                            break;
                        case 19:
                            break;
                        case 27:
                            // ESC is handed to HandleKosyESC; a nonzero ErrorCode from it ends the
                            // loop.
                            HandleKosyESC(out ErrorCode);
                            break;
                        case 6:
                            break;
                        case 32:
                            ReceiveKoordinaten(out ErrorCode);
                            if (ErrorCode != 0)
                            {
                                break;
                            }
                            WaitCode(ENQ, out ErrorCode);
                            if (ErrorCode != 0)
                            {
                                break;
                            }
                            // The normal end: the method returns with the ErrorCode left by the
                            // ENQ wait.
                            return;
                        // Here 21 counts as an error, unlike in HandleStepError.
                        case 21:
                            ErrorCode = 118;
                            if (A.DevFlagRS232Messages)
                            {
                                MessageBox.Show("Fehler in HandleStepSpool(Boolean EndFlag, out int ErrorCode)!");
                            }
                            break;
                        case 22:
                            SendByte(22);
                            break;
                        default:
                            ErrorCode = 118;
                            if (A.DevFlagRS232Messages)
                            {
                                MessageBox.Show("Fehler in HandleStepSpool(Boolean EndFlag, out int ErrorCode)!");
                            }
                            break;
                    }
                }
                // With EndFlag false, or StopFlag already set, an emergency stop returns at once
                // with ErrorCode unchanged. Otherwise the method sends 192, clears intNothalt,
                // sets StopFlag and marks the main spindle off in both state fields.
                if (A.intNothalt)
                {
                    if (!EndFlag || A.StopFlag)
                    {
                        return;
                    }
                    SendByte(192);
                    A.intNothalt = false;
                    A.StopFlag = true;
                    A.MainSpindleState = false;
                    A.MainSpindleLastState = false;

                    // One byte is read with a timeout. Only 32 leads on to coordinates and ENQ;
                    // any other byte, or a timeout, returns with whatever ErrorCode the read left.
                    WaitByte(out Data, out ErrorCode, NormTOut);
                    if (Data != 32)
                    {
                        return;
                    }
                    ReceiveKoordinaten(out ErrorCode);
                    if (ErrorCode != 0)
                    {
                        return;
                    }
                    WaitCode(ENQ, out ErrorCode);
                    return;
                }
            }
            while (ErrorCode == 0);
        }
        #endregion HandleStepSpool


        #region HandleStepSpielAusgleich

        /// <summary>
        /// Uses the same loop and byte handling as HandleStep, so a change to one usually belongs
        /// in both. The differences are the out parameter and the closed-port path, which shows the
        /// developer message before the localized warning and writes no log entry.
        /// </summary>
        public void HandleStepSpielAusgleich(out int ErrorCode)
        {
            byte Data = 0;
            byte NothaltByte = 0;
            bool REndFlag = false;
            int UE_Anzahl = 0;
            bool IsOpen = false;

            ErrorCode = 0;

            do
            {
                System.Windows.Forms.Application.DoEvents();
                if (A.DevFlagComThreading)
                {
                    IsOpen = (mySerClient.isRunning);                           // SerialIO \\//
                }
                else
                {
                    IsOpen = serKosy.IsOpen;
                }
                if (IsOpen)
                {
                    // The byte source is chosen as in HandleStep: the shared buffer with
                    // DevFlagRS232 or DevFlagComThreading set, otherwise the port itself.
                    if ((A.DevFlagRS232) || (A.DevFlagComThreading))
                    {
                        UE_Anzahl = A.SerReceiveBuffer.Count;
                    }
                    else
                    {
                        UE_Anzahl = serKosy.BytesToRead;
                    }
                    if (UE_Anzahl > 0)
                    {
                        if ((A.DevFlagRS232) || (A.DevFlagComThreading))
                        {
                            Data = ReadAndRemove(ref A.SerReceiveBuffer);
                        }
                        else
                        {
                            Data = (byte)serKosy.ReadByte();
                        }

                        if (A.DevFlagLogging && A.LogSettings.LogType == 1 && (A.LogSettings.LogMode & (int)LogFlags.logSerial) == (int)LogFlags.logSerial)
                        {
                            LogFunctions.LogData(Data, false);
                        }

                        switch (Data)
                        {
                            case 27:              // Kosy ESC
                                // The ESC handling is the same as in HandleStep, including the bit
                                // 13 error-bytes block and the optional emergency-stop byte under
                                // bit 3.
                                if ((COMD.ControlProps & (1 << 13)) == (1 << 13))
                                {
                                    ReceiveErrorBytes(out ErrorCode);
                                    break;
                                }
                                WaitByte(out Data, out ErrorCode, NormTOut);
                                if (((COMD.ControlProps & (1 << 3)) == (1 << 3)) && (ErrorCode == 0))
                                {
                                    WaitByte(out NothaltByte, out ErrorCode, NormTOut);
                                }
                                if (ErrorCode != 0)
                                {
                                    break;
                                }
                                WaitCode((byte)SCANCODES.SCANCODE_COORDINATES, out ErrorCode);
                                if (ErrorCode != 0)
                                {
                                    break;
                                }
                                ReceiveKoordinaten(out ErrorCode);
                                if (ErrorCode != 0)
                                {
                                    break;
                                }
                                if ((COMD.ControlProps & (1 << 3)) == (0 << 3))
                                {
                                    if ((Data & (1 << 3)) != 0)
                                    {
                                        WaitCode(ENQ, out ErrorCode);
                                        if (ErrorCode != 0)
                                        {
                                            break;
                                        }
                                        // Decoding works as in HandleStep: 0x0B gives 11 and 0x2F
                                        // gives 2.
                                        if ((Data & 7) < 7)
                                        {
                                            ErrorCode = ((Data ^ 7) & 7) + 7;
                                        }
                                        else
                                        {
                                            ErrorCode = (Data / 16);
                                        }
                                    }
                                    else
                                    {
                                        // An emergency stop saves the relay word, clears voltage
                                        // and dosing, and sets StopFlag, which ends the loop and
                                        // triggers NothaltError after it.
                                        HandleNothalt(out ErrorCode);
                                        A.RWSave = A.RelaisWort;
                                        A.intSpannung = 0;
                                        A.StopFlag = true;
                                        A.DosierenEin = 0;
                                        A.DosierFlag &= 0xFC;
                                    }
                                }
                                else
                                {
                                    if (Data == 15)
                                    {
                                        WaitCode(ENQ, out ErrorCode);
                                        if (ErrorCode != 0)
                                        {
                                            break;
                                        }
                                        // The extended-format status 15 gives 140 plus the
                                        // emergency-stop byte, as in HandleStep.
                                        ErrorCode = 140 + NothaltByte;
                                        break;
                                    }
                                    if ((Data & (1 << 3)) != 0)
                                    {
                                        WaitCode(ENQ, out ErrorCode);
                                        if (ErrorCode != 0)
                                        {
                                            break;
                                        }
                                        if ((Data & 7) < 7)
                                        {
                                            ErrorCode = ((Data ^ 7) & 7) + 7;
                                        }
                                        else
                                        {
                                            ErrorCode = (Data / 16);
                                        }
                                    }
                                    else
                                    {
                                        HandleNothalt(out ErrorCode);
                                        A.RWSave = A.RelaisWort;
                                        A.intSpannung = 0;
                                        A.StopFlag = true;
                                        A.DosierenEin = 0;
                                        A.DosierFlag &= 0xFC;
                                    }
                                }
                                break;

                            case 32:             // ****** RESTART REQUEST (nropf) ******
                                ReceiveKoordinaten(out ErrorCode);
                                if (ErrorCode != 0)
                                {
                                    break;
                                }
                                WaitCode(ENQ, out ErrorCode);
                                if (ErrorCode != 0)
                                {
                                    break;
                                }
                                // REndFlag ends the loop normally once coordinates and ENQ have
                                // arrived.
                                REndFlag = true;
                                break;

                            case 22:
                                SendByte(22);
                                break;

                            default:
                                ErrorCode = 118;
                                if (A.DevFlagRS232Messages)
                                {
                                    MessageBox.Show("Fehler in HandleStepSpielAusgleich(out int ErrorCode)!");
                                }
                                break;
                        }
                        // An emergency stop seen here returns immediately, skipping the
                        // NothaltError call after the loop.
                        if (A.intNothalt)
                        {
                            OnOutCOM_Nothalt();
                            return;
                        }
                    }
                    else if (A.intNothalt)
                    {
                        OnOutCOM_Nothalt();
                        return;
                    }
                }
                else
                {
                    // A closed port returns 118; both message boxes block until the user closes
                    // them.
                    ErrorCode = 118;
                    if (A.DevFlagRS232Messages)
                    {
                        MessageBox.Show("Fehler in HandleStepSpielAusgleich(out int ErrorCode)!");
                    }
                    MessageBox.Show(TexteNccad.GetText(3770), TexteNccad.GetText(1040), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }

            }
            while (!A.StopFlag && ErrorCode == 0 && !REndFlag);

            if (A.intNothalt || A.StopFlag)
            {
                OnOutCOM_NothaltError();
            }
        }

        #endregion
    }
}
