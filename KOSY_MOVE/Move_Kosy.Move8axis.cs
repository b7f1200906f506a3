using System;
using System.Runtime.CompilerServices;
using KOSY_UTILS;

namespace KOSY_MOVE
{
    public partial class Move_Kosy
    {
        /// <summary>
        /// Moves up to eight axes together. MotorAchsen is a bit mask (bit 0 = X … bit 7 = V), and
        /// only the low 8 bits are used. Wege must hold 8 entries. ErrorCode 0 means success, or
        /// that there was nothing to move.
        /// </summary>
        public void Move8axis(int MotorAchsen, int MassArt, int SpeedFlag, double[] Wege, bool MNPbezogen, out int ErrorCode)
        {
            int index = 0;
            double num = 0.0;
            double num9 = 0.0;
            double num11 = 0.0;
            int num12 = 0;
            float num13 = 0f;
            int num14 = 0;
            int num15 = 0;
            int num16 = 0;
            int num17 = 0;
            int num18 = 0;
            int num19 = 0;
            int num20 = 0;
            int num21 = 0;
            double num22 = 0.0;
            double num23 = 0.0;
            int num24 = 0;
            ErrorCode = 0;
            int index2 = 0;
            int[] array = new int[8];
            double[] array2 = new double[8];
            double[] array3 = new double[8];
            double[] array4 = new double[8];
            double[] array5 = new double[8];
            int[] array6 = new int[8];
            int[] array7 = new int[8];
            int[] array8 = new int[8];
            double[] array9 = new double[8];
            int num25 = 0;
            MotorAchsen &= 255;
            // The display is refreshed before the target positions are calculated.
            this.OnMoveKosy_ValueChanged(8);
            array2[0] = DAT.A.PosSollX;
            array3[0] = DAT.A.PosIstX;
            array6[0] = DAT.A.StepsSollX;
            array7[0] = DAT.A.StepsIstX;
            array8[0] = DAT.A.StepsMaxX;
            array2[1] = DAT.A.PosSollY;
            array3[1] = DAT.A.PosIstY;
            array6[1] = DAT.A.StepsSollY;
            array7[1] = DAT.A.StepsIstY;
            array8[1] = DAT.A.StepsMaxY;
            array2[2] = DAT.A.PosSollZ;
            array3[2] = DAT.A.PosIstZ;
            array6[2] = DAT.A.StepsSollZ;
            array7[2] = DAT.A.StepsIstZ;
            array8[2] = DAT.A.StepsMaxZ;
            array2[3] = DAT.A.PosSollU;
            array3[3] = DAT.A.PosIstU;
            array6[3] = DAT.A.StepsSollU;
            array7[3] = DAT.A.StepsIstU;
            array8[3] = DAT.A.StepsMaxU;
            array2[4] = DAT.A.PosSollC;
            array3[4] = DAT.A.PosIstC;
            array6[4] = DAT.A.StepsSollC;
            array7[4] = DAT.A.StepsIstC;
            array8[4] = DAT.A.StepsMaxC;
            array2[5] = DAT.A.PosSollB;
            array3[5] = DAT.A.PosIstB;
            array6[5] = DAT.A.StepsSollB;
            array7[5] = DAT.A.StepsIstB;
            array8[5] = DAT.A.StepsMaxB;
            array2[6] = DAT.A.PosSollA;
            array3[6] = DAT.A.PosIstA;
            array6[6] = DAT.A.StepsSollA;
            array7[6] = DAT.A.StepsIstA;
            array8[6] = DAT.A.StepsMaxA;
            array2[7] = DAT.A.PosSollV;
            array3[7] = DAT.A.PosIstV;
            array6[7] = DAT.A.StepsSollV;
            array7[7] = DAT.A.StepsIstV;
            array8[7] = DAT.A.StepsMaxV;
            array4[0] = DAT.A.TempPosRefX;
            array5[0] = DAT.A.PosRefX;
            array9[0] = DAT.A.AchsFaktorX;
            array4[1] = DAT.A.TempPosRefY;
            array5[1] = DAT.A.PosRefY;
            array9[1] = DAT.A.AchsFaktorY;
            array4[2] = DAT.A.TempPosRefZ;
            array5[2] = DAT.A.PosRefZ;
            array9[2] = DAT.A.AchsFaktorZ;
            array4[3] = DAT.A.TempPosRefU;
            array5[3] = DAT.A.PosRefU;
            array9[3] = DAT.A.AchsFaktorU;
            array4[4] = DAT.A.TempPosRefC;
            array5[4] = DAT.A.PosRefC;
            array9[4] = DAT.A.AchsFaktorC;
            array4[5] = DAT.A.TempPosRefB;
            array5[5] = DAT.A.PosRefB;
            array9[5] = DAT.A.AchsFaktorB;
            array4[6] = DAT.A.TempPosRefA;
            array5[6] = DAT.A.PosRefA;
            array9[6] = DAT.A.AchsFaktorA;
            array4[7] = DAT.A.TempPosRefV;
            array5[7] = DAT.A.PosRefV;
            array9[7] = DAT.A.AchsFaktorV;
            // U (bit 8) can only be moved when control property bit 1 is set. Otherwise the call
            // returns 18 before anything else is checked.
            if ((MotorAchsen & 8) != 0 && (DAT.COMD.ControlProps & 1U) == 0U)
            {
                ErrorCode = 18;
            }
            else
            {
                if (!DAT.A.MitZAchse)
                {
                    // Clearing bit 4 drops Z from the mask on machines without a Z axis, so its
                    // distance is ignored.
                    MotorAchsen &= 65531;
                }
                // MassArt non-zero means the distance is relative to the actual position. Zero
                // means absolute: relative to the machine zero point when MNPbezogen is set,
                // otherwise to the temporary reference plus the reference offset.
                if (MNPbezogen)
                {
                    if (MassArt != 0)
                    {
                        for (int i = 0; i <= 7; i++)
                        {
                            int num26 = (int)Math.Pow(2.0, (double)i);
                            if ((num26 & MotorAchsen) != 0)
                            {
                                array2[i] = array3[i] + Wege[i];
                            }
                        }
                    }
                    else
                    {
                        for (int i = 0; i <= 7; i++)
                        {
                            int num26 = (int)Math.Pow(2.0, (double)i);
                            if ((num26 & MotorAchsen) != 0)
                            {
                                array2[i] = Wege[i];
                            }
                        }
                    }
                }
                else if (MassArt != 0)
                {
                    for (int i = 0; i <= 7; i++)
                    {
                        int num26 = (int)Math.Pow(2.0, (double)i);
                        if ((num26 & MotorAchsen) != 0)
                        {
                            array2[i] = array3[i] + Wege[i];
                        }
                    }
                }
                else
                {
                    for (int i = 0; i <= 7; i++)
                    {
                        int num26 = (int)Math.Pow(2.0, (double)i);
                        if ((num26 & MotorAchsen) != 0)
                        {
                            array2[i] = array4[i] + array5[i] + Wege[i];
                        }
                    }
                }
                checked
                {
                    for (int i = 0; i <= 7; i++)
                    {
                        int num26 = (int)Math.Pow(2.0, (double)i);
                        if ((num26 & MotorAchsen) != 0)
                        {
                            // Rounds the position to the nearest step. Because this is a checked
                            // block, a position beyond the int range throws OverflowException
                            // instead of wrapping around.
                            array6[i] = (int)(array2[i] / array9[i] + 0.5);
                            // A target must lie between 0 and the axis maximum plus 2 steps. That
                            // small margin lets a move end at the travel limit despite rounding.
                            if (0.0 <= (double)array6[i] && (double)array6[i] <= (double)(array8[i] + 2))
                            {
                                array[i] = array6[i] - array7[i];
                                if (array[i] < 0)
                                {
                                    index2 |= num26;
                                }
                                else
                                {
                                    index2 &= ~num26;
                                }
                                array[i] = Math.Abs(array[i]);
                                // Axes with no distance to travel are removed from the mask, so no
                                // step count is sent for them and they do not take part in
                                // braking.
                                if (array[i] <= 0)
                                {
                                    MotorAchsen &= ~num26;
                                }
                                else
                                {
                                    // num25 gathers only the axes that really move. It selects
                                    // which brakes are set and released.
                                    num25 |= num26;
                                }
                            }
                            else if (i == 7)
                            {
                                // Limit errors collect bits per axis. Bits 1, 2 and 4 are X, Y and
                                // Z; 32, 64 and 128 are C, B and A; V adds 19. U adds 8, because
                                // 2^3 = 8 comes from the else branch. The result is then moved
                                // into the controller's error-code ranges below.
                                ErrorCode |= 19;
                            }
                            else if (i == 6)
                            {
                                ErrorCode |= 128;
                            }
                            else if (i == 5)
                            {
                                ErrorCode |= 64;
                            }
                            else if (i == 4)
                            {
                                ErrorCode |= 32;
                            }
                            else
                            {
                                ErrorCode |= (int)Math.Pow(2.0, (double)i);
                            }
                        }
                        else
                        {
                            array[i] = 0;
                        }
                    }
                    if (ErrorCode != 0)
                    {
                        // Sums outside every range, such as 1 to 7 for X, Y and Z alone, are
                        // returned without change.
                        if (ErrorCode >= 8 && ErrorCode <= 31)
                        {
                            ErrorCode += 124;
                        }
                        else if (ErrorCode > 31 && ErrorCode <= 39)
                        {
                            ErrorCode += 171;
                        }
                        else if (ErrorCode > 63 && ErrorCode < 128)
                        {
                            ErrorCode += 183;
                        }
                        else if (ErrorCode >= 128 && ErrorCode < 192)
                        {
                            ErrorCode += 151;
                        }
                        else if (ErrorCode >= 192)
                        {
                            ErrorCode += 119;
                        }
                        return;
                    }
                    // If every selected axis is already at its target, the method returns with no
                    // error and sends nothing.
                    if (MotorAchsen == 0)
                    {
                        return;
                    }
                    int numAxis = this.GetNumAxis(MotorAchsen & 255);
                    if (numAxis <= 0 || numAxis > 8)
                    {
                        return;
                    }
                    // The U servo is switched on only when U is a servo axis that is currently
                    // off. After switching it on the code waits, and the flag is cleared so the
                    // next move skips this step.
                    if ((MotorAchsen & 8) == 8 && DAT.A.UAxisAntriebsmotor == 0 && DAT.A.ServoAusUAchse != 0)
                    {
                        this.myOutCOM.UServoAnAus(1, ref ErrorCode);
                        if (ErrorCode == 0) DAT.A.ServoAusUAchse = 0;
                        this.myOutCOM.WarteNachServoAn();
                    }
                    if (ErrorCode > 0)
                    {
                        return;
                    }
                    // The same applies to the C servo: it is switched on only when it is active,
                    // currently off and C is in the move.
                    if ((MotorAchsen & 16) == 16 && DAT.A.CodeCAchse_ServoCAchse == 0 && DAT.A.ServoCAxisActivated != 0 && DAT.A.ServoIstAus != 0)
                    {
                        this.myOutCOM.SendServoAnAus(1, ref ErrorCode);
                        DAT.A.ServoIstAus = 0;
                        this.myOutCOM.WarteNachServoAn();
                    }
                    if (ErrorCode > 0)
                    {
                        return;
                    }
                    // Step counts are copied into doubles before the sums below, so squaring them
                    // cannot overflow int even for large moves.
                    double num27 = (double)array[0];
                    double num28 = (double)array[1];
                    double num29 = (double)array[2];
                    double num30 = (double)array[3];
                    double num31 = (double)array[4];
                    double num32 = (double)array[5];
                    double num33 = (double)array[6];
                    double num34 = (double)array[7];
                    // The brakes are set for every axis that really moves before any move data is
                    // sent. Every return after this line leaves them set.
                    this.SetzeBremsen(num25, true, out ErrorCode);
                    if (ErrorCode > 0)
                    {
                        return;
                    }
                    // A non-zero return means no lead axis could be found. The lead axis is the
                    // one with the most steps; num18 receives its step count and index receives
                    // its slot. Every later speed and ramp value is scaled by that axis.
                    if (AllgUtils.MaxvalueAndIndexOfArray(array, ref num18, ref index) != 0)
                    {
                        ErrorCode = 19;
                        DAT.A.ErrorHinweis = "Fehler in Move8axis()\r\nEs wurde kein Maximum für die Leitachse gefunden.";
                        return;
                    }
                    // Path length in steps is the Euclidean norm over all eight axes. Unselected
                    // and zero-length axes hold 0, so they add nothing. Example: 300 X steps and
                    // 400 Y steps give 500.
                    num9 = num27 * num27 + num28 * num28 + num29 * num29 + num30 * num30 + num31 * num31 + num32 * num32 + num33 * num33 + num34 * num34;
                    // Convert.ToInt32 rounds half to even, so a length of 2.5 becomes 2. Because
                    // num18 is at least 1 here, this value is also at least 1, which keeps the
                    // divisions below from dividing by zero.
                    num9 = (double)Convert.ToInt32(Math.Sqrt(num9));
                    if (SpeedFlag != 0)
                    {
                        num12 = (int)Math.Max(1.0, (double)DAT.A.LowSpeed);
                        num22 = (double)((float)Math.Max(0.01, (double)DAT.A.LowSpeed));
                        int numAxis2 = this.GetNumAxis(MotorAchsen & 255);
                        switch (numAxis2)
                        {
                            case 1:
                                num12 = Math.Min(num12, DAT.A.VG01Max1Achs);
                                num22 = Math.Min(num22, (double)DAT.A.VG01Max1Achs);
                                break;
                            case 2:
                                num12 = Math.Min(num12, DAT.A.VG01Max2Achs);
                                num22 = Math.Min(num22, (double)DAT.A.VG01Max2Achs);
                                break;
                            case 3:
                                num12 = Math.Min(num12, DAT.A.VG01Max3Achs);
                                num22 = Math.Min(num22, (double)DAT.A.VG01Max3Achs);
                                break;
                            default:
                                num12 = Math.Min(num12, DAT.A.VG01Max4Achs);
                                num22 = Math.Min(num22, (double)DAT.A.VG01Max4Achs);
                                break;
                        }
                        // BremsFaktor is a percentage of the configured maximum. The integer
                        // multiply happens before the divide so the fraction is kept. The result
                        // is clamped to at least 1 so a timer value can always be derived from it.
                        num12 = Math.Max(1, num12 * DAT.A.BremsFaktor / 100);
                        // This converts the path speed into lead-axis speed by multiplying by the
                        // share of the path the lead axis covers. Example: a speed of 1000 with a
                        // lead of 400 steps on a 500-step path gives 800.
                        num12 = (int)Math.Max(1.0, (double)num18 * (double)num12 / num9);
                        // num22 is the fractional twin of num12 and follows the same steps in
                        // float precision. Its floor is 0.01 instead of 1, so very slow speeds
                        // keep their fraction.
                        num22 = (double)((float)Math.Max(0.01, num22 * (double)DAT.A.BremsFaktor / 100.0));
                        num22 = (double)((float)Math.Max(0.01, (double)num18 * num22 / num9));
                        num21 = num12;
                        num23 = num22;
                        num14 = 0;
                        if ((MotorAchsen & 1) == 1)
                        {
                            // This is the axis's share of the lead-axis travel as a percentage,
                            // from 1 to 100. Only an axis whose share is above its braking factor
                            // lowers the common speed.
                            num14 = (int)Math.Max(1.0, num27 * 100.0 / (double)num18);
                            if (num14 > DAT.A.BremsXFaktor)
                            {
                                // The reduced speed is scaled by factor/share. Example: a speed of
                                // 800, a factor of 50 and a share of 80 give 500. The minimum
                                // across all axes wins, so the slowest-limited axis governs the
                                // whole move.
                                num21 = Math.Min(num21, Math.Max(1, num12 * DAT.A.BremsXFaktor / num14));
                                num23 = (double)((float)Math.Min(num23, Math.Max(0.01, num22 * (double)DAT.A.BremsXFaktor / (double)num14)));
                            }
                        }
                        num14 = 0;
                        if ((MotorAchsen & 2) == 2)
                        {
                            num14 = (int)Math.Max(1.0, num28 * 100.0 / (double)num18);
                            if (num14 > DAT.A.BremsYFaktor)
                            {
                                num21 = Math.Min(num21, Math.Max(1, num12 * DAT.A.BremsYFaktor / num14));
                                num23 = (double)((float)Math.Min(num23, Math.Max(0.01, num22 * (double)DAT.A.BremsYFaktor / (double)num14)));
                            }
                        }
                        num14 = 0;
                        if ((MotorAchsen & 4) == 4)
                        {
                            num14 = (int)Math.Max(1.0, num29 * 100.0 / (double)num18);
                            if (num14 > DAT.A.BremsZFaktor)
                            {
                                num21 = Math.Min(num21, Math.Max(1, num12 * DAT.A.BremsZFaktor / num14));
                                num23 = (double)((float)Math.Min(num23, Math.Max(0.01, num22 * (double)DAT.A.BremsZFaktor / (double)num14)));
                            }
                        }
                        num14 = 0;
                        if ((MotorAchsen & 8) == 8)
                        {
                            num14 = (int)Math.Max(1.0, num30 * 100.0 / (double)num18);
                            if (num14 > DAT.A.BremsUFaktor)
                            {
                                num21 = Math.Min(num21, Math.Max(1, num12 * DAT.A.BremsUFaktor / num14));
                                num23 = (double)((float)Math.Min(num23, Math.Max(0.01, num22 * (double)DAT.A.BremsUFaktor / (double)num14)));
                            }
                        }
                        num14 = 0;
                        if ((MotorAchsen & 16) == 16)
                        {
                            num14 = (int)Math.Max(1.0, num31 * 100.0 / (double)num18);
                            if (num14 > DAT.A.BremsCFaktor)
                            {
                                num21 = Math.Min(num21, Math.Max(1, num12 * DAT.A.BremsCFaktor / num14));
                                num23 = (double)((float)Math.Min(num23, Math.Max(0.01, num22 * (double)DAT.A.BremsCFaktor / (double)num14)));
                            }
                        }
                        num14 = 0;
                        if ((MotorAchsen & 32) == 32)
                        {
                            num14 = (int)Math.Max(1.0, num32 * 100.0 / (double)num18);
                            if (num14 > DAT.A.BremsBFaktor)
                            {
                                num21 = Math.Min(num21, Math.Max(1, num12 * DAT.A.BremsBFaktor / num14));
                                num23 = (double)((float)Math.Min(num23, Math.Max(0.01, num22 * (double)DAT.A.BremsBFaktor / (double)num14)));
                            }
                        }
                        num14 = 0;
                        if ((MotorAchsen & 64) == 64)
                        {
                            num14 = (int)Math.Max(1.0, num33 * 100.0 / (double)num18);
                            if (num14 > DAT.A.BremsAFaktor)
                            {
                                num21 = Math.Min(num21, Math.Max(1, num12 * DAT.A.BremsAFaktor / num14));
                                num23 = (double)((float)Math.Min(num23, Math.Max(0.01, num22 * (double)DAT.A.BremsAFaktor / (double)num14)));
                            }
                        }
                        num14 = 0;
                        if ((MotorAchsen & 128) == 128)
                        {
                            num14 = (int)Math.Max(1.0, num34 * 100.0 / (double)num18);
                            if (num14 > DAT.A.BremsVFaktor)
                            {
                                num21 = Math.Min(num21, Math.Max(1, num12 * DAT.A.BremsVFaktor / num14));
                                num23 = (double)((float)Math.Min(num23, Math.Max(0.01, num22 * (double)DAT.A.BremsVFaktor / (double)num14)));
                            }
                        }
                        num12 = num21;
                        num22 = (double)num23;
                        // This converts the speed into lead-axis units. Linear axes X, Y and Z
                        // divide by 100 times their axis factor. U multiplies by StepFaktor. C
                        // stays unchanged. B and A depend on the customer number and the axis
                        // mode. V matches no case and is left unscaled.
                        switch (index)
                        {
                            // Index 7 falls through every case here, so a move led by V keeps
                            // num12 as it is.
                            case 0:
                            case 1:
                            case 2:
                                {
                                    double num35 = array9[index] * 100.0;
                                    num12 = (int)Math.Max(1.0, (double)num12 / num35);
                                    num22 = (double)((float)Math.Max(0.01, num22 / num35));
                                    break;
                                }
                            case 3:
                                num12 = Math.Max(1, num12 * DAT.A.StepFaktor);
                                num22 = (double)((float)Math.Max(0.01, num22 * (double)DAT.A.StepFaktor));
                                break;
                            case 4:
                                break;
                            case 5:
                                if (DAT.A.Kundennummer == 25536 || DAT.A.Kundennummer == 26002)
                                {
                                    num12 = (int)Math.Max(1.0, (double)num12 * DAT.A.StepFaktorAB);
                                    num22 = (double)((float)Math.Max(0.01, num22 * (double)DAT.A.StepFaktorAB));
                                }
                                else if (DAT.A.BAxisMode == 0)
                                {
                                    double num35 = array9[index] * 100.0;
                                    num12 = (int)Math.Max(1.0, (double)num12 / num35);
                                    num22 = (double)((float)Math.Max(0.01, num22 / num35));
                                }
                                else
                                {
                                    num12 = (int)Math.Max(1.0, (double)num12 * DAT.A.StepFaktorAB);
                                    num22 = (double)((float)Math.Max(0.01, num22 * (double)DAT.A.StepFaktorAB));
                                }
                                break;
                            case 6:
                                if (DAT.A.Kundennummer == 25536 || DAT.A.Kundennummer == 26002)
                                {
                                    num12 = (int)Math.Max(1.0, (double)num12 * DAT.A.StepFaktorAB);
                                    num22 = (double)((float)Math.Max(0.01, num22 * (double)DAT.A.StepFaktorAB));
                                }
                                else if (DAT.A.AAxisMode == 0)
                                {
                                    double num35 = array9[index] * 100.0;
                                    num12 = (int)Math.Max(1.0, (double)num12 / num35);
                                    num22 = (double)((float)Math.Max(0.01, num22 / num35));
                                }
                                else
                                {
                                    num12 = (int)Math.Max(1.0, (double)num12 * DAT.A.StepFaktorAB);
                                    num22 = (double)((float)Math.Max(0.01, num22 * (double)DAT.A.StepFaktorAB));
                                }
                                break;
                        }
                    }
                    else
                    {
                        int numAxis2 = this.GetNumAxis(MotorAchsen & 255);
                        switch (numAxis2)
                        {
                            case 1:
                                num12 = Math.Max(1, DAT.A.VG00Max1Achs);
                                break;
                            case 2:
                                num12 = Math.Max(1, DAT.A.VG00Max2Achs);
                                break;
                            case 3:
                                num12 = Math.Max(1, DAT.A.VG00Max3Achs);
                                break;
                            default:
                                num12 = Math.Max(1, DAT.A.VG00Max4Achs);
                                break;
                        }
                        num12 = Math.Max(1, num12 * DAT.A.BremsFaktor / 100);
                        num21 = num12;
                        num14 = 0;
                        if ((MotorAchsen & 1) == 1)
                        {
                            num14 = (int)Math.Max(1.0, num27 * 100.0 / (double)num18);
                            if (num14 > DAT.A.BremsXFaktor)
                            {
                                num21 = Math.Min(num21, Math.Max(1, num12 * DAT.A.BremsXFaktor / num14));
                            }
                        }
                        num14 = 0;
                        if ((MotorAchsen & 2) == 2)
                        {
                            num14 = (int)Math.Max(1.0, num28 * 100.0 / (double)num18);
                            if (num14 > DAT.A.BremsYFaktor)
                            {
                                num21 = Math.Min(num21, Math.Max(1, num12 * DAT.A.BremsYFaktor / num14));
                            }
                        }
                        num14 = 0;
                        if ((MotorAchsen & 4) == 4)
                        {
                            num14 = (int)Math.Max(1.0, num29 * 100.0 / (double)num18);
                            if (num14 > DAT.A.BremsZFaktor)
                            {
                                num21 = Math.Min(num21, Math.Max(1, num12 * DAT.A.BremsZFaktor / num14));
                            }
                        }
                        num14 = 0;
                        if ((MotorAchsen & 8) == 8)
                        {
                            num14 = (int)Math.Max(1.0, num30 * 100.0 / (double)num18);
                            if (num14 > DAT.A.BremsUFaktor)
                            {
                                num21 = Math.Min(num21, Math.Max(1, num12 * DAT.A.BremsUFaktor / num14));
                            }
                        }
                        num14 = 0;
                        if ((MotorAchsen & 16) == 16)
                        {
                            num14 = (int)Math.Max(1.0, num31 * 100.0 / (double)num18);
                            if (num14 > DAT.A.BremsCFaktor)
                            {
                                num21 = Math.Min(num21, Math.Max(1, num12 * DAT.A.BremsCFaktor / num14));
                            }
                        }
                        num14 = 0;
                        if ((MotorAchsen & 32) == 32)
                        {
                            num14 = (int)Math.Max(1.0, num32 * 100.0 / (double)num18);
                            if (num14 > DAT.A.BremsBFaktor)
                            {
                                num21 = Math.Min(num21, Math.Max(1, num12 * DAT.A.BremsBFaktor / num14));
                            }
                        }
                        num14 = 0;
                        if ((MotorAchsen & 64) == 64)
                        {
                            num14 = (int)Math.Max(1.0, num33 * 100.0 / (double)num18);
                            if (num14 > DAT.A.BremsAFaktor)
                            {
                                num21 = Math.Min(num21, Math.Max(1, num12 * DAT.A.BremsAFaktor / num14));
                            }
                        }
                        num14 = 0;
                        if ((MotorAchsen & 128) == 128)
                        {
                            num14 = (int)Math.Max(1.0, num34 * 100.0 / (double)num18);
                            if (num14 > DAT.A.BremsVFaktor)
                            {
                                num21 = Math.Min(num21, Math.Max(1, num12 * DAT.A.BremsVFaktor / num14));
                            }
                        }
                        num12 = num21;
                        switch (index)
                        {
                            case 0:
                            case 1:
                            case 2:
                                {
                                    double num35 = array9[index] * 100.0;
                                    num12 = (int)Math.Max(1.0, (double)num12 / num35);
                                    break;
                                }
                            case 3:
                                num12 = Math.Max(1, num12 * DAT.A.StepFaktor);
                                break;
                            case 4:
                                break;
                            case 5:
                                if (DAT.A.Kundennummer == 25536 || DAT.A.Kundennummer == 26002)
                                {
                                    num12 = (int)Math.Max(1.0, (double)num12 * DAT.A.StepFaktorAB);
                                }
                                else if (DAT.A.BAxisMode == 0)
                                {
                                    double num35 = array9[index] * 100.0;
                                    num12 = (int)Math.Max(1.0, (double)num12 / num35);
                                }
                                else
                                {
                                    num12 = (int)Math.Max(1.0, (double)num12 * DAT.A.StepFaktorAB);
                                }
                                break;
                            case 6:
                                if (DAT.A.Kundennummer == 25536 || DAT.A.Kundennummer == 26002)
                                {
                                    num12 = (int)Math.Max(1.0, (double)num12 * DAT.A.StepFaktorAB);
                                }
                                else if (DAT.A.AAxisMode == 0)
                                {
                                    double num35 = array9[index] * 100.0;
                                    num12 = (int)Math.Max(1.0, (double)num12 / num35);
                                }
                                else
                                {
                                    num12 = (int)Math.Max(1.0, (double)num12 * DAT.A.StepFaktorAB);
                                }
                                break;
                        }
                    }
                    // The speed is capped at a tenth of MaxFreq. The division is unsigned, and the
                    // long cast avoids a signed/unsigned comparison.
                    num12 = (int)Math.Min((long)num12, (long)(DAT.A.MaxFreq / 10U));
                    num22 = Math.Min(num22, (double)(DAT.A.MaxFreq / 10U));
                    DAT.A.RealLowSpeed = num22;
                    // The ramp is used only when the target speed is above the start/stop speed.
                    // The values are passed ×10, and CalcSpeedWerte may lower the end speed, so
                    // num12 is read back afterwards.
                    if (num12 > DAT.A.KosyRampeStart * DAT.A.StepFaktor)
                    {
                        num14 = DAT.A.KosyRampeStart * DAT.A.StepFaktor * 10;
                        num15 = num12 * 10;
                        if (index == 6 || index == 5)
                        {
                            // Moves led by B or A cap the ramp end value at 53000, which is 5300
                            // after the divide by 10.
                            num15 = Math.Min(num15, 53000);
                        }
                        this.CalcSpeedWerte(ref num14, ref num15, num18, out num16, out num17, out num19, out num20);
                        num12 = num15 / 10;
                        // If the ramp dropped the end speed to the start speed or below, the timer
                        // value is worked out again directly from that speed.
                        if (num12 <= DAT.A.KosyRampeStart * DAT.A.StepFaktor)
                        {
                            this.myOutCOM.CalcTimerwert(num12, ref num20);
                        }
                    }
                    else if ((DAT.COMD.ControlProps & 64U) == 64U && SpeedFlag != 0)
                    {
                        this.CalcStartStopMasterTimerwertCursorSng((double)num22, out num20);
                    }
                    else
                    {
                        // Start and end are equal here, so the profile is flat with no
                        // acceleration.
                        num14 = num12 * 10;
                        num15 = num12 * 10;
                        this.CalcSpeedWerte(ref num14, ref num15, num18, out num16, out num17, out num19, out num20);
                        this.myOutCOM.CalcTimerwert(num12, ref num20);
                    }
                    switch (index)
                    {
                        case 0:
                        case 1:
                        case 2:
                        case 3:
                        case 5:
                        case 6:
                        case 7:
                            // num is the lead speed in length units. The default case cannot be
                            // reached because index is 0 to 7.
                            num = (double)num12 * array9[index];
                            break;
                        case 4:
                            // The C axis factor is held ×100, so it is divided back down here.
                            num = (double)num12 * array9[index] / 100.0;
                            break;
                        // Only reached if index were outside 0 to 7. That would make num11
                        // infinite and the shown speed 0.
                        default:
                            num = 0.0;
                            break;
                    }
                    // Time is lead steps divided by lead speed. Path steps divided by that time
                    // gives the real feed that is shown. Example: 400 steps at 800 per unit gives
                    // 0.5, and a 500-step path then gives 1000.
                    num11 = (double)num18 / num;
                    num13 = (float)(num9 / num11 + 0.5);
                    DAT.A.RealLowSpeed = num13;
                    this.OnMoveKosy_ValueChanged(8);
                    // Byte 244 opens the coordinated-move command. Parameters are sent only after
                    // the controller answers with 22, and their order must match what the
                    // controller reads.
                    this.myOutCOM.SendByte(244);
                    this.myOutCOM.WaitCode(22, out ErrorCode);
                    if (ErrorCode == 0)
                    {
                        this.myOutCOM.SendByte((byte)MotorAchsen);
                        this.myOutCOM.SendLong(num16, ref ErrorCode);
                        this.myOutCOM.SendInt(num17, ref ErrorCode);
                        this.myOutCOM.SendInt(num19, ref ErrorCode);
                        this.myOutCOM.SendLongInt(num20, ref ErrorCode);
                        // Bit set means negative direction for that axis. The step counts that
                        // follow are absolute values, sent only for axes still in the mask and in
                        // ascending bit order.
                        this.myOutCOM.SendByte((byte)index2);
                        if ((MotorAchsen & 1) == 1)
                        {
                            this.myOutCOM.SendLong(array[0], ref ErrorCode);
                        }
                        if ((MotorAchsen & 2) == 2)
                        {
                            this.myOutCOM.SendLong(array[1], ref ErrorCode);
                        }
                        if ((MotorAchsen & 4) == 4)
                        {
                            this.myOutCOM.SendLong(array[2], ref ErrorCode);
                        }
                        if ((MotorAchsen & 8) == 8)
                        {
                            this.myOutCOM.SendLong(array[3], ref ErrorCode);
                        }
                        if ((MotorAchsen & 16) == 16)
                        {
                            this.myOutCOM.SendLong(array[4], ref ErrorCode);
                        }
                        if ((MotorAchsen & 32) == 32)
                        {
                            this.myOutCOM.SendLong(array[5], ref ErrorCode);
                        }
                        if ((MotorAchsen & 64) == 64)
                        {
                            this.myOutCOM.SendLong(array[6], ref ErrorCode);
                        }
                        if ((MotorAchsen & 128) == 128)
                        {
                            this.myOutCOM.SendLong(array[7], ref ErrorCode);
                        }
                        // Code 6 acknowledges the full parameter block. HandleStep then follows
                        // the move itself.
                        this.myOutCOM.WaitCode(6, out ErrorCode);
                        if (ErrorCode == 0)
                        {
                            this.myOutCOM.HandleStep(ref ErrorCode);
                        }
                    }
                    // The brakes are released on every path after the move command starts, even if
                    // sending failed. That release error is reported only if the move itself
                    // reported none.
                    this.SetzeBremsen(num25, false, out num24);
                    if (ErrorCode == 0)
                    {
                        ErrorCode = num24;
                    }
                }
            }
        }

        /// <summary>
        /// The four-axis form always uses positions relative to the reference, never the machine
        /// zero point. C, B, A and V get distance 0.
        /// </summary>
        public void SpoolMove8axis(int MotorAchsen, int MassArt, int SpeedFlag, double WegX, double WegY, double WegZ, double WegU, out int ErrorCode)
        {
            bool mNPbezogen = false;
            double[] array = new double[8];
            array[0] = WegX;
            array[1] = WegY;
            array[2] = WegZ;
            array[3] = WegU;
            // This call goes to the spool overload that takes the array, which is a different
            // method from Move8axis.
            this.SpoolMove8axis(MotorAchsen, MassArt, SpeedFlag, array, mNPbezogen, out ErrorCode);
        }

        public void SpoolMove8axis(int MotorAchsen, int MassArt, int SpeedFlag, double WegX, double WegY, double WegZ, double WegU, double WegC, double WegB, double WegA, double WegV, bool MNPbezogen, out int ErrorCode)
        {
            double[] array = new double[8];
            array[0] = WegX;
            array[1] = WegY;
            array[2] = WegZ;
            array[3] = WegU;
            array[4] = WegC;
            array[5] = WegB;
            array[6] = WegA;
            array[7] = WegV;
            this.SpoolMove8axis(MotorAchsen, MassArt, SpeedFlag, array, MNPbezogen, out ErrorCode);
        }
    }
}
