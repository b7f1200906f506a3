namespace KOSY_UTILS
{
    public static class Konstanten
    {
        /// <summary>Values of CAD_DATEN.Typ, the kind of a drawing part.</summary>
        public enum KONTUR
        {
            UNBELEGT = 0,                   // free slot, e.g. a deleted part
            BEM_HORIZONT = 19,              // dimension in horizontal direction
            BEM_VERTIKAL = 20,              // dimension in vertical direction
            BEZUGSPUNKT_AUSSPANNECKE = 25,  // reference point at the clamping corner
            BEZUGSPUNKT_SONSTIGE = 28,      // other reference point
            SYMBOL = 31,
            BITMAP = 48
        }

        /// <summary>
        /// RECHTECK.Flag_BP of the text frame: the reference corner P1 (1), which the corner
        /// handlers swap as they swap the centre, and the centre (5).
        /// </summary>
        public const int Flag_BP_RECHTECK_LINKSMITTE = 1;
        public const int Flag_BP_MITTE_RECHTECK = 5;
    }
}
