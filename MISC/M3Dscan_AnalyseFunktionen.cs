/*
 * Finds a laser line in camera images and draws the results back onto bitmaps. It reads every
 * pixel with GetPixel, filters images down to the laser colour, locates a vertical axis, and draws
 * found points, axes and search limits with SetPixel. Results either go into shared static data
 * (DAT.M3DS_ITEMS.LinienPunkte, DAT.A.Konturen) or come back as CONTOURPOINT arrays. Several
 * searches turn column numbers into signed offsets using DAT.A.M3DCABprojekt[0].pix0gradReferenz
 * and LaserPositionRechts, and the contour drawing methods reverse that step. Zeichne(Image) draws
 * whatever a line search last stored in LinienPunkte, so a search must run first. Most pixel loops
 * call Application.DoEvents so the window keeps responding, and most methods end with a
 * Console.Beep.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.IO; 

namespace MISC
{
    /// <summary>
    /// Has no constructor. Its only instance state is the two bitmap fields below. Several methods
    /// also read or write static data in DAT.M3DS_ITEMS and DAT.A instead of returning their
    /// results.
    /// </summary>
    public class M3Dscan_AnalyseFunktionen
    {
        /// <summary>
        /// Set only by ScaleImage, which draws the scaled picture into it and then passes it on
        /// through btmpMyBitmap.
        /// </summary>
        System.Drawing.Image imgMyImage;
        /// <summary>
        /// Starts as a 1×1 placeholder and is replaced by ScaleImage,
        /// LoescheAusserRotDifferenzInGrenzen and LoescheAusserFarbeDifferenzInGrenzen. Methods
        /// that declare their own local btmpMyBitmap hide this field and leave it untouched.
        /// </summary>
        Bitmap btmpMyBitmap = new Bitmap(1, 1);

        /// <summary>
        /// Sucht die Laserlinie und speichert die Punkte in einem Point-Array
        /// </summary>
        /// <param name="image"></param>
        public void SucheLinie(System.Drawing.Image image)
        {
            // Goes through the image row by row and scans each row left to right. It keeps only
            // the first pixel that matches DAT.M3DS_ITEMS.LaserFarbe within 25 per channel. So
            // each row adds at most one point, and rows without a match add none.
            int Hoehe = image.Height;
            int Breite = image.Width;
            Color clrTestPixel;
            // The cast works only when the passed Image really is a Bitmap; any other Image
            // subclass throws InvalidCastException here.
            Bitmap btmpSourceBMP = (System.Drawing.Bitmap)image;
            DAT.M3DS_ITEMS.LinienPunkte = new Point[Hoehe];
            int index = 0;

            DAT.M3DS_ITEMS.LinienPunkte = new Point[Hoehe];
            for (int i = 0; i < Hoehe; i++)
            {
                for (int j = 0; j < Breite; j++)
                {
                    // DoEvents lets the WinForms message loop run between pixels so the window
                    // keeps responding during the slow GetPixel scan. It also means user input can
                    // be handled while LinienPunkte is only partly filled.
                    System.Windows.Forms.Application.
                    DoEvents();
                    clrTestPixel = btmpSourceBMP.GetPixel(j, i);
                    
                    // Farbvergeleich uses a strict less-than. With LaserFarbe (255,0,0), pixel
                    // (231,20,10) matches because 24, 20 and 10 are all below 25. Pixel (230,0,0)
                    // does not match, because 25 is not below 25.
                    if (Farbvergeleich(DAT.M3DS_ITEMS.LaserFarbe, clrTestPixel, 25))
                    {
                        DAT.M3DS_ITEMS.LinienPunkte[index].X = j;
                        DAT.M3DS_ITEMS.LinienPunkte[index].Y = i;
                        index++;
                        // Leaving the column loop keeps the leftmost matching pixel and moves on
                        // to the next row.
                        break;
                    }

                }
            }
            // Shrinks the array to the number of rows that matched. A 480-row image with the laser
            // visible in 300 rows ends with 300 points, and their Y values may skip rows.
            System.Array.Resize(ref DAT.M3DS_ITEMS.LinienPunkte, index);
            // Audible signal that the scan has finished.
            Console.Beep(2500, 250);
        }
        /// <summary>
        /// Runs the same first-match search once for each entry of imgScanBildReiheOriginal. Each
        /// pass reads the same passed image and writes into DAT.A.Konturen[i]. index restarts
        /// with each pass.
        /// </summary>
        public void SucheLinie_wh(System.Drawing.Image image)
        {
            // Uses the same first-match colour test as SucheLinie. The results go into the
            // per-entry arrays of DAT.A.Konturen as x and y fields instead of into LinienPunkte.
            int Hoehe = image.Height;
            int Breite = image.Width;
            Color clrTestPixel;
            Bitmap btmpSourceBMP = (System.Drawing.Bitmap)image;
            int index = 0;

            //Winkelschritte:
            for (int i = 0; i < DAT.M3DS_ITEMS.imgScanBildReiheOriginal.Length; i++){
                index = 0;
                for (int j = 0; j < Hoehe; j++)
                {
                    for (int k = 0; k < Breite; k++)
                    {
                        System.Windows.Forms.Application.DoEvents();
                        clrTestPixel = btmpSourceBMP.GetPixel(k, j);

                        if (Farbvergeleich(DAT.M3DS_ITEMS.LaserFarbe, clrTestPixel, 25))
                        {
                            // DAT.A.Konturen[i] must already exist with at least as many entries
                            // as rows that will match. This method does not allocate it, so a
                            // shorter array throws IndexOutOfRangeException.
                            DAT.A.Konturen[i][index].x = k;
                            DAT.A.Konturen[i][index].y = j;
                            index++;
                            break;
                        }

                    }
                }
                // Array.Resize puts a new, trimmed array into slot i of DAT.A.Konturen. Code that
                // still holds the old inner array keeps seeing the untrimmed version.
                System.Array.Resize(ref DAT.A.Konturen[i], index);
            }
            Console.Beep(2500, 250);
        }


        /// <summary>
        /// Sucht die Laserlinie und speichert die Punkte in einem Point-Array
        /// </summary>
        /// <param name="image"></param>
        public void SucheLinieRot(System.Drawing.Image image)
        {
            // Unlike SucheLinie, this picks in each row the pixel with the strongest qualifying
            // red rather than the first colour match. It also writes an entry for every row.
            int Hoehe = image.Height;
            int Breite = image.Width;
            Color clrTestPixel;
            // bB holds the highest red value accepted so far in the current row. Resetting it to 0
            // at each row start keeps the rows independent of each other.
            byte bB = 0;
            Bitmap btmpSourceBMP = (System.Drawing.Bitmap)image;
            DAT.M3DS_ITEMS.LinienPunkte = new Point[Hoehe];
            int index = 0;

            for (int i = 0; i < Hoehe; i++)
            {
                bB = 0;
                for (int j = 0; j < Breite; j++)
                {
                    System.Windows.Forms.Application.
                    DoEvents();
                    clrTestPixel = btmpSourceBMP.GetPixel(j, i);

                    // A pixel counts as red when R beats the row's best so far and G and B are
                    // each below half of R (integer division). Example: (200,90,40) passes because
                    // 90 and 40 are below 100; (200,100,40) fails because 100 is not below 100. An
                    // equal R does not replace the stored pixel, so among equally red pixels the
                    // leftmost wins.
                    if (clrTestPixel.R > bB && clrTestPixel.G < (clrTestPixel.R / 2) && clrTestPixel.B < (clrTestPixel.R / 2))
                    {
                        // The same slot is overwritten each time a redder pixel turns up, so after
                        // the row it holds the reddest qualifying pixel.
                        DAT.M3DS_ITEMS.LinienPunkte[index].X = j;
                        DAT.M3DS_ITEMS.LinienPunkte[index].Y = i;
                        bB = clrTestPixel.R;
                    }
                }

                // Incremented for every row, whether a pixel was found or not. A row with no
                // qualifying pixel keeps the default point (0,0).
                index++;
            }
            // index ends equal to Hoehe here, so the resize leaves the array length as allocated.
            System.Array.Resize(ref DAT.M3DS_ITEMS.LinienPunkte, index);
            
            Console.Beep(2500, 250);
        }
        
        /// <summary>
        /// Sucht die Punktwolke im Rot-Kanal wie im Bild definiert
        /// Vorher mindestens LoescheAusserRot2 anwenden.
        /// </summary>
        /// <param name="image"></param>
        public DAT.A.CONTOURPOINT[] SucheKonturPunkteLinieRot(System.Drawing.Image image, Point linksOben, Point rechtsUnten)
        {
            // Builds one CONTOURPOINT per image row, indexed by row number. Rows above
            // linksOben.Y, and rows from rechtsUnten.Y down, are marked as not found and not STL.
            // The rows in between are searched for the reddest pixel.
            int Hoehe = image.Height;
            int Breite = image.Width;
            Color clrTestPixel;
            byte bB = 0;
            Bitmap btmpSourceBMP = (System.Drawing.Bitmap)image;
            int indexX = 0;
            int xPix = 0;
            // The length equals the image height, so Kontur[z] always describes row z, and its y
            // is set to z.
            DAT.A.CONTOURPOINT[] Kontur = new DAT.A.CONTOURPOINT[Hoehe];
            int z=0;
            
            for (z = 0; z < linksOben.Y; z++)
            {
                bB = 0;
                indexX = 0;
                System.Windows.Forms.Application.DoEvents();
                Kontur[z].gefunden = false;
                Kontur[z].x = 0F;
                Kontur[z].y = (float)z;
                Kontur[z].istSTL = false;


            }


            // Searches rows from linksOben.Y up to, but not including, rechtsUnten.Y.
            for (z = linksOben.Y; z < rechtsUnten.Y; z++)
            {
                bB = 0;
                indexX = 0;
                // The column range ends at the project's pix0gradReferenz column, not at
                // rechtsUnten.X. Only pixels from linksOben.X up to that reference column are
                // examined.
                for (int i = linksOben.X; i < DAT.A.M3DCABprojekt[0].pix0gradReferenz; i++)
                {
                    System.Windows.Forms.Application.
                    DoEvents();
                    clrTestPixel = btmpSourceBMP.GetPixel(i, z);
                    // These four assignments run for every examined pixel. They reset the entry to
                    // not found, with x taken from indexX. As a result, gefunden is true at the
                    // end of a row only if the last examined column qualified, while x keeps the
                    // most recent found offset through indexX.
                    Kontur[z].gefunden = false;
                    Kontur[z].x = (float)indexX;
                    Kontur[z].y = (float)z;
                    Kontur[z].istSTL = true;
                    // Same red test as in SucheLinieRot: R above the row's best so far, and G and
                    // B below half of R.
                    if (clrTestPixel.R > bB && clrTestPixel.G < (clrTestPixel.R / 2) && clrTestPixel.B < (clrTestPixel.R / 2))
                    {
                        //Korrektur der X-Achsenposition: AchsX = Laserlinie - pix90grad || AchsX = pix90grad - Laserlinie
                        
                            if(DAT.A.M3DCABprojekt[0].LaserPositionRechts)
                            xPix = i - DAT.A.M3DCABprojekt[0].pix0gradReferenz;
                        else
                            xPix = DAT.A.M3DCABprojekt[0].pix0gradReferenz - i;
                        
                        // xPix is a signed distance from the reference column. Example with
                        // pix0gradReferenz 320 and a hit at column 300: LaserPositionRechts true
                        // gives 300 − 320 = −20, and false gives 320 − 300 = 20.
                        Kontur[z].x = xPix;
                        Kontur[z].y = (float)z;
                        Kontur[z].gefunden = true;
                        bB = clrTestPixel.R;
                        // indexX carries this offset into the reset step for the remaining columns
                        // of the row.
                        indexX = xPix;
                    }
                }
            }

            // Rows from rechtsUnten.Y to the last image row are filled as not found and not STL,
            // with y equal to the row number.
            for (z = rechtsUnten.Y; z < image.Height; z++)
            {
                System.Windows.Forms.Application.
                    DoEvents();
                Kontur[z].gefunden = false;
                Kontur[z].x = 0F;
                Kontur[z].y = (float)z;
                Kontur[z].istSTL = false;


            }
            Console.Beep(2500, 250);
            return Kontur;
        }

        /// <summary>
        /// Works in two modes. With bottomUp set, y counts upward from the image bottom and columns
        /// linksOben.X to rechtsUnten.X are searched. Without it, the search of
        /// SucheKonturPunkteLinieRot is repeated: columns up to pix0gradReferenz, with y equal to
        /// the row number. In both modes the result has two fewer entries than the image has rows.
        /// </summary>
        public DAT.A.CONTOURPOINT[] SucheKonturPunkteLinieRotBottomUp(System.Drawing.Image image, Point linksOben, Point rechtsUnten, DAT.A.CONTOURPOINT[] lastConturPoints, bool bottomUp)
        {
            int Hoehe = image.Height;
            int Breite = image.Width;
            // Example: a 720-pixel-high image gives Hoehe 718. Kontur then has 718 entries, and
            // the loops that run to Hoehe stop before rows 718 and 719.
            Hoehe = Hoehe - 2;//für fixed size images bei 720 px Höhe ergibt obengenanntes die richtigen Werte!
            Breite = Breite - 2;//dito 540 px Breite
            Color clrTestPixel;
            byte bB = 0;
            Bitmap btmpSourceBMP = (System.Drawing.Bitmap)image;
            int indexX = 0;
            int xPix = 0;
            int zY = 0;
            DAT.A.CONTOURPOINT[] Kontur = new DAT.A.CONTOURPOINT[Hoehe];


            // Bottom-up numbering: y = Hoehe − z. For a 720-pixel image, row 0 gets y 718 and row
            // 100 gets y 618.
            if (bottomUp)
            {
                for (int z = 0; z < linksOben.Y; z++)
                {
                    zY = Hoehe - z;
                    Kontur[z].gefunden = false;
                    Kontur[z].x = 0F;
                    Kontur[z].y = zY;
                    Kontur[z].istSTL = false;

                }


                for (int z = linksOben.Y; z < rechtsUnten.Y; z++)
                {
                    zY = Hoehe - z;
                    // Only bB is reset per row in this branch. indexX keeps the offset found in an
                    // earlier row, so a row's provisional x starts from that value rather than 0.
                    bB = 0;
                    for (int i = linksOben.X; i < rechtsUnten.X; i++)
                    {
                        System.Windows.Forms.Application.
                        DoEvents();
                        clrTestPixel = btmpSourceBMP.GetPixel(i, z);
                        Kontur[z].gefunden = false;
                        Kontur[z].x = (float)indexX;
                        Kontur[z].y = zY;
                        Kontur[z].istSTL = true;
                        // Same red test as in the other red searches. The reddest qualifying
                        // column of the row wins, and on ties the leftmost.
                        if (clrTestPixel.R > bB && clrTestPixel.G < (clrTestPixel.R / 2) && clrTestPixel.B < (clrTestPixel.R / 2))
                        {
                            //Korrektur der X-Achsenposition: AchsX = Laserlinie - pix90grad || AchsX = pix90grad - Laserlinie

                            if (DAT.A.M3DCABprojekt[0].LaserPositionRechts)
                                xPix = i - DAT.A.M3DCABprojekt[0].pix0gradReferenz;
                            else
                                xPix = DAT.A.M3DCABprojekt[0].pix0gradReferenz - i;

                            Kontur[z].x = xPix;
                            Kontur[z].y = zY;
                            Kontur[z].gefunden = true;
                            bB = clrTestPixel.R;
                            indexX = xPix;
                        }
                    }
                }

                // The remaining rows up to Hoehe are filled as not found, and their y keeps
                // counting down to 1 at the last entry.
                for (int z = rechtsUnten.Y; z < Hoehe; z++)
                {
                    zY = Hoehe - z;
                    Kontur[z].gefunden = false;
                    Kontur[z].x = 0F;
                    Kontur[z].y = zY;
                    Kontur[z].istSTL = false;


                }
            }
            else
            {
                // Top-down mode: y equals the row number and indexX is reset every row. This
                // matches SucheKonturPunkteLinieRot apart from the two-row shorter array.
                for (int z = 0; z < linksOben.Y; z++)
                {
                    bB = 0;
                    indexX = 0;
                    System.Windows.Forms.Application.DoEvents();
                    Kontur[z].gefunden = false;
                    Kontur[z].x = 0F;
                    Kontur[z].y = (float)z;
                    Kontur[z].istSTL = false;


                }


                for (int z = linksOben.Y; z < rechtsUnten.Y; z++)
                {
                    bB = 0;
                    indexX = 0;
                    // As in SucheKonturPunkteLinieRot, the scan ends at the pix0gradReferenz
                    // column, and rechtsUnten.X is not consulted in this mode.
                    for (int i = linksOben.X; i < DAT.A.M3DCABprojekt[0].pix0gradReferenz; i++)
                    {
                        System.Windows.Forms.Application.
                        DoEvents();
                        clrTestPixel = btmpSourceBMP.GetPixel(i, z);
                        Kontur[z].gefunden = false;
                        Kontur[z].x = (float)indexX;
                        Kontur[z].y = (float)z;
                        Kontur[z].istSTL = true;
                        if (clrTestPixel.R > bB && clrTestPixel.G < (clrTestPixel.R / 2) && clrTestPixel.B < (clrTestPixel.R / 2))
                        {
                            //Korrektur der X-Achsenposition: AchsX = Laserlinie - pix90grad || AchsX = pix90grad - Laserlinie

                            if (DAT.A.M3DCABprojekt[0].LaserPositionRechts)
                                xPix = i - DAT.A.M3DCABprojekt[0].pix0gradReferenz;
                            else
                                xPix = DAT.A.M3DCABprojekt[0].pix0gradReferenz - i;

                            Kontur[z].x = xPix;
                            Kontur[z].y = (float)z;
                            Kontur[z].gefunden = true;
                            bB = clrTestPixel.R;
                            indexX = xPix;
                        }
                    }
                }

                // This loop runs to Hoehe, the number of entries in the array.
                for (int z = rechtsUnten.Y; z < Hoehe; z++)
                {
                    System.Windows.Forms.Application.
                        DoEvents();
                    Kontur[z].gefunden = false;
                    Kontur[z].x = 0F;
                    Kontur[z].y = (float)z;
                    Kontur[z].istSTL = false;
                }
            }
            // Audible end signal. The array is returned with one entry per row index from 0 to
            // Hoehe − 1.
            Console.Beep(2500, 250);
            return Kontur;
        }
        
        /// <summary>
        /// Same bottom-up layout as the bottomUp branch of SucheKonturPunkteLinieRotBottomUp, but
        /// the dominant channel depends on searchColor. Color.Red tests red against green and blue;
        /// Color.Green tests green against red and blue. y is always computed as Hoehe − z in this
        /// method.
        /// </summary>
        public DAT.A.CONTOURPOINT[] SucheKonturPunkteLinieFarbeBottomUp(System.Drawing.Image image, Point linksOben, Point rechtsUnten, DAT.A.CONTOURPOINT[] lastConturPoints, bool bottomUp, Color searchColor)
        {
            int Hoehe = image.Height;
            int Breite = image.Width;
            Hoehe = Hoehe - 2;//für fixed size images bei 720 px Höhe ergibt obengenanntes die richtigen Werte!
            Breite = Breite - 2;//dito 540 px Breite
            Color clrTestPixel;
            byte bB = 0;
            Bitmap btmpSourceBMP = (System.Drawing.Bitmap)image;
            int indexX = 0;
            int xPix = 0;
            int zY = 0;
            DAT.A.CONTOURPOINT[] Kontur = new DAT.A.CONTOURPOINT[Hoehe];
            // found is raised by whichever colour test passes and cleared as soon as it is used. A
            // hit on one pixel therefore never carries over to the next.
            bool found=false;

            for (int z = 0; z < linksOben.Y; z++)
            {
                zY = Hoehe - z;
                Kontur[z].gefunden = false;
                Kontur[z].x = 0F;
                Kontur[z].y = zY;
                Kontur[z].istSTL = false;

            }


            for (int z = linksOben.Y; z < rechtsUnten.Y; z++)
            {
                zY = Hoehe - z;
                bB = 0;
                for (int i = linksOben.X; i < rechtsUnten.X; i++)
                {
                    System.Windows.Forms.Application.
                    DoEvents();
                    clrTestPixel = btmpSourceBMP.GetPixel(i, z);
                    Kontur[z].gefunden = false;
                    Kontur[z].x = (float)indexX;
                    Kontur[z].y = zY;
                    Kontur[z].istSTL = true;
                    // Color.Equals compares how a colour was created as well as its ARGB value. So
                    // only the named Color.Red selects this test, and Color.FromArgb(255,0,0) does
                    // not. A searchColor that is neither named colour never sets found, and every
                    // band row ends as not found.
                    if (searchColor.Equals(Color.Red))
                    {
                        if (clrTestPixel.R > bB && clrTestPixel.G < (clrTestPixel.R / 2) && clrTestPixel.B < (clrTestPixel.R / 2))
                        {
                            found = true;
                        }
                    }
                    else if (searchColor.Equals(Color.Green))
                    {
                        // Green counterpart of the red test: G above the best so far, and R and B
                        // each below half of G. For example, (40,180,70) passes because 40 and 70
                        // are below 90.
                        if (clrTestPixel.G > bB && clrTestPixel.R < (clrTestPixel.G / 2) && clrTestPixel.B < (clrTestPixel.G / 2))
                        {
                            found = true;
                        }
                    }
                    if (found)
                    {
                        found = false;
                        //Korrektur der X-Achsenposition: AchsX = Laserlinie - pix90grad || AchsX = pix90grad - Laserlinie

                        if (DAT.A.M3DCABprojekt[0].LaserPositionRechts)
                            xPix = i - DAT.A.M3DCABprojekt[0].pix0gradReferenz;
                        else
                            xPix = DAT.A.M3DCABprojekt[0].pix0gradReferenz - i;

                        Kontur[z].x = xPix;
                        Kontur[z].y = zY;
                        Kontur[z].gefunden = true;
                        // bB is updated from the channel that was tested, so the next hit in the
                        // row must be stronger in that same channel.
                        if (searchColor.Equals(Color.Red))
                            bB = clrTestPixel.R;
                        else if (searchColor.Equals(Color.Green))
                            bB = clrTestPixel.G;
                        indexX = xPix;
                    }
                }
            }

            // Rows below the band are filled as not found, and their y keeps counting down towards
            // 1.
            for (int z = rechtsUnten.Y; z < Hoehe; z++)
            {
                zY = Hoehe - z;
                Kontur[z].gefunden = false;
                Kontur[z].x = 0F;
                Kontur[z].y = zY;
                Kontur[z].istSTL = false;


            }

            Console.Beep(2500, 250);
            return Kontur;
        }
        
        
        /// <summary>
        /// Performs the same search as SucheKonturPunkteLinieFarbeBottomUp without zeilensprung:
        /// the same three row bands, the same named-colour tests and the same bottom-up y values.
        /// </summary>
        public DAT.A.CONTOURPOINT[] SucheKonturPunkteLinieFarbeHellBottomUp(System.Drawing.Image image, Point linksOben, Point rechtsUnten, DAT.A.CONTOURPOINT[] lastConturPoints, bool bottomUp, Color searchColor)
        {
            int Hoehe = image.Height;
            int Breite = image.Width;
            Hoehe = Hoehe - 2;//für fixed size images bei 720 px Höhe ergibt obengenanntes die richtigen Werte!
            Breite = Breite - 2;//dito 540 px Breite
            Color clrTestPixel;
            byte bB = 0;
            Bitmap btmpSourceBMP = (System.Drawing.Bitmap)image;
            int indexX = 0;
            int xPix = 0;
            int zY = 0;
            DAT.A.CONTOURPOINT[] Kontur = new DAT.A.CONTOURPOINT[Hoehe];
            bool found = false;
            float bC =0;
            for (int z = 0; z < linksOben.Y; z++)
            {
                zY = Hoehe - z;
                Kontur[z].gefunden = false;
                Kontur[z].x = 0F;
                Kontur[z].y = zY;
                Kontur[z].istSTL = false;

            }


            for (int z = linksOben.Y; z < rechtsUnten.Y; z++)
            {
                zY = Hoehe - z;
                bB = 0;
                bC = 0F;
                for (int i = linksOben.X; i < rechtsUnten.X; i++)
                {
                    System.Windows.Forms.Application.
                    DoEvents();
                    clrTestPixel = btmpSourceBMP.GetPixel(i, z);
                    Kontur[z].gefunden = false;
                    Kontur[z].x = (float)indexX;
                    Kontur[z].y = zY;
                    Kontur[z].istSTL = true;
                    // As in the overload above, only the named Color.Red or Color.Green can
                    // produce hits.
                    if (searchColor.Equals(Color.Red))
                    {
                        if (clrTestPixel.R > bB && clrTestPixel.G < (clrTestPixel.R / 2) && clrTestPixel.B < (clrTestPixel.R / 2))
                        {
                            found = true;
                        }
                    }
                    else if (searchColor.Equals(Color.Green))
                    {
                        if (clrTestPixel.G > bB && clrTestPixel.R < (clrTestPixel.G / 2) && clrTestPixel.B < (clrTestPixel.G / 2))
                        {
                            found = true;
                        }
                    }
                    if (found)
                    {
                        found = false;
                        //Korrektur der X-Achsenposition: AchsX = Laserlinie - pix90grad || AchsX = pix90grad - Laserlinie

                        if (DAT.A.M3DCABprojekt[0].LaserPositionRechts)
                            xPix = i - DAT.A.M3DCABprojekt[0].pix0gradReferenz;
                        else
                            xPix = DAT.A.M3DCABprojekt[0].pix0gradReferenz - i;

                        Kontur[z].x = xPix;
                        Kontur[z].y = zY;
                        Kontur[z].gefunden = true;
                        // Raising bB to the tested channel means a later pixel in the row replaces
                        // this one only if it is strictly stronger.
                        if (searchColor.Equals(Color.Red))
                            bB = clrTestPixel.R;
                        else if (searchColor.Equals(Color.Green))
                            bB = clrTestPixel.G;
                        indexX = xPix;
                    }
                }
            }

            for (int z = rechtsUnten.Y; z < Hoehe; z++)
            {
                zY = Hoehe - z;
                Kontur[z].gefunden = false;
                Kontur[z].x = 0F;
                Kontur[z].y = zY;
                Kontur[z].istSTL = false;


            }

            // Audible end signal before the array goes back to the caller.
            Console.Beep(2500, 250);
            return Kontur;
        }
        
        /// <summary>
        ///  Achtung die rot-Analyse mit der Methode SucheKonturPunkteLinieRotBottomUp berücksichtigt
        ///  bereits die Vorgabe des Zeilensprungs
        /// </summary>
        /// <param name="image"></param>
        /// <param name="linksOben"></param>
        /// <param name="rechtsUnten"></param>
        /// <param name="zeilensprung"></param>
        /// <returns>
        /// 
        /// </returns>
       
        public DAT.A.CONTOURPOINT[] SucheKonturPunkteLinieFarbeBottomUp(System.Drawing.Image image, Point linksOben, Point rechtsUnten, DAT.A.CONTOURPOINT[] lastConturPoints, bool bottomUp, Color searchColor, int zeilensprung)
        {
            // Samples only every zeilensprung-th row: entry z describes image row z·zeilensprung,
            // and the result has Hoehe/zeilensprung entries. Unlike the other bottom-up overloads,
            // the full image height is used here.
            int Hoehe = image.Height;
            int Breite = image.Width;
            Breite = Breite - 2;//dito 540 px Breite
            Color clrTestPixel;
            byte bB = 0;
            Bitmap btmpSourceBMP = (System.Drawing.Bitmap)image;
            int indexX = 0;
            int xPix = 0;
            int zY = 0;

            // For zeilensprung below 1 the size is 0, which keeps the division out of the size
            // expression ahead of the guard below. Example: 720 rows with zeilensprung 3 give 240
            // entries.
            DAT.A.CONTOURPOINT[] Kontur = new DAT.A.CONTOURPOINT[zeilensprung < 1 ? 0 : Hoehe/zeilensprung];
            bool found = false;
            // Invalid step: shows a message, beeps and returns the empty array.
            if (zeilensprung < 1)
            {
                MessageBox.Show("Ungültiger Wert für Zeilensprung " + zeilensprung.ToString());
                Console.Beep(2500, 250);
                return Kontur;
            }
            // Band limits use integer division. linksOben.Y 100 with zeilensprung 3 gives 100/3 =
            // 33, so entries 0 to 32 (image rows 0 to 96) are marked as outside the band.
            for (int z = 0; (z < linksOben.Y/zeilensprung); z++)
            {
                // y counts upward in image rows. Entry 33 reads row 99 and gets y = 720 − 99 =
                // 621.
                zY = Hoehe - z*zeilensprung;
                Kontur[z].gefunden = false;
                Kontur[z].x = 0F;
                Kontur[z].y = zY;
                Kontur[z].istSTL = false;

            }


            for (int z = linksOben.Y/zeilensprung; z < rechtsUnten.Y/zeilensprung; z++)
            {
                zY = Hoehe - z*zeilensprung;
                bB = 0;
                for (int i = linksOben.X; i < rechtsUnten.X; i++)
                {
                    System.Windows.Forms.Application.
                    DoEvents();
                    // Reads the sampled image row z·zeilensprung, not row z.
                    clrTestPixel = btmpSourceBMP.GetPixel(i, z*zeilensprung);
                    Kontur[z].gefunden = false;
                    Kontur[z].x = (float)indexX;
                    Kontur[z].y = zY;
                    Kontur[z].istSTL = true;
                    if (searchColor.Equals(Color.Red))
                    {
                        if (clrTestPixel.R > bB && clrTestPixel.G < (clrTestPixel.R / 2) && clrTestPixel.B < (clrTestPixel.R / 2))
                        {
                            found = true;
                        }
                    }
                    else if (searchColor.Equals(Color.Green))
                    {
                        if (clrTestPixel.G > bB && clrTestPixel.R < (clrTestPixel.G / 2) && clrTestPixel.B < (clrTestPixel.G / 2))
                        {
                            found = true;
                        }
                    }
                    if (found)
                    {
                        found = false;
                        //Korrektur der X-Achsenposition: AchsX = Laserlinie - pix90grad || AchsX = pix90grad - Laserlinie

                        if (DAT.A.M3DCABprojekt[0].LaserPositionRechts)
                            xPix = i - DAT.A.M3DCABprojekt[0].pix0gradReferenz;
                        else
                            xPix = DAT.A.M3DCABprojekt[0].pix0gradReferenz - i;

                        Kontur[z].x = xPix;
                        Kontur[z].y = zY;
                        Kontur[z].gefunden = true;
                        if (searchColor.Equals(Color.Red))
                            bB = clrTestPixel.R;
                        else if (searchColor.Equals(Color.Green))
                            bB = clrTestPixel.G;
                        indexX = xPix;
                    }
                }
            }

            // Tail entries run up to Hoehe/zeilensprung, the array length. With 720 rows and a
            // step of 3 that is 240.
            for (int z = rechtsUnten.Y/zeilensprung; z < Hoehe/zeilensprung; z++)
            {
                zY = Hoehe - z*zeilensprung;
                Kontur[z].gefunden = false;
                Kontur[z].x = 0F;
                Kontur[z].y = zY;
                Kontur[z].istSTL = false;


            }

            // Audible end signal.
            Console.Beep(2500, 250);
            return Kontur;
        }
        
        /// <summary>
        /// alt
        /// </summary>
        /// <param name="image"></param>
        public void SucheLinieRotGrenze(System.Drawing.Image image)
        {
            // Works like SucheLinieRot but only inside the rectangle from
            // DAT.M3DS_ITEMS.HairCrossLinksOben (inclusive) to HairCrossRechtsUnten (exclusive).
            int Hoehe = image.Height;
            int Breite = image.Width;
            Color clrTestPixel;
            byte bB = 0;
            Bitmap btmpSourceBMP = (System.Drawing.Bitmap)image;
            DAT.M3DS_ITEMS.LinienPunkte = new Point[Hoehe];
            int index = 0;


            // index counts from 0 at the rectangle's top row, so LinienPunkte[0] belongs to row
            // HairCrossLinksOben.Y.
            for (int i = DAT.M3DS_ITEMS.HairCrossLinksOben.Y; i < DAT.M3DS_ITEMS.HairCrossRechtsUnten.Y; i++)
            {
                bB = 0;
                for (int j = DAT.M3DS_ITEMS.HairCrossLinksOben.X; j < DAT.M3DS_ITEMS.HairCrossRechtsUnten.X; j++)
                {
                    System.Windows.Forms.Application.
                    DoEvents();
                    clrTestPixel = btmpSourceBMP.GetPixel(j, i);

                    if (clrTestPixel.R > bB && clrTestPixel.G < (clrTestPixel.R / 2) && clrTestPixel.B < (clrTestPixel.R / 2))
                    {
                        DAT.M3DS_ITEMS.LinienPunkte[index].X = j;
                        DAT.M3DS_ITEMS.LinienPunkte[index].Y = i;
                        bB = clrTestPixel.R;
                    }
                }

                // Advances once per rectangle row. A row without a red pixel keeps (0,0).
                index++;
            }
            // The final length is HairCrossRechtsUnten.Y − HairCrossLinksOben.Y, one entry per
            // rectangle row.
            System.Array.Resize(ref DAT.M3DS_ITEMS.LinienPunkte, index);

            Console.Beep(2500, 250);
        }

        /// <summary>
        /// Zeichnet die gefundene Laserlinie farblich rot in das Bild und gibt das Bild zurück
        /// </summary>
        /// <param name="imgInput"></param>
        /// <returns></returns>
        public System.Drawing.Image Zeichne(System.Drawing.Image imgInput)
        {
            {
                // Draws onto a new blank bitmap of the input's size. Only the dimensions of
                // imgInput are used, none of its pixels.
                int iHeigth = imgInput.Height;
                int iWidth = imgInput.Width;

                Bitmap btmpResult = new Bitmap(iWidth, iHeigth);

                Color clrLseFarbe = Color.Red;
                Color clrImgFarbe = Color.White;

                // Fills the whole bitmap white, pixel by pixel, before marking the line.
                for (int y = 0; y < iHeigth; y++)
                {
                    for (int x = 0; x < iWidth; x++)
                    {
                        System.Windows.Forms.Application.
                                  DoEvents();
                        btmpResult.SetPixel(x, y, clrImgFarbe);
                    }
                }
                

                // A short beep separates the background fill from the point drawing.
                Console.Beep(5500, 125);
                // Reads the shared DAT.M3DS_ITEMS.LinienPunkte, so a line search must run first.
                // Each point becomes a red horizontal dash five pixels wide, from X − 2 to X + 2.
                for (int i = 0; i < DAT.M3DS_ITEMS.LinienPunkte.Length; i++)
                {
                    for (int j = -2; j <= 2; j++)
                    {
                        System.Windows.Forms.Application.
                            DoEvents();
                        // Columns left or right of the image are skipped. The point's Y is used as
                        // stored, without a range check.
                        if (((DAT.M3DS_ITEMS.LinienPunkte[i].X + j) < iWidth) && ((DAT.M3DS_ITEMS.LinienPunkte[i].X + j) >= 0))
                            btmpResult.SetPixel(DAT.M3DS_ITEMS.LinienPunkte[i].X + j, DAT.M3DS_ITEMS.LinienPunkte[i].Y, clrLseFarbe);

                    }
                }

                Console.Beep(5500, 125);

                // The returned bitmap is new; imgInput is not modified.
                return btmpResult;
            }
        }

        /// <summary>
        /// Grenzen für Suche nach Laser auf TEST_IMG_COM einzeichnen
        /// </summary>
        /// <param name="img"></param>
        /// <param name="grenzeHor"></param>
        /// <param name="grenzeVer"></param>
        /// <returns></returns>
        public System.Drawing.Image ZeichneGrenze(System.Drawing.Image img, int grenzeHor, int grenzeVer)
        {
            // Draws into a copy, leaving img unchanged. This local variable hides the field of the
            // same name.
            Bitmap btmpMyBitmap = new Bitmap(img);

            Color clrMyGrenze = Color.Yellow;
            Color clrMyBackGround = Color.White;
            for (int i = 0; i < img.Height; i++)
            {
                System.Windows.Forms.Application.
                            DoEvents();
                // Draws a one-pixel yellow vertical line at column grenzeHor. There is no range
                // check, so a column outside the image makes SetPixel throw
                // ArgumentOutOfRangeException.
                btmpMyBitmap.SetPixel(grenzeHor, i, clrMyGrenze);

            }
            for (int i = 0; i < img.Width; i++)
            {
                System.Windows.Forms.Application.
                            DoEvents();
                // Horizontal line across row grenzeVer, under the same rule.
                btmpMyBitmap.SetPixel(i, grenzeVer, clrMyGrenze);

            }
            
            return btmpMyBitmap;
        }

        /// <summary>
        /// Grenzen für Suche nach Laser auf TEST_IMG_COM einzeichnen
        /// </summary>
        /// <param name="img"></param>
        /// <param name="grenzeHorOL"></param>
        /// <param name="grenzeVerOL"></param>
        /// <returns></returns>
        public System.Drawing.Image ZeichneGrenzeBeide(System.Drawing.Image img, int grenzeHorOL, int grenzeVerOL,int grenzeHorUR, int grenzeVerUR)
        {
            // Draws two vertical and two horizontal lines into a copy of img, each five pixels
            // thick (offsets −2 to 2). Any offset that falls outside the image is skipped.
            Bitmap btmpMyBitmap = new Bitmap(img);
            int Breite = img.Width;
            int Hoehe = img.Height;
            try
            {
                Color clrMyGrenze = Color.Yellow;
                // Despite its name, this colour is also yellow, so all four lines come out the
                // same colour.
                Color clrMyBackGround = Color.Yellow;

                // The outer loop steps through the five offsets and the inner loop through all
                // rows. For grenzeHorOL 1, offset −2 is skipped and columns 0 to 3 are drawn.
                for (int j = -2; j <= 2; j++)
                {
                    for (int i = 0; i < img.Height; i++)
                    {
                        System.Windows.Forms.Application.
                            DoEvents();
                        if (((grenzeHorOL + j) >= 0) && (grenzeHorOL + j) < Breite)
                            btmpMyBitmap.SetPixel(grenzeHorOL + j, i, clrMyGrenze);
                        if (((grenzeHorUR + j) >= 0) && (grenzeHorUR + j) < Breite)
                            btmpMyBitmap.SetPixel(grenzeHorUR + j, i, clrMyBackGround);
                    }
                }

                // The same five-offset pattern for rows grenzeVerOL and grenzeVerUR, across the
                // full width.
                for (int j = -2; j <= 2; j++)
                {
                    for (int i = 0; i < img.Width; i++)
                    {
                        System.Windows.Forms.Application.
                            DoEvents();
                        if (((grenzeVerOL + j) >= 0) && (grenzeVerOL + j) < Hoehe)
                            btmpMyBitmap.SetPixel(i, grenzeVerOL + j, clrMyGrenze);
                        if (((grenzeVerUR + j) >= 0) && (grenzeVerUR + j) < Hoehe)
                            btmpMyBitmap.SetPixel(i, grenzeVerUR + j, clrMyGrenze);
                    }
                }

            }
            catch (Exception err)
            {
                // Any exception is shown in a message box, and the copy is still returned,
                // possibly only partly drawn.
                MessageBox.Show(err.Message);
            }
            return btmpMyBitmap;
        }

        /// <summary>
        /// Hilfsfunktion
        /// Difenz des Pixel in zwei Bildern im RGB-Farbrahmen
        /// Vergleich der Farbe im schwarz/weissen Bild zur PunktwolkenFarbe im Laser-Bild
        /// </summary>
        /// <param name="clr1">Farbe im schwarz/weissen Bild</param>
        /// <param name="clr2">PunktwolkenFarbe im Laser-Bild</param>
        /// <param name="diff">maximale Differenz trennt zwei Punkt rein optisch.</param>
        /// <returns></returns>
        private bool Farbvergeleich(Color clr1, Color clr2, byte diff)
        {

            // Compares the channels one by one, each difference strictly below diff; alpha is
            // ignored. The byte channels are promoted to int before subtracting, so 10 − 200 gives
            // −190 and Abs turns it into 190, with no wraparound.
            return (System.Math.Abs(clr1.R - clr2.R) < diff &&
                System.Math.Abs(clr1.G - clr2.G) < diff &&
                System.Math.Abs(clr1.B - clr2.B) < diff);

        }
        /// <summary>
        /// Hilfsfunktion
        /// Entfernt alle Pixel die zwischen 160 und 255 in einem RGB Wert liegen
        /// </summary>
        /// <param name="image"></param>
        /// <returns>Bild mit erhalten blieben Pixeln</returns>
        public System.Drawing.Image LoescheAusserRot(System.Drawing.Image image)
        {
            // Works on a copy and applies one of three rules to each pixel, then clamps to 0–255
            // and writes the pixel back.
            int Hoehe = image.Height;
            int Breite = image.Width;
            Bitmap btmpMyBitmap = new Bitmap(image);

            Color clrMyColor;
            int R = 0;
            int G = 0;
            int B = 0;

            for (int iHeigth = 0; iHeigth < Hoehe; iHeigth++)
            {
                for (int iWidth = 0; iWidth < Breite; iWidth++)
                {
                    System.Windows.Forms.Application.
                            DoEvents();
                    clrMyColor = btmpMyBitmap.GetPixel(iWidth, iHeigth);

                    R = clrMyColor.R;
                    G = clrMyColor.G;
                    B = clrMyColor.B;

                    // Pixels with every channel above 160 become black, e.g. (200,180,170). This
                    // removes white and light areas whatever their hue.
                    if (R > 160 && G > 160 && B > 160)
                    {
                        R = 0;
                        G = 0;
                        B = 0;
                    }
                    else if (R < G && R < B)
                    {
                        R = 0;
                        G = 0;
                        B = 0;
                    }
                    else
                    {
                        // All other pixels keep their red and lose 25 in green and blue. For
                        // example, (180,100,20) becomes (180,75,0) after the clamp below.
                        G = G - 25;
                        B = B - 25;
                    }

                    // Only the subtraction above can leave the 0–255 range; negative values are
                    // raised to 0.
                    if (R > 255) R = 255;
                    if (R < 0) R = 0;
                    if (G > 255) G = 255;
                    if (G < 0) G = 0;
                    if (B > 255) B = 255;
                    if (B < 0) B = 0;
                    // FromArgb with three arguments sets alpha to 255, so any transparency in the
                    // source is dropped.
                    clrMyColor = Color.FromArgb(R, G, B);
                    btmpMyBitmap.SetPixel(iWidth, iHeigth, clrMyColor);


                }
            }

            Console.Beep(5500, 125);

            return btmpMyBitmap;
        }

        /// <summary>
        /// verändert die Anzahl der ausgefilterten Pixelwerte im roten Kanal Orginal 160 und 255
        /// So hat man ein bisschen mehr Spielraum zum optimalen analysieren
        /// </summary>
        /// <param name="image"></param>
        /// <returns></returns>
        internal System.Drawing.Image LoescheAusserRot2(System.Drawing.Image image)
        {
            // Raises green and blue by 25 each, capped at 255, and keeps red: (200,240,10) becomes
            // (200,255,35). The red searches require G and B below R/2, so after this step they
            // accept fewer pixels. For example, (200,80,40) turns into (200,105,65) and no longer
            // qualifies.
            int Hoehe = image.Height;
            int Breite = image.Width;
            Bitmap btmpMyBitmap = new Bitmap(image);

            Color clrMyColor;
            int R = 0;
            int G = 0;
            int B = 0;

            for (int iHeigth = 0; iHeigth < Hoehe; iHeigth++)
            {
                for (int iWidth = 0; iWidth < Breite; iWidth++)
                {
                    System.Windows.Forms.Application.
                            DoEvents();
                    clrMyColor = btmpMyBitmap.GetPixel(iWidth, iHeigth);

                    R = clrMyColor.R;
                    G = clrMyColor.G;
                    B = clrMyColor.B;

                    G = G + 25;
                   B = B + 25;
                    if (G > 255) G = 255;
                    if (B > 255) B = 255;
                    // The pixel is written back opaque, whatever its original alpha.
                    clrMyColor = Color.FromArgb(R, G, B);
                    btmpMyBitmap.SetPixel(iWidth, iHeigth, clrMyColor);


                }
            }

            Console.Beep(5500, 125);

            return btmpMyBitmap;
        }

        /// <summary>
        /// Fading zweier Bitmaps
        /// </summary>
        /// <param name="image1">Bitmap 1</param>
        /// <param name="image2">Bitmap 2</param>
        /// <param name="opacity">Faktor 1 - 100</param>
        /// <returns>Resultiernde Bitmap</returns>
        public static Bitmap Fade(Bitmap image1, Bitmap image2, int opacity)
        {
            // The min image is used so that we don't go out of bounds 
            Bitmap myImage = new Bitmap(Math.Min(image1.Width, image2.Width), Math.Min(image1.Height, image2.Height));
            
            // The result takes the smaller width and height of the two inputs, and both loops stop
            // at those limits. Each channel weights image1 by opacity percent: opacity 30 with R
            // values 200 and 100 gives (200·30 + 100·70)/100 = 130. 100 reproduces image1 and 0
            // reproduces image2. Values outside 0–100 can push a channel outside 0–255, which
            // Color.FromArgb rejects with ArgumentException.
            for (int x = 0; (x < image1.Width) & (x < image2.Width); x++)
            {
                for (int y = 0; (y < image1.Height) & (y < image2.Height); y++)
                {                    System.Windows.Forms.Application.
                        DoEvents();
                    Color pixel1 = image1.GetPixel(x, y);
                    Color pixel2 = image2.GetPixel(x, y);

                    //Simple equation to merge two pixels 
                    //the weighted average of both pixels using opacity as the weight
                    Color newColor = Color.FromArgb(
                        (pixel1.R * opacity + pixel2.R * (100 - opacity)) / 100,
                        (pixel1.G * opacity + pixel2.G * (100 - opacity)) / 100,
                        (pixel1.B * opacity + pixel2.B * (100 - opacity)) / 100);

                    // The merged pixel is opaque, because FromArgb is called without an alpha
                    // value.
                    myImage.SetPixel(x, y, newColor);
                }
            }
            return myImage;
        }

        /// <summary>
        /// Draws img into a new bitmap of the same size through a colour matrix. A new ColorMatrix
        /// starts as the identity, so setting Matrix33 only scales alpha: 0.5 halves every pixel's
        /// alpha, 1 keeps it, and 0 makes the image fully transparent.
        /// </summary>
        public static Bitmap ChangeOpacity(Image img, float opacityvalue)
        {
            Bitmap bmp = new Bitmap(img.Width, img.Height); // Determining Width and Height of Source Image
            Graphics graphics = Graphics.FromImage(bmp);
            System.Drawing.Imaging.ColorMatrix colormatrix = new System.Drawing.Imaging.ColorMatrix();
            colormatrix.Matrix33 = opacityvalue;
            System.Drawing.Imaging.ImageAttributes imgAttribute = new System.Drawing.Imaging.ImageAttributes();
            imgAttribute.SetColorMatrix(colormatrix, System.Drawing.Imaging.ColorMatrixFlag.Default, System.Drawing.Imaging.ColorAdjustType.Bitmap);
            graphics.DrawImage(img, new Rectangle(0, 0, bmp.Width, bmp.Height), 0, 0, img.Width, img.Height, GraphicsUnit.Pixel, imgAttribute);
            // Releases the Graphics only; the returned bitmap belongs to the caller.
            graphics.Dispose();   // Releasing all resource used by graphics 
            return bmp;
        }

        /// <summary>
        /// Works on a copy and keeps only how far red exceeds the stronger of green and blue,
        /// stored in the red channel. Example: (200,120,80) gives 200 − 120 = 80, written as
        /// (80,0,0). Pixels where green or blue dominate come out negative and are clamped to
        /// black.
        /// </summary>
        public System.Drawing.Image LoescheAusserRotDifferenz(System.Drawing.Image image)
        {
            int Hoehe = image.Height;
            int Breite = image.Width;
            Bitmap btmpMyBitmap = new Bitmap(image);

            Color clrMyColor;
            int R = 0;
            int G = 0;
            int B = 0;

            for (int iHeigth = 0; iHeigth < Hoehe; iHeigth++)
            {
                for (int iWidth = 0; iWidth < Breite; iWidth++)
                {
                    System.Windows.Forms.Application.
                            DoEvents();
                    clrMyColor = btmpMyBitmap.GetPixel(iWidth, iHeigth);

                    R = clrMyColor.R;
                    G = clrMyColor.G;
                    B = clrMyColor.B;

                    R = R - Math.Max(G, B);

                    // Excess below 15 is treated as no red, e.g. (100,95,20) gives 5 and becomes
                    // black.
                    if (R < 15) R = 0;
                    G = B = 0;

                    if (R > 255) R = 255;
                    if (R < 0) R = 0;
                    if (G > 255) G = 255;
                    if (G < 0) G = 0;
                    if (B > 255) B = 255;
                    if (B < 0) B = 0;
                    clrMyColor = Color.FromArgb(R, G, B);
                    btmpMyBitmap.SetPixel(iWidth, iHeigth, clrMyColor);


                }
            }

            Console.Beep(5500, 125);

            return btmpMyBitmap;
        }
        public System.Drawing.Image LoescheAusserRotDifferenzInGrenzen(System.Drawing.Image image, Point GrenzeOL, Point GrenzeUR)
        {
            int Hoehe = image.Height;
            int Breite = image.Width;
            // Casts instead of copying, so the caller's Bitmap is changed in place and the same
            // object is returned. The btmpMyBitmap field also keeps a reference to it.
            btmpMyBitmap = (System.Drawing.Bitmap)image;
			
            Color clrMyColor;
            int R = 0;
            int G = 0;
            int B = 0;

            // Only the rectangle from GrenzeOL (inclusive) to GrenzeUR (exclusive) is processed;
            // pixels outside it keep their colour.
            for (int iHeigth = GrenzeOL.Y; iHeigth < GrenzeUR.Y; iHeigth++)
            {
                for (int iWidth = GrenzeOL.X; iWidth < GrenzeUR.X; iWidth++)
                {
                    System.Windows.Forms.Application.
                            DoEvents();
                    clrMyColor = btmpMyBitmap.GetPixel(iWidth, iHeigth);

                    R = clrMyColor.R;
                    G = clrMyColor.G;
                    B = clrMyColor.B;

                    R = R - Math.Max(G, B);

                    // Uses a higher threshold than LoescheAusserRotDifferenz. (200,100,60) gives
                    // 100 and stays as (100,0,0), while (150,90,30) gives 60, below 75, and
                    // becomes black.
                    if (R < 75) R = 0;
                    G = B = 0;

                    if (R > 255) R = 255;
                    if (R < 0) R = 0;
                    if (G > 255) G = 255;
                    if (G < 0) G = 0;
                    if (B > 255) B = 255;
                    if (B < 0) B = 0;
                    clrMyColor = Color.FromArgb(R, G, B);
                    btmpMyBitmap.SetPixel(iWidth, iHeigth, clrMyColor);


                }
            }

            Console.Beep(5500, 125);

            return btmpMyBitmap;
        }

        /// <summary>
        /// Estimates the column of a red vertical line. It samples five rows near the image middle,
        /// takes in each row the column with the largest red excess (R minus the larger of G and
        /// B), and averages those five columns.
        /// </summary>
        public int SucheAchse(System.Drawing.Image image)
        {
            int vergleichwert = 0;
            int bestwert = 0;
            int zaehler = 0;
            int zeilenSprung = 5;
            int zeilenSprungGrenze = 5;
            int bestwerttemp = 0;
            int summe = 0;
            Bitmap btmpMyBitmap = new Bitmap(image);

            Color clrMyColor;
            int R = 0;
            int G = 0;
            int B = 0;

            // Starts 10 rows above the middle. For images under 20 rows high this start is
            // negative, and such rows are skipped by the range check below.
            bestwert = image.Height / 2;

            bestwert = bestwert - (zeilenSprungGrenze * 2);

            for (int n = 0; n < zeilenSprung; n++)
            {
                // The step is added to the running row, so the offsets from the start grow as 0,
                // 5, 15, 30, 50. For a 480-row image the sampled rows are 230, 235, 245, 260 and
                // 280.
                bestwert = bestwert + (n * zeilenSprungGrenze);
                vergleichwert = 0;
                zaehler = 0;

                for (; zaehler < image.Width; zaehler++)
                {
                    if (zaehler >= 0 && zaehler <= image.Width)
                    {
                        // A skipped row records no column, and the sum still receives the column
                        // from the previous row, or 0 if none was found yet.
                        if (bestwert >= 0 && bestwert <= image.Height)
                        {
                            System.Windows.Forms.Application.
                                    DoEvents();
                            clrMyColor = btmpMyBitmap.GetPixel(zaehler, bestwert);

                            R = clrMyColor.R;
                            G = clrMyColor.G;
                            B = clrMyColor.B;

                            R = R - Math.Max(G, B);

                            if (R < 0) R = 0;
                            G = B = 0;

                            if (R > 255) R = 255;
                            if (R < 0) R = 0;
                            if (G > 255) G = 255;
                            if (G < 0) G = 0;
                            if (B > 255) B = 255;
                            if (B < 0) B = 0;

                            // Strictly greater keeps the leftmost column with the top value. A row
                            // with no red excess leaves bestwerttemp at the previous row's column,
                            // or 0 for the first row.
                            if (R > vergleichwert)
                            {
                                vergleichwert = R;
                                bestwerttemp = zaehler;
                            }
                        }
                    }
                }
                summe = summe + bestwerttemp;
            }
            // Integer average of the five columns: 310, 312, 311, 309 and 313 sum to 1555, giving
            // 311.
            bestwerttemp = summe / zeilenSprung;

            return bestwerttemp;
        }

        /// <summary>
        /// Zeichnet Linie entlang erkannten Konturpathpunkten und farbig je nach laserfarbe 
        /// </summary>
        /// <param name="imgInput">Bitmap auf die gezeichnet werden soll</param>
        /// <param name="konturlinie">Konturpunkte die in imgInput eingezeichnet werden sollen</param>
        /// <param name="konturAchse">drehachse auf Bitmap in px</param>
        /// <returns></returns>
        public System.Drawing.Image Zeichne(System.Drawing.Image imgInput, DAT.A.CONTOURPOINT[] konturlinie, int konturAchse)
        {
            {
                // Draws onto a copy of imgInput. Each contour point is turned from an axis offset
                // back into a column, and from a bottom-based y into a row, then marked as a
                // five-pixel horizontal dash.
                int iHeigth = imgInput.Height;
                int iWidth = imgInput.Width;
                Bitmap btmpResult = new Bitmap(imgInput);


                Color clrLseFarbe = Color.Red;
                Color clrBckFarbe = Color.Blue;
                
                // The drawing colour contrasts with the laser: yellow when the project laser
                // colour is the named Color.Red, red otherwise.
                if (DAT.A.M3DCABprojekt[0].LaserFarbe.Equals(Color.Red))
                {
                clrLseFarbe = Color.Yellow;
                }
                else
                {
                    clrLseFarbe = Color.Red;
                }
                int xpixel = 0;
                int ereignis = iHeigth-1;
                try
                {
                    for (int i = 0; i < konturlinie.Length; i++)
                    {
                        // Reverses the xPix conversion done in the searches. Axis 320 and x −20
                        // with LaserPositionRechts give column 300; without it, column 340.
                        if (DAT.A.M3DCABprojekt[0].LaserPositionRechts)
                            xpixel = konturAchse + (int)konturlinie[i].x;
                        else
                            xpixel = konturAchse - (int)konturlinie[i].x;


                        for (int j = -2; j <= 2; j++)
                        {
                            System.Windows.Forms.Application.
                                DoEvents();
                            if (((xpixel + j) < iWidth) && ((xpixel + j) >= 0))
                            {
                                // The row is Height − 1 − y, so on a 720-row image y 0 is drawn on
                                // row 719 and y 719 on row 0. A row outside the image makes
                                // SetPixel throw, which stops the drawing at that point.
                                btmpResult.SetPixel(xpixel + j, ereignis - (int)konturlinie[i].y, clrLseFarbe);
                            }
                        }
                    }
                }
                catch (Exception err)
                {
                    // The error text is shown, and the partly drawn copy is still returned.
                    MessageBox.Show(err.Message);
                }
                return btmpResult;
            }
        }
        /// <summary>
        /// Draws exactly as the three-argument overload. The body repeats that method line for
        /// line, including the colour choice, the axis conversion and the bottom-based row.
        /// </summary>
        public System.Drawing.Image Zeichne(System.Drawing.Image imgInput, DAT.A.CONTOURPOINT[] konturlinie, int konturAchse, int OffsetY)
        {
            {
                int iHeigth = imgInput.Height;
                int iWidth = imgInput.Width;
                Bitmap btmpResult = new Bitmap(imgInput);


                Color clrLseFarbe = Color.Red;
                Color clrBckFarbe = Color.Blue;

                if (DAT.A.M3DCABprojekt[0].LaserFarbe.Equals(Color.Red))
                {
                    clrLseFarbe = Color.Yellow;
                }
                else
                {
                    clrLseFarbe = Color.Red;
                }
                int xpixel = 0;
                int ereignis = iHeigth - 1;
                try
                {
                    for (int i = 0; i < konturlinie.Length; i++)
                    {
                        if (DAT.A.M3DCABprojekt[0].LaserPositionRechts)
                            xpixel = konturAchse + (int)konturlinie[i].x;
                        else
                            xpixel = konturAchse - (int)konturlinie[i].x;


                        for (int j = -2; j <= 2; j++)
                        {
                            System.Windows.Forms.Application.
                                DoEvents();
                            if (((xpixel + j) < iWidth) && ((xpixel + j) >= 0))
                            {
                                btmpResult.SetPixel(xpixel + j, ereignis - (int)konturlinie[i].y, clrLseFarbe);
                            }
                        }
                    }
                }
                catch (Exception err)
                {
                    MessageBox.Show(err.Message);
                }
                return btmpResult;
            }
        }
        /// <summary>
        /// Zeichnet Drehachse in Bild orientierung nach mit einer Linienbreite
        /// </summary>
        /// <param name="imgInput">Bitmap auf dr gezeichnet werden soll</param>
        /// <param name="pixAchse">x-Wert (Breite) der Achse in Pixel</param>
        /// <param name="linienBreite">Breite der Linie in Pixeln /2 + 1</param>
        /// <returns></returns>
        public System.Drawing.Image ZeichneAchseVertikal(System.Drawing.Image imgInput, int pixAchse, int linienBreite)
        {
            {
                // Marks a vertical band over the full image height around column pixAchse, on a
                // copy of imgInput. aBreite is linienBreite/2 (integer), and columns pixAchse −
                // aBreite to pixAchse + aBreite are drawn. So linienBreite 4 or 5 both give 5
                // columns, and 1 gives a single column.
                int Hoehe = imgInput.Height;
                int iWidth = imgInput.Width;
                Bitmap btmpResult = new Bitmap(imgInput);


                Color clrA = Color.Yellow;
                

                int xpixel = 0;
                int aBreite = linienBreite / 2;

                for (int i = 0; i < Hoehe; i++)
                {

                    // xpixel equals pixAchse whichever way LaserPositionRechts is set, so the flag
                    // does not move the band.
                    if (DAT.A.M3DCABprojekt[0].LaserPositionRechts)
                        xpixel = pixAchse;
                    else
                        xpixel = pixAchse;


                    for (int j = -aBreite; j <= aBreite; j++)
                    {
                        System.Windows.Forms.Application.
                            DoEvents();
                        // Band columns outside the image are skipped instead of throwing.
                        if (((xpixel + j) < iWidth) && ((xpixel + j) >= 0))
                        {
                            btmpResult.SetPixel((xpixel + j), i, clrA);
                            
                        }
                    }
                }
                return btmpResult;
            }
        }
        /// <summary>
        /// Drehachse im Bild einzeichnen
        /// </summary>
        /// <param name="imgInput"></param>
        /// <param name="pixAchse"></param>
        /// <param name="linienBreite"></param>
        /// <param name="achsFarbe"></param>
        /// <returns></returns>
        public System.Drawing.Image ZeichneAchseVertikal(System.Drawing.Image imgInput, int pixAchse, int linienBreite,Color achsFarbe)
        {
            {
                int Hoehe = imgInput.Height;
                int iWidth = imgInput.Width;
                Bitmap btmpResult = new Bitmap(imgInput);


                Color clrA = achsFarbe;


                int xpixel = 0;
                int aBreite = linienBreite / 2;

                for (int i = 0; i < Hoehe; i++)
                {

                    if (DAT.A.M3DCABprojekt[0].LaserPositionRechts)
                        xpixel = pixAchse;
                    else
                        xpixel = pixAchse;


                    for (int j = -aBreite; j <= aBreite; j++)
                    {
                        System.Windows.Forms.Application.
                            DoEvents();
                        if (((xpixel + j) < iWidth) && ((xpixel + j) >= 0))
                        {
                            btmpResult.SetPixel((xpixel + j), i, clrA);

                        }
                    }
                }
                return btmpResult;
            }
        }
        /// <summary>
        /// Funktion zur Vorbereitung von Bildern auf die NcCad Geometrie
        /// 
        /// Skaliert ein Bild auf eine definierte Vorgabe
        /// </summary>
        /// <param name="image">Image für Skalierungsanpassung</param>
        /// <param name="maxWidth"></param>
        /// <param name="maxHeight"></param>
        /// <returns>Bitmap</returns>
        public Bitmap ScaleImage(Image image, int maxWidth, int maxHeight)
        {
            // Uses the smaller of the two ratios, so the image fits inside maxWidth × maxHeight
            // with its aspect ratio kept. Example: 1000×500 into 400×400 gives ratios 0.4 and 0.8,
            // so 0.4 and a 400×200 result. Ratios above 1 enlarge the image.
            var ratioX = (double)maxWidth / image.Width;
            var ratioY = (double)maxHeight / image.Height;
            var ratio = Math.Min(ratioX, ratioY);

            // The int casts truncate, so a side can end up to one pixel smaller than the exact
            // product.
            var newWidth = (int)(image.Width * ratio);
            var newHeight = (int)(image.Height * ratio);

            imgMyImage = new Bitmap(newWidth, newHeight);
            System.Drawing.Graphics.FromImage(imgMyImage).DrawImage(image, 0, 0, newWidth, newHeight);
            // The result is kept in both fields and returned. A later call to ScaleImage or to one
            // of the InGrenzen filters replaces the field value.
            btmpMyBitmap = (Bitmap)imgMyImage;
            return btmpMyBitmap;
        }
        /// <summary>
        /// Speicherung der Projektdaten.
        /// </summary>
        /// <param name="pathfilename">Dateiname mit Pfad</param>
        /// <returns></returns>
        public bool M3DS_SpeichereProjektDaten(string pathfilename)
        {
            bool boolSave = false;
		// The folder check and creation run before the try block, so exceptions from them reach
		// the caller instead of the message box.
		if (!Directory.Exists(pathfilename))
			Directory.CreateDirectory(pathfilename);
        	pathfilename = System.IO.Path.Combine(pathfilename, DAT.A.M3DCABprojekt[0].ProjektName + ".prj");
            
            try
            {
                // The result is true only when FileImportExport.M3DS_SaveProjectData returns
                // without throwing. Any exception turns into false plus a message box.
                FileImportExport.M3DS_SaveProjectData(pathfilename);
                boolSave = true;
            }
            catch (Exception e)
            {
                boolSave = false;
                MessageBox.Show(e.Message, "Sorry!", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);

            }
            return boolSave;
        }

        /// <summary>
        /// Uses the same five-row sampling as SucheAchse(Image), but measures the excess in the
        /// channel chosen by searchColor. For any colour other than the named Color.Red or
        /// Color.Green, no column is ever recorded and the result is 0.
        /// </summary>
        public int SucheAchse(System.Drawing.Image image, Color searchColor)
        {
            int vergleichwert = 0;
            int bestwert = 0;
            int zaehler = 0;
            int zeilenSprung = 5;
            int zeilenSprungGrenze = 5;
            int bestwerttemp = 0;
            int summe = 0;
            Bitmap btmpMyBitmap = new Bitmap(image);

            Color clrMyColor;
            int R = 0;
            int G = 0;
            int B = 0;

            bestwert = image.Height / 2;

            bestwert = bestwert - (zeilenSprungGrenze * 2);

            for (int n = 0; n < zeilenSprung; n++)
            {
                bestwert = bestwert + (n * zeilenSprungGrenze);
                vergleichwert = 0;
                zaehler = 0;

                for (; zaehler < image.Width; zaehler++)
                {
                    if (zaehler >= 0 && zaehler <= image.Width)
                    {
                        if (bestwert >= 0 && bestwert <= image.Height)
                        {
                            System.Windows.Forms.Application.
                                    DoEvents();
                            clrMyColor = btmpMyBitmap.GetPixel(zaehler, bestwert);

                            R = clrMyColor.R;
                            G = clrMyColor.G;
                            B = clrMyColor.B;
                            if (searchColor.Equals(Color.Red))
                            {
                                // Red excess: R minus the larger of G and B. Negative results
                                // count as 0, so green or blue pixels never win.
                                R = R - Math.Max(G, B);

                                if (R < 0) R = 0;
                                G = B = 0;

                                if (R > 255) R = 255;
                                if (R < 0) R = 0;
                                if (G > 255) G = 255;
                                if (G < 0) G = 0;
                                if (B > 255) B = 255;
                                if (B < 0) B = 0;

                                if (R > vergleichwert)
                                {
                                    vergleichwert = R;
                                    bestwerttemp = zaehler;
                                }
                            }
                            else if (searchColor.Equals(Color.Green))
                            {
                                // Green excess: G minus the larger of R and B. For example,
                                // (40,200,70) gives 130.
                                G = G - Math.Max(R, B);

                                if (G < 0) G = 0;
                                R = B = 0;

                                if (G > 255) G = 255;
                                if (G < 0) G = 0;
                                if (R > 255) R = 255;
                                if (R < 0) R = 0;
                                if (B > 255) B = 255;
                                if (B < 0) B = 0;

                                if (G > vergleichwert)
                                {
                                    vergleichwert = G;
                                    bestwerttemp = zaehler;
                                }
                            }
                        }
                    }
                }
                summe = summe + bestwerttemp;
            }
            // Integer average of the five recorded columns, as in the other SucheAchse.
            bestwerttemp = summe / zeilenSprung;

            return bestwerttemp;
        }


        
        /// <summary>
        /// Works on a new copy, unlike LoescheAusserRotDifferenzInGrenzen, and stores that copy in
        /// the btmpMyBitmap field. Inside the rectangle it keeps only the chosen channel's excess
        /// over the other two and zeroes any excess below 75. For a colour other than the named Red
        /// or Green, pixels keep their channels but become opaque.
        /// </summary>
        public System.Drawing.Image LoescheAusserFarbeDifferenzInGrenzen(System.Drawing.Image image, Point GrenzeOL, Point GrenzeUR, Color searchColor)
        {
            int Hoehe = image.Height;
            int Breite = image.Width;
            btmpMyBitmap = new Bitmap(image);

            Color clrMyColor;
            int R = 0;
            int G = 0;
            int B = 0;

            for (int iHeigth = GrenzeOL.Y; iHeigth < GrenzeUR.Y; iHeigth++)
            {
                for (int iWidth = GrenzeOL.X; iWidth < GrenzeUR.X; iWidth++)
                {
                    System.Windows.Forms.Application.
                            DoEvents();
                    clrMyColor = btmpMyBitmap.GetPixel(iWidth, iHeigth);

                    R = clrMyColor.R;
                    G = clrMyColor.G;
                    B = clrMyColor.B;

                    if (searchColor.Equals(Color.Red))
                    {
                        // Red example: (200,100,60) gives 100 and is kept as (100,0,0).
                        R = R - Math.Max(G, B);

                        if (R < 75) R = 0;
                        G = B = 0;
                    }
                    else if (searchColor.Equals(Color.Green))
                    {
                        // Green example: (40,200,60) gives 140 and becomes (0,140,0); (100,150,90)
                        // gives 50 and becomes black.
                        G = G - Math.Max(R, B);

                        if (G < 75) G = 0;
                        R = B = 0;
                    }
                        if (R > 255) R = 255;
                    if (R < 0) R = 0;
                    if (G > 255) G = 255;
                    if (G < 0) G = 0;
                    if (B > 255) B = 255;
                    if (B < 0) B = 0;
                    clrMyColor = Color.FromArgb(R, G, B);
                    btmpMyBitmap.SetPixel(iWidth, iHeigth, clrMyColor);


                }
            }

            Console.Beep(5500, 125);

            return btmpMyBitmap;
        }
        /// <summary>
        /// Entfernt alles außer der Laserfarbe
        /// 
        /// 3-D-Scanner-App Methode
        /// </summary>
        /// <param name="image"></param>
        /// <returns></returns>
        public System.Drawing.Image LoescheAusserLaserfarbe(System.Drawing.Image image,Color laserfarbe)
        {
		
            int Hoehe = image.Height;
            int Breite = image.Width;
            Bitmap btmpMyBitmap = new Bitmap(image);

            Color clrMyColor;
            //Values found in Bitmap
            int R = 0;
            int G = 0;
            int B = 0;
            //Values after calc
            int O1 = 0;
            int P1 = 0;
            int L1 = 0;

            int diff = 15;//the differencces between the dominant color and the other two colors

            for (int iHeigth = 0; iHeigth < Hoehe; iHeigth++)
            {
                for (int iWidth = 0; iWidth < Breite; iWidth++)
                {
                    System.Windows.Forms.Application.
                            DoEvents();
                    clrMyColor = btmpMyBitmap.GetPixel(iWidth, iHeigth);
                    if (laserfarbe.Equals(Color.Green))
                    {
                        G = clrMyColor.R;
                        R = clrMyColor.G;
                        B = clrMyColor.B;
                    }
                    else if (laserfarbe.Equals(Color.Red))
                    {
                        R = clrMyColor.R;
                        G = clrMyColor.G;
                        B = clrMyColor.B;
                    }

                    // Red laser examples. (250,200,100) passes both checks, since 250 > 215 and
                    // 250 > 115, and becomes (250,180,80). (250,240,100) fails the first check and
                    // becomes (250,120,50). (200,50,50) is below 245 and becomes (100,25,25).
                    if (R >= 245)
                    {
                        if (R  > (G + diff) && R  > (B + diff))
                        {
                            G = G - 20;
                            B = B - 20;
                        }
                        else
                        {
                            G = G / 2;//halbe Farbe
                            B = B / 2;//halbe Farbe
                        }
                    }
                    else
                    {
                        R = R / 2;//halbe Farbe
                        G = G / 2;//halbe Farbe
                        B = B / 2;//halbe Farbe
                    }

                    // Undoes the swap. For a laserfarbe that is neither the named Red nor Green,
                    // O1, P1 and L1 are never assigned and stay 0, so every pixel is written
                    // black.
                    if (laserfarbe.Equals(Color.Green))
                    {
                        O1 = G;
                        P1 = R;
                        L1 = B;
                    }
                    else if (laserfarbe.Equals(Color.Red))
                    {
                        O1 = R;
                        P1 = G;
                        L1 = B;
                    }

                    // The subtractions above can go below 0, so each output channel is clamped to
                    // 0–255 before writing.
                    if (O1 < 0) O1 = 0;
                    if (O1 > 255) O1 = 255;
                    if (P1 < 0) P1 = 0;
                    if (P1 > 255) P1 = 255;
                    if (L1 < 0) L1 = 0;
                    if (L1 > 255) L1 = 255;

                    clrMyColor = Color.FromArgb(O1, P1, L1);
                    btmpMyBitmap.SetPixel(iWidth, iHeigth, clrMyColor);
                }
            }

            Console.Beep(5500, 125);

            return btmpMyBitmap;
        }



        /// <summary>
        /// Sucht ab der Position wo die Linienpunkte schon vorhanden sind um eine ganze Bild aufzubauen
        /// </summary>
        /// <param name="image"></param>
        public System.Drawing.Image SucheGrenzenLaserlinie_alt(System.Drawing.Image image)
        {
            // For each row, finds a left limit by scanning rightward for pixels with green above
            // 245, and a right limit by scanning leftward from the last column, then stores their
            // midpoint in LinienPunkte. A scan stops at the first qualifying pixel that is not
            // brighter than the brightest seen so far. grenzwert is never reset, so its value
            // carries across both scans and all rows.
            int Hoehe = image.Height;
            int Breite = image.Width;
            Color clrTestPixel;
            Bitmap btmpSourceBMP = (System.Drawing.Bitmap)image;
            DAT.M3DS_ITEMS.LinienPunkte = new Point[Hoehe];
            int index = 0;
            int linksMax = 0;
            int rechtsMax = Breite;
            int mittePixel = Breite / 2;
            int grenzwert = 0;


            DAT.M3DS_ITEMS.LinienPunkte = new Point[Hoehe];
            for (int i = 0; i < Hoehe; i++)
            {
                int j = 0;
                for (; j < Breite; j++)
                {
                    System.Windows.Forms.Application.
                    DoEvents();
                    clrTestPixel = btmpSourceBMP.GetPixel(j, i);
                    if (clrTestPixel.G > 245)
                    {
                        //Suche nach beiden Seiten!danach könnte ev dei die geringste Differenz gesucht werden.
                        if (clrTestPixel.G > grenzwert)
                            grenzwert = clrTestPixel.G;
                        else
                        {
                            // Example: green 250 at column 100 raises grenzwert to 250, and
                            // another 250 at column 101 ends the scan with linksMax 101.
                            linksMax = j;
                            break;

                        }
                    }
                }
                // The right scan covers only the columns from the right edge down to linksMax.
                j = Breite - 1;
                for (; j >= linksMax; j--)
                {
                    System.Windows.Forms.Application.
                    DoEvents();
                    clrTestPixel = btmpSourceBMP.GetPixel(j, i);
                    if (clrTestPixel.G > 245)
                    {
                        //Suche nach beiden Seiten!danach könnte ev dei die geringste Differenz gesucht werden.
                        if (clrTestPixel.G > grenzwert)
                            grenzwert = clrTestPixel.G;
                        else
                        {
                            rechtsMax = j;
                            break;

                        }
                    }
                }
                // When a scan finds no limit, linksMax or rechtsMax keeps its value from an
                // earlier row (0 and Breite at first). If neither limit is found in the first row,
                // the midpoint is Breite/2.
                mittePixel = (linksMax + rechtsMax) / 2;
                DAT.M3DS_ITEMS.LinienPunkte[index].X = mittePixel;
                DAT.M3DS_ITEMS.LinienPunkte[index].Y = i;
                index++;
            }
            System.Array.Resize(ref DAT.M3DS_ITEMS.LinienPunkte, index);
            Console.Beep(2500, 250);

            // The returned bitmap is the input object itself, unchanged.
            return btmpSourceBMP;
        }

        /// <summary>
        /// Method use to detect the points of a laser-line within a image
        /// the most far left points of the detected lasercolored pixels of each pixelrow are found and 
        /// averaged with the most far right points
        /// 
        /// preconditions:
        /// 
        /// a black background, a red laser line 
        /// </summary>
        /// <param name="image">the image to check</param>
        /// <param name="laserfarbe"></param>
        /// <returns></returns>
        public System.Drawing.Image SucheGrenzenLaserlinie(System.Drawing.Image image, Color laserfarbe)
        {
            // Default values: the laser channel must exceed 120 and lead the other channels by
            // more than 80.
            return SucheGrenzenLaserlinie(image, laserfarbe, 120, 80);
        }

        /// <summary>
        /// Method use to detect the points of a laser-line within a image
        /// the most far left points of the detected lasercolored pixels of each pixelrow are found and 
        /// averaged with the most far right points
        /// 
        /// preconditions:
        /// 
        /// a black background, a red laser line 
        /// </summary>
        /// <param name="image">the image to check</param>
        /// <param name="laserfarbe"></param>
        /// <param name="schwelle">threshold for the mainColor of the line</param>
        /// <param name="differenz">the difference to the mean of the two other colors</param>
        /// <returns></returns>
        public System.Drawing.Image SucheGrenzenLaserlinie(System.Drawing.Image image, Color laserfarbe, int schwelle, int differenz)
        {
            // For each row, the left scan moves right and stops at the first qualifying pixel that
            // is not brighter than the best seen. The right scan does the same from the last
            // column leftward, down to linksMax. The midpoint of the two limits becomes that row's
            // point. Afterwards the points are drawn with Zeichne(Image), so the returned image is
            // a new white bitmap with red dashes, not the input.
            int Hoehe = image.Height;
            int Breite = image.Width;
            Color clrTestPixel;
            Bitmap btmpSourceBMP = (System.Drawing.Bitmap)image;
            DAT.M3DS_ITEMS.LinienPunkte = new Point[Hoehe];
            int index = 0;
            int linksMax = 0;
            int rechtsMax = Breite;
            int mittePixel = Breite / 2;
            int grenzwert = 0;
            int R = 0;
            int G = 0;
            int B = 0;


            DAT.M3DS_ITEMS.LinienPunkte = new Point[Hoehe];
            for (int i = 0; i < Hoehe; i++)
            {
                //Jede Sucheroutine kann bei jeder Zeile neu starten, muss nicht vorher die andere beenden-
                linksMax = 0;
                rechtsMax = Breite;
                mittePixel = Breite / 2;

                // grenzwert is not reset before this scan, so a row's left scan starts with the
                // value left by the previous row's right scan.
                int j = 0;
                for (; j < Breite; j++)
                {
                    System.Windows.Forms.Application.
                    DoEvents();
                    clrTestPixel = btmpSourceBMP.GetPixel(j, i);
                    // Channels are remapped so G always holds the laser channel. For red, G takes
                    // red, B green and R blue; for green, G takes green, B red and R blue.
                    if (laserfarbe.Equals(Color.Green))
                    {
                        B = clrTestPixel.R;
                        G = clrTestPixel.G;
                        R = clrTestPixel.B;
                    }
                    else if (laserfarbe.Equals(Color.Red))
                    {
                        G = clrTestPixel.R;
                        B = clrTestPixel.G;
                        R = clrTestPixel.B;
                    }
                    // A pixel qualifies when its laser channel exceeds schwelle and beats the
                    // larger of the other two by more than differenz. With the defaults,
                    // (230,60,40) on a red laser qualifies, since 230 > 120 and 230 − 60 = 170 >
                    // 80.
                    if (G > schwelle)
                    {
                        if ((G) - Math.Max(R, B) > differenz)
                        {
                            //Suche nach beiden Seiten!danach könnte ev dei die geringste Differenz gesucht werden.
                            if (G > grenzwert)
                            {
                                // While qualifying pixels keep getting brighter, only the peak is
                                // recorded. The scan ends at the first qualifying pixel that is
                                // not brighter, so the limit lies where the brightness stops
                                // rising.
                                grenzwert = G;
                            }
                            else
                            {
                                linksMax = j;
                                break;
                            }
                        }
                    }
                }
                //jetzt in die andere Richtung
                grenzwert = 0;//sonst findet man an jeder Begrenzung einen punkt
                j = Breite - 1;
                for (; j >= linksMax; j--)
                {
                    System.Windows.Forms.Application.
                    DoEvents();
                    clrTestPixel = btmpSourceBMP.GetPixel(j, i);
                    if (laserfarbe.Equals(Color.Green))
                    {
                        B = clrTestPixel.R;
                        G = clrTestPixel.G;
                        R = clrTestPixel.B;
                    }
                    else if (laserfarbe.Equals(Color.Red))
                    {
                        G = clrTestPixel.R;
                        B = clrTestPixel.G;
                        R = clrTestPixel.B;
                    }
                    if (G > schwelle)
                    {
                        if ((G) - Math.Max(R, B) > differenz)
                        {
                            //Suche nach beiden Seiten!danach könnte ev dei die geringste Differenz gesucht werden.
                            if (G > grenzwert)
                            {
                                grenzwert = G;
                            }
                            else
                            {
                                rechtsMax = j;
                                break;

                            }
                        }
                    }
                }
                // A limit that was not found keeps its per-row default, so finding neither gives
                // (0 + Breite)/2, the image centre.
                mittePixel = (linksMax + rechtsMax) / 2;
                DAT.M3DS_ITEMS.LinienPunkte[index].X = mittePixel;
                DAT.M3DS_ITEMS.LinienPunkte[index].Y = i;
                index++;
            }
            System.Array.Resize(ref DAT.M3DS_ITEMS.LinienPunkte, index);
            Console.Beep(2500, 250);
            // Zeichne reads the LinienPunkte filled above and returns a new bitmap.
            btmpSourceBMP = (Bitmap)Zeichne(btmpSourceBMP);
            return btmpSourceBMP;
        }

        /// <summary>
        /// Method use to detect the points of a laser-line within cutted image of given coordinates and size
        /// the most far left points of the detected lasercolored pixels of each pixelrow are found and 
        /// averaged with the most far right points
        /// 
        /// preconditions:
        /// 
        /// a black background, a red laser line 
        /// </summary>
        /// <param name="image">the image to check</param>
        /// <param name="laserfarbe"></param>
        /// <param name="schwelle">threshold for the mainColor of the line</param>
        /// <param name="differenz">the difference to the mean of the two other colors</param>
        /// <returns></returns>

        public System.Drawing.Image SucheGrenzenLaserlinie(System.Drawing.Image image, Color laserfarbe, Point linksOben, Point rechtsUnten, int schwelle, int differenz)
        {
            // Runs the same edge search inside a rectangle. The left scan covers linksOben.X to
            // rechtsUnten.X − 1, while the right scan starts at column rechtsUnten.X itself. Each
            // row's defaults are the rectangle edges and their midpoint.
            int Hoehe = image.Height;
            int Breite = image.Width;
            Color clrTestPixel;
            Bitmap btmpSourceBMP = (System.Drawing.Bitmap)image;
            DAT.M3DS_ITEMS.LinienPunkte = new Point[Hoehe];
            int index = 0;
            int linksMax = linksOben.X;
            int rechtsMax = rechtsUnten.X;
            int mittePixel = (linksOben.X + rechtsUnten.X) / 2;
            int grenzwert = 0;
            int R = 0;
            int G = 0;
            int B = 0;

            DAT.M3DS_ITEMS.LinienPunkte = new Point[Hoehe];

            //alle nicht-Musterzeilen auf 0 setzen
            for (int i = 0; i < linksOben.Y; i++)
            {
                DAT.M3DS_ITEMS.LinienPunkte[i].X = 0;
                DAT.M3DS_ITEMS.LinienPunkte[i].Y = i;
            }
            for (int i = rechtsUnten.Y; i < Hoehe; i++)
            {
                DAT.M3DS_ITEMS.LinienPunkte[i].X = 0;
                DAT.M3DS_ITEMS.LinienPunkte[i].Y = i;
            }
            for (int i = linksOben.Y; i < rechtsUnten.Y; i++)
            {
                //Jede Sucheroutine kann bei jeder Zeile neu starten, muss nicht vorher die andere beenden-
                linksMax =  linksOben.X;
                rechtsMax = rechtsUnten.X;
                mittePixel = (linksOben.X + rechtsUnten.X) / 2;

                int j = linksOben.X ;
                for (; j < rechtsUnten.X; j++)
                {
                    System.Windows.Forms.Application.
                    DoEvents();
                    clrTestPixel = btmpSourceBMP.GetPixel(j, i);
                    if (laserfarbe.Equals(Color.Green))
                    {
                        B = clrTestPixel.R;
                        G = clrTestPixel.G;
                        R = clrTestPixel.B;
                    }
                    else if (laserfarbe.Equals(Color.Red))
                    {
                        G = clrTestPixel.R;
                        B = clrTestPixel.G;
                        R = clrTestPixel.B;
                    }
                    if (G > schwelle)
                    {
                        if ((G) - Math.Max(R, B) > differenz)
                        {
                            //Suche nach beiden Seiten!danach könnte ev dei die geringste Differenz gesucht werden.
                            if (G > grenzwert)
                            {
                                grenzwert = G;
                            }
                            else
                            {
                                linksMax = j;
                                break;
                            }
                        }
                    }
                }
                //jetzt in die andere Richtung
                grenzwert = 0;//sonst findet man an jeder Begrenzung einen punkt
                // Starts at the rectangle's right edge column, which the left scan did not
                // include.
                j = rechtsUnten.X;
                for (; j >= linksMax; j--)
                {
                    System.Windows.Forms.Application.
                    DoEvents();
                    clrTestPixel = btmpSourceBMP.GetPixel(j, i);
                    if (laserfarbe.Equals(Color.Green))
                    {
                        B = clrTestPixel.R;
                        G = clrTestPixel.G;
                        R = clrTestPixel.B;
                    }
                    else if (laserfarbe.Equals(Color.Red))
                    {
                        G = clrTestPixel.R;
                        B = clrTestPixel.G;
                        R = clrTestPixel.B;
                    }
                    if (G > schwelle)
                    {
                        if ((G) - Math.Max(R, B) > differenz)
                        {
                            //Suche nach beiden Seiten!danach könnte ev dei die geringste Differenz gesucht werden.
                            if (G > grenzwert)
                            {
                                grenzwert = G;
                            }
                            else
                            {
                                rechtsMax = j;
                                break;

                            }
                        }
                    }
                }
                // A row with no limits found gets the rectangle centre, e.g. columns 100 and 300
                // give 200.
                mittePixel = (linksMax + rechtsMax) / 2;
                DAT.M3DS_ITEMS.LinienPunkte[index].X = mittePixel;
                DAT.M3DS_ITEMS.LinienPunkte[index].Y = i;
                index++;
            }
            // index counts only the rectangle rows and starts at 0, so the results overwrite the
            // first entries, and the resize keeps rechtsUnten.Y − linksOben.Y of them. The entries
            // written above for rows outside the rectangle are overwritten or cut off. Each kept
            // entry's Y still holds its true image row.
            System.Array.Resize(ref DAT.M3DS_ITEMS.LinienPunkte, index);
            Console.Beep(2500, 250);
            // Draws the kept points onto a new white bitmap, which is what the caller receives.
            btmpSourceBMP = (Bitmap)Zeichne(btmpSourceBMP);
            return btmpSourceBMP;
        }

        /// <summary>
        /// Second Version of SucheGrenzenLaserlinie
        /// Constructs an Array of Points of SearchColor 
        /// </summary>
        /// <param name="image">MusterImage</param>
        /// <param name="laserfarbe">Farbe Rot oder Grün für Farbaux</param>
        /// <param name="linksOben">Ausschnitt als Point</param>
        /// <param name="rechtsUnten">Aussscnitt als Point</param>
        /// <param name="schwelle">Schwelle der dominanten Farbe als050-255 Wert</param>
        /// <param name="differenz">Differnez der dominanten Farbe zu der Restfarben max 255</param>
        /// <returns></returns>
        public  DAT.A.CONTOURPOINT[] SucheKonturPunkteVersion2(System.Drawing.Image image, Color laserfarbe, Point linksOben, Point rechtsUnten, int schwelle, int differenz)
        {
            // Returns one CONTOURPOINT per rectangle row, top row first, with both rectangle edges
            // inclusive. x is the midpoint column in image coordinates, which VerrechneDrehachse
            // can later turn into an axis offset. y counts from the image bottom.
            int Hoehe = image.Height;
            int Breite = image.Width;
            Color clrTestPixel;
            Bitmap btmpSourceBMP = (System.Drawing.Bitmap)image;

            //Initialisierung der einzelnen KonturPunkte
            DAT.A.CONTOURPOINT myCp = new DAT.A.CONTOURPOINT();
            // Template for each row: not found, not STL, angle and coordinates 0.
            myCp.gefunden = false;
            myCp.istSTL = false;
            myCp.Winkel = 0F;
            myCp.x = 0F;
            myCp.y = 0F;
            //Erstellung des Ergenisarrays als Punktwolke
            DAT.A.CONTOURPOINT[] Kontur = new DAT.A.CONTOURPOINT[Hoehe];

            //Variablen die während der Rundenbearbeitung verwendet werden.
            int linksMax=linksOben.X,
                rechtsMax= rechtsUnten.X,
                mittePixel= (((linksOben.X + rechtsUnten.X) / 2));
            int grenzwert = 0;
            int R = 0;
            int G = 0;
            int B = 0;
            int iIndex = 0;
            // Rows are inclusive at both ends, so rectangle rows 100 to 300 produce 201 entries.
            for (int i = linksOben.Y; i <= rechtsUnten.Y; i++)
            {
                //Jede Sucheroutine kann bei jeder Zeile neu starten, muss nicht vorher die andere beenden-
                linksMax = linksOben.X;
                rechtsMax = rechtsUnten.X;
                mittePixel = (linksOben.X + rechtsUnten.X) / 2;
                int j = 0;
                // The row's slot starts from the template values before the search.
                Kontur[iIndex] = myCp;
                for (j = linksOben.X; j <= rechtsUnten.X; j++)
                {
                    System.Windows.Forms.Application.
                        DoEvents();
                    clrTestPixel = btmpSourceBMP.GetPixel(j, i);
                    if (laserfarbe.Equals(Color.Green))
                    {
                        B = clrTestPixel.R;
                        G = clrTestPixel.G;
                        R = clrTestPixel.B;
                    }
                    else if (laserfarbe.Equals(Color.Red))
                    {
                        G = clrTestPixel.R;
                        B = clrTestPixel.G;
                        R = clrTestPixel.B;
                    }
                    if (G > schwelle)
                    {
                        if ((G) - Math.Max(R, B) > differenz)
                        {
                            //Suche nach beiden Seiten!danach könnte ev dei die geringste Differenz gesucht werden.
                            if (G > grenzwert)
                            {
                                grenzwert = G;
                            }
                            else
                            {
                                linksMax = j;
                                break;
                            }
                        }
                    }
                }
                //jetzt in die andere Richtung
                grenzwert = 0;//sonst findet man an jeder Begrenzung einen punkt
                // grenzwert was reset just above, so the right scan can stop at its own first
                // non-rising qualifying pixel.
                for (j = rechtsUnten.X; j >= linksMax; j--)
                {
                    System.Windows.Forms.Application.
                        DoEvents();
                    clrTestPixel = btmpSourceBMP.GetPixel(j, i);
                    if (laserfarbe.Equals(Color.Green))
                    {
                        B = clrTestPixel.R;
                        G = clrTestPixel.G;
                        R = clrTestPixel.B;
                    }
                    else if (laserfarbe.Equals(Color.Red))
                    {
                        G = clrTestPixel.R;
                        B = clrTestPixel.G;
                        R = clrTestPixel.B;
                    }
                    if (G > schwelle)
                    {
                        if ((G) - Math.Max(R, B) > differenz)
                        {
                            //Suche nach beiden Seiten!danach könnte ev dei die geringste Differenz gesucht werden.
                            if (G > grenzwert)
                            {
                                grenzwert = G;
                            }
                            else
                            {
                                rechtsMax = j;
                                break;

                            }
                        }
                    }
                }
                // Example with a rectangle from column 100 to 300: edges at 150 and 170 give x
                // 160. If no edge is found, the limits stay 100 and 300 and x becomes 200.
                mittePixel = (linksMax + rechtsMax) / 2;
                Kontur[iIndex].x = mittePixel;
                //Ypositionskorrektur
                Kontur[iIndex].y = Hoehe-i;

                // A row is marked as found only when both limits lie strictly inside the
                // rectangle. In the no-edge example above, 100 is not greater than 100, so
                // gefunden stays false.
                if (((linksMax > linksOben.X) && (linksMax < rechtsUnten.X)) &&
                    ((rechtsMax > linksOben.X) && (rechtsMax < rechtsUnten.X)))
                    Kontur[iIndex].gefunden = true;

                // Every searched row is marked STL, whether found or not.
                Kontur[iIndex].istSTL = true;
                iIndex++;
            }
            // Trims the array to the number of searched rows.
            System.Array.Resize(ref Kontur, iIndex);
            Console.Beep(2500, 250);
            //Methode läuft einmalig pro Iteration, das ZeichneBild zeichnen muss von der äusseren Methode aufgerufen werden. - keine Rekursion im Code erlaubt!
            return Kontur;
        }

        /// <summary>
        /// Ändert den X - Koordinatenbereich in Bezug zur Drehachse so das 
        /// alle x - Anteile links von der Drehachse negativ wrrden. 
        /// Das PrzessorScript mit den anderen CAD-Funktionen braucht das für die Darstellung.
        /// </summary>
        /// <param name="kontur"></param>
        /// <param name="bezug"></param>
        /// <param name="laserRechts"></param>
        public void VerrechneDrehachse(ref DAT.A.CONTOURPOINT[] kontur, int bezug, Boolean laserRechts)
        {
            // Converts absolute columns into signed offsets from column bezug, in place. With
            // bezug 320 and x 300, the result is −20 when laserRechts is true and 20 otherwise. An
            // empty array is left unchanged.
            int i = 0;

            //verrechne die Punkt ins Positiv-Negativ-Austauschverhältnis
            for (i = 0; i < kontur.Length; i++)
            {
                if (laserRechts)
                    kontur[i].x = kontur[i].x - bezug;
                else
                    kontur[i].x = bezug - kontur[i].x;
            }
        }

        /// <summary>
        /// Grenzen für Suche nach Laser auf TEST_IMG_COM einzeichnen
        /// </summary>
        /// <param name="img"></param>
        /// <param name="grenzeHorOL"></param>
        /// <param name="grenzeVerOL"></param>
        /// <returns></returns>
        public void ZeichneGrenzeBeide(ref System.Drawing.Image img, int grenzeHorOL, int grenzeVerOL, int grenzeHorUR, int grenzeVerUR)
        {
            // Draws the same four five-pixel yellow lines as the returning overload, but hands the
            // result back by replacing the caller's reference.
            Bitmap btmpMyBitmap = new Bitmap(1,1);
            try
            {
                // Draws on a copy, so the bitmap img referred to on entry is not modified.
                btmpMyBitmap = new Bitmap(img);
                int Breite = img.Width;
                int Hoehe = img.Height;
                Color clrMyGrenze = Color.Yellow;
                Color clrMyBackGround = Color.Yellow;

                for (int j = -2; j <= 2; j++)
                {
                    for (int i = 0; i < img.Height; i++)
                    {
                        System.Windows.Forms.Application.
                            DoEvents();
                        if (((grenzeHorOL + j) >= 0) && (grenzeHorOL + j) < Breite)
                            btmpMyBitmap.SetPixel((grenzeHorOL + j), i, clrMyGrenze);
                        if (((grenzeHorUR + j) >= 0) && (grenzeHorUR + j) < Breite)
                            btmpMyBitmap.SetPixel((grenzeHorUR + j), i, clrMyBackGround);
                    }
                }

                for (int j = -2; j <= 2; j++)
                {
                    for (int i = 0; i < img.Width; i++)
                    {
                        System.Windows.Forms.Application.
                            DoEvents();
                        if (((grenzeVerOL + j) >= 0) && (grenzeVerOL + j) < Hoehe)
                            btmpMyBitmap.SetPixel(i, (grenzeVerOL + j), clrMyGrenze);
                        if (((grenzeVerUR + j) >= 0) && (grenzeVerUR + j) < Hoehe)
                            btmpMyBitmap.SetPixel(i, (grenzeVerUR + j), clrMyGrenze);
                    }
                }
                // img receives the new bitmap only on success. If anything throws, the caller
                // keeps the original image and the copy is dropped.
                img = btmpMyBitmap;	
				// Clears only the local variable; img still refers to the drawn bitmap.
				btmpMyBitmap = null;

			}
            catch (Exception err)
            {
                MessageBox.Show(err.Message);
            }
        }
        /// <summary>
        /// Shifts every point vertically in place by subtracting YWert. y 618 with YWert 100
        /// becomes 518, and a negative YWert raises y. An empty array is left unchanged.
        /// </summary>
        public void VerschiebeKontur(ref DAT.A.CONTOURPOINT[] kontur, Int32 YWert)
        {
            for (int i = 0; i < kontur.Length; i++)
            {
                kontur[i].y = kontur[i].y - YWert;
            }

        }

    } // Klassenende
} //Namespacende
