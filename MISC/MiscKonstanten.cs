namespace MISC
{
    /// <summary>
    /// OEM numbers (DAT.A.OEMmajNccad) that choose the default address layout. The parameter
    /// dialog numbers the layouts per OEM: OEM 2 from StandardTyp 2 on, OEM 1 from 3 on, and the
    /// loader gives TableTop layout 2 and STL-Imaging layout 3.
    /// </summary>
    public enum elOEM
    {
        otSTLImaging = 1,
        otTableTop = 2,
    }

    /// <summary>
    /// Address layouts (DAT.A.StandardTyp) as the parameter dialog fills them: OEM 9 has the
    /// standard layout and the PBH special at list places 0 and 1, OEM 2 the turning layout from
    /// 2 on and OEM 1 the H/FP special from 3 on.
    /// </summary>
    public enum Standardtyp
    {
        STANDARDBELEGUNG = 0,
        SPEZIAL_PBH = 1,
        DREHBELEGUNG = 2,
        SPEZIAL_H_FP = 3,
    }

    /// <summary>Kinds of address layout (DAT.A.Belegungsart): 0 automatic (standard), 1 special.</summary>
    public static class Belegungsarten
    {
        public const int UN_DEFINIERT = 0;
    }

    /// <summary>
    /// File version an XML drawing counts as when it names none; LoadDrawing takes the same 799
    /// for a drawing without FileVersion.
    /// </summary>
    public enum Cad_dateiversion
    {
        RPi = 799,
    }

    /// <summary>
    /// The machine an old (binary) drawing was made for, as its header's Info holds it: a 3-axis
    /// KOSY drawing or a contour drawing; anything else opens as an NC-CAD drawing.
    /// </summary>
    public enum Infotyp
    {
        MACH_3KOSY = 1,
        MACH_KONTUR = 2,
    }

    public static class MiscConst
    {
        /// <summary>Section mask that selects every section of a parameter file (INI reading).</summary>
        public const uint MAXINDIVALVARS = 0xFFFF;
    }
}
