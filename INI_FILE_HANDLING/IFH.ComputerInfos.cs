/*
 * Builds a multi-section diagnostic text about the license data held in DAT.A, the operating
 * environment, processors, memory, screens, drives and special folders. It also seeds the shared
 * static fields of A with start-up defaults for window positions, zero points, table size, axis
 * factors, spooler and end switches. Several of these methods choose values by OEM major/minor
 * number or A.CustomVersion, and each override is applied after its defaults, so the defaults must
 * be written first. Two loaders read the TableOptions key of the Coordinates section from an INI
 * file to set A.TempIsDrehbank. ReadPrivateIniString wraps GetPrivateProfileStringA so that a
 * missing key can be told apart from an empty one.
 */
using System;
using System.Text;
using System.Globalization;
using System.Threading;
using System.Windows.Forms;
using System.Drawing;
using System.Xml.Schema;
using System.IO;
using System.Security.Cryptography;
using DAT;
using Microsoft.VisualBasic;


namespace INI_FILE_HANDLING
{
    public partial class IFH
    {
		/// <summary>
		/// Liefert einen Text mit allen Infos zur Lizenz, zum Computer und
		/// zur Anwendung.
		/// </summary>
		public string GetComputerInfos() 
		{
			// Builds the text in a fixed order (license, computer, processors, memory, screens,
			// drives, folders) by appending to str; nothing is cached, so each call queries the
			// system again.
			string strCrLf, strBlank1, strBlank2, str,txt;
			txt = "    ";
			str = "";
	        // Speicherstatus
	        MEMORYSTATUS ms = new MEMORYSTATUS();
			// These are one-element arrays; GetCPUInformation and GetScreenInformation receive
			// them by ref and may replace them, so every length and index read later depends on
			// what those calls leave behind.
			CPU_Info[] KlasCPU_Infos = new CPU_Info[1];
			Screen_Info[] KlasSceen_Infos = new Screen_Info[1];
			// Called once up front; the memory section further down reads ms's fields rather than
			// querying again.
			GlobalMemoryStatus(ms);
			
			// txt is the four-space indent unit; strBlank1 and strBlank2 end a line and indent the
			// next one by one or two units, so each value is followed by the break that starts the
			// next entry rather than preceded by it.
			strCrLf    = System.Environment.NewLine;
			strBlank1  = strCrLf + txt;
			strBlank2  = strCrLf + txt + txt;

			str = str + strCrLf + strBlank1;
			str = str + "Lizenz" + strCrLf + strBlank1;
			str = str + "ProductName:             " + Application.ProductName.ToString() + strBlank1;
			str = str + "ProductVersion:          " + Application.ProductVersion.ToString() + strBlank1;
			str = str + "Demoversion:             " + DAT.A.DemoVersion.ToString() + strBlank1;
			str = str + "Anwendungsversion:       " + DAT.A.AnwendungVers + strBlank1;
			str = str + "AnwendungsversionString: " + DAT.A.AnwendungsversionString + strBlank1;
			str = str + "Leistungsstufe:          " + DAT.A.LeistungsVers + strBlank1;
			str = str + "LeistungsstufeString:    " + DAT.A.LeistungsstufeString + strBlank1;

			str = str + "Benutzer:                " + DAT.A.BenutzerName + strBlank1;
			str = str + "KundenNr:              " + DAT.A.Kundennummer.ToString() + strBlank1;
			str = str + "Versionsdatum:           " + DAT.A.VersionsDatum + strBlank1;
			str = str + "VersionsNr:              " + DAT.A.VersionsNr + strBlank1;
			str = str + "Verwendungsschluessel:   " + DAT.A.Verwendungsschluessel + strBlank1;
			// Only keys of at least 29 characters are printed, and only their first 29; a shorter
			// key leaves the LizenzKey line out entirely rather than printing it whole.
			if (DAT.A.LizenzKey.Length > 28)
			{  
				str = str + "LizenzKey:               " + DAT.A.LizenzKey.Substring (0, (int)(29)) + strBlank1; 
			}  
			str = str + "LizenzVerify:            " + DAT.A.LicenceVerifyValue + strBlank1;

			str = str + strCrLf + strBlank1;
			str = str + "Computer" + strCrLf + strBlank1;
			str = str + "Betriebssystem:         " + Environment.OSVersion.ToString() + strBlank1;
			str = str + "CLR-Version:            " + Environment.Version + strBlank1;
			str = str + "Domaene:                " + Environment.UserDomainName + strBlank1;
			str = str + "Computername:           " + Environment.MachineName + strBlank1;
			str = str + "Benutzername:           " + Environment.UserName + strBlank1;
			str = str + "Benutzername (Domaene): " + Environment.UserDomainName + strBlank1;			
			str = str + "Startverzeichnis:       " + Environment.CurrentDirectory + strBlank1;
			// Three line breaks close the section with blank lines and leave the next heading
			// unindented.
			str = str + "Anzahl Prozessoren:     " + Environment.ProcessorCount + strCrLf + strCrLf + strCrLf;
			// A count of 1 gives an unnumbered block, more than 1 gives numbered blocks, and
			// anything else prints the not-available line.
			if (Environment.ProcessorCount == 1)
			{
				//' Prozessorinfos

				if (GetCPUInformation(ref KlasCPU_Infos))
				{
					// Only entry 0 is read for a single processor.
					str = str + "Prozessor" + strCrLf + strBlank1;
					str = str + "Hersteller: " + KlasCPU_Infos[0].VendorName + strBlank1;
					str = str + "Name      : " + KlasCPU_Infos[0].CPUName + strBlank1;
					str = str + "Typ       : " + KlasCPU_Infos[0].CPUIdentifier + strBlank1;
					str = str + "Frequenz  : " + KlasCPU_Infos[0].Frequency + strCrLf +strCrLf+strCrLf;
				}
				else
				{
					str = str + "Prozessor-Informationen nicht verfuegbar" + strCrLf + strCrLf + strCrLf;
				}
			}
			else if (Environment.ProcessorCount > 1)
			{
				//// ' Prozessorinfos
				
				if (GetCPUInformation(ref KlasCPU_Infos))
				{
					str = str + "Prozessoren" + strCrLf + strBlank1;
					// Indexes up to ProcessorCount - 1, so GetCPUInformation must leave, through
					// its ref parameter, an array with at least ProcessorCount entries; with 4
					// processors, entries 0 to 3 are read and printed as Prozessor 1 to 4.
					for (int i = 0; i < Environment.ProcessorCount; i++)
					{
						str = str + "Prozessor " + Convert.ToString(i + 1) + strCrLf + strBlank2;
						str = str + "Hersteller: " + KlasCPU_Infos[i].VendorName + strBlank2;
						str = str + "Name      : " + KlasCPU_Infos[i].CPUName + strBlank2;
						str = str + "Typ       : " + KlasCPU_Infos[i].CPUIdentifier + strBlank2;
						// The last block ends the section with three line breaks; earlier blocks
						// end with a blank line and the one-unit indent, so the next Prozessor N
						// label lines up with the first one.
						if (i == Environment.ProcessorCount - 1)
						{
							str = str + "Frequenz  : " + KlasCPU_Infos[i].Frequency + strCrLf + strCrLf + strCrLf;
						}
						else
						{
							str = str + "Frequenz  : " + KlasCPU_Infos[i].Frequency + strCrLf + strBlank1;
						}

					}
				}
				else
				{
					 str = str + "Prozessor-Informationen nicht verfuegbar" + strCrLf + strCrLf + strCrLf;
				}

			}
			else
			{
				// Reached only when ProcessorCount is below 1.
				str = str + "Prozessor-Informationen nicht verfuegbar" + strCrLf + strCrLf + strCrLf;
			}

			////' Speicher-Statistik
			////' zusätzliche Speicherbelegung der Anwendung
			////' total/frei physisch verfügbar
			////' total/frei Seitenauslagerungsdatei
			////' total/frei virtuell
			str = str + "Speicher" + strCrLf + strBlank1;
			// Environment.WorkingSet is the process's working set in bytes; each number is
			// converted to an invariant-culture digit string before AddPoints, so AddPoints gets
			// plain digits whatever the current culture is.
			str = str + "Speicher (Thread):     " + AddPoints(Environment.WorkingSet.ToString(CultureInfo.InvariantCulture)) + strBlank1;
			str = str + "Total Physical:        " + AddPoints(ms.totalPhys.ToString(CultureInfo.InvariantCulture)) + strBlank1;// physisch
			str = str + "Available Physical:    " + AddPoints(ms.availPhys.ToString(CultureInfo.InvariantCulture)) + strBlank1;
			str = str + "Total Pagefile:        " + AddPoints(ms.totalPageFile.ToString(CultureInfo.InvariantCulture)) + strBlank1; // Seitenauslagerungsdatei
			str = str + "Available Pagefile:    " + AddPoints(ms.availPageFile.ToString(CultureInfo.InvariantCulture)) + strBlank1;
			str = str + "Total Virtual:         " + AddPoints(ms.totalVirtual.ToString(CultureInfo.InvariantCulture)) + strBlank1;// virtuell
			str = str + "Available Virtual:     " + AddPoints(ms.availVirtual.ToString(CultureInfo.InvariantCulture)) + strCrLf + strCrLf + strCrLf;
			
			//' Bildschirmauflösung
	
			if (GetScreenInformation(ref KlasSceen_Infos))
			{
				// A successful call that leaves an empty array falls through to the not-available
				// text, just as a failed call does; exactly one screen gets an unnumbered block.
				if (KlasSceen_Infos.GetLength (0) == 1)
				{
					//' ein Bildschirm
					str = str + "Bildschirm" + strCrLf + strBlank1;
					str = str + "Typ                  : " + KlasSceen_Infos[0].Type + strBlank1;
					str = str + "Primaerer Bildschirm : " + KlasSceen_Infos[0].Primary + strBlank1;
					str = str + "Bits pro Pixel       : " + KlasSceen_Infos[0].Bits + strBlank1;
					str = str + "Abmessungen          : " + KlasSceen_Infos[0].Bounds + strBlank1;
					str = str + "Arbeitsbereich       : " + KlasSceen_Infos[0].WorkingArea + strCrLf + strCrLf + strCrLf;
				}
				else if (KlasSceen_Infos.GetLength (0) > 1)
				{
					//' mehr als ein Bildschirm
					str = str + "Bildschirme" + strCrLf + strBlank1;
					// Screens are not numbered: each block starts with its Typ line at one indent
					// unit, and its other fields sit at two units.
					for (int i = 0; i < KlasSceen_Infos.GetLength (0); i++)
					{
						str = str + "Typ                  : " + KlasSceen_Infos[i].Type + strBlank2;
						str = str + "Primaerer Bildschirm : " + KlasSceen_Infos[i].Primary + strBlank2;
						str = str + "Bits pro Pixel       : " + KlasSceen_Infos[i].Bits + strBlank2;
						str = str + "Abmessungen          : " + KlasSceen_Infos[i].Bounds + strBlank2;
						// The last screen closes the section with three breaks; earlier ones end
						// with a blank line and the one-unit indent for the next Typ line.
						if (i == KlasSceen_Infos.GetLength (0) - 1)
						{
							str = str + "Arbeitsbereich     : " + KlasSceen_Infos[i].WorkingArea + strCrLf + strCrLf + strCrLf;
						}
						else
						{
							str = str + "Arbeitsbereich     : " + KlasSceen_Infos[i].WorkingArea + strCrLf + strBlank1;
						}
					}
				}
				else
				{
					str = str + "Bildschirm-Informationen nicht verfuegbar" + strCrLf + strCrLf + strCrLf;
				}
			}
			else
			{
				// Failure of GetScreenInformation prints the same text as an empty screen list.
				str = str + "Bildschirm-Informationen nicht verfuegbar" + strCrLf + strCrLf + strCrLf;
			}
			////' Anzeige der Laufwerke inclusive Platzinformationen
			str = str + "Laufwerke     (Typ/Format/Name)/(Gesamt/Belegt/Frei)" + strCrLf + strCrLf;
			
			// Array mit allen logischen Laufwerken füllen.
			string[] logDrives = System.Environment.GetLogicalDrives();
			// Alle logischen Laufwerke auflisten.
            for (int iCtr = 0; iCtr < logDrives.Length; iCtr++)
            {
                // Ein Instanz der DriveInfo-Klasse erstellen.
                DriveInfo myDrive = new DriveInfo(logDrives[iCtr]);
                // A drive that is not ready, such as an empty removable drive, gets only its root,
                // type and "Nicht bereit", because reading its size, format or label would throw.
                if (!myDrive.IsReady)
                {
                    // Anzeigeformat Laufwerk nicht bereit
                    str = str + txt + logDrives[iCtr] + txt + myDrive.DriveType.ToString().PadLeft(12) + txt + "Nicht bereit";
                }
                else
                {
                    // Anzeigeformat Laufwerk
                    long  Belegt = myDrive.TotalSize - myDrive.AvailableFreeSpace;
                    // DriveType is right-aligned in a 12-character column; the other fields are
                    // separated only by the four-space unit, not by fixed columns.
                    str = str + txt + logDrives[iCtr] + txt + myDrive.DriveType.ToString().PadLeft(12) + txt + myDrive.DriveFormat.ToString(CultureInfo.InvariantCulture) + txt + myDrive.VolumeLabel + strCrLf;
                    string strLWGesamtGroesse = AddPoints(myDrive.TotalSize.ToString(CultureInfo.InvariantCulture));
                    // Belegt is TotalSize minus AvailableFreeSpace, and AvailableFreeSpace honours
                    // the current user's disk quota, so space held back by a quota counts as used:
                    // 500,000,000,000 total with 120,000,000,000 available gives 380,000,000,000.
                    string strLWbelegt = AddPoints(Belegt.ToString(CultureInfo.InvariantCulture));
                    string strLWfrei = AddPoints(myDrive.AvailableFreeSpace.ToString(CultureInfo.InvariantCulture));
                    // The sizes go on a second line indented by five units, in the order named by
                    // the Laufwerke header: total, used, free.
                    str = str + txt + txt + txt + txt + txt + strLWGesamtGroesse + txt + strLWbelegt + txt + strLWfrei; 
                }
				// Every drive, ready or not, is closed with three line breaks.
				str = str + strCrLf + strCrLf + strCrLf;
            }

			//' Verzeichnisse : special folders
            str = str + "Verzeichnisse" + strCrLf + strBlank1;
			// GetFolderPath yields an empty string for a special folder that does not exist on
			// this machine, which leaves only the label on that line.
			str = str + "Betriebssystem:                 " + Environment.SystemDirectory + strBlank1;
			str = str + "Aktuell:                        " + Environment.CurrentDirectory + strBlank1;
			str = str + "Anwendungsdaten (All Users):    " + Environment.GetFolderPath (Environment.SpecialFolder.CommonApplicationData) + strBlank1;
			str = str + "Anwendungsdaten (Roaming User): " + Environment.GetFolderPath (Environment.SpecialFolder.ApplicationData) + strBlank1;
			str = str + "Anwendungsdaten (User):         " + Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData) + strBlank1;
			str = str + "Programme (All Users):          " + Environment.GetFolderPath(Environment.SpecialFolder.CommonProgramFiles) + strBlank1;
			str = str + "Programme:                      " + Environment.GetFolderPath(Environment.SpecialFolder.ProgramFiles) + strBlank1;
			str = str + "Programm-Gruppen:               " + Environment.GetFolderPath(Environment.SpecialFolder.Programs) + strBlank1; 
			str = str + "Cookies:                        " + Environment.GetFolderPath(Environment.SpecialFolder.Cookies) + strBlank1;
			str = str + "Desktop (logisch):              " + Environment.GetFolderPath(Environment.SpecialFolder.Desktop) + strBlank1; 
			str = str + "Desktop (physikalisch):         " + Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory) + strBlank1;
			str = str + "Favoriten:                      " + Environment.GetFolderPath(Environment.SpecialFolder.Favorites) + strBlank1;
			str = str + "Verlauf:                        " + Environment.GetFolderPath(Environment.SpecialFolder.History) + strBlank1;
			str = str + "Temporaere Internetdateien:     " + Environment.GetFolderPath(Environment.SpecialFolder.InternetCache) + strBlank1; 
			str = str + "Arbeitsplatz:                   " + Environment.GetFolderPath(Environment.SpecialFolder.MyComputer) + strBlank1; 
			str = str + "Eigene Dateien:                 " + Environment.GetFolderPath(Environment.SpecialFolder.Personal) + strBlank1; 
			str = str + "Eigene Musik:                   " + Environment.GetFolderPath(Environment.SpecialFolder.MyMusic) + strBlank1;  
			str = str + "Eigene Bilder:                  " + Environment.GetFolderPath(Environment.SpecialFolder.MyPictures) + strBlank1;
			str = str + "Dokumente:                      " + Environment.GetFolderPath(Environment.SpecialFolder.Personal) + strBlank1;
			str = str + "Zuletzt benutzt:                " + Environment.GetFolderPath(Environment.SpecialFolder.Recent) + strBlank1;
			str = str + "Senden an:                      " + Environment.GetFolderPath(Environment.SpecialFolder.SendTo) + strBlank1; 
			str = str + "Menue Start:                    " + Environment.GetFolderPath(Environment.SpecialFolder.StartMenu) + strBlank1;
			str = str + "Autostart:                      " + Environment.GetFolderPath(Environment.SpecialFolder.Startup) + strBlank1;
			str = str + "System:                         " + Environment.GetFolderPath(Environment.SpecialFolder.System) + strBlank1;
			str = str + "Dokument-Vorlagen:              " + Environment.GetFolderPath(Environment.SpecialFolder.Templates) + strCrLf + strCrLf + strCrLf;

			return str;
		}

		/// <summary>
		/// Compares the full bounds of the primary screen only, not its working area: 1080 wide by
		/// 1920 high returns true, while a square screen or 1920 by 1080 returns false.
		/// </summary>
		public static bool ScreenFormatIsPortrait()
		{
			bool bPortrait = false;       
			int screenwidth  = 0;
			int screenheight = 0;

			Rectangle rect = Screen.PrimaryScreen.Bounds;
			screenwidth = rect.Width;
			screenheight = Screen.PrimaryScreen.Bounds.Height;
			if (screenheight > screenwidth)
			{
				bPortrait = true;
			}
			return bPortrait;
		}

		/// <summary>
		/// Packs the bytes low end first, with red in bits 0 to 7, green in 8 to 15 and blue in 16
		/// to 23: rot 1, gruen 2, blau 3 gives 1 + 512 + 196608 = 197121. The largest result, all
		/// 255, is 16777215, so it cannot overflow int and bits 24 to 31 stay zero.
		/// </summary>
		private static int RGB(byte rot, byte gruen, byte blau)
		{
			int rgb = (int) rot;
			rgb += (int) (gruen<<8);
			rgb += (int) (blau<<16);
			return rgb;
		}

		/// <summary>
		/// Positions the application windows from the primary screen's working area; most of them
		/// are right-aligned against the tree view with a 10-pixel gap between them.
		/// </summary>
		public static void SetInitUserParams()
		{
			int screenwidth;
			int screenheight;
			// ermitteln der tatsächlich wirksamen Bildschirmauflösung
			Rectangle screenarea = Screen.PrimaryScreen.Bounds;
			screenwidth = screenarea.Width;
			screenheight = Screen.PrimaryScreen.Bounds.Height;
			// Only the working-area values reach the assignments below; the working area excludes
			// the taskbar and docked toolbars, so the windows are kept clear of them.
			screenarea = Screen.PrimaryScreen.WorkingArea;
			screenwidth = Screen.PrimaryScreen.WorkingArea.Width;
			screenheight = Screen.PrimaryScreen.WorkingArea.Height;
			// Positionen der Anwendungsfenster
			//
			// Treeview, rechter Rand
			A.Window_Tree_Width = 193;
			// The tree view hugs the right edge: a 1920-pixel working area gives Left = 1920 - 193
			// = 1727.
			A.Window_Tree_Left = screenwidth - A.Window_Tree_Width;
			A.Window_Tree_Top = 0;
			// The sum reads A's current heights: Window_Zeichnungsteil_Height is set to 340 only
			// further down, and this method does not set Window_Technologie_Height.
			A.Window_Tree_Height = A.Window_Zeichnungsteil_Height + A.Window_Technologie_Height;
			// Zeichnungsteil
			A.Window_Zeichnungsteil_Width = 218;
			// Windows to the left of the tree leave a 10-pixel gap, for example 1920 - 193 - 218 -
			// 10 = 1499 for this 218-wide window.
			A.Window_Zeichnungsteil_Left = screenwidth - A.Window_Tree_Width - A.Window_Zeichnungsteil_Width - 10;
			A.Window_Zeichnungsteil_Top = 0;
			A.Window_Zeichnungsteil_Height = 340;
			// Gravur 1
			A.Window_Gravur_Width = 610;
			// The same rule puts a 610-wide window at 1920 - 193 - 610 - 10 = 1107.
			A.Window_Gravur_Left = screenwidth - A.Window_Tree_Width - A.Window_Gravur_Width - 10;
			A.Window_Gravur_Top = 0;
			A.Window_Gravur_Height = 376;
			// Gravur 2
			A.Window_GravurMaxEz_Width = 264;
			A.Window_GravurMaxEz_Left = screenwidth - A.Window_Tree_Width - A.Window_GravurMaxEz_Width - 10;
			A.Window_GravurMaxEz_Top = 0;
			A.Window_GravurMaxEz_Height = 394;
			// Gravur 3
			A.Window_GravurMaxMz_Width = 553;
			A.Window_GravurMaxMz_Left = screenwidth - A.Window_Tree_Width - A.Window_GravurMaxMz_Width - 10;
			A.Window_GravurMaxMz_Top = 0;
			A.Window_GravurMaxMz_Height = 378;
			// Tech Fenster
			A.Window_Technologie_Width = 218;
			A.Window_Technologie_Left = screenwidth - A.Window_Tree_Width - A.Window_Technologie_Width - 10;
			// Starts where the drawing window ends (340), so the technology window sits directly
			// below it.
			A.Window_Technologie_Top = A.Window_Zeichnungsteil_Height;
			// Masterwindow
			A.Window_Master_Left = 0;
			A.Window_Master_Top = 0;
			A.Window_Master_Height = 750;
			A.Window_Master_Width = 1022;
			//WizardDialog
			A.Window_WizardDialog_Left = 20;
			A.Window_WizardDialog_Top = 400;
			// STLView
			A.Window_STLViewer_Top = 0;
			A.Window_STLViewer_Height = 475;
			A.Window_STLViewer_Width = 430;
			A.Window_STLViewer_Left = screenwidth - A.Window_Tree_Width - A.Window_STLViewer_Width - 10;
			// Abschlußfenster
			A.Window_Abschluss_Width = 218;		
			// The window's top-left corner, not its centre, is placed at the middle of the working
			// area, using integer division: 1920 by 1040 gives 960 and 520.
			A.Window_Abschluss_Left = screenwidth/2;
			A.Window_Abschluss_Top = screenheight/ 2;
			A.Window_Abschluss_Height = 54;
		}

		/// <summary>
		/// Reads the lathe flag only when bit value 4 is set in Sections; otherwise nothing but
		/// ErrorCode changes. ErrorCode is reset to 0 and never set to anything else here.
		/// </summary>
		public static void Load_IsDrehbank_IniFile(string PathFilename, uint Sections, ref int ErrorCode, ref int TempMaschinentyp)
		{
			string SectionName = "";
			string VarValue = "";
			ErrorCode = 0;
			string IniPathFilename = PathFilename;

			if ((Sections & 4u) == 4u)
			{
				//Section
				SectionName = "Coordinates";
				// GetPrivateIniString gives "" for a missing TableOptions key, which reads as 0
				// below: not a lathe.
				VarValue = DAT.A.TempIsDrehbank.ToString (CultureInfo.InvariantCulture);
				// Drehbank ja/nein
				VarValue = GetPrivateIniString(IniPathFilename, SectionName, "TableOptions","", VarValue);
				// Conversion.Val reads the leading number, stops at the first non-numeric
				// character, and the cast then truncates: "1" or "2x" means a lathe, while "0",
				// "0.7" and words such as "True" give 0 and mean no lathe.
				if ((int)Conversion.Val(VarValue) == 0) 
				{  
					DAT.A.TempIsDrehbank = false;
					// TempMaschinentyp is written only when OEMmajNccad is 9 (2000 without lathe,
					// 3000 with); for any other OEM the caller's value is left untouched.
					if (DAT.A.OEMmajNccad == 9)
						TempMaschinentyp = 2000;
				}  
				else 
				{  
					DAT.A.TempIsDrehbank = true;
					if (DAT.A.OEMmajNccad == 9)
						TempMaschinentyp = 3000;
				}
			}   
		}   

		/// <summary>
		/// Runs the same TableOptions check as Load_IsDrehbank_IniFile, but unconditionally, with
		/// no section mask and no machine-type update; ErrorCode is always 0.
		/// </summary>
		public static void Load_IsDrehbank_FormerIniFile(string PathFilename, out int ErrorCode)
		{
			string SectionName = "";
			string VarValue = "";
			ErrorCode = 0;
			string IniPathFilename = PathFilename;

			//Section
			SectionName = "Coordinates";
			VarValue = DAT.A.TempIsDrehbank.ToString (CultureInfo.InvariantCulture);
			// Drehbank ja/nein
			VarValue = GetPrivateIniString(IniPathFilename, SectionName, "TableOptions","", VarValue);
			if ((int)Conversion.Val(VarValue) == 0) 
			{  
				DAT.A.TempIsDrehbank = false;
			} 
			else 
			{  
				DAT.A.TempIsDrehbank = true;
			}
		}

		/// <summary>
		/// Three outcomes: a missing key or file returns the "n/a" default, so Wert is empty and
		/// the result is false; a key with an empty value copies 0 characters, so Wert is empty but
		/// the result stays true; otherwise Wert holds the trimmed value and the result is true. A
		/// key whose value is literally n/a is reported as missing.
		/// </summary>
		public bool ReadPrivateIniString ( string FileName, string Abschnitt,string Bezeichner, ref string Wert)
		{
			int StrLength;
			bool Status = true;
			System.Text.StringBuilder SB = new System.Text.StringBuilder (513); // one piece, as in GetPrivateIniString
			string Wert1 = "";
			string KeyForError = "n/a";

			SB.Insert(0, Strings.Space(513)); 

			// nSize 512 caps the copy at 511 characters plus the terminating null, so longer
			// values arrive truncated.
			StrLength = IFH.GetPrivateProfileStringA ( Abschnitt , Bezeichner , KeyForError , SB , 512, FileName ); 
			if (StrLength > 0 )
			{  
				// StrLength counts the copied characters without the null, so Left cuts the
				// buffer's padding spaces off at exactly that length and Trim then strips blanks
				// around the value itself.
				Wert1 = Strings.Trim ( (Strings.Left (SB.ToString(), StrLength)));  
				if (Wert1 == KeyForError ) 
				{  
					Wert = ""; 
					Status = false;  
				}  
				else 
				{  
					Wert = Wert1; 
				}  
			}  
			else 
			{  
				Wert = ""; 
			}  
			return Status;
		}  


		/// <summary>
		/// Resets 21 reference points, indices 0 to 20 inclusive, so A.RefListe must hold at least
		/// 21 entries; each one gets 0 on all nine axes and the text for 4158, after which entry 1
		/// alone is given the text for 3875.
		/// </summary>
		public static void SetInitWerte_ZEROPOINTS(int OEMmaj, int OEMmin)
		{
			int lCtr = 0;

			
			for (lCtr = 0; lCtr <= 20; lCtr++)
			{
				//' Lage des Nullpunktes
				A.RefListe[lCtr].X = 0;
				A.RefListe[lCtr].Y = 0;
				A.RefListe[lCtr].Z = 0;
				A.RefListe[lCtr].U = 0;
				A.RefListe[lCtr].V = 0;
				A.RefListe[lCtr].W = 0;
				A.RefListe[lCtr].A = 0;
				A.RefListe[lCtr].B = 0;
				A.RefListe[lCtr].C = 0;
				A.RefListe[lCtr].Bemerkung = Sprache_nccad.TexteNccad.GetText(4158);
			}
			A.RefListe[1].Bemerkung = Sprache_nccad.TexteNccad.GetText(3875);
			//' PosRef in Arbeitsbereichs-Koordinaten
			A.PosRefX = 0;
			A.PosRefY = 0;
			A.PosRefZ = 0;
			A.PosRefU = 0;
			A.PosRefV = 0;
			A.PosRefW = 0;
			A.PosRefA = 0;
			A.PosRefB = 0;
			A.PosRefC = 0;

			//' TempPosRef in Maschinenkoordinaten
			A.TempPosRefX = 0;
			A.TempPosRefY = 0;
			A.TempPosRefZ = 0;
			A.TempPosRefU = 0;
			A.TempPosRefV = 0;
			A.TempPosRefW = 0;
			A.TempPosRefA = 0;
			A.TempPosRefB = 0;
			A.TempPosRefC = 0;

			// After the reset, reference point 2 is the active one.
			A.intAktRefPunkt = 2;
		}

		/// <summary>
		/// Writes the default table geometry first and then overrides it. CustomVersion 19 replaces
		/// the Y/Z table types and the X, Y, Z and U limits, then returns before the OEM switch,
		/// leaving V, W, A, B and StepsMaxC at their defaults.
		/// </summary>
		public static void SetInitWerte_TABLESIZE(int OEMmaj, int OEMmin) 
		{
			//default                                                                                      'Kunden                      'NCCINI                Variable
				A.SonderFormatInit =  true;                                          //' OK 1.3.5.0 1204  'Kunde ist kein Sonderformat
				A.YTischTypInit = 7;                                          //' OK 1.3.5.0 1204  'Default Typ des Y-Schlittens  NCCINI 48  TableSize  YTISTYP
					A.ZTischTypInit = 0;
					A.PosMaxXInit = 210;                                   //' OK 1.3.5.0 1204  'Größte X-Verfahr-Strecke
					A.PosMaxYInit = 230;                                   //' OK 1.3.5.0 1204  'Größte Y-Verfahr-Strecke
					A.PosMaxZInit = 70;                                   //' OK 1.3.5.0 1204  'Größte Z-Verfahr-Strecke

			A.PosMaxUInit = 360;                              //' OK 1.3.5.0 1204  'Größte U-Verfahr-Strecke          NCCINI 48  TableSize   Umax
			A.PosMaxVInit = 230;                              //' OK 1.3.5.0 1204  'Größte V-Verfahr-Strecke          NCCINI 48  TableSize   Vmax
			A.PosMaxWInit = 230;                              //' OK 1.3.5.0 1204  'Größte W-Verfahr-Strecke          NCCINI 48  TableSize   Wmax

			A.PosMaxAInit = 210;                              //' OK 1.3.5.0 1204  'Größte A-Verfahr-Strecke          NCCINI 48  TableSize   Amax
			A.PosMaxBInit = 230;                              //' OK 1.3.5.0 1204  'Größte B-Verfahr-Strecke          NCCINI 48  TableSize   Bmax

			A.StepsMaxC = 1048575;
			if (A.CustomVersion == 19) {  
				A.YTischTypInit = 8;  
				A.ZTischTypInit = 3;
				A.PosMaxXInit = 200;  
				A.PosMaxYInit = 98;  
				A.PosMaxZInit = 77;  
				A.PosMaxUInit = 3600;  
				return;
			}
			// Only OEMmaj 1 changes anything: minor 3, 31 or 33 sets the Z table type and the
			// X/Y/Z limits, while minor 2, 21 or 29 also sets U to 256046 and restates V through
			// StepsMaxC. Minor 30, 32, any other minor, and OEMmaj 2 keep the defaults.
			switch (OEMmaj)
			{
				case 1:
					switch (OEMmin)
					{
						case 3:
						case 31: // F
						case 33: // 4-Achsen
							A.SonderFormatInit =  true;     // Kunde ist KEIN Sonderformat
							A.YTischTypInit = 7;	        // Default Typ des Y-Schlittens; Y zum Arbeiter
							A.ZTischTypInit = 2;	
							A.PosMaxXInit = 305;            // X-Verfahr-Strecke 305 mm
							A.PosMaxYInit = 200;            // Y-Verfahr-Strecke 200 mm
							A.PosMaxZInit = 70;             // Z-Verfahr-Strecke  70 mm
							break;
				
						case 2:
						case 21:
						case 29: // micro
							A.SonderFormatInit =  true;      // Kunde ist KEIN Sonderformat
							A.YTischTypInit = 7;			 // Default Typ des Y-Schlittens; Y zum Arbeiter
							A.ZTischTypInit = 0;		
							A.PosMaxXInit = 285;             // X-Verfahr-Strecke 285 mm
							A.PosMaxYInit = 103;             // Y-Verfahr-Strecke 103 mm
							A.PosMaxZInit = 194;             // Z-Verfahr-Strecke 194 mm
							//' Umladen
							A.PosMaxUInit = 256046;           // U-Verfahr-Strecke
							A.PosMaxVInit = 230;
							A.PosMaxWInit = 230;
							A.PosMaxAInit = 210;
							A.PosMaxBInit = 230;
							A.StepsMaxC = 1048575;
							break;

						case 30:
						case 32:
							break;

					}
					break;
				case 2:
					break;
			}
		}  

		public static void SetInitWerte_TABLEPOS(int OEMmaj, int OEMmin) 
		{
			A.PosIstX = 0;
			A.PosIstY = 0;
			A.PosIstZ = 0;
			A.PosIstU = 0;
			A.PosIstV = 0;
			A.PosIstW = 0;
			A.PosIstA = 0;
			A.PosIstB = 0;
			A.PosIstC = 0;
		}	

		/// <summary>
		/// Defaults are 0.00125 for every axis except U (0.0375). OEMmaj 1 with minor 3, 31 or 33
		/// halves Z to 0.000625; with minor 2, 21 or 29 it halves Z and sets U to 0.001406. No
		/// factor for C is written here.
		/// </summary>
		public static void SetInitWerte_AXISFACTOR(int OEMmaj, int OEMmin)
		{
			A.InitAchsFaktorX = 0.00125;
			A.InitAchsFaktorY = 0.00125;
			A.InitAchsFaktorZ = 0.00125;
			A.InitAchsFaktorU = 0.0375;
			A.InitAchsFaktorV = 0.00125;
			A.InitAchsFaktorW = 0.00125;
			A.InitAchsFaktorA = 0.00125;
			A.InitAchsFaktorB = 0.00125;
			switch (OEMmaj)
			{
				case 1:
					switch (OEMmin)
					{
						case 3:
						case 31: // F
						case 33: // 4-Achsen
							A.InitAchsFaktorX = 0.00125;
							A.InitAchsFaktorZ = 0.000625;
							break;
				
						case 2:
						case 21:
						case 29: // micro
							A.InitAchsFaktorX = 0.00125;
							A.InitAchsFaktorY = 0.00125;
							A.InitAchsFaktorZ = 0.000625;
							A.InitAchsFaktorU = 0.001406;
							break;

						case 30:
						case 32:
							break;

					}
					break;
				case 2:
					break;
			}
		}

		public static void SetInitWerte_SPOOLER(int OEMmaj, int OEMmin)
		{
			A.LookAheadIsActive = 0;
			A.LookAheadMaxDifAngleDeg = 10f;
			// Depends on LookAheadMaxDifAngleDeg being set on the line above and converts it to
			// radians: 10 / 180 * pi is about 0.1745, and the upper bound (360 - 10) / 180 * pi is
			// about 6.1087, so both fields hold radians.
			A.LookAheadDegMin = (float)(A.LookAheadMaxDifAngleDeg / 180f * 3.1415926535897931);
			A.LookAheadDegMax = (float)((360f - A.LookAheadMaxDifAngleDeg) / 180f * 3.1415926535897931);

			A.InitUseSpooler = true;                       // Kunde nutzt den Spooler
			A.InitUseLookAhead = false;                    // Kunde nutzt NICHT das LookAhead
			A.InitStartSpoolRamSize = 0;                   // default ALT
			A.InitStartSpoolRamSizeNew = 0;                // default NEU
			// The switch changes nothing, so every OEM gets the spooler values above.
			switch (OEMmaj)
			{
				case 1:
					break;
				case 2:
					break;
			}
		}

		public static void SetInitWerte_ENDSWITCH(int OEMmaj, int OEMmin)
		{
			//'                                           default           'INI-Datei
    		A.InitEndschalterTypX = 1;                      //' OK 1.3.5.0 1204 NCCINI Endlimit     CurLimitTyp  X
    		A.InitEndschalterTypY = 1;                      //' OK 1.3.5.0 1204 NCCINI Endlimit     CurLimitTyp  Y
    		A.InitEndschalterTypZ = 1;                      //' OK 1.3.5.0 1204 NCCINI Endlimit     CurLimitTyp  Z
    		// U is the only axis given end-switch type 0; every other axis gets 1.
    		A.InitEndschalterTypU = 0;                      //' OK 1.3.5.0 1204 NCCINI Endlimit     CurLimitTyp  U
    		A.InitEndschalterTypV = 1;                      //' OK 1.3.5.0 1204 NCCINI Endlimit     CurLimitTyp  V
    		A.InitEndschalterTypW = 1;                      //' OK 1.3.5.0 1204 NCCINI Endlimit     CurLimitTyp  W
    		A.InitEndschalterTypA = 1;                      //' OK 1.3.5.0 1204 NCCINI Endlimit     CurLimitTyp  A
    		A.InitEndschalterTypB = 1;                      //' OK 1.3.5.0 1204 NCCINI Endlimit     CurLimitTyp  B
    		A.InitEndschalterTypC = 1;                      //' OK 1.3.5.0 1204 NCCINI Endlimit     CurLimitTyp  C

    		A.InitMaxLoesewegX = 2400;                      //' OK 1.3.5.0 1204 NCCINI Endlimit     CurLimitValue  X
    		A.InitMaxLoesewegY = 2400;                      //' OK 1.3.5.0 1204 NCCINI Endlimit     CurLimitValue  Y
    		A.InitMaxLoesewegZ = 2400;                      //' OK 1.3.5.0 1204 NCCINI Endlimit     CurLimitValue  Z
    		A.InitMaxLoesewegU = 2400;                      //' OK 1.3.5.0 1204 NCCINI Endlimit     CurLimitValue  U
    		A.InitMaxLoesewegV = 2400;                      //' OK 1.3.5.0 1204 NCCINI Endlimit     CurLimitValue  V
    		A.InitMaxLoesewegW = 2400;                      //' OK 1.3.5.0 1204 NCCINI Endlimit     CurLimitValue  W
    		A.InitMaxLoesewegA = 2400;                      //' OK 1.3.5.0 1204 NCCINI Endlimit     CurLimitValue  A
    		A.InitMaxLoesewegB = 2400;                      //' OK 1.3.5.0 1204 NCCINI Endlimit     CurLimitValue  B
    		A.InitMaxLoesewegC = 2400;                      //' OK 1.3.5.0 1204 NCCINI Endlimit     CurLimitValue  C

    		A.InitSicherheitsabstandX = 510;                //' OK 1.3.5.0 1204 NCCINI TableSize   ZsteuerpunktAbstand  X
    		A.InitSicherheitsabstandY = 510;                //' OK 1.3.5.0 1204 NCCINI TableSize   ZsteuerpunktAbstand  Y
    		A.InitSicherheitsabstandZ = 510;                //' OK 1.3.5.0 1204 NCCINI TableSize   ZsteuerpunktAbstand  Z
    		A.InitSicherheitsabstandU = 510;                //' OK 1.3.5.0 1204 NCCINI TableSize   ZsteuerpunktAbstand  U
    		A.InitSicherheitsabstandV = 510;                //' OK 1.3.5.0 1204 NCCINI TableSize   ZsteuerpunktAbstand  V
    		A.InitSicherheitsabstandW = 510;                //' OK 1.3.5.0 1204 NCCINI TableSize   ZsteuerpunktAbstand  W
    		A.InitSicherheitsabstandA = 510;                //' OK 1.3.5.0 1204 NCCINI TableSize   ZsteuerpunktAbstand  A
    		A.InitSicherheitsabstandB = 510;                //' OK 1.3.5.0 1204 NCCINI TableSize   ZsteuerpunktAbstand  B
    		A.InitSicherheitsabstandC = 510;                //' OK 1.3.5.0 1204 NCCINI TableSize   ZsteuerpunktAbstand  C

			// CustomVersion 19 raises the X, Y and Z safety distances to 1020, lowers U's to 200
			// and U's release travel to 500, restates V at 510, and returns before the OEM
			// switches.
			if (A.CustomVersion == 19) {  
				A.InitSicherheitsabstandZ = 1020;  
				A.InitSicherheitsabstandY = 1020;  
				A.InitSicherheitsabstandX = 1020;  
				A.InitSicherheitsabstandU = 200;  
				A.InitSicherheitsabstandV = 510;
				A.InitMaxLoesewegU = 500;
				return;
			}
			// Kundenspezifische Sonderhandling
			switch (OEMmaj)
			{
				case 1:
					break;
				case 2:
					break;
			}
			switch (OEMmaj)
			{
				case 1:
					break;
				case 2:
					break;
			}
			switch (OEMmaj)
			{
				case 1:
					break;
				case 2:
					break;
			}
		}
	}
}
