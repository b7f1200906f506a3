/* The program's own native maths helper (DRATAVAN Imports): sine of an angle in radians.
   Loaded as math.dll through the dllmap in App.config. */
#include <math.h>

double sinus(double w)
{
    return sin(w);
}
