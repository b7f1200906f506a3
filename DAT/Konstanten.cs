// Small code tables of the namespace DAT, under the names their callers use.
namespace DAT
{
    /// <summary>Customers with their own machine behaviour (A.Kundennummer).</summary>
    public enum Kunde
    {
        Elteza = 1,
        Elteza2 = 2,
    }

    /// <summary>Object type codes (CAD_DATEN.Typ) for the objects made from old drawings.</summary>
    public enum CadTypes
    {
        Gerade = 2,
        Polygon = 6,
        Interpretation = 14,
        Approximation = 15,
        D3DPolygon = 52,
    }

    /// <summary>Machining direction (TECHNOLOGIE.Bearbeitungsrichtung), as in STRUDAT.Strukturen.ENUM_BEARBRICHTUNG.</summary>
    public static class eChipDirectionMachining
    {
        public const int cChip_DirectionMachiningCW = 0;
        public const int cChip_DirectionMachiningCCW = 1;
        public const int cChip_DirectionMachiningRL = 2;
        public const int cChip_DirectionMachiningLR = 3;
        public const int cChip_DirectionMachiningOUTIN = 4;
        public const int cChip_DirectionMachiningINOUT = 5;
        public const int cChip_DirectionMachiningR = 6;
        public const int cChip_DirectionMachiningL = 7;
    }

    /// <summary>Turning direction of the U axis (TECHNOLOGIE.DrehrichtungU).</summary>
    public static class eTurningDirectionU
    {
        public const int cTurningDirection_CW = 0;
        public const int cTurningDirection_CCW = 1;
    }

    /// <summary>NC command numbers (NC_DATEN.Befehl): a G code is its number, an M code 200 + its number.</summary>
    public static class G
    {
        public enum MAIN_CMDS
        {
            nG00 = 0,
            nG01 = 1,
            nG04 = 4,
            im_wzw = 206,
        }
    }

    /// <summary>
    /// Spindles of the voltage-controlled spindle dialog; OSSD is the OSADA spindle of
    /// A.BAE_TYPE, the others have indices after the last BAE_TYPE.
    /// </summary>
    public enum BAEindex
    {
        OSSD = A.BAE_TYPE.OSADA,
        BSSP3 = 14,
        BSSP6 = 15,
        BARO7 = 16,
    }

    /// <summary>Error codes of the NC generation, the same numbers CM_M.CAM sets.</summary>
    public enum ERROR
    {
        /// <summary>The tool radius is zero.</summary>
        Nuttiefe = 77,
        /// <summary>The element is too small for the tool, or has no size.</summary>
        Durchmesser0 = 78,
        ZustellungNull = 129,
        /// <summary>A slot or pocket is narrower than the tool, or wider than it is long.</summary>
        Nutbreite = 130,
        /// <summary>The tool-radius offsetting (library call) failed.</summary>
        WZRadiusKorrektur_Fehler = 150,
        /// <summary>Radius compensation without a positive tool diameter.</summary>
        Bahnkorrektur_WZDurchmesser_invalid = 165,
        VorschubNull = 352,
    }

    public static class C
    {
        /// <summary>A.intRichtung when no axis is moving.</summary>
        public const int intKeineRichtung = 0;

        /// <summary>Drive of the U axis (A.UAxisAntriebsmotor).</summary>
        public static class udtUAxis_Antrieb
        {
            /// <summary>The servo drive, 0: the value for which the parts switch the U servo on.</summary>
            public const int mNippon = 0;
        }
    }

    /// <summary>Operating modes (Betriebsmode) as numbered in A.Mode.</summary>
    public enum BM
    {
        M_BETRIEBSMODUS4_4 = 4,
    }

    /// <summary>Line mode of manual control (A.LineMode).</summary>
    public static class enumLineMode
    {
        public const int linemode_off = 0;
    }

    public static class Constants
    {
        /// <summary>Section bit of the coordinate and speed display (HSF.ShowCurrentValues).</summary>
        public const int LowSpeedChange = 8;
    }

    /// <summary>Bits of CUSTOMSETTINGS.FeatureFlag.</summary>
    public static class CUSTOMER_FATURCODE
    {
        /// <summary>Paths are generated with stock allowance (the same bit 0x100 CM_M.CAM tests).</summary>
        public const int Aufmass = 0x100;
    }

    /// <summary>Kinds of DIN control (A.DINTyp).</summary>
    public enum eDINTyp
    {
        SHARKmini = 9,
    }

    /// <summary>Application variants (A.AnwendungVers): 2 milling, 3 turning.</summary>
    public static class eApplicationSettings
    {
        public const int ANWENDUNGNCCADKRESS = 3;
    }

    /// <summary>Kinds of 3D scan project (A.M3DCABprojekt[].Projekttyp) beyond the scan kinds 1 to 6.</summary>
    public static class _3DCADProjekttyp
    {
        public const int ArmWerkzeugMaschine = 7;
    }

    /// <summary>Operating modes (Betriebsmode) of the software, as numbered in A.Mode.</summary>
    public static class SW_Betriebsmode
    {
        public const int cBM_CAD_CAM3D = 11;
    }

    public static class Konst
    {
        /// <summary>Customer versions (A.CustomVersion) beyond A.CustVers.</summary>
        public enum CustVersion
        {
            CustVERSION_FG = 100,
            /// <summary>The plasma version whose U axis brakes with a pause (IFH.SetInitWerte_AXISBREAKS);
            /// its number is given nowhere, so it takes the next free one.</summary>
            PlasmaRB = 101,
        }
    }

    /// <summary>Stepping of a 3D polygon (A.D3DPolySettings.Art).</summary>
    public enum PolySteps
    {
    }

    /// <summary>Settings of a 3D polygon: its stepping and its two heights.</summary>
    public struct D3DPolySettingsTyp
    {
        public PolySteps Art;
        public double Z1;
        public double Z2;
    }
}
