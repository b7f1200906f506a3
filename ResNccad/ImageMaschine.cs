/*
 * Picks one of three resource images by integer: 1 and 2 each have their own picture, and every
 * other value returns a third image.
 */
namespace ResNccad
{
    using System.Drawing;

    public class ImageMaschine
    {
        public static Image GetImage(int Zahl)
        {
            switch (Zahl)
            {
                case 1:
                    return Properties.Resources.Drehmaschine_mit_MCS_Steuerung_Flachbett;
                case 2:
                    return Properties.Resources.Fraesmaschine_mit_MCS_Steuerung;
            }
            return Properties.Resources.Drehmaschine_mit_MCS_Steuerung;
        }
    }
}
