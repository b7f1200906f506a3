/*
 * Declares fixed values, a few static fields and small types for the partial class A: mode and
 * version enums, bit masks for features, axes, motors, inputs and outputs, and message-section
 * codes. It also holds save sections, position kinds, spool protocol bytes, numeric limits and a
 * few structs. Most flag sets give each member its own bit, so members combine with | and are
 * tested with &. HMI_DINs, BAE_TYPE and the SectionMessage codes from 0x300 on are plain numbers
 * compared as a whole. Constants are fixed at compile time, so field initializers elsewhere in A
 * can read them wherever they are declared.
 */
using System;

namespace DAT
{
    partial class A
    {

        /// <summary>
        /// Members are numbered from 1 in declaration order, up to CAD2D = 17. The value 0 has no
        /// member, and inserting or moving a member renumbers every later one.
        /// </summary>
        public enum Mode
        {
            CADCAM_Fraesen = 1,
            CADCAM_Drehen,
            CADCAM_DrehenUndFraesen,
            CAD_Fraesen,
            CAD_Drehen,
            CAD_Drehfraesen,
            NC_Fraesen,
            NC_Drehen,
            NC_Drehfraesen,
            CADCAM_Koordinatentisch,
            CADCAM_QuickAndSimple,
            STLNC_3Dprint,
            NC_3Dprint,
            Scan3D,
            ContourAndBody,
            CADCAM_RotationSTL,
            CAD2D,
        }


        /// <summary>
        /// Members are numbered from 0 (no) in declaration order, up to CPF_Stein = 21. Inserting
        /// or moving a member changes the number of every later one wherever those numbers are
        /// stored as ints.
        /// </summary>
        public enum CustVers
        {
            no,
            Developer,
            Testversion,
            DentTech,
            StangenVorschub,
            RHE,
            CPD,
            CPF,
            MAX5AchsLook,
            LMZ,
            QuatazaAuto,
            MEAS,
            galvaTra,
            CAD3D,
            CPDsmall,
            emc,
            GalroVex,
            Feststellbremsen,
            PulsenAachse,
            CPx,
            Evlelix,
            CPF_Stein,
        }



        /// <summary>
        /// Unlike the DevFlag fields in A.cs, this one is const, so it cannot be switched at run
        /// time.
        /// </summary>
        public const bool DevFlagParamFensterV2 = false;


        public enum CAD_FileContentFeatures   //Werte müssen 2er-Kombinationen bleiben, da Abspeicherung als Bitmaske in den CAD-Daten !!!
        {
            /// <summary>
            /// The members use bits 0 to 6, and combined values add up: NcPunkt | GravurtextAmBogen
            /// = 16 + 32 = 48. A single feature is tested with (mask &amp; (int)NcPunkt) != 0.
            /// </summary>
            Global1 = 1,
            Global2 = 2,
            Global3 = 4,
            Global4 = 8,
            NcPunkt = 16,
            GravurtextAmBogen = 32,
            GravurtextMitZahlenfolge = 64,
        }



        public enum NccadVersionAb170219
        {
            nccad9_basic = 10,
            nccad9_profi = 15,
        }



        /// <summary>
        /// These are two int codes, 1 and 2. As distinct bits they can also be combined into 3.
        /// </summary>
        public const int DevMausNichtFangen = 1;
        public const int DevHandstrgOhneCom = 2;

        /// <summary>
        /// Each feature has one bit, bits 0 to 7, as bytes. featFinishing is bit 8 (256), which
        /// does not fit a byte, so it is declared as an int.
        /// </summary>
        public const byte featMakro = 1;
        public const byte featLookAhead5axis = 2;
        public const byte featTouchScreen = 4;
        public const byte featTCP = 8;
        public const byte featPulsAxis = 0x10;
        public const byte featIOslave = 0x20;
        public const byte featDOutRelay = 0x40;
        public const byte featDOutAxis = 0x80;
        public const int featFinishing = 0b1_0000_0000;


        /// <summary>
        /// Masterpasswort für interne Zwecke
        /// </summary>
        public const string MasterPassword = "<MASTER_PASSWORD>";


        /// <summary>
        /// These are float literals rounded to about seven significant digits, each on its own.
        /// ZweiPi (6.283185) is not exactly 2 * Pi (6.283186), and results from them can differ in
        /// the last digits from Math.PI-based values.
        /// </summary>
        public const float Pi = 3.141593F;
        public const float PiHalbe = 1.570796F;
        public const float PiViertel = .785398F;
        public const float DreiPiHalbe = 4.712389F;
        public const float ZweiPi = 6.283185F;
        public const float DreiPi = 9.424778F;
        public const float Wurzel2 = 1.414214F;
        public const float Wurzel3 = 1.73205F;

        /// <summary>
        /// MaxToolNumber is 20. maxAnzahlWNPs below derives 21 from it, and several arrays in A.cs
        /// and A_Para.cs are sized with one of the two values.
        /// </summary>
        public const int MaxToolNumber = 20;

        public const int WartezeitServo = 600;



        /// <summary>
        /// The members are single bits for eight inputs, so several can be checked with one mask:
        /// SensorWzL | SensorHaube = 4 + 32 = 36.
        /// </summary>
        public enum DINmaster
        {
            CodeWzL = (1 << 0),                 //1
            CodeTMR = (1 << 1),                 //2
            SensorWzL = (1 << 2),               //4
            SensorTMRoben = (1 << 3),           //8
            SensorTMRunten = (1 << 4),          //16
            SensorHaube = (1 << 5),             //32
            ImpgeberNull = (1 << 6),            //64
            ImpgeberTakt = (1 << 7),            //128
        }


        /// <summary>
        /// Members are numbered from NichtBestueckt = 0 up to UvLed = 6 in declaration order.
        /// </summary>
        public enum DKtypSystem
        {
            NichtBestueckt = 0,
            InkJetMitHeizung,
            InkJetOhneHeizung,
            Extruder,
            DirectDispenserMitHeizung,
            DirectDispenserOhneHeizung,
            UvLed,
        }


        /// <summary>
        /// These are plain numbers 1 to 8, not bits: 3 equals 1 | 2. Unlike HMI_DOUTs they cannot
        /// be combined into a mask and must be compared whole.
        /// </summary>
        public enum HMI_DINs
        {
            Hz1OK = 1,
            KartDruckOK = 2,
            DK1RuhePos = 3,
            DK1ArbPos = 4,
            DK2RuhePos = 5,
            DK2ArbPos = 6,
            CodeExtruder = 7,
            Hz2OK = 8,
        }

        /// <summary>
        /// The members are single bits 0 to 8. The last one, UvLed = 256, does not fit in a byte.
        /// </summary>
        public enum HMI_DOUTs
        {
            DK1ArbPos = (1 << 0),             //1
            DK2ArbPos = (1 << 1),             //2
            KartDruckEA = (1 << 2),           //4
            LEDinternEA = (1 << 3),           //8
            Hz1EA = (1 << 4),                 //16
            Hz2EA = (1 << 5),                 //32
            DK1Puls = (1 << 6),               //64
            DK2Puls = (1 << 7),               //128
            UvLed = (1 << 8),                 //256
        }

        /// <summary>
        /// These are bits 16, 17 and 19, with values 65536, 131072 and 524288.
        /// </summary>
        public const int ComError = (1 << 16);
        public const int ImExError = (1 << 17);
        public const int ProgError = (1 << 19);


        /// <summary>
        /// SectionMessages through SectionM06 are single bits 0 to 6 (1 to 64); bit 7 is not used.
        /// </summary>
        public const int SectionMessages = (1 << 0);          //1
        public const int SectionNeutral = (1 << 1);           //2
        public const int SectionCoordinates = (1 << 2);       //4
        public const int SectionParameters = (1 << 3);        //8
        public const int SectionOutput = (1 << 4);            //16
        public const int SectionM05 = (1 << 5);               //32
        public const int SectionM06 = (1 << 6);               //64
        public const int SectionMessage1 = (1 << 8);          //256
        public const int SectionMessage2 = (1 << 9);          //512
        /// <summary>
        /// From here the values step by 0x100 from 0x300 to 0xF00 and share bits: 0x500 contains
        /// 0x400 and 0x100. These codes can only be told apart when compared whole, not with a bit
        /// test.
        /// </summary>
        public const int SectionMessage3 = 0x300;
        public const int SectionMessage4 = (1 << 10);         //1024
        public const int SectionMessage5 = 0x500;
        public const int SectionMessage6 = 0x600;
        public const int SectionMessage7 = 0x700;
        public const int SectionMessageAus = 0x800;
        public const int SectionMessage9 = 0x900;
        public const int SectionMessage10 = 0xA00;
        public const int SectionButtonsAn = 0xB00;
        public const int SectionShowDIN = 0xC00;
        public const int SectionButtonsAus = 0xD00;
        public const int SectionMessage11 = 0xE00;
        public const int SectionMessage12 = 0xF00;
        /// <summary>
        /// SectionMessage13 to SectionMessage18 are single bits 12 to 17. SectionMessage20 to
        /// SectionShowM10000 go back to 0x100 steps, from 0x1400 to 0x1800.
        /// </summary>
        public const int SectionMessage13 = 0x1000;
        public const int SectionMessage14 = 0x2000;
        public const int SectionMessage15 = 0x4000;
        public const int SectionMessage16 = 0x8000;
        public const int SectionMessage17 = 0x10000;
        public const int SectionMessage18 = 0x20000;
        public const int SectionMessage20 = 0x1400;
        public const int SectionMessage21 = 0x1500;
        public const int SectionMessage22 = 0x1600;
        public const int SectionMessage23 = 0x1700;
        public const int SectionShowM10000 = 0x1800;


        /// <summary>
        /// MinSichAb is 20 and MinRueckZug is 10, both floats. A.cs copies MinRueckZug into
        /// kSteuerspannungMax_OBSOLET.
        /// </summary>
        public const float MinSichAb = 20F;
        public const float MinRueckZug = 10F;


        /// <summary>
        /// The value 500 sizes DummyFeld and LayerOption, gives HighSpeed its start value and sets
        /// ToolsMaxZeilen.
        /// </summary>
        public const int MaxSchnitte = 500;

        public const int movStop = 255;

        /// <summary>
        /// It is computed at compile time: 20 + 1 = 21.
        /// </summary>
        public const int maxAnzahlWNPs = (MaxToolNumber + 1);

        public const int MCK = 47923200;
        public const int MasterClockTeiler = 2;
        public const int MasterClockTeilerCursor = 128;
        public const int BTSlave = 0b1;

        public const int BTSlaveCUAchse = 10;
        public const int SlaveClockTeiler = 2;

        /// <summary>
        /// SpoolESC (192) has both the SpoolXOF bit (128) and the SpoolACK bit (64) set, so a byte
        /// tested with &amp; SpoolXOF also matches SpoolESC. SpoolOK is 0 and has no bits, so it
        /// can only be tested by equality.
        /// </summary>
        public const int SpoolESC = 192;
        public const int SpoolXOF = 128;
        public const int SpoolACK = 64;
        public const int SpoolOK = 0;
        /// <summary>
        /// 63 is 0x3F, the six low bits, which none of SpoolESC, SpoolXOF and SpoolACK use.
        /// </summary>
        public const int MaxSpoolByteIndex = 63;

        public struct PWM_PARAMS
        {
            /// <summary>
            /// All four fields are false or 0 in a new or default PWM_PARAMS.
            /// </summary>
            public bool inizialised;
            public bool isRunning;
            public int periode;
            public int dutycycle;
        }



        /// <summary>
        /// It sets bits 0, 2 and 3: 1 + 4 + 8 = 13.
        /// </summary>
        public const int FallendeFlanken = ((1 << 0) + (1 << 2) + (1 << 3));
        /// <summary>
        /// The duration bounds are 10 and 9999999, and both fit in an int.
        /// </summary>
        public const int MinImpRelaisDuration = 10;
        public const int MaxImpRelaisDuration = 9999999;


        /// <summary>
        /// The U and V sets use the same numbers 0, 1 and 2, so only the variable a value is stored
        /// in tells which axis it belongs to.
        /// </summary>
        public const int optUTurningUnit = 0;
        public const int optUDispensingUnit = 1;
        public const int optUPositionHead = 2;

        public const int optVTurningUnit = 0;
        public const int optVDispensingUnit = 1;
        public const int optVPositionHead = 2;


        public enum ACHSINDEX
        {
            /// <summary>
            /// The axes run from X = 0 up to W = 8 in declaration order. The display names after
            /// the comment continue from X1 = 9 to UZ = 18.
            /// </summary>
            X,
            Y,
            Z,
            U,
            C,
            B,
            A,
            V,
            W,
            // Axis names of the configurable coordinate display (nccad.frmHandsteuerung), shown
            // as their own names; each has a value of its own.
            X1,
            Y1,
            Z1,
            UR,
            MI,
            QR,
            MO,
            QZ,
            ST,
            UZ
        }

        /// <summary>
        /// These are single bits, with mitZaxis at bit 4, so Caxis is bit 5. AllAxis = 0xFF spans
        /// bits 0 to 7, which includes mitZaxis and leaves out Waxis (256) and Vaxis (512).
        /// </summary>
        public const int Xaxis = (1 << 0);
        public const int Yaxis = (1 << 1);
        public const int Zaxis = (1 << 2);
        public const int Uaxis = (1 << 3);
        public const int mitZaxis = (1 << 4);
        public const int Caxis = (1 << 5);
        public const int Baxis = (1 << 6);
        public const int Aaxis = (1 << 7);
        public const int Waxis = (1 << 8);
        public const int Vaxis = (1 << 9);
        public const int AllAxis = 0xFF;

        public enum BUSADRESSINDEX
        {
            /// <summary>
            /// The values run from X = 0 through frei14 = 14, fifteen in all, matching the 15 slots
            /// of the Adresse arrays in A.cs. The order differs from ACHSINDEX: here A comes before
            /// B.
            /// </summary>
            X,
            Y,
            Z,
            U,
            C,
            A,
            B,
            Relais,
            ParallelX,
            ParallelY,
            ParallelZ,
            V,
            W,
            frei13,
            frei14
        }


        public const int SMmmPsec = (1 << 0);


        public struct CONTOURPOINT
        {
            /// <summary>
            /// A new CONTOURPOINT has gefunden and istSTL false and zero coordinates and angle.
            /// </summary>
            public bool gefunden;
            public float x;
            public float y;
            public float Winkel;
            public bool istSTL;
        }


        public enum SaveSections
        {
            AllSection = 0,
            /// <summary>
            /// The sections are single bits 0 to 8 plus bit 11, so they combine: SectionSizes |
            /// SectionPositions = 3. Bits 9 and 10 are unused.
            /// </summary>
            SectionSizes = (1 << 0),       //1
            SectionPositions = (1 << 1),   //2
            SectionWorkPiece = (1 << 2),   //4
            SectionLabels = (1 << 3),      //8
            SectionOptions = (1 << 4),     //16
            SectionPrinting = (1 << 5),    //32
            SectionToolHandling = (1 << 6),//64
            SectionMachines = (1 << 7),    //128
            SectionElectronics = (1 << 8), //256
            SectionMiscellaneous = (1 << 11),   //2048

            // The names the callers use. 0 restricts nothing: the whole file is written.
            nichts = AllSection,
            All = AllSection,
            ALL = AllSection,
            AllSections = AllSection,
            allSections = AllSection,
            AlleSektionen = AllSection,
            Complete = AllSection,
            COMPLETE = AllSection,
            SaveAll = AllSection,
            SAVE_ALL = AllSection,
            NCCAD = AllSection,
            iniFile = AllSection,
            nurNeu = AllSection,
            ErsterNCADStart = AllSection,
            SaveSec_COM = AllSection,
            spStandardwerte = AllSection,
            SAVE_VIEWINI = AllSection,
            InitPfade = AllSection,
            KosySchleife = AllSection,
            /// <summary>
            /// Several aliases share a value, so converting such a value to a string returns one of
            /// its names, not necessarily the one written in the code.
            /// </summary>
            Tisch = SectionSizes,
            Ref = SectionPositions,
            Werkstuecknullpunkt = SectionPositions,
            Save21List = SectionPositions,
            SaveREFList = SectionPositions,
            Werkstueck = SectionWorkPiece,
            Relays = SectionLabels,
            Misc_Ausgabe = SectionPrinting,
            DRUCKKONFIGURATION = SectionPrinting,
            SaveToolListe = SectionToolHandling,
            // The machining-unit dialogs save the units, which the save writes whatever it is told
            // to restrict; the file they save keeps all its sections.
            MaschineBAE = AllSection,
            Printer3D = AllSection,
            Externe_Hardware = SectionElectronics,
            Misc = SectionMiscellaneous
        }


        public enum BAE_TYPE
        {
            /// <summary>
            /// Members are numbered 0 to 13, and the digits in the Extruder names are not their
            /// values: Extruder_Typ10 is 7 and Extruder_Typ20 is 13.
            /// </summary>
            Cachse = 0,
            HPCachse = 1,
            UniFraesMot = 2,
            OSADA = 3,
            SFS = 4,
            DSS = 5,
            kundenspez = 6,
            Extruder_Typ10 = 7,
            ScanKamera = 8,
            ScanAbtaster = 9,
            BLDCmotor = 10,
            G65_UpDown = 11,
            Extruder_Typ12 = 12,
            Extruder_Typ20 = 13
        }


        /// <summary>
        /// The value is 10000. A.cs and A_Para.cs also use it as an array size, for STLStockDef,
        /// the XML text tables and NC_Daten.
        /// </summary>
        public const int WartezeitnachAlarm = 10000;


        public enum posType
        {
            /// <summary>
            /// The kinds are numbered 1 to 9, and 0 has no member.
            /// </summary>
            PosIst = 1,
            PosSoll = 2,
            StepsIst = 3,
            StepsSoll = 4,
            StepsMax = 5,
            TempPosRef = 6,
            PosRef = 7,
            AchsFaktor = 8,
            BremsFaktor = 9,

            // The names the callers use for the same kinds.
            Ist = StepsIst,
            istSchritte = StepsIst,
            Soll = StepsSoll,
            sollSchritte = StepsSoll,
            IstPos = PosIst,
            istMM = PosIst,
            SollPos = PosSoll,
            sollMM = PosSoll,
            MaxSteps = StepsMax,
            MaxSchritte = StepsMax,
            TempRef = TempPosRef,
            tempRef = TempPosRef,
            Refpos = PosRef,
            RefPos = PosRef,
            achsFaktor = AchsFaktor,
            Bremsfaktor = BremsFaktor,
            bremsFaktor = BremsFaktor
        }

        public enum M600_Features : int
        {
            /// <summary>
            /// The members are single bits 0 to 2 that combine with |: MitMeldung |
            /// SchreibeKopfzeile = 5.
            /// </summary>
            MitMeldung = (1 << 0),
            UeberschreibenOhneMeldung = (1 << 1),
            SchreibeKopfzeile = (1 << 2),
        }


        //=== Achsenbrems-Flags ===
        public enum MOTORFLAG
        {
            /// <summary>
            /// The bits run in the order X, Y, Z, U, C, B, A, V, W. Unlike the axis constants
            /// above, C is bit 4 here, so the two masks are not interchangeable.
            /// </summary>
            X = (1 << 0),
            Y = (1 << 1),
            Z = (1 << 2),
            U = (1 << 3),
            C = (1 << 4),
            B = (1 << 5),
            A = (1 << 6),
            V = (1 << 7),
            W = (1 << 8)
        }


        public struct BAE_VALUES
        {
            /// <summary>
            /// BAE_VALUES is a struct, so assigning it copies all seven fields.
            /// </summary>
            public int DrehzahlMin;
            public int DrehzahlMax;
            public float SpannungMin;
            public float SpannungMax;
            public float kSteuerspannungMax;
            public int EncoderLoops;
            public int InterruptLoops;
        }


        //Technologiedaten
        public struct DKparamMinMaxValues
        {
            /// <summary>
            /// These limits are constants inside a struct. The HMI defaults below fall within them:
            /// dosing distance 0.01 within 0.00125 to 5, valve time 8000 within 100 to 50000000,
            /// extruder feed 5 within 1 to 35.
            /// </summary>
            public const double HeaterSetPointMin = 30.0;
            public const double HeaterSetPointMaxInkjet = 80.0;
            public const double HeaterSetPointMaxExtruder = 250.0;
            public const int VentilOffenZeitMin = 100;
            public const int VentilOffenZeitMax = 50000000;
            public const double DosierAbstandMin = 0.00125;
            public const double DosierAbstandMax = 5.0;
            public const double OffsetXMin = -1.0;
            public const double OffsetXMax = 1.0;
            public const double OffsetYMin = -1.0;
            public const double OffsetYMax = 1.0;
            public const double ExtrudervorschubMin = 1.0;
            public const double ExtrudervorschubMax = 35.0;
        }
        //END Technologiedaten


        //Anzeigen
        public static bool AnzSpindleOn = false;
        /// <summary>
        /// AnzSpindleDirCW has no initializer and starts false.
        /// </summary>
        public static bool AnzSpindleDirCW;

        public const double HMI_defaultDosierAbstand = 0.01;
        public const int HMI_defaultVentilOffenZeit = 8000;
        /// <summary>
        /// Unlike the HMI constants around it, this is a static field, so it can change at run
        /// time; it starts at 400.
        /// </summary>
        public static int HMI_VentilPausenzeitIndividuell = 400;
        public const double HMI_defaultExtrudervorschub = 5.0;
        /// <summary>
        /// The value 100 equals DKparamMinMaxValues.VentilOffenZeitMin. A.cs also uses it as the
        /// start value of the helix percentages, and A_Para.cs uses it to size WzV_WzAbfolgeListe.
        /// </summary>
        public const int HMI_minVentilOffenzeit = 100;

        /// <summary>
        /// This is a static string field, not a constant, so it can be reassigned.
        /// </summary>
        public static string HMI_TemperaturNeutral = "---.-";

        public const int TimerWertPWMRelaisSlaveDelta = 47924;
        public const int TimerWertExtruder = 23962;
        public const int HMI_DoutKartusche = 3;

        //Sprachen
        public const byte sprachDeutsch = 1;
        /// <summary>
        /// Each language has one bit, 1 to 64, so a set of languages fits in one byte.
        /// </summary>
        public const byte sprachEnglisch = 2;
        public const byte sprachFranzoesisch = 4;
        public const byte sprachSpanisch = 8;
        public const byte sprachRussisch = 16;
        public const byte sprachFinnisch = 32;
        public const byte sprachTschechisch = 64;

        public enum IniPruefenBackupSpeichern
        {
            Pruefen = 1,
            Speichern = 2,
        }
    }
}
