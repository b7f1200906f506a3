namespace MISC
{
    /// <summary>
    /// Operating mode (DAT.A.Mode numbers) a drawing file opens in, for files that carry no
    /// DrawingType of their own. Old drawings (up to file version 8) are milling drawings: a
    /// KOSY drawing with technology opens in CAD/CAM milling, a KOSY drawing without technology
    /// (a DXF import) and a contour drawing open in CAD milling; anything else, and files
    /// before version 2, open in CAD/CAM milling.
    /// </summary>
    public enum CAmb
    {
        NCcad = (int)DAT.A.Mode.CADCAM_Fraesen,
        KOSY = (int)DAT.A.Mode.CADCAM_Fraesen,
        DXF = (int)DAT.A.Mode.CAD_Fraesen,
        Kontur = (int)DAT.A.Mode.CAD_Fraesen,
    }
}
