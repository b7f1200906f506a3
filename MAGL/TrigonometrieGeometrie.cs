using System;
using STRUDAT.Strukturen;

namespace MAGL
{
    /// <summary>
    /// Plane geometry of the drawing and machining code.
    /// Conventions, as the callers use them:
    /// - angles in radians unless a name says Deg/Grad (degrees) or Grad1000 (thousandths of a degree);
    /// - directions are measured counter-clockwise from the +X axis and normalised to [0, 2π)
    ///   (or [0°, 360°));
    /// - an arc (KREISUNDBOGEN) runs clockwise from Startpunkt/Startwinkel to Endpunkt/Endwinkel,
    ///   its sweep is Startwinkel - Endwinkel wrapped into (0, 2π];
    /// - a rectangle (RECHTECK) has P1 as its reference corner, P3 = P1 + Laenge along Winkel1,
    ///   P4 = P1 + Breite along Winkel2 and P2 diagonally opposite P1;
    /// - a polyline routine with a bool direction turns counter-clockwise when it is true.
    /// </summary>
    public static partial class TrigonometrieGeometrie
    {
        public const double PI2 = 2.0 * Math.PI;

        // ---------------------------------------------------------------- angles

        /// <summary>Direction of the vector (dx, dy) in radians, 0 ≤ result &lt; 2π; 0 for the null vector.</summary>
        public static double DrehWink(double dx, double dy)
        {
            if (dx == 0.0 && dy == 0.0) return 0.0;
            double w = Math.Atan2(dy, dx);
            if (w < 0.0) w += PI2;
            if (w >= PI2) w -= PI2;
            return w;
        }

        /// <summary>Direction of the vector (dx, dy) in degrees, 0 ≤ result &lt; 360.</summary>
        public static double DrehWinkGrad(double dx, double dy)
        {
            return DrehWink(dx, dy) * 180.0 / Math.PI;
        }

        /// <summary>Same as <see cref="DrehWinkGrad"/>.</summary>
        public static double WinkelGrad(double dx, double dy)
        {
            return DrehWinkGrad(dx, dy);
        }

        /// <summary>Direction of (dx, dy) in thousandths of a degree, 0 ≤ result &lt; 360000, rounded.</summary>
        public static int WinkelGrad1000(double dx, double dy)
        {
            int w = (int)Math.Round(DrehWinkGrad(dx, dy) * 1000.0, MidpointRounding.AwayFromZero);
            return w >= 360000 ? w - 360000 : w;
        }

        /// <summary>Sum of two angles in radians, wrapped into [0, 2π).</summary>
        public static double AddWinkelRad(double w1, double w2)
        {
            return Normiere(w1 + w2, PI2);
        }

        /// <summary>Sum of two angles in degrees, wrapped into [0, 360).</summary>
        public static double AddWinkelDeg(double w1, double w2)
        {
            return Normiere(w1 + w2, 360.0);
        }

        /// <summary>Same as <see cref="AddWinkelDeg"/>.</summary>
        public static double AddWinkelGrad(double w1, double w2)
        {
            return AddWinkelDeg(w1, w2);
        }

        public static double GradToRad(double grad)
        {
            return grad * Math.PI / 180.0;
        }

        static double Normiere(double w, double voll)
        {
            w = w % voll;
            if (w < 0.0) w += voll;
            if (w >= voll) w -= voll;
            return w;
        }

        /// <summary>Length of the vector (dx, dy).</summary>
        public static double Pythagora(double dx, double dy)
        {
            return Math.Sqrt(dx * dx + dy * dy);
        }

        // ---------------------------------------------------------------- points and lines

        /// <summary>
        /// Turns the point (x, y, z) by winkel (radians, counter-clockwise) about drehpunkt in the
        /// XY plane; Z stays.
        /// </summary>
        public static PUNKT DrehePunkt(double winkel, double x, double y, double z, PUNKT drehpunkt)
        {
            double c = Math.Cos(winkel), s = Math.Sin(winkel);
            double dx = x - drehpunkt.X, dy = y - drehpunkt.Y;
            PUNKT p = drehpunkt;
            p.X = drehpunkt.X + dx * c - dy * s;
            p.Y = drehpunkt.Y + dx * s + dy * c;
            p.Z = z;
            return p;
        }

        /// <summary>
        /// Foot (xd, yd) of the perpendicular from (x3, y3) onto the line through (x1, y1) and
        /// (x2, y2). For coinciding line points the foot is (x1, y1).
        /// </summary>
        public static void GetLotSchnittPunkt(ref double xd, ref double yd, double x1, double y1, double x2, double y2, double x3, double y3)
        {
            double dx = x2 - x1, dy = y2 - y1;
            double q = dx * dx + dy * dy;
            if (q == 0.0)
            {
                xd = x1; yd = y1;
                return;
            }
            double t = ((x3 - x1) * dx + (y3 - y1) * dy) / q;
            xd = x1 + t * dx;
            yd = y1 + t * dy;
        }

        /// <summary>
        /// Side of a perpendicular: 1 when the direction lotWinkel lies left of richtung (turned
        /// counter-clockwise by less than π), otherwise -1. Both in radians.
        /// </summary>
        public static int GetLotSign(double richtung, double lotWinkel)
        {
            double d = AddWinkelRad(lotWinkel, -richtung);
            return (d > 0.0 && d < Math.PI) ? 1 : -1;
        }

        /// <summary>
        /// Intersection of the two infinite lines through G1.P1-G1.P2 and G2.P1-G2.P2. False for
        /// parallel (or degenerate) lines; ps is then unchanged.
        /// </summary>
        public static bool BerechneSchnittpunktGeraden(GERADE g1, GERADE g2, ref PUNKT ps)
        {
            double d1x = g1.P2.X - g1.P1.X, d1y = g1.P2.Y - g1.P1.Y;
            double d2x = g2.P2.X - g2.P1.X, d2y = g2.P2.Y - g2.P1.Y;
            double n = d1x * d2y - d1y * d2x;
            double l = Math.Sqrt((d1x * d1x + d1y * d1y) * (d2x * d2x + d2y * d2y));
            if (l == 0.0 || Math.Abs(n) <= 1e-12 * l) return false;
            double t = ((g2.P1.X - g1.P1.X) * d2y - (g2.P1.Y - g1.P1.Y) * d2x) / n;
            ps.X = g1.P1.X + t * d1x;
            ps.Y = g1.P1.Y + t * d1y;
            return true;
        }

        /// <summary>Derived values of a line from P1 and P2: midpoint M, length L, GradWinkel (degrees).</summary>
        public static void GeradeBerechnenP1P2(ref GERADE g)
        {
            g.M.X = (g.P1.X + g.P2.X) / 2.0;
            g.M.Y = (g.P1.Y + g.P2.Y) / 2.0;
            g.M.Z = (g.P1.Z + g.P2.Z) / 2.0;
            g.L = Pythagora(g.P2.X - g.P1.X, g.P2.Y - g.P1.Y);
            g.GradWinkel = DrehWinkGrad(g.P2.X - g.P1.X, g.P2.Y - g.P1.Y);
        }

        /// <summary>A line from P1 and its midpoint M: P2 is P1 mirrored at M, then as <see cref="GeradeBerechnenP1P2"/>.</summary>
        public static void GeradeBerechnenMP1(ref GERADE g)
        {
            g.P2.X = 2.0 * g.M.X - g.P1.X;
            g.P2.Y = 2.0 * g.M.Y - g.P1.Y;
            g.P2.Z = 2.0 * g.M.Z - g.P1.Z;
            GeradeBerechnenP1P2(ref g);
        }

        // ---------------------------------------------------------------- circles and arcs

        /// <summary>
        /// Intersections of the circle (x1, y1, r1) with the circle (x2, y2, r2). ErrorCode 0: two
        /// (or one touching, then both equal) points; 1: no intersection or concentric circles.
        /// The first point lies right of the line from centre 1 to centre 2, the second left.
        /// </summary>
        public static void SchnittpunkteKreisKreisBerechnen(double x1, double y1, double r1, double x2, double y2, double r2,
            ref double sx1, ref double sy1, ref double sx2, ref double sy2, ref int ErrorCode)
        {
            r1 = Math.Abs(r1); r2 = Math.Abs(r2);
            double dx = x2 - x1, dy = y2 - y1;
            double d = Pythagora(dx, dy);
            if (d == 0.0 || d > r1 + r2 + 1e-9 || d < Math.Abs(r1 - r2) - 1e-9)
            {
                ErrorCode = 1;
                return;
            }
            double a = (r1 * r1 - r2 * r2 + d * d) / (2.0 * d);
            double h = Math.Sqrt(Math.Max(0.0, r1 * r1 - a * a));
            double mx = x1 + a * dx / d, my = y1 + a * dy / d;
            sx1 = mx + h * dy / d; sy1 = my - h * dx / d;
            sx2 = mx - h * dy / d; sy2 = my + h * dx / d;
            ErrorCode = 0;
        }

        /// <summary>
        /// Of the two candidate centres (s1, s2) of an arc from (ux, uy) to (ex, ey) given by its
        /// radius, takes the one right of the chord (the short clockwise arc); the plane number
        /// only names the axes the coordinates were taken from.
        /// </summary>
        public static void MittelpunktKreisbogenErmitteln(int bogenEbene, double ux, double uy, double ex, double ey,
            double s1x, double s1y, double s2x, double s2y, ref double vx, ref double vy)
        {
            double kreuz = (ex - ux) * (s1y - uy) - (ey - uy) * (s1x - ux);
            if (kreuz <= 0.0) { vx = s1x; vy = s1y; }
            else { vx = s2x; vy = s2y; }
        }

        /// <summary>Sweep of a clockwise arc from startwinkel to endwinkel in radians, in (0, 2π].</summary>
        static double Bogenwinkel(double startwinkel, double endwinkel)
        {
            double z = Normiere(startwinkel - endwinkel, PI2);
            return z == 0.0 ? PI2 : z;
        }

        /// <summary>
        /// Arc through Startpunkt and Endpunkt with the central angle Zentriwinkel (degrees), running
        /// clockwise from Startpunkt: sets M, Radius, Startwinkel and Endwinkel.
        /// </summary>
        public static KREISUNDBOGEN BogenAusP1P2Winkel(KREISUNDBOGEN kb)
        {
            double dx = kb.Endpunkt.X - kb.Startpunkt.X, dy = kb.Endpunkt.Y - kb.Startpunkt.Y;
            double s = Pythagora(dx, dy);
            double halb = GradToRad(kb.Zentriwinkel) / 2.0;
            if (s == 0.0 || Math.Sin(halb) == 0.0) return kb;
            double r = s / (2.0 * Math.Sin(halb));
            double h = r * Math.Cos(halb);
            // clockwise from start to end: the centre of an arc below 180° lies right of the chord
            kb.M.X = (kb.Startpunkt.X + kb.Endpunkt.X) / 2.0 + h * dy / s;
            kb.M.Y = (kb.Startpunkt.Y + kb.Endpunkt.Y) / 2.0 - h * dx / s;
            kb.M.Z = kb.Startpunkt.Z;
            kb.Radius = Math.Abs(r);
            kb.Startwinkel = DrehWink(kb.Startpunkt.X - kb.M.X, kb.Startpunkt.Y - kb.M.Y);
            kb.Endwinkel = DrehWink(kb.Endpunkt.X - kb.M.X, kb.Endpunkt.Y - kb.M.Y);
            return kb;
        }

        /// <summary>
        /// Arc from Startpunkt, centre M and Endpunkt: sets Radius (from the start point),
        /// Startwinkel, Endwinkel and Zentriwinkel (radians, clockwise sweep).
        /// </summary>
        public static KREISUNDBOGEN BogenAusP1MittelpunktP2(KREISUNDBOGEN kb)
        {
            kb.Radius = Pythagora(kb.Startpunkt.X - kb.M.X, kb.Startpunkt.Y - kb.M.Y);
            kb.Startwinkel = DrehWink(kb.Startpunkt.X - kb.M.X, kb.Startpunkt.Y - kb.M.Y);
            kb.Endwinkel = DrehWink(kb.Endpunkt.X - kb.M.X, kb.Endpunkt.Y - kb.M.Y);
            kb.Zentriwinkel = Bogenwinkel(kb.Startwinkel, kb.Endwinkel);
            return kb;
        }

        /// <summary>
        /// Arc from Startpunkt, centre M and Endwinkel: sets Radius, Startwinkel, the end point on
        /// the circle at Endwinkel and Zentriwinkel (radians, clockwise sweep).
        /// </summary>
        public static KREISUNDBOGEN BogenAusP1MittelpunktWinkel(KREISUNDBOGEN kb)
        {
            kb.Radius = Pythagora(kb.Startpunkt.X - kb.M.X, kb.Startpunkt.Y - kb.M.Y);
            kb.Startwinkel = DrehWink(kb.Startpunkt.X - kb.M.X, kb.Startpunkt.Y - kb.M.Y);
            kb.Endpunkt.X = kb.M.X + kb.Radius * Math.Cos(kb.Endwinkel);
            kb.Endpunkt.Y = kb.M.Y + kb.Radius * Math.Sin(kb.Endwinkel);
            kb.Endpunkt.Z = kb.Startpunkt.Z;
            kb.Zentriwinkel = Bogenwinkel(kb.Startwinkel, kb.Endwinkel);
            return kb;
        }

        /// <summary>
        /// Arc from centre M, Radius, Startwinkel and Endwinkel: sets Startpunkt, Endpunkt and
        /// Zentriwinkel (radians, clockwise sweep).
        /// </summary>
        public static KREISUNDBOGEN BogenAusMSWEW(KREISUNDBOGEN kb)
        {
            kb.Startpunkt.X = kb.M.X + kb.Radius * Math.Cos(kb.Startwinkel);
            kb.Startpunkt.Y = kb.M.Y + kb.Radius * Math.Sin(kb.Startwinkel);
            kb.Startpunkt.Z = kb.M.Z;
            kb.Endpunkt.X = kb.M.X + kb.Radius * Math.Cos(kb.Endwinkel);
            kb.Endpunkt.Y = kb.M.Y + kb.Radius * Math.Sin(kb.Endwinkel);
            kb.Endpunkt.Z = kb.M.Z;
            kb.Zentriwinkel = Bogenwinkel(kb.Startwinkel, kb.Endwinkel);
            return kb;
        }

        /// <summary>
        /// Recomputes a circle or arc from its centre and points: Radius from Startpunkt,
        /// Startwinkel, Endwinkel and Zentriwinkel (radians, clockwise sweep; 2π for a circle whose
        /// end point equals its start point).
        /// </summary>
        public static KREISUNDBOGEN KreisBogenBerechnen(KREISUNDBOGEN kb)
        {
            return BogenAusP1MittelpunktP2(kb);
        }

        /// <summary>
        /// The arc parallel to kb at distance abstand: seite 0 the inner one (radius - abstand),
        /// otherwise the outer one (radius + abstand); same centre and angles.
        /// </summary>
        public static KREISUNDBOGEN ErmittelnBogen(KREISUNDBOGEN kb, double abstand, int seite)
        {
            KREISUNDBOGEN b = kb;
            b.Radius = seite == 0 ? kb.Radius - abstand : kb.Radius + abstand;
            if (b.Radius < 0.0) b.Radius = 0.0;
            return BogenAusMSWEW(b);
        }

        /// <summary>
        /// Start point of the tangent from p2 to the circle of kb, on the one side (outer) or the
        /// other (inner); SpaceKeyOn swaps the side. keinTangente is set when p2 lies inside the
        /// circle (no tangent exists; p1 is then left as it was).
        /// </summary>
        static void TangentePunktKreis(KREISUNDBOGEN kb, PUNKT p2, ref PUNKT p1, bool links, ref bool keinTangente)
        {
            double dx = p2.X - kb.M.X, dy = p2.Y - kb.M.Y;
            double d = Pythagora(dx, dy);
            double r = kb.Radius > 0.0 ? kb.Radius : Pythagora(kb.Startpunkt.X - kb.M.X, kb.Startpunkt.Y - kb.M.Y);
            if (d <= r || d == 0.0)
            {
                keinTangente = true;
                return;
            }
            keinTangente = false;
            double w = DrehWink(dx, dy);
            double alpha = Math.Acos(r / d);
            double wt = links ? w + alpha : w - alpha;
            p1.X = kb.M.X + r * Math.Cos(wt);
            p1.Y = kb.M.Y + r * Math.Sin(wt);
        }

        /// <summary>Outer tangent from the point p2 to the circle kb: p1 becomes the touching point.</summary>
        public static void TangenteAussenBerechnen(KREISUNDBOGEN kb, ref PUNKT p2, TANGENTTYP tangent, ref PUNKT p1, bool SpaceKeyOn, ref bool keinTangente)
        {
            TangentePunktKreis(kb, p2, ref p1, !SpaceKeyOn, ref keinTangente);
        }

        /// <summary>Inner tangent from the point p2 to the circle kb: p1 becomes the other touching point.</summary>
        public static void TangenteInnenBerechnen(KREISUNDBOGEN kb, ref PUNKT p2, TANGENTTYP tangent, ref PUNKT p1, bool SpaceKeyOn, ref bool keinTangente)
        {
            TangentePunktKreis(kb, p2, ref p1, SpaceKeyOn, ref keinTangente);
        }

        /// <summary>
        /// Tangent line from its start point p1 to p2 when no circle is chosen: p1 stays;
        /// keinTangente tells whether the two points coincide (nothing to draw).
        /// </summary>
        public static void TangenteBerechnen(PUNKT p2, TANGENTTYP tangent, ref PUNKT p1, bool SpaceKeyOn, ref bool keinTangente)
        {
            keinTangente = p1.X == p2.X && p1.Y == p2.Y;
        }
    }
}
