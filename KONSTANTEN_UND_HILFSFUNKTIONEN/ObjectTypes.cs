namespace KONSTANTEN_UND_HILFSFUNKTIONEN
{
    /// <summary>
    /// Object type numbers (CAD_DATEN.Typ) under the names frmMaster.ZeichnungsteilNameAendern
    /// uses. Each number is the type whose tree name carries the same text in the type-to-name
    /// chain of frmMaster (e.g. text 1225 for type 2, 1229 for type 4), so both places name an
    /// element alike.
    /// </summary>
    public static class ObjectTypes
    {
        public const int const_Zeichnungsteil = 2;
        public const int const_SWGRaster = 3;
        public const int const_DIGravur = 4;
        public const int const_CGRaster = 5;
        public const int const_EDLoop = 6;
        public const int const_SchraubRohing = 7;
        public const int const_SchraubAusschnitt = 8;
        public const int const_Stroke = 9;
        public const int const_ED_von_PG = 10;
        public const int const_ED_Spirale_von_PG = 11;
        public const int const_BlumeEinblenden = 12;
        public const int const_PointCut = 13;
        public const int const_FraesTexte = 17;
        public const int const_LaserBeam = 18;
        public const int const_LasVectorYAG_Text = 19;
        public const int const_LasScribeYAG_Text = 20;
        public const int const_LasVector2_5D_Text = 21;
        public const int const_LasVis = 22;
        public const int const_LasMarkingBeam = 23;
        public const int const_Osc = 30;
        public const int const_Storage = 33;
        public const int const_DXF_Konturzug = 51;
        public const int const_Schweissen = 103;
        public const int const_Wasserstrahl = 104;
    }
}
