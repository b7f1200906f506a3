/*
 * Declares a three-value message-kind enum and DEVMODE1, a sequential ANSI struct laid out like
 * the Win32 DEVMODE record so it can be marshaled to native calls.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace MISC
{
    public enum TypeOfMessage
    {
        Success,
        Warning,
        Error
    }
}

/// <summary>
/// Sequential layout keeps fields in declaration order, which must match the native record exactly,
/// so fields must not be reordered or added.
/// </summary>
[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
public struct DEVMODE1
{
    /// <summary>
    /// Marshaled as a fixed inline buffer of 32 ANSI characters. Longer names are cut short and one
    /// character goes to the terminating null.
    /// </summary>
    [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 32)]
    public string dmDeviceName;
    public short dmSpecVersion;
    public short dmDriverVersion;
    /// <summary>
    /// In Win32 DEVMODE this holds the size of the structure in bytes.
    /// </summary>
    public short dmSize;
    public short dmDriverExtra;
    public int dmFields;

    public short dmOrientation;
    public short dmPaperSize;
    public short dmPaperLength;
    public short dmPaperWidth;

    public short dmScale;
    public short dmCopies;
    public short dmDefaultSource;
    public short dmPrintQuality;
    public short dmColor;
    public short dmDuplex;
    public short dmYResolution;
    public short dmTTOption;
    public short dmCollate;
    /// <summary>
    /// Same fixed 32-character rule as dmDeviceName.
    /// </summary>
    [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 32)]
    public string dmFormName;
    public short dmLogPixels;
    public short dmBitsPerPel;
    public int dmPelsWidth;
    public int dmPelsHeight;
    public int dmDisplayFlags;
    public int dmDisplayFrequency;
    public int dmICMMethod;
    public int dmICMIntent;
    public int dmMediaType;
    public int dmDitherType;
    public int dmReserved1;
    public int dmReserved2;
    public int dmPanningWidth;
    public int dmPanningHeight;
}
