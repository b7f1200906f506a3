/*
 * Tests IFH's INI reading and writing against files in a fresh temporary folder, which the
 * constructor creates and Dispose deletes with its contents. Writing through a backslash path must
 * reach the same file, and reads find sections and keys whatever their case.
 */
using System;
using System.IO;
using INI_FILE_HANDLING;
using Xunit;

// The INI stand-in (stubs/native/kernel32.c), called the way the program calls it: through IFH,
// whose kernel32 imports CadCam.dll.config maps to libkernel32.so.
public class HostTests : IDisposable
{
    readonly string dir = Path.Combine(Path.GetTempPath(), "HostTests-" + Guid.NewGuid().ToString("N"));
    public HostTests() { Directory.CreateDirectory(dir); }
    public void Dispose() { Directory.Delete(dir, true); }

    [Fact]
    public void A_written_value_goes_into_a_Windows_INI_file_under_a_backslash_path()
    {
        IFH.IniWriteValue(dir + "\\settings.ini", "Maschine", "Port", "COM3");
        IFH.IniWriteValue(dir + "\\settings.ini", "Maschine", "Port", "COM4");

        // The second write replaces the key's value instead of adding a line, and each line ends
        // in CRLF.
        Assert.Equal("[Maschine]\r\nPort=COM4\r\n", File.ReadAllText(Path.Combine(dir, "settings.ini")));
    }

    [Fact]
    public void SectionNames_lists_the_sections_and_a_quoted_value_loses_its_quotes()
    {
        string ini = Path.Combine(dir, "a.ini");
        File.WriteAllText(ini, "; Kommentar\n[Eins]\nx = \"1\"\n\n[ Zwei ]\n");

        Assert.Equal(new[] { "Eins", "Zwei" }, IFH.SectionNames(ini));
        Assert.Null(IFH.SectionNames(Path.Combine(dir, "fehlt.ini")));
        Assert.Equal("1", IFH.IniReadValue(ini, "eins", "X"));
    }
}
