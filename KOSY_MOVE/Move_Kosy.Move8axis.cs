/*
 * Plans one coordinated move of up to eight axes and sends it to the controller; the two
 * SpoolMove8axis overloads pack single axis values into an array. Move8axis copies each axis'
 * target, actual and step values from DAT.A into local arrays. It builds new targets from Wege
 * according to MassArt and MNPbezogen, then turns them into step counts with range checks. From
 * the step counts it picks the lead axis and derives a speed from the DAT.A tables, brake factors
 * and lead-axis scaling, then gets ramp and timer values from CalcSpeedWerte or the timer helpers.
 * It switches servos on where needed, sets the brakes, sends command 244 with the mask, speeds,
 * directions and steps over myOutCOM, waits for the controller, runs HandleStep and releases the
 * brakes.
 */
using System;
using System.Runtime.CompilerServices;
using KOSY_UTILS;

namespace KOSY_MOVE
{
    public partial class Move_Kosy
    {
        /// <summary>
        /// Moves the axes whose bits are set in MotorAchsen, where bit i selects slot i in the
        /// order X, Y, Z, U, C, B, A, V. Wege needs an entry for each selected slot; entries of
        /// unselected slots are not read. A non-zero MassArt makes Wege relative to the actual
        /// position, and zero makes it absolute. A non-zero SpeedFlag takes the LowSpeed/VG01 speed
        /// path, and zero takes the VG00 path. ErrorCode is 0 on success and also when there is
        /// nothing to move.
        /// </summary>
        public void Move8axis(int MotorAchsen, int MassArt, int SpeedFlag, double[] Wege, bool MNPbezogen, out int ErrorCode)
        {
            // Receives the slot index of the lead axis from MaxvalueAndIndexOfArray, which picks
            // the slot with the most steps.
            int iLeitAchse = 0;
            double dLeitFreq = 0.0;
            double dVektor = 0.0;
            double dZeit = 0.0;
            int iFreq = 0;
            float fRealSpeed = 0f;
            int num14 = 0;
            int iEndFreq = 0;
            int iSpeedWert1 = 0;
            int iSpeedWert2 = 0;
            int iMaxSteps = 0;
            int iSpeedWert3 = 0;
            int iTimerwert = 0;
            int iFreqMin = 0;
            double dSpeed = 0.0;
            double dSpeedMin = 0.0;
            int iRetVal = 0;
            // ErrorCode is an out parameter, so it must be assigned before any return; starting at
            // 0 lets the axis loop OR failure bits into it.
            ErrorCode = 0;
            // Holds one bit per axis, set when that axis moves toward fewer steps; it is sent to
            // the controller as a single byte.
            int iRichtung = 0;
            // Holds unsigned step counts per slot once the loop has taken their magnitude; slots
            // that are unselected or out of range stay 0, so they can neither become the lead axis
            // nor add to the vector length.
            int[] iSteps = new int[8];
            double[] SollPosSchlitten = new double[8];
            double[] IstPosSchlitten = new double[8];
            double[] TempRefPos = new double[8];
            double[] RealRefPos = new double[8];
            int[] StepsSoll = new int[8];
            int[] StepsIst = new int[8];
            int[] StepsMax = new int[8];
            double[] ExternFaktor = new double[8];
            int iBremsAchsen = 0;
            // Keeps only the eight axis bits, so the byte cast in the transfer carries the whole
            // mask.
            MotorAchsen &= 255;
            // Raises the value-changed notification with code 8 before any check, so listeners
            // hear of the call even when it fails at once.
            this.OnMoveKosy_ValueChanged(8);
            // Snapshot of each slot in the fixed order X=0, Y=1, Z=2, U=3, C=4, B=5, A=6, V=7;
            // slot i owns bit 2^i, matching the literals 1 to 128 tested later. The values are
            // copied into local arrays, so changing them below does not write back to DAT.A.
            SollPosSchlitten[0] = DAT.A.PosSollX;
            IstPosSchlitten[0] = DAT.A.PosIstX;
            StepsSoll[0] = DAT.A.StepsSollX;
            StepsIst[0] = DAT.A.StepsIstX;
            StepsMax[0] = DAT.A.StepsMaxX;
            SollPosSchlitten[1] = DAT.A.PosSollY;
            IstPosSchlitten[1] = DAT.A.PosIstY;
            StepsSoll[1] = DAT.A.StepsSollY;
            StepsIst[1] = DAT.A.StepsIstY;
            StepsMax[1] = DAT.A.StepsMaxY;
            SollPosSchlitten[2] = DAT.A.PosSollZ;
            IstPosSchlitten[2] = DAT.A.PosIstZ;
            StepsSoll[2] = DAT.A.StepsSollZ;
            StepsIst[2] = DAT.A.StepsIstZ;
            StepsMax[2] = DAT.A.StepsMaxZ;
            SollPosSchlitten[3] = DAT.A.PosSollU;
            IstPosSchlitten[3] = DAT.A.PosIstU;
            StepsSoll[3] = DAT.A.StepsSollU;
            StepsIst[3] = DAT.A.StepsIstU;
            StepsMax[3] = DAT.A.StepsMaxU;
            SollPosSchlitten[4] = DAT.A.PosSollC;
            IstPosSchlitten[4] = DAT.A.PosIstC;
            StepsSoll[4] = DAT.A.StepsSollC;
            StepsIst[4] = DAT.A.StepsIstC;
            StepsMax[4] = DAT.A.StepsMaxC;
            SollPosSchlitten[5] = DAT.A.PosSollB;
            IstPosSchlitten[5] = DAT.A.PosIstB;
            StepsSoll[5] = DAT.A.StepsSollB;
            StepsIst[5] = DAT.A.StepsIstB;
            StepsMax[5] = DAT.A.StepsMaxB;
            SollPosSchlitten[6] = DAT.A.PosSollA;
            IstPosSchlitten[6] = DAT.A.PosIstA;
            StepsSoll[6] = DAT.A.StepsSollA;
            StepsIst[6] = DAT.A.StepsIstA;
            StepsMax[6] = DAT.A.StepsMaxA;
            SollPosSchlitten[7] = DAT.A.PosSollV;
            IstPosSchlitten[7] = DAT.A.PosIstV;
            StepsSoll[7] = DAT.A.StepsSollV;
            StepsIst[7] = DAT.A.StepsIstV;
            StepsMax[7] = DAT.A.StepsMaxV;
            // TempRefPos and RealRefPos are added only when MNPbezogen is false and MassArt is 0.
            // ExternFaktor is the divisor that turns a position into steps, and later turns the
            // lead speed back into length units.
            TempRefPos[0] = DAT.A.TempPosRefX;
            RealRefPos[0] = DAT.A.PosRefX;
            ExternFaktor[0] = DAT.A.AchsFaktorX;
            TempRefPos[1] = DAT.A.TempPosRefY;
            RealRefPos[1] = DAT.A.PosRefY;
            ExternFaktor[1] = DAT.A.AchsFaktorY;
            TempRefPos[2] = DAT.A.TempPosRefZ;
            RealRefPos[2] = DAT.A.PosRefZ;
            ExternFaktor[2] = DAT.A.AchsFaktorZ;
            TempRefPos[3] = DAT.A.TempPosRefU;
            RealRefPos[3] = DAT.A.PosRefU;
            ExternFaktor[3] = DAT.A.AchsFaktorU;
            TempRefPos[4] = DAT.A.TempPosRefC;
            RealRefPos[4] = DAT.A.PosRefC;
            ExternFaktor[4] = DAT.A.AchsFaktorC;
            TempRefPos[5] = DAT.A.TempPosRefB;
            RealRefPos[5] = DAT.A.PosRefB;
            ExternFaktor[5] = DAT.A.AchsFaktorB;
            TempRefPos[6] = DAT.A.TempPosRefA;
            RealRefPos[6] = DAT.A.PosRefA;
            ExternFaktor[6] = DAT.A.AchsFaktorA;
            TempRefPos[7] = DAT.A.TempPosRefV;
            RealRefPos[7] = DAT.A.PosRefV;
            ExternFaktor[7] = DAT.A.AchsFaktorV;
            // Moving U (bit 8) needs bit 1 of DAT.COMD.ControlProps; without it the call ends with
            // 18 before any target is computed.
            if ((MotorAchsen & 8) != 0 && (DAT.COMD.ControlProps & 1U) == 0U)
            {
                ErrorCode = 18;
            }
            else
            {
                // Without a Z axis, bit 4 is cleared (65531 has every low 16-bit bit set except
                // 4), so a Z request is dropped without an error.
                if (!DAT.A.MitZAchse)
                {
                    MotorAchsen &= 65531;
                }
                // With a non-zero MassArt, both MNPbezogen branches add Wege to the actual
                // position. With MassArt 0, true uses Wege as the target and false adds it to
                // TempRefPos + RealRefPos. Example with actual 10, Wege 5 and references 2 and 3:
                // relative gives 15, the MNPbezogen absolute form gives 5, and the reference form
                // gives 10.
                if (MNPbezogen)
                {
                    if (MassArt != 0)
                    {
                        for (int i = 0; i <= 7; i++)
                        {
                            // Math.Pow(2, i) yields the slot's bit: slot 0 gives 1, slot 3 gives 8
                            // and slot 7 gives 128.
                            int iAchsBit = (int)Math.Pow(2.0, (double)i);
                            if ((iAchsBit & MotorAchsen) != 0)
                            {
                                SollPosSchlitten[i] = IstPosSchlitten[i] + Wege[i];
                            }
                        }
                    }
                    else
                    {
                        for (int i = 0; i <= 7; i++)
                        {
                            int iAchsBit = (int)Math.Pow(2.0, (double)i);
                            if ((iAchsBit & MotorAchsen) != 0)
                            {
                                SollPosSchlitten[i] = Wege[i];
                            }
                        }
                    }
                }
                else if (MassArt != 0)
                {
                    for (int i = 0; i <= 7; i++)
                    {
                        int iAchsBit = (int)Math.Pow(2.0, (double)i);
                        if ((iAchsBit & MotorAchsen) != 0)
                        {
                            SollPosSchlitten[i] = IstPosSchlitten[i] + Wege[i];
                        }
                    }
                }
                else
                {
                    for (int i = 0; i <= 7; i++)
                    {
                        int iAchsBit = (int)Math.Pow(2.0, (double)i);
                        if ((iAchsBit & MotorAchsen) != 0)
                        {
                            SollPosSchlitten[i] = TempRefPos[i] + RealRefPos[i] + Wege[i];
                        }
                    }
                }
                // Inside checked, a double-to-int cast whose result lies outside the int range
                // throws OverflowException instead of wrapping, and so does StepsMax + 2 if it
                // overflows.
                checked
                {
                    for (int i = 0; i <= 7; i++)
                    {
                        int iAchsBit = (int)Math.Pow(2.0, (double)i);
                        if ((iAchsBit & MotorAchsen) != 0)
                        {
                            // Adding 0.5 before truncation rounds positive targets to the nearest
                            // step: 12.34 / 0.01 gives about 1234.0, which becomes 1234 even if
                            // the quotient is 1233.9999. Truncation goes toward zero, so a target
                            // of -1.2 steps gives -0.7, which becomes 0 and passes the range
                            // check.
                            StepsSoll[i] = (int)(SollPosSchlitten[i] / ExternFaktor[i] + 0.5);
                            // The allowed range is 0 to StepsMax + 2 inclusive. Outside it the
                            // axis adds its error bit and the loop goes on, so every failing axis
                            // is collected before the check after the loop.
                            if (0.0 <= (double)StepsSoll[i] && (double)StepsSoll[i] <= (double)(StepsMax[i] + 2))
                            {
                                // Target minus actual steps; a negative result marks a move toward
                                // fewer steps in iRichtung before only the magnitude is kept.
                                iSteps[i] = StepsSoll[i] - StepsIst[i];
                                if (iSteps[i] < 0)
                                {
                                    iRichtung |= iAchsBit;
                                }
                                else
                                {
                                    iRichtung &= ~iAchsBit;
                                }
                                iSteps[i] = Math.Abs(iSteps[i]);
                                // An axis already at its target is removed from MotorAchsen, so it
                                // is not counted, not braked and gets no step count in the
                                // transfer.
                                if (iSteps[i] <= 0)
                                {
                                    MotorAchsen &= ~iAchsBit;
                                }
                                else
                                {
                                    // iBremsAchsen gathers only the axes that really move. It selects
                                    // which brakes are set and released.
                                    iBremsAchsen |= iAchsBit;
                                }
                            }
                            else if (i == 7)
                            {
                                // Error bits per slot: slots 0 to 3 use their own bit (1, 2, 4,
                                // 8), C uses 32, B 64, A 128, and V ORs in 19.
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
                                // Reached only for slots 0 to 3, because slots 4 to 7 are handled
                                // above.
                                ErrorCode |= (int)Math.Pow(2.0, (double)i);
                            }
                        }
                        else
                        {
                            // Unselected slots get 0 steps, so the lead-axis search and the vector
                            // length ignore them.
                            iSteps[i] = 0;
                        }
                    }
                    // The collected bits are mapped to error numbers, and the call returns before
                    // any servo, brake or transfer step. Examples: X alone stays 1, because values
                    // 1 to 7 are not remapped; U alone goes from 8 to 132; V alone from 19 to 143;
                    // C alone from 32 to 203; B alone from 64 to 247; A alone from 128 to 279.
                    // Values from 40 to 63 stay as they are.
                    if (ErrorCode != 0)
                    {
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
                    // Every selected axis is already at its target, or none was selected: the call
                    // returns with ErrorCode 0 and sends nothing.
                    if (MotorAchsen == 0)
                    {
                        return;
                    }
                    // A count outside 1 to 8 also ends the call with ErrorCode 0.
                    int numAxis = this.GetNumAxis(MotorAchsen & 255);
                    if (numAxis <= 0 || numAxis > 8)
                    {
                        return;
                    }
                    // Switches the U servo on when U moves, UAxisAntriebsmotor is 0 and
                    // ServoAusUAchse marks it as off. The off flag is cleared only if switching
                    // reported no error, but the wait runs either way.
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
                    // Does the same for the C servo, except that ServoIstAus is cleared whatever
                    // SendServoAnAus reports; an error still stops the move at the next check.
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
                    // Step counts as doubles, used for the vector length and for each axis' share
                    // of the lead axis.
                    double dWegX = (double)iSteps[0];
                    double dWegY = (double)iSteps[1];
                    double dWegZ = (double)iSteps[2];
                    double dWegU = (double)iSteps[3];
                    double dWegC = (double)iSteps[4];
                    double dWegB = (double)iSteps[5];
                    double dWegA = (double)iSteps[6];
                    double dWegV = (double)iSteps[7];
                    // Brakes are handled only for the axes that really move; if this call fails,
                    // the method returns before anything is sent.
                    this.SetzeBremsen(iBremsAchsen, true, out ErrorCode);
                    if (ErrorCode > 0)
                    {
                        return;
                    }
                    // A non-zero return means no lead axis could be found. The lead axis is the
                    // one with the most steps; iMaxSteps receives its step count and iLeitAchse receives
                    // its slot. Every later speed and ramp value is scaled by that axis.
                    if (AllgUtils.MaxvalueAndIndexOfArray(iSteps, ref iMaxSteps, ref iLeitAchse) != 0)
                    {
                        ErrorCode = 19;
                        DAT.A.ErrorHinweis = "Fehler in Move8axis()\r\nEs wurde kein Maximum für die Leitachse gefunden.";
                        return;
                    }
                    // Squared length of the step vector over all eight slots. Example: X 300 steps
                    // and Y 400 give 90000 + 160000 = 250000, whose root is 500.
                    dVektor = dWegX * dWegX + dWegY * dWegY + dWegZ * dWegZ + dWegU * dWegU + dWegC * dWegC + dWegB * dWegB + dWegA * dWegA + dWegV * dWegV;
                    // Convert.ToInt32 rounds half to even, so a length of 2.5 becomes 2. Because
                    // iMaxSteps is at least 1 here, this value is also at least 1, which keeps the
                    // divisions below from dividing by zero.
                    dVektor = (double)Convert.ToInt32(Math.Sqrt(dVektor));
                    // SpeedFlag picks the speed source. Non-zero uses LowSpeed capped by the VG01
                    // table, with a float twin in dSpeed. Zero uses the VG00 table in integers
                    // only and leaves dSpeed at 0.
                    if (SpeedFlag != 0)
                    {
                        // LowSpeed is floored at 1 for iFreq and at 0.01 for dSpeed, then capped
                        // by the VG01 limit for the number of moving axes; the default case covers
                        // 4 to 8 axes.
                        iFreq = (int)Math.Max(1.0, (double)DAT.A.LowSpeed);
                        dSpeed = (double)((float)Math.Max(0.01, (double)DAT.A.LowSpeed));
                        int numAxis2 = this.GetNumAxis(MotorAchsen & 255);
                        switch (numAxis2)
                        {
                            case 1:
                                iFreq = Math.Min(iFreq, DAT.A.VG01Max1Achs);
                                dSpeed = Math.Min(dSpeed, (double)DAT.A.VG01Max1Achs);
                                break;
                            case 2:
                                iFreq = Math.Min(iFreq, DAT.A.VG01Max2Achs);
                                dSpeed = Math.Min(dSpeed, (double)DAT.A.VG01Max2Achs);
                                break;
                            case 3:
                                iFreq = Math.Min(iFreq, DAT.A.VG01Max3Achs);
                                dSpeed = Math.Min(dSpeed, (double)DAT.A.VG01Max3Achs);
                                break;
                            default:
                                iFreq = Math.Min(iFreq, DAT.A.VG01Max4Achs);
                                dSpeed = Math.Min(dSpeed, (double)DAT.A.VG01Max4Achs);
                                break;
                        }
                        // BremsFaktor is a percentage applied with integer division: 1000 at 80
                        // gives 800. The floor of 1 keeps a small product from reaching 0.
                        iFreq = Math.Max(1, iFreq * DAT.A.BremsFaktor / 100);
                        // Turns the path speed into the lead axis' speed through the lead axis'
                        // share of the vector length. Example: 800 × 400 / 500 = 640, so the
                        // combined motion keeps 800 while the lead axis runs at 640.
                        iFreq = (int)Math.Max(1.0, (double)iMaxSteps * (double)iFreq / dVektor);
                        // dSpeed is the fractional twin of iFreq and follows the same steps in
                        // float precision. Its floor is 0.01 instead of 1, so very slow speeds
                        // keep their fraction.
                        dSpeed = (double)((float)Math.Max(0.01, dSpeed * (double)DAT.A.BremsFaktor / 100.0));
                        dSpeed = (double)((float)Math.Max(0.01, (double)iMaxSteps * dSpeed / dVektor));
                        // The minima start at the path-adjusted speed, so the per-axis limits
                        // below can only lower it.
                        iFreqMin = iFreq;
                        dSpeedMin = dSpeed;
                        num14 = 0;
                        // num14 is this axis' step count as a percentage of the lead axis' count,
                        // floored at 1; the lead axis itself gives 100. If num14 exceeds the axis'
                        // Brems factor, the speed is cut to iFreq × factor / num14, which holds
                        // this axis' own rate at that percentage of iFreq. Example: X with 300 of
                        // 400 steps gives 75; with BremsXFaktor 50, 640 × 50 / 75 = 426.
                        if ((MotorAchsen & 1) == 1)
                        {
                            num14 = (int)Math.Max(1.0, dWegX * 100.0 / (double)iMaxSteps);
                            if (num14 > DAT.A.BremsXFaktor)
                            {
                                iFreqMin = Math.Min(iFreqMin, Math.Max(1, iFreq * DAT.A.BremsXFaktor / num14));
                                dSpeedMin = (double)((float)Math.Min(dSpeedMin, Math.Max(0.01, dSpeed * (double)DAT.A.BremsXFaktor / (double)num14)));
                            }
                        }
                        num14 = 0;
                        if ((MotorAchsen & 2) == 2)
                        {
                            num14 = (int)Math.Max(1.0, dWegY * 100.0 / (double)iMaxSteps);
                            if (num14 > DAT.A.BremsYFaktor)
                            {
                                iFreqMin = Math.Min(iFreqMin, Math.Max(1, iFreq * DAT.A.BremsYFaktor / num14));
                                dSpeedMin = (double)((float)Math.Min(dSpeedMin, Math.Max(0.01, dSpeed * (double)DAT.A.BremsYFaktor / (double)num14)));
                            }
                        }
                        num14 = 0;
                        if ((MotorAchsen & 4) == 4)
                        {
                            num14 = (int)Math.Max(1.0, dWegZ * 100.0 / (double)iMaxSteps);
                            if (num14 > DAT.A.BremsZFaktor)
                            {
                                iFreqMin = Math.Min(iFreqMin, Math.Max(1, iFreq * DAT.A.BremsZFaktor / num14));
                                dSpeedMin = (double)((float)Math.Min(dSpeedMin, Math.Max(0.01, dSpeed * (double)DAT.A.BremsZFaktor / (double)num14)));
                            }
                        }
                        num14 = 0;
                        if ((MotorAchsen & 8) == 8)
                        {
                            num14 = (int)Math.Max(1.0, dWegU * 100.0 / (double)iMaxSteps);
                            if (num14 > DAT.A.BremsUFaktor)
                            {
                                iFreqMin = Math.Min(iFreqMin, Math.Max(1, iFreq * DAT.A.BremsUFaktor / num14));
                                dSpeedMin = (double)((float)Math.Min(dSpeedMin, Math.Max(0.01, dSpeed * (double)DAT.A.BremsUFaktor / (double)num14)));
                            }
                        }
                        num14 = 0;
                        if ((MotorAchsen & 16) == 16)
                        {
                            num14 = (int)Math.Max(1.0, dWegC * 100.0 / (double)iMaxSteps);
                            if (num14 > DAT.A.BremsCFaktor)
                            {
                                iFreqMin = Math.Min(iFreqMin, Math.Max(1, iFreq * DAT.A.BremsCFaktor / num14));
                                dSpeedMin = (double)((float)Math.Min(dSpeedMin, Math.Max(0.01, dSpeed * (double)DAT.A.BremsCFaktor / (double)num14)));
                            }
                        }
                        num14 = 0;
                        if ((MotorAchsen & 32) == 32)
                        {
                            num14 = (int)Math.Max(1.0, dWegB * 100.0 / (double)iMaxSteps);
                            if (num14 > DAT.A.BremsBFaktor)
                            {
                                iFreqMin = Math.Min(iFreqMin, Math.Max(1, iFreq * DAT.A.BremsBFaktor / num14));
                                dSpeedMin = (double)((float)Math.Min(dSpeedMin, Math.Max(0.01, dSpeed * (double)DAT.A.BremsBFaktor / (double)num14)));
                            }
                        }
                        num14 = 0;
                        if ((MotorAchsen & 64) == 64)
                        {
                            num14 = (int)Math.Max(1.0, dWegA * 100.0 / (double)iMaxSteps);
                            if (num14 > DAT.A.BremsAFaktor)
                            {
                                iFreqMin = Math.Min(iFreqMin, Math.Max(1, iFreq * DAT.A.BremsAFaktor / num14));
                                dSpeedMin = (double)((float)Math.Min(dSpeedMin, Math.Max(0.01, dSpeed * (double)DAT.A.BremsAFaktor / (double)num14)));
                            }
                        }
                        num14 = 0;
                        if ((MotorAchsen & 128) == 128)
                        {
                            num14 = (int)Math.Max(1.0, dWegV * 100.0 / (double)iMaxSteps);
                            if (num14 > DAT.A.BremsVFaktor)
                            {
                                iFreqMin = Math.Min(iFreqMin, Math.Max(1, iFreq * DAT.A.BremsVFaktor / num14));
                                dSpeedMin = (double)((float)Math.Min(dSpeedMin, Math.Max(0.01, dSpeed * (double)DAT.A.BremsVFaktor / (double)num14)));
                            }
                        }
                        // The lowest per-axis limit becomes the speed. Each limit was computed
                        // from the unreduced iFreq, so the order in which the axes are checked
                        // does not change the result.
                        iFreq = iFreqMin;
                        dSpeed = (double)dSpeedMin;
                        // Converts the speed into the lead axis' own units. X, Y and Z divide by
                        // ExternFaktor × 100: a factor of 0.01 leaves 640 unchanged, and 0.005
                        // doubles it to 1280. U multiplies by StepFaktor, and C is left unchanged.
                        switch (iLeitAchse)
                        {
                            // Index 7 falls through every case here, so a move led by V keeps
                            // iFreq as it is.
                            case 0:
                            case 1:
                            case 2:
                                {
                                    double dSkalierung = ExternFaktor[iLeitAchse] * 100.0;
                                    iFreq = (int)Math.Max(1.0, (double)iFreq / dSkalierung);
                                    dSpeed = (double)((float)Math.Max(0.01, dSpeed / dSkalierung));
                                    break;
                                }
                            case 3:
                                iFreq = Math.Max(1, iFreq * DAT.A.StepFaktor);
                                dSpeed = (double)((float)Math.Max(0.01, dSpeed * (double)DAT.A.StepFaktor));
                                break;
                            case 4:
                                break;
                            // For B, either of the two listed Kundennummer values or a non-zero
                            // BAxisMode multiplies by StepFaktorAB; otherwise B is scaled like X,
                            // Y and Z. A follows the same rule with AAxisMode.
                            case 5:
                                if (DAT.A.Kundennummer == 25536 || DAT.A.Kundennummer == 26002)
                                {
                                    iFreq = (int)Math.Max(1.0, (double)iFreq * DAT.A.StepFaktorAB);
                                    dSpeed = (double)((float)Math.Max(0.01, dSpeed * (double)DAT.A.StepFaktorAB));
                                }
                                else if (DAT.A.BAxisMode == 0)
                                {
                                    double dSkalierung = ExternFaktor[iLeitAchse] * 100.0;
                                    iFreq = (int)Math.Max(1.0, (double)iFreq / dSkalierung);
                                    dSpeed = (double)((float)Math.Max(0.01, dSpeed / dSkalierung));
                                }
                                else
                                {
                                    iFreq = (int)Math.Max(1.0, (double)iFreq * DAT.A.StepFaktorAB);
                                    dSpeed = (double)((float)Math.Max(0.01, dSpeed * (double)DAT.A.StepFaktorAB));
                                }
                                break;
                            case 6:
                                if (DAT.A.Kundennummer == 25536 || DAT.A.Kundennummer == 26002)
                                {
                                    iFreq = (int)Math.Max(1.0, (double)iFreq * DAT.A.StepFaktorAB);
                                    dSpeed = (double)((float)Math.Max(0.01, dSpeed * (double)DAT.A.StepFaktorAB));
                                }
                                else if (DAT.A.AAxisMode == 0)
                                {
                                    double dSkalierung = ExternFaktor[iLeitAchse] * 100.0;
                                    iFreq = (int)Math.Max(1.0, (double)iFreq / dSkalierung);
                                    dSpeed = (double)((float)Math.Max(0.01, dSpeed / dSkalierung));
                                }
                                else
                                {
                                    iFreq = (int)Math.Max(1.0, (double)iFreq * DAT.A.StepFaktorAB);
                                    dSpeed = (double)((float)Math.Max(0.01, dSpeed * (double)DAT.A.StepFaktorAB));
                                }
                                break;
                        }
                    }
                    else
                    {
                        // VG00 path: starts from the VG00 limit for the axis count, then applies
                        // BremsFaktor, the per-axis brake limits and the lead-axis scaling. It has
                        // no path-to-lead conversion, so the table value applies to the lead axis
                        // directly.
                        int numAxis2 = this.GetNumAxis(MotorAchsen & 255);
                        switch (numAxis2)
                        {
                            case 1:
                                iFreq = Math.Max(1, DAT.A.VG00Max1Achs);
                                break;
                            case 2:
                                iFreq = Math.Max(1, DAT.A.VG00Max2Achs);
                                break;
                            case 3:
                                iFreq = Math.Max(1, DAT.A.VG00Max3Achs);
                                break;
                            default:
                                iFreq = Math.Max(1, DAT.A.VG00Max4Achs);
                                break;
                        }
                        // Integer percentage as in the other branch: 2000 at BremsFaktor 75 gives
                        // 1500.
                        iFreq = Math.Max(1, iFreq * DAT.A.BremsFaktor / 100);
                        iFreqMin = iFreq;
                        num14 = 0;
                        if ((MotorAchsen & 1) == 1)
                        {
                            num14 = (int)Math.Max(1.0, dWegX * 100.0 / (double)iMaxSteps);
                            if (num14 > DAT.A.BremsXFaktor)
                            {
                                iFreqMin = Math.Min(iFreqMin, Math.Max(1, iFreq * DAT.A.BremsXFaktor / num14));
                            }
                        }
                        num14 = 0;
                        if ((MotorAchsen & 2) == 2)
                        {
                            num14 = (int)Math.Max(1.0, dWegY * 100.0 / (double)iMaxSteps);
                            if (num14 > DAT.A.BremsYFaktor)
                            {
                                iFreqMin = Math.Min(iFreqMin, Math.Max(1, iFreq * DAT.A.BremsYFaktor / num14));
                            }
                        }
                        num14 = 0;
                        if ((MotorAchsen & 4) == 4)
                        {
                            num14 = (int)Math.Max(1.0, dWegZ * 100.0 / (double)iMaxSteps);
                            if (num14 > DAT.A.BremsZFaktor)
                            {
                                iFreqMin = Math.Min(iFreqMin, Math.Max(1, iFreq * DAT.A.BremsZFaktor / num14));
                            }
                        }
                        num14 = 0;
                        if ((MotorAchsen & 8) == 8)
                        {
                            num14 = (int)Math.Max(1.0, dWegU * 100.0 / (double)iMaxSteps);
                            if (num14 > DAT.A.BremsUFaktor)
                            {
                                iFreqMin = Math.Min(iFreqMin, Math.Max(1, iFreq * DAT.A.BremsUFaktor / num14));
                            }
                        }
                        num14 = 0;
                        if ((MotorAchsen & 16) == 16)
                        {
                            num14 = (int)Math.Max(1.0, dWegC * 100.0 / (double)iMaxSteps);
                            if (num14 > DAT.A.BremsCFaktor)
                            {
                                iFreqMin = Math.Min(iFreqMin, Math.Max(1, iFreq * DAT.A.BremsCFaktor / num14));
                            }
                        }
                        num14 = 0;
                        if ((MotorAchsen & 32) == 32)
                        {
                            num14 = (int)Math.Max(1.0, dWegB * 100.0 / (double)iMaxSteps);
                            if (num14 > DAT.A.BremsBFaktor)
                            {
                                iFreqMin = Math.Min(iFreqMin, Math.Max(1, iFreq * DAT.A.BremsBFaktor / num14));
                            }
                        }
                        num14 = 0;
                        if ((MotorAchsen & 64) == 64)
                        {
                            num14 = (int)Math.Max(1.0, dWegA * 100.0 / (double)iMaxSteps);
                            if (num14 > DAT.A.BremsAFaktor)
                            {
                                iFreqMin = Math.Min(iFreqMin, Math.Max(1, iFreq * DAT.A.BremsAFaktor / num14));
                            }
                        }
                        num14 = 0;
                        if ((MotorAchsen & 128) == 128)
                        {
                            num14 = (int)Math.Max(1.0, dWegV * 100.0 / (double)iMaxSteps);
                            if (num14 > DAT.A.BremsVFaktor)
                            {
                                iFreqMin = Math.Min(iFreqMin, Math.Max(1, iFreq * DAT.A.BremsVFaktor / num14));
                            }
                        }
                        iFreq = iFreqMin;
                        // Uses the same lead-axis scaling as the SpeedFlag branch, applied to
                        // iFreq alone.
                        switch (iLeitAchse)
                        {
                            case 0:
                            case 1:
                            case 2:
                                {
                                    double dSkalierung = ExternFaktor[iLeitAchse] * 100.0;
                                    iFreq = (int)Math.Max(1.0, (double)iFreq / dSkalierung);
                                    break;
                                }
                            case 3:
                                iFreq = Math.Max(1, iFreq * DAT.A.StepFaktor);
                                break;
                            case 4:
                                break;
                            case 5:
                                if (DAT.A.Kundennummer == 25536 || DAT.A.Kundennummer == 26002)
                                {
                                    iFreq = (int)Math.Max(1.0, (double)iFreq * DAT.A.StepFaktorAB);
                                }
                                else if (DAT.A.BAxisMode == 0)
                                {
                                    double dSkalierung = ExternFaktor[iLeitAchse] * 100.0;
                                    iFreq = (int)Math.Max(1.0, (double)iFreq / dSkalierung);
                                }
                                else
                                {
                                    iFreq = (int)Math.Max(1.0, (double)iFreq * DAT.A.StepFaktorAB);
                                }
                                break;
                            case 6:
                                if (DAT.A.Kundennummer == 25536 || DAT.A.Kundennummer == 26002)
                                {
                                    iFreq = (int)Math.Max(1.0, (double)iFreq * DAT.A.StepFaktorAB);
                                }
                                else if (DAT.A.AAxisMode == 0)
                                {
                                    double dSkalierung = ExternFaktor[iLeitAchse] * 100.0;
                                    iFreq = (int)Math.Max(1.0, (double)iFreq / dSkalierung);
                                }
                                else
                                {
                                    iFreq = (int)Math.Max(1.0, (double)iFreq * DAT.A.StepFaktorAB);
                                }
                                break;
                        }
                    }
                    // Caps both speeds at MaxFreq / 10, which is unsigned integer division: 50005
                    // gives 5000. The comparison is done in long, and the result is never above
                    // iFreq, so the cast back to int fits.
                    iFreq = (int)Math.Min((long)iFreq, (long)(DAT.A.MaxFreq / 10U));
                    dSpeed = Math.Min(dSpeed, (double)(DAT.A.MaxFreq / 10U));
                    // The first stored speed; fRealSpeed replaces it before the second
                    // notification.
                    DAT.A.RealLowSpeed = dSpeed;
                    // The ramp is used only when the target speed is above the start/stop speed.
                    // The values are passed ×10, and CalcSpeedWerte may lower the end speed, so
                    // iFreq is read back afterwards.
                    if (iFreq > DAT.A.KosyRampeStart * DAT.A.StepFaktor)
                    {
                        // Start and end values are passed ×10. Example: KosyRampeStart 50,
                        // StepFaktor 1 and iFreq 640 give 500 and 6400.
                        num14 = DAT.A.KosyRampeStart * DAT.A.StepFaktor * 10;
                        iEndFreq = iFreq * 10;
                        // With B or A leading, the end value is capped at 53000, which is an iFreq
                        // of 5300 after the read-back.
                        if (iLeitAchse == 6 || iLeitAchse == 5)
                        {
                            iEndFreq = Math.Min(iEndFreq, 53000);
                        }
                        this.CalcSpeedWerte(ref num14, ref iEndFreq, iMaxSteps, out iSpeedWert1, out iSpeedWert2, out iSpeedWert3, out iTimerwert);
                        // CalcSpeedWerte takes num14 and iEndFreq by ref; the end value it leaves,
                        // divided by 10, is the speed used from here on, including for fRealSpeed.
                        iFreq = iEndFreq / 10;
                        // If the ramp end fell to the start speed or below, CalcTimerwert
                        // recomputes the timer from iFreq and replaces the one from
                        // CalcSpeedWerte.
                        if (iFreq <= DAT.A.KosyRampeStart * DAT.A.StepFaktor)
                        {
                            this.myOutCOM.CalcTimerwert(iFreq, ref iTimerwert);
                        }
                    }
                    else if ((DAT.COMD.ControlProps & 64U) == 64U && SpeedFlag != 0)
                    {
                        // With bit 64 of ControlProps set and a SpeedFlag move not above the start
                        // speed, only the timer is derived, from the fractional dSpeed;
                        // iSpeedWert1 to iSpeedWert3 keep their initial 0 and are sent that way.
                        this.CalcStartStopMasterTimerwertCursorSng((double)dSpeed, out iTimerwert);
                    }
                    else
                    {
                        // Start and end are equal here. CalcSpeedWerte fills the speed values for
                        // that pair, and CalcTimerwert then sets the timer from iFreq.
                        num14 = iFreq * 10;
                        iEndFreq = iFreq * 10;
                        this.CalcSpeedWerte(ref num14, ref iEndFreq, iMaxSteps, out iSpeedWert1, out iSpeedWert2, out iSpeedWert3, out iTimerwert);
                        this.myOutCOM.CalcTimerwert(iFreq, ref iTimerwert);
                    }
                    switch (iLeitAchse)
                    {
                        case 0:
                        case 1:
                        case 2:
                        case 3:
                        case 5:
                        case 6:
                        case 7:
                            // dLeitFreq is the lead speed in length units. The default case cannot be
                            // reached because iLeitAchse is 0 to 7.
                            dLeitFreq = (double)iFreq * ExternFaktor[iLeitAchse];
                            break;
                        // With C leading, the result is also divided by 100: iFreq 2000 with
                        // ExternFaktor 0.05 gives 1.0.
                        case 4:
                            dLeitFreq = (double)iFreq * ExternFaktor[iLeitAchse] / 100.0;
                            break;
                        // Only reached if iLeitAchse were outside 0 to 7. That would make dZeit
                        // infinite and the shown speed 0.
                        default:
                            dLeitFreq = 0.0;
                            break;
                    }
                    // Together these give fRealSpeed = dVektor × dLeitFreq / iMaxSteps + 0.5, the
                    // lead speed scaled to the full vector. Example: vector 500, lead 400 steps,
                    // iFreq 640 and ExternFaktor 0.01 give dLeitFreq 6.4, dZeit 62.5 and 8.5; the
                    // 0.5 stays in the float.
                    dZeit = (double)iMaxSteps / dLeitFreq;
                    fRealSpeed = (float)(dVektor / dZeit + 0.5);
                    DAT.A.RealLowSpeed = fRealSpeed;
                    // The second notification, now with the computed speed in DAT.A.RealLowSpeed.
                    this.OnMoveKosy_ValueChanged(8);
                    // Handshake: the command byte 244 goes out, and the controller must answer
                    // with code 22 before any data is sent. Otherwise the data block is skipped
                    // and only the brakes are released.
                    this.myOutCOM.SendByte(244);
                    this.myOutCOM.WaitCode(22, out ErrorCode);
                    if (ErrorCode == 0)
                    {
                        // The data block goes out in this order: the axis mask byte, iSpeedWert1
                        // as long, iSpeedWert2 and iSpeedWert3 as int, the timer as long int, the
                        // direction byte, then one long step count per set mask bit from X to V.
                        // Axes with zero steps were removed from the mask, so the number of step
                        // counts matches the bits.
                        this.myOutCOM.SendByte((byte)MotorAchsen);
                        this.myOutCOM.SendLong(iSpeedWert1, ref ErrorCode);
                        this.myOutCOM.SendInt(iSpeedWert2, ref ErrorCode);
                        this.myOutCOM.SendInt(iSpeedWert3, ref ErrorCode);
                        this.myOutCOM.SendLongInt(iTimerwert, ref ErrorCode);
                        this.myOutCOM.SendByte((byte)iRichtung);
                        if ((MotorAchsen & 1) == 1)
                        {
                            this.myOutCOM.SendLong(iSteps[0], ref ErrorCode);
                        }
                        if ((MotorAchsen & 2) == 2)
                        {
                            this.myOutCOM.SendLong(iSteps[1], ref ErrorCode);
                        }
                        if ((MotorAchsen & 4) == 4)
                        {
                            this.myOutCOM.SendLong(iSteps[2], ref ErrorCode);
                        }
                        if ((MotorAchsen & 8) == 8)
                        {
                            this.myOutCOM.SendLong(iSteps[3], ref ErrorCode);
                        }
                        if ((MotorAchsen & 16) == 16)
                        {
                            this.myOutCOM.SendLong(iSteps[4], ref ErrorCode);
                        }
                        if ((MotorAchsen & 32) == 32)
                        {
                            this.myOutCOM.SendLong(iSteps[5], ref ErrorCode);
                        }
                        if ((MotorAchsen & 64) == 64)
                        {
                            this.myOutCOM.SendLong(iSteps[6], ref ErrorCode);
                        }
                        if ((MotorAchsen & 128) == 128)
                        {
                            this.myOutCOM.SendLong(iSteps[7], ref ErrorCode);
                        }
                        // The controller must confirm with code 6. WaitCode's out value replaces
                        // whatever the sends left in ErrorCode, and HandleStep runs only when it
                        // is 0.
                        this.myOutCOM.WaitCode(6, out ErrorCode);
                        if (ErrorCode == 0)
                        {
                            this.myOutCOM.HandleStep(ref ErrorCode);
                        }
                    }
                    // The brakes are released after the transfer whatever its outcome; the release
                    // result becomes ErrorCode only when the move itself reported no error.
                    this.SetzeBremsen(iBremsAchsen, false, out iRetVal);
                    if (ErrorCode == 0)
                    {
                        ErrorCode = iRetVal;
                    }
                }
            }
        }

        /// <summary>
        /// Four-axis form: fills slots X, Y, Z and U, leaves C, B, A and V at 0, and passes
        /// MNPbezogen as false, so a MassArt of 0 measures from the reference positions. It then
        /// hands on to the SpoolMove8axis overload that takes an array.
        /// </summary>
        public void SpoolMove8axis(int MotorAchsen, int MassArt, int SpeedFlag, double WegX, double WegY, double WegZ, double WegU, out int ErrorCode)
        {
            bool mNPbezogen = false;
            double[] wege = new double[8];
            wege[0] = WegX;
            wege[1] = WegY;
            wege[2] = WegZ;
            wege[3] = WegU;
            this.SpoolMove8axis(MotorAchsen, MassArt, SpeedFlag, wege, mNPbezogen, out ErrorCode);
        }

        /// <summary>
        /// Eight-axis form: packs the values in slot order X, Y, Z, U, C, B, A, V, matching the bit
        /// order of MotorAchsen, and hands them on with MNPbezogen unchanged.
        /// </summary>
        public void SpoolMove8axis(int MotorAchsen, int MassArt, int SpeedFlag, double WegX, double WegY, double WegZ, double WegU, double WegC, double WegB, double WegA, double WegV, bool MNPbezogen, out int ErrorCode)
        {
            double[] wege = new double[8];
            wege[0] = WegX;
            wege[1] = WegY;
            wege[2] = WegZ;
            wege[3] = WegU;
            wege[4] = WegC;
            wege[5] = WegB;
            wege[6] = WegA;
            wege[7] = WegV;
            this.SpoolMove8axis(MotorAchsen, MassArt, SpeedFlag, wege, MNPbezogen, out ErrorCode);
        }
    }
}
