/*
 * Handles the engraving-text dialog's angle entry and its rich-text editing toolbar. Leaving the
 * angle box, or pressing Return in it, parses one degree value and turns element 0 of the current
 * file's CAD data by the difference between the new angle and the stored one. It then recomputes
 * the rectangle's corners, the origin and the text angle, and writes positions back into the text
 * boxes relative to the drawing reference. Toolbar handlers toggle bold and italic, set alignment,
 * run clipboard, undo and delete, and open a find dialog. Click, selection and key handlers keep
 * button states and font labels matched to the caret, and RtfTextHeightG measures text height in a
 * shared temporary rich text box.
 */
namespace nccad
{
	// Imports
	
	using System;
	using System.Drawing;
	using System.Windows.Forms;

	using System.Globalization;

	using KOSY_UTILS;
	using STRUDAT.Strukturen;
	using DllImport;
	using MAGL;
	
	/// <summary>
	/// Zusammenfassung für frmGravurtext.
	/// </summary>
	public partial class frmGravurtext : System.Windows.Forms.Form
	{
		/// <summary>
		/// Ignores an empty entry and the literal "w". The entry is split on commas, and only an
		/// entry holding exactly one value changes anything; with two or more values the handler
		/// does nothing.
		/// </summary>
		private void txtWinkel_Leave(object sender, System.EventArgs e)
		{
			string[] strWinkelArray;
			double AddAngle;
			double	AlphaTemp;
			PUNKT MPointNew;

			if( txtWinkel.Text != "w" && txtWinkel.Text != "" )
			{
				strWinkelArray = frmMaster.myStrUtls.SplitString(txtWinkel.Text, ',');
				
				//--- nur Textwinkel
				if(strWinkelArray.Length == 1)
				{
					// The entered value is taken as degrees and kept in CADValTemp.Alpha; later
					// steps convert it to radians where needed.
					frmMaster.CADValTemp.Alpha = frmMaster.myStrUtls.StringToDouble( strWinkelArray[0] );
				
					AlphaTemp = frmMaster.CADValTemp.Alpha / 180 * Math.PI;
					// AddAngle is the rotation step, formed by AddWinkelRad from the new angle in
					// radians and the negated stored angle. With 30° stored and 90° entered, the
					// inputs are π/2 and −π/6.
					AddAngle = TrigonometrieGeometrie.AddWinkelRad(AlphaTemp, -( DAT.A.CAD_Daten[DAT.A.FileNr][0].Rechteck.GradWinkel / 180 * Math.PI ));
					// AlphaTemp is reused to hold the previous angle in degrees before the stored
					// value is overwritten. The non-feature branch compares against it.
					AlphaTemp = DAT.A.CAD_Daten[DAT.A.FileNr][0].Rechteck.GradWinkel;
					DAT.A.CAD_Daten[ DAT.A.FileNr ][0].Rechteck.GradWinkel = frmMaster.CADValTemp.Alpha;

					// A positive load counter selects the feature-text branch; otherwise the
					// rectangle is only changed once both points are set or text edit mode is 1.
					if( frmMaster.Zeichnungsteil_geladen_f_Bearbeitung > 0)
					{
						DAT.A.CAD_Daten[ DAT.A.FileNr ][0].Rechteck.GradWinkel = frmMaster.CADValTemp.Alpha;

						//--- Feature-Text
						if( AddAngle != 0 )
						{
							MPointNew = new PUNKT();
							// The rotated point comes back as a new PUNKT. Only its X and Y are
							// copied into P1 below, so P1.Z stays as it was.
							MPointNew = TrigonometrieGeometrie.DrehePunkt(AddAngle,
								DAT.A.CAD_Daten[ DAT.A.FileNr ][0].Rechteck.P1.X, 
								DAT.A.CAD_Daten[ DAT.A.FileNr ][0].Rechteck.P1.Y, 
								DAT.A.CAD_Daten[ DAT.A.FileNr ][0].Rechteck.P1.Z, 
								DAT.A.CAD_Daten[ DAT.A.FileNr ][0].Rechteck.P1);

							// Both edge angles get the same step, so the rectangle turns as a
							// whole and its edges keep their relation to each other.
							DAT.A.CAD_Daten[ DAT.A.FileNr ][0].Rechteck.Winkel1 = TrigonometrieGeometrie.AddWinkelRad(AddAngle, DAT.A.CAD_Daten[ DAT.A.FileNr ][0].Rechteck.Winkel1);
							DAT.A.CAD_Daten[ DAT.A.FileNr ][0].Rechteck.Winkel2 = TrigonometrieGeometrie.AddWinkelRad(AddAngle, DAT.A.CAD_Daten[ DAT.A.FileNr ][0].Rechteck.Winkel2);

							DAT.A.CAD_Daten[ DAT.A.FileNr ][0].Rechteck.P1.X = MPointNew.X;
							DAT.A.CAD_Daten[ DAT.A.FileNr ][0].Rechteck.P1.Y = MPointNew.Y;

							// The corners are rebuilt from the moved P1 and the new angles.
							// GradWinkel is then derived from Winkel1, so the angle shown
							// afterwards is what AddWinkelRad produced, not the raw entry.
							DAT.A.CAD_Daten[ DAT.A.FileNr ][0].Rechteck = TrigonometrieGeometrie.GetEckKoordinaten(DAT.A.CAD_Daten[ DAT.A.FileNr ][0].Rechteck);
							DAT.A.CAD_Daten[ DAT.A.FileNr ][0].Rechteck.GradWinkel = DAT.A.CAD_Daten[ DAT.A.FileNr ][0].Rechteck.Winkel1 * 180 / Math.PI;
							
							// The origin follows the rectangle's centre when the base-point flag
							// marks the centre; in every other case it follows P1.
							if( DAT.A.CAD_Daten[ DAT.A.FileNr ][0].Rechteck.Flag_BP == Konstanten.Flag_BP_MITTE_RECHTECK)
							{
								DAT.A.CAD_Daten[ DAT.A.FileNr ][0].Origin.X = DAT.A.CAD_Daten[ DAT.A.FileNr ][0].Rechteck.Mittelpunkt.X;
								DAT.A.CAD_Daten[ DAT.A.FileNr ][0].Origin.Y = DAT.A.CAD_Daten[ DAT.A.FileNr ][0].Rechteck.Mittelpunkt.Y;
								DAT.A.CAD_Daten[ DAT.A.FileNr ][0].Origin.Z = DAT.A.CAD_Daten[ DAT.A.FileNr ][0].Rechteck.Mittelpunkt.Z;
							}//--
							else
							{
								DAT.A.CAD_Daten[ DAT.A.FileNr ][0].Origin.X = DAT.A.CAD_Daten[ DAT.A.FileNr ][0].Rechteck.P1.X;
								DAT.A.CAD_Daten[ DAT.A.FileNr ][0].Origin.Y = DAT.A.CAD_Daten[ DAT.A.FileNr ][0].Rechteck.P1.Y;
								DAT.A.CAD_Daten[ DAT.A.FileNr ][0].Origin.Z = DAT.A.CAD_Daten[ DAT.A.FileNr ][0].Rechteck.P1.Z;
							}//--
							// The engraving text's own angle turns by the same step, so the glyphs
							// stay aligned with the rectangle.
							DAT.A.CAD_Daten[ DAT.A.FileNr ][0].GravurText.Winkel = TrigonometrieGeometrie.AddWinkelRad(AddAngle, DAT.A.CAD_Daten[ DAT.A.FileNr ][0].GravurText.Winkel);

							// Coordinates are shown relative to the drawing reference, with three
							// decimals and the invariant culture, so the decimal point never
							// clashes with the comma separator. Example: P2.X = 125.5 with
							// ZeichBezugX = 100 gives "25.500".
							txtPosition2.Text = string.Format(CultureInfo.InvariantCulture,
								"{0:F3}", DAT.A.CAD_Daten[ DAT.A.FileNr ][0].Rechteck.P2.X - frmMaster.ZeichBezugX)
								+ "," + string.Format(CultureInfo.InvariantCulture,
								"{0:F3}", DAT.A.CAD_Daten[ DAT.A.FileNr ][0].Rechteck.P2.Y - frmMaster.ZeichBezugY);
							txtMittelpunkt.Text =  string.Format(CultureInfo.InvariantCulture,
								"{0:F3}", DAT.A.CAD_Daten[ DAT.A.FileNr ][0].Rechteck.Mittelpunkt.X - frmMaster.ZeichBezugX)
								+ "," + string.Format(CultureInfo.InvariantCulture,
								"{0:F3}", DAT.A.CAD_Daten[ DAT.A.FileNr ][0].Rechteck.Mittelpunkt.Y - frmMaster.ZeichBezugY);
							txtWinkel.Text =  string.Format(CultureInfo.InvariantCulture,
								"{0:F3}", DAT.A.CAD_Daten[ DAT.A.FileNr ][0].Rechteck.GradWinkel);
						}
					}//--
					// -not Feature-Variante
					else if((frmMaster.CADValTemp.P1Ready && frmMaster.CADValTemp.P2Ready) || DAT.A.TextEditMode == 1)
					{
						// Besides a nonzero step, this branch needs the entered degrees to differ
						// from the previous stored degrees.
						if( AddAngle != 0 && AlphaTemp != frmMaster.CADValTemp.Alpha)
						{
							DAT.A.CAD_Daten[ DAT.A.FileNr ][0].Rechteck.Winkel1 = TrigonometrieGeometrie.AddWinkelRad(AddAngle, DAT.A.CAD_Daten[ DAT.A.FileNr ][0].Rechteck.Winkel1);
							DAT.A.CAD_Daten[ DAT.A.FileNr ][0].Rechteck.Winkel2 = TrigonometrieGeometrie.AddWinkelRad(AddAngle, DAT.A.CAD_Daten[ DAT.A.FileNr ][0].Rechteck.Winkel2);
							DAT.A.CAD_Daten[ DAT.A.FileNr ][0].Rechteck.GradWinkel = DAT.A.CAD_Daten[ DAT.A.FileNr ][0].Rechteck.Winkel1 * 180 / Math.PI;

							// The text variant of the corner calculation also receives the mirror
							// flag, cast to int, so mirrored text gets its corners on the matching
							// side.
							DAT.A.CAD_Daten[ DAT.A.FileNr ][0].Rechteck = TrigonometrieGeometrie.GetEckKoordinatenText( DAT.A.CAD_Daten[ DAT.A.FileNr ][0].Rechteck, (int)DAT.A.CAD_Daten[ DAT.A.FileNr ][0].GravurText.MirrorFlag);

							// In this branch the origin is always P1, whatever the base-point flag
							// says.
							DAT.A.CAD_Daten[ DAT.A.FileNr ][0].Origin.X = DAT.A.CAD_Daten[ DAT.A.FileNr ][0].Rechteck.P1.X;
							DAT.A.CAD_Daten[ DAT.A.FileNr ][0].Origin.Y = DAT.A.CAD_Daten[ DAT.A.FileNr ][0].Rechteck.P1.Y;
							DAT.A.CAD_Daten[ DAT.A.FileNr ][0].Origin.Z = DAT.A.CAD_Daten[ DAT.A.FileNr ][0].Rechteck.P1.Z;

							txtPosition1.Text = string.Format(CultureInfo.InvariantCulture,
								"{0:F3}", DAT.A.CAD_Daten[ DAT.A.FileNr ][0].Rechteck.P1.X - frmMaster.ZeichBezugX)
								+ "," + string.Format(CultureInfo.InvariantCulture,
								"{0:F3}", DAT.A.CAD_Daten[ DAT.A.FileNr ][0].Rechteck.P1.Y - frmMaster.ZeichBezugY);
							txtPosition2.Text = string.Format(CultureInfo.InvariantCulture,
								"{0:F3}", DAT.A.CAD_Daten[ DAT.A.FileNr ][0].Rechteck.P2.X - frmMaster.ZeichBezugX)
								+ "," + string.Format(CultureInfo.InvariantCulture,
								"{0:F3}", DAT.A.CAD_Daten[ DAT.A.FileNr ][0].Rechteck.P2.Y - frmMaster.ZeichBezugY);

							DAT.A.CAD_Daten[ DAT.A.FileNr ][0].GravurText.Winkel = TrigonometrieGeometrie.AddWinkelRad(AddAngle, DAT.A.CAD_Daten[ DAT.A.FileNr ][0].GravurText.Winkel);

							// The position boxes are disabled when Winkel1 is none of 0, π/2, π or
							// 3π/2. Zero is compared exactly and the others with a 1e-6 tolerance.
							// At 45° both boxes become disabled, while at 90° they are left as
							// they were; nothing here enables them again.
							if( DAT.A.CAD_Daten[ DAT.A.FileNr ][0].Rechteck.Winkel1 != 0 
								&& Math.Abs( DAT.A.CAD_Daten[ DAT.A.FileNr ][0].Rechteck.Winkel1 - Math.PI) > 0.000001
								&& Math.Abs(DAT.A.CAD_Daten[ DAT.A.FileNr ][0].Rechteck.Winkel1 - (Math.PI * 3 / 2)) > 0.000001
								&& Math.Abs( DAT.A.CAD_Daten[ DAT.A.FileNr ][0].Rechteck.Winkel1 - (Math.PI / 2)) > 0.000001)
							{
								txtPosition1.Enabled = false;
								txtPosition2.Enabled = false;
							}
						}
					}//--
					// These ready flags are set whenever a single value was parsed, even when
					// neither branch changed the geometry.
					frmMaster.CADValTemp.AlphaReady = true;
					frmMaster.CADValTemp.AReady = true;
					frmMaster.CADValTemp.BReady = true;
				}//--
			}//-- Text w
		}//--



		private void txtWinkel_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			// Keys are filtered before the Return check, so Return still runs the full angle
			// update just as leaving the box does.
			KeyboardUtils.IgnoriereAusserZahl(e, false);

			if ( e.KeyCode == Keys.Return ) 
			{ 
				txtWinkel_Leave(sender, e);
			}
		}//--

		/// <summary>
		/// berechnet und gibt die Höhe einer Textzeile mit Absatz in Milimeter zurück
		/// </summary>
		public double RtfTextHeightG(double X0, double Y0, double XB, double YH, 
			double WinkelX, string Text, Int16 Flag, Int16 SpiegelFlag)
		{						
			//Umrechnung  Box
			DAT.A.rtbTemp.RightMargin = (int)FontHandling.RtfMilliMeterToPixelReal( XB, rtbTTFont);
			// The temporary box's right margin is the box width XB converted to pixels using
			// rtbTTFont's metrics, so lines wrap the way they would in the editor before the
			// height is measured.
			DAT.A.rtbTemp.Rtf				= Text;
	
			// The native height measure is read from the temporary box's window handle and scaled
			// by 1/100 to form the returned value.
			double height = DLL_Import.cRtfGetTotalTextHeightG(DAT.A.rtbTemp.Handle) / 100.0;

			// The shared temporary box is emptied after measuring, so the measured text does not
			// stay in it.
			DAT.A.rtbTemp.Rtf = "";

			return height;
		}//--



		/// <summary>
		/// SelectionFont is null when the selection mixes fonts, so nothing happens then. XOR flips
		/// only the bold bit and keeps italic, underline and other bits. Any exception is swallowed
		/// silently.
		/// </summary>
		private void tosbtnFett_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			try
			{
				if( rtbTTFont.SelectionFont != null)
				{
					Font currentFont = rtbTTFont.SelectionFont; 
					FontStyle newFontStyle = rtbTTFont.SelectionFont.Style ^ FontStyle.Bold; 
      
					rtbTTFont.SelectionFont = new Font( 
						currentFont.FontFamily, 
						currentFont.Size, 
						newFontStyle ); 

					// The button is checked only for exactly Bold or Bold|Italic, so a bold and
					// underlined selection leaves it unchecked.
					if( rtbTTFont.SelectionFont.Style == FontStyle.Bold 
						|| rtbTTFont.SelectionFont.Style == (FontStyle.Bold | FontStyle.Italic) )
					{
						tosbtnFett.Checked = true; 
					}//--
					else
					{
						tosbtnFett.Checked = false; 
					}//--   
				}
			}//--
			catch
			{
			}//--
		}//--


		/// <summary>
		/// Works like the bold toggle but flips the italic bit, and checks the button only for
		/// exactly Italic or Bold|Italic.
		/// </summary>
		private void tosbtnKursiv_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			try
			{
				if( rtbTTFont.SelectionFont != null)
				{
					Font currentFont = rtbTTFont.SelectionFont; 
					FontStyle newFontStyle = rtbTTFont.SelectionFont.Style ^ FontStyle.Italic; 

					rtbTTFont.SelectionFont = new Font( 
						currentFont.FontFamily, 
						currentFont.Size, 
						newFontStyle ); 
					
					if( rtbTTFont.SelectionFont.Style == FontStyle.Italic 
						|| rtbTTFont.SelectionFont.Style == (FontStyle.Bold | FontStyle.Italic) )
					{
						tosbtnKursiv.Checked = true; 
					}//--
					else
					{
						tosbtnKursiv.Checked = false; 
					}//--   
				}
			}//--
			catch
			{
			}//--
		}//--


		/// <summary>
		/// All horizontal buttons are cleared first so that only one stays checked. The alignment
		/// then applies to the paragraphs of the current selection.
		/// </summary>
		private void tosbtnLinksbuendig_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			TextFormatHorizZuruecksetzen();

			//Button aktivieren
			tosbtnLinksbuendig.Checked = true;

			rtbTTFont.SelectionAlignment = HorizontalAlignment.Left; 
		}//--


		private void tosbtnZentrieren_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			TextFormatHorizZuruecksetzen();

			//Button aktivieren
			tosbtnZentrieren.Checked = true;

			rtbTTFont.SelectionAlignment = HorizontalAlignment.Center; 

		}


		private void tosbtnRechtsbuendig_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			TextFormatHorizZuruecksetzen();

			//Button aktivieren
			tosbtnRechtsbuendig.Checked = true;

			rtbTTFont.SelectionAlignment = HorizontalAlignment.Right; 
		}//--

		private void tosbtnSucheErsetzen_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			ShowRtfFindForm();
		}//--

		/// <summary>
		/// The find dialog gets this form and is prefilled with the selected text. It is centred on
		/// the primary screen's working area, shown modally and disposed once it closes; any
		/// failure is ignored.
		/// </summary>
		private void ShowRtfFindForm()
		{
			try
			{
				frmRtfFind myFrmFind = new frmRtfFind(this);
				myFrmFind.txtSuchen.Text = rtbTTFont.SelectedText;

				DLL_Import.SetWindowPos(myFrmFind.Handle, KOSY_UTILS.FontHandling.HWND_NOTOPMOST, 0, 0, 0, 0, 19u);

				myFrmFind.Location =
					new System.Drawing.Point( (Screen.PrimaryScreen.WorkingArea.Width   - myFrmFind.Width)  / 2,
					(Screen.PrimaryScreen.WorkingArea.Height - myFrmFind.Height) / 2);

				myFrmFind.ShowDialog();
				myFrmFind.Dispose();
			}
			catch{}
		}

		private void tosbtnAusschneiden_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			rtbTTFont.Cut(); 
		}

		private void tosbtnKopieren_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			rtbTTFont.Copy(); 
		}

		private void tosbtnEinfuegen_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			rtbTTFont.Paste(); 
		}

		private void tosbtnRueckgaengig_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			rtbTTFont.Undo(); 
		}

		private void tosbtnLoeschen_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			// Delete acts only on a non-empty selection; a bare caret deletes nothing.
			if(rtbTTFont.SelectionLength > 0)
			{
				rtbTTFont.SelectedText = ""; 
			}//--
		}

		/// <summary>
		/// Cut, copy and delete are enabled only while text is selected, since they have nothing to
		/// act on otherwise.
		/// </summary>
		private void rtbTTFont_SelectionChanged(object sender, System.EventArgs e)
		{
			if (rtbTTFont.SelectionLength > 0)
			{
				tosbtnAusschneiden.Enabled = true;
				tosbtnKopieren.Enabled = true;
				tosbtnLoeschen.Enabled = true;
			}//--
			else
			{
				tosbtnAusschneiden.Enabled = false;
				tosbtnKopieren.Enabled = false;
				tosbtnLoeschen.Enabled = false;
			}//--
		}//--

		private void rtbTTFont_Click(object sender, System.EventArgs e)
		{
			try
			{
				if( rtbTTFont.SelectionFont != null)
				{							
					// The toolbar is synced only for a bare caret. Styles are compared exactly, so
					// underline added to bold or italic clears both buttons.
					if(rtbTTFont.SelectionLength == 0)
					{
						if( rtbTTFont.SelectionFont.Style == FontStyle.Bold )
						{
							tosbtnFett.Checked = true; 
							tosbtnKursiv.Checked = false; 
						}//--  
						else if( rtbTTFont.SelectionFont.Style == (FontStyle.Bold | FontStyle.Italic) )
						{
							tosbtnFett.Checked = true; 
							tosbtnKursiv.Checked = true; 
						}//--    
						else if( rtbTTFont.SelectionFont.Style == FontStyle.Italic )
						{
							tosbtnKursiv.Checked = true; 
							tosbtnFett.Checked = false; 
						}//--   
						else
						{
							tosbtnKursiv.Checked = false; 
							tosbtnFett.Checked = false; 
						}//-- 
	
						lblFont.Text = rtbTTFont.SelectionFont.Name;
						// The size is shown in points with two decimals, next to its millimetre
						// value.
						lblSize.Text = string.Format(CultureInfo.InvariantCulture, "{0:F2}", rtbTTFont.SelectionFont.Size);
						lblSizemm.Text = FontHandling.strPointToMilli(rtbTTFont.SelectionFont.Size);
					
						//Texthorizontale Ausrichtung
						if((short)rtbTTFont.SelectionAlignment == (short)HorizontalAlignment.Left)
						{
							TextFormatHorizZuruecksetzen();
							tosbtnLinksbuendig.Checked = true;
						}
						else if((short)rtbTTFont.SelectionAlignment == (short)HorizontalAlignment.Center)
						{
							TextFormatHorizZuruecksetzen();
							tosbtnZentrieren.Checked = true;
						}
						else if((short)rtbTTFont.SelectionAlignment == (short)HorizontalAlignment.Right)
						{
							TextFormatHorizZuruecksetzen();
							tosbtnRechtsbuendig.Checked = true;
						}//--
					}
				}//--
			}//--
			catch
			{
			}//--
		}//--

		
		private void rtbTTFont_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if( e.Control == true)
			{
				// Ctrl+F and Ctrl+H both open the find dialog, and only while its button is
				// enabled. The keypress is suppressed either way.
				if( e.KeyCode == Keys.F || e.KeyCode == Keys.H ) 
				{ 
					e.SuppressKeyPress = true; 
					if(tosbtnSucheErsetzen.Enabled == true)
					{	
						tosbtnSucheErsetzen.Checked = true;
						ShowRtfFindForm();
					}//--
				} 
			}//-- 
			// Return, paging, Home, End and arrow keys move the caret, so the toolbar is synced
			// again after them.
			if( e.KeyCode == Keys.Return 
				|| e.KeyCode == Keys.Prior
				|| e.KeyCode == Keys.Next
				|| e.KeyCode == Keys.End
				|| e.KeyCode == Keys.Home
				|| e.KeyCode == Keys.Left 
				|| e.KeyCode == Keys.Up 
				|| e.KeyCode == Keys.Right 
				|| e.KeyCode == Keys.Down) 
			{
				if(rtbTTFont.SelectionLength == 0)
				{
					// Unlike the click handler, bold and italic are checked only for exactly one
					// style each, so Bold|Italic leaves both buttons unchecked here.
					if( rtbTTFont.SelectionFont.Style == FontStyle.Bold )
					{
						tosbtnFett.Checked = true; 
					}//--      
					else
					{
						tosbtnFett.Checked = false; 
					}//-- 
		
					if( rtbTTFont.SelectionFont.Style == FontStyle.Italic )
					{
						tosbtnKursiv.Checked = true; 
					}//--     
					else
					{
						tosbtnKursiv.Checked = false; 
					}//-- 
		
					//Texthorizontale Ausrichtung
					if((short)rtbTTFont.SelectionAlignment == (short)HorizontalAlignment.Left)
					{
						TextFormatHorizZuruecksetzen();

						tosbtnLinksbuendig.Checked = true;
					}
					else if((short)rtbTTFont.SelectionAlignment == (short)HorizontalAlignment.Center)
					{
						TextFormatHorizZuruecksetzen();

						tosbtnZentrieren.Checked = true;
					}
					else if((short)rtbTTFont.SelectionAlignment == (short)HorizontalAlignment.Right)
					{
						TextFormatHorizZuruecksetzen();

						tosbtnRechtsbuendig.Checked = true;
					}//--
		
					//Labels aktualisieren
					lblFont.Text = rtbTTFont.SelectionFont.Name;
					lblSize.Text = string.Format(CultureInfo.InvariantCulture, "{0:F2}", rtbTTFont.SelectionFont.Size);
					lblSizemm.Text = FontHandling.strPointToMilli(rtbTTFont.SelectionFont.Size);
		
				}
			}//--
		}//--

		/// <summary>
		/// With a selection, find and undo are enabled; without one, find, cut, copy and delete are
		/// disabled. Undo is never disabled here.
		/// </summary>
		private void frmGravurtext_Activated(object sender, System.EventArgs e)
		{
			 //-- zusätzliche Text-Funktion
			if (rtbTTFont.SelectionLength > 0)
			{
				tosbtnSucheErsetzen.Enabled = true;
				tosbtnRueckgaengig.Enabled = true;
			}//--
			else
			{
				tosbtnSucheErsetzen.Enabled = false;
				tosbtnAusschneiden.Enabled = false;
				tosbtnKopieren.Enabled = false;
				tosbtnLoeschen.Enabled = false;
			}//--
		}

		private void tosbtnKopfbuendig_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			// Clears all vertical buttons and checks this one. The view is refreshed only when the
			// editor holds text.
			TextFormatVertZuruecksetzen();

			//Button aktivieren
			tosbtnKopfbuendig.Checked = true;

			if(rtbTTFont.Text.Length > 0) AnsichtAktualisieren();
		}//--

		private void tosbtnVertZentrieren_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			// Same sequence as top alignment, but checks vertical centring.
			TextFormatVertZuruecksetzen();

			//Button aktivieren
			tosbtnVertZentrieren.Checked = true;

			if(rtbTTFont.Text.Length > 0) AnsichtAktualisieren();
		}//--

		private void tosbtnFussbuendig_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			// Same sequence as top alignment, but checks bottom alignment.
			TextFormatVertZuruecksetzen();

			//Button aktivieren
			tosbtnFussbuendig.Checked = true;

			if(rtbTTFont.Text.Length > 0) AnsichtAktualisieren();
		}//--
	}//-- class frmGravurtext
}//-- namespace nccad
