/*
 * Turns a "length,width" entry for the engraving text's bounding rectangle into new rectangle
 * geometry for the record DAT.A.CAD_Daten[DAT.A.FileNr][0]. The checked reference-point radio
 * button picks the anchor, one of four corners or the centre, and the resulting corners, centre,
 * size and angle are written back into the dialog's textboxes. The leave handler, which Enter also
 * calls directly, branches on state shared through frmMaster: editing a loaded part, entering a
 * new part step by step via the CADValTemp ready flags, or resizing a finished rectangle. The
 * other handlers refresh the preview through AnsichtAktualisieren, drive the start, step, counter
 * and special-number fields of the number sequence, and turn any close request into a CAD/CAM
 * cancel.
 */
using System;
using System.Windows.Forms;
using STRUDAT;
using DEV_UTILS;
using MAGL;
using KOSY_UTILS;
using Sprache_nccad;
using System.Drawing;
using System.Globalization;


namespace nccad
{
public partial class frmGravurtext : System.Windows.Forms.Form
    {
        /// <summary>
        /// Stores the first two comma-separated values in frmMaster.CADValTemp.A and B, then
        /// rebuilds the rectangle in one of three modes. These are editing a loaded part
        /// (Zeichnungsteil_geladen_f_Bearbeitung &gt; 0), step-by-step entry of a new part, or a
        /// later size change once P1 and P2 are both ready.
        /// </summary>
        private void txtLaengeBreite_Leave(object sender, EventArgs e) //TextBox 'Länge', 'Breite'
        {
            //TextBox auf sinnvollen und mögliche Eingabe prüfen
            //Keine Eingabe? txtLaengeBreite.Text == "" oder unveränderter Default "a,b" verlassen
            if (txtLaengeBreite.Text != "a,b" && txtLaengeBreite.Text != "")
            {
                // The comma separates length from width, which is why the numbers themselves are
                // formatted with a point as decimal separator everywhere in this handler.
                string[] L1versatzK1 = myStrUtls.SplitString(txtLaengeBreite.Text, ',');
                if (L1versatzK1.Length == 1)
                {
                    // With no comma only one value is present, so nothing is stored and the text
                    // stays as typed until both values are given.
                    return;
                }
                else if (L1versatzK1.Length > 1)
                {
                    // Only parts 0 and 1 are read, so anything after a second comma is ignored.
                    // Example: "40,12" is split into "40" and "12", which become A and B.
                    frmMaster.CADValTemp.A = myStrUtls.StringToDouble(L1versatzK1[0]);
                    frmMaster.CADValTemp.B = myStrUtls.StringToDouble(L1versatzK1[1]);

                    //Daten übergeben    
                    if (frmMaster.Zeichnungsteil_geladen_f_Bearbeitung > 0)
                    {
                        //Änderung des Bezugspunkts aktiv?
                        if (rbtnBezugspunkt5.Checked)
                        {
                            // Centre reference: the rectangle is rebuilt around its current
                            // centre, so the centre stays put and all four corners move.
                            DAT.A.CAD_Daten[DAT.A.FileNr][0].Rechteck = RechteckLaengeBreite(frmMaster.CADValTemp.A, frmMaster.CADValTemp.B,
                                    DAT.A.CAD_Daten[DAT.A.FileNr][0].Rechteck.Mittelpunkt, DAT.A.CAD_Daten[DAT.A.FileNr][0].Rechteck.GradWinkel);
                        }
                        else
                        {
                            // Winkel1 is compared by exact equality with 0, π/2, π and 3π/2 in
                            // radians. For any other rotation the corners are recomputed by
                            // GetEckKoordinaten, which receives only the stored rectangle and not
                            // A and B.
                            if (DAT.A.CAD_Daten[DAT.A.FileNr][0].Rechteck.Winkel1 != 0 && DAT.A.CAD_Daten[DAT.A.FileNr][0].Rechteck.Winkel1 != System.Math.PI
                                    && DAT.A.CAD_Daten[DAT.A.FileNr][0].Rechteck.Winkel1 != 3.0 / 2.0 * System.Math.PI
                                    && DAT.A.CAD_Daten[DAT.A.FileNr][0].Rechteck.Winkel1 != System.Math.PI / 2.0)
                            {
                                DAT.A.CAD_Daten[DAT.A.FileNr][0].Rechteck =
                                TrigonometrieGeometrie.GetEckKoordinaten(DAT.A.CAD_Daten[DAT.A.FileNr][0].Rechteck);
                            }
                            else
                            {
                                // Axis-aligned case: P1 of the existing rectangle is the anchor,
                                // so P1 stays and the opposite corner moves by the new length and
                                // width.
                                DAT.A.CAD_Daten[DAT.A.FileNr][0].Rechteck =
                                    RechteckLaengeBreite(frmMaster.CADValTemp.A, frmMaster.CADValTemp.B, DAT.A.CAD_Daten[DAT.A.FileNr][0].Rechteck.P1, DAT.A.CAD_Daten[DAT.A.FileNr][0].Rechteck.GradWinkel);
                            }
                        }
                        //wegen Rotation nach RechteckLaengeBreite() aufrufen!
                        if (rbtnBezugspunkt1.Checked || rbtnBezugspunkt2.Checked || rbtnBezugspunkt3.Checked || rbtnBezugspunkt4.Checked)
                        {
                            // For a corner reference the drawing origin follows P1 of the rebuilt
                            // rectangle. With the centre reference, Origin is not touched here.
                            DAT.A.CAD_Daten[DAT.A.FileNr][0].Origin = DAT.A.CAD_Daten[DAT.A.FileNr][0].Rechteck.P1;
                        }

                        //Textboxen mit aktualisierten Rechteck-Daten füllen
                        txtPosition1.Text = String.Format(System.Globalization.CultureInfo.InvariantCulture, "{0:F3}", DAT.A.CAD_Daten[DAT.A.FileNr][0].Rechteck.P1.X - frmMaster.ZeichBezugX)
                            + "," + String.Format(System.Globalization.CultureInfo.InvariantCulture, "{0:F3}", DAT.A.CAD_Daten[DAT.A.FileNr][0].Rechteck.P1.Y - frmMaster.ZeichBezugY);
                        // Every displayed coordinate is shifted by the drawing reference
                        // ZeichBezugX/Y and formatted with three decimals in invariant culture.
                        // Example: P2.X = 112.5 with ZeichBezugX = 100 is shown as "12.500".
                        txtPosition2.Text = String.Format(System.Globalization.CultureInfo.InvariantCulture, "{0:F3}", DAT.A.CAD_Daten[DAT.A.FileNr][0].Rechteck.P2.X - frmMaster.ZeichBezugX)
                            + "," + String.Format(System.Globalization.CultureInfo.InvariantCulture, "{0:F3}", DAT.A.CAD_Daten[DAT.A.FileNr][0].Rechteck.P2.Y - frmMaster.ZeichBezugY);
                        txtMittelpunkt.Text = String.Format(System.Globalization.CultureInfo.InvariantCulture, "{0:F3}", DAT.A.CAD_Daten[DAT.A.FileNr][0].Rechteck.Mittelpunkt.X - frmMaster.ZeichBezugX)
                            + "," + String.Format(System.Globalization.CultureInfo.InvariantCulture, "{0:F3}", DAT.A.CAD_Daten[DAT.A.FileNr][0].Rechteck.Mittelpunkt.Y - frmMaster.ZeichBezugY);
                        // The length/width field is rewritten from the values now stored in the
                        // rectangle. Input such as "40,12" is therefore normalised to
                        // "40.000,12.000".
                        txtLaengeBreite.Text = String.Format(System.Globalization.CultureInfo.InvariantCulture, "{0:F3}", DAT.A.CAD_Daten[DAT.A.FileNr][0].Rechteck.Laenge)
                            + "," + String.Format(System.Globalization.CultureInfo.InvariantCulture, "{0:F3}", DAT.A.CAD_Daten[DAT.A.FileNr][0].Rechteck.Breite);
                        txtWinkel.Text = String.Format(CultureInfo.InvariantCulture, "{0:F3}", DAT.A.CAD_Daten[DAT.A.FileNr][0].Rechteck.GradWinkel);

                        // The text box's right margin is set to the rectangle length converted
                        // from millimetres to pixels, so the typed text wraps at the rectangle's
                        // length on screen.
                        rtbTTFont.RightMargin = (int)FontHandling.RtfMilliMeterToPixelReal(DAT.A.CAD_Daten[DAT.A.FileNr][0].Rechteck.Laenge, this.rtbTTFont);
                    }

                    //XState2 - Anfang
                    //Neue Zeichnungsdaten
                    else if (!frmMaster.CADValTemp.AReady && !frmMaster.CADValTemp.BReady || //nichts hat γ
                             frmMaster.CADValTemp.AReady && frmMaster.CADValTemp.BReady && !frmMaster.CADValTemp.P2Ready) //Laenge wurde übergeben und es muss entweder P1 oder M vorliegen
                    {
                        // New-part entry runs when neither A nor B was marked ready, or when both
                        // are but P2 is still missing. Both flags are set first. The rectangle is
                        // then built from whichever point is already known, and P1 is checked
                        // before the centre M.
                        frmMaster.CADValTemp.AReady = true;
                        frmMaster.CADValTemp.BReady = true;

                        // P1 is known and serves as the anchor corner, so P2 and the centre can be
                        // derived from it together with A and B.
                        if (frmMaster.CADValTemp.P1Ready)
                        {
                            DAT.A.CAD_Daten[DAT.A.FileNr][0].Rechteck = RechteckLaengeBreite(frmMaster.CADValTemp.A, frmMaster.CADValTemp.B,
                               DAT.A.CAD_Daten[DAT.A.FileNr][0].Rechteck.P1, DAT.A.CAD_Daten[DAT.A.FileNr][0].Rechteck.GradWinkel);
                            //Textboxen mit Standardwerten fülllen
                            txtLaengeBreite.Text = String.Format(CultureInfo.InvariantCulture, "{0:F3}", DAT.A.CAD_Daten[DAT.A.FileNr][0].Rechteck.Laenge)
                                + "," + String.Format(System.Globalization.CultureInfo.InvariantCulture, "{0:F3}", DAT.A.CAD_Daten[DAT.A.FileNr][0].Rechteck.Breite);
                            // For a new part built from a corner, the origin is that corner P1.
                            DAT.A.CAD_Daten[DAT.A.FileNr][0].Origin = DAT.A.CAD_Daten[DAT.A.FileNr][0].Rechteck.P1;
                            // Once P2Ready is set, the new-part condition above no longer holds.
                            // Later leaves of this field with new values therefore go to the
                            // finished-rectangle branch.
                            frmMaster.CADValTemp.P2Ready = true;

                            //für neue Zeichennungsdaten zur Sicherheit und falls nccad ohne ein Open, also ohne eine Datei zu laden, gestartet wird
                            //zufällig stehen aber trotzdem die Ausschnittdaten in .FileNr == 1...
                            //Textboxen mit aktualisierten Rechteck-Daten... wegen Rotation etc.
                            txtPosition2.Text = String.Format(System.Globalization.CultureInfo.InvariantCulture, "{0:F3}", DAT.A.CAD_Daten[DAT.A.FileNr][0].Rechteck.P2.X - frmMaster.ZeichBezugX)
                + "," + String.Format(System.Globalization.CultureInfo.InvariantCulture, "{0:F3}", DAT.A.CAD_Daten[DAT.A.FileNr][0].Rechteck.P2.Y - frmMaster.ZeichBezugY);
                            txtMittelpunkt.Text = String.Format(System.Globalization.CultureInfo.InvariantCulture, "{0:F3}", DAT.A.CAD_Daten[DAT.A.FileNr][0].Rechteck.Mittelpunkt.X - frmMaster.ZeichBezugX)
                + "," + String.Format(System.Globalization.CultureInfo.InvariantCulture, "{0:F3}", DAT.A.CAD_Daten[DAT.A.FileNr][0].Rechteck.Mittelpunkt.Y - frmMaster.ZeichBezugY);
                            txtWinkel.Text = String.Format(CultureInfo.InvariantCulture, "{0:F3}", DAT.A.CAD_Daten[DAT.A.FileNr][0].Rechteck.GradWinkel);
                            rtbTTFont.RightMargin = (int)FontHandling.RtfMilliMeterToPixelReal(DAT.A.CAD_Daten[DAT.A.FileNr][0].Rechteck.Laenge, this.rtbTTFont);
                            // The centre has now been derived from the corners, so it counts as
                            // given as well.
                            frmMaster.CADValTemp.MReady = true;
                            //falls Wert nachträglich geändert wird
                            frmMaster.CADValTemp.AlphaReady = true;
                            return;
                        }
                        else if (frmMaster.CADValTemp.MReady)
                        {
                            // Only the centre is known: the rectangle is laid symmetrically around
                            // it and both corners are derived.
                            DAT.A.CAD_Daten[DAT.A.FileNr][0].Rechteck = RechteckLaengeBreite(frmMaster.CADValTemp.A, frmMaster.CADValTemp.B,
                               DAT.A.CAD_Daten[DAT.A.FileNr][0].Rechteck.Mittelpunkt, DAT.A.CAD_Daten[DAT.A.FileNr][0].Rechteck.GradWinkel);
                            //Textboxen mit Standardwerten fülllen
                            txtLaengeBreite.Text = String.Format(CultureInfo.InvariantCulture, "{0:F3}", DAT.A.CAD_Daten[DAT.A.FileNr][0].Rechteck.Laenge)
                                + "," + String.Format(System.Globalization.CultureInfo.InvariantCulture, "{0:F3}", DAT.A.CAD_Daten[DAT.A.FileNr][0].Rechteck.Breite);
                            // Unlike the P1 path, the origin here is the centre.
                            DAT.A.CAD_Daten[DAT.A.FileNr][0].Origin = DAT.A.CAD_Daten[DAT.A.FileNr][0].Rechteck.Mittelpunkt;
                            frmMaster.CADValTemp.P2Ready = true;
                            // Both corner flags are set because P1 and P2 now come from the
                            // centre-based rectangle. This completes the part as in the P1 path.
                            frmMaster.CADValTemp.P1Ready = true;

                            //für neue Zeichennungsdaten zur Sicherheit und falls nccad ohne ein Open, also ohne eine Datei zu laden, gestartet wird
                            //zufällig stehen aber trotzdem die Ausschnittdaten in .FileNr == 1...
                            //Textboxen mit aktualisierten Rechteck-Daten... wegen Rotation etc.
                            txtPosition1.Text = String.Format(System.Globalization.CultureInfo.InvariantCulture, "{0:F3}", DAT.A.CAD_Daten[DAT.A.FileNr][0].Rechteck.P1.X - frmMaster.ZeichBezugX)
                + "," + String.Format(System.Globalization.CultureInfo.InvariantCulture, "{0:F3}", DAT.A.CAD_Daten[DAT.A.FileNr][0].Rechteck.P1.Y - frmMaster.ZeichBezugY);
                            txtPosition2.Text = String.Format(System.Globalization.CultureInfo.InvariantCulture, "{0:F3}", DAT.A.CAD_Daten[DAT.A.FileNr][0].Rechteck.P2.X - frmMaster.ZeichBezugX)
                + "," + String.Format(System.Globalization.CultureInfo.InvariantCulture, "{0:F3}", DAT.A.CAD_Daten[DAT.A.FileNr][0].Rechteck.P2.Y - frmMaster.ZeichBezugY);
                            txtMittelpunkt.Text = String.Format(System.Globalization.CultureInfo.InvariantCulture, "{0:F3}", DAT.A.CAD_Daten[DAT.A.FileNr][0].Rechteck.Mittelpunkt.X - frmMaster.ZeichBezugX)
                + "," + String.Format(System.Globalization.CultureInfo.InvariantCulture, "{0:F3}", DAT.A.CAD_Daten[DAT.A.FileNr][0].Rechteck.Mittelpunkt.Y - frmMaster.ZeichBezugY);
                            txtWinkel.Text = String.Format(CultureInfo.InvariantCulture, "{0:F3}", DAT.A.CAD_Daten[DAT.A.FileNr][0].Rechteck.GradWinkel);
                            rtbTTFont.RightMargin = (int)FontHandling.RtfMilliMeterToPixelReal(DAT.A.CAD_Daten[DAT.A.FileNr][0].Rechteck.Laenge, this.rtbTTFont);
                            frmMaster.CADValTemp.AReady = true;
                            frmMaster.CADValTemp.BReady = true;
                            //falls Wert nachträglich geändert wird
                            frmMaster.CADValTemp.AlphaReady = true;

                            return;
                        }
                        else
                        {
                            // hier nichts bisher
                            return;
                        }
                    }
                    // Rechteck ist fertig und es hat sich der e2 = wref.CtrlValTemp.e2 geändert
                    else if (frmMaster.CADValTemp.P1Ready && frmMaster.CADValTemp.P2Ready)
                    {
                        //XState2 - Ende


                        //Änderung des Bezugspunkts aktiv?
                        if (rbtnBezugspunkt5.Checked)
                        {
                            // Finished rectangle resized: the same centre and corner scheme as the
                            // editing branch, but the geometry comes from
                            // myMaster.Gravur_RechteckLaengeBreite rather than this form's
                            // RechteckLaengeBreite.
                            DAT.A.CAD_Daten[DAT.A.FileNr][0].Rechteck = myMaster.Gravur_RechteckLaengeBreite(frmMaster.CADValTemp.A,
                                frmMaster.CADValTemp.B, DAT.A.CAD_Daten[DAT.A.FileNr][0].Rechteck.Mittelpunkt, DAT.A.CAD_Daten[DAT.A.FileNr][0].Rechteck.GradWinkel);
                        }
                        else
                        {
                            // Same exact-angle test as in the editing branch. Only the four
                            // axis-aligned angles use the new A and B in this step.
                            if (DAT.A.CAD_Daten[DAT.A.FileNr][0].Rechteck.Winkel1 != 0 && DAT.A.CAD_Daten[DAT.A.FileNr][0].Rechteck.Winkel1 != System.Math.PI
                                    && DAT.A.CAD_Daten[DAT.A.FileNr][0].Rechteck.Winkel1 != 3.0 / 2.0 * System.Math.PI
                                    && DAT.A.CAD_Daten[DAT.A.FileNr][0].Rechteck.Winkel1 != System.Math.PI / 2.0)
                            {
                                DAT.A.CAD_Daten[DAT.A.FileNr][0].Rechteck =
                                TrigonometrieGeometrie.GetEckKoordinaten(DAT.A.CAD_Daten[DAT.A.FileNr][0].Rechteck);
                            }
                            else
                            {
                                DAT.A.CAD_Daten[DAT.A.FileNr][0].Rechteck = myMaster.Gravur_RechteckLaengeBreite(frmMaster.CADValTemp.A,
                                    frmMaster.CADValTemp.B, DAT.A.CAD_Daten[DAT.A.FileNr][0].Rechteck.P1, DAT.A.CAD_Daten[DAT.A.FileNr][0].Rechteck.GradWinkel);
                            }
                        }
                        //Textboxen mit aktualisierten Rechteck-Daten füllen
                        frmMaster.DialogZeichnungsteil.txtObjekteditor11.Text = String.Format(System.Globalization.CultureInfo.InvariantCulture, "{0:F3}", DAT.A.CAD_Daten[DAT.A.FileNr][0].Rechteck.P3.X - frmMaster.ZeichBezugX)
                            + "," + String.Format(System.Globalization.CultureInfo.InvariantCulture, "{0:F3}", DAT.A.CAD_Daten[DAT.A.FileNr][0].Rechteck.P3.Y - frmMaster.ZeichBezugY);
                        // P3 on the line above and P4 here go into the object editor fields of
                        // frmMaster.DialogZeichnungsteil. In this handler, only this branch writes
                        // to that other dialog.
                        frmMaster.DialogZeichnungsteil.txtObjekteditor12.Text = String.Format(System.Globalization.CultureInfo.InvariantCulture, "{0:F3}", DAT.A.CAD_Daten[DAT.A.FileNr][0].Rechteck.P4.X - frmMaster.ZeichBezugX)
                            + "," + String.Format(System.Globalization.CultureInfo.InvariantCulture, "{0:F3}", DAT.A.CAD_Daten[DAT.A.FileNr][0].Rechteck.P4.Y - frmMaster.ZeichBezugY);
                        txtPosition1.Text = String.Format(System.Globalization.CultureInfo.InvariantCulture, "{0:F3}", DAT.A.CAD_Daten[DAT.A.FileNr][0].Rechteck.P1.X - frmMaster.ZeichBezugX)
                            + "," + String.Format(System.Globalization.CultureInfo.InvariantCulture, "{0:F3}", DAT.A.CAD_Daten[DAT.A.FileNr][0].Rechteck.P1.Y - frmMaster.ZeichBezugY);
                        txtPosition2.Text = String.Format(System.Globalization.CultureInfo.InvariantCulture, "{0:F3}", DAT.A.CAD_Daten[DAT.A.FileNr][0].Rechteck.P2.X - frmMaster.ZeichBezugX)
                            + "," + String.Format(System.Globalization.CultureInfo.InvariantCulture, "{0:F3}", DAT.A.CAD_Daten[DAT.A.FileNr][0].Rechteck.P2.Y - frmMaster.ZeichBezugY);
                        txtMittelpunkt.Text = String.Format(System.Globalization.CultureInfo.InvariantCulture, "{0:F3}", DAT.A.CAD_Daten[DAT.A.FileNr][0].Rechteck.Mittelpunkt.X - frmMaster.ZeichBezugX)
                            + "," + String.Format(System.Globalization.CultureInfo.InvariantCulture, "{0:F3}", DAT.A.CAD_Daten[DAT.A.FileNr][0].Rechteck.Mittelpunkt.Y - frmMaster.ZeichBezugY);
                        // After the angle, the rectangle is saved with myMaster.CADObjektSave(0).
                        // In this handler only the finished-rectangle branch ends with a save.
                        txtWinkel.Text = String.Format(CultureInfo.InvariantCulture, "{0:F3}", DAT.A.CAD_Daten[DAT.A.FileNr][0].Rechteck.GradWinkel);

                        //Vorgang speichern
                        myMaster.CADObjektSave(0);
                    }
                }
                else
                {
                    //keine gültige Eingabe    
                }
            }
        }

        /// <summary>
        /// Key filtering is done by KeyboardUtils.IgnoriereAusserZahl, with the flag allowing the
        /// comma separator as described above.
        /// </summary>
        private void txtLaengeBreite_KeyDown(object sender, KeyEventArgs e)
        {
            // Digits, point, minus and the comma that separates length and width; no space.
            KeyboardUtils.IgnoriereAusserZahl(e, true);

            //Eingabe mit <Enter> bestätigen
            if (e.KeyCode == Keys.Return)
            {
                // Calling the leave handler applies the value while focus stays in the field. When
                // the field is left later, the same handler runs again on the now reformatted
                // text.
                txtLaengeBreite_Leave(sender, e);
            }
        }



        /// <summary>
        /// Geometriedaten eines Rechteck auf Basis Laenge + Breite + globalem Bezugspunkt
        /// </summary>
        /// <param name="Laenge"></param>
        /// <param name="Breite"></param>
        /// <param name="BezugsPkt"></param>
        /// <param name="GradWinkel"></param>
        /// <returns></returns>
        private STRUDAT.Strukturen.RECHTECK RechteckLaengeBreite(double Laenge, double Breite, STRUDAT.Strukturen.PUNKT BezugsPkt, double GradWinkel)
        {
            // Builds a fresh rectangle from length, width and an anchor point, read according to
            // the checked reference button. Buttons 1 to 4 put P1 at the anchor and P2 at the
            // diagonally opposite corner, with offset signs per corner. Button 5 centres the
            // rectangle on the anchor. If none is checked, the default-initialised rectangle is
            // returned.
            STRUDAT.Strukturen.RECHTECK tempRechteck = new STRUDAT.Strukturen.RECHTECK();

            // Button 1: P2 = P1 + (L, B). Example: anchor (10, 20), L = 40, B = 12 gives P2 = (50,
            // 32) and Flag_BP = 1.
            if (rbtnBezugspunkt1.Checked)
            {
                tempRechteck.Flag_BP = 1;
                tempRechteck.P1 = BezugsPkt;
                tempRechteck.Laenge = Laenge;
                tempRechteck.Breite = Breite;
                tempRechteck.P2.X = tempRechteck.P1.X + Laenge;
                tempRechteck.P2.Y = tempRechteck.P1.Y + Breite;
                // RechteckBerechnen receives P1, P2 and the sizes, and its returned rectangle
                // replaces tempRechteck as a whole.
                tempRechteck = TrigonometrieGeometrie.RechteckBerechnen(tempRechteck);
            }
            else if (rbtnBezugspunkt3.Checked)
            {
                // Button 3: P2 = (P1.X − L, P1.Y + B). With the same example, P2 = (−30, 32).
                tempRechteck.Flag_BP = 3;
                tempRechteck.P1 = BezugsPkt;
                tempRechteck.Laenge = Laenge;
                tempRechteck.Breite = Breite;
                tempRechteck.P2.X = tempRechteck.P1.X - Laenge;
                tempRechteck.P2.Y = tempRechteck.P1.Y + Breite;
                tempRechteck = TrigonometrieGeometrie.RechteckBerechnen(tempRechteck);
            }
            else if (rbtnBezugspunkt2.Checked)
            {
                // Button 2: both offsets are negative, so P2 = (−30, 8) for anchor (10, 20), L =
                // 40, B = 12.
                tempRechteck.Flag_BP = 2;
                tempRechteck.P1 = BezugsPkt;
                tempRechteck.Laenge = Laenge;
                tempRechteck.Breite = Breite;
                tempRechteck.P2.X = tempRechteck.P1.X - Laenge;
                tempRechteck.P2.Y = tempRechteck.P1.Y - Breite;
                tempRechteck = TrigonometrieGeometrie.RechteckBerechnen(tempRechteck);
            }
            else if (rbtnBezugspunkt4.Checked)
            {
                // Button 4: P2 = (P1.X + L, P1.Y − B), i.e. (50, 8) in the example.
                tempRechteck.Flag_BP = 4;
                tempRechteck.P1 = BezugsPkt;
                tempRechteck.Laenge = Laenge;
                tempRechteck.Breite = Breite;
                tempRechteck.P2.X = tempRechteck.P1.X + Laenge;
                tempRechteck.P2.Y = tempRechteck.P1.Y - Breite;
                tempRechteck = TrigonometrieGeometrie.RechteckBerechnen(tempRechteck);
            }
            else if (rbtnBezugspunkt5.Checked)
            {
                tempRechteck.Mittelpunkt = BezugsPkt;
                tempRechteck.Laenge = Laenge;
                tempRechteck.Breite = Breite;
                // The anchor is the centre, so P1 and P2 lie half a length and half a width from
                // it. Example: centre (30, 26), L = 40, B = 12 gives P1 = (10, 20) and P2 = (50,
                // 32).
                tempRechteck.P1.X = tempRechteck.Mittelpunkt.X - Laenge / 2.0;
                tempRechteck.P1.Y = tempRechteck.Mittelpunkt.Y - Breite / 2.0;
                tempRechteck.P2.X = tempRechteck.Mittelpunkt.X + Laenge / 2.0;
                tempRechteck.P2.Y = tempRechteck.Mittelpunkt.Y + Breite / 2.0;
                tempRechteck = TrigonometrieGeometrie.RechteckBerechnen(tempRechteck);
                // Here Flag_BP is set after RechteckBerechnen, so the returned value carries the
                // centre flag whatever the call leaves in that field. In the corner cases the flag
                // is set before the call.
                tempRechteck.Flag_BP = Konstanten.Flag_BP_MITTE_RECHTECK;
            }

            return tempRechteck;
        }




        /// <summary>
        /// Fenster schließen --> nun mit KeyPreview=true, was auch den KeyDown zum Schließen könnte...
        /// PS: KeyPreview auf false für 2D und 3D-Ansicht!
        /// </summary>
        private void frmGravurtext_FormClosing(object sender, FormClosingEventArgs e)
        {
            //Schließen des Fensters per Code verhindern, da es hier sein def. AUS-Button
            //gibt, der zunächst valide Eingaben erzwingt
            e.Cancel = true;
            // Every close request, including one raised from code, is cancelled above and turned
            // into CADCAMAbbrechen(true). This handler never lets the window close by itself.
            myMaster.CADCAMAbbrechen(true);
        }


        /// <summary>
        /// Cancelling the event stops the form from switching into WinForms' help-cursor mode. The
        /// topic DialogfeldZeichnen.html is opened from the help path instead.
        /// </summary>
        protected override void OnHelpButtonClicked(System.ComponentModel.CancelEventArgs e)
        {
            e.Cancel = true;
            MISC.MiscUtils.ZeigeHilfe(this, DAT.A.Pfade.pHILFE, System.Windows.Forms.HelpNavigator.Topic, "DialogfeldZeichnen.html");
        }

        /// <summary>
        /// Maps a stored Flag_BP value of 1 to 5 onto the matching reference radio button, and any
        /// other value leaves the selection unchanged. For the centre, RechteckLaengeBreite writes
        /// Konstanten.Flag_BP_MITTE_RECHTECK, while this method tests the literal 5.
        /// </summary>
        public void BezugspunktSetzen(int Flag_BP)
        {
            if (Flag_BP == 1)
            {
                rbtnBezugspunkt1.Checked = true;
            }
            else if (Flag_BP == 2)
            {
                rbtnBezugspunkt2.Checked = true;
            }
            else if (Flag_BP == 3)
            {
                rbtnBezugspunkt3.Checked = true;
            }
            else if (Flag_BP == 4)
            {
                rbtnBezugspunkt4.Checked = true;
            }
            else if (Flag_BP == 5)
            {
                rbtnBezugspunkt5.Checked = true;
            }
        }

        /// <summary>
        /// The preview is refreshed only while a part is loaded for editing or a new rectangle is
        /// complete. Since &amp;&amp; binds tighter than ||, the condition reads loaded || (P1Ready
        /// &amp;&amp; P2Ready).
        /// </summary>
        private void rtbTTFont_TextChanged(object sender, EventArgs e)
        {
            if (frmMaster.Zeichnungsteil_geladen_f_Bearbeitung > 0 || frmMaster.CADValTemp.P1Ready && frmMaster.CADValTemp.P2Ready)
            {
                AnsichtAktualisieren();
            }
        }
        /// <summary>
        /// Gravur_Berechnen runs on every call. The save and the OpenGL panel redraw happen only
        /// when the text box has content, and the save additionally needs the same
        /// loaded-or-complete condition as the callers.
        /// </summary>
        private void AnsichtAktualisieren()
        {
            Gravur_Berechnen();

            if (rtbTTFont.Text.Length > 0)
            {
                if (frmMaster.Zeichnungsteil_geladen_f_Bearbeitung > 0 || frmMaster.CADValTemp.P1Ready && frmMaster.CADValTemp.P2Ready)
                    myMaster.CADObjektSave(0);
                myMaster.OpenGLPanel.Refresh();
            }
        }

        /// <summary>
        /// Leaving the numbering checkbox with the mouse refreshes the preview under the same
        /// condition, and only if text is present.
        /// </summary>
        private void cbxMitNummerierung_MouseLeave(object sender, EventArgs e)
        {
            if (frmMaster.Zeichnungsteil_geladen_f_Bearbeitung > 0 || frmMaster.CADValTemp.P1Ready && frmMaster.CADValTemp.P2Ready)
            {
                if (rtbTTFont.Text.Length > 0) AnsichtAktualisieren();
            }
        }

        /// <summary>
        /// Turning the number sequence on shows its two group boxes and enlarges the form. Project
        /// editing is offered only in TextEditMode 1. Turning it off hides the groups, unchecks and
        /// disables project editing, and shrinks the form by the same amount.
        /// </summary>
        private void cbxZahlenfolgeAktiv_CheckedChanged(object sender, EventArgs e)
        {
            if (cbxZahlenfolgeAktiv.Checked)
            {
                gbxProjekt.Visible = true;
                gbxFortfuehren.Visible = true;
                // Both groups become visible, but the form grows only by gbxProjekt.Height,
                // matching the shrink in the else branch.
                this.IncreaseFormHigh(gbxProjekt.Height);
                if (DAT.A.TextEditMode == 1) cbxProjektEditieren.Enabled = true;
            }
            else
            {
                gbxProjekt.Visible = false;
                gbxFortfuehren.Visible = false;
                cbxProjektEditieren.Checked = false;
                cbxProjektEditieren.Enabled = false;
                this.DecreaseFormHigh(gbxProjekt.Height);
            }
        }

        private void tbxStartzahl_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return) SetzeControl_Startzahl();
        }

        private void tbxStartzahl_Leave(object sender, EventArgs e)
        {
            SetzeControl_Startzahl();
        }

        /// <summary>
        /// The counter is set to start minus step, so the next number equals the start. Example:
        /// start 100, step 5 gives counter 95 and next number 100. In TextEditMode 1 the counter is
        /// overwritten only while it is below the start, so a counter already at or past the start
        /// is kept.
        /// </summary>
        private void SetzeControl_Startzahl()
        {
            //br nicht überschreiben, wenn letzte Nummer bereits größer
            if (DAT.A.TextEditMode != 1 || myStrUtls.StringToInt32(tbxZaehlerstand.Text) < myStrUtls.StringToInt32(tbxStartzahl.Text))
                tbxZaehlerstand.Text = (myStrUtls.StringToInt32(tbxStartzahl.Text) - myStrUtls.StringToInt32(tbxSchrittweite.Text)).ToString();

            // The chained assignment shows the counter, passed through StringToInt32, both as last
            // engraved and as last simulated number.
            tbxLetztGraviert.Text = tbxLetzteNumSim.Text = myStrUtls.StringToInt32(tbxZaehlerstand.Text).ToString();
            // Next number = counter + step, shown in two fields. Example: counter 95, step 5 gives
            // 100.
            tbxFolgezahl.Text = tbxFolgeNumSim.Text = (myStrUtls.StringToInt32(tbxZaehlerstand.Text) + myStrUtls.StringToInt32(tbxSchrittweite.Text)).ToString();

            tbxStartzahl.BackColor = Color.LightGray;
            tbxStartzahl.ReadOnly = true;
            // The start field is locked once applied, so it can be set only once through this
            // dialog.
            tbxStartzahl.Enabled = false;

            AnsichtAktualisieren();
        }

        private void tbxSchrittweite_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return) SetzeControl_Schrittweite();
        }

        private void tbxSchrittweite_Leave(object sender, EventArgs e)
        {
            SetzeControl_Schrittweite();
        }

        /// <summary>
        /// Same counter update as SetzeControl_Startzahl, but triggered from the step field, which
        /// is locked afterwards. A later start change recomputes the counter using this fixed step.
        /// </summary>
        private void SetzeControl_Schrittweite()
        {
            //br nicht überschreiben, wenn letzte Nummer bereits größer
            if (DAT.A.TextEditMode != 1 || myStrUtls.StringToInt32(tbxZaehlerstand.Text) < myStrUtls.StringToInt32(tbxStartzahl.Text))
                tbxZaehlerstand.Text = (myStrUtls.StringToInt32(tbxStartzahl.Text) - myStrUtls.StringToInt32(tbxSchrittweite.Text)).ToString();

            tbxLetztGraviert.Text = tbxLetzteNumSim.Text = myStrUtls.StringToInt32(tbxZaehlerstand.Text).ToString();
            tbxFolgezahl.Text = tbxFolgeNumSim.Text = (myStrUtls.StringToInt32(tbxZaehlerstand.Text) + myStrUtls.StringToInt32(tbxSchrittweite.Text)).ToString();

            tbxSchrittweite.ReadOnly = true;
            tbxSchrittweite.Enabled = false;
            tbxSchrittweite.BackColor = Color.LightGray;

            AnsichtAktualisieren();
        }

        /// <summary>
        /// Enter applies the special number immediately, and leaving the field does the same
        /// through tbxSonderzahl_Leave.
        /// </summary>
        private void Sonderzahl_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                SetzeControl_Sonderzahl();
            }
        }

        private void tbxSonderzahl_Leave(object sender, EventArgs e)
        {
            SetzeControl_Sonderzahl();
        }
        private void SetzeControl_Sonderzahl()
        {
            // The special number is applied only when a part is loaded or P1 exists. Otherwise
            // message WH232 is shown and the field stays unchanged.
            if (frmMaster.Zeichnungsteil_geladen_f_Bearbeitung > 0 || frmMaster.CADValTemp.P1Ready)
            {
                // The field is greyed but stays editable, unlike the start and step fields, which
                // are also disabled.
                tbxtSonderzahl.BackColor = Color.LightGray;
                AnsichtAktualisieren();
            }
            else
            {
                MessageBox.Show(TexteNccad.GetText("WH232"));
            }
        }

        /// <summary>
        /// Selecting "continue" clears the replacement option and locks the special-number field.
        /// Unchecking this button changes nothing here.
        /// </summary>
        private void rbtnFortfuehren_CheckedChanged(object sender, EventArgs e)
        {
            if (rbtnFortfuehren.Checked)
            {
                rbtnErsatz.Checked = false;
                tbxtSonderzahl.ReadOnly = true;
                tbxtSonderzahl.Enabled = false;
                tbxtSonderzahl.BackColor = Color.LightGray;
            }
        }
    }
}
