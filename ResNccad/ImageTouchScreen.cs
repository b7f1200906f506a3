/*
 * Supplies touch-screen images by integer code: 1 and 2 give the two vertical scroll images, 100
 * and 0xc9 to 0xcb (201 to 203) give logo images, and anything else returns the same image as code
 * 1.
 */
namespace ResNccad
{
    using System.Drawing;

    public class ImageTouchScreen
    {
        public static Image GetImageTouchScreen(int Zahl)
        {
            switch (Zahl)
            {
                case 1:
                    return Properties.Resources.ScrollVerticalDownHi;
                case 2:
                    return Properties.Resources.ScrollVerticalUpHi;
                case 100:
                    return Properties.Resources.MB_logo;
                case 0xc9:
                    return Properties.Resources.cara_logo;
                case 0xca:
                    return Properties.Resources.harnisch_brarinix_logo_4c;
                case 0xcb:
                    return Properties.Resources.logo_ralvolio;
            }
            return Properties.Resources.ScrollVerticalDownHi;
        }
    }
}
