using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DAT;
using nccad;
using System.IO;
using System.Threading;
using Xunit;

public class UtilsTests
{
    // Every registration code is refused through the dialog's own path: a well-formed one, a
    // malformed one, empty fields; nothing is written and the program stays unregistered.
    [Theory]
    [InlineData("12345", "18")]
    [InlineData("1234", "567")]
    [InlineData("", "")]
    public void RegistrationDialogRefusesEveryCode(string nummer, string pruef)
    {
        string alt = A.Pfade.pfnLIZENZ;
        A.Pfade.pfnLIZENZ = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName(), "lizenz.ini");
        A.IsRegistred = false;
        var dlg = new frmRegCodeInsert();
        var timer = new System.Windows.Forms.Timer { Interval = 50 };
        timer.Tick += (s, e) => { foreach (Form f in Application.OpenForms.Cast<Form>().ToArray()) if (f != dlg) f.Close(); };
        try
        {
            Feld(dlg, "tbxRegCodeNummer").Text = nummer;
            Feld(dlg, "tbxRegCodeVerify").Text = pruef;
            timer.Start();
            typeof(frmRegCodeInsert).GetMethod("VerifyAndReport", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(dlg, null);
            Assert.False(A.IsRegistred);
            Assert.Equal("-----", Feld(dlg, "tbxRegCodeNummer").Text);
            Assert.False(File.Exists(A.Pfade.pfnLIZENZ));
        }
        finally { timer.Dispose(); dlg.Dispose(); A.Pfade.pfnLIZENZ = alt; }
    }

    static TextBox Feld(Form f, string name) =>
        (TextBox)f.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(f);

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
