/*
 * Runs when the user leaves the second-corner field of the engraving text dialog: it parses an
 * "X,Y" entry and stores it as corner P2 of the rectangle of object 0 in the current file, adding
 * the drawing reference offset ZeichBezugX/Y to turn displayed coordinates into absolute ones. The
 * rectangle is then rebuilt either from its corners or from P2 and the center, chosen by the
 * reference-point radio buttons when a drawing part is being edited, and by the CADValTemp ready
 * flags during a new construction. Derived values go back into this form's fields and the
 * DialogZeichnungsteil object editor with the offset subtracted again, so displayed and stored
 * coordinates differ by exactly ZeichBezugX/Y.
 */
using System;
using System.Windows.Forms;
using KOSY_UTILS;

namespace nccad
{
	public partial class frmGravurtext : System.Windows.Forms.Form
	{
		/// <summary>
		/// Reads txtPosition2 only on leaving the field, so every exit with text in it re-runs the
		/// whole recalculation and may save the object again.
		/// </summary>
		private void txtPosition2_Leave(System.Object eventSender, System.EventArgs eventArgs)
		{
			StringUtils myStr = new StringUtils();

			// The placeholder "X,Y" and an empty field mean that no point was entered, so neither
			// the rectangle nor the view is touched.
			if (txtPosition2.Text != "X,Y" && txtPosition2.Text != "")
			{
				string[] PSTR;
				// Only the first two parts are used; any further comma-separated parts are
				// ignored.
				PSTR = myStr.SplitString(txtPosition2.Text, new char[] { ',' });
				// A single value without a comma is not a point, so the handler leaves the stored
				// rectangle unchanged.
				if (PSTR.Length == 1)
				{
					return;
				}

				if (PSTR.Length > 1)
				{
					// Example: input "10,5" with ZeichBezugX = 100 and ZeichBezugY = 50 stores P2
					// as (110, 55) in absolute drawing coordinates.
					DAT.A.CAD_Daten[DAT.A.FileNr][0].Rechteck.P2.X = myStr.StringToDouble(PSTR[0]) + frmMaster.ZeichBezugX;
					DAT.A.CAD_Daten[DAT.A.FileNr][0].Rechteck.P2.Y = myStr.StringToDouble(PSTR[1]) + frmMaster.ZeichBezugY;
					// A positive value means an existing drawing part is being edited, so the
					// change is applied and saved immediately; otherwise the point feeds the
					// step-by-step construction tracked in CADValTemp.
					if (frmMaster.Zeichnungsteil_geladen_f_Bearbeitung > 0)
					{
						// Reference point 5 keeps the center fixed, so the new P2 together with
						// the stored center defines the rectangle and P1 becomes a derived value.
						if (rbtnBezugspunkt5.Checked)
						{

							// The result replaces the whole Rechteck, so all corners, the size and
							// the angle come from this call and none are kept from before.
							DAT.A.CAD_Daten[DAT.A.FileNr][0].Rechteck = MAGL.TrigonometrieGeometrie.RechteckAusP2undMittelpunkt(DAT.A.CAD_Daten[DAT.A.FileNr][0].Rechteck);
							DAT.A.CAD_Daten[DAT.A.FileNr][0].Rechteck.Flag_BP = Konstanten.Flag_BP_MITTE_RECHTECK;
							// The recomputed P1 is shown relative to the drawing reference, three
							// decimals with invariant culture, so the decimal point cannot clash
							// with the comma separator.
							txtPosition1.Text = (DAT.A.CAD_Daten[DAT.A.FileNr][0].Rechteck.P1.X - frmMaster.ZeichBezugX).ToString("F3", System.Globalization.CultureInfo.InvariantCulture) + "," + (DAT.A.CAD_Daten[DAT.A.FileNr][0].Rechteck.P1.Y - frmMaster.ZeichBezugY).ToString("F3", System.Globalization.CultureInfo.InvariantCulture);
							txtLaengeBreite.Text = DAT.A.CAD_Daten[DAT.A.FileNr][0].Rechteck.Laenge.ToString("F3", System.Globalization.CultureInfo.InvariantCulture) + "," + DAT.A.CAD_Daten[DAT.A.FileNr][0].Rechteck.Breite.ToString("F3", System.Globalization.CultureInfo.InvariantCulture);
			                txtWinkel.Text = DAT.A.CAD_Daten[DAT.A.FileNr][0].Rechteck.GradWinkel.ToString("F3", System.Globalization.CultureInfo.InvariantCulture);
							// Corners P3 and P4 are only shown in the object editor of the
							// drawing-part dialog, which is kept in step with this form.
							frmMaster.DialogZeichnungsteil.txtObjekteditor11.Text = (DAT.A.CAD_Daten[DAT.A.FileNr][0].Rechteck.P3.X - frmMaster.ZeichBezugX).ToString("F3", System.Globalization.CultureInfo.InvariantCulture) + "," + (DAT.A.CAD_Daten[DAT.A.FileNr][0].Rechteck.P3.Y - frmMaster.ZeichBezugY).ToString("F3", System.Globalization.CultureInfo.InvariantCulture);
							frmMaster.DialogZeichnungsteil.txtObjekteditor12.Text = (DAT.A.CAD_Daten[DAT.A.FileNr][0].Rechteck.P4.X - frmMaster.ZeichBezugX).ToString("F3", System.Globalization.CultureInfo.InvariantCulture) + "," + (DAT.A.CAD_Daten[DAT.A.FileNr][0].Rechteck.P4.Y - frmMaster.ZeichBezugY).ToString("F3", System.Globalization.CultureInfo.InvariantCulture);

						}
						else
						{
							// For the other reference points both corners define the rectangle;
							// BezugspunktSetzen then applies the reference flag stored in the
							// recomputed rectangle.
							DAT.A.CAD_Daten[DAT.A.FileNr][0].Rechteck = MAGL.TrigonometrieGeometrie.RechteckBerechnen(DAT.A.CAD_Daten[DAT.A.FileNr][0].Rechteck);
							BezugspunktSetzen(DAT.A.CAD_Daten[DAT.A.FileNr][0].Rechteck.Flag_BP);
							// With a corner as reference point the object's origin follows P1, so
							// moving P2 does not move the origin.
							if ((rbtnBezugspunkt1.Checked || rbtnBezugspunkt2.Checked || rbtnBezugspunkt3.Checked || rbtnBezugspunkt4.Checked))
							{
								// Origin is given the value of P1 just after the rectangle has
								// been recomputed.
								DAT.A.CAD_Daten[DAT.A.FileNr][0].Origin = DAT.A.CAD_Daten[DAT.A.FileNr][0].Rechteck.P1;
							}
							txtMittelpunkt.Text = (DAT.A.CAD_Daten[DAT.A.FileNr][0].Rechteck.Mittelpunkt.X - frmMaster.ZeichBezugX).ToString("F3", System.Globalization.CultureInfo.InvariantCulture) + "," + (DAT.A.CAD_Daten[DAT.A.FileNr][0].Rechteck.Mittelpunkt.Y - frmMaster.ZeichBezugY).ToString("F3", System.Globalization.CultureInfo.InvariantCulture);
							txtWinkel.Text = DAT.A.CAD_Daten[DAT.A.FileNr][0].Rechteck.GradWinkel.ToString("F3", System.Globalization.CultureInfo.InvariantCulture);

						}
						// The rich text box's right margin is set from the rectangle length
						// converted from millimetres to pixels, so the text preview wraps at the
						// rectangle's width.
						rtbTTFont.RightMargin = (int)FontHandling.RtfMilliMeterToPixelReal(DAT.A.CAD_Daten[DAT.A.FileNr][0].Rechteck.Laenge, rtbTTFont);
						// Saves the edited object only after the rectangle and all displayed
						// fields have been updated.
						myMaster.CADObjektSave(0);
					}
					else
					{

						// The first entry of P2 in a construction records it as a construction
						// point and then completes the rectangle if P1 or the center is already
						// known.
						if (frmMaster.CADValTemp.P2Ready == false)
						{
							//Mittelpunkt/Text setzen
							frmMaster.CADValTemp.P2Ready = true;
							// Adds P2 to the list of temporary construction points and moves the
							// counter to the next free slot.
							frmMaster.TempKonstruktionsPunkte[frmMaster.TempKonstruktionsPunkteNr] =  DAT.A.CAD_Daten[DAT.A.FileNr][0].Rechteck.P2;
							frmMaster.TempKonstruktionsPunkteNr++;

							// With both corners known, length, width, angle and center can all be
							// derived, so their ready flags are set together before the rectangle
							// is computed.
							if (frmMaster.CADValTemp.P1Ready)
							{
								frmMaster.CADValTemp.AReady = true;
								frmMaster.CADValTemp.BReady = true;
								frmMaster.CADValTemp.AlphaReady = true;
								frmMaster.CADValTemp.MReady = true;
								DAT.A.CAD_Daten[DAT.A.FileNr][0].Rechteck = MAGL.TrigonometrieGeometrie.RechteckBerechnen(DAT.A.CAD_Daten[DAT.A.FileNr][0].Rechteck);
								BezugspunktSetzen(DAT.A.CAD_Daten[DAT.A.FileNr][0].Rechteck.Flag_BP);
								
								txtLaengeBreite.Text = DAT.A.CAD_Daten[DAT.A.FileNr][0].Rechteck.Laenge.ToString("F3", System.Globalization.CultureInfo.InvariantCulture) +
								                       "," + DAT.A.CAD_Daten[DAT.A.FileNr][0].Rechteck.Breite.ToString("F3", System.Globalization.CultureInfo.InvariantCulture);
								
								txtMittelpunkt.Text = (DAT.A.CAD_Daten[DAT.A.FileNr][0].Rechteck.Mittelpunkt.X - frmMaster.ZeichBezugX).ToString("F3", System.Globalization.CultureInfo.InvariantCulture) + "," +
								                      (DAT.A.CAD_Daten[DAT.A.FileNr][0].Rechteck.Mittelpunkt.Y - frmMaster.ZeichBezugY).ToString("F3", System.Globalization.CultureInfo.InvariantCulture);
								
								txtWinkel.Text = DAT.A.CAD_Daten[DAT.A.FileNr][0].Rechteck.GradWinkel.ToString("F3", System.Globalization.CultureInfo.InvariantCulture);
								
								frmMaster.DialogZeichnungsteil.txtObjekteditor11.Text = (DAT.A.CAD_Daten[DAT.A.FileNr][0].Rechteck.P3.X - frmMaster.ZeichBezugX).ToString("F3", System.Globalization.CultureInfo.InvariantCulture) + "," + (DAT.A.CAD_Daten[DAT.A.FileNr][0].Rechteck.P3.Y - frmMaster.ZeichBezugY).ToString("F3", System.Globalization.CultureInfo.InvariantCulture);
								frmMaster.DialogZeichnungsteil.txtObjekteditor12.Text = (DAT.A.CAD_Daten[DAT.A.FileNr][0].Rechteck.P4.X - frmMaster.ZeichBezugX).ToString("F3", System.Globalization.CultureInfo.InvariantCulture) + "," + (DAT.A.CAD_Daten[DAT.A.FileNr][0].Rechteck.P4.Y - frmMaster.ZeichBezugY).ToString("F3", System.Globalization.CultureInfo.InvariantCulture);

								// Same margin update as in editing mode, as the rectangle length
								// may have changed.
								rtbTTFont.RightMargin = (int)FontHandling.RtfMilliMeterToPixelReal(DAT.A.CAD_Daten[DAT.A.FileNr][0].Rechteck.Laenge, rtbTTFont);
							}
							else if (frmMaster.CADValTemp.MReady)
							{
								// With the center known but not P1, the rectangle is derived from
								// P2 and the center, and P1 is then marked ready along with the
								// size and angle.
								DAT.A.CAD_Daten[DAT.A.FileNr][0].Rechteck = MAGL.TrigonometrieGeometrie.RechteckAusP2undMittelpunkt(DAT.A.CAD_Daten[DAT.A.FileNr][0].Rechteck);
								DAT.A.CAD_Daten[DAT.A.FileNr][0].Rechteck.Flag_BP = Konstanten.Flag_BP_MITTE_RECHTECK;
								frmMaster.CADValTemp.AReady = true;
								frmMaster.CADValTemp.BReady = true;
								frmMaster.CADValTemp.AlphaReady = true;
								frmMaster.CADValTemp.P1Ready = true;
								txtPosition1.Text = (DAT.A.CAD_Daten[DAT.A.FileNr][0].Rechteck.P1.X - frmMaster.ZeichBezugX).ToString("F3", System.Globalization.CultureInfo.InvariantCulture) + "," + (DAT.A.CAD_Daten[DAT.A.FileNr][0].Rechteck.P1.Y - frmMaster.ZeichBezugY).ToString("F3", System.Globalization.CultureInfo.InvariantCulture);
								txtLaengeBreite.Text = DAT.A.CAD_Daten[DAT.A.FileNr][0].Rechteck.Laenge.ToString("F3", System.Globalization.CultureInfo.InvariantCulture) + "," + DAT.A.CAD_Daten[DAT.A.FileNr][0].Rechteck.Breite.ToString("F3", System.Globalization.CultureInfo.InvariantCulture);
								txtWinkel.Text = DAT.A.CAD_Daten[DAT.A.FileNr][0].Rechteck.GradWinkel.ToString("F3", System.Globalization.CultureInfo.InvariantCulture);
								
								frmMaster.DialogZeichnungsteil.txtObjekteditor11.Text = (DAT.A.CAD_Daten[DAT.A.FileNr][0].Rechteck.P3.X - frmMaster.ZeichBezugX).ToString("F3", System.Globalization.CultureInfo.InvariantCulture) + "," + (DAT.A.CAD_Daten[DAT.A.FileNr][0].Rechteck.P3.Y - frmMaster.ZeichBezugY).ToString("F3", System.Globalization.CultureInfo.InvariantCulture);
								frmMaster.DialogZeichnungsteil.txtObjekteditor12.Text = (DAT.A.CAD_Daten[DAT.A.FileNr][0].Rechteck.P4.X - frmMaster.ZeichBezugX).ToString("F3", System.Globalization.CultureInfo.InvariantCulture) + "," + (DAT.A.CAD_Daten[DAT.A.FileNr][0].Rechteck.P4.Y - frmMaster.ZeichBezugY).ToString("F3", System.Globalization.CultureInfo.InvariantCulture);
							}
						}
						else
						{
							//Winkel und Mittelpunkt korrigieren
							if (frmMaster.CADValTemp.P1Ready && frmMaster.CADValTemp.P2Ready)
							{
								// A repeat entry of P2 with both corners already set corrects the
								// rectangle; a corner reference point recomputes from both
								// corners, the center reference from P2 and the center.
								if (rbtnBezugspunkt1.Checked || rbtnBezugspunkt2.Checked || rbtnBezugspunkt3.Checked || rbtnBezugspunkt4.Checked)
								{
									// Recomputes the rectangle from both corners so that the
									// center, angle, P3, P4 and size shown below match the new P2.
									DAT.A.CAD_Daten[DAT.A.FileNr][0].Rechteck = MAGL.TrigonometrieGeometrie.RechteckBerechnen(DAT.A.CAD_Daten[DAT.A.FileNr][0].Rechteck);
									BezugspunktSetzen(DAT.A.CAD_Daten[DAT.A.FileNr][0].Rechteck.Flag_BP);

									txtMittelpunkt.Text = (DAT.A.CAD_Daten[DAT.A.FileNr][0].Rechteck.Mittelpunkt.X - frmMaster.ZeichBezugX).ToString("F3", System.Globalization.CultureInfo.InvariantCulture) + "," + (DAT.A.CAD_Daten[DAT.A.FileNr][0].Rechteck.Mittelpunkt.Y - frmMaster.ZeichBezugY).ToString("F3", System.Globalization.CultureInfo.InvariantCulture);
									txtWinkel.Text = DAT.A.CAD_Daten[DAT.A.FileNr][0].Rechteck.GradWinkel.ToString("F3", System.Globalization.CultureInfo.InvariantCulture);

									frmMaster.DialogZeichnungsteil.txtObjekteditor11.Text = (DAT.A.CAD_Daten[DAT.A.FileNr][0].Rechteck.P3.X - frmMaster.ZeichBezugX).ToString("F3", System.Globalization.CultureInfo.InvariantCulture) + "," + (DAT.A.CAD_Daten[DAT.A.FileNr][0].Rechteck.P3.Y - frmMaster.ZeichBezugY).ToString("F3", System.Globalization.CultureInfo.InvariantCulture);
									frmMaster.DialogZeichnungsteil.txtObjekteditor12.Text = (DAT.A.CAD_Daten[DAT.A.FileNr][0].Rechteck.P4.X - frmMaster.ZeichBezugX).ToString("F3", System.Globalization.CultureInfo.InvariantCulture) + "," + (DAT.A.CAD_Daten[DAT.A.FileNr][0].Rechteck.P4.Y - frmMaster.ZeichBezugY).ToString("F3", System.Globalization.CultureInfo.InvariantCulture);

									txtLaengeBreite.Text = DAT.A.CAD_Daten[DAT.A.FileNr][0].Rechteck.Laenge.ToString("F3", System.Globalization.CultureInfo.InvariantCulture) + "," + DAT.A.CAD_Daten[DAT.A.FileNr][0].Rechteck.Breite.ToString("F3", System.Globalization.CultureInfo.InvariantCulture);
									rtbTTFont.RightMargin = (int)FontHandling.RtfMilliMeterToPixelReal(DAT.A.CAD_Daten[DAT.A.FileNr][0].Rechteck.Laenge, rtbTTFont);
									// In this branch the corrected P2 is added to the construction
									// points again, advancing the counter each time the field is
									// left.
									frmMaster.TempKonstruktionsPunkte[frmMaster.TempKonstruktionsPunkteNr] =  DAT.A.CAD_Daten[DAT.A.FileNr][0].Rechteck.P2;
									frmMaster.TempKonstruktionsPunkteNr++;

								}
								else
								{

									// The center reference point rebuilds the rectangle around the
									// fixed center and overwrites the displayed P1.
									DAT.A.CAD_Daten[DAT.A.FileNr][0].Rechteck = MAGL.TrigonometrieGeometrie.RechteckAusP2undMittelpunkt(DAT.A.CAD_Daten[DAT.A.FileNr][0].Rechteck);
									DAT.A.CAD_Daten[DAT.A.FileNr][0].Rechteck.Flag_BP = Konstanten.Flag_BP_MITTE_RECHTECK;

									txtPosition1.Text = (DAT.A.CAD_Daten[DAT.A.FileNr][0].Rechteck.P1.X - frmMaster.ZeichBezugX).ToString("F3", System.Globalization.CultureInfo.InvariantCulture) + "," + (DAT.A.CAD_Daten[DAT.A.FileNr][0].Rechteck.P1.Y - frmMaster.ZeichBezugY).ToString("F3", System.Globalization.CultureInfo.InvariantCulture);
									txtLaengeBreite.Text = DAT.A.CAD_Daten[DAT.A.FileNr][0].Rechteck.Laenge.ToString("F3", System.Globalization.CultureInfo.InvariantCulture) + "," + DAT.A.CAD_Daten[DAT.A.FileNr][0].Rechteck.Breite.ToString("F3", System.Globalization.CultureInfo.InvariantCulture);
									txtWinkel.Text = DAT.A.CAD_Daten[DAT.A.FileNr][0].Rechteck.GradWinkel.ToString("F3", System.Globalization.CultureInfo.InvariantCulture);

									frmMaster.DialogZeichnungsteil.txtObjekteditor11.Text = (DAT.A.CAD_Daten[DAT.A.FileNr][0].Rechteck.P3.X - frmMaster.ZeichBezugX).ToString("F3", System.Globalization.CultureInfo.InvariantCulture) + "," + (DAT.A.CAD_Daten[DAT.A.FileNr][0].Rechteck.P3.Y - frmMaster.ZeichBezugY).ToString("F3", System.Globalization.CultureInfo.InvariantCulture);
									frmMaster.DialogZeichnungsteil.txtObjekteditor12.Text = (DAT.A.CAD_Daten[DAT.A.FileNr][0].Rechteck.P4.X - frmMaster.ZeichBezugX).ToString("F3", System.Globalization.CultureInfo.InvariantCulture) + "," + (DAT.A.CAD_Daten[DAT.A.FileNr][0].Rechteck.P4.Y - frmMaster.ZeichBezugY).ToString("F3", System.Globalization.CultureInfo.InvariantCulture);
								}
								// Saves after either correction path; if P2 is already ready but
								// P1 is not, nothing is recomputed or saved.
								myMaster.CADObjektSave(0);
							}
						}
					}
					// Redraws the view for every accepted point, including the cases in which only
					// a construction point was recorded.
					myMaster.OpenGLPanel.Refresh();


				}
			}
		}
	}
}
