using System;
using System.Collections.Generic;
using Element = DllImport.DLL_Import.Element;

namespace DllImport
{
    /// <summary>
    /// Tool-radius compensation (TECH_TYP,TCD): each contour of lines and arcs is moved sideways
    /// by a distance; at outer corners the tool goes round the corner on an arc about the
    /// original corner point, at inner corners the moved elements are cut back to their
    /// intersection. Closed contours (end point = start point) are joined the same way at their
    /// start.
    /// </summary>
    static class Bahnkorrektur
    {
        const double Eps = 1e-9;

        /// <summary>One element of a contour: a line or an arc (Typ 2 clockwise, 3 counter-clockwise).</summary>
        struct Seg
        {
            public int Typ;
            public double XA, YA, XE, YE, XM, YM, R;
        }

        /// <summary>
        /// Moves every contour of the records by abstand: positive to the left of the direction of
        /// travel, negative to the right. Error 3 when an arc would shrink to nothing.
        /// </summary>
        public static int Versetzen(Element[] ein, double abstand, out List<Element> aus)
        {
            aus = new List<Element>();
            int i = 0;
            while (i < ein.Length)
            {
                if (ein[i].Typ != 0) { i++; continue; }
                double x = ein[i].X1, y = ein[i].Y1;
                List<Seg> segs = new List<Seg>();
                i++;
                for (; i < ein.Length && ein[i].Typ != 0 && ein[i].Typ != 4; i++)
                {
                    Seg s = new Seg { Typ = ein[i].Typ == 2 || ein[i].Typ == 3 ? ein[i].Typ : 1, XA = x, YA = y, XE = ein[i].X1, YE = ein[i].Y1 };
                    if (s.Typ != 1)
                    {
                        s.XM = ein[i].X2; s.YM = ein[i].Y2;
                        s.R = Math.Sqrt((x - s.XM) * (x - s.XM) + (y - s.YM) * (y - s.YM));
                    }
                    x = s.XE; y = s.YE;
                    if (s.Typ == 1 && Math.Abs(s.XE - s.XA) < Eps && Math.Abs(s.YE - s.YA) < Eps) continue;
                    segs.Add(s);
                }
                if (segs.Count == 0) continue;
                int fehler = Kontur(segs, abstand, aus);
                if (fehler != 0) return fehler;
            }
            return 0;
        }

        static int Kontur(List<Seg> segs, double d, List<Element> aus)
        {
            Seg erstes = segs[0], letztes = segs[segs.Count - 1];
            bool zu = Math.Abs(letztes.XE - erstes.XA) < 1e-6 && Math.Abs(letztes.YE - erstes.YA) < 1e-6;
            List<Seg> off = new List<Seg>();
            foreach (Seg s in segs)
            {
                Seg o = s;
                if (s.Typ == 1)
                {
                    double l = Math.Sqrt((s.XE - s.XA) * (s.XE - s.XA) + (s.YE - s.YA) * (s.YE - s.YA));
                    double nx = -(s.YE - s.YA) / l * d, ny = (s.XE - s.XA) / l * d;
                    o.XA += nx; o.YA += ny; o.XE += nx; o.YE += ny;
                }
                else
                {
                    // the left side of a clockwise arc is its outside
                    o.R = s.Typ == 2 ? s.R + d : s.R - d;
                    if (o.R <= Eps) return DLL_Import.FehlerRadius;
                    o.XA = s.XM + (s.XA - s.XM) * o.R / s.R; o.YA = s.YM + (s.YA - s.YM) * o.R / s.R;
                    o.XE = s.XM + (s.XE - s.XM) * o.R / s.R; o.YE = s.YM + (s.YE - s.YM) * o.R / s.R;
                }
                off.Add(o);
            }

            // corners: between element k-1 and k; a closed contour also between the last and the first
            int n = off.Count;
            List<Seg>[] ecke = new List<Seg>[n + 1];
            for (int k = zu ? 0 : 1; k < n; k++)
            {
                int v = k == 0 ? n - 1 : k - 1;
                Seg a = off[v], b = off[k];
                ecke[k] = Verbinden(ref a, ref b, segs[k].XA, segs[k].YA, TangenteEnde(segs[v]), TangenteAnfang(segs[k]), d);
                off[v] = a; off[k] = b;
            }

            aus.Add(new Element(0, off[0].XA, off[0].YA, 0, 1));
            for (int k = 0; k < n; k++)
            {
                if (k > 0 && ecke[k] != null) foreach (Seg e in ecke[k]) aus.Add(Ausgabe(e));
                aus.Add(Ausgabe(off[k]));
            }
            if (zu && ecke[0] != null) foreach (Seg e in ecke[0]) aus.Add(Ausgabe(e));
            aus.Add(new Element(4, 0, 0, 0, 0));
            return 0;
        }

        static Element Ausgabe(Seg s)
        {
            return s.Typ == 1 ? new Element(1, s.XE, s.YE, 0, 0) : new Element(s.Typ, s.XE, s.YE, s.XM, s.YM);
        }

        static double[] TangenteAnfang(Seg s)
        {
            if (s.Typ == 1) return Einheit(s.XE - s.XA, s.YE - s.YA);
            double rx = s.XA - s.XM, ry = s.YA - s.YM;
            return s.Typ == 3 ? Einheit(-ry, rx) : Einheit(ry, -rx);
        }

        static double[] TangenteEnde(Seg s)
        {
            if (s.Typ == 1) return Einheit(s.XE - s.XA, s.YE - s.YA);
            double rx = s.XE - s.XM, ry = s.YE - s.YM;
            return s.Typ == 3 ? Einheit(-ry, rx) : Einheit(ry, -rx);
        }

        static double[] Einheit(double x, double y)
        {
            double l = Math.Sqrt(x * x + y * y);
            return l == 0.0 ? new[] { 0.0, 0.0 } : new[] { x / l, y / l };
        }

        /// <summary>
        /// Joins the moved elements a (ending) and b (starting) at the original corner (vx, vy):
        /// returns the elements to insert between them (an arc round an outer corner, a line
        /// where no intersection exists) and cuts a and b back at an inner corner.
        /// </summary>
        static List<Seg> Verbinden(ref Seg a, ref Seg b, double vx, double vy, double[] t1, double[] t2, double d)
        {
            double kreuz = t1[0] * t2[1] - t1[1] * t2[0];
            double skalar = t1[0] * t2[0] + t1[1] * t2[1];
            if (Math.Abs(a.XE - b.XA) < 1e-9 && Math.Abs(a.YE - b.YA) < 1e-9) return null;
            // the moved side lies outside the corner when the path turns away from it
            bool aussen = (d > 0 && kreuz < -1e-12) || (d < 0 && kreuz > 1e-12) || (Math.Abs(kreuz) <= 1e-12 && skalar < 0);
            if (aussen)
            {
                Seg bogen = new Seg { Typ = d > 0 ? 2 : 3, XA = a.XE, YA = a.YE, XE = b.XA, YE = b.YA, XM = vx, YM = vy, R = Math.Abs(d) };
                return new List<Seg> { bogen };
            }
            double sx, sy;
            if (Schnitt(a, b, a.XE, a.YE, out sx, out sy))
            {
                a.XE = sx; a.YE = sy;
                b.XA = sx; b.YA = sy;
                return null;
            }
            return new List<Seg> { new Seg { Typ = 1, XA = a.XE, YA = a.YE, XE = b.XA, YE = b.YA } };
        }

        /// <summary>Intersection of the carriers (line or circle) of a and b nearest to (px, py).</summary>
        static bool Schnitt(Seg a, Seg b, double px, double py, out double sx, out double sy)
        {
            List<double[]> kand = new List<double[]>();
            if (a.Typ == 1 && b.Typ == 1)
            {
                double d1x = a.XE - a.XA, d1y = a.YE - a.YA, d2x = b.XE - b.XA, d2y = b.YE - b.YA;
                double nn = d1x * d2y - d1y * d2x;
                if (Math.Abs(nn) > 1e-15)
                {
                    double t = ((b.XA - a.XA) * d2y - (b.YA - a.YA) * d2x) / nn;
                    kand.Add(new[] { a.XA + t * d1x, a.YA + t * d1y });
                }
            }
            else if (a.Typ == 1 || b.Typ == 1)
            {
                Seg g = a.Typ == 1 ? a : b, k = a.Typ == 1 ? b : a;
                double dx = g.XE - g.XA, dy = g.YE - g.YA;
                double fx = g.XA - k.XM, fy = g.YA - k.YM;
                double qa = dx * dx + dy * dy, qb = 2 * (fx * dx + fy * dy), qc = fx * fx + fy * fy - k.R * k.R;
                double disk = qb * qb - 4 * qa * qc;
                if (disk >= 0 && qa > 0)
                {
                    double w = Math.Sqrt(disk);
                    foreach (double t in new[] { (-qb - w) / (2 * qa), (-qb + w) / (2 * qa) })
                        kand.Add(new[] { g.XA + t * dx, g.YA + t * dy });
                }
            }
            else
            {
                double dx = b.XM - a.XM, dy = b.YM - a.YM, dd = Math.Sqrt(dx * dx + dy * dy);
                if (dd > 0 && dd <= a.R + b.R && dd >= Math.Abs(a.R - b.R))
                {
                    double l = (a.R * a.R - b.R * b.R + dd * dd) / (2 * dd);
                    double h = Math.Sqrt(Math.Max(0, a.R * a.R - l * l));
                    double mx = a.XM + l * dx / dd, my = a.YM + l * dy / dd;
                    kand.Add(new[] { mx + h * dy / dd, my - h * dx / dd });
                    kand.Add(new[] { mx - h * dy / dd, my + h * dx / dd });
                }
            }
            sx = sy = 0;
            double best = double.MaxValue;
            foreach (double[] p in kand)
            {
                double e = (p[0] - px) * (p[0] - px) + (p[1] - py) * (p[1] - py);
                if (e < best) { best = e; sx = p[0]; sy = p[1]; }
            }
            return kand.Count > 0;
        }
    }
}
