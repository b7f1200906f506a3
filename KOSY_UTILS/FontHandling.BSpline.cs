using System;

namespace KOSY_UTILS
{
    public static partial class FontHandling
    {
        // Below this angle (degrees) between the two legs at the control point the curve is
        // rejected: it would turn back almost onto itself and run too close to its neighbour.
        private const double SplineMindestwinkel = 20.0;

        /// <summary>
        /// Samples the quadratic B-spline (TrueType curve) from P[Start] over the control point
        /// P[Start + 1] to P[Start + 2] into Anzahl points of Bahn, Bahn[0] = P[Start] and
        /// Bahn[Anzahl - 1] = P[Start + 2]. Returns 0; when the legs at the control point meet at
        /// a too sharp angle the curve is rejected, Bahn stays unchanged and Start + 1 is returned,
        /// the index of the point to run to straight instead.
        /// </summary>
        public static int BSplineNeu(STRUDAT.Strukturen.TTPointTypeDouble[] P, int Start, int Anzahl, ref STRUDAT.Strukturen.TTSplinePointType[] Bahn)
        {
            double x0 = P[Start].X, y0 = P[Start].Y;
            double x1 = P[Start + 1].X, y1 = P[Start + 1].Y;
            double x2 = P[Start + 2].X, y2 = P[Start + 2].Y;

            double ax = x0 - x1, ay = y0 - y1, bx = x2 - x1, by = y2 - y1;
            double la = Math.Sqrt(ax * ax + ay * ay), lb = Math.Sqrt(bx * bx + by * by);
            if (la > 0 && lb > 0)
            {
                double cos = Math.Max(-1.0, Math.Min(1.0, (ax * bx + ay * by) / (la * lb)));
                if (Math.Acos(cos) * 180.0 / Math.PI < SplineMindestwinkel) return Start + 1;
            }

            if (Bahn == null || Bahn.Length < Anzahl) Array.Resize(ref Bahn, Anzahl);
            for (int n = 0; n < Anzahl; n++)
            {
                double t = Anzahl > 1 ? (double)n / (Anzahl - 1) : 0;
                double u = 1 - t;
                Bahn[n].X = u * u * x0 + 2 * u * t * x1 + t * t * x2;
                Bahn[n].Y = u * u * y0 + 2 * u * t * y1 + t * t * y2;
            }
            return 0;
        }
    }
}
