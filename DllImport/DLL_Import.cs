using System;
using System.Collections.Generic;
using System.Globalization;
using System.Windows.Forms;

namespace DllImport
{
    /// <summary>
    /// The program's path library (tool-radius compensation, pocket clearing), the TrueType
    /// outlines of the engraving text, the dongle access and the window messages it needs. The
    /// dongle access is a stand-in for the hardware dongle, which can't be reached here: it
    /// answers "no dongle".
    ///
    /// Path records, 36 bytes each, native byte order: Int32 Typ, then the doubles X1, Y1, X2, Y2.
    /// Typ 0 start point (X1, Y1) / rapid move, 1 line to (X1, Y1), 2 clockwise arc (G02) to
    /// (X1, Y1) around (X2, Y2), 3 counter-clockwise arc (G03), 4 end of a contour.
    /// </summary>
    public static partial class DLL_Import
    {
        const int RecordSize = 36;

        /// <summary>Error numbers of <see cref="ausr"/>; <see cref="geterrmsg"/> gives their text key.</summary>
        internal const int FehlerEingabe = 1, FehlerParameter = 2, FehlerRadius = 3, FehlerTasche = 4;

        static byte[] ergebnis = new byte[0];

        internal struct Element
        {
            public int Typ;
            public double X1, Y1, X2, Y2;
            public Element(int typ, double x1, double y1, double x2, double y2) { Typ = typ; X1 = x1; Y1 = y1; X2 = x2; Y2 = y2; }
        }

        /// <summary>Clears the parameter block that is handed to <see cref="ausr"/>.</summary>
        public static void BZCODEB(byte[] parameterBlock)
        {
            if (parameterBlock != null) Array.Clear(parameterBlock, 0, parameterBlock.Length);
        }

        /// <summary>
        /// Computes a path from anzahl input records and the technology string
        /// ("KEY,value[,value];..." or "KEY=value;"): TECH_TYP,TCD offsets the contours by the tool
        /// radius WDRM/2 plus the allowance BA to the side WZLAGE (RTS right, LKS left, AUF none);
        /// TECH_TYP,TCA clears the inside of the closed contours (islands included) contour-parallel
        /// (AVAR 12) or in parallel lines at the angle WI (AVAR 23), with the step WDRM·ULF/100 and
        /// the direction UML (1 climb: counter-clockwise). Returns 0 when a result is ready for
        /// <see cref="getresanz"/> and <see cref="getreskont"/>, otherwise an error number.
        /// </summary>
        public static int ausr(int anzahl, byte[] kontur, string technologie, byte[] parameterBlock)
        {
            ergebnis = new byte[0];
            if (kontur == null || anzahl < 1 || kontur.Length < anzahl * RecordSize) return FehlerEingabe;
            Element[] ein = new Element[anzahl];
            for (int i = 0; i < anzahl; i++)
            {
                int p = i * RecordSize;
                ein[i] = new Element(BitConverter.ToInt32(kontur, p), BitConverter.ToDouble(kontur, p + 4),
                    BitConverter.ToDouble(kontur, p + 12), BitConverter.ToDouble(kontur, p + 20), BitConverter.ToDouble(kontur, p + 28));
            }
            Dictionary<string, string[]> para = LiesParameter(technologie);
            double wdrm = Zahl(para, "WDRM", 0, 0.0);
            double ba = Zahl(para, "BA", 0, 0.0);
            if (wdrm < 0.0) return FehlerParameter;

            List<Element> aus;
            int fehler;
            string typ = Wert(para, "TECH_TYP", 0, "TCD");
            if (typ == "TCA")
            {
                if (wdrm <= 0.0) return FehlerParameter;
                fehler = Tasche.Raeumen(ein, wdrm / 2.0 + ba, wdrm * Zahl(para, "ULF", 0, 50.0) / 100.0,
                    (int)Zahl(para, "AVAR", 0, 12), Zahl(para, "WI", 0, 0.0), Zahl(para, "UML", 0, 1) != 0, out aus);
            }
            else if (typ == "TCD")
            {
                string lage = Wert(para, "WZLAGE", 0, "AUF");
                double abstand = wdrm / 2.0 + ba;
                if (lage == "AUF" || abstand == 0.0) { aus = new List<Element>(ein); fehler = 0; }
                else fehler = Bahnkorrektur.Versetzen(ein, lage == "LKS" ? abstand : -abstand, out aus);
            }
            else return FehlerParameter;
            if (fehler != 0) return fehler;

            ergebnis = new byte[aus.Count * RecordSize];
            for (int i = 0; i < aus.Count; i++)
            {
                int p = i * RecordSize;
                BitConverter.GetBytes(aus[i].Typ).CopyTo(ergebnis, p);
                BitConverter.GetBytes(aus[i].X1).CopyTo(ergebnis, p + 4);
                BitConverter.GetBytes(aus[i].Y1).CopyTo(ergebnis, p + 12);
                BitConverter.GetBytes(aus[i].X2).CopyTo(ergebnis, p + 20);
                BitConverter.GetBytes(aus[i].Y2).CopyTo(ergebnis, p + 28);
            }
            return 0;
        }

        /// <summary>Number of records of the last result of <see cref="ausr"/>.</summary>
        public static int getresanz()
        {
            return ergebnis.Length / RecordSize;
        }

        /// <summary>Copies the records of the last result into the buffer (as far as it reaches); 0 when all fitted, 1 otherwise.</summary>
        public static int getreskont(byte[] kontur)
        {
            if (kontur == null) return FehlerEingabe;
            Array.Copy(ergebnis, kontur, Math.Min(kontur.Length, ergebnis.Length));
            return kontur.Length >= ergebnis.Length ? 0 : FehlerEingabe;
        }

        /// <summary>
        /// Writes the text of an error number of <see cref="ausr"/> as zero-terminated ASCII into the
        /// buffer; the library holds no wording, so the text is its key, the number.
        /// </summary>
        public static void geterrmsg(int sprache, int fehler, byte[] text)
        {
            if (text == null) return;
            Array.Clear(text, 0, text.Length);
            byte[] s = System.Text.Encoding.ASCII.GetBytes(fehler.ToString(CultureInfo.InvariantCulture));
            Array.Copy(s, text, Math.Min(s.Length, Math.Max(0, text.Length - 1)));
        }

        static Dictionary<string, string[]> LiesParameter(string s)
        {
            var d = new Dictionary<string, string[]>(StringComparer.OrdinalIgnoreCase);
            foreach (string teil in (s ?? "").Split(';'))
            {
                string t = teil.Trim();
                if (t.Length == 0) continue;
                int k = t.IndexOfAny(new[] { ',', '=' });
                string key = k < 0 ? t : t.Substring(0, k).Trim();
                string[] werte = k < 0 ? new string[0] : t.Substring(k + 1).Split(',');
                d[key] = werte;
            }
            return d;
        }

        static string Wert(Dictionary<string, string[]> d, string key, int i, string vorgabe)
        {
            string[] w;
            return d.TryGetValue(key, out w) && w.Length > i ? w[i].Trim().ToUpperInvariant() : vorgabe;
        }

        static double Zahl(Dictionary<string, string[]> d, string key, int i, double vorgabe)
        {
            double z;
            return double.TryParse(Wert(d, key, i, ""), NumberStyles.Float, CultureInfo.InvariantCulture, out z) ? z : vorgabe;
        }

        // ---------------------------------------------------------------- dongle

        /// <summary>
        /// Reads the identification word of the hardware dongle into the buffer. No dongle can be
        /// reached on this system: the buffer stays empty and the result is 1 (no dongle).
        /// </summary>
        public static int GetDongleWord(byte[] wort)
        {
            if (wort != null) Array.Clear(wort, 0, wort.Length);
            return 1;
        }

        /// <summary>
        /// The dongle-protected conversion of the parameter file. It runs only with the word of a
        /// dongle, and none can be reached on this system: the result is -1 and nothing is
        /// converted.
        /// </summary>
        public static int cadfd(byte[] dongleWort, string parameterDatei)
        {
            return -1;
        }

        // ---------------------------------------------------------------- windows

        /// <summary>
        /// The window messages the program sends to its text controls, answered by the control
        /// itself: EM_GETLINECOUNT gives the number of lines of a text or rich-text box (at least
        /// 1). Other messages and other windows give 0.
        /// </summary>
        public static int SendMessage(IntPtr hWnd, uint msg, int wParam, int lParam)
        {
            TextBoxBase box = Control.FromHandle(hWnd) as TextBoxBase;
            if (box == null) return 0;
            if (msg == cAPI.EM_GETLINECOUNT) return box.GetLineFromCharIndex(box.TextLength) + 1;
            return 0;
        }

        /// <summary>
        /// Z-order of one of the program's forms: HWND_TOPMOST (-1) keeps it above the others,
        /// HWND_NOTOPMOST (-2) releases it; unless SWP_NOMOVE (2) or SWP_NOSIZE (1) is set in the
        /// flags, the position or size is taken too. False when the handle is not a form of the
        /// program.
        /// </summary>
        public static bool SetWindowPos(IntPtr hWnd, IntPtr hWndInsertAfter, int x, int y, int cx, int cy, uint flags)
        {
            Form form = Control.FromHandle(hWnd) as Form;
            if (form == null) return false;
            if (hWndInsertAfter == new IntPtr(-1)) form.TopMost = true;
            else if (hWndInsertAfter == new IntPtr(-2)) form.TopMost = false;
            if ((flags & 2) == 0) form.Location = new System.Drawing.Point(x, y);
            if ((flags & 1) == 0) form.Size = new System.Drawing.Size(cx, cy);
            return true;
        }
    }

    /// <summary>Window-message numbers of the Windows API.</summary>
    public static class cAPI
    {
        /// <summary>Number of lines of an edit or rich-text control.</summary>
        public const uint EM_GETLINECOUNT = 0xBA;
    }
}
