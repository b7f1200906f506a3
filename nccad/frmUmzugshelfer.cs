/*
 * Runs a wizard window that moves an nccad9 installation between three forms: a local install
 * copied out as a portable folder (mode 1), a portable folder installed into Program Files and the
 * standard data folders (mode 2), and a portable folder copied to another location (mode 3). The
 * Load handler picks the mode from the DAT.A flags and shows one of two panels, and the button
 * handlers then run the steps. Local to portable first stages everything under C:\Temp_nccad9,
 * checks free space, copies with a progress bar, compares an MD5 and a byte total, and then tries
 * to remove the staging area. The static fields carry the mode and folder names into the static
 * PrepareShortcut, so they must be set before it runs.
 */
using System;
using System.Windows.Forms;
using System.IO;
using System.Text;
using System.Threading;
using IWshRuntimeLibrary;//Quick Start of COM component
using DAT;
using INI_FILE_HANDLING;
using MISC;

using System.Security.Cryptography;

namespace nccad
{
	public class frmUmzugshelfer : Form
	{
		/// <summary>
		/// Default path of each slot, filled from A.DefaultPfade. A slot counts as individual when
		/// the current or init path differs from this one.
		/// </summary>
		string[] strArrayDef;
		/// <summary>
		/// Current path of each slot, filled from A.Pfade. CopyLocalToTemp and CopyPortableToLocal
		/// both take the staged folder name from the last part of these paths.
		/// </summary>
		string[] strArray;
		/// <summary>
		/// Init path of each slot, filled from A.InitPfade. During a move to local it can be
		/// rewritten to the default and then stored back by StringArrayInInitPfade.
		/// </summary>
		string[] strArrayInit;

		/// <summary>
		/// Numbers path slots 1 to 15 in the same order the three string arrays fill them. Slot 0
		/// carries no path.
		/// </summary>
		private enum VerzIndex
		{
			CAD = 1,
			CNC,
			DXF,
			HPGL,
			STL,
			ABTAST,
			BILDER,
			SYMBOLE,
			HILFE,
			LERNVIDEO,
			S3D_SCANPROJEKTE,
			WERKZEUGE,
			MAKROS_BASIC,
			MAKROS_INDIVIDUAL,
			LIZENZ
		};

		/// <summary>
		/// Name of the install folder inside the portable tree, for example nccad9_Free. It is
		/// static because the static PrepareShortcut builds link names and targets from it.
		/// </summary>
		public static string folderName = "";
		/// <summary>
		/// Root of the portable copy on the chosen target,
		/// &lt;destPortDir&gt;\nccad9_&lt;portName&gt;. DoPortable sets it and PrepareShortcut
		/// reads it.
		/// </summary>
		public static string nccadPortPath = "";
		/// <summary>
		/// Full target folder of a portable-to-portable copy, set by CopyPortableToPath and used by
		/// PrepareShortcut as the link target in mode 3.
		/// </summary>
		public static string destPortToCopy = "";
		public static string code5 = string.Empty;
		/// <summary>
		/// Static initializer, so it is read once when the class is first used and later changes to
		/// VersNameSuffix do not reach it.
		/// </summary>
		public static string portName = DAT.A.VersNameSuffix;
		/// <summary>
		/// 0 = portable start with neither move flag set, 1 = local to portable, 2 = portable to
		/// local install, 3 = portable to portable copy. CheckFreeSpace, VerifyMD5 and
		/// PrepareShortcut choose their texts and targets from it, and the two radio buttons switch
		/// it between 2 and 3.
		/// </summary>
		public static int umzugsmode = 0;

		KOSY_UTILS.StringUtils mySU = new KOSY_UTILS.StringUtils();
		/// <summary>
		/// Root of the staging tree. CopyLocalToTemp, btnCancel_Click and End delete it as a whole.
		/// </summary>
		string temp = @"C:\Temp_nccad9";
		/// <summary>
		/// temp\nccad9_&lt;portName&gt;. It is set only by the Load handler in mode 1, and
		/// CopyLocalToTemp depends on it.
		/// </summary>
		string tempPath = "";
		/// <summary>
		/// tempPath\&lt;folderName&gt;, the staged copy of the install with its Portable data
		/// subtree.
		/// </summary>
		string destDir = "";
		/// <summary>
		/// Program Files\nccad9. CopyPortableToLocal sets it and DoLocal reads it afterwards to
		/// remove the Portable subfolder there.
		/// </summary>
		string destinationStart = "";
		/// <summary>
		/// Folder picked in a folder dialog. It keeps its last value when a dialog is cancelled.
		/// </summary>
		string destPortDir = "";
		/// <summary>
		/// Number of files in the source tree, used as the progress bar Maximum. It is recounted
		/// just before each copy.
		/// </summary>
		int fileCount = 0;
		bool MitLicence = false;

		public frmUmzugshelfer()
		{
			this.InitializeComponent();
			// Every slot starts as an empty string rather than null. There are 16 slots so that
			// indices 1 to 15 match the path numbering and slot 0 stays unused.
			strArrayDef = new string[16];
			for (int i = 0; i < strArrayDef.Length; i++) strArrayDef[i] = "";
			strArray = new string[16];
			for (int i = 0; i < strArray.Length; i++) strArray[i] = "";
			strArrayInit = new string[16];
			for (int i = 0; i < strArrayInit.Length; i++) strArrayInit[i] = "";

			lblFolder.Visible = false;
			// Five characters match the five that CheckLizenze compares against the licence key.
			tbxInput.MaxLength = 5;
		}

		//-------------------------------------------------------

		/// <summary>
		/// Load the main form and load first Panel
		///
		/// $A2\1\2\37
		///  </summary>
		
		//-------------------------------------------------------

		private void frmUmzugshelfer_Load(object sender, EventArgs e)
		{
			// Positions both panels and shows the local panel first. The branches below may then
			// switch to the portable panel.
			LoadPanels();

			// The mode is reset on every load, because umzugsmode is static and would otherwise
			// keep the value of an earlier window.
			umzugsmode = 0;
			rbtnCopyOfPortable.Text = "Kopie von nccad_" + portName;

			// The portable panel is used only when the program runs as portable with
			// StartupVersion 2. If neither DevFlagUmzugshelfer nor DevFlagCopyPortable is set, the
			// mode stays 0 and the local panel from LoadPanels stays visible with its designer
			// defaults.
			if (A.DevFlagPortableVersion && A.CustSet.StartupVersion == 2)
			{
				// gestartete Portable

				if (A.DevFlagUmzugshelfer)
				{
					// Umzug --> lokale Version

					umzugsmode = 2;

					VisiblePanel(pnlPortToLoc.Name.ToString());
					gbxStep1Port.Enabled = true;
					gbxStep2Port.Enabled = false;
					btnStep1ForwardPort.Enabled = true;
					// A move to the local install has a fixed target, so the target label and its
					// button are hidden.
					lblDestDirCopyPort.Visible = btnZielWaehlenPort.Visible = false;

					rbtnLocalInstall.Checked = true;
					lblMod.Text = "Umzug " + "nccad9_" + portName + " >> C:\\..nccad9";
					Application.DoEvents();
				}
				else if (A.DevFlagCopyPortable)
				{
					// Copy Option

					umzugsmode = 3;

					VisiblePanel(pnlPortToLoc.Name.ToString());
					gbxStep1Port.Enabled = true;
					gbxStep2Port.Enabled = false;
					// Forward stays disabled until btnZielWaehlenPort_Click has accepted a target
					// with enough free space.
					btnStep1ForwardPort.Enabled = false;
					lblDestDirCopyPort.Visible = btnZielWaehlenPort.Visible = true;

					rbtnCopyOfPortable.Checked = true;
					rbtnLocalInstall.Checked = false;

					// Both radio buttons are disabled and hidden so the copy mode cannot be
					// switched to a local move.
					rbtnCopyOfPortable.Enabled = rbtnLocalInstall.Enabled = false;
					rbtnCopyOfPortable.Visible = rbtnLocalInstall.Visible = false;

					btnZielWaehlenPort.Enabled = true;
					lblMod.Text = "Kopie " + "nccad9_" + portName + "  >> ..";
					lblDestDirCopyPort.Text = "Verzeichnis für Kopie nccad9_" + portName + " :";
					Application.DoEvents();
				}
			}
			else
			{
				// nccad wurde lokal gestartet:

				umzugsmode = 1;

				VisiblePanel(pnlLocToPort.Name.ToString());
				gbxStep1.Enabled = true;
				Application.DoEvents();
				gbxStep2.Enabled = false;
				tbxInput.Visible = lblLicKey5.Visible = false;
				btnStep1Forward.Enabled = false;
				// The staging folder exists only in this mode, and CopyLocalToTemp builds the
				// staged tree under it.
				tempPath = Path.Combine(temp, "nccad9_" + portName);
				Application.DoEvents();
			}
		}

		private void LoadPanels()
		{
			//size of the Panel

			//$A1 20170927
			pnlLocToPort.Location = new System.Drawing.Point(0, 0);
			// Both panels share the origin. VisiblePanel decides which one shows.
			pnlPortToLoc.Location = new System.Drawing.Point(0, 0);
			VisiblePanel("pnlLocToPort");
		}

		private void VisiblePanel(string panelName)
		{
			// These names must equal the Name values set in InitializeComponent, because the
			// panels are looked up in Controls by name.
			string[] panals = { "pnlLocToPort", "pnlPortToLoc" };
			//Setling the visible property
			foreach (string unt in panals)
				this.Controls[unt].Visible = (unt == panelName);
			// The chosen panel is also raised to the top of the z-order, because both panels
			// overlap at the same location.
			this.Controls[panelName].BringToFront();
		}

		/// <summary>
		/// Prepare local nccad to portable version
		/// Button FROM
		/// </summary>

		private void btnZielWaehlen_Click(object sender, EventArgs e)
		{
			PreparePortable();
		}

		/// <summary>
		/// Step 1 of local to portable: the user picks a target, the install is staged under temp,
		/// and the space check then enables forward and the licence entry. A target that does not
		/// start with a drive letter and colon is rejected before anything is staged.
		/// </summary>
		private void PreparePortable()
		{
			string textToShow = "";
			// FolderBrowserDialog-Objekt erstellen

			FolderBrowserDialog spdDialog = new FolderBrowserDialog();
			// On cancel destPortDir keeps its previous value, so an empty first choice falls into
			// the rejection branch.
			if (spdDialog.ShowDialog() == DialogResult.OK)
			{
				destPortDir = spdDialog.SelectedPath;
			}

			//Auswahl prüfen
			bool isDrive = (!string.IsNullOrEmpty(destPortDir) && char.IsLetter(destPortDir[0])
														   && destPortDir.Substring(1, 1) == @":");
			if (isDrive)
			{
				lblDestDir.Text = destPortDir.ToString();
				Application.DoEvents();

				// Staging must come before the space check, because CheckFreeSpace measures the
				// staged tree in tempPath.
				CopyLocalToTemp();
				//test-space
				if (CheckFreeSpace(tempPath, lblDestDir.Text, out textToShow))
				{
					// alert-msg Lizenz
					MessageBox.Show(textToShow, "Mit Lizenz?", MessageBoxButtons.OK, MessageBoxIcon.Information);
					// Forward and the five-character licence field are enabled only after the
					// space check has passed.
					btnStep1Forward.Enabled = true;
					lblLicKey5.Visible = tbxInput.Visible = true;
					tbxInput.Focus();
					Application.DoEvents();
				}
				else
				{
					string text = textToShow;
					MessageBox.Show(text, "Wenig Speicherplatz", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				}
			}
			else
			{
				btnStep1Forward.Enabled = false;
				string text = "Der Ziel-Pfad soll aus <Verzeichnis-Letter> und <:> beginnen.\r\nSie dürfen andere Zielordner wählen oder Vorgang abbrechen.";
				MessageBox.Show(text, "Pfad ist nicht zulässig", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
			}
		}

		private void btnStep1Forward_Click(object sender, EventArgs e)
		{
			DoPortable();
		}

		/// <summary>
		/// Prepare local nccad to portable version
		/// Button TO
		/// </summary>

		private void DoPortable()
		{
			//Activate the go observer
			gbxStep2.Enabled = true;
			// Step 1 is disabled so the target or forward cannot be triggered again while the copy
			// runs.
			gbxStep1.Enabled = false;
			string textToShow = "";
			bool Verified = false;

			// Reads the licence field before anything is copied. The result decides whether the
			// staged licence file survives.
			MitLicence = CheckLizenze();
			Application.DoEvents();

			//USB-Label umbennen in "WeldeRa"
			SetUSBlabel(destPortDir);

			// Licence file
			if (!MitLicence)
			{
				// The licence file is removed from the staged tree, not from the local install, so
				// a portable copy without a correct code carries no licence. It has to happen
				// before the copy below.
				string lizenzFile = Path.Combine(destDir, @"Portable\ProgramData\nccad\nccad8\Licence\nccad.lic");
				if (File.Exists(lizenzFile)) File.Delete(lizenzFile);
			}

			//prepare für filecount
			fileCount = Directory.GetFiles(@destDir, "*", SearchOption.AllDirectories).Length;

			// The result lands in <target>\nccad9_<portName>\<folderName>, because the whole
			// tempPath, which holds the folderName subfolder, is copied.
			nccadPortPath = Path.Combine(destPortDir, "nccad9_" + portName);
			CopyFolderWithProgressBar(tempPath, nccadPortPath);

			// Only the folderName subfolder is compared, staged against copied, with the same hash
			// and size test used in mode 3.
			string sourceDir = Path.Combine(tempPath, folderName);
			string destDirToVerify = Path.Combine(nccadPortPath, folderName);

			Verified = VerifyMD5(sourceDir, destDirToVerify, out textToShow);
			if (Verified)
			{
				MessageBox.Show(textToShow, "nccad9_" + portName + " OK",
				MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
			}
			else
			{
				MessageBox.Show(textToShow, "Fehler",
							MessageBoxButtons.OK, MessageBoxIcon.Error);

				// Folder destinationDir löschen:

				string dirInNccadPort = Path.Combine(nccadPortPath, folderName);
				// On failure only the copied install subfolder is removed. The nccad9_<portName>
				// parent stays.
				if (Directory.Exists(dirInNccadPort))
				{
					if (ClearFolder(dirInNccadPort)) Directory.Delete(dirInNccadPort);
					else MessageBox.Show("Löschen Sie Ordner  " + dirInNccadPort + "manuelly");
				}
			}
			// End runs after every attempt, successful or not, and removes the staging area.
			End();
		}

		/// <summary>
		/// nach Umzug ist die lokale Version nach Standardpfaden
		///
		/// Portable\ProgramData\nccad				--> ProgramData\nccad
		/// Portable\Users\User_nccad\AppData\nccad --> StartUp\User...\roaming\nccad
		/// </summary>

		//-------------------------------------------------------

		/// <summary>
		/// Copy Portable Version to Local
		///
		/// $A2\2\1\33
		///  </summary>

		//-------------------------------------------------------

		private void CopyPortableToLocal(out int endStatus)
		{
			// The source is the running portable folder. Its Portable\... subpaths mirror the
			// staging layout that CopyLocalToTemp builds.
			string sourceDir = Application.StartupPath;
			string sourceProgData = Path.Combine(sourceDir, @"Portable\ProgramData\nccad");
			string sourceUserData = Path.Combine(sourceDir, @"Portable\Users\User_nccad\AppData\Roaming\nccad");
			string sourcePubRessources = Path.Combine(sourceDir, @"Portable\Users\Public\WeldeRa");
			string sourceICDir = Path.Combine(Application.StartupPath, @"Portable\Users\Individual");
			string localPath = "";

			string accessor = "";
			string sourceDirA = "";
			int j = 0;		//Startup-index für indivi PFaden
			// The value works as two flags: 1 means at least one slot was restored to its
			// individual path, and 2 means at least one slot was redirected to its default path.
			// DoLocal turns 0 to 3 into its closing message.
			endStatus = 0;
			//Pfad für exe-Datei
				destinationStart = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ProgramFiles), "nccad9");
			// Program files (x86)nccad9
			if (Directory.Exists(destinationStart)) ClearFolder(destinationStart);
			// The whole portable folder, including its Portable data subtree, goes to Program
			// Files\nccad9. DoLocal deletes that Portable subfolder once its data has been spread
			// to the standard locations.
			if (Directory.Exists(sourceDir)) CopyFolderWithProgressBarPort(sourceDir, destinationStart);
			//Application.ini --> PortableVersion = "0"
			string destAppliFile = Path.Combine(destinationStart, "Application.ini");
			// Only an existing Application.ini is switched to PortableVersion=0. A missing one is
			// not created here.
			if (File.Exists(destAppliFile))
			{
				INI_FILE_HANDLING.IFH.IniWriteValue(destAppliFile, "App", "PortableVersion", "0");
			}

			//Programm-Data des (lokalen Ordners)
			string destProgramData = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "nccad");
			// Each standard target is emptied first so old files do not remain next to the copied
			// ones. ClearFolder keeps the folder itself.
			if (Directory.Exists(destProgramData)) ClearFolder(destProgramData);
			if (Directory.Exists(sourceProgData)) CopyFolderWithProgressBarPort(sourceProgData, destProgramData);

			//StartUp-Data
			string destUserData = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "nccad");
			if (Directory.Exists(destUserData)) ClearFolder(destUserData);
			if (Directory.Exists(sourceUserData)) CopyFolderWithProgressBarPort(sourceUserData, destUserData);

			//Pfade für WeldeRa-Ressources
			localPath = Path.Combine(Environment.GetEnvironmentVariable("PUBLIC"), "WeldeRa");
			// The public resources go to %PUBLIC%\WeldeRa, the same folder CopyLocalToTemp staged
			// them from.
			if (Directory.Exists(localPath)) ClearFolder(localPath);
			if (Directory.Exists(sourcePubRessources))
				CopyFolderWithProgressBarPort(sourcePubRessources, localPath);

			// !--------------------------------------------------------------!
			// Kopie von Individualpfaden, falls verfügbar +
			// individuell gebogene Pfade und xml-File

			//$A1 20180219 Port - UmZug
			if (A.Pfade.UseIndividualPathes)
			{
				// All three path sets are reloaded from A, because the comparison below needs the
				// current, default and init values side by side.
				PfadeInStringArray();
				DefaultPfadeInStringArray();
				InitPfadeInStringArray();
				// j starts at 1 because slot 0 holds no path. A slot is handled only when its init
				// path differs from its default.
				for (j = 1; j < strArray.Length; j++)
				{
					//vergleiche von initPfaden or defaultenPfaden mit denen für vorhadenen nccad-Port
					if (strArrayInit[j] != strArrayDef[j])
					{
						// 2.Individual Path:
						string source = strArray[j];
						// The staged folder is found by the last folder name of the current path,
						// the same key CopyLocalToTemp used to stage it.
						string sourceDirName = new DirectoryInfo(source).Name;
						sourceDirA = Path.Combine(sourceICDir, sourceDirName);
						if (Directory.Exists(sourceDirA))
						{
							// Der Ordner ist vorhanden:
							// 1.Init: Letzte Version der Individual Pfade <> 2.Individual Path:
							// Benutze  1.Init
							accessor = strArrayInit[j];
							DirectoryInfo dirInfo = new DirectoryInfo(accessor);
							// überprüfen, ob Festplatte vorhanden ist
							string pathRoot = Path.GetPathRoot(dirInfo.FullName);
							// Only the drive root of the init path has to exist. Missing folders
							// below it are created before the copy.
							if (Directory.Exists(pathRoot))
							{
								// Der Pfad i existiert:
								if (!Directory.Exists(accessor))
									Directory.CreateDirectory(accessor);

								CopyFolderWithProgressBarPort(sourceDirA, accessor);

								// Ersatz 1.ini vorhanden
								string individualPathDesk = System.IO.Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory),
																						"Individuelle_Pfade.txt");
								// The first entry of a run replaces any list left on the desktop
								// by an earlier run. Later entries append, because endStatus is then
								// 1 or 3.
								if ((endStatus == 0 || endStatus == 2) && File.Exists(individualPathDesk)) File.Delete(individualPathDesk);
								// The list is opened in append mode, so every restored slot adds
								// one line such as "3. D:\Daten\DXF".
								System.IO.TextWriter ifile = new System.IO.StreamWriter(individualPathDesk, true);
								ifile.WriteLine(j + ". " + accessor);
								ifile.Close();
								// Sets the "restored" flag while keeping an earlier "redirected"
								// flag: 0 becomes 1, 2 becomes 3, and 1 or 3 stay unchanged.
								endStatus = (endStatus >= 2) ? 3 : 1;
							}
							else
							{
								// Vergabe der Pfade wurde nicht akzeptiert, Standardpfade werden benutzt:
								MessageBox.Show("Verzeichnis " + pathRoot + " für " + sourceDirName + " nichr gefunden.\r\n" +
													"Datei werden nach Standard-Pfad gespeichert.",
													"Verzeichnis nicht gefunden",
													MessageBoxButtons.OK, MessageBoxIcon.Information);
								// The fallback target is <default path>\Individual\<folder name>,
								// created if missing.
								accessor = Path.Combine(strArrayDef[j], "Individual");
								accessor = Path.Combine(accessor, sourceDirName);
								if (!Directory.Exists(accessor)) Directory.CreateDirectory(accessor);
								// Standard-Pfad ist vorhanden:
								CopyFolderWithProgressBarPort(sourceDirA, accessor);
								// und Protokolldatei erstellen
								strArrayInit[j] = strArrayDef[j];
								// The redirected slot's init path is set to its default just
								// above, so StringArrayInInitPfade later stores the path that was
								// really used.
								string individualPath2_4_nccadPort = System.IO.Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory),
																						"Umgebogene_Pfade.txt");
								if ((endStatus == 0 || endStatus == 1) && File.Exists(individualPath2_4_nccadPort))
									File.Delete(individualPath2_4_nccadPort);
								System.IO.TextWriter ifile = new System.IO.StreamWriter(individualPath2_4_nccadPort, true);
								ifile.WriteLine(j + ". " + sourceDirA + " =>> " + accessor);
								ifile.Close();

								// Sets the "redirected" flag while keeping the "restored" flag.
								// Example: slot 1 restored gives 1, then slot 7 on a missing drive
								// turns 1 into 3, so both desktop lists exist and the ini below is
								// saved.
								if (endStatus == 0 || endStatus == 2) endStatus = 2;
								else if (endStatus == 1 || endStatus == 3) endStatus = 3;
							}
						}
					}
				}

				// Saving happens only when at least one slot was redirected (status 2 or 3),
				// because only then does strArrayInit differ from A.InitPfade.
				if (endStatus > 1)
				{
					StringArrayInInitPfade();
					string iniFileNameOnly = Path.GetFileName(A.IniPathFileName);
					// The target is CommonApplicationData\nccad\nccad8 plus the file name of
					// A.IniPathFileName.
					string fupathTarget = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), @"nccad\nccad8");
					fupathTarget = Path.Combine(fupathTarget, iniFileNameOnly);

					int erg = 0;
					FileImportExport.SavePrivateIniXMLFile(fupathTarget, A.SaveSections.nurNeu, ref erg);
					// Speicher die individuel umgebogene Pfaden in xml-File
				}
			}
		}

		/// <summary>
		/// Builds the staged portable tree: install folder, ProgramData, the user ini folder,
		/// public resources and individual path folders, each under the Portable\... layout that
		/// CopyPortableToLocal later reads.
		/// </summary>
		private void CopyLocalToTemp()
		{
			string sourceDir = Application.StartupPath;

			// The whole staging root is removed first so nothing from an earlier run is copied or
			// measured. If ClearFolder reports a failure, the folder stays and the user is asked
			// to delete it.
			if (Directory.Exists(temp))
			{
				if (ClearFolder(temp)) Directory.Delete(temp);
				else MessageBox.Show("Löschen Sie Ordner  " + temp + "manuelly");
			}

			// tempPath is set only by the Load handler in mode 1.
			if (!Directory.Exists(tempPath)) Directory.CreateDirectory(tempPath);
			Application.DoEvents();

			//Name für PortDir --> nccad9_Free

			folderName = "nccad9_" + DAT.A.Verwendungsschluessel;
			// tilten in Verzeichnisname werden unzulässig.
			folderName = folderName.Replace(@".", "_");
			// Example: a key "Free" gives C:\Temp_nccad9\nccad9_<portName>\nccad9_Free, and a key
			// "1.2" gives folder nccad9_1_2 after the dot replacement.
			destDir = Path.Combine(tempPath, folderName);
			//"nccad9_Free"

			if (Directory.Exists(sourceDir)) CopyFolder(sourceDir, destDir);

			//Hier werden die Information aus ProgramData für porttable Ordner kopiert
			string sourcePD = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "nccad");
			// ProgramData\nccad is staged under Portable\ProgramData\nccad, the path DoPortable
			// looks in for the licence file.
			string destPD = Path.Combine(destDir, @"Portable\ProgramData\nccad");
			if (Directory.Exists(sourcePD)) CopyFolder(sourcePD, destPD);

			#region Vorbereitung für sichere Versionierung in Port-Folder

			//$A1 --> extra in case ProgramData\nccad\nccad8\Application.ini existiert nicht
			//vorauss. wegen vorigem Installationen
			string lokPortableAppFile = Path.Combine(destDir, @"Application.ini");
			// The staged Application.ini is marked PortableVersion=1. If it is missing, a new one
			// is written with an [App] section, PortableVersion=1 and NetzwerkVersion=0.
			if (File.Exists(lokPortableAppFile))
			{
				INI_FILE_HANDLING.IFH.IniWriteValue(lokPortableAppFile, "App", "PortableVersion", "1");
			}
			else
			{
				// File.Create inside using makes an empty file and closes its handle before
				// AppendAllText opens it again.
				using (File.Create(lokPortableAppFile)) { }
				File.AppendAllText(lokPortableAppFile,
				"[App]"
				+ Environment.NewLine
				+ ";# Die PortableVersion ist dominant zur NetzwerkVersion,"
				+ Environment.NewLine
				+ ";# d.h. wenn PortableVersion aktiv, dann NetzwerkVersion egal."
				+ Environment.NewLine
				+ ";#Portableversion ja/nein"
				+ Environment.NewLine
				+ "PortableVersion=1"
				+ Environment.NewLine
				+ ";#Netzwerkversion ja/nein"
				+ Environment.NewLine
				+ "NetzwerkVersion=0"
				+ Environment.NewLine
				);
			}
			#endregion

			//Hier werden die Information aus Users\Data for Port-Version kopiert
			//$A1 --> es geht nur um Application und User.ini
			string sourceAppData = A.UserIniFileName;
			// Only the folder that holds the user ini file is staged, into the nccad8 level under
			// Roaming\nccad.
			sourceAppData = Path.GetDirectoryName(sourceAppData);
			string destAppData = Path.Combine(destDir, @"Portable\Users\User_nccad\AppData\Roaming\nccad\nccad8");
			if (Directory.Exists(sourceAppData)) CopyFolder(sourceAppData, destAppData);

			//Hier werden die Information aus Public\WeldeRa Ordnern kopiert
			string sourcePubRes = Path.Combine(Environment.GetEnvironmentVariable("PUBLIC"), "WeldeRa");
			// Public resources are staged under Portable\Users\Public\WeldeRa.
			string destPubRes = Path.Combine(destDir, @"Portable\Users\Public\WeldeRa");
			if (Directory.Exists(sourcePubRes)) CopyFolder(sourcePubRes, destPubRes);

			//Kopie von Individualpfaden, falls verfügbar +
			//individuell gebogene Pfade und xml-File
			string destinationDirs = "";

			if (A.Pfade.UseIndividualPathes)
			{
				PfadeInStringArray();
				DefaultPfadeInStringArray();
				// Covers slots 1 to 15. A slot is staged only if its current path differs from its
				// default and the folder exists.
				for (int i = 1; i < 16; i++)
				{
					if (strArray[i] != strArrayDef[i])
					{
						//Individuelle Pfade kopieren:
						string source = strArray[i];
						// Der letzte Ordner Name ermitteln.

						destinationDirs = Path.Combine(destDir, "Portable", "Users", "Individual");
						// Folders are keyed by their last name only. For example, D:\Projekte\CAD
						// becomes Portable\Users\Individual\CAD, the name CopyPortableToLocal
						// looks up again.
						string sourceDirName = new DirectoryInfo(source).Name;
						destinationDirs = Path.Combine(destinationDirs, sourceDirName);
						if (Directory.Exists(source)) CopyFolder(source, destinationDirs);
					}
				}
			}
		}

		/// <summary>
		/// Measures the source tree with DirSize and reads the free bytes of the destination drive.
		/// It passes when free space exceeds the size plus 1,000,000 bytes, and textToShow gets
		/// either a mode-specific prompt or a low-space warning.
		/// </summary>
		private bool CheckFreeSpace(string source, string destination, out string textToShow)
		{
			bool AllOK = false;
			textToShow = "";

			// Sums every file below source recursively.
			long driveSize = DirSize(new DirectoryInfo(source));

			// wenn im Unterverzeichnis nccad bereits 'nccad_Name' (=  port Ziel Verzeichnis) vorhanden ist,
			// soll es gelöscht werden
			string portFolderName;

			// In mode 1 an earlier copy at <destination>\nccad9_<portName>\<folderName> is deleted
			// before the free space is read, so its space counts as free and the later copy starts
			// empty.
			if (umzugsmode == 1)
			{
				portFolderName = Path.Combine(destination, @"nccad9_" + portName);
				portFolderName = Path.Combine(portFolderName, folderName);

				if (Directory.Exists(portFolderName))
				{
					if (ClearFolder(portFolderName)) Directory.Delete(portFolderName, true);
					else MessageBox.Show("Löschen Sie Ordner  " + portFolderName + "manuelly");
				}
			}

			// If DriveInfo throws an IOException, the error is shown and the free bytes stay 0, so
			// the check fails.
			long driveFreeBytes = 0;
			try
			{
				DriveInfo di = new DriveInfo(destination);
				driveFreeBytes = di.AvailableFreeSpace;
			}
			catch (IOException ex)
			{
				MessageBox.Show(ex.ToString());
			}

			// Strict comparison: a 250,000,000-byte source needs more than 251,000,000 free bytes,
			// and exactly 251,000,000 fails.
			if (driveFreeBytes > driveSize + 1000000)
			{
				if (umzugsmode == 1)
					//local --> Port
					textToShow = "Wollen Sie die " + portName + "_Version nccad9 mit Lizenz-Information verfassen?" +

					"\r\nDann geben Sie bitte die letzte 5 Zeichen Ihres Lizenz-Schlüssels ein.";

				else if (umzugsmode == 2)
					//Port->local: Umzug permanent
					textToShow = "Umzug von nccad9_" + portName + " ist vorbereitet. Operation ausführen?" +
					"\r\nSie dürfen Button >> drücken oder mit X den Vorgang abbrechen.";
				else if (umzugsmode == 3)
					//Port->Port: Umzug permanent
					textToShow = "Kopieren von nccad9_" + portName + " ist vorbereitet. Operation ausführen?" +
					"\r\nSie dürfen Button >> drücken oder mit X den Vorgang abbrechen.";

				AllOK = true;
			}
			else
			{
				textToShow = "Es ist zu wenig Speicherplatz für nccad9_" + portName + "!\r\nSie dürfen andere Zielordner wählen oder Vorgang abbrechen.";
				AllOK = false;
			}

			return (AllOK);
		}

		// Copy Folder with SubFolders
		public static void CopyFolder(string sourceFolder, string destFolder)
		{
			// Recursive copy that writes each folder's files before its subfolders. Files that
			// exist only in the destination are kept.
			if (!Directory.Exists(destFolder))
				Directory.CreateDirectory(destFolder);
			string[] files = Directory.GetFiles(sourceFolder);

			foreach (string file in files)
			{
				string name = Path.GetFileName(file);
				string dest = Path.Combine(destFolder, name);
				// An existing file of the same name is overwritten.
				File.Copy(file, dest, true);
			}

			string[] folders = Directory.GetDirectories(sourceFolder);

			foreach (string folder in folders)
			{
				string name = Path.GetFileName(folder);
				string dest = Path.Combine(destFolder, name);
				CopyFolder(folder, dest);
			}
		}

		/// <summary>
		/// Passes only if the destination exists and both the CreateMd5ForFolder hash and the
		/// GetDirSize byte total match the source. A missing destination gives false with an empty
		/// text.
		/// </summary>
		private bool VerifyMD5(string source, string destination, out string textToShow)
		{
			bool AllOk = false;
			textToShow = "";

			if (Directory.Exists(destination))
			{
				string orgPackageHash = CreateMd5ForFolder(source);
				string packageHash = CreateMd5ForFolder(destination);

				Int64 driveSize1 = GetDirSize(source);  // in byte
														// details in nccad Assistent

				Int64 driveSize2 = GetDirSize(destination);

				// On success the message is picked by mode. A mismatch gives a single error text
				// for all modes.
				if (orgPackageHash == packageHash && driveSize1 == driveSize2)
				{
					AllOk = true;
					if (umzugsmode == 1)
					{
						//local --> Port
						textToShow = "nccad9_" + portName + " verfasst in  " + destination + "  erfolgreich.";
					}
					else if (umzugsmode == 2)
					{
						//Port->local: Umzug permanent
						textToShow = "Umzug von nccad9_" + portName + " nach Local-Pasition verfasst erfolgreich.";
					}
					else if (umzugsmode == 3)
					{
						//Port->Port: Umzug permanent
						textToShow = "Kopieren von nccad9_" + portName + " nach  " + destination + "  verfasst erfolgreich.";
					}
				}
				else
				{
					textToShow = "Fehler beim Kopieren der Daten.\r\nAlle Daten in " + destination + " werden gelöscht.";
				}
			}
			return AllOk;
		}

		// Berechnung der Größe des ganzen Ordners (mit Unterordnern)
		public static Int64 GetDirSize(string dirPath)
		{
			Int64 fileSizeInBytes = 0;
			int anzahl = 0;

			var watch = new System.Diagnostics.Stopwatch();
			watch.Start();

			// Sums the lengths of all files in all subfolders through one flat enumeration. The
			// total is the same one DirSize reaches recursively.
			string[] files = Directory.GetFiles(dirPath, "*", SearchOption.AllDirectories);
			for (int i = 0; i < files.Length; i++)
			{
				fileSizeInBytes = fileSizeInBytes + new System.IO.FileInfo(files[i]).Length;
				anzahl++;
			}

			watch.Stop();
			return fileSizeInBytes;
		}

		/// <summary>
		/// The same recursion as CopyFolder, but it advances progressBar1 per file, shows the
		/// shortened target path in lblFolder, and pumps messages after each file so the window
		/// repaints during the copy.
		/// </summary>
		private void CopyFolderWithProgressBar(string sourceFolder, string destFolder)
		{
			if (!Directory.Exists(destFolder))
				Directory.CreateDirectory(destFolder);

			string[] files = Directory.GetFiles(sourceFolder);
			//progress-bar,

			progressBar1.Maximum = fileCount;

			foreach (string file in files)
			{
				// The value is capped at Maximum, because a ProgressBar throws when Value is set
				// above Maximum. A tree with more files than fileCount therefore just leaves the
				// bar full.
				if (progressBar1.Value < progressBar1.Maximum)
					progressBar1.Value += 1;

				string name = Path.GetFileName(file);
				string dest = Path.Combine(destFolder, name);
				lblFolder.Visible = true;
				// The target path is shortened to fit the label width and font, so long paths stay
				// readable in one line.
				lblFolder.Text = mySU.PathShorten(dest, lblFolder.Width, lblFolder.Font);
				File.Copy(file, dest, true);
				// Lets the window process paint and input messages between files, because the copy
				// runs on the UI thread.
				System.Windows.Forms.Application.DoEvents();
			}

			string[] folders = Directory.GetDirectories(sourceFolder);

			foreach (string folder in folders)
			{
				string name = Path.GetFileName(folder);
				string dest = Path.Combine(destFolder, name);
				CopyFolderWithProgressBar(folder, dest);
			}
		}

		/// <summary>
		/// Twin of CopyFolderWithProgressBar for the portable panel, driving progressBar2 and
		/// lblFolderPort. Every portable-side copy in modes 2 and 3 goes through it.
		/// </summary>
		private void CopyFolderWithProgressBarPort(string sourceFolder, string destFolder)
		{
			if (!Directory.Exists(destFolder))
				Directory.CreateDirectory(destFolder);

			string[] files = Directory.GetFiles(sourceFolder);
			//progress-bar, destFolder

			progressBar2.Maximum = fileCount;

			foreach (string file in files)
			{
				// Value is not reset between calls. In mode 2 several trees share one fileCount,
				// and the cap keeps the bar at most full.
				if (progressBar2.Value < progressBar2.Maximum)
					progressBar2.Value += 1;

				string name = Path.GetFileName(file);
				string dest = Path.Combine(destFolder, name);
				lblFolderPort.Visible = true;
				lblFolderPort.Text = mySU.PathShorten(dest, lblFolderPort.Width, lblFolderPort.Font);
				File.Copy(file, dest, true);
				System.Windows.Forms.Application.DoEvents();
			}

			string[] folders = Directory.GetDirectories(sourceFolder);

			foreach (string folder in folders)
			{
				string name = Path.GetFileName(folder);
				string dest = Path.Combine(destFolder, name);
				CopyFolderWithProgressBarPort(folder, dest);
			}
		}

		/// <summary>
		/// Fills slots 1 to 15 from the current paths in A.Pfade. The slot order must match the
		/// init and default loaders, because the loops compare slots by index.
		/// </summary>
		private void PfadeInStringArray()
		{
			strArray[0] = "";
			strArray[1] = A.Pfade.pCADpfad;
			strArray[2] = A.Pfade.pCNCpfad;
			strArray[3] = A.Pfade.pDXFpfad;
			strArray[4] = A.Pfade.pHPGLpfad;
			strArray[5] = A.Pfade.pSTLpfad;
			strArray[6] = A.Pfade.pABTASTPfad;
			strArray[7] = A.Pfade.pBILDERpfad;
			strArray[8] = A.Pfade.pSYMBOLEpfad;
			strArray[9] = A.Pfade.pHILFE;
			strArray[10] = A.Pfade.pLERNVIDEO;
			strArray[11] = A.Pfade.pS3D_SCANPROJEKTESPEICHERPFAD;

			// Slot 12 holds the tool path of the active machine type: turning for a lathe, and
			// otherwise printing or milling depending on IndexBAE.
			if (A.IsDrehBank)
			{
				strArray[12] = A.Pfade.pWERKZEUGE_DREHEN;
			}
			else
			{
				// IndexBAE 7 or 12 selects the printing tool path. Every other value selects
				// milling.
				if (A.IndexBAE == 7 || A.IndexBAE == 12) strArray[12] = A.Pfade.pWERKZEUGE_DRUCKEN;
				else strArray[12] = A.Pfade.pWERKZEUGE_FRAESEN;
			}
			strArray[13] = A.Pfade.pMAKROS_BASIC;
			strArray[14] = A.Pfade.pMAKROS_INDIVIDUAL;
			strArray[15] = A.Pfade.pfnLIZENZ;
		}

		/// <summary>
		/// Same slot layout as PfadeInStringArray, read from A.InitPfade, with the same
		/// machine-type choice for slot 12.
		/// </summary>
		private void InitPfadeInStringArray()
		{
			strArrayInit[0] = "";
			strArrayInit[1] = A.InitPfade.pCADpfad;
			strArrayInit[2] = A.InitPfade.pCNCpfad;
			strArrayInit[3] = A.InitPfade.pDXFpfad;
			strArrayInit[4] = A.InitPfade.pHPGLpfad;
			strArrayInit[5] = A.InitPfade.pSTLpfad;
			strArrayInit[6] = A.InitPfade.pABTASTPfad;
			strArrayInit[7] = A.InitPfade.pBILDERpfad;
			strArrayInit[8] = A.InitPfade.pSYMBOLEpfad;
			strArrayInit[9] = A.InitPfade.pHILFE;
			strArrayInit[10] = A.InitPfade.pLERNVIDEO;
			strArrayInit[11] = A.InitPfade.pS3D_SCANPROJEKTESPEICHERPFAD;

			if (A.IsDrehBank)
			{
				strArrayInit[12] = A.InitPfade.pWERKZEUGE_DREHEN;
			}
			else
			{
				if (A.IndexBAE == 7 || A.IndexBAE == 12) strArrayInit[12] = A.InitPfade.pWERKZEUGE_DRUCKEN;
				else strArrayInit[12] = A.InitPfade.pWERKZEUGE_FRAESEN;
			}

			strArrayInit[13] = A.InitPfade.pMAKROS_BASIC;
			strArrayInit[14] = A.InitPfade.pMAKROS_INDIVIDUAL;
			strArrayInit[15] = A.InitPfade.pfnLIZENZ;
		}

		/// <summary>
		/// Same slot layout, read from A.DefaultPfade. It is the reference both copy directions
		/// compare against.
		/// </summary>
		private void DefaultPfadeInStringArray()
		{
			strArrayDef[0] = "";

			strArrayDef[1] = A.DefaultPfade.pCADpfad;
			strArrayDef[2] = A.DefaultPfade.pCNCpfad;
			strArrayDef[3] = A.DefaultPfade.pDXFpfad;
			strArrayDef[4] = A.DefaultPfade.pHPGLpfad;
			strArrayDef[5] = A.DefaultPfade.pSTLpfad;
			strArrayDef[6] = A.DefaultPfade.pABTASTPfad;
			strArrayDef[7] = A.DefaultPfade.pBILDERpfad;
			strArrayDef[8] = A.DefaultPfade.pSYMBOLEpfad;
			strArrayDef[9] = A.DefaultPfade.pHILFE;
			strArrayDef[10] = A.DefaultPfade.pLERNVIDEO;
			strArrayDef[11] = A.DefaultPfade.pS3D_SCANPROJEKTESPEICHERPFAD;

			if (A.IsDrehBank)
			{
				strArrayDef[12] = A.DefaultPfade.pWERKZEUGE_DREHEN;
			}
			else
			{
				if (A.IndexBAE == 7 || A.IndexBAE == 12) strArrayDef[12] = A.DefaultPfade.pWERKZEUGE_DRUCKEN;
				else strArrayDef[12] = A.DefaultPfade.pWERKZEUGE_FRAESEN;
			}

			strArrayDef[13] = A.DefaultPfade.pMAKROS_BASIC;
			strArrayDef[14] = A.DefaultPfade.pMAKROS_INDIVIDUAL;
			strArrayDef[15] = A.DefaultPfade.pfnLIZENZ;
		}

		/// <summary>
		/// Reverses InitPfadeInStringArray by writing strArrayInit back into A.InitPfade. Slot 12
		/// goes into the tool field chosen by the same machine-type test, so the other two tool
		/// fields stay untouched.
		/// </summary>
		private void StringArrayInInitPfade()
		{
			string UserLastIniPath = strArrayDef[0];

			A.InitPfade.pCADpfad = strArrayInit[1];
			A.InitPfade.pCNCpfad = strArrayInit[2];
			A.InitPfade.pDXFpfad = strArrayInit[3];
			A.InitPfade.pHPGLpfad = strArrayInit[4];
			A.InitPfade.pSTLpfad = strArrayInit[5];
			A.InitPfade.pABTASTPfad = strArrayInit[6];
			A.InitPfade.pBILDERpfad = strArrayInit[7];
			A.InitPfade.pSYMBOLEpfad = strArrayInit[8];
			A.InitPfade.pHILFE = strArrayInit[9];
			A.InitPfade.pLERNVIDEO = strArrayInit[10];
			A.InitPfade.pS3D_SCANPROJEKTESPEICHERPFAD = strArrayInit[11];
			if (A.IsDrehBank)
			{
				A.InitPfade.pWERKZEUGE_DREHEN = strArrayInit[12];
			}
			else
			{
				if (A.IndexBAE == 7 || A.IndexBAE == 12) A.InitPfade.pWERKZEUGE_DRUCKEN = strArrayInit[12];
				else A.InitPfade.pWERKZEUGE_FRAESEN = strArrayInit[12];
			}

			A.InitPfade.pMAKROS_BASIC = strArrayInit[13];
			A.InitPfade.pMAKROS_INDIVIDUAL = strArrayInit[14];
			A.InitPfade.pfnLIZENZ = strArrayInit[15];
		}

		//$A1 --> gut variant von DirSize
		public static long DirSize(DirectoryInfo d)
		{
			// Recursive DirectoryInfo walk that adds each folder's file lengths and then those of
			// its subfolders. CheckFreeSpace uses it for the space needed.
			long Size = 0;
			// Add file sizes.
			FileInfo[] fis = d.GetFiles();
			foreach (FileInfo fi in fis)
			{
				Size += fi.Length;
			}
			// Add subdirectory sizes.
			DirectoryInfo[] dis = d.GetDirectories();
			foreach (DirectoryInfo di in dis)
			{
				// Each subfolder's total comes from a nested call, so the depth of recursion
				// follows the folder depth.
				Size += DirSize(di);
			}
			return (Size);
		}

		//$A1 --> MD5 for port + clean port
		public static string CreateMd5ForFolder(string path)
		{
			// assuming you want to include nested folders
			string[] files = Directory.GetFiles(path, "*", SearchOption.AllDirectories);

			// Builds one MD5 over the whole tree, feeding for each file its lowercased relative
			// path and then its bytes. The result depends on the enumeration order, so source and
			// copy match only when GetFiles lists them in the same relative order.
			MD5 md5 = MD5.Create();

			for (int i = 0; i < files.Length; i++)
			{
				string file = files[i];

				// hash path
				string relativePath = file.Substring(path.Length + 1);
				// Example: for path C:\A and file C:\A\Sub\X.txt, the hashed text is "sub\x.txt",
				// so a case difference in names does not change the hash. Substring skips path
				// plus one separator.
				byte[] pathBytes = Encoding.UTF8.GetBytes(relativePath.ToLower());
				md5.TransformBlock(pathBytes, 0, pathBytes.Length, pathBytes, 0);

				// hash contents
				byte[] contentBytes = File.ReadAllBytes(file);
				// Only the last file's bytes go through TransformFinalBlock, which closes the
				// hash. Earlier chunks only feed the running state.
				if (i == files.Length - 1)
					md5.TransformFinalBlock(contentBytes, 0, contentBytes.Length);
				else
					md5.TransformBlock(contentBytes, 0, contentBytes.Length, contentBytes, 0);
			}

			// Gives the 16-byte hash as 32 lowercase hex characters without dashes, the form
			// VerifyMD5 compares.
			return BitConverter.ToString(md5.Hash).Replace("-", "").ToLower();
		}

		/// <summary>
		/// Empties a folder without deleting the folder itself. An IOException on one entry is
		/// written to debug output and the loop goes on, and the return value is false if any
		/// IOException occurred.
		/// </summary>
		public static bool ClearFolder(string pathName)
		{
			bool n = false;
			DirectoryInfo dir = new DirectoryInfo(pathName);

			foreach (FileInfo fi in dir.GetFiles())
			{
				try
				{
					// The read-only flag is cleared first so such files can be deleted too.
					fi.IsReadOnly = false;
					fi.Delete();

					// Make sure the task finished before proceeding with the copy process.
					while (fi.Exists)
					{
						// Polls every 10 ms until the deletion is visible, so the following copy
						// or folder delete does not meet an entry still pending removal.
						Thread.Sleep(10);
						fi.Refresh();
					}
				}
				catch (System.IO.IOException iox)
				{
					System.Diagnostics.Debug.WriteLine(iox.Message);
					n = true;
				}
			}

			foreach (DirectoryInfo di in dir.GetDirectories())
			{
				try
				{
					// The subfolder is emptied recursively and then deleted. A failure deep inside
					// surfaces here, because deleting a non-empty folder throws an IOException,
					// which sets the result to false.
					ClearFolder(di.FullName);
					di.Delete();
					// Make sure the task finished before proceeding with the copy process.
					while (di.Exists)
					{
						Thread.Sleep(10);
						di.Refresh();
					}
				}
				catch (System.IO.IOException iox)
				{
					System.Diagnostics.Debug.WriteLine(iox.Message);
					n = true;
				}
			}
			// n records a failure, so the result is true only when every entry was removed.
			return !n;
		}

		/// <summary>
		/// Compares the licence field with the end of DAT.A.LizenzKey, stores the entry in code5,
		/// and shows a notice on mismatch. DoPortable deletes the staged licence file when this
		/// returns false.
		/// </summary>
		private bool CheckLizenze()
		{
			bool userLiz = false;
			// wurde die letzte Ziffer der Lizenz korrekt eingegeben?
			//$A1 für UmzugsVariant "frei" soll die '5' vom Key geholt werden
			code5 = tbxInput.Text;
			string lizenzKey5 = DAT.A.LizenzKey;
			// Keeps the last up to five characters. A 12-character key keeps characters 8 to 12,
			// and a 3-character key gives Math.Min(5, 3) = 3 and is compared whole.
			lizenzKey5 = lizenzKey5.Substring(lizenzKey5.Length - Math.Min(5, lizenzKey5.Length));

			// Ordinal, case-sensitive comparison, so an entry has to match in case as well as in
			// characters.
			if (lizenzKey5 == code5)
			{
				userLiz = true;
				// Benutzer hat richtig eingegeben
			}
			else
			{
				MessageBox.Show("             Eingegebene Nummer ist falsch!" +
				 "\r\n Keine Lizenz-Information wird in " + "nccad9_" + portName + "  gespeichert!",
				"Falsche Nummer!", MessageBoxButtons.OK, MessageBoxIcon.Information);
			}

			return userLiz;
		}

		private void SetUSBlabel(string drive)
		{
			DriveInfo di = new DriveInfo(drive);
			// Only removable drives are relabelled. Other target drives keep their label.
			if (di.DriveType == DriveType.Removable)
				di.VolumeLabel = "WeldeRa";
		}

		/// <summary>
		/// cancel the porcess
		/// delete all file in temp ordner and C;\Tmep nccad9
		/// Cancel
		/// </summary>

		#region CancelingFunctions

		private void btnCancel_Click(object sender, System.EventArgs e)
		{
			//Delete all in temp
			if (Directory.Exists(temp))
			{
				// The staging root is deleted only when ClearFolder reported no failure, and
				// unlike End no message is shown here.
				if (ClearFolder(temp)) Directory.Delete(temp, true);
			}

			Close();
		}

		private void End()
		{
			//Delete all in temp
			if (Directory.Exists(temp))
			{
				// Non-recursive ClearFolder plus recursive Delete, so any empty folders left are
				// removed as well.
				if (ClearFolder(temp)) Directory.Delete(temp, true);
				else MessageBox.Show("Löschen Sie Ordner  " + temp + "manuelly");
			}

			// A shortcut is made only outside StartupVersion 2, that is, for the local-to-portable
			// run. PrepareShortcut then acts only when destPortDir lies on a removable drive.
			if (!(DAT.A.CustSet.StartupVersion == 2)) PrepareShortcut(destPortDir);
			Close();
		}

		#endregion CancelingFunctions

		/// <summary>
		/// Local --> USB
		/// $A1 20170920
		/// </summary>

		private void rbtnLocalInstall_CheckedChanged(object sender, System.EventArgs e)
		{
			// Each radio handler unchecks the other and sets the mode. The local move enables
			// forward right away, because its target is fixed.
			if (rbtnLocalInstall.Checked)
			{
				// Deactivate Alternative
				rbtnCopyOfPortable.Checked = false;
				btnStep1ForwardPort.Enabled = true;
				lblMod.Text = "Umzug " + "nccad9_" + portName + " >> C:\\..nccad9";
				umzugsmode = 2;
				Application.DoEvents();
			}
		}

		/// <summary>
		/// Preparation for copy to another portable
		/// </summary>

		private void rbtnCopyOfPortable_CheckedChanged(object sender, System.EventArgs e)
		{
			if (rbtnCopyOfPortable.Checked)
			{
				//prepare Copy
				rbtnLocalInstall.Checked = false;
				//$A1 --> es braucht extra der Aufnahme
				btnStep1ForwardPort.Enabled = false;
				// The copy mode needs a target first, so the target button and label are shown
				// while forward stays disabled.
				btnZielWaehlenPort.Visible = true;
				lblDestDirCopyPort.Visible = true;
				btnZielWaehlenPort.Enabled = true;
				lblMod.Text = "Kopieren " + "nccad9_" + portName + " >> ..";
				umzugsmode = 3;
				Application.DoEvents();
			}
		}

		private void btnStep1ForwardPort_Click(object sender, System.EventArgs e)
		{
			PrepareLocal();
		}

		/// <summary>
		/// Port to Local
		/// </summary>
		///

		private void PrepareLocal()
		{
			//Activate the go observer
			gbxStep2Port.Enabled = true;
			// Step 1 is disabled before the long copy starts, and DoEvents repaints the panel
			// before the blocking work.
			gbxStep1Port.Enabled = false;
			Application.DoEvents();

			// Mode 2 installs locally and mode 3 copies to the chosen target. Any other mode only
			// closes the window.
			if (umzugsmode == 2)
			{
				DoLocal();
			}
			else if (umzugsmode == 3)
			{
				CopyPortableToPath();
			}
			Close();
		}

		/// <summary>
		/// Transfer Portable --> Local
		/// </summary>

		private void DoLocal()
		{
			string textToShow = "";
			int endStatus = 0;
			// Free space on C:\ is measured against the whole running portable folder.
			if (CheckFreeSpace(Application.StartupPath, @"C:\", out textToShow))
			{
				//prepare für filecount
				fileCount = Directory.GetFiles(@Application.StartupPath, "*", SearchOption.AllDirectories).Length;

				// fileCount from the startup folder is the progressBar2 maximum for all the copies
				// that follow.
				if (umzugsmode == 2)
				{
					CopyPortableToLocal(out endStatus);
					// destinationStart was set by CopyPortableToLocal. The Portable subfolder
					// copied there is removed, because its data now sits in the standard
					// locations.
					string todel = Path.Combine(destinationStart, "Portable");
					if (Directory.Exists(todel))
						if (ClearFolder(todel)) Directory.Delete(todel, true);

					//Evaluating and end-message
					string infoAibzeit;
					infoAibzeit = "Umzug aus nccad9_" + portName + " nach Ihr Computer erfolgreich ausgeführt.\r\n\r\n";
					string normalPath = @"Alle nccad9-Information ist nach Standard-Pfade gespeichert.";
					string iPath2_individual = @"Einige Ordner sind nach individuelle Pfade gespeichert." +
						"\r\nDie liste befindet sich in Datei < Individuelle_Pfade.txt > auf Desktop.";
					string iPath3_normal = @"Einige Ordner sind nach Standard-Pfade gespeichert, weil Verzeichnis(e) für individuelle Pfade nicht gefunden." +
						"\r\n Die liste befindet sich in Datei < Umgebogene_Pfade.txt > auf Desktop.";
					string iPath1_individual_and_normal = @"Einige Ordner sind nach individuelle Pfade und nach Standard-Pfade gespeichert, weil Verzeichnis(e) für individuelle Pfade nicht gefunden." +
						"\r\n Die liste befindet sich in Datei < Individuelle_Pfade.txt > und < Umgebogene_Pfade.txt > auf Desktop.";
					// Maps the endStatus flags to the closing text: 0 standard paths only, 1
					// individual list, 2 redirected list, 3 both lists.
					if (endStatus == 0) infoAibzeit += normalPath;
					else if (endStatus == 1) infoAibzeit += iPath2_individual;
					else if (endStatus == 2) infoAibzeit += iPath3_normal;
					else if (endStatus == 3) infoAibzeit += iPath1_individual_and_normal;

					string pathDesk;
					pathDesk = Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory);
					// In mode 2 PrepareShortcut ignores this path's drive type and puts nccad9.lnk
					// on the desktop, pointing at Program Files\nccad9.
					PrepareShortcut(pathDesk);

					MessageBox.Show(infoAibzeit, "Umzug ausgeführt", MessageBoxButtons.OK, MessageBoxIcon.Information);
					Close();
				}
			}
			else
			{
				string text = "Es ist zu wenig Speicherplatz in C:\\ für nccad9-Local! Der Vorgang wird abgebrochen.";

				MessageBox.Show(text, "Wenig Speicherplatz", MessageBoxButtons.OK, MessageBoxIcon.Stop);
				// Keeps the window for two seconds after the message before closing. The UI thread
				// is blocked during that time.
				Thread.Sleep(2000);
				Close();
			}
		}

		/// <summary>
		/// Transfer Portable --> Portable
		/// </summary>

		private void CopyPortableToPath()
		{
			// Copies the running portable folder to <chosen folder>\KOSY\<folderName>, verifies it
			// against the source, and removes the copy on mismatch.
			string textToShow = "";
			bool Verified = false;

			lblDestDirCopyPort.Visible = true;

			//Create Copy-Folder (+KOSY)//nccad9
			string destPath = Path.Combine(lblDestDirCopyPort.Text, "KOSY");

			// The folder name follows the flag: nccad9_<portName> for a copy, or the usage key
			// with dots replaced for a move.
			if (DAT.A.DevFlagCopyPortable)
			{
				folderName = "nccad9_" + portName;
				destPortToCopy = Path.Combine(destPath, folderName);
			}
			//$A1 BugFix Umzugsname = Verwendungschluessel
			else if (DAT.A.DevFlagUmzugshelfer)
			{
				folderName = "nccad9_" + DAT.A.Verwendungsschluessel;
				folderName = folderName.Replace(@".", "_");
				destPortToCopy = Path.Combine(destPath, folderName);
			}

			//$A1 --> if previous transfer failed
			if (Directory.Exists(destPortToCopy))
			{
				// A leftover copy from an earlier attempt is removed. Non-recursive
				// Directory.Delete needs ClearFolder to have emptied it.
				ClearFolder(destPortToCopy);
				Directory.Delete(destPortToCopy);
			}

			//progres-bar: making fileCount
			fileCount = Directory.GetFiles(@Application.StartupPath, "*", SearchOption.AllDirectories).Length;

			// The whole running folder is both the copy source and the reference for VerifyMD5
			// below.
			CopyFolderWithProgressBarPort(Application.StartupPath, destPortToCopy);

			Verified = VerifyMD5(Application.StartupPath, destPortToCopy, out textToShow);
			if (Verified)
			{
				string text = "Kopie von nccad9_" + portName + "  ist erfolgreich in  " + destPath + "  verfasst.";
				MessageBox.Show(text, "Kopieren beendet",
								MessageBoxButtons.OK, MessageBoxIcon.Information);

				// In mode 3 the link target is destPortToCopy. It is placed in destPortDir, or in
				// its KOSY subfolder when that drive is removable.
				PrepareShortcut(destPortDir);
				Close();
			}
			else
			{
				MessageBox.Show("Fehler in Umzugsverfahren!" +
							"\r\nAlle Daten in " + destPortToCopy + " werden gelöscht!",
				"Fehler!", MessageBoxButtons.OK, MessageBoxIcon.Error);

				// Folder destinationDir löschen:
				if (Directory.Exists(destPortToCopy))
				{
					if (ClearFolder(destPortToCopy)) Directory.Delete(destPortToCopy);
					else MessageBox.Show("Löschen Sie Ordner  " + destPortToCopy + "manuelly.");
				}

				Close();
			}
		}

		/// <summary>
		/// Checks the chosen folder the same way PreparePortable does and then runs the space
		/// check. Forward is enabled only when both pass.
		/// </summary>
		private void btnZielWaehlenPort_Click(object sender, EventArgs e)
		{
			string textToShow = "";
			// FolderBrowserDialog-Objekt erstellen
			FolderBrowserDialog spdDialog = new FolderBrowserDialog();
			// On cancel destPortDir keeps its previous value, which is then checked again.
			if (spdDialog.ShowDialog() == DialogResult.OK)
			{
				destPortDir = spdDialog.SelectedPath;
			}

			//Auswahl prüfen
			bool isDrive = (!string.IsNullOrEmpty(destPortDir) && char.IsLetter(destPortDir[0])
														   && destPortDir.Substring(1, 1) == @":");
			if (isDrive)
			{
				lblDestDirCopyPort.Text = destPortDir.ToString();
				Application.DoEvents();

				// A path shorter than three characters skips the space check and leaves forward as
				// it was.
				if (!(destPortDir.Length < 3))
				{
					if (CheckFreeSpace(Application.StartupPath, lblDestDirCopyPort.Text, out textToShow))
					{
						btnStep1ForwardPort.Enabled = true;
					}
					else
					{
						string text = "Es ist zu wenig Speicherplatz für nccad9_" + portName + " !\r\nSie dürfen andere Zielordner wählen oder Vorgang abbrechen.";
						MessageBox.Show(text, "Wenig Speicherplatz", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
						// The label is reset to its prompt text, because CopyPortableToPath builds
						// its target from the label's text.
						lblDestDirCopyPort.Text = "Verzeichnis für nccad9_" + portName + ":";
						Application.DoEvents();
					}
				}
			}
			else
			{
				btnStep1ForwardPort.Enabled = false;
				string text = "Der Ziel-Pfad soll aus <Verzeichnis-Letter> und <:> beginnen.\r\nSie dürfen andere Zielordner wählen oder Vorgang abbrechen.";
				MessageBox.Show(text, "Wenig Speicherplatz", MessageBoxButtons.OK, MessageBoxIcon.Stop);
			}
		}

		/// <summary>
		/// Prepare Shortcut on desktop
		/// </summary>

		public static void PrepareShortcut(string path)
		{
			// Picks the folder, link name and target by StartupVersion and umzugsmode, then hands
			// them to CreateShortcut. Most branches create a link only when DevFlagMitSoloLink is
			// set.
			string programPath = "";
			string lnkName = "";
			string destDrive = "";
			//ableitung von desktop-drive für verschiedene Types von Umzug
			DriveInfo di = new DriveInfo(path);
			//local-version:
			destDrive = path;

			lnkName = "nccad9_" + portName + ".lnk";

			// The same StartupVersion 2 test as in the Load handler separates portable-run modes
			// 0, 2 and 3 from the local-run mode 1.
			if (DAT.A.CustSet.StartupVersion == 2)
			{
				// Mode 2 always creates a desktop link, while mode 3 depends on
				// DevFlagMitSoloLink.
				if (umzugsmode > 1 && umzugsmode <= 3)
				{
					if (umzugsmode == 2)
					{
						//Desktop-Ordnung:
						destDrive = Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory);
						lnkName = "nccad9" + ".lnk";
						// The target is read from the PROGRAMFILES environment variable, plus
						// nccad9.
						programPath = Path.Combine(Environment.GetEnvironmentVariable("PROGRAMFILES"), "nccad9");
						CreateShortcut(destDrive, lnkName, programPath);
					}
					else if (umzugsmode == 3)
					{
						//Ihr Computer --> lokaler Drive --> KOSY-Ordner
						if (di.DriveType == DriveType.Removable)
							destDrive = Path.Combine(destDrive, @"KOSY");
						// destPortToCopy comes from CopyPortableToPath, so this branch needs that
						// copy to have run first.
						programPath = destPortToCopy;
						if (DAT.A.DevFlagMitSoloLink)
							CreateShortcut(destDrive, lnkName, programPath);
					}
				}

				else if (umzugsmode == 0)
				{
					//der Start von der Portable Version --> Shortcut soll angelegt werden
					//$A1 Shortcurt sollte unter portName angelegt werden
					programPath = Application.StartupPath;
					// The link is named after the folder the program runs from. For example, a
					// start folder nccad9_Free gives nccad9_Free.lnk in the given path.
					lnkName = Path.GetFileName(programPath) + ".lnk";
					if (DAT.A.DevFlagMitSoloLink)
						CreateShortcut(destDrive, lnkName, programPath);
				}
			}

			else//CopyPortable
			{
				// The local-run case covers only mode 1, and only on removable drives.
				if (umzugsmode == 1)
				{
					//$A1 --> nur wenn USB-disk genutzt wird.
					if (di.DriveType == DriveType.Removable)
					{
						// Link name <folderName>_<portName>.lnk, pointing at
						// <nccadPortPath>\<folderName>, where DoPortable placed the install.
						lnkName = folderName + "_" + portName + ".lnk";
						programPath = Path.Combine(nccadPortPath, folderName);
						if (DAT.A.DevFlagMitSoloLink)
							CreateShortcut(destDrive, lnkName, programPath);
					}
				}
			}
		}

		//$A1 --> CreateShortcut for Port (with new Name and Icon)and for Local (with PROGRAMM_PATH)
		private static void CreateShortcut(string ShortcutPath, string Name, string ProgramPath)
		{
			//gibt dem Shortcut den Display-Name mit
			WshShell myShell = new WshShell();
			// Nothing is saved unless the link folder, the program folder and nccad9.exe inside it
			// all exist, and no message is shown when one is missing.
			if (Directory.Exists(ShortcutPath))
			{
				var link = myShell.CreateShortcut(Path.Combine(ShortcutPath, Name)) as
					IWshRuntimeLibrary.IWshShortcut;
				// The working directory and target both come from ProgramPath, so the program
				// starts inside its own folder.
				if (Directory.Exists(ProgramPath))
				{
					link.WorkingDirectory = ProgramPath;
					string ProgDir = Path.Combine(ProgramPath, "nccad9.exe");
					if (File.Exists(ProgDir))
					{
						link.TargetPath = ProgDir;
						// The icon is read from Portable\KOSY.ICO below the program folder.
						link.IconLocation = Path.Combine(ProgramPath, @"Portable\KOSY.ICO");
						link.Save();
					}
				}
			}
		}

		/// <summary>
		/// Clean the resources:
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Required method for Designer support - don't modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.progressBar1 = new System.Windows.Forms.ProgressBar();
			this.lblFolder = new System.Windows.Forms.Label();
			this.gbxStep1 = new System.Windows.Forms.GroupBox();
			this.lblLicKey5 = new System.Windows.Forms.Label();
			this.tbxInput = new System.Windows.Forms.TextBox();
			this.btnZielWaehlen = new System.Windows.Forms.Button();
			this.btnStep1Forward = new System.Windows.Forms.Button();
			this.lblDestDir = new System.Windows.Forms.Label();
			this.btnStep1Cancel = new System.Windows.Forms.Button();
			this.gbxStep2 = new System.Windows.Forms.GroupBox();
			this.pnlLocToPort = new System.Windows.Forms.Panel();
			this.pnlPortToLoc = new System.Windows.Forms.Panel();
			this.gbxStep2Port = new System.Windows.Forms.GroupBox();
			this.progressBar2 = new System.Windows.Forms.ProgressBar();
			this.lblFolderPort = new System.Windows.Forms.Label();
			this.gbxStep1Port = new System.Windows.Forms.GroupBox();
			this.rbtnCopyOfPortable = new System.Windows.Forms.RadioButton();
			this.btnZielWaehlenPort = new System.Windows.Forms.Button();
			this.lblDestDirCopyPort = new System.Windows.Forms.Label();
			this.rbtnLocalInstall = new System.Windows.Forms.RadioButton();
			this.btnStep1ForwardPort = new System.Windows.Forms.Button();
			this.lblMod = new System.Windows.Forms.Label();
			this.btnClose1Port = new System.Windows.Forms.Button();
			this.gbxStep1.SuspendLayout();
			this.gbxStep2.SuspendLayout();
			this.pnlLocToPort.SuspendLayout();
			this.pnlPortToLoc.SuspendLayout();
			this.gbxStep2Port.SuspendLayout();
			this.gbxStep1Port.SuspendLayout();
			this.SuspendLayout();
			// 
			// progressBar1
			// 
			this.progressBar1.Location = new System.Drawing.Point(11, 49);
			this.progressBar1.Name = "progressBar1";
			this.progressBar1.Size = new System.Drawing.Size(499, 23);
			this.progressBar1.TabIndex = 4;
			// 
			// lblFolder
			// 
			this.lblFolder.Location = new System.Drawing.Point(8, 22);
			this.lblFolder.Name = "lblFolder";
			this.lblFolder.Size = new System.Drawing.Size(500, 13);
			this.lblFolder.TabIndex = 6;
			// 
			// gbxStep1
			// 
			this.gbxStep1.Controls.Add(this.lblLicKey5);
			this.gbxStep1.Controls.Add(this.tbxInput);
			this.gbxStep1.Controls.Add(this.btnZielWaehlen);
			this.gbxStep1.Controls.Add(this.btnStep1Forward);
			this.gbxStep1.Controls.Add(this.lblDestDir);
			this.gbxStep1.Controls.Add(this.btnStep1Cancel);
			this.gbxStep1.Location = new System.Drawing.Point(4, 4);
			this.gbxStep1.Name = "gbxStep1";
			this.gbxStep1.Size = new System.Drawing.Size(520, 90);
			this.gbxStep1.TabIndex = 11;
			this.gbxStep1.TabStop = false;
			this.gbxStep1.Text = "Vorbereitung";
			// 
			// lblLicKey5
			// 
			this.lblLicKey5.AutoSize = true;
			this.lblLicKey5.Location = new System.Drawing.Point(57, 57);
			this.lblLicKey5.Name = "lblLicKey5";
			this.lblLicKey5.Size = new System.Drawing.Size(217, 13);
			this.lblLicKey5.TabIndex = 10;
			this.lblLicKey5.Text = "Die letzte 5 Zeichen des Lizenz - Schlüssels:";
			// 
			// tbxInput
			// 
			this.tbxInput.Location = new System.Drawing.Point(289, 55);
			this.tbxInput.Name = "tbxInput";
			this.tbxInput.Size = new System.Drawing.Size(38, 20);
			this.tbxInput.TabIndex = 9;
			// 
			// btnZielWaehlen
			// 
			this.btnZielWaehlen.Location = new System.Drawing.Point(353, 17);
			this.btnZielWaehlen.Name = "btnZielWaehlen";
			this.btnZielWaehlen.Size = new System.Drawing.Size(70, 25);
			this.btnZielWaehlen.TabIndex = 3;
			this.btnZielWaehlen.Text = "Ziel wählen ...";
			this.btnZielWaehlen.UseVisualStyleBackColor = true;
			this.btnZielWaehlen.Click += new System.EventHandler(this.btnZielWaehlen_Click);
			// 
			// btnStep1Forward
			// 
			this.btnStep1Forward.Location = new System.Drawing.Point(353, 54);
			this.btnStep1Forward.Name = "btnStep1Forward";
			this.btnStep1Forward.Size = new System.Drawing.Size(70, 25);
			this.btnStep1Forward.TabIndex = 2;
			this.btnStep1Forward.Text = ">>";
			this.btnStep1Forward.UseVisualStyleBackColor = true;
			this.btnStep1Forward.Click += new System.EventHandler(this.btnStep1Forward_Click);
			// 
			// lblDestDir
			// 
			this.lblDestDir.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.lblDestDir.Location = new System.Drawing.Point(11, 17);
			this.lblDestDir.Name = "lblDestDir";
			this.lblDestDir.Size = new System.Drawing.Size(316, 25);
			this.lblDestDir.TabIndex = 1;
			this.lblDestDir.Text = "Verzeichnis für nccad9-Portable";
			this.lblDestDir.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// btnStep1Cancel
			// 
			this.btnStep1Cancel.Location = new System.Drawing.Point(438, 54);
			this.btnStep1Cancel.Name = "btnStep1Cancel";
			this.btnStep1Cancel.Size = new System.Drawing.Size(70, 25);
			this.btnStep1Cancel.TabIndex = 0;
			this.btnStep1Cancel.Text = "X";
			this.btnStep1Cancel.UseVisualStyleBackColor = true;
			this.btnStep1Cancel.Click += new System.EventHandler(this.btnCancel_Click);
			// 
			// gbxStep2
			// 
			this.gbxStep2.Controls.Add(this.progressBar1);
			this.gbxStep2.Controls.Add(this.lblFolder);
			this.gbxStep2.Location = new System.Drawing.Point(4, 96);
			this.gbxStep2.Name = "gbxStep2";
			this.gbxStep2.Size = new System.Drawing.Size(520, 90);
			this.gbxStep2.TabIndex = 14;
			this.gbxStep2.TabStop = false;
			this.gbxStep2.Text = "Ausführung";
			// 
			// pnlLocToPort
			// 
			this.pnlLocToPort.Controls.Add(this.gbxStep1);
			this.pnlLocToPort.Controls.Add(this.gbxStep2);
			this.pnlLocToPort.Dock = System.Windows.Forms.DockStyle.Left;
			this.pnlLocToPort.Location = new System.Drawing.Point(0, 0);
			this.pnlLocToPort.MaximumSize = new System.Drawing.Size(528, 190);
			this.pnlLocToPort.MinimumSize = new System.Drawing.Size(528, 190);
			this.pnlLocToPort.Name = "pnlLocToPort";
			this.pnlLocToPort.Size = new System.Drawing.Size(528, 190);
			this.pnlLocToPort.TabIndex = 15;
			// 
			// pnlPortToLoc
			// 
			this.pnlPortToLoc.BackColor = System.Drawing.SystemColors.ControlLight;
			this.pnlPortToLoc.Controls.Add(this.gbxStep2Port);
			this.pnlPortToLoc.Controls.Add(this.gbxStep1Port);
			this.pnlPortToLoc.Location = new System.Drawing.Point(0, 0);
			this.pnlPortToLoc.MaximumSize = new System.Drawing.Size(524, 186);
			this.pnlPortToLoc.MinimumSize = new System.Drawing.Size(524, 186);
			this.pnlPortToLoc.Name = "pnlPortToLoc";
			this.pnlPortToLoc.Size = new System.Drawing.Size(524, 186);
			this.pnlPortToLoc.TabIndex = 0;
			// 
			// gbxStep2Port
			// 
			this.gbxStep2Port.Controls.Add(this.progressBar2);
			this.gbxStep2Port.Controls.Add(this.lblFolderPort);
			this.gbxStep2Port.Location = new System.Drawing.Point(4, 96);
			this.gbxStep2Port.Name = "gbxStep2Port";
			this.gbxStep2Port.Size = new System.Drawing.Size(520, 90);
			this.gbxStep2Port.TabIndex = 18;
			this.gbxStep2Port.TabStop = false;
			this.gbxStep2Port.Text = "Ausführung";
			// 
			// progressBar2
			// 
			this.progressBar2.Location = new System.Drawing.Point(11, 47);
			this.progressBar2.Name = "progressBar2";
			this.progressBar2.Size = new System.Drawing.Size(499, 23);
			this.progressBar2.TabIndex = 4;
			// 
			// lblFolderPort
			// 
			this.lblFolderPort.Location = new System.Drawing.Point(8, 20);
			this.lblFolderPort.Name = "lblFolderPort";
			this.lblFolderPort.Size = new System.Drawing.Size(500, 13);
			this.lblFolderPort.TabIndex = 6;
			// 
			// gbxStep1Port
			// 
			this.gbxStep1Port.Controls.Add(this.rbtnCopyOfPortable);
			this.gbxStep1Port.Controls.Add(this.btnZielWaehlenPort);
			this.gbxStep1Port.Controls.Add(this.lblDestDirCopyPort);
			this.gbxStep1Port.Controls.Add(this.rbtnLocalInstall);
			this.gbxStep1Port.Controls.Add(this.btnStep1ForwardPort);
			this.gbxStep1Port.Controls.Add(this.lblMod);
			this.gbxStep1Port.Controls.Add(this.btnClose1Port);
			this.gbxStep1Port.Location = new System.Drawing.Point(4, 4);
			this.gbxStep1Port.Name = "gbxStep1Port";
			this.gbxStep1Port.Size = new System.Drawing.Size(520, 90);
			this.gbxStep1Port.TabIndex = 16;
			this.gbxStep1Port.TabStop = false;
			this.gbxStep1Port.Text = "Vorbereitung";
			// 
			// rbtnCopyOfPortable
			// 
			this.rbtnCopyOfPortable.AutoSize = true;
			this.rbtnCopyOfPortable.Location = new System.Drawing.Point(367, 23);
			this.rbtnCopyOfPortable.Name = "rbtnCopyOfPortable";
			this.rbtnCopyOfPortable.Size = new System.Drawing.Size(148, 17);
			this.rbtnCopyOfPortable.TabIndex = 6;
			this.rbtnCopyOfPortable.TabStop = true;
			this.rbtnCopyOfPortable.Text = "Kopie von nccad-Portable";
			this.rbtnCopyOfPortable.UseVisualStyleBackColor = true;
			this.rbtnCopyOfPortable.CheckedChanged += new System.EventHandler(this.rbtnCopyOfPortable_CheckedChanged);
			// 
			// btnZielWaehlenPort
			// 
			this.btnZielWaehlenPort.Location = new System.Drawing.Point(251, 54);
			this.btnZielWaehlenPort.Name = "btnZielWaehlenPort";
			this.btnZielWaehlenPort.Size = new System.Drawing.Size(70, 25);
			this.btnZielWaehlenPort.TabIndex = 3;
			this.btnZielWaehlenPort.Text = "Ziel wählen ...";
			this.btnZielWaehlenPort.UseVisualStyleBackColor = true;
			this.btnZielWaehlenPort.Click += new System.EventHandler(this.btnZielWaehlenPort_Click);
			// 
			// lblDestDirCopyPort
			// 
			this.lblDestDirCopyPort.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.lblDestDirCopyPort.Location = new System.Drawing.Point(11, 52);
			this.lblDestDirCopyPort.Name = "lblDestDirCopyPort";
			this.lblDestDirCopyPort.Size = new System.Drawing.Size(210, 25);
			this.lblDestDirCopyPort.TabIndex = 1;
			this.lblDestDirCopyPort.Text = "Verzeichnis für nccad9-Portable:";
			this.lblDestDirCopyPort.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// rbtnLocalInstall
			// 
			this.rbtnLocalInstall.AutoSize = true;
			this.rbtnLocalInstall.Location = new System.Drawing.Point(227, 23);
			this.rbtnLocalInstall.Name = "rbtnLocalInstall";
			this.rbtnLocalInstall.Size = new System.Drawing.Size(137, 17);
			this.rbtnLocalInstall.TabIndex = 5;
			this.rbtnLocalInstall.TabStop = true;
			this.rbtnLocalInstall.Text = "Lokale nccad9-Version ";
			this.rbtnLocalInstall.UseVisualStyleBackColor = true;
			this.rbtnLocalInstall.CheckedChanged += new System.EventHandler(this.rbtnLocalInstall_CheckedChanged);
			// 
			// btnStep1ForwardPort
			// 
			this.btnStep1ForwardPort.Location = new System.Drawing.Point(353, 54);
			this.btnStep1ForwardPort.Name = "btnStep1ForwardPort";
			this.btnStep1ForwardPort.Size = new System.Drawing.Size(70, 25);
			this.btnStep1ForwardPort.TabIndex = 2;
			this.btnStep1ForwardPort.Text = ">>";
			this.btnStep1ForwardPort.UseVisualStyleBackColor = true;
			this.btnStep1ForwardPort.Click += new System.EventHandler(this.btnStep1ForwardPort_Click);
			// 
			// lblMod
			// 
			this.lblMod.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.lblMod.Location = new System.Drawing.Point(11, 17);
			this.lblMod.Name = "lblMod";
			this.lblMod.Size = new System.Drawing.Size(210, 25);
			this.lblMod.TabIndex = 1;
			this.lblMod.Text = "Lokalisierungsmodus";
			this.lblMod.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// btnClose1Port
			// 
			this.btnClose1Port.Location = new System.Drawing.Point(438, 54);
			this.btnClose1Port.Name = "btnClose1Port";
			this.btnClose1Port.Size = new System.Drawing.Size(70, 25);
			this.btnClose1Port.TabIndex = 0;
			this.btnClose1Port.Text = "X";
			this.btnClose1Port.UseVisualStyleBackColor = true;
			this.btnClose1Port.Click += new System.EventHandler(this.btnCancel_Click);
			// 
			// frmUmzugshelfer
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.ClientSize = new System.Drawing.Size(528, 192);
			this.Controls.Add(this.pnlPortToLoc);
			this.Controls.Add(this.pnlLocToPort);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.HelpButton = true;
			this.MaximizeBox = false;
			this.MaximumSize = new System.Drawing.Size(534, 220);
			this.MinimizeBox = false;
			this.MinimumSize = new System.Drawing.Size(534, 220);
			this.Name = "frmUmzugshelfer";
			this.ShowIcon = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Umzugshelfer";
			this.TopMost = true;
			this.Load += new System.EventHandler(this.frmUmzugshelfer_Load);
			this.gbxStep1.ResumeLayout(false);
			this.gbxStep1.PerformLayout();
			this.gbxStep2.ResumeLayout(false);
			this.pnlLocToPort.ResumeLayout(false);
			this.pnlPortToLoc.ResumeLayout(false);
			this.gbxStep2Port.ResumeLayout(false);
			this.gbxStep1Port.ResumeLayout(false);
			this.gbxStep1Port.PerformLayout();
			this.ResumeLayout(false);

		}

		#region Klassenvariablen

		/// <summary>
		/// Progress of the local-to-portable copy on pnlLocToPort, driven by
		/// CopyFolderWithProgressBar.
		/// </summary>
		private System.Windows.Forms.ProgressBar progressBar1;
		private System.Windows.Forms.Label lblFolder;
		private System.Windows.Forms.GroupBox gbxStep1;
		private System.Windows.Forms.Button btnZielWaehlen;
		private System.Windows.Forms.Button btnStep1Forward;
		private System.Windows.Forms.Label lblDestDir;
		private System.Windows.Forms.Button btnStep1Cancel;
		private System.Windows.Forms.GroupBox gbxStep2;
		private System.Windows.Forms.Panel pnlLocToPort;
		private System.Windows.Forms.Panel pnlPortToLoc;
		private System.Windows.Forms.GroupBox gbxStep1Port;
		private System.Windows.Forms.Button btnStep1ForwardPort;
		private System.Windows.Forms.Label lblMod;
		private System.Windows.Forms.Button btnClose1Port;
		private System.Windows.Forms.RadioButton rbtnLocalInstall;
		private System.Windows.Forms.RadioButton rbtnCopyOfPortable;
		private System.Windows.Forms.Button btnZielWaehlenPort;
		private System.Windows.Forms.Label lblDestDirCopyPort;
		private System.Windows.Forms.GroupBox gbxStep2Port;
		/// <summary>
		/// Progress of the portable-side copies on pnlPortToLoc, driven by
		/// CopyFolderWithProgressBarPort.
		/// </summary>
		private System.Windows.Forms.ProgressBar progressBar2;
		private System.Windows.Forms.Label lblFolderPort;
		private System.Windows.Forms.Label lblLicKey5;
		/// <summary>
		/// Licence field, limited to five characters in the constructor and read by CheckLizenze.
		/// </summary>
		public System.Windows.Forms.TextBox tbxInput;
		private System.ComponentModel.IContainer components = null;

		#endregion Klassenvariablen
	}
}
