using System;
using STRUDAT.Strukturen;

namespace MAGL
{
    /// <summary>Vectors: normals of triangles and rectangles around lines for picking.</summary>
    public static class Vector
    {
        /// <summary>
        /// Unit normal of the triangle P1, P2, P3: (P2 - P1) × (P3 - P1), so a counter-clockwise
        /// vertex order seen from outside points the normal outwards. Null vector for a degenerate
        /// triangle.
        /// </summary>
        public static PUNKT NormalVektor(double x1, double y1, double z1, double x2, double y2, double z2, double x3, double y3, double z3)
        {
            double ax = x2 - x1, ay = y2 - y1, az = z2 - z1;
            double bx = x3 - x1, by = y3 - y1, bz = z3 - z1;
            double nx = ay * bz - az * by, ny = az * bx - ax * bz, nz = ax * by - ay * bx;
            double l = Math.Sqrt(nx * nx + ny * ny + nz * nz);
            PUNKT n = new PUNKT();
            if (l > 0.0)
            {
                n.X = nx / l;
                n.Y = ny / l;
                n.Z = nz / l;
            }
            return n;
        }

        /// <summary>The facet normal of an STL triangle, as <see cref="NormalVektor"/>.</summary>
        public static PUNKT NormalVektorSTL(double x1, double y1, double z1, double x2, double y2, double z2, double x3, double y3, double z3)
        {
            return NormalVektor(x1, y1, z1, x2, y2, z2, x3, y3, z3);
        }

        /// <summary>
        /// The rectangle that encloses the line at the distance d on every side (also beyond its
        /// ends): P1 lies d behind the start and d to the right, the sides run along the line
        /// (Laenge = L + 2d) and across it (Breite = 2d).
        /// </summary>
        public static RECHTECK RechteckUmGeradeGenerieren(GERADE g, double d)
        {
            double w = TrigonometrieGeometrie.DrehWink(g.P2.X - g.P1.X, g.P2.Y - g.P1.Y);
            double ux = Math.Cos(w), uy = Math.Sin(w);
            RECHTECK r = new RECHTECK();
            r.P1 = g.P1;
            r.P1.X = g.P1.X - d * ux + d * uy;
            r.P1.Y = g.P1.Y - d * uy - d * ux;
            r.Laenge = TrigonometrieGeometrie.Pythagora(g.P2.X - g.P1.X, g.P2.Y - g.P1.Y) + 2.0 * d;
            r.Breite = 2.0 * d;
            r.Winkel1 = w;
            r.Winkel2 = TrigonometrieGeometrie.AddWinkelRad(w, Math.PI / 2.0);
            r.GradWinkel = w * 180.0 / Math.PI;
            return TrigonometrieGeometrie.GetEckKoordinaten(r);
        }

        /// <summary>True when (x, y) lies inside or on the border of the rectangle P1, P3, P2, P4.</summary>
        public static bool PunktImRechteck(RECHTECK r, double x, double y)
        {
            double ax = r.P3.X - r.P1.X, ay = r.P3.Y - r.P1.Y;
            double bx = r.P4.X - r.P1.X, by = r.P4.Y - r.P1.Y;
            double px = x - r.P1.X, py = y - r.P1.Y;
            double a = px * ax + py * ay, b = px * bx + py * by;
            return a >= 0.0 && a <= ax * ax + ay * ay && b >= 0.0 && b <= bx * bx + by * by;
        }
    }
}
