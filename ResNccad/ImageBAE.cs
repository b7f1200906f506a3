/*
 * Maps an integer selector to one of the embedded image resources through a static switch, with no
 * state kept between calls; any number without a case gets a fixed fallback image.
 */
namespace ResNccad
{
    using System.Drawing;

    public class ImageBAE
    {
        public static Image GetImage(int Zahl)
        {
            switch (Zahl)
            {
                case 1:
                    return Properties.Resources.KosyBae_C_vorne;
                case 2:
                    return Properties.Resources.HPCAchse;
                case 3:
                    return Properties.Resources.BAE10K_mit_Absaug_Orig;
                case 4:
                    return Properties.Resources.BAE_Os_Kpl;
                case 5:
                    return Properties.Resources.SF_450W_Ww;
                case 6:
                    return Properties.Resources.Drehstromspindel;
                case 7:
                    return Properties.Resources.Extruder_Montiert;
                case 8:
                    return Properties.Resources.BAE_3D_Abtaster;
                case 9:
                    return Properties.Resources.BAE_BLDC;
                case 10:
                    return Properties.Resources.Fraesmotor_MF70_frei;
                // There is no case 11, so 11 and every value outside 1 to 10 and 12 go to the
                // fallback below.
                case 12:
                    return Properties.Resources.Extruder_Typ12;
            }
            // The fallback is the same image as case 1, so a caller cannot tell an unmatched
            // number from 1 by the result.
            return Properties.Resources.KosyBae_C_vorne;
        }
    }
}
