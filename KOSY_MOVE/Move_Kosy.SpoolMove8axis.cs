/*
 * Queues one move of up to eight axes on the spool, measured from the positions already spooled
 * rather than from the machine. Per-axis arrays are filled from DAT.A, the mask is checked and
 * reduced, and target steps are derived and range-checked. The lead axis and path length give a
 * speed, which CalcSpeedWerte turns into ramp values. The 0xF4 record is then spooled between
 * setting and releasing the brakes of the moving axes. The spooled step counters are written back
 * only when the whole record went out.
 */
using System;
using KOSY_UTILS;

namespace KOSY_MOVE
{
    public partial class Move_Kosy
    {
        /// <summary>
        /// Spool twin of Move8axis: the same targets, limits, lead axis and speed, but measured
        /// from the spooled position (SpoolPosIst, RealSpoolSchritte) and queued as the same 0xF4
        /// record with the Spool functions, without waiting for the controller. The spooled step
        /// positions advance to the target.
        /// </summary>
        public void SpoolMove8axis(int MotorAchsen, int MassArt, int SpeedFlag, double[] Wege, bool MNPbezogen, out int ErrorCode)
        {
            // All arrays run X, Y, Z, U, C, B, A, V, so bit i of MotorAchsen selects index i;
            // stepsIst is a local copy of the spooled counters.
            double[] posIst = { DAT.A.SpoolPosIstX, DAT.A.SpoolPosIstY, DAT.A.SpoolPosIstZ, DAT.A.SpoolPosIstU, DAT.A.SpoolPosIstC, DAT.A.SpoolPosIstB, DAT.A.SpoolPosIstA, DAT.A.SpoolPosIstV };
            int[] stepsIst = { DAT.A.RealSpoolSchritteX, DAT.A.RealSpoolSchritteY, DAT.A.RealSpoolSchritteZ, DAT.A.RealSpoolSchritteU, DAT.A.RealSpoolSchritteC, DAT.A.RealSpoolSchritteB, DAT.A.RealSpoolSchritteA, DAT.A.RealSpoolSchritteV };
            int[] stepsMax = { DAT.A.StepsMaxX, DAT.A.StepsMaxY, DAT.A.StepsMaxZ, DAT.A.StepsMaxU, DAT.A.StepsMaxC, DAT.A.StepsMaxB, DAT.A.StepsMaxA, DAT.A.StepsMaxV };
            double[] posRef = { DAT.A.TempPosRefX + DAT.A.PosRefX, DAT.A.TempPosRefY + DAT.A.PosRefY, DAT.A.TempPosRefZ + DAT.A.PosRefZ, DAT.A.TempPosRefU + DAT.A.PosRefU, DAT.A.TempPosRefC + DAT.A.PosRefC, DAT.A.TempPosRefB + DAT.A.PosRefB, DAT.A.TempPosRefA + DAT.A.PosRefA, DAT.A.TempPosRefV + DAT.A.PosRefV };
            double[] faktor = { DAT.A.AchsFaktorX, DAT.A.AchsFaktorY, DAT.A.AchsFaktorZ, DAT.A.AchsFaktorU, DAT.A.AchsFaktorC, DAT.A.AchsFaktorB, DAT.A.AchsFaktorA, DAT.A.AchsFaktorV };
            int[] brems = { DAT.A.BremsXFaktor, DAT.A.BremsYFaktor, DAT.A.BremsZFaktor, DAT.A.BremsUFaktor, DAT.A.BremsCFaktor, DAT.A.BremsBFaktor, DAT.A.BremsAFaktor, DAT.A.BremsVFaktor };
            int[] steps = new int[8];
            int dir = 0, bremsAchsen = 0, lead = 0, index = 0, retVal;
            int anzBT, indexStart, indexSoll1, timer, start, soll;
            ErrorCode = 0;
            // Only the low eight bits count, one per axis.
            MotorAchsen &= 255;
            OnMoveKosy_ValueChanged(8);
            // The U bit needs bit 1 of ControlProps; without it the call ends with 18 and nothing
            // is spooled.
            if ((MotorAchsen & 8) != 0 && (DAT.COMD.ControlProps & 1U) == 0U)
            {
                ErrorCode = 18;
                return;
            }
            // Without a Z axis the Z bit is dropped without an error.
            if (!DAT.A.MitZAchse) MotorAchsen &= ~4;
            for (int i = 0; i < 8; i++)
            {
                int bit = 1 << i;
                if ((MotorAchsen & bit) == 0) continue;
                // MassArt nonzero is relative to the spooled position; zero is absolute, from the
                // reference unless MNPbezogen. Example: posRef 10, Wege 5, faktor 0.01 gives soll8
                // 15 and stepsSoll 1500; the checked cast throws OverflowException if the quotient
                // leaves the int range.
                double soll8 = MassArt != 0 ? posIst[i] + Wege[i] : (MNPbezogen ? Wege[i] : posRef[i] + Wege[i]);
                int stepsSoll = checked((int)(soll8 / faktor[i] + 0.5));
                // Valid targets run from 0 to StepsMax+2; an invalid axis adds its bit, and the
                // loop goes on so every faulty axis is collected.
                if (stepsSoll < 0 || stepsSoll > stepsMax[i] + 2)
                {
                    // The limit bits and their ranges are those of Move8axis.
                    ErrorCode |= i == 7 ? 19 : i == 6 ? 128 : i == 5 ? 64 : i == 4 ? 32 : bit;
                    continue;
                }
                steps[i] = Math.Abs(stepsSoll - stepsIst[i]);
                // A set dir bit means the axis moves toward fewer steps.
                if (stepsSoll < stepsIst[i]) dir |= bit;
                // An axis already at its target leaves the mask, so it is neither sent nor braked.
                if (steps[i] == 0) MotorAchsen &= ~bit;
                else bremsAchsen |= bit;
            }
            if (ErrorCode != 0)
            {
                // The OR-ed bits become one code by range: U alone (8) gives 132, C alone (32)
                // gives 203, X alone (1) stays 1.
                if (ErrorCode >= 8 && ErrorCode <= 31) ErrorCode += 124;
                else if (ErrorCode > 31 && ErrorCode <= 39) ErrorCode += 171;
                else if (ErrorCode > 63 && ErrorCode < 128) ErrorCode += 183;
                else if (ErrorCode >= 128 && ErrorCode < 192) ErrorCode += 151;
                else if (ErrorCode >= 192) ErrorCode += 119;
                return;
            }
            // With every target already reached the call ends with ErrorCode 0 and spools nothing.
            if (MotorAchsen == 0) return;
            int numAxis = GetNumAxis(MotorAchsen);
            if ((MotorAchsen & 8) == 8 && DAT.A.UAxisAntriebsmotor == 0 && DAT.A.ServoAusUAchse != 0)
            {
                SpoolUServoAnAus(1, out ErrorCode);
                if (ErrorCode == 0) DAT.A.ServoAusUAchse = 0;
                if (ErrorCode > 0) return;
            }
            // ServoIstAus is cleared even when switching the C servo fails, unlike the U servo
            // above.
            if ((MotorAchsen & 16) == 16 && DAT.A.CodeCAchse_ServoCAchse == 0 && DAT.A.ServoCAxisActivated != 0 && DAT.A.ServoIstAus != 0)
            {
                myOutCOM.SpoolSendServoAnAus(1, ref ErrorCode);
                DAT.A.ServoIstAus = 0;
                if (ErrorCode > 0) return;
            }
            // lead receives the largest step count and index its axis; a nonzero return ends with
            // 19.
            if (AllgUtils.MaxvalueAndIndexOfArray(steps, ref lead, ref index) != 0)
            {
                ErrorCode = 19;
                return;
            }
            double bahn = 0.0;
            for (int i = 0; i < 8; i++) bahn += (double)steps[i] * steps[i];
            // Path length in steps, rounded by Convert.ToInt32: 300 and 400 steps give 500.
            bahn = Convert.ToInt32(Math.Sqrt(bahn));

            // Speed as Move8axis: the VG limit for the number of axes, BremsFaktor, the lead
            // axis' share of the path and the braking factor of each axis that moves.
            int[] vgMax = SpeedFlag != 0
                ? new[] { DAT.A.VG01Max1Achs, DAT.A.VG01Max2Achs, DAT.A.VG01Max3Achs, DAT.A.VG01Max4Achs }
                : new[] { DAT.A.VG00Max1Achs, DAT.A.VG00Max2Achs, DAT.A.VG00Max3Achs, DAT.A.VG00Max4Achs };
            // More than four axes use the four-axis limit.
            int speed = vgMax[Math.Min(numAxis, 4) - 1];
            if (SpeedFlag != 0) speed = Math.Min((int)Math.Max(1.0, (double)DAT.A.LowSpeed), speed);
            speed = Math.Max(1, speed * DAT.A.BremsFaktor / 100);
            // The slow speed is scaled by the lead axis' share of the path: 1000 with lead 400 and
            // path 500 gives 800.
            if (SpeedFlag != 0) speed = (int)Math.Max(1.0, lead * (double)speed / bahn);
            int basis = speed;
            for (int i = 0; i < 8; i++)
            {
                if ((MotorAchsen & (1 << i)) == 0) continue;
                // anteil is an axis' steps as a percentage of the lead; above its braking factor
                // the speed drops in proportion from basis: 800, brems 50, anteil 80 gives 500,
                // and the lowest result is kept.
                int anteil = (int)Math.Max(1.0, steps[i] * 100.0 / lead);
                if (anteil > brems[i]) speed = Math.Min(speed, Math.Max(1, basis * brems[i] / anteil));
            }
            // Conversion by the lead axis; C (4) and V (7) keep the value unchanged.
            switch (index)
            {
                case 0:
                case 1:
                case 2:
                    speed = (int)Math.Max(1.0, speed / (faktor[index] * 100.0));
                    break;
                case 3:
                    speed = Math.Max(1, speed * DAT.A.StepFaktor);
                    break;
                case 5:
                case 6:
                    if (DAT.A.Kundennummer == 25536 || DAT.A.Kundennummer == 26002 || (index == 5 ? DAT.A.BAxisMode : DAT.A.AAxisMode) != 0)
                        speed = (int)Math.Max(1.0, speed * DAT.A.StepFaktorAB);
                    else
                        speed = (int)Math.Max(1.0, speed / (faktor[index] * 100.0));
                    break;
            }
            // The speed never exceeds a tenth of MaxFreq.
            speed = (int)Math.Min((long)speed, (long)(DAT.A.MaxFreq / 10U));
            // Above the ramp start a ramp is built in tenths; CalcSpeedWerte may lower soll, B and
            // A are held to 53000, and the timer is recalculated if the result no longer exceeds
            // the start.
            if (speed > DAT.A.KosyRampeStart * DAT.A.StepFaktor)
            {
                start = DAT.A.KosyRampeStart * DAT.A.StepFaktor * 10;
                soll = speed * 10;
                if (index == 6 || index == 5) soll = Math.Min(soll, 53000);
                CalcSpeedWerte(ref start, ref soll, lead, out anzBT, out indexStart, out indexSoll1, out timer);
                speed = soll / 10;
                if (speed <= DAT.A.KosyRampeStart * DAT.A.StepFaktor) myOutCOM.CalcTimerwert(speed, ref timer);
            }
            else
            {
                // Start equal to target gives a move without ramp.
                start = speed * 10;
                soll = speed * 10;
                CalcSpeedWerte(ref start, ref soll, lead, out anzBT, out indexStart, out indexSoll1, out timer);
                myOutCOM.CalcTimerwert(speed, ref timer);
            }
            DAT.A.RealLowSpeed = speed;
            OnMoveKosy_ValueChanged(8);

            // Brakes of the moving axes are set before the record and released after it, even when
            // spooling fails.
            SpoolSetzeBremsen(bremsAchsen, true, out ErrorCode);
            if (ErrorCode > 0) return;
            // Record: 244, mask, anzBT, indexStart, indexSoll1, timer, dir, then the steps of each
            // masked axis in X..V order; each part is sent only if the previous succeeded.
            myOutCOM.SpoolByte(244, ref ErrorCode);
            if (ErrorCode == 0) myOutCOM.SpoolByte(MotorAchsen, ref ErrorCode);
            if (ErrorCode == 0) myOutCOM.SpoolLong(anzBT, ref ErrorCode);
            if (ErrorCode == 0) myOutCOM.SpoolInt(indexStart, ref ErrorCode);
            if (ErrorCode == 0) myOutCOM.SpoolInt(indexSoll1, ref ErrorCode);
            if (ErrorCode == 0) myOutCOM.SpoolLongInt(timer, ref ErrorCode);
            if (ErrorCode == 0) myOutCOM.SpoolByte(dir, ref ErrorCode);
            for (int i = 0; i < 8 && ErrorCode == 0; i++)
                if ((MotorAchsen & (1 << i)) != 0) myOutCOM.SpoolLong(steps[i], ref ErrorCode);
            if (ErrorCode == 0)
            {
                // The spooled counters advance by the signed steps only after the whole record was
                // spooled.
                for (int i = 0; i < 8; i++)
                    if ((MotorAchsen & (1 << i)) != 0) stepsIst[i] += (dir & (1 << i)) != 0 ? -steps[i] : steps[i];
                DAT.A.RealSpoolSchritteX = stepsIst[0];
                DAT.A.RealSpoolSchritteY = stepsIst[1];
                DAT.A.RealSpoolSchritteZ = stepsIst[2];
                DAT.A.RealSpoolSchritteU = stepsIst[3];
                DAT.A.RealSpoolSchritteC = stepsIst[4];
                DAT.A.RealSpoolSchritteB = stepsIst[5];
                DAT.A.RealSpoolSchritteA = stepsIst[6];
                DAT.A.RealSpoolSchritteV = stepsIst[7];
            }
            SpoolSetzeBremsen(bremsAchsen, false, out retVal);
            // A release error is reported only when the record itself went out without error.
            if (ErrorCode == 0) ErrorCode = retVal;
        }
    }
}
