using System;
using System.Globalization;

namespace UTIL
{
    /// <summary>
    /// Small formatting helpers of the dialogs.
    /// </summary>
    public static class Helpers
    {
        /// <summary>
        /// Number format: the value with at least MinNachkommastellen decimal places, further
        /// decimals only as far as the value has them (trailing zeros beyond the minimum are
        /// dropped). Written in the current culture, the culture the dialogs parse their text
        /// boxes with. Callers round first, e.g. NF(Math.Round(x, 3), 1): 30 gives "30.0",
        /// 12.345 gives "12.345".
        /// </summary>
        public static string NF(double Wert, int MinNachkommastellen)
        {
            if (MinNachkommastellen < 0) MinNachkommastellen = 0;
            string format = "0";
            if (MinNachkommastellen > 0) format += "." + new string('0', MinNachkommastellen);
            format += (MinNachkommastellen > 0 ? "" : ".") + new string('#', 15);
            return Wert.ToString(format, CultureInfo.CurrentCulture);
        }
    }
}
