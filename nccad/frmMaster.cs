/*
 * The frmMaster form class declares bit-flag constants for snap and search modes, process-wide
 * static fields, and instance fields for the window's menus, tool bars, panels, labels and input
 * controls. The static fields hold shared file streams, an error code, helper objects and dialogs,
 * and one instance is shared by every window and every caller in the process. Reference fields
 * start as null and numeric fields as zero until other code assigns them, so each reader must
 * check before use. Access varies field by field between private, internal and public, and that
 * decides which other classes may touch a control directly.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Text;
using System.IO;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;

using Sprache_nccad;
using AForge.Video.DirectShow;


namespace nccad
{
	public partial class frmMaster : Form
	{
		/// <summary>
		/// These four values are single bits, so they can be ORed into one mask and tested with
		/// &amp;. Adding a new mode needs the next free bit, 16.
		/// </summary>
		public const int GitterFang = 1;
		/// <summary>
		/// A mask that holds both grid snap and point snap has the value 1 | 2 = 3.
		/// </summary>
		public const int Konstruktionspunktfang = 2;
		/// <summary>
		/// Bit 4 completes the low three bits, so a mask with grid snap, point snap and part search
		/// all set is 1 | 2 | 4 = 7. Testing mask &amp; ZTeil_Suchen gives 4 when part search is on
		/// and 0 when it is off, whatever the other bits hold.
		/// </summary>
		public const int ZTeil_Suchen = 4;
		/// <summary>
		/// Value 8 is a bit of its own. A mask that has it may still carry other bits, so test for
		/// it with &amp; rather than with ==.
		/// </summary>
		public const int KeineFunktionAktiv = 8;

		/// <summary>
		/// This second set reuses 1, 2 and 4 from the set above, so its masks must be kept apart
		/// from those masks. Within this set every value is its own bit.
		/// </summary>
		public const int ZTeilsuchen_klein = 1;
		/// <summary>
		/// Because this is a different bit from ZTeilsuchen_klein, small and medium can be set
		/// together as 1 | 2 = 3. Testing that mask with &amp; 2 is nonzero, while a test with == 2
		/// would be false.
		/// </summary>
		public const int ZTeilsuchen_mittel = 2;
		/// <summary>
		/// All three part search sizes together make 1 | 2 | 4 = 7. That stays below 8, so it never
		/// reaches the point search bits declared next.
		/// </summary>
		public const int ZTeilsuchen_gross = 4;
		/// <summary>
		/// The point search sizes take bits 8 to 32, clear of the part search sizes at 1 to 4. For
		/// example, a medium part search together with a large point search gives 2 | 32 = 34.
		/// </summary>
		public const int Konstruktionspunktsuchen_klein = 8;
		/// <summary>
		/// A mask that carries only point search sizes is a multiple of 8. For instance, small and
		/// medium point search give 8 | 16 = 24, and mask &amp; 16 picks out the medium bit on its
		/// own.
		/// </summary>
		public const int Konstruktionspunktsuchen_mittel = 16;
		/// <summary>
		/// With this bit, every size flag of both groups set together is 1 | 2 | 4 | 8 | 16 | 32 =
		/// 63, which fits easily in an int and leaves 64 free for Kreuz.
		/// </summary>
		public const int Konstruktionspunktsuchen_gross = 32;
		/// <summary>
		/// Bit 64 sits above every search size, so it can be added to any combination of them.
		/// </summary>
		public const int Kreuz = 64;

		/// <summary>
		/// These streams are static and start as null, so every instance sees the same stream.
		/// Check for null before use, because nothing opens them here.
		/// </summary>
		public static FileStream fsTempCamRep = null;
		/// <summary>
		/// Like the stream above, this is a static field, so a stream stored here keeps its file
		/// handle open for every user until something disposes it. Setting the field back to null
		/// does not close the file by itself.
		/// </summary>
		public static FileStream fsTempCam = null;

		/// <summary>
		/// This is one static code shared by the whole process. A later write replaces an earlier
		/// one.
		/// </summary>
		public static int ErrorCode;
		/// <summary>
		/// This path belongs to each window instance and is null until it is assigned, so calling a
		/// member on it before then throws NullReferenceException.
		/// </summary>
		private string pfad;
		/// <summary>
		/// This is also per instance and null by default. It is a separate field from pfad, so
		/// assigning one leaves the other unchanged.
		/// </summary>
		private string ini_path;

		/// <summary>
		/// The forms and helpers below are static, so any code can reach them without a window
		/// instance. They stay null until something assigns them.
		/// </summary>
		public static frmHandsteuerung myHandSteuerung;
		/// <summary>
		/// Holds an HSF object in the same process-wide way as the field above. Assigning a new
		/// object only drops this reference to the old one and calls nothing on it.
		/// </summary>
		public static HSF myHSF;
		/// <summary>
		/// Two touch screen forms of different classes are held in separate fields. Both may be set
		/// at the same time, and each needs its own null check.
		/// </summary>
		public static frmTouchScreen_Neu myTouchScreen;
		public static frmTouchScreen_StartUp myTouchScreen_StartUp;
		public static frmQuatazaAuto myQuatazaAuto;
		/// <summary>
		/// A form of type frmOPGL_Simulation and an object of type OPGL_Simulation sit in two
		/// separate fields, so assigning one does not fill the other.
		/// </summary>
		public static frmOPGL_Simulation myfrmOPGL_Sim;
		public static OPGL_Simulation myOPGL_Sim;
		public static ProgParamVerw myProgParamVerw;
		public static TreeFunktionen myTreeFunk;
		public static OPGL_Draw myOPGLDraw;
		/// <summary>
		/// Unlike the helpers above, this one belongs to each window instance and starts as null.
		/// </summary>
		private STL3DprintFunktionen mySTL3DPF = null;

		/// <summary>
		/// Starts at 0 and is shared by every instance.
		/// </summary>
		public static int ErstesZeichnungsteil = 0;
		/// <summary>
		/// These static doubles start at 0 until a value is assigned.
		/// </summary>
		public static double Radius_Abrunden;
		public static double Laenge_Fasen;

		/// <summary>
		/// The dialogs below are static and internal. Other classes in this assembly open and reuse
		/// them through these fields, and each stays null until it is first created.
		/// </summary>
		internal static frmTree DialogBaum = null;
		/// <summary>
		/// Like DialogBaum, these are internal and static but have no explicit initializer. A
		/// static reference field still starts as null, so the effect is the same.
		/// </summary>
		internal static frmZeichnungsteil DialogZeichnungsteil;
		internal static frmTechnologiedateneditor_erw DialogTechnologie;
		internal static frmAbschluss DialogAbschluss;
		/// <summary>
		/// The engraving dialogs from here to GravurBogenDialogMaxEz are public rather than
		/// internal, so code outside this assembly can reach and replace them as well.
		/// </summary>
		public static frmGravurtext_max_ez GravurDialog_max_ez;
		public static frmGravurtext_max_mz GravurDialog_max_mz;
		public static frmGravurtext GravurDialog;
		public static frmGravurtextBogen GravurBogenDialog;
		public static frmGravurtextBogenMaxEz GravurBogenDialogMaxEz;
		/// <summary>
		/// DialogNCpunkt is internal again, so unlike the engraving dialogs just above it can only
		/// be reached from inside the assembly.
		/// </summary>
		internal static frmNCpunkt DialogNCpunkt;
		/// <summary>
		/// Starts as null, so callers check it before use.
		/// </summary>
		public static frmAssistentRalraTia myWebCam = null;
		/// <summary>
		/// The two registration dialogs are public and static. They start as null, because static
		/// reference fields default to null even without an initializer.
		/// </summary>
		public static MISC.frmRegCodeNotFound myRegNotFound;
		public static frmRegCodeInsert myRegCodeInsert;

		/// <summary>
		/// This static image outlives any single form. Replacing it does not dispose the previous
		/// image.
		/// </summary>
		public static Image ToolTipImage;


		#region Spezialbibliotheken

		/// <summary>
		/// This is a Win32 call through user32. It returns false when Windows refuses to bring the
		/// window to the front, which it may do when the calling process is not in the foreground.
		/// </summary>
		[DllImport("user32.dll")]
		public static extern bool SetForegroundWindow(IntPtr hWnd);
		#endregion

		#region Deklarationsbereich

		/// <summary>
		/// These hold the tree nodes taken at the start of a drag and found under the drop. They
		/// are null whenever no drag is in progress.
		/// </summary>
		internal System.Windows.Forms.TreeNode DragDrop_Objekt;
		/// <summary>
		/// Both drag fields are internal rather than private, so any class in the same assembly can
		/// read them or change them while a drag is running.
		/// </summary>
		internal System.Windows.Forms.TreeNode DragDrop_Target;

		//Zum Aufbau der Maschinenauswahl in der Tool-Leiste 
		public ToolStripButton[] GeladeneMaschinen;

		// Bildpanels auf den Reitern Assistetn->Ausgabeformat, HandsteuerungAssistent->STL Laden und Bauteil
		private Panel[] myPanelQuickNSimple;
		/// <summary>
		/// Each panel array is declared next to a tab page array for the same screens. They stay
		/// null until filled.
		/// </summary>
		private TabPage[] myTabpagesQuickNSimple;

		/// <summary>
		/// The panels and tab pages for the STL rotation screens follow the same paired pattern.
		/// Once the arrays are allocated, their elements are still null until each one is assigned.
		/// </summary>
		private Panel[] myPanelRotationSTL;
		private TabPage[] myTabpagesRotationSTL;

		/// <summary>
		/// A third pair of arrays serves the printing screens. The two arrays are separate objects,
		/// and nothing in their types keeps their lengths equal.
		/// </summary>
		private Panel[] myPanelDrucken;
		private TabPage[] myTabpagesDrucken;
		#endregion Deklarationsbereich

		/// <summary>
		/// A single static progress display is shared by all callers.
		/// </summary>
		public static MISC.frmFortschrittsAnzeige Fortschritt;
        /// <summary>
        /// A Graphics object for a control is tied to that control's handle and must not be used
        /// after the handle is gone.
        /// </summary>
        private Graphics g;

		#region Steuerelemente
		/// <summary>
		/// This status strip is public so that other classes can write status text.
		/// </summary>
		public StatusStrip staMASTER;
		/// <summary>
		/// This is the only MenuStrip field declared here. It and most menu items below are
		/// private, so other classes cannot reach them directly.
		/// </summary>
		private MenuStrip mnuMASTER;
		private ToolStripMenuItem mnuDatei;
		private ToolStripMenuItem mnuBearbeiten;
		private ToolStripMenuItem mnuAnsicht;
		private ToolStripMenuItem mnuExtras;
		private ToolStripMenuItem mnuHelp;
		/// <summary>
		/// ToolStripStatusLabel items live inside a StatusStrip, and staMASTER is the only
		/// StatusStrip field in this class.
		/// </summary>
		private ToolStripStatusLabel tosStatusTrenner1;
		private ToolStripStatusLabel labStatusAnweisung;
		private ToolStripStatusLabel tosStatusTrenner2;
		private ToolStripMenuItem mnuNeu;
		private ToolStripSeparator mnuDateiSplitter_1;
		private ToolStripMenuItem mnuFileLoad;
		private ToolStripMenuItem mnuFileSave;
		private ToolStripMenuItem mnuFileSaveAs;
		private ToolStripMenuItem mnuProgrammClose;
		private ToolStripMenuItem modul1ToolStripMenuItem;
		private ToolStripMenuItem modul2ToolStripMenuItem;
		private ToolStripSeparator toolStripMenuItem5;
		private ToolStripMenuItem einstellungenToolStripMenuItem;
		private ToolStripMenuItem maschineToolStripMenuItem;
		private ToolStripMenuItem softwareToolStripMenuItem;
		private ToolStripMenuItem mnuUseHelp;
		private ToolStripSeparator mnuHelpSplitter_2;
		/// <summary>
		/// MN_Undo and MN_Redo in the menu are separate objects from btnUndo and btnRedo on the
		/// tool bar. Enabling or disabling one does not change the other.
		/// </summary>
		private ToolStripMenuItem MN_Undo;
		private ToolStripMenuItem MN_Redo;
		private ToolStripSeparator toolStripMenuItem6;
		private ToolStripMenuItem MN_Kopieren;
		private ToolStripMenuItem MN_Ausschneiden;
		private ToolStripMenuItem MN_Einfuegen;
		private ToolStripSeparator toolStripMenuItem7;
		private ToolStripMenuItem alleAuswählenToolStripMenuItem;
		private ToolStripMenuItem mnuHelpVersion;
		private ToolStripMenuItem mnuHelpFileInfo;
		private ToolStripMenuItem mnuFileExport;
		private ToolStripMenuItem mnuGitter;
		private ToolStripMenuItem mnuHilfslinien;
		private ToolStripMenuItem mnuZeichenbereich;
		private ToolStripMenuItem mnuFarbeinstellungen;
		private ToolStripMenuItem mnuKoordinaten;
		private ToolStripMenuItem mnuMarker;
		private ToolStripMenuItem mnuFileExportDXF;
		private ToolStripMenuItem mnuFileExportHPGL;
		private ToolStripMenuItem mnuFileExportOberflaeche;
		private ToolStripMenuItem mnuFileExportSTL;
		private ToolStripMenuItem mnuFileExportBild;
		private ToolStripSeparator mnuDateiSplitter_2;
		private ToolStripMenuItem mnuRecent;
		/// <summary>
		/// mnuRecent1 to mnuRecent5 are five separate fields rather than an array. Code that fills
		/// them has to address each by name, and a sixth entry would need a new field.
		/// </summary>
		private ToolStripMenuItem mnuRecent1;
		private ToolStripMenuItem mnuRecent2;
		private ToolStripMenuItem mnuRecent3;
		private ToolStripMenuItem mnuRecent4;
		private ToolStripMenuItem mnuRecent5;
		private ToolStripMenuItem mnuHelpHotline;
		/// <summary>
		/// cmnuCAD is a ContextMenuStrip, which appears only when it is shown or opened from a
		/// control it is attached to. Its entries, such as cmnuZoom, are ordinary ToolStripMenuItem
		/// objects.
		/// </summary>
		private ContextMenuStrip cmnuCAD;
		private ToolStripMenuItem cmnuOPGLZoomTisch;
		private ToolStripMenuItem cmnuZoom;
		private ToolStripMenuItem cmnuRotieren;
		private ToolStripSeparator toolStripSeparator24;
		private ToolStripSeparator mnuHelpSplitter_3;
		private ToolStripMenuItem mnuHelpWebpage;
		/// <summary>
		/// A ColorDialog reports the chosen color through its Color property only after ShowDialog
		/// returns DialogResult.OK. If the user cancels, the property keeps its previous value.
		/// </summary>
		private ColorDialog diacolCAD;
		/// <summary>
		/// A ToolStripContainer provides panels on each edge where tool strips can be docked.
		/// tosMASTER is the ToolStrip declared right after it.
		/// </summary>
		private ToolStripContainer tosContainer;
		private ToolStrip tosMASTER;
		private ToolStripButton btnNew;
		private ToolStripButton btnLoad;
		private ToolStripButton btnSave;
		private ToolStripButton btnSaveAs;
		private ToolStripSeparator Separator_10;
		/// <summary>
		/// A ToolStripDropDownButton opens its DropDownItems when clicked. Unlike the split buttons
		/// further down, it has no separate main click part.
		/// </summary>
		private ToolStripDropDownButton btnGrafik;
		private ToolStripSeparator tosSplitter20;
		private ToolStripSeparator Separator_12;
		private DataGridViewImageColumn dataGridViewImageColumn1;
		private ToolStripMenuItem toolStripMenuItem9;
		private ToolStripMenuItem mnuParameter;
		private ToolStripMenuItem mnuParameterMaschine;
		private ToolStripMenuItem mnuParameterMaschineBesonderes;
		private ToolStripMenuItem mnuParameterSimulation;
		private ToolStripMenuItem mnuParameterSimulationWNP;
		private ToolStripMenuItem mnuParameterSimulationAusschnitt;
		private ToolStripMenuItem mnuParameterSimulationGeschwindigkeit;
		private ToolStripMenuItem mnuParameterCAD;
		private ToolStripMenuItem mnuParameterCAM;
		private ToolStripMenuItem mnuParameterDateien;
		private ToolStripMenuItem mnuParameterCADBeschriftung;
		private ToolStripMenuItem mnuParameterCAMFraesmassstab;
		private ToolStripMenuItem mnuParameterCAMTechnologie;
		private ToolStripMenuItem mnuParameterCAMTechnologieStandard;
		private ToolStripMenuItem mnuParameterCAMTechnologieSTL;
		private ToolStripMenuItem mnuParameterCAMTechnologieSTLD;
		private ToolStripMenuItem mnuParameterCAMWerkzeuge;
		private ToolStripMenuItem mnuParameterCAMWerkzeugbeschreibung;
		private ToolStripMenuItem mnuParameterCAMWerkzeugmagazine;
		private ToolStripMenuItem mnuFileExportNC;
		private ToolStripButton btnRedo;
		private ToolStripSeparator mnuTrenner1;
		private ToolStripSeparator toolStripMenuItem10;
		/// <summary>
		/// SB_OPGL_Rotate and SB_OPGL_Pan are public. The zoom buttons near them are private or
		/// internal, so outside the assembly only these two can be changed directly.
		/// </summary>
		public ToolStripButton SB_OPGL_Rotate;
		public ToolStripButton SB_OPGL_Pan;
		private ToolStripButton SB_OPGLZoomAllObjekts;
		private ToolStripSeparator Separator_13;
		private ToolStripSeparator Separator_14;
		/// <summary>
		/// The background picture is private, while picSTART further down is internal, so only
		/// picSTART can be set from other classes in the assembly.
		/// </summary>
		private PictureBox picSTART_Background;
		private ToolStripButton btnFueller;
		/// <summary>
		/// A ComboBox reports SelectedIndex as -1 while nothing is selected, so any code that reads
		/// this box has to allow for that value.
		/// </summary>
		private ComboBox cboSIMULATIONMaschine;
		private Button btnSIMULATIONStepForward;
		private Button btnSIMULATIONStepBack;
		private Button button39;
		private ContextMenuStrip cmnuCAM;
		private ToolStripMenuItem mnuCAMTechno;
		private ToolStripMenuItem cmnuCAMGruppieren;
		private ToolStripButton SB_OPGLZoomTisch;
		private Panel pnlStartTop;
		private Label label3;
		private Panel pnlCADTop;
		private Label label2;
		private Panel pnlStartInfo;
		private GroupBox gbxUserData;
		private Label labStartBenutzerNr;
		private Label labStartBenutzerName;
		private Label labStartBenutzerLizenz;
		private Label labStartAnwendungsname;
		private Label labStartAnwendungsfunktion;
		private PictureBox picInfo;
		private RichTextBox rtbInfo;
		private PictureBox picInfoSmall;
		private Label labStartFirma;
		private ToolStripMenuItem mnuParameterPruefen;
		private ToolStripMenuItem mnuParameterLaden;
		private ToolStripMenuItem mnuParameterEditieren;
		private ToolStripMenuItem mnuOrdnerWaehlen;
		private ToolStripMenuItem mnuImportExport;
		/// <summary>
		/// TaskPane and Expando come from the XPExplorerBar library. Several Expando fields here
		/// are each followed by a ToolStrip, for example expandoCADFang with tosCADFang.
		/// </summary>
		private XPExplorerBar.TaskPane taskPaneCAD;
		private XPExplorerBar.Expando expandoCADStandard;
		private ToolStrip tosCADZeichnen1;
		private XPExplorerBar.Expando expandoCADFang;
		private ToolStrip tosCADFang;
		private XPExplorerBar.Expando expandoCADHilfsmittel;
		private ToolStrip tosCADZeichnen3;
		private ToolStripButton btnCADWerkstueck2;
		private ToolStripButton btnCADHilfslinienEinrichten;
		private ToolStripButton btnCADHilfslinienFangen;
		private XPExplorerBar.Expando expandoCADBearbeitung;
		private ToolStrip tosCADZeichnen2;
		private XPExplorerBar.Expando expandoCADUmwandlung;
		private ToolStrip tosCADUmwandlung;
		private ToolStripButton btnCADAuftrennen;
		private ToolStripButton btnKonturVerfolgen;
		private XPExplorerBar.Expando expandoCADBesonderes;
		private ToolStrip tosCADBesonderes;
		private ToolStripButton btnBesPlatzhalter2;
		private ToolStripButton btnCADPadBahnGenerierung;
		private ToolStripButton btnCADOutlineGenerierung;
		private XPExplorerBar.Expando expandoCAD3D;
		private ToolStrip tosCAD3D;
		private ToolStripButton btnCADPlastischeZoneRechteck;
		private ToolStripButton btnCADPlastischeZoneKreis;
		private ToolStripButton btnCADNeuerSchnitt;
		private ToolStripButton btnCADSchnittBearbeiten;
		private ToolStrip tosExpandoSTL;
		private ToolStripButton btnCAD_STL_Rotate;
		private ToolStripButton btnCAD_STL_Move;
		private ToolStripButton btnCAD_STL_Skale;
		private ToolStripButton btnImportSTL;
		private Panel pnlCAD;
		/// <summary>
		/// This is one of five TaskPane fields in the class, alongside taskPaneCAD,
		/// taskPaneSimulation, taskPaneAusgabe and taskPaneEasyRunSTL. Each is a separate control
		/// with its own contents.
		/// </summary>
		private XPExplorerBar.TaskPane taskPaneStart;
		private XPExplorerBar.Expando expandoStartNew;
		private ToolStrip tosStartNew;
		private XPExplorerBar.Expando expandoStartOld;
		private ToolStrip tosStartLoad;
		private XPExplorerBar.Expando expandoStartSpecial;
		private ToolStrip tosStartSpezial;
		private XPExplorerBar.Expando expandoMaschine;
		/// <summary>
		/// btnProzessStart is one of four Button fields whose names begin with btnProzess, together
		/// with btnProzessCAD, btnProzessSimulation and btnProzessAusgabe. As ordinary Buttons
		/// rather than ToolStripButtons, they can take keyboard focus.
		/// </summary>
		private Button btnProzessStart;
		private Panel pnlStart;
		private ToolStripButton btnSTART_STL;
		private ToolStripButton btnSTARTOeffnenFraesen;
		private ToolStripButton btnSTARTOeffnenDrehen;
		private ToolStripButton btnSTARTOeffnenNCFraesen;
		private ToolStripButton btnSTART_DXF;
		private ToolStripButton btnSTART_HPGL;
		private ToolStripButton btnSTARTNeuFraesen;
		private ToolStripButton btnSTARTNeuDrehen;
		private ToolStripButton btnSTARTNeuNCFraesen;
		private ToolStripButton btnSTARTNeuZeichnung;
		private XPExplorerBar.TaskPane taskPaneSimulation;
		private XPExplorerBar.Expando expandoNC_Code;
		private XPExplorerBar.Expando expandoNC_Statistik;
		private XPExplorerBar.Expando expandoSIM;
		private ToolStrip tosSimulation;
		/// <summary>
		/// The Run and Stop buttons are private, unlike the public btnSIMULATION_OPGL, so only this
		/// form can enable, disable or relabel them.
		/// </summary>
		private ToolStripButton btnSIMULATION_Run;
		private ToolStripButton btnSIMULATION_Stop;
		private Panel pnlSimulation;
		private Panel pnlSimulationTop;
		private XPExplorerBar.TaskPane taskPaneAusgabe;
		private XPExplorerBar.Expando expandoCADDokumentation;
		private ToolStrip tosDokumentation;
		private ToolStripButton btnCADDateiname;
		private ToolStripButton btnCADBearbeiter;
		private ToolStripButton btnCADBearbeiterLetzteAenderung;
		private ToolStripButton btnCADDatumErstellt;
		private ToolStripButton btnCADDatumLetzteAenderung;
		private ToolStripButton btnCADAktuellesDatum;
		private ToolStripButton btnCADDatumAusdruck;
		private ToolStripButton btnCADGitterFangen;
		private ToolStripButton btnLeerfeld1;
		private Panel pnlNC_Bar;
		private ToolStrip tosNC;
		private ToolStripButton btnNC_Save;
		private ToolStripButton btnNC_SaveAs;
		private GroupBox gboVersion;
		private Label labVersionNr;
		private Label labVersionDatum;
		private Label labVersionNrVal;
		private Label labVersionDatumVal;
		private ToolStripButton btnSTARTNeuDrehenFraesen;
		private ToolStripMenuItem mnuParameterSprache;
		private ToolStripSeparator Separator_11;
		private ToolStripButton btnView3D;
		private ToolStripMenuItem mnuMaschine;
		private ToolStripMenuItem mnuHandsteuerung;
		private ToolStripSeparator toolStripMenuItem8;
		private ToolStripMenuItem bildschirmToolStripMenuItem;
		private ToolStripStatusLabel labHinweispfeil;
		private ToolStripSeparator Separator_15;
		private ToolStripMenuItem btnEntwicklerTests;
		private ToolStripMenuItem mnuLernvideos;
		private ToolStripMenuItem mnuVideo_Bediengrundlagen;
		private ToolStripMenuItem mnuVideo_CADCAM_im_Dialog;
		private XPExplorerBar.Expando expandoCADInformation;
		private ToolStrip tosInfo;
		private ToolStripButton btnCADMessen;
		private ToolStripButton btnCADInformation;
		private ImageList imlProzesskette;
		/// <summary>
		/// A ToolStripSplitButton raises ButtonClick for its main part and opens its drop-down
		/// separately. Of the view items declared next, mnuTopView to mnuBottomView are private,
		/// but mnuUndefView is public.
		/// </summary>
		public ToolStripSplitButton sbtnView;
		private ToolStripMenuItem mnuTopView;
		private ToolStripMenuItem mnuFrontView;
		private ToolStripMenuItem mnuRightView;
		private ToolStripMenuItem mnuISOView;
		private ToolStripMenuItem mnuLeftView;
		private ToolStripMenuItem mnuBackView;
		private ToolStripMenuItem mnuBottomView;
		private ToolStripSeparator toolStripSeparator1;
		private ToolStripTextBox toolStripTextBox1;
		private ToolStripComboBox toolStripComboBox2;
		private ToolStripSplitButton sbtnWerkstueckansicht;
		public ToolStripMenuItem mnuUndefView;
		private XPExplorerBar.Expando expandoCAD1;
		private XPExplorerBar.Expando expandoSideTree;
		/// <summary>
		/// The fields that start with tabpageAblage_ are scattered. _0 to _3 and _5 to _8 are
		/// private and come soon after, _4 comes further down as internal, and _9 and _10 come
		/// later still.
		/// </summary>
		private TabControl tabctrlAblage;
		private TabPage tabPageAblage1;
		private TabPage tabPageAblage2;
		private TabPage tabPageAblage3;
		private TabPage tabPageAblage4;
		private ToolStripComboBox toolStripComboBox1;
		private XPExplorerBar.Expando expandoCADCAM;
		private ToolStrip tosCADCAM;
		private ToolStripButton btnCADCAMWerkstueck;
		/// <summary>
		/// A NumericUpDown holds a decimal Value kept between Minimum and Maximum, so code that
		/// reads it gets a decimal and must convert it for double or int arithmetic.
		/// </summary>
		private NumericUpDown numericUpDown1;
		private ToolStripButton btnToolTipWindow;
		private ToolStripSeparator mnuHelpSplitter_1;
		private ToolStripMenuItem mnuDiaAssistent;
		private ToolStripMenuItem mnuDiaAssistent_CAD_zeichnen_mit_nccad;
		private ToolStripMenuItem mnuDiaAssistent_CAD_Bediengrundlagen;
		private ImageList imlMaschinenICONS;
		/// <summary>
		/// This field has the same name as its type. C# binds HelpProvider.Member to the field when
		/// Member is an instance member and to the type when Member is static.
		/// </summary>
		public HelpProvider HelpProvider;
		private ToolStripMenuItem mnuDiaAssistent_CADCAM_im_Dialog;
		private ToolStripSeparator toolStripMenuItem15;
		private ToolStripMenuItem mnuVideo_CAD_zeichnen_mit_nccad;
		private Label labVerwendungsschluessel;
		private Label labVerwendungsschluesselVal;
		/// <summary>
		/// labStatus2 is private, while labStatus0, labStatus1 and labStatus3 are internal, so only
		/// this form can write to this one.
		/// </summary>
		private ToolStripStatusLabel labStatus2;
		private TabControl tabctrlAblage_2;
		private TabPage tabpageAblage_1;
		private TabPage tabpageAblage_2;
		private TabPage tabpageAblage_3;
		private TabPage tabpageAblage_5;
		private TabPage tabpageAblage_6;
		private TabPage tabpageAblage_7;
		private TabPage tabpageAblage_8;
		private TabPage tabpageAblage_0;
		private ToolStripMenuItem cmnuVerschieben;
		private ToolStripMenuItem cmnuLinienbreite_Mittel;
		private ToolStripMenuItem cmnuLinienbreite_Dick;
		private ToolStripMenuItem cmnuLinienart_Gestrichelt;
		private ToolStripMenuItem cmnuLinienart_Verdeckt;
		private ToolStripMenuItem cmnuRasterEinrichten;
		private ToolStripSeparator toolStripMenuItem34;
		private ToolStripSeparator Separator16;
		/// <summary>
		/// RadioButtons that share a parent container clear each other automatically. The
		/// GroupBoxes gboLinienart and gboLiniendicke, declared further down, are containers that
		/// could split line style and line width into two such sets.
		/// </summary>
		private TabPage tabpageZeichnungsteilLinie;
		private RadioButton rbtnLinestyle_Strichpunkt;
		private RadioButton rbtnLinestyle_Punkt;
		private RadioButton rbtnLinestyle_Mitte;
		private RadioButton rbtnLinestyle_Verdeckt;
		private RadioButton rbtnLinestyle_Gestrichelt;
		private RadioButton rbtnLinewidth_Dick;
		private RadioButton rbtnLinewidth_Mittel;
		private RadioButton rbtnLinewith_Fein;
		private RadioButton rbtnLinestyle_Getrennt;
		private RadioButton rbtnLinestyle_Rand;
		private Label label12;
		private PictureBox pictureBox2;
		private PictureBox pictureBox1;
		private ContextMenuStrip cmnuDateileiste;
		private ToolStripMenuItem cmnuFileClose;
		/// <summary>
		/// Images in an ImageList are reached by index or key. An index past the end of Images
		/// throws ArgumentOutOfRangeException.
		/// </summary>
		private ImageList imlAllgemein;
		private ToolStripMenuItem mnuFensteranordnungStandard;
		private Panel pnlArbeitsflaeche;
		/// <summary>
		/// This split container is public so that the NC editor layout can be changed from outside
		/// the form.
		/// </summary>
		public SplitContainer Splitter_NC_Editor;
		private ToolStripSeparator toolStripSeparator2;
		private ToolStripSeparator toolStripSeparator3;
		private ToolStripButton btnNC_Search;
		public ToolStripButton btnHilfeMaster;
		private XPExplorerBar.Expando expandoCADSymbol;
		private ToolStrip tosCADSymbol;
		private TabPage tabpageContinue;
		private ToolStripMenuItem mnuHelpServicedatei;
		/// <summary>
		/// The tool bar button btnISOView is public, while the menu item mnuISOView is private.
		/// These are two objects, and changing the state of one leaves the other as it was.
		/// </summary>
		public ToolStripButton btnISOView;
		private ToolStripButton btnCADSchraffieren;
		internal ToolStripButton btnCADGravurtextBogenMaxEz;
		private ToolStripButton btnCADMathematischeFunktionen;
		private ToolStripMenuItem mnuParameterBearbeitungseinheiten;
		private ToolStripSeparator mnuDateiSplitter_3;
		private Label labStartBenutzerLeistungsstufe;
		private ToolStripMenuItem handSteuerungStandByToolStripMenuItem1;
		private ToolStripMenuItem handsteuerungMaschineLäuftToolStripMenuItem1;
		private ToolStripButton btnBearbeitenPlatzhalter2;
		/// <summary>
		/// btnUndo is public, while btnRedo near the top of the list is private, so outside code
		/// can reach the undo button only.
		/// </summary>
		public ToolStripButton btnUndo;
		private ToolStripMenuItem mnuParameterCAM_Bez_IO;
		private ToolStripSeparator toolStripSeparator5;
		private ToolStripButton btnHelpNC;
		private ToolStripButton btnHelpProzesskette;
		private ToolStripButton btnDIN_Befehlsliste;
		private ToolStripSeparator toolStripSeparator6;
		/// <summary>
		/// This box is public so that the simulation can write NC lines into it from other classes.
		/// </summary>
		public RichTextBox rtbSIMULATIONNCData;
		/// <summary>
		/// A Windows Forms timer raises Tick on the UI thread, so its handler can touch controls
		/// directly. The cost is that a slow handler blocks the window.
		/// </summary>
		public System.Windows.Forms.Timer tmrToolTipShow;
		private ToolStripButton btnSTARTNeuNCDrehen;
		private ToolStripButton btnSTARTOeffnenNCDrehen;
		/// <summary>
		/// A CheckedListBox keeps a checked state for each item, which can be read through
		/// CheckedItems or GetItemChecked.
		/// </summary>
		private CheckedListBox checkedListBox1;
		/// <summary>
		/// This is a process component kept on the form. It does nothing until it is configured and
		/// started.
		/// </summary>
		private Process process1;
		private ToolStripMenuItem cmnuLinienart_Mitte;
		private ToolStripMenuItem cmnuLinienart_Punkt;
		private ToolStripMenuItem cmnuLinienart_Strichpunkt;
		private ToolStripMenuItem cmnuLinienart_Rand;
		private ToolStripMenuItem cmnuLinienart_Getrennt;
		private ToolStripMenuItem cmnuLinienbreite_Fein;
		private TabControl tabControl1;
		private Label labStartBenutzerAnwendungsversion;
		private ToolStripMenuItem makroLadenToolStripMenuItem;
		private ToolStripSeparator toolStripSeparator7;
		/// <summary>
		/// This is one of four OpenFileDialog fields, with OpenFileDialog, ofdSTL3Dprint and
		/// ofdImport. Each keeps its own Filter and FileName, so settings made on one do not carry
		/// over to another.
		/// </summary>
		private OpenFileDialog ofdMakroLaden;
		/// <summary>
		/// A ToolTip component stores text per control through SetToolTip. ttSTL3Dprint further
		/// down is a second, separate component, so texts set on one are not shown by the other.
		/// </summary>
		private ToolTip ttMakroToolTip;
		private ToolStripButton btnFangenArbeitsbereich;
		private Label labBenutzerName;
		private Label labAnwVersion;
		private Label labLeistungsstufe;
		private Label labBenutzerNr;
		internal ToolStripMenuItem mnuAnsichtWerkstueckBearbeitet;
		internal ToolStripMenuItem mnuAnsichtWerkstueckBearbeitetFin;
		internal ToolStripButton btnTrimmen;
		internal ToolStripButton btnVerlaengern;
		internal ToolStripButton btnTrimmenVerlaengern;
		internal ToolStripButton btnTrimmen2Zeichnungsteile;
		internal ToolStripButton btnVerlaengern2Zeichnungsteile;
		internal TabControl tabctrlProzesskette;
		internal ToolStripButton btnView2D;
		internal ToolStripButton btnCADSkalieren;
		internal ToolStripButton btnCADZeichnungsteilEditieren;
		internal ToolStripButton btnDelete;
		internal ToolStripButton btnCADVerschieben;
		internal ToolStripButton btnCADRotieren;
		internal ToolStripButton btnSpiegelnHoriz;
		internal ToolStripButton btnSpiegelnVerti;
		internal ToolStripButton btnSpiegelnHorizKopie;
		internal ToolStripButton btnSpiegelnVertiKopie;
		internal ToolStripButton btnCADKopieren;
		internal ToolStripButton btnCADGerade;
		internal ToolStripButton btnCADRechteck2P;
		internal ToolStripButton btnCADKreis;
		internal ToolStripButton btnCADBogen;
		internal ToolStripButton btnCADPunkt;
		internal ToolStripButton btnCADLangloch;
		internal ToolStripButton btnCADGravurtextmaxez;
		internal ToolStripButton btnCADGravurtextmaxmz;
		internal ToolStripButton btnCADGravurtextBogen;
		internal ToolStripButton btnCADPolygon;
		internal ToolStripButton btnCADKnotenwerkzeug;
		internal ToolStripButton btnCADPunkteListe;
		internal ToolStripButton btnCADBemassungHorizontal;
		internal ToolStripButton btnCADBemassungVertikal;
		internal ToolStripButton btnCADBemassungSchraeg;
		internal ToolStripButton btnCADBemassungRadius;
		internal ToolStripButton btnCADBemassungWinkel;
		internal ToolStripButton btnCADGewindeAussen;
		/// <summary>
		/// btnMaschine1 to btnMaschine5 are five fixed button fields. A machine list longer than
		/// five would need more fields or the GeladeneMaschinen array declared near the top.
		/// </summary>
		private ToolStrip toolStripMaschine;
		internal ToolStripButton btnMaschine1;
		internal PictureBox picSTART;
		internal ToolStripButton btnCADGewindeInnen;
		internal ToolStripButton btnCADGravurtext;
		/// <summary>
		/// The OpenGL panel is public so that the drawing and simulation helpers can render into
		/// it.
		/// </summary>
		public OpenGLSharp.SceneGraph.OpenGLPanel OpenGLPanel;
		private ToolStripSeparator mnuTrenner2;
		private ToolStripMenuItem mnuCADCAMZeichnungOeffnen;
		private ToolStripMenuItem mnuCNCProgOeffnen;
		private ToolStripMenuItem mnuCADCAMNeu;
		private ToolStripMenuItem mnuNCProgrammNeu;
		private ToolStripMenuItem mnuCADNeu;
		private ToolStripMenuItem mnuServiceFunktionen;
		internal ToolStripButton btnCADAbstechen;
		private ToolStripSeparator toolStripMenuItem2;
		private ToolStripMenuItem seiteEinrichtenToolStripMenuItem;
		private ToolStripMenuItem druckenToolStripMenuItem;
		private ToolStripButton btnCADRasterFang_einrichten;
		/// <summary>
		/// Six language items are public here, and a seventh, mnuLanguage_cz, is declared much
		/// further down. Because each is a field of its own, code that switches one on and the rest
		/// off must name all seven.
		/// </summary>
		public ToolStripMenuItem mnuLanguage_de;
		public ToolStripMenuItem mnuLanguage_en;
		public ToolStripMenuItem mnuLanguage_fr;
		public ToolStripMenuItem mnuLanguage_sp;
		public ToolStripMenuItem mnuLanguage_ru;
		public ToolStripMenuItem mnuLanguage_fin;
		/// <summary>
		/// The warning label and the version limit panel are public, so code outside the assembly
		/// can show, hide or change them.
		/// </summary>
		public Label lblWarnung;
		public Label labVersionstyp_Beschraenkung;
		public ToolStripMenuItem mnuHelpDokumentation;
		public Panel pnl_Versionslimitierung;
		internal ToolStripStatusLabel labStatus3;
		internal ToolStripMenuItem mnuAnsichtWerkstueck;
		internal ToolStripMenuItem mnuAnsichtWerkzeug;
		/// <summary>
		/// A TrackBar's Value always lies between Minimum and Maximum. Setting Value outside that
		/// range throws ArgumentOutOfRangeException, so the range has to be set before the
		/// position.
		/// </summary>
		internal TrackBar trbSIMULATIONPosition;
		/// <summary>
		/// This timer raises Tick on the UI thread, so each simulation step runs between window
		/// messages.
		/// </summary>
		internal System.Windows.Forms.Timer tmrSimulation;
		/// <summary>
		/// Each of panel1 to panel5 is declared just before a GroupBox, which is followed by the
		/// labels that the box shows.
		/// </summary>
		private Panel panel1;
		private GroupBox gboSimulationAbmessungen;
		private Label label35;
		private Label label36;
		private Label label33;
		private Label label34;
		private Label label31;
		private Label label32;
		private Label labWerkstueckabmessungenZ;
		private Label labWerkstueckabmessungenY;
		private Label labWerkstueckabmessungenX;
		private Label label26;
		private Label label20;
		private Label label19;
		private Panel panel2;
		private GroupBox gboSimulationWerkzeuge;
		private Label labWerkzeugwegeEilgang;
		private Label labWerkzeugwegeEilgangTitel;
		private Label labWerkzeugweg;
		private Label labWerkzeugwegeSummeTitel;
		private Panel panel3;
		private GroupBox gboSimulationZeit;
		private Label labFertigungszeit;
		private Panel panel4;
		private GroupBox gboWerkzeugnr;
		/// <summary>
		/// This label and the three macro labels below are public, so their text can be written
		/// from any class.
		/// </summary>
		public Label labWzWNummer;
		private Panel panel5;
		private GroupBox gboMakrosGeladen;
		public Label labMakro3;
		public Label labMakro2;
		public Label labMakro1;
		private ToolStripButton btnSTARTNeuNEbeneFraesen;
		internal ToolStripStatusLabel labStatus1;
		internal TabPage tabpageCAD;
		internal ToolStripStatusLabel labStatus0;
		internal ToolStripButton btnCADKonstruktionspunktFangen;
		internal TabPage tabpageSIMULATION;
		internal TabPage tabpageAUSGABE;
		internal TabPage tabpageSTART;
		internal ToolStripMenuItem mnuAnsichtWerkzeugwege;
		internal ToolStripMenuItem mnuBildschirm1024x768;
		internal ToolStripMenuItem mnuAnsichtArbeitsplatte;
		internal ToolStripMenuItem mnuAnsichtDrehfutter;
		internal ToolStripButton btnCADGitterAnzeigen;
		internal ToolStripButton btnAbrunden;
		internal ToolStripButton btnAbrundenSelektiv;
		internal ToolStripButton btnFasen;
		internal ToolStripButton btnFasenSelektiv;
		/// <summary>
		/// SB_OPGL_Zoom is internal, which makes it reachable within the assembly, unlike the
		/// private SB_OPGLZoomAllObjekts and SB_OPGLZoomTisch.
		/// </summary>
		internal ToolStripButton SB_OPGL_Zoom;
		internal ToolStripMenuItem mnuAnsichtWerkstueckUnbearbeitet;
		private ToolStripMenuItem mnuImport;
		private ToolStripMenuItem mnuDXF;
		private Label label7;
		private ToolStripButton btnSIMULATION_Aktualisieren;
		private Button btnProzessCAD;
		private ToolStripMenuItem mnuDateiSchliessen;
		private ToolStripMenuItem mnuNCCodeGenerierung;
		internal ToolStripButton btnCADAusspannposition;
		public ToolStripSeparator mnuHelpSplitter_4;
		/// <summary>
		/// This timer also runs on the UI thread, which lets the snapping logic read the controls
		/// without locking.
		/// </summary>
		private System.Windows.Forms.Timer tmrMouseFang;
		/// <summary>
		/// The three buttons end in klein, mittel and gross, the same suffixes as the search size
		/// constants at the top. The buttons themselves hold no bit values.
		/// </summary>
		internal ToolStripButton btnCADFangdistanz_klein;
		internal ToolStripButton btnCADFangdistanz_mittel;
		internal ToolStripButton btnCADFangdistanz_gross;
		internal ToolStripButton btnKreisfoermigAnordnen;
		private ToolStripButton btnPlatzhalter1;
		private ToolStripButton btnPlatzhalter2;
		internal ToolStripButton btnCADHilfslinienAnzeigen;
		private ToolStripButton btnBearbeitenPlatzhalter1;
		internal ToolStripButton btnCADSymbolSpeichern;
		/// <summary>
		/// This is one of four SaveFileDialog fields, with sfdSpeichernUnter, saveFileDialog1 and
		/// sfdSTL3Dprint. Like HelpProvider it shares its name with its type, and unlike the public
		/// OpenFileDialog field it is internal.
		/// </summary>
		internal SaveFileDialog SaveFileDialog;
		public OpenFileDialog OpenFileDialog;
		internal ToolStripButton btnCADSymbolLaden;
		private XPExplorerBar.Expando expandoSimCAM;
		private ToolStrip toolStrip2;
		private ToolStripButton btnSimWerkstueck;
		private TabControl tabctrlAblage1;
		private ToolStripButton btnCAD_STL_Info;
		internal ToolStripButton btnCADSymbolAufloesen;
		internal ToolStripButton btnMaschine2;
		internal ToolStripButton btnMaschine3;
		internal ToolStripButton btnMaschine4;
		internal ToolStripButton btnMaschine5;
		private ToolStripLabel labZeileSpalteNr;
		internal ToolStripButton btnCADSTL;
		private ToolStripSeparator toolStripSeparator8;
		private XPExplorerBar.Expando expandoCADDrehenUndFraesen;
		internal ToolStripMenuItem cmnuLinienart;
		internal GroupBox gboLinienart;
		internal ToolStripMenuItem cmnuLinienbreite;
		internal ToolStripMenuItem cmnuLinienart_Ausgezogen;
		internal GroupBox gboLiniendicke;
		internal RadioButton rbtnLinestyle_Ausgezogen;
		internal ToolStripButton btnCADBezugspunkt;
		internal ToolStripButton btnCADKonvertierung;
		private ToolStrip tosCADDrehenUndFraesen;
		internal ToolStripButton btnCADGewindeDrehenFraesen;
		private XPExplorerBar.TaskPane taskPaneEasyRunSTL;
		private XPExplorerBar.Expando expandoBearbeitungsdaten;
		internal Label lblMaterial;
		private Button btnEditierenBearbeitungsdaten;
		private XPExplorerBar.Expando expandoEasySTLInfo;
		private Button btnSTLDatenEditieren;
		internal Label lblRotZ;
		internal Label lblRotY;
		internal Label lblRotX;
		internal Label lblRotieren;
		internal Label lblZLaenge;
		internal Label lblZMax;
		internal Label lblZMin;
		internal Label lblYLaenge;
		internal Label lblYMax;
		internal Label lblYMin;
		internal Label lblXLaenge;
		internal Label lblXMax;
		internal Label lblXMin;
		internal Label lblLaenge;
		internal Label lblY;
		internal Label lblX;
		internal Label lblMin;
		internal Label lblMax;
		internal Label lblZ;
		internal XPExplorerBar.Expando expandoCADSTL;
		/// <summary>
		/// TabControl.SelectedIndex is -1 when the control has no pages, so code that reads this
		/// internal tab control must allow for that value.
		/// </summary>
		internal TabControl tabctrlFiles;
		private ToolStripButton btnSTARTEasyRunSTL;
		internal Label lblWerkzSchlichten;
		internal Label lblWerkSchruppen;
		internal Panel pnlSIMULATIONSteuerung;
		internal TabPage tabpageAblage_4;
		internal Label lblMaterial1;
		internal Label lblSchlichten;
		internal Label lblSchruppen;
		internal ToolStripButton btnSchruppen1;
		internal ToolStripButton btnSchlichten1;
		internal ToolStripButton btnSchlichten2;
		private ToolStripButton btnZurueck;
		private ToolStripButton btnWeiter;
		private XPExplorerBar.Expando expandoArbeitsmodus;
		private Button btnArbeitsmodusEditieren;
		private XPExplorerBar.Expando expandoBearbeitungsart;
		private Button btnBearbArtEditieren;
		internal Label lblArbeitsmodus1;
		internal Label lblArbeitsmodus;
		internal Label lblBearbeitungsart1;
		internal Label lblBearbeitungsart;
		private Panel pnlAusgabeTop;
		private Button btnProzessAusgabe;
		private Panel pnlAusgabe;
		private Button btnProzessSimulation;
		internal ToolStripButton btnSchruppen2;
		internal ToolStripButton btnSchruppen3;
		internal ToolStripButton btnSchruppen4;
		internal ToolStripButton btnSchlichten3;
		internal ToolStripButton btnSchlichten4;
		private XPExplorerBar.Expando expandoBearbeitungsBedingungen;
		private Button btnBearbBedEditieren;
		internal Label lblBearbeitungGegenlagerseite1;
		internal Label lblBearbeitungGegenlagerseite;
		internal Label lblBearbeitungszoneZ;
		internal Label lblRohkoerperZ;
		internal Label lblBearbeitungszoneY;
		internal Label lblRohkoerperY;
		internal Label lblBearbeitungSpannseite1;
		internal Label lblBearbeitungszoneX;
		internal Label lblRohkoerperX;
		internal Label lblBearbeitungSpannseite;
		internal Label lblBearbBedY;
		internal Label lblBearbBedX;
		internal Label lblRohkoerper;
		internal Label lblBearbeitungszone;
		internal Label lblBearbBedZ;
		private ToolStripSeparator toolStripMenuItem11;
		private ToolStripMenuItem mnuLizenzdatenEingeben;
		private ToolStripMenuItem developerToolStripMenuItem;
		internal ToolStripButton btnCADKonturVerfolgen;
		internal ToolStripButton btnCADVerduennen;
		private ToolStripButton btnUmwandlungPlatzhalter1;
		private ToolStripButton btnUmwandlungPlatzhalter2;
		public ToolStripButton btnSIMULATION_OPGL;
		private ToolStripMenuItem mnuGcode;
		private ToolStripMenuItem mnuParameterSpeichernUnter;
		private SaveFileDialog sfdSpeichernUnter;
		private TabPage tabpageAblage_9;
		private TabControl tabctrlAblageDrucken;
		private TabPage tabPageSTLLaden;
		private Panel panelSTL;
		private TabPage tabPageIniLaden;
		private Panel panelIniLaden;
		private TabPage tabPageKonvertierung;
		private Panel panelKonvertierung;
		internal TabPage tabpageAssistent;
		private Button btnAssistent;
		private GroupBox gbxAssistent;
		private ToolStripButton btnSTARTNeuDrucken;
		private ToolStripButton btnSTARTOeffnenFertigeDruckdatei;
		private ToolStripButton btnSTARTOeffnenServicedatei;
		private ToolStripMenuItem sTL3DprintToolStripMenuItem;
		private OpenFileDialog ofdSTL3Dprint;
		private ToolTip ttSTL3Dprint;
		private SaveFileDialog saveFileDialog1;
		private GroupBox gbxButtonDrucken;
		/// <summary>
		/// The three assistant navigation buttons are internal, so other classes in the assembly
		/// can enable or disable them as the steps change.
		/// </summary>
		internal Button btnWeiterAssistent;
		internal Button btnAbbrechenAssistent;
		internal Button btnZurueckAssistent;
		private SaveFileDialog sfdSTL3Dprint;
		private GroupBox gbxIniLaden1;
		private RichTextBox rtbIniSTL1;
		private GroupBox gbxIniladen2;
		private RichTextBox rtbIniSTL2;
		private GroupBox gbxSTLLaden;
		private RichTextBox rtbDruckvorbereitung;
		private GroupBox gbxKonvertierung;
		private RichTextBox rtbKonvertierung;
		private GroupBox gbxKonfigSlicer;
		private Panel pnlKonfig;
		/// <summary>
		/// Five radio buttons follow pnlKonfig. If they share that panel as their parent, checking
		/// one clears the other four.
		/// </summary>
		private RadioButton rbtnKonfigIndividual;
		internal Button btnSlicerKonfigDatei;
		private RadioButton rbtnKonfig4;
		private RadioButton rbtnKonfig3;
		private RadioButton rbtnKonfig2;
		private RadioButton rbtnKonfig1;
		private ImageList imlProzessketteGross;
		internal ToolStripButton btnCADZahnradInnenverzahnt;
		internal ToolStripButton btnCADZahnradAussenverzahnt;
		internal ToolStripButton btnCADZahnstange;
		private TabPage tabpageAblage_10;
		private TabControl tabctrlAblageSTLMoWo;
		private TabPage tabPageAusgabeFormat;
		private Panel pnlQuickNSimpleAusgabeFormat;
		private GroupBox gbxQuickNSimpleArbeitsmodus;
		private TabPage tabPageSTLNeuLaden;
		private Panel pnlQuickNSimpleSTL;
		private GroupBox gbxMoWoSTLLaden;
		private RichTextBox rtbMoWoSTLLaden;
		private TabPage tabPageBauteil;
		private Panel pnlQuickNSimpleBauteil;
		private GroupBox gbxLageGroesse;
		private GroupBox gbxBearbeitungsart;
		private TabPage tabPageBearbeitung;
		private TabPage tabPageBearbBedingungenAbmessungen;
		private Panel panel8;
		private Label lblGrad;
		private Label lblTiefe0;
		private Panel pnlQuickSimpleBearbeitungsart;
		private Panel panel11;
		/// <summary>
		/// TextBox.Text is always a string, so the rotation values typed here have to be parsed,
		/// and that parsing must cope with empty or malformed input.
		/// </summary>
		internal TextBox txtRotierenZ;
		internal TextBox txtRotierenY;
		internal TextBox txtRotierenX;
		internal Label lblRotierenZ;
		internal Label lblRotierenY;
		internal Label lblRotierenX;
		internal Label labCADObjekteditUnit2;
		internal Label labCADObjekteditUnit1;
		internal Label labCADObjekteditUnit3;
		private Panel pnlMoWoBearbeitungsdaten;
		private GroupBox gbxMaterial;
		private Panel panel13;
		private GroupBox gbxWerkzeuge;
		private Panel panel14;
		private Label lblSchlichtenWerkz;
		internal ComboBox cboToolSchlichten;
		private Label lblSchruppenWerkz;
		internal ComboBox cboToolSchruppen;
		private Panel pnlMoWoBearbeitungsbedingungen;
		private GroupBox gbxZuschlag;
		private Panel panel16;
		private GroupBox gbxSTLkoerper;
		private Panel panel17;
		internal Label label17;
		internal Label label14;
		internal Label label13;
		private GroupBox gbxRohkoerper;
		private Panel panel18;
		/// <summary>
		/// Only Y and Z of the blank size are TextBoxes. lblRohteilX further down is a Label, so
		/// the X value cannot be typed in.
		/// </summary>
		internal TextBox tbxRohteilZ;
		internal TextBox tbxRohteilY;
		internal Label label11;
		internal Label label15;
		internal Label label16;
		internal Label lblLinks;
		internal Label lblRechts;
		internal Label lblSeiteFreistellen;
		internal TextBox tbxStegGegenX;
		internal TextBox tbxStegSpannX;
		internal Label label21;
		internal Label label40;
		internal Label lblStegSpannbereich;
		internal TextBox tbxStegGegenY;
		internal TextBox tbxStegSpannY;
		internal Label label18;
		internal Label label22;
		internal TextBox tbxGegenlagerbereich;
		internal TextBox tbxSpannbereich;
		internal Label label23;
		internal Label label24;
		internal Label lblSpannbereich;
		internal Label label27;
		internal Label label28;
		private GroupBox groupBox6;
		private Panel panel7;
		private PictureBox pbxBearbBedingungen;
		internal Button btnQuickNSimpleSpeichern;
		internal Label lblRotierenQuick;
		internal Label lblMaschinenbauteil;
		internal Label lblFreiformteil;
		internal Label lblSkalieren;
		internal TextBox txtSkalieren;
		internal Label lblDateiWerkstueck;
		internal Button btnQuickNSimpleAnwenden;
		internal TextBox tbxStegGegenZ;
		internal TextBox tbxStegSpannZ;
		internal Label label39;
		internal CheckBox chkSeiteGegenFreistellen;
		internal CheckBox chkSeiteSpannFreistellen;
		internal CheckBox chkStegGegen;
		internal CheckBox chkStegSpann;
		internal Label lblRohteilX;
		/// <summary>
		/// Four angle checkboxes are declared next to four depth boxes, txtTiefe0 to txtTiefe270.
		/// CheckBoxes are not exclusive, so any number of them can be checked at once.
		/// </summary>
		internal CheckBox chk270Grad;
		internal CheckBox chk180Grad;
		internal CheckBox chk90Grad;
		internal CheckBox chkNullGrad;
		internal TextBox txtTiefe180;
		internal TextBox txtTiefe90;
		internal TextBox txtTiefe0;
		internal TextBox txtTiefe270;
		internal Label lblSTLkoerperY;
		internal Label lblSTLkoerperX;
		internal Label lblSTLkoerperZ;
		/// <summary>
		/// These radio buttons form two pairs and one set of three by name. Which of them actually
		/// exclude each other depends only on which parent container each one is placed in.
		/// </summary>
		internal RadioButton rbtnMaschinenbauteil;
		internal RadioButton rbtnFreiformteil;
		internal RadioButton rbtn4Achsen;
		internal RadioButton rbtn3Achsen;
		internal RadioButton rbtnMittel;
		internal RadioButton rbtnHart;
		internal RadioButton rbtnWeich;
		internal CheckBox chkZuschlag;
		internal PictureBox picMaschinenbauteil;
		internal PictureBox picFreiformteteil;
		internal PictureBox picRotieren;
		internal PictureBox picweich;
		internal PictureBox picHart;
		internal PictureBox picMittel;
		internal PictureBox picWerkzeuge;
		private TabPage tabPageDruckenLageGroesse;
		private Panel panelDruckenLage;
		private GroupBox gbxDruckenLageGroesse;
		private Panel panel10;
		internal Button btnDruckenAnwenden;
		/// <summary>
		/// These print-side controls are separate objects from txtSkalieren and txtRotierenX to
		/// txtRotierenZ, so a value typed in one set does not appear in the other.
		/// </summary>
		internal TextBox txtDruckenSkalieren;
		internal Label lblDruckenDateiwerkstueck;
		internal Label lblDruckenSkalieren;
		internal Label lblDruckenRotieren;
		internal TextBox txtDruckenRotierenZ;
		internal TextBox txtDruckenRotierenY;
		internal TextBox txtDruckenRotierenX;
		internal Label label42;
		internal Label label43;
		internal Label label44;
		internal Label label45;
		internal Label label46;
		internal Label label47;
		internal PictureBox picDruckenRotieren;
		private Label lblSpeichernWeiter;
		private GroupBox gbxMMDos;
		private Panel panel6;
		/// <summary>
		/// The eight checkboxes chkDosRelVorher1 to chkDosRelVorher8 are declared out of order,
		/// with 7 and 6 further down. Code that handles all of them has to list all eight by name.
		/// </summary>
		internal CheckBox chkDosRelVorher8;
		internal CheckBox chkDosRelVorher5;
		internal CheckBox chkDosRelVorher4;
		internal CheckBox chkDosRelVorher3;
		internal CheckBox chkDosRelVorher2;
		internal CheckBox chkDosRelVorher1;
		internal Label lblDosRelais;
		internal TextBox txtDWarteZeitQS;
		internal Label lblIntervallzeitAUS;
		internal Label lblUnitMMDosieren2;
		internal TextBox txtDosierZeitQS;
		internal Label lblIntervallzeitEIN;
		internal Label lblUnitMMDosieren1;
		internal Label label29;
		internal CheckBox chkDosRelVorher7;
		internal CheckBox chkDosRelVorher6;
		private ToolStripMenuItem mnuHPGL;
		private ToolStripButton btnUmwandlungPlatzhalter3;
		/// <summary>
		/// A second set of min, max and length labels mirrors lblXMin to lblZLaenge above. Updating
		/// one set leaves the other unchanged.
		/// </summary>
		internal Label lblZLaengePrint;
		internal Label lblZMaxPrint;
		internal Label lblZMinPrint;
		internal Label lblYLaengePrint;
		internal Label lblYMaxPrint;
		internal Label lblYMinPrint;
		internal Label lblXLaengePrint;
		internal Label lblXMaxPrint;
		internal Label lblXMinPrint;
		internal Label lblLaengePrint;
		internal Label lblYPrint;
		internal Label lblXPrint;
		internal Label lblMinPrint;
		internal Label lblMaxPrint;
		internal Label lblZPrint;
		internal ToolStripButton btnCADGewinde;
		private ToolStripButton btnBesPlatzhalter3;
		private ToolStripButton btnBesPlatzhalter1;
		private ToolStripMenuItem mnuHelpHome;
		private ToolStripMenuItem mnuHelpUpdate;
		internal ToolStripButton btnCADTangente;
		internal ToolStripButton btnCADTangente_Aussen;
		internal ToolStripButton btnCADTangente_Innen;
		private XPExplorerBar.Expando expandoRalraTianing;
		private ToolStrip tosRalraTianing;
		private ToolStripButton btnNeuesScanProjekt;
		private ToolStripButton btnScanProjektOeffnen;
		private XPExplorerBar.Expando expandoContourAndBody;
		private ToolStrip tosContourAndBody;
		private ToolStripButton btnScanProjektBearbeiten;
		private ToolStripButton btnKonturZeichnenNeu;
		private ToolStripButton btnScanergebnisLaden;
		private ToolStripMenuItem bildToolStripMenuItem;
		private ToolStripMenuItem mnuHelpUpdateOEM;
		internal ToolStripButton btnCADZeichenpapier;
		internal ToolStripButton btnCADStauchenStrecken;
		internal ToolStripButton btnKurveInterpolation;
		internal ToolStripButton btnKurveApproximation;
		internal ToolStripButton btnD3DPolygon;
		private ToolStripButton btnPlatzhalter3;
		private ToolStripButton btnPlatzhalter4;
		private ToolStripButton btnLeerfeld3;
		private ToolStripButton btnLeerfeld2;
		private ToolStripButton btnBearbeitenPlatzhalter3;
		private ToolStripButton btnBearbeitenPlatzhalter4;
		internal ToolStripButton btnNC_Editor_oeffnen;
		private ToolStripMenuItem mnuCADEinstellungen;
		internal ToolStripButton btnCADEllipse;
		private ToolStripMenuItem mnuImportOberflaechenDatei;
		private OpenFileDialog ofdImport;
		private ToolStripButton btnUmwandlungPlatzhalter4;
		private ToolStripButton btnSTARTOeffnenLernprog;
		/// <summary>
		/// btnDeleteLast is internal, like btnDelete, so other classes in the assembly can change
		/// both.
		/// </summary>
		internal ToolStripButton btnDeleteLast;
		internal ToolStripMenuItem maschinenauswahlToolStripMenuItem;
		internal ToolStripMenuItem mnuParameterMaschinenmodell;
		internal ToolStripMenuItem parameterAssistentToolStripMenuItem;
		private ToolStripButton btnSTARTRotSTL;
		internal Label lblInfoBearbeitungsart;
		private ToolStripSeparator toolStripSeparator4;
		internal ToolStripMenuItem mnuAnsichtWNP;
		private ToolStripMenuItem mnuComPortSuchen;
		private ToolStripMenuItem registrierungToolStripMenuItem;
		private ToolStripMenuItem zurRegistrierungToolStripMenuItem;
		private ToolStripMenuItem registrierungEingebenAnzeigenToolStripMenuItem;
		private Label lblRegCode;
		private Label lblRegCodeValue;
		private ToolStripMenuItem tsmStartTestRoutine;
		private ToolStripMenuItem mnuExport;
		private ToolStripMenuItem mnuExportDXF;
		private ToolStripSeparator toolStripMenuItem3;
		private ToolStripMenuItem infoToolStripMenuItem;
		private ToolStripMenuItem batchVerarbeitungToolStripMenuItem;
		private ToolStripButton btnCASDokuLeer1;
		private ToolStripButton btnCADDokuLeer2;
		private ToolStripButton btnCADDokuLeer3;
		private ToolStripButton btnCADDokuLeer4;
		private ToolStripButton btnCADDokuLeer5;
		internal ToolStripButton btnCadBeschriftugMaxEz;
		internal ToolStripButton btnCADBeschriftungMaxMz;
		private ToolStripButton btnAbtasten;
		private ToolStripButton btnNC_SaveLanrabex;
		private ToolStripMenuItem wzWDatenToolStripMenuItem;
		private ToolStripMenuItem mBHMIToolStripMenuItem;
		/// <summary>
		/// mnuLanguage_cz is public like the other six language items, even though it is declared
		/// far from them.
		/// </summary>
		public ToolStripMenuItem mnuLanguage_cz;
		private ToolStripMenuItem updatePruefenToolStripMenuItem;
		internal ToolStripMenuItem mnuMakros;
		internal ToolStripMenuItem mnuMakroLaden;
		internal ToolStripMenuItem mnuMakroProjekt;
		internal ToolStripMenuItem makroEinstellungenToolStripMenuItem;
		private Label labStartAnwendungsnameSuffix;
		private ToolStripButton btnNC_SearchInProgram;
		internal ToolStripButton btnCAD_NCpunkt;
		private ToolStripMenuItem wzKorrToolStripMenuItem;
		private ToolStripMenuItem wzLWizardToolStripMenuItem;
		private ToolStripSeparator toolStripMenuItem4;
		private ToolStripMenuItem wNPTabelleÖffnenToolStripMenuItem;
		private ToolStripButton btnSTARTNeuCAD2D;
		private Panel pnlCAD2D;
		/// <summary>
		/// lblDeveloper is public, so any class can show or hide it.
		/// </summary>
		public Label lblDeveloper;
		private ToolStripMenuItem krBgInterpolToolStripMenuItem;
		private ToolStripMenuItem kreisbogeninterpolationToolStripMenuItem;
		private ToolStripMenuItem umzugshelferToolStripMenuItem;
		/// <summary>
		/// This is the last control field. Like the other menu items around it, it is private and
		/// can be reached only from inside frmMaster.
		/// </summary>
		private ToolStripMenuItem fraesMassstabToolStripMenuItem;
		#endregion Steuerelemente

    }//class

}//namespace
