/*
 * Maps machine type numbers to preview images and labels, and fills the machine selector on the
 * main form. Maschine_Initialisieren picks DAT.A.Maschine.Maschinentyp from the application and
 * OEM version values, and Maschine_Einstellen then shows that type's picture on picSTART. For
 * slots 1 to 5 it reads each listed machine file through AktiveMaschinenBild_Anzeigen, which
 * writes the file's type into DAT.A.Maschine.TempMaschinentyp, and shows the matching image and
 * file name. All state is shared through DAT.A, so Maschine_Initialisieren has to run before
 * Maschine_Einstellen for picSTART to match the current versions.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace nccad
{
	//==========================================================================
	//
	//          Maschinenauswahl Klasse
	//
	//==========================================================================

	class Maschinen
	{

		/// <summary>
		/// The image index does not always equal the type number. Types 12 and 602 share image 5,
		/// 4101 gives image 4004 and 4100 gives 4005, so adding a type means adding its own branch
		/// here.
		/// </summary>
		public static Image LadeMaschinenBild(int Maschinentyp)
		{
			if (Maschinentyp == 3000) {
				//---------------------------------------------------     Oberer Bereich ab Version 7
				return ResNccad.ImageMaschine.GetImage(1);
			} else if (Maschinentyp == 2000) {
				return ResNccad.ImageMaschine.GetImage(2);

				//---------------------------------------------------     Mittlerer Bereich bis Version 6
			} else if (Maschinentyp == 9) {
				return ResNccad.ImageMachineMELLADOR.GetImage(1);
			} else if (Maschinentyp == 13) {
				return ResNccad.ImageMachineMELLADOR.GetImage(2);
			} else if (Maschinentyp == 14) {
				return ResNccad.ImageMachineMELLADOR.GetImage(3);
			} else if (Maschinentyp == 10) {
				return ResNccad.ImageMachineMELLADOR.GetImage(4);
			} else if (Maschinentyp == 12 | Maschinentyp == 602) {
				return ResNccad.ImageMachineMELLADOR.GetImage(5);
			} else if (Maschinentyp == 11) {
				return ResNccad.ImageMachineMELLADOR.GetImage(7);
			} else if (Maschinentyp == 8) {
				return ResNccad.ImageMachineMELLADOR.GetImage(8);
			} else if (Maschinentyp == 6) {
				return ResNccad.ImageMachineMELLADOR.GetImage(9);
			} else if (Maschinentyp == 3) {
				return ResNccad.ImageMachineMELLADOR.GetImage(10);
			} else if (Maschinentyp == 7) {
				return ResNccad.ImageMachineMELLADOR.GetImage(11);
			} else if (Maschinentyp == 4) {
				return ResNccad.ImageMachineMELLADOR.GetImage(12);
			} else if (Maschinentyp == 601) {
				return ResNccad.ImageMachineMELLADOR.GetImage(17);
			} else if (Maschinentyp == 15) {
				return ResNccad.ImageMachineMELLADOR.GetImage(19);
			} else if (Maschinentyp == 16) {
				return ResNccad.ImageMachineMELLADOR.GetImage(20);
			} else if (Maschinentyp == 17) {
				return ResNccad.ImageMachineMELLADOR.GetImage(21);
			} else if (Maschinentyp == 18) {
				return ResNccad.ImageMachineMELLADOR.GetImage(22);
			} else if (Maschinentyp == 19) {
				return ResNccad.ImageMachineMELLADOR.GetImage(23);
			} else if (Maschinentyp == 20) {
				return ResNccad.ImageMachineMELLADOR.GetImage(24);
			} else if (Maschinentyp == 21) {
				return ResNccad.ImageMachineMELLADOR.GetImage(25);
			} else if (Maschinentyp == 22) {
				return ResNccad.ImageMachineMELLADOR.GetImage(26);
			} else if (Maschinentyp == 23) {
				return ResNccad.ImageMachineMELLADOR.GetImage(27);
			} else if (Maschinentyp == 24) {
				return ResNccad.ImageMachineMELLADOR.GetImage(28);
			} else if (Maschinentyp == 25) {
				return ResNccad.ImageMachineMELLADOR.GetImage(29);
			} else if (Maschinentyp == 26) {
				return ResNccad.ImageMachineMELLADOR.GetImage(30);
			} else if (Maschinentyp == 27) {
				return ResNccad.ImageMachineMELLADOR.GetImage(31);
			} else if (Maschinentyp == 28) {
				return ResNccad.ImageMachineMELLADOR.GetImage(32);
			} else if (Maschinentyp == 29) {
				return ResNccad.ImageMachineMELLADOR.GetImage(33);
			} else if (Maschinentyp == 5) {
				return ResNccad.ImageMachineMELLADOR.GetImage(34);
			} else if (Maschinentyp == 2) {
				return ResNccad.ImageMachineMELLADOR.GetImage(35);
			} else if (Maschinentyp == 401) {
				return ResNccad.ImageMachineMELLADOR.GetImage(40);
			}
			else if (Maschinentyp == 402) {
				return ResNccad.ImageMachineMELLADOR.GetImage(41);

				//---------------------------------------------------     Kundenspezifisch OEM Version
			} else if (Maschinentyp == 3001) {
				return ResNccad.ImageOEM1.GetImage(1);
			} else if (Maschinentyp == 2001) {
				return ResNccad.ImageOEM1.GetImage(2);
			} else if (Maschinentyp == 2003) {
				return ResNccad.ImageOEM1.GetImage(3);
			} else if (Maschinentyp == 2004) {
				return ResNccad.ImageOEM1.GetImage(4);
			} else if (Maschinentyp == 3002) {
				return ResNccad.ImageOEM2.GetImage(1);
			} else if (Maschinentyp == 2002) {
				return ResNccad.ImageOEM2.GetImage(2);

				//---------------------------------------------------        Unterer Bereich Ab Version 13
			} else if (Maschinentyp == 4000) {
				return ResNccad.ImageMachineMELLADOR.GetImage(4000);
			} else if (Maschinentyp == 4001) {
				return ResNccad.ImageMachineMELLADOR.GetImage(4001);
			} else if (Maschinentyp == 4002) {
				return ResNccad.ImageMachineMELLADOR.GetImage(4002);
			} else if (Maschinentyp == 4003) {
				return ResNccad.ImageMachineMELLADOR.GetImage(4003);
			} else if (Maschinentyp == 4101) {
				return ResNccad.ImageMachineMELLADOR.GetImage(4004);
			} else if (Maschinentyp == 4100) {
				return ResNccad.ImageMachineMELLADOR.GetImage(4005);
			} else if (Maschinentyp == 4200) {
				return ResNccad.ImageMachineMELLADOR.GetImage(4010);
			} else {
				return null;
			}
		}

		/// <summary>
		/// Funktion LadeMaschinenText
		/// Ermittelt die Bezeichnung der aktuellen Maschine anhand des MaschinenFilenames (.ini) und setzt diese als string für
		/// den lblMaschine.Text
		/// </summary>
		/// <returns>
		/// Returniert den string der auf der Maschinenanzeige angezeigt wird.
		/// </returns>
		public static string LadeMaschinenText()
		{
			string MaschinenText = "";

			// An empty path entry leaves the result as the empty string. For example, a stored
			// path "C:\m\Mill.ini" becomes "Mill".
			if (DAT.A.ListedMachineFiles[DAT.A.ActiveMachineIndex].Length > 0) {
				// Any exception from the path call is swallowed, and the empty string is returned
				// instead.
				try {
					MaschinenText = System.IO.Path.GetFileNameWithoutExtension(DAT.A.ListedMachineFiles[DAT.A.ActiveMachineIndex]);
				} catch {
				}
			}

			return MaschinenText;
		}

		public static string LadeMaschinenText(int maschinennummer)
		{
			// Unlike the parameterless overload, an empty slot shows the dash placeholder rather
			// than an empty label.
			string MaschinenText = "- - - - -";
			if (DAT.A.ListedMachineFiles[maschinennummer].Length > 0) {
				try {
					MaschinenText = System.IO.Path.GetFileNameWithoutExtension(DAT.A.ListedMachineFiles[maschinennummer]);
				} catch {
				}
			}
			return MaschinenText;
		}

		public static void Maschine_Einstellen(frmMaster MyForm)
		{
			// This uses the type set by Maschine_Initialisieren. The loop below changes only
			// TempMaschinentyp, so this picture is not affected by reading the slot files.
			MyForm.picSTART.Image = LadeMaschinenBild(DAT.A.Maschine.Maschinentyp);

			//Maschinenbild in die Symbole übertragen.
			for (int i = 1; i <= 5; i++) {
				// Each call reloads that slot's file and overwrites TempMaschinentyp, so the value
				// left afterwards belongs to slot 5.
				MyForm.GeladeneMaschinen[i].Image = Maschinen.AktiveMaschinenBild_Anzeigen(DAT.A.ListedMachineFiles[i]);
				MyForm.GeladeneMaschinen[i].Text = Maschinen.LadeMaschinenText(i);
				// Every slot is reset to black first. The red highlight on the next line must come
				// after the loop, or the reset would clear it.
				MyForm.GeladeneMaschinen[i].ForeColor = System.Drawing.Color.Black;
			}
			// Only slots 1 to 5 are drawn, so an ActiveMachineIndex outside that range colours a
			// control that the loop did not fill.
			MyForm.GeladeneMaschinen[DAT.A.ActiveMachineIndex].ForeColor = System.Drawing.Color.Red;
		}

		/// <summary>
		/// The OEM checks run after the version checks and override them. For example, OEM 2 with
		/// version 3 first sets 3000 and then 3002. When no condition matches, Maschinentyp keeps
		/// its earlier value. NCCADVERSION only chooses between 2001 and 2003 for OEM 1 with
		/// version 2.
		/// </summary>
		internal static void Maschine_Initialisieren()
		{
			//Einstellung der Maschinengrafik nach Anwendungs-VErsion und OEM-Version
			if (DAT.A.AnwendungVers == 3)
				DAT.A.Maschine.Maschinentyp = 3000;
			else if (DAT.A.AnwendungVers == 2)
				DAT.A.Maschine.Maschinentyp = 2000;

			if (DAT.A.OEMmajNccad == 9 & DAT.A.AnwendungVers == 2)
				DAT.A.Maschine.Maschinentyp = 2000;
			else if (DAT.A.OEMmajNccad == 2 & DAT.A.AnwendungVers == 3)
				DAT.A.Maschine.Maschinentyp = 3002;
			else if (DAT.A.OEMmajNccad == 2 & DAT.A.AnwendungVers == 2)
				DAT.A.Maschine.Maschinentyp = 2002;
			else if (DAT.A.OEMmajNccad == 1 & DAT.A.AnwendungVers == 3)
				DAT.A.Maschine.Maschinentyp = 3001;
			else if (DAT.A.OEMmajNccad == 1 & DAT.A.AnwendungVers == 2 & DAT.A.NCCADVERSION != 2)
				DAT.A.Maschine.Maschinentyp = 2001;
			else if (DAT.A.OEMmajNccad == 1 & DAT.A.AnwendungVers == 2 & DAT.A.NCCADVERSION == 2)
				DAT.A.Maschine.Maschinentyp = 2003;
		}

		//==========================================================================
		//
		//          Maschinenauswahl Aktuelle Maschine
		//
		//==========================================================================

		public static Image AktiveMaschinenBild_Anzeigen(string parameterLadePfad)
		{
			// A one-element array serves as the holder for the ref argument. Its value is not read
			// again in this method.
			int[] x = { 0 };
			// A missing file sets TempMaschinentyp to 0. LadeMaschinenBild has no branch for 0, so
			// such a slot gets a null image.
			if (System.IO.File.Exists(parameterLadePfad)) {
				//Check zur MaschinenVersionsermittlung alt/neu
				if (MISC.FileImportExport.CheckIniFileType(parameterLadePfad, ref x[0]) > 0) {
					// Only the path is passed to this loader, while the other branch receives
					// TempMaschinentyp by ref. The returned image therefore depends on whatever
					// this loader leaves in DAT.A.
					MISC.FileImportExport.Load_IsDrehbank_Maschine_IniXMLFile(parameterLadePfad);
				} else {
					INI_FILE_HANDLING.IFH.Load_IsDrehbank_IniFile(parameterLadePfad, 0xFFFF, ref x[0], ref DAT.A.Maschine.TempMaschinentyp);
				}
			} else {
				DAT.A.Maschine.TempMaschinentyp = 0;
			}
			// The result is read from shared state rather than returned by the loaders, so the
			// call order within this method matters.
			return LadeMaschinenBild(DAT.A.Maschine.TempMaschinentyp);
		}
	}

}
