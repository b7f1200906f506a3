/*
 * Adds more shared static state to the partial class A, again without methods: relay and output
 * labels and pulse settings, slave and master versions, per-axis position (double) and step (int)
 * fields, and window positions. It also holds macro and NC data, XML texts, tool and touch-screen
 * files, TCP, brakes, backlash, heater status, path measuring, safety mode and HMI status. Structs
 * such as Bremse, UMKEHRSPIEL and HEIZUNGSSTATUS are copied by value, so an Init copy and its
 * working copy change independently. Initializers run in textual order here; only constants and
 * fields declared above them are certain to be set.
 */
using System;
using System.Collections;
using System.Drawing;
using System.IO;
using System.IO.Ports;
using System.Windows.Forms;
using STRUDAT.Strukturen;

namespace DAT
{
    partial class A
    {
        /// <summary>
        /// InitImpRelaisFlag and ImpRelaisFlag have no initializer and start at 0, like
        /// DefaultImpRelaisFlag.
        /// </summary>
        static public int InitImpRelaisFlag;
        static public int ImpRelaisFlag;
        static public int DefaultImpRelaisFlag = 0;
        /// <summary>
        /// Each array has eight slots, indices 0 to 7. The Init, working and Default arrays are
        /// separate objects, so moving values between them needs Array.Copy or a loop; plain
        /// assignment would make two names share one array.
        /// </summary>
        static public int[] InitImpRelaisDuration = new int[8];
        static public int[] ImpRelaisDuration = new int[8];
        static public int[] DefaultImpRelaisDuration = new int[8];
        //
        static public double[] InitImpRelaisMarkColor = new double[8];
        /// <summary>
        /// The marker colours use the same three-array layout, as doubles that start at 0.0.
        /// </summary>
        static public double[] ImpRelaisMarkColor = new double[8];
        static public double[] DefaultImpRelaisMarkColor = new double[8];

        /// <summary>
        /// Each message array starts with eight null entries.
        /// </summary>
        static public string[] InitImpRelaisMeldung = new string[8];
        static public string[] ImpRelaisMeldung = new string[8];
        static public string[] DefaultImpRelaisMeldung = new string[8];

        /// <summary>
        /// The relay, output and input label texts each have an Init array, and every array starts
        /// with eight null entries.
        /// </summary>
        static public string[] InitRelaisText = new string[8];
        static public string[] RelaisText = new string[8];
        static public string[] InitDOutRelaisText = new string[8];
        static public string[] DOutRelaisText = new string[8];
        static public string[] InitDOutAxisText = new string[8];
        static public string[] DOutAxisText = new string[8];
        static public string[] InitDinOnText = new string[8];
        static public string[] DinOnText = new string[8];
        static public string[] InitDinOffText = new string[8];
        static public string[] DinOffText = new string[8];


        #region UseVGABS

        static public int OptionsU = 0;
        /// <summary>
        /// InitOptionsU has no initializer and starts at 0, the same as OptionsU.
        /// </summary>
        static public int InitOptionsU;
        //
        static public bool NoUEndSwitch = false;
        static public bool InitNoUEndSwitch = false;
        //
        static public int RBremsStat = 0;

        #endregion


        static public byte VerInterface;


        //
        static public int ControlVersionSlaveAddr0;
        static public int ControlVersionSlaveAddr1;
        static public int ControlVersionSlaveAddr2;
        static public int ControlVersionSlaveAddr3;
        static public int ControlVersionSlaveAddr4;
        static public int ControlVersionSlaveAddr5;
        static public int ControlVersionSlaveAddr6;
        static public int ControlVersionSlaveAddr7;
        /// <summary>
        /// ControlVersionSlaves is null until allocated and is independent of the eight single
        /// fields above. SlaveInfo holds eight null strings.
        /// </summary>
        static public int[] ControlVersionSlaves;
        static public string[] SlaveInfo = new string[8];
        //

        static public uint OEMmajMaster = 0;
        static public uint OEMminMaster = 0;

        /// <summary>
        /// The interface and master version parts are bytes, 0 to 255 each.
        /// </summary>
        static public byte VerMajorInterface = 0;
        static public byte VerMinorInterface = 0;

        static public byte VerMajorMaster = 0;
        static public byte VerMinorMaster = 0;
        //
        static public bool DokuMode = false;
        static public bool KosySchleifeAktiv = false;
        static public int GlobalErrorCode = 0;

        /// <summary>
        /// These are nine start values for the maximum positions, all 0.0.
        /// </summary>
        public static double PosMaxXInit = 0;
        public static double PosMaxYInit = 0;
        public static double PosMaxZInit = 0;
        public static double PosMaxUInit = 0;
        public static double PosMaxVInit = 0;
        public static double PosMaxWInit = 0;
        public static double PosMaxCInit = 0;
        public static double PosMaxBInit = 0;
        public static double PosMaxAInit = 0;

        //
        static public double PosMinX = 0;
        /// <summary>
        /// Each axis has min, max, reference, actual, target, difference, absolute difference and
        /// temporary reference values as doubles, all 0. The block repeats for Y, Z, U, V, W, A, B
        /// and C.
        /// </summary>
        static public double PosMaxX = 0;
        static public double PosRefX = 0;
        static public double PosIstX = 0;
        static public double PosSollX = 0;
        static public double PosDiffX = 0;
        static public double PosDiffAbsX = 0;
        static public double TempPosRefX = 0;

        static public double PosMinY = 0;
        static public double PosMaxY = 0;
        static public double PosRefY = 0;
        static public double PosIstY = 0;
        static public double PosSollY = 0;
        static public double PosDiffY = 0;
        static public double PosDiffAbsY = 0;
        static public double TempPosRefY = 0;

        static public double PosMinZ = 0;
        static public double PosMaxZ = 0;
        static public double PosRefZ = 0;
        static public double PosIstZ = 0;
        static public double PosSollZ = 0;
        static public double PosDiffZ = 0;
        static public double PosDiffAbsZ = 0;
        static public double TempPosRefZ = 0;

        static public double PosMinU = 0;
        static public double PosMaxU = 0;
        static public double PosRefU = 0;
        static public double PosIstU = 0;
        static public double PosSollU = 0;
        static public double PosDiffU = 0;
        static public double PosDiffAbsU = 0;
        static public double TempPosRefU = 0;
        //

        static public double PosMinV = 0;
        static public double PosMaxV = 0;
        static public double PosRefV = 0;
        static public double PosIstV = 0;
        static public double PosSollV = 0;
        static public double PosDiffV = 0;
        static public double PosDiffAbsV = 0;
        static public double TempPosRefV = 0;

        static public double PosMinW = 0;
        static public double PosMaxW = 0;
        static public double PosRefW = 0;
        static public double PosIstW = 0;
        static public double PosSollW = 0;
        static public double PosDiffW = 0;
        static public double PosDiffAbsW = 0;
        static public double TempPosRefW = 0;
        //
        static public double PosMinA = 0;
        static public double PosMaxA = 0;
        static public double PosRefA = 0;
        static public double PosIstA = 0;
        static public double PosSollA = 0;
        static public double PosDiffA = 0;
        static public double PosDiffAbsA = 0;
        static public double TempPosRefA = 0;

        static public double PosMinB = 0;

        static public double PosMaxB = 0;
        static public double PosRefB = 0;
        static public double PosIstB = 0;
        static public double PosSollB = 0;
        static public double PosDiffB = 0;
        static public double PosDiffBbsB = 0;
        static public double TempPosRefB = 0;
        //
        //
        static public double PosMinC = 0;
        static public double PosMaxC = 0;
        static public double PosRefC = 0;
        static public double PosIstC = 0;
        static public double PosSollC = 0;
        static public double PosDiffC = 0;
        static public double PosDiffCbsC = 0;
        static public double TempPosRefC = 0;

        //
        static public int StepsMinX = 0;
        /// <summary>
        /// The step fields mirror the position block as ints per axis, all 0. They are separate
        /// from the double positions, so changing one does not change the other.
        /// </summary>
        static public int StepsMaxX = 0;
        static public int StepsRefX = 0;
        static public int StepsIstX = 0;
        static public int StepsSollX = 0;
        static public int StepsDiffX = 0;
        static public int StepsDiffAbsX = 0;
        //
        static public int StepsMinY = 0;
        static public int StepsMaxY = 0;
        static public int StepsRefY = 0;
        static public int StepsIstY = 0;
        static public int StepsSollY = 0;
        static public int StepsDiffY = 0;
        static public int StepsDiffAbsY = 0;

        static public int StepsMinZ = 0;
        static public int StepsMaxZ = 0;
        static public int StepsRefZ = 0;
        static public int StepsIstZ = 0;
        static public int StepsSollZ = 0;
        static public int StepsDiffZ = 0;
        static public int StepsDiffAbsZ = 0;
        //
        static public int StepsMinU = 0;
        static public int StepsMaxU = 0;
        static public int StepsRefU = 0;
        static public int StepsIstU = 0;
        static public int StepsSollU = 0;
        static public int StepsDiffU = 0;
        static public int StepsDiffAbsU = 0;
        //
        static public int StepsMinV = 0;
        static public int StepsMaxV = 0;
        static public int StepsRefV = 0;
        static public int StepsIstV = 0;
        static public int StepsSollV = 0;
        static public int StepsDiffV = 0;
        static public int StepsDiffAbsV = 0;
        //
        static public int StepsMinW = 0;
        static public int StepsMaxW = 0;
        static public int StepsRefW = 0;
        static public int StepsIstW = 0;
        static public int StepsSollW = 0;
        static public int StepsDiffW = 0;
        static public int StepsDiffAbsW = 0;

        static public int StepsMinA = 0;
        static public int StepsMaxA = 0;
        static public int StepsRefA = 0;
        static public int StepsIstA = 0;
        static public int StepsSollA = 0;
        static public int StepsDiffA = 0;
        static public int StepsDiffAbsA = 0;
        //
        static public int StepsMinB = 0;
        static public int StepsMaxB = 0;
        static public int StepsRefB = 0;
        static public int StepsIstB = 0;
        static public int StepsSollB = 0;
        static public int StepsDiffB = 0;
        static public int StepsDiffAbsB = 0;
        //
        static public int StepsMinC = 0;
        static public int StepsMaxC = 0;
        static public int StepsRefC = 0;
        static public int StepsIstC = 0;
        static public int StepsSollC = 0;
        static public int StepsDiffC = 0;
        static public int StepsDiffAbsC = 0;
        //
        //--------------------------------------------------------------------
        static public bool ExecFlag = false;
        //--------------------------------------------------------------------
        static public int IndexStopHandbed = 0;
        //
        //Zwischenspeicher fuer den Index
        static public int tmpIndexStopHandbed = 0;
        //
        static public bool StopHandbedM05 = false;
        //
        static public string AnzWNP;
        /// <summary>
        /// These display strings start null, except AnzSpannung, AnzSpannungK and AnzSpindleRPM,
        /// which start as "0".
        /// </summary>
        static public string AnzWNPNr;
        static public string AnzBezugsModus;
        static public string AnzWerkzeugNummer;
        static public string AnzVorschub;
        static public string AnzVorschubReal;
        static public string AnzDrehzahl;
        static public string AnzZeit;
        static public string AnzSpannung = "0";
        static public string AnzSpannungK = "0";
        static public string AnzSpindlePos;
        static public string AnzSpindleRPM = "0";
        #region Touchscreen
        //
        //--------------------------------------------------------------------
        static public string TouchScreenFileName = "";
        #endregion
        //
        static public bool SaveIniFlag = false;

        /// <summary>
        /// It holds the executable's folder, read once at type initialization.
        /// </summary>
        static public string Root = System.Windows.Forms.Application.StartupPath;
        static public bool ChangedInternally = false;

        //-------------------------------------------------
        // Fensterpositionen
        public static int Window_Master_Left = 0;
        /// <summary>
        /// Window positions default to 0, 0. Most heights and widths have no initializer and are 0
        /// too; the STL viewer's are set to 0 explicitly, and the wizard dialog keeps only a
        /// position.
        /// </summary>
        public static int Window_Master_Top = 0;
        public static int Window_Master_Height;
        public static int Window_Master_Width;

        public static int Window_Tree_Left = 0;
        public static int Window_Tree_Top = 0;
        public static int Window_Tree_Height;
        public static int Window_Tree_Width;

        public static int Window_Zeichnungsteil_Left = 0;
        public static int Window_Zeichnungsteil_Top = 0;
        public static int Window_Zeichnungsteil_Height;
        public static int Window_Zeichnungsteil_Width;

        public static int Window_Gravur_Left = 0;
        public static int Window_Gravur_Top = 0;
        public static int Window_Gravur_Height;
        public static int Window_Gravur_Width;

        public static int Window_GravurMaxEz_Left = 0;
        public static int Window_GravurMaxEz_Top = 0;
        public static int Window_GravurMaxEz_Height;
        public static int Window_GravurMaxEz_Width;

        public static int Window_GravurMaxMz_Left = 0;
        public static int Window_GravurMaxMz_Top = 0;
        public static int Window_GravurMaxMz_Height;
        public static int Window_GravurMaxMz_Width;

        public static int Window_Technologie_Left = 0;
        public static int Window_Technologie_Top = 0;
        public static int Window_Technologie_Height;
        public static int Window_Technologie_Width;

        public static int Window_NC_Left = 0;
        public static int Window_NC_Top = 0;
        public static int Window_NC_Height;
        public static int Window_NC_Width;

        public static int Window_WizardDialog_Left = 0;
        public static int Window_WizardDialog_Top = 0;

        public static int Window_Video_Left = 0;
        public static int Window_Video_Top = 0;
        public static int Window_Video_Height;
        public static int Window_Video_Width;

        public static int Window_STLViewer_Left = 0;
        public static int Window_STLViewer_Top = 0;
        public static int Window_STLViewer_Height = 0;
        public static int Window_STLViewer_Width = 0;

        public static int Window_Abschluss_Left = 0;
        public static int Window_Abschluss_Top = 0;
        public static int Window_Abschluss_Height;
        public static int Window_Abschluss_Width;

        public static int Window_CNCpunkt_Left = 0;
        public static int Window_CNCpunkt_Top = 0;
        public static int Window_CNCpunkt_Height;
        public static int Window_CNCpunkt_Width;

        /// <summary>
        /// Window_Dock has no initializer and starts false.
        /// </summary>
        public static bool Window_Dock;

        public static string CompInfos;

        public static int keyCTRL = 1;
        //
        //--------------------------------------------------------------------
        static public int WWechselMassMerk = 0;
        //
        //
        public static System.Drawing.Printing.PrintDocument PrntDoc = null;
        //
        public static float PaperWidth = 210F;
        /// <summary>
        /// PaperWidth is a float starting at 210 and PaperHeigth at 297, separate from
        /// MaxDruckBreite and MaxDruckHoehe in A.cs, which start with the same numbers as doubles.
        /// </summary>
        public static float PaperHeigth = 297F;
        //
        public static double Limit = 0.0005;
        /// <summary>
        /// Limit and LimitCAM are 0.0005, ten times smaller than LimitWinkel at 0.005.
        /// </summary>
        public static double LimitWinkel = 0.005;
        public static double LimitCAM = 0.0005;
        public static float BezugsPunktX = 0;
        public static float BezugsPunktY = 0;
        public static float RueckzugsAbstand = 0;

        static public float TeilZustellung = 0;
        static public float Rand = 0;
        public static double PulsAbstandB = 0;
        public static double PulsAbstandAktuell = 0;
        public static int SpeedMode = 0;
        public static bool CleanPosGeladen = false;

        #region Makroverwaltung

        #region Makroparameter
        public struct MAKROPARAMETER
        {
            /// <summary>
            /// MAKROPARAMETER is a struct, so a new or default value has Value 0.0 and Name null.
            /// </summary>
            public double Value;
            public string Name;
        }

        /// <summary>
        /// It is null until allocated.
        /// </summary>
        public static MAKROPARAMETER[] StartMakroParameterValuesNamesGlobal;
        #endregion

        #region Makrodefinitionen MAX 3
        /// <summary>
        /// MaxAnzMakros is a field that starts at 3, not a constant. MakroNamen and the load path
        /// and file below start null.
        /// </summary>
        public static int MaxAnzMakros = 3;
        public static string[] MakroNamen;
        public static string MakroLadePfad;
        public static string MakroLadeDatei;
        #endregion

        /// <summary>
        /// Both start at -1, below any array index, so -1 can be told apart from a valid slot 0.
        /// </summary>
        public static int MakroAnzahlGeladen = -1;
        public static int MakroAktiv = -1;
        /// <summary>
        /// It is an array of ArrayLists, null until allocated, and each list holds untyped items
        /// that must be cast when read.
        /// </summary>
        public static System.Collections.ArrayList[] MakroArrayList;

        public static System.Collections.ArrayList MasterMakroArrayList;
        public static System.Collections.ArrayList MakroArbeitsProgrammArrayList;

        static public string[] MakroParameterNamesGlobal;

        static public MAKROPARAMETER[] MakroParameterValuesNamesGlobal;

        public struct MAKRO_VERW
        {
            /// <summary>
            /// All flags of a new MAKRO_VERW are false. As a struct, MakroManager and
            /// MakroManagerInit below are separate copies, and assigning one to the other copies
            /// all 21 flags.
            /// </summary>
            public bool BAEstartActive;
            public bool BAEstopActive;
            public bool G76active;
            public bool G77active;
            public bool G78active;
            public bool ProgStartActive;
            public bool ProgEndActive;
            public bool ProgEndAlways;
            public bool ManualCtrlOpenActive;
            public bool ManualCtrlCloseActive;
            //
            public bool BAEstartLoaded;
            public bool BAEstopLoaded;
            public bool G76loaded;
            public bool G77loaded;
            public bool G78loaded;
            public bool ProgStartLoaded;
            public bool ProgEndLoaded;
            public bool ManualCtrlOpenLoaded;
            public bool ManualCtrlCloseLoaded;
            public bool G65UpLoaded;
            public bool G65DownLoaded;
        }
        public static MAKRO_VERW MakroManager;
        public static MAKRO_VERW MakroManagerInit;

        /// <summary>
        /// Each macro's NC_DATEN array is null until assigned. There is one field per macro kind,
        /// plus G30, the basic macro and the wizard data.
        /// </summary>
        public static NC_DATEN[] G76MakroNcDaten;

        public static NC_DATEN[] G77MakroNcDaten;

        public static NC_DATEN[] G78MakroNcDaten;

        public static NC_DATEN[] ManualCloseMakroNcDaten;

        public static NC_DATEN[] ManualOpenMakroNcDaten;

        public static NC_DATEN[] ProgramEndMakroNcDaten;

        public static NC_DATEN[] ProgramStartMakroNcDaten;

        public static NC_DATEN[] G65UpMakroNcDaten;

        public static NC_DATEN[] G65DownMakroNcDaten;

        public static NC_DATEN[] G30MakroNcDaten;

        public static NC_DATEN[] BasicMakroNcDaten;
        public static NC_DATEN[] NcWizardNcDaten;

        #region Fehlermeldung aus dem Makro heraus
        /// <summary>
        /// Both message fields start as empty strings.
        /// </summary>
        public static string MsgbxText = "";
        public static string MsgbxCaption = "";
        #endregion

        /// <summary>
        /// It is jagged: one NC_DATEN array per macro slot, null until allocated.
        /// </summary>
        public static NC_DATEN[][] MakroNcDaten;

        public static bool LoadStartMakros = false;
        #endregion
        #region Makroverwaltung für Masterboard

        public static NC_DATEN[] MasterMakroNcDaten;

        public static bool LadeMasterMakro = false;
        public static bool LadeMakroProjekt = false;
        /// <summary>
        /// ExecuteMasterMakro starts at 0 and SetzeFeatureFlag at -1. SetzeOpTime is unsigned and
        /// starts at 0.
        /// </summary>
        public static int ExecuteMasterMakro = 0;
        public static int SetzeFeatureFlag = -1;
        public static uint SetzeOpTime = 0;
        public static bool LoadMakroArbeitsProgramm = false;
        public static NC_DATEN[] MakroArbeitsProgrammNcDaten;
        #endregion

        #region XML-Texte
        /// <summary>
        /// The four counts start at -1, below any valid count of 0.
        /// </summary>
        static public int globalMaxTextNumber = -1;
        static public int globalMaxPrivateTextNumber = -1;
        static public int globalTextAnzahl = -1;
        static public int globalPrivateTextAnzahl = -1;
        /// <summary>
        /// WartezeitnachAlarm is the constant 10000, so both text arrays below get 10000 null
        /// entries at type initialization. Changing globalMaxPruefNumber later does not resize
        /// them.
        /// </summary>
        static public int globalMaxPruefNumber = WartezeitnachAlarm;
        static public string[] AllXmlTexte = new string[globalMaxPruefNumber];
        static public string[] AllPrivateXmlTexte = new string[globalMaxPruefNumber];
        /// <summary>
        /// These four paths point at the root of drive J: and do not depend on the startup folder,
        /// unlike most other paths in this class.
        /// </summary>
        static public string PathXmlFile = System.IO.Path.Combine("J:\\", "Texte.xml");
        static public string PathXmlFileNew = System.IO.Path.Combine("J:\\", "TexteNeu.xml");
        static public string MethodenPfad = System.IO.Path.Combine("J:\\", "Methoden.txt");
        static public string PathPrivateXmlFileNew = System.IO.Path.Combine("J:\\", "PrivateTexteNccad.xml");
        /// <summary>
        /// It is an untyped ArrayList, so items come back as object and must be cast.
        /// </summary>
        static public System.Collections.ArrayList AllForms = new System.Collections.ArrayList();
        /// <summary>
        /// Sprache and InitSprache are separate string fields, and both start as "D".
        /// </summary>
        static public string Sprache = "D";
        static public string InitSprache = "D";
        static public string MissingXmlNumber = "?????";
        static public int globalTextAnzahl_hhs = 0;
        static public string SuchTagTextMehrteilig = "//TextMehrteilig";
        #endregion

        #region Werkzeugdatei
        static public NC_DATEN[] ToolsNcDaten;
        /// <summary>
        /// ToolsLadePfad and InitToolsLadePfad are built the same way and start equal; assigning
        /// one does not change the other.
        /// </summary>
        static public string ToolsLadePfad = System.IO.Path.Combine(System.Windows.Forms.Application.StartupPath, "Tools.knc");
        static public string InitToolsLadePfad = System.IO.Path.Combine(System.Windows.Forms.Application.StartupPath, "Tools.knc");
        static public string[] ToolsArray;
        /// <summary>
        /// MaxSchnitte is the constant 500, so this starts at 500.
        /// </summary>
        static public int ToolsMaxZeilen = MaxSchnitte;
        static public TOOLSLABEL[] ToolsLabelListe;
        static public int ToolsLabelZaehler = 0;
        #endregion

        #region TouchScreen-Datei
        static public NC_DATEN[] TouchScreenNcDaten;
        /// <summary>
        /// The touch-screen file paths follow the same pattern. TouchScreenMaxZeilen has no
        /// initializer and starts at 0, unlike ToolsMaxZeilen.
        /// </summary>
        static public string TouchScreenLadePfad = System.IO.Path.Combine(System.Windows.Forms.Application.StartupPath, "TouchScreen.knc");
        static public string InitTouchScreenLadePfad = System.IO.Path.Combine(System.Windows.Forms.Application.StartupPath, "TouchScreen.knc");
        static public string[] TouchScreenArray;
        static public int TouchScreenMaxZeilen;
        static public TOUCHSCREENLABEL[] TouchScreenLabelListe;
        static public int TouchScreenLabelZaehler = 0;
        #endregion

        static public uint box = 1;
        static public uint top = 0;
        static public bool MouseClick_Ignorieren = false;
        /// <summary>
        /// It has ten null slots, indices 0 to 9.
        /// </summary>
        static public string[] RecentFiles = new string[10];
        static public int Maschinentyp = 0;
        static public int MaschinenGruppe = 0;
        static public PARAMETER InitParams;
        static public PARAMETER ArbParams;
        static public PARAMETER DefaultParams;
        static public PARAMETER MachineParamStruct;
        static public int AnzLoops = 0;
        static public int aktLoop = 0;
        static public string M01message = "";

        #region TCP
        static public string TcpComputerName;
        /// <summary>
        /// The defaults are server name localhost and port 2000. The other TCP fields start false
        /// or as empty strings, except TcpComputerName, which starts null.
        /// </summary>
        static public string TcpServerName = "localhost";
        static public int TcpServerPort = 2000;
        static public bool TcpTransmissionComplete;
        static public bool TcpAllowed;
        static public string TCPoutMessage = "";
        static public string TCPinMessage = "";
        static public bool TCPserverRuns = false;
        static public bool TCPdoSend = false;
        static public bool TCPdoReceive = false;
        static public bool TCPdoSendReceive = false;
        static public bool TcpRoleServer = false;
        static public string QuatazaMeldung = "";
        static public bool QuatazaAuto = false;
        static public string TcpMeldung = "";
        #endregion

        //Fuer HMI:
        public static int HMI_maxDKanzahlOhneUvled = 4;
        /// <summary>
        /// It is computed from the field above at type initialization: 4 + 1 = 5. Later changes to
        /// HMI_maxDKanzahlOhneUvled do not update it.
        /// </summary>
        public static int HMI_maxDKanzahlMitUvled = (HMI_maxDKanzahlOhneUvled + 1);
        public static int HMI_maxParametersatzAnzahl = 10;

        public static int LastDoutWortAchsen = 0;
        //
        static public int DoutWortAchsen = 0;
        public static int HMI_PulsTimerwert = 8191;
        //
        //--- Handsteuerung ---
        //
        static public int DoutWortAchsenMaske = 0;
        static public int DoutAchsenAdressenMaske = 0;

        //Statusfenster für HMI
        public static string HMI_defaultStatusCaption = "HMI-STATUS";
        public static string HMI_defaultStatusMeldung = "System bereit";
        public static double HMI_defaultNadelLaenge = 25.0;
        public static string HMI_StatusCaption = "HMI-STATUS";
        public static string HMI_StatusMeldung = "HMI-Statusmeldung";

        //Bremsen
        static public int AchsBremsenFlag = 0;
        /// <summary>
        /// 0xFF sets bits 0 to 7, which in MOTORFLAG covers X through V but not W (bit 8).
        /// </summary>
        static public int AchsBremsenEnabledFlag = 0xFF;
        static public bool AchsBremsenSchaltenErlaubt = true;
        static public int InitAchsBremsenFlag = 0;
        //

        #region Bremsen-Konfiguration
        public struct Bremse
        {
            /// <summary>
            /// Bremse has int fields for X, Y, Z, U, C, B, A and W, all 0 in a new value.
            /// </summary>
            public int X;
            public int Y;
            public int Z;
            public int U;
            public int C;
            public int B;
            public int A;
            public int W;
        }
        static public Bremse InitPauseNachBremseAuf = new Bremse();
        /// <summary>
        /// Bremse is a struct, so this copies the Init value, and PauseNachBremseAuf and
        /// InitPauseNachBremseAuf then change independently. The two pairs below work the same way.
        /// </summary>
        static public Bremse PauseNachBremseAuf = InitPauseNachBremseAuf;
        //
        static public Bremse InitPauseNachBremseZu = new Bremse();
        static public Bremse PauseNachBremseZu = InitPauseNachBremseZu;
        //
        static public Bremse InitPauseVorBremseZu = new Bremse();
        static public Bremse PauseVorBremseZu = InitPauseVorBremseZu;
        #endregion
        #region BremsAnschluss
        static public bool BremsenInaktiv = false;

        static public int InitBremsAnschlussU = 0;
        /// <summary>
        /// It copies InitBremsAnschlussU, which is 0.
        /// </summary>
        static public int BremsAnschlussU = InitBremsAnschlussU;

        static public bool AlleBremsenAufNachProgramm = false;
        #endregion

        #region UMKEHRSPIEL
        public struct UMKEHRSPIEL
        {
            /// <summary>
            /// UMKEHRSPIEL is a struct with four int flags and eight per-axis doubles, all 0 in a
            /// new value.
            /// </summary>
            public int USaktivFlag;
            public int USmitBremseFlag;
            public int USletzteRichtungFlag;
            public int USrichtungFlag;
            public double USwertX;
            public double USwertY;
            public double USwertZ;
            public double USwertU;
            public double USwertC;
            public double USwertB;
            public double USwertA;
            public double USwertW;
        }

        //
        static public UMKEHRSPIEL InitUS = new UMKEHRSPIEL();
        /// <summary>
        /// It copies InitUS, declared above, so it starts all 0 and is a separate value afterwards.
        /// </summary>
        static public UMKEHRSPIEL ArbUS = InitUS;

        /// <summary>
        /// It copies ArbUS, which is already set because it is declared above in this file.
        /// DefaultUS is a third independent value.
        /// </summary>
        static public UMKEHRSPIEL DefaultUS = ArbUS;

        #endregion
        //

        //--- Zeichenpapier ---
        //
        static public double InitSenkrechtB;
        /// <summary>
        /// InitSenkrechtB has no initializer and starts at 0, while SenkrechtB starts at 19.45;
        /// neither is copied into the other here.
        /// </summary>
        static public double SenkrechtB = 19.45;
        //
        static public double InitUeberFahrwegB = 5.0F;
        /// <summary>
        /// It copies InitUeberFahrwegB, so it starts at 5.0.
        /// </summary>
        static public double UeberFahrwegB = InitUeberFahrwegB;

        #region Werkstückabmessungen
        //
        static public double MillWerkstueckXdefault = 50;
        /// <summary>
        /// The default workpiece sizes are 50, 30 and 10. The two WERKSTUECKABMESSUNGEN below are
        /// created new and are not filled from these values here.
        /// </summary>
        static public double MillWerkstueckYdefault = 30;
        static public double MillWerkstueckZdefault = 10;
        static public WERKSTUECKABMESSUNGEN Werkstueckabmessungen_Vorgabe = new WERKSTUECKABMESSUNGEN();
        //
        static public WERKSTUECKABMESSUNGEN WerksAbmesDrehenFraesen_Vorgabe = new WERKSTUECKABMESSUNGEN();
        #endregion

        //--- Meldungen---
        static public string meldung = "";
        static public bool AlertSichtbar = false;
        //
        #region Hilfsstrukturen für Interpreter-Aufrufe
        public static RichTextBox rtbTemp = null;
        /// <summary>
        /// NC_Daten_Zaehler starts at 0. NC_Daten gets 10000 entries from WartezeitnachAlarm, and
        /// rtbTemp above is null until a RichTextBox is assigned.
        /// </summary>
        public static int NC_Daten_Zaehler = 0;
        public static NC_DATEN[] NC_Daten = new NC_DATEN[WartezeitnachAlarm];

        #endregion

        //=========================================================================
        static public bool MitZyklen = false;
        static public bool InitMitZyklen = false;

        //=========================================================================
        //=== NC-Preprozessor-Variablen ===
        //
        static public int TabulatorBreite = 2;
        static public int InitTabulatorBreite = 2;

        //=========================================================================
        #region Regelkreis TMRa
        static public bool Kundendienst = false;
        /// <summary>
        /// The four TMRa values start at -1, and the reference, probing and X/Y positions start at
        /// 0.0.
        /// </summary>
        static public int TMRaSoll = -1;
        static public int TMRaIst = -1;
        static public int TMRaReferenz = -1;
        static public int TMRaAntast = -1;
        static public double TMRaReferenzZ = 0.0;
        static public double TMRaReferenzZold = 0.0;
        static public double TMRaAntastZ = 0.0;
        static public double TMRaAntastZold = 0.0;
        //
        static public double TMRaAntastX = 0.0;
        static public double TMRaAntastY = 0.0;
        //
        static public int TMRaMindAenderung = 4;
        /// <summary>
        /// It copies TMRaMindAenderung from the line above, which is 4.
        /// </summary>
        static public int InitTMRaMindAenderung = TMRaMindAenderung;
        /// <summary>
        /// HMI_defaultVentilOffenZeit is the constant 8000, so this starts at 8000, and its Init
        /// partner below copies that.
        /// </summary>
        static public int TMRaMaxRegelSchritte = HMI_defaultVentilOffenZeit;
        static public int InitTMRaMaxRegelSchritte = TMRaMaxRegelSchritte;
        static public int TMRaSchrittWeiteProZyklus = 4;
        static public int InitTMRaSchrittWeiteProZyklus = TMRaSchrittWeiteProZyklus;
        static public bool TMRaAngeschlossen = false;
        /// <summary>
        /// HMI_defaultDosierAbstand is the constant 0.01, so this starts at 0.01, and its Init
        /// partner below copies that.
        /// </summary>
        static public double TMRaWegProTMRaWert = HMI_defaultDosierAbstand;
        static public double InitTMRaWegProTMRaWert = TMRaWegProTMRaWert;
        //
        #endregion

        static public bool WzWmitUachse = false;
        static public double AntastWeg = 10.0;
        static public double InitAntastWeg = 10.0;

        static public bool AusspannposGesetzt = false;

        static public string MSGBXmsg1 = "HINWEIS";
        static public string MSGBXmsg2 = "";
        static public int MSGBXstehzeit = 10;

        static public bool ProgrammAbbrechen = false;

        static public bool HMI_Passwort_OK = false;

        static public bool UAchseInRot = false;
        static public double AktSichAbstand = 0;

        #region Mouse
        static public bool Mausrad = false;
        static public bool MausTaste = false;
        #endregion

        /// <summary>
        /// These are two 16-byte arrays, all zeros at start. == on arrays compares references, so
        /// comparing their contents needs an element-by-element check such as SequenceEqual.
        /// </summary>
        static public byte[] EEPROMHashKosy = new byte[16];
        static public byte[] EEPROMHashNccad = new byte[16];
        static public bool EEPROMHashKosyNccadGleich = false;
        static public bool EEPROMParameterSpeichern = false;
        //

        //
        #region Versionsangabe EEPROM
        static public int EEPROMversId = 0x01;
        static public int EEPROMversion = 0x5A01;
        static public int EEPROMversionVerify = 0xA5FE;
        static public bool EEPROMsuppressCommand = false;
        static public int EEPROMversIdMaster = 0x01;
        static public int EEPROMversionMaster = 0x5A01;
        static public int EEPROMversionVerifyMaster = 0xA5FE;
        #endregion
        //
        //
        static public int ExtruderUntersetzung = 25;
        static public int ExtruderSchritteProUmdrehung = 3200;
        static public double ExtruderVorschub = 8.0;
        static public double ExtruderMaxDrehzahl = 0.4333;
        static public bool ExtruderDrehFlag = false;
        //
        static public int ExtruderDrehAchsDir = 0;
        static public int ExtruderDrehSpeed = 0;
        static public int ExtruderLastDrehSpeed = 0;
        static public int ExtruderRampeStart = 0;
        static public int ExtruderRampe = 0;

        //
        static public BahnDuennTyp BahnDTyp;
        static public D3DPolySettingsTyp D3DPolySettings;

        static public bool OPGLsimIsOpen = false;

        #region Wizard 5
        /// <summary>
        /// HMI_minVentilOffenzeit is the constant 100, so the list has 100 entries, indices 0 to
        /// 99. Both indices start at -1, before the first entry.
        /// </summary>
        static public int[] WzV_WzAbfolgeListe = new int[HMI_minVentilOffenzeit];
        static public int WzV_WzAbfolgeIndexAktuell = -1;
        static public int WzV_WzAbfolgeIndexStart = -1;
        #endregion

        #region Heizungssteuerung
        public struct HEIZUNGSSTATUS
        {
            /// <summary>
            /// HEIZUNGSSTATUS is a struct, so the eight fields below are separate values. Assigning
            /// InitHzStatus1 to HzStatus1, for example, copies all fields, and later changes stay
            /// apart. A new value has every number 0 and every flag false.
            /// </summary>
            public int HzSollTempNccad;
            public double HzIstTempNccad;
            public int HzToleranzNccad;
            public int HzToleranzMCS;
            public int HzSollwertNccad;
            public int HzSollwertMCS;
            public int HzHystereseNccad;
            public int HzHystereseMCS;
            public int HzSollwertOverriddenNccad;
            public int HzOverrideFaktorNccad;
            public int HzOverrideFaktorMCS;
            public int HzSollwertOverriddenMCS;
            public int HzADOverridewertMCS;
            public int HzADIstwertMCS;
            public int HzTemperaturHotpoint;
            public bool HzIstEin;                   // Hz ist eingeschaltet
            public bool HzExtruderGefunden;
            public bool HzOutMode;
            public bool HzOverrideInaktiv;
            public bool HzAktiv;
            public bool HzNTCextern;
        }
        static public HEIZUNGSSTATUS HzStatus1;
        static public HEIZUNGSSTATUS InitHzStatus1;
        static public HEIZUNGSSTATUS tempHzStatus1;
        static public HEIZUNGSSTATUS HzStatusDefault1;
        static public HEIZUNGSSTATUS HzStatus2;
        static public HEIZUNGSSTATUS InitHzStatus2;
        static public HEIZUNGSSTATUS tempHzStatus2;
        static public HEIZUNGSSTATUS HzStatusDefault2;
        #endregion

        #region NTC-Tabelle
        /// <summary>
        /// The NTC tables are null until allocated, and the two file names point into the
        /// executable's folder.
        /// </summary>
        static public int[] HzNTC_Tabelle1;
        static public int[] HzNTC_Tabelle2;
        static public int[] tmpHzNTC_Tabelle;
        static public string HzNTCtableFileName1 = Path.Combine(System.Windows.Forms.Application.StartupPath, "NTCtable1.txt");
        static public string HzNTCtableFileName2 = Path.Combine(System.Windows.Forms.Application.StartupPath, "NTCtable2.txt");
        #endregion

        static public string PrintDatei = "";

        #region STL3Dslice
        static public STL_3D_SLICEPARAMS ArbSTL3Dslice;
        static public STL_3D_SLICEPARAMS InitSTL3Dslice;
        static public STL_3D_SLICEPARAMS DefaultSTL3Dslice;
        #endregion
        //
        static public int lastCONFIGpfadAktiv = 0;
        //
        #region Ansicht in der Expando
        static public int ExpandoHeight = 24;
        #endregion
        //
        //=== Minimale Userlevel ===
        static public int CustomerMode = 0;
        //
        //===============================================
        //=== optionale Makros ===
        static public string EECC_Datei = System.IO.Path.Combine(System.Windows.Forms.Application.StartupPath, "execute\\Positionierer.knc");
        //
        static public int EECC_ErrorCode = 0;
        //
        //==============================================================================
        //
        static public OpenGLSharp.SceneGraph.Texture OPGL_Texture = new OpenGLSharp.SceneGraph.Texture();
        static public float TextureSizeX = 0;
        static public float TextureSizeY = 0;
        //
        #region Zeilenverwaltung Beschriftung in der Zeichnung
        static public Bitmap[][] BitmapArray = new Bitmap[6][];
        static public short[] BitmapIndex = new short[6];
        static public int BitmapNrCount = 0;
        #endregion
        //
        // Camera
        // ---------------------------------------------------------------------------------------------
        static public double HMI_maxNLMtastweg = 25.0;
        /// <summary>
        /// The extension is stored with its leading dot, unlike BatchFileExtension in A.cs.
        /// S3D_InitPicExtension below copies it once.
        /// </summary>
        static public string S3D_PicExtension = ".jpg";
        static public string S3D_InitPicExtension = S3D_PicExtension;
        static public double S3D_InitScanSpeed = 5;
        /// <summary>
        /// It copies S3D_InitScanSpeed, which is 5.
        /// </summary>
        static public double S3D_ScanSpeed = S3D_InitScanSpeed;
        //

        //
        // Konturabtastung
        // ---------------------------------------------------------------------------------------------
        static public int IndexKamera = 0;
        /// <summary>
        /// There are 360 outer slots, indices 0 to 359, each with an inner CONTOURPOINT array that
        /// is null until allocated.
        /// </summary>
        public static CONTOURPOINT[][] Konturen = new CONTOURPOINT[360][];
        static public VERTEX_PUFFER[][] STLContourBody = new VERTEX_PUFFER[(FileNrCountMaximum + 1)][];
        static public bool STLContourBodyAnzeigen = false;
        static public bool BezugsPunktAktiv = false;
        static public float KonturBezugsPunktX = 0;
        static public float KonturBezugsPunktY = 0;
        static public float STLCalcResolX = 0.2F;
        static public float STLCalcResolY = 0.2F;
        /// <summary>
        /// It copies STLCalcResolX, which is 0.2; there is no matching Init field for Y.
        /// </summary>
        static public float InitSTLCalcResolX = STLCalcResolX;
        //
        public struct M3DCAB_PROJECT
        {
            /// <summary>
            /// A new value has null strings, zero numbers, false flags and Color.Empty for
            /// LaserFarbe.
            /// </summary>
            public string ProjektName;
            public int Projekttyp;
            public bool LaserPositionRechts;
            public System.Drawing.Color LaserFarbe;
            public int BilderAnzahl;
            public string BilderSpeicherpfad;
            public int pix0gradReferenz;
            public int pix45gradReferenz;
            public int AnzahlKonturen;
            public float LaengeY;
            public float LaengeZ;
            public bool SnapshotModusAutomatisch;
            public int Step;
            public float ReferenzRadius;
            public int intSchwellwert;
            public int intDifferenzwert;
            public int intReduktionsFaktor;
            public float AchsAbstand;
            public float FahrtDrehhAngZuBlickRichtKamera;
            public float FahrtDrehhAngZuBlickRichtKamera45grad;
        }
        static public M3DCAB_PROJECT[] M3DCABprojekt = new M3DCAB_PROJECT[FileNrCountMaximum + 1];
        static public int M3DCABendcode = 0;
        static public PFADE InitPfade;
        static public PFADE DefaultPfade;
        static public PFADE Pfade;
        static public PFADE PortablePfade;

        static public bool OpenGLAnzeigen = true;
        #region  Kommandozeilenparameter
        static public bool CmdLineStartFile = false;
        /// <summary>
        /// It starts as an empty string, not null.
        /// </summary>
        static public string CmdLinePathFileName = string.Empty;
        #endregion


        static public string NCwizardFolder = "NC_Wizard";

        public struct M10000STATUS
        {
            public int AppearanceMode;  // 1=Anzeige; 2=Eingabe
            public int ContentMode;
            public int ParamNumber;
            public bool CloseWindow;
        }

        static public M10000STATUS M10000status;

        static public int MaxAnzahlGruppenProEbene = 30;
        static public int MaxAnzahlKonturen = 36;

        static public int Undo_Depth_Possible = 10;

        #region WerkzeugMill
        static public MillTool myMillToolTemp = new MillTool();
        /// <summary>
        /// maxAnzahlWNPs is 21, so each tool array has 21 entries, indices 0 to 20. The Temp fields
        /// each hold their own MillTool or LatheTool created at type initialization.
        /// </summary>
        static public MillTool[] myMillTool = new MillTool[maxAnzahlWNPs];
        #endregion

        #region WerkzeugLathe
        static public LatheTool myLatheToolTemp = new LatheTool();
        static public LatheTool[] myLatheTool = new LatheTool[maxAnzahlWNPs];
        #endregion

        #region IPC-Status
        public static string[] KommandoZeilenArgumente;


        public struct MOVETYPE
        {
            /// <summary>
            /// The struct fields start at 0 or false. MoveType below holds one such value, and
            /// copying it duplicates all six fields.
            /// </summary>
            public int Motor;
            public int MassArt;
            public int SpeedFlag;
            public bool MNPbezogen;
            public bool mitBremsen;
            public bool mitUmkehrspiel;
        }

        static public MOVETYPE MoveType;

        public struct IPC_STATUS
        {
            /// <summary>
            /// A new IPC_STATUS has null strings, VW_NotifyFilter at 0 and all flags false.
            /// </summary>
            public bool VW_aktiv;
            public string VW_Folder;
            public int VW_NotifyFilter;
            public string VW_FileFilter;
            public bool VW_Subfolder;
            public bool VW_Start;
            public string VW_ActiveFile;
            public bool VW_ShowMessages;
            public bool VW_Reset;
        }

        static public IPC_STATUS myIPCstatus = new IPC_STATUS();

        static public double Sehnenlaenge = 1; //Aufloesung bei der Darstellung z.B. von Bögen (mm)
        /// <summary>
        /// It copies Sehnenlaenge from the line above, which is 1.
        /// </summary>
        static public double InitSehnenlaenge = Sehnenlaenge;
        static public double SegmentHoehe = 0.2; //Aufloesung bei der Darstellung von Kreissegmenten (mm)
        /// <summary>
        /// It copies SegmentHoehe, which is 0.2.
        /// </summary>
        static public double InitSegmentHoehe = SegmentHoehe;
        static public bool AufloesungSehnenlaenge = true;
        /// <summary>
        /// It copies AufloesungSehnenlaenge, which is true.
        /// </summary>
        static public bool InitAufloesungSehnenlaenge = AufloesungSehnenlaenge;
        static public bool WinkelBogenAufloesung = false;
        static public int AnzahlEbenen = 2;
        static public int InitAnzahlEbenen = 2;

        /// <summary>
        /// It starts at -1.
        /// </summary>
        static public int SetupMode = -1;
        #endregion
        static public bool ShowRegCodeInfo = false;
        static public bool IsRegistred = true;
        static public string ErrorHinweis = string.Empty;
        //
        static public Size DefaultScreenResolution;
        //

        static public int GlobalFlag = 0;

        //
        //--- Wegmessungsparameter ---------------------------------------------------
        //
        static public bool WegmessJaNein = false;
        /// <summary>
        /// The path-measuring settings start at 0, 0.0 or false. Fields without an initializer,
        /// such as the tolerance and control radii, are 0 too.
        /// </summary>
        static public int ModusX = 0;
        static public int ModusY = 0;
        static public int ModusZ = 0;
        static public float FaktorX = 0.0F;
        static public float FaktorY = 0.0F;
        static public float FaktorZ = 0.0F;
        static public int TypWegmessX = 0;
        static public int TypWegmessY = 0;
        static public int TypWegmessZ = 0;
        //

        //--- Wegmessungsparameter ---------------------------------------------------
        static public double ToleranzRadiusX;
        static public double ToleranzRadiusY;
        static public double ToleranzRadiusZ;
        //
        static public int WegmessXYZ = 0;
        static public int WegmessX = 0;
        static public int WegmessY = 0;
        static public int WegmessZ = 0;
        //
        //--- Wegmessungsparameter ---------------------------------------------------
        static public double AufloesungX;
        static public double AufloesungY;
        static public double AufloesungZ;
        //
        //--- Wegmessungsparameter ---------------------------------------------------
        static public int ToleranzRadiusImpulsX;
        static public int ToleranzRadiusImpulsY;
        static public int ToleranzRadiusImpulsZ;
        //
        //--- Wegmessungsparameter ---------------------------------------------------
        static public double RegelRadiusX;
        static public double RegelRadiusY;
        static public double RegelRadiusZ;
        //
        static public int RegelRadiusImpulsX;
        static public int RegelRadiusImpulsY;
        static public int RegelRadiusImpulsZ;
        //
        //--- Wegmessungsparameter ---------------------------------------------------
        static public double MaxRegelstreckeX;
        static public double MaxRegelstreckeY;
        static public double MaxRegelstreckeZ;
        //
        static public double MaxRegelstreckeStepsX;
        static public double MaxRegelstreckeStepsY;
        static public double MaxRegelstreckeStepsZ;
        //
        static public double PruefIntervallX;
        static public double PruefIntervallY;
        static public double PruefIntervallZ;
        //
        static public double PruefIntervallXSteps;
        static public double PruefIntervallYSteps;
        static public double PruefIntervallZSteps;
        //
        static public int InitWegmessXYZ = 0;
        //
        static public double InitToleranzRadiusX;
        static public double InitToleranzRadiusY;
        static public double InitToleranzRadiusZ;
        //
        static public int InitModusX = 0;
        static public int InitModusY = 0;
        static public int InitModusZ = 0;
        //
        static public bool InitWegmessJaNein = false;
        static public double InitAufloesungX;
        static public double InitAufloesungY;
        static public double InitAufloesungZ;
        static public double InitRegelRadiusX;
        static public double InitRegelRadiusY;
        static public double InitRegelRadiusZ;
        static public double InitPruefIntervallX;
        static public double InitMaxRegelstreckeX;
        static public double InitPruefIntervallY;
        static public double InitMaxRegelstreckeY;
        static public double InitPruefIntervallZ;
        static public double InitMaxRegelstreckeZ;
        //
        static public double CounterMeasureX;
        static public double CountermeasureY;
        static public double CounterMeasureZ;
        //
        static public int WegmessBezugsmodusX = 0;
        static public int InitWegmessBezugsmodusX = 0;
        static public int WegmessBezugsmodusY = 0;
        static public int InitWegmessBezugsmodusY = 0;
        static public int WegmessBezugsmodusZ = 0;
        static public int InitWegmessBezugsmodusZ = 0;
        //
        // Für Handsteuerung
        //
        static public int CursorFlag = 0;
        //
        //--------------------------------------------------------------------
        //--- für DemoMode
        //--------------------------------------------------------------------
        static public int InitSecurityMode = 0;
        /// <summary>
        /// It copies InitSecurityMode, which is 0.
        /// </summary>
        static public int SecurityMode = InitSecurityMode;
        static public int merkSecurityMode = 0;
        //--------------------------------------------------------------------
        //--- Sicherheitsmodus
        //--------------------------------------------------------------------
        static public int InitSecModeFlag = 0;
        /// <summary>
        /// SecModeFlag and the reduced speed and current levels each copy an Init value declared
        /// just before them, all 0.
        /// </summary>
        static public int SecModeFlag = InitSecModeFlag;
        static public int InitReducedAxisSpeed = 0;
        static public int ReducedAxisSpeed = InitReducedAxisSpeed;
        static public int InitReducedUAxisSpeed = 0;
        static public int ReducedUAxisSpeed = InitReducedUAxisSpeed;
        static public int InitReducedCAxisSpeed = 0;
        static public int ReducedCAxisSpeed = InitReducedCAxisSpeed;
        //---------------------------------------------
        //--- Sicherheitsmodus
        //---------------------------------------------
        static public int InitReducedCurrentLevelX = 0;
        static public int ReducedCurrentLevelX = InitReducedCurrentLevelX;
        //
        static public int InitReducedCurrentLevelY = 0;
        static public int ReducedCurrentLevelY = InitReducedCurrentLevelY;
        //
        static public int InitReducedCurrentLevelZ = 0;
        static public int ReducedCurrentLevelZ = InitReducedCurrentLevelZ;
        //
        static public int InitReducedCurrentLevelU = 0;
        static public int ReducedCurrentLevelU = InitReducedCurrentLevelU;
        //---------------------------------------------
        //--- Sicherheitsmodus
        //---------------------------------------------
        static public int InitReducedCurrentLevelC = 0;
        static public int ReducedCurrentLevelC = InitReducedCurrentLevelC;
        //
        static public int InitReducedCurrentLevelA = 0;
        static public int ReducedCurrentLevelA = InitReducedCurrentLevelA;
        //
        static public int InitReducedCurrentLevelB = 0;
        static public int ReducedCurrentLevelB = InitReducedCurrentLevelB;
        //
        static public int InitReducedCurrentLevelV = 0;
        static public int ReducedCurrentLevelV = InitReducedCurrentLevelV;

        //--------------------------------------------------------------------
        //--- Abstellzeit
        //
        static public int InitPauseBAE = 60;
        /// <summary>
        /// It copies InitPauseBAE, which is 60.
        /// </summary>
        static public int PauseBAE = InitPauseBAE;

        static public bool WzLmitMeldung = true;
        static public string DevString = "Erst wenn der letzte Programmierer eingesperrt und die letzte Idee patentiert ist werdet ihr merken, dass Anwälte nicht programmieren können.";
        static public bool LizenzOK = false;
        //
        static public bool ScreenIsPortrait = false;

        #region HMI
        public enum MB_HMI_CONTROLS : int
        {
            /// <summary>
            /// Members run from 1 to 8 in declaration order, and 0 has no member.
            /// </summary>
            GROUNDPANELS = 1,
            HEADFOOTPANELS = 2,
            PANELS600 = 3,
            TOUTCHPANELS = 4,
            LABELS = 5,
            PICTUREBOXES = 6,
            TEXTCOLOR = 7,
            SCREEN = 8,
        }
        public struct MB_HMI_STATUS
        {
            /// <summary>
            /// A new MB_HMI_STATUS has Color.Empty for the colours, null strings, aktProgrammZeit
            /// as TimeSpan.Zero and ProgrammStartZeit as DateTime.MinValue.
            /// </summary>
            public System.Drawing.Color bckClr_Groundpanels;
            public System.Drawing.Color bckClr_Headfootpanels;
            public System.Drawing.Color bckClr_Panels600;
            public System.Drawing.Color bckClr_Touchpanels;
            public System.Drawing.Color bckClr_Labels;
            public System.Drawing.Color foreClr_Labels;
            public System.Drawing.Color bckClr_PictureBoxes;
            public string ErrorMessage;
            public string HinweisCaption;
            public string ProgrammMessage;
            public string HinweisMessage;
            public bool LastActionWithError;
            public int LastActionError;
            public bool ShowTime;
            public bool WarteAufBenutzeraktion;
            public bool ZeigeWarteAufSchalter;
            public string aktProgrammName;
            public System.TimeSpan aktProgrammZeit;
            public System.DateTime ProgrammStartZeit;
            public int backScreenIndex;
            public string currentPath;
        }


        #endregion


        /// <summary>
        /// These are two separate struct values created at type initialization.
        /// </summary>
        static public MB_HMI_STATUS MB_HMI_Status = new MB_HMI_STATUS();
        static public MB_HMI_STATUS Init_MB_HMI_Status = new MB_HMI_STATUS();
        //
        //=================================================================================
        //  Sonstige Funktionen
        //


        #region M600
        static public string pfnAusgabePfadM600;
        static public bool CheckAusgabePfadM600 = true;
        static public bool OverwriteAusgabePfadM600 = false;
        static public bool SchreibeKopfzeileM600 = true;
        static public int MotorM600 = 0;
        /// <summary>
        /// It starts at -1, while MotorM600 starts at 0.
        /// </summary>
        static public int BezugsPunktM600 = -1;
        #endregion

        #region Blankheight Individuell ------------------------------------------------------
        /// <summary>
        /// The Default, Init and working values are separate fields that start equal: false for the
        /// flags and 10.0 for the heights.
        /// </summary>
        static public bool DefaultUseIndivBlankHeight = false;
        static public bool InitUseIndivBlankHeight = false;
        static public bool ArbUseIndivBlankHeight = false;
        static public double DefaultBlankHeight = 10.0;
        static public double InitBlankHeight = 10.0;
        static public double ArbBlankHeight = 10.0;
        #endregion



        #region M0935 Paralleltasken
        /// <summary>
        /// Both arrays are null until allocated. ZyklusDaten and ZyklusDatenSim are separate fields
        /// of ZYKLUS_DATEN.
        /// </summary>
        static public int[] AchseZuAnzeige;
        static public int[] AnzeigeZuAchse;
        static public ZYKLUS_DATEN ZyklusDaten;
        static public ZYKLUS_DATEN ZyklusDatenSim;
        #endregion
    }
}
