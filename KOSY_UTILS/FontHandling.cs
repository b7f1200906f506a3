using System;
using System.Drawing;
using System.Globalization;
using System.Text;
using System.Windows.Forms;

namespace KOSY_UTILS
{
    /// <summary>Name and baseline of a built-in engraving font.</summary>
    public struct OLDFONTTYP
    {
        public string Name;
        /// <summary>
        /// Distance in font units from the top of the glyph cell (y = 0) down to the baseline.
        /// A text of height h is drawn with h / (BaseLine / 100) per hundred font units.
        /// </summary>
        public short BaseLine;
    }

    /// <summary>Where a glyph's strokes lie in OldFontData and how far it advances.</summary>
    public struct OLDFONTINFOTYP
    {
        /// <summary>Index of the glyph record in the font's row of OldFontData.</summary>
        public short Offset;
        /// <summary>Bytes of the record: 2 header bytes, the (x, y) pairs, 1 end byte; 0 = no strokes.</summary>
        public short Length;
        /// <summary>Advance width in font units (the letter spacing HSpacing comes on top).</summary>
        public short Size;
    }

    /// <summary>
    /// The built-in single-stroke engraving fonts (OldFont*) and font size helpers of the
    /// engraving dialogs.
    ///
    /// Font data, as every reader in the program walks it: glyph slot i holds character byte
    /// i + 32 of the text in the OEM code page (slots 0..223). OldFontInfo[f, i] points to a
    /// record in OldFontData[f, ...]: two header bytes, then (x, y) byte pairs, then an end byte.
    /// x 128..191 starts a stroke at (x - 128, y - 128) with the tool lifted; x 0..63 cuts
    /// straight to (x, y). y runs down from the top of the cell; BaseLine is the baseline's y.
    /// </summary>
    public static partial class FontHandling
    {
        public static OLDFONTTYP[] OldFont;
        public static OLDFONTINFOTYP[,] OldFontInfo;
        public static byte[,] OldFontData;
        /// <summary>Number of fonts in OldFont; the font numbers (FontNo) are 0 .. OldFontCount - 1.</summary>
        public static int OldFontCount;
        /// <summary>The font number used for dimensions and labels by default.</summary>
        public static short OldKosyFontNo;

        /// <summary>hWndInsertAfter of SetWindowPos: place a window below all topmost windows.</summary>
        public static readonly IntPtr HWND_NOTOPMOST = new IntPtr(-2);

        public const int GlyphSlots = 224;

        static FontHandling()
        {
            InitOldFonts();
        }

        /// <summary>Loads the built-in fonts into OldFont, OldFontInfo and OldFontData afresh.</summary>
        public static void InitOldFonts()
        {
            EinstrichSchrift.Laden(out OldFont, out OldFontInfo, out OldFontData);
            OldFontCount = OldFont.Length;
            OldKosyFontNo = 0;
        }

        /// <summary>
        /// Full height of a font's cell in font units: from the top (y = 0) to its lowest stroke
        /// point, i.e. BaseLine plus the depth of the descenders.
        /// </summary>
        public static int OldFontHeight(int FontNo)
        {
            int max = 0;
            for (int i = 0; i < GlyphSlots; i++)
            {
                OLDFONTINFOTYP g = OldFontInfo[FontNo, i];
                if (g.Length < 3) continue;
                for (int ofs = g.Offset + 2; ofs < g.Offset + g.Length - 1; ofs += 2)
                {
                    int x = OldFontData[FontNo, ofs];
                    int y = OldFontData[FontNo, ofs + 1];
                    if (x > 127 && x < 192) y -= 128;
                    else if (x >= 64) break;
                    if (y > max) max = y;
                }
            }
            return max;
        }

        /// <summary>
        /// Length in mm of one line of text in font FontNo at height FontHeight (mm from the top
        /// of the cell to the baseline): the advance widths of all characters plus HSpacing
        /// between them, plus the sideways shift FontHeight * tan(FontAngle) of a slanted text.
        /// </summary>
        public static double GetOldGravurTextLen(string Text, int FontNo, double FontAngle, double FontHeight, int HSpacing)
        {
            if (string.IsNullOrEmpty(Text)) return 0;
            byte[] b = Encoding.GetEncoding(CultureInfo.CurrentCulture.TextInfo.OEMCodePage).GetBytes(Text);
            double einheiten = 0;
            foreach (byte c in b)
            {
                int i = Math.Min(Math.Max(c - 32, 0), GlyphSlots - 1);
                einheiten += OldFontInfo[FontNo, i].Size;
            }
            einheiten += (b.Length - 1) * (double)HSpacing;
            double skalierung = FontHeight / (OldFont[FontNo].BaseLine / 100.0);
            return einheiten / 100.0 * skalierung + Math.Abs(FontHeight * Math.Tan(FontAngle));
        }

        /// <summary>
        /// A length in mm as pixels of the control's screen resolution, e.g. for the right
        /// margin of a RichTextBox: 210 mm at 96 dpi gives 793.7.
        /// </summary>
        public static double RtfMilliMeterToPixelReal(double MilliMeter, Control Steuerelement)
        {
            float dpi = 96f;
            if (Steuerelement != null)
            {
                using (Graphics g = Steuerelement.CreateGraphics())
                    dpi = g.DpiX;
            }
            return MilliMeter / 25.4 * dpi;
        }

        /// <summary>A font size in points as millimetres with two decimals: 12 pt gives "4.23".</summary>
        public static string strPointToMilli(float Punkt)
        {
            return (Punkt * 25.4 / 72.0).ToString("F2", CultureInfo.InvariantCulture);
        }
    }
}
