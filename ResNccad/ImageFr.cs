/*
 * Selects one of twelve numbered drawing-assistant images by an integer step and falls back to the
 * first image for any other value.
 */
namespace ResNccad
{
    using System.Drawing;

    public class ImageFr
    {
        /// <summary>
        /// Unlike the other selectors in this namespace, this is an instance method, so callers
        /// must create an ImageFr first, although it reads no instance state.
        /// </summary>
        public System.Drawing.Image GetImageAssistentCADZeichen(int Zahl)
        {
            switch (Zahl)
            {
                case 1:
                    return Properties.Resources.CAD_Zeichnen_mit_nccad_1;
                case 2:
                    return Properties.Resources.CAD_Zeichnen_mit_nccad_2;
                case 3:
                    return Properties.Resources.CAD_Zeichnen_mit_nccad_3;
                case 4:
                    return Properties.Resources.CAD_Zeichnen_mit_nccad_4;
                case 5:
                    return Properties.Resources.CAD_Zeichnen_mit_nccad_5;
                case 6:
                    return Properties.Resources.CAD_Zeichnen_mit_nccad_6;
                case 7:
                    return Properties.Resources.CAD_Zeichnen_mit_nccad_7;
                case 8:
                    return Properties.Resources.CAD_Zeichnen_mit_nccad_8;
                case 9:
                    return Properties.Resources.CAD_Zeichnen_mit_nccad_9;
                case 10:
                    return Properties.Resources.CAD_Zeichnen_mit_nccad_10;
                case 11:
                    return Properties.Resources.CAD_Zeichnen_mit_nccad_11;
                case 12:
                    return Properties.Resources.CAD_Zeichnen_mit_nccad_12;
            }
            // Zero, negative numbers and anything above 12 return the step-1 image, the same
            // result as case 1.
            return Properties.Resources.CAD_Zeichnen_mit_nccad_1;
        }
    }
}
