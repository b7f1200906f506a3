/*
 * Moves the ends of two CAD elements (two arcs, a line and an arc, or two lines) onto an
 * intersection point so that the pair meets there. Each method copies the geometry out of its ref
 * CAD_DATEN arguments and tests Schnittpunkt1 against each element with CheckPunktBogen or
 * CheckPunktGerade; the two-point variants also test Schnittpunkt2. An end moves only for the
 * result codes its branch tests. These points are read rather than passed in, so the caller must
 * set them first. Every method then recomputes derived values (Zentriwinkel for arcs; L, M and
 * GradWinkel for lines), even when nothing moved, and writes the elements back.
 */
using System;

using DAT;
using MAGL;
using STRUDAT;
using STRUDAT.Strukturen;
using static nccad.frmMaster;

namespace nccad {

    partial class Umwandlung
    {
        /// <summary>
        /// Handles two arcs and two candidate points, and both arcs always end on the same point.
        /// That is Schnittpunkt1 when both arcs report -1 for it. Otherwise it is Schnittpunkt2
        /// when both arcs report -1 for it and the first arc reports 0 or 1 for Schnittpunkt1. The
        /// picked points (XBogen1, YBogen1) and (XBogen2, YBogen2) only decide which end of each
        /// arc moves.
        /// </summary>
        private static void VerlaengernBogenBogen2SPVerl2(ref CAD_DATEN cad_daten1, double XBogen1, double YBogen1, ref CAD_DATEN cad_daten2, double XBogen2, double YBogen2)
        {
            double x1, y1, xm1, ym1, xe1, ye1, r1, S1a, S1e;
            double x2, y2, xm2, ym2, xe2, ye2, r2, S2a, S2e;
            int ps11, ps12, ps21, ps22;
            bool erfolg = false;

            KREISUNDBOGEN Bogen1 = new KREISUNDBOGEN();
            KREISUNDBOGEN Bogen2 = new KREISUNDBOGEN();

            // The locals hold the arc as it was before any change. They are passed to
            // CheckPunktBogen as start point, end point, centre M, radius, start angle and end
            // angle, followed by the point being tested.
            Bogen1 = cad_daten1.KreisBogen;
            x1 = Bogen1.Startpunkt.X;
            y1 = Bogen1.Startpunkt.Y;
            xm1 = Bogen1.M.X;
            ym1 = Bogen1.M.Y;
            S1e = Bogen1.Endwinkel;
            S1a = Bogen1.Startwinkel;
            r1 = Bogen1.Radius;
            xe1 = Bogen1.Endpunkt.X;
            ye1 = Bogen1.Endpunkt.Y;

            Bogen2 = cad_daten2.KreisBogen;
            x2 = Bogen2.Startpunkt.X;
            y2 = Bogen2.Startpunkt.Y;
            xm2 = Bogen2.M.X;
            ym2 = Bogen2.M.Y;
            S2e = Bogen2.Endwinkel;
            S2a = Bogen2.Startwinkel;
            r2 = Bogen2.Radius;
            xe2 = Bogen2.Endpunkt.X;
            ye2 = Bogen2.Endpunkt.Y;

            // Result names read psAB, meaning point B tested against arc A. So ps12 is
            // Schnittpunkt2 against the first arc, and ps21 is Schnittpunkt1 against the second
            // arc.
            ps11 = CheckPunktBogen(x1, y1, xe1, ye1, xm1, ym1, r1, S1a, S1e, Schnittpunkt1.X, Schnittpunkt1.Y);
            ps12 = CheckPunktBogen(x1, y1, xe1, ye1, xm1, ym1, r1, S1a, S1e, Schnittpunkt2.X, Schnittpunkt2.Y);
            ps21 = CheckPunktBogen(x2, y2, xe2, ye2, xm2, ym2, r2, S2a, S2e, Schnittpunkt1.X, Schnittpunkt1.Y);
            ps22 = CheckPunktBogen(x2, y2, xe2, ye2, xm2, ym2, r2, S2a, S2e, Schnittpunkt2.X, Schnittpunkt2.Y);
            // Schnittpunkt1 wins when both arcs qualify for it. A mix such as ps11 = -1 with ps21
            // = 1 matches neither this branch nor the next, because the next requires ps11 to be 0
            // or 1, so both arcs keep their ends.
            if (ps11 == -1 && ps21 == -1)
            {
                // The start point moves when Algebra.Ungefaehr_gleich returns true for the picked
                // point and the current start point with A.Limit; any other pick moves the end
                // point instead.
                erfolg = Algebra.Ungefaehr_gleich(XBogen1, YBogen1, Bogen1.Startpunkt.X, Bogen1.Startpunkt.Y, A.Limit);
                if (erfolg == true)
                {
                    Bogen1.Startpunkt.X = Schnittpunkt1.X;
                    Bogen1.Startpunkt.Y = Schnittpunkt1.Y;
                    // The new angle is DrehWink of the vector from the centre M to the point.
                    // Radius and M stay unchanged, so only the point and its matching angle are
                    // rewritten.
                    Bogen1.Startwinkel = TrigonometrieGeometrie.DrehWink(Schnittpunkt1.X - Bogen1.M.X, Schnittpunkt1.Y - Bogen1.M.Y);
                }
                else
                {
                    Bogen1.Endpunkt.X = Schnittpunkt1.X;
                    Bogen1.Endpunkt.Y = Schnittpunkt1.Y;
                    Bogen1.Endwinkel = TrigonometrieGeometrie.DrehWink(Schnittpunkt1.X - Bogen1.M.X, Schnittpunkt1.Y - Bogen1.M.Y);
                }

                // The second arc chooses its moving end on its own, from its own picked point, but
                // it takes the same intersection point as the first arc.
                erfolg = Algebra.Ungefaehr_gleich(XBogen2, YBogen2, Bogen2.Startpunkt.X, Bogen2.Startpunkt.Y, A.Limit);
                if (erfolg == true)
                {
                    Bogen2.Startpunkt.X = Schnittpunkt1.X;
                    Bogen2.Startpunkt.Y = Schnittpunkt1.Y;
                    Bogen2.Startwinkel = TrigonometrieGeometrie.DrehWink(Schnittpunkt1.X - Bogen2.M.X, Schnittpunkt1.Y - Bogen2.M.Y);
                }
                else
                {
                    Bogen2.Endpunkt.X = Schnittpunkt1.X;
                    Bogen2.Endpunkt.Y = Schnittpunkt1.Y;
                    Bogen2.Endwinkel = TrigonometrieGeometrie.DrehWink(Schnittpunkt1.X - Bogen2.M.X, Schnittpunkt1.Y - Bogen2.M.Y);
                }
            }
            else if ((ps11 == 1 && ps12 == -1 && ps22 == -1) || (ps11 == 0 && ps12 == -1 && ps22 == -1))
            {
                // Reached for Schnittpunkt2 when the first arc reports 0 or 1 for Schnittpunkt1
                // and both arcs report -1 for Schnittpunkt2; ps21 is not consulted here. The
                // choice of which end moves works as for Schnittpunkt1.
                erfolg = Algebra.Ungefaehr_gleich(XBogen1, YBogen1, Bogen1.Startpunkt.X, Bogen1.Startpunkt.Y, A.Limit);
                if (erfolg == true)
                {
                    Bogen1.Startpunkt.X = Schnittpunkt2.X;
                    Bogen1.Startpunkt.Y = Schnittpunkt2.Y;
                    Bogen1.Startwinkel = TrigonometrieGeometrie.DrehWink(Schnittpunkt2.X - Bogen1.M.X, Schnittpunkt2.Y - Bogen1.M.Y);
                }
                else
                {
                    Bogen1.Endpunkt.X = Schnittpunkt2.X;
                    Bogen1.Endpunkt.Y = Schnittpunkt2.Y;
                    Bogen1.Endwinkel = TrigonometrieGeometrie.DrehWink(Schnittpunkt2.X - Bogen1.M.X, Schnittpunkt2.Y - Bogen1.M.Y);
                }

                erfolg = Algebra.Ungefaehr_gleich(XBogen2, YBogen2, Bogen2.Startpunkt.X, Bogen2.Startpunkt.Y, A.Limit);
                if (erfolg == true)
                {
                    Bogen2.Startpunkt.X = Schnittpunkt2.X;
                    Bogen2.Startpunkt.Y = Schnittpunkt2.Y;
                    Bogen2.Startwinkel = TrigonometrieGeometrie.DrehWink(Schnittpunkt2.X - Bogen2.M.X, Schnittpunkt2.Y - Bogen2.M.Y);
                }
                else
                {
                    Bogen2.Endpunkt.X = Schnittpunkt2.X;
                    Bogen2.Endpunkt.Y = Schnittpunkt2.Y;
                    Bogen2.Endwinkel = TrigonometrieGeometrie.DrehWink(Schnittpunkt2.X - Bogen2.M.X, Schnittpunkt2.Y - Bogen2.M.Y);
                }
            }
            // Zentriwinkel is Startwinkel minus Endwinkel, with 2π added when that difference is
            // zero or negative. Example: Startwinkel 1.0 and Endwinkel 0.5 give 0.5; Startwinkel
            // 0.5 and Endwinkel 1.0 give 2π − 0.5 ≈ 5.78; equal angles give a full 2π. This runs
            // even when no end moved.
            if (Bogen1.Startwinkel > Bogen1.Endwinkel)
            {
                Bogen1.Zentriwinkel = Bogen1.Startwinkel - Bogen1.Endwinkel;
            }
            else
            {
                Bogen1.Zentriwinkel = (2 * Math.PI) - Bogen1.Endwinkel + Bogen1.Startwinkel;
            }
            // The same rule is applied to the second arc, using its possibly updated angles.
            if (Bogen2.Startwinkel > Bogen2.Endwinkel)
            {
                Bogen2.Zentriwinkel = Bogen2.Startwinkel - Bogen2.Endwinkel;
            }
            else
            {
                Bogen2.Zentriwinkel = (2 * Math.PI) - Bogen2.Endwinkel + Bogen2.Startwinkel;
            }

            // Stores the edited arcs back into the caller's CAD_DATEN.
            cad_daten1.KreisBogen = Bogen1;
            cad_daten2.KreisBogen = Bogen2;
        }
        //------------------------------------------------------------------------
        private static void VerlaengernBogenBogen1SPVerl2(ref CAD_DATEN cad_daten1, double XBogen1, double YBogen1, ref CAD_DATEN cad_daten2, double XBogen2, double YBogen2)
        {
            // Variant with one intersection point: only Schnittpunkt1 is tested, and each arc is
            // handled on its own, so one arc can move while the other stays. The picked points
            // choose the moving end as in the two-point arc method.
            double x1, y1, xm1, ym1, xe1, ye1, r1, S1a, S1e;
            double x2, y2, xm2, ym2, xe2, ye2, r2, S2a, S2e;
            int ps11, ps21;
            bool erfolg = false;

            KREISUNDBOGEN Bogen1 = new KREISUNDBOGEN();
            KREISUNDBOGEN Bogen2 = new KREISUNDBOGEN();

            Bogen1 = cad_daten1.KreisBogen;
            x1 = Bogen1.Startpunkt.X;
            y1 = Bogen1.Startpunkt.Y;
            xm1 = Bogen1.M.X;
            ym1 = Bogen1.M.Y;
            S1e = Bogen1.Endwinkel;
            S1a = Bogen1.Startwinkel;
            r1 = Bogen1.Radius;
            xe1 = Bogen1.Endpunkt.X;
            ye1 = Bogen1.Endpunkt.Y;

            Bogen2 = cad_daten2.KreisBogen;
            x2 = Bogen2.Startpunkt.X;
            y2 = Bogen2.Startpunkt.Y;
            xm2 = Bogen2.M.X;
            ym2 = Bogen2.M.Y;
            S2e = Bogen2.Endwinkel;
            S2a = Bogen2.Startwinkel;
            r2 = Bogen2.Radius;
            xe2 = Bogen2.Endpunkt.X;
            ye2 = Bogen2.Endpunkt.Y;

            // ps11 tests Schnittpunkt1 against the first arc, and ps21 tests it against the second
            // arc.
            ps11 = CheckPunktBogen(x1, y1, xe1, ye1, xm1, ym1, r1, S1a, S1e, Schnittpunkt1.X, Schnittpunkt1.Y);
            ps21 = CheckPunktBogen(x2, y2, xe2, ye2, xm2, ym2, r2, S2a, S2e, Schnittpunkt1.X, Schnittpunkt1.Y);

            // A 0 from either arc cancels the whole step, so neither arc changes even if the other
            // arc reports -1.
            if (ps11 != 0 && ps21 != 0)
            {
                // Each arc is moved only when it reports -1 for the point; an arc that already
                // ends there (1) keeps its ends.
                if (ps11 == -1)
                {
                    erfolg = Algebra.Ungefaehr_gleich(XBogen1, YBogen1, Bogen1.Startpunkt.X, Bogen1.Startpunkt.Y, A.Limit);
                    if (erfolg == true)
                    {
                        Bogen1.Startpunkt.X = Schnittpunkt1.X;
                        Bogen1.Startpunkt.Y = Schnittpunkt1.Y;
                        Bogen1.Startwinkel = TrigonometrieGeometrie.DrehWink(Schnittpunkt1.X - Bogen1.M.X, Schnittpunkt1.Y - Bogen1.M.Y);
                    }
                    else
                    {
                        Bogen1.Endpunkt.X = Schnittpunkt1.X;
                        Bogen1.Endpunkt.Y = Schnittpunkt1.Y;
                        Bogen1.Endwinkel = TrigonometrieGeometrie.DrehWink(Schnittpunkt1.X - Bogen1.M.X, Schnittpunkt1.Y - Bogen1.M.Y);
                    }
                }
                if (ps21 == -1)
                {
                    erfolg = Algebra.Ungefaehr_gleich(XBogen2, YBogen2, Bogen2.Startpunkt.X, Bogen2.Startpunkt.Y, A.Limit);
                    if (erfolg == true)
                    {
                        Bogen2.Startpunkt.X = Schnittpunkt1.X;
                        Bogen2.Startpunkt.Y = Schnittpunkt1.Y;
                        Bogen2.Startwinkel = TrigonometrieGeometrie.DrehWink(Schnittpunkt1.X - Bogen2.M.X, Schnittpunkt1.Y - Bogen2.M.Y);
                    }
                    else
                    {
                        Bogen2.Endpunkt.X = Schnittpunkt1.X;
                        Bogen2.Endpunkt.Y = Schnittpunkt1.Y;
                        Bogen2.Endwinkel = TrigonometrieGeometrie.DrehWink(Schnittpunkt1.X - Bogen2.M.X, Schnittpunkt1.Y - Bogen2.M.Y);
                    }
                }//if(ps21==-1)
            }//if(ps11!=0 && ps21!=0)
            // Zentriwinkel is rebuilt for both arcs with the same wrap rule, whether or not the
            // point was applied.
            if (Bogen1.Startwinkel > Bogen1.Endwinkel)
            {
                Bogen1.Zentriwinkel = Bogen1.Startwinkel - Bogen1.Endwinkel;
            }
            else
            {
                Bogen1.Zentriwinkel = (2 * Math.PI) - Bogen1.Endwinkel + Bogen1.Startwinkel;
            }
            if (Bogen2.Startwinkel > Bogen2.Endwinkel)
            {
                Bogen2.Zentriwinkel = Bogen2.Startwinkel - Bogen2.Endwinkel;
            }
            else
            {
                Bogen2.Zentriwinkel = (2 * Math.PI) - Bogen2.Endwinkel + Bogen2.Startwinkel;
            }

            cad_daten1.KreisBogen = Bogen1;
            cad_daten2.KreisBogen = Bogen2;
        }
        //------------------------------------------------------------------------
        private static void VerlaengernGeradeBogen2SPVerl2(ref CAD_DATEN cad_daten1, double XGerade, double YGerade, ref CAD_DATEN cad_daten2, double XBogen, double YBogen)
        {
            // Handles a line and an arc with two candidate points, reading the line from
            // cad_daten1 and the arc from cad_daten2. (XGerade, YGerade) chooses the line end and
            // is compared with the original P1; (XBogen, YBogen) chooses the arc end. Three cases
            // are tried in order: both points give -1 or 1 for the line; only Schnittpunkt1 suits
            // both elements; or Schnittpunkt2 suits them while Schnittpunkt1 gives 0 or 2 for the
            // line.
            double x1, y1, x2, y2, r;
            int ps11, ps12, ps21, ps22;
            double xem, yem, xep, yep;
            double xm, ym, S1e, S1a;
            bool erfolg = false;

            KREISUNDBOGEN Bogen = new KREISUNDBOGEN();
            GERADE Gerade = new GERADE();

            Gerade = cad_daten1.Gerade;
            x1 = Gerade.P1.X;
            y1 = Gerade.P1.Y;
            x2 = Gerade.P2.X;
            y2 = Gerade.P2.Y;

            Bogen = cad_daten2.KreisBogen;
            xem = Bogen.Startpunkt.X;
            yem = Bogen.Startpunkt.Y;
            xm = Bogen.M.X;
            ym = Bogen.M.Y;
            S1e = Bogen.Endwinkel;
            S1a = Bogen.Startwinkel;
            r = Bogen.Radius;
            xep = Bogen.Endpunkt.X;
            yep = Bogen.Endpunkt.Y;

            // ps11 and ps12 test the two points against the line from P1 to P2, and ps21 and ps22
            // test them against the arc. In the second and third cases, a line result of -1 moves
            // P1 and 1 moves P2.
            ps11 = CheckPunktGerade(x1, y1, x2, y2, Schnittpunkt1.X, Schnittpunkt1.Y);
            ps12 = CheckPunktGerade(x1, y1, x2, y2, Schnittpunkt2.X, Schnittpunkt2.Y);
            ps21 = CheckPunktBogen(xem, yem, xep, yep, xm, ym, r, S1a, S1e, Schnittpunkt1.X, Schnittpunkt1.Y);
            ps22 = CheckPunktBogen(xem, yem, xep, yep, xm, ym, r, S1a, S1e, Schnittpunkt2.X, Schnittpunkt2.Y);

            // Both points give -1 or 1 for the line. Only Schnittpunkt1's distances are compared,
            // so equal distances move nothing. The arc is edited only in the same sub-branch as
            // the line, and with the same point.
            if ((ps12 == -1 || ps12 == 1) && (ps11 == -1 || ps11 == 1))
            {
                double abstand1, abstand2;
                // abstand1 and abstand2 are squared distances from Schnittpunkt1 to P1 and to P2;
                // comparing them needs no square root. Example: P1 (0,0), P2 (10,0) and
                // Schnittpunkt1 (-2,0) give 4 and 144, so Schnittpunkt1 is the nearer point for
                // P1.
                abstand1 = ((Schnittpunkt1.X - x1) * (Schnittpunkt1.X - x1)) + ((Schnittpunkt1.Y - y1) * (Schnittpunkt1.Y - y1));
                abstand2 = ((Schnittpunkt1.X - x2) * (Schnittpunkt1.X - x2)) + ((Schnittpunkt1.Y - y2) * (Schnittpunkt1.Y - y2));

                // The picked point decides the end that moves: P1 when it lies near P1, otherwise
                // P2. When only one point lies beyond an end, the else-if branches below apply.
                erfolg = Algebra.Ungefaehr_gleich(XGerade, YGerade, x1, y1, A.Limit);
                if (erfolg == true)
                {
                    // Here Schnittpunkt1 is nearer P2, so P1 takes Schnittpunkt2, but only if the
                    // arc reports -1 for Schnittpunkt2. Otherwise nothing changes, since the
                    // following test needs the opposite distance order.
                    if (abstand1 > abstand2 && ps22 == -1)
                    {
                        Gerade.P1.X = Schnittpunkt2.X;
                        Gerade.P1.Y = Schnittpunkt2.Y;
                        erfolg = Algebra.Ungefaehr_gleich(XBogen, YBogen, Bogen.Startpunkt.X, Bogen.Startpunkt.Y, A.Limit);
                        if (erfolg == true)
                        {
                            Bogen.Startpunkt.X = Schnittpunkt2.X;
                            Bogen.Startpunkt.Y = Schnittpunkt2.Y;
                            Bogen.Startwinkel = TrigonometrieGeometrie.DrehWink(Schnittpunkt2.X - Bogen.M.X, Schnittpunkt2.Y - Bogen.M.Y);
                        }
                        else
                        {
                            Bogen.Endpunkt.X = Schnittpunkt2.X;
                            Bogen.Endpunkt.Y = Schnittpunkt2.Y;
                            Bogen.Endwinkel = TrigonometrieGeometrie.DrehWink(Schnittpunkt2.X - Bogen.M.X, Schnittpunkt2.Y - Bogen.M.Y);
                        }
                    }
                    else if (abstand1 < abstand2 && ps21 == -1)
                    {
                        // Schnittpunkt1 is nearer P1, so P1 and the chosen arc end both take
                        // Schnittpunkt1, provided the arc reports -1 for it. With the example
                        // numbers above (4 < 144), this is the case taken when the pick is near
                        // P1.
                        Gerade.P1.X = Schnittpunkt1.X;
                        Gerade.P1.Y = Schnittpunkt1.Y;
                        erfolg = Algebra.Ungefaehr_gleich(XBogen, YBogen, Bogen.Startpunkt.X, Bogen.Startpunkt.Y, A.Limit);
                        if (erfolg == true)
                        {
                            Bogen.Startpunkt.X = Schnittpunkt1.X;
                            Bogen.Startpunkt.Y = Schnittpunkt1.Y;
                            Bogen.Startwinkel = TrigonometrieGeometrie.DrehWink(Schnittpunkt1.X - Bogen.M.X, Schnittpunkt1.Y - Bogen.M.Y);
                        }
                        else
                        {
                            Bogen.Endpunkt.X = Schnittpunkt1.X;
                            Bogen.Endpunkt.Y = Schnittpunkt1.Y;
                            Bogen.Endwinkel = TrigonometrieGeometrie.DrehWink(Schnittpunkt1.X - Bogen.M.X, Schnittpunkt1.Y - Bogen.M.Y);
                        }
                    }
                }
                else
                {
                    // The pick is not near P1, so P2 moves. It goes to Schnittpunkt1 when that
                    // point is nearer P2, else to Schnittpunkt2 below, in each case only if the
                    // arc reports -1 for the point used. With the example numbers (4 < 144), P2
                    // goes to Schnittpunkt2.
                    if (abstand1 > abstand2 && ps21 == -1)
                    {
                        Gerade.P2.X = Schnittpunkt1.X;
                        Gerade.P2.Y = Schnittpunkt1.Y;
                        erfolg = Algebra.Ungefaehr_gleich(XBogen, YBogen, Bogen.Startpunkt.X, Bogen.Startpunkt.Y, A.Limit);
                        if (erfolg == true)
                        {
                            Bogen.Startpunkt.X = Schnittpunkt1.X;
                            Bogen.Startpunkt.Y = Schnittpunkt1.Y;
                            Bogen.Startwinkel = TrigonometrieGeometrie.DrehWink(Schnittpunkt1.X - Bogen.M.X, Schnittpunkt1.Y - Bogen.M.Y);
                        }
                        else
                        {
                            Bogen.Endpunkt.X = Schnittpunkt1.X;
                            Bogen.Endpunkt.Y = Schnittpunkt1.Y;
                            Bogen.Endwinkel = TrigonometrieGeometrie.DrehWink(Schnittpunkt1.X - Bogen.M.X, Schnittpunkt1.Y - Bogen.M.Y);
                        }
                    }
                    else if (abstand1 < abstand2 && ps22 == -1)
                    {
                        Gerade.P2.X = Schnittpunkt2.X;
                        Gerade.P2.Y = Schnittpunkt2.Y;
                        erfolg = Algebra.Ungefaehr_gleich(XBogen, YBogen, Bogen.Startpunkt.X, Bogen.Startpunkt.Y, A.Limit);
                        if (erfolg == true)
                        {
                            Bogen.Startpunkt.X = Schnittpunkt2.X;
                            Bogen.Startpunkt.Y = Schnittpunkt2.Y;
                            Bogen.Startwinkel = TrigonometrieGeometrie.DrehWink(Schnittpunkt2.X - Bogen.M.X, Schnittpunkt2.Y - Bogen.M.Y);
                        }
                        else
                        {
                            Bogen.Endpunkt.X = Schnittpunkt2.X;
                            Bogen.Endpunkt.Y = Schnittpunkt2.Y;
                            Bogen.Endwinkel = TrigonometrieGeometrie.DrehWink(Schnittpunkt2.X - Bogen.M.X, Schnittpunkt2.Y - Bogen.M.Y);
                        }
                    }
                }
            }
            else if ((ps11 == -1 || ps11 == 1) && (ps21 == -1))
            {
                // Reached when the first case failed and only Schnittpunkt1 fits: the line gives
                // -1 or 1 for it and the arc gives -1. The line end follows the check result
                // alone, and the picked line point is not used.
                if (ps11 == -1)
                {
                    Gerade.P1.X = Schnittpunkt1.X;
                    Gerade.P1.Y = Schnittpunkt1.Y;
                }
                else if (ps11 == 1)
                {
                    Gerade.P2.X = Schnittpunkt1.X;
                    Gerade.P2.Y = Schnittpunkt1.Y;
                }
                erfolg = Algebra.Ungefaehr_gleich(XBogen, YBogen, Bogen.Startpunkt.X, Bogen.Startpunkt.Y, A.Limit);
                if (erfolg == true)
                {
                    Bogen.Startpunkt.X = Schnittpunkt1.X;
                    Bogen.Startpunkt.Y = Schnittpunkt1.Y;
                    Bogen.Startwinkel = TrigonometrieGeometrie.DrehWink(Schnittpunkt1.X - Bogen.M.X, Schnittpunkt1.Y - Bogen.M.Y);
                }
                else
                {
                    Bogen.Endpunkt.X = Schnittpunkt1.X;
                    Bogen.Endpunkt.Y = Schnittpunkt1.Y;
                    Bogen.Endwinkel = TrigonometrieGeometrie.DrehWink(Schnittpunkt1.X - Bogen.M.X, Schnittpunkt1.Y - Bogen.M.Y);
                }
            }
            else if (((ps11 == 0) && (ps12 == 1) && (ps22 == -1)) || ((ps11 == 0) && (ps12 == -1) && (ps22 == -1)) ||
                     ((ps11 == 2) && (ps12 == 1) && (ps22 == -1)) || ((ps11 == 2) && (ps12 == -1) && (ps22 == -1)))
            {
                // Here Schnittpunkt1 gives 0 or 2 for the line, while Schnittpunkt2 gives -1 or 1
                // for the line and -1 for the arc. Both elements therefore take Schnittpunkt2, and
                // the line end again follows the check result.
                if (ps12 == -1)
                {
                    Gerade.P1.X = Schnittpunkt2.X;
                    Gerade.P1.Y = Schnittpunkt2.Y;
                }
                else if (ps12 == 1)
                {
                    Gerade.P2.X = Schnittpunkt2.X;
                    Gerade.P2.Y = Schnittpunkt2.Y;
                }
                // Unlike the other branches, the arc end is chosen here by exact equality of the
                // picked point with the start point rather than by Ungefaehr_gleich. A pick that
                // differs by any amount therefore moves the end point.
                if (XBogen == Bogen.Startpunkt.X && YBogen == Bogen.Startpunkt.Y)
                {
                    Bogen.Startpunkt.X = Schnittpunkt2.X;
                    Bogen.Startpunkt.Y = Schnittpunkt2.Y;
                    Bogen.Startwinkel = TrigonometrieGeometrie.DrehWink(Schnittpunkt2.X - Bogen.M.X, Schnittpunkt2.Y - Bogen.M.Y);
                }
                else
                {
                    Bogen.Endpunkt.X = Schnittpunkt2.X;
                    Bogen.Endpunkt.Y = Schnittpunkt2.Y;
                    Bogen.Endwinkel = TrigonometrieGeometrie.DrehWink(Schnittpunkt2.X - Bogen.M.X, Schnittpunkt2.Y - Bogen.M.Y);
                }
            }
            // Derived line values are rebuilt from the final P1 and P2, even when nothing moved. L
            // is the Euclidean length, M the midpoint, and GradWinkel the direction of P2 − P1
            // from DrehWink, converted into degrees by 180/π. Example: P1 (0,0) and P2 (3,4) give
            // L = 5 and M = (1.5, 2).
            Gerade.L = Math.Sqrt(((Gerade.P1.X - Gerade.P2.X) * (Gerade.P1.X - Gerade.P2.X)) + ((Gerade.P1.Y - Gerade.P2.Y) * (Gerade.P1.Y - Gerade.P2.Y)));
            Gerade.M.X = (Gerade.P2.X + Gerade.P1.X) / 2;
            Gerade.M.Y = (Gerade.P2.Y + Gerade.P1.Y) / 2;
            Gerade.GradWinkel = TrigonometrieGeometrie.DrehWink(Gerade.P2.X - Gerade.P1.X, Gerade.P2.Y - Gerade.P1.Y) * 180 / Math.PI;

            // Same Zentriwinkel wrap rule as for two arcs: the difference Startwinkel minus
            // Endwinkel, raised by 2π when it is not positive.
            if (Bogen.Startwinkel > Bogen.Endwinkel)
            {
                Bogen.Zentriwinkel = Bogen.Startwinkel - Bogen.Endwinkel;
            }
            else
            {
                Bogen.Zentriwinkel = (2 * Math.PI) - Bogen.Endwinkel + Bogen.Startwinkel;
            }
            // Both edited copies are stored back into the caller's CAD_DATEN.
            cad_daten1.Gerade = Gerade;
            cad_daten2.KreisBogen = Bogen;
        }
        //-------------------------------------------------------------------------
        private static void VerlaengernGeradeBogen1SPVerl2(ref CAD_DATEN cad_daten1, ref CAD_DATEN cad_daten2, double XBogen, double YBogen)
        {
            // Handles a line and an arc with one intersection point, and only Schnittpunkt1 is
            // tested. There is no picked line point, because the line end follows the check result
            // alone; (XBogen, YBogen) still chooses which arc end moves.
            double x1, y1, x2, y2, r;
            int ps11, ps21;
            double xem, yem, xep, yep;
            double xm, ym, S1e, S1a;
            bool erfolg = false;

            KREISUNDBOGEN Bogen = new KREISUNDBOGEN();
            GERADE Gerade = new GERADE();

            Gerade = cad_daten1.Gerade;
            x1 = Gerade.P1.X;
            y1 = Gerade.P1.Y;
            x2 = Gerade.P2.X;
            y2 = Gerade.P2.Y;

            Bogen = cad_daten2.KreisBogen;
            xem = Bogen.Startpunkt.X;
            yem = Bogen.Startpunkt.Y;
            xm = Bogen.M.X;
            ym = Bogen.M.Y;
            S1e = Bogen.Endwinkel;
            S1a = Bogen.Startwinkel;
            r = Bogen.Radius;
            xep = Bogen.Endpunkt.X;
            yep = Bogen.Endpunkt.Y;

            // ps11 tests Schnittpunkt1 against the line from P1 to P2, and ps21 tests it against
            // the arc.
            ps11 = CheckPunktGerade(x1, y1, x2, y2, Schnittpunkt1.X, Schnittpunkt1.Y);
            ps21 = CheckPunktBogen(xem, yem, xep, yep, xm, ym, r, S1a, S1e, Schnittpunkt1.X, Schnittpunkt1.Y);

            // A 0 from either element leaves both unchanged. Otherwise each element is handled
            // separately: the line moves P1 for -1 and P2 for 1, while the arc moves only for -1.
            if (ps11 != 0 && ps21 != 0)
            {
                if (ps11 == -1)
                {
                    Gerade.P1.X = Schnittpunkt1.X;
                    Gerade.P1.Y = Schnittpunkt1.Y;
                }
                else if (ps11 == 1)
                {
                    Gerade.P2.X = Schnittpunkt1.X;
                    Gerade.P2.Y = Schnittpunkt1.Y;
                }
                if (ps21 == -1)
                {
                    // The start point moves when Ungefaehr_gleich returns true for the picked
                    // point and the arc's start point; otherwise the end point and Endwinkel move.
                    erfolg = Algebra.Ungefaehr_gleich(XBogen, YBogen, Bogen.Startpunkt.X, Bogen.Startpunkt.Y, A.Limit);
                    if (erfolg == true)
                    {
                        Bogen.Startpunkt.X = Schnittpunkt1.X;
                        Bogen.Startpunkt.Y = Schnittpunkt1.Y;
                        Bogen.Startwinkel = TrigonometrieGeometrie.DrehWink(Schnittpunkt1.X - Bogen.M.X, Schnittpunkt1.Y - Bogen.M.Y);
                    }
                    else
                    {
                        Bogen.Endpunkt.X = Schnittpunkt1.X;
                        Bogen.Endpunkt.Y = Schnittpunkt1.Y;
                        Bogen.Endwinkel = TrigonometrieGeometrie.DrehWink(Schnittpunkt1.X - Bogen.M.X, Schnittpunkt1.Y - Bogen.M.Y);
                    }
                }

            }//if(ps11!=0 && ps21!=0)
            // Line values L, M and GradWinkel are recomputed from the final end points, as in the
            // two-point method.
            Gerade.L = Math.Sqrt(((Gerade.P1.X - Gerade.P2.X) * (Gerade.P1.X - Gerade.P2.X)) + ((Gerade.P1.Y - Gerade.P2.Y) * (Gerade.P1.Y - Gerade.P2.Y)));
            Gerade.M.X = (Gerade.P2.X + Gerade.P1.X) / 2;
            Gerade.M.Y = (Gerade.P2.Y + Gerade.P1.Y) / 2;
            Gerade.GradWinkel = TrigonometrieGeometrie.DrehWink(Gerade.P2.X - Gerade.P1.X, Gerade.P2.Y - Gerade.P1.Y) * 180 / Math.PI;
            // The arc's Zentriwinkel uses the same wrap rule, whether or not the arc moved.
            if (Bogen.Startwinkel > Bogen.Endwinkel)
            {
                Bogen.Zentriwinkel = Bogen.Startwinkel - Bogen.Endwinkel;
            }
            else
            {
                Bogen.Zentriwinkel = (2 * Math.PI) - Bogen.Endwinkel + Bogen.Startwinkel;
            }
            cad_daten1.Gerade = Gerade;
            cad_daten2.KreisBogen = Bogen;
        }
        //---------------------------------------------------------
        private static void VerlaengernGeradeGerade1SPVerl2(ref CAD_DATEN cad_daten1, ref CAD_DATEN cad_daten2)
        {
            // Handles two lines and one intersection point. Each line moves the end its check
            // result selects, P1 for -1 and P2 for 1, onto Schnittpunkt1. If either line reports
            // 0, both lines stay, and any other result leaves that line as it is.
            GERADE Gerade1 = new GERADE();
            GERADE Gerade2 = new GERADE();

            Gerade1 = cad_daten1.Gerade;
            Gerade2 = cad_daten2.Gerade;

            double x1, y1, x2, y2;
            int ps11;
            x1 = Gerade1.P1.X;
            y1 = Gerade1.P1.Y;
            x2 = Gerade1.P2.X;
            y2 = Gerade1.P2.Y;

            double xx1, yy1, xx2, yy2;
            xx1 = Gerade2.P1.X;
            yy1 = Gerade2.P1.Y;
            xx2 = Gerade2.P2.X;
            yy2 = Gerade2.P2.Y;

            // ps11 tests Schnittpunkt1 against the first line, and ps21 tests it against the
            // second.
            ps11 = CheckPunktGerade(x1, y1, x2, y2, Schnittpunkt1.X, Schnittpunkt1.Y);
            int ps21 = CheckPunktGerade(xx1, yy1, xx2, yy2, Schnittpunkt1.X, Schnittpunkt1.Y);
            if (ps11 != 0 && ps21 != 0)
            {
                if (ps11 == -1)
                {
                    Gerade1.P1.X = Schnittpunkt1.X;
                    Gerade1.P1.Y = Schnittpunkt1.Y;
                }
                else if (ps11 == 1)
                {
                    Gerade1.P2.X = Schnittpunkt1.X;
                    Gerade1.P2.Y = Schnittpunkt1.Y;
                }
                if (ps21 == -1)
                {
                    Gerade2.P1.X = Schnittpunkt1.X;
                    Gerade2.P1.Y = Schnittpunkt1.Y;
                }
                else if (ps21 == 1)
                {
                    Gerade2.P2.X = Schnittpunkt1.X;
                    Gerade2.P2.Y = Schnittpunkt1.Y;
                }
            }
            // GradWinkel, M and L are recomputed for both lines from their final end points, even
            // when neither line moved.
            Gerade1.GradWinkel = TrigonometrieGeometrie.DrehWink(Gerade1.P2.X - Gerade1.P1.X, Gerade1.P2.Y - Gerade1.P1.Y) * 180 / Math.PI;
            Gerade1.M.X = (Gerade1.P2.X + Gerade1.P1.X) / 2;
            Gerade1.M.Y = (Gerade1.P2.Y + Gerade1.P1.Y) / 2;
            Gerade1.L = Math.Sqrt(((Gerade1.P1.X - Gerade1.P2.X) * (Gerade1.P1.X - Gerade1.P2.X)) + ((Gerade1.P1.Y - Gerade1.P2.Y) * (Gerade1.P1.Y - Gerade1.P2.Y)));
            Gerade2.GradWinkel = TrigonometrieGeometrie.DrehWink(Gerade2.P2.X - Gerade2.P1.X, Gerade2.P2.Y - Gerade2.P1.Y) * 180 / Math.PI;
            Gerade2.M.X = (Gerade2.P2.X + Gerade2.P1.X) / 2;
            Gerade2.M.Y = (Gerade2.P2.Y + Gerade2.P1.Y) / 2;
            Gerade2.L = Math.Sqrt(((Gerade2.P1.X - Gerade2.P2.X) * (Gerade2.P1.X - Gerade2.P2.X)) + ((Gerade2.P1.Y - Gerade2.P2.Y) * (Gerade2.P1.Y - Gerade2.P2.Y)));

            // The edited lines are stored back into the caller's CAD_DATEN.
            cad_daten1.Gerade = Gerade1;
            cad_daten2.Gerade = Gerade2;
        }
    }
}
