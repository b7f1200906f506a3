/*
 * Returns one of four resource images for codes 1 to 4; any other code, including zero and
 * negatives, gets a fifth image that no case returns.
 */
namespace ResNccad
{
    using System.Drawing;

    public class ImageOEM1
    {
        public static Image GetImage(int Zahl)
        {
            switch (Zahl)
            {
                case 1:
                    return Properties.Resources.Proxxon_PD400_Ges1;
                case 2:
                    return Properties.Resources.FF500_BL_24360_170308;
                case 3:
                    return Properties.Resources.MF70_frei;
                case 4:
                    return Properties.Resources.FF500BL_CNC_24360_frei;
            }
            return Properties.Resources.FF500;
        }
    }
}
