/*
 * Event handlers and helpers for the scanning wizard pages of methods 3 and 5. Snapshot buttons
 * point the shared object image in M3DS_ITEMS at the current live image and show it. Trackbars and
 * text boxes write validated threshold and difference values into the first project entry, and
 * laser checkboxes send NC blocks when the machine link is active. Saving writes a timestamped
 * object image, and only after that succeeds, the contour file. A DoErlaubt flag in M3DS_ITEMS
 * coordinates the trackbar handlers: MouseDown clears it, ValueChanged acts only while it is set,
 * and MouseUp sets it again and commits the value.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;
using DAT;
using DEV_UTILS;
using KOSY_UTILS;
using MISC;
using Sprache_nccad;
using static DAT.A;

namespace nccad
{
    public partial class frmAssistentRalraTia : Form
    {
        /// <summary>
        /// Writes the contours together with the object image without lines to the scan project
        /// folder. The file name is the project name plus ".cnt" with no timestamp, so each save
        /// for the same project targets the same path.
        /// </summary>
        private void SpeichereBildKonturen()
        {
            string sndatei = System.IO.Path.Combine(Pfade.pS3D_SCANPROJEKTESPEICHERPFAD, M3DCABprojekt[0].ProjektName + ".cnt");
            MISC.FileImportExport.SaveContoursImageFile(sndatei, Konturen, M3DS_ITEMS.imgObjektOhneLinien, 0);
        }

        /// <summary>
        /// Thins every contour by keeping every tenth point, starting with point 0. All contours
        /// are sampled with the length of the first contour, so they are expected to have equal
        /// length. Example: with 95 points there are 95 / 10 + 1 = 10 slots, and indices 0, 10,
        /// ..., 90 fill all ten of them.
        /// </summary>
        private void KonturenFiltern()
        {
            int FilterFaktor = 10;
            int k = 1;
            int l = 1;
            int c = 0;
            CONTOURPOINT[][] konturenneu = new CONTOURPOINT[Konturen.Length][];
            k = Konturen[0].Length;
            l = k / FilterFaktor + 1;
            for (int j = 0; j < Konturen.Length; j++)
            {
                konturenneu[j] = new CONTOURPOINT[l];
                c = 0;
                for (int i = 0; i < k; i = i + FilterFaktor)
                {
                    konturenneu[j][c] = Konturen[j][i];
                    c++;
                }
            }
            // The field is replaced by the thinned array, so callers that read Konturen afterwards
            // see the reduced contours.
            Konturen = null;
            Konturen = konturenneu;
        }

        /// <summary>
        /// Returns a thinned copy of the contours that keeps every filterFaktor-th point plus each
        /// contour's last point. If the factor is outside the accepted range, or an exception
        /// occurs, the input array itself is returned.
        /// </summary>
        private CONTOURPOINT[][] KonturenFiltern(CONTOURPOINT[][] konturen, int filterFaktor)
        {


            int l = 1;
            int k = 1;
            int c = 0;

            try
            {
                // A factor of 0 would never advance the loop, and a factor at or above the first
                // contour's length would keep only point 0. In both cases the input is returned
                // unchanged. An empty or null array throws here and ends in the catch block.
                if(filterFaktor > 0 && filterFaktor < konturen[0].Length)
                {
                    CONTOURPOINT[][] konturenneu = new CONTOURPOINT[konturen.Length][];
                    l = konturen[0].Length;
                    // There are l / filterFaktor + 1 slots for the sampled points and one more for
                    // the appended last point. Example: l = 100 and a factor of 10 gives 12 slots,
                    // 10 sampled points plus the last point, trimmed later to 11.
                    k = l / filterFaktor + 1 + 1;
                    for (int j = 0; j < konturen.Length; j++)
                    {
                        konturenneu[j] = new CONTOURPOINT[k];
                        c = 0;
                        int i;
                        for (i = 0; i < l; i = i + filterFaktor)
                        {
                            konturenneu[j][c] = konturen[j][i];
                            c++;
                        }
                        // After the loop, i has stepped past the last sampled index. If the last
                        // sampled index is not the last point, the last point is added
                        // here. Example: with l = 95 and a factor of 10, i ends at 100 and point
                        // 94 is added as the 11th entry. With l = 100, point 99 is added as the
                        // 11th entry.
                        if(i - filterFaktor != l - 1)
                        {
                            // The appended point is the last point of contour j, taken from that
                            // contour's own length, while the test above uses the first contour's
                            // length.
                            konturenneu[j][c] = konturen[j][konturen[j].Length-1];
                            c++;
                        }
                        // A slot left unused would be an empty point at 0,0.
                        Array.Resize(ref konturenneu[j], c);
                    }
                    // Assigning to the parameter changes only the local reference; the caller
                    // receives the result through the return value.
                    konturen = null;
                    konturen = konturenneu;
                }

            }
            catch (Exception err)
            {
                // On any exception the message is shown, and the method goes on to return the
                // input array, because the reassignment above is the last step of the try block.
                MessageBox.Show(err.Message, "Sorry!",
                            MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            return konturen;
        }

        void rbtn0_00_Click(object sender, EventArgs e)
        {
            // Any click on a scan-method radio button re-evaluates the selection.
            PruefeAuswahlScanmethode();
        }

        /// <summary>
        /// Sets the project type to the index of the first checked scan-method button, updates the
        /// window title, and sets how many wizard steps the chosen method has. Index 0 of
        /// rbtnScanMethode is never examined. If no button from index 1 upward is checked,
        /// Projekttyp keeps its previous value.
        /// </summary>
        private void PruefeAuswahlScanmethode()
        {
            string scanmethode = "";
            for (int i = 1; i < rbtnScanMethode.Length; i++)
            {
                if(rbtnScanMethode[i].Checked)
                {
                    M3DCABprojekt[0].Projekttyp = i;
                    break;
                }
            }
            scanmethode = frmMaster.TextMethodeSetzen(0);
            this.Text = TexteNccad.GetText(10200) + " " + scanmethode;
            // Types 3 and 4 get 8 steps, types 5 and 6 get 3, and every other type gets 7.
            // Example: button 5 checked gives Projekttyp 5 and MaxStepCounter 3.
            switch (M3DCABprojekt[0].Projekttyp)
            {
                case 3:
                case 4:
                    MaxStepCounter = 8;
                    break;
                case 5:
                case 6:
                    MaxStepCounter = 3;
                    break;
                default:
                    MaxStepCounter = 7;
                    break;
            }
        }

        /// <summary>
        /// Draws a vertical axis only if the position lies inside the image width. The result goes
        /// into imgObjektMitLinien, and an out-of-range position leaves that image as it was.
        /// </summary>
        private void ZeichneAchseVertikal(Image img, int posHorizontal, Color achsFarbe)
        {
            if (posHorizontal >= 0 && posHorizontal < img.Width)
            {
                M3DS_ITEMS.imgObjektMitLinien = myM3DsAF.ZeichneAchseVertikal(img, posHorizontal, 3, achsFarbe);
            }
        }

        /// <summary>
        /// Points the object image at the live image. This is a reference assignment, so both
        /// fields share one Image object. The trackbar is then set to span the snapshot width and
        /// is centred. For example, a width of 640 gives a value of 320.
        /// </summary>
        private void btn1_03_Snapshot_Click(object sender, EventArgs e)
        {
            if (M3DS_ITEMS.imgLiveBild != null)
            {
                M3DS_ITEMS.imgObjektOhneLinien = M3DS_ITEMS.imgLiveBild;
                pbxBE1_03_Snapshot.BackgroundImage = M3DS_ITEMS.imgObjektOhneLinien;
            }
            // The 0° reference search is enabled even when no live image exists.
            btn1_03_0gradReferenzSuchen.Enabled = true;
            trb1_03_Laserlinie.Minimum = 0;
            if (pbxBE1_03_Snapshot.BackgroundImage != null)
            {
                trb1_03_Laserlinie.Maximum = pbxBE1_03_Snapshot.BackgroundImage.Width;
                trb1_03_Laserlinie.Value = trb1_03_Laserlinie.Maximum / 2;
            }
        }

        /// <summary>
        /// Drops the shared image and line-point references held in M3DS_ITEMS. Dispose is not
        /// called here.
        /// </summary>
        private void RessourcenFreigeben()
        {
            M3DS_ITEMS.imgLiveBild = null;
            M3DS_ITEMS.imgObjektOhneLinien = null;
            M3DS_ITEMS.imgObjektMitLinien = null;
            M3DS_ITEMS.imgRef0grad = null;
            M3DS_ITEMS.imgRef45grad = null;
            M3DS_ITEMS.imgScanBildReiheOriginal = null;
            M3DS_ITEMS.LinienPunkte = null;
        }

        /// <summary>
        /// Runs only while DoErlaubt is set, so it does nothing during a drag, which is handled by
        /// MouseUp. Clearing the flag before writing trb3_07_Schwellwert.Value keeps that write
        /// from running this handler again. A rejected value makes the trackbar and the text box
        /// snap back to the stored threshold.
        /// </summary>
        void trb3_07_Schwellwert_ValueChanged(object sender, EventArgs e)
        {
            int srcValue = trb3_07_Schwellwert.Value;
            if (M3DS_ITEMS.DoErlaubt)
            {
                M3DS_ITEMS.DoErlaubt = false;
                if (CheckValueSchwellwert(srcValue)) M3DCABprojekt[0].intSchwellwert = srcValue;
                tbx3_07_Schwellwert.Text = M3DCABprojekt[0].intSchwellwert.ToString();
                trb3_07_Schwellwert.Value = M3DCABprojekt[0].intSchwellwert;
                M3DS_ITEMS.DoErlaubt = true;
            }
        }

        /// <summary>
        /// Same guarded pattern as the threshold handler, applied to the difference value.
        /// </summary>
        void trb3_07_Differenzwert_ValueChanged(object sender, EventArgs e)
        {
            int srcValue = trb3_07_Differenzwert.Value;
            if (M3DS_ITEMS.DoErlaubt)
            {
                M3DS_ITEMS.DoErlaubt = false;
                if (CheckValueDifferenzwert(srcValue)) M3DCABprojekt[0].intDifferenzwert = srcValue;
                tbx3_07_Differenzwert.Text = M3DCABprojekt[0].intDifferenzwert.ToString();
                trb3_07_Differenzwert.Value = M3DCABprojekt[0].intDifferenzwert;
                M3DS_ITEMS.DoErlaubt = true;
            }
        }

        /// <summary>
        /// Sends the first NC block when the box is checked and the second when it is unchecked,
        /// and only while MCSaktiv is true. The relay display is refreshed either way. Changes made
        /// while DoErlaubt is cleared send nothing.
        /// </summary>
        void cbx3_04_LaserEinAus_CheckedChanged(object sender, EventArgs e)
        {
            if (M3DS_ITEMS.DoErlaubt)
            {
                if (MCSaktiv)
                {
                    if (cbx3_04_LaserEinAus.Checked) myNcDI.NcSatzAusfuehren("M10 O3.1", ref ErrorCode);
                    else myNcDI.NcSatzAusfuehren("M10 O3.0", ref ErrorCode);
                }
                SetzeRelaisAnzeige();
            }
        }

        void btn3_04_45plus_Click(object sender, EventArgs e)
        {
            Cplus45();
        }

        void btn3_04_45minus_Click(object sender, EventArgs e)
        {
            Cminus45();
        }

        void btn3_06_ObjektbildSpeichern_Click(object sender, EventArgs e)
        {
            SpeichereObjektbild_Meth3();
        }

        /// <summary>
        /// Several text and combo boxes share this key filter, so a change to KeyboardUtils.NurZahl
        /// affects all of them.
        /// </summary>
        void tbx1_05_VorschubScan_KeyDown(object sender, KeyEventArgs e)
        {
            KeyboardUtils.NurZahl(e);
        }

        void cmb1_05_Anzahl_KeyDown(object sender, KeyEventArgs e)
        {
            KeyboardUtils.NurZahl(e);
        }

        void tbx1_06_Schwellwert_KeyDown(object sender, KeyEventArgs e)
        {
            KeyboardUtils.NurZahl(e);
        }

        void tbx1_06_Differenzwert_KeyDown(object sender, KeyEventArgs e)
        {
            KeyboardUtils.NurZahl(e);
        }

        void cmb3_05_Reduktionsfaktor_KeyDown(object sender, KeyEventArgs e)
        {
            KeyboardUtils.NurZahl(e);
        }

        void tbx3_07_Schwellwert_KeyDown(object sender, KeyEventArgs e)
        {
            KeyboardUtils.NurZahl(e);
        }

        void tbx3_07_Differenzwert_KeyDown(object sender, KeyEventArgs e)
        {
            KeyboardUtils.NurZahl(e);
        }

        /// <summary>
        /// Parses the text when the box loses focus. A valid value is stored and copied to the
        /// trackbar. An invalid one restores the stored threshold, shows a warning filled with the
        /// stored difference value, and puts focus back with the text selected.
        /// </summary>
        void tbx3_07_Schwellwert_Leave(object sender, EventArgs e)
        {
            int srcValue = mySU.StringToInt32(tbx3_07_Schwellwert.Text);
            if (CheckValueSchwellwert(srcValue))
            {
                M3DCABprojekt[0].intSchwellwert = srcValue;
                trb3_07_Schwellwert.Value = M3DCABprojekt[0].intSchwellwert;
            }
            else
            {
                tbx3_07_Schwellwert.Text = M3DCABprojekt[0].intSchwellwert.ToString();
                MessageBox.Show(TexteNccad.GetTextVar1(10284, M3DCABprojekt[0].intDifferenzwert.ToString()), TexteNccad.GetText(10285),
                                            MessageBoxButtons.OK, MessageBoxIcon.Warning);
                tbx3_07_Schwellwert.SelectAll();
                tbx3_07_Schwellwert.Focus();
            }
        }

        /// <summary>
        /// Mirror of the threshold Leave handler. Its warning is filled with the stored threshold
        /// value.
        /// </summary>
        void tbx3_07_Differenzwert_Leave(object sender, EventArgs e)
        {
            int srcValue = mySU.StringToInt32(tbx3_07_Differenzwert.Text);
            if (CheckValueDifferenzwert(srcValue))
            {
                M3DCABprojekt[0].intDifferenzwert = srcValue;
                trb3_07_Differenzwert.Value = M3DCABprojekt[0].intDifferenzwert;
            }
            else
            {
                tbx3_07_Differenzwert.Text = M3DCABprojekt[0].intDifferenzwert.ToString();
                MessageBox.Show(TexteNccad.GetTextVar1(10286, M3DCABprojekt[0].intSchwellwert.ToString()), TexteNccad.GetText(10287),
                                            MessageBoxButtons.OK, MessageBoxIcon.Warning);
                tbx3_07_Differenzwert.SelectAll();
                tbx3_07_Differenzwert.Focus();
            }
        }

        /// <summary>
        /// Clearing the flag makes ValueChanged ignore the intermediate values while the slider is
        /// dragged.
        /// </summary>
        void trb3_07_Schwellwert_MouseDown(object sender, MouseEventArgs e)
        {
            M3DS_ITEMS.DoErlaubt = false;
        }

        void trb3_07_Differenzwert_MouseDown(object sender, MouseEventArgs e)
        {
            M3DS_ITEMS.DoErlaubt = false;
        }

        /// <summary>
        /// Ends the drag. The flag is set again, the final value is validated once, and the
        /// trackbar and text box are both reset to the stored threshold, which is the new value if
        /// it was accepted and the old one otherwise.
        /// </summary>
        void trb3_07_Schwellwert_MouseUp(object sender, MouseEventArgs e)
        {
            M3DS_ITEMS.DoErlaubt = true;
            int srcValue = trb3_07_Schwellwert.Value;
            if (CheckValueSchwellwert(srcValue)) M3DCABprojekt[0].intSchwellwert = srcValue;
            else MessageBox.Show(TexteNccad.GetTextVar1(10284, M3DCABprojekt[0].intDifferenzwert.ToString()), TexteNccad.GetText(10285),
                                            MessageBoxButtons.OK, MessageBoxIcon.Warning);
            trb3_07_Schwellwert.Value = M3DCABprojekt[0].intSchwellwert;
            tbx3_07_Schwellwert.Text = M3DCABprojekt[0].intSchwellwert.ToString();
        }

        void trb3_07_Differenzwert_MouseUp(object sender, MouseEventArgs e)
        {
            M3DS_ITEMS.DoErlaubt = true;
            int srcValue = trb3_07_Differenzwert.Value;
            if (CheckValueDifferenzwert(srcValue)) M3DCABprojekt[0].intDifferenzwert = srcValue;
            else MessageBox.Show(TexteNccad.GetTextVar1(10286, M3DCABprojekt[0].intSchwellwert.ToString()), TexteNccad.GetText(10287),
                                            MessageBoxButtons.OK, MessageBoxIcon.Warning);
            trb3_07_Differenzwert.Value = M3DCABprojekt[0].intDifferenzwert;
            tbx3_07_Differenzwert.Text = M3DCABprojekt[0].intDifferenzwert.ToString();
        }

        void btn3_07_AuswertungStarten_Click(object sender, EventArgs e)
        {
            AuswertungStarten_Meth3();
        }

        void btn3_07_BildVerzeichnisWaehlen_Click(object sender, EventArgs e)
        {
            BildVerzeichnisWaehlenMeth3();
        }

        void btn3_07_GrenzenAnzeigen_Click(object sender, EventArgs e)
        {
            GrenzenAnzeigenMeth3();
        }

        /// <summary>
        /// Only in Develop mode, reloads the help RTF from the RalraTianingTexte folder under the
        /// startup path. "GB" picks the _en file, "F" picks the _fr file, and any other language
        /// falls back to _de. The other rtbBF double-click handlers below follow the same scheme.
        /// </summary>
        void rtbBF3_04_Referenz0Ermitteln_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            if (Develop)
            {
                string sn = System.IO.Path.Combine(Application.StartupPath, "RalraTianingTexte");
                if (Sprache.Equals("GB")) sn = System.IO.Path.Combine(sn, "04_M3DS_0Grad_ReferenzenErmittelnMeth3_en.rtf");
                else if (Sprache.Equals("F")) sn = System.IO.Path.Combine(sn, "04_M3DS_0Grad_ReferenzenErmittelnMeth3_fr.rtf");
                else sn = System.IO.Path.Combine(sn, "04_M3DS_0Grad_ReferenzenErmittelnMeth3_de.rtf");
                rtbBF3_04_Referenz0Ermitteln.LoadFile(sn);
            }
        }

        void rtbBF3_07_Auswertung_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            if (Develop)
            {
                string sn = System.IO.Path.Combine(Application.StartupPath, "RalraTianingTexte");
                if (Sprache.Equals("GB")) sn = System.IO.Path.Combine(sn, "07_M3DS_AuswertungMeth3_en.rtf");
                else if (Sprache.Equals("F")) sn = System.IO.Path.Combine(sn, "07_M3DS_AuswertungMeth3_fr.rtf");
                else sn = System.IO.Path.Combine(sn, "07_M3DS_AuswertungMeth3_de.rtf");
                rtbBF3_07_Auswertung.LoadFile(sn);
            }
        }

        /// <summary>
        /// Ends the connection and returns the wizard to step 0. Both step counters are reset
        /// before the display is rebuilt.
        /// </summary>
        void btn1_07_NeuesProjekt_Click(object sender, EventArgs e)
        {
            VerbindungBeenden(out ErrorCode);
            StepCounter = 0;
            LastStepCounter = 0;
            SetzeAssistentAnzeige(StepCounter);
        }

        void btn3_04_0gradReferenzSuchen_Click(object sender, EventArgs e)
        {
            Ref0suchenMeth3();
        }

        void btn3_05_45gradReferenzSuchen_Click(object sender, EventArgs e)
        {
            Ref45suchenMeth3();
        }

        void btn3_04_Ref0zuweisen_Click(object sender, EventArgs e)
        {
            Ref0zuweisenMeth3();
        }

        void btn3_05_Ref45zuweisen_Click(object sender, EventArgs e)
        {
            Ref45zuweisenMeth3();
        }

        /// <summary>
        /// Same as the step 1 snapshot, applied to the 0° reference page, but it does not enable
        /// the reference search button.
        /// </summary>
        void btn3_04_0gradReferenzSnapshot_Click(object sender, EventArgs e)
        {
            if (M3DS_ITEMS.imgLiveBild != null)
            {
                M3DS_ITEMS.imgObjektOhneLinien = M3DS_ITEMS.imgLiveBild;
                pbxBE3_04_Snapshot.BackgroundImage = M3DS_ITEMS.imgObjektOhneLinien;
            }
            trb3_04_Laserlinie.Minimum = 0;
            if (pbxBE3_04_Snapshot.BackgroundImage != null)
            {
                trb3_04_Laserlinie.Maximum = pbxBE3_04_Snapshot.BackgroundImage.Width;
                trb3_04_Laserlinie.Value = trb3_04_Laserlinie.Maximum / 2;
            }
        }

        /// <summary>
        /// Snapshot for the 45° reference page. The laser-line trackbar is set to span the picture
        /// width and is centred.
        /// </summary>
        void btn3_05_45gradReferenzSnapshot_Click(object sender, EventArgs e)
        {
            if (M3DS_ITEMS.imgLiveBild != null)
            {
                M3DS_ITEMS.imgObjektOhneLinien = M3DS_ITEMS.imgLiveBild;
                pbxBE3_05_Snapshot.BackgroundImage = M3DS_ITEMS.imgObjektOhneLinien;
            }
            trb3_05_Laserlinie.Minimum = 0;
            trb3_05_Laserlinie.Maximum = pbxBE3_05_Snapshot.BackgroundImage.Width;
            trb3_05_Laserlinie.Value = trb3_05_Laserlinie.Maximum / 2;
        }

        void btn3_06_BildSnapshot_Click(object sender, EventArgs e)
        {
            if (M3DS_ITEMS.imgLiveBild != null)
            {
                M3DS_ITEMS.imgObjektOhneLinien = M3DS_ITEMS.imgLiveBild;
                pbxBE3_06_Snapshot.BackgroundImage = M3DS_ITEMS.imgObjektOhneLinien;
            }
        }

        void btn3_05_45plus_Click(object sender, EventArgs e)
        {
            Cplus45();
        }

        void btn3_05_45minus_Click(object sender, EventArgs e)
        {
            Cminus45();
        }

        void btn3_06_45plus_Click(object sender, EventArgs e)
        {
            Cplus45();
        }

        void btn3_06_45minus_Click(object sender, EventArgs e)
        {
            Cminus45();
        }

        void trb3_04_Laserlinie_MouseDown(object sender, MouseEventArgs e)
        {
            M3DS_ITEMS.DoErlaubt = false;
        }

        /// <summary>
        /// The released slider position becomes the temporary rotation-axis pixel, and the axis is
        /// drawn on the 0° snapshot.
        /// </summary>
        void trb3_04_Laserlinie_MouseUp(object sender, MouseEventArgs e)
        {
            M3DS_ITEMS.DoErlaubt = true;
            M3DS_ITEMS.pixDrehachseTemp = trb3_04_Laserlinie.Value;
            ZeichneAchseVertikalMeth3(trb3_04_Laserlinie.Value, pbxBE3_04_Snapshot);
        }

        void trb3_05_Laserlinie_MouseDown(object sender, MouseEventArgs e)
        {
            M3DS_ITEMS.DoErlaubt = false;
        }

        /// <summary>
        /// Same as the 0° slider, drawing on the 45° snapshot.
        /// </summary>
        void trb3_05_Laserlinie_MouseUp(object sender, MouseEventArgs e)
        {
            M3DS_ITEMS.DoErlaubt = true;
            M3DS_ITEMS.pixDrehachseTemp = trb3_05_Laserlinie.Value;
            ZeichneAchseVertikalMeth3(trb3_05_Laserlinie.Value, pbxBE3_05_Snapshot);
        }

        void rbtn3_04_ReferenzSnapshot_CheckedChanged(object sender, EventArgs e)
        {
            if (rbtn3_04_ReferenzSnapshot.Checked)
            {
                Snapshot(true);
            }
            else
            {
                Snapshot(false);
            }
        }

        /// <summary>
        /// Switches both the 0° and the 45° reference pages between taking a snapshot and loading a
        /// reference. The two button kinds are always enabled in opposite states.
        /// </summary>
        private void Snapshot(bool snapshot)
        {
            if (snapshot)
            {
                
                btn3_04_0gradReferenzSnapshot.Enabled = true;
                btn3_05_45gradReferenzSnapshot.Enabled = true;
                btn3_04_0gradReferenzLaden.Enabled = false;
                btn3_05_45gradReferenzLaden.Enabled = false;
            }
            else
            {
                btn3_04_0gradReferenzSnapshot.Enabled = false;
                btn3_05_45gradReferenzSnapshot.Enabled = false;
                btn3_04_0gradReferenzLaden.Enabled = true;
                btn3_05_45gradReferenzLaden.Enabled = true;
            }
        }

        void rtbBF3_05_Referenz45Ermitteln_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            if (Develop)
            {
                string sn = System.IO.Path.Combine(Application.StartupPath, "RalraTianingTexte");
                if (Sprache.Equals("GB")) sn = System.IO.Path.Combine(sn, "05_M3DS_45Grad_ReferenzenErmittelnMeth3_en.rtf");
                else if (Sprache.Equals("F")) sn = System.IO.Path.Combine(sn, "05_M3DS_45Grad_ReferenzenErmittelnMeth3_fr.rtf");
                else sn = System.IO.Path.Combine(sn, "05_M3DS_45Grad_ReferenzenErmittelnMeth3_de.rtf");
                rtbBF3_05_Referenz45Ermitteln.LoadFile(sn);
            }
        }

        void rtbBF3_06_BildErmitteln_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            if (Develop)
            {
                string sn = System.IO.Path.Combine(Application.StartupPath, "RalraTianingTexte");
                if (Sprache.Equals("GB")) sn = System.IO.Path.Combine(sn, "06_M3DS_BildSpeichernMeth3_en.rtf");
                else if (Sprache.Equals("F")) sn = System.IO.Path.Combine(sn, "06_M3DS_BildSpeichernMeth3_fr.rtf");
                else sn = System.IO.Path.Combine(sn, "06_M3DS_BildSpeichernMeth3_de.rtf");
                rtbBF3_06_BildErmitteln.LoadFile(sn);
            }
        }

        /// <summary>
        /// This laser checkbox is guarded by changedBySoftware instead of DoErlaubt, so
        /// programmatic check changes send no NC block.
        /// </summary>
        void cbx3_03_LaserEinAus_CheckedChanged(object sender, EventArgs e)
        {
            if (!changedBySoftware)
            {
                if (MCSaktiv)
                {
                    if (cbx3_03_LaserEinAus.Checked) myNcDI.NcSatzAusfuehren("M10 O3.1", ref ErrorCode);
                    else myNcDI.NcSatzAusfuehren("M10 O3.0", ref ErrorCode);
                }
                SetzeRelaisAnzeige();
            }
        }

        void btn3_03_45plus_Click(object sender, EventArgs e)
        {
            Cplus45();
        }

        void btn3_03_45minus_Click(object sender, EventArgs e)
        {
            Cminus45();
        }

        void rtbBF3_02_JustageBild_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            if(Develop)
            {
                string sn = System.IO.Path.Combine(Application.StartupPath, "RalraTianingTexte");
                if (Sprache.Equals("GB")) sn = System.IO.Path.Combine(sn, "02_M3DS_JustageBild_en.rtf");
                else if (Sprache.Equals("F")) sn = System.IO.Path.Combine(sn, "02_M3DS_JustageBild_fr.rtf");
                else sn = System.IO.Path.Combine(sn, "02_M3DS_JustageBild_de.rtf");
                rtbBF3_02_JustageBild.LoadFile(sn);
            }
        }

        void rtbBF3_03_JustageWinkel_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            if (Develop)
            {
                string sn = System.IO.Path.Combine(Application.StartupPath, "RalraTianingTexte");
                if (Sprache.Equals("GB")) sn = System.IO.Path.Combine(sn, "03_M3DS_JustageWinkel_en.rtf");
                else if (Sprache.Equals("F")) sn = System.IO.Path.Combine(sn, "03_M3DS_JustageWinkel_fr.rtf");
                else sn = System.IO.Path.Combine(sn, "03_M3DS_JustageWinkel_de.rtf");
                rtbBF3_03_JustageWinkel.LoadFile(sn);
            }
        }

        void btn5_02_45plus_Click(object sender, EventArgs e)
        {
            Cplus45();
        }

        void btn5_02_45minus_Click(object sender, EventArgs e)
        {
            Cminus45();
        }

        void btn5_02_BildSnapshot_Click(object sender, EventArgs e)
        {
            if (M3DS_ITEMS.imgLiveBild != null)
            {
                M3DS_ITEMS.imgObjektOhneLinien = M3DS_ITEMS.imgLiveBild;
                pbxBE5_02_Snapshot.BackgroundImage = M3DS_ITEMS.imgObjektOhneLinien;
            }
        }

        /// <summary>
        /// StepForward runs whether or not the save succeeded.
        /// </summary>
        void btn5_02_ObjektbildSpeichern_Click(object sender, EventArgs e)
        {
            SpeichereObjektbild_Meth5();
            StepForward();
        }

        /// <summary>
        /// Shows one guidance panel of method 5. All panels are first hidden and returned to their
        /// tab pages, then the panel for step is moved onto the main panel at PosBF and made
        /// visible. step must be a valid panel index.
        /// </summary>
        private void SetzeAnzeige_Methode5(int step)
        {
            for (int i = 0; i < pnlAnzeigeBenutzerFuehrung[5].Length; i++)
            {
                pnlAnzeigeBenutzerFuehrung[5][i].Visible = false;
                pnlAnzeigeBenutzerFuehrung[5][i].Parent = myTabpagesAssistent[5][i];
            }
            pnlAnzeigeBenutzerFuehrung[5][step].Parent = pnlHauptPanel;
            pnlAnzeigeBenutzerFuehrung[5][step].Location = PosBF;
            pnlAnzeigeBenutzerFuehrung[5][step].Visible = true;
            // Machine control starts disabled, and only step 1 with an active machine link enables
            // it.
            MaschineSteuernErlaubt = false;
            switch (step)
            {
                case 0:
                    // Step 0 re-checks the radio button that matches the stored project type.
                    rbtnScanMethode[M3DCABprojekt[0].Projekttyp].Checked = true;
                    break;
                case 1:
                    if (MCSaktiv) MaschineSteuernErlaubt = true;
                    break;
                case 2:
                case 3:
                    MaschineSteuernErlaubt = false;
                    break;
                default:
                    MaschineSteuernErlaubt = false;
                    break;
            }
        }

        /// <summary>
        /// Ignored during programmatic changes and when no camera was found. Otherwise the selected
        /// index is stored in A.IndexKamera and that camera is started.
        /// </summary>
        void cmb3_06_KameraAuswahl_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!changedBySoftware)
            {
                if (KameraGefunden)
                {
                    A.IndexKamera = cmb3_06_KameraAuswahl.SelectedIndex;
                    StarteKamera(A.IndexKamera);
                }
            }
        }

        void btn1_06_StartKamera_Click(object sender, EventArgs e)
        {
            // If no camera has been found yet, this attempts initialisation instead of starting
            // one.
            if (KameraGefunden) StarteKamera(cmb3_06_KameraAuswahl.SelectedIndex);
            else InitKamera();
        }

        /// <summary>
        /// Saves the object image, and only if that succeeds, shows it on the evaluation page,
        /// writes the contour file, sets M3DCABendcode to 1 and reports the saved path. A failed
        /// save has already shown its error inside SpeichereBild. With no object image, only a
        /// notice is shown.
        /// </summary>
        private void SpeichereObjektbild_Meth5()
        {
            if (M3DS_ITEMS.imgObjektOhneLinien != null)
            {
                if (SpeichereBild())
                {
                    pbxBE1_07_Auswertung.BackgroundImage = M3DS_ITEMS.imgObjektOhneLinien;
                    SpeichereBildKonturen();
                    A.M3DCABendcode = 1;
                    MessageBox.Show(TexteNccad.GetTextVar1(10296, SpeicherPfadDatei), TexteNccad.GetText(10297), MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            else
            {
                MessageBox.Show(TexteNccad.GetText(10298), TexteNccad.GetText(10299), MessageBoxButtons.OK, MessageBoxIcon.Question);
            }
        }

        /// <summary>
        /// Saves the object image under a timestamped name in the scan project folder and records
        /// the path in both SpeicherPfadDatei fields. Returns false after showing the exception
        /// message if saving fails.
        /// </summary>
        private bool SpeichereBild()
        {
            bool speichern = false;
            ImageFormat format = ImageFormat.Jpeg;
            if (A.S3D_PicExtension.Equals(".jpg"))
            {
                format = ImageFormat.Jpeg;
            }
            else if (A.S3D_PicExtension.Equals(".bmp"))
            {
                format = ImageFormat.Bmp;
            }
            else if (A.S3D_PicExtension.Equals(".gif"))
            {
                format = ImageFormat.Gif;
            }
            else if (A.S3D_PicExtension.Equals(".png"))
            {
                format = ImageFormat.Png;
            }
            // Lets pending window messages run before the save.
            Application.DoEvents();
            // The format actually used for saving is the one returned by GetImageFormat(1).
            format = GetImageFormat(1);
            // Name example: project "Vase" becomes "Vase_" followed by the year, month, day, hour,
            // minute and second joined by underscores, plus S3D_PicExtension. The timestamp has
            // one-second resolution, so two saves within the same second produce the same path.
            Timestamp = System.DateTime.Now.ToString("yyyy_MM_dd_HH_mm_ss");
            Timestamp = "_" + Timestamp;
            PictureNameCurrent = M3DCABprojekt[0].ProjektName + Timestamp;
            SpeicherPfadDatei = System.IO.Path.Combine(Pfade.pS3D_SCANPROJEKTESPEICHERPFAD, PictureNameCurrent);
            SpeicherPfadDatei += A.S3D_PicExtension;
            try
            {
                M3DS_ITEMS.imgObjektOhneLinien.Save(SpeicherPfadDatei, format);
                M3DS_ITEMS.SpeicherPfadDatei = SpeicherPfadDatei;
                speichern = true;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                speichern = false;
            }

            return speichern;
        }

        void cmb3_04_LaserFarbe_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Index 0 selects green, and every other index selects red.
            if (cmb3_04_LaserFarbe.SelectedIndex == 0) M3DCABprojekt[0].LaserFarbe = Color.Green;
            else M3DCABprojekt[0].LaserFarbe = Color.Red;
        }

        void trb3_02_Laserlinie_MouseDown(object sender, MouseEventArgs e)
        {
            M3DS_ITEMS.DoErlaubt = false;
        }

        void trb3_02_Laserlinie_MouseUp(object sender, MouseEventArgs e)
        {
            M3DS_ITEMS.DoErlaubt = true;
            M3DS_ITEMS.pixDrehachseTemp = trb3_04_Laserlinie.Value;
            ZeichneAchseVertikalMeth3(trb3_04_Laserlinie.Value, pbxBE3_04_Snapshot);
        }

        /// <summary>
        /// Stores the laser side in the project. With the laser on the right, only the minus-45°
        /// buttons on pages 04 to 06 are enabled; otherwise only the plus-45° buttons are.
        /// </summary>
        void rbtn3_04_LaserPosition_CheckedChanged(object sender, EventArgs e)
        {
            M3DCABprojekt[0].LaserPositionRechts = rbtn3_04_LaserPositionRechts.Checked;
            if(rbtn3_04_LaserPositionRechts.Checked)
            {
                btn3_04_45minus.Enabled = true;
                btn3_05_45minus.Enabled = true;
                btn3_06_45minus.Enabled = true;
                btn3_04_45plus.Enabled = false;
                btn3_05_45plus.Enabled = false;
                btn3_06_45plus.Enabled = false;
            }
            else
            {
                btn3_04_45plus.Enabled = true;
                btn3_05_45plus.Enabled = true;
                btn3_06_45plus.Enabled = true;
                btn3_04_45minus.Enabled = false;
                btn3_05_45minus.Enabled = false; ;
                btn3_06_45minus.Enabled = false;
            }
        }
    }
}
