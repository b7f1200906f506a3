// Data structures shared by all parts (drawing objects, technology, machine parameters, file
// data). Field types and sizes follow how the parts read and write them.
using System;

namespace STRUDAT.Strukturen
{
    /// <summary>
    /// A point with the nine axes X, Y, Z, A, B, C, U, V, W.
    /// </summary>
    [Serializable]
    public struct PUNKT
    {
        /// <summary>
        /// Every axis is a double. A new PUNKT() or a field left unset is 0 on all nine axes, so an
        /// unset point cannot be told apart from the origin by its values alone. Assigning a PUNKT
        /// copies all nine doubles.
        /// </summary>
        public double X;
        public double Y;
        public double Z;
        public double A;
        public double B;
        public double C;
        public double U;
        public double V;
        public double W;
    }

    /// <summary>
    /// One drawing object. Typ selects which of the geometry fields holds it (2 line, 3 rectangle,
    /// 4 circle, 5 arc, 6 polygon, ... as in STRUDAT.CAD_TYPEN); Technologie holds how it is machined.
    /// </summary>
    [Serializable]
    public struct CAD_DATEN
    {
        /// <summary>
        /// CAD_DATEN is a value type that embeds every geometry struct, TECHNOLOGIE and several
        /// PUNKT values directly. Assigning one CAD_DATEN to another copies all of them field by
        /// field, and changing the copy leaves the source unchanged. The exceptions are the arrays
        /// inside Polygon, PunkteListe and Symbol. Only their references are copied, so both copies
        /// share those arrays.
        /// </summary>
        public int ActiveCoord;
        public AUSSPANNUNG Auspann;
        /// <summary>Set by the NC generation (nccad CAM) once the element's path is taken.</summary>
        public bool Bearbeitet;
        public BEMASSUNG Bemassung;
        public int BeteiligteObjCount;
        public BITMAP Bitmap;
        public BOHRUNG Bohrung;
        public int CAD_Linienart;
        public int CAD_Linienbreite;
        public bool Collapsed;
        public int Color;
        public bool Dokumentation;
        public int EbeneNr;
        public ELLIPSE Ellipse;
        public bool Fase;
        public GERADE Gerade;
        public bool Gesperrt;
        public GEWINDE Gewinde;
        public KOSYTEXT GravurText;
        public GRAVURBOGEN GravurTextBogen;
        public bool IstSymbol;
        public KREISUNDBOGEN KreisBogen;
        public LANGLOCH Langloch;
        public bool Markiert;
        public NC_PUNKT NCpunkt;
        public bool nichtImBaumAnzeigen;
        public int Objekte;
        public PUNKT Origin;
        /// <summary>
        /// Polygon and PunkteListe are both POLYLINE, so each holds a reference to a PUNKT array. A
        /// copy of this CAD_DATEN writes through Points[i] into the same array as the source.
        /// Giving the copy a new POLYLINE or a new array leaves the source untouched.
        /// </summary>
        public POLYLINE Polygon;
        public PUNKT Punkt;
        public POLYLINE PunkteListe;
        public RECHTECK Rechteck;
        public STL STL;
        /// <summary>
        /// SymbolArray inside Symbol holds an int array by reference. Copies of this CAD_DATEN
        /// share that array in the same way as the point arrays of Polygon and PunkteListe.
        /// </summary>
        public SYMBOL Symbol;
        /// <summary>
        /// Every drawing object carries its own full TECHNOLOGIE by value. A change made to
        /// Technologie through a copy of this struct does not reach the original.
        /// </summary>
        public TECHNOLOGIE Technologie;
        public string TreeName;
        /// <summary>
        /// Typ alone chooses which geometry field is read. Assigning a new Typ neither clears nor
        /// converts the field used by the former kind. The old values stay in place beside the new
        /// ones.
        /// </summary>
        public int Typ;
        public bool Visible;
        public bool WFlag;
        public int ZugehoerigeFase_Abrunden;

        /// <summary>The object kind (Typ) under its command name.</summary>
        public CAD_CODES CADCode()
        {
            // Nothing is cached, because the cast reads Typ on every call. A later change to Typ
            // shows up at once, and Typ 4 gives the CAD_CODES value numbered 4. Being a plain
            // cast, it passes on whatever number Typ holds.
            return (CAD_CODES)Typ;
        }
    }

    /// <summary>
    /// The fields are plain and carry no logic. Nothing here ties the corners P1 to P4 to
    /// Mittelpunkt, Laenge, Breite or GradWinkel. Code that changes one of them must update the
    /// others itself.
    /// </summary>
    [Serializable]
    public struct RECHTECK
    {
        public double Breite;
        public int Flag_BP;
        public double GradWinkel;
        public double Laenge;
        public PUNKT Mittelpunkt;
        public PUNKT MittelpunktVorDrehen;
        public PUNKT P1;
        public PUNKT P2;
        public PUNKT P3;
        public PUNKT P4;
        public double Winkel1;
        public double Winkel2;
    }

    /// <summary>
    /// Start and end are each held twice: as Startpunkt and Endpunkt, and as Startwinkel and
    /// Endwinkel, with Radius and Zentriwinkel beside them. The struct computes none of these from
    /// the others. A writer that changes one must also set the values that match it.
    /// </summary>
    [Serializable]
    public struct KREISUNDBOGEN
    {
        public PUNKT Endpunkt;
        public double Endwinkel;
        public PUNKT M;
        public double Radius;
        public PUNKT Startpunkt;
        public double Startwinkel;
        public double Zentriwinkel;
    }

    /// <summary>
    /// An engraving text and its font settings.
    /// </summary>
    [Serializable]
    public struct KOSYTEXT
    {
        public int FolgeNumSim;
        public int Folgezahl;
        public double FontAngle;
        public double FontHeight;
        public string FontName;
        /// <summary>
        /// FontNo, HSpacing, MirrorFlag, SelAlignment and TextAlign are short. Their values are
        /// limited to -32768 through 32767, and assigning an int to them needs an explicit cast.
        /// </summary>
        public short FontNo;
        public bool GravurtextMitZaehler;
        public short HSpacing;
        public int LetzteNumSim;
        public int LetztGraviert;
        public double LineHeight;
        public short MirrorFlag;
        public int NumLines;
        public double SchriftSichAbstand;
        public double SchriftTiefe;
        public int Schrittweite;
        public short SelAlignment;
        public bool Sondergravur;
        public int Sonderzahl;
        public int Startzahl;
        public double TeilSchriftTiefe;
        /// <summary>
        /// Text and FontName are strings and stay null in a new KOSYTEXT until they are set, while
        /// every numeric field starts at 0.
        /// </summary>
        public string Text;
        public short TextAlign;
        public bool TextDirection;
        public double TextHeight;
        public double Winkel;
        public double XOffset;
        public int Zaehlerstand;
        public bool ZahlenfolgeAktiv;
    }

    /// <summary>
    /// One element of a tool path with its NC command.
    /// </summary>
    [Serializable]
    public struct BahnTyp
    {
        public int Befehl;
        public double I;
        public double J;
        /// <summary>
        /// TeilBahn is embedded by value. Copying a BahnTyp copies the whole FILLTYP with it, and
        /// changing TeilBahn on a copy leaves the source as it was.
        /// </summary>
        public FILLTYP TeilBahn;
    }

    public struct PUNKT3D
    {
        public double X;
        public double Y;
        public double Z;

        /// <summary>
        /// The constructor assigns each of the three fields, so new PUNKT3D(1, 2, 3) gives X 1, Y 2
        /// and Z 3. Using default(PUNKT3D) or new PUNKT3D() skips it and yields 0, 0, 0.
        /// </summary>
        public PUNKT3D(double x, double y, double z)
        {
            X = x;
            Y = y;
            Z = z;
        }
    }

    /// <summary>
    /// P1, P2, M, L and GradWinkel sit side by side with no code linking them. Whoever moves an end
    /// point must also recompute any of the other values that depend on it.
    /// </summary>
    [Serializable]
    public struct GERADE
    {
        public int Flag_BP;
        public double GradWinkel;
        public double L;
        public PUNKT M;
        public PUNKT P1;
        public PUNKT P2;
    }

    /// <summary>
    /// How an object or group is machined: tool, feeds, depths, direction.
    /// </summary>
    [Serializable]
    public struct TECHNOLOGIE
    {
        public bool Achsentausch;
        public bool AnAbfahren;
        public int Bahnkorrektur;
        public int Bearbeitung;
        public int Bearbeitungseinheit;
        public int Bearbeitungsrichtung;
        public int BearbeitungsTyp;
        /// <summary>
        /// Definiert here is a single bool. TECHNOLOGIE_DEF, which CAD_GROUPS holds beside its
        /// TECHNOLOGIE, keeps a separate bool of the same name.
        /// </summary>
        public bool Definiert;
        /// <summary>
        /// The four DIN fields are spelled DINvorherOffen and so on here, but DinVorherOffen and so
        /// on in EASYRUNSTL. Copying between the two structs therefore has to map each field by
        /// hand.
        /// </summary>
        public int DINnachherGeschl;
        public int DINnachherOffen;
        public int DINvorherGeschl;
        public int DINvorherOffen;
        public int DosierZeit;
        public int DosRelVor;
        public int DrehrichtungU;
        public int DrehzahlU_Schlichten;
        public int DrehzahlU_Schruppen;
        public double DurchmWerkzeugFase;
        public int DWarteZeit;
        /// <summary>
        /// EbeneNr also exists as its own field in CAD_DATEN and CAD_GROUPS. Nothing in these
        /// structs keeps the copies equal.
        /// </summary>
        public int EbeneNr;
        public double FillULFaktor;
        public double FillWinkel;
        public int GesamtAnzahlU;
        public double GrMassstab;
        public int Group;
        public string GroupName;
        public int GroupOrderNr;
        public bool HelixEintauchen;
        public int InterGroupOrderNr;
        public int LastEbeneNr;
        public bool MitGrMassstab;
        public bool MitNullpunkt;
        public bool mitSchlichtgang;
        public int NR_Fertigung;
        public int Nr_Techno;
        public int Nullpunktnummer;
        public int Option;
        public double Pulsabstand;
        public bool PulsfunktionAktiv;
        public double Reduzierwert;
        public int RelaisNach;
        public int RelaisVor;
        public double Rueckstellmass;
        public double SchlichtenAufmass;
        public double SchlichtenUebermass;
        public double SchlichtHoeheRadZustellung;
        public double SichAbstand;
        public double SichAbstandZ;
        /// <summary>
        /// Spannung, SpannungSchlichten, Vorschub, VorschubSchlichten, VorschubZ and
        /// VorschubZSchlichten are float, while VorschubB, VorschubU and the lengths are double.
        /// Assigning a double to one of these floats needs an explicit cast and keeps about 7
        /// significant digits, so 1234.56789 ends up as about 1234.568.
        /// </summary>
        public float Spannung;
        public float SpannungSchlichten;
        public int Spindeldrehzahl;
        public int SpindeldrehzahlSchlichten;
        public double Startwert;
        public double StartwinkelU;
        public bool Steg;
        public bool STOPHandb;
        public bool TascheMitInseln;
        public int TechnologieNr;
        /// <summary>
        /// Tiefe0 to Tiefe270 stand beside the bools Winkel0 to Winkel270 with the same suffixes,
        /// and EASYRUNSTL repeats all eight fields. Nothing here makes a Tiefe value depend on its
        /// Winkel flag.
        /// </summary>
        public double Tiefe;
        public double Tiefe0;
        public double Tiefe180;
        public double Tiefe270;
        public double Tiefe90;
        public bool Tiefenregelung;
        public double UeberlappFakEintauchen;
        public bool UseHelix;
        public double Versatz;
        public int Verweilzeit;
        public float Vorschub;
        public double VorschubB;
        public float VorschubSchlichten;
        public double VorschubU;
        public float VorschubZ;
        public float VorschubZSchlichten;
        public double Werkzeugdurchmesser;
        public int Werkzeugnummer;
        public int WerkzeugnummerSchlichten;
        public bool Winkel0;
        public bool Winkel180;
        public bool Winkel270;
        public bool Winkel90;
        public double WinkelB;
        public int WinkelFase;
        public double WinkelU;
        public double WinkelVersatzU;
        public double ZNullpunktVersch;
        public double Zustellung;
        public int ZustellungSchlichtenZ;
    }

    /// <summary>
    /// One element of a path (line or arc by Typ) with its start (A), end (E) and arc centre (M).
    /// </summary>
    [Serializable]
    public struct FILLTYP
    {
        public int IDNr;
        public int KonNr;
        public int QuadrantNr;
        public int Typ;
        /// <summary>
        /// Start, end and centre are spread over nine doubles rather than held as PUNKT values.
        /// Moving one into a PUNKT means setting X, Y and Z by hand. Every field, Typ included,
        /// starts at 0.
        /// </summary>
        public double XA;
        public double XE;
        public double XM;
        public double YA;
        public double YE;
        public double YM;
        public double ZA;
        public double ZE;
        public double ZM;
    }

    /// <summary>
    /// One NC block as the interpreter reads it: the value of each address and whether it was given.
    /// </summary>
    public struct NC_DATEN
    {
        /// <summary>
        /// Each address letter has a value and a _gel flag, because the value alone cannot separate
        /// "given as 0" from "not given". In a fresh NC_DATEN every value is 0 and every flag is
        /// false. For a block that gives X0 and no Y, X is 0 with X_gel true, and Y_gel stays
        /// false.
        /// </summary>
        public double A;
        public bool A_gel;
        /// <summary>
        /// A ...Param int stands beside the value for most letters, but E, H, L, M and Q have none.
        /// Spannung and Text have no Param field either.
        /// </summary>
        public int AParam;
        public double B;
        public bool B_gel;
        public int Befehl;
        public int BParam;
        public double C;
        public bool C_gel;
        public int CParam;
        public double D;
        public bool D_gel;
        public int DParam;
        public double E;
        public bool E_gel;
        public double F;
        public bool F_gel;
        public int Found_At_Line;
        public int FParam;
        public double H;
        public bool H_gel;
        public double I;
        public bool I_gel;
        public int IParam;
        public double J;
        public bool J_gel;
        public int JParam;
        public double K;
        public bool K_gel;
        public int KParam;
        public double L;
        public bool L_gel;
        public double M;
        public bool M_gel;
        /// <summary>
        /// Makro_gel is the only flag here with no value field beside it.
        /// </summary>
        public bool Makro_gel;
        public double N;
        public bool N_gel;
        public int NParam;
        public double O;
        public bool O_gel;
        public int OParam;
        public double P;
        public bool P_gel;
        public int PParam;
        public double Q;
        public bool Q_gel;
        public double R;
        public bool R_gel;
        public int RParam;
        public double S;
        public bool S_gel;
        public double Spannung;
        public bool Spannung_gel;
        public int SParam;
        public double T;
        public bool T_gel;
        public string Text;
        public bool Text_gel;
        public int TParam;
        public double U;
        public bool U_gel;
        public int UParam;
        public double V;
        public bool V_gel;
        public int VParam;
        public double W;
        public bool W_gel;
        public int WParam;
        public double X;
        public bool X_gel;
        public int XParam;
        public double Y;
        public bool Y_gel;
        public int YParam;
        public double Z;
        public bool Z_gel;
        public int ZParam;
    }

    /// <summary>
    /// The three coordinate pairs x1/y1 to x3/y3 and the three angles are all double and all 0 by
    /// default. The struct holds no count of how many of them are in use.
    /// </summary>
    [Serializable]
    public struct BEMASSUNG
    {
        public double Winkel;
        public double Winkel1;
        public double Winkel2;
        public double x1;
        public double x2;
        public double x3;
        public double y1;
        public double y2;
        public double y3;
    }

    /// <summary>
    /// The machine parameters as the parameter file (nccad8.ini, XML) holds them.
    /// </summary>
    public struct PARAMETER
    {
        /// <summary>
        /// PARAMETER embeds PUNKT, PUNKT_INT, PUNKT3D_INT, PUNKT3D_BOOL and FLOATRECTTYPE values
        /// directly. It also embeds five wrapper structs that each hold one array: ImpulseRelais,
        /// ToolLengths, ToolSizes, UPos and WNPliste. Copying a PARAMETER duplicates the embedded
        /// values but shares those arrays. In a default PARAMETER all five arrays and every string
        /// are null.
        /// </summary>
        public int AAxisMode;
        public double AAxisMotor;
        public double AAxisSpindel;
        public PUNKT AchsFaktor;
        /// <summary>
        /// AchsFaktorUExt, Hardwareteiler, PrintZoomDraw and the MaxSpannung/MinSpannung fields are
        /// float. AchsFaktor is a PUNKT of doubles and PrintZoomPrinter is a double, so values
        /// passed between them change precision.
        /// </summary>
        public float AchsFaktorUExt;
        public int ActiveTool;
        public double AddToUPos;
        /// <summary>
        /// Adresse and the other PUNKT_INT fields hold the nine axes as ints. The PUNKT3D_INT and
        /// PUNKT3D_BOOL fields hold only X, Y and Z. Taking a value from a PUNKT needs an explicit
        /// cast per axis, which truncates toward zero, so 2.7 becomes 2 and -2.7 becomes -2.
        /// </summary>
        public PUNKT_INT Adresse;
        public PUNKT3D_INT AdresseParallel;
        public int AdresseRelais;
        public int AnzahlCopyX;
        public int AnzahlCopyY;
        public PUNKT Aufloesung;
        public int AutoHomeLaufAn;
        public bool BAEmakroAktiv;
        public string BaseToolPath;
        public int BAxisMode;
        public double BAxisMotor;
        public double BAxisSpindel;
        public int Belegungsart;
        public string BitmapPath;
        public PUNKT_INT Bremsfaktor;
        public int BremsFaktorAlle;
        public string CadPath;
        public string CadTemplatePath;
        public int CAxisActivated;
        public int CAxisMode;
        public double CAxisMotor;
        public double CAxisSpindel;
        public bool CheckFixToolLen;
        public bool CheckHandrad;
        public int CheckNulldServoUEncoder;
        public bool CheckRegeln;
        public PUNKT3D_BOOL CheckRichtung;
        public int CheckRichtungHPC;
        public int CheckRichtungHPU;
        public bool CheckUAchse;
        public bool CheckWZL;
        public bool CheckWzWechsel;
        public string CncPath;
        public string DataBasePath;
        /// <summary>
        /// Din1Text to Din5Text are five separate string fields rather than an array, so loops over
        /// them have to name each one.
        /// </summary>
        public string Din1Text;
        public string Din2Text;
        public string Din3Text;
        public string Din4Text;
        public string Din5Text;
        public int DrehAchsOrientierung;
        public int DrehRampe;
        public int DrehRampeStart;
        public int DxfInchFlag;
        public int DxfInType;
        public string DXFLayerOrderPath;
        public string DxfPath;
        public int EncoderCAxis;
        public PUNKT_INT EndschalterTyp;
        public PUNKT_INT EndstufeTyp;
        public int EndSwitchDir;
        public bool G76alsMakro;
        public bool G77alsMakro;
        public bool G78alsMakro;
        public PUNKT3D_INT HandradFaktorFein;
        public PUNKT3D_INT HandradFaktorGrob;
        public float Hardwareteiler;
        public int HelixRadiusPercent;
        public int HpglInchFlag;
        public string HpglPath;
        public int ImpRelaisFlag;
        public IMP_RELAIS_ARRAY ImpulseRelais;
        public int IndexBAE;
        public int intKosyCOMInit;
        public bool IsDrehBank;
        public int KosyRampe;
        public int KosyRampeStart;
        public double kSteuerspannungMax;
        public PUNKT LetztePosition;
        public string ListPath;
        public int MachiningTime;
        public int MaxDrehzahlCAchse;
        public int MaxDrehzahlDrehSS;
        public int MaxDrehzahlOsada;
        public int MaxDrehzahlSFS;
        public PUNKT MaxFahrweg;
        public PUNKT_INT MaxLoeseweg;
        public PUNKT MaxRegelstrecke;
        public float MaxSpannungUmrichterDrehSS;
        public float MaxSpannungUmrichterOsada;
        public float MaxSpannungUmrichterSFS;
        public int MinDrehzahlDrehSS;
        public int MinDrehzahlOsada;
        public int MinDrehzahlSFS;
        public PUNKT_INT MinimaleImpulslaenge;
        public float MinSpannungUmrichterDrehSS;
        public float MinSpannungUmrichterOsada;
        public float MinSpannungUmrichterSFS;
        public PUNKT3D_INT Modus;
        public bool NoToolMeasured;
        public bool NoUEndSwitch;
        public int OptionsU;
        public bool OverrideAktiviert;
        public int OverrideFrequenzSprung;
        public int OverrideProzent;
        public bool OverridePwmAktiviert;
        public int OverridePwmProzent;
        public FLOATRECTTYPE PageMargin;
        public PUNKT3D_INT ParallelAdd;
        public int ParallelXYZ;
        public int PrintingFlags;
        public int PrintOption;
        public int PrintOrientation;
        public float PrintZoomDraw;
        public double PrintZoomPrinter;
        public PUNKT PruefIntervall;
        public int ReducedAxisSpeed;
        public int ReducedCAxisSpeed;
        public int ReducedCurrentLevelC;
        public int ReducedCurrentLevelU;
        public int ReducedCurrentLevelX;
        public int ReducedCurrentLevelY;
        public int ReducedCurrentLevelZ;
        public int ReducedUAxisSpeed;
        public PUNKT RegelRadius;
        public int SchritteProUmdrehungAAchsenMotors;
        public int SchritteProUmdrehungBAchsenMotors;
        public int SchritteProUmdrehungCAchsenMotor;
        public int SchritteProUmdrehungUAchsenMotor;
        public int SchritteProUmdrehungVAchsenMotors;
        public int SchritteProUmdrehungWAchsenMotors;
        public int SecurityMode;
        public int ServoCAxisActivated;
        public int ServoRampe;
        public int ServoRampeNothalt;
        public int ServoRampeNothaltUAxis;
        public PUNKT_INT Sicherheitsabstand;
        public bool Sonderformat;
        public string SpannungU1kText;
        public string SpannungU1Text;
        public PUNKT SpielSchritte;
        public double StandardBemassFontHeight;
        public int StandardTyp;
        public int StartSpoolRamSize;
        public string STLPath;
        public double SubFromUPos;
        public string SurfacePath;
        public string SymbolPath;
        public bool TcpAllowed;
        public string TcpServerName;
        public int TcpServerPort;
        public int TechPrintOk;
        public PUNKT ToleranzRadius;
        /// <summary>
        /// The array inside ToolLengths is itself named Length. Its element count is therefore
        /// ToolLengths.Length.Length. ToolSizes.Size is a separate array, and nothing here keeps
        /// the two arrays the same size.
        /// </summary>
        public TOOL_LENGTH_ARRAY ToolLengths;
        public int ToolMeasureMode;
        public TOOL_SIZE_ARRAY ToolSizes;
        public int ToolsTolerance;
        public int TypHandrad;
        public int UAxisAntriebsmotor;
        public double UAxisMotor;
        public double UAxisSpindel;
        /// <summary>
        /// The array inside UPOS_ARRAY is named Upos, so elements are reached as UPos.Upos[i].
        /// Indexing while it is null throws NullReferenceException.
        /// </summary>
        public UPOS_ARRAY UPos;
        public bool UseHelix;
        public bool UseLookAhead;
        public int UserDefinedRampe;
        public bool UseSpooler;
        public bool UseVGZActive;
        public int VAxisMode;
        public double VAxisMotor;
        public double VAxisSpindel;
        public int VerifyMachiningTime;
        public int VG00Max1Achs;
        public int VG00Max2Achs;
        public int VG00Max3Achs;
        public int VG00Max4Achs;
        public int VG01Max1Achs;
        public int VG01Max2Achs;
        public int VG01Max3Achs;
        public int VG01Max4Achs;
        public int VGDrehenMax;
        public int VGDrehenMaxServo;
        public int VGKreisMax;
        public PUNKT_INT VRefBetriebValue;
        public int WarteZeitRampe;
        public int WAxisMode;
        public double WAxisMotor;
        public double WAxisSpindel;
        public PUNKT3D_INT WegmessBezugsmodus;
        public bool WegmessJaNein;
        public int WegmessXYZ;
        public int Winkel45Faktor;
        public double Winkel45Max;
        public double Winkel45Min;
        public int Winkel45VG;
        public double WLAbsXAlt;
        public double WLAbsZAlt;
        public double WLRefX;
        public double WLRefY;
        public double WLRefZ;
        /// <summary>
        /// Each WNPliste.WNP element is a RefListeTyp with its own Bemerkung string. Copying
        /// PARAMETER shares the array, so an element changed through one copy shows in the other.
        /// </summary>
        public WNPARRAY WNPliste;
        public double XRefOffset;
        public double YRefOffset;
        public int YTischTyp;
        public double ZaehlerAktuell;
        public double ZaehlerSchritt;
        public double ZaehlerStart;
        public int ZTischTyp;
    }

    /// <summary>
    /// One STL triangle, its fields in the order the readers take them from a file: normal and
    /// three corners (CmodSTL STL, MISC FileImportExport), then the two flags of MISC's own format.
    /// </summary>
    public struct VERTEX_PUFFER
    {
        /// <summary>
        /// PUNKT_FLOAT_XYZ holds floats, so each triangle is twelve floats plus two bools.
        /// Coordinates taken from a double source need an explicit cast per value.
        /// </summary>
        public PUNKT_FLOAT_XYZ NV;
        public PUNKT_FLOAT_XYZ P1;
        public PUNKT_FLOAT_XYZ P2;
        public PUNKT_FLOAT_XYZ P3;
        /// <summary>
        /// Visible and Marked both start false in a new VERTEX_PUFFER.
        /// </summary>
        public bool Visible;
        public bool Marked;
    }

    /// <summary>
    /// This has the same three float fields as PUNKT_FLOAT but is a distinct type. A value of one
    /// cannot be assigned to the other, and the fields must be copied one by one.
    /// </summary>
    public struct PUNKT_FLOAT_XYZ
    {
        public float x;
        public float y;
        public float z;
    }

    /// <summary>
    /// Nothing here makes X_min less than or equal to X_max, or does the same for Y and Z. A
    /// default WERKSTUECKABMESSUNGEN has every bound at 0 and Aussenspannung false.
    /// </summary>
    public struct WERKSTUECKABMESSUNGEN
    {
        public bool Aussenspannung;
        public double Da;
        public double Di;
        public double Einspannlaenge;
        public double FutterD;
        public double Length;
        public WERKSTOFF Werkstoff;
        public double X_max;
        public double X_min;
        public double Y_max;
        public double Y_min;
        public double Z_max;
        public double Z_min;
    }

    public struct VEKTOR
    {
        public double x;
        public double y;
        public double z;
    }

    /// <summary>
    /// PUNKTDouble has the same two doubles as PUNKT2D and TTSplinePointType but is a distinct
    /// type, so values pass between them only field by field.
    /// </summary>
    public struct PUNKTDouble
    {
        public double X;
        public double Y;
    }

    /// <summary>
    /// A group of drawing objects within a plane, with the technology its objects share.
    /// </summary>
    public struct CAD_GROUPS
    {
        public bool Aktiv;
        public bool Bearbeitet;
        public bool Collapsed;
        /// <summary>
        /// A group's Color is a COLOR of four floats, while CAD_DATEN.Color is an int. Moving a
        /// colour between a group and an object needs an explicit conversion.
        /// </summary>
        public COLOR Color;
        public bool Dokumentation;
        public int EbeneNr;
        public bool Gesperrt;
        public double GrMassstab;
        public int GroupOrderNr;
        public bool MitGrMassstab;
        public string Name;
        public int Nr;
        public TECHNOLOGIE Technologie;
        /// <summary>
        /// Technologie_Def holds bools beside the TECHNOLOGIE values. Both are embedded by value,
        /// and the struct does not connect them in any way.
        /// </summary>
        public TECHNOLOGIE_DEF Technologie_Def;
        public int Typ;
        public bool Visible;
    }

    /// <summary>
    /// Most settings come in pairs ending in Schlichten and Schruppen. Each pair is two independent
    /// fields, so setting one leaves its partner unchanged.
    /// </summary>
    public struct EASYRUNSTL
    {
        public double AeussererDurchmesserSchlichten;
        public double AeussererDurchmesserSchruppen;
        public int Arbeitsmodus;
        public int Bearbeitungsart;
        public int DinNachherGeschl;
        public int DinNachherOffen;
        public int DinVorherGeschl;
        public int DinVorherOffen;
        public int DosierZeit;
        public int DosRelNach;
        public int DosRelVor;
        public double DurchmesserSchlichten;
        public double DurchmesserSchruppen;
        public int DWarteZeit;
        public double EckradiusSchlichten;
        public double EckradiusSchruppen;
        public int EckradiusTypeSchlichten;
        public int EckradiusTypeSchruppen;
        public double FlachbereichdurchmesserSchlichten;
        public double FlachbereichdurchmesserSchruppen;
        public int FraesertypSchlichten;
        public int FraesertypSchruppen;
        public double KegelwinkelSchlichten;
        public double KegelwinkelSchruppen;
        public PUNKT LaengeRohkoerper;
        public PUNKT LaengeSTLteil;
        public int Material;
        public double MaxDurchmesserSchlichten;
        public double MaxDurchmesserSchruppen;
        public double ObererDurchmesserSchlichten;
        public double ObererDurchmesserSchruppen;
        public double ProfilradiusSchlichten;
        public double ProfilradiusSchruppen;
        public int RelaisNach;
        public int RelaisVor;
        /// <summary>
        /// RotationX, SkalierenX and the other rotation and scale values are float here, as in
        /// STL_3D_SLICEPARAMS, but the struct is separate. Copying between the two is done field by
        /// field.
        /// </summary>
        public float RotationX;
        public float RotationY;
        public float RotationZ;
        public int SchaftartSchlichten;
        public int SchaftartSchruppen;
        public double SchaftdurchmesserSchlichten;
        public double SchaftdurchmesserSchruppen;
        public double SchaftlaengeSchlichten;
        public double SchaftlaengeSchruppen;
        public double SchneidelaengeSchlichten;
        public double SchneidelaengeSchruppen;
        public double SchulterlaengeSchlichten;
        public double SchulterlaengeSchruppen;
        public float SkalierenX;
        public float SkalierenY;
        public float SkalierenZ;
        public int SpindeldrehzahlSchlichten;
        public int SpindeldrehzahlSchruppen;
        public double SpitzenwinkelSchlichten;
        public double SpitzenwinkelSchruppen;
        public int Stege;
        public PUNKT StegSizeLeft;
        public PUNKT StegSizeRight;
        public double StirnseitenradiusSchlichten;
        public double StirnseitenradiusSchruppen;
        public PUNKT StockSize;
        public double Tiefe0;
        public double Tiefe180;
        public double Tiefe270;
        public double Tiefe90;
        public float VorschubSchlichten;
        public float VorschubSchruppen;
        public float VorschubZSchlichten;
        public float VorschubZSchruppen;
        public int WerkzeugNrSchlichten;
        public int WerkzeugNrSchruppen;
        public bool Winkel0;
        public bool Winkel180;
        public bool Winkel270;
        public bool Winkel90;
        public double ZustellungSchlichten;
        public double ZustellungSchruppen;
    }

    /// <summary>
    /// All four channels are float and nothing here limits their range. COLOR_INT has only three
    /// int channels and no A, so converting to it drops A.
    /// </summary>
    public struct COLOR
    {
        public float A;
        public float B;
        public float G;
        public float R;
    }

    public struct SKALIEREN_SYMBOL_GROESSE
    {
        public bool Anzeigen;
        public double Bottom;
        public double Height;
        public double Left;
        public double Right;
        public double SBottom;
        public double ScaleX;
        public double ScaleY;
        public double SLeft;
        public double SRight;
        public double STop;
        public double Top;
        public double Width;
    }

    /// <summary>
    /// State of one open drawing file.
    /// </summary>
    public struct FILE_DATA
    {
        public int ActFileVersion;
        public int ActivePlane;
        public bool AutomMehrseitenbetrieb;
        public double BemassMasstab;
        public double BemassMasstabN;
        public double BemassMasstabZ;
        public int Betriebsmode;
        /// <summary>
        /// CAD_Daten_Count is a stored int. Nothing in this struct computes it from the drawing
        /// objects.
        /// </summary>
        public int CAD_Daten_Count;
        public FANG Fang;
        public int FangPunkteNr;
        public int FangPunkteNrTemp;
        public int FileContentFlag;
        /// <summary>
        /// FileName and PathFileName are independent strings that are null until set. Assigning one
        /// does not update the other.
        /// </summary>
        public string FileName;
        /// <summary>
        /// FirstFileUserInfo and LastFileUserInfo are separate FILE_USER_INFO values. In a new
        /// FILE_DATA their DateTime fields hold DateTime.MinValue.
        /// </summary>
        public FILE_USER_INFO FirstFileUserInfo;
        public int FlagSpeichern_Neu;
        public bool Initialisiert;
        public FILE_USER_INFO LastFileUserInfo;
        public double MassNatur;
        public double Massstab;
        public double MassZeichnung;
        public bool MitMassstab;
        public bool NEbene;
        public string PathFileName;
        public int QuickNSimpleprintStatus;
        public RASTER Raster;
        public int RotationSTLStatus;
        public bool Saveflag;
        public int STL3DprintStatus;
        public string STL3DprintSTLfilename;
        public int SymbolId;
        public VIEWING Viewing;
        public bool WithToolChange;
        public bool WithToolCorrectionMemory;
        public double WorkpieceLength;

        /// <summary>
        /// Operating modes (Betriebsmode) grouped as the drawing tells milling from turning; the
        /// numbers are those of DAT.A.Mode.
        /// </summary>
        public static class BetriebsModus
        {
            /// <summary>
            /// These are const fields, so their numbers are compiled into every assembly that uses
            /// them, and changing one here means rebuilding those callers. The class names no value
            /// for 6 or 9, so a Betriebsmode holding either number matches none of these constants.
            /// </summary>
            public const int fraesen = 1;
            public const int drehen = 2;
            public const int kombimaschine = 3;
            public const int autofraesen = 4;
            public const int autodrehen = 5;
            public const int Exchange = 7;
            public const int robo_laserschneiden = 8;
            public const int stanzen_biegen = 10;
        }
    }

    /// <summary>
    /// A polygon or point list; LastIndex is the highest valid index of Points.
    /// </summary>
    [Serializable]
    public struct POLYLINE
    {
        /// <summary>
        /// With three points LastIndex is 2, and Points.P needs at least three elements. A default
        /// POLYLINE has LastIndex 0, which by that rule would mean one point, while Points.P is
        /// still null.
        /// </summary>
        public int LastIndex;
        public PUNKTE Points;
    }

    /// <summary>
    /// Every member is an int, including FileName and the Date and User entries. Each of them
    /// therefore holds a number, not a string or DateTime.
    /// </summary>
    public struct ZEICHNUNGSTEILE_COUNT
    {
        public int ActualDate;
        public int Approximation;
        public int Ausspann;
        public int Bezugspunkt;
        public int Boegen;
        public int CNCpunkte;
        public int D3DPolygon;
        public int DateCreated;
        public int DateModified;
        public int DatePrinted;
        public int EinsAbstechen;
        public int Ellipse;
        public int FileName;
        public int Geraden;
        public int Gewinde;
        public int GewindeAussen;
        public int GewindeInnen;
        public int Gravuren;
        public int Gravuren_maxEz;
        public int Gravuren_maxMz;
        public int GravurenBogen;
        public int GravurenMaxEzBogen;
        public int Interpolation;
        public int Kreise;
        public int Langloecher;
        public int OldBeschriftung;
        public int OldBeschriftungMultiLine;
        public int Polygone;
        public int Punkte;
        public int PunkteListe;
        public int Rechtecke;
        public int STL;
        public int Symbole;
        public int UserCreated;
        public int UserModified;
    }

    public struct SCHNITTTYP
    {
        public int KonNr;
        public int Typ;
        public double X;
        public double Y;
    }

    /// <summary>
    /// This has the same float fields as PUNKT_FLOAT_XYZ but is a separate type, so conversion
    /// between them is field by field.
    /// </summary>
    public struct PUNKT_FLOAT
    {
        public float x;
        public float y;
        public float z;
    }

    public struct FANGPUNKT
    {
        public PUNKT KP;
        public int ObjektNummer;
        public int Typ_Punkt;
        public bool Visible;
    }

    [Serializable]
    public struct ELLIPSE
    {
        public PUNKT M;
        public PUNKT P;
    }

    public struct ZYKLUS_DATEN
    {
        public double B_Rueckzugsabstand;
        public double D_Drehwinkel;
        public double F_Vorschub;
        public int J_Fraesrichtung;
        public double K_Teilzustellung;
        public double Mitte_X;
        public double Mitte_Y;
        public double Mitte_Z;
        public bool RunWithSpooler;
        public double Sicherheitsabstand_Z;
        public double T_Werkzeugdurchmesser;
        public double X_Taschenbreite;
        public double Y_Taschenhoehe;
        public double Z_GesamttiefeTasche;
        public int ZyklusNummer;
    }

    public struct BahnDuennTyp
    {
        public int Art;
        public int BogenFlag;
        public double FangRad;
        public double LinFaktor;
        public double Toleranz;
        public double WinkelArc;
        public int WinkelLin;
    }

    /// <summary>
    /// These are the same nine axes as PUNKT, but as lowercase int fields. Nothing converts between
    /// the two types automatically.
    /// </summary>
    public struct PUNKT_INT
    {
        public int x;
        public int y;
        public int z;
        public int a;
        public int b;
        public int c;
        public int u;
        public int v;
        public int w;
    }

    /// <summary>
    /// Pos_X_Last and Pos_Y_Last are plain fields. Nothing in this struct copies Pos_X or Pos_Y
    /// into them when a position changes.
    /// </summary>
    public struct MOUSEDATA
    {
        public double Pos_X;
        public double Pos_X_Last;
        public double Pos_Y;
        public double Pos_Y_Last;
    }

    /// <summary>
    /// nutzeKorrWerte starts false while all nine correction values start at 0. A default
    /// MB_KORRWERTE therefore carries no correction values other than zero.
    /// </summary>
    public struct MB_KORRWERTE
    {
        public double KorrWertA;
        public double KorrWertB;
        public double KorrWertC;
        public double KorrWertU;
        public double KorrWertV;
        public double KorrWertW;
        public double KorrWertX;
        public double KorrWertY;
        public double KorrWertZ;
        public bool nutzeKorrWerte;
    }

    /// <summary>
    /// A plane (layer) of a drawing.
    /// </summary>
    public struct CAD_PLANES
    {
        /// <summary>
        /// Collapsed and Gesperrt are int in a plane but bool in CAD_GROUPS and CAD_DATEN. Code
        /// that moves these flags between the levels needs a conversion.
        /// </summary>
        public bool Aktiv;
        public int AusBezRefFlag;
        public bool Bearbeitet;
        /// <summary>
        /// CAD_Groups_Count is a stored int. This struct holds no list of groups to count from.
        /// </summary>
        public int CAD_Groups_Count;
        public int Collapsed;
        public int Gesperrt;
        public double HilfsliniePosY;
        public string Name;
        public int Nr;
        public int PlaneOrderNr;
        public TECHNOLOGIE Technologie;
        public bool Visible;
    }

    public struct MILLSIMMILLINGTOOLDESC
    {
        public double Angle;
        public double BevelLength;
        public double CuttingLength;
        public double FluteDiameter;
        public double FluteLength;
        public double FreeLength;
        public double InnerDiameter;
        public double ShankDiameter;
        public double TipDiameter;
        public double TotalLength;
    }

    public struct EBENE
    {
        public PUNKT SV;
        public PUNKT V1;
        public PUNKT V2;
    }

    public struct PAPER_DATA
    {
        public bool Format;
        public bool Hochformat;
        public float Papier_Breite;
        public float Papier_Hoehe;
        public float Papier_Rand;
        public COLOR Papierfarbe;
        public int Papierformat;
    }

    public struct PADTYP
    {
        public double BSize;
        public double PSize;
    }

    public struct COLOR_INT
    {
        public int B;
        public int G;
        public int R;
    }

    /// <summary>Number of dimensions drawn so far per kind (frmMaster.Bemassung_Count), for their default names.</summary>
    public struct BEMASSUNG_COUNT
    {
        /// <summary>
        /// Each counter is short, so it holds at most 32767. Adding 1 to 32767 in an unchecked
        /// context wraps it to -32768.
        /// </summary>
        public short MasHor;
        public short MasRad;
        public short MasSchr;
        public short MasVer;
        public short MasWin;
    }

    public struct TTSplinePointType
    {
        public double X;
        public double Y;
    }

    public struct MILLSIMTURNINGTOOLDESC
    {
    }

    public struct FENSTERSTATUS
    {
        public bool DialogAbschluss_Sichtbar;
        public bool DialogBaum_Sichtbar;
        public bool DialogGravurBogenMaxEz_Sichtbar;
        public bool DialogGravurBogen_Sichtbar;
        public bool DialogGravur_Sichtbar;
        public bool DialogGravur_max_ez_Sichtbar;
        public bool DialogGravur_max_mz_Sichtbar;
        public bool DialogNC_Editor_Sichtbar;
        public bool DialogNcPunkt_Sichtbar;
        public bool DialogTechnologie_Sichtbar;
        public bool DialogZeichnungsteil_Sichtbar;
        public bool STLViewer_Sichtbar;
        public bool ZeichenfensterAktiv;
    }

    public struct CUSTOMSETTINGS
    {
        public bool AllPathesEditable;
        public bool AutoCloseApplication;
        public bool AutoCloseManualControl;
        public bool BLDCerlaubt;
        public bool CheckDeathLine;
        public bool CheckFeatureFlag;
        public DateTime DeathLine;
        public int DevFlag;
        public bool doBugPrint;
        public bool DXFexport;
        public bool EEPROMmastermakro;
        public bool EEPROMparameter;
        public int ExecuteStartFile;
        public int FeatureFlag;
        public bool FeststellBremseXYZ;
        public bool GewindeKonisch;
        public bool KosyAutoStart;
        public string Laufzeittext;
        public bool LizenzschluesselPruefen;
        public bool LoadStartFile;
        public string LogFileName;
        public bool LogToConsole;
        public bool LookAhead3axis;
        public bool LookAheadMitSchalten;
        public bool MaxPCBFlag;
        public bool MoWoDialogAnzeigen;
        public int Nachkomma;
        public bool NurHandsteuerungZeigen;
        public bool OpenManualControl;
        public int ParameterEnabled;
        public bool PauseSpoolen;
        public bool ProjektD;
        public bool PulsAaktiv;
        public bool PulsBaktiv;
        public bool RunOnce;
        public int SearchAndStoreCOMport;
        public int SonderVersion;
        public string SonderVersionText;
        public int SprachFlag;
        public bool StangenVorschubAktiv;
        public int StartCounts;
        public string StartFilePathFileName;
        public int StartupVersion;
        public bool StealthMode;
        public bool TcpMessageReceived;
        public bool TCPmode;
        public bool TorrifenAutoStart;
        public int TouchScreenMode;
        public bool TranslateVersion;
        public bool ZeichenFensterScharfMaximiert;
        public bool ZeigeMakroTestButton;
        public bool ZeigeStangenVorschubParameter;
        public bool ZeigeStartKontrolle;
    }

    /// <summary>
    /// The values entered so far for the element being drawn (frmMaster.CADValTemp): points,
    /// lengths and angles, each with a flag that tells whether it has been given.
    /// </summary>
    public struct ARBEITSWERTE_CAD
    {
        public double A;
        public bool AReady;
        public double Alpha;
        public bool AlphaReady;
        public double B;
        public bool BReady;
        public double Beta;
        public bool BetaReady;
        public PUNKT M;
        public bool MReady;
        public bool MXReady;
        public bool MYReady;
        public bool MarkiertReady;
        public PUNKT P1;
        public bool P1Ready;
        public bool P1XReady;
        public bool P1YReady;
        public PUNKT P2;
        public bool P2Ready;
        public bool P2XReady;
        public bool P2YReady;
        public PUNKT P3;
        public bool P3Ready;
        public PUNKT P4;
        public bool P4Ready;
        public double R;
        public bool RReady;
        public double Tiefe;
        public bool TiefeReady;
    }

    /// <summary>
    /// TTPointTypeDouble and TTPointType have the same three fields, with X and Y as double in one
    /// and int in the other. Going from double to int needs a cast that truncates.
    /// </summary>
    public struct TTPointTypeDouble
    {
        public int CFlag;
        public double X;
        public double Y;
    }

    public struct TTPointType
    {
        public int CFlag;
        public int X;
        public int Y;
    }

    /// <summary>
    /// NumPoints and Offset are short, so each is limited to 32767.
    /// </summary>
    public struct TTKonturType
    {
        public short NumPoints;
        public short Offset;
    }

    public struct TOOL_MILL
    {
        public double DurchmesserSchaft;
        public double DurchmesserSchneide;
        public double Schaft_Uebergangslaenge;
        public double Schaftlaenge;
        public double Schneidenlaenge;
        public double Spitzenradius;
        /// <summary>
        /// Spitzenwinkel is the only int among doubles. A double assigned to it needs a cast that
        /// drops the fraction, so 118.5 becomes 118.
        /// </summary>
        public int Spitzenwinkel;
        public double Werkzeuglaenge;
    }

    /// <summary>
    /// TOOLSTYPEINFACH carries only Length, Name and Size, which have the same names as fields in
    /// TOOLSTYP. A TOOLSTYP cannot be assigned to it directly.
    /// </summary>
    public struct TOOLSTYPEINFACH
    {
        public double Length;
        public string Name;
        public double Size;
    }

    public struct TOOLSTYP
    {
        public string FileName;
        public int Index;
        public double Length;
        public int MagazinPos;
        public string Name;
        public double Size;
        public double UPos;
        public double Width;
    }

    public struct TOOLSLABEL
    {
    }

    public struct TANGENTTYP
    {
    }

    public struct STL_3D_PRINTPARAMS
    {
        public int AD_TempNotOK;
        public int AD_TempOK;
        public int SollTemp;
        public int WaitingTime_1;
        public int WaitingTime_2;
        public double WegVordruecken;
        public double WegZurueckziehen;
    }

    public struct PUNKT2D
    {
        public double X;
        public double Y;
    }

    public struct POLYGON
    {
    }

    public struct NULLPUNKTE
    {
    }

    /// <summary>
    /// Arbeitsplatte and Drehachsen are embedded by value, so copying a MASCHINE copies both.
    /// Maschinentyp and TempMaschinentyp are independent ints.
    /// </summary>
    public struct MASCHINE
    {
        public ARBEITSPLATTE Arbeitsplatte;
        public DREHACHSEN Drehachsen;
        public int Maschinenmodell;
        public int Maschinentyp;
        public bool Schraegbettmaschine;
        public int TempMaschinentyp;
    }

    [Serializable]
    public struct LANGLOCH
    {
        public PUNKT EP1;
        public PUNKT EP2;
        public PUNKT SP1;
        public PUNKT SP2;
        public int SpiegelFlag;
    }

    [Serializable]
    public struct BOHRUNG
    {
        public PUNKT M;
    }

    public struct ADVANCEDMILLSIMTURNINGTOOLDESC
    {
    }

    public struct ADVANCEDMILLSIMMILLINGTOOLDESC
    {
    }

    public struct TOOL_LATHE
    {
        /// <summary>
        /// Angle1 to Angle4, Length1 to Length4, Height and Orientation are double, but the Schaft,
        /// Schneiden and Schneidplatten values and Spitzenradius are int. Assigning a double to any
        /// of the ints needs a cast.
        /// </summary>
        public double Angle1;
        public double Angle2;
        public double Angle3;
        public double Angle4;
        public int Drill;
        public double DurchmesserSchaft;
        public double Height;
        public double Length1;
        public double Length2;
        public double Length3;
        public double Length4;
        public double Orientation;
        public int Schaftbreite;
        public int Schafthoehe;
        public int Schaftlaenge;
        public int Schaftwinkel;
        public int Schneidenlaenge;
        public int Schneidenwinkel;
        public int Schneidenzahl;
        public int Schneidplattenbreite;
        public int Schneidplattenhoehe;
        public int Schneidplattentype;
        public int Schneidplattenwinkel;
        public int Spitzenradius;
    }

    public struct STL_TECHNOLOGIE
    {
    }

    /// <summary>
    /// The struct stores Startindex and Endindex as plain ints and holds no triangles itself. All
    /// nine _IST_ floats start at 0.
    /// </summary>
    [Serializable]
    public struct STL
    {
        public int Endindex;
        public int Startindex;
        public float STL_Rotieren_IST_X;
        public float STL_Rotieren_IST_Y;
        public float STL_Rotieren_IST_Z;
        public float STL_Skalieren_IST_X;
        public float STL_Skalieren_IST_Y;
        public float STL_Skalieren_IST_Z;
        public float STL_Verschieben_IST_X;
        public float STL_Verschieben_IST_Y;
        public float STL_Verschieben_IST_Z;
    }

    /// <summary>
    /// Every setting is an int rather than a bool. Each one therefore holds any number, not just
    /// two states.
    /// </summary>
    public struct MILLSIMSETTINGS
    {
        public int BoxMode;
        public int CheckCollisions;
        public int Perspective;
        public int ShowAxes;
        public int ShowCutAway;
        public int ShowPart;
        public int ShowPath;
        public int ShowSpindle;
        public int ShowTool;
        public int TRANSPARENT;
    }

    public struct MILLSIMPARTINFOTYP
    {
        public double PosX;
        public double PosY;
        public double PosZ;
        public double Resol;
        public double RotX;
        public double RotY;
        public double RotZ;
        public double SizeX;
        public double SizeY;
        public double SizeZ;
    }

    public struct LOG_SETTINGS
    {
        public bool ignoreReadRecBuf;
        public bool ignoreWriteRecBuf;
        public string LogFileName;
        public string LogFilePath;
        public int LogMode;
        public string LogPathFileName;
        /// <summary>
        /// logStreamWriter is a reference. Every copy of LOG_SETTINGS writes to the same
        /// StreamWriter, and disposing it through one copy leaves the others holding a closed
        /// writer.
        /// </summary>
        public System.IO.StreamWriter logStreamWriter;
        public int LogType;
        public bool overwrite;
        public bool showControlCodes;
        public string TimeStampFormat;
        public bool withTimeStamp;
    }

    public struct GRUPPEPOLYGONGEN
    {
    }

    public struct GRUPPEPCB
    {
        public int GruppenNr;
        public PADTYP PadTyp;
    }

    public struct DREIECK
    {
        public PUNKT P1;
        public PUNKT P2;
        public PUNKT P3;
    }

    public struct DreiDPunktTypDouble
    {
        public double X;
        public double Y;
        public double Z;
        /// <summary>
        /// PNr comes first in the constructor but last among the fields. new DreiDPunktTypDouble(2,
        /// 1.0, 5.0, 0.5) gives PNr 2, X 1, Y 5 and Z 0.5.
        /// </summary>
        public int PNr;

        /// <summary>A point of a point cloud: its section (polygon) number and its coordinates.</summary>
        public DreiDPunktTypDouble(int pNr, double x, double y, double z)
        {
            PNr = pNr;
            X = x;
            Y = y;
            Z = z;
        }
    }

    public struct FLOATRECTTYPE
    {
        public float Bottom;
        public float Left;
        public float Right;
        public float Top;
    }

    /// <summary>
    /// This repeats the arc fields of KREISUNDBOGEN and adds Text and a MirrorFlag. MirrorFlag is
    /// int here but short in KOSYTEXT. CAD_DATEN holds a KREISUNDBOGEN and a GRAVURBOGEN in
    /// separate fields, and one cannot be assigned to the other.
    /// </summary>
    [Serializable]
    public struct GRAVURBOGEN
    {
        public PUNKT Endpunkt;
        public double Endwinkel;
        public PUNKT M;
        public int MirrorFlag;
        public double Radius;
        public PUNKT Startpunkt;
        public double Startwinkel;
        public string Text;
        public double Zentriwinkel;
    }

    public struct IMPULSE_RELAIS
    {
        public int ImpRelaisDuration;
        public string ImpRelaisMeldung;
        public string ImpRelaisText;
    }

    public struct IMP_RELAIS_ARRAY
    {
        /// <summary>
        /// ImpRelais is null until an array is assigned. Each IMPULSE_RELAIS element starts with
        /// Duration 0 and both strings null.
        /// </summary>
        public IMPULSE_RELAIS[] ImpRelais;
    }

    public struct KonturFlagTyp
    {
        public bool Erledigt;
        public int Insel;
        public int InselVon;
    }

    /// <summary>
    /// Each path is its own string field and is null until set. Nothing in this struct joins the
    /// paths together or checks them.
    /// </summary>
    public struct PFADE
    {
        public string pABTASTPfad;
        public string pBILDERpfad;
        public string pCADpfad;
        public string pCNCpfad;
        public string pDXFpfad;
        public string pFIRMWARE;
        public string pfnBugPrintPathFileName;
        public string pfnLIZENZ;
        public string pfnLogFilePathFileName;
        public string pfnMAKROS_ARBEITSPROGRAMM;
        public string pfnMAKROS_BAE_START;
        public string pfnMAKROS_BAE_STOP;
        public string pfnMAKROS_G65_DOWN;
        public string pfnMAKROS_G65_UP;
        public string pfnMAKROS_G76;
        public string pfnMAKROS_G77;
        public string pfnMAKROS_G78;
        public string pfnMAKROS_MAKRO_1;
        public string pfnMAKROS_MAKRO_2;
        public string pfnMAKROS_MAKRO_3;
        public string pfnMAKROS_MAKRO_PROJEKT;
        public string pfnMAKROS_MANUAL_CLOSE;
        public string pfnMAKROS_MANUAL_OPEN;
        public string pfnMAKROS_MASTER_MAKRO;
        public string pfnMAKROS_PROGRAM_END;
        public string pfnMAKROS_PROGRAM_START;
        public string pfnS3D_SCAN3DSOFTWAREPFAD;
        public string pfnSLAVEPATH;
        public string pHILFE;
        public string pHPGLpfad;
        public string pLERNVIDEO;
        public string pMAKROS_BASIC;
        public string pMAKROS_INDIVIDUAL;
        public string pPublicPathRoot;
        public string pPublicPathRootGlobal;
        public string pPublicPathRootGlobalStl;
        public string pPublicPathRootMilling;
        public string pPublicPathRootPrinting;
        public string pPublicPathRootScanning;
        public string pPublicPathRootTurning;
        public string pS3D_SCANPROJEKTESPEICHERPFAD;
        public string pSERVICE_DATEIEN;
        public string pSTLpfad;
        public string pSYMBOLEpfad;
        public string pTemplates;
        public string pWERKZEUGE;
        public string pWERKZEUGE_DREHEN;
        public string pWERKZEUGE_DRUCKEN;
        public string pWERKZEUGE_FRAESEN;
        public bool UseIndividualPathes;
    }

    /// <summary>
    /// Holds the nine axes of PUNKT as separate doubles in the order A, B, C, U, V, W, X, Y, Z.
    /// Bemerkung and VerkettungMitIndex are also present. A PUNKT must be copied in axis by axis.
    /// </summary>
    public struct RefListeTyp
    {
        public double A;
        public double B;
        public string Bemerkung;
        public double C;
        public double U;
        public double V;
        public int VerkettungMitIndex;
        public double W;
        public double X;
        public double Y;
        public double Z;
    }

    public struct STL_3D_SLICEPARAMS
    {
        public bool Abbruch;
        public string Argumente;
        public string CONFIGpfad;
        public string CONFIGpfad1;
        public string CONFIGpfad2;
        public string CONFIGpfad3;
        public string CONFIGpfad4;
        public string CONFIGpfadIndividual;
        /// <summary>
        /// Ersetze and Suche are char values that default to the null character in a new
        /// STL_3D_SLICEPARAMS.
        /// </summary>
        public char Ersetze;
        public string GCODEfile;
        public string GCODEpfad;
        public bool imHintergrund;
        public string paramConfig;
        public string paramConfigReset;
        public string paramOutput;
        public string paramOutputReset;
        public string PfadExport;
        public string PfadImport;
        public string PNCpfad;
        /// <summary>
        /// Prozess, returnErr and returnOut are references. Copies of this struct share the same
        /// Process and StringBuilder objects, so output appended through one copy is seen by all
        /// copies.
        /// </summary>
        public System.Diagnostics.Process Prozess;
        public int QTzeilenzahl;
        public string QuellText;
        public System.Text.StringBuilder returnErr;
        public System.Text.StringBuilder returnOut;
        public float RotationX;
        public float RotationY;
        public float RotationZ;
        public string SERVICEpfad;
        public float SkalierenX;
        public float SkalierenY;
        public float SkalierenZ;
        public string SLICERpfad;
        public string SLICERpfadDevelop;
        public string SLICERPROGRAMMpfad;
        public int SlicerVersion;
        public bool sofort;
        public bool Stealth;
        public string STLpfad;
        public string STLstartPfad;
        public char Suche;
        public string ZielText;
    }

    public struct TOOL_LENGTH_ARRAY
    {
        public double[] Length;
    }

    public struct TOOL_SIZE_ARRAY
    {
        public double[] Size;
    }

    public struct TOUCHSCREENLABEL
    {
    }

    public struct TTContourFrameType
    {
        public double Bottom;
        public double Left;
        public double Right;
        public double Top;
    }

    public struct UPOS_ARRAY
    {
        public double[] Upos;
    }

    public struct WNPARRAY
    {
        public RefListeTyp[] WNP;
    }

    public struct ZahnTyp
    {
        public int Anzahl;
        public bool HFlag;
        public double Modul;
        public int Resol;
        public int Typ;
        public double XSize;
        public double YSize;
    }

    public struct tagAR_Elem
    {
        public int Typ;
        public double X1;
        public double X2;
        public double Y1;
        public double Y2;
    }

    [Serializable]
    public struct AUSSPANNUNG
    {
        public bool FlagXZ;
    }

    [Serializable]
    public struct BITMAP
    {
        /// <summary>
        /// BitmapIndex is short while MirrorFlag is int, so the two take different ranges.
        /// </summary>
        public short BitmapIndex;
        public string FileName;
        public int MirrorFlag;
    }

    [Serializable]
    public struct GEWINDE
    {
        public double Kerndurchmesser;
        public int Normgewinde;
        public double Steigung;
        public double Tiefe;
        public int Typ;
    }

    [Serializable]
    public struct NC_PUNKT
    {
        /// <summary>
        /// NCcode is null in a new NC_PUNKT, and ohnePosition is false.
        /// </summary>
        public string NCcode;
        public bool ohnePosition;
    }

    [Serializable]
    public struct SYMBOL
    {
        /// <summary>
        /// With LastIndex n, SymbolArray.S needs at least n + 1 entries. X1, X2, Y1 and Y2 are
        /// plain doubles that nothing here computes from the members.
        /// </summary>
        public int Index;
        public string InfoText;
        public int LastIndex;
        public SYMBOL_INDIZES SymbolArray;
        public double X1;
        public double X2;
        public double Y1;
        public double Y2;
    }

    public struct PUNKT3D_INT
    {
        public int X;
        public int Y;
        public int Z;
    }

    public struct PUNKT3D_BOOL
    {
        public bool X;
        public bool Y;
        public bool Z;
    }

    public struct WERKSTOFF
    {
        /// <summary>
        /// The colour is held as four float fields rather than a COLOR value. Copying it into COLOR
        /// means setting A, B, G and R by hand.
        /// </summary>
        public float Farbe_A;
        public float Farbe_B;
        public float Farbe_G;
        public float Farbe_R;
        public int Werkstoffnummer;
    }

    public struct TECHNOLOGIE_DEF
    {
        /// <summary>
        /// Many members are bools named like TECHNOLOGIE fields, but the two structs do not match
        /// one to one. Bearbeitungsstrategie and Kühlmittel_1 to Kühlmittel_3 have no TECHNOLOGIE
        /// counterpart. DrehzahlU stands where TECHNOLOGIE has DrehzahlU_Schlichten and
        /// DrehzahlU_Schruppen, and BearbeitungsRichtung differs in case from Bearbeitungsrichtung.
        /// </summary>
        public bool Bahnkorrektur;
        public bool Bearbeitungseinheit;
        public bool BearbeitungsRichtung;
        public bool Bearbeitungsstrategie;
        public bool BearbeitungsTyp;
        public bool Definiert;
        public bool DinNachGeschl;
        public bool DinNachOffen;
        public bool DinVorGeschl;
        public bool DinVorOffen;
        public bool DosierZeit;
        public bool DosRelVor;
        public bool DrehrichtungU;
        public bool DrehzahlU;
        public bool DurchmWerkzeugFase;
        public bool DWarteZeit;
        public bool FillULFaktor;
        public bool FillWinkel;
        public bool Group;
        public bool GroupName;
        public bool Kühlmittel_1;
        public bool Kühlmittel_2;
        public bool Kühlmittel_3;
        public bool mitSchlichtgang;
        public bool NR_Fertigung;
        public bool Nr_Techno;
        public bool Pulsabstand;
        public bool PulsfunktionAktiv;
        public bool Reduzierwert;
        public bool RelaisNach;
        public bool RelaisVor;
        public bool Rueckstellmass;
        public bool SchlichtenAufmass;
        public bool SchlichtenUebermass;
        public bool SchlichtHoeheRadZustellung;
        public bool SichAbstand;
        public bool SichAbstandZ;
        public bool Spannung;
        public bool Spindeldrehzahl;
        public bool SpindeldrehzahlSchlichten;
        public bool Startwert;
        public STL_TECHNOLOGIE_DEF STL;
        public bool TechnologieNr;
        public bool Tiefe;
        public bool Versatz;
        public bool Verweilzeit;
        public bool Vorschub;
        public bool VorschubSchlichten;
        public bool VorschubZ;
        public bool Werkzeugdurchmesser;
        public bool Werkzeugnummer;
        public bool WinkelFase;
        public bool ZNullpunktversch;
        public bool Zustellung;
        public bool ZustellungSchlichtenZ;
    }

    public struct FANG
    {
        public bool Aktiv;
        public int Fangdistanz_X;
        public int Fangdistanz_Y;
    }

    public struct FILE_USER_INFO
    {
        public string Comment;
        /// <summary>
        /// FileSaveDate and FileSaveDateUTC are separate DateTime fields. Nothing here derives one
        /// from the other, and both start at DateTime.MinValue.
        /// </summary>
        public DateTime FileSaveDate;
        public DateTime FileSaveDateUTC;
        public string UserName;
    }

    public struct RASTER
    {
        public bool Aktiv;
        public int Gitter_Ursprung_X;
        public int Gitter_Ursprung_Y;
        public int Gitter_Ursprung_Z;
        public int Hauptgitterabstand_X;
        public int Hauptgitterabstand_Y;
        public int Linienlaenge_X;
        public int Linienlaenge_Y;
        public int Nebengitterabstand_X;
        public int Nebengitterabstand_Y;
    }

    public struct VIEWING
    {
        public float AngleX;
        public float AngleY;
        public float AngleZ;
        public float PanX;
        public float PanY;
        public float PanZ;
        public float Scalefactor;
    }

    public struct ARBEITSPLATTE
    {
        /// <summary>
        /// The offsets and segment sizes are int while the T_Nut sizes are double. Values taken
        /// from double sources need a cast for the int fields.
        /// </summary>
        public int Offset_Arbeitsplatte_X;
        public int Offset_Arbeitsplatte_Y;
        public int Offset_Arbeitsplatte_Z;
        public bool Segment_drehen;
        public int Segmentanzahl;
        public int Segmentbreite;
        public int Segmenthoehe;
        public int Segmenttiefe;
        public double T_Nut_Grundbreite;
        public double T_Nut_Grundhoehe;
        public double T_Nut_Kopfbreite;
        public double T_Nut_Kopfhoehe;
    }

    public struct DREHACHSEN
    {
        public bool A_vorhanden;
        public bool Aussenspannbacken;
        public bool B_vorhanden;
        public bool C_vorhanden;
        public int DrehachseA_Bezugsachse;
        public int DrehachseA_OffsetX;
        public int DrehachseA_OffsetY;
        public int DrehachseA_OffsetZ;
        public int DrehachseA_Was_wird_gedreht;
        public int DrehachseB_Bezugsachse;
        public int DrehachseB_OffsetX;
        public int DrehachseB_OffsetY;
        public int DrehachseB_OffsetZ;
        public int DrehachseB_Was_wird_gedreht;
        public int DrehachseC_Bezugsachse;
        public int DrehachseC_OffsetX;
        public int DrehachseC_OffsetY;
        public int DrehachseC_OffsetZ;
        public int DrehachseC_Was_wird_gedreht;
        /// <summary>
        /// Futterdurchmesser is the only double here. The Drehachse offsets and the Bezugsachse and
        /// Was_wird_gedreht fields are all int.
        /// </summary>
        public double Futterdurchmesser;
    }

    public struct STL_TECHNOLOGIE_DEF
    {
        public bool Bahn_Abstand;
        public bool Bahn_Abstand_Index;
        public bool Bahn_Schrittweite;
        public bool Bahn_Schrittweite_Index;
        public bool Graben;
        public bool Haut;
    }

    /// <summary>
    /// The points of a polygon or point list. P is allocated by the caller
    /// (Points.P = new PUNKT[LastIndex + 1]); the indexer hands out the element of P itself, so
    /// Points[i] = p and Points[i].X = x both write into P.
    /// </summary>
    [Serializable]
    public struct PUNKTE
    {
        /// <summary>
        /// P is null in a default PUNKTE. The struct has no count of its own, so the number of
        /// valid points comes from POLYLINE.LastIndex.
        /// </summary>
        public PUNKT[] P;

        public ref PUNKT this[int index]
        {
            // The getter throws NullReferenceException while P is null. It throws
            // IndexOutOfRangeException for an index below 0 or above P.Length - 1. It does not
            // look at POLYLINE.LastIndex, so an index above LastIndex that still lies inside P is
            // accepted. A ref taken with ref PUNKT p = ref Points[i] keeps pointing into the old
            // array after P is replaced.
            get { return ref P[index]; }
        }
    }

    /// <summary>
    /// The object numbers that make up a symbol. S is allocated by the caller
    /// (SymbolArray.S = new int[LastIndex + 1]); the indexer hands out the element of S itself.
    /// </summary>
    [Serializable]
    public struct SYMBOL_INDIZES
    {
        public int[] S;

        public ref int this[int index]
        {
            // This works like the PUNKTE indexer. It throws while S is null or the index lies
            // outside S, it ignores SYMBOL.LastIndex, and writes through it go straight into S.
            get { return ref S[index]; }
        }
    }
}
