using System;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;
using Xunit;

// The INI stand-in (stubs/native/kernel32.c). IFH (005) is not in the build yet, so these tests
// call kernel32 through the same DllImport lines as IFH.cs and the calls IFH.IniWriteValue,
// IFH.IniReadValue and IFH.SectionNames make; they move to IFH once it compiles.
public class HostTests : IDisposable
{
    [DllImport("kernel32.dll", EntryPoint = "GetPrivateProfileStringA")]
    static extern int GetPrivateProfileStringA(string lpApplicationName, string lpKeyName, string lpDefault, StringBuilder lpReturnedString, int nSize, string lpFileName);

    [DllImport("kernel32.dll", EntryPoint = "WritePrivateProfileStringA")]
    static extern int WritePrivateProfileStringA(string lpApplicationName, string lpKeyName, string lpString, string lpFileName);

    [DllImport("kernel32", EntryPoint = "GetPrivateProfileSectionNames")]
    static extern uint GetPrivateProfileSectionNames(IntPtr pszReturnBuffer, uint nSize, string lpFileName);

    // The program's assembly gets its kernel32.dll mapping from App.config; this test assembly
    // has none, so the same map line is added at run time.
    [DllImport("__Internal")]
    static extern void mono_dllmap_insert(IntPtr assembly, string dll, string func, string tdll, string tfunc);

    static HostTests() { mono_dllmap_insert(IntPtr.Zero, "kernel32.dll", null, "libkernel32.so", null); }

    readonly string dir = Path.Combine(Path.GetTempPath(), "HostTests-" + Guid.NewGuid().ToString("N"));
    public HostTests() { Directory.CreateDirectory(dir); }
    public void Dispose() { Directory.Delete(dir, true); }

    static string IniReadValue(string path, string section, string key)
    {
        var temp = new StringBuilder(512);
        GetPrivateProfileStringA(section, key, "", temp, 512, path);
        return temp.ToString();
    }

    [Fact]
    public void IniWriteValueThenIniReadValue()
    {
        string ini = dir + "\\settings.ini";
        WritePrivateProfileStringA("Maschine", "Port", "COM3", ini);
        WritePrivateProfileStringA("Maschine", "Port", "COM4", ini);

        Assert.Equal("COM4", IniReadValue(ini, "maschine", "PORT"));
        Assert.Equal("", IniReadValue(ini, "Maschine", "Fehlt"));
        Assert.Equal("[Maschine]\r\nPort=COM4\r\n", File.ReadAllText(Path.Combine(dir, "settings.ini")));
    }

    [Fact]
    public void SectionNamesCountExcludesTheFinalNul()
    {
        string ini = Path.Combine(dir, "a.ini");
        File.WriteAllText(ini, "; Kommentar\n[Eins]\nx = \"1\"\n\n[ Zwei ]\n");
        IntPtr buffer = Marshal.AllocCoTaskMem(32767);
        try
        {
            uint n = GetPrivateProfileSectionNames(buffer, 32767, ini);
            Assert.Equal("Eins\0Zwei\0", Marshal.PtrToStringAnsi(buffer, (int)n));
            Assert.Equal(0u, GetPrivateProfileSectionNames(buffer, 32767, Path.Combine(dir, "fehlt.ini")));
        }
        finally { Marshal.FreeCoTaskMem(buffer); }
        Assert.Equal("1", IniReadValue(ini, "eins", "X"));
    }
}
