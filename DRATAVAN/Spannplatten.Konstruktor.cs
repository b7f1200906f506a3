/*
 * Gives the partial Spannplatten class a public parameterless constructor that does nothing.
 */
using STRUDAT;

namespace DRATAVAN
{
    public partial class Spannplatten
    {
        public Spannplatten()
        {
        }
    }
}
