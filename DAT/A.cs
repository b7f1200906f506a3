/*
 * Holds the program's shared state as public static fields and small nested types of the partial
 * class A, with no methods: version and licence values, developer switches, file paths, OpenGL
 * colours, CAD and STL data kept per slot, and machine, axis, spindle, ramp, hand-control and
 * batch settings. Many settings come as an Init field plus a working field, and some also have a
 * Default field. The working field's initializer copies the Init value only once, at type
 * initialization, so later changes to the Init field are not passed on. Initializers in this file
 * run top to bottom, so a copy sees another field's value only if that field is a constant or is
 * declared above it.
 */
using System;
using System.IO.Ports;
using STRUDAT.Strukturen;

using System.IO;
using System.Windows.Forms;

using System.Drawing;
using System.Collections.Generic;
using OpenGLSharp.SceneGraph;
using System.Collections;
namespace DAT
{
    public partial class A
    {
        /// <summary>
        /// This is a compile-time constant, so VGDrehenMaxServoC and InitVGDrehenMaxServoC further
        /// down get 4500 wherever they are declared. It is an int, while the per-axis maxima below
        /// are floats.
        /// </summary>
        public const int MaxDrehzahlMotor = 4500;

        /// <summary>
        /// These are float limits: 650 for V and 4500 for U. Comparing an int speed against them
        /// converts the int to float.
        /// </summary>
        public const float MaxDrehzahlMotorVAxis = 650.0F;
        public const float MaxDrehzahlMotorUAxis = 4500.0F;

        public const byte AusspannPos = 1;

        static public int CustomVersion = 0;
        /// <summary>
        /// This FileInfo is created once at type initialization for the running executable.
        /// FileInfo caches properties such as Length and LastWriteTime on first read and needs
        /// Refresh() to see later changes on disk.
        /// </summary>
        static public System.IO.FileInfo myFile = new System.IO.FileInfo(Application.ExecutablePath);
        static public string VersionsDatum = "28.01.2020";
        static public bool EwigUpdate = false;
        static public bool MBbeiMAX = false;
        static public int MBsubCust = -1;

        static public bool Develop = false;
        static public bool UseDeveloperSettings = false;
        /// <summary>
        /// The path is built once at type initialization from the executable's folder. Pointing to
        /// another settings file at run time needs this field reassigned.
        /// </summary>
        public static string DeveloperSettingsPathFileName = System.IO.Path.Combine(System.Windows.Forms.Application.StartupPath, "DeveloperSettings.ini");
        /// <summary>
        /// The developer switches are plain mutable bools, not constants, so code that reads them
        /// sees whatever was last written. The block up to DevFlagG54korr starts true. Of the rest
        /// most start false; DevFlagMNP and DevFlagPortableVersion are the exceptions.
        /// </summary>
        public static bool DevFlagSkalierenAnders = true;
        public static bool DevFlagLinienNeu = true;
        public static bool DevFlagStartSpoolSize = true;
        public static bool DevFlagG2 = true;
        public static bool DevFlagNccadVersions170209 = true;
        public static bool DevFlagWzLProzedur = true;
        public static bool DevFlagWzLTEmpty = true;
        public static bool DevFlagInnenGewDrehenRevised = true;
        public static bool DevFlagShowNewLicenceWindow = true;
        public static bool DevFlagSymbolLadenOhneLoeschen = true;
        public static bool DevFlagHMIonly = true;
        public static bool DevFlagSetTabpagesViaFunction = true;
        public static bool DevFlagSchriftParameterErweitert = true;
        public static bool DevFlagAntastSensorWaehlbar = true;
        public static bool DevFlagAnfahrDrehkontur = true;
        public static bool DevFlagAntastG17 = true;
        public static bool DevFlagMagPos = true;
        public static bool DevFlagDisableWzGeometrie = true;
        public static bool DevFlagKoordAnzeigeDynamisch = true;
        public static bool DevFlagGravurtextAmBogen = true;
        public static bool DevFlagComThreading = true;
        public static bool DevFlagKopienImCAM = true;
        public static bool DevFlagChipIDtoName = true;
        public static bool DevFlagG54korr = true;
        public static bool DevFlagBatchVerarbeitung = false;
        public static bool DevFlagCleaningMakros = false;
        public static bool DevFlagTranslVersCZ = false;
        public static bool DevFlagNcPunkt = false;
        public static bool DevFlag_ATLD = false;
        public static bool DevFlagKorrWert = false;
        public static bool DevFlagDrehbankAutomat = false;
        public static bool DevFlagGravurtextMitZahlenfolge = false;
        public static bool DevFlagStandTechno = false;
        public static bool DevFlagZyklusG87 = false;
        public static bool DevFlagZyklusG81 = false;
        public static bool DevFlagG20mitDIN = false;
        public static bool DevFlagG22mitDIN = false;
        public static bool DevFlagAbtasten = false;
        public static bool DevFlagAbtastenRechteck = false;
        public static bool DevFlagOberflaechenDatei = false;
        public static bool DevFlagCheckDoutState = false;
        public static bool DevFlagLANRABEX = false;
        public static bool DevFlagWzWdaten = false;
        public static bool DevFlagLookAhead = false;
        public static bool DevFlagLookAheadMaxFreq = false;
        public static bool DevFlagRS232 = false;
        public static bool DevFlagRS232Messages = false;
        public static bool DevFlagCOMlogging = false;
        public static bool DevFlagCheckWin10AndAsk = false;
        public static bool DevFlagMoWoRotationSTL = false;
        public static bool DevFlagCAD2D = false;
        public static bool DevFlagKrBgnInterpol = false;
        public static bool DevFlagKommRevised = false;
        public static bool DevFlagMNP = true;
        public static bool DevFlagCncWriteToFile = false;
        public static bool DevFlagAntastG17mehrachs = false;
        public static bool DevFlagSearchInNC = false;
        public static bool DevFlagSlicer_2 = false;
        public static bool DevFlagExtruderTyp_20 = false;
        public static bool DevFlagRelAbsColorChange = false;
        public static bool DevFlagIndivBlankHeight = false;

        /// <summary>
        /// The codes match the enum IniPruefenBackupSpeichern (Pruefen = 1, Speichern = 2). The
        /// value 0 has no name there.
        /// </summary>
        public static int DevFlagIniBackup = 0; //0=nicht prüfen, 1=prüfen, 2=Backup speichern
        public static bool DevFlagLogging = false;
        public static bool DevFlagCncBefehlFilter = false;
        public static bool DevFlagBlockKommentar = false;
        public static bool DevFlagBogenRWEdit = false;
        public static bool DevFlagScaleDrawing = false;
        public static bool DevFlagScaleGroup = false;
        public static bool DevFlagPortableVersion = true;
        public static string VersNameSuffix = "solo";
        public static bool DevFlagUmzugshelfer = false;
        public static bool DevFlagCopyPortable = false;
        public static bool DevFlagMitSoloLink = false;
        public static bool DevFlagCADdateiInhalt = false;
        public static bool DevFlagTreeView_new = false;



        /// <summary>
        /// It has no initializer, so it is 0, with no bits set, until assigned.
        /// </summary>
        public static int CAD_FileContentFlag_nccad;


        public static int DevFlagStandTechnoLevel = 1;


        static public bool KreisBogenInterpol = false;
        static public bool InitKreisBogenInterpol = false;
        /// <summary>
        /// KorrFaktorKreis, InitKorrFaktorKreis and DefaultKorrFaktorKreis are three separate
        /// doubles that all start at 1.1. Writing one leaves the other two unchanged.
        /// </summary>
        static public double KorrFaktorKreis = 1.1;
        static public double InitKorrFaktorKreis = 1.1;
        static public double DefaultKorrFaktorKreis = 1.1;

        static public Strukturen.MB_KORRWERTE MBkorrWerte_Init;
        static public Strukturen.MB_KORRWERTE MBkorrWerte_Arb;
        static public Strukturen.MB_KORRWERTE MBkorrWerte_Default;

        static public string pfnCustomParameter;
        static public string fnCustomParameter;

        /// <summary>
        /// Scale starts at 1.0 and is separate from Masstab and BeMasstab further down, which also
        /// start at 1.0.
        /// </summary>
        static public bool MitMassstab = false;
        static public double Scale = 1.0F;

        static public Strukturen.LOG_SETTINGS LogSettings;

        static public int NCCADVERSION = 0;

        /// <summary>
        /// It has no initializer, so it is null until allocated, and indexing it before then throws
        /// NullReferenceException.
        /// </summary>
        static public int[] OSversion;
        /// <summary>
        /// It starts false and is a separate field; nothing in this file derives it from OSversion.
        /// </summary>
        static public bool RunsWin10 = false;

        static public Strukturen.CUSTOMSETTINGS CustSet;

        /// <summary>
        /// ActFileVersion (806) and IniFileVersion (8005) are plain ints, not constants, so they
        /// can be changed at run time.
        /// </summary>
        static public int ActFileVersion = 806;
        static public int IniFileVersion = 8005;

        /// <summary>
        /// It copies IniFileVersion, declared just above, once at type initialization. It keeps
        /// 8005 even after IniFileVersion is reassigned.
        /// </summary>
        static public int FormerIniFileVersion = IniFileVersion;
        //
        //
        static public bool doBugPrint = false; //TRUE: BugPrintDatei schreiben
        /// <summary>
        /// The date part is written as eight digits (year, month, day) at type initialization. A
        /// run that goes past midnight keeps writing under the first day's name.
        /// </summary>
        static public string BugPrintFileName = "BugPrint_" + System.DateTime.Now.ToString("yyyyMMdd") + ".txt";
        /// <summary>
        /// Application.ProductName is read once at type initialization, so the log name follows the
        /// product name set for the assembly.
        /// </summary>
        static public string LogFileName = "LogFile_" + Application.ProductName + ".log";

        /// <summary>
        /// There are four Schruppen names here and eight Schlichten names below, each group
        /// followed by its own bool flag. All names start as empty strings, which are not usable
        /// paths until assigned.
        /// </summary>
        static public string TempBinFileNameSchruppen1 = "";
        static public string TempBinFileNameSchruppen2 = "";
        static public string TempBinFileNameSchruppen3 = "";
        static public string TempBinFileNameSchruppen4 = "";
        static public bool ModuleWorksParaSchruppen = false;

        static public string TempBinFileNameSchlichten1 = "";
        static public string TempBinFileNameSchlichten2 = "";
        static public string TempBinFileNameSchlichten3 = "";
        static public string TempBinFileNameSchlichten4 = "";
        static public string TempBinFileNameSchlichten5 = "";
        static public string TempBinFileNameSchlichten6 = "";
        static public string TempBinFileNameSchlichten7 = "";
        static public string TempBinFileNameSchlichten8 = "";
        static public bool ModuleWorksParaSchlichten = false;
        static public Strukturen.TECHNOLOGIE TechMW = new Strukturen.TECHNOLOGIE();


        /// <summary>
        /// It is combined from BugPrintFileName, which is declared above and so already set. The
        /// file sits in the executable's folder.
        /// </summary>
        static public string BugPrintPathFileName = System.IO.Path.Combine(System.Windows.Forms.Application.StartupPath, BugPrintFileName);
        static public bool DemoVersion = false;
        static public bool FeatureFlagChanged = false;
        static public Bitmap imgWallpaper = null;
        static public bool DEMOVERSION_LATHE = false;
        static public bool DEMOVERSION_MILL = false;


        static public bool UPDATE = false;
        static public bool DemoMode = false; //true --> Lizenz hat Demozeitbegrenzung
        static public bool FirstStartUp = true;
        static public string BenutzerName = "nicht lizenziert";

        static public int Kundennummer = 0;
        static public int HMI_Demo = 0;
        static public string VersionsNr = "8.0";
        /// <summary>
        /// It holds the assembly's ProductVersion string as read at type initialization, unlike
        /// VersionsNr above, which is a fixed literal.
        /// </summary>
        static public string Verwendungsschluessel = System.Windows.Forms.Application.ProductVersion;
        static public string LizenzKey = "00000-00000-00000-00000-00000";
        static public string RegCode = "00000-00";
        static public string DefaultRegCode = "00000-00";
        static public string VerifyRegCode = string.Empty;
        static public int Anwendungsversion = 0;
        static public string AnwendungsversionString = "------";
        static public int Leistungsstufe = 0;
        static public string LeistungsstufeString = "Demoversion";
        static public string[] ApplKey = System.Windows.Forms.Application.ProductVersion.Split(new Char[] { '.' }, StringSplitOptions.RemoveEmptyEntries);
        static public int OEMmajNccad = 0;
        static public int OEMminNccad = 0;
        static public int VersionHaupt = 0;
        static public int VersionNeben = 0;
        static public int AnwendungVers = 0;
        static public int LeistungsVers = 0;
        public static bool Entwicklerversion = false;
        /// <summary>
        /// A byte holds bits 0 to 7 only. Among the feat constants that covers featMakro (1) to
        /// featDOutAxis (0x80), but not featFinishing (0x100).
        /// </summary>
        static public byte receivedFeatureFlag = 0;
        static public bool CheckFeatureFlag = true;

        /// <summary>
        /// Both files sit beside the executable, and their paths are fixed at type initialization.
        /// </summary>
        static public string AppStartParamPathFileName = System.IO.Path.Combine(System.Windows.Forms.Application.StartupPath, "Application.ini");
        static public string StartupParamPathFileName = System.IO.Path.Combine(System.Windows.Forms.Application.StartupPath, "Startup.ini");

        static public string LicenceVerifyValue = "";

        /// <summary>
        /// The file is under the per-user roaming application data folder, unlike IniPath below,
        /// which uses the all-users folder.
        /// </summary>
        static public string UserIniFileName = System.IO.Path.Combine(System.Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "nccad\\nccad8\\nccaduser.ini");

        /// <summary>
        /// The folder is under the all-users application data folder. The relative part ends with a
        /// backslash, so IniPath ends with one too, and Path.Combine appends file names directly.
        /// </summary>
        static public string IniPath = System.IO.Path.Combine(System.Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "nccad\\nccad8\\");
        static public string IniFileName = "nccad8.ini";
        /// <summary>
        /// It reads IniPath and IniFileName, both declared above, so it is complete at type
        /// initialization. Reassigning either later does not rebuild it.
        /// </summary>
        static public string IniPathFileName = System.IO.Path.Combine(IniPath, IniFileName);

        static public string IniDefaultPath = System.IO.Path.Combine(IniPath, "Default");

        //Application.prm
        static public string InitAppParamFilePath = IniPath;
        /// <summary>
        /// InitAppParamFilePath above is a copy of the IniPath string. The Init file name and the
        /// combined Init path here are fixed at type initialization.
        /// </summary>
        static public string InitAppParamFileName = "nccad8.prm";
        static public string InitAppParamPathFileName = System.IO.Path.Combine(InitAppParamFilePath, InitAppParamFileName);

        static public string AppParamFilePath = InitAppParamFilePath;
        static public string AppParamFileName = InitAppParamFileName;
        /// <summary>
        /// It is combined once from the two fields above, which start equal to the Init values.
        /// Assigning AppParamFilePath or AppParamFileName later leaves this path unchanged, so all
        /// three need to be set together.
        /// </summary>
        static public string AppParamPathFileName = System.IO.Path.Combine(AppParamFilePath, AppParamFileName);

        static public string PortableRoot = System.IO.Path.Combine(Application.StartupPath, "Portable");

        static public int ActiveMachineIndex = 0;
        /// <summary>
        /// The array initializer below reads this plain field, so the array gets 6 slots (indices 0
        /// to 5). Raising MaxActiveMachines later does not enlarge it.
        /// </summary>
        static public int MaxActiveMachines = 5;
        static public string[] ListedMachineFiles = new string[MaxActiveMachines + 1];

        /// <summary>
        /// InitHpglInchFlag starts at 1 and InitDxfInchFlag at 0. DxfInchFlag further down copies
        /// its Init value; HpglInchFlag does not.
        /// </summary>
        static public int InitHpglInchFlag = 1;
        static public int InitDxfInchFlag = 0;

        static public string AssistentThema = "Dia_FraesenEinfach";
        static public string AssistentText = "";
        static public string ActiveConfigFileName;

        //--------------------------------------------------
        //--- Farben
        //--------------------------------------------------
        static public float[] OPGL_ColorSelectObject = new float[] { 0.85F, 0.0F, 0.0F, 1.0F };

        /// <summary>
        /// Each colour is four floats in the 0 to 1 range, in OpenGL order red, green, blue, alpha.
        /// The Werkstueck colours below use alpha 0.25. Arrays are references, so assigning one
        /// colour field to another makes both share the same four values.
        /// </summary>
        static public float[] OPGL_ColorLoadObject = new float[] { 0.95F, 0.95F, 0.6F, 1.0F };


        static public float[] OPGL_ColorGitterHaupt = new float[] { 1.0F, 0.0F, 0.0F, 1.0F };
        static public float[] OPGL_ColorGitterNeben = new float[] { 1.0F, 1.0F, 1.0F, 1.0F };
        static public float[] OPGL_ColorZeichenpapier = new float[] { 0.95F, 0.95F, 0.85F, 1.0F };
        static public float[] OPGL_ColorWerkstueckIndiv1 = new float[] { 0.3F, 0.3F, 0.7F, 0.25F };
        static public float[] OPGL_ColorWerkstueckIndiv2 = new float[] { 0.3F, 0.3F, 0.7F, 0.25F };
        static public float[] OPGL_ColorSTL = new float[] { 0.0F, 0.5F, 0.0F, 1.0F };

        /// <summary>
        /// Each Default array holds four zeros after creation, which is transparent black, until
        /// the start colours are copied in. Copying must go element by element or via Array.Copy,
        /// since plain assignment would share the array.
        /// </summary>
        static public float[] OPGL_ColorSelectObjectDefault = new float[4];
        static public float[] OPGL_ColorLoadObjectDefault = new float[4];
        static public float[] OPGL_ColorGitterHauptDefault = new float[4];
        static public float[] OPGL_ColorGitterNebenDefault = new float[4];
        static public float[] OPGL_ColorZeichenpapierDefault = new float[4];
        static public float[] OPGL_ColorWerkstueckIndiv1Default = new float[4];
        static public float[] OPGL_ColorWerkstueckIndiv2Default = new float[4];
        static public float[] OPGL_ColorSTLDefault = new float[4];


        static public int FileNrCount = 0;
        /// <summary>
        /// This is a field, not a constant. The slot arrays below read it once during type
        /// initialization and keep 6 slots (indices 0 to 5) even if it changes later.
        /// </summary>
        static public int FileNrCountMaximum = 5;
        static public int FileNr = 0;

        static public string TempXMLFileName = "";

        static public int NumCopiedCAD_Groups = 0;
        static public bool PasteCAD_DATA = false;

        /// <summary>
        /// There is one FILE_DATA and one PAPER_DATA per slot, indices 0 to 5. Paper_DataDefault is
        /// a separate instance.
        /// </summary>
        static public Strukturen.FILE_DATA[] File_Data = new Strukturen.FILE_DATA[FileNrCountMaximum + 1];
        static public Strukturen.PAPER_DATA[] Paper_Data = new Strukturen.PAPER_DATA[FileNrCountMaximum + 1];
        static public Strukturen.PAPER_DATA Paper_DataDefault = new Strukturen.PAPER_DATA();

        static public bool DialogMASTER_Focused = false;
        static public bool DialogZeichnungsteil_Focused = false;
        static public bool DialogTechnologie_Focused = false;

        /// <summary>
        /// STL_Count keeps one count per slot. STL is jagged: each inner VERTEX_PUFFER array is
        /// null until allocated, so STL[i] must be created before use, and its count lives
        /// separately in STL_Count[i].
        /// </summary>
        static public int[] STL_Count = new int[(FileNrCountMaximum + 1)];
        static public Strukturen.VERTEX_PUFFER[][] STL = new Strukturen.VERTEX_PUFFER[(FileNrCountMaximum + 1)][];

        /// <summary>
        /// This is an untyped ArrayList, so items come back as object and must be cast to their
        /// real type.
        /// </summary>
        static public System.Collections.ArrayList STLArrayList = new System.Collections.ArrayList();


        static public int STL_Count_StockDef = 0;

        /// <summary>
        /// It is sized with the constant WartezeitnachAlarm, so it holds 10000 entries from type
        /// initialization on. STL_Count_StockDef above is a separate counter.
        /// </summary>
        static public Strukturen.VERTEX_PUFFER[] STLStockDef = new Strukturen.VERTEX_PUFFER[WartezeitnachAlarm];

        /// <summary>
        /// The outer arrays have 6 slots. The inner arrays stay null until allocated; they are
        /// one-dimensional for CAD_Daten and ObjektNr_Undo and two-dimensional for CAD_Daten_Undo.
        /// </summary>
        static public Strukturen.CAD_DATEN[][] CAD_Daten = new Strukturen.CAD_DATEN[(FileNrCountMaximum + 1)][];
        static public int[][] ObjektNr_Undo = new int[(FileNrCountMaximum + 1)][];
        static public Strukturen.CAD_DATEN[][,] CAD_Daten_Undo = new Strukturen.CAD_DATEN[(FileNrCountMaximum + 1)][,];

        static public Strukturen.TECHNOLOGIE DefaultTechno = new Strukturen.TECHNOLOGIE();

        /// <summary>
        /// MaxToolNumber is the constant 20, so there are 20 entries, indices 0 to 19.
        /// ToolsFileName and defaultToolsFileName below have the same size and start filled with
        /// null.
        /// </summary>
        static public Strukturen.WERKSTUECKABMESSUNGEN[] Werkstueckabmessungen = new Strukturen.WERKSTUECKABMESSUNGEN[MaxToolNumber];

        static public Strukturen.MASCHINE Maschine = new Strukturen.MASCHINE();

        static public string Anwendungsname;

        static public string[] ToolsFileName = new string[MaxToolNumber];
        static public string[] defaultToolsFileName = new string[MaxToolNumber];

        static public int CAD_Group_Select = 0;

        /// <summary>
        /// The array is jagged: one two-dimensional CAD_GROUPS array per slot, null until
        /// allocated. CAD_Groups_MitNullpunkt and CAD_Groups_StopHandb below have the same shape
        /// with bools.
        /// </summary>
        static public Strukturen.CAD_GROUPS[][,] CAD_Groups = new Strukturen.CAD_GROUPS[(FileNrCountMaximum + 1)][,];

        /// <summary>
        /// CAD_Planes_Count keeps one count per slot, separate from the CAD_Planes arrays, which
        /// are null inside until allocated.
        /// </summary>
        static public int[] CAD_Planes_Count = new int[(FileNrCountMaximum + 1)];
        static public int CAD_Plane_Select = 0;
        static public Strukturen.CAD_PLANES[][] CAD_Planes = new Strukturen.CAD_PLANES[(FileNrCountMaximum + 1)][];
        /// <summary>
        /// It has 1001 entries, indices 0 to 1000.
        /// </summary>
        static public int[] Marked_Objects = new int[1001];

        static public bool[][,] CAD_Groups_MitNullpunkt = new bool[(FileNrCountMaximum + 1)][,];
        static public bool[][,] CAD_Groups_StopHandb = new bool[(FileNrCountMaximum + 1)][,];

        /// <summary>
        /// Its shape is 20 by 10, from MaxToolNumber. CAD_Groups_Undo below adds a first dimension
        /// of 99, so it allocates 99 × 20 × 10 = 19800 elements at type initialization.
        /// </summary>
        static public int[,] CAD_Groups_Count_Undo = new int[MaxToolNumber, 10];

        static public Strukturen.CAD_GROUPS[,,] CAD_Groups_Undo = new Strukturen.CAD_GROUPS[99, MaxToolNumber, 10];
        static public int[] IndexFeld = new int[2000];
        static public bool Handsteuerung_initialisiert = false;

        //
        //--------------------------------------------------
        //--- HANDSTEUERUNG
        //--------------------------------------------------
        static public double InitAchsFaktorX;
        /// <summary>
        /// InitAchsFaktorX has no initializer, so it is 0 when this runs. AchsFaktorX and
        /// AchsFaktorX_100 both start at 0, and later values put into InitAchsFaktorX are not
        /// passed on. The same pattern repeats for Y, Z, A, B, W and V.
        /// </summary>
        static public double AchsFaktorX = InitAchsFaktorX;
        static public double AchsFaktorX_100 = InitAchsFaktorX;
        //
        static public double InitAchsFaktorY;
        static public double AchsFaktorY = InitAchsFaktorY;
        static public double AchsFaktorY_100 = InitAchsFaktorY;
        //
        static public double InitAchsFaktorZ;
        static public double AchsFaktorZ = InitAchsFaktorZ;
        static public double AchsFaktorZ_100 = InitAchsFaktorZ;
        //
        static public double InitAchsFaktorA;
        static public double AchsFaktorA = InitAchsFaktorA;
        static public double AchsFaktorA_100 = InitAchsFaktorA;
        //
        static public double InitAchsFaktorB;
        static public double AchsFaktorB = InitAchsFaktorB;
        static public double AchsFaktorB_100 = InitAchsFaktorB;
        //
        static public double AchsFaktorC;
        /// <summary>
        /// The C axis has no Init field here, so AchsFaktorC and AchsFaktorC_100 both start at 0.
        /// </summary>
        static public double AchsFaktorC_100;
        //
        static public double InitAchsFaktorW;
        static public double AchsFaktorW = InitAchsFaktorW;
        static public double AchsFaktorW_100 = InitAchsFaktorW;
        //
        static public double InitAchsFaktorV;
        static public double AchsFaktorV = InitAchsFaktorV;
        static public double AchsFaktorV_100 = InitAchsFaktorV;
        //

        static public double AIFAchsFaktorX = 0.0F;
        static public double AIFAchsFaktorY = 0.0F;
        static public double AIFAchsFaktorZ = 0.0F;

        static public int AIFMaxStepsX = 0;
        static public int AIFMaxStepsY = 0;
        static public int AIFMaxStepsZ = 0;
        static public int AIFWegMessStepsX = 0;
        static public int AIFWegMessStepsY = 0;
        static public int AIFWegMessStepsZ = 0;
        static public int AIFDelayWMS = 0;
        static public int AIFFaktorSchritteWMS = 0;
        //  Automatischer Homelauf
        //---------------------------------------------------------------------------------------------
        static public int AIFZaehlRichtung = 0;
        static public int EndSwitchDir = 0;
        static public int InitEndSwitchDir;
        static public int CrossEnable = 0;
        static public int LineMode = 0;
        static public int PenMode = 0;
        static public int ClickCount = 0;
        /// <summary>
        /// Each slot gets one GRUPPEPCB array and one GRUPPEPOLYGONGEN array, and the inner arrays
        /// are null until allocated.
        /// </summary>
        static public GRUPPEPCB[][] GruppePCB = new GRUPPEPCB[(FileNrCountMaximum + 1)][];
        static public GRUPPEPOLYGONGEN[][] GruppePolygonGen = new GRUPPEPOLYGONGEN[(FileNrCountMaximum + 1)][];
        //
        //--------------------------------------------------
        //--- Zeichenpapier
        //--------------------------------------------------
        static public int DINTyp = 0;
        static public int DINTypInit = 0;
        static public int InitKoordinatenFlag;
        /// <summary>
        /// InitKoordinatenFlag and KoordinatenFlag have no initializer. Both start at 0, and
        /// KoordinatenFlag is not copied from the Init one.
        /// </summary>
        static public int KoordinatenFlag;
        static public int KoordinatenAllowed = 0;


        //---------------------------------------------
        //--- Allgemein
        //---------------------------------------------

        static public float PrintZoom;
        /// <summary>
        /// PrintZoom, PrintZoomDraw, PrintZoomPrinter and their Init partners have no initializer,
        /// so all start at 0.
        /// </summary>
        static public float PrintZoomDraw;
        static public float PrintZoomPrinter;
        static public float InitPrintZoomDraw;
        static public float InitPrintZoomPrinter;
        static public double MaxPrintScale = 1000.0;
        static public int PrintOrientation = 0;
        static public int InitPrintOrientation = 0;
        static public int PrintOption;
        static public int InitPrintOption;
        /// <summary>
        /// The standard label and dimension text settings come as working/Init pairs without
        /// initializers, so heights, spacings, line widths and font numbers start at 0.
        /// </summary>
        static public double StandardBeschrFontHeight;
        static public double InitStandardBeschrFontHeight;
        static public short StandardBeschrHSpacing;
        static public short InitStandardBeschrHSpacing;
        static public int StandardBeschrLinienBreite;
        static public int InitStandardBeschrLinienBreite;
        static public short StandardBeschrKosyFontNo;
        static public short InitStandardBeschrKosyFontNo;
        static public double StandardBemassFontHeight;
        static public double InitStandardBemassFontHeight;
        static public short StandardBemassHSpacing;
        static public short InitStandardBemassHSpacing;
        static public int StandardBemassLinienBreite;
        static public int InitStandardBemassLinienBreite;
        static public short StandardBemassKosyFontNo;
        static public short InitStandardBemassKosyFontNo;
        /// <summary>
        /// These are bytes, holding values 0 to 255.
        /// </summary>
        static public byte StandardBemassNachkomma;
        static public byte InitStandardBemassNachkomma;
        static public int SchnittNr = 0;
        static public int DreiDFlag = 0;
        static public int DreiDAnsicht = 0;
        /// <summary>
        /// Masstab and BeMasstab start at 1.0. Their Z and K variants have no initializer and start
        /// at 0.
        /// </summary>
        static public double Masstab = 1.0F;
        static public double MasstabZ;
        static public double MasstabK;
        static public double BeMasstab = 1.0F;
        static public double BeMasstabZ;
        static public double BeMasstabK;

        /// <summary>
        /// YTischTyp has no initializer and ZTischTyp is set to 0, so both start at 0, the same as
        /// their Init partners.
        /// </summary>
        static public int YTischTyp;
        static public int ZTischTyp = 0;
        static public bool SonderFormat = false;
        static public bool SonderFormatInit = false;
        static public int YTischTypInit;
        static public int ZTischTypInit = 0;
        static public float InitSpielSchritteX = 0.0F;
        static public float InitSpielSchritteY = 0.0F;
        static public float InitSpielSchritteZ = 0.0F;
        /// <summary>
        /// These are copied once from the Init values declared just above, so all three start at
        /// 0.0.
        /// </summary>
        static public float SpielSchritteX = InitSpielSchritteX;
        static public float SpielSchritteY = InitSpielSchritteY;
        static public float SpielSchritteZ = InitSpielSchritteZ;

        /// <summary>
        /// There are nine per-axis counters, in the order X, Y, Z, U, V, W, C, B, A. The arrays
        /// RealSpoolSchritte and OldRealspoolSchritte further down are separate storage, so writing
        /// a field here does not change an array element, and the reverse holds too.
        /// </summary>
        static public int RealSpoolSchritteX = 0;
        static public int RealSpoolSchritteY = 0;
        static public int RealSpoolSchritteZ = 0;
        static public int RealSpoolSchritteU = 0;
        static public int RealSpoolSchritteV = 0;
        static public int RealSpoolSchritteW = 0;
        static public int RealSpoolSchritteC = 0;
        static public int RealSpoolSchritteB = 0;
        static public int RealSpoolSchritteA = 0;

        /// <summary>
        /// These are positions per axis as doubles, in the same axis order as the counters above,
        /// all 0 at start.
        /// </summary>
        static public double SpoolPosIstX = 0;
        static public double SpoolPosIstY = 0;
        static public double SpoolPosIstZ = 0;
        static public double SpoolPosIstU = 0;
        static public double SpoolPosIstV = 0;
        static public double SpoolPosIstW = 0;
        static public double SpoolPosIstC = 0;
        static public double SpoolPosIstB = 0;
        static public double SpoolPosIstA = 0;


        static public int OldRealspoolSchritteX = 0;
        static public int OldRealspoolSchritteY = 0;
        static public int OldRealspoolSchritteZ = 0;
        static public int OldRealspoolSchritteU = 0;
        static public int OldRealspoolSchritteV = 0;
        static public int OldRealspoolSchritteW = 0;
        static public int OldRealspoolSchritteA = 0;
        static public int OldRealspoolSchritteB = 0;
        static public int OldRealspoolSchritteC = 0;

        /// <summary>
        /// Both are null until allocated and are independent of the nine single fields above.
        /// </summary>
        static public int[] RealSpoolSchritte;
        static public int[] OldRealspoolSchritte;

        /// <summary>
        /// Both are null until allocated; PosIst holds doubles and StepsIst holds ints.
        /// </summary>
        static public double[] PosIst;
        static public int[] StepsIst;
        /// <summary>
        /// Each working flag has an Init partner, and all four start false.
        /// </summary>
        static public bool UseSpooler = false;
        static public bool InitUseSpooler = false;
        static public bool UseLookAhead = false;
        static public bool InitUseLookAhead = false;
        static public int BremsFaktor = 0;
        static public int BremsZFaktor = 0;
        static public int BremsUFaktor = 0;
        static public int BremsCFaktor = 0;
        static public int intKosyCOM;
        static public bool MitZAchse = false;
        static public int BremsFaktorInit = 0;
        static public int BremsZFaktorInit = 0;
        static public int BremsUFaktorInit = 0;
        static public int BremsCFaktorInit = 0;
        static public int intKosyCOMInit = 1;
        static public int BremsXFaktor = 0;
        static public int BremsYFaktor = 0;
        static public int BremsXFaktorInit = 0;
        static public int BremsYFaktorInit = 0;
        /// <summary>
        /// The cursor correction factors and their Init partners have no initializer and start at
        /// 0.
        /// </summary>
        static public int KorrFaktorCursorBetriebX;
        static public int InitKorrFaktorCursorBetriebX;
        static public int KorrFaktorCursorBetriebY;
        static public int InitKorrFaktorCursorBetriebY;
        static public int KorrFaktorCursorBetriebZ;
        static public int InitKorrFaktorCursorBetriebZ;
        /// <summary>
        /// It has no initializer, so it starts at 0 even though InitHpglInchFlag starts at 1.
        /// </summary>
        static public int HpglInchFlag;
        //
        //dxf-Einheit Inch(1) oder Metrisch(0)
        static public int DxfInchFlag = InitDxfInchFlag;
        /// <summary>
        /// DxfInchFlag just above copies InitDxfInchFlag, declared earlier with 0, so it starts at
        /// 0, and that copy is made once. DxfInType and InitDxfInType both start at 1.
        /// </summary>
        static public int DxfInType = 1;
        static public int InitDxfInType = 1;
        static public int SuchModus = 0;
        //
        // Variable für Bohrzyklus Kreisförmige Muster
        static public int KreisFoermigAnzahl = 12;
        /// <summary>
        /// The pattern defaults are 12 positions over a 360 degree span, with X and Y at 0.
        /// </summary>
        static public double KreisFoermigWinkel = 360.0F;
        static public double KreisFoermigX = 0.0F;
        static public double KreisFoermigY = 0.0F;

        /// <summary>
        /// InitTechPrintOk is declared on the next line without an initializer and holds 0 when
        /// read here, so TechPrintOk starts at 0.
        /// </summary>
        static public int TechPrintOk = InitTechPrintOk;
        static public int InitTechPrintOk;
        static public ZahnTyp Zahn;
        static public int TextEditMode = 0;
        /// <summary>
        /// It reads InitFontUnit before the initializer on the next line has run, so it gets the
        /// type default 0. That matches the 0 given there, but a different start value for
        /// InitFontUnit would not reach FontUnit.
        /// </summary>
        static public int FontUnit = InitFontUnit;
        static public int InitFontUnit = 0;

        //---------------------------------------------
        //--- Allgemein
        //---------------------------------------------
        static public bool FirstPosIsHelix = false;
        static public bool UseHelix = false;
        static public bool DefUseHelix = false;
        static public bool InitUseHelix = false;

        /// <summary>
        /// HMI_minVentilOffenzeit is the constant 100, so all three helix percentages start at 100.
        /// </summary>
        static public int HelixRadiusPercent = HMI_minVentilOffenzeit;
        static public int DefHelixRadiusPercent = HMI_minVentilOffenzeit;
        static public int InitHelixRadiusPercent = HMI_minVentilOffenzeit;

        static public bool SurfaceSortParallelToY = false;

        //--------------------------------------------------
        //--- Allgemein
        //--------------------------------------------------
        static public byte UseTastStep;

        //
        //---------------------------------------------
        //--- Allgemein
        //---------------------------------------------
        static public int ArcAngle;
        /// <summary>
        /// The arc angle, arc tolerance and UseArcAngle settings come as working/Init pairs, all 0
        /// or false at start.
        /// </summary>
        static public int InitArcAngle;
        //
        static public int ArcTolerance;
        static public int InitArcTolerance;
        //
        static public bool UseArcAngle;
        static public bool InitUseArcAngle;
        //
        static public double ZaehlerStart = 0;
        static public double ZaehlerSchritt;
        /// <summary>
        /// It copies ZaehlerStart, declared just above, so it starts at 0. ZaehlerSchritt and
        /// InitZaehlerSchritt have no initializer and are 0 too.
        /// </summary>
        static public double ZaehlerAktuell = ZaehlerStart;
        static public double InitZaehlerStart = 0;
        static public double InitZaehlerSchritt;
        /// <summary>
        /// Both magazine position counts have no initializer and start at 0.
        /// </summary>
        static public int MaxMagazinPositionen;
        static public int InitMaxMagazinPositionen;

        //--------------------------------------------------
        //--- Allgemein
        //--------------------------------------------------
        static public int MaxToolsPos = 45;

        //
        //--------------------------------------------------
        //--- Allgemein für Masterboardwerkzeuge
        //--------------------------------------------------
        static public Strukturen.TOOLSTYP[] ToolsPos = new Strukturen.TOOLSTYP[MaxToolsPos];

        /// <summary>
        /// MaxToolsPos is a field set to 45 before these two arrays, so ToolsPos and
        /// ToolsPosEinfach each get 45 entries, indices 0 to 44. Raising MaxToolsPos later does not
        /// resize them.
        /// </summary>
        static public Strukturen.TOOLSTYPEINFACH[] ToolsPosEinfach = new Strukturen.TOOLSTYPEINFACH[MaxToolsPos];

        /// <summary>
        /// ActiveTool, ActiveToolLast and LastActiveToolLastExceptT0 are separate ints that start
        /// at 0. ActiveToolSize is a double and starts at 0.
        /// </summary>
        static public int ActiveTool = 0;
        static public int ActiveToolLast = 0;
        static public int LastActiveToolLastExceptT0 = 0;
        static public double ActiveToolSize = 0;
        static public int ToolsEndNummer = 0;
        static public int ToolsFlag = 0;
        //
        static public double ToolsTolerance;
        static public double InitToolsTolerance;


        static public int ToolNr = 0;
        static public bool ToolGeladen = false;
        static public bool ToolBestuecken = false;
        static public int Teilbestueckung = 0;
        static public int LastTeilbestueckung = 0;
        //
        static public bool CheckWzWechsel = false;
        /// <summary>
        /// InitCheckWzWechsel has no initializer and starts false, like CheckWzWechsel.
        /// </summary>
        static public bool InitCheckWzWechsel;
        //
        static public bool CheckWzKorrErw_aktiv = false;
        static public bool InitCheckWzKorrErw_aktiv = false;
        //
        static public bool CheckWzKorrEinf_aktiv = false;
        static public bool InitCheckWzKorrEinf_aktiv = false;
        //
        static public bool InitCheckWzKorrEinf_Merk = false;
        static public bool InitCheckWzKorrErw_Merk = false;
        //
        static public bool AutomLaengenmessung = false;
        static public bool MessungGespeichert = false;

        //
        //--------------------------------------------------
        //--- Für Wekzeugein-Ausfahren
        //--------------------------------------------------
        static public bool WzL_teilAutomErmittlung = false;

        static public bool TE_WzL_EinzelWzMessungAktiv = false;
        static public bool TE_WzL_EinzelWzMessungMoeglich = false;
        static public double TE_WzL_ReferenzAntastZWert = -1.0F;     // ungültiger Referenzwert
        static public double TE_WzL_RefWerkzeugsLaenge = -1.0F;      // ungültige Referenz-WZ-Länge

        //--------------------------------------------------
        //--- Für Wekzeugeinfügen und Ausfahren Automatische Tooling
        //--------------------------------------------------
        static public int ATLD_AbstandZ;
        static public int InitATLD_AbstandZ;
        static public bool ATLD_OhneReferenzlaufZ = false;
        static public bool ATLD_OhneAusspannpos = false;
        /// <summary>
        /// WzL_istOeffner, WzL_CheckTolerance and their Init partners have no initializer and start
        /// false. ATLD_AbstandZ and its Init partner start at 0.
        /// </summary>
        static public bool WzL_istOeffner;
        static public bool InitWzL_istOeffner;
        static public bool WzL_CheckTolerance;
        static public bool InitWzL_CheckTolerance;
        //
        //---------------------------------------------
        //--- Allgemein
        //---------------------------------------------
        static public double AddToUPos = 0.0F;
        static public double SubFromUPos = 0.0F;

        //--------------------------------------------------
        //--- Allgemein
        //--------------------------------------------------
        static public int FehlerZeile = 0;
        //
        //--------------------------------------------------
        //--- Allgemein
        //--------------------------------------------------
        static public float Winkel45Min;
        /// <summary>
        /// The Winkel45 limits, factor and VG value come as working/Init pairs without
        /// initializers, so all start at 0.
        /// </summary>
        static public float InitWinkel45Min;
        //
        static public float Winkel45Max;
        static public float InitWinkel45Max;
        //
        static public int Winkel45Faktor;
        static public int InitWinkel45Faktor;
        //
        static public int Winkel45VG;
        static public int InitWinkel45VG;
        //
        //--------------------------------------------------
        //--- Allgemein
        //--------------------------------------------------
        static public int CoordDisplayBackColor = 0;
        /// <summary>
        /// The foreground and background display colours are ints that start at 0, each with an
        /// Init partner.
        /// </summary>
        static public int InitCoordDisplayBackColor = 0;
        //
        static public int CoordDisplayForeColor = 0;
        static public int InitCoordDisplayForeColor = 0;
        //
        //--------------------------------------------------
        //--- Allgemein
        //--------------------------------------------------
        static public double InitXRefOffset = 0.0F;
        static public double InitYRefOffset = 0.0F;
        /// <summary>
        /// These are copied once from the Init offsets above, so both start at 0.0.
        /// </summary>
        static public double XRefOffset = InitXRefOffset;
        static public double YRefOffset = InitYRefOffset;
        //--------------------------------------------------
        //--- Allgemein
        //--------------------------------------------------
        static public int DrehAchsOrientierung = 5;
        //
        static public float NewVG = 0.0F;
        //--------------------------------------------------
        //--- Allgemein
        //--------------------------------------------------
        static public int KosyRampeStart = 0;
        static public int URampeStart = 0;
        static public int VRampeStart = 0;

        /// <summary>
        /// KosyRampe, URampe and VRampe start at 0. Their Init partners sit further down with the
        /// speed parameters.
        /// </summary>
        static public int KosyRampe = 0;
        static public int URampe = 0;
        static public int VRampe = 0;
        //
        static public int InitZRampeStart = 0;
        /// <summary>
        /// ZRampeStart and ZRampe start at 0, like their Init partners declared beside them.
        /// </summary>
        static public int ZRampeStart = 0;
        static public int InitZRampe = 0;
        static public int ZRampe = 0;

        //
        //---------------------------------------------
        //--- Allgemein
        //---------------------------------------------
        static public int AktNummer = 0;
        static public int AktTechNr = 0;
        //
        static public int Nummer = 0;
        //
        //---------------------------------------------
        //--- Allgemein
        //---------------------------------------------
        static public int LayNum;
        /// <summary>
        /// These ints have no initializer and start at 0. PrinterResol below is a float and also
        /// starts at 0.
        /// </summary>
        static public int Flach;
        //
        static public int KantArt;
        static public int VGDown;
        //
        static public int WerkzEndFlag;
        static public int MainProgEnd;
        static public int SubProgStart;
        static public int FlachZeig;
        static public int EinschaltFlag;
        static public int AusschaltFlag;
        static public int ManFlag;
        static public int SpannungFlag;
        static public int Rueckzug;
        static public int NeuZRef;
        //
        static public int XSFlach;
        static public int YSFlach;
        static public int SichAbInnenDrehen;
        static public int GesZust;
        static public int EinzZust;
        static public int StufenZust;
        static public int TaschenRand;
        static public float PrinterResol;
        //
        //--------------------------------------------------
        //--- Allgemein
        //--------------------------------------------------
        static public FLOATRECTTYPE InitPageMargin = new FLOATRECTTYPE();
        /// <summary>
        /// Each initializer creates its own FLOATRECTTYPE, so InitPageMargin and PageMargin start
        /// as separate values.
        /// </summary>
        static public FLOATRECTTYPE PageMargin = new FLOATRECTTYPE();
        //
        static public float PrnZoomFaktor;


        /// <summary>
        /// The width and height start at 210 and 297. PaperWidth and PaperHeigth in A_Para.cs begin
        /// with the same two numbers but are separate float fields.
        /// </summary>
        static public double MaxDruckBreite = 210;
        static public double MaxDruckHoehe = 297;
        //Fuer automatische Technologie
        static public int PrintingFlags = 0;
        static public int InitPrintingFlags;

        /// <summary>
        /// The trim part numbers and new coordinates are all 0 at start.
        /// </summary>
        static public int TrimTeilA = 0;
        static public int TrimTeilB = 0;
        static public int TrimXNeu = 0;
        static public int TrimYNeu = 0;
        static public int TrimXNeu1 = 0;
        static public int TrimYNeu1 = 0;
        //
        static public bool Schnittpunkt1 = false;
        static public bool Schnittpunkt2 = false;
        static public int TrimPos = 0;
        static public int TrimPosA = 0;
        static public int TrimPosB = 0;

        //
        //--------------------------------------------------
        //--- Allgemein
        //--------------------------------------------------
        static public int SpaceKeyOn = 0;
        static public int DrawLotPoint = 0;
        static public int SchraffurAbstand = 0;
        static public int SchraffurTyp = 0;
        static public int SchraffurZiel = 0;

        //
        //--------------------------------------------------
        //--- Allgemein
        //--------------------------------------------------
        static public float AusschnittFaktor;
        static public int AusschnittSMFlag = 0;
        static public int AusschnittBreite = 0;
        static public int AusschnittHoehe = 0;
        static public int HelpLoadAllowed = 0;
        //
        static public int SecondXPos = 0;
        static public int SecondYPos = 0;
        //
        //--------------------------------------------------
        //--- Allgemein
        //--------------------------------------------------
        static public int DrehVG = 0;
        //
        static public int DrehStartWinkel = 0;
        static public int DrehDifWinkel = 0;
        static public int DrehAnzahl = 0;
        static public int FillFlag = 0;
        //
        //--------------------------------------------------
        //--- Allgemein
        //--------------------------------------------------
        static public int DrehKorrekt = 0;
        /// <summary>
        /// TeilenErlaubt has no initializer and starts false.
        /// </summary>
        static public bool TeilenErlaubt;
        //--------------------------------------------------
        //--- Allgemein
        //--------------------------------------------------
        static public float FillULFaktor;
        static public float FillWinkel;
        //
        static public int SurfFlag = 0;
        //
        //--------------------------------------------------
        //--- Allgemein
        //--------------------------------------------------
        static public int LastAktNummer = 0;
        /// <summary>
        /// ReallyUseUAchse and HasAddTechno have no initializer and start at 0.
        /// </summary>
        static public int ReallyUseUAchse;
        static public int HasAddTechno;
        static public int PrevKlebFlag = 0;
        static public int GewindeFlag = 0;
        static public int DrehKonturInnen = 0;
        //
        static public bool DepthCorrOk = false;
        static public int RegelFlag = 0;
        //
        static public bool CheckRegeln;
        static public bool InitCheckRegeln;

        //--------------------------------------------------
        //--- Allgemein
        //--------------------------------------------------
        static public bool ProgIsSpoolable = false;

        /// <summary>
        /// Neither the working nor the Init spool sizes have an initializer, so all four start at 0
        /// until assigned.
        /// </summary>
        static public int StartSpoolRamSize;
        static public int InitStartSpoolRamSize;
        static public int StartSpoolRamSizeNew;
        static public int InitStartSpoolRamSizeNew;
        //
        static public int intDrehenAktiv = 0;
        //
        static public bool CheckUAchse = false;
        /// <summary>
        /// The U and V axis checks, working and Init, all start false.
        /// </summary>
        static public bool InitCheckUAchse = false;
        static public bool CheckVAchse = false;
        static public bool InitCheckVAchse = false;
        //
        static public int lngDrehRad = 0;
        static public int lngDrehLength = 0;
        static public int lngDrehRadInnen = 0;
        //
        //--------------------------------------------------
        //--- Allgemein
        //--------------------------------------------------
        static public int SichAb = 5;
        static public double InitAchsFaktorU;
        /// <summary>
        /// InitAchsFaktorU, declared just above without an initializer, is 0 here, so both copies
        /// start at 0.
        /// </summary>
        static public double AchsFaktorU = InitAchsFaktorU;
        static public double AchsFaktorU_100 = InitAchsFaktorU;
        //
        static public int ZeichnungDrehAchsOrientierung;
        /// <summary>
        /// It copies ZeichnungDrehAchsOrientierung, declared above without an initializer, so it
        /// starts at 0. Here the copy goes from the drawing field to the Init field.
        /// </summary>
        static public int InitDrehAchsOrientierung = ZeichnungDrehAchsOrientierung;

        static public bool ZTeilMemOk = false;
        static public bool SymbolMemOk = false;
        static public bool TextMemOk = false;
        static public bool TechMemOk = false;
        static public bool ListeMemOk = false;
        static public bool FirstTempMemInit = false;

        //---------------------------------------------
        //--- für Master in manuellem Modus
        //---------------------------------------------
        static public int intAktRefPunkt = 2; //für manuellen Betrieb
        static public int intHandBetrieb = 0;
        static public int intKosySollInit = 0;

        static public int ZKorrFlag = 0;
        static public int Steigung = 0;
        static public bool Quit = false;
        static public bool intWaitReturn = false;
        static public int intNormalerStop = 0;
        static public bool intKosyPerBefehl = false;
        static public bool HandsteuerungAuf = false;

        static public bool HandsteuerungAn = false;
        static public bool TeachFlag = false;
        static public bool KosyPerBefehl = false;
        //
        static public int intWaitFunktKey = 0;
        //
        static public int istAn = 0;
        static public int TestFlag = 0;
        static public int KeineListe = 0;


        static public int KlebZeit = 0;
        static public int KlebRelais = 0;
        static public int VG = 0;
        static public int AktTestFlag = 0;
        static public int RunFlag = 0;
        static public int intKosyIstDa = 0;
        static public int TeachMass = 0;
        static public int DebugMode = 0;
        static public bool intNothalt = false;
        static public bool intNothaltTemp = false;
        static public int intRunList = 0;
        static public int intEingabeFocus = 0;
        static public bool intHauptschleifeAn = false;
        static public bool SchleifeFlag = false;
        static public int DosierFlag = 0;
        static public int FontFlag = 0;
        static public int RelaisKlickFlag = 0;
        static public int nichtjetzt = 0;
        static public bool StopFlag = false;
        static public bool KlebFlag = false;
        static public int intSchnittAnsicht = 0;
        static public int int3DAktiv = 0;
        static public int Mausgecklickt = 0;
        static public int AutoHomeLaufAn = 0;
        static public int InitAutoHomeLaufAn = 0;
        static public int FunktionErlaubt = 0;
        static public int AnzeigeFlag = 0;
        static public int SimWRad = 0;
        static public int intSimNochmal = 0;
        static public bool CheckWZL = false;
        /// <summary>
        /// InitCheckWZL has no initializer and starts false, like CheckWZL.
        /// </summary>
        static public bool InitCheckWZL;
        //

        static public int Relais7Status = 0;

        static public int RamDamage = 0;
        static public bool IsDrehBank = false;
        static public bool InitIsDrehBank = false;
        static public bool TempIsDrehbank = false;
        static public int LastTreatment = 0;
        //
        static public int intKosyIsPresent = 0;
        static public bool ChkCodeWZL = false;
        //
        static public int AusBezRefFlag = 0;
        static public int ZielCOM = 0;
        //
        static public string[] ListeSaveFlag = new string[2000];
        //
        static public int ControlVersion;
        /// <summary>
        /// MasterVersion is unsigned while ControlVersion is signed, and both start at 0.
        /// </summary>
        static public uint MasterVersion;
        static public int intRichtung = 0;
        //
        static public int RelaisWort;
        /// <summary>
        /// RelaisWort has no initializer and LastRelaisWort is set to 0, so both begin at 0.
        /// </summary>
        static public int LastRelaisWort = 0;
        static public int RWSave = 0;
        static public int SUSave = 0;
        static public int SollSpannung = 0;

        static public int MillDir = 0;
        /// <summary>
        /// Each output word has a Last companion of the same type. They are separate ints, so a
        /// Last value changes only when code writes it.
        /// </summary>
        static public int DoutWort = 0;
        static public int LastDoutWort = 0;
        static public int DoutWortPuls1 = 0;
        static public int LastDoutWortPuls1 = 0;
        static public int DoutWortPuls2 = 0;
        static public int LastDoutWortPuls2 = 0;


        /// <summary>
        /// StepFaktor is the int 4 and StepFaktorAB is the double 4.0. MaxFreq between them is
        /// unsigned and starts at 0.
        /// </summary>
        static public int StepFaktor = 4;
        static public uint MaxFreq;
        static public double StepFaktorAB = 4.0F;

        static public int InitVRefBetriebValueX;
        /// <summary>
        /// Each working value copies the Init field declared just above it, which has no
        /// initializer, so all nine start at 0.
        /// </summary>
        static public int VRefBetriebValueX = InitVRefBetriebValueX;
        static public int InitVRefBetriebValueY;
        static public int VRefBetriebValueY = InitVRefBetriebValueY;
        static public int InitVRefBetriebValueZ;
        static public int VRefBetriebValueZ = InitVRefBetriebValueZ;
        //
        static public int InitVRefBetriebValueU;
        static public int VRefBetriebValueU = InitVRefBetriebValueU;
        static public int InitVRefBetriebValueV;
        static public int VRefBetriebValueV = InitVRefBetriebValueV;
        static public int InitVRefBetriebValueW;
        static public int VRefBetriebValueW = InitVRefBetriebValueW;
        static public int InitVRefBetriebValueA;
        static public int VRefBetriebValueA = InitVRefBetriebValueA;
        static public int InitVRefBetriebValueB;
        static public int VRefBetriebValueB = InitVRefBetriebValueB;
        static public int InitVRefBetriebValueC;
        static public int VRefBetriebValueC = InitVRefBetriebValueC;

        //Parallel
        static public int InitParallelXYZ = 0;
        static public int ParallelXYZ = 0;

        static public int InitParallelAddX;
        /// <summary>
        /// It copies InitParallelAddX, which is 0 at this point; Y and Z follow the same pattern.
        /// </summary>
        static public int ParallelAddX = InitParallelAddX;

        static public int InitParallelAddY;
        static public int ParallelAddY = InitParallelAddY;

        static public int InitParallelAddZ;
        static public int ParallelAddZ = InitParallelAddZ;

        /// <summary>
        /// Each array has 15 slots, one per value of BUSADRESSINDEX (X = 0 to frei14 = 14). The
        /// Init, working and Default arrays are separate objects, so copying between them needs an
        /// element copy.
        /// </summary>
        static public int[] InitAdresse = new int[15];
        static public int[] Adresse = new int[15];
        static public int[] DefaultAdresse = new int[15];
        static public int DefaultParallelXYZ = 0;

        //Fuer masterboard
        static public int Belegungsart = 0;
        /// <summary>
        /// It copies Belegungsart from the line above, so it is 0. Here the Init field is derived
        /// from the working one.
        /// </summary>
        static public int InitBelegungsart = Belegungsart;

        //Für C-Achsensteuerung
        static public int StandardTyp = 0;
        static public int InitStandardTyp = 0;

        static public int InitCheckCAchse = 0;
        static public int CheckCAchse = InitCheckCAchse;

        //
        static public int InitSchritteProUmdrehungCAchsenMotor = 0;
        /// <summary>
        /// It copies its Init value, declared just above with 0.
        /// </summary>
        static public int SchritteProUmdrehungCAchsenMotor = InitSchritteProUmdrehungCAchsenMotor;

        //
        static public int InitUebersetzungCAxis;
        /// <summary>
        /// InitUebersetzungCAxis has no initializer, so both fields start at 0.
        /// </summary>
        static public int UebersetzungCAxis = InitUebersetzungCAxis;

        //
        static public int InitCAxisActivated = 0;
        static public int CAxisActivated = InitCAxisActivated;

        //
        static public int InitCAxisMode = 0;
        static public int CAxisMode = InitCAxisMode;

        //
        static public int InitCAxisFormatwahl = 0;
        static public int CAxisFormatwahl = InitCAxisFormatwahl;

        static public double InitCAxisMotor = 1.0F;
        /// <summary>
        /// CAxisMotor and CAxisSpindel copy their Init fields, which are declared just above each
        /// with 1.0, so both start at 1.0.
        /// </summary>
        static public double CAxisMotor = InitCAxisMotor;

        static public double InitCAxisSpindel = 1.0F;
        static public double CAxisSpindel = InitCAxisSpindel;

        static public int InitEncoderCAxis;
        /// <summary>
        /// InitEncoderCAxis has no initializer, so EncoderCAxis starts at 0.
        /// </summary>
        static public int EncoderCAxis = InitEncoderCAxis;

        /// <summary>
        /// MaxDrehzahlMotor is the constant 4500, so both start at 4500.
        /// </summary>
        static public int VGDrehenMaxServoC = MaxDrehzahlMotor;
        static public int InitVGDrehenMaxServoC = MaxDrehzahlMotor;

        static public int InitServoCAxisActivated;
        /// <summary>
        /// InitServoCAxisActivated has no initializer, so ServoCAxisActivated starts at 0.
        /// </summary>
        static public int ServoCAxisActivated = InitServoCAxisActivated;

        static public int ServoIstAus = 0;
        static public int InitServoRampe = 0;

        /// <summary>
        /// It copies InitServoRampe, declared above with 0.
        /// </summary>
        static public int ServoRampe = InitServoRampe;

        static public int InitServoRampeNothalt = 0;
        static public int ServoRampeNothalt = InitServoRampeNothalt;

        static public int InitTypServoCAchse = 0;
        static public int TypServoCAchse = InitTypServoCAchse;

        static public int SpindleDirSave = 0;
        static public int SpindleRPMSave = 0;

        static public int InitCheckRichtungHPC = 0;
        static public int CheckRichtungHPC = InitCheckRichtungHPC;

        //A-Achse

        static public int AAxisMode = InitAAxisMode;
        /// <summary>
        /// AAxisMode on the line above reads this field before this initializer runs, so it gets
        /// the type default 0, the same value given here. BAxisMode, VAxisMode, OptionsV and
        /// WAxisMode further down are declared in the same order.
        /// </summary>
        static public int InitAAxisMode = 0;

        //B-Achse

        static public int BAxisMode = InitBAxisMode;
        static public int InitBAxisMode = 0;

        //A-Achse Einstellung

        static public double InitAAxisMotor;
        static public double InitAAxisSpindel;
        /// <summary>
        /// These copy InitAAxisMotor and InitAAxisSpindel, which have no initializer, so both start
        /// at 0.0. The B, V, W and U axes below repeat this.
        /// </summary>
        static public double AAxisMotor = InitAAxisMotor;
        static public double AAxisSpindel = InitAAxisSpindel;

        //
        static public int InitSchritteProUmdrehungAAchsenMotors = 0;
        /// <summary>
        /// It copies its Init value from the line above, which is 0.
        /// </summary>
        static public int SchritteProUmdrehungAAchsenMotors = InitSchritteProUmdrehungAAchsenMotors;

        //B-Achse Einstellung

        static public double InitBAxisMotor;
        static public double InitBAxisSpindel;
        static public double BAxisMotor = InitBAxisMotor;
        static public double BAxisSpindel = InitBAxisSpindel;

        //
        static public int InitSchritteProUmdrehungBAchsenMotors = 0;
        static public int SchritteProUmdrehungBAchsenMotors = InitSchritteProUmdrehungBAchsenMotors;

        //
        static public int BremsAFaktor = 0;
        static public int BremsBFaktor = 0;
        static public int BremsAFaktorInit = 0;
        static public int BremsBFaktorInit = 0;

        //--------------------------------------------------
        //--- A - Achse
        //--------------------------------------------------
        static public int InitDrehRampeAAchse = 0;
        /// <summary>
        /// DrehRampe, DrehRampeStart and VGDrehenMax for the A axis each copy the Init value
        /// declared just above them, and all are 0.
        /// </summary>
        static public int DrehRampeAAchse = InitDrehRampeAAchse;
        //
        static public int InitDrehRampeStartAAchse = 0;
        static public int DrehRampeStartAAchse = InitDrehRampeStartAAchse;
        //
        static public int InitVGDrehenMaxAAchse = 0;
        static public int VGDrehenMaxAAchse = InitVGDrehenMaxAAchse;
        //
        static public int DrehAchsDirAAchse = 0;
        static public int DrehSpeedAAchse = 0; //0=stop  1=left  2=right
        static public int LastDrehSpeedAAchse = 0;
        static public bool DrehFlagAAchse = false;

        //
        //--------------------------------------------------
        //--- V-Achse
        //--------------------------------------------------
        static public int VAxisMode = InitVAxisMode;
        static public int InitVAxisMode = 0;
        //
        static public double InitVAxisMotor;
        static public double VAxisMotor = InitVAxisMotor;
        static public double InitVAxisSpindel;
        static public double VAxisSpindel = InitVAxisSpindel;

        //
        static public int InitSchritteProUmdrehungVAchsenMotor = 0;
        static public int SchritteProUmdrehungVAchsenMotor = InitSchritteProUmdrehungVAchsenMotor;
        //
        static public int BremsVFaktor = 0;
        static public int BremsVFaktorInit = 0;

        //
        static public int InitVAxisAntriebsmotor = 0;
        static public int VAxisAntriebsmotor = InitVAxisAntriebsmotor;

        //
        static public int InitServoRampeNothaltVAxis = 0;
        static public int ServoRampeNothaltVAxis = InitServoRampeNothaltVAxis;

        //
        static public int ServoAusVAchse = 0;

        //
        static public int InitCheckRichtungHPV = 0;
        static public int CheckRichtungHPV = InitCheckRichtungHPV;

        //
        static public bool InitCheckNulldServoVEncoder = false;
        /// <summary>
        /// It copies InitCheckNulldServoVEncoder, which is false.
        /// </summary>
        static public bool CheckNulldServoVEncoder = InitCheckNulldServoVEncoder;

        //
        static public int OptionsV = InitOptionsV;
        static public int InitOptionsV = 0;

        //
        static public bool NoVEndSwitch = false;
        static public bool InitNoVEndSwitch = false;
        //
        static public int DrehAchsOrientierungV = 0;
        /// <summary>
        /// It copies DrehAchsOrientierungV from the line above, so it starts at 0. As with
        /// Belegungsart, the Init field follows the working one.
        /// </summary>
        static public int InitDrehAchsOrientierungV = DrehAchsOrientierungV;
        //
        //--------------------------------------------------
        //--- W-Achse
        //--------------------------------------------------
        static public int WAxisMode = InitWAxisMode;
        static public int InitWAxisMode = 0;
        //
        static public double InitWAxisMotor;
        static public double InitWAxisSpindel;
        static public double WAxisMotor = InitWAxisMotor;
        static public double WAxisSpindel = InitWAxisSpindel;
        //
        static public int InitSchritteProUmdrehungWAchsenMotor = 0;
        static public int SchritteProUmdrehungWAchsenMotor = InitSchritteProUmdrehungWAchsenMotor;
        //
        static public int BremsWFaktor = 0;
        static public int BremsWFaktorInit = 0;
        //
        //--------------------------------------------------
        //--- U-Achse
        //--------------------------------------------------
        static public int InitUAxisAntriebsmotor = 0;
        static public int UAxisAntriebsmotor = InitUAxisAntriebsmotor;

        static public double InitUAxisMotor;
        static public double UAxisMotor = InitUAxisMotor;

        static public double InitUAxisSpindel;
        static public double UAxisSpindel = InitUAxisSpindel;

        //
        static public int InitSchritteProUmdrehungUAchsenMotor = 0;
        static public int SchritteProUmdrehungUAchsenMotor = InitSchritteProUmdrehungUAchsenMotor;

        //
        static public int InitServoRampeNothaltUAxis = 0;
        static public int ServoRampeNothaltUAxis = InitServoRampeNothaltUAxis;

        //
        static public int ServoAusUAchse = 0;

        //
        static public int InitCheckRichtungHPU = 0;
        static public int CheckRichtungHPU = InitCheckRichtungHPU;

        //
        static public bool InitCheckNulldServoUEncoder = false;
        static public bool CheckNulldServoUEncoder = InitCheckNulldServoUEncoder;

        //
        //Geschwindigkeitsparameter
        static public int VG00Max1Achs = 0;
        /// <summary>
        /// The VG00 and VG01 limits for one to four axes, the circle limit and the turning limits
        /// all start at 0. The Init fields below are separate ints.
        /// </summary>
        static public int VG00Max2Achs = 0;
        static public int VG00Max3Achs = 0;
        static public int VG00Max4Achs = 0;
        //
        static public int VG01Max1Achs = 0;
        static public int VG01Max2Achs = 0;
        static public int VG01Max3Achs = 0;
        static public int VG01Max4Achs = 0;
        //
        static public int VGKreisMax = 0;
        /// <summary>
        /// VGDrehenMaxU and VGDrehenMaxServoU start at 0, unlike VGDrehenMaxServoC, which starts at
        /// 4500.
        /// </summary>
        static public int VGDrehenMaxU = 0;
        //
        static public int VGDrehenMaxServoU = 0;
        //
        static public int VGDrehenMaxV = 0;
        static public int VGDrehenMaxServoV = 0;
        //
        static public int InitKosyRampe = 0;
        static public int InitURampe = 0;
        static public int InitVRampe = 0;
        static public int InitKosyRampeStart = 0;
        static public int InitURampeStart = 0;
        static public int InitVRampeStart = 0;
        //
        static public int InitVG00Max1Achs = 0;
        static public int InitVG00Max2Achs = 0;
        static public int InitVG00Max3Achs = 0;
        static public int InitVG00Max4Achs = 0;
        //
        static public int InitVG01Max1Achs = 0;
        static public int InitVG01Max2Achs = 0;
        static public int InitVG01Max3Achs = 0;
        static public int InitVG01Max4Achs = 0;
        //
        static public int InitVGKreisMax = 0;
        static public int InitVGDrehenMaxU = 0;
        static public int InitVGDrehenMaxServoU = 0;
        //
        static public int InitVGDrehenMaxV = 0;
        static public int InitVGDrehenMaxServoV = 0;

        // Rampendaten X,Y,Z,U
        public struct RampStepType
        {
            /// <summary>
            /// RampStepType is a struct, so each element of Rampe holds its own Step and Total.
            /// Changing a copy taken out of the array does not change the array.
            /// </summary>
            public int Step;
            public int Total;
        }

        /// <summary>
        /// SectionMessage4 is the constant 1024, so this table and the frequency, timer and step
        /// tables below each have 1024 entries, indices 0 to 1023.
        /// </summary>
        static public RampStepType[] Rampe = new RampStepType[SectionMessage4];

        static public int WarteZeitRampe = 0;
        static public int InitWarteZeitRampe = 0;
        static public int[] FrequenzWerte = new int[SectionMessage4];
        static public int[] TimerWerte = new int[SectionMessage4];
        static public int[] AnzahlSchritte = new int[SectionMessage4];
        static public int Zeit = 0;
        /// <summary>
        /// AnzahlWerteInTabelle is a separate count that starts at 0; nothing here ties it to the
        /// 1024-entry table size.
        /// </summary>
        static public int AnzahlWerteInTabelle = 0;
        //merkt sich, ob benutzerdefinierte Rampe übertragen wurde
        static public byte UserDefinedRampe = 0x00;
        // Rampendaten Z falls AB-Steuerung
        static public int WarteZeitRampeZ = 0;
        static public int InitWarteZeitRampeZ = 0;
        /// <summary>
        /// The Z tables use the same 1024-entry layout, with their own wait time, time and count
        /// fields.
        /// </summary>
        static public int[] FrequenzWerteZ = new int[SectionMessage4];
        static public int[] TimerWerteZ = new int[SectionMessage4];
        static public int[] AnzahlSchritteZ = new int[SectionMessage4];
        static public int ZeitZ = 0;
        /// <summary>
        /// AnzahlWerteInTabelleZ is the separate count for the Z tables and starts at 0.
        /// </summary>
        static public int AnzahlWerteInTabelleZ = 0;
        //merkt sich, ob benutzerdefinierte Rampe übertragen wurde
        static public byte UserDefinedRampeZ = 0x00;
        //
        //Default Werte für die BAE
        static public int MainSpindlePos = 0;
        static public int LastSpindleRPM = 0;
        /// <summary>
        /// MasterRampenFaktor has no initializer and starts at 0.
        /// </summary>
        static public int MasterRampenFaktor;
        //
        static public int InitIndexBAE = 0;
        /// <summary>
        /// It copies InitIndexBAE, which is 0.
        /// </summary>
        static public int IndexBAE = InitIndexBAE;
        //
        static public int MaxDrehzahlCAchse = 3000;
        /// <summary>
        /// It copies MaxDrehzahlCAchse from the line above, so it starts at 3000.
        /// </summary>
        static public int InitMaxDrehzahlCAchse = MaxDrehzahlCAchse;
        //
        static public int BAEDrehzahl = 0;
        //
        //Endschalter-Typ der Achse X..C
        static public int InitEndschalterTypX = 0;
        /// <summary>
        /// The end switch types, end stage types and override settings for each axis follow one
        /// pattern: an Init field set to 0 or false, and a working field copied from it once.
        /// </summary>
        static public int EndschalterTypX = InitEndschalterTypX;
        //
        static public int InitEndschalterTypY = 0;
        static public int EndschalterTypY = InitEndschalterTypY;
        //
        static public int InitEndschalterTypZ = 0;
        static public int EndschalterTypZ = InitEndschalterTypZ;
        //
        static public int InitEndschalterTypU = 0;
        static public int EndschalterTypU = InitEndschalterTypU;
        //
        static public int InitEndschalterTypC = 0;
        static public int EndschalterTypC = InitEndschalterTypC;
        //
        static public int InitEndschalterTypA = 0;
        static public int EndschalterTypA = InitEndschalterTypA;
        //
        static public int InitEndschalterTypB = 0;
        static public int EndschalterTypB = InitEndschalterTypB;
        //
        static public int InitEndschalterTypW = 0;
        static public int EndschalterTypW = InitEndschalterTypW;
        //
        static public int InitEndschalterTypV = 0;
        static public int EndschalterTypV = InitEndschalterTypV;
        //
        static public int InitMaxLoesewegX;
        /// <summary>
        /// InitMaxLoesewegX has no initializer and is 0 here. The same holds for all MaxLoeseweg,
        /// Sicherheitsabstand and MinimaleImpulslaenge pairs below, so their working values start
        /// at 0.
        /// </summary>
        static public int MaxLoesewegX = InitMaxLoesewegX;
        //
        static public int InitMaxLoesewegY;
        static public int MaxLoesewegY = InitMaxLoesewegY;
        //
        static public int InitMaxLoesewegZ;
        static public int MaxLoesewegZ = InitMaxLoesewegZ;
        //
        static public int InitMaxLoesewegU;
        static public int MaxLoesewegU = InitMaxLoesewegU;
        //
        static public int InitMaxLoesewegC;
        static public int MaxLoesewegC = InitMaxLoesewegC;
        //
        static public int InitMaxLoesewegA;
        static public int MaxLoesewegA = InitMaxLoesewegA;
        //
        static public int InitMaxLoesewegB;
        static public int MaxLoesewegB = InitMaxLoesewegB;
        //
        static public int InitMaxLoesewegW;
        static public int MaxLoesewegW = InitMaxLoesewegW;
        //
        static public int InitMaxLoesewegV;
        static public int MaxLoesewegV = InitMaxLoesewegV;
        //
        static public int InitSicherheitsabstandX;
        static public int SicherheitsabstandX = InitSicherheitsabstandX;
        //
        static public int InitSicherheitsabstandY;
        static public int SicherheitsabstandY = InitSicherheitsabstandY;
        //
        static public int InitSicherheitsabstandZ;
        static public int SicherheitsabstandZ = InitSicherheitsabstandZ;
        //
        static public int InitSicherheitsabstandU;
        static public int SicherheitsabstandU = InitSicherheitsabstandU;
        //
        static public int InitSicherheitsabstandC;
        static public int SicherheitsabstandC = InitSicherheitsabstandC;
        //
        static public int InitSicherheitsabstandA;
        static public int SicherheitsabstandA = InitSicherheitsabstandA;
        //
        static public int InitSicherheitsabstandB;
        static public int SicherheitsabstandB = InitSicherheitsabstandB;
        //
        static public int InitSicherheitsabstandV;
        static public int SicherheitsabstandV = InitSicherheitsabstandV;
        //
        static public int InitSicherheitsabstandW;
        static public int SicherheitsabstandW = InitSicherheitsabstandW;
        //
        //Endstufen-Typ der Achse X..C
        static public int InitEndstufeTypX = 0;
        static public int EndstufeTypX = InitEndstufeTypX;
        //
        static public int InitEndstufeTypY = 0;
        static public int EndstufeTypY = InitEndstufeTypY;
        //
        static public int InitEndstufeTypZ = 0;
        static public int EndstufeTypZ = InitEndstufeTypZ;
        //
        static public int InitEndstufeTypU = 0;
        static public int EndstufeTypU = InitEndstufeTypU;
        //
        static public int InitEndstufeTypC = 0;
        static public int EndstufeTypC = InitEndstufeTypC;
        //
        static public int InitEndstufeTypA = 0;
        static public int EndstufeTypA = InitEndstufeTypA;
        //
        static public int InitEndstufeTypB = 0;
        static public int EndstufeTypB = InitEndstufeTypB;
        //
        static public int InitEndstufeTypW = 0;
        static public int EndstufeTypW = InitEndstufeTypW;
        //
        static public int InitEndstufeTypV = 0;
        static public int EndstufeTypV = InitEndstufeTypV;
        //
        static public int InitMinimaleImpulslaengeX;
        static public int MinimaleImpulslaengeX = InitMinimaleImpulslaengeX;
        //
        static public int InitMinimaleImpulslaengeY;
        static public int MinimaleImpulslaengeY = InitMinimaleImpulslaengeY;
        //
        static public int InitMinimaleImpulslaengeZ;
        static public int MinimaleImpulslaengeZ = InitMinimaleImpulslaengeZ;
        //
        static public int InitMinimaleImpulslaengeU;
        static public int MinimaleImpulslaengeU = InitMinimaleImpulslaengeU;
        //
        static public int InitMinimaleImpulslaengeC;
        static public int MinimaleImpulslaengeC = InitMinimaleImpulslaengeC;
        //
        static public int InitMinimaleImpulslaengeA;
        static public int MinimaleImpulslaengeA = InitMinimaleImpulslaengeA;
        //
        static public int InitMinimaleImpulslaengeB;
        static public int MinimaleImpulslaengeB = InitMinimaleImpulslaengeB;
        //
        static public int InitMinimaleImpulslaengeW;
        static public int MinimaleImpulslaengeW = InitMinimaleImpulslaengeW;
        //
        static public int InitMinimaleImpulslaengeV;
        static public int MinimaleImpulslaengeV = InitMinimaleImpulslaengeV;

        static public bool InitOverrideAktiviert = false;
        /// <summary>
        /// It copies InitOverrideAktiviert, which is false.
        /// </summary>
        static public bool OverrideAktiviert = InitOverrideAktiviert;
        //
        static public int InitOverrideProzent;
        /// <summary>
        /// InitOverrideProzent and InitOverridePwmProzent have no initializer, so both override
        /// percentages start at 0.
        /// </summary>
        static public int OverrideProzent = InitOverrideProzent;
        //
        static public int InitOverrideFrequenzSprung = 0;
        static public int OverrideFrequenzSprung = InitOverrideFrequenzSprung;
        //
        static public bool InitOverridePwmAktiviert = false;
        static public bool OverridePwmAktiviert = InitOverridePwmAktiviert;
        //
        static public int InitOverridePwmProzent;
        static public int OverridePwmProzent = InitOverridePwmProzent;

        static public bool InitCheckHandrad = false;
        /// <summary>
        /// The hand wheel enable flag and the fine and coarse factors for X, Y, Z, U, A, B and C
        /// follow the Init-then-working pattern, all starting at false or 0.
        /// </summary>
        static public bool CheckHandrad = InitCheckHandrad;
        //
        static public int InitHandradFaktorFeinX = 0;
        static public int HandradFaktorFeinX = InitHandradFaktorFeinX;
        //
        static public int InitHandradFaktorGrobX = 0;
        static public int HandradFaktorGrobX = InitHandradFaktorGrobX;
        //
        static public int InitHandradFaktorFeinY = 0;
        static public int HandradFaktorFeinY = InitHandradFaktorFeinY;
        //
        static public int InitHandradFaktorGrobY = 0;
        static public int HandradFaktorGrobY = InitHandradFaktorGrobY;
        //
        static public int InitHandradFaktorFeinZ = 0;
        static public int HandradFaktorFeinZ = InitHandradFaktorFeinZ;
        //
        static public int InitHandradFaktorGrobZ = 0;
        static public int HandradFaktorGrobZ = InitHandradFaktorGrobZ;
        //
        static public int InitHandradFaktorFeinU = 0;
        static public int HandradFaktorFeinU = InitHandradFaktorFeinU;
        //
        static public int InitHandradFaktorGrobU = 0;
        static public int HandradFaktorGrobU = InitHandradFaktorGrobU;
        //
        static public int InitHandradFaktorFeinA = 0;
        static public int HandradFaktorFeinA = InitHandradFaktorFeinA;
        //
        static public int InitHandradFaktorGrobA = 0;
        static public int HandradFaktorGrobA = InitHandradFaktorGrobA;
        //
        static public int InitHandradFaktorFeinB = 0;
        static public int HandradFaktorFeinB = InitHandradFaktorFeinB;
        //
        static public int InitHandradFaktorGrobB = 0;
        static public int HandradFaktorGrobB = InitHandradFaktorGrobB;
        //
        static public int InitHandradFaktorFeinC = 0;
        static public int HandradFaktorFeinC = InitHandradFaktorFeinC;
        //
        static public int InitHandradFaktorGrobC = 0;
        static public int HandradFaktorGrobC = InitHandradFaktorGrobC;
        //

        static public bool InitCheckRichtungX = false;
        /// <summary>
        /// There are direction flags for X, Y, Z, U, A, B and C, each copied once from an Init
        /// partner that starts false.
        /// </summary>
        static public bool CheckRichtungX = InitCheckRichtungX;
        static public bool InitCheckRichtungY = false;
        static public bool CheckRichtungY = InitCheckRichtungY;
        //
        static public bool InitCheckRichtungZ = false;
        static public bool CheckRichtungZ = InitCheckRichtungZ;
        //
        static public bool InitCheckRichtungU = false;
        static public bool CheckRichtungU = InitCheckRichtungU;
        //
        static public bool InitCheckRichtungA = false;
        static public bool CheckRichtungA = InitCheckRichtungA;
        //
        static public bool InitCheckRichtungB = false;
        static public bool CheckRichtungB = InitCheckRichtungB;
        //
        static public bool InitCheckRichtungC = false;
        static public bool CheckRichtungC = InitCheckRichtungC;

        //--------------------------------------------------
        //--- Handrad-Faktoren
        //--------------------------------------------------
        static public int HandradWertFeinX = 0;
        /// <summary>
        /// These fourteen values, fine and coarse for seven axes, all start at 0 and are separate
        /// from the HandradFaktor fields above.
        /// </summary>
        static public int HandradWertGrobX = 0;
        static public int HandradWertFeinY = 0;
        static public int HandradWertGrobY = 0;
        static public int HandradWertFeinZ = 0;
        static public int HandradWertGrobZ = 0;
        static public int HandradWertFeinU = 0;
        static public int HandradWertGrobU = 0;
        static public int HandradWertFeinA = 0;
        static public int HandradWertGrobA = 0;
        static public int HandradWertFeinB = 0;
        static public int HandradWertGrobB = 0;
        static public int HandradWertFeinC = 0;
        static public int HandradWertGrobC = 0;
        //
        //--------------------------------------------------
        //--- Handradtyp HWE-MPG
        //--------------------------------------------------
        static public int InitTypHandrad = 0;
        static public int TypHandrad = InitTypHandrad;

        static public double InitAchsFaktorUExt;

        /// <summary>
        /// It copies InitAchsFaktorUExt, declared above without an initializer, so it starts at 0.
        /// </summary>
        static public double AchsFaktorUExt = InitAchsFaktorUExt;
        //
        static public int LastDirX = 0;
        static public int LastDirY = 0;
        static public int LastDirZ = 0;

        /// <summary>
        /// MaxSchnitte is the constant 500, so HighSpeed starts at 500. LowSpeed has no
        /// initializer, so RealLowSpeed and LowSpeedZ, which copy it below, start at 0.0.
        /// </summary>
        static public int HighSpeed = MaxSchnitte;
        static public double LowSpeed;
        static public double RealLowSpeed = LowSpeed;
        static public bool UseLowSpeedZ = false;
        static public bool UseLowSpeedZMerk = false;
        static public double LowSpeedZ = LowSpeed;
        static public double LowSpeedBeforeNothalt = 0;

        static public double OldX = 0;
        static public double OldY = 0;
        static public double OldZ = 0;
        static public double OldU = 0;
        static public double OldB = 0;
        static public double OldA = 0;
        static public double OldC = 0;
        static public double OldW = 0;
        static public double OldV = 0;

        static public int SlowOffset = 0;

        static public bool DefaultUseVGZActive = false;
        static public bool InitUseVGZActive = false;
        static public bool UseVGZActive = false;
        static public int StartFrequenz = 0;

        // 
        //Defaultwerte fuer die Fraesachsen
        //
        static public int MainSpindleType = 0; //Motortyp: 0=SYNC, 1=INDUCT 
        /// <summary>
        /// The start values 21 and 55 are plain ints that can be changed at run time.
        /// </summary>
        static public int MainSpindleMinRPM = 21;
        static public int MainSpindleStartStopRPM = 55;

        static public int MainSpindleDir = 0;
        static public int MainSpindleLastDir = 0;
        //
        static public bool MainSpindleState = false;
        static public bool MainSpindleLastState = false;
        //
        static public int MainSpindleRPM = 0;
        static public int MainSpindleLastRPM = 0;
        //
        static public int FraesBohrBetriebFlag = 0;
        //
        static public int DrehenUBetrieb = 0;
        static public int DrehenVBetrieb = 0;
        //
        static public int CodeCAchse_ServoCAchse = 0;
        //
        static public int[] TimerWerteCAchse = new int[SectionMessage4];
        /// <summary>
        /// The C, U and V tables each hold 1024 entries like the ramp tables above, and each set
        /// has its own time and count fields.
        /// </summary>
        static public int[] FrequenzWerteCAchse = new int[SectionMessage4];
        static public int ZeitCAchse = 0;
        static public int[] AnzahlSchritteCAchse = new int[SectionMessage4];
        static public int AnzahlWerteInTabelleCAchse = 0;
        //
        static public int[] TimerWerteUAchse = new int[SectionMessage4];
        static public int[] FrequenzWerteUAchse = new int[SectionMessage4];
        static public int ZeitUAchse = 0;
        static public int[] AnzahlSchritteUAchse = new int[SectionMessage4];
        static public int AnzahlWerteInTabelleUAchse = 0;
        //
        static public int[] TimerWerteVAchse = new int[SectionMessage4];
        static public int[] FrequenzWerteVAchse = new int[SectionMessage4];
        static public int ZeitVAchse = 0;
        static public int[] AnzahlSchritteVAchse = new int[SectionMessage4];
        static public int AnzahlWerteInTabelleVAchse = 0;
        //


        static public int intSpannung = 0;


        static public int TasteTestmodus = 0;



        //
        //--------------------------------------------------
        //--- Dosieren
        //--------------------------------------------------
        static public int PB = 0;
        static public int GewSteigung = 0;
        static public int DosierenEin = 0;
        static public int DosierRelais = 0;
        static public int SchriftHoehe = 0;
        static public int Zyklus = 0;
        static public int KosySteigungNeu = 0;
        // variable for mehrfach copy function
        static public int AnzahlCopyX = 0;
        static public int InitAnzahlCopyX = 0;
        static public int CopyCounterX = 0;

        static public int AnzahlCopyY = 0;
        static public int InitAnzahlCopyY = 0;
        static public int CopyCounterY = 0;

        static public int CopyCounterXY = 0;
        static public int AnzahlCopyXY = 0;

        static public bool SimulationRun = false; //true: CAD-Simulation wird gerade ausgeführt

        static public bool CopyActive = false;
        static public bool InitCopyActive = false;

        static public bool ersteKopie = true;
        /// <summary>
        /// SchrittFaktor has no initializer and starts at 0.
        /// </summary>
        static public int SchrittFaktor;
        static public int MassMerk = 0;
        static public int HRStufe = 0;

        static public int HRStufeAlt = 0;
        static public int intTempRefPunkt = 0;
        // FORM110
        static public int AltCurX = 0;

        static public int AltCurY = 0;

        static public int KeyCodeAlt = 0;

        static public int ZSchnittNr = 0;

        static public int ISchnittNr = 0;

        static public int intWahl = 0;

        static public int MaxSchnittNr = 0;

        static public int HBMode = 0; //OBSOLET

        static public int XAnfangXYZ = 0;

        static public int XEndeXYZ = 0;

        static public int YAnfangXYZ = 0;

        static public int YEndeXYZ = 0;

        //
        static public int LastView = 0;
        static public int PunktGefunden = 0;
        static public int PunktVerschieben = 0;
        //Weitere globale Variable
        static public int OldFontNr = 0;
        static public int OldSpacing = 0;
        static public int SimMaxStep = 0;
        static public int XAMerk = 0;
        static public int XEMerk = 0;
        static public int YAMerk = 0;
        static public int YEMerk = 0;
        static public int AktArt = 0;
        static public int AktErster = 0;
        /// <summary>
        /// The WL reference and offset values are doubles that start at 0.
        /// </summary>
        static public double WLRefX = 0;
        static public double WLRefY = 0;
        static public double WLRefZ = 0;
        static public double WLOffZ = 0;
        static public double WLAbsZAlt = 0;
        static public double WLOffX = 0;
        static public double WLAbsXAlt = 0;

        /// <summary>
        /// It is created at type initialization, so it already exists when first read.
        /// </summary>
        static public KOSYTEXT GravurTextMAX = new KOSYTEXT();
        //
        //---------------------------------------------
        //--- Handsteuerung
        //---------------------------------------------
        static public double Schriftwinkel = 0;

        static public int ManualOpMode = 0;
        static public int ManualStepMode = 0;
        //
        static public bool AntastMode = false;
        static public int AntastDurchmesser = 0;
        //
        static public int AntastRueckzug = 0;
        //
        static public double[] ManualStepWidth = new double[5];
        //
        // U-Achsen Drehung
        static public int DrehAchsDirU = 0;
        static public int DrehSpeedU = 0; //0=stop  1=left  2=right
        static public int LastDrehSpeedU = 0;
        static public bool DrehFlagU = false;
        //
        // V-Achsen Drehung
        static public int DrehAchsDirV = 0;
        static public int DrehSpeedV = 0; //0=stop  1=left  2=right
        static public int LastDrehSpeedV = 0;
        static public bool DrehFlagV = false;
        //

        static public bool[] RelaisF = new bool[8];
        /// <summary>
        /// RelaisF, DoutRelais and DoutAchse each hold eight bools, indices 0 to 7, all false at
        /// start.
        /// </summary>
        static public bool[] DoutRelais = new bool[8];
        static public bool[] DoutAchse = new bool[8];

        /// <summary>
        /// There are six entries, indices 0 to 5; an index outside that range throws
        /// IndexOutOfRangeException.
        /// </summary>
        static public int[] HandRampe = new int[] { 0, 2, 4, 16, 64, 125 };

        //
        //
        static public int[] DummyFeld = new int[MaxSchnitte];
        /// <summary>
        /// DummyFeld and LayerOption both get 500 entries from the constant MaxSchnitte.
        /// </summary>
        static public int[] LayerOption = new int[MaxSchnitte];
        /// <summary>
        /// maxAnzahlWNPs is MaxToolNumber + 1 = 21, so each list has 21 entries, indices 0 to 20.
        /// The three arrays are separate objects.
        /// </summary>
        static public RefListeTyp[] RefListe = new RefListeTyp[maxAnzahlWNPs];
        static public RefListeTyp[] InitRefListe = new RefListeTyp[maxAnzahlWNPs];
        static public RefListeTyp[] DummyRefListe = new RefListeTyp[maxAnzahlWNPs];
        //
        //
        static public int SpoolByteIndex = 0; //Kommunikationsschnittstelle zum Übertragen der Kettenbefehle zum Master
        /// <summary>
        /// The buffer is null until allocated, and its length is set wherever it is created.
        /// </summary>
        static public byte[] SpoolByteBuffer; //Kommunikationsschnittstelle zum Übertragen der Kettenbefehle zum Master
        static public int SpoolRamCount = 0;

        static public int SpoolStartZeit = 0;
        static public bool XOffFlag = false;

        static public bool FillSpoolRam = false;

        /// <summary>
        /// StartFillSpoolRam has no initializer and starts false.
        /// </summary>
        static public bool StartFillSpoolRam;

        //Bearbeitungszeit
        //
        static public bool SpoolInProgress = false;
        static public uint MachiningTime = 0;
        /// <summary>
        /// It copies MachiningTime (0) once. Both are uint, so in unchecked arithmetic subtracting
        /// a larger value wraps around instead of going negative.
        /// </summary>
        static public uint InitMachiningTime = MachiningTime;

        static public uint VerifyMachiningTime = 0;

        /// <summary>
        /// Until assigned, StartZeit and StopZeit hold DateTime.MinValue, and BearbeitungsZeit and
        /// BearbeitungsZeitAnzeige hold TimeSpan.Zero.
        /// </summary>
        static public DateTime StartZeit;
        static public DateTime StopZeit;
        static public TimeSpan BearbeitungsZeit;
        //
        static public TimeSpan BearbeitungsZeitAnzeige;
        //
        static public bool ZeitLaeuft = false;
        //
        //Verfahrzeit in sek
        static public uint MovingTime = 0;
        /// <summary>
        /// It copies MovingTime (0) once; both are uint.
        /// </summary>
        static public uint InitMovingTime = MovingTime;
        //
        static public uint VerifyMovingTime = 0;
        static public bool ToolTeachin = false;
        //
        static public int ToolMeasureMode = 0;
        static public int InitToolMeasureMode = 0;
        /// <summary>
        /// ToolMeasureAxis has no initializer and starts at 0.
        /// </summary>
        static public int ToolMeasureAxis;

        static public bool NoToolMeasured = false;

        static public int MasterType;
        /// <summary>
        /// It starts as an empty string, not null.
        /// </summary>
        static public string Master_ChipID_Name = string.Empty;
        //
        //=== Direkteingaberegister fuer das Parameterfenster ===
        static public NC_DATEN[] NcDatenDirekt = new NC_DATEN[1];
        //----------------------------------------------------------------------------

        //+++ LookAhead +++
        static public float LookAheadDegMin;
        /// <summary>
        /// LookAheadDegMin and LookAheadDegMax have no initializer and start at 0.
        /// </summary>
        static public float LookAheadDegMax;
        static public float LookAheadMaxDifAngleDeg = 0;
        static public int LookAheadIsActive = 0; //ohne Funktion
        //

        static public bool Service = false;
        static public string InitSpannungU1Text;
        /// <summary>
        /// It copies InitSpannungU1Text, which has no initializer, so it starts null.
        /// SpannungU1kText below does the same.
        /// </summary>
        static public string SpannungU1Text = InitSpannungU1Text;
        //
        static public string InitSpannungU1kText;
        static public string SpannungU1kText = InitSpannungU1kText;
        static public float InitkSteuerspannungMax = 0F;

        /// <summary>
        /// MinRueckZug is the constant 10F, so this starts at 10.
        /// </summary>
        static public float kSteuerspannungMax_OBSOLET = MinRueckZug; //Parametergrenze [%]
        /// <summary>
        /// It copies InitkSteuerspannungMax, declared above with 0F, so it starts at 0.
        /// </summary>
        static public float kSteuerspannung = InitkSteuerspannungMax;

        //Wie viele Schritte des C-Achsenmotors entsprechen einer 360 Grad umdrehung
        static public int SchritteProUmdrehungCAchse = 1;
        //
        static public int MaxSchrittzaehler = 1;
        static public int MSchritte = 1;
        /// <summary>
        /// MaxSchrittzaehler, MSchritte and KSchritte start at 1, not 0.
        /// </summary>
        static public int KSchritte = 1;
        //
        static public int SchritteProUmdrehungServoCAchse = 1;
        /// <summary>
        /// LetzterBefehl and Teach have no initializer and start null.
        /// </summary>
        static public string LetzterBefehl;
        static public string Teach;
        static public int BreakPoint = 0;
        static public int KosyBaudRate = 9600;
        //
        //--- Festlegung der BAE-Parameter ----------------
        static public BAE_VALUES[] BaeValues;
        /// <summary>
        /// All three arrays are null until allocated. BaeValuesActive is a BAE_VALUES struct, so
        /// assigning an array element to it copies the values, and later changes to one do not
        /// reach the other.
        /// </summary>
        static public BAE_VALUES[] BaeValuesInit;
        static public BAE_VALUES[] BaeValuesDefault;
        //
        static public BAE_VALUES BaeValuesActive;
        //-------------------------------------------------

        public struct ABTAST_PARAMETER_GEO
        {
            /// <summary>
            /// Value fields are copied along with the struct. KonturPunkte and Abtastpunkte are
            /// arrays, though, so a copy of the struct shares them with the original.
            /// pfnAbtastErgebnis starts null.
            /// </summary>
            public Strukturen.PUNKT2D Startpunkt;
            public Strukturen.PUNKT2D Abtastlaenge;
            public double AufloesungX;
            public double AufloesungY;
            public double Sicherheitsabstand;
            public double RueckzugRauf;
            public double RueckzugRunter;
            public string pfnAbtastErgebnis;
            public int AnzKonturen;
            public int AnzPunkteKontur;
            public CONTOURPOINT[][] KonturPunkte;
            //
            public Strukturen.PUNKT3D[,] Abtastpunkte;                    //die eigentlichen abgetasteten Punkt
            public int AbtastpunkteGesamt;                                //laut Berechnung
            public int AbtastpunkteErfasst;                               //während Abtastung aktuelle Zählung
            public bool AbtastParameterVerifiziert;
        }


        public struct ABTAST_PARAMETER_MOVE
        {
            /// <summary>
            /// Motor, Maske, Muster and Bedingungen are plain ints, and Weg and Geschwindigkeit are
            /// doubles. All are 0 in a new value.
            /// </summary>
            public int Motor;
            public double Weg;
            public double Geschwindigkeit;
            public int Maske;
            public int Muster;
            public int Bedingungen;
        }


        public static ABTAST_PARAMETER_GEO AbtastRechteck = new ABTAST_PARAMETER_GEO();
        /// <summary>
        /// Antasten and Freifahren are separate struct values, so assigning one to the other copies
        /// all six fields.
        /// </summary>
        public static ABTAST_PARAMETER_MOVE Antasten = new ABTAST_PARAMETER_MOVE();
        public static ABTAST_PARAMETER_MOVE Freifahren = new ABTAST_PARAMETER_MOVE();


        /// <summary>
        /// AbtasterIstOeffner and its Init partner both start true.
        /// </summary>
        public static bool AbtasterIstOeffner = true;
        public static bool InitAbtasterIstOeffner = true;

        //Parameter für die WzL-Prozedur
        public enum WzL_Features
        {
            /// <summary>
            /// Each member is a single bit, so they combine with |: MoveToStart | Antasten |
            /// ToleranzPruefen gives 1 + 2 + 8 = 11, and &amp; picks out one feature. OhneRefFahrtZ
            /// is bit 5, value 32.
            /// </summary>
            MoveToStart = (1 << 0),
            Antasten = (1 << 1),
            BWNPsetzen = (1 << 2),
            ToleranzPruefen = (1 << 3),
            AntastwegBegrenzen = (1 << 4),

            OhneRefFahrtZ = (1 << 5)
        }

        #region Batchverarbeitung
        public struct BATCH_ITEM
        {
            /// <summary>
            /// A new item has pfnDatei null and StartWNP and ProcessStatus at 0.
            /// </summary>
            public string pfnDatei;
            public int StartWNP;
            public int ProcessStatus;
        }
        /// <summary>
        /// It is null until allocated. MaxBatchItems and MaxBatchItemsMBmasch below give 6 and 40
        /// as the limits.
        /// </summary>
        public static BATCH_ITEM[] BatchItems;

        public static bool BatchActive = false;
        public enum BATCHMODE
        {
            /// <summary>
            /// The members start at 1, while BatchMode below is an int that starts at 0, which
            /// matches no member.
            /// </summary>
            GiveMeFive = 1,
            KosyPlayList = 2,
        }
        public static int BatchMode = 0;

        public const int MaxBatchItems = 6;
        public const int MaxBatchItemsMBmasch = 40;
        /// <summary>
        /// The extension is stored without a leading dot, so a file name needs the dot added, for
        /// example name + "." + BatchFileExtension.
        /// </summary>
        public const string BatchFileExtension = "bpf";
        #endregion

        public struct LOOKAHEAD_PARAMS
        {
            /// <summary>
            /// LookAheadParameter is a struct value, so copying it duplicates all five fields.
            /// </summary>
            public bool LookAheadIndividual;
            public int RampType;
            public float MaxDegreeAngle;
            public int WaitTimeRamp;
            public uint MaxFrequency;
        }

        /// <summary>
        /// PWMparameter is null until allocated. In a new array, every PWM_PARAMS element has
        /// inizialised and isRunning false and periode and dutycycle at 0.
        /// </summary>
        public static PWM_PARAMS[] PWMparameter;
        public static LOOKAHEAD_PARAMS LookAheadParameter;
        public static bool DosierStatus_istEin = false;
        public static STL_3D_PRINTPARAMS InitDruckParams;
        public static STL_3D_PRINTPARAMS ArbDruckParams;
        public static STL_3D_PRINTPARAMS DefaultDruckParams;
        /// <summary>
        /// It is null until a List&lt;byte&gt; is created.
        /// </summary>
        public static List<byte> SerReceiveBuffer;
        //
        //Vorschub zum Cursor
        static public float CAMSpeedCurrent = 0.0F;

        static public int CAMWZNr = 0;

        static public bool CAMSchreibeF = false;

        //
        static public int DosierZeit = 0;
        static public int WarteZeit = 0;
        static public bool MMDosierungFlag = false;

    }
}
