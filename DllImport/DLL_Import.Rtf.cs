using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using STRUDAT.Strukturen;

namespace DllImport
{
    // The engraving text: line sizes, tab stops and the TrueType outlines of the characters of a
    // RichTextBox, all lengths in hundredths of a millimetre (font sizes in points, 1 pt = 25.4/72 mm),
    // Y upwards with the base line of the line at 0.
    public static partial class DLL_Import
    {
        const double MmProPunkt = 25.4 / 72.0;
        /// <summary>Default tab distance of a rich-text box: half an inch.</summary>
        const double TabMm = 12.7;

        static readonly List<int[]> ttKonturen = new List<int[]>();
        static readonly List<double[]> ttPunkte = new List<double[]>();

        static RichTextBox Box(IntPtr h)
        {
            return Control.FromHandle(h) as RichTextBox;
        }

        static Font ZeichenFont(RichTextBox rtb, int index)
        {
            int s = rtb.SelectionStart, l = rtb.SelectionLength;
            // At the end of the text (an empty last line) the font is that of the insertion point:
            // Mono's SelectionFont fails on a one-character selection there.
            rtb.Select(index, index < rtb.TextLength ? 1 : 0);
            Font f = rtb.SelectionFont ?? rtb.Font;
            rtb.Select(s, l);
            return f;
        }

        /// <summary>Ascent and line height (mm) of a font.</summary>
        static void Masse(Font f, out double oberlaenge, out double hoehe)
        {
            FontFamily fam = f.FontFamily;
            double em = fam.GetEmHeight(f.Style);
            double mm = f.SizeInPoints * MmProPunkt;
            oberlaenge = mm * fam.GetCellAscent(f.Style) / em;
            hoehe = mm * fam.GetLineSpacing(f.Style) / em;
        }

        /// <summary>Width (mm) of a text in a font, without the outer spacing of GDI.</summary>
        static double Breite(string text, Font f)
        {
            if (string.IsNullOrEmpty(text)) return 0.0;
            using (Bitmap b = new Bitmap(1, 1))
            using (Graphics g = Graphics.FromImage(b))
            {
                g.PageUnit = GraphicsUnit.Point;
                StringFormat sf = StringFormat.GenericTypographic;
                sf.FormatFlags |= StringFormatFlags.MeasureTrailingSpaces;
                return g.MeasureString(text, f, int.MaxValue, sf).Width * MmProPunkt;
            }
        }

        /// <summary>
        /// Size of line zeile of the box: first character index, number of characters (without the
        /// line break), height of the line, its base line below the top and its text width, all in
        /// 1/100 mm, and the alignment (HorizontalAlignment) of the paragraph. Returns nothing for
        /// a line that does not exist (all zero).
        /// </summary>
        public static void cRtfGetLineSizeG(IntPtr hWnd, int zeile, ref int start, ref int laenge, ref int hoehe100, ref int grundlinie100, ref int breite100, ref short ausrichtung)
        {
            RichTextBox rtb = Box(hWnd);
            start = laenge = hoehe100 = grundlinie100 = breite100 = 0;
            ausrichtung = 0;
            if (rtb == null) return;
            string[] zeilen = rtb.Lines;
            if (zeile < 0 || zeile >= Math.Max(1, zeilen.Length)) return;
            start = rtb.GetFirstCharIndexFromLine(zeile);
            if (start < 0) start = 0;
            string text = zeile < zeilen.Length ? zeilen[zeile] : "";
            laenge = text.Length;
            double ober = 0, hoehe = 0, breite = 0;
            for (int i = 0; i < Math.Max(1, laenge); i++)
            {
                Font f = ZeichenFont(rtb, start + i);
                double o, h;
                Masse(f, out o, out h);
                ober = Math.Max(ober, o);
                hoehe = Math.Max(hoehe, h);
                if (i < laenge) breite += Breite(text.Substring(i, 1), f);
            }
            hoehe100 = (int)Math.Round(hoehe * 100.0);
            grundlinie100 = (int)Math.Round(ober * 100.0);
            breite100 = (int)Math.Round(breite * 100.0);
            int s = rtb.SelectionStart, l = rtb.SelectionLength;
            rtb.Select(start, 0);
            ausrichtung = (short)rtb.SelectionAlignment;
            rtb.Select(s, l);
        }

        /// <summary>Height of all lines of the box together, in 1/100 mm.</summary>
        public static double cRtfGetTotalTextHeightG(IntPtr hWnd)
        {
            RichTextBox rtb = Box(hWnd);
            if (rtb == null) return 0.0;
            int s = 0, l = 0, h = 0, g = 0, b = 0;
            short a = 0;
            double summe = 0.0;
            for (int z = 0; z < Math.Max(1, rtb.Lines.Length); z++)
            {
                cRtfGetLineSizeG(hWnd, z, ref s, ref l, ref h, ref g, ref b, ref a);
                summe += h;
            }
            return summe;
        }

        /// <summary>
        /// The next tab stop (1/100 mm) right of the position x (mm): the tab stops of the box
        /// (pixels), beyond them every half inch.
        /// </summary>
        public static void cRtfGetTabPos(IntPtr hWnd, int x, ref int tab100)
        {
            RichTextBox rtb = Box(hWnd);
            double mmProPixel = 25.4 / (rtb != null ? Math.Max(1f, rtb.CreateGraphics().DpiX) : 96f);
            if (rtb != null && rtb.SelectionTabs != null)
            {
                foreach (int t in rtb.SelectionTabs)
                {
                    if (t * mmProPixel > x)
                    {
                        tab100 = (int)Math.Round(t * mmProPixel * 100.0);
                        return;
                    }
                }
            }
            tab100 = (int)Math.Round((Math.Floor(x / TabMm) + 1) * TabMm * 100.0);
        }

        /// <summary>
        /// Outline of the character at index of the box, kept for <see cref="GetTTArrays"/>:
        /// its advance width (1/100 mm), the number of contours and points; the points are in
        /// 1/100 mm relative to the start of the character on the base line, mirrored (spiegel bit 1
        /// in X, bit 2 in Y) and turned by winkel (radians). Returns the character code, 9 for a
        /// tab (no outline), -1 past the end of the text.
        /// </summary>
        public static int cRtfGetTTData(IntPtr hWnd, int index, ref int breite100, ref short konturen, ref short punkte, short spiegel, float winkel)
        {
            ttKonturen.Clear();
            ttPunkte.Clear();
            breite100 = 0; konturen = 0; punkte = 0;
            RichTextBox rtb = Box(hWnd);
            if (rtb == null || index < 0 || index >= rtb.TextLength) return -1;
            char c = rtb.Text[index];
            if (c == '\t' || c == '\n' || c == '\r') return c;
            Font f = ZeichenFont(rtb, index);
            double ober;
            Masse(f, out ober, out _);
            breite100 = (int)Math.Round(Breite(c.ToString(), f) * 100.0);
            double cos = Math.Cos(winkel), sin = Math.Sin(winkel);
            using (GraphicsPath pfad = new GraphicsPath())
            {
                pfad.AddString(c.ToString(), f.FontFamily, (int)f.Style, (float)(f.SizeInPoints * MmProPunkt), new PointF(0, 0), StringFormat.GenericTypographic);
                if (pfad.PointCount == 0) return c;
                pfad.Flatten(new Matrix(), 0.01f);
                PointF[] p = pfad.PathPoints;
                byte[] typ = pfad.PathTypes;
                int anfang = 0;
                for (int i = 0; i < p.Length; i++)
                {
                    if ((typ[i] & (byte)PathPointType.PathTypeMask) == (byte)PathPointType.Start && i > anfang)
                    {
                        ttKonturen.Add(new[] { anfang, i - anfang });
                        anfang = i;
                    }
                    double x = p[i].X, y = ober - p[i].Y;
                    if ((spiegel & 1) == 1) x = -x;
                    if ((spiegel & 2) == 2) y = -y;
                    ttPunkte.Add(new[] { (x * cos - y * sin) * 100.0, (x * sin + y * cos) * 100.0 });
                }
                ttKonturen.Add(new[] { anfang, p.Length - anfang });
            }
            konturen = (short)ttKonturen.Count;
            punkte = (short)ttPunkte.Count;
            return c;
        }

        /// <summary>
        /// Copies the outline of the last <see cref="cRtfGetTTData"/> call: per contour the index of
        /// its first point and its number of points, per point X, Y (1/100 mm) and CFlag 0 (a
        /// point on the outline; curves arrive already split into short lines).
        /// </summary>
        public static void GetTTArrays(TTKonturType[] konturen, TTPointType[] punkte)
        {
            for (int i = 0; i < ttKonturen.Count && i < konturen.Length; i++)
            {
                konturen[i].Offset = (short)ttKonturen[i][0];
                konturen[i].NumPoints = (short)ttKonturen[i][1];
            }
            for (int i = 0; i < ttPunkte.Count && i < punkte.Length; i++)
            {
                punkte[i].X = (int)Math.Round(ttPunkte[i][0]);
                punkte[i].Y = (int)Math.Round(ttPunkte[i][1]);
                punkte[i].CFlag = 0;
            }
        }
    }
}
