/*
 * Serves the numbered page images of six step-by-step picture sequences from Properties.Resources,
 * with one static method per sequence. Each method first clears its ref Error flag, returns the
 * page for a known number and otherwise sets Error to true and returns that sequence's first page,
 * so it is the flag and not the image that separates a valid page from an out-of-range one. Only
 * the Bediengrundlagen method reads outside state: for pages 5, 6, 7 and 13 it picks an image
 * variant by the value of A.Sprache.
 */
using System;
using System.Drawing;
using DAT;

namespace ResNccad
{
    /// <summary>
    /// Holds no state of its own; every method is static and independent of the others.
    /// </summary>
    public class ImageDe
    {


        /// <summary>
        /// Covers pages 1 to 12; for 0, 13 or a negative number, Error becomes true and page 1 is
        /// returned.
        /// </summary>
        public static Image GetImageAssistentCADZeichnen(int Zahl, ref bool Error)
        {
            // This is cleared first because the flag is passed by ref, so a true left over from an
            // earlier call would otherwise survive a valid lookup.
            Error = false;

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

                default:
                    Error = true;
                    return Properties.Resources.CAD_Zeichnen_mit_nccad_1;
            }
        }


        /// <summary>
        /// Covers pages 1 to 13, where pages 5, 6, 7 and 13 are chosen by A.Sprache. There is no
        /// default case, so an unknown number skips the switch and reaches the error return below.
        /// </summary>
        public static Image GetImageAssistentBediengrundlagen(int Zahl, ref bool Error)
        {
            Error = false;

            switch (Zahl)
            {
                case 1:
                    return Properties.Resources.Bediengrundlagen_1;

                case 2:
                    return Properties.Resources.Bediengrundlagen_2;

                case 3:
                    return Properties.Resources.Bediengrundlagen_3;

                case 4:
                    return Properties.Resources.Bediengrundlagen_4;

                case 5:
                    // The variant is chosen by exact, case-sensitive string comparison: "D" gives
                    // the base image, "GB" the _e image and "F" the _fr1 image. Any other value,
                    // such as "d" or "E", matches nothing and breaks to the error path, so page 5
                    // with "E" returns page 1 with Error true.
                    if (A.Sprache.Equals("D"))
                        return Properties.Resources.Bediengrundlagen_5;
                    else if (A.Sprache.Equals("GB"))
                        return Properties.Resources.Bediengrundlagen_5_e;
                    else if (A.Sprache.Equals("F"))
                        return Properties.Resources.Bediengrundlagen_5_fr1;
                    break;

                case 6:
                    if (A.Sprache.Equals("D"))
                        return Properties.Resources.Bediengrundlagen_6;
                    else if (A.Sprache.Equals("GB"))
                        return Properties.Resources.Bediengrundlagen_6_e;
                    else if (A.Sprache.Equals("F"))
                        return Properties.Resources.Bediengrundlagen_6_fr1;
                    break;

                case 7:
                    if (A.Sprache.Equals("D"))
                        return Properties.Resources.Bediengrundlagen_7;
                    else if (A.Sprache.Equals("GB"))
                        return Properties.Resources.Bediengrundlagen_7_e;
                    else if (A.Sprache.Equals("F"))
                        return Properties.Resources.Bediengrundlagen_7_fr1;
                    break;

                case 8:
                    return Properties.Resources.Bediengrundlagen_8;

                case 9:
                    return Properties.Resources.Bediengrundlagen_9;

                case 10:
                    return Properties.Resources.Bediengrundlagen_10;

                case 11:
                    return Properties.Resources.Bediengrundlagen_11;

                case 12:
                    return Properties.Resources.Bediengrundlagen_12;

                case 13:
                    if (A.Sprache.Equals("D"))
                        return Properties.Resources.Bediengrundlagen_13;
                    else if (A.Sprache.Equals("GB"))
                        return Properties.Resources.Bediengrundlagen_13_e;
                    else if (A.Sprache.Equals("F"))
                        return Properties.Resources.Bediengrundlagen_13_fr1;
                    break;
            }

            // This is reached by an unknown page number and also by pages 5, 6, 7 or 13 when
            // A.Sprache matched none of the three strings. Both cases report Error true and return
            // page 1.
            Error = true;
            return Properties.Resources.Bediengrundlagen_1;
        }


        /// <summary>
        /// Covers ten pages, 1 to 10; any other number sets Error and returns page 1 of this
        /// sequence.
        /// </summary>
        public static Image GetImageAssistentBediengrundlagenDrehen(int Zahl, ref bool Error)
        {
            Error = false;

            switch (Zahl)
            {
                case 1:
                    return Properties.Resources.Bediengrundlagen_Dr_1;

                case 2:
                    return Properties.Resources.Bediengrundlagen_Dr_2;

                case 3:
                    return Properties.Resources.Bediengrundlagen_Dr_3;

                case 4:
                    return Properties.Resources.Bediengrundlagen_Dr_4;

                case 5:
                    return Properties.Resources.Bediengrundlagen_Dr_5;

                case 6:
                    return Properties.Resources.Bediengrundlagen_Dr_6;

                case 7:
                    return Properties.Resources.Bediengrundlagen_Dr_7;

                case 8:
                    return Properties.Resources.Bediengrundlagen_Dr_8;

                case 9:
                    return Properties.Resources.Bediengrundlagen_Dr_9;

                case 10:
                    return Properties.Resources.Bediengrundlagen_Dr_10;

                default:
                    Error = true;
                    return Properties.Resources.Bediengrundlagen_Dr_1;
            }
        }

        
        /// <summary>
        /// Covers pages 1 to 8; a number outside that range sets Error and returns page 1.
        /// </summary>
        public static Image GetImageAssistentCADCAMDialog(int Zahl, ref bool Error)
        {
            Error = false;

            switch (Zahl)
            {
                case 1:
                    return Properties.Resources.CAD_CAM_im_Dialog_1;

                case 2:
                    return Properties.Resources.CAD_CAM_im_Dialog_2;

                case 3:
                    return Properties.Resources.CAD_CAM_im_Dialog_3;

                case 4:
                    return Properties.Resources.CAD_CAM_im_Dialog_4;

                case 5:
                    return Properties.Resources.CAD_CAM_im_Dialog_5;

                case 6:
                    return Properties.Resources.CAD_CAM_im_Dialog_6;

                case 7:
                    return Properties.Resources.CAD_CAM_im_Dialog_7;

                case 8:
                    return Properties.Resources.CAD_CAM_im_Dialog_8;

                default:
                    Error = true;
                    return Properties.Resources.CAD_CAM_im_Dialog_1;
            }
        }


        /// <summary>
        /// Same scheme over pages 1 to 8 of the Dr_ sequence; for example, 9 sets Error and returns
        /// CADCAMprogrammierung_Dr_1.
        /// </summary>
        public static Image GetImageAssistentCADCAMDialogDrehen(int Zahl, ref bool Error)
        {
            Error = false;

            switch (Zahl)
            {
                case 1:
                    return Properties.Resources.CADCAMprogrammierung_Dr_1;

                case 2:
                    return Properties.Resources.CADCAMprogrammierung_Dr_2;

                case 3:
                    return Properties.Resources.CADCAMprogrammierung_Dr_3;

                case 4:
                    return Properties.Resources.CADCAMprogrammierung_Dr_4;

                case 5:
                    return Properties.Resources.CADCAMprogrammierung_Dr_5;

                case 6:
                    return Properties.Resources.CADCAMprogrammierung_Dr_6;

                case 7:
                    return Properties.Resources.CADCAMprogrammierung_Dr_7;

                case 8:
                    return Properties.Resources.CADCAMprogrammierung_Dr_8;

                default:
                    Error = true;
                    return Properties.Resources.CADCAMprogrammierung_Dr_1;
            }
        }



        /// <summary>
        /// This is the shortest sequence, with five pages; 6 or more, 0 and negative numbers set
        /// Error and return page 1.
        /// </summary>
        public static Image GetImageAssistentCNCDrehen(int Zahl, ref bool Error)
        {
            Error = false;

            switch (Zahl)
            {
                case 1:
                    return Properties.Resources.NCprogrammierung_Dr_1;

                case 2:
                    return Properties.Resources.NCprogrammierung_Dr_2;

                case 3:
                    return Properties.Resources.NCprogrammierung_Dr_3;

                case 4:
                    return Properties.Resources.NCprogrammierung_Dr_4;

                case 5:
                    return Properties.Resources.NCprogrammierung_Dr_5;

                default:
                    Error = true;
                    return Properties.Resources.NCprogrammierung_Dr_1;
            }
        }
    }
}
