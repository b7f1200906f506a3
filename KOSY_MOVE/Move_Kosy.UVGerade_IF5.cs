/*
 * Plans one straight move over up to five axes (X, Y, Z, U, V) and sends it to the motion
 * controller through myOutCOM. UVGerade_IF5 turns the requested coordinates into step targets in
 * DAT.A, checks them against each axis's step limit, and drops axes that need no steps.
 * WaehleLeitachse then picks the moving axis with the most steps as lead axis and collects the
 * other axes' step counts. The method derives a lead-axis frequency from DAT.A.LowSpeed or from
 * the VG00 table limits, lowers it by brake percentages, and turns it into ramp and timer values
 * with CalcSpeedWerte and myOutCOM.CalcTimerwert. It then sends a command byte, waits for reply
 * code 22, sends the parameter block, waits for code 6 and calls HandleStep, with all positions
 * and settings shared through DAT.A and DAT.COMD.
 */
using System;
using System.Linq;
using DEV_UTILS;
using STRUDAT;
using System.Windows.Forms;
using OUTM;
using MISC;

namespace KOSY_MOVE
{
    public partial class Move_Kosy
    {
        /// <summary>
        /// MotorSave is the requested axis bit mask, MassArt nonzero means the five values are
        /// offsets from the current position and zero means they are absolute, and SpeedFlag
        /// nonzero takes the speed from DAT.A.LowSpeed instead of the VG00 table. mitWegpruefung
        /// false skips the step range check. ErrorCode is 0 on success; a nonzero value is set
        /// before return when checks fail, and after the send it holds whatever the last myOutCOM
        /// call left.
        /// </summary>
        public void UVGerade_IF5(int MotorSave, int MassArt, int SpeedFlag, double XSave, double YSave, double ZSave, double USave, double VSave, bool mitWegpruefung, out int ErrorCode)
        {
            // Axis bits of MotorControl; DirBits uses the same values for X, Y, Z and U.
            const int MotX = 1;
            const int MotY = 2;
            const int MotZ = 4;
            const int MotU = 8;
            const int MotMitZ = 16;
            // MotV (512) does not fit the 8-bit mask that is sent, so a moving V axis is reported
            // through this bit instead after the final 0xFF mask.
            const int MotVZ = 128;
            const int MotV = 512;
            // Direction of an axis that does not move stays DIR_POS, so it never sets a bit in
            // DirBits.
            const int DIR_POS = 0;
            const int DIR_NEG = 1;

            double FrequInkr1D = 0;
            double H = 0;
            double SollInkreSum, Weg;
            int DiffAbsMax = 0;
            // Filled by WaehleLeitachse with the step counts of every axis except the lead axis,
            // in axis order; entries it does not reach stay 0.
            int[] SollInkr = new int[4];
            int Index = 0;
            int OutputBitAdd = 0;
            int AchsenAnzFreqOut = 0;
            int DirBits;
            int DirX = DIR_POS, DirY = DIR_POS, DirZ = DIR_POS, DirU = DIR_POS, DirV = DIR_POS;
            int IndexFreqOut = 0;
            double RealLowSpeed;
            int FreqOutTemp;
            double fSpeedOut;
            int TempSollInkreSum;
            int SpeedStartEnd = 0, SpeedBreakOver = 0;
            int StepFrequ = 0, RampZeitMS = 0, RampKurveStepL = 0, StartStopMasterTimerwert = 0;
            int AbsShortIntANGUAX, AbsShortIntANGUAY, AbsShortIntANGUAZ, AbsShortIntANGUAU;
            float RealSpeed;
            int MotorControl;

            ErrorCode = 0;

            // Only the fixed-frequency path sets SlowOffset (to 128), and it is added to
            // OutputBitAdd just before sending, so it must be cleared at the start of every move.
            DAT.A.SlowOffset = 0;
            OnMoveKosy_ValueChanged(DAT.Constants.LowSpeedChange);

            MotorControl = MotorSave;
            // Bit 8 is the U axis; a U move is refused with code 18 unless bit 1 of
            // DAT.COMD.ControlProps is set, before any position is changed.
            if ((MotorControl & 8) != 0)
            {
                if ((DAT.COMD.ControlProps & 1) == 0)
                {
                    ErrorCode = 18;
                    return;
                }
            }

            // Without a Z axis the Z bit is cleared, so Z gets no target, no steps and no
            // lead-axis role even if the caller asked for it.
            if (!(DAT.A.MitZAchse))
            {
                MotorControl = MotorControl & (0xFFFF - 4);
            }

            // Incremental mode adds the value to the current position PosIst of each requested
            // axis.
            if (MassArt != 0)  /* inkremental */
            {
                if ((MotorControl & MotX) == MotX)
                    DAT.A.PosSollX = DAT.A.PosIstX + XSave;
                if ((MotorControl & MotY) == MotY)
                    DAT.A.PosSollY = DAT.A.PosIstY + YSave;
                if ((MotorControl & MotZ) == MotZ)
                    DAT.A.PosSollZ = DAT.A.PosIstZ + ZSave;
                if ((MotorControl & MotU) == MotU)
                    DAT.A.PosSollU = DAT.A.PosIstU + USave;
                if ((MotorControl & MotV) == MotV)
                    DAT.A.PosSollV = DAT.A.PosIstV + VSave;
            }
            else /* absolut */
            {
                // Absolute mode measures from both reference offsets, TempPosRef plus PosRef, so a
                // value of 0 lands on the combined reference point.
                if ((MotorControl & MotX) == MotX)
                    DAT.A.PosSollX = DAT.A.TempPosRefX + DAT.A.PosRefX + XSave;
                if ((MotorControl & MotY) == MotY)
                    DAT.A.PosSollY = DAT.A.TempPosRefY + DAT.A.PosRefY + YSave;
                if ((MotorControl & MotZ) == MotZ)
                    DAT.A.PosSollZ = DAT.A.TempPosRefZ + DAT.A.PosRefZ + ZSave;
                if ((MotorControl & MotU) == MotU)
                    DAT.A.PosSollU = DAT.A.TempPosRefU + DAT.A.PosRefU + USave;
                if ((MotorControl & MotV) == MotV)
                    DAT.A.PosSollV = DAT.A.TempPosRefV + DAT.A.PosRefV + VSave;
            }
            /* jetzt in Schritte umrechnen */
            if ((MotorControl & MotX) == MotX)
            {
                // Adding 0.5 before the int cast rounds to the nearest step for positive results,
                // e.g. 12.34 / 0.005 = 2468.0 gives 2468; for small negatives the cast truncates
                // toward zero, e.g. -0.6 + 0.5 = -0.1 gives 0.
                DAT.A.StepsSollX = (int)(DAT.A.PosSollX / DAT.A.AchsFaktorX + 0.5);
                // The target must lie between 0 and StepsMax + 2 steps; failing axes only set an
                // error bit here, so every axis is checked before the method returns.
                if ((0 <= DAT.A.StepsSollX && DAT.A.StepsSollX <= DAT.A.StepsMaxX + 2) ||
                                                     mitWegpruefung == false)
                {
                    // The signed difference to the current step count gives the direction, and its
                    // absolute value is the number of steps the axis must make.
                    DAT.A.StepsDiffX = DAT.A.StepsSollX - DAT.A.StepsIstX;
                    if (DAT.A.StepsDiffX >= 0)
                    {
                        DirX = DIR_POS;
                    }
                    else
                    {
                        DirX = DIR_NEG;
                    }
                    DAT.A.StepsDiffAbsX = Math.Abs(DAT.A.StepsDiffX);

                    // An axis already at its target is removed from MotorControl, so the
                    // axis-count switches below treat it as not moving.
                    if (DAT.A.StepsDiffAbsX == 0)
                        MotorControl = MotorControl & (0xFFFF - MotX);
                }
                else
                {
                    ErrorCode = ErrorCode | 1;
                }
            }
            else
            {
                // An axis not requested gets zero steps, so it cannot become lead axis and adds
                // nothing to SollInkreSum.
                DAT.A.StepsDiffAbsX = 0;
            }


            if ((MotorControl & MotY) == MotY)
            {
                DAT.A.StepsSollY = (int)(DAT.A.PosSollY / DAT.A.AchsFaktorY + 0.5);
                if ((0 <= DAT.A.StepsSollY && DAT.A.StepsSollY <= DAT.A.StepsMaxY + 2) ||
                                                     mitWegpruefung == false)
                {
                    DAT.A.StepsDiffY = DAT.A.StepsSollY - DAT.A.StepsIstY;
                    if (DAT.A.StepsDiffY >= 0)
                    {
                        DirY = DIR_POS;
                    }
                    else
                    {
                        DirY = DIR_NEG;
                    }
                    DAT.A.StepsDiffAbsY = Math.Abs(DAT.A.StepsDiffY);

                    if (DAT.A.StepsDiffAbsY == 0)
                        MotorControl = MotorControl & (0xFFFF - MotY);
                }
                else
                {
                    ErrorCode = ErrorCode | 2;
                }
            }
            else
            {
                DAT.A.StepsDiffAbsY = 0;
            }

            if ((MotorControl & MotZ) == MotZ)
            {
                DAT.A.StepsSollZ = (int)(DAT.A.PosSollZ / DAT.A.AchsFaktorZ + 0.5);

                if ((0 <= DAT.A.StepsSollZ && DAT.A.StepsSollZ <= DAT.A.StepsMaxZ + 2) ||
                                                     mitWegpruefung == false)
                {
                    DAT.A.StepsDiffZ = DAT.A.StepsSollZ - DAT.A.StepsIstZ;
                    if (DAT.A.StepsDiffZ >= 0)
                    {
                        DirZ = DIR_POS;
                    }
                    else
                    {
                        DirZ = DIR_NEG;
                    }

                    DAT.A.StepsDiffAbsZ = Math.Abs(DAT.A.StepsDiffZ);

                    if (DAT.A.StepsDiffAbsZ == 0)
                    {
                        MotorControl = MotorControl & (0xFFFF - MotZ);
                    }
                }
                else
                {
                    ErrorCode = ErrorCode | 4;
                }
            }
            else
            {
                DAT.A.StepsDiffAbsZ = 0;
            }

            if ((MotorControl & MotU) == MotU)
            {
                DAT.A.StepsSollU = (int)(DAT.A.PosSollU / DAT.A.AchsFaktorU + 0.5);
                if ((0 <= DAT.A.StepsSollU && DAT.A.StepsSollU <= DAT.A.StepsMaxU + 2) ||
                                                     mitWegpruefung == false)
                {
                    DAT.A.StepsDiffU = DAT.A.StepsSollU - DAT.A.StepsIstU;
                    if (DAT.A.StepsDiffU >= 0)
                    {
                        DirU = DIR_POS;
                    }
                    else
                    {
                        DirU = DIR_NEG;
                    }

                    DAT.A.StepsDiffAbsU = Math.Abs(DAT.A.StepsDiffU);

                    if (DAT.A.StepsDiffAbsU == 0)
                        MotorControl = MotorControl & (0xFFFF - MotU);
                    else
                    {
                        // When the U motor type is 0 and its servo is marked off, the servo is
                        // switched on before the move, but only if no error has been set so far;
                        // the off flag is cleared only when switching succeeded.
                        if (DAT.A.UAxisAntriebsmotor == 0)
                            if (DAT.A.ServoAusUAchse != 0 && ErrorCode == 0)
                            {
                                myOutCOM.UServoAnAus(1, ref ErrorCode);
                                if (ErrorCode == 0) DAT.A.ServoAusUAchse = 0;

                                myOutCOM.WarteNachServoAn();
                            }
                    }
                }
                else
                {
                    // U range failure adds its own bits, which makes the code exceed 31 and so go
                    // through the +171 branch below.
                    ErrorCode = ErrorCode | 132;
                }
            }
            else
            {
                DAT.A.StepsDiffAbsU = 0;
            }

            if ((MotorControl & MotV) == MotV)
            {
                DAT.A.StepsSollV = (int)(DAT.A.PosSollV / DAT.A.AchsFaktorV + 0.5);
                if ((0 <= DAT.A.StepsSollV && DAT.A.StepsSollV <= DAT.A.StepsMaxV + 2) ||
                                                     mitWegpruefung == false)
                {
                    DAT.A.StepsDiffV = DAT.A.StepsSollV - DAT.A.StepsIstV;
                    if (DAT.A.StepsDiffV >= 0)
                    {
                        DirV = DIR_POS;
                    }
                    else
                    {
                        DirV = DIR_NEG;
                    }
                    DAT.A.StepsDiffAbsV = Math.Abs(DAT.A.StepsDiffV);

                    if (DAT.A.StepsDiffAbsV == 0)
                    {
                        MotorControl = MotorControl & (0xFFFF - MotV);
                    }
                }
                else
                {
                    ErrorCode = ErrorCode | 365;

                }
            }
            else
            {
                DAT.A.StepsDiffAbsV = 0;
            }

            // Codes 1 to 7 from X, Y and Z range failures are returned as they are; codes from 8
            // to 31 gain 124 and larger ones 171, e.g. U alone gives 132, returned as 303, and X
            // with U gives 133, returned as 304.
            if (ErrorCode != 0)
            {
                if ((ErrorCode >= 8) && (ErrorCode <= 31))
                    ErrorCode = ErrorCode + 124;
                else
                {
                    if (ErrorCode > 31)
                    {
                        ErrorCode = ErrorCode + 171;
                    }
                }
                return;
            }
            // Every axis was either not requested or already at its target, so nothing is sent.
            if (MotorControl == 0)
            {
                return;
            }

            // Index positions 0 to 4 here are X, Y, Z, U, V, the same numbering that Index and the
            // switches on Index use.
            int[] StepsDiffAbs = { DAT.A.StepsDiffAbsX, DAT.A.StepsDiffAbsY, DAT.A.StepsDiffAbsZ, DAT.A.StepsDiffAbsU, DAT.A.StepsDiffAbsV };

            /* Groessten Vektor auswaehlen */
            switch (MotorControl & ~MotMitZ)
            {
                // Each group fixes which axes may lead, how many axes WaehleLeitachse puts into
                // SollInkr, and AchsenAnzFreqOut, which later selects the command byte and how
                // many SollInkr values are sent. Bit 16 is masked off so the Z-present flag does
                // not change the group.
                case (MotX):
                case (MotY):
                case (MotX + MotY):
                case (MotZ):
                case (MotX + MotZ):
                case (MotY + MotZ):
                case (MotX + MotY + MotZ):
                    // X, Y and Z only: three axes, lead index 0 to 2 used as OutputBitAdd
                    // directly.
                    AchsenAnzFreqOut = 0;
                    WaehleLeitachse(StepsDiffAbs, 3, new int[] { 0, 1, 2 }, out Index, out DiffAbsMax, SollInkr);
                    OutputBitAdd = Index;
                    break;

                case (MotU):
                case (MotX + MotU):
                case (MotY + MotU):
                case (MotX + MotY + MotU):
                    // With U the offset 28 is added to the lead index, and four axes go into
                    // WaehleLeitachse, so SollInkr gets three entries.
                    AchsenAnzFreqOut = 1;
                    WaehleLeitachse(StepsDiffAbs, 4, new int[] { 0, 1, 3 }, out Index, out DiffAbsMax, SollInkr);
                    OutputBitAdd = Index + 28;
                    break;

                case (MotZ + MotU):
                case (MotX + MotZ + MotU):
                    AchsenAnzFreqOut = 2;
                    WaehleLeitachse(StepsDiffAbs, 4, new int[] { 0, 2, 3 }, out Index, out DiffAbsMax, SollInkr);
                    OutputBitAdd = Index + 28;
                    break;

                case (MotY + MotZ + MotU):
                    AchsenAnzFreqOut = 3;
                    WaehleLeitachse(StepsDiffAbs, 4, new int[] { 1, 2, 3 }, out Index, out DiffAbsMax, SollInkr);
                    OutputBitAdd = Index + 28;
                    break;

                case (MotX + MotY + MotZ + MotU):
                    AchsenAnzFreqOut = 4;
                    WaehleLeitachse(StepsDiffAbs, 4, new int[] { 0, 1, 2, 3 }, out Index, out DiffAbsMax, SollInkr);
                    OutputBitAdd = Index + 28;
                    break;

                case (MotV):
                case (MotX + MotV):
                case (MotY + MotV):
                case (MotX + MotY + MotV):
                    // With V five axes go into WaehleLeitachse, so SollInkr gets four entries, and
                    // AchsenAnzFreqOut is 5 or more.
                    AchsenAnzFreqOut = 5;
                    WaehleLeitachse(StepsDiffAbs, 5, new int[] { 0, 1, 4 }, out Index, out DiffAbsMax, SollInkr);
                    OutputBitAdd = Index + 28;
                    break;

                case (MotZ + MotV):
                case (MotX + MotZ + MotV):
                    AchsenAnzFreqOut = 6;
                    WaehleLeitachse(StepsDiffAbs, 5, new int[] { 0, 2, 4 }, out Index, out DiffAbsMax, SollInkr);
                    OutputBitAdd = Index + 28;
                    break;

                case (MotY + MotZ + MotV):
                case (MotX + MotY + MotZ + MotV):
                    AchsenAnzFreqOut = 7;
                    WaehleLeitachse(StepsDiffAbs, 5, new int[] { 0, 1, 2, 4 }, out Index, out DiffAbsMax, SollInkr);
                    OutputBitAdd = Index + 28;
                    break;

                case (MotU + MotV):
                case (MotX + MotU + MotV):
                case (MotY + MotU + MotV):
                case (MotX + MotY + MotU + MotV):
                    AchsenAnzFreqOut = 7;
                    WaehleLeitachse(StepsDiffAbs, 5, new int[] { 0, 1, 3, 4 }, out Index, out DiffAbsMax, SollInkr);
                    OutputBitAdd = Index + 28;
                    break;

                case (MotZ + MotU + MotV):
                case (MotX + MotZ + MotU + MotV):
                    AchsenAnzFreqOut = 8;
                    WaehleLeitachse(StepsDiffAbs, 5, new int[] { 0, 2, 3, 4 }, out Index, out DiffAbsMax, SollInkr);
                    OutputBitAdd = Index + 28;
                    break;

                case (MotY + MotZ + MotU + MotV):
                    AchsenAnzFreqOut = 9;
                    WaehleLeitachse(StepsDiffAbs, 5, new int[] { 1, 2, 3, 4 }, out Index, out DiffAbsMax, SollInkr);
                    OutputBitAdd = Index + 28;
                    break;

                case (MotX + MotY + MotZ + MotU + MotV):
                    AchsenAnzFreqOut = 9;
                    WaehleLeitachse(StepsDiffAbs, 5, new int[] { 0, 1, 2, 3, 4 }, out Index, out DiffAbsMax, SollInkr);
                    OutputBitAdd = Index + 28;
                    break;

                // Any other bit pattern leaves Index 0 and DiffAbsMax 0.
                default:
                    break;
            }

            // One bit per axis running in the negative direction; V uses 128, matching the bit
            // MotVZ it gets in the sent mask.
            DirBits = 0;
            if (DirX != DIR_POS)
                DirBits += 1;
            if (DirY != DIR_POS)
                DirBits += 2;
            if (DirZ != DIR_POS)
                DirBits += 4;
            if (DirU != DIR_POS)
                DirBits += 8;
            if (DirV != DIR_POS)
                DirBits += 128;

            // H is the lead axis step count, the same value as DiffAbsMax for every listed group.
            switch (Index)
            {
                case (0): H = DAT.A.StepsDiffAbsX; break;
                case (1): H = DAT.A.StepsDiffAbsY; break;
                case (2): H = DAT.A.StepsDiffAbsZ; break;
                case (3): H = DAT.A.StepsDiffAbsU; break;
                case (4): H = DAT.A.StepsDiffAbsV; break;
            } //  end switch (Index)

            AbsShortIntANGUAX = DrehWinkGrad(DiffAbsMax, SollInkr[0]);
            AbsShortIntANGUAY = DrehWinkGrad(DiffAbsMax, SollInkr[1]);
            AbsShortIntANGUAZ = DrehWinkGrad(DiffAbsMax, SollInkr[2]);
            AbsShortIntANGUAU = DrehWinkGrad(DiffAbsMax, SollInkr[3]);

            // Euclidean length of the move in steps, computed in double so squares of large step
            // counts cannot overflow int. U or V is added only when that axis leads, e.g. X 0, Y
            // 400, Z 300 gives sqrt(160000 + 90000) = 500.
            SollInkreSum = (double)DAT.A.StepsDiffAbsX * DAT.A.StepsDiffAbsX + (double)DAT.A.StepsDiffAbsY * DAT.A.StepsDiffAbsY + (double)DAT.A.StepsDiffAbsZ * DAT.A.StepsDiffAbsZ;
            if (Index == 3)
                SollInkreSum += (double)DAT.A.StepsDiffAbsU * DAT.A.StepsDiffAbsU;
            if (Index == 4)
                SollInkreSum += (double)DAT.A.StepsDiffAbsV * DAT.A.StepsDiffAbsV;
            SollInkreSum = Math.Sqrt(SollInkreSum);

            // Speed from DAT.A.LowSpeed, kept both as an integer frequency IndexFreqOut and as a
            // fractional RealLowSpeed, with lower bounds 1 and 0.01.
            if (SpeedFlag != 0) //movelin etc.
            {
                IndexFreqOut = (int)Math.Max(1, DAT.A.LowSpeed);
                RealLowSpeed = (float)Math.Max(0.01, DAT.A.LowSpeed);

                // The speed is capped by the VG01 limit for the number of moving axes: one, two,
                // three, or four and more.
                switch (MotorControl & ~MotMitZ)
                {
                    case (MotX):
                    case (MotY):
                    case (MotZ):
                    case (MotU):
                    case (MotV):
                        IndexFreqOut = Math.Min(IndexFreqOut, DAT.A.VG01Max1Achs);
                        RealLowSpeed = Math.Min(RealLowSpeed, DAT.A.VG01Max1Achs);
                        break;
                    case (MotX + MotY):
                    case (MotX + MotZ):
                    case (MotY + MotZ):
                    case (MotX + MotU):
                    case (MotY + MotU):
                    case (MotZ + MotU):
                    case (MotX + MotV):
                    case (MotY + MotV):
                    case (MotZ + MotV):
                    case (MotU + MotV):
                        IndexFreqOut = Math.Min(IndexFreqOut, DAT.A.VG01Max2Achs);
                        RealLowSpeed = Math.Min(RealLowSpeed, DAT.A.VG01Max2Achs);
                        break;
                    case (MotX + MotY + MotZ):
                    case (MotX + MotY + MotU):
                    case (MotX + MotZ + MotU):
                    case (MotY + MotZ + MotU):
                    case (MotX + MotY + MotV):
                    case (MotX + MotZ + MotV):
                    case (MotY + MotZ + MotV):
                    case (MotX + MotU + MotV):
                    case (MotY + MotU + MotV):
                    case (MotZ + MotU + MotV):
                        IndexFreqOut = Math.Min(IndexFreqOut, DAT.A.VG01Max3Achs);
                        RealLowSpeed = Math.Min(RealLowSpeed, DAT.A.VG01Max3Achs);
                        break;
                    default:
                        IndexFreqOut = Math.Min(IndexFreqOut, DAT.A.VG01Max4Achs);
                        RealLowSpeed = Math.Min(RealLowSpeed, DAT.A.VG01Max4Achs);
                        break;
                }

                /*** kurve reduzieren um Faktor T1Faktor *** */
                IndexFreqOut = Math.Max(1, IndexFreqOut * DAT.A.BremsFaktor / 100);
                // After the BremsFaktor percentage, the speed is scaled by the lead axis's share
                // of the move length. Example: LowSpeed 2000, VG01Max2Achs 1500, BremsFaktor 80
                // gives 1200; with H 400 and SollInkreSum 500 it becomes 960.
                IndexFreqOut = (int)Math.Max(1, H * IndexFreqOut / SollInkreSum);

                RealLowSpeed = (float)Math.Max(0.01, RealLowSpeed * DAT.A.BremsFaktor / 100.0);
                RealLowSpeed = (float)Math.Max(0.01, H * RealLowSpeed / SollInkreSum);

                // Each moving axis's steps are taken as a percentage of the lead steps; above that
                // axis's Brems factor the speed is scaled by factor over percentage. All checks
                // start from IndexFreqOut and the smallest result is kept, so limits do not
                // compound. Example: Z 300 of lead 400 is 75, BremsZFaktor 50 gives 960 * 50 / 75
                // = 640.
                FreqOutTemp = IndexFreqOut;
                fSpeedOut = RealLowSpeed;
                if ((MotorControl & MotZ) != 0)
                {
                    TempSollInkreSum = (int)Math.Max(1, DAT.A.StepsDiffAbsZ * 100.0 / H);
                    if (TempSollInkreSum > DAT.A.BremsZFaktor)
                    {
                        FreqOutTemp = Math.Min(FreqOutTemp, Math.Max(1, IndexFreqOut * DAT.A.BremsZFaktor / TempSollInkreSum));
                        fSpeedOut = (float)Math.Min(fSpeedOut, Math.Max(0.01, RealLowSpeed * DAT.A.BremsZFaktor / TempSollInkreSum));
                    }
                }

                if ((MotorControl & MotU) != 0)
                {
                    TempSollInkreSum = (int)Math.Max(1, DAT.A.StepsDiffAbsU * 100.0 / H);
                    if (TempSollInkreSum > DAT.A.BremsUFaktor)
                    {
                        FreqOutTemp = Math.Min(FreqOutTemp, Math.Max(1, IndexFreqOut * DAT.A.BremsUFaktor / TempSollInkreSum));
                        fSpeedOut = (float)Math.Min(fSpeedOut, Math.Max(0.01, RealLowSpeed * DAT.A.BremsUFaktor / TempSollInkreSum));
                    }
                }

                if ((MotorControl & MotV) != 0)
                {
                    TempSollInkreSum = (int)Math.Max(1, DAT.A.StepsDiffAbsV * 100.0 / H);
                    if (TempSollInkreSum > DAT.A.BremsVFaktor)
                    {
                        FreqOutTemp = Math.Min(FreqOutTemp, Math.Max(1, IndexFreqOut * DAT.A.BremsVFaktor / TempSollInkreSum));
                        fSpeedOut = (float)Math.Min(fSpeedOut, Math.Max(0.01, RealLowSpeed * DAT.A.BremsVFaktor / TempSollInkreSum));
                    }
                }

                if ((MotorControl & MotX) != 0)
                {
                    TempSollInkreSum = (int)Math.Max(1, DAT.A.StepsDiffAbsX * 100.0 / H);
                    if (TempSollInkreSum > DAT.A.BremsXFaktor)
                    {
                        FreqOutTemp = Math.Min(FreqOutTemp, Math.Max(1, IndexFreqOut * DAT.A.BremsXFaktor / TempSollInkreSum));
                        fSpeedOut = (float)Math.Min(fSpeedOut, Math.Max(0.01, RealLowSpeed * DAT.A.BremsXFaktor / TempSollInkreSum));
                    }
                }

                if ((MotorControl & MotY) != 0)
                {
                    TempSollInkreSum = (int)Math.Max(1, DAT.A.StepsDiffAbsY * 100.0 / H);
                    if (TempSollInkreSum > DAT.A.BremsYFaktor)
                    {
                        FreqOutTemp = Math.Min(FreqOutTemp, Math.Max(1, IndexFreqOut * DAT.A.BremsYFaktor / TempSollInkreSum));
                        fSpeedOut = (float)Math.Min(fSpeedOut, Math.Max(0.01, RealLowSpeed * DAT.A.BremsYFaktor / TempSollInkreSum));
                    }
                }

                // From here on the frequency is the most restrictive of the overall and per-axis
                // limits.
                IndexFreqOut = FreqOutTemp;
                RealLowSpeed = fSpeedOut;


                /*** verhaeltnis Real zu umgerechnet ***/
                switch (Index)
                {
                    // Lead X, Y or Z is divided by that axis's AchsFaktor_100; lead U or V is
                    // multiplied by StepFaktor.
                    case (0):
                        IndexFreqOut = (int)Math.Max(1, IndexFreqOut / DAT.A.AchsFaktorX_100);
                        RealLowSpeed = (float)Math.Max(0.01, RealLowSpeed / DAT.A.AchsFaktorX_100);
                        break;
                    case (1):
                        IndexFreqOut = (int)Math.Max(1, IndexFreqOut / DAT.A.AchsFaktorY_100);
                        RealLowSpeed = (float)Math.Max(0.01, RealLowSpeed / DAT.A.AchsFaktorY_100);
                        break;
                    case (2):
                        IndexFreqOut = (int)Math.Max(1, IndexFreqOut / DAT.A.AchsFaktorZ_100);
                        RealLowSpeed = (float)Math.Max(0.01, RealLowSpeed / DAT.A.AchsFaktorZ_100);
                        break;
                    case (3):
                        IndexFreqOut = Math.Max(1, IndexFreqOut * DAT.A.StepFaktor);
                        RealLowSpeed = (float)Math.Max(0.01, RealLowSpeed * DAT.A.StepFaktor);
                        break;
                    case (4):
                        IndexFreqOut = Math.Max(1, IndexFreqOut * DAT.A.StepFaktor);
                        RealLowSpeed = (float)Math.Max(0.01, RealLowSpeed * DAT.A.StepFaktor);
                        break;
                } // end switch (Index)

                /*** Frequenzbegrenzung auf Pulsmax (Hardware) ***/
                IndexFreqOut = Math.Min(IndexFreqOut, (int)(DAT.A.MaxFreq / 10));
                // Both speed forms are capped at a tenth of DAT.A.MaxFreq.
                RealLowSpeed = Math.Min(RealLowSpeed, (DAT.A.MaxFreq / 10));

                /*** bei zu hoher Frequenz : keine Kosinusrampe **/
                if (IndexFreqOut <= DAT.A.KosyRampeStart * DAT.A.StepFaktor)
                {
                    /*** Spezial fixed Frequency ***/
                    if ((DAT.COMD.ControlProps & 0x40) != 0)
                    {
                        // With bit 0x40 of ControlProps set, only the timer value is computed from
                        // RealLowSpeed; StepFrequ, RampZeitMS and RampKurveStepL stay 0, and
                        // SlowOffset 128 is later added to OutputBitAdd.
                        CalcStartStopMasterTimerwertCursorSng(RealLowSpeed, out StartStopMasterTimerwert);
                        DAT.A.SlowOffset = 128;
                    }
                    else
                    {
                        // Start and peak speed are equal, so CalcSpeedWerte gets a flat profile;
                        // its timer value is then replaced by CalcTimerwert for IndexFreqOut.
                        // CalcSpeedWerte takes speeds ten times IndexFreqOut.
                        SpeedStartEnd = IndexFreqOut * 10;
                        SpeedBreakOver = IndexFreqOut * 10;
                        CalcSpeedWerte(ref SpeedStartEnd, ref SpeedBreakOver, DiffAbsMax, out StepFrequ, out RampZeitMS, out RampKurveStepL, out StartStopMasterTimerwert);
                        myOutCOM.CalcTimerwert(IndexFreqOut, ref StartStopMasterTimerwert);
                    }
                }
                else
                {
                    // Above the ramp start the move ramps from KosyRampeStart * StepFaktor up to
                    // IndexFreqOut, both times 10, over DiffAbsMax steps.
                    SpeedStartEnd = DAT.A.KosyRampeStart * DAT.A.StepFaktor * 10;
                    SpeedBreakOver = IndexFreqOut * 10;
                    CalcSpeedWerte(ref SpeedStartEnd, ref SpeedBreakOver, DiffAbsMax, out StepFrequ, out RampZeitMS, out RampKurveStepL, out StartStopMasterTimerwert);

                    // CalcSpeedWerte may lower the peak speed; IndexFreqOut takes the new value,
                    // and if it fell to the ramp start or below the timer value is recomputed for
                    // it.
                    IndexFreqOut = SpeedBreakOver / 10;
                    if (IndexFreqOut <= DAT.A.KosyRampeStart * DAT.A.StepFaktor)  /* nachtraeglich auf Kosy-Rampe start !*/
                    {
                        myOutCOM.CalcTimerwert(IndexFreqOut, ref StartStopMasterTimerwert);
                    }
                }
                // The command byte depends on the axis group: 33 for X, Y, Z only, 65 for groups
                // with U but no V, 159 for groups with V. The matching offset 3, 4 or 5 is added
                // to OutputBitAdd.
                if (AchsenAnzFreqOut == 0)
                {
                    OutputBitAdd += 3;
                    myOutCOM.SendByte(33);
                }
                else if (AchsenAnzFreqOut > 0 && AchsenAnzFreqOut < 5)
                {
                    OutputBitAdd += 4;
                    myOutCOM.SendByte(65);
                }
                else
                {
                    OutputBitAdd += 5;
                    myOutCOM.SendByte(159);
                }
            }
            else
            {
                /* laut Tabelle */
                switch (MotorControl & ~MotMitZ)
                {
                    // The table path uses the VG00 limits by axis count; V appears only in the
                    // single-axis list, so every combination of V with other axes falls to the
                    // default VG00Max4Achs.
                    case (MotX):
                    case (MotY):
                    case (MotZ):
                    case (MotU):
                    // The value 32 is counted like an axis bit in this table even though no
                    // constant names it.
                    case 32:
                    case (MotV):
                        IndexFreqOut = Math.Max(1, DAT.A.VG00Max1Achs);
                        break;
                    case (MotX + MotY):
                    case (MotX + MotZ):
                    case (MotY + MotZ):
                    case (MotX + MotU):
                    case (MotY + MotU):
                    case (MotZ + MotU):
                    case (32 + MotX):
                    case (32 + MotY):
                    case (32 + MotZ):
                    case (32 + MotU):
                        IndexFreqOut = Math.Max(1, DAT.A.VG00Max2Achs);
                        break;
                    case (MotX + MotY + MotZ):
                    case (MotX + MotY + MotU):
                    case (MotX + MotZ + MotU):
                    case (MotY + MotZ + MotU):
                    case (32 + MotX + MotY):
                    case (32 + MotX + MotZ):
                    case (32 + MotY + MotZ):
                    case (32 + MotX + MotU):
                    case (32 + MotY + MotU):
                    case (32 + MotZ + MotU):
                        IndexFreqOut = Math.Max(1, DAT.A.VG00Max3Achs);
                        break;
                    default:
                        IndexFreqOut = Math.Max(1, DAT.A.VG00Max4Achs);
                        break;
                }

                /*** kurve reduzieren um Faktor T1Faktor *** */
                IndexFreqOut = IndexFreqOut * DAT.A.BremsFaktor / 100;

                // The same per-axis brake limits as in the LowSpeed path, but only on the integer
                // frequency, and without the lead-share scaling by H / SollInkreSum beforehand.
                FreqOutTemp = IndexFreqOut;
                if ((MotorControl & MotZ) != 0)
                {
                    TempSollInkreSum = (int)Math.Max(1, DAT.A.StepsDiffAbsZ * 100.0 / H);
                    if (TempSollInkreSum > DAT.A.BremsZFaktor)
                        FreqOutTemp = Math.Min(FreqOutTemp, Math.Max(1, IndexFreqOut * DAT.A.BremsZFaktor / TempSollInkreSum));
                }

                if ((MotorControl & MotU) != 0)
                {
                    TempSollInkreSum = (int)Math.Max(1, DAT.A.StepsDiffAbsU * 100.0 / H);
                    if (TempSollInkreSum > DAT.A.BremsUFaktor)
                        FreqOutTemp = Math.Min(FreqOutTemp, Math.Max(1, IndexFreqOut * DAT.A.BremsUFaktor / TempSollInkreSum));
                }

                if ((MotorControl & MotV) != 0)
                {
                    TempSollInkreSum = (int)Math.Max(1, DAT.A.StepsDiffAbsV * 100.0 / H);
                    if (TempSollInkreSum > DAT.A.BremsVFaktor)
                        FreqOutTemp = Math.Min(FreqOutTemp, Math.Max(1, IndexFreqOut * DAT.A.BremsVFaktor / TempSollInkreSum));
                }

                if ((MotorControl & MotX) != 0)
                {
                    TempSollInkreSum = (int)Math.Max(1, DAT.A.StepsDiffAbsX * 100.0 / H);
                    if (TempSollInkreSum > DAT.A.BremsXFaktor)
                    {
                        FreqOutTemp = Math.Min(FreqOutTemp, Math.Max(1, IndexFreqOut * DAT.A.BremsXFaktor / TempSollInkreSum));
                    }
                }

                if ((MotorControl & MotY) != 0)
                {
                    TempSollInkreSum = (int)Math.Max(1, DAT.A.StepsDiffAbsY * 100.0 / H);
                    if (TempSollInkreSum > DAT.A.BremsYFaktor)
                    {
                        FreqOutTemp = Math.Min(FreqOutTemp, Math.Max(1, IndexFreqOut * DAT.A.BremsYFaktor / TempSollInkreSum));
                    }

                }
                IndexFreqOut = FreqOutTemp;


                /*** verhaeltnis Real zu umgerechnet ***/
                switch (Index)
                {
                    // Conversion to lead-axis frequency as in the LowSpeed path.
                    case (0):
                        IndexFreqOut = (int)Math.Max(1, IndexFreqOut / DAT.A.AchsFaktorX_100);
                        break;
                    case (1):
                        IndexFreqOut = (int)Math.Max(1, IndexFreqOut / DAT.A.AchsFaktorY_100);
                        break;
                    case (2):
                        IndexFreqOut = (int)Math.Max(1, IndexFreqOut / DAT.A.AchsFaktorZ_100);
                        break;
                    case (3):
                        IndexFreqOut = Math.Max(1, IndexFreqOut * DAT.A.StepFaktor);
                        break;
                    case (4):
                        IndexFreqOut = Math.Max(1, IndexFreqOut * DAT.A.StepFaktor);
                        break;
                } // end switch (Index)

                /*** Frequenzbegrenzung auf Pulsmax (Hardware) ***/
                IndexFreqOut = Math.Min(IndexFreqOut, (int)(DAT.A.MaxFreq / 10));

                /*** bei zu hoher Frequenz : keine Kosinusrampe **/
                if (IndexFreqOut <= DAT.A.KosyRampeStart * DAT.A.StepFaktor)
                {
                    // Same ramp choice as in the LowSpeed path, but this branch has no
                    // fixed-frequency option, so SlowOffset stays 0.
                    SpeedStartEnd = IndexFreqOut * 10;
                    SpeedBreakOver = IndexFreqOut * 10;
                    CalcSpeedWerte(ref SpeedStartEnd, ref SpeedBreakOver, DiffAbsMax, out StepFrequ, out RampZeitMS, out RampKurveStepL, out StartStopMasterTimerwert);
                    myOutCOM.CalcTimerwert(IndexFreqOut, ref StartStopMasterTimerwert);
                }
                else
                {
                    SpeedStartEnd = DAT.A.KosyRampeStart * DAT.A.StepFaktor * 10;
                    SpeedBreakOver = IndexFreqOut * 10;
                    CalcSpeedWerte(ref SpeedStartEnd, ref SpeedBreakOver, DiffAbsMax, out StepFrequ, out RampZeitMS, out RampKurveStepL, out StartStopMasterTimerwert);

                    IndexFreqOut = SpeedBreakOver / 10;
                    if (IndexFreqOut <= DAT.A.KosyRampeStart * DAT.A.StepFaktor)  /* nachtraeglich auf Kosy-Rampe start !*/
                    {
                        myOutCOM.CalcTimerwert(IndexFreqOut, ref StartStopMasterTimerwert);
                    }
                }

                // Same command byte and offset choice as in the LowSpeed path.
                if (AchsenAnzFreqOut == 0)
                {
                    OutputBitAdd += 3;
                    myOutCOM.SendByte(33);
                }
                else if (AchsenAnzFreqOut > 0 && AchsenAnzFreqOut < 5)
                {
                    OutputBitAdd += 4;
                    myOutCOM.SendByte(65);
                }
                else
                {
                    OutputBitAdd += 5;
                    myOutCOM.SendByte(159);
                }

            }

            // Bit 16 tells the controller that a Z axis exists; it is added only now, after the
            // switches that mask it off.
            if (DAT.A.MitZAchse == true)
                MotorControl += MotMitZ;

            // The offset is tripled and reduced by one for lead V. Example: lead Y in X, Y, Z
            // gives (1 + 3) * 3 = 12; lead V gives (4 + 28 + 5) * 3 - 1 = 110.
            OutputBitAdd = 3 * OutputBitAdd;
            if (Index == 4)
                OutputBitAdd--;
            // After adding MotVZ and masking to 8 bits, MotV itself is gone. Example: X and V with
            // a Z axis gives 1 + 512 + 16 + 128 = 657, sent as 145.
            if ((MotorControl & MotV) != 0)
                MotorControl = MotorControl + MotVZ;
            MotorControl = MotorControl & 0xFF;

            switch (Index)
            {
                case (0):
                    // Turns the lead frequency back into position units per time through the lead
                    // axis's AchsFaktor.
                    FrequInkr1D = IndexFreqOut * DAT.A.AchsFaktorX;
                    break;
                case (1):
                    FrequInkr1D = IndexFreqOut * DAT.A.AchsFaktorY;
                    break;
                case (2):
                    FrequInkr1D = IndexFreqOut * DAT.A.AchsFaktorZ;
                    break;
                case (3):
                    FrequInkr1D = IndexFreqOut * DAT.A.AchsFaktorU;
                    break;
                case (4):
                    FrequInkr1D = IndexFreqOut * DAT.A.AchsFaktorV;
                    break;
            }

            // Weg is the time the lead axis needs, and the speed is move length over that time.
            // Example: H 400, IndexFreqOut 640, AchsFaktorY 0.01 gives 6.4 and Weg 62.5; with
            // SollInkreSum 500 RealSpeed is 8.0 + 0.5 = 8.5.
            Weg = H / FrequInkr1D;

            RealSpeed = (float)(SollInkreSum / Weg + 0.5);  // wichtig !! genauer Speedwert nach Abrundung.

            // The speed actually used is stored and announced with the same change code raised at
            // the start.
            DAT.A.RealLowSpeed = RealSpeed;
            OnMoveKosy_ValueChanged(DAT.Constants.LowSpeedChange);
            // ErrorCode is overwritten by the reply wait, and SlowOffset is added only after it,
            // so nothing is sent unless code 22 arrived.
            myOutCOM.WaitCode(22, out ErrorCode);
            OutputBitAdd += DAT.A.SlowOffset;
            if (ErrorCode == 0)
            {
                // Send order and widths form the parameter block: offset byte, axis mask byte,
                // StepFrequ, RampZeitMS, RampKurveStepL, timer value, direction byte, lead steps,
                // then the other axes' steps.
                myOutCOM.SendByte(OutputBitAdd);
                myOutCOM.SendByte(MotorControl);
                myOutCOM.SendLong(StepFrequ, ref ErrorCode);
                myOutCOM.SendInt(RampZeitMS, ref ErrorCode);
                myOutCOM.SendInt(RampKurveStepL, ref ErrorCode);
                myOutCOM.SendLongInt(StartStopMasterTimerwert, ref ErrorCode);
                myOutCOM.SendByte(DirBits);
                myOutCOM.SendLong(DiffAbsMax, ref ErrorCode);
                myOutCOM.SendLong(SollInkr[0], ref ErrorCode);
                myOutCOM.SendLong(SollInkr[1], ref ErrorCode);
                // The number of SollInkr values sent equals the axes given to WaehleLeitachse
                // minus the lead: two for X, Y, Z, three with U, four with V.
                if (AchsenAnzFreqOut > 0)
                {
                    myOutCOM.SendLong(SollInkr[2], ref ErrorCode);
                }
                if (AchsenAnzFreqOut >= 5)
                {
                    myOutCOM.SendLong(SollInkr[3], ref ErrorCode);
                }
                // Code 6 ends the exchange; only then are the reached positions taken over through
                // HandleStep.
                myOutCOM.WaitCode(6, out ErrorCode);
                /*****   tatsaechlich erreichte Positionen eintragen  ********/
                if (ErrorCode == 0)
                {
                    myOutCOM.HandleStep(ref ErrorCode);
                }
            }
        }

        /// <summary>
        /// Picks as lead the candidate axis with the largest step count, and writes the step counts
        /// of all other axes from 0 to AchsAnz - 1 into SollInkr in axis order, including axes that
        /// are not candidates.
        /// </summary>
        private static void WaehleLeitachse(int[] StepsDiffAbs, int AchsAnz, int[] Kandidaten, out int Index, out int DiffAbsMax, int[] SollInkr)
        {
            Index = Kandidaten[Kandidaten.Length - 1];
            // The first candidate that is not smaller than any other wins, so ties go to the axis
            // listed first.
            foreach (int Kandidat in Kandidaten)
            {
                bool Groesste = true;
                foreach (int Andere in Kandidaten)
                {
                    if (StepsDiffAbs[Kandidat] < StepsDiffAbs[Andere])
                        Groesste = false;
                }
                if (Groesste)
                {
                    Index = Kandidat;
                    break;
                }
            }
            // Example: steps {300, 500, 500, 0, 0}, candidates {0, 1, 2}, AchsAnz 3: Y beats Z on
            // the tie, Index 1, DiffAbsMax 500, SollInkr becomes [300, 500, 0, 0].
            DiffAbsMax = StepsDiffAbs[Index];
            int Pos = 0;
            for (int Achse = 0; Achse < AchsAnz; Achse++)
            {
                if (Achse != Index)
                    SollInkr[Pos++] = StepsDiffAbs[Achse];
            }
        }
    }
}
