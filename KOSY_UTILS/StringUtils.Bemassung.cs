using System;

namespace KOSY_UTILS
{
    public partial class StringUtils
    {
        /// <summary>
        /// The number of a dimension label as DAT.A.StandardBemassNachkomma sets it: with bit 7
        /// (fixed) exactly the digit count of the low nibble ("12.50" for 2), otherwise as many
        /// decimals as the value needs, at most three ("12.5").
        /// </summary>
        public static string GetMassZahl(double Wert)
        {
            byte n = DAT.A.StandardBemassNachkomma;
            if ((n & 0xF0) != 0)
                return Fest(Wert, Math.Min(n & 0x0F, 15));
            return DoubleInString(Wert);
        }
    }
}
