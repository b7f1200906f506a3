/*
 * Sets up the main window and the shared DAT.A data before first use, and copies EasyRun STL
 * milling settings into the rotary roughing and finishing structures. The constructor runs in a
 * fixed order. It creates the parameter manager and reads start-up parameters, starts the splash
 * screen and resolves the ini path, then calls InitializeComponent and fills the per-workpiece
 * arrays. After that come dialogs and tools, touch, stealth and TCP modes, temporary files,
 * default workpiece, paper and colour values, machine set-up, macro menus, and last SpracheLaden
 * and SetzeControls. SetzeControls groups designer panels and tab pages into parallel arrays for
 * the print, Quick'n'Simple and rotation workflows.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Xml.Serialization;
using CM_M;
using INTERPRETER;
using KOSY_MOVE;
using ModuleWorks;
using MWBridge;
using Sprache_nccad;
using System.Threading;

namespace nccad
{
    public partial class frmMaster : Form
    {

        /// <summary>
        /// Copies the finishing tool geometry and feeds from EasyRun into the structure passed by
        /// ref, so the caller's variable receives every assignment; the retract rate reuses the
        /// feed value VorschubSchlichten, only the plunge rate has its own field, and rapid retract
        /// is always switched on.
        /// </summary>
        void DatenInMWStructRotationSpeichern(STRUDAT.Strukturen.EASYRUNSTL EasyRun, ref STRUDAT.StrukturenMW.MW_CAMSCHLICHTEN CAMSchlichten, int Nummer)
        {
            CAMSchlichten.MwTool.ToolType          = EasyRun.FraesertypSchlichten;
            CAMSchlichten.MwTool.ShaftType         = EasyRun.SchaftartSchlichten;
            CAMSchlichten.MwTool.Diameter          = EasyRun.DurchmesserSchlichten;
            CAMSchlichten.MwTool.FluteLength       = EasyRun.SchneidelaengeSchlichten;
            CAMSchlichten.MwTool.ShaftLength       = EasyRun.SchaftlaengeSchlichten;
            CAMSchlichten.MwTool.CornerRadius      = EasyRun.EckradiusSchlichten;
            CAMSchlichten.MwTool.ShoulderBase      = EasyRun.SchulterlaengeSchlichten;
            CAMSchlichten.MwTool.ShoulderDiameter  = EasyRun.SchaftdurchmesserSchlichten;
            CAMSchlichten.MwTool.FlatnessDiameter  = EasyRun.FlachbereichdurchmesserSchlichten;
            CAMSchlichten.MwTool.OutsideDiameter   = EasyRun.AeussererDurchmesserSchlichten;
            CAMSchlichten.MwTool.CornerRadiusType  = EasyRun.EckradiusTypeSchlichten;
            CAMSchlichten.MwTool.TaperAngle        = EasyRun.KegelwinkelSchlichten;
            CAMSchlichten.MwTool.UpperDiameter     = EasyRun.ObererDurchmesserSchlichten;
            CAMSchlichten.MwTool.MaximumDiameter   = EasyRun.MaxDurchmesserSchlichten;
            CAMSchlichten.MwTool.ProfileRadius     = EasyRun.ProfilradiusSchlichten;
            CAMSchlichten.MwTool.ConvexTipRadius   = EasyRun.StirnseitenradiusSchlichten;
            CAMSchlichten.MwFeeds.FeedRate      = EasyRun.VorschubSchlichten;
            CAMSchlichten.MwFeeds.PlungeRate    = EasyRun.VorschubZSchlichten;
            CAMSchlichten.MwFeeds.RetractRate   = EasyRun.VorschubSchlichten;
            CAMSchlichten.MwFeeds.RapidRetract  = true;

            // Bearbeitungsart chooses the rotary axis: 2 rotates around A, 3 around B, and any
            // other value leaves Style as the caller passed it in.
            if (EasyRun.Bearbeitungsart == 2)
            {
                CAMSchlichten.MWSurfacePath.MWTriangleMeshRotary.Style = Axis4RotaryStyles.ROTATE_AROUND_A153_AXIS;
            }
            else if (EasyRun.Bearbeitungsart == 3)
            {
                CAMSchlichten.MWSurfacePath.MWTriangleMeshRotary.Style = Axis4RotaryStyles.ROTATE_AROUND_B153_AXIS;
            }
        }

        /// <summary>
        /// Same mapping as the finishing overload, but from the roughing fields; the compiler picks
        /// this overload by the type of the ref argument.
        /// </summary>
        void DatenInMWStructRotationSpeichern(STRUDAT.Strukturen.EASYRUNSTL EasyRun, ref STRUDAT.StrukturenMW.MW_CAMSCHRUPPEN CAMSchruppen, int Nummer)
        {
            CAMSchruppen.MwTool.ToolType = EasyRun.FraesertypSchruppen;
            CAMSchruppen.MwTool.ShaftType = EasyRun.SchaftartSchruppen;
            CAMSchruppen.MwTool.Diameter = EasyRun.DurchmesserSchruppen;
            CAMSchruppen.MwTool.FluteLength = EasyRun.SchneidelaengeSchruppen;
            CAMSchruppen.MwTool.ShaftLength = EasyRun.SchaftlaengeSchruppen;
            CAMSchruppen.MwTool.CornerRadius = EasyRun.EckradiusSchruppen;
            CAMSchruppen.MwTool.ShoulderBase = EasyRun.SchulterlaengeSchruppen;
            CAMSchruppen.MwTool.ShoulderDiameter = EasyRun.SchaftdurchmesserSchruppen;
            CAMSchruppen.MwTool.FlatnessDiameter = EasyRun.FlachbereichdurchmesserSchruppen;
            CAMSchruppen.MwTool.OutsideDiameter = EasyRun.AeussererDurchmesserSchruppen;
            CAMSchruppen.MwTool.CornerRadiusType = EasyRun.EckradiusTypeSchruppen;
            CAMSchruppen.MwTool.TaperAngle = EasyRun.KegelwinkelSchruppen;
            CAMSchruppen.MwTool.UpperDiameter = EasyRun.ObererDurchmesserSchruppen;
            CAMSchruppen.MwTool.MaximumDiameter = EasyRun.MaxDurchmesserSchruppen;
            CAMSchruppen.MwTool.ProfileRadius = EasyRun.ProfilradiusSchruppen;
            CAMSchruppen.MwTool.ConvexTipRadius = EasyRun.StirnseitenradiusSchruppen;
            // Feed and retract both come from VorschubSchruppen; only the plunge rate is taken
            // from VorschubZSchruppen.
            CAMSchruppen.MwFeeds.FeedRate = EasyRun.VorschubSchruppen;
            CAMSchruppen.MwFeeds.PlungeRate = EasyRun.VorschubZSchruppen;
            CAMSchruppen.MwFeeds.RetractRate = EasyRun.VorschubSchruppen;
            CAMSchruppen.MwFeeds.RapidRetract = true;

            if (EasyRun.Bearbeitungsart == 2)
            {
                CAMSchruppen.MWSurfacePath.MWTriangleMeshRotary.Style = Axis4RotaryStyles.ROTATE_AROUND_A153_AXIS;
            }
            else if (EasyRun.Bearbeitungsart == 3)
            {
                CAMSchruppen.MWSurfacePath.MWTriangleMeshRotary.Style = Axis4RotaryStyles.ROTATE_AROUND_B153_AXIS;
            }
        }

        /// <summary>
        /// Reads the roughing tool geometry from MWParaSchruppen into local variables, each first
        /// given a fixed start value such as diameter 3 or shaft length 20.
        /// </summary>
        private void LoadParaRotSchruppen(STRUDAT.StrukturenMW.MW_CAMSCHRUPPEN MWParaSchruppen, ToolPathCalculator toolPathCalcRotSchruppen)
        {
            bool CollisionRecalculationDeactivated = false;
            float defocus = 2.0f;
            float RoughingDefocus = 6.0f;
            float FinishingDefocus = 10.0f;
            double ToolDiameter = 3;
            
            double ShaftLength = 20;
            double FluteLength = 10;

            double ShoulderLength = 15;
            double ShoulderDiameter = 4;
            double CornerRadius = 2;
            double OutsideDiameter = 5;
            double KegelwinkelSchlichten = 8;
            double UpperTaperDiameter = 4;
            double MaximalDiameter = 5;
            double ProfileRadius = 12;
            
            
            double ConvexTipRadius = 2;

            double FlatnessDiameter = 10;

            // Each local is then replaced by the structure's value, so a zero field yields zero
            // here, not the fixed start value.
            ToolDiameter = MWParaSchruppen.MwTool.Diameter;

                ShaftLength = MWParaSchruppen.MwTool.ShaftLength;
                FluteLength = MWParaSchruppen.MwTool.FluteLength;

                ShoulderLength = MWParaSchruppen.MwTool.ShoulderBase;
                ShoulderDiameter = MWParaSchruppen.MwTool.ShoulderDiameter;
                CornerRadius = MWParaSchruppen.MwTool.CornerRadius;
                OutsideDiameter = MWParaSchruppen.MwTool.OutsideDiameter;
                KegelwinkelSchlichten = MWParaSchruppen.MwTool.TaperAngle;

                UpperTaperDiameter = MWParaSchruppen.MwTool.UpperDiameter;
                MaximalDiameter = MWParaSchruppen.MwTool.MaximumDiameter;
                ProfileRadius = MWParaSchruppen.MwTool.ProfileRadius;
                
                
                ConvexTipRadius = MWParaSchruppen.MwTool.ConvexTipRadius;

                FlatnessDiameter = MWParaSchruppen.MwTool.FlatnessDiameter;
        }


        public frmMaster()
        {
            // The parameter manager gets this form first, because SetStartupParams and
            // CheckIniPath below both run through it.
            myProgParamVerw = new ProgParamVerw(this);
            this.Hide();

            // Splash screen erzeugen
            
            Thread Thread_Loading;
            // In develop mode no splash thread is started; the later UdpateStatusText and
            // CloseSplashScreen calls still run either way.
            if (!DAT.A.Develop)
            {
                // A background thread does not keep the process alive, so the splash cannot hold
                // the program open if start-up ends before CloseSplashScreen.
                Thread_Loading = new Thread(new ThreadStart(MISC.SplashScreen.ShowSplashScreen));
                Thread_Loading.IsBackground = true;
                Thread_Loading.Start();
            }


            // Parameterverwaltung aufrufen (auch Autoload ini)
            myProgParamVerw.SetStartupParams();

            // The ini path is checked only after SetStartupParams has run; its result is kept in
            // IniDatei_ausCLA.
            IniDatei_ausCLA = myProgParamVerw.CheckIniPath(true);


            // Sprachen laden
            MISC.SplashScreen.UdpateStatusText(TexteNccad.GetText("HHS11111602"));
            // Start-up pauses 300 ms after this status text, and again after the macro status text
            // further down.
            Thread.Sleep(300);
            // The designer controls used further down (menus, panels, OpenGLPanel, track bar)
            // exist only after this call.
            InitializeComponent();

            // Default Fangflag
            InitFangFlag();

            // Index i is one of six workpiece slots; the fixed sizes below are each slot's
            // capacity, e.g. 200 CAD objects, 30 snap points, 500 STL and 5000 contour vertex
            // buffers.
            for (int i = 0; i < 6; i++)
            {
                DAT.A.CAD_Groups[i] = new STRUDAT.Strukturen.CAD_GROUPS[4, 7];
                DAT.A.CAD_Planes[i] = new STRUDAT.Strukturen.CAD_PLANES[2];
                DAT.A.CAD_Daten[i] = new STRUDAT.Strukturen.CAD_DATEN[200];
                Fang_Punkte[i] = new STRUDAT.Strukturen.FANGPUNKT[30];
                Fang_PunkteTemp[i] = new STRUDAT.Strukturen.FANGPUNKT[30];
                // Undo keeps 12 snapshots of all 200 objects per slot, with one ObjektNr_Undo
                // entry per step; Undo_Steps_saved starts at 0, so nothing is stored yet.
                DAT.A.CAD_Daten_Undo[i] = new STRUDAT.Strukturen.CAD_DATEN[200, 12];
                DAT.A.ObjektNr_Undo[i] = new int[12];
                Undo_Steps_saved[i] = 0;
                
                modelMatrix[i] = new double[16];
                
                // One plane is counted per slot, although two plane entries are allocated.
                DAT.A.CAD_Planes_Count[i] = 1;
                DAT.A.GruppePCB[i] = new STRUDAT.Strukturen.GRUPPEPCB[8];
                DAT.A.CAD_Groups_StopHandb[i] = new bool[1,1]; //Ich erzeuge die Felder hier für jedenm max. Werkstück.
                DAT.A.CAD_Groups_MitNullpunkt[i] = new bool[1, 1]; //Ich erzeuge die Felder hier für jedenm max. Werkstück.
                DAT.A.STL[i] = new STRUDAT.Strukturen.VERTEX_PUFFER[500];
                DAT.A.STLContourBody[i] = new STRUDAT.Strukturen.VERTEX_PUFFER[5000];

                DAT.A.STL_Count[i] = 0;

                // BitmapIndex starts at -1, outside the 0..1 range of the two-element bitmap
                // array.
                DAT.A.File_Data[i].FileName = "";
                DAT.A.GruppePolygonGen[i] = new STRUDAT.Strukturen.GRUPPEPOLYGONGEN[9];
                DAT.A.BitmapArray[i] = new Bitmap[2];
                DAT.A.BitmapIndex[i] = -1;
            }

            // Parameter per Default
            DialogTechnologie = new frmTechnologiedateneditor_erw(this);
            // Each dialog receives this form and is created once here, during construction.
            DialogZeichnungsteil = new frmZeichnungsteil(this);
            DialogBaum = new frmTree(this);
            DialogAbschluss = new frmAbschluss(this);
            GravurDialog_max_ez = new frmGravurtext_max_ez(this);
            GravurDialog_max_mz = new frmGravurtext_max_mz(this);
            GravurDialog = new frmGravurtext(this);
            GravurBogenDialog = new frmGravurtextBogen(this);
            GravurBogenDialogMaxEz = new frmGravurtextBogenMaxEz(this);
            DialogNCpunkt = new frmNCpunkt(this);

            // The loop bound is inclusive, so 21 tool entries are created, indices 0 to 20.
            for (int i = 0; i <= 20; i++)
            {
                DAT.A.myMillTool[i] = new DAT.MillTool();
            }
            
            // Insellösung für Projekt "smart" parse functionen
            myTreeFunk = new TreeFunktionen(this);

            // Insellösung für Projekt "smart" OpenGL Zeichenroutinen
            myOPGLDraw = new OPGL_Draw(this);

            // Defaultausprägung für HZ-Statuswort
            InitHzStatusDefault();
            // The init status words are copied from the defaults InitHzStatusDefault has just set,
            // so that call must come first.
            DAT.A.InitHzStatus1 = DAT.A.HzStatusDefault1;
            DAT.A.InitHzStatus2 = DAT.A.HzStatusDefault2;

            // Defaultausprägung BahnDuennTyp
            DAT.A.BahnDTyp = default(STRUDAT.Strukturen.BahnDuennTyp);

            // Zusatzmodul Texte einlesen
            myProgParamVerw.SetCustomVersion();

            // Standard-Dateiverwaltung
            ProgParamVerw.SetDefaulRecentFilesInArray();

            Cursor.Current = Cursors.Default;

            // Touchscreenmodus prüfen
            DAT.A.CustSet.TouchScreenMode = ProgParamVerw.GetTouchScreenModeFromApplicationFile(DAT.A.CustSet.TouchScreenMode);
            // The command-line check receives the value read from the application file, and its
            // return value is what remains.
            DAT.A.CustSet.TouchScreenMode = MISC.SetupHelper.CheckCmdLineTouchScreen(DAT.A.CustSet.TouchScreenMode);

            // Stealthmodus prüfen
            DAT.A.CustSet.StealthMode = ProgParamVerw.GetStealthModeFromApplicationFile();

            // falls stealth gesetzt -> Splashscreen zu
            if (DAT.A.CustSet.StealthMode) MISC.SplashScreen.CloseSplashScreen();

            // BLDC Freigabe
            bool bFlag = false;
            // BLDCerlaubt changes only when CheckCmdLineBLDC returns true; otherwise it keeps its
            // current value.
            if (MISC.SetupHelper.CheckCmdLineBLDC(ref bFlag)) DAT.A.CustSet.BLDCerlaubt = bFlag;

            myHandSteuerung = new frmHandsteuerung(this);
            // HSF is built after frmHandsteuerung because it takes that form; its TeachIn event is
            // hooked up further down.
            myHSF = new HSF(myHandSteuerung, myOutCOM, myMoveKosy, myNcDI);

            // Modes 25536 and 26002 only pump pending messages here. Mode 666 shows the touch
            // start-up dialog; the form itself is shown by Application.Run once it is complete
            // (a Show here ran its Load before GeladeneMaschinen was set).
            if ((DAT.A.CustSet.TouchScreenMode == 25536) || (DAT.A.CustSet.TouchScreenMode == 26002)) // Extra aufpoppende LANRABEX Toolbox
            {
                Application.DoEvents();
            }
            else if (DAT.A.CustSet.TouchScreenMode == 666) // Startup-Dialog für Touch-Panel einblenden
            {
                // A failure to activate is ignored so start-up goes on.
                try
                {
                    MISC.SplashScreen.CloseSplashScreen();
                    Activate();
                }
                catch
                {
                    // ignored
                }
                // Both touch-screen forms are created here, but only the start-up dialog is shown.
                myTouchScreen_StartUp = new frmTouchScreen_StartUp();
                myTouchScreen = new frmTouchScreen_Neu();
                myTouchScreen_StartUp.Show();
            }

            // TCP mode shows the main form at once, closes the splash and activates it; exceptions
            // there are caught so myTcpStartup is still shown.
            if (DAT.A.CustSet.TCPmode)
            {
                try
                {
                    Show();
                    MISC.SplashScreen.CloseSplashScreen();
                    Activate();
                }
                catch
                {
                    // ignored
                }
                myTcpStartup.Show();
            }

            // read file names for Path generation
            TempCamFileName = System.IO.Path.GetTempFileName();
            // GetTempFileName creates an empty file for each name, so the paths exist on disk
            // before the streams below open them.
            TempCamRepFileName = System.IO.Path.GetTempFileName();

            // Both streams stay open for writing in fields; OpenOrCreate opens the empty files
            // just created.
            fsTempCamRep = new System.IO.FileStream(TempCamRepFileName, System.IO.FileMode.OpenOrCreate, System.IO.FileAccess.Write);   // P.report file
            fsTempCam = new System.IO.FileStream(TempCamFileName, System.IO.FileMode.OpenOrCreate, System.IO.FileAccess.Write);   //internal tempory CAM file

            // The .bin names carry no folder, so they resolve against the current working
            // directory whenever they are used.
            DAT.A.TempBinFileNameSchruppen1 = "Schruppen1.bin";
            DAT.A.TempBinFileNameSchruppen2 = "Schruppen2.bin";
            DAT.A.TempBinFileNameSchruppen3 = "Schruppen3.bin";
            DAT.A.TempBinFileNameSchruppen4 = "Schruppen4.bin";
            DAT.A.TempBinFileNameSchlichten1 = "Schlichten1.bin";
            DAT.A.TempBinFileNameSchlichten2 = "Schlichten2.bin";

            TempNCFileName = System.IO.Path.GetTempFileName();

            TempNCFileName1 = System.IO.Path.GetTempFileName();
            TempNCFileName2 = System.IO.Path.GetTempFileName();
            TempNCFileName3 = System.IO.Path.GetTempFileName();
            TempNCFileName4 = System.IO.Path.GetTempFileName();
            TempNCFileName5 = System.IO.Path.GetTempFileName();

            TempSTLFile = System.IO.Path.GetTempFileName();

            TempSTLFile = System.IO.Path.ChangeExtension(TempSTLFile, "stl");

            tempPfadDatei = System.IO.Path.GetTempFileName();

            // TempNCFile uses indices 1 to 5 for the five NC temp files; index 0 is not assigned
            // here.
            TempNCFile[1] = TempNCFileName1;
            TempNCFile[2] = TempNCFileName2;
            TempNCFile[3] = TempNCFileName3;
            TempNCFile[4] = TempNCFileName4;
            TempNCFile[5] = TempNCFileName5;

            // Mouse-wheel events are hooked up in code for the OpenGL panel and the simulation
            // track bar.
            OpenGLPanel.MouseWheel += OPGL_MouseWheelHandler;
            trbSIMULATIONPosition.MouseWheel += trbSIMULATIONPosition_MouseWheelHandler;

            // Defaultausprägungen
            // Default Tooltipp
            ToolTip_Dialog.Visible = false;

            // Defaultausprägungen
            DAT.A.Maschine.Maschinenmodell = 1;

            KOSY_UTILS.StringUtils mySU = new KOSY_UTILS.StringUtils();

            // Werkstückabmessungen
            if (!DAT.A.IsDrehBank)
            {
                // Maschine0

                DAT.A.Werkstueckabmessungen_Vorgabe.X_min = 0;
                DAT.A.Werkstueckabmessungen_Vorgabe.Y_min = 0;
                DAT.A.Werkstueckabmessungen_Vorgabe.Z_min = 0;
                // The default milling blank is a box from the origin to the configured sizes, e.g.
                // X_max = 0 + MillWerkstueckXdefault.
                DAT.A.Werkstueckabmessungen_Vorgabe.X_max = DAT.A.Werkstueckabmessungen_Vorgabe.X_min + DAT.A.MillWerkstueckXdefault;
                DAT.A.Werkstueckabmessungen_Vorgabe.Y_max = DAT.A.Werkstueckabmessungen_Vorgabe.Y_min + DAT.A.MillWerkstueckYdefault;
                DAT.A.Werkstueckabmessungen_Vorgabe.Z_max = DAT.A.Werkstueckabmessungen_Vorgabe.Z_min + DAT.A.MillWerkstueckZdefault;

                // Werkstoff0 Mill

                DAT.A.Werkstueckabmessungen_Vorgabe.Werkstoff.Werkstoffnummer = 0;
                // Material 0 is drawn as RGBA (0, 0, 0.4, 0.25), a dark blue with low alpha.
                DAT.A.Werkstueckabmessungen_Vorgabe.Werkstoff.Farbe_R = 0f;
                DAT.A.Werkstueckabmessungen_Vorgabe.Werkstoff.Farbe_G = 0f;
                DAT.A.Werkstueckabmessungen_Vorgabe.Werkstoff.Farbe_B = 0.4f;
                DAT.A.Werkstueckabmessungen_Vorgabe.Werkstoff.Farbe_A = 0.25f;

                // The milling branch also sets the turn-mill blank: outer diameter 40, inner 0,
                // length 80, clamping length 15, no outside clamping.
                DAT.A.WerksAbmesDrehenFraesen_Vorgabe.X_min = 0;
                DAT.A.WerksAbmesDrehenFraesen_Vorgabe.Y_min = 0;
                DAT.A.WerksAbmesDrehenFraesen_Vorgabe.Z_min = 0;
                DAT.A.WerksAbmesDrehenFraesen_Vorgabe.Da = 40;
                DAT.A.WerksAbmesDrehenFraesen_Vorgabe.Di = 0;
                DAT.A.WerksAbmesDrehenFraesen_Vorgabe.Length = 80;
                DAT.A.WerksAbmesDrehenFraesen_Vorgabe.Z_max = 0;
                DAT.A.WerksAbmesDrehenFraesen_Vorgabe.Einspannlaenge = 15;
                DAT.A.WerksAbmesDrehenFraesen_Vorgabe.Aussenspannung = false;
            }
            else // DBF
            {
                // On a lathe the main blank gets cylinder values instead of box maxima, and
                // WerksAbmesDrehenFraesen_Vorgabe is not set by this code.
                DAT.A.Werkstueckabmessungen_Vorgabe.X_min = 0;
                DAT.A.Werkstueckabmessungen_Vorgabe.Y_min = 0;
                DAT.A.Werkstueckabmessungen_Vorgabe.Z_min = 0;
                DAT.A.Werkstueckabmessungen_Vorgabe.Da = 40;
                DAT.A.Werkstueckabmessungen_Vorgabe.Di = 0;
                DAT.A.Werkstueckabmessungen_Vorgabe.Length = 80;
                DAT.A.Werkstueckabmessungen_Vorgabe.Z_max = 0;
                DAT.A.Werkstueckabmessungen_Vorgabe.Einspannlaenge = 15;
                DAT.A.Werkstueckabmessungen_Vorgabe.Aussenspannung = false;
            }

            DAT.A.Paper_DataDefault.Format = true;	// Hochformat
            DAT.A.Paper_DataDefault.Hochformat = true;	// Papierformat
            // Default paper is 148.5 by 210 with a margin of 3, in mid grey (0.5, 0.5, 0.5) and
            // fully opaque.
            DAT.A.Paper_DataDefault.Papier_Breite = 148.5F;	// Standart Papierformat   
            DAT.A.Paper_DataDefault.Papier_Hoehe = 210F;	// Standart Papierformat   
            DAT.A.Paper_DataDefault.Papier_Rand = 3F;	// Rand  
            DAT.A.Paper_DataDefault.Papierfarbe.R = 1F / 2F;	// RGB-Farbwert   
            DAT.A.Paper_DataDefault.Papierfarbe.G = 1F / 2F;	// RGB-Farbwert   
            DAT.A.Paper_DataDefault.Papierfarbe.B = 1F / 2F;	// RGB-Farbwert   
            DAT.A.Paper_DataDefault.Papierfarbe.A = 1F;	// Aplha Wert
            DAT.A.Paper_DataDefault.Papierformat = 2;	// Papierformat

            tabctrlFiles.Dock = System.Windows.Forms.DockStyle.Fill;

            // Defaultberechnung gegebenenfalls aus den Objektfarben
            OPGL_ColorBackground[0] = 128F / 255F; // in RGB Werte in Prozent. A aus Werte bei Paper_Dialog holen und dann erst aufrufen
            // Colour channels are floats from 0 to 1, so 128/255 gives about 0.502; the background
            // is (0.502, 0.502, 1.0, 1.0), a blue tint.
            OPGL_ColorBackground[1] = 128F / 255F;
            OPGL_ColorBackground[2] = (float)(255D / 255D); // 255F
            OPGL_ColorBackground[3] = 1F; // Paper holen

            OPGL_LightAmbient[0] = 64F / 255F;
            OPGL_LightAmbient[1] = 64F / 255F;
            OPGL_LightAmbient[2] = 64F / 255F;
            OPGL_LightAmbient[3] = 1F;

            OPGL_ColorObject[0] = 1;
            OPGL_ColorObject[1] = 1;
            OPGL_ColorObject[2] = 1;
            OPGL_ColorObject[3] = 1;

            // Selected objects default to opaque red.
            DAT.A.OPGL_ColorSelectObject[0] = 1;
            DAT.A.OPGL_ColorSelectObject[1] = 0;
            DAT.A.OPGL_ColorSelectObject[2] = 0;
            DAT.A.OPGL_ColorSelectObject[3] = 1;

            // neue Objektfarben
            DAT.A.OPGL_ColorZeichenpapier[0] = 1F / 2F; // in RGB Werte in Prozent. A aus Werte bei Paper_Dialog holen und dann erst aufrufen
            DAT.A.OPGL_ColorZeichenpapier[1] = 1F / 2F;
            DAT.A.OPGL_ColorZeichenpapier[2] = 1F / 2F;
            DAT.A.OPGL_ColorZeichenpapier[3] = 1;

            // Each Default array receives a copy of the current colour: the select and paper
            // colours set above, and for the others whatever those arrays hold now. Array.Copy
            // throws if a Default array is shorter than its source.
            System.Array.Copy(DAT.A.OPGL_ColorSelectObject, DAT.A.OPGL_ColorSelectObjectDefault, DAT.A.OPGL_ColorSelectObject.Length);
            System.Array.Copy(DAT.A.OPGL_ColorLoadObject, DAT.A.OPGL_ColorLoadObjectDefault, DAT.A.OPGL_ColorLoadObject.Length);
            System.Array.Copy(DAT.A.OPGL_ColorGitterHaupt, DAT.A.OPGL_ColorGitterHauptDefault, DAT.A.OPGL_ColorGitterHaupt.Length);
            System.Array.Copy(DAT.A.OPGL_ColorGitterNeben, DAT.A.OPGL_ColorGitterNebenDefault, DAT.A.OPGL_ColorGitterNeben.Length);
            System.Array.Copy(DAT.A.OPGL_ColorZeichenpapier, DAT.A.OPGL_ColorZeichenpapierDefault, DAT.A.OPGL_ColorZeichenpapier.Length);
            System.Array.Copy(DAT.A.OPGL_ColorWerkstueckIndiv1, DAT.A.OPGL_ColorWerkstueckIndiv1Default, DAT.A.OPGL_ColorWerkstueckIndiv1.Length);
            System.Array.Copy(DAT.A.OPGL_ColorWerkstueckIndiv2, DAT.A.OPGL_ColorWerkstueckIndiv2Default, DAT.A.OPGL_ColorWerkstueckIndiv2.Length);
            System.Array.Copy(DAT.A.OPGL_ColorSTL, DAT.A.OPGL_ColorSTLDefault, DAT.A.OPGL_ColorSTL.Length);

            // The window starts at 1024 by 728.
            Size = new Size(1024, 728); // 0,7 einrichten
            // Machine, worktable, rotary axis, snap grid and dimension scale are set up after the
            // size is set and before saved machine settings are loaded.
            Maschinen.Maschine_Initialisieren();
            ArbeitsplatteInitialisieren();
            DrehachseInitialisieren();
            RasterFangLinealInitialisieren();
            BemassMasstabInitialisieren();

            OffsetToolTip.x = 75;
            OffsetToolTip.y = 45;

            // This frmMaschinenmodell instance is created only to call LoadEinstellungen; it is
            // not shown.
            frmMaschinenmodell FORM_Machine = new frmMaschinenmodell();
            FORM_Machine.LoadEinstellungen();

            // TeachIn is subscribed only once myHSF exists.
            myHSF.HSF_TeachIn += TeachIn;


            // schräge Drehbank
            DAT.A.Maschine.Schraegbettmaschine = false;

            // initiale Beladung der LANRABEX_Werkzeug
            for (int y = 1; y <= 20; y++)
            {
                // Tool positions 1 to 20 start empty: size and length 0, no file name, and text
                // 4158 as the name.
                DAT.A.ToolsPos[y].Size = 0;
                DAT.A.ToolsPos[y].Length = 0;
                DAT.A.ToolsPos[y].Name = TexteNccad.GetText(4158);
                DAT.A.ToolsPos[y].FileName = "";
            }

            Makro myMakro;
            // tsbDummy fills index 0, so btnMaschine1 to btnMaschine5 sit at indices 1 to 5 of
            // GeladeneMaschinen.
            ToolStripButton[] buttons = {
                tsbDummy,
                btnMaschine1,
                btnMaschine2,
                btnMaschine3,
                btnMaschine4,
                btnMaschine5
            };
            GeladeneMaschinen = buttons;

            // Makro Initial laden, siehe auch Wizards
            MISC.SplashScreen.UdpateStatusText(TexteNccad.GetText("HHS11111603"));
            Thread.Sleep(300);
            myMakro = new Makro();
            // InitMakroManager runs for every version; InitMakro below runs only when the version
            // and licence checks pass.
            myMakro.InitMakroManager();

            MISC.STL3Dfunktionen.Set_STL3Dslice_defaults();
            myProgParamVerw.InitProgrammParams();
            // Each construction of the form adds one to StartCounts after the program parameters
            // are loaded.
            DAT.A.CustSet.StartCounts = DAT.A.CustSet.StartCounts + 1;
            MISC.STL3Dfunktionen.Set_STL3Dslice_Inits();
            mySTL3DPF = new STL3DprintFunktionen();

            InitM3DSprojekt();

            // Macros are offered for versions above 2 or SIMPLE_TO_CAM. For example, version 3
            // with no MAKROS flag but G76 active runs InitMakro and hides the three macro menus,
            // while the load entry and splitter stay visible.
            if ((DAT.A.NCCADVERSION > 2) || (DAT.A.NCCADVERSION == ExecutableModules.SIMPLE_TO_CAM))
            {
                if (((DAT.A.CustSet.FeatureFlag & FeatureFlags.MAKROS) != 0) || DAT.A.MakroManager.G76active || DAT.A.MakroManager.G77active || DAT.A.MakroManager.G78active)
                {
                    myMakro.InitMakro();
                    // Eintrag deaktivieren falls keine Lizenz
                    if ((DAT.A.CustSet.FeatureFlag & FeatureFlags.MAKROS) == 0)
                    {
                        mnuMakros.Visible = false;
                        mnuMakroLaden.Visible = false;
                        mnuMakroProjekt.Visible = false;
                    }
                }
                else
                {
                    // Without the licence flag and with none of G76, G77 or G78 active, all five
                    // macro entries are hidden, as in the Easy branch below.
                    mnuDateiSplitter_3.Visible = false;
                    makroLadenToolStripMenuItem.Visible = false;
                    mnuMakros.Visible = false;
                    mnuMakroLaden.Visible = false;
                    mnuMakroProjekt.Visible = false;
                }
            }
            else // Easy 
            {
                mnuDateiSplitter_3.Visible = false;
                makroLadenToolStripMenuItem.Visible = false;
                mnuMakros.Visible = false;
                mnuMakroLaden.Visible = false;
                mnuMakroProjekt.Visible = false;
            }

            // This OEM and performance version hides new, open, import, DXF, export and macro
            // load, whatever the macro checks above decided.
            if (DAT.A.OEMmajNccad == OEMMAJNCCAD.OEM_LANRABEX && DAT.A.LeistungsVers == ExecutableModules.ORMOCER) // OEM ZW
            {
                mnuCADCAMNeu.Visible = false;
                mnuCADNeu.Visible = false;
                mnuCADCAMZeichnungOeffnen.Visible = false;
                mnuImport.Visible = false;
                mnuDXF.Visible = false;
                mnuFileExport.Visible = false;
                makroLadenToolStripMenuItem.Visible = false;
            }

            // Texts and control groups are applied only after all menu visibility changes above.
            SpracheLaden();

            SetzeControls();

            DAT.A.D3DPolySettings.Art = default(DAT.PolySteps);
            DAT.A.D3DPolySettings.Z1 = 0;
            DAT.A.D3DPolySettings.Z2 = 0;

            // Hotfix
            if (DAT.A.EwigUpdate && DAT.A.DevFlagLANRABEX)
                btnNC_SaveLanrabex.Visible = true;

            // The search button follows DevFlagSearchInNC directly, while the save button above is
            // only ever made visible by this code, never hidden.
            btnNC_SearchInProgram.Visible = DAT.A.DevFlagSearchInNC;

            //Alle Notes an den Steuerelementen werden in ToolTipText übernommen, da ansonsten im Silverlight eine Textbox erforderlich wäre.
            SetzeAlleNotesAlsToolTipText();

            // The first configuration radio button is checked at start.
            rbtnKonfig1.Checked = true;

            // The chained assignment sets both Visible and Enabled to false.
            fraesMassstabToolStripMenuItem.Visible = fraesMassstabToolStripMenuItem.Enabled = false;
        } //Fertig Maschine() - New

        /// <summary>
        /// Field initializers run before the constructor body, so objects such as ToolTip_Dialog
        /// and tsbDummy already exist when the constructor uses them.
        /// </summary>
        private KOSY_UTILS.StringUtils mySU = new KOSY_UTILS.StringUtils();
        public bool ChangedBySoftware = false;
        /// <summary>
        /// Web clamping and counter-support values all start at zero.
        /// </summary>
        public double _StegSpannX = 0;
        public double _StegSpannY = 0;
        public double _StegSpannZ = 0;
        public double _StegGegenX = 0;
        public double _StegGegenY = 0;
        public double _StegGegenZ = 0;
        public double _SpannbereichX = 0;
        public double _GegenlagerbereichX = 0;
        public bool btnImSpeicherModus = false;
        public bool TextWurdeGeaendert = false;
        public Point lastMouseScreenPosition = new Point(0, 0);
        /// <summary>
        /// Holds one array per workpiece slot; the constructor gives each one 16 values.
        /// </summary>
        private double[][] modelMatrix = new double[6][];
        public int EingestellterFangFlag = 0;
        public int FangFlag = 0;
        public int MouseCursorFlag = 0;
        private INI_FILE_HANDLING.IFH myIFH = new INI_FILE_HANDLING.IFH();
        private MISC.FileImportExport myFileImportExport = new MISC.FileImportExport();
        private Makro myMakro = new Makro();
        /// <summary>
        /// Eight slots for relay check boxes; the elements stay null until assigned.
        /// </summary>
        private CheckBox[] Relais = new CheckBox[8];
        public bool Dialog_offen = false;
        public bool Use_ToolTipWindow = true;
        public bool ToolTipWindow_gesperrt = false;
        private int LastObjektnummer = 0;
        private DEV_UTILS.ControlProperties MyControlProperties = new DEV_UTILS.ControlProperties();
        private frmNC_Editor DialogNC_Editor = new frmNC_Editor();
        private frmAssistent WizardDialog = new frmAssistent();
        private VideoManager myVideoManager = new VideoManager();
        public frmToolTip ToolTip_Dialog = new frmToolTip();
        public bool Dirtflag_CAD = false;
        private int CSG_NR = 1;
        private int CSG_Mode_Selected = 1;
        private bool Events_Linestyle_gesperrt = false;
        /// <summary>
        /// 100 track bar entries, all starting at 0.
        /// </summary>
        public int[] TrackBarSim = new int[100];
        private bool SyntaxPruefen = true;
        public bool HilfsLinienAnzeigen = false;
        public bool MarkierungspunkteAnzeigen = true;
        public string SymbolPathMitName = "";
        public ToolStripButton tsbDummy = new ToolStripButton();
        /// <summary>
        /// Four slots for configuration radio buttons; the elements stay null until assigned.
        /// </summary>
        private RadioButton[] rbtnKonfigurationen = new RadioButton[4];
        public CmodSTL.modSurface myModSurface = new CmodSTL.modSurface();

        /// <summary>
        /// Builds parallel arrays: in each pair, the panel at index i belongs to the tab page at
        /// the same index, so both arrays must change together.
        /// </summary>
        void SetzeControls()
        {
            // alle Drucken-Panels benamsen 
            myPanelDrucken = new Panel[4]; 
            myPanelDrucken[0]=panelSTL;
            myPanelDrucken[1]=panelDruckenLage;
            myPanelDrucken[2]=panelIniLaden;
            myPanelDrucken[3]=panelKonvertierung;

            myTabpagesDrucken = new TabPage[4];
            myTabpagesDrucken[0] = tabPageSTLLaden;
            myTabpagesDrucken[1] = tabPageDruckenLageGroesse;
            myTabpagesDrucken[2] = tabPageIniLaden;
            myTabpagesDrucken[3] = tabPageKonvertierung;

            // alle Quick'n'Simple-Panels benamsen 
            myPanelQuickNSimple = new Panel[5];
            myPanelQuickNSimple[0] = pnlQuickNSimpleSTL;
            myPanelQuickNSimple[1] = pnlQuickNSimpleAusgabeFormat;
            myPanelQuickNSimple[2] = pnlQuickNSimpleBauteil;
            myPanelQuickNSimple[3] = pnlMoWoBearbeitungsdaten;
            myPanelQuickNSimple[4] = pnlMoWoBearbeitungsbedingungen;

            myTabpagesQuickNSimple = new TabPage[5];
            myTabpagesQuickNSimple[0] = tabPageSTLNeuLaden;
            myTabpagesQuickNSimple[1] = tabPageAusgabeFormat;
            myTabpagesQuickNSimple[2] = tabPageBauteil;
            myTabpagesQuickNSimple[3] = tabPageBearbeitung;
            myTabpagesQuickNSimple[4] = tabPageBearbBedingungenAbmessungen;

            // alle Rotation-Panels benamsen 
            myPanelRotationSTL = new Panel[4];
            // The rotation workflow reuses four Quick'n'Simple panels and pages without the
            // output-format step, so pnlQuickNSimpleBauteil is at index 1 here but at index 2 in
            // the Quick'n'Simple set.
            myPanelRotationSTL[0] = pnlQuickNSimpleSTL;
            myPanelRotationSTL[1] = pnlQuickNSimpleBauteil;
            myPanelRotationSTL[2] = pnlMoWoBearbeitungsdaten;
            myPanelRotationSTL[3] = pnlMoWoBearbeitungsbedingungen;

            myTabpagesRotationSTL = new TabPage[4];
            myTabpagesRotationSTL[0] = tabPageSTLNeuLaden;
            myTabpagesRotationSTL[1] = tabPageBauteil;
            myTabpagesRotationSTL[2] = tabPageBearbeitung;
            myTabpagesRotationSTL[3] = tabPageBearbBedingungenAbmessungen;

            // Simulation Torschutz+Spannmittelüberwachung
            tosSimulation.Visible = true;

            // The surface-file import menu is shown only when DevFlagOberflaechenDatei is set.
            mnuImportOberflaechenDatei.Visible = DAT.A.DevFlagOberflaechenDatei;
        }

        private void SB_OPGL_Rotate_Click(object sender, EventArgs e)
        {
            // The click only forwards to SB_OPGL_Rotate_Setzen.
            SB_OPGL_Rotate_Setzen();
        }

    }
}
