/*
 * Turns one straight-line move request for the X, Y, Z, U, C and B axes into a single controller
 * command sent through myOutCOM. The requested positions, taken relative to the current position
 * or to the reference sum, become step targets in the shared DAT.A state. Axes out of range set
 * error bits, and axes with nothing to travel drop out of the motor mask. The axis with the most
 * steps becomes the master, and its speed is derived from configured limits, brake percentages and
 * per-axis share caps, then turned into ramp and timer values by CalcSpeedWerte and related
 * helpers. Finally the command byte, motor mask, speeds, direction bits and step counts are sent
 * in a fixed order, the controller's replies are awaited and HandleStep follows.
 */
using System;

namespace KOSY_MOVE
{
    public partial class Move_Kosy
    {       
        /// <summary>
        /// MotorSave is an axis bit mask: 0x01 X, 0x02 Y, 0x04 Z, 0x08 U, 0x20 C, 0x40 B. Only
        /// flagged axes take their Save value. MassArt nonzero adds the values to the current
        /// positions, and zero adds them to the reference sum. SpeedFlag nonzero selects the
        /// LowSpeed-based speed path. ausKreiszerlegung forces MasterMin to 1 for moves shorter
        /// than one pulse interval. ErrorCode ends as 0 on success, 18 for a refused 0x08 bit, a
        /// mapped range code, or what a controller call returned.
        /// </summary>
        public void UCBAGerade_IF5_PulseA(int MotorSave, int MassArt, int SpeedFlag, double XSave, double YSave, double ZSave, 
        double USave, double CSave, double BSave, bool ausKreiszerlegung, out int ErrorCode)
        {
            //*********************************************************************************************

            double XX;
            double YY;
            double ZZ;
            double UU;
            double CC;
            double BB;
            double dummy;
            // MasterGeschw and MasterLaenge start at 0 because the switches that set them have no
            // case for the A code 5.
            double MasterGeschw = 0;
            double MasterLaenge = 0;
            int Puls;
            int Timer = 0;
            int MasterDiff;
            int MasterMin;
            int SlaveDiff;
            int SlaveMin;
            int Art;
            int MasterAchse;
            int Befehl;
            int Motor;
            int Windung;
            int Schritt;
            int RichtungsBits;
            int ZKorrektur;

            int WinkelMaster;
            int WinkelSlave;
            int WinkelSlaveMin;
            int WinkelSchritt;
            int WinkelWindung;

            int h5;
            // CheckTim, MasterSpeed and SlaveSpeed start at 0 because the cursor timer path sets
            // only Timer, yet all three are sent in the parameter block.
            int CheckTim = 0;
            int MasterSpeed = 0;
            int SlaveSpeed = 0;
            int StartWert;
            int EndWert;

            int RichtungX;
            int RichtungY;
            int RichtungZ;
            int RichtungU;
            int RichtungC;
            int RichtungB;

            float RealSpeed;
            int SpeedFactorI;
            int UU2;

            int MaxSpeedMin;

            double GesamtDiff;
            int BremsFaktorXeck;
            int BremsFaktorYeck;
            int BremsFaktorZeck;
            int BremsFaktorUeck;
            int BremsFaktorCeck;
            int BremsFaktorBeck;

            double dSpeedA;
            double dSpeedZ;

            double Laenge;

            ErrorCode = 0;

            // Reset on every call, so the 128 command offset added before sending applies only
            // when this call takes the cursor timer path.
            DAT.A.SlowOffset = 0;

            OnMoveKosy_ValueChanged(8);

            // Motor is the working mask: bits are cleared for axes with no travel and added for
            // the sent flags. MotorSave keeps the caller's mask for the depth-correction test
            // further down.
            Motor = MotorSave;

            // Bit 0x08, which is handled below as the U axis, is refused with error 18 unless bit
            // 0x1 of ControlProps is set. This test runs before any target or step count is
            // computed.
            if ((Motor & 8) != 0)
            {
                if ((DAT.COMD.ControlProps & 0x1) == 0)
                {
                    ErrorCode = 18; // B-Motor nicht zul\u00E4ssig
                    return;
                }
            }

            // Direction flags default to 0, meaning positive, which is also what an axis left out
            // of the move contributes to RichtungsBits.
            RichtungX = 0; RichtungY = 0; RichtungZ = 0; RichtungU = 0; RichtungC = 0; RichtungB = 0; ZKorrektur = 0;
            // SpeedFactorI only chooses between the LowSpeed path and the VG00 maximum-speed path
            // below.
            SpeedFactorI = SpeedFlag;

            // XL-Achse ausgeklinkt?
            if (!DAT.A.MitZAchse)
            {
                // Without MitZAchse the Z bit is cleared, so Z gets no new target, its
                // StepsDiffAbsZ is zeroed and it cannot become master.
                Motor = (Motor & 0b_1111_1011);
            }

            // Relative mode takes the current actual position plus the offset, e.g. PosIstX 12.5
            // with XSave 2.0 gives PosSollX 14.5. Only flagged axes get a new target; the others
            // keep their previous PosSoll.
            if (MassArt != 0)
            {

                if ((Motor & 0x01) == 0x01) { DAT.A.PosSollX = DAT.A.PosIstX + XSave; }
                if ((Motor & 0x02) == 0x02) { DAT.A.PosSollY = DAT.A.PosIstY + YSave; }
                if ((Motor & 0x04) == 0x04) { DAT.A.PosSollZ = DAT.A.PosIstZ + ZSave; }
                if ((Motor & 0x08) == 0x08) { DAT.A.PosSollU = DAT.A.PosIstU + USave; }
                if ((Motor & 0x20) == 0x20) { DAT.A.PosSollC = DAT.A.PosIstC + CSave; }
                if ((Motor & 0x40) == 0x40) { DAT.A.PosSollB = DAT.A.PosIstB + BSave; }
            }
            else
            {
                // Absolute mode adds the offset to TempPosRef plus PosRef, e.g. TempPosRefX 5,
                // PosRefX 20 and XSave 3 give PosSollX 28.
                if ((Motor & 0x01) == 0x01) { DAT.A.PosSollX = DAT.A.TempPosRefX + DAT.A.PosRefX + XSave; }
                if ((Motor & 0x02) == 0x02) { DAT.A.PosSollY = DAT.A.TempPosRefY + DAT.A.PosRefY + YSave; }
                if ((Motor & 0x04) == 0x04) { DAT.A.PosSollZ = DAT.A.TempPosRefZ + DAT.A.PosRefZ + ZSave; }
                if ((Motor & 0x08) == 0x08) { DAT.A.PosSollU = DAT.A.TempPosRefU + DAT.A.PosRefU + USave; }
                if ((Motor & 0x20) == 0x20) { DAT.A.PosSollC = DAT.A.TempPosRefC + DAT.A.PosRefC + CSave; }
                if ((Motor & 0x40) == 0x40) { DAT.A.PosSollB = DAT.A.TempPosRefB + DAT.A.PosRefB + BSave; }
            }

            // Integer-Obergrenze beachten
            if ((Motor & 0x01) == 0x01)
            {
                // Position becomes steps by adding 0.5 and truncating: 10.003 with AchsFaktorX
                // 0.005 gives 2000.6 + 0.5 = 2001.1, so 2001. The cast truncates toward zero, so
                // results just below zero become 0 and pass the check. The target must lie from 0
                // to StepsMaxX + 2. Otherwise error bit 0x01 is set, and the remaining axes are
                // still checked, so several bits can be set at once.
                DAT.A.StepsSollX = (int)((DAT.A.PosSollX / DAT.A.AchsFaktorX) + 0.5);
                if ((0 <= DAT.A.StepsSollX) && (DAT.A.StepsSollX <= DAT.A.StepsMaxX + 2))
                {
                    // Difference to the actual step count. A negative value is recorded as
                    // direction 1, and its absolute value drives master selection and length. A
                    // zero difference drops the axis from Motor, so it is neither counted as a
                    // moving axis nor chosen as master.
                    DAT.A.StepsDiffX = (DAT.A.StepsSollX) - (DAT.A.StepsIstX);
                    RichtungX = (DAT.A.StepsDiffX >= 0) ? 0 : 1;
                    DAT.A.StepsDiffAbsX = System.Math.Abs(DAT.A.StepsDiffX);
                    if (DAT.A.StepsDiffAbsX == 0) { Motor = (Motor & 0b_1111_1110); }
                }
                else
                {
                    ErrorCode = ErrorCode | 0x01;
                }
            }
            else
            {
                // Unflagged axes get a zero step count, so values from an earlier move do not
                // enter the length, the master selection or the share checks.
                DAT.A.StepsDiffAbsX = 0;
            }

            // Y follows the same rounding and range rule as X, with error bit 0x02.
            if ((Motor & 0x02) == 0x02)
            {
                DAT.A.StepsSollY = (int)(DAT.A.PosSollY / DAT.A.AchsFaktorY + 0.5);
                if ((0 <= DAT.A.StepsSollY) && (DAT.A.StepsSollY <= DAT.A.StepsMaxY + 2))
                {
                    DAT.A.StepsDiffY = (DAT.A.StepsSollY) - (DAT.A.StepsIstY);
                    RichtungY = (DAT.A.StepsDiffY >= 0) ? 0 : 1;
                    DAT.A.StepsDiffAbsY = System.Math.Abs(DAT.A.StepsDiffY);
                    if (DAT.A.StepsDiffAbsY == 0) { Motor = (Motor & 0b_1111_1101); }
                }
                else
                {
                    ErrorCode = ErrorCode | 0x02;
                }
            }
            else
            {
                DAT.A.StepsDiffAbsY = 0;
            }

            // Z follows the same rule with error bit 0x04. This block is reached only when
            // MitZAchse kept the Z bit.
            if ((Motor & 0x04) == 0x04)
            {
                DAT.A.StepsSollZ = (int)((DAT.A.PosSollZ / DAT.A.AchsFaktorZ) + 0.5);
                if ((0 <= DAT.A.StepsSollZ) && (DAT.A.StepsSollZ <= DAT.A.StepsMaxZ + 2))
                {
                    DAT.A.StepsDiffZ = (DAT.A.StepsSollZ) - (DAT.A.StepsIstZ);
                    RichtungZ = (DAT.A.StepsDiffZ >= 0) ? 0 : 1;
                    DAT.A.StepsDiffAbsZ = System.Math.Abs(DAT.A.StepsDiffZ);
                    if (DAT.A.StepsDiffAbsZ == 0)
                    {
                        Motor = (Motor & 0b_1111_1011);
                    }
                }
                else
                {
                    ErrorCode = ErrorCode | 0x04;
                }
            }
            else
            {
                DAT.A.StepsDiffAbsZ = 0;
            }

            // U follows the same rounding and range rule, with error bit 0x08.
            if ((Motor & 0x08) == 0x08)
            {
                // Integer-Obergrenze beachten
                DAT.A.StepsSollU =
                    (int)((DAT.A.PosSollU / DAT.A.AchsFaktorU) + 0.5);
                if ((0 <= DAT.A.StepsSollU) && (DAT.A.StepsSollU <= DAT.A.StepsMaxU + 2))
                {
                    DAT.A.StepsDiffU = (DAT.A.StepsSollU) - (DAT.A.StepsIstU);
                    RichtungU = (DAT.A.StepsDiffU >= 0) ? 0 : 1;
                    DAT.A.StepsDiffAbsU = System.Math.Abs(DAT.A.StepsDiffU);
                    if (DAT.A.StepsDiffAbsU == 0)
                    {
                        Motor = (Motor & 0b_1111_0111);
                    }
                    else
                    {
                        // When U actually moves and UAxisAntriebsmotor is 0, a U servo marked off
                        // is switched on first, but only if no error bit is set yet. The off flag
                        // is cleared only if UServoAnAus left ErrorCode at 0, and the wait after
                        // switching on runs in either case. A nonzero code from this call is
                        // tested by the same mapping below and stops the move.
                        if (DAT.A.UAxisAntriebsmotor == 0)
                        {
                            if (DAT.A.ServoAusUAchse != 0 && ErrorCode == 0)
                            {
                                myOutCOM.UServoAnAus(1, ref ErrorCode);
                                if (ErrorCode == 0) DAT.A.ServoAusUAchse = 0;
                                myOutCOM.WarteNachServoAn();
                            }
                        }
                    }
                }
                else
                {
                    ErrorCode = ErrorCode | 0x08;
                }
            }
            else
            {
                DAT.A.StepsDiffAbsU = 0;
            }

            // C rounds with Math.Floor, so negative targets round correctly: -12.3 steps plus 0.5
            // floors to -12. The lower limit for C is -1048575 steps, whereas the other axes must
            // stay at 0 or above. Error bit 0x20 marks a C target out of range.
            if ((Motor & 0x20) == 0x20)
            {
                // Integer-Obergrenze beachten
                DAT.A.StepsSollC =
                   (int)System.Math.Floor((DAT.A.PosSollC / DAT.A.AchsFaktorC) + 0.5);
                if ((-1048575 <= DAT.A.StepsSollC) && (DAT.A.StepsSollC <= DAT.A.StepsMaxC + 2))
                {
                    DAT.A.StepsDiffC = (DAT.A.StepsSollC) - (DAT.A.StepsIstC);
                    RichtungC = (DAT.A.StepsDiffC >= 0) ? 0 : 1;
                    DAT.A.StepsDiffAbsC = System.Math.Abs(DAT.A.StepsDiffC);
                    if (DAT.A.StepsDiffAbsC == 0)
                    {
                        Motor = (Motor & 0b_1101_1111);
                    }
                    else
                    {
                        // The C servo is switched on only when CodeCAchse_ServoCAchse is 0,
                        // ServoCAxisActivated is nonzero, the servo is marked off and no error bit
                        // is set yet. ServoIstAus is then set to 0, and the wait follows.
                        if (DAT.A.CodeCAchse_ServoCAchse == 0)
                        {
                            if (DAT.A.ServoCAxisActivated != 0)
                            {
                                if (DAT.A.ServoIstAus != 0 && ErrorCode == 0)
                                {
                                    myOutCOM.SendServoAnAus(1, ref ErrorCode);
                                    DAT.A.ServoIstAus = 0;
                                    myOutCOM.WarteNachServoAn();
                                }
                            }
                        }
                    }
                }
                else
                {
                    ErrorCode = ErrorCode | 0x20;
                }
            }
            else
            {
                DAT.A.StepsDiffAbsC = 0;
            }

            // B follows the same rule as X, with error bit 0x40.
            if ((Motor & 0x40) == 0x40)
            {
                // Integer-Obergrenze beachten
                DAT.A.StepsSollB = (int)((DAT.A.PosSollB / DAT.A.AchsFaktorB) + 0.5);
                if ((0 <= DAT.A.StepsSollB) && (DAT.A.StepsSollB <= DAT.A.StepsMaxB + 2))
                {
                    DAT.A.StepsDiffB = (DAT.A.StepsSollB) - (DAT.A.StepsIstB);
                    RichtungB = (DAT.A.StepsDiffB >= 0) ? 0 : 1;
                    DAT.A.StepsDiffAbsB = System.Math.Abs(DAT.A.StepsDiffB);
                    if (DAT.A.StepsDiffAbsB == 0) { Motor = (Motor & 0b_1011_1111); }
                }
                else
                {
                    ErrorCode = ErrorCode | 0x40;
                }
            }
            else
            {
                DAT.A.StepsDiffAbsB = 0;
            }

            // The A axis gets no target in this move, so its counts are zeroed before master
            // selection compares against them.
            DAT.A.StepsDiffA = 0;
            DAT.A.StepsDiffAbsA = 0;

            // The error bits are folded into one code. Values 1 to 7, meaning only X, Y or Z out
            // of range, stay as they are. Values 0x08 to 0x1F get 124 added, and anything above
            // 0x1F gets 171 added. For example, X and Z give 5, U alone gives 8 + 124 = 132, and C
            // alone gives 32 + 171 = 203. A code left by a servo call is tested the same way, and
            // no move is sent.
            if (ErrorCode != 0)
            {
                if ((ErrorCode >= 0x08) && (ErrorCode <= 0x1F))
                {
                    ErrorCode = ErrorCode + 124;
                }
                else
                {
                    if (ErrorCode > 0x1F)
                    {
                        ErrorCode = ErrorCode + 171;
                    }
                }
            }
            else // Bewegung absetzen
            {
                // Every axis bit has been cleared, so nothing is sent and ErrorCode stays 0.
                if (Motor == 0) { return; }
                // Bit 0x80 is added to the mask that is sent. The 0b_1110_1111 mask used for axis
                // counting keeps this bit and clears only bit 0x10.
                Motor = Motor | 128;

                // Double copies of the step counts, so the length, share and speed products are
                // computed in floating point.
                XX = DAT.A.StepsDiffAbsX;
                YY = DAT.A.StepsDiffAbsY;
                ZZ = DAT.A.StepsDiffAbsZ;
                UU = DAT.A.StepsDiffAbsU;
                CC = DAT.A.StepsDiffAbsC;
                BB = DAT.A.StepsDiffAbsB;

                // L\u00E4ngenberechnung: L=SQR( (X/Schr./St)**2 + ... )
                Laenge = System.Math.Pow(DAT.A.AchsFaktorX * DAT.A.StepsDiffAbsX, 2);
                Laenge += System.Math.Pow(DAT.A.AchsFaktorY * DAT.A.StepsDiffAbsY, 2);
                Laenge += System.Math.Pow(DAT.A.AchsFaktorZ * DAT.A.StepsDiffAbsZ, 2);
                Laenge += System.Math.Pow(DAT.A.AchsFaktorU * DAT.A.StepsDiffAbsU, 2);
                Laenge += System.Math.Pow(DAT.A.AchsFaktorC * DAT.A.StepsDiffAbsC, 2);
                Laenge += System.Math.Pow(DAT.A.AchsFaktorB * DAT.A.StepsDiffAbsB, 2);
                // Laenge is the root of the summed squares of each axis's steps times its axis
                // factor. For example, X 300 steps and Y 400 steps at factor 0.01 give sqrt(9 +
                // 16) = 5.
                Laenge = System.Math.Sqrt(Laenge);

                // schnellste Achse wird der Master
                Art = 10;// Default-Wert. Master-Steps=16Bit, Slave-Steps=32-Bit Zaehler
                // Master selection picks the first axis in the order X, Y, Z, U, C, B whose step
                // count is at least every other axis's count. Ties therefore go to the earlier
                // axis: with X 400, Y 400 and Z 100, X is master. Puls takes the master's count.
                // The remaining counts fill MasterDiff, SlaveDiff, SlaveMin, Schritt and Windung
                // in axis order, and MasterMin takes A's zero count until it is replaced below.
                if ((DAT.A.StepsDiffAbsX >= DAT.A.StepsDiffAbsY)
                  && (DAT.A.StepsDiffAbsX >= DAT.A.StepsDiffAbsZ)
                  && (DAT.A.StepsDiffAbsX >= DAT.A.StepsDiffAbsU)
                  && (DAT.A.StepsDiffAbsX >= DAT.A.StepsDiffAbsC)
                  && (DAT.A.StepsDiffAbsX >= DAT.A.StepsDiffAbsB)
              && (DAT.A.StepsDiffAbsX >= DAT.A.StepsDiffAbsA))
                {
                    Befehl = 0;
                    Puls = DAT.A.StepsDiffAbsX;
                    MasterDiff = DAT.A.StepsDiffAbsY;
                    SlaveDiff = DAT.A.StepsDiffAbsZ;
                    SlaveMin = DAT.A.StepsDiffAbsU;
                    Schritt = DAT.A.StepsDiffAbsC;
                    Windung = DAT.A.StepsDiffAbsB;
                    MasterMin = DAT.A.StepsDiffAbsA;
                }
                else
                {
                    if ((DAT.A.StepsDiffAbsY >= DAT.A.StepsDiffAbsX)
                     && (DAT.A.StepsDiffAbsY >= DAT.A.StepsDiffAbsZ)
                     && (DAT.A.StepsDiffAbsY >= DAT.A.StepsDiffAbsU)
                     && (DAT.A.StepsDiffAbsY >= DAT.A.StepsDiffAbsC)
                     && (DAT.A.StepsDiffAbsY >= DAT.A.StepsDiffAbsB)
                  && (DAT.A.StepsDiffAbsY >= DAT.A.StepsDiffAbsA))
                    {
                        Befehl = 1;
                        Puls = DAT.A.StepsDiffAbsY;
                        MasterDiff = DAT.A.StepsDiffAbsX;
                        SlaveDiff = DAT.A.StepsDiffAbsZ;
                        SlaveMin = DAT.A.StepsDiffAbsU;
                        Schritt = DAT.A.StepsDiffAbsC;
                        Windung = DAT.A.StepsDiffAbsB;
                        MasterMin = DAT.A.StepsDiffAbsA;
                    }
                    else
                    {
                        if ((DAT.A.StepsDiffAbsZ >= DAT.A.StepsDiffAbsX)
                         && (DAT.A.StepsDiffAbsZ >= DAT.A.StepsDiffAbsY)
                         && (DAT.A.StepsDiffAbsZ >= DAT.A.StepsDiffAbsU)
                         && (DAT.A.StepsDiffAbsZ >= DAT.A.StepsDiffAbsC)
                         && (DAT.A.StepsDiffAbsZ >= DAT.A.StepsDiffAbsB)
                    && (DAT.A.StepsDiffAbsZ >= DAT.A.StepsDiffAbsA))
                        {
                            Befehl = 2;
                            Puls = DAT.A.StepsDiffAbsZ;
                            MasterDiff = DAT.A.StepsDiffAbsX;
                            SlaveDiff = DAT.A.StepsDiffAbsY;
                            SlaveMin = DAT.A.StepsDiffAbsU;
                            Schritt = DAT.A.StepsDiffAbsC;
                            Windung = DAT.A.StepsDiffAbsB;
                            MasterMin = DAT.A.StepsDiffAbsA;
                        }
                        else
                        {
                            if ((DAT.A.StepsDiffAbsU >= DAT.A.StepsDiffAbsX)
                             && (DAT.A.StepsDiffAbsU >= DAT.A.StepsDiffAbsY)
                             && (DAT.A.StepsDiffAbsU >= DAT.A.StepsDiffAbsZ)
                             && (DAT.A.StepsDiffAbsU >= DAT.A.StepsDiffAbsC)
                             && (DAT.A.StepsDiffAbsU >= DAT.A.StepsDiffAbsB)
                        && (DAT.A.StepsDiffAbsU >= DAT.A.StepsDiffAbsA))
                            {
                                Befehl = 3;
                                Puls = DAT.A.StepsDiffAbsU;
                                MasterDiff = DAT.A.StepsDiffAbsX;
                                SlaveDiff = DAT.A.StepsDiffAbsY;
                                SlaveMin = DAT.A.StepsDiffAbsZ;
                                Schritt = DAT.A.StepsDiffAbsC;
                                Windung = DAT.A.StepsDiffAbsB;
                                MasterMin = DAT.A.StepsDiffAbsA;
                            }
                            else
                            {
                                if ((DAT.A.StepsDiffAbsC >= DAT.A.StepsDiffAbsX)
                                && (DAT.A.StepsDiffAbsC >= DAT.A.StepsDiffAbsY)
                                && (DAT.A.StepsDiffAbsC >= DAT.A.StepsDiffAbsZ)
                                && (DAT.A.StepsDiffAbsC >= DAT.A.StepsDiffAbsU)
                                && (DAT.A.StepsDiffAbsC >= DAT.A.StepsDiffAbsB)
                                && (DAT.A.StepsDiffAbsC >= DAT.A.StepsDiffAbsA))
                                {
                                    Befehl = 4;
                                    Puls = DAT.A.StepsDiffAbsC;
                                    MasterDiff = DAT.A.StepsDiffAbsX;
                                    SlaveDiff = DAT.A.StepsDiffAbsY;
                                    SlaveMin = DAT.A.StepsDiffAbsZ;
                                    Schritt = DAT.A.StepsDiffAbsU;
                                    Windung = DAT.A.StepsDiffAbsB;
                                    MasterMin = DAT.A.StepsDiffAbsA;
                                }
                                else
                                {
                                    if ((DAT.A.StepsDiffAbsB >= DAT.A.StepsDiffAbsX)
                                    && (DAT.A.StepsDiffAbsB >= DAT.A.StepsDiffAbsY)
                                    && (DAT.A.StepsDiffAbsB >= DAT.A.StepsDiffAbsZ)
                                    && (DAT.A.StepsDiffAbsB >= DAT.A.StepsDiffAbsU)
                                    && (DAT.A.StepsDiffAbsB >= DAT.A.StepsDiffAbsC)
                                    && (DAT.A.StepsDiffAbsB >= DAT.A.StepsDiffAbsA))
                                    {
                                        Befehl = 6;
                                        Puls = DAT.A.StepsDiffAbsB;
                                        MasterDiff = DAT.A.StepsDiffAbsX;
                                        SlaveDiff = DAT.A.StepsDiffAbsY;
                                        SlaveMin = DAT.A.StepsDiffAbsZ;
                                        Schritt = DAT.A.StepsDiffAbsU;
                                        Windung = DAT.A.StepsDiffAbsC;
                                        MasterMin = DAT.A.StepsDiffAbsA;
                                    }
                                    else
                                    {
                                        Befehl = 5;
                                        Puls = DAT.A.StepsDiffAbsA;
                                        MasterDiff = DAT.A.StepsDiffAbsX;
                                        SlaveDiff = DAT.A.StepsDiffAbsY;
                                        SlaveMin = DAT.A.StepsDiffAbsZ;
                                        Schritt = DAT.A.StepsDiffAbsU;
                                        Windung = DAT.A.StepsDiffAbsC;
                                        MasterMin = DAT.A.StepsDiffAbsB;
                                    }
                                }
                            }
                        }
                    }
                }

                // MasterAchse keeps the axis code (X 0, Y 1, Z 2, U 3, C 4, B 6, A 5), which the
                // later switches read. Befehl becomes the base of the command byte, offset by 28.
                MasterAchse = Befehl;
                Befehl = Befehl + 28;
                // MasterMin now holds how many whole PulsAbstandAktuell intervals fit in the path
                // length, truncated. A move shorter than one interval gets 1 if it falls short by
                // less than three X axis factors, or if it comes from a circle decomposition. For
                // example, Laenge 0.99, interval 1.0 and AchsFaktorX 0.01 give 0.01 < 0.03, so
                // MasterMin is 1; with Laenge 0.5 it stays 0.
                MasterMin = (int)(Laenge / DAT.A.PulsAbstandAktuell);
                if (MasterMin == 0)
                {
                    if (DAT.A.PulsAbstandAktuell - Laenge < 3 * DAT.A.AchsFaktorX || ausKreiszerlegung)
                    {
                        MasterMin = 1;
                    }
                }

                // Each axis moving in the negative direction sets one bit, with X 1, Y 2, Z 4, U
                // 8, C 16 and B 32. X and C negative give 1 + 16 = 17.
                RichtungsBits = 0;
                if (RichtungX != 0) { RichtungsBits = RichtungsBits + 1; }
                if (RichtungY != 0) { RichtungsBits = RichtungsBits + 2; }
                if (RichtungZ != 0) { RichtungsBits = RichtungsBits + 4; }
                if (RichtungU != 0) { RichtungsBits = RichtungsBits + 8; }
                if (RichtungC != 0) { RichtungsBits = RichtungsBits + 16; }
                if (RichtungB != 0) { RichtungsBits = RichtungsBits + 32; }

                // MasterLaenge is the master's step count as a double. It is the reference for the
                // per-axis share percentages and for the final real-speed figure.
                switch (MasterAchse)
                {
                    case 0:
                        MasterLaenge = XX;
                        break;
                    case 1:
                        MasterLaenge = YY;
                        break;
                    case 2:
                        MasterLaenge = ZZ;
                        break;
                    case 3:
                        MasterLaenge = UU;
                        break;
                    case 4:
                        MasterLaenge = CC;
                        break;
                    case 6:
                        MasterLaenge = BB;
                        break;
                }

                WinkelMaster = DrehWinkGrad(Puls, MasterDiff);
                WinkelSlave = DrehWinkGrad(Puls, SlaveDiff);
                WinkelSlaveMin = DrehWinkGrad(Puls, SlaveMin);
                WinkelSchritt = DrehWinkGrad(Puls, Schritt);
                WinkelWindung = DrehWinkGrad(Puls, Windung);

                // GesamtDiff is the step-count path length used to scale speed onto the master. X,
                // Y and Z always count, B counts only when BAxisMode is 0 or B is master, and U or
                // C count only when that axis is master. For example, X 300, Y 400 and C 200 make
                // Y master and give sqrt(300² + 400²) = 500, with C left out.
                GesamtDiff = XX * XX + YY * YY + ZZ * ZZ;
                if ((DAT.A.BAxisMode == 0) || (MasterAchse == 6))
                {
                    GesamtDiff = GesamtDiff + BB * BB;
                }
                if (MasterAchse == 3)
                {                    
                    GesamtDiff = GesamtDiff + UU * UU;
                }
                else
                {
                    if (MasterAchse == 4)
                    {
                        GesamtDiff = GesamtDiff + CC * CC;
                    }
                }
                GesamtDiff = System.Math.Sqrt(GesamtDiff);

                // Slow path: the speed starts from LowSpeed and is tracked twice, as the integer
                // UU2 (at least 1) and as the double dSpeedA (at least 0.01). Only the cursor
                // timer calculation reads the double.
                if (SpeedFactorI != 0)
                {
                    UU2 = (int)System.Math.Max(1.0, DAT.A.LowSpeed);
                    dSpeedA = (float)System.Math.Max(0.01, DAT.A.LowSpeed);

                    // Both values are capped by the VG01 limit for the number of axes GetNumAxis
                    // reports with bit 0x10 masked off. Any count other than 1, 2 or 3 uses the
                    // four-axis limit.
                    switch (GetNumAxis(Motor & 0b_1110_1111))
                    {
                        case 1:
                            UU2 = System.Math.Min(UU2, DAT.A.VG01Max1Achs);
                            dSpeedA = System.Math.Min(dSpeedA, DAT.A.VG01Max1Achs);
                            break;
                        case 2:
                            UU2 = System.Math.Min(UU2, DAT.A.VG01Max2Achs);
                            dSpeedA = System.Math.Min(dSpeedA, DAT.A.VG01Max2Achs);
                            break;
                        case 3:
                            UU2 = System.Math.Min(UU2, DAT.A.VG01Max3Achs);
                            dSpeedA = System.Math.Min(dSpeedA, DAT.A.VG01Max3Achs);
                            break;
                        default:
                            UU2 = System.Math.Min(UU2, DAT.A.VG01Max4Achs);
                            dSpeedA = System.Math.Min(dSpeedA, DAT.A.VG01Max4Achs);
                            break;
                    }

                    // BremsFaktor scales the speed as a percentage, and the path speed is then
                    // projected onto the master by MasterLaenge / GesamtDiff. For example,
                    // LowSpeed 100 and BremsFaktor 80 give 80. With a master X of 400 steps on a
                    // 500-step path, the result is 80 * 400 / 500 = 64.
                    UU2 = System.Math.Max(1, UU2 * DAT.A.BremsFaktor / 100);
                    UU2 = (int)System.Math.Max(1.0, MasterLaenge * UU2 / GesamtDiff);

                    // The double speed goes through the same two steps, floored at 0.01 instead of
                    // 1.
                    dSpeedA = (float)System.Math.Max(0.01, dSpeedA * DAT.A.BremsFaktor / 100.0);
                    dSpeedA = (float)System.Math.Max(0.01, MasterLaenge * dSpeedA / GesamtDiff);

                    // MaxSpeedMin and dSpeedZ start at the projected master speed and collect the
                    // lowest cap from the per-axis share checks that follow.
                    MaxSpeedMin = UU2;
                    dSpeedZ = dSpeedA;

                    // Share check for Z: its steps as a percentage of the master's steps, at least
                    // 1. Above BremsZFaktor the speed is cut in proportion. For example, Z 200 of
                    // master 400 gives a share of 50, and with BremsZFaktor 25 and UU2 64 the cap
                    // is 64 * 25 / 50 = 32. The master itself has share 100, so a limit below 100
                    // also cuts the master's own speed.
                    if ((Motor & 0b_0000_0100) != 0)
                    {
                        BremsFaktorZeck = (int)System.Math.Max(1.0, ZZ * 100.0 / MasterLaenge);

                        if (BremsFaktorZeck > DAT.A.BremsZFaktor)
                        {
                            MaxSpeedMin = System.Math.Min(MaxSpeedMin, System.Math.Max(1, UU2 * DAT.A.BremsZFaktor / BremsFaktorZeck));
                            dSpeedZ = (float)System.Math.Min(dSpeedZ, System.Math.Max(0.01, dSpeedA * DAT.A.BremsZFaktor / BremsFaktorZeck));
                        }
                    }

                    // The same check follows for U, X, Y, B and C. Each result passes through
                    // Math.Min, so the order of the checks does not change the final cap.
                    if ((Motor & 0b_0000_1000) == 0b_0000_1000)
                    {
                        BremsFaktorUeck = (int)System.Math.Max(1.0, UU * 100.0 / MasterLaenge);
                        if (BremsFaktorUeck > DAT.A.BremsUFaktor)
                        {
                            MaxSpeedMin = System.Math.Min(MaxSpeedMin, System.Math.Max(1, UU2 * DAT.A.BremsUFaktor / BremsFaktorUeck));
                            dSpeedZ = (float)System.Math.Min(dSpeedZ, System.Math.Max(0.01, dSpeedA * DAT.A.BremsUFaktor / BremsFaktorUeck));
                        }
                    }

                    if ((Motor & 0b_0000_0001) == 0b_0000_0001)
                    {
                        BremsFaktorXeck = (int)System.Math.Max(1.0, XX * 100.0 / MasterLaenge);
                        if (BremsFaktorXeck > DAT.A.BremsXFaktor)
                        {
                            MaxSpeedMin = System.Math.Min(MaxSpeedMin, System.Math.Max(1, UU2 * DAT.A.BremsXFaktor / BremsFaktorXeck));
                            dSpeedZ = (float)System.Math.Min(dSpeedZ, System.Math.Max(0.01, dSpeedA * DAT.A.BremsXFaktor / BremsFaktorXeck));
                        }
                    }

                    if ((Motor & 0b_0000_0010) == 0b_0000_0010)
                    {
                        BremsFaktorYeck = (int)System.Math.Max(1.0, YY * 100.0 / MasterLaenge);
                        if (BremsFaktorYeck > DAT.A.BremsYFaktor)
                        {
                            MaxSpeedMin = System.Math.Min(MaxSpeedMin, System.Math.Max(1, UU2 * DAT.A.BremsYFaktor / BremsFaktorYeck));
                            dSpeedZ = (float)System.Math.Min(dSpeedZ, System.Math.Max(0.01, dSpeedA * DAT.A.BremsYFaktor / BremsFaktorYeck));
                        }
                    }

                    if ((Motor & 0b_0100_0000) != 0)
                    {
                        BremsFaktorBeck = (int)System.Math.Max(1.0, BB * 100.0 / MasterLaenge);
                        if (BremsFaktorBeck > DAT.A.BremsBFaktor)
                        {
                            MaxSpeedMin = System.Math.Min(MaxSpeedMin, System.Math.Max(1, UU2 * DAT.A.BremsBFaktor / BremsFaktorBeck));
                            dSpeedZ = (float)System.Math.Min(dSpeedZ, System.Math.Max(0.01, dSpeedA * DAT.A.BremsBFaktor / BremsFaktorBeck));
                        }
                    }

                    if ((Motor & 0b_0010_0000) != 0)
                    {
                        BremsFaktorCeck = (int)System.Math.Max(1.0, CC * 100.0 / MasterLaenge);
                        if (BremsFaktorCeck > DAT.A.BremsCFaktor)
                        {
                            MaxSpeedMin = System.Math.Min(MaxSpeedMin, System.Math.Max(1, UU2 * DAT.A.BremsCFaktor / BremsFaktorCeck));
                            dSpeedZ = (float)System.Math.Min(dSpeedZ, System.Math.Max(0.01, dSpeedA * DAT.A.BremsCFaktor / BremsFaktorCeck));
                        }
                    }

                    // The lowest cap becomes the speed for both the integer and the double track.
                    UU2 = MaxSpeedMin;
                    dSpeedA = dSpeedZ;

                    // Converts the path-based speed into the master axis's own units. X, Y and Z,
                    // and B when BAxisMode is 0, divide by the axis's _100 factor. U multiplies by
                    // StepFaktor, and C is left unchanged. Converted values are floored at 1, or
                    // at 0.01 for the double.
                    switch (MasterAchse)
                    {
                        case 0:
                            UU2 = (int)System.Math.Max(1.0, UU2 / DAT.A.AchsFaktorX_100);
                            dSpeedA = (float)System.Math.Max(0.01, dSpeedA / DAT.A.AchsFaktorX_100);
                            break;
                        case 1:
                            UU2 = (int)System.Math.Max(1.0, UU2 / DAT.A.AchsFaktorY_100);
                            dSpeedA = (float)System.Math.Max(0.01, dSpeedA / DAT.A.AchsFaktorY_100);
                            break;
                        case 2:
                            UU2 = (int)System.Math.Max(1.0, UU2 / DAT.A.AchsFaktorZ_100);
                            dSpeedA = (float)System.Math.Max(0.01, dSpeedA / DAT.A.AchsFaktorZ_100);
                            break;
                        case 3:
                            UU2 = System.Math.Max(1, UU2 * DAT.A.StepFaktor);
                            dSpeedA = (float)System.Math.Max(0.01, dSpeedA * DAT.A.StepFaktor);
                            break;
                        case 4:
                            break;
                        case 6:
                            if (DAT.A.BAxisMode == 0)
                            {
                                UU2 = (int)System.Math.Max(1.0, UU2 / DAT.A.AchsFaktorB_100);
                                dSpeedA = (float)System.Math.Max(0.01, dSpeedA / DAT.A.AchsFaktorB_100);
                            }
                            break;
                    }

                    // Both speeds are capped at a tenth of MaxFreq.
                    UU2 = (int)System.Math.Min(UU2, DAT.A.MaxFreq / 10);
                    dSpeedA = System.Math.Min(dSpeedA, DAT.A.MaxFreq / 10);

                    // At or below the ramp start speed, KosyRampeStart times StepFaktor, no ramp
                    // is built. With bit 0x40 of ControlProps, the cursor calculation derives
                    // Timer from the double speed and SlowOffset becomes 128. Otherwise
                    // CalcSpeedWerte gets equal start and end values of speed times 10, then UU2
                    // and Timer go to CalcTimerwert.
                    if (UU2 <= DAT.A.KosyRampeStart * DAT.A.StepFaktor)
                    {
                        if ((DAT.COMD.ControlProps & 0x40) == 0x40)
                        {
                            CalcStartStopMasterTimerwertCursorSng(dSpeedA, out Timer);
                            DAT.A.SlowOffset = 128;
                        }
                        else
                        {
                            StartWert = UU2 * 10;
                            EndWert = UU2 * 10;
                            CalcSpeedWerte(ref StartWert, ref EndWert, Puls, out MasterSpeed, out SlaveSpeed, out CheckTim, out Timer);
                            myOutCOM.CalcTimerwert(UU2, ref Timer);
                        }
                    }
                    else
                    {
                        // Above the start speed, a ramp runs from the start speed to UU2, both
                        // times 10; for example, start 50 and UU2 200 give 500 and 2000. EndWert
                        // is passed by ref, so UU2 is re-read from it. If it came back at or below
                        // the start speed, CalcTimerwert recomputes Timer as in the constant-speed
                        // case.
                        StartWert = DAT.A.KosyRampeStart * DAT.A.StepFaktor * 10;
                        EndWert = UU2 * 10;
                        CalcSpeedWerte(ref StartWert, ref EndWert, Puls, out MasterSpeed, out SlaveSpeed, out CheckTim, out Timer);
                        UU2 = EndWert / 10;

                        if (UU2 <= DAT.A.KosyRampeStart * DAT.A.StepFaktor)
                        {
                            myOutCOM.CalcTimerwert(UU2, ref Timer);
                        }
                    }

                    // Art is set to 10 above, so the final else applies here. Befehl gains 5, and
                    // the byte 0b_0010_0011 is sent before the wait for code 0x16.
                    if (Art == 0)
                    {
                        if (DAT.A.DepthCorrOk)
                        {
                            if (DAT.A.MitZAchse)
                            {
                                if ((MotorSave & 0b_0000_0111) < 0b_0000_0100)
                                {
                                    Befehl = Befehl + 42;
                                    Motor = Motor + 4;
                                }
                                else
                                {
                                    if ((MotorSave & 0b_0000_0111) == 0b_0000_0100)
                                    {
                                        if (RichtungZ == 0)
                                        {
                                            if (DAT.A.PosIstZ + ZKorrektur > DAT.A.TempPosRefZ + DAT.A.PosRefZ)
                                            {
                                                UU2 = System.Math.Min(UU2, DAT.A.KosyRampeStart * DAT.A.StepFaktor);
                                                myOutCOM.SendBef(0x44, 0x16, out ErrorCode, 1000);
                                                if (ErrorCode == 0)
                                                {
                                                    myOutCOM.SendByte(UU2);
                                                    myOutCOM.SendByte(0); // Master ist L - Achse
                                                    myOutCOM.SendByte(0b_0000_0010); // Z zu U, rtz
                                                    myOutCOM.SendByte(0b_0000_0010); // Z zu U, rtz
                                                    myOutCOM.WaitCode(6, out ErrorCode);
                                                    if (ErrorCode == 0)
                                                    {
                                                        myOutCOM.HandleStep(ref ErrorCode);
                                                    }
                                                }
                                                return;
                                            }
                                            Befehl = Befehl + 3;
                                        }
                                        else
                                        {
                                            Befehl = Befehl + 3;
                                        }
                                    }
                                    else
                                    {
                                        Befehl = Befehl + 3;
                                    }

                                }
                            }
                            else
                            {
                                Befehl = Befehl + 3;
                            }
                        }
                        else
                        {
                            Befehl = Befehl + 3;
                        }

                        myOutCOM.SendByte(0b_0010_0001);     // ENDBEF;
                    }
                    else
                    {
                        if ((Art > 0) && (Art < 5))
                        {
                            Befehl = Befehl + 4;
                            h5 = 65;
                            myOutCOM.SendByte(h5);
                        }
                        else
                        {
                            if ((Art >= 5) && (Art < 10))
                            {
                                Befehl = Befehl + 5;
                                h5 = 67;
                                myOutCOM.SendByte(h5);
                            }
                            else
                            {
                                Befehl = Befehl + 5;
                                h5 = 0b_0010_0011;
                                myOutCOM.SendByte(h5);
                            }
                        }
                    }
                }
                else
                {
                    // Normal-speed path: the VG00 limit for the axis count is the starting speed,
                    // with no LowSpeed and no double track. Unlike the slow path, the speed is not
                    // projected onto the master by MasterLaenge / GesamtDiff.
                    switch (GetNumAxis(Motor & 0b_1110_1111))
                    {
                        case 1:
                            UU2 = System.Math.Max(1, DAT.A.VG00Max1Achs);
                            break;
                        case 2:
                            UU2 = System.Math.Max(1, DAT.A.VG00Max2Achs);
                            break;
                        case 3:
                            UU2 = System.Math.Max(1, DAT.A.VG00Max3Achs);
                            break;
                        default:
                            UU2 = System.Math.Max(1, DAT.A.VG00Max4Achs);
                            break;
                    }

                    // BremsFaktor applies as a percentage, e.g. a VG00 limit of 300 with 50 gives
                    // 150. The share checks below then lower MaxSpeedMin exactly as in the slow
                    // path.
                    UU2 = UU2 * DAT.A.BremsFaktor / 100;
                    MaxSpeedMin = UU2;

                    if ((Motor & 0b_0000_0100) != 0)
                    {
                        BremsFaktorZeck = (int)System.Math.Max(1.0, ZZ * 100.0 / MasterLaenge);
                        if (BremsFaktorZeck > DAT.A.BremsZFaktor)
                        {
                            MaxSpeedMin = System.Math.Min(MaxSpeedMin, System.Math.Max(1, UU2 * DAT.A.BremsZFaktor / BremsFaktorZeck));
                        }
                    }

                    if ((Motor & 0b_0000_1000) != 0)
                    {
                        BremsFaktorUeck = (int)System.Math.Max(1.0, UU * 100.0 / MasterLaenge);
                        if (BremsFaktorUeck > DAT.A.BremsUFaktor)
                        {
                            MaxSpeedMin = System.Math.Min(MaxSpeedMin, System.Math.Max(1, UU2 * DAT.A.BremsUFaktor / BremsFaktorUeck));
                        }

                    }

                    if ((Motor & 0b_0000_0001) != 0)
                    {
                        BremsFaktorXeck = (int)System.Math.Max(1.0, XX * 100.0 / MasterLaenge);
                        if (BremsFaktorXeck > DAT.A.BremsXFaktor)
                        {
                            MaxSpeedMin = System.Math.Min(MaxSpeedMin, System.Math.Max(1, UU2 * DAT.A.BremsXFaktor / BremsFaktorXeck));
                        }
                    }

                    if ((Motor & 0b_0000_0010) != 0)
                    {
                        BremsFaktorYeck = (int)System.Math.Max(1.0, YY * 100.0 / MasterLaenge);
                        if (BremsFaktorYeck > DAT.A.BremsYFaktor)
                        {
                            MaxSpeedMin = System.Math.Min(MaxSpeedMin, System.Math.Max(1, UU2 * DAT.A.BremsYFaktor / BremsFaktorYeck));
                        }
                    }

                    if ((Motor & 0b_0100_0000) != 0)
                    {
                        BremsFaktorBeck = (int)System.Math.Max(1.0, BB * 100.0 / MasterLaenge);
                        if (BremsFaktorBeck > DAT.A.BremsBFaktor)
                        {
                            MaxSpeedMin = System.Math.Min(MaxSpeedMin, System.Math.Max(1, UU2 * DAT.A.BremsBFaktor / BremsFaktorBeck));
                        }
                    }

                    if ((Motor & 0b_0010_0000) != 0)
                    {
                        BremsFaktorCeck = (int)System.Math.Max(1.0, CC * 100.0 / MasterLaenge);
                        if (BremsFaktorCeck > DAT.A.BremsCFaktor)
                        {
                            MaxSpeedMin = System.Math.Min(MaxSpeedMin, System.Math.Max(1, UU2 * DAT.A.BremsCFaktor / BremsFaktorCeck));
                        }
                    }

                    UU2 = MaxSpeedMin;

                    // Same per-master unit conversion as the slow path, applied to the integer
                    // speed only.
                    switch (MasterAchse)
                    {
                        case 0:
                            UU2 = (int)System.Math.Max(1.0, UU2 / DAT.A.AchsFaktorX_100);
                            break;
                        case 1:
                            UU2 = (int)System.Math.Max(1.0, UU2 / DAT.A.AchsFaktorY_100);
                            break;
                        case 2:
                            UU2 = (int)System.Math.Max(1.0, UU2 / DAT.A.AchsFaktorZ_100);
                            break;
                        case 3:
                            UU2 = System.Math.Max(1, UU2 * DAT.A.StepFaktor);
                            break;
                        case 4:
                            break;
                        case 6:
                            if (DAT.A.BAxisMode == 0)
                            {
                                // This path divides by AchsFaktorB_100, like the other speed
                                // path.
                                UU2 = (int)System.Math.Max(1.0, UU2 / DAT.A.AchsFaktorB_100);
                            }
                            break;
                    }

                    // After the MaxFreq / 10 cap, the same ramp or constant-speed timer choice
                    // follows as in the slow path. There is no cursor variant here, so SlowOffset
                    // stays 0 on this path.
                    UU2 = (int)System.Math.Min(UU2, DAT.A.MaxFreq / 10);

                    if (UU2 <= DAT.A.KosyRampeStart * DAT.A.StepFaktor)
                    {
                        StartWert = UU2 * 10;
                        EndWert = UU2 * 10;
                        CalcSpeedWerte(ref StartWert, ref EndWert, Puls, out MasterSpeed, out SlaveSpeed, out CheckTim, out Timer);
                        myOutCOM.CalcTimerwert(UU2, ref Timer);
                    }
                    else
                    {
                        StartWert = DAT.A.KosyRampeStart * DAT.A.StepFaktor * 10;
                        EndWert = UU2 * 10;
                        CalcSpeedWerte(ref StartWert, ref EndWert, Puls, out MasterSpeed, out SlaveSpeed, out CheckTim, out Timer);
                        UU2 = EndWert / 10;

                        if (UU2 <= DAT.A.KosyRampeStart * DAT.A.StepFaktor)
                        {
                            myOutCOM.CalcTimerwert(UU2, ref Timer);
                        }
                    }


                    // With Art at 10, this again takes the final branch: Befehl gains 5 and the
                    // byte 0b_0010_0011 is sent.
                    if (Art == 0)
                    {
                        Befehl = Befehl + 3;
                        h5 = 0b_0010_0001;
                        myOutCOM.SendByte(h5);
                    }
                    else
                    {
                        if ((Art > 0) && (Art < 5))
                        {
                            Befehl = Befehl + 4;
                            h5 = 65;
                            myOutCOM.SendByte(h5);
                        }
                        else
                        {
                            if ((Art >= 5) && (Art < 10))
                            {
                                Befehl = Befehl + 5;
                                h5 = 67;
                                myOutCOM.SendByte(h5);
                            }
                            else
                            {
                                Befehl = Befehl + 5;
                                h5 = 0b_0010_0011;
                                myOutCOM.SendByte(h5);
                            }
                        }
                    }
                }

                // Bit 0x10 joins the sent motor mask when MitZAchse is set. The axis counts above
                // mask this bit off.
                if (DAT.A.MitZAchse)
                {
                    Motor = Motor | 0b_0001_0000;
                }

                // With Art 10, an X master gives (0 + 28 + 5) * 3 = 99 and a B master gives (6 +
                // 28 + 5) * 3 = 117. SlowOffset is added after the acknowledge.
                Befehl = Befehl * 3; // Bits im Array sind an Komunikationsbits angepasst die mit 3 enden
                // MasterGeschw is UU2 times the master's axis factor, with C additionally divided
                // by 100.
                switch (MasterAchse)
                {
                    case 0:
                        MasterGeschw = UU2 * DAT.A.AchsFaktorX;
                        break;
                    case 1:
                        MasterGeschw = UU2 * DAT.A.AchsFaktorY;
                        break;
                    case 2:
                        MasterGeschw = UU2 * DAT.A.AchsFaktorZ;
                        break;
                    case 3:
                        MasterGeschw = UU2 * DAT.A.AchsFaktorU;
                        break;
                    case 4:
                        MasterGeschw = UU2 * DAT.A.AchsFaktorC / 100.0;
                        break;
                    case 6:
                        MasterGeschw = UU2 * DAT.A.AchsFaktorB;
                        break;
                }

                // dummy is MasterLaenge / MasterGeschw, and RealSpeed is GesamtDiff divided by it,
                // plus 0.5. For example, MasterLaenge 400, UU2 64 and AchsFaktorX 0.01 give
                // MasterGeschw 0.64 and dummy 625. For a GesamtDiff of 500, RealSpeed is 0.8 + 0.5
                // = 1.3.
                dummy = MasterLaenge / MasterGeschw;
                RealSpeed = (float)(GesamtDiff / dummy + 0.5);
                DAT.A.RealLowSpeed = RealSpeed;

                // The notification with 8 is raised a second time, now after RealLowSpeed holds
                // this move's figure.
                OnMoveKosy_ValueChanged(8);

                // Code 0x16 must arrive after the Art byte before the parameter block goes out.
                // Otherwise nothing more is sent, and ErrorCode carries WaitCode's result.
                myOutCOM.WaitCode(0x16, out ErrorCode); // ACK MASTER
                // SlowOffset is 128 only when this call took the cursor timer path, and 0
                // otherwise from the reset at the start. An X master therefore sends 99 or 227.
                Befehl = Befehl + DAT.A.SlowOffset;

                if (ErrorCode == 0)
                {
                    // The parameter block goes out in fixed order: command byte, motor mask,
                    // MasterSpeed as a long, SlaveSpeed and CheckTim as ints, Timer, direction
                    // bits, then the master's and two slave step counts. Each send takes ErrorCode
                    // by ref, and the sequence continues to the end either way.
                    myOutCOM.SendByte(Befehl);
                    myOutCOM.SendByte(Motor);
                    myOutCOM.SendLong(MasterSpeed, ref ErrorCode);
                    myOutCOM.SendInt(SlaveSpeed, ref ErrorCode);
                    myOutCOM.SendInt(CheckTim, ref ErrorCode);
                    myOutCOM.SendLongInt(Timer, ref ErrorCode);
                    myOutCOM.SendByte(RichtungsBits);
                    myOutCOM.SendLong(Puls, ref ErrorCode);
                    myOutCOM.SendLong(MasterDiff, ref ErrorCode);
                    myOutCOM.SendLong(SlaveDiff, ref ErrorCode);
                    // Extra step counts follow by Art: SlaveMin above 0, Schritt from 5, and
                    // Windung and MasterMin from 10. With Art 10 all four are sent, and MasterMin
                    // carries the pulse-interval count.
                    if (Art > 0)
                    {
                        myOutCOM.SendLong(SlaveMin, ref ErrorCode);
                    }
                    if (Art >= 5)
                    {
                        myOutCOM.SendLong(Schritt, ref ErrorCode);
                    }
                    if (Art >= 10)
                    {
                        myOutCOM.SendLong(Windung, ref ErrorCode);
                        myOutCOM.SendLong(MasterMin, ref ErrorCode);
                    }

                    // Code 0x6 ends the exchange. WaitCode's out ErrorCode replaces whatever the
                    // sends left, and HandleStep runs only when that value is 0.
                    myOutCOM.WaitCode(0x6, out ErrorCode);
                    if (ErrorCode == 0)
                    {
                        myOutCOM.HandleStep(ref ErrorCode);
                    }
                }
            }
        }
    }
}
