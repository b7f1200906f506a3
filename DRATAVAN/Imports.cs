/*
 * Binds a native math.dll export as a static method through platform invoke.
 */
using System.Runtime.InteropServices;

namespace DRATAVAN
{
    public class Imports
    {
        public const string LIBRARY_MATH = "math.dll";

        [DllImport(LIBRARY_MATH, EntryPoint = "sinus")]
         public static extern double sinus(double w);
    }
}
