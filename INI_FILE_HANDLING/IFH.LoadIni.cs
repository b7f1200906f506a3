/*
 * Reads a machine settings file key by key into the shared DAT.A object, one block for each
 * requested section. Each key makes the same round trip: the current DAT.A values are formatted
 * with the invariant culture and joined through AddSpace into one text, and that text goes to
 * GetPrivateIniString as its last argument. CountDelimit then returns the number of fields in the
 * result. Only when that count matches what the block expects does GetDelimits split the text into
 * an array, whose entries Conversion.Val turns into numbers. Several blocks depend on fields read
 * earlier in the same call, such as the end-switch travels computed from the axis factors. The
 * closing step derives the U and C axis limits and scales the zero-point table from factors the
 * sections may have just changed.
 */
using System;
using System.Linq;
using System.IO;
using Microsoft.VisualBasic;
using DAT;
using MAGL;
using STRUDAT;

namespace INI_FILE_HANDLING
{
    public partial class IFH
    {
        /// <summary>
        /// Loads the sections picked by the Sections bit mask from the settings file at
        /// PathFilename into DAT.A. Bits used: 1 DefaultPath, 2 RecentFiles, 4 Coordinates, 8
        /// Colors, 16 Printing, 32 Simulation, 64 Miscellaneous, 128 Advanced, 256 MachiningUnits,
        /// 1024 ToolChanger, 2048 Turning, 4096 Labels, 8192 Administrator, 16384 Relais. Bit 512
        /// is not tested, so setting it changes nothing. GetPrivateIniString gives "" for a missing
        /// key, so a key read with a field count leaves its fields unchanged when it is missing or
        /// has the wrong number of fields, while a single value read without one (TableOptions,
        /// EndSwitch and the like) becomes 0 when missing. The axis recalculation at the end runs
        /// for every Sections value, including 0. ErrorCode is always 0 on return.
        /// </summary>
        public static void LoadIniFile(String PathFilename,
                                       UInt32 Sections,
                                       ref Int32 ErrorCode)
        {
            // i and j drive the 1-to-20 loops over the zero-point and tool tables, l drives the
            // final pass over RefListe, and n holds the field count CountDelimit returns for the
            // key just read; every block assigns n again before testing it, so a count never leaks
            // from one key to the next.
            Int32 i, j, l, n = 0;
            // s is reused first as the file path and then as the value text of each key; CNC_Text
            // holds the current section name and CAD_Text the value text assembled from DAT.A
            // before a read (and briefly a path in the Coordinates block).
            String s, CAD_Text, CNC_Text;
            // EndSchalterTypW carries the first field of the EndSwitchX, Y, Z, U and C keys from
            // one axis to the next, so when one axis's line is rejected its release travel is
            // computed from the value the previous axis left behind.
            Int32 EndSchalterTypW;
            // UAxisValue1 and UAxisValue2 start at 0, and those zeros form the first two fields of
            // the HighPowerUAxisParameter text built in the Advanced block.
            Int32 UAxisValue1 = 0, UAxisValue2 = 0;
            ErrorCode = 0;
            // The DefaultPath reads and the path test in the Coordinates block both rely on s
            // still holding the path, so nothing before them may assign s; from the first
            // TableSize read onward s holds key text and later reads pass PathFilename instead.
            s = PathFilename;

            // Each block tests one bit with a mask-equals-mask comparison, so the bits are
            // independent and several sections load in one call in the fixed order of the blocks
            // below; e.g. Sections 5 (1 + 4) runs DefaultPath and then Coordinates, and no other
            // block.
            if ((Sections & 1u) == 1u)
            {
                // Each DefaultPath key is a single path string, so no field count is checked and
                // no number is parsed; the current DAT.A.InitPfade entry is handed over as the
                // last argument and the returned text replaces that entry as it comes back.
                CNC_Text = "DefaultPath";
                DAT.A.InitPfade.pCADpfad = GetPrivateIniString(s, CNC_Text, "CAD", "", DAT.A.InitPfade.pCADpfad);
                DAT.A.InitPfade.pCNCpfad = GetPrivateIniString(s, CNC_Text, "CNC", "", DAT.A.InitPfade.pCNCpfad);
                DAT.A.InitPfade.pDXFpfad = GetPrivateIniString(s, CNC_Text, "DXF", "", DAT.A.InitPfade.pDXFpfad);
                DAT.A.InitPfade.pHPGLpfad = GetPrivateIniString(s, CNC_Text, "HPGL", "", DAT.A.InitPfade.pHPGLpfad);
                DAT.A.InitPfade.pHPGLpfad = GetPrivateIniString(s, CNC_Text, "HPGL", "", DAT.A.InitPfade.pHPGLpfad);
                DAT.A.InitPfade.pSTLpfad = GetPrivateIniString(s, CNC_Text, "STL", "", DAT.A.InitPfade.pSTLpfad);
                DAT.A.InitPfade.pABTASTPfad = GetPrivateIniString(s, CNC_Text, "SURFACE", "", DAT.A.InitPfade.pABTASTPfad);
                DAT.A.InitPfade.pSYMBOLEpfad = GetPrivateIniString(s, CNC_Text, "SYMBOL", "", DAT.A.InitPfade.pSYMBOLEpfad);
                DAT.A.InitPfade.pBILDERpfad = GetPrivateIniString(s, CNC_Text, "BMP", "", DAT.A.InitPfade.pBILDERpfad);
                DAT.A.InitPfade.pWERKZEUGE = GetPrivateIniString(s, CNC_Text, "TOOLS", "", DAT.A.InitPfade.pWERKZEUGE);
            }

            if ((Sections & 2u) == 2u)
            {
                CNC_Text = "RecentFiles";
            }

            if ((Sections & 4u) == 4u)
            {
                // The Coordinates block reads table geometry, the current axis positions, the 20
                // zero points and the tool-length data; values the file holds as integers in
                // hundredths are divided by 100 on the way in, while flags and counts are
                // truncated to integers.
                CNC_Text = "Coordinates";
                // CAD_Text briefly holds a fixed ini path built under the common application data
                // folder; whether PathFilename equals it decides which TableSize layout is
                // expected.
                CAD_Text = System.Environment.GetFolderPath(System.Environment.SpecialFolder.CommonApplicationData) + "\\kosy\\kosy7\\nccad7.ini";
                // The == test on strings is ordinal and case-sensitive, so the same file named
                // with a different letter case, forward slashes or a relative path takes the
                // 12-field branch instead of this 11-field one.
                if (s == CAD_Text)
                {
                    // For the fixed path the TableSize text has 11 fields and no C-axis entry:
                    // special format flag, Y and Z table types, X, Y and Z limits, U step maximum,
                    // then three check flags and the home-run mode.
                    CAD_Text = DAT.A.SonderFormatInit.ToString(System.Globalization.CultureInfo.InvariantCulture) +
                        IFH.AddSpace(DAT.A.YTischTypInit.ToString(System.Globalization.CultureInfo.InvariantCulture)) +
                        IFH.AddSpace(DAT.A.ZTischTypInit.ToString(System.Globalization.CultureInfo.InvariantCulture)) +
                        IFH.AddSpace(DAT.A.PosMaxXInit.ToString(System.Globalization.CultureInfo.InvariantCulture)) +
                        IFH.AddSpace(DAT.A.PosMaxYInit.ToString(System.Globalization.CultureInfo.InvariantCulture)) +
                        IFH.AddSpace(DAT.A.PosMaxZInit.ToString(System.Globalization.CultureInfo.InvariantCulture)) +
                        IFH.AddSpace(DAT.A.StepsMaxU.ToString(System.Globalization.CultureInfo.InvariantCulture)) +
                        IFH.AddSpace(DAT.A.InitCheckWZL.ToString(System.Globalization.CultureInfo.InvariantCulture)) +
                        IFH.AddSpace(DAT.A.InitCheckUAchse.ToString(System.Globalization.CultureInfo.InvariantCulture)) +
                        IFH.AddSpace(DAT.A.InitAutoHomeLaufAn.ToString(System.Globalization.CultureInfo.InvariantCulture)) +
                        IFH.AddSpace(DAT.A.InitCheckRegeln.ToString(System.Globalization.CultureInfo.InvariantCulture));
                    // The assembled current values go in as the last argument; CountDelimit
                    // receives s by ref, so the text that GetDelimits later splits is whatever s
                    // holds after the count.
                    s = GetPrivateIniString(PathFilename, CNC_Text, "TableSize", "", CAD_Text);
                    n = CountDelimit(ref s);
                    // Any count other than exactly 11 leaves every TableSize field of DAT.A as it
                    // was; the fields are only applied all together.
                    if (n == 11)
                    {
                        String[] strs = new String[n];
                        GetDelimits(s, strs);
                        // Only TRUE or WAHR, in any letter case, set SonderFormatInit; any other
                        // text, including False, leaves the flag at whatever value it already had
                        // rather than clearing it.
                        if (strs[0].ToUpper() == "TRUE" || strs[0].ToUpper() == "WAHR")
                            DAT.A.SonderFormatInit = true;
                        // Conversion.Val reads the leading number, ignoring embedded blanks, and
                        // gives 0 for text that does not start with a number; the (Int32) cast
                        // then truncates toward zero, e.g. 2.9 becomes 2 and -2.9 becomes -2.
                        DAT.A.YTischTypInit = (Int32)Conversion.Val(strs[1]);
                        DAT.A.ZTischTypInit = (Int32)Conversion.Val(strs[2]);
                        // Limits are kept in the file in hundredths, e.g. a field of 30000 becomes
                        // PosMaxXInit 300.0 and 12345 becomes 123.45.
                        DAT.A.PosMaxXInit = Conversion.Val(strs[3]) / 100.0;
                        DAT.A.PosMaxYInit = Conversion.Val(strs[4]) / 100.0;
                        DAT.A.PosMaxZInit = Conversion.Val(strs[5]) / 100.0;
                        DAT.A.StepsMaxU = (Int32)Conversion.Val(strs[6]);
                        // Any nonzero integer part switches the check on, e.g. 2 gives true, while
                        // 0.5 truncates to 0 and gives false.
                        if ((Int32)Conversion.Val(strs[7]) == 0)
                            DAT.A.InitCheckWZL = false;
                        else
                            DAT.A.InitCheckWZL = true;
                        if ((Int32)Conversion.Val(strs[8]) == 0)
                            DAT.A.InitCheckUAchse = false;
                        else
                            DAT.A.InitCheckUAchse = true;
                        // Masking with 3 keeps only the low two bits, so the stored home-run mode
                        // is always 0 to 3; e.g. 7 becomes 3 and 6 becomes 2.
                        DAT.A.InitAutoHomeLaufAn = ((Int32)Conversion.Val(strs[9])) & 3;
                        if ((Int32)Conversion.Val(strs[10]) == 0)
                            DAT.A.InitCheckRegeln = false;
                        else
                            DAT.A.InitCheckRegeln = true;
                    }
                }
                else
                {
                    // Every other path uses the 12-field layout, which has an extra C-axis entry
                    // at index 7, so the three check flags and the home-run mode sit one index
                    // further right than in the 11-field layout.
                    CAD_Text = DAT.A.SonderFormatInit.ToString(System.Globalization.CultureInfo.InvariantCulture) +
                        IFH.AddSpace(DAT.A.YTischTypInit.ToString(System.Globalization.CultureInfo.InvariantCulture)) +
                        IFH.AddSpace(DAT.A.ZTischTypInit.ToString(System.Globalization.CultureInfo.InvariantCulture)) +
                        IFH.AddSpace(DAT.A.PosMaxXInit.ToString(System.Globalization.CultureInfo.InvariantCulture)) +
                        IFH.AddSpace(DAT.A.PosMaxYInit.ToString(System.Globalization.CultureInfo.InvariantCulture)) +
                        IFH.AddSpace(DAT.A.PosMaxZInit.ToString(System.Globalization.CultureInfo.InvariantCulture)) +
                        IFH.AddSpace(DAT.A.StepsMaxU.ToString(System.Globalization.CultureInfo.InvariantCulture)) +
                        IFH.AddSpace(DAT.A.PosMaxCInit.ToString(System.Globalization.CultureInfo.InvariantCulture)) +
                        IFH.AddSpace(DAT.A.InitCheckWZL.ToString(System.Globalization.CultureInfo.InvariantCulture)) +
                        IFH.AddSpace(DAT.A.InitCheckUAchse.ToString(System.Globalization.CultureInfo.InvariantCulture)) +
                        IFH.AddSpace(DAT.A.InitAutoHomeLaufAn.ToString(System.Globalization.CultureInfo.InvariantCulture)) +
                        IFH.AddSpace(DAT.A.InitCheckRegeln.ToString(System.Globalization.CultureInfo.InvariantCulture));

                    s = GetPrivateIniString(PathFilename, CNC_Text, "TableSize", "", CAD_Text);
                    n = CountDelimit(ref s);
                    // Exactly 12 fields are required here, so an 11-field TableSize line in any
                    // file other than the fixed one is ignored as a whole.
                    if (n == 12)
                    {
                        String[] strs = new String[n];
                        GetDelimits(s, strs);
                        if (strs[0].ToUpper() == "TRUE" || strs[0].ToUpper() == "WAHR")
                            DAT.A.SonderFormatInit = true;
                        DAT.A.YTischTypInit = (Int32)Conversion.Val(strs[1]);
                        DAT.A.ZTischTypInit = (Int32)Conversion.Val(strs[2]);
                        DAT.A.PosMaxXInit = Conversion.Val(strs[3]) / 100.0;
                        DAT.A.PosMaxYInit = Conversion.Val(strs[4]) / 100.0;
                        DAT.A.PosMaxZInit = Conversion.Val(strs[5]) / 100.0;
                        DAT.A.StepsMaxU = (Int32)Conversion.Val(strs[6]);
                        DAT.A.StepsMaxC = (Int32)Conversion.Val(strs[7]);
                        DAT.A.StepsMaxC = 1048575; // Neuer Maximalwert für C-Achse

                        // Indices 8 to 11 carry the same flags and mode as indices 7 to 10 of the
                        // 11-field layout, with the same zero/nonzero rule and the same two-bit
                        // mask at index 10.
                        if ((Int32)Conversion.Val(strs[8]) == 0)
                            DAT.A.InitCheckWZL = false;
                        else
                            DAT.A.InitCheckWZL = true;
                        if ((Int32)Conversion.Val(strs[9]) == 0)
                            DAT.A.InitCheckUAchse = false;
                        else
                            DAT.A.InitCheckUAchse = true;
                        DAT.A.InitAutoHomeLaufAn = ((Int32)Conversion.Val(strs[10])) & 3;
                        if ((Int32)Conversion.Val(strs[11]) == 0)
                            DAT.A.InitCheckRegeln = false;
                        else
                            DAT.A.InitCheckRegeln = true;
                    }
                }
                // TableSizeABV holds the A, B and V limits as three hundredths values on their own
                // key; it is read whichever TableSize layout applied above.
                CAD_Text = DAT.A.PosMaxAInit.ToString(System.Globalization.CultureInfo.InvariantCulture) +
                    IFH.AddSpace(DAT.A.PosMaxBInit.ToString(System.Globalization.CultureInfo.InvariantCulture)) +
                    IFH.AddSpace(DAT.A.PosMaxVInit.ToString(System.Globalization.CultureInfo.InvariantCulture));

                s = GetPrivateIniString(PathFilename, CNC_Text, "TableSizeABV", "", CAD_Text);
                n = CountDelimit(ref s);
                // Any count other than 3 keeps all three previous limits; there is no partial
                // update.
                if (n == 3)
                {
                    String[] strs = new String[n];
                    GetDelimits(s, strs);
                    DAT.A.PosMaxAInit = Conversion.Val(strs[0]) / 100.0;
                    DAT.A.PosMaxBInit = Conversion.Val(strs[1]) / 100.0;
                    DAT.A.PosMaxVInit = Conversion.Val(strs[2]) / 100.0;
                }

                // Even single-value keys go through CountDelimit and GetDelimits, so a TableSizeW
                // line with extra fields is ignored instead of having only its first field read.
                s = DAT.A.PosMaxWInit.ToString(System.Globalization.CultureInfo.InvariantCulture);
                s = GetPrivateIniString(PathFilename, CNC_Text, "TableSizeW", "", s);
                n = CountDelimit(ref s);
                if (n == 1)
                {
                    String[] strs = new String[n];
                    GetDelimits(s, strs);
                    DAT.A.PosMaxWInit = Conversion.Val(strs[0]) / 100.0;
                }

                // TableOptions, EndSwitch and EndSwitchU are converted without a field count:
                // Conversion.Val reads the whole text and drops blanks, so '1 2' reads as 12, and
                // for the two flags any nonzero result counts as true.
                s = DAT.A.InitIsDrehBank.ToString(System.Globalization.CultureInfo.InvariantCulture);
                s = GetPrivateIniString(PathFilename, CNC_Text, "TableOptions", "", s);
                if ((Int32)Conversion.Val(s) == 0)
                    DAT.A.InitIsDrehBank = false;
                else
                    DAT.A.InitIsDrehBank = true;
                s = DAT.A.InitEndSwitchDir.ToString(System.Globalization.CultureInfo.InvariantCulture);
                s = GetPrivateIniString(PathFilename, CNC_Text, "EndSwitch", "", s);
                // Only the low eight bits of EndSwitch are kept, e.g. 300 becomes 44 and 255 stays
                // 255.
                DAT.A.InitEndSwitchDir = (Int32)Conversion.Val(s) & 0xFF;
                s = DAT.A.InitNoUEndSwitch.ToString(System.Globalization.CultureInfo.InvariantCulture);
                s = GetPrivateIniString(PathFilename, CNC_Text, "EndSwitchU", "", s);
                if ((Int32)Conversion.Val(s) == 0)
                    DAT.A.InitNoUEndSwitch = false;
                else
                    DAT.A.InitNoUEndSwitch = true;

                // UAxisOptions holds the U options and the rotary-axis orientation as two
                // truncated integers.
                CAD_Text = DAT.A.InitOptionsU.ToString(System.Globalization.CultureInfo.InvariantCulture) +
                    IFH.AddSpace(DAT.A.InitDrehAchsOrientierung.ToString(System.Globalization.CultureInfo.InvariantCulture));

                s = GetPrivateIniString(PathFilename, CNC_Text, "UAxisOptions", "", CAD_Text);
                n = CountDelimit(ref s);
                if (n == 2)
                {
                    String[] strs = new String[n];
                    GetDelimits(s, strs);
                    DAT.A.InitOptionsU = (Int32)Conversion.Val(strs[0]);
                    DAT.A.InitDrehAchsOrientierung = (Int32)Conversion.Val(strs[1]);
                }
                else
                {
                    // A count other than 2 keeps both values and raises SaveIniFlag; this method
                    // only ever sets that flag to true, so after the call it tells whether any
                    // checked key came back with the wrong number of fields.
                    DAT.A.SaveIniFlag = true;
                }

                // TablePos carries the current X, Y, Z, U and C positions, all five in hundredths;
                // unlike the zero-point table below, U and C are divided by 100 here.
                CAD_Text = DAT.A.PosIstX.ToString(System.Globalization.CultureInfo.InvariantCulture) +
                    IFH.AddSpace(DAT.A.PosIstY.ToString(System.Globalization.CultureInfo.InvariantCulture)) +
                    IFH.AddSpace(DAT.A.PosIstZ.ToString(System.Globalization.CultureInfo.InvariantCulture)) +
                    IFH.AddSpace(DAT.A.PosIstU.ToString(System.Globalization.CultureInfo.InvariantCulture)) +
                    IFH.AddSpace(DAT.A.PosIstC.ToString(System.Globalization.CultureInfo.InvariantCulture));

                s = GetPrivateIniString(PathFilename, CNC_Text, "TablePos", "", CAD_Text);
                n = CountDelimit(ref s);
                // Only a five-field line is used; a shorter or longer one keeps all five
                // positions.
                if (n == 5)
                {
                    String[] strs = new String[n];
                    GetDelimits(s, strs);
                    DAT.A.PosIstX = Conversion.Val(strs[0]) / 100.0;
                    DAT.A.PosIstY = Conversion.Val(strs[1]) / 100.0;
                    DAT.A.PosIstZ = Conversion.Val(strs[2]) / 100.0;
                    DAT.A.PosIstU = Conversion.Val(strs[3]) / 100.0;
                    DAT.A.PosIstC = Conversion.Val(strs[4]) / 100.0;
                }

                // TablePosABV and TablePosW add the A, B, V and W positions on separate keys,
                // scaled by 100 the same way, so a file without them keeps the current values.
                CAD_Text = DAT.A.PosIstA.ToString(System.Globalization.CultureInfo.InvariantCulture) +
                    IFH.AddSpace(DAT.A.PosIstB.ToString(System.Globalization.CultureInfo.InvariantCulture)) +
                    IFH.AddSpace(DAT.A.PosIstV.ToString(System.Globalization.CultureInfo.InvariantCulture));

                s = GetPrivateIniString(PathFilename, CNC_Text, "TablePosABV", "", CAD_Text);
                n = CountDelimit(ref s);
                if (n == 3)
                {
                    String[] strs = new String[n];
                    GetDelimits(s, strs);
                    DAT.A.PosIstA = Conversion.Val(strs[0]) / 100.0;
                    DAT.A.PosIstB = Conversion.Val(strs[1]) / 100.0;
                    DAT.A.PosIstV = Conversion.Val(strs[2]) / 100.0;
                }
                s = DAT.A.PosIstW.ToString(System.Globalization.CultureInfo.InvariantCulture);

                s = GetPrivateIniString(PathFilename, CNC_Text, "TablePosW", "", s);
                n = CountDelimit(ref s);
                if (n == 1)
                {
                    String[] strs = new String[n];
                    GetDelimits(s, strs);
                    DAT.A.PosIstW = Conversion.Val(strs[0]) / 100.0;
                }

                // TablePara holds an interface number and three speed factors, built and parsed in
                // the same order.
                CAD_Text = DAT.A.intKosyCOMInit.ToString(System.Globalization.CultureInfo.InvariantCulture) +
                    IFH.AddSpace(DAT.A.BremsFaktorInit.ToString(System.Globalization.CultureInfo.InvariantCulture)) +
                    IFH.AddSpace(DAT.A.BremsZFaktorInit.ToString(System.Globalization.CultureInfo.InvariantCulture)) +
                    IFH.AddSpace(DAT.A.BremsUFaktorInit.ToString(System.Globalization.CultureInfo.InvariantCulture));

                s = GetPrivateIniString(PathFilename, CNC_Text, "TablePara", "", CAD_Text);
                n = CountDelimit(ref s);
                if (n == 4)
                {
                    String[] strs = new String[n];
                    GetDelimits(s, strs);
                    DAT.A.intKosyCOMInit = (Int32)Conversion.Val(strs[0]);
                    DAT.A.BremsFaktorInit = (Int32)Conversion.Val(strs[1]);
                    DAT.A.BremsZFaktorInit = (Int32)Conversion.Val(strs[2]);
                    DAT.A.BremsUFaktorInit = (Int32)Conversion.Val(strs[3]);
                    // An interface number outside 1 to 8 falls back to 1, e.g. 0 and 9 both become
                    // 1; the check runs only after all four fields were read, so a rejected line
                    // keeps the old number unchecked.
                    if ((DAT.A.intKosyCOMInit < 1) || (DAT.A.intKosyCOMInit > 8))
                        DAT.A.intKosyCOMInit = 1;
                }

                // SpeedFactor repeats BremsFaktorInit, BremsZFaktorInit and BremsUFaktorInit from
                // TablePara and adds X and Y; because it is read second, a valid five-field
                // SpeedFactor line wins over TablePara for the three shared factors.
                CAD_Text = DAT.A.BremsFaktorInit.ToString(System.Globalization.CultureInfo.InvariantCulture) +
                    IFH.AddSpace(DAT.A.BremsXFaktorInit.ToString(System.Globalization.CultureInfo.InvariantCulture)) +
                    IFH.AddSpace(DAT.A.BremsYFaktorInit.ToString(System.Globalization.CultureInfo.InvariantCulture)) +
                    IFH.AddSpace(DAT.A.BremsZFaktorInit.ToString(System.Globalization.CultureInfo.InvariantCulture)) +
                    IFH.AddSpace(DAT.A.BremsUFaktorInit.ToString(System.Globalization.CultureInfo.InvariantCulture));

                s = GetPrivateIniString(PathFilename, CNC_Text, "SpeedFactor", "", CAD_Text);
                n = CountDelimit(ref s);
                if (n == 5)
                {
                    String[] strs = new String[n];
                    GetDelimits(s, strs);
                    DAT.A.BremsFaktorInit = (Int32)Conversion.Val(strs[0]);
                    DAT.A.BremsXFaktorInit = (Int32)Conversion.Val(strs[1]);
                    DAT.A.BremsYFaktorInit = (Int32)Conversion.Val(strs[2]);
                    DAT.A.BremsZFaktorInit = (Int32)Conversion.Val(strs[3]);
                    DAT.A.BremsUFaktorInit = (Int32)Conversion.Val(strs[4]);
                }

                // ZeroPoint 1 to 20 fill RefListe entries 1 to 20, so RefListe needs at least 21
                // slots; slot 0 is never filled from the file.
                for (i = 1; i <= 20; i++)
                {
                    CAD_Text = DAT.A.RefListe[i].X.ToString(System.Globalization.CultureInfo.InvariantCulture) +
                IFH.AddSpace(DAT.A.RefListe[i].Y.ToString(System.Globalization.CultureInfo.InvariantCulture)) +
                IFH.AddSpace(DAT.A.RefListe[i].Z.ToString(System.Globalization.CultureInfo.InvariantCulture)) +
                IFH.AddSpace(DAT.A.RefListe[i].U.ToString(System.Globalization.CultureInfo.InvariantCulture)) +
                IFH.AddSpace(DAT.A.RefListe[i].C.ToString(System.Globalization.CultureInfo.InvariantCulture)) +
                IFH.AddSpace(DAT.A.RefListe[i].Bemerkung);

                    // Key names are built with an invariant-culture number and a space, e.g.
                    // 'ZeroPoint 7'.
                    s = GetPrivateIniString(PathFilename, CNC_Text, "ZeroPoint " + i.ToString(System.Globalization.CultureInfo.InvariantCulture), "", CAD_Text);
                    n = CountDelimit(ref s);
                    // At least six fields are needed, five coordinates plus a remark; a shorter
                    // line keeps the stored point and raises SaveIniFlag.
                    if (n >= 6)
                    {
                        String[] strs = new String[n];
                        GetDelimits(s, strs);
                        // X, Y and Z are in hundredths, but U and C are stored exactly as read,
                        // because the final recalculation multiplies them by the U and C axis
                        // factors.
                        DAT.A.RefListe[i].X = Conversion.Val(strs[0]) / 100.0;
                        DAT.A.RefListe[i].Y = Conversion.Val(strs[1]) / 100.0;
                        DAT.A.RefListe[i].Z = Conversion.Val(strs[2]) / 100.0;
                        DAT.A.RefListe[i].U = Conversion.Val(strs[3]);
                        DAT.A.RefListe[i].C = Conversion.Val(strs[4]);
                        // Fields from index 5 onward are joined back through AddSpace and trimmed,
                        // so a remark that was split into several fields, e.g. 'left' and
                        // 'corner', is rebuilt as one text.
                        DAT.A.RefListe[i].Bemerkung = strs[5].Trim();
                        for (j = 6; j < n; j++)
                        {
                            DAT.A.RefListe[i].Bemerkung = DAT.A.RefListe[i].Bemerkung + IFH.AddSpace(strs[j]);
                        }
                        DAT.A.RefListe[i].Bemerkung = DAT.A.RefListe[i].Bemerkung.Trim();
                    }
                    else
                    {
                        DAT.A.SaveIniFlag = true;
                    }
                }

                // ZeroPointABV i adds A, B and V in hundredths to the same RefListe entry; three
                // or more fields are accepted, any extra ones are ignored, and fewer raise
                // SaveIniFlag.
                for (i = 1; i <= 20; i++)
                {
                    CAD_Text = DAT.A.RefListe[i].A.ToString(System.Globalization.CultureInfo.InvariantCulture) +
                IFH.AddSpace(DAT.A.RefListe[i].B.ToString(System.Globalization.CultureInfo.InvariantCulture)) +
                IFH.AddSpace(DAT.A.RefListe[i].V.ToString(System.Globalization.CultureInfo.InvariantCulture));

                    s = GetPrivateIniString(PathFilename, CNC_Text, "ZeroPointABV " + i.ToString(System.Globalization.CultureInfo.InvariantCulture), "", CAD_Text);
                    n = CountDelimit(ref s);
                    if (n >= 3)
                    {
                        String[] strs = new String[n];
                        GetDelimits(s, strs);
                        DAT.A.RefListe[i].A = Conversion.Val(strs[0]) / 100.0;
                        DAT.A.RefListe[i].B = Conversion.Val(strs[1]) / 100.0;
                        DAT.A.RefListe[i].V = Conversion.Val(strs[2]) / 100.0;
                    }
                    else
                    {
                        DAT.A.SaveIniFlag = true;
                    }
                }

                for (i = 1; i <= 20; i++)
                {
                    s = DAT.A.RefListe[i].A.ToString(System.Globalization.CultureInfo.InvariantCulture);
                    s = GetPrivateIniString(PathFilename, CNC_Text, "ZeroPointW " + i.ToString(System.Globalization.CultureInfo.InvariantCulture), "", s);
                    n = CountDelimit(ref s);
                    if (n >= 1)
                    {
                        String[] strs = new String[n];
                        GetDelimits(s, strs);
                        DAT.A.RefListe[i].W = (float)Conversion.Val(strs[0]) / 100.0F;
                    }
                    else
                    {
                        DAT.A.SaveIniFlag = true;
                    }
                }

                // ToolLength holds the tool-length reference X, Y and Z and a previous absolute Z,
                // all four in hundredths and applied only together.
                CAD_Text = DAT.A.WLRefX.ToString(System.Globalization.CultureInfo.InvariantCulture) +
            IFH.AddSpace(DAT.A.WLRefY.ToString(System.Globalization.CultureInfo.InvariantCulture)) +
            IFH.AddSpace(DAT.A.WLRefZ.ToString(System.Globalization.CultureInfo.InvariantCulture)) +
            IFH.AddSpace(DAT.A.WLAbsZAlt.ToString(System.Globalization.CultureInfo.InvariantCulture));

                s = GetPrivateIniString(PathFilename, CNC_Text, "ToolLength", "", CAD_Text);
                n = CountDelimit(ref s);
                if (n == 4)
                {
                    String[] strs = new String[n];
                    GetDelimits(s, strs);
                    DAT.A.WLRefX = Conversion.Val(strs[0]) / 100.0;
                    DAT.A.WLRefY = Conversion.Val(strs[1]) / 100.0;
                    DAT.A.WLRefZ = Conversion.Val(strs[2]) / 100.0;
                    DAT.A.WLAbsZAlt = Conversion.Val(strs[3]) / 100.0;
                }
                // ToolWidth is a single hundredths value, divided in float arithmetic.
                s = DAT.A.WLAbsXAlt.ToString(System.Globalization.CultureInfo.InvariantCulture);
                s = GetPrivateIniString(PathFilename, CNC_Text, "ToolWidth", "", s);
                n = CountDelimit(ref s);
                if (n == 1)
                {
                    String[] strs = new String[n];
                    GetDelimits(s, strs);
                    DAT.A.WLAbsXAlt = (float)Conversion.Val(strs[0]) / 100.0F;
                }

                s = DAT.A.NoToolMeasured.ToString(System.Globalization.CultureInfo.InvariantCulture);
                s = GetPrivateIniString(PathFilename, CNC_Text, "ToolMeasured", "", s);
                n = CountDelimit(ref s);
                if (n == 1)
                {
                    String[] strs = new String[n];
                    GetDelimits(s, strs);
                    DAT.A.NoToolMeasured = true;
                }

                // ToolMeasureMode is a plain truncated integer with no range check.
                s = DAT.A.InitToolMeasureMode.ToString(System.Globalization.CultureInfo.InvariantCulture);
                s = GetPrivateIniString(PathFilename, CNC_Text, "ToolMeasureMode", "", s);
                n = CountDelimit(ref s);
                if (n == 1)
                {
                    String[] strs = new String[n];
                    GetDelimits(s, strs);
                    DAT.A.InitToolMeasureMode = (Int32)Conversion.Val(strs[0]);
                }
            }

            if ((Sections & 8u) == 8u)
            {
                // The Colors block reads nothing from the file; it only copies the stored initial
                // display colors into the live display colors.
                CNC_Text = "Colors";

                DAT.A.CoordDisplayBackColor = DAT.A.InitCoordDisplayBackColor;
                DAT.A.CoordDisplayForeColor = DAT.A.InitCoordDisplayForeColor;

            }

            if ((Sections & 16u) == 16u)
            {
                // The Printing block reads page margins, print flags, two zoom factors, a print
                // option and an orientation.
                CNC_Text = "Printing";
                // Margins are in hundredths in left, right, top, bottom order and are divided in
                // float arithmetic.
                CAD_Text = DAT.A.InitPageMargin.Left.ToString(System.Globalization.CultureInfo.InvariantCulture) +
                IFH.AddSpace(DAT.A.InitPageMargin.Right.ToString(System.Globalization.CultureInfo.InvariantCulture)) +
                IFH.AddSpace(DAT.A.InitPageMargin.Top.ToString(System.Globalization.CultureInfo.InvariantCulture)) +
                IFH.AddSpace(DAT.A.InitPageMargin.Bottom.ToString(System.Globalization.CultureInfo.InvariantCulture));

                s = GetPrivateIniString(PathFilename, CNC_Text, "Page margins", "", CAD_Text);
                n = CountDelimit(ref s);
                if (n == 4)
                {
                    String[] strs = new String[n];
                    GetDelimits(s, strs);
                    DAT.A.InitPageMargin.Left = (float)Conversion.Val(strs[0]) / 100.0F;
                    DAT.A.InitPageMargin.Right = (float)Conversion.Val(strs[1]) / 100.0F;
                    DAT.A.InitPageMargin.Top = (float)Conversion.Val(strs[2]) / 100.0F;
                    DAT.A.InitPageMargin.Bottom = (float)Conversion.Val(strs[3]) / 100.0F;
                }
                CAD_Text = DAT.A.InitPrintingFlags.ToString(System.Globalization.CultureInfo.InvariantCulture) +
                    IFH.AddSpace(DAT.A.InitTechPrintOk.ToString(System.Globalization.CultureInfo.InvariantCulture));
                s = GetPrivateIniString(PathFilename, CNC_Text, "Settings", "", CAD_Text);
                n = CountDelimit(ref s);
                if (n == 2)
                {
                    String[] strs = new String[n];
                    GetDelimits(s, strs);
                    // The print flags keep their low three bits and the technical-print flag its
                    // low bit, e.g. 9 becomes 1 and 2 becomes 0.
                    DAT.A.InitPrintingFlags = (Int32)Conversion.Val(strs[0]) & 0x7;
                    DAT.A.InitTechPrintOk = (Int32)Conversion.Val(strs[1]) & 0x1;
                }

                s = DAT.A.InitPrintZoomDraw.ToString(System.Globalization.CultureInfo.InvariantCulture);
                s = GetPrivateIniString(PathFilename, CNC_Text, "ScaleDrawing", "", s);
                n = CountDelimit(ref s);
                if (n == 1)
                {
                    string[] strs;
                    strs = new String[n];
                    GetDelimits(s, strs);
                    DAT.A.InitPrintZoomDraw = (float)Conversion.Val(strs[0]);
                    // A drawing zoom of zero or below falls back to 1.0; any other value is
                    // rounded to one decimal by scaling by 10, adding 0.5 and truncating, e.g.
                    // 1.26 gives 12.6 + 0.5 = 13.1, truncated to 13, so 1.3.
                    if (DAT.A.InitPrintZoomDraw <= 0.0F)
                        DAT.A.InitPrintZoomDraw = 1.0F;
                    else
                    {
                        DAT.A.InitPrintZoomDraw = (Int32)(DAT.A.InitPrintZoomDraw * 10.0F + 0.5);
                        DAT.A.InitPrintZoomDraw = DAT.A.InitPrintZoomDraw / 10.0F;
                    }
                }

                s = DAT.A.InitPrintZoomPrinter.ToString(System.Globalization.CultureInfo.InvariantCulture);
                s = GetPrivateIniString(PathFilename, CNC_Text, "ScalePrinter", "", s);
                n = CountDelimit(ref s);
                if (n == 1)
                {
                    string[] strs;
                    strs = new String[n];
                    GetDelimits(s, strs);
                    // The printer zoom follows the same rule in one expression; since rounding
                    // comes after the positive test, values below 0.05 end up as 0.0, e.g. 0.04
                    // gives (Int32)(0.4 + 0.5) = 0.
                    DAT.A.InitPrintZoomPrinter = (float)Conversion.Val(strs[0]);
                    if (DAT.A.InitPrintZoomPrinter <= 0.0F)

                        DAT.A.InitPrintZoomPrinter = 1.0F;
                    else
                        DAT.A.InitPrintZoomPrinter = (Int32)(DAT.A.InitPrintZoomPrinter * 10.0F + 0.5) / 10.0F;
                }

                s = DAT.A.InitPrintOption.ToString(System.Globalization.CultureInfo.InvariantCulture);
                s = GetPrivateIniString(PathFilename, CNC_Text, "Option", "", s);
                // Option is read without a field count and clamped to 0 to 2, e.g. 5 becomes 2 and
                // -1 becomes 0.
                DAT.A.InitPrintOption = (Int32)Conversion.Val(s);
                DAT.A.InitPrintOption = Math.Min(2, Math.Max(0, DAT.A.InitPrintOption));

                s = DAT.A.InitPrintOrientation.ToString(System.Globalization.CultureInfo.InvariantCulture);
                s = GetPrivateIniString(PathFilename, CNC_Text, "Orientation", "", s);
                // Orientation is stored as 0 for a zero value and as -1 for anything else, e.g. 1
                // and 90 both give -1.
                if ((Int32)Conversion.Val(s) == 0)
                    DAT.A.InitPrintOrientation = 0;
                else
                    DAT.A.InitPrintOrientation = -1;
            }

            if ((Sections & 32u) == 32u)
            {
                CNC_Text = "Simulation";
            }

            if ((Sections & 64u) == 64u)
            {
                // Miscellaneous covers import units, a counter, arc approximation, copy layout,
                // spooling, look-ahead, helix and dimension-font settings.
                CNC_Text = "Miscellaneous";
                // File-Import holds the DXF and HPGL inch flags as two truncated integers, applied
                // only together.
                s = DAT.A.InitDxfInchFlag.ToString(System.Globalization.CultureInfo.InvariantCulture) +
                    IFH.AddSpace(DAT.A.InitHpglInchFlag.ToString(System.Globalization.CultureInfo.InvariantCulture));
                s = GetPrivateIniString(PathFilename, CNC_Text, "File-Import", "", s);
                n = CountDelimit(ref s);
                if (n == 2)
                {
                    String[] strs;
                    strs = new String[n];
                    GetDelimits(s, strs);
                    DAT.A.InitDxfInchFlag = (Int32)Conversion.Val(strs[0]);
                    DAT.A.InitHpglInchFlag = (Int32)Conversion.Val(strs[1]);
                }
                s = DAT.A.InitDxfInType.ToString(System.Globalization.CultureInfo.InvariantCulture);
                s = GetPrivateIniString(PathFilename, CNC_Text, "DxfImportType", "", s);
                // DxfImportType goes through Conversion.Val without a field count, so no line is
                // rejected; text that does not start with a number gives 0.
                DAT.A.InitDxfInType = (Int32)Conversion.Val(s);

                s = DAT.A.InitZaehlerStart.ToString(System.Globalization.CultureInfo.InvariantCulture) +
                    IFH.AddSpace(DAT.A.InitZaehlerSchritt.ToString(System.Globalization.CultureInfo.InvariantCulture)) +
                    IFH.AddSpace(DAT.A.ZaehlerAktuell.ToString(System.Globalization.CultureInfo.InvariantCulture));
                s = GetPrivateIniString(PathFilename, CNC_Text, "Counter", "", s);
                n = CountDelimit(ref s);
                if (n == 3)
                {
                    String[] strs;
                    strs = new String[n];
                    GetDelimits(s, strs);
                    // The counter start, step and current value are kept as doubles exactly as
                    // read, with no scaling or truncation.
                    DAT.A.InitZaehlerStart = Conversion.Val(strs[0]);
                    DAT.A.InitZaehlerSchritt = Conversion.Val(strs[1]);
                    DAT.A.ZaehlerAktuell = Conversion.Val(strs[2]);
                }

                CAD_Text = DAT.A.InitArcAngle.ToString(System.Globalization.CultureInfo.InvariantCulture) +
                IFH.AddSpace(DAT.A.InitArcTolerance.ToString(System.Globalization.CultureInfo.InvariantCulture)) +
                IFH.AddSpace(DAT.A.InitUseArcAngle.ToString(System.Globalization.CultureInfo.InvariantCulture));
                s = GetPrivateIniString(PathFilename, CNC_Text, "Arc", "", CAD_Text);
                n = CountDelimit(ref s);
                if (n == 3)
                {
                    String[] strs;
                    strs = new String[n];
                    GetDelimits(s, strs);
                    // Arc angle and tolerance are truncated integers; the third field turns
                    // arc-angle use on for any nonzero integer part.
                    DAT.A.InitArcAngle = (Int32)Conversion.Val(strs[0]);
                    DAT.A.InitArcTolerance = (Int32)Conversion.Val(strs[1]);
                    if ((Int32)Conversion.Val(strs[2]) == 0)
                        DAT.A.InitUseArcAngle = false;
                    else
                        DAT.A.InitUseArcAngle = true;
                }

                CAD_Text = DAT.A.InitAnzahlCopyX.ToString(System.Globalization.CultureInfo.InvariantCulture) +
                    IFH.AddSpace(DAT.A.InitAnzahlCopyY.ToString(System.Globalization.CultureInfo.InvariantCulture));
                s = GetPrivateIniString(PathFilename, CNC_Text, "Copies", "", CAD_Text);
                n = CountDelimit(ref s);
                if (n == 2)
                {
                    String[] strs;
                    strs = new String[n];
                    GetDelimits(s, strs);
                    DAT.A.InitAnzahlCopyX = (Int32)Conversion.Val(strs[0]);
                    DAT.A.InitAnzahlCopyY = (Int32)Conversion.Val(strs[1]);
                }
                // This test runs even when the Copies line was rejected, using the counts already
                // in DAT.A, and it only ever sets InitCopyActive to true, e.g. counts 0 and 3 turn
                // it on while 0 and 0 leave it as it was.
                if (DAT.A.InitAnzahlCopyX > 0 || DAT.A.InitAnzahlCopyY > 0)
                    DAT.A.InitCopyActive = true;

                CAD_Text = DAT.A.InitXRefOffset.ToString(System.Globalization.CultureInfo.InvariantCulture) +
                    IFH.AddSpace(DAT.A.InitYRefOffset.ToString(System.Globalization.CultureInfo.InvariantCulture));
                s = GetPrivateIniString(PathFilename, CNC_Text, "CopyOffset", "", CAD_Text);
                n = CountDelimit(ref s);
                if (n == 2)
                {
                    String[] strs;
                    strs = new String[n];
                    GetDelimits(s, strs);
                    // Copy offsets are in hundredths, divided in float arithmetic.
                    DAT.A.InitXRefOffset = (float)Conversion.Val(strs[0]) / 100.0F;
                    DAT.A.InitYRefOffset = (float)Conversion.Val(strs[1]) / 100.0F;
                }

                s = DAT.A.InitUseSpooler.ToString(System.Globalization.CultureInfo.InvariantCulture);
                s = GetPrivateIniString(PathFilename, CNC_Text, "Spooler", "", s);
                n = CountDelimit(ref s);
                if (n == 1)
                {
                    String[] strs;
                    strs = new String[n];
                    GetDelimits(s, strs);
                    // Spooler, LookAhead and HelixInUse each turn on for any nonzero integer part
                    // and off for 0, and only when exactly one field is read.
                    if ((Int32)Conversion.Val(strs[0]) == 0)
                        DAT.A.InitUseSpooler = false;
                    else
                        DAT.A.InitUseSpooler = true;
                }

                s = DAT.A.InitUseLookAhead.ToString(System.Globalization.CultureInfo.InvariantCulture);
                s = GetPrivateIniString(PathFilename, CNC_Text, "LookAhead", "", s);
                n = CountDelimit(ref s);
                if (n == 1)
                {
                    String[] strs;
                    strs = new String[n];
                    GetDelimits(s, strs);
                    if ((Int32)Conversion.Val(strs[0]) == 0)
                        DAT.A.InitUseLookAhead = false;
                    else
                        DAT.A.InitUseLookAhead = true;
                }

                s = DAT.A.InitStartSpoolRamSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
                s = GetPrivateIniString(PathFilename, CNC_Text, "StartSpoolSize", "", s);
                // StartSpoolSize has no field count and is clamped to 0 to 31; since
                // Conversion.Val drops blanks, '3 4' reads as 34 and is clamped to 31.
                DAT.A.InitStartSpoolRamSize = (Int32)Conversion.Val(s);
                DAT.A.InitStartSpoolRamSize = Math.Min(Math.Max(DAT.A.InitStartSpoolRamSize, 0), 31);

                s = DAT.A.InitUseHelix.ToString(System.Globalization.CultureInfo.InvariantCulture);
                s = GetPrivateIniString(PathFilename, CNC_Text, "HelixInUse", "", s);
                n = CountDelimit(ref s);
                if (n == 1)
                {
                    String[] strs;
                    strs = new String[n];
                    GetDelimits(s, strs);
                    if ((Int32)Conversion.Val(strs[0]) == 0)
                        DAT.A.InitUseHelix = false;
                    else
                        DAT.A.InitUseHelix = true;
                }
                s = DAT.A.InitHelixRadiusPercent.ToString(System.Globalization.CultureInfo.InvariantCulture);
                s = GetPrivateIniString(PathFilename, CNC_Text, "HelixRadius", "", s);
                n = CountDelimit(ref s);
                if (n == 1)
                {
                    String[] strs;
                    strs = new String[n];
                    GetDelimits(s, strs);
                    DAT.A.InitHelixRadiusPercent = (Int32)Conversion.Val(strs[0]);
                    // The helix radius is a percentage clamped to 10 to 100, e.g. 5 becomes 10 and
                    // 150 becomes 100; the clamp only runs when one field was read.
                    DAT.A.InitHelixRadiusPercent = Math.Min(Math.Max(DAT.A.InitHelixRadiusPercent, 10), 100);
                }

                s = DAT.A.InitStandardBemassFontHeight.ToString(System.Globalization.CultureInfo.InvariantCulture);
                s = GetPrivateIniString(PathFilename, CNC_Text, "StandardBemassFontHeight", "", s);
                n = CountDelimit(ref s);
                if (n == 1)
                {
                    String[] strs;
                    strs = new String[n];
                    GetDelimits(s, strs);
                    // The standard dimension font height is in hundredths; FontUnit below is a
                    // plain truncated integer.
                    DAT.A.InitStandardBemassFontHeight = Conversion.Val(strs[0]) / 100.0;
                }
                s = DAT.A.InitFontUnit.ToString(System.Globalization.CultureInfo.InvariantCulture);
                s = GetPrivateIniString(PathFilename, CNC_Text, "FontUnit", "", s);
                n = CountDelimit(ref s);
                if (n == 1)
                {
                    String[] strs;
                    strs = new String[n];
                    GetDelimits(s, strs);
                    DAT.A.InitFontUnit = (Int32)Conversion.Val(strs[0]);
                }

            }

            if ((Sections & 128u) == 128u)
            {
                // Advanced holds drive parameters: ramps, speed limits, axis factors, end
                // switches, power stages, U, A and B drive data, hand wheels, overrides, slave
                // addresses and the position-measuring system.
                CNC_Text = "Advanced";
                // Ramps -----------------------------------
                CAD_Text = DAT.A.InitKosyRampe.ToString(System.Globalization.CultureInfo.InvariantCulture) +
                    IFH.AddSpace(DAT.A.InitURampe.ToString(System.Globalization.CultureInfo.InvariantCulture));
                // Ramps holds the main and U ramps, and RampStart below their start values, all as
                // truncated integers.
                s = GetPrivateIniString(PathFilename, CNC_Text, "Ramps", "", CAD_Text);
                n = CountDelimit(ref s);
                if (n == 2)
                {
                    String[] strs;
                    strs = new String[n];
                    GetDelimits(s, strs);
                    DAT.A.InitKosyRampe = (Int32)Conversion.Val(strs[0]);
                    DAT.A.InitURampe = (Int32)Conversion.Val(strs[1]);
                }
                CAD_Text = DAT.A.InitKosyRampeStart.ToString(System.Globalization.CultureInfo.InvariantCulture) +
                    IFH.AddSpace(DAT.A.InitURampeStart.ToString(System.Globalization.CultureInfo.InvariantCulture));
                s = GetPrivateIniString(PathFilename, CNC_Text, "RampStart", "", CAD_Text);
                n = CountDelimit(ref s);
                if (n == 2)
                {
                    String[] strs;
                    strs = new String[n];
                    GetDelimits(s, strs);
                    DAT.A.InitKosyRampeStart = (Int32)Conversion.Val(strs[0]);
                    DAT.A.InitURampeStart = (Int32)Conversion.Val(strs[1]);
                }
                // High Speed maximum velocities ----------------
                CAD_Text = DAT.A.InitVG00Max1Achs.ToString(System.Globalization.CultureInfo.InvariantCulture) +
                    IFH.AddSpace(DAT.A.InitVG00Max2Achs.ToString(System.Globalization.CultureInfo.InvariantCulture)) +
                    IFH.AddSpace(DAT.A.InitVG00Max3Achs.ToString(System.Globalization.CultureInfo.InvariantCulture)) +
                    IFH.AddSpace(DAT.A.InitVG00Max4Achs.ToString(System.Globalization.CultureInfo.InvariantCulture)) +
                    IFH.AddSpace(DAT.A.InitVGDrehenMaxU.ToString(System.Globalization.CultureInfo.InvariantCulture));
                // G00Max holds four rapid-move limits by number of moving axes plus the U turning
                // limit; G01Max below does the same for feed moves with a circle limit as its
                // fifth value.
                s = GetPrivateIniString(PathFilename, CNC_Text, "G00Max", "", CAD_Text);
                n = CountDelimit(ref s);
                if (n == 5)
                {
                    String[] strs;
                    strs = new String[n];
                    GetDelimits(s, strs);
                    DAT.A.InitVG00Max1Achs = (Int32)Conversion.Val(strs[0]);
                    DAT.A.InitVG00Max2Achs = (Int32)Conversion.Val(strs[1]);
                    DAT.A.InitVG00Max3Achs = (Int32)Conversion.Val(strs[2]);
                    DAT.A.InitVG00Max4Achs = (Int32)Conversion.Val(strs[3]);
                    DAT.A.InitVGDrehenMaxU = (Int32)Conversion.Val(strs[4]);
                }
                CAD_Text = DAT.A.InitVG01Max1Achs.ToString(System.Globalization.CultureInfo.InvariantCulture) +
                    IFH.AddSpace(DAT.A.InitVG01Max2Achs.ToString(System.Globalization.CultureInfo.InvariantCulture)) +
                    IFH.AddSpace(DAT.A.InitVG01Max3Achs.ToString(System.Globalization.CultureInfo.InvariantCulture)) +
                    IFH.AddSpace(DAT.A.InitVG01Max4Achs.ToString(System.Globalization.CultureInfo.InvariantCulture)) +
                    IFH.AddSpace(DAT.A.InitVGKreisMax.ToString(System.Globalization.CultureInfo.InvariantCulture));
                s = GetPrivateIniString(PathFilename, CNC_Text, "G01Max", "", CAD_Text);
                n = CountDelimit(ref s);
                if (n == 5)
                {
                    String[] strs;
                    strs = new String[n];
                    GetDelimits(s, strs);
                    DAT.A.InitVG01Max1Achs = (Int32)Conversion.Val(strs[0]);
                    DAT.A.InitVG01Max2Achs = (Int32)Conversion.Val(strs[1]);
                    DAT.A.InitVG01Max3Achs = (Int32)Conversion.Val(strs[2]);
                    DAT.A.InitVG01Max4Achs = (Int32)Conversion.Val(strs[3]);
                    DAT.A.InitVGKreisMax = (Int32)Conversion.Val(strs[4]);
                }

                // Machine axis factors --------------------------------
                CAD_Text = DAT.A.InitAchsFaktorX.ToString(System.Globalization.CultureInfo.InvariantCulture) +
                    IFH.AddSpace(DAT.A.InitAchsFaktorY.ToString(System.Globalization.CultureInfo.InvariantCulture)) +
                    IFH.AddSpace(DAT.A.InitAchsFaktorZ.ToString(System.Globalization.CultureInfo.InvariantCulture)) +
                    IFH.AddSpace(DAT.A.InitAchsFaktorU.ToString(System.Globalization.CultureInfo.InvariantCulture));
                s = GetPrivateIniString(PathFilename, CNC_Text, "AxisFactor", "", CAD_Text);
                n = CountDelimit(ref s);
                if (n == 4)
                {
                    String[] strs;
                    strs = new String[n];
                    GetDelimits(s, strs);
                    // Axis factors are in hundredths, e.g. 30 becomes 0.3; they must be read
                    // before the end-switch keys because the X to U release travels below are
                    // divided by them.
                    DAT.A.InitAchsFaktorX = Conversion.Val(strs[0]) / 100.0;
                    DAT.A.InitAchsFaktorY = Conversion.Val(strs[1]) / 100.0;
                    DAT.A.InitAchsFaktorZ = Conversion.Val(strs[2]) / 100.0;
                    DAT.A.InitAchsFaktorU = Conversion.Val(strs[3]) / 100.0;
                }
                // Machine axis factors (ABV-Option) --------------------------------
                CAD_Text = DAT.A.InitAchsFaktorA.ToString(System.Globalization.CultureInfo.InvariantCulture) +
                    IFH.AddSpace(DAT.A.InitAchsFaktorB.ToString(System.Globalization.CultureInfo.InvariantCulture)) +
                    IFH.AddSpace(DAT.A.InitAchsFaktorV.ToString(System.Globalization.CultureInfo.InvariantCulture));
                s = GetPrivateIniString(PathFilename, CNC_Text, "AxisFactorABV", "", CAD_Text);
                n = CountDelimit(ref s);
                if (n == 3)
                {
                    String[] strs;
                    strs = new String[n];
                    GetDelimits(s, strs);
                    DAT.A.InitAchsFaktorA = Conversion.Val(strs[0]) / 100.0;
                    DAT.A.InitAchsFaktorB = Conversion.Val(strs[1]) / 100.0;
                    DAT.A.InitAchsFaktorV = Conversion.Val(strs[2]) / 100.0;
                }

                s = DAT.A.InitAchsFaktorUExt.ToString(System.Globalization.CultureInfo.InvariantCulture);
                s = GetPrivateIniString(PathFilename, CNC_Text, "AnglePerPulse", "", s);
                n = CountDelimit(ref s);
                if (n == 1)
                {
                    String[] strs;
                    strs = new String[n];
                    GetDelimits(s, strs);
                    // AnglePerPulse is one hundredths value for the extended U factor.
                    DAT.A.InitAchsFaktorUExt = Conversion.Val(strs[0]) / 100.0;
                }


                CAD_Text = DAT.A.InitWinkel45Min.ToString(System.Globalization.CultureInfo.InvariantCulture) +
                IFH.AddSpace(DAT.A.InitWinkel45Max.ToString(System.Globalization.CultureInfo.InvariantCulture)) +
                IFH.AddSpace(DAT.A.InitWinkel45VG.ToString(System.Globalization.CultureInfo.InvariantCulture)) +
                IFH.AddSpace(DAT.A.InitWinkel45Faktor.ToString(System.Globalization.CultureInfo.InvariantCulture));
                s = GetPrivateIniString(PathFilename, CNC_Text, "Arc45", "", CAD_Text);
                n = CountDelimit(ref s);
                if (n == 4)
                {
                    String[] strs;
                    strs = new String[n];
                    GetDelimits(s, strs);
                    // Arc45 holds two angle limits in hundredths and a speed and a factor as
                    // truncated integers.
                    DAT.A.InitWinkel45Min = (float)Conversion.Val(strs[0]) / 100.0F;
                    DAT.A.InitWinkel45Max = (float)Conversion.Val(strs[1]) / 100.0F;
                    DAT.A.InitWinkel45VG = (Int32)Conversion.Val(strs[2]);
                    DAT.A.InitWinkel45Faktor = (Int32)Conversion.Val(strs[3]);
                }

                s = DAT.A.InitkSteuerspannungMax.ToString(System.Globalization.CultureInfo.InvariantCulture);
                s = GetPrivateIniString(PathFilename, CNC_Text, "ControlVoltage", "", s);
                n = CountDelimit(ref s);
                if (n == 1)
                {
                    String[] strs;
                    strs = new String[n];
                    GetDelimits(s, strs);
                    // The control-voltage limit is kept as a float without scaling.
                    DAT.A.InitkSteuerspannungMax = (float)Conversion.Val(strs[0]);
                }


                // EndSchalterTypW starts at 3, so when no EndSwitch line parses each of X to U
                // derives its release travel from 3.
                EndSchalterTypW = 3;
                CAD_Text = EndSchalterTypW.ToString(System.Globalization.CultureInfo.InvariantCulture) +
                    IFH.AddSpace(DAT.A.InitEndschalterTypX.ToString(System.Globalization.CultureInfo.InvariantCulture));
                s = GetPrivateIniString(PathFilename, CNC_Text, "EndSwitchX", "", CAD_Text);
                n = CountDelimit(ref s);
                if (n == 2)
                {
                    String[] strs;
                    strs = new String[n];
                    GetDelimits(s, strs);
                    EndSchalterTypW = (Int32)Conversion.Val(strs[0]);
                    DAT.A.InitEndschalterTypX = (Int32)Conversion.Val(strs[1]);
                }
                // The release travel is the first field times 100 divided by the axis factor and
                // truncated, e.g. 3 with factor 0.3 gives 300 / 0.3 = 1000; it is computed even
                // when the line was rejected, from the carried EndSchalterTypW.
                DAT.A.InitMaxLoesewegX = (Int32)(EndSchalterTypW * 100 / DAT.A.InitAchsFaktorX);

                // The Y text starts with the value carried over from X; if the Y line is rejected,
                // EndSchalterTypW still holds X's value and Y's travel is computed from it with
                // Y's factor.
                CAD_Text = EndSchalterTypW.ToString(System.Globalization.CultureInfo.InvariantCulture) +
                    IFH.AddSpace(DAT.A.InitEndschalterTypY.ToString(System.Globalization.CultureInfo.InvariantCulture));
                s = GetPrivateIniString(PathFilename, CNC_Text, "EndSwitchY", "", CAD_Text);
                n = CountDelimit(ref s);
                if (n == 2)
                {
                    String[] strs;
                    strs = new String[n];
                    GetDelimits(s, strs);
                    EndSchalterTypW = (Int32)Conversion.Val(strs[0]);
                    DAT.A.InitEndschalterTypY = (Int32)Conversion.Val(strs[1]);
                }
                DAT.A.InitMaxLoesewegY = (Int32)(EndSchalterTypW * 100 / DAT.A.InitAchsFaktorY);

                CAD_Text = EndSchalterTypW.ToString(System.Globalization.CultureInfo.InvariantCulture) +
                    IFH.AddSpace(DAT.A.InitEndschalterTypZ.ToString(System.Globalization.CultureInfo.InvariantCulture));
                s = GetPrivateIniString(PathFilename, CNC_Text, "EndSwitchZ", "", CAD_Text);
                n = CountDelimit(ref s);
                if (n == 2)
                {
                    String[] strs;
                    strs = new String[n];
                    GetDelimits(s, strs);
                    EndSchalterTypW = (Int32)Conversion.Val(strs[0]);
                    DAT.A.InitEndschalterTypZ = (Int32)Conversion.Val(strs[1]);
                }
                DAT.A.InitMaxLoesewegZ = (Int32)(EndSchalterTypW * 100 / DAT.A.InitAchsFaktorZ);

                CAD_Text = EndSchalterTypW.ToString(System.Globalization.CultureInfo.InvariantCulture) +
                    IFH.AddSpace(DAT.A.InitEndschalterTypU.ToString(System.Globalization.CultureInfo.InvariantCulture));
                // This EndSwitchU lives in the Advanced section and is a different entry from the
                // single-value EndSwitchU read under Coordinates.
                s = GetPrivateIniString(PathFilename, CNC_Text, "EndSwitchU", "", CAD_Text);
                n = CountDelimit(ref s);
                if (n == 2)
                {
                    String[] strs;
                    strs = new String[n];
                    GetDelimits(s, strs);
                    EndSchalterTypW = (Int32)Conversion.Val(strs[0]);
                    DAT.A.InitEndschalterTypU = (Int32)Conversion.Val(strs[1]);
                }
                DAT.A.InitMaxLoesewegU = (Int32)(EndSchalterTypW * 100 / DAT.A.InitAchsFaktorU);

                CAD_Text = EndSchalterTypW.ToString(System.Globalization.CultureInfo.InvariantCulture) +
                    IFH.AddSpace(DAT.A.InitEndschalterTypC.ToString(System.Globalization.CultureInfo.InvariantCulture));
                // EndSwitchC updates EndSchalterTypW and the C switch type, but no C release
                // travel is derived here; C only gets one from EndSwitchMaxLooseningWay.
                s = GetPrivateIniString(PathFilename, CNC_Text, "EndSwitchC", "", CAD_Text);
                n = CountDelimit(ref s);
                if (n == 2)
                {
                    String[] strs;
                    strs = new String[n];
                    GetDelimits(s, strs);
                    EndSchalterTypW = (Int32)Conversion.Val(strs[0]);
                    DAT.A.InitEndschalterTypC = (Int32)Conversion.Val(strs[1]);
                }

                // For A, B, V and W the first field is the release travel itself, with no factor
                // division.
                CAD_Text = DAT.A.InitMaxLoesewegA.ToString(System.Globalization.CultureInfo.InvariantCulture) +
                    IFH.AddSpace(DAT.A.InitEndschalterTypA.ToString(System.Globalization.CultureInfo.InvariantCulture));
                s = GetPrivateIniString(PathFilename, CNC_Text, "EndSwitchA", "", CAD_Text);
                n = CountDelimit(ref s);
                if (n == 2)
                {
                    String[] strs;
                    strs = new String[n];
                    GetDelimits(s, strs);
                    DAT.A.InitMaxLoesewegA = (Int32)Conversion.Val(strs[0]);
                    DAT.A.InitEndschalterTypA = (Int32)Conversion.Val(strs[1]);
                }

                CAD_Text = DAT.A.InitMaxLoesewegB.ToString(System.Globalization.CultureInfo.InvariantCulture) +
                    IFH.AddSpace(DAT.A.InitEndschalterTypB.ToString(System.Globalization.CultureInfo.InvariantCulture));
                s = GetPrivateIniString(PathFilename, CNC_Text, "EndSwitchB", "", CAD_Text);
                n = CountDelimit(ref s);
                if (n == 2)
                {
                    String[] strs;
                    strs = new String[n];
                    GetDelimits(s, strs);
                    DAT.A.InitMaxLoesewegB = (Int32)Conversion.Val(strs[0]);
                    DAT.A.InitEndschalterTypB = (Int32)Conversion.Val(strs[1]);
                }

                CAD_Text = DAT.A.InitMaxLoesewegV.ToString(System.Globalization.CultureInfo.InvariantCulture) +
                    IFH.AddSpace(DAT.A.InitEndschalterTypV.ToString(System.Globalization.CultureInfo.InvariantCulture));
                s = GetPrivateIniString(PathFilename, CNC_Text, "EndSwitchV", "", CAD_Text);
                n = CountDelimit(ref s);
                if (n == 2)
                {
                    String[] strs;
                    strs = new String[n];
                    GetDelimits(s, strs);
                    DAT.A.InitMaxLoesewegV = (Int32)Conversion.Val(strs[0]);
                    DAT.A.InitEndschalterTypV = (Int32)Conversion.Val(strs[1]);
                }

                CAD_Text = DAT.A.InitMaxLoesewegW.ToString(System.Globalization.CultureInfo.InvariantCulture) +
                    IFH.AddSpace(DAT.A.InitEndschalterTypW.ToString(System.Globalization.CultureInfo.InvariantCulture));
                s = GetPrivateIniString(PathFilename, CNC_Text, "EndSwitchW", "", CAD_Text);
                n = CountDelimit(ref s);
                if (n == 2)
                {
                    String[] strs;
                    strs = new String[n];
                    GetDelimits(s, strs);
                    DAT.A.InitMaxLoesewegW = (Int32)Conversion.Val(strs[0]);
                    DAT.A.InitEndschalterTypW = (Int32)Conversion.Val(strs[1]);
                }

                // EndSwitchSafeDistance holds safety distances for X, Y, Z, U, C, A, B and V in
                // that order, and all eight must be present.
                CAD_Text = DAT.A.InitSicherheitsabstandX.ToString(System.Globalization.CultureInfo.InvariantCulture) +
                    IFH.AddSpace(DAT.A.InitSicherheitsabstandY.ToString(System.Globalization.CultureInfo.InvariantCulture)) +
                    IFH.AddSpace(DAT.A.InitSicherheitsabstandZ.ToString(System.Globalization.CultureInfo.InvariantCulture)) +
                    IFH.AddSpace(DAT.A.InitSicherheitsabstandU.ToString(System.Globalization.CultureInfo.InvariantCulture)) +
                    IFH.AddSpace(DAT.A.InitSicherheitsabstandC.ToString(System.Globalization.CultureInfo.InvariantCulture)) +
                    IFH.AddSpace(DAT.A.InitSicherheitsabstandA.ToString(System.Globalization.CultureInfo.InvariantCulture)) +
                    IFH.AddSpace(DAT.A.InitSicherheitsabstandB.ToString(System.Globalization.CultureInfo.InvariantCulture)) +
                    IFH.AddSpace(DAT.A.InitSicherheitsabstandV.ToString(System.Globalization.CultureInfo.InvariantCulture));
                s = GetPrivateIniString(PathFilename, CNC_Text, "EndSwitchSafeDistance", "", CAD_Text);
                n = CountDelimit(ref s);
                if (n == 8)
                {
                    String[] strs;
                    strs = new String[n];
                    GetDelimits(s, strs);
                    DAT.A.InitSicherheitsabstandX = (Int32)Conversion.Val(strs[0]);
                    DAT.A.InitSicherheitsabstandY = (Int32)Conversion.Val(strs[1]);
                    DAT.A.InitSicherheitsabstandZ = (Int32)Conversion.Val(strs[2]);
                    DAT.A.InitSicherheitsabstandU = (Int32)Conversion.Val(strs[3]);
                    DAT.A.InitSicherheitsabstandC = (Int32)Conversion.Val(strs[4]);
                    DAT.A.InitSicherheitsabstandA = (Int32)Conversion.Val(strs[5]);
                    DAT.A.InitSicherheitsabstandB = (Int32)Conversion.Val(strs[6]);
                    DAT.A.InitSicherheitsabstandV = (Int32)Conversion.Val(strs[7]);
                }

                // Read after the per-axis keys, a valid eight-field line replaces the X to U
                // travels computed above and also sets C, A, B and V; its CAD_Text is built from
                // the values just computed.
                CAD_Text = DAT.A.InitMaxLoesewegX.ToString(System.Globalization.CultureInfo.InvariantCulture) +
                    IFH.AddSpace(DAT.A.InitMaxLoesewegY.ToString(System.Globalization.CultureInfo.InvariantCulture)) +
                    IFH.AddSpace(DAT.A.InitMaxLoesewegZ.ToString(System.Globalization.CultureInfo.InvariantCulture)) +
                    IFH.AddSpace(DAT.A.InitMaxLoesewegU.ToString(System.Globalization.CultureInfo.InvariantCulture)) +
                    IFH.AddSpace(DAT.A.InitMaxLoesewegC.ToString(System.Globalization.CultureInfo.InvariantCulture)) +
                    IFH.AddSpace(DAT.A.InitMaxLoesewegA.ToString(System.Globalization.CultureInfo.InvariantCulture)) +
                    IFH.AddSpace(DAT.A.InitMaxLoesewegB.ToString(System.Globalization.CultureInfo.InvariantCulture)) +
                    IFH.AddSpace(DAT.A.InitMaxLoesewegV.ToString(System.Globalization.CultureInfo.InvariantCulture));
                s = GetPrivateIniString(PathFilename, CNC_Text, "EndSwitchMaxLooseningWay", "", CAD_Text);
                n = CountDelimit(ref s);
                if (n == 8)
                {
                    String[] strs;
                    strs = new String[n];
                    GetDelimits(s, strs);
                    DAT.A.InitMaxLoesewegX = (Int32)Conversion.Val(strs[0]);
                    DAT.A.InitMaxLoesewegY = (Int32)Conversion.Val(strs[1]);
                    DAT.A.InitMaxLoesewegZ = (Int32)Conversion.Val(strs[2]);
                    DAT.A.InitMaxLoesewegU = (Int32)Conversion.Val(strs[3]);
                    DAT.A.InitMaxLoesewegC = (Int32)Conversion.Val(strs[4]);
                    DAT.A.InitMaxLoesewegA = (Int32)Conversion.Val(strs[5]);
                    DAT.A.InitMaxLoesewegB = (Int32)Conversion.Val(strs[6]);
                    DAT.A.InitMaxLoesewegV = (Int32)Conversion.Val(strs[7]);
                }

                // EndLevels keys hold a minimum pulse length and a power-stage type, with one key
                // each for X, Y, Z, U, C, A, B, V and W.
                CAD_Text = DAT.A.InitMinimaleImpulslaengeX.ToString(System.Globalization.CultureInfo.InvariantCulture) +
                    IFH.AddSpace(DAT.A.InitEndstufeTypX.ToString(System.Globalization.CultureInfo.InvariantCulture));
                s = GetPrivateIniString(PathFilename, CNC_Text, "EndLevelsX", "", CAD_Text);
                n = CountDelimit(ref s);
                if (n == 2)
                {
                    String[] strs;
                    strs = new String[n];
                    GetDelimits(s, strs);
                    DAT.A.InitMinimaleImpulslaengeX = (Int32)Conversion.Val(strs[0]);
                    DAT.A.InitEndstufeTypX = (Int32)Conversion.Val(strs[1]);
                }

                CAD_Text = DAT.A.InitMinimaleImpulslaengeY.ToString(System.Globalization.CultureInfo.InvariantCulture) +
                    IFH.AddSpace(DAT.A.InitEndstufeTypY.ToString(System.Globalization.CultureInfo.InvariantCulture));
                s = GetPrivateIniString(PathFilename, CNC_Text, "EndLevelsY", "", CAD_Text);
                n = CountDelimit(ref s);
                if (n == 2)
                {
                    String[] strs;
                    strs = new String[n];
                    GetDelimits(s, strs);
                    DAT.A.InitMinimaleImpulslaengeY = (Int32)Conversion.Val(strs[0]);
                    DAT.A.InitEndstufeTypY = (Int32)Conversion.Val(strs[1]);
                }

                CAD_Text = DAT.A.InitMinimaleImpulslaengeZ.ToString(System.Globalization.CultureInfo.InvariantCulture) +
                    IFH.AddSpace(DAT.A.InitEndstufeTypZ.ToString(System.Globalization.CultureInfo.InvariantCulture));
                s = GetPrivateIniString(PathFilename, CNC_Text, "EndLevelsZ", "", CAD_Text);
                n = CountDelimit(ref s);
                if (n == 2)
                {
                    String[] strs;
                    strs = new String[n];
                    GetDelimits(s, strs);
                    DAT.A.InitMinimaleImpulslaengeZ = (Int32)Conversion.Val(strs[0]);
                    DAT.A.InitEndstufeTypZ = (Int32)Conversion.Val(strs[1]);
                }

                CAD_Text = DAT.A.InitMinimaleImpulslaengeU.ToString(System.Globalization.CultureInfo.InvariantCulture) +
                    IFH.AddSpace(DAT.A.InitEndstufeTypU.ToString(System.Globalization.CultureInfo.InvariantCulture));
                s = GetPrivateIniString(PathFilename, CNC_Text, "EndLevelsU", "", CAD_Text);
                n = CountDelimit(ref s);
                if (n == 2)
                {
                    String[] strs;
                    strs = new String[n];
                    GetDelimits(s, strs);
                    DAT.A.InitMinimaleImpulslaengeU = (Int32)Conversion.Val(strs[0]);
                    DAT.A.InitEndstufeTypU = (Int32)Conversion.Val(strs[1]);
                }

                CAD_Text = DAT.A.InitMinimaleImpulslaengeC.ToString(System.Globalization.CultureInfo.InvariantCulture) +
                    IFH.AddSpace(DAT.A.InitEndstufeTypC.ToString(System.Globalization.CultureInfo.InvariantCulture));
                s = GetPrivateIniString(PathFilename, CNC_Text, "EndLevelsC", "", CAD_Text);
                n = CountDelimit(ref s);
                if (n == 2)
                {
                    String[] strs;
                    strs = new String[n];
                    GetDelimits(s, strs);
                    DAT.A.InitMinimaleImpulslaengeC = (Int32)Conversion.Val(strs[0]);
                    DAT.A.InitEndstufeTypC = (Int32)Conversion.Val(strs[1]);
                }

                CAD_Text = DAT.A.InitMinimaleImpulslaengeA.ToString(System.Globalization.CultureInfo.InvariantCulture) +
                    IFH.AddSpace(DAT.A.InitEndstufeTypA.ToString(System.Globalization.CultureInfo.InvariantCulture));
                s = GetPrivateIniString(PathFilename, CNC_Text, "EndLevelsA", "", CAD_Text);
                n = CountDelimit(ref s);
                if (n == 2)
                {
                    String[] strs;
                    strs = new String[n];
                    GetDelimits(s, strs);
                    DAT.A.InitMinimaleImpulslaengeA = (Int32)Conversion.Val(strs[0]);
                    DAT.A.InitEndstufeTypA = (Int32)Conversion.Val(strs[1]);
                }

                CAD_Text = DAT.A.InitMinimaleImpulslaengeB.ToString(System.Globalization.CultureInfo.InvariantCulture) +
                    IFH.AddSpace(DAT.A.InitEndstufeTypB.ToString(System.Globalization.CultureInfo.InvariantCulture));
                s = GetPrivateIniString(PathFilename, CNC_Text, "EndLevelsB", "", CAD_Text);
                n = CountDelimit(ref s);
                if (n == 2)
                {
                    String[] strs;
                    strs = new String[n];
                    GetDelimits(s, strs);
                    DAT.A.InitMinimaleImpulslaengeB = (Int32)Conversion.Val(strs[0]);
                    DAT.A.InitEndstufeTypB = (Int32)Conversion.Val(strs[1]);
                }

                CAD_Text = DAT.A.InitMinimaleImpulslaengeV.ToString(System.Globalization.CultureInfo.InvariantCulture) +
                    IFH.AddSpace(DAT.A.InitEndstufeTypV.ToString(System.Globalization.CultureInfo.InvariantCulture));
                s = GetPrivateIniString(PathFilename, CNC_Text, "EndLevelsV", "", CAD_Text);
                n = CountDelimit(ref s);
                if (n == 2)
                {
                    String[] strs;
                    strs = new String[n];
                    GetDelimits(s, strs);
                    DAT.A.InitMinimaleImpulslaengeV = (Int32)Conversion.Val(strs[0]);
                    DAT.A.InitEndstufeTypV = (Int32)Conversion.Val(strs[1]);
                }
                CAD_Text = DAT.A.InitMinimaleImpulslaengeW.ToString(System.Globalization.CultureInfo.InvariantCulture) +
                    IFH.AddSpace(DAT.A.InitEndstufeTypW.ToString(System.Globalization.CultureInfo.InvariantCulture));
                s = GetPrivateIniString(PathFilename, CNC_Text, "EndLevelsW", "", CAD_Text);
                n = CountDelimit(ref s);
                if (n == 2)
                {
                    String[] strs;
                    strs = new String[n];
                    GetDelimits(s, strs);
                    DAT.A.InitMinimaleImpulslaengeW = (Int32)Conversion.Val(strs[0]);
                    DAT.A.InitEndstufeTypW = (Int32)Conversion.Val(strs[1]);
                }

                // UserDefinedRampe is cast to byte, so only 0 to 255 fit and fractions are
                // truncated, e.g. 12.9 becomes 12.
                s = DAT.A.UserDefinedRampe.ToString(System.Globalization.CultureInfo.InvariantCulture);
                s = GetPrivateIniString(PathFilename, CNC_Text, "UserDefinedRampe", "", s);
                n = CountDelimit(ref s);
                if (n == 1)
                {
                    String[] strs;
                    strs = new String[n];
                    GetDelimits(s, strs);
                    DAT.A.UserDefinedRampe = (byte)Conversion.Val(strs[0]);
                }

                // WaitingTimeRamp is a truncated integer with no range check.
                s = DAT.A.InitWarteZeitRampe.ToString(System.Globalization.CultureInfo.InvariantCulture);
                s = GetPrivateIniString(PathFilename, CNC_Text, "WaitingTimeRamp", "", s);
                n = CountDelimit(ref s);
                if (n == 1)
                {
                    String[] strs;
                    strs = new String[n];
                    GetDelimits(s, strs);
                    DAT.A.InitWarteZeitRampe = (Int32)Conversion.Val(strs[0]);
                }

                // UAxisDriveMotor chooses how the U drive data is obtained: 0 reads it from
                // HighPowerUAxisParameter, 1 derives it from the U axis factor, and any other
                // value leaves it as it is.
                s = DAT.A.InitUAxisAntriebsmotor.ToString(System.Globalization.CultureInfo.InvariantCulture);
                s = GetPrivateIniString(PathFilename, CNC_Text, "UAxisDriveMotor", "", s);
                n = CountDelimit(ref s);
                if (n == 1)
                {
                    String[] strs;
                    strs = new String[n];
                    GetDelimits(s, strs);
                    DAT.A.InitUAxisAntriebsmotor = (Int32)Conversion.Val(strs[0]);
                }

                if (DAT.A.InitUAxisAntriebsmotor == 0)
                {
                    // The nine fields are two leading integers, motor, spindle, steps per
                    // revolution, U ramp, U emergency ramp, ramp start and U turning limit.
                    CAD_Text = UAxisValue1.ToString(System.Globalization.CultureInfo.InvariantCulture) +
                    IFH.AddSpace(UAxisValue2.ToString(System.Globalization.CultureInfo.InvariantCulture)) +
                    IFH.AddSpace(DAT.A.InitUAxisMotor.ToString(System.Globalization.CultureInfo.InvariantCulture)) +
                    IFH.AddSpace(DAT.A.InitUAxisSpindel.ToString(System.Globalization.CultureInfo.InvariantCulture)) +
                    IFH.AddSpace(DAT.A.InitSchritteProUmdrehungUAchsenMotor.ToString(System.Globalization.CultureInfo.InvariantCulture)) +
                    IFH.AddSpace(DAT.A.InitURampe.ToString(System.Globalization.CultureInfo.InvariantCulture)) +
                    IFH.AddSpace(DAT.A.InitServoRampeNothaltUAxis.ToString(System.Globalization.CultureInfo.InvariantCulture)) +
                    IFH.AddSpace(DAT.A.URampeStart.ToString(System.Globalization.CultureInfo.InvariantCulture)) +
                    IFH.AddSpace(DAT.A.VGDrehenMaxU.ToString(System.Globalization.CultureInfo.InvariantCulture));
                    s = GetPrivateIniString(PathFilename, CNC_Text, "HighPowerUAxisParameter", "", CAD_Text);
                    n = CountDelimit(ref s);
                    // A valid line overwrites InitURampe from Ramps above and also sets
                    // URampeStart and VGDrehenMaxU, which carry no Init prefix, directly.
                    if (n == 9)
                    {
                        String[] strs;
                        strs = new String[n];
                        GetDelimits(s, strs);
                        UAxisValue1 = (Int32)Conversion.Val(strs[0]);
                        UAxisValue2 = (Int32)Conversion.Val(strs[1]);
                        DAT.A.InitUAxisMotor = Conversion.Val(strs[2]);
                        DAT.A.InitUAxisSpindel = Conversion.Val(strs[3]);
                        DAT.A.InitSchritteProUmdrehungUAchsenMotor = (Int32)Conversion.Val(strs[4]);
                        DAT.A.InitURampe = (Int32)Conversion.Val(strs[5]);
                        DAT.A.InitServoRampeNothaltUAxis = (Int32)Conversion.Val(strs[6]);
                        DAT.A.URampeStart = (Int32)Conversion.Val(strs[7]);
                        DAT.A.VGDrehenMaxU = (Int32)Conversion.Val(strs[8]);
                    }
                }

                if (DAT.A.InitUAxisAntriebsmotor == 1)
                {
                    // The factor is compared with == against exact literals; file values 30, 3.75
                    // and 7.5 give exactly these doubles after the division by 100, which is
                    // correctly rounded, while e.g. 29.99 takes the general branch.
                    if (DAT.A.InitAchsFaktorU == 0.3)
                    {
                        // Factor 0.3 maps to motor 3, spindle 1 and 400 steps; 0.0375 and 0.075
                        // below keep the 3:1 pair with 3200 and 1600 steps.
                        DAT.A.InitUAxisMotor = 3.0F;
                        DAT.A.InitUAxisSpindel = 1.0F;
                        DAT.A.InitSchritteProUmdrehungUAchsenMotor = 400;
                    }
                    else if (DAT.A.InitAchsFaktorU == 0.0375)
                    {
                        DAT.A.InitUAxisMotor = 3.0F;
                        DAT.A.InitUAxisSpindel = 1.0F;
                        DAT.A.InitSchritteProUmdrehungUAchsenMotor = 3200;
                    }
                    else if (DAT.A.InitAchsFaktorU == 0.075)
                    {
                        DAT.A.InitUAxisMotor = 3.0F;
                        DAT.A.InitUAxisSpindel = 1.0F;
                        DAT.A.InitSchritteProUmdrehungUAchsenMotor = 1600;
                    }
                    else
                    {
                        // Any other factor assumes 3200 steps and solves for the motor value with
                        // spindle 1, e.g. factor 0.45 gives 0.45 × 3200 / 360 = 4.0.
                        DAT.A.InitSchritteProUmdrehungUAchsenMotor = 3200;
                        DAT.A.InitUAxisMotor = (DAT.A.InitAchsFaktorU *
                                        DAT.A.InitSchritteProUmdrehungUAchsenMotor) / 360.0;
                        DAT.A.InitUAxisSpindel = 1.0F;
                    }
                }

                // DirectionHighPowerUAxis is one integer, read whatever the drive type.
                s = DAT.A.InitCheckRichtungHPU.ToString(System.Globalization.CultureInfo.InvariantCulture);
                s = GetPrivateIniString(PathFilename, CNC_Text, "DirectionHighPowerUAxis", "", s);
                n = CountDelimit(ref s);
                if (n == 1)
                {
                    String[] strs;
                    strs = new String[n];
                    GetDelimits(s, strs);
                    DAT.A.InitCheckRichtungHPU = (Int32)Conversion.Val(strs[0]);
                }

                // AnglePosA holds the A motor, spindle and steps per motor revolution; the three
                // are applied only together.
                CAD_Text = DAT.A.InitAAxisMotor.ToString(System.Globalization.CultureInfo.InvariantCulture) +
                    IFH.AddSpace(DAT.A.InitAAxisSpindel.ToString(System.Globalization.CultureInfo.InvariantCulture)) +
                    IFH.AddSpace(DAT.A.InitSchritteProUmdrehungAAchsenMotors.ToString(System.Globalization.CultureInfo.InvariantCulture));
                s = GetPrivateIniString(PathFilename, CNC_Text, "AnglePosA", "", CAD_Text);
                n = CountDelimit(ref s);
                if (n == 3)
                {
                    String[] strs;
                    strs = new String[n];
                    GetDelimits(s, strs);
                    DAT.A.InitAAxisMotor = Conversion.Val(strs[0]);
                    DAT.A.InitAAxisSpindel = Conversion.Val(strs[1]);
                    DAT.A.InitSchritteProUmdrehungAAchsenMotors = (Int32)Conversion.Val(strs[2]);
                    // After a valid read the motor and spindle values are passed by ref to
                    // MAGL.Allgemein.Swap, so the stored pair is what that call leaves; without a
                    // valid line no call happens.
                    MAGL.Allgemein.Swap(ref DAT.A.InitAAxisMotor, ref DAT.A.InitAAxisSpindel);
                }

                // AnglePosB follows the same pattern for the B axis, including the Swap call.
                CAD_Text = DAT.A.InitBAxisMotor.ToString(System.Globalization.CultureInfo.InvariantCulture) +
                    IFH.AddSpace(DAT.A.InitBAxisSpindel.ToString(System.Globalization.CultureInfo.InvariantCulture)) +
                    IFH.AddSpace(DAT.A.InitSchritteProUmdrehungBAchsenMotors.ToString(System.Globalization.CultureInfo.InvariantCulture));
                s = GetPrivateIniString(PathFilename, CNC_Text, "AnglePosB", "", CAD_Text);
                n = CountDelimit(ref s);
                if (n == 3)
                {
                    String[] strs;
                    strs = new String[n];
                    GetDelimits(s, strs);
                    DAT.A.InitBAxisMotor = Conversion.Val(strs[0]);
                    DAT.A.InitBAxisSpindel = Conversion.Val(strs[1]);
                    DAT.A.InitSchritteProUmdrehungBAchsenMotors = (Int32)Conversion.Val(strs[2]);
                    MAGL.Allgemein.Swap(ref DAT.A.InitBAxisMotor, ref DAT.A.InitBAxisSpindel);
                }

                // ABMode holds the A and B axis modes; ABSpeedFactor below holds their two speed
                // factors.
                CAD_Text = DAT.A.InitAAxisMode.ToString(System.Globalization.CultureInfo.InvariantCulture) +
                    IFH.AddSpace(DAT.A.InitBAxisMode.ToString(System.Globalization.CultureInfo.InvariantCulture));
                s = GetPrivateIniString(PathFilename, CNC_Text, "ABMode", "", CAD_Text);
                n = CountDelimit(ref s);
                if (n == 2)
                {
                    String[] strs;
                    strs = new String[n];
                    GetDelimits(s, strs);
                    DAT.A.InitAAxisMode = (Int32)Conversion.Val(strs[0]);
                    DAT.A.InitBAxisMode = (Int32)Conversion.Val(strs[1]);
                }

                CAD_Text = DAT.A.BremsAFaktorInit.ToString(System.Globalization.CultureInfo.InvariantCulture) + IFH.AddSpace(DAT.A.BremsBFaktorInit.ToString(System.Globalization.CultureInfo.InvariantCulture));
                s = GetPrivateIniString(PathFilename, CNC_Text, "ABSpeedFactor", "", CAD_Text);
                n = CountDelimit(ref s);
                if (n == 2)
                {
                    String[] strs;
                    strs = new String[n];
                    GetDelimits(s, strs);
                    DAT.A.BremsAFaktorInit = (Int32)Conversion.Val(strs[0]);
                    DAT.A.BremsBFaktorInit = (Int32)Conversion.Val(strs[1]);
                }

                CAD_Text = DAT.A.InitOverrideAktiviert.ToString(System.Globalization.CultureInfo.InvariantCulture) +
                    IFH.AddSpace(DAT.A.InitOverrideProzent.ToString(System.Globalization.CultureInfo.InvariantCulture)) +
                    IFH.AddSpace(DAT.A.InitOverrideFrequenzSprung.ToString(System.Globalization.CultureInfo.InvariantCulture));
                s = GetPrivateIniString(PathFilename, CNC_Text, "FeedOverride", "", CAD_Text);
                n = CountDelimit(ref s);
                if (n == 3)
                {
                    String[] strs;
                    strs = new String[n];
                    GetDelimits(s, strs);
                    // Any nonzero first field enables the feed override; the percent and frequency
                    // step follow as truncated integers.
                    if ((Int32)Conversion.Val(strs[0]) == 0)
                        DAT.A.InitOverrideAktiviert = false;
                    else
                        DAT.A.InitOverrideAktiviert = true;
                    DAT.A.InitOverrideProzent = (Int32)Conversion.Val(strs[1]);
                    DAT.A.InitOverrideFrequenzSprung = (Int32)Conversion.Val(strs[2]);
                }
                CAD_Text = DAT.A.InitOverridePwmAktiviert.ToString(System.Globalization.CultureInfo.InvariantCulture) +
                    IFH.AddSpace(DAT.A.InitOverridePwmProzent.ToString(System.Globalization.CultureInfo.InvariantCulture));
                s = GetPrivateIniString(PathFilename, CNC_Text, "SpeedOverride", "", CAD_Text);
                n = CountDelimit(ref s);
                if (n == 2)
                {
                    String[] strs;
                    strs = new String[n];
                    GetDelimits(s, strs);
                    if ((Int32)Conversion.Val(strs[0]) == 0)
                        DAT.A.InitOverridePwmAktiviert = false;
                    else
                        DAT.A.InitOverridePwmAktiviert = true;
                    // The speed override has only an enable flag and a percent.
                    DAT.A.InitOverridePwmProzent = (Int32)Conversion.Val(strs[1]);
                }
                s = DAT.A.InitCheckHandrad.ToString(System.Globalization.CultureInfo.InvariantCulture);
                s = GetPrivateIniString(PathFilename, CNC_Text, "HandWheelsMounted", "", s);
                n = CountDelimit(ref s);
                if (n == 1)
                {
                    String[] strs;
                    strs = new String[n];
                    GetDelimits(s, strs);
                    if ((Int32)Conversion.Val(strs[0]) == 0)
                        DAT.A.InitCheckHandrad = false;
                    else
                        DAT.A.InitCheckHandrad = true;
                }
                // HandWheelX, Y and Z each hold a fine and a coarse factor.
                CAD_Text = DAT.A.InitHandradFaktorFeinX.ToString(System.Globalization.CultureInfo.InvariantCulture) +
                    IFH.AddSpace(DAT.A.InitHandradFaktorGrobX.ToString(System.Globalization.CultureInfo.InvariantCulture));
                s = GetPrivateIniString(PathFilename, CNC_Text, "HandWheelX", "", CAD_Text);
                n = CountDelimit(ref s);
                if (n == 2)
                {
                    String[] strs;
                    strs = new String[n];
                    GetDelimits(s, strs);
                    DAT.A.InitHandradFaktorFeinX = (Int32)Conversion.Val(strs[0]);
                    DAT.A.InitHandradFaktorGrobX = (Int32)Conversion.Val(strs[1]);
                }

                CAD_Text = DAT.A.InitHandradFaktorFeinY.ToString(System.Globalization.CultureInfo.InvariantCulture) +
                    IFH.AddSpace(DAT.A.InitHandradFaktorGrobY.ToString(System.Globalization.CultureInfo.InvariantCulture));
                s = GetPrivateIniString(PathFilename, CNC_Text, "HandWheelY", "", CAD_Text);
                n = CountDelimit(ref s);
                if (n == 2)
                {
                    String[] strs;
                    strs = new String[n];
                    GetDelimits(s, strs);
                    DAT.A.InitHandradFaktorFeinY = (Int32)Conversion.Val(strs[0]);
                    DAT.A.InitHandradFaktorGrobY = (Int32)Conversion.Val(strs[1]);
                }

                CAD_Text = DAT.A.InitHandradFaktorFeinZ.ToString(System.Globalization.CultureInfo.InvariantCulture) +
                    IFH.AddSpace(DAT.A.InitHandradFaktorGrobZ.ToString(System.Globalization.CultureInfo.InvariantCulture));
                s = GetPrivateIniString(PathFilename, CNC_Text, "HandWheelZ", "", CAD_Text);
                n = CountDelimit(ref s);
                if (n == 2)
                {
                    String[] strs;
                    strs = new String[n];
                    GetDelimits(s, strs);
                    DAT.A.InitHandradFaktorFeinZ = (Int32)Conversion.Val(strs[0]);
                    DAT.A.InitHandradFaktorGrobZ = (Int32)Conversion.Val(strs[1]);
                }

                CAD_Text = DAT.A.InitCheckRichtungX.ToString(System.Globalization.CultureInfo.InvariantCulture) +
                    IFH.AddSpace(DAT.A.InitCheckRichtungY.ToString(System.Globalization.CultureInfo.InvariantCulture)) +
                    IFH.AddSpace(DAT.A.InitCheckRichtungZ.ToString(System.Globalization.CultureInfo.InvariantCulture));
                s = GetPrivateIniString(PathFilename, CNC_Text, "DirectionWheels", "", CAD_Text);
                n = CountDelimit(ref s);
                if (n == 3)
                {
                    String[] strs;
                    strs = new String[n];
                    GetDelimits(s, strs);
                    // DirectionWheels holds three direction flags, each true for any nonzero
                    // integer part, applied only when all three are present.
                    if ((Int32)Conversion.Val(strs[0]) == 0)
                        DAT.A.InitCheckRichtungX = false;
                    else
                        DAT.A.InitCheckRichtungX = true;
                    if ((Int32)Conversion.Val(strs[1]) == 0)
                        DAT.A.InitCheckRichtungY = false;
                    else
                        DAT.A.InitCheckRichtungY = true;
                    if ((Int32)Conversion.Val(strs[2]) == 0)
                        DAT.A.InitCheckRichtungZ = false;
                    else
                        DAT.A.InitCheckRichtungZ = true;
                }

                // TypWheels, SecurityMode, SecModeFlag and PauseBAE are single truncated integers
                // with no range checks.
                s = DAT.A.InitTypHandrad.ToString(System.Globalization.CultureInfo.InvariantCulture);
                s = GetPrivateIniString(PathFilename, CNC_Text, "TypWheels", "", s);
                n = CountDelimit(ref s);
                if (n == 1)
                {
                    String[] strs;
                    strs = new String[n];
                    GetDelimits(s, strs);
                    DAT.A.InitTypHandrad = (Int32)Conversion.Val(strs[0]);
                }

                s = DAT.A.InitSecurityMode.ToString(System.Globalization.CultureInfo.InvariantCulture);
                s = GetPrivateIniString(PathFilename, CNC_Text, "SecurityMode", "", s);
                n = CountDelimit(ref s);
                if (n == 1)
                {
                    String[] strs;
                    strs = new String[n];
                    GetDelimits(s, strs);
                    DAT.A.InitSecurityMode = (Int32)Conversion.Val(strs[0]);
                }

                s = DAT.A.InitSecModeFlag.ToString(System.Globalization.CultureInfo.InvariantCulture);
                s = GetPrivateIniString(PathFilename, CNC_Text, "SecModeFlag", "", s);
                n = CountDelimit(ref s);
                if (n == 1)
                {
                    String[] strs;
                    strs = new String[n];
                    GetDelimits(s, strs);
                    DAT.A.InitSecModeFlag = (Int32)Conversion.Val(strs[0]);
                }
                s = DAT.A.InitPauseBAE.ToString(System.Globalization.CultureInfo.InvariantCulture);
                s = GetPrivateIniString(PathFilename, CNC_Text, "PauseBAE", "", s);
                n = CountDelimit(ref s);
                if (n == 1)
                {
                    String[] strs;
                    strs = new String[n];
                    GetDelimits(s, strs);
                    DAT.A.InitPauseBAE = (Int32)Conversion.Val(strs[0]);
                }

                // ReducedSpeed holds a general, a C and a U reduced speed; ReducedCurrentLevels
                // below holds one level each for X, Y, Z, U and C.
                CAD_Text = DAT.A.InitReducedAxisSpeed.ToString(System.Globalization.CultureInfo.InvariantCulture) +
                    IFH.AddSpace(DAT.A.InitReducedCAxisSpeed.ToString(System.Globalization.CultureInfo.InvariantCulture)) +
                    IFH.AddSpace(DAT.A.InitReducedUAxisSpeed.ToString(System.Globalization.CultureInfo.InvariantCulture));
                s = GetPrivateIniString(PathFilename, CNC_Text, "ReducedSpeed", "", CAD_Text);
                n = CountDelimit(ref s);
                if (n == 3)
                {
                    String[] strs;
                    strs = new String[n];
                    GetDelimits(s, strs);
                    DAT.A.InitReducedAxisSpeed = (Int32)Conversion.Val(strs[0]);
                    DAT.A.InitReducedCAxisSpeed = (Int32)Conversion.Val(strs[1]);
                    DAT.A.InitReducedUAxisSpeed = (Int32)Conversion.Val(strs[2]);
                }
                CAD_Text = DAT.A.InitReducedCurrentLevelX.ToString(System.Globalization.CultureInfo.InvariantCulture) +
                    IFH.AddSpace(DAT.A.InitReducedCurrentLevelY.ToString(System.Globalization.CultureInfo.InvariantCulture)) +
                    IFH.AddSpace(DAT.A.InitReducedCurrentLevelZ.ToString(System.Globalization.CultureInfo.InvariantCulture)) +
                    IFH.AddSpace(DAT.A.InitReducedCurrentLevelU.ToString(System.Globalization.CultureInfo.InvariantCulture)) +
                    IFH.AddSpace(DAT.A.InitReducedCurrentLevelC.ToString(System.Globalization.CultureInfo.InvariantCulture));
                s = GetPrivateIniString(PathFilename, CNC_Text, "ReducedCurrentLevels", "", CAD_Text);
                n = CountDelimit(ref s);
                if (n == 5)
                {
                    String[] strs;
                    strs = new String[n];
                    GetDelimits(s, strs);
                    DAT.A.InitReducedCurrentLevelX = (Int32)Conversion.Val(strs[0]);
                    DAT.A.InitReducedCurrentLevelY = (Int32)Conversion.Val(strs[1]);
                    DAT.A.InitReducedCurrentLevelZ = (Int32)Conversion.Val(strs[2]);
                    DAT.A.InitReducedCurrentLevelU = (Int32)Conversion.Val(strs[3]);
                    DAT.A.InitReducedCurrentLevelC = (Int32)Conversion.Val(strs[4]);
                }

                // The VRefBetriebValue keys are one integer per axis, read in the order X, Y, Z,
                // U, C, A, B, V.
                s = DAT.A.InitVRefBetriebValueX.ToString(System.Globalization.CultureInfo.InvariantCulture);
                s = GetPrivateIniString(PathFilename, CNC_Text, "VRefBetriebValueX", "", s);
                n = CountDelimit(ref s);
                if (n == 1)
                {
                    String[] strs;
                    strs = new String[n];
                    GetDelimits(s, strs);
                    DAT.A.InitVRefBetriebValueX = (Int32)Conversion.Val(strs[0]);
                }
                s = DAT.A.InitVRefBetriebValueY.ToString(System.Globalization.CultureInfo.InvariantCulture);
                s = GetPrivateIniString(PathFilename, CNC_Text, "VRefBetriebValueY", "", s);
                n = CountDelimit(ref s);
                if (n == 1)
                {
                    String[] strs;
                    strs = new String[n];
                    GetDelimits(s, strs);
                    DAT.A.InitVRefBetriebValueY = (Int32)Conversion.Val(strs[0]);
                }
                s = DAT.A.InitVRefBetriebValueZ.ToString(System.Globalization.CultureInfo.InvariantCulture);
                s = GetPrivateIniString(PathFilename, CNC_Text, "VRefBetriebValueZ", "", s);
                n = CountDelimit(ref s);
                if (n == 1)
                {
                    String[] strs;
                    strs = new String[n];
                    GetDelimits(s, strs);
                    DAT.A.InitVRefBetriebValueZ = (Int32)Conversion.Val(strs[0]);
                }
                s = DAT.A.InitVRefBetriebValueU.ToString(System.Globalization.CultureInfo.InvariantCulture);
                s = GetPrivateIniString(PathFilename, CNC_Text, "VRefBetriebValueU", "", s);
                n = CountDelimit(ref s);
                if (n == 1)
                {
                    String[] strs;
                    strs = new String[n];
                    GetDelimits(s, strs);
                    DAT.A.InitVRefBetriebValueU = (Int32)Conversion.Val(strs[0]);
                }
                s = DAT.A.InitVRefBetriebValueC.ToString(System.Globalization.CultureInfo.InvariantCulture);
                s = GetPrivateIniString(PathFilename, CNC_Text, "VRefBetriebValueC", "", s);
                n = CountDelimit(ref s);
                if (n == 1)
                {
                    String[] strs;
                    strs = new String[n];
                    GetDelimits(s, strs);
                    DAT.A.InitVRefBetriebValueC = (Int32)Conversion.Val(strs[0]);
                }
                s = DAT.A.InitVRefBetriebValueA.ToString(System.Globalization.CultureInfo.InvariantCulture);
                s = GetPrivateIniString(PathFilename, CNC_Text, "VRefBetriebValueA", "", s);
                n = CountDelimit(ref s);
                if (n == 1)
                {
                    String[] strs;
                    strs = new String[n];
                    GetDelimits(s, strs);
                    DAT.A.InitVRefBetriebValueA = (Int32)Conversion.Val(strs[0]);
                }
                s = DAT.A.InitVRefBetriebValueB.ToString(System.Globalization.CultureInfo.InvariantCulture);
                s = GetPrivateIniString(PathFilename, CNC_Text, "VRefBetriebValueB", "", s);
                n = CountDelimit(ref s);
                if (n == 1)
                {
                    String[] strs;
                    strs = new String[n];
                    GetDelimits(s, strs);
                    DAT.A.InitVRefBetriebValueB = (Int32)Conversion.Val(strs[0]);
                }
                s = DAT.A.InitVRefBetriebValueV.ToString(System.Globalization.CultureInfo.InvariantCulture);
                s = GetPrivateIniString(PathFilename, CNC_Text, "VRefBetriebValueV", "", s);
                n = CountDelimit(ref s);
                if (n == 1)
                {
                    String[] strs;
                    strs = new String[n];
                    GetDelimits(s, strs);
                    DAT.A.InitVRefBetriebValueV = (Int32)Conversion.Val(strs[0]);
                }

                // ParallelXYZ and ParallelAddX, Y and Z are single truncated integers.
                s = DAT.A.InitParallelXYZ.ToString(System.Globalization.CultureInfo.InvariantCulture);
                s = GetPrivateIniString(PathFilename, CNC_Text, "ParallelXYZ", "", s);
                n = CountDelimit(ref s);
                if (n == 1)
                {
                    String[] strs;
                    strs = new String[n];
                    GetDelimits(s, strs);
                    DAT.A.InitParallelXYZ = (Int32)Conversion.Val(strs[0]);
                }
                s = DAT.A.InitParallelAddX.ToString(System.Globalization.CultureInfo.InvariantCulture);
                s = GetPrivateIniString(PathFilename, CNC_Text, "ParallelAddX", "", s);
                n = CountDelimit(ref s);
                if (n == 1)
                {
                    String[] strs;
                    strs = new String[n];
                    GetDelimits(s, strs);
                    DAT.A.InitParallelAddX = (Int32)Conversion.Val(strs[0]);
                }
                s = DAT.A.InitParallelAddY.ToString(System.Globalization.CultureInfo.InvariantCulture);
                s = GetPrivateIniString(PathFilename, CNC_Text, "ParallelAddY", "", s);
                n = CountDelimit(ref s);
                if (n == 1)
                {
                    String[] strs;
                    strs = new String[n];
                    GetDelimits(s, strs);
                    DAT.A.InitParallelAddY = (Int32)Conversion.Val(strs[0]);
                }
                s = DAT.A.InitParallelAddZ.ToString(System.Globalization.CultureInfo.InvariantCulture);
                s = GetPrivateIniString(PathFilename, CNC_Text, "ParallelAddZ", "", s);
                n = CountDelimit(ref s);
                if (n == 1)
                {
                    String[] strs;
                    strs = new String[n];
                    GetDelimits(s, strs);
                    DAT.A.InitParallelAddZ = (Int32)Conversion.Val(strs[0]);
                }

                // SlaveAddress lists InitAdresse[0] to [14], so InitAdresse needs at least 15
                // entries, and all 15 must be present for any of them to change.
                CAD_Text = DAT.A.InitAdresse[0].ToString(System.Globalization.CultureInfo.InvariantCulture) +
                    IFH.AddSpace(DAT.A.InitAdresse[1].ToString(System.Globalization.CultureInfo.InvariantCulture)) +
                    IFH.AddSpace(DAT.A.InitAdresse[2].ToString(System.Globalization.CultureInfo.InvariantCulture)) +
                    IFH.AddSpace(DAT.A.InitAdresse[3].ToString(System.Globalization.CultureInfo.InvariantCulture)) +
                    IFH.AddSpace(DAT.A.InitAdresse[4].ToString(System.Globalization.CultureInfo.InvariantCulture)) +
                    IFH.AddSpace(DAT.A.InitAdresse[5].ToString(System.Globalization.CultureInfo.InvariantCulture)) +
                    IFH.AddSpace(DAT.A.InitAdresse[6].ToString(System.Globalization.CultureInfo.InvariantCulture)) +
                    IFH.AddSpace(DAT.A.InitAdresse[7].ToString(System.Globalization.CultureInfo.InvariantCulture)) +
                    IFH.AddSpace(DAT.A.InitAdresse[8].ToString(System.Globalization.CultureInfo.InvariantCulture)) +
                    IFH.AddSpace(DAT.A.InitAdresse[9].ToString(System.Globalization.CultureInfo.InvariantCulture)) +
                    IFH.AddSpace(DAT.A.InitAdresse[10].ToString(System.Globalization.CultureInfo.InvariantCulture)) +
                    IFH.AddSpace(DAT.A.InitAdresse[11].ToString(System.Globalization.CultureInfo.InvariantCulture)) +
                    IFH.AddSpace(DAT.A.InitAdresse[12].ToString(System.Globalization.CultureInfo.InvariantCulture)) +
                    IFH.AddSpace(DAT.A.InitAdresse[13].ToString(System.Globalization.CultureInfo.InvariantCulture)) +
                    IFH.AddSpace(DAT.A.InitAdresse[14].ToString(System.Globalization.CultureInfo.InvariantCulture));
                s = GetPrivateIniString(PathFilename, CNC_Text, "SlaveAddress", "", CAD_Text);
                n = CountDelimit(ref s);
                if (n == 15)
                {
                    String[] strs;
                    strs = new String[n];
                    GetDelimits(s, strs);
                    DAT.A.InitAdresse[0] = (Int32)Conversion.Val(strs[0]);
                    DAT.A.InitAdresse[1] = (Int32)Conversion.Val(strs[1]);
                    DAT.A.InitAdresse[2] = (Int32)Conversion.Val(strs[2]);
                    DAT.A.InitAdresse[3] = (Int32)Conversion.Val(strs[3]);
                    DAT.A.InitAdresse[4] = (Int32)Conversion.Val(strs[4]);
                    DAT.A.InitAdresse[5] = (Int32)Conversion.Val(strs[5]);
                    DAT.A.InitAdresse[6] = (Int32)Conversion.Val(strs[6]);
                    DAT.A.InitAdresse[7] = (Int32)Conversion.Val(strs[7]);
                    DAT.A.InitAdresse[8] = (Int32)Conversion.Val(strs[8]);
                    DAT.A.InitAdresse[9] = (Int32)Conversion.Val(strs[9]);
                    DAT.A.InitAdresse[10] = (Int32)Conversion.Val(strs[10]);
                    DAT.A.InitAdresse[11] = (Int32)Conversion.Val(strs[11]);
                    DAT.A.InitAdresse[12] = (Int32)Conversion.Val(strs[12]);
                    DAT.A.InitAdresse[13] = (Int32)Conversion.Val(strs[13]);
                    DAT.A.InitAdresse[14] = (Int32)Conversion.Val(strs[14]);
                }

                // From SlaveConfiguration on, several single-value keys raise SaveIniFlag when
                // their count is not 1.
                s = DAT.A.InitBelegungsart.ToString(System.Globalization.CultureInfo.InvariantCulture);
                s = GetPrivateIniString(PathFilename, CNC_Text, "SlaveConfiguration", "", s);
                n = CountDelimit(ref s);
                if (n == 1)
                {
                    String[] strs;
                    strs = new String[n];
                    GetDelimits(s, strs);
                    DAT.A.InitBelegungsart = (Int32)Conversion.Val(strs[0]);
                }
                else
                {
                    DAT.A.SaveIniFlag = true;
                }

                // WegmesssystemAktiviert enables the position-measuring system for any nonzero
                // value; WegmesssystemXYZ below is an integer.
                s = DAT.A.InitWegmessJaNein.ToString(System.Globalization.CultureInfo.InvariantCulture);
                s = GetPrivateIniString(PathFilename, CNC_Text, "WegmesssystemAktiviert", "", s);
                n = CountDelimit(ref s);
                if (n == 1)
                {
                    String[] strs;
                    strs = new String[n];
                    GetDelimits(s, strs);
                    if ((Int32)Conversion.Val(strs[0]) == 0)
                        DAT.A.InitWegmessJaNein = false;
                    else
                        DAT.A.InitWegmessJaNein = true;
                }
                else
                {
                    DAT.A.SaveIniFlag = true;
                }

                s = DAT.A.InitWegmessXYZ.ToString(System.Globalization.CultureInfo.InvariantCulture);
                s = GetPrivateIniString(PathFilename, CNC_Text, "WegmesssystemXYZ", "", s);
                n = CountDelimit(ref s);
                if (n == 1)
                {
                    String[] strs;
                    strs = new String[n];
                    GetDelimits(s, strs);
                    DAT.A.InitWegmessXYZ = (Int32)Conversion.Val(strs[0]);
                }
                else
                {
                    DAT.A.SaveIniFlag = true;
                }

                // The X, Y, Z triples from here to InspectionInterval each need exactly three
                // fields; a wrong count keeps the triple and does not raise SaveIniFlag.
                CAD_Text = DAT.A.InitToleranzRadiusX.ToString(System.Globalization.CultureInfo.InvariantCulture) +
                    IFH.AddSpace(DAT.A.InitToleranzRadiusY.ToString(System.Globalization.CultureInfo.InvariantCulture)) +
                    IFH.AddSpace(DAT.A.InitToleranzRadiusZ.ToString(System.Globalization.CultureInfo.InvariantCulture));
                s = GetPrivateIniString(PathFilename, CNC_Text, "Toleranz", "", CAD_Text);
                n = CountDelimit(ref s);
                if (n == 3)
                {
                    String[] strs;
                    strs = new String[n];
                    GetDelimits(s, strs);
                    DAT.A.InitToleranzRadiusX = Conversion.Val(strs[0]);
                    DAT.A.InitToleranzRadiusY = Conversion.Val(strs[1]);
                    DAT.A.InitToleranzRadiusZ = Conversion.Val(strs[2]);
                }

                s = DAT.A.InitAufloesungX.ToString(System.Globalization.CultureInfo.InvariantCulture) +
                    IFH.AddSpace(DAT.A.InitAufloesungY.ToString(System.Globalization.CultureInfo.InvariantCulture)) +
                    IFH.AddSpace(DAT.A.InitAufloesungZ.ToString(System.Globalization.CultureInfo.InvariantCulture));
                s = GetPrivateIniString(PathFilename, CNC_Text, "Aufloesung", "", s);
                n = CountDelimit(ref s);
                if (n == 3)
                {
                    String[] strs;
                    strs = new String[n];
                    GetDelimits(s, strs);
                    DAT.A.InitAufloesungX = Conversion.Val(strs[0]);
                    DAT.A.InitAufloesungY = Conversion.Val(strs[1]);
                    DAT.A.InitAufloesungZ = Conversion.Val(strs[2]);
                }
                s = DAT.A.InitModusX.ToString(System.Globalization.CultureInfo.InvariantCulture) +
                    IFH.AddSpace(DAT.A.InitModusY.ToString(System.Globalization.CultureInfo.InvariantCulture)) +
                    IFH.AddSpace(DAT.A.InitModusZ.ToString(System.Globalization.CultureInfo.InvariantCulture));
                s = GetPrivateIniString(PathFilename, CNC_Text, "Modus", "", s);
                n = CountDelimit(ref s);
                if (n == 3)
                {
                    String[] strs;
                    strs = new String[n];
                    GetDelimits(s, strs);
                    DAT.A.InitModusX = (Int32)Conversion.Val(strs[0]);
                    DAT.A.InitModusY = (Int32)Conversion.Val(strs[1]);
                    DAT.A.InitModusZ = (Int32)Conversion.Val(strs[2]);
                }

                s = DAT.A.InitWegmessBezugsmodusX.ToString(System.Globalization.CultureInfo.InvariantCulture) +
                    IFH.AddSpace(DAT.A.InitWegmessBezugsmodusY.ToString(System.Globalization.CultureInfo.InvariantCulture)) +
                    IFH.AddSpace(DAT.A.InitWegmessBezugsmodusZ.ToString(System.Globalization.CultureInfo.InvariantCulture));
                s = GetPrivateIniString(PathFilename, CNC_Text, "Bezugsmodus", "", s);
                n = CountDelimit(ref s);
                if (n == 3)
                {
                    String[] strs;
                    strs = new String[n];
                    GetDelimits(s, strs);
                    DAT.A.InitWegmessBezugsmodusX = (Int32)Conversion.Val(strs[0]);
                    DAT.A.InitWegmessBezugsmodusY = (Int32)Conversion.Val(strs[1]);
                    DAT.A.InitWegmessBezugsmodusZ = (Int32)Conversion.Val(strs[2]);
                }

                s = DAT.A.InitRegelRadiusX.ToString(System.Globalization.CultureInfo.InvariantCulture) +
                    IFH.AddSpace(DAT.A.InitRegelRadiusY.ToString(System.Globalization.CultureInfo.InvariantCulture)) +
                    IFH.AddSpace(DAT.A.InitRegelRadiusZ.ToString(System.Globalization.CultureInfo.InvariantCulture));

                s = GetPrivateIniString(PathFilename, CNC_Text, "MaxMovingTolerance", "", s);
                n = CountDelimit(ref s);
                if (n == 3)
                {
                    String[] strs;
                    strs = new String[n];
                    GetDelimits(s, strs);
                    DAT.A.InitRegelRadiusX = Conversion.Val(strs[0]);
                    DAT.A.InitRegelRadiusY = Conversion.Val(strs[1]);
                    DAT.A.InitRegelRadiusZ = Conversion.Val(strs[2]);
                }

                s = DAT.A.InitMaxRegelstreckeX.ToString(System.Globalization.CultureInfo.InvariantCulture) +
                    IFH.AddSpace(DAT.A.InitMaxRegelstreckeY.ToString(System.Globalization.CultureInfo.InvariantCulture)) +
                    IFH.AddSpace(DAT.A.InitMaxRegelstreckeZ.ToString(System.Globalization.CultureInfo.InvariantCulture));
                s = GetPrivateIniString(PathFilename, CNC_Text, "ControllPath", "", s);
                n = CountDelimit(ref s);
                if (n == 3)
                {
                    String[] strs;
                    strs = new String[n];
                    GetDelimits(s, strs);
                    DAT.A.InitMaxRegelstreckeX = Conversion.Val(strs[0]);
                    DAT.A.InitMaxRegelstreckeY = Conversion.Val(strs[1]);
                    DAT.A.InitMaxRegelstreckeZ = Conversion.Val(strs[2]);
                }

                s = DAT.A.InitPruefIntervallX.ToString(System.Globalization.CultureInfo.InvariantCulture) +
                    IFH.AddSpace(DAT.A.InitPruefIntervallY.ToString(System.Globalization.CultureInfo.InvariantCulture)) +
                    IFH.AddSpace(DAT.A.InitPruefIntervallZ.ToString(System.Globalization.CultureInfo.InvariantCulture));
                s = GetPrivateIniString(PathFilename, CNC_Text, "InspectionInterval", "", s);
                n = CountDelimit(ref s);
                if (n == 3)
                {
                    String[] strs;
                    strs = new String[n];
                    GetDelimits(s, strs);
                    DAT.A.InitPruefIntervallX = Conversion.Val(strs[0]);
                    DAT.A.InitPruefIntervallY = Conversion.Val(strs[1]);
                    DAT.A.InitPruefIntervallZ = Conversion.Val(strs[2]);
                }

                // UseVGZActive is the last Advanced key; a count other than 1 raises SaveIniFlag.
                s = DAT.A.InitUseVGZActive.ToString(System.Globalization.CultureInfo.InvariantCulture);
                s = GetPrivateIniString(PathFilename, CNC_Text, "UseVGZActive", "", s);
                n = CountDelimit(ref s);
                if (n == 1)
                {
                    String[] strs;
                    strs = new String[n];
                    GetDelimits(s, strs);
                    if ((Int32)Conversion.Val(strs[0]) == 0)
                        DAT.A.InitUseVGZActive = false;
                    else
                        DAT.A.InitUseVGZActive = true;
                }
                else
                {
                    DAT.A.SaveIniFlag = true;
                }
            }
            if ((Sections & 256u) == 256u)
            {
                // MachiningUnits picks the C-axis parameter key from the BAE index, then reads the
                // C servo ramps, the C speed limit and three spindle characteristic slots.
                CNC_Text = "MachiningUnits";

                s = DAT.A.InitIndexBAE.ToString(System.Globalization.CultureInfo.InvariantCulture);
                s = GetPrivateIniString(PathFilename, CNC_Text, "BAE", "", s);
                n = CountDelimit(ref s);
                if (n == 1)
                {
                    // Unlike the other single-value keys this converts the whole text s rather
                    // than the split field; with one field the two agree.
                    DAT.A.InitIndexBAE = (Int32)Conversion.Val(s);
                }
                else
                {
                    DAT.A.SaveIniFlag = true;
                }

                // The index is tested after the read, so 0 selects CAxisParameter and 1 selects
                // HighPowerCAxisParameter; any other index reads neither and keeps the current C
                // parameters.
                if (DAT.A.InitIndexBAE == 0)
                {
                    // Eight fields: activation, mode, format choice, gear index, motor, spindle,
                    // steps per motor revolution and encoder.
                    CAD_Text = DAT.A.InitCAxisActivated.ToString(System.Globalization.CultureInfo.InvariantCulture) +
                    IFH.AddSpace(DAT.A.InitCAxisMode.ToString(System.Globalization.CultureInfo.InvariantCulture)) +
                    IFH.AddSpace(DAT.A.InitCAxisFormatwahl.ToString(System.Globalization.CultureInfo.InvariantCulture)) +
                    IFH.AddSpace(DAT.A.InitUebersetzungCAxis.ToString(System.Globalization.CultureInfo.InvariantCulture)) +
                    IFH.AddSpace(DAT.A.InitCAxisMotor.ToString(System.Globalization.CultureInfo.InvariantCulture)) +
                    IFH.AddSpace(DAT.A.InitCAxisSpindel.ToString(System.Globalization.CultureInfo.InvariantCulture)) +
                    IFH.AddSpace(DAT.A.InitSchritteProUmdrehungCAchsenMotor.ToString(System.Globalization.CultureInfo.InvariantCulture)) +
                    IFH.AddSpace(DAT.A.InitEncoderCAxis.ToString(System.Globalization.CultureInfo.InvariantCulture));
                    s = GetPrivateIniString(PathFilename, CNC_Text, "CAxisParameter", "", CAD_Text);
                    n = CountDelimit(ref s);
                    if (n == 8)
                    {
                        String[] strs;
                        strs = new String[n];
                        GetDelimits(s, strs);
                        DAT.A.InitCAxisActivated = (Int32)Conversion.Val(strs[0]);
                        DAT.A.InitCAxisMode = (Int32)Conversion.Val(strs[1]);
                        DAT.A.InitCAxisFormatwahl = (Int32)Conversion.Val(strs[2]);
                        DAT.A.InitUebersetzungCAxis = (Int32)Conversion.Val(strs[3]);
                        DAT.A.InitCAxisMotor = Conversion.Val(strs[4]);
                        DAT.A.InitCAxisSpindel = Conversion.Val(strs[5]);

                        // Format choice 1 replaces the file's motor and spindle with a fixed pair
                        // picked by the gear index: 0 gives 40 and 18, 1 gives 60 and 20, 2 gives
                        // 16 and 32; any other index keeps the file values.
                        if (DAT.A.InitCAxisFormatwahl == 1)
                        {
                            if (DAT.A.InitUebersetzungCAxis == 0)
                            {
                                DAT.A.InitCAxisMotor = 40.0;
                                DAT.A.InitCAxisSpindel = 18.0;
                            }
                            else if (DAT.A.InitUebersetzungCAxis == 1)
                            {
                                DAT.A.InitCAxisMotor = 60.0;
                                DAT.A.InitCAxisSpindel = 20.0;
                            }
                            else if (DAT.A.InitUebersetzungCAxis == 2)
                            {
                                DAT.A.InitCAxisMotor = 16.0;
                                DAT.A.InitCAxisSpindel = 32.0;
                            }
                        }
                        // The pair is passed by ref to MAGL.Allgemein.Swap before steps and
                        // encoder are stored; the final C factor uses the pair as that call leaves
                        // it.
                        MAGL.Allgemein.Swap(ref DAT.A.InitCAxisMotor, ref DAT.A.InitCAxisSpindel);
                        DAT.A.InitSchritteProUmdrehungCAchsenMotor = (Int32)Conversion.Val(strs[6]);
                        DAT.A.InitEncoderCAxis = (Int32)Conversion.Val(strs[7]);
                    }
                    else
                    {
                        DAT.A.SaveIniFlag = true;
                    }
                }
                else if (DAT.A.InitIndexBAE == 1)
                {
                    CAD_Text = DAT.A.InitCAxisActivated.ToString(System.Globalization.CultureInfo.InvariantCulture) +
                    IFH.AddSpace(DAT.A.InitCAxisMode.ToString(System.Globalization.CultureInfo.InvariantCulture)) +
                    IFH.AddSpace(DAT.A.InitCAxisFormatwahl.ToString(System.Globalization.CultureInfo.InvariantCulture)) +
                    IFH.AddSpace(DAT.A.InitUebersetzungCAxis.ToString(System.Globalization.CultureInfo.InvariantCulture)) +
                    IFH.AddSpace(DAT.A.InitCAxisMotor.ToString(System.Globalization.CultureInfo.InvariantCulture)) +
                    IFH.AddSpace(DAT.A.InitCAxisSpindel.ToString(System.Globalization.CultureInfo.InvariantCulture)) +
                    IFH.AddSpace(DAT.A.InitSchritteProUmdrehungCAchsenMotor.ToString(System.Globalization.CultureInfo.InvariantCulture)) +
                    IFH.AddSpace(DAT.A.InitEncoderCAxis.ToString(System.Globalization.CultureInfo.InvariantCulture));
                    s = GetPrivateIniString(PathFilename, CNC_Text, "HighPowerCAxisParameter", "", CAD_Text);
                    n = CountDelimit(ref s);
                    if (n == 8)
                    {
                        String[] strs;
                        strs = new String[n];
                        GetDelimits(s, strs);
                        // In this branch the first field goes to InitServoCAxisActivated; the
                        // other seven fields are handled as in CAxisParameter.
                        DAT.A.InitServoCAxisActivated = (Int32)Conversion.Val(strs[0]);
                        DAT.A.InitCAxisMode = (Int32)Conversion.Val(strs[1]);
                        DAT.A.InitCAxisFormatwahl = (Int32)Conversion.Val(strs[2]);
                        DAT.A.InitUebersetzungCAxis = (Int32)Conversion.Val(strs[3]);
                        DAT.A.InitCAxisMotor = Conversion.Val(strs[4]);
                        DAT.A.InitCAxisSpindel = Conversion.Val(strs[5]);

                        if (DAT.A.InitCAxisFormatwahl == 1)
                        {
                            if (DAT.A.InitUebersetzungCAxis == 0)
                            {
                                DAT.A.InitCAxisMotor = 40.0;
                                DAT.A.InitCAxisSpindel = 18.0;
                            }
                            else if (DAT.A.InitUebersetzungCAxis == 1)
                            {
                                DAT.A.InitCAxisMotor = 60.0;
                                DAT.A.InitCAxisSpindel = 20.0;
                            }
                            else if (DAT.A.InitUebersetzungCAxis == 2)
                            {
                                DAT.A.InitCAxisMotor = 16.0;
                                DAT.A.InitCAxisSpindel = 32.0;
                            }
                        }
                        MAGL.Allgemein.Swap(ref DAT.A.InitCAxisMotor, ref DAT.A.InitCAxisSpindel);
                        DAT.A.InitSchritteProUmdrehungCAchsenMotor = (Int32)Conversion.Val(strs[6]);
                        DAT.A.InitEncoderCAxis = (Int32)Conversion.Val(strs[7]);
                    }
                    else
                    {
                        DAT.A.SaveIniFlag = true;
                    }
                }

                // RampHighPowerCAxis holds the normal and emergency-stop servo ramps; it and the
                // keys below are read whatever the BAE index.
                CAD_Text = DAT.A.InitServoRampe.ToString(System.Globalization.CultureInfo.InvariantCulture) +
            IFH.AddSpace(DAT.A.InitServoRampeNothalt.ToString(System.Globalization.CultureInfo.InvariantCulture));
                s = GetPrivateIniString(PathFilename, CNC_Text, "RampHighPowerCAxis", "", CAD_Text);
                n = CountDelimit(ref s);
                if (n == 2)
                {
                    String[] strs;
                    strs = new String[n];
                    GetDelimits(s, strs);
                    DAT.A.InitServoRampe = (Int32)Conversion.Val(strs[0]);
                    DAT.A.InitServoRampeNothalt = (Int32)Conversion.Val(strs[1]);
                }
                else
                {
                    DAT.A.SaveIniFlag = true;
                }

                // MaxRpmCAxis is a single truncated integer.
                s = DAT.A.InitMaxDrehzahlCAchse.ToString(System.Globalization.CultureInfo.InvariantCulture);
                s = GetPrivateIniString(PathFilename, CNC_Text, "MaxRpmCAxis", "", s);
                n = CountDelimit(ref s);
                if (n == 1)
                {
                    String[] strs;
                    strs = new String[n];
                    GetDelimits(s, strs);
                    DAT.A.InitMaxDrehzahlCAchse = (Int32)Conversion.Val(strs[0]);
                }
                else
                {
                    DAT.A.SaveIniFlag = true;
                }

                // Each spindle key fills one BaeValuesInit slot with minimum speed and its
                // voltage, then maximum speed and its voltage; the three keys use slots 4, 5 and
                // 3, so BaeValuesInit needs at least six entries.
                CAD_Text = DAT.A.BaeValuesInit[4].DrehzahlMin.ToString(System.Globalization.CultureInfo.InvariantCulture) +
            IFH.AddSpace(DAT.A.BaeValuesInit[4].SpannungMin.ToString(System.Globalization.CultureInfo.InvariantCulture)) +
            IFH.AddSpace(DAT.A.BaeValuesInit[4].DrehzahlMax.ToString(System.Globalization.CultureInfo.InvariantCulture)) +
            IFH.AddSpace(DAT.A.BaeValuesInit[4].SpannungMax.ToString(System.Globalization.CultureInfo.InvariantCulture));
                s = GetPrivateIniString(PathFilename, CNC_Text, "HighSpeedSpindles", "", CAD_Text);
                n = CountDelimit(ref s);
                if (n == 4)
                {
                    String[] strs;
                    strs = new String[n];
                    GetDelimits(s, strs);
                    DAT.A.BaeValuesInit[4].DrehzahlMin = (Int32)Conversion.Val(strs[0]);
                    DAT.A.BaeValuesInit[4].SpannungMin = (float)Conversion.Val(strs[1]);
                    DAT.A.BaeValuesInit[4].DrehzahlMax = (Int32)Conversion.Val(strs[2]);
                    DAT.A.BaeValuesInit[4].SpannungMax = (float)Conversion.Val(strs[3]);
                }
                else
                {
                    DAT.A.SaveIniFlag = true;
                }

                CAD_Text = DAT.A.BaeValuesInit[5].DrehzahlMin.ToString(System.Globalization.CultureInfo.InvariantCulture) +
                    IFH.AddSpace(DAT.A.BaeValuesInit[5].SpannungMin.ToString(System.Globalization.CultureInfo.InvariantCulture)) +
                    IFH.AddSpace(DAT.A.BaeValuesInit[5].DrehzahlMax.ToString(System.Globalization.CultureInfo.InvariantCulture)) +
                    IFH.AddSpace(DAT.A.BaeValuesInit[5].SpannungMax.ToString(System.Globalization.CultureInfo.InvariantCulture));
                s = GetPrivateIniString(PathFilename, CNC_Text, "3PhaseSpindle", "", CAD_Text);
                n = CountDelimit(ref s);
                if (n == 4)
                {
                    String[] strs;
                    strs = new String[n];
                    GetDelimits(s, strs);
                    DAT.A.BaeValuesInit[5].DrehzahlMin = (Int32)Conversion.Val(strs[0]);
                    DAT.A.BaeValuesInit[5].SpannungMin = (float)Conversion.Val(strs[1]);
                    DAT.A.BaeValuesInit[5].DrehzahlMax = (Int32)Conversion.Val(strs[2]);
                    DAT.A.BaeValuesInit[5].SpannungMax = (float)Conversion.Val(strs[3]);
                }
                else
                {
                    DAT.A.SaveIniFlag = true;
                }

                CAD_Text = DAT.A.BaeValuesInit[3].DrehzahlMin.ToString(System.Globalization.CultureInfo.InvariantCulture) +
                    IFH.AddSpace(DAT.A.BaeValuesInit[3].SpannungMin.ToString(System.Globalization.CultureInfo.InvariantCulture)) +
                    IFH.AddSpace(DAT.A.BaeValuesInit[3].DrehzahlMax.ToString(System.Globalization.CultureInfo.InvariantCulture)) +
                    IFH.AddSpace(DAT.A.BaeValuesInit[3].SpannungMax.ToString(System.Globalization.CultureInfo.InvariantCulture));
                s = GetPrivateIniString(PathFilename, CNC_Text, "Osada", "", CAD_Text);
                n = CountDelimit(ref s);
                if (n == 4)
                {
                    String[] strs;
                    strs = new String[n];
                    GetDelimits(s, strs);
                    DAT.A.BaeValuesInit[3].DrehzahlMin = (Int32)Conversion.Val(strs[0]);
                    DAT.A.BaeValuesInit[3].SpannungMin = (float)Conversion.Val(strs[1]);
                    DAT.A.BaeValuesInit[3].DrehzahlMax = (Int32)Conversion.Val(strs[2]);
                    DAT.A.BaeValuesInit[3].SpannungMax = (float)Conversion.Val(strs[3]);
                }
                else
                {
                    DAT.A.SaveIniFlag = true;
                }
            }

            if ((Sections & 1024u) == 1024u)
            {
                // ToolChanger reads whether a changer is present, the active tool, and the size,
                // length and U position of tools 1 to 20.
                CNC_Text = "ToolChanger";

                s = DAT.A.InitCheckWzWechsel.ToString(System.Globalization.CultureInfo.InvariantCulture);
                s = GetPrivateIniString(PathFilename, CNC_Text, "ToolChangerPresent", "", s);
                n = CountDelimit(ref s);
                if (n == 1)
                {
                    String[] strs;
                    strs = new String[n];
                    GetDelimits(s, strs);
                    if ((Int32)Conversion.Val(strs[0]) == 0)
                        DAT.A.InitCheckWzWechsel = false;
                    else
                        DAT.A.InitCheckWzWechsel = true;
                }

                s = DAT.A.ActiveTool.ToString(System.Globalization.CultureInfo.InvariantCulture);
                s = GetPrivateIniString(PathFilename, CNC_Text, "ActiveTool", "", s);
                n = CountDelimit(ref s);
                if (n == 1)
                {
                    String[] strs;
                    strs = new String[n];
                    GetDelimits(s, strs);
                    DAT.A.ActiveTool = (Int32)Conversion.Val(strs[0]);
                }

                // Tool i fills ToolsPos[i] for i from 1 to 20, so ToolsPos needs at least 21
                // slots; for these positive numbers i.ToString() gives plain digits.
                for (i = 1; i <= 20; i++)
                {
                    s = DAT.A.ToolsPos[i].Size.ToString(System.Globalization.CultureInfo.InvariantCulture);
                    s = GetPrivateIniString(PathFilename, CNC_Text, "Tool " + i.ToString(), "", s);
                    n = CountDelimit(ref s);
                    if (n == 1)
                    {
                        String[] strs;
                        strs = new String[n];
                        GetDelimits(s, strs);
                        // Sizes, and below lengths, U positions and the two U offsets, are all in
                        // hundredths.
                        DAT.A.ToolsPos[i].Size = Conversion.Val(strs[0]) / 100.0;
                    }
                }

                s = DAT.A.InitCheckWzKorrErw_aktiv.ToString(System.Globalization.CultureInfo.InvariantCulture);
                s = GetPrivateIniString(PathFilename, CNC_Text, "FixedToolCorrection", "", s);
                n = CountDelimit(ref s);
                if (n == 1)
                {
                    String[] strs;
                    strs = new String[n];
                    GetDelimits(s, strs);
                    // Both outcomes clear InitCheckWzKorrEinf_aktiv, so a valid
                    // FixedToolCorrection line leaves the simple correction off and only chooses
                    // whether the extended one is on.
                    if ((Int32)Conversion.Val(strs[0]) == 0)
                    {
                        DAT.A.InitCheckWzKorrErw_aktiv = false;
                        DAT.A.InitCheckWzKorrEinf_aktiv = false;
                    }
                    else
                    {
                        DAT.A.InitCheckWzKorrErw_aktiv = true;
                        DAT.A.InitCheckWzKorrEinf_aktiv = false;
                    }
                }

                for (i = 1; i <= 20; i++)
                {
                    s = DAT.A.ToolsPos[i].Length.ToString(System.Globalization.CultureInfo.InvariantCulture);
                    s = GetPrivateIniString(PathFilename, CNC_Text, "ToolLength " + i.ToString(), "", s);
                    n = CountDelimit(ref s);
                    if (n == 1)
                    {
                        String[] strs;
                        strs = new String[n];
                        GetDelimits(s, strs);
                        DAT.A.ToolsPos[i].Length = Conversion.Val(strs[0]) / 100.0;
                    }
                }

                // This loop counts with j instead of i over the same 1-to-20 range.
                for (j = 1; j <= 20; j++)
                {
                    s = DAT.A.ToolsPos[j].UPos.ToString(System.Globalization.CultureInfo.InvariantCulture);
                    s = GetPrivateIniString(PathFilename, CNC_Text, "UPos " + j.ToString(), "", s);
                    n = CountDelimit(ref s);
                    if (n == 1)
                    {
                        String[] strs;
                        strs = new String[n];
                        GetDelimits(s, strs);
                        DAT.A.ToolsPos[j].UPos = Conversion.Val(strs[0]) / 100.0;
                    }
                }

                // UPosFor and UPosBack hold hundredths amounts stored in AddToUPos and
                // SubFromUPos.
                s = DAT.A.AddToUPos.ToString(System.Globalization.CultureInfo.InvariantCulture);
                s = GetPrivateIniString(PathFilename, CNC_Text, "UPosFor", "", s);
                n = CountDelimit(ref s);
                if (n == 1)
                {
                    String[] strs;
                    strs = new String[n];
                    GetDelimits(s, strs);
                    DAT.A.AddToUPos = Conversion.Val(strs[0]) / 100.0;
                }

                s = DAT.A.SubFromUPos.ToString(System.Globalization.CultureInfo.InvariantCulture);
                s = GetPrivateIniString(PathFilename, CNC_Text, "UPosBack", "", s);
                n = CountDelimit(ref s);
                if (n == 1)
                {
                    String[] strs;
                    strs = new String[n];
                    GetDelimits(s, strs);
                    DAT.A.SubFromUPos = Conversion.Val(strs[0]) / 100.0;
                }
            }

            if ((Sections & 2048u) == 2048u)
            {
                // Turning reads SpindleFailure into the three InitSpielSchritte values in
                // hundredths and raises SaveIniFlag on a wrong field count.
                CNC_Text = "Turning";
                s = DAT.A.InitSpielSchritteX.ToString(System.Globalization.CultureInfo.InvariantCulture) +
                    IFH.AddSpace(DAT.A.InitSpielSchritteY.ToString(System.Globalization.CultureInfo.InvariantCulture)) +
                    IFH.AddSpace(DAT.A.InitSpielSchritteZ.ToString(System.Globalization.CultureInfo.InvariantCulture));
                s = GetPrivateIniString(PathFilename, CNC_Text, "SpindleFailure", "", s);
                n = CountDelimit(ref s);
                if (n == 3)
                {
                    String[] strs;
                    strs = new String[n];
                    GetDelimits(s, strs);
                    DAT.A.InitSpielSchritteX = (float)Conversion.Val(strs[0]) / 100.0F;
                    DAT.A.InitSpielSchritteY = (float)Conversion.Val(strs[1]) / 100.0F;
                    DAT.A.InitSpielSchritteZ = (float)Conversion.Val(strs[2]) / 100.0F;
                }
                else
                {
                    DAT.A.SaveIniFlag = true;
                }
            }

            if ((Sections & 4096u) == 4096u)
            {
                CNC_Text = "Labels";

                for (i = 1; i <= 8; i++)
                {
                    GetPrivateIniString(PathFilename, CNC_Text, "RelaisText" + i, "", DAT.A.InitRelaisText[i - 1]);
                }

                for (i = 1; i <= 8; i++)
                {
                    GetPrivateIniString(PathFilename, CNC_Text, "DINOnText" + i, "", DAT.A.InitDinOnText[i - 1]);
                    GetPrivateIniString(PathFilename, CNC_Text, "DINOffText" + i, "", DAT.A.InitDinOffText[i - 1]);
                }

                GetPrivateIniString(PathFilename, CNC_Text, "SpannungU1", "", DAT.A.InitSpannungU1Text);
                GetPrivateIniString(PathFilename, CNC_Text, "SpannungU1k", "", DAT.A.InitSpannungU1kText);
            }

            if ((Sections & 8192u) == 8192u)
            {
                CNC_Text = "Administrator";
            }

            if ((Sections & 16384u) == 16384u)
            {
                // Relais reads the impulse-relay flag, eight durations and eight messages, with
                // relays numbered 1 to 8 in key names and 0 to 7 in the arrays.
                CNC_Text = "Relais";

                s = DAT.A.InitImpRelaisFlag.ToString(System.Globalization.CultureInfo.InvariantCulture);
                s = GetPrivateIniString(PathFilename, CNC_Text, "ImpulsRelais", "", s);
                n = CountDelimit(ref s);
                if (n == 1)
                {
                    string[] strs;
                    strs = new String[n];
                    GetDelimits(s, strs);
                    DAT.A.InitImpRelaisFlag = (Int32)Conversion.Val(strs[0]);
                }

                for (i = 1; i <= 8; i++)
                {
                    s = DAT.A.InitImpRelaisDuration[i - 1].ToString(System.Globalization.CultureInfo.InvariantCulture);
                    s = GetPrivateIniString(PathFilename, CNC_Text, "ImpulsRelaisDuration " + i.ToString(), "", s);
                    n = CountDelimit(ref s);
                    if (n == 1)
                    {
                        String[] strs;
                        strs = new String[n];
                        GetDelimits(s, strs);
                        // Durations are clamped to 10 to 9999999 on the truncated value, e.g. 5
                        // becomes 10 and 12000000 becomes 9999999.
                        if ((Int32)Conversion.Val(strs[0]) < 10)
                            DAT.A.InitImpRelaisDuration[i - 1] = 10;
                        else if ((Int32)Conversion.Val(strs[0]) > 9999999)
                            DAT.A.InitImpRelaisDuration[i - 1] = 9999999;
                        else
                            DAT.A.InitImpRelaisDuration[i - 1] = (Int32)Conversion.Val(strs[0]);
                    }
                }

                for (i = 1; i <= 8; i++)
                {
                    // A message is taken only when CountDelimit reports exactly one field, and the
                    // stored text is the first entry GetDelimits returns.
                    s = DAT.A.InitImpRelaisMeldung[i - 1];
                    s = GetPrivateIniString(PathFilename, CNC_Text, "ImpulsRelaisMeldung " + i.ToString(), "", s);
                    n = CountDelimit(ref s);
                    if (n == 1)
                    {
                        String[] strs;
                        strs = new String[n];
                        GetDelimits(s, strs);
                        DAT.A.InitImpRelaisMeldung[i - 1] = strs[0];
                    }
                }
            }

            // Neuberechnung
            DAT.A.AchsFaktorC = (360.0 * DAT.A.InitCAxisSpindel
                                   / (DAT.A.InitSchritteProUmdrehungCAchsenMotor
                                   * DAT.A.InitCAxisMotor));

            // AchsFaktorC above is 360 × spindle / (steps × motor), e.g. 360 × 40 / (400 × 18) =
            // 2.0; the division is floating point, so zero steps or motor give infinity or NaN
            // instead of throwing. The U limit is steps times factor, e.g. 1200 × 0.3 = 360.0.
            DAT.A.PosMaxUInit =
            (DAT.A.StepsMaxU * DAT.A.InitAchsFaktorU);
            // The C limit uses the factor computed just before, so it must come after that line;
            // e.g. 1000 steps at factor 2.0 give 2000.0.
            DAT.A.PosMaxCInit =
                (DAT.A.StepsMaxC * DAT.A.AchsFaktorC);
            // The loop covers RefListe[1] to the last entry, skipping slot 0, and multiplies U and
            // C in place, so the result depends on what they held before this call; e.g. a U of
            // 100 just read from the file becomes 30.0 with factor 0.3.
            for (l = 1; l < DAT.A.RefListe.Length; l++)
            {
                DAT.A.RefListe[l].U = DAT.A.RefListe[l].U * DAT.A.InitAchsFaktorU;
                DAT.A.RefListe[l].C = DAT.A.RefListe[l].C * DAT.A.AchsFaktorC;
            }
        }
    }
}
