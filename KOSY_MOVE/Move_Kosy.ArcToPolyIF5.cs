/*
 * Drives arcs as chains of straight moves, emulates the axis position readback, builds and uses
 * the ramp step table, and performs lathe tool changes and tool length measurements, all through
 * the shared state in DAT.A and the option bits in DAT.COMD.ControlProps. Moves are issued through
 * UGerade, whose first argument is the axis bit mask documented at GeradeAbsolutMNP (1 = X, 2 = Y,
 * 4 = Z, 8 = U); GeradeAbsolutMNP subtracts the active reference offsets from its targets before
 * calling it. Errors travel as numeric codes in out or ref parameters, and the arc and tool-change
 * sequences check the code and DAT.A.StopFlag after each move and stop at the first failure. A
 * tool change rotates the turret on U, then applies the new tool's stored length and size through
 * WZLMessungSpeicher, which shifts the Z (and on a lathe also the X) reference point, and finally
 * zeroes the U axis. CalcKosyRampSteps has to fill DAT.A.Rampe before CalcSpeed reads its
 * cumulative totals.
 */
using System;
using System.Windows.Forms;

namespace KOSY_MOVE
{
    public partial class Move_Kosy
    {
        /// <summary>
        /// Zerlegt einen Kreisbogen um den Mittelpunkt (MX, MY) in Geradenstücke und fährt diese nacheinander ab
        /// </summary>
        /// <param name="Ebene">0 = YZ-Ebene, 1 = XZ-Ebene, 2 = XY-Ebene</param>
        /// <param name="DirFlag">Drehrichtung: 0 = mathematisch negativ, sonst positiv</param>
        /// <param name="SX">Start-Position in X</param>
        /// <param name="SY">Start-Position in Y</param>
        /// <param name="MX">Mittelpunkt in X</param>
        /// <param name="MY">Mittelpunkt in Y</param>
        /// <param name="EX">Ziel-Position in X</param>
        /// <param name="EY">Ziel-Position in Y</param>
        /// <param name="ErrorCode">0 wenn alles fehlerfrei war</param>
        public void ArcToPolyIF5(int Ebene,
                                 int DirFlag,
                                 double SX,
                                 double SY,
                                 double MX,
                                 double MY,
                                 double EX,
                                 double EY,
                                 out int ErrorCode)
        {
            // Ox/Oy is the point the polygon is built from and Zx/Zy the point it ends at; the
            // polygon always runs at increasing angle from O to Z, and DirFlag decides whether O
            // is the start or the end of the requested arc.
            double Ox = 0;      //Bogenanfang
            double Oy = 0;
            double Zx = 0;      //Bogenende
            double Zy = 0;
            // Orad holds the larger axis factor of the chosen plane and scales the radius before
            // the angle step is computed.
            double Orad = 0;
            // Oa1 and Oa2 are the angles of O and Z around the centre in thousandths of a degree
            // (180000 equals π in the radian conversion below); ExctrLength is the swept angle
            // between them in the same unit.
            long Oa1 = 0;
            long Oa2 = 0;
            long ARad;
            long Schritt;
            double Hilf;
            long ExctrLength = 0;

            long PktAnz;
            double[] PktX;
            double[] PktY;
            long Pkt;
            long Winkel;
            long EndWinkel;
            ErrorCode = 0;

            //Start-/Zielpunkt prüfen, diese gleich?
            if (Math.Abs(EX - SX) <= 0.005 && Math.Abs(EY - SY) <= 0.005)
            {
                // Start and end lie within 0.005 of each other, so the arc is either a full circle
                // or a tiny slip of one. -DirFlag is 0 only when DirFlag is 0, and then the end
                // point becomes O.
                switch (-DirFlag)
                {
                    case 0:
                        Ox = EX;
                        Oy = EY;
                        Zx = SX;
                        Zy = SY;
                        break;
                    default:
                        Ox = SX;
                        Oy = SY;
                        Zx = EX;
                        Zy = EY;
                        break;
                }
                Oa1 = MAGL.TrigonometrieGeometrie.WinkelGrad1000(((Ox) - (MX)), ((Oy) - (MY)));
                Oa2 = MAGL.TrigonometrieGeometrie.WinkelGrad1000(((Zx) - (MX)), ((Zy) - (MY)));
                ARad = Oa2;
                // Using >= turns equal angles into a sweep of a full turn. Example: Oa1 = Oa2 =
                // 90000 gives Oa2 = 450000 and ExctrLength = 360000.
                if (Oa1 >= Oa2)
                {
                    Oa2 = 360000 + Oa2;
                }
                ExctrLength = Oa2 - Oa1;
                // With DevFlagG2 the arc is kept when the sweep is at least half a turn or at most
                // 10 thousandths of a degree; without the flag only a sweep of at least half a
                // turn keeps it. Otherwise a single straight move to (EX, EY) with mask 3 replaces
                // the arc and the method returns. Example: Oa1 = 90000, Oa2 = 90005 gives 5, kept
                // only with DevFlagG2.
                if (DAT.A.DevFlagG2)
                {
                    if (!(ExctrLength >= 180000 || ExctrLength <= 10))
                    {
                        UGerade(3, 0, 1, EX, EY, 0, 0, out ErrorCode);
                        return;
                    }
                }
                else
                {
                    if (!(ExctrLength >= 180000))
                    {
                        UGerade(3, 0, 1, EX, EY, 0, 0, out ErrorCode);
                        return;
                    }
                }
                // Except on a lathe the end is snapped exactly onto the start, so the angle
                // computation further down sees equal angles and takes the full-circle branch.
                if (!DAT.A.IsDrehBank)
                {
                    EX = SX;
                    EY = SY;
                }

                switch (-DirFlag)
                {
                    case 0:
                        Ox = EX;
                        Oy = EY;
                        Zx = SX;
                        Zy = SY;
                        break;
                    default:
                        Ox = SX;
                        Oy = SY;
                        Zx = EX;
                        Zy = EY;
                        break;
                }
                // Angles recomputed after the snap, now with strict >, so equal angles give a
                // sweep of 0 here; ARad keeps the unwrapped end angle for the test that follows.
                Oa1 = MAGL.TrigonometrieGeometrie.WinkelGrad1000(((Ox) - (MX)), ((Oy) - (MY)));
                Oa2 = MAGL.TrigonometrieGeometrie.WinkelGrad1000(((Zx) - (MX)), ((Zy) - (MY)));
                ARad = Oa2;
                if (Oa1 > Oa2)
                {
                    Oa2 = 360000 + Oa2;
                }
                ExctrLength = Oa2 - Oa1;
                // The snap is repeated when the sweep is within 100 thousandths of a degree of a
                // full turn without wrapping (Oa1 below the end angle, sweep above 359900) or of
                // zero after wrapping (Oa1 above it, sweep below 100).
                if ((Oa1 < ARad && Math.Abs(ExctrLength) > 359900) || (Oa1 > ARad && Math.Abs(ExctrLength) < 100))
                {
                    if (!DAT.A.IsDrehBank)
                    {
                        EX = SX;
                        EY = SY;
                    }
                }
            }
            // Processes pending Windows messages so the user interface stays responsive before the
            // moves begin.
            Application.DoEvents();

            double Xist = DAT.A.PosRefX + DAT.A.TempPosRefX;
            double Yist = DAT.A.PosRefY + DAT.A.TempPosRefY;
            double Zist = DAT.A.PosRefZ + DAT.A.TempPosRefZ;

            //Achsenfaktor nachfragen
            switch (Ebene)
            {
                case 2:         //xy-Ebene
                    // For an Ebene outside 0 to 2 no case matches and Orad stays 0.
                    Orad = Math.Max(DAT.A.AchsFaktorX, DAT.A.AchsFaktorY);
                    break;

                case 1:         //xz-Ebene
                    Orad = Math.Max(DAT.A.AchsFaktorX, DAT.A.AchsFaktorZ);
                    break;

                case 0:         //yz-Ebene
                    Orad = Math.Max(DAT.A.AchsFaktorY, DAT.A.AchsFaktorZ);
                    break;

                default:
                    break;
            }

            // Same choice of O and Z as above, now with the possibly snapped end point: for
            // DirFlag 0 the polygon runs from end to start and is walked backwards later, for any
            // other value it runs from start to end.
            switch (-DirFlag)
            {
                case 0:
                    Ox = EX;
                    Oy = EY;
                    Zx = SX;
                    Zy = SY;
                    break;
                default:
                    Ox = SX;
                    Oy = SY;
                    Zx = EX;
                    Zy = EY;
                    break;
            }

            //Radius des Bogens
            double SDis = (Ox - MX);
            // ODis, the arc radius, is measured from O only; the last polygon point is Z itself,
            // so Z's own distance to the centre does not enter the intermediate points.
            double SDis1 = (Oy - MY);
            double ODis = Math.Sqrt((SDis) * (SDis) + (SDis1) * (SDis1));

            //Winkelschritt in 1/1000 Grad
            Schritt = (int)(ArcToPolyAngleIF5(((ODis) / (Orad))));

            // Schritt, the angle step, comes from ArcToPolyAngleIF5 with the radius divided by
            // Orad and is truncated to whole thousandths of a degree; the angles are then taken
            // afresh from the final O and Z.
            Oa1 = MAGL.TrigonometrieGeometrie.WinkelGrad1000(((Ox) - (MX)), ((Oy) - (MY)));
            Oa2 = MAGL.TrigonometrieGeometrie.WinkelGrad1000(((Zx) - (MX)), ((Zy) - (MY)));
            // Unwrapping makes Oa2 at least Oa1, so points are generated upward from Oa1 to Oa2.
            // Example: Oa1 = 350000 and Oa2 = 10000 becomes Oa2 = 370000, a sweep of 20000 across
            // zero.
            if (Oa1 > Oa2)
            {
                Oa2 = 360000 + Oa2;
            }
            ExctrLength = Oa2 - Oa1;

            //Vollkreis
            if (ODis > 0 && ExctrLength == 0)
            {
                // Equal angles with a nonzero radius mean a full circle, so the end angle is
                // pushed one turn further; with zero radius the sweep stays 0 and only O and Z are
                // driven.
                ExctrLength = 360000;
                Oa2 = Oa2 + 360000;
            }

            // The arrays get room for two full turns of steps plus the two end points. Example:
            // Schritt = 1000 gives PktAnz = 722 and arrays of 723 entries.
            PktAnz = (int)(((2 * 360000) / (Schritt)) + 2);
            PktX = new double[PktAnz + 1];
            PktY = new double[PktAnz + 1];
            // Every slot starts at O, so index 0 keeps the origin point once the loop below fills
            // from index 1.
            for (Pkt = 0; Pkt <= PktAnz; Pkt++)
            {
                PktX[Pkt] = Ox;
                PktY[Pkt] = Oy;
            }

            //Anfangs- und Endwinkel auf Vielfache des Winkelschritts legen
            if (ExctrLength > Schritt)
            {
                // Winkel becomes the first multiple of Schritt strictly above Oa1, because integer
                // division rounds down before the result is compared. Example: Oa1 = 12345,
                // Schritt = 1000 gives 12000, raised to 13000.
                Winkel = (Oa1 / Schritt) * Schritt;

                if (Winkel <= Oa1)
                {
                    Winkel += Schritt;
                }
            }
            else
            {
                // For a sweep of at most one step the first candidate is Oa1 + Schritt, which
                // already lies past EndWinkel, so no intermediate point is made. Example: Oa1 =
                // 12345, Oa2 = 12900, Schritt = 1000 gives Winkel 13345 and EndWinkel 12000.
                Winkel = Oa1 + Schritt;
            }

            // EndWinkel is the last multiple of Schritt strictly below Oa2, so no intermediate
            // point falls on the target. Example: Oa2 = 45000 gives 45000, lowered to 44000; Oa2 =
            // 45500 gives 45000 and stays.
            EndWinkel = (Oa2 / Schritt) * Schritt;

            if (EndWinkel == Oa2)
            {
                EndWinkel -= Schritt;
            }

            // PktAnz is reused as the index of the last filled point; each intermediate point lies
            // on the circle of radius ODis at Winkel, converted to radians by π/180000.
            PktAnz = 0;
            while (Winkel <= EndWinkel)
            {
                PktAnz++;
                Hilf = (Winkel * Math.PI) / 180000;

                PktX[PktAnz] = ((MX) + (ODis * Math.Cos(Hilf)));
                PktY[PktAnz] = ((MY) + (ODis * Math.Sin(Hilf)));

                Winkel += Schritt;
            }
            // Z is stored after the intermediate points, so indices 0 to PktAnz run from O to Z.
            PktAnz++;
            PktX[PktAnz] = Zx;
            PktY[PktAnz] = Zy;

            // A nonzero DirFlag walks the points from index 0, DirFlag 0 walks them backwards from
            // PktAnz; in both cases the first point driven is the start (SX, SY) itself and the
            // last is the possibly snapped end. Each loop stops at the first nonzero ErrorCode or
            // a set StopFlag, and that ErrorCode is what the caller receives.
            switch (Ebene)
            {
                // YZ plane: mask 6 (Y and Z), the first coordinate goes to Y and the negated
                // second coordinate to Z.
                case 0:
                    //YZ-Ebene
                    if (Convert.ToBoolean(DirFlag))
                    {
                        for (Pkt = 0; Pkt <= PktAnz; Pkt++)
                        {
                            UGerade(6, 0, 1, 0, PktX[Pkt], -(PktY[Pkt]), 0, out ErrorCode);
                            if (ErrorCode != 0 || DAT.A.StopFlag)
                            {
                                break;
                            }
                        }
                    }
                    else
                    {
                        for (Pkt = PktAnz; Pkt >= 0; Pkt -= 1)
                        {
                            UGerade(6, 0, 1, 0, PktX[Pkt], -(PktY[Pkt]), 0, out ErrorCode);
                            if (ErrorCode != 0 || DAT.A.StopFlag)
                            {
                                break;
                            }
                        }
                    }
                    break;

                // XZ plane: mask 5 (X and Z), the first coordinate goes to X and the negated
                // second coordinate to Z.
                case 1:
                    //XZ-Ebene
                    if (Convert.ToBoolean(DirFlag))
                    {
                        for (Pkt = 0; Pkt <= PktAnz; Pkt++)
                        {
                            UGerade(5, 0, 1, PktX[Pkt], 0, -(PktY[Pkt]), 0, out ErrorCode);
                            if (ErrorCode != 0 || DAT.A.StopFlag)
                            {
                                break;
                            }
                        }
                    }
                    else
                    {
                        for (Pkt = PktAnz; Pkt >= 0; Pkt -= 1)
                        {
                            UGerade(5, 0, 1, PktX[Pkt], 0, -(PktY[Pkt]), 0, out ErrorCode);
                            if (ErrorCode != 0 || DAT.A.StopFlag)
                            {
                                break;
                            }
                        }
                    }
                    break;

                // XY plane: mask 3 (X and Y), both coordinates are passed unchanged.
                case 2:
                    //XY-Ebene
                    if (Convert.ToBoolean(DirFlag))
                    {
                        for (Pkt = 0; Pkt <= PktAnz; Pkt++)
                        {
                            UGerade(3, 0, 1, PktX[Pkt], PktY[Pkt], 0, 0, out ErrorCode);
                            if (ErrorCode != 0 || DAT.A.StopFlag)
                            {
                                break;
                            }
                        }
                    }
                    else
                    {
                        for (Pkt = PktAnz; Pkt >= 0; Pkt -= 1)
                        {
                            UGerade(3, 0, 1, PktX[Pkt], PktY[Pkt], 0, 0, out ErrorCode);
                            if (ErrorCode != 0 || DAT.A.StopFlag)
                            {
                                break;
                            }
                        }
                    }
                    break;
            }
        }

        //Invertiert einen Schalterwert: 0 wird 1, alles andere 0
        private int Invertiere(int ZuInvertieren)
        {
            // Example: 0 gives 1, while 5 or -1 give 0.
            int Invertiere = 0;
            if (ZuInvertieren == 0)
            {
                Invertiere = 1;
            }

            return Invertiere;
        }

        /// <summary>
        /// Emulates a coordinate readback by multiplying each axis's step counter RealSpoolSchritte
        /// with its axis factor and writing the result into SpoolPosIst of that axis.
        /// </summary>
        public void EmulReceiveKoordinaten()
        {

            double Pos1;
            double Pos2;
            double Pos3;
            double Pos4;
            double Pos5;

            // Pos6 to Pos9 start at 0 because they are only computed when the extra axes are
            // present.
            double Pos6 = 0;
            double Pos7 = 0;
            double Pos8 = 0;

            double Pos9 = 0;

            Pos1 = DAT.A.RealSpoolSchritteX * DAT.A.AchsFaktorX;
            Pos2 = DAT.A.RealSpoolSchritteY * DAT.A.AchsFaktorY;
            Pos3 = DAT.A.RealSpoolSchritteZ * DAT.A.AchsFaktorZ;
            Pos4 = DAT.A.RealSpoolSchritteU * DAT.A.AchsFaktorU;
            Pos5 = DAT.A.RealSpoolSchritteC * DAT.A.AchsFaktorC;
            // Axes A, B and W are read only when ControlProps bit 16384 is set, V only when bit
            // 65536 is set as well; the same bits guard the stores below.
            if ((DAT.COMD.ControlProps & 16384) == 16384)
            {
                Pos6 = DAT.A.RealSpoolSchritteA * DAT.A.AchsFaktorA;
                Pos7 = DAT.A.RealSpoolSchritteB * DAT.A.AchsFaktorB;
                if ((DAT.COMD.ControlProps & 65536) == 65536)
                {
                    Pos8 = DAT.A.RealSpoolSchritteV * DAT.A.AchsFaktorV;
                }
                Pos9 = DAT.A.RealSpoolSchritteW * DAT.A.AchsFaktorW;
            }

            // A position is stored only if its magnitude is within that axis's PosMax; otherwise
            // the previous SpoolPosIst value stays. Example: PosMaxX = 500 and Pos1 = -600 leaves
            // SpoolPosIstX unchanged.
            if (Math.Abs(Pos1) <= DAT.A.PosMaxX)
            {
                DAT.A.SpoolPosIstX = Pos1;
            }
            if (Math.Abs(Pos2) <= DAT.A.PosMaxY)
            {
                DAT.A.SpoolPosIstY = Pos2;
            }
            if (Math.Abs(Pos3) <= DAT.A.PosMaxZ)
            {
                DAT.A.SpoolPosIstZ = Pos3;
            }
            if (Math.Abs(Pos4) <= DAT.A.PosMaxU)
            {
                DAT.A.SpoolPosIstU = Pos4;
            }
            if (Math.Abs(Pos5) <= DAT.A.PosMaxC)
            {
                DAT.A.SpoolPosIstC = Pos5;
            }
            if ((DAT.COMD.ControlProps & 16384) == 16384)
            {
                if (Math.Abs(Pos6) <= DAT.A.PosMaxA)
                {
                    DAT.A.SpoolPosIstA = Pos6;
                }
                if (Math.Abs(Pos7) <= DAT.A.PosMaxB)
                {
                    DAT.A.SpoolPosIstB = Pos7;
                }
                if ((DAT.COMD.ControlProps & 65536) == 65536)
                {
                    if (Math.Abs(Pos8) <= DAT.A.PosMaxV)
                    {
                        DAT.A.SpoolPosIstV = Pos8;
                    }
                }
                if (Math.Abs(Pos9) <= DAT.A.PosMaxW)
                {
                    DAT.A.SpoolPosIstW = Pos9;
                }
            }
        }
        /// <summary>
        /// Verkleinert EIndex, bis der Abstand der Rampensummen zwischen SIndex und EIndex höchstens MaxStep beträgt
        /// </summary>
        /// <param name="SIndex"></param>
        /// <param name="EIndex"></param>
        /// <param name="MaxStep"></param>
        public void CalcSpeed(int SIndex, ref int EIndex, int MaxStep)
        {
            //Rampen-EIndex anpassen
            int AbstandZwischenRampenwinkel = (DAT.A.Rampe[EIndex].Total - DAT.A.Rampe[SIndex].Total);

            // Rampe Total values are cumulative step sums and grow with the index, so walking
            // EIndex down shrinks the distance. Example with the table from CalcKosyRampSteps,
            // where Total is 1 to 8 for indices 0 to 7: SIndex 0, EIndex 5, MaxStep 3 gives
            // distance 5, then 4 at index 4, then 3 at index 3, so EIndex ends at 3.
            if (AbstandZwischenRampenwinkel > MaxStep)
            {
                bool wuppdi = true;
                EIndex -= 1;
                while (EIndex > SIndex)
                {
                    AbstandZwischenRampenwinkel = (DAT.A.Rampe[EIndex].Total - DAT.A.Rampe[SIndex].Total);

                    if (AbstandZwischenRampenwinkel <= MaxStep)
                    {
                        wuppdi = false;
                        break;
                    }
                    else
                    {
                        EIndex -= 1;
                    }
                }

                // wuppdi stays true when no index above SIndex fits, and EIndex then falls back to
                // SIndex.
                if (wuppdi)
                {
                    EIndex = SIndex;
                }
            }
        }

        /// <summary>
        /// Berechnet die Schritttabelle der Rampe (1024 Einträge)
        /// </summary>
        public void CalcKosyRampSteps()
        {
            int i, j;
            int Step = 0;

            // Array.Resize keeps existing entries up to 1024 and creates the array if it is null.
            Array.Resize(ref DAT.A.Rampe, 1024);

            j = 0;
            // j equals 10 times i, and it is 0 only at i = 0, which takes the first branch, so
            // 1000000 / j never divides by zero.
            for (i = 0; i < 1024; i++)
            {
                if (i == 0)
                {
                    Step = 0;
                }
                else
                {
                    if (i <= 1000)
                    {
                        // The raw step 25000 / (1000000 / j) uses integer division, is lowered by
                        // one and clamped to 0..255; the stored Step adds the one back. Examples:
                        // i = 1 gives 1, i = 8 gives 2, i = 500 gives 125, i = 1000 gives 250.
                        int v = 1000000 / j;
                        Step = 25000 / v;
                        Step = Math.Min(255, Math.Max(0, Step - 1));
                    }
                }
                // For i above 1000 Step is not recomputed, so entries 1001 to 1023 repeat the Step
                // of entry 1000.
                DAT.A.Rampe[i].Step = Step + 1;
                if (i == 0)
                {
                    DAT.A.Rampe[i].Total = 1;
                }
                else
                {
                    // Every Step is at least 1, so Total rises strictly from Total[0] = 1, which
                    // CalcSpeed relies on.
                    DAT.A.Rampe[i].Total = DAT.A.Rampe[i - 1].Total + DAT.A.Rampe[i].Step;
                }
                j += 10;
            }
        }

        /// <summary>
        /// Werkzeugwechsel an der Drehbank über die U-Achse
        /// </summary>
        /// <param name="ToolNumber"></param>
        /// <param name="ErrorCode"></param>
        public void WerkzeugWechselnDrehbank(int ToolNumber, ref int ErrorCode)
        {
            double Refp;
            double Newp = 0;

            double b;

            // WWechselMassMerk is reset so the GeradeAbsolutMNP calls below subtract the reference
            // offsets from their targets.
            DAT.A.WWechselMassMerk = 0;
            ErrorCode = 0;

            // Both values of ControlProps bit 8192 lead through the same sequence: tool numbers 21
            // and above give error 161, tool 0 does nothing and leaves ErrorCode 0.
            if ((DAT.COMD.ControlProps & 8192) == 0)
            {
                if (ToolNumber < 21)
                {
                    if (ToolNumber != 0)
                    {
                        // With no active tool there is no turret rotation: the new tool is taken
                        // over via WZLMessungSpeicher, or with ToolTeachin only recorded as
                        // active, and the U axis is zeroed if that succeeded.
                        if (DAT.A.ActiveTool == 0)
                        {
                            if (!DAT.A.ToolTeachin)
                            {
                                WZLMessungSpeicher(ToolNumber, out ErrorCode);
                            }
                            else
                            {
                                DAT.A.ActiveTool = ToolNumber;
                            }
                            if (ErrorCode == 0)
                            {
                                //aktuelle u-Position ist weg, jedenfalls die Referenzposition
                                myOutCOM.UAchseNullen(ref ErrorCode);
                                DAT.A.PosRefU = 0;
                            }
                        }
                        else
                        {
                            if (ToolNumber != DAT.A.ActiveTool)
                            {
                                // Before rotating, RunHome(4) runs and X moves to 0.1 below
                                // PosMaxX; a failure or stop in any of these steps returns with
                                // ActiveTool still unchanged.
                                RunHome(4, out ErrorCode);
                                if ((ErrorCode != 0 || DAT.A.StopFlag))
                                {
                                    return;
                                }

                                GeradeAbsolutMNP(1, 0, DAT.A.PosMaxX - 0.1F, 0, 0, 0, out ErrorCode);
                                if ((ErrorCode != 0 || DAT.A.StopFlag))
                                {
                                    return;
                                }

                                Refp = DAT.A.ToolsPos[DAT.A.ActiveTool].UPos;
                                Newp = DAT.A.ToolsPos[ToolNumber].UPos;
                                // The turret always turns forward: if the new tool's U position is
                                // lower, a full 360 is added. Example: active 300, new 60 gives
                                // Newp 420 and a difference of 120; with AddToUPos 5 and
                                // SubFromUPos 3 U is driven to 125 and then to 122.
                                if (!(Refp == Newp))
                                {
                                    if (Refp > Newp)
                                    {
                                        Newp = Newp + 360;
                                    }

                                    Refp = Newp - Refp;

                                    Refp += DAT.A.AddToUPos;
                                    Newp = Refp - DAT.A.SubFromUPos;

                                    b = Refp;
                                    UGerade(8, 0, 0, 0, 0, 0, b, out ErrorCode);
                                    if ((ErrorCode != 0 || DAT.A.StopFlag))
                                    {
                                        return;
                                    }

                                    b = Newp;
                                    UGerade(8, 0, 0, 0, 0, 0, b, out ErrorCode);
                                    if ((ErrorCode != 0 || DAT.A.StopFlag))
                                    {
                                        return;
                                    }
                                }
                            }
                            // The new tool's data are applied only after the rotation;
                            // WZLMessungSpeicher sets ActiveTool and may return 161 or, off a
                            // lathe, 177, in which case U is not zeroed.
                            if (!DAT.A.ToolTeachin)
                            {
                                WZLMessungSpeicher(ToolNumber, out ErrorCode);
                            }
                            else
                            {
                                DAT.A.ActiveTool = ToolNumber;
                            }
                            if (ErrorCode == 0)
                            {
                                myOutCOM.UAchseNullen(ref ErrorCode);
                                DAT.A.PosRefU = 0;
                            }
                        }
                    }
                }
                else
                {
                    ErrorCode = 161;
                }
            }
            else
            {
                // Same sequence as the branch above.
                if (ToolNumber < 21)
                {
                    if (ToolNumber != 0)
                    {
                        if (DAT.A.ActiveTool == 0)
                        {
                            if (!DAT.A.ToolTeachin)
                                WZLMessungSpeicher(ToolNumber, out ErrorCode);
                            else
                                DAT.A.ActiveTool = ToolNumber;
                            if (ErrorCode == 0)
                            {
                                //aktuelle u-Position ist weg, jedenfalls die Referenzposition
                                myOutCOM.UAchseNullen(ref ErrorCode);
                                DAT.A.PosRefU = 0;
                            }
                        }
                        else
                        {
                            if (ToolNumber != DAT.A.ActiveTool)
                            {
                                RunHome(4, out ErrorCode);
                                if (!(ErrorCode == 0 && !DAT.A.StopFlag))
                                    return;

                                GeradeAbsolutMNP(1, 0, DAT.A.PosMaxX - 0.1F, 0, 0, 0, out ErrorCode);
                                if (!(ErrorCode == 0 && !DAT.A.StopFlag))
                                    return;

                                Refp = DAT.A.ToolsPos[DAT.A.ActiveTool].UPos;
                                Newp = DAT.A.ToolsPos[ToolNumber].UPos;
                                if (!(Refp == Newp))
                                {
                                    if (Refp > Newp)
                                        Newp = Newp + 360;

                                    Refp = Newp - Refp;

                                    Refp += DAT.A.AddToUPos;
                                    Newp = Refp - DAT.A.SubFromUPos;

                                    b = Refp;
                                    UGerade(8, 0, 0, 0, 0, 0, b, out ErrorCode);
                                    if (!(ErrorCode == 0 && !DAT.A.StopFlag))
                                        return;

                                    b = Newp;
                                    UGerade(8, 0, 0, 0, 0, 0, b, out ErrorCode);
                                    if (!(ErrorCode == 0 && !DAT.A.StopFlag))
                                        return;
                                }
                            }
                            if (!DAT.A.ToolTeachin)
                                WZLMessungSpeicher(ToolNumber, out ErrorCode);
                            else
                                DAT.A.ActiveTool = ToolNumber;
                            if (ErrorCode == 0)
                            {
                                myOutCOM.UAchseNullen(ref ErrorCode);
                                DAT.A.PosRefU = 0;
                            }
                        }
                    }
                }
                else
                {
                    ErrorCode = 161;
                }
            }
        }


        /// <summary>
        /// Werkzeugwechsel an der Drehbank; die Freifahrpositionen kommen aus den globalen Makroparametern 100 (X) und 99 (Z)
        /// </summary>
        public void WerkzeugWechselnDrehbankStange(int ToolNumber, ref int ErrorCode)
        {
            double Refp;
            double Newp = 0;

            double b;

            DAT.A.WWechselMassMerk = 0;
            ErrorCode = 0;

            if (ToolNumber < 21)
            {
                // Tool 0 returns at once with ErrorCode 0.
                if (ToolNumber == 0)
                {
                    return;
                }
                if (DAT.A.ActiveTool == 0)
                {
                    if (!DAT.A.ToolTeachin)
                        WZLMessungSpeicher(ToolNumber, out ErrorCode);
                    else
                        DAT.A.ActiveTool = ToolNumber;
                    if (ErrorCode == 0)
                    {
                        //aktuelle u-Position ist weg, jedenfalls die Referenzposition
                        myOutCOM.UAchseNullen(ref ErrorCode);
                        DAT.A.PosRefU = 0;
                    }
                }
                else
                {
                    if (ToolNumber != DAT.A.ActiveTool)
                    {
                        // Global macro parameter 100, when nonzero, is the X clearance position; 0
                        // falls back to 0.1 below PosMaxX.
                        if (DAT.A.MakroParameterValuesNamesGlobal[100].Value != 0)
                        {
                            GeradeAbsolutMNP(1, 0, DAT.A.MakroParameterValuesNamesGlobal[100].Value, 0, 0, 0, out ErrorCode);
                        }
                        else
                        {
                            GeradeAbsolutMNP(1, 0, DAT.A.PosMaxX - 0.1F, 0, 0, 0, out ErrorCode);
                        }

                        if (!(ErrorCode == 0 && !DAT.A.StopFlag))
                            return;

                        // Parameter 99, when nonzero, is negated and used as the Z target with
                        // mask 4; 0 falls back to RunHome(4). Here X moves before Z, the opposite
                        // order to WerkzeugWechselnDrehbank.
                        if (DAT.A.MakroParameterValuesNamesGlobal[99].Value != 0)
                        {
                            GeradeAbsolutMNP(4, 0, 0, 0, -DAT.A.MakroParameterValuesNamesGlobal[99].Value, 0, out ErrorCode);
                        }
                        else
                        {
                            RunHome(4, out ErrorCode);
                        }
                        if (!(ErrorCode == 0 && !DAT.A.StopFlag))
                            return;

                        Refp = DAT.A.ToolsPos[DAT.A.ActiveTool].UPos;
                        Newp = DAT.A.ToolsPos[ToolNumber].UPos;
                        // Same forward turret rotation as in WerkzeugWechselnDrehbank, with the
                        // same AddToUPos and SubFromUPos adjustment.
                        if (!(Refp == Newp))
                        {
                            if (Refp > Newp)
                            {
                                Newp = Newp + 360;
                            }

                            Refp = Newp - Refp;

                            Refp += DAT.A.AddToUPos;
                            Newp = Refp - DAT.A.SubFromUPos;

                            b = Refp;
                            UGerade(8, 0, 0, 0, 0, 0, b, out ErrorCode);
                            if ((ErrorCode != 0 || DAT.A.StopFlag))
                            {
                                return;
                            }

                            b = Newp;
                            UGerade(8, 0, 0, 0, 0, 0, b, out ErrorCode);
                            if ((ErrorCode != 0 || DAT.A.StopFlag))
                            {
                                return;
                            }
                        }
                    }
                    if (!DAT.A.ToolTeachin)
                    {
                        WZLMessungSpeicher(ToolNumber, out ErrorCode);
                    }
                    else
                    {
                        DAT.A.ActiveTool = ToolNumber;
                    }
                    if (ErrorCode == 0)
                    {
                        myOutCOM.UAchseNullen(ref ErrorCode);
                        DAT.A.PosRefU = 0;
                    }
                }
            }
            else
            {
                ErrorCode = 161;
            }
        }


        /// <summary>
        /// Werkzeuglängenmessung mit Korrektur des Z-Referenzpunkts
        /// </summary>
        /// <param name="ErrorFlag"></param>
        public void WZLMessung(out int ErrorFlag)
        {
            ErrorFlag = 0;
            double HP1;
            double HP2;
            // StopFlag is cleared so a stop from earlier does not end the measurement before it
            // starts.
            DAT.A.StopFlag = false;

            // WZLRunterBisZu is used for automatic length measurement or when ControlProps bit 128
            // is clear; otherwise ToolBestuecken selects WZLRunterBisZuOderWegErreicht.
            if (DAT.A.AutomLaengenmessung || (DAT.COMD.ControlProps & 128) == 0)
            {
                WZLRunterBisZu(out ErrorFlag);
            }
            else
            {
                if (DAT.A.ToolBestuecken)
                    WZLRunterBisZuOderWegErreicht(out ErrorFlag);
                else
                    WZLRunterBisZu(out ErrorFlag);
            }
            if (ErrorFlag != 0 || DAT.A.StopFlag)
                return;

            // HP1 and HP2 both read PosIstZ, so (HP1 + HP2) / 2 further down equals the reading.
            HP1 = DAT.A.PosIstZ;        //tatsächlicher Messwert

            HP2 = DAT.A.PosIstZ;

            // In check mode an automatic measurement stores the reading as the tool's length,
            // while a manual one is compared with the stored length instead.
            if (DAT.A.CheckWzWechsel && DAT.A.ToolBestuecken)
            {
                if (DAT.A.AutomLaengenmessung)
                {
                    DAT.A.ToolsPos[DAT.A.ActiveTool].Length = DAT.A.PosIstZ;
                    DAT.A.MessungGespeichert = true;
                }

                if (!DAT.A.AutomLaengenmessung)
                {
                    // Example: stored length 50.00, reading 50.08, ToolsTolerance 0.05 triggers
                    // RunHome(4), sets relay bit 1, sends the relay word and ends with error 345.
                    if ((Math.Abs(DAT.A.PosIstZ - DAT.A.ToolsPos[DAT.A.ActiveTool].Length) > DAT.A.ToolsTolerance))
                    {
                        RunHome(4, out ErrorFlag);
                        DAT.A.RelaisWort = DAT.A.RelaisWort | 1;
                        myOutCOM.Relais(ref ErrorFlag);
                        // 345 replaces any code RunHome or Relais left in ErrorFlag.
                        ErrorFlag = 345;
                        return;
                    }
                }
            }
            if (!DAT.A.StopFlag)
            {
                // The first measurement only records the baseline; no reference point moves.
                if (DAT.A.NoToolMeasured)
                {
                    DAT.A.WLAbsZAlt = (HP1 + HP2) / 2;
                    DAT.A.NoToolMeasured = false;
                }
                else
                {
                    if (DAT.A.WzL_CheckTolerance)
                    {
                        // With WzL_CheckTolerance a reading too far from the previous baseline
                        // ends with error 366 and leaves baseline and references unchanged.
                        if ((Math.Abs(HP2 - DAT.A.WLAbsZAlt) > DAT.A.ToolsTolerance))
                        {
                            ErrorFlag = 366;
                            return;
                        }
                    }

                    // Example: previous baseline 50.0, reading 50.3 gives WLOffZ 0.3, a new
                    // baseline of 50.3 and RefListe[1].Z raised by 0.3.
                    DAT.A.WLOffZ = (HP1 + HP2) / 2 - DAT.A.WLAbsZAlt;
                    DAT.A.WLAbsZAlt = (HP1 + HP2) / 2;
                    DAT.A.RefListe[1].Z = DAT.A.RefListe[1].Z + DAT.A.WLOffZ;
                    // RefListe[1] is the base point; for any other active reference point PosRefZ
                    // is the sum of the base and that point's Z.
                    if (DAT.A.intAktRefPunkt == 1)
                        DAT.A.PosRefZ = DAT.A.RefListe[1].Z;
                    else
                        DAT.A.PosRefZ = DAT.A.RefListe[1].Z + DAT.A.RefListe[DAT.A.intAktRefPunkt].Z;

                    // When ControlProps bits 16384 and 2 are set and CheckRegeln and
                    // TMRaAngeschlossen hold, the TMRa reference and probe values follow the
                    // shift.
                    if ((DAT.COMD.ControlProps & 16384) == 16384)
                    {
                        if ((DAT.COMD.ControlProps & 2) == 2)
                        {
                            if (DAT.A.CheckRegeln && DAT.A.TMRaAngeschlossen)
                            {
                                DAT.A.TMRaReferenz = DAT.A.TMRaReferenz + TMRaWertAusZwert(-DAT.A.WLOffZ);
                                // Subtracting -WLOffZ adds WLOffZ: with WLOffZ 0.3 TMRaReferenzZ
                                // and TMRaAntastZ rise by 0.3, while TMRaReferenz and TMRaAntast
                                // change by TMRaWertAusZwert(-0.3).
                                DAT.A.TMRaReferenzZ = DAT.A.TMRaReferenzZ - (-DAT.A.WLOffZ);

                                DAT.A.TMRaAntast = DAT.A.TMRaAntast + TMRaWertAusZwert(-DAT.A.WLOffZ);
                                DAT.A.TMRaAntastZ = DAT.A.TMRaAntastZ - (-DAT.A.WLOffZ);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Werkzeuglängenmessung ohne Korrektur des Referenzpunkts; bei Abweichung über der Toleranz Stopp mit Fehler 345
        /// </summary>
        /// <param name="ErrorFlag"></param>
        public void WZLMessungOhneKorrektur(out int ErrorFlag)
        {
            ErrorFlag = 0;
            double HP1;
            double HP2;
            DAT.A.StopFlag = false;

            // A stored length of 0 is filled with the measured value, so the comparison below
            // passes for that first measurement.
            if (DAT.A.ToolsPos[DAT.A.ActiveTool].Length == 0)
            {
                WZLRunterBisZu(out ErrorFlag);
                if (ErrorFlag == 0 && !DAT.A.StopFlag)
                    DAT.A.ToolsPos[DAT.A.ActiveTool].Length = DAT.A.PosIstZ;
            }
            else
            {
                WZLRunterBisZuOderWegErreicht(out ErrorFlag);
            }

            if (ErrorFlag != 0 || DAT.A.StopFlag)
                return;

            HP1 = DAT.A.PosIstZ;        //tatsächlicher Messwert

            HP2 = DAT.A.PosIstZ;

            // Unlike WZLMessung this error path also sets StopFlag, so callers checking StopFlag
            // halt as well.
            if (Math.Abs(DAT.A.PosIstZ - DAT.A.ToolsPos[DAT.A.ActiveTool].Length) > DAT.A.ToolsTolerance)
            {
                RunHome(4, out ErrorFlag);
                DAT.A.RelaisWort = DAT.A.RelaisWort | 1;
                myOutCOM.Relais(ref ErrorFlag);
                ErrorFlag = 345;
                DAT.A.StopFlag = true;
            }
            else
            {
                if (!DAT.A.StopFlag)
                {
                    // Only the baseline is updated; no reference point is shifted.
                    DAT.A.WLAbsZAlt = (HP1 + HP2) / 2;
                }
            }
        }

        /// <summary>
        /// Übernimmt die gespeicherten Maße von Werkzeug ToolNumber und korrigiert den Referenzpunkt
        /// </summary>
        /// <param name="ToolNumber"></param>
        /// <param name="ErrorFlag"></param>
        public void WZLMessungSpeicher(int ToolNumber, out int ErrorFlag)
        {
            ErrorFlag = 0;
            DAT.A.StopFlag = false;

            // Numbers above 20 give error 161 before any state changes.
            if (ToolNumber > 20)
            {
                ErrorFlag = 161;
                return;
            }
            if (!DAT.A.IsDrehBank)
            {
                if (ToolNumber > 0)
                {
                    // Off a lathe a tool other than 0 needs a positive stored length, otherwise
                    // error 177 leaves ActiveTool unchanged.
                    if (DAT.A.ToolsPos[ToolNumber].Length <= 0)
                    {
                        ErrorFlag = 177; //Werkzeug ohne Länge
                        return;
                    }
                }

                // ToolsPos[ToolNumber].Size is read even for tool 0 and then replaced by 0, so
                // ToolsPos needs an entry at index 0.
                DAT.A.ActiveTool = ToolNumber;
                DAT.A.ActiveToolSize = DAT.A.ToolsPos[ToolNumber].Size;
                if (DAT.A.ActiveTool == 0)
                    DAT.A.ActiveToolSize = 0;
                else
                    DAT.A.ActiveToolSize = DAT.A.ToolsPos[ToolNumber].Size;

                // With CheckWZL set the tool becomes active without any reference correction.
                if (!DAT.A.CheckWZL)
                {
                    if (DAT.A.ActiveTool > 0)
                    {
                        if (DAT.A.NoToolMeasured)
                        {
                            DAT.A.WLAbsZAlt = DAT.A.ToolsPos[DAT.A.ActiveTool].Length;
                            DAT.A.NoToolMeasured = false;
                        }
                        else
                        {
                            // Here the Z base point moves against the length change. Example:
                            // lengths 40 then 45 give WLOffZ 5, and RefListe[1].Z decreases by 5.
                            DAT.A.WLOffZ = DAT.A.ToolsPos[DAT.A.ActiveTool].Length - DAT.A.WLAbsZAlt;
                            DAT.A.WLAbsZAlt = DAT.A.ToolsPos[DAT.A.ActiveTool].Length;
                            DAT.A.RefListe[1].Z = DAT.A.RefListe[1].Z - DAT.A.WLOffZ;
                            if (DAT.A.intAktRefPunkt == 1)
                                DAT.A.PosRefZ = DAT.A.RefListe[1].Z;
                            else
                                DAT.A.PosRefZ = DAT.A.RefListe[1].Z + DAT.A.RefListe[DAT.A.intAktRefPunkt].Z;
                        }
                    }
                }
            }
            else //IsDrehBank
            {
                // On a lathe neither the length check nor CheckWZL applies, and both Z (from
                // Length) and X (from Size) baselines are kept.
                DAT.A.ActiveTool = ToolNumber;
                DAT.A.ActiveToolSize = DAT.A.ToolsPos[ToolNumber].Size;
                if (DAT.A.ActiveTool == 0)
                    DAT.A.ActiveToolSize = 0;
                else
                    DAT.A.ActiveToolSize = DAT.A.ToolsPos[ToolNumber].Size;
                if (DAT.A.ActiveTool > 0)
                {
                    if (DAT.A.NoToolMeasured)
                    {
                        DAT.A.WLAbsZAlt = DAT.A.ToolsPos[DAT.A.ActiveTool].Length;
                        DAT.A.WLAbsXAlt = DAT.A.ToolsPos[DAT.A.ActiveTool].Size;
                        DAT.A.NoToolMeasured = false;
                    }
                    else
                    {
                        DAT.A.WLOffZ = DAT.A.ToolsPos[DAT.A.ActiveTool].Length - DAT.A.WLAbsZAlt;
                        DAT.A.WLAbsZAlt = DAT.A.ToolsPos[DAT.A.ActiveTool].Length;
                        // ToolMeasureMode 1 adds the Z offset to the base point, any other mode
                        // subtracts it.
                        if (DAT.A.ToolMeasureMode ==1)
                        {
                            DAT.A.RefListe[1].Z = DAT.A.RefListe[1].Z + DAT.A.WLOffZ;
                        }
                        else
                        {
                            DAT.A.RefListe[1].Z = DAT.A.RefListe[1].Z - DAT.A.WLOffZ;
                        }
                        if (DAT.A.intAktRefPunkt == 1)
                        {
                            DAT.A.PosRefZ = DAT.A.RefListe[1].Z;
                        }
                        else
                        {
                            DAT.A.PosRefZ = DAT.A.RefListe[1].Z + DAT.A.RefListe[DAT.A.intAktRefPunkt].Z;
                        }
                        // The X offset from the tool size is always added. Example: sizes 10 then
                        // 12 raise RefListe[1].X by 2.
                        DAT.A.WLOffX = DAT.A.ToolsPos[DAT.A.ActiveTool].Size - DAT.A.WLAbsXAlt;
                        DAT.A.WLAbsXAlt = DAT.A.ToolsPos[DAT.A.ActiveTool].Size;
                        DAT.A.RefListe[1].X = DAT.A.RefListe[1].X + DAT.A.WLOffX;
                        if (DAT.A.intAktRefPunkt == 1)
                        {
                            DAT.A.PosRefX = DAT.A.RefListe[1].X;
                        }
                        else
                        {
                            DAT.A.PosRefX = DAT.A.RefListe[1].X + DAT.A.RefListe[DAT.A.intAktRefPunkt].X;
                        }
                    }
                }
            }
            // Change notification 12 is raised on every path except the early 161 and 177 returns.
            OnMoveKosy_ValueChanged(12);
        }

        /// <summary>
        /// Fährt absolut zur angegebenen Position; die Achsen werden über die Bits von MotorSave gewählt (1 = X, 2 = Y, 4 = Z, 8 = U)
        /// </summary>
        /// <param name="MotorSave"></param>
        /// <param name="SpeedFlag"></param>
        /// <param name="XSave"></param>
        /// <param name="YSave"></param>
        /// <param name="ZSave"></param>
        /// <param name="USave"></param>
        /// <param name="ErrorFlag"></param>
        public void GeradeAbsolutMNP(int MotorSave, int SpeedFlag, double XSave, double YSave, double ZSave, double USave, out int ErrorFlag)
        {
            double nxsave = 0;
            double nysave = 0;
            double nzsave = 0;
            double nusave = 0;

            // Only axes whose bit is set get a value, the others pass 0. Example: XSave 100 with
            // PosRefX 30 and TempPosRefX 5 gives 65; with WWechselMassMerk nonzero 100 is passed
            // unchanged.
            if (((MotorSave & 1) == 1))
            {
                if (DAT.A.WWechselMassMerk != 0)
                    nxsave = XSave;
                else
                    nxsave = XSave - (DAT.A.PosRefX + DAT.A.TempPosRefX);
            }
            if (((MotorSave & 2) == 2))
            {
                if (DAT.A.WWechselMassMerk != 0)
                    nysave = YSave;
                else
                    nysave = YSave - (DAT.A.PosRefY + DAT.A.TempPosRefY);
            }
            if (((MotorSave & 4) == 4))
            {
                if (DAT.A.WWechselMassMerk != 0)
                    nzsave = ZSave;
                else
                    nzsave = ZSave - (DAT.A.PosRefZ + DAT.A.TempPosRefZ);
            }
            if (((MotorSave & 8) == 8))
            {
                if (DAT.A.WWechselMassMerk != 0)
                    nusave = USave;
                else
                    nusave = USave - (DAT.A.PosRefU + DAT.A.TempPosRefU);
            }

            // WWechselMassMerk is also forwarded as UGerade's second argument.
            UGerade(MotorSave, DAT.A.WWechselMassMerk, SpeedFlag, nxsave, nysave, nzsave, nusave, out ErrorFlag);
        }
    }
}
