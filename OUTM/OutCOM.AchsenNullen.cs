/*
 * Sets up and zeroes axes on a controller reached over a serial link, keeping the host-side axis
 * data in DAT.A and reading feature bits from DAT.COMD.ControlProps. Most methods open an exchange
 * with SendBef and a command number, send a payload with SendByte or SendLong, then expect ACK
 * followed by ENQ through WaitCode. CodeCTyp builds its request from raw bytes and CodeCTyp_neu
 * reads the value through GetCodeAdresse. Bits 0x4000 and 0x10000 of ControlProps decide how many
 * axes a payload carries, so the same bits must be tested the same way in every method. The
 * zeroing methods change local positions and step counters only after the full handshake succeeds.
 * ErrorCode 0 means success, and when COMLogOn is true progress is written to myCOMLog.
 */
using System;
using System.Windows.Forms;
using System.IO.Ports;

namespace OUTM
{
    public partial class OutCOM
    {
        /// <summary>
        /// Decides the 15-entry axis address table and sends it with command 220. With bit 0x4000
        /// clear, the table is rebuilt from fixed defaults when Belegungsart is 0 or when the
        /// stored table fails the range check. With the bit set, the stored table is sent
        /// unchanged, except that on a lathe slots 0 and 2 are exchanged for the transfer only. An
        /// OEMmajNccad other than 9 or 1 leaves the table as it is. The method ends by copying the
        /// final table to InitAdresse.
        /// </summary>
        public void SetSlaveAddress(out int ErrorCode)
        {  // Setzt Adressen der Achsen im Slavebetrieb
            // These hold the original contents of slots 2 and 0 while the exchanged table is sent.
            // The restore blocks further down run under the same condition as the exchange, so
            // they put back the values saved here.
            int FremdAdr82c = 2;
            int FremdAdr82a = 0;
            ErrorCode = 0;
            if (COMLogOn == true)
            {
                myCOMLog.WriteToLogFile("Start SetSlaveAddress ==>:" + DateTime.Now.ToString());
            }
            // Only without bit 0x4000 is the table normalized. With the bit set, whatever
            // DAT.A.Adresse holds is what gets sent, apart from the lathe exchange below.
            if ((DAT.COMD.ControlProps & 0x00004000) == 0)
            {
                if (DAT.A.Belegungsart == 0) 
                {
                  // Defaults for OEMmajNccad 9. The table matches the OEMmajNccad 1 default, but
                  // StandardTyp becomes 0 instead of 3. The parallel add values 1, 3 and 10 equal
                  // slots 8, 9 and 10 of the table.
                  if (DAT.A.OEMmajNccad == 9) 
                  {
                    DAT.A.Adresse[0] = 0;
                    DAT.A.Adresse[1] = 2;
                    DAT.A.Adresse[2] = 4;
                    DAT.A.Adresse[3] = 6;
                    DAT.A.Adresse[4] = 5;
                    DAT.A.Adresse[5] = 8;
                    DAT.A.Adresse[6] = 9;
                    DAT.A.Adresse[7] = 7;
                    DAT.A.Adresse[8] = 1;
                    DAT.A.Adresse[9] = 3;
                    DAT.A.Adresse[10] = 10;
                    DAT.A.Adresse[11] = 11;
                    DAT.A.Adresse[12] = 12;
                    DAT.A.Adresse[13] = 13;
                    DAT.A.Adresse[14] = 14;
                    DAT.A.ParallelAddX = 1;
                    DAT.A.ParallelAddY = 3;
                    DAT.A.ParallelAddZ = 10;
                    DAT.A.StandardTyp = 0;
                  } /* if (DAT.A.OEMmajNccad == 9) */
                  else if (DAT.A.OEMmajNccad == 1) 
                  {
                      // For minor versions 3, 31 and 33 only slots 1 and 2 differ from the
                      // default: they get 4 and 2 instead of 2 and 4. Slots 3 to 14 are set
                      // identically in both cases right after.
                      if ((DAT.A.OEMminNccad == 3)
                          || (DAT.A.OEMminNccad == 31)
                          || (DAT.A.OEMminNccad == 33))
                      {
                          DAT.A.Adresse[0] = 0;
                          DAT.A.Adresse[1] = 4;
                          DAT.A.Adresse[2] = 2;
                      } /* if (DAT.A.OEMminNccad == 3) */
                      else
                      {
                          DAT.A.Adresse[0] = 0;
                          DAT.A.Adresse[1] = 2;
                          DAT.A.Adresse[2] = 4;
                      } // else if (DAT.A.OEMminNccad == 3)
                    DAT.A.Adresse[3] = 6;
                    DAT.A.Adresse[4] = 5;
                    DAT.A.Adresse[5] = 8;
                    DAT.A.Adresse[6] = 9;
                    DAT.A.Adresse[7] = 7;
                    DAT.A.Adresse[8] = 1;
                    DAT.A.Adresse[9] = 3;
                    DAT.A.Adresse[10] = 10;
                    DAT.A.Adresse[11] = 11;
                    DAT.A.Adresse[12] = 12;
                    DAT.A.Adresse[13] = 13;
                    DAT.A.Adresse[14] = 14;
                    DAT.A.ParallelAddX = 1;
                    DAT.A.ParallelAddY = 3;
                    DAT.A.ParallelAddZ = 10;
                    DAT.A.StandardTyp = 3;
                  } /* else if (DAT.A.OEMmajNccad == 1) */
                } /* if (DAT.A.Belegungsart == 0) */
                else
                {
                    // A user assignment is kept only if slots 0 to 4 and 7 to 9 all hold addresses
                    // of 7 or less. Slots 5, 6 and 10 to 14 are not checked. For example,
                    // Adresse[3] = 9 sets Belegungsart back to 0, and that change stays in DAT.A.
                    for (int Index = 0; Index <= 4; Index++)
                    {
                        if (DAT.A.Adresse[Index] > 7)
                        {
                          DAT.A.Belegungsart = 0;
                        } 
                    } /* for (int Index = 0; Index <= 4; Index++) */
                    for (int Index = 7; Index <= 9; Index++)
                    {
                        if (DAT.A.Adresse[Index] > 7)
                        {
                          DAT.A.Belegungsart = 0;
                        } 
                    } /* for (int Index = 7; Index <= 9; Index++) */
                    // Reached with Belegungsart 0 only when the range check above failed. The
                    // whole table, including the unchecked slots, is then overwritten with the
                    // same defaults as the first branch.
                    if (DAT.A.Belegungsart == 0) 
                    {
                      if (DAT.A.OEMmajNccad == 9) 
                      {
                        DAT.A.Adresse[0] = 0;
                        DAT.A.Adresse[1] = 2;
                        DAT.A.Adresse[2] = 4;
                        DAT.A.Adresse[3] = 6;
                        DAT.A.Adresse[4] = 5;
                        DAT.A.Adresse[5] = 8;
                        DAT.A.Adresse[6] = 9;
                        DAT.A.Adresse[7] = 7;
                        DAT.A.Adresse[8] = 1;
                        DAT.A.Adresse[9] = 3;
                        DAT.A.Adresse[10] = 10;
                        DAT.A.Adresse[11] = 11;
                        DAT.A.Adresse[12] = 12;
                        DAT.A.Adresse[13] = 13;
                        DAT.A.Adresse[14] = 14;
                        DAT.A.ParallelAddX = 1;
                        DAT.A.ParallelAddY = 3;
                        DAT.A.ParallelAddZ = 10;
                        DAT.A.StandardTyp = 0;
                      } /* if (DAT.A.OEMmajNccad == 9) */
                      else if (DAT.A.OEMmajNccad == 1) 
                      {
                          if ((DAT.A.OEMminNccad == 3)
                              || (DAT.A.OEMminNccad == 31)
                              || (DAT.A.OEMminNccad == 33))
                          {
                              DAT.A.Adresse[0] = 0;
                              DAT.A.Adresse[1] = 4;
                              DAT.A.Adresse[2] = 2;
                          } /* if (DAT.A.OEMminNccad == 3) */
                          else
                          {
                              DAT.A.Adresse[0] = 0;
                              DAT.A.Adresse[1] = 2;
                              DAT.A.Adresse[2] = 4;
                          } // else if (DAT.A.OEMminNccad == 3)
                        DAT.A.Adresse[3] = 6;
                        DAT.A.Adresse[4] = 5;
                        DAT.A.Adresse[5] = 8;
                        DAT.A.Adresse[6] = 9;
                        DAT.A.Adresse[7] = 7;
                        DAT.A.Adresse[8] = 1;
                        DAT.A.Adresse[9] = 3;
                        DAT.A.Adresse[10] = 10;
                        DAT.A.Adresse[11] = 11;
                        DAT.A.Adresse[12] = 12;
                        DAT.A.Adresse[13] = 13;
                        DAT.A.Adresse[14] = 14;
                        DAT.A.ParallelAddX = 1;
                        DAT.A.ParallelAddY = 3;
                        DAT.A.ParallelAddZ = 10;
                        DAT.A.StandardTyp = 3;
                      } // else if (DAT.A.OEMmajNccad == 1) 
                    } /* if (DAT.A.Belegungsart == 0) */
                } /* else for if (DAT.A.Belegungsart == 0) */
            } /* if ((DAT.COMD.ControlProps & 0x00004000) == 0) */
            
            // The exchange needs a lathe (IsDrehBank), bit 0x4000 set, and a StandardTyp that fits
            // the OEM: 1 for OEMmajNccad 9, or 3 for OEMmajNccad 1. Example: with Adresse[0] = 0
            // and Adresse[2] = 4, the controller receives 4 in slot 0 and 0 in slot 2.
            if ((DAT.A.OEMmajNccad == 9) 
                    && ((DAT.COMD.ControlProps & 0x00004000) == 0x00004000) 
                    && (DAT.A.StandardTyp == 1) 
                    && (DAT.A.IsDrehBank == true))
            {
                FremdAdr82c = DAT.A.Adresse[2];
                FremdAdr82a = DAT.A.Adresse[0];
                DAT.A.Adresse[2] = FremdAdr82a;
                DAT.A.Adresse[0] = FremdAdr82c;
            }
            // Same exchange for OEMmajNccad 1 with StandardTyp 3. The two conditions cannot both
            // hold, because they need different OEMmajNccad values.
            if ((DAT.A.OEMmajNccad == 1) 
                    && ((DAT.COMD.ControlProps & 0x00004000) == 0x00004000) 
                    && (DAT.A.StandardTyp == 3) 
                    && (DAT.A.IsDrehBank == true))
            {
                FremdAdr82c = DAT.A.Adresse[2];
                FremdAdr82a = DAT.A.Adresse[0];
                DAT.A.Adresse[2] = FremdAdr82a;
                DAT.A.Adresse[0] = FremdAdr82c;
            }
	        
            // Command 220 is followed by exactly 15 bytes in slot order 0 to 14. The controller
            // must then answer ACK, and ENQ is awaited only after a good ACK. Each address is cast
            // to byte, so only values from 0 to 255 travel unchanged.
            SendBef(220, SYN, out ErrorCode, OutCOM.NormTOut);
            if (ErrorCode == 0)
            {
                for (int Index = 0; Index <= 14; Index++)
                {
                    SendByte((byte)DAT.A.Adresse[Index], out ErrorCode);
                } /* for (int Index = 0; Index <= 14; Index++) */
                WaitCode(ACK, out ErrorCode);
                if (ErrorCode == 0)
                {
                    WaitCode(ENQ, out ErrorCode);
                } /* if (ErrorCode == 0) */
            } /* if (ErrorCode == 0) */
            // Undoes the exchange under the same condition, whether or not the transfer succeeded.
            // DAT.A.Adresse therefore keeps the host order after the call.
            if ((DAT.A.OEMmajNccad == 9) 
					&& ((DAT.COMD.ControlProps & 0x00004000) == 0x00004000) 
					&& (DAT.A.StandardTyp == 1) 
                    && (DAT.A.IsDrehBank == true))
            {
                DAT.A.Adresse[2] = FremdAdr82c;
                DAT.A.Adresse[0] = FremdAdr82a;
            }
            // Restore for the OEMmajNccad 1 case, mirroring the exchange above.
            if ((DAT.A.OEMmajNccad == 1) 
					&& ((DAT.COMD.ControlProps & 0x00004000) == 0x00004000) 
					&& (DAT.A.StandardTyp == 3) 
                    && (DAT.A.IsDrehBank == true))
            {
                DAT.A.Adresse[2] = FremdAdr82c;
                DAT.A.Adresse[0] = FremdAdr82a;
            }
            // InitAdresse takes the normalized and restored table even when ErrorCode is non-zero.
            for (int Index2 = 0; Index2 <= 14; Index2++)
            {
                DAT.A.InitAdresse[Index2] = DAT.A.Adresse[Index2];
            }
            if (COMLogOn == true) 
            {
                myCOMLog.WriteToLogFile("Ende SetSlaveAddress ==>:" + System.DateTime.Now.ToString() + "ErrorCode = " + ErrorCode.ToString());
            }

        }
        /// <summary>
        /// Sends command 241 with a byte payload. The payload is ParallelXYZ, the three ParallelAdd
        /// values, then the VRefBetrieb values for X, Y, Z and U. Bit 0x4000 adds A, B, C and W,
        /// and bit 0x10000 adds V only inside that block. The frame is therefore 8, 12 or 13 bytes
        /// long, and the controller must then answer ACK and ENQ.
        /// </summary>
        public void SetVRefParallel(out int ErrorCode)
        {  // Setzt die VRef für das Parallelverfahren
            ErrorCode = 0;
            if (COMLogOn == true)
            {
                myCOMLog.WriteToLogFile("Start SetVRefParallel==>:" + DateTime.Now.ToString());
            }
	        
            SendBef(241, SYN, out ErrorCode, OutCOM.NormTOut);
            if (ErrorCode == 0)
            {
                SendByte(DAT.A.ParallelXYZ, out ErrorCode);
                SendByte(DAT.A.ParallelAddX, out ErrorCode);
                SendByte(DAT.A.ParallelAddY, out ErrorCode);
                SendByte(DAT.A.ParallelAddZ, out ErrorCode);
                SendByte(DAT.A.VRefBetriebValueX, out ErrorCode);
                SendByte(DAT.A.VRefBetriebValueY, out ErrorCode);
                SendByte(DAT.A.VRefBetriebValueZ, out ErrorCode);
                SendByte(DAT.A.VRefBetriebValueU, out ErrorCode);
                if ((DAT.COMD.ControlProps & 0x00004000) == 0x00004000)
                {
                    SendByte(DAT.A.VRefBetriebValueA, out ErrorCode);
                    SendByte(DAT.A.VRefBetriebValueB, out ErrorCode);
                    SendByte(DAT.A.VRefBetriebValueC, out ErrorCode);
                    SendByte(DAT.A.VRefBetriebValueW, out ErrorCode);
                    if ((DAT.COMD.ControlProps & 0x00010000) == 0x00010000)
                    {
                        SendByte(DAT.A.VRefBetriebValueV, out ErrorCode);
                    }
                } /* if ((DAT.COMD.ControlProps & 0x00004000) == 0x00004000) */
                // The handshake is awaited only when ErrorCode, as left by the last SendByte
                // above, is 0.
                if (ErrorCode == 0)
                {
                    WaitCode(ACK, out ErrorCode);
                    if (ErrorCode == 0)
                    {
                        WaitCode(ENQ, out ErrorCode);
                    } /* if (ErrorCode == 0) */
                } /* if (ErrorCode == 0) */
            } /* if (ErrorCode == 0) */
            if (COMLogOn == true) 
            {
                myCOMLog.WriteToLogFile("Ende SetVRefParallel ==>:" + DateTime.Now.ToString() + "ErrorCode = " + ErrorCode.ToString());
            }
        }
        /// <summary>
        /// Asks the controller which C-axis hardware is present. It sends 247 and SYN as raw bytes,
        /// reads one reply byte, answers ACK and waits for ENQ. A reply of 255 is stored as
        /// CodeCAchse_ServoCAchse 2; otherwise bit 0 selects 1 (code disc) or 0 (servo). IndexBAE
        /// is moved to match. Afterwards the activation flags are reconciled with the stored kind,
        /// even when the exchange failed.
        /// </summary>
        public void CodeCTyp(out int ErrorCode)
        {  // Fragt ab ob eine Codescheibe/Maßstab für C oder Servo bei C Achse eingebaut ist
            byte cCode;
            ErrorCode = 0;
            SendByte((byte)247, out ErrorCode);
            SendByte(SYN, out ErrorCode);
            if (ErrorCode == 0)
            {
                // Waits up to NormTOut for the single reply byte, and the value is kept in cCode
                // until ENQ has arrived.
                WaitByte(out cCode, out ErrorCode, OutCOM.NormTOut);
                if (ErrorCode == 0)
                {
                // The host acknowledges the reply byte itself. The classification below depends on
                // ErrorCode from the ENQ wait, so a reply counts only if the whole exchange
                // completed.
                SendByte(ACK, out ErrorCode);
                WaitCode(ENQ, out ErrorCode);
                if (ErrorCode == 0)
                {
                    // Example: reply 0x03 is not 255 and has bit 0 set, so the kind is 1 and an
                    // IndexBAE of 1 becomes 0. Reply 0x02 gives kind 0, and an IndexBAE of 0
                    // becomes 1. An IndexBAE of 2 is left alone in both cases.
                    if (cCode != 255)
                    {
                        if ((cCode & 0x01) == 0x01)
                        {
                            DAT.A.CodeCAchse_ServoCAchse = 1; // Codescheibe an C Achse 
                            if (DAT.A.IndexBAE == 1)
                                DAT.A.IndexBAE = 0;
                        } /* if ((cCode & 0x01) == 0x01) */
                        else
                        {
                            DAT.A.CodeCAchse_ServoCAchse = 0; // Servo-System an C Achse 
                            if (DAT.A.IndexBAE == 0)
                                DAT.A.IndexBAE = 1;
                        } // else if ((cCode & 0x01) == 0x01) 
                    } /* if (cCode != 255) */
                    else
                    {
                        DAT.A.CodeCAchse_ServoCAchse = 2;   // Drehachse
                        // Only when IndexBAE was 0 or 1 does it switch to 2. In that case both
                        // C-axis activations and CheckCAchse are cleared, and the Init copies are
                        // set to the new values. If IndexBAE already held something else, only the
                        // kind changes.
                        if ((DAT.A.IndexBAE == 0) || (DAT.A.IndexBAE == 1))
                        {
                            DAT.A.IndexBAE = 2;
                            DAT.A.CheckCAchse = 0;
                            DAT.A.ServoCAxisActivated = 0;
                            DAT.A.CAxisActivated = 0;
                            DAT.A.InitCAxisActivated = DAT.A.CAxisActivated;
                            DAT.A.InitServoCAxisActivated = DAT.A.ServoCAxisActivated;
                            DAT.A.InitIndexBAE = DAT.A.IndexBAE;
                        }
                    } /* else if (cCode != 255) */
                } /* if (ErrorCode == 0) */
                } /* if (ErrorCode == 0) */
            } /* if (ErrorCode == 0) */
            // Uses whatever kind is stored, including one from an earlier call if this exchange
            // failed. With a code disc, an active servo C axis is cleared, and CAxisActivated and
            // CheckCAchse are set to -1.
            if ((DAT.A.CodeCAchse_ServoCAchse == 1) && (DAT.A.ServoCAxisActivated != 0)) 
            {
                DAT.A.ServoCAxisActivated = 0;
                DAT.A.CAxisActivated = -1;
                DAT.A.CheckCAchse = -1;
            }
            // The mirror case for a servo: an active code-disc C axis is cleared, and
            // ServoCAxisActivated and CheckCAchse are set to -1. Kind 2 matches neither block.
            if ((DAT.A.CodeCAchse_ServoCAchse == 0) && (DAT.A.CAxisActivated != 0)) 
            {
                DAT.A.CAxisActivated = 0;
                DAT.A.ServoCAxisActivated = -1;
                DAT.A.CheckCAchse = -1;
            }
            if (COMLogOn == true) 
            {
                myCOMLog.WriteToLogFile("Ende CodeCTyp ==>:" + DateTime.Now.ToString() + "ErrorCode = " + ErrorCode.ToString());
            }
        }
        /// <summary>
        /// Same classification as CodeCTyp, but the value comes from GetCodeAdresse("C") and the
        /// code-disc flag is bit 0x4 instead of bit 0. Example: 0x04 gives kind 1, 0x03 gives kind
        /// 0, and 255 gives kind 2. Unlike CodeCTyp, no ACK is sent by this method.
        /// </summary>
        public void CodeCTyp_neu(out int ErrorCode)
        {  // Fragt ab ob eine Codescheibe/Maßstab für C oder Servo bei C Achse eingebaut ist
            ErrorCode = 0;
            int cCode = GetCodeAdresse("C", out ErrorCode);
            if (ErrorCode == 0)
            {
                if (cCode != 255)
                {
                    if ((cCode & 0x4) == 0x4)
                    {
                        DAT.A.CodeCAchse_ServoCAchse = 1; // Codescheibe an C Achse 
                        if (DAT.A.IndexBAE == 1)
                            DAT.A.IndexBAE = 0;
                    } /* if ((cCode & 0x4) == 0x4) */
                    else
                    {
                        DAT.A.CodeCAchse_ServoCAchse = 0; // Servo-System an C Achse 
                        if (DAT.A.IndexBAE == 0)
                            DAT.A.IndexBAE = 1;
                    } // else if ((cCode & 0x4) == 0x4) 
                } /* if (cCode != 255) */
                else
                {
                    DAT.A.CodeCAchse_ServoCAchse = 2;   // Drehachse
                    if ((DAT.A.IndexBAE == 0) || (DAT.A.IndexBAE == 1))
                    {
                        DAT.A.IndexBAE = 2;
                        DAT.A.CheckCAchse = 0;
                        DAT.A.ServoCAxisActivated = 0;
                        DAT.A.CAxisActivated = 0;
                        DAT.A.InitCAxisActivated = DAT.A.CAxisActivated;
                        DAT.A.InitServoCAxisActivated = DAT.A.ServoCAxisActivated;
                        DAT.A.InitIndexBAE = DAT.A.IndexBAE;
                    }
                } /* else if (cCode != 255) */
            } /* if (ErrorCode == 0) */
            // Same reconciliation of activation flags as in CodeCTyp, also run when GetCodeAdresse
            // reported an error.
            if ((DAT.A.CodeCAchse_ServoCAchse == 1) && (DAT.A.ServoCAxisActivated != 0))
            {
                DAT.A.ServoCAxisActivated = 0;
                DAT.A.CAxisActivated = -1;
                DAT.A.CheckCAchse = -1;
            }
            if ((DAT.A.CodeCAchse_ServoCAchse == 0) && (DAT.A.CAxisActivated != 0))
            {
                DAT.A.CAxisActivated = 0;
                DAT.A.ServoCAxisActivated = -1;
                DAT.A.CheckCAchse = -1;
            }
            if (COMLogOn == true)
            {
                myCOMLog.WriteToLogFile("Ende CodeCTyp ==>:" + DateTime.Now.ToString() + "ErrorCode = " + ErrorCode.ToString());
            }
        }
        /// <summary>
        /// Zeroes the C axis by resending command 45 with a full coordinate frame in which only the
        /// C slot is 0. X, Y, Z and U carry their current positions converted to steps, and the
        /// fifth long is C. A, B and W follow with bit 0x4000, and V with bit 0x10000. The local C
        /// position and step counters are cleared only after ACK and ENQ.
        /// </summary>
        public void CAchseNullen(ref int ErrorCode)
        {  // Setzt C Achse auf Null
            int xx = 0;
            int yy = 0;
            int zz = 0;
            int uu = 0;
            int vv = 0;
            int wa = 0;
            int wb = 0;
            int ww = 0;
            int wv = 0;
            ErrorCode = 0;
            SendBef(45, SYN, out ErrorCode, OutCOM.NormTOut);
            if (ErrorCode == 0)
            {
                // Conversion to steps: the position is divided by AchsFaktor and cast to int,
                // which truncates toward zero. Example: PosIstX 12.5 with AchsFaktorX 0.005 gives
                // 2500; a quotient of -2500.9 gives -2500.
                xx = (int)(DAT.A.PosIstX / DAT.A.AchsFaktorX);
                yy = (int)(DAT.A.PosIstY / DAT.A.AchsFaktorY);
                zz = (int)(DAT.A.PosIstZ / DAT.A.AchsFaktorZ);
                uu = (int)(DAT.A.PosIstU / DAT.A.AchsFaktorU);
                vv = 0;
                if ((DAT.COMD.ControlProps & 0x00004000) == 0x00004000)
                {
                    wa = (int)(DAT.A.PosIstA / DAT.A.AchsFaktorA);
                    wb = (int)(DAT.A.PosIstB / DAT.A.AchsFaktorB);
                    ww = (int)(DAT.A.PosIstW / DAT.A.AchsFaktorW);
                    if ((DAT.COMD.ControlProps & 0x00010000) == 0x00010000)
                    {
                        wv = (int)(DAT.A.PosIstV / DAT.A.AchsFaktorV);
                    }
                } /* if ((DAT.COMD.ControlProps & 0x00004000) == 0x00004000) */
                if (ErrorCode != 0)
                {
                    ErrorCode = ErrorCode;
                }
                SendLong(xx, ref ErrorCode);
                if (ErrorCode != 0)
                {
                    ErrorCode = ErrorCode;
                }
                SendLong(yy, ref ErrorCode);
                if (ErrorCode != 0)
                {
                    ErrorCode = ErrorCode;
                }
                SendLong(zz, ref ErrorCode);
                if (ErrorCode != 0)
                {
                    ErrorCode = ErrorCode;
                }
                SendLong(uu, ref ErrorCode);
                if (ErrorCode != 0)
                {
                    ErrorCode = ErrorCode;
                }
                SendLong(vv, ref ErrorCode);
                if (ErrorCode != 0)
                {
                    ErrorCode = ErrorCode;
                }
                // The frame has 5 longs, 8 with bit 0x4000, and 9 when bit 0x10000 is also set.
                // The V bit only counts inside the 0x4000 block, matching SetVRefParallel.
                if ((DAT.COMD.ControlProps & 0x00004000) == 0x00004000)
                {
                    if (ErrorCode != 0)
                    {
                        ErrorCode = ErrorCode;
                    }
                    SendLong(wa, ref ErrorCode);
                    if (ErrorCode != 0)
                    {
                        ErrorCode = ErrorCode;
                    }
                    SendLong(wb, ref ErrorCode);
                    if (ErrorCode != 0)
                    {
                        ErrorCode = ErrorCode;
                    }
                    SendLong(ww, ref ErrorCode);
                    if (ErrorCode != 0)
                    {
                        ErrorCode = ErrorCode;
                    }
                    if ((DAT.COMD.ControlProps & 0x00010000) == 0x00010000)
                    {
                        SendLong(wv, ref ErrorCode);
                        if (ErrorCode != 0)
                        {
                            ErrorCode = ErrorCode;
                        }
                    }
                } /* if ((DAT.COMD.ControlProps & 0x00004000) == 0x00004000) */
                // The handshake is awaited only when ErrorCode, as left by the last SendLong, is
                // 0. ENQ is waited for only after a good ACK.
                if (ErrorCode == 0)
                {
                    WaitCode(ACK, out ErrorCode);
                    if (ErrorCode != 0)
                    {
                        ErrorCode = ErrorCode;
                    }
                    if (ErrorCode == 0)
                    {
                        WaitCode(ENQ, out ErrorCode);
                        if (ErrorCode == 0)
                        {
                            // Any failure before this point leaves PosIstC and both step counters
                            // at their old values.
                            DAT.A.PosIstC = 0;
                            DAT.A.RealSpoolSchritteC = 0; //Setze Ist-Wert auf Null und
                            DAT.A.StepsIstC = DAT.A.RealSpoolSchritteC; // übertrage die Spulschritte in die Anzeigewindows
                        }
                    }
                    if (ErrorCode != 0)
                    {
                        ErrorCode = ErrorCode;
                    }
                } /* if (ErrorCode == 0) */
            } /* if (ErrorCode == 0) */
            else
            {
                ErrorCode = ErrorCode;
            }
            if (COMLogOn == true)
            {
                myCOMLog.WriteToLogFile("Ende SendKoordinaten ==>:" + DateTime.Now.ToString() + "ErrorCode = " + ErrorCode.ToString());
            }
        }
        /// <summary>
        /// Sends the same command 45 frame as CAchseNullen, but the C slot carries half of PosMaxC
        /// in steps instead of 0. Example: PosMaxC 360 with AchsFaktorC 0.01 sends 18000. After ACK
        /// and ENQ, PosIstC becomes 180 and both step counters become 18000.
        /// </summary>
        public void CAchseHalbSetzen(out int ErrorCode)
        {  // Setzt C Achse auf den halben Maximalwert
            int PosDX = 0;
            int PosDY = 0;
            int PosDZ = 0;
            int PosDU = 0;
            int PosDC = 0;
            int PosDA = 0;
            int PosDB = 0;
            int PosDW = 0;
            int PosDV = 0;
            ErrorCode = 0;
            SendBef(45, SYN, out ErrorCode, OutCOM.NormTOut);
            if (ErrorCode == 0)
            {
                PosDX = (int)(DAT.A.PosIstX / DAT.A.AchsFaktorX);
                PosDY = (int)(DAT.A.PosIstY / DAT.A.AchsFaktorY);
                PosDZ = (int)(DAT.A.PosIstZ / DAT.A.AchsFaktorZ);
                PosDU = (int)(DAT.A.PosIstU / DAT.A.AchsFaktorU);
                // The division by 2 happens before the conversion to steps, and the cast truncates
                // the result. RealSpoolSchritteC is later set from this same value, so it matches
                // what the controller received.
                PosDC = (int)((DAT.A.PosMaxC/2) / DAT.A.AchsFaktorC);
                if ((DAT.COMD.ControlProps & 0x00004000) == 0x00004000)
                {
                    PosDA = (int)(DAT.A.PosIstA / DAT.A.AchsFaktorA);
                    PosDB = (int)(DAT.A.PosIstB / DAT.A.AchsFaktorB);
                    PosDW = (int)(DAT.A.PosIstW / DAT.A.AchsFaktorW);
                    if ((DAT.COMD.ControlProps & 0x00010000) == 0x00010000)
                    {
                        PosDV = (int)(DAT.A.PosIstV / DAT.A.AchsFaktorV);
                    }
                } /* if ((DAT.COMD.ControlProps & 0x00004000) == 0x00004000) */
                if (ErrorCode != 0)
                {
                    ErrorCode = ErrorCode;
                }
                SendLong(PosDX, ref ErrorCode);
                if (ErrorCode != 0)
                {
                    ErrorCode = ErrorCode;
                }
                SendLong(PosDY, ref ErrorCode);
                if (ErrorCode != 0)
                {
                    ErrorCode = ErrorCode;
                }
                SendLong(PosDZ, ref ErrorCode);
                if (ErrorCode != 0)
                {
                    ErrorCode = ErrorCode;
                }
                SendLong(PosDU, ref ErrorCode);
                if (ErrorCode != 0)
                {
                    ErrorCode = ErrorCode;
                }
                SendLong(PosDC, ref ErrorCode);
                if (ErrorCode != 0)
                {
                    ErrorCode = ErrorCode;
                }
                // The optional axes follow the same 0x4000 and 0x10000 rule as the other frames,
                // giving 5, 8 or 9 longs in total.
                if ((DAT.COMD.ControlProps & 0x00004000) == 0x00004000)
                {
                    if (ErrorCode != 0)
                    {
                        ErrorCode = ErrorCode;
                    }
                    SendLong(PosDA, ref ErrorCode);
                    if (ErrorCode != 0)
                    {
                        ErrorCode = ErrorCode;
                    }
                    SendLong(PosDB, ref ErrorCode);
                    if (ErrorCode != 0)
                    {
                        ErrorCode = ErrorCode;
                    }
                    SendLong(PosDW, ref ErrorCode);
                    if (ErrorCode != 0)
                    {
                        ErrorCode = ErrorCode;
                    }
                    if ((DAT.COMD.ControlProps & 0x00010000) == 0x00010000)
                    {
                        SendLong(PosDV, ref ErrorCode);
                        if (ErrorCode != 0)
                        {
                            ErrorCode = ErrorCode;
                        }
                    }
                } /* if ((DAT.COMD.ControlProps & 0x00004000) == 0x00004000) */
                if (ErrorCode == 0)
                {
                    WaitCode(ACK, out ErrorCode);
                    if (ErrorCode != 0)
                    {
                        ErrorCode = ErrorCode;
                    }
                    if (ErrorCode == 0)
                    {
                        WaitCode(ENQ, out ErrorCode);
                        if (ErrorCode == 0)
                        {
                            // PosIstC is computed again from PosMaxC/2, while the step counters
                            // take PosDC, the value actually sent.
                            DAT.A.PosIstC = DAT.A.PosMaxC/2;
                            DAT.A.RealSpoolSchritteC = PosDC; //Setze Ist-Wert auf Halber Wert max und
                            DAT.A.StepsIstC = DAT.A.RealSpoolSchritteC; // übertrage die Spulschritte in die Anzeigewindows
                        }
                    }
                    if (ErrorCode != 0)
                    {
                        ErrorCode = ErrorCode;
                    }
                } /* if (ErrorCode == 0) */
            } /* if (ErrorCode == 0) */
            else
            {
                ErrorCode = ErrorCode;
            }
            if (COMLogOn == true)
            {
                myCOMLog.WriteToLogFile("Ende SendKoordinaten ==>:" + DateTime.Now.ToString() + "ErrorCode = " + ErrorCode.ToString());
            }
        }
		/// <summary>
		/// Zeroes the U axis with command 45. The frame layout depends on ControlProps. With bit
		/// 0x2000 set, the full frame puts 0 in the U slot and repeats the current positions of
		/// every other axis. With bit 0x2000 clear, the layouts described below apply. PosIstU,
		/// RealSpoolSchritteU and StepsIstU are cleared only after ACK and ENQ.
		/// </summary>
		public void UAchseNullen(ref int ErrorCode)
		{  // Setzt U Achse auf Null
			int xx = 0;
			int yy = 0;
			int zz = 0;
			int uu = 0;
			int vv = 0;
			int wa = 0;
			int wb = 0;
			int ww = 0;
			int wv = 0;
			ErrorCode = 0;
			SendBef(45, SYN, out ErrorCode, OutCOM.NormTOut);
			if (ErrorCode == 0)
			{
                // With 0x2000 clear and bit 0x4 set, X, Y, Z and U are sent as four longs. Without
                // 0x4 the frame is the one SendKoordinaten sends such a controller: X, Y, Z in
                // 1/100 mm and U with 0x1, or X, Y, Z in steps with 0x20.
                if ((DAT.COMD.ControlProps & 0x00002000) == 0x00000000)
                {
                    if ((DAT.COMD.ControlProps & 0x00000004) != 0x00000000)
                    {
                        // Four longs are sent: X, Y and Z in steps, then U as 0. C and the
                        // optional axes are not part of this layout.
                        xx = (int)(DAT.A.PosIstX / DAT.A.AchsFaktorX);
                        yy = (int)(DAT.A.PosIstY / DAT.A.AchsFaktorY);
                        zz = (int)(DAT.A.PosIstZ / DAT.A.AchsFaktorZ);
                        uu = 0;
                        SendLong(xx, ref ErrorCode);
                        if (ErrorCode != 0)
                        {
                            ErrorCode = ErrorCode;
                        }
                        SendLong(yy, ref ErrorCode);
                        if (ErrorCode != 0)
                        {
                            ErrorCode = ErrorCode;
                        }
                        SendLong(zz, ref ErrorCode);
                        if (ErrorCode != 0)
                        {
                            ErrorCode = ErrorCode;
                        }
                        SendLong(uu, ref ErrorCode);
                        if (ErrorCode == 0)
                        {
                            WaitCode(ACK, out ErrorCode);
                            if (ErrorCode != 0)
                            {
                                ErrorCode = ErrorCode;
                            }
                            if (ErrorCode == 0)
                            {
                                WaitCode(ENQ, out ErrorCode);
                                if (ErrorCode == 0)
                                {
                                    DAT.A.PosIstU = 0;
                                    DAT.A.RealSpoolSchritteU = 0;//Setze Ist-Wert auf Null und
                                    DAT.A.StepsIstU = DAT.A.RealSpoolSchritteU;// übertrage die Spulschritte in die Anzeigewindows
                                }
                            }
                            if (ErrorCode != 0)
                            {
                                ErrorCode = ErrorCode;
                            }
                        }
                    } /* if ((DAT.COMD.ControlProps & 0x00000004) != 0x00000000) */
                    else
                    {
                        if ((DAT.COMD.ControlProps & 0x00000020) == 0x00000000)
                        {
                            // In this layout positions go as hundredths: PosIstX 12.5 is sent as
                            // 1250. Each value is cast to float before scaling, then truncated to
                            // int.
                            SendLong((int)((float)DAT.A.PosIstX * 100), ref ErrorCode);
                            SendLong((int)((float)DAT.A.PosIstY * 100), ref ErrorCode);
                            SendLong((int)((float)DAT.A.PosIstZ * 100), ref ErrorCode);
                            // U is appended as a fourth long only with bit 0x1. It is 0 here
                            // because uu still holds its initial value, and without the bit the
                            // frame has only three longs.
                            if ((DAT.COMD.ControlProps & 0x00000001) == 0x00000001)
                                SendLong(uu, ref ErrorCode);
                        }
                        else
                        {
                            // With bit 0x20 the three positions go in steps, divided by
                            // AchsFaktor, and no U long follows.
                            SendLong((int)(DAT.A.PosIstX / DAT.A.AchsFaktorX), ref ErrorCode);
                            SendLong((int)(DAT.A.PosIstY / DAT.A.AchsFaktorY), ref ErrorCode);
                            SendLong((int)(DAT.A.PosIstZ / DAT.A.AchsFaktorZ), ref ErrorCode);
                        }
                        // Each wait runs only if everything before it succeeded. The U values are
                        // cleared only when ErrorCode is still 0 after ENQ.
                        if (ErrorCode == 0)
                            WaitCode(ACK, out ErrorCode);
                        if (ErrorCode == 0)
                            WaitCode(ENQ, out ErrorCode);
                        if (ErrorCode == 0)
                        {
                            DAT.A.PosIstU = 0;
                            DAT.A.RealSpoolSchritteU = 0;
                            DAT.A.StepsIstU = DAT.A.RealSpoolSchritteU;
                        }
                    }
                }
                else
                {
                    // Full frame as in CAchseNullen, except the U slot is 0 and the fifth long
                    // carries the current C position.
                    xx = (int)(DAT.A.PosIstX / DAT.A.AchsFaktorX);
                    yy = (int)(DAT.A.PosIstY / DAT.A.AchsFaktorY);
                    zz = (int)(DAT.A.PosIstZ / DAT.A.AchsFaktorZ);
                    uu = 0;
                    vv = (int)(DAT.A.PosIstC / DAT.A.AchsFaktorC);
                    if ((DAT.COMD.ControlProps & 0x00004000) == 0x00004000)
                    {
                        wa = (int)(DAT.A.PosIstA / DAT.A.AchsFaktorA);
                        wb = (int)(DAT.A.PosIstB / DAT.A.AchsFaktorB);
                        ww = (int)(DAT.A.PosIstW / DAT.A.AchsFaktorW);
                        if ((DAT.COMD.ControlProps & 0x00010000) == 0x00010000)
                        {
                            wv = (int)(DAT.A.PosIstV / DAT.A.AchsFaktorV);
                        }
                    } /* if ((DAT.COMD.ControlProps & 0x00004000) == 0x00004000) */
                    if (ErrorCode != 0)
                    {
                        ErrorCode = ErrorCode;
                    }
                    SendLong(xx, ref ErrorCode);
                    if (ErrorCode != 0)
                    {
                        ErrorCode = ErrorCode;
                    }
                    SendLong(yy, ref ErrorCode);
                    if (ErrorCode != 0)
                    {
                        ErrorCode = ErrorCode;
                    }
                    SendLong(zz, ref ErrorCode);
                    if (ErrorCode != 0)
                    {
                        ErrorCode = ErrorCode;
                    }
                    SendLong(uu, ref ErrorCode);
                    if (ErrorCode != 0)
                    {
                        ErrorCode = ErrorCode;
                    }
                    SendLong(vv, ref ErrorCode);
                    if (ErrorCode != 0)
                    {
                        ErrorCode = ErrorCode;
                    }
                    if ((DAT.COMD.ControlProps & 0x00004000) == 0x00004000)
                    {
                        if (ErrorCode != 0)
                        {
                            ErrorCode = ErrorCode;
                        }
                        SendLong(wa, ref ErrorCode);
                        if (ErrorCode != 0)
                        {
                            ErrorCode = ErrorCode;
                        }
                        SendLong(wb, ref ErrorCode);
                        if (ErrorCode != 0)
                        {
                            ErrorCode = ErrorCode;
                        }
                        SendLong(ww, ref ErrorCode);
                        if (ErrorCode != 0)
                        {
                            ErrorCode = ErrorCode;
                        }
                        if ((DAT.COMD.ControlProps & 0x00010000) == 0x00010000)
                        {
                            SendLong(wv, ref ErrorCode);
                            if (ErrorCode != 0)
                            {
                                ErrorCode = ErrorCode;
                            }
                        }
                    } /* if ((DAT.COMD.ControlProps & 0x00004000) == 0x00004000) */
                    // U state changes only after both ACK and ENQ, as in the other layouts.
                    if (ErrorCode == 0)
                    {
                        WaitCode(ACK, out ErrorCode);
                        if (ErrorCode != 0)
                        {
                            ErrorCode = ErrorCode;
                        }
                        if (ErrorCode == 0)
                        {
                            WaitCode(ENQ, out ErrorCode);
                            if (ErrorCode == 0)
                            {
                                DAT.A.PosIstU = 0;
                                DAT.A.RealSpoolSchritteU = 0;//Setze Ist-Wert auf Null und
                                DAT.A.StepsIstU = DAT.A.RealSpoolSchritteU;// übertrage die Spulschritte in die Anzeigewindows
                            }
                        }
                        if (ErrorCode != 0)
                        {
                            ErrorCode = ErrorCode;
                        }
                    } /* if (ErrorCode == 0) */
                }
            } /* if (ErrorCode == 0) */
            else
            {
                ErrorCode = ErrorCode;
            }
            if (COMLogOn == true)
            {
                myCOMLog.WriteToLogFile("Ende SendKoordinaten ==>:" + DateTime.Now.ToString() + "ErrorCode = " + ErrorCode.ToString());
            }
		} /* UAchseNullen */
		/// <summary>
		/// Zeroes the A axis, which has a slot only when bit 0x4000 is set. Without that bit
		/// nothing is sent and ErrorCode stays 0. The frame carries X, Y, Z, U and C from their
		/// current positions, A as 0, then B, W, and V with bit 0x10000. PosIstA and
		/// RealSpoolSchritteA are cleared after ACK and ENQ.
		/// </summary>
		public void AAchseNullen(out int ErrorCode)
		{  // Setzt A Achse auf Null
			int xx = 0;
			int yy = 0;
			int zz = 0;
			int uu = 0;
			int vv = 0;
			int wa = 0;
			int wb = 0;
			int ww = 0;
			int wv = 0;
			ErrorCode = 0;

			if ((DAT.COMD.ControlProps & 0x00004000) == 0x00004000)
			{
                SendBef(45, SYN, out ErrorCode, OutCOM.NormTOut);
                if (ErrorCode == 0)
			    {
				    // All five base axes, including U and C, go in steps, so the controller
				    // receives every axis's current position except A.
				    xx = (int)(DAT.A.PosIstX / DAT.A.AchsFaktorX);
				    yy = (int)(DAT.A.PosIstY / DAT.A.AchsFaktorY);
				    zz = (int)(DAT.A.PosIstZ / DAT.A.AchsFaktorZ);
                    uu = (int)(DAT.A.PosIstU / DAT.A.AchsFaktorU);
                    vv = (int)(DAT.A.PosIstC / DAT.A.AchsFaktorC);
                    if ((DAT.COMD.ControlProps & 0x00004000) == 0x00004000)
                    {
                        wa = 0;
                        wb = (int)(DAT.A.PosIstB / DAT.A.AchsFaktorB);
                        ww = (int)(DAT.A.PosIstW / DAT.A.AchsFaktorW);
                        if ((DAT.COMD.ControlProps & 0x00010000) == 0x00010000)
                        {
                            wv = (int)(DAT.A.PosIstV / DAT.A.AchsFaktorV);
                        }
                    } /* if ((DAT.COMD.ControlProps & 0x00004000) == 0x00004000) */

				    if ((ErrorCode != 0))
				    {
					    ErrorCode = ErrorCode;
				    }
				    SendLong(xx, ref ErrorCode);
				    if ((ErrorCode != 0))
				    {
					    ErrorCode = ErrorCode;
				    }
				    SendLong(yy, ref ErrorCode);
				    if ((ErrorCode != 0))
				    {
					    ErrorCode = ErrorCode;
				    }
				    SendLong(zz, ref ErrorCode);
				    if ((ErrorCode != 0))
				    {
					    ErrorCode = ErrorCode;
				    }
				    SendLong(uu, ref ErrorCode);
				    if ((ErrorCode != 0))
				    {
					    ErrorCode = ErrorCode;
				    }
				    SendLong(vv, ref ErrorCode);
				    if ((ErrorCode != 0))
				    {
					    ErrorCode = ErrorCode;
				    }
                    if ((DAT.COMD.ControlProps & 0x00004000) == 0x00004000)
                    {
                        if ((ErrorCode != 0))
                        {
                            ErrorCode = ErrorCode;
                        }
                        SendLong(wa, ref ErrorCode);
                        if ((ErrorCode != 0))
                        {
                            ErrorCode = ErrorCode;
                        }
                        SendLong(wb, ref ErrorCode);
                        if ((ErrorCode != 0))
                        {
                            ErrorCode = ErrorCode;
                        }
                        SendLong(ww, ref ErrorCode);
                        if ((ErrorCode != 0))
                        {
                            ErrorCode = ErrorCode;
                        }
                        if ((DAT.COMD.ControlProps & 0x00010000) == 0x00010000)
                        {
                            SendLong(wv, ref ErrorCode);
                            if ((ErrorCode != 0))
                            {
                                ErrorCode = ErrorCode;
                            }
                        }
                    } /* if ((DAT.COMD.ControlProps & 0x00004000) == 0x00004000) */
                }
			    // Also reached when SendBef failed, but then ErrorCode is non-zero and no
			    // handshake is attempted.
			    if (ErrorCode == 0)
			    {
					WaitCode(ACK, out ErrorCode);
					if ((ErrorCode != 0))
					{
						ErrorCode = ErrorCode;
					}
					if (ErrorCode == 0)
					{
						WaitCode(ENQ, out ErrorCode);
						if (ErrorCode == 0)
						{
							// Local A values change only after a successful ENQ, so a failed
							// exchange leaves PosIstA unchanged.
							DAT.A.PosIstA = 0;
							DAT.A.RealSpoolSchritteA = 0;//Setze Ist-Wert auf Null
						}
					}
					if ((ErrorCode != 0))
					{
						ErrorCode = ErrorCode;
					}
				}
			}
			else
			{
				ErrorCode = ErrorCode;
			}
            // The end of the call is logged whether or not bit 0x4000 allowed a transfer, so
            // ErrorCode 0 in the log can also mean nothing was sent.
            if (COMLogOn == true)
            {
                myCOMLog.WriteToLogFile("Ende SendKoordinaten ==>:" + DateTime.Now.ToString() + "ErrorCode = " + ErrorCode.ToString());
            }
		} /* AAchseNullen */
    }
}
