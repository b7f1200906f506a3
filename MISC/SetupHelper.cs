/*
 * Builds the folder layout and configuration files the program runs from, and reads its command
 * line switches. SetDefaultPathFileNames decides between a standard and a portable layout and
 * fills the path fields in DAT.A (InitPfade, DefaultPfade, Pfade, PortablePfade, IniPath and the
 * file-name fields). DoSetup calls it first because the later steps read those fields. In modes 1
 * and 2, DoSetup copies template folders and .ini, .prm and .tol files from the Templates tree
 * under the program directory into the public and ini folders. Tool and machine file paths are
 * rewritten inside the template files before those files are copied. Whatever the mode, DoSetup
 * then copies the firmware folder and saves the license key. The CheckCmdLine methods scan the
 * arguments from index 1, act on the first argument with their prefix and report problems in a
 * message box rather than throwing, and the Get...Path methods read redirections from the
 * developer settings INI file for SetDeveloperSettings.
 */
using System;
using System.Collections.Generic;

using System.IO;
using System.Xml.Xsl;
using System.Xml.XPath;
using INI_FILE_HANDLING;
using System.Windows.Forms;

namespace MISC
{
    /// <summary>
    /// A collection of static methods that declares no fields. Everything it reads and writes lives
    /// in DAT.A, the command line and the file system, so callers must keep the call order that
    /// DoSetup and SetDefaultPathFileNames set out.
    /// </summary>
    public class SetupHelper
    {
        /////////////////////////////////////////////////////////////////////////////
        public static bool CheckCmdLineSetup(ref int setupmode)
        /////////////////////////////////////////////////////////////////////////////
        {
            // Returns true and sets setupmode only for the first /setup= argument whose value
            // parses as a number from 0 to 20. Any other outcome returns false with setupmode left
            // at -1.
            Boolean ret = false;
            string text = "";
            int sc = 0;
            // This is reset before the search, so the caller sees -1 when the switch is absent,
            // out of range or unparsable, or when the argument array itself cannot be read.
            setupmode = -1;
            try
            {
                // Index 0 is skipped, so a /setup= value in the first slot is not seen. Every
                // command line scan in this class uses the same start index.
                for (int i = 1; i < DAT.A.KommandoZeilenArgumente.Length; i++)
                {
                    // Only the prefix test ignores case. "/SETUP=2" and "/Setup=2" both qualify,
                    // while " /setup=2" with a leading blank does not.
                    if (DAT.A.KommandoZeilenArgumente[i].ToLower().StartsWith("/setup="))
                    {
                        text = DAT.A.KommandoZeilenArgumente[i];
                        // Seven characters is the length of "/setup=", so "/setup=12" leaves "12".
                        // The error messages below show the original argument, not the cut text.
                        text = text.Remove(0, 7);

                        try
                        {
                            // Convert.ToInt16 throws FormatException for text such as "abc" or an
                            // empty value, and OverflowException above 32767 or below -32768. Both
                            // land in the inner catch, which shows the argument and leaves the
                            // return value false.
                            sc = System.Convert.ToInt16(text);

                            // The bounds are inclusive: 0 and 20 are accepted, while 21 or -1
                            // trigger the warning below and leave setupmode at -1.
                            if ((sc >= 0) && (sc <= 20))
                            {
                                setupmode = sc;
                                ret = true;
                            }
                            else
                            {
                                System.Windows.Forms.MessageBox.Show("Der Wert für den Kommandozeilenparameter\r\n" + DAT.A.KommandoZeilenArgumente[i] + "\r\nist unzulässig!", "Kommandozeilenparameter unzulässig!", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
                            }
                        }
                        catch (Exception ex)
                        {
                            SplashScreen.CloseSplashScreen();
                            System.Windows.Forms.MessageBox.Show("Problem bei der Verarbeitung des Kommandozeilenparameters\r\n" + DAT.A.KommandoZeilenArgumente[i] + "\r\n" + ex.Message, "Kommandozeilenparameter unzulässig!", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
                        }

                        // The loop stops at the first /setup= argument even when its value was
                        // rejected. So "/setup=99 /setup=1" returns false instead of falling
                        // through to the second value.
                        break;
                    }
                }
            }
            catch (Exception ex)
            {
                // This catch handles failures outside the per-argument handling, such as a null
                // argument array or a null entry, where Length or ToLower throws
                // NullReferenceException.
                SplashScreen.CloseSplashScreen();
                System.Windows.Forms.MessageBox.Show("Problem bei der Verarbeitung der Kommandozeilenparameter\r\n" + ex.Message, "Kommandozeilenparameter-Problem!", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
            }


                return (ret);

        } // END: public static bool CheckCmdLineSetup(ref int setupmode)


        /////////////////////////////////////////////////////////////////////////////
        public static bool CheckCmdLineSetup()
        /////////////////////////////////////////////////////////////////////////////
        {
            // This runs the same scan as the overload above, but reads
            // Environment.GetCommandLineArgs directly instead of DAT.A.KommandoZeilenArgumente. It
            // reports only whether a valid value from 0 to 20 exists, and the parsed number is
            // discarded.
            Boolean ret = false;
            string[] args;
            string text = "";
            int sc = 0;

            try
            {
                // Element 0 of GetCommandLineArgs is the program's own file name, which is why the
                // loop below starts at 1.
                args = System.Environment.GetCommandLineArgs();

                for (int i = 1; i < args.Length; i++)
                {
                    if (args[i].ToLower().StartsWith("/setup="))
                    {
                        text = args[i];
                        text = text.Remove(0, 7);

                        try
                        {
                            sc = System.Convert.ToInt16(text);

                            if ((sc >= 0) && (sc <= 20))
                            {
                                ret = true;
                            }
                            else
                            {
                                System.Windows.Forms.MessageBox.Show("Der Wert für den Kommandozeilenparameter\r\n" + args[i] + "\r\nist unzulässig!", "Kommandozeilenparameter unzulässig!", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
                            }
                        }
                        catch (Exception ex)
                        {
                            SplashScreen.CloseSplashScreen();
                            System.Windows.Forms.MessageBox.Show("Problem bei der Verarbeitung des Kommandozeilenparameters\r\n" + args[i] + "\r\n" + ex.Message, "Kommandozeilenparameter unzulässig!", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
                        }

                        // As in the other overload, the first matching argument ends the search
                        // whatever its value.
                        break;
                    }
                }
            }
            catch (Exception ex)
            {
                SplashScreen.CloseSplashScreen();
                System.Windows.Forms.MessageBox.Show("Problem bei der Verarbeitung der Kommandozeilenparameter\r\n" + ex.Message, "Kommandozeilenparameter-Problem!", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
            }


            return (ret);

        } // END: public static bool CheckCmdLineSetup()

        /////////////////////////////////////////////////////////////////////////////
        public static void ToolsPfadeAnpassen(string tauschVerzeichnis, string austauschPfad)
        /////////////////////////////////////////////////////////////////////////////
        {
            // Rewrites the tool file paths in each *.ini file found directly in tauschVerzeichnis
            // so they point into austauschPfad. The files are changed where they are, and DoSetup
            // relies on that by calling this on the template folder before copying it.
            try
            {
                // IFH.SetInitParams runs once before any file is loaded. The loaded values then
                // pass through DAT.A.ToolsPos, which ReplaceToolPath overwrites file by file.
                IFH.SetInitParams();

                DirectoryInfo tauschDir = new DirectoryInfo(tauschVerzeichnis);

                // Only the top level is searched. A missing directory throws
                // DirectoryNotFoundException, which the catch below turns into a message box, and
                // no file is touched.
                FileInfo[] iniFiles = tauschDir.GetFiles("*.ini");

                foreach (FileInfo iniFile in iniFiles)
                {
                    // A failure inside one file is caught in ReplaceToolPath, so the remaining
                    // files are still processed.
                    ReplaceToolPath(iniFile.FullName, austauschPfad);
                }
            }
            catch (Exception ex)
            {
                SplashScreen.CloseSplashScreen();
                System.Windows.Forms.MessageBox.Show(ex.Message, "Sorry! (" + MiscUtils.GetCurrentFunctionName(1) + ")", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
            }
        } // END: public static void ToolsPfadeAnpassen(string tauschVerzeichnis, string austauschPfad)


        /////////////////////////////////////////////////////////////////////////////
        private static void ReplaceToolPath(string dateiPfadName, string austauschPfad)
        /////////////////////////////////////////////////////////////////////////////
        {
            // Loads one INI/XML file into DAT.A, moves the file names of tool slots 1 to 19 onto
            // austauschPfad, and saves the state back to the same file.
            string pathFileName = "";
            int errorCode = 0;

            try
            {
                // When the file is missing nothing is loaded, and the loop and the save below work
                // on whatever DAT.A.ToolsPos already holds.
                if (File.Exists(dateiPfadName)) FileImportExport.LoadIniXMLFile(dateiPfadName);

                // Slots 1 to 19 are rewritten. Slot 0 and any slot from 20 on keep their stored
                // paths.
                for (int i = 1; i < 20; i++)
                {
                    // Only the bare name is kept: C:\Old\Tools\Milling\cutter.tol becomes
                    // cutter.tol.
                    pathFileName = Path.GetFileName(DAT.A.ToolsPos[i].FileName);

                    // Names of four characters or fewer, such as an empty slot or "a.tl", are
                    // skipped and keep their full original path. "x.tol", with five characters, is
                    // moved.
                    if ((pathFileName != null) && (pathFileName.Length > 4))
                    {
                        // With austauschPfad set to D:\Data\Tools\Milling, the slot becomes
                        // D:\Data\Tools\Milling\cutter.tol, whatever folder it named before.
                        pathFileName = Path.Combine(austauschPfad, pathFileName);
                        DAT.A.ToolsPos[i].FileName = pathFileName;
                    }
                }

                // The SaveAll selection is passed to the save call. errorCode is filled by the
                // call but not examined here.
                FileImportExport.SavePrivateIniXMLFile(dateiPfadName, DAT.A.SaveSections.SaveAll, ref errorCode);
            }
            catch (Exception ex)
            {
                SplashScreen.CloseSplashScreen();
                System.Windows.Forms.MessageBox.Show(ex.Message, "Sorry!", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
            }

        } // END public static void ReplaceToolPath(string dateiPfadName, string austauschPfad)

        /////////////////////////////////////////////////////////////////////////////
        public static void KopiereIniDateien(Boolean replace)
        /////////////////////////////////////////////////////////////////////////////
        {
            // Copies the *.ini parameter templates into the folder that holds
            // DAT.A.AppParamPathFileName. With replace true, existing files there are overwritten;
            // otherwise only missing ones are added.
            try
            {
                // The source is always the WeldeRa ParamFiles template folder under the program
                // directory, whatever the OEM setting.
                string sourcedirectory = Path.Combine(System.Windows.Forms.Application.StartupPath, "Templates");
                sourcedirectory = Path.Combine(sourcedirectory, "ProgramData");
                sourcedirectory = Path.Combine(sourcedirectory, "ParamFiles");
                sourcedirectory = Path.Combine(sourcedirectory, "WeldeRa");

                string targetDirectory;
                // After the path setup methods have run, AppParamPathFileName lies directly in
                // DAT.A.IniPath, so this resolves to the ini folder.
                targetDirectory = Path.GetDirectoryName(DAT.A.AppParamPathFileName);
                KopiereDateien(sourcedirectory, targetDirectory, "*.ini", replace);
            }
            catch (Exception ex)
            {
                SplashScreen.CloseSplashScreen();
                System.Windows.Forms.MessageBox.Show(ex.Message, "Sorry!", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
            }
        } // END: public static void KopiereIniDateien(Boolean replace)

        /////////////////////////////////////////////////////////////////////////////
        public static void KopiereDateien_bis150427(string sourceDirectory, string targetDirectory, string extension, Boolean replace)
        /////////////////////////////////////////////////////////////////////////////
        {
            // Copies the files matching a search pattern from the top level of sourceDirectory
            // into targetDirectory. It matches the pattern branch of KopiereDateien but has no
            // branch for an empty pattern.
            string targetFile = "";
            try
            {
                var sourcedir = new DirectoryInfo(sourceDirectory);
                var targetdir = new DirectoryInfo(targetDirectory);

                //////////////////////////////////////////////////////////
                if (Directory.Exists(targetDirectory) == false) Directory.CreateDirectory(targetDirectory);
                //////////////////////////////////////////////////////////

                foreach (var subItem in sourcedir.GetFiles(extension))
                {
                    targetFile = Path.Combine(targetDirectory, subItem.Name);
                    // With replace true, an existing target is deleted first so the copy below can
                    // run. With replace false, an existing target is kept and only absent files
                    // are added.
                    if (replace)
                    {
                        try
                        {
                            // If the delete fails, for example on a locked file, the old file
                            // stays and the copy below skips it because it still exists. The
                            // failure is shown only when DAT.A.Develop is set.
                            if (File.Exists(targetFile)) File.Delete(targetFile);
                        }
                        catch (Exception ex)
                        {
                            if (DAT.A.Develop)
                            {
                                SplashScreen.CloseSplashScreen();
                                System.Windows.Forms.MessageBox.Show("Datei konnte nicht gelöscht werden\r\n" + ex.Message, "Sorry!", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                            }
                        }
                    }

                    try
                    {
                        // CopyTo is called without overwrite, so the existence check keeps it from
                        // throwing IOException on a file that is already there.
                        if (File.Exists(targetFile) == false) subItem.CopyTo(targetFile);
                    }
                    catch (Exception ex)
                    {
                        if (DAT.A.Develop)
                        {
                            SplashScreen.CloseSplashScreen();
                            System.Windows.Forms.MessageBox.Show("Datei konnte nicht kopiert werden\r\n" + ex.Message, "Sorry!", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                SplashScreen.CloseSplashScreen();
                System.Windows.Forms.MessageBox.Show(ex.Message, "Sorry! (" + MiscUtils.GetCurrentFunctionName(1) + ")", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
            }

        } // END: public static void KopiereDateien_bis150427(string sourceDirectory, string targetDirectory, string extension, Boolean replace)

        /////////////////////////////////////////////////////////////////////////////
        public static void KopiereDateien(string sourceDirectory, string targetDirectory, string extension, Boolean replace)
        /////////////////////////////////////////////////////////////////////////////
        {
            // Copies the top-level files of sourceDirectory into targetDirectory, creating the
            // target first; subfolders are not copied. An empty extension copies all files;
            // otherwise it is used as a search pattern such as "*.ini".
            string targetFile = "";
            try
            {
                // Creating the DirectoryInfo does not check the folder. A missing source only
                // fails at GetFiles, after the target folder has been created, and ends in the
                // outer catch with nothing copied.
                var sourcedir = new DirectoryInfo(sourceDirectory);
                var targetdir = new DirectoryInfo(targetDirectory);

                //////////////////////////////////////////////////////////
                if (Directory.Exists(targetDirectory) == false) Directory.CreateDirectory(targetDirectory);
                //////////////////////////////////////////////////////////

                if (extension.Length > 0)
                {
                    // The argument is a search pattern, not a bare extension. "*.ini" copies a.ini
                    // and b.ini, while "ini" would match only a file named exactly ini.
                    foreach (var subItem in sourcedir.GetFiles(extension))
                    {
                        targetFile = Path.Combine(targetDirectory, subItem.Name);
                        // replace true turns the copy into an overwrite by deleting the target
                        // first, and replace false leaves existing targets untouched. Per-file
                        // errors are swallowed unless DAT.A.Develop is set, so one locked file
                        // does not stop the rest.
                        if (replace)
                        {
                            try
                            {
                                if (File.Exists(targetFile)) File.Delete(targetFile);
                            }
                            catch (Exception ex)
                            {
                                if (DAT.A.Develop)
                                {
                                    SplashScreen.CloseSplashScreen();
                                    System.Windows.Forms.MessageBox.Show("Datei konnte nicht gelöscht werden\r\n" + ex.Message, "Sorry!", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                                }
                            }
                        }


                        try
                        {
                            if (File.Exists(targetFile) == false) subItem.CopyTo(targetFile);
                        }
                        catch (Exception ex)
                        {
                            if (DAT.A.Develop)
                            {
                                SplashScreen.CloseSplashScreen();
                                System.Windows.Forms.MessageBox.Show("Datei konnte nicht kopiert werden\r\n" + ex.Message, "Sorry!", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                            }
                        }

                    }
                }
                else
                {
                    // With an empty pattern, all files at the top level are taken, with the same
                    // delete-then-copy handling per file as in the branch above.
                    foreach (var subItem in sourcedir.GetFiles())
                    {
                        targetFile = Path.Combine(targetDirectory, subItem.Name);
                        if (replace)
                        {
                            try
                            {
                                if (File.Exists(targetFile)) File.Delete(targetFile);
                            }
                            catch (Exception ex)
                            {
                                if (DAT.A.Develop)
                                {
                                    SplashScreen.CloseSplashScreen();
                                    System.Windows.Forms.MessageBox.Show("Datei konnte nicht gelöscht werden\r\n" + ex.Message, "Sorry!", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                                }
                            }
                        }


                        try
                        {
                            if (File.Exists(targetFile) == false) subItem.CopyTo(targetFile);
                        }
                        catch (Exception ex)
                        {
                            if (DAT.A.Develop)
                            {
                                SplashScreen.CloseSplashScreen();
                                System.Windows.Forms.MessageBox.Show("Datei konnte nicht kopiert werden\r\n" + ex.Message, "Sorry!", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                            }
                        }

                    }
                }
            }
            catch (Exception ex)
            {
                // This catch handles failures outside the per-file handling, such as a missing
                // source folder or a target folder that cannot be created.
                SplashScreen.CloseSplashScreen();
                System.Windows.Forms.MessageBox.Show(ex.Message, "Sorry! (" + MiscUtils.GetCurrentFunctionName(1) + ")", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
            }

        } // END: public static void KopiereDateien(string sourceDirectory, string targetDirectory, string extension, Boolean replace)

        /////////////////////////////////////////////////////////////////////////////
        private static void CheckAndCreateTemplateFolder(string sourcedirectory)
        /////////////////////////////////////////////////////////////////////////////
        {
            // Creates the public template folders for the current machine type and fills each from
            // the matching subfolder of sourcedirectory, but only when that folder does not exist
            // yet. Existing folders are left as they are, so DoSetup mode 2 keeps their contents,
            // while mode 1 gets fresh copies because it deletes the root first.
            string d1s;
            string d1t;

            // Turning machines get only the TURN folder. Otherwise MILL is created, plus PRINT and
            // SCAN when DAT.A.NCCADVERSION is above 2. GLOBAL is handled after this branch for
            // both machine types.
            if (DAT.A.IsDrehBank)
            {
                if (Directory.Exists(DAT.A.Pfade.pPublicPathRootTurning) == false)
                {
                    try
                    {
                        Directory.CreateDirectory(DAT.A.Pfade.pPublicPathRootTurning);

                        d1s = Path.Combine(sourcedirectory, "TURN");
                        d1t = DAT.A.Pfade.pPublicPathRootTurning;
                        // The source is the subfolder of the same name under sourcedirectory, here
                        // TURN, so the template tree must mirror the public folder names.
                        PathAndFile.DirectoryCopy(d1s, d1t, true, false);
                    }
                    catch (Exception ex)
                    {
                        // Each folder has its own try, so a failure here is reported and the
                        // remaining folders, including GLOBAL, are still attempted.
                        SplashScreen.CloseSplashScreen();
                        System.Windows.Forms.MessageBox.Show(ex.Message, "Sorry! (" + MiscUtils.GetCurrentFunctionName(1) + ")", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                    }
                }
            }
            else
            {
                if (Directory.Exists(DAT.A.Pfade.pPublicPathRootMilling) == false)
                {
                    try
                    {
                        Directory.CreateDirectory(DAT.A.Pfade.pPublicPathRootMilling);

                        d1s = Path.Combine(sourcedirectory, "MILL");
                        d1t = DAT.A.Pfade.pPublicPathRootMilling;
                        PathAndFile.DirectoryCopy(d1s, d1t, true, false);
                    }
                    catch (Exception ex)
                    {
                        SplashScreen.CloseSplashScreen();
                        System.Windows.Forms.MessageBox.Show(ex.Message, "Sorry! (" + MiscUtils.GetCurrentFunctionName(1) + ")", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                    }
                }

                // Nur bei NCCAD9
                if (DAT.A.NCCADVERSION > 2)
                {
                    // PRINT and SCAN are created only for version values above 2. With 2 or lower,
                    // a milling setup gets MILL and GLOBAL only.
                    if (Directory.Exists(DAT.A.Pfade.pPublicPathRootPrinting) == false)
                    {
                        try
                        {
                            Directory.CreateDirectory(DAT.A.Pfade.pPublicPathRootPrinting);

                            d1s = Path.Combine(sourcedirectory, "PRINT");
                            d1t = DAT.A.Pfade.pPublicPathRootPrinting;
                            PathAndFile.DirectoryCopy(d1s, d1t, true, false);
                        }
                        catch (Exception ex)
                        {
                            SplashScreen.CloseSplashScreen();
                            System.Windows.Forms.MessageBox.Show(ex.Message, "Sorry! (" + MiscUtils.GetCurrentFunctionName(1) + ")", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                        }

                    }

                    if (Directory.Exists(DAT.A.Pfade.pPublicPathRootScanning) == false)
                    {
                        try
                        {
                            Directory.CreateDirectory(DAT.A.Pfade.pPublicPathRootScanning);

                            d1s = Path.Combine(sourcedirectory, "SCAN");
                            d1t = DAT.A.Pfade.pPublicPathRootScanning;
                            PathAndFile.DirectoryCopy(d1s, d1t, true, false);
                        }
                        catch (Exception ex)
                        {
                            SplashScreen.CloseSplashScreen();
                            System.Windows.Forms.MessageBox.Show(ex.Message, "Sorry! (" + MiscUtils.GetCurrentFunctionName(1) + ")", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                        }

                    }
                } // END: if (DAT.A.NCCADVERSION > 2)
            }


            // Existiert der globale Pfad bereits
            if (Directory.Exists(DAT.A.Pfade.pPublicPathRootGlobal) == false)
            {
                try
                {
                    // GLOBAL is created for both machine types, after the type-specific folders.
                    Directory.CreateDirectory(DAT.A.Pfade.pPublicPathRootGlobal);

                    d1s = Path.Combine(sourcedirectory, "GLOBAL");
                    d1t = DAT.A.Pfade.pPublicPathRootGlobal;
                    PathAndFile.DirectoryCopy(d1s, d1t, true, false);
                }
                catch (Exception ex)
                {
                    SplashScreen.CloseSplashScreen();
                    System.Windows.Forms.MessageBox.Show(ex.Message, "Sorry! (" + MiscUtils.GetCurrentFunctionName(1) + ")", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                }

            }

        } // END: private static void CheckAndCreateTemplateFolder(string sourcedirectory)

        /////////////////////////////////////////////////////////////////////////////
        private static void CheckAndCopyFirmwareFolder(string sourcePath, string targetPath)
        /////////////////////////////////////////////////////////////////////////////
        {
            // Existiert der Pfad für die Firmware nicht, wird der Pfad erzeugt und die Template-Dateien von der NC kopiert

            try
            {
                // Unlike the template folders, the firmware copy is attempted on every call,
                // whether or not the target existed. The last DirectoryCopy argument is true here,
                // while the template copies pass false.
                if (Directory.Exists(targetPath) == false) Directory.CreateDirectory(targetPath);
                PathAndFile.DirectoryCopy(sourcePath, targetPath, true, true);
            }
            catch (Exception ex)
            {
                SplashScreen.CloseSplashScreen();
                System.Windows.Forms.MessageBox.Show(ex.Message, "Sorry! (" + MiscUtils.GetCurrentFunctionName(1) + ")", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
            }

        } // END: private static void CheckAndCopyFirmwareFolder(string sourcePath, string targetPath)


        /////////////////////////////////////////////////////////////////////////////
        public static void DoSetup()
        /////////////////////////////////////////////////////////////////////////////
        {

            // Mode 1 is the full rebuild: existing public and ini folders are backed up and
            // deleted, and copied files replace existing ones.
            DoSetup(1);

        } // END: public static void DoSetup()


        /////////////////////////////////////////////////////////////////////////////
        public static void DoSetup(int setupmode)
        /////////////////////////////////////////////////////////////////////////////
        {
            string sourcedirectory = Application.StartupPath;
            string templateDirectory = Application.StartupPath;
            string pathtofirmware = Application.StartupPath;
            Boolean replace = false;

            // Only mode 1 overwrites existing files; mode 2 adds only what is missing. Values
            // other than 1 and 2 skip the template block entirely, leaving only the firmware copy
            // and the license key save.
            if (setupmode==1) replace= true; else replace = false;

            // SetDefaultPathFileNames must run first, because it fills IniPath, InitPfade and
            // Pfade, which the later steps in this method read or extend.
            try
            {
                //////////////////////////////////////////////////////////////////////////
                SetDefaultPathFileNames();
                //////////////////////////////////////////////////////////////////////////


                // Lizenz holen
                if (Lizenzierung.PruefeWertAusReg() == false)
                {
                    // When PruefeWertAusReg returns false and LizenzKeyLoadFromFile returns 0,
                    // frmLizenz is shown modally, and setup continues only after the dialog
                    // closes.
                    if (Lizenzierung.LizenzKeyLoadFromFile() == 0)
                    {
                        frmLizenz frm = new frmLizenz(0);
                        frm.ShowDialog();
                    }
                }


                // Modes 1 and 2 build the folder structure. Mode 1 differs from mode 2 only in the
                // backup-and-delete steps and the replace flag.
                if ((setupmode > 0) && (setupmode < 3))
                {
                    sourcedirectory = Application.StartupPath;
                    templateDirectory = Application.StartupPath;

                    // Aus den Templatedaten werden die notwendigen Verzeichnisse und INI-Dateien angelegt
                    sourcedirectory = Path.Combine(sourcedirectory, "Templates");
                    // pTemplates on Pfade is set to the Templates folder under the program
                    // directory, replacing the value SetDefaultPathFileNames derived from its
                    // program node.
                    DAT.A.Pfade.pTemplates = sourcedirectory;
                    // The public templates are read from Templates\UsersPublic, whose MILL, TURN,
                    // PRINT, SCAN and GLOBAL subfolders CheckAndCreateTemplateFolder copies.
                    sourcedirectory = Path.Combine(sourcedirectory, "UsersPublic");

                    // The public folder comes from the PUBLIC environment variable, with
                    // CommonApplicationData as the fallback. It becomes, for example,
                    // C:\Users\Public\WeldeRa\nccad.
                    templateDirectory = Environment.GetEnvironmentVariable("PUBLIC");
                    // This root is worked out separately from SetDefaultPathFileNames, which
                    // decides by OS version and falls back to the program node instead. The
                    // assignments below write this root into the public root fields of Pfade, so
                    // this choice is the one setup uses.
                    if (templateDirectory == null) templateDirectory = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData);
                    templateDirectory = Path.Combine(templateDirectory, "WeldeRa");
                    templateDirectory = Path.Combine(templateDirectory, "nccad");

                    // Nur wenn voll neu angelegt werden soll, wird das bestehende Verzeichnis geloescht
                    if (setupmode == 1)
                    {
                        // MakeBackup rethrows on failure, so a failed backup jumps to this
                        // method's outer catch before DeleteDirectory runs. The rest of the
                        // template block and the firmware copy are then skipped, but the license
                        // key is still saved.
                        if (Directory.Exists(templateDirectory) == true)
                        {
                            MakeBackup(templateDirectory);
                            // DeleteDirectory reports errors only when DAT.A.Develop is set, so
                            // setup continues after a partial delete. CheckAndCreateTemplateFolder
                            // then skips any subfolder that survived.
                            DeleteDirectory(templateDirectory);
                        }
                    }

                    // The public root fields must be set before CheckAndCreateTemplateFolder,
                    // which reads them to decide what to create. They overwrite the values that
                    // SetDefaultPathFileNames placed in Pfade.
                    DAT.A.Pfade.pPublicPathRootMilling = Path.Combine(templateDirectory, "MILL");
                    DAT.A.Pfade.pPublicPathRootPrinting = Path.Combine(templateDirectory, "PRINT");
                    DAT.A.Pfade.pPublicPathRootScanning = Path.Combine(templateDirectory, "SCAN");
                    DAT.A.Pfade.pPublicPathRootTurning = Path.Combine(templateDirectory, "TURN");
                    DAT.A.Pfade.pPublicPathRootGlobal = Path.Combine(templateDirectory, "GLOBAL");

                    CheckAndCreateTemplateFolder(sourcedirectory);

                    // The parameter file templates come from Templates\ProgramData\ParamFiles plus
                    // a per-OEM subfolder chosen by the switch below.
                    sourcedirectory = Application.StartupPath;
                    sourcedirectory = Path.Combine(sourcedirectory, "Templates");
                    sourcedirectory = Path.Combine(sourcedirectory, "ProgramData");
                    sourcedirectory = Path.Combine(sourcedirectory, "ParamFiles");

                    // The parameter templates are chosen by OEM major number. Values 1 and 2 have
                    // their own folders, and everything else uses WeldeRa.
                    switch (DAT.A.OEMmajNccad)
                    {
                        case 1: // TALVALOR
                            sourcedirectory = Path.Combine(sourcedirectory, "TALVALOR");
                            break;
                        case 2: // EVTAVEL
                            sourcedirectory = Path.Combine(sourcedirectory, "EVTAVEL");
                            break;
                        case 9: // WeldeRa
                            sourcedirectory = Path.Combine(sourcedirectory, "WeldeRa");
                            break;
                        default:
                            sourcedirectory = Path.Combine(sourcedirectory, "WeldeRa");
                            break;
                    }

                    // The tools root is set on InitPfade, not Pfade, and both the milling and the
                    // turning tool folders below are built from it.
                    DAT.A.InitPfade.pWERKZEUGE = Path.Combine(DAT.A.IniPath, "Tools");

                    // From here the target is the ini folder, which mode 1 backs up and deletes in
                    // the same way as the public root before refilling it.
                    templateDirectory = DAT.A.IniPath;

                    // Nur wenn voll neu angelegt werden soll, wird das bestehende Verzeichnis geloescht
                    if (setupmode == 1)
                    {

                        if (Directory.Exists(templateDirectory) == true)
                        {
                            MakeBackup(templateDirectory);
                            DeleteDirectory(templateDirectory);
                        }
                    }

                    // Milling machines get .ini and .prm files with rewritten paths plus milling
                    // tool files. Turning machines, in the else branch, get the .ini files copied
                    // unchanged plus turning tool files.
                    if (DAT.A.IsDrehBank == false)
                    {
                        DAT.A.Pfade.pWERKZEUGE_FRAESEN = Path.Combine(DAT.A.InitPfade.pWERKZEUGE, "Milling");

                        DAT.ITEMS.InitBAEs();

                        // The tool paths are rewritten inside the source template files under the
                        // program directory, before the copy that follows. The copied .ini files
                        // therefore already name tools in the Milling folder under the ini
                        // folder's Tools subfolder.
                        ToolsPfadeAnpassen(sourcedirectory, DAT.A.Pfade.pWERKZEUGE_FRAESEN);

                        KopiereDateien(sourcedirectory, templateDirectory, "*.ini", replace);

                        // In the same way, the machine entries in the source .prm files are
                        // pointed at the ini folder before those files are copied. Running the
                        // copy first would put the old machine paths into the ini folder.
                        MaschinenPfadeAnpassen(sourcedirectory, templateDirectory);
                        KopiereDateien(sourcedirectory, templateDirectory, "*.prm", replace);

                        ///////////////////////////////////////////////////////////////////////////////
                        sourcedirectory = Application.StartupPath;
                        sourcedirectory = Path.Combine(sourcedirectory, "Templates");
                        sourcedirectory = Path.Combine(sourcedirectory, "ProgramData");
                        sourcedirectory = Path.Combine(sourcedirectory, "Tools");
                        sourcedirectory = Path.Combine(sourcedirectory, "Milling");


                        // Tool files go from Templates\ProgramData\Tools\Milling into the milling
                        // tools folder set above, using the same replace flag as the parameter
                        // files.
                        templateDirectory = DAT.A.Pfade.pWERKZEUGE_FRAESEN;

                        // Die Tools-Ordner im Template-Verzeichnis enthalten nur schon voreingestellte Dateien
                        // Diese können auf jeden Fall kopiert werden
                        KopiereDateien(sourcedirectory, templateDirectory, "*.tol", replace);

                        // Nur bei NCCAD9
                        if (DAT.A.NCCADVERSION > 2)
                        {
                            // Printing tool templates are copied only for version values above 2,
                            // the same condition that controls the PRINT folder in
                            // CheckAndCreateTemplateFolder.
                            sourcedirectory = Application.StartupPath;
                            sourcedirectory = Path.Combine(sourcedirectory, "Templates");
                            sourcedirectory = Path.Combine(sourcedirectory, "ProgramData");
                            sourcedirectory = Path.Combine(sourcedirectory, "Tools");
                            sourcedirectory = Path.Combine(sourcedirectory, "Printing");


                            // pWERKZEUGE_DRUCKEN is not set in this method. It keeps the value the
                            // path setup gave it, which is the Printing subfolder of the tools
                            // folder.
                            templateDirectory = DAT.A.Pfade.pWERKZEUGE_DRUCKEN;

                            // Die Tools-Ordner im Template-Verzeichnis enthalten nur schon voreingestellte Dateien
                            // Diese können auf jeden Fall kopiert werden
                            KopiereDateien(sourcedirectory, templateDirectory, "*.tol", replace);
                        }
                    }
                    else
                    {
                        // The turning branch copies the .ini files without rewriting tool paths,
                        // and copies no .prm files.
                        KopiereDateien(sourcedirectory, templateDirectory, "*.ini", replace);

                        // The turning tool folder is built from InitPfade.pWERKZEUGE like the
                        // milling one, so both lie under the ini folder's Tools subfolder.
                        DAT.A.Pfade.pWERKZEUGE_DREHEN = Path.Combine(DAT.A.InitPfade.pWERKZEUGE, "Turning");

                        sourcedirectory = Application.StartupPath;
                        sourcedirectory = Path.Combine(sourcedirectory, "Templates");
                        sourcedirectory = Path.Combine(sourcedirectory, "ProgramData");
                        sourcedirectory = Path.Combine(sourcedirectory, "Tools");
                        sourcedirectory = Path.Combine(sourcedirectory, "Turning");

                        templateDirectory = DAT.A.Pfade.pWERKZEUGE_DREHEN;

                        KopiereDateien(sourcedirectory, templateDirectory, "*.tol", replace);
                    }

                } // END: if ((setupmode > 0) && (setupmode < 3))

                // The firmware copy sits outside the mode check and runs in any mode, as long as
                // nothing above has thrown.
                sourcedirectory = Application.StartupPath;
                sourcedirectory = Path.Combine(sourcedirectory, "Templates");
                sourcedirectory = Path.Combine(sourcedirectory, "ProgramData");
                sourcedirectory = Path.Combine(sourcedirectory, "Firmware");


                // Die Template-Firmware-Dateien zu den INI-Dateien kopieren
                pathtofirmware = Path.Combine(DAT.A.IniPath, "Firmware");
                // The firmware target lies in the ini folder, so in mode 1 it is recreated after
                // the ini folder has been deleted.
                CheckAndCopyFirmwareFolder(sourcedirectory, pathtofirmware);
            }
            catch (Exception ex)
            {
                SplashScreen.CloseSplashScreen();
                System.Windows.Forms.MessageBox.Show(ex.Message, "Sorry! (" + MiscUtils.GetCurrentFunctionName(1) + ")", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
            }

            // The license key is saved in its own try, so the save runs even when the setup above
            // failed. Its errors are shown only when DAT.A.Develop is set.
            try
            {
                // Den Lizenzkey in Datei schreiben
                Lizenzierung.LizenzKeySaveToFile(DAT.A.LizenzKey);
            }
            catch (Exception ex)
            {
                if (DAT.A.Develop)
                {
                    SplashScreen.CloseSplashScreen();
                    System.Windows.Forms.MessageBox.Show(ex.Message, "Sorry! (" + MiscUtils.GetCurrentFunctionName(1) + ")", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                }
            }

        } // END: public static void DoSetup(int setupmode)

        /////////////////////////////////////////////////////////////////////////////
        public static void SetDefaultPathFileNames()
        /////////////////////////////////////////////////////////////////////////////
        {
            // Decides whether a portable layout applies, calls SetDefaultPathFileNames_nccad9, and
            // then calls SetPortablePathFileNames when the layout is portable. The order matters:
            // the portable step replaces Pfade, while DefaultPfade keeps the standard set.
            string startWithPath = "";
            string nodeProgramData = "";
            string nodeUsersPublic = "";
            string nodeUser = "";
            Boolean custSetStartupVersion_1 = false;
            Boolean portable = false;

            // For the Setup it is important to know, if there is a portable version of nccad!

            // Check if there is a portable version!
            if (File.Exists(DAT.A.AppStartParamPathFileName))
            {
                // The flag is read from the file that AppStartParamPathFileName names before this
                // call. SetDefaultPathFileNames_nccad9 below reassigns that field, so a later call
                // may read a different file.
                string pFlag = IFH.IniReadValue(DAT.A.AppStartParamPathFileName, "App", "PortableVersion");
                // An empty value or "0" means not portable, and any other number counts as
                // portable. A non-numeric value makes Convert.ToInt32 throw, and with no try here
                // the exception reaches the caller.
                if ((pFlag.Length > 0) && (Convert.ToInt32(pFlag) != 0))
                {
                    // Both the INI flag and DAT.A.DevFlagPortableVersion are needed; either one
                    // alone leaves portable false.
                    if (DAT.A.DevFlagPortableVersion) portable = true;
                }

            }

            if (portable)
            {
                // In portable mode the program node is a fixed subfolder of Program Files rather
                // than the folder the executable runs from.
                startWithPath = Path.Combine( Environment.GetFolderPath(Environment.SpecialFolder.ProgramFiles), "nccad9");
            }
            else
            {
                startWithPath = Application.StartupPath;
            }

            nodeProgramData = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData);
            // The public node is CommonApplicationData when DAT.A.OSversion[0] is below 6, and the
            // PUBLIC environment variable otherwise.
            if (DAT.A.OSversion[0] < 6) nodeUsersPublic = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData);
            else nodeUsersPublic = Environment.GetEnvironmentVariable("PUBLIC");
            // A missing or empty value falls back to the program node, so the public root then
            // lies under the program folder.
            if ((nodeUsersPublic == null) || (nodeUsersPublic.Length <= 0)) nodeUsersPublic = startWithPath;
            nodeUser = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);

            // StartupVersion 1 is passed as the netzwerk argument, which moves the help folder to
            // the executable's folder.
            custSetStartupVersion_1 = (DAT.A.CustSet.StartupVersion == 1);

            // NCCAD-Main
            SetDefaultPathFileNames_nccad9(startWithPath, nodeProgramData, nodeUsersPublic, nodeUser, custSetStartupVersion_1, portable);

            // SetPortablePathFileNames recomputes all of its nodes from the executable's folder
            // and ignores the nodes computed here.
            if (portable) SetPortablePathFileNames();

        } // END: public static void SetDefaultPathFileNames()

        /////////////////////////////////////////////////////////////////////////////
        public static void SetPortablePathFileNames()
        /////////////////////////////////////////////////////////////////////////////
        {
            // Builds the portable nodes from the executable's folder and hands them to
            // SetPortablePathFileNames_nccad9, which ends by making PortablePfade the active
            // Pfade.
            string startWithPath = "";
            string nodeProgramData = "";
            string nodeUsersPublic = "";
            string nodeUser = "";

            startWithPath = Application.StartupPath;
            // With the executable in E:\App, program data goes to E:\App\Portable\ProgramData and
            // public data to E:\App\Portable\Users\Public. The user node lies under the same
            // Portable\Users folder.
            nodeProgramData = Path.Combine(startWithPath, "Portable\\ProgramData");
            nodeUsersPublic = Path.Combine(startWithPath, "Portable\\Users\\Public");
            nodeUser = Path.Combine(startWithPath, "Portable\\Users\\User_nccad\\AppData\\Roaming");

            // NCCAD-Main
            SetPortablePathFileNames_nccad9(startWithPath, nodeProgramData, nodeUsersPublic, nodeUser);

        } // END: public static void SetPortablePathFileNames()

        /////////////////////////////////////////////////////////////////////////////
        public static void SetPortablePathFileNames_nccad9(string nodeProgram, string nodeProgramData, string nodeUsersPublic, string nodeUser)
        /////////////////////////////////////////////////////////////////////////////
        {
            string templateWithPath = Application.StartupPath;

            try
            {
                string sVar = "";

                sVar = nodeProgramData;
                // Machine data sits in a fixed subfolder of nodeProgramData. Below it, the switch
                // picks a folder per OEM and machine type.
                sVar = Path.Combine(sVar, "nccad");

                // The outer switch picks the OEM by DAT.A.OEMmajNccad, and the inner one picks the
                // machine family by DAT.A.OEMminNccad. 2, 21 to 25 and 29 form the milling group,
                // 3, 31 to 35 and 39 form the turning group, and anything else is the default. The
                // folder name and IniFileName always agree, the file being the folder name plus
                // ".ini". For major 9 and unknown majors, the milling and default groups share one
                // folder.
                switch (DAT.A.OEMmajNccad)
                {
                    case 1: // TALVALOR
                        switch (DAT.A.OEMminNccad)
                        {
                            case 2: // Fräsen
                            case 21: // M 20
                            case 22: // M 40
                            case 23: // M 50
                            case 24: // MF 70
                            case 25: // MF 70D
                            case 29: // M 60
                                sVar = Path.Combine(sVar, "nccad8_mill_p");
                                DAT.A.IniFileName = "nccad8_mill_p.ini";
                                break;
                            case 3: // Drehen
                            case 31: // D
                            case 32: // T
                            case 33: // TM
                            case 34: // TMS
                            case 35: // L 3
                            case 39: // L
                                sVar = Path.Combine(sVar, "nccad8_lathe_p");
                                DAT.A.IniFileName = "nccad8_lathe_p.ini";
                                break;
                            default:
                                sVar = Path.Combine(sVar, "nccad8_p");
                                DAT.A.IniFileName = "nccad8_p.ini";
                                break;
                        }
                        break;
                    case 2: // EVTAVEL
                        switch (DAT.A.OEMminNccad)
                        {
                            case 2: // Fräsen
                            case 21: // M 20
                            case 22: // M 40
                            case 23: // M 50
                            case 24: // MF 70
                            case 25: // MF 70D
                            case 29: // M 60
                                sVar = Path.Combine(sVar, "nccad8_mill_w");
                                DAT.A.IniFileName = "nccad8_mill_w.ini";
                                break;
                            case 3: // Drehen
                            case 31: // D
                            case 32: // T
                            case 33: // TM
                            case 34: // TMS
                            case 35: // L 3
                            case 39: // L
                                sVar = Path.Combine(sVar, "nccad8_lathe_w");
                                DAT.A.IniFileName = "nccad8_lathe_w.ini";
                                break;
                            default:
                                sVar = Path.Combine(sVar, "nccad8_w");
                                DAT.A.IniFileName = "nccad8_w.ini";
                                break;
                        }
                        break;
                    case 9: // WeldeRa
                        switch (DAT.A.OEMminNccad)
                        {
                            case 2: // Fräsen
                            case 21: // M 20
                            case 22: // M 40
                            case 23: // M 50
                            case 24: // MF 70
                            case 25: // MF 70D
                            case 29: // M 60
                                sVar = Path.Combine(sVar, "nccad8");
                                DAT.A.IniFileName = "nccad8.ini";
                                break;
                            case 3: // Drehen
                            case 31: // D
                            case 32: // T
                            case 33: // TM
                            case 34: // TMS
                            case 35: // L 3
                            case 39: // L
                                sVar = Path.Combine(sVar, "nccad8_lathe");
                                DAT.A.IniFileName = "nccad8_lathe.ini";
                                break;
                            default:
                                sVar = Path.Combine(sVar, "nccad8");
                                DAT.A.IniFileName = "nccad8.ini";
                                break;
                        }
                        break;
                    default:
                        sVar = Path.Combine(sVar, "nccad8");
                        DAT.A.IniFileName = "nccad8.ini";
                        break;
                }

                // IniPath, IniPathFileName and IniDefaultPath all derive from the folder chosen
                // above, so they change together whenever the OEM codes change.
                DAT.A.IniPath = sVar;
                DAT.A.IniPathFileName = Path.Combine(DAT.A.IniPath, DAT.A.IniFileName);
                DAT.A.IniDefaultPath = Path.Combine(DAT.A.IniPath, "Default");

                // The parameter file has a fixed name inside IniPath, and the AppParam fields
                // start as copies of the InitAppParam fields.
                DAT.A.InitAppParamFilePath = DAT.A.IniPath;
                DAT.A.InitAppParamFileName = "nccad8.prm";
                DAT.A.InitAppParamPathFileName = Path.Combine(DAT.A.InitAppParamFilePath, DAT.A.InitAppParamFileName);

                DAT.A.AppParamFilePath = DAT.A.InitAppParamFilePath;
                DAT.A.AppParamFileName = DAT.A.InitAppParamFileName;
                DAT.A.AppParamPathFileName = DAT.A.InitAppParamPathFileName;

                // The firmware folder, the license file and the tool folders hang off the ini
                // folder, with the license file in its Licence subfolder.
                DAT.A.PortablePfade.pFIRMWARE = Path.Combine(sVar, "Firmware");
                templateWithPath = Path.Combine(sVar, "Licence");
                // Default --> nccad.lic im MAXCODE Verzeichnis
                DAT.A.PortablePfade.pfnLIZENZ = Path.Combine(templateWithPath, "nccad.lic");

                // The milling, turning and printing tool folders are all set, whatever the machine
                // type.
                DAT.A.PortablePfade.pWERKZEUGE = Path.Combine(sVar, "Tools");
                DAT.A.PortablePfade.pWERKZEUGE_FRAESEN = Path.Combine(DAT.A.PortablePfade.pWERKZEUGE, "Milling");
                DAT.A.PortablePfade.pWERKZEUGE_DREHEN = Path.Combine(DAT.A.PortablePfade.pWERKZEUGE, "Turning");
                DAT.A.PortablePfade.pWERKZEUGE_DRUCKEN = Path.Combine(DAT.A.PortablePfade.pWERKZEUGE, "Printing");


                // The user INI lies under nodeUser in a fixed two-level subfolder, separate from
                // the machine ini folder.
                sVar = nodeUser;
                templateWithPath = "nccad";
                templateWithPath = Path.Combine(templateWithPath, "nccad8");
                templateWithPath = Path.Combine(templateWithPath, "nccaduser.ini");
                DAT.A.UserIniFileName = Path.Combine(sVar, templateWithPath);

                sVar = nodeProgram;
                // Here AppStartParamPathFileName is tied to the executable's folder whatever
                // nodeProgram is. This is the file SetDefaultPathFileNames reads the portable flag
                // from when it runs again.
                DAT.A.AppStartParamPathFileName = Path.Combine(Application.StartupPath, "Application.ini");
                // SlavePath.ini and the help, symbols, videos, templates and basic macro folders
                // all hang off nodeProgram.
                DAT.A.PortablePfade.pfnSLAVEPATH = Path.Combine(sVar, "SlavePath.ini");

                DAT.A.PortablePfade.pHILFE = Path.Combine(sVar, "2_Help");
                DAT.A.PortablePfade.pSYMBOLEpfad = Path.Combine(sVar, "Symbols");
                DAT.A.PortablePfade.pLERNVIDEO = Path.Combine(sVar, "Videos");
                DAT.A.PortablePfade.pTemplates = Path.Combine(sVar, "Templates");

                // Each basic macro file has a fixed name in the Makros\Basic folder.
                // SetDeveloperSettings can later redirect this folder and rebuilds the same file
                // names from it.
                templateWithPath = Path.Combine(sVar, "Makros");
                DAT.A.PortablePfade.pMAKROS_BASIC = Path.Combine(templateWithPath, "Basic");
                DAT.A.PortablePfade.pfnMAKROS_G76 = Path.Combine(DAT.A.PortablePfade.pMAKROS_BASIC, "G76.ncm");
                DAT.A.PortablePfade.pfnMAKROS_G77 = Path.Combine(DAT.A.PortablePfade.pMAKROS_BASIC, "G77.ncm");
                DAT.A.PortablePfade.pfnMAKROS_G78 = Path.Combine(DAT.A.PortablePfade.pMAKROS_BASIC, "G78.ncm");
                DAT.A.PortablePfade.pfnMAKROS_BAE_START = Path.Combine(DAT.A.PortablePfade.pMAKROS_BASIC, "BAEstart.ncm");
                DAT.A.PortablePfade.pfnMAKROS_BAE_STOP = Path.Combine(DAT.A.PortablePfade.pMAKROS_BASIC, "BAEstop.ncm");
                DAT.A.PortablePfade.pfnMAKROS_MANUAL_CLOSE = Path.Combine(DAT.A.PortablePfade.pMAKROS_BASIC, "ManualClose.ncm");
                DAT.A.PortablePfade.pfnMAKROS_MANUAL_OPEN = Path.Combine(DAT.A.PortablePfade.pMAKROS_BASIC, "ManualOpen.ncm");
                DAT.A.PortablePfade.pfnMAKROS_PROGRAM_END = Path.Combine(DAT.A.PortablePfade.pMAKROS_BASIC, "ProgramEnd.ncm");
                DAT.A.PortablePfade.pfnMAKROS_PROGRAM_START = Path.Combine(DAT.A.PortablePfade.pMAKROS_BASIC, "ProgramStart.ncm");
                DAT.A.PortablePfade.pfnMAKROS_G65_UP = Path.Combine(DAT.A.PortablePfade.pMAKROS_BASIC, "Up.ncm");
                DAT.A.PortablePfade.pfnMAKROS_G65_DOWN = Path.Combine(DAT.A.PortablePfade.pMAKROS_BASIC, "Down.ncm");

                // The scan software path is set to the Program Files folder itself, not a
                // subfolder of it.
                DAT.A.PortablePfade.pfnS3D_SCAN3DSOFTWAREPFAD = Environment.GetFolderPath(Environment.SpecialFolder.ProgramFiles);

                // Public data goes under nodeUsersPublic in a fixed two-level subfolder, with
                // MILL, PRINT, SCAN, TURN and GLOBAL beneath it.
                sVar = nodeUsersPublic;
                sVar = Path.Combine(sVar, "WeldeRa");
                sVar = Path.Combine(sVar, "nccad");
                DAT.A.PortablePfade.pPublicPathRoot = sVar;
                templateWithPath = Path.Combine(sVar, "MILL");
                DAT.A.PortablePfade.pPublicPathRootMilling = templateWithPath;

                // The CAD, CNC, DXF and HPGL default folders follow MILL for milling machines and
                // TURN for turning machines. pSERVICE_DATEIEN is set only in the milling case and
                // otherwise keeps its previous value.
                if (DAT.A.IsDrehBank == false)
                {
                    DAT.A.PortablePfade.pCADpfad = templateWithPath;
                    DAT.A.PortablePfade.pCNCpfad = templateWithPath;
                    DAT.A.PortablePfade.pDXFpfad = Path.Combine(templateWithPath, @"2_Beispiele_Examples\DXF");
                    DAT.A.PortablePfade.pHPGLpfad = Path.Combine(templateWithPath, @"2_Beispiele_Examples\HPGL");
                    DAT.A.PortablePfade.pSERVICE_DATEIEN = Path.Combine(templateWithPath, "Inbetriebnahme_Startup");
                }

                templateWithPath = Path.Combine(sVar, "PRINT");
                DAT.A.PortablePfade.pPublicPathRootPrinting = templateWithPath;

                templateWithPath = Path.Combine(sVar, "SCAN");
                DAT.A.PortablePfade.pPublicPathRootScanning = templateWithPath;
                // Scan projects and probed surfaces live under SCAN whatever the machine type.
                DAT.A.PortablePfade.pS3D_SCANPROJEKTESPEICHERPFAD = Path.Combine(templateWithPath, "1_Eigene_MyProjects");
                DAT.A.PortablePfade.pABTASTPfad = Path.Combine(templateWithPath, "Surfaces");

                templateWithPath = Path.Combine(sVar, "TURN");
                DAT.A.PortablePfade.pPublicPathRootTurning = templateWithPath;

                if (DAT.A.IsDrehBank == true)
                {
                    DAT.A.PortablePfade.pCADpfad = templateWithPath;
                    DAT.A.PortablePfade.pCNCpfad = templateWithPath;
                    DAT.A.PortablePfade.pDXFpfad = Path.Combine(templateWithPath, @"2_Beispiele_Examples\DXF");
                    DAT.A.PortablePfade.pHPGLpfad = Path.Combine(templateWithPath, @"2_Beispiele_Examples\HPGL");
                }

                templateWithPath = Path.Combine(sVar, "GLOBAL");
                DAT.A.PortablePfade.pPublicPathRootGlobal = templateWithPath;

                // The STL folder is stored twice with the same value, as pSTLpfad and
                // pPublicPathRootGlobalStl.
                DAT.A.PortablePfade.pSTLpfad = Path.Combine(templateWithPath, "STL");
                DAT.A.PortablePfade.pPublicPathRootGlobalStl = DAT.A.PortablePfade.pSTLpfad;
                DAT.A.PortablePfade.pBILDERpfad = Path.Combine(templateWithPath, "Bilder_Pictures");
                // Individual macros sit under GLOBAL\Makros\Individual, apart from the basic
                // macros under the program node.
                DAT.A.PortablePfade.pMAKROS_INDIVIDUAL = Path.Combine(templateWithPath, @"Makros\Individual");
                DAT.A.PortablePfade.pfnMAKROS_ARBEITSPROGRAMM = Path.Combine(DAT.A.PortablePfade.pMAKROS_INDIVIDUAL, "Makro_Arbeitsprogramm.knc");
                DAT.A.PortablePfade.pfnMAKROS_MAKRO_1 = Path.Combine(DAT.A.PortablePfade.pMAKROS_INDIVIDUAL, "Makro_1.ncm");
                DAT.A.PortablePfade.pfnMAKROS_MAKRO_2 = Path.Combine(DAT.A.PortablePfade.pMAKROS_INDIVIDUAL, "Makro_2.ncm");
                DAT.A.PortablePfade.pfnMAKROS_MAKRO_3 = Path.Combine(DAT.A.PortablePfade.pMAKROS_INDIVIDUAL, "Makro_3.ncm");
                DAT.A.PortablePfade.pfnMAKROS_MAKRO_PROJEKT = Path.Combine(DAT.A.PortablePfade.pMAKROS_INDIVIDUAL, "MakroProjekt.mpr");
                DAT.A.PortablePfade.pfnMAKROS_MASTER_MAKRO = Path.Combine(DAT.A.PortablePfade.pMAKROS_INDIVIDUAL, "Master_Makro.ncm");

                // The bug print and log files go to the current user's desktop.
                DAT.A.PortablePfade.pfnBugPrintPathFileName = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory), "BugPrint.txt");
                DAT.A.PortablePfade.pfnLogFilePathFileName = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory), "nccad9.log");

                DAT.A.PortablePfade.UseIndividualPathes = false;

                // Pfad und Datei für die Ausgabe mit M600
                DAT.A.pfnAusgabePfadM600 = Path.Combine(Application.StartupPath, "AusgabeCNC.csv");

            }
            catch (Exception ex)
            {
                // After the error is reported, the finally block below still publishes the partly
                // filled set.
                System.Windows.Forms.MessageBox.Show(ex.Message, "Sorry! (" + MiscUtils.GetCurrentFunctionName(1) + ")", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
            }
            finally
            {
                // Pfade becomes PortablePfade even after an exception, so the fields set before
                // the failure take effect alongside whatever the remaining fields held before.
                DAT.A.Pfade = DAT.A.PortablePfade; // KOSY_UTIL
            }

        } // END: public static void SetPortablePathFileNames_nccad9(string nodeProgram, string nodeProgramData, string nodeUsersPublic, string nodeUser)

        /////////////////////////////////////////////////////////////////////////////
        public static void SetDefaultPathFileNames_nccad8_old()
        /////////////////////////////////////////////////////////////////////////////
        {
            // NCCAD8-Main
            DAT.A.AppStartParamPathFileName = Path.Combine(Application.StartupPath, "Application.ini");
            // A smaller variant of the path setup: fixed folders under CommonApplicationData and
            // ApplicationData, no OEM switch, and the license file next to the executable. The
            // slave and license paths are written to both InitPfade and Pfade.
            DAT.A.InitPfade.pfnSLAVEPATH = Path.Combine(Application.StartupPath, "SlavePath.ini");
            DAT.A.Pfade.pfnSLAVEPATH =  DAT.A.InitPfade.pfnSLAVEPATH;

            DAT.A.UserIniFileName = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), @"nccad\nccad8\nccaduser.ini");

            // IniPath ends with a directory separator here, unlike in
            // SetDefaultPathFileNames_nccad9, and Path.Combine below works either way.
            DAT.A.IniPath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), @"nccad\nccad8\");
            DAT.A.IniFileName = "nccad8.ini";
            DAT.A.IniPathFileName = Path.Combine(DAT.A.IniPath, DAT.A.IniFileName);
            DAT.A.IniDefaultPath = Path.Combine(DAT.A.IniPath, @"Default\");

            DAT.A.InitAppParamFilePath = DAT.A.IniPath;
            DAT.A.InitAppParamFileName = "nccad8.prm";
            DAT.A.InitAppParamPathFileName = Path.Combine(DAT.A.InitAppParamFilePath, DAT.A.InitAppParamFileName);

            DAT.A.AppParamFilePath = DAT.A.InitAppParamFilePath;
            DAT.A.AppParamFileName = DAT.A.InitAppParamFileName;
            DAT.A.AppParamPathFileName = Path.Combine(DAT.A.AppParamFilePath, DAT.A.AppParamFileName);

            // Default --> nccad.lic im Programmverzeichnis
            DAT.A.InitPfade.pfnLIZENZ = Path.Combine(Application.StartupPath, "nccad.lic");

            DAT.A.Pfade.pfnLIZENZ = DAT.A.InitPfade.pfnLIZENZ;

        } // END: public static void SetDefaultPathFileNames_nccad8_old()


        /////////////////////////////////////////////////////////////////////////////
        public static void SetDefaultPathFileNames_nccad9(string nodeProgram, string nodeProgramData, string nodeUsersPublic, string nodeUser, Boolean netzwerk, Boolean portable)
        /////////////////////////////////////////////////////////////////////////////
        {
            // startWithPath here is always the executable's folder, independent of the nodeProgram
            // argument. In portable mode the caller passes a Program Files folder as nodeProgram,
            // so the two differ.
            string startWithPath=Application.StartupPath;
            string templateWithPath = Application.StartupPath;

            try
            {
                string sVar = "";

                sVar = nodeProgramData;
                sVar = Path.Combine(sVar, "nccad");

                // This is the same OEM and machine-family selection as in
                // SetPortablePathFileNames_nccad9, with the same folder and file names, so a
                // change to one switch needs the same change in the other.
                switch (DAT.A.OEMmajNccad)
                {
                    case 1: // TALVALOR
                        switch (DAT.A.OEMminNccad)
                        {
                            case 2: // Fräsen
                            case 21: // M 20
                            case 22: // M 40
                            case 23: // M 50
                            case 24: // MF 70
                            case 25: // MF 70D
                            case 29: // M 60
                                sVar = Path.Combine(sVar, "nccad8_mill_p");
                                DAT.A.IniFileName = "nccad8_mill_p.ini";
                                break;
                            case 3: // Drehen
                            case 31: // D
                            case 32: // T
                            case 33: // TM
                            case 34: // TMS
                            case 35: // L 3
                            case 39: // L
                                sVar = Path.Combine(sVar, "nccad8_lathe_p");
                                DAT.A.IniFileName = "nccad8_lathe_p.ini";
                                break;
                            default:
                                sVar = Path.Combine(sVar, "nccad8_p");
                                DAT.A.IniFileName = "nccad8_p.ini";
                                break;
                        }
                        break;
                    case 2: // EVTAVEL
                        switch (DAT.A.OEMminNccad)
                        {
                            case 2: // Fräsen
                            case 21: // M 20
                            case 22: // M 40
                            case 23: // M 50
                            case 24: // MF 70
                            case 25: // MF 70D
                            case 29: // M 60
                                sVar = Path.Combine(sVar, "nccad8_mill_w");
                                DAT.A.IniFileName = "nccad8_mill_w.ini";
                                break;
                            case 3: // Drehen
                            case 31: // D
                            case 32: // T
                            case 33: // TM
                            case 34: // TMS
                            case 35: // L 3
                            case 39: // L
                                sVar = Path.Combine(sVar, "nccad8_lathe_w");
                                DAT.A.IniFileName = "nccad8_lathe_w.ini";
                                break;
                            default:
                                sVar = Path.Combine(sVar, "nccad8_w");
                                DAT.A.IniFileName = "nccad8_w.ini";
                                break;
                        }
                        break;
                    case 9: // WeldeRa
                        switch (DAT.A.OEMminNccad)
                        {
                            case 2: // Fräsen
                            case 21: // M 20
                            case 22: // M 40
                            case 23: // M 50
                            case 24: // MF 70
                            case 25: // MF 70D
                            case 29: // M 60
                                sVar = Path.Combine(sVar, "nccad8");
                                DAT.A.IniFileName = "nccad8.ini";
                                break;
                            case 3: // Drehen
                            case 31: // D
                            case 32: // T
                            case 33: // TM
                            case 34: // TMS
                            case 35: // L 3
                            case 39: // L
                                sVar = Path.Combine(sVar, "nccad8_lathe");
                                DAT.A.IniFileName = "nccad8_lathe.ini";
                                break;
                            default:
                                sVar = Path.Combine(sVar, "nccad8");
                                DAT.A.IniFileName = "nccad8.ini";
                                break;
                        }
                        break;
                    default:
                        sVar = Path.Combine(sVar, "nccad8");
                        DAT.A.IniFileName = "nccad8.ini";
                        break;
                }

                DAT.A.IniPath = sVar;
                DAT.A.IniPathFileName = Path.Combine(DAT.A.IniPath, DAT.A.IniFileName);
                DAT.A.IniDefaultPath = Path.Combine(DAT.A.IniPath, "Default");

                DAT.A.InitAppParamFilePath = DAT.A.IniPath;
                DAT.A.InitAppParamFileName = "nccad8.prm";
                DAT.A.InitAppParamPathFileName = Path.Combine(DAT.A.InitAppParamFilePath, DAT.A.InitAppParamFileName);

                DAT.A.AppParamFilePath = DAT.A.InitAppParamFilePath;
                DAT.A.AppParamFileName = DAT.A.InitAppParamFileName;
                DAT.A.AppParamPathFileName = DAT.A.InitAppParamPathFileName;

                // These fields go to InitPfade, which the finally block assigns to DefaultPfade
                // and, outside portable mode, also to Pfade.
                DAT.A.InitPfade.pFIRMWARE = Path.Combine(sVar, "Firmware");
                templateWithPath = Path.Combine(sVar, "Licence");
                // Default --> nccad.lic im MAXCODE Verzeichnis
                DAT.A.InitPfade.pfnLIZENZ = Path.Combine(templateWithPath, "nccad.lic");

                DAT.A.InitPfade.pWERKZEUGE = Path.Combine(sVar, "Tools");
                DAT.A.InitPfade.pWERKZEUGE_FRAESEN = Path.Combine(DAT.A.InitPfade.pWERKZEUGE, "Milling");
                DAT.A.InitPfade.pWERKZEUGE_DREHEN = Path.Combine(DAT.A.InitPfade.pWERKZEUGE, "Turning");
                DAT.A.InitPfade.pWERKZEUGE_DRUCKEN = Path.Combine(DAT.A.InitPfade.pWERKZEUGE, "Printing");


                sVar = nodeUser;
                templateWithPath = "nccad";
                templateWithPath = Path.Combine(templateWithPath, "nccad8");
                templateWithPath = Path.Combine(templateWithPath, "nccaduser.ini");

                DAT.A.UserIniFileName = Path.Combine(sVar, templateWithPath);

                sVar = nodeProgram;
                // In portable mode Application.ini is looked for in nodeProgram, otherwise next to
                // the executable. SetPortablePathFileNames_nccad9 later sets it back to the
                // executable's folder.
                if (portable)  DAT.A.AppStartParamPathFileName = Path.Combine(sVar, "Application.ini"); 
                else DAT.A.AppStartParamPathFileName = Path.Combine(startWithPath, "Application.ini");
                 
                DAT.A.InitPfade.pfnSLAVEPATH = Path.Combine(sVar, "SlavePath.ini");

                //////////////////////////////////////////////////////////////////////////
                // Verzeichnis für die Dateien, die von der Software selber verwendet werden
                //////////////////////////////////////////////////////////////////////////
                if (netzwerk)  DAT.A.InitPfade.pHILFE = Path.Combine(startWithPath, "2_Help");
                else DAT.A.InitPfade.pHILFE = Path.Combine(sVar, "2_Help");
                // The help folder chosen just above uses startWithPath when netzwerk is true and
                // nodeProgram otherwise. Outside portable mode both are the executable's folder,
                // so the flag changes the result only in portable mode.
                DAT.A.InitPfade.pSYMBOLEpfad = Path.Combine(sVar, "Symbols");
                DAT.A.InitPfade.pLERNVIDEO = Path.Combine(sVar, "Videos");
                DAT.A.InitPfade.pTemplates = Path.Combine(sVar, "Templates");

                templateWithPath = Path.Combine(sVar, "Makros");
                DAT.A.InitPfade.pMAKROS_BASIC = Path.Combine(templateWithPath, "Basic");
                DAT.A.InitPfade.pfnMAKROS_G76 = Path.Combine(DAT.A.InitPfade.pMAKROS_BASIC, "G76.ncm");
                DAT.A.InitPfade.pfnMAKROS_G77 = Path.Combine(DAT.A.InitPfade.pMAKROS_BASIC, "G77.ncm");
                DAT.A.InitPfade.pfnMAKROS_G78 = Path.Combine(DAT.A.InitPfade.pMAKROS_BASIC, "G78.ncm");
                DAT.A.InitPfade.pfnMAKROS_BAE_START = Path.Combine(DAT.A.InitPfade.pMAKROS_BASIC, "BAEstart.ncm");
                DAT.A.InitPfade.pfnMAKROS_BAE_STOP = Path.Combine(DAT.A.InitPfade.pMAKROS_BASIC, "BAEstop.ncm");
                DAT.A.InitPfade.pfnMAKROS_MANUAL_CLOSE = Path.Combine(DAT.A.InitPfade.pMAKROS_BASIC, "ManualClose.ncm");
                DAT.A.InitPfade.pfnMAKROS_MANUAL_OPEN = Path.Combine(DAT.A.InitPfade.pMAKROS_BASIC, "ManualOpen.ncm");
                DAT.A.InitPfade.pfnMAKROS_PROGRAM_END = Path.Combine(DAT.A.InitPfade.pMAKROS_BASIC, "ProgramEnd.ncm");
                DAT.A.InitPfade.pfnMAKROS_PROGRAM_START = Path.Combine(DAT.A.InitPfade.pMAKROS_BASIC, "ProgramStart.ncm");
                DAT.A.InitPfade.pfnMAKROS_G65_UP = Path.Combine(DAT.A.InitPfade.pMAKROS_BASIC, "Up.ncm");
                DAT.A.InitPfade.pfnMAKROS_G65_DOWN = Path.Combine(DAT.A.InitPfade.pMAKROS_BASIC, "Down.ncm");




                DAT.A.InitPfade.pfnS3D_SCAN3DSOFTWAREPFAD = Environment.GetFolderPath(Environment.SpecialFolder.ProgramFiles);

                sVar = nodeUsersPublic;
                sVar = Path.Combine(sVar, "WeldeRa");
                sVar = Path.Combine(sVar, "nccad");
                // DoSetup does not read pPublicPathRoot. It computes the public root itself and
                // overwrites the per-folder public fields on Pfade.
                DAT.A.InitPfade.pPublicPathRoot = sVar;
                templateWithPath = Path.Combine(sVar, "MILL");
                DAT.A.InitPfade.pPublicPathRootMilling = templateWithPath;

                // As in the portable variant, the CAD, CNC, DXF and HPGL folders follow MILL or
                // TURN by machine type, and pSERVICE_DATEIEN is set only for milling.
                if (DAT.A.IsDrehBank == false)
                {
                    DAT.A.InitPfade.pCADpfad = templateWithPath;
                    DAT.A.InitPfade.pCNCpfad = templateWithPath;
                    DAT.A.InitPfade.pDXFpfad = Path.Combine(templateWithPath, @"2_Beispiele_Examples\DXF");
                    DAT.A.InitPfade.pHPGLpfad = Path.Combine(templateWithPath, @"2_Beispiele_Examples\HPGL");
                    DAT.A.InitPfade.pSERVICE_DATEIEN = Path.Combine(templateWithPath, "Inbetriebnahme_Startup");
                }

                templateWithPath = Path.Combine(sVar, "PRINT");
                DAT.A.InitPfade.pPublicPathRootPrinting = templateWithPath;

                templateWithPath = Path.Combine(sVar, "SCAN");
                DAT.A.InitPfade.pPublicPathRootScanning = templateWithPath;
                DAT.A.InitPfade.pS3D_SCANPROJEKTESPEICHERPFAD = Path.Combine(templateWithPath, "1_Eigene_MyProjects");
                DAT.A.InitPfade.pABTASTPfad = Path.Combine(templateWithPath, "Surfaces");

                templateWithPath = Path.Combine(sVar, "TURN");
                DAT.A.InitPfade.pPublicPathRootTurning = templateWithPath;

                if (DAT.A.IsDrehBank == true)
                {
                    DAT.A.InitPfade.pCADpfad = templateWithPath;
                    DAT.A.InitPfade.pCNCpfad = templateWithPath;
                    DAT.A.InitPfade.pDXFpfad = Path.Combine(templateWithPath, @"2_Beispiele_Examples\DXF");
                    DAT.A.InitPfade.pHPGLpfad = Path.Combine(templateWithPath, @"2_Beispiele_Examples\HPGL");
                }

                templateWithPath = Path.Combine(sVar, "GLOBAL");
                DAT.A.InitPfade.pPublicPathRootGlobal = templateWithPath;

                DAT.A.InitPfade.pSTLpfad = Path.Combine(templateWithPath, "STL");
                DAT.A.InitPfade.pPublicPathRootGlobalStl = DAT.A.InitPfade.pSTLpfad;
                DAT.A.InitPfade.pBILDERpfad = Path.Combine(templateWithPath, "Bilder_Pictures");
                DAT.A.InitPfade.pMAKROS_INDIVIDUAL = Path.Combine(templateWithPath, @"Makros\Individual");
                DAT.A.InitPfade.pfnMAKROS_ARBEITSPROGRAMM = Path.Combine(DAT.A.InitPfade.pMAKROS_INDIVIDUAL, "Makro_Arbeitsprogramm.knc");
                DAT.A.InitPfade.pfnMAKROS_MAKRO_1 = Path.Combine(DAT.A.InitPfade.pMAKROS_INDIVIDUAL, "Makro_1.ncm");
                DAT.A.InitPfade.pfnMAKROS_MAKRO_2 = Path.Combine(DAT.A.InitPfade.pMAKROS_INDIVIDUAL, "Makro_2.ncm");
                DAT.A.InitPfade.pfnMAKROS_MAKRO_3 = Path.Combine(DAT.A.InitPfade.pMAKROS_INDIVIDUAL, "Makro_3.ncm");
                DAT.A.InitPfade.pfnMAKROS_MAKRO_PROJEKT = Path.Combine(DAT.A.InitPfade.pMAKROS_INDIVIDUAL, "MakroProjekt.mpr");
                DAT.A.InitPfade.pfnMAKROS_MASTER_MAKRO = Path.Combine(DAT.A.InitPfade.pMAKROS_INDIVIDUAL, "Master_Makro.ncm");

                DAT.A.InitPfade.pfnBugPrintPathFileName = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory), "BugPrint.txt");
                DAT.A.InitPfade.pfnLogFilePathFileName = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory), "nccad9.log");

                DAT.A.InitPfade.UseIndividualPathes = false;

                // Pfad und Datei für die Ausgabe mit M600
                if(portable) DAT.A.pfnAusgabePfadM600 = Path.Combine(nodeProgram, "AusgabeCNC.csv");
                else DAT.A.pfnAusgabePfadM600 = Path.Combine(Application.StartupPath, "AusgabeCNC.csv");
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message, "Sorry! (" + MiscUtils.GetCurrentFunctionName(1) + ")", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
            }
            finally
            {
                // In portable mode only DefaultPfade receives this set, leaving Pfade for
                // SetPortablePathFileNames to fill. Otherwise both receive it, even after an
                // exception partway through.
                if (portable)
                {
                    DAT.A.DefaultPfade = DAT.A.InitPfade;
                }
                else
                {
                    DAT.A.Pfade = DAT.A.InitPfade;
                    DAT.A.DefaultPfade = DAT.A.InitPfade;
                }
            }


        } // END: public static void SetDefaultPathFileNames_nccad9(string nodeProgram, string nodeProgramData, string nodeUsersPublic, string nodeUser, Boolean netzwerk, Boolean portable)

        /////////////////////////////////////////////////////////////////////////////
        static Int32 DeleteDirectory(string delDirectory, Boolean subfolder)
        /////////////////////////////////////////////////////////////////////////////
        {
            // Deletes a directory and reports the outcome: 1 when deleted, 0 when not present, and
            // -1 on an exception, such as a non-empty folder with subfolder false. The start value
            // -2 is always overwritten before the return.
            Int32 retVal = -2;

            try
            {
                if (Directory.Exists(delDirectory) == true)
                {
                    Directory.Delete(delDirectory, subfolder);
                    retVal = 1;
                }
                else
                {
                    retVal = 0;
                }
            }
            catch (Exception ex)
            {
                retVal = -1;
                if (DAT.A.Develop) System.Windows.Forms.MessageBox.Show(ex.Message, "Sorry! (" + MiscUtils.GetCurrentFunctionName(1) + ")", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
            }

            return (retVal);

        } // END: static Int32 DeleteDirectory(string delDirectory, Boolean subfolder)

        /////////////////////////////////////////////////////////////////////////////
        public static void MaschinenPfadeAnpassen(string tauschVerzeichnis, string austauschPfad)
        /////////////////////////////////////////////////////////////////////////////
        {
            // Rewrites the machine list in each *.prm file at the top level of tauschVerzeichnis
            // so the listed machine files point into austauschPfad. The files are changed where
            // they are.
            try
            {
                DirectoryInfo tauschDir = new DirectoryInfo(tauschVerzeichnis);

                FileInfo[] prmFiles = tauschDir.GetFiles("*.prm");

                foreach (FileInfo prmFile in prmFiles)
                {
                    // ReplaceMachinePath has no catch of its own, so an exception in one file ends
                    // the loop here and later files stay unchanged.
                    ReplaceMachinePath(prmFile.FullName, austauschPfad);
                }
            }
            catch (Exception ex)
            {
                SplashScreen.CloseSplashScreen();
                System.Windows.Forms.MessageBox.Show(ex.Message, "Sorry! (" + MiscUtils.GetCurrentFunctionName(1) + ")", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
            }
        } // END: public static void MaschinenPfadeAnpassen(string tauschVerzeichnis, string austauschPfad)


        /////////////////////////////////////////////////////////////////////////////
        private static void ReplaceMachinePath(string dateiPfadName, string austauschPfad)
        /////////////////////////////////////////////////////////////////////////////
        {
            // Writes directly into the file through IFH calls, touching only the ListedMachines
            // section, rather than loading and saving the whole state.
            IFH iFile = new IFH();
            string sectionName = "";
            string fileName = "";

            sectionName = "ListedMachines";
            // ActiveMachine is set to 1 both in DAT.A and in the file before the list is
            // processed, so each rewritten file selects its first machine.
            DAT.A.ActiveMachineIndex = 1;
            iFile.SavePrivateIniString(sectionName, "ActiveMachine", DAT.A.ActiveMachineIndex.ToString(), dateiPfadName);

            // Entries 1 to DAT.A.MaxActiveMachines inclusive are read as Machine1, Machine2 and so
            // on, so DAT.A.ListedMachineFiles needs room for index MaxActiveMachines.
            for (int i = 1; i <= DAT.A.MaxActiveMachines; i++)
            {
                DAT.A.ListedMachineFiles[i] = IFH.GetPrivateIniStringPath(dateiPfadName, sectionName, "Machine" + i.ToString(), "", DAT.A.ListedMachineFiles[i]);
                fileName = Path.GetFileName(DAT.A.ListedMachineFiles[i]);
                // Names of four characters or fewer are not written back to the file, though the
                // array keeps the value just read.
                if ((fileName != null) && (fileName.Length > 4))
                {
                    // For example, Machine3 = C:\Old\Mill.prm with austauschPfad D:\Cfg becomes
                    // D:\Cfg\Mill.prm in both the array and the file.
                    fileName = Path.Combine(austauschPfad, fileName);
                    DAT.A.ListedMachineFiles[i] = fileName;
                    iFile.SavePrivateIniString(sectionName, "Machine" + i.ToString(), DAT.A.ListedMachineFiles[i], dateiPfadName);
                }
            }

        } // END: private static void ReplaceMachinePath(string dateiPfadName, string austauschPfad)

        /////////////////////////////////////////////////////////////////////////////
        private static void MakeBackup(string sourceDirectory)
        /////////////////////////////////////////////////////////////////////////////
        {
            string target;

            // The backup is a sibling folder named after the full source path with "_BAK_" and the
            // current time appended, so C:\Data\Cfg becomes C:\Data\Cfg_BAK_ followed by the time
            // stamp.
            target = Path.GetFullPath(sourceDirectory);
            target += "_BAK_";
            target += DateTime.Now.ToString("yyyy-MM-dd-HH-mm-sss");

            try
            {
                CopyDirectory(sourceDirectory, target);
            }
            catch (Exception ex)
            {
                if (DAT.A.Develop) System.Windows.Forms.MessageBox.Show(ex.Message, "Sorry!", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                // The rethrow lets DoSetup skip the deletion that follows a backup.
                throw;
            }

        } // END: private static void MakeBackup(string sourceDirectory)

        /////////////////////////////////////////////////////////////////////////////
        private static void CopyDirectory(string dirSource, string dirTarget)
        /////////////////////////////////////////////////////////////////////////////
        {
            // This copy is recursive: the target is created if missing, subfolders are copied
            // first by calling this method again, and then the files are copied, each overwriting
            // a file of the same name.
            try
            {
                if (Directory.Exists(dirTarget) == false) Directory.CreateDirectory(dirTarget);

                foreach (string directory in Directory.GetDirectories(dirSource))
                {
                    CopyDirectory(directory, dirTarget + "\\" + Path.GetFileName(directory));
                }

                foreach (string file in Directory.GetFiles(dirSource))
                {
                    File.Copy(file, dirTarget + "\\" + Path.GetFileName(file), true);
                }
            }
            catch (Exception)
            {
                // The catch only rethrows, so any failure leaves a partial copy and reaches
                // MakeBackup.
                throw;
            }

        } // END: private static void CopyDirectory(string dirSource, string dirTarget)


        /////////////////////////////////////////////////////////////////////////////
        public static void DeleteDirectory(string directory)
        /////////////////////////////////////////////////////////////////////////////
        {
            // Files are deleted first with their attributes reset, because Directory.Delete with
            // recursive true can fail on read-only files. Errors are reported only when
            // DAT.A.Develop is set.
            try
            {
                // Dieses Unterverzeichnis muss leer sein!
                DeleteAllFiles(directory, true);
                Directory.Delete(directory, true);
            }
            catch (Exception ex)
            {
                if (DAT.A.Develop)
                {
                    SplashScreen.CloseSplashScreen();
                    System.Windows.Forms.MessageBox.Show(ex.Message, "Sorry! (" + MiscUtils.GetCurrentFunctionName(1) + ")", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                }
            }

        } // END: public static void DeleteDirectory(string directory)

        /////////////////////////////////////////////////////////////////////////////
        public static void DeleteAllFiles(string directory, Boolean alsoForSubfolders)
        /////////////////////////////////////////////////////////////////////////////
        {
            // Resets each file's attributes to Normal before deleting it, so read-only files are
            // removed too. With alsoForSubfolders set, it descends into every subfolder but leaves
            // the folders themselves in place.
            try
            {
                string[] files = Directory.GetFiles(directory);

                foreach (string file in files)
                {
                    File.SetAttributes(file, FileAttributes.Normal);
                    File.Delete(file);
                }

                if (alsoForSubfolders)
                {
                    files = Directory.GetDirectories(directory);

                    foreach (string file in files)
                    {
                        // Each recursive call has its own catch, so a failure deep in one
                        // subfolder does not stop the remaining subfolders at this level. A
                        // failure among this folder's own files does skip them.
                        DeleteAllFiles(file, alsoForSubfolders);
                    }
                }
            }
            catch (Exception ex)
            {
                if (DAT.A.Develop)
                {
                    SplashScreen.CloseSplashScreen();
                    System.Windows.Forms.MessageBox.Show(ex.Message, "Sorry! (" + MiscUtils.GetCurrentFunctionName(1) + ")", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                }
            }

        } // END: public static void DeleteAllFiles(string directory, Boolean alsoForSubfolders)


        /////////////////////////////////////////////////////////////////////////////
        public static Boolean CheckCmdLineLanguage(ref string language)
        /////////////////////////////////////////////////////////////////////////////
        {
            // Returns true only for /lang= with D, GB or F, ignoring case and surrounding blanks.
            // language is cleared first and otherwise holds the trimmed, upper-cased value, even
            // when that value was rejected.
            Boolean ret = false;
            string text = "";
            language = string.Empty;

            try
            {
                for (int i = 1; i < DAT.A.KommandoZeilenArgumente.Length; i++)
                {
                    if (DAT.A.KommandoZeilenArgumente[i].ToLower().StartsWith("/lang="))
                    {
                        text = DAT.A.KommandoZeilenArgumente[i];
                        // Six characters is the length of "/lang=". "/lang=gb" gives "gb" and then
                        // "GB", which is accepted, while "/lang=en" yields "EN", a warning and
                        // false.
                        text = text.Remove(0, 6);

                        try
                        {
                            language = text.Trim();
                            language = language.ToUpperInvariant();

                            if (language.Equals("D") || language.Equals("GB") || language.Equals("F"))
                            {
                                ret = true;
                            }
                            else
                            {
                                ret = false;
                                System.Windows.Forms.MessageBox.Show("Der Wert für den Kommandozeilenparameter\r\n" + DAT.A.KommandoZeilenArgumente[i] + "\r\nist unzulässig!", "Kommandozeilenparameter unzulässig!", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
                            }
                        }
                        catch (Exception ex)
                        {
                            SplashScreen.CloseSplashScreen();
                            System.Windows.Forms.MessageBox.Show("Problem bei der Verarbeitung des Kommandozeilenparameters\r\n" + DAT.A.KommandoZeilenArgumente[i] + "\r\n" + ex.Message, "Kommandozeilenparameter unzulässig!", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
                        }

                        break;
                    }
                }
            }
            catch (Exception ex)
            {
                ret = false;
                SplashScreen.CloseSplashScreen();
                System.Windows.Forms.MessageBox.Show("Problem bei der Verarbeitung der Kommandozeilenparameter\r\n" + ex.Message, "Kommandozeilenparameter-Problem!", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
            }

            return (ret);

        } // END: public static bool CheckCmdLineLanguage(ref string language)


        /////////////////////////////////////////////////////////////////////////////
        public static Int32 CheckCmdLineTouchScreen(int touchScreenMode)
        /////////////////////////////////////////////////////////////////////////////
        {
            // Returns the parsed /touch= value when it is zero or more. Otherwise it returns the
            // touchScreenMode passed in, which also serves as the default when the switch is
            // absent.
            string text = "";
            int tsm = 0;

            // When all bits of DAT.A.keyCTRL are set in DAT.A.GlobalFlag, the command line is
            // ignored and the input value is returned unchanged. The same check guards the
            // customer, demo and sub-customer readers and the developer settings getters.
            if ((DAT.A.GlobalFlag & DAT.A.keyCTRL) == DAT.A.keyCTRL) return touchScreenMode;

            try
            {
                for (int i = 1; i < DAT.A.KommandoZeilenArgumente.Length; i++)
                {
                    if (DAT.A.KommandoZeilenArgumente[i].ToLower().StartsWith("/touch="))
                    {
                        text = DAT.A.KommandoZeilenArgumente[i];
                        // "/touch=" is seven characters, so "/touch=2" yields 2, while "/touch=-1"
                        // shows a warning and keeps the input value.
                        text = text.Remove(0, 7);

                        try
                        {
                            // Convert.ToInt32 throws on text such as "x" or on values beyond the
                            // Int32 range, which the inner catch reports, and touchScreenMode then
                            // stays as passed in.
                            tsm = System.Convert.ToInt32(text);

                            if (tsm >= 0)
                            {
                                touchScreenMode = tsm;
                            }
                            else
                            {
                                System.Windows.Forms.MessageBox.Show("Der Wert für den Kommandozeilenparameter\r\n" + DAT.A.KommandoZeilenArgumente[i] + "\r\nist unzulässig!", "Kommandozeilenparameter unzulässig!", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
                            }
                        }
                        catch (Exception ex)
                        {
                            SplashScreen.CloseSplashScreen();
                            System.Windows.Forms.MessageBox.Show("Problem bei der Verarbeitung des Kommandozeilenparameters\r\n" + DAT.A.KommandoZeilenArgumente[i] + "\r\n" + ex.Message, "Kommandozeilenparameter unzulässig!", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
                        }

                        break;
                    }
                }
            }
            catch (Exception ex)
            {
                SplashScreen.CloseSplashScreen();
                System.Windows.Forms.MessageBox.Show("Problem bei der Verarbeitung der Kommandozeilenparameter\r\n" + ex.Message, "Kommandozeilenparameter-Problem!", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
            }


            return (touchScreenMode);

        } // END:  public static Int32 CheckCmdLineTouchScreen(int touchScreenMode)


        /////////////////////////////////////////////////////////////////////////////
        public static Boolean CheckCmdLineLicence(out string licpath)
        /////////////////////////////////////////////////////////////////////////////
        {
            // Reads /lic= from Environment.GetCommandLineArgs and returns true only when the
            // trimmed path names an existing file. licpath holds the text even when it is
            // rejected, and is empty when the switch is absent.
            Boolean ret = false;
            string[] args;
            string text = "";
            licpath = string.Empty;

            try
            {
                args = System.Environment.GetCommandLineArgs();

                for (int i = 1; i < args.Length; i++)
                {
                    if (args[i].ToLower().StartsWith("/lic="))
                    {
                        text = args[i];
                        // "/lic=" is five characters, so "/lic=C:\Keys\a.lic" leaves
                        // C:\Keys\a.lic.
                        text = text.Remove(0, 5);
                        try
                        {
                            licpath = text.Trim();
                            if (System.IO.File.Exists(licpath))
                            {
                                ret = true;
                            }
                            else
                            {
                                ret = false;
                                System.Windows.Forms.MessageBox.Show("Der Wert für den Kommandozeilenparameter\r\n" + args[i] + "\r\nist unzulässig!", "Kommandozeilenparameter unzulässig!", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
                            }
                        }
                        catch (Exception ex)
                        {
                            SplashScreen.CloseSplashScreen();
                            System.Windows.Forms.MessageBox.Show("Problem bei der Verarbeitung des Kommandozeilenparameters\r\n" + args[i] + "\r\n" + ex.Message, "Kommandozeilenparameter unzulässig!", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
                        }
                        break;
                    }
                }
            }
            catch (Exception ex)
            {
                ret = false;
                SplashScreen.CloseSplashScreen();
                System.Windows.Forms.MessageBox.Show("Problem bei der Verarbeitung der Kommandozeilenparameter\r\n" + ex.Message, "Kommandozeilenparameter-Problem!", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
            }

            return (ret);

        } // END: public static Boolean CheckCmdLineLicence(out string licpath)


        /////////////////////////////////////////////////////////////////////////////
        public static Boolean CheckCmdLineIgnoreEwigUpdate()
        /////////////////////////////////////////////////////////////////////////////
        {
            // This switch is detected by presence alone: any argument starting with /ieu, ignoring
            // case, returns true, so "/ieu" and "/IEU1" both count.
            Boolean ret = false;

            try
            {
                for (int i = 1; i < DAT.A.KommandoZeilenArgumente.Length; i++)
                {
                    if (DAT.A.KommandoZeilenArgumente[i].ToLower().StartsWith("/ieu"))
                    {
                        ret = true;
                        break;
                    }
                }
            }
            catch (Exception ex)
            {
                ret = false;
                SplashScreen.CloseSplashScreen();
                System.Windows.Forms.MessageBox.Show("Problem bei der Verarbeitung der Kommandozeilenparameter\r\n" + ex.Message, "Kommandozeilenparameter-Problem!", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
            }

            return (ret);

        } // END: public static Boolean CheckCmdLineIgnoreEwigUpdate()


        /////////////////////////////////////////////////////////////////////////////
        public static Boolean CheckCmdLineBLDC(ref Boolean bldc)
        /////////////////////////////////////////////////////////////////////////////
        {
            // Sets bldc from /bldc=. Values 1 to 20 give true and values of 0 or below give false,
            // both returning true. A value above 20 shows a warning and returns false with bldc
            // false.
            Boolean ret = false;
            string text = "";
            int sc = 0;
            bldc = false;

            try
            {
                for (int i = 1; i < DAT.A.KommandoZeilenArgumente.Length; i++)
                {
                    if (DAT.A.KommandoZeilenArgumente[i].ToLower().StartsWith("/bldc="))
                    {
                        text = DAT.A.KommandoZeilenArgumente[i];
                        // "/bldc=" is six characters. "/bldc=3" gives bldc true, "/bldc=-2" gives
                        // bldc false with true returned, and "/bldc=25" returns false.
                        text = text.Remove(0, 6);

                        try
                        {
                            // Parsing uses Int16, so a value such as 40000 throws
                            // OverflowException and is reported by the inner catch rather than by
                            // the range warning.
                            sc = System.Convert.ToInt16(text);

                            if ((sc > 0) && (sc <= 20))
                            {
                                bldc = true;
                                ret = true;
                            }
                            else if (sc <= 0)
                            {
                                bldc = false;
                                ret = true;
                            }
                            else
                            {
                                System.Windows.Forms.MessageBox.Show("Der Wert für den Kommandozeilenparameter\r\n" + DAT.A.KommandoZeilenArgumente[i] + "\r\nist unzulässig!", "Kommandozeilenparameter unzulässig!", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
                            }
                        }
                        catch (Exception ex)
                        {
                            SplashScreen.CloseSplashScreen();
                            System.Windows.Forms.MessageBox.Show("Problem bei der Verarbeitung des Kommandozeilenparameters\r\n" + DAT.A.KommandoZeilenArgumente[i] + "\r\n" + ex.Message, "Kommandozeilenparameter unzulässig!", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
                        }

                        break;
                    }
                }
            }
            catch (Exception ex)
            {
                SplashScreen.CloseSplashScreen();
                System.Windows.Forms.MessageBox.Show("Problem bei der Verarbeitung der Kommandozeilenparameter\r\n" + ex.Message, "Kommandozeilenparameter-Problem!", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
            }


            return (ret);

        } // END: public static Boolean CheckCmdLineBLDC(ref Boolean bldc)


        /////////////////////////////////////////////////////////////////////////////
        public static Int32 CheckCmdLineCustomer(int customerNumber)
        /////////////////////////////////////////////////////////////////////////////
        {
            // Returns the /customer= value when it is zero or more, and otherwise the number
            // passed in. Unlike the /setup= reader, it splits on '=' instead of cutting a fixed
            // prefix.
            string text = "";
            string[] tokens;
            char[] separator = { '=' };
            int sc;
            sc = 0;

            if ((DAT.A.GlobalFlag & DAT.A.keyCTRL) == DAT.A.keyCTRL) return customerNumber;

            try
            {
                for (int i = 1; i < DAT.A.KommandoZeilenArgumente.Length; i++)
                {
                    if (DAT.A.KommandoZeilenArgumente[i].ToLower().StartsWith("/customer="))
                    {
                        text = DAT.A.KommandoZeilenArgumente[i];
                        // Splitting on '=' yields the switch name and the value. "/customer=12"
                        // gives "12", and "/customer=3=4" gives "3" with the rest ignored.
                        // "/customer=" gives an empty string, which Convert.ToInt32 rejects with
                        // FormatException.
                        tokens = text.Split(separator);

                        try
                        {
                            sc = System.Convert.ToInt32(tokens[1]);

                            if (sc >= 0)
                            {

                                customerNumber = sc;
                            }
                            else
                            {
                                System.Windows.Forms.MessageBox.Show("Der Wert für den Kommandozeilenparameter\r\n" + DAT.A.KommandoZeilenArgumente[i] + "\r\nist unzulässig!", "Kommandozeilenparameter unzulässig!", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
                            }
                        }
                        catch (Exception ex)
                        {
                            SplashScreen.CloseSplashScreen();
                            System.Windows.Forms.MessageBox.Show("Problem bei der Verarbeitung des Kommandozeilenparameters\r\n" + DAT.A.KommandoZeilenArgumente[i] + "\r\n" + ex.Message, "Kommandozeilenparameter unzulässig!", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
                        }

                        break;
                    }
                }
            }
            catch (Exception ex)
            {
                SplashScreen.CloseSplashScreen();
                System.Windows.Forms.MessageBox.Show("Problem bei der Verarbeitung der Kommandozeilenparameter\r\n" + ex.Message, "Kommandozeilenparameter-Problem!", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
            }


            return (customerNumber);

        } // END: public static Int32 CheckCmdLineCustomer(int customerNumber)

        /////////////////////////////////////////////////////////////////////////////
        public static Int32 CheckCmdLineHMI_Demo(int demoNumber)
        /////////////////////////////////////////////////////////////////////////////
        {
            // Uses the same scheme as CheckCmdLineCustomer for /hmi_demo=: a value of zero or more
            // replaces demoNumber, and anything else keeps it.
            string text = "";
            string[] tokens;
            char[] separator = { '=' };
            int sc;
            sc = 0;

            if ((DAT.A.GlobalFlag & DAT.A.keyCTRL) == DAT.A.keyCTRL) return demoNumber;

            try
            {
                for (int i = 1; i < DAT.A.KommandoZeilenArgumente.Length; i++)
                {
                    if (DAT.A.KommandoZeilenArgumente[i].ToLower().StartsWith("/hmi_demo="))
                    {
                        text = DAT.A.KommandoZeilenArgumente[i];
                        tokens = text.Split(separator);


                        try
                        {
                            sc = System.Convert.ToInt32(tokens[1]);

                            if (sc >= 0)
                            {

                                demoNumber = sc;
                            }
                            else
                            {
                                System.Windows.Forms.MessageBox.Show("Der Wert für den Kommandozeilenparameter\r\n" + DAT.A.KommandoZeilenArgumente[i] + "\r\nist unzulässig!", "Kommandozeilenparameter unzulässig!", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
                            }
                        }
                        catch (Exception ex)
                        {
                            SplashScreen.CloseSplashScreen();
                            System.Windows.Forms.MessageBox.Show("Problem bei der Verarbeitung des Kommandozeilenparameters\r\n" + DAT.A.KommandoZeilenArgumente[i] + "\r\n" + ex.Message, "Kommandozeilenparameter unzulässig!", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
                        }

                        break;
                    }
                }
            }
            catch (Exception ex)
            {
                SplashScreen.CloseSplashScreen();
                System.Windows.Forms.MessageBox.Show("Problem bei der Verarbeitung der Kommandozeilenparameter\r\n" + ex.Message, "Kommandozeilenparameter-Problem!", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
            }


            return (demoNumber);

        } // END: public static Int32 CheckCmdLineHMI_Demo(int demoNumber)


        /////////////////////////////////////////////////////////////////////////////
        public static Boolean CheckCmdLineMBbeiMAX()
        /////////////////////////////////////////////////////////////////////////////
        {
            // This switch is detected by presence alone: /mbbeimax, matched as a case-insensitive
            // prefix.
            Boolean ret = false;

            try
            {
                for (int i = 1; i < DAT.A.KommandoZeilenArgumente.Length; i++)
                {
                    if (DAT.A.KommandoZeilenArgumente[i].ToLower().StartsWith("/mbbeimax"))
                    {
                        ret = true;
                        break;
                    }
                }
            }
            catch (Exception ex)
            {
                ret = false;
                SplashScreen.CloseSplashScreen();
                System.Windows.Forms.MessageBox.Show("Problem bei der Verarbeitung der Kommandozeilenparameter\r\n" + ex.Message, "Kommandozeilenparameter-Problem!", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
            }

            return (ret);

        } // END: public static Boolean CheckCmdLineMBbeiMAX()


        /////////////////////////////////////////////////////////////////////////////
        public static Boolean CheckCmdLineUseDeveloperSettings()
        /////////////////////////////////////////////////////////////////////////////
        {
            // This switch is detected by presence alone: /uds, matched as a case-insensitive
            // prefix. Its error message names the switch.
            Boolean ret = false;

            try
            {
                for (int i = 1; i < DAT.A.KommandoZeilenArgumente.Length; i++)
                {
                    if (DAT.A.KommandoZeilenArgumente[i].ToLower().StartsWith("/uds"))
                    {
                        ret = true;
                        break;
                    }
                }
            }
            catch (Exception ex)
            {
                ret = false;
                SplashScreen.CloseSplashScreen();
                System.Windows.Forms.MessageBox.Show("Problem bei der Verarbeitung des Kommandozeilenparameter \"/uds\"\r\n" + ex.Message, "Kommandozeilenparameter-Problem!", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
            }


            return (ret);

        } // END: public static Boolean CheckCmdLineUseDeveloperSettings()


        /////////////////////////////////////////////////////////////////////////////
        public static void SetDeveloperSettings()
        /////////////////////////////////////////////////////////////////////////////
        {
            // Applies three independent redirections from the developer settings file, each used
            // only when its target exists and otherwise reported in a message box. When the
            // keyCTRL bits are set in GlobalFlag, the getters return empty strings, so all three
            // checks fail and three messages appear.
            string path = string.Empty;

            path=GetToolsPath();
            if (File.Exists(path))
            {
                // The tools redirection must name an existing file, not a folder, and goes into
                // DAT.A.ToolsLadePfad.
                DAT.A.ToolsLadePfad = path;
            }
            else
            {
                MessageBox.Show("Die Tools-Datei-Umleitung kann nicht benutzt werden!", "Developer-Settings-Problem", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }

            path = GetMakrosPathBasic();
            if (Directory.Exists(path))
            {
                // The basic macro folder must exist. The eleven basic macro file paths are rebuilt
                // from it with the same names as in the path setup, while the individual macros
                // under GLOBAL are left alone.
                DAT.A.Pfade.pMAKROS_BASIC=path;
                DAT.A.Pfade.pfnMAKROS_G76 = Path.Combine(DAT.A.Pfade.pMAKROS_BASIC, "G76.ncm");
                DAT.A.Pfade.pfnMAKROS_G77 = Path.Combine(DAT.A.Pfade.pMAKROS_BASIC, "G77.ncm");
                DAT.A.Pfade.pfnMAKROS_G78 = Path.Combine(DAT.A.Pfade.pMAKROS_BASIC, "G78.ncm");
                DAT.A.Pfade.pfnMAKROS_BAE_START = Path.Combine(DAT.A.Pfade.pMAKROS_BASIC, "BAEstart.ncm");
                DAT.A.Pfade.pfnMAKROS_BAE_STOP = Path.Combine(DAT.A.Pfade.pMAKROS_BASIC, "BAEstop.ncm");
                DAT.A.Pfade.pfnMAKROS_MANUAL_CLOSE = Path.Combine(DAT.A.Pfade.pMAKROS_BASIC, "ManualClose.ncm");
                DAT.A.Pfade.pfnMAKROS_MANUAL_OPEN = Path.Combine(DAT.A.Pfade.pMAKROS_BASIC, "ManualOpen.ncm");
                DAT.A.Pfade.pfnMAKROS_PROGRAM_END = Path.Combine(DAT.A.Pfade.pMAKROS_BASIC, "ProgramEnd.ncm");
                DAT.A.Pfade.pfnMAKROS_PROGRAM_START = Path.Combine(DAT.A.Pfade.pMAKROS_BASIC, "ProgramStart.ncm");
                DAT.A.Pfade.pfnMAKROS_G65_UP = Path.Combine(DAT.A.Pfade.pMAKROS_BASIC, "Up.ncm");
                DAT.A.Pfade.pfnMAKROS_G65_DOWN = Path.Combine(DAT.A.Pfade.pMAKROS_BASIC, "Down.ncm");
            }
            else
            {
                System.Windows.Forms.MessageBox.Show("Die Makro-Datei-Umleitung kann nicht benutzt werden!", "Developer-Settings-Problem", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
            }

            path = GetSlicerPath();
            if (Directory.Exists(path))
            {
                DAT.A.ArbSTL3Dslice.SLICERpfadDevelop = path;
            }
            else
            {
                // A missing slicer folder clears SLICERpfadDevelop. The tools and macro branches,
                // by contrast, keep their previous values when their check fails.
                DAT.A.ArbSTL3Dslice.SLICERpfadDevelop = string.Empty;
                MessageBox.Show("Die Slicer-Datei-Umleitung kann nicht benutzt werden!", "Developer-Settings-Problem", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }

        } // END: public static void SetDeveloperSettings()


        /////////////////////////////////////////////////////////////////////////////
        public static string GetToolsPath()
        /////////////////////////////////////////////////////////////////////////////
        {
            // Returns the [Tools] Path value from the developer settings file. The result is an
            // empty string when the keyCTRL bits are set, the file is absent or the value is
            // empty.
            string sectionName = "";
            string valueName = "";
            string retValue = "";
            string retVal = string.Empty;

            if ((DAT.A.GlobalFlag & DAT.A.keyCTRL) == DAT.A.keyCTRL) return retVal;

            try
            {
                if (File.Exists(DAT.A.DeveloperSettingsPathFileName))
                {
                    sectionName = "Tools";
                    valueName = "Path";
                    // A read error is shown with the section, key, file and any value read, and
                    // the empty result is returned.
                    retValue = INI_FILE_HANDLING.IFH.IniReadValue(DAT.A.DeveloperSettingsPathFileName, sectionName, valueName);
                    if (retValue.Length > 0) retVal = retValue;
                }
            }
            catch (Exception ex)
            {
                SplashScreen.CloseSplashScreen();
                System.Windows.Forms.MessageBox.Show("Fehler beim Laden von ["+sectionName+"] - "+valueName+" aus :\n\r " + DAT.A.DeveloperSettingsPathFileName + "\n\rRückgabewert: " + retValue + "\n\r"+ex.Message);
            }

            return (retVal);

        } // END: public static string GetToolsPath()

        /////////////////////////////////////////////////////////////////////////////
        public static string GetMakrosPathBasic()
        /////////////////////////////////////////////////////////////////////////////
        {
            // Performs the same lookup as GetToolsPath, for [Makros] Path_Basic.
            string sectionName = "";
            string valueName = "";
            string retValue = "";
            string retVal = string.Empty;

            if ((DAT.A.GlobalFlag & DAT.A.keyCTRL) == DAT.A.keyCTRL) return retVal;

            try
            {
                if (File.Exists(DAT.A.DeveloperSettingsPathFileName))
                {
                    sectionName = "Makros";
                    valueName = "Path_Basic";
                    retValue = INI_FILE_HANDLING.IFH.IniReadValue(DAT.A.DeveloperSettingsPathFileName, sectionName, valueName);
                    if (retValue.Length > 0) retVal = retValue;
                }
            }
            catch (Exception ex)
            {
                SplashScreen.CloseSplashScreen();
                System.Windows.Forms.MessageBox.Show("Fehler beim Laden von [" + sectionName + "] - " + valueName + " aus :\n\r " + DAT.A.DeveloperSettingsPathFileName + "\n\rRückgabewert: " + retValue + "\n\r" + ex.Message);
            }

            return (retVal);

        } // END: public static string GetMakrosPathBasic()


        /////////////////////////////////////////////////////////////////////////////
        public static string GetSlicerPath()
        /////////////////////////////////////////////////////////////////////////////
        {
            // Performs the same lookup for [Slicer] Path. SetDeveloperSettings expects a folder
            // here.
            string sectionName = "";
            string valueName = "";
            string retValue = "";
            string retVal = string.Empty;

            if ((DAT.A.GlobalFlag & DAT.A.keyCTRL) == DAT.A.keyCTRL) return retVal;

            try
            {
                if (File.Exists(DAT.A.DeveloperSettingsPathFileName))
                {
                    sectionName = "Slicer";
                    valueName = "Path";
                    retValue = INI_FILE_HANDLING.IFH.IniReadValue(DAT.A.DeveloperSettingsPathFileName, sectionName, valueName);
                    if (retValue.Length > 0) retVal = retValue;
                }
            }
            catch (Exception ex)
            {
                SplashScreen.CloseSplashScreen();
                System.Windows.Forms.MessageBox.Show("Fehler beim Laden von [" + sectionName + "] - " + valueName + " aus :\n\r " + DAT.A.DeveloperSettingsPathFileName + "\n\rRückgabewert: " + retValue + "\n\r" + ex.Message);
            }

            return (retVal);

        } // END: public static string GetSlicerPath()


        /////////////////////////////////////////////////////////////////////////////
        public static Int32 CheckCmdLineMBsubCust(int subCustomerNr)
        /////////////////////////////////////////////////////////////////////////////
        {
            // Uses the same split-on-'=' scheme as CheckCmdLineCustomer for /mbsubcust=, with r
            // carrying the input value as the default.
            string text = "";
            string[] tokens;
            char[] separator = { '=' };
            int sc, r;

            sc = 0;
            r = subCustomerNr;

            if ((DAT.A.GlobalFlag & DAT.A.keyCTRL) == DAT.A.keyCTRL) return r;

            try
            {
                for (int i = 1; i < DAT.A.KommandoZeilenArgumente.Length; i++)
                {
                    if (DAT.A.KommandoZeilenArgumente[i].ToLower().StartsWith("/mbsubcust="))
                    {
                        text = DAT.A.KommandoZeilenArgumente[i];
                        tokens = text.Split(separator);

                        try
                        {
                            sc = System.Convert.ToInt32(tokens[1]);

                            if (sc >= 0)
                            {

                                r = sc;
                            }
                            else
                            {
                                System.Windows.Forms.MessageBox.Show("Der Wert für den Kommandozeilenparameter\r\n" + DAT.A.KommandoZeilenArgumente[i] + "\r\nist unzulässig!", "Kommandozeilenparameter unzulässig!", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
                            }
                        }
                        catch (Exception ex)
                        {
                            SplashScreen.CloseSplashScreen();
                            System.Windows.Forms.MessageBox.Show("Problem bei der Verarbeitung des Kommandozeilenparameters\r\n" + DAT.A.KommandoZeilenArgumente[i] + "\r\n" + ex.Message, "Kommandozeilenparameter unzulässig!", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
                        }

                        break;
                    }
                }
            }
            catch (Exception ex)
            {
                SplashScreen.CloseSplashScreen();
                System.Windows.Forms.MessageBox.Show("Problem bei der Verarbeitung der Kommandozeilenparameter\r\n" + ex.Message, "Kommandozeilenparameter-Problem!", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
            }


            return (r);

        } // END: public static Int32 CheckCmdLineMBsubCust(int subCustomerNr)


        /////////////////////////////////////////////////////////////////////////////
        public static bool CheckCmdLineIgnoreApplicationIni()
        /////////////////////////////////////////////////////////////////////////////
        {
            // This switch is detected by presence alone: /noappini, matched as a case-insensitive
            // prefix. The method returns true as soon as one argument matches.
            bool ret = false;

            try
            {
                for (int i = 1; i < DAT.A.KommandoZeilenArgumente.Length; i++)
                {
                    if (DAT.A.KommandoZeilenArgumente[i].ToLower().StartsWith("/noappini"))
                    {
                        ret = true;
                        break;
                    }
                }
            }
            catch (Exception ex)
            {
                ret = false;
                SplashScreen.CloseSplashScreen();
                System.Windows.Forms.MessageBox.Show("Problem bei der Verarbeitung der Kommandozeilenparameter\r\n" + ex.Message, "Kommandozeilenparameter-Problem!", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
            }

            return (ret);

        } // END: public static Boolean CheckCmdLineIgnoreApplicationIni()
    }
}
