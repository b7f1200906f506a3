/*
 * Plans one straight-line move over up to four axes X, Y, Z and U and writes it as a binary record
 * through myOutCOM. SpoolUGerade_IF5 may first hand the move to a look-ahead or brake variant.
 * Otherwise it turns each target position into a step count, range-checks it, runs
 * SpoolSpielAusgleich and advances the DAT.A.RealSpoolSchritte counters before anything is
 * spooled. It then picks the axis with the most steps as leader and derives a speed from the
 * configured limits and brake percentages. Ramp timing comes from CalcSpeedWerte or a timer
 * helper, and then the record is spooled. Positions, counters and limits are shared through DAT.A,
 * and control bits come from DAT.COMD.
 */
using System;
using System.Windows.Forms;
using STRUDAT;
using DEV_UTILS;
using MISC;
using OUTM;

namespace KOSY_MOVE
{
    public partial class Move_Kosy
    {
 
        /// <summary>
        /// MotorSave is an axis bit mask as the code reads it: 1 X, 2 Y, 4 Z, 8 U. A nonzero
        /// MassArt adds the Save values to the current spooled position; zero adds them to
        /// TempPosRef plus PosRef. A nonzero SpeedFlag takes the speed from DAT.A.LowSpeed and the
        /// VG01 limits; zero takes the VG00 limits. ErrorCode is 0 on success, 18 for U without
        /// ControlProps bit 0x0001, or the OR of the out-of-range axis bits (plus 124 if 8 or
        /// more). Otherwise it holds whatever a called routine reports.
        /// </summary>
        public void SpoolUGerade_IF5(Int32 MotorSave, Int32 MassArt, Int32 SpeedFlag,
            Double XSave, Double YSave, Double ZSave, Double USave,
            out Int32 ErrorCode)
        {
            Double NewPosX = 0.0;
            Double NewPosY = 0.0;
            Double NewPosZ = 0.0;
            Double NewPosU = 0.0;
            Double CdiffX = 0.0;
            Int32 CdiffY = 0;
            Int32 CdiffZ = 0;
            Int32 CdiffU = 0;
            Double CdiffAbsX = 0.0;
            Double CdiffAbsY = 0.0;
            Double CdiffAbsZ = 0.0;
            Double CdiffAbsU = 0.0;
            Int32 MaxDiff = 0;
            Int32 SumInter2 = 0;
            Int32 SumInter3 = 0;
            Int32 SumInter4 = 0;
            Int32 SumInter5 = 0;
            Int32 SumInter6 = 0;
            Int32 SumInter7 = 0;
            Int32 SumInter8 = 0;
            Int32 SumInter9 = 0;
            Int32 SumInterA = 0;
            Int32 SumInterD = 0;
            Int32 SumInterB = 0;
            Int32 SumInterE = 0;
            Double SinterF = 0.0;
            Int32 SaveOrien = 0;
            Int32 Dir = 0;
            Int32 DirY = 0;
            Int32 DirZ = 0;
            Int32 DirU = 0;
            Int32 DirMask = 0;
            Int32 Flag = 0;
            Int32 ActAchs = 0;
            Int32 AchsFlag = 0;
            Int32 LastPosZ = 0;
            Int32 MinAchsen = 0;
            Int32 LimitAchsen = 0;
            Int32 DirX = 0;
            Int32 OldMoveFlag = 0;
            Int32 CalcDiffMax = 0;
            Double CalcDiffAbsMax = 0.0;
            Int32 WinkelY = 0;
            Int32 WinkelZ = 0;
            Int32 WinkelU = 0;
            Int32 VGZahl = 0;
            Int32 TTimer = 0;
            Int32 STT = 0;
            Int32 STimer = 0;
            Int32 Vstart = 0;
            Int32 Vcruise = 0;
            Int32 SAcceltimer = 0;
            Int32 SVacceltimer = 0;
            Int32 AccelZaehler = 0;
            Double ConstHelp = 0.0;
            Int32 SpeedValidFlag = 0;
            Int32 Millitimer = 0;
            Double Weg = 0.0;
            Double LowSpeedHelp = 0.0;
            Int32 MaxFreqHelp = 0;
            Double RealLowSpeedHelp = 0.0;
            Int32 OldTime = 0;
            Int32 NewTime = 0;
            Int32 MaxMoveTime = 0;
            Int32 uu = 0;
            // Cleared first because the range checks below only OR bits into it, and a nonzero
            // value later decides each early return.
            ErrorCode = 0;
            // With ControlProps bit 0x2000 set, an active look-ahead either takes over the whole
            // move or is stopped before a direct move is spooled.
            if ((DAT.COMD.ControlProps & 0x2000 /*8192*/) != 0x0000)
            {
                if (DAT.A.CustSet.LookAhead3axis)
                {
                    if (DAT.A.LookAheadIsActive != 0)
                    {
                        // In three-axis look-ahead mode only speed moves without the U bit go to
                        // LookAheadUGerade. A move with U, or with SpeedFlag 0, ends the
                        // look-ahead and falls through to the direct path below.
                        if ((SpeedFlag != 0) && ((MotorSave & 8) == 0))
                        {
                            LookAheadUGerade(MotorSave, MassArt, SpeedFlag, XSave, YSave, ZSave, USave, out ErrorCode);
                            return;
                        }
                        // A failed stop aborts the move before any target, counter or byte is
                        // touched.
                        StopLookAhead(out ErrorCode);
                        if (ErrorCode != 0)
                            return;
                    }
                }
                else
                {
                    if (DAT.A.LookAheadIsActive != 0)
                    {
                        // In this mode U moves are taken as well, by LookAheadUBGerade with an
                        // extra 0.0 argument; only SpeedFlag 0 stops the look-ahead here.
                        if (SpeedFlag != 0)
                        {
                            if ((MotorSave & 8) == 0)
                                LookAheadUGerade(MotorSave, MassArt, SpeedFlag, XSave, YSave, ZSave, USave, out ErrorCode);
                            else
                                LookAheadUBGerade(MotorSave, MassArt, SpeedFlag, XSave, YSave, ZSave, USave, 0.0, out ErrorCode);
                            return;
                        }
                        StopLookAhead(out ErrorCode);
                        if (ErrorCode != 0)
                            return;
                    }
                }
            }
            // With AchsBremsenFlag set, the brake variant does the whole move with the same
            // arguments and nothing below runs.
            if (DAT.A.AchsBremsenFlag != 0)
            {
                SpoolUGerade_IF5_mitBremse(MotorSave, MassArt, SpeedFlag,
                                XSave, YSave, ZSave, USave, out ErrorCode);
                return;
            }
            STimer = 0;
            // SlowOffset is reset per move because it is added to ActAchs just before spooling,
            // and only the ControlProps 0x0040 slow branch sets it, to 128.
            DAT.A.SlowOffset = 0;
            SumInter3 = 0;
            SumInter4 = 0;
            SumInter7 = 0;
            // Listeners are notified of a LowSpeed change here and again at the end, after
            // RealLowSpeed has been replaced by the path speed of this move.
            OnMoveKosy_ValueChanged(DAT.Constants.LowSpeedChange);
            Dir = MotorSave;
            // SumInter2 becomes the working axis mask. Bits are cleared for axes that need no
            // steps, and the Z bit and 16 may be added before it is spooled as the axis byte.
            SumInter2 = Dir;
            OldMoveFlag = 0;
            // A U move is rejected with 18 before any target or counter is written when
            // ControlProps bit 0x0001 is clear.
            if ((Dir & 8) != 0)
            {
                if ((DAT.COMD.ControlProps & 0x0001) == 0x0000)
                {
                    ErrorCode = 18;
                    return;
                }
            }
            ActAchs = 0;
            AchsFlag = 0;
            LastPosZ = 0;
            MinAchsen = 0;
            LimitAchsen = SpeedFlag;
            //	Z-Achse immer am Ende in separater Bewegung ??
            if (!DAT.A.MitZAchse)
            {
                // Masking with 0xFB clears the Z bit, so the Z target is ignored and its
                // difference is set to 0 below. It also drops any mask bits above 0xFF.
                SumInter2 &= 0xFB;
            }
            // Relative example: SpoolPosIstX 10.0 and XSave 2.5 give PosSollX 12.5. Axes outside
            // the mask keep their previous PosSoll.
            if (MassArt != 0)
            {	//	aktuelle Position + Parameter
                if ((SumInter2 & 1) == 1)
                    DAT.A.PosSollX = DAT.A.SpoolPosIstX + XSave;
                if ((SumInter2 & 2) == 2)
                    DAT.A.PosSollY = DAT.A.SpoolPosIstY + YSave;
                if ((SumInter2 & 4) == 4)
                    DAT.A.PosSollZ = DAT.A.SpoolPosIstZ + ZSave;
                if ((SumInter2 & 8) == 8)
                    DAT.A.PosSollU = DAT.A.SpoolPosIstU + USave;
            }
            else
            {
                //	Referenzpunkt + Temp-Referenzpunkt + Parameter
                if ((SumInter2 & 1) == 1)
                    DAT.A.PosSollX = DAT.A.TempPosRefX + DAT.A.PosRefX + XSave;
                if ((SumInter2 & 2) == 2)
                    DAT.A.PosSollY = DAT.A.TempPosRefY + DAT.A.PosRefY + YSave;
                if ((SumInter2 & 4) == 4)
                    DAT.A.PosSollZ = DAT.A.TempPosRefZ + DAT.A.PosRefZ + ZSave;
                if ((SumInter2 & 8) == 8)
                    DAT.A.PosSollU = DAT.A.TempPosRefU + DAT.A.PosRefU + USave;
            }
            //	X-Achse
            if ((SumInter2 & 1) == 1)
            {	//	Steps ?
                // Adding 0.5 before the cast rounds half up for positive values: 1250.4 gives 1250
                // and 1250.6 gives 1251. A slightly negative quotient such as -0.3 truncates
                // toward zero and passes the check as step 0. The upper limit allows StepsMaxX +
                // 2.
                DAT.A.StepsSollX = (Int32)((DAT.A.PosSollX / DAT.A.AchsFaktorX) + 0.5);

                //	bin ich innerhalb der Grenze?
                if ((0 <= DAT.A.StepsSollX) &&
                        (DAT.A.StepsSollX <= DAT.A.StepsMaxX + 2))
                {
                    //	Schrittdifferenz
                    DAT.A.StepsDiffX =
                            DAT.A.StepsSollX - DAT.A.RealSpoolSchritteX;
                    // Direction 0 counts steps up and 1 counts down. From here on the sign lives
                    // only in DirX, since later code works with the absolute difference.
                    if (DAT.A.StepsDiffX >= 0)
                    {
                        DirX = 0;
                    }
                    else
                    {
                        DirX = 1;
                    }
                    DAT.A.StepsDiffAbsX = Math.Abs(DAT.A.StepsDiffX);
                    // Zero steps drop X from the mask, so an axis already on target takes no part
                    // in leader choice, speed limits or the spooled mask.
                    if (DAT.A.StepsDiffAbsX == 0)
                        SumInter2 &= 0xFE;
                }
                else
                {
                    // The error bit is set, but the other axes are still checked, so one call
                    // reports every bad axis at once; X and Z out of range give 5.
                    ErrorCode |= 1;
                }
            }
            else
            {
                // Axes outside the mask get a difference of 0, so the leader comparisons below
                // never pick them and they spool as 0 steps.
                DAT.A.StepsDiffAbsX = 0;
            }
            //	Y-Achse
            if ((SumInter2 & 2) == 2)
            {
                //	Steps ?
                DAT.A.StepsSollY = (Int32)((DAT.A.PosSollY / DAT.A.AchsFaktorY) + 0.5);

                //	bin ich innerhalb der Grenze?
                if ((0 <= DAT.A.StepsSollY) &&
                        (DAT.A.StepsSollY <= DAT.A.StepsMaxY + 2))
                {
                    //	Schrittdifferenz
                    DAT.A.StepsDiffY =
                            DAT.A.StepsSollY - DAT.A.RealSpoolSchritteY;
                    // Same rule as X, with bit 2. The Y, Z and U blocks differ from X only in
                    // their bit, limit and step fields.
                    if (DAT.A.StepsDiffY >= 0)
                    {
                        DirY = 0;
                    }
                    else
                    {
                        DirY = 1;
                    }
                    DAT.A.StepsDiffAbsY = Math.Abs(DAT.A.StepsDiffY);
                    if (DAT.A.StepsDiffAbsY == 0)
                        SumInter2 &= 0xFD;
                }
                else
                {
                    ErrorCode |= 2;
                }
            }
            else
            {
                DAT.A.StepsDiffAbsY = 0;
            }
            //	Z-Achse
            if ((SumInter2 & 4) == 4)
            {
                //	Steps ?
                DAT.A.StepsSollZ = (Int32)((DAT.A.PosSollZ / DAT.A.AchsFaktorZ) + 0.5);

                //	bin ich innerhalb der Grenze?
                if ((0 <= DAT.A.StepsSollZ) &&
                    (DAT.A.StepsSollZ <= (DAT.A.StepsMaxZ + 2)))
                {
                    //	Schrittdifferenz
                    DAT.A.StepsDiffZ =
                            DAT.A.StepsSollZ - DAT.A.RealSpoolSchritteZ;
                    if (DAT.A.StepsDiffZ >= 0)
                    {
                        DirZ = 0;
                    }
                    else
                    {
                        DirZ = 1;
                    }
                    DAT.A.StepsDiffAbsZ = Math.Abs(DAT.A.StepsDiffZ);
                    if (DAT.A.StepsDiffAbsZ == 0)
                    {
                        SumInter2 &= 0xFB;
                    }
                }
                else
                {
                    ErrorCode |= 4;
                }
            }
            else
            {
                DAT.A.StepsDiffAbsZ = 0;
            }
            //	U-Achse
            if ((SumInter2 & 8) == 8)
            {
                //	Steps ?
                DAT.A.StepsSollU = (Int32)((DAT.A.PosSollU / DAT.A.AchsFaktorU) + 0.5);

                //	bin ich innerhalb der Grenze?
                if ((0 <= DAT.A.StepsSollU) &&
                        (DAT.A.StepsSollU <= DAT.A.StepsMaxU + 2))
                {
                    //	Schrittdifferenz
                    DAT.A.StepsDiffU =
                            DAT.A.StepsSollU - DAT.A.RealSpoolSchritteU;
                    if (DAT.A.StepsDiffU >= 0)
                    {
                        DirU = 0;
                    }
                    else
                    {
                        DirU = 1;
                    }
                    DAT.A.StepsDiffAbsU = Math.Abs(DAT.A.StepsDiffU);
                    if (DAT.A.StepsDiffAbsU == 0)
                    {
                        SumInter2 &= 0xF7;
                    }
                    else
                    {
                        // Before a real U move, a switched-off U servo is turned on with
                        // SpoolUServoAnAus(1, …) when UAxisAntriebsmotor is 0 and no axis error
                        // has been found. ServoAusUAchse is cleared only if that call succeeds; a
                        // failing call leaves its code for the check below.
                        if (DAT.A.UAxisAntriebsmotor == 0)
                        {
                            if ((DAT.A.ServoAusUAchse != 0) && (ErrorCode == 0))
                            {
                                SpoolUServoAnAus(1, out ErrorCode);
                                if (ErrorCode == 0) DAT.A.ServoAusUAchse = 0;
                            }
                        }
                    }
                }
                else
                {
                    ErrorCode |= 8;
                }
            }
            else
            {
                DAT.A.StepsDiffAbsU = 0;
            }
            // When each requested axis already stands on its target, the method returns without
            // spooling, without backlash compensation and without EmulReceiveKoordinaten.
            if (SumInter2 == 0)
            {
                return;
            }
            if (ErrorCode != 0)
            {	//	kein Stop bei Parameterfehler in Koordinaten
                // Codes of 8 or more, such as the U range bit or a servo error code, are shifted
                // by 124: U alone gives 8 + 124 = 132, and X with U gives 133. Codes 1 to 7 stay
                // as they are. No step counter has changed at this point.
                if (ErrorCode >= 8)
                    ErrorCode += 124;
                return;
            }
            //	Spielausgleich ist der letzte Fehler,
            //	da er eine Seiteneffekt hatte
            CdiffAbsX = DAT.A.StepsDiffAbsX;
            CdiffAbsY = DAT.A.StepsDiffAbsY;
            CdiffAbsZ = DAT.A.StepsDiffAbsZ;
            CdiffAbsU = DAT.A.StepsDiffAbsU;
            // Only X, Y and Z directions are passed. A StopFlag raised by then ends the move
            // before the step counters are advanced.
            SpoolSpielAusgleich(SumInter2, DirX, DirY, DirZ, out ErrorCode);
            if ((ErrorCode != 0) || DAT.A.StopFlag)
                return;
            //	hier wird die Achse VOR der Beschleunigung eingetragen
            //	Zahlen exakt wie im FIFO
            if ((SumInter2 & 1) == 1)
            {
                DAT.A.OldRealspoolSchritteX = DAT.A.RealSpoolSchritteX;
                if (DirX != 0)
                {
                    DAT.A.RealSpoolSchritteX -= DAT.A.StepsDiffAbsX;
                }
                else
                {
                    DAT.A.RealSpoolSchritteX += DAT.A.StepsDiffAbsX;
                }
            }
            // Y, Z and U are advanced the same way, each only if its bit survived the checks
            // above.
            if ((SumInter2 & 2) == 2)
            {
                DAT.A.OldRealspoolSchritteY = DAT.A.RealSpoolSchritteY;
                if (DirY != 0)
                {
                    DAT.A.RealSpoolSchritteY -= DAT.A.StepsDiffAbsY;
                }
                else
                {
                    DAT.A.RealSpoolSchritteY += DAT.A.StepsDiffAbsY;
                }
            }
            if ((SumInter2 & 4) == 4)
            {
                DAT.A.OldRealspoolSchritteZ = DAT.A.RealSpoolSchritteZ;
                if (DirZ != 0)
                {
                    DAT.A.RealSpoolSchritteZ -= DAT.A.StepsDiffAbsZ;
                }
                else
                {
                    DAT.A.RealSpoolSchritteZ += DAT.A.StepsDiffAbsZ;
                }
            }
            if ((SumInter2 & 8) == 8)
            {
                DAT.A.OldRealspoolSchritteU = DAT.A.RealSpoolSchritteU;
                if (DirU != 0)
                {
                    DAT.A.RealSpoolSchritteU -= DAT.A.StepsDiffAbsU;
                }
                else
                {
                    DAT.A.RealSpoolSchritteU += DAT.A.StepsDiffAbsU;
                }
            }
            // The leader is the axis with the most steps, and ties go to the axis tested first.
            // The other moving axes fill CdiffY, CdiffZ and CdiffU in X, Y, Z, U order. If none of
            // the low four bits is set, no case matches and MaxDiff, ActAchs and SaveOrien stay 0.
            switch ((SumInter2 & 15))
            {

                case 1:                 /*		x-bewegung	*/
                case 2:                 /*		y-bewegung	*/
                case 3:                 /*		xy-Bewegung	*/
                case 4:                 /*		z-bewegung	*/
                case 5:                 /*		xz-Bewegung	*/
                case 6:                 /*		yz-Bewegung	*/
                case 7:                 /*		xyz-Bewegung	*/
                    OldMoveFlag = 0;
                    // Example: X 300, Y 300, Z 100 picks X with MaxDiff 300, CdiffY 300 and CdiffZ
                    // 100. CdiffU stays 0 for these moves without U.
                    if ((DAT.A.StepsDiffAbsX >= DAT.A.StepsDiffAbsY) &&
                        (DAT.A.StepsDiffAbsX >= DAT.A.StepsDiffAbsZ))
                    {
                        ActAchs = 0;
                        MaxDiff = DAT.A.StepsDiffAbsX;
                        CalcDiffMax = DAT.A.StepsDiffAbsX / 2;
                        CdiffY = DAT.A.StepsDiffAbsY;
                        CdiffZ = DAT.A.StepsDiffAbsZ;
                    }
                    else if ((DAT.A.StepsDiffAbsY >= DAT.A.StepsDiffAbsX) &&
                        (DAT.A.StepsDiffAbsY >= DAT.A.StepsDiffAbsZ))
                    {
                        ActAchs = 1;
                        MaxDiff = DAT.A.StepsDiffAbsY;
                        CalcDiffMax = DAT.A.StepsDiffAbsY / 2;
                        CdiffY = DAT.A.StepsDiffAbsX;
                        CdiffZ = DAT.A.StepsDiffAbsZ;
                    }
                    else
                    {
                        // Z leads only when it is strictly larger than both X and Y, because any
                        // tie was already taken by an earlier branch.
                        ActAchs = 2;
                        MaxDiff = DAT.A.StepsDiffAbsZ;
                        CalcDiffMax = DAT.A.StepsDiffAbsZ / 2;
                        CdiffY = DAT.A.StepsDiffAbsX;
                        CdiffZ = DAT.A.StepsDiffAbsY;
                    }
                    SaveOrien = ActAchs;
                    break;

                // With U moving, OldMoveFlag 1 to 4 marks the combination and later selects STT 65
                // and the extra CdiffU field. ActAchs gets 28 added to the leader index, so U
                // leading gives 3 + 28 = 31.
                case 8:			/*	U-Bewegung		*/
                case 9:			/*	xU-Bewegung		*/
                case 10:		/*	yU-Bewegung		*/
                case 11:		/*	xyU-Bewegung	*/

                    OldMoveFlag = 1;
                    // Z is not in these masks, so StepsDiffAbsZ is 0 here and CdiffU receives 0
                    // when U leads.
                    if ((DAT.A.StepsDiffAbsX >= DAT.A.StepsDiffAbsY) &&
                        (DAT.A.StepsDiffAbsX >= DAT.A.StepsDiffAbsU))
                    {
                        ActAchs = 0;
                        MaxDiff = DAT.A.StepsDiffAbsX;
                        CalcDiffMax = DAT.A.StepsDiffAbsX / 2;
                        CdiffY = DAT.A.StepsDiffAbsY;
                        CdiffZ = DAT.A.StepsDiffAbsZ;
                        CdiffU = DAT.A.StepsDiffAbsU;
                    }
                    else if ((DAT.A.StepsDiffAbsY >= DAT.A.StepsDiffAbsX) &&
                        (DAT.A.StepsDiffAbsY >= DAT.A.StepsDiffAbsU))
                    {
                        ActAchs = 1;
                        MaxDiff = DAT.A.StepsDiffAbsY;
                        CalcDiffMax = DAT.A.StepsDiffAbsY / 2;
                        CdiffY = DAT.A.StepsDiffAbsX;
                        CdiffZ = DAT.A.StepsDiffAbsZ;
                        CdiffU = DAT.A.StepsDiffAbsU;
                    }
                    else
                    {
                        ActAchs = 3;
                        MaxDiff = DAT.A.StepsDiffAbsU;
                        CalcDiffMax = DAT.A.StepsDiffAbsU / 2;
                        CdiffY = DAT.A.StepsDiffAbsX;
                        CdiffZ = DAT.A.StepsDiffAbsY;
                        CdiffU = DAT.A.StepsDiffAbsZ;
                    }
                    SaveOrien = ActAchs;
                    ActAchs += 28;
                    break;

                case 12:		/*	zU-Bewegung		*/
                case 13:		/*	xzU-Bewegung	*/

                    OldMoveFlag = 2;
                    // Only X, Z and U are compared, since Y is 0 in these masks.
                    if ((DAT.A.StepsDiffAbsX >= DAT.A.StepsDiffAbsZ) &&
                        (DAT.A.StepsDiffAbsX >= DAT.A.StepsDiffAbsU))
                    {
                        ActAchs = 0;
                        MaxDiff = DAT.A.StepsDiffAbsX;
                        CalcDiffMax = DAT.A.StepsDiffAbsX / 2;
                        CdiffY = DAT.A.StepsDiffAbsY;
                        CdiffZ = DAT.A.StepsDiffAbsZ;
                        CdiffU = DAT.A.StepsDiffAbsU;
                    }
                    else if ((DAT.A.StepsDiffAbsZ >= DAT.A.StepsDiffAbsX) &&
                        (DAT.A.StepsDiffAbsZ >= DAT.A.StepsDiffAbsU))
                    {
                        ActAchs = 2;
                        MaxDiff = DAT.A.StepsDiffAbsZ;
                        CalcDiffMax = DAT.A.StepsDiffAbsZ / 2;
                        CdiffY = DAT.A.StepsDiffAbsX;
                        CdiffZ = DAT.A.StepsDiffAbsY;
                        CdiffU = DAT.A.StepsDiffAbsU;
                    }
                    else
                    {
                        ActAchs = 3;
                        MaxDiff = DAT.A.StepsDiffAbsU;
                        CalcDiffMax = DAT.A.StepsDiffAbsU / 2;
                        CdiffY = DAT.A.StepsDiffAbsX;
                        CdiffZ = DAT.A.StepsDiffAbsY;
                        CdiffU = DAT.A.StepsDiffAbsZ;
                    }
                    SaveOrien = ActAchs;
                    ActAchs += 28;
                    break;

                case 14:		/*	yzU-Bewegung		*/

                    OldMoveFlag = 3;
                    // Y, Z and U are compared. X is 0 here, yet it still fills CdiffY whenever Y
                    // does not lead.
                    if ((DAT.A.StepsDiffAbsY >= DAT.A.StepsDiffAbsZ) &&
                        (DAT.A.StepsDiffAbsY >= DAT.A.StepsDiffAbsU))
                    {
                        ActAchs = 1;
                        MaxDiff = DAT.A.StepsDiffAbsY;
                        CalcDiffMax = DAT.A.StepsDiffAbsY / 2;
                        CdiffY = DAT.A.StepsDiffAbsX;
                        CdiffZ = DAT.A.StepsDiffAbsZ;
                        CdiffU = DAT.A.StepsDiffAbsU;
                    }
                    else if ((DAT.A.StepsDiffAbsZ >= DAT.A.StepsDiffAbsY) &&
                        (DAT.A.StepsDiffAbsZ >= DAT.A.StepsDiffAbsU))
                    {
                        ActAchs = 2;
                        MaxDiff = DAT.A.StepsDiffAbsZ;
                        CalcDiffMax = DAT.A.StepsDiffAbsZ / 2;
                        CdiffY = DAT.A.StepsDiffAbsX;
                        CdiffZ = DAT.A.StepsDiffAbsY;
                        CdiffU = DAT.A.StepsDiffAbsU;
                    }
                    else
                    {
                        ActAchs = 3;
                        MaxDiff = DAT.A.StepsDiffAbsU;
                        CalcDiffMax = DAT.A.StepsDiffAbsU / 2;
                        CdiffY = DAT.A.StepsDiffAbsX;
                        CdiffZ = DAT.A.StepsDiffAbsY;
                        CdiffU = DAT.A.StepsDiffAbsZ;
                    }
                    SaveOrien = ActAchs;
                    ActAchs += 28;
                    break;

                case 15:		/*	xyzU-Bewegung		*/
                    OldMoveFlag = 4;
                    // U leads only when it is strictly larger than X, Y and Z; otherwise the
                    // largest of those wins, with ties going to the earlier axis.
                    if ((DAT.A.StepsDiffAbsX >= DAT.A.StepsDiffAbsY) &&
                            (DAT.A.StepsDiffAbsX >= DAT.A.StepsDiffAbsZ) &&
                            (DAT.A.StepsDiffAbsX >= DAT.A.StepsDiffAbsU))
                    {

                        ActAchs = 0;
                        MaxDiff = DAT.A.StepsDiffAbsX;
                        CalcDiffMax = DAT.A.StepsDiffAbsX / 2;
                        CdiffY = DAT.A.StepsDiffAbsY;
                        CdiffZ = DAT.A.StepsDiffAbsZ;
                        CdiffU = DAT.A.StepsDiffAbsU;

                    }
                    else if ((DAT.A.StepsDiffAbsY >= DAT.A.StepsDiffAbsX) &&
                            (DAT.A.StepsDiffAbsY >= DAT.A.StepsDiffAbsZ) &&
                            (DAT.A.StepsDiffAbsY >= DAT.A.StepsDiffAbsU))
                    {
                        ActAchs = 1;
                        MaxDiff = DAT.A.StepsDiffAbsY;
                        CalcDiffMax = DAT.A.StepsDiffAbsY / 2;
                        CdiffY = DAT.A.StepsDiffAbsX;
                        CdiffZ = DAT.A.StepsDiffAbsZ;
                        CdiffU = DAT.A.StepsDiffAbsU;
                    }
                    else if ((DAT.A.StepsDiffAbsZ >= DAT.A.StepsDiffAbsX) &&
                        (DAT.A.StepsDiffAbsZ >= DAT.A.StepsDiffAbsY) &&
                        (DAT.A.StepsDiffAbsZ >= DAT.A.StepsDiffAbsU))
                    {
                        ActAchs = 2;
                        MaxDiff = DAT.A.StepsDiffAbsZ;
                        CalcDiffMax = DAT.A.StepsDiffAbsZ / 2;
                        CdiffY = DAT.A.StepsDiffAbsX;
                        CdiffZ = DAT.A.StepsDiffAbsY;
                        CdiffU = DAT.A.StepsDiffAbsU;
                    }
                    else
                    {
                        ActAchs = 3;
                        MaxDiff = DAT.A.StepsDiffAbsU;
                        CalcDiffMax = DAT.A.StepsDiffAbsU / 2;
                        CdiffY = DAT.A.StepsDiffAbsX;
                        CdiffZ = DAT.A.StepsDiffAbsY;
                        CdiffU = DAT.A.StepsDiffAbsZ;
                    }
                    SaveOrien = ActAchs;
                    ActAchs += 28;
                    break;

            }
            // DirMask sets 1, 2, 4 or 8 for each axis moving downward, so X and U down give 9.
            // Axes that do not move keep direction 0.
            DirMask = 0;
            if (DirX != 0)
            {
                DirMask++;
            }
            if (DirY != 0)
            {
                DirMask += 2;
            }
            if (DirZ != 0)
            {
                DirMask += 4;
            }
            if (DirU != 0)
            {
                DirMask += 8;
            }
            // CalcDiffAbsMax is the leader's step count from before the backlash call and serves
            // as the reference for the shares below.
            switch (SaveOrien)
            {
                case 0:
                    CalcDiffAbsMax = CdiffAbsX;
                    break;
                case 1:
                    CalcDiffAbsMax = CdiffAbsY;
                    break;
                case 2:
                    CalcDiffAbsMax = CdiffAbsZ;
                    break;
                case 3:
                    CalcDiffAbsMax = CdiffAbsU;
                    break;
            }
            WinkelY = DrehWinkGrad(MaxDiff, CdiffY);
            WinkelZ = DrehWinkGrad(MaxDiff, CdiffZ);
            WinkelU = DrehWinkGrad(MaxDiff, CdiffU);
            // Weg is the straight path in steps, so X 300 and Y 400 give 500. U enters only when
            // it leads, so it does not lengthen the path in a move where another axis leads.
            Weg = CdiffAbsX * CdiffAbsX +
                    CdiffAbsY * CdiffAbsY +
                    CdiffAbsZ * CdiffAbsZ;
            if (SaveOrien == 3)
            {
                Weg += CdiffAbsU * CdiffAbsU;
            }
            Weg = Math.Sqrt(Weg);
            // An integer speed SumInter5 (floor 1) and a real one RealLowSpeedHelp (floor 0.01)
            // pass through the same limits. The real one feeds RealLowSpeed and the 0x0040 timer
            // helper.
            if (SpeedFlag != 0)
            {	//	Vmax
                SumInter5 = (Int32)(Math.Max(1, DAT.A.LowSpeed));
                RealLowSpeedHelp = (Single)(Math.Max(0.01, DAT.A.LowSpeed));
                // The cap depends on how many axes move: for an xy move, LowSpeed 300 and
                // VG01Max2Achs 200 give 200.
                switch (SumInter2 & 15)
                {
                    case 1:
                    case 2:
                    case 4:
                    case 8:
                        SumInter5 = Math.Min(SumInter5, DAT.A.VG01Max1Achs);
                        RealLowSpeedHelp = Math.Min(RealLowSpeedHelp,
                                DAT.A.VG01Max1Achs);
                        break;
                    case 3:     /*		xy-Bewegung	*/
                    case 5:     /*		xz-Bewegung	*/
                    case 6:     /*		yz-Bewegung		*/
                    case 9:     /*		xU-Bewegung		*/
                    case 10:    /*		yU-Bewegung		*/
                    case 12:    /*		zU-Bewegung		*/
                        SumInter5 = Math.Min(SumInter5, DAT.A.VG01Max2Achs);
                        RealLowSpeedHelp = Math.Min(RealLowSpeedHelp,
                                DAT.A.VG01Max2Achs);
                        break;
                    case 7:     /*		xyz-Bewegung	*/
                    case 11:    /*		xyU-Bewegung	*/
                    case 13:    /*		xzU-Bewegung	*/
                    case 14:    /*		yzU-Bewegung */
                        SumInter5 = Math.Min(SumInter5, DAT.A.VG01Max3Achs);
                        RealLowSpeedHelp = Math.Min(RealLowSpeedHelp,
                                DAT.A.VG01Max3Achs);
                        break;
                    default:    /*		xyzU-Bewegung	*/
                        SumInter5 = Math.Min(SumInter5, DAT.A.VG01Max4Achs);
                        RealLowSpeedHelp = Math.Min(RealLowSpeedHelp,
                                DAT.A.VG01Max4Achs);
                        break;
                }
                // BremsFaktor is a percentage applied in integer arithmetic: 200 * 80 / 100 = 160,
                // never below 1.
                SumInter5 = Math.Max(1, (SumInter5 * DAT.A.BremsFaktor)/100);
                RealLowSpeedHelp = (Single)Math.Max(0.01, (RealLowSpeedHelp * DAT.A.BremsFaktor/100.0));
                // Scaling by CalcDiffAbsMax / Weg turns the path speed into the leader's share:
                // 160 * 400 / 500 = 128.
                SumInter5 = (Int32)Math.Max(1, (SumInter5 * CalcDiffAbsMax) / Weg);
                RealLowSpeedHelp =(Single)(Math.Max (0.01,
                                (RealLowSpeedHelp * CalcDiffAbsMax) / Weg));
                //	Achsenkombination pr?fen
                SumInterD = SumInter5;
                SinterF = RealLowSpeedHelp;
                // Each moving axis gets its share of the leader's steps as a percent. Above its
                // Brems factor, the speed is cut to SumInter5 * factor / share: Z at 200 of 400 is
                // 50 percent, and factor 25 gives 128 * 25 / 50 = 64. SumInterD keeps the lowest
                // result, and each cut starts from the uncut SumInter5.
                if ((SumInter2 & 4) != 0)
                {	//	z-Bewegung beteiligt ?
                    SumInter6 = (Int32)Math.Max(1, CdiffAbsZ * 100 / CalcDiffAbsMax);
                    if (SumInter6 > DAT.A.BremsZFaktor)
                    {
                        SumInterD = Math.Min(SumInterD,
                            Math.Max(1, SumInter5*DAT.A.BremsZFaktor / SumInter6));
                        SinterF = (Single)Math.Min(SinterF,
                            Math.Max(0.01, RealLowSpeedHelp * DAT.A.BremsZFaktor / SumInter6));
                    }
                }
                if ((SumInter2 & 8) != 0)
                {	//	U-Bewegung beteiligt
                    SumInter7 = (Int32)Math.Max(1, CdiffAbsU * 100 / CalcDiffAbsMax);
                    if (SumInter7 > DAT.A.BremsUFaktor)
                    {
                        SumInterD = Math.Min(SumInterD,
                            Math.Max(1, SumInter5 * DAT.A.BremsUFaktor / SumInter7));
                        SinterF = (Single)Math.Min (SinterF,
                            Math.Max(0.01, RealLowSpeedHelp * DAT.A.BremsUFaktor / SumInter7));
                    }
                }
                // The leader itself always has share 100, so its own brake percent limits the
                // speed whenever that percent is below 100.
                if ((SumInter2 & 1) != 0)
                {	//	X-Bewegung beteiligt
                    SumInter8 = (Int32)Math.Max(1, CdiffAbsX * 100 / CalcDiffAbsMax);
                    if (SumInter8 > DAT.A.BremsXFaktor)
                    {
                        SumInterD = Math.Min(SumInterD,
                            Math.Max(1, SumInter5 * DAT.A.BremsXFaktor / SumInter8));
                        SinterF = (Single)Math.Min(SinterF,
                            Math.Max(0.01, RealLowSpeedHelp * DAT.A.BremsXFaktor / SumInter8));
                    }
                }
                if ((SumInter2 & 2) != 0)
                {	//	Y-Bewegung beteiligt
                    SumInter9 = (Int32)Math.Max(1, CdiffAbsY * 100 / CalcDiffAbsMax);
                    if (SumInter9 > DAT.A.BremsYFaktor)
                    {
                        SumInterD = Math.Min(SumInterD,
                            Math.Max(1, SumInter5 * DAT.A.BremsYFaktor / SumInter9));
                        SinterF = (Single)Math.Min(SinterF,
                            Math.Max(0.01, RealLowSpeedHelp * DAT.A.BremsYFaktor / SumInter9));
                    }
                }
                SumInter5 = SumInterD;
                RealLowSpeedHelp = SinterF;
                // The leader's speed is converted with its AchsFaktor*_100 for X, Y and Z, and
                // multiplied by StepFaktor for U. Each result keeps the same floors.
                switch (SaveOrien)
                {
                    //	korrigiere Vmax wegen lange Einzelstrecke
                    case 0:
                        SumInter5 = (Int32)Math.Max(1, SumInter5 / DAT.A.AchsFaktorX_100);
                        RealLowSpeedHelp = (Single)Math.Max(0.01, RealLowSpeedHelp / DAT.A.AchsFaktorX_100);
                        break;
                    case 1:
                        SumInter5 = (Int32)Math.Max(1, SumInter5 / DAT.A.AchsFaktorY_100);
                        RealLowSpeedHelp = (Single)Math.Max(0.01, RealLowSpeedHelp / DAT.A.AchsFaktorY_100);
                        break;
                    case 2:
                        SumInter5 = (Int32)Math.Max(1, SumInter5 / DAT.A.AchsFaktorZ_100);
                        RealLowSpeedHelp = (Single)Math.Max(0.01, RealLowSpeedHelp / DAT.A.AchsFaktorZ_100);
                        break;
                    case 3:
                        SumInter5 = Math.Max(1, SumInter5 * DAT.A.StepFaktor);
                        RealLowSpeedHelp = (Single)Math.Max(0.01, RealLowSpeedHelp * DAT.A.StepFaktor);
                        break;
                }
                // The cap is MaxFreq / 10. The RealLowSpeed set here is replaced at the end by the
                // path speed computed from Weg.
                SumInter5 = (Int32)(Math.Min(SumInter5, DAT.A.MaxFreq / 10));
                RealLowSpeedHelp = Math.Min(RealLowSpeedHelp, DAT.A.MaxFreq / 10);
                DAT.A.RealLowSpeed = (Double)RealLowSpeedHelp;
                // At or below KosyRampeStart * StepFaktor the move runs without a ramp. With
                // ControlProps bit 0x0040, the real speed goes to
                // CalcStartStopMasterTimerwertCursorSng and SlowOffset 128 is set, leaving STimer,
                // Vstart and Vcruise at 0. Otherwise start and target values are equal, and
                // CalcTimerwert recomputes Millitimer for SumInter5.
                if (SumInter5 <= DAT.A.KosyRampeStart * DAT.A.StepFaktor)
                {
                    if ((DAT.COMD.ControlProps & 0x0040) == 0x0040)
                    {
                        CalcStartStopMasterTimerwertCursorSng((Single)RealLowSpeedHelp, out Millitimer);
                        DAT.A.SlowOffset = 128;
                    }
                    else
                    {
                        SAcceltimer = SumInter5 * 10;
                        SVacceltimer = SumInter5 * 10;
                        //	CalcSpeedWerte
                        CalcSpeedWerte(ref SVacceltimer, ref SAcceltimer, MaxDiff, out STimer,
                                out Vstart, out Vcruise, out Millitimer);
                        myOutCOM.CalcTimerwert(SumInter5, ref Millitimer);
                    }
                }
                else
                {
                    // Above the threshold, the ramp starts at the threshold and heads for
                    // SumInter5, both times 10. CalcSpeedWerte may change SAcceltimer through ref,
                    // so SumInter5 is read back. If it now is at or below the threshold, as 150 /
                    // 10 = 15 against 20, Millitimer is recomputed for it.
                    SVacceltimer = DAT.A.KosyRampeStart * DAT.A.StepFaktor * 10;
                    SAcceltimer = SumInter5 * 10;
                    CalcSpeedWerte(ref SVacceltimer, ref SAcceltimer, MaxDiff, out STimer,
                            out Vstart, out Vcruise, out Millitimer);
                    SumInter5 = SAcceltimer / 10;
                    if (SumInter5 <= (DAT.A.KosyRampeStart*DAT.A.StepFaktor))
                    {
                        myOutCOM.CalcTimerwert (SumInter5, ref Millitimer); 
                    }
                }
                // Without U, depth correction can change the record. With DepthCorrOk and
                // MitZAchse, a request without a Z bit gets 42 and the Z bit set in the mask. A
                // pure Z request with DirZ 0, while above the Z reference sum, spools a short
                // five-byte record and returns. All other cases add 3.
                if (OldMoveFlag == 0)
                {
                    if (DAT.A.DepthCorrOk)
                    {
                        if (DAT.A.MitZAchse)
                        {	//	Step beteiligt
                            if ((Dir & 7) < 4)
                            {
                                ActAchs += 42;
                                SumInter2 += 4;
                            }
                            else if ((Dir & 7) == 4)
                            {
                                if (DirZ == 0)
                                {
                                    // LastPosZ is 0 here, so the test compares the spooled Z
                                    // position with TempPosRefZ + PosRefZ alone.
                                    if ((DAT.A.SpoolPosIstZ + LastPosZ) > (DAT.A.TempPosRefZ + DAT.A.PosRefZ))
                                    {
                                        // The short record carries the speed capped to the ramp
                                        // threshold. Each byte is sent only if the previous one
                                        // succeeded, and the method then returns without
                                        // EmulReceiveKoordinaten whatever the outcome.
                                        SumInter5 = Math.Min(SumInter5,
                                                    (DAT.A.KosyRampeStart * DAT.A.StepFaktor));
                                        myOutCOM.SpoolByte(0x44, ref ErrorCode);
                                        if (ErrorCode == 0)
                                        {
                                            myOutCOM.SpoolByte(SumInter5, ref ErrorCode);
                                            if (ErrorCode == 0)
                                            {
                                                myOutCOM.SpoolByte(0x00, ref ErrorCode);
                                                if (ErrorCode == 0)
                                                {
                                                    myOutCOM.SpoolByte(0x03, ref ErrorCode);
                                                    if (ErrorCode == 0)
                                                    {
                                                        myOutCOM.SpoolByte(0x03, ref ErrorCode);
                                                    }
                                                }
                                            }
                                        }
                                        return;
                                    }
                                    ActAchs += 3;
                                }
                                else
                                {
                                    ActAchs += 3;
                                }
                            }
                            else
                            {
                                ActAchs += 3;
                            }
                        }
                        else
                        {
                            ActAchs += 3;
                        }
                    }
                    else
                    {
                        ActAchs += 3;
                    }
                    STT = 33;
                }
                else
                {
                    // U moves add 4 and use STT 65 in both speed paths.
                    ActAchs += 4;
                    STT = 65;
                }
            }
            else
            {
                // Without SpeedFlag, the starting value is the VG00 limit for the axis count
                // alone. LowSpeed is not read, and RealLowSpeed is set only at the end.
                switch (SumInter2 & 15)
                {
                    case 1:
                    case 2:
                    case 4:
                    case 8:
                        SumInter5 = Math.Max(1, DAT.A.VG00Max1Achs);
                        break;
                    case 3:     /*			xy-Bewegung		*/
                    case 5:     /*			xz-Bewegung		*/
                    case 6:     /*			yz-Bewegung		*/
                    case 9:     /*			xU-Bewegung		*/
                    case 10:    /*			yU-Bewegung		*/
                    case 12:    /*			zU-Bewegung		*/
                        SumInter5 = Math.Max(1, DAT.A.VG00Max2Achs);
                        break;
                    case 7:     /*			xyz-Bewegung	*/
                    case 11:    /*			xyU-Bewegung	*/
                    case 13:    /*			xzU-Bewegung	*/
                    case 14:    /*			yzU-Bewegung */
                        SumInter5 = Math.Max(1, DAT.A.VG00Max3Achs);
                        break;
                    default:    /*			xyzU-Bewegung	*/
                        SumInter5 = Math.Max(1, DAT.A.VG00Max4Achs);
                        break;
                }
                // There is no floor of 1 here: 1 * 50 / 100 gives 0, the axis cuts below keep 0 as
                // the minimum, and only the leader conversion lifts it back to 1.
                SumInter5 = (SumInter5 * DAT.A.BremsFaktor)/100;
                //	Achsenkombination pr?fen
                SumInterD = SumInter5;
                if ((SumInter2 & 4) != 0)
                {	//	z-Bewegung beteiligt
                    SumInter6 = (Int32)Math.Max(1, CdiffAbsZ * 100 / CalcDiffAbsMax);
                    if (SumInter6 > DAT.A.BremsZFaktor)
                    {
                        SumInterD = Math.Min(SumInterD,
                            Math.Max(1, SumInter5 * DAT.A.BremsZFaktor / SumInter6));
                    }
                }
                if ((SumInter2 & 8) != 0)
                {	//	U-Bewegung beteiligt
                    SumInter7 = (Int32)Math.Max(1, CdiffAbsU * 100 / CalcDiffAbsMax);
                    if (SumInter7 > DAT.A.BremsUFaktor)
                    {
                        SumInterD = Math.Min(SumInterD,
                            Math.Max(1, SumInter5 * DAT.A.BremsUFaktor / SumInter7));
                    }
                }
                if ((SumInter2 & 1) != 0)
                {	//	X-Bewegung beteiligt
                    SumInter8 = (Int32)Math.Max(1, CdiffAbsX * 100 / CalcDiffAbsMax);
                    if (SumInter8 > DAT.A.BremsXFaktor)
                    {
                        SumInterD = Math.Min(SumInterD,
                            Math.Max(1, SumInter5 * DAT.A.BremsXFaktor / SumInter8));
                    }
                }
                if ((SumInter2 & 2) != 0)
                {	//	Y-Bewegung beteiligt
                    SumInter9 = (Int32)Math.Max(1, CdiffAbsY * 100 / CalcDiffAbsMax);
                    if (SumInter9 > DAT.A.BremsYFaktor)
                    {
                        SumInterD = Math.Min(SumInterD,
                            Math.Max(1, SumInter5 * DAT.A.BremsYFaktor / SumInter9));
                    }
                }
                SumInter5 = SumInterD;
                switch (SaveOrien)
                {
                    //	korrigiere Vmax wegen lange Einzelstrecke
                    case 0:
                            SumInter5 = (Int32)Math.Max(1, SumInter5 / DAT.A.AchsFaktorX_100);
                            break;
                    case 1:
                            SumInter5 = (Int32)Math.Max(1, SumInter5 / DAT.A.AchsFaktorY_100);
                            break;
                    case 2:
                            SumInter5 = (Int32)Math.Max(1, SumInter5 / DAT.A.AchsFaktorZ_100);
                            break;
                    case 3:
                            SumInter5 = Math.Max(1, SumInter5 * DAT.A.StepFaktor);
                            break;
                }

                SumInter5 = (Int32)(Math.Min((Int64)SumInter5, (Int64)(DAT.A.MaxFreq / 10)));
                // The ramp logic mirrors the SpeedFlag path, without the 0x0040 slow branch.
                if (SumInter5 <= DAT.A.KosyRampeStart * DAT.A.StepFaktor)
                {
                    SAcceltimer = SumInter5 * 10;
                    SVacceltimer = SumInter5 * 10;
                    CalcSpeedWerte(ref SVacceltimer, ref SAcceltimer, MaxDiff, out STimer,
                            out Vstart, out Vcruise, out Millitimer);
                    myOutCOM.CalcTimerwert(SumInter5, ref Millitimer);
                }
                else
                {
                    SVacceltimer = DAT.A.KosyRampeStart * DAT.A.StepFaktor * 10;
                    SAcceltimer = SumInter5 * 10;
                    CalcSpeedWerte(ref SVacceltimer, ref SAcceltimer, MaxDiff, out STimer,
                            out Vstart, out Vcruise, out Millitimer);
                    SumInter5 = SAcceltimer / 10;
                    if (SumInter5 <= (DAT.A.KosyRampeStart*DAT.A.StepFaktor))
                    {
                        myOutCOM.CalcTimerwert (SumInter5, ref Millitimer); 
                    }
                }
                // No depth correction on this path: only the presence of U decides between 3 with
                // STT 33 and 4 with STT 65.
                if (OldMoveFlag == 0)
                {
                    ActAchs += 3;
                    STT = 33;
                }
                else
                {
                    ActAchs += 4;
                    STT = 65;
                }
            }
            // MitZAchse adds 16 to the spooled mask byte on both speed paths.
            if (DAT.A.MitZAchse)
            {
                SumInter2 += 16;
            }
            //	Dreifache Timerweite wegpowern
            ActAchs = 3 * ActAchs;
            // LowSpeedHelp is the leader's speed times its AchsFaktor. Dividing Weg by
            // CalcDiffAbsMax / LowSpeedHelp gives Weg * LowSpeedHelp / CalcDiffAbsMax, the speed
            // along the whole path. Example: Weg 500, CalcDiffAbsMax 400, SumInter5 10 and
            // AchsFaktorX 0.01 give 0.1, then 4000, then 0.125.
            switch (SaveOrien)
            {
                case 0:
                    LowSpeedHelp = SumInter5 * DAT.A.AchsFaktorX;
                    break;
                case 1:
                    LowSpeedHelp = SumInter5 * DAT.A.AchsFaktorY;
                    break;
                case 2:
                    LowSpeedHelp = SumInter5 * DAT.A.AchsFaktorZ;
                    break;
                case 3:
                    LowSpeedHelp = SumInter5 * DAT.A.AchsFaktorU;
                    break;
            }
            ConstHelp = CalcDiffAbsMax / LowSpeedHelp;
            Weg = Weg / ConstHelp;
            DAT.A.RealLowSpeed = (Double)Weg;
            OnMoveKosy_ValueChanged(DAT.Constants.LowSpeedChange);
            ActAchs += DAT.A.SlowOffset;
            // Record layout: STT, ActAchs and the mask as bytes; STimer as long; Vstart and
            // Vcruise as int; Millitimer as long-int; DirMask as byte; then MaxDiff, CdiffY and
            // CdiffZ as longs. Each field is sent only after the previous one succeeded, so the
            // first failure stops the record and stays in ErrorCode.
            if (ErrorCode == 0)
            {
                myOutCOM.SpoolByte(STT, ref ErrorCode);
                if (ErrorCode == 0)
                {
                    myOutCOM.SpoolByte(ActAchs, ref ErrorCode);
                    if (ErrorCode == 0)
                    {
                        myOutCOM.SpoolByte(SumInter2, ref ErrorCode);
                        if (ErrorCode == 0)
                        {
                            myOutCOM.SpoolLong(STimer, ref ErrorCode);
                            if (ErrorCode == 0)
                            {
                                myOutCOM.SpoolInt (Vstart, ref ErrorCode);
                                if (ErrorCode == 0)
                                {
                                    myOutCOM.SpoolInt (Vcruise, ref ErrorCode);
                                    if (ErrorCode == 0)
                                    {
                                        myOutCOM.SpoolLongInt(Millitimer, ref ErrorCode);
                                        if (ErrorCode == 0)
                                        {
                                            myOutCOM.SpoolByte(DirMask, ref ErrorCode);
                                            if (ErrorCode == 0)
                                            {
                                                myOutCOM.SpoolLong(MaxDiff, ref ErrorCode);
                                                if (ErrorCode == 0)
                                                {
                                                    myOutCOM.SpoolLong(CdiffY, ref ErrorCode);
                                                    if (ErrorCode == 0)
                                                    {
                                                        myOutCOM.SpoolLong(CdiffZ, ref ErrorCode);
                                                        // CdiffU is written only when OldMoveFlag marks a U
                                                        // move, so records without U are one long shorter.
                                                        if (OldMoveFlag > 0)
                                                        {
                                                            if (ErrorCode == 0)
                                                            {
                                                                myOutCOM.SpoolLong(CdiffU, ref ErrorCode);
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            // Runs after the spool sequence whether or not a spool call failed; only the early
            // returns above skip it.
            EmulReceiveKoordinaten();
        }

    }

}
