/*
 * Moves chosen ends of two drawing elements, a line and an arc or two arcs, onto one of two
 * candidate intersection points read from the shared frmMaster.Schnittpunkt1 and Schnittpunkt2.
 * TrimTeilAVerlaengernTeilB loads each record's geometry into locals and runs CheckPunktGerade or
 * CheckPunktBogen on both candidates against the unedited geometry. An ordered chain of tests on
 * those result codes then picks the point and the ends to move. Every moved arc end gets a new
 * angle from DrehWink. Afterwards the line's length, midpoint and direction and each arc's central
 * angle are rebuilt, and in each supported case the locals are written back through the ref
 * parameters.
 */
using System;

using __POINTFLOAT = System.Drawing.PointF;
using __COLORREF = System.Int32;
using __RECT = System.Drawing.RectangleF;
// - - - - - - - - - - - - - - - - - -



namespace nccad
{
    partial class Umwandlung
    {

        /// <summary>
        /// Trims element 1 to an intersection and extends element 2 to the same point. Supported
        /// pairs are line with arc (Typ 2 with Typ 5, in either order) and arc with arc. Any other
        /// pair leaves both records unchanged. The two candidate points come from
        /// frmMaster.Schnittpunkt1 and Schnittpunkt2 and must be set before the call. X1,Y1 and
        /// X2,Y2 name the end of each element that is to be moved.
        /// </summary>
        static private void TrimTeilAVerlaengernTeilB(ref STRUDAT.Strukturen.CAD_DATEN cad_daten1, double X1, double Y1,
        ref STRUDAT.Strukturen.CAD_DATEN cad_daten2, double X2, double Y2)
        {
            // The doubles hold the geometry as loaded: P1/P2 from the line ends, SP/EP from
            // Startpunkt and Endpunkt, M from the centre, SW/EW from the angles and R from the
            // radius, with the 2-suffixed set for the second arc. gerade and kreisbogen1 are
            // edited later, so the delta distances keep reading these loaded values, not the moved
            // ends.
            double P1x, P1y, P2x, P2y, Mx, My, EW, SW, R, EPx, EPy, SPx, SPy, M2x, M2y, EW2, SW2, R2, EP2x, EP2y, SP2x, SP2y, delta1, delta2;
            // dummy carries the result of the two-coordinate Ungefaehr_gleich overload and is
            // assigned right before each test of it, so a match never carries from one branch into
            // another.
            bool dummy;
            // Each result stays 0 when its branch does not run, so only the type pair's own branch
            // sets them.
            int res11 = 0, res12 = 0, res21 = 0, res22 = 0;
            // gerade, kreisbogen1 and kreisbogen2 receive an element's geometry at the start of a
            // branch and collect every edit; the records are only assigned at the end of that
            // branch, so for a type pair with no branch these defaults are never stored.
            STRUDAT.Strukturen.GERADE gerade = new STRUDAT.Strukturen.GERADE();
            STRUDAT.Strukturen.KREISUNDBOGEN kreisbogen1 = new STRUDAT.Strukturen.KREISUNDBOGEN();
            STRUDAT.Strukturen.KREISUNDBOGEN kreisbogen2 = new STRUDAT.Strukturen.KREISUNDBOGEN();

            // Line-first case: cad_daten1 holds the line and cad_daten2 the arc, so X1,Y1 are
            // compared with the line ends and X2,Y2 with the arc ends.
            if ((cad_daten1.Typ == 2) && (cad_daten2.Typ == 5)) {
                gerade = cad_daten1.Gerade;
                P1x = gerade.P1.X;
                P1y = gerade.P1.Y;
                P2x = gerade.P2.X;
                P2y = gerade.P2.Y;

                kreisbogen1 = cad_daten2.KreisBogen;
                SPx = kreisbogen1.Startpunkt.X;
                SPy = kreisbogen1.Startpunkt.Y;
                Mx = kreisbogen1.M.X;
                My = kreisbogen1.M.Y;
                EW = kreisbogen1.Endwinkel;
                SW = kreisbogen1.Startwinkel;
                R = kreisbogen1.Radius;
                EPx = kreisbogen1.Endpunkt.X;
                EPy = kreisbogen1.Endpunkt.Y;

                // The results for both points are computed on the original geometry before any end
                // point changes, so later branches do not see edited ends.
                res11 = CheckPunktGerade(P1x, P1y, P2x, P2y, frmMaster.Schnittpunkt1.X, frmMaster.Schnittpunkt1.Y);
                // res11 and res21 are the line's codes for Schnittpunkt1 and Schnittpunkt2; res12
                // and res22 are the arc's codes for the same two points. In this case the branches
                // test the codes only against the literal values 0 and -1.
                res21 = CheckPunktGerade(P1x, P1y, P2x, P2y, frmMaster.Schnittpunkt2.X, frmMaster.Schnittpunkt2.Y);
                // CheckPunktBogen receives both the stored end points and the stored angles SW and
                // EW, so the arc test sees the arc exactly as it was loaded.
                res12 = CheckPunktBogen(SPx, SPy, EPx, EPy, Mx, My, R, SW, EW, frmMaster.Schnittpunkt1.X, frmMaster.Schnittpunkt1.Y);
                res22 = CheckPunktBogen(SPx, SPy, EPx, EPy, Mx, My, R, SW, EW, frmMaster.Schnittpunkt2.X, frmMaster.Schnittpunkt2.Y);
                // The first branch that matches wins, so the order of these tests decides which
                // intersection is used when several fit.
                if ((res11 == 0) && (res12 == -1)) {
                    // The picked point is compared with P1 within DAT.A.Limit; if it is not P1 the
                    // other end P2 is moved, even when the pick matches neither end.
                    if (MAGL.Algebra.Ungefaehr_gleich(X1, P1x, DAT.A.Limit) && (MAGL.Algebra.Ungefaehr_gleich(Y1, P1y, DAT.A.Limit)))
                    {
                        // Branch for Schnittpunkt1 when the line's code for it is 0 and the arc's
                        // code for it is -1: both elements end at that point.
                        gerade.P1.X = frmMaster.Schnittpunkt1.X;
                        gerade.P1.Y = frmMaster.Schnittpunkt1.Y;
                    } else {
                        gerade.P2.X = frmMaster.Schnittpunkt1.X;
                        gerade.P2.Y = frmMaster.Schnittpunkt1.Y;
                    }
                    // Each arc end that moves has its angle recomputed from the centre, so the
                    // point and the angle stay in step.
                    if (MAGL.Algebra.Ungefaehr_gleich(X2, kreisbogen1.Startpunkt.X, DAT.A.Limit) && (MAGL.Algebra.Ungefaehr_gleich(Y2, kreisbogen1.Startpunkt.Y, DAT.A.Limit)))
                    {
                        // The arc end is chosen by comparing X2 and Y2 separately with the start
                        // point, each within DAT.A.Limit; any pick that fails either comparison
                        // moves the end point instead.
                        kreisbogen1.Startpunkt.X = frmMaster.Schnittpunkt1.X;
                        kreisbogen1.Startpunkt.Y = frmMaster.Schnittpunkt1.Y;
                        // DrehWink is given the offset from the centre M, not the absolute point,
                        // so the angle depends only on where Schnittpunkt1 lies around the centre.
                        kreisbogen1.Startwinkel = MAGL.TrigonometrieGeometrie.DrehWink(frmMaster.Schnittpunkt1.X - kreisbogen1.M.X, frmMaster.Schnittpunkt1.Y - kreisbogen1.M.Y);
                    } else {
                        kreisbogen1.Endpunkt.X = frmMaster.Schnittpunkt1.X;
                        kreisbogen1.Endpunkt.Y = frmMaster.Schnittpunkt1.Y;
                        // The end angle is written together with the end point; the central angle
                        // that depends on both angles is rebuilt only after the whole branch
                        // chain.
                        kreisbogen1.Endwinkel = MAGL.TrigonometrieGeometrie.DrehWink(frmMaster.Schnittpunkt1.X - kreisbogen1.M.X, frmMaster.Schnittpunkt1.Y - kreisbogen1.M.Y);
                    }
                } else if ((res11 != 0) && (res21 == 0) && (res22 != 0)) {
                    // Reached when Schnittpunkt1 fails the line's 0 test, Schnittpunkt2 passes it
                    // and the arc's code for Schnittpunkt2 is nonzero; both elements then end at
                    // Schnittpunkt2, with the line end again picked by X1,Y1.
                    if (MAGL.Algebra.Ungefaehr_gleich(X1, P1x, DAT.A.Limit) && (MAGL.Algebra.Ungefaehr_gleich(Y1, P1y, DAT.A.Limit)))
                    {
                        gerade.P1.X = frmMaster.Schnittpunkt2.X;
                        gerade.P1.Y = frmMaster.Schnittpunkt2.Y;
                    } else {
                        gerade.P2.X = frmMaster.Schnittpunkt2.X;
                        gerade.P2.Y = frmMaster.Schnittpunkt2.Y;
                    }
                    // This overload compares both coordinates at once against the arc start within
                    // DAT.A.Limit.
                    dummy = MAGL.Algebra.Ungefaehr_gleich(X2, Y2, kreisbogen1.Startpunkt.X, kreisbogen1.Startpunkt.Y, DAT.A.Limit);
                    // dummy is true only when both X2 and Y2 lie within DAT.A.Limit of the arc
                    // start; otherwise the end point and Endwinkel change.
                    if (dummy) {
                        kreisbogen1.Startpunkt.X = frmMaster.Schnittpunkt2.X;
                        kreisbogen1.Startpunkt.Y = frmMaster.Schnittpunkt2.Y;
                        kreisbogen1.Startwinkel = MAGL.TrigonometrieGeometrie.DrehWink(frmMaster.Schnittpunkt2.X - kreisbogen1.M.X, frmMaster.Schnittpunkt2.Y - kreisbogen1.M.Y);
                    } else {
                        kreisbogen1.Endpunkt.X = frmMaster.Schnittpunkt2.X;
                        kreisbogen1.Endpunkt.Y = frmMaster.Schnittpunkt2.Y;
                        kreisbogen1.Endwinkel = MAGL.TrigonometrieGeometrie.DrehWink(frmMaster.Schnittpunkt2.X - kreisbogen1.M.X, frmMaster.Schnittpunkt2.Y - kreisbogen1.M.Y);
                    }
                }
                else if (res11 == 0) {
                    // Reached when the line's code for Schnittpunkt1 is 0 but the arc's code for
                    // it is not -1. Only the line moves, to Schnittpunkt1; the arc keeps its ends,
                    // though its Zentriwinkel is still rebuilt below.
                    if (MAGL.Algebra.Ungefaehr_gleich(X1, P1x, DAT.A.Limit) && (MAGL.Algebra.Ungefaehr_gleich(Y1, P1y, DAT.A.Limit)))
                    {
                        gerade.P1.X = frmMaster.Schnittpunkt1.X;
                        gerade.P1.Y = frmMaster.Schnittpunkt1.Y;
                    } else {
                        gerade.P2.X = frmMaster.Schnittpunkt1.X;
                        gerade.P2.Y = frmMaster.Schnittpunkt1.Y;
                    }
                } else if (res21 == 0) {
                    // At this point res11 is nonzero, and because the second branch was skipped
                    // while res21 is 0, res22 must be 0 as well. Only the line moves, to
                    // Schnittpunkt2, and the arc keeps its ends.
                    if (MAGL.Algebra.Ungefaehr_gleich(X1, P1x, DAT.A.Limit) && (MAGL.Algebra.Ungefaehr_gleich(Y1, P1y, DAT.A.Limit)))
                    {
                        gerade.P1.X = frmMaster.Schnittpunkt2.X;
                        gerade.P1.Y = frmMaster.Schnittpunkt2.Y;
                    } else {
                        gerade.P2.X = frmMaster.Schnittpunkt2.X;
                        gerade.P2.Y = frmMaster.Schnittpunkt2.Y;
                    }
                } else if ((res11 != 0) && (res21 != 0) && (res12 == -1)) {
                    // Neither point passes the line's 0 test but the arc's code for Schnittpunkt1
                    // is -1, so only the arc moves to Schnittpunkt1 and the line keeps both ends.
                    // When no branch in the chain matches, nothing moves, yet the derived values
                    // below are still recomputed.
                    dummy = MAGL.Algebra.Ungefaehr_gleich(X2, Y2, kreisbogen1.Startpunkt.X, kreisbogen1.Startpunkt.Y, DAT.A.Limit);
                    if (dummy) {
                        kreisbogen1.Startpunkt.X = frmMaster.Schnittpunkt1.X;
                        kreisbogen1.Startpunkt.Y = frmMaster.Schnittpunkt1.Y;
                        kreisbogen1.Startwinkel = MAGL.TrigonometrieGeometrie.DrehWink(frmMaster.Schnittpunkt1.X - kreisbogen1.M.X, frmMaster.Schnittpunkt1.Y - kreisbogen1.M.Y);
                    } else {
                        kreisbogen1.Endpunkt.X = frmMaster.Schnittpunkt1.X;
                        kreisbogen1.Endpunkt.Y = frmMaster.Schnittpunkt1.Y;
                        kreisbogen1.Endwinkel = MAGL.TrigonometrieGeometrie.DrehWink(frmMaster.Schnittpunkt1.X - kreisbogen1.M.X, frmMaster.Schnittpunkt1.Y - kreisbogen1.M.Y);
                    }
                }
                // Length, midpoint and direction are rebuilt from the final end points so they
                // match whichever branch ran, including when none did.
                gerade.L = Math.Sqrt((gerade.P1.X - gerade.P2.X) * (gerade.P1.X - gerade.P2.X) + (gerade.P1.Y - gerade.P2.Y) * (gerade.P1.Y - gerade.P2.Y));
                // With P1 at (0,0) and P2 at (6,8) the length above is sqrt(36 + 64) = 10 and the
                // midpoint is (3,4).
                gerade.M.X = (gerade.P2.X + gerade.P1.X) / 2;
                gerade.M.Y = (gerade.P2.Y + gerade.P1.Y) / 2;
                // DrehWink gives radians here, so the direction is scaled by 180/PI into degrees;
                // a result of PI/2 is stored as 90.
                gerade.GradWinkel = MAGL.TrigonometrieGeometrie.DrehWink(gerade.P2.X - gerade.P1.X, gerade.P2.Y - gerade.P1.Y) * 180 / Math.PI;

                // The central angle is measured from the end angle up to the start angle. With
                // Startwinkel 1.0 and Endwinkel 0.5 it is 0.5; with Startwinkel 0.5 and Endwinkel
                // 1.0 the span wraps past zero and becomes 2*PI - 1.0 + 0.5, about 5.783.
                if (kreisbogen1.Startwinkel > kreisbogen1.Endwinkel) {
                    kreisbogen1.Zentriwinkel = kreisbogen1.Startwinkel - kreisbogen1.Endwinkel;
                } else {
                    // Equal start and end angles land here and give a full 2*PI, so an arc trimmed
                    // to zero length reads as a full circle.
                    kreisbogen1.Zentriwinkel = 2 * Math.PI - kreisbogen1.Endwinkel + kreisbogen1.Startwinkel;
                }
                // The edited line and arc are stored back into the caller's records only here.
                cad_daten1.Gerade = gerade;
                cad_daten2.KreisBogen = kreisbogen1;
            }
            else if ((cad_daten1.Typ == 5) && (cad_daten2.Typ == 2))
            {
                // Arc-first case: the arc comes from cad_daten1 and the line from cad_daten2, so
                // X1,Y1 pick the arc end. The line end is not chosen by a picked point here; it
                // follows the line's code for the chosen intersection.
                gerade = cad_daten2.Gerade;
                P1x = gerade.P1.X;
                P1y = gerade.P1.Y;
                P2x = gerade.P2.X;
                P2y = gerade.P2.Y;

                kreisbogen1 = cad_daten1.KreisBogen;
                SPx = kreisbogen1.Startpunkt.X;
                SPy = kreisbogen1.Startpunkt.Y;
                Mx = kreisbogen1.M.X;
                My = kreisbogen1.M.Y;
                EW = kreisbogen1.Endwinkel;
                SW = kreisbogen1.Startwinkel;
                R = kreisbogen1.Radius;
                EPx = kreisbogen1.Endpunkt.X;
                EPy = kreisbogen1.Endpunkt.Y;

                // The four codes keep the line-first meaning: res11 and res21 belong to the line,
                // res12 and res22 to the arc, and all four are taken before any edit.
                res11 = CheckPunktGerade(P1x, P1y, P2x, P2y, frmMaster.Schnittpunkt1.X, frmMaster.Schnittpunkt1.Y);
                res21 = CheckPunktGerade(P1x, P1y, P2x, P2y, frmMaster.Schnittpunkt2.X, frmMaster.Schnittpunkt2.Y);
                res12 = CheckPunktBogen(SPx, SPy, EPx, EPy, Mx, My, R, SW, EW, frmMaster.Schnittpunkt1.X, frmMaster.Schnittpunkt1.Y);
                res22 = CheckPunktBogen(SPx, SPy, EPx, EPy, Mx, My, R, SW, EW, frmMaster.Schnittpunkt2.X, frmMaster.Schnittpunkt2.Y);

                // In the arc-first case the arc is trimmed at the point its own test accepts, and
                // the line is then moved to the same point.
                if ((res12 == 0) && (res22 != 0) && (res11 != 0)) {
                    // First branch: only Schnittpunkt1 passes the arc's 0 test and the line's code
                    // for it is nonzero, so the arc end picked by X1,Y1 moves to Schnittpunkt1
                    // before the line is adjusted.
                    dummy = MAGL.Algebra.Ungefaehr_gleich(X1, Y1, kreisbogen1.Startpunkt.X, kreisbogen1.Startpunkt.Y, DAT.A.Limit);
                    if (dummy) {
                        kreisbogen1.Startpunkt.X = frmMaster.Schnittpunkt1.X;
                        kreisbogen1.Startpunkt.Y = frmMaster.Schnittpunkt1.Y;
                        kreisbogen1.Startwinkel = MAGL.TrigonometrieGeometrie.DrehWink(frmMaster.Schnittpunkt1.X - kreisbogen1.M.X, frmMaster.Schnittpunkt1.Y - kreisbogen1.M.Y);
                    } else {
                        kreisbogen1.Endpunkt.X = frmMaster.Schnittpunkt1.X;
                        kreisbogen1.Endpunkt.Y = frmMaster.Schnittpunkt1.Y;
                        kreisbogen1.Endwinkel = MAGL.TrigonometrieGeometrie.DrehWink(frmMaster.Schnittpunkt1.X - kreisbogen1.M.X, frmMaster.Schnittpunkt1.Y - kreisbogen1.M.Y);
                    }

                    // res11 selects the line end to move: -1 moves P1 and 1 moves P2. With 0 the
                    // line keeps both ends.
                    if (res11 == -1) {
                        gerade.P1.X = frmMaster.Schnittpunkt1.X;
                        gerade.P1.Y = frmMaster.Schnittpunkt1.Y;
                    } else if (res11 == 1) {
                        gerade.P2.X = frmMaster.Schnittpunkt1.X;
                        gerade.P2.Y = frmMaster.Schnittpunkt1.Y;
                    }
                } else if ((res22 == 0) && (res12 != 0) && (res21 != 0)) {
                    // Mirror of the first branch for Schnittpunkt2: only it passes the arc's 0
                    // test, Schnittpunkt1's arc code is nonzero, and the line's code for
                    // Schnittpunkt2 is nonzero.
                    dummy = MAGL.Algebra.Ungefaehr_gleich(X1, Y1, kreisbogen1.Startpunkt.X, kreisbogen1.Startpunkt.Y, DAT.A.Limit);
                    if (dummy) {
                        kreisbogen1.Startpunkt.X = frmMaster.Schnittpunkt2.X;
                        kreisbogen1.Startpunkt.Y = frmMaster.Schnittpunkt2.Y;
                        kreisbogen1.Startwinkel = MAGL.TrigonometrieGeometrie.DrehWink(frmMaster.Schnittpunkt2.X - kreisbogen1.M.X, frmMaster.Schnittpunkt2.Y - kreisbogen1.M.Y);
                    } else {
                        kreisbogen1.Endpunkt.X = frmMaster.Schnittpunkt2.X;
                        kreisbogen1.Endpunkt.Y = frmMaster.Schnittpunkt2.Y;
                        kreisbogen1.Endwinkel = MAGL.TrigonometrieGeometrie.DrehWink(frmMaster.Schnittpunkt2.X - kreisbogen1.M.X, frmMaster.Schnittpunkt2.Y - kreisbogen1.M.Y);
                    }
                    // A line code other than -1 or 1 leaves the line unchanged here, even though
                    // the arc has already moved to Schnittpunkt2.
                    if (res21 == -1) {
                        gerade.P1.X = frmMaster.Schnittpunkt2.X;
                        gerade.P1.Y = frmMaster.Schnittpunkt2.Y;
                    } else if (res21 == 1) {
                        gerade.P2.X = frmMaster.Schnittpunkt2.X;
                        gerade.P2.Y = frmMaster.Schnittpunkt2.Y;
                    }
                } else if ((res12 == 0) && (res22 == 0) && (res11 != 0)) {
                    // delta1 and delta2 are squared distances, so no square root is needed to
                    // compare them. A point 3 right and 4 up from Schnittpunkt1 gives 25.
                    delta1 = (X1 - frmMaster.Schnittpunkt1.X) * (X1 - frmMaster.Schnittpunkt1.X) + (Y1 - frmMaster.Schnittpunkt1.Y) * (Y1 - frmMaster.Schnittpunkt1.Y);

                    // delta2 is taken from the arc end opposite the picked one: the end point if
                    // the pick lies on the start point, otherwise the start point.
                    dummy = MAGL.Algebra.Ungefaehr_gleich(X1, Y1, SPx, SPy, DAT.A.Limit);
                    // The opposite end is found with the tolerant overload against the loaded
                    // SPx,SPy, which no edit has touched yet in this branch.
                    if (dummy) {
                        delta2 = (EPx - frmMaster.Schnittpunkt1.X) * (EPx - frmMaster.Schnittpunkt1.X) + (EPy - frmMaster.Schnittpunkt1.Y) * (EPy - frmMaster.Schnittpunkt1.Y);
                    } else {
                        delta2 = (SPx - frmMaster.Schnittpunkt1.X) * (SPx - frmMaster.Schnittpunkt1.X) + (SPy - frmMaster.Schnittpunkt1.Y) * (SPy - frmMaster.Schnittpunkt1.Y);
                    }
                    // With both intersections on the arc, Schnittpunkt2 is used when the pick is
                    // farther from Schnittpunkt1 than the opposite arc end is, and Schnittpunkt1
                    // when it is nearer. When delta1 equals delta2, neither of these two branches
                    // runs.
                    if ((delta1 > delta2) && (res21 != 0)) {
                        // With Schnittpunkt1 at (0,0), the pick at (3,4) and the opposite end at
                        // (1,1), delta1 is 25 and delta2 is 2, so this branch runs if the line's
                        // code for Schnittpunkt2 is nonzero, and both elements end at
                        // Schnittpunkt2.
                        dummy = MAGL.Algebra.Ungefaehr_gleich(X1, Y1, kreisbogen1.Startpunkt.X, kreisbogen1.Startpunkt.Y, DAT.A.Limit);
                        if (dummy) {
                            kreisbogen1.Startpunkt.X = frmMaster.Schnittpunkt2.X;
                            kreisbogen1.Startpunkt.Y = frmMaster.Schnittpunkt2.Y;
                            kreisbogen1.Startwinkel = MAGL.TrigonometrieGeometrie.DrehWink(frmMaster.Schnittpunkt2.X - kreisbogen1.M.X, frmMaster.Schnittpunkt2.Y - kreisbogen1.M.Y);
                        } else {
                            kreisbogen1.Endpunkt.X = frmMaster.Schnittpunkt2.X;
                            kreisbogen1.Endpunkt.Y = frmMaster.Schnittpunkt2.Y;
                            kreisbogen1.Endwinkel = MAGL.TrigonometrieGeometrie.DrehWink(frmMaster.Schnittpunkt2.X - kreisbogen1.M.X, frmMaster.Schnittpunkt2.Y - kreisbogen1.M.Y);
                        }

                        // The result for Schnittpunkt2 picks the line end: -1 moves P1 and 1
                        // moves P2.
                        if (res21 == -1) {
                            gerade.P1.X = frmMaster.Schnittpunkt2.X;
                            gerade.P1.Y = frmMaster.Schnittpunkt2.Y;
                        } else if (res21 == 1) {
                            gerade.P2.X = frmMaster.Schnittpunkt2.X;
                            gerade.P2.Y = frmMaster.Schnittpunkt2.Y;
                        }
                    }else if ((delta1 < delta2) && (res11 != 0)) {
                        // The outer test already makes res11 nonzero, so this branch runs whenever
                        // delta1 is below delta2, and both elements then end at Schnittpunkt1.
                        dummy = MAGL.Algebra.Ungefaehr_gleich(X1, Y1, kreisbogen1.Startpunkt.X, kreisbogen1.Startpunkt.Y, DAT.A.Limit);
                        if (dummy) {
                            kreisbogen1.Startpunkt.X = frmMaster.Schnittpunkt1.X;
                            kreisbogen1.Startpunkt.Y = frmMaster.Schnittpunkt1.Y;
                            kreisbogen1.Startwinkel = MAGL.TrigonometrieGeometrie.DrehWink(frmMaster.Schnittpunkt1.X - kreisbogen1.M.X, frmMaster.Schnittpunkt1.Y - kreisbogen1.M.Y);
                        } else {
                            kreisbogen1.Endpunkt.X = frmMaster.Schnittpunkt1.X;
                            kreisbogen1.Endpunkt.Y = frmMaster.Schnittpunkt1.Y;
                            kreisbogen1.Endwinkel = MAGL.TrigonometrieGeometrie.DrehWink(frmMaster.Schnittpunkt1.X - kreisbogen1.M.X, frmMaster.Schnittpunkt1.Y - kreisbogen1.M.Y);
                        }
                        if (res11 == -1) {
                            gerade.P1.X = frmMaster.Schnittpunkt1.X;
                            gerade.P1.Y = frmMaster.Schnittpunkt1.Y;
                        } else if (res11 == 1) {
                            gerade.P2.X = frmMaster.Schnittpunkt1.X;
                            gerade.P2.Y = frmMaster.Schnittpunkt1.Y;
                        }
                    } else if ((res12 == 0) && (res22 != 0)) {
                        dummy = MAGL.Algebra.Ungefaehr_gleich(X1, Y1, kreisbogen1.Startpunkt.X, kreisbogen1.Startpunkt.Y, DAT.A.Limit);
                        if (dummy) {
                            kreisbogen1.Startpunkt.X = frmMaster.Schnittpunkt1.X;
                            kreisbogen1.Startpunkt.Y = frmMaster.Schnittpunkt1.Y;
                            kreisbogen1.Startwinkel = MAGL.TrigonometrieGeometrie.DrehWink(frmMaster.Schnittpunkt1.X - kreisbogen1.M.X, frmMaster.Schnittpunkt1.Y - kreisbogen1.M.Y);
                        } else {
                            kreisbogen1.Endpunkt.X = frmMaster.Schnittpunkt1.X;
                            kreisbogen1.Endpunkt.Y = frmMaster.Schnittpunkt1.Y;
                            kreisbogen1.Endwinkel = MAGL.TrigonometrieGeometrie.DrehWink(frmMaster.Schnittpunkt1.X - kreisbogen1.M.X, frmMaster.Schnittpunkt1.Y - kreisbogen1.M.Y);
                        }
                    } else if ((res12 == 0) && (res22 == 0)) {
                        // Within this outer branch res12 and res22 are both 0, so this test
                        // catches what the two delta branches above let through: equal distances,
                        // or delta1 above delta2 with the line's code for Schnittpunkt2 at 0.
                        // delta1 and delta2 come out the same as before, since their inputs have
                        // not changed.
                        delta1 = (X1 - frmMaster.Schnittpunkt1.X) * (X1 - frmMaster.Schnittpunkt1.X) + (Y1 - frmMaster.Schnittpunkt1.Y) * (Y1 - frmMaster.Schnittpunkt1.Y);
                        dummy = MAGL.Algebra.Ungefaehr_gleich(X1, Y1, SPx, SPy, DAT.A.Limit);
                        if (dummy) {
                            delta2 = (EPx - frmMaster.Schnittpunkt1.X) * (EPx - frmMaster.Schnittpunkt1.X) + (EPy - frmMaster.Schnittpunkt1.Y) * (EPy - frmMaster.Schnittpunkt1.Y);
                        } else {
                            delta2 = (SPx - frmMaster.Schnittpunkt1.X) * (SPx - frmMaster.Schnittpunkt1.X) + (SPy - frmMaster.Schnittpunkt1.Y) * (SPy - frmMaster.Schnittpunkt1.Y);
                        }
                        if (delta1 > delta2) {
                            // Only the arc moves here, to Schnittpunkt2; the line keeps both ends
                            // because no line code is consulted in this block. Equal distances
                            // move neither element.
                            dummy = MAGL.Algebra.Ungefaehr_gleich(X1, Y1, kreisbogen1.Startpunkt.X, kreisbogen1.Startpunkt.Y, DAT.A.Limit);
                            if (dummy) {
                                kreisbogen1.Startpunkt.X = frmMaster.Schnittpunkt2.X;
                                kreisbogen1.Startpunkt.Y = frmMaster.Schnittpunkt2.Y;
                                kreisbogen1.Startwinkel = MAGL.TrigonometrieGeometrie.DrehWink(frmMaster.Schnittpunkt2.X - kreisbogen1.M.X, frmMaster.Schnittpunkt2.Y - kreisbogen1.M.Y);
                            } else {
                                kreisbogen1.Endpunkt.X = frmMaster.Schnittpunkt2.X;
                                kreisbogen1.Endpunkt.Y = frmMaster.Schnittpunkt2.Y;
                                kreisbogen1.Endwinkel = MAGL.TrigonometrieGeometrie.DrehWink(frmMaster.Schnittpunkt2.X - kreisbogen1.M.X, frmMaster.Schnittpunkt2.Y - kreisbogen1.M.Y);
                            }
                        }
                        else if (delta1 < delta2) {
                            dummy = MAGL.Algebra.Ungefaehr_gleich(X1, Y1, kreisbogen1.Startpunkt.X, kreisbogen1.Startpunkt.Y, DAT.A.Limit);
                            if (dummy) {
                                kreisbogen1.Startpunkt.X = frmMaster.Schnittpunkt1.X;
                                kreisbogen1.Startpunkt.Y = frmMaster.Schnittpunkt1.Y;
                                kreisbogen1.Startwinkel = MAGL.TrigonometrieGeometrie.DrehWink(frmMaster.Schnittpunkt1.X - kreisbogen1.M.X, frmMaster.Schnittpunkt1.Y - kreisbogen1.M.Y);
                            } else {
                                kreisbogen1.Endpunkt.X = frmMaster.Schnittpunkt1.X;
                                kreisbogen1.Endpunkt.Y = frmMaster.Schnittpunkt1.Y;
                                kreisbogen1.Endwinkel = MAGL.TrigonometrieGeometrie.DrehWink(frmMaster.Schnittpunkt1.X - kreisbogen1.M.X, frmMaster.Schnittpunkt1.Y - kreisbogen1.M.Y);
                            }
                        }
                    } else if (((res12 == -1) && (res22 == 0)) || ((res12 == 1) && (res22 == 0))) {
                        dummy = MAGL.Algebra.Ungefaehr_gleich(X1, Y1, kreisbogen1.Startpunkt.X, kreisbogen1.Startpunkt.Y, DAT.A.Limit);
                        if (dummy) {
                            kreisbogen1.Startpunkt.X = frmMaster.Schnittpunkt2.X;
                            kreisbogen1.Startpunkt.Y = frmMaster.Schnittpunkt2.Y;
                            kreisbogen1.Startwinkel = MAGL.TrigonometrieGeometrie.DrehWink(frmMaster.Schnittpunkt2.X - kreisbogen1.M.X, frmMaster.Schnittpunkt2.Y - kreisbogen1.M.Y);
                        } else {
                            kreisbogen1.Endpunkt.X = frmMaster.Schnittpunkt2.X;
                            kreisbogen1.Endpunkt.Y = frmMaster.Schnittpunkt2.Y;
                            kreisbogen1.Endwinkel = MAGL.TrigonometrieGeometrie.DrehWink(frmMaster.Schnittpunkt2.X - kreisbogen1.M.X, frmMaster.Schnittpunkt2.Y - kreisbogen1.M.Y);
                        }
                    } else if (res11 == -1) {
                        gerade.P1.X = frmMaster.Schnittpunkt1.X;
                        gerade.P1.Y = frmMaster.Schnittpunkt1.Y;
                    } else if (res11 == 1) {
                        gerade.P2.X = frmMaster.Schnittpunkt1.X;
                        gerade.P2.Y = frmMaster.Schnittpunkt1.Y;
                    }
                }
                // Rebuilt as in the line-first case. Code combinations that match none of the
                // three outer branches move nothing, and these values are then recomputed from the
                // unchanged ends.
                gerade.L = Math.Sqrt((gerade.P1.X - gerade.P2.X) * (gerade.P1.X - gerade.P2.X) + (gerade.P1.Y - gerade.P2.Y) * (gerade.P1.Y - gerade.P2.Y));
                gerade.M.X = (gerade.P2.X + gerade.P1.X) / 2;
                gerade.M.Y = (gerade.P2.Y + gerade.P1.Y) / 2;
                gerade.GradWinkel = MAGL.TrigonometrieGeometrie.DrehWink(gerade.P2.X - gerade.P1.X, gerade.P2.Y - gerade.P1.Y) * 180 / Math.PI;

                // Same central-angle rule as in the line-first case.
                if (kreisbogen1.Startwinkel > kreisbogen1.Endwinkel) {
                    kreisbogen1.Zentriwinkel = kreisbogen1.Startwinkel - kreisbogen1.Endwinkel;
                } else {
                    kreisbogen1.Zentriwinkel = 2 * Math.PI - kreisbogen1.Endwinkel + kreisbogen1.Startwinkel;
                }
                // The line belongs to cad_daten2 in this case, so the results are written back
                // crosswise to the first case.
                cad_daten2.Gerade = gerade;
                cad_daten1.KreisBogen = kreisbogen1;
            }
            else if ((cad_daten1.Typ == 5) && (cad_daten2.Typ == 5))
            {
                // Arc-arc case: arc 1 from cad_daten1 is picked by X1,Y1 and arc 2 from cad_daten2
                // by X2,Y2, each with its own loaded start, end, centre, angles and radius.
                kreisbogen1 = cad_daten1.KreisBogen;
                SPx = kreisbogen1.Startpunkt.X;
                SPy = kreisbogen1.Startpunkt.Y;
                Mx = kreisbogen1.M.X;
                My = kreisbogen1.M.Y;
                EW = kreisbogen1.Endwinkel;
                SW = kreisbogen1.Startwinkel;
                R = kreisbogen1.Radius;
                EPx = kreisbogen1.Endpunkt.X;
                EPy = kreisbogen1.Endpunkt.Y;

                // Arc 2 goes into its own local, kreisbogen2, so both arcs can be edited in one
                // pass and stored together at the end.
                kreisbogen2 = cad_daten2.KreisBogen;
                SP2x = kreisbogen2.Startpunkt.X;
                SP2y = kreisbogen2.Startpunkt.Y;
                M2x = kreisbogen2.M.X;
                M2y = kreisbogen2.M.Y;
                EW2 = kreisbogen2.Endwinkel;
                SW2 = kreisbogen2.Startwinkel;
                R2 = kreisbogen2.Radius;
                EP2x = kreisbogen2.Endpunkt.X;
                EP2y = kreisbogen2.Endpunkt.Y;

                // Here res11 and res21 test the two intersections against arc 1, and res12 and
                // res22 test them against arc 2.
                res11 = CheckPunktBogen(SPx, SPy, EPx, EPy, Mx, My, R, SW, EW, frmMaster.Schnittpunkt1.X, frmMaster.Schnittpunkt1.Y);
                res21 = CheckPunktBogen(SPx, SPy, EPx, EPy, Mx, My, R, SW, EW, frmMaster.Schnittpunkt2.X, frmMaster.Schnittpunkt2.Y);
                res12 = CheckPunktBogen(SP2x, SP2y, EP2x, EP2y, M2x, M2y, R2, SW2, EW2, frmMaster.Schnittpunkt1.X, frmMaster.Schnittpunkt1.Y);
                res22 = CheckPunktBogen(SP2x, SP2y, EP2x, EP2y, M2x, M2y, R2, SW2, EW2, frmMaster.Schnittpunkt2.X, frmMaster.Schnittpunkt2.Y);

                // Both arcs move to the same intersection so that they end at a common point.
                if ((res11 == 0) && (res21 != 0) && (res12 == -1)) {
                    // First branch: arc 1 passes its 0 test only for Schnittpunkt1 and arc 2's
                    // code for that point is -1, so both arcs end at Schnittpunkt1. In this branch
                    // and the next the picked ends are matched within DAT.A.Limit.
                    dummy = MAGL.Algebra.Ungefaehr_gleich(X1, Y1, kreisbogen1.Startpunkt.X, kreisbogen1.Startpunkt.Y, DAT.A.Limit);
                    if (dummy) {
                        kreisbogen1.Startpunkt.X = frmMaster.Schnittpunkt1.X;
                        kreisbogen1.Startpunkt.Y = frmMaster.Schnittpunkt1.Y;
                        kreisbogen1.Startwinkel = MAGL.TrigonometrieGeometrie.DrehWink(frmMaster.Schnittpunkt1.X - kreisbogen1.M.X, frmMaster.Schnittpunkt1.Y - kreisbogen1.M.Y);
                    } else {
                        kreisbogen1.Endpunkt.X = frmMaster.Schnittpunkt1.X;
                        kreisbogen1.Endpunkt.Y = frmMaster.Schnittpunkt1.Y;
                        kreisbogen1.Endwinkel = MAGL.TrigonometrieGeometrie.DrehWink(frmMaster.Schnittpunkt1.X - kreisbogen1.M.X, frmMaster.Schnittpunkt1.Y - kreisbogen1.M.Y);
                    }
                    // Arc 2's end is chosen on its own from X2,Y2, so the two arcs may move
                    // different ends, such as the start of one and the end of the other.
                    dummy = MAGL.Algebra.Ungefaehr_gleich(X2, Y2, kreisbogen2.Startpunkt.X, kreisbogen2.Startpunkt.Y, DAT.A.Limit);
                    if (dummy) {
                        kreisbogen2.Startpunkt.X = frmMaster.Schnittpunkt1.X;
                        kreisbogen2.Startpunkt.Y = frmMaster.Schnittpunkt1.Y;
                        kreisbogen2.Startwinkel = MAGL.TrigonometrieGeometrie.DrehWink(frmMaster.Schnittpunkt1.X - kreisbogen2.M.X, frmMaster.Schnittpunkt1.Y - kreisbogen2.M.Y);
                    } else {
                        kreisbogen2.Endpunkt.X = frmMaster.Schnittpunkt1.X;
                        kreisbogen2.Endpunkt.Y = frmMaster.Schnittpunkt1.Y;
                        kreisbogen2.Endwinkel = MAGL.TrigonometrieGeometrie.DrehWink(frmMaster.Schnittpunkt1.X - kreisbogen2.M.X, frmMaster.Schnittpunkt1.Y - kreisbogen2.M.Y);
                    }
                } else if (((res11 == -1) && (res21 == 0) && (res22 == -1)) || ((res11 == 1) && (res21 == 0) && (res22 == -1))) {
                    // Second branch: arc 1's code for Schnittpunkt1 is -1 or 1 and for
                    // Schnittpunkt2 is 0, and arc 2's code for Schnittpunkt2 is -1; both arcs end
                    // at Schnittpunkt2.
                    dummy = MAGL.Algebra.Ungefaehr_gleich(X1, Y1, kreisbogen1.Startpunkt.X, kreisbogen1.Startpunkt.Y, DAT.A.Limit);
                    if (dummy) {
                        kreisbogen1.Startpunkt.X = frmMaster.Schnittpunkt2.X;
                        kreisbogen1.Startpunkt.Y = frmMaster.Schnittpunkt2.Y;
                        kreisbogen1.Startwinkel = MAGL.TrigonometrieGeometrie.DrehWink(frmMaster.Schnittpunkt2.X - kreisbogen1.M.X, frmMaster.Schnittpunkt2.Y - kreisbogen1.M.Y);
                    } else {
                        kreisbogen1.Endpunkt.X = frmMaster.Schnittpunkt2.X;
                        kreisbogen1.Endpunkt.Y = frmMaster.Schnittpunkt2.Y;
                        kreisbogen1.Endwinkel = MAGL.TrigonometrieGeometrie.DrehWink(frmMaster.Schnittpunkt2.X - kreisbogen1.M.X, frmMaster.Schnittpunkt2.Y - kreisbogen1.M.Y);
                    }
                    dummy = MAGL.Algebra.Ungefaehr_gleich(X2, Y2, kreisbogen2.Startpunkt.X, kreisbogen2.Startpunkt.Y, DAT.A.Limit);
                    if (dummy) {
                        kreisbogen2.Startpunkt.X = frmMaster.Schnittpunkt2.X;
                        kreisbogen2.Startpunkt.Y = frmMaster.Schnittpunkt2.Y;
                        kreisbogen2.Startwinkel = MAGL.TrigonometrieGeometrie.DrehWink(frmMaster.Schnittpunkt2.X - kreisbogen2.M.X, frmMaster.Schnittpunkt2.Y - kreisbogen2.M.Y);
                    } else {
                        kreisbogen2.Endpunkt.X = frmMaster.Schnittpunkt2.X;
                        kreisbogen2.Endpunkt.Y = frmMaster.Schnittpunkt2.Y;
                        kreisbogen2.Endwinkel = MAGL.TrigonometrieGeometrie.DrehWink(frmMaster.Schnittpunkt2.X - kreisbogen2.M.X, frmMaster.Schnittpunkt2.Y - kreisbogen2.M.Y);
                    }
                } else if ((res11 == 0) && (res21 == 0) && (res12 == -1)) {
                    // Third branch: both points pass arc 1's 0 test and arc 2's code for
                    // Schnittpunkt1 is -1, so the distance rule from the arc-first case picks the
                    // point. delta2 again comes from the arc 1 end opposite the pick, read from
                    // the loaded coordinates.
                    delta1 = (X1 - frmMaster.Schnittpunkt1.X) * (X1 - frmMaster.Schnittpunkt1.X) + (Y1 - frmMaster.Schnittpunkt1.Y) * (Y1 - frmMaster.Schnittpunkt1.Y);

                    dummy = MAGL.Algebra.Ungefaehr_gleich(X1, Y1, SPx, SPy, DAT.A.Limit);
                    if (dummy) {
                        delta2 = (EPx - frmMaster.Schnittpunkt1.X) * (EPx - frmMaster.Schnittpunkt1.X) + (EPy - frmMaster.Schnittpunkt1.Y) * (EPy - frmMaster.Schnittpunkt1.Y);
                    } else {
                        delta2 = (SPx - frmMaster.Schnittpunkt1.X) * (SPx - frmMaster.Schnittpunkt1.X) + (SPy - frmMaster.Schnittpunkt1.Y) * (SPy - frmMaster.Schnittpunkt1.Y);
                    }
                    // When delta1 is larger, both arcs end at Schnittpunkt2 with no further test
                    // on arc 2's code for that point.
                    if ((delta1 > delta2)) {
                        // From here on the picked end is matched by exact equality of the
                        // coordinates rather than within DAT.A.Limit.
                        if ((X1 == kreisbogen1.Startpunkt.X) && (Y1 == kreisbogen1.Startpunkt.Y)) {
                            kreisbogen1.Startpunkt.X = frmMaster.Schnittpunkt2.X;
                            kreisbogen1.Startpunkt.Y = frmMaster.Schnittpunkt2.Y;
                            kreisbogen1.Startwinkel = MAGL.TrigonometrieGeometrie.DrehWink(frmMaster.Schnittpunkt2.X - kreisbogen1.M.X, frmMaster.Schnittpunkt2.Y - kreisbogen1.M.Y);
                        } else {
                            // A pick that differs from the stored start by any amount, however
                            // small, is treated as the end, so the end point and Endwinkel move.
                            kreisbogen1.Endpunkt.X = frmMaster.Schnittpunkt2.X;
                            kreisbogen1.Endpunkt.Y = frmMaster.Schnittpunkt2.Y;
                            kreisbogen1.Endwinkel = MAGL.TrigonometrieGeometrie.DrehWink(frmMaster.Schnittpunkt2.X - kreisbogen1.M.X, frmMaster.Schnittpunkt2.Y - kreisbogen1.M.Y);
                        }
                        if ((X2 == kreisbogen2.Startpunkt.X) && (Y2 == kreisbogen2.Startpunkt.Y)) {
                            kreisbogen2.Startpunkt.X = frmMaster.Schnittpunkt2.X;
                            kreisbogen2.Startpunkt.Y = frmMaster.Schnittpunkt2.Y;
                            kreisbogen2.Startwinkel = MAGL.TrigonometrieGeometrie.DrehWink(frmMaster.Schnittpunkt2.X - kreisbogen2.M.X, frmMaster.Schnittpunkt2.Y - kreisbogen2.M.Y);
                        } else {
                            kreisbogen2.Endpunkt.X = frmMaster.Schnittpunkt2.X;
                            kreisbogen2.Endpunkt.Y = frmMaster.Schnittpunkt2.Y;
                            kreisbogen2.Endwinkel = MAGL.TrigonometrieGeometrie.DrehWink(frmMaster.Schnittpunkt2.X - kreisbogen2.M.X, frmMaster.Schnittpunkt2.Y - kreisbogen2.M.Y);
                        }
                    }
                    else if ((delta1 < delta2) && (res12 != 0)) {
                        // res12 is -1 throughout this branch, so the extra res12 test always holds
                        // and delta1 below delta2 sends both arcs to Schnittpunkt1; equal
                        // distances move nothing.
                        if ((X1 == kreisbogen1.Startpunkt.X) && (Y1 == kreisbogen1.Startpunkt.Y)) {
                            kreisbogen1.Startpunkt.X = frmMaster.Schnittpunkt1.X;
                            kreisbogen1.Startpunkt.Y = frmMaster.Schnittpunkt1.Y;
                            kreisbogen1.Startwinkel = MAGL.TrigonometrieGeometrie.DrehWink(frmMaster.Schnittpunkt1.X - kreisbogen1.M.X, frmMaster.Schnittpunkt1.Y - kreisbogen1.M.Y);
                        } else {
                            kreisbogen1.Endpunkt.X = frmMaster.Schnittpunkt1.X;
                            kreisbogen1.Endpunkt.Y = frmMaster.Schnittpunkt1.Y;
                            kreisbogen1.Endwinkel = MAGL.TrigonometrieGeometrie.DrehWink(frmMaster.Schnittpunkt1.X - kreisbogen1.M.X, frmMaster.Schnittpunkt1.Y - kreisbogen1.M.Y);
                        }
                        if ((X2 == kreisbogen2.Startpunkt.X) && (Y2 == kreisbogen2.Startpunkt.Y)) {
                            kreisbogen2.Startpunkt.X = frmMaster.Schnittpunkt1.X;
                            kreisbogen2.Startpunkt.Y = frmMaster.Schnittpunkt1.Y;
                            kreisbogen2.Startwinkel = MAGL.TrigonometrieGeometrie.DrehWink(frmMaster.Schnittpunkt1.X - kreisbogen2.M.X, frmMaster.Schnittpunkt1.Y - kreisbogen2.M.Y);
                        } else {
                            kreisbogen2.Endpunkt.X = frmMaster.Schnittpunkt1.X;
                            kreisbogen2.Endpunkt.Y = frmMaster.Schnittpunkt1.Y;
                            kreisbogen2.Endwinkel = MAGL.TrigonometrieGeometrie.DrehWink(frmMaster.Schnittpunkt1.X - kreisbogen2.M.X, frmMaster.Schnittpunkt1.Y - kreisbogen2.M.Y);
                        }
                    }
                } else if ((res11 == 0) && (res21 != 0)) {
                    // Only arc 1 moves, to Schnittpunkt1. Reaching this test means the first
                    // branch failed, so arc 2's code for Schnittpunkt1 is not -1 and arc 2 keeps
                    // its ends.
                    if ((X1 == kreisbogen1.Startpunkt.X) && (Y1 == kreisbogen1.Startpunkt.Y)) {
                        kreisbogen1.Startpunkt.X = frmMaster.Schnittpunkt1.X;
                        kreisbogen1.Startpunkt.Y = frmMaster.Schnittpunkt1.Y;
                        kreisbogen1.Startwinkel = MAGL.TrigonometrieGeometrie.DrehWink(frmMaster.Schnittpunkt1.X - kreisbogen1.M.X, frmMaster.Schnittpunkt1.Y - kreisbogen1.M.Y);
                    } else {
                        kreisbogen1.Endpunkt.X = frmMaster.Schnittpunkt1.X;
                        kreisbogen1.Endpunkt.Y = frmMaster.Schnittpunkt1.Y;
                        kreisbogen1.Endwinkel = MAGL.TrigonometrieGeometrie.DrehWink(frmMaster.Schnittpunkt1.X - kreisbogen1.M.X, frmMaster.Schnittpunkt1.Y - kreisbogen1.M.Y);
                    }
                } else if ((res11 == 0) && (res21 == 0)) {
                    // Both points pass arc 1's 0 test and, since the third branch was skipped, arc
                    // 2's code for Schnittpunkt1 is not -1. Only arc 1 moves, chosen by the
                    // distance rule; equal distances leave it unchanged.
                    delta1 = (X1 - frmMaster.Schnittpunkt1.X) * (X1 - frmMaster.Schnittpunkt1.X) + (Y1 - frmMaster.Schnittpunkt1.Y) * (Y1 - frmMaster.Schnittpunkt1.Y);
                    // This opposite-end test uses exact equality with the loaded start, unlike the
                    // tolerant test in the third branch.
                    if ((X1 == SPx) && (Y1 == SPy)) {
                        delta2 = (EPx - frmMaster.Schnittpunkt1.X) * (EPx - frmMaster.Schnittpunkt1.X) + (EPy - frmMaster.Schnittpunkt1.Y) * (EPy - frmMaster.Schnittpunkt1.Y);
                    } else {
                        delta2 = (SPx - frmMaster.Schnittpunkt1.X) * (SPx - frmMaster.Schnittpunkt1.X) + (SPy - frmMaster.Schnittpunkt1.Y) * (SPy - frmMaster.Schnittpunkt1.Y);
                    }
                    if (delta1 > delta2) {
                        if ((X1 == kreisbogen1.Startpunkt.X) && (Y1 == kreisbogen1.Startpunkt.Y)) {
                            kreisbogen1.Startpunkt.X = frmMaster.Schnittpunkt2.X;
                            kreisbogen1.Startpunkt.Y = frmMaster.Schnittpunkt2.Y;
                            kreisbogen1.Startwinkel = MAGL.TrigonometrieGeometrie.DrehWink(frmMaster.Schnittpunkt2.X - kreisbogen1.M.X, frmMaster.Schnittpunkt2.Y - kreisbogen1.M.Y);
                        } else {
                            kreisbogen1.Endpunkt.X = frmMaster.Schnittpunkt2.X;
                            kreisbogen1.Endpunkt.Y = frmMaster.Schnittpunkt2.Y;
                            kreisbogen1.Endwinkel = MAGL.TrigonometrieGeometrie.DrehWink(frmMaster.Schnittpunkt2.X - kreisbogen1.M.X, frmMaster.Schnittpunkt2.Y - kreisbogen1.M.Y);
                        }
                    }else if (delta1 < delta2) {
                        if ((X1 == kreisbogen1.Startpunkt.X) && (Y1 == kreisbogen1.Startpunkt.Y)) {
                            kreisbogen1.Startpunkt.X = frmMaster.Schnittpunkt1.X;
                            kreisbogen1.Startpunkt.Y = frmMaster.Schnittpunkt1.Y;
                            kreisbogen1.Startwinkel = MAGL.TrigonometrieGeometrie.DrehWink(frmMaster.Schnittpunkt1.X - kreisbogen1.M.X, frmMaster.Schnittpunkt1.Y - kreisbogen1.M.Y);
                        } else {
                            kreisbogen1.Endpunkt.X = frmMaster.Schnittpunkt1.X;
                            kreisbogen1.Endpunkt.Y = frmMaster.Schnittpunkt1.Y;
                            kreisbogen1.Endwinkel = MAGL.TrigonometrieGeometrie.DrehWink(frmMaster.Schnittpunkt1.X - kreisbogen1.M.X, frmMaster.Schnittpunkt1.Y - kreisbogen1.M.Y);
                        }
                    }
                } else if (((res11 == -1) && (res21 == 0)) || ((res11 == 1) && (res21 == 0))) {
                    // Arc 1's code for Schnittpunkt1 is -1 or 1 and for Schnittpunkt2 is 0, and
                    // since the second branch failed, arc 2's code for Schnittpunkt2 is not -1;
                    // only arc 1 moves, to Schnittpunkt2.
                    if ((X1 == kreisbogen1.Startpunkt.X) && (Y1 == kreisbogen1.Startpunkt.Y)) {
                        kreisbogen1.Startpunkt.X = frmMaster.Schnittpunkt2.X;
                        kreisbogen1.Startpunkt.Y = frmMaster.Schnittpunkt2.Y;
                        kreisbogen1.Startwinkel = MAGL.TrigonometrieGeometrie.DrehWink(frmMaster.Schnittpunkt2.X - kreisbogen1.M.X, frmMaster.Schnittpunkt2.Y - kreisbogen1.M.Y);
                    } else {
                        kreisbogen1.Endpunkt.X = frmMaster.Schnittpunkt2.X;
                        kreisbogen1.Endpunkt.Y = frmMaster.Schnittpunkt2.Y;
                        kreisbogen1.Endwinkel = MAGL.TrigonometrieGeometrie.DrehWink(frmMaster.Schnittpunkt2.X - kreisbogen1.M.X, frmMaster.Schnittpunkt2.Y - kreisbogen1.M.Y);
                    }
                } else if (res12 == -1) {
                    // Last branch: reached only with arc 1's code for Schnittpunkt1 nonzero and
                    // arc 2's code for it -1, so arc 2 alone moves to Schnittpunkt1. Other
                    // combinations fall through with both arcs' ends unchanged.
                    if ((X2 == kreisbogen2.Startpunkt.X) && (Y2 == kreisbogen2.Startpunkt.Y)) {
                        kreisbogen2.Startpunkt.X = frmMaster.Schnittpunkt1.X;
                        kreisbogen2.Startpunkt.Y = frmMaster.Schnittpunkt1.Y;
                        kreisbogen2.Startwinkel = MAGL.TrigonometrieGeometrie.DrehWink(frmMaster.Schnittpunkt1.X - kreisbogen2.M.X, frmMaster.Schnittpunkt1.Y - kreisbogen2.M.Y);
                    } else {
                        kreisbogen2.Endpunkt.X = frmMaster.Schnittpunkt1.X;
                        kreisbogen2.Endpunkt.Y = frmMaster.Schnittpunkt1.Y;
                        kreisbogen2.Endwinkel = MAGL.TrigonometrieGeometrie.DrehWink(frmMaster.Schnittpunkt1.X - kreisbogen2.M.X, frmMaster.Schnittpunkt1.Y - kreisbogen2.M.Y);
                    }
                }

                // Both central angles are rebuilt after the edits, even for an arc that was not
                // changed.
                if (kreisbogen1.Startwinkel > kreisbogen1.Endwinkel) {
                    kreisbogen1.Zentriwinkel = kreisbogen1.Startwinkel - kreisbogen1.Endwinkel;
                } else {
                    kreisbogen1.Zentriwinkel = 2 * Math.PI - kreisbogen1.Endwinkel + kreisbogen1.Startwinkel;
                }
                if (kreisbogen2.Startwinkel > kreisbogen2.Endwinkel) {
                    // With Startwinkel 3.0 and Endwinkel 1.0 this stores 2.0; with the two swapped
                    // it falls to the other path and stores 2*PI - 3.0 + 1.0, about 4.283.
                    kreisbogen2.Zentriwinkel = kreisbogen2.Startwinkel - kreisbogen2.Endwinkel;
                } else {
                    kreisbogen2.Zentriwinkel = 2 * Math.PI - kreisbogen2.Endwinkel + kreisbogen2.Startwinkel;
                }
                // Both arcs are stored back into the caller's records only here.
                cad_daten1.KreisBogen = kreisbogen1;
                cad_daten2.KreisBogen = kreisbogen2;
            }
        }
    }
}
