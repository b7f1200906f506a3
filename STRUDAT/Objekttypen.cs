// Type codes of the drawing objects (CAD_DATEN.Typ) under the names the parts use for them.
// Every part stores the code as a plain int in CAD_DATEN.Typ; the numbers are the codes that the
// file writer (008 FileImportExport: 2 LINE, 3 RECTANGLE, 4 CIRCLE, 5 ARC, 6 POLYLINE, 12 POINT,
// 13 POINTLIST, 14/15 curves, 17 OBLONGHOLE, 18 ELLIPSE, 25 workpiece changing position,
// 31 SYMBOL, 51 parting off/grooving, 52 3D polygon) and the editing code (009 Bearbeiten,
// Zeichnungsteile_Count_Typ) use as literals.

namespace STRUDAT
{
    /// <summary>Object kinds that the NC generation (009 CAM) tells apart.</summary>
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
    /// Object kinds under their old command names, as moving a construction point (009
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
    /// <summary>Object kinds as the rotation of drawing objects (009 Bearbeiten) names them.</summary>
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
    /// <summary>Object kinds as the drawing of the elements (009 OPGL_Draw) names them.</summary>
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
    /// Object kinds as the picking of objects (009 frmMaster) names them; compared directly with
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

    /// <summary>Object kinds as the symbol import (008 FileImportExport) stores them.</summary>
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

    /// <summary>Object kinds as the scaling of drawing objects (009 Bearbeiten) names them.</summary>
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
        /// <summary>Step error commands for the controller (012 OutCommunication.HandleStepError).</summary>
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
    /// Object kinds as the shift into the temporary list (009 Bearbeiten.CAD_Objekt_Verschieben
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
    /// Object kinds as moving a construction point of a stored element (009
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
    /// Object kinds as the contour tracing (009 Umwandlung.VerfolgeKontur) names them: Line 2,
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
    /// Object kinds under their DXF entity names, as the chaining of 3D paths (009 CAM) compares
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
    /// Operating modes (FILE_DATA.Betriebsmode) of turning, as the combined turning and milling
    /// generation (009 CAM) names them: 2 and 5 are the modes whose NC the turning generation
    /// makes, 3 is CAD/CAM turning and milling, 16 the third mode the main window hands to the
    /// combined generation.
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
    /// generation (009 CAM) names them, with the numbers its milling and turning twins use: 3 an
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
