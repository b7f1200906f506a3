/*
 * Fills the shared static parameter structure DAT.A with start-up defaults for a multi-axis
 * machine control, and gathers computer details for a text report. SetInitParams sets the
 * engraving font default and then runs a fixed chain of per-section initialisers, passing DAT.A's
 * OEM major and minor numbers to most of them. SetInitParamsIntoParamStruct writes hard-coded
 * defaults straight into the Init* fields, paths, reference list, tool positions and relay texts.
 * BerechnungAndererParamCAchse derives the C-axis factor from the live C-axis fields. The
 * remaining helpers build a desktop report file, format digit strings, and read CPU data from the
 * registry and monitor data from Windows Forms, returning false on any exception.
 */
using System;
using System.IO;
using System.Windows.Forms;
using DEV_UTILS;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using Microsoft.Win32;
using System.Globalization;

namespace INI_FILE_HANDLING
{
    public partial class IFH
    {
        /// <summary>
        /// Computes the C-axis degrees per motor step as 360 times the spindle ratio part, divided
        /// by steps per motor revolution times the motor ratio part. If these fields held the Init
        /// defaults set below (spindle 40, motor 18, 3200 steps), the result would be
        /// 360*40/(3200*18) = 14400/57600 = 0.25. The 360d literal makes the whole expression
        /// double arithmetic, so a zero denominator gives Infinity or NaN rather than an exception.
        /// It must run after the C-axis fields are loaded.
        /// </summary>
        public static void BerechnungAndererParamCAchse()
        {
            DAT.A.AchsFaktorC = (360d * DAT.A.CAxisSpindel) / (Convert.ToDouble(DAT.A.SchritteProUmdrehungCAchsenMotor) * DAT.A.CAxisMotor);
        }

        /// <summary>
        /// The engraving font default is set first, then the section-wise initialisation runs. An
        /// exception in the sections is handled inside SetInitParamsAbschnittsweise, so it does not
        /// reach the caller of SetInitParams.
        /// </summary>
        public static void SetInitParams()
        {
            SetInitParams_GravurtextMAX();
            SetInitParamsAbschnittsweise();
        }

        public static void SetInitParams_GravurtextMAX()
        {
            DAT.A.GravurTextMAX.FontNo = 15; // eine geschlitzte Holzschrift als StandardMAXFont festlegen
        }

        private static void SetInitParamsAbschnittsweise()
        {
            // Reads the OEM major and minor numbers from DAT.A, so these must already be set
            // before this call.
            SetInitParamsAbschnittsweise(DAT.A.OEMmajNccad, DAT.A.OEMminNccad);
        }

        /// <summary>
        /// Runs the section initialisers in a fixed order inside one try block, and the order is
        /// part of the contract. An exception in any section skips every section after it, leaving
        /// those sections at whatever values they held before. SetInitParams_RestParameter is the
        /// only call in the chain that takes no version numbers, and it runs between the
        /// MISCELLANEOUS and AXISBREAKS sections.
        /// </summary>
        private static void SetInitParamsAbschnittsweise(int maj, int min)
        {
            // zu Beginn alle INI-Parameter als strukturierte Variable zusammenfassen
            try
            {
                SetInitWerte_ZEROPOINTS(maj, min);
                SetInitWerte_TABLESIZE(maj, min);
                SetInitWerte_TABLEPOS(maj, min);
                SetInitWerte_AXISFACTOR(maj, min);
                SetInitWerte_SPOOLER(maj, min);
                SetInitWerte_ENDSWITCH(maj, min);
                SetInitWerte_AMPLIFIER(maj, min);
                SetInitWerte_HANDWHEELS(maj, min);
                SetInitWerte_MEASURINGSYSTEM(maj, min);
                SetInitWerte_TOOLCHANGER(maj, min);
                SetInitWerte_TOOLMEASURE(maj, min);
                SetInitWerte_SPEED(maj, min);
                SetInitWerte_ADDRESSING(maj, min);
                SetInitWerte_MACHININGUNITS(maj, min);
                SetInitWerte_UAXIS(maj, min);
                SetInitWerte_RELAIS(maj, min);
                SetInitWerte_DIN(maj, min);
                SetInitWerte_DOUT(maj, min);
                SetInitWerte_DOUTAXIS(maj, min);
                SetInitWerte_VOLTAGE(maj, min);
                SetInitWerte_HELIX(maj, min);
                SetInitWerte_PRINTING(maj, min);
                SetInitWerte_DEFAULTPATH(maj, min);
                SetInitWerte_AAXIS(maj, min);
                SetInitWerte_BAXIS(maj, min);
                SetInitWerte_VAXIS(maj, min);
                SetInitWerte_WAXIS(maj, min);
                SetInitWerte_SAFETY(maj, min);
                SetInitWerte_ADMINISTRATOR(maj, min);
                SetInitWerte_MISCELLANEOUS(maj, min);
                SetInitParams_RestParameter();
                SetInitWerte_AXISBREAKS(maj, min);
                SetInitWerte_TMRanalog(maj, min);
                SetInitWerte_interneParameter(maj, min);
            }
            catch (Exception ex)
            {
                // The exception is swallowed after the message box, so the caller gets no signal
                // that initialisation stopped part-way.
                MessageBox.Show(ex.Message, "Sorry!", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// Overwrites the Init* defaults and several live values in DAT.A with fixed values. It
        /// does not call SetInitParams, so callers decide the order between the two. DAT.A.Root and
        /// DAT.A.InitPfade must be filled before the call, because several paths are built from
        /// them.
        /// </summary>
        public static void SetInitParamsIntoParamStruct()
        {
            DAT.A.LookAheadIsActive = 0;
            DAT.A.LookAheadMaxDifAngleDeg = 10f;
            DAT.A.LookAheadDegMin = (float)(DAT.A.LookAheadMaxDifAngleDeg / 180f * Math.PI);
            DAT.A.LookAheadDegMax = (float)(((360f - DAT.A.LookAheadMaxDifAngleDeg) / 180f) * Math.PI);
            DAT.A.intAktRefPunkt = 2; // Basis für Werkstück
            // Only indices 1 to 4 of ManualStepWidth are set here (10, 1, 0.1 and 0.01); index 0
            // is left as it was.
            DAT.A.ManualStepWidth[1] = 10d;
            DAT.A.ManualStepWidth[2] = 1d;
            DAT.A.ManualStepWidth[3] = 0.1;
            DAT.A.ManualStepWidth[4] = 0.01;
            DAT.A.ArbParams.SpielSchritte.X = 0d;
            DAT.A.ArbParams.SpielSchritte.Y = 0d;
            DAT.A.ArbParams.SpielSchritte.Z = 0d;
            DAT.A.ArbParams.CncPath = DAT.A.Root + @"\Beispiele";
            // CadPath receives the same string as CncPath, so both point to the Beispiele folder
            // under Root.
            DAT.A.ArbParams.CadPath = DAT.A.ArbParams.CncPath;
            // ListPath and HpglPath are taken from InitPfade rather than built from Root, so they
            // reflect whatever InitPfade holds at the time of this call.
            DAT.A.ArbParams.ListPath = DAT.A.InitPfade.pCNCpfad;
            DAT.A.ArbParams.SymbolPath = DAT.A.Root + @"\Symbols";
            DAT.A.ArbParams.DxfPath = DAT.A.Root + @"\Beispiele\Dxf_Hpgl";
            DAT.A.ArbParams.HpglPath = DAT.A.InitPfade.pDXFpfad;
            DAT.A.ArbParams.SurfacePath = DAT.A.Root + @"\Beispiele\Abtasten";
            DAT.A.ArbParams.STLPath = DAT.A.Root + @"\Beispiele\STL-Beispiele";
            DAT.A.ArbParams.CadTemplatePath = DAT.A.Root + @"\Vorlagen";
            DAT.A.ArbParams.DataBasePath = DAT.A.Root;
            DAT.A.ArbParams.DXFLayerOrderPath = DAT.A.Root + @"\Data";
            DAT.A.ArbParams.BaseToolPath = DAT.A.Root + @"\Tools";
            DAT.A.ArbParams.DxfInType = 1;
            DAT.A.InitKoordinatenFlag = 15; // xyzuv
            DAT.A.ArbParams.Sonderformat = false;
            DAT.A.ArbParams.YTischTyp = 7; // Steuerung ST205
            DAT.A.ArbParams.ZTischTyp = 0; // Nadelfilzmaschine, PCB 2210 und PCB 3040
            DAT.A.PosMaxXInit = 210d;
            DAT.A.PosMaxYInit = 230d;
            DAT.A.PosMaxZInit = 70d;
            DAT.A.PosMaxUInit = 1200d;
            DAT.A.PosMaxCInit = 1048575.0d;
            DAT.A.PosMaxAInit = 210d;
            DAT.A.PosMaxBInit = 230d;
            DAT.A.PosMaxVInit = 230d;
            DAT.A.PosMaxWInit = 230d;
            DAT.A.PosIstX = 0d;
            DAT.A.PosIstY = 0d;
            DAT.A.PosIstZ = 0d;
            DAT.A.PosIstU = 0d;
            DAT.A.PosIstC = 0d;
            DAT.A.PosIstA = 0d;
            DAT.A.PosIstB = 0d;
            DAT.A.PosIstV = 0d;
            DAT.A.PosIstW = 0d;
            DAT.A.PosRefX = 0d;
            DAT.A.PosRefY = 0d;
            DAT.A.PosRefZ = 0d;
            DAT.A.PosRefU = 0d;
            DAT.A.PosRefC = 0d;
            DAT.A.PosRefA = 0d;
            DAT.A.PosRefB = 0d;
            DAT.A.PosRefV = 0d;
            DAT.A.PosRefW = 0d;
            DAT.A.BremsFaktorInit = 80; // geschaetzt
            DAT.A.BremsZFaktorInit = 50;
            DAT.A.BremsUFaktorInit = 25;
            DAT.A.BremsYFaktorInit = 80;
            DAT.A.BremsXFaktorInit = 80;
            DAT.A.intKosyCOMInit = 1;
            DAT.A.DINTypInit = Convert.ToInt32(DAT.eDINTyp.SHARKmini);
            DAT.A.InitCheckWZL = false;
            DAT.A.InitCheckUAchse = false;
            DAT.A.InitAutoHomeLaufAn = 0;
            DAT.A.InitCheckRegeln = false;
            DAT.A.InitCheckWzWechsel = false;
            // The lathe flag is true only for the ANWENDUNGNCCADKRESS application setting; every
            // other value leaves it false.
            if (DAT.A.AnwendungVers == DAT.eApplicationSettings.ANWENDUNGNCCADKRESS)
            {
                DAT.A.InitIsDrehBank = true;
            }
            else
            {
                DAT.A.InitIsDrehBank = false;
            }
            DAT.A.Steigung = 1; // initial steigung wird normal nicht benutzt
            DAT.A.ActiveTool = 0;
            DAT.A.ActiveToolSize = 0d;
            // Wenn eingeschaltet muß vorher
            // geprüft werden ob im AktverzeichnisortVektoren eine gleichnahmige .Cnc bzw. hpgl vorhanden ist.
            // AktverzeichnisortVektor ist im Aufruf, also im Kern leider nicht verfügbar
            DAT.A.InitCheckWzKorrErw_aktiv = false;
            DAT.A.InitCheckWzKorrEinf_aktiv = false;
            DAT.A.InitCheckWzKorrEinf_Merk = false;
            DAT.A.InitCheckWzKorrErw_Merk = false;

            // ALLE, ALLE machen die Erfahrung das die Elipsen zu grobmaschig angenuchert werden
            // wenn AngleArc decresed wird die Maximalabweichung vom Elly kleiner
            DAT.A.InitArcAngle = 50;
            DAT.A.InitArcTolerance = 10;
            DAT.A.InitUseArcAngle = true;
            DAT.A.InitEndSwitchDir = 0;
            // InitCheckCAchse is assigned again in the C-axis block further down, and that later
            // value of -1 is the one that remains.
            DAT.A.InitCheckCAchse = 0;

            // Parameter für die Frequenzsteuerung des Spindelantriebes
            DAT.A.InitOverrideAktiviert = false;          // aktiviert bzw. deaktiviert die Steuerung
            DAT.A.InitOverrideProzent = 15;               // Maximalspannung
            DAT.A.InitOverrideFrequenzSprung = 15;        // Frequenz die beim Einschalten des Relais geschrieben wird
            DAT.A.InitOverridePwmAktiviert = false;       // aktiviert die PWM-Steuerung
            DAT.A.InitOverridePwmProzent = 15;            // Tastverhaeltnis der PWM*10 (15 -> es wird 1.5% geschrieben)

            DAT.A.InitCheckHandrad = false;
            // Bei SERCOS stehen immer 4 Signale zu verfuegung
            // Das vierte ist die Synchronisierung davon muessen wir eins opfern
            // Oder Einstellung muß innerhalb IFS modifiziert werden
            // Initialisierung in der IFS !
            DAT.A.InitHandradFaktorFeinX = 0;
            DAT.A.InitHandradFaktorGrobX = 4;
            DAT.A.InitHandradFaktorFeinY = 0;
            DAT.A.InitHandradFaktorGrobY = 4;
            DAT.A.InitHandradFaktorFeinZ = 0;
            DAT.A.InitHandradFaktorGrobZ = 4;
            DAT.A.InitHandradFaktorFeinU = 0;
            DAT.A.InitHandradFaktorGrobU = 4;
            DAT.A.InitHandradFaktorFeinA = 0;
            DAT.A.InitHandradFaktorGrobA = 4;
            DAT.A.InitHandradFaktorFeinB = 0;
            DAT.A.InitHandradFaktorGrobB = 4;
            DAT.A.InitHandradFaktorFeinC = 0;
            DAT.A.InitHandradFaktorGrobC = 4;
            DAT.A.InitCheckRichtungX = false;
            DAT.A.InitCheckRichtungY = false;
            DAT.A.InitCheckRichtungZ = false;
            DAT.A.InitCheckRichtungU = false;
            DAT.A.InitCheckRichtungA = false;
            DAT.A.InitCheckRichtungB = false;
            DAT.A.InitCheckRichtungC = false;
            DAT.A.InitTypHandrad = 1;
            DAT.A.InitToolsTolerance = 10;
            // The security mode enum is stored as its integer value, and the mode flag starts at
            // 0.
            DAT.A.InitSecurityMode = ((int)IFH.eSecMode.DEFAULT);
            DAT.A.InitSecModeFlag = 0;
            DAT.A.InitReducedAxisSpeed = 30;
            DAT.A.InitReducedCAxisSpeed = 1000;
            DAT.A.InitReducedUAxisSpeed = 1000;
            DAT.A.InitReducedCurrentLevelX = 1;
            DAT.A.InitReducedCurrentLevelY = 1;
            DAT.A.InitReducedCurrentLevelZ = 1;
            DAT.A.InitReducedCurrentLevelU = 1;
            DAT.A.InitReducedCurrentLevelC = 1;
            DAT.A.InitVRefBetriebValueX = 2;		// Einheit 10 m/s
            DAT.A.InitVRefBetriebValueY = 2;		// Einheit 10 m/s
            DAT.A.InitVRefBetriebValueZ = 2;		// Einheit 10 m/s
            DAT.A.InitVRefBetriebValueU = 2;		// Einheit 10 m/s
            DAT.A.InitVRefBetriebValueC = 0;		// Einheit 10 m/s
            DAT.A.InitVRefBetriebValueA = 2;		// Einheit 10 m/s
            DAT.A.InitVRefBetriebValueB = 2;		// Einheit 10 m/s
            DAT.A.InitVRefBetriebValueV = 2;		// Einheit 10 m/s
            DAT.A.InitVRefBetriebValueW = 2;		// Einheit 10 m/s
            DAT.A.InitParallelXYZ = 0;
            DAT.A.InitParallelAddX = 1;
            DAT.A.InitParallelAddY = 3;
            DAT.A.InitParallelAddZ = 0;
            // InitAdresse entries 0 to 14 receive the values 0 to 14, each exactly once, in a
            // fixed non-identity order. The array therefore needs at least 15 elements.
            DAT.A.InitAdresse[0] = 1;
            DAT.A.InitAdresse[1] = 2;
            DAT.A.InitAdresse[2] = 3;
            DAT.A.InitAdresse[3] = 4;
            DAT.A.InitAdresse[4] = 5;
            DAT.A.InitAdresse[5] = 7;
            DAT.A.InitAdresse[6] = 8;
            DAT.A.InitAdresse[7] = 0;
            DAT.A.InitAdresse[8] = 9;
            DAT.A.InitAdresse[9] = 6;
            DAT.A.InitAdresse[10] = 10;
            DAT.A.InitAdresse[11] = 11;
            DAT.A.InitAdresse[12] = 12;
            DAT.A.InitAdresse[13] = 13;
            DAT.A.InitAdresse[14] = 14;
            DAT.A.InitBelegungsart = 0;
            DAT.A.InitStandardTyp = 0;
            DAT.A.InitMachiningTime = 0;
            DAT.A.InitMovingTime = 0;
            DAT.A.InitWegmessJaNein = false;
            DAT.A.InitWegmessXYZ = 0;
            DAT.A.InitModusX = 1;
            DAT.A.InitModusY = 1;
            DAT.A.InitModusZ = 1;
            DAT.A.InitAufloesungX = 2; // ursprünglich für 1-Achs OEM mit Zahnstangenantrieb ohne Wegmesssystem = 1
            DAT.A.InitAufloesungY = 2; // ursprünglich für 1-Achs OEM mit Zahnstangenantrieb ohne Wegmesssystem = 1
            DAT.A.InitAufloesungZ = 2; // ursprünglich für 1-Achs OEM mit Zahnstangenantrieb ohne Wegmesssystem = 1
            DAT.A.InitToleranzRadiusX = 0.5;
            DAT.A.InitToleranzRadiusY = 0.5;
            DAT.A.InitToleranzRadiusZ = 0.5;
            DAT.A.InitMaxRegelstreckeX = 1; // ursprünglich für 1-Achs OEM mit Zahnstangenantrieb ohne Wegmesssystem = 1
            DAT.A.InitMaxRegelstreckeY = 1; // ursprünglich für 1-Achs OEM mit Zahnstangenantrieb ohne Wegmesssystem = 1
            DAT.A.InitMaxRegelstreckeZ = 1; // ursprünglich für 1-Achs OEM mit Zahnstangenantrieb ohne Wegmesssystem = 1
            DAT.A.InitPruefIntervallX = 1.25;
            DAT.A.InitPruefIntervallY = 1.25;
            DAT.A.InitPruefIntervallZ = 1.25;
            DAT.A.InitRegelRadiusX = 1; // ursprünglich für 1-Achs OEM mit Zahnstangenantrieb ohne Wegmesssystem = 1
            DAT.A.InitRegelRadiusY = 1; // ursprünglich für 1-Achs OEM mit Zahnstangenantrieb ohne Wegmesssystem = 1
            DAT.A.InitRegelRadiusZ = 1; // ursprünglich für 1-Achs OEM mit Zahnstangenantrieb ohne Wegmesssystem = 1

            // C-Achsparameter
            DAT.A.InitCAxisActivated = -1;
            DAT.A.InitCheckCAchse = -1;
            DAT.A.InitCAxisMode = (int)IFH.CAxisMode.OPEN_LOOP;
            DAT.A.InitCAxisFormatwahl = 1;
            DAT.A.InitUebersetzungCAxis = 0;
            DAT.A.InitCAxisMotor = 18;
            DAT.A.InitCAxisSpindel = 40;
            DAT.A.InitSchritteProUmdrehungCAchsenMotor = 3200;
            DAT.A.InitMaxDrehzahlCAchse = 3000;
            DAT.A.InitEncoderCAxis = 1;
            DAT.A.InitServoCAxisActivated = 0;
            DAT.A.InitServoRampe = 6;
            DAT.A.InitServoRampeNothalt = 3;
            DAT.A.InitVGDrehenMaxServoC = 4500;

            // U-Achsparameter
            DAT.A.InitUAxisAntriebsmotor = 1;
            DAT.A.InitUAxisMotor = 1;
            DAT.A.InitUAxisSpindel = 3;
            DAT.A.InitSchritteProUmdrehungUAchsenMotor = 3200;
            DAT.A.InitServoRampeNothaltUAxis = 3;
            DAT.A.InitIndexBAE = 0; // Austausch AVT-Skripte Key:$2015 März
            // This assigns a copy of the default BAE values, so the defaults stay as they are.
            DAT.A.BaeValuesInit = (DAT.A.BAE_VALUES[])DAT.A.BaeValuesDefault.Clone();
            DAT.A.InitEndschalterTypA = 1;
            DAT.A.InitEndschalterTypB = 1;
            // The A and B release paths stay at 1200. InitMaxLoesewegV and InitSicherheitsabstandV
            // are set here and set again in the V-axis block, where 2400 and 510 are the values
            // that remain.
            DAT.A.InitMaxLoesewegA = 1200;
            DAT.A.InitMaxLoesewegB = 1200;
            DAT.A.InitMaxLoesewegV = 1200;

            // von hier -> Sharky nicht für Steuerungs-INI
            DAT.A.InitSicherheitsabstandA = 255;
            DAT.A.InitSicherheitsabstandB = 255;
            DAT.A.InitSicherheitsabstandV = 255;
            DAT.A.InitEndstufeTypA = 0;
            DAT.A.InitEndstufeTypB = 0;
            DAT.A.InitMinimaleImpulslaengeA = 1;
            DAT.A.InitMinimaleImpulslaengeB = 1;
            DAT.A.InitAchsFaktorA = 0.25;
            DAT.A.InitAchsFaktorB = 0.25;

            // Antriebsauslegung A-Achse
            DAT.A.InitAAxisMode = (int)CAxisMode.OPEN_LOOP; // Mode;
            DAT.A.InitBAxisMode = (int)CAxisMode.OPEN_LOOP; // Mode;
            DAT.A.InitAAxisMotor = 1;
            DAT.A.InitAAxisSpindel = 1;
            DAT.A.InitSchritteProUmdrehungAAchsenMotors = 3200;

            // Antriebsauslegung B-Achse
            DAT.A.InitBAxisMotor = 1;
            DAT.A.InitBAxisSpindel = 1;
            DAT.A.InitSchritteProUmdrehungBAchsenMotors = 3200;
            DAT.A.BremsAFaktorInit = 50;
            DAT.A.BremsBFaktorInit = 50;

            // Antriebsauslegung V-Achse
            DAT.A.InitEndschalterTypV = 1;
            DAT.A.InitMaxLoesewegV = 2400;
            DAT.A.InitSicherheitsabstandV = 510;
            DAT.A.InitEndstufeTypV = 0;
            DAT.A.InitMinimaleImpulslaengeV = 1;
            DAT.A.InitAchsFaktorV = 0.125;
            DAT.A.InitVAxisMode = (int)IFH.CAxisMode.OPEN_LOOP; // Mode;
            DAT.A.InitVAxisMotor = 1;
            DAT.A.InitVAxisSpindel = 1;
            DAT.A.InitSchritteProUmdrehungVAchsenMotor = 3200;
            DAT.A.BremsVFaktorInit = 50;

            // Antriebsauslegung W-Achse
            DAT.A.InitEndschalterTypW = 1;
            DAT.A.InitMaxLoesewegW = 2400;
            DAT.A.InitSicherheitsabstandW = 510;
            DAT.A.InitEndstufeTypW = 0;
            DAT.A.InitMinimaleImpulslaengeW = 1;
            DAT.A.InitAchsFaktorW = 0.125;
            DAT.A.InitWAxisMode = (int)IFH.CAxisMode.OPEN_LOOP; // Mode;
            DAT.A.InitWAxisMotor = 1;
            DAT.A.InitWAxisSpindel = 1;
            DAT.A.InitSchritteProUmdrehungWAchsenMotor = 3200;
            DAT.A.BremsWFaktorInit = 50;

            // Generelle Einstellung
            // Parameter des Datenpuffer
            DAT.A.InitUseSpooler = false;
            DAT.A.InitStartSpoolRamSize = 0;
            DAT.A.InitStartSpoolRamSizeNew = 0;
            DAT.A.InitUseLookAhead = false;
            DAT.A.InitUseVGZActive = false;
            DAT.A.InitKorrFaktorCursorBetriebZ = 1;
            DAT.A.InitOptionsU = 0;
            DAT.A.InitDrehAchsOrientierung = 0;
            DAT.A.InitNoUEndSwitch = false;
            DAT.A.InitStandardBemassFontHeight = 3;
            DAT.A.InitStandardBemassNachkomma = 131;
            DAT.A.InitFontUnit = (int)MAGL.eNccadFontSizeUnit.SIZE_IN_MM;
            DAT.A.InitStandardBemassHSpacing = 20;
            DAT.A.InitStandardBemassLinienBreite = 2;
            DAT.A.InitToolMeasureMode = 0;
            DAT.A.NoToolMeasured = true;
            DAT.A.TcpAllowed = false;
            DAT.A.TcpServerName = "localhost";
            DAT.A.TcpServerPort = 2000;

            // Parameter der Werkstück-Liste
            DAT.A.WLRefX = 0;
            DAT.A.WLRefY = 0;
            DAT.A.WLRefZ = 0;
            DAT.A.WLAbsZAlt = 0;
            // Resets reference list entries 1 to 20 to zero, labelling each one as unused; entry 0
            // is not touched. The do-while body runs before the test, so index 1 is always
            // cleared, and RefListe needs at least 21 elements.
            int index = 1;
            do
            {
                DAT.A.RefListe[index].X = 0;
                DAT.A.RefListe[index].Y = 0;
                DAT.A.RefListe[index].Z = 0;
                DAT.A.RefListe[index].U = 0;
                DAT.A.RefListe[index].C = 0;
                DAT.A.RefListe[index].A = 0;
                DAT.A.RefListe[index].B = 0;
                DAT.A.RefListe[index].V = 0;
                DAT.A.RefListe[index].W = 0;
                DAT.A.RefListe[index].Bemerkung = "unbenutzt";
                index = index + 1;
            }
            while (index <= 20);

            // This must come after the loop, which sets every label to "unbenutzt"; it renames
            // entry 1, the base work-zero point.
            DAT.A.RefListe[1].Bemerkung = "Basis Werkstück-Nullpunkt (BWNP)";

            // Anzeigefarben der Basiskoordinaten
            DAT.A.InitCoordDisplayBackColor = 65280;
            DAT.A.InitCoordDisplayForeColor = 128;
            // Rand für Seitenansicht-Zeichnungsdateien
            DAT.A.InitPageMargin.Left = (float)18;   // left margin
            DAT.A.InitPageMargin.Right = (float)10;   // right margin
            DAT.A.InitPageMargin.Top = (float)10;   // top margin
            DAT.A.InitPageMargin.Bottom = (float)10;   // bottom margin
                                                       // Druckparameter
            DAT.A.InitPrintingFlags = 3;
            DAT.A.InitTechPrintOk = 0;
            DAT.A.InitPrintOption = 1;
            DAT.A.InitPrintZoomDraw = 1;
            DAT.A.InitPrintZoomPrinter = 1;
            DAT.A.InitPrintOrientation = -1; // Hochformat (bezogen auf Bildschirm PC) = Linksformat bei Maschine
            DAT.A.InitZaehlerStart = 0;
            DAT.A.InitZaehlerSchritt = 0;
            DAT.A.ZaehlerAktuell = 0;
            DAT.A.InitCopyActive = false;
            DAT.A.InitAnzahlCopyX = 0;
            DAT.A.InitAnzahlCopyY = 0;
            DAT.A.InitXRefOffset = 0;
            DAT.A.InitYRefOffset = 0;
            DAT.A.InitUseHelix = false; // Festlegung, ob Helix real gezeichnet wird oder durch Linien angenähert wird(Aufrufinfo für Klass GetLineHelix mit AndererGrafik)
            DAT.A.InitHelixRadiusPercent = 100; // Helix-Durchmesserverhältnis zu außen-Unten

            // Werkzeugliste - U-Koordinaten
            DAT.A.AddToUPos = 0;
            // Each tool slot 1 to 20 receives the current AddToUPos, which is then advanced by
            // adding 45 degrees through AddWinkelDeg and truncated to int. Slot 1 therefore always
            // gets 0. AddToUPos is used as a scratch counter here, so the assignment of 50 after
            // the loop must stay after it.
            for (int workRef = 1; workRef <= 20; workRef++) // von 10 auf 20 erhöht
            {
                DAT.A.ToolsPos[workRef].UPos = DAT.A.AddToUPos;
                DAT.A.AddToUPos = (int)MAGL.TrigonometrieGeometrie.AddWinkelDeg(DAT.A.AddToUPos, 45d);
            }

            // Overwrites the counter left over from the loop with the real add/subtract U offsets.
            DAT.A.AddToUPos = 50;
            DAT.A.SubFromUPos = 60;

            // Relais-Marken
            DAT.A.InitImpRelaisMarkColor[0] = RGB(0xFF, 85, 0);
            DAT.A.InitImpRelaisMarkColor[1] = RGB(0xFF, 85, 0);
            DAT.A.InitImpRelaisMarkColor[2] = RGB(0xFF, 85, 0);
            DAT.A.InitImpRelaisMarkColor[3] = RGB(0xFF, 85, 0);
            DAT.A.InitImpRelaisMarkColor[4] = RGB(0xFF, 85, 0);
            DAT.A.InitImpRelaisMarkColor[5] = RGB(0xFF, 85, 0);
            DAT.A.InitImpRelaisMarkColor[6] = RGB(0xFF, 85, 0);
            DAT.A.InitImpRelaisMarkColor[7] = RGB(0xFF, 85, 0);
            // Builds the eight impulse relay messages for indices 0 to 7 with a 1-based number:
            // index 0 gives "Impuls-Relais 1 aktiv" and index 7 gives "Impuls-Relais 8 aktiv". The
            // "F0" format with the invariant culture prints the integer without decimals or group
            // separators.
            index = 0;
            do
            {
                DAT.A.InitImpRelaisMeldung[index] = "Impuls-Relais " + (index + 1).ToString("F0", CultureInfo.InvariantCulture) + " aktiv";
                index = index + 1;
            }
            while (index <= 7);

            // Rampeneinstellungen
            DAT.A.InitKosyRampe = 4;
            DAT.A.InitURampe = 0;
            DAT.A.InitKosyRampeStart = 80;
            DAT.A.InitURampeStart = 100;

            // Verfahrgeschwindigkeiten
            DAT.A.InitVG00Max1Achs = 800;
            DAT.A.InitVG00Max2Achs = 800;
            DAT.A.InitVG00Max3Achs = 800;
            DAT.A.InitVG00Max4Achs = 800;
            DAT.A.InitVG01Max1Achs = 400;
            DAT.A.InitVG01Max2Achs = 400;
            DAT.A.InitVG01Max3Achs = 400;
            DAT.A.InitVG01Max4Achs = 400;
            DAT.A.InitVGKreisMax = 400;
            DAT.A.InitVGDrehenMaxU = 600;
            DAT.A.InitVGDrehenMaxServoU = 4500;
            DAT.A.InitAchsFaktorX = 0.00125;
            DAT.A.InitAchsFaktorY = 0.00125;
            DAT.A.InitAchsFaktorZ = 0.00125;
            DAT.A.InitAchsFaktorU = 0.0375;
            DAT.A.InitAchsFaktorUExt = 0.36;
            DAT.A.InitWinkel45Min = 40;
            DAT.A.InitWinkel45Max = 50;
            DAT.A.InitWinkel45Faktor = 30;
            DAT.A.InitWinkel45VG = 80;

            // von hier -> Sharky nicht für Steuerungs-INI
            DAT.A.InitEndschalterTypX = 1;
            DAT.A.InitEndschalterTypY = 1;
            DAT.A.InitEndschalterTypZ = 1;
            DAT.A.InitEndschalterTypU = 0;
            DAT.A.InitEndschalterTypC = 1;
            DAT.A.InitMaxLoesewegX = 2400;
            DAT.A.InitMaxLoesewegY = 2400;
            DAT.A.InitMaxLoesewegZ = 2400;
            DAT.A.InitMaxLoesewegU = 2400;
            DAT.A.InitMaxLoesewegC = 2400;
            DAT.A.InitSicherheitsabstandX = 510;
            DAT.A.InitSicherheitsabstandY = 510;
            DAT.A.InitSicherheitsabstandZ = 510;
            DAT.A.InitSicherheitsabstandU = 510;
            DAT.A.InitSicherheitsabstandC = 510;
            DAT.A.InitEndstufeTypX = 0;
            DAT.A.InitEndstufeTypY = 0;
            DAT.A.InitEndstufeTypZ = 0;
            DAT.A.InitEndstufeTypU = 0;
            DAT.A.InitEndstufeTypC = 0;
            DAT.A.InitMinimaleImpulslaengeX = 1;
            DAT.A.InitMinimaleImpulslaengeY = 1;
            DAT.A.InitMinimaleImpulslaengeZ = 1;
            DAT.A.InitMinimaleImpulslaengeU = 1;
            DAT.A.InitMinimaleImpulslaengeC = 1;
            // bis hier -> Sharky nicht für Steuerungs-INI
        }

        /// <summary>
        /// Writes a report to nccad_ServiceDatei.txt on the current user's desktop. It first
        /// records a creation timestamp, a placeholder text and an empty System-Details key through
        /// SavePrivateIniString. It then appends the result of GetComputerInfos and two parameter
        /// marker lines through TextDatei.Append.
        /// </summary>
        public void CreateServiceFile_OBSOLET()
        {
            // Wird nicht benötigt. alle Infos liegen in der Datenbank und müssen immer mit der Datenbank versendet werden
            string ReadIni;
            string strSection;
            string strKeyName;
            string strValue;
            var logFile = new TextDatei();
            var logFilePath = Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory) + @"\nccad_ServiceDatei.txt";
            var loginfo = new FileInfo(logFilePath);
            // Deleting an existing file first keeps keys and appended text from an earlier run out
            // of the new report.
            if (loginfo.Exists == true)
            {
                loginfo.Delete();
            }

            strSection = "Allgemein";
            strKeyName = "ErstellDatumZeit";
            // DateAndTime.Now is the current local time, and formatting it with the invariant
            // culture gives the same layout on every system locale.
            strValue = DateAndTime.Now.ToString(CultureInfo.InvariantCulture);
            SavePrivateIniString(strSection, strKeyName, strValue, logFilePath);

            strKeyName = "Weitere Daten";
            strValue = "-hier weitere allgemeine und kundenbezogene Daten einfügen \r\n eventuell auch Lizenz-Informationen";
            SavePrivateIniString(strSection, strKeyName, strValue, logFilePath);

            // -----------------------------
            // Systeminfo wird aus Datenbank gelesen
            // gibt es noch nicht

            strSection = "System-Informationen";
            strKeyName = "System-Details";
            SavePrivateIniString(strSection, strKeyName, "", logFilePath);

            // die einzelnen Informationen werden zusammengetragen
            ReadIni = GetComputerInfos();
            logFile.Append(logFilePath, ReadIni, false);

            // #################################################
            // Alle Parameter, die in einer PX500.INI stehen
            ReadIni = "PARAMETER ##############################";
            logFile.Append(logFilePath, ReadIni, true);
            ReadIni = "PARAMETER ENDE #########################";
            logFile.Append(logFilePath, ReadIni, true);
        }

        /// <summary>
        /// Inserts a dot before every third digit, counting from the right, and right-aligns the
        /// result to 15 characters. For "1234567" the counters reach j == 0 first at num 4, giving
        /// "1234.567", and then at num 1, giving "1.234.567". Insertions go from right to left, so
        /// earlier positions are not shifted. The i &gt; 0 check stops a leading dot: "123456"
        /// becomes "123.456", not ".123.456". Strings of three characters or fewer are only padded.
        /// PadLeft never truncates, so results longer than 15 characters stay longer. A null
        /// argument throws at Number.Length.
        /// </summary>
        private string AddPoints(string Number)
        {
            string Result;

            // ist die neue Zahl größer als eine normale x.000 Zahl
            if (Number.Length > 3)
            {
                // Zähler für Dreier Punkte
                int j = 3;
                Result = Number;

                // neue punkte setzen
                int num = Number.Length;
                int i = Number.Length - 1;
                while (i > -1)
                {
                    j -= 1;
                    // von hinten suchen
                    num -= 1;
                    // The non-short-circuit & evaluates both sides, and an insert happens only
                    // when the three-digit counter has run out and the current digit is not the
                    // first one.
                    if (j == 0 & i > 0)
                    {
                        Result = Result.Insert(num, ".");
                        j = 3;
                    }

                    i += -1;
                }

                Result = Result.PadLeft(15);
            }
            else
            {
                Result = Number.PadLeft(15);
            }

            return Result;
        }

        /// <summary>
        /// Reads one entry per subkey of the CentralProcessor registry key and resizes the caller's
        /// array to that count. Subkeys are opened by the names "0", "1" and so on, built from the
        /// loop index. Any exception makes the method return false, and the array may then already
        /// be resized and partly filled.
        /// </summary>
        private bool GetCPUInformation(ref CPU_Info[] CPU)
        {
            bool GetCPUInformationRet = default;
            try
            {
                int NumberOfSubKeys;
                // Registry-PFad: \HKEY_LOCAL_MACHINE\HARDWARE\DESCRIPTION\System\CentralProcessor
                RegistryKey RegKey = Registry.LocalMachine;
                // OpenSubKey returns null when the key is missing, so the following SubKeyCount
                // throws and the catch reports false.
                RegistryKey RegKeySub = RegKey.OpenSubKey(@"HARDWARE\DESCRIPTION\System\CentralProcessor");

                // Anzahl CPU-SubKeys ermitteln
                NumberOfSubKeys = RegKeySub.SubKeyCount;
                // Array für alle CPUs festlegen
                Array.Resize(ref CPU, NumberOfSubKeys);

                // Alle SubKeys
                string[] RegeistryKeys;
                int Frequenz;
                RegeistryKeys = RegKeySub.GetSubKeyNames();
                for (int i = 0, loopTo = NumberOfSubKeys - 1; i <= loopTo; i++)
                {
                    RegistryKey RegKey2 = RegKeySub.OpenSubKey(i.ToString(CultureInfo.InvariantCulture));
                    // The cast needs the "~MHz" value to be stored as a 32-bit integer; a missing
                    // value gives null, the unboxing throws, and the method returns false.
                    Frequenz = (int)RegKey2.GetValue("~MHz");
                    // Ergebnisse speichern
                    CPU[i].Frequency = Frequenz.ToString(CultureInfo.InvariantCulture) + " MHz";
                    CPU[i].CPUName = (string)RegKey2.GetValue("ProcessorNameString");
                    CPU[i].CPUIdentifier = (string)RegKey2.GetValue("Identifier");
                    CPU[i].VendorName = (string)RegKey2.GetValue("VendorIdentifier");
                }

                GetCPUInformationRet = true;
            }
            catch
            {
                GetCPUInformationRet = false;
            }

            return GetCPUInformationRet;
        }

        /// <summary>
        /// Resizes the caller's array to the number of monitors reported by Screen.AllScreens and
        /// fills one entry per monitor with text values. Primary is stored as "Ja" or "Nein", and
        /// Bounds and WorkingArea use Rectangle.ToString. Any exception returns false, possibly
        /// after a partial fill.
        /// </summary>
        private bool GetScreenInformation(ref Screen_Info[] ScreenInfo)
        {
            bool GetScreenInformationRet = default;
            try
            {
                Screen[] AllScreens;
                int index;
                AllScreens = Screen.AllScreens;
                Array.Resize(ref ScreenInfo, AllScreens.Length);
                var loopTo = AllScreens.Length - 1;
                for (index = 0; index <= loopTo; index++)
                {
                    {
                        // The ref local aliases the array element itself, so the assignment
                        // changes the stored element even if Screen_Info is a struct, not a copy
                        // of it.
                        ref var withBlock = ref ScreenInfo[index];
                        withBlock.Bits = AllScreens[index].BitsPerPixel.ToString(CultureInfo.InvariantCulture);
                        ScreenInfo[index].DeviceName = AllScreens[index].DeviceName;
                        if (AllScreens[index].Primary == true)
                        {
                            ScreenInfo[index].Primary = "Ja";
                        }
                        else
                        {
                            ScreenInfo[index].Primary = "Nein";
                        }

                        // GetType on a Screen object gives the runtime type name of that object,
                        // not a monitor model.
                        ScreenInfo[index].Type = AllScreens[index].GetType().ToString();
                        {
                            ref var withBlock1 = ref ScreenInfo[index];
                            withBlock1.Bounds = AllScreens[index].Bounds.ToString();
                        }

                        {
                            ref var withBlock2 = ref ScreenInfo[index];
                            withBlock2.WorkingArea = AllScreens[index].WorkingArea.ToString();
                        }
                    }
                }

                GetScreenInformationRet = true;
            }
            catch
            {
                GetScreenInformationRet = false;
            }

            return GetScreenInformationRet;
        }
    }
}
