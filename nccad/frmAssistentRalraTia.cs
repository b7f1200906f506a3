/*
 * Runs a step-by-step assistant for camera-based laser-line scanning, with one page sequence per
 * scan method. The constructor builds lookup tables that map a method index to its guidance panels
 * and tab pages, and the Load handler starts the camera and picks the method-3 or method-5 display
 * from the project type. For method 3, the user first locates the 0° rotation axis and a 45°
 * reference line in a snapshot, which gives a length-per-pixel factor. The user then loads an
 * image, frames the usable region with four trackbars, and runs the evaluation, which extracts,
 * filters, de-duplicates and saves a contour. All results pass through the shared DAT.A and
 * DAT.M3DS_ITEMS state, and the DoErlaubt flag suppresses frame redraws while trackbars are being
 * changed in code.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Imaging;
using AForge;
using AForge.Video;
using AForge.Video.DirectShow;
using KOSY_UTILS;
using DEV_UTILS;
using STRUDAT;
using MISC;
using OUTM;
using KOSY_MOVE;
using INI_FILE_HANDLING;

namespace nccad
{
    public partial class frmAssistentRalraTia : System.Windows.Forms.Form
    {

        /// <summary>
        /// Holds the target path of the last saved image; SpeichereObjektbild_Meth3 puts it in its
        /// success message.
        /// </summary>
        private string SpeicherPfadDatei = "";
        private string PictureNameDefault = "picture";
        private string PictureNameCurrent = "";
        private string Timestamp = "";



        private int maxAnzahlBilder = 0;
        private int BildZaehler = 0;

        /// <summary>
        /// Load starts the camera only when this is true.
        /// </summary>
        private bool KameraGefunden = false;

        private double BildWinkel = 0;


        /// <summary>
        /// Index of the current assistant step; Load passes it to the display setters and only
        /// connects to the machine when it is not zero.
        /// </summary>
        public int StepCounter = 0;
        private int MaxStepCounter = 7;  // Anzahl Assistenten-Schritte

        private bool Abbrechen = false;

        private bool MaschineSteuernErlaubt = false;

        /// <summary>
        /// Receives the error status from NC block execution (by ref) and from VerbindungHerstellen
        /// (as out).
        /// </summary>
        private int ErrorCode = 0;



        /// <summary>
        /// These instances are taken from frmMaster when the form object is created, so frmMaster
        /// must have set them up before this form is constructed.
        /// </summary>
        private Move_Kosy myKosyMove = frmMaster.myMoveKosy;
        private OutCOM myOutCOM = frmMaster.myOutCOM;
        private StringUtils mySU = frmMaster.myStrUtls;

        private KeyboardUtils myKU = new KeyboardUtils();

        /// <summary>
        /// Supplies the image analysis used below: axis search, line and frame drawing, contour
        /// search and contour transforms.
        /// </summary>
        private M3Dscan_AnalyseFunktionen myM3DsAF = new M3Dscan_AnalyseFunktionen();

        /// <summary>
        /// AForge DirectShow capture device and the list of available video inputs for the camera
        /// preview.
        /// </summary>
        private VideoCaptureDevice videoSource = null;
        private FilterInfoCollection videosources;

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// ProjektGeladen tells Load whether to copy settings from the first project entry and
        /// whether to reconnect to the machine.
        /// </summary>
        public frmAssistentRalraTia(bool ProjektGeladen)
        {
            myProjektGeladen = ProjektGeladen;

            
            // Must run before the arrays below are filled, because they hold references to
            // designer-created controls that would otherwise still be null.
            InitializeComponent();


            // Brings the axis factors into line before any machine move can be made from this
            // form.
            MiscUtils.AbgleichAchsfaktoren();

            int screenheight = Screen.PrimaryScreen.WorkingArea.Height;
            int screenWidth = Screen.PrimaryScreen.WorkingArea.Width;

            this.Size = new System.Drawing.Size(800, 700);
            // Places the fixed 800×700 window 20 px from the top and right edges of the primary
            // working area; with a working width of 1920 the left edge lands at 1100.
            int xPos = screenWidth - this.Width - 20;
            int yPos = 20;
            this.Location = new Point(xPos, yPos);

            myNcDI = frmMaster.myNcDI;

            // Placeholder that takes slot 0, so that array indices 1 to 6 match the scan method
            // numbers; it is never added to the form.
            System.Windows.Forms.RadioButton naRBtn = new System.Windows.Forms.RadioButton();

            System.Windows.Forms.RadioButton[] rbtn = new System.Windows.Forms.RadioButton[7]
            {
                naRBtn
                ,
                rbtn0_00_1_3DKoerper
                ,
                rbtn0_00_2_Oberflaeche
                , 
                rbtn0_00_3_SchnittRotieren
                , 
                rbtn0_00_4_SchnittLinear
                ,
                rbtn0_00_5_2DFlaeche
                ,
                rbtn0_00_6_Randkontur
            };

            rbtnScanMethode = rbtn;


            // Jagged table indexed by method number, where each inner array lists that method's
            // guidance panels in step order. Only slots 1, 3 and 5 are filled; the others stay
            // null.
            pnlAnzeigeBenutzerFuehrung = new System.Windows.Forms.Panel[7][];



            Panel[][] tmpPanelAnzeigeBenutzerFuehrung = pnlAnzeigeBenutzerFuehrung;

            // Method 1 has eight steps (0–7), which matches MaxStepCounter; the first two panels
            // and the last are shared with the other methods.
            tmpPanelAnzeigeBenutzerFuehrung[1] = new System.Windows.Forms.Panel[8] 
            { 
                pnlBF0_00_RalraTiaMethode
                ,
                pnlBF1_01_SystemEinrichten
                ,
                pnlBF1_02_ScanVorbereitung
                ,
                pnlBF1_03_ScanVorbereitungAblauf
                ,
                pnlBF1_04_SnapshotModus
                ,
                pnlBF1_05_ScanAutomatisch
                ,
                pnlBF1_06_ScanAuswertung
                ,
                pnlBF1_07_WeiteresVorgehen
            };

            // Method 3 uses nine panels, so its step index runs from 0 to 8.
            tmpPanelAnzeigeBenutzerFuehrung[3] = new System.Windows.Forms.Panel[9] 
            { 
                pnlBF0_00_RalraTiaMethode
                ,
                pnlBF1_01_SystemEinrichten
                ,
                pnlBF3_02_JustageBild
                ,
                pnlBF3_03_JustageWinkel
                ,
                pnlBF3_04_ScanVorbereitung
                ,
                pnlBF3_05_ScanVorbereitung
                ,
                pnlBF3_06_ScanVorbereitung
                ,
                pnlBF3_07_ScanAuswertung
                ,
                pnlBF1_07_WeiteresVorgehen
            };

            // Method 5 is a short four-step sequence that reuses the shared first, second and last
            // panels.
            tmpPanelAnzeigeBenutzerFuehrung[5] = new System.Windows.Forms.Panel[4]
             { 
                pnlBF0_00_RalraTiaMethode
                ,
                pnlBF1_01_SystemEinrichten
                ,
                pnlBF5_02_JustageBild
                ,
                pnlBF1_07_WeiteresVorgehen
             };


            PosBF = pnlHauptPanel.Location;
            // Preallocates an 800×600 live-image buffer in the shared scan state.
            DAT.M3DS_ITEMS.imgLiveBild = new System.Drawing.Bitmap(800, 600);


            // Parallel table of tab pages per method. Only methods 3 and 5 have entries, and their
            // lengths match the panel tables above.
            myTabpagesAssistent = new System.Windows.Forms.TabPage[7][];

            TabPage[][] tmpTabpagesAssistent = myTabpagesAssistent;

            tmpTabpagesAssistent[3] = new System.Windows.Forms.TabPage[9] 
            { 
                tbp0_00_Methode
                ,
                tbp1_01
                ,
                tbp3_02
                ,
                tbp3_03
                ,
                tbp3_04
                ,
                tbp3_05
                ,
                tbp3_06
                ,
                tbp3_07
                ,
                tbp1_07
            };

            tmpTabpagesAssistent[5] = new System.Windows.Forms.TabPage[4] 
            { 
                tbp0_00_Methode
                ,
                tbp1_01
                ,
                tbp5_02
                ,
                tbp1_07
            };

            // 255 sets all eight bits of the relay word.
            DAT.A.RelaisWort = 255;
        }

        private void frmAssistentRalraTia_Load(object sender, EventArgs e)
        {

            // ORs the No3DscanCom bit into the device flags and leaves the other bits as they are.
            DAT.A.CustSet.DevFlag = DAT.A.CustSet.DevFlag | Convert.ToInt32(DevFlagsEnum.DevFlags.No3DscanCom);

            InitKamera();

            InitControls();


            // Project data is applied before SetzeTexte and before the camera starts, so both see
            // the loaded settings.
            if (myProjektGeladen == true)
            {
                ProjektdatenSetzen(DAT.A.M3DCABprojekt[0]);
            }

            SetzeTexte();

            if (KameraGefunden == true)
            {
                StarteKamera(DAT.A.IndexKamera);
            }


            // Copies the checkbox states into fields; Cplus45 and Cminus45 only send NC blocks
            // when MCSaktiv is true.
            MCSaktiv = cbx0_00_MCSaktiv.Checked;
            KameraAktiv = cbx0_00_KameraAktiv.Checked;

            // Both section-curve project types open the method-3 display, and edge capture and
            // surface projects open method 5. Other project types skip both calls.
            if (DAT.A.M3DCABprojekt[0].Projekttyp == Convert.ToInt32(BaseFunctions.ProjektTypEnum.ProjektTyp.Mess3DSchnittKurve) || DAT.A.M3DCABprojekt[0].Projekttyp == Convert.ToInt32(BaseFunctions.ProjektTypEnum.ProjektTyp.Mess3DSchnittGerade))
            {
                SetzeAnzeige_Methode3(StepCounter);
            }
            else if (DAT.A.M3DCABprojekt[0].Projekttyp == Convert.ToInt32(BaseFunctions.ProjektTypEnum.ProjektTyp.CamBamRanderfassung) || DAT.A.M3DCABprojekt[0].Projekttyp == Convert.ToInt32(BaseFunctions.ProjektTypEnum.ProjektTyp.Mess3DOberflaeche))
            {
                SetzeAnzeige_Methode5(StepCounter);
            }


            // A machine connection is only made when the wizard starts beyond step 0 with a
            // project loaded.
            if (StepCounter != 0)
            {
                if (myProjektGeladen == true)
                {
                    VerbindungHerstellen(out ErrorCode);
                }
            }

            SetzeAssistentAnzeige(StepCounter);
        }

        #region DrehWinkelSnapshots

        /// <summary>
        /// Draws the vertical axis only when the column lies inside the picture box's current
        /// background image. Out-of-range columns leave the image unchanged, and the picture box
        /// must already have a background image.
        /// </summary>
        private void ZeichneAchseVertikalMeth3(int posHorizontal, PictureBox Picbox)
        {
            if (posHorizontal >= 0 && posHorizontal < Picbox.BackgroundImage.Width)
            {
                DAT.M3DS_ITEMS.imgObjektMitLinien = myM3DsAF.ZeichneAchseVertikal(DAT.M3DS_ITEMS.imgObjektOhneLinien, posHorizontal, 3);
                Picbox.BackgroundImage = DAT.M3DS_ITEMS.imgObjektMitLinien;
            }

        }


        // Methode3
        private void Ref0suchenMeth3()
        {
            // Picks a line colour that contrasts with the laser (yellow on a red laser, otherwise
            // red), finds the laser column as the rotation axis, and accepts it only if it lies
            // more than 25 px from either edge. For an 800 px image that means columns 26 to 774.
            if (DAT.M3DS_ITEMS.imgObjektOhneLinien != null)
            {
                System.Drawing.Color farbeLinie;

                if (DAT.A.M3DCABprojekt[0].LaserFarbe == System.Drawing.Color.Red)
                {
                    farbeLinie = System.Drawing.Color.Yellow;
                }
                else
                {
                    farbeLinie = System.Drawing.Color.Red;
                }


                DAT.M3DS_ITEMS.pixDrehachseTemp = myM3DsAF.SucheAchse(DAT.M3DS_ITEMS.imgObjektOhneLinien, DAT.A.M3DCABprojekt[0].LaserFarbe);

                if (DAT.M3DS_ITEMS.pixDrehachseTemp > 25 && DAT.M3DS_ITEMS.pixDrehachseTemp < DAT.M3DS_ITEMS.imgObjektOhneLinien.Width - 25)
                {
                    DAT.M3DS_ITEMS.imgObjektMitLinien = myM3DsAF.ZeichneAchseVertikal(DAT.M3DS_ITEMS.imgObjektOhneLinien, DAT.M3DS_ITEMS.pixDrehachseTemp, 3, farbeLinie);
                    pbxBE3_04_Snapshot.BackgroundImage = DAT.M3DS_ITEMS.imgObjektMitLinien;

                    trb3_04_Laserlinie.Value = DAT.M3DS_ITEMS.pixDrehachseTemp;
                }
                else
                {
                    // A rejected result is stored as 0, which Ref0zuweisenMeth3 treats as "no
                    // axis".
                    DAT.M3DS_ITEMS.pixDrehachseTemp = 0;
                    MessageBox.Show(Sprache_nccad.TexteNccad.GetText(10288), Sprache_nccad.TexteNccad.GetText(10289), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
            else
                MessageBox.Show("Es ist kein Objektbild vorhanden!\r\nSnapshot erstellt/Bild geladen?", "Kein Objektbild", MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        /// <summary>
        /// Same search as Ref0suchenMeth3, but the column found is the laser line at the 45°
        /// position and is stored in the 45° fields and trackbar.
        /// </summary>
        private void Ref45suchenMeth3()
        {
            if (DAT.M3DS_ITEMS.imgObjektOhneLinien != null)
            {
                System.Drawing.Color farbeLinie;

                if (DAT.A.M3DCABprojekt[0].LaserFarbe == System.Drawing.Color.Red)
                {
                    farbeLinie = System.Drawing.Color.Yellow;
                }
                else
                {
                    farbeLinie = System.Drawing.Color.Red;
                }

                DAT.M3DS_ITEMS.pixAbstand45gradTemp = myM3DsAF.SucheAchse(DAT.M3DS_ITEMS.imgObjektOhneLinien, DAT.A.M3DCABprojekt[0].LaserFarbe);

                if (DAT.M3DS_ITEMS.pixAbstand45gradTemp > 25 && DAT.M3DS_ITEMS.pixAbstand45gradTemp < DAT.M3DS_ITEMS.imgObjektOhneLinien.Width - 25)
                {
                    DAT.M3DS_ITEMS.imgObjektMitLinien = myM3DsAF.ZeichneAchseVertikal(DAT.M3DS_ITEMS.imgObjektOhneLinien, DAT.M3DS_ITEMS.pixAbstand45gradTemp, 3, farbeLinie);
                    pbxBE3_05_Snapshot.BackgroundImage = DAT.M3DS_ITEMS.imgObjektMitLinien;

                    trb3_05_Laserlinie.Value = DAT.M3DS_ITEMS.pixAbstand45gradTemp;
                }
                else
                {
                    DAT.M3DS_ITEMS.pixAbstand45gradTemp = 0;
                    MessageBox.Show(Sprache_nccad.TexteNccad.GetText(10290), Sprache_nccad.TexteNccad.GetText(10291), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
            else
                MessageBox.Show("Es ist kein Objektbild vorhanden!\r\nSnapshot erstellt/Bild geladen?", "Kein Objektbild", MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        /// <summary>
        /// The trackbar value wins over the automatic search, so the user can correct the axis
        /// before it is stored. Only a column above 0 is accepted as the 0° reference.
        /// </summary>
        private void Ref0zuweisenMeth3()
        {
            DAT.A.M3DCABprojekt[0].ReferenzRadius = (float)mySU.StringToDouble(tbx3_04_ReferenzRadius.Text);

            DAT.M3DS_ITEMS.pixDrehachseTemp = trb3_04_Laserlinie.Value;


            if (DAT.M3DS_ITEMS.pixDrehachseTemp > 0)
            {
                DAT.A.M3DCABprojekt[0].pix0gradReferenz = DAT.M3DS_ITEMS.pixDrehachseTemp;

                SpeichereReferenzBild(true, rbtn3_04_ReferenzSnapshot.Checked);
            }
            else
                MessageBox.Show(Sprache_nccad.TexteNccad.GetTextVar1(10292, DAT.M3DS_ITEMS.pixDrehachseTemp.ToString()), Sprache_nccad.TexteNccad.GetText(10293), MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        /// <summary>
        /// Turns the 45° line position into a positive pixel distance from the 0° axis, measured
        /// toward the side the laser sits on.
        /// </summary>
        private void Ref45zuweisenMeth3()
        {
            DAT.A.M3DCABprojekt[0].ReferenzRadius = (float)mySU.StringToDouble(tbx3_04_ReferenzRadius.Text);

            if (DAT.A.M3DCABprojekt[0].LaserPositionRechts == true)
            {
                DAT.M3DS_ITEMS.pixAbstand45gradTemp = trb3_05_Laserlinie.Value - DAT.A.M3DCABprojekt[0].pix0gradReferenz;
            }
            else
            {
                DAT.M3DS_ITEMS.pixAbstand45gradTemp = DAT.A.M3DCABprojekt[0].pix0gradReferenz - trb3_05_Laserlinie.Value;
            }

            if (DAT.M3DS_ITEMS.pixAbstand45gradTemp > 0)
            {
                DAT.A.M3DCABprojekt[0].pix45gradReferenz = DAT.M3DS_ITEMS.pixAbstand45gradTemp;
                // Radius per pixel becomes the scale for both axes. For example, radius 20 with
                // axis at 400 and the 45° line at 500 (laser right) gives 100 px and a factor of
                // 0.2. The same line with the laser on the left gives −100 and is rejected.
                DAT.M3DS_ITEMS.ReferenzFaktorX = DAT.A.M3DCABprojekt[0].ReferenzRadius / DAT.A.M3DCABprojekt[0].pix45gradReferenz;
                DAT.M3DS_ITEMS.ReferenzFaktorY = DAT.M3DS_ITEMS.ReferenzFaktorX;

                // Snapshot speichern (macht nur Sinn bei Positionsscan)
                SpeichereReferenzBild(false, rbtn3_04_ReferenzSnapshot.Checked);
            }
            else
                MessageBox.Show(Sprache_nccad.TexteNccad.GetTextVar1(10294, DAT.M3DS_ITEMS.pixAbstand45gradTemp.ToString()), Sprache_nccad.TexteNccad.GetText(10295), MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }


        /// <summary>
        /// Parameterless variant that sizes the horizontal frame trackbars and both laser-line
        /// trackbars from the stored object image. It only computes the vertical maximum and leaves
        /// the vertical trackbars' maxima as they are; imgObjektOhneLinien must be non-null.
        /// </summary>
        private void SetzeParameterTrackbarMeth3()  // bei Methode3
        {
            DAT.M3DS_ITEMS.InputTrackBarMaximumHorizontal = DAT.M3DS_ITEMS.imgObjektOhneLinien.Width - 1;
            trb3_07_Oben.Maximum = DAT.M3DS_ITEMS.InputTrackBarMaximumHorizontal;
            trb3_07_Unten.Maximum = DAT.M3DS_ITEMS.InputTrackBarMaximumHorizontal;

            DAT.M3DS_ITEMS.InputTrackBarMaximumVertikal = DAT.M3DS_ITEMS.imgObjektOhneLinien.Height - 1;

            trb3_07_Oben.Value = 1;
            trb3_07_Links.Value = trb3_07_Links.Maximum;
            trb3_07_Unten.Value = trb3_07_Unten.Maximum;
            trb3_07_Rechts.Value = 1;

            trb3_04_Laserlinie.Maximum = DAT.M3DS_ITEMS.InputTrackBarMaximumHorizontal;
            trb3_05_Laserlinie.Maximum = DAT.M3DS_ITEMS.InputTrackBarMaximumHorizontal;
        }


        // Methode3
        private void SpeichereObjektbild_Meth3()
        {
            // Saves only when an object image exists, marks the project as having one contour, and
            // on success shows the saved image and its path.
            if (DAT.M3DS_ITEMS.imgObjektOhneLinien != null)
            {
                DAT.A.M3DCABprojekt[0].AnzahlKonturen = 1;
                if (SpeichereBild() == true)
                {
                    pbxBE3_07_AngepasstesBild.BackgroundImage = DAT.M3DS_ITEMS.imgObjektOhneLinien;
                    pbxBF3_07_AktuellesBild.BackgroundImage = DAT.M3DS_ITEMS.imgObjektOhneLinien;

                    MessageBox.Show(Sprache_nccad.TexteNccad.GetTextVar1(10296, SpeicherPfadDatei), Sprache_nccad.TexteNccad.GetText(10297), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
            else
            {
                MessageBox.Show(Sprache_nccad.TexteNccad.GetText(10298), Sprache_nccad.TexteNccad.GetText(10299), MessageBoxButtons.OK, MessageBoxIcon.Question);
            }
        }

        /// <summary>
        /// A threshold is valid only when it lies in 0–255 and is strictly above the stored
        /// difference value. With a difference value of 30, the valid range is 31–255.
        /// </summary>
        private bool CheckValueSchwellwert(int value)
        {
            bool ret = false;

            if (value >= 0 && value <= 255)
                if (value > DAT.A.M3DCABprojekt[0].intDifferenzwert) ret = true;

            return ret;
        }
 
        /// <summary>
        /// The mirror check to the one above: a difference value must lie in 0–255 and stay
        /// strictly below the stored threshold, so the two together keep Differenzwert &lt;
        /// Schwellwert.
        /// </summary>
        private bool CheckValueDifferenzwert(int value)
        {
            bool ret = false;
            if (value >= 0 && value <= 255)
            {
                if (value < DAT.A.M3DCABprojekt[0].intSchwellwert) ret = true;
            }

            return ret;
        }


        /// <summary>
        /// Redraws the crop frame from the four trackbars. DoErlaubt is cleared while drawing, so a
        /// call made during a redraw or during programmatic trackbar changes does nothing.
        /// </summary>
        private void ZeichneRahmen_Meth3()
        {
            try
            {
                if (DAT.M3DS_ITEMS.DoErlaubt == true)
                {
                    DAT.M3DS_ITEMS.DoErlaubt = false;
                    if (DAT.M3DS_ITEMS.imgObjektOhneLinien != null)
                    {
                        // The horizontal trackbars give X. The vertical trackbars' values are
                        // inverted with Maximum − Value because a vertical WinForms trackbar has
                        // its maximum at the top while image rows count downward. With a maximum
                        // of 599, a value of 574 gives row 25.
                        DAT.M3DS_ITEMS.HairCrossLinksOben.X = trb3_07_Oben.Value;
                        DAT.M3DS_ITEMS.HairCrossLinksOben.Y = trb3_07_Links.Maximum - trb3_07_Links.Value;

                        DAT.M3DS_ITEMS.HairCrossRechtsUnten.X = trb3_07_Unten.Value;
                        DAT.M3DS_ITEMS.HairCrossRechtsUnten.Y = trb3_07_Rechts.Maximum - trb3_07_Rechts.Value;

                        try
                        {
                            DAT.M3DS_ITEMS.imgObjektMitLinien = myM3DsAF.ZeichneGrenzeBeide(DAT.M3DS_ITEMS.imgObjektOhneLinien,
                                DAT.M3DS_ITEMS.HairCrossLinksOben.X,
                                DAT.M3DS_ITEMS.HairCrossLinksOben.Y,
                                DAT.M3DS_ITEMS.HairCrossRechtsUnten.X,
                                DAT.M3DS_ITEMS.HairCrossRechtsUnten.Y);
                        }
                        catch (Exception e)
                        {
                            MessageBox.Show(e.Message);
                        }

                        // If drawing threw, the message has been shown and the previous frame
                        // image is displayed again.
                        pbxBE3_07_AngepasstesBild.BackgroundImage = DAT.M3DS_ITEMS.imgObjektMitLinien;

                    }
                }

                this.Update();
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message);
            }
            finally
            {
                // Runs on every exit path, so the flag is always true when this method returns.
                DAT.M3DS_ITEMS.DoErlaubt = true;
            }
        }

        /// <summary>
        /// Besides warning, this blocks moving to the next step until an image is available.
        /// </summary>
        private void BildnichtVorhanden()
        {
            MessageBox.Show(Sprache_nccad.TexteNccad.GetText(10300), Sprache_nccad.TexteNccad.GetText(10301), MessageBoxButtons.OK, MessageBoxIcon.Hand);
            btnAssistentWeiter.Enabled = false;
        }


        /// <summary>
        /// Runs the method-3 evaluation: image check, axis check, parameter read, contour
        /// extraction, filtering, de-duplication and save.
        /// </summary>
        private void AuswertungStarten_Meth3()
        {

            if (DAT.M3DS_ITEMS.imgObjektOhneLinien != null)
            {

                // An axis at column 10 or less counts as not set, since the contour is measured
                // relative to it.
                if (DAT.A.M3DCABprojekt[0].pix0gradReferenz <= 10)
                {
                    MessageBox.Show(Sprache_nccad.TexteNccad.GetText(10302), Sprache_nccad.TexteNccad.GetText(10303), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
                else
                {

                    pbxBF3_07_AktuellesBild.BackgroundImage = DAT.M3DS_ITEMS.imgObjektOhneLinien;

                    // The two text boxes and the combo box must hold integer text; Convert.ToInt32
                    // throws otherwise.
                    DAT.A.M3DCABprojekt[0].intSchwellwert = Convert.ToInt32(tbx3_07_Schwellwert.Text);
                    DAT.A.M3DCABprojekt[0].intDifferenzwert = Convert.ToInt32(tbx3_07_Differenzwert.Text);
                    DAT.A.M3DCABprojekt[0].intReduktionsFaktor = Convert.ToInt32(cmb3_07_Reduktionsfaktor.Text);


                    ZeichneRahmen();


                    KonturErstellenEinzelbildMeth3Vers2();


                    // Thins the contour by the reduction factor before duplicate removal, so fewer
                    // points have to be compared.
                    DAT.A.Konturen = KonturenFiltern(DAT.A.Konturen, DAT.A.M3DCABprojekt[0].intReduktionsFaktor);

                    DoppeltePunktEntfernen(ref DAT.A.Konturen);

                    // A contour needs at least two points before it is saved and the end code is
                    // set to 1; otherwise nothing is saved and the end code keeps its value.
                    if (DAT.A.Konturen[0].Length >= 2)
                    {
                        SpeichereBildKonturen();

                        DAT.A.M3DCABendcode = 1;
                    }

                    pbxBE1_07_Auswertung.BackgroundImage = pbxBE3_07_AngepasstesBild.BackgroundImage;
                    
                    lbl3_07_BildVonBild.ForeColor = Color.Green;
                    lbl3_07_BildVonBild.Text = Sprache_nccad.TexteNccad.GetText(10304);
                }
            }
            else
            {
                BildnichtVorhanden();
            }
        }


        /// <summary>
        /// Shows a JPG open dialog and loads the chosen file as a new Bitmap. It returns true only
        /// if the user confirmed and loading succeeded. Cancel returns false silently, while a load
        /// error returns false with a message and a null image.
        /// </summary>
        private bool LadeBildAuswertung(out Image image)
        {
            bool ret = false;
            image = null;

            try
            {
                ofdInput.CheckFileExists = true;
                ofdInput.CheckPathExists = true;
                ofdInput.DefaultExt = "jpg";
                ofdInput.FileName = "*.jpg";
                ofdInput.Filter = Sprache_nccad.TexteNccad.GetText(10277);
                ofdInput.FilterIndex = 1;
                ofdInput.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.MyComputer);
                ofdInput.Multiselect = false;
                ofdInput.Title = Sprache_nccad.TexteNccad.GetText(10307);

                if (ofdInput.ShowDialog() == DialogResult.OK)
                {
                    DAT.M3DS_ITEMS.strScanBildReihePath = ofdInput.FileName;
                    image = new Bitmap(DAT.M3DS_ITEMS.strScanBildReihePath);

                    ret = true;
                }
            }
            catch (Exception e)
            {
                // The image is reset to null in the catch block so callers never see a partly
                // assigned out value.
                ret = false;
                image = null;
                MessageBox.Show(e.Message);
            }

            return ret;
        }
        /// <summary>
        /// Loads an evaluation image, scales it down when ScaleFactor is not 1, sizes the trackbars
        /// to it, makes it the shared object image and shows a starting frame.
        /// </summary>
        private void BildVerzeichnisWaehlenMeth3()
        {
            int imageHeight = 0;

            try
            {
                Image image;

                if (this.LadeBildAuswertung(out image) == true)
                {
                    btnAssistentWeiter.Enabled = true;

                    // Both dimensions are divided by the factor before scaling, so a factor of 2
                    // turns 1600×1200 into 800×600.
                    if (DAT.M3DS_ITEMS.ScaleFactor != 1)
                    {
                        DAT.M3DS_ITEMS.ScaleMaxWidth = image.Width / DAT.M3DS_ITEMS.ScaleFactor;
                        DAT.M3DS_ITEMS.ScaleMaxHeight = image.Height / DAT.M3DS_ITEMS.ScaleFactor;

                        image = myM3DsAF.ScaleImage(image, DAT.M3DS_ITEMS.ScaleMaxWidth, DAT.M3DS_ITEMS.ScaleMaxHeight);
                    }


                    imageHeight = image.Height;

                    // The trackbars have to match the final scaled size; otherwise a frame value
                    // could exceed the image.
                    SetzeParameterTrackbarMeth3(image);

                    pbxBF3_07_AktuellesBild.BackgroundImage = image;
                    pbxBE3_07_AngepasstesBild.BackgroundImage = image;

                    DAT.M3DS_ITEMS.imgObjektOhneLinien = image;

                    DAT.A.M3DCABprojekt[0].AnzahlKonturen = 1;

                    GrenzenAnzeigenMeth3();
                }
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message, "Sorry!", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// Resets the trackbar ranges to the object image, then places a default frame. Its left
        /// and right edges sit at half the axis column in from each side, and its top and bottom 25
        /// rows in from the edges.
        /// </summary>
        private void GrenzenAnzeigenMeth3()
        {
            if (DAT.M3DS_ITEMS.imgObjektOhneLinien != null)
            {
                SetzeParameterTrackbarMeth3(DAT.M3DS_ITEMS.imgObjektOhneLinien);

                // Blocks redraws while four values change, so the frame is drawn once at the end
                // instead of on every change.
                DAT.M3DS_ITEMS.DoErlaubt = false;


                if (DAT.A.M3DCABprojekt[0].LaserPositionRechts == true)
                {
                    // Example: width 800 (maximum 799) and axis 400 put the left edge at 200 and
                    // the right edge at 599. Height 600 (maximum 599) puts the top at row 25 and
                    // the bottom at row 574.
                    trb3_07_Oben.Value = DAT.A.M3DCABprojekt[0].pix0gradReferenz / 2;
                    trb3_07_Links.Value = trb3_07_Links.Maximum - 25;

                    trb3_07_Unten.Value = trb3_07_Unten.Maximum - DAT.A.M3DCABprojekt[0].pix0gradReferenz / 2;
                    trb3_07_Rechts.Value = 25;
                }
                else
                {
                    trb3_07_Oben.Value = DAT.A.M3DCABprojekt[0].pix0gradReferenz / 2;
                    trb3_07_Links.Value = trb3_07_Links.Maximum - 25;

                    trb3_07_Unten.Value = trb3_07_Unten.Maximum - DAT.A.M3DCABprojekt[0].pix0gradReferenz / 2;
                    trb3_07_Rechts.Value = 25;
                }

                DAT.M3DS_ITEMS.DoErlaubt = true;

                ZeichneRahmen_Meth3();
            }
            else
            {
                BildnichtVorhanden();
            }
        }

        /// <summary>
        /// Stores the frame in pixels using the same mapping as ZeichneRahmen_Meth3.
        /// KonturErstellenEinzelbildMeth3Vers2 reads these pixGrenze values, so they must be
        /// current before it runs.
        /// </summary>
        private void GrenzenFestlegenMeth3()
        {
            DAT.M3DS_ITEMS.pixGrenzeLinks = trb3_07_Oben.Value;
            DAT.M3DS_ITEMS.pixGrenzeOben = trb3_07_Links.Maximum - trb3_07_Links.Value;

            DAT.M3DS_ITEMS.pixGrenzeRechts = trb3_07_Unten.Value;
            DAT.M3DS_ITEMS.pixGrenzeUnten = trb3_07_Rechts.Maximum - trb3_07_Rechts.Value;
        }

        /// <summary>
        /// Extracts a single contour from the object image inside the stored frame, then moves it
        /// into the measuring coordinate system. The steps are: measure relative to the axis, draw,
        /// shift vertically, set every angle to 0 and apply the scale factor.
        /// </summary>
        private void KonturErstellenEinzelbildMeth3Vers2()
        {
            string uebergabeDateiname = "";
            float objektWinkel = 0;

            Point coordLinksOben = new Point(DAT.M3DS_ITEMS.pixGrenzeLinks, DAT.M3DS_ITEMS.pixGrenzeOben);
            Point coordRechtsUnten = new Point(DAT.M3DS_ITEMS.pixGrenzeRechts, DAT.M3DS_ITEMS.pixGrenzeUnten);

            int bildMaxhoehe = 0;

            try
            {
                objektWinkel = 0;


                // Reduces the shared contour list to a single contour, so results from an earlier
                // multi-contour run are dropped.
                Array.Resize<DAT.A.CONTOURPOINT[]>(ref DAT.A.Konturen, 1);

                if (DAT.M3DS_ITEMS.imgObjektOhneLinien != null)
                {
                    bildMaxhoehe = DAT.M3DS_ITEMS.imgObjektOhneLinien.Height;

                    Array.Resize<DAT.A.CONTOURPOINT>(ref DAT.A.Konturen[0], bildMaxhoehe);

                    pbxBF3_07_AktuellesBild.BackgroundImage = DAT.M3DS_ITEMS.imgObjektOhneLinien;
                    // Keeps only laser pixels inside the frame that satisfy the threshold and
                    // difference value, and replaces the contour array with the result.
                    DAT.A.Konturen[0] = myM3DsAF.SucheKonturPunkteVersion2(DAT.M3DS_ITEMS.imgObjektOhneLinien, DAT.A.M3DCABprojekt[0].LaserFarbe, coordLinksOben, coordRechtsUnten,
                       DAT.A.M3DCABprojekt[0].intSchwellwert, DAT.A.M3DCABprojekt[0].intDifferenzwert);

                    // Makes the points relative to the 0° axis column. Drawing comes after this
                    // step and receives the axis column, so it sees axis-relative points.
                    myM3DsAF.VerrechneDrehachse(ref DAT.A.Konturen[0], DAT.A.M3DCABprojekt[0].pix0gradReferenz, true);

                    pbxBE3_07_AngepasstesBild.BackgroundImage = myM3DsAF.Zeichne(DAT.M3DS_ITEMS.imgObjektOhneLinien, DAT.A.Konturen[0], DAT.A.M3DCABprojekt[0].pix0gradReferenz, coordLinksOben.Y);

                    // Shifts by the number of rows between the frame's bottom edge and the image
                    // bottom. With a height of 600 and the bottom edge at row 574, the shift is
                    // 26.
                    myM3DsAF.VerschiebeKontur(ref DAT.A.Konturen[0], DAT.M3DS_ITEMS.imgObjektOhneLinien.Height - coordRechtsUnten.Y);


                    // A single image has no rotation, so every point gets angle 0.
                    for (int i = 0; i < DAT.A.Konturen[0].Length; i++)
                    {
                        DAT.A.Konturen[0][i].Winkel = objektWinkel;
                    }

                    // Scales pixel values into lengths as the last step, after all pixel-based
                    // shifts.
                    VerrechneFaktor(ref DAT.A.Konturen);
                }

            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message);
            }

        }

        #endregion DrehWinkelSnapshots


        /// <summary>
        /// Sizes all four frame trackbars to the image (width − 1 horizontally, height − 1
        /// vertically) and sets the frame and crosshairs to the full image. An 800×600 image gives
        /// maxima of 799 and 599.
        /// </summary>
        private void SetzeParameterTrackbarMeth3(Image image)  // bei Methode3
        {
            // Cleared first so the ValueChanged redraws triggered by the assignments below are
            // skipped.
            DAT.M3DS_ITEMS.DoErlaubt = false;

            DAT.M3DS_ITEMS.InputTrackBarMaximumHorizontal = image.Width - 1;
            trb3_07_Oben.Maximum = DAT.M3DS_ITEMS.InputTrackBarMaximumHorizontal;
            trb3_07_Unten.Maximum = DAT.M3DS_ITEMS.InputTrackBarMaximumHorizontal;

            DAT.M3DS_ITEMS.InputTrackBarMaximumVertikal = image.Height - 1;
            trb3_07_Links.Maximum = DAT.M3DS_ITEMS.InputTrackBarMaximumVertikal;
            trb3_07_Rechts.Maximum = DAT.M3DS_ITEMS.InputTrackBarMaximumVertikal;

            trb3_07_Oben.Value = 1;
            trb3_07_Links.Value = trb3_07_Links.Maximum;
            trb3_07_Unten.Value = trb3_07_Unten.Maximum;
            trb3_07_Rechts.Value = 1;

            // The crosshairs match the trackbar defaults, so the stored frame and the sliders
            // agree before the first redraw.
            DAT.M3DS_ITEMS.HairCrossLinksOben = new Point(1, 1);
            DAT.M3DS_ITEMS.HairCrossRechtsUnten = new Point(DAT.M3DS_ITEMS.InputTrackBarMaximumHorizontal, DAT.M3DS_ITEMS.InputTrackBarMaximumVertikal);

            DAT.M3DS_ITEMS.DoErlaubt = true;
        }


        #region MaschineSteuern

        /// <summary>
        /// Sends a G00 block for C45 through the NC interpreter, but only when machine control is
        /// active. The cursor clip is reset in every case.
        /// </summary>
        private void Cplus45()
        {

            if (MCSaktiv == true)
            {
                DAT.A.MassMerk = 1;  // auf 'keine NC-Masse ausgeben' schalten
                myNcDI.NcSatzAusfuehren("G00 C45", ref ErrorCode);

            }


            // zwischen zwei Monistore-Screens 'aufspannen'
            Cursor.Clip = Screen.PrimaryScreen.Bounds;
        }

        /// <summary>
        /// Same as Cplus45 but with C-45, the opposite direction.
        /// </summary>
        private void Cminus45()
        {

            if (MCSaktiv == true)
            {

                DAT.A.MassMerk = 1;  // auf 'keine NC-Masse ausgeben' schalten

                myNcDI.NcSatzAusfuehren("G00 C-45", ref ErrorCode);

            }

            // zwischen zwei Monistore-Screens 'aufspannen'
            Cursor.Clip = Screen.PrimaryScreen.Bounds;
        }

        #endregion MaschineSteuern

        /// <summary>
        /// Compares neighbouring points of each contour. When point i and point i+1 match under
        /// DAT.A.Limit, it keeps i and skips i+1; otherwise it keeps i and, at the last pair, the
        /// final point too. Empty and single-point contours end up empty, because no pair is
        /// compared.
        /// </summary>
        private void DoppeltePunktEntfernen(ref DAT.A.CONTOURPOINT[][] konturen)
        {
            int ctr = 0;
            DAT.A.CONTOURPOINT tmpPoint = new DAT.A.CONTOURPOINT();
            DAT.A.CONTOURPOINT[] tmpKontur = new DAT.A.CONTOURPOINT[10];

            for (int konturenindex = 0; konturenindex < konturen.Length; konturenindex++)
            {
                ctr = 0;
                int i = 0;
                // Trace for A, A′, B, C with A≈A′: A is kept and A′ skipped, then B≠C keeps B and,
                // being the last pair, C, giving A, B, C.
                for ( ; i < konturen[konturenindex].GetUpperBound(0); i++)
                {
                    Array.Resize<DAT.A.CONTOURPOINT>(ref tmpKontur, konturen[konturenindex].GetUpperBound(0) + 1);
                    tmpPoint = konturen[konturenindex][i];

                    if (MAGL.Algebra.Ungefaehr_gleich((double)tmpPoint.x, (double)tmpPoint.y, (double)konturen[konturenindex][i + 1].x, (double)konturen[konturenindex][i + 1].y,  DAT.A.Limit) == false)
                    {
                        tmpKontur[ctr] = tmpPoint;
                        ctr++;

                        if (i == (konturen[konturenindex].GetUpperBound(0) - 1))
                        {
                            tmpKontur[ctr] = konturen[konturenindex][i + 1];
                            ctr++;
                        }
                    }
                    else
                    {
                        // Extra increment: together with the loop's own increment it jumps past
                        // the duplicate, so the next comparison starts at i+2.
                        tmpKontur[ctr] = tmpPoint;
                        ctr++;
                        i++;
                    }

                }
                // Both arrays are trimmed to the kept count before copying, so the contour is
                // resized in place and the caller's reference sees the shorter array.
                Array.Resize<DAT.A.CONTOURPOINT>(ref tmpKontur, ctr);
                Array.Resize<DAT.A.CONTOURPOINT>(ref konturen[konturenindex], ctr);

                i = 0;
                for ( ; i <= konturen[konturenindex].GetUpperBound(0); i++)
                {
                    konturen[konturenindex][i] = tmpKontur[i];
                }
            }
        }
    }
}
