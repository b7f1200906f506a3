/*
 * Builds and spools motion commands that couple the linear axes X, Y and Z with the external
 * rotary axis U, plus brake-relay and U-stop commands, all through myOutCOM. SpoolUextGerade picks
 * a packet builder from COMD.ControlProps bits. Both builders turn targets in length units into
 * step counts, check them against the limits in DAT.A, advance the tracked step counters in DAT.A
 * and then spool an opcode-0x4C packet. SpoolMGewinde chains SpoolUGerade and SpoolUextGerade into
 * repeated infeed, X/U travel and retract passes. Every call ends its sequence on the first
 * nonzero ErrorCode or on DAT.A.StopFlag. All methods share the DAT.A position, step and relay
 * fields, so the order of calls decides what each one starts from.
 */
using System;
using System.Windows.Forms;
using STRUDAT;
using OUTM;
using DAT;

namespace KOSY_MOVE
{
    public partial class Move_Kosy
    {
        /// <summary>
        /// Does nothing before or after the call, so ErrorCode is exactly what
        /// SpoolUCBAGerade_IF5_mitBremse reports.
        /// </summary>
        public void SpoolUCBAGerade_IF5(int MotorSave, int MassArt, int SpeedFlag,
                                        double XSave, double YSave, double ZSave,
                                        double USave, double CSave, double BSave, double ASave,
                                        out int ErrorCode)
        {
            // obsolete datensatz muss weiterhin vorhanden sein, da diese funktion noch auf diversen anderen
            //  ebenen dannach sucht (gui,syntax,exean) ; hier wird danach einfach auf die funktion mit
            //  bremsrelais umgelenkt
            // also gleich wie beim ifx4 glider nur vollstaendig auf die bremrelais funktion umgelenkt
            //  anstatt nur uebergabe von u bzw usp

            SpoolUCBAGerade_IF5_mitBremse(MotorSave, MassArt, SpeedFlag,
                                          XSave, YSave, ZSave,
                                          USave, CSave, BSave, ASave,
                                          out ErrorCode);
        }


        /// <summary>
        /// Cuts in repeated passes. Each pass approaches Z just short of the previous depth, feeds
        /// to the new depth, moves X to EndX while U turns UWinkel, retracts Z by SichAb and
        /// returns X to the start. This repeats until SollTiefe is reached. AnzahlLeer passes at
        /// full depth follow, and if VSatz is not zero, AnzahlLeer more passes run shifted by VSatz
        /// along X.
        /// </summary>
        public void SpoolMGewinde(double EndX, double EndZ, double Steigung,
                                  double SollTiefe, double TeilZust, double AnzahlLeer,
                                  double SichAb, double VSatz, out int ErrorCode)
        {
            // z0 to z3 are infeed sizes for shrinking depth bands, and z4 holds the one chosen for
            // the current pass.
            double z0, z1, z2, z3, z4;
            double StepZust = 0;
            double AktZust = 0;
            ErrorCode = 0;

            double SollMSB = 0.1; // Startwert vor erstem Gewindedurchgang
            double  MSB    = 0.1; // Startwert nach erstem Gewindedurchgang

            double PosRefXZ, PosRefZZ;
            double PosIstDrehAu;
            double UWinkel;
            int    Nummer;

            // A running look-ahead is stopped only when ControlProps bit 8192 is set. If stopping
            // fails, the method returns with that ErrorCode before any axis moves.
            bool compare = ((COMD.ControlProps & 8192) == 8192);
            if (compare == true)                    // IFX gleichung
            {
                compare = (DAT.A.LookAheadIsActive != 0);
                if (compare == true)                // its okay to be in spcc mode however,
                {                                   //  lookahead isnt a problem for obsolete find cone
                    StopLookAhead(out ErrorCode);
                    compare = (ErrorCode != 0);
                    if (compare == true)            // like i said though its okay to be in spcc mode...
                    {                               //  but if the buffer wont stop
                        return;                     //  then we actually have to sit this one out
                    }
                }
            }

            //Anfahrteil Kantenanfang in X und Z-Richtung
            PosRefXZ    = DAT.A.SpoolPosIstX - (DAT.A.PosRefX + DAT.A.TempPosRefX);
            // PosRefXZ is the current X measured from the combined reference PosRefX plus
            // TempPosRefX, so it is the start of every pass in the same frame as EndX.
            // PosIstDrehAu is the X travel per pass, taken without sign.
            PosIstDrehAu = Math.Abs(EndX - PosRefXZ);
            // Z is measured the other way round (reference minus current), which is why every Z
            // target below is written as a negated sum with PosRefZZ.
            PosRefZZ    = (DAT.A.PosRefZ + DAT.A.TempPosRefZ) - DAT.A.SpoolPosIstZ;
            // One full turn per Steigung of X travel. Example: travel 10 with Steigung 1.5 gives
            // 6.667 turns, so UWinkel is 2400 degrees. The same angle is used for every pass,
            // including the shifted run-out passes.
            UWinkel     = PosIstDrehAu / Steigung * 360;


            // When the start lies at or beyond EndX, the passes run toward smaller X. VSatz is
            // negated so the run-out shift points in that same direction.
            compare = (PosRefXZ >= EndX); //  man könnte auch nen xor machen...
            if (compare == true)
            {
                VSatz = -VSatz;
            }

            // AktZust holds the depth of the previous pass. Because both start at 0, the first
            // approach stops SollMSB short of the reference Z.
            AktZust = StepZust;

            // The approach clearance is a tenth of SichAb but at least 0.1. SichAb 2 gives 0.2,
            // and SichAb 0.5 gives 0.1.
            SollMSB = Math.Max(SichAb / 10, MSB);

            // No infeed size is smaller than AchsFaktorZ, the Z length of one step, so a tiny
            // TeilZust cannot produce a pass of less than one Z step. With TeilZust 0.4 and a
            // finer AchsFaktorZ the sizes are 0.4, 0.2, 0.1 and 0.05.
            z0 = Math.Max(DAT.A.AchsFaktorZ, TeilZust);
            z1 = Math.Max(DAT.A.AchsFaktorZ, TeilZust / 2);
            z2 = Math.Max(DAT.A.AchsFaktorZ, TeilZust / 4);
            z3 = Math.Max(DAT.A.AchsFaktorZ, TeilZust / 8);
            z4 = z0;

            // Each iteration is one cutting pass. The loop ends on the first error or stop, or
            // after the pass that reached SollTiefe and its empty passes.
            while (true)
            {
                // The infeed shrinks as depth grows: below 0.5 uses z0, below 1.0 uses z1, below
                // 2.0 uses z2, and anything deeper uses z3.
                if (StepZust < 0.5)
                {
                    z4 = z0;
                }
                else if (StepZust < 1.0)
                {
                    z4 = z1;
                }
                else if (StepZust < 2.0)
                {
                    z4 = z2;
                }
                else
                {
                    z4 = z3;
                }

                // Capped at SollTiefe so the last pass lands exactly at depth. Trace with
                // SollTiefe 1.0 and TeilZust 0.4: 0.4 (z0), then 0.8 (z0, since 0.4 < 0.5), then
                // 1.0 (z1 = 0.2, capped), so three cutting passes.
                StepZust = Math.Min(SollTiefe, StepZust + z4);

                // Eingang ueber Beruehrkante
                SpoolUGerade(4, 0, 0, 0, 0, -(PosRefZZ - AktZust + SollMSB), 0, out ErrorCode);
                // Every move in this method is followed by this same check. A break here leaves
                // the while loop at once, and the run-out block then sees the error or stop flag
                // and is skipped.
                if (ErrorCode != 0 || DAT.A.StopFlag)
                {
                    break;
                }

                // AktZust is updated only after the approach, because the approach must use the
                // previous depth while the infeed uses the new one.
                AktZust = StepZust;
                // Feeds to the new depth with SpeedFlag 1, while the approach before it uses 0.
                SpoolUGerade(4, 0, 1, 0, 0, -(PosRefZZ - StepZust), 0, out ErrorCode); // dieses 0 hier braucht die sollposz nicht
                if (ErrorCode != 0 || DAT.A.StopFlag)
                {
                    break;
                }

                // Mask 9 selects X plus bit 8, and MassArt 0 makes EndX absolute to the reference,
                // so X and U travel in one spooled packet. Bit 8 requires ControlProps bit 1 in
                // both packet builders, otherwise error 18 ends the sequence.
                SpoolUextGerade(9, 0, 1, EndX, 0, 0, UWinkel, out ErrorCode);
                if (ErrorCode != 0 || DAT.A.StopFlag)
                {
                    break;
                }

                // Retracts to SichAb on the far side of the reference Z from the cutting depth
                // before X travels back.
                SpoolUGerade(4, 0, 0, 0, 0, -(SichAb + PosRefZZ), 0, out ErrorCode);
                if (ErrorCode != 0 || DAT.A.StopFlag)
                {
                    break;
                }

                // If depth remains, X returns to the start and the next iteration cuts deeper.
                // Otherwise the empty passes run and the loop ends.
                compare = (StepZust < SollTiefe);
                if (compare == true)
                {
                    // X returns to PosRefXZ, the start captured before the loop, again with
                    // MassArt 0 so it uses the same reference as EndX.
                    SpoolUGerade(1, 0, 0, PosRefXZ, 0, 0, 0, out ErrorCode);
                    if (ErrorCode != 0 || DAT.A.StopFlag)
                    {
                        break;
                    }
                }
                else
                {
                    // Leerdurchgaenge
                    for (Nummer = 0; Nummer < AnzahlLeer; Nummer++)
                    {
                        // Empty passes repeat the whole pass at the final StepZust without further
                        // infeed. AnzahlLeer is compared as a double, so 0 or less gives none and
                        // 1.5 gives two.
                        SpoolUGerade(1, 0, 0, PosRefXZ, 0, 0, 0, out ErrorCode);
                        if (ErrorCode != 0 || DAT.A.StopFlag)
                        {
                            // This break leaves only the for loop. The break after the loop then
                            // leaves the while loop with the error or stop flag still set for the
                            // check below.
                            break;
                        }

                        // This approach stops SollMSB short of the reference Z, as the first
                        // cutting pass did, not short of the last depth.
                        SpoolUGerade(4, 0, 0, 0, 0, -(SollMSB + PosRefZZ), 0, out ErrorCode);
                        if (ErrorCode != 0 || DAT.A.StopFlag)
                        {
                            break;
                        }

                        SpoolUGerade(4, 0, 1, 0, 0, -(PosRefZZ - StepZust), 0, out ErrorCode);
                        if (ErrorCode != 0 || DAT.A.StopFlag)
                        {
                            break;
                        }

                        SpoolUextGerade(9, 0, 1, EndX, 0, 0, UWinkel, out ErrorCode);
                        if (ErrorCode != 0 || DAT.A.StopFlag)
                        {
                            break;
                        }

                        SpoolUGerade(4, 0, 0, 0, 0, -(SichAb + PosRefZZ), 0, out ErrorCode);
                        if (ErrorCode != 0 || DAT.A.StopFlag)
                        {
                            break;
                        }
                    }
                    // Leaves the while loop after the empty passes, whether they finished or broke
                    // early.
                    break;
                }
            }

            //Auslaufstueck, ueber den Kantenanfang hinaus
            if (ErrorCode == 0 && !DAT.A.StopFlag)
            {
                // Both ends of the X travel are shifted by VSatz, so the distance stays
                // PosIstDrehAu and the same UWinkel still fits. Example: start 0, EndX 20 and
                // VSatz 5 give passes from 5 to 25.
                if (VSatz != 0) // sollte nun auch funktionieren, mit schiebendem anfahrts/auslaufstuck
                {
                    // Repeats AnzahlLeer full-depth passes. Unlike the empty passes, X is first
                    // positioned to the shifted start.
                    for (Nummer = 0; Nummer < AnzahlLeer; Nummer++)
                    {
                        SpoolUGerade(1, 0, 0, PosRefXZ + VSatz, 0, 0, 0, out ErrorCode);
                        if (ErrorCode != 0 || DAT.A.StopFlag)
                        {
                            break;
                        }

                        SpoolUGerade(4, 0, 0, 0, 0, -(SollMSB + PosRefZZ), 0, out ErrorCode);
                        if (ErrorCode != 0 || DAT.A.StopFlag)
                        {
                            break;
                        }

                        SpoolUGerade(4, 0, 1, 0, 0, -(PosRefZZ - StepZust), 0, out ErrorCode);
                        if (ErrorCode != 0 || DAT.A.StopFlag)
                        {
                            break;
                        }

                        // Ends at the shifted EndX, keeping the pass length equal to the unshifted
                        // one.
                        SpoolUextGerade(9, 0, 1, EndX + VSatz, 0, 0, UWinkel, out ErrorCode);
                        if (ErrorCode != 0 || DAT.A.StopFlag)
                        {
                            break;
                        }

                        SpoolUGerade(4, 0, 0, 0, 0, -(SichAb + PosRefZZ), 0, out ErrorCode);
                        if (ErrorCode != 0 || DAT.A.StopFlag)
                        {
                            break;
                        }
                    }
                }
            }
        }


        /// <summary>
        /// With ControlProps bit 8192 set, the IF5 builder runs. With it clear, the IF4 builder
        /// runs only if bits 4 and 4096 are both set; otherwise the call returns ErrorCode 0
        /// without spooling anything.
        /// </summary>
        public void SpoolUextGerade(int MotorSave, int MassArt, int SpeedFlag,
                                    double XSave, double YSave, double ZSave,
                                    double USave, out int ErrorCode)
        {
            // Set first because the out parameter must be assigned on the path that calls neither
            // builder.
            ErrorCode = 0;

            bool compare = ((COMD.ControlProps & 8192) == 0);
            if (compare == true)                    // IFX glider
            {
                compare = (((COMD.ControlProps & 4) == 4) && ((COMD.ControlProps & 4096) == 4096));
                if (compare == true)                // ifx4 glider, denn da ist noch ein gefummel mit den bremsrelais ab und an
                {
                    SpoolUextGerade_IF4(MotorSave, MassArt, SpeedFlag, XSave, YSave, ZSave, USave, out ErrorCode);
                }
                // ifx5 glider kommt extern mit bremsrelais, und mit usp statt u
            }
            else
            {
                SpoolUextGerade_IF5(MotorSave, MassArt, SpeedFlag, XSave, YSave, ZSave, USave, out ErrorCode);
            }
        }


        /// <summary>
        /// Converts X, Y and Z targets in length units plus an unsigned U amount into step counts,
        /// checks them, advances the tracked step positions and spools a 0x4C packet. MotorSave is
        /// a bit mask: 1 X, 2 Y, 4 Z, 8 needs ControlProps bit 1, and 32 is carried into the sent
        /// mask. Errors are 18 for bit 8 without bit 1, 125 to 131 for axes out of range, and 179
        /// when U has fewer steps than X or Z.
        /// </summary>
        public void SpoolUextGerade_IF4(int MotorSave, int MassArt, int SpeedFlag,
                                        double XSave, double YSave, double ZSave,
                                        double USave, out int ErrorCode)
        {
            bool XRichtungsFlag = false;
            bool YRichtungsFlag = false;
            bool ZRichtungsFlag = false;
            // Node collects direction bits 1, 2 and 4 for X, Y and Z moving toward fewer steps.
            int Node = 0;
            int StepsU1, StepsX1, StepsY1, StepsZ1;
            int StepsU2;
            int K;
            int Koordinaten = 0;
            int Adresse;   // Array-Nummer für Bremse

            ErrorCode = 0;
            // Adresse keeps the caller's mask unchanged while K loses bits for axes that need no
            // steps. Bit 32 is copied back from it before sending.
            Adresse = MotorSave;
            K = Adresse;

            // Without a Z axis the Z bit is dropped. Mask 251 also clears every bit above 7.
            bool compare = (DAT.A.MitZAchse == false);
            if (compare == true)
            {
                K = (K & 251);
            }

            // Bit 8 is refused with error 18 unless ControlProps bit 1 is set, before any DAT.A
            // field changes.
            compare = ((K & 8) != 0);
            if (compare == true)
            {
                compare = ((COMD.ControlProps & 1) == 0);
                if (compare == true)
                {
                    ErrorCode = 18;
                    return;
                }
            }

            // Only axes in K get a new target, and the others keep their previous PosSoll values.
            // Relative targets add to the spooled position; absolute ones add to PosRef plus
            // TempPosRef.
            compare = (MassArt != 0);
            if (compare == true)   //the current positions are needed to calculate path
            {                       //  in relative glides
                compare = ((K & 1) == 1);
                if (compare == true) { DAT.A.PosSollX = DAT.A.SpoolPosIstX + XSave; }

                compare = ((K & 2) == 2);
                if (compare == true) { DAT.A.PosSollY = DAT.A.SpoolPosIstY + YSave; }

                compare = ((K & 4) == 4);
                if (compare == true) { DAT.A.PosSollZ = DAT.A.SpoolPosIstZ + ZSave; }
            }
            else                    //already receive the actual coordinates in absolute glides
            {
                compare = ((K & 1) == 1);
                if (compare == true) { DAT.A.PosSollX = DAT.A.TempPosRefX + DAT.A.PosRefX + XSave; }

                compare = ((K & 2) == 2);
                if (compare == true) { DAT.A.PosSollY = DAT.A.TempPosRefY + DAT.A.PosRefY + YSave; }

                compare = ((K & 4) == 4);
                if (compare == true) { DAT.A.PosSollZ = DAT.A.TempPosRefZ + DAT.A.PosRefZ + ZSave; }
            }

            // U is taken without sign, so the sign of USave never reaches the controller. Node
            // only carries directions for X, Y and Z.
            DAT.A.PosSollU = Math.Abs(USave);

            // U steps are truncated rather than rounded, and StepsDiffAbsU is the whole converted
            // amount, not a difference to a tracked U position. Example: 1800 with AchsFaktorUExt
            // 0.1 gives 18000 steps.
            DAT.A.StepsSollU = (int)(DAT.A.PosSollU / DAT.A.AchsFaktorUExt);
            DAT.A.StepsDiffAbsU = DAT.A.StepsSollU;

            compare = ((K & 1) == 1);
            if (compare == true)
            {
                // Adding 0.5 before the cast rounds positive values to the nearest step: 10.0037
                // over 0.001 gives 10003.7 + 0.5, so 10004. The cast truncates toward zero, so a
                // target up to half a step below zero also becomes 0 and passes the range check.
                DAT.A.StepsSollX = (int)(DAT.A.PosSollX / DAT.A.AchsFaktorX + 0.5);

                // The allowed range is 0 to StepsMaxX + 2. Outside it, bit 1 is set in ErrorCode
                // and RealSpoolSchritteX and StepsDiffAbsX keep their old values.
                compare = ((0 <= DAT.A.StepsSollX) && (DAT.A.StepsSollX <= (DAT.A.StepsMaxX + 2)));
                if (compare == true)
                {
                    // Difference to RealSpoolSchritteX, the step position already spooled. A
                    // negative value means moving toward fewer steps and sets XRichtungsFlag.
                    DAT.A.StepsDiffX = DAT.A.StepsSollX - DAT.A.RealSpoolSchritteX;

                    compare = (DAT.A.StepsDiffX >= 0);
                    if (compare == true)
                    {
                        XRichtungsFlag = false;
                    }
                    else
                    {
                        XRichtungsFlag = true;
                    }

                    DAT.A.StepsDiffAbsX = Math.Abs(DAT.A.StepsDiffX);

                    // An axis needing no steps is removed from K, so its counter is not touched
                    // and it is not in the sent mask.
                    compare = (DAT.A.StepsDiffAbsX == 0);
                    if (compare == true)
                    {
                        K = (K & 254);
                    }
                }
                else
                {
                    ErrorCode = ErrorCode | 1;
                }
            }
            else
            {
                // Axes outside K count zero steps, so the U check and the sent counts ignore them.
                DAT.A.StepsDiffAbsX = 0;
            }

            // Y follows the same rounding, range check and mask clearing as X, with error bit 2
            // and mask 253.
            compare = ((K & 2) == 2);
            if (compare == true)
            {
                DAT.A.StepsSollY = (int)(DAT.A.PosSollY / DAT.A.AchsFaktorY + 0.5);

                compare = ((0 <= DAT.A.StepsSollY) && (DAT.A.StepsSollY <= (DAT.A.StepsMaxY + 2)));
                if (compare == true)
                {
                    DAT.A.StepsDiffY = DAT.A.StepsSollY - DAT.A.RealSpoolSchritteY;

                    compare = (DAT.A.StepsDiffY >= 0);
                    if (compare == true)
                    {
                        YRichtungsFlag = false;
                    }
                    else
                    {
                        YRichtungsFlag = true;
                    }

                    DAT.A.StepsDiffAbsY = Math.Abs(DAT.A.StepsDiffY);

                    compare = (DAT.A.StepsDiffAbsY == 0);
                    if (compare == true)
                    {
                        K = (K & 253);
                    }
                }
                else
                {
                    ErrorCode = ErrorCode | 2;
                }
            }
            else
            {
                DAT.A.StepsDiffAbsY = 0;
            }

            // Z follows the same rules, with error bit 4 and mask 251.
            compare = ((K & 4) == 4);
            if (compare == true)
            {
                DAT.A.StepsSollZ = (int)(DAT.A.PosSollZ / DAT.A.AchsFaktorZ + 0.5);

                compare = ((0 <= DAT.A.StepsSollZ) && (DAT.A.StepsSollZ <= (DAT.A.StepsMaxZ + 2)));
                if (compare == true)
                {
                    DAT.A.StepsDiffZ = DAT.A.StepsSollZ - DAT.A.RealSpoolSchritteZ;

                    compare = (DAT.A.StepsDiffZ >= 0);
                    if (compare == true)
                    {
                        ZRichtungsFlag = false;
                    }
                    else
                    {
                        ZRichtungsFlag = true;
                    }

                    DAT.A.StepsDiffAbsZ = Math.Abs(DAT.A.StepsDiffZ);

                    compare = (DAT.A.StepsDiffAbsZ == 0);
                    if (compare == true)
                    {
                        K = (K & 251);
                    }
                }
                else
                {
                    ErrorCode = ErrorCode | 4;
                }
            }
            else
            {
                DAT.A.StepsDiffAbsZ = 0;
            }

            // Returns with ErrorCode 0 when every bit of K has been cleared, for example MotorSave
            // 1 with X already on target, or MotorSave 4 without a Z axis.
            compare = (K == 0);
            if (compare == true)
            {
                return;
            }


            compare = (ErrorCode != 0);
            if (compare == true)
            {
                // Only axis range bits can be set here, so the result is 124 plus their sum: X
                // alone gives 125, X and Z give 129, and all three give 131.
                compare = (ErrorCode < 8);
                if (compare == true)
                {
                    ErrorCode = ErrorCode + 124; // Entfernungen zu gross (nicht verfahrbar)
                }
            }
            else
            {
                // With ControlProps bit 64 set, no check, tracking or spooling happens and
                // ErrorCode stays 0.
                compare = ((COMD.ControlProps & 64) == 0);
                if (compare == true)  // hier soll keine Berechnung kommen (zum Testen) vlg IF3
                {
                    compare = ((DAT.A.StepsDiffAbsU < DAT.A.StepsDiffAbsX) || (DAT.A.StepsDiffAbsU < DAT.A.StepsDiffAbsZ));
                    if (compare == true)
                    {
                        ErrorCode = 179; // u,x,z-Falsch
                        return;
                    }

                    compare = ((K & 1) == 1);
                    if (compare == true)
                    {
                        // The old position is saved first. The new tracked value equals
                        // StepsSollX, reached by adding or subtracting the absolute difference.
                        // Counters change before any byte is spooled, so they already hold the
                        // target if spooling later reports an error.
                        DAT.A.OldRealspoolSchritteX = DAT.A.RealSpoolSchritteX;

                        compare = (XRichtungsFlag == true);
                        if (compare == true)
                        {
                            DAT.A.RealSpoolSchritteX = DAT.A.RealSpoolSchritteX - DAT.A.StepsDiffAbsX;
                        }
                        else
                        {
                            DAT.A.RealSpoolSchritteX = DAT.A.RealSpoolSchritteX + DAT.A.StepsDiffAbsX;
                        }
                    }

                    compare = ((K & 2) == 2);
                    if (compare == true)
                    {
                        DAT.A.OldRealspoolSchritteY = DAT.A.RealSpoolSchritteY;

                        compare = (YRichtungsFlag == true);
                        if (compare == true)
                        {
                            DAT.A.RealSpoolSchritteY = DAT.A.RealSpoolSchritteY - DAT.A.StepsDiffAbsY;
                        }
                        else
                        {
                            DAT.A.RealSpoolSchritteY = DAT.A.RealSpoolSchritteY + DAT.A.StepsDiffAbsY;
                        }
                    }

                    compare = ((K & 4) == 4);
                    if (compare == true)
                    {
                        DAT.A.OldRealspoolSchritteZ = DAT.A.RealSpoolSchritteZ;

                        compare = (ZRichtungsFlag == true);
                        if (compare == true)
                        {
                            DAT.A.RealSpoolSchritteZ = DAT.A.RealSpoolSchritteZ - DAT.A.StepsDiffAbsZ;
                        }
                        else
                        {
                            DAT.A.RealSpoolSchritteZ = DAT.A.RealSpoolSchritteZ + DAT.A.StepsDiffAbsZ;
                        }
                    }

                    // The rotary axis has to carry the most steps, because the controller uses its
                    // count as the leading axis. If X or Z needs more, error 179 is returned above,
                    // before the tracked positions move, and nothing is sent. Y is not checked.
                    compare = ((DAT.A.StepsDiffAbsU >= DAT.A.StepsDiffAbsX) && (DAT.A.StepsDiffAbsU >= DAT.A.StepsDiffAbsZ));
                    if (compare == true)
                    {
                        StepsU1 = DAT.A.StepsDiffAbsU;
                        StepsU2 = DAT.A.StepsDiffAbsU / 2;

                        StepsX1 = DAT.A.StepsDiffAbsX;
                        StepsY1 = DAT.A.StepsDiffAbsY;
                        StepsZ1 = DAT.A.StepsDiffAbsZ;
                    }
                    else
                    {
                        ErrorCode = 179; // u,x,z-Falsch
                        return;
                    }

                    // Example: X toward fewer steps and Z toward more gives Node 1. All three
                    // toward fewer gives 7.
                    Node = 0;

                    compare = (XRichtungsFlag == true);
                    if (compare == true)
                    {
                        Node = Node + 1;
                    }

                    compare = (YRichtungsFlag == true);
                    if (compare == true)
                    {
                        Node = Node + 2;
                    }

                    compare = (ZRichtungsFlag == true);
                    if (compare == true)
                    {
                        Node = Node + 4;
                    }

                    // The opcode goes first. Each later field is spooled only while ErrorCode is
                    // still 0, so one failed write stops the rest of the packet.
                    myOutCOM.SpoolByte(0x4C, ref ErrorCode);

                    // In the sent mask, 247 removes bit 8 and anything above bit 7. Bit 16 marks a
                    // fitted Z axis, and bit 32 comes from the caller's mask.
                    K = (K & 247);
                    compare = (DAT.A.MitZAchse == true);
                    if (compare == true)
                    {
                        K = (K | 16);
                    }
                    K = (K | (Adresse & 32));

                    // IF4 packets carry this zero byte between opcode and mask; the IF5 packet has
                    // none.
                    Koordinaten = 0;

                    compare = (ErrorCode == 0);
                    if (compare == true)
                    {
                        myOutCOM.SpoolByte(Koordinaten, ref ErrorCode);

                        compare = (ErrorCode == 0);
                        if (compare == true)
                        {
                            myOutCOM.SpoolByte(K, ref ErrorCode);

                            compare = (ErrorCode == 0);
                            if (compare == true)
                            {
                                myOutCOM.SpoolByte(Node, ref ErrorCode);

                                compare = (ErrorCode == 0);
                                if (compare == true)
                                {
                                    // The four counts go in the order U, X, Y, Z, all without
                                    // sign; directions travel only in Node.
                                    myOutCOM.SpoolLong(StepsU1, ref ErrorCode);

                                    compare = (ErrorCode == 0);
                                    if (compare == true)
                                    {
                                        myOutCOM.SpoolLong(StepsX1, ref ErrorCode);

                                        compare = (ErrorCode == 0);
                                        if (compare == true)
                                        {
                                            myOutCOM.SpoolLong(StepsY1, ref ErrorCode);

                                            compare = (ErrorCode == 0);
                                            if (compare == true)
                                            {
                                                myOutCOM.SpoolLong(StepsZ1, ref ErrorCode);
                                            }
                                        }
                                    }
                                }
                            }
                        }
                        // Called once the opcode was spooled without error, even if a later field
                        // failed.
                        EmulReceiveKoordinaten();   // Emulationsmodus
                    }
                }
            }
        }


        /// <summary>
        /// Does the same conversion, checks and tracking as SpoolUextGerade_IF4, with these
        /// differences. It raises OnMoveKosy_ValueChanged(8) first, and it stops a look-ahead
        /// flagged as 1 when ControlProps bit 8192 is set. It has no ControlProps bit 64 bypass,
        /// and it spools the 0x4C packet without the extra coordinate byte.
        /// </summary>
        public void SpoolUextGerade_IF5(int MotorSave, int MassArt, int SpeedFlag,
                                        double XSave, double YSave, double ZSave,
                                        double USave, out int ErrorCode)
        {
            bool XRichtungsFlag = false, YRichtungsFlag = false, ZRichtungsFlag = false;
            int Node = 0;
            int StepsU1, StepsX1, StepsY1, StepsZ1;
            int StepsU2;
            int K;
            int Adresse;   // Array-Nummer für Bremse

            ErrorCode = 0;
            // Raised before any check, so it fires even for a move that is rejected or needs no
            // steps.
            OnMoveKosy_ValueChanged(8);

            bool compare = ((COMD.ControlProps & 8192) == 8192);
            if (compare == true)
            {
                // Only the value 1 counts as active here, while SpoolMGewinde treats any nonzero
                // value as active.
                compare = (DAT.A.LookAheadIsActive == 1);
                if (compare == true)
                {
                    StopLookAhead(out ErrorCode);
                    compare = (ErrorCode != 0);
                    if (compare == true)
                    {
                        return;
                    }
                }
            }

            K = MotorSave;
            Adresse = K;

            compare = ((K & 8) == 8);   // diese condition darf nicht in den ifx4 glider, sonst gibts probleme
                                        //  dort wird geschaut ob nun jemand bremsen muss(5,17,...) und falls
                                        //  nicht, alle flags abgebrochen (sowie crc)
            if (compare == true)
            {
                compare = ((COMD.ControlProps & 1) == 0);
                if (compare == true)
                {
                    ErrorCode = 18;
                    return;
                }
            }
            // Applied after the bit 8 check, unlike the IF4 builder. Mask 251 has no effect on bit
            // 8, so the result of that check is the same.
            compare = (DAT.A.MitZAchse == false);
            if (compare == true)
            {
                K = (K & 251);
            }

            // CALCULATE NEW POSITION IN MM
            compare = (MassArt != 0);
            if (compare == true)   //the current positions are needed to calculate path
            {                       //  in relative glides
                compare = ((K & 1) == 1);
                if (compare == true) { DAT.A.PosSollX = DAT.A.SpoolPosIstX + XSave; }

                compare = ((K & 2) == 2);
                if (compare == true) { DAT.A.PosSollY = DAT.A.SpoolPosIstY + YSave; }

                compare = ((K & 4) == 4);
                if (compare == true) { DAT.A.PosSollZ = DAT.A.SpoolPosIstZ + ZSave; }
            }
            else                    //already receive the actual coordinates in absolute glides
            {
                compare = ((K & 1) == 1);
                if (compare == true) { DAT.A.PosSollX = DAT.A.TempPosRefX + DAT.A.PosRefX + XSave; }

                compare = ((K & 2) == 2);
                if (compare == true) { DAT.A.PosSollY = DAT.A.TempPosRefY + DAT.A.PosRefY + YSave; }

                compare = ((K & 4) == 4);
                if (compare == true) { DAT.A.PosSollZ = DAT.A.TempPosRefZ + DAT.A.PosRefZ + ZSave; }
            }

            // U has no sign and no tracked position, exactly as in the IF4 builder.
            DAT.A.PosSollU = Math.Abs(USave);


            // CALCULATE NUMBER OF STEPS FOR EACH MOTOR
            DAT.A.StepsSollU = (int)(DAT.A.PosSollU / DAT.A.AchsFaktorUExt);
            DAT.A.StepsDiffAbsU = DAT.A.StepsSollU;

            compare = ((K & 1) == 1);
            if (compare == true)
            {
                DAT.A.StepsSollX = (int)(DAT.A.PosSollX / DAT.A.AchsFaktorX + 0.5);

                compare = ((0 <= DAT.A.StepsSollX) && (DAT.A.StepsSollX <= (DAT.A.StepsMaxX + 2)));
                if (compare == true)
                {
                    DAT.A.StepsDiffX = DAT.A.StepsSollX - DAT.A.RealSpoolSchritteX;

                    compare = (DAT.A.StepsDiffX >= 0);
                    if (compare == true)
                    {
                        XRichtungsFlag = false;
                    }
                    else
                    {
                        XRichtungsFlag = true;
                    }

                    DAT.A.StepsDiffAbsX = Math.Abs(DAT.A.StepsDiffX);

                    compare = (DAT.A.StepsDiffAbsX == 0);
                    if (compare == true)
                    {
                        K = (K & 254);
                    }
                }
                else
                {
                    ErrorCode = ErrorCode | 1;
                }
            }
            else
            {
                DAT.A.StepsDiffAbsX = 0;
            }

            compare = ((K & 2) == 2);
            if (compare == true)
            {
                DAT.A.StepsSollY = (int)(DAT.A.PosSollY / DAT.A.AchsFaktorY + 0.5);

                compare = ((0 <= DAT.A.StepsSollY) && (DAT.A.StepsSollY <= (DAT.A.StepsMaxY + 2)));
                if (compare == true)
                {
                    DAT.A.StepsDiffY = DAT.A.StepsSollY - DAT.A.RealSpoolSchritteY;

                    compare = (DAT.A.StepsDiffY >= 0);
                    if (compare == true)
                    {
                        YRichtungsFlag = false;
                    }
                    else
                    {
                        YRichtungsFlag = true;
                    }

                    DAT.A.StepsDiffAbsY = Math.Abs(DAT.A.StepsDiffY);

                    compare = (DAT.A.StepsDiffAbsY == 0);
                    if (compare == true)
                    {
                        K = (K & 253);
                    }
                }
                else
                {
                    ErrorCode = ErrorCode | 2;
                }
            }
            else
            {
                DAT.A.StepsDiffAbsY = 0;
            }

            compare = ((K & 4) == 4);
            if (compare == true)
            {
                DAT.A.StepsSollZ = (int)(DAT.A.PosSollZ / DAT.A.AchsFaktorZ + 0.5);

                compare = ((0 <= DAT.A.StepsSollZ) && (DAT.A.StepsSollZ <= (DAT.A.StepsMaxZ + 2)));
                if (compare == true)
                {
                    DAT.A.StepsDiffZ = DAT.A.StepsSollZ - DAT.A.RealSpoolSchritteZ;

                    compare = (DAT.A.StepsDiffZ >= 0);
                    if (compare == true)
                    {
                        ZRichtungsFlag = false;
                    }
                    else
                    {
                        ZRichtungsFlag = true;
                    }

                    DAT.A.StepsDiffAbsZ = Math.Abs(DAT.A.StepsDiffZ);

                    compare = (DAT.A.StepsDiffAbsZ == 0);
                    if (compare == true)
                    {
                        K = (K & 251);
                    }
                }
                else
                {
                    ErrorCode = ErrorCode | 4;
                }
            }
            else
            {
                DAT.A.StepsDiffAbsZ = 0;
            }

            // Same early exit as the IF4 builder, taken after the Z mask and the per-axis
            // clearing.
            compare = (K == 0);
            if (compare == true)
            {
                return;
            }


            compare = (ErrorCode != 0);
            if (compare == true)
            {
                // As in the IF4 builder, one to three out-of-range axes give 125 to 131.
                compare = (ErrorCode < 8);
                if (compare == true)
                {
                    ErrorCode = ErrorCode + 124; // Entfernungen zu gross (nicht verfahrbar)
                }
            }
            else
            {
                // U must carry at least as many steps as X and Z; Y is not compared. The check
                // runs before any tracked counter changes, so a rejected move leaves them as they
                // were.
                compare = ((DAT.A.StepsDiffAbsU < DAT.A.StepsDiffAbsX) || (DAT.A.StepsDiffAbsU < DAT.A.StepsDiffAbsZ));
                if (compare == true)
                {
                    ErrorCode = 179; // u,x,z-Falsch
                    return;
                }

                compare = ((K & 1) == 1);
                if (compare == true)
                {
                    DAT.A.OldRealspoolSchritteX = DAT.A.RealSpoolSchritteX;

                    compare = (XRichtungsFlag == true);
                    if (compare == true)
                    {
                        DAT.A.RealSpoolSchritteX = DAT.A.RealSpoolSchritteX - DAT.A.StepsDiffAbsX;
                    }
                    else
                    {
                        DAT.A.RealSpoolSchritteX = DAT.A.RealSpoolSchritteX + DAT.A.StepsDiffAbsX;
                    }
                }

                compare = ((K & 2) == 2);
                if (compare == true)
                {
                    DAT.A.OldRealspoolSchritteY = DAT.A.RealSpoolSchritteY;

                    compare = (YRichtungsFlag == true);
                    if (compare == true)
                    {
                        DAT.A.RealSpoolSchritteY = DAT.A.RealSpoolSchritteY - DAT.A.StepsDiffAbsY;
                    }
                    else
                    {
                        DAT.A.RealSpoolSchritteY = DAT.A.RealSpoolSchritteY + DAT.A.StepsDiffAbsY;
                    }
                }

                compare = ((K & 4) == 4);
                if (compare == true)
                {
                    DAT.A.OldRealspoolSchritteZ = DAT.A.RealSpoolSchritteZ;

                    compare = (ZRichtungsFlag == true);
                    if (compare == true)
                    {
                        DAT.A.RealSpoolSchritteZ = DAT.A.RealSpoolSchritteZ - DAT.A.StepsDiffAbsZ;
                    }
                    else
                    {
                        DAT.A.RealSpoolSchritteZ = DAT.A.RealSpoolSchritteZ + DAT.A.StepsDiffAbsZ;
                    }
                }

                compare = ((DAT.A.StepsDiffAbsU >= DAT.A.StepsDiffAbsX) && (DAT.A.StepsDiffAbsU >= DAT.A.StepsDiffAbsZ));
                if (compare == true)
                {
                    StepsU1 = DAT.A.StepsDiffAbsU;
                    StepsU2 = DAT.A.StepsDiffAbsU / 2;

                    StepsX1 = DAT.A.StepsDiffAbsX;
                    StepsY1 = DAT.A.StepsDiffAbsY;
                    StepsZ1 = DAT.A.StepsDiffAbsZ;
                }
                else
                {
                    ErrorCode = 179; // u,x,z-Falsch
                    return;
                }

                Node = 0;

                compare = (XRichtungsFlag == true);
                if (compare == true)
                {
                    Node = Node + 1;
                }

                compare = (YRichtungsFlag == true);
                if (compare == true)
                {
                    Node = Node + 2;
                }

                compare = (ZRichtungsFlag == true);
                if (compare == true)
                {
                    Node = Node + 4;
                }

                myOutCOM.SpoolByte(0x4C, ref ErrorCode);

                // The mask is built as in the IF4 builder, but here it directly follows the
                // opcode.
                K = (K & 247);
                compare = (DAT.A.MitZAchse == true);
                if (compare == true)
                {
                    K = (K | 16);
                }
                K = (K | (Adresse & 32));

                compare = (ErrorCode == 0);
                if (compare == true)
                {
                    myOutCOM.SpoolByte(K, ref ErrorCode);

                    compare = (ErrorCode == 0);
                    if (compare == true)
                    {
                        myOutCOM.SpoolByte(Node, ref ErrorCode);

                        compare = (ErrorCode == 0);
                        if (compare == true)
                        {
                            myOutCOM.SpoolLong(StepsU1, ref ErrorCode);

                            compare = (ErrorCode == 0);
                            if (compare == true)
                            {
                                myOutCOM.SpoolLong(StepsX1, ref ErrorCode);

                                compare = (ErrorCode == 0);
                                if (compare == true)
                                {
                                    myOutCOM.SpoolLong(StepsY1, ref ErrorCode);

                                    compare = (ErrorCode == 0);
                                    if (compare == true)
                                    {
                                        myOutCOM.SpoolLong(StepsZ1, ref ErrorCode);
                                    }
                                }
                            }
                        }
                    }

                    // Reached once the opcode was spooled without error, regardless of later
                    // fields.
                    EmulReceiveKoordinaten();   // Emulationsmodus
                }
            }
        }


        /// <summary>
        /// Switches one brake relay. With ControlProps bit 8192 set it uses bit 0x40 of
        /// DAT.A.RelaisWort. Without 8192, ControlProps bit 16 selects a separate SpoolRelais7
        /// command; otherwise bit 0x10 is used. The relay word lives in DAT.A and is changed
        /// read-modify-write, so the other relay bits are sent again with their current state.
        /// </summary>
        private void SpoolBremsRelais(int Wert, out int ErrorCode)
        {
            ErrorCode = 0;

            bool compare = ((COMD.ControlProps & 8192) == 8192);
            if(compare == true)                 // IFX gleichung
            {
                compare = (DAT.A.LookAheadIsActive == 1);
                if (compare == true)            // stop lookahead in advance if it is running
                {
                    // Stops an active look-ahead before any relay command is spooled.
                    StopLookAhead(out ErrorCode);
                }
            }

            // this is used to initita brakes globally...
            compare = ((COMD.ControlProps & 8192) == 0);
            if (compare == true)                // IFX glider
            {
                compare = ((COMD.ControlProps & 16) == 16);
                if (compare == true)            // IFX gleichung mit hinterachsenbremse extra
                {
                    SpoolRelais7(Wert, out ErrorCode);
                }
                else                            // IFX gleichung mit hinterachsenbremse adressiert
                {
                    // Wert 0 sets the bit, and any other value clears it.
                    compare = (Wert == 0);
                    if (compare == true)
                    {
                        DAT.A.RelaisWort |= 0x10;
                    }
                    else
                    {
                        DAT.A.RelaisWort &= 0xEF;
                    }

                    // Opcode 0x28, then the relay byte that MakeRelais builds from the whole word.
                    // The second byte is sent only if the first succeeded.
                    myOutCOM.SpoolByte(0x28, ref ErrorCode);
                    compare = (ErrorCode == 0);
                    if (compare == true)
                    {
                        myOutCOM.SpoolByte(myOutCOM.MakeRelais(DAT.A.RelaisWort), ref ErrorCode);
                    }
                }
            }
            else                                // IFX5 gleichung mit hinterachsenbremse
            {
                // Same rule as the other branch, on bit 0x40: Wert 0 sets it, and anything else
                // clears it.
                compare = (Wert == 0);
                if (compare == true)
                {
                    DAT.A.RelaisWort |= 0x40;
                }
                else
                {
                    DAT.A.RelaisWort &= 0xBF;
                }

                myOutCOM.SpoolByte(0x28, ref ErrorCode);
                compare = (ErrorCode == 0);
                if (compare == true)
                {
                    myOutCOM.SpoolByte(myOutCOM.MakeRelais(DAT.A.RelaisWort), ref ErrorCode);
                }
            }
        }

        /// <summary>
        /// Acts only when U checking is on and U is marked as turning. It spools opcode 0x3D,
        /// followed by an int speed on controls without ControlProps bit 8192, then clears the
        /// turning flag and both speeds.
        /// </summary>
        public void SpoolDrehenAus(out int ErrorCode)
        {
            ErrorCode = 0;

            bool compare = (DAT.A.CheckUAchse == true);
            if(compare == true)
            {
                compare = (DAT.A.DrehFlagU == true);
                if (compare == true)
                {
                    myOutCOM.SpoolByte(0x3D, ref ErrorCode);

                    compare = (ErrorCode == 0);
                    if (compare == true)
                    {
                        compare = ((COMD.ControlProps & 8192) == 0);
                        if (compare == true)
                        {
                            // Sends the smaller of the last speed and URampeStart, so 500 and 200
                            // give 200.
                            myOutCOM.SpoolInt(Math.Min(DAT.A.LastDrehSpeedU, DAT.A.URampeStart), ref ErrorCode);
                        }
                    }

                    // Reset even after a spool error, so later calls do nothing until DrehFlagU is
                    // set again.
                    DAT.A.DrehFlagU = false;
                    DAT.A.LastDrehSpeedU = 0;
                    DAT.A.DrehSpeedU = 0;
                }
            }
        }
    }
}
