/*
 * Turns a typed "X,Y" pair into the first corner P1 of the rectangle in slot 0 of the current
 * file's CAD data (DAT.A.CAD_Daten[DAT.A.FileNr][0]). Typed coordinates are relative to the
 * drawing reference frmMaster.ZeichBezugX/Y and are stored absolute, and derived points are shown
 * relative again. When a drawing part is loaded for editing, the rectangle is recomputed at once
 * using the selected reference-point radio button. Otherwise the point joins the shared
 * construction-point list, and the rectangle is completed only when P2 or the centre is also
 * marked ready in frmMaster.CADValTemp. Each recompute refreshes dependent text boxes here and in
 * frmMaster.DialogZeichnungsteil, saves through CADObjektSave(0), and the OpenGL panel is redrawn.
 */
using System;
using System.Windows.Forms;
using CodeConverter;
using MAGL;
using KOSY_UTILS;
using STRUDAT;
using KOSY_MOVE;
using DAT;
using System.Globalization;
namespace nccad
{
    public partial class frmGravurtext : System.Windows.Forms.Form
    {
				#region  Ereignisroutinen

				#region  Textfelder
				#region  Eingabe X,Y-Werte

				/// <summary>
				/// Runs when focus leaves txtPosition1. The placeholder "X,Y" and empty text are
				/// skipped, so leaving an untouched field changes nothing. All data lives in shared
				/// state, so the order matters: P1 is written first, then the rectangle is
				/// recomputed, then the text boxes are filled from the result, then it is saved.
				/// </summary>
				private void txtPosition1_Leave(System.Object sender, System.EventArgs e)
        {
            StringUtils clsstring = new StringUtils();
						int i;
            if ((txtPosition1.Text != "X,Y" & txtPosition1.Text != ""))
            {
								// Only the first two parts are used, so "1,2,3" sets P1 from 1 and
								// 2 and ignores the rest.
								string[] dummy = clsstring.SplitString(this.txtPosition1.Text, new char[] { ',' });
                // A single part is not a full coordinate pair, so the method returns before any
                // data changes and without redrawing.
                if (dummy.Length == 1)
                {
                    return;
                }

								if (dummy.Length > 1)
                {
                    // Example: input "15.5,7" with a drawing reference of (20,10) stores P1 =
                    // (35.5,17).
                    DAT.A.CAD_Daten[(DAT.A.FileNr)][0].Rechteck.P1.X = clsstring.StringToDouble(dummy[0]) + frmMaster.ZeichBezugX; //270914 ZeichbezugY/X dazuaddiert
                    DAT.A.CAD_Daten[(DAT.A.FileNr)][0].Rechteck.P1.Y = clsstring.StringToDouble(dummy[1]) + frmMaster.ZeichBezugY;
                    // A value above zero selects the editing path for a loaded part. Otherwise the
                    // input is a step in constructing a new rectangle.
                    if (frmMaster.Zeichnungsteil_geladen_f_Bearbeitung > 0)
                    {

                        //'Bezugspunktposition feststellen
                        if (this.rbtnBezugspunkt5.Checked == true)
                        {
                            // Reference point 5 builds the rectangle from the new P1 and the
                            // stored centre, and the flag is set to match that choice.
                            DAT.A.CAD_Daten[(DAT.A.FileNr)][0].Rechteck = TrigonometrieGeometrie.RechteckAusP1undMittelpunkt(DAT.A.CAD_Daten[(DAT.A.FileNr)][0].Rechteck);
                            DAT.A.CAD_Daten[(DAT.A.FileNr)][0].Rechteck.Flag_BP = Konstanten.Flag_BP_MITTE_RECHTECK;
                        }
                        else
                        {
                            // The reference-point flag is saved before the recalculation and
                            // written back afterwards, so it keeps its previous value whatever the
                            // recalculated rectangle carries.
                            i = DAT.A.CAD_Daten[(DAT.A.FileNr)][0].Rechteck.Flag_BP;
                            DAT.A.CAD_Daten[(DAT.A.FileNr)][0].Rechteck = TrigonometrieGeometrie.RechteckBerechnen(DAT.A.CAD_Daten[(DAT.A.FileNr)][0].Rechteck);
                            DAT.A.CAD_Daten[(DAT.A.FileNr)][0].Rechteck.Flag_BP = i;
                            if (this.rbtnBezugspunkt1.Checked == true | this.rbtnBezugspunkt2.Checked == true | this.rbtnBezugspunkt3.Checked == true | this.rbtnBezugspunkt4.Checked == true)
                            {
                                // For corner reference points 1 to 4 the object's origin follows
                                // the new P1. With any other selection the origin is left
                                // unchanged.
                                DAT.A.CAD_Daten[(DAT.A.FileNr)][0].Origin = DAT.A.CAD_Daten[(DAT.A.FileNr)][0].Rechteck.P1;
                            }
                        }


                        // Invariant culture with F3 always gives a point as decimal mark, so it
                        // cannot clash with the comma separator. Example: centre (120.5,40) with
                        // reference (20,10) shows "100.500,30.000".
                        this.txtMittelpunkt.Text = string.Format(CultureInfo.InvariantCulture, "{0:F3}", DAT.A.CAD_Daten[(DAT.A.FileNr)][0].Rechteck.Mittelpunkt.X - frmMaster.ZeichBezugX) + "," + string.Format(CultureInfo.InvariantCulture, "{0:F3}", DAT.A.CAD_Daten[(DAT.A.FileNr)][0].Rechteck.Mittelpunkt.Y - frmMaster.ZeichBezugY);
                        // The centre, P2, P3 and P4 are shown relative to the drawing reference,
                        // but length, width and angle are written unshifted.
                        this.txtPosition2.Text = string.Format(CultureInfo.InvariantCulture, "{0:F3}", DAT.A.CAD_Daten[(DAT.A.FileNr)][0].Rechteck.P2.X - frmMaster.ZeichBezugX) + "," + string.Format(CultureInfo.InvariantCulture, "{0:F3}", DAT.A.CAD_Daten[(DAT.A.FileNr)][0].Rechteck.P2.Y - frmMaster.ZeichBezugY);
                        this.txtLaengeBreite.Text = string.Format(CultureInfo.InvariantCulture, "{0:F3}", DAT.A.CAD_Daten[(DAT.A.FileNr)][0].Rechteck.Laenge) + "," + string.Format(CultureInfo.InvariantCulture, "{0:F3}", DAT.A.CAD_Daten[(DAT.A.FileNr)][0].Rechteck.Breite);
                        this.txtWinkel.Text = string.Format(CultureInfo.InvariantCulture, "{0:F3}", DAT.A.CAD_Daten[(DAT.A.FileNr)][0].Rechteck.GradWinkel);
                        frmMaster.DialogZeichnungsteil.txtObjekteditor11.Text = string.Format(CultureInfo.InvariantCulture, "{0:F3}", DAT.A.CAD_Daten[(DAT.A.FileNr)][0].Rechteck.P3.X - frmMaster.ZeichBezugX) + "," + string.Format(CultureInfo.InvariantCulture, "{0:F3}", DAT.A.CAD_Daten[(DAT.A.FileNr)][0].Rechteck.P3.Y - frmMaster.ZeichBezugY);
                        frmMaster.DialogZeichnungsteil.txtObjekteditor12.Text = string.Format(CultureInfo.InvariantCulture, "{0:F3}", DAT.A.CAD_Daten[(DAT.A.FileNr)][0].Rechteck.P4.X - frmMaster.ZeichBezugX) + "," + string.Format(CultureInfo.InvariantCulture, "{0:F3}", DAT.A.CAD_Daten[(DAT.A.FileNr)][0].Rechteck.P4.Y - frmMaster.ZeichBezugY);

                        // The text box's wrap width is set from the rectangle length, converted
                        // from millimetres to pixels, so the text wraps at the rectangle's length.
                        // Only the editing path does this.
                        this.rtbTTFont.RightMargin = (int)FontHandling.RtfMilliMeterToPixelReal(DAT.A.CAD_Daten[(DAT.A.FileNr)][0].Rechteck.Laenge, rtbTTFont);

                        // Saved only after every dependent field has been refreshed.
                        myMaster.CADObjektSave(0);
                    }
                    else
                    {
                        // Construction path, first entry of P1. Because P1Ready is then set,
                        // re-entering P1 later goes to the else branch and does not add another
                        // construction point.
                        if (frmMaster.CADValTemp.P1Ready == false)
                        {
                            frmMaster.CADValTemp.P1Ready = true;

                            // P1 is stored at the current index of the shared construction-point
                            // array, and the index is advanced for the next point.
                            frmMaster.TempKonstruktionsPunkte[frmMaster.TempKonstruktionsPunkteNr] = DAT.A.CAD_Daten[(DAT.A.FileNr)][0].Rechteck.P1;
                            frmMaster.TempKonstruktionsPunkteNr += 1;

                            // With P2 already known, P1 and P2 determine the rest, so length,
                            // width, angle and centre are marked ready together.
                            if (frmMaster.CADValTemp.P2Ready == true)
                            {
                                frmMaster.CADValTemp.AReady = true;
                                frmMaster.CADValTemp.BReady = true;
                                frmMaster.CADValTemp.AlphaReady = true;
                                frmMaster.CADValTemp.MReady = true;
                                DAT.A.CAD_Daten[(DAT.A.FileNr)][0].Rechteck = TrigonometrieGeometrie.RechteckBerechnen(DAT.A.CAD_Daten[(DAT.A.FileNr)][0].Rechteck);

                                // The display of the reference point is updated from the flag the
                                // recalculated rectangle carries.
                                BezugspunktSetzen(DAT.A.CAD_Daten[(DAT.A.FileNr)][0].Rechteck.Flag_BP);
                                this.txtPosition2.Text = string.Format(CultureInfo.InvariantCulture, "{0:F3}", DAT.A.CAD_Daten[(DAT.A.FileNr)][0].Rechteck.P2.X - frmMaster.ZeichBezugX) + "," + string.Format(CultureInfo.InvariantCulture, "{0:F3}", DAT.A.CAD_Daten[(DAT.A.FileNr)][0].Rechteck.P2.Y - frmMaster.ZeichBezugY);
                                this.txtLaengeBreite.Text = string.Format(CultureInfo.InvariantCulture, "{0:F3}", DAT.A.CAD_Daten[(DAT.A.FileNr)][0].Rechteck.Laenge) + "," + string.Format(CultureInfo.InvariantCulture, "{0:F3}", DAT.A.CAD_Daten[(DAT.A.FileNr)][0].Rechteck.Breite);
                                this.txtWinkel.Text = string.Format(CultureInfo.InvariantCulture, "{0:F3}", DAT.A.CAD_Daten[(DAT.A.FileNr)][0].Rechteck.GradWinkel);
                                frmMaster.DialogZeichnungsteil.txtObjekteditor11.Text = string.Format(CultureInfo.InvariantCulture, "{0:F3}", DAT.A.CAD_Daten[(DAT.A.FileNr)][0].Rechteck.P3.X - frmMaster.ZeichBezugX) + "," + string.Format(CultureInfo.InvariantCulture, "{0:F3}", DAT.A.CAD_Daten[(DAT.A.FileNr)][0].Rechteck.P3.Y - frmMaster.ZeichBezugY);
                                frmMaster.DialogZeichnungsteil.txtObjekteditor12.Text = string.Format(CultureInfo.InvariantCulture, "{0:F3}", DAT.A.CAD_Daten[(DAT.A.FileNr)][0].Rechteck.P4.X - frmMaster.ZeichBezugX) + "," + string.Format(CultureInfo.InvariantCulture, "{0:F3}", DAT.A.CAD_Daten[(DAT.A.FileNr)][0].Rechteck.P4.Y - frmMaster.ZeichBezugY);

                                //status aktualisieren
                                myMaster.CADObjektSave(0);
                                // The status line shows text WH63 once the rectangle is complete.
                                // The object is saved both before and after this.
                                myMaster.labStatus1.Text = Sprache_nccad.TexteNccad.GetText("WH63");
                                myMaster.CADObjektSave(0);
                            }
                            else if (frmMaster.CADValTemp.MReady == true)
                            {
                                // The centre was given before P1, so the rectangle is built from
                                // P1 and that centre, and every other value is marked ready. If
                                // neither P2 nor the centre is ready, only the point is recorded
                                // and no field is updated.
                                DAT.A.CAD_Daten[(DAT.A.FileNr)][0].Rechteck =TrigonometrieGeometrie.RechteckAusP1undMittelpunkt(DAT.A.CAD_Daten[(DAT.A.FileNr)][0].Rechteck);
                                DAT.A.CAD_Daten[(DAT.A.FileNr)][0].Rechteck.Flag_BP = Konstanten.Flag_BP_MITTE_RECHTECK;
                                frmMaster.CADValTemp.AReady = true;
                                frmMaster.CADValTemp.BReady = true;
                                frmMaster.CADValTemp.AlphaReady = true;
                                frmMaster.CADValTemp.P1Ready = true;
                                this.txtPosition2.Text = string.Format(CultureInfo.InvariantCulture, "{0:F3}", DAT.A.CAD_Daten[(DAT.A.FileNr)][0].Rechteck.P2.X - frmMaster.ZeichBezugX) + "," + string.Format(CultureInfo.InvariantCulture, "{0:F3}", DAT.A.CAD_Daten[(DAT.A.FileNr)][0].Rechteck.P2.Y - frmMaster.ZeichBezugY);
                                this.txtLaengeBreite.Text = string.Format(CultureInfo.InvariantCulture, "{0:F3}", DAT.A.CAD_Daten[(DAT.A.FileNr)][0].Rechteck.Laenge) + "," + string.Format(CultureInfo.InvariantCulture, "{0:F3}", DAT.A.CAD_Daten[(DAT.A.FileNr)][0].Rechteck.Breite);
                                this.txtWinkel.Text = string.Format(CultureInfo.InvariantCulture, "{0:F3}", DAT.A.CAD_Daten[(DAT.A.FileNr)][0].Rechteck.GradWinkel);
                                frmMaster.DialogZeichnungsteil.txtObjekteditor11.Text = string.Format(CultureInfo.InvariantCulture, "{0:F3}", DAT.A.CAD_Daten[(DAT.A.FileNr)][0].Rechteck.P3.X - frmMaster.ZeichBezugX) + "," + string.Format(CultureInfo.InvariantCulture, "{0:F3}", DAT.A.CAD_Daten[(DAT.A.FileNr)][0].Rechteck.P3.Y - frmMaster.ZeichBezugY);
																frmMaster.DialogZeichnungsteil.txtObjekteditor12.Text = string.Format(CultureInfo.InvariantCulture, "{0:F3}", DAT.A.CAD_Daten[(DAT.A.FileNr)][0].Rechteck.P4.X - frmMaster.ZeichBezugX) + "," + string.Format(CultureInfo.InvariantCulture, "{0:F3}", DAT.A.CAD_Daten[(DAT.A.FileNr)][0].Rechteck.P4.Y - frmMaster.ZeichBezugY);
                                myMaster.CADObjektSave(0);
                            }
                        }
                        else
                        {
                            // P1 was already set and is now being changed. A recompute happens
                            // only when P2 is also ready, otherwise only the panel is redrawn.
                            if (frmMaster.CADValTemp.P1Ready == true & frmMaster.CADValTemp.P2Ready == true)
                            {
                                //Bezugspunktposition feststellen
                                if (this.rbtnBezugspunkt1.Checked == true | this.rbtnBezugspunkt2.Checked == true | this.rbtnBezugspunkt3.Checked == true | this.rbtnBezugspunkt4.Checked == true)
                                {
                                    // Corner reference points recompute the rectangle from P1 and
                                    // P2 and then refresh the reference-point display from the
                                    // resulting flag.
                                    DAT.A.CAD_Daten[(DAT.A.FileNr)][0].Rechteck = TrigonometrieGeometrie.RechteckBerechnen(DAT.A.CAD_Daten[(DAT.A.FileNr)][0].Rechteck);
                                    BezugspunktSetzen(DAT.A.CAD_Daten[(DAT.A.FileNr)][0].Rechteck.Flag_BP);

                                }
                                else
                                {
                                    // With the centre as reference, the rectangle is rebuilt from
                                    // P1 and the centre, and Flag_BP is forced
                                    // to 5.
                                    DAT.A.CAD_Daten[(DAT.A.FileNr)][0].Rechteck = TrigonometrieGeometrie.RechteckAusP1undMittelpunkt(DAT.A.CAD_Daten[(DAT.A.FileNr)][0].Rechteck);
                                    DAT.A.CAD_Daten[(DAT.A.FileNr)][0].Rechteck.Flag_BP = Konstanten.Flag_BP_MITTE_RECHTECK;
                                }
                                this.txtPosition2.Text = string.Format(CultureInfo.InvariantCulture, "{0:F3}", DAT.A.CAD_Daten[(DAT.A.FileNr)][0].Rechteck.P2.X - frmMaster.ZeichBezugX) + "," + string.Format(CultureInfo.InvariantCulture, "{0:F3}", DAT.A.CAD_Daten[(DAT.A.FileNr)][0].Rechteck.P2.Y - frmMaster.ZeichBezugY);
                                this.txtLaengeBreite.Text = string.Format(CultureInfo.InvariantCulture, "{0:F3}", DAT.A.CAD_Daten[(DAT.A.FileNr)][0].Rechteck.Laenge) + "," + string.Format(CultureInfo.InvariantCulture, "{0:F3}", DAT.A.CAD_Daten[(DAT.A.FileNr)][0].Rechteck.Breite);
                                this.txtWinkel.Text = string.Format(CultureInfo.InvariantCulture, "{0:F3}", DAT.A.CAD_Daten[(DAT.A.FileNr)][0].Rechteck.GradWinkel);
                                frmMaster.DialogZeichnungsteil.txtObjekteditor11.Text = string.Format(CultureInfo.InvariantCulture, "{0:F3}", DAT.A.CAD_Daten[(DAT.A.FileNr)][0].Rechteck.P3.X - frmMaster.ZeichBezugX) + "," + string.Format(CultureInfo.InvariantCulture, "{0:F3}", DAT.A.CAD_Daten[(DAT.A.FileNr)][0].Rechteck.P3.Y - frmMaster.ZeichBezugY);
																frmMaster.DialogZeichnungsteil.txtObjekteditor12.Text = string.Format(CultureInfo.InvariantCulture, "{0:F3}", DAT.A.CAD_Daten[(DAT.A.FileNr)][0].Rechteck.P4.X - frmMaster.ZeichBezugX) + "," + string.Format(CultureInfo.InvariantCulture, "{0:F3}", DAT.A.CAD_Daten[(DAT.A.FileNr)][0].Rechteck.P4.Y - frmMaster.ZeichBezugY);

                                myMaster.CADObjektSave(0);

                            }

                        }
                    }



                    // Runs for every input with two or more parts, including the construction
                    // cases where nothing was recomputed.
                    myMaster.OpenGLPanel.Refresh();
                }


            }

        }
				#endregion
				#region  Eingabe Länge und Breite

				/// <summary>
				/// Key handler for txtPosition2. The key event goes to
				/// KeyboardUtils.IgnoriereAusserZahl before anything else.
				/// </summary>
				private void txtPosition2_KeyDown(System.Object sender, System.Windows.Forms.KeyEventArgs e)
        {
					KeyboardUtils.IgnoriereAusserZahl(e, true);

					// Return runs the same handler as leaving the field, so the entry is processed
					// without moving focus. The same sender and event arguments are passed on.
					if (e.KeyCode == System.Windows.Forms.Keys.Return)
            {
               txtPosition2_Leave(sender, e);
            }
        }

				#endregion
				#endregion
				#endregion
    }
}
