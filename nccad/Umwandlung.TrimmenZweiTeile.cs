/*
 * Trims two picked CAD elements of the active file against each other at their intersection.
 * TrimmenZweiTeile looks up both entries in DAT.A.CAD_Daten[DAT.A.FileNr] and picks a routine by
 * the type pair: line/line, line/arc, arc/line or arc/arc. The matching intersection routine
 * decides whether there is anything to trim. When it returns false, a localized message is shown
 * and the method returns. The trimming helpers take the shared static points
 * frmMaster.Schnittpunkt1 and Schnittpunkt2 and the flags EinSchnittpunkt and ZweiSchnittpunkte,
 * which TrimmenZweiTeile reads only after the matching intersection call has returned true. After
 * a line has been trimmed, its Origin is reset from its new geometry, while trimmed arcs keep
 * their Origin.
 */
namespace nccad
{
    using System;

    using System.Windows.Forms;


    using MWBridge;

    internal partial class Umwandlung
    {
        /// <summary>
        /// Trims part ZTeil1 against part ZTeil2, each passed by ref so the stored entries are
        /// edited in place. X1Verkuerzt/Y1Verkuerzt is the picked point of part 1 and
        /// X2Verkuerzt/Y2Verkuerzt that of part 2; the arc helpers compare them exactly with an
        /// arc's start point to decide which end moves. A type pair not covered by the four
        /// branches falls through all of them, so nothing changes and no message appears.
        /// </summary>
        public static void TrimmenZweiTeile(int ZTeil1, int ZTeil2, double X1Verkuerzt, double Y1Verkuerzt, double X2Verkuerzt, double Y2Verkuerzt, frmMaster MyForm)
        {
            // Holds the result of whichever intersection test the chosen branch runs; true means
            // the trim routines may be called.
            bool schnitt;
            // An undo snapshot is saved only when both indices are non-zero; with index 0 for
            // either part, trimming below still runs but no snapshot is taken. The snapshot comes
            // before any type or intersection check, so it exists even when the method later
            // returns with a message.
            if (ZTeil1 != 0 && ZTeil2 != 0)
            {
                //-----UNDO1-------------------------------------------------------
                //Autotrimmen Teil1 wurde gewählt
                bool ok = MyForm.Undo_Save();
                // The undo button is enabled only when saving succeeded; a failed save leaves the
                // button as it was.
                if (ok)
                    MyForm.btnUndo.Enabled = true;
            }

            // Line/line case. No one-point or two-point flag is consulted here: whenever an
            // intersection exists, the one-point routine is used.
            if (DAT.A.CAD_Daten[DAT.A.FileNr][ZTeil1].Typ == (int)DAT.A.CAD_Typ.Gerade && DAT.A.CAD_Daten[DAT.A.FileNr][ZTeil2].Typ == (int)DAT.A.CAD_Typ.Gerade)
            {
                schnitt = BerechneSchnittpunktGeraden(DAT.A.CAD_Daten[DAT.A.FileNr][ZTeil1].Gerade, DAT.A.CAD_Daten[DAT.A.FileNr][ZTeil2].Gerade);
                if (schnitt)
                {
                    // Each line travels with its own picked point. Afterwards the Origin of each
                    // line is reset: to its midpoint M when Gerade.Flag_BP is 3, otherwise to its
                    // first point P1. All three coordinates, including Z, come from that same
                    // point.
                    VerkuerzenGeradeGerade1SPTrim2(ref DAT.A.CAD_Daten[DAT.A.FileNr][ZTeil1], X1Verkuerzt, Y1Verkuerzt, ref DAT.A.CAD_Daten[DAT.A.FileNr][ZTeil2], X2Verkuerzt, Y2Verkuerzt);
                    //Origin updaten für ZTeil 1

                    if (DAT.A.CAD_Daten[DAT.A.FileNr][ZTeil1].Gerade.Flag_BP == 3)
                    {
                        //Wenn Mittelpunkt jetzt aktiv ist
                        DAT.A.CAD_Daten[DAT.A.FileNr][ZTeil1].Origin.X = DAT.A.CAD_Daten[DAT.A.FileNr][ZTeil1].Gerade.M.X;
                        DAT.A.CAD_Daten[DAT.A.FileNr][ZTeil1].Origin.Y = DAT.A.CAD_Daten[DAT.A.FileNr][ZTeil1].Gerade.M.Y;
                        DAT.A.CAD_Daten[DAT.A.FileNr][ZTeil1].Origin.Z = DAT.A.CAD_Daten[DAT.A.FileNr][ZTeil1].Gerade.M.Z;
                    }
                    else
                    {
                        //wenn Anfangspunkt des Geradensatzes aktiv ist
                        DAT.A.CAD_Daten[DAT.A.FileNr][ZTeil1].Origin.X = DAT.A.CAD_Daten[DAT.A.FileNr][ZTeil1].Gerade.P1.X;
                        DAT.A.CAD_Daten[DAT.A.FileNr][ZTeil1].Origin.Y = DAT.A.CAD_Daten[DAT.A.FileNr][ZTeil1].Gerade.P1.Y;
                        DAT.A.CAD_Daten[DAT.A.FileNr][ZTeil1].Origin.Z = DAT.A.CAD_Daten[DAT.A.FileNr][ZTeil1].Gerade.P1.Z;
                    }

                    //Origin updaten für ZTeil 2
                    if (DAT.A.CAD_Daten[DAT.A.FileNr][ZTeil2].Gerade.Flag_BP == 3)
                    {
                        //wenn Mittelpunkt aktiv ist
                        DAT.A.CAD_Daten[DAT.A.FileNr][ZTeil2].Origin.X = DAT.A.CAD_Daten[DAT.A.FileNr][ZTeil2].Gerade.M.X;
                        DAT.A.CAD_Daten[DAT.A.FileNr][ZTeil2].Origin.Y = DAT.A.CAD_Daten[DAT.A.FileNr][ZTeil2].Gerade.M.Y;
                        DAT.A.CAD_Daten[DAT.A.FileNr][ZTeil2].Origin.Z = DAT.A.CAD_Daten[DAT.A.FileNr][ZTeil2].Gerade.M.Z;
                    }
                    else
                    {
                        //wenn Anfangspunkt aktiv ist
                        DAT.A.CAD_Daten[DAT.A.FileNr][ZTeil2].Origin.X = DAT.A.CAD_Daten[DAT.A.FileNr][ZTeil2].Gerade.P1.X;
                        DAT.A.CAD_Daten[DAT.A.FileNr][ZTeil2].Origin.Y = DAT.A.CAD_Daten[DAT.A.FileNr][ZTeil2].Gerade.P1.Y;
                        DAT.A.CAD_Daten[DAT.A.FileNr][ZTeil2].Origin.Z = DAT.A.CAD_Daten[DAT.A.FileNr][ZTeil2].Gerade.P1.Z;
                    }
                }
                else
                {
                    // No intersection: shows localized text 5003 and returns, so neither part is
                    // trimmed, although an undo snapshot may already have been saved above.
                    _ = MessageBox.Show(Sprache_nccad.TexteNccad.GetText(5003));
                    return;
                }
            }
            else if (DAT.A.CAD_Daten[DAT.A.FileNr][ZTeil1].Typ == (int)DAT.A.CAD_Typ.Gerade && DAT.A.CAD_Daten[DAT.A.FileNr][ZTeil2].Typ == (int)DAT.A.CAD_Typ.Kreisbogen)
            {
                // Line/arc case. The line is passed first and the arc second, the same order the
                // arc/line branch below produces by swapping.
                schnitt = BerechneSchnittpunktGeradeBogen(DAT.A.CAD_Daten[DAT.A.FileNr][ZTeil1].Gerade, DAT.A.CAD_Daten[DAT.A.FileNr][ZTeil2].KreisBogen);
                if (schnitt)
                {
                    // Exactly one of the two flags must be set. If both or neither are set, no
                    // trim routine runs, nothing changes and no message is shown.
                    if (frmMaster.EinSchnittpunkt && !frmMaster.ZweiSchnittpunkte)
                    {
                        // One intersection: the line keeps its pick X1/Y1 and the arc its pick
                        // X2/Y2. Only the line's Origin is updated afterwards; the arc's Origin is
                        // left untouched in this method.
                        VerkuerzenGeradeBogen1SPTrim2(ref DAT.A.CAD_Daten[DAT.A.FileNr][ZTeil1], X1Verkuerzt, Y1Verkuerzt, ref DAT.A.CAD_Daten[DAT.A.FileNr][ZTeil2], X2Verkuerzt, Y2Verkuerzt);

                        //Origin updaten für ZTeil 1

                        if (DAT.A.CAD_Daten[DAT.A.FileNr][ZTeil1].Gerade.Flag_BP == 3)
                        {
                            //Wenn Mittelpunkt jetzt aktiv ist
                            DAT.A.CAD_Daten[DAT.A.FileNr][ZTeil1].Origin.X = DAT.A.CAD_Daten[DAT.A.FileNr][ZTeil1].Gerade.M.X;
                            DAT.A.CAD_Daten[DAT.A.FileNr][ZTeil1].Origin.Y = DAT.A.CAD_Daten[DAT.A.FileNr][ZTeil1].Gerade.M.Y;
                            DAT.A.CAD_Daten[DAT.A.FileNr][ZTeil1].Origin.Z = DAT.A.CAD_Daten[DAT.A.FileNr][ZTeil1].Gerade.M.Z;
                        }
                        else
                        {
                            //wenn Anfangspunkt des Geradensatzes aktiv ist
                            DAT.A.CAD_Daten[DAT.A.FileNr][ZTeil1].Origin.X = DAT.A.CAD_Daten[DAT.A.FileNr][ZTeil1].Gerade.P1.X;
                            DAT.A.CAD_Daten[DAT.A.FileNr][ZTeil1].Origin.Y = DAT.A.CAD_Daten[DAT.A.FileNr][ZTeil1].Gerade.P1.Y;
                            DAT.A.CAD_Daten[DAT.A.FileNr][ZTeil1].Origin.Z = DAT.A.CAD_Daten[DAT.A.FileNr][ZTeil1].Gerade.P1.Z;
                        }
                    }
                    else if (!frmMaster.EinSchnittpunkt && frmMaster.ZweiSchnittpunkte)
                    {
                        // Two intersections: SchnittpunktAmNaechsten receives only part 1's picked
                        // point, here the line's, and runs before the two-point trim routine.
                        SchnittpunktAmNaechsten(X1Verkuerzt, Y1Verkuerzt);
                        VerkuerzenGeradeBogen2SpTrim2(ref DAT.A.CAD_Daten[DAT.A.FileNr][ZTeil1], X1Verkuerzt, Y1Verkuerzt, ref DAT.A.CAD_Daten[DAT.A.FileNr][ZTeil2], X2Verkuerzt, Y2Verkuerzt);

                        //Origin updaten für ZTeil 1
                        if (DAT.A.CAD_Daten[DAT.A.FileNr][ZTeil1].Gerade.Flag_BP == 3)
                        {
                            //Wenn Mittelpunkt jetzt aktiv ist
                            DAT.A.CAD_Daten[DAT.A.FileNr][ZTeil1].Origin.X = DAT.A.CAD_Daten[DAT.A.FileNr][ZTeil1].Gerade.M.X;
                            DAT.A.CAD_Daten[DAT.A.FileNr][ZTeil1].Origin.Y = DAT.A.CAD_Daten[DAT.A.FileNr][ZTeil1].Gerade.M.Y;
                            DAT.A.CAD_Daten[DAT.A.FileNr][ZTeil1].Origin.Z = DAT.A.CAD_Daten[DAT.A.FileNr][ZTeil1].Gerade.M.Z;
                        }
                        else
                        {
                            //wenn Anfangspunkt des Geradensatzes aktiv ist
                            DAT.A.CAD_Daten[DAT.A.FileNr][ZTeil1].Origin.X = DAT.A.CAD_Daten[DAT.A.FileNr][ZTeil1].Gerade.P1.X;
                            DAT.A.CAD_Daten[DAT.A.FileNr][ZTeil1].Origin.Y = DAT.A.CAD_Daten[DAT.A.FileNr][ZTeil1].Gerade.P1.Y;
                            DAT.A.CAD_Daten[DAT.A.FileNr][ZTeil1].Origin.Z = DAT.A.CAD_Daten[DAT.A.FileNr][ZTeil1].Gerade.P1.Z;
                        }
                    }
                }
                else
                {
                    _ = MessageBox.Show(Sprache_nccad.TexteNccad.GetText(5003));
                    return;
                }
            }
            else if (DAT.A.CAD_Daten[DAT.A.FileNr][ZTeil1].Typ == (int)DAT.A.CAD_Typ.Kreisbogen && DAT.A.CAD_Daten[DAT.A.FileNr][ZTeil2].Typ == (int)DAT.A.CAD_Typ.Gerade)
            {
                // Arc/line case. Arguments are swapped so the line (ZTeil2) goes first, matching
                // the line/arc routines; each part still travels with its own picked point.
                schnitt = BerechneSchnittpunktGeradeBogen(DAT.A.CAD_Daten[DAT.A.FileNr][ZTeil2].Gerade, DAT.A.CAD_Daten[DAT.A.FileNr][ZTeil1].KreisBogen);
                if (schnitt)
                {
                    if (frmMaster.EinSchnittpunkt && !frmMaster.ZweiSchnittpunkte)
                    {
                        // Part 2 is the line in this branch, so its Origin is the one reset below,
                        // by the same Flag_BP rule as above.
                        VerkuerzenGeradeBogen1SPTrim2(ref DAT.A.CAD_Daten[DAT.A.FileNr][ZTeil2], X2Verkuerzt, Y2Verkuerzt, ref DAT.A.CAD_Daten[DAT.A.FileNr][ZTeil1], X1Verkuerzt, Y1Verkuerzt);

                        //Origin updaten für ZTeil 2

                        if (DAT.A.CAD_Daten[DAT.A.FileNr][ZTeil2].Gerade.Flag_BP == 3)
                        {
                            //Wenn Mittelpunkt jetzt aktiv ist
                            DAT.A.CAD_Daten[DAT.A.FileNr][ZTeil2].Origin.X = DAT.A.CAD_Daten[DAT.A.FileNr][ZTeil2].Gerade.M.X;
                            DAT.A.CAD_Daten[DAT.A.FileNr][ZTeil2].Origin.Y = DAT.A.CAD_Daten[DAT.A.FileNr][ZTeil2].Gerade.M.Y;
                            DAT.A.CAD_Daten[DAT.A.FileNr][ZTeil2].Origin.Z = DAT.A.CAD_Daten[DAT.A.FileNr][ZTeil2].Gerade.M.Z;
                        }
                        else
                        {
                            //wenn Anfangspunkt des Geradensatzes aktiv ist
                            DAT.A.CAD_Daten[DAT.A.FileNr][ZTeil2].Origin.X = DAT.A.CAD_Daten[DAT.A.FileNr][ZTeil2].Gerade.P1.X;
                            DAT.A.CAD_Daten[DAT.A.FileNr][ZTeil2].Origin.Y = DAT.A.CAD_Daten[DAT.A.FileNr][ZTeil2].Gerade.P1.Y;
                            DAT.A.CAD_Daten[DAT.A.FileNr][ZTeil2].Origin.Z = DAT.A.CAD_Daten[DAT.A.FileNr][ZTeil2].Gerade.P1.Z;
                        }
                    }
                    else if (!frmMaster.EinSchnittpunkt && frmMaster.ZweiSchnittpunkte)
                    {
                        // Unlike the trim call, SchnittpunktAmNaechsten still gets
                        // X1Verkuerzt/Y1Verkuerzt, which in this branch is the arc's picked point,
                        // not the line's.
                        SchnittpunktAmNaechsten(X1Verkuerzt, Y1Verkuerzt);
                        VerkuerzenGeradeBogen2SpTrim2(ref DAT.A.CAD_Daten[DAT.A.FileNr][ZTeil2], X2Verkuerzt, Y2Verkuerzt, ref DAT.A.CAD_Daten[DAT.A.FileNr][ZTeil1], X1Verkuerzt, Y1Verkuerzt);

                        //Origin updaten für ZTeil 2

                        if (DAT.A.CAD_Daten[DAT.A.FileNr][ZTeil2].Gerade.Flag_BP == 3)
                        {
                            //Wenn Mittelpunkt jetzt aktiv ist
                            DAT.A.CAD_Daten[DAT.A.FileNr][ZTeil2].Origin.X = DAT.A.CAD_Daten[DAT.A.FileNr][ZTeil2].Gerade.M.X;
                            DAT.A.CAD_Daten[DAT.A.FileNr][ZTeil2].Origin.Y = DAT.A.CAD_Daten[DAT.A.FileNr][ZTeil2].Gerade.M.Y;
                            DAT.A.CAD_Daten[DAT.A.FileNr][ZTeil2].Origin.Z = DAT.A.CAD_Daten[DAT.A.FileNr][ZTeil2].Gerade.M.Z;
                        }
                        else
                        {
                            //wenn Anfangspunkt des Geradensatzes aktiv ist
                            DAT.A.CAD_Daten[DAT.A.FileNr][ZTeil2].Origin.X = DAT.A.CAD_Daten[DAT.A.FileNr][ZTeil2].Gerade.P1.X;
                            DAT.A.CAD_Daten[DAT.A.FileNr][ZTeil2].Origin.Y = DAT.A.CAD_Daten[DAT.A.FileNr][ZTeil2].Gerade.P1.Y;
                            DAT.A.CAD_Daten[DAT.A.FileNr][ZTeil2].Origin.Z = DAT.A.CAD_Daten[DAT.A.FileNr][ZTeil2].Gerade.P1.Z;
                        }
                    }
                }
                else
                {
                    _ = MessageBox.Show(Sprache_nccad.TexteNccad.GetText(5003));
                    return;
                }
            }
            else if (DAT.A.CAD_Daten[DAT.A.FileNr][ZTeil1].Typ == (int)DAT.A.CAD_Typ.Kreisbogen && DAT.A.CAD_Daten[DAT.A.FileNr][ZTeil2].Typ == (int)DAT.A.CAD_Typ.Kreisbogen)
            {
                // Arcs with equal centre X, centre Y and radius are refused with text 5007 before
                // any intersection is computed. The comparison is exact double equality and
                // ignores Z, so centres that differ only by rounding go on to the intersection
                // test.
                if (DAT.A.CAD_Daten[DAT.A.FileNr][ZTeil1].KreisBogen.M.X == DAT.A.CAD_Daten[DAT.A.FileNr][ZTeil2].KreisBogen.M.X
                    && DAT.A.CAD_Daten[DAT.A.FileNr][ZTeil1].KreisBogen.M.Y == DAT.A.CAD_Daten[DAT.A.FileNr][ZTeil2].KreisBogen.M.Y
                    && DAT.A.CAD_Daten[DAT.A.FileNr][ZTeil1].KreisBogen.Radius == DAT.A.CAD_Daten[DAT.A.FileNr][ZTeil2].KreisBogen.Radius)
                {
                    _ = MessageBox.Show(Sprache_nccad.TexteNccad.GetText(5007));
                    return;
                }

                // Arc/arc: unlike the branches involving a line, neither arc's Origin is reset
                // after trimming.
                schnitt = BerechneSchnittpunktBogenBogen(DAT.A.CAD_Daten[DAT.A.FileNr][ZTeil1].KreisBogen, DAT.A.CAD_Daten[DAT.A.FileNr][ZTeil2].KreisBogen);
                if (schnitt)
                {
                    // As in the other branches, both flags set or both cleared means no routine
                    // runs and no message is shown.
                    if (frmMaster.EinSchnittpunkt && !frmMaster.ZweiSchnittpunkte)
                    {
                        VerkuerzenBogenBogen1SPTrim2(ref DAT.A.CAD_Daten[DAT.A.FileNr][ZTeil1], X1Verkuerzt, Y1Verkuerzt, ref DAT.A.CAD_Daten[DAT.A.FileNr][ZTeil2], X2Verkuerzt, Y2Verkuerzt);
                    }
                    else if (!frmMaster.EinSchnittpunkt && frmMaster.ZweiSchnittpunkte)
                    {
                        // Both arc routines keep ZTeil1 first with X1/Y1 and ZTeil2 second with
                        // X2/Y2; SchnittpunktAmNaechsten again gets part 1's pick.
                        SchnittpunktAmNaechsten(X1Verkuerzt, Y1Verkuerzt);
                        VerkuerzenBogenBogen2SPTrim2(ref DAT.A.CAD_Daten[DAT.A.FileNr][ZTeil1], X1Verkuerzt, Y1Verkuerzt, ref DAT.A.CAD_Daten[DAT.A.FileNr][ZTeil2], X2Verkuerzt, Y2Verkuerzt);
                    }
                }
                else
                {
                    _ = MessageBox.Show(Sprache_nccad.TexteNccad.GetText(5003));
                    return;
                }
            }
        }

        /// <summary>
        /// Two-intersection trim of two arcs. Both shared intersection points are classified on
        /// both arcs with CheckPunktBogen. Depending on the pattern of the four results, one end of
        /// each arc moves to Schnittpunkt2 or to Schnittpunkt1; if no pattern matches, no point
        /// moves. In every case Zentriwinkel is recomputed for both arcs, and the arcs are assigned
        /// back to the ref parameters at the end.
        /// </summary>
        private static void VerkuerzenBogenBogen2SPTrim2(ref STRUDAT.Strukturen.CAD_DATEN cad_daten1, double X1, double Y1, ref STRUDAT.Strukturen.CAD_DATEN cad_daten2, double X2, double Y2)
        {
            STRUDAT.Strukturen.KREISUNDBOGEN bogen1 = new STRUDAT.Strukturen.KREISUNDBOGEN();
            STRUDAT.Strukturen.KREISUNDBOGEN bogen2 = new STRUDAT.Strukturen.KREISUNDBOGEN();


            double bX1Startpunkt, bY1Startpunkt, bX1Endpunkt, bY1Endpunkt, bX1Mittelpunkt, bY1Mittelpunkt, bE1Winkel, bE1Start, bE1Radius;
            int iE1Punkt1, iE1Punkt2;
            double bX2Startpunkt, bY2Startpunkt, bX2Endpunkt, bY2Endpunkt, bX2Mittelpunkt, bY2Mittelpunkt, bE2Winkel, bE2Start, bE2Radius;
            int iE2Punkt1, iE2Punkt2;

            // The fields are unpacked into locals only to feed CheckPunktBogen; the edits
            // themselves are made on bogen1 and bogen2.
            bogen1 = cad_daten1.KreisBogen;
            bX1Startpunkt = bogen1.Startpunkt.X;
            bY1Startpunkt = bogen1.Startpunkt.Y;
            bX1Mittelpunkt = bogen1.M.X;
            bY1Mittelpunkt = bogen1.M.Y;
            bE1Winkel = bogen1.Endwinkel;
            bE1Start = bogen1.Startwinkel;
            bE1Radius = bogen1.Radius;
            bX1Endpunkt = bogen1.Endpunkt.X;
            bY1Endpunkt = bogen1.Endpunkt.Y;

            bogen2 = cad_daten2.KreisBogen;
            bX2Startpunkt = bogen2.Startpunkt.X;
            bY2Startpunkt = bogen2.Startpunkt.Y;
            bX2Mittelpunkt = bogen2.M.X;
            bY2Mittelpunkt = bogen2.M.Y;
            bE2Winkel = bogen2.Endwinkel;
            bE2Start = bogen2.Startwinkel;
            bE2Radius = bogen2.Radius;
            bX2Endpunkt = bogen2.Endpunkt.X;
            bY2Endpunkt = bogen2.Endpunkt.Y;

            //prüfen, welche Punkte im gefunden Schnittpunkt 1 zulässig sind
            iE1Punkt1 = CheckPunktBogen(bX1Startpunkt, bY1Startpunkt, bX1Endpunkt, bY1Endpunkt, bX1Mittelpunkt, bY1Mittelpunkt, bE1Radius, bE1Start, bE1Winkel, frmMaster.Schnittpunkt1.X, frmMaster.Schnittpunkt1.Y);

            //prüfen, welche Punkte im gefunden Schnittpunkt 2 zulässig sind
            iE1Punkt2 = CheckPunktBogen(bX1Startpunkt, bY1Startpunkt, bX1Endpunkt, bY1Endpunkt, bX1Mittelpunkt, bY1Mittelpunkt, bE1Radius, bE1Start, bE1Winkel, frmMaster.Schnittpunkt2.X, frmMaster.Schnittpunkt2.Y);

            //prüfen, welche Punkte im gefunden Schnittpunkt 1 zulässig sind
            iE2Punkt1 = CheckPunktBogen(bX2Startpunkt, bY2Startpunkt, bX2Endpunkt, bY2Endpunkt, bX2Mittelpunkt, bY2Mittelpunkt, bE2Radius, bE2Start, bE2Winkel, frmMaster.Schnittpunkt1.X, frmMaster.Schnittpunkt1.Y);

            //prüfen, welche Punkte im gefunden Schnittpunkt 2 zulässig sind
            iE2Punkt2 = CheckPunktBogen(bX2Startpunkt, bY2Startpunkt, bX2Endpunkt, bY2Endpunkt, bX2Mittelpunkt, bY2Mittelpunkt, bE2Radius, bE2Start, bE2Winkel, frmMaster.Schnittpunkt2.X, frmMaster.Schnittpunkt2.Y);

            // Any of these four combinations moves both arcs to Schnittpunkt2; the second and
            // third alternatives do not look at iE2Punkt1. None of them has iE1Punkt1 and
            // iE2Punkt1 both 0, so this branch and the Schnittpunkt1 branch below can never both
            // match.
            if ((iE1Punkt1 == 0 && iE1Punkt2 == 0 && iE2Punkt1 == -1 && iE2Punkt2 == 0)
                || (iE1Punkt1 == -1 && iE1Punkt2 == 0 && iE2Punkt2 == 0)
                || (iE1Punkt1 == 1 && iE1Punkt2 == 0 && iE2Punkt2 == 0)
                || (iE1Punkt1 == 1 && iE1Punkt2 == 1 && iE2Punkt1 == 1 && iE2Punkt2 == 0))
            {
                // The picked point chooses the end. An exact match with the start point moves the
                // start; any other value, including a pick that is neither end, moves the end. The
                // test reads Startpunkt before it is overwritten.
                if (X1 == bogen1.Startpunkt.X && Y1 == bogen1.Startpunkt.Y)
                {
                    bogen1.Startpunkt.X = frmMaster.Schnittpunkt2.X;
                    bogen1.Startpunkt.Y = frmMaster.Schnittpunkt2.Y;
                    // The angle is recomputed with DrehWink from the vector centre M to the new
                    // point, so Startwinkel is derived from the same point now stored in
                    // Startpunkt.
                    bogen1.Startwinkel = MAGL.TrigonometrieGeometrie.DrehWink((frmMaster.Schnittpunkt2.X - bogen1.M.X), (frmMaster.Schnittpunkt2.Y - bogen1.M.Y));
                }
                else
                {
                    bogen1.Endpunkt.X = frmMaster.Schnittpunkt2.X;
                    bogen1.Endpunkt.Y = frmMaster.Schnittpunkt2.Y;
                    bogen1.Endwinkel = MAGL.TrigonometrieGeometrie.DrehWink((frmMaster.Schnittpunkt2.X - bogen1.M.X), (frmMaster.Schnittpunkt2.Y - bogen1.M.Y));
                }

                // Arc 2 is handled the same way with its own pick X2/Y2, independently of which
                // end of arc 1 moved.
                if (X2 == bogen2.Startpunkt.X && Y2 == bogen2.Startpunkt.Y)
                {
                    bogen2.Startpunkt.X = frmMaster.Schnittpunkt2.X;
                    bogen2.Startpunkt.Y = frmMaster.Schnittpunkt2.Y;
                    bogen2.Startwinkel = MAGL.TrigonometrieGeometrie.DrehWink((frmMaster.Schnittpunkt2.X - bogen2.M.X), (frmMaster.Schnittpunkt2.Y - bogen2.M.Y));
                }
                else
                {
                    bogen2.Endpunkt.X = frmMaster.Schnittpunkt2.X;
                    bogen2.Endpunkt.Y = frmMaster.Schnittpunkt2.Y;
                    bogen2.Endwinkel = MAGL.TrigonometrieGeometrie.DrehWink((frmMaster.Schnittpunkt2.X - bogen2.M.X), (frmMaster.Schnittpunkt2.Y - bogen2.M.Y));
                }
            }
            else if (iE1Punkt1 == 0 && iE2Punkt1 == 0)
            {
                // Here both arcs are cut at Schnittpunkt1 instead, using the same start-or-end
                // rule as above.
                if (X1 == bogen1.Startpunkt.X && Y1 == bogen1.Startpunkt.Y)
                {
                    bogen1.Startpunkt.X = frmMaster.Schnittpunkt1.X;
                    bogen1.Startpunkt.Y = frmMaster.Schnittpunkt1.Y;
                    bogen1.Startwinkel = MAGL.TrigonometrieGeometrie.DrehWink((frmMaster.Schnittpunkt1.X - bogen1.M.X), (frmMaster.Schnittpunkt1.Y - bogen1.M.Y));
                }
                else
                {
                    bogen1.Endpunkt.X = frmMaster.Schnittpunkt1.X;
                    bogen1.Endpunkt.Y = frmMaster.Schnittpunkt1.Y;
                    bogen1.Endwinkel = MAGL.TrigonometrieGeometrie.DrehWink((frmMaster.Schnittpunkt1.X - bogen1.M.X), (frmMaster.Schnittpunkt1.Y - bogen1.M.Y));
                }

                if (X2 == bogen2.Startpunkt.X && Y2 == bogen2.Startpunkt.Y)
                {
                    bogen2.Startpunkt.X = frmMaster.Schnittpunkt1.X;
                    bogen2.Startpunkt.Y = frmMaster.Schnittpunkt1.Y;
                    bogen2.Startwinkel = MAGL.TrigonometrieGeometrie.DrehWink((frmMaster.Schnittpunkt1.X - bogen2.M.X), (frmMaster.Schnittpunkt1.Y - bogen2.M.Y));
                }
                else
                {
                    bogen2.Endpunkt.X = frmMaster.Schnittpunkt1.X;
                    bogen2.Endpunkt.Y = frmMaster.Schnittpunkt1.Y;
                    bogen2.Endwinkel = MAGL.TrigonometrieGeometrie.DrehWink((frmMaster.Schnittpunkt1.X - bogen2.M.X), (frmMaster.Schnittpunkt1.Y - bogen2.M.Y));
                }
            }

            // Zentriwinkel is recomputed whether or not an end moved. If Startwinkel > Endwinkel,
            // it is their difference; otherwise the span wraps through 2π. Examples: start 1.0,
            // end 0.5 gives 0.5; start 0.5, end 1.0 gives 2π − 1.0 + 0.5 ≈ 5.783; equal angles
            // give 2π, a full circle.
            if (bogen1.Startwinkel > bogen1.Endwinkel)
            {
                bogen1.Zentriwinkel = bogen1.Startwinkel - bogen1.Endwinkel;
            }
            else
            {
                bogen1.Zentriwinkel = 2 * Math.PI - bogen1.Endwinkel + bogen1.Startwinkel;
            }

            // Same rule for arc 2. For example, start 3.0 and end 1.0 give 2.0, while start 1.0
            // and end 3.0 give 2π − 2.0 ≈ 4.283.
            if (bogen2.Startwinkel > bogen2.Endwinkel)
            {
                bogen2.Zentriwinkel = bogen2.Startwinkel - bogen2.Endwinkel;
            }
            else
            {
                bogen2.Zentriwinkel = 2 * Math.PI - bogen2.Endwinkel + bogen2.Startwinkel;
            }

            // Writes the edited arcs into the caller's entries through the ref parameters; the
            // other fields of cad_daten1 and cad_daten2, such as Origin and Typ, are not assigned
            // here.
            cad_daten1.KreisBogen = bogen1;
            cad_daten2.KreisBogen = bogen2;
        }

        /// <summary>
        /// One-intersection trim of two arcs. Both arcs are tested against Schnittpunkt1 only, and
        /// only when CheckPunktBogen returns 0 for both does each arc get one end moved there.
        /// XBogen1/YBogen1 and XBogen2/YBogen2 choose the end per arc, as in the two-point routine.
        /// Zentriwinkel is recomputed either way and both arcs are assigned back to the ref
        /// parameters.
        /// </summary>
        private static void VerkuerzenBogenBogen1SPTrim2(ref STRUDAT.Strukturen.CAD_DATEN cad_daten1, double XBogen1, double YBogen1, ref STRUDAT.Strukturen.CAD_DATEN cad_daten2, double XBogen2, double YBogen2)
        {
            double bX1Startpunkt, bY1Startpunkt, bX1Endpunkt, bY1Endpunkt, bX1Mittelpunkt, bY1Mittelpunkt, bE1Endwinkel, bE1Startwinkel, bE1Radius;
            int iE1Punkt;
            double bX2Startpunkt, bY2Startpunkt, bX2Endpunkt, bY2Endpunkt, bX2Mittelpunkt, bY2Mittelpunkt, bE2Endwinkel, bE2Startwinkel, bE2Radius;
            int iE2Punkt;

            STRUDAT.Strukturen.KREISUNDBOGEN bogen1 = new STRUDAT.Strukturen.KREISUNDBOGEN();
            STRUDAT.Strukturen.KREISUNDBOGEN bogen2 = new STRUDAT.Strukturen.KREISUNDBOGEN();

            // The locals feed CheckPunktBogen in this order: start point, end point, centre,
            // radius, start angle, end angle, then the point to classify.
            bogen1 = cad_daten1.KreisBogen;
            bX1Startpunkt = bogen1.Startpunkt.X;
            bY1Startpunkt = bogen1.Startpunkt.Y;
            bX1Mittelpunkt = bogen1.M.X;
            bY1Mittelpunkt = bogen1.M.Y;
            bE1Endwinkel = bogen1.Endwinkel;
            bE1Startwinkel = bogen1.Startwinkel;
            bE1Radius = bogen1.Radius;
            bX1Endpunkt = bogen1.Endpunkt.X;
            bY1Endpunkt = bogen1.Endpunkt.Y;

            bogen2 = cad_daten2.KreisBogen;
            bX2Startpunkt = bogen2.Startpunkt.X;
            bY2Startpunkt = bogen2.Startpunkt.Y;
            bX2Mittelpunkt = bogen2.M.X;
            bY2Mittelpunkt = bogen2.M.Y;
            bE2Endwinkel = bogen2.Endwinkel;
            bE2Startwinkel = bogen2.Startwinkel;
            bE2Radius = bogen2.Radius;
            bX2Endpunkt = bogen2.Endpunkt.X;
            bY2Endpunkt = bogen2.Endpunkt.Y;

            // Schnittpunkt2 is not consulted in this routine; both arcs are classified against the
            // same point Schnittpunkt1.
            iE1Punkt = CheckPunktBogen(bX1Startpunkt, bY1Startpunkt, bX1Endpunkt, bY1Endpunkt, bX1Mittelpunkt, bY1Mittelpunkt, bE1Radius, bE1Startwinkel, bE1Endwinkel, frmMaster.Schnittpunkt1.X, frmMaster.Schnittpunkt1.Y);
            iE2Punkt = CheckPunktBogen(bX2Startpunkt, bY2Startpunkt, bX2Endpunkt, bY2Endpunkt, bX2Mittelpunkt, bY2Mittelpunkt, bE2Radius, bE2Startwinkel, bE2Endwinkel, frmMaster.Schnittpunkt1.X, frmMaster.Schnittpunkt1.Y);

            // Any other result combination leaves the points and angles of both arcs unchanged,
            // yet Zentriwinkel below is still recomputed from them.
            if (iE1Punkt == 0 && iE2Punkt == 0)
            {
                // Exact equality of the pick with the start point moves the start; anything else
                // moves the end. The test runs before Startpunkt is overwritten.
                if (XBogen1 == bogen1.Startpunkt.X && YBogen1 == bogen1.Startpunkt.Y)
                {
                    bogen1.Startpunkt.X = frmMaster.Schnittpunkt1.X;
                    bogen1.Startpunkt.Y = frmMaster.Schnittpunkt1.Y;
                    bogen1.Startwinkel = MAGL.TrigonometrieGeometrie.DrehWink((frmMaster.Schnittpunkt1.X - bogen1.M.X), (frmMaster.Schnittpunkt1.Y - bogen1.M.Y));
                }
                else
                {
                    bogen1.Endpunkt.X = frmMaster.Schnittpunkt1.X;
                    bogen1.Endpunkt.Y = frmMaster.Schnittpunkt1.Y;
                    bogen1.Endwinkel = MAGL.TrigonometrieGeometrie.DrehWink((frmMaster.Schnittpunkt1.X - bogen1.M.X), (frmMaster.Schnittpunkt1.Y - bogen1.M.Y));
                }

                // Arc 2 uses its own pick XBogen2/YBogen2, so each arc can move a different end to
                // the same intersection point.
                if (XBogen2 == bogen2.Startpunkt.X && YBogen2 == bogen2.Startpunkt.Y)
                {
                    bogen2.Startpunkt.X = frmMaster.Schnittpunkt1.X;
                    bogen2.Startpunkt.Y = frmMaster.Schnittpunkt1.Y;
                    bogen2.Startwinkel = MAGL.TrigonometrieGeometrie.DrehWink((frmMaster.Schnittpunkt1.X - bogen2.M.X), (frmMaster.Schnittpunkt1.Y - bogen2.M.Y));
                }
                else
                {
                    bogen2.Endpunkt.X = frmMaster.Schnittpunkt1.X;
                    bogen2.Endpunkt.Y = frmMaster.Schnittpunkt1.Y;
                    bogen2.Endwinkel = MAGL.TrigonometrieGeometrie.DrehWink((frmMaster.Schnittpunkt1.X - bogen2.M.X), (frmMaster.Schnittpunkt1.Y - bogen2.M.Y));
                }
            }

            // Same Zentriwinkel rule as in the two-point routine. With start 2.0 and end 0.5 it
            // gives 1.5; with start 0.5 and end 2.0 it gives 2π − 1.5 ≈ 4.783. Any previously
            // stored value is replaced.
            if (bogen1.Startwinkel > bogen1.Endwinkel)
            {
                bogen1.Zentriwinkel = bogen1.Startwinkel - bogen1.Endwinkel;
            }
            else
            {
                bogen1.Zentriwinkel = 2 * Math.PI - bogen1.Endwinkel + bogen1.Startwinkel;
            }

            if (bogen2.Startwinkel > bogen2.Endwinkel)
            {
                bogen2.Zentriwinkel = bogen2.Startwinkel - bogen2.Endwinkel;
            }
            else
            {
                bogen2.Zentriwinkel = 2 * Math.PI - bogen2.Endwinkel + bogen2.Startwinkel;
            }

            // Assigns the edited arcs back into the caller's entries through the ref parameters;
            // nothing else in the entries is assigned.
            cad_daten1.KreisBogen = bogen1;
            cad_daten2.KreisBogen = bogen2;
        }
    }
}
