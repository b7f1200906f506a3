/*
 * Mills a rotated rectangular pocket and runs a simple Z drilling cycle. It also forwards tool NC
 * data to an overload that does the work. Each cycle works out its target coordinates from the
 * fields of zykdat, then issues a fixed sequence of moves, sending each one to the spooled or the
 * direct variant according to zykdat.RunWithSpooler. Every move reports back through ErrorCode,
 * and each is followed by a check of ErrorCode and DAT.A.StopFlag that ends the cycle early. The
 * pocket cycle also shares feed and dosing state through DAT.A: it sets LowSpeed before moves and
 * changes DosierFlag before each Dosieren call.
 */
using System;
using System.Windows.Forms;
using System.Runtime.Versioning;
using MAGL;
using OUTM;
using KOSY_MOVE;
using STRUDAT;

namespace INTERPRETER
{
    public partial class NcDatenInterpreter
    {
        /// <summary>
        /// Clears the pocket layer by layer down to Mitte_Z + Z_GesamttiefeTasche. Each layer is
        /// cut as rectangular rings that grow from an inner start point out to the tool-compensated
        /// contour. Local pocket coordinates are handed to GeradeGedreht together with DrehWinkel
        /// and Mittelpunkt, so that the turning is done outside this method. ErrorCode stays 0 on
        /// success. It is 77 when the tool diameter is not positive and 130 when the pocket is
        /// narrower than the tool; any other value comes from a failed move or dosing call.
        /// </summary>
        public void RechtEckTasche(STRUDAT.Strukturen.ZYKLUS_DATEN zykdat, out int ErrorCode)
        {
            double RestWeg_S1, RestWeg_S2, AbsolutTiefe, eKernRadius, eKernDurchmesser,
                   EintauchenAch1, VerfahrAcheBeginn1, VerfahrAcheBeginn2,
                   BohrAchseBeginnZielebene, BohrAchseEndeZielebene;
            // These helix values start at 0 because they are assigned only when gittern is true
            // but are read later under the same condition, so C# needs them definitely assigned.
            double HelixZustellRadius = 0;
            double DrehWinkelAch1 = 0;
            double DrehWinkelAch2 = 0;
            double HelixEintauchPunkt1 = 0;
            double HelixEintauchPunkt2 = 0;
            double HelixEintauchPunkt3 = 0;
            double RingAnfangAch2, RingMinAch1, RingMaxAch1, RingMinAch2, RingMaxAch2;
            double SpeedFraesen;
            double ZS1;
            double DrehWinkel;
            double BohrrichtMass1, BohrrichtMass2;
            double reQLaenge;
            bool gittern;
            ErrorCode = 0;


            STRUDAT.Strukturen.PUNKT Mittelpunkt;
            Mittelpunkt = new STRUDAT.Strukturen.PUNKT();


            // Multiplied by DAT.A.Steigung, this sets the smallest distance above Mitte_Z from
            // which the rapid plunge starts.
            const double EintauchError = 0.1;

            // Absolute Bohrtiefe besimmen
            AbsolutTiefe = zykdat.Mitte_Z + zykdat.Z_GesamttiefeTasche;

            // Rückzug in Z bestimmen
            ZS1 = -(zykdat.Mitte_Z - zykdat.Sicherheitsabstand_Z);

            // Z - Zustell Tiefe pro Eintauchvorgang
            double AbstandDruckluftSpitze = zykdat.K_Teilzustellung;
            // Holds half of T_Werkzeugdurchmesser, which is the tool radius. Every inset below
            // uses this value, and 2 * STDurchmesser gives back the full diameter.
            double STDurchmesser = zykdat.T_Werkzeugdurchmesser / 2.0;

            Mittelpunkt.X = zykdat.Mitte_X;
            Mittelpunkt.Y = zykdat.Mitte_Y;


            // Fehler bei T_Werkzeugdurchmesser = 0
            if (STDurchmesser <= 0)
            {
                // Returning here also keeps RestWeg_S1 positive, and the ring loops below need
                // that to finish.
                ErrorCode = 77;
                return;
            }

            // This loop runs at most once; the break at its end leaves it. It lets every failure
            // inside jump to the shared ErrorCode/StopFlag check after the loop.
            for (;;)
            {
                DAT.A.LowSpeed = DAT.A.ZyklusDaten.F_Vorschub;          //durch alle Satzüberschreibungen muss aktueller VS gelten

                // Die längere Taschenseite liegt immer in der ersten gedrehten Achse.
                DrehWinkel = zykdat.D_Drehwinkel;
                // The branches swap the sides so that BohrrichtMass1 is always the longer side (or
                // equal). When width <= height, a 90° turn is added so the swapped sides still
                // match the real pocket.
                if (zykdat.X_Taschenbreite <= zykdat.Y_Taschenhoehe)
                {
                    DrehWinkel = TrigonometrieGeometrie.AddWinkelDeg(zykdat.D_Drehwinkel, 90);
                    BohrrichtMass1 = zykdat.Y_Taschenhoehe;
                    BohrrichtMass2 = zykdat.X_Taschenbreite;
                }
                else
                {
                    DrehWinkel = zykdat.D_Drehwinkel;
                    BohrrichtMass1 = zykdat.X_Taschenbreite;
                    BohrrichtMass2 = zykdat.Y_Taschenhoehe;
                }

                // Converts degrees to radians before DrehWinkel is passed to GeradeGedreht and
                // GetGeradeGedrehtPos.
                DrehWinkel = DrehWinkel / 180 * Math.PI;

                // Dosierung
                DAT.A.DosierFlag = (DAT.A.DosierFlag & 0xFC) + 1;

                // DosierFlag was just set by clearing its two low bits and putting 1 in them; all
                // other bits are kept. The spooled or the direct dosing call then acts on that
                // value.
                if (zykdat.RunWithSpooler) myMoveKosy.DosierenSpool(ref ErrorCode); else myOutCOM.Dosieren(ref ErrorCode);
                if (ErrorCode != 0 || DAT.A.StopFlag) break;

                //Sicherheitsrueckzug
                if (zykdat.RunWithSpooler) myMoveKosy.SpoolUGerade(4, 0, 0, 0, 0, -ZS1, 0, out ErrorCode); else myMoveKosy.UGerade(4, 0, 0, 0, 0, -ZS1, 0, out ErrorCode);
                if (ErrorCode != 0 || DAT.A.StopFlag) break;

                // Pruefung ob das Fraesen im Rohteil stattfinden kann.
                reQLaenge = BohrrichtMass2;

                // The shorter side must be at least the full tool diameter. For example, a side of
                // 8 with a tool of 10 gives 8 < 2 * 5, so the code sets error 130.
                if (reQLaenge < 2 * STDurchmesser)
                {
                    ErrorCode = 130;
                }
                else
                {
                    // Halves the shorter side. Then one tool radius is taken off, which gives the
                    // distance from the start point to the finished wall. Example: side 40, tool
                    // 10 gives 40 / 4 * 2 = 20, minus 5, so 15.
                    reQLaenge = reQLaenge / 4 * 2;

                    // Eintauchmasse bestimmen
                    EintauchenAch1 = Math.Max(zykdat.Sicherheitsabstand_Z / 10.0, EintauchError * DAT.A.Steigung);
                    EintauchenAch1 = zykdat.Mitte_Z - EintauchenAch1;
                    // RestWeg_S1 is the step by which each ring grows. Example with Steigung 0.1
                    // and STDurchmesser 5: 5 < 15, so max(2 * (5 - 3), 5) = 5. With reQLaenge 15,
                    // the rings are then cut at insets 10, 5 and 0.
                    if (STDurchmesser < 150 * DAT.A.Steigung)
                        RestWeg_S1 = Math.Max(2.0 * (STDurchmesser - 30.0 * DAT.A.Steigung), STDurchmesser);
                    else
                        RestWeg_S1 = 8.0 * (STDurchmesser / 5);


                    // The pocket edges are set in local coordinates around Mitte_X/Mitte_Y. Then
                    // each edge is moved inward by the tool radius. Example: long side 60 and
                    // short side 40 around 0 give -25..25 and -15..15.
                    VerfahrAcheBeginn1 = zykdat.Mitte_X - BohrrichtMass1 / 2;
                    VerfahrAcheBeginn2 = VerfahrAcheBeginn1 + BohrrichtMass1;

                    BohrAchseBeginnZielebene = zykdat.Mitte_Y - BohrrichtMass2 / 2;
                    BohrAchseEndeZielebene = BohrAchseBeginnZielebene + BohrrichtMass2;

                    //Einstich
                    VerfahrAcheBeginn1 = VerfahrAcheBeginn1 + STDurchmesser;
                    VerfahrAcheBeginn2 = VerfahrAcheBeginn2 - STDurchmesser;
                    BohrAchseBeginnZielebene = BohrAchseBeginnZielebene + STDurchmesser;
                    BohrAchseEndeZielebene = BohrAchseEndeZielebene - STDurchmesser;

                    reQLaenge = reQLaenge - STDurchmesser;

                    // Start point of every layer. With the example values, eKernRadius = -25 + 15
                    // = -10 and eKernDurchmesser = -15 + 15 = 0. That is the middle of the short
                    // axis, set back from the far wall by the ring distance.
                    eKernRadius = VerfahrAcheBeginn1 + reQLaenge;
                    eKernDurchmesser = BohrAchseBeginnZielebene + reQLaenge;


                    // A helix is used only when KlebFlag is clear. It is also dropped when the
                    // helix radius does not fit inside reQLaenge.
                    if (DAT.A.KlebFlag) gittern = false; else gittern = true;     //beim Dosieren keine Helix

                    // Helix-Bedingungen prüfen (Zustellradius OK?)
                    HelixZustellRadius = GetHelixRadius(STDurchmesser, DAT.A.HelixRadiusPercent);
                    if (reQLaenge - HelixZustellRadius < 0) gittern = false;

                    if (gittern)
                    {
                        // Helix-Mittelpunkt gedreht --> absolute Koordinaten
                        GetGeradeGedrehtPos(eKernRadius, eKernDurchmesser, DrehWinkel, Mittelpunkt,
                                            out DrehWinkelAch1, out DrehWinkelAch2);
                        // Eintauchradius dazu
                        HelixEintauchPunkt1 = DrehWinkelAch1 + HelixZustellRadius;
                        // The helix entry point is the turned start point, moved by
                        // HelixZustellRadius along the first absolute axis; the second axis stays
                        // the same.
                        HelixEintauchPunkt2 = DrehWinkelAch2;
                        HelixEintauchPunkt3 = zykdat.Mitte_Z;        // eingestelltes Eintauch-Z

                        // Moves in the plane to the helix entry point, then drops to
                        // EintauchenAch1 and goes on to Mitte_Z. The helix of the first layer
                        // therefore starts at Mitte_Z.
                        if (zykdat.RunWithSpooler) myMoveKosy.SpoolUGerade(3, 0, 0, HelixEintauchPunkt1, HelixEintauchPunkt2, 0, 0, out ErrorCode); else myMoveKosy.UGerade(3, 0, 0, HelixEintauchPunkt1, HelixEintauchPunkt2, 0, 0, out ErrorCode);
                        if (ErrorCode != 0 || DAT.A.StopFlag) break;

                        // Eintauch-Eilgang (Z-Achse)
                        if (zykdat.RunWithSpooler) myMoveKosy.SpoolUGerade(4, 0, 0, 0, 0, EintauchenAch1, 0, out ErrorCode); else myMoveKosy.UGerade(4, 0, 0, 0, 0, EintauchenAch1, 0, out ErrorCode);
                        if (ErrorCode != 0 || DAT.A.StopFlag) break;

                        // auf Helix-Start-Z
                        if (zykdat.RunWithSpooler) myMoveKosy.SpoolUGerade(4, 0, 1, 0, 0, HelixEintauchPunkt3, 0, out ErrorCode); else myMoveKosy.UGerade(4, 0, 1, 0, 0, HelixEintauchPunkt3, 0, out ErrorCode);
                    }
                    else
                    {
                        // Kein Helix möglich
                        GeradeGedreht(3, 0, 0, eKernRadius, eKernDurchmesser, DrehWinkel, Mittelpunkt, zykdat.RunWithSpooler, out ErrorCode);
                        if (ErrorCode != 0 || DAT.A.StopFlag) break;

                        // Eintauch-Eilgang (Z-Achse)
                        if (zykdat.RunWithSpooler) myMoveKosy.SpoolUGerade(4, 0, 0, 0, 0, EintauchenAch1, 0, out ErrorCode); else myMoveKosy.UGerade(4, 0, 0, 0, 0, EintauchenAch1, 0, out ErrorCode);
                    }
                    // Checks the result of the last move of both branches above.
                    if (ErrorCode != 0 || DAT.A.StopFlag) break;


                    double ActualZ;
                    double zCutDepth;
                    // With KlebFlag set, the step is the full absolute depth. Whenever Mitte_Z is
                    // zero or positive, the Min below clamps the first layer to AbsolutTiefe, so
                    // only one layer is cut. Otherwise the step is K_Teilzustellung, or the whole
                    // depth when that value is not positive.
                    if (DAT.A.KlebFlag)
                    {
                        // Dosiervorgang direkt auf Endtiefe
                        zCutDepth = AbsolutTiefe;
                    }
                    else
                    {
                        zCutDepth = AbstandDruckluftSpitze > 0 ? AbstandDruckluftSpitze : zykdat.Z_GesamttiefeTasche;

                        // Dosierung
                        DAT.A.DosierFlag = (DAT.A.DosierFlag & 0xFC) + 2;

                        if (zykdat.RunWithSpooler) myMoveKosy.DosierenSpool(ref ErrorCode); else myOutCOM.Dosieren(ref ErrorCode);
                        if (ErrorCode != 0 || DAT.A.StopFlag) break;
                    }

                    // Depth grows in the positive Z direction from Mitte_Z toward AbsolutTiefe.
                    // Example: Mitte_Z 0, depth 10, step 4 gives layers at 4, 8 and 10.
                    ActualZ = zykdat.Mitte_Z;

                    do
                    {
                        // Each layer starts the rings again from the innermost inset.
                        RestWeg_S2 = reQLaenge;

                        // Delta Z pro Zustellung
                        ActualZ = Math.Min(AbsolutTiefe, ActualZ + zCutDepth);

                        // The helix goes down from HelixEintauchPunkt3 to ActualZ around the
                        // turned start point, then returns to that centre. Saving ActualZ lets the
                        // helix of the next layer start from the level just reached.
                        if (gittern)
                        {
                            // Helix
                            HelixEintauchen(HelixEintauchPunkt1, HelixEintauchPunkt2, DrehWinkelAch1, DrehWinkelAch2,
                                            HelixEintauchPunkt3, ActualZ, zykdat.J_Fraesrichtung, zykdat.RunWithSpooler, out ErrorCode);
                            if (ErrorCode != 0 || DAT.A.StopFlag) break;

                            // Helix-Mittelpunkt anfahren
                            if (zykdat.RunWithSpooler) myMoveKosy.SpoolUGerade(3, 0, 1, DrehWinkelAch1, DrehWinkelAch2, 0, 0, out ErrorCode); else myMoveKosy.UGerade(3, 0, 1, DrehWinkelAch1, DrehWinkelAch2, 0, 0, out ErrorCode);

                            // nächster Helix beginnt auf der erreichten Z-Ebene
                            HelixEintauchPunkt3 = ActualZ;
                        }
                        else
                        {
                            // ohne Helix --> Z-Achsen-Verfahren
                            if (zykdat.RunWithSpooler) myMoveKosy.SpoolUGerade(4, 0, 1, 0, 0, ActualZ, 0, out ErrorCode); else myMoveKosy.UGerade(4, 0, 1, 0, 0, ActualZ, 0, out ErrorCode);
                        }
                        if (ErrorCode != 0 || DAT.A.StopFlag) break;

                        // In this mode, dosing with true starts at each new layer depth before the
                        // rings are cut.
                        if (DAT.A.KlebFlag)
                        {
                            KleberDosieren(true, out ErrorCode);
                            if (ErrorCode != 0 || DAT.A.StopFlag) break;
                        }


                        // Both directions trace each ring through its four corners, but in
                        // opposite order. The nonzero case runs along the RingMaxAch1 side toward
                        // RingMinAch2 first; the zero case runs toward RingMaxAch2 first.
                        if (zykdat.J_Fraesrichtung != 0)
                        {
                            // Gegenlauf
                            do
                            {
                                // RingAnfangAch2 is taken from the inset before it shrinks, so
                                // each ring starts at the level of the previous ring. Math.Max
                                // stops the inset at 0, which makes the last ring the full
                                // contour. With the example, the first ring starts at Ach2 0 and
                                // the last one at 10.
                                RingAnfangAch2 = BohrAchseEndeZielebene - RestWeg_S2;
                                RestWeg_S2 = Math.Max(0, RestWeg_S2 - RestWeg_S1);
                                RingMinAch1 = VerfahrAcheBeginn1 + RestWeg_S2;
                                RingMaxAch1 = VerfahrAcheBeginn2 - RestWeg_S2;
                                RingMinAch2 = BohrAchseBeginnZielebene + RestWeg_S2;
                                RingMaxAch2 = BohrAchseEndeZielebene - RestWeg_S2;

                                GeradeGedreht(3, 0, 1, RingMaxAch1, RingAnfangAch2, DrehWinkel, Mittelpunkt, zykdat.RunWithSpooler, out ErrorCode);
                                if (ErrorCode != 0 || DAT.A.StopFlag) break;

                                GeradeGedreht(3, 0, 1, RingMaxAch1, RingMinAch2, DrehWinkel, Mittelpunkt, zykdat.RunWithSpooler, out ErrorCode);
                                if (ErrorCode != 0 || DAT.A.StopFlag) break;

                                GeradeGedreht(3, 0, 1, RingMinAch1, RingMinAch2, DrehWinkel, Mittelpunkt, zykdat.RunWithSpooler, out ErrorCode);
                                if (ErrorCode != 0 || DAT.A.StopFlag) break;

                                GeradeGedreht(3, 0, 1, RingMinAch1, RingMaxAch2, DrehWinkel, Mittelpunkt, zykdat.RunWithSpooler, out ErrorCode);
                                if (ErrorCode != 0 || DAT.A.StopFlag) break;
                            } while (RestWeg_S2 > 0);

                            // After the loop the ring is still open at its start corner. Going to
                            // (RingMaxAch1, RingMaxAch2) and then back to RingAnfangAch2 closes
                            // it.
                            if (ErrorCode != 0 || DAT.A.StopFlag) break;
                            //letzter Ring schliessen
                            GeradeGedreht(3, 0, 1, RingMaxAch1, RingMaxAch2, DrehWinkel, Mittelpunkt, zykdat.RunWithSpooler, out ErrorCode);
                        }
                        else
                        {
                            // Gleichlauf
                            do
                            {
                                // RingAnfangAch2 is mirrored here from the opposite edge. With the
                                // example, the last ring starts at Ach2 -10 and is closed through
                                // (RingMaxAch1, RingMinAch2).
                                RingAnfangAch2 = BohrAchseBeginnZielebene + RestWeg_S2;
                                RestWeg_S2 = Math.Max(0, RestWeg_S2 - RestWeg_S1);
                                RingMinAch1 = VerfahrAcheBeginn1 + RestWeg_S2;
                                RingMaxAch1 = VerfahrAcheBeginn2 - RestWeg_S2;
                                RingMinAch2 = BohrAchseBeginnZielebene + RestWeg_S2;
                                RingMaxAch2 = BohrAchseEndeZielebene - RestWeg_S2;

                                GeradeGedreht(3, 0, 1, RingMaxAch1, RingAnfangAch2, DrehWinkel, Mittelpunkt, zykdat.RunWithSpooler, out ErrorCode);
                                if (ErrorCode != 0 || DAT.A.StopFlag) break;

                                GeradeGedreht(3, 0, 1, RingMaxAch1, RingMaxAch2, DrehWinkel, Mittelpunkt, zykdat.RunWithSpooler, out ErrorCode);
                                if (ErrorCode != 0 || DAT.A.StopFlag) break;

                                GeradeGedreht(3, 0, 1, RingMinAch1, RingMaxAch2, DrehWinkel, Mittelpunkt, zykdat.RunWithSpooler, out ErrorCode);
                                if (ErrorCode != 0 || DAT.A.StopFlag) break;

                                GeradeGedreht(3, 0, 1, RingMinAch1, RingMinAch2, DrehWinkel, Mittelpunkt, zykdat.RunWithSpooler, out ErrorCode);
                                if (ErrorCode != 0 || DAT.A.StopFlag) break;
                            } while (RestWeg_S2 > 0);

                            // Schleifen-Abbruch wg. Fehler
                            if (ErrorCode != 0 || DAT.A.StopFlag) break;

                            //letzter Ring schliessen
                            GeradeGedreht(3, 0, 1, RingMaxAch1, RingMinAch2, DrehWinkel, Mittelpunkt, zykdat.RunWithSpooler, out ErrorCode);
                        }
                        if (ErrorCode != 0 || DAT.A.StopFlag) break;

                        // Returns along the RingMaxAch1 side to the start of the last ring, so the
                        // full outer contour is traced.
                        GeradeGedreht(3, 0, 1, RingMaxAch1, RingAnfangAch2, DrehWinkel, Mittelpunkt, zykdat.RunWithSpooler, out ErrorCode);
                        if (ErrorCode != 0 || DAT.A.StopFlag) break;

                        if (DAT.A.KlebFlag == false)
                        {
                            // If LowSpeed is 1000 and bit 0x04 of ControlProps is clear, the tool
                            // goes back to the start point in the same move form used for the
                            // rapid moves above. Otherwise it goes back at the raised feed and
                            // then restores the cutting feed.
                            if (DAT.A.LowSpeed == 1000 && (DAT.COMD.ControlProps & 0x04) == 0)
                            {
                                GeradeGedreht(3, 0, 0, eKernRadius, eKernDurchmesser, DrehWinkel, Mittelpunkt, zykdat.RunWithSpooler, out ErrorCode);
                            }
                            else
                            {
                                // Rückfahrt mit erhöhtem Vorschub
                                SpeedFraesen = DAT.A.LowSpeed;
                                // Example: cutting feed 300 and VG01Max1Achs 2000 give min(2000,
                                // 1200) = 1200.
                                DAT.A.LowSpeed = Math.Min((double)DAT.A.VG01Max1Achs, 4 * SpeedFraesen);
                                if (gittern)
                                {
                                    if (zykdat.RunWithSpooler) myMoveKosy.SpoolUGerade(3, 0, 1, HelixEintauchPunkt1, HelixEintauchPunkt2, 0, 0, out ErrorCode); else myMoveKosy.UGerade(3, 0, 1, HelixEintauchPunkt1, HelixEintauchPunkt2, 0, 0, out ErrorCode);
                                }
                                else
                                {
                                    GeradeGedreht(3, 0, 1, eKernRadius, eKernDurchmesser, DrehWinkel, Mittelpunkt, zykdat.RunWithSpooler, out ErrorCode);
                                }
                                //  zurücksetzen des Vorschubs
                                DAT.A.LowSpeed = SpeedFraesen;
                            }
                            if (ErrorCode != 0 || DAT.A.StopFlag) break;
                        }

                        // Schleifen-Abbruch wg. Fehler
                        if (ErrorCode != 0 || DAT.A.StopFlag) break;
                    }
                    while (ActualZ < AbsolutTiefe);
                }
                break;
            }

            // Covers error 130, the breaks from the loop, and StopFlag. In all of these, the final
            // dosing and the retract are skipped.
            if (ErrorCode != 0 || DAT.A.StopFlag) return;

            if (DAT.A.KlebFlag)
            {
                // Dosing with false is called once after all layers. Without KlebFlag, DosierFlag
                // is set back to 1 instead.
                KleberDosieren(false, out ErrorCode);
            }
            else
            {
                // Dosierung
                DAT.A.DosierFlag = (DAT.A.DosierFlag & 0xFC) + 1;

                // The retract goes back to Mitte_Z - Sicherheitsabstand_Z, the same height as the
                // safety retract at the start.
                if (zykdat.RunWithSpooler) myMoveKosy.DosierenSpool(ref ErrorCode); else myOutCOM.Dosieren(ref ErrorCode);
            }
            if (ErrorCode != 0 || DAT.A.StopFlag) return;

            // Rueckzug
            if (zykdat.RunWithSpooler) myMoveKosy.SpoolUGerade(4, 0, 0, 0, 0, -ZS1, 0, out ErrorCode); else myMoveKosy.UGerade(4, 0, 0, 0, 0, -ZS1, 0, out ErrorCode);
        }

        /// <summary>
        /// Drills once to full depth. With Mitte_Z 0, B_Rueckzugsabstand 8 and depth 5, it moves to
        /// -2, drills to 5, returns to -2 and retracts to -8.
        /// </summary>
        private void BohrzyklusEinfach(STRUDAT.Strukturen.ZYKLUS_DATEN zykdat, out int ErrorCode)
        {
            double RuecknahmemassZ, Zus_Sich_Z, AbsolutTiefe, ZS1, ZS2;
            ErrorCode = 0;

            RuecknahmemassZ = zykdat.B_Rueckzugsabstand;
            Zus_Sich_Z = RuecknahmemassZ / 4;
            // ZS1, ZS2 and AbsolutTiefe are stored with negated signs and negated again in the
            // moves. The moves therefore target Mitte_Z - B, Mitte_Z - B/4 and Mitte_Z +
            // Z_GesamttiefeTasche.
            ZS1 = -(zykdat.Mitte_Z - RuecknahmemassZ);
            ZS2 = -(zykdat.Mitte_Z - Zus_Sich_Z);
            AbsolutTiefe = -(zykdat.Mitte_Z + zykdat.Z_GesamttiefeTasche);



            // Ruecknahme in Z
            if (zykdat.RunWithSpooler) myMoveKosy.SpoolUGerade(4, 0, 0, 0, 0, -ZS2, 0, out ErrorCode); else myMoveKosy.UGerade(4, 0, 0, 0, 0, -ZS2, 0, out ErrorCode);
            // The approach move runs before LowSpeed is changed. Only the drilling move and the
            // moves after it use zykdat.F_Vorschub.
            if (ErrorCode != 0 || DAT.A.StopFlag) return;


            // Vorschub fuer Bohrbewegung
            DAT.A.LowSpeed = zykdat.F_Vorschub;

            // Bohren auf Endtiefe
            if (zykdat.RunWithSpooler) myMoveKosy.SpoolUGerade(4, 0, -1, 0, 0, -AbsolutTiefe, 0, out ErrorCode); else myMoveKosy.UGerade(4, 0, -1, 0, 0, -AbsolutTiefe, 0, out ErrorCode);
            // Drilling passes -1 as the third argument, the same value the return move below uses
            // outside the special case.
            if (ErrorCode != 0 || DAT.A.StopFlag) return;

            // For this Kundennummer, the return to Mitte_Z - B/4 passes 0 as the third argument
            // instead of -1.
            if (DAT.A.Kundennummer == 25642)
            {
                if (zykdat.RunWithSpooler) myMoveKosy.SpoolUGerade(4, 0, 0, 0, 0, -ZS2, 0, out ErrorCode); else myMoveKosy.UGerade(4, 0, 0, 0, 0, -ZS2, 0, out ErrorCode);
            }
            else
            {
                if (zykdat.RunWithSpooler) myMoveKosy.SpoolUGerade(4, 0, -1, 0, 0, -ZS2, 0, out ErrorCode); else myMoveKosy.UGerade(4, 0, -1, 0, 0, -ZS2, 0, out ErrorCode);
            }
            // Without this check the final retract would run even after a failed or stopped return
            // move.
            if (ErrorCode != 0 || DAT.A.StopFlag) return;

            // Ende mit Rückzug (hier allein auf Z)
            if (zykdat.RunWithSpooler) myMoveKosy.SpoolUGerade(4, 0, 0, 0, 0, -ZS1, 0, out ErrorCode); else myMoveKosy.UGerade(4, 0, 0, 0, 0, -ZS1, 0, out ErrorCode);
        }

        // Interpretieren als NC_Datensatz.
        public void ToolsNcDatenAusfuehren(int Startindex, ref int ErrorCode)
        {
            // Runs the stored DAT.A.ToolsNcDaten from Startindex; ErrorCode is passed by ref
            // straight to the overload.
            ToolsNcDatenAusfuehren(DAT.A.ToolsNcDaten, Startindex, ref ErrorCode);
        }
    }
}
