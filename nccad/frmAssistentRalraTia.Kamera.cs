/*
 * Runs the camera and picture steps of the scan wizard, with shared state kept in DAT.M3DS_ITEMS
 * and DAT.A. It loads the 0° and 45° reference pictures, restores a saved project into the dialog,
 * and keeps the laser value in step between two text boxes, two trackbars and the output port. It
 * starts the chosen video device at its widest frame size and shows each frame in the picture box
 * for the current project type and step, then frees the replaced frame on the UI thread. The flag
 * DAT.M3DS_ITEMS.DoErlaubt is set to false around value changes made in code, so trackbar handlers
 * do not re-enter or redraw in a loop. InitKamera must run first, because it fills videosources
 * and KameraGefunden, which StarteKamera relies on.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Forms;
using System.Xml.Serialization;

using AForge.Video;
using AForge.Video.DirectShow;

namespace nccad
{
    public partial class frmAssistentRalraTia : Form
    {
        #region ---------- Attribute ------------

        #endregion
        #region ---------- Initialisierung ------------

        /// <summary>
        /// Loads the 0° reference picture through LadeBild slot 1. On success it shrinks the
        /// picture when ScaleFactor is not 1, makes it the current picture without lines, shows it
        /// in the snapshot box and updates the trackbar parameters.
        /// </summary>
        private void btn3_04_0gradReferenzLaden_Click(System.Object sender, System.EventArgs e)
        {
            DAT.M3DS_ITEMS.imgRef0grad = new Bitmap(1, 1);
            if (LadeBild(1, out DAT.M3DS_ITEMS.imgRef0grad))
            {
                if (DAT.M3DS_ITEMS.ScaleFactor != 1)
                {
                    // The target size is the loaded size divided by ScaleFactor, e.g. 1600×1200
                    // with ScaleFactor 2 gives 800×600; the limits are also stored in DAT for
                    // later use.
                    DAT.M3DS_ITEMS.ScaleMaxWidth = DAT.M3DS_ITEMS.imgRef0grad.Width / DAT.M3DS_ITEMS.ScaleFactor;
                    DAT.M3DS_ITEMS.ScaleMaxHeight = DAT.M3DS_ITEMS.imgRef0grad.Height / DAT.M3DS_ITEMS.ScaleFactor;
                    // Bild verkleinern für schnellere Verarbeitung
                    DAT.M3DS_ITEMS.imgRef0grad = myM3DsAF.ScaleImage(DAT.M3DS_ITEMS.imgRef0grad, DAT.M3DS_ITEMS.ScaleMaxWidth, DAT.M3DS_ITEMS.ScaleMaxHeight);
                }
                // The same Bitmap object now serves as the base picture that the line-drawing code
                // and BildGehalten refer to.
                DAT.M3DS_ITEMS.imgObjektOhneLinien = DAT.M3DS_ITEMS.imgRef0grad;
                pbxBE3_04_Snapshot.BackgroundImage = DAT.M3DS_ITEMS.imgObjektOhneLinien;
                SetzeParameterTrackbarMeth3();
            }
        }

        /// <summary>
        /// Same flow as the 0° button, but for the 45° reference picture: LadeBild slot 2 and the
        /// pbxBE3_05 snapshot box.
        /// </summary>
        private void btn3_05_45gradReferenzLaden_Click(System.Object sender, System.EventArgs e)
        {
            DAT.M3DS_ITEMS.imgRef45grad = new Bitmap(1, 1);
            if (LadeBild(2, out DAT.M3DS_ITEMS.imgRef45grad))
            {
                if (DAT.M3DS_ITEMS.ScaleFactor != 1)
                {
                    DAT.M3DS_ITEMS.ScaleMaxWidth = (DAT.M3DS_ITEMS.imgRef45grad.Width / DAT.M3DS_ITEMS.ScaleFactor);
                    DAT.M3DS_ITEMS.ScaleMaxHeight = (DAT.M3DS_ITEMS.imgRef45grad.Height / DAT.M3DS_ITEMS.ScaleFactor);
                    // Bild verkleinern für schnellere Verarbeitung
                    DAT.M3DS_ITEMS.imgRef45grad = myM3DsAF.ScaleImage(DAT.M3DS_ITEMS.imgRef45grad, DAT.M3DS_ITEMS.ScaleMaxWidth, DAT.M3DS_ITEMS.ScaleMaxHeight);
                }
                DAT.M3DS_ITEMS.imgObjektOhneLinien = DAT.M3DS_ITEMS.imgRef45grad;
                pbxBE3_05_Snapshot.BackgroundImage = DAT.M3DS_ITEMS.imgObjektOhneLinien;
                SetzeParameterTrackbarMeth3();
            }
        }


        private void trbOULR_Meth3_MouseDown(object sender, MouseEventArgs e)
        {
        }

        /// <summary>
        /// Ending a drag turns handling back on and redraws the frame once, so the final position
        /// is drawn even while ValueChanged was suppressed.
        /// </summary>
        private void trbOULR_Meth3_MouseUp(object sender, MouseEventArgs e)
        {
            DAT.M3DS_ITEMS.DoErlaubt = true;
            ZeichneRahmen_Meth3();
        }
        /// <summary>
        /// Redraws the frame only while DoErlaubt is true, which is the case outside code-driven
        /// updates.
        /// </summary>
        private void trbOULR_Meth3_ValueChanged(object sender, EventArgs e)
        {
            if (DAT.M3DS_ITEMS.DoErlaubt == true)
            {
                TrackBar myTB = sender as TrackBar;

                // Keeps the value off both ends: at or below Minimum it becomes 0, at or above
                // Maximum it becomes Maximum−1, e.g. Maximum 100 gives 99. Setting Value raises
                // this handler again with the corrected value before the outer call goes on to
                // draw.
                if (myTB.Value <= myTB.Minimum)
                    myTB.Value = 0;
                else if (myTB.Value >= myTB.Maximum)
                    myTB.Value = myTB.Maximum - 1;

                ZeichneRahmen_Meth3();
            }
        }


        /// <summary>
        /// Boundaries can only be set from an adapted picture that is already shown; otherwise the
        /// missing-picture handler runs.
        /// </summary>
        private void btn3_07_GrenzenUebernehmen_Click(System.Object sender, System.EventArgs e)
        {
            if (pbxBE3_07_AngepasstesBild.BackgroundImage != null)
            {
                GrenzenFestlegenMeth3();
            }
            else
                BildnichtVorhanden();
        }


        /// <summary>
        /// Doppelklick mit Debug-Funktion
        /// </summary>
        private void rtbBF5_02_JustageBild_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // The double click does something only in development mode: it reloads the
            // language-specific RTF text into the box.
            if (DAT.A.Develop)
            {
                string strHelpFolder = null;
                // strHelpFolder bekommt den Pfad zum Ordner <Anwendung>RalraTianingTexte
                strHelpFolder = Path.Combine(Application.StartupPath, "RalraTianingTexte");
                // "GB" selects the _en file and "F" the _fr file; any other language falls back to
                // the _de file.
                if (DAT.A.Sprache.Equals("GB"))
                    strHelpFolder = Path.Combine(strHelpFolder, "02_M3DS_JustageBildMeth5_en.rtf");
                else if (DAT.A.Sprache.Equals("F"))
                    strHelpFolder = Path.Combine(strHelpFolder, "02_M3DS_JustageBildMeth5_fr.rtf");
                else
                    strHelpFolder = Path.Combine(strHelpFolder, "02_M3DS_JustageBildMeth5_de.rtf");


                rtbBF5_02_JustageBild.LoadFile(strHelpFolder);
            }

        }


        /// <summary>
        /// Senden an Schnittstelle
        /// </summary>
        /// <param name="intValue">Spannungswert 0 - 255</param>
        private void SetLaser(int intValue)
        {
            // The error result of the send is written to the form field ErrorCode, not returned.
            myOutCOM.SendSpannung(intValue, out ErrorCode);
        }
        #endregion
        #region ---------- Methoden ------------


        /// <summary>
        /// Bilder einlesen
        /// </summary>
        internal void ProjektdatenSetzen(DAT.A.M3DCAB_PROJECT M3D_Project)
        {
            // Restores the dialog from a saved project: project type, name, the scan parameters
            // for types 3 and 4, and the step counters.
            System.Drawing.Image objImage = null;

            // Types 1 to 6 check the matching radio button; any other value leaves the radio
            // buttons as they are.
            switch (M3D_Project.Projekttyp)
            {
                case 1:
                    rbtn0_00_1_3DKoerper.Checked = true;
                    break;
                case 2:
                    rbtn0_00_2_Oberflaeche.Checked = true;
                    break;
                case 3:
                    rbtn0_00_3_SchnittRotieren.Checked = true;
                    break;
                case 4:
                    rbtn0_00_4_SchnittLinear.Checked = true;
                    break;
                case 5:
                    rbtn0_00_5_2DFlaeche.Checked = true;
                    break;
                case 6:
                    rbtn0_00_6_Randkontur.Checked = true;
                    break;
            }
            tbxProjektname.Text = M3D_Project.ProjektName;
            #region Parameter für Schnitt um IX-Achse, Oberfläche und 3D Scan MethodeMethode 3


            // The parameter block depends on the type of the first project in DAT.A.M3DCABprojekt,
            // not on the type of M3D_Project.
            if (DAT.A.M3DCABprojekt[0].Projekttyp == 3 || DAT.A.M3DCABprojekt[0].Projekttyp == 4)
            {
                // Step 3 --> Dialogwerte festlegen und AS-Punkte bestimmen
                switch (M3D_Project.Step)
                {
                    case 0:
                        break;
                    case 1:
                        break;
                    case 2:
                        break;
                    case 3:
                        break;

                    case 4:
                        break;
                    case 5:
                        // Bilder laden
                        SpeicherPfadDatei = Path.Combine(M3D_Project.BilderSpeicherpfad, "Referenz");
                        // In step 5 the existence check is made on "Referenz" under
                        // BilderSpeicherpfad, while the bitmap is read from
                        // DAT.M3DS_ITEMS.strRef0gradPathFileName into the local objImage.
                        if (File.Exists(SpeicherPfadDatei))
                        {
                            objImage = new Bitmap(DAT.M3DS_ITEMS.strRef0gradPathFileName);
                        }
                        break;

                    case 6:
                        break;
                    case 7:
                        break;
                    case 8:
                        break;
                }

                rbtn3_04_LaserPositionRechts.Checked = M3D_Project.LaserPositionRechts;
                tbx3_04_ReferenzRadius.Text = KOSY_UTILS.StringUtils.DoubleInString3((double)M3D_Project.ReferenzRadius);

                // Selects each entry in turn until its text, read as an integer, equals the saved
                // reduction factor, e.g. entries "1","2","4" with factor 2 stop at index 1. If
                // nothing matches, the last entry stays selected; text that is not a number makes
                // Convert.ToInt32 throw.
                for (int i = 0; i < (cmb3_07_Reduktionsfaktor.Items.Count); i++)
                {
                    cmb3_07_Reduktionsfaktor.SelectedIndex = i;
                    if (DAT.A.M3DCABprojekt[0].intReduktionsFaktor == Convert.ToInt32(cmb3_07_Reduktionsfaktor.Text))
                        break;
                }
                // The TrackBar.Value setter throws if the saved value lies outside the trackbar's
                // Minimum..Maximum range.
                trb3_07_Schwellwert.Value = DAT.A.M3DCABprojekt[0].intSchwellwert;
                tbx3_07_Schwellwert.Text = DAT.A.M3DCABprojekt[0].intSchwellwert + "";
                trb3_07_Differenzwert.Value = DAT.A.M3DCABprojekt[0].intDifferenzwert;
                tbx3_07_Differenzwert.Text = DAT.A.M3DCABprojekt[0].intDifferenzwert + "";
            }
            #endregion
            #region 2D-Fläche, Randkontur,
            else if (DAT.A.M3DCABprojekt[0].Projekttyp == 6 || DAT.A.M3DCABprojekt[0].Projekttyp == 5)
            {
            }
            #endregion

            // A step is restored only up to MaxStepCounter, and the previous step is set one
            // lower, e.g. step 4 gives LastStepCounter 3.
            if (M3D_Project.Step <= MaxStepCounter)
            {
                StepCounter = M3D_Project.Step;
                LastStepCounter = StepCounter - 1;
            }
        }

        /// <summary>
        /// Mirrors bit value 4 of RelaisWort into both laser check boxes: bit set gives unchecked,
        /// bit clear gives checked. DoErlaubt is false while this runs, so guarded handlers ignore
        /// the change.
        /// </summary>
        private void SetzeRelaisAnzeige()
        {
            DAT.M3DS_ITEMS.DoErlaubt = false;
            if ((DAT.A.RelaisWort & 4) == 4)
            {
                cbx3_04_LaserEinAus.Checked = cbx3_03_LaserEinAus.Checked = false;

            }
            else
            {
                cbx3_04_LaserEinAus.Checked = cbx3_03_LaserEinAus.Checked = true;
            }
            DAT.M3DS_ITEMS.DoErlaubt = true;
        }


        #region        ***   Helfer bei Eingabe eines Wertes   ***  
        /// <summary>
        /// Wertbereich von TextBox prüfen
        /// </summary>
        /// <param name="value">zu prüfender Wert</param>
        /// <returns>boolean</returns>
        private bool CheckValueLaserwert(int value)
        {
            // Accepts 0 to 250 inclusive, e.g. 250 passes and 251 fails.
            bool check = false;
            if (value >= 0 && (value <= 250))
                check = true;
            return check;
        }

        /// <summary>
        /// Bei geänderter Trackbar
        /// </summary>
        private void trb_Laser_ValueChanged(System.Object sender, System.EventArgs e)
        {
            // Value - Methode beachtet auch die Maus-Radbewegung 
            if (DAT.M3DS_ITEMS.DoErlaubt == true)
            {
                // DoErlaubt auf false wegen Endlosschleife
                DAT.M3DS_ITEMS.DoErlaubt = false;
                // The trackbar works in tenths: a value of 125 passes 12.5 to DoubleInString1 for
                // both text boxes and sends 125 to the port. A value outside 0..250 is neither
                // shown nor sent.
                TrackBar myTB = sender as TrackBar;
                int wert = myTB.Value;
                if (CheckValueLaserwert(wert))
                {
                    tbx3_03_Laser.Text = tbx3_06_Laser.Text = KOSY_UTILS.StringUtils.DoubleInString1(wert / 10.0);
                    SetLaser(wert);
                }
                DAT.M3DS_ITEMS.DoErlaubt = true;
            }
        }

        /// <summary>
        /// Übergabe des Wertes aus der Textbox in die Trackbar
        /// </summary>
        private void tbx_Laser_Leave(System.Object sender, System.EventArgs e)
        {
            // Reads the text, scales it by ten and rounds with Convert.ToInt32, e.g. "12.5" gives
            // 125. A value outside 0..250, such as "25.1" giving 251, shows a message and returns
            // the selection and focus to the box.
            double dbl = 0;
            TextBox myTB = sender as TextBox;
            dbl = mySU.StringToDouble(myTB.Text);
            int wert = Convert.ToInt32(dbl * 10);
            if (CheckValueLaserwert(wert))
            {
                trb3_03_Laser.Value = trb3_06_Laser.Value = wert;
                SetLaser(wert);
            }
            else
            {
                MessageBox.Show("Eingabe unzulässig!");
                myTB .SelectAll();
                myTB .Focus();
            }
        }

        /// <summary>
        /// Eingabe der Textbox prüfen
        /// </summary>
        private void tbx_Laser_KeyDown(System.Object sender, System.Windows.Forms.KeyEventArgs e)
        {
            KOSY_UTILS.KeyboardUtils.NurZahlUndPunkt(sender, e);
        }

        /// <summary>
        /// Begin der Bewegung der Trackbar
        /// </summary>
        private void trb_Laser_MouseDown(System.Object sender, System.Windows.Forms.MouseEventArgs e)
        {
            // Value - Methode im ValueChange beachtet auch die Maus-Radbewegung wird deshalb von der Ablaufsteuerung verwendet
            DAT.M3DS_ITEMS.DoErlaubt = false;
        }


        /// <summary>
        /// Ende der Bewegung der Trackbar
        /// </summary>
        private void trb_Laser_MouseUp(System.Object sender, System.Windows.Forms.MouseEventArgs e)
        {
            // Applies the final drag value to both text boxes and both trackbars with DoErlaubt
            // false, so the code-driven Value changes do not re-enter ValueChanged, and sends it
            // once. DoErlaubt is true again in both branches, which ends the suppression that
            // MouseDown started.
            TrackBar myTB = sender as TrackBar;
            int wert = myTB.Value;
            if (CheckValueLaserwert(wert))
            {
                DAT.M3DS_ITEMS.DoErlaubt = false;
                tbx3_03_Laser.Text = tbx3_06_Laser.Text = KOSY_UTILS.StringUtils.DoubleInString1(wert / 10.0);
                trb3_03_Laser.Value = trb3_06_Laser.Value = wert;
                SetLaser(wert);
            }
            else
            {
                MessageBox.Show("Eingabe unzulässig!");
            }
            DAT.M3DS_ITEMS.DoErlaubt = true;
        }
        #endregion

        #region bedienungsfreundliche WebCamEinstellungen
        /// <summary>
        /// Works only when InitKamera found a device. It closes any running source and opens the
        /// device at Index in videosources.
        /// </summary>
        private void StarteKamera(int Index)
        {
            int i = -1;

            if (KameraGefunden)
            {
                CloseVideoSource();
                videoSource = new VideoCaptureDevice(videosources[Index].MonikerString);

                try
                {
                    if (videoSource.VideoCapabilities.Length > 0)
                    {
                        // highestSolution holds "width;index", and only its width part is
                        // compared. Widths 640, 1280 and 800 leave i = 1; on equal widths the
                        // first one stays.
                        string highestSolution = "0;0";
                        for (int x = 0; x < videoSource.VideoCapabilities.Length; x++)
                        {
                            if (videoSource.VideoCapabilities[x].FrameSize.Width > Convert.ToInt32(highestSolution.Split(';')[0]))
                            {
                                highestSolution = videoSource.VideoCapabilities[x].FrameSize.Width.ToString() + ";" + x.ToString();
                                i = x;
                            }
                        }
                        // die höchste Bildauflösung verwenden
                        videoSource.VideoResolution = videoSource.VideoCapabilities[i];
                    }
                }
                catch { }
                finally
                {
                    // NewFrame-Ereignishandler für die Kamera festlegen
                    videoSource.NewFrame += new NewFrameEventHandler(videoSource_NewFrame);
                    // The finally block attaches the frame handler and starts capture even if
                    // choosing the resolution threw, which the empty catch swallows.
                    videoSource.Start();
                }
            }
        }
        #endregion

        /// <summary>
        /// Empfang des Kamerapufferimages
        /// </summary>
        private void videoSource_NewFrame(object sender, NewFrameEventArgs eventArgs)
        {
            // The frame is cloned so the image stays available after the event returns; the
            // previous live image is kept aside so it can be freed later.
            Image altesBild = DAT.M3DS_ITEMS.imgLiveBild;
            DAT.M3DS_ITEMS.imgLiveBild = (Bitmap)eventArgs.Frame.Clone();
            if (DAT.M3DS_ITEMS.imgLiveBild != null)
            {
                // Routes the frame by project type and StepCounter. Step 1 uses pbxBE1_01 for
                // every type; type 3/4 step 8 and type 5/6 step 3 use pbxBE1_07. Steps without a
                // case keep the frame in imgLiveBild without showing it.
                if (DAT.A.M3DCABprojekt[0].Projekttyp == 1)
                {
                    switch (StepCounter)
                    {
                        case 1:
                            pbxBE1_01_LiveBild.BackgroundImage = DAT.M3DS_ITEMS.imgLiveBild;
                            break;
                        case 2:
                            pbxBF1_02_LiveBild.BackgroundImage = DAT.M3DS_ITEMS.imgLiveBild;
                            break;
                        case 3:
                            pbxBF1_03_LiveBild.BackgroundImage = DAT.M3DS_ITEMS.imgLiveBild;
                            break;
                        case 4:
                            pbxBF1_04_LiveBild.BackgroundImage = DAT.M3DS_ITEMS.imgLiveBild;
                            break;
                        case 5:
                            pbxBF1_05_LiveBild.BackgroundImage = DAT.M3DS_ITEMS.imgLiveBild;
                            break;
                    }
                }
                else if (DAT.A.M3DCABprojekt[0].Projekttyp == 3 || DAT.A.M3DCABprojekt[0].Projekttyp == 4)
                {
                    switch (StepCounter)
                    {
                        case 1:
                            pbxBE1_01_LiveBild.BackgroundImage = DAT.M3DS_ITEMS.imgLiveBild;
                            break;
                        case 2:
                            pbxBF3_02_LiveBild.BackgroundImage = DAT.M3DS_ITEMS.imgLiveBild;
                            break;
                        case 3:
                            pbxBF3_03_LiveBild.BackgroundImage = DAT.M3DS_ITEMS.imgLiveBild;
                            break;
                        case 4:
                            pbxBF3_04_LiveBild.BackgroundImage = DAT.M3DS_ITEMS.imgLiveBild;
                            break;
                        case 5:
                            pbxBF3_05_LiveBild.BackgroundImage = DAT.M3DS_ITEMS.imgLiveBild;
                            break;
                        case 6:
                            pbxBF3_06_LiveBild.BackgroundImage = DAT.M3DS_ITEMS.imgLiveBild;
                            break;
                        case 8:
                            pbxBE1_07_LiveBild.BackgroundImage = DAT.M3DS_ITEMS.imgLiveBild;
                            break;
                    }
                }
                else if (DAT.A.M3DCABprojekt[0].Projekttyp == 5 || DAT.A.M3DCABprojekt[0].Projekttyp == 6)
                {
                    switch (StepCounter)
                    {
                        case 1:
                            pbxBE1_01_LiveBild.BackgroundImage = DAT.M3DS_ITEMS.imgLiveBild;
                            break;
                        case 2:
                            pbxBF5_02_LiveBild.BackgroundImage = DAT.M3DS_ITEMS.imgLiveBild;
                            break;
                        case 3:
                            pbxBE1_07_LiveBild.BackgroundImage = DAT.M3DS_ITEMS.imgLiveBild;
                            break;

                    }
                }
            }
            // The previous frame is released on the UI thread, unless a snapshot or a picture box
            // still holds it.
            if (altesBild == null) return;
            // BeginInvoke runs the check and Dispose on the UI thread, so a frame that is still
            // displayed or taken as a snapshot is not freed. If the form has no handle,
            // BeginInvoke throws InvalidOperationException, which is caught, and the old frame is
            // then not disposed here.
            try { BeginInvoke(new MethodInvoker(delegate { if (!BildGehalten(altesBild, this)) altesBild.Dispose(); })); }
            catch (InvalidOperationException) { }
        }

        /// <summary>
        /// Searches depth-first through ctl and all child controls. It returns true when bild is
        /// imgObjektOhneLinien or any control's BackgroundImage; the Image property of picture
        /// boxes is not checked.
        /// </summary>
        private static bool BildGehalten(Image bild, Control ctl)
        {
            if (bild == DAT.M3DS_ITEMS.imgObjektOhneLinien || bild == ctl.BackgroundImage) return true;
            foreach (Control c in ctl.Controls) if (BildGehalten(bild, c)) return true;
            return false;
        }

        /// <summary>
        /// Ausbau der Kameravorrichtung
        /// </summary>
        private void frmWebCam_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Stops and releases the capture device when the form closes.
            CloseVideoSource();
        }

        /// <summary>
        /// Image-Format des Bildes festlegen
        /// </summary>
        private static ImageFormat GetImageFormat(int filterIndex)
        {
            // Maps a 1-based filter index: 1 Jpeg, 2 Bmp, 3 Gif, 4 Png. Any other index also gives
            // Png.
            if (filterIndex == 1) { return ImageFormat.Jpeg; }
            else if (filterIndex == 2) { return ImageFormat.Bmp; }
            else if (filterIndex == 3) { return ImageFormat.Gif; }
            else if (filterIndex == 4) { return ImageFormat.Png; }
            else { return ImageFormat.Png; }
        }
        /// <summary>
        /// Dateiname festlegen
        /// </summary>
        private static string ValidateFileName(string fileName, ImageFormat format)
        {
            // Makes the extension match the format, e.g. "C:\a\bild.bmp" with Png becomes
            // "C:\a\bild.png". A matching extension, compared case-insensitively, keeps the name
            // unchanged, and so does a format outside these four.
            string newExt = null;

            if (format == ImageFormat.Jpeg) { newExt = ".jpg"; }
            else if (format == ImageFormat.Bmp) { newExt = ".bmp"; }
            else if (format == ImageFormat.Png) { newExt = ".png"; }
            else if (format == ImageFormat.Gif) { newExt = ".gif"; }
            else { return fileName; }

            string curExt = Path.GetExtension(fileName);
            if (curExt.Equals(newExt, StringComparison.OrdinalIgnoreCase)) { return fileName; }

            // special case of jpeg
            if (format == ImageFormat.Jpeg)
            {
                // For Jpeg, every extension in the ';'-separated JpegExtensions list counts as
                // matching, so such a name is kept.
                foreach (string ext in JpegExtensions.Split(';'))
                {
                    if (curExt.Equals(ext, StringComparison.OrdinalIgnoreCase)) { return fileName; }
                }
            }

            // change extension
            return Path.Combine(Path.GetDirectoryName(fileName), Path.GetFileNameWithoutExtension(fileName) + newExt);
        }

        /// <summary>
        /// Lists the video input devices and fills both camera combo boxes with the same names. It
        /// selects the saved DAT.A.IndexKamera when it is below the device count, otherwise entry
        /// 0.
        /// </summary>
        private void InitKamera()
        {
            try
            {
                videosources = new FilterInfoCollection(FilterCategory.VideoInputDevice);
                cmb1_01_KameraAuswahl.Items.Clear();
                cmb3_06_KameraAuswahl.Items.Clear();
                // neue Einträge
                if (videosources.Count == 0) { throw new ApplicationException(); }

                KameraGefunden = true;

                foreach (FilterInfo videosource in videosources)
                {
                    cmb1_01_KameraAuswahl.Items.Add(videosource.Name);
                    cmb3_06_KameraAuswahl.Items.Add(videosource.Name);
                }
                // changedBySoftware is true only while the code sets the selections; finally
                // resets it whether or not a camera was found.
                changedBySoftware = true;
                if (DAT.A.IndexKamera < videosources.Count)
                {
                    cmb1_01_KameraAuswahl.SelectedIndex = DAT.A.IndexKamera;
                    cmb3_06_KameraAuswahl.SelectedIndex = DAT.A.IndexKamera;
                }
                else
                {
                    cmb1_01_KameraAuswahl.SelectedIndex = 0;
                    cmb3_06_KameraAuswahl.SelectedIndex = 0;
                }
            }
            catch (ApplicationException)
            {
                KameraGefunden = false;
                cmb1_01_KameraAuswahl.Items.Add((object)(Sprache_nccad.TexteNccad.GetText(10218)));
                cmb1_01_KameraAuswahl.SelectedIndex = 0;

                cmb3_06_KameraAuswahl.Items.Add((object)(Sprache_nccad.TexteNccad.GetText(10218)));
                cmb3_06_KameraAuswahl.SelectedIndex = 0;
            }
            finally { changedBySoftware = false; }
        }
        #endregion
        #region ***      Unterprogramme für den Schnittassistenten     ***
        /// <summary>
        /// Drehachse einarbeiten
        /// </summary>
        private void DrehAchseAnzeigen(int pixel)
        {
            // Moves the trackbar with DoErlaubt false so its handlers stay idle. It then turns the
            // flag back on, because ZeichneDrehAchse draws only when DoErlaubt is true.
            DAT.M3DS_ITEMS.DoErlaubt = false;
            trb1_03_Laserlinie.Value = pixel;
            DAT.M3DS_ITEMS.DoErlaubt = true;
            ZeichneDrehAchse();
            this.Update();
        }

        private void ZeichneDrehAchse()
        {
            // The flag is cleared while drawing, so nested calls from handlers return at once. Any
            // exception, for example GetPixel on a crosshair point outside InputImage, is
            // swallowed, and finally restores the flag.
            if (DAT.M3DS_ITEMS.DoErlaubt)
            {
                DAT.M3DS_ITEMS.DoErlaubt = false;
                try
                {
                    if (pbxBE1_03_Snapshot.BackgroundImage != null)
                    {
                        // Builds the picture with lines from the line-free base and both crosshair
                        // corners; LaserPunkt then takes the top-left corner.
                        DAT.M3DS_ITEMS.imgObjektMitLinien = myM3DsAF.ZeichneGrenzeBeide(DAT.M3DS_ITEMS.imgObjektOhneLinien, DAT.M3DS_ITEMS.HairCrossLinksOben.X, DAT.M3DS_ITEMS.HairCrossLinksOben.Y, DAT.M3DS_ITEMS.HairCrossRechtsUnten.X, DAT.M3DS_ITEMS.HairCrossRechtsUnten.Y);
                        Bitmap bmp = (Bitmap)DAT.M3DS_ITEMS.InputImage;
                        Color color = bmp.GetPixel(DAT.M3DS_ITEMS.HairCrossLinksOben.X, DAT.M3DS_ITEMS.HairCrossLinksOben.Y);
                        DAT.M3DS_ITEMS.LaserPunkt = DAT.M3DS_ITEMS.HairCrossLinksOben;
                   }
                    this.Update();
                }
                catch { }
                finally { DAT.M3DS_ITEMS.DoErlaubt = true; }
            }
       }

        #endregion

        /// <summary>
        /// Disposes the designer component container only on explicit disposal, then lets the base
        /// form release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
