/*
 * Maps code 2 to its own image, and every other code, including 1, to the same first image.
 */
namespace ResNccad
{
    using System.Drawing;

    public class ImageOEM2
    {
        public static Image GetImage(int Zahl)
        {
            switch (Zahl)
            {
                case 1:
                    return Properties.Resources.CC_D6000E;
                case 2:
                    return Properties.Resources.WABECO_CC_F1210_weich;
            }
            return Properties.Resources.CC_D6000E;
        }
    }
}
