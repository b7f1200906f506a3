/*
 * Holds the program-wide state of frmMaster as static fields, so every part of the form and every
 * other class can read and change the same values without an instance. The state covers temporary
 * CAM, NC and STL work file names, fixed-size buffers for CAD objects, snap points and polygon
 * vertices, and marked-object lists. It also holds the relay and digital-input checkboxes with
 * their bit words, the OpenGL view transform, colors and lights, change flags, and the shared
 * helper objects for output, coordinate movement, NC interpretation and TCP. Because the fields
 * are static, there is one copy per process, and the values persist while form windows are closed
 * and reopened. The helper objects are built in static field initializers, which run in the order
 * written in this file, so an object passed to a constructor must be declared above the field that
 * receives it.
 */
using System;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using System.Timers;
using System.Windows.Forms;
using INI_FILE_HANDLING;
using ResNccad;
using IWshRuntimeLibrary;
using OpenGLSharp;
using nccad.Properties;

namespace nccad
{
    public partial class frmMaster : System.Windows.Forms.Form
    {
        /// <summary>
        /// Empty strings mean no temporary file name has been assigned yet, so code that opens
        /// these paths has to deal with the empty case.
        /// </summary>
        public static string TempCamFileName = "";      // DateiName CAM Temp WORK
        public static string newTempCamFileName = "";   // DateiName CAM Temp WORK
        public static string TempCamRepFileName = "";   // DateiName CAM Temp REP

        /// <summary>
        /// Six separate NC work file names, numbered 0 to 5, exist alongside the TempNCFile array
        /// below; this code keeps them as independent strings and does not link them to the array.
        /// </summary>
        public static string TempNCFileName = "";       // DateiName NC  Temp WORK Datei0
        public static string TempNCFileName1 = "";       // DateiName NC  Temp WORK Datei1
        public static string TempNCFileName2 = "";       // DateiName NC  Temp WORK Datei2
        public static string TempNCFileName3 = "";       // DateiName NC  Temp WORK Datei3
        public static string TempNCFileName4 = "";       // DateiName NC  Temp WORK Datei4
        public static string TempNCFileName5 = "";       // DateiName NC  Temp WORK Datei5
        /// <summary>
        /// Sized FileNrCountMaximum + 1 so that indexes 0 through FileNrCountMaximum are all valid;
        /// for example, a maximum of 5 gives a length of 6. Each element starts as null, not as an
        /// empty string like the single name fields above.
        /// </summary>
        public static string[] TempNCFile = new string[DAT.A.FileNrCountMaximum + 1];
        public static string TempSTLFile = "";          // DateiName STL Temp WORK

        public static string tempPfadDatei = ""; //#MultiOpenFileDialog#

        // Structs
        public static STRUDAT.Strukturen.PUNKT_FLOAT OPGL_Mouseposition = new STRUDAT.Strukturen.PUNKT_FLOAT();

        public static int ObjektNrTemp = 0;
        /// <summary>
        /// Both CAD buffers have a fixed capacity of 200 entries, indexes 0 to 199; writing at
        /// index 200 or above throws IndexOutOfRangeException. ObjektNrTemp above is a separate
        /// counter that starts at 0.
        /// </summary>
        public static STRUDAT.Strukturen.CAD_DATEN[] CAD_Daten_Temp = new STRUDAT.Strukturen.CAD_DATEN[200];
        public static STRUDAT.Strukturen.CAD_DATEN[] CAD_Daten_TempSymbol = new STRUDAT.Strukturen.CAD_DATEN[200];
        public static STRUDAT.Strukturen.CAD_DATEN CAD_Daten_InfoZahn = new STRUDAT.Strukturen.CAD_DATEN();

        /// <summary>
        /// Holds one saved undo count per entry of the enum named in the comment; the two
        /// snap-point tables below use the same outer size of 6.
        /// </summary>
        public static int[] Undo_Steps_saved = new int[6]; // 6 = Anzahl Einträge in Enum EW
        /// <summary>
        /// These are jagged arrays: only the outer level of 6 is allocated here. Each inner
        /// FANGPUNKT array stays null until code assigns it, so reading Fang_Punkte[i][j] before
        /// that throws NullReferenceException.
        /// </summary>
        public static STRUDAT.Strukturen.FANGPUNKT[][] Fang_Punkte = new STRUDAT.Strukturen.FANGPUNKT[6][];
        public static STRUDAT.Strukturen.FANGPUNKT[][] Fang_PunkteTemp = new STRUDAT.Strukturen.FANGPUNKT[6][];

        /// <summary>
        /// Capacity is 20 points; TempKonstruktionsPunkteNr below is a separate counter that starts
        /// at 0.
        /// </summary>
        public static STRUDAT.Strukturen.PUNKT[] TempKonstruktionsPunkte = new STRUDAT.Strukturen.PUNKT[20];
        public static int TempKonstruktionsPunkteNr = 0;
        public static int DurchsuchtePunkte = 0;
        public static int DurchsuchteZTeile = 0;
        public static STRUDAT.Strukturen.PUNKT KonstruktionsPunkt = new STRUDAT.Strukturen.PUNKT();
        public static int MoveFlag = 3;
        public static int AnzahlGerade = 0;
        public static int AnzahlKreisBogen = 0;
        public static int AnzahlPolygone = 0;
        /// <summary>
        /// The polygon and contour vertex buffers each hold 100 points, indexes 0 to 99, and each
        /// has its own counter starting at 0. Using a counter value of 100 or more as an index
        /// throws.
        /// </summary>
        public static STRUDAT.Strukturen.PUNKT[] Stuetzpunkte_Polygon = new STRUDAT.Strukturen.PUNKT[100];
        public static int AnzahlStuetzpunkte = 0;
        public static STRUDAT.Strukturen.PUNKT[] Stuetzpunkte_Kontur = new STRUDAT.Strukturen.PUNKT[100];
        public static int AnzahlStuetzpunkteKontur = 0;
        public static int LastIndexZeilennummer = 0;
        public static int IndexZeilennummer = 0;
        /// <summary>
        /// Private, so only the parts of frmMaster can reach this value, whereas the flag on the
        /// next line is public.
        /// </summary>
        private static STRUDAT.Strukturen.GERADE AktuelleGerade_Polygon = new STRUDAT.Strukturen.GERADE();
        public static bool AktuelleGeradeAnzeigen = false;

        /// <summary>
        /// Holds up to 100 points, indexes 0 to 99, with AnzahlPunkte as a separate counter
        /// starting at 0.
        /// </summary>
        public static STRUDAT.Strukturen.PUNKT[] Liste_Punkte = new STRUDAT.Strukturen.PUNKT[100];
        public static int AnzahlPunkte = 0;

        public static STRUDAT.Strukturen.SKALIEREN_SYMBOL_GROESSE sk_sy_gr = new STRUDAT.Strukturen.SKALIEREN_SYMBOL_GROESSE();

        public static double FangDistanz = 2.0;

        public static int Marked_Objects_Count = -1; // -1 = No Object marked
        /// <summary>
        /// Marked_ObjectsSymbol has 1001 slots, indexes 0 to 1000, all starting at 0;
        /// LastMarked_Object also starts at 0.
        /// </summary>
        public static int[] Marked_ObjectsSymbol = new int[1001];
        public static int LastMarked_Object = 0;

        public static int NP_NC_Select = 0;
        /// <summary>
        /// Holds 21 entries, indexes 0 to 20; NP_NC_Select starts at 0, the first valid index.
        /// </summary>
        public static STRUDAT.Strukturen.NULLPUNKTE[] NP_NC = new STRUDAT.Strukturen.NULLPUNKTE[21];

        public static int Tool_Select = 0;
        public static int ActiveTool = 0;

        //Zeichnungsteilanzahl und -grenze für unterschiedliche Zeichnungsteile
        public static STRUDAT.Strukturen.ZEICHNUNGSTEILE_COUNT Zeichnungsteile_Count = new STRUDAT.Strukturen.ZEICHNUNGSTEILE_COUNT();

        public static STRUDAT.Strukturen.BEMASSUNG_COUNT Bemassung_Count = new STRUDAT.Strukturen.BEMASSUNG_COUNT();


        public static int Bild_Count = 0;

        // Arrays für Relaisgruppen
        public static CheckBox[] cboRelaisVor = new CheckBox[8];
        /// <summary>
        /// As with cboRelaisVor above, only the eight array slots are created here. Each CheckBox
        /// element is null until a control is assigned to it, so these arrays cannot be used for
        /// reading or setting checkboxes before that happens.
        /// </summary>
        public static CheckBox[] cboRelaisNach = new CheckBox[8];

        // Arrays für DIN-Eingänge
        public static CheckBox[] cbxDinVorOffen = new CheckBox[8];
        public static CheckBox[] cbxDinVorGeschl = new CheckBox[8];
        public static CheckBox[] cbxDinNachOffen = new CheckBox[8];
        public static CheckBox[] cbxDinNachGeschl = new CheckBox[8];

        // Variablen zum Speichern des Relaisworts
        public static int RelaisVor = 255;
        /// <summary>
        /// Both relay words start at 255 (0xFF), which has all eight low bits set, the same count
        /// as the eight checkboxes in each group.
        /// </summary>
        public static int RelaisNach = 255;

        // Variablen zum Speichern des Digital-Eingabeworts
        public static int DinVorOffen = 255;
        /// <summary>
        /// Like DinVorOffen, the other three input words start at 255 with all eight low bits set.
        /// </summary>
        public static int DinVorGeschl = 255;
        public static int DinNachOffen = 255;
        public static int DinNachGeschl = 255;

        // Arrays für DAT.AUSGAENGE
        public static CheckBox[] cboDosRelVor = new CheckBox[8];
        public static CheckBox[] cboDosRelVorQS = new CheckBox[8];
        /// <summary>
        /// DosRelVor starts at 255 like the other bit words, and its two eight-slot checkbox arrays
        /// above start with null elements.
        /// </summary>
        public static int DosRelVor = 255;

        // Variablen zur Programmsteuerung
        public static bool ProgrammBeenden = false;

        public static double NC_Werkzeugweg_Eilgang = 0.0;
        public static double NC_Werkzeugweg = 0.0;
        public static double NC_Fertigungszeit = 0.0;

        /// <summary>
        /// Starts at -1, below any index of 0 or more, whereas trbSIMULATIONPositionLastValue
        /// further down starts at 0.
        /// </summary>
        public static int LastSIMULATIONPosition = -1;

        public static STRUDAT.Strukturen.ARBEITSWERTE_CAD CADValTemp = new STRUDAT.Strukturen.ARBEITSWERTE_CAD();

        public static STRUDAT.Strukturen.PUNKT_FLOAT ToolPos = new STRUDAT.Strukturen.PUNKT_FLOAT();

        // Mouse gedrückt
        public static STRUDAT.Strukturen.MOUSEDATA MouseData = new STRUDAT.Strukturen.MOUSEDATA();


        public static bool OPGL_MouseDown = false;
        public static bool MouseRadDown = false;
        public static bool OPGL_MouseBoxP1 = false;
        public static bool OPGL_MouseBoxP2 = false;

        public static float OPGL_Mouse_LastDown_X = 0.0f;
        public static float OPGL_Mouse_LastDown_Y = 0.0f;
        public static int OPGL_Mouse_LastX = 0;
        public static int OPGL_Mouse_LastY = 0;

        /// <summary>
        /// A factor of 1.0 leaves sizes unchanged when used as a multiplier; the rotation and
        /// translation values below all start at 0.0.
        /// </summary>
        public static float OPGL_Skalieren = 1.0f;

        public static float OPGL_Rotieren_X = 0.0f;
        public static float OPGL_Rotieren_Y = 0.0f;
        public static float OPGL_Rotieren_Z = 0.0f;

        public static float OPGL_Verschieben_X = 0.0f;
        public static float OPGL_Verschieben_Y = 0.0f;
        public static float OPGL_Verschieben_Z = 0.0f;

        /// <summary>
        /// All four extent values start at 0.0, so the extents have no size until code sets them.
        /// </summary>
        public static float OPGL_Panel_X_min_EXT = 0.0f;
        public static float OPGL_Panel_X_max_EXT = 0.0f;
        public static float OPGL_Panel_Y_min_EXT = 0.0f;
        public static float OPGL_Panel_Y_max_EXT = 0.0f;
        // Flag für Funktion zoomen gesetzt
        public static bool OPGL_ZOOMFenster_setzen = false;

        // Variablen für Skalieren (der Zeichnung) Funktion
        public static float OPGL_Panel_X_min_sk_gr = 0.0f;
        public static float OPGL_Panel_X_max_sk_gr = 0.0f;
        public static float OPGL_Panel_Y_min_sk_gr = 0.0f;
        public static float OPGL_Panel_Y_max_sk_gr = 0.0f;

        // benötigt zum Pan vor und Nachwert
        public static float OPGL_Mouse_Pos_X_ABS_o_Pan = 0.0f;
        public static float OPGL_Mouse_Pos_Y_ABS_o_Pan = 0.0f;
        public static float OPGL_Mouse_Pos_Z_ABS_o_Pan = 0.0f;

        /// <summary>
        /// Each color is an RGBA array of four floats, the layout that OpenGL color calls take, and
        /// 1.0 in every channel is opaque white. The Sicherung array starts with the same values as
        /// the background. Arrays are reference types, so assigning one field to the other would
        /// make both names refer to one shared array rather than copy the values.
        /// </summary>
        public static float[] OPGL_ColorBackground = new float[] { 1.0f, 1.0f, 1.0f, 1.0f };
        public static float[] OPGL_ColorBackground_Sicherung = new float[] { 1.0f, 1.0f, 1.0f, 1.0f };
        public static float[] OPGL_ColorObject = new float[] { 1.0f, 1.0f, 1.0f, 1.0f };

        // Light values and coordinates
        public static float[] OPGL_LightAmbient = new float[] { 0.5f, 0.5f, 0.5f, 1.0f };
        /// <summary>
        /// Like the ambient value, these light colors are RGBA arrays with alpha 1.0 in each.
        /// </summary>
        public static float[] OPGL_LightDiffuse = new float[] { 0.25f, 0.25f, 0.25f, 1.0f };
        public static float[] OPGL_LightSpecular = new float[] { 0.25f, 0.25f, 0.25f, 1.0f };
        public static float[] OPGL_Light_Low = new float[] { 0.15f, 0.15f, 0.15f, 1.0f };
        public static float[] OPGL_Light_Bright = new float[] { 0.5f, 0.5f, 0.5f, 1.0f };
        public static float[] OPGL_Light_SpecularRef = new float[] { 0.6f, 0.6f, 0.6f, 1.0f };

        /// <summary>
        /// Positions are homogeneous x, y, z, w values. With w = 1.0, as in all five positions,
        /// OpenGL treats a light as positional; a w of 0 would make it directional.
        /// </summary>
        public static float[] OPGL_LightPosition_0 = new float[] { 150.0f, 350.0f, 1000.0f, 1.0f };
        public static float[] OPGL_LightPosition_1 = new float[] { -1000.0f, 150.0f, 1000.0f, 1.0f };
        public static float[] OPGL_LightPosition_2 = new float[] { -200.0f, -1000.0f, 200.0f, 1.0f };
        public static float[] OPGL_LightPosition_3 = new float[] { -50.0f, -60.0f, -50.0f, 1.0f };
        public static float[] OPGL_LightPosition_4 = new float[] { -100.0f, -500.0f, 0.0f, 1.0f };


        /// <summary>
        /// All three change flags and the multi-select flag start false, while Flag_BP starts at 1
        /// rather than 0.
        /// </summary>
        public static bool Flag_NC_Changed = false;
        public static bool Flag_CAD_Changed = false;
        public static bool Flag_CAM_Changed = false;
        public static bool Flag_Mehrere_Selektieren = false;
        public static int Flag_BP = 1; // BP = Bezugspunkt

        public static int trbSIMULATIONPositionLastValue = 0;

        // initialisieren globale Klassen
        // __________________________________________________________________________________________
        public static OUTM.OutCOM myOutCOM = new OUTM.OutCOM();
        public static KOSY_MOVE.Move_Kosy myMoveKosy = new KOSY_MOVE.Move_Kosy(myOutCOM);
        public static INTERPRETER.NcDatenInterpreter myNcDI = new INTERPRETER.NcDatenInterpreter(myOutCOM, myMoveKosy);
        public static KOSY_UTILS.StringUtils myStrUtls = new KOSY_UTILS.StringUtils();
        public static NC_Interpreter myNC_Interpreter = new NC_Interpreter();

        /// <summary>
        /// frmTcpDialog is created before TcpHandler because TcpHandler takes it in its
        /// constructor. The forms built here exist as soon as frmMaster's static fields are
        /// initialized.
        /// </summary>
        public static frmTcpStartUp myTcpStartup = new frmTcpStartUp();
        public static frmTcpDialog myTcpDialog = new frmTcpDialog();
        public static TcpHandler myTcpHandler = new TcpHandler(myTcpDialog);

        public static OpenGLSharp.Imports OpenglImp = new OpenGLSharp.Imports();

        public static MISC.MiscUtils myMiscutil = new MISC.MiscUtils();
        public static INTERPRETER.NCEditorFunktionen myNcEditorFunkt = new INTERPRETER.NCEditorFunktionen();
        // __________________________________________________________________________________________

        // Variable für Redrawlock beim Auffrischen von Campanels mit dem Mausrad
        public static bool Rendern_GUI_sperren = false;

        //*********** Tree neu zeichnen
        internal static bool Tree_Redraw = false;
        //*********** Tree Werkzeugauswahl
        internal static int Fertigungsnummer = 0;
        //*********** Tree Info
        internal static int Gruppeneintrag_erstellen_in_Tree = 1; // 1, wenn CAD-Gruppe in Tree erstellt werden soll, 0 wenn nur neuer Name vergeben werden soll

        // __________________________________________________________________________________________

        // Konstruktionsvariablen
        public static string sprache = "D"; // Initialiserung der Sprache

        /// <summary>
        /// Both intersection points start at default values, and the two flags below start false.
        /// </summary>
        public static STRUDAT.Strukturen.PUNKT Schnittpunkt1 = new STRUDAT.Strukturen.PUNKT();
        public static STRUDAT.Strukturen.PUNKT Schnittpunkt2 = new STRUDAT.Strukturen.PUNKT();   // zweiter Schnittpunkt bei Konstruktionsfkt

        public static bool ZweiSchnittpunkte = false;   // Flag für zweiten Schnittpunkt bei Konstruktionsfkt
        public static bool EinSchnittpunkt = false;     // Flag für ersten Schnittpunkt bei Konstruktionsfkt

        //************** Tastaturabfragen
        public static bool SpaceKeyOn = false;
        public static bool ShiftKeyOn = false;
        /// <summary>
        /// ControlKeyOn is private, unlike the Space and Shift flags, so only frmMaster's parts can
        /// read it; AnzahlShiftKeyOn is a counter starting at 0.
        /// </summary>
        private static bool ControlKeyOn = false;
        public static int AnzahlShiftKeyOn = 0;

        // ************** STL_Viewer
        internal static frmSTLViewer mySTLViewer = new frmSTLViewer();

        public static bool ToolTip_Dialog_geoeffnet = false;
        public static string ToolTipText = "";
        public static string ToolTipText2 = "";
        public static string StrPfeil = "  >";
        public static STRUDAT.Strukturen.PUNKT_INT OffsetToolTip = new STRUDAT.Strukturen.PUNKT_INT();

        public static STRUDAT.Strukturen.FENSTERSTATUS Fensterstatus = new STRUDAT.Strukturen.FENSTERSTATUS();

        public static int Zeichnungsteil_geladen_f_Bearbeitung = 0;
        /// <summary>
        /// Group and layer start at -1, while the drawing part starts at 0 and the active group at
        /// 1, so -1 and 0 are different starting states here.
        /// </summary>
        public static int Gruppe_geladen_f_Bearbeitung = -1;
        public static int Ebene_geladen_f_Bearbeitung = -1;
        public static int Zeichnungsteil_sichtbar = 0;
        public static int Gruppe_aktiv = 1;
        public static int LastGruppe_aktiv = 1;

        public static int NC_Zeile_Selekted = 0;
        public static int CAD_Linienbreite = 1;
        public static int CAD_Linienart = 1;
        public static int LastCAD_Linienbreite = 1;
        public static int LastCAD_Linienart = 1;

        //#3 - CAD Drucken
        public static bool DateiDrucken = false;
        public static string LastTextStatus0 = "";
        public static string LastTextStatus1 = "";

        // #4  X,Y und Datum in Dateifuß
        public static double ZeichBezugX = 0.0;
        public static double ZeichBezugY = 0.0;

        // Mehrwerkzeugbearbeitung
        public static STRUDAT.StrukturenMW.MW_CAMSCHRUPPEN[] MWSchruppen = new STRUDAT.StrukturenMW.MW_CAMSCHRUPPEN[4];  // 4 setzt mal Max 4 Schruppungen mit je 8 Schlichtungen pro NC-Datei
        /// <summary>
        /// Four roughing entries and eight finishing entries are allocated in total;
        /// AnzahlSchlichten and AnzahlSchruppen start at 1 rather than 0.
        /// </summary>
        public static STRUDAT.StrukturenMW.MW_CAMSCHLICHTEN[] MWSchlichten = new STRUDAT.StrukturenMW.MW_CAMSCHLICHTEN[8];
        public static int AnzahlSchlichten = 1;
        public static int AnzahlSchruppen = 1;


        public static int panelCounterQuickAndSimple = 0;
        /// <summary>
        /// Holds six EASYRUNSTL slots, indexes 0 to 5, next to a panel counter that starts at 0.
        /// </summary>
        public static STRUDAT.Strukturen.EASYRUNSTL[] EasyRunSTL = new STRUDAT.Strukturen.EASYRUNSTL[6];


        public static int panelCounterRotationSTL = 0;      // zählt wieviele Werkzeugpanels geöffnet sind


        public static bool WerkzeugSchruppenGeaendert = false;
        public static int PanelDruckenCounter = 0;


        public static bool AssistentEnterGesperrt = false;
        public static int Konvertierung = 0;


        /// <summary>
        /// Winkel starts at 90.0 and Winkel1 at 0.0, as separate values for the two uses named in
        /// their comments.
        /// </summary>
        public static float Winkel = 90.0f; // drehen
        public static float Winkel1 = 0.0f; // winkel messen
        public static bool KonturVerfielfachen = false;

        public static bool BildLaden = false;
        public static string BitmapFileName = "";
        public static string BitmapPfad = "";
        /// <summary>
        /// Scale factors of 1 leave a value unchanged when used as multipliers.
        /// </summary>
        public static double ScaleX = 1;
        public static double ScaleY = 1;

        public static bool DateiAnzahlErreicht = false;

        public static bool IniDatei_ausCLA = false;

        public static bool MaschineGeaendert = false;

        /// <summary>
        /// Created during static field initialization, like the other shared helper objects above.
        /// </summary>
        public static CmodSTL.STL_BE mySTL_BE = new CmodSTL.STL_BE();   //Roh-, Fix und dimTeil werden über strucrduat definiert.

        public static STRUDAT.Strukturen.TANGENTTYP Tangent = new STRUDAT.Strukturen.TANGENTTYP();

    }
}
