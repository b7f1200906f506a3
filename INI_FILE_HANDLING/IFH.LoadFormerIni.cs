/*
 * Reads a settings file section by section into shared fields of DAT.A, under the sections
 * DefaultPath, Coordinates, Printing, Miscellaneous, Advanced, ToolChanger and Turning. Most
 * settings follow one pattern. The current field values are formatted with the invariant culture
 * and joined through AddSpace into the default argument for GetPrivateIniString. The returned text
 * is counted with CountDelimit, and only when the count matches the expected number of fields is
 * it split by GetDelimits and parsed with Conversion.Val. Many numbers are stored as hundredths
 * and divided by 100, several are masked or clamped, and a few values are derived at the end from
 * settings read earlier, so the order of the reads matters.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Timers;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;

using DAT;

using DEV_UTILS;

using INI_FILE_HANDLING;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;


using FileIO = Microsoft.VisualBasic.FileIO;
using Strings = Microsoft.VisualBasic.Strings;

namespace INI_FILE_HANDLING {
	/// <summary>
	/// The ifh
	/// </summary>
	public partial class IFH {

		/// <summary>
		/// Loads the 'former' ini file.
		/// </summary>
		/// <param name="PathFilename">The path filename.</param>
		/// <param name="ErrorCode">The error code.</param>
		/// <remarks> LoadFormerIniFile </remarks>
		public static void LoadFormerIniFile (string PathFilename, ref int ErrorCode) {
			int j = 0;
			int ln = 0;
			string st = null;
			// e is reused for every key: it first holds the default text, then the text returned
			// for the key, and then it is passed by ref to CountDelimit before being split.
			string e = "";
			string iniFile = null;
			ErrorCode = 0;
			// 
			//  Lese Einstellungen "Former" = neues NC-CAD3
			//  
			iniFile = PathFilename;
			// 
			//  in Ini-Datei  "DefaultPath"    [z.B.: D:\NCCAD\CAD\...]           wird auf InitPfade bzw. Startpfade lt. Ini-Datei gesetzt
			//  Default-Pfade
			st = "DefaultPath";
			// The path keys take no count check and no parsing: whatever GetPrivateIniString
			// returns is stored directly, with the current path passed in as the default.
			DAT.A.InitPfade.pCADpfad = GetPrivateIniString (iniFile, st, "CAD", "", DAT.A.InitPfade.pCADpfad);
			DAT.A.InitPfade.pCNCpfad = GetPrivateIniString (iniFile, st, "CNC", "", DAT.A.InitPfade.pCNCpfad);
			DAT.A.InitPfade.pDXFpfad = GetPrivateIniString (iniFile, st, "DXF", "", DAT.A.InitPfade.pDXFpfad);
			DAT.A.InitPfade.pHPGLpfad = GetPrivateIniString (iniFile, st, "HPGL", "", DAT.A.InitPfade.pHPGLpfad);
			DAT.A.InitPfade.pSYMBOLEpfad = GetPrivateIniString (iniFile, st, "SYMBOL", "", DAT.A.InitPfade.pSYMBOLEpfad);
			DAT.A.InitPfade.pABTASTPfad = GetPrivateIniString (iniFile, st, "SURFACE", "", DAT.A.InitPfade.pABTASTPfad);
			DAT.A.InitPfade.pSTLpfad = GetPrivateIniString (iniFile, st, "STL", "", DAT.A.InitPfade.pSTLpfad);
			DAT.A.InitPfade.pBILDERpfad = GetPrivateIniString (iniFile, st, "BMP", "", DAT.A.InitPfade.pBILDERpfad);
			DAT.A.InitPfade.pWERKZEUGE = GetPrivateIniString (iniFile, st, "TOOLS", "", DAT.A.InitPfade.pWERKZEUGE);

			st = "RecentFiles";                                                                  // UNWIRKSAM

			//  in Ini-Datei  "Coordinates"    [aktuelle Werkzeugtisch-Einstellung]
			st = "Coordinates";
			// The default for TableSize lists the eleven fields in the same order in which they
			// are parsed below.
			e = DAT.A.SonderFormatInit.ToString (CultureInfo.InvariantCulture) + AddSpace (DAT.A.YTischTypInit.ToString (CultureInfo.InvariantCulture)) + AddSpace (DAT.A.ZTischTypInit.ToString (CultureInfo.InvariantCulture)) + AddSpace (DAT.A.PosMaxXInit.ToString (CultureInfo.InvariantCulture)) + AddSpace (DAT.A.PosMaxYInit.ToString (CultureInfo.InvariantCulture)) + AddSpace (DAT.A.PosMaxZInit.ToString (CultureInfo.InvariantCulture)) + AddSpace (DAT.A.StepsMaxU.ToString (CultureInfo.InvariantCulture)) + AddSpace (DAT.A.InitCheckWZL.ToString (CultureInfo.InvariantCulture)) + AddSpace (DAT.A.InitCheckUAchse.ToString (CultureInfo.InvariantCulture)) + AddSpace (DAT.A.InitAutoHomeLaufAn.ToString (CultureInfo.InvariantCulture)) + AddSpace (DAT.A.InitCheckRegeln.ToString (CultureInfo.InvariantCulture));
			e = GetPrivateIniString (iniFile, st, "TableSize", "", e);
			// The line is applied only when it splits into exactly 11 fields; with any other
			// count, none of the eleven fields is changed.
			ln = CountDelimit (ref e);
			if (ln == 11L) {
				string[] parm = new string[ln];
				GetDelimits (e, parm);
				// SonderFormatInit is only ever set to true here, by TRUE or WAHR in any letter
				// case after UCase. Any other text leaves its earlier value, so this method cannot
				// switch it off.
				if (Strings.UCase (parm[0]) == "TRUE" || Strings.UCase (parm[0]) == "WAHR")
					DAT.A.SonderFormatInit = true;
				// Conversion.Val reads only a leading number and yields 0 for text that does not
				// start with one, so a malformed field becomes 0 rather than throwing.
				DAT.A.YTischTypInit = (int)Conversion.Val (parm[1]);
				DAT.A.ZTischTypInit = (int)Conversion.Val (parm[2]);
				// A Z table type of 1 is promoted to 2, so the field never ends up as 1 after a
				// successful read; other values pass through unchanged.
				if (DAT.A.ZTischTypInit == 1)
					DAT.A.ZTischTypInit = 2;
				// Positions are kept in the file as hundredths, so a field of 30000 gives 300.0.
				DAT.A.PosMaxXInit = Conversion.Val (parm[3]) / 100.0;
				DAT.A.PosMaxYInit = Conversion.Val (parm[4]) / 100.0;
				DAT.A.PosMaxZInit = Conversion.Val (parm[5]) / 100.0;
				DAT.A.StepsMaxU = (int)Conversion.Val (parm[6]);
				// For these flags any nonzero integer counts as true, so "2" and "-1" both set
				// InitCheckWZL, while non-numeric text gives 0 and therefore false.
				if ((int)Conversion.Val (parm[7]) == 0)
					DAT.A.InitCheckWZL = false;
				else
					DAT.A.InitCheckWZL = true;
				if ((int)Conversion.Val (parm[8]) == 0)
					DAT.A.InitCheckUAchse = false;
				else
					DAT.A.InitCheckUAchse = true;
				// Masking with 3 keeps only the two low bits, so 6 becomes 2 and 7 stays 3.
				DAT.A.InitAutoHomeLaufAn = (int)Conversion.Val (parm[9]) & 3;
				if ((int)Conversion.Val (parm[10]) == 0)
					DAT.A.InitCheckRegeln = false;
				else
					DAT.A.InitCheckRegeln = true;
			}

			//         If "TableOptions" is not available
			e = DAT.A.InitIsDrehBank.ToString (CultureInfo.InvariantCulture);
			// TableOptions has no field count check: the whole returned text goes to Val, which
			// uses only its leading number.
			e = GetPrivateIniString (iniFile, st, "TableOptions", "", e);
			if ((int)Conversion.Val (e) == 0)
				DAT.A.InitIsDrehBank = false;
			else
				DAT.A.InitIsDrehBank = true;

			//         If "EndSwitch" is not available
			e = DAT.A.InitEndSwitchDir.ToString (CultureInfo.InvariantCulture);
			e = GetPrivateIniString (iniFile, st, "EndSwitch", "", e);
			// Masking with 255 keeps the low byte, so 300 gives 44.
			DAT.A.InitEndSwitchDir = (int)Conversion.Val (e) & 255;

			//         If "EndSwitchU" is not available
			e = DAT.A.InitNoUEndSwitch.ToString (CultureInfo.InvariantCulture);
			e = GetPrivateIniString (iniFile, st, "EndSwitchU", "", e);
			if ((int)Conversion.Val (e) == 0)
				DAT.A.InitNoUEndSwitch = false;
			else
				DAT.A.InitNoUEndSwitch = true;

			//         If "UAxisOptions" is not available
			e = DAT.A.InitOptionsU.ToString (CultureInfo.InvariantCulture) + AddSpace (DAT.A.InitDrehAchsOrientierung.ToString (CultureInfo.InvariantCulture));
			e = GetPrivateIniString (iniFile, st, "UAxisOptions", "", e);
			ln = CountDelimit (ref e);
			// When UAxisOptions does not split into exactly two fields, SaveIniFlag is raised.
			// This method only ever sets that flag and never clears it.
			if (ln == 2L) {
				string[] parm = new string[ln];
				GetDelimits (e, parm);
				DAT.A.InitOptionsU = (int)Conversion.Val (parm[0]);
				DAT.A.InitDrehAchsOrientierung = (int)Conversion.Val (parm[1]);
			} else {
				DAT.A.SaveIniFlag = true;
			}

			//         If "TablePos" is not available
			e = DAT.A.PosIstX.ToString (CultureInfo.InvariantCulture) + AddSpace (DAT.A.PosIstY.ToString (CultureInfo.InvariantCulture)) + AddSpace (DAT.A.PosIstZ.ToString (CultureInfo.InvariantCulture)) + AddSpace (DAT.A.PosIstU.ToString (CultureInfo.InvariantCulture)) + AddSpace (DAT.A.PosIstC.ToString (CultureInfo.InvariantCulture));
			e = GetPrivateIniString (iniFile, st, "TablePos", "", e);
			ln = CountDelimit (ref e);
			// Only X, Y, Z and U are read from TablePos, each divided by 100; PosIstC is not
			// assigned here.
			if (ln == 4L) {
				string[] parm = new string[ln];
				GetDelimits (e, parm);
				DAT.A.PosIstX = Conversion.Val (parm[0]) / 100.0;
				DAT.A.PosIstY = Conversion.Val (parm[1]) / 100.0;
				DAT.A.PosIstZ = Conversion.Val (parm[2]) / 100.0;
				DAT.A.PosIstU = Conversion.Val (parm[3]) / 100.0;
			}

			//         If "TablePara" is not available
			e = DAT.A.intKosyCOMInit.ToString (CultureInfo.InvariantCulture) + AddSpace (DAT.A.BremsFaktorInit.ToString (CultureInfo.InvariantCulture)) + AddSpace (DAT.A.BremsZFaktorInit.ToString (CultureInfo.InvariantCulture)) + AddSpace (DAT.A.BremsUFaktorInit.ToString (CultureInfo.InvariantCulture));
			e = GetPrivateIniString (iniFile, st, "TablePara", "", e);
			ln = CountDelimit (ref e);
			if (ln == 4L) {
				string[] parm = new string[ln];
				GetDelimits (e, parm);
				DAT.A.intKosyCOMInit = (int)Conversion.Val (parm[0]);
				DAT.A.BremsFaktorInit = (int)Conversion.Val (parm[1]);
				DAT.A.BremsZFaktorInit = (int)Conversion.Val (parm[2]);
				DAT.A.BremsUFaktorInit = (int)Conversion.Val (parm[3]);
				// The value read for intKosyCOMInit must lie in 1 to 8. Any other value, such as 0
				// or 9, is reset to 1, while the three brake factors are taken without a range
				// check.
				if (DAT.A.intKosyCOMInit < 1 || DAT.A.intKosyCOMInit > 8)
					DAT.A.intKosyCOMInit = 1;
			}

			//         If "ZeroPointN" is not available
			for (j = 1; j <= 20; j++) {
				// Entries 1 to 20 of RefListe are read from the keys "ZeroPoint 1" to "ZeroPoint
				// 20"; index 0 is not touched by this loop.
				e = DAT.A.RefListe[j].X.ToString (CultureInfo.InvariantCulture) + AddSpace (DAT.A.RefListe[j].Y.ToString (CultureInfo.InvariantCulture)) + AddSpace (DAT.A.RefListe[j].Z.ToString (CultureInfo.InvariantCulture)) + AddSpace (DAT.A.RefListe[j].U.ToString (CultureInfo.InvariantCulture)) + AddSpace (DAT.A.RefListe[j].Bemerkung);
				e = GetPrivateIniString (iniFile, st, "ZeroPoint " + j.ToString (CultureInfo.InvariantCulture), "", e);
				ln = CountDelimit (ref e);
				// At least five fields are accepted because the remark in Bemerkung may itself
				// contain spaces. The fifth field and any after it are rejoined with AddSpace and
				// trimmed.
				if (ln >= 5L) {
					string[] parm = new string[ln];
					GetDelimits (e, parm);
					DAT.A.RefListe[j].X = Conversion.Val (parm[0]) / 100.0;
					DAT.A.RefListe[j].Y = Conversion.Val (parm[1]) / 100.0;
					DAT.A.RefListe[j].Z = Conversion.Val (parm[2]) / 100.0;
					// Unlike X, Y and Z, U is not divided by 100. It is scaled later by
					// InitAchsFaktorU. For example, "1000 2000 300 45 left edge" gives X 10, Y 20,
					// Z 3, U 45 and Bemerkung "left edge".
					DAT.A.RefListe[j].U = Conversion.Val (parm[3]);
					DAT.A.RefListe[j].Bemerkung = Strings.Trim (parm[4]);
					for (int i = 5; i < ln; i++)
						DAT.A.RefListe[j].Bemerkung = DAT.A.RefListe[j].Bemerkung + AddSpace (parm[i]);
					DAT.A.RefListe[j].Bemerkung = Strings.Trim (DAT.A.RefListe[j].Bemerkung);
				} else {
					// A ZeroPoint line with fewer than five fields raises SaveIniFlag and leaves
					// that entry unchanged.
					DAT.A.SaveIniFlag = true;
				}
			}

			//         If "EdmSchlagWLInit" is not available                                                'früher 822
			e = DAT.A.WLRefX.ToString (CultureInfo.InvariantCulture) + AddSpace (DAT.A.WLRefY.ToString (CultureInfo.InvariantCulture)) + AddSpace (DAT.A.WLRefZ.ToString (CultureInfo.InvariantCulture)) + AddSpace (DAT.A.WLAbsZAlt.ToString (CultureInfo.InvariantCulture));
			// The ToolLength key sits in the Coordinates section and fills the four WL fields,
			// each in hundredths.
			e = GetPrivateIniString (iniFile, st, "ToolLength", "", e);
			ln = CountDelimit (ref e);
			if (ln == 4L) {
				string[] parm = new string[ln];
				GetDelimits (e, parm);
				DAT.A.WLRefX = Conversion.Val (parm[0]) / 100.0;
				DAT.A.WLRefY = Conversion.Val (parm[1]) / 100.0;
				DAT.A.WLRefZ = Conversion.Val (parm[2]) / 100.0;
				DAT.A.WLAbsZAlt = Conversion.Val (parm[3]) / 100.0;
			}
			// NoToolMeasured is only cleared here, never set. This test runs whether or not the
			// ToolLength line was accepted, so an earlier nonzero WLAbsZAlt also clears it.
			if (DAT.A.WLAbsZAlt != 0.0)
				DAT.A.NoToolMeasured = false;

			//         If "EdmSchlagWInit" is not available                                                'früher 823
			e = DAT.A.WLAbsXAlt.ToString (CultureInfo.InvariantCulture);
			e = GetPrivateIniString (iniFile, st, "ToolWidth", "", e);
			ln = CountDelimit (ref e);
			if (ln == 1L) {
				string[] parm = new string[ln];
				GetDelimits (e, parm);
				// The Val result is cast to float before the division, so a field of 250 gives
				// 2.5F.
				DAT.A.WLAbsXAlt = (float)Conversion.Val (parm[0]) / 100.0F;
			}

			//         If "Printing" is not available                                   'früher 824
			st = "Printing";
			// Page margins are kept as hundredths in the order left, right, top and bottom.
			e = DAT.A.InitPageMargin.Left.ToString (CultureInfo.InvariantCulture) + AddSpace (DAT.A.InitPageMargin.Right.ToString (CultureInfo.InvariantCulture)) + AddSpace (DAT.A.InitPageMargin.Top.ToString (CultureInfo.InvariantCulture)) + AddSpace (DAT.A.InitPageMargin.Bottom.ToString (CultureInfo.InvariantCulture));
			e = GetPrivateIniString (iniFile, st, "Page margins", "", e);
			ln = CountDelimit (ref e);
			if (ln == 4L) {
				string[] parm = new string[ln];
				GetDelimits (e, parm);
				DAT.A.InitPageMargin.Left = (float)Conversion.Val (parm[0]) / 100.0F;
				DAT.A.InitPageMargin.Right = (float)Conversion.Val (parm[1]) / 100.0F;
				DAT.A.InitPageMargin.Top = (float)Conversion.Val (parm[2]) / 100.0F;
				DAT.A.InitPageMargin.Bottom = (float)Conversion.Val (parm[3]) / 100.0F;
			}

			//         If "Settings" is not available
			e = DAT.A.InitPrintingFlags.ToString (CultureInfo.InvariantCulture) + AddSpace (DAT.A.InitTechPrintOk.ToString (CultureInfo.InvariantCulture));
			e = GetPrivateIniString (iniFile, st, "Settings", "", e);
			ln = CountDelimit (ref e);
			if (ln == 2L) {
				string[] parm = new string[ln];
				GetDelimits (e, parm);
				// The printing flags keep their three low bits and the tech print value keeps one
				// bit, so 9 gives 1 in both cases and 3 gives 3 and 1.
				DAT.A.InitPrintingFlags = (int)Conversion.Val (parm[0]) & 7;
				DAT.A.InitTechPrintOk = (int)Conversion.Val (parm[1]) & 1;
			}

			//         If "ScaleDrawing" is not available
			e = DAT.A.InitPrintZoomDraw.ToString (CultureInfo.InvariantCulture);
			e = GetPrivateIniString (iniFile, st, "ScaleDrawing", "", e);
			ln = CountDelimit (ref e);
			if (ln == 1L) {
				string[] parm = new string[ln];
				GetDelimits (e, parm);
				DAT.A.InitPrintZoomDraw = (float)Conversion.Val (parm[0]);
				if (DAT.A.InitPrintZoomDraw <= 0.0F)
					DAT.A.InitPrintZoomDraw = 1.0F;
				else {
					// Positive zoom values are rounded to one decimal by scaling by 10, adding 0.5
					// and truncating: 1.26 gives 13.1, then 13, then 1.3. Zero or negative values
					// fall back to 1.0.
					DAT.A.InitPrintZoomDraw = (int)(DAT.A.InitPrintZoomDraw * 10.0F + 0.5);
					DAT.A.InitPrintZoomDraw = DAT.A.InitPrintZoomDraw / 10.0F;
				}
			}

			//         If "ScalePrinter" is not available
			e = DAT.A.InitPrintZoomPrinter.ToString (CultureInfo.InvariantCulture);
			e = GetPrivateIniString (iniFile, st, "ScalePrinter", "", e);
			ln = CountDelimit (ref e);
			if (ln == 1L) {
				string[] parm = new string[ln];
				GetDelimits (e, parm);
				DAT.A.InitPrintZoomPrinter = (float)Conversion.Val (parm[0]);
				if (DAT.A.InitPrintZoomPrinter <= 0.0F)
					DAT.A.InitPrintZoomPrinter = 1.0F;
				else {
					// The printer zoom uses the same rule: 0.84 gives 8.9, then 8, then 0.8, and a
					// value of 0 or below becomes 1.0.
					DAT.A.InitPrintZoomPrinter = (int)(DAT.A.InitPrintZoomPrinter * 10.0F + 0.5);
					DAT.A.InitPrintZoomPrinter = DAT.A.InitPrintZoomPrinter / 10.0F;
				}
			}

			//         If "Option" is not available
			e = DAT.A.InitPrintOption.ToString (CultureInfo.InvariantCulture);
			e = GetPrivateIniString (iniFile, st, "Option", "", e);
			DAT.A.InitPrintOption = (int)Conversion.Val (e);
			// The print option is clamped to the range 0 to 2, so 5 gives 2 and -1 gives 0.
			DAT.A.InitPrintOption = Math.Min (2, Math.Max (0, DAT.A.InitPrintOption));

			//         If "Orientation" is not available
			e = DAT.A.InitPrintOrientation.ToString (CultureInfo.InvariantCulture);
			e = GetPrivateIniString (iniFile, st, "Orientation", "", e);
			// The orientation is stored only as 0 or -1, and any nonzero integer read gives -1.
			if ((int)Conversion.Val (e) == 0)
				DAT.A.InitPrintOrientation = 0;
			else
				DAT.A.InitPrintOrientation = -1;

			//         If "Miscellaneous is not available
			st = "Miscellaneous";
			e = DAT.A.InitDxfInchFlag.ToString (CultureInfo.InvariantCulture) + AddSpace (DAT.A.InitHpglInchFlag.ToString (CultureInfo.InvariantCulture));
			e = GetPrivateIniString (iniFile, st, "File-Import", "", e);
			ln = CountDelimit (ref e);
			if (ln == 2L) {
				string[] parm = new string[ln];
				GetDelimits (e, parm);
				DAT.A.InitDxfInchFlag = (int)Conversion.Val (parm[0]);
				DAT.A.InitHpglInchFlag = (int)Conversion.Val (parm[1]);
			}

			//         If "DxfImportType" is not available
			e = DAT.A.InitDxfInType.ToString (CultureInfo.InvariantCulture);
			e = GetPrivateIniString (iniFile, st, "DxfImportType", "", e);
			// DxfImportType is parsed from the whole text with no field count or range check.
			DAT.A.InitDxfInType = (int)Conversion.Val (e);

			//         If "Counter" is not available
			e = DAT.A.InitZaehlerStart.ToString (CultureInfo.InvariantCulture) + AddSpace (DAT.A.InitZaehlerSchritt.ToString (CultureInfo.InvariantCulture)) + AddSpace (DAT.A.ZaehlerAktuell.ToString (CultureInfo.InvariantCulture));
			e = GetPrivateIniString (iniFile, st, "Counter", "", e);
			ln = CountDelimit (ref e);
			if (ln == 3L) {
				string[] parm = new string[ln];
				GetDelimits (e, parm);
				// The counter start, step and current values are taken as read, with no scaling by
				// 100.
				DAT.A.InitZaehlerStart = Conversion.Val (parm[0]);
				DAT.A.InitZaehlerSchritt = Conversion.Val (parm[1]);
				DAT.A.ZaehlerAktuell = Conversion.Val (parm[2]);
			}

			//         If "Arc" is not available
			e = DAT.A.InitArcAngle.ToString (CultureInfo.InvariantCulture) + AddSpace (DAT.A.InitArcTolerance.ToString (CultureInfo.InvariantCulture)) + AddSpace (DAT.A.InitUseArcAngle.ToString (CultureInfo.InvariantCulture));
			e = GetPrivateIniString (iniFile, st, "Arc", "", e);
			ln = CountDelimit (ref e);
			if (ln == 3L) {
				string[] parm = new string[ln];
				GetDelimits (e, parm);
				DAT.A.InitArcAngle = (int)Conversion.Val (parm[0]);
				DAT.A.InitArcTolerance = (int)Conversion.Val (parm[1]);
				// The third Arc field is a flag, so any nonzero integer turns InitUseArcAngle on.
				if ((int)Conversion.Val (parm[2]) == 0)
					DAT.A.InitUseArcAngle = false;
				else
					DAT.A.InitUseArcAngle = true;
			}

			//         If "Copies" is not available
			e = DAT.A.InitAnzahlCopyX.ToString (CultureInfo.InvariantCulture) + AddSpace (DAT.A.InitAnzahlCopyY.ToString (CultureInfo.InvariantCulture));
			e = GetPrivateIniString (iniFile, st, "Copies", "", e);
			ln = CountDelimit (ref e);
			if (ln == 2L) {
				string[] parm = new string[ln];
				GetDelimits (e, parm);
				DAT.A.InitAnzahlCopyX = (int)Conversion.Val (parm[0]);
				DAT.A.InitAnzahlCopyY = (int)Conversion.Val (parm[1]);
			}
			// InitCopyActive becomes true when either copy count is positive. This runs whether or
			// not Copies was parsed, and it is never cleared here.
			if (DAT.A.InitAnzahlCopyX > 0 || DAT.A.InitAnzahlCopyY > 0)
				DAT.A.InitCopyActive = true;

			//         If "CopyOffset" is not available
			e = DAT.A.InitXRefOffset.ToString (CultureInfo.InvariantCulture) + AddSpace (DAT.A.InitYRefOffset.ToString (CultureInfo.InvariantCulture));
			e = GetPrivateIniString (iniFile, st, "CopyOffset", "", e);
			ln = CountDelimit (ref e);
			if (ln == 2L) {
				string[] parm = new string[ln];
				GetDelimits (e, parm);
				// The copy offsets are hundredths converted to float, so a field of 1250 gives
				// 12.5F.
				DAT.A.InitXRefOffset = (float)Conversion.Val (parm[0]) / 100.0F;
				DAT.A.InitYRefOffset = (float)Conversion.Val (parm[1]) / 100.0F;
			}

			//         If "Spooler" is not available
			e = DAT.A.InitUseSpooler.ToString (CultureInfo.InvariantCulture);
			e = GetPrivateIniString (iniFile, st, "Spooler", "", e);
			ln = CountDelimit (ref e);
			if (ln == 1L) {
				string[] parm = new string[ln];
				GetDelimits (e, parm);
				if ((int)Conversion.Val (parm[0]) == 0)
					DAT.A.InitUseSpooler = false;
				else
					DAT.A.InitUseSpooler = true;
			}

			//         If "StartSpoolSize" is not available
			e = DAT.A.InitStartSpoolRamSize.ToString (CultureInfo.InvariantCulture);
			e = GetPrivateIniString (iniFile, st, "StartSpoolSize", "", e);
			DAT.A.InitStartSpoolRamSize = (int)Conversion.Val (e);
			// The start spool size is clamped to the range 0 to 31, so 40 gives 31 and -5 gives 0.
			DAT.A.InitStartSpoolRamSize = Math.Min (Math.Max (DAT.A.InitStartSpoolRamSize, 0), 31);

			//         If "HelixInUse" is not available
			e = DAT.A.InitUseHelix.ToString (CultureInfo.InvariantCulture);
			e = GetPrivateIniString (iniFile, st, "HelixInUse", "", e);
			ln = CountDelimit (ref e);
			if (ln == 1L) {
				string[] parm = new string[ln];
				GetDelimits (e, parm);
				if ((int)Conversion.Val (parm[0]) == 0)
					DAT.A.InitUseHelix = false;
				else
					DAT.A.InitUseHelix = true;
			}

			//         If "HelixRadius" is not available
			e = DAT.A.InitHelixRadiusPercent.ToString (CultureInfo.InvariantCulture);
			e = GetPrivateIniString (iniFile, st, "HelixRadius", "", e);
			ln = CountDelimit (ref e);
			if (ln == 1L) {
				string[] parm = new string[ln];
				GetDelimits (e, parm);
				DAT.A.InitHelixRadiusPercent = (int)Conversion.Val (parm[0]);
				// The helix radius percentage is clamped to 10 to 100, so 5 gives 10 and 150 gives
				// 100.
				DAT.A.InitHelixRadiusPercent = Math.Min (Math.Max (DAT.A.InitHelixRadiusPercent, 10), 100);
			}

			//         If "StandardBemassFontHeight" is not available
			e = DAT.A.InitStandardBemassFontHeight.ToString (CultureInfo.InvariantCulture);
			e = GetPrivateIniString (iniFile, st, "StandardBemassFontHeight", "", e);
			ln = CountDelimit (ref e);
			if (ln == 1L) {
				string[] parm = new string[ln];
				GetDelimits (e, parm);
				// The standard dimension font height is stored as hundredths, so 350 gives 3.5.
				DAT.A.InitStandardBemassFontHeight = Conversion.Val (parm[0]) / 100.0;
			}

			//         If "FontUnit" is not available
			e = DAT.A.InitFontUnit.ToString (CultureInfo.InvariantCulture);
			e = GetPrivateIniString (iniFile, st, "FontUnit", "", e);
			ln = CountDelimit (ref e);
			if (ln == 1L) {
				string[] parm = new string[ln];
				GetDelimits (e, parm);
				DAT.A.InitFontUnit = (int)Conversion.Val (parm[0]);
			}

			//         If "Advanced is not available
			st = "Advanced";
			// The Advanced section starts with the two ramp values, read as integers with no
			// scaling.
			e = DAT.A.InitKosyRampe.ToString (CultureInfo.InvariantCulture) + AddSpace (DAT.A.InitURampe.ToString (CultureInfo.InvariantCulture));
			e = GetPrivateIniString (iniFile, st, "Ramps", "", e);
			ln = CountDelimit (ref e);
			if (ln == 2L) {
				string[] parm = new string[ln];
				GetDelimits (e, parm);
				DAT.A.InitKosyRampe = (int)Conversion.Val (parm[0]);
				DAT.A.InitURampe = (int)Conversion.Val (parm[1]);
			}

			//         If "RampStart" is not available
			e = DAT.A.InitKosyRampeStart.ToString (CultureInfo.InvariantCulture) + AddSpace (DAT.A.InitURampeStart.ToString (CultureInfo.InvariantCulture));
			e = GetPrivateIniString (iniFile, st, "RampStart", "", e);
			ln = CountDelimit (ref e);
			if (ln == 2L) {
				string[] parm = new string[ln];
				GetDelimits (e, parm);
				DAT.A.InitKosyRampeStart = (int)Conversion.Val (parm[0]);
				DAT.A.InitURampeStart = (int)Conversion.Val (parm[1]);
			}

			//         If "G00Max" is not available
			e = DAT.A.InitVG00Max1Achs.ToString (CultureInfo.InvariantCulture) + AddSpace (DAT.A.InitVG00Max2Achs.ToString (CultureInfo.InvariantCulture)) + AddSpace (DAT.A.InitVG00Max3Achs.ToString (CultureInfo.InvariantCulture)) + AddSpace (DAT.A.InitVG00Max4Achs.ToString (CultureInfo.InvariantCulture)) + AddSpace (DAT.A.InitVGDrehenMaxU.ToString (CultureInfo.InvariantCulture));
			e = GetPrivateIniString (iniFile, st, "G00Max", "", e);
			ln = CountDelimit (ref e);
			if (ln == 5L) {
				string[] parm = new string[ln];
				GetDelimits (e, parm);
				// G00Max carries five integer limits, four per axis count and one for U, and all
				// five must be present.
				DAT.A.InitVG00Max1Achs = (int)Conversion.Val (parm[0]);
				DAT.A.InitVG00Max2Achs = (int)Conversion.Val (parm[1]);
				DAT.A.InitVG00Max3Achs = (int)Conversion.Val (parm[2]);
				DAT.A.InitVG00Max4Achs = (int)Conversion.Val (parm[3]);
				DAT.A.InitVGDrehenMaxU = (int)Conversion.Val (parm[4]);
			}

			//         If "G01Max" is not available
			e = DAT.A.InitVG01Max1Achs.ToString (CultureInfo.InvariantCulture) + AddSpace (DAT.A.InitVG01Max2Achs.ToString (CultureInfo.InvariantCulture)) + AddSpace (DAT.A.InitVG01Max3Achs.ToString (CultureInfo.InvariantCulture)) + AddSpace (DAT.A.InitVG01Max4Achs.ToString (CultureInfo.InvariantCulture)) + AddSpace (DAT.A.InitVGKreisMax.ToString (CultureInfo.InvariantCulture));
			e = GetPrivateIniString (iniFile, st, "G01Max", "", e);
			ln = CountDelimit (ref e);
			if (ln == 5L) {
				string[] parm = new string[ln];
				GetDelimits (e, parm);
				DAT.A.InitVG01Max1Achs = (int)Conversion.Val (parm[0]);
				DAT.A.InitVG01Max2Achs = (int)Conversion.Val (parm[1]);
				DAT.A.InitVG01Max3Achs = (int)Conversion.Val (parm[2]);
				DAT.A.InitVG01Max4Achs = (int)Conversion.Val (parm[3]);
				DAT.A.InitVGKreisMax = (int)Conversion.Val (parm[4]);
			}

			//         If "AxisFactor" is not available
			e = DAT.A.InitAchsFaktorX.ToString (CultureInfo.InvariantCulture) + AddSpace (DAT.A.InitAchsFaktorY.ToString (CultureInfo.InvariantCulture)) + AddSpace (DAT.A.InitAchsFaktorZ.ToString (CultureInfo.InvariantCulture)) + AddSpace (DAT.A.InitAchsFaktorU.ToString (CultureInfo.InvariantCulture));
			e = GetPrivateIniString (iniFile, st, "AxisFactor", "", e);
			ln = CountDelimit (ref e);
			if (ln == 4L) {
				string[] parm = new string[ln];
				GetDelimits (e, parm);
				// Axis factors are hundredths, so a field of 50 gives 0.5. InitAchsFaktorU read
				// here drives the U conversions further down.
				DAT.A.InitAchsFaktorX = Conversion.Val (parm[0]) / 100.0;
				DAT.A.InitAchsFaktorY = Conversion.Val (parm[1]) / 100.0;
				DAT.A.InitAchsFaktorZ = Conversion.Val (parm[2]) / 100.0;
				DAT.A.InitAchsFaktorU = Conversion.Val (parm[3]) / 100.0;
			}

			// The steps per U motor revolution are fixed at 400 before the spindle ratio is
			// derived from them.
			DAT.A.InitSchritteProUmdrehungUAchsenMotor = 400;
			// This is an exact double comparison. A field of 30 gives 30 / 100.0, which equals 0.3
			// and selects the fixed 1 to 3 pair, while any other factor goes through the computed
			// branch.
			if (DAT.A.InitAchsFaktorU == 0.3) {
				DAT.A.InitUAxisMotor = 1.0;
				DAT.A.InitUAxisSpindel = 3.0;
			} else {
				// The steps per revolution are multiplied by the factor and truncated to an
				// integer, then divided by 360. For a factor of 0.5 this gives 200, and the
				// spindle value becomes about 0.5556.
				Double xd = (int)(DAT.A.InitAchsFaktorU * DAT.A.InitSchritteProUmdrehungUAchsenMotor);
				DAT.A.InitUAxisMotor = 1.0;
				DAT.A.InitUAxisSpindel = xd / 360.0;
			}

			//         If "AnglePerPulse" is not available
			e = DAT.A.InitAchsFaktorUExt.ToString (CultureInfo.InvariantCulture);
			e = GetPrivateIniString (iniFile, st, "AnglePerPulse", "", e);
			ln = CountDelimit (ref e);
			if (ln == 1L) {
				string[] parm = new string[ln];
				GetDelimits (e, parm);
				// AnglePerPulse is a single hundredths value for the external U factor.
				DAT.A.InitAchsFaktorUExt = Conversion.Val (parm[0]) / 100.0;
			}

			//         If "Arc45" is not available
			e = DAT.A.InitWinkel45Min.ToString (CultureInfo.InvariantCulture) + AddSpace (DAT.A.InitWinkel45Max.ToString (CultureInfo.InvariantCulture)) + AddSpace (DAT.A.InitWinkel45VG.ToString (CultureInfo.InvariantCulture)) + AddSpace (DAT.A.InitWinkel45Faktor.ToString (CultureInfo.InvariantCulture));
			e = GetPrivateIniString (iniFile, st, "Arc45", "", e);
			ln = CountDelimit (ref e);
			if (ln == 4L) {
				string[] parm = new string[ln];
				GetDelimits (e, parm);
				// Arc45 mixes types: the first two fields are float hundredths, and the last two
				// are integers taken unscaled.
				DAT.A.InitWinkel45Min = (float)Conversion.Val (parm[0]) / 100.0F;
				DAT.A.InitWinkel45Max = (float)Conversion.Val (parm[1]) / 100.0F;
				DAT.A.InitWinkel45VG = (int)Conversion.Val (parm[2]);
				DAT.A.InitWinkel45Faktor = (int)Conversion.Val (parm[3]);
			}

			//         If "ToolChanger" is not available
			st = "ToolChanger";
			e = DAT.A.InitCheckWzWechsel.ToString (CultureInfo.InvariantCulture);
			// ToolChangerPresent is a flag in which any nonzero integer enables tool change
			// checking.
			e = GetPrivateIniString (iniFile, st, "ToolChangerPresent", "", e);
			ln = CountDelimit (ref e);
			if (ln == 1L) {
				string[] parm = new string[ln];
				GetDelimits (e, parm);
				if ((int)Conversion.Val (parm[0]) == 0)
					DAT.A.InitCheckWzWechsel = false;
				else
					DAT.A.InitCheckWzWechsel = true;
			}

			//         If "ActiveTool" is not available
			e = DAT.A.ActiveTool.ToString (CultureInfo.InvariantCulture);
			e = GetPrivateIniString (iniFile, st, "ActiveTool", "", e);
			ln = CountDelimit (ref e);
			if (ln == 1L) {
				string[] parm = new string[ln];
				GetDelimits (e, parm);
				// ActiveTool is read without a range check, and it is used below as an index into
				// ToolsPos.
				DAT.A.ActiveTool = (int)Conversion.Val (parm[0]);
			}

			//         If "Tool N" is not available
			for (j = 1; j <= 20; j++) {
				e = DAT.A.ToolsPos[j].Size.ToString (CultureInfo.InvariantCulture);
				e = GetPrivateIniString (iniFile, st, "Tool " + Conversions.ToString (j), "", e);
				ln = CountDelimit (ref e);
				if (ln == 1L) {
					string[] parm = new string[ln];
					GetDelimits (e, parm);
					DAT.A.ToolsPos[j].Size = Conversion.Val (parm[0]) / 100.0;
				}
			}

			//         If "FixedToolCorrection" is not available
			e = DAT.A.InitCheckWzKorrErw_aktiv.ToString (CultureInfo.InvariantCulture);
			e = GetPrivateIniString (iniFile, st, "FixedToolCorrection", "", e);
			ln = CountDelimit (ref e);
			if (ln == 1L) {
				string[] parm = new string[ln];
				GetDelimits (e, parm);
				// Both branches clear InitCheckWzKorrEinf_aktiv, so when this key is read, at most
				// the extended correction flag remains on.
				if ((int)Conversion.Val (parm[0]) == 0) {
					DAT.A.InitCheckWzKorrErw_aktiv = false;
					DAT.A.InitCheckWzKorrEinf_aktiv = false;
				} else {
					DAT.A.InitCheckWzKorrErw_aktiv = true;
					DAT.A.InitCheckWzKorrEinf_aktiv = false;
				}
			}

			//         If "ToolLength" is not available
			for (j = 1; j <= 20; j++) {
				e = DAT.A.ToolsPos[j].Length.ToString (CultureInfo.InvariantCulture);
				// Tool lengths use the keys "ToolLength 1" to "ToolLength 20" in the ToolChanger
				// section. These differ from the single ToolLength key under Coordinates.
				e = GetPrivateIniString (iniFile, st, "ToolLength " + Conversions.ToString (j), "", e);
				ln = CountDelimit (ref e);
				if (ln == 1L) {
					string[] parm = new string[ln];
					GetDelimits (e, parm);
					DAT.A.ToolsPos[j].Length = Conversion.Val (parm[0]) / 100.0;
				}
			}

			//         If "UPos" is not available
			for (j = 1; j <= 20; j++) {
				e = DAT.A.ToolsPos[j].UPos.ToString (CultureInfo.InvariantCulture);
				// The U positions per tool are hundredths from the keys "UPos 1" to "UPos 20".
				e = GetPrivateIniString (iniFile, st, "UPos " + Conversions.ToString (j), "", e);
				ln = CountDelimit (ref e);
				if (ln == 1L) {
					string[] parm = new string[ln];
					GetDelimits (e, parm);
					DAT.A.ToolsPos[j].UPos = Conversion.Val (parm[0]) / 100.0;
				}
			}

			//         If "AddToUPos" is not available
			e = DAT.A.AddToUPos.ToString (CultureInfo.InvariantCulture);
			// The key is named UPosFor but fills AddToUPos, and the next key, UPosBack, fills
			// SubFromUPos.
			e = GetPrivateIniString (iniFile, st, "UPosFor", "", e);
			ln = CountDelimit (ref e);
			if (ln == 1L) {
				string[] parm = new string[ln];
				GetDelimits (e, parm);
				DAT.A.AddToUPos = Conversion.Val (parm[0]) / 100.0;
			}

			//         If "SubFromUPos" is not available
			e = DAT.A.SubFromUPos.ToString (CultureInfo.InvariantCulture);
			e = GetPrivateIniString (iniFile, st, "UPosBack", "", e);
			ln = CountDelimit (ref e);
			if (ln == 1L) {
				string[] parm = new string[ln];
				GetDelimits (e, parm);
				DAT.A.SubFromUPos = Conversion.Val (parm[0]) / 100.0;
			}
			// ActiveToolSize is taken only after all tool sizes are loaded, so it reflects the
			// file. ActiveTool must be a valid ToolsPos index at this point.
			DAT.A.ActiveToolSize = DAT.A.ToolsPos[DAT.A.ActiveTool].Size;

			//         If "SpindleFailure is not available
			st = "Turning";
			e = DAT.A.InitSpielSchritteX.ToString (CultureInfo.InvariantCulture) + AddSpace (DAT.A.InitSpielSchritteY.ToString (CultureInfo.InvariantCulture)) + AddSpace (DAT.A.InitSpielSchritteZ.ToString (CultureInfo.InvariantCulture));
			// The SpindleFailure key in the Turning section fills the three InitSpielSchritte
			// values as float hundredths. Any count other than three raises SaveIniFlag.
			e = GetPrivateIniString (iniFile, st, "SpindleFailure", "", e);
			ln = CountDelimit (ref e);
			if (ln == 3L) {
				string[] parm = new string[ln];
				GetDelimits (e, parm);
				DAT.A.InitSpielSchritteX = (float)Conversion.Val (parm[0]) / 100.0F;
				DAT.A.InitSpielSchritteY = (float)Conversion.Val (parm[1]) / 100.0F;
				DAT.A.InitSpielSchritteZ = (float)Conversion.Val (parm[2]) / 100.0F;
			} else {
				DAT.A.SaveIniFlag = true;
			}

			//         sonstige, nicht Windows-kompatible Installationsparameter
			st = "Administrator";
			// PosMaxUInit depends on StepsMaxU from TableSize and on InitAchsFaktorU from
			// AxisFactor, so both must already have been read. For example, 4000 steps with a
			// factor of 0.5 give 2000.
			DAT.A.PosMaxUInit = (Double)DAT.A.StepsMaxU * DAT.A.InitAchsFaktorU;
			// Every RefListe entry from index 1 to the end of the array has its U multiplied in
			// place by the axis factor, not only the twenty read above. The U values are therefore
			// right only if this runs exactly once after they are loaded.
			for (j = 1; j < DAT.A.RefListe.Length; j++)
				DAT.A.RefListe[j].U = DAT.A.RefListe[j].U * DAT.A.InitAchsFaktorU;

		} // LoadFormerIniFile

	}

}
