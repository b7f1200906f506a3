/*
 * Turns a circular arc in one of three machine planes into a chain of straight moves and sends
 * them one at a time through SpoolUGerade, which hands each move to an interface variant chosen by
 * COMD.ControlProps. Call_SpoolArcToPolyIF5 runs SpoolArcToPolyIF5 on a BackgroundWorker and pumps
 * the message loop until the worker ends. The error code comes back through the DoWork result and
 * a captured local. SpoolArcToPolyIF5 first settles whether start and end coincide, then picks a
 * step angle from the radius and the axis factors, fills the point arrays and sends them in one
 * direction or the other depending on DirFlag. Angles throughout are whole thousandths of a
 * degree, with 360000 as one turn; SpoolArcToPolyIF5_revised repeats the same steps.
 */
using System;
using System.Collections.Generic;

using DAT;
using STRUDAT;
using OUTM;
using MAGL;

using System.ComponentModel;  // BackgroundWorker
using System.Windows.Forms;   // Application.DoEvents :-)

namespace KOSY_MOVE
{
    public partial class Move_Kosy
    {
        #region Public declarations

        List<Double> arguments;

        /// <summary>
        /// Each Call_SpoolArcToPolyIF5 call replaces this with a new worker and attaches the
        /// handlers to that new instance, so the field refers only to the latest worker.
        /// </summary>
        public System.ComponentModel.BackgroundWorker bgwSpoolArcToPolyIF5;

        public LookAheadMoveTyp LastMove;
        public Int32 MaxLookAheadMovesIndex;
        public Int32 LastLookAheadMoveIndex;

        public static Int32 LastDirX;
        public static Int32 LastDirY;
        public static Int32 LastDirZ;

        #endregion Public declarations

        #region Private declarations

        private OutCOM myOutCOM;

        private MoveKosy_ValueChangedHandler valueChangedHandler;
        private MoveKosy_NothaltHandler nothaltHandler;
        private MoveKosy_NothaltErrorHandler nothaltErrorHandler;
        private MoveKosy_ShowErrorHandler showErrorHandler;

        #endregion Private declarations

        /// <summary>
        /// Runs the arc in a background worker and pumps the message loop until it ends, so the
        /// window keeps drawing and stop buttons keep working while the caller still waits. A
        /// nested call can start while the first one runs, because DoEvents lets events through.
        /// ErrorCode is the worker result, or 0 when the worker sets none.
        /// </summary>
        public void Call_SpoolArcToPolyIF5(Int32 Ebene, Int32 DirFlag, Double SX, Double SY, Double MX, Double MY, Double EX, Double EY, out Int32 ErrorCode)
        {
            ErrorCode = 0;

            // The arc values are packed into one object because RunWorkerAsync hands a single
            // argument to DoWork through e.Argument.
            ARGUMENTS arg = new ARGUMENTS();
            arg._Ebene = Ebene;
            arg._DirFlag = DirFlag;
            arg._SX = SX;
            arg._SY = SY;
            arg._MX = MX;
            arg._MY = MY;
            arg._EX = EX;
            arg._EY = EY;

            Int32 workerResult = 0;
            System.ComponentModel.BackgroundWorker worker = new System.ComponentModel.BackgroundWorker();
            bgwSpoolArcToPolyIF5 = worker;
            bgwSpoolArcToPolyIF5.WorkerReportsProgress = true;
            bgwSpoolArcToPolyIF5.DoWork += new DoWorkEventHandler(bgwSpoolArcToPolyIF5_DoWork);
            // Subscribed after the main DoWork handler, so the multicast event runs it second on
            // the worker thread and it sees the Result that handler left. A null Result, on
            // success or after a caught exception, leaves workerResult at 0.
            worker.DoWork += (s, ev) => { if (ev.Result != null) workerResult = (Int32)ev.Result; };
            bgwSpoolArcToPolyIF5.RunWorkerCompleted += new RunWorkerCompletedEventHandler(bgwSpoolArcToPolyIF5_RunWorkerCompleted);
            bgwSpoolArcToPolyIF5.RunWorkerAsync(arg);
            // The caller is held here by polling IsBusy rather than by waiting, and DoEvents keeps
            // the UI thread processing messages while the worker runs.
            while (worker.IsBusy)
            {
                Application.DoEvents();
            }
            // This is read only after IsBusy is false, by which time both DoWork handlers have
            // finished writing workerResult.
            ErrorCode = workerResult;
        }

        /// <summary>
        /// Unpacks ARGUMENTS and runs the arc on the worker thread. Any exception is caught here
        /// and leaves e.Result unset, so it never reaches RunWorkerCompleted as an Error and the
        /// caller gets ErrorCode 0.
        /// </summary>
        private void bgwSpoolArcToPolyIF5_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                Int32 ErrorCode = 0;

                ARGUMENTS argARGUMENTS = new ARGUMENTS();
                // The instance made on the line above is replaced at once by the cast from
                // e.Argument. A wrong argument type throws here and ends up in the catch below.
                argARGUMENTS = (ARGUMENTS)e.Argument;

                Int32 Ebene = argARGUMENTS._Ebene;
                Int32 DirFlag = argARGUMENTS._DirFlag;
                Double SX = argARGUMENTS._SX;
                Double SY = argARGUMENTS._SY;
                Double MX = argARGUMENTS._MX;
                Double MY = argARGUMENTS._MY;
                Double EX = argARGUMENTS._EX;
                Double EY = argARGUMENTS._EY;

                SpoolArcToPolyIF5(Ebene, DirFlag, SX, SY, MX, MY, EX, EY, out ErrorCode);

                // Result is set only for a nonzero code, so a success leaves it null and the
                // lambda in Call_SpoolArcToPolyIF5 keeps 0.
                if (ErrorCode != 0)
                    e.Result = ErrorCode;
            }
            catch
            {
            }
        }

        /// <summary>
        /// Runs after DoWork has finished. It only beeps when DAT.A.Develop is set and has no
        /// effect on ErrorCode.
        /// </summary>
        private void bgwSpoolArcToPolyIF5_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (DAT.A.Develop)
                Console.Beep();
        }



        /// <summary>
        /// Approximates the arc from (SX,SY) around (MX,MY) to (EX,EY) in plane Ebene with chords
        /// and sends each corner as an absolute straight move. DirFlag 0 sends the corners with
        /// falling angle and any other value sends them with rising angle. ErrorCode is the code of
        /// the last move sent; sending stops at the first nonzero code or when a stop flag is
        /// raised.
        /// </summary>
        public void SpoolArcToPolyIF5(Int32 Ebene, Int32 DirFlag, Double SX, Double SY, Double MX, Double MY, Double EX, Double EY, out Int32 ErrorCode)
        {
            Double dx, dy, Radius, Bogen, StartX, StartY, MitteX, MitteY, EndX, EndY, AchsFaktor = 0;
            Int64 i, anz, LoopStep, Winkel1000Deg, StartWinkel, EndWinkel, EndWinkelBak, Sweep, Winkel;
            Int32 DirFlag2;
            Double PosRefXmX, PosRefYmY, PosRefZmZ;
            ErrorCode = 0;
            Int32 MassArt = 0;
            Double[] x, y;

            // Start and end within 0.005 on both axes count as one point. The test below decides
            // whether that means a full circle or a tiny arc.
            if (Math.Abs(EX - SX) <= 0.005 && Math.Abs(EY - SY) <= 0.005) /* Vollkreis */
            {
                // DirFlag2 is 0 only when DirFlag is 0. That case swaps start and end, so angles
                // are always measured in the rising direction from the start of the computed arc.
                DirFlag2 = -DirFlag;

                switch (DirFlag2)
                {
                    case 0:
                        StartX = EX;
                        StartY = EY;
                        EndX = SX;
                        EndY = SY;
                        break;
                    default:
                        StartX = SX;
                        StartY = SY;
                        EndX = EX;
                        EndY = EY;
                        break;
                }

                // Angles from the centre to the two points, used here only to measure how far
                // apart they are.
                StartWinkel = TrigonometrieGeometrie.WinkelGrad1000(StartX - MX, StartY - MY);
                EndWinkel = TrigonometrieGeometrie.WinkelGrad1000(EndX - MX, EndY - MY);
                EndWinkelBak = EndWinkel;
                // Uses >= so that equal angles give a full turn rather than 0. For example, both
                // at 90000 gives Sweep 360000 and the circle is kept. Start 90000 with end 90040
                // gives Sweep 40, which is sent as a line. End 89960 gives Sweep 359960, which
                // stays a circle.
                if (StartWinkel >= EndWinkel) EndWinkel += 360000;
                Sweep = EndWinkel - StartWinkel;

                // With start and end almost equal, a sweep below half a turn is taken as a short
                // move and sent as one straight line to the end in the plane with the motor code
                // of that plane.
                // With DevFlagG2 set, a sweep of 10 or less is not sent as a line and stays a full
                // circle.
                if (DAT.A.DevFlagG2)
                {
                    if (Sweep < 180000 && Sweep > 10)
                    {
                        SpoolPlaneLine(Ebene, MassArt, EX, EY, out ErrorCode);
                        return;
                    }
                }
                else
                {
                    if (Sweep < 180000)
                    {
                        SpoolPlaneLine(Ebene, MassArt, EX, EY, out ErrorCode);
                        return;
                    }
                }

                // When IsDrehBank is false, the end point is snapped onto the start so the circle
                // closes exactly. When it is true, the given end is kept.
                switch (A.IsDrehBank)
                {
                    case true:
                        break;
                    case false:
                        EX = SX;
                        EY = SY;
                        break;
                }

                // The angles are worked out again from the possibly snapped end point, with the
                // same swap rule as above.
                DirFlag2 = -DirFlag;

                switch (DirFlag2)
                {
                    case 0:
                        StartX = EX;
                        StartY = EY;
                        EndX = SX;
                        EndY = SY;
                        break;
                    default:
                        StartX = SX;
                        StartY = SY;
                        EndX = EX;
                        EndY = EY;
                        break;
                }

                MitteX = MX;
                MitteY = MY;
                StartWinkel = TrigonometrieGeometrie.WinkelGrad1000(StartX - MitteX, StartY - MitteY);
                EndWinkel = TrigonometrieGeometrie.WinkelGrad1000(EndX - MitteX, EndY - MitteY);
                EndWinkelBak = EndWinkel;
                if (StartWinkel > EndWinkel) EndWinkel += 360000;
                Sweep = EndWinkel - StartWinkel;

                // Snaps the end onto the start again, under the same IsDrehBank rule, when the
                // recomputed sweep is within 100 of a full turn with the end angle above the
                // start, or under 100 with the end angle below the start.
                if ((StartWinkel < EndWinkelBak && Math.Abs(Sweep) > 359900) || (StartWinkel > EndWinkelBak && Math.Abs(Sweep) < 100))
                {
                    switch (A.IsDrehBank)
                    {
                        case true:
                            break;
                        case false:
                            EX = SX;
                            EY = SY;
                            break;
                    }
                }
            }

            Application.DoEvents();

            PosRefXmX = A.PosRefX + A.TempPosRefX;
            PosRefYmY = A.PosRefY + A.TempPosRefY;
            PosRefZmZ = A.PosRefZ + A.TempPosRefZ;

            // AchsFaktor is the larger factor of the two axes of the plane: 2 is X/Y, 1 is X/Z and
            // 0 is Y/Z. Any other Ebene leaves it at 0 for the division below.
            switch (Ebene)
            {
                case 2:
                    AchsFaktor = System.Math.Max(DAT.A.AchsFaktorX, DAT.A.AchsFaktorY);
                    break;
                case 1:
                    AchsFaktor = System.Math.Max(DAT.A.AchsFaktorX, DAT.A.AchsFaktorZ);
                    break;
                case 0:
                    AchsFaktor = System.Math.Max(DAT.A.AchsFaktorY, DAT.A.AchsFaktorZ);
                    break;
            }

            // The same swap as in the full-circle block, now applied to every arc, so points are
            // always generated with rising angle from StartX/StartY to EndX/EndY.
            DirFlag2 = -DirFlag;

            switch (DirFlag2)
            {
                case 0:
                    StartX = EX;
                    StartY = EY;
                    EndX = SX;
                    EndY = SY;
                    break;
                default:
                    StartX = SX;
                    StartY = SY;
                    EndX = EX;
                    EndY = EY;
                    break;
            }

            MitteX = MX;
            MitteY = MY;

            dx = StartX - MitteX;
            dy = StartY - MitteY;
            // The radius is taken from the start point only. The end point is used just for its
            // angle and as the last point, so an end that lies off the circle still gets chords on
            // the start radius, and the last chord runs to EndX/EndY.
            Radius = Math.Sqrt(dx * dx + dy * dy);

            // The step angle between chord corners, in thousandths of a degree. ArcToPolyAngleIF5
            // chooses it from the radius divided by AchsFaktor, and the result is cut to Int32.
            Winkel1000Deg = (Int32)ArcToPolyAngleIF5(Radius / AchsFaktor);
            StartWinkel = TrigonometrieGeometrie.WinkelGrad1000(StartX - MitteX, StartY - MitteY);
            EndWinkel = TrigonometrieGeometrie.WinkelGrad1000(EndX - MitteX, EndY - MitteY);
            // Here > is used instead of >=, so equal angles give Sweep 0, which the next block
            // turns into a full turn when Radius is positive.
            if (StartWinkel > EndWinkel) EndWinkel += 360000;
            Sweep = EndWinkel - StartWinkel;

            if (Radius > 0)
            {
                if (Sweep == 0)
                {
                    Sweep = 360000;
                    EndWinkel = EndWinkel + 360000;
                }
            }

            anz = 0;

            // The arrays are sized for up to two turns of steps plus the start and end points. For
            // example, a step of 5000 gives 720000/5000 + 2 = 146, so each array holds 147
            // entries.
            LoopStep = (Int32)(720000L / Winkel1000Deg + 2L);

            x = new double[LoopStep + 1];
            y = new double[LoopStep + 1];

            // Every slot starts as the start point, so index 0 holds the start when the points are
            // sent.
            for (i = 0; i <= (LoopStep); i++)
            {
                x[i] = StartX;
                y[i] = StartY;
            }

            // Winkel becomes the first multiple of the step strictly above StartWinkel. With a
            // step of 5000, start 12300 floors to 10000 and then moves up to 15000, while start
            // 15000 gives 20000, so no corner repeats the start.
            if (!(Sweep <= Winkel1000Deg))
            {
                Winkel = StartWinkel / Winkel1000Deg * Winkel1000Deg;
                if (!(Winkel > StartWinkel)) Winkel += Winkel1000Deg;
            }
            else
            {
                // When the sweep is no larger than one step, Winkel lands past the snapped end
                // angle. The loop then adds no corners, and the arc becomes a single chord from
                // start to end.
                Winkel = StartWinkel + Winkel1000Deg;
            }

            EndWinkelBak = EndWinkel;
            // EndWinkel becomes the last multiple of the step strictly below the end angle. With a
            // step of 5000, 42000 gives 40000 and an exact 40000 gives 35000, so no corner repeats
            // the end point.
            EndWinkel = EndWinkel / Winkel1000Deg * Winkel1000Deg;
            if (EndWinkel == EndWinkelBak) EndWinkel -= Winkel1000Deg;

            for (i = Winkel; i <= EndWinkel; i += Winkel1000Deg)
            {
                anz++;
                // Converts thousandths of a degree to radians, so 90000 gives π/2. Angles above
                // 360000 after the wrap give the same cosine and sine as the angle one turn lower.
                Bogen = i * System.Math.PI / 180000.0;
                x[anz] = MitteX + Radius * System.Math.Cos(Bogen);
                y[anz] = MitteY + Radius * System.Math.Sin(Bogen);
            }

            // The given end point closes the chain, so anz is the index of the last point and
            // indices 0 to anz are sent.
            anz++;
            x[anz] = EndX;
            y[anz] = EndY;

            // Plane 0 sends motor code 6 with the arc's x as Y and its negated y as Z. Plane 1
            // sends code 5 with x as X and negated y as Z. Plane 2 sends code 3 with x and y as X
            // and Y. Any other Ebene sends nothing here.
            switch (Ebene)
            {
                case 0:
                    switch (DirFlag2)
                    {
                        case 0:
                            // For DirFlag 0 the points were generated from the given end to the
                            // given start. Walking down from anz therefore sends them from (SX,SY)
                            // to (EX,EY) with falling angle, beginning with the start point
                            // itself.
                            for (i = anz; i >= 0; i--)
                            {
                                SpoolUGerade(6, MassArt, 1, 0, x[i], -y[i], 0, out ErrorCode);
                                // With DevFlagRS232 or DevFlagComThreading set, an emergency halt
                                // through intNothalt also ends the loop; otherwise only an error
                                // or StopFlag does. A break leaves ErrorCode at the code of the
                                // move that failed.
                                if (DAT.A.DevFlagRS232 || DAT.A.DevFlagComThreading)
                                {
                                    if (ErrorCode != 0 || DAT.A.StopFlag || DAT.A.intNothalt) break;
                                }
                                else
                                {
                                    if (ErrorCode != 0 || DAT.A.StopFlag) break;
                                }
                            }
                            break;
                        default:
                            // Any other DirFlag sends from index 0, the start, up to the end with
                            // rising angle.
                            for (i = 0; i <= anz; i++)
                            {
                                SpoolUGerade(6, MassArt, 1, 0, x[i], -y[i], 0, out ErrorCode);
                                if (DAT.A.DevFlagRS232 || DAT.A.DevFlagComThreading)
                                {
                                    if (ErrorCode != 0 || DAT.A.StopFlag || DAT.A.intNothalt) break;
                                }
                                else
                                {
                                    if (ErrorCode != 0 || DAT.A.StopFlag) break;
                                }
                            }
                            break;
                    }
                    break;

                case 1:
                    switch (DirFlag2)
                    {
                        case 0:
                            for (i = anz; i >= 0; i--)
                            {
                                SpoolUGerade(5, MassArt, 1, x[i], 0, -y[i], 0, out ErrorCode);
                                if (DAT.A.DevFlagRS232 || DAT.A.DevFlagComThreading)
                                {
                                    if (ErrorCode != 0 || DAT.A.StopFlag || DAT.A.intNothalt) break;
                                }
                                else
                                {
                                    if (ErrorCode != 0 || DAT.A.StopFlag) break;
                                }
                            }
                            break;
                        default:
                            for (i = 0; i <= anz; i++)
                            {
                                SpoolUGerade(5, MassArt, 1, x[i], 0, -y[i], 0, out ErrorCode);
                                if (DAT.A.DevFlagRS232 || DAT.A.DevFlagComThreading)
                                {
                                    if (ErrorCode != 0 || DAT.A.StopFlag || DAT.A.intNothalt) break;
                                }
                                else
                                {
                                    if (ErrorCode != 0 || DAT.A.StopFlag) break;
                                }
                            }
                            break;
                    }
                    break;

                case 2:
                    switch (DirFlag2)
                    {
                        case 0:
                            for (i = anz; i >= 0; i--)
                            {
                                SpoolUGerade(3, MassArt, 1, x[i], y[i], 0, 0, out ErrorCode);
                                if (DAT.A.DevFlagRS232 || DAT.A.DevFlagComThreading)
                                {
                                    if (ErrorCode != 0 || DAT.A.StopFlag || DAT.A.intNothalt) break;
                                }
                                else
                                {
                                    if (ErrorCode != 0 || DAT.A.StopFlag) break;
                                }
                            }
                            break;
                        default:
                            for (i = 0; i <= anz; i++)
                            {
                                SpoolUGerade(3, MassArt, 1, x[i], y[i], 0, 0, out ErrorCode);
                                if (DAT.A.DevFlagRS232 || DAT.A.DevFlagComThreading)
                                {
                                    if (ErrorCode != 0 || DAT.A.StopFlag || DAT.A.intNothalt) break;
                                }
                                else
                                {
                                    if (ErrorCode != 0 || DAT.A.StopFlag) break;
                                }
                            }
                            break;
                    }
                    break;
            }
        }



        /// <summary>
        /// Runs the same steps as SpoolArcToPolyIF5 in the same order, with the same thresholds,
        /// step choice and plane mapping, so the same input gives the same moves and ErrorCode. An
        /// edit to one method does not carry over to the other.
        /// </summary>
        public void SpoolArcToPolyIF5_revised(Int32 Ebene, Int32 DirFlag, Double SX, Double SY, Double MX, Double MY, Double EX, Double EY, out Int32 ErrorCode)
        {
            Double dx, dy, Radius, Bogen, StartX, StartY, MitteX, MitteY, EndX, EndY, AchsFaktor = 0;
            Int64 i, anz, LoopStep, Winkel1000Deg, StartWinkel, EndWinkel, EndWinkelBak, Sweep, Winkel;
            Int32 DirFlag2;
            Double PosRefXmX, PosRefYmY, PosRefZmZ;
            ErrorCode = 0;
            Int32 MassArt = 0;
            Double[] x, y;

            if (Math.Abs(EX - SX) <= 0.005 && Math.Abs(EY - SY) <= 0.005) /* Vollkreis */
            {
                DirFlag2 = -DirFlag;

                switch (DirFlag2)
                {
                    case 0:
                        StartX = EX;
                        StartY = EY;
                        EndX = SX;
                        EndY = SY;
                        break;
                    default:
                        StartX = SX;
                        StartY = SY;
                        EndX = EX;
                        EndY = EY;
                        break;
                }

                StartWinkel = TrigonometrieGeometrie.WinkelGrad1000(StartX - MX, StartY - MY);
                EndWinkel = TrigonometrieGeometrie.WinkelGrad1000(EndX - MX, EndY - MY);
                EndWinkelBak = EndWinkel;
                // As above, >= turns equal angles into a full 360000 sweep so that an exact full
                // circle is never sent as a line.
                if (StartWinkel >= EndWinkel) EndWinkel += 360000;
                Sweep = EndWinkel - StartWinkel;

                // The same short-arc test as in SpoolArcToPolyIF5. A sweep below 180000 becomes
                // one line through SpoolPlaneLine, and with DevFlagG2 set the sweep must also be
                // above 10.
                if (DAT.A.DevFlagG2)
                {
                    if (Sweep < 180000 && Sweep > 10)
                    {
                        SpoolPlaneLine(Ebene, MassArt, EX, EY, out ErrorCode);
                        return;
                    }
                }
                else
                {
                    if (Sweep < 180000)
                    {
                        SpoolPlaneLine(Ebene, MassArt, EX, EY, out ErrorCode);
                        return;
                    }
                }

                // When IsDrehBank is false the end is snapped onto the start here as well, before
                // the angles are computed again.
                switch (A.IsDrehBank)
                {
                    case true:
                        break;
                    case false:
                        EX = SX;
                        EY = SY;
                        break;
                }

                DirFlag2 = -DirFlag;

                switch (DirFlag2)
                {
                    case 0:
                        StartX = EX;
                        StartY = EY;
                        EndX = SX;
                        EndY = SY;
                        break;
                    default:
                        StartX = SX;
                        StartY = SY;
                        EndX = EX;
                        EndY = EY;
                        break;
                }

                MitteX = MX;
                MitteY = MY;
                StartWinkel = TrigonometrieGeometrie.WinkelGrad1000(StartX - MitteX, StartY - MitteY);
                EndWinkel = TrigonometrieGeometrie.WinkelGrad1000(EndX - MitteX, EndY - MitteY);
                EndWinkelBak = EndWinkel;
                if (StartWinkel > EndWinkel) EndWinkel += 360000;
                Sweep = EndWinkel - StartWinkel;

                if ((StartWinkel < EndWinkelBak && Math.Abs(Sweep) > 359900) || (StartWinkel > EndWinkelBak && Math.Abs(Sweep) < 100))
                {
                    switch (A.IsDrehBank)
                    {
                        case true:
                            break;
                        case false:
                            EX = SX;
                            EY = SY;
                            break;
                    }
                }
            }

            Application.DoEvents();

            PosRefXmX = A.PosRefX + A.TempPosRefX;
            PosRefYmY = A.PosRefY + A.TempPosRefY;
            PosRefZmZ = A.PosRefZ + A.TempPosRefZ;

            // The larger axis factor of the plane's two axes; an Ebene outside 0 to 2 leaves it at
            // 0.
            switch (Ebene)
            {
                case 2:
                    AchsFaktor = System.Math.Max(DAT.A.AchsFaktorX, DAT.A.AchsFaktorY);
                    break;
                case 1:
                    AchsFaktor = System.Math.Max(DAT.A.AchsFaktorX, DAT.A.AchsFaktorZ);
                    break;
                case 0:
                    AchsFaktor = System.Math.Max(DAT.A.AchsFaktorY, DAT.A.AchsFaktorZ);
                    break;
            }

            DirFlag2 = -DirFlag;

            switch (DirFlag2)
            {
                case 0:
                    StartX = EX;
                    StartY = EY;
                    EndX = SX;
                    EndY = SY;
                    break;
                default:
                    StartX = SX;
                    StartY = SY;
                    EndX = EX;
                    EndY = EY;
                    break;
            }

            MitteX = MX;
            MitteY = MY;

            dx = StartX - MitteX;
            dy = StartY - MitteY;
            Radius = Math.Sqrt(dx * dx + dy * dy);

            // The step in thousandths of a degree, taken from the scaled radius exactly as in
            // SpoolArcToPolyIF5.
            Winkel1000Deg = (Int32)ArcToPolyAngleIF5(Radius / AchsFaktor);
            StartWinkel = TrigonometrieGeometrie.WinkelGrad1000(StartX - MitteX, StartY - MitteY);
            EndWinkel = TrigonometrieGeometrie.WinkelGrad1000(EndX - MitteX, EndY - MitteY);
            if (StartWinkel > EndWinkel) EndWinkel += 360000;
            Sweep = EndWinkel - StartWinkel;

            if (Radius > 0)
            {
                if (Sweep == 0)
                {
                    Sweep = 360000;
                    EndWinkel = EndWinkel + 360000;
                }
            }

            anz = 0;

            // Room for two turns of steps plus the start and end points, as in SpoolArcToPolyIF5.
            LoopStep = (Int32)(720000L / Winkel1000Deg + 2L);

            x = new double[LoopStep + 1];
            y = new double[LoopStep + 1];

            for (i = 0; i <= (LoopStep); i++)
            {
                x[i] = StartX;
                y[i] = StartY;
            }

            if (!(Sweep <= Winkel1000Deg))
            {
                // The first grid angle strictly above the start, so the start is not sent twice.
                Winkel = StartWinkel / Winkel1000Deg * Winkel1000Deg;
                if (!(Winkel > StartWinkel)) Winkel += Winkel1000Deg;
            }
            else
            {
                Winkel = StartWinkel + Winkel1000Deg;
            }

            EndWinkelBak = EndWinkel;
            // The last grid angle strictly below the end, so the end is not sent twice.
            EndWinkel = EndWinkel / Winkel1000Deg * Winkel1000Deg;
            if (EndWinkel == EndWinkelBak) EndWinkel -= Winkel1000Deg;

            for (i = Winkel; i <= EndWinkel; i += Winkel1000Deg)
            {
                anz++;
                Bogen = i * System.Math.PI / 180000.0;
                x[anz] = MitteX + Radius * System.Math.Cos(Bogen);
                y[anz] = MitteY + Radius * System.Math.Sin(Bogen);
            }

            anz++;
            x[anz] = EndX;
            y[anz] = EndY;

            // The same plane mapping and stop rules as in SpoolArcToPolyIF5. Each loop breaks on
            // an error, on StopFlag, or on intNothalt when a COM development flag is set.
            switch (Ebene)
            {
                case 0:
                    switch (DirFlag2)
                    {
                        case 0:
                            for (i = anz; i >= 0; i--)
                            {
                                SpoolUGerade(6, MassArt, 1, 0, x[i], -y[i], 0, out ErrorCode);
                                if (DAT.A.DevFlagRS232 || DAT.A.DevFlagComThreading)
                                {
                                    if (ErrorCode != 0 || DAT.A.StopFlag || DAT.A.intNothalt) break;
                                }
                                else
                                {
                                    if (ErrorCode != 0 || DAT.A.StopFlag) break;
                                }
                            }
                            break;
                        default:
                            for (i = 0; i <= anz; i++)
                            {
                                SpoolUGerade(6, MassArt, 1, 0, x[i], -y[i], 0, out ErrorCode);
                                if (DAT.A.DevFlagRS232 || DAT.A.DevFlagComThreading)
                                {
                                    if (ErrorCode != 0 || DAT.A.StopFlag || DAT.A.intNothalt) break;
                                }
                                else
                                {
                                    if (ErrorCode != 0 || DAT.A.StopFlag) break;
                                }
                            }
                            break;
                    }
                    break;

                case 1:
                    switch (DirFlag2)
                    {
                        case 0:
                            for (i = anz; i >= 0; i--)
                            {
                                SpoolUGerade(5, MassArt, 1, x[i], 0, -y[i], 0, out ErrorCode);
                                if (DAT.A.DevFlagRS232 || DAT.A.DevFlagComThreading)
                                {
                                    if (ErrorCode != 0 || DAT.A.StopFlag || DAT.A.intNothalt) break;
                                }
                                else
                                {
                                    if (ErrorCode != 0 || DAT.A.StopFlag) break;
                                }
                            }
                            break;
                        default:
                            for (i = 0; i <= anz; i++)
                            {
                                SpoolUGerade(5, MassArt, 1, x[i], 0, -y[i], 0, out ErrorCode);
                                if (DAT.A.DevFlagRS232 || DAT.A.DevFlagComThreading)
                                {
                                    if (ErrorCode != 0 || DAT.A.StopFlag || DAT.A.intNothalt) break;
                                }
                                else
                                {
                                    if (ErrorCode != 0 || DAT.A.StopFlag) break;
                                }
                            }
                            break;
                    }
                    break;

                case 2:
                    switch (DirFlag2)
                    {
                        case 0:
                            for (i = anz; i >= 0; i--)
                            {
                                SpoolUGerade(3, MassArt, 1, x[i], y[i], 0, 0, out ErrorCode);
                                if (DAT.A.DevFlagRS232 || DAT.A.DevFlagComThreading)
                                {
                                    if (ErrorCode != 0 || DAT.A.StopFlag || DAT.A.intNothalt) break;
                                }
                                else
                                {
                                    if (ErrorCode != 0 || DAT.A.StopFlag) break;
                                }
                            }
                            break;
                        default:
                            for (i = 0; i <= anz; i++)
                            {
                                SpoolUGerade(3, MassArt, 1, x[i], y[i], 0, 0, out ErrorCode);
                                if (DAT.A.DevFlagRS232 || DAT.A.DevFlagComThreading)
                                {
                                    if (ErrorCode != 0 || DAT.A.StopFlag || DAT.A.intNothalt) break;
                                }
                                else
                                {
                                    if (ErrorCode != 0 || DAT.A.StopFlag) break;
                                }
                            }
                            break;
                    }
                    break;
            }
        }



        /// <summary>
        /// Routes one straight move to an interface variant by COMD.ControlProps bits, checked in
        /// order. Bit 8192 wins over bit 4, and the IF3 path runs only when neither is set and bit
        /// 32 is clear. With bit 32 set and the other two clear, no move is sent and ErrorCode
        /// stays 0.
        /// </summary>
        public void SpoolUGerade(Int32 MotorSave, Int32 MassArt, Int32 SpeedFlag, Double XSave, Double YSave, Double ZSave, Double USave, out Int32 ErrorCode)
        {
            ErrorCode = 0;

            if ((COMD.ControlProps & 8192u) != 0u)
            {
                SpoolUGerade_IF5(MotorSave, MassArt, SpeedFlag, XSave, YSave, ZSave, USave, out ErrorCode);
            }
            else if ((COMD.ControlProps & 4u) != 0u)
            {
                SpoolUGerade_IF4(MotorSave, MassArt, SpeedFlag, XSave, YSave, ZSave, USave, out ErrorCode);
            }
            else if ((COMD.ControlProps & 32u) == 0u)
            {
                UGerade_IF3(MotorSave, MassArt, SpeedFlag, XSave, YSave, ZSave, USave, out ErrorCode);
            }
        }

        /// <summary>
        /// Sends one straight move to (PX,PY) using the same axis mapping and motor codes as the
        /// arc loops. Any Ebene other than 0 or 1 is treated as plane 2.
        /// </summary>
        private void SpoolPlaneLine(Int32 Ebene, Int32 MassArt, Double PX, Double PY, out Int32 ErrorCode)
        {
            switch (Ebene)
            {
                case 0:
                    SpoolUGerade(6, MassArt, 1, 0, PX, -PY, 0, out ErrorCode);
                    break;
                case 1:
                    SpoolUGerade(5, MassArt, 1, PX, 0, -PY, 0, out ErrorCode);
                    break;
                default:
                    SpoolUGerade(3, MassArt, 1, PX, PY, 0, 0, out ErrorCode);
                    break;
            }
        }

    }
}
