/*
 * Drives one coordinated straight-line move over any mix of the axes X, Y, Z, U, C, B and A.
 * Targets from the caller become step targets in the shared A object, are range-checked, and are
 * compared with the current step counts. The axis with the most steps becomes the major axis, and
 * a start speed is derived and limited by braking factors and per-axis travel ratios. A command
 * block goes out through myOutCOM and the method waits for completion. SetzeBremsen is called with
 * true before the move and with false after every attempt that reached the controller.
 */
using System;
using DEV_UTILS;
using STRUDAT;
using DAT;
using OUTM;

namespace KOSY_MOVE
{
	public partial class Move_Kosy
	{
        /// <summary>
        /// Linearbewegung der ausgewählten Achsen über die UCBA
        /// </summary>
        public void UCBAGerade_IF5_mitSpielAusgleich(int MotorSave, int MassArt, int SpeedFlag,
            double XSave, double YSave, double ZSave, double USave, double CSave, double BSave, double ASave,
            bool mitSpielAusgleich, bool alsSpielAusgleich, out int ErrorCode)
        {
            // dSave receives the speed actually used, turned back from steps into position units
            // of the major axis; it feeds the RealLowSpeed value stored in A near the end.
            double dSave = 0;
            // The seven lStepDiffAbs*Save locals hold each axis's absolute step count from before
            // the SetzeBremsen call. They are filled only when alsSpielAusgleich is false and
            // otherwise keep 0. Later they supply dTime, the path length and the per-axis ratios.
            long lStepDiffAbsXSave = 0;
            long lStepDiffAbsYSave = 0;
            long lStepDiffAbsZSave = 0;
            long lStepDiffAbsUSave = 0;
            long lStepDiffAbsCSave = 0;
            long lStepDiffAbsBSave = 0;
            long lStepDiffAbsASave = 0;
            // The dPosSoll*Save locals carry the A.PosSoll targets across the SetzeBremsen call,
            // so the targets computed in this method are written back afterwards.
            double dPosSollXSave = 0;
            double dPosSollYSave = 0;
            double dPosSollZSave = 0;
            double dPosSollUSave = 0;
            double dPosSollCSave = 0;
            double dPosSollBSave = 0;
            double dPosSollASave = 0;
            // Only whether SpeedFlag is zero matters. Non-zero selects the LowSpeed/VG01 branch,
            // which also derives stop values; zero selects the VG00 branch.
            long lSpeed;
            double dTime = 0;
            double dFreqInStepsProSec;
            // nMotor2 is the working axis mask with bits 1 X, 2 Y, 4 Z, 8 U, 32 C, 64 B and 128 A.
            // Axes that need no steps are cleared from it, and it is sent as the second byte of
            // the command block.
            int nMotor2 = 0;
            // nMotorNum names the major axis: 0 X, 1 Y, 2 Z, 3 U, 4 C, 5 A, 6 B. A and B here are
            // in reverse of their mask order.
            int nMotorNum = 0;
            int nMotorRequest = 0;
            int nMotorCmd = 0;
            // nBremsAchsen collects the axes that really move in a packed layout (1 X, 2 Y, 4 Z, 8
            // U, 16 C, 32 B, 64 A). The same value goes to both SetzeBremsen calls.
            int nBremsAchsen = 0;
            int nMotorNoZNum = 0;
            int nMotorNoUNum = 0;
            int nMotorNoCNum = 0;
            int nMotorNoBNum = 0;
            int nMotorNoANum = 0;
            // nMotorActive records the axis group chosen by the switch below. It is 0 for X/Y/Z
            // only, 1 to 4 when U joins, 5 to 9 when C joins, and 10 for everything else. It
            // decides the command offset, the first byte and how many minor counts are sent.
            int nMotorActive = 0;
            // Each nBit flag is 1 when its axis moves in the negative direction. They are packed
            // into the direction byte with the nBremsAchsen layout, so nBit0 (the A axis) becomes
            // 64.
            int nBit0 = 0, nBit1 = 0, nBit2 = 0, nBit3 = 0, nBit4 = 0, nBit5 = 0, nBit6 = 0;
            // nMajorAxis receives the largest absolute step count among the compared axes.
            // nMinorAxis2 to nMinorAxis7 take the other axes in a fixed order, and any slot not
            // assigned keeps 0.
            int nMajorAxis = 0;
            int nMajorAxisAbsSteps = 0;
            int nMinorAxis1 = 0;
            int nMinorAxis2 = 0;
            int nMinorAxis3 = 0;
            int nMinorAxis4 = 0;
            int nMinorAxis5 = 0;
            int nMinorAxis6 = 0;
            int nMinorAxis7 = 0;
            float fRealLowSpeed = 0;
            int nStepsDiffAbsX = 0;
            int nStepsDiffAbsY = 0;
            int nStepsDiffAbsZ = 0;
            int nStepsDiffAbsU = 0;
            int nStepsDiffAbsC = 0;
            int nStepsDiffAbsB = 0;
            int nStepsDiffAbsA = 0;
            int nRatioX = 0;
            int nRatioY = 0;
            int nRatioZ = 0;
            int nRatioU = 0;
            int nRatioC = 0;
            int nRatioB = 0;
            int nRatioA = 0;
            // neu1 is the first byte sent to the controller, ahead of the wait for ucStartOK. Its
            // value depends on the axis group and, in the zero-speed branch, on alsSpielAusgleich.
            int neu1 = 0;
            // These two are handed by ref to CalcSpeedWerte as start and end speed values
            // multiplied by 10. The second one is read back afterwards to get the speed actually
            // used.
            int nStepsDiffAbsZAchseZeigerPosRef = 0;
            int nStepsDiffAbsUAchseZeigerPosRef = 0;
            int nSlowStart = 0;
            int nReached = 0;
            int lAchsId1 = 0;
            double lAchsIdOut1 = 0;
            double dSlowStop = 0;
            int nReached0 = 0;
            int nErrorCode2 = 0;
            int nSlowOffset = 0;
            int nControlProps = 0;
            int nSlowStop = 0;
            int nSpeedWert1 = 0;
            int nSpeedWert2 = 0;
            int lTimerMaster = 0;

            // SlowOffset is reset on every call, so an offset of 128 left by an earlier
            // slow-motion move cannot leak into this move's command byte.
            ErrorCode = 0;
            nSlowStop = 0;
            A.SlowOffset = 0;
            nControlProps = 0;

            // The value-changed notification with code 8 is raised before any target in A changes.
            // It is raised again once RealLowSpeed has been updated.
            OnMoveKosy_ValueChanged(8);
            //KreuzTisch bewegen
            nMotorRequest = MotorSave;
            // nMotorRequest keeps the caller's mask unchanged while nMotor2 is narrowed below. The
            // Z depth-correction test further down reads the original request.
            nMotor2 = nMotorRequest;
            nMotorActive = 0;

            // A move that includes U is refused with error 18 when bit 1 of COMD.ControlProps is
            // clear. This return comes before any target in A is changed and before the error
            // remapping further down.
            if ((nMotor2 & 8) != 0)
            {
                if ((COMD.ControlProps & 1) == 0)
                {
                    ErrorCode = 18;
                    return;
                }
            }

            nStepsDiffAbsX = 0;
            nStepsDiffAbsY = 0;
            nStepsDiffAbsZ = 0;
            nStepsDiffAbsU = 0;
            nStepsDiffAbsC = 0;
            nStepsDiffAbsB = 0;
            nStepsDiffAbsA = 0;

            lSpeed = SpeedFlag;

            // Without a Z axis the Z bit is dropped from the working mask. No Z target is
            // computed, and the else branch below zeroes StepsDiffAbsZ.
            if (!A.MitZAchse)
            {
                nMotor2 = (nMotor2 & 251);
            }
            // A non-zero MassArt makes the inputs increments on the current position PosIst. Zero
            // makes them absolute, measured from TempPosRef plus PosRef. Example: PosRefX 5,
            // TempPosRefX 2 and XSave 10 give PosSollX 17.
            if (MassArt != 0)
            {
                if ((nMotor2 & 1) == 1) A.PosSollX = A.PosIstX + XSave;
                if ((nMotor2 & 2) == 2) A.PosSollY = A.PosIstY + YSave;
                if ((nMotor2 & 4) == 4) A.PosSollZ = A.PosIstZ + ZSave;
                if ((nMotor2 & 8) == 8) A.PosSollU = A.PosIstU + USave;
                if ((nMotor2 & 32) == 32) A.PosSollC = A.PosIstC + CSave;
                if ((nMotor2 & 64) == 64) A.PosSollB = A.PosIstB + BSave;
                if ((nMotor2 & 128) == 128) A.PosSollA = A.PosIstA + ASave;
            }
            else
            {
                if ((nMotor2 & 1) == 1) A.PosSollX = A.TempPosRefX + A.PosRefX + XSave;
                if ((nMotor2 & 2) == 2) A.PosSollY = A.TempPosRefY + A.PosRefY + YSave;
                if ((nMotor2 & 4) == 4) A.PosSollZ = A.TempPosRefZ + A.PosRefZ + ZSave;
                if ((nMotor2 & 8) == 8) A.PosSollU = A.TempPosRefU + A.PosRefU + USave;
                if ((nMotor2 & 32) == 32) A.PosSollC = A.TempPosRefC + A.PosRefC + CSave;
                if ((nMotor2 & 64) == 64) A.PosSollB = A.TempPosRefB + A.PosRefB + BSave;
                if ((nMotor2 & 128) == 128) A.PosSollA = A.TempPosRefA + A.PosRefA + ASave;
            }

            // Each selected axis gets a rounded step target, a range check and a difference from
            // its current step count. Example: PosSollX 12.34 with AchsFaktorX 0.01 gives 1234.5,
            // and the cast makes 1234. A target below 0 or above StepsMaxX + 2 sets error bit 1
            // instead.
            if ((nMotor2 & 1) == 1)
            {
                A.StepsSollX = (int)(A.PosSollX / A.AchsFaktorX + 0.5);
                if ((A.StepsSollX >= 0) && (A.StepsSollX <= (A.StepsMaxX + 2)))
                {
                    A.StepsDiffX = A.StepsSollX - A.StepsIstX;
                    // The sign of the difference is kept only as the direction flag. The stored
                    // step count is the absolute value.
                    if (A.StepsDiffX < 0) nBit1 = 1;
                    else nBit1 = 0;
                    A.StepsDiffAbsX = Math.Abs(A.StepsDiffX);
                    // An axis already on its target is cleared from the working mask, so it is
                    // neither commanded nor added to the brake mask.
                    if (A.StepsDiffAbsX == 0)
                    {
                        nMotor2 = nMotor2 & 254;
                    }
                    else
                    {
                        nBremsAchsen = (nBremsAchsen | 1);
                    }
                }
                else
                {
                    ErrorCode = ErrorCode | 1;
                }
            }
            else
            {
                // Unselected axes get a zero step count. They then add nothing when they fill a
                // minor slot or enter the path length.
                A.StepsDiffAbsX = 0;
            }
            if ((nMotor2 & 2) == 2)
            {
                // Y uses the same conversion and range test as X; an out-of-range Y target sets
                // error bit 2.
                A.StepsSollY = (int)(A.PosSollY / A.AchsFaktorY + 0.5);
                if ((A.StepsSollY >= 0) && (A.StepsSollY <= (long)(A.StepsMaxY + 2)))
                {
                    A.StepsDiffY = A.StepsSollY - A.StepsIstY;
                    if (A.StepsDiffY < 0) nBit2 = 1;
                    else nBit2 = 0;
                    A.StepsDiffAbsY = Math.Abs(A.StepsDiffY);
                    if (A.StepsDiffAbsY == 0)
                    {
                        nMotor2 = nMotor2 & 253;
                    }
                    else
                    {
                        nBremsAchsen = (nBremsAchsen | 2);
                    }
                }
                else
                {
                    ErrorCode = ErrorCode | 2;

                }
            }
            else
            {
                A.StepsDiffAbsY = 0;
            }
            if ((nMotor2 & 4) == 4)
            {
                // Z uses the same pattern as X; an out-of-range Z target sets error bit 4.
                A.StepsSollZ = (int)(A.PosSollZ / A.AchsFaktorZ + 0.5);
                if ((A.StepsSollZ >= 0) && (A.StepsSollZ <= (A.StepsMaxZ + 2)))
                {
                    A.StepsDiffZ = A.StepsSollZ - A.StepsIstZ;

                    if (A.StepsDiffZ < 0) nBit3 = 1; else nBit3 = 0;
                    A.StepsDiffAbsZ = Math.Abs(A.StepsDiffZ);
                    if (A.StepsDiffAbsZ == 0)
                    {
                        nMotor2 = nMotor2 & 251;
                    }
                    else
                    {
                        nBremsAchsen = (nBremsAchsen | 4);
                    }
                }
                else
                {
                    ErrorCode = ErrorCode | 4;

                }
            }
            else
            {
                A.StepsDiffAbsZ = 0;
            }
            if ((nMotor2 & 8) == 8)
            {
                // U uses the same pattern as X with error bit 8, plus a servo step when U will
                // really move.
                A.StepsSollU = (int)(A.PosSollU / A.AchsFaktorU + 0.5);
                if ((A.StepsSollU >= 0) && (A.StepsSollU <= (A.StepsMaxU + 2)))
                {
                    A.StepsDiffU = A.StepsSollU - A.StepsIstU;
                    if (A.StepsDiffU < 0) nBit4 = 1; else nBit4 = 0;
                    A.StepsDiffAbsU = Math.Abs(A.StepsDiffU);
                    if (A.StepsDiffAbsU == 0)
                    {
                        nMotor2 = nMotor2 & 247;
                    }
                    else
                    {
                        nBremsAchsen = (nBremsAchsen | 8);

                        // For the mNippon U drive, the servo is switched on before the move when
                        // it is marked off and no error has been recorded yet. ServoAusUAchse is
                        // cleared only when the switch-on reports no error, but WarteNachServoAn
                        // runs in either case.
                        if (A.UAxisAntriebsmotor == DAT.C.udtUAxis_Antrieb.mNippon)
                        {
                            if (A.ServoAusUAchse != 0 && ErrorCode == 0)         //ServoAn
                            {
                                myOutCOM.UServoAnAus(1, ref ErrorCode);
                                if (ErrorCode == 0) A.ServoAusUAchse = 0;
                                myOutCOM.WarteNachServoAn();
                            }
                        }
                    }
                }
                else
                {
                    ErrorCode = ErrorCode | 8;
                }
            }
            else
            {
                A.StepsDiffAbsU = 0;
            }
            if ((nMotor2 & 32) == 32)
            {
                // C applies Math.Floor before the cast so negative targets round like positive
                // ones: -2.7 + 0.5 floors to -3, where a plain cast would give -2. The lower limit
                // is -1048575 instead of 0, so C accepts negative step targets.
                A.StepsSollC = (int)Math.Floor(A.PosSollC / A.AchsFaktorC + 0.5);
                if ((A.StepsSollC >= -1048575) && (A.StepsSollC <= (A.StepsMaxC + 2)))
                {
                    A.StepsDiffC = A.StepsSollC - A.StepsIstC;
                    if (A.StepsDiffC < 0) nBit5 = 1; else nBit5 = 0;
                    A.StepsDiffAbsC = Math.Abs(A.StepsDiffC);
                    if (A.StepsDiffAbsC == 0)
                    {
                        nMotor2 = nMotor2 & 223;
                    }
                    else
                    {
                        // In the brake mask C takes the value 16, although its bit in the axis
                        // mask is 32.
                        nBremsAchsen = (nBremsAchsen | 16);
                        // The C servo is switched on only when CodeCAchse_ServoCAchse is 0,
                        // ServoCAxisActivated is set, the servo is marked off and no error is
                        // pending. ServoIstAus is cleared whatever SendServoAnAus reports.
                        if ((A.CodeCAchse_ServoCAchse == 0) && (A.ServoCAxisActivated != 0))          //ServoAn
                            if (A.ServoIstAus != 0 && ErrorCode == 0)
                            {
                                myOutCOM.SendServoAnAus(1, ref ErrorCode);
                                A.ServoIstAus = 0;
                                myOutCOM.WarteNachServoAn();
                            }
                    }
                }
                else
                {
                    ErrorCode = ErrorCode | 32;
                }
            }
            else
            {
                A.StepsDiffAbsC = 0;
            }
            if ((nMotor2 & 64) == 64)
            {
                // B follows the X pattern with error bit 64. In the brake mask it becomes 32, and
                // its direction flag is nBit6.
                A.StepsSollB = (int)(A.PosSollB / A.AchsFaktorB + 0.5);
                if ((A.StepsSollB >= 0) && (A.StepsSollB <= (A.StepsMaxB + 2)))
                {
                    A.StepsDiffB = A.StepsSollB - A.StepsIstB;
                    if (A.StepsDiffB < 0) nBit6 = 1; else nBit6 = 0;
                    A.StepsDiffAbsB = Math.Abs(A.StepsDiffB);
                    if (A.StepsDiffAbsB == 0)
                    {
                        nMotor2 = nMotor2 & 191;
                    }
                    else
                    {
                        nBremsAchsen = (nBremsAchsen | 32);
                    }
                }
                else
                {
                    ErrorCode = ErrorCode | 64;
                }
            }
            else
            {
                A.StepsDiffAbsB = 0;
            }

            if ((nMotor2 & 128) == 128)
            {
                // A follows the X pattern with error bit 128. In the brake mask it becomes 64, and
                // its direction flag is nBit0.
                A.StepsSollA = (int)(A.PosSollA / A.AchsFaktorA + 0.5);
                if ((A.StepsSollA >= 0) && (A.StepsSollA <= (A.StepsMaxA + 2)))
                {
                    A.StepsDiffA = A.StepsSollA - A.StepsIstA;
                    if (A.StepsDiffA < 0) nBit0 = 1; else nBit0 = 0;
                    A.StepsDiffAbsA = Math.Abs(A.StepsDiffA);
                    if (A.StepsDiffAbsA == 0)
                    {
                        nMotor2 = (nMotor2 & 127);
                    }
                    else
                    {
                        nBremsAchsen = (nBremsAchsen | 64);
                    }
                }
                else
                {
                    ErrorCode = ErrorCode | 128;
                }
            }
            else
            {
                A.StepsDiffAbsA = 0;
            }

            // Range errors arrive as a bit sum and are remapped. Sums 1 to 7 (X, Y and Z only) are
            // returned unchanged, 8 to 31 get 124 added, and anything above 31 gets 171 added.
            // Example: U alone gives 8 + 124 = 132, and X with C gives 33 + 171 = 204.
            if (ErrorCode != 0)
            {
                if ((ErrorCode >= 8) && (ErrorCode <= 31))
                {
                    ErrorCode = ErrorCode + 124;
                }
                else if (ErrorCode > 31)
                {
                    ErrorCode = ErrorCode + 171;
                }
            }
            else
            {
                // When no selected axis needs to move, the method returns with ErrorCode 0 without
                // touching the brakes or the controller.
                if (nMotor2 == 0) return;

                // The step counts and targets are copied before SetzeBremsen and written back
                // right after it, so whatever that call leaves in these fields of A is
                // overwritten. With alsSpielAusgleich set, neither the copy nor the brake call
                // happens.
                if (!alsSpielAusgleich)
                {
                    //Startwerte sichern
                    lStepDiffAbsXSave = A.StepsDiffAbsX;
                    lStepDiffAbsYSave = A.StepsDiffAbsY;
                    lStepDiffAbsZSave = A.StepsDiffAbsZ;
                    lStepDiffAbsUSave = A.StepsDiffAbsU;
                    lStepDiffAbsCSave = A.StepsDiffAbsC;
                    lStepDiffAbsBSave = A.StepsDiffAbsB;
                    lStepDiffAbsASave = A.StepsDiffAbsA;
                    dPosSollXSave = A.PosSollX;
                    dPosSollYSave = A.PosSollY;
                    dPosSollZSave = A.PosSollZ;
                    dPosSollUSave = A.PosSollU;
                    dPosSollCSave = A.PosSollC;
                    dPosSollBSave = A.PosSollB;
                    dPosSollASave = A.PosSollA;

                }

                if (ErrorCode > 0) return;       //we have some error

                if (!alsSpielAusgleich)
                {
                    // Brakes of the moving axes are set with true before anything is sent. An
                    // error here returns at once; the matching call with false runs only after the
                    // move.
                    SetzeBremsen(nBremsAchsen, true, out ErrorCode);
                    if (ErrorCode > 0) return;  //we have some error
                    A.StepsDiffAbsX = Convert.ToInt32(lStepDiffAbsXSave);
                    A.StepsDiffAbsY = Convert.ToInt32(lStepDiffAbsYSave);
                    A.StepsDiffAbsZ = Convert.ToInt32(lStepDiffAbsZSave);
                    A.StepsDiffAbsU = Convert.ToInt32(lStepDiffAbsUSave);
                    A.StepsDiffAbsC = Convert.ToInt32(lStepDiffAbsCSave);
                    A.StepsDiffAbsB = Convert.ToInt32(lStepDiffAbsBSave);
                    A.StepsDiffAbsA = Convert.ToInt32(lStepDiffAbsASave);
                    A.PosSollX = dPosSollXSave;
                    A.PosSollY = dPosSollYSave;
                    A.PosSollZ = dPosSollZSave;
                    A.PosSollU = dPosSollUSave;
                    A.PosSollC = dPosSollCSave;
                    A.PosSollB = dPosSollBSave;
                    A.PosSollA = dPosSollASave;
                }

                // The masked axis value picks the group and the major axis. Values 1 to 7 hold
                // only X, Y and Z. Values 8 to 15 add U. Values 32 to 47 add C to any of X, Y, Z
                // and U. Every other value, including any with bit 16, 64 or 128, falls to the
                // default.
                switch ((nMotor2 & (int)enumAchsCodes.aIsActive))
                {
                    case 1:
                    case 2:
                    case 3:
                    case 4:
                    case 5:
                    case 6:
                    case 7:
                        // Among X, Y and Z the axis with the most steps becomes major, and ties go
                        // to the axis tested first. Example: X 300, Y 400, Z 0 make Y major, with
                        // nMinorAxis2 = 300 and nMinorAxis3 = 0.
                        nMotorActive = 0;
                        if ((A.StepsDiffAbsX >= A.StepsDiffAbsY) && (A.StepsDiffAbsX >= A.StepsDiffAbsZ))
                        {
                            nMotorNum = 0;
                            nMajorAxis = A.StepsDiffAbsX;
                            // nMajorAxisAbsSteps is half the major count rounded down by integer
                            // division; 401 steps give 200.
                            nMajorAxisAbsSteps = A.StepsDiffAbsX / 2;
                            nMinorAxis2 = A.StepsDiffAbsY;
                            nMinorAxis3 = A.StepsDiffAbsZ;
                        }
                        else
                        {
                            if ((A.StepsDiffAbsY >= A.StepsDiffAbsX) && (A.StepsDiffAbsY >= A.StepsDiffAbsZ))
                            {
                                nMotorNum = 1;
                                nMajorAxis = A.StepsDiffAbsY;
                                nMajorAxisAbsSteps = A.StepsDiffAbsY / 2;
                                nMinorAxis2 = A.StepsDiffAbsX;
                                nMinorAxis3 = A.StepsDiffAbsZ;
                            }
                            else
                            {
                                nMotorNum = 2;
                                nMajorAxis = A.StepsDiffAbsZ;
                                nMajorAxisAbsSteps = A.StepsDiffAbsZ / 2;
                                nMinorAxis2 = A.StepsDiffAbsX;
                                nMinorAxis3 = A.StepsDiffAbsY;
                            }
                        }
                        // In the X/Y/Z-only group the command index is nMotorNum itself. Every
                        // other group adds 28.
                        nMotorCmd = nMotorNum;
                        break;
                    case 8:
                    case 9:
                    case 10:
                    case 11:
                        // Values 8 to 11 have U but not Z, so only X, Y and U compete. Z still
                        // fills a minor slot, where its count is 0.
                        nMotorActive = 1;
                        if ((A.StepsDiffAbsX >= A.StepsDiffAbsY) && (A.StepsDiffAbsX >= A.StepsDiffAbsU))
                        {
                            nMotorNum = 0;
                            nMajorAxis = A.StepsDiffAbsX;
                            nMajorAxisAbsSteps = A.StepsDiffAbsX / 2;
                            nMinorAxis2 = A.StepsDiffAbsY;
                            nMinorAxis3 = A.StepsDiffAbsZ;
                            nMinorAxis4 = A.StepsDiffAbsU;
                        }
                        else
                        {
                            if ((A.StepsDiffAbsY >= A.StepsDiffAbsX) && (A.StepsDiffAbsY >= A.StepsDiffAbsU))
                            {
                                nMotorNum = 1;
                                nMajorAxis = A.StepsDiffAbsY;
                                nMajorAxisAbsSteps = A.StepsDiffAbsY / 2;
                                nMinorAxis2 = A.StepsDiffAbsX;
                                nMinorAxis3 = A.StepsDiffAbsZ;
                                nMinorAxis4 = A.StepsDiffAbsU;
                            }
                            else
                            {
                                nMotorNum = 3;
                                nMajorAxis = A.StepsDiffAbsU;
                                nMajorAxisAbsSteps = A.StepsDiffAbsU / 2;
                                nMinorAxis2 = A.StepsDiffAbsX;
                                nMinorAxis3 = A.StepsDiffAbsY;
                                nMinorAxis4 = A.StepsDiffAbsZ;
                            }
                        }
                        nMotorCmd = nMotorNum + 28;
                        break;
                    case 12:
                    case 13:
                        // Values 12 and 13 have U and Z with optional X. Y is not compared, but
                        // its zero count is still placed in a minor slot.
                        nMotorActive = 2;
                        if ((A.StepsDiffAbsX >= A.StepsDiffAbsZ) && (A.StepsDiffAbsX >= A.StepsDiffAbsU))
                        {
                            nMotorNum = 0;
                            nMajorAxis = A.StepsDiffAbsX;
                            nMajorAxisAbsSteps = A.StepsDiffAbsX / 2;
                            nMinorAxis2 = A.StepsDiffAbsY;
                            nMinorAxis3 = A.StepsDiffAbsZ;
                            nMinorAxis4 = A.StepsDiffAbsU;
                        }
                        else
                        {
                            if ((A.StepsDiffAbsZ >= A.StepsDiffAbsX) && (A.StepsDiffAbsZ >= A.StepsDiffAbsU))
                            {
                                nMotorNum = 2;
                                nMajorAxis = A.StepsDiffAbsZ;
                                nMajorAxisAbsSteps = A.StepsDiffAbsZ / 2;
                                nMinorAxis2 = A.StepsDiffAbsX;
                                nMinorAxis3 = A.StepsDiffAbsY;
                                nMinorAxis4 = A.StepsDiffAbsU;
                            }
                            else
                            {

                                nMotorNum = 3;
                                nMajorAxis = A.StepsDiffAbsU;
                                nMajorAxisAbsSteps = A.StepsDiffAbsU / 2;
                                nMinorAxis2 = A.StepsDiffAbsX;
                                nMinorAxis3 = A.StepsDiffAbsY;
                                nMinorAxis4 = A.StepsDiffAbsZ;
                            }
                        }
                        nMotorCmd = nMotorNum + 28;
                        break;
                    case 14:
                        // Value 14 has Y, Z and U, so X is not compared and only fills the first
                        // minor slot with 0.
                        nMotorActive = 3;
                        if ((A.StepsDiffAbsY >= A.StepsDiffAbsZ) && (A.StepsDiffAbsY >= A.StepsDiffAbsU))
                        {
                            nMotorNum = 1;
                            nMajorAxis = A.StepsDiffAbsY;
                            nMajorAxisAbsSteps = A.StepsDiffAbsY / 2;
                            nMinorAxis2 = A.StepsDiffAbsX;
                            nMinorAxis3 = A.StepsDiffAbsZ;
                            nMinorAxis4 = A.StepsDiffAbsU;
                        }
                        else
                        {
                            if ((A.StepsDiffAbsZ >= A.StepsDiffAbsY) && (A.StepsDiffAbsZ >= A.StepsDiffAbsU))
                            {
                                nMotorNum = 2;
                                nMajorAxis = A.StepsDiffAbsZ;
                                nMajorAxisAbsSteps = A.StepsDiffAbsZ / 2;
                                nMinorAxis2 = A.StepsDiffAbsX;
                                nMinorAxis3 = A.StepsDiffAbsY;
                                nMinorAxis4 = A.StepsDiffAbsU;
                            }
                            else
                            {
                                nMotorNum = 3;
                                nMajorAxis = A.StepsDiffAbsU;
                                nMajorAxisAbsSteps = A.StepsDiffAbsU / 2;
                                nMinorAxis2 = A.StepsDiffAbsX;
                                nMinorAxis3 = A.StepsDiffAbsY;
                                nMinorAxis4 = A.StepsDiffAbsZ;
                            }
                        }
                        nMotorCmd = nMotorNum + 28;
                        break;
                    case 15:
                        // Value 15 has X, Y, Z and U. The chain picks the first axis at least as
                        // large as all the others; U is taken when none of X, Y or Z qualifies.
                        nMotorActive = 4;
                        if ((A.StepsDiffAbsX >= A.StepsDiffAbsY) && (A.StepsDiffAbsX >= A.StepsDiffAbsZ) && (A.StepsDiffAbsX >= A.StepsDiffAbsU))
                        {
                            nMotorNum = 0;
                            nMajorAxis = A.StepsDiffAbsX;
                            nMajorAxisAbsSteps = A.StepsDiffAbsX / 2;
                            nMinorAxis2 = A.StepsDiffAbsY;
                            nMinorAxis3 = A.StepsDiffAbsZ;
                            nMinorAxis4 = A.StepsDiffAbsU;
                        }
                        else
                        {
                            if ((A.StepsDiffAbsY >= A.StepsDiffAbsX) && (A.StepsDiffAbsY >= A.StepsDiffAbsZ) && (A.StepsDiffAbsY >= A.StepsDiffAbsU))
                            {
                                nMotorNum = 1;
                                nMajorAxis = A.StepsDiffAbsY;
                                nMajorAxisAbsSteps = A.StepsDiffAbsY / 2;
                                nMinorAxis2 = A.StepsDiffAbsX;
                                nMinorAxis3 = A.StepsDiffAbsZ;
                                nMinorAxis4 = A.StepsDiffAbsU;
                            }
                            else
                            {
                                if ((A.StepsDiffAbsZ >= A.StepsDiffAbsX) && (A.StepsDiffAbsZ >= A.StepsDiffAbsY) && (A.StepsDiffAbsZ >= A.StepsDiffAbsU))
                                {
                                    nMotorNum = 2;
                                    nMajorAxis = A.StepsDiffAbsZ;
                                    nMajorAxisAbsSteps = A.StepsDiffAbsZ / 2;
                                    nMinorAxis2 = A.StepsDiffAbsX;
                                    nMinorAxis3 = A.StepsDiffAbsY;
                                    nMinorAxis4 = A.StepsDiffAbsU;
                                }
                                else
                                {
                                    nMotorNum = 3;
                                    nMajorAxis = A.StepsDiffAbsU;
                                    nMajorAxisAbsSteps = A.StepsDiffAbsU / 2;
                                    nMinorAxis2 = A.StepsDiffAbsX;
                                    nMinorAxis3 = A.StepsDiffAbsY;
                                    nMinorAxis4 = A.StepsDiffAbsZ;
                                }
                            }
                        }
                        nMotorCmd = nMotorNum + 28;
                        break;
                    case 32:
                    case 33:
                    case 34:
                    case 35:
                        // Values 32 to 35 have C with optional X and Y. Z and U keep count 0 but
                        // are still sent, because group 5 sends minor slots 2 to 5.
                        nMotorActive = 5;
                        if ((A.StepsDiffAbsX >= A.StepsDiffAbsY) && (A.StepsDiffAbsX >= A.StepsDiffAbsC))
                        {
                            nMotorNum = 0;
                            nMajorAxis = A.StepsDiffAbsX;
                            nMajorAxisAbsSteps = A.StepsDiffAbsX / 2;
                            nMinorAxis2 = A.StepsDiffAbsY;
                            nMinorAxis3 = A.StepsDiffAbsZ;
                            nMinorAxis4 = A.StepsDiffAbsU;
                            nMinorAxis5 = A.StepsDiffAbsC;
                        }
                        else
                        {
                            if ((A.StepsDiffAbsY >= A.StepsDiffAbsX) && (A.StepsDiffAbsY >= A.StepsDiffAbsC))
                            {
                                nMotorNum = 1;
                                nMajorAxis = A.StepsDiffAbsY;
                                nMajorAxisAbsSteps = A.StepsDiffAbsY / 2;
                                nMinorAxis2 = A.StepsDiffAbsX;
                                nMinorAxis3 = A.StepsDiffAbsZ;
                                nMinorAxis4 = A.StepsDiffAbsU;
                                nMinorAxis5 = A.StepsDiffAbsC;
                            }
                            else
                            {
                                // When C is major it gets nMotorNum 4, and X, Y, Z and U fill
                                // minor slots 2 to 5 in that order.
                                nMotorNum = 4;
                                nMajorAxis = A.StepsDiffAbsC;
                                nMajorAxisAbsSteps = A.StepsDiffAbsC / 2;
                                nMinorAxis2 = A.StepsDiffAbsX;
                                nMinorAxis3 = A.StepsDiffAbsY;
                                nMinorAxis4 = A.StepsDiffAbsZ;
                                nMinorAxis5 = A.StepsDiffAbsU;
                            }
                        }
                        nMotorCmd = nMotorNum + 28;
                        break;
                    case 36:
                    case 37:
                        nMotorActive = 6;
                        if ((A.StepsDiffAbsX >= A.StepsDiffAbsZ) && (A.StepsDiffAbsX >= A.StepsDiffAbsC))
                        {
                            nMotorNum = 0;
                            nMajorAxis = A.StepsDiffAbsX;
                            nMajorAxisAbsSteps = A.StepsDiffAbsX / 2;
                            nMinorAxis2 = A.StepsDiffAbsY;
                            nMinorAxis3 = A.StepsDiffAbsZ;
                            nMinorAxis4 = A.StepsDiffAbsU;
                            nMinorAxis5 = A.StepsDiffAbsC;
                        }
                        else
                        {
                            if ((A.StepsDiffAbsZ >= A.StepsDiffAbsX) && (A.StepsDiffAbsZ >= A.StepsDiffAbsC))
                            {
                                nMotorNum = 2;
                                nMajorAxis = A.StepsDiffAbsZ;
                                nMajorAxisAbsSteps = A.StepsDiffAbsZ / 2;
                                nMinorAxis2 = A.StepsDiffAbsX;
                                nMinorAxis3 = A.StepsDiffAbsY;
                                nMinorAxis4 = A.StepsDiffAbsU;
                                nMinorAxis5 = A.StepsDiffAbsC;
                            }
                            else
                            {
                                nMotorNum = 4;
                                nMajorAxis = A.StepsDiffAbsC;
                                nMajorAxisAbsSteps = A.StepsDiffAbsC / 2;
                                nMinorAxis2 = A.StepsDiffAbsX;
                                nMinorAxis3 = A.StepsDiffAbsY;
                                nMinorAxis4 = A.StepsDiffAbsZ;
                                nMinorAxis5 = A.StepsDiffAbsU;
                            }
                        }
                        nMotorCmd = nMotorNum + 28;
                        break;
                    case 38:
                    case 39:
                        // Values 38 and 39 (C, Y and Z with optional X) use group 7. Values 40 to
                        // 43 below (C and U without Z) use group 7 as well.
                        nMotorActive = 7;
                        if ((A.StepsDiffAbsX >= A.StepsDiffAbsY) && (A.StepsDiffAbsX >= A.StepsDiffAbsZ) && (A.StepsDiffAbsX >= A.StepsDiffAbsC))
                        {
                            nMotorNum = 0;
                            nMajorAxis = A.StepsDiffAbsX;
                            nMajorAxisAbsSteps = A.StepsDiffAbsX / 2;
                            nMinorAxis2 = A.StepsDiffAbsY;
                            nMinorAxis3 = A.StepsDiffAbsZ;
                            nMinorAxis4 = A.StepsDiffAbsU;
                            nMinorAxis5 = A.StepsDiffAbsC;
                        }
                        else
                        {
                            if ((A.StepsDiffAbsY >= A.StepsDiffAbsX) && (A.StepsDiffAbsY >= A.StepsDiffAbsZ) && (A.StepsDiffAbsY >= A.StepsDiffAbsC))
                            {
                                nMotorNum = 1;
                                nMajorAxis = A.StepsDiffAbsY;
                                nMajorAxisAbsSteps = A.StepsDiffAbsY / 2;
                                nMinorAxis2 = A.StepsDiffAbsX;
                                nMinorAxis3 = A.StepsDiffAbsZ;
                                nMinorAxis4 = A.StepsDiffAbsU;
                                nMinorAxis5 = A.StepsDiffAbsC;
                            }
                            else
                            {
                                if ((A.StepsDiffAbsZ >= A.StepsDiffAbsX) && (A.StepsDiffAbsZ >= A.StepsDiffAbsY) && (A.StepsDiffAbsZ >= A.StepsDiffAbsC))
                                {
                                    nMotorNum = 2;
                                    nMajorAxis = A.StepsDiffAbsZ;
                                    nMajorAxisAbsSteps = A.StepsDiffAbsZ / 2;
                                    nMinorAxis2 = A.StepsDiffAbsX;
                                    nMinorAxis3 = A.StepsDiffAbsY;
                                    nMinorAxis4 = A.StepsDiffAbsU;
                                    nMinorAxis5 = A.StepsDiffAbsC;
                                }
                                else
                                {
                                    nMotorNum = 4;
                                    nMajorAxis = A.StepsDiffAbsC;
                                    nMajorAxisAbsSteps = A.StepsDiffAbsC / 2;
                                    nMinorAxis2 = A.StepsDiffAbsX;
                                    nMinorAxis3 = A.StepsDiffAbsY;
                                    nMinorAxis4 = A.StepsDiffAbsZ;
                                    nMinorAxis5 = A.StepsDiffAbsU;
                                }
                            }
                        }
                        nMotorCmd = nMotorNum + 28;
                        break;
                    case 40:
                    case 41:
                    case 42:
                    case 43:
                        nMotorActive = 7;
                        if ((A.StepsDiffAbsX >= A.StepsDiffAbsY) && (A.StepsDiffAbsX >= A.StepsDiffAbsU) && (A.StepsDiffAbsX >= A.StepsDiffAbsC))
                        {
                            nMotorNum = 0;
                            nMajorAxis = A.StepsDiffAbsX;
                            nMajorAxisAbsSteps = A.StepsDiffAbsX / 2;
                            nMinorAxis2 = A.StepsDiffAbsY;
                            nMinorAxis3 = A.StepsDiffAbsZ;
                            nMinorAxis4 = A.StepsDiffAbsU;
                            nMinorAxis5 = A.StepsDiffAbsC;
                        }
                        else
                        {
                            if ((A.StepsDiffAbsY >= A.StepsDiffAbsX) && (A.StepsDiffAbsY >= A.StepsDiffAbsU) && (A.StepsDiffAbsY >= A.StepsDiffAbsC))
                            {
                                nMotorNum = 1;
                                nMajorAxis = A.StepsDiffAbsY;
                                nMajorAxisAbsSteps = A.StepsDiffAbsY / 2;
                                nMinorAxis2 = A.StepsDiffAbsX;
                                nMinorAxis3 = A.StepsDiffAbsZ;
                                nMinorAxis4 = A.StepsDiffAbsU;
                                nMinorAxis5 = A.StepsDiffAbsC;
                            }
                            else
                            {
                                if ((A.StepsDiffAbsU >= A.StepsDiffAbsX) && (A.StepsDiffAbsU >= A.StepsDiffAbsY) && (A.StepsDiffAbsU >= A.StepsDiffAbsC))
                                {
                                    nMotorNum = 3;
                                    nMajorAxis = A.StepsDiffAbsU;
                                    nMajorAxisAbsSteps = A.StepsDiffAbsU / 2;
                                    nMinorAxis2 = A.StepsDiffAbsX;
                                    nMinorAxis3 = A.StepsDiffAbsY;
                                    nMinorAxis4 = A.StepsDiffAbsZ;
                                    nMinorAxis5 = A.StepsDiffAbsC;
                                }
                                else
                                {
                                    nMotorNum = 4;
                                    nMajorAxis = A.StepsDiffAbsC;
                                    nMajorAxisAbsSteps = A.StepsDiffAbsC / 2;
                                    nMinorAxis2 = A.StepsDiffAbsX;
                                    nMinorAxis3 = A.StepsDiffAbsY;
                                    nMinorAxis4 = A.StepsDiffAbsZ;
                                    nMinorAxis5 = A.StepsDiffAbsU;
                                }
                            }
                        }
                        nMotorCmd = nMotorNum + 28;
                        break;
                    case 44:
                    case 45:
                        // Values 44 and 45 have C, Z and U with optional X; Y is not compared.
                        nMotorActive = 8;
                        if ((A.StepsDiffAbsX >= A.StepsDiffAbsZ) && (A.StepsDiffAbsX >= A.StepsDiffAbsU) && (A.StepsDiffAbsX >= A.StepsDiffAbsC))
                        {
                            nMotorNum = 0;
                            nMajorAxis = A.StepsDiffAbsX;
                            nMajorAxisAbsSteps = A.StepsDiffAbsX / 2;
                            nMinorAxis2 = A.StepsDiffAbsY;
                            nMinorAxis3 = A.StepsDiffAbsZ;
                            nMinorAxis4 = A.StepsDiffAbsU;
                            nMinorAxis5 = A.StepsDiffAbsC;
                        }
                        else
                        {
                            if ((A.StepsDiffAbsZ >= A.StepsDiffAbsX) && (A.StepsDiffAbsZ >= A.StepsDiffAbsU) && (A.StepsDiffAbsZ >= A.StepsDiffAbsC))
                            {
                                nMotorNum = 2;
                                nMajorAxis = A.StepsDiffAbsZ;
                                nMajorAxisAbsSteps = A.StepsDiffAbsZ / 2;
                                nMinorAxis2 = A.StepsDiffAbsX;
                                nMinorAxis3 = A.StepsDiffAbsY;
                                nMinorAxis4 = A.StepsDiffAbsU;
                                nMinorAxis5 = A.StepsDiffAbsC;
                            }
                            else
                            {
                                if ((A.StepsDiffAbsU >= A.StepsDiffAbsX) && (A.StepsDiffAbsU >= A.StepsDiffAbsZ) && (A.StepsDiffAbsU >= A.StepsDiffAbsC))
                                {
                                    nMotorNum = 3;
                                    nMajorAxis = A.StepsDiffAbsU;
                                    nMajorAxisAbsSteps = A.StepsDiffAbsU / 2;
                                    nMinorAxis2 = A.StepsDiffAbsX;
                                    nMinorAxis3 = A.StepsDiffAbsY;
                                    nMinorAxis4 = A.StepsDiffAbsZ;
                                    nMinorAxis5 = A.StepsDiffAbsC;
                                }
                                else
                                {
                                    nMotorNum = 4;
                                    nMajorAxis = A.StepsDiffAbsC;
                                    nMajorAxisAbsSteps = A.StepsDiffAbsC / 2;
                                    nMinorAxis2 = A.StepsDiffAbsX;
                                    nMinorAxis3 = A.StepsDiffAbsY;
                                    nMinorAxis4 = A.StepsDiffAbsZ;
                                    nMinorAxis5 = A.StepsDiffAbsU;
                                }
                            }
                        }
                        nMotorCmd = nMotorNum + 28;
                        break;
                    case 46:
                        // Values 46 and 47 both use group 9. Value 46 leaves X out of the
                        // comparison, while value 47 compares all five axes.
                        nMotorActive = 9;
                        if ((A.StepsDiffAbsY >= A.StepsDiffAbsZ) && (A.StepsDiffAbsY >= A.StepsDiffAbsU) && (A.StepsDiffAbsY >= A.StepsDiffAbsC))
                        {
                            nMotorNum = 1;
                            nMajorAxis = A.StepsDiffAbsY;
                            nMajorAxisAbsSteps = A.StepsDiffAbsY / 2;
                            nMinorAxis2 = A.StepsDiffAbsX;
                            nMinorAxis3 = A.StepsDiffAbsZ;
                            nMinorAxis4 = A.StepsDiffAbsU;
                            nMinorAxis5 = A.StepsDiffAbsC;
                        }
                        else
                        {
                            if ((A.StepsDiffAbsZ >= A.StepsDiffAbsY) && (A.StepsDiffAbsZ >= A.StepsDiffAbsU) && (A.StepsDiffAbsZ >= A.StepsDiffAbsC))
                            {
                                nMotorNum = 2;
                                nMajorAxis = A.StepsDiffAbsZ;
                                nMajorAxisAbsSteps = A.StepsDiffAbsZ / 2;
                                nMinorAxis2 = A.StepsDiffAbsX;
                                nMinorAxis3 = A.StepsDiffAbsY;
                                nMinorAxis4 = A.StepsDiffAbsU;
                                nMinorAxis5 = A.StepsDiffAbsC;
                            }
                            else
                            {
                                if ((A.StepsDiffAbsU >= A.StepsDiffAbsY) && (A.StepsDiffAbsU >= A.StepsDiffAbsZ) && (A.StepsDiffAbsU >= A.StepsDiffAbsC))
                                {
                                    nMotorNum = 3;
                                    nMajorAxis = A.StepsDiffAbsU;
                                    nMajorAxisAbsSteps = A.StepsDiffAbsU / 2;
                                    nMinorAxis2 = A.StepsDiffAbsX;
                                    nMinorAxis3 = A.StepsDiffAbsY;
                                    nMinorAxis4 = A.StepsDiffAbsZ;
                                    nMinorAxis5 = A.StepsDiffAbsC;
                                }
                                else
                                {
                                    nMotorNum = 4;
                                    nMajorAxis = A.StepsDiffAbsC;
                                    nMajorAxisAbsSteps = A.StepsDiffAbsC / 2;
                                    nMinorAxis2 = A.StepsDiffAbsX;
                                    nMinorAxis3 = A.StepsDiffAbsY;
                                    nMinorAxis4 = A.StepsDiffAbsZ;
                                    nMinorAxis5 = A.StepsDiffAbsU;
                                }
                            }
                        }
                        nMotorCmd = nMotorNum + 28;
                        break;
                    case 47:
                        nMotorActive = 9;
                        if ((A.StepsDiffAbsX >= A.StepsDiffAbsY) && (A.StepsDiffAbsX >= A.StepsDiffAbsZ) && (A.StepsDiffAbsX >= A.StepsDiffAbsU) && (A.StepsDiffAbsX >= A.StepsDiffAbsC))
                        {
                            nMotorNum = 0;
                            nMajorAxis = A.StepsDiffAbsX;
                            nMajorAxisAbsSteps = A.StepsDiffAbsX / 2;
                            nMinorAxis2 = A.StepsDiffAbsY;
                            nMinorAxis3 = A.StepsDiffAbsZ;
                            nMinorAxis4 = A.StepsDiffAbsU;
                            nMinorAxis5 = A.StepsDiffAbsC;
                        }
                        else
                        {
                            if ((A.StepsDiffAbsY >= A.StepsDiffAbsX) && (A.StepsDiffAbsY >= A.StepsDiffAbsZ) && (A.StepsDiffAbsY >= A.StepsDiffAbsU) && (A.StepsDiffAbsY >= A.StepsDiffAbsC))
                            {
                                nMotorNum = 1;
                                nMajorAxis = A.StepsDiffAbsY;
                                nMajorAxisAbsSteps = A.StepsDiffAbsY / 2;
                                nMinorAxis2 = A.StepsDiffAbsX;
                                nMinorAxis3 = A.StepsDiffAbsZ;
                                nMinorAxis4 = A.StepsDiffAbsU;
                                nMinorAxis5 = A.StepsDiffAbsC;
                            }
                            else
                            {
                                if ((A.StepsDiffAbsZ >= A.StepsDiffAbsX) && (A.StepsDiffAbsZ >= A.StepsDiffAbsY) && (A.StepsDiffAbsZ >= A.StepsDiffAbsU) && (A.StepsDiffAbsZ >= A.StepsDiffAbsC))
                                {
                                    nMotorNum = 2;
                                    nMajorAxis = A.StepsDiffAbsZ;
                                    nMajorAxisAbsSteps = A.StepsDiffAbsZ / 2;
                                    nMinorAxis2 = A.StepsDiffAbsX;
                                    nMinorAxis3 = A.StepsDiffAbsY;
                                    nMinorAxis4 = A.StepsDiffAbsU;
                                    nMinorAxis5 = A.StepsDiffAbsC;
                                }
                                else
                                {
                                    if ((A.StepsDiffAbsU >= A.StepsDiffAbsX) && (A.StepsDiffAbsU >= A.StepsDiffAbsY) && (A.StepsDiffAbsU >= A.StepsDiffAbsZ) && (A.StepsDiffAbsU >= A.StepsDiffAbsC))
                                    {
                                        nMotorNum = 3;
                                        nMajorAxis = A.StepsDiffAbsU;
                                        nMajorAxisAbsSteps = A.StepsDiffAbsU / 2;
                                        nMinorAxis2 = A.StepsDiffAbsX;
                                        nMinorAxis3 = A.StepsDiffAbsY;
                                        nMinorAxis4 = A.StepsDiffAbsZ;
                                        nMinorAxis5 = A.StepsDiffAbsC;
                                    }
                                    else
                                    {
                                        nMotorNum = 4;
                                        nMajorAxis = A.StepsDiffAbsC;
                                        nMajorAxisAbsSteps = A.StepsDiffAbsC / 2;
                                        nMinorAxis2 = A.StepsDiffAbsX;
                                        nMinorAxis3 = A.StepsDiffAbsY;
                                        nMinorAxis4 = A.StepsDiffAbsZ;
                                        nMinorAxis5 = A.StepsDiffAbsU;
                                    }
                                }
                            }
                        }
                        nMotorCmd = nMotorNum + 28;
                        break;
                    default:
                        // The default covers every remaining mask and sets group 10, so all six
                        // minor slots are sent. Ties resolve in the order X, Y, Z, U, C, B; A is
                        // major only when no other axis is at least as large.
                        nMotorActive = 10;
                        if ((A.StepsDiffAbsX >= A.StepsDiffAbsY) && (A.StepsDiffAbsX >= A.StepsDiffAbsZ) && (A.StepsDiffAbsX >= A.StepsDiffAbsU) && (A.StepsDiffAbsX >= A.StepsDiffAbsC) && (A.StepsDiffAbsX >= A.StepsDiffAbsB) && (A.StepsDiffAbsX >= A.StepsDiffAbsA))
                        {
                            nMotorNum = 0;
                            nMajorAxis = A.StepsDiffAbsX;
                            nMajorAxisAbsSteps = A.StepsDiffAbsX / 2;
                            nMinorAxis2 = A.StepsDiffAbsY;
                            nMinorAxis3 = A.StepsDiffAbsZ;
                            nMinorAxis4 = A.StepsDiffAbsU;
                            nMinorAxis5 = A.StepsDiffAbsC;
                            nMinorAxis6 = A.StepsDiffAbsB;
                            nMinorAxis7 = A.StepsDiffAbsA;
                        }
                        else
                        {
                            if ((A.StepsDiffAbsY >= A.StepsDiffAbsX) && (A.StepsDiffAbsY >= A.StepsDiffAbsZ) && (A.StepsDiffAbsY >= A.StepsDiffAbsU) && (A.StepsDiffAbsY >= A.StepsDiffAbsC) && (A.StepsDiffAbsY >= A.StepsDiffAbsB) && (A.StepsDiffAbsY >= A.StepsDiffAbsA))
                            {
                                nMotorNum = 1;
                                nMajorAxis = A.StepsDiffAbsY;
                                nMajorAxisAbsSteps = A.StepsDiffAbsY / 2;
                                nMinorAxis2 = A.StepsDiffAbsX;
                                nMinorAxis3 = A.StepsDiffAbsZ;
                                nMinorAxis4 = A.StepsDiffAbsU;
                                nMinorAxis5 = A.StepsDiffAbsC;
                                nMinorAxis6 = A.StepsDiffAbsB;
                                nMinorAxis7 = A.StepsDiffAbsA;
                            }
                            else
                            {
                                if ((A.StepsDiffAbsZ >= A.StepsDiffAbsX) && (A.StepsDiffAbsZ >= A.StepsDiffAbsY) && (A.StepsDiffAbsZ >= A.StepsDiffAbsU) && (A.StepsDiffAbsZ >= A.StepsDiffAbsC) && (A.StepsDiffAbsZ >= A.StepsDiffAbsB) && (A.StepsDiffAbsZ >= A.StepsDiffAbsA))
                                {
                                    nMotorNum = 2;
                                    nMajorAxis = A.StepsDiffAbsZ;
                                    nMajorAxisAbsSteps = A.StepsDiffAbsZ / 2;
                                    nMinorAxis2 = A.StepsDiffAbsX;
                                    nMinorAxis3 = A.StepsDiffAbsY;
                                    nMinorAxis4 = A.StepsDiffAbsU;
                                    nMinorAxis5 = A.StepsDiffAbsC;
                                    nMinorAxis6 = A.StepsDiffAbsB;
                                    nMinorAxis7 = A.StepsDiffAbsA;
                                }
                                else
                                {
                                    if ((A.StepsDiffAbsU >= A.StepsDiffAbsX) && (A.StepsDiffAbsU >= A.StepsDiffAbsY) && (A.StepsDiffAbsU >= A.StepsDiffAbsZ) && (A.StepsDiffAbsU >= A.StepsDiffAbsC) && (A.StepsDiffAbsU >= A.StepsDiffAbsB) && (A.StepsDiffAbsU >= A.StepsDiffAbsA))
                                    {
                                        nMotorNum = 3;
                                        nMajorAxis = A.StepsDiffAbsU;
                                        nMajorAxisAbsSteps = A.StepsDiffAbsU / 2;
                                        nMinorAxis2 = A.StepsDiffAbsX;
                                        nMinorAxis3 = A.StepsDiffAbsY;
                                        nMinorAxis4 = A.StepsDiffAbsZ;
                                        nMinorAxis5 = A.StepsDiffAbsC;
                                        nMinorAxis6 = A.StepsDiffAbsB;
                                        nMinorAxis7 = A.StepsDiffAbsA;
                                    }
                                    else
                                    {
                                        if ((A.StepsDiffAbsC >= A.StepsDiffAbsX) && (A.StepsDiffAbsC >= A.StepsDiffAbsY) && (A.StepsDiffAbsC >= A.StepsDiffAbsZ) && (A.StepsDiffAbsC >= A.StepsDiffAbsU) && (A.StepsDiffAbsC >= A.StepsDiffAbsB) && (A.StepsDiffAbsC >= A.StepsDiffAbsA))
                                        {
                                            nMotorNum = 4;
                                            nMajorAxis = A.StepsDiffAbsC;
                                            nMajorAxisAbsSteps = A.StepsDiffAbsC / 2;
                                            nMinorAxis2 = A.StepsDiffAbsX;
                                            nMinorAxis3 = A.StepsDiffAbsY;
                                            nMinorAxis4 = A.StepsDiffAbsZ;
                                            nMinorAxis5 = A.StepsDiffAbsU;
                                            nMinorAxis6 = A.StepsDiffAbsB;
                                            nMinorAxis7 = A.StepsDiffAbsA;
                                        }
                                        else
                                        {
                                            if ((A.StepsDiffAbsB >= A.StepsDiffAbsX) && (A.StepsDiffAbsB >= A.StepsDiffAbsY) && (A.StepsDiffAbsB >= A.StepsDiffAbsZ) && (A.StepsDiffAbsB >= A.StepsDiffAbsU) && (A.StepsDiffAbsB >= A.StepsDiffAbsC) && (A.StepsDiffAbsB >= A.StepsDiffAbsA))
                                            {
                                                // B as major gets nMotorNum 6 and A gets 5, the
                                                // reverse of their mask bits 64 and 128.
                                                nMotorNum = 6;
                                                nMajorAxis = A.StepsDiffAbsB;
                                                nMajorAxisAbsSteps = A.StepsDiffAbsB / 2;
                                                nMinorAxis2 = A.StepsDiffAbsX;
                                                nMinorAxis3 = A.StepsDiffAbsY;
                                                nMinorAxis4 = A.StepsDiffAbsZ;
                                                nMinorAxis5 = A.StepsDiffAbsU;
                                                nMinorAxis6 = A.StepsDiffAbsC;
                                                nMinorAxis7 = A.StepsDiffAbsA;
                                            }
                                            else
                                            {
                                                nMotorNum = 5;
                                                nMajorAxis = A.StepsDiffAbsA;
                                                nMajorAxisAbsSteps = A.StepsDiffAbsA / 2;
                                                nMinorAxis2 = A.StepsDiffAbsX;
                                                nMinorAxis3 = A.StepsDiffAbsY;
                                                nMinorAxis4 = A.StepsDiffAbsZ;
                                                nMinorAxis5 = A.StepsDiffAbsU;
                                                nMinorAxis6 = A.StepsDiffAbsC;
                                                nMinorAxis7 = A.StepsDiffAbsB;
                                            }
                                        }
                                    }
                                }
                            }
                        }

                        nMotorCmd = nMotorNum + 28;
                        break;
                }

                // The direction byte is built from the flags. Example: X and C both moving
                // negative give 1 + 16 = 17.
                nMotorNoANum = 0;
                if (nBit1 != 0)
                {
                    nMotorNoANum = nMotorNoANum + 1;
                }
                if (nBit2 != 0)
                {
                    nMotorNoANum = nMotorNoANum + 2;
                }
                if (nBit3 != 0)
                {
                    nMotorNoANum = nMotorNoANum + 4;
                }
                if (nBit4 != 0)
                {
                    nMotorNoANum = nMotorNoANum + 8;
                }
                if (nBit5 != 0)
                {
                    nMotorNoANum = nMotorNoANum + 16;
                }
                if (nBit6 != 0)
                {
                    nMotorNoANum = nMotorNoANum + 32;
                }
                if (nBit0 != 0)
                {
                    nMotorNoANum = nMotorNoANum + 64;
                }
                // dTime takes the saved step count of the major axis. It serves as the reference
                // length for the ratios, the speed scaling and RealLowSpeed.
                switch (nMotorNum)
                {
                    case 0:
                        dTime = lStepDiffAbsXSave;
                        break;
                    case 1:
                        dTime = lStepDiffAbsYSave;
                        break;
                    case 2:
                        dTime = lStepDiffAbsZSave;
                        break;
                    case 3:
                        dTime = lStepDiffAbsUSave;
                        break;
                    case 4:
                        dTime = lStepDiffAbsCSave;
                        break;
                    case 6:
                        dTime = lStepDiffAbsBSave;
                        break;
                    case 5:
                        dTime = lStepDiffAbsASave;
                        break;
                }
                long lAchsStepsSaveX = DrehWinkGrad(nMajorAxis, nMinorAxis2);
                long lAchsStepsSaveZ = DrehWinkGrad(nMajorAxis, nMinorAxis3);
                long lAchsStepsSaveU = DrehWinkGrad(nMajorAxis, nMinorAxis4);
                long lAchsStepsSaveC = DrehWinkGrad(nMajorAxis, nMinorAxis5);
                long lAchsStepsSaveB = DrehWinkGrad(nMajorAxis, nMinorAxis6);
                long lAchsStepsSaveA = DrehWinkGrad(nMajorAxis, nMinorAxis7);
                // The path length in steps is a Euclidean norm. X, Y and Z always count; B and A
                // count when their axis mode is 0 or they are major; U and C count only when
                // major. Example: X 300 and Y 400 give sqrt(250000) = 500, truncated to a whole
                // number.
                long lDistStepsTotal = lStepDiffAbsXSave * lStepDiffAbsXSave + lStepDiffAbsYSave * lStepDiffAbsYSave + lStepDiffAbsZSave * lStepDiffAbsZSave;
                if ((A.BAxisMode == 0) || (nMotorNum == 6)) lDistStepsTotal = lDistStepsTotal + lStepDiffAbsBSave * lStepDiffAbsBSave;
                if ((A.AAxisMode == 0) || (nMotorNum == 5)) lDistStepsTotal = lDistStepsTotal + lStepDiffAbsASave * lStepDiffAbsASave;
                if (nMotorNum == 3) lDistStepsTotal = lDistStepsTotal + lStepDiffAbsUSave * lStepDiffAbsUSave;
                else
                {
                    if (nMotorNum == 4) lDistStepsTotal = lDistStepsTotal + lStepDiffAbsCSave * lStepDiffAbsCSave;
                }
                lDistStepsTotal = (long)Math.Sqrt(lDistStepsTotal);
                // With a non-zero SpeedFlag the speed starts from LowSpeed. It is kept at least 1
                // as the integer lAchsId1 and at least 0.01 as the fractional lAchsIdOut1. The
                // fractional value becomes the stop speed used on the slow-motion path.
                if (lSpeed != 0)
                {
                    lAchsId1 = (int)Math.Max(1, A.LowSpeed);
                    lAchsIdOut1 = (float)Math.Max(0.01, A.LowSpeed);
                    // Both values are capped by the VG01 limit for the axis count GetNumAxis
                    // returns for the active mask. Any count above 3 uses the four-axis limit.
                    switch (GetNumAxis((nMotor2 & (int)enumAchsCodes.aIsActive)))
                    {
                        case 1:
                            lAchsId1 = Math.Min(lAchsId1, A.VG01Max1Achs);
                            lAchsIdOut1 = Math.Min(lAchsIdOut1, A.VG01Max1Achs);
                            break;
                        case 2:
                            lAchsId1 = Math.Min(lAchsId1, A.VG01Max2Achs);
                            lAchsIdOut1 = Math.Min(lAchsIdOut1, A.VG01Max2Achs);
                            break;
                        case 3:
                            lAchsId1 = Math.Min(lAchsId1, A.VG01Max3Achs);
                            lAchsIdOut1 = Math.Min(lAchsIdOut1, A.VG01Max3Achs);
                            break;
                        default:
                            lAchsId1 = Math.Min(lAchsId1, A.VG01Max4Achs);
                            lAchsIdOut1 = Math.Min(lAchsIdOut1, A.VG01Max4Achs);
                            break;
                    }

                    // BremsFaktor is applied as a percentage. The result is then scaled by dTime
                    // over the path length, turning a path speed into a major-axis speed. Example:
                    // 200 at BremsFaktor 50 gives 100; with dTime 400 and path 500 it becomes 80.
                    lAchsId1 = Math.Max(1, (lAchsId1 * A.BremsFaktor / 100));
                    lAchsId1 = (int)Math.Max(1, dTime * lAchsId1 / lDistStepsTotal);
                    lAchsIdOut1 = (float)Math.Max(0.01, lAchsIdOut1 * A.BremsFaktor / 100.0);
                    lAchsIdOut1 = (float)Math.Max(0.01, dTime * lAchsIdOut1 / lDistStepsTotal);

                    nSlowStart = lAchsId1;
                    dSlowStop = lAchsIdOut1;

                    // For each moving axis the ratio is its share of the major travel in percent,
                    // at least 1. If the ratio exceeds that axis's Brems factor, the speed is cut
                    // in proportion, and the smallest result over all axes wins. Example: Z 150 of
                    // 400 steps gives ratio 37; with BremsZFaktor 25 and speed 80, integer 80 * 25
                    // / 37 = 54.
                    if ((nMotor2 & 4) != 0)
                    {
                        nRatioZ = (int)Math.Max(1, lStepDiffAbsZSave * 100 / dTime);
                        if (nRatioZ > A.BremsZFaktor)
                        {
                            nSlowStart = Math.Min(nSlowStart, Math.Max(1, (lAchsId1 * A.BremsZFaktor / nRatioZ)));
                            dSlowStop = (float)Math.Min(dSlowStop, Math.Max(0.01, (lAchsIdOut1 * A.BremsZFaktor / nRatioZ)));
                        }
                    }
                    if ((nMotor2 & 8) != 0)
                    {
                        nRatioU = (int)Math.Max(1, lStepDiffAbsUSave * 100 / dTime);
                        if (nRatioU > A.BremsUFaktor)
                        {
                            nSlowStart = Math.Min(nSlowStart, Math.Max(1, (lAchsId1 * A.BremsUFaktor / nRatioU)));
                            dSlowStop = (float)Math.Min(dSlowStop, Math.Max(0.01, (lAchsIdOut1 * A.BremsUFaktor / nRatioU)));
                        }
                    }

                    // The order of these axis checks does not change the result, because each one
                    // can only lower nSlowStart and dSlowStop through a minimum.
                    if ((nMotor2 & 1) != 0)
                    {
                        nRatioX = (int)Math.Max(1, lStepDiffAbsXSave * 100 / dTime);
                        if (nRatioX > A.BremsXFaktor)
                        {
                            nSlowStart = Math.Min(nSlowStart, Math.Max(1, (lAchsId1 * A.BremsXFaktor / nRatioX)));
                            dSlowStop = (float)Math.Min(dSlowStop, Math.Max(0.01, (lAchsIdOut1 * A.BremsXFaktor / nRatioX)));
                        }
                    }

                    if ((nMotor2 & 2) != 0)
                    {
                        nRatioY = (int)Math.Max(1, lStepDiffAbsYSave * 100 / dTime);
                        if (nRatioY > A.BremsYFaktor)
                        {
                            nSlowStart = Math.Min(nSlowStart, Math.Max(1, (lAchsId1 * A.BremsYFaktor / nRatioY)));
                            dSlowStop = (float)Math.Min(dSlowStop, Math.Max(0.01, (lAchsIdOut1 * A.BremsYFaktor / nRatioY)));
                        }
                    }

                    if ((nMotor2 & 64) != 0)
                    {
                        nRatioB = (int)Math.Max(1, lStepDiffAbsBSave * 100 / dTime);
                        if (nRatioB > A.BremsBFaktor)
                        {
                            nSlowStart = Math.Min(nSlowStart, Math.Max(1, (lAchsId1 * A.BremsBFaktor / nRatioB)));
                            dSlowStop = (float)Math.Min(dSlowStop, Math.Max(0.01, (lAchsIdOut1 * A.BremsBFaktor / nRatioB)));

                        }
                    }

                    if ((nMotor2 & 128) != 0)
                    {
                        nRatioA = (int)Math.Max(1, lStepDiffAbsASave * 100 / dTime);
                        if (nRatioA > A.BremsAFaktor)
                        {
                            nSlowStart = Math.Min(nSlowStart, Math.Max(1, (lAchsId1 * A.BremsAFaktor / nRatioA)));
                            dSlowStop = (float)Math.Min(dSlowStop, Math.Max(0.01, (lAchsIdOut1 * A.BremsAFaktor / nRatioA)));

                        }
                    }

                    if ((nMotor2 & 32) != 0)
                    {
                        nRatioC = (int)Math.Max(1, lStepDiffAbsCSave * 100 / dTime);
                        if (nRatioC > A.BremsCFaktor)
                        {
                            nSlowStart = Math.Min(nSlowStart, Math.Max(1, (lAchsId1 * A.BremsCFaktor / nRatioC)));
                            dSlowStop = (float)Math.Min(dSlowStop, Math.Max(0.01, (lAchsIdOut1 * A.BremsCFaktor / nRatioC)));
                        }
                    }


                    // The limited values are then converted for the major axis. X, Y and Z, and A
                    // or B in axis mode 0, are divided by their AchsFaktor_100. U is multiplied by
                    // StepFaktor. C passes unchanged. Otherwise A and B are multiplied by
                    // StepFaktorAB.
                    lAchsId1 = nSlowStart;
                    lAchsIdOut1 = dSlowStop;

                    switch (nMotorNum)
                    {
                        case 0:
                            lAchsId1 = (int)Math.Max(1, lAchsId1 / A.AchsFaktorX_100);
                            lAchsIdOut1 = (float)Math.Max(0.01, lAchsIdOut1 / A.AchsFaktorX_100);
                            break;
                        case 1:
                            lAchsId1 = (int)Math.Max(1, lAchsId1 / A.AchsFaktorY_100);
                            lAchsIdOut1 = (float)Math.Max(0.01, lAchsIdOut1 / A.AchsFaktorY_100);
                            break;
                        case 2:
                            lAchsId1 = (int)Math.Max(1, lAchsId1 / A.AchsFaktorZ_100);
                            lAchsIdOut1 = (float)Math.Max(0.01, lAchsIdOut1 / A.AchsFaktorZ_100);
                            break;
                        case 3:
                            lAchsId1 = Math.Max(1, lAchsId1 * A.StepFaktor);
                            lAchsIdOut1 = (float)Math.Max(0.01, lAchsIdOut1 * A.StepFaktor);
                            break;
                        case 4:
                            break;
                        case 5:
                            // For the two Kundennummer values listed, the A axis here, and the B
                            // axis below, always use StepFaktorAB regardless of axis mode.
                            if ((A.Kundennummer == 25536) || (A.Kundennummer == 26002))
                            {
                                lAchsId1 = (int)Math.Max(1, lAchsId1 * A.StepFaktorAB);
                                lAchsIdOut1 = (float)Math.Max(0.01, lAchsIdOut1 * A.StepFaktorAB);
                            }
                            else
                            {
                                if (A.AAxisMode == 0)
                                {
                                    lAchsId1 = (int)Math.Max(1, lAchsId1 / A.AchsFaktorA_100);
                                    lAchsIdOut1 = (float)Math.Max(0.01, lAchsIdOut1 / A.AchsFaktorA_100);
                                }
                                else
                                {
                                    lAchsId1 = (int)Math.Max(1, lAchsId1 * A.StepFaktorAB);
                                    lAchsIdOut1 = (float)Math.Max(0.01, lAchsIdOut1 * A.StepFaktorAB);
                                }
                            }
                            break;
                        case 6:
                            if ((A.Kundennummer == 25536) || (A.Kundennummer == 26002))
                            {
                                lAchsId1 = (int)Math.Max(1, lAchsId1 * A.StepFaktorAB);
                                lAchsIdOut1 = (float)Math.Max(0.01, lAchsIdOut1 * A.StepFaktorAB);
                            }
                            else
                            {
                                if (A.BAxisMode == 0)
                                {
                                    lAchsId1 = (int)Math.Max(1, lAchsId1 / A.AchsFaktorB_100);
                                    lAchsIdOut1 = (float)Math.Max(0.01, lAchsIdOut1 / A.AchsFaktorB_100);
                                }
                                else
                                {
                                    lAchsId1 = (int)Math.Max(1, lAchsId1 * A.StepFaktorAB);
                                    lAchsIdOut1 = (float)Math.Max(0.01, lAchsIdOut1 * A.StepFaktorAB);
                                }
                            }
                            break;
                    }

                    // Both speeds are capped at a tenth of MaxFreq; for example, MaxFreq 40000
                    // caps them at 4000.
                    lAchsId1 = (int)Math.Min(lAchsId1, A.MaxFreq / 10);
                    lAchsIdOut1 = Math.Min(lAchsIdOut1, A.MaxFreq / 10);
                    // Speeds up to KosyRampeStart * StepFaktor are run without a ramp split. With
                    // the slow-motion bit set in COMD.ControlProps, only a master timer is derived
                    // from the fractional speed, and 128 is later added to the command byte. In
                    // that case nSlowStop and both speed values stay 0.
                    if (lAchsId1 <= A.KosyRampeStart * A.StepFaktor)
                    {
                        if ((COMD.ControlProps & COMD.conSlowMotion) == COMD.conSlowMotion)     //bestehende Beschleunigungsrampe wird mit AnalogSpannung gesteuert
                        {
                            CalcStartStopMasterTimerwertCursorSng(lAchsIdOut1, out lTimerMaster);
                            A.SlowOffset = 128;
                        }
                        else
                        {
                            // Otherwise both ramp arguments are the speed times 10, and
                            // CalcSpeedWerte fills the stop and speed values. CalcTimerwert then
                            // recomputes lTimerMaster from the integer speed, replacing the timer
                            // CalcSpeedWerte gave.
                            nStepsDiffAbsZAchseZeigerPosRef = lAchsId1 * 10;
                            nStepsDiffAbsUAchseZeigerPosRef = lAchsId1 * 10;
                            CalcSpeedWerte(ref nStepsDiffAbsZAchseZeigerPosRef, ref nStepsDiffAbsUAchseZeigerPosRef, nMajorAxis, out nSlowStop, out nSpeedWert1, out nSpeedWert2, out lTimerMaster);
                            myOutCOM.CalcTimerwert(lAchsId1, ref lTimerMaster);
                        }
                    }
                    else
                    {
                        // Faster moves ramp from KosyRampeStart * StepFaktor up to the target
                        // speed, both times 10. With A or B as major the end value is capped at
                        // 53000. Example: KosyRampeStart 20, StepFaktor 1 and speed 500 give 200
                        // and 5000.
                        nStepsDiffAbsZAchseZeigerPosRef = A.KosyRampeStart * A.StepFaktor * 10;
                        nStepsDiffAbsUAchseZeigerPosRef = lAchsId1 * 10;
                        if ((nMotorNum == 5) || (nMotorNum == 6))
                            nStepsDiffAbsUAchseZeigerPosRef = Math.Min(nStepsDiffAbsUAchseZeigerPosRef, 53000);
                        CalcSpeedWerte(ref nStepsDiffAbsZAchseZeigerPosRef, ref nStepsDiffAbsUAchseZeigerPosRef, nMajorAxis, out nSlowStop, out nSpeedWert1, out nSpeedWert2, out lTimerMaster);
                        // CalcSpeedWerte may change the end value, so the speed actually used is
                        // read back from it. If that speed now lies at or below the ramp start,
                        // CalcTimerwert recomputes the timer.
                        lAchsId1 = nStepsDiffAbsUAchseZeigerPosRef / 10;
                        if (lAchsId1 <= A.KosyRampeStart * A.StepFaktor)
                        {
                            myOutCOM.CalcTimerwert(lAchsId1, ref lTimerMaster);
                        }
                    }

                    // For the X/Y/Z-only group the command offset depends on depth correction.
                    // With DepthCorrOk and a Z axis, a request without Z gets offset 42 and the Z
                    // bit is added to the mask. A Z-only request is handled below, and every other
                    // case uses offset 3.
                    if (nMotorActive == 0)
                    {
                        if (A.DepthCorrOk)     //ZAchsenkorrektur ist erwünscht
                        {
                            if (A.MitZAchse)   //Z-Achse vorhanden
                            {
                                if ((nMotorRequest & 7) < 4)
                                {
                                    nMotorCmd = nMotorCmd + 42;
                                    nMotor2 = (nMotor2 + 4);
                                }
                                else
                                {
                                    // A Z-only move in the positive direction past the reference
                                    // point is sent as a separate radial command. Its speed is
                                    // capped at the ramp start, it is waited on, its brakes are
                                    // set back as at the end, and the method returns here.
                                    if ((nMotorRequest & 7) == 4) //nur Z-Achse wird verfahren
                                    {
                                        // The local nStepsDiffAbsZ holds 0 here, so the test
                                        // compares the current Z position with TempPosRefZ plus
                                        // PosRefZ. A negative move, or a position at or below that
                                        // sum, takes offset 3 instead.
                                        if (nBit3 == 0) //Fahrt in positiver Richtung
                                        {
                                            if (A.PosIstZ + nStepsDiffAbsZ > A.TempPosRefZ + A.PosRefZ)
                                            {
                                                lAchsId1 = Math.Min(lAchsId1, A.KosyRampeStart * A.StepFaktor);
                                                // The radial command is sent with a wait value of
                                                // 1000. Only on success do the speed, stop mode 0
                                                // and the two further bytes follow, and HandleStep
                                                // runs only when ucReady arrives.
                                                myOutCOM.SendBef((byte)UC_Codes.ucSendRadial, (byte)ARM_Codes.armLinearByPhysical, out ErrorCode, 1000);
                                                if (ErrorCode == 0)
                                                {
                                                    myOutCOM.SendByte(lAchsId1); //hSpeed
                                                    myOutCOM.SendByte(0);      //hStopMode
                                                    myOutCOM.SendByte(2);
                                                    myOutCOM.SendByte(2);

                                                    myOutCOM.WaitCode((byte)UC_Codes.ucReady, out ErrorCode);
                                                    if (ErrorCode == 0)
                                                    {
                                                        myOutCOM.HandleStep(ref ErrorCode);
                                                    }
                                                }
                                                // Brakes are reset even after a failed radial move.
                                                // The first error is kept; otherwise the
                                                // SetzeBremsen result becomes ErrorCode.
                                                SetzeBremsen(nBremsAchsen, false, out nReached0);
                                                if (ErrorCode == 0) ErrorCode = nReached0;
                                                return;
                                            }
                                            else nMotorCmd = (nMotorCmd + 3);
                                        }
                                        else nMotorCmd = (nMotorCmd + 3);
                                    }
                                    else nMotorCmd = (nMotorCmd + 3);
                                }
                            }
                            else nMotorCmd = (nMotorCmd + 3);
                        }
                        else nMotorCmd = (nMotorCmd + 3);
                        // The X/Y/Z-only group sends 33 as its first byte. Groups 1 to 4 send 65
                        // and add 4 to the command, groups 5 to 9 send 67 and add 5, and group 10
                        // sends 35 and adds 5.
                        neu1 = 33;
                    }
                    else if ((nMotorActive > 0) && (nMotorActive < 5))
                    {
                        nMotorCmd = (nMotorCmd + 4);
                        neu1 = 65;
                    }
                    else if ((nMotorActive >= 5) && (nMotorActive < 10))
                    {
                        nMotorCmd = (nMotorCmd + 5);
                        neu1 = 67;
                    }
                    else
                    {
                        nMotorCmd = (nMotorCmd + 5);
                        neu1 = 35;
                    }
                }
                else
                {
                    // With SpeedFlag 0 the speed starts from the VG00 limit for the axis count,
                    // kept at least 1. BremsFaktor is then applied as a percentage with no lower
                    // bound and no dTime/path scaling. Example: VG00Max2Achs 300 at BremsFaktor 80
                    // gives 240.
                    switch (GetNumAxis((nMotor2 & (int)enumAchsCodes.aIsActive)))
                    {
                        case 1:
                            lAchsId1 = Math.Max(1, A.VG00Max1Achs);
                            break;
                        case 2:
                            lAchsId1 = Math.Max(1, A.VG00Max2Achs);
                            break;
                        case 3:
                            lAchsId1 = Math.Max(1, A.VG00Max3Achs);
                            break;
                        default:
                            lAchsId1 = Math.Max(1, A.VG00Max4Achs);
                            break;
                    }
                    lAchsId1 = lAchsId1 * A.BremsFaktor / 100;

                    nSlowStart = lAchsId1;

                    // The same per-axis ratio limit as in the other branch lowers the speed,
                    // tracking only the integer value.
                    if ((nMotor2 & 4) != 0)
                    {
                        nRatioZ = (int)Math.Max(1, lStepDiffAbsZSave * 100 / dTime);
                        if (nRatioZ > A.BremsZFaktor)
                            nSlowStart = Math.Min(nSlowStart, Math.Max(1, (lAchsId1 * A.BremsZFaktor / nRatioZ)));
                    }

                    if ((nMotor2 & 8) != 0)
                    {
                        nRatioU = (int)Math.Max(1, lStepDiffAbsUSave * 100 / dTime);
                        if (nRatioU > A.BremsUFaktor)
                            nSlowStart = Math.Min(nSlowStart, Math.Max(1, (lAchsId1 * A.BremsUFaktor / nRatioU)));
                    }

                    if ((nMotor2 & 1) != 0)
                    {
                        nRatioX = (int)Math.Max(1, lStepDiffAbsXSave * 100 / dTime);
                        if (nRatioX > A.BremsXFaktor)
                            nSlowStart = Math.Min(nSlowStart, Math.Max(1, (lAchsId1 * A.BremsXFaktor / nRatioX)));
                    }

                    if ((nMotor2 & 2) != 0)
                    {
                        nRatioY = (int)Math.Max(1, lStepDiffAbsYSave * 100 / dTime);
                        if (nRatioY > A.BremsYFaktor)
                            nSlowStart = Math.Min(nSlowStart, Math.Max(1, (lAchsId1 * A.BremsYFaktor / nRatioY)));
                    }

                    if ((nMotor2 & 64) != 0)
                    {
                        nRatioB = (int)Math.Max(1, lStepDiffAbsBSave * 100 / dTime);
                        if (nRatioB > A.BremsBFaktor)
                            nSlowStart = Math.Min(nSlowStart, Math.Max(1, (lAchsId1 * A.BremsBFaktor / nRatioB)));
                    }

                    if ((nMotor2 & 128) != 0)
                    {
                        nRatioA = (int)Math.Max(1, lStepDiffAbsASave * 100 / dTime);
                        if (nRatioA > A.BremsAFaktor)
                            nSlowStart = Math.Min(nSlowStart, Math.Max(1, (lAchsId1 * A.BremsAFaktor / nRatioA)));
                    }

                    if ((nMotor2 & 32) != 0)
                    {
                        nRatioC = (int)Math.Max(1, lStepDiffAbsCSave * 100 / dTime);
                        if (nRatioC > A.BremsCFaktor)
                        {
                            // dSlowStop is set on this branch but is not sent afterwards; only
                            // nSlowStop from CalcSpeedWerte goes out.
                            nSlowStart = Math.Min(nSlowStart, Math.Max(1, (lAchsId1 * A.BremsCFaktor / nRatioC)));
                            dSlowStop = (float)Math.Min(dSlowStop, Math.Max(0.01, (lAchsIdOut1 * A.BremsCFaktor / nRatioC)));
                        }
                    }

                    lAchsId1 = nSlowStart;

                    // The conversion per major axis matches the other branch, for the integer
                    // speed only.
                    switch (nMotorNum)
                    {
                        case 0:
                            lAchsId1 = (int)Math.Max(1, lAchsId1 / A.AchsFaktorX_100);
                            break;
                        case 1:
                            lAchsId1 = (int)Math.Max(1, lAchsId1 / A.AchsFaktorY_100);
                            break;
                        case 2:
                            lAchsId1 = (int)Math.Max(1, lAchsId1 / A.AchsFaktorZ_100);
                            break;
                        case 3:
                            lAchsId1 = Math.Max(1, lAchsId1 * A.StepFaktor);
                            break;
                        case 4:
                            break;
                        case 5:
                            if ((A.Kundennummer == 25536) || (A.Kundennummer == 26002)) lAchsId1 = (int)Math.Max(1, lAchsId1 * A.StepFaktorAB);
                            else
                            {
                                if (A.AAxisMode == 0) lAchsId1 = (int)Math.Max(1, lAchsId1 / A.AchsFaktorA_100);
                                else lAchsId1 = (int)Math.Max(1, lAchsId1 * A.StepFaktorAB);
                            }
                            break;
                        case 6:
                            if ((A.Kundennummer == 25536) || (A.Kundennummer == 26002)) lAchsId1 = (int)Math.Max(1, lAchsId1 * A.StepFaktorAB);
                            else
                            {
                                if (A.BAxisMode == 0) lAchsId1 = (int)Math.Max(1, lAchsId1 / A.AchsFaktorB_100);
                                else lAchsId1 = (int)Math.Max(1, lAchsId1 * A.StepFaktorAB);
                            }
                            break;
                    }

                    // This branch has no slow-motion check, so A.SlowOffset keeps the 0 set at the
                    // start of the method.
                    lAchsId1 = (int)Math.Min(lAchsId1, A.MaxFreq / 10);
                    if (lAchsId1 <= A.KosyRampeStart * A.StepFaktor)
                    {
                        nStepsDiffAbsZAchseZeigerPosRef = lAchsId1 * 10;
                        nStepsDiffAbsUAchseZeigerPosRef = lAchsId1 * 10;
                        // The ramp split matches the other branch: one call with equal start and
                        // end when below KosyRampeStart * StepFaktor, otherwise a ramp whose end
                        // value is read back.
                        CalcSpeedWerte(ref nStepsDiffAbsZAchseZeigerPosRef, ref nStepsDiffAbsUAchseZeigerPosRef, nMajorAxis, out nSlowStop, out nSpeedWert1, out nSpeedWert2, out lTimerMaster);
                        myOutCOM.CalcTimerwert(lAchsId1, ref lTimerMaster);
                    }
                    else
                    {
                        nStepsDiffAbsZAchseZeigerPosRef = A.KosyRampeStart * A.StepFaktor * 10;
                        nStepsDiffAbsUAchseZeigerPosRef = lAchsId1 * 10;
                        if ((nMotorNum == 5) || (nMotorNum == 6)) nStepsDiffAbsUAchseZeigerPosRef = Math.Min(nStepsDiffAbsUAchseZeigerPosRef, 53000);
                        CalcSpeedWerte(ref nStepsDiffAbsZAchseZeigerPosRef, ref nStepsDiffAbsUAchseZeigerPosRef, nMajorAxis, out nSlowStop, out nSpeedWert1, out nSpeedWert2, out lTimerMaster);
                        lAchsId1 = nStepsDiffAbsUAchseZeigerPosRef / 10;
                        if (lAchsId1 <= A.KosyRampeStart * A.StepFaktor)
                        {
                            myOutCOM.CalcTimerwert(lAchsId1, ref lTimerMaster);
                        }
                    }
                    // The command offset and first byte follow the same rule as the other branch,
                    // without the Z depth correction.
                    if (nMotorActive == 0)
                    {
                        nMotorCmd = nMotorCmd + 3;
                        neu1 = 33;
                    }
                    else
                    {
                        if ((nMotorActive > 0) && (nMotorActive < 5))
                        {
                            nMotorCmd = (nMotorCmd + 4);
                            neu1 = 65;
                        }
                        else if ((nMotorActive >= 5) && (nMotorActive < 10))
                        {
                            nMotorCmd = (nMotorCmd + 5);
                            neu1 = 67;
                        }
                        else
                        {
                            nMotorCmd = (nMotorCmd + 5);
                            neu1 = 35;
                        }
                    }
                    // When alsSpielAusgleich is set, the first byte is 29 whatever the group; this
                    // override exists only in the zero-SpeedFlag branch.
                    if (alsSpielAusgleich)
                    {
                        neu1 = 29;
                    }
                }

                // The first byte goes out now. The controller is then waited on for ucStartOK
                // before the rest of the block is sent.
                myOutCOM.SendByte(neu1);
                // With a Z axis present, the aZAchse code is always or-ed into the sent mask, even
                // when Z does not move.
                if (A.MitZAchse)
                {
                    nMotor2 = nMotor2 | (int)enumAchsCodes.aZAchse;
                }
                // The command index is tripled, and after the wait SlowOffset is added. Example: X
                // major, X/Y/Z only, no correction gives (0 + 3) * 3 = 9. Y major with U gives (1
                // + 28 + 4) * 3 = 99. With depth correction, (0 + 42) * 3 = 126, or 254 with the
                // slow-motion 128.
                nMotorCmd *= 3;

                // The used speed is turned back into position units through the major axis's
                // factor; the C factor is also divided by 100.
                switch (nMotorNum)
                {
                    case 0:
                        dSave = lAchsId1 * A.AchsFaktorX;
                        break;
                    case 1:
                        dSave = lAchsId1 * A.AchsFaktorY;
                        break;
                    case 2:
                        dSave = lAchsId1 * A.AchsFaktorZ;
                        break;
                    case 3:
                        dSave = lAchsId1 * A.AchsFaktorU;
                        break;
                    case 4:
                        dSave = lAchsId1 * A.AchsFaktorC / 100;
                        break;
                    case 6:
                        dSave = lAchsId1 * A.AchsFaktorB;
                        break;
                    case 5:
                        dSave = lAchsId1 * A.AchsFaktorA;
                        break;
                }

                // RealLowSpeed is the path length divided by dTime / dSave. Example: path 500,
                // dTime 400 and dSave 0.8 give 500 / 500 + 0.5 = 1.5. The value is stored in A and
                // listeners are notified before the wait.
                double lAchsId2 = dTime / dSave;
                fRealLowSpeed = (float)(lDistStepsTotal / lAchsId2 + 0.5);
                A.RealLowSpeed = fRealLowSpeed;
                OnMoveKosy_ValueChanged(8);
                myOutCOM.WaitCode((byte)UC_Codes.ucStartOK, out ErrorCode);
                nMotorCmd += A.SlowOffset;

                if (ErrorCode == 0)
                {
                    // The block goes out in a fixed order: command, mask, stop value, two speed
                    // values, master timer, direction byte, major count, then minor counts. Slots
                    // 2 and 3 are always sent, slot 4 from group 1, slot 5 from group 5, and slots
                    // 6 and 7 only for group 10, matching the command group.
                    myOutCOM.SendByte(nMotorCmd);
                    myOutCOM.SendByte(nMotor2);
                    // Send errors come back through the ref argument, and the following sends
                    // still run.
                    myOutCOM.SendLong(nSlowStop, ref ErrorCode);
                    myOutCOM.SendInt(nSpeedWert1, ref ErrorCode);
                    myOutCOM.SendInt(nSpeedWert2, ref ErrorCode);
                    myOutCOM.SendLongInt(lTimerMaster, ref ErrorCode);
                    myOutCOM.SendByte(nMotorNoANum);
                    myOutCOM.SendLong(nMajorAxis, ref ErrorCode);
                    myOutCOM.SendLong(nMinorAxis2, ref ErrorCode);
                    myOutCOM.SendLong(nMinorAxis3, ref ErrorCode);
                    if (nMotorActive > 0)
                    {
                        myOutCOM.SendLong(nMinorAxis4, ref ErrorCode);
                    }
                    if (nMotorActive >= 5)
                    {
                        myOutCOM.SendLong(nMinorAxis5, ref ErrorCode);
                    }
                    if (nMotorActive >= 10)
                    {
                        myOutCOM.SendLong(nMinorAxis6, ref ErrorCode);
                        myOutCOM.SendLong(nMinorAxis7, ref ErrorCode);
                    }

                    // After the block, the controller is waited on for ucReady, and HandleStep
                    // runs only if that wait succeeds.
                    myOutCOM.WaitCode((byte)UC_Codes.ucReady, out ErrorCode);
                    if (ErrorCode == 0)
                    {
                        myOutCOM.HandleStep(ref ErrorCode);
                    }
                }
                // Brakes are reset with false after every attempt that got past the brake setup,
                // including failed ones. The first error is kept; otherwise the SetzeBremsen
                // result becomes ErrorCode.
                SetzeBremsen(nBremsAchsen, false, out nReached0);
                if (ErrorCode == 0) ErrorCode = nReached0;
            }
        }

    }
}
