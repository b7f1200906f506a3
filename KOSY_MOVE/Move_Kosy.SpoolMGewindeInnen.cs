using System;
using System.Windows.Forms;

namespace KOSY_MOVE
{
    public partial class Move_Kosy
    {
        /// <summary>
        /// Moves only the W axis to WSave, which is taken as given when WWechselMassMerk is nonzero
        /// and otherwise shifted by the W reference offsets first. The same flag is then passed on
        /// to WGerade.
        /// </summary>
        public void GeradeAbsolutMNPnurW(int localSpeedFlag, double WSave, out int ErrorCode)
        {
            // Initialization of variables
            double W = 0;
            // Initialization of function return value
            ErrorCode = 0;

            if ((DAT.A.WWechselMassMerk) != 0)
            {
                W = WSave;
            }
            else
            {
                // Removes the fixed and temporary W reference from the target, e.g. WSave 50,
                // PosRefW 10, TempPosRefW 2 gives W 38.
                W = WSave - (DAT.A.PosRefW + DAT.A.TempPosRefW);
            }

            WGerade((DAT.A.WWechselMassMerk), localSpeedFlag, W, out ErrorCode);
        }

        /// <summary>
        /// Cuts an inner thread along X in repeated passes, each reaching deeper in Z until
        /// SollTiefe is reached. It then runs AnzahlLeer extra passes at the final depth and, when
        /// VSatz is nonzero, AnzahlLeer more passes shifted in X by VSatz. Any error code or a set
        /// StopFlag ends the cycle after the current call.
        /// </summary>
        public void SpoolMGewindeInnen(double EndX, double EndZ, double Steigung, double SollTiefe, double TeilZust, double AnzahlLeer, double SichAb, double VSatz, out int ErrorCode)
        {
            // Variable declarations
            double rTeil, rTeil05, rTeil025, rTeil0125, rAktTeil;
            // Initialization of function return value
            ErrorCode = 0;

            double Vorlauf = 0.1;
            double Reserve = 0.1;
            int i;

            // When bit 8192 of ControlProps is set, an active look-ahead is stopped before the
            // direct moves start; if stopping fails, the cycle does not run.
            if ((DAT.COMD.ControlProps & 8192u) != 0)
            {
                if (DAT.A.LookAheadIsActive != 0)
                {
                    StopLookAhead(out ErrorCode);
                    if (ErrorCode != 0)
                    {
                        return;
                    }
                }
            }

            double xIst = DAT.A.SpoolPosIstX - (DAT.A.PosRefX + DAT.A.TempPosRefX);
            double xWeg = Math.Abs(EndX - xIst);
            // Spindle angle in degrees that matches the X travel at this pitch, e.g. 10 of travel
            // at pitch 1.5 gives 10 / 1.5 * 360 = 2400.
            double SpindelPhi = xWeg / Steigung * 360;
            double PosZ = DAT.A.PosRefZ + DAT.A.TempPosRefZ - DAT.A.SpoolPosIstZ;

            // The depth is used as a magnitude, since the running depth starts at zero and only
            // grows. The Z moves below apply the negative direction.
            SollTiefe = Math.Abs(SollTiefe);

            // When the cut runs toward lower X, the sign of the shift is flipped.
            if (xIst >= EndX)
            {
                VSatz = -VSatz;
            }

            double Tiefe = 0;
            double TiefeWeg = Tiefe;

            // Clearance above the cut is a tenth of SichAb but never below Vorlauf, e.g. SichAb 2
            // gives 0.2 and SichAb 0.5 gives 0.1.
            Reserve = Math.Max(SichAb / 10.0, Vorlauf);
            // Infeed per pass is halved at depths 0.5, 1 and 2, and each step is held at or above
            // AchsFaktorZ.
            rTeil = Math.Max(DAT.A.AchsFaktorZ, TeilZust);
            rTeil05 = Math.Max(DAT.A.AchsFaktorZ, TeilZust / 2.0);
            rTeil025 = Math.Max(DAT.A.AchsFaktorZ, TeilZust / 4.0);
            rTeil0125 = Math.Max(DAT.A.AchsFaktorZ, TeilZust / 8.0);

            while (true)
            {
                // The step is picked from the depth reached so far. With TeilZust 0.4 and
                // SollTiefe 1.2, the depths are 0.4, 0.8, 1.0, 1.1 and 1.2.
                if (Tiefe < 0.5)
                {
                    rAktTeil = rTeil;
                }
                else
                {
                    if (Tiefe < 1)
                    {
                        rAktTeil = rTeil05;
                    }
                    else
                    {
                        if (Tiefe < 2)
                        {
                            rAktTeil = rTeil025;
                        }
                        else
                        {
                            rAktTeil = rTeil0125;
                        }
                    }
                }

                // Clamping makes the last pass land exactly on SollTiefe. With SollTiefe 0, a
                // single pass at depth 0 runs before the extra passes.
                Tiefe = Math.Min(SollTiefe, Tiefe + rAktTeil);

                // Approaches to Reserve above the previous pass's depth, which is why TiefeWeg is
                // updated only after this move.
                SpoolUGerade(4, 0, 0, 0, 0, (-PosZ - TiefeWeg) + Reserve, 0, out ErrorCode);
                if (ErrorCode != 0 || DAT.A.StopFlag) { break; }

                TiefeWeg = Tiefe;
                SpoolUGerade(4, 0, 1, 0, 0, -PosZ - Tiefe, 0, out ErrorCode);
                if (ErrorCode != 0 || DAT.A.StopFlag) { break; }

                SpoolUGerade(1, 0, 0, xIst, 0, 0, 0, out ErrorCode);
                if (ErrorCode != 0 || DAT.A.StopFlag) { break; }

                // Thread move to EndX, with SpindelPhi passed to SpoolUextGerade together with the
                // X target.
                SpoolUextGerade(9, 0, 1, EndX, 0, 0, SpindelPhi, out ErrorCode);
                if (ErrorCode != 0 || DAT.A.StopFlag) { break; }

                // Retracts Z to Reserve clear of the Z reference before X returns.
                SpoolUGerade(4, 0, 0, 0, 0, Reserve - PosZ, 0, out ErrorCode);
                if (ErrorCode != 0 || DAT.A.StopFlag) { break; }

                if (Tiefe < SollTiefe)
                {
                    SpoolUGerade(1, 0, 0, xIst, 0, 0, 0, out ErrorCode);
                    if (ErrorCode != 0 || DAT.A.StopFlag) { break; }
                }
                else
                {
                    // Because AnzahlLeer is a double, a fractional count rounds up, e.g. 1.5 gives
                    // two passes. A break here leaves only the for loop; the break below then ends
                    // the while loop.
                    for (i = 0; i < AnzahlLeer; i++)
                    {
                        SpoolUGerade(1, 0, 0, xIst, 0, 0, 0, out ErrorCode);
                        if (ErrorCode != 0 || DAT.A.StopFlag) { break; }

                        SpoolUGerade(4, 0, 0, 0, 0, Reserve - PosZ, 0, out ErrorCode);
                        if (ErrorCode != 0 || DAT.A.StopFlag) { break; }

                        SpoolUGerade(4, 0, 1, 0, 0, -PosZ - Tiefe, 0, out ErrorCode);
                        if (ErrorCode != 0 || DAT.A.StopFlag) { break; }

                        SpoolUextGerade(9, 0, 1, EndX, 0, 0, SpindelPhi, out ErrorCode);
                        if (ErrorCode != 0 || DAT.A.StopFlag) { break; }

                        SpoolUGerade(4, 0, 0, 0, 0, Reserve - PosZ, 0, out ErrorCode);
                        if (ErrorCode != 0 || DAT.A.StopFlag) { break; }
                    }
                    break;
                }
            }

            // Error or stop from any pass skips the shifted passes.
            if (ErrorCode != 0 || DAT.A.StopFlag) { return; }

            if (VSatz != 0)
            {
                for (i = 0; i < AnzahlLeer; i++)
                {
                    SpoolUGerade(1, 0, 0, xIst + VSatz, 0, 0, 0, out ErrorCode);
                    if (ErrorCode != 0 || DAT.A.StopFlag) { break; }

                    SpoolUGerade(4, 0, 0, 0, 0, Reserve - PosZ, 0, out ErrorCode);
                    if (ErrorCode != 0 || DAT.A.StopFlag) { break; }

                    SpoolUGerade(4, 0, 1, 0, 0, -PosZ - Tiefe, 0, out ErrorCode);
                    if (ErrorCode != 0 || DAT.A.StopFlag) { break; }

                    SpoolUextGerade(9, 0, 1, EndX + VSatz, 0, 0, SpindelPhi, out ErrorCode);
                    if (ErrorCode != 0 || DAT.A.StopFlag) { break; }

                    SpoolUGerade(4, 0, 0, 0, 0, Reserve - PosZ, 0, out ErrorCode);
                    if (ErrorCode != 0 || DAT.A.StopFlag) { break; }
                }
            }
        }

        /// <summary>
        /// Walks the look-ahead buffer from the last entry down to index 1 and swaps every spool
        /// straight move that directly follows a switch command, so the move comes first. Since i
        /// then steps onto the moved entry, a move passes a whole run of switch commands, e.g.
        /// S,S,G becomes G,S,S. When asked, codes 40 and 49 on the passed switch command become 41
        /// and 50.
        /// </summary>
        private void MovementAhead(bool ChangeSwitchCommands, out int ErrorFlag)
        {
            LookAheadMoveTyp TempStep;
            ErrorFlag = 0;

            int i = LastLookAheadMoveIndex;
            while (i > 0)
            {
                if ((LookAheadMoves[i].Befehl == (byte)AheadBefehle.aheadSpoolGerade) &&
                    (LookAheadMoves[i - 1].Befehl == (byte)AheadBefehle.aheadSchalten))
                {
                    if (ChangeSwitchCommands)
                    {
                        if (LookAheadMoves[i - 1].BefCode == 40)
                        {
                            LookAheadMoves[i - 1].BefCode = 41;
                        }
                        else if (LookAheadMoves[i - 1].BefCode == 49)
                        {
                            LookAheadMoves[i - 1].BefCode = 50;
                        }
                    }

                    TempStep = LookAheadMoves[i];
                    LookAheadMoves[i] = LookAheadMoves[i - 1];
                    LookAheadMoves[i - 1] = TempStep;
                }
                i--;
            }
        }

        private void SpoolLookAheadRelSpg(byte Befehl, int Value)
        {
            // Pumps pending Windows messages before each new entry is queued.
            System.Windows.Forms.Application.DoEvents();

            LastLookAheadMoveIndex++;
            // Grows the buffer by AddLookAheadMoves once the new index reaches its size, so the
            // write below stays in range.
            if (LastLookAheadMoveIndex >= MaxLookAheadMovesIndex)
            {
                MaxLookAheadMovesIndex += AddLookAheadMoves;
                Array.Resize(ref LookAheadMoves, MaxLookAheadMovesIndex);
            }

            LookAheadMoves[LastLookAheadMoveIndex].Befehl = (byte)AheadBefehle.aheadSchalten;
            LookAheadMoves[LastLookAheadMoveIndex].BefCode = Befehl;
            LookAheadMoves[LastLookAheadMoveIndex].SubCode = Value;
        }
    }
}
