/*
 * Turns one jog or step request per call into serial commands for a motion controller, and also
 * provides a helper that snaps a value derived from a radius so it divides 45000 evenly. MoveKosy
 * works on the shared state in A. It checks that no other MoveKosy call is running, maps the
 * direction code to an axis command, a sign byte and a speed level HRStufe, and either starts a
 * single step through UGerade or sends a jog command. The jog command is a command byte, a ramp or
 * timer value and the sign, and the controller must acknowledge it. Any conflict or controller
 * error ends in the same reset: direction and level go back to 0 and the relay and output words go
 * back to their idle values.
 */
namespace KOSY_MOVE
{
    using DAT;
    using System;

    public partial class Move_Kosy
    {
        /// <summary>
        /// Returns 45000 divided by a whole number, no larger than the step count derived from
        /// Radius, so that 45000 divides evenly into the result. Example with Radius 100: angle is
        /// 2*acos(0.99) = 0.2831, so steps is about 16219 and divisor starts at floor(2.77) = 2.
        /// Since 2*16219 &lt; 45000, divisor becomes 3 and steps becomes 15000, which is returned.
        /// </summary>
        public double ArcToPolyAngleIF5(double Radius)
        {
            // Radius 1 gives acos(0) = pi/2, so angle is pi. A Radius below 0.5 puts the argument
            // below -1, so Math.Acos returns NaN, and that NaN passes through every later step.
            double angle = 2.0 * Math.Acos((Radius - 1.0) / Radius);
            // Scales the angle so that pi maps to 180000 (0x2bf20). The value is clamped to at
            // least 1, which keeps the division in the next line finite.
            double steps = Math.Max(1.0, (angle * 0x2bf20) / Math.PI);
            // When steps is above 45000, divisor starts at 0. The loop then raises it to 1, so
            // Radius 1 (steps 180000) returns 45000.
            double divisor = Math.Floor(45000.0 / steps);
            // After one increment, divisor*steps is 45000 again and the loop ends. Only a
            // floating-point result just below 45000 would make it run again.
            while ((divisor * steps) < 45000.0)
            {
                divisor += 1.0;
                // Caps divisor at 45000, so steps cannot drop below 1 through this loop.
                if (divisor > 45000.0)
                {
                    break;
                }
                steps = 45000.0 / divisor;
            }
            // The Max keeps the minimum result at 1 even when steps was never reassigned.
            return Math.Max(1.0, steps);
        }

        /// <summary>
        /// Direction selects the axis and side. The handled codes are 0x21/0x22, 0x25/0x27,
        /// 40/0x26, 0x6b/0x6d and 0x6a/0x6f, and 0xff is a full stop. A repeated press in the
        /// active direction raises the speed level by one. A press in another direction while
        /// moving stops the motion instead. Codes not listed leave everything unchanged.
        /// </summary>
        public void MoveKosy(int Direction)
        {
            // errorCode is overwritten by each UGerade, SpielAusgleich and HandleStepError call,
            // so only the last one is checked at the end.
            int errorCode;
            // stepResult holds the controller reply from SendBef or WaitCode. Nonzero means
            // failure.
            int stepResult;
            int rampValue = 0;
            double realSpeed = 0.0;
            // command stays 0 in every branch that does not start a jog. Such branches also leave
            // intRichtung at 0, so command is never sent as 0.
            int command = 0;
            // sign is 0 or 0xff. It is sent as the last byte of the jog command and also selects
            // the SpielAusgleich arguments.
            int sign = 0;
            // msg is set only for the Z jog branches. It is passed to KosyFehler, which therefore
            // gets an empty string for every other axis.
            string msg = "";
            int timerValue;
            errorCode = 0;
            stepResult = 0;
            // The key buffer is cleared on every call, including calls ignored by the busy check
            // below.
            this.myKeyboardUtils.ClearKeys();
            // A.nichtjetzt acts as a busy flag. While it is nonzero, a new call does nothing
            // except clear keys and check errorCode.
            if (A.nichtjetzt == 0)
            {
                // Set before any serial traffic and cleared only after the whole exchange, so a
                // nested or overlapping call is dropped.
                A.nichtjetzt = 1;
                switch (Direction)
                {
                    case 0x21:
                        // With IsDrehBank, 0x21 and 0x22 cannot jog. They only stop a running
                        // motion; the Z moves come from 40 and 0x26 instead.
                        if (A.IsDrehBank)
                        {
                            if (A.intRichtung != 0)
                            {
                                stepResult = 0;
                                A.intRichtung = 0;
                                A.HRStufe = 0;
                                A.HRStufeAlt = 0;
                                // Every stop-on-conflict path uses HandleStepError(0x27). The full
                                // stop uses HandleStepError(0x1b) and also resets the outputs.
                                this.myOutCOM.HandleStepError(0x27, ref errorCode);
                            }
                        }
                        else if (A.ManualStepMode == 0)
                        {
                            // A press is accepted if nothing is moving or the same direction is
                            // already latched in intRichtung. Any other active direction falls to
                            // the stop branch.
                            if ((A.intRichtung == 0x21) || (A.intRichtung == 0))
                            {
                                A.intRichtung = 0x21;
                                command = 0x26;
                                sign = 0xff;
                                msg = "Z-Richtung [HOCH]";
                                // Each accepted repeat raises the level by one up to 5. At level
                                // 5, HRStufe equals HRStufeAlt, so no command is sent again.
                                A.HRStufe = Math.Min(A.HRStufe + 1, 5);
                            }
                            else
                            {
                                stepResult = 0;
                                A.intRichtung = 0;
                                A.HRStufe = 0;
                                A.HRStufeAlt = 0;
                                this.myOutCOM.HandleStepError(0x27, ref errorCode);
                            }
                        }
                        else
                        {
                            // ManualStepMode nonzero means single steps. UGerade moves by
                            // ManualStepWidth[ManualStepMode] on the axis given by its first
                            // argument (4 here, 1 for 0x25/0x27, 2 for 40/0x26 without
                            // IsDrehBank).
                            if ((A.intRichtung == 0x21) || (A.intRichtung == 0))
                            {
                                A.intRichtung = 0x21;
                                A.StopFlag = false;
                                // The negated width makes 0x21 step in the opposite sense to 0x22,
                                // which passes the width unchanged.
                                UGerade(4, 1, 0, 0.0, 0.0, A.ManualStepWidth[A.ManualStepMode] * -1.0, 0.0, out errorCode);
                            }
                            // Cleared right after the step, so intRichtung is 0 and the jog send
                            // block below is skipped. The next press in any direction is then
                            // accepted.
                            stepResult = 0;
                            A.intRichtung = 0;
                            A.HRStufe = 0;
                            A.HRStufeAlt = 0;
                        }
                        break;

                    case 0x22:
                        if (A.IsDrehBank)
                        {
                            if (A.intRichtung != 0)
                            {
                                stepResult = 0;
                                A.intRichtung = 0;
                                A.HRStufe = 0;
                                A.HRStufeAlt = 0;
                                this.myOutCOM.HandleStepError(0x27, ref errorCode);
                            }
                        }
                        else if (A.ManualStepMode == 0)
                        {
                            if ((A.intRichtung == 0x22) || (A.intRichtung == 0))
                            {
                                A.intRichtung = 0x22;
                                command = 0x26;
                                sign = 0;
                                msg = "Z-Richtung [RUNTER]";
                                A.HRStufe = Math.Min(A.HRStufe + 1, 5);
                            }
                            else
                            {
                                stepResult = 0;
                                A.intRichtung = 0;
                                A.HRStufe = 0;
                                A.HRStufeAlt = 0;
                                this.myOutCOM.HandleStepError(0x27, ref errorCode);
                            }
                        }
                        else
                        {
                            if ((A.intRichtung == 0x22) || (A.intRichtung == 0))
                            {
                                A.intRichtung = 0x22;
                                A.StopFlag = false;
                                UGerade(4, 1, 0, 0.0, 0.0, A.ManualStepWidth[A.ManualStepMode], 0.0, out errorCode);
                            }
                            stepResult = 0;
                            A.intRichtung = 0;
                            A.HRStufe = 0;
                            A.HRStufeAlt = 0;
                        }
                        break;

                    case 0x25:
                        if (A.ManualStepMode == 0)
                        {
                            if ((A.intRichtung == 0x25) || (A.intRichtung == 0))
                            {
                                A.intRichtung = 0x25;
                                // Command 0x24 is shared by 0x25 and 0x27, and only sign tells
                                // them apart. The same holds for 0x25 (40/0x26), 0x26 (Z), 0x3f
                                // (U) and the C commands.
                                command = 0x24;
                                sign = 0xff;
                                A.HRStufe = Math.Min(A.HRStufe + 1, 5);
                            }
                            else
                            {
                                stepResult = 0;
                                A.intRichtung = 0;
                                A.HRStufe = 0;
                                A.HRStufeAlt = 0;
                                this.myOutCOM.HandleStepError(0x27, ref errorCode);
                            }
                        }
                        else
                        {
                            if ((A.intRichtung == 0x25) || (A.intRichtung == 0))
                            {
                                A.intRichtung = 0x25;
                                A.StopFlag = false;
                                UGerade(1, 1, 0, A.ManualStepWidth[A.ManualStepMode] * -1.0, 0.0, 0.0, 0.0, out errorCode);
                            }
                            stepResult = 0;
                            A.intRichtung = 0;
                            A.HRStufe = 0;
                            A.HRStufeAlt = 0;
                        }
                        break;

                    case 0x27:
                        if (A.ManualStepMode == 0)
                        {
                            if ((A.intRichtung == 0x27) || (A.intRichtung == 0))
                            {
                                A.intRichtung = 0x27;
                                command = 0x24;
                                sign = 0;
                                A.HRStufe = Math.Min(A.HRStufe + 1, 5);
                            }
                            else
                            {
                                stepResult = 0;
                                A.intRichtung = 0;
                                A.HRStufe = 0;
                                A.HRStufeAlt = 0;
                                this.myOutCOM.HandleStepError(0x27, ref errorCode);
                            }
                        }
                        else
                        {
                            if ((A.intRichtung == 0x27) || (A.intRichtung == 0))
                            {
                                A.intRichtung = 0x27;
                                A.StopFlag = false;
                                UGerade(1, 1, 0, A.ManualStepWidth[A.ManualStepMode], 0.0, 0.0, 0.0, out errorCode);
                            }
                            stepResult = 0;
                            A.intRichtung = 0;
                            A.HRStufe = 0;
                            A.HRStufeAlt = 0;
                        }
                        break;

                    case 40:
                        // With IsDrehBank, 40 and 0x26 drive the Z command 0x26 and latch
                        // intRichtung 0x21 or 0x22. Repeated presses therefore check against those
                        // codes, not against 40 or 0x26.
                        if (A.IsDrehBank)
                        {
                            if (A.ManualStepMode == 0)
                            {
                                if ((A.intRichtung == 0x21) || (A.intRichtung == 0))
                                {
                                    A.intRichtung = 0x21;
                                    command = 0x26;
                                    sign = 0xff;
                                    A.HRStufe = Math.Min(A.HRStufe + 1, 5);
                                }
                                else
                                {
                                    stepResult = 0;
                                    A.intRichtung = 0;
                                    A.HRStufe = 0;
                                    A.HRStufeAlt = 0;
                                    this.myOutCOM.HandleStepError(0x27, ref errorCode);
                                }
                            }
                            else
                            {
                                if ((A.intRichtung == 40) || (A.intRichtung == 0))
                                {
                                    A.intRichtung = 40;
                                    A.StopFlag = false;
                                    // In single-step mode on a rotary bench, the Z step is half of
                                    // ManualStepWidth. Here the latched direction is 40 itself.
                                    UGerade(4, 1, 0, 0.0, 0.0, -(A.ManualStepWidth[A.ManualStepMode] / 2.0), 0.0, out errorCode);
                                }
                                stepResult = 0;
                                A.intRichtung = 0;
                                A.HRStufe = 0;
                                A.HRStufeAlt = 0;
                            }
                        }
                        else if (A.ManualStepMode == 0)
                        {
                            if ((A.intRichtung == 40) || (A.intRichtung == 0))
                            {
                                A.intRichtung = 40;
                                command = 0x25;
                                sign = 0xff;
                                A.HRStufe = Math.Min(A.HRStufe + 1, 5);
                            }
                            else
                            {
                                stepResult = 0;
                                A.intRichtung = 0;
                                A.HRStufe = 0;
                                A.HRStufeAlt = 0;
                                this.myOutCOM.HandleStepError(0x27, ref errorCode);
                            }
                        }
                        else
                        {
                            if ((A.intRichtung == 40) || (A.intRichtung == 0))
                            {
                                A.intRichtung = 40;
                                A.StopFlag = false;
                                UGerade(2, 1, 0, 0.0, A.ManualStepWidth[A.ManualStepMode] * -1.0, 0.0, 0.0, out errorCode);
                            }
                            stepResult = 0;
                            A.intRichtung = 0;
                            A.HRStufe = 0;
                            A.HRStufeAlt = 0;
                        }
                        break;

                    case 0x26:
                        if (A.IsDrehBank)
                        {
                            if (A.ManualStepMode == 0)
                            {
                                if ((A.intRichtung == 0x22) || (A.intRichtung == 0))
                                {
                                    A.intRichtung = 0x22;
                                    command = 0x26;
                                    sign = 0;
                                    A.HRStufe = Math.Min(A.HRStufe + 1, 5);
                                }
                                else
                                {
                                    stepResult = 0;
                                    A.intRichtung = 0;
                                    A.HRStufe = 0;
                                    A.HRStufeAlt = 0;
                                    this.myOutCOM.HandleStepError(0x27, ref errorCode);
                                }
                            }
                            else
                            {
                                if ((A.intRichtung == 0x26) || (A.intRichtung == 0))
                                {
                                    A.intRichtung = 0x26;
                                    A.StopFlag = false;
                                    UGerade(4, 1, 0, 0.0, 0.0, A.ManualStepWidth[A.ManualStepMode] / 2.0, 0.0, out errorCode);
                                }
                                stepResult = 0;
                                A.intRichtung = 0;
                                A.HRStufe = 0;
                                A.HRStufeAlt = 0;
                            }
                        }
                        else if (A.ManualStepMode == 0)
                        {
                            if ((A.intRichtung == 0x26) || (A.intRichtung == 0))
                            {
                                A.intRichtung = 0x26;
                                command = 0x25;
                                sign = 0;
                                A.HRStufe = Math.Min(A.HRStufe + 1, 5);
                            }
                            else
                            {
                                stepResult = 0;
                                A.intRichtung = 0;
                                A.HRStufe = 0;
                                A.HRStufeAlt = 0;
                                this.myOutCOM.HandleStepError(0x27, ref errorCode);
                            }
                        }
                        else
                        {
                            if ((A.intRichtung == 0x26) || (A.intRichtung == 0))
                            {
                                A.intRichtung = 0x26;
                                A.StopFlag = false;
                                UGerade(2, 1, 0, 0.0, A.ManualStepWidth[A.ManualStepMode], 0.0, 0.0, out errorCode);
                            }
                            stepResult = 0;
                            A.intRichtung = 0;
                            A.HRStufe = 0;
                            A.HRStufeAlt = 0;
                        }
                        break;

                    case 0x6b:
                        // The U keys act only when CheckUAchse is set and bit 0 of
                        // COMD.ControlProps is set. Otherwise nothing is latched and nothing is
                        // sent.
                        if (A.CheckUAchse && ((COMD.ControlProps & 1) == 1))
                        {
                            // Bit value 8 in AchsBremsenFlag enables the U brake handling. The
                            // brake is released only while HRStufe is 0, which is the first press
                            // before any jog level.
                            if ((A.AchsBremsenFlag & 8) == 8)
                            {
                                // BremsAnschlussU chooses how the brake is driven: 1 uses the
                                // relay call, 2 uses the digital-output call. Any other value does
                                // not touch the brake.
                                if (A.BremsAnschlussU == 1)
                                {
                                    if (A.HRStufe <= 0)
                                    {
                                        this.myOutCOM.Bremse_U_aufUndSperren_Relais7(ref errorCode);
                                    }
                                }
                                else if ((A.BremsAnschlussU == 2) && (A.HRStufe <= 0))
                                {
                                    this.myOutCOM.Bremse_U_aufUndSperren_DOut(false, ref errorCode);
                                }
                            }
                            // The brake release above runs even when this press ends up stopping a
                            // move in another direction.
                            if ((A.intRichtung == 0x6b) || (A.intRichtung == 0))
                            {
                                A.intRichtung = 0x6b;
                                command = 0x3f;
                                sign = 0;
                                A.HRStufe = Math.Min(A.HRStufe + 1, 5);
                            }
                            else
                            {
                                stepResult = 0;
                                A.intRichtung = 0;
                                A.HRStufe = 0;
                                A.HRStufeAlt = 0;
                                this.myOutCOM.HandleStepError(0x27, ref errorCode);
                            }
                        }
                        break;

                    case 0x6d:
                        if (A.CheckUAchse && ((COMD.ControlProps & 1) == 1))
                        {
                            if ((A.AchsBremsenFlag & 8) == 8)
                            {
                                if (A.BremsAnschlussU == 1)
                                {
                                    if (A.HRStufe <= 0)
                                    {
                                        this.myOutCOM.Bremse_U_aufUndSperren_Relais7(ref errorCode);
                                    }
                                }
                                else if ((A.BremsAnschlussU == 2) && (A.HRStufe <= 0))
                                {
                                    this.myOutCOM.Bremse_U_aufUndSperren_DOut(false, ref errorCode);
                                }
                            }
                            if ((A.intRichtung == 0x6d) || (A.intRichtung == 0))
                            {
                                A.intRichtung = 0x6d;
                                command = 0x3f;
                                sign = 0xff;
                                A.HRStufe = Math.Min(A.HRStufe + 1, 5);
                                A.nichtjetzt = 1;
                            }
                            else
                            {
                                stepResult = 0;
                                A.intRichtung = 0;
                                A.HRStufe = 0;
                                A.HRStufeAlt = 0;
                                this.myOutCOM.HandleStepError(0x27, ref errorCode);
                            }
                        }
                        break;

                    // The C keys act only when CheckCAchse is nonzero, and their speed level is
                    // capped at 3 instead of 5.
                    case 0x6a:
                        if (A.CheckCAchse != 0)
                        {
                            if ((A.intRichtung == 0x6a) || (A.intRichtung == 0))
                            {
                                A.intRichtung = 0x6a;
                                // IndexBAE values 7 and 12 select command 0x66. Every other value
                                // sends 0x45.
                                if ((A.IndexBAE == 7) || (A.IndexBAE == 12))
                                {
                                    command = 0x66;
                                }
                                else
                                {
                                    command = 0x45;
                                }
                                sign = 0;
                                A.HRStufe = Math.Min(A.HRStufe + 1, 3);
                            }
                            else
                            {
                                stepResult = 0;
                                A.intRichtung = 0;
                                A.HRStufe = 0;
                                A.HRStufeAlt = 0;
                                this.myOutCOM.HandleStepError(0x27, ref errorCode);
                            }
                        }
                        break;

                    case 0x6f:
                        if (A.CheckCAchse != 0)
                        {
                            if ((A.intRichtung == 0x6f) || (A.intRichtung == 0))
                            {
                                A.intRichtung = 0x6f;
                                if ((A.IndexBAE == 7) || (A.IndexBAE == 12))
                                {
                                    command = 0x66;
                                }
                                else
                                {
                                    command = 0x45;
                                }
                                sign = 0xff;
                                A.HRStufe = Math.Min(A.HRStufe + 1, 3);
                                A.nichtjetzt = 1;
                            }
                            else
                            {
                                stepResult = 0;
                                A.intRichtung = 0;
                                A.HRStufe = 0;
                                A.HRStufeAlt = 0;
                                this.myOutCOM.HandleStepError(0x27, ref errorCode);
                            }
                        }
                        break;

                    // Full stop. This reset sequence is repeated verbatim after a failed
                    // acknowledge and after controller errors below. intRichtung ends at 0, so
                    // nothing is sent afterwards.
                    case 0xff:
                        stepResult = 0;
                        A.intRichtung = 0;
                        A.HRStufe = 0;
                        A.HRStufeAlt = 0;
                        A.DrehFlagU = false;
                        A.LastDrehSpeedU = 0;
                        A.DrehFlagV = false;
                        A.LastDrehSpeedV = 0;
                        this.myOutCOM.HandleStepError(0x1b, ref errorCode);
                        // The relay, digital-output and axis output words are set to 0xff and
                        // Relais7Status to 0. The OR sets bits 0x1c0 in DoutWortPuls1 and keeps
                        // its other bits.
                        A.RelaisWort = 0xff;
                        A.Relais7Status = 0;
                        A.DoutWort = 0xff;
                        A.DoutWortPuls1 |= 0x1c0;
                        A.DoutWortAchsen = 0xff;
                        // Restarts the WzV sequence at its start index.
                        A.WzV_WzAbfolgeIndexAktuell = A.WzV_WzAbfolgeIndexStart;
                        break;
                }
                // Reached with intRichtung nonzero only by an accepted jog press. Single steps,
                // stops and the full stop have all cleared it by now.
                if (A.intRichtung != 0)
                {
                    // Sends only when the level changed since the last send. Example: at level 5
                    // another press keeps HRStufe 5, which equals HRStufeAlt, so no traffic
                    // follows.
                    if (A.HRStufeAlt != A.HRStufe)
                    {
                        // With bit 0x2000 set, SpielAusgleich runs once on the first level of a
                        // jog, before the jog command. The axis mask is 1, 2 or 4 from the
                        // command. U and C commands get no call.
                        if (((COMD.ControlProps & 0x2000) == 0x2000) && (A.HRStufe == 1))
                        {
                            if (command == 0x24)
                            {
                                if (sign != 0)
                                {
                                    // A nonzero sign passes -1 for the last three arguments, and
                                    // sign 0 passes 0.
                                    this.SpielAusgleich(1, -1, -1, -1, out errorCode);
                                }
                                else
                                {
                                    this.SpielAusgleich(1, 0, 0, 0, out errorCode);
                                }
                            }
                            else if (command == 0x25)
                            {
                                if (sign != 0)
                                {
                                    this.SpielAusgleich(2, -1, -1, -1, out errorCode);
                                }
                                else
                                {
                                    this.SpielAusgleich(2, 0, 0, 0, out errorCode);
                                }
                            }
                            else if (command == 0x26)
                            {
                                if (sign != 0)
                                {
                                    this.SpielAusgleich(4, -1, -1, -1, out errorCode);
                                }
                                else
                                {
                                    this.SpielAusgleich(4, 0, 0, 0, out errorCode);
                                }
                            }
                        }
                        // Recorded before sending, so a failed send still counts this level as
                        // sent until a reset clears it.
                        A.HRStufeAlt = A.HRStufe;
                        // Sends the command byte with 0x16 and 0x3e8 as given. stepResult receives
                        // the controller reply, and 0 means success.
                        this.myOutCOM.SendBef((byte) command, 0x16, out stepResult, 0x3e8);
                        if (stepResult == 0)
                        {
                            // Three ramp formats follow. Bit 0x2000 clear with bits 4 and 0x20
                            // also clear sends one ramp byte. Bit 0x2000 clear with bit 4 or 0x20
                            // set sends a capped ramp byte. Bit 0x2000 set sends a long timer
                            // value.
                            if ((COMD.ControlProps & 0x2000) == 0)
                            {
                                if (((COMD.ControlProps & 4) == 0) && ((COMD.ControlProps & 0x20) == 0))
                                {
                                    switch (A.intRichtung)
                                    {
                                        case 0x21:
                                        case 0x22:
                                            // Integer maths truncates at each /100. Example:
                                            // HandRampe 200, BremsZFaktor 50, BremsFaktor 80 gives
                                            // 200*50/100 = 100, then 100*80/100 = 80.
                                            rampValue = ((A.HandRampe[A.HRStufe] * A.BremsZFaktor) / 100 * A.BremsFaktor) / 100;
                                            break;

                                        case 0x6b:
                                        case 0x6d:
                                            rampValue = ((A.HandRampe[A.HRStufe] * A.BremsUFaktor) / 100 * A.BremsFaktor) / 100;
                                            break;

                                        default:
                                            // Every direction other than Z and U, including X, Y
                                            // and C, is scaled by BremsFaktor alone in this
                                            // format.
                                            rampValue = (A.HandRampe[A.HRStufe] * A.BremsFaktor) / 100;
                                            break;
                                    }
                                    // Truncation can reach 0, for example 3*30/100 = 0. The floor
                                    // of 1 keeps the ramp byte nonzero.
                                    rampValue = Math.Max(1, rampValue);
                                    this.myOutCOM.SendByte(rampValue);
                                }
                                else
                                {
                                    // The level's ramp is capped by KosyRampeStart before scaling.
                                    // Example: KosyRampeStart 50 and HandRampe 120 give 50.
                                    rampValue = Math.Min(A.KosyRampeStart, A.HandRampe[A.HRStufe]);
                                    switch (A.intRichtung)
                                    {
                                        case 0x21:
                                        case 0x22:
                                            // The same two-stage scaling as the byte-only format.
                                            // The clamped value is what goes out as the byte.
                                            rampValue = Math.Max(1, ((rampValue * A.BremsZFaktor) / 100 * A.BremsFaktor) / 100);
                                            this.myOutCOM.SendByte(rampValue);
                                            rampValue = (int) ((rampValue * A.AchsFaktorZ) + 0.5);
                                            break;

                                        case 0x6b:
                                        case 0x6d:
                                            rampValue = Math.Max(1, ((rampValue * A.BremsUFaktor) / 100 * A.BremsFaktor) / 100);
                                            this.myOutCOM.SendByte(rampValue);
                                            rampValue = (int) ((rampValue * A.AchsFaktorU) + 0.5);
                                            break;

                                        case 0x25:
                                        case 0x27:
                                            rampValue = Math.Max(1, (rampValue * A.BremsFaktor) / 100);
                                            this.myOutCOM.SendByte(rampValue);
                                            rampValue = (int) ((rampValue * A.AchsFaktorX) + 0.5);
                                            break;

                                        default:
                                            rampValue = Math.Max(1, (rampValue * A.BremsFaktor) / 100);
                                            this.myOutCOM.SendByte(rampValue);
                                            rampValue = (int) ((rampValue * A.AchsFaktorY) + 0.5);
                                            break;
                                    }
                                }
                            }
                            else
                            {
                                // In the 0x2000 format the capped ramp is first multiplied by the
                                // axis cursor correction factor, when that factor is positive. U
                                // and C have no such factor.
                                rampValue = Math.Min(A.KosyRampeStart, A.HandRampe[A.HRStufe]);
                                switch (A.intRichtung)
                                {
                                    case 0x21:
                                    case 0x22:
                                        if (A.KorrFaktorCursorBetriebZ > 0)
                                        {
                                            rampValue *= A.KorrFaktorCursorBetriebZ;
                                        }
                                        // Example: rampValue 50, KorrFaktorCursorBetriebZ 2 gives
                                        // 100. With BremsZFaktor 50 and BremsFaktor 80, that
                                        // becomes 100*50/100 = 50, then 50*80/100 = 40.
                                        rampValue = Math.Max(1, (((rampValue * A.BremsZFaktor) / 100) * A.BremsFaktor) / 100);
                                        // The clamped ramp is converted to a timer value, and that
                                        // value, not the ramp itself, is sent as a long int.
                                        CalcStartStopMasterTimerwertCursor(rampValue, out timerValue);
                                        this.myOutCOM.SendLongInt(timerValue, ref errorCode);
                                        // realSpeed is the ramp times the axis factor. It is
                                        // published below as A.RealLowSpeed, and stays 0.0 in the
                                        // two byte formats.
                                        realSpeed = rampValue * A.AchsFaktorZ;
                                        break;

                                    case 0x25:
                                    case 0x27:
                                        if (A.KorrFaktorCursorBetriebX > 0)
                                        {
                                            rampValue *= A.KorrFaktorCursorBetriebX;
                                        }
                                        rampValue = Math.Max(1, (((rampValue * A.BremsXFaktor) / 100) * A.BremsFaktor) / 100);
                                        CalcStartStopMasterTimerwertCursor(rampValue, out timerValue);
                                        this.myOutCOM.SendLongInt(timerValue, ref errorCode);
                                        realSpeed = rampValue * A.AchsFaktorX;
                                        break;

                                    default:
                                        if (A.KorrFaktorCursorBetriebY > 0)
                                        {
                                            rampValue *= A.KorrFaktorCursorBetriebY;
                                        }
                                        rampValue = Math.Max(1, (((rampValue * A.BremsYFaktor) / 100) * A.BremsFaktor) / 100);
                                        CalcStartStopMasterTimerwertCursor(rampValue, out timerValue);
                                        this.myOutCOM.SendLongInt(timerValue, ref errorCode);
                                        realSpeed = rampValue * A.AchsFaktorY;
                                        break;

                                    // C# matches case labels regardless of where default is
                                    // written. U and C codes therefore reach these cases, not the
                                    // default above them.
                                    case 0x6b:
                                    case 0x6d:
                                        rampValue = Math.Max(1, (((rampValue * A.BremsUFaktor) / 100) * A.BremsFaktor) / 100);
                                        CalcStartStopMasterTimerwertCursor(rampValue, out timerValue);
                                        this.myOutCOM.SendLongInt(timerValue, ref errorCode);
                                        realSpeed = rampValue * A.AchsFaktorU;
                                        break;

                                    case 0x6a:
                                    case 0x6f:
                                        rampValue = Math.Max(1, (((rampValue * A.BremsCFaktor) / 100) * A.BremsFaktor) / 100);
                                        CalcStartStopMasterTimerwertCursor(rampValue, out timerValue);
                                        this.myOutCOM.SendLongInt(timerValue, ref errorCode);
                                        realSpeed = rampValue * A.AchsFaktorC;
                                        // Only the C axis speed is divided by 100 after applying
                                        // AchsFaktorC.
                                        realSpeed /= 100.0;
                                        break;
                                }
                            }
                            // Published before the sign byte is sent, so listeners see the new
                            // speed even if the acknowledge then fails.
                            A.RealLowSpeed = realSpeed;
                            // Raises the change notification with 8.
                            this.OnMoveKosy_ValueChanged(8);
                            // The sign byte completes the jog command. It is 0 for one side and
                            // 0xff for the other.
                            this.myOutCOM.SendByte(sign);
                            // Waits for reply code 6. A nonzero stepResult means the controller
                            // did not confirm, and the full reset follows without an error report.
                            this.myOutCOM.WaitCode(6, out stepResult);
                            if (stepResult != 0)
                            {
                                stepResult = 0;
                                A.intRichtung = 0;
                                A.HRStufe = 0;
                                A.HRStufeAlt = 0;
                                A.DrehFlagU = false;
                                A.LastDrehSpeedU = 0;
                                A.DrehFlagV = false;
                                A.LastDrehSpeedV = 0;
                                this.myOutCOM.HandleStepError(0x1b, ref errorCode);
                                A.RelaisWort = 0xff;
                                A.Relais7Status = 0;
                                A.DoutWort = 0xff;
                                A.DoutWortPuls1 |= 0x1c0;
                                A.DoutWortAchsen = 0xff;
                                A.WzV_WzAbfolgeIndexAktuell = A.WzV_WzAbfolgeIndexStart;
                            }
                            // Cleared so the switch below only handles a failed SendBef. A failure
                            // here has already been handled by the reset above.
                            stepResult = 0;
                        }
                        // stepResult is nonzero here only when SendBef failed, in which case the
                        // ramp and sign were never sent.
                        switch (stepResult)
                        {
                            case 0:
                                break;

                            // Replies 1, 2 and 4 reset everything and are reported through
                            // KosyFehler with msg. Any other nonzero reply resets silently.
                            case 1:
                            case 2:
                            case 4:
                                A.intRichtung = 0;
                                A.HRStufe = 0;
                                A.HRStufeAlt = 0;
                                A.DrehFlagU = false;
                                A.LastDrehSpeedU = 0;
                                A.DrehFlagV = false;
                                A.LastDrehSpeedV = 0;
                                this.myOutCOM.HandleStepError(0x1b, ref errorCode);
                                A.RelaisWort = 0xff;
                                A.Relais7Status = 0;
                                A.DoutWort = 0xff;
                                A.DoutWortPuls1 |= 0x1c0;
                                A.DoutWortAchsen = 0xff;
                                A.WzV_WzAbfolgeIndexAktuell = A.WzV_WzAbfolgeIndexStart;
                                this.myOutCOM.KosyFehler(4, stepResult, msg);
                                stepResult = 0;
                                break;

                            default:
                                stepResult = 0;
                                A.intRichtung = 0;
                                A.HRStufe = 0;
                                A.HRStufeAlt = 0;
                                A.DrehFlagU = false;
                                A.LastDrehSpeedU = 0;
                                A.DrehFlagV = false;
                                A.LastDrehSpeedV = 0;
                                this.myOutCOM.HandleStepError(0x1b, ref errorCode);
                                A.RelaisWort = 0xff;
                                A.Relais7Status = 0;
                                A.DoutWort = 0xff;
                                A.DoutWortPuls1 |= 0x1c0;
                                A.DoutWortAchsen = 0xff;
                                A.WzV_WzAbfolgeIndexAktuell = A.WzV_WzAbfolgeIndexStart;
                                break;
                        }
                    }
                }
                // Released only after the whole exchange. Any exception thrown above would leave
                // the busy flag set and block later calls.
                A.nichtjetzt = 0;
            }
            // Only error 0xb5, from whichever call set errorCode last, is shown. Other nonzero
            // codes are not shown.
            if (errorCode == 0xb5)
            {
                this.OnMoveKosy_ShowError(errorCode);
            }
        }
    }
}
