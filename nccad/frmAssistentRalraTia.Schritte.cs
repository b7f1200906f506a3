/*
 * Runs a step-by-step scanning wizard on this form. It fills the controls from the shared project
 * record DAT.A.M3DCABprojekt[0], loads the localized texts, and saves live camera frames into the
 * project folder. It also opens and closes the session with the machine controller. The Weiter,
 * Zurück and Abbrechen buttons move through StepForward, StepBackward and CancelSteps. Each of
 * these first calls BenutzerEingabenAuswerten(StepCounter) and then SetzeAssistentAnzeige, which
 * hands the display to the routine for the current Projekttyp. StepCounter, LastStepCounter,
 * MaxStepCounter, ErrorCode, MCSaktiv, BildZaehler and maxAnzahlBilder are form-level state shared
 * by these methods. Step 0 must be validated first, because it sets the project name, the save
 * path and the controller connection that later steps rely on.
 */
using System;
using System.Drawing.Imaging;
using System.Security.Cryptography;
using System.Windows.Forms;

using System.IO;
using System.Collections.Generic;               // für List<T>

//neuer Kamerazugriff:
using AForge.Video;                             // public delegate void NewFrameEventHandler(object sender, NewFrameEventArgs eventArgs);
using AForge.Video.DirectShow;                  // public struct VideoCapabilities
using System.Drawing;                           // Notwendig für die Videosource

namespace nccad
{
    public partial class frmAssistentRalraTia : Form
    {
        # region Initialisierung der Controls
        /// <summary>
        /// Sets the default state for a fresh wizard: method 3 is selected, there are eight steps,
        /// the scan buttons are in their start state, the lasters sit on the right side and the
        /// evaluation trackbars hold the stored project values.
        /// </summary>
        public void InitControls()
        {
            rbtn0_00_3_SchnittRotieren.Checked = true;  // Messmethode 3 vorgeben

            //MAXSTEPCOUNTER  wird bei Methode 1/2 neu gesetzt
            MaxStepCounter = 8;
            // Sets the project record to match the preselected method-3 radio button;
            // SetzeAssistentAnzeige and BenutzerEingabenAuswerten both branch on this value.
            DAT.A.M3DCABprojekt[0].Projekttyp = 3;

            // bei der aktuellen Softwareversion sind die beiden auf dem Hauptdialog angezeigten Checkboxen nur in der
            // Entwicklerversion (Admin) sichtbar

            // Checkbox für den Datenaustausch mit der MC
            cbx0_00_MCSaktiv.Visible = DAT.A.Develop;

            // Checkbox für Bilddaten
            cbx0_00_KameraAktiv.Visible = DAT.A.Develop;

            // The checkboxes mirror the current flags. Step 0 validation reads them back, so the
            // flags keep their values across a return to step 0 even when the boxes are hidden
            // because DAT.A.Develop is false.
            cbx0_00_MCSaktiv.Checked = MCSaktiv;
            cbx0_00_KameraAktiv.Checked = KameraAktiv;

            // Auswahl für Anzahl der Bilder
            string[] astr_items = { "3", "4", "6", "10", "12", "15", "20", "24", "36", "50", "72", "100", "360", "720" };
            // Clearing before AddRange keeps a second call from duplicating the entries. Index 0
            // selects "3", the smallest image count; StarteScan later converts this text into
            // maxAnzahlBilder.
            cmb1_05_Anzahl.Items.Clear();
            cmb1_05_Anzahl.Items.AddRange(astr_items);
            cmb1_05_Anzahl.SelectedIndex = 0;

            // Vorschub für den Scan
            tbx1_05_VorschubScan.Text = KOSY_UTILS.StringUtils.DoubleInString0(DAT.A.S3D_ScanSpeed);

            // Aktivierung der Buttons für die Starteinstellung
            btn1_05_ScanStart.Enabled = true;
            // Stopp and Zurück stay disabled until StarteScan runs; automScanZuruecksetzen
            // restores exactly this start state.
            btn1_05_ScanStopp.Enabled = false;
            btn1_05_ScanZurueck.Enabled = false;

            // rund um das Objekt scannen
            rbtn1_03_LaserPositionRechts.Checked = true;
            // Both laser-side radio buttons start on the right. Validation copies the one that
            // belongs to the active method into LaserPositionRechts: the 1_03 button for method 1
            // and the 3_04 button for methods 3 and 4.
            rbtn3_04_LaserPositionRechts.Checked = true;

            // Both reference radius boxes show the stored project value. For methods 3 and 4, step
            // 4 validation parses tbx3_04 back with StringToDouble and narrows the result to
            // float.
            tbx1_03_ReferenzRadius.Text = KOSY_UTILS.StringUtils.DoubleInString3(DAT.A.M3DCABprojekt[0].ReferenzRadius);
            tbx3_04_ReferenzRadius.Text = KOSY_UTILS.StringUtils.DoubleInString3(DAT.A.M3DCABprojekt[0].ReferenzRadius);

            // zur Justage der weiß/roten LED-Laser (ursprünglich auch die grünen Laser)
            cmb1_03_LaserFarbe.Items.Clear();
            cmb1_03_LaserFarbe.Items.Add("LASER GREEN");
            cmb1_03_LaserFarbe.Items.Add("LASER RED");
            // Index 1 selects "LASER RED"; the same default is applied to the step 3_04 combo
            // below.
            cmb1_03_LaserFarbe.SelectedIndex = 1;
            cmb3_04_LaserFarbe.Items.Clear();
            cmb3_04_LaserFarbe.Items.Add("LASER GREEN");
            cmb3_04_LaserFarbe.Items.Add("LASER RED");
            cmb3_04_LaserFarbe.SelectedIndex = 1;

            // Reduktionsfaktor (hier für Anzeige des Rasters bei Punktewolke)
            string[] astr_items2 = { "1", "2", "3", "4", "5", "10", "12", "15", "20", "25", "50", "75", "100", "250", "500" };
            cmb3_07_Reduktionsfaktor.Items.Clear();
            cmb3_07_Reduktionsfaktor.Items.AddRange(astr_items2);
            // Index 10 in astr_items2 selects "50" as the reduction factor for both point-cloud
            // grid combos.
            cmb3_07_Reduktionsfaktor.SelectedIndex = 10;
            cmb1_06_Reduktionsfaktor.Items.Clear();
            cmb1_06_Reduktionsfaktor.Items.AddRange(astr_items2);
            cmb1_06_Reduktionsfaktor.SelectedIndex = 10;

            // damit der Laser nach dem Starten des Schritts 1_06 leuchtet
            trb3_06_Laser.Value = 150;
            // Integer division turns the trackbar value 150 into 15, which is what the text box
            // shows. VerbindungHerstellen passes the raw trackbar value, not this text, to
            // SetLaser.
            tbx3_06_Laser.Text = mySU.IntInString1(trb3_06_Laser.Value / 10);


            // Kontrollkästchen für die Höhenslicer,  erst mal: aus
            cbx3_04_LaserEinAus.Checked = false;

            // Trackbars für Auswertung
            trb3_07_Schwellwert.Value = DAT.A.M3DCABprojekt[0].intSchwellwert;
            // Assigning a TrackBar Value outside its Minimum..Maximum range throws
            // ArgumentOutOfRangeException, so the stored threshold and difference values must lie
            // within the trackbar ranges.
            tbx3_07_Schwellwert.Text = DAT.A.M3DCABprojekt[0].intSchwellwert.ToString();
            trb3_07_Differenzwert.Value = DAT.A.M3DCABprojekt[0].intDifferenzwert;
            tbx3_07_Differenzwert.Text = DAT.A.M3DCABprojekt[0].intDifferenzwert.ToString();

            // Laser für Schritt 3 aktivieren
            trb3_03_Laser.Value = 150;
            // Same scaling as for trb3_06: 150 is shown as 15.
            tbx3_03_Laser.Text = mySU.IntInString1(trb3_03_Laser.Value / 10);
        }
        #endregion

        #region Bilddaten
        /// <summary>
        /// Writes the current live image DAT.M3DS_ITEMS.imgLiveBild into the project save folder.
        /// The file name is PictureNameDefault, then "_", then either a zero-padded image counter
        /// or a date-time stamp, then the configured extension. Returns true only when the save did
        /// not throw.
        /// </summary>
        private bool SpeichereBild(bool direkt, bool counter)    // Bild im angegebenen Verzeichnis abpeichern
        {
            bool functionReturnValue = false;

            // Vorbelegung der Bildformate
            ImageFormat myfrmtImageFormat = ImageFormat.Jpeg;
            // Maps the configured extension to an ImageFormat; any extension not in this chain
            // keeps the JPEG default.
            if (DAT.A.S3D_PicExtension.Equals(".jpg"))
            {
                myfrmtImageFormat = ImageFormat.Jpeg;
            }
            else if (DAT.A.S3D_PicExtension.Equals(".bmp"))
            {
                myfrmtImageFormat = ImageFormat.Bmp;
            }
            else if (DAT.A.S3D_PicExtension.Equals(".gif"))
            {
                myfrmtImageFormat = ImageFormat.Gif;
            }
            else if (DAT.A.S3D_PicExtension.Equals(".png"))
            {
                myfrmtImageFormat = ImageFormat.Png;
            }
            try
            {
                // Processes pending window messages before the file is written, so the form can
                // repaint during a scan.
                Application.DoEvents();

                // Abspeicherung im festgelegten Format
                myfrmtImageFormat = GetImageFormat(1);

                // für Timestamp zum Speichernamen einen Zählerstand vorbereiten, am ende 0 anhängen
                if(counter)
                {
                // The padding width follows the digit count of the total image count. With 36
                // images, counter 5 becomes "05"; with 360 images, counter 7 becomes "007". The
                // file names therefore sort in capture order.
                Timestamp = maxAnzahlBilder.ToString();
                Timestamp = BildZaehler.ToString().PadLeft(Timestamp.Length, '0');
                }
                else
                Timestamp = System.DateTime.Now.ToString("yyyy_MM_dd_HH_mm_ss");

                // normale Abspeicherung von Bildern mit Timestamp,
                // fügt beim Abspeichern ein _ in den Namen ein
                // ein Leer-Timestamp ist nicht erlaubt
                Timestamp = "_" + Timestamp ;

                // aktueller Projektname
                PictureNameCurrent = PictureNameDefault + Timestamp;

                // neuen Pfad und Dateinamen bilden
                SpeicherPfadDatei = System.IO.Path.Combine(DAT.A.Pfade.pS3D_SCANPROJEKTESPEICHERPFAD, PictureNameCurrent);
                // The extension is appended after Path.Combine, so it ends the file name. For
                // example, project "vase", counter 5 of 36 and ".jpg" give "vase_05.jpg" inside
                // the save folder.
                SpeicherPfadDatei += DAT.A.S3D_PicExtension;

                // abspeichern mit Dateiendung (Achtung!: beim abspeichern wird NICHT überprüft,
                //ob die Dateiendung auch dem gewählten Suchfilter 'graphische Bilddateien' entspricht)
                DAT.M3DS_ITEMS.imgLiveBild.Save(SpeicherPfadDatei, myfrmtImageFormat);
                // Reached only when none of the naming or Save calls above threw; any exception
                // from them lands in the catch block.
                functionReturnValue = true;
            }
            catch (Exception e)
            {
                // The error is shown with the application's product name as the caption, and false
                // tells the caller that no file was written.
                MessageBox.Show(e.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                functionReturnValue = false;
            }
            return functionReturnValue;
        }
        #endregion

        #region Behandlung des Projektnamens
        // aktuellen Namen aus Textfeld holen
        private void tbxProjektname_TextChanged(object sender, EventArgs e)
        {
            // PictureNameDefault follows every keystroke in trimmed form. Step 0 validation checks
            // the untrimmed Text, so a leading space can still reject the name there.
            PictureNameDefault = tbxProjektname.Text.Trim();
        }

        // nach der Bearbeitung des Projektnamens Trim nutzen
        private void tbxProjektname_Leave(object sender, EventArgs e)
        {
            PictureNameDefault = tbxProjektname.Text.Trim();
        }
        #endregion



        #region Schritt 1_05 - Einstellen der Scanbewegung
        // Starte Projektion
        private void btnStart_Click(object sender, EventArgs e)
        {
            StarteScan();
        }
        /// <summary>
        /// Prepares a scan run: it swaps the Start and Stopp buttons, sets the image counter to 1
        /// and sizes the progress bar to the chosen image count. The combo text must parse as an
        /// integer, otherwise Convert.ToInt32 throws.
        /// </summary>
        private void StarteScan()
        {
            // Bedienung aktivieren
            btn1_05_ScanStart.Enabled = false;
            btn1_05_ScanStopp.Enabled = true;

            // The counter starts at 1 here, while automScanZuruecksetzen sets it to 0.
            BildZaehler = 1;

            // Anzahl der Bilder
            maxAnzahlBilder = Convert.ToInt32(cmb1_05_Anzahl.Text.ToString());

            // Initialisieren des Fortschritt-Balken usw.
            prb1_05_Scan.Value = 1;
            // The bar's range becomes 1..maxAnzahlBilder, for example 1..36, so each captured
            // image can advance it by one.
            prb1_05_Scan.Minimum = 1;
            prb1_05_Scan.Maximum = maxAnzahlBilder;


        }
        #endregion

        #region Einsatz der Kamera und Darstellung in einem Picturebox

        // Close Kamera

        private void CloseVideoSource()
        {
            // The source is only stopped and released while it is still running: the frame handler
            // is detached and the capture thread is waited for. A source that has already stopped
            // keeps its reference.
            if ((videoSource != null) && (videoSource.IsRunning))
            {
                // Removal with a new delegate instance works because C# delegate removal compares
                // target and method, not the object identity. The handler is detached before
                // stopping so that no further frames reach videoSource_NewFrame.
                videoSource.NewFrame -= new NewFrameEventHandler(videoSource_NewFrame);
                videoSource.SignalToStop();
                videoSource.WaitForStop();
                // Once WaitForStop has returned and the capture thread has ended, clearing the
                // reference makes a later call find null and do nothing.
                videoSource = null;
            }
        }
        #endregion

        #region Setzen der Buttons des Assistenten und deren Ereignisse
        // Assistentensteuerung
        private void SetzeAssistentAnzeige(int stepcounter)
        {
            // At or beyond MaxStepCounter only Zurück and Abbrechen are enabled; at step 0 only
            // Weiter is enabled; every step in between enables all three. With MaxStepCounter 8,
            // step 8 disables Weiter and step 3 enables everything.
            if (stepcounter >= MaxStepCounter)
            {
                btnAssistentZurueck.Enabled = true;
                btnAssistentAbbrechen.Enabled = true;
                btnAssistentWeiter.Enabled = false;
            }
            else
            {
                if (stepcounter == 0)
                {
                    btnAssistentZurueck.Enabled = false;
                    btnAssistentAbbrechen.Enabled = false;
                    btnAssistentWeiter.Enabled = true;
                }
                else
                {
                    btnAssistentZurueck.Enabled = true;
                    btnAssistentAbbrechen.Enabled = true;
                    btnAssistentWeiter.Enabled = true;
                }
            }

            // jede Projektierung hat einen anderen Bearbeitungsablauf
            switch (DAT.A.M3DCABprojekt[0].Projekttyp)
            {
                // Methods 3 and 4 share one display routine, as do 5 and 6. Projekttyp 2, and any
                // value outside 1 to 6, updates only the three buttons above.
                case 1:     //1_:  3D-Körper
                    SetzeAnzeige_Methode1(stepcounter);
                    break;
                case 2:     //2_:  3D-Oberflaeche
                    break;
                case 3:     //3_:  3D-SchnittRotierend :  3D-Körper mit Drehachse
                case 4:     //4_:  3D-SchnittLinear    :  3D-Oberfläche
                    SetzeAnzeige_Methode3(stepcounter);
                    break;
                case 5:     //5_:  2D-Obrerfläche
                case 6:     //6_:  2D-Randkontur
                    SetzeAnzeige_Methode5(stepcounter);
                    break;
                
            }
        }

        // aktive Beendigung des Assistenten über Button im Assi
        private void btnHandsteuerung_Click(object sender, EventArgs e)
        {
            Close();
        }
        #endregion

        #region Verbindung zur NC Steuerung
        // Start der Kommunikation zwischen ncP und MC
        private void VerbindungHerstellen(out int ErrorCode)
        {
            // Starting at 0 means that with MCSaktiv false the method reports success without
            // contacting the controller.
            ErrorCode = 0;

            if (MCSaktiv)
            {
                // Each step runs only while ErrorCode is still 0, so the first failing call skips
                // the rest of the chain: baud check, then InitKOSY, then the two G-code blocks,
                // then the two laser settings.
                myOutCOM.CheckBaudRate(false, out ErrorCode);


                if (ErrorCode == 0) myOutCOM.InitKOSY();

                // Messuhr auf Null setzen
                if (ErrorCode == 0) myNcDI.NcSatzAusfuehren("G1053 C720", ref ErrorCode);

             
                // nach G53 Variablenstatus auf M-Code zwingen. Status 0 auf dem Inputcanal
                if (ErrorCode == 0) myNcDI.NcSatzAusfuehren("G1054 C0", ref ErrorCode);


                // Laser für Schritt 3 anschalten
                if (ErrorCode == 0) SetLaser(trb3_03_Laser.Value);
                // SetLaser is called twice; the later call uses the step 3_06 trackbar value. Both
                // trackbars default to 150 in InitControls.
                if (ErrorCode == 0) SetLaser(trb3_06_Laser.Value);
            }
        }
        // Beenden der Kommunikation zwischen ncP und MC
        private void VerbindungBeenden(out int ErrorCode)
        {
            

            // ErrorCode stays 0 when MCSaktiv is false; otherwise it carries the result of
            // EndHandBetrieb.
            ErrorCode = 0;

            // Ende Kontrolle der MC
            if (MCSaktiv) frmMaster.myHSF.EndHandBetrieb(out ErrorCode);

            // freigeben des Mauszeigers für andere Bereiche des Programms
            Cursor.Clip = Screen.PrimaryScreen.Bounds;
        }
        #endregion

        #region Anzeige der Hauptbereiche des Assistenten
        private void btnScanPosition_Click(object sender, EventArgs e)
        {
            // Sets the cursor clip rectangle to the whole primary screen, which lifts any smaller
            // clip set elsewhere in the program.
            Cursor.Clip = Screen.PrimaryScreen.Bounds;
        }

        // RESET SCAN POSITION
        private void btnAufStartposition_Click(object sender, EventArgs e)
        {
           automScanZuruecksetzen();
        }

        //automatische Scan-Zurücksetzen
        private void automScanZuruecksetzen()
        {
            // Restores the scan controls to their start state, returns the rotary axis with "G01
            // C0", and resets the progress bar and the image counter. The NC block is sent
            // whatever MCSaktiv holds, and its result goes into the form-level ErrorCode.
            string a = "";

            btn1_05_ScanStart.Enabled = true;
            btn1_05_ScanStopp.Enabled = false;
            btn1_05_ScanZurueck.Enabled = false;

            // Drehachse auf die Nulllage zurückfahren
            myNcDI.NcSatzAusfuehren("G01 C0", ref ErrorCode);

            // 1 is the Minimum that StarteScan gives the bar.
            prb1_05_Scan.Value = 1;

            // Bilderzähler muss wieder auf Null gesetzt werden
            BildZaehler = 0;
            // With 36 images the label reads "Bild: 0 von: 36"; the next StarteScan sets the
            // counter back to 1.
            a = "Bild: " + BildZaehler.ToString() + " von: " + maxAnzahlBilder.ToString();
            lbl1_05_BildVonBild.Text = a;
            Cursor.Clip = Screen.PrimaryScreen.Bounds;
        }

        // Neuer Scan: zu Schritt 3 zurück
        private void btnNeuerScan_Click(object sender, EventArgs e)
        {
            // einfach zu Schritt 3 vorwählen
            StepCounter = 3;
            // Jumps straight to step 3 without running BenutzerEingabenAuswerten and without
            // changing LastStepCounter.
            SetzeAssistentAnzeige(StepCounter);
        }
        
        // extern 
        private void btnExtern_Click(object sender, EventArgs e)
        {
            // If the configured program cannot be started, Process.Start throws and Close is not
            // reached.
            System.Diagnostics.Process.Start(DAT.A.Pfade.pfnS3D_SCAN3DSOFTWAREPFAD);
            Close();
        }
        #endregion

        #region Setzen von Texten für den Assistenten

        /// <summary>
        /// Textausgabe einer Liste mit Strings
        /// </summary>
        /// <remarks>
        /// aus einer separaten resource.xml-Datei
        /// eine Tabelle nummeriert alle Text nach 2, 4, 5 und 6-stellig
        /// unter 1000 Texte, von 1000 bis 1999 Dialogtexte, von 2000 - 2999 Messages
        /// siehe MZ-03, S.41
        /// </remarks>
        private void SetzeTexte()
        {
            // Texte aus resource.xml
            rtbBF0_00_RalraTiaMethode.Rtf = ResNccad.Texte.GetTextAssistentScan3D(1);
            // Each panel's RTF help text is fetched by its index, 1 to 11. The RichTextBox.Rtf
            // setter throws ArgumentException when the text is not valid RTF.
            rtbBF1_01_SystemAufbau.Rtf = ResNccad.Texte.GetTextAssistentScan3D(2);
            rtbBE1_01_SystemAufbau.Rtf = ResNccad.Texte.GetTextAssistentScan3D(3);
            rtbBF3_02_JustageBild.Rtf = ResNccad.Texte.GetTextAssistentScan3D(4);
            rtbBF3_03_JustageWinkel.Rtf = ResNccad.Texte.GetTextAssistentScan3D(5);
            rtbBF3_04_Referenz0Ermitteln.Rtf = ResNccad.Texte.GetTextAssistentScan3D(6);
            rtbBF3_05_Referenz45Ermitteln.Rtf = ResNccad.Texte.GetTextAssistentScan3D(7);
            rtbBF3_06_BildErmitteln.Rtf = ResNccad.Texte.GetTextAssistentScan3D(8);
            rtbBF3_07_Auswertung.Rtf = ResNccad.Texte.GetTextAssistentScan3D(9);
            rtbBF1_07_WeiteresVorgehen.Rtf = ResNccad.Texte.GetTextAssistentScan3D(10);
            rtbBF5_02_JustageBild.Rtf = ResNccad.Texte.GetTextAssistentScan3D(11);

            // Grundfenster, von 10200 an
            this.Text = Sprache_nccad.TexteNccad.GetText(10200);            // Max Scan 3D-Assistent
            // Captions come from the language table by numeric ID. Panels that share a label reuse
            // its ID: 10216 for every live-image group, 10331 for every control group, and 4155
            // for the assign and save buttons.
            gbxBedienung.Text = Sprache_nccad.TexteNccad.GetText(10201);

            // gbxBF02 RalraTiaMethode (von 10202 an)
            gbxBF02_RalraTiaMethode.Text = Sprache_nccad.TexteNccad.GetText(10202);
            gbxBE02_RalraTiaProjektName.Text = Sprache_nccad.TexteNccad.GetText(10203);
            lblProjektname.Text = Sprache_nccad.TexteNccad.GetText(10204); //Projektname:
            cbx0_00_MCSaktiv.Text = Sprache_nccad.TexteNccad.GetText(10205);
            cbx0_00_KameraAktiv.Text = Sprache_nccad.TexteNccad.GetText(10206);
            gbxBE02_RalraTiaMethode.Text = Sprache_nccad.TexteNccad.GetText(10207);
            // The prefixes "1 - " to "6 - " show the same numbers that step 0 validation accepts
            // as Projekttyp.
            rbtn0_00_1_3DKoerper.Text = "1 - " + Sprache_nccad.TexteNccad.GetText(10208);
            rbtn0_00_2_Oberflaeche.Text = "2 - " + Sprache_nccad.TexteNccad.GetText(10209);
            rbtn0_00_3_SchnittRotieren.Text = "3 - " + Sprache_nccad.TexteNccad.GetText(10210);
            rbtn0_00_4_SchnittLinear.Text = "4 - " + Sprache_nccad.TexteNccad.GetText(10211);
            rbtn0_00_5_2DFlaeche.Text = "5 - " + Sprache_nccad.TexteNccad.GetText(10212);
            rbtn0_00_6_Randkontur.Text = "6 - " + Sprache_nccad.TexteNccad.GetText(10213);

            // gbxBF1_01 Systemeinrichten (von 10215 an)
            gbxBE1_01_LiveBild.Text = Sprache_nccad.TexteNccad.GetText(10216);
            gbxBE1_01_Tastatur.Text = Sprache_nccad.TexteNccad.GetText(10327);      // Tastatur
            gbxBF1_01_SystemEinrichten.Text = Sprache_nccad.TexteNccad.GetText(10215);
            btn1_01_StartKamera.Text = Sprache_nccad.TexteNccad.GetText(10219);

            // gbxBF3_02 Bildjustage (von 10216 an)
            gbxBF3_02_LiveBild.Text = Sprache_nccad.TexteNccad.GetText(10216);
            gbxBF3_02_Beispiel.Text = Sprache_nccad.TexteNccad.GetText(10328);
            gbxBF3_02_BildJustage.Text = Sprache_nccad.TexteNccad.GetText(10329);

            // ghxBF3_03 WinkelJustage (von 10230 an)
            gbxBF3_03_LiveBild.Text = Sprache_nccad.TexteNccad.GetText(10216);
            gbxBF3_03_WinkelJustage.Text = Sprache_nccad.TexteNccad.GetText(10330);
            gbxBF3_03_Steuern.Text = Sprache_nccad.TexteNccad.GetText(10331);
            cbx3_03_LaserEinAus.Text = Sprache_nccad.TexteNccad.GetText(10228);
            btn3_03_45plus.Text = Sprache_nccad.TexteNccad.GetText(10230);
            btn3_03_45minus.Text = Sprache_nccad.TexteNccad.GetText(10231);

            // gbxBF3_04 Referenzen ermitteln 0° (von 10233 an)
            gbxBF3_04_LiveBild.Text = Sprache_nccad.TexteNccad.GetText(10216);
            gbxBE3_04_SnapShot.Text = Sprache_nccad.TexteNccad.GetText(10222);
            gbxBF3_04_ReferenzenErmitteln.Text = Sprache_nccad.TexteNccad.GetText(10221);
            // ID 1008 comes from a lower range than the 10200-based wizard IDs used around it.
            gbxBE3_04_Einstellungen.Text = Sprache_nccad.TexteNccad.GetText(1008);  // Einstellungen
            rbtn3_04_LaserPositionLinks.Text = Sprache_nccad.TexteNccad.GetText(10224);
            rbtn3_04_LaserPositionRechts.Text = Sprache_nccad.TexteNccad.GetText(10227);
            lbl3_04_Referenzradius.Text = Sprache_nccad.TexteNccad.GetText(10239);
            gbxBE3_04_Steuern.Text = Sprache_nccad.TexteNccad.GetText(10331);
            cbx3_04_LaserEinAus.Text = Sprache_nccad.TexteNccad.GetText(10228);
            btn3_04_45plus.Text = Sprache_nccad.TexteNccad.GetText(10230);
            btn3_04_45minus.Text = Sprache_nccad.TexteNccad.GetText(10231);
            rbtn3_04_ReferenzSnapshot.Text = Sprache_nccad.TexteNccad.GetText(10333);
            rbtn3_04_ReferenzLaden.Text = Sprache_nccad.TexteNccad.GetText(10332);
            gbxBE3_04_0Referenz.Text = Sprache_nccad.TexteNccad.GetText(10233); //0°-Referenz
            btn3_04_0gradReferenzSnapshot.Text = Sprache_nccad.TexteNccad.GetText(10229);
            btn3_04_0gradReferenzLaden.Text = Sprache_nccad.TexteNccad.GetText(10232);
            btn3_04_0gradReferenzSuchen.Text = Sprache_nccad.TexteNccad.GetText(10234);
            // The 0° reference assign button, the 45° reference assign button and the object-image
            // save buttons in steps 3_06 and 5_02 all use text 4155.
            btn3_04_Ref0zuweisen.Text = Sprache_nccad.TexteNccad.GetText(4155);

            // gbxBF3_05 Referenzen 45°  (von 10235 an)
            gbxBF3_05_LiveBild.Text = Sprache_nccad.TexteNccad.GetText(10216);
            gbxBE3_05_SnapShot.Text = Sprache_nccad.TexteNccad.GetText(10222);
            gbxBF3_05_ReferenzenErmitteln.Text = Sprache_nccad.TexteNccad.GetText(10221);
            gbxBE3_05_Steuern.Text = Sprache_nccad.TexteNccad.GetText(10331);
            btn3_05_45plus.Text = Sprache_nccad.TexteNccad.GetText(10230);
            btn3_05_45minus.Text = Sprache_nccad.TexteNccad.GetText(10231);
            gbxBE3_05_45Referenz.Text = Sprache_nccad.TexteNccad.GetText(10235);
            btn3_05_45gradReferenzSnapshot.Text = Sprache_nccad.TexteNccad.GetText(10229);
            btn3_05_45gradReferenzLaden.Text = Sprache_nccad.TexteNccad.GetText(10232);
            btn3_05_45gradReferenzSuchen.Text = Sprache_nccad.TexteNccad.GetText(10234);
            btn3_05_Ref45zuweisen.Text = Sprache_nccad.TexteNccad.GetText(4155);

            // gbxBF3_06 Bild ermitteln  (von 10229 an)
            gbxBF3_06_LiveBild.Text = Sprache_nccad.TexteNccad.GetText(10216);
            gbxBE3_06_SnapShot.Text = Sprache_nccad.TexteNccad.GetText(10222);
            gbxBE3_06_Bild.Text = Sprache_nccad.TexteNccad.GetText(10334);
            gbxBE3_06_Steuern.Text = Sprache_nccad.TexteNccad.GetText(10331);
            btn3_06_StartKamera.Text = Sprache_nccad.TexteNccad.GetText(10219);
            btn3_06_45plus.Text = Sprache_nccad.TexteNccad.GetText(10230);
            btn3_06_45minus.Text = Sprache_nccad.TexteNccad.GetText(10231);
            gbxBE3_06_Objektbild.Text = Sprache_nccad.TexteNccad.GetText(10238);
            btn3_06_BildSnapshot.Text = Sprache_nccad.TexteNccad.GetText(10229);
            btn3_06_ObjektbildSpeichern.Text = Sprache_nccad.TexteNccad.GetText(4155);

            // gbxBF3_07_Auswertung  (von 10240 an)
            gbxBF3_07_AktuellesBild.Text = Sprache_nccad.TexteNccad.GetText(10240);
            gbxBE3_03_AngepasstesBild.Text = Sprache_nccad.TexteNccad.GetText(10242);
            gbxBF3_07_Auswertung.Text = Sprache_nccad.TexteNccad.GetText(10241);
            btn3_07_BildVerzeichnisWaehlen.Text = Sprache_nccad.TexteNccad.GetText(10244);
            gbx3_07_Grenzen.Text = Sprache_nccad.TexteNccad.GetText(10326); //regelbarer Grenzwert:
            btn3_07_GrenzenAnzeigen.Text = Sprache_nccad.TexteNccad.GetText(10245);
            btn3_07_GrenzenUebernehmen.Text = Sprache_nccad.TexteNccad.GetText(10246);
            gbx3_07_Auswertung.Text = Sprache_nccad.TexteNccad.GetText(10243);
            lbl3_07_Schwellwert.Text = Sprache_nccad.TexteNccad.GetText(10247);
            lbl3_07_Differenzwert.Text = Sprache_nccad.TexteNccad.GetText(10248);
            lbl3_07_Punktedistanz.Text = Sprache_nccad.TexteNccad.GetText(10249);
            lbl3_07_Pixel.Text = Sprache_nccad.TexteNccad.GetText(10250);
            btn3_07_AuswertungStarten.Text = Sprache_nccad.TexteNccad.GetText(10251);

            // gbxBF1_07_WeiteresVorgehen  (von 10252 an)
            gbxBF1_07_LiveBild.Text = Sprache_nccad.TexteNccad.GetText(10216);
            gbxBF1_07_WeiteresVorgehen.Text = Sprache_nccad.TexteNccad.GetText(10253); //Weiteres Vorgehen
            gbxBE1_07_Auswertung.Text = Sprache_nccad.TexteNccad.GetText(10254); //Auswertung
            gbxBE1_07_Abschluss.Text = Sprache_nccad.TexteNccad.GetText(10255); //Abschluss
            // The step 1_07 buttons take consecutive IDs 10256 to 10258.
            btn1_07_ContourAndBody.Text = Sprache_nccad.TexteNccad.GetText(10256);
            btn1_07_NeuesProjekt.Text = Sprache_nccad.TexteNccad.GetText(10257);
            btn1_07_AssistentBeenden.Text = Sprache_nccad.TexteNccad.GetText(10258);

            // gbxBF5_02_LiveBild  (von 10330 an)
            gbxBF5_02_LiveBild.Text = Sprache_nccad.TexteNccad.GetText(10216);
            gbxBE5_02_SnapShot.Text = Sprache_nccad.TexteNccad.GetText(10222);
            gbxBF5_02_BildJustage.Text = Sprache_nccad.TexteNccad.GetText(10329);
            gbx5_02_Objektbild.Text = Sprache_nccad.TexteNccad.GetText(10238);
            btn5_02_BildSnapshot.Text = Sprache_nccad.TexteNccad.GetText(10229);
            btn5_02_ObjektbildSpeichern.Text = Sprache_nccad.TexteNccad.GetText(4155);
        }
        #endregion

        #region Button für den Step-Wechsel

        // Schrittwechsel über den Assistenten (Weiter)
        private void btnAssistentWeiter_Click(object sender, EventArgs e)
        {
            StepForward();
        }

        /// <summary>
        /// Validates the current step and advances only when validation succeeds and the form-level
        /// ErrorCode is 0. For methods 3 to 6, a failed controller connection in step 0 therefore
        /// blocks Weiter. The counter never passes MaxStepCounter: at 8 it stays at 8, and the
        /// display is refreshed and the project saved again.
        /// </summary>
        private void StepForward()
        {
            if (BenutzerEingabenAuswerten(StepCounter))
            {
                if(ErrorCode == 0) 
                {
                    // Einsprungmerker vorbelegen
                    if (StepCounter < MaxStepCounter)
                    {
                        // LastStepCounter records the step being left. Step 0 validation for
                        // methods 3 to 6 connects only while LastStepCounter is 0. So the first
                        // pass connects, but returning from step 1 to step 0 leaves
                        // LastStepCounter at 1 and does not reconnect.
                        LastStepCounter = StepCounter;
                        StepCounter++;
                    }

                    // Maximalen Step prüfen
                    if (!(StepCounter > MaxStepCounter)) SetzeAssistentAnzeige(StepCounter);

                    // Projektparameter abspeichern
                    DAT.A.M3DCABprojekt[0].Step = StepCounter;
                    // The current step is stored in the project before saving; the save result is
                    // not checked here.
                    myM3DsAF.M3DS_SpeichereProjektDaten(DAT.A.Pfade.pS3D_SCANPROJEKTESPEICHERPFAD);
                }
            }
        }

        // SChrittwechsel über den Assistenten (Zurück)
        private void btnAssistentZurueck_Click(object sender, EventArgs e)
        {
            StepBackward();
        }

        /// <summary>
        /// Unlike StepForward, this does not check ErrorCode, but the current step must still pass
        /// validation. At step 0 the counter is not decremented; Zurück is disabled there anyway by
        /// SetzeAssistentAnzeige.
        /// </summary>
        private void StepBackward()
        {
            if (BenutzerEingabenAuswerten(StepCounter))
            {
                // Einsprungmerker vorbelegen
                if (!(1 > StepCounter))
                {
                    // For example, leaving step 3 sets LastStepCounter to 3 and StepCounter to 2.
                    LastStepCounter = StepCounter;
                    StepCounter--;
                }

                // Minimalen Step überprüfen
                if (!(0 > StepCounter)) SetzeAssistentAnzeige(StepCounter);
            }
        }

        // Assistenten abbrechen
        private void btnAssistentAbbrechen_Click(object sender, EventArgs e)
        {
            // Cancelling ends the controller session, resets both counters to 0 and redraws step
            // 0. Because LastStepCounter is back to 0, the next step 0 validation for methods 3 to
            // 6 opens the connection again.
            CancelSteps();
        }

        // Assistenten abbrechen
        private void CancelSteps()
        {
            // Verbindung beenden
            VerbindungBeenden(out ErrorCode);


            // in den Anfangsstatus wechseln
            StepCounter = LastStepCounter = 0;
            // Wende Eingabewerte an
            SetzeAssistentAnzeige(StepCounter);
        }

        // Auswertung der Benutzereingaben aller Steps
        // Rückgabe boolean !!!!
        private bool BenutzerEingabenAuswerten(int step)
        {
            // Returns whether the given step may be left. False stays the result for any step
            // number that the active method's inner switch does not list. For method 1 this means
            // steps 2 and 6 upward; for methods 5 and 6, steps 5 upward. Such steps block both
            // Weiter and Zurück.
            bool functionReturnValue = false;
            bool lv_bool = false;

            MessageBoxButtons buttons;
            DialogResult result;

            string message;
            string caption;

            if (step == 0)      // ab step 0 gilt Methode 1
            {
                // Camera discovery runs only until a camera has been found; after that each pass
                // through step 0 just starts the camera at DAT.A.IndexKamera.
                if (!KameraGefunden) InitKamera();      // finde Kamera
                if (KameraGefunden) StarteKamera(DAT.A.IndexKamera);    // starte Kamera

                PruefeAuswahlScanmethode();
                // The flags are read before the method switch because VerbindungHerstellen, called
                // further down in step 0, checks MCSaktiv.
                MCSaktiv = cbx0_00_MCSaktiv.Checked;
                KameraAktiv = cbx0_00_KameraAktiv.Checked;
            }

            // je nach Projektmethode den Arbeitsschritt auswerten
            var _switch0 = DAT.A.M3DCABprojekt[0].Projekttyp;
            switch (_switch0)
            {
                //1_:  3D-Körper
                //2_:  3D-Oberflaeche
                //3_:  3D-SchnittRotierend : nur Körper
                //4_:  3D-SchnittLinear : nur Oberfläche
                //5_:  2D-Obrerfläche
                //6_:  2D-Randkontur

                // Methode 1 (3D-Körper) und alle nicht aufgeführten Projekttypen
                case 1:
                // Any Projekttyp not handled by another case is validated by the method-1 rules.
                default:
                    var _switch1 = step;
                    switch (_switch1)
                    {
                        case 0:     // Assistentenstart und Projektmeethode
                            // The name must be non-empty and must not contain a space. The raw
                            // Text is checked, so " vase" is rejected even though
                            // PictureNameDefault stores it trimmed.
                            if ((tbxProjektname.Text.Length <= 0) || (tbxProjektname.Text.Contains(" ")))
                            {
                                MessageBox.Show(Sprache_nccad.TexteNccad.GetText(10261), Sprache_nccad.TexteNccad.GetText(10262), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                                tbxProjektname.SelectAll();
                                functionReturnValue = false;
                            }
                            else
                            {
                                DAT.A.M3DCABprojekt[0].ProjektName = tbxProjektname.Text;
                                // The save folder becomes the default scan folder plus the project
                                // name. Path.Combine returns the second part alone when that part
                                // is an absolute path.
                                DAT.A.Pfade.pS3D_SCANPROJEKTESPEICHERPFAD = System.IO.Path.Combine(DAT.A.DefaultPfade.pS3D_SCANPROJEKTESPEICHERPFAD, DAT.A.M3DCABprojekt[0].ProjektName);

                                // Auswahl der Methode,  i = 1...6
                                for (int i = 1; i < rbtnScanMethode.Length; i++)
                                {
                                    if (rbtnScanMethode[i].Checked)
                                    {
                                        // The first checked button, searched from index 1 upward,
                                        // sets Projekttyp. If none is checked, the earlier value
                                        // remains and the range test below decides.
                                        DAT.A.M3DCABprojekt[0].Projekttyp = i;
                                        break;
                                    }
                                }
                                if ((DAT.A.M3DCABprojekt[0].Projekttyp <= 0) || (DAT.A.M3DCABprojekt[0].Projekttyp > 6))
                                {
                                    MessageBox.Show(Sprache_nccad.TexteNccad.GetText(10263), Sprache_nccad.TexteNccad.GetText(10264), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                                    functionReturnValue = false;
                                }
                                else
                                {
                                    // The step passes only when the project data could be saved
                                    // into the new folder.
                                    functionReturnValue = myM3DsAF.M3DS_SpeichereProjektDaten(DAT.A.Pfade.pS3D_SCANPROJEKTESPEICHERPFAD);
                                }
                            }
                            break;
                        case 1:     // Systemaufbau ist notwendig !!!
                            functionReturnValue = true;
                            break;
                        case 3: // check: LaserPositionLinks / LaserPositionRechts
                            // Method 1 uses the step 1_03 radio button for the laser side, and the
                            // result of the project save is the step result.
                            DAT.A.M3DCABprojekt[0].LaserPositionRechts = rbtn1_03_LaserPositionRechts.Checked;

                            functionReturnValue = myM3DsAF.M3DS_SpeichereProjektDaten(DAT.A.Pfade.pS3D_SCANPROJEKTESPEICHERPFAD);
                            break;
                        case 4:     // check: SnapshotModusAutomatisch / SnapshotModusManuell
                            // The snapshot mode goes both into the shared item flag and into the
                            // project record before saving.
                            if (rbtn1_04_SnapshotModusAutomatisch.Checked) DAT.M3DS_ITEMS.boolSnapshotModusIstAutomatik = true;
                            else DAT.M3DS_ITEMS.boolSnapshotModusIstAutomatik = false;

                            DAT.A.M3DCABprojekt[0].SnapshotModusAutomatisch = DAT.M3DS_ITEMS.boolSnapshotModusIstAutomatik; 
                            functionReturnValue = myM3DsAF.M3DS_SpeichereProjektDaten(DAT.A.Pfade.pS3D_SCANPROJEKTESPEICHERPFAD);
                            break;
                        case 5:     // Inhalt wird nur betrachtet
                            functionReturnValue = true;
                            break;
                    }
                    break;
                // Methode 2 (3D-Oberfläche)
                case 2:
                    functionReturnValue = true;
                    break;
                // Methode 3 (Schnitt rotierend) und 4 (Schnitt linear)
                case 3:
                case 4:
                    var _switch2 = step;
                    switch (_switch2)
                    {
                        case 0:
                            // For methods 3 and 4 only an empty name is rejected; spaces are
                            // allowed here, unlike in methods 1, 5 and 6.
                            if (!(tbxProjektname.Text.Length > 0))
                            {
                                MessageBox.Show(Sprache_nccad.TexteNccad.GetText(10261), Sprache_nccad.TexteNccad.GetText(10262), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                                tbxProjektname.SelectAll();
                                functionReturnValue = false;
                            }
                            else
                            {
                                DAT.A.M3DCABprojekt[0].ProjektName = tbxProjektname.Text;
                                DAT.A.Pfade.pS3D_SCANPROJEKTESPEICHERPFAD = System.IO.Path.Combine(DAT.A.DefaultPfade.pS3D_SCANPROJEKTESPEICHERPFAD, DAT.A.M3DCABprojekt[0].ProjektName);
                                if (System.IO.Directory.Exists(DAT.A.Pfade.pS3D_SCANPROJEKTESPEICHERPFAD))
                                {
                                    // For an existing folder, only Yes (reuse it) lets the step
                                    // pass; No and Cancel both leave lv_bool false and keep the
                                    // wizard on step 0.
                                    lv_bool = MessageBox.Show(Sprache_nccad.TexteNccad.GetTextVar1(10265, DAT.A.M3DCABprojekt[0].ProjektName), Sprache_nccad.TexteNccad.GetText(10266), MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question) == DialogResult.Yes;
                                }
                                else
                                {
                                    try
                                    {
                                        // A missing folder is created here. If creation throws,
                                        // the message is shown, the dialog result is not used, and
                                        // lv_bool stays false.
                                        System.IO.Directory.CreateDirectory(DAT.A.Pfade.pS3D_SCANPROJEKTESPEICHERPFAD);
                                        lv_bool = true;
                                    }
                                    catch (Exception e)
                                    {
                                        MessageBox.Show(e.Message, "Problem", MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
                                    }
                                }
                                if (lv_bool)
                                {
                                    if ((DAT.A.M3DCABprojekt[0].Projekttyp <= 0) || (DAT.A.M3DCABprojekt[0].Projekttyp > 6))
                                    {
                                        MessageBox.Show(Sprache_nccad.TexteNccad.GetText(10263), Sprache_nccad.TexteNccad.GetText(10264), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                                        functionReturnValue = false;
                                    }
                                    else
                                    {
                                    }
                                    // The connection is opened only on the first pass through step
                                    // 0, while LastStepCounter is still 0.
                                    if (LastStepCounter == 0) VerbindungHerstellen(out ErrorCode);
                                }
                            }
                            // The step result is whether the project folder is usable, as recorded
                            // in lv_bool.
                            functionReturnValue = lv_bool;
                            break;
                        case 1:
                        case 2:
                        case 3:
                            functionReturnValue = true;
                            break;
                        case 4:
                            DAT.A.M3DCABprojekt[0].LaserPositionRechts = rbtn3_04_LaserPositionRechts.Checked;
                            // StringToDouble parses the text box, and the cast narrows the result
                            // to float before it is stored as the project radius.
                            DAT.A.M3DCABprojekt[0].ReferenzRadius = (float)(mySU.StringToDouble(tbx3_04_ReferenzRadius.Text));
                            functionReturnValue = true;
                            break;
                        case 5:
                        case 6:
                        case 7:
                        case 8:
                            // Steps 5 to 8 are always accepted, so these later steps need no
                            // further input checks.
                            functionReturnValue = true;
                            break;
                    }
                    break;
                // Methode 5 (2D-Fläche) und 6 (2D-Randkontur) legen je nach Bewegung auch die Ebene fest
                case 5: 
                case 6:
                    var _switch5 = step;
                    switch (_switch5)
                    {
                        case 0:
                            // Same name rule as method 1: non-empty and without spaces.
                            if ((tbxProjektname.Text.Length <= 0) || (tbxProjektname.Text.Contains(" ")))
                            {
                                MessageBox.Show(Sprache_nccad.TexteNccad.GetText(10261), Sprache_nccad.TexteNccad.GetText(10262), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                                tbxProjektname.SelectAll();
                                functionReturnValue = false;
                            }
                            else
                            {
                                // Pfad für die Scandaten vorbelegen
                                DAT.A.M3DCABprojekt[0].ProjektName = tbxProjektname.Text;
                                DAT.A.Pfade.pS3D_SCANPROJEKTESPEICHERPFAD = System.IO.Path.Combine(DAT.A.DefaultPfade.pS3D_SCANPROJEKTESPEICHERPFAD, DAT.A.M3DCABprojekt[0].ProjektName);

                                // überprüfe Projektpfad
                                if (System.IO.Directory.Exists(DAT.A.Pfade.pS3D_SCANPROJEKTESPEICHERPFAD))
                                {
                                    message = Sprache_nccad.TexteNccad.GetTextVar1(10265, DAT.A.M3DCABprojekt[0].ProjektName);
                                    caption = Sprache_nccad.TexteNccad.GetText(10266);
                                    buttons = MessageBoxButtons.YesNoCancel;

                                    // Yes reuses the existing folder; No keeps the wizard on step
                                    // 0; Cancel ends the assistant and closes the form.
                                    result = MessageBox.Show(message, caption, buttons, MessageBoxIcon.Exclamation);
                                    if (result == DialogResult.Yes)
                                    {
                                        lv_bool = true;
                                    }
                                    else if (result == DialogResult.No)
                                    {
                                        lv_bool = false;
                                    }
                                    else if (result == DialogResult.Cancel)
                                    {
                                        lv_bool = false;
                                        // AssistentBeenden runs before Close. The code then
                                        // continues to the range test and returns false.
                                        AssistentBeenden();
                                        Close();
                                    }
                                }
                                else
                                {
                                    // A folder that does not yet exist is accepted here without
                                    // being created in this method.
                                    lv_bool = true;
                                }
                                if ((DAT.A.M3DCABprojekt[0].Projekttyp <= 0) || (DAT.A.M3DCABprojekt[0].Projekttyp > 6))
                                {
                                    MessageBox.Show(Sprache_nccad.TexteNccad.GetText(10263), Sprache_nccad.TexteNccad.GetText(10264), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                                    functionReturnValue = false;
                                }
                                else
                                {
                                    functionReturnValue = lv_bool;
                                }
                            }
                            // Connects only when the folder was accepted and this is the first
                            // pass through step 0; this happens even when the Projekttyp range
                            // test above failed.
                            if ((LastStepCounter == 0) && lv_bool) VerbindungHerstellen(out ErrorCode);
                            // beim ersten aufruf ist step 1 und 0 gleich: last step == 0  = LastStepCounter - der Applikationsstatus beim Verlassen dieses Schrittes gibt an 
                            // ob die Verbinung schon mal aufgetreten ist
                            break;
                        case 1:
                        case 2:
                        case 3:
                        case 4:
                            // Steps 1 to 4 of methods 5 and 6 are always accepted.
                            functionReturnValue = true;
                            break;
                    }
                    break;
            }
            // Method 2 always returns true; every other unmatched combination returns the initial
            // false.
            return functionReturnValue;
        }
        #endregion



    }
}
