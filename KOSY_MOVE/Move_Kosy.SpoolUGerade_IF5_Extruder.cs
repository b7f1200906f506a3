/*
 * Plans one coordinated straight move over up to four axes and spools it as a single command that
 * also carries the extruder step count. The axis mask uses bit 1 for X, 2 for Y, 4 for Z and 8 for
 * U. Targets are taken relative to the current spool position or to the reference point, converted
 * to steps and range-checked, and axes with no step change are dropped from the mask. The path
 * length in mm feeds BerechneSMOTSchritteExtruder, after which the shared step counters in DAT.A
 * are advanced and the lead axis is chosen. The speed is then limited by axis count, brake factors
 * and MaxFreq before the ramp timer values are computed, and the fields are written through
 * myOutCOM in a fixed order before EmulReceiveKoordinaten is called.
 */
using System;
using DEV_UTILS;
using STRUDAT;
using OUTM;
using MAGL;

namespace KOSY_MOVE
{   
    public partial class Move_Kosy
    {
        /// <summary>
        /// ErrorCode is 0 on success and also on the early return when no axis has to move. It is
        /// 18 when U is requested while ControlProps bit 1 is clear, and the OR of the per-axis
        /// range bits (plus 124 when the result is 8 or more) on a range error. Otherwise it is
        /// whatever SpoolUServoAnAus, BerechneSMOTSchritteExtruder or the spool calls report.
        /// </summary>
        public void SpoolUGerade_IF5_Extruder(int MotorSave, int MassArt, int SpeedFlag, double XSave, double YSave, double ZSave, double USave, out int ErrorCode)
        {
            double DeltaAbsX = 0, DeltaAbsY = 0, DeltaAbsZ = 0, DeltaAbsU = 0; // Schritte pro Achse
            double DeltaL = 0;          // Entfernung in mm ( Differenz neue - alte Position)
            double L = 0;               // Entfernung in Schritten
            double HauptSchritte = 0;   // Schritte der fuehrenden Achse
            double LimSpeedIntern = 0;  // Geschwindigkeit der fuehrenden Achse in mm
            double LimSpeedExtern = 0;  // Bahngeschwindigkeit
            double Zeit = 0;
            double SoftGeschw = 0;
            double TempSoftGeschw = 0;
            int Geschw = 0;
            int TempGeschw = 0;
            int GrossAchse = 0;         // Schritte der fuehrenden Achse
            int NebenAchse1 = 0, NebenAchse2 = 0, NebenAchse3 = 0;
            int Bytes_NegX = 0;
            int Bytes_NegY = 0;
            int Bytes_NegZ = 0;
            int Bytes_NegU = 0;
            int Richtung = 0;
            int Reihenfolge = 0;        // fuehrende Achse (0 = X, 1 = Y, 2 = Z, 3 = U)
            int Bytes_Reihenfolge = 0;
            int AchsModus = 0;
            int XDrehwinkel, YDrehwinkel, ZDrehwinkel;
            int AnteilX, AnteilY, AnteilZ, AnteilU;
            int StartFreq = 0, ZielFreq = 0;
            int Zeitzielwert = 0;
            int i100kHzPreload = 0;
            int Zeitkonstante = 0;
            int OutPreload = 0;
            int Befehl;
            int SMOTSchritte;

            ErrorCode = 0;
            DAT.A.SlowOffset = 0; // Sonderlocke um per Parametereinstellung die RPK-Berechnung zu unterdrücken
            // The event is raised with 8 here and again near the end, once RealLowSpeed holds the
            // path speed for this move.
            OnMoveKosy_ValueChanged(8);

            int MotorReg = MotorSave;
            int Achsen   = MotorReg;	// Variable für interne Serial-Kommunikation belegen

            // This check runs before any target or counter is touched, so a rejected U request
            // leaves all positions unchanged.
            if ((Achsen & 8) != 0 && (DAT.COMD.ControlProps & 1u) == 0u)
            {
                ErrorCode = 18;
                return;
            }

            // 251 keeps every low bit except 4, so without a Z axis a requested Z move is ignored
            // and its step difference is set to 0 in the Z else branch.
            if (!DAT.A.MitZAchse) Achsen &= 251;

            // A nonzero MassArt adds the input to the current spool position. Zero adds it to
            // TempPosRef plus PosRef for each selected axis.
            if (MassArt != 0)
            {
                // Sollposition relativ zur Istposition
                if ((Achsen & 1) == 1) DAT.A.PosSollX = DAT.A.SpoolPosIstX + XSave;
                if ((Achsen & 2) == 2) DAT.A.PosSollY = DAT.A.SpoolPosIstY + YSave;
                if ((Achsen & 4) == 4) DAT.A.PosSollZ = DAT.A.SpoolPosIstZ + ZSave;
                if ((Achsen & 8) == 8) DAT.A.PosSollU = DAT.A.SpoolPosIstU + USave;
            }
            else
            {
                // Sollposition bezogen auf den Referenzpunkt
                if ((Achsen & 1) == 1) DAT.A.PosSollX = DAT.A.TempPosRefX + DAT.A.PosRefX + XSave;
                if ((Achsen & 2) == 2) DAT.A.PosSollY = DAT.A.TempPosRefY + DAT.A.PosRefY + YSave;
                if ((Achsen & 4) == 4) DAT.A.PosSollZ = DAT.A.TempPosRefZ + DAT.A.PosRefZ + ZSave;
                if ((Achsen & 8) == 8) DAT.A.PosSollU = DAT.A.TempPosRefU + DAT.A.PosRefU + USave;
            }

            if ((Achsen & 1) == 1)
            {
                // The +0.5 and the cast round to the nearest step for positive values. For
                // example, PosSollX 10.0 with AchsFaktorX 0.00625 gives 1600 steps. A slightly
                // negative quotient such as -0.3 becomes 0.2 and truncates to 0, so it passes the
                // range check.
                DAT.A.StepsSollX = (int)(DAT.A.PosSollX / DAT.A.AchsFaktorX + 0.5);
                // The accepted range is 0 up to StepsMaxX + 2 inclusive. An out-of-range axis
                // keeps its mask bit and only ORs its bit into ErrorCode, so every axis is still
                // checked and several errors combine.
                if (DAT.A.StepsSollX < 0 || DAT.A.StepsSollX > DAT.A.StepsMaxX + 2)
                {
                    ErrorCode |= 1;
                }
                else
                {
                    // The difference is taken against RealSpoolSchritteX, which this method itself
                    // advances further down once a move is accepted.
                    DAT.A.StepsDiffX = DAT.A.StepsSollX - DAT.A.RealSpoolSchritteX;
                    Bytes_NegX = (DAT.A.StepsDiffX < 0) ? 1 : 0;
                    DAT.A.StepsDiffAbsX = Math.Abs(DAT.A.StepsDiffX);
                    // An axis that would not move is removed from the mask. It is then ignored by
                    // the lead-axis choice, the axis-count speed limit and the transmitted mask
                    // byte.
                    if (DAT.A.StepsDiffAbsX == 0) Achsen &= 254;
                }
            }
            else
            {
                // Unselected axes get a difference of 0, so the path length, the lead-axis
                // comparisons and the brake shares treat them as stationary.
                DAT.A.StepsDiffAbsX = 0;
            }

            if ((Achsen & 2) == 2)
            {
                DAT.A.StepsSollY = (int)(DAT.A.PosSollY / DAT.A.AchsFaktorY + 0.5);
                if (DAT.A.StepsSollY < 0 || DAT.A.StepsSollY > DAT.A.StepsMaxY + 2)
                {
                    ErrorCode |= 2;
                }
                else
                {
                    DAT.A.StepsDiffY = DAT.A.StepsSollY - DAT.A.RealSpoolSchritteY;
                    Bytes_NegY = (DAT.A.StepsDiffY < 0) ? 1 : 0;
                    DAT.A.StepsDiffAbsY = Math.Abs(DAT.A.StepsDiffY);
                    if (DAT.A.StepsDiffAbsY == 0) Achsen &= 253;
                }
            }
            else
            {
                DAT.A.StepsDiffAbsY = 0;
            }

            if ((Achsen & 4) == 4)
            {
                DAT.A.StepsSollZ = (int)(DAT.A.PosSollZ / DAT.A.AchsFaktorZ + 0.5);
                if (DAT.A.StepsSollZ < 0 || DAT.A.StepsSollZ > DAT.A.StepsMaxZ + 2)
                {
                    ErrorCode |= 4;
                }
                else
                {
                    DAT.A.StepsDiffZ = DAT.A.StepsSollZ - DAT.A.RealSpoolSchritteZ;
                    Bytes_NegZ = (DAT.A.StepsDiffZ < 0) ? 1 : 0;
                    DAT.A.StepsDiffAbsZ = Math.Abs(DAT.A.StepsDiffZ);
                    if (DAT.A.StepsDiffAbsZ == 0) Achsen &= 251;
                }
            }
            else
            {
                DAT.A.StepsDiffAbsZ = 0;
            }

            if ((Achsen & 8) == 8)
            {
                DAT.A.StepsSollU = (int)(DAT.A.PosSollU / DAT.A.AchsFaktorU + 0.5);
                if (DAT.A.StepsSollU < 0 || DAT.A.StepsSollU > DAT.A.StepsMaxU + 2)
                {
                    ErrorCode |= 8;
                }
                else
                {
                    DAT.A.StepsDiffU = DAT.A.StepsSollU - DAT.A.RealSpoolSchritteU;
                    Bytes_NegU = (DAT.A.StepsDiffU < 0) ? 1 : 0;
                    DAT.A.StepsDiffAbsU = Math.Abs(DAT.A.StepsDiffU);
                    if (DAT.A.StepsDiffAbsU == 0)
                    {
                        Achsen &= 247;
                    }
                    else if (ErrorCode == 0 && DAT.A.UAxisAntriebsmotor == 0 && DAT.A.ServoAusUAchse != 0)
                    {
                        // Servo der U-Achse wieder einschalten
                        SpoolUServoAnAus(1, out ErrorCode);
                        if (ErrorCode == 0) DAT.A.ServoAusUAchse = 0;
                    }
                }
            }
            else
            {
                DAT.A.StepsDiffAbsU = 0;
            }

            // This return only happens when every axis was unselected or already at its target.
            // Out-of-range axes keep their bits, so ErrorCode is still 0 here.
            if (Achsen == 0) return;              // Abbruch wenn keine Achse bewegt wird

            // DeltaL is the Euclidean path length in mm over all four axes, each step difference
            // scaled by its AchsFaktor.
            DeltaL = Math.Pow(DAT.A.AchsFaktorX * DAT.A.StepsDiffAbsX, 2d);
            DeltaL += Math.Pow(DAT.A.AchsFaktorY * DAT.A.StepsDiffAbsY, 2d);
            DeltaL += Math.Pow(DAT.A.AchsFaktorZ * DAT.A.StepsDiffAbsZ, 2d);
            DeltaL += Math.Pow(DAT.A.AchsFaktorU * DAT.A.StepsDiffAbsU, 2d);
            DeltaL = Math.Sqrt(DeltaL);

            if (ErrorCode != 0)
            {
                // The range bits are 1, 2, 4 and 8. X and Z together give 5 and stay 5, while X
                // and U give 9, which becomes 133.
                if (ErrorCode >= 8) ErrorCode += 124;
                return;
            }

            // These double copies are used for the step-based path length and the speed shares.
            // StepsDiffAbs stays the integer source for the lead and secondary counts.
            DeltaAbsX = DAT.A.StepsDiffAbsX;
            DeltaAbsY = DAT.A.StepsDiffAbsY;
            DeltaAbsZ = DAT.A.StepsDiffAbsZ;
            DeltaAbsU = DAT.A.StepsDiffAbsU;

            // The extruder step count is computed from the mm path length. An error here returns
            // before the stored step counters are changed.
            SMOTSchritte = BerechneSMOTSchritteExtruder(DeltaL, out ErrorCode);
            if (ErrorCode != 0) return;

            // Achswerte für die nächste Bewegung speichern
            if ((Achsen & 1) == 1)
            {
                // The previous count is kept in OldRealspoolSchritte and the counter is moved to
                // the new target. This happens before any byte is spooled.
                DAT.A.OldRealspoolSchritteX = DAT.A.RealSpoolSchritteX;
                if (Bytes_NegX != 0) DAT.A.RealSpoolSchritteX -= DAT.A.StepsDiffAbsX;
                else DAT.A.RealSpoolSchritteX += DAT.A.StepsDiffAbsX;
            }
            if ((Achsen & 2) == 2)
            {
                DAT.A.OldRealspoolSchritteY = DAT.A.RealSpoolSchritteY;
                if (Bytes_NegY != 0) DAT.A.RealSpoolSchritteY -= DAT.A.StepsDiffAbsY;
                else DAT.A.RealSpoolSchritteY += DAT.A.StepsDiffAbsY;
            }
            if ((Achsen & 4) == 4)
            {
                DAT.A.OldRealspoolSchritteZ = DAT.A.RealSpoolSchritteZ;
                if (Bytes_NegZ != 0) DAT.A.RealSpoolSchritteZ -= DAT.A.StepsDiffAbsZ;
                else DAT.A.RealSpoolSchritteZ += DAT.A.StepsDiffAbsZ;
            }
            if ((Achsen & 8) == 8)
            {
                DAT.A.OldRealspoolSchritteU = DAT.A.RealSpoolSchritteU;
                if (Bytes_NegU != 0) DAT.A.RealSpoolSchritteU -= DAT.A.StepsDiffAbsU;
                else DAT.A.RealSpoolSchritteU += DAT.A.StepsDiffAbsU;
            }

            // Fuehrende Achse (laengste Bewegung) bestimmen
            switch (Achsen & 15)
            {
                // Masks without U: the lead axis is the largest of X, Y and Z, with ties going to
                // X, then Y. NebenAchse3 stays 0 and is not transmitted, because AchsModus is 0.
                case 1:
                case 2:
                case 3:
                case 4:
                case 5:
                case 6:
                case 7:
                    AchsModus = 0;
                    if (DAT.A.StepsDiffAbsX >= DAT.A.StepsDiffAbsY && DAT.A.StepsDiffAbsX >= DAT.A.StepsDiffAbsZ)
                    {
                        Bytes_Reihenfolge = 0;
                        GrossAchse = DAT.A.StepsDiffAbsX;
                        NebenAchse1 = DAT.A.StepsDiffAbsY;
                        NebenAchse2 = DAT.A.StepsDiffAbsZ;
                    }
                    else if (DAT.A.StepsDiffAbsY >= DAT.A.StepsDiffAbsX && DAT.A.StepsDiffAbsY >= DAT.A.StepsDiffAbsZ)
                    {
                        Bytes_Reihenfolge = 1;
                        GrossAchse = DAT.A.StepsDiffAbsY;
                        NebenAchse1 = DAT.A.StepsDiffAbsX;
                        NebenAchse2 = DAT.A.StepsDiffAbsZ;
                    }
                    else
                    {
                        Bytes_Reihenfolge = 2;
                        GrossAchse = DAT.A.StepsDiffAbsZ;
                        NebenAchse1 = DAT.A.StepsDiffAbsX;
                        NebenAchse2 = DAT.A.StepsDiffAbsY;
                    }
                    Reihenfolge = Bytes_Reihenfolge;
                    break;

                // Masks 8 to 11 contain U but not Z, so Z's difference is 0 and the lead is chosen
                // among X, Y and U. The lead index gets 28 added for the order byte.
                case 8:
                case 9:
                case 10:
                case 11:
                    AchsModus = 1;
                    if (DAT.A.StepsDiffAbsX >= DAT.A.StepsDiffAbsY && DAT.A.StepsDiffAbsX >= DAT.A.StepsDiffAbsU)
                    {
                        Bytes_Reihenfolge = 0;
                        GrossAchse = DAT.A.StepsDiffAbsX;
                        NebenAchse1 = DAT.A.StepsDiffAbsY;
                        NebenAchse2 = DAT.A.StepsDiffAbsZ;
                        NebenAchse3 = DAT.A.StepsDiffAbsU;
                    }
                    else if (DAT.A.StepsDiffAbsY >= DAT.A.StepsDiffAbsX && DAT.A.StepsDiffAbsY >= DAT.A.StepsDiffAbsU)
                    {
                        Bytes_Reihenfolge = 1;
                        GrossAchse = DAT.A.StepsDiffAbsY;
                        NebenAchse1 = DAT.A.StepsDiffAbsX;
                        NebenAchse2 = DAT.A.StepsDiffAbsZ;
                        NebenAchse3 = DAT.A.StepsDiffAbsU;
                    }
                    else
                    {
                        Bytes_Reihenfolge = 3;
                        GrossAchse = DAT.A.StepsDiffAbsU;
                        NebenAchse1 = DAT.A.StepsDiffAbsX;
                        NebenAchse2 = DAT.A.StepsDiffAbsY;
                        NebenAchse3 = DAT.A.StepsDiffAbsZ;
                    }
                    Reihenfolge = Bytes_Reihenfolge;
                    Bytes_Reihenfolge += 28;
                    break;

                // Masks 12 and 13 contain Z and U. Y is 0 here, so the lead is chosen among X, Z
                // and U, with ties going to X, then Z.
                case 12:
                case 13:
                    AchsModus = 2;
                    if (DAT.A.StepsDiffAbsX >= DAT.A.StepsDiffAbsZ && DAT.A.StepsDiffAbsX >= DAT.A.StepsDiffAbsU)
                    {
                        Bytes_Reihenfolge = 0;
                        GrossAchse = DAT.A.StepsDiffAbsX;
                        NebenAchse1 = DAT.A.StepsDiffAbsY;
                        NebenAchse2 = DAT.A.StepsDiffAbsZ;
                        NebenAchse3 = DAT.A.StepsDiffAbsU;
                    }
                    else if (DAT.A.StepsDiffAbsZ >= DAT.A.StepsDiffAbsX && DAT.A.StepsDiffAbsZ >= DAT.A.StepsDiffAbsU)
                    {
                        Bytes_Reihenfolge = 2;
                        GrossAchse = DAT.A.StepsDiffAbsZ;
                        NebenAchse1 = DAT.A.StepsDiffAbsX;
                        NebenAchse2 = DAT.A.StepsDiffAbsY;
                        NebenAchse3 = DAT.A.StepsDiffAbsU;
                    }
                    else
                    {
                        Bytes_Reihenfolge = 3;
                        GrossAchse = DAT.A.StepsDiffAbsU;
                        NebenAchse1 = DAT.A.StepsDiffAbsX;
                        NebenAchse2 = DAT.A.StepsDiffAbsY;
                        NebenAchse3 = DAT.A.StepsDiffAbsZ;
                    }
                    Reihenfolge = Bytes_Reihenfolge;
                    Bytes_Reihenfolge += 28;
                    break;

                // Mask 14 is Y, Z and U with X stationary, so the lead is chosen among those
                // three.
                case 14:
                    AchsModus = 3;
                    if (DAT.A.StepsDiffAbsY >= DAT.A.StepsDiffAbsZ && DAT.A.StepsDiffAbsY >= DAT.A.StepsDiffAbsU)
                    {
                        Bytes_Reihenfolge = 1;
                        GrossAchse = DAT.A.StepsDiffAbsY;
                        NebenAchse1 = DAT.A.StepsDiffAbsX;
                        NebenAchse2 = DAT.A.StepsDiffAbsZ;
                        NebenAchse3 = DAT.A.StepsDiffAbsU;
                    }
                    else if (DAT.A.StepsDiffAbsZ >= DAT.A.StepsDiffAbsY && DAT.A.StepsDiffAbsZ >= DAT.A.StepsDiffAbsU)
                    {
                        Bytes_Reihenfolge = 2;
                        GrossAchse = DAT.A.StepsDiffAbsZ;
                        NebenAchse1 = DAT.A.StepsDiffAbsX;
                        NebenAchse2 = DAT.A.StepsDiffAbsY;
                        NebenAchse3 = DAT.A.StepsDiffAbsU;
                    }
                    else
                    {
                        Bytes_Reihenfolge = 3;
                        GrossAchse = DAT.A.StepsDiffAbsU;
                        NebenAchse1 = DAT.A.StepsDiffAbsX;
                        NebenAchse2 = DAT.A.StepsDiffAbsY;
                        NebenAchse3 = DAT.A.StepsDiffAbsZ;
                    }
                    Reihenfolge = Bytes_Reihenfolge;
                    Bytes_Reihenfolge += 28;
                    break;

                // All four axes move. The comparisons run X, Y, Z, U, so on equal counts the
                // earlier axis leads.
                case 15:
                    AchsModus = 4;
                    if (DAT.A.StepsDiffAbsX >= DAT.A.StepsDiffAbsY && DAT.A.StepsDiffAbsX >= DAT.A.StepsDiffAbsZ && DAT.A.StepsDiffAbsX >= DAT.A.StepsDiffAbsU)
                    {
                        Bytes_Reihenfolge = 0;
                        GrossAchse = DAT.A.StepsDiffAbsX;
                        NebenAchse1 = DAT.A.StepsDiffAbsY;
                        NebenAchse2 = DAT.A.StepsDiffAbsZ;
                        NebenAchse3 = DAT.A.StepsDiffAbsU;
                    }
                    else if (DAT.A.StepsDiffAbsY >= DAT.A.StepsDiffAbsX && DAT.A.StepsDiffAbsY >= DAT.A.StepsDiffAbsZ && DAT.A.StepsDiffAbsY >= DAT.A.StepsDiffAbsU)
                    {
                        Bytes_Reihenfolge = 1;
                        GrossAchse = DAT.A.StepsDiffAbsY;
                        NebenAchse1 = DAT.A.StepsDiffAbsX;
                        NebenAchse2 = DAT.A.StepsDiffAbsZ;
                        NebenAchse3 = DAT.A.StepsDiffAbsU;
                    }
                    else if (DAT.A.StepsDiffAbsZ >= DAT.A.StepsDiffAbsX && DAT.A.StepsDiffAbsZ >= DAT.A.StepsDiffAbsY && DAT.A.StepsDiffAbsZ >= DAT.A.StepsDiffAbsU)
                    {
                        Bytes_Reihenfolge = 2;
                        GrossAchse = DAT.A.StepsDiffAbsZ;
                        NebenAchse1 = DAT.A.StepsDiffAbsX;
                        NebenAchse2 = DAT.A.StepsDiffAbsY;
                        NebenAchse3 = DAT.A.StepsDiffAbsU;
                    }
                    else
                    {
                        Bytes_Reihenfolge = 3;
                        GrossAchse = DAT.A.StepsDiffAbsU;
                        NebenAchse1 = DAT.A.StepsDiffAbsX;
                        NebenAchse2 = DAT.A.StepsDiffAbsY;
                        NebenAchse3 = DAT.A.StepsDiffAbsZ;
                    }
                    Reihenfolge = Bytes_Reihenfolge;
                    Bytes_Reihenfolge += 28;
                    break;
            }

            // Richtungsbits der Achsen
            Richtung = 0;
            // Each moving-negative axis sets its own bit in the same 1/2/4/8 layout as the axis
            // mask.
            if (Bytes_NegX != 0) Richtung += 1;
            if (Bytes_NegY != 0) Richtung += 2;
            if (Bytes_NegZ != 0) Richtung += 4;
            if (Bytes_NegU != 0) Richtung += 8;

            // HauptSchritte ends up equal to GrossAchse, the lead axis step count, held as a
            // double.
            switch (Reihenfolge)
            {
                case 0:
                    HauptSchritte = DeltaAbsX;
                    break;
                case 1:
                    HauptSchritte = DeltaAbsY;
                    break;
                case 2:
                    HauptSchritte = DeltaAbsZ;
                    break;
                case 3:
                    HauptSchritte = DeltaAbsU;
                    break;
            }

            // DrehWinkGrad gets the lead count and each secondary count in turn. For masks without
            // U, NebenAchse3 is 0.
            XDrehwinkel = DrehWinkGrad(GrossAchse, NebenAchse1);
            YDrehwinkel = DrehWinkGrad(GrossAchse, NebenAchse2);
            ZDrehwinkel = DrehWinkGrad(GrossAchse, NebenAchse3);

            // L is the path length in steps. U's steps count only when U is the lead axis, so with
            // X, Y and a smaller U move, U is left out of L.
            L = DeltaAbsX * DeltaAbsX + DeltaAbsY * DeltaAbsY + DeltaAbsZ * DeltaAbsZ;
            if (Reihenfolge == 3) L += DeltaAbsU * DeltaAbsU;
            L = Math.Sqrt(L);

            // Geschw is the integer speed and SoftGeschw the fractional one. Both go through the
            // same limits, with floors of 1 and 0.01.
            Geschw = (int)Math.Max(1d, DAT.A.LowSpeed);
            SoftGeschw = (float)Math.Max(0.01, DAT.A.LowSpeed);

            switch (Achsen & 15)
            {
                // The cap depends on how many axes move. Masks with one bit use VG01Max1Achs, two
                // bits VG01Max2Achs, three bits VG01Max3Achs, and 15 falls to the default
                // VG01Max4Achs.
                case 1:
                case 2:
                case 4:
                case 8:
                    Geschw = Math.Min(Geschw, DAT.A.VG01Max1Achs);
                    SoftGeschw = Math.Min(SoftGeschw, DAT.A.VG01Max1Achs);
                    break;
                case 3:
                case 5:
                case 6:
                case 9:
                case 10:
                case 12:
                    Geschw = Math.Min(Geschw, DAT.A.VG01Max2Achs);
                    SoftGeschw = Math.Min(SoftGeschw, DAT.A.VG01Max2Achs);
                    break;
                case 7:
                case 11:
                case 13:
                case 14:
                    Geschw = Math.Min(Geschw, DAT.A.VG01Max3Achs);
                    SoftGeschw = Math.Min(SoftGeschw, DAT.A.VG01Max3Achs);
                    break;
                default:
                    Geschw = Math.Min(Geschw, DAT.A.VG01Max4Achs);
                    SoftGeschw = Math.Min(SoftGeschw, DAT.A.VG01Max4Achs);
                    break;
            }

            // Bremsfaktor und Umrechnung auf die fuehrende Achse
            Geschw = Math.Max(1, Geschw * DAT.A.BremsFaktor / 100);
            // The line before applies BremsFaktor as a percentage with integer division, and this
            // line scales to the lead axis's share of the path. For example, 50 at 80% is 40. With
            // X 300 and Y 400 steps, L is 500, the lead is Y, and 40*400/500 = 32.
            Geschw = (int)Math.Max(1d, HauptSchritte * Geschw / L);
            SoftGeschw = (float)Math.Max(0.01, SoftGeschw * DAT.A.BremsFaktor / 100d);
            SoftGeschw = (float)Math.Max(0.01, HauptSchritte * SoftGeschw / L);

            // Anteilige Bremsberechnung, wenn der Bremsfaktor einer einzelnen Achse kleiner ist
            TempGeschw = Geschw;
            // The Temp copies collect the smallest limit from all axes, while each axis test still
            // scales from the unreduced Geschw and SoftGeschw.
            TempSoftGeschw = SoftGeschw;

            // The share is the axis's steps as a percentage of the lead steps, with the lead axis
            // at 100. For example, Z moving 200 against a lead of 400 gives AnteilZ 50; if
            // BremsZFaktor is 25, the speed is capped at Geschw*25/50, which is half.
            if ((Achsen & 4) != 0)
            {
                AnteilZ = (int)Math.Max(1d, DeltaAbsZ * 100d / HauptSchritte);
                if (AnteilZ > DAT.A.BremsZFaktor)
                {
                    TempGeschw = Math.Min(TempGeschw, Math.Max(1, Geschw * DAT.A.BremsZFaktor / AnteilZ));
                    TempSoftGeschw = (float)Math.Min(TempSoftGeschw, Math.Max(0.01, SoftGeschw * DAT.A.BremsZFaktor / AnteilZ));
                }
            }
            if ((Achsen & 8) != 0)
            {
                AnteilU = (int)Math.Max(1d, DeltaAbsU * 100d / HauptSchritte);
                if (AnteilU > DAT.A.BremsUFaktor)
                {
                    TempGeschw = Math.Min(TempGeschw, Math.Max(1, Geschw * DAT.A.BremsUFaktor / AnteilU));
                    TempSoftGeschw = (float)Math.Min(TempSoftGeschw, Math.Max(0.01, SoftGeschw * DAT.A.BremsUFaktor / AnteilU));
                }
            }
            if ((Achsen & 1) != 0)
            {
                AnteilX = (int)Math.Max(1d, DeltaAbsX * 100d / HauptSchritte);
                if (AnteilX > DAT.A.BremsXFaktor)
                {
                    TempGeschw = Math.Min(TempGeschw, Math.Max(1, Geschw * DAT.A.BremsXFaktor / AnteilX));
                    TempSoftGeschw = (float)Math.Min(TempSoftGeschw, Math.Max(0.01, SoftGeschw * DAT.A.BremsXFaktor / AnteilX));
                }
            }
            if ((Achsen & 2) != 0)
            {
                AnteilY = (int)Math.Max(1d, DeltaAbsY * 100d / HauptSchritte);
                if (AnteilY > DAT.A.BremsYFaktor)
                {
                    TempGeschw = Math.Min(TempGeschw, Math.Max(1, Geschw * DAT.A.BremsYFaktor / AnteilY));
                    TempSoftGeschw = (float)Math.Min(TempSoftGeschw, Math.Max(0.01, SoftGeschw * DAT.A.BremsYFaktor / AnteilY));
                }
            }
            // The combined result of all per-axis brake caps becomes the working speed.
            Geschw = TempGeschw;
            SoftGeschw = TempSoftGeschw;

            // Umrechnung in Schritte der fuehrenden Achse
            switch (Reihenfolge)
            {
                // For X, Y and Z the speed is divided by that axis's AchsFaktor_100. A U lead is
                // multiplied by StepFaktor instead. Both results keep the floors of 1 and 0.01.
                case 0:
                    Geschw = (int)Math.Max(1d, Geschw / DAT.A.AchsFaktorX_100);
                    SoftGeschw = (float)Math.Max(0.01, SoftGeschw / DAT.A.AchsFaktorX_100);
                    break;
                case 1:
                    Geschw = (int)Math.Max(1d, Geschw / DAT.A.AchsFaktorY_100);
                    SoftGeschw = (float)Math.Max(0.01, SoftGeschw / DAT.A.AchsFaktorY_100);
                    break;
                case 2:
                    Geschw = (int)Math.Max(1d, Geschw / DAT.A.AchsFaktorZ_100);
                    SoftGeschw = (float)Math.Max(0.01, SoftGeschw / DAT.A.AchsFaktorZ_100);
                    break;
                case 3:
                    Geschw = Math.Max(1, Geschw * DAT.A.StepFaktor);
                    SoftGeschw = (float)Math.Max(0.01, SoftGeschw * DAT.A.StepFaktor);
                    break;
            }

            // Both speeds are capped at a tenth of MaxFreq. RealLowSpeed gets the fractional value
            // here and is set again further down.
            Geschw = (int)Math.Min(Geschw, DAT.A.MaxFreq / 10u);
            SoftGeschw = Math.Min(SoftGeschw, DAT.A.MaxFreq / 10u);
            DAT.A.RealLowSpeed = SoftGeschw;

            // Above the ramp start speed, the move ramps from KosyRampeStart*StepFaktor to Geschw,
            // both passed times ten. CalcSpeedWerte may lower ZielFreq, so Geschw is re-derived
            // from it. If that lands at or below the ramp start, the timer preload is recomputed
            // by CalcTimerwert.
            if (Geschw > DAT.A.KosyRampeStart * DAT.A.StepFaktor)
            {
                StartFreq = DAT.A.KosyRampeStart * DAT.A.StepFaktor * 10;
                ZielFreq = Geschw * 10;
                CalcSpeedWerte(ref StartFreq, ref ZielFreq, GrossAchse, out Zeitzielwert, out i100kHzPreload, out Zeitkonstante, out OutPreload);
                Geschw = ZielFreq / 10;
                if (Geschw <= DAT.A.KosyRampeStart * DAT.A.StepFaktor)
                {
                    myOutCOM.CalcTimerwert(Geschw, ref OutPreload);
                }
            }
            else
            {
                // At or below the ramp start, ControlProps bit 64 selects a timer value from the
                // fractional speed and sets SlowOffset 128. That value is added to the order byte
                // before sending. Without the bit, start and target are equal, so CalcSpeedWerte
                // gets a flat profile.
                if ((DAT.COMD.ControlProps & 64u) == 64u)
                {
                    CalcStartStopMasterTimerwertCursorSng(SoftGeschw, out OutPreload);
                    DAT.A.SlowOffset = 128;  // hiermit Rampe per Parameter unterbinden
                }
                else
                {
                    StartFreq = Geschw * 10;
                    ZielFreq = Geschw * 10;
                    CalcSpeedWerte(ref StartFreq, ref ZielFreq, GrossAchse, out Zeitzielwert, out i100kHzPreload, out Zeitkonstante, out OutPreload);
                    myOutCOM.CalcTimerwert(Geschw, ref OutPreload);
                }
            }

            // The order byte is the lead index, plus 28 when U is in the mask, plus 3, times 3,
            // plus SlowOffset. For example, a Y lead without U gives 12; a U lead with U gives
            // 102, or 230 with SlowOffset 128.
            Bytes_Reihenfolge += 3;
            Befehl = 152;

            // Bit 16 is added only to the transmitted mask. All mask tests that decide the move
            // ran before this line.
            if (DAT.A.MitZAchse) Achsen += 16;
            Bytes_Reihenfolge = 3 * Bytes_Reihenfolge;

            switch (Reihenfolge)
            {
                // LimSpeedIntern is the lead axis speed in steps times that axis's AchsFaktor.
                case 0:
                    LimSpeedIntern = Geschw * DAT.A.AchsFaktorX;
                    break;
                case 1:
                    LimSpeedIntern = Geschw * DAT.A.AchsFaktorY;
                    break;
                case 2:
                    LimSpeedIntern = Geschw * DAT.A.AchsFaktorZ;
                    break;
                case 3:
                    LimSpeedIntern = Geschw * DAT.A.AchsFaktorU;
                    break;
            }

            // Tatsächliche Bahngeschwindigkeit für die Anzeige
            Zeit = HauptSchritte / LimSpeedIntern;
            // L/Zeit equals LimSpeedIntern*L/HauptSchritte, so the lead speed is scaled up by the
            // path-to-lead ratio. With L 500, a lead of 400 and LimSpeedIntern 8, the displayed
            // speed is 10.
            LimSpeedExtern = L / Zeit;
            DAT.A.RealLowSpeed = LimSpeedExtern;
            OnMoveKosy_ValueChanged(8);

            // SlowOffset is 0 from the start of the call unless the start/stop timer branch set it
            // to 128.
            Bytes_Reihenfolge += DAT.A.SlowOffset;

            // Übertragung des Fahrbefehls
            if (ErrorCode == 0) myOutCOM.SpoolByte(Befehl, ref ErrorCode);
            // The fields follow the command byte in a fixed order: order byte, axis mask, timer
            // values, direction bits, lead and secondary counts, then the extruder steps. Once any
            // send sets ErrorCode, the remaining sends are skipped.
            if (ErrorCode == 0) myOutCOM.SpoolByte(Bytes_Reihenfolge, ref ErrorCode);
            if (ErrorCode == 0) myOutCOM.SpoolByte(Achsen, ref ErrorCode);
            if (ErrorCode == 0) myOutCOM.SpoolLong(Zeitzielwert, ref ErrorCode);
            if (ErrorCode == 0) myOutCOM.SpoolInt(i100kHzPreload, ref ErrorCode);
            if (ErrorCode == 0) myOutCOM.SpoolInt(Zeitkonstante, ref ErrorCode);
            if (ErrorCode == 0) myOutCOM.SpoolLongInt(OutPreload, ref ErrorCode);
            if (ErrorCode == 0) myOutCOM.SpoolByte(Richtung, ref ErrorCode);
            if (ErrorCode == 0) myOutCOM.SpoolLong(GrossAchse, ref ErrorCode);
            if (ErrorCode == 0) myOutCOM.SpoolLong(NebenAchse1, ref ErrorCode);
            if (ErrorCode == 0) myOutCOM.SpoolLong(NebenAchse2, ref ErrorCode);
            // The third secondary count is sent only when U is in the mask (AchsModus above 0), so
            // the message is one field longer for U moves.
            if (AchsModus > 0 && ErrorCode == 0) myOutCOM.SpoolLong(NebenAchse3, ref ErrorCode);
            if (ErrorCode == 0) myOutCOM.SpoolLong(SMOTSchritte, ref ErrorCode);

            // This call is made whether or not the spool calls above reported an error.
            EmulReceiveKoordinaten();
        }
    }
} // Ende namespace KOSY_MOVE
