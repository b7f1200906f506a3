/*
 * Plans and sends speed profiles for a buffer of queued moves, so that consecutive moves can run
 * without stopping in between. A finished move held in LastMove is appended to the LookAheadMoves
 * array, whose last used index is LastLookAheadMoveIndex. CheckLookAheadAngle judges whether a new
 * move continues LastMove closely enough in direction. StopLookAhead computes the ramp of the
 * pending LastMove, appends it and calls CalcHSC. CalcHSC walks the Befehl 1 entries from the last
 * to the first and matches each pair's junction frequency through CalcSpeedWerte_LookAhead, using
 * the DAT.A frequency and step tables. It then spools every entry through myOutCOM and empties the
 * buffer.
 */
using System;
using System.Windows.Forms;
using DAT;
using OUTM;
using DEV_UTILS;
using MAGL;
using MISC;
namespace KOSY_MOVE
{
    /// <summary>
    /// Behinhaltet alle Verfahrbefehle für den Kosy.
    /// </summary>
    public partial class Move_Kosy
    {
        /// <summary>
        /// Returns the arc cosine in radians as a float, using acos(W) = atan(-W / sqrt(1 - W²)) +
        /// 2·atan(1), where 2·atan(1) is π/2. Inputs outside the open interval (-1, 1), which float
        /// rounding in GetDifWink can produce, become π for negatives and 0 otherwise. Example: W =
        /// 0 gives atan(0) + π/2 = π/2.
        /// </summary>
        private float Acos(float W) 
        {
            // Exact ±1 return directly, without reaching the division by sqrt(1 - W²), which is 0
            // there.
            if (W == 1) return 0;
            if (W == -1) return Convert.ToSingle(Math.PI);

            if (-W * W + 1 > 0)
            {
                return Convert.ToSingle(Math.Atan(-W / Math.Sqrt(-W * W + 1)) + 2 * Math.Atan(1));
            }
            else if (W < 0) return Convert.ToSingle(Math.PI);
            // Reached for W > 1 and for NaN, such as the 0/0 that GetDifWink yields when a move
            // has no displacement.
            return 0;
        }
        /// <summary>
        /// Returns the angle between the two moves, from 0 to π radians, treating each move as a
        /// six-axis displacement vector (DX, DY, DZ, DU, DA, DB). The dot product over the product
        /// of both lengths gives the cosine, which Acos turns into the angle. Example: A =
        /// (1,0,0,0,0,0) and B = (1,1,0,0,0,0) give 1 / (1·√2) ≈ 0.707, which is about 0.785 rad
        /// (45°). If either vector is all zero the quotient is 0/0 = NaN and the result is 0, so
        /// such a move counts as parallel.
        /// </summary>
        private float GetDifWink(LookAheadMoveTyp MoveA, LookAheadMoveTyp MoveB)
        {
            float RA = MoveA.DX;
            float SA = MoveA.DY;
            float TA = MoveA.DZ;
            float DA1 = MoveA.DU;
            float DA2 = MoveA.DA;
            float HA = MoveA.DB;
            float RB = MoveB.DX;
            float SB = MoveB.DY;
            float TB = MoveB.DZ;
            float DB1 = MoveB.DU;
            float DB2 = MoveB.DA;
            float HB = MoveB.DB;
            float BERECHNUNG;

            float ZAEHLER = RA * RB + SA * SB + TA * TB + DA1 * DB1 + DA2 * DB2 + HA * HB;
            float NENNER = Convert.ToSingle(Math.Sqrt(RA * RA + SA * SA + TA * TA + DA1 * DA1 + DA2 * DA2 + HA * HA) * Math.Sqrt(RB * RB + SB * SB + TB * TB + DB1 * DB1 + DB2 * DB2 + HB * HB));

            BERECHNUNG = ZAEHLER / NENNER;
            return Acos(BERECHNUNG);
        }

        /// <summary>
        /// Decides whether NewMove may be joined to LastMove without stopping; true means it may be
        /// blended. It first sets the LookAheadDegMin and LookAheadDegMax fields. It then rejects
        /// moves that share no flag bit, single-bit pairs that reverse direction, and other pairs
        /// whose angle lies strictly between the two limits.
        /// </summary>
        private bool CheckLookAheadAngle(LookAheadMoveTyp NewMove)
        {
            // A user-given limit applies only when both the developer flag and the individual
            // setting are on. MaxDegreeAngle in degrees is converted to radians, and the upper
            // limit is its mirror, 360° minus the angle. Example: 20° gives 0.349 rad and 340° =
            // 5.934 rad.
            if (DAT.A.DevFlagLookAhead == true && DAT.A.LookAheadParameter.LookAheadIndividual == true)
            {
                LookAheadDegMin = DAT.A.LookAheadParameter.MaxDegreeAngle / 180f * (float)Math.PI;
                LookAheadDegMax = (360f - DAT.A.LookAheadParameter.MaxDegreeAngle) / 180f * (float)Math.PI;
            }
            else
            {
                // Default window: angles up to 10° (π/18) count as straight on.
                LookAheadDegMin = (float)Math.PI / 18f;	//10°
                LookAheadDegMax = 2 * (float)Math.PI - ((float)Math.PI / 18f);		//350	
            }

            float twinkel;
            // Bits 0x10 and 0x20 are masked off, so only the six bits that the switch below maps
            // to deltas take part.
            int LastMotorFlag = (LastMove.MotorFlag & 0xcf);
            int NewMotorFlag = (NewMove.MotorFlag & 0xcf);
            // With no bit in common, the moves are never blended.
            if ((LastMotorFlag & NewMotorFlag) == 0) return false;

            // A single-bit union means both moves use only that one bit, so only the direction
            // counts, compared by the sign of the matching delta (0x40 pairs with DB and 0x80 with
            // DA). A zero delta has sign 0 and so differs from a nonzero one.
            switch (LastMotorFlag | NewMotorFlag)
            {
                case 0x01:
                    if (Math.Sign(LastMove.DX) != Math.Sign(NewMove.DX)) return false;
                    break;
                case 0x02:
                    if (Math.Sign(LastMove.DY) != Math.Sign(NewMove.DY)) return false;
                    break;
                case 0x04:
                    if (Math.Sign(LastMove.DZ) != Math.Sign(NewMove.DZ)) return false;
                    break;
                case 0x08:
                    if (Math.Sign(LastMove.DU) != Math.Sign(NewMove.DU)) return false;
                    break;
                case 0x40:
                    if (Math.Sign(LastMove.DB) != Math.Sign(NewMove.DB)) return false;
                    break;
                case 0x80:
                    if (Math.Sign(LastMove.DA) != Math.Sign(NewMove.DA)) return false;
                    break;
                default:
                    // Any other union is judged by the full six-axis angle.
                    twinkel = GetDifWink(LastMove, NewMove);
                    float TWINKELINDEG = twinkel / (float)Math.PI * 180;
                    // Blocks only when the angle is above the lower limit and below the upper one.
                    // GetDifWink never exceeds π, so the upper limit only matters when it is below
                    // π, that is when MaxDegreeAngle is above 180. With the defaults, a 45° corner
                    // (0.785 rad > 0.175 rad) returns false.
                    if (twinkel > LookAheadDegMin) if (twinkel < LookAheadDegMax) return false;
                    break;
            }
            return true;
        }
        /// <summary>
        /// Fits an accelerate, cruise and decelerate profile into MaxSchritte steps, using
        /// DAT.A.FrequenzWerte (read as ascending by the scans below) and DAT.A.AnzahlSchritte,
        /// which is summed for each table entry passed between two indices. StartFrequenz,
        /// SollFrequenz1 (peak) and SollFrequenz2 (end) are snapped to table values and returned,
        /// as are the three indices. AnzahlBTKonstant gets the steps left between the ramps. The
        /// index parameters are ref and each scan only overwrites them when an entry qualifies, so
        /// a caller's earlier value can survive.
        /// </summary>
        private void CalcSpeedWerte_LookAhead(ref int StartFrequenz, ref int SollFrequenz1, ref int SollFrequenz2, int MaxSchritte, bool PartWay, out int AnzahlBTKonstant, ref int IndexStart, ref int IndexSoll1, ref int IndexSoll2)
        {

            int i;
            int g = 0;
            int h = 0;
            int x = 0;
            int y = 0;
            int f = 0;
            int halbeStrecke;

            // PartWay gives each ramp at most half the steps. Otherwise each ramp alone may take
            // all of them, and the final correction below balances the total. Example: 1001 steps
            // with PartWay gives 500.
            if (PartWay == true) halbeStrecke = MaxSchritte >> 1;
            else halbeStrecke = MaxSchritte;
            //Korrektur StartFrequenz, falls Frequenz nicht in Tabelle vermerkt
            for (i = 0; i < DAT.A.AnzahlWerteInTabelle; i++)
            {
                // Keeps the last entry not above StartFrequenz, so a value between two entries is
                // rounded down; the loop stops at the first larger entry.
                if (DAT.A.FrequenzWerte[i] <= StartFrequenz) IndexStart = i;
                else break;
            }
            StartFrequenz = DAT.A.FrequenzWerte[IndexStart];

            //Korrektur Solldrehzahl erreicht
            if (StartFrequenz != SollFrequenz1)
            {
                for (i = IndexStart; i < DAT.A.AnzahlWerteInTabelle; i++)
                {
                    // Peak index: the last entry from IndexStart upward that is not above
                    // SollFrequenz1.
                    if (DAT.A.FrequenzWerte[i] <= SollFrequenz1) IndexSoll1 = i;
                    else break;
                }
                SollFrequenz1 = DAT.A.FrequenzWerte[IndexSoll1];
                // x is the number of steps needed to accelerate from IndexStart to IndexSoll1.
                for (i = IndexStart; i < IndexSoll1; i++)
                {
                    x += DAT.A.AnzahlSchritte[i];
                }
                // If the acceleration does not fit, walk up again and stop at the last entry whose
                // running sum still fits. Example: IndexStart 2, with 100, 150 and 200 steps for
                // entries 2 to 4 and halbeStrecke 300. The sums 100 and 250 fit but 450 does not,
                // so g = 3, h = 250 and IndexSoll1 becomes 4.
                if (x > halbeStrecke)
                {
                    x = 0;
                    for (i = IndexStart; i < IndexSoll1; i++)
                    {
                        x += DAT.A.AnzahlSchritte[i];
                        if (x <= halbeStrecke)
                        {
                            g = i; // letzter Index
                            h = x; // akumulierter Wert letzter Index
                        }
                        else break;
                    }
                    // If g is still 0 here, the profile stays at the start frequency with no
                    // acceleration steps.
                    if (g != 0) IndexSoll1 = g + 1;
                    else
                    {
                        IndexSoll1 = IndexStart;
                        h = 0; // akumulierter Wert letzter Index
                    }
                    SollFrequenz1 = DAT.A.FrequenzWerte[IndexSoll1];
                }
                else h = x;
            }
            else
            {
                // The start already equals the peak, so there is no acceleration.
                IndexSoll1 = IndexStart;
                h = 0; 
                SollFrequenz1 = DAT.A.FrequenzWerte[IndexSoll1];
            }

            // Korrektur Abfallfrequenz erreichbar
            if (SollFrequenz1 > SollFrequenz2)
            {
                // End index: scanning down from the peak, the lowest entry that is still not below
                // SollFrequenz2. This loop never reaches entry 0.
                for (i = IndexSoll1; i > 0; i--)
                {
                    if (DAT.A.FrequenzWerte[i] >= SollFrequenz2) IndexSoll2 = i;
                    else break;
                }
                SollFrequenz2 = DAT.A.FrequenzWerte[IndexSoll2];
                // y is the number of steps needed to decelerate from IndexSoll1 down to
                // IndexSoll2.
                for (i = IndexSoll2; i < IndexSoll1; i++)
                {
                    y += DAT.A.AnzahlSchritte[i];
                }
                if (y > halbeStrecke)
                {
                    y = 0;
                    // If the deceleration does not fit, walk down from just below the peak and
                    // keep the lowest entry whose running sum f still fits.
                    for (i = IndexSoll1 - 1; i >= IndexSoll2; i--)
                    {
                        y += DAT.A.AnzahlSchritte[i];
                        if (y <= halbeStrecke)
                        {
                            g = i; // letzter Index
                            f = y; // akumulierter Wert letzter Index
                        }
                        else break;
                    }
                    // If g is 0 here, the end frequency is set to the peak. f stays 0, so no
                    // deceleration steps are counted.
                    if (g == 0)
                    {
                        g = IndexSoll1;
                        y = 0;
                    }
                    IndexSoll2 = g;
                    SollFrequenz2 = DAT.A.FrequenzWerte[IndexSoll2];
                }
                else f = y;
            }
            else
            {
                // The end is not below the peak, so there is no deceleration and the end frequency
                // is raised to the peak.
                IndexSoll2 = IndexSoll1;
                SollFrequenz2 = SollFrequenz1;
            }

            // The cruise steps are whatever remains after both ramps. Example: 400 steps with h =
            // 250 and f = 200 gives −50.
            AnzahlBTKonstant = MaxSchritte - f - h;

            // If the ramps are too long, lower the peak one entry at a time. Each removed entry
            // shortens both ramps, so its step count is added twice. Continuing the example,
            // dropping from entry 4 to entry 3 (150 steps) adds 300 and gives 250. IndexSoll2 is
            // left unchanged.
            if (AnzahlBTKonstant < 0)
            {
                do
                {
                    IndexSoll1--;
                    AnzahlBTKonstant += DAT.A.AnzahlSchritte[IndexSoll1];
                    AnzahlBTKonstant += DAT.A.AnzahlSchritte[IndexSoll1];
                } while (AnzahlBTKonstant < 0);
                SollFrequenz1 = DAT.A.FrequenzWerte[IndexSoll1];
            }
        }
        
        /// <summary>
        /// Classifies a frequency triple as bit flags. 0x01 is set when the profile rises to the
        /// peak or has no falling part (FMax == FEnd). 0x02 is set when it falls after the peak or
        /// has no rising part (FMax == FStart). Examples: (10,20,10) gives 3, (10,20,20) gives 1,
        /// (20,20,10) gives 2, a flat (10,10,10) gives 3 and a dip (20,10,30) gives 0.
        /// </summary>
        private int GetAccelerationState(int FStart, int FMax, int FEnd)
        {
            int ret = 0;
            if ((FStart < FMax) || (FMax == FEnd)) ret |= 0x01;
            if ((FEnd < FMax) || (FMax == FStart)) ret |= 0x02;
            return ret;
        }
        /// <summary>
        /// Plans and sends the whole buffer, LookAheadMoves[0..LastLookAheadMoveIndex]. With more
        /// than one Befehl 1 entry it works backwards from the last one, so that each earlier move
        /// ends at a frequency the next one can take over; with a single entry it plans that move
        /// alone. It then calls MovementAhead for Befehl 2 entries, spools every entry through
        /// myOutCOM and empties the buffer, both on success and after an exception. ErrorFlag is 0
        /// on success, −1 after an exception, or whatever the spool calls report.
        /// </summary>
        private void CalcHSC(out int ErrorFlag)
        {

            int i, l, h, p;

            int AnzahlBTKonstant = 0;
            int IndexStart = 0;
            int IndexSoll1 = 0;
            int IndexSoll2 = 0;

            int f = 0;

            int FirstLineParam = -1;
            int LastLineParam = -1;
            int LastNr = 0;
            int FirstNr = 0;

            bool start = true;

            int GeradenAnzahl = 0, BogenAnzahl = 0;

            ErrorFlag = 0;
            try
            {
                // With an empty buffer there is nothing to send, and the state is left as it is.
                if (LastLookAheadMoveIndex < 0) return;
                // Counts both entry kinds and finds the first and last Befehl 1 entries; both
                // indices stay −1 if there is none.
                for (p = 0;p <= LastLookAheadMoveIndex;p++)
                {
                    if (LookAheadMoves[p].Befehl == 1)
                    {
                        GeradenAnzahl++;
                        if (FirstLineParam == -1) FirstLineParam = p;
                        LastLineParam = p;
                    }
                    else if (LookAheadMoves[p].Befehl == 2)
                    {
                        BogenAnzahl++;
                    }
                }
                // Two or more Befehl 1 entries.
                if (LastLineParam > FirstLineParam)
                {
                    LastNr = LastLineParam;
                    // Tp3 is the stored end frequency on the table scale, hence the factor 10 on
                    // KosyRampeStart * StepFaktor. The backward pass runs only if the last move
                    // ends above that ramp-start frequency; otherwise only the command codes are
                    // rewritten.
                    if (LookAheadMoves[LastLineParam].Tp3 > DAT.A.KosyRampeStart * DAT.A.StepFaktor * 10.0)
                    {
                        start = true;
                        LastMove = LookAheadMoves[LastLineParam];

                        // The same code rewrite is used in every branch below: 33 becomes 208, 84
                        // becomes 87, and 65 becomes 87 with SubCode raised by 3.
                        switch (LastMove.BefCode)
                        {
                            case 33:
                                LastMove.BefCode = 208;
                                break;
                            case 65:
                            case 84:
                                if (LastMove.BefCode == 65) LastMove.SubCode += 3;
                                LastMove.BefCode = 87;
                                break;
                        }

                        // The last move is planned with the ramp-start frequency as StartFrequenz
                        // and its start frequency Tp1 as SollFrequenz2, that is from its end
                        // backwards.
                        i = DAT.A.KosyRampeStart * DAT.A.StepFaktor * 10;
                        h = LookAheadMoves[LastLineParam].Tp2;
                        l = LookAheadMoves[LastLineParam].Tp1;
                        CalcSpeedWerte_LookAhead(ref i, ref h, ref l, LastMove.Schritte, false, out AnzahlBTKonstant, ref IndexStart, ref IndexSoll1, ref IndexSoll2);
                        //nochmaliger Calc - weil normal gegangen wird 12 auf f
                        i = DAT.A.FrequenzWerte[IndexSoll2];
                        h = DAT.A.FrequenzWerte[IndexSoll1];
                        l = DAT.A.FrequenzWerte[IndexStart];
                        // The second call takes the resulting indices in swapped order, the end
                        // index as start and the start index as end. The stored Tp1 to Tp3 and
                        // indices therefore describe the move in its running direction.
                        CalcSpeedWerte_LookAhead(ref i, ref h, ref l, LastMove.Schritte, false, out AnzahlBTKonstant, ref IndexStart, ref IndexSoll1, ref IndexSoll2);

                        LookAheadMoves[LastLineParam].Tp1 = DAT.A.FrequenzWerte[IndexStart];
                        LookAheadMoves[LastLineParam].Tp2 = DAT.A.FrequenzWerte[IndexSoll1];
                        LookAheadMoves[LastLineParam].Tp3 = DAT.A.FrequenzWerte[IndexSoll2];

                        LookAheadMoves[LastLineParam].IndexStart = IndexStart;
                        LookAheadMoves[LastLineParam].IndexSoll1 = IndexSoll1;
                        LookAheadMoves[LastLineParam].IndexSoll2 = IndexSoll2;
                        LookAheadMoves[LastLineParam].AnzahlBTKonstant = AnzahlBTKonstant;

                        // f becomes the nearest Befehl 1 entry before the last one; entries of
                        // other kinds are skipped.
                        FirstNr = LastLineParam - 1;
                        for (p = FirstNr;p >= FirstLineParam;p--)
                        {
                            if (LookAheadMoves[p].Befehl == 1)
                            {
                                f = p;
                                break;
                            }
                        }

                        // Each pass pairs the later move at LastNr with the earlier move at f,
                        // matches their shared frequency, replans both and then steps one Befehl 1
                        // entry further back. When f reaches FirstLineParam the search below finds
                        // nothing new, LastNr becomes FirstLineParam and the loop ends.
                        while (LastNr > FirstLineParam)
                        {
                            // Lets the Windows Forms message loop run, so the interface stays
                            // responsive during long buffers.
                            Application.DoEvents();
                            LastMove = LookAheadMoves[LastNr];
                            LookAheadMoveTyp akt = LookAheadMoves[f];
                            // If the earlier move already ends on the table index the later one
                            // starts from, replanning stops. start is never set back to true, so
                            // all earlier pairs keep their profiles and only get the code rewrite
                            // and StartFlag.
                            if (akt.IndexSoll2 == LastMove.IndexStart) start = false;
                            //StartWert für nächste Bewegung setzen
                            switch (LastMove.BefCode)
                            {
                                case 33:
                                    LastMove.BefCode = 208;
                                    break;
                                case 65:
                                case 84:
                                    if (LastMove.BefCode == 65) LastMove.SubCode += 3;
                                    LastMove.BefCode = 87;
                                    break;
                            }
                            switch (akt.BefCode)
                            {
                                case 33:
                                    akt.BefCode = 208;
                                    break;
                                case 65:
                                case 84:
                                    if (akt.BefCode == 65) akt.SubCode += 3;
                                    akt.BefCode = 87;
                                    break;
                            }
                            if (start == true)
                            {
                                // Both moves load their frequencies reversed: Tp3, the end, as
                                // FreqStart and Tp1, the start, as FreqEnd, matching the backward
                                // planning. LastMove.FreqEnd and akt.FreqStart therefore both name
                                // the junction between the two moves.
                                LastMove.FreqStart = LastMove.Tp3;
                                LastMove.FreqMax = LastMove.Tp2;
                                LastMove.FreqEnd = LastMove.Tp1;

                                akt.FreqStart = akt.Tp3;
                                akt.FreqMax = akt.Tp2;
                                akt.FreqEnd = akt.Tp1;

                                // The state is taken from akt's reversed triple. In case 0x01 and
                                // the default case the junction becomes the lower of the two
                                // peaks; for 0x02 and 0x03 both branches use LastMove.FreqMax.
                                switch (GetAccelerationState(akt.FreqStart, akt.FreqMax, akt.FreqEnd))
                                {
                                    case 0x01:
                                        if (akt.FreqMax <= LastMove.FreqMax)
                                        {
                                            LastMove.FreqEnd = LastMove.FreqMax;
                                            akt.FreqStart = LastMove.FreqMax;
                                        }
                                        else
                                        {
                                            LastMove.FreqEnd = akt.FreqMax;
                                            akt.FreqStart = akt.FreqMax;
                                        }
                                        break;

                                    case 0x02:
                                    case 0x03:
                                        if (akt.FreqEnd <= LastMove.FreqMax)
                                        {
                                            LastMove.FreqEnd = LastMove.FreqMax;
                                            akt.FreqStart = LastMove.FreqMax;
                                        }
                                        else
                                        {
                                            LastMove.FreqEnd = LastMove.FreqMax;
                                            akt.FreqStart = LastMove.FreqMax;
                                        }
                                        break;
                                    default:
                                        if (akt.FreqMax <= LastMove.FreqMax)
                                        {
                                            LastMove.FreqEnd = LastMove.FreqMax;
                                            akt.FreqStart = LastMove.FreqMax;
                                        }
                                        else
                                        {
                                            LastMove.FreqEnd = akt.FreqMax;
                                            akt.FreqStart = akt.FreqMax;
                                        }
                                        break;
                                }

                                // LastMove is replanned backward toward the junction, then forward
                                // with swapped indices, as was done for the last move above.
                                i = LastMove.FreqStart;
                                h = LastMove.FreqMax;
                                l = LastMove.FreqEnd;

                                CalcSpeedWerte_LookAhead(ref i, ref h, ref l, LastMove.Schritte, false, out AnzahlBTKonstant, ref IndexStart, ref IndexSoll1, ref IndexSoll2);

                                //nochmaliger Calc - weil normal gegangen wird 12 auf f
                                i = DAT.A.FrequenzWerte[IndexSoll2];
                                h = DAT.A.FrequenzWerte[IndexSoll1];
                                l = DAT.A.FrequenzWerte[IndexStart];

                                CalcSpeedWerte_LookAhead(ref i, ref h, ref l, LastMove.Schritte, false, out AnzahlBTKonstant, ref IndexStart, ref IndexSoll1, ref IndexSoll2);

                                LastMove.Tp1 = DAT.A.FrequenzWerte[IndexStart];
                                LastMove.Tp2 = DAT.A.FrequenzWerte[IndexSoll1];
                                LastMove.Tp3 = DAT.A.FrequenzWerte[IndexSoll2];

                                LastMove.IndexStart = IndexStart;
                                LastMove.IndexSoll1 = IndexSoll1;
                                LastMove.IndexSoll2 = IndexSoll2;

                                // In the reversed view, FreqMax is the possibly lowered peak and
                                // FreqEnd is the table value at the planned start index, which is
                                // the junction this move can reach.
                                LastMove.FreqMax = DAT.A.FrequenzWerte[IndexSoll1];
                                LastMove.FreqEnd = DAT.A.FrequenzWerte[IndexStart];

                                // akt's end becomes the smaller of its own peak and LastMove's
                                // replanned peak.
                                if (akt.FreqMax >= LastMove.FreqMax)
                                {
                                    akt.FreqStart = LastMove.FreqMax;
                                }
                                else
                                {
                                    akt.FreqStart = akt.FreqMax;
                                }

                                // This must be saved before the next call overwrites
                                // AnzahlBTKonstant.
                                LastMove.AnzahlBTKonstant = AnzahlBTKonstant;

                                i = akt.FreqStart;
                                h = akt.FreqMax;
                                l = akt.FreqEnd;

                                // akt is replanned the same two-step way, and its stored indices
                                // become the input for the next pair's IndexSoll2 check.
                                CalcSpeedWerte_LookAhead(ref i, ref h, ref l, akt.Schritte, false, out AnzahlBTKonstant, ref IndexStart, ref IndexSoll1, ref IndexSoll2);

                                //nochmaliger Calc - weil normal gegangen wird 12 auf f
                                i = DAT.A.FrequenzWerte[IndexSoll2];
                                h = DAT.A.FrequenzWerte[IndexSoll1];
                                l = DAT.A.FrequenzWerte[IndexStart];

                                CalcSpeedWerte_LookAhead(ref i, ref h, ref l, akt.Schritte, false, out AnzahlBTKonstant, ref IndexStart, ref IndexSoll1, ref IndexSoll2);

                                akt.Tp1 = DAT.A.FrequenzWerte[IndexStart];
                                akt.Tp2 = DAT.A.FrequenzWerte[IndexSoll1];
                                akt.Tp3 = DAT.A.FrequenzWerte[IndexSoll2];

                                akt.IndexStart = IndexStart;
                                akt.IndexSoll1 = IndexSoll1;
                                akt.IndexSoll2 = IndexSoll2;

                                akt.AnzahlBTKonstant = AnzahlBTKonstant;
                            }
                            // Set on the earlier move of every pair, whether it was replanned or
                            // not.
                            akt.StartFlag = 2;
                            LookAheadMoves[LastNr] = LastMove;
                            LookAheadMoves[f] = akt;

                            // Step one pair back: the earlier move becomes the later one.
                            LastNr = f;
                            FirstNr = f - 1;
                            for (p = FirstNr;p >= FirstLineParam;p--)
                            {
                                if (LookAheadMoves[p].Befehl == 1)
                                {
                                    f = p;
                                    break;
                                }
                            }
                        }
                    }
                    else
                    {
                        //wenn Rampe, dann soll-Frequenz nochmal erreichen

                        for (i = 0; i <= LastLookAheadMoveIndex; i++)
                        {
                            Application.DoEvents();
                            // StopFlag or intNothalt end the rewrite early. The remaining entries
                            // keep their codes and are still spooled below.
                            if (DAT.A.StopFlag == true || DAT.A.intNothalt == true)
                            {
                                break;
                            }
                            switch (LookAheadMoves[i].BefCode)
                            {
                                case 33:
                                    LookAheadMoves[i].BefCode = 208;
                                    break;
                                case 65:
                                case 84:
                                    if (LookAheadMoves[i].BefCode == 65) LookAheadMoves[i].SubCode += 3;
                                    LookAheadMoves[i].BefCode = 87;
                                    break;

                            }
                        }
                    }
                }
                else
                {
                    // At most one Befehl 1 entry: that move is planned alone from its FeedMax,
                    // scaled by 10 to table frequencies. The indices and cruise steps come from
                    // CalcSpeedWerte and are stored on the entry, and its code is not rewritten.
                    int FreqMax = LookAheadMoves[FirstLineParam].FeedMax;
                    // Above the ramp-start frequency, plan a ramp from there up to FeedMax.
                    if (FreqMax > DAT.A.KosyRampeStart * DAT.A.StepFaktor)
                    {
                        i = DAT.A.KosyRampeStart * DAT.A.StepFaktor * 10;
                        h = FreqMax * 10;
                        CalcSpeedWerte(ref i, ref h, LookAheadMoves[FirstLineParam].Schritte, out AnzahlBTKonstant, out IndexStart, out IndexSoll1, out IndexSoll2);
                        // h returns the reachable peak. If the move is too short to climb above
                        // the ramp start, CalcTimerwert is given that peak and IndexSoll2.
                        FreqMax = h / 10;
                        if (FreqMax <= DAT.A.KosyRampeStart * DAT.A.StepFaktor)
                            myOutCOM.CalcTimerwert(FreqMax, ref IndexSoll2);
                    }
                    else
                    {
                        // At or below the ramp start, start and peak are both FeedMax.
                        i = FreqMax * 10;
                        h = FreqMax * 10;
                        CalcSpeedWerte(ref i, ref h, LookAheadMoves[FirstLineParam].Schritte, out AnzahlBTKonstant, out IndexStart, out IndexSoll1, out IndexSoll2);
                        myOutCOM.CalcTimerwert(FreqMax, ref IndexSoll2);
                    }
                    
                    LookAheadMoves[FirstLineParam].AnzahlBTKonstant = AnzahlBTKonstant;

                    LookAheadMoves[FirstLineParam].IndexStart = IndexStart;
                    LookAheadMoves[FirstLineParam].IndexSoll1 = IndexSoll1;
                    LookAheadMoves[FirstLineParam].IndexSoll2 = IndexSoll2;
                }

                //Hier BA verschieben break unten
                if (BogenAnzahl > 0)
                {
                    // MovementAhead runs with false when any Befehl 2 entry exists, and again with
                    // true when there are also at least two Befehl 1 entries. Each call sets
                    // ErrorFlag.
                    MovementAhead(false, out ErrorFlag);
                    if (GeradenAnzahl > 1)
                        MovementAhead(true, out ErrorFlag);
                }
                // Sends each entry in buffer order. Every field is spooled only while ErrorFlag is
                // still 0, and the first error ends the loop.
                for (i = 0; i <= LastLookAheadMoveIndex; i++)
                {
                    Application.DoEvents();
                    // A Befehl 1 record holds BefCode, SubCode and MotorFlag as bytes, then
                    // AnzahlBTKonstant, the three table indices, Richtung, and the step counts
                    // Schritte, SchritteB and SchritteC.
                    if (LookAheadMoves[i].Befehl == 1)
                    {
                        myOutCOM.SpoolByte(LookAheadMoves[i].BefCode, ref ErrorFlag);
                        if (ErrorFlag == 0)
                        {
                            myOutCOM.SpoolByte(LookAheadMoves[i].SubCode, ref ErrorFlag);

                            if (ErrorFlag == 0)
                            {
                                myOutCOM.SpoolByte(LookAheadMoves[i].MotorFlag, ref ErrorFlag);
                                if (ErrorFlag == 0)
                                {
                                    myOutCOM.SpoolLong(LookAheadMoves[i].AnzahlBTKonstant, ref ErrorFlag);
                                    if (ErrorFlag == 0)
                                    {
                                        myOutCOM.SpoolInt(LookAheadMoves[i].IndexStart, ref ErrorFlag);
                                        if (ErrorFlag == 0)
                                        {
                                            myOutCOM.SpoolInt(LookAheadMoves[i].IndexSoll1, ref ErrorFlag);
                                            if (ErrorFlag == 0)
                                            {
                                                myOutCOM.SpoolLongInt(LookAheadMoves[i].IndexSoll2, ref ErrorFlag);
                                                if (ErrorFlag == 0)
                                                {
                                                    myOutCOM.SpoolByte(LookAheadMoves[i].Richtung, ref ErrorFlag);
                                                    if (ErrorFlag == 0)
                                                    {
                                                        myOutCOM.SpoolLong(LookAheadMoves[i].Schritte, ref ErrorFlag);
                                                        if (ErrorFlag == 0)
                                                        {
                                                            myOutCOM.SpoolLong(LookAheadMoves[i].SchritteB, ref ErrorFlag);
                                                            if (ErrorFlag == 0)
                                                            {
                                                                myOutCOM.SpoolLong(LookAheadMoves[i].SchritteC, ref ErrorFlag);
                                                                // Code 208 ends after SchritteC. Codes 65, 84 and 87
                                                                // add SchritteD, and 84 and 87 also add SchritteE.
                                                                // Codes 65 and 84 can still arrive here, because the
                                                                // single-entry path and an interrupted rewrite leave
                                                                // them unchanged.
                                                                if (LookAheadMoves[i].BefCode != 208)
                                                                    if (LookAheadMoves[i].BefCode == 65 ||
                                                                        LookAheadMoves[i].BefCode == 84 ||
                                                                        LookAheadMoves[i].BefCode == 87)
                                                                    {
                                                                        if (ErrorFlag == 0)
                                                                        {
                                                                            myOutCOM.SpoolLong(LookAheadMoves[i].SchritteD, ref ErrorFlag);
                                                                            if (LookAheadMoves[i].BefCode == 84 || 
                                                                                LookAheadMoves[i].BefCode == 87)
                                                                            {
                                                                                if (ErrorFlag == 0)
                                                                                    myOutCOM.SpoolLong(LookAheadMoves[i].SchritteE, ref ErrorFlag);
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
                    }
                    else if (LookAheadMoves[i].Befehl == 2)
                    {
                        // Befehl 2 entries send only BefCode and SubCode.
                        myOutCOM.SpoolByte(LookAheadMoves[i].BefCode, ref ErrorFlag);
                        if (ErrorFlag == 0)
                            myOutCOM.SpoolByte(LookAheadMoves[i].SubCode, ref ErrorFlag);
                    }
                    if (ErrorFlag != 0) break;
                }
                // Empties the buffer and sets LastMove.Befehl away from 1, which is the value
                // StopLookAhead checks for.
                LastMove.Befehl = 0; // auf aus setzen
                LastLookAheadMoveIndex = -1;
            }
            catch (Exception ex)
            {
                // Any exception shows its full text and reports −1, and the buffer is still
                // emptied so that these entries are not sent again.
                MessageBox.Show(ex.ToString(), "HALLO");
                ErrorFlag = -1;
                LastMove.Befehl = 0; // auf aus setzen
                LastLookAheadMoveIndex = -1;
            }
        }
        /// <summary>
        /// Appends LastMove as the next buffer entry; ErrorFlag is always 0. MaxLookAheadMovesIndex
        /// is used as the array length and grows by AddLookAheadMoves when the new index reaches
        /// it. Example: with length 100 and step 50, index 100 resizes the array to 150 before the
        /// write, and Array.Resize keeps the existing entries.
        /// </summary>
        private void SpoolLookAheadGerade(out int ErrorFlag)
        {
            Application.DoEvents();
            ErrorFlag = 0;

            LastLookAheadMoveIndex++;
            if (LastLookAheadMoveIndex >= MaxLookAheadMovesIndex)
            {
                MaxLookAheadMovesIndex += AddLookAheadMoves;
                Array.Resize<LookAheadMoveTyp>(ref LookAheadMoves, MaxLookAheadMovesIndex);
            }
            LookAheadMoves[LastLookAheadMoveIndex] = LastMove;
        }

        /// <summary>
        /// Closes a look-ahead sequence. If LastMove holds a pending Befehl 1 move, it plans that
        /// move's ramp, appends it, clears it and hands the whole buffer to CalcHSC. With no
        /// pending move nothing happens and slaErrorCode stays 0; otherwise slaErrorCode ends as
        /// CalcHSC's flag.
        /// </summary>
        public void StopLookAhead(out int slaErrorCode)
        {
            int AnzahlBTKonstant = 0;
            int IndexStart = 0;
            int IndexSoll1 = 0;
            int IndexSoll2 = 0;
            slaErrorCode = 0;
            int i, g, l;
            if (LastMove.Befehl == 1)
            {
                // Feed values multiplied by 10 give table frequencies, the same scale CalcHSC
                // compares against.
                i = LastMove.FeedStart * 10;
                g = LastMove.FeedMax * 10;
                l = LastMove.FeedEnd * 10;

                // If the move has no rising or no falling part, one ramp may use all the steps; if
                // it has both, each ramp gets at most half (PartWay). The index variables start at
                // 0, so 0 is what survives a scan that finds no entry.
                if (i == g || l == g) CalcSpeedWerte_LookAhead(ref i, ref g, ref l, LastMove.Schritte, false, out AnzahlBTKonstant, ref IndexStart, ref IndexSoll1, ref IndexSoll2);
                else
                    CalcSpeedWerte_LookAhead(ref i, ref g, ref l, LastMove.Schritte, true, out AnzahlBTKonstant, ref IndexStart, ref IndexSoll1, ref IndexSoll2);

                // Tp1 to Tp3 hold the snapped start, peak and end frequencies that CalcHSC reads.
                LastMove.AnzahlBTKonstant = AnzahlBTKonstant;
                LastMove.Tp1 = DAT.A.FrequenzWerte[IndexStart];
                LastMove.Tp2 = DAT.A.FrequenzWerte[IndexSoll1];
                LastMove.Tp3 = DAT.A.FrequenzWerte[IndexSoll2];
                LastMove.IndexStart = IndexStart;
                LastMove.IndexSoll1 = IndexSoll1;
                LastMove.IndexSoll2 = IndexSoll2;

                // Appends the finished move so that CalcHSC includes it when planning the buffer.
                SpoolLookAheadGerade(out slaErrorCode);
                LastMove.Befehl = 0; // auf aus setzen

                try
                {
                    // CalcHSC catches its own exceptions and resets the buffer; this catch only
                    // shows the message of anything else that escapes.
                    CalcHSC(out slaErrorCode);
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }
            }
        }
    }
}
