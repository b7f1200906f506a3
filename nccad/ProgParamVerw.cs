/*
 * Fills the shared static state in DAT.A at start-up: parameter structs, paths, machine list,
 * start options, logging, IPC watcher settings and command-line switches. InitProgrammParams runs
 * the steps in a fixed order, because each step reads paths or flags that an earlier one wrote.
 * For example, SetOEMPathFileNames resets IniPathFileName, so the '/ini:' argument has to be read
 * again after it. The machine parameter file is chosen from a '/ini:' argument, the prm machine
 * list or a selection dialog, and each choice then passes a version and lathe check.
 * SetCustomVersion, SetzeKundenSpezifik, SetzeTexteVersionslimitierung and the auto-start helpers
 * are called separately; they write customer flags and update labels and menus on the master form.
 * Almost every method passes its result through DAT.A fields rather than a return value.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.Resources;
using System.IO;
using STRUDAT;
using DAT;
using INI_FILE_HANDLING;
using Sprache_nccad;
using DEV_UTILS;

namespace nccad
{
    /// <summary>
    /// Reads start-up, application and IPC settings into the global DAT.A state, picks the machine
    /// parameter file, and applies customer and licence variants. The parameterless constructor
    /// leaves myMaster null, and methods that touch the form need the other constructor.
    /// </summary>
    public class ProgParamVerw
    {
        /// <summary>
        /// Master form whose menus, labels and panels several methods change. Only the constructor
        /// that takes a frmMaster assigns it. SetzeSprachenSichtbar, the command-line branch of
        /// InitProgrammParams and one customer case test it for null; the other methods use it
        /// directly.
        /// </summary>
        private frmMaster myMaster;
        /// <summary>
        /// Chains to the parameterless constructor, so its body runs before myMaster is stored; the
        /// helper objects below come from field initialisers either way.
        /// </summary>
        public ProgParamVerw(frmMaster meinMaster)
            : this()
        {
            // From here on, the methods that touch menus and labels have a form to work on.
            myMaster = meinMaster;
        }


        /// <summary>
        /// Instance used only by SaveAppParamFile for its SavePrivateIniString writes; every read
        /// in this class goes through static IFH members.
        /// </summary>
        private INI_FILE_HANDLING.IFH myIFH = new INI_FILE_HANDLING.IFH();
        /// <summary>
        /// Instance used for SetzeDefaultInParamStruct, LoadUserIniFile and LoadPrivateIniFile; the
        /// other FileImportExport calls here are static.
        /// </summary>
        private MISC.FileImportExport myFImpEx = new MISC.FileImportExport();
        private IniDatei myIniDatei = new IniDatei();
        /// <summary>
        /// Single macro interpreter shared by CheckAutoStart, CheckStartMakros_App and the customer
        /// case that calls InitMakro, so every macro loaded at start ends up in this one instance.
        /// </summary>
        private INTERPRETER.Makro myMakro = new INTERPRETER.Makro();
        //==========================================================

        public ProgParamVerw()
        {
        }
        //==========================================================
        // Initialisierung der Programmparameter

        public void InitProgrammParams()
        {
            // tempMachineChoice is passed by ref into each LadenParameterMitPfad call and also
            // holds the machine type while the default file is read; k is reused by both loops of
            // this method.
            int tempMachineChoice = 0, k;
            // Holds the listed machine file name while IniPathFileName points at the default file
            // for a moment, so it can be put back afterwards.
            string tempString = "";

            // Every parameter struct is initialised before defaults are written into
            // DefaultParams. Later loads assume all three exist.
            MISC.FileImportExport.InitialisiereParameterStruct(ref DAT.A.DefaultParams);
            MISC.FileImportExport.InitialisiereParameterStruct(ref DAT.A.InitParams);
            MISC.FileImportExport.InitialisiereParameterStruct(ref DAT.A.ArbParams);
            // Only DefaultParams receives default values at this point; InitParams and ArbParams
            // keep their freshly initialised content until later loads fill them.
            myFImpEx.SetzeDefaultInParamStruct(out DAT.A.DefaultParams);


            // The UmkehrSpiel structs get the same three-way initialisation as the parameter
            // structs, but no defaults are written into DefaultUS here.
            MISC.FileImportExport.InitialisiereUmkehrSpielStruct(ref DAT.A.DefaultUS);
            MISC.FileImportExport.InitialisiereUmkehrSpielStruct(ref DAT.A.InitUS);
            MISC.FileImportExport.InitialisiereUmkehrSpielStruct(ref DAT.A.ArbUS);

            // The loop runs to MaxActiveMachines inclusive. ListedMachineFiles needs
            // MaxActiveMachines + 1 entries, and slot 0 is cleared as well.
            for (k = 0; k <= DAT.A.MaxActiveMachines; k++)
            {
                DAT.A.ListedMachineFiles[k] = "";
            }

            // Fills the standard path and file names. Several calls below read these names, and
            // some replace them.
            MISC.SetupHelper.SetDefaultPathFileNames();
            // Must come before any read of AppStartParamPathFileName, because a '/AppIniPath'
            // argument can replace that name or empty it, and every later read of the application
            // file uses the result.
            CheckAppIniPath();
            // First read of a "/ini:" argument. It only decides whether the normal
            // machine-selection branch below is skipped. SetOEMPathFileNames later overwrites
            // IniPathFileName, so the argument is read a second time further down.
            frmMaster.IniDatei_ausCLA = CheckIniPath(false);

            // Logging keys are read only when DevFlagLogging is already true before this point;
            // the application file itself cannot switch that flag on here.
            if (DAT.A.DevFlagLogging) SetApplicationLogParams();

            // Decides portable or network mode and may replace the OEM numbers.
            // SetOEMPathFileNames and SetCurrentPathFileNames further down depend on
            // StartupVersion, OEMmajNccad and OEMminNccad as set here.
            SetApplicationParams();

            // A fresh status object gets its defaults before the loader runs. Keys missing from
            // the file therefore keep these defaults.
            DAT.A.myIPCstatus = new DAT.A.IPC_STATUS();
            IPC_InitIPCstatus();
            // The one-argument overload reads from AppStartParamPathFileName and drops the error
            // code; after a failure the status is back at the defaults that IPC_InitIPCstatus set
            // on the line before.
            IPC_LoadIPCparameter();

            // Reads only the MoWo dialog switch; unlike the AppStart reads that follow, it makes
            // no CTRL or ignore-switch check.
            SetApplicationMoWoParams();
            // Returns at once when CTRL is held or the command line asks to ignore the application
            // file; otherwise it reads touch, start file, auto close, macro and develop settings.
            SetApplicationStartParams();

            // Picks the ini folder and file name for the OEM numbers and StartupVersion, and
            // writes IniPath, IniFileName, IniDefaultPath, IniPathFileName and
            // InitAppParamPathFileName.
            SetOEMPathFileNames();

            // Second read of "/ini:". It must come after SetOEMPathFileNames, which resets
            // IniPathFileName to the OEM default. Without this call, a parameter file given on the
            // command line would be replaced by the default.
            frmMaster.IniDatei_ausCLA = CheckIniPath(false);

            // Copies InitAppParamPathFileName, which SetOEMPathFileNames has just derived, into
            // AppParamPathFileName before the network or portable mode replaces it, so it must
            // follow that call.
            SetCurrentPathFileNames();

            // In portable mode it may ask to copy a prm file from an existing installation; in the
            // other modes it only makes sure the folder of InitAppParamPathFileName exists.
            CreateInitAppParamPath();

            // The Default folder must exist before MessageBox_FalscherParameter may look for a
            // fallback file in it.
            CreateInitDefaultPath();

            // Im Falle des 'normalen' Start der nccad sollten die Parameter von der nccad9.ini
            // (so vorhanden, sonst Default) geladen werden.
            if (!frmMaster.IniDatei_ausCLA)
            {
                // Reads the active index and machine list from the prm file and, when that slot
                // holds a name, points IniPathFileName at the listed machine file.
                SetActiveMachines();
            }
            // Runs after IniPathFileName has its final value for this start, so the folder created
            // is the one actually used.
            CreateIniPath();

            // The user ini is loaded on every path, before any machine file; IFH.SetInitParams
            // follows right after it.
            myFImpEx.LoadUserIniFile();
            INI_FILE_HANDLING.IFH.SetInitParams();

            // Im Falle des 'normalen' Start der nccad sollten die Parameter von der nccad9.ini (so vorhanden, sonst Default) geladen werden.
            bool isDrehbankIniFile = false;

            // The value returned by LoadIsDrehbank_IniFile decides below between the
            // version-checked load and the plain UebernahmeIniWerte path; the lathe state itself
            // is compared through TempIsDrehbank.
            if (!frmMaster.IniDatei_ausCLA)
            {
                // Index 0 means no machine from the list is active. The lathe check then runs on
                // the default file, and the machine selection dialog may be shown.
                if (DAT.A.ActiveMachineIndex == 0)
                {
                    // Called without a path here, while the listed-machine branch below passes
                    // IniPathFileName explicitly.
                    isDrehbankIniFile = MISC.FileImportExport.LoadIsDrehbank_IniFile();
                    // When the check returns false the machine selection dialog is offered; when
                    // it returns true the dialog is skipped and the version check further down
                    // runs.
                    if (!isDrehbankIniFile)
                    {
                        // Only OEM major 9 copies the ini files before the selection dialog opens.
                        if (DAT.A.OEMmajNccad == 9) MISC.SetupHelper.KopiereIniDateien(false);
                        // The splash screen must close before any modal dialog, or the dialog can
                        // end up behind it. The same rule holds for each CloseSplashScreen call
                        // before a MessageBox in this file.
                        MISC.SplashScreen.CloseSplashScreen();
                        frmMaschinenAuswahl frmMaschinenAuswahlDialog = new frmMaschinenAuswahl();
                        if (frmMaschinenAuswahlDialog.ShowDialog() == DialogResult.OK)
                        {
                            // Tools are loaded and saved only when the user confirms the
                            // selection. Cancel leaves the current tool data untouched.
                            GeometrieLaden();
                            ToolsSpeichern();

                        }
                    }
                }
                else
                {
                    // A listed file that no longer exists leaves isDrehbankIniFile false, so the
                    // code takes the UebernahmeIniWerte branch at the end.
                    if (File.Exists(DAT.A.IniPathFileName))
                    {
                        // The check runs on the listed machine file itself, the same name that
                        // LadenParameterMitPfad loads further down.
                        isDrehbankIniFile = MISC.FileImportExport.LoadIsDrehbank_IniFile(DAT.A.IniPathFileName);
                    }
                }


                if (isDrehbankIniFile)
                {
                    // The file is accepted only for these build/lathe combinations: AnwendungVers
                    // 3 with a lathe file, or 2 or 4 with a non-lathe file. Any other pairing
                    // falls to the wrong-parameter dialog.
                    if (((DAT.A.AnwendungVers == 3) && (DAT.A.TempIsDrehbank))
                        || (((DAT.A.AnwendungVers == 2) || (DAT.A.AnwendungVers == 4))
                            && (!DAT.A.TempIsDrehbank)))
                    {
                       // Index 0 means the default was checked, so the private ini is loaded; a
                       // listed machine instead loads its own file by path.
                       if (DAT.A.ActiveMachineIndex == 0)
                            myFImpEx.LoadPrivateIniFile();
                        else
                        {
                            if (File.Exists(DAT.A.IniPathFileName))
                            {
                                // Loads the listed machine file completely; the StartCounts test
                                // that follows depends on the value this load leaves in CustSet.
                                MISC.FileImportExport.LadenParameterMitPfad(DAT.A.IniPathFileName, ref tempMachineChoice);
                                // A StartCounts of 0 sends the private values through the default
                                // "nccad8.ini" in IniPath. IniPathFileName and the machine type
                                // are saved first, because both must point back at the listed
                                // machine file afterwards.
                                if (DAT.A.CustSet.StartCounts == 0)
                                {
                                    tempMachineChoice = DAT.A.Maschine.Maschinentyp;
                                    tempString = DAT.A.IniPathFileName;
                                    // Zurück zur Default-Datei
                                    DAT.A.IniPathFileName = Path.Combine(DAT.A.IniPath, "nccad8.ini");
                                    // Called right after IniPathFileName is redirected to the
                                    // default file, and its result goes through the same version
                                    // and lathe rule as the first check.
                                    isDrehbankIniFile = MISC.FileImportExport.LoadIsDrehbank_IniFile();
                                    if (isDrehbankIniFile)
                                    {
                                        if (((DAT.A.AnwendungVers == 3) && (DAT.A.TempIsDrehbank))
                                            || (((DAT.A.AnwendungVers == 2) || (DAT.A.AnwendungVers == 4))
                                                && (!DAT.A.TempIsDrehbank)))
                                        {

                                            // Runs while IniPathFileName still points at
                                            // nccad8.ini; the lines below put the listed file name
                                            // and machine type back.
                                            myFImpEx.LoadPrivateIniFile();

                                            //WICHTIG: ruecksetzen
                                            DAT.A.IniPathFileName = tempString;
                                            // Restoring both values keeps the machine list and
                                            // menus pointing at the user's file, not the default
                                            // one just read.
                                            DAT.A.Maschine.Maschinentyp = tempMachineChoice;
                                        }
                                        else
                                        {
                                            // The restore must happen before the message box,
                                            // which receives IniPathFileName and would otherwise
                                            // name the default file.
                                            DAT.A.IniPathFileName = tempString;
                                            DAT.A.Maschine.Maschinentyp = tempMachineChoice;
                                            MISC.SplashScreen.CloseSplashScreen();
                                            // The return value is ignored; Cancel in that dialog
                                            // sets frmMaster.ProgrammBeenden instead of returning
                                            // here.
                                            MessageBox_FalscherParameter(DAT.A.IniPathFileName);


                                        }

                                    }




                                }


                            }
                            else
                            {
                                MISC.SplashScreen.CloseSplashScreen();
                                // The localized text gets the missing file name; afterwards the
                                // init values are taken over so that start-up can go on without
                                // the file.
                                System.Windows.Forms.MessageBox.Show(Sprache_nccad.TexteNccad.GetTextVar1(4165, DAT.A.IniPathFileName) + Sprache_nccad.TexteNccad.GetText("WH367"));
                                MISC.FileImportExport.UebernahmeIniWerte();

                            }

                        }
                    }
                    else
                    {
                        MISC.SplashScreen.CloseSplashScreen();
                        // On OK the dialog tries a file of the same name in IniDefaultPath;
                        // without one it applies init values and makes slot 1 active.
                        MessageBox_FalscherParameter(DAT.A.IniPathFileName);
                    }

                }
                else
                {
                    // Non-lathe file: the ini values are taken over without the version check
                    // above.
                    MISC.FileImportExport.UebernahmeIniWerte();
                    // überschreiben Prüfflag bei LW (siehe auch  MISC.FileImportExport.UebernahmeIniWerte();)
                    if (!isDrehbankIniFile
                        && DAT.A.OEMmajNccad == 9
                        && !DAT.A.IsDrehBank)
                        DAT.A.CheckWzKorrErw_aktiv = true;


                }
            }
            else
            {
                // A command-line parameter file bypasses the machine list. It is loaded directly
                // and registered as machine 1.
                MISC.FileImportExport.LadenParameterMitPfad(DAT.A.IniPathFileName, ref tempMachineChoice);
                DAT.A.ActiveMachineIndex = 1;
                // Slot 1 now holds the command-line file; within this method no SaveAppParamFile
                // call follows on this path, so the prm file keeps its earlier list.
                DAT.A.ListedMachineFiles[1] = DAT.A.IniPathFileName;
                if (myMaster != null)
                {
                    // Menu slots 1 to 5 and the machine and wizard menus are hidden. This stops
                    // switching away from the file given on the command line. Skipped when there
                    // is no master form, for example the parameterless constructor.
                    for (k = 1; k <= 5; k++) myMaster.GeladeneMaschinen[k].Enabled = false;
                    myMaster.maschinenauswahlToolStripMenuItem.Visible = false;
                    myMaster.parameterAssistentToolStripMenuItem.Visible = false;
                }
            }
            // nach dem Laden der INI-Datei können jetzt noch Parameter von der AppDatei übersteuert werden
            HoleSlaModeAusAppDatei(DAT.A.AppStartParamPathFileName, "AppStart");

            // Scans all arguments once more through GetParam. A '/ini:' argument here can change
            // IniPathFileName again without anything being reloaded, and '/custmode=' fills
            // CustomerMode for the next call.
            CheckCommandLine();




            // Customer mode comes from "/custmode=", which GetParamFromCommandline parses inside
            // CheckCommandLine. The order of these two calls matters.
            SetCustomerMode(DAT.A.CustomerMode);
            // Tools are loaded on every start path, after the machine parameters and the customer
            // mode have been applied.
            MISC.FileImportExport.LoadTools();
            // Capacity limits are set last, after all parameter loads, so nothing loaded earlier
            // resets them.
            SetzeParameterLeistungsstufe();
            // Starting the watcher needs myIPCstatus to have been filled by IPC_LoadIPCparameter
            // above.
            IPC_CheckStatusAndActivate();
        }
        //==========================================================
        // SetCustomerMode( int mode )
        //

        private void SetCustomerMode(int mode)
        {
            // Only modes 1 and 2 change anything. Every other value, including 0 and 3 to 20,
            // which the command line also accepts, leaves CustSet as it is. Both modes open manual
            // control, show only manual control and set DevFlag 1; mode 2 differs only in turning
            // StealthMode on.
            switch (mode)
            {
                case 1:
                {
                    DAT.A.CustSet.OpenManualControl = true;
                    DAT.A.CustSet.StealthMode = false;
                    DAT.A.CustSet.NurHandsteuerungZeigen = true;
                    DAT.A.CustSet.DevFlag = 1;
                    break;
                }
                case 2:
                {
                    DAT.A.CustSet.OpenManualControl = true;
                    DAT.A.CustSet.StealthMode = true;
                    DAT.A.CustSet.NurHandsteuerungZeigen = true;
                    DAT.A.CustSet.DevFlag = 1;
                    break;
                }
            }
        }
        //==========================================================

        private void CheckCommandLine()
        {

            string arguments = "";
            string fileCmdLine = "";
            // GetParam clears two start flags, applies the command-line switches and returns the
            // last existing file argument; the menu file name it also returns is empty.
            GetParam(out arguments, out fileCmdLine);
            // Only a non-empty name sets the two values; without one, CmdLineStartFile keeps
            // whatever value it had.
            if (fileCmdLine.Length > 0)
            {
                // CheckAutoStartFile later reads CmdLineStartFile and CmdLinePathFileName to open
                // a '.knc' or '.cad' file.
                DAT.A.CmdLineStartFile = true;
                DAT.A.CmdLinePathFileName = fileCmdLine;
            }
        }
        //==========================================================
        //ehem. SetDefaultPathFileNames
        public static void SetDefaultPathFileNames_verlegtNachMISC_SetupHelper()
        {
        }
        //==========================================================

        public void SetActiveMachines()
        {
            // LoadAppParamFile clamps ActiveMachineIndex to 0..MaxActiveMachines, so the index
            // used below stays inside the list.
            LoadAppParamFile();
            // Index 0 is allowed here. When called from InitProgrammParams slot 0 is the empty
            // string set there, so IniPathFileName keeps its OEM default.
            if (DAT.A.ListedMachineFiles[DAT.A.ActiveMachineIndex].Length > 0)
            {
                DAT.A.IniPathFileName = DAT.A.ListedMachineFiles[DAT.A.ActiveMachineIndex];
            }
        }
        //==========================================================
        // Pfad des nccad.prm File wird geprüft. Ist dannicht vorhanden, wird der Pfad angelegt

        public static void CreateInitAppParamPath()
        {
            try
            {
                // Portable mode (StartupVersion 2) checks the prm file itself and may offer a
                // copy; the other modes only make sure the folder exists.
                if (DAT.A.CustSet.StartupVersion == 2)
                {
                    if (!File.Exists(DAT.A.AppParamPathFileName))
                    {
                        MISC.SplashScreen.CloseSplashScreen();
                        System.Windows.Forms.DialogResult result = DialogResult.No;
                        string message = "Es ist keine aktive Parameter-Datei vorhanden.\r\n";
                        message += "nccad9 kann die Parameter-Datei einer lokalen/Netzwerk Installation suchen und übernehmen.\r\n";
                        message += "Die gefundenen Dateien werden nicht geändert.\r\n\r\n";
                        message += "Soll nccad9 suchen und übernehmen?";
                        // Created only to act as the owner window of the question, so the dialog
                        // is placed above other top-most windows.
                        Form topMostForm = new Form();
                        topMostForm.TopMost = true; // IMPORTANT to be the show over the 'topmost' windows, if no IWin32Window-Object delivered - strange without IWin32Wiondow-Object popup window lost the fokus from the nccad9-Window and stays behind the 'topmost' windows
                        result = MessageBox.Show(topMostForm, message, "Datei nicht gefunden", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                        // Only Yes triggers the search and copy. No leaves the file missing, so
                        // later reads fall back to their defaults.
                        if (result == DialogResult.Yes) GetUsersInitAppParamData();
                    }
                }
                else
                {
                    // The folder of InitAppParamPathFileName is created when the file is missing;
                    // Directory.CreateDirectory does nothing for a folder that already exists.
                    if (!File.Exists(DAT.A.InitAppParamPathFileName)) Directory.CreateDirectory(Path.GetDirectoryName(DAT.A.InitAppParamPathFileName));
                }
            }
            catch (Exception ex)
            {
                MISC.SplashScreen.CloseSplashScreen();
                // Errors from the existence checks or the folder creation are only reported and
                // start-up continues; GetUsersInitAppParamData reports its own errors.
                System.Windows.Forms.MessageBox.Show( Sprache_nccad.TexteNccad.GetText( "WH362" ) + ex.Message );
            }

        }
        //==========================================================
        private static void GetUsersInitAppParamData()
        {
            // Tries two sources in turn: first a fixed local ProgramData prm, then, when the
            // application ini at a fixed program path has a non-zero NetzwerkVersion, a prm below
            // the ProgramData root named in a SlavePath file. The first one found is copied over
            // AppParamPathFileName together with its listed machine files.
            string argSection = "ListedMachines";
            // Slot 0 stays null; both loops run from 1, so only slots 1..MaxActiveMachines are
            // filled and read.
            string[] filePath = new string[DAT.A.MaxActiveMachines + 1];
            string fileToCopy1 = @"C:\ProgramData\nccad\nccad8\nccad8.prm";
            string fileToCopy2 = Path.GetDirectoryName(fileToCopy1);
            // Target of the prm copy; inside the loops the same variable is reused as the target
            // of each machine file copy.
            string fileToCreate1 = DAT.A.AppParamPathFileName;
            string strAppFileToCheck = @"C:\Program Files (x86)\nccad9\Application.ini";
            string strSection = "App";
            string strPrivateIniFileValue = @"NetzwerkVersion=";
            // Stays empty when the application ini or its NetzwerkVersion key is missing, and an
            // empty value rules out the network branch.
            string strIniFileValue = "";
            string strSlavePathFile = "";
            string strSlavePathDir = "";
            // Shared text for every outcome where no usable prm file is found.
            string message = "Es wurde keine Parameter-Datei der lokalen/Netzwerk Installation gefunden.\r\n";
            message += "Die Standard-Parameter-Datei wird geladen.";
            if (File.Exists(strAppFileToCheck))
            {
                // The key is read only when its text is present in the file. Otherwise
                // strIniFileValue stays empty and the network branch is skipped.
                if (File.ReadAllText(strAppFileToCheck).Contains(strPrivateIniFileValue)) strIniFileValue = INI_FILE_HANDLING.IFH.IniReadValue(strAppFileToCheck, strSection, "NetzwerkVersion");
            }
            try
            {
                // The local file takes priority: the network source is tried only when this file
                // does not exist.
                if (File.Exists(fileToCopy1))
                {
                    // Overwriting is allowed, so an existing prm at the target is replaced without
                    // asking.
                    File.Copy(fileToCopy1, fileToCreate1, true);
                    // The copy is checked before the machine paths are read from it, because those
                    // paths come from the copied file.
                    if (File.Exists(fileToCreate1))
                    {
                        // Machine paths are read from the prm just copied, so the machine files
                        // listed there are copied next to it.
                        for (int i = 1; i <= DAT.A.MaxActiveMachines; i++) filePath[i] = INI_FILE_HANDLING.IFH.GetPrivateIniStringPath(DAT.A.AppParamPathFileName, argSection, "Machine" + i.ToString(), "", DAT.A.ListedMachineFiles[i]);
                        for (int i = 1; i <= DAT.A.MaxActiveMachines; i++)
                        {
                            // More than 4 characters means more than a bare extension. Missing
                            // files are skipped without a message.
                            if ((filePath[i].Length > 4) && (File.Exists(filePath[i])))
                            {
                                // Each machine file goes next to the prm under its own file name.
                                // Example: 'D:\m\lathe.ini' becomes '<prm folder>\lathe.ini'. Two
                                // listed files with the same name overwrite each other.
                                fileToCreate1 = Path.Combine(Path.GetDirectoryName(DAT.A.AppParamPathFileName), Path.GetFileName(filePath[i]));
                                File.Copy(filePath[i], fileToCreate1, true);
                            }
                        }
                        // Shown once after the prm and all found machine files are copied; skipped
                        // machine files are not listed.
                        MessageBox.Show("Die Parameter-Datei der lokalen Installation wurde gefunden und übernommen.", "Datei gefunden");
                    }
                    else
                    {
                        MessageBox.Show(message, "Datei nicht gefunden");
                    }
                }
                else if ((strIniFileValue.Length > 0) && (System.Convert.ToInt32(strIniFileValue) != 0))
                {
                    strSection = "MasterPath";
                    if (File.Exists(strAppFileToCheck))
                    {
                        // SlavePath is read only when the MasterPath section exists; otherwise
                        // strSlavePathFile stays empty and the length test below fails.
                        if (INI_FILE_HANDLING.IFH.ContainsSection(strAppFileToCheck, strSection)) strSlavePathFile = INI_FILE_HANDLING.IFH.IniReadValue(strAppFileToCheck, strSection, "SlavePath");
                    }
                    // Uses the same more-than-4-characters rule as the machine paths to tell a
                    // real path from a bare extension.
                    if (strSlavePathFile.Length > 4)
                    {
                        // The ProgramData root comes from the SlavePath file the application file
                        // points to. An empty result makes the combined path relative.
                        if (INI_FILE_HANDLING.IFH.ContainsSection(strSlavePathFile, "SlavePath")) strSlavePathDir = INI_FILE_HANDLING.IFH.IniReadValue(strSlavePathFile, "SlavePath", "Pfad_ProgramData");
                    }
                    fileToCopy1 = Path.Combine(strSlavePathDir, @"nccad\nccad8\nccad8.prm");
                    if (File.Exists(fileToCopy1))
                    {
                        // From here the steps repeat those of the local branch, with the network
                        // prm as the source and the same target.
                        File.Copy(fileToCopy1, fileToCreate1, true);
                        if (File.Exists(fileToCreate1))
                        {
                            for (int i = 1; i <= DAT.A.MaxActiveMachines; i++) filePath[i] = INI_FILE_HANDLING.IFH.GetPrivateIniStringPath(DAT.A.AppParamPathFileName, argSection, "Machine" + i.ToString(), "", DAT.A.ListedMachineFiles[i]);
                            for (int i = 1; i <= DAT.A.MaxActiveMachines; i++)
                            {
                                if ((filePath[i].Length > 4) && (File.Exists(filePath[i])))
                                {
                                    fileToCreate1 = Path.Combine(Path.GetDirectoryName(DAT.A.AppParamPathFileName), Path.GetFileName(filePath[i]));
                                    File.Copy(filePath[i], fileToCreate1, true);
                                }
                            }
                            MessageBox.Show("Die Parameter-Datei der Netzwerk-Installation wurde gefunden und übernommen.", "Datei gefunden");
                        }
                        else
                        {
                            MessageBox.Show(message, "Datei nicht gefunden");
                        }
                    }
                    else
                    {
                        MessageBox.Show(message, "Datei nicht gefunden");
                    }
                }
                else
                {
                    // Reached when the local file is missing and NetzwerkVersion is missing, empty
                    // or 0.
                    MessageBox.Show(message, "Datei nicht gefunden");
                }
            }
            catch (Exception ex)
            {
                // Copy or parse errors are reported once; files already copied before the error
                // are left in place.
                MessageBox.Show("Fehler beim Laden der Parameter-Datei!\r\n\r\n" + ex.Message);
            }
        }
        //==========================================================

        public static void CreateIniPath()
        {
            try
            {
                // Each folder is created only when its file is missing; an existing file already
                // implies that its folder exists.
                if (!File.Exists(DAT.A.IniPathFileName)) Directory.CreateDirectory(Path.GetDirectoryName(DAT.A.IniPathFileName));
                if (!File.Exists(DAT.A.UserIniFileName)) Directory.CreateDirectory(Path.GetDirectoryName(DAT.A.UserIniFileName));
            }
            catch (Exception ex)
            {
                MISC.SplashScreen.CloseSplashScreen();
                // Folder errors are reported with a localized text, but start-up continues.
                System.Windows.Forms.MessageBox.Show(Sprache_nccad.TexteNccad.GetText("WH363") + "\r\n" + ex.Message);
            }
        }
        //==========================================================

        public static void SetOEMPathFileNames()
        {
            string strIniPath = "";
            string strIniFileName = "";
            string strIniDefaultPath = "";
            // Portable mode roots the ini folders below the program folder; every other mode uses
            // the common application data folder, with a trailing separator.
            if (DAT.A.CustSet.StartupVersion == 2)
                strIniPath = Path.Combine(Application.StartupPath, @"Portable\ProgramData\nccad");
            else
                strIniPath = Path.Combine(System.Environment.GetFolderPath(System.Environment.SpecialFolder.CommonApplicationData), "nccad\\");

            // Majors 1 and 2 pick a mill, lathe or general variant by minor number. Major 9 uses
            // the same minor groups but maps the mill group and the default both to nccad8, and
            // any other major uses nccad8. Example: major 2 with minor 33 gives folder
            // nccad8_lathe_w and file nccad8_lathe_w.ini.
            switch (DAT.A.OEMmajNccad)
            {
                case 1:
                    {
                        // Minor numbers 2, 21 to 25 and 29 form the mill group, and 3, 31 to 35
                        // and 39 the lathe group; every other minor falls to the general name.
                        switch (DAT.A.OEMminNccad)
                        {
                            case 2:
                            case 21:
                            case 22:
                            case 23:
                            case 24:
                            case 25:
                            case 29:
                                strIniPath = Path.Combine(strIniPath, "nccad8_mill_p\\");
                                strIniFileName = "nccad8_mill_p.ini";
                                break;
                            case 3:
                            case 31:
                            case 32:
                            case 33:
                            case 34:
                            case 35:
                            case 39:
                                strIniPath = Path.Combine(strIniPath, "nccad8_lathe_p\\");
                                strIniFileName = "nccad8_lathe_p.ini";
                                break;
                            default:
                                strIniPath = Path.Combine(strIniPath, "nccad8_p\\");
                                strIniFileName = "nccad8_p.ini";
                                break;
                        }
                        break;
                    }
                case 2:
                    {
                        // Same minor groups as major 1, but with the '_w' names.
                        switch (DAT.A.OEMminNccad)
                        {
                            case 2:
                            case 21:
                            case 22:
                            case 23:
                            case 24:
                            case 25:
                            case 29:
                                strIniPath = Path.Combine(strIniPath, "nccad8_mill_w\\");
                                strIniFileName = "nccad8_mill_w.ini";
                                break;
                            case 3:
                            case 31:
                            case 32:
                            case 33:
                            case 34:
                            case 35:
                            case 39:
                                strIniPath = Path.Combine(strIniPath, "nccad8_lathe_w\\");
                                strIniFileName = "nccad8_lathe_w.ini";
                                break;
                            default:
                                strIniPath = Path.Combine(strIniPath, "nccad8_w\\");
                                strIniFileName = "nccad8_w.ini";
                                break;
                        }
                        break;
                    }
                case 9:
                    {
                        // In major 9 only the lathe group gets its own file; the mill group and
                        // every other minor share nccad8.ini.
                        switch (DAT.A.OEMminNccad)
                        {
                            case 2:
                            case 21:
                            case 22:
                            case 23:
                            case 24:
                            case 25:
                            case 29:
                                strIniPath = Path.Combine(strIniPath, "nccad8\\");
                                strIniFileName = "nccad8.ini";
                                break;
                            case 3:
                            case 31:
                            case 32:
                            case 33:
                            case 34:
                            case 35:
                            case 39:
                                strIniPath = Path.Combine(strIniPath, "nccad8_lathe\\");
                                strIniFileName = "nccad8_lathe.ini";
                                break;
                            default:
                                strIniPath = Path.Combine(strIniPath, "nccad8\\");
                                strIniFileName = "nccad8.ini";
                                break;
                        }
                        break;
                    }
                default:
                    {
                        // Unknown majors, including 0 and those above 2 other than 9, take nccad8
                        // without looking at the minor number.
                        strIniPath = Path.Combine(strIniPath, "nccad8\\");
                        strIniFileName = "nccad8.ini";
                        break;
                    }
            }
            // The default parameter folder always lies below the chosen ini folder.
            // InitAppParamPathFileName is derived from the same folder.
            strIniDefaultPath = Path.Combine(strIniPath, @"Default\");
            DAT.A.IniDefaultPath = strIniDefaultPath;
            DAT.A.IniPath = strIniPath;
            DAT.A.IniFileName = strIniFileName;
            // Any earlier value of IniPathFileName, including one from the command line, is
            // replaced here.
            DAT.A.IniPathFileName = Path.Combine(DAT.A.IniPath, DAT.A.IniFileName);
            // InitAppParamFileName holds only a file name; its folder comes from IniPath.
            DAT.A.InitAppParamPathFileName = Path.Combine(DAT.A.IniPath, DAT.A.InitAppParamFileName);

        }
        //==========================================================

        public static void SetCurrentPathFileNames()
        {
            string strProgrammPath = "";
            string strPfad_ProgramData = "";
            string strPfad_Users = "";
            string strPfad_Users_Public = "";
            // Collects whether any of the four folders is missing, so every warning is shown
            // before the method gives up.
            bool checkMessage = false;
            string strCallingPath = Application.StartupPath;
            string strDLLPath = Application.StartupPath;

            // The values from Init are restored first, so a failed network lookup below leaves
            // consistent defaults.
            DAT.A.Pfade.pfnSLAVEPATH = DAT.A.InitPfade.pfnSLAVEPATH;
            DAT.A.AppParamPathFileName = DAT.A.InitAppParamPathFileName;

            // Only network (1) and portable (2) modes go further than the two restores above; mode
            // 0 keeps the Init values.
            if (DAT.A.CustSet.StartupVersion == 1)
            {
                // Network mode needs the application file; without it a localized warning is shown
                // and the defaults stay.
                if (File.Exists(DAT.A.AppStartParamPathFileName))
                {
                    string strSection = "";
                    strSection = "MasterPath";
                    // An empty SlavePath has no extension, so 'SlavePath.ini' is combined onto it
                    // and is then looked up relative to the current folder.
                    DAT.A.Pfade.pfnSLAVEPATH = INI_FILE_HANDLING.IFH.IniReadValue(DAT.A.AppStartParamPathFileName, strSection, "SlavePath");
                    // SlavePath may name a folder or a file. A folder gets "SlavePath.ini"
                    // appended. The extension check is case-sensitive.
                    if (!Path.GetExtension(DAT.A.Pfade.pfnSLAVEPATH).Equals(".ini")) DAT.A.Pfade.pfnSLAVEPATH = Path.Combine(DAT.A.Pfade.pfnSLAVEPATH, "SlavePath.ini");

                    // Without the SlavePath file a localized warning is shown and the Init values
                    // stay.
                    if (File.Exists(DAT.A.Pfade.pfnSLAVEPATH))
                    {
                        strSection = "SlavePath";
                        strProgrammPath = INI_FILE_HANDLING.IFH.IniReadValue(DAT.A.Pfade.pfnSLAVEPATH, strSection, "Pfad_Program");
                        strPfad_ProgramData = INI_FILE_HANDLING.IFH.IniReadValue(DAT.A.Pfade.pfnSLAVEPATH, strSection, "Pfad_ProgramData");
                        strPfad_Users = INI_FILE_HANDLING.IFH.IniReadValue(DAT.A.Pfade.pfnSLAVEPATH, strSection, "Pfad_Users");
                        strPfad_Users_Public = INI_FILE_HANDLING.IFH.IniReadValue(DAT.A.Pfade.pfnSLAVEPATH, strSection, "Pfad_Users_Public");

                        // Directory.Exists returns false for an empty string, so an empty entry in
                        // the SlavePath file counts as a missing folder.
                        if (!Directory.Exists(strProgrammPath))
                        {
                            MISC.SplashScreen.CloseSplashScreen();
                            MessageBox.Show("Der Pfad_Program:" + "\r\n" + strProgrammPath + "\r\nwurde nicht gefunden!" + "\r\nStandard-Pfade werden benutzt." + "\r\nPrüfen Sie die SlavePath.ini-Datei.", "Pfad_Program nicht gefunden", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            checkMessage = true;
                        }
                        if (!Directory.Exists(strPfad_ProgramData))
                        {
                            MISC.SplashScreen.CloseSplashScreen();
                            MessageBox.Show("Der Pfad_ProgramData:" + "\r\n" + strPfad_ProgramData + "\r\nwurde nicht gefunden!" + "\r\nStandard-Pfade werden benutzt." + "\r\nPrüfen Sie die SlavePath.ini-Datei.", "Pfad_ProgramData nicht gefunden", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            checkMessage = true;
                        }
                        if (!Directory.Exists(strPfad_Users))
                        {
                            MISC.SplashScreen.CloseSplashScreen();
                            MessageBox.Show("Der Pfad_Users:" + "\r\n" + strPfad_Users + "\r\nwurde nicht gefunden!" + "\r\nStandard-Pfade werden benutzt." + "\r\nPrüfen Sie die SlavePath.ini-Datei.", "Pfad_User nicht gefunden", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            checkMessage = true;
                        }
                        if (!Directory.Exists(strPfad_Users_Public))
                        {
                            MISC.SplashScreen.CloseSplashScreen();
                            MessageBox.Show("Der Pfad_Users_Public:" + "\r\n" + strPfad_Users_Public + "\r\nwurde nicht gefunden!" + "\r\nStandard-Pfade werden benutzt." + "\r\nPrüfen Sie die SlavePath.ini-Datei.", "Pfad_User_Public nicht gefunden", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            checkMessage = true;
                        }
                        // If any one of the four folders is missing, all network paths are dropped
                        // and the defaults stay. After the warnings, nothing is partially applied.
                        if (checkMessage)
                        {
                            return;
                        }

                        // This call is reached only when all four folders exist.
                        MISC.SetupHelper.SetDefaultPathFileNames_nccad9(strProgrammPath, strPfad_ProgramData, strPfad_Users_Public, strPfad_Users, (DAT.A.CustSet.StartupVersion == 1), false);
                        // Tool paths are adjusted with IniPath and the milling tool folder only
                        // after the new defaults are in place.
                        MISC.SetupHelper.ToolsPfadeAnpassen(DAT.A.IniPath, DAT.A.Pfade.pWERKZEUGE_FRAESEN);
                    }
                    else
                    {
                        MISC.SplashScreen.CloseSplashScreen();
                        System.Windows.Forms.MessageBox.Show(Sprache_nccad.TexteNccad.GetText("WH273"), Application.ProductName, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
                    }
                }
                else
                {
                    MISC.SplashScreen.CloseSplashScreen();
                    System.Windows.Forms.MessageBox.Show(Sprache_nccad.TexteNccad.GetText("hhs274"), Application.ProductName, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
                }
            }
            else if (DAT.A.CustSet.StartupVersion == 2)
            {
                // Portable mode points the parameter file into PortableRoot. The local path
                // strings here are not passed anywhere further.
                DAT.A.AppParamPathFileName = Path.Combine(DAT.A.PortableRoot, @"ProgramData\nccad\nccad8\nccad8.prm");
                strProgrammPath = Application.StartupPath;
                strPfad_ProgramData = Path.Combine(DAT.A.PortableRoot, "ProgramData");
                strPfad_Users = Path.Combine(DAT.A.PortableRoot, @"Users\User_nccad");
                strPfad_Users_Public = Path.Combine(DAT.A.PortableRoot, @"Users\Public");

            }
        }
        //==========================================================

        public void LoadAppParamFile()
        {
            // Each read passes the current in-memory value as its last argument, and afterwards
            // SaveAppParamFile writes everything back to the same prm file.
            string strSection = "";
            strSection = "ListedMachines";
            // Val returns 0 for text that is not a number, so a bad entry means no active machine.
            DAT.A.ActiveMachineIndex = (int)Microsoft.VisualBasic.Conversion.Val(INI_FILE_HANDLING.IFH.GetPrivateIniStringPath(DAT.A.AppParamPathFileName, strSection, "ActiveMachine", "", DAT.A.ActiveMachineIndex.ToString()));
            // Out-of-range indices are clamped to 0, because the value indexes ListedMachineFiles.
            if ((DAT.A.ActiveMachineIndex < 0) || (DAT.A.ActiveMachineIndex > DAT.A.MaxActiveMachines))
                DAT.A.ActiveMachineIndex = 0;

            // Slots 1 to MaxActiveMachines are read. Slot 0 is neither read nor written, so it
            // keeps the value from memory.
            for (int i = 1; i <= DAT.A.MaxActiveMachines; i++) DAT.A.ListedMachineFiles[i] = INI_FILE_HANDLING.IFH.GetPrivateIniStringPath(DAT.A.AppParamPathFileName, strSection, "Machine" + i.ToString(), "", DAT.A.ListedMachineFiles[i]);
            // Portable mode moves every listed ".ini" entry into the folder of the prm file. The
            // stored paths can then come from another drive.
            if (DAT.A.CustSet.StartupVersion == 2) TransposePathInArray(Directory.GetParent(DAT.A.AppParamPathFileName).FullName, ref DAT.A.ListedMachineFiles);

            strSection = "Administrator";
            // Val reads leading digits, so '3x' gives 3 and text without digits gives 0; a
            // StartCounts of 0 later sends the load through the default nccad8.ini.
            DAT.A.CustSet.StartCounts = (int)Microsoft.VisualBasic.Conversion.Val(INI_FILE_HANDLING.IFH.GetPrivateIniStringPath(DAT.A.AppParamPathFileName, strSection, "StartCounts", "", DAT.A.CustSet.StartCounts.ToString()));
            // The values are written back at once, so a clamped index and missing keys are
            // persisted.
            SaveAppParamFile();
        }
        //==========================================================

        public void SaveAppParamFile()
        {
            string strSection = "";
            string fileToCreate2 = @"C:\ProgramData\nccad\nccad8\";
            // This is a copy, so the in-memory list keeps the portable paths. Only the saved file
            // gets the fixed ProgramData folder.
            string[] filePath = new string[DAT.A.MaxActiveMachines + 1];

            strSection = "ListedMachines";
            // The same clamp as on loading, so the file never holds an index outside
            // 0..MaxActiveMachines.
            if ((DAT.A.ActiveMachineIndex < 0) || (DAT.A.ActiveMachineIndex > DAT.A.MaxActiveMachines)) DAT.A.ActiveMachineIndex = 0;
            // ActiveMachine is written after the clamp, so a value rejected on reading is stored
            // as 0.
            myIFH.SavePrivateIniString(strSection, "ActiveMachine", DAT.A.ActiveMachineIndex.ToString(), DAT.A.AppParamPathFileName);
            if (DAT.A.CustSet.StartupVersion == 2)
            {
                // Copies MaxActiveMachines + 1 entries, slot 0 included, so TransposePathInArray
                // works on the copy and not on the list in memory.
                Array.Copy(DAT.A.ListedMachineFiles, filePath, DAT.A.MaxActiveMachines + 1);
                // Only '.ini' entries get the fixed folder; empty slots stay empty. Example:
                // 'E:\p\m1.ini' is written as 'C:\ProgramData\nccad\nccad8\m1.ini'.
                TransposePathInArray(fileToCreate2, ref filePath);

                for (int i = 1; i <= DAT.A.MaxActiveMachines; i++) myIFH.SavePrivateIniString(strSection, "Machine" + i.ToString(), filePath[i], DAT.A.AppParamPathFileName);
            }
            else
            {
                // Outside portable mode the paths are written exactly as they are held in memory.
                for (int i = 1; i <= DAT.A.MaxActiveMachines; i++) myIFH.SavePrivateIniString(strSection, "Machine" + i.ToString(), DAT.A.ListedMachineFiles[i], DAT.A.AppParamPathFileName);
            }

            strSection = "Administrator";
            // StartCounts is written back unchanged.
            myIFH.SavePrivateIniString(strSection, "StartCounts", DAT.A.CustSet.StartCounts.ToString(), DAT.A.AppParamPathFileName);

        }
        //==========================================================

        public void SetApplicationParams()
        {
            string strSection = "";
            string strTemp = "";
            try
            {
                // A missing application file leaves StartupVersion and the OEM numbers as they
                // were; only the Verwendungsschluessel line at the end still runs.
                if (File.Exists(DAT.A.AppStartParamPathFileName))
                {
                    strSection = "App";

                    // Each group of keys has its own try, so a bad value in one group, for example
                    // a non-numeric OEMmaj, is reported while the next group is still read.
                    try
                    {
                        // The portable key is honoured only when the portable feature flag is set.
                        // A non-zero value switches to StartupVersion 2.
                        if (DAT.A.DevFlagPortableVersion)
                        {
                            strTemp = INI_FILE_HANDLING.IFH.IniReadValue(DAT.A.AppStartParamPathFileName, strSection, "PortableVersion");
                            if (strTemp.Length > 0)
                            {
                                // Convert.ToInt32 throws on text such as 'yes'. The catch below
                                // then reports the error, and the network key in the same try is
                                // not read either.
                                if (System.Convert.ToInt32(strTemp) != 0)
                                {
                                    DAT.A.CustSet.StartupVersion = 2;
                                    // The version label is built from the moving helper's port
                                    // name plus '-Version'.
                                    DAT.A.CustSet.SonderVersionText = frmUmzugshelfer.portName + "-Version";
                                    DAT.A.DevFlagCopyPortable = true;
                                    FileInfo applicationFileInfo = new FileInfo(Application.StartupPath);
                                    DriveInfo drive = new DriveInfo(Application.StartupPath);
                                    string applicationDriveRoot = Path.GetPathRoot(applicationFileInfo.FullName);
                                    string shortcutDirectory = applicationDriveRoot;
                                    // The expected program folder is the drive root, a fixed
                                    // subfolder and 'nccad9_' plus VersNameSuffix. The comparison
                                    // with StartupPath uses ordinary string equality, so case and
                                    // a trailing separator matter.
                                    string applicationPathToShorten = "nccad9_" + DAT.A.VersNameSuffix;
                                    applicationPathToShorten = Path.Combine("TORRIFEN", applicationPathToShorten);
                                    applicationPathToShorten = Path.Combine(applicationDriveRoot, applicationPathToShorten);

                                    // Only on a removable drive with the program in its expected
                                    // folder does the shortcut go into that drive's parent folder.
                                    // Otherwise it goes to the drive root.
                                    if (drive.DriveType == DriveType.Removable && Application.StartupPath == applicationPathToShorten)
                                        shortcutDirectory = Path.Combine(applicationDriveRoot, "TORRIFEN");

                                    // The shortcut is prepared on every portable start, either in
                                    // the drive root or in the fixed subfolder chosen above.
                                    frmUmzugshelfer.PrepareShortcut(shortcutDirectory);
                                }
                            }
                        }

                        // Portable mode wins. The network key is not read once StartupVersion is
                        // 2.
                        if (DAT.A.CustSet.StartupVersion != 2)
                        {
                            strTemp = INI_FILE_HANDLING.IFH.IniReadValue(DAT.A.AppStartParamPathFileName, strSection, "NetzwerkVersion");
                            if (strTemp.Length > 0)
                            {
                                if (System.Convert.ToInt32(strTemp) != 0)
                                {
                                    // Network mode sets SonderVersion 5, and
                                    // SetzeTexteVersionslimitierung later shows that version as a
                                    // localized label in 18-point bold.
                                    DAT.A.CustSet.StartupVersion = 1;
                                    DAT.A.CustSet.SonderVersion = 5;
                                    DAT.A.CustSet.SonderVersionText = "Netzwerk-Version";
                                }
                                else
                                {
                                    // "0" resets to the standard version, while a missing key
                                    // keeps the current value.
                                    DAT.A.CustSet.StartupVersion = 0;
                                }
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        MISC.SplashScreen.CloseSplashScreen();
                        MessageBox.Show("Fehler beim Laden der Netzwerkversion!\n\r" + ex.Message);
                    }

                    try
                    {
                        strTemp = INI_FILE_HANDLING.IFH.IniReadValue(DAT.A.AppStartParamPathFileName, strSection, "OEMmaj");
                        if (strTemp.Length > 0)
                        {
                            // A value of 0 is ignored, so the built-in OEM number stays.
                            if (System.Convert.ToInt32(strTemp) != 0)
                            {
                                // OEMmajNccad is used later by SetOEMPathFileNames to pick the ini
                                // folder and by SetzeKundenSpezifik-independent checks such as the
                                // major-9 copy in InitProgrammParams.
                                DAT.A.OEMmajNccad = System.Convert.ToInt32(strTemp);
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        MISC.SplashScreen.CloseSplashScreen();
                        MessageBox.Show("Fehler beim Laden OEMmaj!\n\r" + ex.Message);
                    }

                    try
                    {
                        // OEMmin is read in its own try, so a bad OEMmaj entry does not stop it
                        // from being read.
                        strTemp = INI_FILE_HANDLING.IFH.IniReadValue(DAT.A.AppStartParamPathFileName, strSection, "OEMmin");
                        if (strTemp.Length > 0)
                        {
                            if (System.Convert.ToInt32(strTemp) != 0)
                            {
                                DAT.A.OEMminNccad = System.Convert.ToInt32(strTemp);
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        MISC.SplashScreen.CloseSplashScreen();
                        MessageBox.Show("Fehler beim Laden OEMmin!\n\r" + ex.Message);
                    }


                }
            }
            catch (Exception ex)
            {
                MISC.SplashScreen.CloseSplashScreen();
                MessageBox.Show("Fehler beim Laden von Anwendungsparametern!\n\r" + ex.Message, "Sorry!", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            DAT.A.Verwendungsschluessel = DAT.A.OEMmajNccad.ToString() + "." + DAT.A.OEMminNccad.ToString() + "." + DAT.A.VersionHaupt + "." + DAT.A.VersionNeben;
        }
        //==========================================================

        public void SetApplicationStartParams()
        {
            string strSection = "";
            string strTemp = "";

            // der Benutzer kann von sich aus sicher gehen...
            if ((DAT.A.GlobalFlag & DAT.A.keyCTRL) == DAT.A.keyCTRL)
                return;
            // The command-line switch to ignore the application file skips the AppStart, Makro and
            // Develop sections together.
            if (MISC.SetupHelper.CheckCmdLineIgnoreApplicationIni())
                return;

            try
            {
                if (File.Exists(DAT.A.AppStartParamPathFileName))
                {
                    strSection = "AppStart";
                    strTemp = INI_FILE_HANDLING.IFH.IniReadValue(DAT.A.AppStartParamPathFileName, strSection, "Touch");
                    if (strTemp.Length > 0)
                    {
                        try
                        {
                            // Touch has its own try, so a bad value is shown only in develop or
                            // EwigUpdate builds and the remaining keys are still read.
                            var touch = System.Convert.ToInt32(strTemp);
                            // Zero or negative turns touch mode off (-1).
                            if (touch > 0)
                                DAT.A.CustSet.TouchScreenMode = touch;
                            else
                                DAT.A.CustSet.TouchScreenMode = -1;
                        }
                        catch (Exception ex)
                        {
                            if (DAT.A.EwigUpdate || DAT.A.Develop) MessageBox.Show(ex.Message, "Sorry!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                    }

                    strTemp = INI_FILE_HANDLING.IFH.IniReadValue(DAT.A.AppStartParamPathFileName, strSection, "LoadStartFile");
                    if (strTemp.Length > 0)
                    {
                        // Non-numeric values throw and end the whole method through the outer
                        // catch. Later keys are then not read.
                        if (System.Convert.ToInt32(strTemp) != 0)
                            DAT.A.CustSet.LoadStartFile = true;
                        else
                            DAT.A.CustSet.LoadStartFile = false;
                    }

                    // StartFile is assigned even when LoadStartFile is off; CheckAutoStartFile_App
                    // opens it only when LoadStartFile is on.
                    DAT.A.CustSet.StartFilePathFileName = INI_FILE_HANDLING.IFH.IniReadValue(DAT.A.AppStartParamPathFileName, strSection, "StartFile");
                    // A '%maindir%' prefix is turned into a path below the program folder; other
                    // names pass through unchanged.
                    DAT.A.CustSet.StartFilePathFileName = ReplaceVariables(DAT.A.CustSet.StartFilePathFileName);

                    // A '/custmode=' of 1 or 2 is applied later in InitProgrammParams and sets
                    // OpenManualControl to true regardless of this key.
                    strTemp = INI_FILE_HANDLING.IFH.IniReadValue(DAT.A.AppStartParamPathFileName, strSection, "OpenManualControl");
                    if (strTemp.Length > 0)
                    {
                        if (System.Convert.ToInt32(strTemp) != 0)
                            DAT.A.CustSet.OpenManualControl = true;
                        else
                            DAT.A.CustSet.OpenManualControl = false;
                    }

                    strTemp = INI_FILE_HANDLING.IFH.IniReadValue(DAT.A.AppStartParamPathFileName, strSection, "ExecuteStartFile");
                    if (strTemp.Length > 0)
                    {
                        // Any positive ExecuteStartFile also forces manual control open.
                        DAT.A.CustSet.ExecuteStartFile = System.Convert.ToInt32(strTemp);
                        if (DAT.A.CustSet.ExecuteStartFile > 0)
                            DAT.A.CustSet.OpenManualControl = true;
                    }
                    // Stored as read, without a range check; a missing key keeps the earlier
                    // value.
                    strTemp = INI_FILE_HANDLING.IFH.IniReadValue(DAT.A.AppStartParamPathFileName, strSection, "SearchCOMport");
                    if (strTemp.Length > 0)
                        DAT.A.CustSet.SearchAndStoreCOMport = System.Convert.ToInt32(strTemp);

                    strTemp = INI_FILE_HANDLING.IFH.IniReadValue(DAT.A.AppStartParamPathFileName, strSection, "AutoClose");
                    if (strTemp.Length > 0)
                    {
                        // AutoClose 1 closes only manual control and 2 also the application; both
                        // set RunOnce. Other values clear both flags but leave RunOnce as it was.
                        if (System.Convert.ToInt32(strTemp) == 1)
                        {
                            DAT.A.CustSet.AutoCloseManualControl = true;
                            DAT.A.CustSet.AutoCloseApplication = false;
                            DAT.A.CustSet.RunOnce = true;
                        }
                        else if (System.Convert.ToInt32(strTemp) == 2)
                        {
                            DAT.A.CustSet.AutoCloseManualControl = true;
                            DAT.A.CustSet.AutoCloseApplication = true;
                            DAT.A.CustSet.RunOnce = true;
                        }
                        else
                        {
                            DAT.A.CustSet.AutoCloseManualControl = false;
                            DAT.A.CustSet.AutoCloseApplication = false;
                        }
                    }

                    // HideAppWindow controls NurHandsteuerungZeigen; customer mode 1 or 2, applied
                    // later, sets it to true again.
                    strTemp = INI_FILE_HANDLING.IFH.IniReadValue(DAT.A.AppStartParamPathFileName, strSection, "HideAppWindow");
                    if (strTemp.Length > 0)
                    {
                        if (System.Convert.ToInt32(strTemp) != 0)
                        {
                            DAT.A.CustSet.NurHandsteuerungZeigen = true;
                        }
                        else
                        {
                            DAT.A.CustSet.NurHandsteuerungZeigen = false;
                        }
                    }

                    strTemp = INI_FILE_HANDLING.IFH.IniReadValue(DAT.A.AppStartParamPathFileName, strSection, "LoadStartMakros");
                    if (strTemp.Length > 0)
                    {
                        if (System.Convert.ToInt32(strTemp) != 0)
                            DAT.A.LoadStartMakros = true;
                        else
                            DAT.A.LoadStartMakros = false;
                    }

                    // Start macro paths are read only when enabled, from this file or from an
                    // earlier setting.
                    if (DAT.A.LoadStartMakros)
                    {
                        // The three paths go into InitPfade, while CheckStartMakros_App reads the
                        // matching Pfade fields.
                        DAT.A.InitPfade.pfnMAKROS_MAKRO_1 = INI_FILE_HANDLING.IFH.IniReadValue(DAT.A.AppStartParamPathFileName, strSection, "StartMakro1");
                        DAT.A.InitPfade.pfnMAKROS_MAKRO_2 = INI_FILE_HANDLING.IFH.IniReadValue(DAT.A.AppStartParamPathFileName, strSection, "StartMakro2");
                        DAT.A.InitPfade.pfnMAKROS_MAKRO_3 = INI_FILE_HANDLING.IFH.IniReadValue(DAT.A.AppStartParamPathFileName, strSection, "StartMakro3");
                    }

                    // The Makro section is read from the same file, with the same rule that any
                    // non-zero number means true.
                    strSection = "Makro";
                    strTemp = INI_FILE_HANDLING.IFH.IniReadValue(DAT.A.AppStartParamPathFileName, strSection, "LadeMakroProjekt");
                    if (strTemp.Length > 0)
                    {
                        if (System.Convert.ToInt32(strTemp) != 0)
                            DAT.A.LadeMakroProjekt = true;
                        else
                            DAT.A.LadeMakroProjekt = false;
                    }

                    // MakroProjekt is always overwritten: an empty key clears the path.
                    strTemp = INI_FILE_HANDLING.IFH.IniReadValue(DAT.A.AppStartParamPathFileName, strSection, "MakroProjekt");
                    if (strTemp.Length > 0)
                        DAT.A.Pfade.pfnMAKROS_MAKRO_PROJEKT = strTemp;
                    else
                        DAT.A.Pfade.pfnMAKROS_MAKRO_PROJEKT = "";

                    // The macro test button setting keeps its earlier value when the key is
                    // missing.
                    strTemp = INI_FILE_HANDLING.IFH.IniReadValue(DAT.A.AppStartParamPathFileName, strSection, "ZeigeMakroTestButton");
                    if (strTemp.Length > 0)
                    {
                        if (System.Convert.ToInt32(strTemp) != 0)
                            DAT.A.CustSet.ZeigeMakroTestButton = true;
                        else
                            DAT.A.CustSet.ZeigeMakroTestButton = false;
                    }


                    // The Develop section is read only when the registry check passes.
                    if (MISC.Lizenzierung.PruefeWertAusReg())
                    {
                        strSection = "Develop";
                        strTemp = INI_FILE_HANDLING.IFH.IniReadValue(DAT.A.AppStartParamPathFileName, strSection, "FeatureFlag");
                        if (strTemp.Length > 0)
                        {
                            // ToInt16 accepts -32768 to 32767; larger numbers throw into the outer
                            // catch. Example: '300' is stored as (byte)300 = 44.
                            var flag = System.Convert.ToInt16(strTemp);
                            // Negative means not set (-1). Other values are stored as a byte, so
                            // values above 255 wrap.
                            if (flag >= 0)
                                DAT.A.SetzeFeatureFlag = (byte)flag;
                            else
                                DAT.A.SetzeFeatureFlag = -1;
                        }

                        strTemp = INI_FILE_HANDLING.IFH.IniReadValue(DAT.A.AppStartParamPathFileName, strSection, "OpTime");
                        if (strTemp.Length > 0)
                        {
                            // ToUInt32 throws on negative text such as '-1', which ends the whole
                            // method in the outer catch.
                            var optime = System.Convert.ToUInt32(strTemp);
                            // "0" is stored as 0 as well, so the branch leaves the same result
                            // either way.
                            if (optime != 0)
                                DAT.A.SetzeOpTime = optime;
                            else
                                DAT.A.SetzeOpTime = 0;
                        }
                    }                    
                }
            }
            catch (System.Exception ex)
            {
                MISC.SplashScreen.CloseSplashScreen();
                // strTemp holds the last value read, so the message shows the entry being
                // converted when the error occurred.
                System.Windows.Forms.MessageBox.Show("Fehler beim Laden von Startparametern!\n\rRückgabewert: " + strTemp + "\n\r" + ex.Message);
            }
        }
        //==========================================================
        //
        public void SetStartupParams()
        {
            string strSection = "";
            string strTemp = "";
            try
            {
                // Reads only the language, from the separate start-up file
                // StartupParamPathFileName; InitProgrammParams does not call this method.
                if (File.Exists(DAT.A.StartupParamPathFileName))
                {
                    strSection = "Startup";
                    // Both the initial and the current language are set together.
                    strTemp = INI_FILE_HANDLING.IFH.IniReadValue(DAT.A.StartupParamPathFileName, strSection, "Language");
                    // GetParam writes the same two fields from the command-line language when one
                    // was given.
                    if (strTemp.Length > 0)
                        DAT.A.InitSprache = DAT.A.Sprache = strTemp;
                }
            }
            catch (System.Exception ex)
            {
                MISC.SplashScreen.CloseSplashScreen();
                System.Windows.Forms.MessageBox.Show("Fehler beim Laden von Startparametern!\n\rRückgabewert: " + strTemp + "\n\r" + ex.Message);
            }
        }
        //==========================================================
        // liest den Ausführungsmodus für das MoWo-Dialog aus der Nccad9-Startparameterdatei

        public void SetApplicationMoWoParams()
        {
            string strSection = "";
            string strTemp = "";
            try
            {
                if (File.Exists(DAT.A.AppStartParamPathFileName))
                {
                    strSection = "MoWo";
                    // A missing key leaves MoWoDialogAnzeigen unchanged, and SetzeKundenSpezifik
                    // can still switch it on later.
                    strTemp = INI_FILE_HANDLING.IFH.IniReadValue(DAT.A.AppStartParamPathFileName, strSection, "ShowDialogue");
                    if (strTemp.Length > 0)
                    {
                        if (System.Convert.ToInt32(strTemp) != 0)
                            DAT.A.CustSet.MoWoDialogAnzeigen = true;
                        else
                            DAT.A.CustSet.MoWoDialogAnzeigen = false;
                    }
                }
            }
            catch (System.Exception ex)
            {
                MISC.SplashScreen.CloseSplashScreen();
                System.Windows.Forms.MessageBox.Show("Fehler beim Laden der MoWo-Einstellungen!\n\rRückgabewert: " + strTemp + "\n\r" + ex.Message);
            }
        }
        //==========================================================

        public void SetApplicationLogParams()
        {
            string strSection = "";
            string strTemp = "";
            try
            {
                if (File.Exists(DAT.A.AppStartParamPathFileName))
                {
                    // The logging keys are read only when the application file exists; otherwise
                    // every logging setting keeps its earlier value.
                    strSection = "Logging";

                    // Every logging value is reset before reading, so a missing key never keeps a
                    // value from an earlier call.
                    DAT.A.LogSettings.LogType = 0;
                    strTemp = INI_FILE_HANDLING.IFH.IniReadValue(DAT.A.AppStartParamPathFileName, strSection, "LogType");
                    if (strTemp.Length > 0)
                    {
                        // Only "COM" (any case) selects type 1. Anything else is 0.
                        if (strTemp.ToUpperInvariant().Equals("COM"))
                            DAT.A.LogSettings.LogType = 1;
                        else
                            DAT.A.LogSettings.LogType = 0;
                    }

                    DAT.A.LogSettings.LogMode = -1;
                    strTemp = INI_FILE_HANDLING.IFH.IniReadValue(DAT.A.AppStartParamPathFileName, strSection, "LogMode");
                    if (strTemp.Length > 0)
                    {
                        // Non-numeric text throws into the outer catch. The keys after it are then
                        // neither reset nor read.
                        int value = System.Convert.ToInt32(strTemp);
                        // Only positive modes are stored. 0 and negatives mean off (-1).
                        if (value > 0)
                            DAT.A.LogSettings.LogMode = value;
                        else
                            DAT.A.LogSettings.LogMode = -1;
                    }

                    DAT.A.LogSettings.LogFilePath = string.Empty;
                    strTemp = INI_FILE_HANDLING.IFH.IniReadValue(DAT.A.AppStartParamPathFileName, strSection, "LogFilePath");
                    if (strTemp.Length > 0)
                    {
                        // An existing folder is taken as it is; the Yes/No/Cancel question below
                        // appears only for a folder that does not exist yet.
                        if (Directory.Exists(strTemp))
                            DAT.A.LogSettings.LogFilePath = strTemp;
                        else
                        {
                            MISC.SplashScreen.CloseSplashScreen();
                            // A missing folder is used only if the user answers Yes. No and Cancel
                            // leave the path empty, so no log file name is built.
                            if (System.Windows.Forms.MessageBox.Show("Das Log-Verzeichnis\r\n" + strTemp + "\r\nexistiert nicht!\r\nSoll es angelegt werden?", "Problem Log-Datei", System.Windows.Forms.MessageBoxButtons.YesNoCancel, System.Windows.Forms.MessageBoxIcon.Question).Equals(System.Windows.Forms.DialogResult.Yes))
                            {
                                DAT.A.LogSettings.LogFilePath = strTemp;
                                // The path is stored before the folder is created; if creation
                                // throws, LogFilePath is already set and the outer catch reports
                                // the error.
                                Directory.CreateDirectory(DAT.A.LogSettings.LogFilePath);
                            }
                        }
                    }


                    DAT.A.LogSettings.LogFileName = string.Empty;
                    strTemp = INI_FILE_HANDLING.IFH.IniReadValue(DAT.A.AppStartParamPathFileName, strSection, "LogFileName");
                    if (strTemp.Length > 0)
                    {
                        // A name without an extension is rejected and stays empty.
                        if (Path.GetExtension(strTemp).Length > 0)
                            DAT.A.LogSettings.LogFileName = strTemp;
                        else
                            System.Windows.Forms.MessageBox.Show("Der Name der Log-Datei\r\n" + strTemp + "\r\nist unzulässig!", "Problem Log-Datei", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                    }

                    // The full log path is set only when both parts are valid. Otherwise any
                    // earlier value stays.
                    if (DAT.A.LogSettings.LogFilePath.Length > 0 && DAT.A.LogSettings.LogFileName.Length > 0)
                        DAT.A.LogSettings.LogPathFileName = Path.Combine(DAT.A.LogSettings.LogFilePath, DAT.A.LogSettings.LogFileName);

                    // Each switch below follows the same pattern: reset to false, then set to true
                    // only for a non-zero number.
                    DAT.A.LogSettings.overwrite = false;
                    strTemp = INI_FILE_HANDLING.IFH.IniReadValue(DAT.A.AppStartParamPathFileName, strSection, "overwrite");
                    if (strTemp.Length > 0)
                    {
                        if (System.Convert.ToInt32(strTemp) != 0)
                            DAT.A.LogSettings.overwrite = true;
                        else
                            DAT.A.LogSettings.overwrite = false;
                    }

                    DAT.A.LogSettings.withTimeStamp = false;
                    strTemp = INI_FILE_HANDLING.IFH.IniReadValue(DAT.A.AppStartParamPathFileName, strSection, "TimeStamp");
                    if (strTemp.Length > 0)
                    {
                        if (System.Convert.ToInt32(strTemp) != 0)
                            DAT.A.LogSettings.withTimeStamp = true;
                        else
                            DAT.A.LogSettings.withTimeStamp = false;
                    }

                    DAT.A.LogSettings.TimeStampFormat = string.Empty;
                    strTemp = INI_FILE_HANDLING.IFH.IniReadValue(DAT.A.AppStartParamPathFileName, strSection, "TimeStampFormat");
                    // An empty or missing format shows an error but leaves the format empty.
                    if (strTemp.Length > 0)
                        DAT.A.LogSettings.TimeStampFormat = strTemp;
                    else
                        System.Windows.Forms.MessageBox.Show("Das Zeitstempel-Format\r\n" + strTemp + "\r\nist unzulässig!", "Problem Log-Datei", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);

                    DAT.A.LogSettings.showControlCodes = false;
                    strTemp = INI_FILE_HANDLING.IFH.IniReadValue(DAT.A.AppStartParamPathFileName, strSection, "showControlCodes");
                    if (strTemp.Length > 0)
                    {
                        if (System.Convert.ToInt32(strTemp) != 0)
                            DAT.A.LogSettings.showControlCodes = true;
                        else
                            DAT.A.LogSettings.showControlCodes = false;
                    }

                    // COM-Port-Logging - Senden und Empfangen filtern
                    DAT.A.LogSettings.ignoreWriteRecBuf = false;
                    strTemp = INI_FILE_HANDLING.IFH.IniReadValue(DAT.A.AppStartParamPathFileName, strSection, "ignoreWriteRecBuf");
                    if (strTemp.Length > 0)
                    {
                        if (System.Convert.ToInt32(strTemp) != 0)
                            DAT.A.LogSettings.ignoreWriteRecBuf = true;
                        else
                            DAT.A.LogSettings.ignoreWriteRecBuf = false;
                    }

                    // ignoreReadRecBuf is read only when write logging is not ignored; when it is,
                    // the read flag keeps its earlier value.
                    if (!DAT.A.LogSettings.ignoreWriteRecBuf)
                    {
                        DAT.A.LogSettings.ignoreWriteRecBuf = false;
                        strTemp = INI_FILE_HANDLING.IFH.IniReadValue(DAT.A.AppStartParamPathFileName, strSection, "ignoreReadRecBuf");
                        if (strTemp.Length > 0)
                        {
                            if (System.Convert.ToInt32(strTemp) != 0)
                                DAT.A.LogSettings.ignoreReadRecBuf = true;
                            else
                                DAT.A.LogSettings.ignoreReadRecBuf = false;
                        }
                    }
                }
            }
            catch (System.Exception ex)
            {
                MISC.SplashScreen.CloseSplashScreen();
                System.Windows.Forms.MessageBox.Show("Fehler beim Laden der Loggin-Einstellungen!\n\rRückgabewert: " + strTemp + "\n\r" + ex.Message);
            }
        }
        //==========================================================
        //
        public void TestAllOEMPaths()
        {
            int tempoemmaj;
            int tempoemmin;
            tempoemmaj = DAT.A.OEMmajNccad;
            tempoemmin = DAT.A.OEMminNccad;
            // Runs the complete initialisation for 10 × 39 = 390 OEM combinations, raising
            // StartCounts each time. The original OEM numbers are restored at the end.
            for (int i = 1; i <= 10; i++)
            {
                DAT.A.OEMmajNccad = i;
                for (int j = 1; j <= 39; j++)
                {
                    DAT.A.OEMminNccad = j;
                    // Each pass runs the whole initialisation, including its dialogs. When no
                    // '/ini:' is given, each pass also writes the prm file through
                    // SetActiveMachines, and each pass with IPC_Start set creates a new directory
                    // watcher.
                    this.InitProgrammParams();
                    // StartCounts is raised after each pass, which affects the default-file branch
                    // of the next InitProgrammParams call.
                    DAT.A.CustSet.StartCounts++;
                }
            }
            DAT.A.OEMmajNccad = tempoemmaj;
            DAT.A.OEMminNccad = tempoemmin;
        }
        //==========================================================
        // Meldung bei falschem/nicht vorhandenem Parameterfile

        public static bool MessageBox_FalscherParameter(string parameterLadePfad)
        {
            // Asks whether to fall back after a parameter file was rejected. OK loads a file of
            // the same name from IniDefaultPath or, when there is none, applies init values.
            // Cancel sets frmMaster.ProgrammBeenden. Returns true on both OK paths and false on
            // Cancel.
            string strCaption;
            MessageBoxButtons unBestaetigungsButtons = MessageBoxButtons.OKCancel;
            DialogResult result;
            string strMessage = "";
            bool erfolg = false;
            // Receives the machine type from the fallback load, but nothing reads it afterwards,
            // so Maschinentyp is not set from it here.
            int machineType_dummy = 0;

            strCaption = Sprache_nccad.TexteNccad.GetText("WH324");

            strMessage = Sprache_nccad.TexteNccad.GetText("WH325");
            // OKCancel box: any result other than OK, including closing the box, takes the Cancel
            // branch.
            result = MessageBox.Show(strMessage, strCaption, unBestaetigungsButtons);

            if (result == System.Windows.Forms.DialogResult.OK)
            {
                // Only the file name of parameterLadePfad is kept. Example: 'D:\m\mill.ini' is
                // looked for as IniDefaultPath plus 'mill.ini'.
                if (File.Exists(Path.Combine(DAT.A.IniDefaultPath, Path.GetFileName(parameterLadePfad))))
                {
                    MISC.FileImportExport.LadenParameterMitPfad(Path.Combine(DAT.A.IniDefaultPath, Path.GetFileName(parameterLadePfad)), ref machineType_dummy);
                    // The outcome of the load is not checked; reaching it counts as success.
                    erfolg = true;
                }
                else
                {
                    // Init parameters are set first and then taken over as ini values, before the
                    // warning is shown.
                    IFH.SetInitParams();
                    MISC.FileImportExport.UebernahmeIniWerte();

                    MessageBox.Show(Sprache_nccad.TexteNccad.GetText("WH335"), Sprache_nccad.TexteNccad.GetText("WH336"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    erfolg = true;
                    // OEM 9 without a default file gets a fixed machine type for lathe or milling.
                    if (DAT.A.OEMmajNccad == 9)
                    {
                        if(DAT.A.IsDrehBank)
                        {
                            DAT.A.Maschine.Maschinentyp = 3000;

                        }
                        else
                        {
                            DAT.A.Maschine.Maschinentyp = 2000;

                        }
                    }
                    // Makes sure a machine slot is active. Without this, index 0 would bring up
                    // the selection dialog again at the next start.
                    if (DAT.A.ActiveMachineIndex == 0)
                    {
                        DAT.A.ActiveMachineIndex = 1;
                        // IniPathFileName still names the rejected file, so slot 1 points at that
                        // path and not at the Default folder.
                        DAT.A.ListedMachineFiles[1] = DAT.A.IniPathFileName;
                    }
                }
            }
            else
            {
                // Only a flag is set here; ending the program is left to the code that checks
                // ProgrammBeenden.
                frmMaster.ProgrammBeenden = true;
            }
            return erfolg;

        }





        //==========================================================

        public static void CreateInitDefaultPath()
        {
            // The default path ends in a separator. GetDirectoryName therefore returns the folder
            // itself, not its parent.
            try
            {
                // Tests the folder itself, unlike CreateIniPath, which tests for the file.
                if (!Directory.Exists(DAT.A.IniDefaultPath)) Directory.CreateDirectory(Path.GetDirectoryName(DAT.A.IniDefaultPath));

            }
            catch (Exception ex)
            {
                MISC.SplashScreen.CloseSplashScreen();
                System.Windows.Forms.MessageBox.Show("Fehler beim Erstellen des Pfades für die Default-ini-Dateien \n\r" + ex.Message);
            }
        }
        //==========================================================
        // Hole mögliche Datei und Parameter von der Kommandozeile

        public static void GetParamFromCommandline(out string FileName)
        {
            string testString = "";
            int testChar = 0;
            // FileName starts empty, and only an argument naming an existing file changes it.
            FileName = testString;
            // Kommanozeilenargumente holen und bearbeiten
            // Argumente können sein:
            // /ini:C:\Programme\nccad8_nessi.ini
            // /bugprint:C:\Temp\bugprint.txt
            // /wnp=1
            // /custmode=1
            // sonstige Filenamen
            for (int i = 1; i < DAT.A.KommandoZeilenArgumente.Length; i++)
            {
                // Prefixes are matched in lower case, but the value keeps its original case
                // because it is cut from the unchanged argument. Element 0 of the array is not
                // examined, because the loop starts at 1.
                if (DAT.A.KommandoZeilenArgumente[i].ToLower().StartsWith("/ini:"))
                {
                    testString = DAT.A.KommandoZeilenArgumente[i];
                    // Strips "/ini:" (5 characters). The value is used only if its folder exists.
                    testString = testString.Remove(0, 5);
                    // Only the folder must exist, not the file. Example: '/ini:C:\p\new.ini' with
                    // C:\p present sets IniPathFileName even if new.ini is missing, whereas
                    // CheckIniPath requires the file.
                    if (Directory.Exists(Path.GetDirectoryName(testString)))
                    {
                        DAT.A.IniPathFileName = testString;
                    }
                }
                else if (DAT.A.KommandoZeilenArgumente[i].ToLower().StartsWith("/bugprint:"))
                {
                    testString = DAT.A.KommandoZeilenArgumente[i];
                    // Strips "/bugprint:" (10 characters).
                    testString = testString.Remove(0, 10);
                    if (Directory.Exists(Path.GetDirectoryName(testString)))
                    {
                        // Bug printing is switched on only together with an existing folder;
                        // otherwise the argument is ignored without a message.
                        DAT.A.BugPrintPathFileName = testString;
                        DAT.A.CustSet.doBugPrint = true;
                    }
                }
                else if (DAT.A.KommandoZeilenArgumente[i].ToLower().StartsWith("/wnp="))
                {
                    testString = DAT.A.KommandoZeilenArgumente[i];
                    // Strips "/wnp=" (5 characters). Allowed zero points are 1 to 20.
                    testString = testString.Remove(0, 5);
                    try
                    {
                        // Convert.ToInt16 throws on text and on numbers outside the Int16 range;
                        // both cases go to the catch below with the same effect as an out-of-range
                        // number.
                        testChar = System.Convert.ToInt16(testString);
                        if (testChar > 0 && testChar < 21)
                        {
                            // Example: '/wnp=3' makes zero point 3 the current reference point,
                            // while '/wnp=21' is rejected.
                            DAT.A.intAktRefPunkt = testChar;
                        }
                        else
                        {
                            // An invalid value discards the argument and also turns off start
                            // file, master macro and autostart. A bad command line then runs
                            // nothing automatically.
                            int disableStartups = DAT.A.CustSet.ExecuteStartFile = DAT.A.ExecuteMasterMakro = 0;
                            DAT.A.CustSet.TorrifenAutoStart = false;
                            MISC.SplashScreen.CloseSplashScreen();
                            MessageBox.Show("Die Nummer des übergebenen Werkstück-Nullpunktes ist unzulässig!\r\n" + DAT.A.KommandoZeilenArgumente[i] + "\r\nDer übergebene Parameter wird verworfen!");
                        }
                    }
                    catch (System.Exception ex)
                    {
                        MISC.SplashScreen.CloseSplashScreen();
                        int disableStartups = DAT.A.CustSet.ExecuteStartFile = DAT.A.ExecuteMasterMakro = 0;
                        DAT.A.CustSet.TorrifenAutoStart = false;
                        MessageBox.Show("Die Nummer des übergebenen Werkstück-Nullpunktes ist unzulässig!\r\n" + DAT.A.KommandoZeilenArgumente[i] + "\r\n" + ex.Message + "\r\nDer übergebene Parameter wird verworfen!");
                    }

                }
                else if (DAT.A.KommandoZeilenArgumente[i].ToLower().StartsWith("/custmode="))
                {
                    testString = DAT.A.KommandoZeilenArgumente[i];
                    // Strips "/custmode=" (10 characters). Allowed modes are 0 to 20.
                    testString = testString.Remove(0, 10);
                    try
                    {
                        testChar = System.Convert.ToInt16(testString);
                        if ((testChar >= 0) && (testChar <= 20))
                        {
                            // Values 0 to 20 are stored, but SetCustomerMode acts only on 1 and 2.
                            DAT.A.CustomerMode = testChar;
                        }
                        else
                        {
                            MISC.SplashScreen.CloseSplashScreen();
                            int disableStartups = DAT.A.CustSet.ExecuteStartFile = DAT.A.ExecuteMasterMakro = 0;
                            DAT.A.CustSet.TorrifenAutoStart = false;
                            MessageBox.Show("Die Nummer des übergebenen Customer-Mode ist unzulässig!\r\n" + DAT.A.KommandoZeilenArgumente[i] + "\r\nDer übergebene Parameter wird verworfen!");
                        }
                    }
                    catch (System.Exception ex)
                    {
                        MISC.SplashScreen.CloseSplashScreen();
                        int disableStartups = DAT.A.CustSet.ExecuteStartFile = DAT.A.ExecuteMasterMakro = 0;
                        DAT.A.CustSet.TorrifenAutoStart = false;
                        MessageBox.Show("Die Nummer des übergebenen Customer-Mode ist unzulässig!\r\n" + DAT.A.KommandoZeilenArgumente[i] + "\r\n" + ex.Message + "\r\nDer übergebene Parameter wird verworfen!");
                    }

                }
                else
                {
                    testString = DAT.A.KommandoZeilenArgumente[i];
                    // Any other argument counts as a file name once slashes are removed. It is
                    // accepted only if the file exists, and the last one found wins.
                    testString = testString.Replace("/", "");
                    if (File.Exists(testString))
                    {
                        // Later existing files overwrite earlier ones, so the last existing name
                        // on the command line wins.
                        FileName = testString;
                    }
                }
            }
        }
        //==========================================================
        //
        public static void GetParam( out string MenFileName, out string FileName)
        {
            // MenFileName is always returned empty.
            MenFileName = "";
            FileName = "";
            // The auto-start and MaxPCB flags are cleared on every call, before the arguments are
            // scanned.
            DAT.A.CustSet.TorrifenAutoStart = false;
            DAT.A.CustSet.MaxPCBFlag = false;
            GetParamFromCommandline(out FileName);
            // The language of the command line (Program.Main) stands over the one the settings gave.
            if (Program.KommandozeilenSprache.Length > 0) DAT.A.InitSprache = DAT.A.Sprache = Program.KommandozeilenSprache;
        }
        //==========================================================
        // Standard-Parameter-Setzung

        public void SetCustomVersion()
        {
            // Each case rewrites most of the CustSet block, and fields a case does not mention
            // keep their earlier value. Some cases assign FeatureFlag outright and others OR bits
            // into it, so the result of the OR cases depends on the value before the call. The
            // SonderVersion chosen here decides the label style in SetzeTexteVersionslimitierung.
            switch (DAT.A.CustomVersion)
            {
                // Case 1 turns bug printing on, sets DevFlag 1, assigns FeatureFlag 2 outright,
                // switches G76 to G78 off and adds language bit 32.
                case 1:
                    DAT.A.CustSet.doBugPrint = true;
                    DAT.A.CustSet.LogToConsole = false;
                    DAT.A.CustSet.DevFlag = 1;
                    DAT.A.CustSet.Nachkomma = 3;
                    // Each case, including default, resets StartCounts to 0; LoadAppParamFile
                    // later passes this value as the fallback when it reads the prm file.
                    DAT.A.CustSet.StartCounts = 0;
                    DAT.A.CustSet.CheckDeathLine = false;
                    DAT.A.CustSet.DeathLine = new DateTime(2010, 11, 30);
                    // Each case, including default, turns the licence key check on.
                    DAT.A.CustSet.LizenzschluesselPruefen = true;
                    DAT.A.CustSet.StangenVorschubAktiv = false;
                    // Each case, including default, puts the log file on the current user's
                    // desktop under the same name.
                    DAT.A.CustSet.LogFileName = System.Environment.GetFolderPath(System.Environment.SpecialFolder.DesktopDirectory) + @"\LogFile_nccad.log";

                    DAT.A.CustSet.OpenManualControl = false;
                    DAT.A.CustSet.LoadStartFile = false;
                    DAT.A.CustSet.StartFilePathFileName = "";
                    DAT.A.CustSet.ExecuteStartFile = 0;
                    DAT.A.CustSet.TorrifenAutoStart = false;
                    DAT.A.CustSet.MaxPCBFlag = false;


                    // -1 means touch mode off; only case 3 sets a different value.
                    DAT.A.CustSet.TouchScreenMode = -1;

                    DAT.A.CustSet.LookAhead3axis = true;

                    DAT.A.CustSet.StealthMode = false;
                    DAT.A.CustSet.RunOnce = false;
                    DAT.A.CustSet.AutoCloseApplication = false;
                    DAT.A.CustSet.ProjektD = false;
                    DAT.A.CustSet.SonderVersion = 1;
                    DAT.A.CustSet.SonderVersionText = "";
                    DAT.A.CustSet.StartupVersion = 0;
                    DAT.A.CustSet.ZeigeStangenVorschubParameter = false;
                    DAT.A.CustSet.ZeigeMakroTestButton = false;
                    DAT.A.CustSet.CheckFeatureFlag = false;
                    DAT.A.CustSet.FeatureFlag = 2;
                    DAT.A.MakroManager.G78active = DAT.A.MakroManager.G77active = DAT.A.MakroManager.G76active = false;
                    DAT.A.CustSet.TranslateVersion = true;

                    // Adds menu bit 32 to the language flags evaluated in SetzeSprachenSichtbar.
                    DAT.A.CustSet.SprachFlag |= 32;

                    DAT.A.CustSet.PulsAaktiv = true;
                    DAT.A.CustSet.PulsBaktiv = false;
                    DAT.A.CustSet.TCPmode = false;

                    DAT.A.CustSet.PauseSpoolen = false;
                    DAT.A.CustSet.LookAheadMitSchalten = false;
                    break;
                // Case 6 turns the run-time check on, so SetzeTexteVersionslimitierung appends the
                // end date to the label; it also sets ProjektD, adds FeatureFlag bit 2 and leaves
                // the G76 to G78 flags untouched.
                case 6:
                    DAT.A.CustSet.doBugPrint = false;
                    DAT.A.CustSet.DevFlag = 0;
                    DAT.A.CustSet.Nachkomma = 3;
                    DAT.A.CustSet.StartCounts = 0;
                    DAT.A.CustSet.CheckDeathLine = true;
                    DAT.A.CustSet.DeathLine = new DateTime(2010, 10, 31);
                    DAT.A.CustSet.LizenzschluesselPruefen = true;
                    DAT.A.CustSet.StangenVorschubAktiv = false;
                    DAT.A.CustSet.LogFileName = System.Environment.GetFolderPath(System.Environment.SpecialFolder.DesktopDirectory) + @"\LogFile_nccad.log";

                    DAT.A.CustSet.OpenManualControl = false;
                    DAT.A.CustSet.LoadStartFile = false;
                    DAT.A.CustSet.StartFilePathFileName = "";
                    DAT.A.CustSet.ExecuteStartFile = 0;
                    DAT.A.CustSet.TorrifenAutoStart = false;
                    DAT.A.CustSet.MaxPCBFlag = false;

                    DAT.A.CustSet.TouchScreenMode = -1;
                    DAT.A.CustSet.LookAhead3axis = false;
                    DAT.A.CustSet.StealthMode = false;
                    DAT.A.CustSet.RunOnce = false;
                    DAT.A.CustSet.AutoCloseApplication = false;
                    DAT.A.CustSet.ProjektD = true;
                    DAT.A.CustSet.SonderVersion = 1;
                    DAT.A.CustSet.SonderVersionText = "MAKRO-Funktion";
                    DAT.A.CustSet.StartupVersion = 0;
                    DAT.A.CustSet.ZeigeStangenVorschubParameter = false;
                    DAT.A.CustSet.ZeigeMakroTestButton = false;
                    DAT.A.CustSet.CheckFeatureFlag = false;
                    DAT.A.CustSet.FeatureFlag |= 2;

                    DAT.A.QuatazaAuto = false;
                    DAT.A.CustSet.PauseSpoolen = false;
                    DAT.A.CustSet.LookAheadMitSchalten = false;
                    break;
                // Case 14 has the same core as case 6, but with the run-time check off and 3-axis
                // look-ahead on. It adds bit 1, turns G76 and G77 on and G78 off, and sets
                // WzWmitUachse.
                case 14:
                    DAT.A.CustSet.doBugPrint = false;
                    DAT.A.CustSet.DevFlag = 0;
                    DAT.A.CustSet.Nachkomma = 3;
                    DAT.A.CustSet.StartCounts = 0;
                    DAT.A.CustSet.CheckDeathLine = false;
                    DAT.A.CustSet.DeathLine = new DateTime(2012, 12, 31);
                    DAT.A.CustSet.LizenzschluesselPruefen = true;
                    DAT.A.CustSet.StangenVorschubAktiv = false;
                    DAT.A.CustSet.LogFileName = System.Environment.GetFolderPath(System.Environment.SpecialFolder.DesktopDirectory) + @"\LogFile_nccad.log";

                    DAT.A.CustSet.OpenManualControl = false;
                    DAT.A.CustSet.LoadStartFile = false;
                    DAT.A.CustSet.StartFilePathFileName = "";
                    DAT.A.CustSet.ExecuteStartFile = 0;
                    DAT.A.CustSet.TorrifenAutoStart = false;
                    DAT.A.CustSet.MaxPCBFlag = false;

                    DAT.A.CustSet.TouchScreenMode = -1;
                    DAT.A.CustSet.LookAhead3axis = true;
                    DAT.A.CustSet.StealthMode = false;
                    DAT.A.CustSet.RunOnce = false;
                    DAT.A.CustSet.AutoCloseApplication = false;
                    DAT.A.CustSet.ProjektD = true;
                    DAT.A.CustSet.SonderVersion = 1;
                    DAT.A.CustSet.SonderVersionText = "MAKRO-Funktion";
                    DAT.A.CustSet.StartupVersion = 0;
                    DAT.A.CustSet.ZeigeStangenVorschubParameter = false;
                    DAT.A.CustSet.ZeigeMakroTestButton = false;
                    DAT.A.CustSet.CheckFeatureFlag = false;
                    DAT.A.CustSet.FeatureFlag |= 1;
                    DAT.A.MakroManager.G77active = DAT.A.MakroManager.G76active = true;
                    DAT.A.MakroManager.G78active = false;

                    DAT.A.QuatazaAuto = false;
                    DAT.A.Kundendienst = false;
                    DAT.A.WzWmitUachse = true;
                    DAT.A.CustSet.PauseSpoolen = false;
                    DAT.A.CustSet.LookAheadMitSchalten = false;
                    break;
                // Case 7 sets SonderVersion 7 without assigning a text, so SonderVersionText keeps
                // its earlier value. It adds bits 1, 64 and 128 and turns PauseSpoolen on.
                case 7:
                    DAT.A.CustSet.doBugPrint = false;
                    DAT.A.CustSet.DevFlag = 0;
                    DAT.A.CustSet.Nachkomma = 3;
                    DAT.A.CustSet.StartCounts = 0;
                    DAT.A.CustSet.CheckDeathLine = false;
                    DAT.A.CustSet.DeathLine = new DateTime(2013, 3, 31);
                    DAT.A.CustSet.LizenzschluesselPruefen = true;
                    DAT.A.CustSet.StangenVorschubAktiv = false;
                    DAT.A.CustSet.LogFileName = System.Environment.GetFolderPath(System.Environment.SpecialFolder.DesktopDirectory) + @"\LogFile_nccad.log";

                    DAT.A.CustSet.OpenManualControl = false;
                    DAT.A.CustSet.LoadStartFile = false;
                    DAT.A.CustSet.StartFilePathFileName = "";
                    DAT.A.CustSet.ExecuteStartFile = 0;
                    DAT.A.CustSet.TorrifenAutoStart = false;
                    DAT.A.CustSet.MaxPCBFlag = false;

                    DAT.A.CustSet.TouchScreenMode = -1;
                    DAT.A.CustSet.LookAhead3axis = true;
                    DAT.A.CustSet.StealthMode = false;
                    DAT.A.CustSet.RunOnce = false;
                    DAT.A.CustSet.AutoCloseApplication = false;
                    DAT.A.CustSet.ProjektD = false;
                    DAT.A.CustSet.SonderVersion = 7;
                    DAT.A.CustSet.StartupVersion = 0;
                    DAT.A.CustSet.ZeigeStangenVorschubParameter = false;
                    DAT.A.CustSet.ZeigeMakroTestButton = false;
                    DAT.A.CustSet.CheckFeatureFlag = false;
                    DAT.A.CustSet.FeatureFlag |= 1;
                    DAT.A.CustSet.FeatureFlag |= 64; // Anzeigen Darstellungslinie (G23)
                    DAT.A.CustSet.FeatureFlag |= 128; // Feed G23 Korrektur
                    DAT.A.WzWmitUachse = false;
                    DAT.A.MakroManager.G77active = DAT.A.MakroManager.G76active = true;
                    DAT.A.MakroManager.G78active = false;
                    DAT.A.QuatazaAuto = false;
                    DAT.A.CustSet.PauseSpoolen = true;
                    DAT.A.CustSet.LookAheadMitSchalten = false;
                    break;
                // Case 19 is like case 7, but it assigns FeatureFlag 0 outright, so no feature
                // bits remain apart from 256 under EwigUpdate; it also clears Kundendienst.
                case 19:
                    DAT.A.CustSet.doBugPrint = false;
                    DAT.A.CustSet.DevFlag = 0;
                    DAT.A.CustSet.Nachkomma = 3;
                    DAT.A.CustSet.StartCounts = 0;
                    DAT.A.CustSet.CheckDeathLine = false;
                    DAT.A.CustSet.DeathLine = new DateTime(2012, 12, 31);
                    DAT.A.CustSet.LizenzschluesselPruefen = true;
                    DAT.A.CustSet.StangenVorschubAktiv = false;
                    DAT.A.CustSet.LogFileName = System.Environment.GetFolderPath(System.Environment.SpecialFolder.DesktopDirectory) + @"\LogFile_nccad.log";

                    DAT.A.CustSet.OpenManualControl = false;
                    DAT.A.CustSet.LoadStartFile = false;
                    DAT.A.CustSet.StartFilePathFileName = "";
                    DAT.A.CustSet.ExecuteStartFile = 0;
                    DAT.A.CustSet.TorrifenAutoStart = false;
                    DAT.A.CustSet.MaxPCBFlag = false;

                    DAT.A.CustSet.TouchScreenMode = -1;
                    DAT.A.CustSet.LookAhead3axis = true;
                    DAT.A.CustSet.StealthMode = false;
                    DAT.A.CustSet.RunOnce = false;
                    DAT.A.CustSet.AutoCloseApplication = false;
                    DAT.A.CustSet.ProjektD = false;
                    DAT.A.CustSet.SonderVersion = 7;
                    DAT.A.CustSet.StartupVersion = 0;
                    DAT.A.CustSet.ZeigeStangenVorschubParameter = false;
                    DAT.A.CustSet.ZeigeMakroTestButton = false;
                    DAT.A.CustSet.CheckFeatureFlag = false;
                    DAT.A.CustSet.FeatureFlag = 0;
                    DAT.A.MakroManager.G77active = DAT.A.MakroManager.G76active = true;
                    DAT.A.MakroManager.G78active = false;

                    DAT.A.QuatazaAuto = false;
                    DAT.A.Kundendienst = false;
                    DAT.A.WzWmitUachse = false;
                    DAT.A.CustSet.PauseSpoolen = true;
                    DAT.A.CustSet.LookAheadMitSchalten = false;
                    break;
                // Case 3 sets TouchScreenMode to 666 instead of -1. SonderVersion 4 shows its text
                // in 12-point bold. It adds bits 2 and 4 (6 = 2 + 4) and sets Kundendienst.
                case 3:
                    DAT.A.CustSet.doBugPrint = false;
                    DAT.A.CustSet.DevFlag = 0;
                    DAT.A.CustSet.Nachkomma = 3;
                    DAT.A.CustSet.StartCounts = 0;
                    DAT.A.CustSet.CheckDeathLine = false;
                    DAT.A.CustSet.DeathLine = new DateTime(2011, 10, 31);
                    DAT.A.CustSet.LizenzschluesselPruefen = true;
                    DAT.A.CustSet.StangenVorschubAktiv = false;
                    DAT.A.CustSet.LogFileName = System.Environment.GetFolderPath(System.Environment.SpecialFolder.DesktopDirectory) + @"\LogFile_nccad.log";

                    DAT.A.CustSet.OpenManualControl = false;
                    DAT.A.CustSet.LoadStartFile = false;
                    DAT.A.CustSet.StartFilePathFileName = "";
                    DAT.A.CustSet.ExecuteStartFile = 0;
                    DAT.A.CustSet.TorrifenAutoStart = false;
                    DAT.A.CustSet.MaxPCBFlag = false;

                    DAT.A.CustSet.TouchScreenMode = 666;
                    DAT.A.CustSet.LookAhead3axis = false;
                    DAT.A.CustSet.StealthMode = false;
                    DAT.A.CustSet.RunOnce = false;
                    DAT.A.CustSet.AutoCloseApplication = false;
                    DAT.A.CustSet.ProjektD = true;
                    DAT.A.CustSet.SonderVersion = 4;
                    DAT.A.CustSet.SonderVersionText = "5Achs Look Ahead";
                    DAT.A.CustSet.StartupVersion = 0;
                    DAT.A.CustSet.ZeigeStangenVorschubParameter = false;
                    DAT.A.CustSet.ZeigeMakroTestButton = false;
                    DAT.A.CustSet.CheckFeatureFlag = false;
                    DAT.A.CustSet.FeatureFlag |= 6;
                    DAT.A.QuatazaAuto = false;
                    DAT.A.Kundendienst = true;
                    DAT.A.CustSet.PauseSpoolen = false;
                    DAT.A.CustSet.LookAheadMitSchalten = false;
                    break;
                // Case 4 is the only case that turns StangenVorschubAktiv on; it also turns bug
                // printing on and assigns FeatureFlag 1 outright.
                case 4:
                    DAT.A.CustSet.doBugPrint = true;
                    DAT.A.CustSet.DevFlag = 0;
                    DAT.A.CustSet.Nachkomma = 3;
                    DAT.A.CustSet.StartCounts = 0;
                    DAT.A.CustSet.CheckDeathLine = false;
                    DAT.A.CustSet.DeathLine = new DateTime(2010, 12, 31);
                    DAT.A.CustSet.LizenzschluesselPruefen = true;
                    DAT.A.CustSet.StangenVorschubAktiv = true;
                    DAT.A.CustSet.LogFileName = System.Environment.GetFolderPath(System.Environment.SpecialFolder.DesktopDirectory) + @"\LogFile_nccad.log";

                    DAT.A.CustSet.OpenManualControl = false;
                    DAT.A.CustSet.LoadStartFile = false;
                    DAT.A.CustSet.StartFilePathFileName = "";
                    DAT.A.CustSet.ExecuteStartFile = 0;
                    DAT.A.CustSet.TorrifenAutoStart = false;
                    DAT.A.CustSet.MaxPCBFlag = false;

                    DAT.A.CustSet.TouchScreenMode = -1;
                    DAT.A.CustSet.LookAhead3axis = true;
                    DAT.A.CustSet.StealthMode = false;
                    DAT.A.CustSet.RunOnce = false;
                    DAT.A.CustSet.AutoCloseApplication = false;
                    DAT.A.CustSet.ProjektD = false;
                    DAT.A.CustSet.SonderVersion = 1;
                    DAT.A.CustSet.SonderVersionText = "MAKRO-Funktion";
                    DAT.A.CustSet.StartupVersion = 0;
                    DAT.A.CustSet.ZeigeStangenVorschubParameter = false;
                    DAT.A.CustSet.ZeigeMakroTestButton = false;
                    DAT.A.CustSet.CheckFeatureFlag = false;
                    DAT.A.CustSet.FeatureFlag = 1;
                    DAT.A.QuatazaAuto = false;
                    DAT.A.CustSet.PauseSpoolen = false;
                    DAT.A.CustSet.LookAheadMitSchalten = false;
                    break;
                // Case 8 uses SonderVersion 4 with its own text, turns 3-axis look-ahead off and
                // adds bit 2.
                case 8:
                    DAT.A.CustSet.doBugPrint = false;
                    DAT.A.CustSet.DevFlag = 0;
                    DAT.A.CustSet.Nachkomma = 3;
                    DAT.A.CustSet.StartCounts = 0;
                    DAT.A.CustSet.CheckDeathLine = false;
                    DAT.A.CustSet.DeathLine = new DateTime(2010, 9, 30);
                    DAT.A.CustSet.LizenzschluesselPruefen = true;
                    DAT.A.CustSet.StangenVorschubAktiv = false;
                    DAT.A.CustSet.LogFileName = System.Environment.GetFolderPath(System.Environment.SpecialFolder.DesktopDirectory) + @"\LogFile_nccad.log";

                    DAT.A.CustSet.OpenManualControl = false;
                    DAT.A.CustSet.LoadStartFile = false;
                    DAT.A.CustSet.StartFilePathFileName = "";
                    DAT.A.CustSet.ExecuteStartFile = 0;
                    DAT.A.CustSet.TorrifenAutoStart = false;
                    DAT.A.CustSet.MaxPCBFlag = false;

                    DAT.A.CustSet.TouchScreenMode = -1;
                    DAT.A.CustSet.LookAhead3axis = false;
                    DAT.A.CustSet.StealthMode = false;
                    DAT.A.CustSet.RunOnce = false;
                    DAT.A.CustSet.AutoCloseApplication = false;
                    DAT.A.CustSet.ProjektD = false;
                    DAT.A.CustSet.SonderVersion = 4;
                    DAT.A.CustSet.SonderVersionText = "5-Achs LookAhead";
                    DAT.A.CustSet.StartupVersion = 0;
                    DAT.A.CustSet.ZeigeStangenVorschubParameter = false;
                    DAT.A.CustSet.ZeigeMakroTestButton = false;
                    DAT.A.CustSet.CheckFeatureFlag = false;
                    DAT.A.CustSet.FeatureFlag |= 2;
                    DAT.A.QuatazaAuto = false;
                    DAT.A.CustSet.PauseSpoolen = false;
                    DAT.A.CustSet.LookAheadMitSchalten = false;
                    break;
                // Case 9 is the only case that sets StartupVersion 1 and SonderVersion 5, so the
                // label shows the localized network text; it assigns FeatureFlag 0.
                case 9:
                    DAT.A.CustSet.doBugPrint = false;
                    DAT.A.CustSet.DevFlag = 0;
                    DAT.A.CustSet.Nachkomma = 3;
                    DAT.A.CustSet.StartCounts = 0;
                    DAT.A.CustSet.CheckDeathLine = false;
                    DAT.A.CustSet.DeathLine = new DateTime(2010, 12, 31);
                    DAT.A.CustSet.LizenzschluesselPruefen = true;
                    DAT.A.CustSet.StangenVorschubAktiv = false;
                    DAT.A.CustSet.LogFileName = System.Environment.GetFolderPath(System.Environment.SpecialFolder.DesktopDirectory) + @"\LogFile_nccad.log";

                    DAT.A.CustSet.OpenManualControl = false;
                    DAT.A.CustSet.LoadStartFile = false;
                    DAT.A.CustSet.StartFilePathFileName = "";
                    DAT.A.CustSet.ExecuteStartFile = 0;
                    DAT.A.CustSet.TorrifenAutoStart = false;
                    DAT.A.CustSet.MaxPCBFlag = false;

                    DAT.A.CustSet.TouchScreenMode = -1;
                    DAT.A.CustSet.LookAhead3axis = true;
                    DAT.A.CustSet.StealthMode = false;
                    DAT.A.CustSet.RunOnce = false;
                    DAT.A.CustSet.AutoCloseApplication = false;
                    DAT.A.CustSet.ProjektD = false;
                    DAT.A.CustSet.SonderVersion = 5;
                    DAT.A.CustSet.SonderVersionText = "Netzwerk-Version Musterkunde";
                    DAT.A.CustSet.StartupVersion = 1;
                    DAT.A.CustSet.ZeigeStangenVorschubParameter = false;
                    DAT.A.CustSet.ZeigeMakroTestButton = false;
                    DAT.A.CustSet.CheckFeatureFlag = false;
                    DAT.A.CustSet.FeatureFlag = 0;
                    DAT.A.QuatazaAuto = false;
                    DAT.A.CustSet.PauseSpoolen = false;
                    DAT.A.CustSet.LookAheadMitSchalten = false;
                    break;
                // Case 10 turns QuatazaAuto on and adds bits 1 and 8 (9 = 1 + 8); G76 and G77 are
                // on, G78 is off.
                case 10:
                    DAT.A.CustSet.doBugPrint = false;
                    DAT.A.CustSet.DevFlag = 0;
                    DAT.A.CustSet.Nachkomma = 3;
                    DAT.A.CustSet.StartCounts = 0;
                    DAT.A.CustSet.CheckDeathLine = false;
                    DAT.A.CustSet.DeathLine = new DateTime(2011, 12, 31);
                    DAT.A.CustSet.LizenzschluesselPruefen = true;
                    DAT.A.CustSet.StangenVorschubAktiv = false;
                    DAT.A.CustSet.LogFileName = System.Environment.GetFolderPath(System.Environment.SpecialFolder.DesktopDirectory) + @"\LogFile_nccad.log";

                    DAT.A.CustSet.OpenManualControl = false;
                    DAT.A.CustSet.LoadStartFile = false;
                    DAT.A.CustSet.StartFilePathFileName = "";
                    DAT.A.CustSet.ExecuteStartFile = 0;
                    DAT.A.CustSet.TorrifenAutoStart = false;
                    DAT.A.CustSet.MaxPCBFlag = false;

                    DAT.A.CustSet.TouchScreenMode = -1;
                    DAT.A.CustSet.LookAhead3axis = true;
                    DAT.A.CustSet.StealthMode = false;
                    DAT.A.CustSet.RunOnce = false;
                    DAT.A.CustSet.AutoCloseApplication = false;
                    DAT.A.CustSet.ProjektD = false;
                    DAT.A.CustSet.SonderVersion = 1;
                    DAT.A.CustSet.SonderVersionText = "";
                    DAT.A.CustSet.StartupVersion = 0;
                    DAT.A.CustSet.ZeigeStangenVorschubParameter = false;
                    DAT.A.CustSet.ZeigeMakroTestButton = false;
                    DAT.A.QuatazaAuto = true;
                    DAT.A.CustSet.CheckFeatureFlag = false;
                    DAT.A.CustSet.FeatureFlag |= 9;
                    DAT.A.QuatazaAuto = true;
                    DAT.A.MakroManager.G77active = DAT.A.MakroManager.G76active = true;
                    DAT.A.MakroManager.G78active = false;
                    DAT.A.CustSet.LookAheadMitSchalten = false;
                    break;
                // Case 11 closes manual control automatically while RunOnce stays off. It turns
                // the run-time check on, adds bits 8 and 16 (24) and turns TCPmode on.
                case 11:
                    DAT.A.CustSet.doBugPrint = false;
                    DAT.A.CustSet.LogToConsole = false;
                    DAT.A.CustSet.DevFlag = 1;
                    DAT.A.CustSet.Nachkomma = 3;
                    DAT.A.CustSet.StartCounts = 0;
                    DAT.A.CustSet.CheckDeathLine = true;
                    DAT.A.CustSet.DeathLine = new DateTime(2011, 5, 31);
                    DAT.A.CustSet.LizenzschluesselPruefen = true;
                    DAT.A.CustSet.StangenVorschubAktiv = false;
                    DAT.A.CustSet.LogFileName = System.Environment.GetFolderPath(System.Environment.SpecialFolder.DesktopDirectory) + @"\LogFile_nccad.log";

                    DAT.A.CustSet.OpenManualControl = false;
                    DAT.A.CustSet.LoadStartFile = false;
                    DAT.A.CustSet.StartFilePathFileName = "";
                    DAT.A.CustSet.ExecuteStartFile = 0;
                    DAT.A.CustSet.AutoCloseManualControl = true;
                    DAT.A.CustSet.TorrifenAutoStart = false;
                    DAT.A.CustSet.MaxPCBFlag = false;

                    DAT.A.CustSet.TouchScreenMode = -1;
                    DAT.A.CustSet.LookAhead3axis = true;
                    DAT.A.CustSet.StealthMode = false;
                    DAT.A.CustSet.RunOnce = false;
                    DAT.A.CustSet.AutoCloseApplication = false;
                    DAT.A.CustSet.ProjektD = false;
                    DAT.A.CustSet.SonderVersion = 1;
                    DAT.A.CustSet.SonderVersionText = "";
                    DAT.A.CustSet.StartupVersion = 0;
                    DAT.A.CustSet.ZeigeStangenVorschubParameter = false;
                    DAT.A.CustSet.ZeigeMakroTestButton = false;
                    DAT.A.CustSet.CheckFeatureFlag = false;
                    DAT.A.CustSet.FeatureFlag |= 24;
                    DAT.A.MakroManager.G77active = DAT.A.MakroManager.G76active = true;
                    DAT.A.MakroManager.G78active = false;
                    DAT.A.CustSet.TranslateVersion = false;

                    DAT.A.CustSet.PulsAaktiv = true;
                    DAT.A.CustSet.PulsBaktiv = false;
                    DAT.A.CustSet.TCPmode = true;
                    DAT.A.CustSet.PauseSpoolen = false;
                    DAT.A.CustSet.LookAheadMitSchalten = false;
                    break;
                // Case 13 assigns FeatureFlag 0 but does not set CheckFeatureFlag or the G76 to
                // G78 flags, so those keep their earlier values.
                case 13:
                    DAT.A.CustSet.doBugPrint = false;
                    DAT.A.CustSet.DevFlag = 0;
                    DAT.A.CustSet.Nachkomma = 3;
                    DAT.A.CustSet.StartCounts = 0;
                    DAT.A.CustSet.CheckDeathLine = false;
                    DAT.A.CustSet.DeathLine = new DateTime(2010, 12, 31);
                    DAT.A.CustSet.LizenzschluesselPruefen = true;
                    DAT.A.CustSet.StangenVorschubAktiv = false;
                    DAT.A.CustSet.LogFileName = System.Environment.GetFolderPath(System.Environment.SpecialFolder.DesktopDirectory) + @"\LogFile_nccad.log";

                    DAT.A.CustSet.OpenManualControl = false;
                    DAT.A.CustSet.LoadStartFile = false;
                    DAT.A.CustSet.StartFilePathFileName = "";
                    DAT.A.CustSet.ExecuteStartFile = 0;
                    DAT.A.CustSet.TorrifenAutoStart = false;
                    DAT.A.CustSet.MaxPCBFlag = false;

                    DAT.A.CustSet.TouchScreenMode = -1;
                    DAT.A.CustSet.LookAhead3axis = true;
                    DAT.A.CustSet.StealthMode = false;
                    DAT.A.CustSet.RunOnce = false;
                    DAT.A.CustSet.AutoCloseApplication = false;
                    DAT.A.CustSet.ProjektD = false;
                    DAT.A.CustSet.SonderVersion = 7;
                    DAT.A.CustSet.SonderVersionText = " link 3D";
                    DAT.A.CustSet.StartupVersion = 0;
                    DAT.A.CustSet.ZeigeStangenVorschubParameter = false;
                    DAT.A.CustSet.ZeigeMakroTestButton = false;
                    DAT.A.CustSet.FeatureFlag = 0;
                    DAT.A.QuatazaAuto = false;
                    DAT.A.CustSet.TranslateVersion = false;
                    DAT.A.CustSet.PauseSpoolen = false;
                    DAT.A.CustSet.LookAheadMitSchalten = false;
                    break;
                // Case 16 is like case 11 without the run-time check and auto close. It assigns
                // FeatureFlag 0 and leaves QuatazaAuto, PauseSpoolen and LookAheadMitSchalten
                // untouched.
                case 16:
                    DAT.A.CustSet.doBugPrint = false;
                    DAT.A.CustSet.LogToConsole = false;
                    DAT.A.CustSet.DevFlag = 1;
                    DAT.A.CustSet.Nachkomma = 3;
                    DAT.A.CustSet.StartCounts = 0;
                    DAT.A.CustSet.CheckDeathLine = false;
                    DAT.A.CustSet.DeathLine = new DateTime(2012, 5, 31);
                    DAT.A.CustSet.LizenzschluesselPruefen = true;
                    DAT.A.CustSet.StangenVorschubAktiv = false;
                    DAT.A.CustSet.LogFileName = System.Environment.GetFolderPath(System.Environment.SpecialFolder.DesktopDirectory) + @"\LogFile_nccad.log";

                    DAT.A.CustSet.OpenManualControl = false;
                    DAT.A.CustSet.LoadStartFile = false;
                    DAT.A.CustSet.StartFilePathFileName = "";
                    DAT.A.CustSet.ExecuteStartFile = 0;
                    DAT.A.CustSet.AutoCloseManualControl = false;
                    DAT.A.CustSet.TorrifenAutoStart = false;
                    DAT.A.CustSet.MaxPCBFlag = false;

                    DAT.A.CustSet.TouchScreenMode = -1;
                    DAT.A.CustSet.LookAhead3axis = true;
                    DAT.A.CustSet.StealthMode = false;
                    DAT.A.CustSet.RunOnce = false;
                    DAT.A.CustSet.AutoCloseApplication = false;
                    DAT.A.CustSet.ProjektD = false;
                    DAT.A.CustSet.SonderVersion = 1;
                    DAT.A.CustSet.SonderVersionText = "";
                    DAT.A.CustSet.StartupVersion = 0;
                    DAT.A.CustSet.ZeigeStangenVorschubParameter = false;
                    DAT.A.CustSet.ZeigeMakroTestButton = false;
                    DAT.A.CustSet.CheckFeatureFlag = false;
                    DAT.A.CustSet.FeatureFlag = 0;
                    DAT.A.MakroManager.G77active = DAT.A.MakroManager.G76active = true;
                    DAT.A.MakroManager.G78active = false;
                    DAT.A.CustSet.TranslateVersion = false;
                    DAT.A.CustSet.PulsAaktiv = true;
                    DAT.A.CustSet.PulsBaktiv = false;
                    DAT.A.CustSet.TCPmode = false;
                    break;
                // Case 15 does not set CheckFeatureFlag. With LeistungsVers 9, SonderVersion 7
                // later gets a red label, and SetzeTexteVersionslimitierung gives custom version
                // 15 a 12-point font.
                case 15:
                    DAT.A.CustSet.doBugPrint = false;
                    DAT.A.CustSet.DevFlag = 0;
                    DAT.A.CustSet.Nachkomma = 3;
                    DAT.A.CustSet.StartCounts = 0;
                    DAT.A.CustSet.CheckDeathLine = false;
                    DAT.A.CustSet.DeathLine = new DateTime(2010, 12, 31);
                    DAT.A.CustSet.LizenzschluesselPruefen = true;
                    DAT.A.CustSet.StangenVorschubAktiv = false;
                    DAT.A.CustSet.LogFileName = System.Environment.GetFolderPath(System.Environment.SpecialFolder.DesktopDirectory) + @"\LogFile_nccad.log";

                    DAT.A.CustSet.OpenManualControl = false;
                    DAT.A.CustSet.LoadStartFile = false;
                    DAT.A.CustSet.StartFilePathFileName = "";
                    DAT.A.CustSet.ExecuteStartFile = 0;
                    DAT.A.CustSet.TorrifenAutoStart = false;
                    DAT.A.CustSet.MaxPCBFlag = false;

                    DAT.A.CustSet.TouchScreenMode = -1;
                    DAT.A.CustSet.StealthMode = false;
                    DAT.A.CustSet.RunOnce = false;
                    DAT.A.CustSet.AutoCloseApplication = false;
                    DAT.A.CustSet.ProjektD = false;
                    // With LeistungsVers 9 the text set here is replaced further down in this
                    // case.
                    if(DAT.A.LeistungsVers == 9)
                    {
                        DAT.A.CustSet.SonderVersion = 7;
                        DAT.A.CustSet.SonderVersionText = "Testversion Fräsen Premium \n  link 3D";
                        DAT.A.CustSet.LookAhead3axis = false;
                    }
                    else
                    {
                        DAT.A.CustSet.SonderVersion = 1;
                        DAT.A.CustSet.LookAhead3axis = true;
                    }
                    
                    DAT.A.CustSet.StartupVersion = 0;
                    DAT.A.CustSet.ZeigeStangenVorschubParameter = false;
                    DAT.A.CustSet.ZeigeMakroTestButton = false;

                    DAT.A.CustSet.FeatureFlag = 0;

                    DAT.A.QuatazaAuto = false;
                    DAT.A.CustSet.TranslateVersion = false;
                    DAT.A.CustSet.PauseSpoolen = true;
                    DAT.A.CustSet.LookAheadMitSchalten = true;

                    // This overwrites any text set above in this case.
                    DAT.A.CustSet.SonderVersionText = "Testversion Auflösung Bogen Kreis ";
                    // Arc and circle resolution is switched on only here and in the default case.
                    DAT.A.WinkelBogenAufloesung = true;

                    
                    break;
                // Case 2 uses SonderVersion 6, so 'Testversion' appears in 24-point bold red.
                // PauseSpoolen, LookAheadMitSchalten and CheckFeatureFlag keep their earlier
                // values.
                case 2:
                    DAT.A.CustSet.doBugPrint = false;
                    DAT.A.CustSet.DevFlag = 0;
                    DAT.A.CustSet.Nachkomma = 3;
                    DAT.A.CustSet.StartCounts = 0;
                    DAT.A.CustSet.CheckDeathLine = false;
                    DAT.A.CustSet.DeathLine = new DateTime(2010, 12, 31);
                    DAT.A.CustSet.LizenzschluesselPruefen = true;
                    DAT.A.CustSet.StangenVorschubAktiv = false;
                    DAT.A.CustSet.LogFileName = System.Environment.GetFolderPath(System.Environment.SpecialFolder.DesktopDirectory) + @"\LogFile_nccad.log";

                    DAT.A.CustSet.OpenManualControl = false;
                    DAT.A.CustSet.LoadStartFile = false;
                    DAT.A.CustSet.StartFilePathFileName = "";
                    DAT.A.CustSet.ExecuteStartFile = 0;
                    DAT.A.CustSet.TorrifenAutoStart = false;
                    DAT.A.CustSet.MaxPCBFlag = false;

                    DAT.A.CustSet.TouchScreenMode = -1;
                    DAT.A.CustSet.LookAhead3axis = true;
                    DAT.A.CustSet.StealthMode = false;
                    DAT.A.CustSet.RunOnce = false;
                    DAT.A.CustSet.AutoCloseApplication = false;
                    DAT.A.CustSet.ProjektD = false;
                    DAT.A.CustSet.SonderVersion = 6;
                    DAT.A.CustSet.SonderVersionText = "Testversion";
                    DAT.A.CustSet.StartupVersion = 0;
                    DAT.A.CustSet.ZeigeStangenVorschubParameter = false;
                    DAT.A.CustSet.ZeigeMakroTestButton = false;
                    DAT.A.CustSet.FeatureFlag = 0;
                    DAT.A.QuatazaAuto = false;
                    DAT.A.CustSet.TranslateVersion = false;
                    break;
                // Case 17 turns the run-time check on and clears BremsenInaktiv.
                // SetzeTexteVersionslimitierung shows the panel for custom version 17 separately,
                // even though SonderVersion ends up 1.
                case 17:
                    DAT.A.CustSet.doBugPrint = false;
                    DAT.A.CustSet.DevFlag = 0;
                    DAT.A.CustSet.Nachkomma = 3;
                    DAT.A.CustSet.StartCounts = 0;
                    DAT.A.CustSet.CheckDeathLine = true;
                    DAT.A.CustSet.DeathLine = new DateTime(2012, 8, 31);
                    DAT.A.CustSet.LizenzschluesselPruefen = true;
                    DAT.A.CustSet.StangenVorschubAktiv = false;
                    DAT.A.CustSet.LogFileName = System.Environment.GetFolderPath(System.Environment.SpecialFolder.DesktopDirectory) + @"\LogFile_nccad.log";

                    DAT.A.CustSet.OpenManualControl = false;
                    DAT.A.CustSet.LoadStartFile = false;
                    DAT.A.CustSet.StartFilePathFileName = "";
                    DAT.A.CustSet.ExecuteStartFile = 0;
                    DAT.A.CustSet.TorrifenAutoStart = false;
                    DAT.A.CustSet.MaxPCBFlag = false;

                    DAT.A.CustSet.TouchScreenMode = -1;
                    DAT.A.CustSet.StealthMode = false;
                    DAT.A.CustSet.RunOnce = false;
                    DAT.A.CustSet.AutoCloseApplication = false;
                    DAT.A.CustSet.ProjektD = false;
                    DAT.A.CustSet.PauseSpoolen = false;
                    DAT.A.CustSet.LookAheadMitSchalten = false;
                    if (DAT.A.LeistungsVers == 9)
                    {
                        DAT.A.CustSet.SonderVersion = 7;
                        DAT.A.CustSet.SonderVersionText = "Testversion Fräsen Premium \n  link 3D";
                        DAT.A.CustSet.LookAhead3axis = false;
                    }
                    else
                    {
                        DAT.A.CustSet.SonderVersion = 1;
                        DAT.A.CustSet.LookAhead3axis = true;
                    }
                    DAT.A.CustSet.StartupVersion = 0;
                    DAT.A.CustSet.ZeigeStangenVorschubParameter = false;
                    DAT.A.CustSet.ZeigeMakroTestButton = false;

                    // Overrides the SonderVersion and text chosen by the LeistungsVers branch
                    // above.
                    DAT.A.CustSet.SonderVersionText = "Feststellbremse";
                    DAT.A.CustSet.SonderVersion = 1;

                    DAT.A.CustSet.CheckFeatureFlag = false;
                    DAT.A.CustSet.FeatureFlag = 0;

                    DAT.A.QuatazaAuto = false;
                    DAT.A.CustSet.TranslateVersion = false;
                    // Clears BremsenInaktiv; no other case in this switch assigns it.
                    DAT.A.BremsenInaktiv = false;
                    break;
                // Case 18 switches all three G76 to G78 flags off and does not assign FeatureFlag,
                // so the flag keeps its earlier bits.
                case 18:
                    DAT.A.CustSet.doBugPrint = false;
                    DAT.A.CustSet.LogToConsole = false;
                    DAT.A.CustSet.DevFlag = 1;
                    DAT.A.CustSet.Nachkomma = 3;
                    DAT.A.CustSet.StartCounts = 0;
                    DAT.A.CustSet.CheckDeathLine = false;
                    DAT.A.CustSet.DeathLine = new DateTime(2012, 5, 31);
                    DAT.A.CustSet.LizenzschluesselPruefen = true;
                    DAT.A.CustSet.StangenVorschubAktiv = false;
                    DAT.A.CustSet.LogFileName = System.Environment.GetFolderPath(System.Environment.SpecialFolder.DesktopDirectory) + @"\LogFile_nccad.log";

                    DAT.A.CustSet.OpenManualControl = false;
                    DAT.A.CustSet.LoadStartFile = false;
                    DAT.A.CustSet.StartFilePathFileName = "";
                    DAT.A.CustSet.ExecuteStartFile = 0;
                    DAT.A.CustSet.AutoCloseManualControl = false;
                    DAT.A.CustSet.TorrifenAutoStart = false;
                    DAT.A.CustSet.MaxPCBFlag = false;

                    DAT.A.CustSet.TouchScreenMode = -1;
                    DAT.A.CustSet.LookAhead3axis = true;
                    DAT.A.CustSet.StealthMode = false;
                    DAT.A.CustSet.RunOnce = false;
                    DAT.A.CustSet.AutoCloseApplication = false;
                    DAT.A.CustSet.ProjektD = false;
                    DAT.A.CustSet.SonderVersion = 1;
                    DAT.A.CustSet.SonderVersionText = "";
                    DAT.A.CustSet.StartupVersion = 0;
                    DAT.A.CustSet.ZeigeStangenVorschubParameter = false;
                    DAT.A.CustSet.ZeigeMakroTestButton = false;
                    DAT.A.CustSet.CheckFeatureFlag = false;
                    DAT.A.MakroManager.G76active = DAT.A.MakroManager.G77active = DAT.A.MakroManager.G78active = false;
                    DAT.A.CustSet.TranslateVersion = false;

                    DAT.A.CustSet.PulsAaktiv = true;
                    DAT.A.CustSet.PulsBaktiv = false;
                    DAT.A.CustSet.TCPmode = false;
                    break;
                // Case 20 turns the run-time check on, sets SonderVersion 7 with its own text and
                // adds bits 1, 64 and 128.
                case 20:
                    DAT.A.CustSet.doBugPrint = false;
                    DAT.A.CustSet.DevFlag = 0;
                    DAT.A.CustSet.Nachkomma = 3;
                    DAT.A.CustSet.StartCounts = 0;
                    DAT.A.CustSet.CheckDeathLine = true;
                    DAT.A.CustSet.DeathLine = new DateTime(2013, 1, 31);
                    DAT.A.CustSet.LizenzschluesselPruefen = true;
                    DAT.A.CustSet.StangenVorschubAktiv = false;
                    DAT.A.CustSet.LogFileName = System.Environment.GetFolderPath(System.Environment.SpecialFolder.DesktopDirectory) + @"\LogFile_nccad.log";

                    DAT.A.CustSet.OpenManualControl = false;
                    DAT.A.CustSet.LoadStartFile = false;
                    DAT.A.CustSet.StartFilePathFileName = "";
                    DAT.A.CustSet.ExecuteStartFile = 0;
                    DAT.A.CustSet.TorrifenAutoStart = false;
                    DAT.A.CustSet.MaxPCBFlag = false;

                    DAT.A.CustSet.TouchScreenMode = -1;
                    DAT.A.CustSet.LookAhead3axis = true;
                    DAT.A.CustSet.StealthMode = false;
                    DAT.A.CustSet.RunOnce = false;
                    DAT.A.CustSet.AutoCloseApplication = false;
                    DAT.A.CustSet.ProjektD = false;
                    DAT.A.CustSet.SonderVersion = 7;
                    DAT.A.CustSet.SonderVersionText = "Testversion - Sonderversion Fahrzeugbau Muster";
                    DAT.A.CustSet.StartupVersion = 0;
                    DAT.A.CustSet.ZeigeStangenVorschubParameter = false;
                    DAT.A.CustSet.ZeigeMakroTestButton = false;
                    DAT.A.CustSet.CheckFeatureFlag = false;
                    DAT.A.CustSet.FeatureFlag |= 1;
                    DAT.A.CustSet.FeatureFlag |= 64; // Anzeigen Darstellungslinie (G23)
                    DAT.A.CustSet.FeatureFlag |= 128; // Feed G23 Korrektur
                    DAT.A.WzWmitUachse = false;
                    DAT.A.MakroManager.G77active = DAT.A.MakroManager.G76active = true;
                    DAT.A.MakroManager.G78active = false;
                    DAT.A.QuatazaAuto = false;
                    DAT.A.CustSet.PauseSpoolen = true;
                    DAT.A.CustSet.LookAheadMitSchalten = false;
                    break;
                // Case 21 has the same settings as case 20, except that the run-time check is off
                // and the text differs.
                case 21:
                    DAT.A.CustSet.doBugPrint = false;
                    DAT.A.CustSet.DevFlag = 0;
                    DAT.A.CustSet.Nachkomma = 3;
                    DAT.A.CustSet.StartCounts = 0;
                    DAT.A.CustSet.CheckDeathLine = false;
                    DAT.A.CustSet.DeathLine = new DateTime(2013, 3, 31);
                    DAT.A.CustSet.LizenzschluesselPruefen = true;
                    DAT.A.CustSet.StangenVorschubAktiv = false;
                    DAT.A.CustSet.LogFileName = System.Environment.GetFolderPath(System.Environment.SpecialFolder.DesktopDirectory) + @"\LogFile_nccad.log";

                    DAT.A.CustSet.OpenManualControl = false;
                    DAT.A.CustSet.LoadStartFile = false;
                    DAT.A.CustSet.StartFilePathFileName = "";
                    DAT.A.CustSet.ExecuteStartFile = 0;
                    DAT.A.CustSet.TorrifenAutoStart = false;
                    DAT.A.CustSet.MaxPCBFlag = false;

                    DAT.A.CustSet.TouchScreenMode = -1;
                    DAT.A.CustSet.LookAhead3axis = true;
                    DAT.A.CustSet.StealthMode = false;
                    DAT.A.CustSet.RunOnce = false;
                    DAT.A.CustSet.AutoCloseApplication = false;
                    DAT.A.CustSet.ProjektD = false;
                    DAT.A.CustSet.SonderVersion = 7;
                    DAT.A.CustSet.SonderVersionText = "Sonderversion-XYZ";
                    DAT.A.CustSet.StartupVersion = 0;
                    DAT.A.CustSet.ZeigeStangenVorschubParameter = false;
                    DAT.A.CustSet.ZeigeMakroTestButton = false;
                    DAT.A.CustSet.CheckFeatureFlag = false;
                    DAT.A.CustSet.FeatureFlag |= 1;
                    DAT.A.CustSet.FeatureFlag |= 64; // Anzeigen Darstellungslinie (G23)
                    DAT.A.CustSet.FeatureFlag |= 128; // Feed G23 Korrektur
                    DAT.A.WzWmitUachse = false;
                    DAT.A.MakroManager.G77active = DAT.A.MakroManager.G76active = true;
                    DAT.A.MakroManager.G78active = false;
                    DAT.A.QuatazaAuto = false;
                    DAT.A.CustSet.PauseSpoolen = true;
                    DAT.A.CustSet.LookAheadMitSchalten = false;
                    break;
                // Used for every CustomVersion without its own case, including 0, 5 and 12. It
                // adds bits 1, 64 and 128 and switches arc resolution on.
                default:
                    DAT.A.CustSet.doBugPrint = false;
                    DAT.A.CustSet.DevFlag = 0;
                    DAT.A.CustSet.Nachkomma = 3;
                    DAT.A.CustSet.StartCounts = 0;
                    DAT.A.CustSet.CheckDeathLine = false;
                    DAT.A.CustSet.DeathLine = new DateTime(2019, 5, 31);
                    DAT.A.CustSet.LizenzschluesselPruefen = true;
                    DAT.A.CustSet.StangenVorschubAktiv = false;
                    DAT.A.CustSet.LogFileName = System.Environment.GetFolderPath(System.Environment.SpecialFolder.DesktopDirectory) + @"\LogFile_nccad.log";

                    DAT.A.CustSet.OpenManualControl = false;
                    DAT.A.CustSet.LoadStartFile = false;
                    DAT.A.CustSet.StartFilePathFileName = "";
                    DAT.A.CustSet.ExecuteStartFile = 0;
                    DAT.A.CustSet.TorrifenAutoStart = false;
                    DAT.A.CustSet.MaxPCBFlag = false;

                    DAT.A.CustSet.TouchScreenMode = -1;
                    DAT.A.CustSet.StealthMode = false;
                    DAT.A.CustSet.RunOnce = false;
                    DAT.A.CustSet.AutoCloseApplication = false;
                    DAT.A.CustSet.ProjektD = false;
                    // The version limit is marked only for NCCADVERSION above 2. Otherwise
                    // SonderVersion keeps its earlier value.
                    if (DAT.A.NCCADVERSION > 2)
                        DAT.A.CustSet.SonderVersion = 7;
                    // NCCADVERSION 4 also gets 'Testversion' as its text; other versions keep
                    // their earlier text.
                    if ( DAT.A.NCCADVERSION == 4 )
                        DAT.A.CustSet.SonderVersionText = "Testversion";
                    DAT.A.CustSet.StartupVersion = 0;
                    DAT.A.CustSet.ZeigeStangenVorschubParameter = false;
                    DAT.A.CustSet.ZeigeMakroTestButton = false;
                    DAT.A.CustSet.CheckFeatureFlag = false;
                    DAT.A.CustSet.FeatureFlag |= 1;
                    DAT.A.CustSet.FeatureFlag |= 64; // Anzeigen Darstellungslinie (G23)
                    DAT.A.CustSet.FeatureFlag |= 128; // Feed G23 Korrektur
                    DAT.A.WzWmitUachse = false;
                    DAT.A.QuatazaAuto = false;
                    DAT.A.CustSet.LookAhead3axis = true;
                    DAT.A.CustSet.PauseSpoolen = true;
                    DAT.A.CustSet.LookAheadMitSchalten = false;
                    DAT.A.WinkelBogenAufloesung = true;
                    break;
            }
            // EwigUpdate adds feature bit 256 to every customer version.
            if (DAT.A.EwigUpdate)
            {
                DAT.A.CustSet.FeatureFlag |= 256;
            }

            // Runs after the switch so that holding CTRL always wins. It turns off all start
            // automation and the touch and stealth modes.
            if ((DAT.A.GlobalFlag & DAT.A.keyCTRL) == DAT.A.keyCTRL)
            {
                DAT.A.CustSet.OpenManualControl = false;
                DAT.A.CustSet.LoadStartFile = false;
                DAT.A.CustSet.ExecuteStartFile = 0;
                DAT.A.CustSet.TorrifenAutoStart = false;
                DAT.A.CustSet.TouchScreenMode = -1;
                DAT.A.CustSet.StealthMode = false;
                DAT.A.CustSet.RunOnce = false;
                DAT.A.CustSet.AutoCloseManualControl = false;
                DAT.A.CustSet.AutoCloseApplication = false;
                DAT.A.CustSet.ZeigeStangenVorschubParameter = false;
                DAT.A.QuatazaAuto = false;
                DAT.A.CustSet.TCPmode = false;
                DAT.A.Kundendienst = true;
            }

        }
        //==========================================================

        public static void SetDefaulRecentFilesInArray()
        {
            // Fills each slot with a numbered placeholder. Example: a 4-entry array becomes File1,
            // File2, File3, File4.
            for (int i = 0; i < DAT.A.RecentFiles.Length; i++)
            {
                DAT.A.RecentFiles[i] = "File" + (i + 1).ToString();
            }
        }
        //==========================================================
        // Paramter für Sprachversion ('Landes-Teil'-Version)
        // über die bit-verodert auszufüllende Strukturrilble DAT.A.CustSet.SprachFlag
        
        public void SetzeSprachenSichtbar()
        {
            // Without a master form nothing is changed, so the parameterless constructor can be
            // used here.
            if (myMaster != null) {

                // Local aliases for six of the seven items; the cz item is used directly.
                ToolStripMenuItem de = myMaster.mnuLanguage_de;
                ToolStripMenuItem en = myMaster.mnuLanguage_en;
                ToolStripMenuItem fr = myMaster.mnuLanguage_fr;
                ToolStripMenuItem sp = myMaster.mnuLanguage_sp;
                ToolStripMenuItem ru = myMaster.mnuLanguage_ru;
                ToolStripMenuItem fin = myMaster.mnuLanguage_fin;

                // Every language entry is hidden first. Each bit of SprachFlag then shows one: 1
                // de, 2 en, 4 fr, 8 sp, 16 ru, 32 fin, 64 cz.
                myMaster.mnuLanguage_cz.Visible
                    = fin.Visible
                    = ru.Visible
                    = sp.Visible
                    = fr.Visible
                    = en.Visible
                    = de.Visible
                    = false;

                // Example: a SprachFlag of 35 (1 + 2 + 32) shows de, en and fin and keeps the
                // other four hidden.
                if ((DAT.A.CustSet.SprachFlag & 1) != 0)
                    myMaster.mnuLanguage_de.Visible = true;
                if ((DAT.A.CustSet.SprachFlag & 2) != 0)
                    myMaster.mnuLanguage_en.Visible = true;
                if ((DAT.A.CustSet.SprachFlag & 4) != 0)
                    myMaster.mnuLanguage_fr.Visible = true;
                if ((DAT.A.CustSet.SprachFlag & 8) != 0)
                    myMaster.mnuLanguage_sp.Visible = true;
                if ((DAT.A.CustSet.SprachFlag & 16) != 0)
                    myMaster.mnuLanguage_ru.Visible = true;
                if ((DAT.A.CustSet.SprachFlag & 32) != 0)
                    myMaster.mnuLanguage_fin.Visible = true;

                if ((DAT.A.CustSet.SprachFlag & 64) != 0)
                    myMaster.mnuLanguage_cz.Visible = true;
            }
        }
        //==========================================================
        // Texte in der Menüleiste und entsprechender Textlabel in AnzeigefensterTeil

        public void SetzeTexteVersionslimitierung()
        {
            // Needs myMaster to be set. The warning label is hidden first, and only SonderVersion
            // 2 and 3 show it again.
            myMaster.lblWarnung.Visible = false;
            float groesse = 15f;
            // The font shrinks as the text grows: above 100 characters 8, above 80 10, above 40
            // 12, else 15. Example: a 90-character text gets 10.
            if (DAT.A.CustSet.SonderVersionText.Length > 100)  groesse = 8;
            else if (DAT.A.CustSet.SonderVersionText.Length > 80)  groesse = 10;
            else if (DAT.A.CustSet.SonderVersionText.Length > 40)  groesse = 12;

            // SonderVersion selects the panel style. 1 hides the panel and only sets the text. 2
            // and 3 use localized texts plus the warning. 4, 6 and 7 show SonderVersionText in
            // their own font. 5 shows a localized text. Values outside 1 to 7 change nothing in
            // this chain.
            if (DAT.A.CustSet.SonderVersion == 1)
            {
                myMaster.pnl_Versionslimitierung.Visible = false;
                myMaster.labVersionstyp_Beschraenkung.Text = DAT.A.CustSet.SonderVersionText;
            }
            else if (DAT.A.CustSet.SonderVersion == 2)
            {
                myMaster.pnl_Versionslimitierung.Visible = true;
                myMaster.labVersionstyp_Beschraenkung.Text = TexteNccad.GetText("WH89");
                myMaster.lblWarnung.Text = TexteNccad.GetText(8645);
                myMaster.lblWarnung.Visible = true;

            }
            else if (DAT.A.CustSet.SonderVersion == 3)
            {
                myMaster.pnl_Versionslimitierung.Visible = true;
                myMaster.labVersionstyp_Beschraenkung.Text = TexteNccad.GetText(8646);
                myMaster.lblWarnung.Text = TexteNccad.GetText(8645);
                ToolStripSeparator splitter = myMaster.mnuHelpSplitter_4;
                // The chained assignment makes both the documentation entry and its separator
                // visible; tempFlag only receives that same true.
                bool tempFlag = myMaster.mnuHelpDokumentation.Visible = splitter.Visible = true;
                myMaster.lblWarnung.Visible = true;
            }
            else if (DAT.A.CustSet.SonderVersion == 4)
            {
                myMaster.pnl_Versionslimitierung.Visible = true;
                myMaster.labVersionstyp_Beschraenkung.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                myMaster.labVersionstyp_Beschraenkung.Text = DAT.A.CustSet.SonderVersionText;
            }
            else if (DAT.A.CustSet.SonderVersion == 5)
            {
                myMaster.pnl_Versionslimitierung.Visible = true;
                myMaster.labVersionstyp_Beschraenkung.Font = new System.Drawing.Font("Microsoft Sans Serif", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                myMaster.labVersionstyp_Beschraenkung.Text = DAT.A.CustSet.SonderVersionText;
                // The localized text replaces the custom text set on the line above.
                myMaster.labVersionstyp_Beschraenkung.Text = TexteNccad.GetText("HHS650");
            }
            else if (DAT.A.CustSet.SonderVersion == 6)
            {
                myMaster.pnl_Versionslimitierung.Visible = true;
                myMaster.labVersionstyp_Beschraenkung.Font = new System.Drawing.Font("Microsoft Sans Serif", 24F, FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                // Version 6 also turns the text red; that colour is not reset by the later steps
                // in this method.
                myMaster.labVersionstyp_Beschraenkung.ForeColor = System.Drawing.Color.Red;
                myMaster.labVersionstyp_Beschraenkung.Text = DAT.A.CustSet.SonderVersionText;
            }
            else if (DAT.A.CustSet.SonderVersion == 7)
            {
                myMaster.pnl_Versionslimitierung.Visible = true;
                if (DAT.A.LeistungsVers == 9)
                {
                    myMaster.labVersionstyp_Beschraenkung.ForeColor = System.Drawing.Color.Red;
                    // Only in version 7 with LeistungsVers 9 is the length-based size used, except
                    // for custom version 15, which gets 12.
                    if (DAT.A.CustomVersion == 15)
                        myMaster.labVersionstyp_Beschraenkung.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                    else
                        myMaster.labVersionstyp_Beschraenkung.Font = new System.Drawing.Font("Microsoft Sans Serif", groesse, FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                }
                else
                    myMaster.labVersionstyp_Beschraenkung.Font = new System.Drawing.Font("Microsoft Sans Serif", 18F, FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));

                myMaster.labVersionstyp_Beschraenkung.Text = DAT.A.CustSet.SonderVersionText;
            }


            // Feature bit 1 shows the documentation entry and its separator.
            if ((DAT.A.CustSet.FeatureFlag & 1) == 1)
            {
                ToolStripSeparator splitter = myMaster.mnuHelpSplitter_4;
                bool tempFlag = myMaster.mnuHelpDokumentation.Visible = splitter.Visible = true;
            }

            // Runs after the SonderVersion styles, so custom version 17 shows the panel even
            // though its SonderVersion 1 hid it above.
            if (DAT.A.CustomVersion == 17) // Feststellbremsen-Version
            {
                myMaster.pnl_Versionslimitierung.Visible = true;
                myMaster.labVersionstyp_Beschraenkung.Text = DAT.A.CustSet.SonderVersionText;
            }

            // A checked run-time limit overrides the earlier font and appends the end date to the
            // label text.
            if (DAT.A.CustSet.CheckDeathLine)
            {
                myMaster.pnl_Versionslimitierung.Visible = true;
                if (DAT.A.CustSet.SonderVersionText.Length > 0)
                    myMaster.labVersionstyp_Beschraenkung.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                else
                    myMaster.labVersionstyp_Beschraenkung.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));

                // Example: with text 'X' the label reads 'X', a line break, the localized run-time
                // text, another line break and the end date as two-digit day, full month name and
                // four-digit year.
                DAT.A.CustSet.Laufzeittext = "\r\n" + TexteNccad.GetText("HHS498") + "\r\n" + DAT.A.CustSet.DeathLine.ToString("dd. MMMM yyyy");
                myMaster.labVersionstyp_Beschraenkung.Text = DAT.A.CustSet.SonderVersionText + DAT.A.CustSet.Laufzeittext;
            }

            if (!DAT.A.DevFlagNccadVersions170209)
            {
                // Version 4 resets the font to 24 and drops the run-time suffix from the label.
                if (DAT.A.NCCADVERSION == 4)
                {
                    myMaster.labVersionstyp_Beschraenkung.Font = new System.Drawing.Font("Microsoft Sans Serif", 24F, FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                    myMaster.labVersionstyp_Beschraenkung.Text = DAT.A.CustSet.SonderVersionText;
                }
            }
        }
        //==========================================================
        //

        internal void SetPCBParameter()
        {
            // Serves as the counter of the first loop and then as the start index of the second.
            int i = 0;
            // Every group number is cleared first, then pad and bore sizes are preset for indices
            // 1 to 7. Index 0 keeps its sizes. The array needs at least 8 entries.
            for (; i < DAT.A.GruppePCB[DAT.A.FileNr].Length; i++)
            {
                DAT.A.GruppePCB[DAT.A.FileNr][i].GruppenNr = 0;
            }
            // Index 4 repeats the sizes of index 2, and indices 5 to 7 repeat those of index 1.
            DAT.A.GruppePCB[DAT.A.FileNr][1].PadTyp.PSize = 2.52;
            DAT.A.GruppePCB[DAT.A.FileNr][1].PadTyp.BSize = 1.04;
            DAT.A.GruppePCB[DAT.A.FileNr][2].PadTyp.PSize = 3.76;
            DAT.A.GruppePCB[DAT.A.FileNr][2].PadTyp.BSize = 1.56;
            DAT.A.GruppePCB[DAT.A.FileNr][3].PadTyp.PSize = 5.02;
            DAT.A.GruppePCB[DAT.A.FileNr][3].PadTyp.BSize = 2.08;
            DAT.A.GruppePCB[DAT.A.FileNr][4].PadTyp.PSize = 3.76;
            DAT.A.GruppePCB[DAT.A.FileNr][4].PadTyp.BSize = 1.56;
            // The second loop covers indices 5 to 7 without looking at the array length.
            i = 5;
            for (; i < 8; i++)
            {
                DAT.A.GruppePCB[DAT.A.FileNr][i].PadTyp.PSize = 2.52;
                DAT.A.GruppePCB[DAT.A.FileNr][i].PadTyp.BSize = 1.04;
            }
        }
        //==========================================================
        //

        private void ToolsSpeichern()
        {
            // If the save throws, the next line is not reached and Saveflag stays as it was.
            MISC.FileImportExport.SavePrivateIniFile();
            // Marks the current file as saved after the private ini has been written.
            DAT.A.File_Data[DAT.A.FileNr].Saveflag = true;
        }
        //==========================================================
        //

        private void GeometrieLaden()
        {
            // DateiVorhanden holds the result of the latest load, checkFlag records whether any
            // load failed, and Botschaft collects the failed names.
            bool DateiVorhanden = true;
            string Botschaft = "";
            Botschaft = "Laden von \n";
            bool checkFlag = false;
            // Five default tool sets are expected in the milling tool folder.
            string pathTools = DAT.A.Pfade.pWERKZEUGE_FRAESEN;
            string filePathTemp = "";
            filePathTemp = Path.Combine(pathTools, "Set 1mm.tol");
            // Only indices 0 to 4 get names here; loop slots 6 to 20 read indices 5 to 19, which
            // keep whatever they held before.
            DAT.A.defaultToolsFileName[0] = filePathTemp;
            filePathTemp = Path.Combine(pathTools, "Set 2mm.tol");
            DAT.A.defaultToolsFileName[1] = filePathTemp;
            filePathTemp = Path.Combine(pathTools, "Set 3mm.tol");
            DAT.A.defaultToolsFileName[2] = filePathTemp;
            filePathTemp = Path.Combine(pathTools, "Set Grav 60°.tol");
            DAT.A.defaultToolsFileName[3] = filePathTemp;
            filePathTemp = Path.Combine(pathTools, "Zahn M4M6.tol");
            DAT.A.defaultToolsFileName[4] = filePathTemp;
            // Set before the loads and not reset in this method.
            MISC.Geometrie.SpeichernUebernehmen = true;
            // Slots 1 to 20 are tried. Tool slot j pairs with file index j - 1, and only existing
            // files are loaded.
            for (int j = 1; j <= 20; j++)
            {
                // Example: j = 3 checks defaultToolsFileName[2], 'Set 3mm.tol', and on failure
                // clears ToolsPos[3] and ToolsFileName[2].
                if (File.Exists(DAT.A.defaultToolsFileName[j - 1]))
                {
                    DateiVorhanden = MISC.FileImportExport.LoadMillingToolDesc(DAT.A.defaultToolsFileName[j - 1]);
                    if (!DateiVorhanden)
                    {
                        // A failed load empties that slot instead of leaving partial tool data,
                        // and is listed in one message at the end.
                        checkFlag = true;
                        Botschaft = Botschaft + DAT.A.defaultToolsFileName[j - 1] + "\n";
                        DAT.A.ToolsPos[j].Size = 0.0;
                        DAT.A.ToolsPos[j].Length = 0.0;
                        DAT.A.ToolsPos[j].Name = TexteNccad.GetText(4158);
                        DAT.A.ToolsFileName[j - 1] = "";
                    }
                }
            }
            if (checkFlag)
            {
                Botschaft += " nicht möglich, da diese Version nur Schaftfräsern unterstützt";
                // One message lists every file that failed; nothing is shown when all loads
                // succeed or no file exists.
                MessageBox.Show(Botschaft);
            }
        }
        //==========================================================

        public void CheckAutoStartFile()
        {
            // Loads a ".knc" or ".cad" file passed on the command line into the editor or CAD
            // view. Other extensions are ignored.
            if (DAT.A.CmdLineStartFile)
            {   // Wenn die NCCAD per Kontext-Menü oder Doppelklick auf KNC oder CAD-Datei gestartet wird,
                // muss direkt vor Start der NC-Simulation geladen werden um ein richtiges Ergebnis garantieren zu können.
                if (File.Exists(DAT.A.CmdLinePathFileName))
                {
                    // The extension is compared in lower case, so '.KNC' counts as well; the
                    // editor is docked before either kind of file is opened.
                    if (System.IO.Path.GetExtension(DAT.A.CmdLinePathFileName).ToLowerInvariant().Equals(".knc"))
                    {
                        myMaster.NCEditorPruefenAndocken();
                        myMaster.mnuDINImport(true, DAT.A.CmdLinePathFileName, false);
                    }
                    else if (System.IO.Path.GetExtension(DAT.A.CmdLinePathFileName).ToLowerInvariant().Equals(".cad"))
                    {
                        myMaster.NCEditorPruefenAndocken();
                        myMaster.FileOpenCAD(true, DAT.A.CmdLinePathFileName);
                    }
                }
            }
        }
        //==========================================================

        internal void SetzeKundenSpezifik(int kundenNummer)
        {
            // EwigUpdate switches every feature flag on before the customer switch. The cases
            // below can only add features, never remove them.
            DAT.A.CustSet.MoWoDialogAnzeigen |= DAT.A.EwigUpdate;
            DAT.A.DevFlagNcPunkt |= DAT.A.EwigUpdate;
            DAT.A.DevFlag_ATLD |= DAT.A.EwigUpdate;
            DAT.A.DevFlagGravurtextAmBogen |= DAT.A.EwigUpdate;
            DAT.A.DevFlagGravurtextMitZahlenfolge |= DAT.A.EwigUpdate;
            DAT.A.DevFlagZyklusG81 |= DAT.A.EwigUpdate;
            DAT.A.DevFlagZyklusG87 |= DAT.A.EwigUpdate;
            DAT.A.DevFlagBlockKommentar |= DAT.A.EwigUpdate;
            DAT.A.DevFlagG20mitDIN |= DAT.A.EwigUpdate;
            DAT.A.DevFlagG22mitDIN |= DAT.A.EwigUpdate;
            DAT.A.CustSet.DXFexport |= DAT.A.EwigUpdate;
            DAT.A.DevFlagKrBgnInterpol |= DAT.A.EwigUpdate;
            DAT.A.DevFlagPortableVersion |= DAT.A.EwigUpdate;
            DAT.A.DevFlagCADdateiInhalt |= DAT.A.EwigUpdate; // geerbt von nccad8 in v_1_1_x_x
            // Reset before the flags are evaluated, so the content bits at the end reflect only
            // this call.
            DAT.A.CAD_FileContentFlag_nccad = 0;




            // Customer numbers without a case keep the flags set above.
            switch (kundenNummer)
            {
                // Most cases show the panel, set a bold font between 10 and 14 point, copy
                // SonderVersionText to the label and then switch on one or more feature flags.
                case 10977:
                    DAT.A.CustSet.SonderVersionText = "kundenspez. Version\r\nNordlicht Klangtechnik KG";
                    myMaster.pnl_Versionslimitierung.Visible = true;
                    myMaster.labVersionstyp_Beschraenkung.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                    myMaster.labVersionstyp_Beschraenkung.Text = DAT.A.CustSet.SonderVersionText;
                    DAT.A.CustSet.AllPathesEditable = true;
                    break;
                case 20215:
                case 101020:
                    // The label gets the old text first. SonderVersionText is changed afterwards,
                    // so the new text is not shown here.
                    myMaster.pnl_Versionslimitierung.Visible = true;
                    myMaster.labVersionstyp_Beschraenkung.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                    myMaster.labVersionstyp_Beschraenkung.Text = DAT.A.CustSet.SonderVersionText;
                    DAT.A.CustSet.SonderVersionText = "kundenspez. Version";
                    DAT.A.DevFlagG20mitDIN = true;
                    DAT.A.DevFlagG22mitDIN = true;
                    DAT.A.CustSet.SonderVersionText += "\r\n- G20/G22 bed. Sprung";

                    break;
                case 22129:
                    myMaster.pnl_Versionslimitierung.Visible = true;
                    myMaster.labVersionstyp_Beschraenkung.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                    // As in 20215, the label gets the text from before this case; the list built
                    // below remains only in SonderVersionText.
                    myMaster.labVersionstyp_Beschraenkung.Text = DAT.A.CustSet.SonderVersionText;
                    DAT.A.CustSet.SonderVersionText = "kundenspez. TEST-Version:";

                    DAT.A.DevFlagGravurtextAmBogen = true;
                    DAT.A.CustSet.SonderVersionText += "\r\n- Gravurtext am Bogen";
                    DAT.A.DevFlagGravurtextMitZahlenfolge = true;
                    DAT.A.CustSet.SonderVersionText += "\r\n- Zahlenfolgeprojekt";
                    DAT.A.DevFlagNcPunkt = true;
                    DAT.A.CustSet.SonderVersionText += "\r\n- NC-Punkt";
                    // DevFlagStandTechno is not part of the EwigUpdate group above, so within this
                    // method only this case switches it on.
                    DAT.A.DevFlagStandTechno = true;
                    DAT.A.CustSet.SonderVersionText += "\r\n- Stand.-Technologie";
                    break;
                case 22555:
                    // DevFlag bit 1 is ORed in, so other bits stay set.
                    DAT.A.CustSet.DevFlag |= 1;
                    DAT.A.CustSet.SonderVersionText = "kundenspez. TEST-Version\r\nMuster Instrumentenwerkstatt";
                    myMaster.pnl_Versionslimitierung.Visible = true;
                    myMaster.labVersionstyp_Beschraenkung.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                    myMaster.labVersionstyp_Beschraenkung.Text = DAT.A.CustSet.SonderVersionText;
                    // DevFlagBatchVerarbeitung is not in the EwigUpdate group; in this method only
                    // this case and 969696 switch it on.
                    DAT.A.DevFlagBatchVerarbeitung = true;

                    break;
                case 22705:
                    DAT.A.CustSet.SonderVersionText = "kundenspez. Version\r\n Hochschule Beispielstadt";
                    myMaster.pnl_Versionslimitierung.Visible = true;
                    myMaster.labVersionstyp_Beschraenkung.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                    myMaster.labVersionstyp_Beschraenkung.Text = DAT.A.CustSet.SonderVersionText;
                    DAT.A.CustSet.FeststellBremseXYZ = true;
                    break;
                case 24233:
                    DAT.A.CustSet.SonderVersionText = "kundenspez. Version\r\nSensorik Beispiel KG";
                    myMaster.pnl_Versionslimitierung.Visible = true;
                    myMaster.labVersionstyp_Beschraenkung.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                    myMaster.labVersionstyp_Beschraenkung.Text = DAT.A.CustSet.SonderVersionText;
                    DAT.A.CustSet.EEPROMparameter = true;
                    DAT.A.CustSet.EEPROMmastermakro = true;
                    break;
                case 24295:
                    DAT.A.CustSet.SonderVersionText = "kundenspez. Testversion\r\nDXF-Export, G8x-Zyklus";
                    myMaster.pnl_Versionslimitierung.Visible = true;
                    myMaster.labVersionstyp_Beschraenkung.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                    myMaster.labVersionstyp_Beschraenkung.Text = DAT.A.CustSet.SonderVersionText;
                    DAT.A.CustSet.DXFexport = true;
                    DAT.A.DevFlagZyklusG87 = true;
                    break;

                case 24729:
                    DAT.A.CustSet.SonderVersionText = "kundenspez. Testversion\r\nMustermann, Max";
                    myMaster.pnl_Versionslimitierung.Visible = true;
                    myMaster.labVersionstyp_Beschraenkung.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                    myMaster.labVersionstyp_Beschraenkung.Text = DAT.A.CustSet.SonderVersionText;
                    DAT.A.CustSet.MoWoDialogAnzeigen = true;
                    break;

                case 24815:
                    DAT.A.CustSet.SonderVersionText = "kundenspez. Version\r\nBeispielverein e.V.";
                    myMaster.pnl_Versionslimitierung.Visible = true;
                    myMaster.labVersionstyp_Beschraenkung.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                    myMaster.labVersionstyp_Beschraenkung.Text = DAT.A.CustSet.SonderVersionText;
                    // Clears the start control switch, which no other case changes.
                    DAT.A.CustSet.ZeigeStartKontrolle = false;
                    break;
                case 25135:
                    {
                        DAT.A.CustSet.SonderVersionText = "Customer-specific version:";
                        myMaster.pnl_Versionslimitierung.Visible = true;
                        myMaster.labVersionstyp_Beschraenkung.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                        DAT.A.CustSet.ParameterEnabled = 57343; // alle Parameter akivieren

                        // The lathe automation flag and its text line are added only on a lathe;
                        // the G20/G22 line is added for every machine.
                        if (DAT.A.IsDrehBank)
                        {
                            DAT.A.DevFlagDrehbankAutomat = true;
                            DAT.A.CustSet.SonderVersionText += "\r\n - lathe, autom.";
                        }
                        DAT.A.CustSet.SonderVersionText += "\r\n - G20/G22 cond. skip";
                        DAT.A.DevFlagG20mitDIN = true;
                        DAT.A.DevFlagG22mitDIN = true;

                        // The label is filled only after all lines are appended, unlike 20215 and
                        // 22129, so the new text is shown.
                        myMaster.labVersionstyp_Beschraenkung.Text = DAT.A.CustSet.SonderVersionText;
                        break;
                    }
                case 25354:
                    DAT.A.CustSet.SonderVersionText = "Translate Version";
                    myMaster.pnl_Versionslimitierung.Visible = true;
                    myMaster.labVersionstyp_Beschraenkung.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                    myMaster.labVersionstyp_Beschraenkung.Text = DAT.A.CustSet.SonderVersionText;
                    DAT.A.CustSet.TranslateVersion = true;
                    DAT.A.DevFlagTranslVersCZ = true;
                    // Adds language bit 64, so SetzeSprachenSichtbar then shows the cz menu entry.
                    DAT.A.CustSet.SprachFlag |= 64;
                    break;
                case 25495:
                    DAT.A.CustSet.SonderVersionText = "kundenspez. Version\r\nMusterfrau, Erika";
                    myMaster.pnl_Versionslimitierung.Visible = true;
                    myMaster.labVersionstyp_Beschraenkung.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                    myMaster.labVersionstyp_Beschraenkung.Text = DAT.A.CustSet.SonderVersionText;
                    DAT.A.CustSet.MoWoDialogAnzeigen = true;
                    break;
                case 25536:
                case 26002:
                    DAT.A.CustSet.SonderVersionText = "kundenspez. Test-Version";
                    // Only this case checks myMaster. The other cases need the master form to
                    // exist.
                    if (myMaster != null)
                    {
                        myMaster.pnl_Versionslimitierung.Visible = true;
                        myMaster.labVersionstyp_Beschraenkung.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                        myMaster.labVersionstyp_Beschraenkung.Text = DAT.A.CustSet.SonderVersionText;
                        myMaster.mnuMakros.Visible = true;
                        myMaster.mnuMakroLaden.Visible = true;
                        myMaster.mnuMakroProjekt.Visible = false;
                    }
                    // Clears 3-axis look-ahead, which SetCustomVersion may have switched on.
                    DAT.A.CustSet.LookAhead3axis = false;
                    DAT.A.DevFlagCleaningMakros = true;
                    // Makro is initialised after the cleaning macro flag is set, so the flag is
                    // seen when it starts.
                    myMakro.InitMakro();

                    DAT.A.DevFlagLookAheadMaxFreq = false;
                    // Of the two look-ahead and correction flags, only DevFlagKorrWert ends up on.
                    DAT.A.DevFlagKorrWert = true;
                    break;
                case 25540:
                    DAT.A.CustSet.SonderVersionText = "kundenspez. Version\r\nKonisches Gewinde";
                    myMaster.pnl_Versionslimitierung.Visible = true;
                    myMaster.labVersionstyp_Beschraenkung.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                    myMaster.labVersionstyp_Beschraenkung.Text = DAT.A.CustSet.SonderVersionText;
                    DAT.A.CustSet.GewindeKonisch = true;
                    break;
                case 10130:
                case 24719:
                case 25554:
                case 25706:
                case 26176:
                    // Five customer numbers share this DXF export variant.
                    DAT.A.CustSet.SonderVersionText = "kundenspez. Version\r\nDXF-Export";
                    myMaster.pnl_Versionslimitierung.Visible = true;
                    myMaster.labVersionstyp_Beschraenkung.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                    myMaster.labVersionstyp_Beschraenkung.Text = DAT.A.CustSet.SonderVersionText;
                    DAT.A.CustSet.DXFexport = true;
                    break;

                case 25642:
                    // As in 22129, the label shows the text from before this case, and the new
                    // list stays in SonderVersionText.
                    myMaster.pnl_Versionslimitierung.Visible = true;
                    myMaster.labVersionstyp_Beschraenkung.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                    myMaster.labVersionstyp_Beschraenkung.Text = DAT.A.CustSet.SonderVersionText;
                    DAT.A.CustSet.SonderVersionText = "kundenspez. TEST-Version:";


                    DAT.A.DevFlagNcPunkt = true;
                    DAT.A.CustSet.SonderVersionText += "\r\n- NC-Punkt";
                    DAT.A.DevFlagZyklusG81 = true;
                    DAT.A.DevFlagZyklusG87 = true;
                    DAT.A.CustSet.SonderVersionText += "\r\n- G81/G87-Zyklus";
                    break;

                case 26341:
                    DAT.A.CustSet.SonderVersionText = "kundenspez. Version:\r\n- NC-Punkt\r\n- ATLD-Wizard";
                    myMaster.pnl_Versionslimitierung.Visible = true;
                    myMaster.labVersionstyp_Beschraenkung.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                    myMaster.labVersionstyp_Beschraenkung.Text = DAT.A.CustSet.SonderVersionText;
                    DAT.A.DevFlagNcPunkt = true;
                    // This case also turns on the ATLD wizard flag, which adds no CAD content bit
                    // below.
                    DAT.A.DevFlag_ATLD = true;
                    break;

                case 26522:
                    DAT.A.CustSet.SonderVersionText = "kundenspez. Testversion\r\nG81-Zyklus";
                    myMaster.pnl_Versionslimitierung.Visible = true;
                    myMaster.labVersionstyp_Beschraenkung.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                    myMaster.labVersionstyp_Beschraenkung.Text = DAT.A.CustSet.SonderVersionText;
                    DAT.A.DevFlagZyklusG81 = true;

                    break;
                case 969696: // EwigUpdate-Version
                    // Switches on the EwigUpdate group by customer number alone, without needing
                    // DAT.A.EwigUpdate, and adds DevFlagBatchVerarbeitung; DevFlagCADdateiInhalt
                    // is not in this list.
                    DAT.A.CustSet.MoWoDialogAnzeigen = true;
                    DAT.A.DevFlagBatchVerarbeitung = true;
                    DAT.A.DevFlagNcPunkt = true;
                    DAT.A.DevFlag_ATLD = true;

                    DAT.A.DevFlagGravurtextAmBogen = true;
                    DAT.A.DevFlagGravurtextMitZahlenfolge = true;
                    DAT.A.DevFlagZyklusG81 = true;
                    DAT.A.DevFlagZyklusG87 = true;
                    DAT.A.DevFlagBlockKommentar = true;
                    DAT.A.DevFlagG20mitDIN = true;
                    DAT.A.DevFlagG22mitDIN = true;
                    DAT.A.CustSet.DXFexport = true;
                    DAT.A.DevFlagKrBgnInterpol = true;
                    DAT.A.DevFlagPortableVersion = true;
                    break;
            }
            // Runs after the switch, so customer cases that enable these features also set the
            // matching CAD content bits 16, 32 and 64.
            if (DAT.A.DevFlagNcPunkt) DAT.A.CAD_FileContentFlag_nccad |= 16;
            if (DAT.A.DevFlagGravurtextAmBogen) DAT.A.CAD_FileContentFlag_nccad |= 32;
            // Example: case 22129 sets NcPunkt and both engraving flags, which gives 16 + 32 + 64
            // = 112 in the content flag.
            if (DAT.A.DevFlagGravurtextMitZahlenfolge) DAT.A.CAD_FileContentFlag_nccad |= 64;
            // Must come after the switch; with the moving helper, portable support is always on.
            if (DAT.A.DevFlagUmzugshelfer) DAT.A.DevFlagPortableVersion = true;
        }
        //==========================================================
        //

        private void SetzeParameterLeistungsstufe()
        {
            // Versions 0 and 2 get the small limits: one file, 3 groups per layer, 36 contours,
            // undo depth 4. MaxAnzahlKonturen is left unchanged otherwise.
            if (DAT.A.NCCADVERSION == 0 || DAT.A.NCCADVERSION == 2)
            {
                DAT.A.FileNrCountMaximum = 1;
                DAT.A.MaxAnzahlGruppenProEbene = 3;
                DAT.A.MaxAnzahlKonturen = 36;
                DAT.A.Undo_Depth_Possible = 4;
            }
            else
            {
                // Every other NCCADVERSION gets five files, 300 groups per layer and undo depth
                // 11.
                DAT.A.FileNrCountMaximum = 5;
                DAT.A.MaxAnzahlGruppenProEbene = 300;
                DAT.A.Undo_Depth_Possible = 11;

            }
        }



        //==========================================================


        public static bool GetParamFromCommandline(string arg, out string value)
        {
            // Returns true with the value of the first matching argument that has text after its
            // prefix; a match with an empty value is skipped and the search continues.
            bool retvalue = false;
            string testString;
            value = String.Empty;
            // ":", "/" and "=" inside arg itself become spaces before matching.
            arg = arg.Replace('/', ' ');
            arg = arg.Replace(':', ' ');
            arg = arg.Replace('=', ' ');
            arg.Trim();
            // Kommanozeilenargumente holen und bearbeiten
            // Argumente können sein:
            // /Template:Name_des_Makros.cs
            // /Template=Name_des_Makros.cs

            string check4thisString = ("/" + arg.ToLower() + ":");
            string check4thisString2 = ("/" + arg.ToLower() + "=");

            for (int i = 1; i < DAT.A.KommandoZeilenArgumente.Length; i++)
            {
                // Matching is case-insensitive on the argument side. Example: '/INI=C:\a.ini' and
                // '/ini:C:\a.ini' both match arg 'ini'.
                if (DAT.A.KommandoZeilenArgumente[i].ToLower().StartsWith(check4thisString)
                    || DAT.A.KommandoZeilenArgumente[i].ToLower().StartsWith(check4thisString2))
                {
                    testString = DAT.A.KommandoZeilenArgumente[i];
                    // Both prefixes have the same length, so removing check4thisString.Length
                    // strips ":" and "=" forms alike. Example: "/Template=Foo.cs" with arg
                    // "Template" gives "/template:" (10 characters), leaving "Foo.cs".
                    testString = testString.Remove(0, check4thisString.Length);
                    if (testString.Length > 0)
                    {
                        value = testString;
                        retvalue = true;
                        break;
                    }
                }
            }
            return retvalue;
        }
        //==========================================================

        internal void CheckAppIniPath()
        {
            string testString = "";
            // The switch may be written as '/AppIniPath:' or '/AppIniPath=', with the same effect.
            if (GetParamFromCommandline("AppIniPath", out testString))
            {
                // Only an existing file is taken. A missing one empties AppStartParamPathFileName,
                // so every File.Exists check on it fails and all application-file reads are
                // skipped for this start.
                if (File.Exists(testString))
                    DAT.A.AppStartParamPathFileName = testString;
                else
                {
                    DAT.A.AppStartParamPathFileName = string.Empty;
                    MISC.SplashScreen.CloseSplashScreen();
                    System.Windows.Forms.MessageBox.Show("Die als Kommandozeilenargument übergebene Datei\r\n" + testString + "\r\nwurde nicht gefunden!\r\nAuswertung nicht möglich!"
                       , "Application-Datei nicht gefunden", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
        }
        //==========================================================

        internal bool CheckIniPath(bool mitMessage)
        {
            string testString = "";
            // Unlike the '/ini:' handling in GetParamFromCommandline(out), this needs the file
            // itself to exist, and it returns true only then.
            if (GetParamFromCommandline("ini", out testString))
            {
                if (File.Exists(testString))
                {
                    DAT.A.IniPathFileName = testString;
                    return true;
                }
                else
                {
                    // InitProgrammParams passes false, so there a missing file is dropped without
                    // a message.
                    if (mitMessage)
                        MessageBox.Show("Die angegebene Parameterdatei\r\n" + testString + "\r\nkonnte nicht gefunden werden. Die Datei wird nicht verwendet!\r\nPrüfen Sie die Kommandozeilenargumente.", "Kommandozeilenargument fehlerhaft", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            return false;
        }
        //==========================================================

        /// <summary>
        /// lädt die Parameter aus der Start-Applications-Datei;
        /// Wird das Argument wiederholt gesetzt (ini File und aus App-Datei, wird keine Fehlerbehandlung durchgeführt
        /// </summary>
        public void IPC_LoadIPCparameter()
        {
            int ipc_ErrorCode;
            // The error code is discarded; a failure shows only through the reset status and the
            // message boxes.
            IPC_LoadIPCparameter(DAT.A.AppStartParamPathFileName, out ipc_ErrorCode);
        }
        //==========================================================
        /// <summary>
        /// lädt die Parameter aus der Start-Applications-Datei (im Hauptprogramm);
        /// im Fehlerfall werden alle Parameter verworfen und die IPC deaktiviert.
        /// Enthält die Ini-Datei keine IPC Sektion, wird auch nichts gemacht fehlt aber ein Parameter,
        /// existiert die Sektion aber, wird neben einem Default-Wert für den Parameter eine Fehlermeldung ausgegeben.
        /// </summary>
        public void IPC_LoadIPCparameter(string pathfilename, out int ipc_ErrorCode)
        {
            // sKey and value keep the last entry read, so the catch message names the entry that
            // failed.
            string section = "";
            string sKey = "";
            string value = "";
            bool erfolg = true;
            int itmp = -1;

            ipc_ErrorCode = 0;

            // Holding CTRL leaves the IPC defaults as they are.
            if ((DAT.A.GlobalFlag & DAT.A.keyCTRL) == DAT.A.keyCTRL)
                return;


            // A missing file leaves myIPCstatus untouched and ipc_ErrorCode at 0.
            if (File.Exists(pathfilename))
            {
                section = "IPC";
                // Without an IPC section nothing is read, so the defaults from IPC_InitIPCstatus
                // stay in effect.
                if (IFH.GetPrivateSection(section, pathfilename))
                {
                    try
                    {
                        #region ipc-paramter-check
                        // Verzeichnis prüfen; muss vorhanden sein.
                        if (erfolg)
                        {
                            // Each step clears erfolg and sets it again only on success. A failure
                            // skips every later step, and the finally block resets the whole
                            // status to defaults.
                            erfolg = false; // member schützen bis alles i.O.
                            sKey = "IPC_Folder";
                            value = IFH.IniReadValue(pathfilename, section, sKey);
                            if (value.Length > 0)
                            {
                                // Directory.Exists is the only check made, and the folder is not
                                // created.
                                if (Directory.Exists(value))
                                {
                                    DAT.A.myIPCstatus.VW_Folder = value;
                                    erfolg = true;
                                }
                                else
                                {
                                    MISC.SplashScreen.CloseSplashScreen();
                                    MessageBox.Show("Das zu überwachende Verzeichnis\r\n" + value + "\r\nwurde nicht gefunden!" + "\r\nKorrigieren Sie den Parameter " + sKey + " in der Datei\r\n" + pathfilename + "\r\n\r\nIPC wird nicht gestartet!"
                                        , "IPC - FEHLER", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                }
                            }
                            else
                            {
                                // An empty folder entry keeps the default folder from
                                // IPC_InitIPCstatus.
                                erfolg = true;
                            }
                        }
                        // Filter prüfen
                        if (erfolg)
                        {
                            erfolg = false; // member schützen bis alles i.O.
                            sKey = "IPC_FileFilter";
                            value = IFH.IniReadValue(pathfilename, section, sKey);
                            if (value.Length > 0)
                            {
                                // A filter must contain a dot, for example "*.exc". An empty entry
                                // means "*.*".
                                if (value.Contains("."))   // checkt, ob value einen Punkt enthält
                                {
                                    DAT.A.myIPCstatus.VW_FileFilter = value;
                                    erfolg = true;
                                }
                                else
                                {
                                    erfolg = false;
                                    MISC.SplashScreen.CloseSplashScreen();
                                    MessageBox.Show("Der angegebene Filter enthält keinen Punkt (.).\r\nIPC-FileFilter: " + value + "\r\nKorrigieren Sie den Parameter " + sKey + " in der Datei\r\n" + pathfilename + "\r\n\r\nIPC wird nicht gestartet!"
                                        , "IPC - FEHLER", MessageBoxButtons.OK, MessageBoxIcon.Warning);

                                }
                            }
                            else// wenn leer, gelten Defaults
                            {
                                DAT.A.myIPCstatus.VW_FileFilter = "*.*";
                                erfolg = true;
                            }
                        }
                        // NotifyFilter
                        // Tabelle mit gültigen Werten: 
                        // http://msdn.microsoft.com/de-de/library/system.io.notifyfilters.aspx
                        // in C# sind die Werte von NotifyFilters für Flags in einer int32-Variablen codiert
                        if (erfolg)
                        {
                            erfolg = false; // member schützen bis alles i.O.
                            sKey = "IPC_NotifyFilter";
                            value = IFH.IniReadValue(pathfilename, section, sKey);
                            if (value.Length > 0)
                            {
                                // Text that is not a number throws. The catch then marks the load
                                // as failed and all IPC values are reset.
                                itmp = System.Convert.ToInt32(value);
                                // The integer is stored as read; IPC_CheckStatusAndActivate later
                                // passes it to the watcher.
                                DAT.A.myIPCstatus.VW_NotifyFilter = itmp;
                            }
                            else// wenn leer, gelten Defaults
                            {
                                // An empty entry stores 0, not the value set in IPC_InitIPCstatus.
                                DAT.A.myIPCstatus.VW_NotifyFilter = 0;
                            }
                            erfolg = true;
                        }
                        // ShowMessage
                        if (erfolg)
                        {
                            erfolg = false; // member schützen bis alles i.O.
                            sKey = "IPC_ShowMessages";
                            value = IFH.IniReadValue(pathfilename, section, sKey);
                            if (value.Length > 0)
                            {
                                // Any non-zero number means true, and an empty entry means true
                                // for ShowMessages.
                                if (System.Convert.ToInt32(value) != 0)
                                {
                                    DAT.A.myIPCstatus.VW_ShowMessages = true;
                                }
                                else
                                {
                                    DAT.A.myIPCstatus.VW_ShowMessages = false;
                                }
                            }
                            else// wenn leer, gelten Defaults
                            {
                                DAT.A.myIPCstatus.VW_ShowMessages = true;
                            }
                            erfolg = true;
                        }
                        // Subfolder
                        if (erfolg)
                        {
                            erfolg = false; // member schützen bis alles i.O.
                            sKey = "IPC_Subfolder";
                            value = IFH.IniReadValue(pathfilename, section, sKey);
                            if (value.Length > 0)
                            {
                                if (System.Convert.ToInt32(value) != 0)
                                {
                                    DAT.A.myIPCstatus.VW_Subfolder = true;
                                }
                                else
                                {
                                    DAT.A.myIPCstatus.VW_Subfolder = false;
                                }
                            }
                            else// wenn leer, gelten Defaults
                            {
                                // An empty Subfolder entry means true, the same as the init
                                // default.
                                DAT.A.myIPCstatus.VW_Subfolder = true;
                            }
                            erfolg = true;
                        }
                        // Start?
                        if (erfolg)
                        {
                            erfolg = false; // member schützen bis alles i.O.
                            sKey = "IPC_Start";
                            value = IFH.IniReadValue(pathfilename, section, sKey);
                            if (value.Length > 0)
                            {
                                if (System.Convert.ToInt32(value) != 0)
                                {
                                    DAT.A.myIPCstatus.VW_Start = true;
                                }
                                else
                                {
                                    DAT.A.myIPCstatus.VW_Start = false;
                                }
                            }
                            else// wenn leer, gelten Defaults
                            {
                                // An empty Start entry means false, so the watcher is then not
                                // started.
                                DAT.A.myIPCstatus.VW_Start = false;
                            }
                            erfolg = true;
                        }
                        if (erfolg)
                        {
                            erfolg = false; // member schützen bis alles i.O.
                            sKey = "IPC_Reset";
                            value = IFH.IniReadValue(pathfilename, section, sKey);
                            if (value.Length > 0)
                            {
                                if (System.Convert.ToInt32(value) != 0)
                                {
                                    DAT.A.myIPCstatus.VW_Reset = true;
                                }
                                else
                                {
                                    DAT.A.myIPCstatus.VW_Reset = false;
                                }
                            }
                            else// wenn leer, gelten Defaults
                            {
                                // An empty Reset entry gives true here, while IPC_InitIPCstatus
                                // sets false.
                                DAT.A.myIPCstatus.VW_Reset = true;
                            }
                            erfolg = true;
                        }
                        #endregion ipc-paramter-check
                    }
                    catch (System.Exception ex)
                    {
                        MISC.SplashScreen.CloseSplashScreen();
                        System.Windows.Forms.MessageBox.Show("Fehler beim Laden der Datei\r\n" + pathfilename + "\n\rEintrag: " + sKey + "\n\rRückgabewert: " + value + "\n\r" + ex.Message
                            , "IPC - Fehler", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        // An exception in any step counts as failure, so the finally block below
                        // discards all values.
                        erfolg = false;
                    }
                    finally
                    {
                        // Runs after a rejected entry as well as after an exception, because
                        // erfolg is false in both cases; after success the values read stay in
                        // myIPCstatus.
                        if (!erfolg)
                        {
                            IPC_InitIPCstatus();
                            // Error code 1 tells the caller that every IPC value was reset to its
                            // default.
                            ipc_ErrorCode = 1;
                            MISC.SplashScreen.CloseSplashScreen();
                            System.Windows.Forms.MessageBox.Show("Beim Laden der IPC-Parameter aus der Datei\r\n" + pathfilename + "\n\rsind Fehler aufgetreten.\n\rAlle IPC-relevanten Einträge wurden verworfen und mit Default-Werten belegt!\n\rPrüfen/ korrigieren Sie die Datei bevor diese das nächste mal benutzt wird!"
                                 , "IPC - Fehler", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        }
                    }
                }
            }
        }

        //==========================================================
        /// <summary>
        /// lädt die Parameter aus der Start-Applications-Datei (im Hauptprogramm, dublizierter Aufruf); 
        /// </summary>
        /// <param name="pathfilename"></param>
        /// <param name="quiet">keine MSG anzeigen</param>
        /// <param name="complete_errmsg">die zusätzlich bereitgestellte OutputMessage vervollständigen</param>
        /// <returns>Status: 0 = erfolgreich ohne Fehler, 1 = Ausnahme beim Lesen, 2 = ungültiger Eintrag</returns>
        public int IPC_LoadIPCparameter(string pathfilename, bool quiet, bool complete_errmsg)
        {
            string section = "";
            string sKey = "";
            string value = "";
            bool erfolg = true;
            int itmp = -1;
            int errcode = 0;
            string errformmsg = "";

            // With CTRL held, it returns 0 ("no error") without reading.
            if ((DAT.A.GlobalFlag & DAT.A.keyCTRL) == DAT.A.keyCTRL)
                return 0;


            if (File.Exists(pathfilename))
            {
                section = "IPC";
                if (IFH.GetPrivateSection(section, pathfilename))
                {
                    try
                    {
                        #region ipc-paramter-check
                        // Verzeichnis prüfen; muss vorhanden sein.
                        if (erfolg)
                        {
                            // Same step chain as the overload above; the differences are the error
                            // code, the quiet switch and the optional message listing.
                            erfolg = false; // member schützen bis alles i.O.
                            sKey = "IPC_Folder";
                            value = IFH.IniReadValue(pathfilename, section, sKey);
                            if (value.Length > 0)
                            {
                                if (Directory.Exists(value))
                                {
                                    DAT.A.myIPCstatus.VW_Folder = value;
                                    erfolg = true;
                                    // Each accepted value is added to the caller's message text
                                    // when requested, which gives a full listing.
                                    if (complete_errmsg)
                                        PARAMETER.CompleteIPCerrormessage(sKey + ": " + DAT.A.myIPCstatus.VW_Folder);
                                }
                                else
                                {
                                    // Code 2 marks an invalid entry, as opposed to 1 for an
                                    // exception while reading.
                                    errcode = 2;
                                    errformmsg = "Das zu überwachende Verzeichnis\r\n" + value + "\r\nwurde nicht gefunden!" + "\r\nKorrigieren Sie den Parameter " + sKey + " in der Datei\r\n" + pathfilename + "\r\n\r\nIPC wird nicht gestartet!";
                                    if (complete_errmsg)
                                    {
                                        PARAMETER.CompleteIPCerrormessage(errformmsg);
                                    }
                                    // quiet suppresses only the dialogs; the text still goes to
                                    // PARAMETER.CompleteIPCerrormessage when complete_errmsg is
                                    // set.
                                    if (!quiet)
                                    {
                                        MISC.SplashScreen.CloseSplashScreen();
                                        MessageBox.Show(errformmsg
                                            , "IPC - FEHLER", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                    }
                                }
                            }
                            else
                            {
                                erfolg = true;
                            }
                        }
                        // Filter prüfen
                        if (erfolg)
                        {
                            erfolg = false; // member schützen bis alles i.O.
                            sKey = "IPC_FileFilter";
                            value = IFH.IniReadValue(pathfilename, section, sKey);
                            if (value.Length > 0)
                            {
                                if (value.Contains("."))   // checkt, ob value einen Punkt enthält
                                {
                                    DAT.A.myIPCstatus.VW_FileFilter = value;
                                    erfolg = true;
                                    if (complete_errmsg)
                                        PARAMETER.CompleteIPCerrormessage(sKey + ": " + DAT.A.myIPCstatus.VW_FileFilter);
                                }
                                else
                                {
                                    errcode = 2;
                                    erfolg = false;
                                    errformmsg = "Der angegebene Filter enthält keinen Punkt (.).\r\nIPC-FileFilter: " + value + "\r\nKorrigieren Sie den Parameter " + sKey + " in der Datei\r\n" + pathfilename + "\r\n\r\nIPC wird nicht gestartet!";
                                    if (complete_errmsg)
                                    {
                                        PARAMETER.CompleteIPCerrormessage(errformmsg);
                                    }
                                    if (!quiet)
                                    {
                                        MISC.SplashScreen.CloseSplashScreen();
                                        MessageBox.Show(errformmsg
                                            , "IPC - FEHLER", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                    }
                                }
                            }
                            else// wenn leer, gelten Defaults
                            {
                                DAT.A.myIPCstatus.VW_FileFilter = "*.*";
                                erfolg = true;
                            }
                        }
                        // NotifyFilter
                        // Tabelle mit gültigen Werten: 
                        // http://msdn.microsoft.com/de-de/library/system.io.notifyfilters.aspx
                        // in C# sind die Werte von NotifyFilters für Flags in einer int32-Variablen codiert
                        if (erfolg)
                        {
                            erfolg = false; // member schützen bis alles i.O.
                            sKey = "IPC_NotifyFilter";
                            value = IFH.IniReadValue(pathfilename, section, sKey);
                            if (value.Length > 0)
                            {
                                itmp = System.Convert.ToInt32(value);
                                DAT.A.myIPCstatus.VW_NotifyFilter = itmp;
                            }
                            else// wenn leer, gelten Defaults
                            {
                                DAT.A.myIPCstatus.VW_NotifyFilter = 0;
                            }
                            // NotifyFilter is added to the listing even when the entry is empty,
                            // as the stored 0.
                            if (complete_errmsg)
                                PARAMETER.CompleteIPCerrormessage(sKey + ": " + DAT.A.myIPCstatus.VW_NotifyFilter);
                            erfolg = true;
                        }
                        // ShowMessage
                        if (erfolg)
                        {
                            erfolg = false; // member schützen bis alles i.O.
                            sKey = "IPC_ShowMessages";
                            value = IFH.IniReadValue(pathfilename, section, sKey);
                            if (value.Length > 0)
                            {
                                if (System.Convert.ToInt32(value) != 0)
                                {
                                    DAT.A.myIPCstatus.VW_ShowMessages = true;
                                }
                                else
                                {
                                    DAT.A.myIPCstatus.VW_ShowMessages = false;
                                }
                            }
                            else// wenn leer, gelten Defaults
                            {
                                DAT.A.myIPCstatus.VW_ShowMessages = true;
                            }
                            if (complete_errmsg)
                                PARAMETER.CompleteIPCerrormessage(sKey + ": " + DAT.A.myIPCstatus.VW_ShowMessages.ToString());
                            erfolg = true;
                        }
                        // Subfolder
                        if (erfolg)
                        {
                            erfolg = false; // member schützen bis alles i.O.
                            sKey = "IPC_Subfolder";
                            value = IFH.IniReadValue(pathfilename, section, sKey);
                            if (value.Length > 0)
                            {
                                if (System.Convert.ToInt32(value) != 0)
                                {
                                    DAT.A.myIPCstatus.VW_Subfolder = true;
                                }
                                else
                                {
                                    DAT.A.myIPCstatus.VW_Subfolder = false;
                                }
                            }
                            else// wenn leer, gelten Defaults
                            {
                                DAT.A.myIPCstatus.VW_Subfolder = true;
                            }
                            if (complete_errmsg)
                                PARAMETER.CompleteIPCerrormessage(sKey + ": " + DAT.A.myIPCstatus.VW_Subfolder.ToString());
                            erfolg = true;
                        }
                        // Start?
                        if (erfolg)
                        {
                            erfolg = false; // member schützen bis alles i.O.
                            sKey = "IPC_Start";
                            value = IFH.IniReadValue(pathfilename, section, sKey);
                            if (value.Length > 0)
                            {
                                if (System.Convert.ToInt32(value) != 0)
                                {
                                    DAT.A.myIPCstatus.VW_Start = true;
                                }
                                else
                                {
                                    DAT.A.myIPCstatus.VW_Start = false;
                                }
                            }
                            else// wenn leer, gelten Defaults
                            {
                                DAT.A.myIPCstatus.VW_Start = false;
                            }
                            if (complete_errmsg)
                                PARAMETER.CompleteIPCerrormessage(sKey + ": " + DAT.A.myIPCstatus.VW_Start.ToString());
                            erfolg = true;
                        }
                        if (erfolg)
                        {
                            erfolg = false; // member schützen bis alles i.O.
                            sKey = "IPC_Reset";
                            value = IFH.IniReadValue(pathfilename, section, sKey);
                            if (value.Length > 0)
                            {
                                if (System.Convert.ToInt32(value) != 0)
                                {
                                    DAT.A.myIPCstatus.VW_Reset = true;
                                }
                                else
                                {
                                    DAT.A.myIPCstatus.VW_Reset = false;
                                }
                            }
                            else// wenn leer, gelten Defaults
                            {
                                DAT.A.myIPCstatus.VW_Reset = true;
                            }
                            if (complete_errmsg)
                                PARAMETER.CompleteIPCerrormessage(sKey + ": " + DAT.A.myIPCstatus.VW_Reset.ToString());
                            erfolg = true;
                        }
                        #endregion ipc-paramter-check
                    }
                    catch (System.Exception ex)
                    {
                        // Reading exceptions return 1. The reset in finally happens in every
                        // failure case, whether or not quiet is set.
                        errcode = 1;
                        erfolg = false; // member schützen bis alles i.O.
                        errformmsg = "Fehler beim Laden der Datei\r\n" + pathfilename + "\n\rEintrag: " + sKey + "\n\rRückgabewert: " + value + "\n\r" + ex.Message;
                        if (complete_errmsg)
                        {
                            PARAMETER.CompleteIPCerrormessage(errformmsg);
                        }
                        if (!quiet)
                        {
                            MISC.SplashScreen.CloseSplashScreen();
                            System.Windows.Forms.MessageBox.Show(errformmsg
                            , "IPC - FEHLER", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        }
                    }
                    finally
                    {
                        if (!erfolg)
                        {
                            IPC_InitIPCstatus();
                            // With quiet set the reset happens silently; the return value 1 or 2
                            // is then the only sign of it.
                            if (!quiet)
                            {
                                MISC.SplashScreen.CloseSplashScreen();
                                MessageBox.Show("Beim Laden der IPC-Parameter aus der Datei\r\n" + pathfilename + "\n\rsind Fehler aufgetreten.\n\rAlle IPC-relevanten Einträge wurden verworfen und mit Default-Werten belegt!\n\rPrüfen/ korrigieren Sie die Datei bevor diese das nächste mal benutzt wird!"
                                     , "IPC - Fehler", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            }
                        }
                    }
                }
            }
            // 0 also when the file or the IPC section is missing.
            return errcode;
        }

        //==========================================================
        /// <summary>
        /// die globale Variable DAT.A.myIPCstatus wird mit Defaults belegt.
        /// </summary>
        private static void IPC_InitIPCstatus()
        {
            // The watcher is off and does not start by default. The default folder "execute" lies
            // below the program folder, with the ".exc" filter.
            DAT.A.myIPCstatus.VW_ActiveFile = string.Empty;
            // The file loaders above call this after any failure, so the default settings here are
            // also the values used after a rejected file.
            DAT.A.myIPCstatus.VW_aktiv = false;
            DAT.A.myIPCstatus.VW_FileFilter = "*.exc";
            DAT.A.myIPCstatus.VW_Folder = Path.Combine(Application.StartupPath, "execute");
            DAT.A.myIPCstatus.VW_NotifyFilter = 383;
            DAT.A.myIPCstatus.VW_ShowMessages = true;
            DAT.A.myIPCstatus.VW_Subfolder = true;
            DAT.A.myIPCstatus.VW_Start = false;
            DAT.A.myIPCstatus.VW_Reset = false;
        }
        //==========================================================
        /// <summary>
        /// aktiviert eine IPC (InterProcess-Communication) falls die Applicationsparameter dies vorsehen
        /// </summary>
        private void IPC_CheckStatusAndActivate()
        {
            // The watcher is created only when IPC_Start was set. Created files are handed to the
            // master form handler.
            if (DAT.A.myIPCstatus.VW_Start)
            {
                // Program.IPC_myVW is replaced by a new watcher each time this runs with VW_Start
                // set.
                Program.IPC_myVW = new MISC.VerzeichnisWaechter();
                // The handler belongs to frmMaster.myHSF, so that static member must exist before
                // this runs.
                Program.IPC_myVW.MISC_VW_FileCreated += new MISC.VerzeichnisWaechter.MISC_VW_FileCreatedHandler(frmMaster.myHSF.IPC_VerarbeiteExcDatei);
                // It watches the configured folder, filter, notify flags and subfolder option.
                Program.IPC_myVW.Datei_Ueberwachen(DAT.A.myIPCstatus.VW_Folder, DAT.A.myIPCstatus.VW_FileFilter, DAT.A.myIPCstatus.VW_NotifyFilter, DAT.A.myIPCstatus.VW_Subfolder, true);
            }
        }
        //==========================================================
        //
        public void CheckAutoStart()
        {
            // Runs the start file first, then start macros, the macro project and the basic macro.
            CheckAutoStartFile_App();
            CheckStartMakros_App();
            // The project macro runs only when LadeMakroProjekt is set; its path may be empty,
            // because a missing MakroProjekt key clears it.
            if (DAT.A.LadeMakroProjekt) myMakro.CheckAutoStartMakro(DAT.A.Pfade.pfnMAKROS_MAKRO_PROJEKT);
            // CheckBasicMakro runs on every call, after the other start actions.
            myMakro.CheckBasicMakro();
        }
        //==========================================================
        //

        public void CheckAutoStartFile_App()
        {
            if (DAT.A.CustSet.LoadStartFile)
            {
                // Only existing ".knc" or ".cad" files are opened. Other start files are ignored
                // without a message.
                if (File.Exists(DAT.A.CustSet.StartFilePathFileName))
                {
                    if (System.IO.Path.GetExtension(DAT.A.CustSet.StartFilePathFileName).ToLowerInvariant().Equals(".knc"))
                    {
                        // As in CheckAutoStartFile, the editor is docked before the file is
                        // opened.
                        myMaster.NCEditorPruefenAndocken();
                        myMaster.mnuDINImport(true, DAT.A.CustSet.StartFilePathFileName, false);
                    }
                    else if (System.IO.Path.GetExtension(DAT.A.CustSet.StartFilePathFileName).ToLowerInvariant().Equals(".cad"))
                    {
                        myMaster.NCEditorPruefenAndocken();
                        myMaster.FileOpenCAD(true, DAT.A.CustSet.StartFilePathFileName);
                    }
                }
            }
        }

        //==========================================================
        //

        public void CheckStartMakros_App()
        {
            int testReturn = 0;

            // Up to three start macros load in order 1, 2, 3. An empty path is skipped, and a
            // missing file only shows a warning.
            if (DAT.A.LoadStartMakros)
            {
                if (DAT.A.Pfade.pfnMAKROS_MAKRO_1.Length > 0)
                {
                    // Each macro is loaded into the shared myMakro in turn, so later loads follow
                    // earlier ones in the same interpreter.
                    if (File.Exists(DAT.A.Pfade.pfnMAKROS_MAKRO_1))
                        myMakro.MakroLadenAusPfad(DAT.A.Pfade.pfnMAKROS_MAKRO_1, false, out testReturn);
                    else
                        MessageBox.Show("StartMakro1-Datei nicht gefunden!", "Entwickler-Info", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
                if (DAT.A.Pfade.pfnMAKROS_MAKRO_2.Length > 0)
                {
                    if (File.Exists(DAT.A.Pfade.pfnMAKROS_MAKRO_2))
                        myMakro.MakroLadenAusPfad(DAT.A.Pfade.pfnMAKROS_MAKRO_2, false, out testReturn);
                    else
                        MessageBox.Show("StartMakro2-Datei nicht gefunden!", "Entwickler-Info", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
                if (DAT.A.Pfade.pfnMAKROS_MAKRO_3.Length > 0)
                {
                    if (File.Exists(DAT.A.Pfade.pfnMAKROS_MAKRO_3))
                        myMakro.MakroLadenAusPfad(DAT.A.Pfade.pfnMAKROS_MAKRO_3, false, out testReturn);
                    else
                        MessageBox.Show("StartMakro3-Datei nicht gefunden!", "Entwickler-Info", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
        }
        //==========================================================
        /// <summary>
        /// Laden des Schlüssels 'SLA_MODE' aus 'nccad9.app' in den Abschnitt 'AppStart'.
        /// 0 - Kompatibilitätsmode, 1 - mit Spooler, 2 - mit Spooler + Look Ahead. Keine oder fehlerhafte Eintragung in der Ini -> Parametrierung entfällt.
        /// Daten von der Applikation-Datei werden beim Laden der Maschinan-Parameter-Datei ggf. übersteuert.
        /// </summary>
        /// <param name="pathfilename"></param>
        /// <param name="abschnitt"></param>
        private void HoleSlaModeAusAppDatei(string pathfilename, string abschnitt)
        {

            string value = string.Empty;
            // -2 means no change: no file, invalid text, or outside 0 to 2. -1 means the key is
            // empty. Only values of 0 or more change the spooler and look-ahead settings.
            int iwert = -2;
            try
            {
                if (File.Exists(pathfilename))
                {
                    // -1 records that the file exists; it stays -1 when SLA_MODE is empty, which
                    // also changes nothing.
                    iwert = -1;
                    value = INI_FILE_HANDLING.IFH.IniReadValue(pathfilename, abschnitt, "SLA_MODE");
                    if (value.Length > 0)
                    {
                        try
                        {
                            iwert = System.Convert.ToInt32(value);
                            // Values outside 0 to 2 are treated as not set rather than clamped.
                            if (iwert < 0 || iwert > 2)
                                iwert = -2;
                        }
                        catch
                        {
                            iwert = -2;
                        }
                    }
                }
            }
            catch (System.Exception)
            {
                // Errors from the file access also count as 'not set'.
                iwert = -2;
            }
            if (iwert >= 0)
            {
                // Example: 'SLA_MODE=1' turns the spooler on and look-ahead off, while '3' or 'x'
                // leaves all three settings untouched.
                switch (iwert)
                {
                    case 2:
                        {
                            // Mode 2 enables spooler and look-ahead; the look-ahead state is
                            // stored as -1.
                            DAT.A.UseLookAhead = true;
                            DAT.A.LookAheadIsActive = -1;
                            DAT.A.UseSpooler = true;
                            break;
                        }
                    case 1:
                        {
                            DAT.A.UseLookAhead = false;
                            DAT.A.LookAheadIsActive = 0;
                            DAT.A.UseSpooler = true;
                            break;
                        }
                    default:
                        {
                            DAT.A.UseLookAhead = false;
                            DAT.A.LookAheadIsActive = 0;
                            // Mode 0 turns both the spooler and look-ahead off.
                            DAT.A.UseSpooler = false;
                            break;
                        }
                }
            }
        }
        //======================================================================
        // Ersetzt Variablen im Dateipfad, z.B. %maindir%
        private string ReplaceVariables(string pathfilename)
        {
            string fileToCheck = pathfilename;
            // The match is case-insensitive, so '%MainDir%' is replaced as well.
            if (fileToCheck.ToLowerInvariant().Contains("%maindir%"))
            {
                // Assumes the variable opens the path and is followed by one separator, so 9 + 1 =
                // 10 characters are cut. Example: "%maindir%\start.knc" becomes "start.knc", then
                // is rooted at Application.StartupPath.
                fileToCheck = fileToCheck.Remove(0, 10);
                fileToCheck = Path.Combine(Application.StartupPath, fileToCheck);
            }
            // Paths without the variable come back unchanged.
            return fileToCheck;
        }
        //======================================================================
        // liest den Touch-Modus aus der nccad9-Startparameterdatei aus

        public static int GetTouchScreenModeFromApplicationFile(int touchScreenMode)
        {
            // Returns the caller's value unless the application file holds a positive Touch entry.
            // Unlike SetApplicationStartParams, it does not turn 0 or negative values into -1 and
            // does not check the ignore switch.
            string section = "";
            string strTemp = "";

            // der Benutzer kann von sich aus sicher gehen...
            if ((DAT.A.GlobalFlag & DAT.A.keyCTRL) == DAT.A.keyCTRL)
                return touchScreenMode;

            try
            {
                if (File.Exists(DAT.A.AppStartParamPathFileName))
                {
                    section = "AppStart";
                    strTemp = INI_FILE_HANDLING.IFH.IniReadValue(DAT.A.AppStartParamPathFileName, section, "Touch");
                    if (strTemp.Length > 0)
                    {
                        try
                        {
                            var touch = System.Convert.ToInt32(strTemp);
                            // Only positive values replace the caller's mode. 0 or a negative
                            // value returns the passed mode unchanged.
                            if (touch > 0)
                                touchScreenMode = touch;
                        }
                        catch (Exception ex)
                        {
                            if (DAT.A.EwigUpdate || DAT.A.Develop) MessageBox.Show(ex.Message, "Sorry!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                    }

                }  // file.exists
            }
            catch (System.Exception ex)
            {
                MISC.SplashScreen.CloseSplashScreen();
                System.Windows.Forms.MessageBox.Show("Fehler beim Laden von Startparametern!\n\rRückgabewert: " + strTemp + "\n\r" + ex.Message);
            }
            return touchScreenMode;
        }
        //======================================================================
        // liest den Ausführungsmodus der nccad9-Startparameterdatei per StealthMode aus

        public static bool GetStealthModeFromApplicationFile()
        {
            string section = "";
            string strTemp = "";
            int value;
            // Starts false, so a missing file, section or key means no stealth mode.
            bool retBool = false;

            // CTRL or the command-line switch to ignore the application file always means no
            // stealth mode.
            if ((DAT.A.GlobalFlag & DAT.A.keyCTRL) == DAT.A.keyCTRL)
                return false;

            if (MISC.SetupHelper.CheckCmdLineIgnoreApplicationIni())
                return false;

            try
            {
                if (File.Exists(DAT.A.AppStartParamPathFileName))
                {
                    section = "AppStart";
                    strTemp = INI_FILE_HANDLING.IFH.IniReadValue(DAT.A.AppStartParamPathFileName, section, "StealthMode");
                    if (strTemp.Length > 0)
                    {
                        try
                        {
                            value = System.Convert.ToInt32(strTemp);
                            // Any non-zero number turns stealth on. Text that is not a number
                            // leaves it off.
                            if (value != 0)
                                retBool = true;
                        }
                        catch (Exception ex)
                        {
                            if (DAT.A.EwigUpdate || DAT.A.Develop) MessageBox.Show(ex.Message, "Sorry!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                    }

                }  // file.exists
            }
            catch (System.Exception ex)
            {
                MISC.SplashScreen.CloseSplashScreen();
                System.Windows.Forms.MessageBox.Show("Fehler beim Laden von Startparametern!\n\rRückgabewert: " + strTemp + "\n\r" + ex.Message);
            }
            return retBool;
        }
        //==========================================================
        // setzt für alle Einträge mit Dateiendung .ini den Pfad auf PathNew
        public static void TransposePathInArray(string PathNew, ref string[] ArrayToModif)
        {
            String filename = "";
            // Visits every slot, slot 0 included.
            for (int iLauf = 0; iLauf < ArrayToModif.Length; iLauf++)
            {
                // Path.GetFileName of an empty slot is empty and does not end in '.ini', so empty
                // slots stay empty.
                filename = Path.GetFileName(ArrayToModif[iLauf]);
                // Only entries ending in ".ini" (case-sensitive) are moved to PathNew. Empty and
                // other entries stay. Example: "D:\x\m1.ini" with PathNew "E:\p" becomes
                // "E:\p\m1.ini".
                if (filename.EndsWith(".ini")) ArrayToModif[iLauf] = Path.Combine(PathNew, filename);
            }
        }
        //==========================================================
    }
}
