/*
 * Computes one coordinated straight-line move for up to five axes (X, Y, Z, U, C) and sends it to
 * the controller through myOutCOM. Targets come either from the current position or from the
 * reference point. They are converted to step counts, range-checked and turned into per-axis
 * distances and directions, all kept in the shared DAT.A fields; axes with nothing to travel are
 * dropped from the motor mask. The axis with the most steps becomes the leading axis. Its speed is
 * derived from the configured limits, every moving axis's braking factor and the axis conversion
 * factors, then handed to CalcSpeedWerte and CalcTimerwert for ramp values. The command goes out
 * as an opcode byte, a wait for reply code 22, a parameter block, a wait for reply code 6 and
 * HandleStep.
 */
using System;
using OUTM;
using STRUDAT;
using MAGL;
using System.Windows.Forms;

namespace KOSY_MOVE

{
    public partial class Move_Kosy
    {
        /// <summary>
        /// MotorSave is an axis bit mask: X 1, Y 2, Z 4, U 8, C 32. MassArt nonzero makes the Save
        /// values offsets from the current position; zero makes them offsets from the reference
        /// point. SpeedFlag nonzero selects the low-speed calculation, zero the VG00 limits. The
        /// Save values are in the units that AchsFaktor* turns into steps by division.
        /// </summary>
        public void UCBAGerade_IF5_PulseBA(int MotorSave, int MassArt, int SpeedFlag, double XSave,
            double YSave, double ZSave, double USave, double CSave, out int ErrorCode)
        {
            // BahnPulse ends up as the move length in position units, PulsStrecke as a length in
            // step counts, and Differenz as the leading axis's step count; all three feed the
            // speed scaling and the RealLowSpeed result.
            double BahnPulse = 0.0;
            double PulseX = 0.0;
            double PulseY = 0.0;
            double PulseZ = 0.0;
            double PulseU = 0.0;
            double PulseC = 0.0;
            double Differenz = 0.0;
            double PulsStrecke = 0.0;
            double BahnSpeed = 0.0;
            // MotorARampeEnde and wert0..wert2 are filled by the speed and timer helpers and sent
            // unchanged. On the path through CalcStartStopMasterTimerwertCursorSng the wert values
            // keep these zeros and go out as zeros.
            int MotorARampeEnde = 0;
            int wert0 = 0;
            int wert1 = 0;
            int wert2 = 0;

            ErrorCode = 0;
            // SlowOffset is reset so a 0x80 left from an earlier move is not added to this move's
            // command byte; only the low-speed path with ControlProps bit 0x40 sets it again.
            DAT.A.SlowOffset = 0;
            this.OnMoveKosy_ValueChanged(8);
            // MotorToMoveSave keeps the mask as passed, before Z is removed or zero-distance axes
            // are cleared; only the depth-correction branch reads it.
            int MotorToMove = MotorSave;
            int MotorToMoveSave = MotorToMove;

            // Set to 10 before any use below; its range then picks the opcode, the offset added to
            // Laufachse and how many trailing coordinates are sent.
            int BahnModus = 0;

            // A U-axis request needs bit 0 of ControlProps. Without it the method returns 18
            // before any target or step field is written.
            if ((MotorToMove & 8) != 0)
            {
                if ((DAT.COMD.ControlProps & 1) == 0)
                {
                    ErrorCode = 18;
                    return;
                }
            }
            int RichtungX = 0;
            int RichtungY = 0;
            int RichtungZ = 0;
            int RichtungU = 0;
            int RichtungC = 0;
            int SpeedFlagLocal = SpeedFlag;

            // 251 clears bit 4, so without a Z axis no Z target is set and Z never counts as
            // moving. The mask also drops any bit above 255.
            if (!DAT.A.MitZAchse)
            {
                MotorToMove &= 251;
            }
            // Relative mode adds each value to the axis's current actual position. Only axes whose
            // bit is set get a new PosSoll; the others keep their previous target.
            if (MassArt != 0)
            {
                if ((MotorToMove & 1) == 1)
                    DAT.A.PosSollX = DAT.A.PosIstX + XSave;
                if ((MotorToMove & 2) == 2)
                    DAT.A.PosSollY = DAT.A.PosIstY + YSave;
                if ((MotorToMove & 4) == 4)
                    DAT.A.PosSollZ = DAT.A.PosIstZ + ZSave;
                if ((MotorToMove & 8) == 8)
                    DAT.A.PosSollU = DAT.A.PosIstU + USave;
                if ((MotorToMove & 32) == 32)
                    DAT.A.PosSollC = DAT.A.PosIstC + CSave;
            }

            else
            {
                // Absolute mode measures from TempPosRef plus PosRef. For example PosRefX 10,
                // TempPosRefX 2 and XSave 5 give a target of 17.
                if ((MotorToMove & 1) == 1)
                    DAT.A.PosSollX = DAT.A.TempPosRefX + DAT.A.PosRefX + XSave;
                if ((MotorToMove & 2) == 2)
                    DAT.A.PosSollY = DAT.A.TempPosRefY + DAT.A.PosRefY + YSave;
                if ((MotorToMove & 4) == 4)
                {

                    DAT.A.PosSollZ = DAT.A.TempPosRefZ + DAT.A.PosRefZ + ZSave;
                }
                if ((MotorToMove & 8) == 8)
                    DAT.A.PosSollU = DAT.A.TempPosRefU + DAT.A.PosRefU + USave;
                if ((MotorToMove & 32) == 32)
                    DAT.A.PosSollC = DAT.A.TempPosRefC + DAT.A.PosRefC + CSave;
            }

            // The target is turned into steps by dividing by the axis factor and adding 0.5 before
            // truncation. For example 12.345 / 0.01 = 1234.5 becomes 1235. A count in
            // 0..StepsMax+2 is accepted. Direction 1 means the count must decrease, and an axis
            // already at its target is cleared from the mask. The Y, Z and U blocks below follow
            // the same pattern.
            if ((MotorToMove & 1) == 1)
            {
                DAT.A.StepsSollX = (int)(DAT.A.PosSollX / DAT.A.AchsFaktorX + 0.5);
                if (0 <= DAT.A.StepsSollX && DAT.A.StepsSollX <= DAT.A.StepsMaxX + 2)
                {
                    DAT.A.StepsDiffX = DAT.A.StepsSollX - DAT.A.StepsIstX;
                    if (DAT.A.StepsDiffX < 0)
                        RichtungX = 1;
                    else
                        RichtungX = 0;
                    DAT.A.StepsDiffAbsX = System.Math.Abs(DAT.A.StepsDiffX);
                    if (DAT.A.StepsDiffAbsX == 0)
                        MotorToMove &= 254;
                }
                else
                {
                    // Each out-of-range axis sets its own bit, and the checks of the remaining
                    // axes still run, so several bits can combine before the remap further down.
                    ErrorCode |= 1;
                }
            }
            else
            {
                // Unselected axes get a zero distance, so the length sums and the leading-axis
                // comparisons below ignore them.
                DAT.A.StepsDiffAbsX = 0;
            }
            if ((MotorToMove & 2) == 2)
            {
                DAT.A.StepsSollY = (int)(DAT.A.PosSollY / DAT.A.AchsFaktorY + 0.5);
                if (0 <= DAT.A.StepsSollY && DAT.A.StepsSollY <= DAT.A.StepsMaxY + 2)
                {
                    DAT.A.StepsDiffY = DAT.A.StepsSollY - DAT.A.StepsIstY;
                    if (DAT.A.StepsDiffY < 0)
                        RichtungY = 1;
                    else
                        RichtungY = 0;
                    DAT.A.StepsDiffAbsY = System.Math.Abs(DAT.A.StepsDiffY);
                    if (DAT.A.StepsDiffAbsY == 0)
                        MotorToMove &= 253;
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
            if ((MotorToMove & 4) == 4)
            {
                DAT.A.StepsSollZ = (int)(DAT.A.PosSollZ / DAT.A.AchsFaktorZ + 0.5);
                if (0 <= DAT.A.StepsSollZ && DAT.A.StepsSollZ <= DAT.A.StepsMaxZ + 2)
                {
                    DAT.A.StepsDiffZ = DAT.A.StepsSollZ - DAT.A.StepsIstZ;
                    if (DAT.A.StepsDiffZ < 0)
                        RichtungZ = 1;
                    else
                        RichtungZ = 0;
                    DAT.A.StepsDiffAbsZ = System.Math.Abs(DAT.A.StepsDiffZ);
                    if (DAT.A.StepsDiffAbsZ == 0)
                    {
                        MotorToMove &= 251;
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
            if ((MotorToMove & 8) == 8)
            {
                DAT.A.StepsSollU = (int)(DAT.A.PosSollU / DAT.A.AchsFaktorU + 0.5);
                if (0 <= DAT.A.StepsSollU && DAT.A.StepsSollU <= DAT.A.StepsMaxU + 2)
                {
                    DAT.A.StepsDiffU = DAT.A.StepsSollU - DAT.A.StepsIstU;
                    if (DAT.A.StepsDiffU < 0)
                        RichtungU = 1;
                    else
                        RichtungU = 0;
                    DAT.A.StepsDiffAbsU = System.Math.Abs(DAT.A.StepsDiffU);
                    if (DAT.A.StepsDiffAbsU == 0)
                    {
                        MotorToMove &= 247;
                    }
                    else
                    {
                        // When the U drive type is 0 and its servo is recorded as off, it is
                        // switched on before the move, but only while no error has been recorded
                        // yet.
                        if (DAT.A.UAxisAntriebsmotor == 0)
                        {
                            if (DAT.A.ServoAusUAchse != 0 && ErrorCode == 0)
                            {
                                this.myOutCOM.UServoAnAus(1, ref ErrorCode);
                                // The off flag is cleared only when the switch-on reported no
                                // error. WarteNachServoAn runs in both cases.
                                if (ErrorCode == 0) DAT.A.ServoAusUAchse = 0;
                                this.myOutCOM.WarteNachServoAn();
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
            if ((MotorToMove & 32) == 32)
            {
                // C may be negative, so Floor is used. Truncating -2.7 + 0.5 = -2.2 would give -2,
                // while Floor gives -3, which keeps the same round-half-up rule as for positive
                // counts.
                DAT.A.StepsSollC = (int)System.Math.Floor(DAT.A.PosSollC / DAT.A.AchsFaktorC + 0.5);
                // Unlike the other axes, C accepts counts down to -1048575, so its target may lie
                // below zero.
                if (-1048575 <= DAT.A.StepsSollC && DAT.A.StepsSollC <= DAT.A.StepsMaxC + 2)
                {
                    DAT.A.StepsDiffC = DAT.A.StepsSollC - DAT.A.StepsIstC;
                    if (DAT.A.StepsDiffC < 0)
                        RichtungC = 1;
                    else
                        RichtungC = 0;
                    DAT.A.StepsDiffAbsC = System.Math.Abs(DAT.A.StepsDiffC);
                    if (DAT.A.StepsDiffAbsC == 0)
                    {
                        MotorToMove &= 223;
                    }
                    else
                    {
                        // The C servo is switched on only when CodeCAchse_ServoCAchse is 0, the
                        // servo C axis is activated, it is recorded as off and no error has been
                        // recorded yet. The off flag is cleared after the call either way.
                        if (DAT.A.CodeCAchse_ServoCAchse == 0 && DAT.A.ServoCAxisActivated != 0)
                        {
                            if (DAT.A.ServoIstAus != 0 && ErrorCode == 0)
                            {
                                this.myOutCOM.SendServoAnAus(1, ref ErrorCode);
                                DAT.A.ServoIstAus = 0;
                                this.myOutCOM.WarteNachServoAn();
                            }
                        }
                    }
                }
                else
                {
                    ErrorCode |= 32;
                }
            }
            else
            {
                DAT.A.StepsDiffAbsC = 0;
            }
            // A and B take no part in this move; zeroing them means they enter the leading-axis
            // comparisons only as zeros.
            DAT.A.StepsDiffA = 0;
            DAT.A.StepsDiffAbsA = 0;
            DAT.A.StepsDiffB = 0;
            DAT.A.StepsDiffAbsB = 0;
            // Any nonzero code, including one left by the servo calls, is remapped. Codes 1 to 7
            // stay as they are, 8 to 31 gain 124 (X plus U = 9 becomes 133), and above 31 gain 171
            // (C alone = 32 becomes 203). The PosSoll and StepsSoll fields written above remain
            // changed, and nothing is sent.
            if (ErrorCode != 0)
            {
                if (ErrorCode >= 8 && ErrorCode <= 31)
                {
                    ErrorCode += 124;
                }
                else if (ErrorCode > 31)
                {
                    ErrorCode += 171;
                }
            }
            else
            {
                // Every selected axis is already at its target, so the method returns with
                // ErrorCode 0 and sends no command.
                if (MotorToMove == 0)
                {
                    return;
                }
                // Bit 128 is added to the mask that goes out in the parameter block.
                MotorToMove |= 128;
                PulseX = DAT.A.StepsDiffAbsX;
                PulseY = DAT.A.StepsDiffAbsY;
                PulseZ = DAT.A.StepsDiffAbsZ;
                PulseU = DAT.A.StepsDiffAbsU;
                PulseC = DAT.A.StepsDiffAbsC;

                // Euclidean length of the whole move in position units over all five axes. For
                // example 300 X steps and 400 Y steps at factor 0.01 give sqrt(3² + 4²) = 5.
                BahnPulse = System.Math.Pow(DAT.A.AchsFaktorX * DAT.A.StepsDiffAbsX, 2);
                BahnPulse += System.Math.Pow(DAT.A.AchsFaktorY * DAT.A.StepsDiffAbsY, 2);
                BahnPulse += System.Math.Pow(DAT.A.AchsFaktorZ * DAT.A.StepsDiffAbsZ, 2);
                BahnPulse += System.Math.Pow(DAT.A.AchsFaktorU * DAT.A.StepsDiffAbsU, 2);
                BahnPulse += System.Math.Pow(DAT.A.AchsFaktorC * DAT.A.StepsDiffAbsC, 2);
                BahnPulse = System.Math.Sqrt(BahnPulse);



                // With BahnModus 10, the branches below take the opcode-35 path with an offset of
                // 5, and all four trailing coordinates Koor3..Koor6 are sent.
                BahnModus = 10;
                int Laufachse = 0;
                int BahnKoor, Koor0, Koor1, Koor2, Koor3, Koor4, Koor5, Koor6;
                // The leading axis is the one with the largest step count, and ties go to the axis
                // tested first (X, then Y, Z, U, C). BahnKoor gets its count, and Koor1..Koor4 get
                // the other axes' counts in fixed order with the leading axis left out.
                if (DAT.A.StepsDiffAbsX >= DAT.A.StepsDiffAbsY &&
                    DAT.A.StepsDiffAbsX >= DAT.A.StepsDiffAbsZ &&
                    DAT.A.StepsDiffAbsX >= DAT.A.StepsDiffAbsU &&
                    DAT.A.StepsDiffAbsX >= DAT.A.StepsDiffAbsC &&
                    DAT.A.StepsDiffAbsX >= DAT.A.StepsDiffAbsB &&
                    DAT.A.StepsDiffAbsX >= DAT.A.StepsDiffAbsA)
                {
                    Laufachse = 0;
                    BahnKoor = DAT.A.StepsDiffAbsX;
                    Koor0 = DAT.A.StepsDiffAbsX >> 1;
                    Koor1 = DAT.A.StepsDiffAbsY;
                    Koor2 = DAT.A.StepsDiffAbsZ;
                    Koor3 = DAT.A.StepsDiffAbsU;
                    Koor4 = DAT.A.StepsDiffAbsC;
                    Koor5 = DAT.A.StepsDiffAbsB;
                    Koor6 = DAT.A.StepsDiffAbsA;
                }
                else if (DAT.A.StepsDiffAbsY >= DAT.A.StepsDiffAbsX &&
                    DAT.A.StepsDiffAbsY >= DAT.A.StepsDiffAbsZ &&
                    DAT.A.StepsDiffAbsY >= DAT.A.StepsDiffAbsU &&
                    DAT.A.StepsDiffAbsY >= DAT.A.StepsDiffAbsC &&
                    DAT.A.StepsDiffAbsY >= DAT.A.StepsDiffAbsB &&
                    DAT.A.StepsDiffAbsY >= DAT.A.StepsDiffAbsA)
                {
                    Laufachse = 1;
                    BahnKoor = DAT.A.StepsDiffAbsY;
                    Koor0 = DAT.A.StepsDiffAbsY >> 1;
                    Koor1 = DAT.A.StepsDiffAbsX;
                    Koor2 = DAT.A.StepsDiffAbsZ;
                    Koor3 = DAT.A.StepsDiffAbsU;
                    Koor4 = DAT.A.StepsDiffAbsC;
                    Koor5 = DAT.A.StepsDiffAbsB;
                    Koor6 = DAT.A.StepsDiffAbsA;
                }
                else if (DAT.A.StepsDiffAbsZ >= DAT.A.StepsDiffAbsX &&
                    DAT.A.StepsDiffAbsZ >= DAT.A.StepsDiffAbsY &&
                    DAT.A.StepsDiffAbsZ >= DAT.A.StepsDiffAbsU &&
                    DAT.A.StepsDiffAbsZ >= DAT.A.StepsDiffAbsC &&
                    DAT.A.StepsDiffAbsZ >= DAT.A.StepsDiffAbsB &&
                    DAT.A.StepsDiffAbsZ >= DAT.A.StepsDiffAbsA)
                {
                    Laufachse = 2;
                    BahnKoor = DAT.A.StepsDiffAbsZ;
                    Koor0 = DAT.A.StepsDiffAbsZ >> 1;
                    Koor1 = DAT.A.StepsDiffAbsX;
                    Koor2 = DAT.A.StepsDiffAbsY;
                    Koor3 = DAT.A.StepsDiffAbsU;
                    Koor4 = DAT.A.StepsDiffAbsC;
                    Koor5 = DAT.A.StepsDiffAbsB;
                    Koor6 = DAT.A.StepsDiffAbsA;
                }
                else if (DAT.A.StepsDiffAbsU >= DAT.A.StepsDiffAbsX &&
                    DAT.A.StepsDiffAbsU >= DAT.A.StepsDiffAbsY &&
                    DAT.A.StepsDiffAbsU >= DAT.A.StepsDiffAbsZ &&
                    DAT.A.StepsDiffAbsU >= DAT.A.StepsDiffAbsC &&
                    DAT.A.StepsDiffAbsU >= DAT.A.StepsDiffAbsB &&
                    DAT.A.StepsDiffAbsU >= DAT.A.StepsDiffAbsA)
                {
                    Laufachse = 3;
                    BahnKoor = DAT.A.StepsDiffAbsU;
                    Koor0 = DAT.A.StepsDiffAbsU >> 1;
                    Koor1 = DAT.A.StepsDiffAbsX;
                    Koor2 = DAT.A.StepsDiffAbsY;
                    Koor3 = DAT.A.StepsDiffAbsZ;
                    Koor4 = DAT.A.StepsDiffAbsC;
                    Koor5 = DAT.A.StepsDiffAbsB;
                    Koor6 = DAT.A.StepsDiffAbsA;
                }
                else if (DAT.A.StepsDiffAbsC >= DAT.A.StepsDiffAbsX &&
                    DAT.A.StepsDiffAbsC >= DAT.A.StepsDiffAbsY &&
                    DAT.A.StepsDiffAbsC >= DAT.A.StepsDiffAbsZ &&
                    DAT.A.StepsDiffAbsC >= DAT.A.StepsDiffAbsU &&
                    DAT.A.StepsDiffAbsC >= DAT.A.StepsDiffAbsB &&
                    DAT.A.StepsDiffAbsC >= DAT.A.StepsDiffAbsA)
                {
                    Laufachse = 4;
                    BahnKoor = DAT.A.StepsDiffAbsC;
                    Koor0 = DAT.A.StepsDiffAbsC >> 1;
                    Koor1 = DAT.A.StepsDiffAbsX;
                    Koor2 = DAT.A.StepsDiffAbsY;
                    Koor3 = DAT.A.StepsDiffAbsZ;
                    Koor4 = DAT.A.StepsDiffAbsU;
                    Koor5 = DAT.A.StepsDiffAbsB;
                    Koor6 = DAT.A.StepsDiffAbsA;
                }

                else if (DAT.A.StepsDiffAbsB >= DAT.A.StepsDiffAbsX &&
                                      DAT.A.StepsDiffAbsB >= DAT.A.StepsDiffAbsY &&
                                      DAT.A.StepsDiffAbsB >= DAT.A.StepsDiffAbsZ &&
                                      DAT.A.StepsDiffAbsB >= DAT.A.StepsDiffAbsU &&
                                      DAT.A.StepsDiffAbsB >= DAT.A.StepsDiffAbsC &&
                                      DAT.A.StepsDiffAbsB >= DAT.A.StepsDiffAbsA)
                {
                    Laufachse = 6;
                    BahnKoor = DAT.A.StepsDiffAbsB;
                    Koor0 = DAT.A.StepsDiffAbsB >> 1;
                    Koor1 = DAT.A.StepsDiffAbsX;
                    Koor2 = DAT.A.StepsDiffAbsY;
                    Koor3 = DAT.A.StepsDiffAbsZ;
                    Koor4 = DAT.A.StepsDiffAbsU;
                    Koor5 = DAT.A.StepsDiffAbsC;
                    Koor6 = DAT.A.StepsDiffAbsA;
                }
                else
                {
                    Laufachse = 5;
                    BahnKoor = DAT.A.StepsDiffAbsA;
                    Koor0 = DAT.A.StepsDiffAbsA >> 1;
                    Koor1 = DAT.A.StepsDiffAbsX;
                    Koor2 = DAT.A.StepsDiffAbsY;
                    Koor3 = DAT.A.StepsDiffAbsZ;
                    Koor4 = DAT.A.StepsDiffAbsU;
                    Koor5 = DAT.A.StepsDiffAbsC;
                    Koor6 = DAT.A.StepsDiffAbsB;
                }
                // LaufachseSave keeps the leading-axis index 0..4 for the switches below.
                // Laufachse is built into the command byte. With Y leading: 1 + 28 = 29, plus 5 on
                // the opcode-35 path = 34, times 3 = 102, plus a SlowOffset of 0x80 = 230.
                int LaufachseSave = Laufachse;
                Laufachse += 28;


                // Koor6 and Koor5 are replaced by the move length divided by the two pulse
                // spacings, truncated. For example BahnPulse 5 and PulsAbstandAktuell 0.5 give 10.
                // Both are sent only when BahnModus is at least 10.
                Koor6 = (int)(BahnPulse / DAT.A.PulsAbstandAktuell);
                Koor5 = (int)(BahnPulse / DAT.A.PulsAbstandB);
                // One bit per axis whose count must decrease: X 1, Y 2, Z 4, U 8, C 16. X and Z
                // both negative give 5.
                int DrehrichtungAlle = 0;
                if (RichtungX != 0)
                {
                    DrehrichtungAlle += 1;
                }
                if (RichtungY != 0)
                {
                    DrehrichtungAlle += 2;
                }
                if (RichtungZ != 0)
                {
                    DrehrichtungAlle += 4;
                }
                if (RichtungU != 0)
                {
                    DrehrichtungAlle += 8;
                }
                if (RichtungC != 0)
                {
                    DrehrichtungAlle += 16;
                }


                // Differenz is the leading axis's step count; it is the reference for the speed
                // projection, the Anteil percentages and RampeZeit.
                switch (LaufachseSave)
                {
                    case 0:
                        Differenz = PulseX;
                        break;
                    case 1:
                        Differenz = PulseY;
                        break;
                    case 2:
                        Differenz = PulseZ;
                        break;
                    case 3:
                        Differenz = PulseU;
                        break;
                    case 4:
                        Differenz = PulseC;
                        break;
                }

                int WinkelKoor1 = DrehWinkGrad(BahnKoor, Koor1);
                int WinkelKoor2 = DrehWinkGrad(BahnKoor, Koor2);
                int WinkelKoor3 = DrehWinkGrad(BahnKoor, Koor3);
                int WinkelKoor4 = DrehWinkGrad(BahnKoor, Koor4);

                // PulsStrecke is the length in steps over X, Y and Z. U or C is added only when
                // that axis leads, so a U or C axis that does not lead is left out.
                PulsStrecke = PulseX * PulseX + PulseY * PulseY + PulseZ * PulseZ;

                if (LaufachseSave == 3)
                {
                    PulsStrecke += PulseU * PulseU;
                }
                else if (LaufachseSave == 4)
                {
                    PulsStrecke += PulseC * PulseC;
                }
                PulsStrecke = System.Math.Sqrt(PulsStrecke);

                int Speed = 0;
                double SpeedReal = 0.0;

                // Low-speed path: the speed starts from LowSpeed, kept at least 1 for Speed and
                // 0.01 for SpeedReal. Speed and SpeedReal then go through the same steps in
                // integer and floating point.
                if (SpeedFlagLocal != 0)
                {
                    Speed = (int)System.Math.Max(1d, DAT.A.LowSpeed);
                    SpeedReal = (float)System.Math.Max(0.01, DAT.A.LowSpeed);
                    // GetNumAxis is given the mask with bit 16 removed. A result of 1, 2 or 3
                    // selects the matching VG01 limit; any other value selects the four-axis
                    // limit.
                    switch (GetNumAxis(MotorToMove & 239))
                    {
                        case 1:
                            Speed = System.Math.Min(Speed, DAT.A.VG01Max1Achs);
                            SpeedReal = System.Math.Min(SpeedReal, DAT.A.VG01Max1Achs);
                            break;
                        case 2:
                            Speed = System.Math.Min(Speed, DAT.A.VG01Max2Achs);
                            SpeedReal = System.Math.Min(SpeedReal, DAT.A.VG01Max2Achs);
                            break;
                        case 3:
                            Speed = System.Math.Min(Speed, DAT.A.VG01Max3Achs);
                            SpeedReal = System.Math.Min(SpeedReal, DAT.A.VG01Max3Achs);
                            break;
                        default:
                            Speed = System.Math.Min(Speed, DAT.A.VG01Max4Achs);
                            SpeedReal = System.Math.Min(SpeedReal, DAT.A.VG01Max4Achs);
                            break;
                    }

                    // BremsFaktor is applied as a percentage, then the path speed is projected
                    // onto the leading axis. With Y leading at 400 steps, X at 300 and a speed of
                    // 100, 100 * 400 / 500 = 80.
                    Speed = System.Math.Max(1, Speed * DAT.A.BremsFaktor / 100);
                    Speed = (int)System.Math.Max(1d, Differenz * Speed / PulsStrecke);
                    SpeedReal = (float)System.Math.Max(0.01, SpeedReal * DAT.A.BremsFaktor / 100d);
                    SpeedReal = (float)System.Math.Max(0.01, Differenz * SpeedReal / PulsStrecke);

                    // DecRampe becomes the smallest speed allowed by any moving axis. An axis's
                    // share Anteil is its steps as a percentage of the leading count, at least 1.
                    // When the share exceeds that axis's Brems factor, the speed is scaled by
                    // factor/share. For example Z 200 of 400 gives 50, and BremsZFaktor 20 gives
                    // 80 * 20 / 50 = 32.
                    int DecRampe = Speed;
                    double DecRampeReal = SpeedReal;

                    if ((MotorToMove & 4) != 0)
                    {
                        int AnteilZ = (int)System.Math.Max(1d, PulseZ * 100d / Differenz);

                        if (AnteilZ > DAT.A.BremsZFaktor)
                        {
                            DecRampe = System.Math.Min(DecRampe, System.Math.Max(1, Speed * DAT.A.BremsZFaktor / AnteilZ));
                            DecRampeReal = (float)System.Math.Min(DecRampeReal, System.Math.Max(0.01, SpeedReal * DAT.A.BremsZFaktor / AnteilZ));
                        }
                    }

                    if ((MotorToMove & 8) != 0)
                    {
                        int AnteilU = (int)System.Math.Max(1d, PulseU * 100d / Differenz);
                        if (AnteilU > DAT.A.BremsUFaktor)
                        {
                            DecRampe = System.Math.Min(DecRampe, System.Math.Max(1, Speed * DAT.A.BremsUFaktor / AnteilU));
                            DecRampeReal = (float)System.Math.Min(DecRampeReal, System.Math.Max(0.01,
                                SpeedReal * DAT.A.BremsUFaktor / AnteilU));
                        }
                    }

                    if ((MotorToMove & 1) != 0)
                    {
                        int AnteilX = (int)System.Math.Max(1d, PulseX * 100d / Differenz);
                        if (AnteilX > DAT.A.BremsXFaktor)
                        {
                            DecRampe = System.Math.Min(DecRampe, System.Math.Max(1, Speed * DAT.A.BremsXFaktor / AnteilX));
                            DecRampeReal = (float)System.Math.Min(DecRampeReal, System.Math.Max(0.01,
                                SpeedReal * DAT.A.BremsXFaktor / AnteilX));

                        }
                    }

                    if ((MotorToMove & 2) != 0)
                    {
                        int AnteilY = (int)System.Math.Max(1d, PulseY * 100d / Differenz);
                        if (AnteilY > DAT.A.BremsYFaktor)
                        {
                            DecRampe = System.Math.Min(DecRampe, System.Math.Max(1, Speed * DAT.A.BremsYFaktor / AnteilY));
                            DecRampeReal = (float)System.Math.Min(DecRampeReal, System.Math.Max(0.01,
                                SpeedReal * DAT.A.BremsYFaktor / AnteilY));
                        }
                    }

                    if ((MotorToMove & 32) != 0)
                    {
                        int AnteilC = (int)System.Math.Max(1d, PulseC * 100d / Differenz);

                        if (AnteilC > DAT.A.BremsCFaktor)
                        {
                            DecRampe = System.Math.Min(DecRampe, System.Math.Max(1, Speed * DAT.A.BremsCFaktor / AnteilC));
                            DecRampeReal = (float)System.Math.Min(DecRampeReal, System.Math.Max(0.01, SpeedReal *
                                DAT.A.BremsCFaktor / AnteilC));
                        }
                    }

                    Speed = DecRampe;
                    SpeedReal = DecRampeReal;

                    // The speed is converted for the leading axis: divided by its _100 factor for
                    // X, Y and Z, multiplied by StepFaktor for U, and left unchanged for C. The
                    // result is kept at least 1, or at least 0.01 for SpeedReal.
                    switch (LaufachseSave)
                    {
                        case 0:

                            Speed = (int)(System.Math.Max(1d, Speed / DAT.A.AchsFaktorX_100));
                            SpeedReal = (float)(System.Math.Max(0.01, SpeedReal / DAT.A.AchsFaktorX_100));
                            break;
                        case 1:
                            Speed = (int)(System.Math.Max(1d, Speed / DAT.A.AchsFaktorY_100));
                            SpeedReal = (float)(System.Math.Max(0.01, SpeedReal / DAT.A.AchsFaktorY_100));
                            break;
                        case 2:
                            Speed = (int)(System.Math.Max(1d, Speed / DAT.A.AchsFaktorZ_100));
                            SpeedReal = (float)(System.Math.Max(0.01, SpeedReal / DAT.A.AchsFaktorZ_100));
                            break;
                        case 3:
                            Speed = System.Math.Max(1, Speed * DAT.A.StepFaktor);
                            SpeedReal = (float)(System.Math.Max(0.01, SpeedReal * DAT.A.StepFaktor));
                            break;
                        case 4: break;
                    }

                    // Both speeds are capped at a tenth of MaxFreq before the ramp decision.
                    Speed = (int)System.Math.Min(Speed, DAT.A.MaxFreq / 10);
                    SpeedReal = System.Math.Min(SpeedReal, DAT.A.MaxFreq / 10);


                    // At or below the ramp start speed (KosyRampeStart * StepFaktor), the move
                    // runs without a ramp. With a start of 5 and StepFaktor 2 the threshold is 10,
                    // so a Speed of 8 runs unramped and a Speed of 30 ramps from 100 to 300 in the
                    // tenfold units passed to CalcSpeedWerte.
                    if (Speed <= DAT.A.KosyRampeStart * DAT.A.StepFaktor)
                    {
                        // With ControlProps bit 0x40, the timer value comes from SpeedReal, and
                        // SlowOffset 0x80 is later added to the command byte. The wert values stay
                        // 0 on this path.
                        if ((DAT.COMD.ControlProps & 0x40) != 0)
                        {
                            this.CalcStartStopMasterTimerwertCursorSng(SpeedReal, out MotorARampeEnde);
                            DAT.A.SlowOffset = 0x80;
                        }
                        else
                        {
                            // Start and target are both Speed * 10, so CalcSpeedWerte produces no
                            // acceleration, and CalcTimerwert then sets MotorARampeEnde from the
                            // integer speed.
                            int ramppwert = Speed * 10;
                            int mindex = Speed * 10;
                            this.CalcSpeedWerte(ref ramppwert, ref mindex, BahnKoor, out wert0, out wert1, out wert2,
                                    out MotorARampeEnde);

                            this.myOutCOM.CalcTimerwert(Speed, ref MotorARampeEnde);
                        }
                    }
                    else
                    {
                        // The ramp runs from the start speed to Speed, both times ten.
                        // CalcSpeedWerte gets the leading count as the distance and may change
                        // mindex through ref.
                        int ramppwert = DAT.A.KosyRampeStart * DAT.A.StepFaktor * 10;
                        int mindex = Speed * 10;
                        this.CalcSpeedWerte(ref ramppwert, ref mindex, BahnKoor, out wert0, out wert1, out wert2,
                                out MotorARampeEnde);
                        // mindex is read back as the reachable speed. If that fell to the start
                        // speed or below, CalcTimerwert recomputes the end timer for the lower
                        // speed.
                        Speed = mindex / 10;
                        if (Speed <= DAT.A.KosyRampeStart * DAT.A.StepFaktor)
                        {
                            this.myOutCOM.CalcTimerwert(Speed, ref MotorARampeEnde);
                        }
                    }
                    // With BahnModus 0, the depth-correction settings choose the offset added to
                    // Laufachse, and opcode 33 is sent. A move with only Z among X, Y and Z, Z not
                    // decreasing and its end past the reference sends command 68 with the capped
                    // speed and returns after its own acknowledgement and HandleStep.
                    if (BahnModus == 0)
                    {
                        if (DAT.A.DepthCorrOk)
                        {
                            if (DAT.A.MitZAchse)
                            {
                                if ((MotorToMoveSave & 7) < 4)
                                {
                                    Laufachse += 42;
                                    MotorToMove += 4;
                                }
                                else
                                {
                                    if ((MotorToMoveSave & 7) == 4)
                                    {
                                        if (RichtungZ == 0)
                                        {
                                            if (DAT.A.PosIstZ + PulseZ > DAT.A.TempPosRefZ + DAT.A.PosRefZ)
                                            {
                                                Speed = System.Math.Min(Speed,
                                                    DAT.A.KosyRampeStart * DAT.A.StepFaktor);
                                                this.myOutCOM.SendBef(68, 22, out ErrorCode, 1000);
                                                if (ErrorCode == 0)
                                                {
                                                    this.myOutCOM.SendByte(Speed);
                                                    this.myOutCOM.SendByte(0);
                                                    this.myOutCOM.SendByte(2);
                                                    this.myOutCOM.SendByte(2);

                                                    this.myOutCOM.WaitCode(6, out ErrorCode);
                                                    if (ErrorCode == 0)
                                                    {
                                                        this.myOutCOM.HandleStep(ref ErrorCode);
                                                    }


                                                }
                                                return;
                                            }
                                            else
                                            {
                                                Laufachse += 3;
                                            }
                                        }
                                        else
                                        {

                                            Laufachse += 3;
                                        }
                                    }
                                    else
                                    {
                                        Laufachse += 3;
                                    }
                                }
                            }
                            else
                            {
                                Laufachse += 3;
                            }
                        }
                        else
                        {
                            Laufachse += 3;
                        }

                        {
                            this.myOutCOM.SendByte(33);
                        }
                    }
                    else
                    {
                        // BahnModus 1..4 adds 4 and sends opcode 65, 5..9 adds 5 and sends 67, and
                        // any other nonzero value adds 5 and sends 35. The opcode byte goes out
                        // before the wait for reply code 22.
                        if (BahnModus <= 0 || BahnModus >= 5)
                        {
                            if (BahnModus >= 5 && BahnModus < 10)
                            {
                                Laufachse += 5;

                                {
                                    int sOpcode2 = 67;
                                    this.myOutCOM.SendByte(sOpcode2);
                                }
                            }
                            else
                            {
                                Laufachse += 5;
                                int sOpcode3 = 35;
                                this.myOutCOM.SendByte(sOpcode3);
                            }
                        }
                        else
                        {
                            Laufachse += 4;
                            int sOpcode4 = 65;
                            this.myOutCOM.SendByte(sOpcode4);
                        }
                    }
                }
                else
                {
                    // Full-speed path: the speed starts from the VG00 limit for the number of
                    // axes, without LowSpeed and without the Differenz/PulsStrecke projection. The
                    // same braking, conversion, cap and ramp steps follow, in integers only.
                    switch (GetNumAxis(MotorToMove & 239))
                    {
                        case 1: Speed = System.Math.Max(1, DAT.A.VG00Max1Achs); break;
                        case 2: Speed = System.Math.Max(1, DAT.A.VG00Max2Achs); break;
                        case 3: Speed = System.Math.Max(1, DAT.A.VG00Max3Achs); break;
                        default: Speed = System.Math.Max(1, DAT.A.VG00Max4Achs); break;
                    }
                    Speed = Speed * DAT.A.BremsFaktor / 100;
                    int DecRampe = Speed;

                    if ((MotorToMove & 4) != 0)
                    {
                        int AnteilZ = (int)System.Math.Max(1d, PulseZ * 100d / Differenz);

                        if (AnteilZ > DAT.A.BremsZFaktor)
                        {
                            DecRampe = System.Math.Min(DecRampe, System.Math.Max(1, Speed * DAT.A.BremsZFaktor / AnteilZ));
                        }
                    }

                    if ((MotorToMove & 8) != 0)
                    {
                        int AnteilU = (int)System.Math.Max(1d, PulseU * 100d / Differenz);

                        if (AnteilU > DAT.A.BremsUFaktor)
                        {
                            DecRampe = System.Math.Min(DecRampe, System.Math.Max(1, Speed * DAT.A.BremsUFaktor / AnteilU));
                        }
                    }

                    if ((MotorToMove & 1) != 0)
                    {
                        int AnteilX = (int)System.Math.Max(1d, PulseX * 100d / Differenz);

                        if (AnteilX > DAT.A.BremsXFaktor)
                        {
                            DecRampe = System.Math.Min(DecRampe, System.Math.Max(1, Speed * DAT.A.BremsXFaktor / AnteilX));
                        }
                    }

                    if ((MotorToMove & 2) != 0)
                    {
                        int AnteilY = (int)System.Math.Max(1d, PulseY * 100d / Differenz);

                        if (AnteilY > DAT.A.BremsYFaktor)
                        {
                            DecRampe = System.Math.Min(DecRampe, System.Math.Max(1, Speed * DAT.A.BremsYFaktor / AnteilY));
                        }
                    }

                    if ((MotorToMove & 32) != 0)
                    {
                        int AnteilC = (int)System.Math.Max(1d, PulseC * 100d / Differenz);

                        if (AnteilC > DAT.A.BremsCFaktor)
                        {
                            DecRampe = System.Math.Min(DecRampe, System.Math.Max(1, Speed * DAT.A.BremsCFaktor / AnteilC));
                        }
                    }
                    Speed = DecRampe;

                    switch (LaufachseSave)
                    {
                        case 0:
                            Speed = (int)(System.Math.Max(1d, Speed / DAT.A.AchsFaktorX_100));
                            break;
                        case 1:
                            Speed = (int)(System.Math.Max(1d, Speed / DAT.A.AchsFaktorY_100));
                            break;
                        case 2:
                            Speed = (int)(System.Math.Max(1d, Speed / DAT.A.AchsFaktorZ_100));

                            break;
                        case 3:
                            Speed = System.Math.Max(1, Speed * DAT.A.StepFaktor);
                            break;
                        case 4: break;
                    }

                    Speed = (int)System.Math.Min(Speed, DAT.A.MaxFreq / 10);

                    if (Speed <= DAT.A.KosyRampeStart * DAT.A.StepFaktor)
                    {
                        int ramppwert = Speed * 10;
                        int mindex = Speed * 10;

                        this.CalcSpeedWerte(ref ramppwert, ref mindex, BahnKoor, out wert0, out wert1, out wert2,
                                out MotorARampeEnde);

                        this.myOutCOM.CalcTimerwert(Speed, ref MotorARampeEnde);
                    }
                    else
                    {
                        int ramppwert = DAT.A.KosyRampeStart * DAT.A.StepFaktor * 10;
                        int mindex = Speed * 10;

                        this.CalcSpeedWerte(ref ramppwert, ref mindex, BahnKoor, out wert0, out wert1, out wert2,
                                out MotorARampeEnde);

                        Speed = mindex / 10;
                        if (Speed <= DAT.A.KosyRampeStart * DAT.A.StepFaktor)
                        {
                            this.myOutCOM.CalcTimerwert(Speed, ref MotorARampeEnde);
                        }
                    }

                    // The opcode and Laufachse offset are chosen the same way as in the low-speed
                    // path.
                    if (BahnModus == 0)
                    {
                        Laufachse += 3;
                        int sOpcode5 = 33;
                        this.myOutCOM.SendByte(sOpcode5);
                    }
                    else
                    {
                        if (BahnModus <= 0 || BahnModus >= 5)
                        {
                            if (BahnModus >= 5 && BahnModus < 10)
                            {
                                Laufachse += 5;

                                {
                                    int sOpcode6 = 67;
                                    this.myOutCOM.SendByte(sOpcode6);
                                }
                            }
                            else
                            {
                                Laufachse += 5;
                                int sOpcode7 = 35;
                                this.myOutCOM.SendByte(sOpcode7);
                            }
                        }
                        else
                        {
                            Laufachse += 4;
                            int sOpcode8 = 65;
                            this.myOutCOM.SendByte(sOpcode8);
                        }
                    }
                }


                // Bit 16 is added to the sent mask whenever the machine has a Z axis, even when Z
                // does not move.
                if (DAT.A.MitZAchse)
                {
                    MotorToMove |= 16;
                }
                // The tripled value is the command byte before SlowOffset is added; see the trace
                // where Laufachse is first set.
                Laufachse *= 3;

                // BahnSpeed is the final leading-axis speed back in position units per time step;
                // for C the product is further divided by 100.
                switch (LaufachseSave)
                {
                    case 0: BahnSpeed = Speed * DAT.A.AchsFaktorX; break;
                    case 1: BahnSpeed = Speed * DAT.A.AchsFaktorY; break;
                    case 2: BahnSpeed = Speed * DAT.A.AchsFaktorZ; break;
                    case 3: BahnSpeed = Speed * DAT.A.AchsFaktorU; break;
                    case 4: BahnSpeed = Speed * DAT.A.AchsFaktorC / 100d; break;
                }

                // With Y leading at 400 steps, Speed 100 and AchsFaktorY 0.01, BahnSpeed is 1 and
                // RampeZeit is 400. A PulsStrecke of 500 then stores 500 / 400 + 0.5 = 1.75 as
                // RealLowSpeed before the change notice is raised.
                double RampeZeit = Differenz / BahnSpeed;

                float RealLowSpeed = (float)(PulsStrecke / RampeZeit + 0.5);
                DAT.A.RealLowSpeed = RealLowSpeed;
                this.OnMoveKosy_ValueChanged(8);


                // The controller must answer the opcode with code 22 before the parameter block is
                // sent. A failed wait skips the block and returns that error.
                this.myOutCOM.WaitCode(22, out ErrorCode);
                Laufachse += DAT.A.SlowOffset;//128 slow




                if (ErrorCode == 0)
                {
                    // Block order: command byte, axis mask, wert0 as long, wert1 and wert2 as int,
                    // ramp end timer, direction bits, then the leading count and the other axes'
                    // counts as longs.
                    this.myOutCOM.SendByte(Laufachse);
                    this.myOutCOM.SendByte(MotorToMove);
                    this.myOutCOM.SendLong(wert0, ref ErrorCode);
                    this.myOutCOM.SendInt(wert1, ref ErrorCode);
                    this.myOutCOM.SendInt(wert2, ref ErrorCode);
                    this.myOutCOM.SendLongInt(MotorARampeEnde, ref ErrorCode);
                    //Timerwert Rampenende
                    this.myOutCOM.SendByte(DrehrichtungAlle);
                    this.myOutCOM.SendLong(BahnKoor, ref ErrorCode);
                    this.myOutCOM.SendLong(Koor1, ref ErrorCode);
                    this.myOutCOM.SendLong(Koor2, ref ErrorCode);
                    // How many further coordinates follow depends on BahnModus: Koor3 above 0,
                    // Koor4 from 5, Koor5 and Koor6 from 10.
                    if (BahnModus > 0)
                    {
                        this.myOutCOM.SendLong(Koor3, ref ErrorCode);
                    }
                    if (BahnModus >= 5)
                    {
                        this.myOutCOM.SendLong(Koor4, ref ErrorCode);
                    }
                    if (BahnModus >= 10)
                    {
                        this.myOutCOM.SendLong(Koor5, ref ErrorCode);
                        this.myOutCOM.SendLong(Koor6, ref ErrorCode);
                    }

                    // After the block the controller must answer with code 6; only then does
                    // HandleStep run.
                    this.myOutCOM.WaitCode(6, out ErrorCode);
                    if (ErrorCode == 0)
                    {
                        this.myOutCOM.HandleStep(ref ErrorCode);
                    }
                }
            }
        }
    }

}
