using System;
using System.Windows.Forms;

namespace KOSY_UTILS
{
    /// <summary>
    /// Key filters for the number fields (called from KeyDown) and key helpers for the manual
    /// control. A filter suppresses a key that would type a character the field does not take;
    /// keys that type nothing (arrows, Back, Delete, Tab, Return, function keys, Ctrl/Alt
    /// shortcuts) always pass, so editing, copy and paste and the Return handlers keep working.
    /// Numbers use the dot as decimal point; the comma separates the two values of an "X,Y" field.
    /// </summary>
    public partial class KeyboardUtils
    {
        /// <summary>
        /// Lets through digits, the decimal point and the minus sign. The comma is suppressed,
        /// unless blnUmgekehrt: then it passes as the separator of a value pair ("12.5,-3").
        /// </summary>
        public static void IgnoriereAusserZahl(KeyEventArgs e, bool blnUmgekehrt = false)
        {
            Filter(e, true, true, blnUmgekehrt);
        }

        /// <summary>Digits only.</summary>
        public static void NurZahl(KeyEventArgs e)
        {
            Filter(e, false, false, false);
        }

        /// <summary>Positive numbers: digits and, if mitDezimalpunkt, the decimal point.</summary>
        public static void ZahleingabePositiv(KeyEventArgs e, bool mitDezimalpunkt = true)
        {
            Filter(e, mitDezimalpunkt, false, false);
        }

        /// <summary>Positive whole numbers: digits only.</summary>
        public static void ZahleingabePositivKeinKomma(KeyEventArgs e)
        {
            Filter(e, false, false, false);
        }

        /// <summary>Positive and negative numbers of a value pair: digits, point, minus and comma.</summary>
        public static void ZahleingabePositivNegativ(KeyEventArgs e)
        {
            Filter(e, true, true, true);
        }

        /// <summary>Digits and one decimal point in the field.</summary>
        public static void NurZahlUndPunkt(object sender, KeyEventArgs e)
        {
            if (!Filter(e, true, false, false)) return;
            if (IstPunkt(e.KeyCode) && StehtSchonDa(sender, '.')) Unterdruecke(e);
        }

        /// <summary>
        /// Digits, one decimal point and one minus sign, the minus only in front of the number.
        /// </summary>
        public static void NurMinusZahlUndPunkt(object sender, KeyEventArgs e)
        {
            if (!Filter(e, true, true, false)) return;
            if (IstPunkt(e.KeyCode) && StehtSchonDa(sender, '.')) Unterdruecke(e);
            if (IstMinus(e.KeyCode))
            {
                TextBoxBase tb = sender as TextBoxBase;
                if (StehtSchonDa(sender, '-') || (tb != null && tb.SelectionStart > 0)) Unterdruecke(e);
            }
        }

        /// <summary>
        /// Rewrites the number in the box in the program's number form (see
        /// StringUtils.DoubleInString); text that is no number becomes "0".
        /// </summary>
        public static void TextFormatieren(ref TextBox Feld)
        {
            Feld.Text = StringUtils.DoubleInString(new StringUtils().StringToDouble(Feld.Text));
        }

        /// <summary>The key event a pressed key (with its modifiers) would raise.</summary>
        public KeyEventArgs CreateKey(Keys Taste)
        {
            return new KeyEventArgs(Taste);
        }

        /// <summary>
        /// Drops the keys typed ahead that still wait in this thread's message queue, so a held
        /// or repeated key cannot act once a machine move has begun.
        /// </summary>
        public void ClearKeys()
        {
            var filter = new TastenVerwerfen();
            Application.AddMessageFilter(filter);
            try
            {
                Application.DoEvents();
            }
            finally
            {
                Application.RemoveMessageFilter(filter);
            }
        }

        private sealed class TastenVerwerfen : IMessageFilter
        {
            // WM_KEYDOWN .. WM_SYSDEADCHAR
            public bool PreFilterMessage(ref Message m)
            {
                return m.Msg >= 0x0100 && m.Msg <= 0x0107;
            }
        }

        // Returns false when the key was suppressed.
        private static bool Filter(KeyEventArgs e, bool punkt, bool minus, bool komma)
        {
            Keys k = e.KeyCode;
            bool erlaubt;
            if (!TipptZeichen(e))
                erlaubt = true;
            else if (e.Shift && ((k >= Keys.D0 && k <= Keys.D9) || (k >= Keys.Oem1 && k <= Keys.Oem102)))
                erlaubt = false;    // shifted digit and punctuation keys type symbols
            else if ((k >= Keys.D0 && k <= Keys.D9) || (k >= Keys.NumPad0 && k <= Keys.NumPad9))
                erlaubt = true;
            else if (IstPunkt(k))
                erlaubt = punkt;
            else if (IstMinus(k))
                erlaubt = minus;
            else if (k == Keys.Oemcomma)
                erlaubt = komma;
            else
                erlaubt = false;
            if (!erlaubt) Unterdruecke(e);
            return erlaubt;
        }

        // Keys that put a character into a text box. With Ctrl or Alt alone a key is a shortcut;
        // Ctrl+Alt (AltGr) types characters again.
        private static bool TipptZeichen(KeyEventArgs e)
        {
            if (e.Control != e.Alt) return false;
            Keys k = e.KeyCode;
            return (k >= Keys.A && k <= Keys.Z) || (k >= Keys.D0 && k <= Keys.D9)
                || (k >= Keys.NumPad0 && k <= Keys.Divide) || k == Keys.Space
                || (k >= Keys.Oem1 && k <= Keys.Oem102);
        }

        private static bool IstPunkt(Keys k)
        {
            return k == Keys.OemPeriod || k == Keys.Decimal;
        }

        private static bool IstMinus(Keys k)
        {
            return k == Keys.OemMinus || k == Keys.Subtract;
        }

        // True when the character already stands in the field outside the selected text, which
        // the key press would replace.
        private static bool StehtSchonDa(object sender, char c)
        {
            Control ctl = sender as Control;
            if (ctl == null) return false;
            string text = ctl.Text ?? "";
            TextBoxBase tb = sender as TextBoxBase;
            if (tb != null && tb.SelectionLength > 0 && tb.SelectionStart + tb.SelectionLength <= text.Length)
                text = text.Remove(tb.SelectionStart, tb.SelectionLength);
            return text.IndexOf(c) >= 0;
        }

        private static void Unterdruecke(KeyEventArgs e)
        {
            e.SuppressKeyPress = true;
        }
    }
}
