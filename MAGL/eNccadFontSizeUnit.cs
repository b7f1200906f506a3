namespace MAGL
{
    /// <summary>Unit of the font sizes of texts (DAT.A.FontUnit); 0, the default, is millimetres.</summary>
    public enum eNccadFontSizeUnit
    {
        SIZE_IN_MM = 0,
    }
}
