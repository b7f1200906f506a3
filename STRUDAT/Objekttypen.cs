// Type codes of the drawing objects (CAD_DATEN.Typ) under the names the parts use for them.
// Every part stores the code as a plain int in CAD_DATEN.Typ; the numbers are the codes that the
// file writer (MISC FileImportExport: 2 LINE, 3 RECTANGLE, 4 CIRCLE, 5 ARC, 6 POLYLINE, 12 POINT,
// 13 POINTLIST, 14/15 curves, 17 OBLONGHOLE, 18 ELLIPSE, 25 workpiece changing position,
// 31 SYMBOL, 51 parting off/grooving, 52 3D polygon) and the editing code (nccad Bearbeiten,
// Zeichnungsteile_Count_Typ) use as literals.

namespace STRUDAT
{
    /// <summary>Object kinds that the NC generation (nccad CAM) tells apart.</summary>
    public enum CAD_TYPEN
    {
        GERADE = 2,
        RECHTECK = 3,
        KREIS = 4,
        BOGEN = 5,
        POLYGON = 6,
        TEXTGRAVUR_MAXIMAL_EZ = 7,
        TEXTGRAVUR_MAXIMAL_MZ = 8,
        TEXTGRAVUR = 9,
        PUNKT = 12,
        POLYLINE = 13,
        INTERPOLATION = 14,
        SPLINE = 15,
        LANGLOCH = 17,
        ELLIPSE = 18,
        THREAD_GEOMETRY = 49,
        ABSTECHEN = 51,
        GEWINDE_INNEN = 103,
        GEWINDE_AUSSEN = 104,
        NC_PUNKT = 200,
        // No other code in the tree names these two; their numbers are kept apart from every
        // code that is in use.
        OLD5AX_ZTIEFE = 26,
        FIVE_AXIS_LINE = 27,
    }
}

namespace STRUDAT
{
    /// <summary>
    /// Object kinds under their old command names, as moving a construction point (nccad
    /// Bearbeiten) switches over them through CAD_DATEN.CADCode().
    /// </summary>
    public enum CAD_CODES
    {
        M_CAD_G1 = 2,
        M_CAD_R1 = 3,
        M_CAD_KB = 4,
        M_CAD_BOG = 5,
        M_CAD_DXF_POLY = 6,
        M_CAD_RM = 8,
        M_CAD_RG = 9,
        M_CAD_EZBOG = 10,
        M_CAD_EZBOG_MAX = 11,
        M_CAD_DXF_POLY1 = 14,
        M_CAD_POLY = 15,
        M_CAD_R1_FREI = 17,
        M_CAD_ELLIPSE = 18,
        M_CAD_R_DREH = 51,
        M_CAD_POLY_OPEN = 52,
        M_CAD_SEHNE_TAN2 = 103,
        M_CAD_SEHNE_TAN1 = 104,
    }
}

namespace STRUDAT.Enumeratoren
{
    /// <summary>Object kinds as the rotation of drawing objects (nccad Bearbeiten) names them.</summary>
    public enum ENUM_CAD_DATEN
    {
        GERADE = 2,
        RECHTECK_SYMBOL = 3,
        BLOCK_SYMBOL = 4,
        KREISBOGENSYMBOL = 5,
        MEHRFACH_SYMBOL = 6,
        LANGLOCH_SYMBOL = 7,
        RECHTECKSYMBOL = 8,
        SYMBOLRECHTECK = 9,
        SYMBOLKREISBOGEN = 10,
        SYMBOLKREISSTRICH = 11,
        PUNKTSYMBOL = 12,
        PUNKTELISTESYMBOL = 13,
        POLYQUADSYMBOL = 14,
        N_POLYQUADSYMBOL = 15,
        LANGLOCH = 17,
        ELLIPSE = 18,
        BEMASSUNG_X = 19,
        BEMASSUNG_Y = 20,
        BEMASSUNG_XY = 21,
        SCHNELLTEXT_XY = 22,
        BEMASSUNG_LINIENZUG = 23,
        GRAVUR_PUNKT = 28,
        SCHRAFFUR_SYMBOL = 30,
        GRAVURTEXT_SYMBOL = 33,
        BOHRUNG_KREIS = 49,
        MEHRLAGENSYMBOL = 52,
        N_PUNKT = 200,
        // Holes have no code of their own elsewhere; this one is kept apart from the codes in use.
        BOHRUNG_SYMBOL = 29,
    }

    /// <summary>Reference point of a rectangle (Flag_BP): M is its centre.</summary>
    public enum ENUM_BP
    {
        M = 5,
    }

    /// <summary>Reference point of a line (Flag_BP): M is its midpoint.</summary>
    public enum ENUM_BP_GERADE
    {
        M = 3,
    }
}

namespace STRUDAT.Strukturen
{
    /// <summary>Object kinds as the drawing of the elements (nccad OPGL_Draw) names them.</summary>
    public enum TELEM_TYP
    {
        TEL_NIX = 0,
        TEL_GERADE = 2,
        TEL_RECHTECK = 3,
        TEL_KREIS = 4,
        TEL_BOGEN = 5,
        TEL_POLYGON = 6,
        TEL_TEXT = 7,
        TEL_TEXTBLOC = 8,
        TEL_AUTOCAD_TEXT = 9,
        TEL_GEN_GRAVURTEXT_ARC = 10,
        TEL_OLD_GRAVURTEXT_ARC = 11,
        TEL_POINT = 12,
        TEL_POINTLIST = 13,
        TEL_INTERPOLATIONSKURVE_NBSPLINE = 14,
        TEL_NC_INTERPOLATIONSKURVE_NBSPLINE = 15,
        TEL_LANGLOCH = 17,
        TEL_CLOCK = 18,
        TEL_BEMASSUNGHORIZONTAL = 19,
        TEL_BEMASSUNGVERTIKAL = 20,
        TEL_BEMASSUNG = 21,
        TEL_BEMASSUNGRADIUS = 22,
        TEL_HOEHENPUNKT = 23,
        TEL_AUSSPANNUNG = 25,
        TEL_PUNKT = 28,
        TEL_GEWINDELEITLINIE = 30,
        TEL_TEXT_MULTILINE = 33,
        TEL_KONSTRUKTIONSRECHTECK = 48,
        TEL_THREAD = 49,
        TEL_EINABSTACH = 51,
        TEL_POLYGON3D = 52,
        TEL_BITMAP3D = 101,
        TEL_KONSTRUKTIONSGERADE = 103,
        TEL_GEOMETRIEGERADE = 104,
        TEL_CNCPUNKT = 200,
    }

    /// <summary>
    /// Object kinds as the picking of objects (nccad frmMaster) names them; compared directly with
    /// the int in CAD_DATEN.Typ.
    /// </summary>
    public static class enObjekttype
    {
        public const int Gerade = 2;
        public const int Rechteck = 3;
        public const int Kreis = 4;
        public const int Bogen = 5;
        public const int Polygon = 6;
        public const int Text = 7;
        public const int Quadrat = 8;
        public const int Linear = 9;
        public const int Punkt = 12;
        public const int Punkte = 13;
        public const int EinseitigeBemassungLinks = 14;
        public const int EinseitigeBemassungRechts = 15;
        public const int Langloch = 17;
        public const int Ellipse = 18;
        public const int Bemassung_in_X_Richtung = 19;
        public const int Bemassung_in_Y_Richtung = 20;
        public const int Bemassung_in_X_und_Y_Richtung = 21;
        public const int Bemassung_in_Polar_Richtung = 22;
        public const int Bemassung_in__Delta_Richtung = 23;
        public const int NullPunkt = 25;
        public const int Nesting = 28;
        public const int Text_Feld = 30;
        public const int Rechteck_Abgerundet = 33;
        public const int Rechtteck90Grad = 51;
        public const int DrahtModel = 52;
        public const int Geometrisches_Element = 200;
    }

    /// <summary>Object kinds as the symbol import (MISC FileImportExport) stores them.</summary>
    public static class SHAPES
    {
        public const int Ti_Rechteck = 3;
        public const int Ti_Kreis = 4;
        public const int Ti_Bogen = 5;
        public const int Ti_Punkt = 12;
        public const int Ti_Langloch = 17;
        public const int Ti_Ellipse = 18;
        public const int Ti_Symbol = 31;
        public const int Ti_Schnitt_1_Abstechen = 51;
    }

    /// <summary>Object kinds as the scaling of drawing objects (nccad Bearbeiten) names them.</summary>
    public static class CAD_TYPEN
    {
        public enum ENUM_CAD
        {
            CAD_GERADE = 2,
            CAD_RECHTECK = 3,
            CAD_KREIS = 4,
            CAD_BOGEN = 5,
            CAD_PLINIE = 6,
            CAD_POCKET = 9,
            CAD_PUNKT = 12,
            CAD_KONTUR = 13,
            CAD_NCTEILKONTUR = 14,
            CAD_PARALLELST = 15,
            CAD_LANGLOCH = 17,
            CAD_ELLIPSE = 18,
            CAD_NCLASERLEISTE = 51,
        }
    }

    /// <summary>Reference points of the objects (Flag_BP) as the scaling names them.</summary>
    public static class LEISTE_TYPEN
    {
        public enum ENUM_SP_KE
        {
            BP_SPIEGEL = 3,
            BP_MITTE = 5,
        }
    }

    /// <summary>
    /// Machining direction (TECHNOLOGIE.Bearbeitungsrichtung), in the order of the file codes CW,
    /// CCW, RL, LR, OUTIN, INOUT, R, L; 0 is clockwise (arc code 2), as the NC generation reads it.
    /// </summary>
    public enum ENUM_BEARBRICHTUNG
    {
        Rechts_Gleich = 0,
        Links_Gleich = 1,
        Rechts_Gegen = 2,
        Links_Gegen = 3,
        Aussen_Nach_Innen = 4,
        Innen_Nach_Aussen = 5,
        Rechts = 6,
        Links = 7,
    }

    /// <summary>Kind of a 3D scan project (A.M3DCABprojekt[].Projekttyp).</summary>
    public enum ProjektTyp
    {
        Include = 1,
    }

    /// <summary>Option of a technology (TECHNOLOGIE.Option); ETool is the easy-run tool option.</summary>
    public enum OptionNccAD
    {
        ETool = 1,
    }

    public static class LOCALCONSTANTS
    {
        /// <summary>Step error commands for the controller (OUTM OutCommunication.HandleStepError).</summary>
        public enum eFehler : byte
        {
            // The same stop that manual control sends as 39 when an axis is still moving.
            FAULT_MODE4 = 39,
        }

        /// <summary>Section bits of HSF.ShowCurrentValues.</summary>
        public enum eCurrentValuesRepaints
        {
            // 0xD00 switches the manual-control buttons off for a running cycle, 0xB00 on again.
            SHOW_CURRENT_VALUE_WIDGETS = 0xD00,
            SHOW_CURRENT_VALUE_SPECIAL_CYCLES = 0xB00,
        }
    }
}

namespace STRUDAT.Strukturen
{
    /// <summary>Application variants (A.AnwendungVers): 2 milling, 3 turning (lathe).</summary>
    public static class ANWENDUNGS_VERSION
    {
        public const int DREHBANK = 3;
    }
}

namespace STRUDAT.Strukturen
{
    /// <summary>
    /// Object kinds as the shift into the temporary list (nccad Bearbeiten.CAD_Objekt_Verschieben
    /// with a slot number) names them. The numbers are those of its twin that shifts in place,
    /// branch for branch; Spline is the spline code 15; the kinds the twin has no branch for keep
    /// numbers apart from every code in use.
    /// </summary>
    public enum ELEMENT_TYP
    {
        Strecke = 2,
        Rechteck = 3,
        Kreis = 4,
        Bogen = 5,
        Polygon = 6,
        Area = 7,
        Text = 8,
        Quadrat = 9,
        Kreisbogen = 10,
        Kreisausschnitt = 11,
        Punkt = 12,
        PunkteListe = 13,
        Spline = 15,
        Langloch = 17,
        Ellipse = 18,
        AbsMasz = 19,
        Winkelmasz = 20,
        Winkelmasz3P = 21,
        WinkelmaszGen = 22,
        Radialmasz = 23,
        WFSMarker = 25,
        ALK_FLSTMarker = 28,
        im_foPunkt = 30,
        im_Text = 33,
        RechteckAchsen = 34,
        KonturWFS = 35,
        KonturALM = 36,
        im_KreisHL = 37,
        Rechtecktasche = 51,
        im_Kreuz = 103,
        im_Hilfslinie = 104,
        WFS_FPMarker = 200,
    }
}

namespace STRUDAT.Strukturen
{
    /// <summary>
    /// Object kinds as moving a construction point of a stored element (nccad
    /// Bearbeiten.CAD_Konstruktionspunkt_verschieben) names them. The numbers are the CAD_CODES of
    /// the cases of its twin that moves the point of the temporary element, in their order: arcs
    /// chosen by MoveFlag 10/11, rectangles 3/9/8 with the slot 17 and the turned rectangle 51,
    /// polygons 6/14/15 with the 3D polygon 52 (the sketch polygon keeps its Z), the X/Y lines
    /// 103/104; the zero point is the NullPunkt 25 of the picking.
    /// </summary>
    public enum Konstruktionselement
    {
        CAD_GERADE = 2,
        CAD_ZENTRUMSBOHRER = 3,
        CAD_KREIS = 4,
        CAD_BOGEN = 5,
        CAD_POLYGON = 6,
        CAD_FRAESUNG = 8,
        CAD_BORDIER = 9,
        CAD_ZYLINDER = 10,
        CAD_KEGELSTUMPF = 11,
        CAD_PUNKTE_LISTE = 13,
        CAD_BOHRPLAN = 14,
        CAD_SPLINE = 15,
        CAD_NUT = 17,
        CAD_ELLIPSE = 18,
        CAD_NP = 25,
        CAD_RAEUMEN = 51,
        CAD_SKIZZENPOLYGON = 52,
        CAD_XGERADE = 103,
        CAD_YGERADE = 104,
    }

    /// <summary>Reference points (Flag_BP) as moving a construction point names them.</summary>
    public enum OBJECTsEXTRA
    {
        BP_GERADE_MITTELPUNKT = 3,
        BP_MITTELPUNKT = 5,
    }
}

namespace STRUDAT.Strukturen
{
    /// <summary>
    /// Object kinds as the contour tracing (nccad Umwandlung.VerfolgeKontur) names them: Line 2,
    /// KreisBogen the arc 5, Polygon 6, Text the engraving text 9, Point 12, Ellipse 18, Group
    /// the symbol 31.
    /// </summary>
    public enum ObjType
    {
        Line = 2,
        KreisBogen = 5,
        Polygon = 6,
        Text = 9,
        Point = 12,
        Ellipse = 18,
        Group = 31,
    }
}

namespace STRUDAT.Strukturen
{
    /// <summary>
    /// Object kinds under their DXF entity names, as the chaining of 3D paths (nccad CAM) compares
    /// them with CAD_DATEN.Typ and stores them in the path pieces.
    /// </summary>
    public static class DXFTyp
    {
        public const int LINE = 2;
        public const int ARC = 5;
        public const int POLYLINE = 6;
        public const int INTERPOLATION = 14;
        public const int NURBS = 15;
    }
}

namespace STRUDAT.Strukturen
{
    /// <summary>
    /// Operating modes (FILE_DATA.Betriebsmode, numbered as DAT.A.Mode) of turning, as the
    /// combined turning and milling generation (nccad CAM) names them: CADCAM_Drehen 2,
    /// CADCAM_DrehenUndFraesen 3, CAD_Drehen 5 and CADCAM_RotationSTL 16.
    /// </summary>
    public static class SimMode
    {
        public const int Dreh = 2;
        public const int FraesenDrehen = 3;
        public const int DrehenIPC = 5;
        public const int InterpolatorDreh = 16;
    }

    /// <summary>
    /// Machining kinds (TECHNOLOGIE.BearbeitungsTyp) as the combined turning and milling
    /// generation (nccad CAM) names them, with the numbers its milling and turning twins use: 3 an
    /// open path, 4 a closed path, 5/6 pockets, 10 the outer turning contour, 13 thread turning.
    /// </summary>
    public static class WZ_BRT
    {
        public const int CutterLine = 3;
        public const int CutterPolyLine = 4;
        public const int CUTTER_POLYGON_PSEUDO5AX = 5;
        public const int CUTTER_POLYGON_GEOMETRIE = 6;
        public const int ROTSYMMETRISCHDREHEN = 10;
        public const int THREADGEOMETRYDRILL = 13;
    }

    /// <summary>Arc commands of a path piece (BahnTyp.Befehl): G2 clockwise, G3 counter-clockwise.</summary>
    public static class BAHNBEFEHLSWITCH
    {
        public const int G2 = 2;
        public const int G3 = 3;
    }
}

namespace STRUDAT
{
    /// <summary>
    /// Operating modes (FILE_DATA.Betriebsmode, numbered as DAT.A.Mode) and object kinds
    /// (CAD_DATEN.Typ) as the preview of the element being drawn (nccad OPGL_Draw) names them.
    /// The milling modes are the group 1/4/3/6/15 whose point fields hold "X,Y", the turning
    /// modes 2 and 5; each object kind has the number of the kind the drawing of the stored
    /// objects draws with the same routine.
    /// </summary>
    public static class FileVar
    {
        public const int BETRIEB_P = 1;
        public const int BETRIEB_PN = 4;
        public const int BETRIEB_WZ = 3;
        public const int BETRIEB_OXY = 6;
        public const int BETRIEB_CNC = 15;
        public const int BETRIEB_Drehen = 2;
        public const int BETRIEB_WEDM = 5;

        public const int GERADE_CAD = 2;
        public const int RECHTECK_CAD = 3;
        public const int POLYGON_CAD = 6;
        public const int TEXT_CAD = 7;
        public const int MULTILINETEXT_CAD = 8;
        public const int GRAVUR_TEXT_CAD = 9;
        public const int GRAVUR_TEXT_BOGEN_CAD = 10;
        public const int BOGEN_TEXT_MAXEZ_CAD = 11;
        public const int PUNKTE_LISTE_CAD = 13;
        public const int KURVE_INTERPOLATION_CAD = 14;
        public const int KURVE_APPROXIMATION_CAD = 15;
        public const int LANGLOCH_CAD = 17;
        public const int BEMASSUNG_HOR_CAD = 19;
        public const int BEMASSUNG_NOR_CAD = 20;
        public const int BEMASSUNG_SCHR_CAD = 21;
        public const int BEMASSUNG_RADIUS_CAD = 22;
        public const int BEMASSUNG_WINKEL_CAD = 23;
        public const int AUSSPANNPUNKT_CAD = 25;
        public const int BEZUGSPUNKT_CAD = 28;
        public const int BESCHRIFTUNG_MAX_EZ_CAD = 30;
        // The outer and inner thread lines: the thread tools and the node tool store 104 and 103.
        public const int GEWINDE_AUSSEN_CAD = 104;
        public const int GEWINDE_INNEN_CAD = 103;
        public const int BESCHRIFTUNG_MAX_MZ_CAD = 33;
        public const int GEWINDE_CAD = 49;
        public const int EINABSTECHEN_CAD = 51;
        public const int NCPUNKT_CAD = 200;
    }
}

namespace STRUDAT
{
    /// <summary>
    /// Operating modes (FILE_DATA.Betriebsmode, numbered as DAT.A.Mode) as the scene drawing
    /// (nccad OPGL_Draw.Scene_Draw) names them: Part the milling and Lathe the turning side of the
    /// CAD (4/5), CAD/CAM (CNC, 1/2: the drawing modes that make the NC program, so they get the
    /// drawing tools' preview and the workpiece grid) and NC (CAM, 7/8) modes, Reserved_Lathe
    /// turning and milling 3,
    /// EasyLiteFraesen the quick mode 11 and EasyRunFraesen the STL rotation mode 16 (both with
    /// EasyRunSTL), CAD3D_Part the 3D project mode 15, CAD_Paper the 2D drawing mode 17. The two
    /// modes no other code knows keep numbers apart from those.
    /// </summary>
    public enum Modi
    {
        CNC_Part = 1,
        CNC_Lathe = 2,
        Reserved_Lathe = 3,
        CAD_Part = 4,
        CAD_Lathe = 5,
        CAM_Part = 7,
        CAM_Lathe = 8,
        EasyLiteFraesen = 11,
        CAD3D_Part = 15,
        EasyRunFraesen = 16,
        CAD_Paper = 17,
        EasyLiteDrehen = 20,
        NCSIM_RRUN_Fraesen = 21,
    }

    /// <summary>
    /// Object kinds (CAD_DATEN.Typ) as the marking of construction points (nccad Scene_Draw) and
    /// the drawing tools of the main window name them. Point, line, circle, arc, polyline,
    /// rectangle, ellipse and the drawing reference point have the numbers of the stored objects;
    /// the outer thread line is FileVar.GEWINDE_AUSSEN_CAD; the kinds no other code knows keep
    /// numbers apart from the codes in use.
    /// </summary>
    public enum CAD_Typ
    {
        LINIE = 2,
        WERKSTUECKRECHTECK = 3,
        KREIS = 4,
        KREISBOGEN = 5,
        POLYLINE = 6,
        PUNKT = 12,
        ELLIPSE = 18,
        ZEICHENBEZUGSPUNKT = 28,
        GEWINDE_AUSSEN = 104,
        WERKZEUGENTRY_PUNKT = 301,
        WERKZEUGEXIT_PUNKT = 302,
        PARKETAXIALLINIE = 303,
        PARKETRADIALLINIE = 304,
        FRAESERBAHN = 305,
        PARKETINNENRAHMEN = 306,
        FONTTEXT = 307,
        WERKSTUECKKREIS = 308,
        ABSPANVOLUMEN = 309,
        KASTEN = 310,
        ZYLINDER = 311,
        OVAL = 312,
        TASCHENSTARTPUNKT = 313,
        VERZAHNUNGINNENRADIAL = 314,
        VERZAHNUNGAUSSENRADIAL = 315,
        VERZAHNUNGINNENAXIAL = 316,
        VERZAHNUNGAUSSENAXIAL = 317,
        NCFUNKTION = 318,
    }

    /// <summary>
    /// Object kinds as the drawing of the temporary objects (nccad OPGL_CADTempObjekteZeichnen)
    /// names them; each has the number of the kind the drawing of the stored objects draws with
    /// the same routine. The program start record of NC files has no kind elsewhere; its number
    /// is kept apart.
    /// </summary>
    public static class CAD_Konstanten
    {
        public enum CAD_Typ
        {
            GERADE = 2,
            RECHTECK = 3,
            KREIS = 4,
            BOGEN = 5,
            POLYLINE = 6,
            GRAV_LINE = 7,
            GRAV_MULTILINE = 8,
            MTEXT = 9,
            GRAV_TEXT_BOGEN = 10,
            GRAV_ARC_TEXT_BOGEN = 11,
            PUNKT = 12,
            PUNKTE = 13,
            INTERP_KURVE = 14,
            APPROX_SPLINE = 15,
            LANGLOCH = 17,
            ELLIPSE = 18,
            BEMASS_HOR = 19,
            BEMASS_VER = 20,
            BEMASS_SCHR = 21,
            BEMASS_RAD = 22,
            BEMASS_WINKEL = 23,
            AUSSPANNUNG = 25,
            BEZIER_KURVE = 28,
            GRAV_LB_GERADE = 30,
            TEXT = 33,
            GEWINDE = 49,
            PARALLEL_UP = 51,
            D3D_FACE_4 = 52,
            GF_LINE = 103,
            GF_LB_GERADE = 104,
            DREHBEARBEITUNG = 200,
            NCC_PROGSTART = 201,
        }
    }

    /// <summary>
    /// Operating modes as the polygon drawing (nccad OPGL_PolygonDraw) names those in which a
    /// polygon is filled. The program sets none of them (DAT.A.Mode has no such mode); their
    /// numbers are kept apart, so polygons are drawn as outlines.
    /// </summary>
    public static class Betriebsmodi
    {
        public const int CAD_CAM = 22;
        public const int CAD_CAM2D_BOHREN = 23;
        public const int CAD_CAM3D_BOHREN = 24;
        public const int CAD_CAM_STRICHGRAVUR = 25;
        public const int IGES_Zeichnung_Create = 26;
    }

    /// <summary>NC commands (NC_DATEN.Befehl) as the scene drawing names them.</summary>
    public enum Def_Befehle
    {
        // No other code names this command; its number is kept apart from the commands in use.
        DEZENTRAL = 998,
    }

    /// <summary>Object kinds as the drawing of STL parts and textures (nccad OPGL_Draw) names them.</summary>
    public static class ObjektTypeenum
    {
        // No other code names textures; the number is kept apart from the codes in use.
        public const int Element_Texture = 102;
    }
}

namespace STRUDAT.Strukturen
{
    /// <summary>Line styles (CAD_DATEN.CAD_Linienart) as Basics.Line_Set_Style takes them: 1 solid.</summary>
    public enum LINIEN_TYP
    {
        CONTINUOUS = 1,
    }
}

namespace STRUDAT
{
    /// <summary>
    /// Object kinds as the symbols (nccad Symbol: saving, inserting, grouping) name them. Each has
    /// the number of the stored kind whose data it moves: line 2, rectangle 3, circle 4, arc 5,
    /// the polygon kinds 6/14/15, point 12, point list 13, slot 17, ellipse 18, the dimensions
    /// 19-23, the symbol 31, the turned rectangle 51; TE_NIX 0 is no kind. The four-point kind has
    /// no number elsewhere and keeps one apart.
    /// </summary>
    public enum TePolygon
    {
        TE_NIX = 0,
        TE_LINIE = 2,
        TE_RECHT = 3,
        TE_KREIS = 4,
        TE_BOGEN = 5,
        TE_HATCH = 6,
        TE_PKT = 12,
        TE_PLINE = 13,
        TE_REC0 = 14,
        TE_REC90B = 15,
        TE_NUT = 17,
        TE_ELLIP = 18,
        TE_MASS_H = 19,
        TE_MASS_V = 20,
        TE_MASS_S = 21,
        TE_BEABS = 22,
        TE_MASS_W = 23,
        TE_SYMBOL = 31,
        TE_4PKTE = 38,
        TE_REC90 = 51,
    }
}
