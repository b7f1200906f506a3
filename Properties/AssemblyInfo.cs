using System.Reflection;
using System.Runtime.InteropServices;

// Assembly information of the program. Application.ProductName and ProductVersion come from here:
// the product name carries the version of the folders and settings ("...8", frmMaster reads the
// version from its sixth character on); ProductVersion is the usage key OEM major.OEM minor.
// main version.minor version (Program.VerwendungsSchluesselAuswerten): main version 60 is that of
// the controller firmware it goes with (frmSystemInfo compares them) and passes the check
// VersionHaupt >= 50 of the command line; OEM minor 23 = application 2 (milling; 3 is the lathe,
// STRUDAT ANWENDUNGS_VERSION), performance level 3. The turning edition (DREHEN, built with
// -p:Edition=Drehen, CadCam.csproj) is OEM minor 33.
[assembly: AssemblyTitle("CadCam")]
[assembly: AssemblyProduct("nccad8")]
[assembly: AssemblyCopyright("Copyright © 2020")]
#if DREHEN
[assembly: AssemblyVersion("9.33.60.0")]
[assembly: AssemblyFileVersion("9.33.60.0")]
#else
[assembly: AssemblyVersion("9.23.60.0")]
[assembly: AssemblyFileVersion("9.23.60.0")]
#endif
[assembly: ComVisible(false)]

/// <summary>The program's assembly attributes as texts (frmSystemInfo).</summary>
public static class AssemblyInfo
{
    public static string AssemblyCopyright
    {
        get
        {
            object[] attributes = typeof(AssemblyInfo).Assembly.GetCustomAttributes(typeof(AssemblyCopyrightAttribute), false);
            return attributes.Length == 0 ? "" : ((AssemblyCopyrightAttribute)attributes[0]).Copyright;
        }
    }
}
