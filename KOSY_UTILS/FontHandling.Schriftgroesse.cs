using System;
using System.Globalization;
using System.Windows.Forms;

namespace KOSY_UTILS
{
    public static partial class FontHandling
    {
        // Offered font heights; DAT.A.FontUnit 0 shows points, any other value millimetres.
        // Index 2 is the dialogs' default for a new text (3 mm, 9 pt).
        private static readonly double[] HoehenMillimeter = { 1, 2, 3, 4, 5, 6, 8, 10, 12, 15, 20, 25, 30, 40, 50 };
        private static readonly double[] HoehenPunkt = { 6, 8, 9, 10, 11, 12, 14, 16, 18, 20, 24, 28, 36, 48, 72 };

        /// <summary>Sets both unit labels of an engraving dialog to the unit of DAT.A.FontUnit.</summary>
        public static void InitFontSizeLabel(Label Einheit, Label Einheit2)
        {
            string text = DAT.A.FontUnit == 0 ? Sprache_nccad.TexteNccad.GetText(1244) : "[mm]";
            Einheit.Text = text;
            Einheit2.Text = text;
        }

        /// <summary>Fills the font height list in the unit of DAT.A.FontUnit, each entry right-aligned to six characters.</summary>
        public static void InitFontSizeCombo(ComboBox Schrifthoehe)
        {
            Schrifthoehe.Items.Clear();
            foreach (double h in DAT.A.FontUnit == 0 ? HoehenPunkt : HoehenMillimeter)
                Schrifthoehe.Items.Add(HoeheText(h));
        }

        /// <summary>
        /// Shows the font height of a text part (FontHeight, mm) in the height list: selects the
        /// entry of that height, or writes the height into the box when no entry has it.
        /// </summary>
        public static void SetFontSizeComboIndex(ComboBox Schrifthoehe, STRUDAT.Strukturen.CAD_DATEN Teil)
        {
            double h = Teil.GravurText.FontHeight;
            if (DAT.A.FontUnit == 0) h = h * 72.0 / 25.4;
            h = Math.Round(h, 2);
            for (int i = 0; i < Schrifthoehe.Items.Count; i++)
            {
                double wert;
                if (double.TryParse(Convert.ToString(Schrifthoehe.Items[i], CultureInfo.InvariantCulture), NumberStyles.Float, CultureInfo.InvariantCulture, out wert)
                    && Math.Abs(wert - h) < 0.005)
                {
                    Schrifthoehe.SelectedIndex = i;
                    return;
                }
            }
            Schrifthoehe.SelectedIndex = -1;
            Schrifthoehe.Text = HoeheText(h);
        }

        private static string HoeheText(double h)
        {
            return h.ToString("0.##", CultureInfo.InvariantCulture).PadLeft(6);
        }
    }
}
