/*
 * Starts the application by recording OS, registry and key data in DAT.A and allowing only one
 * process per product version. It then either runs setup or opens the main window.
 * VerwendungsSchluesselAuswerten runs before any test of VersionHaupt, and language and setup mode
 * are taken from the command line only when VersionHaupt is at least 50. A SetupMode from 0 to 9
 * leads to the setup path; any other value opens frmMaster or, in HMI-only builds with certain
 * touch screen modes, frmMB_HMI. Exceptions on that normal path are shown in a message box, and
 * the process ends through Environment.Exit after the mutex is released.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Threading;
using System.IO;
using Microsoft.Win32;
using MISC;
using Sprache_nccad;


namespace nccad
{
    static class Program
    {
        // Setup
        public static frmSetupMode mySetupMode = null;

        // IPC: alle KopierVerzeichnisse werden überwacht und ggf. automatisch Laufzeit-Dateien erzeugt
        public static VerzeichnisWaechter IPC_myVW = null;

        // The language /lang= gives, empty without one or when it is refused. Loading the settings
        // sets the language again; ProgParamVerw.GetParam puts this one back over theirs.
        internal static string KommandozeilenSprache = "";

        [DllImport("user32.dll", EntryPoint = "GetAsyncKeyState")]
        private static extern ushort GetAsyncKeyState(int vKey);

        /// <summary>
        /// Reads ProductName and ReleaseId from HKLM\SOFTWARE\Microsoft\Windows NT\CurrentVersion
        /// and returns true when ProductName begins with "Windows 10". ReleaseId is handed back as
        /// a string for the caller to convert.
        /// </summary>
        private static bool IsWindows10(out string productName, out string releaseId)
        {
            RegistryKey componentsKey = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Microsoft\Windows NT\CurrentVersion");
            productName = (string)componentsKey.GetValue("ProductName");
            releaseId = (string)componentsKey.GetValue("ReleaseId");
            return productName.StartsWith("Windows 10");
        }

        /// <summary>
        /// GetAsyncKeyState sets bit 0x8000 while the key is held at the moment of the call, so
        /// this tests the current state of the key.
        /// </summary>
        public static bool IsKeyPushedDown(Keys vKey)
        {
            return 0 != (GetAsyncKeyState((int)vKey) & 0x8000);
        }


        /// <summary>
        /// Der Haupteinstiegspunkt für die Anwendung.
        /// </summary>
        [STAThread]
        static void Main()
        {
            var L_Sprache = "";
            DAT.A.NCCADVERSION = 1;

            Version formOsVersion = Environment.OSVersion.Version;
            OperatingSystem newOsVersion = Environment.OSVersion;
            DAT.A.OSversion = new int[6];
            DAT.A.OSversion[0] = formOsVersion.Major;
            DAT.A.OSversion[1] = formOsVersion.Minor;
            DAT.A.OSversion[2] = formOsVersion.Build;
            DAT.A.OSversion[3] = formOsVersion.Revision;
            DAT.A.OSversion[4] = formOsVersion.MajorRevision;
            DAT.A.OSversion[5] = formOsVersion.MinorRevision;

            PlatformID osPlatform = newOsVersion.Platform;

            string productname = string.Empty;
            string releaseId = string.Empty;
            bool isWin10 = false;
            // ------------------------------

            String idxDEV = String.Empty;
            // Each active developer flag appends its note to idxDEV. Only the first flag found
            // adds the "ACHTUNG!" header, and an empty string means no flag is set.
            if (DAT.A.DevFlagKommRevised)
            {
                if (idxDEV.Length <= 0) idxDEV += "ACHTUNG!\r\n\n";
                idxDEV += "Das Flag\r\nDevFlagKommRevised\r\nist aktiv!";
            }
            if (DAT.A.DevFlagMNP)
            {
                if (idxDEV.Length <= 0) idxDEV += "ACHTUNG!\r\n\n";
                idxDEV += "\r\n\nDas Flag\r\nDevFlagMNP\r\nist aktiv!";
            }
            if (DAT.A.DevFlagHMIonly)
            {
                if (idxDEV.Length <= 0) idxDEV += "ACHTUNG!\r\n\n";
                idxDEV += "\r\n\nDas Flag\r\nDevFlagHMIonly\r\nist aktiv!";
            }
            if (DAT.A.Develop)
            {
                if (idxDEV.Length <= 0) idxDEV += "ACHTUNG!\r\n\n";
                idxDEV += "\r\n\nDEVELOPER-FLAG gesetzt!";
            }
            if (DAT.A.DevFlagLogging)
            {
                if (idxDEV.Length <= 0) idxDEV += "ACHTUNG!\r\n\n";
                idxDEV += "\r\n\nVersion mit Logging-Funktion!";
            }

            DAT.A.KommandoZeilenArgumente = Environment.GetCommandLineArgs();

            bool createdNew;  // Mehrere Instanz verhindern (sobald Programm beendet ist wird auch automatisch die Mutex wieder freigegeben)
            // The mutex is named after Application.ProductVersion and owned on creation.
            // createdNew is false when another process already holds that name, so two copies of
            // the same version cannot run together, while a different version uses a different
            // name.
            Mutex mut = new Mutex(true, Application.ProductVersion, out createdNew);
            if (createdNew)
            {
                // Visual styles and text rendering are set here, before any form below is created.
                Application.EnableVisualStyles();
                Application.SetCompatibleTextRenderingDefault(false);

                DAT.A.EwigUpdate = MISC.Lizenzierung.PruefeWertAusReg();

                isWin10 = IsWindows10(out productname, out releaseId);

                if (!DAT.A.DevFlagRS232)
                {
                    // isWin10 is tested first, so releaseId is converted only on Windows 10. A
                    // null ReleaseId converts to 0 and fails the test. The two comparisons
                    // together require a release id of at least 1703.
                    if (!DAT.A.DevFlagCheckWin10AndAsk && isWin10 && Convert.ToInt32(releaseId) >= 1607
                            && Convert.ToInt32(releaseId) >= 1703)
                    {
                        DAT.A.RunsWin10 = true;
                    }
                }

                // This call must come before the VersionHaupt test below, because it sets
                // VersionHaupt from ApplKey.
                VerwendungsSchluesselAuswerten();
                MISC.MiscUtils.Set_Softwareversion();

                if (DAT.A.VersionHaupt >= 50)
                {
                    L_Sprache = DAT.A.Sprache;
                    // The language is replaced, and also kept in KommandozeilenSprache, only when
                    // CheckCmdLineLanguage returns true.
                    if (MISC.SetupHelper.CheckCmdLineLanguage(ref L_Sprache)) DAT.A.Sprache = KommandozeilenSprache = L_Sprache;
                    MISC.SetupHelper.CheckCmdLineSetup(ref DAT.A.SetupMode);
                    DAT.A.UseDeveloperSettings = MISC.SetupHelper.CheckCmdLineUseDeveloperSettings();
                }
                
                //abzweig SetupMode
                if (0 <= DAT.A.SetupMode && DAT.A.SetupMode < 10)
                {
                    // SetupMode 0 shows the language selection and then the setup mode dialog,
                    // both modal. SetupMode is tested again afterwards, so DoSetup runs only for a
                    // value from 1 to 9 with VersionHaupt at least 50; otherwise message 10534 is
                    // shown.
                    if (DAT.A.SetupMode == 0)
                    {
                        frmSelectLanguage FormfSelLang = new frmSelectLanguage();
                        FormfSelLang.TopMost = true;
                        FormfSelLang.ShowDialog();
                        mySetupMode = new frmSetupMode();
                        mySetupMode.ShowDialog();
                    }
                    if (0 < DAT.A.SetupMode && DAT.A.SetupMode < 10 && DAT.A.VersionHaupt >= 50)
                    {
                        MISC.SetupHelper.DoSetup(DAT.A.SetupMode);
                    }
                    else
                    {
                        String Msg = TexteNccad.GetText(10534);
                        MessageBox.Show (Msg, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                }
                else
                {
                    try
                    {
                        // This call sits inside the try, so a failure while listing the bug print
                        // folder ends in the exception message below.
                        if (DAT.A.CustSet.doBugPrint)
                        {
                            PruefeBugPrintDateien();
                        }

                        // Holding Ctrl at start sets the keyCTRL bit in GlobalFlag and confirms it
                        // with a 150 ms beep at 2500 Hz.
                        if (IsKeyPushedDown(Keys.ControlKey))
                        {
                            DAT.A.GlobalFlag |= DAT.A.keyCTRL;
                            Console.Beep(2500, 150);
                        }
                        Cursor.Current = Cursors.WaitCursor;
                        DAT.A.rtbTemp = new RichTextBox();

                        MISC.FileImportExport.SetzeDefaultInCustomSettings();
                        if (DAT.A.DevFlagHMIonly)
                        {
                            // The portrait check runs only when EwigUpdate is set. The touch
                            // screen mode is read first from the application file and may then be
                            // replaced by the command line.
                            if (DAT.A.EwigUpdate) DAT.A.ScreenIsPortrait = INI_FILE_HANDLING.IFH.ScreenFormatIsPortrait(); else DAT.A.ScreenIsPortrait = false;
                            DAT.A.CustSet.TouchScreenMode = ProgParamVerw.GetTouchScreenModeFromApplicationFile(DAT.A.CustSet.TouchScreenMode);
                            DAT.A.CustSet.TouchScreenMode = MISC.SetupHelper.CheckCmdLineTouchScreen(DAT.A.CustSet.TouchScreenMode);   // if Xndex, then it has possibly changed
                            DAT.A.MBsubCust = MISC.SetupHelper.CheckCmdLineMBsubCust(DAT.A.MBsubCust);
                            // Modes 25536 and 26002 open frmMB_HMI and every other mode opens
                            // frmMaster. DAT.ITEMS.InitItems runs before each Application.Run,
                            // which returns once the form closes.
                            if (DAT.A.CustSet.TouchScreenMode == 25536 || DAT.A.CustSet.TouchScreenMode == 26002)
                            {
                                DAT.ITEMS.InitItems();
                                Application.Run(new frmMB_HMI());
                            }
                            else
                            {
                                DAT.ITEMS.InitItems();
                                Application.Run(new frmMaster());
                            }
                        }
                        else
                        {
                            DAT.ITEMS.InitItems();
                            Application.Run(new frmMaster());
                        }
                    }
                    catch (Exception ex)
                    {
                        String myCaption = Application.ProductName + " - Ausnahme aufgetreten/ Exception raised ...";
                        string myMessage = "Es ist eine Ausnahme aufgetreten/\r\nAn exception raised:\r\n" +
                            ex.Message +
                            "\r\nQuelle/ Source: " + ex.Source +
                            "\r\nStacktrace:\r\n" + ex.StackTrace;
                        // The splash screen is closed before the message box showing the message,
                        // source and stack trace.
                        SplashScreen.CloseSplashScreen();
                        MessageBox.Show(myMessage, myCaption, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    }
                }
                // This is reached after setup, after the main form closes, or after an exception
                // message. The mutex is released and then Environment.Exit(0) ends the process.
                mut.ReleaseMutex();

                Environment.Exit(0);
            }

            else
            {
                // Another process holds the mutex, so text WH280 is formatted with the product
                // name and shown, and Main returns without opening any form.
                string myMessage = string.Format(TexteNccad.GetText("WH280"), Application.ProductName);
                MessageBox.Show(myMessage, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        /// <summary>
        /// Deletes each file in the folder of BugPrintPathFileName whose name starts with
        /// "BugPrint", except the one named exactly BugPrintFileName. A file that cannot be deleted
        /// is passed over by the empty catch, and the loop continues with the next.
        /// </summary>
        private static void PruefeBugPrintDateien()
        {
            var fileName = "";
            string[] iFiles = Directory.GetFiles(Path.GetDirectoryName(DAT.A.BugPrintPathFileName));
            for (int i = 0; i < iFiles.Length; i++)
            {
                fileName = iFiles[i];
                fileName = Path.GetFileName(fileName);
                try
                {
                    if (fileName.StartsWith("BugPrint"))
                    {
                        if (!fileName.Equals(DAT.A.BugPrintFileName)) File.Delete(iFiles[i]);
                    }
                }
                catch { }
            }
        }
        /// <summary>
        /// Reads the first four ApplKey entries as OEM major, OEM minor, main version and minor
        /// version. OEMminNccad is split by integer division, so 37 gives AnwendungVers 3 and
        /// LeistungsVers 7.
        /// </summary>
        public static void VerwendungsSchluesselAuswerten()
        {
            DAT.A.OEMmajNccad = Convert.ToInt32(DAT.A.ApplKey[0]);
            DAT.A.OEMminNccad = Convert.ToInt32(DAT.A.ApplKey[1]);

            DAT.A.VersionHaupt = Convert.ToInt32(DAT.A.ApplKey[2]);
            DAT.A.VersionNeben = Convert.ToInt32(DAT.A.ApplKey[3]);
            
            DAT.A.AnwendungVers = (int)Math.Abs(DAT.A.OEMminNccad / 10);
            DAT.A.LeistungsVers = DAT.A.OEMminNccad - (DAT.A.AnwendungVers * 10);
        }
    }
}
