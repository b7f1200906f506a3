using System;
using System.Collections.Generic;
using Clipper2Lib;
using Element = DllImport.DLL_Import.Element;

namespace DllImport
{
    /// <summary>
    /// Pocket clearing (TECH_TYP,TCA): the closed contours of the records bound the area to clear
    /// (a contour inside another is an island). The tool centre keeps the distance abstand from
    /// every wall; the polygon offsetting and clipping is done by Clipper2.
    /// </summary>
    static class Tasche
    {
        /// <summary>Angle step (radians) in which arcs of the contours are split for the polygon work.</summary>
        const double BogenSchritt = Math.PI / 90.0;

        /// <summary>
        /// art 12: rings parallel to the walls, each zustellung further in, cut from the innermost
        /// ring outwards; art 23: straight lines at the angle winkel (degrees), zustellung apart,
        /// in alternating directions, then the ring along the walls. Each ring or line begins
        /// with a rapid move (Typ 0) and continues with lines (Typ 1); a ring runs
        /// counter-clockwise when gleichlauf is set (around islands the other way), otherwise
        /// clockwise. Error 4 when the tool fits nowhere in the pocket.
        /// </summary>
        public static int Raeumen(Element[] ein, double abstand, double zustellung, int art, double winkel, bool gleichlauf, out List<Element> aus)
        {
            aus = new List<Element>();
            PathsD wand = Clipper.Union(Konturen(ein), FillRule.EvenOdd);
            if (zustellung <= 0.0) zustellung = abstand;
            PathsD rand = Clipper.InflatePaths(wand, -abstand, JoinType.Round, EndType.Polygon, 2.0, 4);
            if (rand.Count == 0) return DLL_Import.FehlerTasche;

            if (art == 23)
            {
                Linien(rand, zustellung, winkel * Math.PI / 180.0, aus);
                Ringe(rand, gleichlauf, aus);
                return 0;
            }
            List<PathsD> ringe = new List<PathsD> { rand };
            for (int k = 1; k < 10000; k++)
            {
                PathsD r = Clipper.InflatePaths(rand, -zustellung * k, JoinType.Round, EndType.Polygon, 2.0, 4);
                if (r.Count == 0) break;
                ringe.Add(r);
            }
            for (int k = ringe.Count - 1; k >= 0; k--) Ringe(ringe[k], gleichlauf, aus);
            return 0;
        }

        static void Ringe(PathsD ringe, bool gleichlauf, List<Element> aus)
        {
            foreach (PathD p in ringe)
            {
                if (p.Count < 3) continue;
                PathD q = new PathD(p);
                // outer walls are positive (counter-clockwise) in Clipper, islands negative
                bool ccw = Clipper.IsPositive(q);
                if (ccw != gleichlauf) q.Reverse();
                aus.Add(new Element(0, q[0].x, q[0].y, 0, 1));
                for (int i = 1; i < q.Count; i++) aus.Add(new Element(1, q[i].x, q[i].y, 0, 0));
                aus.Add(new Element(1, q[0].x, q[0].y, 0, 0));
            }
        }

        static void Linien(PathsD gebiet, double abstand, double winkel, List<Element> aus)
        {
            RectD b = Clipper.GetBounds(gebiet);
            double cx = (b.left + b.right) / 2, cy = (b.top + b.bottom) / 2;
            double halb = Math.Sqrt((b.right - b.left) * (b.right - b.left) + (b.bottom - b.top) * (b.bottom - b.top)) / 2 + abstand;
            double ux = Math.Cos(winkel), uy = Math.Sin(winkel), vx = -uy, vy = ux;
            bool rueck = false;
            for (double s = -halb + abstand / 2; s <= halb; s += abstand)
            {
                PathsD linie = new PathsD { new PathD { new PointD(cx + s * vx - halb * ux, cy + s * vy - halb * uy), new PointD(cx + s * vx + halb * ux, cy + s * vy + halb * uy) } };
                ClipperD c = new ClipperD(4);
                c.AddOpenSubject(linie);
                c.AddClip(gebiet);
                PathsD zu = new PathsD(), offen = new PathsD();
                c.Execute(ClipType.Intersection, FillRule.NonZero, zu, offen);
                // pieces in the order along the line, every other line backwards
                offen.Sort((p, q) => ((p[0].x + p[p.Count - 1].x) * ux + (p[0].y + p[p.Count - 1].y) * uy).CompareTo((q[0].x + q[q.Count - 1].x) * ux + (q[0].y + q[q.Count - 1].y) * uy));
                if (rueck) offen.Reverse();
                foreach (PathD p in offen)
                {
                    PointD a = p[0], e = p[p.Count - 1];
                    bool vorwaerts = (e.x - a.x) * ux + (e.y - a.y) * uy >= 0;
                    if (vorwaerts == rueck) { PointD t = a; a = e; e = t; }
                    aus.Add(new Element(0, a.x, a.y, 0, 1));
                    aus.Add(new Element(1, e.x, e.y, 0, 0));
                }
                rueck = !rueck;
            }
        }

        /// <summary>The contours of the records as closed polygons, arcs split into short lines.</summary>
        static PathsD Konturen(Element[] ein)
        {
            PathsD pfade = new PathsD();
            PathD p = null;
            double x = 0, y = 0;
            foreach (Element e in ein)
            {
                if (e.Typ == 0)
                {
                    if (p != null && p.Count > 2) pfade.Add(p);
                    p = new PathD { new PointD(e.X1, e.Y1) };
                }
                else if (e.Typ == 4)
                {
                    if (p != null && p.Count > 2) pfade.Add(p);
                    p = null;
                }
                else if (p != null)
                {
                    if (e.Typ == 2 || e.Typ == 3)
                    {
                        double r = Math.Sqrt((x - e.X2) * (x - e.X2) + (y - e.Y2) * (y - e.Y2));
                        double ws = Math.Atan2(y - e.Y2, x - e.X2), we = Math.Atan2(e.Y1 - e.Y2, e.X1 - e.X2);
                        double sweep = e.Typ == 3 ? we - ws : ws - we;
                        while (sweep <= 1e-12) sweep += 2 * Math.PI;
                        int n = Math.Max(1, (int)Math.Ceiling(sweep / BogenSchritt));
                        for (int i = 1; i < n; i++)
                        {
                            double w = ws + (e.Typ == 3 ? 1 : -1) * sweep * i / n;
                            p.Add(new PointD(e.X2 + r * Math.Cos(w), e.Y2 + r * Math.Sin(w)));
                        }
                    }
                    p.Add(new PointD(e.X1, e.Y1));
                }
                x = e.X1; y = e.Y1;
            }
            if (p != null && p.Count > 2) pfade.Add(p);
            return pfade;
        }
    }
}
