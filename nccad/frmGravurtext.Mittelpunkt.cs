/*
 * Handles the centre-point text box and the first two reference-point radio buttons of the
 * text-engraving dialog. It keeps the working rectangle in slot 0 of DAT.A.CAD_Daten[A.FileNr] in
 * step with the dialog fields, and also the part's own entry when a part is loaded for editing.
 * Typed coordinates get frmMaster.ZeichBezugX/Y added when stored, and the offset is subtracted
 * again when they are written back to the text boxes, always with three decimals and invariant
 * culture so that the comma can separate X from Y. Depending on the edit index and the CADValTemp
 * ready flags, the centre handler moves an existing rectangle, seeds a new one, or completes one
 * from a corner already entered. The radio-button handlers relabel corners and angles so the
 * chosen point becomes P1 or P2, then set Flag_BP and refresh the fields.
 */
using System;
using Microsoft.VisualBasic.CompilerServices;
using Microsoft.VisualBasic;
using System.Windows.Forms;
using DAT;
using KOSY_UTILS;
using STRUDAT;
using MAGL;
using System.Globalization;

namespace nccad
{
	public partial class frmGravurtext : Form
	{

		/// <summary>
		/// Applies the typed centre when the box loses focus; KeyDown also calls it on Enter. Slot
		/// 0 is marked TEXTGRAVUR first, even when the text is empty or still the "X,Y"
		/// placeholder. When MReady is already set and no part is being edited, none of the three
		/// branches below runs and only the type is written.
		/// </summary>
		private void txtMittelpunkt_Leave(object sender, System.EventArgs e)
		{
			{
				// Supplies the comma splitting and the number parsing used below.
				var withBlock = new StringUtils();
				//Mittelpunktskoordinaten
				DAT.A.CAD_Daten[A.FileNr][0].Typ = (int)STRUDAT.CAD_TYPEN.TEXTGRAVUR;
				//-------------------------------------------------------
				//Falls Mittelpunkt-Koordinaten vorhanden sind
				//-------------------------------------------------------
				if (!(txtMittelpunkt.Text == "X,Y") & !string.IsNullOrEmpty(txtMittelpunkt.Text)) {
					// Text without a comma gives one element and is ignored; with two or more
					// parts only the first two are read as X and Y.
					string[] KoordinatenString = withBlock.SplitString(txtMittelpunkt.Text, new char[] { ',' });
					//-------------------------------------------------------
					//Falls Keine Trennzeichen vorhanden sind
					//-------------------------------------------------------
					if (KoordinatenString.Length == 1) {
					//-------------------------------------------------------
					//Falls Trennzeichen vorhanden sind
					//--------------------------------------------------------
					} else if (KoordinatenString.Length > 1) {
						KoordinatenString = withBlock.SplitString(txtMittelpunkt.Text, new char[] { ',' });
						//--------------------------------------------------------
						//Basis-Geometrie bereits vorhanden (Bearbeitung!)
						//--------------------------------------------------------
						if (frmMaster.Zeichnungsteil_geladen_f_Bearbeitung > 0) {
							// Edit branch: the new centre goes into CADValTemp.M first so it can
							// be compared with the stored centre; a parsed X of 10 with
							// ZeichBezugX 100 gives 110.
							frmMaster.CADValTemp.M.X = withBlock.StringToDouble(KoordinatenString[0]) + frmMaster.ZeichBezugX;
							frmMaster.CADValTemp.M.Y = withBlock.StringToDouble(KoordinatenString[1]) + frmMaster.ZeichBezugY;
							// Only a change larger than 0.000001 in X or Y moves the object.
							// Re-applying an unchanged value, as when Enter is followed by leaving
							// the box, therefore does nothing.
							if ((Math.Abs((frmMaster.CADValTemp.M.X - DAT.A.CAD_Daten[A.FileNr][0].Rechteck.Mittelpunkt.X)) > 0.000001) | (Math.Abs((frmMaster.CADValTemp.M.Y - DAT.A.CAD_Daten[A.FileNr][0].Rechteck.Mittelpunkt.Y)) > 0.000001)) {
								//-----------------------------------------------
								//Rechteck in die neue Position verschieben
								//-----------------------------------------------
								Bearbeiten.CAD_Objekt_Verschieben(0, (frmMaster.CADValTemp.M.X - DAT.A.CAD_Daten[A.FileNr][0].Rechteck.Mittelpunkt.X), (frmMaster.CADValTemp.M.Y - DAT.A.CAD_Daten[A.FileNr][0].Rechteck.Mittelpunkt.Y));
								//Falls Rechteckbezugspunkt die neue P1-Position bzw. P2 darstellt
								if (rbtnBezugspunkt1.Checked | rbtnBezugspunkt2.Checked | rbtnBezugspunkt3.Checked | rbtnBezugspunkt4.Checked) {
									// With a corner reference point (options 1 to 4), the origin
									// follows the moved P1; with the centre option this handler
									// leaves the origin as it was.
									DAT.A.CAD_Daten[A.FileNr][0].Origin = DAT.A.CAD_Daten[A.FileNr][0].Rechteck.P1;
								}
								//Texfelder P1, P2 und Mittelpunkt füllen
								txtPosition1.Text = string.Format(CultureInfo.InvariantCulture, "{0:F3}", DAT.A.CAD_Daten[A.FileNr][0].Rechteck.P1.X - frmMaster.ZeichBezugX) + "," + string.Format(CultureInfo.InvariantCulture, "{0:F3}", DAT.A.CAD_Daten[A.FileNr][0].Rechteck.P1.Y - frmMaster.ZeichBezugY);
								txtPosition2.Text = string.Format(CultureInfo.InvariantCulture, "{0:F3}", DAT.A.CAD_Daten[A.FileNr][0].Rechteck.P2.X - frmMaster.ZeichBezugX) + "," + string.Format(CultureInfo.InvariantCulture, "{0:F3}", DAT.A.CAD_Daten[A.FileNr][0].Rechteck.P2.Y - frmMaster.ZeichBezugY);
								// The boxes are refilled from the rectangle with the offset
								// subtracted, so the centre box shows the normalised form, e.g.
								// "10.000,20.000" for a stored 110,70 with offsets 100 and 50.
								txtMittelpunkt.Text = string.Format(CultureInfo.InvariantCulture, "{0:F3}", DAT.A.CAD_Daten[A.FileNr][0].Rechteck.Mittelpunkt.X - frmMaster.ZeichBezugX) + "," + string.Format(CultureInfo.InvariantCulture, "{0:F3}", DAT.A.CAD_Daten[A.FileNr][0].Rechteck.Mittelpunkt.Y - frmMaster.ZeichBezugY);
								//Textfelder Winkel bzw. L/B setzen
								txtWinkel.Text = string.Format(CultureInfo.InvariantCulture, "{0:F3}", DAT.A.CAD_Daten[A.FileNr][0].Rechteck.GradWinkel);
								txtLaengeBreite.Text = string.Format(CultureInfo.InvariantCulture, "{0:F3}", DAT.A.CAD_Daten[A.FileNr][0].Rechteck.Laenge) + "," + string.Format(CultureInfo.InvariantCulture, "{0:F3}", DAT.A.CAD_Daten[A.FileNr][0].Rechteck.Breite);
								// Length in millimetres is converted to pixels and used as the
								// rich text box's right margin, so the text wraps at the
								// rectangle's width on screen.
								rtbTTFont.RightMargin = (int)FontHandling.RtfMilliMeterToPixelReal(DAT.A.CAD_Daten[A.FileNr][0].Rechteck.Laenge, rtbTTFont);
								// Redraws the OpenGL view so the moved rectangle appears.
								myMaster.OpenGLPanel.Refresh();
							}
							//--------------------------------------------------------
							//Basis-Geometrie noch nicht vorhanden (Erstzeichnen!)
							//--------------------------------------------------------
						} else if ((frmMaster.CADValTemp.MReady == false) & (frmMaster.CADValTemp.P1Ready == false) & (frmMaster.CADValTemp.P2Ready == false)) {
							// First-drawing branch, taken only while none of centre, P1 and P2 has
							// been entered: the centre is written straight into slot 0 with the
							// offset added.
							DAT.A.CAD_Daten[A.FileNr][0].Rechteck.Mittelpunkt.X = withBlock.StringToDouble(KoordinatenString[0]) + frmMaster.ZeichBezugX;
							DAT.A.CAD_Daten[A.FileNr][0].Rechteck.Mittelpunkt.Y = withBlock.StringToDouble(KoordinatenString[1]) + frmMaster.ZeichBezugY;
							//Mittelpunkt fertig programmiert
							frmMaster.CADValTemp.MReady = true;
							//Soll der Mittelpunkt als Bezugspunkt definiert werden?
							rbtnBezugspunkt5.Checked = true;
							//Mittelpunkt in den temp. Konstruktionspunkte-Speicher schreiben
							frmMaster.TempKonstruktionsPunkte[frmMaster.TempKonstruktionsPunkteNr] = DAT.A.CAD_Daten[A.FileNr][0].Rechteck.Mittelpunkt;
							// Advanced after storing, so the next construction point is written
							// behind this one.
							frmMaster.TempKonstruktionsPunkteNr += 1;
							// The centre option was checked just above, so this runs here: the
							// centre becomes the origin and Flag_BP marks the centre as reference
							// point.
							if (rbtnBezugspunkt5.Checked) {
								DAT.A.CAD_Daten[A.FileNr][0].Origin = DAT.A.CAD_Daten[A.FileNr][0].Rechteck.Mittelpunkt;
								DAT.A.CAD_Daten[A.FileNr][0].Rechteck.Flag_BP = Konstanten.Flag_BP_MITTE_RECHTECK;
							}
							//---------------------------------------------------------------------------------
							//Bezugspunkt / Winkelpunkt / Gegenpunkt/  vorhanden / Mittelpunkt füllen (änderung über Textfelder)!
							//---------------------------------------------------------------------------------
						} else if ((frmMaster.CADValTemp.MReady == false) & ((frmMaster.CADValTemp.P1Ready | frmMaster.CADValTemp.P2Ready))) {
							// Completion branch: the centre is new but P1 or P2 is already known,
							// so the centre is stored and the whole rectangle is rebuilt from it
							// and that corner.
							DAT.A.CAD_Daten[A.FileNr][0].Rechteck.Mittelpunkt.X = withBlock.StringToDouble(KoordinatenString[0]) + frmMaster.ZeichBezugX;
							DAT.A.CAD_Daten[A.FileNr][0].Rechteck.Mittelpunkt.Y = withBlock.StringToDouble(KoordinatenString[1]) + frmMaster.ZeichBezugY;
							// P1 is used when both corner flags are set; P2 only when P1 is not
							// ready.
							if (frmMaster.CADValTemp.P1Ready) {
								DAT.A.CAD_Daten[A.FileNr][0].Rechteck = MAGL.TrigonometrieGeometrie.RechteckAusP1undMittelpunkt(DAT.A.CAD_Daten[A.FileNr][0].Rechteck);
							} else if (frmMaster.CADValTemp.P2Ready) {
								DAT.A.CAD_Daten[A.FileNr][0].Rechteck = MAGL.TrigonometrieGeometrie.RechteckAusP2undMittelpunkt(DAT.A.CAD_Daten[A.FileNr][0].Rechteck);
							}
							//-----------------------------
							//Textfelder P1, L/B und P2 setzen
							//-----------------------------
							txtPosition1.Text = string.Format(CultureInfo.InvariantCulture, "{0:F3}", DAT.A.CAD_Daten[A.FileNr][0].Rechteck.P1.X - frmMaster.ZeichBezugX) + "," + string.Format(CultureInfo.InvariantCulture, "{0:F3}", DAT.A.CAD_Daten[A.FileNr][0].Rechteck.P1.Y - frmMaster.ZeichBezugY);
							// Length and width are sizes, not positions, so no offset is
							// subtracted.
							txtLaengeBreite.Text = string.Format(CultureInfo.InvariantCulture, "{0:F3}", DAT.A.CAD_Daten[A.FileNr][0].Rechteck.Laenge) + "," + string.Format(CultureInfo.InvariantCulture, "{0:F3}", DAT.A.CAD_Daten[A.FileNr][0].Rechteck.Breite);
							txtPosition2.Text = string.Format(CultureInfo.InvariantCulture, "{0:F3}", DAT.A.CAD_Daten[A.FileNr][0].Rechteck.P2.X - frmMaster.ZeichBezugX) + "," + string.Format(CultureInfo.InvariantCulture, "{0:F3}", DAT.A.CAD_Daten[A.FileNr][0].Rechteck.P2.Y - frmMaster.ZeichBezugY);
							txtWinkel.Text = string.Format(CultureInfo.InvariantCulture, "{0:F3}", DAT.A.CAD_Daten[A.FileNr][0].Rechteck.GradWinkel);
							rtbTTFont.RightMargin = (int)FontHandling.RtfMilliMeterToPixelReal(DAT.A.CAD_Daten[A.FileNr][0].Rechteck.Laenge, rtbTTFont);
							//Mittelpunkt bereit setzen + restliche Bezugspunkt-Koordinaten(da Bezugspunkt = Mittelpunkt)
							frmMaster.CADValTemp.MReady = true;
							// Centre plus one corner fully determines the rectangle, so all ready
							// flags are set together; with MReady set, later calls of this handler
							// skip both drawing branches while no part is being edited.
							frmMaster.CADValTemp.AReady = true;
							frmMaster.CADValTemp.BReady = true;
							frmMaster.CADValTemp.P2Ready = true;
							frmMaster.CADValTemp.AlphaReady = true;
						}
					}
				}
			}
		}


		/// <summary>
		/// Filters keys through IgnoriereAusserZahl, and on Return applies the value at once.
		/// </summary>
		private void txtMittelpunkt_KeyDown(System.Object sender, System.Windows.Forms.KeyEventArgs e)
		{
			//--------------------------------------------------
			//Nur Zahlen, Trennzeichen und Rückschritt zulassen
			//--------------------------------------------------
			KOSY_UTILS.KeyboardUtils.IgnoriereAusserZahl(e, true);
			//--------------------------------------------------
			//Falls Enter gedrückt wird, dann Textänderung anwenden
			//--------------------------------------------------
			if (e.KeyCode == System.Windows.Forms.Keys.Return) {
				// Leave ignores both arguments, so passing the KeyEventArgs is enough to commit
				// the centre without leaving the box.
				txtMittelpunkt_Leave(sender, e);
			}
		}

		/// <summary>
		/// Makes the chosen point P1 of the edited TEXTGRAVUR part. It renames the corners and
		/// turns the angles according to the previous reference point, stores the result in the
		/// part and in slot 0, refreshes the P1, P2 and angle boxes, and sets Flag_BP to 1.
		/// </summary>
		private void rbtnBezugspunkt1_CheckedChanged(System.Object sender, System.EventArgs e)
		{
			// Every path that uses this value reassigns it before GradWinkel is computed.
			Strukturen.RECHTECK RechteckTemp = new Strukturen.RECHTECK();

			//Anklicken des Bezugspunktes löscht TabStop !!
			rbtnBezugspunkt1.TabStop = false;
			// The handler also runs when the button becomes unchecked; TabStop is cleared then
			// too, but only checking does the work.
			if (rbtnBezugspunkt1.Checked == true) {
				//Falls Zeichnungsteil schon geladen ist!
				if (frmMaster.Zeichnungsteil_geladen_f_Bearbeitung > 0) {
					//Falls Objekt ein RECHTECK ist!
					if (DAT.A.CAD_Daten[A.FileNr][frmMaster.Zeichnungsteil_geladen_f_Bearbeitung].Typ == (int)STRUDAT.CAD_TYPEN.TEXTGRAVUR) {
						// The previous Flag_BP chooses the relabelling; per the branch comments,
						// 2, 3 and 4 are P2, the opposite point and point 4, and 5 is the centre.
						int BPAlt = DAT.A.CAD_Daten[A.FileNr][frmMaster.Zeichnungsteil_geladen_f_Bearbeitung].Rechteck.Flag_BP;
						//---------------------------------------------
						//Falls vorher "Mittelpunkt" Bezugspunkt war
						//---------------------------------------------
						if (BPAlt == 5) {
							//-----------------------------------------------
							//Koordinatenberechnung
							//-----------------------------------------------
							RechteckTemp = MAGL.TrigonometrieGeometrie.RechteckBerechnen_FlagBPSetzen(DAT.A.CAD_Daten[A.FileNr][frmMaster.Zeichnungsteil_geladen_f_Bearbeitung].Rechteck);
							// For a centre-referenced rectangle, the recalculation serves only to
							// find which corner flag applies; every branch below rebuilds
							// RechteckTemp from the stored rectangle.
							BPAlt = RechteckTemp.Flag_BP;
						}
						//---------------------------------------------
						//Falls vorher "Bezugspunkt4" Bezugspunkt war
						//---------------------------------------------
						if (BPAlt == 4) {
							// From point 4, P1 and P4 swap and P2 and P3 swap; Winkel1 stays and
							// Winkel2 is turned by π.
							RechteckTemp = DAT.A.CAD_Daten[A.FileNr][frmMaster.Zeichnungsteil_geladen_f_Bearbeitung].Rechteck;
							RechteckTemp.P1 = DAT.A.CAD_Daten[A.FileNr][frmMaster.Zeichnungsteil_geladen_f_Bearbeitung].Rechteck.P4;
							RechteckTemp.P4 = DAT.A.CAD_Daten[A.FileNr][frmMaster.Zeichnungsteil_geladen_f_Bearbeitung].Rechteck.P1;
							RechteckTemp.P3 = DAT.A.CAD_Daten[A.FileNr][frmMaster.Zeichnungsteil_geladen_f_Bearbeitung].Rechteck.P2;
							RechteckTemp.P2 = DAT.A.CAD_Daten[A.FileNr][frmMaster.Zeichnungsteil_geladen_f_Bearbeitung].Rechteck.P3;
							RechteckTemp.Winkel1 = DAT.A.CAD_Daten[A.FileNr][frmMaster.Zeichnungsteil_geladen_f_Bearbeitung].Rechteck.Winkel1;
							RechteckTemp.Winkel2 = MAGL.TrigonometrieGeometrie.AddWinkelRad(DAT.A.CAD_Daten[A.FileNr][frmMaster.Zeichnungsteil_geladen_f_Bearbeitung].Rechteck.Winkel2, Math.PI);
							//---------------------------------------------
							//Falls vorher "P2" Bezugspunkt war
							//---------------------------------------------
						} else if (BPAlt == 2) {
							// From P2, P1 and P2 swap and P3 and P4 swap; both angles are turned
							// by π.
							RechteckTemp = DAT.A.CAD_Daten[A.FileNr][frmMaster.Zeichnungsteil_geladen_f_Bearbeitung].Rechteck;
							RechteckTemp.P1 = DAT.A.CAD_Daten[A.FileNr][frmMaster.Zeichnungsteil_geladen_f_Bearbeitung].Rechteck.P2;
							RechteckTemp.P4 = DAT.A.CAD_Daten[A.FileNr][frmMaster.Zeichnungsteil_geladen_f_Bearbeitung].Rechteck.P3;
							RechteckTemp.P3 = DAT.A.CAD_Daten[A.FileNr][frmMaster.Zeichnungsteil_geladen_f_Bearbeitung].Rechteck.P4;
							RechteckTemp.P2 = DAT.A.CAD_Daten[A.FileNr][frmMaster.Zeichnungsteil_geladen_f_Bearbeitung].Rechteck.P1;
							// AddWinkelRad adds π to each angle, a half turn, matching the
							// reversed corner order.
							RechteckTemp.Winkel1 = MAGL.TrigonometrieGeometrie.AddWinkelRad(DAT.A.CAD_Daten[A.FileNr][frmMaster.Zeichnungsteil_geladen_f_Bearbeitung].Rechteck.Winkel1, Math.PI);
							RechteckTemp.Winkel2 = MAGL.TrigonometrieGeometrie.AddWinkelRad(DAT.A.CAD_Daten[A.FileNr][frmMaster.Zeichnungsteil_geladen_f_Bearbeitung].Rechteck.Winkel2, Math.PI);
							//---------------------------------------------
							//Falls vorher "Gegenpunkt" Bezugspunkt war
							//---------------------------------------------
						} else if (BPAlt == 3) {
							// From the opposite point, the diagonal corners swap (P1 with P3, P2
							// with P4); only Winkel1 is turned by π.
							RechteckTemp = DAT.A.CAD_Daten[A.FileNr][frmMaster.Zeichnungsteil_geladen_f_Bearbeitung].Rechteck;
							RechteckTemp.P1 = DAT.A.CAD_Daten[A.FileNr][frmMaster.Zeichnungsteil_geladen_f_Bearbeitung].Rechteck.P3;
							RechteckTemp.P4 = DAT.A.CAD_Daten[A.FileNr][frmMaster.Zeichnungsteil_geladen_f_Bearbeitung].Rechteck.P2;
							RechteckTemp.P3 = DAT.A.CAD_Daten[A.FileNr][frmMaster.Zeichnungsteil_geladen_f_Bearbeitung].Rechteck.P1;
							RechteckTemp.P2 = DAT.A.CAD_Daten[A.FileNr][frmMaster.Zeichnungsteil_geladen_f_Bearbeitung].Rechteck.P4;
							RechteckTemp.Winkel1 = MAGL.TrigonometrieGeometrie.AddWinkelRad(DAT.A.CAD_Daten[A.FileNr][frmMaster.Zeichnungsteil_geladen_f_Bearbeitung].Rechteck.Winkel1, Math.PI);
							RechteckTemp.Winkel2 = DAT.A.CAD_Daten[A.FileNr][frmMaster.Zeichnungsteil_geladen_f_Bearbeitung].Rechteck.Winkel2;
						} else {
							//---------------------------------------------
							//Falls bereits bezugspunkt1 vorhanden war
							//---------------------------------------------
							RechteckTemp = DAT.A.CAD_Daten[A.FileNr][frmMaster.Zeichnungsteil_geladen_f_Bearbeitung].Rechteck;
						}
						// Degrees are taken from Winkel1 after relabelling, and any other old
						// flag, including 1, keeps the stored rectangle; e.g. a Winkel1 of π/2
						// shows as 90.000 in txtWinkel.
						RechteckTemp.GradWinkel = RechteckTemp.Winkel1 * 180 / Math.PI;
						// The edited entry and working slot 0 receive the same rectangle, so both
						// agree before the boxes are refilled from the edited entry.
						DAT.A.CAD_Daten[A.FileNr][frmMaster.Zeichnungsteil_geladen_f_Bearbeitung].Rechteck = RechteckTemp;
						//Temporäre RechteckDaten ( 0-Data) setzen
						DAT.A.CAD_Daten[A.FileNr][0].Rechteck = RechteckTemp;
						//---------------------------------------------
						//ValueChanged für P1 ist deaktiviert für Textbox
						//---------------------------------------------
						txtPosition1.Text = string.Format(CultureInfo.InvariantCulture, "{0:F3}", DAT.A.CAD_Daten[A.FileNr][frmMaster.Zeichnungsteil_geladen_f_Bearbeitung].Rechteck.P1.X - frmMaster.ZeichBezugX) + "," + string.Format(CultureInfo.InvariantCulture, "{0:F3}", DAT.A.CAD_Daten[A.FileNr][frmMaster.Zeichnungsteil_geladen_f_Bearbeitung].Rechteck.P1.Y - frmMaster.ZeichBezugY);
						//---------------------------------------------
						//ValueChanged für P2 ist deaktiviert für Textbox
						//---------------------------------------------
						txtPosition2.Text = string.Format(CultureInfo.InvariantCulture, "{0:F3}", DAT.A.CAD_Daten[A.FileNr][frmMaster.Zeichnungsteil_geladen_f_Bearbeitung].Rechteck.P2.X - frmMaster.ZeichBezugX) + "," + string.Format(CultureInfo.InvariantCulture, "{0:F3}", DAT.A.CAD_Daten[A.FileNr][frmMaster.Zeichnungsteil_geladen_f_Bearbeitung].Rechteck.P2.Y - frmMaster.ZeichBezugY);
						//---------------------------------------------
						//ValueChanged für Winkel ist deaktiviert für Textbox
						//---------------------------------------------
						txtWinkel.Text = string.Format(CultureInfo.InvariantCulture, "{0:F3}", DAT.A.CAD_Daten[A.FileNr][frmMaster.Zeichnungsteil_geladen_f_Bearbeitung].Rechteck.GradWinkel);
						// Set after both copies, so each entry now carries P1 as its reference
						// point.
						DAT.A.CAD_Daten[A.FileNr][frmMaster.Zeichnungsteil_geladen_f_Bearbeitung].Rechteck.Flag_BP = 1;
						DAT.A.CAD_Daten[A.FileNr][0].Rechteck.Flag_BP = 1;
					}
					// Focus goes to the P1 box with its text selected, whatever the part's type;
					// the branch without a loaded part does the same.
					txtPosition1.Focus();
					txtPosition1.SelectAll();
				} else {
					txtPosition1.Focus();
					txtPosition1.SelectAll();
				}
			}
		}

		/// <summary>
		/// Mirrors the P1 handler but makes the chosen point P2, turns the angles by −π instead of
		/// +π, and sets Flag_BP to 2.
		/// </summary>
		private void rbtnBezugspunkt2_CheckedChanged(System.Object sender, System.EventArgs e)
		{
			Strukturen.RECHTECK RechteckTemp = new Strukturen.RECHTECK();

			//Anklicken des Bezugspunktes löscht TabStop !!
			rbtnBezugspunkt2.TabStop = false;
			if (rbtnBezugspunkt2.Checked == true) {
				//Falls Zeichnungsteil schon geladen ist!
				if (frmMaster.Zeichnungsteil_geladen_f_Bearbeitung > 0) {
					//Falls Objekt ein RECHTECK ist!
					if (DAT.A.CAD_Daten[A.FileNr][frmMaster.Zeichnungsteil_geladen_f_Bearbeitung].Typ == (int)STRUDAT.CAD_TYPEN.TEXTGRAVUR) {
						// The previous reference point decides which corners swap.
						int BPAlt = DAT.A.CAD_Daten[A.FileNr][frmMaster.Zeichnungsteil_geladen_f_Bearbeitung].Rechteck.Flag_BP;
						//---------------------------------------------
						//Falls vorher "Mittelpunkt" Bezugspunkt war
						//---------------------------------------------
						if (BPAlt == 5) {
							//-----------------------------------------------
							//Koordinatenberechnung
							//-----------------------------------------------
							RechteckTemp = MAGL.TrigonometrieGeometrie.RechteckBerechnen_FlagBPSetzen(DAT.A.CAD_Daten[A.FileNr][frmMaster.Zeichnungsteil_geladen_f_Bearbeitung].Rechteck);
							// If the recalculation yields 5 again, the branch for 1 or 5 below
							// handles it.
							BPAlt = RechteckTemp.Flag_BP;
						}
						//---------------------------------------------
						//Falls vorher "Bezugspunkt4" Bezugspunkt war
						//---------------------------------------------
						if (BPAlt == 4) {
							// From point 4, the diagonal corners swap (P1 with P3, P2 with P4);
							// only Winkel1 is turned by −π.
							RechteckTemp = DAT.A.CAD_Daten[A.FileNr][frmMaster.Zeichnungsteil_geladen_f_Bearbeitung].Rechteck;
							RechteckTemp.P1 = DAT.A.CAD_Daten[A.FileNr][frmMaster.Zeichnungsteil_geladen_f_Bearbeitung].Rechteck.P3;
							RechteckTemp.P4 = DAT.A.CAD_Daten[A.FileNr][frmMaster.Zeichnungsteil_geladen_f_Bearbeitung].Rechteck.P2;
							RechteckTemp.P3 = DAT.A.CAD_Daten[A.FileNr][frmMaster.Zeichnungsteil_geladen_f_Bearbeitung].Rechteck.P1;
							RechteckTemp.P2 = DAT.A.CAD_Daten[A.FileNr][frmMaster.Zeichnungsteil_geladen_f_Bearbeitung].Rechteck.P4;
							RechteckTemp.Winkel1 = MAGL.TrigonometrieGeometrie.AddWinkelRad(DAT.A.CAD_Daten[A.FileNr][frmMaster.Zeichnungsteil_geladen_f_Bearbeitung].Rechteck.Winkel1, -Math.PI);
							RechteckTemp.Winkel2 = DAT.A.CAD_Daten[A.FileNr][frmMaster.Zeichnungsteil_geladen_f_Bearbeitung].Rechteck.Winkel2;
						//---------------------------------------------
						//Falls vorher "P1" bzw. "Mittelpunkt" Bezugspunkt war 
						//---------------------------------------------
						} else if (BPAlt == 1 | BPAlt == 5) {
							// From P1, or from a centre still flagged 5, P1 and P2 swap and P3 and
							// P4 swap; both angles are turned by −π.
							RechteckTemp = DAT.A.CAD_Daten[A.FileNr][frmMaster.Zeichnungsteil_geladen_f_Bearbeitung].Rechteck;
							RechteckTemp.P1 = DAT.A.CAD_Daten[A.FileNr][frmMaster.Zeichnungsteil_geladen_f_Bearbeitung].Rechteck.P2;
							RechteckTemp.P4 = DAT.A.CAD_Daten[A.FileNr][frmMaster.Zeichnungsteil_geladen_f_Bearbeitung].Rechteck.P3;
							RechteckTemp.P3 = DAT.A.CAD_Daten[A.FileNr][frmMaster.Zeichnungsteil_geladen_f_Bearbeitung].Rechteck.P4;
							RechteckTemp.P2 = DAT.A.CAD_Daten[A.FileNr][frmMaster.Zeichnungsteil_geladen_f_Bearbeitung].Rechteck.P1;
							RechteckTemp.Winkel1 = MAGL.TrigonometrieGeometrie.AddWinkelRad(DAT.A.CAD_Daten[A.FileNr][frmMaster.Zeichnungsteil_geladen_f_Bearbeitung].Rechteck.Winkel1, -Math.PI);
							RechteckTemp.Winkel2 = MAGL.TrigonometrieGeometrie.AddWinkelRad(DAT.A.CAD_Daten[A.FileNr][frmMaster.Zeichnungsteil_geladen_f_Bearbeitung].Rechteck.Winkel2, -Math.PI);
							//---------------------------------------------
							//Falls vorher "Gegenpunkt" Bezugspunkt war
							//---------------------------------------------
						} else if (BPAlt == 3) {
							// From the opposite point, P1 and P4 swap and P2 and P3 swap; Winkel1
							// stays and only Winkel2 is turned by −π.
							RechteckTemp = DAT.A.CAD_Daten[A.FileNr][frmMaster.Zeichnungsteil_geladen_f_Bearbeitung].Rechteck;
							RechteckTemp.P1 = DAT.A.CAD_Daten[A.FileNr][frmMaster.Zeichnungsteil_geladen_f_Bearbeitung].Rechteck.P4;
							RechteckTemp.P4 = DAT.A.CAD_Daten[A.FileNr][frmMaster.Zeichnungsteil_geladen_f_Bearbeitung].Rechteck.P1;
							RechteckTemp.P3 = DAT.A.CAD_Daten[A.FileNr][frmMaster.Zeichnungsteil_geladen_f_Bearbeitung].Rechteck.P2;
							RechteckTemp.P2 = DAT.A.CAD_Daten[A.FileNr][frmMaster.Zeichnungsteil_geladen_f_Bearbeitung].Rechteck.P3;
							RechteckTemp.Winkel1 = DAT.A.CAD_Daten[A.FileNr][frmMaster.Zeichnungsteil_geladen_f_Bearbeitung].Rechteck.Winkel1;
							RechteckTemp.Winkel2 = MAGL.TrigonometrieGeometrie.AddWinkelRad(DAT.A.CAD_Daten[A.FileNr][frmMaster.Zeichnungsteil_geladen_f_Bearbeitung].Rechteck.Winkel2, -Math.PI);
						} else {
							//---------------------------------------------
							//Falls bereits bezugspunkt2 vorhanden war
							//---------------------------------------------
							RechteckTemp = DAT.A.CAD_Daten[A.FileNr][frmMaster.Zeichnungsteil_geladen_f_Bearbeitung].Rechteck;
						}
						// Degrees follow the relabelled Winkel1; an old flag of 2 or any value not
						// handled above keeps the stored rectangle.
						RechteckTemp.GradWinkel = RechteckTemp.Winkel1 * 180 / Math.PI;
						DAT.A.CAD_Daten[A.FileNr][frmMaster.Zeichnungsteil_geladen_f_Bearbeitung].Rechteck = RechteckTemp;
						//Temporäre RechteckDaten ( 0-Data) setzen
						DAT.A.CAD_Daten[A.FileNr][0].Rechteck = RechteckTemp;
						//---------------------------------------------
						//ValueChanged für P1 ist deaktiviert für Textbox
						//---------------------------------------------
						txtPosition1.Text = string.Format(CultureInfo.InvariantCulture, "{0:F3}", DAT.A.CAD_Daten[A.FileNr][frmMaster.Zeichnungsteil_geladen_f_Bearbeitung].Rechteck.P1.X - frmMaster.ZeichBezugX) + "," + string.Format(CultureInfo.InvariantCulture, "{0:F3}", DAT.A.CAD_Daten[A.FileNr][frmMaster.Zeichnungsteil_geladen_f_Bearbeitung].Rechteck.P1.Y - frmMaster.ZeichBezugY);
						//---------------------------------------------
						//ValueChanged für P2 ist deaktiviert für Textbox
						//---------------------------------------------
						txtPosition2.Text = string.Format(CultureInfo.InvariantCulture, "{0:F3}", DAT.A.CAD_Daten[A.FileNr][frmMaster.Zeichnungsteil_geladen_f_Bearbeitung].Rechteck.P2.X - frmMaster.ZeichBezugX) + "," + string.Format(CultureInfo.InvariantCulture, "{0:F3}", DAT.A.CAD_Daten[A.FileNr][frmMaster.Zeichnungsteil_geladen_f_Bearbeitung].Rechteck.P2.Y - frmMaster.ZeichBezugY);
						//---------------------------------------------
						//ValueChanged für Winkel ist deaktiviert für Textbox
						//---------------------------------------------
						txtWinkel.Text = string.Format(CultureInfo.InvariantCulture, "{0:F3}", DAT.A.CAD_Daten[A.FileNr][frmMaster.Zeichnungsteil_geladen_f_Bearbeitung].Rechteck.GradWinkel);
						// Set after both copies, so both entries now carry P2 as their reference
						// point.
						DAT.A.CAD_Daten[A.FileNr][frmMaster.Zeichnungsteil_geladen_f_Bearbeitung].Rechteck.Flag_BP = 2;
						DAT.A.CAD_Daten[A.FileNr][0].Rechteck.Flag_BP = 2;
					}
					// Focus still goes to the P1 box here, not the P2 box, in both the edit and
					// the non-edit case.
					txtPosition1.Focus();
					txtPosition1.SelectAll();
				} else {
					txtPosition1.Focus();
					txtPosition1.SelectAll();
				}
			}
		}
	}
}
//---End Class
