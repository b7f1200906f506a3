/*
 * Holds shared state as public static fields with no methods: images, points, pixel limits, paths,
 * counters and flags that other code reads and writes directly. Being static, each field has one
 * value for the whole process.
 */
using System.Drawing;

namespace DAT
{
    public class M3DS_ITEMS
    {
        /// <summary>
        /// Image fields start null, while the path strings below start empty rather than null.
        /// </summary>
        public static System.Drawing.Image imgLiveBild;
        public static System.Drawing.Image imgObjektOhneLinien;
        public static System.Drawing.Image imgObjektMitLinien;
        public static Color LaserFarbe = Color.Red;
        public static Point[] LinienPunkte;
        public static int InputTrackBarMaximumHorizontal;
        public static int InputTrackBarMaximumVertikal;
        public static Point HairCrossLinksOben;
        public static Point HairCrossRechtsUnten;
        public static bool DoErlaubt;
        public static string strRef0gradPathFileName = "";
        public static string strRef45gradPathFileName = "";
        public static string strScanBildReihePath = "";
        public static Point LaserPunkt;
        public static Image InputImage;
        /// <summary>
        /// Both reference factors and ScaleFactor start at 1, so a value multiplied by them stays
        /// unchanged until they are set.
        /// </summary>
        public static float ReferenzFaktorX = 1.0f;
        public static float ReferenzFaktorY = 1.0f;
        public static int ScaleFactor = 1;
        public static int MaxAnzahlKonturpunkte = 200; // es soll aber mehr als genug eingestellt sind!
        public static int pixDrehachseTemp;
        public static int pixAbstand45gradTemp;
        public static int pixGrenzeOben;
        public static int pixGrenzeUnten;
        public static int pixGrenzeLinks;
        public static int pixGrenzeRechts;
        public static int AnzBilderScanBildReihe;
        public static int aktBildScanBildReihe;
        public static Image imgRef0grad;
        public static Image imgRef45grad;
        /// <summary>
        /// The array is null until it is created. AnzBilderScanBildReihe and aktBildScanBildReihe
        /// start at 0.
        /// </summary>
        public static Image[] imgScanBildReiheOriginal;
        public static bool LaserPositionRechts;
        public static bool boolSnapshotModusIstAutomatik;
        public static bool AuswertungAbbrechen;
        public static int ScaleMaxWidth;
        public static int ScaleMaxHeight;
        public static string SpeicherPfadDatei = "";
    }
}
