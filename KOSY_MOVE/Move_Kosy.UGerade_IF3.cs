/*
 * Plans a straight move of up to four axes and sends it to the controller through myOutCOM; the
 * axes are mask bits 1 X, 2 Y, 4 Z and 8 U. The file also holds helpers for angles, timer values
 * and ramp lengths. UGerade_IF3 reads axis state from DAT.A, turns the targets into per-axis step
 * counts and checks them against the travel limits. It makes the axis with the most steps the
 * master and derives a speed byte from either the scan speed or the constant-travel speed. It then
 * sends a flag byte, waits for code 22, sends the parameter block, waits for code 6 and calls
 * HandleStep. DrehWinkGrad supplies the angles that the speed reduction tests, and CalcSpeedWerte
 * locates start, target and ramp indices in the DAT.A frequency table.
 */
using System;
using System.Resources;
using DAT;
using DEV_UTILS;
using OUTM;

namespace KOSY_MOVE
{
    public partial class Move_Kosy
	{
        /// <summary>
        /// MotorSave is the axis mask. A nonzero MassArt treats the four values as relative
        /// distances; zero treats them as targets measured from the reference position. A nonzero
        /// SpeedFlag asks for the scan speed branch. ErrorCode is 0 on success or on a silent
        /// no-move return. It is 18 for a U request the controller props do not allow, 1 to 7 for
        /// limit violations on X/Y/Z, and 132 to 139 when U is among the violations; otherwise it
        /// is whatever myOutCOM reports.
        /// </summary>
        public void UGerade_IF3(int MotorSave, int MassArt, int SpeedFlag, double XSave, double YSave, double ZSave, double USave, out int ErrorCode)
        {
            // An out parameter must be assigned before any of the early returns below.
            ErrorCode = 0;

            double MKF_factor = 0, MKF_offset = 0;
            double dx = 0, dy = 0, dz = 0, du = 0;

            // The RegisterWert values hold step counts per axis. A FlagRichtung value of 1 marks
            // movement in the negative direction, and 0 marks positive movement.
            int FlagRichtungX = 0, FlagRichtungY = 0, FlagRichtungZ = 0, FlagRichtungU = 0, XRegisterWert = 0, YRegisterWert = 0, ZRegisterWert = 0, URegisterWert = 0, IndexMaxX = 0, HighSpeed3Dim = 0;
            int MaxWert = 0, PhaseX = 0, RelXHalf = 0, FlagFertig = 0;
            int HighSpeedValue = 0, KettenWert1 = 0, KettenWert2 = 0, KettenWert3 = 0, PhiXY = 0, PhiXZ = 0, PhiXU = 0, Motors = 0;
            int ScansBis = 0, ControlSave = 0, SAchse = 0, SPhase = 0, SAnteil = 0;
            int MKF_MaxWert = 0;
            int notecount = 0;

            double MKF_HighSpeed = 0, MKF_TempSpeed = 0, HighSpeed = 0, dummy = 0;

            ErrorCode = 0;

            notecount = 0;

            // Clears the slow offset before listeners are told about the move through event 8.
            DAT.A.SlowOffset = 0;

            OnMoveKosy_ValueChanged(8);

            // Motors keeps the requested mask unchanged for the depth-correction test later on.
            // ControlSave is the working mask: bits are cleared for axes that end up not moving,
            // and bits 4 and 0x10 can be added before it is sent.
            Motors = MotorSave; ControlSave = Motors; HighSpeed3Dim = 0;

            // A U request needs bit 1 of ControlProps. Without it the method returns with 18 and
            // nothing is sent.
            if ((ControlSave & 8) != 0)
            {
                if ((DAT.COMD.ControlProps & 1) == 0)
                {
                    ErrorCode = 18;
                    return;

                }
            }
            XRegisterWert = 0;
            YRegisterWert = 0;
            ZRegisterWert = 0;
            URegisterWert = 0;
            // ScansBis selects the branch at the speed calculation: nonzero means scan speed from
            // LowSpeed, zero means constant travel from HighSpeed.
            ScansBis = SpeedFlag;

            // When neither ControlProps bit 4 nor bit 8192 is set, a LowSpeed of exactly 1000
            // turns a scan request into constant travel.
            if (((DAT.COMD.ControlProps & 4) == 0) && (DAT.COMD.ControlProps & 8192) == 0)
            {
                if (ScansBis != 0)
                {
                    if (DAT.A.LowSpeed == 1000)
                        ScansBis = 0;
                }
            }

            // Without a Z axis, bit 4 is dropped before the distances are read, so dz stays 0 and
            // Z never moves.
            if (!DAT.A.MitZAchse)
                ControlSave &= 0xfb;

            // In relative mode the given values are the distances themselves.
            if (MassArt != 0)
            {
                if ((ControlSave & 1) == 1)
                    dx = XSave;
                if ((ControlSave & 2) == 2)
                    dy = YSave;
                if ((ControlSave & 4) == 4)
                    dz = ZSave;
                if ((ControlSave & 8) == 8)
                    du = USave;
            }
            else
            {
                // In absolute mode the target is TempPosRef + PosRef + value, and the distance is
                // measured from the current PosIst. Example: TempPosRefX 0, PosRefX 10, XSave 5
                // and PosIstX 12 give dx = 3.
                if ((ControlSave & 1) == 1)
                    dx = DAT.A.TempPosRefX + DAT.A.PosRefX + XSave - DAT.A.PosIstX;
                if ((ControlSave & 2) == 2)
                    dy = DAT.A.TempPosRefY + DAT.A.PosRefY + YSave - DAT.A.PosIstY;
                if ((ControlSave & 4) == 4)
                    dz = DAT.A.TempPosRefZ + DAT.A.PosRefZ + ZSave - DAT.A.PosIstZ;
                if ((ControlSave & 8) == 8)
                    du = DAT.A.TempPosRefU + DAT.A.PosRefU + USave - DAT.A.PosIstU;
            }

            // Axes with zero distance are removed from the mask. If nothing is left, the method
            // returns with ErrorCode 0 and sends nothing.
            if (dx == 0) ControlSave &= 254;
            if (dy == 0) ControlSave &= 253;
            if (dz == 0) ControlSave &= 251;
            if (du == 0) ControlSave &= 247;

            if (ControlSave == 0)
				return;

            // The end position must lie within 0..PosMax inclusive. Every axis is checked, so
            // several error bits can be set together. A valid distance is split into a direction
            // flag and a magnitude, so all later math works with non-negative values.
            if ((ControlSave & 1) == 1)
            {
                if ((DAT.A.PosIstX + dx < 0) || (DAT.A.PosIstX + dx > DAT.A.PosMaxX))
                {
                    ErrorCode |= 1;
                }
                else
                {
                    if (dx < 0)
                        FlagRichtungX = 1;
                    else
                        FlagRichtungX = 0;

                    dx = Math.Abs(dx);

                }
            }
            if ((ControlSave & 2) == 2)
            {
                if ((DAT.A.PosIstY + dy < 0) || (DAT.A.PosIstY + dy > DAT.A.PosMaxY))
                {
                    ErrorCode |= 2;
                }
                else
                {
                    if (dy < 0)
                        FlagRichtungY = 1;
                    else
                        FlagRichtungY = 0;
                    dy = Math.Abs(dy);
                }
            }
            if ((ControlSave & 4) == 4)
            {
                if ((DAT.A.PosIstZ + dz < 0) || (DAT.A.PosIstZ + dz > DAT.A.PosMaxZ))
                {
                    ErrorCode |= 4;
                }
                else
                {
                    if (dz < 0)
                        FlagRichtungZ = 1;
                    else
                        FlagRichtungZ = 0;
                    dz = Math.Abs(dz);
                }
            }
            if ((ControlSave & 8) == 8)
            {
                if ((DAT.A.PosIstU + du < 0) || (DAT.A.PosIstU + du > DAT.A.PosMaxU))
                {
                    ErrorCode |= 8;
                }
                else
                {
                    if (du < 0)
                        FlagRichtungU = 1;
                    else
                        FlagRichtungU = 0;
                    du = Math.Abs(du);
                }
            }
            // Codes 1 to 7 are kept as they are. Any code with the U bit becomes 132 to 139.
            // Example: X and U both out of range give 9, which becomes 133.
            if (ErrorCode != 0)
            {
                if (ErrorCode >= 8)
                    ErrorCode += 124;
                return;
            }

            // Converts distance to steps, rounding half up; this works because the distances are
            // non-negative by now. Example: dx 1.3 with AchsFaktorX 0.5 gives 2.6 + 0.5, which is
            // cast to 3. A distance below half a step rounds to 0.
            XRegisterWert = (int)(dx / DAT.A.AchsFaktorX + 0.5);
            YRegisterWert = (int)(dy / DAT.A.AchsFaktorY + 0.5);
            ZRegisterWert = (int)(dz / DAT.A.AchsFaktorZ + 0.5);
            URegisterWert = (int)(du / DAT.A.AchsFaktorU + 0.5);

            // Axes whose distance rounded to zero steps are also dropped. If none remain, the
            // method returns silently with ErrorCode 0.
            if (XRegisterWert == 0)
                ControlSave &= 254;
            if (YRegisterWert == 0)
                ControlSave &= 253;
            if (ZRegisterWert == 0)
                ControlSave &= 251;
            if (URegisterWert == 0)
                ControlSave &= 247;

            if (ControlSave == 0)
				return;

            // Picks the master axis, meaning the one with the most steps. MaxWert is its step
            // count, RelXHalf is half of it (integer division), and the KettenWert values are the
            // other axes' counts. IndexMaxX gives the master as 0 X, 1 Y, 2 Z or 3 U. Axes outside
            // the mask have 0 steps, so they never win. Mask values above 0xf match no case and
            // leave MaxWert at 0.
            switch (ControlSave & 0xf)
            {
                case 1: // X
                case 2: // Y
                case 3: // XY
                case 4: // Z
                case 5: // XZ
                case 6: // YZ
                case 7: // XYZ
                    HighSpeed3Dim = 0;

                    // Ties go to the earlier axis. Example: X 100, Y 100 makes X the master with
                    // RelXHalf 50. KettenWert3 stays 0 in this three-axis group.
                    if ((XRegisterWert >= YRegisterWert) && (XRegisterWert >= ZRegisterWert))
                    {
                        IndexMaxX = 0;
                        MaxWert = XRegisterWert;
                        RelXHalf = XRegisterWert / 2;
                        KettenWert1 = YRegisterWert;
                        KettenWert2 = ZRegisterWert;

                    }
                    else
                    {
                        if ((YRegisterWert >= XRegisterWert) && (YRegisterWert >= ZRegisterWert))
                        {
                            IndexMaxX = 1;
                            MaxWert = YRegisterWert;
                            RelXHalf = YRegisterWert / 2;
                            KettenWert1 = XRegisterWert;
                            KettenWert2 = ZRegisterWert;
                        }
                        else
                        {
                            IndexMaxX = 2;
                            MaxWert = ZRegisterWert;
                            RelXHalf = ZRegisterWert / 2;
                            KettenWert1 = XRegisterWert;
                            KettenWert2 = YRegisterWert;
                        }
                    }
                    break;

                case 8: // U
                case 9: // XU
                case 10: // YU
                case 11: // XYU
                    // HighSpeed3Dim 1 to 4 marks the groups that include U. Those groups send four
                    // direction flags and a third KettenWert, and they add 28 to IndexMaxX.
                    HighSpeed3Dim = 1;
                    if ((XRegisterWert >= YRegisterWert) && (XRegisterWert >= URegisterWert))
                    {
                        IndexMaxX = 0;
                        MaxWert = XRegisterWert;
                        RelXHalf = XRegisterWert / 2;
                        KettenWert1 = YRegisterWert;
                        KettenWert2 = ZRegisterWert;
                        KettenWert3 = URegisterWert;
                    }
                    else
                    {
                        if ((YRegisterWert >= XRegisterWert) && (YRegisterWert >= URegisterWert))
                        {
                            IndexMaxX = 1;
                            MaxWert = YRegisterWert;
                            RelXHalf = YRegisterWert / 2;
                            KettenWert1 = XRegisterWert;
                            KettenWert2 = ZRegisterWert;
                            KettenWert3 = URegisterWert;
                        }
                        else
                        {
                            IndexMaxX = 3;
                            MaxWert = URegisterWert;
                            RelXHalf = URegisterWert / 2;
                            KettenWert1 = XRegisterWert;
                            KettenWert2 = YRegisterWert;
                            KettenWert3 = ZRegisterWert;
                        }
                    }
                    // Offsets the master index for the U groups. The offset flows into SPhase = 3
                    // * IndexMaxX.
                    IndexMaxX += 28;
                    break;

                case 12: // ZU
                case 13: // XZU
                    // In the ZU and XZU masks Y is not set, so YRegisterWert is 0 and only lands
                    // in KettenWert1 as a zero.
                    HighSpeed3Dim = 2;
                    if ((XRegisterWert >= ZRegisterWert) && (XRegisterWert >= URegisterWert))
                    {
                        IndexMaxX = 0;
                        MaxWert = XRegisterWert;
                        RelXHalf = XRegisterWert / 2;
                        KettenWert1 = YRegisterWert;
                        KettenWert2 = ZRegisterWert;
                        KettenWert3 = URegisterWert;
                    }
                    else
                    {
                        if ((ZRegisterWert >= XRegisterWert) && (ZRegisterWert >= URegisterWert))
                        {
                            IndexMaxX = 2;
                            MaxWert = ZRegisterWert;
                            RelXHalf = ZRegisterWert / 2;
                            KettenWert1 = XRegisterWert;
                            KettenWert2 = YRegisterWert;
                            KettenWert3 = URegisterWert;
                        }
                        else
                        {
                            IndexMaxX = 3;
                            MaxWert = URegisterWert;
                            RelXHalf = URegisterWert / 2;
                            KettenWert1 = XRegisterWert;
                            KettenWert2 = YRegisterWert;
                            KettenWert3 = ZRegisterWert;
                        }
                    }
                    IndexMaxX += 28;
                    break;
                case 14: // YZU
                    // In the YZU mask X is not set, so X is never compared and goes into
                    // KettenWert1 as 0 whenever Z or U is the master.
                    HighSpeed3Dim = 3;
                    if ((YRegisterWert >= ZRegisterWert) && (YRegisterWert >= URegisterWert))
                    {
                        IndexMaxX = 1;
                        MaxWert = YRegisterWert;
                        RelXHalf = YRegisterWert / 2;
                        KettenWert1 = XRegisterWert;
                        KettenWert2 = ZRegisterWert;
                        KettenWert3 = URegisterWert;
                    }
                    else
                    {
                        if ((ZRegisterWert >= YRegisterWert) && (ZRegisterWert >= URegisterWert))
                        {
                            IndexMaxX = 2;
                            MaxWert = ZRegisterWert;
                            RelXHalf = ZRegisterWert / 2;
                            KettenWert1 = XRegisterWert;
                            KettenWert2 = YRegisterWert;
                            KettenWert3 = URegisterWert;
                        }
                        else
                        {
                            IndexMaxX = 3;
                            MaxWert = URegisterWert;
                            RelXHalf = URegisterWert / 2;
                            KettenWert1 = XRegisterWert;
                            KettenWert2 = YRegisterWert;
                            KettenWert3 = ZRegisterWert;
                        }
                    }
                    IndexMaxX += 28;
                    break;

                case 15: // XYZU
                    // In the full four-axis case, ties resolve in the order X, Y, Z, U.
                    HighSpeed3Dim = 4;
                    if (((XRegisterWert >= YRegisterWert) && (XRegisterWert >= ZRegisterWert)) && (XRegisterWert >= URegisterWert))
                    {
                        IndexMaxX = 0;
                        MaxWert = XRegisterWert;
                        RelXHalf = XRegisterWert / 2;

                        KettenWert1 = YRegisterWert;
                        KettenWert2 = ZRegisterWert;
                        KettenWert3 = URegisterWert;
                    }
                    else
                    {
                        if (((YRegisterWert >= XRegisterWert) && (YRegisterWert >= ZRegisterWert)) && (YRegisterWert >= URegisterWert))
                        {
                            IndexMaxX = 1;
                            MaxWert = YRegisterWert;
                            RelXHalf = YRegisterWert / 2;
                            KettenWert1 = XRegisterWert;
                            KettenWert2 = ZRegisterWert;
                            KettenWert3 = URegisterWert;
                        }
                        else
                        {
                            if (((ZRegisterWert >= XRegisterWert) && (ZRegisterWert >= YRegisterWert)) && (ZRegisterWert >= URegisterWert))
                            {
                                IndexMaxX = 2;
                                MaxWert = ZRegisterWert;
                                RelXHalf = ZRegisterWert / 2;
                                KettenWert1 = XRegisterWert;
                                KettenWert2 = YRegisterWert;
                                KettenWert3 = URegisterWert;
                            }
                            else
                            {
                                IndexMaxX = 3;
                                MaxWert = URegisterWert;
                                RelXHalf = URegisterWert / 2;
                                KettenWert1 = XRegisterWert;
                                KettenWert2 = YRegisterWert;
                                KettenWert3 = ZRegisterWert;
                            }
                        }
                    }
                    IndexMaxX += 28;
                    break;
            }


            // Each angle is in hundredths of a degree, between the master count and one other
            // count. Because the master is the largest, results fall in 0..4500. Example: MaxWert
            // 100 and KettenWert1 100 give 4500. A zero chain value gives 0, as PhiXU does when
            // there is no third value.
            PhiXY = DrehWinkGrad(MaxWert, KettenWert1); // Drehwinkel x/z einheit 1/100grad
            PhiXZ = DrehWinkGrad(MaxWert, KettenWert2);
            PhiXU = DrehWinkGrad(MaxWert, KettenWert3);

            // Constant-travel speed uses the scale MKF_offset + value * MKF_factor, so a value v
            // maps to 1000 + 14v. MKF_MaxWert 100 is the largest speed byte that still runs as a
            // single phase.
            MKF_MaxWert = 100;
            MKF_offset = 1000;
            MKF_factor = 14;

            if (ScansBis != 0)
            {
                // The scan speed is LowSpeed clamped to 1..250.
                HighSpeedValue = (int)(Math.Min((Math.Max(1, (DAT.A.LowSpeed))), (250)));

                // Single-axis moves keep their speed. In combined moves, a speed above Winkel45VG
                // is scaled by Winkel45Faktor percent, with a floor of 1, when a tested angle lies
                // within Winkel45Min..Max. Two-axis masks test only PhiXY, which compares the
                // master with KettenWert1, whatever axis that is. Only the first angle found in
                // range applies the factor.
                switch (ControlSave & 0xf)
                {
                    case 1:
                    case 2:
                    case 4:
                    case 8:
                        break;

                    case 3:
                    case 5:
                    case 6:
                    case 9:
                    case 10:
                    case 12: // scantests waren bisher in XY
                        if (HighSpeedValue > DAT.A.Winkel45VG) // no speed limitation for very slow measurement scans
                        {
                            if ((PhiXY >= DAT.A.Winkel45Min) && (PhiXY <= DAT.A.Winkel45Max))   // kombinierte Scheibengeometrie
                                HighSpeedValue = Math.Max(1, (int)(HighSpeedValue * DAT.A.Winkel45Faktor / 100f));
                        }
                        break;

                    case 7:
                    case 11:
                    case 13:
                    case 14:
                        if (HighSpeedValue > DAT.A.Winkel45VG) // no speed limitation for very slow measurement scans
                        {
                            if ((PhiXY >= DAT.A.Winkel45Min) && (PhiXY <= DAT.A.Winkel45Max))   // kombinierte Scheibengeometrie
                                HighSpeedValue = Math.Max(1, (int)(HighSpeedValue * DAT.A.Winkel45Faktor / 100f));
                            else if ((PhiXZ >= DAT.A.Winkel45Min) && (PhiXZ <= DAT.A.Winkel45Max))       // kombinierte Scheibengeometrie
                                HighSpeedValue = Math.Max(1, (int)(HighSpeedValue * DAT.A.Winkel45Faktor / 100f));
                        }
                        break;

                    default:
                        if (HighSpeedValue > DAT.A.Winkel45VG) // no speed limitation for very slow measurement scans
                        {
                            if ((PhiXY >= DAT.A.Winkel45Min) && (PhiXY <= DAT.A.Winkel45Max))   // kombinierte Scheibengeometrie
                                HighSpeedValue = Math.Max(1, (int)(HighSpeedValue * DAT.A.Winkel45Faktor / 100f));
                            else if ((PhiXZ >= DAT.A.Winkel45Min) && (PhiXZ <= DAT.A.Winkel45Max))       // kombinierte Scheibengeometrie
                                HighSpeedValue = Math.Max(1, (int)(HighSpeedValue * DAT.A.Winkel45Faktor / 100f));
                            else if ((PhiXU >= DAT.A.Winkel45Min) && (PhiXU <= DAT.A.Winkel45Max))       // kombinierte Scheibengeometrie
                                HighSpeedValue = Math.Max(1, (int)(HighSpeedValue * DAT.A.Winkel45Faktor / 100f));
                        }
                        break;
                }

                // BremsFaktor is a percentage, applied in integer arithmetic. Example: 120 * 80 /
                // 100 = 96.
                HighSpeedValue = Math.Max(1, ((HighSpeedValue) * DAT.A.BremsFaktor / 100));

                dx = XRegisterWert;
                dy = YRegisterWert;
                dz = ZRegisterWert;
                du = URegisterWert;

                // Scales the speed by master steps over path length, so the master axis runs
                // slower on diagonals. Example: X 300, Y 400 gives a path of 500; with 96 this
                // becomes 96 * 400 / 500 = 76.8, which is cast to 76.
                HighSpeedValue = (int)(Math.Max(1, (((MaxWert) * HighSpeedValue)) / Math.Sqrt(dx * dx + dy * dy + dz * dz + du * du)));

                // When Z's share of the master exceeds BremsZFaktor percent, the speed drops in
                // proportion. Example: dz equal to MaxWert gives a share of 100; with BremsZFaktor
                // 50 the speed is halved. The U test below works the same way with BremsUFaktor.
                if ((ControlSave & 4) != 0)
                {
                    SAnteil = Math.Max(1, (int)(dz * 100.0 / (float)(MaxWert)));

                    if (SAnteil > DAT.A.BremsZFaktor)
                    {
                        HighSpeedValue = Math.Max(1, HighSpeedValue * DAT.A.BremsZFaktor / SAnteil);
                    }
                }
                if ((ControlSave & 8) != 0)
                {
                    SAnteil = Math.Max(1, (int)(du * 100.0 / (float)(MaxWert)));
                    if (SAnteil > DAT.A.BremsUFaktor)
                    {
                        HighSpeedValue = Math.Max(1, HighSpeedValue * DAT.A.BremsUFaktor / SAnteil);
                    }
                }

                // The speed is capped at 250 before the phase split.
                HighSpeedValue = Math.Min(HighSpeedValue, 250);

                // At or below 100 the move is one constant phase, with SAchse = PhaseX = speed and
                // FlagFertig 3. Above 100, SAchse is 100 and PhaseX is speed - 99. If PhaseX
                // reaches RelXHalf, the ramp would not fit in half the move. The speed is then cut
                // to RelXHalf + 99 and forced odd. Example: speed 200 and RelXHalf 50 give PhaseX
                // 101, so the speed becomes 149 and PhaseX 50.
                if (HighSpeedValue <= MKF_MaxWert)
                {
                    SAchse = HighSpeedValue;
                    PhaseX = HighSpeedValue;
                    FlagFertig = 3; // sendet 3-Konstantfahrt fuer kombinierte Bewgung ein 0-Fahren.
                }
                else
                { // high speed mode
                    SAchse = MKF_MaxWert;
                    PhaseX = HighSpeedValue - SAchse + 1;
                    FlagFertig = 0;
                    if (PhaseX >= RelXHalf)
                    {
                        HighSpeedValue = RelXHalf + SAchse - 1;
                        if ((HighSpeedValue % 2) == 0)
                            HighSpeedValue -= 1;
                        if (HighSpeedValue <= MKF_MaxWert)
                        {
                            SAchse = HighSpeedValue;
                            PhaseX = HighSpeedValue;
                            FlagFertig = 3;
                        }
                        else
                            PhaseX = HighSpeedValue - SAchse + 1;
                    }
                }

                // Depth correction applies only to moves without U. If the request had no Z, bit 4
                // is added to the mask and the index is raised by 42. A pure Z request going
                // positive past the Z reference takes a separate command path. Every other case
                // adds 3.
                if (HighSpeed3Dim == 0)
                {
                    if (DAT.A.DepthCorrOk)
                    {
                        if (DAT.A.MitZAchse)
                        {
                            if ((Motors & 0x7) < 4)
                            {
                                IndexMaxX += 42;
                                ControlSave |= 4;
                            }
                            else if ((Motors & 0x7) == 4)
                            {
                                if (FlagRichtungZ == 0)
                                {
                                    // This compares the current Z position plus the Z step count
                                    // with the Z reference sum.
                                    if ((DAT.A.PosIstZ + ZRegisterWert) > (DAT.A.TempPosRefZ + DAT.A.PosRefZ))
                                    {
                                        // On this path the speed is capped at 125. The method
                                        // sends command 0x2c/0x16 with four bytes, waits for code
                                        // 6 and returns. The main parameter block and HandleStep
                                        // are not used.
                                        HighSpeedValue = Math.Min(HighSpeedValue, 125);

                                        myOutCOM.SendBef(0x2c, 0x16, out ErrorCode, 1000);
                                        if (ErrorCode == 0)
                                        {
                                            myOutCOM.SendByte(HighSpeedValue);
                                            myOutCOM.SendByte(0);
                                            myOutCOM.SendByte(10 + 6);
                                            myOutCOM.SendByte(0);
                                            myOutCOM.WaitCode(6, out ErrorCode);
                                        }
                                        return;
                                    }
                                    else
                                    {
                                        IndexMaxX += 3;
                                    }
                                }
                                else
                                    IndexMaxX += 3;
                            }
                            else
                                IndexMaxX += 3;
                        }
                        else
                            IndexMaxX += 3;
                    }
                    else
                    {
                        IndexMaxX += 3;
                    }

                    // This flag byte goes out before the WaitCode(22) further down. The U groups
                    // send 65 and add 4 to the index instead of 3.
                    myOutCOM.SendByte(33); // Flag fuer Vektorrechenwerk
                }
                else
                {
                    IndexMaxX += 4;
                    myOutCOM.SendByte(65); // Flag fuer Vektorrechenwerk
                }

                // Recomputes the path length from the master and chain counts. MKF_TempSpeed =
                // speed * path / master steps. Example: master 400, chain 300 and speed 76 give a
                // path of 500 and about 95. The result is published as RealLowSpeed.
                dx = MaxWert;
                dy = KettenWert1;
                dz = KettenWert2;
                du = KettenWert3;

                HighSpeed = (float)(Math.Sqrt(dx * dx + dy * dy + dz * dz + du * du));

                dummy = dx / HighSpeedValue;
                MKF_TempSpeed = HighSpeed / dummy;
            }
            else
            { // konstantfahrt

                // For constant travel, the speed is HighSpeed halved and clamped to 1..250, then
                // mapped to 1000 + 14v. Example: HighSpeed 200 gives 100, which maps to 2400.
                HighSpeedValue = (Math.Min((Math.Max(1, (DAT.A.HighSpeed / 2))), (250)));

                MKF_HighSpeed = MKF_offset + HighSpeedValue * MKF_factor;
                // This applies the same angle-based reduction as the scan branch, but there is no
                // Winkel45VG threshold and the math is done in double.
                switch (ControlSave & 0xf)
                {
                    case 1:
                    case 2:
                    case 4:
                    case 8:
                        break;

                    case 3:
                    case 5:
                    case 6:
                    case 9:
                    case 10:
                    case 12: // scantests waren bisher in XY
                        if ((PhiXY >= DAT.A.Winkel45Min) && (PhiXY <= DAT.A.Winkel45Max))       // kombinierte Scheibengeometrie
                            MKF_HighSpeed = MKF_HighSpeed * DAT.A.Winkel45Faktor / 100d;
                        break;

                    case 7:
                    case 11:
                    case 13:
                    case 14:
                        if ((PhiXY >= DAT.A.Winkel45Min) && (PhiXY <= DAT.A.Winkel45Max))  // kombinierte Scheibengeometrie
                            MKF_HighSpeed = MKF_HighSpeed * DAT.A.Winkel45Faktor / 100d;
                        else if ((PhiXZ >= DAT.A.Winkel45Min) && (PhiXZ <= DAT.A.Winkel45Max))  // kombinierte Scheibengeometrie
                            MKF_HighSpeed = MKF_HighSpeed * DAT.A.Winkel45Faktor / 100d;
                        break;

                    default:
                        if ((PhiXY >= DAT.A.Winkel45Min) && (PhiXY <= DAT.A.Winkel45Max))            // kombinierte Scheibengeometrie
                            MKF_HighSpeed = MKF_HighSpeed * DAT.A.Winkel45Faktor / 100d;
                        else if ((PhiXZ >= DAT.A.Winkel45Min) && (PhiXZ <= DAT.A.Winkel45Max))            // kombinierte Scheibengeometrie
                            MKF_HighSpeed = MKF_HighSpeed * DAT.A.Winkel45Faktor / 100d;
                        else if ((PhiXU >= DAT.A.Winkel45Min) && (PhiXU <= DAT.A.Winkel45Max))            // kombinierte Scheibengeometrie
                            MKF_HighSpeed = MKF_HighSpeed * DAT.A.Winkel45Faktor / 100d;

                        break;
                }
                // BremsFaktor and the Z/U shares scale the mapped value here rather than the speed
                // byte. The shares are integer percentages of MaxWert.
                MKF_HighSpeed = MKF_HighSpeed * DAT.A.BremsFaktor / 100d;

                if ((ControlSave & 4) != 0)
                {
                    SAnteil = Math.Max(1, ((ZRegisterWert) * 100) / MaxWert);
                    if ((SAnteil) > DAT.A.BremsZFaktor)
                    {
                        MKF_HighSpeed = MKF_HighSpeed * DAT.A.BremsZFaktor / SAnteil;
                    }
                }
                if ((ControlSave & 8) != 0)
                {
                    SAnteil = Math.Max(1, ((URegisterWert) * 100) / MaxWert);
                    if ((SAnteil) > DAT.A.BremsUFaktor)
                    {
                        MKF_HighSpeed = MKF_HighSpeed * DAT.A.BremsUFaktor / SAnteil;
                    }
                }

                // limitation for revolution and faster 
                switch (ControlSave & 0xf)
                {
                    case 3:
                    case 5:
                    case 6:
                    case 7:
                    case 9:
                    case 10:
                    case 12:
                        if (MKF_HighSpeed > 3500)
                            MKF_HighSpeed = 3500;
                        break;
                    case 15:
                        if (MKF_HighSpeed > 3000)
                            MKF_HighSpeed = 3000;
                        break;
                }

                dx = MaxWert;
                dy = KettenWert1;
                dz = KettenWert2;
                du = KettenWert3;
                // The path length is truncated to a whole number of steps before it is used for
                // the reported speed.
                HighSpeed = (int)(Math.Sqrt(dx * dx + dy * dy + dz * dz + du * du));

                // Up to 2500 the mapped value is divided by 10 to give a speed byte clamped to
                // 1..250. The byte then goes through the same one-phase or two-phase split as the
                // scan branch. Example: 2400 gives 240, so SAchse is 100 and PhaseX is 141.
                if (MKF_HighSpeed <= 2500)
                {
                    HighSpeedValue = (int)(Math.Min(Math.Max(1, MKF_HighSpeed / 10), 250));

                    if (HighSpeedValue <= MKF_MaxWert)
                    {
                        SAchse = HighSpeedValue;
                        PhaseX = HighSpeedValue;
                        FlagFertig = 3;
                    }
                    else
                    {
                        SAchse = MKF_MaxWert;
                        PhaseX = HighSpeedValue - SAchse + 1;
                        FlagFertig = 0;
                        if (PhaseX >= RelXHalf)
                        {
                            HighSpeedValue = RelXHalf + SAchse - 1;
                            if ((HighSpeedValue % 2) == 0)
                                HighSpeedValue -= 1;
                            if (HighSpeedValue <= MKF_MaxWert)
                            {
                                SAchse = HighSpeedValue;
                                PhaseX = HighSpeedValue;
                                FlagFertig = 3;
                            }
                            else
                                PhaseX = HighSpeedValue - SAchse + 1;
                        }
                    }

                    // This sub-branch sends the flag byte and raises the index without any
                    // depth-correction test.
                    if (HighSpeed3Dim == 0)
                    {
                        myOutCOM.SendByte(33); // Flag fuer Vektorrechenwerk
                        IndexMaxX = IndexMaxX + 3;
                    }
                    else

                    {
                        myOutCOM.SendByte(65); // Flag fuer Vektorrechenwerk
                        IndexMaxX += 4;
                    }

                    dummy = dx / HighSpeedValue;
                    MKF_TempSpeed = HighSpeed / dummy;
                }
                else
                {
                    // Above 2500 the mapping is inverted to (value - 1000) / 14, clamped to
                    // 1..250. Example: 3500 gives 178. The result is then limited to RelXHalf and
                    // forced odd. Example: RelXHalf 100 turns 178 into 99. SAchse becomes 1,
                    // FlagFertig 0, and flag byte 0x20 or 0x40 is sent. The index is not raised in
                    // this case.
                    HighSpeedValue = (int)(Math.Min(Math.Max(1, (MKF_HighSpeed - MKF_offset) / MKF_factor), 250));

                    if (HighSpeedValue >= RelXHalf)
                    {
                        HighSpeedValue = RelXHalf;
                        if ((HighSpeedValue % 2) == 0)
                            HighSpeedValue -= 1;
                    }
                    SAchse = 1;
                    PhaseX = HighSpeedValue - SAchse + 1;
                    FlagFertig = 0;
                    if (HighSpeed3Dim == 0)
                        myOutCOM.SendByte(0x20);// Flag fuer reine konstantfahrt
                    else
                        myOutCOM.SendByte(0x40);// Flag fuer reine konstantfahrt

                    // The reported speed is computed on the 1000 + 14v scale rather than from the
                    // raw byte.
                    dummy = dx / (MKF_offset + HighSpeedValue * MKF_factor);
                    MKF_TempSpeed = HighSpeed / dummy;
                }
            }

            // With a Z axis present, mask bit 0x10 is sent to the controller along with the axis
            // bits.
            if (DAT.A.MitZAchse) // z-koordinate zum schlu nahe dran fahren
                ControlSave = ControlSave | 0x10;

            // Example: an X master without U, with 3 added, gives IndexMaxX 3 and SPhase 9. A U
            // master in a U group gives 3 + 28 + 4 = 35, which becomes 105.
            SPhase = 3 * IndexMaxX;

            // RealLowSpeed is set before the second event 8, so listeners see the planned path
            // speed.
            DAT.A.RealLowSpeed = MKF_TempSpeed;
            OnMoveKosy_ValueChanged(8);

            // Code 22 must arrive after the flag byte before the block is sent. The block order is
            // phase, mask, FlagFertig, SAchse, speed and PhaseX, then three or four direction
            // flags, then MaxWert, RelXHalf and the chain values as longs.
            myOutCOM.WaitCode(22, out ErrorCode);
            if (ErrorCode == 0)
            {
                myOutCOM.SendByte(SPhase);// phase
                myOutCOM.SendByte(ControlSave);
                myOutCOM.SendByte(FlagFertig);
                myOutCOM.SendByte(SAchse);
                myOutCOM.SendByte(HighSpeedValue);
                myOutCOM.SendByte(PhaseX);
                switch (HighSpeed3Dim)
                {
                    case 1:
                    case 2:
                    case 3:
                    case 4:
                        myOutCOM.SendByte(FlagRichtungX);
                        myOutCOM.SendByte(FlagRichtungY);
                        myOutCOM.SendByte(FlagRichtungZ);
                        myOutCOM.SendByte(FlagRichtungU);
                        break;
                    default:
                        myOutCOM.SendByte(FlagRichtungX);
                        myOutCOM.SendByte(FlagRichtungY);
                        myOutCOM.SendByte(FlagRichtungZ);
                        break;
                }
                myOutCOM.SendLong(MaxWert, ref ErrorCode);
                myOutCOM.SendLong(RelXHalf, ref ErrorCode);
               
                myOutCOM.SendLong(KettenWert1, ref ErrorCode);
                myOutCOM.SendLong(KettenWert2, ref ErrorCode);
                if (HighSpeed3Dim > 0)
                    myOutCOM.SendLong(KettenWert3, ref ErrorCode);

                // HandleStep runs only after the controller acknowledges the block with code 6.
                // Each SendLong has already passed ErrorCode by ref, and WaitCode then assigns it
                // again.
                myOutCOM.WaitCode(6, out ErrorCode);
                if (ErrorCode == 0)
                {
                    myOutCOM.HandleStep(ref ErrorCode);
                }
            }
        }

		// calc angle in degrees x-y

        private int DrehWinkGrad(long DX, long DY)
        {
            // Returns the direction of the vector (DX, DY) in hundredths of a degree, in the range
            // 0..35999. The X-axis, Y-axis and general cases are handled separately. The general
            // case adds 18000 for negative DX or 36000 for a negative DY, which corrects atan's
            // quadrant. Example: 100, 100 gives 4500; -100, 0 gives 18000; 0, -5 gives 27000. Both
            // zero gives 0.
            int DW;

            if (DY == 0)    // x-Achse
            {
                DW = 0;

                if (DX < 0)
                {
                    DW = 18000;
                }
            }
            else if (DX == 0)	// y-Achse
            {
                DW = 9000;

                if (DY < 0)
                {
                    DW = 3 * 9000;
                }
            }
            else
            {
                DW = 0;
                if (DX < 0)
                {
                    DW = 18000;
                }
                else if (DY < 0)
                {
                    DW = 2 * 18000;
                }
                // The + 0.5 rounds positive atan results to the nearest hundredth. For negative
                // ones, the int cast truncates toward zero.
                DW += (int)(Math.Atan((float)DY / (float)DX) / Math.PI * 18000.0d + 0.5d);
            }

            // Wraps the sum into 0..35999, so that a full 36000 comes back as 0.
            if (DW < 0)
                DW += 2 * 18000;

            if (DW >= 2 * 18000)
                DW -= 2 * 18000;

            return DW;
        }

        public void CalcStartStopMasterTimerwert(int SAchse, out int TP)
        {
            float Test;

            // The step product is formed as an int and then widened to float. TP = 23961600 /
            // (SAchse * 10 * StepFaktor), capped at 0xffff. Example: SAchse 100 and StepFaktor 1
            // give 23961. SAchse 10 gives 239616, which is capped to 65535.
            Test = SAchse * 10 * DAT.A.StepFaktor;
            TP = (int)(23961600.0f / Test);

            if (TP > 0xffff)
                TP = 0xffff;
        }

        public void CalcStartStopMasterTimerwertCUAchse(int SAchse, out int TP)
        {
            float Test;

            // This is the same formula as the previous method with an extra factor of 10 in the
            // divisor. Example: SAchse 100 and StepFaktor 1 give 2396.
            Test = SAchse * 10 * 10 * DAT.A.StepFaktor;
            TP = (int)(23961600.0f / Test);

            if (TP > 0xffff)
                TP = 0xffff;
        }

        public void CalcStartStopMasterTimerwertCursor(int SAchse, out int TP)
        {
            int i32CursorAchse;

            // This uses integer division, so the result is truncated, and a zero product throws
            // DivideByZeroException. Example: SAchse 12 and StepFaktor 1 give 374400 / 120 = 3120.
            i32CursorAchse = SAchse * 10 * DAT.A.StepFaktor;
            TP = 374400 / (i32CursorAchse);
            if (TP > 0xffff)
            {
                TP = 0xffff;
            }
        }

        public int CalcStartStopMasterTimerwertCursorSng(double SAchse, out int TP)
        {
            double i32CursorAchse;

            // Works in double without StepFaktor. TP = 46800 / (SAchse * 10), truncated. With the
            // override active it is scaled by 1.15 and truncated again, then capped at 0xffff.
            // Example: SAchse 4 gives 1170, or 1345 with override. The value is both returned and
            // written to TP.
            i32CursorAchse = SAchse * 10 * 1;
            TP = (int)(46800 / i32CursorAchse);
            if (DAT.A.OverrideAktiviert)
            {
                TP = (int)(TP * 1.15);
            }
            if (TP > 0xffff)
            {
                TP = 0xffff;
            }
            return (TP);
        }

        // calculates continous speed to acceleration steps
        public void CalcSpeedWerte(ref int StartFrequenz,
                                          ref int SollFrequenz,
                                            long MaxSchritte,
                                            out int AnzahlBTKonstant,
                                            out int IndexStart,
                                            out int IndexSoll1,
                                            out int IndexSoll2)
        {
            // The method relies on FrequenzWerte and AnzahlSchritte as parallel tables. The first
            // search scans upward and stops at the first frequency above StartFrequenz; it cannot
            // go past index AnzahlWerteInTabelle - 2. If no entry fits, IndexStart stays 0.
            int temp=0, i;
            IndexStart = 0;
            IndexSoll1 = 0;
            IndexSoll2 = 0;

            for (i = 0; i < DAT.A.AnzahlWerteInTabelle - 1; i++)
            {
                if (DAT.A.FrequenzWerte[i] <= StartFrequenz)
                {
                    IndexStart = i;
                }
                else
                    break;
            }

            // When start and target frequencies are equal, the whole move runs constant. Both
            // frequencies are left exactly as passed in, without snapping.
            if (StartFrequenz == SollFrequenz)
            {
                IndexSoll1 = IndexStart;
                IndexSoll2 = IndexStart;
                AnzahlBTKonstant = (int)MaxSchritte;
            }
            else
            {
                // The start and target frequencies are snapped down to table entries and written
                // back through ref. The target search may reach the last table index.
                StartFrequenz = DAT.A.FrequenzWerte[IndexStart];

                for (i = IndexStart; i <= DAT.A.AnzahlWerteInTabelle - 1; i++)
                {
                    if (DAT.A.FrequenzWerte[i] <= SollFrequenz)
                    {
                        IndexSoll1 = i;
                    }
                    else
                        break;
                }

                SollFrequenz = DAT.A.FrequenzWerte[IndexSoll1];

                int rStartStop;

                rStartStop = DAT.A.AnzahlSchritte[IndexSoll1];
                temp = 0;

                // temp is the number of ramp steps: the step counts from IndexStart up to, but not
                // including, IndexSoll1.
                for (i = IndexStart; i <= IndexSoll1 - 1; i++)
                {
                    temp += DAT.A.AnzahlSchritte[i];
                }

                // If ramp-up plus ramp-down fit, the remainder runs constant. MaxSchritte / 2 is
                // integer division. Example: MaxSchritte 100 and a ramp of 30 give 2 * (50 - 30) =
                // 40, so the move is 30 + 40 + 30.
                if (temp < (MaxSchritte / 2))
                {
                    AnzahlBTKonstant = (int)(2 * (MaxSchritte / 2 - temp));
                }
                else if (temp == (MaxSchritte / 2))
                {
                    AnzahlBTKonstant = 0;
                }
                else
                {
                    // If the ramp is too long, the target is lowered to the last index whose
                    // cumulative steps still fit in half the move. Example: step counts 10 each,
                    // MaxSchritte 50 and half 25 stop at index 1 with 20 steps. That gives a
                    // constant part of 50 - 40 = 10 and a new target index of 2.
                    temp = 0;
                    IndexSoll2 = 0;
                    for (i = IndexStart; i <= IndexSoll1 - 1; i++)
                    {
                        temp += DAT.A.AnzahlSchritte[i];
                        if (temp <= (MaxSchritte / 2))
                        {
                            IndexSoll2 = i;
                            rStartStop = temp;
                        }
                        else
                            break;
                    }

                    // An IndexSoll2 of 0 covers both cases where no step fits and where only index
                    // 0 fits. Either way the whole move runs constant at the start index.
                    if (IndexSoll2 == 0)
                    {
                        AnzahlBTKonstant = (int)MaxSchritte;
                        IndexSoll2 = IndexStart;
                    }
                    else
                    {

                        AnzahlBTKonstant = (int)(MaxSchritte - 2 * rStartStop);
                        IndexSoll2 += 1;
                    }

                    IndexSoll1 = IndexSoll2;
                    SollFrequenz = DAT.A.FrequenzWerte[IndexSoll1];
                }
                // Every path returns IndexSoll2 equal to IndexStart. The raised index survives
                // only in IndexSoll1 and SollFrequenz.
                IndexSoll2 = IndexStart;

            }
        }

        /// <summary>
        /// CalcSpeedWerte that also gives the timer values (OutCOM.CalcTimerwert) of the start and
        /// the target frequency as they come back, both passed in tenths like the frequencies.
        /// </summary>
        public void CalcSpeedWerte(ref int StartFrequenz, ref int SollFrequenz, long MaxSchritte,
                                   out int AnzahlBTKonstant, out int IndexStart, out int IndexSoll1, out int IndexSoll2,
                                   out int StartParFrequenz, out int SollParFrequenz)
        {
            // The frequencies passed on to CalcTimerwert are the snapped values written back by
            // the base overload.
            CalcSpeedWerte(ref StartFrequenz, ref SollFrequenz, MaxSchritte, out AnzahlBTKonstant, out IndexStart, out IndexSoll1, out IndexSoll2);
            // These are initialised because a ref argument must be definitely assigned before the
            // call.
            StartParFrequenz = 0;
            SollParFrequenz = 0;
            // Dividing by 10 truncates, so 1234 is passed as 123.
            myOutCOM.CalcTimerwert(StartFrequenz / 10, ref StartParFrequenz);
            myOutCOM.CalcTimerwert(SollFrequenz / 10, ref SollParFrequenz);
        }
    }
}
