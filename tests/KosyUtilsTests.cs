/*
 * Checks the KOSY_UTILS helpers that turn numbers into NC text and back, and those that filter
 * keys in number fields. The StringUtils cases pin the output format, the dot as decimal sign, the
 * rounding and what bad text gives. The KeyboardUtils cases pass a KeyEventArgs through a filter
 * via Unterdrueckt, which reports whether the filter set SuppressKeyPress. One test switches the
 * thread culture and restores it in finally.
 */
using System.Globalization;
using System.Threading;
using System.Windows.Forms;
using KOSY_UTILS;
using Xunit;

public class KosyUtilsTests
{
    // ---- StringUtils: numbers written into NC lines and fields ----

    [Theory]
    [InlineData(30.0, "30")]
    [InlineData(2.5, "2.5")]
    [InlineData(-2.55, "-2.55")]
    [InlineData(10.8904, "10.89")]
    [InlineData(10.8905, "10.891")]
    [InlineData(-0.0004, "0")]
    [InlineData(123456789.0, "123456789")]
    public void DoubleInString_GivesTheNcFormOfANumber(double wert, string erwartet)
    {
        // At most three decimals, with trailing zeros dropped: 10.8904 gives 10.89, 10.8905 gives
        // 10.891, and -0.0004 rounds to zero and loses its sign.
        Assert.Equal(erwartet, StringUtils.DoubleInString(wert));
    }

    [Fact]
    public void Numbers_UseTheDotUnderAGermanCulture()
    {
        CultureInfo vorher = Thread.CurrentThread.CurrentCulture;
        try
        {
            // German formatting uses a comma for decimals, yet every assertion here still expects
            // the dot, so the results must not depend on the thread's culture.
            Thread.CurrentThread.CurrentCulture = new CultureInfo("de-DE");
            Assert.Equal("G01 X2.5 F150", "G01 X" + StringUtils.DoubleInString(2.5) + " F" + StringUtils.DoubleInString(150));
            Assert.Equal("0.100", StringUtils.DoubleInString3(0.1));
            Assert.Equal(2.5, new StringUtils().StringToDouble("2.5"));
        }
        finally
        {
            // Put back in finally, so a failing assertion does not leave the German culture on
            // this thread for later tests.
            Thread.CurrentThread.CurrentCulture = vorher;
        }
    }

    [Fact]
    public void FixedDecimals_RoundAndDropTheSignOfZero()
    {
        Assert.Equal("3.142", StringUtils.DoubleInString3(3.14159));
        Assert.Equal("0.00", StringUtils.DoubleInString2(-0.001));
        Assert.Equal("15.0", new StringUtils().IntInString1(15));
        Assert.Equal("1.500", StringUtils.FormatiereZahlNachkomma("1.5", 3));
        Assert.Equal("abc", StringUtils.FormatiereZahlNachkomma("abc", 3));
    }

    [Theory]
    [InlineData("12.5", 12.5)]
    [InlineData(" -3.25 ", -3.25)]
    [InlineData("12,5", 0.0)]
    [InlineData("1e3", 0.0)]
    [InlineData("", 0.0)]
    public void StringToDouble_ReadsDotNumbersAndGivesZeroOtherwise(string text, double erwartet)
    {
        // A comma, an exponent and empty text all read as 0, which cannot be told from a real
        // zero; the ref overload below returns false instead.
        Assert.Equal(erwartet, new StringUtils().StringToDouble(text));
    }

    [Fact]
    public void StringToDouble_WithRef_KeepsTheValueOnBadText()
    {
        var su = new StringUtils();
        double wert = 7;
        Assert.False(su.StringToDouble("x1", ref wert));
        Assert.Equal(7, wert);
        Assert.True(su.StringToDouble("-1.5", ref wert));
        Assert.Equal(-1.5, wert);
    }

    [Fact]
    public void WholeNumbers_AreRoundedOrZero()
    {
        var su = new StringUtils();
        // 12.5 rounds up to 13 and -12.4 to -12; 300 does not fit a byte and gives 0 rather than a
        // wrapped value.
        Assert.Equal(13, su.StringToInt32("12.5"));
        Assert.Equal(-12, su.StringToInt32("-12.4"));
        Assert.Equal(0, su.StringToInt32("zwölf"));
        Assert.Equal(0, su.StringToByte("300"));
        Assert.Equal(1.235, StringUtils.StringInDouble3("1.23456"));
    }

    [Fact]
    public void APrintedTinyValueReadsBackAsZero()
    {
        // CAM's arc check rounds through the output format: what prints as 0 counts as 0.
        var su = new StringUtils();
        // 0.0004 prints as 0 and reads back as exactly 0, while 0.0006 prints as 0.001.
        Assert.Equal(0, su.StringToDouble(StringUtils.DoubleInString(0.0004)));
        Assert.Equal(0.001, su.StringToDouble(StringUtils.DoubleInString(0.0006)));
    }

    [Theory]
    [InlineData("-3.5", true)]
    [InlineData("180123120000", true)]
    [InlineData("1.2.3", false)]
    [InlineData("", false)]
    [InlineData("5 mm", false)]
    public void Pruefe_String_AcceptsOnlyNumbers(string text, bool erwartet)
    {
        // A twelve-digit number passes although it is larger than an int holds; a second point,
        // empty text or a unit after the number fails.
        Assert.Equal(erwartet, StringUtils.Pruefe_String(text));
    }

    [Fact]
    public void RangeChecks_ReportTheValueRead()
    {
        double d;
        int i;
        // GreaterThan is strict and GreaterEqual is not; the out value is the number read even
        // when the check fails, and 0 when the text does not read.
        Assert.False(StringUtils.IsDoubleGreaterThan("0", 0, out d));
        Assert.True(StringUtils.IsDoubleGreaterEqual("0", 0, out d));
        Assert.False(StringUtils.IsDoubleGreaterThan("-2", 0, out d));
        Assert.Equal(-2, d);
        Assert.False(StringUtils.IsIntegerMinMax("21", 0, 20, out i));
        Assert.Equal(21, i);
        Assert.False(StringUtils.IsIntegerMinMax("x", 0, 20, out i));
        Assert.Equal(0, i);
    }

    [Fact]
    public void SplitString_SplitsPairsAndNcWords()
    {
        var su = new StringUtils();
        Assert.Equal(new[] { "5", "-3" }, su.SplitString("5, -3", ','));
        Assert.Equal(new[] { "G01", "X10", "Y5" }, su.SplitString("G01 X10  Y5"));
        // Spaces inside a part, as in a folder name, are kept.
        Assert.Equal(new[] { "C:", "Mein Ordner", "a.nc" }, StringUtils.SplitString_mitLeerzeichen("C:\\Mein Ordner\\a.nc", '\\'));
    }

    // ---- KeyboardUtils: which keys a number field takes ----

    private static bool Unterdrueckt(System.Action<KeyEventArgs> filter, Keys taste)
    {
        var e = new KeyEventArgs(taste);
        filter(e);
        return e.SuppressKeyPress;
    }

    [Theory]
    [InlineData(Keys.D5, false)]
    [InlineData(Keys.NumPad7, false)]
    [InlineData(Keys.OemPeriod, false)]
    [InlineData(Keys.Decimal, false)]
    [InlineData(Keys.OemMinus, false)]
    [InlineData(Keys.Back, false)]
    [InlineData(Keys.Return, false)]
    [InlineData(Keys.V | Keys.Control, false)]
    [InlineData(Keys.Oemcomma, true)]
    [InlineData(Keys.A, true)]
    [InlineData(Keys.Space, true)]
    [InlineData(Keys.D7 | Keys.Shift, true)]
    public void IgnoriereAusserZahl_LetsThroughNumberKeysOnly(Keys taste, bool unterdrueckt)
    {
        // Digits, point, minus, Backspace, Return and Ctrl+V pass; comma, letters, space and
        // shifted digits are suppressed.
        Assert.Equal(unterdrueckt, Unterdrueckt(e => KeyboardUtils.IgnoriereAusserZahl(e, false), taste));
    }

    [Fact]
    public void TheCommaPassesOnlyInPairFields()
    {
        // True lets the comma through for fields that take a pair such as 5,-3, and the default
        // refuses it.
        Assert.False(Unterdrueckt(e => KeyboardUtils.IgnoriereAusserZahl(e, true), Keys.Oemcomma));
        Assert.False(Unterdrueckt(KeyboardUtils.ZahleingabePositivNegativ, Keys.Oemcomma));
        Assert.True(Unterdrueckt(e => KeyboardUtils.IgnoriereAusserZahl(e), Keys.Oemcomma));
    }

    [Fact]
    public void PositiveAndWholeNumberFields_RefuseSignAndPoint()
    {
        Assert.True(Unterdrueckt(e => KeyboardUtils.ZahleingabePositiv(e), Keys.OemMinus));
        Assert.False(Unterdrueckt(e => KeyboardUtils.ZahleingabePositiv(e), Keys.OemPeriod));
        // With false the point is refused too, leaving a whole-number field.
        Assert.True(Unterdrueckt(e => KeyboardUtils.ZahleingabePositiv(e, false), Keys.OemPeriod));
        Assert.True(Unterdrueckt(KeyboardUtils.ZahleingabePositivKeinKomma, Keys.Decimal));
        Assert.True(Unterdrueckt(KeyboardUtils.NurZahl, Keys.OemPeriod));
        Assert.False(Unterdrueckt(KeyboardUtils.NurZahl, Keys.D0));
    }

    [Fact]
    public void PointAndMinus_OnlyOnceAndTheMinusInFront()
    {
        using (var tb = new TextBox { Text = "1.5" })
        {
            // With the caret after 1.5, a second point and a minus that is not in front are both
            // refused.
            tb.Select(3, 0);
            Assert.True(Unterdrueckt(e => KeyboardUtils.NurZahlUndPunkt(tb, e), Keys.OemPeriod));
            Assert.True(Unterdrueckt(e => KeyboardUtils.NurZahlUndPunkt(tb, e), Keys.OemMinus));
            tb.Select(1, 1);   // typing replaces the selected point
            Assert.False(Unterdrueckt(e => KeyboardUtils.NurZahlUndPunkt(tb, e), Keys.OemPeriod));

            tb.Select(0, 0);
            // At position 0 the minus passes; the keypad's Subtract counts as a minus and is
            // refused in the middle.
            Assert.False(Unterdrueckt(e => KeyboardUtils.NurMinusZahlUndPunkt(tb, e), Keys.OemMinus));
            tb.Select(2, 0);
            Assert.True(Unterdrueckt(e => KeyboardUtils.NurMinusZahlUndPunkt(tb, e), Keys.Subtract));
        }
    }
}
