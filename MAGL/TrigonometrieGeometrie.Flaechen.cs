using System;
using STRUDAT.Strukturen;

namespace MAGL
{
    // Rectangles, slots and the splitting of circles, arcs, ellipses and curves into polylines.
    public static partial class TrigonometrieGeometrie
    {
        // ---------------------------------------------------------------- rectangles

        /// <summary>
        /// Corners of a rectangle from its reference corner P1, Laenge along Winkel1 and Breite
        /// along Winkel2: P3 = P1 + Laenge·(cos W1, sin W1), P4 = P1 + Breite·(cos W2, sin W2),
        /// P2 = P3 + P4 - P1, Mittelpunkt in the middle of P1 and P2. Z of P1 for all.
        /// </summary>
        public static RECHTECK GetEckKoordinaten(RECHTECK r)
        {
            double ux = Math.Cos(r.Winkel1), uy = Math.Sin(r.Winkel1);
            double vx = Math.Cos(r.Winkel2), vy = Math.Sin(r.Winkel2);
            r.P3 = r.P1;
            r.P3.X = r.P1.X + r.Laenge * ux;
            r.P3.Y = r.P1.Y + r.Laenge * uy;
            r.P4 = r.P1;
            r.P4.X = r.P1.X + r.Breite * vx;
            r.P4.Y = r.P1.Y + r.Breite * vy;
            r.P2 = r.P1;
            r.P2.X = r.P3.X + r.Breite * vx;
            r.P2.Y = r.P3.Y + r.Breite * vy;
            r.Mittelpunkt = r.P1;
            r.Mittelpunkt.X = (r.P1.X + r.P2.X) / 2.0;
            r.Mittelpunkt.Y = (r.P1.Y + r.P2.Y) / 2.0;
            return r;
        }

        /// <summary>
        /// Corners of a text frame: as <see cref="GetEckKoordinaten"/>, with the second side always
        /// at a right angle to the first, turned counter-clockwise (+90°), or clockwise (-90°)
        /// when the text is mirrored in exactly one axis (mirrorFlag bit 1 or bit 2).
        /// </summary>
        public static RECHTECK GetEckKoordinatenText(RECHTECK r, int mirrorFlag)
        {
            int spiegel = mirrorFlag & 3;
            r.Winkel2 = AddWinkelRad(r.Winkel1, (spiegel == 1 || spiegel == 2) ? -Math.PI / 2.0 : Math.PI / 2.0);
            return GetEckKoordinaten(r);
        }

        /// <summary>
        /// A rectangle from its diagonal corners P1 and P2, with the sides along Winkel1 and
        /// Winkel2 when these are at right angles, otherwise along the axes. Each side direction
        /// is turned by π where needed so that P2 lies in the positive direction of both; sets P3,
        /// P4, Mittelpunkt, Laenge, Breite, Winkel1, Winkel2 and GradWinkel (degrees).
        /// </summary>
        public static RECHTECK RechteckBerechnen(RECHTECK r)
        {
            double w1 = r.Winkel1, w2 = r.Winkel2;
            if (Math.Abs(Math.Cos(w2 - w1)) > 1e-9)
            {
                w1 = 0.0;
                w2 = Math.PI / 2.0;
            }
            double dx = r.P2.X - r.P1.X, dy = r.P2.Y - r.P1.Y;
            double a = dx * Math.Cos(w1) + dy * Math.Sin(w1);
            double b = dx * Math.Cos(w2) + dy * Math.Sin(w2);
            if (a < 0.0) { a = -a; w1 = AddWinkelRad(w1, Math.PI); }
            if (b < 0.0) { b = -b; w2 = AddWinkelRad(w2, Math.PI); }
            r.Winkel1 = Normiere(w1, PI2);
            r.Winkel2 = Normiere(w2, PI2);
            r.Laenge = a;
            r.Breite = b;
            r.GradWinkel = r.Winkel1 * 180.0 / Math.PI;
            return GetEckKoordinaten(r);
        }

        /// <summary>
        /// <see cref="RechteckBerechnen"/>, then Flag_BP names the corner that lies lowest-left
        /// (smallest X + Y; 1 = P1, 2 = P2, 3 = P3, 4 = P4), the corner that becomes the reference
        /// point.
        /// </summary>
        public static RECHTECK RechteckBerechnen_FlagBPSetzen(RECHTECK r)
        {
            r = RechteckBerechnen(r);
            PUNKT[] ecken = { r.P1, r.P2, r.P3, r.P4 };
            int flag = 1;
            for (int i = 1; i < 4; i++)
            {
                if (ecken[i].X + ecken[i].Y < ecken[flag - 1].X + ecken[flag - 1].Y - 1e-9) flag = i + 1;
            }
            r.Flag_BP = flag;
            return r;
        }

        /// <summary>A rectangle from the corner P1 and the Mittelpunkt: P2 is P1 mirrored at the centre.</summary>
        public static RECHTECK RechteckAusP1undMittelpunkt(RECHTECK r)
        {
            r.P2.X = 2.0 * r.Mittelpunkt.X - r.P1.X;
            r.P2.Y = 2.0 * r.Mittelpunkt.Y - r.P1.Y;
            return RechteckBerechnen(r);
        }

        /// <summary>A rectangle from the corner P2 and the Mittelpunkt: P1 is P2 mirrored at the centre.</summary>
        public static RECHTECK RechteckAusP2undMittelpunkt(RECHTECK r)
        {
            r.P1.X = 2.0 * r.Mittelpunkt.X - r.P2.X;
            r.P1.Y = 2.0 * r.Mittelpunkt.Y - r.P2.Y;
            return RechteckBerechnen(r);
        }

        /// <summary>
        /// The slot (oblong hole) inside a rectangle: its axis runs along the longer side, its
        /// width is the shorter side and its ends are half circles. SP1-EP1 is the end cap at the
        /// reference side, SP2-EP2 the other one; each cap runs clockwise outwards, the straight
        /// sides are SP1-EP2 and SP2-EP1.
        /// </summary>
        public static LANGLOCH LanglochBerechnen(RECHTECK r)
        {
            LANGLOCH ll = new LANGLOCH();
            double ux = Math.Cos(r.Winkel1), uy = Math.Sin(r.Winkel1), lang = r.Laenge;
            double vx = Math.Cos(r.Winkel2), vy = Math.Sin(r.Winkel2), quer = r.Breite;
            if (quer > lang)
            {
                double t;
                t = ux; ux = vx; vx = t;
                t = uy; uy = vy; vy = t;
                t = lang; lang = quer; quer = t;
            }
            double rad = quer / 2.0;
            // a left-handed frame (second side clockwise from the first) swaps the cap points
            double s = (ux * vy - uy * vx) >= 0.0 ? 1.0 : -1.0;
            double c1x = r.P1.X + rad * ux + rad * vx, c1y = r.P1.Y + rad * uy + rad * vy;
            double c2x = r.P1.X + (lang - rad) * ux + rad * vx, c2y = r.P1.Y + (lang - rad) * uy + rad * vy;
            ll.SP1 = r.P1; ll.EP1 = r.P1; ll.SP2 = r.P1; ll.EP2 = r.P1;
            ll.SP1.X = c1x - s * rad * vx; ll.SP1.Y = c1y - s * rad * vy;
            ll.EP1.X = c1x + s * rad * vx; ll.EP1.Y = c1y + s * rad * vy;
            ll.SP2.X = c2x + s * rad * vx; ll.SP2.Y = c2y + s * rad * vy;
            ll.EP2.X = c2x - s * rad * vx; ll.EP2.Y = c2y - s * rad * vy;
            return ll;
        }

        /// <summary>
        /// A slot drawn as a rectangle from its diagonal corners: the rectangle is recomputed by
        /// <see cref="RechteckBerechnen"/> (its reference flag kept) and the slot built in it.
        /// </summary>
        public static LANGLOCH LanglochErstellen(ref RECHTECK r)
        {
            int flag = r.Flag_BP;
            r = RechteckBerechnen(r);
            r.Flag_BP = flag;
            return LanglochBerechnen(r);
        }

        // ---------------------------------------------------------------- polylines

        /// <summary>
        /// Number of straight segments for an arc of the given radius and sweep (radians, a full
        /// circle by default), from the display resolution of the settings: either chord length
        /// (DAT.A.AufloesungSehnenlaenge) DAT.A.Sehnenlaenge or segment height DAT.A.SegmentHoehe.
        /// At least one segment, four for a full circle, at most 3600.
        /// </summary>
        public static int AnzahlKreisSegmenteBerechnen(double radius, double winkel = PI2)
        {
            radius = Math.Abs(radius);
            winkel = Math.Abs(winkel);
            double n;
            if (radius == 0.0 || winkel == 0.0) n = 1;
            else if (DAT.A.AufloesungSehnenlaenge)
            {
                double sehne = DAT.A.Sehnenlaenge > 0.0 ? DAT.A.Sehnenlaenge : 1.0;
                n = Math.Ceiling(radius * winkel / sehne);
            }
            else
            {
                double h = DAT.A.SegmentHoehe > 0.0 ? DAT.A.SegmentHoehe : 0.2;
                n = h >= radius ? 4 : Math.Ceiling(winkel / (2.0 * Math.Acos(1.0 - h / radius)));
            }
            if (winkel >= PI2 - 1e-12 && n < 4) n = 4;
            if (n < 1) n = 1;
            if (n > 3600) n = 3600;
            return (int)n;
        }

        /// <summary>Points of an arc around (xc, yc) from the start angle over the signed sweep, n segments, n + 1 points.</summary>
        static PUNKT[] BogenPunkte(double xc, double yc, double r, double startwinkel, double sweep, int n)
        {
            PUNKT[] p = new PUNKT[n + 1];
            for (int i = 0; i <= n; i++)
            {
                double w = startwinkel + sweep * i / n;
                p[i].X = xc + r * Math.Cos(w);
                p[i].Y = yc + r * Math.Sin(w);
            }
            return p;
        }

        /// <summary>Signed sweep from the start to the end direction, counter-clockwise positive; a full turn when they meet.</summary>
        static double Sweep(double xs, double ys, double xc, double yc, double xe, double ye, bool ccw)
        {
            double ws = DrehWink(xs - xc, ys - yc), we = DrehWink(xe - xc, ye - yc);
            double z = ccw ? Normiere(we - ws, PI2) : Normiere(ws - we, PI2);
            if (z < 1e-12 || PI2 - z < 1e-12) z = PI2;
            return ccw ? z : -z;
        }

        /// <summary>
        /// Full circle around (xc, yc) through (xs, ys), as a closed polyline beginning and ending
        /// at the start point, counter-clockwise when ccw, clockwise otherwise. The array is
        /// replaced.
        /// </summary>
        public static void CalcCircleToPolyLine(double xs, double ys, double xc, double yc, bool ccw, ref PUNKT[] punkte)
        {
            double r = Pythagora(xs - xc, ys - yc);
            punkte = BogenPunkte(xc, yc, r, DrehWink(xs - xc, ys - yc), ccw ? PI2 : -PI2, AnzahlKreisSegmenteBerechnen(r));
        }

        /// <summary>As <see cref="CalcCircleToPolyLine"/> with the angular resolution: one segment per degree.</summary>
        public static void CalcCircleToPolyLine_Aufloesung(double xs, double ys, double xc, double yc, bool ccw, ref PUNKT[] punkte)
        {
            double r = Pythagora(xs - xc, ys - yc);
            punkte = BogenPunkte(xc, yc, r, DrehWink(xs - xc, ys - yc), ccw ? PI2 : -PI2, 360);
        }

        /// <summary>
        /// Arc around (xc, yc) from (xs, ys) to the direction of (xe, ye), counter-clockwise when
        /// ccw, clockwise otherwise, as a polyline from the start point to the end point (the end
        /// point on the circle of the start radius). The array is replaced.
        /// </summary>
        public static void CalcArcToPolyLine(double xs, double ys, double xc, double yc, double xe, double ye, bool ccw, ref PUNKT[] punkte)
        {
            double r = Pythagora(xs - xc, ys - yc);
            double sweep = Sweep(xs, ys, xc, yc, xe, ye, ccw);
            punkte = BogenPunkte(xc, yc, r, DrehWink(xs - xc, ys - yc), sweep, AnzahlKreisSegmenteBerechnen(r, sweep));
        }

        /// <summary>As <see cref="CalcArcToPolyLine"/> with the angular resolution: one segment per started degree.</summary>
        public static void CalcArcToPolyLine_Aufloseung(double xs, double ys, double xc, double yc, double xe, double ye, bool ccw, ref PUNKT[] punkte)
        {
            double r = Pythagora(xs - xc, ys - yc);
            double sweep = Sweep(xs, ys, xc, yc, xe, ye, ccw);
            int n = Math.Max(1, (int)Math.Ceiling(Math.Abs(sweep) * 180.0 / Math.PI - 1e-9));
            punkte = BogenPunkte(xc, yc, r, DrehWink(xs - xc, ys - yc), sweep, n);
        }

        /// <summary>
        /// Axis-parallel ellipse around (mx, my) with the half axes |px - mx| (X) and |py - my| (Y),
        /// as a closed polyline beginning and ending at (mx + a, my), counter-clockwise when ccw.
        /// </summary>
        public static void CalcEllipseToPolyLine(double px, double py, double mx, double my, bool ccw, ref PUNKT[] punkte)
        {
            double a = Math.Abs(px - mx), b = Math.Abs(py - my);
            int n = AnzahlKreisSegmenteBerechnen(Math.Max(a, b));
            punkte = new PUNKT[n + 1];
            for (int i = 0; i <= n; i++)
            {
                double w = (ccw ? PI2 : -PI2) * i / n;
                punkte[i].X = mx + a * Math.Cos(w);
                punkte[i].Y = my + b * Math.Sin(w);
            }
        }

        /// <summary>The outline of a rectangle as a closed polyline P1, P3, P2, P4, P1.</summary>
        public static void CalcRechteckToPolyLine(RECHTECK r, ref PUNKT[] punkte)
        {
            punkte = new PUNKT[] { r.P1, r.P3, r.P2, r.P4, r.P1 };
        }

        // ---------------------------------------------------------------- curves

        /// <summary>Points computed per span of a curve.</summary>
        const int KurvenSchritte = 16;

        /// <summary>
        /// Size measure for the point buffer of a curve through or along the polygon: the caller
        /// allocates twice this many points. 0 when the polygon has fewer than two points, -1
        /// when it has none at all.
        /// </summary>
        public static int CalcCurvePoints(POLYLINE pl)
        {
            if (pl.Points.P == null) return -1;
            int n = Math.Min(pl.LastIndex + 1, pl.Points.P.Length);
            if (n < 2) return 0;
            return (n - 1) * KurvenSchritte;
        }

        /// <summary>
        /// Interpolating curve through all points of the polygon (uniform Catmull-Rom spline, the
        /// end tangents from the end segments). Writes the points into kurve from index 0; anzahl
        /// becomes the index of the last point written.
        /// </summary>
        public static void CCalcInterpolation(POLYLINE pl, PUNKTDouble[] kurve, ref int anzahl)
        {
            int n = Math.Min(pl.LastIndex + 1, pl.Points.P == null ? 0 : pl.Points.P.Length);
            anzahl = 0;
            if (n < 2) return;
            int k = 0;
            for (int i = 0; i < n - 1; i++)
            {
                PUNKT p0 = pl.Points[Math.Max(i - 1, 0)], p1 = pl.Points[i], p2 = pl.Points[i + 1], p3 = pl.Points[Math.Min(i + 2, n - 1)];
                for (int j = (i == 0 ? 0 : 1); j <= KurvenSchritte && k < kurve.Length; j++)
                {
                    double t = (double)j / KurvenSchritte, t2 = t * t, t3 = t2 * t;
                    kurve[k].X = 0.5 * (2 * p1.X + (-p0.X + p2.X) * t + (2 * p0.X - 5 * p1.X + 4 * p2.X - p3.X) * t2 + (-p0.X + 3 * p1.X - 3 * p2.X + p3.X) * t3);
                    kurve[k].Y = 0.5 * (2 * p1.Y + (-p0.Y + p2.Y) * t + (2 * p0.Y - 5 * p1.Y + 4 * p2.Y - p3.Y) * t2 + (-p0.Y + 3 * p1.Y - 3 * p2.Y + p3.Y) * t3);
                    k++;
                }
            }
            anzahl = k - 1;
        }

        /// <summary>
        /// Approximating curve with the polygon as control polygon (clamped uniform B-spline of
        /// degree 3, lower for fewer points): starts at the first and ends at the last point.
        /// Writes the points into kurve from index 0; anzahl becomes the index of the last point.
        /// </summary>
        public static void CCalcApproximation(POLYLINE pl, PUNKTDouble[] kurve, ref int anzahl)
        {
            int n = Math.Min(pl.LastIndex + 1, pl.Points.P == null ? 0 : pl.Points.P.Length);
            anzahl = 0;
            if (n < 2) return;
            int grad = Math.Min(3, n - 1);
            // clamped knot vector 0..0, 1, 2, ..., n-grad..n-grad
            int m = n + grad + 1;
            double[] knoten = new double[m];
            for (int i = 0; i < m; i++) knoten[i] = Math.Min(Math.Max(i - grad, 0), n - grad);
            int spannen = n - grad;
            int punkte = Math.Min(spannen * KurvenSchritte * 2, kurve.Length - 1);
            punkte = Math.Max(punkte, 1);
            double[] x = new double[grad + 1], y = new double[grad + 1];
            for (int k = 0; k <= punkte; k++)
            {
                double u = (double)spannen * k / punkte;
                int s = Math.Min((int)Math.Floor(u) + grad, n - 1);
                for (int j = 0; j <= grad; j++) { x[j] = pl.Points[s - grad + j].X; y[j] = pl.Points[s - grad + j].Y; }
                // de Boor
                for (int r = 1; r <= grad; r++)
                {
                    for (int j = grad; j >= r; j--)
                    {
                        int i = s - grad + j;
                        double nenner = knoten[i + grad - r + 1] - knoten[i];
                        double a = nenner == 0.0 ? 0.0 : (u - knoten[i]) / nenner;
                        x[j] = (1 - a) * x[j - 1] + a * x[j];
                        y[j] = (1 - a) * y[j - 1] + a * y[j];
                    }
                }
                kurve[k].X = x[grad];
                kurve[k].Y = y[grad];
            }
            anzahl = punkte;
        }

        /// <summary>
        /// A curve object as polyline: typ 14 the interpolating curve through the points, any
        /// other the approximating curve along them. The array is replaced.
        /// </summary>
        public static void CalcCurveToPolyLine(POLYLINE pl, ref PUNKT[] punkte, int typ)
        {
            int n = CalcCurvePoints(pl);
            if (n <= 0)
            {
                punkte = new PUNKT[0];
                return;
            }
            PUNKTDouble[] kurve = new PUNKTDouble[2 * n];
            int anzahl = 0;
            if (typ == 14) CCalcInterpolation(pl, kurve, ref anzahl);
            else CCalcApproximation(pl, kurve, ref anzahl);
            punkte = new PUNKT[anzahl + 1];
            for (int i = 0; i <= anzahl; i++)
            {
                punkte[i].X = kurve[i].X;
                punkte[i].Y = kurve[i].Y;
            }
        }
    }
}
