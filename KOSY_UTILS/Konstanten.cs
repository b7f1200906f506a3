namespace KOSY_UTILS
{
    public static class Konstanten
    {
        // CAD_DATEN.Typ of each drawing part, by the name the drawing file writer uses.
        public const int Gerade = 2;
        public const int Rechteck = 3;
        public const int Kreis = 4;
        public const int Bogen = 5;
        public const int Polygon = 6;
        public const int GR_Text_max_Linien_EZ = 7;        // engraving text, one line
        public const int GR_Text_max_Linien_MZ = 8;        // engraving text, several lines
        public const int GR_Text_max_Linien = 9;           // engraving text in a rectangle
        public const int GR_Text = 10;                     // engraving text on an arc
        public const int GR_Text_max_Linien_EZ_Bogen = 11; // one-line engraving text on an arc
        public const int Punkt = 12;
        public const int PunkteListe = 13;
        public const int PolyLineInterp = 14;              // interpolated curve
        public const int PolylineApro = 15;                // approximated curve
        public const int Langloch = 17;
        public const int Ellipse = 18;
        public const int BemassungH = 19;
        public const int BemassungV = 20;
        public const int BemassungSch = 21;
        public const int WinkelBemassung = 22;
        public const int BemassungR = 23;
        public const int Auspannung = 25;                  // workpiece changing position
        public const int Bezugspunkt = 28;
        public const int Beschriftung_max_Linien_EZ = 30;
        public const int Symbol = 31;
        public const int Beschriftung_max_Linien_MZ = 33;
        public const int CadBitmap = 48;
        public const int Gewinde_INNEN_ALT = 49;
        public const int Nutplat = 51;                     // parting off / grooving
        public const int PolylineApro3D = 52;              // 3D polyline
        public const int STLobjekt = 101;
        public const int Gewinde_INNEN = 103;
        public const int Gewinde_AUSSEN = 104;
        public const int NCpunkte = 200;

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
