/*
 * Plans one straight move of up to four axes, with mask bits 1, 2, 4 and 8 for X, Y, Z and U, and
 * passes it to the controller through a one-move look-ahead chain. Target positions become step
 * counts measured against the spooled step counters in DAT.A. The axis with the most steps becomes
 * the lead axis, a capped lead-axis feed is derived from it, and CalcSpeedWerte turns that feed
 * into a ramp profile given as indexes into DAT.A.FrequenzWerte. In speed mode a move without U is
 * not sent at once but kept in LastMove; the next call can raise its end feed when
 * CheckLookAheadAngle allows blending, after which the previous move is recomputed with
 * CalcSpeedWerte_LookAhead and handed to SpoolLookAheadGerade. U moves and non-speed moves first
 * flush a pending LastMove and then write their own command field by field through myOutCOM, and
 * LastMove takes the new move at the end of every call that passes the range checks.
 */
using System;

namespace KOSY_MOVE
{
    public partial class Move_Kosy
    {

        /// <summary>
        /// MotorSave is the axis mask. A nonzero MassArt takes the X/Y/Z/U values as offsets from
        /// the spooled position, and zero takes them as offsets from TempPosRef plus PosRef. A
        /// nonzero SpeedFlag selects the VG01 limits and the look-ahead path; zero selects the VG00
        /// limits and an immediate send. ErrorFlag ends as 0, as 18 for U without ControlProps bit
        /// 0, as the OR of per-axis range bits (shifted by 124 once it reaches 8), or as a code set
        /// by the servo or spool calls.
        /// </summary>
        public void LookAheadUGerade(int MotorSave, int MassArt, int SpeedFlag,
                                     double XSave, double YSave, double ZSave, double USave, out int ErrorFlag)
        {
            // Working copy of the axis mask. Bits are cleared below for axes that end up with no
            // steps, and bit 16 is added later when a Z axis is fitted, so the value sent can
            // differ from MotorSave.
            int MotorFlag;
            int i;
            // Direction mask built further down: bit 1, 2, 4 or 8 is set for each axis that moves
            // toward smaller step counts.
            int Richtung;
            // Filled by CalcSpeedWerte or CalcSpeedWerte_LookAhead and copied unchanged into the
            // move record that gets spooled.
            int AnzahlBTKonstant;
            // Indexes into DAT.A.FrequenzWerte returned by the speed calculation; the table values
            // at these indexes become Tp1 to Tp3, and dividing them by 10 gives feeds back.
            int IdxStart, IdxSoll1, IdxSoll2;

            ErrorFlag = 0;
            // SlowOffset is reset on every call, before any check, so it is 0 even when the call
            // returns early with an error.
            DAT.A.SlowOffset = 0;

            int StartFlag;                             // 0 ... kein Bigstep
            int BremsStart = 0;

            // ThisMove starts as the previous move, so any field not rewritten below still holds
            // the previous move's value when it is spooled or stored.
            Move_Kosy.LookAheadMoveTyp ThisMove = LastMove;

            StartFlag = 2;

            // Listeners are notified with code 8 before any validation, so the event fires even
            // for calls that end in error 18 or with no motion.
            OnMoveKosy_ValueChanged(8);

            i = MotorSave;
            MotorFlag = i;

            // The empty branch means "go on": a U move is allowed only when bit 0 of ControlProps
            // is set, while moves without U pass regardless of that bit.
            if ((MotorFlag & 8) == 0 || ((DAT.COMD.ControlProps & 1) != 0))
            {

            }
            else

            {
                ErrorFlag = 18; /* ohne Spulen nicht ausfuehrbar */
                return;
            }


            // Each flag becomes 1 when its axis must count down. The flags later choose the sign
            // of the counter update and build Richtung.
            int normierungsflagX = 0;
            int normierungsflagY = 0;
            int normierungsflagZ = 0;
            int normierungsflagU = 0;


            int Speedflag = SpeedFlag;

            // Without a Z axis, bit 4 is cleared, so ZSave is ignored entirely: Z is not
            // range-checked, not counted and not moved.
            if (!DAT.A.MitZAchse)
                MotorFlag &= 0xFB;

            // Relative mode: for example, SpoolPosIstX 10.0 and XSave 2.5 give PosSollX 12.5. Axes
            // outside the mask keep their old PosSoll values.
            if (MassArt != 0)
            {


                if ((MotorFlag & 1) == 1)
                    DAT.A.PosSollX = DAT.A.SpoolPosIstX + XSave;

                if ((MotorFlag & 2) == 2)
                    DAT.A.PosSollY = DAT.A.SpoolPosIstY + YSave;

                if ((MotorFlag & 4) == 4)
                    DAT.A.PosSollZ = DAT.A.SpoolPosIstZ + ZSave;

                if ((MotorFlag & 8) == 8)
                    DAT.A.PosSollU = DAT.A.SpoolPosIstU + USave;


            }
            else
            {


                // Absolute mode: the target is the sum of both reference offsets and the given
                // value, so XSave 5.0 with TempPosRefX 1.0 and PosRefX 20.0 gives PosSollX 26.0.
                if ((MotorFlag & 1) == 1)
                    DAT.A.PosSollX = DAT.A.TempPosRefX + DAT.A.PosRefX + XSave;

                if ((MotorFlag & 2) == 2)
                    DAT.A.PosSollY = DAT.A.TempPosRefY + DAT.A.PosRefY + YSave;

                if ((MotorFlag & 4) == 4)
                    DAT.A.PosSollZ = DAT.A.TempPosRefZ + DAT.A.PosRefZ + ZSave;

                if ((MotorFlag & 8) == 8)
                    DAT.A.PosSollU = DAT.A.TempPosRefU + DAT.A.PosRefU + USave;

            }


            // For each axis in the mask, the target is converted to steps, range-checked, and
            // turned into a signed and an absolute difference to the spooled counter.
            if ((MotorFlag & 1) == 1)
            {
                // Adding 0.5 before the int cast rounds half up for non-negative quotients: 12.345
                // / 0.01 = 1234.5 becomes 1235. A quotient between -1 and 0 truncates to 0 and so
                // passes the range check.
                DAT.A.StepsSollX = (int)((DAT.A.PosSollX / DAT.A.AchsFaktorX) + 0.5);

                // Valid step targets run from 0 through StepsMax + 2. On failure the axis keeps
                // its mask bit and its old difference values, and the nonzero ErrorFlag later
                // stops the whole move from being planned or sent.
                if (DAT.A.StepsSollX < 0 || DAT.A.StepsSollX > (DAT.A.StepsMaxX + 2))
                {
                    ErrorFlag |= 1; /* SpoolX ausserhalb des Messbereichs */
                }
                else
                {
                    // The difference is taken against RealSpoolSchritteX, the counter of steps
                    // already handed out, not against a measured position.
                    DAT.A.StepsDiffX = DAT.A.StepsSollX - DAT.A.RealSpoolSchritteX;

                    if (DAT.A.StepsDiffX < 0)
                    {
                        normierungsflagX = 1;
                    }
                    else
                    {
                        normierungsflagX = 0;
                    }


                    DAT.A.StepsDiffAbsX = Math.Abs(DAT.A.StepsDiffX);
                    // An axis with nothing to do is dropped from the mask, so it does not count
                    // toward the axis-count limits or the lead-axis choice.
                    if (DAT.A.StepsDiffAbsX == 0)
                        MotorFlag &= 0xFE;

                }
            }
            else
            {
                // Axes outside the mask get 0 absolute steps, which keeps them out of the
                // lead-axis comparison and out of the path length L.
                DAT.A.StepsDiffAbsX = 0;
            }


            // Y follows the same rounding, range check (error bit 2) and mask clearing as X.
            if ((MotorFlag & 2) == 2)
            {
                DAT.A.StepsSollY = (int)((DAT.A.PosSollY / DAT.A.AchsFaktorY) + 0.5);

                if (DAT.A.StepsSollY < 0 || DAT.A.StepsSollY > (DAT.A.StepsMaxY + 2))
                {
                    ErrorFlag |= 2; /* SpoolY ausserhalb des Messbereichs */
                }
                else
                {
                    DAT.A.StepsDiffY = DAT.A.StepsSollY - DAT.A.RealSpoolSchritteY;


                    if (DAT.A.StepsDiffY < 0)
                    {
                        normierungsflagY = 1;
                    }
                    else
                    {
                        normierungsflagY = 0;
                    }


                    DAT.A.StepsDiffAbsY = Math.Abs(DAT.A.StepsDiffY);
                    if (DAT.A.StepsDiffAbsY == 0)
                        MotorFlag &= 0xFD;

                }
            }
            else
            {
                DAT.A.StepsDiffAbsY = 0;
            }

            // Z follows the same steps as X with error bit 4; it is only reached when MitZAchse is
            // set, because the Z bit was cleared before otherwise.
            if ((MotorFlag & 4) == 4)
            {
                DAT.A.StepsSollZ = (int)((DAT.A.PosSollZ / DAT.A.AchsFaktorZ) + 0.5);

                if (DAT.A.StepsSollZ < 0 || DAT.A.StepsSollZ > (DAT.A.StepsMaxZ + 2))
                {
                    ErrorFlag |= 4; /* SpoolZ ausserhalb des Messbereichs */
                }
                else
                {
                    DAT.A.StepsDiffZ = DAT.A.StepsSollZ - DAT.A.RealSpoolSchritteZ;

                    if (DAT.A.StepsDiffZ < 0)
                    {
                        normierungsflagZ = 1;
                    }
                    else
                    {
                        normierungsflagZ = 0;
                    }



                    DAT.A.StepsDiffAbsZ = Math.Abs(DAT.A.StepsDiffZ);

                    if (DAT.A.StepsDiffAbsZ == 0)
                    {
                        MotorFlag &= 0xFB;
                    }
                }
            }
            else
            {
                DAT.A.StepsDiffAbsZ = 0;
            }

            // U follows the same steps with error bit 8 and may additionally switch on the U
            // servo.
            if ((MotorFlag & 8) == 8)
            {
                DAT.A.StepsSollU = (int)((DAT.A.PosSollU / DAT.A.AchsFaktorU) + 0.5);

                if (DAT.A.StepsSollU < 0 || DAT.A.StepsSollU > (DAT.A.StepsMaxU + 2))
                {
                    ErrorFlag |= 8; /* SpoolU ausserhalb des Messbereichs */
                }
                else
                {
                    DAT.A.StepsDiffU = DAT.A.StepsSollU - DAT.A.RealSpoolSchritteU;

                    if (DAT.A.StepsDiffU < 0)
                    {
                        normierungsflagU = 1;
                    }
                    else
                    {
                        normierungsflagU = 0;
                    }

                    DAT.A.StepsDiffAbsU = Math.Abs(DAT.A.StepsDiffU);
                    if (DAT.A.StepsDiffAbsU == 0)
                    {
                        MotorFlag &= 0xF7;
                    }
                    else
                    {
                        // The U servo is switched on before a U move, but only when U is not the
                        // drive motor and the servo is marked as off. Its result is returned only
                        // when no limit error is set.
                        if (DAT.A.UAxisAntriebsmotor == 0)
                        {
                            if (DAT.A.ServoAusUAchse != 0)
                            {
                                int ServoFehler;
                                SpoolUServoAnAus(1, out ServoFehler); /* Servo der U-Achse einschalten */
                                if (ErrorFlag == 0) ErrorFlag = ServoFehler;
                                if (ServoFehler == 0) DAT.A.ServoAusUAchse = 0;
                            }
                        }
                    }
                }
            }
            else
            {
                DAT.A.StepsDiffAbsU = 0;
            }

            // Returns with ErrorFlag still 0, because error bits are only set for axes that keep
            // their mask bit. Neither the step counters nor LastMove change, and nothing is sent.
            if (MotorFlag == 0) return; /* keine Bewegung */

            if (ErrorFlag != 0)
            {
                // Codes from 8 upward are moved up by 124: a U range error (8) becomes 132, and U
                // plus X (9) becomes 133. Errors of X, Y and Z alone (1 to 7) stay as they are,
                // and a servo error of 8 or more is shifted too.
                if (ErrorFlag >= 8) ErrorFlag = ErrorFlag + 124;
            }
            else
            /* spoolen aller Daten ohne Fehler */
            {


                // Records whether BremsZFaktor was overridden in speed mode, so the original value
                // can be put back before the call ends.
                bool TempBremse = false;


                // In speed mode the new move is marked as a look-ahead candidate (Befehl 1), and
                // its signed per-axis deltas are cleared before being refilled below.
                if (Speedflag != 0)
                {

                    ThisMove.Befehl = 1;
                    ThisMove.MotorFlag = MotorFlag;
                    ThisMove.DU = 0;
                    ThisMove.DB = 0;
                    ThisMove.DX = 0;
                    ThisMove.DY = 0;
                    ThisMove.DZ = 0;

                }





                double WegX;
                double WegY;
                double WegZ;
                double WegU;

                // Die Absoluten Schritte pro Achse  sind in DAT.A.StepsDiffAbs?? hinterlegt

                WegX = DAT.A.StepsDiffAbsX;
                // Copied to double so that the ratio and length calculations below use
                // floating-point division.
                WegY = DAT.A.StepsDiffAbsY;
                WegZ = DAT.A.StepsDiffAbsZ;
                WegU = DAT.A.StepsDiffAbsU;


                if ((MotorFlag & 1) == 1)
                {
                    // The counter is advanced to the target before anything is sent, so from here
                    // on RealSpoolSchritteX equals StepsSollX. The previous value is kept in
                    // OldRealspoolSchritteX.
                    DAT.A.OldRealspoolSchritteX = DAT.A.RealSpoolSchritteX;

                    if (normierungsflagX != 0)
                    {
                        DAT.A.RealSpoolSchritteX = DAT.A.RealSpoolSchritteX - DAT.A.StepsDiffAbsX;

                        // The signed X delta is kept in ThisMove only in speed mode; Y and Z get
                        // the same treatment below.
                        if (Speedflag != 0)
                            ThisMove.DX = -DAT.A.StepsDiffAbsX;
                    }
                    else
                    {
                        DAT.A.RealSpoolSchritteX = DAT.A.RealSpoolSchritteX + DAT.A.StepsDiffAbsX;

                        if (Speedflag != 0)
                            ThisMove.DX = +DAT.A.StepsDiffAbsX;
                    }
                }



                if ((MotorFlag & 2) == 2)
                {
                    DAT.A.OldRealspoolSchritteY = DAT.A.RealSpoolSchritteY;

                    if (normierungsflagY != 0)
                    {
                        DAT.A.RealSpoolSchritteY = DAT.A.RealSpoolSchritteY - DAT.A.StepsDiffAbsY;

                        if (Speedflag != 0)
                            ThisMove.DY = -DAT.A.StepsDiffAbsY;
                    }
                    else
                    {
                        DAT.A.RealSpoolSchritteY = DAT.A.RealSpoolSchritteY + DAT.A.StepsDiffAbsY;

                        if (Speedflag != 0)
                            ThisMove.DY = +DAT.A.StepsDiffAbsY;
                    }
                }




                if ((MotorFlag & 4) == 4)
                {
                    DAT.A.OldRealspoolSchritteZ = DAT.A.RealSpoolSchritteZ;

                    if (normierungsflagZ != 0)
                    {
                        DAT.A.RealSpoolSchritteZ = DAT.A.RealSpoolSchritteZ - DAT.A.StepsDiffAbsZ;

                        if (Speedflag != 0)
                            ThisMove.DZ = -DAT.A.StepsDiffAbsZ;
                    }
                    else
                    {
                        DAT.A.RealSpoolSchritteZ = DAT.A.RealSpoolSchritteZ + DAT.A.StepsDiffAbsZ;

                        if (Speedflag != 0)
                            ThisMove.DZ = +DAT.A.StepsDiffAbsZ;
                    }
                }




                // U updates only its counter: there is no DU assignment, so ThisMove.DU stays 0
                // from the speed-mode reset.
                if ((MotorFlag & 8) == 8)
                {
                    DAT.A.OldRealspoolSchritteU = DAT.A.RealSpoolSchritteU;

                    if (normierungsflagU != 0)
                        DAT.A.RealSpoolSchritteU = DAT.A.RealSpoolSchritteU - DAT.A.StepsDiffAbsU;
                    else
                        DAT.A.RealSpoolSchritteU = DAT.A.RealSpoolSchritteU + DAT.A.StepsDiffAbsU;
                }

                // hauptachseflag is 0 for moves without U and 1 to 4 for the U combinations; any
                // nonzero value makes the send add the fourth step count SchritteD.
                int hauptachseflag = 0;
                int Hauptachse = 0;
                int N1 = 0;
                int N2 = 0;
                int N3 = 0;
                int N4 = 0;
                int N1_2 = 0;

                i = 0;

                // Picks the lead axis, the one with the most steps, as Hauptachse, with N1 its
                // step count and N2 to N4 the other axes in fixed X, Y, Z, U order. For example,
                // mask 3 with X 400 and Y 300 gives Hauptachse 0, N1 400, N2 300, N3 0 and i 0.
                switch (MotorFlag & 0x0F) /* Berechnung der Startparameter */
                {
                    case 1:
                    case 2:
                    case 3:
                    case 4:
                    case 5:
                    case 6:
                    case 7:
                        hauptachseflag = 0;

                        // The >= tests break ties in favour of X, then Y, then Z. With X and Y
                        // both at 250, X becomes lead.
                        if (DAT.A.StepsDiffAbsX >= DAT.A.StepsDiffAbsY &&
                            DAT.A.StepsDiffAbsX >= DAT.A.StepsDiffAbsZ)
                        {
                            i = 0;
                            N1 = DAT.A.StepsDiffAbsX;
                            N1_2 = DAT.A.StepsDiffAbsX / 2;
                            N2 = DAT.A.StepsDiffAbsY;
                            N3 = DAT.A.StepsDiffAbsZ;
                        }
                        else if (DAT.A.StepsDiffAbsY >= DAT.A.StepsDiffAbsX &&
                            DAT.A.StepsDiffAbsY >= DAT.A.StepsDiffAbsZ)
                        {
                            i = 1;
                            N1 = DAT.A.StepsDiffAbsY;
                            N1_2 = DAT.A.StepsDiffAbsY / 2;
                            N2 = DAT.A.StepsDiffAbsX;
                            N3 = DAT.A.StepsDiffAbsZ;
                        }
                        else
                        {
                            i = 2;
                            N1 = DAT.A.StepsDiffAbsZ;
                            N1_2 = DAT.A.StepsDiffAbsZ / 2;
                            N2 = DAT.A.StepsDiffAbsX;
                            N3 = DAT.A.StepsDiffAbsY;
                        }
                        Hauptachse = i;
                        break;

                    // Masks 8 to 11 have U but no Z, so Z is left out of the comparison. i gets 28
                    // added as the base of the U sub-codes, and N3 takes Z's absolute steps, which
                    // are 0 here.
                    case 8:
                    case 9:
                    case 10:
                    case 11:
                        hauptachseflag = 1;

                        if (DAT.A.StepsDiffAbsX >= DAT.A.StepsDiffAbsY &&
                            DAT.A.StepsDiffAbsX >= DAT.A.StepsDiffAbsU)
                        {
                            i = 0;
                            N1 = DAT.A.StepsDiffAbsX;
                            N1_2 = DAT.A.StepsDiffAbsX / 2;
                            N2 = DAT.A.StepsDiffAbsY;
                            N3 = DAT.A.StepsDiffAbsZ;
                            N4 = DAT.A.StepsDiffAbsU;
                        }
                        else if (DAT.A.StepsDiffAbsY >= DAT.A.StepsDiffAbsX &&
                            DAT.A.StepsDiffAbsY >= DAT.A.StepsDiffAbsU)
                        {
                            i = 1;
                            N1 = DAT.A.StepsDiffAbsY;
                            N1_2 = DAT.A.StepsDiffAbsY / 2;
                            N2 = DAT.A.StepsDiffAbsX;
                            N3 = DAT.A.StepsDiffAbsZ;
                            N4 = DAT.A.StepsDiffAbsU;
                        }
                        else
                        {
                            i = 3;
                            N1 = DAT.A.StepsDiffAbsU;
                            N1_2 = DAT.A.StepsDiffAbsU / 2;
                            N2 = DAT.A.StepsDiffAbsX;
                            N3 = DAT.A.StepsDiffAbsY;
                            N4 = DAT.A.StepsDiffAbsZ;
                        }
                        Hauptachse = i;
                        i += 28;
                        break;

                    // Masks 12 and 13 have Z and U, so Y takes no part in the comparison; N2 gets
                    // Y's steps, which are 0 for mask 12.
                    case 12:
                    case 13:
                        hauptachseflag = 2;

                        if (DAT.A.StepsDiffAbsX >= DAT.A.StepsDiffAbsZ &&
                            DAT.A.StepsDiffAbsX >= DAT.A.StepsDiffAbsU)
                        {
                            i = 0;
                            N1 = DAT.A.StepsDiffAbsX;
                            N1_2 = DAT.A.StepsDiffAbsX / 2;
                            N2 = DAT.A.StepsDiffAbsY;
                            N3 = DAT.A.StepsDiffAbsZ;
                            N4 = DAT.A.StepsDiffAbsU;
                        }
                        else if (DAT.A.StepsDiffAbsZ >= DAT.A.StepsDiffAbsX &&
                            DAT.A.StepsDiffAbsZ >= DAT.A.StepsDiffAbsU)
                        {
                            i = 2;
                            N1 = DAT.A.StepsDiffAbsZ;
                            N1_2 = DAT.A.StepsDiffAbsZ / 2;
                            N2 = DAT.A.StepsDiffAbsX;
                            N3 = DAT.A.StepsDiffAbsY;
                            N4 = DAT.A.StepsDiffAbsU;
                        }
                        else
                        {
                            i = 3;
                            N1 = DAT.A.StepsDiffAbsU;
                            N1_2 = DAT.A.StepsDiffAbsU / 2;
                            N2 = DAT.A.StepsDiffAbsX;
                            N3 = DAT.A.StepsDiffAbsY;
                            N4 = DAT.A.StepsDiffAbsZ;
                        }
                        Hauptachse = i;
                        i += 28;
                        break;

                    // Mask 14 moves Y, Z and U, so X is not compared and N2 receives X's 0 steps.
                    case 14:
                        hauptachseflag = 3;

                        if (DAT.A.StepsDiffAbsY >= DAT.A.StepsDiffAbsZ &&
                            DAT.A.StepsDiffAbsY >= DAT.A.StepsDiffAbsU)
                        {
                            i = 1;
                            N1 = DAT.A.StepsDiffAbsY;
                            N1_2 = DAT.A.StepsDiffAbsY / 2;
                            N2 = DAT.A.StepsDiffAbsX;
                            N3 = DAT.A.StepsDiffAbsZ;
                            N4 = DAT.A.StepsDiffAbsU;
                        }
                        else if (DAT.A.StepsDiffAbsZ >= DAT.A.StepsDiffAbsY &&
                            DAT.A.StepsDiffAbsZ >= DAT.A.StepsDiffAbsU)
                        {
                            i = 2;
                            N1 = DAT.A.StepsDiffAbsZ;
                            N1_2 = DAT.A.StepsDiffAbsZ / 2;
                            N2 = DAT.A.StepsDiffAbsX;
                            N3 = DAT.A.StepsDiffAbsY;
                            N4 = DAT.A.StepsDiffAbsU;
                        }
                        else
                        {
                            i = 3;
                            N1 = DAT.A.StepsDiffAbsU;
                            N1_2 = DAT.A.StepsDiffAbsU / 2;
                            N2 = DAT.A.StepsDiffAbsX;
                            N3 = DAT.A.StepsDiffAbsY;
                            N4 = DAT.A.StepsDiffAbsZ;
                        }
                        Hauptachse = i;
                        i += 28;
                        break;

                    // All four axes move, so every axis is compared, with the same X-first tie
                    // order.
                    case 15:
                        hauptachseflag = 4;

                        if (DAT.A.StepsDiffAbsX >= DAT.A.StepsDiffAbsY &&
                            DAT.A.StepsDiffAbsX >= DAT.A.StepsDiffAbsZ &&
                            DAT.A.StepsDiffAbsX >= DAT.A.StepsDiffAbsU)
                        {
                            i = 0;
                            N1 = DAT.A.StepsDiffAbsX;
                            N1_2 = DAT.A.StepsDiffAbsX / 2;
                            N2 = DAT.A.StepsDiffAbsY;
                            N3 = DAT.A.StepsDiffAbsZ;
                            N4 = DAT.A.StepsDiffAbsU;
                        }
                        else if (DAT.A.StepsDiffAbsY >= DAT.A.StepsDiffAbsX &&
                            DAT.A.StepsDiffAbsY >= DAT.A.StepsDiffAbsZ &&
                            DAT.A.StepsDiffAbsY >= DAT.A.StepsDiffAbsU)
                        {
                            i = 1;
                            N1 = DAT.A.StepsDiffAbsY;
                            N1_2 = DAT.A.StepsDiffAbsY / 2;
                            N2 = DAT.A.StepsDiffAbsX;
                            N3 = DAT.A.StepsDiffAbsZ;
                            N4 = DAT.A.StepsDiffAbsU;
                        }
                        else if (DAT.A.StepsDiffAbsZ >= DAT.A.StepsDiffAbsX &&
                            DAT.A.StepsDiffAbsZ >= DAT.A.StepsDiffAbsY &&
                            DAT.A.StepsDiffAbsZ >= DAT.A.StepsDiffAbsU)
                        {
                            i = 2;
                            N1 = DAT.A.StepsDiffAbsZ;
                            N1_2 = DAT.A.StepsDiffAbsZ / 2;
                            N2 = DAT.A.StepsDiffAbsX;
                            N3 = DAT.A.StepsDiffAbsY;
                            N4 = DAT.A.StepsDiffAbsU;
                        }
                        else
                        {
                            i = 3;
                            N1 = DAT.A.StepsDiffAbsU;
                            N1_2 = DAT.A.StepsDiffAbsU / 2;
                            N2 = DAT.A.StepsDiffAbsX;
                            N3 = DAT.A.StepsDiffAbsY;
                            N4 = DAT.A.StepsDiffAbsZ;
                        }
                        Hauptachse = i;
                        i += 28;
                        break;
                }

                // Example: X and U counting down, with Y and Z counting up, give Richtung 1 + 8 =
                // 9.
                Richtung = 0;

                if (normierungsflagX != 0)
                {
                    Richtung++;
                }

                if (normierungsflagY != 0)
                {
                    Richtung = Richtung + 2;
                }

                if (normierungsflagZ != 0)
                {
                    Richtung = Richtung + 4;
                }

                if (normierungsflagU != 0)
                {
                    Richtung = Richtung + 8;
                }


                double Nr = 0;

                // Nr holds the lead axis's absolute steps, which is N1 as a double.
                switch (Hauptachse)

                {
                    case 0:
                        Nr = WegX;
                        break;
                    case 1:
                        Nr = WegY;
                        break;
                    case 2:
                        Nr = WegZ;
                        break;
                    case 3:
                        Nr = WegU;
                        break;
                }

                int WinkelB = DrehWinkGrad(N1, N2);
                int WinkelC = DrehWinkGrad(N1, N3);
                int WinkelD = DrehWinkGrad(N1, N4);


                int lim;

                // Path length in steps over X, Y and Z: X 400 and Y 300 give L = 500. U steps
                // count only when U is the lead axis.
                double L = WegX * WegX + WegY * WegY + WegZ * WegZ;

                if (Hauptachse == 3)
                    L = L + WegU * WegU;

                L = Math.Sqrt(L);


                int F;  //  Benoetigte Vmax unter Berücksichtigung der Weg/Geschwindigkeit Korrektur (in Schritte/Sekunde)
                int Anteil;
                int RampeStart;
                int FreqStart;
                int FreqSoll;
                int BefehlCode;



                // Speed mode: the feed comes from LowSpeed, capped by the VG01 limits and scaled
                // from path speed to lead-axis speed.
                if (Speedflag != 0)

                {


                    // For moves without U, other than a move of Z alone, BremsZFaktor is set to
                    // 100. Because Nr is the largest of the X, Y and Z steps, the Z share below is
                    // at most 100 and so never exceeds it, which turns off Z braking for this
                    // move.
                    if ((MotorFlag & 8) == 0)
                    {
                        if ((MotorFlag & 7) != 4)
                        {
                            TempBremse = true;
                            BremsStart = DAT.A.BremsZFaktor;
                            DAT.A.BremsZFaktor = 100;
                        }
                    }

                    // The requested speed is raised to at least 1 before the per-axis-count cap is
                    // applied.
                    lim = (int)Math.Max(1d, DAT.A.LowSpeed);

                    // The cap depends on how many axes move: 1, 2, 4 and 8 are single-axis masks;
                    // 3, 5, 6, 9, 10 and 12 move two axes; 7, 11, 13 and 14 move three; 15 moves
                    // all four.
                    switch (MotorFlag & 0x0F)

                    {
                        case 1:
                        case 2:
                        case 4:
                        case 8:
                            lim = Math.Min(lim, DAT.A.VG01Max1Achs);
                            break;
                        case 3:
                        case 5:
                        case 6:
                        case 9:
                        case 10:
                        case 12:
                            lim = Math.Min(lim, DAT.A.VG01Max2Achs);
                            break;
                        case 7:
                        case 11:
                        case 13:
                        case 14:
                            lim = Math.Min(lim, DAT.A.VG01Max3Achs);
                            break;
                        default:
                            lim = Math.Min(lim, DAT.A.VG01Max4Achs);
                            break;
                    }


                    // BremsFaktor is a percentage, and the result is kept at least 1: lim 1000
                    // with BremsFaktor 80 gives 800.
                    lim = Math.Max(1, lim * DAT.A.BremsFaktor / 100);
                    // Turns the path feed into the lead-axis feed: 800 × 400 / 500 = 640 for the X
                    // 400, Y 300 example.
                    lim = (int)Math.Max(1d, Nr * lim / L); /* F ( KOSY Vmax in Schritten/Sekunden) */

                    F = lim;


                    // Per-axis braking: Anteil is the axis's steps as a percentage of the lead
                    // steps. If it exceeds the axis's Brems factor, F is cut to lim × factor /
                    // Anteil. Each test uses the unbraked lim, and the smallest result wins.
                    if ((MotorFlag & 4) != 0)
                    {
                        Anteil = (int)Math.Max(1d, WegZ * 100d / Nr);

                        if (Anteil > DAT.A.BremsZFaktor)           /* AchsenBremsung */
                            F = Math.Min(F, Math.Max(1, lim * DAT.A.BremsZFaktor / Anteil));
                    }


                    if ((MotorFlag & 8) != 0)
                    {
                        Anteil = (int)Math.Max(1d, WegU * 100d / Nr);

                        if (Anteil > DAT.A.BremsUFaktor)           /* AchsenBremsung */
                            F = Math.Min(F, Math.Max(1, lim * DAT.A.BremsUFaktor / Anteil));
                    }


                    // Example: X leads, so Anteil is 100. With BremsXFaktor 50 this gives F =
                    // min(640, 640 × 50 / 100) = 320, while Y at 75 % with BremsYFaktor 50 would
                    // only cap at 426.
                    if ((MotorFlag & 1) != 0)
                    {
                        Anteil = (int)Math.Max(1d, WegX * 100d / Nr);

                        if (Anteil > DAT.A.BremsXFaktor)           /* AchsenBremsung */
                            F = Math.Min(F, Math.Max(1, lim * DAT.A.BremsXFaktor / Anteil));
                    }


                    if ((MotorFlag & 2) != 0)
                    {
                        Anteil = (int)Math.Max(1d, WegY * 100d / Nr);

                        if (Anteil > DAT.A.BremsYFaktor)           /* AchsenBremsung */
                            F = Math.Min(F, Math.Max(1, lim * DAT.A.BremsYFaktor / Anteil));
                    }

                    // From here, lim holds the braked lead-axis feed.
                    lim = F;


                    // Converts the feed into lead-axis units: X, Y and Z divide by their
                    // AchsFaktor_100 value, and U multiplies by StepFaktor. Each result is kept at
                    // least 1.
                    switch (Hauptachse)

                    {
                        case 0:
                            lim = (int)Math.Max(1d, lim / DAT.A.AchsFaktorX_100);
                            break;
                        case 1:
                            lim = (int)Math.Max(1d, lim / DAT.A.AchsFaktorY_100);
                            break;
                        case 2:
                            lim = (int)Math.Max(1d, lim / DAT.A.AchsFaktorZ_100);
                            break;
                        case 3:
                            lim = Math.Max(1, lim * DAT.A.StepFaktor);
                            break;

                    }



                    // The feed is capped at one tenth of MaxFreq, because the frequencies below
                    // are the feed times 10.
                    lim = (int)Math.Min(lim, DAT.A.MaxFreq / 10);   /* Motor 1 bis 5 */



                    // A ramped profile is built only when the target feed exceeds the ramp start
                    // KosyRampeStart × StepFaktor. With a ramp start of 50 and lim 320, the move
                    // starts and ends at 50 and peaks at 320; otherwise start, maximum and end all
                    // equal lim.
                    if (lim > DAT.A.KosyRampeStart * DAT.A.StepFaktor)
                    {
                        RampeStart = DAT.A.KosyRampeStart * DAT.A.StepFaktor;

                        ThisMove.FeedMax = lim;
                        ThisMove.FeedEnd = RampeStart;
                        ThisMove.FeedStart = RampeStart;
                        // Frequencies are always the feed times 10. The look-ahead code below
                        // relies on this when it divides FrequenzWerte entries by 10 to get feeds
                        // back.
                        ThisMove.FreqStart = RampeStart * 10;
                        ThisMove.FreqMax = lim * 10;
                        ThisMove.FreqEnd = ThisMove.FreqStart;
                        ThisMove.Schritte = N1;

                        FreqStart = DAT.A.KosyRampeStart * DAT.A.StepFaktor * 10;
                        FreqSoll = lim * 10;
                        CalcSpeedWerte(ref FreqStart, ref FreqSoll, N1,
                                       out AnzahlBTKonstant, out IdxStart, out IdxSoll1, out IdxSoll2);
                    }
                    else
                    {
                        ThisMove.FeedMax = lim;
                        ThisMove.FeedEnd = lim;
                        ThisMove.FeedStart = lim;
                        ThisMove.FreqStart = lim * 10;
                        ThisMove.FreqMax = ThisMove.FreqStart;
                        ThisMove.FreqEnd = ThisMove.FreqStart;
                        ThisMove.Schritte = N1;

                        FreqStart = lim * 10;
                        FreqSoll = lim * 10;
                        CalcSpeedWerte(ref FreqStart, ref FreqSoll, N1,
                                       out AnzahlBTKonstant, out IdxStart, out IdxSoll1, out IdxSoll2);
                    }

                    // Without U the command code is 33 and the sub-code base is axis + 3; with U
                    // it is 65 and (axis + 28) + 4. Both are tripled further down.
                    if (hauptachseflag == 0)
                    {
                        i += 3;
                        BefehlCode = 33;
                    }
                    else
                    {
                        i += 4;
                        BefehlCode = 65;
                    }

                }
                else
                {
                    // Non-speed mode takes the VG00 limit directly, without LowSpeed and without
                    // the Nr / L scaling of speed mode.
                    switch (MotorFlag & 0x0F)

                    {
                        case 1:
                        case 2:
                        case 4:
                        case 8:
                            lim = Math.Max(1, DAT.A.VG00Max1Achs);
                            break;
                        case 3:
                        case 5:
                        case 6:
                        case 9:
                        case 10:
                        case 12:
                            lim = Math.Max(1, DAT.A.VG00Max2Achs);
                            break;
                        case 7:
                        case 11:
                        case 13:
                        case 14:
                            lim = Math.Max(1, DAT.A.VG00Max3Achs);
                            break;
                        default:
                            lim = Math.Max(1, DAT.A.VG00Max4Achs);
                            break;
                    }



                    // There is no floor of 1 here, so lim 1 with BremsFaktor 50 gives 0. The
                    // Max(1…) in the lead-axis conversion below lifts it back to at least 1.
                    lim = lim * DAT.A.BremsFaktor / 100;

                    F = lim;


                    if ((MotorFlag & 4) != 0)
                    {
                        Anteil = (int)Math.Max(1d, WegZ * 100d / Nr);

                        if (Anteil > DAT.A.BremsZFaktor)           /* AchsenBremsung */
                            F = Math.Min(F, Math.Max(1, lim * DAT.A.BremsZFaktor / Anteil));
                    }


                    if ((MotorFlag & 8) != 0)
                    {
                        Anteil = (int)Math.Max(1d, WegU * 100d / Nr);

                        if (Anteil > DAT.A.BremsUFaktor)           /* AchsenBremsung */
                            F = Math.Min(F, Math.Max(1, lim * DAT.A.BremsUFaktor / Anteil));
                    }


                    if ((MotorFlag & 1) != 0)
                    {
                        Anteil = (int)Math.Max(1d, WegX * 100d / Nr);

                        if (Anteil > DAT.A.BremsXFaktor)           /* AchsenBremsung */
                            F = Math.Min(F, Math.Max(1, lim * DAT.A.BremsXFaktor / Anteil));
                    }


                    if ((MotorFlag & 2) != 0)
                    {
                        Anteil = (int)Math.Max(1d, WegY * 100d / Nr);

                        if (Anteil > DAT.A.BremsYFaktor)           /* AchsenBremsung */
                            F = Math.Min(F, Math.Max(1, lim * DAT.A.BremsYFaktor / Anteil));
                    }

                    lim = F;




                    switch (Hauptachse)

                    {
                        case 0:
                            lim = (int)Math.Max(1d, lim / DAT.A.AchsFaktorX_100);
                            break;
                        case 1:
                            lim = (int)Math.Max(1d, lim / DAT.A.AchsFaktorY_100);
                            break;
                        case 2:
                            lim = (int)Math.Max(1d, lim / DAT.A.AchsFaktorZ_100);
                            break;
                        case 3:
                            lim = Math.Max(1, lim * DAT.A.StepFaktor);
                            break;

                    }



                    // Same cap as in speed mode: lim × 10 must not exceed MaxFreq.
                    lim = (int)Math.Min(lim, DAT.A.MaxFreq / 10);   /* Motor 1 bis 5 */



                    // Same choice between a ramped and a constant profile as in speed mode, based
                    // on the ramp start feed.
                    if (lim > DAT.A.KosyRampeStart * DAT.A.StepFaktor)
                    {
                        RampeStart = DAT.A.KosyRampeStart * DAT.A.StepFaktor;

                        ThisMove.FeedMax = lim;
                        ThisMove.FeedEnd = RampeStart;
                        ThisMove.FeedStart = RampeStart;
                        ThisMove.FreqStart = RampeStart * 10;
                        ThisMove.FreqMax = lim * 10;
                        ThisMove.FreqEnd = ThisMove.FreqStart;
                        ThisMove.Schritte = N1;

                        FreqStart = DAT.A.KosyRampeStart * DAT.A.StepFaktor * 10;
                        FreqSoll = lim * 10;
                        CalcSpeedWerte(ref FreqStart, ref FreqSoll, N1,
                                       out AnzahlBTKonstant, out IdxStart, out IdxSoll1, out IdxSoll2);
                    }
                    else
                    {
                        ThisMove.FeedMax = lim;
                        ThisMove.FeedEnd = lim;
                        ThisMove.FeedStart = lim;
                        ThisMove.FreqStart = lim * 10;
                        ThisMove.FreqMax = ThisMove.FreqStart;
                        ThisMove.FreqEnd = ThisMove.FreqStart;
                        ThisMove.Schritte = N1;

                        FreqStart = lim * 10;
                        FreqSoll = lim * 10;
                        CalcSpeedWerte(ref FreqStart, ref FreqSoll, N1,
                                       out AnzahlBTKonstant, out IdxStart, out IdxSoll1, out IdxSoll2);
                    }

                    if (hauptachseflag == 0)
                    {
                        i += 3;
                        BefehlCode = 33;
                    }
                    else
                    {
                        i += 4;
                        BefehlCode = 65;
                    }

                }


                // With a Z axis fitted, bit 16 is added to the mask that is sent. Tests on bits 1
                // to 8 and on MotorFlag & 0x0F are not affected.
                if (DAT.A.MitZAchse)
                {
                    MotorFlag += 16;
                }

                // Sub-code examples: X lead without U gives (0 + 3) × 3 = 9; U lead gives (3 + 28
                // + 4) × 3 = 105.
                i = 3 * i;

                // With lim 320 and AchsFaktorX 0.01, f1 = 3.2, G = 400 / 3.2 = 125, and hlineal =
                // 500 / 125 = 4; this value is stored in RealLowSpeed.
                double f1 = 0;

                switch (Hauptachse)

                {
                    case 0:
                        f1 = lim * DAT.A.AchsFaktorX;
                        break;
                    case 1:
                        f1 = lim * DAT.A.AchsFaktorY;
                        break;
                    case 2:
                        f1 = lim * DAT.A.AchsFaktorZ;
                        break;
                    case 3:
                        f1 = lim * DAT.A.AchsFaktorU;
                        break;
                }              
                

                double G = Nr / f1;
                double hlineal = L / G;                  // ist die Gesamtzeit auf der Geraden
                DAT.A.RealLowSpeed = hlineal;


                // Fires the same code 8 again, now that RealLowSpeed has the value for this move.
                OnMoveKosy_ValueChanged(8);


                // The move record receives the codes, the mask with any bit 16, and the profile
                // from CalcSpeedWerte; the Tp values are looked up in FrequenzWerte at the
                // returned indexes.
                ThisMove.BefCode = BefehlCode;
                ThisMove.SubCode = i;
                ThisMove.MotorFlag = MotorFlag;
                ThisMove.AnzahlBTKonstant = AnzahlBTKonstant;
                ThisMove.Tp1 = DAT.A.FrequenzWerte[IdxStart];
                ThisMove.Tp2 = DAT.A.FrequenzWerte[IdxSoll1];
                ThisMove.Tp3 = DAT.A.FrequenzWerte[IdxSoll2];
                ThisMove.IndexStart = IdxStart;
                ThisMove.IndexSoll1 = IdxSoll1;
                ThisMove.IndexSoll2 = IdxSoll2;
                ThisMove.Richtung = Richtung;

                // Schritte is the lead-axis count N1, and SchritteB to SchritteD are the others in
                // the order the lead-axis switch chose.
                ThisMove.Schritte = N1;
                ThisMove.SchritteB = N2;
                ThisMove.SchritteC = N3;
                ThisMove.SchritteD = N4;


                if (Speedflag != 0)
                {


                    // Moves with U are never held for look-ahead: Befehl 0 marks the move as sent
                    // directly, and any pending move is flushed first.
                    if ((MotorFlag & 8) != 0)
                    {
                        ThisMove.Befehl = 0;

                        // A pending look-ahead move (Befehl 1) is recomputed with its current
                        // start, maximum and end feeds and sent before the U move's bytes.
                        if ((LastMove.Befehl == 1))
                        {
                            int LM_Freq3 = LastMove.FeedStart * 10;
                            int LM_Freq1 = LastMove.FeedMax * 10;
                            int LM_Freq2 = LastMove.FeedEnd * 10;

                            // The last argument is false when the maximum feed equals the start or
                            // end feed, meaning the profile has no separate rise or fall on that
                            // side, and true when the move ramps both ways.
                            if (LM_Freq1 == LM_Freq3 || LM_Freq1 == LM_Freq2)
                            {
                                CalcSpeedWerte_LookAhead(ref LM_Freq3, ref LM_Freq1, ref LM_Freq2, 
                                                         LastMove.Schritte, false, out AnzahlBTKonstant, ref IdxStart, ref IdxSoll1, ref IdxSoll2);
                            }
                            else
                            {
                                CalcSpeedWerte_LookAhead(ref LM_Freq3, ref LM_Freq1, ref LM_Freq2, 
                                                         LastMove.Schritte, true, out AnzahlBTKonstant, ref IdxStart, ref IdxSoll1, ref IdxSoll2);
                            }

                            // The recomputed indexes and table values replace the previous move's
                            // profile before it is spooled.
                            LastMove.Tp1 = DAT.A.FrequenzWerte[IdxStart];
                            LastMove.Tp2 = DAT.A.FrequenzWerte[IdxSoll1];
                            LastMove.Tp3 = DAT.A.FrequenzWerte[IdxSoll2];
                            LastMove.AnzahlBTKonstant = AnzahlBTKonstant;
                            LastMove.IndexStart = IdxStart;
                            LastMove.IndexSoll1 = IdxSoll1;
                            LastMove.IndexSoll2 = IdxSoll2;

                            // SpoolLookAheadGerade runs with LastMove holding the recomputed
                            // profile, followed by CalcHSC, before any byte of the U move is
                            // written.
                            SpoolLookAheadGerade(out ErrorFlag);
                            CalcHSC(out ErrorFlag);

                        }

                        // The U move is written in a fixed order: command byte, sub-code, mask,
                        // AnzahlBTKonstant, three indexes, direction and step counts. Each write
                        // happens only while ErrorFlag is still 0, so the first failure stops the
                        // rest.
                        if (ErrorFlag == 0)
                            myOutCOM.SpoolByte(ThisMove.BefCode, ref ErrorFlag);

                        if (ErrorFlag == 0)
                        {
                            myOutCOM.SpoolByte(ThisMove.SubCode, ref ErrorFlag);
                            if (ErrorFlag == 0)
                            {
                                myOutCOM.SpoolByte(ThisMove.MotorFlag, ref ErrorFlag);

                                if (ErrorFlag == 0)
                                {
                                    myOutCOM.SpoolLong(ThisMove.AnzahlBTKonstant, ref ErrorFlag);

                                    if (ErrorFlag == 0)
                                    {
                                        myOutCOM.SpoolInt(ThisMove.IndexStart, ref ErrorFlag);

                                        if (ErrorFlag == 0)
                                        {
                                            myOutCOM.SpoolInt(ThisMove.IndexSoll1, ref ErrorFlag);

                                            if (ErrorFlag == 0)
                                            {
                                                // The third index is written with SpoolLongInt,
                                                // while the first two use SpoolInt.
                                                myOutCOM.SpoolLongInt(ThisMove.IndexSoll2, ref ErrorFlag);

                                                if (ErrorFlag == 0)
                                                {
                                                    myOutCOM.SpoolByte(ThisMove.Richtung, ref ErrorFlag);
                                                    if (ErrorFlag == 0)
                                                    {
                                                        myOutCOM.SpoolLong(ThisMove.Schritte, ref ErrorFlag);

                                                        if (ErrorFlag == 0)
                                                        {
                                                            myOutCOM.SpoolLong(ThisMove.SchritteB, ref ErrorFlag);

                                                            if (ErrorFlag == 0)
                                                            {
                                                                myOutCOM.SpoolLong(ThisMove.SchritteC, ref ErrorFlag);
                                                                // SchritteD is written only for U combinations; in
                                                                // this branch U is always set, so it is always
                                                                // included.
                                                                if (hauptachseflag > 0)
                                                                {
                                                                    if (ErrorFlag == 0)
                                                                    {
                                                                        myOutCOM.SpoolLong(ThisMove.SchritteD, ref ErrorFlag);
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
                    else
                    {
                        // When no move is pending (Befehl 0 or 2), this move starts a new chain:
                        // StartFlag 1 and LastLookAheadMoveIndex -1. Nothing is sent now; the move
                        // waits in LastMove for the next call.
                        if ((LastMove.Befehl == 0) || (LastMove.Befehl == 2))
                        {
                            ThisMove.StartFlag = 1;
                            LastLookAheadMoveIndex = -1;

                        }
                        else
                        {
                            // When CheckLookAheadAngle accepts the joint between the pending move
                            // and this one, the two are blended so the pending move need not slow
                            // down to its ramp-end feed.
                            if (CheckLookAheadAngle(ThisMove))
                            {
                                // The pending move's end feed is first raised to its maximum, so
                                // the joint is limited only by the lower of the two maximum feeds.
                                if (LastMove.Befehl == 1)
                                {
                                    LastMove.FeedEnd = LastMove.FeedMax;
                                }

                                // Both branches start this move at the previous end feed. If the
                                // previous end feed is higher, the previous move ends at this
                                // move's FeedMax instead.
                                if (ThisMove.FeedMax > LastMove.FeedEnd)
                                {
                                    ThisMove.FeedStart = LastMove.FeedEnd;
                                    ThisMove.FeedEnd = ThisMove.FeedMax;
                                }
                                else
                                {
                                    LastMove.FeedEnd = ThisMove.FeedMax;
                                    ThisMove.FeedStart = LastMove.FeedEnd;
                                    ThisMove.FeedEnd = ThisMove.FeedMax;
                                }

                                // Example: the previous move has start 50 and maximum 400, and
                                // this move's maximum is 300. The previous end becomes 300, giving
                                // frequencies 500, 4000 and 3000; since the maximum equals neither
                                // start nor end, the true variant is used.
                                int LM_Freq3 = LastMove.FeedStart * 10;
                                int LM_Freq1 = LastMove.FeedMax * 10;
                                int LM_Freq2 = LastMove.FeedEnd * 10;

                                // wir muessen die letzte Daten neu berechnen
                                if (LM_Freq1 == LM_Freq3 || LM_Freq1 == LM_Freq2)
                                {
                                    CalcSpeedWerte_LookAhead(ref LM_Freq3, ref LM_Freq1, ref LM_Freq2, 
                                                             LastMove.Schritte, false, out AnzahlBTKonstant, ref IdxStart, ref IdxSoll1, ref IdxSoll2);
                                }
                                else
                                {
                                    CalcSpeedWerte_LookAhead(ref LM_Freq3, ref LM_Freq1, ref LM_Freq2, 
                                                             LastMove.Schritte, true, out AnzahlBTKonstant, ref IdxStart, ref IdxSoll1, ref IdxSoll2);
                                }

                                LastMove.Tp1 = DAT.A.FrequenzWerte[IdxStart];
                                LastMove.Tp2 = DAT.A.FrequenzWerte[IdxSoll1];
                                LastMove.Tp3 = DAT.A.FrequenzWerte[IdxSoll2];
                                LastMove.IndexStart = IdxStart;
                                LastMove.IndexSoll1 = IdxSoll1;
                                LastMove.IndexSoll2 = IdxSoll2;

                                // The previous move's maximum and end feeds are read back from the
                                // chosen table entries, so the feed this move starts at is a value
                                // that FrequenzWerte holds.
                                LastMove.FeedMax = DAT.A.FrequenzWerte[IdxSoll1] / 10;
                                LastMove.FeedEnd = DAT.A.FrequenzWerte[IdxSoll2] / 10;
                                ThisMove.FeedStart = LastMove.FeedEnd;




                                // This move ends at its maximum rather than ramping down, because
                                // the next call may blend again. If it cannot run faster than its
                                // start feed, its maximum is lowered to that start feed and the
                                // move runs at constant feed.
                                if (ThisMove.FeedMax > LastMove.FeedEnd)
                                {
                                    ThisMove.FeedEnd = ThisMove.FeedMax;
                                }
                                else
                                {
                                    ThisMove.FeedMax = LastMove.FeedEnd;
                                }



                                LastMove.AnzahlBTKonstant = AnzahlBTKonstant;

                                // This move's profile is computed from its start, maximum and end
                                // feeds, and the feeds are then replaced by the table values at
                                // the returned indexes.
                                int TM_Freq3 = ThisMove.FeedStart * 10;
                                int TM_Freq1 = ThisMove.FeedMax * 10;
                                int TM_Freq2 = ThisMove.FeedEnd * 10;

                                if (TM_Freq1 == TM_Freq3 || TM_Freq1 == TM_Freq2)
                                {
                                    CalcSpeedWerte_LookAhead(ref TM_Freq3, ref TM_Freq1, ref TM_Freq2, 
                                                             ThisMove.Schritte, false, out AnzahlBTKonstant, ref IdxStart, ref IdxSoll1, ref IdxSoll2);
                                }
                                else
                                {
                                    CalcSpeedWerte_LookAhead(ref TM_Freq3, ref TM_Freq1, ref TM_Freq2, 
                                                             ThisMove.Schritte, true, out AnzahlBTKonstant, ref IdxStart, ref IdxSoll1, ref IdxSoll2);
                                }

                                ThisMove.Tp1 = DAT.A.FrequenzWerte[IdxStart];
                                ThisMove.Tp2 = DAT.A.FrequenzWerte[IdxSoll1];
                                ThisMove.Tp3 = DAT.A.FrequenzWerte[IdxSoll2];
                                ThisMove.IndexStart = IdxStart;
                                ThisMove.IndexSoll1 = IdxSoll1;
                                ThisMove.IndexSoll2 = IdxSoll2;

                                ThisMove.AnzahlBTKonstant = AnzahlBTKonstant;
                                ThisMove.FeedStart = DAT.A.FrequenzWerte[IdxStart] / 10;
                                ThisMove.FeedMax = DAT.A.FrequenzWerte[IdxSoll1] / 10;
                                ThisMove.FeedEnd = DAT.A.FrequenzWerte[IdxSoll2] / 10;

                                // StartFlag 2 marks this move as a continuation of the chain, not
                                // a fresh start.
                                ThisMove.StartFlag = 2;

                                // The previous move, now with its blended end feed, goes to
                                // SpoolLookAheadGerade; this move stays pending in LastMove, and
                                // CalcHSC is not called on this path.
                                SpoolLookAheadGerade(out ErrorFlag);

                            }
                            else
                            {
                                // When the joint is rejected, the previous move keeps its own end
                                // feed and is recomputed and sent with CalcHSC following. This
                                // move then starts a new chain with StartFlag 1.
                                int LM_Freq3 = LastMove.FeedStart * 10;
                                int LM_Freq1 = LastMove.FeedMax * 10;
                                int LM_Freq2 = LastMove.FeedEnd * 10;

                                // wir muessen die letzte Daten neu berechnen
                                if (LM_Freq1 == LM_Freq3 || LM_Freq1 == LM_Freq2)
                                {
                                    CalcSpeedWerte_LookAhead(ref LM_Freq3, ref LM_Freq1, ref LM_Freq2, 
                                                             LastMove.Schritte, false, out AnzahlBTKonstant, ref IdxStart, ref IdxSoll1, ref IdxSoll2);
                                }
                                else
                                {
                                    CalcSpeedWerte_LookAhead(ref LM_Freq3, ref LM_Freq1, ref LM_Freq2, 
                                                             LastMove.Schritte, true, out AnzahlBTKonstant, ref IdxStart, ref IdxSoll1, ref IdxSoll2);
                                }


                                LastMove.Tp1 = DAT.A.FrequenzWerte[IdxStart];
                                LastMove.Tp2 = DAT.A.FrequenzWerte[IdxSoll1];
                                LastMove.Tp3 = DAT.A.FrequenzWerte[IdxSoll2];
                                LastMove.IndexStart = IdxStart;
                                LastMove.IndexSoll1 = IdxSoll1;
                                LastMove.IndexSoll2 = IdxSoll2;
                                LastMove.AnzahlBTKonstant = AnzahlBTKonstant;
                                ThisMove.StartFlag = 1;

                                SpoolLookAheadGerade(out ErrorFlag);
                                CalcHSC(out ErrorFlag);

                            }


                        }
                    }


                }
                else
                {


                    // Arbeite die Look Ahead Moves ab, falls es welche gibt
                    ThisMove.Befehl = 0;

                    // Non-speed moves also flush any pending look-ahead move first, so the
                    // controller receives the moves in the order they were requested.
                    if ((LastMove.Befehl == 1))
                    {
                        int LM_Freq3 = LastMove.FeedStart * 10;
                        int LM_Freq1 = LastMove.FeedMax * 10;
                        int LM_Freq2 = LastMove.FeedEnd * 10;

                        // wir muessen die letzte Daten neu berechnen
                        if (LM_Freq1 == LM_Freq3 || LM_Freq1 == LM_Freq2)
                        {
                            CalcSpeedWerte_LookAhead(ref LM_Freq3, ref LM_Freq1, ref LM_Freq2, 
                                                     LastMove.Schritte, false, out AnzahlBTKonstant, ref IdxStart, ref IdxSoll1, ref IdxSoll2);
                        }
                        else
                        {
                            CalcSpeedWerte_LookAhead(ref LM_Freq3, ref LM_Freq1, ref LM_Freq2, 
                                                     LastMove.Schritte, true, out AnzahlBTKonstant, ref IdxStart, ref IdxSoll1, ref IdxSoll2);
                        }

                        LastMove.Tp1 = DAT.A.FrequenzWerte[IdxStart];                       
                        LastMove.Tp2 = DAT.A.FrequenzWerte[IdxSoll1];                       
                        LastMove.Tp3 = DAT.A.FrequenzWerte[IdxSoll2];                       
                        LastMove.AnzahlBTKonstant = AnzahlBTKonstant;                       
                        LastMove.IndexStart = IdxStart;                                     
                        LastMove.IndexSoll1 = IdxSoll1;                                     
                        LastMove.IndexSoll2 = IdxSoll2;                                     

                        SpoolLookAheadGerade(out ErrorFlag);
                        CalcHSC(out ErrorFlag);
                    }

                    // Same field-by-field write as for a U move in speed mode. Here SchritteD is
                    // sent only when hauptachseflag is nonzero, that is, when U moves.
                    if (ErrorFlag == 0)
                        myOutCOM.SpoolByte(ThisMove.BefCode, ref ErrorFlag);
                    if (ErrorFlag == 0)
                    {
                        myOutCOM.SpoolByte(ThisMove.SubCode, ref ErrorFlag);
                        if (ErrorFlag == 0)
                        {
                            myOutCOM.SpoolByte(ThisMove.MotorFlag, ref ErrorFlag);

                            if (ErrorFlag == 0)
                            {
                                myOutCOM.SpoolLong(ThisMove.AnzahlBTKonstant, ref ErrorFlag);

                                if (ErrorFlag == 0)
                                {
                                    myOutCOM.SpoolInt(ThisMove.IndexStart, ref ErrorFlag);

                                    if (ErrorFlag == 0)
                                    {
                                        myOutCOM.SpoolInt(ThisMove.IndexSoll1, ref ErrorFlag);

                                        if (ErrorFlag == 0)
                                        {
                                            myOutCOM.SpoolLongInt(ThisMove.IndexSoll2, ref ErrorFlag);

                                            if (ErrorFlag == 0)
                                            {
                                                myOutCOM.SpoolByte(ThisMove.Richtung, ref ErrorFlag);
                                                if (ErrorFlag == 0)
                                                {
                                                    myOutCOM.SpoolLong(ThisMove.Schritte, ref ErrorFlag);

                                                    if (ErrorFlag == 0)
                                                    {
                                                        myOutCOM.SpoolLong(ThisMove.SchritteB, ref ErrorFlag);

                                                        if (ErrorFlag == 0)
                                                        {
                                                            myOutCOM.SpoolLong(ThisMove.SchritteC, ref ErrorFlag);
                                                            if (hauptachseflag > 0)
                                                            {
                                                                if (ErrorFlag == 0)
                                                                {
                                                                    myOutCOM.SpoolLong(ThisMove.SchritteD, ref ErrorFlag);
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
                // BremsZFaktor is put back only when speed mode overrode it, after all the calls
                // that ran during the override.
                if (TempBremse)
                    DAT.A.BremsZFaktor = BremsStart;
                       
                
                // The new move becomes the reference for the next call: it is pending if its
                // Befehl is 1, and already sent if its Befehl is 0.
                LastMove = ThisMove;



                // Called last, after the step counters and LastMove already reflect this move.
                EmulReceiveKoordinaten();




            }
        }
    }
}
