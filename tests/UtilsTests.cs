using System.Globalization;
using System.IO;
using System.Threading;
using Xunit;

public class UtilsTests
{
    // The registration check refuses a code of the wrong form, the default code and a code
    // whose check digits do not belong to its number.
    [Theory]
    [InlineData(null)]
    [InlineData("")]
    [InlineData("00000-00")]
    [InlineData("12345-99")]
    [InlineData("1234-567")]
    [InlineData("12a45-12")]
    public void RegCodeCheckRefusesWrongCode(string code)
    {
        Assert.False(MISC.RegCodeFunctions.VerifyRegCode(code));
    }

    // The slicer G-code is converted as the 3D-print chain calls the converter: the axis letter
    // is replaced in the code, the comment after ';' stays.
    [Fact]
    public void CodeConverterReplacesAxisLetterOutsideComments()
    {
        string imp = Path.GetTempFileName(), exp = Path.GetTempFileName();
        try
        {
            File.WriteAllText(imp, "G1 X1.5 A0.25 ; A move\nG92 A0\n");
            new CodeConverter.frmCodeConverter(new[] { "imp:" + imp, "s", "f:A", "r:C", "exp:" + exp });
            Assert.Equal(new[] { "G1 X1.5 C0.25 ; A move", "G92 C0" }, File.ReadAllLines(exp));
        }
        finally { File.Delete(imp); File.Delete(exp); }
    }

    // NF keeps at least the given number of decimals and no more than the value has.
    [Theory]
    [InlineData(30.0, 1, "30.0")]
    [InlineData(12.345, 1, "12.345")]
    public void NumberFormatKeepsMinimumDecimals(double wert, int stellen, string text)
    {
        CultureInfo alt = Thread.CurrentThread.CurrentCulture;
        Thread.CurrentThread.CurrentCulture = CultureInfo.InvariantCulture;
        try { Assert.Equal(text, UTIL.Helpers.NF(wert, stellen)); }
        finally { Thread.CurrentThread.CurrentCulture = alt; }
    }
}
