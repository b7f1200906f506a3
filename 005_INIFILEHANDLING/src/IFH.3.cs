using System;
using System.Linq;
using System.IO;
using Microsoft.VisualBasic;
using DAT;
using MAGL;
using KOSY;
using STRUDAT;

namespace INI_FILE_HANDLING
{
    public partial class IFH
    {
        /// <summary>
        /// Loads the sections picked by the Sections bit mask from the settings file at
        /// PathFilename into DAT.DAT.A. Bits used: 1 DefaultPath, 2 RecentFiles, 4 Coordinates, 8
        /// Colors, 16 Printing, 32 Simulation, 64 Miscellaneous, 128 Advanced, 256 MachiningUnits,
        /// 1024 ToolChanger, 2048 Turning, 4096 Labels, 8192 Administrator, 16384 Relais. Bit 512
        /// is not tested, so setting it changes nothing. For every key, the current field value is
        /// formatted as the default, so a missing key or a key with the wrong number of fields
        /// leaves that field unchanged. The axis recalculation at the end runs for every Sections
        /// value, including 0. ErrorCode is always 0 on return.
        /// </summary>
        public static void LoadIniFile(String PathFilename,
                                       UInt32 Sections,
                                       out Int32 ErrorCode)
        {
            Int32 i, j, l, n = 0;
            String s, CAD_Text, CNC_Text;
            Int32 EndSchalterTypW;
            Int32 UAxisValue1 = 0, UAxisValue2 = 0;
            ErrorCode = 0;
            s = PathFilename;

            // Default folders. A missing key keeps the current folder.
            if ((Sections & 1u) == 1u)
            {
                CNC_Text = "DefaultPath";
                DAT.DAT.A.InitPfade.pCADpfad = GetPrivateIniString(s, CNC_Text, "CAD", "", DAT.DAT.A.InitPfade.pCADpfad);
                DAT.DAT.A.InitPfade.pCNCpfad = GetPrivateIniString(s, CNC_Text, "CNC", "", DAT.DAT.A.InitPfade.pCNCpfad);
                DAT.DAT.A.InitPfade.pDXFpfad = GetPrivateIniString(s, CNC_Text, "DXF", "", DAT.DAT.A.InitPfade.pDXFpfad);
                DAT.DAT.A.InitPfade.pHPGLpfad = GetPrivateIniString(s, CNC_Text, "HPGL", "", DAT.DAT.A.InitPfade.pHPGLpfad);
                DAT.DAT.A.InitPfade.pHPGLpfad = GetPrivateIniString(s, CNC_Text, "HPGL", "", DAT.DAT.A.InitPfade.pHPGLpfad);
                DAT.DAT.A.InitPfade.pSTLpfad = GetPrivateIniString(s, CNC_Text, "STL", "", DAT.DAT.A.InitPfade.pSTLpfad);
                DAT.DAT.A.InitPfade.pABTASTPfad = GetPrivateIniString(s, CNC_Text, "SURFACE", "", DAT.DAT.A.InitPfade.pABTASTPfad);
                DAT.DAT.A.InitPfade.pSYMBOLEpfad = GetPrivateIniString(s, CNC_Text, "SYMBOL", "", DAT.DAT.A.InitPfade.pSYMBOLEpfad);
                DAT.DAT.A.InitPfade.pBILDERpfad = GetPrivateIniString(s, CNC_Text, "BMP", "", DAT.DAT.A.InitPfade.pBILDERpfad);
                DAT.DAT.A.InitPfade.pWERKZEUGE = GetPrivateIniString(s, CNC_Text, "TOOLS", "", DAT.DAT.A.InitPfade.pWERKZEUGE);
            }

            if ((Sections & 2u) == 2u)
            {
                CNC_Text = "RecentFiles";
            }

            if ((Sections & 4u) == 4u)
            {
                CNC_Text = "Coordinates";
                // Fixed settings file under the common application data folder. Only that file
                // uses the 11-field TableSize layout.
                CAD_Text = System.Environment.GetFolderPath(System.Environment.SpecialFolder.CommonApplicationData) + "\\kosy\\kosy7\\nccad7.ini";
                if (s == CAD_Text)
                {
                    CAD_Text = DAT.DAT.A.SonderFormatInit.ToString(System.Globalization.CultureInfo.InvariantCulture) +
                        IFH.AddSpace(DAT.DAT.A.YTischTypInit.ToString(System.Globalization.CultureInfo.InvariantCulture)) +
                        IFH.AddSpace(DAT.DAT.A.ZTischTypInit.ToString(System.Globalization.CultureInfo.InvariantCulture)) +
                        IFH.AddSpace(DAT.DAT.A.PosMaxXInit.ToString(System.Globalization.CultureInfo.InvariantCulture)) +
                        IFH.AddSpace(DAT.DAT.A.PosMaxYInit.ToString(System.Globalization.CultureInfo.InvariantCulture)) +
                        IFH.AddSpace(DAT.DAT.A.PosMaxZInit.ToString(System.Globalization.CultureInfo.InvariantCulture)) +
                        IFH.AddSpace(DAT.DAT.A.StepsMaxU.ToString(System.Globalization.CultureInfo.InvariantCulture)) +
                        IFH.AddSpace(DAT.DAT.A.InitCheckWZL.ToString(System.Globalization.CultureInfo.InvariantCulture)) +
                        IFH.AddSpace(DAT.DAT.A.InitCheckUAchse.ToString(System.Globalization.CultureInfo.InvariantCulture)) +
                        IFH.AddSpace(DAT.DAT.A.InitAutoHomeLaufAn.ToString(System.Globalization.CultureInfo.InvariantCulture)) +
                        IFH.AddSpace(DAT.DAT.A.InitCheckRegeln.ToString(System.Globalization.CultureInfo.InvariantCulture));
                    // The file in the common application data folder holds the 11-field TableSize
                    // line without a C entry. Every other file holds the 12-field form below. The
                    // comparison is an exact, case-sensitive string match on the path.
                    s = GetPrivateIniString(PathFilename, CNC_Text, "TableSize", "", CAD_Text);
                    n = CountDelimit(ref s);
                    // Only a line with exactly 11 fields is used. Any other count keeps all table
                    // values unchanged.
                    if (n == 11)
                    {
                        String[] strs = new String[n];
                        GetDelimits(s, strs);
                        // Only TRUE or WAHR (any case) sets the flag. Any other text leaves
                        // SonderFormatInit as it was, so the flag is never cleared here.
                        if (strs[0].ToUpper() == "TRUE" || strs[0].ToUpper() == "WAHR")
                            DAT.DAT.A.SonderFormatInit = true;
                        DAT.DAT.A.YTischTypInit = (Int32)Conversion.Val(strs[1]);
                        DAT.DAT.A.ZTischTypInit = (Int32)Conversion.Val(strs[2]);
                        // Lengths are stored in hundredths. For example, "30000" becomes 300.0.
                        DAT.DAT.A.PosMaxXInit = Conversion.Val(strs[3]) / 100.0;
                        DAT.DAT.A.PosMaxYInit = Conversion.Val(strs[4]) / 100.0;
                        DAT.DAT.A.PosMaxZInit = Conversion.Val(strs[5]) / 100.0;
                        DAT.DAT.A.StepsMaxU = (Int32)Conversion.Val(strs[6]);
                        if ((Int32)Conversion.Val(strs[7]) == 0)
                            DAT.DAT.A.InitCheckWZL = false;
                        else
                            DAT.DAT.A.InitCheckWZL = true;
                        if ((Int32)Conversion.Val(strs[8]) == 0)
                            DAT.DAT.A.InitCheckUAchse = false;
                        else
                            DAT.DAT.A.InitCheckUAchse = true;
                        // Masked to 0..3. For example, 7 becomes 3 and 4 becomes 0.
                        DAT.DAT.A.InitAutoHomeLaufAn = ((Int32)Conversion.Val(strs[9])) & 3;
                        if ((Int32)Conversion.Val(strs[10]) == 0)
                            DAT.DAT.A.InitCheckRegeln = false;
                        else
                            DAT.DAT.A.InitCheckRegeln = true;
                    }
                }
                else
                {
                    CAD_Text = DAT.DAT.A.SonderFormatInit.ToString(System.Globalization.CultureInfo.InvariantCulture) +
                        IFH.AddSpace(DAT.DAT.A.YTischTypInit.ToString(System.Globalization.CultureInfo.InvariantCulture)) +
                        IFH.AddSpace(DAT.DAT.A.ZTischTypInit.ToString(System.Globalization.CultureInfo.InvariantCulture)) +
                        IFH.AddSpace(DAT.DAT.A.PosMaxXInit.ToString(System.Globalization.CultureInfo.InvariantCulture)) +
                        IFH.AddSpace(DAT.DAT.A.PosMaxYInit.ToString(System.Globalization.CultureInfo.InvariantCulture)) +
                        IFH.AddSpace(DAT.DAT.A.PosMaxZInit.ToString(System.Globalization.CultureInfo.InvariantCulture)) +
                        IFH.AddSpace(DAT.DAT.A.StepsMaxU.ToString(System.Globalization.CultureInfo.InvariantCulture)) +
                        IFH.AddSpace(DAT.DAT.A.PosMaxCInit.ToString(System.Globalization.CultureInfo.InvariantCulture)) +
                        IFH.AddSpace(DAT.DAT.A.InitCheckWZL.ToString(System.Globalization.CultureInfo.InvariantCulture)) +
                        IFH.AddSpace(DAT.DAT.A.InitCheckUAchse.ToString(System.Globalization.CultureInfo.InvariantCulture)) +
                        IFH.AddSpace(DAT.DAT.A.InitAutoHomeLaufAn.ToString(System.Globalization.CultureInfo.InvariantCulture)) +
                        IFH.AddSpace(DAT.DAT.A.InitCheckRegeln.ToString(System.Globalization.CultureInfo.InvariantCulture));

                    s = GetPrivateIniString(PathFilename, CNC_Text, "TableSize", "", CAD_Text);
                    n = CountDelimit(ref s);
                    // 12-field layout: field 7 is the C step count, and the flags move up one
                    // place compared with the 11-field form.
                    if (n == 12)
                    {
                        String[] strs = new String[n];
                        GetDelimits(s, strs);
                        if (strs[0].ToUpper() == "TRUE" || strs[0].ToUpper() == "WAHR")
                            DAT.DAT.A.SonderFormatInit = true;
                        DAT.DAT.A.YTischTypInit = (Int32)Conversion.Val(strs[1]);
                        DAT.DAT.A.ZTischTypInit = (Int32)Conversion.Val(strs[2]);
                        DAT.DAT.A.PosMaxXInit = Conversion.Val(strs[3]) / 100.0;
                        DAT.DAT.A.PosMaxYInit = Conversion.Val(strs[4]) / 100.0;
                        DAT.DAT.A.PosMaxZInit = Conversion.Val(strs[5]) / 100.0;
                        DAT.DAT.A.StepsMaxU = (Int32)Conversion.Val(strs[6]);
                        DAT.DAT.A.StepsMaxC = (Int32)Conversion.Val(strs[7]);
                        DAT.DAT.A.StepsMaxC = 1048575; // Neuer Maximalwert für C-Achse

                        if ((Int32)Conversion.Val(strs[8]) == 0)
                            DAT.DAT.A.InitCheckWZL = false;
                        else
                            DAT.DAT.A.InitCheckWZL = true;
                        if ((Int32)Conversion.Val(strs[9]) == 0)
                            DAT.DAT.A.InitCheckUAchse = false;
                        else
                            DAT.DAT.A.InitCheckUAchse = true;
                        // Same 0..3 mask as in the 11-field form, here from field 10.
                        DAT.DAT.A.InitAutoHomeLaufAn = ((Int32)Conversion.Val(strs[10])) & 3;
                        if ((Int32)Conversion.Val(strs[11]) == 0)
                            DAT.DAT.A.InitCheckRegeln = false;
                        else
                            DAT.DAT.A.InitCheckRegeln = true;
                    }
                }
                CAD_Text = DAT.DAT.A.PosMaxAInit.ToString(System.Globalization.CultureInfo.InvariantCulture) +
                    IFH.AddSpace(DAT.DAT.A.PosMaxBInit.ToString(System.Globalization.CultureInfo.InvariantCulture)) +
                    IFH.AddSpace(DAT.DAT.A.PosMaxVInit.ToString(System.Globalization.CultureInfo.InvariantCulture));

                // The A, B and V limits only change when all three fields are present.
                s = GetPrivateIniString(PathFilename, CNC_Text, "TableSizeABV", "", CAD_Text);
                n = CountDelimit(ref s);
                if (n == 3)
                {
                    String[] strs = new String[n];
                    GetDelimits(s, strs);
                    DAT.DAT.A.PosMaxAInit = Conversion.Val(strs[0]) / 100.0;
                    DAT.DAT.A.PosMaxBInit = Conversion.Val(strs[1]) / 100.0;
                    DAT.DAT.A.PosMaxVInit = Conversion.Val(strs[2]) / 100.0;
                }

                s = DAT.DAT.A.PosMaxWInit.ToString(System.Globalization.CultureInfo.InvariantCulture);
                s = GetPrivateIniString(PathFilename, CNC_Text, "TableSizeW", "", s);
                n = CountDelimit(ref s);
                if (n == 1)
                {
                    String[] strs = new String[n];
                    GetDelimits(s, strs);
                    DAT.DAT.A.PosMaxWInit = Conversion.Val(strs[0]) / 100.0;
                }

                s = DAT.DAT.A.InitIsDrehBank.ToString(System.Globalization.CultureInfo.InvariantCulture);
                s = GetPrivateIniString(PathFilename, CNC_Text, "TableOptions", "", s);
                if ((Int32)Conversion.Val(s) == 0)
                    DAT.DAT.A.InitIsDrehBank = false;
                else
                    DAT.DAT.A.InitIsDrehBank = true;
                s = DAT.DAT.A.InitEndSwitchDir.ToString(System.Globalization.CultureInfo.InvariantCulture);
                s = GetPrivateIniString(PathFilename, CNC_Text, "EndSwitch", "", s);
                // Only the low 8 bits are kept. For example, 0x1FF becomes 0xFF.
                DAT.DAT.A.InitEndSwitchDir = (Int32)Conversion.Val(s) & 0xFF;
                s = DAT.DAT.A.InitNoUEndSwitch.ToString(System.Globalization.CultureInfo.InvariantCulture);
                s = GetPrivateIniString(PathFilename, CNC_Text, "EndSwitchU", "", s);
                if ((Int32)Conversion.Val(s) == 0)
                    DAT.DAT.A.InitNoUEndSwitch = false;
                else
                    DAT.DAT.A.InitNoUEndSwitch = true;

                CAD_Text = DAT.DAT.A.InitOptionsU.ToString(System.Globalization.CultureInfo.InvariantCulture) +
                    IFH.AddSpace(DAT.DAT.A.InitDrehAchsOrientierung.ToString(System.Globalization.CultureInfo.InvariantCulture));

                // A count other than two sets SaveIniFlag so the settings get written back.
                s = GetPrivateIniString(PathFilename, CNC_Text, "UAxisOptions", "", CAD_Text);
                n = CountDelimit(ref s);
                if (n == 2)
                {
                    String[] strs = new String[n];
                    GetDelimits(s, strs);
                    DAT.DAT.A.InitOptionsU = (Int32)Conversion.Val(strs[0]);
                    DAT.DAT.A.InitDrehAchsOrientierung = (Int32)Conversion.Val(strs[1]);
                }
                else
                {
                    DAT.DAT.A.SaveIniFlag = true;
                }

                // The stored positions are in hundredths and restore the last table position.
                CAD_Text = DAT.DAT.A.PosIstX.ToString(System.Globalization.CultureInfo.InvariantCulture) +
                    IFH.AddSpace(DAT.DAT.A.PosIstY.ToString(System.Globalization.CultureInfo.InvariantCulture)) +
                    IFH.AddSpace(DAT.DAT.A.PosIstZ.ToString(System.Globalization.CultureInfo.InvariantCulture)) +
                    IFH.AddSpace(DAT.DAT.A.PosIstU.ToString(System.Globalization.CultureInfo.InvariantCulture)) +
                    IFH.AddSpace(DAT.DAT.A.PosIstC.ToString(System.Globalization.CultureInfo.InvariantCulture));

                s = GetPrivateIniString(PathFilename, CNC_Text, "TablePos", "", CAD_Text);
                n = CountDelimit(ref s);
                if (n == 5)
                {
                    String[] strs = new String[n];
                    GetDelimits(s, strs);
                    DAT.DAT.A.PosIstX = Conversion.Val(strs[0]) / 100.0;
                    DAT.DAT.A.PosIstY = Conversion.Val(strs[1]) / 100.0;
                    DAT.DAT.A.PosIstZ = Conversion.Val(strs[2]) / 100.0;
                    DAT.DAT.A.PosIstU = Conversion.Val(strs[3]) / 100.0;
                    DAT.DAT.A.PosIstC = Conversion.Val(strs[4]) / 100.0;
                }

                CAD_Text = DAT.DAT.A.PosIstA.ToString(System.Globalization.CultureInfo.InvariantCulture) +
                    IFH.AddSpace(DAT.DAT.A.PosIstB.ToString(System.Globalization.CultureInfo.InvariantCulture)) +
                    IFH.AddSpace(DAT.DAT.A.PosIstV.ToString(System.Globalization.CultureInfo.InvariantCulture));

                s = GetPrivateIniString(PathFilename, CNC_Text, "TablePosABV", "", CAD_Text);
                n = CountDelimit(ref s);
                if (n == 3)
                {
                    String[] strs = new String[n];
                    GetDelimits(s, strs);
                    DAT.DAT.A.PosIstA = Conversion.Val(strs[0]) / 100.0;
                    DAT.DAT.A.PosIstB = Conversion.Val(strs[1]) / 100.0;
                    DAT.DAT.A.PosIstV = Conversion.Val(strs[2]) / 100.0;
                }
                s = DAT.DAT.A.PosIstW.ToString(System.Globalization.CultureInfo.InvariantCulture);

                s = GetPrivateIniString(PathFilename, CNC_Text, "TablePosW", "", s);
                n = CountDelimit(ref s);
                if (n == 1)
                {
                    String[] strs = new String[n];
                    GetDelimits(s, strs);
                    DAT.DAT.A.PosIstW = Conversion.Val(strs[0]) / 100.0;
                }

                CAD_Text = DAT.DAT.A.intKosyCOMInit.ToString(System.Globalization.CultureInfo.InvariantCulture) +
                    IFH.AddSpace(DAT.DAT.A.BremsFaktorInit.ToString(System.Globalization.CultureInfo.InvariantCulture)) +
                    IFH.AddSpace(DAT.DAT.A.BremsZFaktorInit.ToString(System.Globalization.CultureInfo.InvariantCulture)) +
                    IFH.AddSpace(DAT.DAT.A.BremsUFaktorInit.ToString(System.Globalization.CultureInfo.InvariantCulture));

                s = GetPrivateIniString(PathFilename, CNC_Text, "TablePara", "", CAD_Text);
                n = CountDelimit(ref s);
                if (n == 4)
                {
                    String[] strs = new String[n];
                    GetDelimits(s, strs);
                    DAT.DAT.A.intKosyCOMInit = (Int32)Conversion.Val(strs[0]);
                    DAT.DAT.A.BremsFaktorInit = (Int32)Conversion.Val(strs[1]);
                    DAT.DAT.A.BremsZFaktorInit = (Int32)Conversion.Val(strs[2]);
                    DAT.DAT.A.BremsUFaktorInit = (Int32)Conversion.Val(strs[3]);
                    // The port number is kept in 1..8. Anything outside, including 0 from
                    // non-numeric text, becomes 1.
                    if ((DAT.DAT.A.intKosyCOMInit < 1) || (DAT.DAT.A.intKosyCOMInit > 8))
                        DAT.DAT.A.intKosyCOMInit = 1;
                }

                CAD_Text = DAT.DAT.A.BremsFaktorInit.ToString(System.Globalization.CultureInfo.InvariantCulture) +
                    IFH.AddSpace(DAT.DAT.A.BremsXFaktorInit.ToString(System.Globalization.CultureInfo.InvariantCulture)) +
                    IFH.AddSpace(DAT.DAT.A.BremsYFaktorInit.ToString(System.Globalization.CultureInfo.InvariantCulture)) +
                    IFH.AddSpace(DAT.DAT.A.BremsZFaktorInit.ToString(System.Globalization.CultureInfo.InvariantCulture)) +
                    IFH.AddSpace(DAT.DAT.A.BremsUFaktorInit.ToString(System.Globalization.CultureInfo.InvariantCulture));

                // SpeedFactor is read after TablePara and overwrites BremsFaktorInit,
                // BremsZFaktorInit and BremsUFaktorInit when it has five fields.
                s = GetPrivateIniString(PathFilename, CNC_Text, "SpeedFactor", "", CAD_Text);
                n = CountDelimit(ref s);
                if (n == 5)
                {
                    String[] strs = new String[n];
                    GetDelimits(s, strs);
                    DAT.DAT.A.BremsFaktorInit = (Int32)Conversion.Val(strs[0]);
                    DAT.DAT.A.BremsXFaktorInit = (Int32)Conversion.Val(strs[1]);
                    DAT.DAT.A.BremsYFaktorInit = (Int32)Conversion.Val(strs[2]);
                    DAT.DAT.A.BremsZFaktorInit = (Int32)Conversion.Val(strs[3]);
                    DAT.DAT.A.BremsUFaktorInit = (Int32)Conversion.Val(strs[4]);
                }

                // Zero points 1 to 20. Index 0 of RefListe is neither read nor written here.
                for (i = 1; i <= 20; i++)
                {
                    CAD_Text = DAT.DAT.A.RefListe[i].X.ToString(System.Globalization.CultureInfo.InvariantCulture) +
                IFH.AddSpace(DAT.DAT.A.RefListe[i].Y.ToString(System.Globalization.CultureInfo.InvariantCulture)) +
                IFH.AddSpace(DAT.DAT.A.RefListe[i].Z.ToString(System.Globalization.CultureInfo.InvariantCulture)) +
                IFH.AddSpace(DAT.DAT.A.RefListe[i].U.ToString(System.Globalization.CultureInfo.InvariantCulture)) +
                IFH.AddSpace(DAT.DAT.A.RefListe[i].C.ToString(System.Globalization.CultureInfo.InvariantCulture)) +
                IFH.AddSpace(DAT.DAT.A.RefListe[i].Bemerkung);

                    s = GetPrivateIniString(PathFilename, CNC_Text, "ZeroPoint " + i.ToString(System.Globalization.CultureInfo.InvariantCulture), "", CAD_Text);
                    n = CountDelimit(ref s);
                    // Fields 0 to 4 are numbers. Everything from field 5 on is the remark, joined
                    // back with single spaces, so a remark may contain spaces. Fewer than six
                    // fields sets SaveIniFlag and keeps the entry.
                    if (n >= 6)
                    {
                        String[] strs = new String[n];
                        GetDelimits(s, strs);
                        DAT.DAT.A.RefListe[i].X = Conversion.Val(strs[0]) / 100.0;
                        DAT.DAT.A.RefListe[i].Y = Conversion.Val(strs[1]) / 100.0;
                        DAT.DAT.A.RefListe[i].Z = Conversion.Val(strs[2]) / 100.0;
                        // U and C are stored raw, not in hundredths. The axis factors at the end
                        // of the method convert them.
                        DAT.DAT.A.RefListe[i].U = Conversion.Val(strs[3]);
                        DAT.DAT.A.RefListe[i].C = Conversion.Val(strs[4]);
                        DAT.DAT.A.RefListe[i].Bemerkung = strs[5].Trim();
                        for (j = 6; j < n; j++)
                        {
                            DAT.DAT.A.RefListe[i].Bemerkung = DAT.DAT.A.RefListe[i].Bemerkung + IFH.AddSpace(strs[j]);
                        }
                        DAT.DAT.A.RefListe[i].Bemerkung = DAT.DAT.A.RefListe[i].Bemerkung.Trim();
                    }
                    else
                    {
                        DAT.DAT.A.SaveIniFlag = true;
                    }
                }

                for (i = 1; i <= 20; i++)
                {
                    CAD_Text = DAT.DAT.A.RefListe[i].A.ToString(System.Globalization.CultureInfo.InvariantCulture) +
                IFH.AddSpace(DAT.DAT.A.RefListe[i].B.ToString(System.Globalization.CultureInfo.InvariantCulture)) +
                IFH.AddSpace(DAT.DAT.A.RefListe[i].V.ToString(System.Globalization.CultureInfo.InvariantCulture));

                    s = GetPrivateIniString(PathFilename, CNC_Text, "ZeroPointABV " + i.ToString(System.Globalization.CultureInfo.InvariantCulture), "", CAD_Text);
                    n = CountDelimit(ref s);
                    // Three or more fields are accepted, and fields past the third are ignored.
                    if (n >= 3)
                    {
                        String[] strs = new String[n];
                        GetDelimits(s, strs);
                        DAT.DAT.A.RefListe[i].A = Conversion.Val(strs[0]) / 100.0;
                        DAT.DAT.A.RefListe[i].B = Conversion.Val(strs[1]) / 100.0;
                        DAT.DAT.A.RefListe[i].V = Conversion.Val(strs[2]) / 100.0;
                    }
                    else
                    {
                        DAT.DAT.A.SaveIniFlag = true;
                    }
                }

                for (i = 1; i <= 20; i++)
                {
                    s = DAT.DAT.A.RefListe[i].A.ToString(System.Globalization.CultureInfo.InvariantCulture);
                    s = GetPrivateIniString(PathFilename, CNC_Text, "ZeroPointW " + i.ToString(System.Globalization.CultureInfo.InvariantCulture), "", s);
                    n = CountDelimit(ref s);
                    // One or more fields are accepted, and only the first is used, in hundredths.
                    if (n >= 1)
                    {
                        String[] strs = new String[n];
                        GetDelimits(s, strs);
                        DAT.DAT.A.RefListe[i].W = (float)Conversion.Val(strs[0]) / 100.0F;
                    }
                    else
                    {
                        DAT.DAT.A.SaveIniFlag = true;
                    }
                }

                CAD_Text = DAT.DAT.A.WLRefX.ToString(System.Globalization.CultureInfo.InvariantCulture) +
            IFH.AddSpace(DAT.DAT.A.WLRefY.ToString(System.Globalization.CultureInfo.InvariantCulture)) +
            IFH.AddSpace(DAT.DAT.A.WLRefZ.ToString(System.Globalization.CultureInfo.InvariantCulture)) +
            IFH.AddSpace(DAT.DAT.A.WLAbsZAlt.ToString(System.Globalization.CultureInfo.InvariantCulture));

                s = GetPrivateIniString(PathFilename, CNC_Text, "ToolLength", "", CAD_Text);
                n = CountDelimit(ref s);
                if (n == 4)
                {
                    String[] strs = new String[n];
                    GetDelimits(s, strs);
                    DAT.DAT.A.WLRefX = Conversion.Val(strs[0]) / 100.0;
                    DAT.DAT.A.WLRefY = Conversion.Val(strs[1]) / 100.0;
                    DAT.DAT.A.WLRefZ = Conversion.Val(strs[2]) / 100.0;
                    DAT.DAT.A.WLAbsZAlt = Conversion.Val(strs[3]) / 100.0;
                }
                s = DAT.DAT.A.WLAbsXAlt.ToString(System.Globalization.CultureInfo.InvariantCulture);
                s = GetPrivateIniString(PathFilename, CNC_Text, "ToolWidth", "", s);
                n = CountDelimit(ref s);
                if (n == 1)
                {
                    String[] strs = new String[n];
                    GetDelimits(s, strs);
                    DAT.DAT.A.WLAbsXAlt = (float)Conversion.Val(strs[0]) / 100.0F;
                }

                s = DAT.DAT.A.NoToolMeasured.ToString(System.Globalization.CultureInfo.InvariantCulture);
                s = GetPrivateIniString(PathFilename, CNC_Text, "ToolMeasured", "", s);
                n = CountDelimit(ref s);
                // Any single-field value sets NoToolMeasured to true. The value itself is not
                // parsed.
                if (n == 1)
                {
                    String[] strs = new String[n];
                    GetDelimits(s, strs);
                    DAT.DAT.A.NoToolMeasured = true;
                }

                s = DAT.DAT.A.InitToolMeasureMode.ToString(System.Globalization.CultureInfo.InvariantCulture);
                s = GetPrivateIniString(PathFilename, CNC_Text, "ToolMeasureMode", "", s);
                n = CountDelimit(ref s);
                if (n == 1)
                {
                    String[] strs = new String[n];
                    GetDelimits(s, strs);
                    DAT.DAT.A.InitToolMeasureMode = (Int32)Conversion.Val(strs[0]);
                }
            }

            if ((Sections & 8u) == 8u)
            {
                CNC_Text = "Colors";

                // Copies the saved defaults into the running colours. No key is read from the
                // Colors section.
                DAT.DAT.A.CoordDisplayBackColor = DAT.DAT.A.InitCoordDisplayBackColor;
                DAT.DAT.A.CoordDisplayForeColor = DAT.DAT.A.InitCoordDisplayForeColor;

            }

            if ((Sections & 16u) == 16u)
            {
                CNC_Text = "Printing";
                CAD_Text = DAT.DAT.A.InitPageMargin.Left.ToString(System.Globalization.CultureInfo.InvariantCulture) +
                IFH.AddSpace(DAT.DAT.A.InitPageMargin.Right.ToString(System.Globalization.CultureInfo.InvariantCulture)) +
                IFH.AddSpace(DAT.DAT.A.InitPageMargin.Top.ToString(System.Globalization.CultureInfo.InvariantCulture)) +
                IFH.AddSpace(DAT.DAT.A.InitPageMargin.Bottom.ToString(System.Globalization.CultureInfo.InvariantCulture));

                s = GetPrivateIniString(PathFilename, CNC_Text, "Page margins", "", CAD_Text);
                n = CountDelimit(ref s);
                if (n == 4)
                {
                    String[] strs = new String[n];
                    GetDelimits(s, strs);
                    DAT.DAT.A.InitPageMargin.Left = (float)Conversion.Val(strs[0]) / 100.0F;
                    DAT.DAT.A.InitPageMargin.Right = (float)Conversion.Val(strs[1]) / 100.0F;
                    DAT.DAT.A.InitPageMargin.Top = (float)Conversion.Val(strs[2]) / 100.0F;
                    DAT.DAT.A.InitPageMargin.Bottom = (float)Conversion.Val(strs[3]) / 100.0F;
                }
                CAD_Text = DAT.DAT.A.InitPrintingFlags.ToString(System.Globalization.CultureInfo.InvariantCulture) +
                    IFH.AddSpace(DAT.DAT.A.InitTechPrintOk.ToString(System.Globalization.CultureInfo.InvariantCulture));
                s = GetPrivateIniString(PathFilename, CNC_Text, "Settings", "", CAD_Text);
                n = CountDelimit(ref s);
                if (n == 2)
                {
                    String[] strs = new String[n];
                    GetDelimits(s, strs);
                    // Only the low three flag bits and the low bit of the tech flag are kept. For
                    // example, 9 becomes 1.
                    DAT.DAT.A.InitPrintingFlags = (Int32)Conversion.Val(strs[0]) & 0x7;
                    DAT.DAT.A.InitTechPrintOk = (Int32)Conversion.Val(strs[1]) & 0x1;
                }

                s = DAT.DAT.A.InitPrintZoomDraw.ToString(System.Globalization.CultureInfo.InvariantCulture);
                s = GetPrivateIniString(PathFilename, CNC_Text, "ScaleDrawing", "", s);
                n = CountDelimit(ref s);
                if (n == 1)
                {
                    string[] strs;
                    strs = new String[n];
                    GetDelimits(s, strs);
                    DAT.DAT.A.InitPrintZoomDraw = (float)Conversion.Val(strs[0]);
                    // A zero, negative or non-numeric scale becomes 1. Other values are rounded to
                    // one decimal: 1.26 → (int)(12.6+0.5)=13 → 1.3.
                    if (DAT.DAT.A.InitPrintZoomDraw <= 0.0F)
                        DAT.DAT.A.InitPrintZoomDraw = 1.0F;
                    else
                    {
                        DAT.DAT.A.InitPrintZoomDraw = (Int32)(DAT.DAT.A.InitPrintZoomDraw * 10.0F + 0.5);
                        DAT.DAT.A.InitPrintZoomDraw = (float)DAT.DAT.A.InitPrintZoomDraw / 10.0F;
                    }
                }

                s = DAT.DAT.A.InitPrintZoomPrinter.ToString(System.Globalization.CultureInfo.InvariantCulture);
                s = GetPrivateIniString(PathFilename, CNC_Text, "ScalePrinter", "", s);
                n = CountDelimit(ref s);
                if (n == 1)
                {
                    string[] strs;
                    strs = new String[n];
                    GetDelimits(s, strs);
                    DAT.DAT.A.InitPrintZoomPrinter = (float)Conversion.Val(strs[0]);
                    if (DAT.DAT.A.InitPrintZoomPrinter <= 0.0F)

                        DAT.DAT.A.InitPrintZoomPrinter = 1.0F;
                    else
                        DAT.DAT.A.InitPrintZoomPrinter = (Int32)(DAT.DAT.A.InitPrintZoomPrinter * 10.0F + 0.5) / 10.0F;
                }

                s = DAT.DAT.A.InitPrintOption.ToString(System.Globalization.CultureInfo.InvariantCulture);
                s = GetPrivateIniString(PathFilename, CNC_Text, "Option", "", s);
                DAT.DAT.A.InitPrintOption = (Int32)Conversion.Val(s);
                // Clamped to 0..2. For example, 5 becomes 2 and -1 becomes 0.
                DAT.DAT.A.InitPrintOption = Math.Min(2, Math.Max(0, DAT.DAT.A.InitPrintOption));

                s = DAT.DAT.A.InitPrintOrientation.ToString(System.Globalization.CultureInfo.InvariantCulture);
                s = GetPrivateIniString(PathFilename, CNC_Text, "Orientation", "", s);
                // Orientation is stored as 0 or -1. Any nonzero text value maps to -1.
                if ((Int32)Conversion.Val(s) == 0)
                    DAT.DAT.A.InitPrintOrientation = 0;
                else
                    DAT.DAT.A.InitPrintOrientation = -1;
            }

            if ((Sections & 32u) == 32u)
            {
                CNC_Text = "Simulation";
            }

            if ((Sections & 64u) == 64u)
            {
                CNC_Text = "Miscellaneous";
                s = DAT.DAT.A.InitDxfInchFlag.ToString(System.Globalization.CultureInfo.InvariantCulture) +
                    IFH.AddSpace(DAT.DAT.A.InitHpglInchFlag.ToString(System.Globalization.CultureInfo.InvariantCulture));
                s = GetPrivateIniString(PathFilename, CNC_Text, "File-Import", "", s);
                n = CountDelimit(ref s);
                if (n == 2)
                {
                    String[] strs;
                    strs = new String[n];
                    GetDelimits(s, strs);
                    DAT.DAT.A.InitDxfInchFlag = (Int32)Conversion.Val(strs[0]);
                    DAT.DAT.A.InitHpglInchFlag = (Int32)Conversion.Val(strs[1]);
                }
                s = DAT.DAT.A.InitDxfInType.ToString(System.Globalization.CultureInfo.InvariantCulture);
                s = GetPrivateIniString(PathFilename, CNC_Text, "DxfImportType", "", s);
                DAT.DAT.A.InitDxfInType = (Int32)Conversion.Val(s);

                s = DAT.DAT.A.InitZaehlerStart.ToString(System.Globalization.CultureInfo.InvariantCulture) +
                    IFH.AddSpace(DAT.DAT.A.InitZaehlerSchritt.ToString(System.Globalization.CultureInfo.InvariantCulture)) +
                    IFH.AddSpace(DAT.DAT.A.ZaehlerAktuell.ToString(System.Globalization.CultureInfo.InvariantCulture));
                s = GetPrivateIniString(PathFilename, CNC_Text, "Counter", "", s);
                n = CountDelimit(ref s);
                if (n == 3)
                {
                    String[] strs;
                    strs = new String[n];
                    GetDelimits(s, strs);
                    DAT.DAT.A.InitZaehlerStart = Conversion.Val(strs[0]);
                    DAT.DAT.A.InitZaehlerSchritt = Conversion.Val(strs[1]);
                    DAT.DAT.A.ZaehlerAktuell = Conversion.Val(strs[2]);
                }

                CAD_Text = DAT.DAT.A.InitArcAngle.ToString(System.Globalization.CultureInfo.InvariantCulture) +
                IFH.AddSpace(DAT.DAT.A.InitArcTolerance.ToString(System.Globalization.CultureInfo.InvariantCulture)) +
                IFH.AddSpace(DAT.DAT.A.InitUseArcAngle.ToString(System.Globalization.CultureInfo.InvariantCulture));
                s = GetPrivateIniString(PathFilename, CNC_Text, "Arc", "", CAD_Text);
                n = CountDelimit(ref s);
                if (n == 3)
                {
                    String[] strs;
                    strs = new String[n];
                    GetDelimits(s, strs);
                    DAT.DAT.A.InitArcAngle = (Int32)Conversion.Val(strs[0]);
                    DAT.DAT.A.InitArcTolerance = (Int32)Conversion.Val(strs[1]);
                    if ((Int32)Conversion.Val(strs[2]) == 0)
                        DAT.DAT.A.InitUseArcAngle = false;
                    else
                        DAT.DAT.A.InitUseArcAngle = true;
                }

                CAD_Text = DAT.DAT.A.InitAnzahlCopyX.ToString(System.Globalization.CultureInfo.InvariantCulture) +
                    IFH.AddSpace(DAT.DAT.A.InitAnzahlCopyY.ToString(System.Globalization.CultureInfo.InvariantCulture));
                s = GetPrivateIniString(PathFilename, CNC_Text, "Copies", "", CAD_Text);
                n = CountDelimit(ref s);
                if (n == 2)
                {
                    String[] strs;
                    strs = new String[n];
                    GetDelimits(s, strs);
                    DAT.DAT.A.InitAnzahlCopyX = (Int32)Conversion.Val(strs[0]);
                    DAT.DAT.A.InitAnzahlCopyY = (Int32)Conversion.Val(strs[1]);
                }
                // Copy mode is switched on when either count is positive. It is never switched off
                // here.
                if (DAT.DAT.A.InitAnzahlCopyX > 0 || DAT.DAT.A.InitAnzahlCopyY > 0)
                    DAT.DAT.A.InitCopyActive = true;

                CAD_Text = DAT.DAT.A.InitXRefOffset.ToString(System.Globalization.CultureInfo.InvariantCulture) +
                    IFH.AddSpace(DAT.DAT.A.InitYRefOffset.ToString(System.Globalization.CultureInfo.InvariantCulture));
                s = GetPrivateIniString(PathFilename, CNC_Text, "CopyOffset", "", CAD_Text);
                n = CountDelimit(ref s);
                if (n == 2)
                {
                    String[] strs;
                    strs = new String[n];
                    GetDelimits(s, strs);
                    DAT.DAT.A.InitXRefOffset = (float)Conversion.Val(strs[0]) / 100.0F;
                    DAT.DAT.A.InitYRefOffset = (float)Conversion.Val(strs[1]) / 100.0F;
                }

                s = DAT.DAT.A.InitUseSpooler.ToString(System.Globalization.CultureInfo.InvariantCulture);
                s = GetPrivateIniString(PathFilename, CNC_Text, "Spooler", "", s);
                n = CountDelimit(ref s);
                if (n == 1)
                {
                    String[] strs;
                    strs = new String[n];
                    GetDelimits(s, strs);
                    if ((Int32)Conversion.Val(strs[0]) == 0)
                        DAT.DAT.A.InitUseSpooler = false;
                    else
                        DAT.DAT.A.InitUseSpooler = true;
                }

                s = DAT.DAT.A.InitUseLookAhead.ToString(System.Globalization.CultureInfo.InvariantCulture);
                s = GetPrivateIniString(PathFilename, CNC_Text, "LookAhead", "", s);
                n = CountDelimit(ref s);
                if (n == 1)
                {
                    String[] strs;
                    strs = new String[n];
                    GetDelimits(s, strs);
                    if ((Int32)Conversion.Val(strs[0]) == 0)
                        DAT.DAT.A.InitUseLookAhead = false;
                    else
                        DAT.DAT.A.InitUseLookAhead = true;
                }

                s = DAT.DAT.A.InitStartSpoolRamSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
                s = GetPrivateIniString(PathFilename, CNC_Text, "StartSpoolSize", "", s);
                DAT.DAT.A.InitStartSpoolRamSize = (Int32)Conversion.Val(s);
                // Clamped to 0..31.
                DAT.DAT.A.InitStartSpoolRamSize = Math.Min(Math.Max(DAT.DAT.A.InitStartSpoolRamSize, 0), 31);

                s = DAT.DAT.A.InitUseHelix.ToString(System.Globalization.CultureInfo.InvariantCulture);
                s = GetPrivateIniString(PathFilename, CNC_Text, "HelixInUse", "", s);
                n = CountDelimit(ref s);
                if (n == 1)
                {
                    String[] strs;
                    strs = new String[n];
                    GetDelimits(s, strs);
                    if ((Int32)Conversion.Val(strs[0]) == 0)
                        DAT.DAT.A.InitUseHelix = false;
                    else
                        DAT.DAT.A.InitUseHelix = true;
                }
                s = DAT.DAT.A.InitHelixRadiusPercent.ToString(System.Globalization.CultureInfo.InvariantCulture);
                s = GetPrivateIniString(PathFilename, CNC_Text, "HelixRadius", "", s);
                n = CountDelimit(ref s);
                if (n == 1)
                {
                    String[] strs;
                    strs = new String[n];
                    GetDelimits(s, strs);
                    DAT.DAT.A.InitHelixRadiusPercent = (Int32)Conversion.Val(strs[0]);
                    // Clamped to 10..100 percent.
                    DAT.DAT.A.InitHelixRadiusPercent = Math.Min(Math.Max(DAT.DAT.A.InitHelixRadiusPercent, 10), 100);
                }

                s = DAT.DAT.A.InitStandardBemassFontHeight.ToString(System.Globalization.CultureInfo.InvariantCulture);
                s = GetPrivateIniString(PathFilename, CNC_Text, "StandardBemassFontHeight", "", s);
                n = CountDelimit(ref s);
                if (n == 1)
                {
                    String[] strs;
                    strs = new String[n];
                    GetDelimits(s, strs);
                    DAT.DAT.A.InitStandardBemassFontHeight = Conversion.Val(strs[0]) / 100.0;
                }
                s = DAT.DAT.A.InitFontUnit.ToString(System.Globalization.CultureInfo.InvariantCulture);
                s = GetPrivateIniString(PathFilename, CNC_Text, "FontUnit", "", s);
                n = CountDelimit(ref s);
                if (n == 1)
                {
                    String[] strs;
                    strs = new String[n];
                    GetDelimits(s, strs);
                    DAT.DAT.A.InitFontUnit = (Int32)Conversion.Val(strs[0]);
                }

            }

            if ((Sections & 128u) == 128u)
            {
                CNC_Text = "Advanced";
                // Ramps -----------------------------------
                CAD_Text = DAT.DAT.A.InitKosyRampe.ToString(System.Globalization.CultureInfo.InvariantCulture) +
                    IFH.AddSpace(DAT.DAT.A.InitURampe.ToString(System.Globalization.CultureInfo.InvariantCulture));
                s = GetPrivateIniString(PathFilename, CNC_Text, "Ramps", "", CAD_Text);
                n = CountDelimit(ref s);
                if (n == 2)
                {
                    String[] strs;
                    strs = new String[n];
                    GetDelimits(s, strs);
                    DAT.DAT.A.InitKosyRampe = (Int32)Conversion.Val(strs[0]);
                    DAT.DAT.A.InitURampe = (Int32)Conversion.Val(strs[1]);
                }
                CAD_Text = DAT.DAT.A.InitKosyRampeStart.ToString(System.Globalization.CultureInfo.InvariantCulture) +
                    IFH.AddSpace(DAT.DAT.A.InitURampeStart.ToString(System.Globalization.CultureInfo.InvariantCulture));
                s = GetPrivateIniString(PathFilename, CNC_Text, "RampStart", "", CAD_Text);
                n = CountDelimit(ref s);
                if (n == 2)
                {
                    String[] strs;
                    strs = new String[n];
                    GetDelimits(s, strs);
                    DAT.DAT.A.InitKosyRampeStart = (Int32)Conversion.Val(strs[0]);
                    DAT.DAT.A.InitURampeStart = (Int32)Conversion.Val(strs[1]);
                }
                // High Speed maximum velocities ----------------
                CAD_Text = DAT.DAT.A.InitVG00Max1Achs.ToString(System.Globalization.CultureInfo.InvariantCulture) +
                    IFH.AddSpace(DAT.DAT.A.InitVG00Max2Achs.ToString(System.Globalization.CultureInfo.InvariantCulture)) +
                    IFH.AddSpace(DAT.DAT.A.InitVG00Max3Achs.ToString(System.Globalization.CultureInfo.InvariantCulture)) +
                    IFH.AddSpace(DAT.DAT.A.InitVG00Max4Achs.ToString(System.Globalization.CultureInfo.InvariantCulture)) +
                    IFH.AddSpace(DAT.DAT.A.InitVGDrehenMaxU.ToString(System.Globalization.CultureInfo.InvariantCulture));
                s = GetPrivateIniString(PathFilename, CNC_Text, "G00Max", "", CAD_Text);
                n = CountDelimit(ref s);
                if (n == 5)
                {
                    String[] strs;
                    strs = new String[n];
                    GetDelimits(s, strs);
                    DAT.DAT.A.InitVG00Max1Achs = (Int32)Conversion.Val(strs[0]);
                    DAT.DAT.A.InitVG00Max2Achs = (Int32)Conversion.Val(strs[1]);
                    DAT.DAT.A.InitVG00Max3Achs = (Int32)Conversion.Val(strs[2]);
                    DAT.DAT.A.InitVG00Max4Achs = (Int32)Conversion.Val(strs[3]);
                    DAT.DAT.A.InitVGDrehenMaxU = (Int32)Conversion.Val(strs[4]);
                }
                CAD_Text = DAT.DAT.A.InitVG01Max1Achs.ToString(System.Globalization.CultureInfo.InvariantCulture) +
                    IFH.AddSpace(DAT.DAT.A.InitVG01Max2Achs.ToString(System.Globalization.CultureInfo.InvariantCulture)) +
                    IFH.AddSpace(DAT.DAT.A.InitVG01Max3Achs.ToString(System.Globalization.CultureInfo.InvariantCulture)) +
                    IFH.AddSpace(DAT.DAT.A.InitVG01Max4Achs.ToString(System.Globalization.CultureInfo.InvariantCulture)) +
                    IFH.AddSpace(DAT.DAT.A.InitVGKreisMax.ToString(System.Globalization.CultureInfo.InvariantCulture));
                s = GetPrivateIniString(PathFilename, CNC_Text, "G01Max", "", CAD_Text);
                n = CountDelimit(ref s);
                if (n == 5)
                {
                    String[] strs;
                    strs = new String[n];
                    GetDelimits(s, strs);
                    DAT.DAT.A.InitVG01Max1Achs = (Int32)Conversion.Val(strs[0]);
                    DAT.DAT.A.InitVG01Max2Achs = (Int32)Conversion.Val(strs[1]);
                    DAT.DAT.A.InitVG01Max3Achs = (Int32)Conversion.Val(strs[2]);
                    DAT.DAT.A.InitVG01Max4Achs = (Int32)Conversion.Val(strs[3]);
                    DAT.DAT.A.InitVGKreisMax = (Int32)Conversion.Val(strs[4]);
                }

                // Machine axis factors --------------------------------
                CAD_Text = DAT.DAT.A.InitAchsFaktorX.ToString(System.Globalization.CultureInfo.InvariantCulture) +
                    IFH.AddSpace(DAT.DAT.A.InitAchsFaktorY.ToString(System.Globalization.CultureInfo.InvariantCulture)) +
                    IFH.AddSpace(DAT.DAT.A.InitAchsFaktorZ.ToString(System.Globalization.CultureInfo.InvariantCulture)) +
                    IFH.AddSpace(DAT.DAT.A.InitAchsFaktorU.ToString(System.Globalization.CultureInfo.InvariantCulture));
                // Axis factors are stored in hundredths. For example, "1" becomes 0.01. The end
                // switch and U axis blocks below depend on these values.
                s = GetPrivateIniString(PathFilename, CNC_Text, "AxisFactor", "", CAD_Text);
                n = CountDelimit(ref s);
                if (n == 4)
                {
                    String[] strs;
                    strs = new String[n];
                    GetDelimits(s, strs);
                    DAT.DAT.A.InitAchsFaktorX = Conversion.Val(strs[0]) / 100.0;
                    DAT.DAT.A.InitAchsFaktorY = Conversion.Val(strs[1]) / 100.0;
                    DAT.DAT.A.InitAchsFaktorZ = Conversion.Val(strs[2]) / 100.0;
                    DAT.DAT.A.InitAchsFaktorU = Conversion.Val(strs[3]) / 100.0;
                }
                // Machine axis factors (ABV-Option) --------------------------------
                CAD_Text = DAT.DAT.A.InitAchsFaktorA.ToString(System.Globalization.CultureInfo.InvariantCulture) +
                    IFH.AddSpace(DAT.DAT.A.InitAchsFaktorB.ToString(System.Globalization.CultureInfo.InvariantCulture)) +
                    IFH.AddSpace(DAT.DAT.A.InitAchsFaktorV.ToString(System.Globalization.CultureInfo.InvariantCulture));
                s = GetPrivateIniString(PathFilename, CNC_Text, "AxisFactorABV", "", CAD_Text);
                n = CountDelimit(ref s);
                if (n == 3)
                {
                    String[] strs;
                    strs = new String[n];
                    GetDelimits(s, strs);
                    DAT.DAT.A.InitAchsFaktorA = Conversion.Val(strs[0]) / 100.0;
                    DAT.DAT.A.InitAchsFaktorB = Conversion.Val(strs[1]) / 100.0;
                    DAT.DAT.A.InitAchsFaktorV = Conversion.Val(strs[2]) / 100.0;
                }

                s = DAT.DAT.A.InitAchsFaktorUExt.ToString(System.Globalization.CultureInfo.InvariantCulture);
                s = GetPrivateIniString(PathFilename, CNC_Text, "AnglePerPulse", "", s);
                n = CountDelimit(ref s);
                if (n == 1)
                {
                    String[] strs;
                    strs = new String[n];
                    GetDelimits(s, strs);
                    DAT.DAT.A.InitAchsFaktorUExt = Conversion.Val(strs[0]) / 100.0;
                }


                CAD_Text = DAT.DAT.A.InitWinkel45Min.ToString(System.Globalization.CultureInfo.InvariantCulture) +
                IFH.AddSpace(DAT.DAT.A.InitWinkel45Max.ToString(System.Globalization.CultureInfo.InvariantCulture)) +
                IFH.AddSpace(DAT.DAT.A.InitWinkel45VG.ToString(System.Globalization.CultureInfo.InvariantCulture)) +
                IFH.AddSpace(DAT.DAT.A.InitWinkel45Faktor.ToString(System.Globalization.CultureInfo.InvariantCulture));
                s = GetPrivateIniString(PathFilename, CNC_Text, "Arc45", "", CAD_Text);
                n = CountDelimit(ref s);
                if (n == 4)
                {
                    String[] strs;
                    strs = new String[n];
                    GetDelimits(s, strs);
                    DAT.DAT.A.InitWinkel45Min = (float)Conversion.Val(strs[0]) / 100.0F;
                    DAT.DAT.A.InitWinkel45Max = (float)Conversion.Val(strs[1]) / 100.0F;
                    DAT.DAT.A.InitWinkel45VG = (Int32)Conversion.Val(strs[2]);
                    DAT.DAT.A.InitWinkel45Faktor = (Int32)Conversion.Val(strs[3]);
                }

                s = DAT.DAT.A.InitkSteuerspannungMax.ToString(System.Globalization.CultureInfo.InvariantCulture);
                s = GetPrivateIniString(PathFilename, CNC_Text, "ControlVoltage", "", s);
                n = CountDelimit(ref s);
                if (n == 1)
                {
                    String[] strs;
                    strs = new String[n];
                    GetDelimits(s, strs);
                    DAT.DAT.A.InitkSteuerspannungMax = (float)Conversion.Val(strs[0]);
                }


                // EndSchalterTypW is carried from axis to axis. X starts with 3, and each later
                // default (Y, Z, U, C) is the value read for the axis before it. Reordering these
                // blocks changes the defaults.
                EndSchalterTypW = 3;
                CAD_Text = EndSchalterTypW.ToString(System.Globalization.CultureInfo.InvariantCulture) +
                    IFH.AddSpace(DAT.DAT.A.InitEndschalterTypX.ToString(System.Globalization.CultureInfo.InvariantCulture));
                s = GetPrivateIniString(PathFilename, CNC_Text, "EndSwitchX", "", CAD_Text);
                n = CountDelimit(ref s);
                if (n == 2)
                {
                    String[] strs;
                    strs = new String[n];
                    GetDelimits(s, strs);
                    EndSchalterTypW = (Int32)Conversion.Val(strs[0]);
                    DAT.DAT.A.InitEndschalterTypX = (Int32)Conversion.Val(strs[1]);
                }
                // Maximum release travel from the switch type value scaled by the X axis factor.
                // For example, 3*100/0.01 = 30000. InitAchsFaktorX must already be loaded, so
                // AxisFactor has to be read before this point. With a factor of 0 the double
                // division gives infinity before the cast.
                DAT.DAT.A.InitMaxLoesewegX = (Int32)(EndSchalterTypW * 100 / DAT.DAT.A.InitAchsFaktorX);

                CAD_Text = EndSchalterTypW.ToString(System.Globalization.CultureInfo.InvariantCulture) +
                    IFH.AddSpace(DAT.DAT.A.InitEndschalterTypY.ToString(System.Globalization.CultureInfo.InvariantCulture));
                s = GetPrivateIniString(PathFilename, CNC_Text, "EndSwitchY", "", CAD_Text);
                n = CountDelimit(ref s);
                if (n == 2)
                {
                    String[] strs;
                    strs = new String[n];
                    GetDelimits(s, strs);
                    EndSchalterTypW = (Int32)Conversion.Val(strs[0]);
                    DAT.DAT.A.InitEndschalterTypY = (Int32)Conversion.Val(strs[1]);
                }
                // Uses the value read from EndSwitchY, or the one carried over from X if that key
                // has the wrong field count.
                DAT.DAT.A.InitMaxLoesewegY = (Int32)(EndSchalterTypW * 100 / DAT.DAT.A.InitAchsFaktorY);

                CAD_Text = EndSchalterTypW.ToString(System.Globalization.CultureInfo.InvariantCulture) +
                    IFH.AddSpace(DAT.DAT.A.InitEndschalterTypZ.ToString(System.Globalization.CultureInfo.InvariantCulture));
                s = GetPrivateIniString(PathFilename, CNC_Text, "EndSwitchZ", "", CAD_Text);
                n = CountDelimit(ref s);
                if (n == 2)
                {
                    String[] strs;
                    strs = new String[n];
                    GetDelimits(s, strs);
                    EndSchalterTypW = (Int32)Conversion.Val(strs[0]);
                    DAT.DAT.A.InitEndschalterTypZ = (Int32)Conversion.Val(strs[1]);
                }
                DAT.DAT.A.InitMaxLoesewegZ = (Int32)(EndSchalterTypW * 100 / DAT.DAT.A.InitAchsFaktorZ);

                CAD_Text = EndSchalterTypW.ToString(System.Globalization.CultureInfo.InvariantCulture) +
                    IFH.AddSpace(DAT.DAT.A.InitEndschalterTypU.ToString(System.Globalization.CultureInfo.InvariantCulture));
                s = GetPrivateIniString(PathFilename, CNC_Text, "EndSwitchU", "", CAD_Text);
                n = CountDelimit(ref s);
                if (n == 2)
                {
                    String[] strs;
                    strs = new String[n];
                    GetDelimits(s, strs);
                    EndSchalterTypW = (Int32)Conversion.Val(strs[0]);
                    DAT.DAT.A.InitEndschalterTypU = (Int32)Conversion.Val(strs[1]);
                }
                // Same derivation for U. C reads its switch type below but computes no release
                // travel.
                DAT.DAT.A.InitMaxLoesewegU = (Int32)(EndSchalterTypW * 100 / DAT.DAT.A.InitAchsFaktorU);

                CAD_Text = EndSchalterTypW.ToString(System.Globalization.CultureInfo.InvariantCulture) +
                    IFH.AddSpace(DAT.DAT.A.InitEndschalterTypC.ToString(System.Globalization.CultureInfo.InvariantCulture));
                s = GetPrivateIniString(PathFilename, CNC_Text, "EndSwitchC", "", CAD_Text);
                n = CountDelimit(ref s);
                if (n == 2)
                {
                    String[] strs;
                    strs = new String[n];
                    GetDelimits(s, strs);
                    EndSchalterTypW = (Int32)Conversion.Val(strs[0]);
                    DAT.DAT.A.InitEndschalterTypC = (Int32)Conversion.Val(strs[1]);
                }

                // Unlike X to U, A, B, V and W store their release travel directly in the first
                // field instead of deriving it.
                CAD_Text = DAT.DAT.A.InitMaxLoesewegA.ToString(System.Globalization.CultureInfo.InvariantCulture) +
                    IFH.AddSpace(DAT.DAT.A.InitEndschalterTypA.ToString(System.Globalization.CultureInfo.InvariantCulture));
                s = GetPrivateIniString(PathFilename, CNC_Text, "EndSwitchA", "", CAD_Text);
                n = CountDelimit(ref s);
                if (n == 2)
                {
                    String[] strs;
                    strs = new String[n];
                    GetDelimits(s, strs);
                    DAT.DAT.A.InitMaxLoesewegA = (Int32)Conversion.Val(strs[0]);
                    DAT.DAT.A.InitEndschalterTypA = (Int32)Conversion.Val(strs[1]);
                }

                CAD_Text = DAT.DAT.A.InitMaxLoesewegB.ToString(System.Globalization.CultureInfo.InvariantCulture) +
                    IFH.AddSpace(DAT.DAT.A.InitEndschalterTypB.ToString(System.Globalization.CultureInfo.InvariantCulture));
                s = GetPrivateIniString(PathFilename, CNC_Text, "EndSwitchB", "", CAD_Text);
                n = CountDelimit(ref s);
                if (n == 2)
                {
                    String[] strs;
                    strs = new String[n];
                    GetDelimits(s, strs);
                    DAT.DAT.A.InitMaxLoesewegB = (Int32)Conversion.Val(strs[0]);
                    DAT.DAT.A.InitEndschalterTypB = (Int32)Conversion.Val(strs[1]);
                }

                CAD_Text = DAT.DAT.A.InitMaxLoesewegV.ToString(System.Globalization.CultureInfo.InvariantCulture) +
                    IFH.AddSpace(DAT.DAT.A.InitEndschalterTypV.ToString(System.Globalization.CultureInfo.InvariantCulture));
                s = GetPrivateIniString(PathFilename, CNC_Text, "EndSwitchV", "", CAD_Text);
                n = CountDelimit(ref s);
                if (n == 2)
                {
                    String[] strs;
                    strs = new String[n];
                    GetDelimits(s, strs);
                    DAT.DAT.A.InitMaxLoesewegV = (Int32)Conversion.Val(strs[0]);
                    DAT.DAT.A.InitEndschalterTypV = (Int32)Conversion.Val(strs[1]);
                }

                CAD_Text = DAT.DAT.A.InitMaxLoesewegW.ToString(System.Globalization.CultureInfo.InvariantCulture) +
                    IFH.AddSpace(DAT.DAT.A.InitEndschalterTypW.ToString(System.Globalization.CultureInfo.InvariantCulture));
                s = GetPrivateIniString(PathFilename, CNC_Text, "EndSwitchW", "", CAD_Text);
                n = CountDelimit(ref s);
                if (n == 2)
                {
                    String[] strs;
                    strs = new String[n];
                    GetDelimits(s, strs);
                    DAT.DAT.A.InitMaxLoesewegW = (Int32)Conversion.Val(strs[0]);
                    DAT.DAT.A.InitEndschalterTypW = (Int32)Conversion.Val(strs[1]);
                }

                CAD_Text = DAT.DAT.A.InitSicherheitsabstandX.ToString(System.Globalization.CultureInfo.InvariantCulture) +
                    IFH.AddSpace(DAT.DAT.A.InitSicherheitsabstandY.ToString(System.Globalization.CultureInfo.InvariantCulture)) +
                    IFH.AddSpace(DAT.DAT.A.InitSicherheitsabstandZ.ToString(System.Globalization.CultureInfo.InvariantCulture)) +
                    IFH.AddSpace(DAT.DAT.A.InitSicherheitsabstandU.ToString(System.Globalization.CultureInfo.InvariantCulture)) +
                    IFH.AddSpace(DAT.DAT.A.InitSicherheitsabstandC.ToString(System.Globalization.CultureInfo.InvariantCulture)) +
                    IFH.AddSpace(DAT.DAT.A.InitSicherheitsabstandA.ToString(System.Globalization.CultureInfo.InvariantCulture)) +
                    IFH.AddSpace(DAT.DAT.A.InitSicherheitsabstandB.ToString(System.Globalization.CultureInfo.InvariantCulture)) +
                    IFH.AddSpace(DAT.DAT.A.InitSicherheitsabstandV.ToString(System.Globalization.CultureInfo.InvariantCulture));
                s = GetPrivateIniString(PathFilename, CNC_Text, "EndSwitchSafeDistance", "", CAD_Text);
                n = CountDelimit(ref s);
                if (n == 8)
                {
                    String[] strs;
                    strs = new String[n];
                    GetDelimits(s, strs);
                    DAT.DAT.A.InitSicherheitsabstandX = (Int32)Conversion.Val(strs[0]);
                    DAT.DAT.A.InitSicherheitsabstandY = (Int32)Conversion.Val(strs[1]);
                    DAT.DAT.A.InitSicherheitsabstandZ = (Int32)Conversion.Val(strs[2]);
                    DAT.DAT.A.InitSicherheitsabstandU = (Int32)Conversion.Val(strs[3]);
                    DAT.DAT.A.InitSicherheitsabstandC = (Int32)Conversion.Val(strs[4]);
                    DAT.DAT.A.InitSicherheitsabstandA = (Int32)Conversion.Val(strs[5]);
                    DAT.DAT.A.InitSicherheitsabstandB = (Int32)Conversion.Val(strs[6]);
                    DAT.DAT.A.InitSicherheitsabstandV = (Int32)Conversion.Val(strs[7]);
                }

                // Any eight-field entry here overwrites the release travel just derived for X, Y,
                // Z and U. This block must stay after the EndSwitchX to EndSwitchU blocks.
                CAD_Text = DAT.DAT.A.InitMaxLoesewegX.ToString(System.Globalization.CultureInfo.InvariantCulture) +
                    IFH.AddSpace(DAT.DAT.A.InitMaxLoesewegY.ToString(System.Globalization.CultureInfo.InvariantCulture)) +
                    IFH.AddSpace(DAT.DAT.A.InitMaxLoesewegZ.ToString(System.Globalization.CultureInfo.InvariantCulture)) +
                    IFH.AddSpace(DAT.DAT.A.InitMaxLoesewegU.ToString(System.Globalization.CultureInfo.InvariantCulture)) +
                    IFH.AddSpace(DAT.DAT.A.InitMaxLoesewegC.ToString(System.Globalization.CultureInfo.InvariantCulture)) +
                    IFH.AddSpace(DAT.DAT.A.InitMaxLoesewegA.ToString(System.Globalization.CultureInfo.InvariantCulture)) +
                    IFH.AddSpace(DAT.DAT.A.InitMaxLoesewegB.ToString(System.Globalization.CultureInfo.InvariantCulture)) +
                    IFH.AddSpace(DAT.DAT.A.InitMaxLoesewegV.ToString(System.Globalization.CultureInfo.InvariantCulture));
                s = GetPrivateIniString(PathFilename, CNC_Text, "EndSwitchMaxLooseningWay", "", CAD_Text);
                n = CountDelimit(ref s);
                if (n == 8)
                {
                    String[] strs;
                    strs = new String[n];
                    GetDelimits(s, strs);
                    DAT.DAT.A.InitMaxLoesewegX = (Int32)Conversion.Val(strs[0]);
                    DAT.DAT.A.InitMaxLoesewegY = (Int32)Conversion.Val(strs[1]);
                    DAT.DAT.A.InitMaxLoesewegZ = (Int32)Conversion.Val(strs[2]);
                    DAT.DAT.A.InitMaxLoesewegU = (Int32)Conversion.Val(strs[3]);
                    DAT.DAT.A.InitMaxLoesewegC = (Int32)Conversion.Val(strs[4]);
                    DAT.DAT.A.InitMaxLoesewegA = (Int32)Conversion.Val(strs[5]);
                    DAT.DAT.A.InitMaxLoesewegB = (Int32)Conversion.Val(strs[6]);
                    DAT.DAT.A.InitMaxLoesewegV = (Int32)Conversion.Val(strs[7]);
                }

                CAD_Text = DAT.DAT.A.InitMinimaleImpulslaengeX.ToString(System.Globalization.CultureInfo.InvariantCulture) +
                    IFH.AddSpace(DAT.DAT.A.InitEndstufeTypX.ToString(System.Globalization.CultureInfo.InvariantCulture));
                s = GetPrivateIniString(PathFilename, CNC_Text, "EndLevelsX", "", CAD_Text);
                n = CountDelimit(ref s);
                if (n == 2)
                {
                    String[] strs;
                    strs = new String[n];
                    GetDelimits(s, strs);
                    DAT.DAT.A.InitMinimaleImpulslaengeX = (Int32)Conversion.Val(strs[0]);
                    DAT.DAT.A.InitEndstufeTypX = (Int32)Conversion.Val(strs[1]);
                }

                CAD_Text = DAT.DAT.A.InitMinimaleImpulslaengeY.ToString(System.Globalization.CultureInfo.InvariantCulture) +
                    IFH.AddSpace(DAT.DAT.A.InitEndstufeTypY.ToString(System.Globalization.CultureInfo.InvariantCulture));
                s = GetPrivateIniString(PathFilename, CNC_Text, "EndLevelsY", "", CAD_Text);
                n = CountDelimit(ref s);
                if (n == 2)
                {
                    String[] strs;
                    strs = new String[n];
                    GetDelimits(s, strs);
                    DAT.DAT.A.InitMinimaleImpulslaengeY = (Int32)Conversion.Val(strs[0]);
                    DAT.DAT.A.InitEndstufeTypY = (Int32)Conversion.Val(strs[1]);
                }

                CAD_Text = DAT.DAT.A.InitMinimaleImpulslaengeZ.ToString(System.Globalization.CultureInfo.InvariantCulture) +
                    IFH.AddSpace(DAT.DAT.A.InitEndstufeTypZ.ToString(System.Globalization.CultureInfo.InvariantCulture));
                s = GetPrivateIniString(PathFilename, CNC_Text, "EndLevelsZ", "", CAD_Text);
                n = CountDelimit(ref s);
                if (n == 2)
                {
                    String[] strs;
                    strs = new String[n];
                    GetDelimits(s, strs);
                    DAT.DAT.A.InitMinimaleImpulslaengeZ = (Int32)Conversion.Val(strs[0]);
                    DAT.DAT.A.InitEndstufeTypZ = (Int32)Conversion.Val(strs[1]);
                }

                CAD_Text = DAT.DAT.A.InitMinimaleImpulslaengeU.ToString(System.Globalization.CultureInfo.InvariantCulture) +
                    IFH.AddSpace(DAT.DAT.A.InitEndstufeTypU.ToString(System.Globalization.CultureInfo.InvariantCulture));
                s = GetPrivateIniString(PathFilename, CNC_Text, "EndLevelsU", "", CAD_Text);
                n = CountDelimit(ref s);
                if (n == 2)
                {
                    String[] strs;
                    strs = new String[n];
                    GetDelimits(s, strs);
                    DAT.DAT.A.InitMinimaleImpulslaengeU = (Int32)Conversion.Val(strs[0]);
                    DAT.DAT.A.InitEndstufeTypU = (Int32)Conversion.Val(strs[1]);
                }

                CAD_Text = DAT.DAT.A.InitMinimaleImpulslaengeC.ToString(System.Globalization.CultureInfo.InvariantCulture) +
                    IFH.AddSpace(DAT.DAT.A.InitEndstufeTypC.ToString(System.Globalization.CultureInfo.InvariantCulture));
                s = GetPrivateIniString(PathFilename, CNC_Text, "EndLevelsC", "", CAD_Text);
                n = CountDelimit(ref s);
                if (n == 2)
                {
                    String[] strs;
                    strs = new String[n];
                    GetDelimits(s, strs);
                    DAT.DAT.A.InitMinimaleImpulslaengeC = (Int32)Conversion.Val(strs[0]);
                    DAT.DAT.A.InitEndstufeTypC = (Int32)Conversion.Val(strs[1]);
                }

                CAD_Text = DAT.DAT.A.InitMinimaleImpulslaengeA.ToString(System.Globalization.CultureInfo.InvariantCulture) +
                    IFH.AddSpace(DAT.DAT.A.InitEndstufeTypA.ToString(System.Globalization.CultureInfo.InvariantCulture));
                s = GetPrivateIniString(PathFilename, CNC_Text, "EndLevelsA", "", CAD_Text);
                n = CountDelimit(ref s);
                if (n == 2)
                {
                    String[] strs;
                    strs = new String[n];
                    GetDelimits(s, strs);
                    DAT.DAT.A.InitMinimaleImpulslaengeA = (Int32)Conversion.Val(strs[0]);
                    DAT.DAT.A.InitEndstufeTypA = (Int32)Conversion.Val(strs[1]);
                }

                CAD_Text = DAT.DAT.A.InitMinimaleImpulslaengeB.ToString(System.Globalization.CultureInfo.InvariantCulture) +
                    IFH.AddSpace(DAT.DAT.A.InitEndstufeTypB.ToString(System.Globalization.CultureInfo.InvariantCulture));
                s = GetPrivateIniString(PathFilename, CNC_Text, "EndLevelsB", "", CAD_Text);
                n = CountDelimit(ref s);
                if (n == 2)
                {
                    String[] strs;
                    strs = new String[n];
                    GetDelimits(s, strs);
                    DAT.DAT.A.InitMinimaleImpulslaengeB = (Int32)Conversion.Val(strs[0]);
                    DAT.DAT.A.InitEndstufeTypB = (Int32)Conversion.Val(strs[1]);
                }

                CAD_Text = DAT.DAT.A.InitMinimaleImpulslaengeV.ToString(System.Globalization.CultureInfo.InvariantCulture) +
                    IFH.AddSpace(DAT.DAT.A.InitEndstufeTypV.ToString(System.Globalization.CultureInfo.InvariantCulture));
                s = GetPrivateIniString(PathFilename, CNC_Text, "EndLevelsV", "", CAD_Text);
                n = CountDelimit(ref s);
                if (n == 2)
                {
                    String[] strs;
                    strs = new String[n];
                    GetDelimits(s, strs);
                    DAT.DAT.A.InitMinimaleImpulslaengeV = (Int32)Conversion.Val(strs[0]);
                    DAT.DAT.A.InitEndstufeTypV = (Int32)Conversion.Val(strs[1]);
                }
                CAD_Text = DAT.DAT.A.InitMinimaleImpulslaengeW.ToString(System.Globalization.CultureInfo.InvariantCulture) +
                    IFH.AddSpace(DAT.DAT.A.InitEndstufeTypW.ToString(System.Globalization.CultureInfo.InvariantCulture));
                s = GetPrivateIniString(PathFilename, CNC_Text, "EndLevelsW", "", CAD_Text);
                n = CountDelimit(ref s);
                if (n == 2)
                {
                    String[] strs;
                    strs = new String[n];
                    GetDelimits(s, strs);
                    DAT.DAT.A.InitMinimaleImpulslaengeW = (Int32)Conversion.Val(strs[0]);
                    DAT.DAT.A.InitEndstufeTypW = (Int32)Conversion.Val(strs[1]);
                }

                s = DAT.DAT.A.UserDefinedRampe.ToString(System.Globalization.CultureInfo.InvariantCulture);
                s = GetPrivateIniString(PathFilename, CNC_Text, "UserDefinedRampe", "", s);
                n = CountDelimit(ref s);
                if (n == 1)
                {
                    String[] strs;
                    strs = new String[n];
                    GetDelimits(s, strs);
                    // Val's result is cast to byte.
                    DAT.DAT.A.UserDefinedRampe = (byte)Conversion.Val(strs[0]);
                }

                s = DAT.DAT.A.InitWarteZeitRampe.ToString(System.Globalization.CultureInfo.InvariantCulture);
                s = GetPrivateIniString(PathFilename, CNC_Text, "WaitingTimeRamp", "", s);
                n = CountDelimit(ref s);
                if (n == 1)
                {
                    String[] strs;
                    strs = new String[n];
                    GetDelimits(s, strs);
                    DAT.DAT.A.InitWarteZeitRampe = (Int32)Conversion.Val(strs[0]);
                }

                s = DAT.DAT.A.InitUAxisAntriebsmotor.ToString(System.Globalization.CultureInfo.InvariantCulture);
                s = GetPrivateIniString(PathFilename, CNC_Text, "UAxisDriveMotor", "", s);
                n = CountDelimit(ref s);
                if (n == 1)
                {
                    String[] strs;
                    strs = new String[n];
                    GetDelimits(s, strs);
                    DAT.DAT.A.InitUAxisAntriebsmotor = (Int32)Conversion.Val(strs[0]);
                }

                // Drive type 0 reads nine values from HighPowerUAxisParameter. The first two only
                // fill the local UAxisValue1/UAxisValue2. Their defaults are always 0, because
                // both locals start at 0.
                if (DAT.DAT.A.InitUAxisAntriebsmotor == 0)
                {
                    // The defaults for URampeStart and VGDrehenMaxU come from the running values,
                    // not the Init copies, and the parsed values are written back to the same
                    // running fields.
                    CAD_Text = UAxisValue1.ToString(System.Globalization.CultureInfo.InvariantCulture) +
                    IFH.AddSpace(UAxisValue2.ToString(System.Globalization.CultureInfo.InvariantCulture)) +
                    IFH.AddSpace(DAT.DAT.A.InitUAxisMotor.ToString(System.Globalization.CultureInfo.InvariantCulture)) +
                    IFH.AddSpace(DAT.DAT.A.InitUAxisSpindel.ToString(System.Globalization.CultureInfo.InvariantCulture)) +
                    IFH.AddSpace(DAT.DAT.A.InitSchritteProUmdrehungUAchsenMotor.ToString(System.Globalization.CultureInfo.InvariantCulture)) +
                    IFH.AddSpace(DAT.DAT.A.InitURampe.ToString(System.Globalization.CultureInfo.InvariantCulture)) +
                    IFH.AddSpace(DAT.DAT.A.InitServoRampeNothaltUAxis.ToString(System.Globalization.CultureInfo.InvariantCulture)) +
                    IFH.AddSpace(DAT.DAT.A.URampeStart.ToString(System.Globalization.CultureInfo.InvariantCulture)) +
                    IFH.AddSpace(DAT.DAT.A.VGDrehenMaxU.ToString(System.Globalization.CultureInfo.InvariantCulture));
                    s = GetPrivateIniString(PathFilename, CNC_Text, "HighPowerUAxisParameter", "", CAD_Text);
                    n = CountDelimit(ref s);
                    if (n == 9)
                    {
                        String[] strs;
                        strs = new String[n];
                        GetDelimits(s, strs);
                        UAxisValue1 = (Int32)Conversion.Val(strs[0]);
                        UAxisValue2 = (Int32)Conversion.Val(strs[1]);
                        DAT.DAT.A.InitUAxisMotor = Conversion.Val(strs[2]);
                        DAT.DAT.A.InitUAxisSpindel = Conversion.Val(strs[3]);
                        DAT.DAT.A.InitSchritteProUmdrehungUAchsenMotor = (Int32)Conversion.Val(strs[4]);
                        DAT.DAT.A.InitURampe = (Int32)Conversion.Val(strs[5]);
                        DAT.DAT.A.InitServoRampeNothaltUAxis = (Int32)Conversion.Val(strs[6]);
                        DAT.DAT.A.URampeStart = (Int32)Conversion.Val(strs[7]);
                        DAT.DAT.A.VGDrehenMaxU = (Int32)Conversion.Val(strs[8]);
                    }
                }

                // Drive type 1 does not read its gear values from the file. They are derived from
                // the U axis factor. The float comparisons are exact, so a factor like 0.30001
                // falls through to the general formula.
                if (DAT.DAT.A.InitUAxisAntriebsmotor == 1)
                {
                    if (DAT.DAT.A.InitAchsFaktorU == 0.3)
                    {
                        DAT.DAT.A.InitUAxisMotor = 3.0F;
                        DAT.DAT.A.InitUAxisSpindel = 1.0F;
                        DAT.DAT.A.InitSchritteProUmdrehungUAchsenMotor = 400;
                    }
                    else if (DAT.DAT.A.InitAchsFaktorU == 0.0375)
                    {
                        DAT.DAT.A.InitUAxisMotor = 3.0F;
                        DAT.DAT.A.InitUAxisSpindel = 1.0F;
                        DAT.DAT.A.InitSchritteProUmdrehungUAchsenMotor = 3200;
                    }
                    else if (DAT.DAT.A.InitAchsFaktorU == 0.075)
                    {
                        DAT.DAT.A.InitUAxisMotor = 3.0F;
                        DAT.DAT.A.InitUAxisSpindel = 1.0F;
                        DAT.DAT.A.InitSchritteProUmdrehungUAchsenMotor = 1600;
                    }
                    else
                    {
                        // General case: the motor value is factor times 3200 steps over 360, with
                        // spindle 1. For example, factor 0.1 gives 0.1*3200/360 ≈ 0.889.
                        DAT.DAT.A.InitSchritteProUmdrehungUAchsenMotor = 3200;
                        DAT.DAT.A.InitUAxisMotor = (DAT.DAT.A.InitAchsFaktorU *
                                        DAT.DAT.A.InitSchritteProUmdrehungUAchsenMotor) / 360.0;
                        DAT.DAT.A.InitUAxisSpindel = 1.0F;
                    }
                }

                s = DAT.DAT.A.InitCheckRichtungHPU.ToString(System.Globalization.CultureInfo.InvariantCulture);
                s = GetPrivateIniString(PathFilename, CNC_Text, "DirectionHighPowerUAxis", "", s);
                n = CountDelimit(ref s);
                if (n == 1)
                {
                    String[] strs;
                    strs = new String[n];
                    GetDelimits(s, strs);
                    DAT.DAT.A.InitCheckRichtungHPU = (Int32)Conversion.Val(strs[0]);
                }

                CAD_Text = DAT.DAT.A.InitAAxisMotor.ToString(System.Globalization.CultureInfo.InvariantCulture) +
                    IFH.AddSpace(DAT.DAT.A.InitAAxisSpindel.ToString(System.Globalization.CultureInfo.InvariantCulture)) +
                    IFH.AddSpace(DAT.DAT.A.InitSchritteProUmdrehungAAchsenMotors.ToString(System.Globalization.CultureInfo.InvariantCulture));
                s = GetPrivateIniString(PathFilename, CNC_Text, "AnglePosA", "", CAD_Text);
                n = CountDelimit(ref s);
                if (n == 3)
                {
                    String[] strs;
                    strs = new String[n];
                    GetDelimits(s, strs);
                    DAT.DAT.A.InitAAxisMotor = Conversion.Val(strs[0]);
                    DAT.DAT.A.InitAAxisSpindel = Conversion.Val(strs[1]);
                    DAT.DAT.A.InitSchritteProUmdrehungAAchsenMotors = (Int32)Conversion.Val(strs[2]);
                    // The A axis pair is stored motor first and then swapped, the same as the C
                    // axis. After reading, InitAAxisMotor holds the second field from the file.
                    MAGL.Allgemein.Swap(ref DAT.DAT.A.InitAAxisMotor, ref DAT.DAT.A.InitAAxisSpindel);
                }

                CAD_Text = DAT.DAT.A.InitBAxisMotor.ToString(System.Globalization.CultureInfo.InvariantCulture) +
                    IFH.AddSpace(DAT.DAT.A.InitBAxisSpindel.ToString(System.Globalization.CultureInfo.InvariantCulture)) +
                    IFH.AddSpace(DAT.DAT.A.InitSchritteProUmdrehungBAchsenMotors.ToString(System.Globalization.CultureInfo.InvariantCulture));
                s = GetPrivateIniString(PathFilename, CNC_Text, "AnglePosB", "", CAD_Text);
                n = CountDelimit(ref s);
                if (n == 3)
                {
                    String[] strs;
                    strs = new String[n];
                    GetDelimits(s, strs);
                    DAT.DAT.A.InitBAxisMotor = Conversion.Val(strs[0]);
                    DAT.DAT.A.InitBAxisSpindel = Conversion.Val(strs[1]);
                    DAT.DAT.A.InitSchritteProUmdrehungBAchsenMotors = (Int32)Conversion.Val(strs[2]);
                    // B axis pair: same motor/spindle swap as the A axis.
                    MAGL.Allgemein.Swap(ref DAT.DAT.A.InitBAxisMotor, ref DAT.DAT.A.InitBAxisSpindel);
                }

                CAD_Text = DAT.DAT.A.InitAAxisMode.ToString(System.Globalization.CultureInfo.InvariantCulture) +
                    IFH.AddSpace(DAT.DAT.A.InitBAxisMode.ToString(System.Globalization.CultureInfo.InvariantCulture));
                s = GetPrivateIniString(PathFilename, CNC_Text, "ABMode", "", CAD_Text);
                n = CountDelimit(ref s);
                if (n == 2)
                {
                    String[] strs;
                    strs = new String[n];
                    GetDelimits(s, strs);
                    DAT.DAT.A.InitAAxisMode = (Int32)Conversion.Val(strs[0]);
                    DAT.DAT.A.InitBAxisMode = (Int32)Conversion.Val(strs[1]);
                }

                CAD_Text = DAT.DAT.A.BremsAFaktorInit.ToString(System.Globalization.CultureInfo.InvariantCulture) + IFH.AddSpace(DAT.DAT.A.BremsBFaktorInit.ToString(System.Globalization.CultureInfo.InvariantCulture));
                s = GetPrivateIniString(PathFilename, CNC_Text, "ABSpeedFactor", "", CAD_Text);
                n = CountDelimit(ref s);
                if (n == 2)
                {
                    String[] strs;
                    strs = new String[n];
                    GetDelimits(s, strs);
                    DAT.DAT.A.BremsAFaktorInit = (Int32)Conversion.Val(strs[0]);
                    DAT.DAT.A.BremsBFaktorInit = (Int32)Conversion.Val(strs[1]);
                }

                CAD_Text = DAT.DAT.A.InitOverrideAktiviert.ToString(System.Globalization.CultureInfo.InvariantCulture) +
                    IFH.AddSpace(DAT.DAT.A.InitOverrideProzent.ToString(System.Globalization.CultureInfo.InvariantCulture)) +
                    IFH.AddSpace(DAT.DAT.A.InitOverrideFrequenzSprung.ToString(System.Globalization.CultureInfo.InvariantCulture));
                s = GetPrivateIniString(PathFilename, CNC_Text, "FeedOverride", "", CAD_Text);
                n = CountDelimit(ref s);
                if (n == 3)
                {
                    String[] strs;
                    strs = new String[n];
                    GetDelimits(s, strs);
                    if ((Int32)Conversion.Val(strs[0]) == 0)
                        DAT.DAT.A.InitOverrideAktiviert = false;
                    else
                        DAT.DAT.A.InitOverrideAktiviert = true;
                    DAT.DAT.A.InitOverrideProzent = (Int32)Conversion.Val(strs[1]);
                    DAT.DAT.A.InitOverrideFrequenzSprung = (Int32)Conversion.Val(strs[2]);
                }
                CAD_Text = DAT.DAT.A.InitOverridePwmAktiviert.ToString(System.Globalization.CultureInfo.InvariantCulture) +
                    IFH.AddSpace(DAT.DAT.A.InitOverridePwmProzent.ToString(System.Globalization.CultureInfo.InvariantCulture));
                s = GetPrivateIniString(PathFilename, CNC_Text, "SpeedOverride", "", CAD_Text);
                n = CountDelimit(ref s);
                if (n == 2)
                {
                    String[] strs;
                    strs = new String[n];
                    GetDelimits(s, strs);
                    if ((Int32)Conversion.Val(strs[0]) == 0)
                        DAT.DAT.A.InitOverridePwmAktiviert = false;
                    else
                        DAT.DAT.A.InitOverridePwmAktiviert = true;
                    DAT.DAT.A.InitOverridePwmProzent = (Int32)Conversion.Val(strs[1]);
                }
                s = DAT.DAT.A.InitCheckHandrad.ToString(System.Globalization.CultureInfo.InvariantCulture);
                s = GetPrivateIniString(PathFilename, CNC_Text, "HandWheelsMounted", "", s);
                n = CountDelimit(ref s);
                if (n == 1)
                {
                    String[] strs;
                    strs = new String[n];
                    GetDelimits(s, strs);
                    if ((Int32)Conversion.Val(strs[0]) == 0)
                        DAT.DAT.A.InitCheckHandrad = false;
                    else
                        DAT.DAT.A.InitCheckHandrad = true;
                }
                CAD_Text = DAT.DAT.A.InitHandradFaktorFeinX.ToString(System.Globalization.CultureInfo.InvariantCulture) +
                    IFH.AddSpace(DAT.DAT.A.InitHandradFaktorGrobX.ToString(System.Globalization.CultureInfo.InvariantCulture));
                s = GetPrivateIniString(PathFilename, CNC_Text, "HandWheelX", "", CAD_Text);
                n = CountDelimit(ref s);
                if (n == 2)
                {
                    String[] strs;
                    strs = new String[n];
                    GetDelimits(s, strs);
                    DAT.DAT.A.InitHandradFaktorFeinX = (Int32)Conversion.Val(strs[0]);
                    DAT.DAT.A.InitHandradFaktorGrobX = (Int32)Conversion.Val(strs[1]);
                }

                CAD_Text = DAT.DAT.A.InitHandradFaktorFeinY.ToString(System.Globalization.CultureInfo.InvariantCulture) +
                    IFH.AddSpace(DAT.DAT.A.InitHandradFaktorGrobY.ToString(System.Globalization.CultureInfo.InvariantCulture));
                s = GetPrivateIniString(PathFilename, CNC_Text, "HandWheelY", "", CAD_Text);
                n = CountDelimit(ref s);
                if (n == 2)
                {
                    String[] strs;
                    strs = new String[n];
                    GetDelimits(s, strs);
                    DAT.DAT.A.InitHandradFaktorFeinY = (Int32)Conversion.Val(strs[0]);
                    DAT.DAT.A.InitHandradFaktorGrobY = (Int32)Conversion.Val(strs[1]);
                }

                CAD_Text = DAT.DAT.A.InitHandradFaktorFeinZ.ToString(System.Globalization.CultureInfo.InvariantCulture) +
                    IFH.AddSpace(DAT.DAT.A.InitHandradFaktorGrobZ.ToString(System.Globalization.CultureInfo.InvariantCulture));
                s = GetPrivateIniString(PathFilename, CNC_Text, "HandWheelZ", "", CAD_Text);
                n = CountDelimit(ref s);
                if (n == 2)
                {
                    String[] strs;
                    strs = new String[n];
                    GetDelimits(s, strs);
                    DAT.DAT.A.InitHandradFaktorFeinZ = (Int32)Conversion.Val(strs[0]);
                    DAT.DAT.A.InitHandradFaktorGrobZ = (Int32)Conversion.Val(strs[1]);
                }

                CAD_Text = DAT.DAT.A.InitCheckRichtungX.ToString(System.Globalization.CultureInfo.InvariantCulture) +
                    IFH.AddSpace(DAT.DAT.A.InitCheckRichtungY.ToString(System.Globalization.CultureInfo.InvariantCulture)) +
                    IFH.AddSpace(DAT.DAT.A.InitCheckRichtungZ.ToString(System.Globalization.CultureInfo.InvariantCulture));
                s = GetPrivateIniString(PathFilename, CNC_Text, "DirectionWheels", "", CAD_Text);
                n = CountDelimit(ref s);
                if (n == 3)
                {
                    String[] strs;
                    strs = new String[n];
                    GetDelimits(s, strs);
                    if ((Int32)Conversion.Val(strs[0]) == 0)
                        DAT.DAT.A.InitCheckRichtungX = false;
                    else
                        DAT.DAT.A.InitCheckRichtungX = true;
                    if ((Int32)Conversion.Val(strs[1]) == 0)
                        DAT.DAT.A.InitCheckRichtungY = false;
                    else
                        DAT.DAT.A.InitCheckRichtungY = true;
                    if ((Int32)Conversion.Val(strs[2]) == 0)
                        DAT.DAT.A.InitCheckRichtungZ = false;
                    else
                        DAT.DAT.A.InitCheckRichtungZ = true;
                }

                s = DAT.DAT.A.InitTypHandrad.ToString(System.Globalization.CultureInfo.InvariantCulture);
                s = GetPrivateIniString(PathFilename, CNC_Text, "TypWheels", "", s);
                n = CountDelimit(ref s);
                if (n == 1)
                {
                    String[] strs;
                    strs = new String[n];
                    GetDelimits(s, strs);
                    DAT.DAT.A.InitTypHandrad = (Int32)Conversion.Val(strs[0]);
                }

                s = DAT.DAT.A.InitSecurityMode.ToString(System.Globalization.CultureInfo.InvariantCulture);
                s = GetPrivateIniString(PathFilename, CNC_Text, "SecurityMode", "", s);
                n = CountDelimit(ref s);
                if (n == 1)
                {
                    String[] strs;
                    strs = new String[n];
                    GetDelimits(s, strs);
                    DAT.DAT.A.InitSecurityMode = (Int32)Conversion.Val(strs[0]);
                }

                s = DAT.DAT.A.InitSecModeFlag.ToString(System.Globalization.CultureInfo.InvariantCulture);
                s = GetPrivateIniString(PathFilename, CNC_Text, "SecModeFlag", "", s);
                n = CountDelimit(ref s);
                if (n == 1)
                {
                    String[] strs;
                    strs = new String[n];
                    GetDelimits(s, strs);
                    DAT.DAT.A.InitSecModeFlag = (Int32)Conversion.Val(strs[0]);
                }
                s = DAT.DAT.A.InitPauseBAE.ToString(System.Globalization.CultureInfo.InvariantCulture);
                s = GetPrivateIniString(PathFilename, CNC_Text, "PauseBAE", "", s);
                n = CountDelimit(ref s);
                if (n == 1)
                {
                    String[] strs;
                    strs = new String[n];
                    GetDelimits(s, strs);
                    DAT.DAT.A.InitPauseBAE = (Int32)Conversion.Val(strs[0]);
                }

                CAD_Text = DAT.DAT.A.InitReducedAxisSpeed.ToString(System.Globalization.CultureInfo.InvariantCulture) +
                    IFH.AddSpace(DAT.DAT.A.InitReducedCAxisSpeed.ToString(System.Globalization.CultureInfo.InvariantCulture)) +
                    IFH.AddSpace(DAT.DAT.A.InitReducedUAxisSpeed.ToString(System.Globalization.CultureInfo.InvariantCulture));
                s = GetPrivateIniString(PathFilename, CNC_Text, "ReducedSpeed", "", CAD_Text);
                n = CountDelimit(ref s);
                if (n == 3)
                {
                    String[] strs;
                    strs = new String[n];
                    GetDelimits(s, strs);
                    DAT.DAT.A.InitReducedAxisSpeed = (Int32)Conversion.Val(strs[0]);
                    DAT.DAT.A.InitReducedCAxisSpeed = (Int32)Conversion.Val(strs[1]);
                    DAT.DAT.A.InitReducedUAxisSpeed = (Int32)Conversion.Val(strs[2]);
                }
                CAD_Text = DAT.DAT.A.InitReducedCurrentLevelX.ToString(System.Globalization.CultureInfo.InvariantCulture) +
                    IFH.AddSpace(DAT.DAT.A.InitReducedCurrentLevelY.ToString(System.Globalization.CultureInfo.InvariantCulture)) +
                    IFH.AddSpace(DAT.DAT.A.InitReducedCurrentLevelZ.ToString(System.Globalization.CultureInfo.InvariantCulture)) +
                    IFH.AddSpace(DAT.DAT.A.InitReducedCurrentLevelU.ToString(System.Globalization.CultureInfo.InvariantCulture)) +
                    IFH.AddSpace(DAT.DAT.A.InitReducedCurrentLevelC.ToString(System.Globalization.CultureInfo.InvariantCulture));
                s = GetPrivateIniString(PathFilename, CNC_Text, "ReducedCurrentLevels", "", CAD_Text);
                n = CountDelimit(ref s);
                if (n == 5)
                {
                    String[] strs;
                    strs = new String[n];
                    GetDelimits(s, strs);
                    DAT.DAT.A.InitReducedCurrentLevelX = (Int32)Conversion.Val(strs[0]);
                    DAT.DAT.A.InitReducedCurrentLevelY = (Int32)Conversion.Val(strs[1]);
                    DAT.DAT.A.InitReducedCurrentLevelZ = (Int32)Conversion.Val(strs[2]);
                    DAT.DAT.A.InitReducedCurrentLevelU = (Int32)Conversion.Val(strs[3]);
                    DAT.DAT.A.InitReducedCurrentLevelC = (Int32)Conversion.Val(strs[4]);
                }

                s = DAT.DAT.A.InitVRefBetriebValueX.ToString(System.Globalization.CultureInfo.InvariantCulture);
                s = GetPrivateIniString(PathFilename, CNC_Text, "VRefBetriebValueX", "", s);
                n = CountDelimit(ref s);
                if (n == 1)
                {
                    String[] strs;
                    strs = new String[n];
                    GetDelimits(s, strs);
                    DAT.DAT.A.InitVRefBetriebValueX = (Int32)Conversion.Val(strs[0]);
                }
                s = DAT.DAT.A.InitVRefBetriebValueY.ToString(System.Globalization.CultureInfo.InvariantCulture);
                s = GetPrivateIniString(PathFilename, CNC_Text, "VRefBetriebValueY", "", s);
                n = CountDelimit(ref s);
                if (n == 1)
                {
                    String[] strs;
                    strs = new String[n];
                    GetDelimits(s, strs);
                    DAT.DAT.A.InitVRefBetriebValueY = (Int32)Conversion.Val(strs[0]);
                }
                s = DAT.DAT.A.InitVRefBetriebValueZ.ToString(System.Globalization.CultureInfo.InvariantCulture);
                s = GetPrivateIniString(PathFilename, CNC_Text, "VRefBetriebValueZ", "", s);
                n = CountDelimit(ref s);
                if (n == 1)
                {
                    String[] strs;
                    strs = new String[n];
                    GetDelimits(s, strs);
                    DAT.DAT.A.InitVRefBetriebValueZ = (Int32)Conversion.Val(strs[0]);
                }
                s = DAT.DAT.A.InitVRefBetriebValueU.ToString(System.Globalization.CultureInfo.InvariantCulture);
                s = GetPrivateIniString(PathFilename, CNC_Text, "VRefBetriebValueU", "", s);
                n = CountDelimit(ref s);
                if (n == 1)
                {
                    String[] strs;
                    strs = new String[n];
                    GetDelimits(s, strs);
                    DAT.DAT.A.InitVRefBetriebValueU = (Int32)Conversion.Val(strs[0]);
                }
                s = DAT.DAT.A.InitVRefBetriebValueC.ToString(System.Globalization.CultureInfo.InvariantCulture);
                s = GetPrivateIniString(PathFilename, CNC_Text, "VRefBetriebValueC", "", s);
                n = CountDelimit(ref s);
                if (n == 1)
                {
                    String[] strs;
                    strs = new String[n];
                    GetDelimits(s, strs);
                    DAT.DAT.A.InitVRefBetriebValueC = (Int32)Conversion.Val(strs[0]);
                }
                s = DAT.DAT.A.InitVRefBetriebValueA.ToString(System.Globalization.CultureInfo.InvariantCulture);
                s = GetPrivateIniString(PathFilename, CNC_Text, "VRefBetriebValueA", "", s);
                n = CountDelimit(ref s);
                if (n == 1)
                {
                    String[] strs;
                    strs = new String[n];
                    GetDelimits(s, strs);
                    DAT.DAT.A.InitVRefBetriebValueA = (Int32)Conversion.Val(strs[0]);
                }
                s = DAT.DAT.A.InitVRefBetriebValueB.ToString(System.Globalization.CultureInfo.InvariantCulture);
                s = GetPrivateIniString(PathFilename, CNC_Text, "VRefBetriebValueB", "", s);
                n = CountDelimit(ref s);
                if (n == 1)
                {
                    String[] strs;
                    strs = new String[n];
                    GetDelimits(s, strs);
                    DAT.DAT.A.InitVRefBetriebValueB = (Int32)Conversion.Val(strs[0]);
                }
                s = DAT.DAT.A.InitVRefBetriebValueV.ToString(System.Globalization.CultureInfo.InvariantCulture);
                s = GetPrivateIniString(PathFilename, CNC_Text, "VRefBetriebValueV", "", s);
                n = CountDelimit(ref s);
                if (n == 1)
                {
                    String[] strs;
                    strs = new String[n];
                    GetDelimits(s, strs);
                    DAT.DAT.A.InitVRefBetriebValueV = (Int32)Conversion.Val(strs[0]);
                }

                s = DAT.DAT.A.InitParallelXYZ.ToString(System.Globalization.CultureInfo.InvariantCulture);
                s = GetPrivateIniString(PathFilename, CNC_Text, "ParallelXYZ", "", s);
                n = CountDelimit(ref s);
                if (n == 1)
                {
                    String[] strs;
                    strs = new String[n];
                    GetDelimits(s, strs);
                    DAT.DAT.A.InitParallelXYZ = (Int32)Conversion.Val(strs[0]);
                }
                s = DAT.DAT.A.InitParallelAddX.ToString(System.Globalization.CultureInfo.InvariantCulture);
                s = GetPrivateIniString(PathFilename, CNC_Text, "ParallelAddX", "", s);
                n = CountDelimit(ref s);
                if (n == 1)
                {
                    String[] strs;
                    strs = new String[n];
                    GetDelimits(s, strs);
                    DAT.DAT.A.InitParallelAddX = (Int32)Conversion.Val(strs[0]);
                }
                s = DAT.DAT.A.InitParallelAddY.ToString(System.Globalization.CultureInfo.InvariantCulture);
                s = GetPrivateIniString(PathFilename, CNC_Text, "ParallelAddY", "", s);
                n = CountDelimit(ref s);
                if (n == 1)
                {
                    String[] strs;
                    strs = new String[n];
                    GetDelimits(s, strs);
                    DAT.DAT.A.InitParallelAddY = (Int32)Conversion.Val(strs[0]);
                }
                s = DAT.DAT.A.InitParallelAddZ.ToString(System.Globalization.CultureInfo.InvariantCulture);
                s = GetPrivateIniString(PathFilename, CNC_Text, "ParallelAddZ", "", s);
                n = CountDelimit(ref s);
                if (n == 1)
                {
                    String[] strs;
                    strs = new String[n];
                    GetDelimits(s, strs);
                    DAT.DAT.A.InitParallelAddZ = (Int32)Conversion.Val(strs[0]);
                }

                CAD_Text = DAT.DAT.A.InitAdresse[0].ToString(System.Globalization.CultureInfo.InvariantCulture) +
                    IFH.AddSpace(DAT.DAT.A.InitAdresse[1].ToString(System.Globalization.CultureInfo.InvariantCulture)) +
                    IFH.AddSpace(DAT.DAT.A.InitAdresse[2].ToString(System.Globalization.CultureInfo.InvariantCulture)) +
                    IFH.AddSpace(DAT.DAT.A.InitAdresse[3].ToString(System.Globalization.CultureInfo.InvariantCulture)) +
                    IFH.AddSpace(DAT.DAT.A.InitAdresse[4].ToString(System.Globalization.CultureInfo.InvariantCulture)) +
                    IFH.AddSpace(DAT.DAT.A.InitAdresse[5].ToString(System.Globalization.CultureInfo.InvariantCulture)) +
                    IFH.AddSpace(DAT.DAT.A.InitAdresse[6].ToString(System.Globalization.CultureInfo.InvariantCulture)) +
                    IFH.AddSpace(DAT.DAT.A.InitAdresse[7].ToString(System.Globalization.CultureInfo.InvariantCulture)) +
                    IFH.AddSpace(DAT.DAT.A.InitAdresse[8].ToString(System.Globalization.CultureInfo.InvariantCulture)) +
                    IFH.AddSpace(DAT.DAT.A.InitAdresse[9].ToString(System.Globalization.CultureInfo.InvariantCulture)) +
                    IFH.AddSpace(DAT.DAT.A.InitAdresse[10].ToString(System.Globalization.CultureInfo.InvariantCulture)) +
                    IFH.AddSpace(DAT.DAT.A.InitAdresse[11].ToString(System.Globalization.CultureInfo.InvariantCulture)) +
                    IFH.AddSpace(DAT.DAT.A.InitAdresse[12].ToString(System.Globalization.CultureInfo.InvariantCulture)) +
                    IFH.AddSpace(DAT.DAT.A.InitAdresse[13].ToString(System.Globalization.CultureInfo.InvariantCulture)) +
                    IFH.AddSpace(DAT.DAT.A.InitAdresse[14].ToString(System.Globalization.CultureInfo.InvariantCulture));
                s = GetPrivateIniString(PathFilename, CNC_Text, "SlaveAddress", "", CAD_Text);
                n = CountDelimit(ref s);
                // All fifteen addresses are replaced only when exactly fifteen fields are present.
                if (n == 15)
                {
                    String[] strs;
                    strs = new String[n];
                    GetDelimits(s, strs);
                    DAT.DAT.A.InitAdresse[0] = (Int32)Conversion.Val(strs[0]);
                    DAT.DAT.A.InitAdresse[1] = (Int32)Conversion.Val(strs[1]);
                    DAT.DAT.A.InitAdresse[2] = (Int32)Conversion.Val(strs[2]);
                    DAT.DAT.A.InitAdresse[3] = (Int32)Conversion.Val(strs[3]);
                    DAT.DAT.A.InitAdresse[4] = (Int32)Conversion.Val(strs[4]);
                    DAT.DAT.A.InitAdresse[5] = (Int32)Conversion.Val(strs[5]);
                    DAT.DAT.A.InitAdresse[6] = (Int32)Conversion.Val(strs[6]);
                    DAT.DAT.A.InitAdresse[7] = (Int32)Conversion.Val(strs[7]);
                    DAT.DAT.A.InitAdresse[8] = (Int32)Conversion.Val(strs[8]);
                    DAT.DAT.A.InitAdresse[9] = (Int32)Conversion.Val(strs[9]);
                    DAT.DAT.A.InitAdresse[10] = (Int32)Conversion.Val(strs[10]);
                    DAT.DAT.A.InitAdresse[11] = (Int32)Conversion.Val(strs[11]);
                    DAT.DAT.A.InitAdresse[12] = (Int32)Conversion.Val(strs[12]);
                    DAT.DAT.A.InitAdresse[13] = (Int32)Conversion.Val(strs[13]);
                    DAT.DAT.A.InitAdresse[14] = (Int32)Conversion.Val(strs[14]);
                }

                s = DAT.DAT.A.InitBelegungsart.ToString(System.Globalization.CultureInfo.InvariantCulture);
                s = GetPrivateIniString(PathFilename, CNC_Text, "SlaveConfiguration", "", s);
                n = CountDelimit(ref s);
                if (n == 1)
                {
                    String[] strs;
                    strs = new String[n];
                    GetDelimits(s, strs);
                    DAT.DAT.A.InitBelegungsart = (Int32)Conversion.Val(strs[0]);
                }
                else
                {
                    // A missing or malformed entry keeps the current value and sets SaveIniFlag.
                    DAT.DAT.A.SaveIniFlag = true;
                }

                s = DAT.DAT.A.InitWegmessJaNein.ToString(System.Globalization.CultureInfo.InvariantCulture);
                s = GetPrivateIniString(PathFilename, CNC_Text, "WegmesssystemAktiviert", "", s);
                n = CountDelimit(ref s);
                if (n == 1)
                {
                    String[] strs;
                    strs = new String[n];
                    GetDelimits(s, strs);
                    if ((Int32)Conversion.Val(strs[0]) == 0)
                        DAT.DAT.A.InitWegmessJaNein = false;
                    else
                        DAT.DAT.A.InitWegmessJaNein = true;
                }
                else
                {
                    DAT.DAT.A.SaveIniFlag = true;
                }

                s = DAT.DAT.A.InitWegmessXYZ.ToString(System.Globalization.CultureInfo.InvariantCulture);
                s = GetPrivateIniString(PathFilename, CNC_Text, "WegmesssystemXYZ", "", s);
                n = CountDelimit(ref s);
                if (n == 1)
                {
                    String[] strs;
                    strs = new String[n];
                    GetDelimits(s, strs);
                    DAT.DAT.A.InitWegmessXYZ = (Int32)Conversion.Val(strs[0]);
                }
                else
                {
                    DAT.DAT.A.SaveIniFlag = true;
                }

                CAD_Text = DAT.DAT.A.InitToleranzRadiusX.ToString(System.Globalization.CultureInfo.InvariantCulture) +
                    IFH.AddSpace(DAT.DAT.A.InitToleranzRadiusY.ToString(System.Globalization.CultureInfo.InvariantCulture)) +
                    IFH.AddSpace(DAT.DAT.A.InitToleranzRadiusZ.ToString(System.Globalization.CultureInfo.InvariantCulture));
                s = GetPrivateIniString(PathFilename, CNC_Text, "Toleranz", "", CAD_Text);
                n = CountDelimit(ref s);
                if (n == 3)
                {
                    String[] strs;
                    strs = new String[n];
                    GetDelimits(s, strs);
                    DAT.DAT.A.InitToleranzRadiusX = Conversion.Val(strs[0]);
                    DAT.DAT.A.InitToleranzRadiusY = Conversion.Val(strs[1]);
                    DAT.DAT.A.InitToleranzRadiusZ = Conversion.Val(strs[2]);
                }

                s = DAT.DAT.A.InitAufloesungX.ToString(System.Globalization.CultureInfo.InvariantCulture) +
                    IFH.AddSpace(DAT.DAT.A.InitAufloesungY.ToString(System.Globalization.CultureInfo.InvariantCulture)) +
                    IFH.AddSpace(DAT.DAT.A.InitAufloesungZ.ToString(System.Globalization.CultureInfo.InvariantCulture));
                s = GetPrivateIniString(PathFilename, CNC_Text, "Aufloesung", "", s);
                n = CountDelimit(ref s);
                if (n == 3)
                {
                    String[] strs;
                    strs = new String[n];
                    GetDelimits(s, strs);
                    DAT.DAT.A.InitAufloesungX = Conversion.Val(strs[0]);
                    DAT.DAT.A.InitAufloesungY = Conversion.Val(strs[1]);
                    DAT.DAT.A.InitAufloesungZ = Conversion.Val(strs[2]);
                }
                s = DAT.DAT.A.InitModusX.ToString(System.Globalization.CultureInfo.InvariantCulture) +
                    IFH.AddSpace(DAT.DAT.A.InitModusY.ToString(System.Globalization.CultureInfo.InvariantCulture)) +
                    IFH.AddSpace(DAT.DAT.A.InitModusZ.ToString(System.Globalization.CultureInfo.InvariantCulture));
                s = GetPrivateIniString(PathFilename, CNC_Text, "Modus", "", s);
                n = CountDelimit(ref s);
                if (n == 3)
                {
                    String[] strs;
                    strs = new String[n];
                    GetDelimits(s, strs);
                    DAT.DAT.A.InitModusX = (Int32)Conversion.Val(strs[0]);
                    DAT.DAT.A.InitModusY = (Int32)Conversion.Val(strs[1]);
                    DAT.DAT.A.InitModusZ = (Int32)Conversion.Val(strs[2]);
                }

                s = DAT.DAT.A.InitWegmessBezugsmodusX.ToString(System.Globalization.CultureInfo.InvariantCulture) +
                    IFH.AddSpace(DAT.DAT.A.InitWegmessBezugsmodusY.ToString(System.Globalization.CultureInfo.InvariantCulture)) +
                    IFH.AddSpace(DAT.DAT.A.InitWegmessBezugsmodusZ.ToString(System.Globalization.CultureInfo.InvariantCulture));
                s = GetPrivateIniString(PathFilename, CNC_Text, "Bezugsmodus", "", s);
                n = CountDelimit(ref s);
                if (n == 3)
                {
                    String[] strs;
                    strs = new String[n];
                    GetDelimits(s, strs);
                    DAT.DAT.A.InitWegmessBezugsmodusX = (Int32)Conversion.Val(strs[0]);
                    DAT.DAT.A.InitWegmessBezugsmodusY = (Int32)Conversion.Val(strs[1]);
                    DAT.DAT.A.InitWegmessBezugsmodusZ = (Int32)Conversion.Val(strs[2]);
                }

                s = DAT.DAT.A.InitRegelRadiusX.ToString(System.Globalization.CultureInfo.InvariantCulture) +
                    IFH.AddSpace(DAT.DAT.A.InitRegelRadiusY.ToString(System.Globalization.CultureInfo.InvariantCulture)) +
                    IFH.AddSpace(DAT.DAT.A.InitRegelRadiusZ.ToString(System.Globalization.CultureInfo.InvariantCulture));

                s = GetPrivateIniString(PathFilename, CNC_Text, "MaxMovingTolerance", "", s);
                n = CountDelimit(ref s);
                if (n == 3)
                {
                    String[] strs;
                    strs = new String[n];
                    GetDelimits(s, strs);
                    DAT.DAT.A.InitRegelRadiusX = Conversion.Val(strs[0]);
                    DAT.DAT.A.InitRegelRadiusY = Conversion.Val(strs[1]);
                    DAT.DAT.A.InitRegelRadiusZ = Conversion.Val(strs[2]);
                }

                s = DAT.DAT.A.InitMaxRegelstreckeX.ToString(System.Globalization.CultureInfo.InvariantCulture) +
                    IFH.AddSpace(DAT.DAT.A.InitMaxRegelstreckeY.ToString(System.Globalization.CultureInfo.InvariantCulture)) +
                    IFH.AddSpace(DAT.DAT.A.InitMaxRegelstreckeZ.ToString(System.Globalization.CultureInfo.InvariantCulture));
                s = GetPrivateIniString(PathFilename, CNC_Text, "ControllPath", "", s);
                n = CountDelimit(ref s);
                if (n == 3)
                {
                    String[] strs;
                    strs = new String[n];
                    GetDelimits(s, strs);
                    DAT.DAT.A.InitMaxRegelstreckeX = Conversion.Val(strs[0]);
                    DAT.DAT.A.InitMaxRegelstreckeY = Conversion.Val(strs[1]);
                    DAT.DAT.A.InitMaxRegelstreckeZ = Conversion.Val(strs[2]);
                }

                s = DAT.DAT.A.InitPruefIntervallX.ToString(System.Globalization.CultureInfo.InvariantCulture) +
                    IFH.AddSpace(DAT.DAT.A.InitPruefIntervallY.ToString(System.Globalization.CultureInfo.InvariantCulture)) +
                    IFH.AddSpace(DAT.DAT.A.InitPruefIntervallZ.ToString(System.Globalization.CultureInfo.InvariantCulture));
                s = GetPrivateIniString(PathFilename, CNC_Text, "InspectionInterval", "", s);
                n = CountDelimit(ref s);
                if (n == 3)
                {
                    String[] strs;
                    strs = new String[n];
                    GetDelimits(s, strs);
                    DAT.DAT.A.InitPruefIntervallX = Conversion.Val(strs[0]);
                    DAT.DAT.A.InitPruefIntervallY = Conversion.Val(strs[1]);
                    DAT.DAT.A.InitPruefIntervallZ = Conversion.Val(strs[2]);
                }

                // Any nonzero integer turns the flag on. A malformed entry sets SaveIniFlag.
                s = DAT.DAT.A.InitUseVGZActive.ToString(System.Globalization.CultureInfo.InvariantCulture);
                s = GetPrivateIniString(PathFilename, CNC_Text, "UseVGZActive", "", s);
                n = CountDelimit(ref s);
                if (n == 1)
                {
                    String[] strs;
                    strs = new String[n];
                    GetDelimits(s, strs);
                    if ((Int32)Conversion.Val(strs[0]) == 0)
                        DAT.DAT.A.InitUseVGZActive = false;
                    else
                        DAT.DAT.A.InitUseVGZActive = true;
                }
                else
                {
                    DAT.DAT.A.SaveIniFlag = true;
                }
            }
            // Section 256. The C axis parameters depend on the BAE index read first.
            if ((Sections & 256u) == 256u)
            {
                CNC_Text = "MachiningUnits";

                s = DAT.DAT.A.InitIndexBAE.ToString(System.Globalization.CultureInfo.InvariantCulture);
                s = GetPrivateIniString(PathFilename, CNC_Text, "BAE", "", s);
                n = CountDelimit(ref s);
                if (n == 1)
                {
                    // The whole string goes to Val here, because exactly one field was counted.
                    DAT.DAT.A.InitIndexBAE = (Int32)Conversion.Val(s);
                }
                else
                {
                    DAT.DAT.A.SaveIniFlag = true;
                }

                // The C axis key depends on InitIndexBAE, so the BAE key above must be read first.
                if (DAT.DAT.A.InitIndexBAE == 0)
                {
                    CAD_Text = DAT.DAT.A.InitCAxisActivated.ToString(System.Globalization.CultureInfo.InvariantCulture) +
                    IFH.AddSpace(DAT.DAT.A.InitCAxisMode.ToString(System.Globalization.CultureInfo.InvariantCulture)) +
                    IFH.AddSpace(DAT.DAT.A.InitCAxisFormatwahl.ToString(System.Globalization.CultureInfo.InvariantCulture)) +
                    IFH.AddSpace(DAT.DAT.A.InitUebersetzungCAxis.ToString(System.Globalization.CultureInfo.InvariantCulture)) +
                    IFH.AddSpace(DAT.DAT.A.InitCAxisMotor.ToString(System.Globalization.CultureInfo.InvariantCulture)) +
                    IFH.AddSpace(DAT.DAT.A.InitCAxisSpindel.ToString(System.Globalization.CultureInfo.InvariantCulture)) +
                    IFH.AddSpace(DAT.DAT.A.InitSchritteProUmdrehungCAchsenMotor.ToString(System.Globalization.CultureInfo.InvariantCulture)) +
                    IFH.AddSpace(DAT.DAT.A.InitEncoderCAxis.ToString(System.Globalization.CultureInfo.InvariantCulture));
                    s = GetPrivateIniString(PathFilename, CNC_Text, "CAxisParameter", "", CAD_Text);
                    n = CountDelimit(ref s);
                    if (n == 8)
                    {
                        String[] strs;
                        strs = new String[n];
                        GetDelimits(s, strs);
                        DAT.DAT.A.InitCAxisActivated = (Int32)Conversion.Val(strs[0]);
                        DAT.DAT.A.InitCAxisMode = (Int32)Conversion.Val(strs[1]);
                        DAT.DAT.A.InitCAxisFormatwahl = (Int32)Conversion.Val(strs[2]);
                        DAT.DAT.A.InitUebersetzungCAxis = (Int32)Conversion.Val(strs[3]);
                        DAT.DAT.A.InitCAxisMotor = Conversion.Val(strs[4]);
                        DAT.DAT.A.InitCAxisSpindel = Conversion.Val(strs[5]);

                        // Format choice 1 ignores the motor and spindle fields from the file and
                        // uses fixed pairs picked by the ratio index 0, 1 or 2. Any other index
                        // keeps the values from the file. The swap below is applied in both cases.
                        if (DAT.DAT.A.InitCAxisFormatwahl == 1)
                        {
                            if (DAT.DAT.A.InitUebersetzungCAxis == 0)
                            {
                                DAT.DAT.A.InitCAxisMotor = 40.0;
                                DAT.DAT.A.InitCAxisSpindel = 18.0;
                            }
                            else if (DAT.DAT.A.InitUebersetzungCAxis == 1)
                            {
                                DAT.DAT.A.InitCAxisMotor = 60.0;
                                DAT.DAT.A.InitCAxisSpindel = 20.0;
                            }
                            else if (DAT.DAT.A.InitUebersetzungCAxis == 2)
                            {
                                DAT.DAT.A.InitCAxisMotor = 16.0;
                                DAT.DAT.A.InitCAxisSpindel = 32.0;
                            }
                        }
                        // The file stores motor first and spindle second. After this swap,
                        // InitCAxisMotor holds the second value and InitCAxisSpindel the first.
                        // The final AchsFaktorC formula uses them in that swapped order: with
                        // ratio 0 the fields end up motor 18 and spindle 40, so 400 steps give
                        // 360*40/(400*18) = 2.0. Any code that writes these fields back has to
                        // undo the swap first.
                        MAGL.Allgemein.Swap(ref DAT.DAT.A.InitCAxisMotor, ref DAT.DAT.A.InitCAxisSpindel);
                        DAT.DAT.A.InitSchritteProUmdrehungCAchsenMotor = (Int32)Conversion.Val(strs[6]);
                        DAT.DAT.A.InitEncoderCAxis = (Int32)Conversion.Val(strs[7]);
                    }
                    else
                    {
                        DAT.DAT.A.SaveIniFlag = true;
                    }
                }
                else if (DAT.DAT.A.InitIndexBAE == 1)
                {
                    CAD_Text = DAT.DAT.A.InitCAxisActivated.ToString(System.Globalization.CultureInfo.InvariantCulture) +
                    IFH.AddSpace(DAT.DAT.A.InitCAxisMode.ToString(System.Globalization.CultureInfo.InvariantCulture)) +
                    IFH.AddSpace(DAT.DAT.A.InitCAxisFormatwahl.ToString(System.Globalization.CultureInfo.InvariantCulture)) +
                    IFH.AddSpace(DAT.DAT.A.InitUebersetzungCAxis.ToString(System.Globalization.CultureInfo.InvariantCulture)) +
                    IFH.AddSpace(DAT.DAT.A.InitCAxisMotor.ToString(System.Globalization.CultureInfo.InvariantCulture)) +
                    IFH.AddSpace(DAT.DAT.A.InitCAxisSpindel.ToString(System.Globalization.CultureInfo.InvariantCulture)) +
                    IFH.AddSpace(DAT.DAT.A.InitSchritteProUmdrehungCAchsenMotor.ToString(System.Globalization.CultureInfo.InvariantCulture)) +
                    IFH.AddSpace(DAT.DAT.A.InitEncoderCAxis.ToString(System.Globalization.CultureInfo.InvariantCulture));
                    s = GetPrivateIniString(PathFilename, CNC_Text, "HighPowerCAxisParameter", "", CAD_Text);
                    n = CountDelimit(ref s);
                    if (n == 8)
                    {
                        String[] strs;
                        strs = new String[n];
                        GetDelimits(s, strs);
                        // In this branch the first field goes to InitServoCAxisActivated, while
                        // the default string was built from InitCAxisActivated.
                        DAT.DAT.A.InitServoCAxisActivated = (Int32)Conversion.Val(strs[0]);
                        DAT.DAT.A.InitCAxisMode = (Int32)Conversion.Val(strs[1]);
                        DAT.DAT.A.InitCAxisFormatwahl = (Int32)Conversion.Val(strs[2]);
                        DAT.DAT.A.InitUebersetzungCAxis = (Int32)Conversion.Val(strs[3]);
                        DAT.DAT.A.InitCAxisMotor = Conversion.Val(strs[4]);
                        DAT.DAT.A.InitCAxisSpindel = Conversion.Val(strs[5]);

                        // Same fixed gear pairs as in the CAxisParameter branch. Only ratio
                        // indexes 0 to 2 override the file values.
                        if (DAT.DAT.A.InitCAxisFormatwahl == 1)
                        {
                            if (DAT.DAT.A.InitUebersetzungCAxis == 0)
                            {
                                DAT.DAT.A.InitCAxisMotor = 40.0;
                                DAT.DAT.A.InitCAxisSpindel = 18.0;
                            }
                            else if (DAT.DAT.A.InitUebersetzungCAxis == 1)
                            {
                                DAT.DAT.A.InitCAxisMotor = 60.0;
                                DAT.DAT.A.InitCAxisSpindel = 20.0;
                            }
                            else if (DAT.DAT.A.InitUebersetzungCAxis == 2)
                            {
                                DAT.DAT.A.InitCAxisMotor = 16.0;
                                DAT.DAT.A.InitCAxisSpindel = 32.0;
                            }
                        }
                        // Same swap as in the CAxisParameter branch. The swapped order is what the
                        // AchsFaktorC formula at the end expects.
                        MAGL.Allgemein.Swap(ref DAT.DAT.A.InitCAxisMotor, ref DAT.DAT.A.InitCAxisSpindel);
                        DAT.DAT.A.InitSchritteProUmdrehungCAchsenMotor = (Int32)Conversion.Val(strs[6]);
                        DAT.DAT.A.InitEncoderCAxis = (Int32)Conversion.Val(strs[7]);
                    }
                    else
                    {
                        DAT.DAT.A.SaveIniFlag = true;
                    }
                }

                CAD_Text = DAT.DAT.A.InitServoRampe.ToString(System.Globalization.CultureInfo.InvariantCulture) +
            IFH.AddSpace(DAT.DAT.A.InitServoRampeNothalt.ToString(System.Globalization.CultureInfo.InvariantCulture));
                s = GetPrivateIniString(PathFilename, CNC_Text, "RampHighPowerCAxis", "", CAD_Text);
                n = CountDelimit(ref s);
                // A count other than two keeps the ramps and sets SaveIniFlag.
                if (n == 2)
                {
                    String[] strs;
                    strs = new String[n];
                    GetDelimits(s, strs);
                    DAT.DAT.A.InitServoRampe = (Int32)Conversion.Val(strs[0]);
                    DAT.DAT.A.InitServoRampeNothalt = (Int32)Conversion.Val(strs[1]);
                }
                else
                {
                    DAT.DAT.A.SaveIniFlag = true;
                }

                s = DAT.DAT.A.InitMaxDrehzahlCAchse.ToString(System.Globalization.CultureInfo.InvariantCulture);
                s = GetPrivateIniString(PathFilename, CNC_Text, "MaxRpmCAxis", "", s);
                n = CountDelimit(ref s);
                if (n == 1)
                {
                    String[] strs;
                    strs = new String[n];
                    GetDelimits(s, strs);
                    DAT.DAT.A.InitMaxDrehzahlCAchse = (Int32)Conversion.Val(strs[0]);
                }
                else
                {
                    DAT.DAT.A.SaveIniFlag = true;
                }

                CAD_Text = DAT.DAT.A.BaeValuesInit[4].DrehzahlMin.ToString(System.Globalization.CultureInfo.InvariantCulture) +
            IFH.AddSpace(DAT.DAT.A.BaeValuesInit[4].SpannungMin.ToString(System.Globalization.CultureInfo.InvariantCulture)) +
            IFH.AddSpace(DAT.DAT.A.BaeValuesInit[4].DrehzahlMax.ToString(System.Globalization.CultureInfo.InvariantCulture)) +
            IFH.AddSpace(DAT.DAT.A.BaeValuesInit[4].SpannungMax.ToString(System.Globalization.CultureInfo.InvariantCulture));
                // BaeValuesInit index 4 holds this spindle. The Osada entry uses index 3 and
                // 3PhaseSpindle uses index 5.
                s = GetPrivateIniString(PathFilename, CNC_Text, "HighSpeedSpindles", "", CAD_Text);
                n = CountDelimit(ref s);
                if (n == 4)
                {
                    String[] strs;
                    strs = new String[n];
                    GetDelimits(s, strs);
                    DAT.DAT.A.BaeValuesInit[4].DrehzahlMin = (Int32)Conversion.Val(strs[0]);
                    DAT.DAT.A.BaeValuesInit[4].SpannungMin = (float)Conversion.Val(strs[1]);
                    DAT.DAT.A.BaeValuesInit[4].DrehzahlMax = (Int32)Conversion.Val(strs[2]);
                    DAT.DAT.A.BaeValuesInit[4].SpannungMax = (float)Conversion.Val(strs[3]);
                }
                else
                {
                    DAT.DAT.A.SaveIniFlag = true;
                }

                CAD_Text = DAT.DAT.A.BaeValuesInit[5].DrehzahlMin.ToString(System.Globalization.CultureInfo.InvariantCulture) +
                    IFH.AddSpace(DAT.DAT.A.BaeValuesInit[5].SpannungMin.ToString(System.Globalization.CultureInfo.InvariantCulture)) +
                    IFH.AddSpace(DAT.DAT.A.BaeValuesInit[5].DrehzahlMax.ToString(System.Globalization.CultureInfo.InvariantCulture)) +
                    IFH.AddSpace(DAT.DAT.A.BaeValuesInit[5].SpannungMax.ToString(System.Globalization.CultureInfo.InvariantCulture));
                s = GetPrivateIniString(PathFilename, CNC_Text, "3PhaseSpindle", "", CAD_Text);
                n = CountDelimit(ref s);
                if (n == 4)
                {
                    String[] strs;
                    strs = new String[n];
                    GetDelimits(s, strs);
                    DAT.DAT.A.BaeValuesInit[5].DrehzahlMin = (Int32)Conversion.Val(strs[0]);
                    DAT.DAT.A.BaeValuesInit[5].SpannungMin = (float)Conversion.Val(strs[1]);
                    DAT.DAT.A.BaeValuesInit[5].DrehzahlMax = (Int32)Conversion.Val(strs[2]);
                    DAT.DAT.A.BaeValuesInit[5].SpannungMax = (float)Conversion.Val(strs[3]);
                }
                else
                {
                    DAT.DAT.A.SaveIniFlag = true;
                }

                CAD_Text = DAT.DAT.A.BaeValuesInit[3].DrehzahlMin.ToString(System.Globalization.CultureInfo.InvariantCulture) +
                    IFH.AddSpace(DAT.DAT.A.BaeValuesInit[3].SpannungMin.ToString(System.Globalization.CultureInfo.InvariantCulture)) +
                    IFH.AddSpace(DAT.DAT.A.BaeValuesInit[3].DrehzahlMax.ToString(System.Globalization.CultureInfo.InvariantCulture)) +
                    IFH.AddSpace(DAT.DAT.A.BaeValuesInit[3].SpannungMax.ToString(System.Globalization.CultureInfo.InvariantCulture));
                s = GetPrivateIniString(PathFilename, CNC_Text, "Osada", "", CAD_Text);
                n = CountDelimit(ref s);
                if (n == 4)
                {
                    String[] strs;
                    strs = new String[n];
                    GetDelimits(s, strs);
                    DAT.DAT.A.BaeValuesInit[3].DrehzahlMin = (Int32)Conversion.Val(strs[0]);
                    DAT.DAT.A.BaeValuesInit[3].SpannungMin = (float)Conversion.Val(strs[1]);
                    DAT.DAT.A.BaeValuesInit[3].DrehzahlMax = (Int32)Conversion.Val(strs[2]);
                    DAT.DAT.A.BaeValuesInit[3].SpannungMax = (float)Conversion.Val(strs[3]);
                }
                else
                {
                    DAT.DAT.A.SaveIniFlag = true;
                }
            }

            // Section 1024: tool changer, tool table and U offsets.
            if ((Sections & 1024u) == 1024u)
            {
                CNC_Text = "ToolChanger";

                s = DAT.DAT.A.InitCheckWzWechsel.ToString(System.Globalization.CultureInfo.InvariantCulture);
                s = GetPrivateIniString(PathFilename, CNC_Text, "ToolChangerPresent", "", s);
                n = CountDelimit(ref s);
                if (n == 1)
                {
                    String[] strs;
                    strs = new String[n];
                    GetDelimits(s, strs);
                    if ((Int32)Conversion.Val(strs[0]) == 0)
                        DAT.DAT.A.InitCheckWzWechsel = false;
                    else
                        DAT.DAT.A.InitCheckWzWechsel = true;
                }

                s = DAT.DAT.A.ActiveTool.ToString(System.Globalization.CultureInfo.InvariantCulture);
                s = GetPrivateIniString(PathFilename, CNC_Text, "ActiveTool", "", s);
                n = CountDelimit(ref s);
                if (n == 1)
                {
                    String[] strs;
                    strs = new String[n];
                    GetDelimits(s, strs);
                    DAT.DAT.A.ActiveTool = (Int32)Conversion.Val(strs[0]);
                }

                // Tools 1 to 20. Sizes, lengths and U positions are stored in hundredths, and each
                // tool keeps its value if its key is bad.
                for (i = 1; i <= 20; i++)
                {
                    s = DAT.DAT.A.ToolsPos[i].Size.ToString(System.Globalization.CultureInfo.InvariantCulture);
                    s = GetPrivateIniString(PathFilename, CNC_Text, "Tool " + i.ToString(), "", s);
                    n = CountDelimit(ref s);
                    if (n == 1)
                    {
                        String[] strs;
                        strs = new String[n];
                        GetDelimits(s, strs);
                        DAT.DAT.A.ToolsPos[i].Size = Conversion.Val(strs[0]) / 100.0;
                    }
                }

                s = DAT.DAT.A.InitCheckWzKorrErw_aktiv.ToString(System.Globalization.CultureInfo.InvariantCulture);
                s = GetPrivateIniString(PathFilename, CNC_Text, "FixedToolCorrection", "", s);
                n = CountDelimit(ref s);
                if (n == 1)
                {
                    String[] strs;
                    // Note that 839 uses key EndSwitchU in Advanced, while 177 reads a key of the
                    // same name in Coordinates. They are separate because the section names
                    // differ.
                    strs = new String[n];
                    GetDelimits(s, strs);
                    if ((Int32)Conversion.Val(strs[0]) == 0)
                    {
                        // The simple correction flag is cleared in both branches. Only the
                        // extended flag follows the file value.
                        DAT.DAT.A.InitCheckWzKorrErw_aktiv = false;
                        DAT.DAT.A.InitCheckWzKorrEinf_aktiv = false;
                    }
                    else
                    {
                        DAT.DAT.A.InitCheckWzKorrErw_aktiv = true;
                        DAT.DAT.A.InitCheckWzKorrEinf_aktiv = false;
                    }
                }

                for (i = 1; i <= 20; i++)
                {
                    s = DAT.DAT.A.ToolsPos[i].Length.ToString(System.Globalization.CultureInfo.InvariantCulture);
                    s = GetPrivateIniString(PathFilename, CNC_Text, "ToolLength " + i.ToString(), "", s);
                    n = CountDelimit(ref s);
                    if (n == 1)
                    {
                        String[] strs;
                        strs = new String[n];
                        GetDelimits(s, strs);
                        DAT.DAT.A.ToolsPos[i].Length = Conversion.Val(strs[0]) / 100.0;
                    }
                }

                // j is used as the tool index here. It is otherwise only the remark loop counter.
                for (j = 1; j <= 20; j++)
                {
                    s = DAT.DAT.A.ToolsPos[j].UPos.ToString(System.Globalization.CultureInfo.InvariantCulture);
                    s = GetPrivateIniString(PathFilename, CNC_Text, "UPos " + j.ToString(), "", s);
                    n = CountDelimit(ref s);
                    if (n == 1)
                    {
                        String[] strs;
                        strs = new String[n];
                        GetDelimits(s, strs);
                        DAT.DAT.A.ToolsPos[j].UPos = Conversion.Val(strs[0]) / 100.0;
                    }
                }

                s = DAT.DAT.A.AddToUPos.ToString(System.Globalization.CultureInfo.InvariantCulture);
                s = GetPrivateIniString(PathFilename, CNC_Text, "UPosFor", "", s);
                n = CountDelimit(ref s);
                if (n == 1)
                {
                    String[] strs;
                    strs = new String[n];
                    GetDelimits(s, strs);
                    DAT.DAT.A.AddToUPos = Conversion.Val(strs[0]) / 100.0;
                }

                s = DAT.DAT.A.SubFromUPos.ToString(System.Globalization.CultureInfo.InvariantCulture);
                s = GetPrivateIniString(PathFilename, CNC_Text, "UPosBack", "", s);
                n = CountDelimit(ref s);
                if (n == 1)
                {
                    String[] strs;
                    strs = new String[n];
                    GetDelimits(s, strs);
                    DAT.DAT.A.SubFromUPos = Conversion.Val(strs[0]) / 100.0;
                }
            }

            if ((Sections & 2048u) == 2048u)
            {
                CNC_Text = "Turning";
                s = DAT.DAT.A.InitSpielSchritteX.ToString(System.Globalization.CultureInfo.InvariantCulture) +
                    IFH.AddSpace(DAT.DAT.A.InitSpielSchritteY.ToString(System.Globalization.CultureInfo.InvariantCulture)) +
                    IFH.AddSpace(DAT.DAT.A.InitSpielSchritteZ.ToString(System.Globalization.CultureInfo.InvariantCulture));
                s = GetPrivateIniString(PathFilename, CNC_Text, "SpindleFailure", "", s);
                n = CountDelimit(ref s);
                // A missing or malformed entry keeps the values and sets SaveIniFlag.
                if (n == 3)
                {
                    String[] strs;
                    strs = new String[n];
                    GetDelimits(s, strs);
                    DAT.DAT.A.InitSpielSchritteX = (float)Conversion.Val(strs[0]) / 100.0F;
                    DAT.DAT.A.InitSpielSchritteY = (float)Conversion.Val(strs[1]) / 100.0F;
                    DAT.DAT.A.InitSpielSchritteZ = (float)Conversion.Val(strs[2]) / 100.0F;
                }
                else
                {
                    DAT.DAT.A.SaveIniFlag = true;
                }
            }

            if ((Sections & 4096u) == 4096u)
            {
                CNC_Text = "Labels";

                for (i = 1; i <= 8; i++)
                {
                    // The string read here is not stored. The label arrays only pass their current
                    // entries as defaults.
                    GetPrivateIniString(PathFilename, CNC_Text, "RelaisText" + i, "", DAT.DAT.A.InitRelaisText[i - 1]);
                }

                for (i = 1; i <= 8; i++)
                {
                    GetPrivateIniString(PathFilename, CNC_Text, "DINOnText" + i, "", DAT.DAT.A.InitDinOnText[i - 1]);
                    GetPrivateIniString(PathFilename, CNC_Text, "DINOffText" + i, "", DAT.DAT.A.InitDinOffText[i - 1]);
                }

                GetPrivateIniString(PathFilename, CNC_Text, "SpannungU1", "", DAT.DAT.A.InitSpannungU1Text);
                GetPrivateIniString(PathFilename, CNC_Text, "SpannungU1k", "", DAT.DAT.A.InitSpannungU1kText);
            }

            if ((Sections & 8192u) == 8192u)
            {
                CNC_Text = "Administrator";
            }

            // Section 16384: impulse relay flag, durations and messages.
            if ((Sections & 16384u) == 16384u)
            {
                CNC_Text = "Relais";

                s = DAT.DAT.A.InitImpRelaisFlag.ToString(System.Globalization.CultureInfo.InvariantCulture);
                s = GetPrivateIniString(PathFilename, CNC_Text, "ImpulsRelais", "", s);
                n = CountDelimit(ref s);
                if (n == 1)
                {
                    string[] strs;
                    strs = new String[n];
                    GetDelimits(s, strs);
                    DAT.DAT.A.InitImpRelaisFlag = (Int32)Conversion.Val(strs[0]);
                }

                for (i = 1; i <= 8; i++)
                {
                    s = DAT.DAT.A.InitImpRelaisDuration[i - 1].ToString(System.Globalization.CultureInfo.InvariantCulture);
                    s = GetPrivateIniString(PathFilename, CNC_Text, "ImpulsRelaisDuration " + i.ToString(), "", s);
                    n = CountDelimit(ref s);
                    if (n == 1)
                    {
                        String[] strs;
                        strs = new String[n];
                        GetDelimits(s, strs);
                        // Durations are clamped to 10..9999999. Non-numeric text reads as 0 and
                        // becomes 10.
                        if ((Int32)Conversion.Val(strs[0]) < 10)
                            DAT.DAT.A.InitImpRelaisDuration[i - 1] = 10;
                        else if ((Int32)Conversion.Val(strs[0]) > 9999999)
                            DAT.DAT.A.InitImpRelaisDuration[i - 1] = 9999999;
                        else
                            DAT.DAT.A.InitImpRelaisDuration[i - 1] = (Int32)Conversion.Val(strs[0]);
                    }
                }

                for (i = 1; i <= 8; i++)
                {
                    s = DAT.DAT.A.InitImpRelaisMeldung[i - 1];
                    s = GetPrivateIniString(PathFilename, CNC_Text, "ImpulsRelaisMeldung " + i.ToString(), "", s);
                    n = CountDelimit(ref s);
                    // Only a one-word message is taken, because a message with spaces counts as
                    // several fields and is skipped.
                    if (n == 1)
                    {
                        String[] strs;
                        strs = new String[n];
                        GetDelimits(s, strs);
                        DAT.DAT.A.InitImpRelaisMeldung[i - 1] = strs[0];
                    }
                }
            }

            // Neuberechnung
            DAT.DAT.A.AchsFaktorC = (360.0 * DAT.DAT.A.InitCAxisSpindel
                                   / (DAT.DAT.A.InitSchritteProUmdrehungCAchsenMotor
                                   * DAT.DAT.A.InitCAxisMotor));

            // The U travel limit is the maximum step count times the U axis factor. For example,
            // 36000 steps at 0.01 gives 360. Section 4 supplies StepsMaxU and section 128 supplies
            // InitAchsFaktorU. If those sections are not read, the values already in memory are
            // used.
            DAT.DAT.A.PosMaxUInit =
            (DAT.DAT.A.StepsMaxU * DAT.DAT.A.InitAchsFaktorU);
            // Relies on AchsFaktorC from the statement just above, so that statement has to stay
            // first. For example, StepsMaxC 1048575 with AchsFaktorC 2.0 gives a C range of
            // 2097150.
            DAT.DAT.A.PosMaxCInit =
                (DAT.DAT.A.StepsMaxC * DAT.DAT.A.AchsFaktorC);
            // Turns the raw U and C values of every zero point into axis units with the factors
            // above. The loop runs on each call whatever Sections holds, so every call multiplies
            // the U and C entries again. Index 0 is skipped, and every entry up to RefListe.Length
            // is scaled, not only the 20 read from the file. For example, a stored U of 1000 with
            // InitAchsFaktorU 0.01 becomes 10.
            for (l = 1; l < DAT.DAT.A.RefListe.Length; l++)
            {
                DAT.DAT.A.RefListe[l].U = DAT.DAT.A.RefListe[l].U * DAT.DAT.A.InitAchsFaktorU;
                DAT.DAT.A.RefListe[l].C = DAT.DAT.A.RefListe[l].C * DAT.DAT.A.AchsFaktorC;
            }
        }
    }
}
