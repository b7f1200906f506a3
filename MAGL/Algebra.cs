using System;

namespace MAGL
{
    /// <summary>Comparisons of measured values within a tolerance.</summary>
    public static class Algebra
    {
        /// <summary>True when a and b differ by no more than the tolerance (inclusive).</summary>
        public static bool Ungefaehr_gleich(double a, double b, double toleranz)
        {
            return Math.Abs(a - b) <= toleranz;
        }

        /// <summary>Two points in the plane: each coordinate within the tolerance.</summary>
        public static bool Ungefaehr_gleich(double x1, double y1, double x2, double y2, double toleranz)
        {
            return Ungefaehr_gleich(x1, x2, toleranz) && Ungefaehr_gleich(y1, y2, toleranz);
        }

        /// <summary>Two points in space: each coordinate within the tolerance.</summary>
        public static bool Ungefaehr_gleich(double x1, double y1, double z1, double x2, double y2, double z2, double toleranz)
        {
            return Ungefaehr_gleich(x1, x2, toleranz) && Ungefaehr_gleich(y1, y2, toleranz) && Ungefaehr_gleich(z1, z2, toleranz);
        }
    }
}
