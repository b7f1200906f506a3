/*
 * Resolves an integer machine code to a picture from the embedded resources through one switch,
 * where many codes share an image and any code without a case gets the same picture as code 1. The
 * labels mix decimal and hexadecimal literals. The codes form an unbroken run from 1 to 41, plus a
 * separate block starting at 4000.
 */
namespace ResNccad
{
    using System.Drawing;

    public class ImageMachineMELLADOR
    {
        /// <summary>
        /// Labels are plain int constants, so 0x10 matches 16, and 20 sits between 0x13 (19) and
        /// 0x15 (21) like any other value.
        /// </summary>
        public static Image GetImage(int Zahl)
        {
            switch (Zahl)
            {
                case 1:
                    return Properties.Resources.KOSY3_Portal_A1_XYZ;
                case 2:
                    return Properties.Resources.Kosy3_A5_Lowcost;
                case 3:
                    return Properties.Resources.KOSY3_A5_XYZ_TischVgl;
                case 4:
                    return Properties.Resources.KOSY3_A3_XYZ_TischVgl;
                case 5:
                    return Properties.Resources.KOSY3_A4_XYZ_TischVgl;
                case 6:
                    return Properties.Resources.KOSY3_Portal_A1_XYZ;
                case 7:
                    return Properties.Resources.KOSY3_A3lang_XYZ_TischVgl;
                case 8:
                    return Properties.Resources.KOSY2_A5_LowCost;
                case 9:
                    return Properties.Resources.KOSY2_A4_mBae;
                case 10:
                    return Properties.Resources.KosyMasch_A3Std5_mBae;
                case 11:
                    return Properties.Resources.KosyMasch_A4MassivRechts_mSf_gespiegelt;
                case 12:
                    return Properties.Resources.KOSY2_A3Massiv;
                // Codes 13 through 16 (0x10) fall through to one shared image.
                case 13:
                case 14:
                case 15:
                case 0x10:
                    return Properties.Resources.MultiControllerSteuerung_MCS;
                // 0x11 is 17 and returns the same image as case 4.
                case 0x11:
                    return Properties.Resources.KOSY3_A3_XYZ_TischVgl;
                case 0x12:
                    return Properties.Resources.Kosy3_Typen_Animat_gr;
                // 0x13 (19) and 0x19 (25) both return this mirrored portal image.
                case 0x13:
                    return Properties.Resources.KOSYportalA1_frei_gespiegelt;
                // Codes 20 to 24 and 26 to 29 (0x1d) all return the same image as code 1 and the
                // default; because each has its own label, changing one label's image leaves the
                // rest alone.
                case 20:
                    return Properties.Resources.KOSY3_Portal_A1_XYZ;
                case 0x15:
                    return Properties.Resources.KOSY3_Portal_A1_XYZ;
                case 0x16:
                    return Properties.Resources.KOSY3_Portal_A1_XYZ;
                case 0x17:
                    return Properties.Resources.KOSY3_Portal_A1_XYZ;
                case 0x18:
                    return Properties.Resources.KOSY3_Portal_A1_XYZ;
                case 0x19:
                    return Properties.Resources.KOSYportalA1_frei_gespiegelt;
                case 0x1a:
                    return Properties.Resources.KOSY3_Portal_A1_XYZ;
                case 0x1b:
                    return Properties.Resources.KOSY3_Portal_A1_XYZ;
                case 0x1c:
                    return Properties.Resources.KOSY3_Portal_A1_XYZ;
                case 0x1d:
                    return Properties.Resources.KOSY3_Portal_A1_XYZ;
                // 30 and 0x1f (31) share one image, as do 0x20 (32) and 0x21 (33) below.
                case 30:
                case 0x1f:
                    return Properties.Resources.Fraesmaschine;
                case 0x20:
                case 0x21:
                    return Properties.Resources.Portal_Animiert_KoordTisch_646q_gespiegelt;
                case 0x22:
                    return Properties.Resources.MassivA3lang_gesamt_gespiegelt;
                case 0x23:
                    return Properties.Resources.KOSYmassivA1_Org;
                case 0x24:
                    return Properties.Resources.DtM_CPx100_kpl_frei;
                case 0x25:
                    return Properties.Resources.DtM_CPx100_kpl_frei1;
                case 0x26:
                    return Properties.Resources.DtM_CPF300_Rund_frei0;
                case 0x27:
                    return Properties.Resources.DtM_CPF300_Rund_frei1;
                case 40:
                    return Properties.Resources.DtM_CPx100_frei_keinDith;
                case 0x29:
                    return Properties.Resources.DtM_CPF300_frei_keinDith;
                // 0xfa0 through 0xfa5 are 4000 to 4005 and 0xfaa is 4010, so codes 4006 to 4009
                // have no case and fall to the default.
                case 0xfa0:
                    return Properties.Resources.KOSY_Prinzip;
                case 0xfa1:
                    return Properties.Resources.KOSY_Prinzip_Fraesen;
                case 0xfa2:
                    return Properties.Resources.KOSY_Prinzip_Drucken;
                case 0xfa3:
                    return Properties.Resources.KOSY_Prinzip_Scannen;
                case 0xfa4:
                    return Properties.Resources.KOSY4_A4_Zu_Frei;
                case 0xfa5:
                    return Properties.Resources.KOSY4_A3_WeichRand;
                case 0xfaa:
                    return Properties.Resources.KOSYheA3_NahOffen;
            }
            // Zero, negatives, 42 to 3999 and every other unlisted code end here.
            return Properties.Resources.KOSY3_Portal_A1_XYZ;
        }
    }
}
