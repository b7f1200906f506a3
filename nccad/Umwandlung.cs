/*
 * Trims lines and arcs of a drawing back to where they meet other geometry. The intersection
 * routines solve line–line and line–circle equations and leave their results in the shared static
 * fields frmMaster.Schnittpunkt1 and Schnittpunkt2. The line–circle routine also sets
 * frmMaster.EinSchnittpunkt and ZweiSchnittpunkte to tell how many of those points are valid.
 * SchnittpunktAmNaechsten can then reorder the two points so the one nearest a picked position
 * comes first. The trimming methods read the same fields, classify each point with
 * CheckPunktGerade or CheckPunktBogen, and move the start or end point onto an intersection that
 * lies inside the element, so an intersection routine has to run before any trimming call.
 */
using System;
using DAT;
using STRUDAT;
using MAGL;
using System.Windows.Forms;
using MISC;
using System.Drawing.Imaging;
using DRATAVAN;
using STRUDAT.Strukturen;




namespace nccad
{
    partial class Umwandlung
    {
        #region Geometrie

        /// <summary>
        /// Intersects the two infinite lines through P1 and P2 of each GERADE and writes the point
        /// into frmMaster.Schnittpunkt1; Schnittpunkt2 and the count flags are not touched. Returns
        /// true when a point was written, and false when both lines are vertical or their slopes
        /// are exactly equal; in that case Schnittpunkt1 keeps its old value. Slopes are compared
        /// with exact equality and no tolerance, so nearly parallel lines yield a point far away.
        /// </summary>
        public static bool BerechneSchnittpunktGeraden(GERADE gerade1, GERADE gerade2)
        {
            double X1_1 = gerade1.P1.X;
            double Y1_1 = gerade1.P1.Y;
            double X1_2 = gerade1.P2.X;
            double Y1_2 = gerade1.P2.Y;

            double X2_1 = gerade2.P1.X;
            double Y2_1 = gerade2.P1.Y;
            double X2_2 = gerade2.P2.X;
            double Y2_2 = gerade2.P2.Y;

            double deltaX1;
            double deltaY1;
            double deltaX2;
            double deltaY2;

            double m1;
            double m2;
            double c1;
            double c2;

            double c;

            bool moeglicherWeiseParallel = true;

            deltaX1 = X1_2 - X1_1;
            deltaY1 = Y1_2 - Y1_1;

            deltaX2 = X2_2 - X2_1;
            deltaY2 = Y2_2 - Y2_1;
            if (deltaX1 == 0)
            {
                if (deltaX2 == 0)
                {
                    // Two vertical lines are parallel or coincide, so no point is written and
                    // false is returned.
                    moeglicherWeiseParallel = false;
                }
                else
                {
                    frmMaster.Schnittpunkt1.X = X1_1;
                    // Here m1 holds the slope of the second line, not of the first.
                    m1 = deltaY2 / deltaX2;
                    frmMaster.Schnittpunkt1.Y = m1 * (frmMaster.Schnittpunkt1.X - X2_1) + Y2_1;
                }
            }
            else
            {
                if (deltaX2 == 0)
                {
                    frmMaster.Schnittpunkt1.X = X2_1;
                    // This is the mirror case: m2 holds the slope of the first line, which is
                    // evaluated at the X of the vertical second line.
                    m2 = deltaY1 / deltaX1;
                    frmMaster.Schnittpunkt1.Y = m2 * (frmMaster.Schnittpunkt1.X - X1_1) + Y1_1;
                }
                else
                {
                    m1 = deltaY1 / deltaX1;
                    m2 = deltaY2 / deltaX2;
                    if (m1 != m2)
                    {
                   
                        // With y = m·x + c for both lines, equating them gives x = (c2 − c1)/(m1 −
                        // m2). Example: (0,0)–(2,2) gives m1 = 1 and c1 = 0, and (0,2)–(2,0) gives
                        // m2 = −1 and c2 = 2. Then x = 2/2 = 1 and y = 1·1 + 0 = 1.
                        c1 = Y1_1 - X1_1 * m1;
                        c2 = Y2_1 - X2_1 * m2;
                        c = (c2 - c1) / (m1 - m2);
                        frmMaster.Schnittpunkt1.X = c;
                        frmMaster.Schnittpunkt1.Y = m1 * c + c1;
                    }
                    else
                    {
                        // Equal slopes mean parallel or identical lines, so no point is written.
                        moeglicherWeiseParallel = false;
                    }
                }
            }
            // True means Schnittpunkt1 now holds the intersection.
            return moeglicherWeiseParallel;
        }

        /// <summary>
        /// Prüft wo ein Punkt (X2/Y2) auf einer Gerade von p1 (X0/Y0) nach p2 (X1/Y1) liegt.
        /// </summary>
        /// <returns>0 wenn der Punkt zwischen p1 und p2 liegt, 2 wenn er mit p1 oder p2 übereinstimmt, 1 wenn er bei oder hinter p2 liegt und -1 wenn er bei oder vor p1 liegt</returns>
        private static int CheckPunktGerade(double X0, double Y0, double X1, double Y1, double X2, double Y2)
        {
            double deltaX0X1;
            double deltaX0X2;

            // Position is judged along a single axis, normally by the X offsets of p2 and of the
            // point from p1. The point is never checked for lying on the line itself; only its
            // projection on that axis counts.
            deltaX0X1 = X1 - X0;
            deltaX0X2 = X2 - X0;

            // The test switches to Y offsets only when both p2 and the point share p1's X.
            // Example: p1 = (2,0), p2 = (2,8) and point (2,3) give offsets 8 and 3, and the result
            // is 0. If p2 has p1's X but the point does not, the X offsets stay in use; Math.Sign
            // then gives 0 for p2 and ±1 for the point, and the result is −1.
            if (deltaX0X1 == 0 && deltaX0X2 == 0)
            {
                deltaX0X1 = Y1 - Y0;
                deltaX0X2 = Y2 - Y0;
            }

            int rueckgabe;

            // A zero offset means the point sits on p1 along the chosen axis. This case is settled
            // before any sign comparison.
            if (deltaX0X2 == 0)
            {
                rueckgabe = 2; // der Punkt stimmt mit p1 überein
            }


            else
            {
                // A matching sign means the point lies on p2's side of p1, and the magnitudes then
                // tell whether it is before, at or beyond p2.
                if (Math.Sign(deltaX0X1) == Math.Sign(deltaX0X2))
                {
                    deltaX0X1 = Math.Abs(deltaX0X1);
                    deltaX0X2 = Math.Abs(deltaX0X2);
                    if (deltaX0X2 < deltaX0X1)
                    {
                        // A point within 0.0001 of p1 along the axis counts as at p1 and returns
                        // −1; a point within 0.0001 of p2 returns 1. These bands keep a point that
                        // only rounding separates from an endpoint from being reported as inside.
                        // Example: p1 = (0,0), p2 = (10,0) and point (5,3) give offsets 10 and 5;
                        // neither band applies, so the result is 0.
                        if (deltaX0X2 < 0.0001)
                        {
                            rueckgabe = -1;
                        }
                        else if (deltaX0X1 - deltaX0X2 < 0.0001)
                        {
                            rueckgabe = 1;
                        }
                        else
                        {
                            rueckgabe = 0; // der Punkt liegt auf der Gerade zwischen p1 und p2
                        }
                    }
                    else if (deltaX0X2 > deltaX0X1)
                    {
                        // The point lies farther than p2 in p2's direction. For example, point
                        // (12,0) with p1 = (0,0) and p2 = (10,0) gives 1.
                        rueckgabe = 1; // der Punkt ist der Schnittpunkt zwischen den endpunkten der zu verkürzenden Geraden und liegt außerhalb der Geraden
                    }
                    else
                    {
                        // Exactly equal offsets put the point at p2 along the axis.
                        rueckgabe = 2; // der Punkt stimmt mit p2 überein
                    }
                }
                else
                {
                    // An opposite sign puts the point behind p1. For example, point (−3,0) on the
                    // line from (0,0) to (10,0) gives −1.
                    rueckgabe = -1; // der Punkt ist der Schnittpunkt zwischen den endpunkten der zu verkürzenden Geraden und liegt außerhalb der Geraden
                }
            }
            return rueckgabe;
        }

        /// <summary>
        /// Trims a line to the single intersection in frmMaster.Schnittpunkt1, which an
        /// intersection routine must have set beforehand. (XGerade, YGerade) is the picked
        /// position: if it matches P1 within A.Limit, P1 moves onto the intersection; otherwise P2
        /// does. A trim happens only when CheckPunktGerade reports the intersection strictly
        /// between the endpoints (result 0). For −1, 1 or 2, gerade1 is returned with no field
        /// changed, and its length, midpoint and angle are not recomputed.
        /// </summary>
        private static GERADE VerkuerzenGerade1SP(GERADE gerade, double XGerade, double YGerade)
        {
      

            double X1 = gerade.P1.X;
            double Y1 = gerade.P1.Y;
            double X2 = gerade.P2.X;
            double Y2 = gerade.P2.Y;

            int checkPunktGerade;
            GERADE gerade1 = new GERADE();
            gerade1 = gerade;
            // X2 and Y2 are read only here, as p2 of the position check.
            checkPunktGerade = Umwandlung.CheckPunktGerade(X1, Y1, X2, Y2, frmMaster.Schnittpunkt1.X, frmMaster.Schnittpunkt1.Y);
            if (checkPunktGerade == 0)
            {
                // Only the picked position is compared with P1, so any position that does not
                // match P1 trims the P2 end, even one far from P2.
                if (Algebra.Ungefaehr_gleich(XGerade, X1, A.Limit) && Algebra.Ungefaehr_gleich(YGerade, Y1, A.Limit))
                {
                    gerade1.P1.X = frmMaster.Schnittpunkt1.X;
                    gerade1.P1.Y = frmMaster.Schnittpunkt1.Y;
                }
                else
                {
                    gerade1.P2.X = frmMaster.Schnittpunkt1.X;
                    gerade1.P2.Y = frmMaster.Schnittpunkt1.Y;
                }
                // Once an endpoint has moved, length, midpoint and angle are recomputed from the
                // new endpoints. Example: line (0,0)–(10,0), picked at (0,0), with Schnittpunkt1 =
                // (4,0). P1 becomes (4,0), L = 6 and M = (7,0).
                gerade1.L = Math.Sqrt((gerade1.P1.X - gerade1.P2.X) * (gerade1.P1.X - gerade1.P2.X) + (gerade1.P1.Y - gerade1.P2.Y) * (gerade1.P1.Y - gerade1.P2.Y));
                gerade1.M.X = (gerade1.P2.X + gerade1.P1.X) / 2;
                gerade1.M.Y = (gerade1.P2.Y + gerade1.P1.Y) / 2;
                // The radian result of DrehWink is converted to degrees, so GradWinkel is in
                // degrees, unlike the radian angles of KREISUNDBOGEN.
                gerade1.GradWinkel = TrigonometrieGeometrie.DrehWink(gerade1.P2.X - gerade1.P1.X, gerade1.P2.Y - gerade1.P1.Y) * 180 / Math.PI;
            }
            return gerade1;
        }

        /// <summary>
        /// Berechnet die x und y Koordinate der tangente zu einem Kreis mit ursprung im Punkt (MX/MY) laufend dem Punkt (PX/PY) nach und mit dem Radius Radius (Wenn spaceKey gedrückt [LeftShift auf Maschine], bleibt der Radius unten links an der tangente).
        /// </summary>
        /// <param name="PX">Die x Koordinate des Punktes im Ursprung des Kreises wo die Tangente durchgehen soll.</param>
        /// <param name="PY">Die y Koordinate des Punktes im Ursprung des Kreises wo die Tangente durchgehen soll.</param>
        /// <param name="MX">Die x Koordinate des mittelpunkts der kreisbahn.</param>
        /// <param name="MY">Die y Koordinate des mittelpunkts der kreisbahn.</param>
        /// <param name="Radius">Der Radius der kreisbahn.</param>
        /// <param name="SpaceKeyOn">Ein bool wert der angibt ob der spaceKey gedrückt ist und somit der Radius entweder unten links oder rechts an der tangente bleibt.</param>
        /// <returns>Ein PUNKT wert, der die x und y Koordinate des Tangentialen Punktes enthählt.</returns>
        private static PUNKT BerechneTangente(double PX, double PY, double MX, double MY, double Radius, bool SpaceKeyOn)
        {
            double DeltaX;
            double DeltaY;
            double phi;
            double WinkelTangente;
            double Distanz;
            PUNKT Punkt = new PUNKT();

            // This is the vector from the centre M to the outside point P. Its direction phi and
            // length Distanz define a right triangle of M, the touching point and P, with the
            // right angle at the touching point.
            DeltaX = PX - MX;
            DeltaY = PY - MY;

            phi = TrigonometrieGeometrie.DrehWink(DeltaX, DeltaY);
            Distanz = TrigonometrieGeometrie.Pythagora(DeltaX, DeltaY);

            // A tangent from P exists only when P lies outside the circle. For Distanz ≤ Radius,
            // the freshly constructed PUNKT is returned without its coordinates being set.
            if (Distanz > Radius)
            {
                // DeltaX is reused for the tangent length from P to the touching point, √(Distanz²
                // − Radius²). WinkelTangente is the angle DrehWink gives for the vector (tangent
                // length, Radius), which is the triangle's angle at P.
                DeltaX = Math.Sqrt((Distanz * Distanz) - (Radius * Radius));
                WinkelTangente = TrigonometrieGeometrie.DrehWink(DeltaX, Radius);
                // The triangle's angle at M is π/2 minus WinkelTangente, so the touching point
                // lies at phi minus or plus that amount. Adding 3π/2 to phi + WinkelTangente
                // equals subtracting it, adding π/2 to phi − WinkelTangente equals adding it, and
                // SpaceKeyOn picks which of the two points is returned. Example: M = (0,0), Radius
                // 1, P = (2,0) give tangent length √3 and WinkelTangente π/6. Without the key phi
                // becomes 5π/3, giving point (0.5, −0.866); with it phi is π/3, giving (0.5,
                // 0.866).
                if (!SpaceKeyOn)
                {
                    phi = TrigonometrieGeometrie.AddWinkelRad(phi + WinkelTangente, 3 * Math.PI / 2);
                }
                else
                {
                    phi = TrigonometrieGeometrie.AddWinkelRad(phi - WinkelTangente, Math.PI / 2);
                }

                // The angle is converted from polar to Cartesian coordinates around the centre,
                // with phi in radians.
                Punkt.X = MX + Math.Cos(phi) * Radius;
                Punkt.Y = MY + Math.Sin(phi) * Radius;
            }
            return Punkt;
        }

        /// <summary>
        /// Die Funktion prüft ob die übergebenen Punkte eine Tangente bilden könnten
        /// </summary>
        /// <param name="Radius">Der Radius der zu Prüfenden tangente</param>
        /// <param name="MX">Die x Koordinate des mittelpunktes der kreisbahn der tangente</param>
        /// <param name="MY">Die y Koordinate des mittelpunktes der kreisbahn der tangente</param>
        /// <param name="XTangente">Die x Koordinate des Tangentialienpunktes</param>
        /// <param name="YTangente">Die y Koordinate des Tangentialienpunktes</param>
        /// <param name="XP">Die x Koordinate des Punktes im Ursprung des Kreises wo die Tangente durchgehen soll.</param>
        /// <param name="YP">Die y Koordinate des Punktes im Ursprung des Kreises wo die Tangente durchgehen soll.</param>
        /// <returns>Ein bool wert der angibt ob es sich um eine tangente handelt oder nicht.</returns>
        private static bool PruefeObTangente(double Radius, double MX, double MY, double XTangente, double YTangente, double XP, double YP)
        {
            bool Tangentenpunkt;
            PUNKT berechnerTangentenPunkt = new PUNKT();
            // The shared frmMaster.SpaceKeyOn flag is overwritten with false here, so whatever it
            // held before the call is gone for any later code that reads it.
            frmMaster.SpaceKeyOn = false;
            // This computes the tangent point on one side, seen from (XP, YP). When that point is
            // not outside the circle, BerechneTangente sets no coordinates, and the comparison
            // below is made against that untouched PUNKT.
            berechnerTangentenPunkt = Umwandlung.BerechneTangente(XP, YP, MX, MY, Radius, frmMaster.SpaceKeyOn);
            if (Algebra.Ungefaehr_gleich(XTangente, berechnerTangentenPunkt.X, A.Limit) && Algebra.Ungefaehr_gleich(YTangente, berechnerTangentenPunkt.Y, A.Limit))
            {
                Tangentenpunkt = true;
            }
            else
            {
                // The other side is tried with the negated flag, so a given touching point on
                // either side of the line from the centre to (XP, YP) counts as tangent.
                berechnerTangentenPunkt = Umwandlung.BerechneTangente(XP, YP, MX, MY, Radius, !frmMaster.SpaceKeyOn);
                if (Algebra.Ungefaehr_gleich(XTangente, berechnerTangentenPunkt.X, A.Limit) && Algebra.Ungefaehr_gleich(YTangente, berechnerTangentenPunkt.Y, A.Limit))
                {
                    Tangentenpunkt = true;

                }
                else
                {
                    Tangentenpunkt = false;
                }
            }

            return Tangentenpunkt;
        }

        /// <summary>
        /// Berechnet den/die Schnittpunkte von einer Geraden und von einer Kreisbahn.
        /// </summary>
        /// <param name="gerade">Die parameter der Gerade.</param>
        /// <param name="bogen">Die parameter der Kreisbahn/des Bogens.</param>
        /// <returns>Ein bool Wert der angibt ob die Gerade* die Kreisbahn schneidet. (*Eine Gerade kann auch als ein Abschnitt angesehen werden, also als Liniensegment!)</returns>
        public static bool BerechneSchnittpunktGeradeBogen(GERADE gerade, KREISUNDBOGEN bogen)
        {
            double X1_1 = gerade.P1.X;
            double Y1_1 = gerade.P1.Y;
            double X1_2 = gerade.P2.X;
            double Y1_2 = gerade.P2.Y;
            double X2 = bogen.Startpunkt.X;
            double Y2 = bogen.Startpunkt.Y;
            double M2X = bogen.M.X;
            double M2Y = bogen.M.Y;
            double r;
            double XEndpunktBogen;
            double YEndpunktBogen;
            double PhiE;
            double PhiS;
            double DeltaMX2;
            double DeltaMY2;
            double DeltaX1;
            double DeltaY1;
            double L;
            double pfqformel;
            double disc;
            double pSlope;
            double pIntercept;
            double quadA;
            double quadB;
            double quadC;
            double quadD;
            bool moeglicherWeiseTangente = true;

            // Both count flags start true, and each branch clears the one that does not apply. One
            // point leaves EinSchnittpunkt true and ZweiSchnittpunkte false, and two points do the
            // reverse. A miss clears both and makes the method return false.
            frmMaster.EinSchnittpunkt = true;
            frmMaster.ZweiSchnittpunkte = true;

       

            // The formulas below use only the centre and the radius, so the points found are those
            // of the full circle with the infinite line through P1 and P2. Position along the
            // element is judged afterwards by the trimming methods.
            DeltaMX2 = M2X - X2;
            DeltaMY2 = M2Y - Y2;
            r = bogen.Radius;
            PhiE = bogen.Endwinkel;
            XEndpunktBogen = r * Math.Cos(PhiE);
            YEndpunktBogen = r * Math.Sin(PhiE);
            XEndpunktBogen = M2X + XEndpunktBogen;
            YEndpunktBogen = M2Y + YEndpunktBogen;
            PhiS = bogen.Startwinkel;
            DeltaX1 = X1_1 - X1_2;
            DeltaY1 = Y1_1 - Y1_2;



            // L is y2·x1 − y1·x2. Divided by DeltaX1 = x1 − x2, it gives the line's y-intercept in
            // the general case below.
            L = Y1_2 * X1_1 - Y1_1 * X1_2;



            // For the vertical line x = X1_1, substituting into the circle gives (y − M2Y)² = r² −
            // (X1_1 − M2X)². pSlope ends up as exactly that right side, because the M2Y² terms
            // cancel. Example: centre (0,0), r = 5 and x = 3 give pSlope = 25 − 9 = 16, with
            // points (3,4) and (3,−4).
            if (DeltaX1 == 0)
            {

                pfqformel = r * r;
                pfqformel -= (X1_1 - M2X) * (X1_1 - M2X);
                pfqformel -= M2Y * M2Y;
                pSlope = (M2Y * M2Y) + pfqformel;
                // A negative value means the formula finds a miss. Before one is reported,
                // endpoints lying on the circle within A.Limit are tested with PruefeObTangente,
                // so a tangent that rounding pushed just outside still yields its touching point
                // as the single intersection.
                if (pSlope < 0)
                {

                    // L is reused here for the distance from the centre to P1.
                    L = TrigonometrieGeometrie.Pythagora(X1_1 - M2X, Y1_1 - M2Y);
                    double BetragDeltaP2 = TrigonometrieGeometrie.Pythagora(X1_2 - M2X, Y1_2 - M2Y);

                    if (Algebra.Ungefaehr_gleich(L, r, A.Limit) && Algebra.Ungefaehr_gleich(BetragDeltaP2, r, A.Limit))
                    {
                        bool tangente1;
                        bool tangente2;
                        // tangente1 asks whether a tangent from P2 touches the circle at P1, and
                        // tangente2 asks the same with the endpoints swapped; P1 wins when both
                        // hold. If neither holds, this branch changes no point and no flag, so
                        // both count flags stay true.
                        tangente1 = Umwandlung.PruefeObTangente(r, M2X, M2Y, X1_1, Y1_1, X1_2, Y1_2);
                        tangente2 = Umwandlung.PruefeObTangente(r, M2X, M2Y, X1_2, Y1_2, X1_1, Y1_1);
                        if (tangente1)
                        {
                            frmMaster.Schnittpunkt1.X = X1_1;
                            frmMaster.Schnittpunkt1.Y = Y1_1;
                            frmMaster.ZweiSchnittpunkte = false;
                        }
                        else if (tangente2)
                        {
                            frmMaster.Schnittpunkt1.X = X1_2;
                            frmMaster.Schnittpunkt1.Y = Y1_2;
                            frmMaster.ZweiSchnittpunkte = false;
                        }
                    }

                    else if (Algebra.Ungefaehr_gleich(L, r, A.Limit))
                    {
                        bool tangente1;
                        tangente1 = Umwandlung.PruefeObTangente(r, M2X, M2Y, X1_1, Y1_1, X1_2, Y1_2);
                        if (tangente1)
                        {
                            frmMaster.Schnittpunkt1.X = X1_1;
                            frmMaster.Schnittpunkt1.Y = Y1_1;
                            frmMaster.ZweiSchnittpunkte = false;
                        }
                    }

                    else if (Algebra.Ungefaehr_gleich(BetragDeltaP2, r, A.Limit))
                    {
                        bool tangente2;
                        tangente2 = Umwandlung.PruefeObTangente(r, M2X, M2Y, X1_2, Y1_2, X1_1, Y1_1);
                        if (tangente2)
                        {
                            frmMaster.Schnittpunkt1.X = X1_2;
                            frmMaster.Schnittpunkt1.Y = Y1_2;
                            frmMaster.ZweiSchnittpunkte = false;
                        }
                    }
                    else
                    {
                        // No endpoint lies on the circle, so this is a real miss: both flags are
                        // cleared and false is returned.
                        moeglicherWeiseTangente = false;
                        frmMaster.EinSchnittpunkt = false;
                        frmMaster.ZweiSchnittpunkte = false;
                    }
                }
                else if (pSlope == 0)
                {
                    // A value of exactly zero means the line touches the circle at (X1_1, M2Y),
                    // giving one point.
                    frmMaster.Schnittpunkt1.X = X1_1;
                    frmMaster.Schnittpunkt1.Y = M2Y;
                    frmMaster.ZweiSchnittpunkte = false;
                }
                else if (pSlope > 0)
                {
                    // The formula gives two crossings, but an endpoint on the circle that
                    // PruefeObTangente confirms as a touching point is reported alone instead.
                    // Otherwise both crossings are written, the upper one (M2Y + √pSlope) first.
                    L = TrigonometrieGeometrie.Pythagora(X1_1 - M2X, Y1_1 - M2Y);
                    double BetragDeltaP2 = TrigonometrieGeometrie.Pythagora(X1_2 - M2X, Y1_2 - M2Y);
                    if ((Algebra.Ungefaehr_gleich(L, r, A.Limit)) && (Algebra.Ungefaehr_gleich(BetragDeltaP2, r, A.Limit)))
                    {
                        bool tangente1;
                        bool tangente2;
                        tangente1 = Umwandlung.PruefeObTangente(r, M2X, M2Y, X1_1, Y1_1, X1_2, Y1_2);
                        tangente2 = Umwandlung.PruefeObTangente(r, M2X, M2Y, X1_2, Y1_2, X1_1, Y1_1);
                        if (tangente1)
                        {
                            frmMaster.Schnittpunkt1.X = X1_1;
                            frmMaster.Schnittpunkt1.Y = Y1_1;
                            frmMaster.ZweiSchnittpunkte = false;
                        }
                        else if (tangente2)
                        {
                            frmMaster.Schnittpunkt1.X = X1_2;
                            frmMaster.Schnittpunkt1.Y = Y1_2;
                            frmMaster.ZweiSchnittpunkte = false;
                        }
                        else
                        {
                            // Both endpoints lie on the circle without being touching points, so
                            // the line is a chord and the two formula points are reported.
                            frmMaster.Schnittpunkt1.X = X1_1;
                            frmMaster.Schnittpunkt1.Y = M2Y + Math.Sqrt(pSlope);
                            frmMaster.Schnittpunkt2.X = X1_1;
                            frmMaster.Schnittpunkt2.Y = M2Y - Math.Sqrt(pSlope);
                            frmMaster.EinSchnittpunkt = false;
                        }
                    }

                    else if (Algebra.Ungefaehr_gleich(L, r, A.Limit))
                    {
                        bool tangente1;
                        tangente1 = Umwandlung.PruefeObTangente(r, M2X, M2Y, X1_1, Y1_1, X1_2, Y1_2);
                        if (tangente1)
                        {
                            frmMaster.Schnittpunkt1.X = X1_1;
                            frmMaster.Schnittpunkt1.Y = Y1_1;
                            frmMaster.ZweiSchnittpunkte = false;
                        }
                        else
                        {
                            frmMaster.Schnittpunkt1.X = X1_1;
                            frmMaster.Schnittpunkt1.Y = M2Y + Math.Sqrt(pSlope);
                            frmMaster.Schnittpunkt2.X = X1_1;
                            frmMaster.Schnittpunkt2.Y = M2Y - Math.Sqrt(pSlope);
                            frmMaster.EinSchnittpunkt = false;
                        }
                    }

                    else if (Algebra.Ungefaehr_gleich(BetragDeltaP2, r, A.Limit))
                    {
                        bool tangente2;
                        tangente2 = Umwandlung.PruefeObTangente(r, M2X, M2Y, X1_2, Y1_2, X1_1, Y1_1);
                        if (tangente2)
                        {
                            frmMaster.Schnittpunkt1.X = X1_2;
                            frmMaster.Schnittpunkt1.Y = Y1_2;
                            frmMaster.ZweiSchnittpunkte = false;
                        }
                        else
                        {
                            frmMaster.Schnittpunkt1.X = X1_1;
                            frmMaster.Schnittpunkt1.Y = M2Y + Math.Sqrt(pSlope);
                            frmMaster.Schnittpunkt2.X = X1_1;
                            frmMaster.Schnittpunkt2.Y = M2Y - Math.Sqrt(pSlope);
                            frmMaster.EinSchnittpunkt = false;
                        }
                    }

                    else
                    {
                        frmMaster.Schnittpunkt1.X = X1_1;
                        frmMaster.Schnittpunkt1.Y = M2Y + Math.Sqrt(pSlope);
                        frmMaster.Schnittpunkt2.X = X1_1;
                        frmMaster.Schnittpunkt2.Y = M2Y - Math.Sqrt(pSlope);
                        frmMaster.EinSchnittpunkt = false;
                    }

                }
            }
            else if (DeltaY1 == 0)
            {
                // For the horizontal line y = Y1_1, the steps are the same with the axes swapped.
                // quadD = r² − (Y1_1 − M2Y)² once the M2X² terms cancel, and x = M2X ± √quadD.
                // Example: centre (0,0), r = 5 and y = 4 give quadD = 9, with points (3,4) and
                // (−3,4).
                quadC = r * r;
                quadC -= (Y1_1 - M2Y) * (Y1_1 - M2Y);
                quadC -= M2X * M2X;
                quadD = M2X * M2X;
                quadD += quadC;
                // A negative quadD is handled as in the vertical case: touching endpoints are
                // tested before a miss is reported.
                if (quadD < 0)
                {

                    L = TrigonometrieGeometrie.Pythagora(X1_1 - M2X, Y1_1 - M2Y);
                    double BetragDeltaP2 = TrigonometrieGeometrie.Pythagora(X1_2 - M2X, Y1_2 - M2Y);
                    if ((Algebra.Ungefaehr_gleich(L, r, A.Limit)) && (Algebra.Ungefaehr_gleich(BetragDeltaP2, r, A.Limit)))
                    {
                        bool tangente1;
                        bool tangente2;
                        tangente1 = Umwandlung.PruefeObTangente(r, M2X, M2Y, X1_1, Y1_1, X1_2, Y1_2);
                        tangente2 = Umwandlung.PruefeObTangente(r, M2X, M2Y, X1_2, Y1_2, X1_1, Y1_1);
                        if (tangente1)
                        {
                            frmMaster.Schnittpunkt1.X = X1_1;
                            frmMaster.Schnittpunkt1.Y = Y1_1;
                            frmMaster.ZweiSchnittpunkte = false;
                        }
                        else if (tangente2)
                        {
                            frmMaster.Schnittpunkt1.X = X1_2;
                            frmMaster.Schnittpunkt1.Y = Y1_2;
                            frmMaster.ZweiSchnittpunkte = false;
                        }
                    }
                    else if (Algebra.Ungefaehr_gleich(L, r, A.Limit))
                    {
                        bool tangente1;
                        tangente1 = Umwandlung.PruefeObTangente(r, M2X, M2Y, X1_1, Y1_1, X1_2, Y1_2);
                        if (tangente1)
                        {
                            frmMaster.Schnittpunkt1.X = X1_1;
                            frmMaster.Schnittpunkt1.Y = Y1_1;
                            frmMaster.ZweiSchnittpunkte = false;
                        }
                    }
                    else if (Algebra.Ungefaehr_gleich(BetragDeltaP2, r, A.Limit))
                    {
                        bool tangente2;
                        tangente2 = Umwandlung.PruefeObTangente(r, M2X, M2Y, X1_2, Y1_2, X1_1, Y1_1);
                        if (tangente2)
                        {
                            frmMaster.Schnittpunkt1.X = X1_2;
                            frmMaster.Schnittpunkt1.Y = Y1_2;
                            frmMaster.ZweiSchnittpunkte = false;
                        }
                    }
                    else
                    {
                        moeglicherWeiseTangente = false;
                        frmMaster.EinSchnittpunkt = false;
                        frmMaster.ZweiSchnittpunkte = false;
                    }
                }
                else if (quadD == 0)
                {
                    // Zero gives a single touching point directly above or below the centre, at x
                    // = M2X.
                    frmMaster.Schnittpunkt1.X = M2X;
                    frmMaster.Schnittpunkt1.Y = Y1_1;
                    frmMaster.ZweiSchnittpunkte = false;
                }
                else if (quadD > 0)
                {
                    // As in the vertical case, a confirmed touching endpoint is preferred before
                    // the two crossings at y = Y1_1 are written.
                    L = TrigonometrieGeometrie.Pythagora(X1_1 - M2X, Y1_1 - M2Y);
                    double BetragDeltaP2 = TrigonometrieGeometrie.Pythagora(X1_2 - M2X, Y1_2 - M2Y);
                    if ((Algebra.Ungefaehr_gleich(L, r, A.Limit)) && (Algebra.Ungefaehr_gleich(BetragDeltaP2, r, A.Limit)))
                    {
                        bool tangente1;
                        bool tangente2;
                        tangente1 = Umwandlung.PruefeObTangente(r, M2X, M2Y, X1_1, Y1_1, X1_2, Y1_2);
                        tangente2 = Umwandlung.PruefeObTangente(r, M2X, M2Y, X1_2, Y1_2, X1_1, Y1_1);
                        if (tangente1)
                        {
                            frmMaster.Schnittpunkt1.X = X1_1;
                            frmMaster.Schnittpunkt1.Y = Y1_1;
                            frmMaster.ZweiSchnittpunkte = false;
                        }
                        else if (tangente2)
                        {
                            frmMaster.Schnittpunkt1.X = X1_2;
                            frmMaster.Schnittpunkt1.Y = Y1_2;
                            frmMaster.ZweiSchnittpunkte = false;
                        }
                        else
                        {
                            // Schnittpunkt1 gets the crossing with the larger x.
                            frmMaster.Schnittpunkt1.X = M2X + Math.Sqrt(quadD);
                            frmMaster.Schnittpunkt1.Y = Y1_1;
                            frmMaster.Schnittpunkt2.X = M2X - Math.Sqrt(quadD);
                            frmMaster.Schnittpunkt2.Y = Y1_1;
                            frmMaster.EinSchnittpunkt = false;
                        }
                    }
                    else if (Algebra.Ungefaehr_gleich(L, r, A.Limit))
                    {
                        bool tangente1;
                        tangente1 = Umwandlung.PruefeObTangente(r, M2X, M2Y, X1_1, Y1_1, X1_2, Y1_2);
                        if (tangente1)
                        {
                            frmMaster.Schnittpunkt1.X = X1_1;
                            frmMaster.Schnittpunkt1.Y = Y1_1;
                            frmMaster.ZweiSchnittpunkte = false;
                        }
                        else
                        {
                            frmMaster.Schnittpunkt1.X = M2X + Math.Sqrt(quadD);
                            frmMaster.Schnittpunkt1.Y = Y1_1;
                            frmMaster.Schnittpunkt2.X = M2X - Math.Sqrt(quadD);
                            frmMaster.Schnittpunkt2.Y = Y1_1;
                            frmMaster.EinSchnittpunkt = false;
                        }
                    }
                    else if (Algebra.Ungefaehr_gleich(BetragDeltaP2, r, A.Limit))
                    {
                        bool tangente2;
                        tangente2 = Umwandlung.PruefeObTangente(r, M2X, M2Y, X1_2, Y1_2, X1_1, Y1_1);
                        if (tangente2)
                        {
                            frmMaster.Schnittpunkt1.X = X1_2;
                            frmMaster.Schnittpunkt1.Y = Y1_2;
                            frmMaster.ZweiSchnittpunkte = false;
                        }
                        else
                        {
                            frmMaster.Schnittpunkt1.X = M2X + Math.Sqrt(quadD);
                            frmMaster.Schnittpunkt1.Y = Y1_1;
                            frmMaster.Schnittpunkt2.X = M2X - Math.Sqrt(quadD);
                            frmMaster.Schnittpunkt2.Y = Y1_1;
                            frmMaster.EinSchnittpunkt = false;
                        }
                    }
                    else
                    {

                        frmMaster.Schnittpunkt1.X = M2X + Math.Sqrt(quadD);
                        frmMaster.Schnittpunkt1.Y = Y1_1;
                        frmMaster.Schnittpunkt2.X = M2X - Math.Sqrt(quadD);
                        frmMaster.Schnittpunkt2.Y = Y1_1;
                        frmMaster.EinSchnittpunkt = false;
                    }
                }
            }
            else
            {
                // The general line is y = pSlope·x + pIntercept. Substituting into (x − M2X)² + (y
                // − M2Y)² = r², with q = pIntercept − M2Y held in quadB, gives (1 + m²)x² − 2(M2X
                // − q·m)x + M2X² + q² − r² = 0. disc is 1 + m², p is M2X − q·m and pfqformel is r²
                // − q² − M2X².
                pSlope = DeltaY1 / DeltaX1;
                pIntercept = L / DeltaX1;
                quadB = pIntercept - M2Y;
                quadA = r * r;
                quadC = quadB * quadB;
                quadD = M2X * M2X;
                pfqformel = quadA - quadC - quadD;
                disc = 1 + (pSlope * pSlope);
                double p = M2X - quadB * pSlope;
                double pFormelCalc1 = p / disc;
                double pFormelCalc2 = pfqformel / disc;
                // quadA = (p/disc)² + pfqformel/disc is the squared half-distance between the two
                // x roots, so x = p/disc ± √quadA. Example: centre (0,0), r = 5, line through
                // (0,1) and (1,2). Then m = 1, L = −1, DeltaX1 = −1, intercept 1, p = −1, disc = 2
                // and pfqformel = 24. So quadA = 0.25 + 12 = 12.25 and x = −0.5 ± 3.5, giving
                // points (3,4) and (−4,−3).
                quadA = pFormelCalc1 * pFormelCalc1 + pFormelCalc2;
                // A negative quadA means no real root. The same endpoint tangency test as in the
                // axis-parallel cases follows.
                if (quadA < 0)
                {

                    L = TrigonometrieGeometrie.Pythagora(X1_1 - M2X, Y1_1 - M2Y);
                    double BetragDeltaP2 = TrigonometrieGeometrie.Pythagora(X1_2 - M2X, Y1_2 - M2Y);
                    if ((Algebra.Ungefaehr_gleich(L, r, A.Limit)) && (Algebra.Ungefaehr_gleich(BetragDeltaP2, r, A.Limit)))
                    {
                        bool tangente1;
                        bool tangente2;
                        tangente1 = Umwandlung.PruefeObTangente(r, M2X, M2Y, X1_1, Y1_1, X1_2, Y1_2);
                        tangente2 = Umwandlung.PruefeObTangente(r, M2X, M2Y, X1_2, Y1_2, X1_1, Y1_1);
                        if (tangente1)
                        {
                            frmMaster.Schnittpunkt1.X = X1_1;
                            frmMaster.Schnittpunkt1.Y = Y1_1;
                            frmMaster.ZweiSchnittpunkte = false;
                        }
                        else if (tangente2)
                        {
                            frmMaster.Schnittpunkt1.X = X1_2;
                            frmMaster.Schnittpunkt1.Y = Y1_2;
                            frmMaster.ZweiSchnittpunkte = false;
                        }
                    }
                    else if (Algebra.Ungefaehr_gleich(L, r, A.Limit))
                    {
                        bool tangente1;
                        tangente1 = Umwandlung.PruefeObTangente(r, M2X, M2Y, X1_1, Y1_1, X1_2, Y1_2);
                        if (tangente1)
                        {
                            frmMaster.Schnittpunkt1.X = X1_1;
                            frmMaster.Schnittpunkt1.Y = Y1_1;
                            frmMaster.ZweiSchnittpunkte = false;
                        }
                    }
                    else if (Algebra.Ungefaehr_gleich(BetragDeltaP2, r, A.Limit))
                    {
                        bool tangente2;
                        tangente2 = Umwandlung.PruefeObTangente(r, M2X, M2Y, X1_2, Y1_2, X1_1, Y1_1);
                        if (tangente2)
                        {
                            frmMaster.Schnittpunkt1.X = X1_2;
                            frmMaster.Schnittpunkt1.Y = Y1_2;
                            frmMaster.ZweiSchnittpunkte = false;
                        }
                    }
                    else
                    {
                        moeglicherWeiseTangente = false;
                        frmMaster.EinSchnittpunkt = false;
                        frmMaster.ZweiSchnittpunkte = false;
                    }
                }
                else if (quadA == 0)
                {
                    // Zero gives a double root: one touching point at x = p/disc on the line.
                    frmMaster.Schnittpunkt1.X = pFormelCalc1;
                    frmMaster.Schnittpunkt1.Y = pSlope * frmMaster.Schnittpunkt1.X + pIntercept;
                    frmMaster.ZweiSchnittpunkte = false;
                }
                else if (quadA > 0)
                {
                    // A confirmed touching endpoint again takes precedence over the two roots.
                    L = TrigonometrieGeometrie.Pythagora(X1_1 - M2X, Y1_1 - M2Y);
                    double BetragDeltaP2 = TrigonometrieGeometrie.Pythagora(X1_2 - M2X, Y1_2 - M2Y);

                    if ((Algebra.Ungefaehr_gleich(L, r, A.Limit)) && (Algebra.Ungefaehr_gleich(BetragDeltaP2, r, A.Limit)))
                    {
                        bool tangente1;
                        bool tangente2;
                        tangente1 = Umwandlung.PruefeObTangente(r, M2X, M2Y, X1_1, Y1_1, X1_2, Y1_2);
                        tangente2 = Umwandlung.PruefeObTangente(r, M2X, M2Y, X1_2, Y1_2, X1_1, Y1_1);
                        if (tangente1)
                        {
                            frmMaster.Schnittpunkt1.X = X1_1;
                            frmMaster.Schnittpunkt1.Y = Y1_1;
                            frmMaster.ZweiSchnittpunkte = false;
                        }
                        else if (tangente2)
                        {
                            frmMaster.Schnittpunkt1.X = X1_2;
                            frmMaster.Schnittpunkt1.Y = Y1_2;
                            frmMaster.ZweiSchnittpunkte = false;
                        }
                        else
                        {
                            // Schnittpunkt1 is the root with the larger x and Schnittpunkt2 the
                            // smaller; y follows from the line equation for each.
                            frmMaster.Schnittpunkt1.X = pFormelCalc1 + Math.Sqrt(quadA);
                            frmMaster.Schnittpunkt1.Y = pSlope * frmMaster.Schnittpunkt1.X + pIntercept;
                            frmMaster.Schnittpunkt2.X = pFormelCalc1 - Math.Sqrt(quadA);
                            frmMaster.Schnittpunkt2.Y = pSlope * frmMaster.Schnittpunkt2.X + pIntercept;
                            frmMaster.EinSchnittpunkt = false;
                        }
                    }
                    else if (Algebra.Ungefaehr_gleich(L, r, A.Limit))
                    {
                        bool tangente1;
                        tangente1 = Umwandlung.PruefeObTangente(r, M2X, M2Y, X1_1, Y1_1, X1_2, Y1_2);
                        if (tangente1)
                        {
                            frmMaster.Schnittpunkt1.X = X1_1;
                            frmMaster.Schnittpunkt1.Y = Y1_1;
                            frmMaster.ZweiSchnittpunkte = false;
                        }
                        else
                        {
                            frmMaster.Schnittpunkt1.X = pFormelCalc1 + Math.Sqrt(quadA);
                            frmMaster.Schnittpunkt1.Y = pSlope * frmMaster.Schnittpunkt1.X + pIntercept;
                            frmMaster.Schnittpunkt2.X = pFormelCalc1 - Math.Sqrt(quadA);
                            frmMaster.Schnittpunkt2.Y = pSlope * frmMaster.Schnittpunkt2.X + pIntercept;
                            frmMaster.EinSchnittpunkt = false;
                        }
                    }

                    else if (Algebra.Ungefaehr_gleich(BetragDeltaP2, r, A.Limit))
                    {
                        bool tangente2;
                        tangente2 = Umwandlung.PruefeObTangente(r, M2X, M2Y, X1_2, Y1_2, X1_1, Y1_1);
                        if (tangente2)
                        {
                            frmMaster.Schnittpunkt1.X = X1_2;
                            frmMaster.Schnittpunkt1.Y = Y1_2;
                            frmMaster.ZweiSchnittpunkte = false;
                        }
                        else
                        {
                            frmMaster.Schnittpunkt1.X = pFormelCalc1 + Math.Sqrt(quadA);
                            frmMaster.Schnittpunkt1.Y = pSlope * frmMaster.Schnittpunkt1.X + pIntercept;
                            frmMaster.Schnittpunkt2.X = pFormelCalc1 - Math.Sqrt(quadA);
                            frmMaster.Schnittpunkt2.Y = pSlope * frmMaster.Schnittpunkt2.X + pIntercept;
                            frmMaster.EinSchnittpunkt = false;
                        }
                    }
                    else
                    {
                        frmMaster.Schnittpunkt1.X = pFormelCalc1 + Math.Sqrt(quadA);
                        frmMaster.Schnittpunkt1.Y = pSlope * frmMaster.Schnittpunkt1.X + pIntercept;
                        frmMaster.Schnittpunkt2.X = pFormelCalc1 - Math.Sqrt(quadA);
                        frmMaster.Schnittpunkt2.Y = pSlope * frmMaster.Schnittpunkt2.X + pIntercept;
                        frmMaster.EinSchnittpunkt = false;
                    }
                }

            }
            // False is returned only for a miss with no endpoint on the circle. Otherwise the
            // result is true, and the count flags tell how many points are valid.
            return moeglicherWeiseTangente;
        }




        #endregion
        #region Punktfinder

        /// <summary>
        /// Reorders frmMaster.Schnittpunkt1 and Schnittpunkt2 so that Schnittpunkt1 is the one
        /// nearer the picked position (XTeil, YTeil). Squared distances give the same order as true
        /// distances without square roots. Example: at position (0,0), Schnittpunkt1 = (3,4) has 25
        /// and Schnittpunkt2 = (1,1) has 2, so the points swap to (1,1) and (3,4). On a tie the
        /// points are swapped too, because only a strictly smaller first distance keeps the order.
        /// </summary>
        public static void SchnittpunktAmNaechsten(double XTeil, double YTeil)
        {

            double teilPunktAbstand1;
            double teilPunktAbstand2;
            double x11;
            double y11;
            double x12;
            double y12;
            teilPunktAbstand1 = (((XTeil - frmMaster.Schnittpunkt1.X) * (XTeil - frmMaster.Schnittpunkt1.X)) + ((YTeil - frmMaster.Schnittpunkt1.Y) * (YTeil - frmMaster.Schnittpunkt1.Y)));
            teilPunktAbstand2 = (((XTeil - frmMaster.Schnittpunkt2.X) * (XTeil - frmMaster.Schnittpunkt2.X)) + ((YTeil - frmMaster.Schnittpunkt2.Y) * (YTeil - frmMaster.Schnittpunkt2.Y)));

            // The old coordinates are copied first, because the swap below overwrites
            // Schnittpunkt1 before Schnittpunkt2 is assigned.
            x11 = frmMaster.Schnittpunkt1.X;
            y11 = frmMaster.Schnittpunkt1.Y;
            x12 = frmMaster.Schnittpunkt2.X;
            y12 = frmMaster.Schnittpunkt2.Y;

            if (teilPunktAbstand1 < teilPunktAbstand2)
            {
                // The points are already in order, so they are written back unchanged.
                frmMaster.Schnittpunkt1.X = x11;
                frmMaster.Schnittpunkt1.Y = y11;

            }
            else
            {
                frmMaster.Schnittpunkt1.X = x12;
                frmMaster.Schnittpunkt1.Y = y12;
                frmMaster.Schnittpunkt2.X = x11;
                frmMaster.Schnittpunkt2.Y = y11;

            }
        }





        #endregion



        #region Verkürzen

        /// <summary>
        /// Trims a line when two intersections are known, using Schnittpunkt1 and Schnittpunkt2 as
        /// BerechneSchnittpunktGeradeBogen left them and as SchnittpunktAmNaechsten may have
        /// reordered them. Each intersection is classified with CheckPunktGerade, and only one
        /// classified 0, strictly inside, can become the new endpoint. P1 is the end moved when the
        /// picked position (XGerade, YGerade) matches P1 within A.Limit; otherwise P2 is moved.
        /// </summary>
        private static GERADE VerkuerzenGerade2SP(GERADE gerade, double XGerade, double YGerade)
        {
            double X1;
            double Y1;
            double X2;
            double Y2;
            int checkPkt2Gerade;
            int checkPkt1Gerade;
            GERADE gerade2 = new GERADE();
            gerade2 = gerade;
            bool gleich = false;
    

            X1 = gerade.P1.X;
            Y1 = gerade.P1.Y;
            X2 = gerade.P2.X;
            Y2 = gerade.P2.Y;
            checkPkt2Gerade = Umwandlung.CheckPunktGerade(X1, Y1, X2, Y2, frmMaster.Schnittpunkt2.X, frmMaster.Schnittpunkt2.Y);
            checkPkt1Gerade = Umwandlung.CheckPunktGerade(X1, Y1, X2, Y2, frmMaster.Schnittpunkt1.X, frmMaster.Schnittpunkt1.Y);

            // When the picked position coincides with Schnittpunkt1, that point is not used as the
            // cut. The line is cut at Schnittpunkt2 if it is inside, and otherwise left unchanged.
            if (Algebra.Ungefaehr_gleich(XGerade, frmMaster.Schnittpunkt1.X, A.Limit) && Algebra.Ungefaehr_gleich(YGerade, frmMaster.Schnittpunkt1.Y, A.Limit))
            {
                if (checkPkt2Gerade == 0)
                {
                    gleich = Algebra.Ungefaehr_gleich(XGerade, YGerade, gerade.P1.X, gerade.P1.Y, A.Limit);
                    if (gleich)
                    {
                        gerade2.P1.X = frmMaster.Schnittpunkt2.X;
                        gerade2.P1.Y = frmMaster.Schnittpunkt2.Y;
                    }
                    else
                    {
                        gerade2.P2.X = frmMaster.Schnittpunkt2.X;
                        gerade2.P2.Y = frmMaster.Schnittpunkt2.Y;
                    }
                }
            }
            else if (((checkPkt2Gerade == 0) && (checkPkt1Gerade == -1)) || ((checkPkt2Gerade == 0) && (checkPkt1Gerade == 1)))
            {
                gleich = Algebra.Ungefaehr_gleich(XGerade, YGerade, gerade.P1.X, gerade.P1.Y, A.Limit);
                if (gleich)
                {
                    gerade2.P1.X = frmMaster.Schnittpunkt2.X;
                    gerade2.P1.Y = frmMaster.Schnittpunkt2.Y;
                }
                else
                {
                    gerade2.P2.X = frmMaster.Schnittpunkt2.X;
                    gerade2.P2.Y = frmMaster.Schnittpunkt2.Y;
                }
            }
            else
            {
                // All remaining cases, including both points inside, cut at Schnittpunkt1 when it
                // is inside. A point classified 2 is never used as the cut, and Schnittpunkt1
                // classified 2 also keeps an inner Schnittpunkt2 from being used.
                if (checkPkt1Gerade == 0)
                {
                    gleich = Algebra.Ungefaehr_gleich(XGerade, YGerade, gerade.P1.X, gerade.P1.Y, A.Limit);
                    if (gleich)
                    {
                        gerade2.P1.X = frmMaster.Schnittpunkt1.X;
                        gerade2.P1.Y = frmMaster.Schnittpunkt1.Y;
                    }
                    else
                    {
                        gerade2.P2.X = frmMaster.Schnittpunkt1.X;
                        gerade2.P2.Y = frmMaster.Schnittpunkt1.Y;
                    }
                }
            }

            // Length, midpoint and degree angle are recomputed on every path, even when no
            // endpoint moved.
            gerade2.L = Math.Sqrt((gerade2.P1.X - gerade2.P2.X) * (gerade2.P1.X - gerade2.P2.X) + (gerade2.P1.Y - gerade2.P2.Y) * (gerade2.P1.Y - gerade2.P2.Y));
            gerade2.M.X = (gerade2.P2.X + gerade2.P1.X) / 2;
            gerade2.M.Y = (gerade2.P2.Y + gerade2.P1.Y) / 2;
            gerade2.GradWinkel = TrigonometrieGeometrie.DrehWink(gerade2.P2.X - gerade2.P1.X, gerade2.P2.Y - gerade2.P1.Y)*180/Math.PI;
            return gerade2;
        }


        /// <summary>
        /// Verkürzt den Bogen
        /// </summary>
        /// <param name="bogen">Der zu verkürzende Bogen</param>
        /// <param name="XBogen">x-Koordinate des angeklickten Punktes</param>
        /// <param name="YBogen">y-Koordinate des angeklickten Punktes</param>
        /// <returns>Der verkürzte Bogen</returns>
        private static KREISUNDBOGEN VerkuerzenBogen1SP(KREISUNDBOGEN bogen, double XBogen, double YBogen)
        {

            double XStart;
            double YStart;
            double XMittelpunkt;
            double YMittelpunkt;
            double phiE;
            double phiS;
            double r;
            double XEnde;
            double YEnde;

            int checkPkt1Bogen;
            KREISUNDBOGEN bogen1 = new KREISUNDBOGEN();

            bogen1 = bogen;

            XStart = bogen.Startpunkt.X;
            YStart = bogen.Startpunkt.Y;
            XMittelpunkt = bogen.M.X;
            YMittelpunkt = bogen.M.Y;
            phiE = bogen.Endwinkel;
            phiS = bogen.Startwinkel;
            r = bogen.Radius;
            XEnde = bogen.Endpunkt.X;
            YEnde = bogen.Endpunkt.Y;

            // CheckPunktBogen receives the arc's start and end points, centre, radius, both angles
            // and Schnittpunkt1. Only a result of 0 leads to a trim.
            checkPkt1Bogen = Umwandlung.CheckPunktBogen(XStart, YStart, XEnde, YEnde, XMittelpunkt, YMittelpunkt, r, phiS, phiE, frmMaster.Schnittpunkt1.X, frmMaster.Schnittpunkt1.Y);
            bool gleich = false;
            if (checkPkt1Bogen == 0)
            {
                // The picked position (XBogen, YBogen) decides which end moves: matching the start
                // point within A.Limit moves the start, and anything else moves the end.
                gleich = Algebra.Ungefaehr_gleich(XBogen, YBogen, bogen.Startpunkt.X, bogen.Startpunkt.Y, A.Limit);
                if (gleich)
                {
                    bogen1.Startpunkt.X = frmMaster.Schnittpunkt1.X;
                    bogen1.Startpunkt.Y = frmMaster.Schnittpunkt1.Y;
                    // The new angle runs from the centre to the intersection and is kept in
                    // radians with no conversion, so it stays comparable with the arc's other
                    // angles and with 2π below.
                    bogen1.Startwinkel = TrigonometrieGeometrie.DrehWink(frmMaster.Schnittpunkt1.X - bogen1.M.X, frmMaster.Schnittpunkt1.Y - bogen1.M.Y);
                }
                else
                {
                    bogen1.Endpunkt.X = frmMaster.Schnittpunkt1.X;
                    bogen1.Endpunkt.Y = frmMaster.Schnittpunkt1.Y;
                    bogen1.Endwinkel = TrigonometrieGeometrie.DrehWink(frmMaster.Schnittpunkt1.X - bogen1.M.X, frmMaster.Schnittpunkt1.Y - bogen1.M.Y);

                }
            }


            // Zentriwinkel is recomputed on every path from the two angles. It is Startwinkel −
            // Endwinkel when the start angle is larger, otherwise 2π − Endwinkel + Startwinkel.
            // Examples: start π and end π/2 give π/2, start π/2 and end π give 3π/2, and equal
            // angles give 2π.
            if (bogen1.Startwinkel > bogen1.Endwinkel)
            {
                bogen1.Zentriwinkel = bogen1.Startwinkel - bogen1.Endwinkel;
            }
            else
            {
                bogen1.Zentriwinkel = 2 * Math.PI - bogen1.Endwinkel + bogen1.Startwinkel;
            }
            return bogen1;
        }

        #endregion

    }


}
