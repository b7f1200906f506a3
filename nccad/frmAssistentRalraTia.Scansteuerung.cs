/*
 * Drives the guided scan assistant: it shows one step panel at a time for scan methods 1 and 3,
 * connects camera selection, jog buttons and keyboard to the machine control, lets the user find
 * and assign the 0° and 45° reference columns from a snapshot, runs the automatic rotary scan
 * loop, and draws crop frames and axis lines onto the working images held in M3DS_ITEMS. Several
 * flags are shared between handlers: MaschineSteuernErlaubt gates keyboard jogging,
 * M3DS_ITEMS.DoErlaubt suppresses redraws while trackbars are rewritten or dragged,
 * changedBySoftware mutes the camera-change handler, and Abbrechen ends the scan loop. The 0°
 * reference must be assigned before the 45° one, because the 45° distance is measured from
 * pix0gradReferenz.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.IO.Ports;

using DAT;
using MISC;
using Sprache_nccad;

namespace nccad
{
    public partial class frmAssistentRalraTia : Form
    {
        /// <summary>
        /// Hides every method-1 panel and shows only the one at index step, so step must be a valid
        /// index into pnlAnzeigeBenutzerFuehrung[1] or the indexing throws. Machine control is then
        /// switched off and only re-enabled for step 2 with MCSaktiv set.
        /// </summary>
        private void SetzeAnzeige_Methode1(int step)
        {
            for (int i = 0; i < pnlAnzeigeBenutzerFuehrung[1].Length; i++)
                pnlAnzeigeBenutzerFuehrung[1][i].Visible = false;
            pnlAnzeigeBenutzerFuehrung[1][step].Visible = true;

            // Resetting here means every step except 2 leaves keyboard jogging disabled, even
            // before the default branch repeats it.
            MaschineSteuernErlaubt = false;

            switch (step)
            {
                case 2:
                    if (MCSaktiv)
                        MaschineSteuernErlaubt = true;
                    break;
                // All reference buttons start disabled. Only the 45° turn button on the laser's
                // side is enabled: minus for a right-hand laser, plus otherwise. The other buttons
                // are enabled by btn45minus_Click or btn45plus_Click once that rotation returns
                // ErrorCode 0.
                case 3:
                    btn1_03_0gradReferenzSuchen.Enabled = false;
                    btn1_03_45gradReferenzSuchen.Enabled = false;
                    btn1_03_45plus.Enabled = false;
                    btn1_03_45minus.Enabled = false;
                    btn1_03_Ref0zuweisen.Enabled = false;
                    btn1_03_Ref45zuweisen.Enabled = false;
                    if (A.M3DCABprojekt[0].LaserPositionRechts) 
                        btn1_03_45minus.Enabled = true;
                    else 
                        btn1_03_45plus.Enabled = true;

                    // The laser line starts at column 25. TrackBar.Value throws
                    // ArgumentOutOfRangeException if 25 lies outside the trackbar's current
                    // Minimum..Maximum.
                    trb1_03_Laserlinie.Value = 25;
                    break;
                case 4:
                    break;
                case 5:
                    // Convert.ToInt32 throws FormatException on non-numeric combo text. For "36",
                    // 36 blank bitmaps are created, each the size of the current-image picture
                    // box.
                    maxAnzahlBilder = Convert.ToInt32(cmb1_05_Anzahl.Text.ToString());
                    
                    M3DS_ITEMS.imgScanBildReiheOriginal = new Image[maxAnzahlBilder];
                    for (int i=0; i<maxAnzahlBilder; i++)
                        M3DS_ITEMS.imgScanBildReiheOriginal[i] = new Bitmap(pbxBF1_06_AktuellesBild.Width, pbxBF1_06_AktuellesBild.Height);
                    break;
                case 6:   //Vorlagebild gestalten
                    // DoErlaubt is false while ranges and values are rewritten, so the
                    // ValueChanged events this raises do not redraw the frame from half-set
                    // values.
                    M3DS_ITEMS.DoErlaubt = false;
                    pbxBF1_06_AktuellesBild.BackgroundImage = M3DS_ITEMS.imgLiveBild;
                    // Top and bottom trackbars span the image width; left and right trackbars span
                    // its height.
                    trb1_06_Oben.Minimum = trb1_06_Unten.Minimum = 0;
                    trb1_06_Oben.Maximum = trb1_06_Unten.Maximum = M3DS_ITEMS.imgLiveBild.Width - 1;
                    trb1_06_Links.Minimum = trb1_06_Rechts.Minimum = 0;
                    trb1_06_Links.Maximum = trb1_06_Rechts.Maximum = M3DS_ITEMS.imgLiveBild.Height - 1;

                    // Each bar starts 25 pixels in from its edge. For a 640×480 live image: Oben
                    // 25, Unten 614, Links 454, Rechts 25. ZeichneRahmen inverts Links and Rechts
                    // (Maximum − Value), so the frame runs from (25,25) to (614,454).
                    trb1_06_Oben.Value = 25;
                    trb1_06_Links.Value = trb1_06_Links.Maximum - 25;
                    trb1_06_Unten.Value = trb1_06_Unten.Maximum - 25;
                    trb1_06_Rechts.Value = 25;
                    M3DS_ITEMS.DoErlaubt = true;
                    break;
                default:
                    MaschineSteuernErlaubt = false;
                    break;
            }
        }

        /// <summary>
        /// Before showing a step, each method-3 panel is hidden and returned to its own tab page.
        /// Only the selected panel is then moved onto pnlHauptPanel at PosBF, so the main panel
        /// never holds more than one step panel.
        /// </summary>
        private void SetzeAnzeige_Methode3(int step)
        {
            for (int i = 0; i < pnlAnzeigeBenutzerFuehrung[3].Length; i++)
            {
                pnlAnzeigeBenutzerFuehrung[3][i].Visible = false;
                pnlAnzeigeBenutzerFuehrung[3][i].Parent = (Control)myTabpagesAssistent[3][i];
            }

            pnlAnzeigeBenutzerFuehrung[3][step].Parent = (Control)pnlHauptPanel;
            pnlAnzeigeBenutzerFuehrung[3][step].Location = PosBF;
            pnlAnzeigeBenutzerFuehrung[3][step].Visible = true;

            MaschineSteuernErlaubt = false;
            // changedBySoftware makes cmbKamera_SelectedIndexChanged return early, so syncing both
            // camera combos to A.IndexKamera does not restart the camera.
            changedBySoftware = true;
            cmb1_01_KameraAuswahl.SelectedIndex = cmb3_06_KameraAuswahl.SelectedIndex = A.IndexKamera;
            changedBySoftware = false;

            switch (step)
            {
                case 0:  //Start: Auswahl der Betriebsart
                    // Projekttyp is used directly as an index into rbtnScanMethode, so it must lie
                    // within that array.
                    rbtnScanMethode[A.M3DCABprojekt[0].Projekttyp].Checked = true;
                    break;
                case 1:  //Live and Snapshot: Laser wird eingeschaltet
                case 2:  //Rotary axis hardware reference
                case 3:  //Focused Zoom or Normalized Gage
                    // Steps 1 to 3 allow keyboard jogging, but only when MCSaktiv is set.
                    if (MCSaktiv)
                        MaschineSteuernErlaubt = true;
                    break;
                case 4:  //Photogrammetrische-Referenzpunkte
                    // All three 45° button pairs are disabled before Snapshot runs. Afterwards,
                    // one button per pair is enabled on the laser's side, following the same rule
                    // as method 1 step 3.
                    btn3_04_45plus.Enabled = btn3_04_45minus.Enabled = false;
                    btn3_05_45plus.Enabled = btn3_05_45minus.Enabled = false;
                    btn3_06_45plus.Enabled = btn3_06_45minus.Enabled = false;
                    Snapshot(rbtn3_04_ReferenzSnapshot.Checked);
                    if (A.M3DCABprojekt[0].LaserPositionRechts) 
                    {
                        btn3_04_45minus.Enabled = true;
                        btn3_05_45minus.Enabled = true;
                        btn3_06_45minus.Enabled = true;
                    }
                    else
                    {
                        btn3_04_45plus.Enabled = true;
                        btn3_05_45plus.Enabled = true;
                        btn3_06_45plus.Enabled = true;
                    }
                   break;
                case 5:  
                    break;
                case 6:
                    break;
                case 7:   //Vorlagebild gestalten
                    // Same trackbar setup as method 1 step 6, using the same method-1 controls and
                    // the same 25-pixel insets.
                    M3DS_ITEMS.DoErlaubt = false;
                    pbxBF1_06_AktuellesBild.BackgroundImage = M3DS_ITEMS.imgLiveBild;
                    trb1_06_Oben.Minimum = trb1_06_Unten.Minimum = 0;
                    trb1_06_Oben.Maximum = trb1_06_Unten.Maximum = M3DS_ITEMS.imgLiveBild.Width - 1;
                    trb1_06_Links.Minimum = trb1_06_Rechts.Minimum = 0;
                    trb1_06_Links.Maximum = trb1_06_Rechts.Maximum = M3DS_ITEMS.imgLiveBild.Height - 1;

                    trb1_06_Oben.Value = 25;
                    trb1_06_Links.Value = trb1_06_Links.Maximum - 25;
                    trb1_06_Unten.Value = trb1_06_Unten.Maximum - 25;
                    trb1_06_Rechts.Value = 25;
                    M3DS_ITEMS.DoErlaubt = true;
                    break;
                default:
                    MaschineSteuernErlaubt = false;
                    break;
            }
        }

        /// <summary>
        /// Empty handler; a single click does nothing.
        /// </summary>
        private void tbxProjektname_MouseClick(object sender, MouseEventArgs e)
        {
        }

        private void tbxProjektname_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // A double click selects the whole project name so it can be overtyped.
            tbxProjektname.SelectAll();
        }

        private void btnStartKamera_Click(object sender, EventArgs e)
        {
            // Restarts the camera chosen in the combo when one has already been found; otherwise
            // camera detection runs first.
            if (KameraGefunden)
                StarteKamera(cmb1_01_KameraAuswahl.SelectedIndex);
            else
                InitKamera();
        }

        private void cmbKamera_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Ignores changes made by code. A user change takes effect only when a camera is
            // found: it is stored in A.IndexKamera, which SetzeAnzeige_Methode3 later uses to
            // restore both combos. The index is read from cmb1_01_KameraAuswahl whichever combo
            // raised the event.
            if (!changedBySoftware)
            {
                if (KameraGefunden)
                {
                    A.IndexKamera = cmb1_01_KameraAuswahl.SelectedIndex;
                    StarteKamera(A.IndexKamera);
                }
            }
        }

        private void frmAssistentRalraTia_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Closes the video source before resources are released and the connection is ended.
            CloseVideoSource();
            AssistentBeenden();
        }

        private void btnAssistentBeenden_Click(object sender, EventArgs e)
        {
            // Sets the end code to -1 and ends the connection before closing. Closing raises
            // FormClosed, which runs AssistentBeenden as well.
            A.M3DCABendcode = -1;
            VerbindungBeenden(out ErrorCode);
            this.Close();
        }

        private void frmAssistentRalraTia_KeyDown(object sender, KeyEventArgs e)
        {
            // Z and rotary keys (PageUp/PageDown, numpad / and *, Home, Delete) reach the machine
            // only while MaschineSteuernErlaubt is true.
            if (MaschineSteuernErlaubt)
            {
                if (e.KeyCode == Keys.Prior || e.KeyCode == Keys.Next || 
                    e.KeyCode == Keys.Divide || e.KeyCode == Keys.Multiply||
                    e.KeyCode == Keys.Home || e.KeyCode == Keys.Delete)
                {
                    A.MitZAchse = true;
                    // With a non-zero intRichtung or intKosyPerBefehl, every KeyDown, auto-repeats
                    // included, is forwarded and marked handled.
                    if ((A.intRichtung != 0) || A.intKosyPerBefehl)
                    {
                        frmMaster.myHSF.HandleEingabe(e);
                        e.Handled = true;
                        return;
                    }
                    else
                    {
                        // Otherwise a held key sends one command only. KeyCodeAlt remembers the
                        // last key sent, repeats of the same key are swallowed, and KeyUp clears
                        // KeyCodeAlt back to 0.
                        if (A.KeyCodeAlt == (int)e.KeyCode)
                        {
                            e.Handled = true;
                        }
                        else
                        {
                            A.KeyCodeAlt = (int)e.KeyCode;
                            frmMaster.myHSF.HandleEingabe(e);
                        }
                    }
                }
                else
                { }
            }
            // Ctrl+F3 is forwarded whatever MaschineSteuernErlaubt is, and the relay display is
            // refreshed afterwards.
            if (e.KeyCode == Keys.F3 && e.Modifiers == Keys.Control)
            {
                frmMaster.myHSF.HandleEingabe(e);
                SetzeRelaisAnzeige();
            }
        }

        private void frmAssistentRalraTia_KeyUp(object sender, KeyEventArgs e)
        {
            // Clearing the remembered key lets the next press of the same key be forwarded again.
            A.KeyCodeAlt = 0;
        }

        private void btnXminus_Click(object sender, EventArgs e)
        {
            // Each jog button builds a key event with myKU.CreateKey and feeds it into the same
            // HandleEingabe as the keyboard, without checking MaschineSteuernErlaubt or
            // KeyCodeAlt. Afterwards the cursor clip rectangle is set to the whole primary screen.
            frmMaster.myHSF.HandleEingabe(myKU.CreateKey(Keys.Left));
            Cursor.Clip = Screen.PrimaryScreen.Bounds;
        }

        private void btnXplus_Click(object sender, EventArgs e)
        {
            frmMaster.myHSF.HandleEingabe(myKU.CreateKey(Keys.Right));
            Cursor.Clip = Screen.PrimaryScreen.Bounds;
        }

        private void btnYminus_Click(object sender, EventArgs e)
        {
            frmMaster.myHSF.HandleEingabe(myKU.CreateKey(Keys.Down));
            Cursor.Clip = Screen.PrimaryScreen.Bounds;
        }

        private void btnYplus_Click(object sender, EventArgs e)
        {
            frmMaster.myHSF.HandleEingabe(myKU.CreateKey(Keys.Up));
            Cursor.Clip = Screen.PrimaryScreen.Bounds;
        }

        private void btnZminus_Click(object sender, EventArgs e)
        {
            // Z minus sends PageDown (Keys.Next), the same key KeyDown forwards.
            frmMaster.myHSF.HandleEingabe(myKU.CreateKey(Keys.Next));
            Cursor.Clip = Screen.PrimaryScreen.Bounds;
        }

        private void btnZplus_Click(object sender, EventArgs e)
        {
            // Z plus sends PageUp (Keys.Prior).
            frmMaster.myHSF.HandleEingabe(myKU.CreateKey(Keys.Prior));
            Cursor.Clip = Screen.PrimaryScreen.Bounds;
        }

        private void btnDrehtellerMinus_Click(object sender, EventArgs e)
        {
            // The rotary table buttons send numpad divide (minus) and multiply (plus).
            frmMaster.myHSF.HandleEingabe(myKU.CreateKey(Keys.Divide));
            Cursor.Clip = Screen.PrimaryScreen.Bounds;
        }

        private void btnDrehtellerPlus_Click(object sender, EventArgs e)
        {
            frmMaster.myHSF.HandleEingabe(myKU.CreateKey(Keys.Multiply));
            Cursor.Clip = Screen.PrimaryScreen.Bounds;
        }

        private void btnDrehTellerStartPos_Click(object sender, EventArgs e)
        {
            // Runs two NC blocks: the first carries the configured camera-facing angle, the second
            // C0. ErrorCode is passed by reference to both calls. The snapshot box then shows the
            // current live image.
            myNcDI.NcSatzAusfuehren("G1053 C" + A.M3DCABprojekt[0].FahrtDrehhAngZuBlickRichtKamera.ToString(), ref ErrorCode);
            myNcDI.NcSatzAusfuehren("G1054 C0", ref ErrorCode);
            Cursor.Clip = Screen.PrimaryScreen.Bounds;
            pbxBE1_02_SnapShot.BackgroundImage = M3DS_ITEMS.imgLiveBild;
        }

        /// <summary>
        /// Arrow keys are routed through this override so the machine gets them while control is
        /// allowed. Returning true marks them as processed, so WinForms does not use them for focus
        /// navigation. The forwarding and repeat suppression match KeyDown.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Builds a KeyEventArgs from keyData so the arrow key can be handed to HandleEingabe
            // like a KeyDown event.
            KeyEventArgs e = new KeyEventArgs(keyData);

            bool bReturn = base.ProcessCmdKey(ref msg, keyData);

            switch (keyData)
            {
                case Keys.Left:
                case Keys.Up:
                case Keys.Right:
                case Keys.Down:
                    if (MaschineSteuernErlaubt)
                    {
                        bReturn = true;
                        A.MitZAchse = true;
                        if ((A.intRichtung != 0) || A.intKosyPerBefehl)
                        {
                            frmMaster.myHSF.HandleEingabe(e);
                            e.Handled = true;
                        }
                        else
                        {
                            if (A.KeyCodeAlt == (int)e.KeyCode)
                            {
                                e.Handled = true;
                            }
                            else
                            {
                                A.KeyCodeAlt = (int)e.KeyCode;
                                frmMaster.myHSF.HandleEingabe(e);
                            }
                        }
                    }
                    else
                        bReturn = base.ProcessCmdKey(ref msg, keyData);
                    break;
                default:    bReturn = base.ProcessCmdKey(ref msg, keyData);
                    break;
            }
            return bReturn;
        }

        private void btn0gradReferenzSuchen_Click(object sender, EventArgs e)
        {
            Color colSmartAchsErkennung;
            // The overlay colour contrasts with the laser colour: yellow on a red laser, red on
            // any other.
            if(A.M3DCABprojekt[0].LaserFarbe.Equals(Color.Red))
                colSmartAchsErkennung = Color.Yellow;
            else
                colSmartAchsErkennung = Color.Red;

            // SucheAchse returns a column in the image without lines. It is accepted only if it
            // lies more than 25 pixels from both edges; for a 640-pixel-wide image that means
            // columns 26 to 614.
            M3DS_ITEMS.pixDrehachseTemp = myM3DsAF.SucheAchse(M3DS_ITEMS.imgObjektOhneLinien, A.M3DCABprojekt[0].LaserFarbe);
            if ((M3DS_ITEMS.pixDrehachseTemp > 25) && (M3DS_ITEMS.pixDrehachseTemp < M3DS_ITEMS.imgObjektOhneLinien.Width - 25))
            {
                M3DS_ITEMS.imgObjektMitLinien = myM3DsAF.ZeichneAchseVertikal(M3DS_ITEMS.imgObjektOhneLinien, M3DS_ITEMS.pixDrehachseTemp, 3, colSmartAchsErkennung);
                pbxBE1_03_Snapshot.BackgroundImage = M3DS_ITEMS.imgObjektMitLinien;
                // Moves the laser-line trackbar to the found column so the user can fine-tune it
                // before assigning.
                trb1_03_Laserlinie.Value = M3DS_ITEMS.pixDrehachseTemp;
                btn1_03_Ref0zuweisen.Enabled = true;
            }
            else
            {
                // On failure the temporary column is reset to 0, and the assign button stays in
                // whatever state it had.
                M3DS_ITEMS.pixDrehachseTemp = 0;
                MessageBox.Show(TexteNccad.GetText(10267), TexteNccad.GetText(10268),
                            MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        private void btn45gradReferenzSuchen_Click(object sender, EventArgs e)
        {
            Color colSmartAchsErkennung;
            if (A.M3DCABprojekt[0].LaserFarbe.Equals(Color.Red))
                colSmartAchsErkennung = Color.Yellow;
            else
                colSmartAchsErkennung = Color.Red;

            // Same search and 25-pixel edge rule as the 0° search. The result here is an absolute
            // column; btnRef45zuweisen_Click later turns the trackbar value into a distance from
            // the 0° column.
            M3DS_ITEMS.pixAbstand45gradTemp = myM3DsAF.SucheAchse(M3DS_ITEMS.imgObjektOhneLinien, A.M3DCABprojekt[0].LaserFarbe);
            if ((M3DS_ITEMS.pixAbstand45gradTemp > 25) && (M3DS_ITEMS.pixAbstand45gradTemp < M3DS_ITEMS.imgObjektOhneLinien.Width - 25))
            {
                M3DS_ITEMS.imgObjektMitLinien = myM3DsAF.ZeichneAchseVertikal(M3DS_ITEMS.imgObjektOhneLinien, M3DS_ITEMS.pixAbstand45gradTemp, 3, colSmartAchsErkennung);
                pbxBE1_03_Snapshot.BackgroundImage = M3DS_ITEMS.imgObjektMitLinien;
                trb1_03_Laserlinie.Value = M3DS_ITEMS.pixAbstand45gradTemp;
                btn1_03_Ref45zuweisen.Enabled = true;
            }
            else
            {
                M3DS_ITEMS.pixAbstand45gradTemp = 0;
                MessageBox.Show(TexteNccad.GetText(10269), TexteNccad.GetText(10270),
                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        private void btn45minus_Click(object sender, EventArgs e)
        {
            // Sends an NC block with the configured 45° angle, positive here and negated in
            // btn45plus_Click. Only if it returns ErrorCode 0 are the search and assign buttons of
            // both methods enabled.
            myNcDI.NcSatzAusfuehren("G00 C" + A.M3DCABprojekt[0].FahrtDrehhAngZuBlickRichtKamera45grad.ToString(), ref ErrorCode);
            Cursor.Clip = Screen.PrimaryScreen.Bounds;
            if (ErrorCode == 0)
            {
                btn1_03_Ref0zuweisen.Enabled = btn1_03_Ref45zuweisen.Enabled = btn1_03_0gradReferenzSuchen.Enabled
                                = btn1_03_45gradReferenzSuchen.Enabled = btn3_05_45gradReferenzSuchen.Enabled= true;
            }
        }

        private void btn45plus_Click(object sender, EventArgs e)
        {
            myNcDI.NcSatzAusfuehren("G00 C" + (-A.M3DCABprojekt[0].FahrtDrehhAngZuBlickRichtKamera45grad).ToString(), ref ErrorCode);
            Cursor.Clip = Screen.PrimaryScreen.Bounds;
            if (ErrorCode == 0)
            {
                btn1_03_Ref0zuweisen.Enabled = btn1_03_Ref45zuweisen.Enabled = btn1_03_0gradReferenzSuchen.Enabled
                                = btn1_03_45gradReferenzSuchen.Enabled = btn3_05_45gradReferenzSuchen.Enabled = true;
            }
        }

        private void btnRef0zuweisen_Click(object sender, EventArgs e)
        {
            // The trackbar value, not the last search result, is what gets assigned, so manual
            // adjustments after a search are kept.
            M3DS_ITEMS.pixDrehachseTemp = trb1_03_Laserlinie.Value;

            // A column of 0 is rejected, which covers a failed search that reset the trackbar
            // source to 0.
            if (M3DS_ITEMS.pixDrehachseTemp > 0)
            {
                A.M3DCABprojekt[0].pix0gradReferenz = M3DS_ITEMS.pixDrehachseTemp;
                
                btn1_03_45minus.Enabled = btn1_03_45plus.Enabled = true;
                
                // The first argument true saves the image as the 0° reference.
                SpeichereReferenzBild(true, rbtn3_04_ReferenzSnapshot.Checked);
            }
            else
                MessageBox.Show(TexteNccad.GetText(10271), TexteNccad.GetText(10272), 
                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        private void btnRef45zuweisen_Click(object sender, EventArgs e)
        {
            // The radius is stored before the distance check, so it is kept even when the 45°
            // assignment is rejected.
            A.M3DCABprojekt[0].ReferenzRadius = (float)mySU.StringToDouble(tbx1_03_ReferenzRadius.Text);
            // Distance in pixels from the 0° column, with its sign set by the laser side. Example:
            // pix0gradReferenz 320, right-hand laser, trackbar 400 gives 80.
            if (A.M3DCABprojekt[0].LaserPositionRechts) 
                M3DS_ITEMS.pixAbstand45gradTemp = trb1_03_Laserlinie.Value - A.M3DCABprojekt[0].pix0gradReferenz;
            else
                M3DS_ITEMS.pixAbstand45gradTemp = A.M3DCABprojekt[0].pix0gradReferenz - trb1_03_Laserlinie.Value;
            // Zero or negative distances are rejected, which also happens when the 0° reference
            // has not been assigned in a sensible position.
            if (M3DS_ITEMS.pixAbstand45gradTemp > 0)
            {
                A.M3DCABprojekt[0].pix45gradReferenz = M3DS_ITEMS.pixAbstand45gradTemp;

                // Radius per pixel, used for both axes. With radius 20 and 80 pixels the factor is
                // 0.25.
                M3DS_ITEMS.ReferenzFaktorX = A.M3DCABprojekt[0].ReferenzRadius / (float)A.M3DCABprojekt[0].pix45gradReferenz;
                M3DS_ITEMS.ReferenzFaktorY = M3DS_ITEMS.ReferenzFaktorX;


                btn1_03_45minus.Enabled = btn1_03_45plus.Enabled = true;

                // The first argument false saves the image as the 45° reference.
                SpeichereReferenzBild(false, rbtn3_04_ReferenzSnapshot.Checked);
            }
            else
                MessageBox.Show(TexteNccad.GetText(10273), TexteNccad.GetText(10274), 
                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        private void btnScanZurueck_Click(object sender, EventArgs e)
        {
            string strBot = "";
            btn1_06_AuswertungStarten.Enabled = true;
            btn1_06_AuswertungAbbrechen.Enabled = false;
            btn1_06_ScanReset.Enabled = false;
            // Sends the C axis back to 0 and resets the counter and label to "Bild: 0 von: N".
            myNcDI.NcSatzAusfuehren("G01 C0", ref ErrorCode);

            // Sets the progress bar to 1, which must lie within its current Minimum..Maximum.
            prb1_05_Scan.Value = 1;
            BildZaehler = 0;
            strBot = "Bild: " + BildZaehler.ToString() + " von: " + maxAnzahlBilder.ToString();
            lbl1_05_BildVonBild.Text = strBot;

            Cursor.Clip = Screen.PrimaryScreen.Bounds;
        }

        private void btnScanStart_Click(object sender, EventArgs e)
        {
            automScanStarten();
        }

        /// <summary>
        /// Runs the full rotary scan on the calling thread. It turns the table in equal steps and
        /// saves one image per step until all images are taken, an error occurs, or Abbrechen is
        /// set.
        /// </summary>
        private void automScanStarten()
        {
            ErrorCode = 0;
            int adresse = 0;
            string strBot = "";
            // Without a live image the scan is refused with a warning and no buttons change.
            if (M3DS_ITEMS.imgLiveBild == null)
            {
                MessageBox.Show(TexteNccad.GetText(10275), TexteNccad.GetText(10276),
                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            else
            {
                btn1_05_ScanStart.Enabled = false;
                btn1_05_ScanStopp.Enabled = true;
                btn1_05_ScanZurueck.Enabled = false;
                BildZaehler = 1;

                // The image count is read again here, and the image array is reallocated with
                // empty slots.
                maxAnzahlBilder = Convert.ToInt32(cmb1_05_Anzahl.Text.ToString());
                M3DS_ITEMS.imgScanBildReiheOriginal = new Image[maxAnzahlBilder];
                A.M3DCABprojekt[0].AnzahlKonturen = maxAnzahlBilder;
                A.S3D_ScanSpeed = mySU.StringToDouble(tbx1_05_VorschubScan.Text);
                A.LowSpeed = A.S3D_ScanSpeed;

                // Step angle per image; for 36 images it is 10°.
                BildWinkel = 360d / maxAnzahlBilder ;

                // The progress bar is set to 1 before its range is changed to 1..maxAnzahlBilder.
                prb1_05_Scan.Value = 1;
                prb1_05_Scan.Minimum = 1;
                prb1_05_Scan.Maximum = maxAnzahlBilder;
                prb1_05_Scan.Value = BildZaehler;

                // Looks up the address of axis C and sets that axis's step counter to AchsAbstand,
                // cast to int.
                MiscUtils.AchseZuAdresse("C", ref adresse);
                myOutCOM.SetzeSchrittZaehlerIndividuell(adresse,(int) A.M3DCABprojekt[0].AchsAbstand, out ErrorCode);
                for (int lfd = 0; lfd < maxAnzahlBilder; lfd++)
                {
                    strBot = TexteNccad.GetTextVar2(10260, BildZaehler.ToString(), maxAnzahlBilder.ToString());
                    lbl1_05_BildVonBild.Text = strBot;
                    prb1_05_Scan.Value = BildZaehler;
                    // Moves by BildWinkel for each image. The pass stops with Abbrechen set if the
                    // move reports an error or a stop was requested.
                    myKosyMove.UCGerade_IF5(0x20, 1, 1, 0, 0, 0, 0, BildWinkel, out ErrorCode);
                    if (ErrorCode != 0 || Abbrechen)
                    {
                        Abbrechen = true;
                        break;
                    }
                    if (M3DS_ITEMS.imgLiveBild != null)
                    {
                        // BildZaehler advances only when the image is saved. With A.Develop set,
                        // the loop continues even when saving fails.
                        if (SpeichereBild(true, true) || A.Develop)
                        {
                            pbx1_05_Snapshot.BackgroundImage = M3DS_ITEMS.imgLiveBild;
                            BildZaehler++;
                        }
                        else
                        {
                            Abbrechen = true;
                            break;
                        }
                    }
                    else
                    {
                        Abbrechen = true;
                        break;
                    }
                }
                // After an abort only the back button is enabled. After a full run only the start
                // button is enabled.
                if (Abbrechen)
                {
                    btn1_05_ScanStart.Enabled = false;
                    btn1_05_ScanStopp.Enabled = false;
                    btn1_05_ScanZurueck.Enabled = true;
                }
                else
                {
                    btn1_05_ScanStart.Enabled = true;
                    btn1_05_ScanStopp.Enabled = false;
                    btn1_05_ScanZurueck.Enabled = false;
                }
            }
            // Abbrechen is cleared on every exit, so the next scan starts without a pending stop.
            Abbrechen = false;
            Cursor.Clip = Screen.PrimaryScreen.Bounds;
        }

        private void btnScanStopp_Click(object sender, EventArgs e)
        {
            // Only raises the flag and disables the buttons. automScanStarten checks the flag
            // between moves and re-enables the back button when it stops.
            Abbrechen = true;
            btn1_05_ScanStart.Enabled = false;
            btn1_05_ScanStopp.Enabled = false;
            btn1_05_ScanZurueck.Enabled = false;
        }

        private void AssistentBeenden()
        {
            // Resources are released before the connection is ended.
            RessourcenFreigeben();
            VerbindungBeenden(out ErrorCode);
        }

        private void btn1_06_Ref0gradAnzeigen_Click(object sender, EventArgs e)
        {
            Ref0gradAnzeigen();
        }

        private void Ref0gradAnzeigen()
        {
            Color colSmartAchsErkennung;
            if (A.M3DCABprojekt[0].LaserFarbe.Equals(Color.Red))
                colSmartAchsErkennung = Color.Yellow;
            else
                colSmartAchsErkennung = Color.Red;

            // Draws the stored 0° column onto the currently displayed adjusted image. The result
            // replaces that background, so later drawings start from it.
            M3DS_ITEMS.imgObjektMitLinien = myM3DsAF.ZeichneAchseVertikal(pbxBE1_06_AngepasstesBild.BackgroundImage, A.M3DCABprojekt[0].pix0gradReferenz, 3, colSmartAchsErkennung);
            pbxBE1_06_AngepasstesBild.BackgroundImage = M3DS_ITEMS.imgObjektMitLinien;
        }

        private void btn1_06_Ref45gradAnzeigen_Click(object sender, EventArgs e)
        {
            Ref45gradAnzeigen();
        }

        private void Ref45gradAnzeigen()
        {
            Color colSmartAchsErkennung;
            if (A.M3DCABprojekt[0].LaserFarbe.Equals(Color.Red))
                colSmartAchsErkennung = Color.Yellow;
            else
                colSmartAchsErkennung = Color.Red;

            int pix45grad;
            // Reverses the distance computed in btnRef45zuweisen_Click. With pix0gradReferenz 320
            // and pix45gradReferenz 80: a right-hand laser gives 400, otherwise 240.
            if (A.M3DCABprojekt[0].LaserPositionRechts)
                pix45grad = A.M3DCABprojekt[0].pix0gradReferenz + A.M3DCABprojekt[0].pix45gradReferenz;
            else
                pix45grad = A.M3DCABprojekt[0].pix0gradReferenz - A.M3DCABprojekt[0].pix45gradReferenz;

            M3DS_ITEMS.imgObjektMitLinien = myM3DsAF.ZeichneAchseVertikal(pbxBE1_06_AngepasstesBild.BackgroundImage, pix45grad, 3, colSmartAchsErkennung);
            pbxBE1_06_AngepasstesBild.BackgroundImage = M3DS_ITEMS.imgObjektMitLinien;
        }

        private void trbOULR_MouseDown(object sender, MouseEventArgs e)
        {
            // Clearing DoErlaubt while dragging stops ValueChanged from redrawing on every tick.
            M3DS_ITEMS.DoErlaubt = false;
        }

        private void trbOULR_MouseUp(object sender, MouseEventArgs e)
        {
            // On release, the frame is drawn once with the final values.
            M3DS_ITEMS.DoErlaubt = true;
            ZeichneRahmen();
        }

        /// <summary>
        /// Shared by the four frame trackbars, which is why sender is cast to TrackBar.
        /// </summary>
        private void trbOULR_ValueChanged(object sender, EventArgs e)
        {
            if (M3DS_ITEMS.DoErlaubt)
            {
                TrackBar trb = sender as TrackBar;
                // Keeps each value strictly inside the range. A value at or below Minimum (0 after
                // step setup) becomes 1, and a value at or above a Maximum of 639 becomes 638. The
                // assignment raises this handler again, which then finds the value in range.
                if (trb.Value <= trb.Minimum)
                    trb.Value = 1;
                else if (trb.Value >= trb.Maximum)
                   trb.Value = trb.Maximum - 1;
                ZeichneRahmen();
            }
        }

        /// <summary>
        /// Redraws the crop frame from the four trackbars. DoErlaubt acts as a re-entry guard while
        /// drawing, and the finally block sets it to true on every exit, including when the method
        /// was entered with it false and drew nothing.
        /// </summary>
        private void ZeichneRahmen()
        {
            try
            {
                if (M3DS_ITEMS.DoErlaubt)
                {
                    M3DS_ITEMS.DoErlaubt = false;
                    if (M3DS_ITEMS.imgObjektOhneLinien != null)
                    {
                        // X comes from the width-based top and bottom bars. Y inverts the
                        // height-based left and right bars (Maximum − Value), so moving those bars
                        // up moves the frame edge up.
                        M3DS_ITEMS.HairCrossLinksOben.X = trb1_06_Oben.Value;
                        M3DS_ITEMS.HairCrossLinksOben.Y = trb1_06_Links.Maximum - trb1_06_Links.Value;
                        M3DS_ITEMS.HairCrossRechtsUnten.X = trb1_06_Unten.Value;
                        M3DS_ITEMS.HairCrossRechtsUnten.Y = trb1_06_Rechts.Maximum - trb1_06_Rechts.Value;

                        try
                        {
                            // Both fields now reference the same Image object; ZeichneGrenzeBeide
                            // receives that reference by ref.
                            M3DS_ITEMS.imgObjektMitLinien = M3DS_ITEMS.imgObjektOhneLinien;
                            // Bei Grab kann es zu aufrufüberschneidungen kommen, dazu wurde das lock erstellt
                            lock (M3DS_ITEMS.imgObjektMitLinien)
                            {
                                myM3DsAF.ZeichneGrenzeBeide(ref M3DS_ITEMS.imgObjektMitLinien, M3DS_ITEMS.HairCrossLinksOben.X, M3DS_ITEMS.HairCrossLinksOben.Y,
                                M3DS_ITEMS.HairCrossRechtsUnten.X, M3DS_ITEMS.HairCrossRechtsUnten.Y);
                            }
                        }
                        catch (Exception vx)
                        {
                            // A drawing failure is shown, and the picture box still gets whatever
                            // imgObjektMitLinien holds.
                            MessageBox.Show(vx.Message, "Sorry!", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        }
                        pbxBE1_06_AngepasstesBild.BackgroundImage = M3DS_ITEMS.imgObjektMitLinien;
                    }
                }
                // Forces an immediate repaint so the frame follows the trackbar at once.
                this.Update();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Sorry!", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            finally
            {
                M3DS_ITEMS.DoErlaubt = true;
            }
        }

        private void trbLaserlinie_MouseDown(object sender, MouseEventArgs e)
        {
            // Suppresses redraws while the laser-line trackbar is dragged.
            M3DS_ITEMS.DoErlaubt = false;
        }

        private void trbLaserlinie_MouseUp(object sender, MouseEventArgs e)
        {
            M3DS_ITEMS.DoErlaubt = true;
            // On release, the chosen column becomes the temporary rotation axis and is drawn.
            M3DS_ITEMS.pixDrehachseTemp = trb1_03_Laserlinie.Value;
            ZeichneAchseVertikal(trb1_03_Laserlinie.Value);
        }

        private void ZeichneAchseVertikal(int posHorizontal)
        {
            // Draws only when the column lies inside the snapshot background's width; otherwise
            // nothing changes. Each drawing starts from imgObjektOhneLinien rather than the
            // displayed image.
            if (posHorizontal >= 0 && posHorizontal < pbxBE1_03_Snapshot.BackgroundImage.Width)
            {
                M3DS_ITEMS.imgObjektMitLinien = myM3DsAF.ZeichneAchseVertikal(M3DS_ITEMS.imgObjektOhneLinien, posHorizontal, 3);
                pbxBE1_03_Snapshot.BackgroundImage = M3DS_ITEMS.imgObjektMitLinien;
            }
        }

        private void btn1_06_GrenzenAnzeigen_Click(object sender, EventArgs e)
        {
            // Shows the frame limits on the image.
            GrenzenAnzeigen();
        }
    }
}
