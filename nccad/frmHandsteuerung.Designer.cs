using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
namespace nccad
{
    [global::Microsoft.VisualBasic.CompilerServices.DesignerGenerated()]
    public partial class frmHandsteuerung : Form
    {

        // Das Formular überschreibt den Löschvorgang, um die Komponentenliste zu bereinigen.
        [System.Diagnostics.DebuggerNonUserCode()]
        protected override void Dispose(bool disposing)
        {
            try
            {
                if (disposing && components != null)
                {
                    components.Dispose();
                }
            }
            finally
            {
                base.Dispose(disposing);
            }
        }

        [System.Diagnostics.DebuggerNonUserCode()]
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            var resources = new ComponentResourceManager(typeof(frmHandsteuerung));
            pnlHandsteuerung = new Panel();
            pnlHandsteuerung.MouseMove += new MouseEventHandler(pnlHandsteuerung_MouseMove);
            pnlHandsteuerung.MouseClick += new MouseEventHandler(frmHandsteuerung_MousePreview);
            pnlHandsteuerung1 = new Panel();
            pnlHandsteuerung1.MouseMove += new MouseEventHandler(pnlHandsteuerung_MouseMove);
            pnlHandsteuerung1.MouseClick += new MouseEventHandler(frmHandsteuerung_MousePreview);
            btnLookAhead = new Button();
            btnLookAhead.Click += new EventHandler(btnLookAhead_Click);
            btnTouchScreen = new Button();
            btnTouchScreen.Click += new EventHandler(btnTouchScreen_Click);
            gbxWzWechsel = new GroupBox();
            lblWzV_WzAktivAnzeige2 = new Label();
            lblWzV_WzWechselnAuf = new Label();
            lblWzV_WzNachher = new Label();
            lblWzV_WzVorher = new Label();
            lblWzV_WzAktiv = new Label();
            lblWzV_WzNachherAnzeige = new Label();
            lblWzV_WzVorherAnzeige = new Label();
            lblWzV_WzSoll = new Label();
            btnFortsetzen = new Button();
            btnFortsetzen.Click += new EventHandler(btnFortsetzen_Click);
            gbxAusgabe = new GroupBox();
            lblDoutAchsen = new Label();
            lblDoutRelais = new Label();
            lblRelais = new Label();
            rbtnDoutAchsen = new RadioButton();
            rbtnDoutAchsen.CheckedChanged += new EventHandler(rbtnDoutAchsen_CheckedChanged);
            rbtnDoutRelais = new RadioButton();
            rbtnDoutRelais.CheckedChanged += new EventHandler(rbtnDoutRelais_CheckedChanged);
            rbtnRelais = new RadioButton();
            rbtnRelais.CheckedChanged += new EventHandler(rbtnRelais_CheckedChanged);
            gbxRelais = new GroupBox();
            lblRelais7 = new Label();
            lblRelais7.DoubleClick += new EventHandler(lblRelais_DoubleClick);
            cboAUSGABEIO7 = new CheckBox();
            cboAUSGABEIO7.CheckedChanged += new EventHandler(cboAUSGABEIO_CheckedChanged);
            lblRelais6 = new Label();
            lblRelais6.DoubleClick += new EventHandler(lblRelais_DoubleClick);
            cboAUSGABEIO6 = new CheckBox();
            cboAUSGABEIO6.CheckedChanged += new EventHandler(cboAUSGABEIO_CheckedChanged);
            lblRelais5 = new Label();
            lblRelais5.DoubleClick += new EventHandler(lblRelais_DoubleClick);
            cboAUSGABEIO5 = new CheckBox();
            cboAUSGABEIO5.CheckedChanged += new EventHandler(cboAUSGABEIO_CheckedChanged);
            lblRelais8 = new Label();
            lblRelais8.DoubleClick += new EventHandler(lblRelais_DoubleClick);
            lblRelais4 = new Label();
            lblRelais4.DoubleClick += new EventHandler(lblRelais_DoubleClick);
            lblRelais3 = new Label();
            lblRelais3.DoubleClick += new EventHandler(lblRelais_DoubleClick);
            lblRelais2 = new Label();
            lblRelais2.DoubleClick += new EventHandler(lblRelais_DoubleClick);
            lblRelais1 = new Label();
            lblRelais1.DoubleClick += new EventHandler(lblRelais_DoubleClick);
            cboAUSGABEIO8 = new CheckBox();
            cboAUSGABEIO8.CheckedChanged += new EventHandler(cboAUSGABEIO_CheckedChanged);
            cboAUSGABEIO4 = new CheckBox();
            cboAUSGABEIO4.CheckedChanged += new EventHandler(cboAUSGABEIO_CheckedChanged);
            cboAUSGABEIO3 = new CheckBox();
            cboAUSGABEIO3.CheckedChanged += new EventHandler(cboAUSGABEIO_CheckedChanged);
            cboAUSGABEIO2 = new CheckBox();
            cboAUSGABEIO2.CheckedChanged += new EventHandler(cboAUSGABEIO_CheckedChanged);
            cboAUSGABEIO1 = new CheckBox();
            cboAUSGABEIO1.CheckedChanged += new EventHandler(cboAUSGABEIO_CheckedChanged);
            btnHilfe = new Button();
            btnHilfe.Click += new EventHandler(btnHilfe_Click);
            btnNCBef = new Button();
            btnNCBef.Click += new EventHandler(btnNCBef_Click);
            gbxAktEinstellungen = new GroupBox();
            lblSpoolerAktiv = new Label();
            lblZeitEinheit = new Label();
            label9 = new Label();
            lblFmmin = new Label();
            lblFaktivmmin = new Label();
            lblSchleife = new Label();
            lblProgrammZeile = new Label();
            lblProgrammZeileAnzeige = new Label();
            lblTMRaWert = new Label();
            lblWzV_WzAktivAnzeige = new Label();
            lblTMRaWertIst = new Label();
            lblAktiveEbene = new Label();
            lblG24zaehler = new Label();
            lblAktiveEbeneAnzeige = new Label();
            lblFmms = new Label();
            lblWNP = new Label();
            lblBezModus = new Label();
            lblWNPBezeichnung = new Label();
            lblWNPNummer = new Label();
            btnWNPminus = new Button();
            lblZeitAktiv = new Label();
            btnWNPplus = new Button();
            lblZeit = new Label();
            lblBezModusAktiv = new Label();
            lblVorschubEinheit = new Label();
            lblVorschubAktiv = new Label();
            lblFist = new Label();
            lblF = new Label();
            lblFaktiv = new Label();
            btnMakro = new Button();
            btnAUSGABEEnde = new Button();
            gbxAUSGABEDirekteingabe = new GroupBox();
            btnAusgabeDirektDelete = new Button();
            btnAusgabeDirektOK = new Button();
            COB_Direkteingabe = new ComboBox();
            btnLadeToolsDatei = new Button();
            gbxAUSGABECAchse = new GroupBox();
            LAB_DrehzahlUnit = new Label();
            LAB_PosUnit = new Label();
            LAB_Drehzahl = new Label();
            LAB_Position = new Label();
            TBO_SpindlePos = new TextBox();
            TBO_SpindleRPM = new TextBox();
            cboAUSGABECAchse = new CheckBox();
            rbtnAUSGABECAchseLeft = new RadioButton();
            rbtnAUSGABECAchseRight = new RadioButton();
            gbxAUSGABEWerte = new GroupBox();
            pnlKoord3 = new Panel();
            lblKoordWert3 = new Label();
            lblKoordName3 = new Label();
            pnlKoord5 = new Panel();
            lblKoordWert5 = new Label();
            lblKoordName5 = new Label();
            pnlKoord4 = new Panel();
            lblKoordWert4 = new Label();
            lblKoordName4 = new Label();
            pnlKoord2 = new Panel();
            lblKoordWert2 = new Label();
            lblKoordName2 = new Label();
            pnlKoord1 = new Panel();
            lblKoordWert1 = new Label();
            lblKoordName1 = new Label();
            pnlKoord0 = new Panel();
            lblKoordWert0 = new Label();
            lblKoordName0 = new Label();
            gbxAUSGABESpannungen = new GroupBox();
            trbSpannung = new TrackBar();
            lblSpannungEinheit = new Label();
            lblSpannung1Einheit = new Label();
            TBO_Voltage1 = new TextBox();
            TBO_Voltage0 = new TextBox();
            lblSpannung2 = new Label();
            lblSpannung1 = new Label();
            lblSpannung2Bez = new Label();
            lblSpannung1Bez = new Label();
            gbxAUSGABEAutomation = new GroupBox();
            btnTest = new Button();
            btnToolMeasure = new Button();
            btnStromlosHPCAchse = new Button();
            btnAUSGABETeach = new Button();
            btnAUSGABE_Start = new Button();
            btnNullpunkttabelle = new Button();
            btnAUSGABEMNP = new Button();
            btnAUSGABEAusspann = new Button();
            btnAUSGABEWNP = new Button();
            CBO_Handrad = new CheckBox();
            gbxAUSGABEHandbedienung = new GroupBox();
            pnlMakrohelfer = new Panel();
            gbxMakrohelfer = new GroupBox();
            tbxMakroParameter = new TextBox();
            label2 = new Label();
            btnMakroUebernehmen = new Button();
            label1 = new Label();
            RBU_SchrittWeite_sehrkurz = new RadioButton();
            btnAUSGABEXMinus = new Button();
            btnAUSGABEZPlus = new Button();
            btnAUSGABEYPlus = new Button();
            btnAUSGABEXPlus = new Button();
            btnAntastYPlus = new Button();
            btnAntastXPlus = new Button();
            btnAntastYMinus = new Button();
            btnAntastXMinus = new Button();
            btnAntastZMinus = new Button();
            RBU_SchrittWeite_stetig = new RadioButton();
            RBU_SchrittWeite_lang = new RadioButton();
            RBU_SchrittWeite_mittel = new RadioButton();
            RBU_SchrittWeite_kurz = new RadioButton();
            lblRueckzugUnit = new Label();
            lblRueckzug = new Label();
            lblAntastUnit = new Label();
            lblAntast = new Label();
            TBO_Rueckzug = new TextBox();
            TBO_AntastDurchmesser = new TextBox();
            btnAUSGABEStop = new Button();
            btnAUSGABERueckZug = new Button();
            btnAUSGABEAntastWahl = new Button();
            btnAUSGABEZMinus = new Button();
            btnAUSGABEYMinus = new Button();
            pboFraesen = new PictureBox();
            btnAUSGABEUMinus = new Button();
            btnAUSGABEUPlus = new Button();
            btnAUSGABECMinus = new Button();
            btnAUSGABECPlus = new Button();
            btnAUSGABEBMinus = new Button();
            btnAUSGABEBPlus = new Button();
            btnAUSGABEAMinus = new Button();
            btnAUSGABEAPlus = new Button();
            GBO_Meldung = new GroupBox();
            LAB_CNC0 = new Label();
            BUT_KosyF8 = new Button();
            BUT_KosyF7 = new Button();
            BUT_KosyF6 = new Button();
            BUT_KosyF5 = new Button();
            LAB_Lauf = new Label();
            LAB_Einzel = new Label();
            LAB_CNC2 = new Label();
            LAB_CNC1 = new Label();
            gbxExtruder = new GroupBox();
            lblFilament = new Label();
            lblHeizungen = new Label();
            btnForward = new Button();
            btnBackward = new Button();
            lblHzZuordnung2 = new Label();
            lblHzZuordnung1 = new Label();
            lblWarteAufHeizung = new Label();
            lblEinAus = new Label();
            lblHeizung2 = new Label();
            label11 = new Label();
            tbxIstTemperatur2 = new TextBox();
            cbxWarteAufHeizung1 = new CheckBox();
            label13 = new Label();
            lblHeizung1 = new Label();
            tbxSollTemperatur2 = new TextBox();
            cbxHeizungEinAus2 = new CheckBox();
            label5 = new Label();
            label6 = new Label();
            tbxIstTemperatur1 = new TextBox();
            cbxWarteAufHeizung2 = new CheckBox();
            label7 = new Label();
            label10 = new Label();
            tbxSollTemperatur1 = new TextBox();
            cbxHeizungEinAus1 = new CheckBox();
            lblVorschubMmin = new Label();
            lblVorschubAktivmmin = new Label();
            label8 = new Label();
            btnAUSGABE3 = new Button();
            lblDINmuster = new Label();
            btnDINmuster = new Button();
            lblAktuelleZeile = new Label();
            prbProgramm = new ProgressBar();
            tmrUpdateKoordinaten = new Timer(components);
            tmrKosyTimer = new Timer(components);
            tmrOpTimer = new Timer(components);
            ToolTip = new ToolTip(components);
            gbxAUSGABEHandbedDrehen = new GroupBox();
            RBU_SchrittWeite_sehrkurz_Drehen = new RadioButton();
            RBU_SchrittWeite_stetig_Drehen = new RadioButton();
            RBU_SchrittWeite_lang_Drehen = new RadioButton();
            RBU_SchrittWeite_mittel_Drehen = new RadioButton();
            RBU_SchrittWeite_kurz_Drehen = new RadioButton();
            btnAUSGABEStopDrehen = new Button();
            btnAUSGABEZMinusDrehen = new Button();
            btnAUSGABEZPlusDrehen = new Button();
            btnAUSGABEXPlusDrehen = new Button();
            btnAUSGABEXMinusDrehen = new Button();
            gboDrehen = new PictureBox();
            tmrCAST = new Timer(components);
            tmrSetForeground = new Timer(components);
            gbxDoutRelais = new GroupBox();
            lblDoutR7 = new Label();
            cbxDoutR7 = new CheckBox();
            lblDoutR6 = new Label();
            cbxDoutR6 = new CheckBox();
            lblDoutR5 = new Label();
            cbxDoutR5 = new CheckBox();
            lblDoutR8 = new Label();
            lblDoutR4 = new Label();
            lblDoutR3 = new Label();
            lblDoutR2 = new Label();
            lblDoutR1 = new Label();
            cbxDoutR8 = new CheckBox();
            cbxDoutR4 = new CheckBox();
            cbxDoutR3 = new CheckBox();
            cbxDoutR2 = new CheckBox();
            cbxDoutR1 = new CheckBox();
            gbxDoutAchsen = new GroupBox();
            lblDoutA7 = new Label();
            cbxDoutA7 = new CheckBox();
            lblDoutA6 = new Label();
            cbxDoutA6 = new CheckBox();
            lblDoutA5 = new Label();
            cbxDoutA5 = new CheckBox();
            lblDoutA8 = new Label();
            lblDoutA4 = new Label();
            lblDoutA3 = new Label();
            lblDoutA2 = new Label();
            lblDoutA1 = new Label();
            cbxDoutA8 = new CheckBox();
            cbxDoutA4 = new CheckBox();
            cbxDoutA3 = new CheckBox();
            cbxDoutA2 = new CheckBox();
            cbxDoutA1 = new CheckBox();
            gbxAusgabeHeizung1 = new GroupBox();
            label4 = new Label();
            lblIstTemperaturAlt = new Label();
            tbxIstTemperatur1alt = new TextBox();
            cbxWarteAufHeizung1alt = new CheckBox();
            label3 = new Label();
            lblSollTemperaturAlt = new Label();
            tbxSollTemperatur1alt = new TextBox();
            cbxHeizungEinAus1alt = new CheckBox();
            pnlWizard = new Panel();
            pnlWizard1 = new Panel();
            btnWeiter = new Button();
            btnAbbrechen = new Button();
            pbxBild = new PictureBox();
            gbxAbtasten = new GroupBox();
            lblAbtastZeitErwartetAnz = new Label();
            lblAbtastZeitBedarf = new Label();
            lblVerbleibendAnz = new Label();
            lblAbtastZeitVerbleibend = new Label();
            lblAbtastpunkteVerbleibendAnz = new Label();
            lblAbtastpunkteVerbleibend = new Label();
            lblAbtastpunkteErfasstAnz = new Label();
            lblAbtastpunkteErfasst = new Label();
            lblAbtastpunkteGesamtAnz = new Label();
            lblAbtastpunkteGesamt = new Label();
            lblAbtastZeitAnz = new Label();
            lblAbtastZeit = new Label();
            btnAbtastStart = new Button();
            btnAbtastParameter = new Button();
            bgwKosySchleife = new System.ComponentModel.BackgroundWorker();
            pnlHandsteuerung.SuspendLayout();
            pnlHandsteuerung1.SuspendLayout();
            gbxWzWechsel.SuspendLayout();
            gbxAusgabe.SuspendLayout();
            gbxRelais.SuspendLayout();
            gbxAktEinstellungen.SuspendLayout();
            gbxAUSGABEDirekteingabe.SuspendLayout();
            gbxAUSGABECAchse.SuspendLayout();
            gbxAUSGABEWerte.SuspendLayout();
            pnlKoord3.SuspendLayout();
            pnlKoord5.SuspendLayout();
            pnlKoord4.SuspendLayout();
            pnlKoord2.SuspendLayout();
            pnlKoord1.SuspendLayout();
            pnlKoord0.SuspendLayout();
            gbxAUSGABESpannungen.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)trbSpannung).BeginInit();
            gbxAUSGABEAutomation.SuspendLayout();
            gbxAUSGABEHandbedienung.SuspendLayout();
            pnlMakrohelfer.SuspendLayout();
            gbxMakrohelfer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)pboFraesen).BeginInit();
            GBO_Meldung.SuspendLayout();
            gbxExtruder.SuspendLayout();
            gbxAUSGABEHandbedDrehen.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)gboDrehen).BeginInit();
            gbxDoutRelais.SuspendLayout();
            gbxDoutAchsen.SuspendLayout();
            gbxAusgabeHeizung1.SuspendLayout();
            pnlWizard.SuspendLayout();
            pnlWizard1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)pbxBild).BeginInit();
            gbxAbtasten.SuspendLayout();
            SuspendLayout();
            // 
            // pnlHandsteuerung
            // 
            pnlHandsteuerung.BackColor = SystemColors.ButtonFace;
            pnlHandsteuerung.Controls.Add(pnlHandsteuerung1);
            pnlHandsteuerung.Location = new Point(0, 0);
            pnlHandsteuerung.Name = "pnlHandsteuerung";
            pnlHandsteuerung.Size = new Size(590, 675);
            pnlHandsteuerung.TabIndex = 57;
            pnlHandsteuerung.Visible = false;
            // 
            // pnlHandsteuerung1
            // 
            pnlHandsteuerung1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            pnlHandsteuerung1.BackColor = SystemColors.Control;
            pnlHandsteuerung1.BorderStyle = BorderStyle.Fixed3D;
            pnlHandsteuerung1.Controls.Add(btnLookAhead);
            pnlHandsteuerung1.Controls.Add(btnTouchScreen);
            pnlHandsteuerung1.Controls.Add(gbxWzWechsel);
            pnlHandsteuerung1.Controls.Add(gbxAusgabe);
            pnlHandsteuerung1.Controls.Add(btnHilfe);
            pnlHandsteuerung1.Controls.Add(btnNCBef);
            pnlHandsteuerung1.Controls.Add(gbxAktEinstellungen);
            pnlHandsteuerung1.Controls.Add(btnMakro);
            pnlHandsteuerung1.Controls.Add(btnAUSGABEEnde);
            pnlHandsteuerung1.Controls.Add(gbxAUSGABEDirekteingabe);
            pnlHandsteuerung1.Controls.Add(gbxAUSGABECAchse);
            pnlHandsteuerung1.Controls.Add(gbxAUSGABEWerte);
            pnlHandsteuerung1.Controls.Add(gbxAUSGABESpannungen);
            pnlHandsteuerung1.Controls.Add(gbxAUSGABEAutomation);
            pnlHandsteuerung1.Controls.Add(gbxAUSGABEHandbedienung);
            pnlHandsteuerung1.Controls.Add(GBO_Meldung);
            pnlHandsteuerung1.Location = new Point(5, 3);
            pnlHandsteuerung1.Name = "pnlHandsteuerung1";
            pnlHandsteuerung1.Size = new Size(580, 670);
            pnlHandsteuerung1.TabIndex = 32;
            // 
            // btnLookAhead
            // 
            btnLookAhead.Anchor = AnchorStyles.None;
            btnLookAhead.BackColor = SystemColors.Control;
            btnLookAhead.Font = new Font("Arial", 9.75f, FontStyle.Bold);
            btnLookAhead.ImeMode = ImeMode.NoControl;
            btnLookAhead.Location = new Point(439, 586);
            btnLookAhead.Name = "btnLookAhead";
            btnLookAhead.Size = new Size(122, 30);
            btnLookAhead.TabIndex = 131;
            btnLookAhead.Text = "LOOK AHEAD";
            btnLookAhead.UseVisualStyleBackColor = false;
            btnLookAhead.Visible = false;
            // 
            // btnTouchScreen
            // 
            btnTouchScreen.Anchor = AnchorStyles.None;
            btnTouchScreen.BackColor = SystemColors.Control;
            btnTouchScreen.Font = new Font("Arial", 9.75f, FontStyle.Bold);
            btnTouchScreen.ImeMode = ImeMode.NoControl;
            btnTouchScreen.Location = new Point(438, 626);
            btnTouchScreen.Name = "btnTouchScreen";
            btnTouchScreen.Size = new Size(122, 30);
            btnTouchScreen.TabIndex = 130;
            btnTouchScreen.Text = "TOUCH SCREEN";
            btnTouchScreen.UseVisualStyleBackColor = false;
            btnTouchScreen.Visible = false;
            // 
            // gbxWzWechsel
            // 
            gbxWzWechsel.BackColor = SystemColors.Control;
            gbxWzWechsel.Controls.Add(lblWzV_WzAktivAnzeige2);
            gbxWzWechsel.Controls.Add(lblWzV_WzWechselnAuf);
            gbxWzWechsel.Controls.Add(lblWzV_WzNachher);
            gbxWzWechsel.Controls.Add(lblWzV_WzVorher);
            gbxWzWechsel.Controls.Add(lblWzV_WzAktiv);
            gbxWzWechsel.Controls.Add(lblWzV_WzNachherAnzeige);
            gbxWzWechsel.Controls.Add(lblWzV_WzVorherAnzeige);
            gbxWzWechsel.Controls.Add(lblWzV_WzSoll);
            gbxWzWechsel.Controls.Add(btnFortsetzen);
            gbxWzWechsel.Location = new Point(5, 479);
            gbxWzWechsel.Name = "gbxWzWechsel";
            gbxWzWechsel.Size = new Size(564, 93);
            gbxWzWechsel.TabIndex = 115;
            gbxWzWechsel.TabStop = false;
            gbxWzWechsel.Text = "WzWechsel-manuell";
            // 
            // lblWzV_WzAktivAnzeige2
            // 
            lblWzV_WzAktivAnzeige2.BackColor = SystemColors.ControlLight;
            lblWzV_WzAktivAnzeige2.BorderStyle = BorderStyle.Fixed3D;
            lblWzV_WzAktivAnzeige2.Font = new Font("Arial", 11.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
            lblWzV_WzAktivAnzeige2.ForeColor = SystemColors.ControlText;
            lblWzV_WzAktivAnzeige2.ImeMode = ImeMode.NoControl;
            lblWzV_WzAktivAnzeige2.Location = new Point(143, 25);
            lblWzV_WzAktivAnzeige2.Name = "lblWzV_WzAktivAnzeige2";
            lblWzV_WzAktivAnzeige2.Size = new Size(44, 20);
            lblWzV_WzAktivAnzeige2.TabIndex = 132;
            lblWzV_WzAktivAnzeige2.Text = "T04";
            lblWzV_WzAktivAnzeige2.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // lblWzV_WzWechselnAuf
            // 
            lblWzV_WzWechselnAuf.Location = new Point(341, 16);
            lblWzV_WzWechselnAuf.Name = "lblWzV_WzWechselnAuf";
            lblWzV_WzWechselnAuf.Size = new Size(162, 32);
            lblWzV_WzWechselnAuf.TabIndex = 131;
            lblWzV_WzWechselnAuf.Text = "WECHSELN AUF WERKZEUG:\r\nDanach FORTSETZEN.";
            lblWzV_WzWechselnAuf.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // lblWzV_WzNachher
            // 
            lblWzV_WzNachher.Location = new Point(193, 54);
            lblWzV_WzNachher.Name = "lblWzV_WzNachher";
            lblWzV_WzNachher.Size = new Size(142, 20);
            lblWzV_WzNachher.TabIndex = 130;
            lblWzV_WzNachher.Text = "nachher";
            lblWzV_WzNachher.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // lblWzV_WzVorher
            // 
            lblWzV_WzVorher.Location = new Point(7, 54);
            lblWzV_WzVorher.Name = "lblWzV_WzVorher";
            lblWzV_WzVorher.Size = new Size(130, 20);
            lblWzV_WzVorher.TabIndex = 129;
            lblWzV_WzVorher.Text = "Werkzeug  vorher";
            lblWzV_WzVorher.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // lblWzV_WzAktiv
            // 
            lblWzV_WzAktiv.Location = new Point(143, 54);
            lblWzV_WzAktiv.Name = "lblWzV_WzAktiv";
            lblWzV_WzAktiv.Size = new Size(44, 20);
            lblWzV_WzAktiv.TabIndex = 128;
            lblWzV_WzAktiv.Text = "aktiv";
            lblWzV_WzAktiv.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // lblWzV_WzNachherAnzeige
            // 
            lblWzV_WzNachherAnzeige.BorderStyle = BorderStyle.Fixed3D;
            lblWzV_WzNachherAnzeige.Font = new Font("Arial", 8.25f);
            lblWzV_WzNachherAnzeige.ImeMode = ImeMode.NoControl;
            lblWzV_WzNachherAnzeige.Location = new Point(193, 25);
            lblWzV_WzNachherAnzeige.Name = "lblWzV_WzNachherAnzeige";
            lblWzV_WzNachherAnzeige.Size = new Size(142, 20);
            lblWzV_WzNachherAnzeige.TabIndex = 126;
            lblWzV_WzNachherAnzeige.Text = "<< T05 << T06 << T07 <<";
            lblWzV_WzNachherAnzeige.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // lblWzV_WzVorherAnzeige
            // 
            lblWzV_WzVorherAnzeige.BorderStyle = BorderStyle.Fixed3D;
            lblWzV_WzVorherAnzeige.Font = new Font("Arial", 8.25f);
            lblWzV_WzVorherAnzeige.ImeMode = ImeMode.NoControl;
            lblWzV_WzVorherAnzeige.Location = new Point(7, 25);
            lblWzV_WzVorherAnzeige.Name = "lblWzV_WzVorherAnzeige";
            lblWzV_WzVorherAnzeige.Size = new Size(130, 20);
            lblWzV_WzVorherAnzeige.TabIndex = 127;
            lblWzV_WzVorherAnzeige.Text = "<< T01 << T02 << T03 <<";
            lblWzV_WzVorherAnzeige.TextAlign = ContentAlignment.MiddleRight;
            // 
            // lblWzV_WzSoll
            // 
            lblWzV_WzSoll.BackColor = SystemColors.Control;
            lblWzV_WzSoll.BorderStyle = BorderStyle.Fixed3D;
            lblWzV_WzSoll.Font = new Font("Arial", 12f, FontStyle.Bold, GraphicsUnit.Point, 0);
            lblWzV_WzSoll.ForeColor = SystemColors.ControlText;
            lblWzV_WzSoll.ImeMode = ImeMode.NoControl;
            lblWzV_WzSoll.Location = new Point(506, 15);
            lblWzV_WzSoll.Name = "lblWzV_WzSoll";
            lblWzV_WzSoll.Size = new Size(49, 32);
            lblWzV_WzSoll.TabIndex = 124;
            lblWzV_WzSoll.Text = "T0";
            lblWzV_WzSoll.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // btnFortsetzen
            // 
            btnFortsetzen.BackColor = SystemColors.Control;
            btnFortsetzen.Enabled = false;
            btnFortsetzen.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
            btnFortsetzen.Location = new Point(349, 53);
            btnFortsetzen.Name = "btnFortsetzen";
            btnFortsetzen.Size = new Size(147, 32);
            btnFortsetzen.TabIndex = 123;
            btnFortsetzen.Text = "FORTSETZEN";
            btnFortsetzen.UseVisualStyleBackColor = false;
            // 
            // gbxAusgabe
            // 
            gbxAusgabe.BackColor = SystemColors.Control;
            gbxAusgabe.Controls.Add(lblDoutAchsen);
            gbxAusgabe.Controls.Add(lblDoutRelais);
            gbxAusgabe.Controls.Add(lblRelais);
            gbxAusgabe.Controls.Add(rbtnDoutAchsen);
            gbxAusgabe.Controls.Add(rbtnDoutRelais);
            gbxAusgabe.Controls.Add(rbtnRelais);
            gbxAusgabe.Controls.Add(gbxRelais);
            gbxAusgabe.Location = new Point(410, 233);
            gbxAusgabe.Name = "gbxAusgabe";
            gbxAusgabe.Size = new Size(160, 246);
            gbxAusgabe.TabIndex = 114;
            gbxAusgabe.TabStop = false;
            gbxAusgabe.Text = "AUSGABE";
            // 
            // lblDoutAchsen
            // 
            lblDoutAchsen.AutoSize = true;
            lblDoutAchsen.Location = new Point(111, 15);
            lblDoutAchsen.Name = "lblDoutAchsen";
            lblDoutAchsen.Size = new Size(42, 13);
            lblDoutAchsen.TabIndex = 5;
            lblDoutAchsen.Text = "DOut-A";
            // 
            // lblDoutRelais
            // 
            lblDoutRelais.AutoSize = true;
            lblDoutRelais.Location = new Point(55, 15);
            lblDoutRelais.Name = "lblDoutRelais";
            lblDoutRelais.Size = new Size(43, 13);
            lblDoutRelais.TabIndex = 4;
            lblDoutRelais.Text = "DOut-R";
            // 
            // lblRelais
            // 
            lblRelais.AutoSize = true;
            lblRelais.Location = new Point(10, 15);
            lblRelais.Name = "lblRelais";
            lblRelais.Size = new Size(28, 13);
            lblRelais.TabIndex = 3;
            lblRelais.Text = "REL";
            // 
            // rbtnDoutAchsen
            // 
            rbtnDoutAchsen.AutoSize = true;
            rbtnDoutAchsen.Location = new Point(126, 31);
            rbtnDoutAchsen.Name = "rbtnDoutAchsen";
            rbtnDoutAchsen.Size = new Size(14, 13);
            rbtnDoutAchsen.TabIndex = 2;
            rbtnDoutAchsen.TabStop = true;
            rbtnDoutAchsen.UseVisualStyleBackColor = true;
            // 
            // rbtnDoutRelais
            // 
            rbtnDoutRelais.AutoSize = true;
            rbtnDoutRelais.Location = new Point(72, 31);
            rbtnDoutRelais.Name = "rbtnDoutRelais";
            rbtnDoutRelais.Size = new Size(14, 13);
            rbtnDoutRelais.TabIndex = 1;
            rbtnDoutRelais.TabStop = true;
            rbtnDoutRelais.UseVisualStyleBackColor = true;
            // 
            // rbtnRelais
            // 
            rbtnRelais.AutoSize = true;
            rbtnRelais.Location = new Point(18, 31);
            rbtnRelais.Name = "rbtnRelais";
            rbtnRelais.Size = new Size(14, 13);
            rbtnRelais.TabIndex = 0;
            rbtnRelais.TabStop = true;
            rbtnRelais.UseVisualStyleBackColor = true;
            // 
            // gbxRelais
            // 
            gbxRelais.Controls.Add(lblRelais7);
            gbxRelais.Controls.Add(cboAUSGABEIO7);
            gbxRelais.Controls.Add(lblRelais6);
            gbxRelais.Controls.Add(cboAUSGABEIO6);
            gbxRelais.Controls.Add(lblRelais5);
            gbxRelais.Controls.Add(cboAUSGABEIO5);
            gbxRelais.Controls.Add(lblRelais8);
            gbxRelais.Controls.Add(lblRelais4);
            gbxRelais.Controls.Add(lblRelais3);
            gbxRelais.Controls.Add(lblRelais2);
            gbxRelais.Controls.Add(lblRelais1);
            gbxRelais.Controls.Add(cboAUSGABEIO8);
            gbxRelais.Controls.Add(cboAUSGABEIO4);
            gbxRelais.Controls.Add(cboAUSGABEIO3);
            gbxRelais.Controls.Add(cboAUSGABEIO2);
            gbxRelais.Controls.Add(cboAUSGABEIO1);
            gbxRelais.Location = new Point(5, 50);
            gbxRelais.Name = "gbxRelais";
            gbxRelais.Size = new Size(145, 188);
            gbxRelais.TabIndex = 105;
            gbxRelais.TabStop = false;
            gbxRelais.Text = "Relais";
            // 
            // lblRelais7
            // 
            lblRelais7.BorderStyle = BorderStyle.Fixed3D;
            lblRelais7.ImeMode = ImeMode.NoControl;
            lblRelais7.Location = new Point(37, 143);
            lblRelais7.Name = "lblRelais7";
            lblRelais7.Size = new Size(100, 16);
            lblRelais7.TabIndex = 21;
            lblRelais7.Text = "Relais 7";
            lblRelais7.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // cboAUSGABEIO7
            // 
            cboAUSGABEIO7.Font = new Font("Microsoft Sans Serif", 8.25f);
            cboAUSGABEIO7.ImeMode = ImeMode.NoControl;
            cboAUSGABEIO7.Location = new Point(3, 143);
            cboAUSGABEIO7.Name = "cboAUSGABEIO7";
            cboAUSGABEIO7.RightToLeft = RightToLeft.Yes;
            cboAUSGABEIO7.Size = new Size(30, 16);
            cboAUSGABEIO7.TabIndex = 20;
            cboAUSGABEIO7.Text = "7";
            cboAUSGABEIO7.TextAlign = ContentAlignment.MiddleRight;
            cboAUSGABEIO7.UseVisualStyleBackColor = true;
            // 
            // lblRelais6
            // 
            lblRelais6.BorderStyle = BorderStyle.Fixed3D;
            lblRelais6.ImeMode = ImeMode.NoControl;
            lblRelais6.Location = new Point(37, 122);
            lblRelais6.Name = "lblRelais6";
            lblRelais6.Size = new Size(100, 16);
            lblRelais6.TabIndex = 19;
            lblRelais6.Text = "Relais 6";
            lblRelais6.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // cboAUSGABEIO6
            // 
            cboAUSGABEIO6.Font = new Font("Microsoft Sans Serif", 8.25f);
            cboAUSGABEIO6.ImeMode = ImeMode.NoControl;
            cboAUSGABEIO6.Location = new Point(3, 122);
            cboAUSGABEIO6.Name = "cboAUSGABEIO6";
            cboAUSGABEIO6.RightToLeft = RightToLeft.Yes;
            cboAUSGABEIO6.Size = new Size(30, 16);
            cboAUSGABEIO6.TabIndex = 18;
            cboAUSGABEIO6.Text = "6";
            cboAUSGABEIO6.TextAlign = ContentAlignment.MiddleRight;
            cboAUSGABEIO6.UseVisualStyleBackColor = true;
            // 
            // lblRelais5
            // 
            lblRelais5.BorderStyle = BorderStyle.Fixed3D;
            lblRelais5.ImeMode = ImeMode.NoControl;
            lblRelais5.Location = new Point(37, 101);
            lblRelais5.Name = "lblRelais5";
            lblRelais5.Size = new Size(100, 16);
            lblRelais5.TabIndex = 17;
            lblRelais5.Text = "Relais 5";
            lblRelais5.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // cboAUSGABEIO5
            // 
            cboAUSGABEIO5.Font = new Font("Microsoft Sans Serif", 8.25f);
            cboAUSGABEIO5.ImeMode = ImeMode.NoControl;
            cboAUSGABEIO5.Location = new Point(3, 101);
            cboAUSGABEIO5.Name = "cboAUSGABEIO5";
            cboAUSGABEIO5.RightToLeft = RightToLeft.Yes;
            cboAUSGABEIO5.Size = new Size(30, 16);
            cboAUSGABEIO5.TabIndex = 16;
            cboAUSGABEIO5.Text = "5";
            cboAUSGABEIO5.TextAlign = ContentAlignment.MiddleRight;
            cboAUSGABEIO5.UseVisualStyleBackColor = true;
            // 
            // lblRelais8
            // 
            lblRelais8.BorderStyle = BorderStyle.Fixed3D;
            lblRelais8.ImeMode = ImeMode.NoControl;
            lblRelais8.Location = new Point(37, 164);
            lblRelais8.Name = "lblRelais8";
            lblRelais8.Size = new Size(100, 16);
            lblRelais8.TabIndex = 15;
            lblRelais8.Text = "Relais 8";
            lblRelais8.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // lblRelais4
            // 
            lblRelais4.BorderStyle = BorderStyle.Fixed3D;
            lblRelais4.ImeMode = ImeMode.NoControl;
            lblRelais4.Location = new Point(37, 80);
            lblRelais4.Name = "lblRelais4";
            lblRelais4.Size = new Size(100, 16);
            lblRelais4.TabIndex = 11;
            lblRelais4.Text = "Relais 4";
            lblRelais4.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // lblRelais3
            // 
            lblRelais3.BorderStyle = BorderStyle.Fixed3D;
            lblRelais3.ImeMode = ImeMode.NoControl;
            lblRelais3.Location = new Point(37, 59);
            lblRelais3.Name = "lblRelais3";
            lblRelais3.Size = new Size(100, 16);
            lblRelais3.TabIndex = 10;
            lblRelais3.Text = "Relais 3";
            lblRelais3.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // lblRelais2
            // 
            lblRelais2.BorderStyle = BorderStyle.Fixed3D;
            lblRelais2.ImeMode = ImeMode.NoControl;
            lblRelais2.Location = new Point(37, 38);
            lblRelais2.Name = "lblRelais2";
            lblRelais2.Size = new Size(100, 16);
            lblRelais2.TabIndex = 9;
            lblRelais2.Text = "Relais 2";
            lblRelais2.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // lblRelais1
            // 
            lblRelais1.BorderStyle = BorderStyle.Fixed3D;
            lblRelais1.ImeMode = ImeMode.NoControl;
            lblRelais1.Location = new Point(37, 17);
            lblRelais1.Name = "lblRelais1";
            lblRelais1.Size = new Size(100, 16);
            lblRelais1.TabIndex = 8;
            lblRelais1.Text = "Relais 1";
            lblRelais1.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // cboAUSGABEIO8
            // 
            cboAUSGABEIO8.Font = new Font("Microsoft Sans Serif", 8.25f);
            cboAUSGABEIO8.ImeMode = ImeMode.NoControl;
            cboAUSGABEIO8.Location = new Point(3, 164);
            cboAUSGABEIO8.Name = "cboAUSGABEIO8";
            cboAUSGABEIO8.RightToLeft = RightToLeft.Yes;
            cboAUSGABEIO8.Size = new Size(30, 16);
            cboAUSGABEIO8.TabIndex = 7;
            cboAUSGABEIO8.Text = "8";
            cboAUSGABEIO8.TextAlign = ContentAlignment.MiddleRight;
            cboAUSGABEIO8.UseVisualStyleBackColor = true;
            // 
            // cboAUSGABEIO4
            // 
            cboAUSGABEIO4.Font = new Font("Microsoft Sans Serif", 8.25f);
            cboAUSGABEIO4.ImeMode = ImeMode.NoControl;
            cboAUSGABEIO4.Location = new Point(3, 80);
            cboAUSGABEIO4.Name = "cboAUSGABEIO4";
            cboAUSGABEIO4.RightToLeft = RightToLeft.Yes;
            cboAUSGABEIO4.Size = new Size(30, 16);
            cboAUSGABEIO4.TabIndex = 3;
            cboAUSGABEIO4.Text = "4";
            cboAUSGABEIO4.TextAlign = ContentAlignment.MiddleRight;
            cboAUSGABEIO4.UseVisualStyleBackColor = true;
            // 
            // cboAUSGABEIO3
            // 
            cboAUSGABEIO3.Font = new Font("Microsoft Sans Serif", 8.25f);
            cboAUSGABEIO3.ImeMode = ImeMode.NoControl;
            cboAUSGABEIO3.Location = new Point(3, 59);
            cboAUSGABEIO3.Name = "cboAUSGABEIO3";
            cboAUSGABEIO3.RightToLeft = RightToLeft.Yes;
            cboAUSGABEIO3.Size = new Size(30, 16);
            cboAUSGABEIO3.TabIndex = 2;
            cboAUSGABEIO3.Text = "3";
            cboAUSGABEIO3.TextAlign = ContentAlignment.MiddleRight;
            cboAUSGABEIO3.UseVisualStyleBackColor = true;
            // 
            // cboAUSGABEIO2
            // 
            cboAUSGABEIO2.Font = new Font("Microsoft Sans Serif", 8.25f);
            cboAUSGABEIO2.ImeMode = ImeMode.NoControl;
            cboAUSGABEIO2.Location = new Point(3, 38);
            cboAUSGABEIO2.Name = "cboAUSGABEIO2";
            cboAUSGABEIO2.RightToLeft = RightToLeft.Yes;
            cboAUSGABEIO2.Size = new Size(30, 16);
            cboAUSGABEIO2.TabIndex = 1;
            cboAUSGABEIO2.Text = "2";
            cboAUSGABEIO2.TextAlign = ContentAlignment.MiddleRight;
            cboAUSGABEIO2.UseVisualStyleBackColor = true;
            // 
            // cboAUSGABEIO1
            // 
            cboAUSGABEIO1.Font = new Font("Microsoft Sans Serif", 8.25f);
            cboAUSGABEIO1.ImeMode = ImeMode.NoControl;
            cboAUSGABEIO1.Location = new Point(3, 17);
            cboAUSGABEIO1.Name = "cboAUSGABEIO1";
            cboAUSGABEIO1.RightToLeft = RightToLeft.Yes;
            cboAUSGABEIO1.Size = new Size(30, 16);
            cboAUSGABEIO1.TabIndex = 0;
            cboAUSGABEIO1.Text = "1";
            cboAUSGABEIO1.TextAlign = ContentAlignment.MiddleRight;
            cboAUSGABEIO1.UseVisualStyleBackColor = true;
            // 
            // btnHilfe
            // 
            btnHilfe.Image = (Image)resources.GetObject("btnHilfe.Image");
            btnHilfe.Location = new Point(375, 626);
            btnHilfe.Name = "btnHilfe";
            btnHilfe.Size = new Size(40, 33);
            btnHilfe.TabIndex = 113;
            btnHilfe.UseVisualStyleBackColor = true;
            btnHilfe.Visible = false;
            // 
            // btnNCBef
            // 
            btnNCBef.Image = (Image)resources.GetObject("btnNCBef.Image");
            btnNCBef.Location = new Point(324, 626);
            btnNCBef.Name = "btnNCBef";
            btnNCBef.Size = new Size(40, 33);
            btnNCBef.TabIndex = 112;
            btnNCBef.UseVisualStyleBackColor = true;
            btnNCBef.Visible = false;
            // 
            // gbxAktEinstellungen
            // 
            gbxAktEinstellungen.BackColor = SystemColors.Control;
            gbxAktEinstellungen.Controls.Add(lblSpoolerAktiv);
            gbxAktEinstellungen.Controls.Add(lblZeitEinheit);
            gbxAktEinstellungen.Controls.Add(label9);
            gbxAktEinstellungen.Controls.Add(lblFmmin);
            gbxAktEinstellungen.Controls.Add(lblFaktivmmin);
            gbxAktEinstellungen.Controls.Add(lblSchleife);
            gbxAktEinstellungen.Controls.Add(lblProgrammZeile);
            gbxAktEinstellungen.Controls.Add(lblProgrammZeileAnzeige);
            gbxAktEinstellungen.Controls.Add(lblTMRaWert);
            gbxAktEinstellungen.Controls.Add(lblWzV_WzAktivAnzeige);
            gbxAktEinstellungen.Controls.Add(lblTMRaWertIst);
            gbxAktEinstellungen.Controls.Add(lblAktiveEbene);
            gbxAktEinstellungen.Controls.Add(lblG24zaehler);
            gbxAktEinstellungen.Controls.Add(lblAktiveEbeneAnzeige);
            gbxAktEinstellungen.Controls.Add(lblFmms);
            gbxAktEinstellungen.Controls.Add(lblWNP);
            gbxAktEinstellungen.Controls.Add(lblBezModus);
            gbxAktEinstellungen.Controls.Add(lblWNPBezeichnung);
            gbxAktEinstellungen.Controls.Add(lblWNPNummer);
            gbxAktEinstellungen.Controls.Add(btnWNPminus);
            gbxAktEinstellungen.Controls.Add(lblZeitAktiv);
            gbxAktEinstellungen.Controls.Add(btnWNPplus);
            gbxAktEinstellungen.Controls.Add(lblZeit);
            gbxAktEinstellungen.Controls.Add(lblBezModusAktiv);
            gbxAktEinstellungen.Controls.Add(lblVorschubEinheit);
            gbxAktEinstellungen.Controls.Add(lblVorschubAktiv);
            gbxAktEinstellungen.Controls.Add(lblFist);
            gbxAktEinstellungen.Controls.Add(lblF);
            gbxAktEinstellungen.Controls.Add(lblFaktiv);
            gbxAktEinstellungen.Location = new Point(5, 335);
            gbxAktEinstellungen.Name = "gbxAktEinstellungen";
            gbxAktEinstellungen.Size = new Size(399, 143);
            gbxAktEinstellungen.TabIndex = 105;
            gbxAktEinstellungen.TabStop = false;
            gbxAktEinstellungen.Text = "Akt. Einstellungen";
            // 
            // lblSpoolerAktiv
            // 
            lblSpoolerAktiv.BorderStyle = BorderStyle.Fixed3D;
            lblSpoolerAktiv.Font = new Font("Arial", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            lblSpoolerAktiv.ImeMode = ImeMode.NoControl;
            lblSpoolerAktiv.Location = new Point(245, 85);
            lblSpoolerAktiv.Name = "lblSpoolerAktiv";
            lblSpoolerAktiv.Size = new Size(25, 16);
            lblSpoolerAktiv.TabIndex = 129;
            lblSpoolerAktiv.Text = "OSL";
            lblSpoolerAktiv.TextAlign = ContentAlignment.MiddleCenter;
            lblSpoolerAktiv.Visible = false;
            // 
            // lblZeitEinheit
            // 
            lblZeitEinheit.Font = new Font("Arial", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            lblZeitEinheit.ImeMode = ImeMode.NoControl;
            lblZeitEinheit.Location = new Point(355, 19);
            lblZeitEinheit.Name = "lblZeitEinheit";
            lblZeitEinheit.Size = new Size(34, 22);
            lblZeitEinheit.TabIndex = 128;
            lblZeitEinheit.Text = "h:m:s";
            lblZeitEinheit.TextAlign = ContentAlignment.MiddleRight;
            // 
            // label9
            // 
            label9.Font = new Font("Arial", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            label9.ImeMode = ImeMode.NoControl;
            label9.Location = new Point(175, 19);
            label9.Name = "label9";
            label9.Size = new Size(57, 22);
            label9.TabIndex = 126;
            label9.Text = "momt. Wz:";
            label9.TextAlign = ContentAlignment.MiddleRight;
            // 
            // lblFmmin
            // 
            lblFmmin.Font = new Font("Arial", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            lblFmmin.ImeMode = ImeMode.NoControl;
            lblFmmin.Location = new Point(191, 85);
            lblFmmin.Name = "lblFmmin";
            lblFmmin.Size = new Size(35, 16);
            lblFmmin.TabIndex = 124;
            lblFmmin.Text = "m/min";
            lblFmmin.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // lblFaktivmmin
            // 
            lblFaktivmmin.BorderStyle = BorderStyle.Fixed3D;
            lblFaktivmmin.Font = new Font("Arial", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            lblFaktivmmin.ImeMode = ImeMode.NoControl;
            lblFaktivmmin.Location = new Point(143, 85);
            lblFaktivmmin.Name = "lblFaktivmmin";
            lblFaktivmmin.Size = new Size(44, 16);
            lblFaktivmmin.TabIndex = 123;
            lblFaktivmmin.Text = "888.00";
            lblFaktivmmin.TextAlign = ContentAlignment.MiddleRight;
            // 
            // lblSchleife
            // 
            lblSchleife.Font = new Font("Arial", 6.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
            lblSchleife.ImeMode = ImeMode.NoControl;
            lblSchleife.Location = new Point(120, 109);
            lblSchleife.Name = "lblSchleife";
            lblSchleife.Size = new Size(58, 23);
            lblSchleife.TabIndex = 121;
            lblSchleife.Text = "Schleife:\r\n(G24 N)";
            lblSchleife.TextAlign = ContentAlignment.MiddleRight;
            // 
            // lblProgrammZeile
            // 
            lblProgrammZeile.Font = new Font("Arial", 6f, FontStyle.Regular, GraphicsUnit.Point, 0);
            lblProgrammZeile.ImeMode = ImeMode.NoControl;
            lblProgrammZeile.Location = new Point(252, 109);
            lblProgrammZeile.Name = "lblProgrammZeile";
            lblProgrammZeile.Size = new Size(27, 23);
            lblProgrammZeile.TabIndex = 120;
            lblProgrammZeile.Text = "Prog.-\r\nZeile:";
            lblProgrammZeile.TextAlign = ContentAlignment.MiddleRight;
            // 
            // lblProgrammZeileAnzeige
            // 
            lblProgrammZeileAnzeige.BorderStyle = BorderStyle.Fixed3D;
            lblProgrammZeileAnzeige.Font = new Font("Arial", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            lblProgrammZeileAnzeige.Location = new Point(280, 109);
            lblProgrammZeileAnzeige.Name = "lblProgrammZeileAnzeige";
            lblProgrammZeileAnzeige.Size = new Size(110, 23);
            lblProgrammZeileAnzeige.TabIndex = 119;
            lblProgrammZeileAnzeige.Text = "888888/888888";
            lblProgrammZeileAnzeige.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // lblTMRaWert
            // 
            lblTMRaWert.Font = new Font("Arial", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            lblTMRaWert.ImeMode = ImeMode.NoControl;
            lblTMRaWert.Location = new Point(7, 109);
            lblTMRaWert.Name = "lblTMRaWert";
            lblTMRaWert.Size = new Size(65, 23);
            lblTMRaWert.TabIndex = 118;
            lblTMRaWert.Text = "TMRa-Wert:";
            lblTMRaWert.TextAlign = ContentAlignment.MiddleRight;
            // 
            // lblWzV_WzAktivAnzeige
            // 
            lblWzV_WzAktivAnzeige.BorderStyle = BorderStyle.Fixed3D;
            lblWzV_WzAktivAnzeige.Font = new Font("Arial", 8.25f);
            lblWzV_WzAktivAnzeige.ImeMode = ImeMode.NoControl;
            lblWzV_WzAktivAnzeige.Location = new Point(234, 20);
            lblWzV_WzAktivAnzeige.Name = "lblWzV_WzAktivAnzeige";
            lblWzV_WzAktivAnzeige.Size = new Size(33, 20);
            lblWzV_WzAktivAnzeige.TabIndex = 125;
            lblWzV_WzAktivAnzeige.Text = "T100";
            lblWzV_WzAktivAnzeige.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // lblTMRaWertIst
            // 
            lblTMRaWertIst.BorderStyle = BorderStyle.Fixed3D;
            InitializeComponentPart2();
            InitializeComponentPart3();
            InitializeComponentPart4();
        }

        internal System.Windows.Forms.Panel pnlHandsteuerung;
        internal System.Windows.Forms.ToolTip ToolTip;
        internal System.Windows.Forms.Panel pnlHandsteuerung1;
        internal System.Windows.Forms.Button btnLookAhead;
        internal System.Windows.Forms.Button btnTouchScreen;
        internal System.Windows.Forms.GroupBox gbxWzWechsel;
        internal System.Windows.Forms.Label lblWzV_WzAktivAnzeige2;
        internal System.Windows.Forms.Label lblWzV_WzWechselnAuf;
        internal System.Windows.Forms.Label lblWzV_WzNachher;
        internal System.Windows.Forms.Label lblWzV_WzVorher;
        internal System.Windows.Forms.Label lblWzV_WzAktiv;
        internal System.Windows.Forms.Label lblWzV_WzNachherAnzeige;
        internal System.Windows.Forms.Label lblWzV_WzVorherAnzeige;
        internal System.Windows.Forms.Label lblWzV_WzSoll;
        internal System.Windows.Forms.Button btnFortsetzen;
        internal System.Windows.Forms.GroupBox gbxAusgabe;
        internal System.Windows.Forms.Label lblDoutAchsen;
        internal System.Windows.Forms.Label lblDoutRelais;
        internal System.Windows.Forms.Label lblRelais;
        internal System.Windows.Forms.RadioButton rbtnDoutAchsen;
        internal System.Windows.Forms.RadioButton rbtnDoutRelais;
        internal System.Windows.Forms.RadioButton rbtnRelais;
        internal System.Windows.Forms.GroupBox gbxRelais;
        internal System.Windows.Forms.Label lblRelais7;
        internal System.Windows.Forms.CheckBox cboAUSGABEIO7;
        internal System.Windows.Forms.Label lblRelais6;
        internal System.Windows.Forms.CheckBox cboAUSGABEIO6;
        internal System.Windows.Forms.Label lblRelais5;
        internal System.Windows.Forms.CheckBox cboAUSGABEIO5;
        internal System.Windows.Forms.Label lblRelais8;
        internal System.Windows.Forms.Label lblRelais4;
        internal System.Windows.Forms.Label lblRelais3;
        internal System.Windows.Forms.Label lblRelais2;
        internal System.Windows.Forms.Label lblRelais1;
        internal System.Windows.Forms.CheckBox cboAUSGABEIO8;
        internal System.Windows.Forms.CheckBox cboAUSGABEIO4;
        internal System.Windows.Forms.CheckBox cboAUSGABEIO3;
        internal System.Windows.Forms.CheckBox cboAUSGABEIO2;
        internal System.Windows.Forms.CheckBox cboAUSGABEIO1;
        internal System.Windows.Forms.Button btnHilfe;
        internal System.Windows.Forms.Button btnNCBef;
        internal System.Windows.Forms.GroupBox gbxAktEinstellungen;
        internal System.Windows.Forms.Label lblSpoolerAktiv;
        internal System.Windows.Forms.Label lblZeitEinheit;
        internal System.Windows.Forms.Label label9;
        internal System.Windows.Forms.Label lblFmmin;
        internal System.Windows.Forms.Label lblFaktivmmin;
        internal System.Windows.Forms.Label lblSchleife;
        internal System.Windows.Forms.Label lblProgrammZeile;
        internal System.Windows.Forms.Label lblProgrammZeileAnzeige;
        internal System.Windows.Forms.Label lblTMRaWert;
        internal System.Windows.Forms.Label lblWzV_WzAktivAnzeige;
        internal System.Windows.Forms.Label lblTMRaWertIst;
        internal System.Windows.Forms.Label lblAktiveEbene;
        internal System.Windows.Forms.Label lblG24zaehler;
        internal System.Windows.Forms.Label lblAktiveEbeneAnzeige;
        internal System.Windows.Forms.Label lblFmms;
        internal System.Windows.Forms.Label lblWNP;
        internal System.Windows.Forms.Label lblBezModus;
        internal System.Windows.Forms.Label lblWNPBezeichnung;
        internal System.Windows.Forms.Label lblWNPNummer;
        internal System.Windows.Forms.Button btnWNPminus;
        internal System.Windows.Forms.Label lblZeitAktiv;
        internal System.Windows.Forms.Button btnWNPplus;
        internal System.Windows.Forms.Label lblZeit;
        internal System.Windows.Forms.Label lblBezModusAktiv;
        internal System.Windows.Forms.Label lblVorschubEinheit;
        internal System.Windows.Forms.Label lblVorschubAktiv;
        internal System.Windows.Forms.Label lblFist;
        internal System.Windows.Forms.Label lblF;
        internal System.Windows.Forms.Label lblFaktiv;
        internal System.Windows.Forms.Button btnMakro;
        internal System.Windows.Forms.Button btnAUSGABEEnde;
        internal System.Windows.Forms.GroupBox gbxAUSGABEDirekteingabe;
        internal System.Windows.Forms.Button btnAusgabeDirektDelete;
        internal System.Windows.Forms.Button btnAusgabeDirektOK;
        internal System.Windows.Forms.ComboBox COB_Direkteingabe;
        internal System.Windows.Forms.Button btnLadeToolsDatei;
        internal System.Windows.Forms.GroupBox gbxAUSGABECAchse;
        internal System.Windows.Forms.Label LAB_DrehzahlUnit;
        internal System.Windows.Forms.Label LAB_PosUnit;
        internal System.Windows.Forms.Label LAB_Drehzahl;
        internal System.Windows.Forms.Label LAB_Position;
        internal System.Windows.Forms.TextBox TBO_SpindlePos;
        internal System.Windows.Forms.TextBox TBO_SpindleRPM;
        internal System.Windows.Forms.CheckBox cboAUSGABECAchse;
        internal System.Windows.Forms.RadioButton rbtnAUSGABECAchseLeft;
        internal System.Windows.Forms.RadioButton rbtnAUSGABECAchseRight;
        internal System.Windows.Forms.GroupBox gbxAUSGABEWerte;
        internal System.Windows.Forms.Panel pnlKoord3;
        internal System.Windows.Forms.Label lblKoordWert3;
        internal System.Windows.Forms.Label lblKoordName3;
        internal System.Windows.Forms.Panel pnlKoord5;
        internal System.Windows.Forms.Label lblKoordWert5;
        internal System.Windows.Forms.Label lblKoordName5;
        internal System.Windows.Forms.Panel pnlKoord4;
        internal System.Windows.Forms.Label lblKoordWert4;
        internal System.Windows.Forms.Label lblKoordName4;
        internal System.Windows.Forms.Panel pnlKoord2;
        internal System.Windows.Forms.Label lblKoordWert2;
        internal System.Windows.Forms.Label lblKoordName2;
        internal System.Windows.Forms.Panel pnlKoord1;
        internal System.Windows.Forms.Label lblKoordWert1;
        internal System.Windows.Forms.Label lblKoordName1;
        internal System.Windows.Forms.Panel pnlKoord0;
        internal System.Windows.Forms.Label lblKoordWert0;
        internal System.Windows.Forms.Label lblKoordName0;
        internal System.Windows.Forms.GroupBox gbxAUSGABESpannungen;
        internal System.Windows.Forms.TrackBar trbSpannung;
        internal System.Windows.Forms.Label lblSpannungEinheit;
        internal System.Windows.Forms.Label lblSpannung1Einheit;
        internal System.Windows.Forms.TextBox TBO_Voltage1;
        internal System.Windows.Forms.TextBox TBO_Voltage0;
        internal System.Windows.Forms.Label lblSpannung2;
        internal System.Windows.Forms.Label lblSpannung1;
        internal System.Windows.Forms.Label lblSpannung2Bez;
        internal System.Windows.Forms.Label lblSpannung1Bez;
        internal System.Windows.Forms.GroupBox gbxAUSGABEAutomation;
        internal System.Windows.Forms.Button btnTest;
        internal System.Windows.Forms.Button btnToolMeasure;
        internal System.Windows.Forms.Button btnStromlosHPCAchse;
        internal System.Windows.Forms.Button btnAUSGABETeach;
        internal System.Windows.Forms.Button btnAUSGABE_Start;
        internal System.Windows.Forms.Button btnNullpunkttabelle;
        internal System.Windows.Forms.Button btnAUSGABEMNP;
        internal System.Windows.Forms.Button btnAUSGABEAusspann;
        internal System.Windows.Forms.Button btnAUSGABEWNP;
        internal System.Windows.Forms.CheckBox CBO_Handrad;
        internal System.Windows.Forms.GroupBox gbxAUSGABEHandbedienung;
        internal System.Windows.Forms.Panel pnlMakrohelfer;
        internal System.Windows.Forms.GroupBox gbxMakrohelfer;
        internal System.Windows.Forms.TextBox tbxMakroParameter;
        internal System.Windows.Forms.Label label2;
        internal System.Windows.Forms.Button btnMakroUebernehmen;
        internal System.Windows.Forms.Label label1;
        internal System.Windows.Forms.RadioButton RBU_SchrittWeite_sehrkurz;
        internal System.Windows.Forms.Button btnAUSGABEXMinus;
        internal System.Windows.Forms.Button btnAUSGABEZPlus;
        internal System.Windows.Forms.Button btnAUSGABEYPlus;
        internal System.Windows.Forms.Button btnAUSGABEXPlus;
        internal System.Windows.Forms.Button btnAntastYPlus;
        internal System.Windows.Forms.Button btnAntastXPlus;
        internal System.Windows.Forms.Button btnAntastYMinus;
        internal System.Windows.Forms.Button btnAntastXMinus;
        internal System.Windows.Forms.Button btnAntastZMinus;
        internal System.Windows.Forms.RadioButton RBU_SchrittWeite_stetig;
        internal System.Windows.Forms.RadioButton RBU_SchrittWeite_lang;
        internal System.Windows.Forms.RadioButton RBU_SchrittWeite_mittel;
        internal System.Windows.Forms.RadioButton RBU_SchrittWeite_kurz;
        internal System.Windows.Forms.Label lblRueckzugUnit;
        internal System.Windows.Forms.Label lblRueckzug;
        internal System.Windows.Forms.Label lblAntastUnit;
        internal System.Windows.Forms.Label lblAntast;
        internal System.Windows.Forms.TextBox TBO_Rueckzug;
        internal System.Windows.Forms.TextBox TBO_AntastDurchmesser;
        internal System.Windows.Forms.Button btnAUSGABEStop;
        internal System.Windows.Forms.Button btnAUSGABERueckZug;
        internal System.Windows.Forms.Button btnAUSGABEAntastWahl;
        internal System.Windows.Forms.Button btnAUSGABEZMinus;
        internal System.Windows.Forms.Button btnAUSGABEYMinus;
        internal System.Windows.Forms.PictureBox pboFraesen;
        internal System.Windows.Forms.Button btnAUSGABEUMinus;
        internal System.Windows.Forms.Button btnAUSGABEUPlus;
        internal System.Windows.Forms.Button btnAUSGABECMinus;
        internal System.Windows.Forms.Button btnAUSGABECPlus;
        internal System.Windows.Forms.Button btnAUSGABEBMinus;
        internal System.Windows.Forms.Button btnAUSGABEBPlus;
        internal System.Windows.Forms.Button btnAUSGABEAMinus;
        internal System.Windows.Forms.Button btnAUSGABEAPlus;
        internal System.Windows.Forms.GroupBox GBO_Meldung;
        internal System.Windows.Forms.Label LAB_CNC0;
        internal System.Windows.Forms.Button BUT_KosyF8;
        internal System.Windows.Forms.Button BUT_KosyF7;
        internal System.Windows.Forms.Button BUT_KosyF6;
        internal System.Windows.Forms.Button BUT_KosyF5;
        internal System.Windows.Forms.Label LAB_Lauf;
        internal System.Windows.Forms.Label LAB_Einzel;
        internal System.Windows.Forms.Label LAB_CNC2;
        internal System.Windows.Forms.Label LAB_CNC1;
        internal System.Windows.Forms.GroupBox gbxExtruder;
        internal System.Windows.Forms.Label lblFilament;
        internal System.Windows.Forms.Label lblHeizungen;
        internal System.Windows.Forms.Button btnForward;
        internal System.Windows.Forms.Button btnBackward;
        internal System.Windows.Forms.Label lblHzZuordnung2;
        internal System.Windows.Forms.Label lblHzZuordnung1;
        internal System.Windows.Forms.Label lblWarteAufHeizung;
        internal System.Windows.Forms.Label lblEinAus;
        internal System.Windows.Forms.Label lblHeizung2;
        internal System.Windows.Forms.Label label11;
        internal System.Windows.Forms.TextBox tbxIstTemperatur2;
        internal System.Windows.Forms.CheckBox cbxWarteAufHeizung1;
        internal System.Windows.Forms.Label label13;
        internal System.Windows.Forms.Label lblHeizung1;
        internal System.Windows.Forms.TextBox tbxSollTemperatur2;
        internal System.Windows.Forms.CheckBox cbxHeizungEinAus2;
        internal System.Windows.Forms.Label label5;
        internal System.Windows.Forms.Label label6;
        internal System.Windows.Forms.TextBox tbxIstTemperatur1;
        internal System.Windows.Forms.CheckBox cbxWarteAufHeizung2;
        internal System.Windows.Forms.Label label7;
        internal System.Windows.Forms.Label label10;
        internal System.Windows.Forms.TextBox tbxSollTemperatur1;
        internal System.Windows.Forms.CheckBox cbxHeizungEinAus1;
        internal System.Windows.Forms.Label lblVorschubMmin;
        internal System.Windows.Forms.Label lblVorschubAktivmmin;
        internal System.Windows.Forms.Label label8;
        internal System.Windows.Forms.Button btnAUSGABE3;
        internal System.Windows.Forms.Label lblDINmuster;
        internal System.Windows.Forms.Button btnDINmuster;
        internal System.Windows.Forms.Label lblAktuelleZeile;
        internal System.Windows.Forms.ProgressBar prbProgramm;
        internal System.Windows.Forms.Timer tmrUpdateKoordinaten;
        internal System.Windows.Forms.Timer tmrKosyTimer;
        internal System.Windows.Forms.Timer tmrOpTimer;
        internal System.Windows.Forms.GroupBox gbxAUSGABEHandbedDrehen;
        internal System.Windows.Forms.RadioButton RBU_SchrittWeite_sehrkurz_Drehen;
        internal System.Windows.Forms.RadioButton RBU_SchrittWeite_stetig_Drehen;
        internal System.Windows.Forms.RadioButton RBU_SchrittWeite_lang_Drehen;
        internal System.Windows.Forms.RadioButton RBU_SchrittWeite_mittel_Drehen;
        internal System.Windows.Forms.RadioButton RBU_SchrittWeite_kurz_Drehen;
        internal System.Windows.Forms.Button btnAUSGABEStopDrehen;
        internal System.Windows.Forms.Button btnAUSGABEZMinusDrehen;
        internal System.Windows.Forms.Button btnAUSGABEZPlusDrehen;
        internal System.Windows.Forms.Button btnAUSGABEXPlusDrehen;
        internal System.Windows.Forms.Button btnAUSGABEXMinusDrehen;
        internal System.Windows.Forms.PictureBox gboDrehen;
        internal System.Windows.Forms.Timer tmrCAST;
        internal System.Windows.Forms.Timer tmrSetForeground;
        internal System.Windows.Forms.GroupBox gbxDoutRelais;
        internal System.Windows.Forms.Label lblDoutR7;
        internal System.Windows.Forms.CheckBox cbxDoutR7;
        internal System.Windows.Forms.Label lblDoutR6;
        internal System.Windows.Forms.CheckBox cbxDoutR6;
        internal System.Windows.Forms.Label lblDoutR5;
        internal System.Windows.Forms.CheckBox cbxDoutR5;
        internal System.Windows.Forms.Label lblDoutR8;
        internal System.Windows.Forms.Label lblDoutR4;
        internal System.Windows.Forms.Label lblDoutR3;
        internal System.Windows.Forms.Label lblDoutR2;
        internal System.Windows.Forms.Label lblDoutR1;
        internal System.Windows.Forms.CheckBox cbxDoutR8;
        internal System.Windows.Forms.CheckBox cbxDoutR4;
        internal System.Windows.Forms.CheckBox cbxDoutR3;
        internal System.Windows.Forms.CheckBox cbxDoutR2;
        internal System.Windows.Forms.CheckBox cbxDoutR1;
        internal System.Windows.Forms.GroupBox gbxDoutAchsen;
        internal System.Windows.Forms.Label lblDoutA7;
        internal System.Windows.Forms.CheckBox cbxDoutA7;
        internal System.Windows.Forms.Label lblDoutA6;
        internal System.Windows.Forms.CheckBox cbxDoutA6;
        internal System.Windows.Forms.Label lblDoutA5;
        internal System.Windows.Forms.CheckBox cbxDoutA5;
        internal System.Windows.Forms.Label lblDoutA8;
        internal System.Windows.Forms.Label lblDoutA4;
        internal System.Windows.Forms.Label lblDoutA3;
        internal System.Windows.Forms.Label lblDoutA2;
        internal System.Windows.Forms.Label lblDoutA1;
        internal System.Windows.Forms.CheckBox cbxDoutA8;
        internal System.Windows.Forms.CheckBox cbxDoutA4;
        internal System.Windows.Forms.CheckBox cbxDoutA3;
        internal System.Windows.Forms.CheckBox cbxDoutA2;
        internal System.Windows.Forms.CheckBox cbxDoutA1;
        internal System.Windows.Forms.GroupBox gbxAusgabeHeizung1;
        internal System.Windows.Forms.Label label4;
        internal System.Windows.Forms.Label lblIstTemperaturAlt;
        internal System.Windows.Forms.TextBox tbxIstTemperatur1alt;
        internal System.Windows.Forms.CheckBox cbxWarteAufHeizung1alt;
        internal System.Windows.Forms.Label label3;
        internal System.Windows.Forms.Label lblSollTemperaturAlt;
        internal System.Windows.Forms.TextBox tbxSollTemperatur1alt;
        internal System.Windows.Forms.CheckBox cbxHeizungEinAus1alt;
        internal System.Windows.Forms.Panel pnlWizard;
        internal System.Windows.Forms.Panel pnlWizard1;
        internal System.Windows.Forms.Button btnWeiter;
        internal System.Windows.Forms.Button btnAbbrechen;
        internal System.Windows.Forms.PictureBox pbxBild;
        internal System.Windows.Forms.GroupBox gbxAbtasten;
        internal System.Windows.Forms.Label lblAbtastZeitErwartetAnz;
        internal System.Windows.Forms.Label lblAbtastZeitBedarf;
        internal System.Windows.Forms.Label lblVerbleibendAnz;
        internal System.Windows.Forms.Label lblAbtastZeitVerbleibend;
        internal System.Windows.Forms.Label lblAbtastpunkteVerbleibendAnz;
        internal System.Windows.Forms.Label lblAbtastpunkteVerbleibend;
        internal System.Windows.Forms.Label lblAbtastpunkteErfasstAnz;
        internal System.Windows.Forms.Label lblAbtastpunkteErfasst;
        internal System.Windows.Forms.Label lblAbtastpunkteGesamtAnz;
        internal System.Windows.Forms.Label lblAbtastpunkteGesamt;
        internal System.Windows.Forms.Label lblAbtastZeitAnz;
        internal System.Windows.Forms.Label lblAbtastZeit;
        internal System.Windows.Forms.Button btnAbtastStart;
        internal System.Windows.Forms.Button btnAbtastParameter;
        internal System.ComponentModel.BackgroundWorker bgwKosySchleife;
        internal System.Windows.Forms.CheckBox cbxDummy;
        internal System.Windows.Forms.Panel pnlFullScreen;
        internal System.Windows.Forms.GroupBox gbxAnleitung;
        internal System.Windows.Forms.GroupBox gbxBedienung;
        internal System.Windows.Forms.PictureBox pbxAnleitung;
        internal System.Windows.Forms.Button btnCancel;
        internal System.Windows.Forms.Button btnNext;
    }
}
