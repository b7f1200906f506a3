using System;
using System.Drawing;
using System.Globalization;
using System.Text;
using System.Windows.Forms;

namespace KOSY_UTILS
{
    /// <summary>
    /// Number and text helpers. Numbers are written and read with a dot as decimal separator
    /// (invariant culture) whatever the user's language, because the same texts go into NC
    /// lines, INI and XML files and the dialogs' text boxes.
    /// </summary>
    public partial class StringUtils
    {
        private static readonly CultureInfo Inv = CultureInfo.InvariantCulture;

        // Decimal numbers as the dialogs and NC lines carry them: optional sign, digits and a
        // dot, surrounding blanks allowed, no thousands separator and no exponent.
        private const NumberStyles Zahl = NumberStyles.AllowLeadingWhite | NumberStyles.AllowTrailingWhite
            | NumberStyles.AllowLeadingSign | NumberStyles.AllowDecimalPoint;

        private static bool LiesZahl(string text, out double wert)
        {
            return double.TryParse(text, Zahl, Inv, out wert);
        }

        #region Zahl in Text

        /// <summary>
        /// The NC form of a number: at most three decimals (micrometres), trailing zeros and a
        /// trailing dot dropped, never an exponent: 30 gives "30", 2.5 gives "2.5", 10.8904 gives
        /// "10.89" and 10.8905 gives "10.891" (half away from zero). A value that rounds to zero
        /// gives "0", never "-0".
        /// </summary>
        public static string DoubleInString(double Wert)
        {
            double r = Math.Round(Wert, 3, MidpointRounding.AwayFromZero);
            if (r == 0) return "0";
            return r.ToString("0.###", Inv);
        }

        /// <summary>Fixed number of decimals, dot separator: DoubleInStringN gives N decimals.</summary>
        public static string DoubleInString0(double Wert) { return Fest(Wert, 0); }
        public static string DoubleInString1(double Wert) { return Fest(Wert, 1); }
        public static string DoubleInString2(double Wert) { return Fest(Wert, 2); }
        public static string DoubleInString3(double Wert) { return Fest(Wert, 3); }
        public static string DoubleInString5(double Wert) { return Fest(Wert, 5); }
        public static string DoubleInString7(double Wert) { return Fest(Wert, 7); }
        public static string FloatInString1(float Wert) { return Fest(Wert, 1); }
        public static string FloatInString2(float Wert) { return Fest(Wert, 2); }

        /// <summary>An integer shown with a fixed number of decimals, e.g. 15 gives "15.0".</summary>
        public string IntInString0(int Wert) { return Fest(Wert, 0); }
        public string IntInString1(int Wert) { return Fest(Wert, 1); }

        private static string Fest(double Wert, int Stellen)
        {
            string s = Wert.ToString("F" + Stellen, Inv);
            // A negative value that rounds to zero is shown without its sign.
            if (s.StartsWith("-") && s.TrimStart('-').Trim('0', '.').Length == 0) s = s.Substring(1);
            return s;
        }

        /// <summary>
        /// Reformats a number text to the given decimals ("1.5" with 3 gives "1.500"). Text that
        /// is no number comes back unchanged, so the caller's number check still fails on it.
        /// </summary>
        public static string FormatiereZahlNachkomma(string Text, int Nachkommastellen)
        {
            double wert;
            if (!LiesZahl(Text, out wert)) return Text;
            return Fest(wert, Nachkommastellen);
        }

        /// <summary>
        /// A value stored as float widened to double through its shortest text, so 0.1f gives
        /// 0.1 and not 0.100000001490116.
        /// </summary>
        public static double ConvertFloatDouble(float Wert)
        {
            return double.Parse(Wert.ToString("R", Inv), NumberStyles.Float, Inv);
        }

        #endregion

        #region Text in Zahl

        /// <summary>Reads a number; text that is no number gives 0.</summary>
        public double StringToDouble(string Text)
        {
            double wert;
            return LiesZahl(Text, out wert) ? wert : 0;
        }

        /// <summary>
        /// Reads a number into Wert and returns true; on text that is no number Wert keeps its
        /// value and the result is false.
        /// </summary>
        public bool StringToDouble(string Text, ref double Wert)
        {
            double wert;
            if (!LiesZahl(Text, out wert)) return false;
            Wert = wert;
            return true;
        }

        public float StringToFloat(string Text) { return (float)StringToDouble(Text); }

        public float StringToSingle(string Text) { return (float)StringToDouble(Text); }

        /// <summary>
        /// Reads a whole number. A decimal text is rounded to the nearest whole number (half away
        /// from zero); text that is no number, or a value outside the range of int, gives 0.
        /// </summary>
        public int StringToInt32(string Text)
        {
            return (int)Ganzzahl(Text, int.MinValue, int.MaxValue);
        }

        public uint StringToUInt32(string Text)
        {
            return (uint)Ganzzahl(Text, uint.MinValue, uint.MaxValue);
        }

        public byte StringToByte(string Text)
        {
            return (byte)Ganzzahl(Text, byte.MinValue, byte.MaxValue);
        }

        private static double Ganzzahl(string Text, double min, double max)
        {
            double wert;
            if (!LiesZahl(Text, out wert)) return 0;
            wert = Math.Round(wert, MidpointRounding.AwayFromZero);
            return (wert < min || wert > max) ? 0 : wert;
        }

        /// <summary>Reads a number rounded to three decimals; no number gives 0.</summary>
        public static double StringInDouble3(string Text)
        {
            double wert;
            return LiesZahl(Text, out wert) ? Math.Round(wert, 3, MidpointRounding.AwayFromZero) : 0;
        }

        /// <summary>Reads a number rounded to one decimal; no number gives 0.</summary>
        public static double StringInDouble1(string Text)
        {
            double wert;
            return LiesZahl(Text, out wert) ? Math.Round(wert, 1, MidpointRounding.AwayFromZero) : 0;
        }

        #endregion

        #region Prüfungen

        /// <summary>True when the text is a number (sign, digits, dot); empty text is none.</summary>
        public static bool Pruefe_String(string Text)
        {
            return LiesZahl(Text, out _);
        }

        public static bool IsNumericDouble(string Text)
        {
            return LiesZahl(Text, out _);
        }

        /// <summary>True when the text is a whole number (optional sign and digits only).</summary>
        public static bool IsNumericInteger(string Text)
        {
            return long.TryParse(Text, NumberStyles.AllowLeadingWhite | NumberStyles.AllowTrailingWhite | NumberStyles.AllowLeadingSign, Inv, out _);
        }

        /// <summary>
        /// True when the text is a number greater than Grenze. Wert gets the number read, or 0
        /// when the text is no number.
        /// </summary>
        public static bool IsDoubleGreaterThan(string Text, double Grenze, out double Wert)
        {
            return LiesZahl(Text, out Wert) && Wert > Grenze;
        }

        /// <summary>As IsDoubleGreaterThan, but the limit itself is allowed.</summary>
        public static bool IsDoubleGreaterEqual(string Text, double Grenze, out double Wert)
        {
            return LiesZahl(Text, out Wert) && Wert >= Grenze;
        }

        /// <summary>
        /// True when the text is a whole number from Min to Max. Wert gets the number read, or 0
        /// when the text is no whole number.
        /// </summary>
        public static bool IsIntegerMinMax(string Text, int Min, int Max, out int Wert)
        {
            if (!int.TryParse(Text, NumberStyles.AllowLeadingWhite | NumberStyles.AllowTrailingWhite | NumberStyles.AllowLeadingSign, Inv, out Wert))
            {
                Wert = 0;
                return false;
            }
            return Wert >= Min && Wert <= Max;
        }

        /// <summary>Reads a time stamp written as "yyMMddHHmmss" (backup file names).</summary>
        public static bool ConvertStringToDateTime(string Text, out DateTime Zeit)
        {
            return DateTime.TryParseExact(Text, "yyMMddHHmmss", Inv, DateTimeStyles.None, out Zeit);
        }

        #endregion

        #region Zeichenketten

        /// <summary>The value trimmed and with one leading blank, as a field of a blank-separated line.</summary>
        public static string AddSpace(string Text)
        {
            return " " + Text.Trim();
        }

        /// <summary>
        /// Splits at the given separators after all blanks are removed, so "5, 3" gives "5" and
        /// "3". Without separators the text is split into its blank-separated words (an NC line
        /// into its addresses), empty words left out.
        /// </summary>
        public string[] SplitString(string Text, params char[] Trennzeichen)
        {
            if (Trennzeichen == null || Trennzeichen.Length == 0)
                return Text.Split(new[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
            return Text.Replace(" ", "").Replace("\t", "").Split(Trennzeichen);
        }

        /// <summary>Splits at the separators and keeps blanks, e.g. a path with blanks in its names.</summary>
        public static string[] SplitString_mitLeerzeichen(string Text, params char[] Trennzeichen)
        {
            return Text.Split(Trennzeichen);
        }

        /// <summary>The first Anzahl characters, or the whole text when it is shorter.</summary>
        public static string Left(string Text, int Anzahl)
        {
            return Anzahl >= Text.Length ? Text : Text.Substring(0, Math.Max(0, Anzahl));
        }

        /// <summary>The text from index Start (0-based) on; empty past the end.</summary>
        public static string Mid(string Text, int Start)
        {
            return Start >= Text.Length ? "" : Text.Substring(Start);
        }

        /// <summary>At most Anzahl characters from index Start (0-based).</summary>
        public static string Mid(string Text, int Start, int Anzahl)
        {
            if (Start >= Text.Length) return "";
            return Text.Substring(Start, Math.Min(Anzahl, Text.Length - Start));
        }

        /// <summary>
        /// 0-based index of Suche in Text, searching from position Start (1 = first character);
        /// -1 when not found.
        /// </summary>
        public static int InStr(int Start, string Text, string Suche)
        {
            int ab = Math.Max(0, Start - 1);
            return ab > Text.Length ? -1 : Text.IndexOf(Suche, ab, StringComparison.Ordinal);
        }

        /// <summary>0-based index of the first of the given words in Text, or -1.</summary>
        public static int IndexOfAny(string Text, string[] Woerter)
        {
            int erster = -1;
            foreach (string w in Woerter)
            {
                if (string.IsNullOrEmpty(w)) continue;
                int p = Text.IndexOf(w, StringComparison.Ordinal);
                if (p >= 0 && (erster < 0 || p < erster)) erster = p;
            }
            return erster;
        }

        /// <summary>
        /// Every line with its blanks trimmed and the empty lines at the end dropped, joined with
        /// line breaks, so splitting the result gives exactly the lines read and no empty last one.
        /// </summary>
        public static string TrimLines(string Text)
        {
            string[] zeilen = Text.Split(new[] { "\r\n", "\n", "\r" }, StringSplitOptions.None);
            int n = zeilen.Length;
            for (int i = 0; i < n; i++) zeilen[i] = zeilen[i].Trim();
            while (n > 0 && zeilen[n - 1].Length == 0) n--;
            return string.Join(Environment.NewLine, zeilen, 0, n);
        }

        /// <summary>Line Nr (1 = first) of a multi-line text, or "" when there is no such line.</summary>
        public static string GetSingleLine(int Nr, string Text)
        {
            string[] zeilen = Text.Split(new[] { "\r\n", "\n", "\r" }, StringSplitOptions.None);
            return (Nr >= 1 && Nr <= zeilen.Length) ? zeilen[Nr - 1] : "";
        }

        /// <summary>
        /// Text of Laenge bytes from Start of a byte record of the old drawing files (Windows
        /// code page 1252). Modus bit 0: the text ends at the first zero byte; bit 1: trailing
        /// blanks are dropped. So 3 reads fixed-width name fields, 0 takes the bytes as they are.
        /// </summary>
        public static string ByteArrayToString(byte[] Daten, int Start, int Laenge, byte Modus)
        {
            int n = Math.Max(0, Math.Min(Laenge, Daten.Length - Start));
            if ((Modus & 1) != 0)
            {
                int ende = Array.IndexOf(Daten, (byte)0, Start, n);
                if (ende >= 0) n = ende - Start;
            }
            string s = Encoding.GetEncoding(1252).GetString(Daten, Start, n);
            if ((Modus & 2) != 0) s = s.TrimEnd(' ');
            return s;
        }

        /// <summary>
        /// A path shortened to fit Breite pixels in Schrift: the first folder, "...", and as many
        /// of the last parts as fit ("C:\...\Projekte\Teil.nc"). A path that fits is returned as is.
        /// </summary>
        public string PathShorten(string Pfad, int Breite, Font Schrift)
        {
            if (string.IsNullOrEmpty(Pfad) || Passt(Pfad, Breite, Schrift)) return Pfad;
            char sep = Pfad.IndexOf('\\') >= 0 ? '\\' : '/';
            string[] teile = Pfad.Split(sep);
            if (teile.Length < 3) return Pfad;
            string kopf = teile[0] + sep + "...";
            string ergebnis = kopf + sep + teile[teile.Length - 1];
            for (int i = teile.Length - 2; i >= 1; i--)
            {
                string versuch = kopf + sep + string.Join(sep.ToString(), teile, i, teile.Length - i);
                if (!Passt(versuch, Breite, Schrift)) break;
                ergebnis = versuch;
            }
            return ergebnis;
        }

        private static bool Passt(string Text, int Breite, Font Schrift)
        {
            return TextRenderer.MeasureText(Text, Schrift).Width <= Breite;
        }

        #endregion

        #region Zeiten

        /// <summary>
        /// A duration as hours:minutes:seconds ("01:05:09"); hours run on past 24 unless
        /// mitTagen, which shows whole days in front ("1.02:05:09"). Negative spans get a "-".
        /// </summary>
        public static string FormatTimeSpan(TimeSpan Zeit, bool mitTagen)
        {
            return Zeitformat(Zeit, mitTagen, false);
        }

        /// <summary>As FormatTimeSpan, with tenths of a second ("00:00:04.7").</summary>
        public string FormatTimeSpan10tel(TimeSpan Zeit, bool mitTagen)
        {
            return Zeitformat(Zeit, mitTagen, true);
        }

        private static string Zeitformat(TimeSpan Zeit, bool mitTagen, bool zehntel)
        {
            string vz = Zeit < TimeSpan.Zero ? "-" : "";
            TimeSpan t = Zeit.Duration();
            long zehntelGesamt = t.Ticks / (TimeSpan.TicksPerSecond / 10);
            long sek = zehntelGesamt / 10;
            long stunden = sek / 3600;
            string s = "";
            if (mitTagen && stunden >= 24)
            {
                s = (stunden / 24).ToString(Inv) + ".";
                stunden %= 24;
            }
            s += stunden.ToString("00", Inv) + ":" + (sek / 60 % 60).ToString("00", Inv) + ":" + (sek % 60).ToString("00", Inv);
            if (zehntel) s += "." + (zehntelGesamt % 10).ToString(Inv);
            return vz + s;
        }

        #endregion
    }
}
