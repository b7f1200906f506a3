/*********************/
/*                   */
/* Grafik_Funktionen */
/*                   */
/*********************/

using System;
using System.Text;




#pragma warning disable 162, 168, 169, 414, 219
namespace nccad
{
	public partial class OPGL_Draw
	{
		
		/// <summary>
		/// Draws engraving-text objects and point-list objects into the OpenGL view and registers
		/// their snap points. The text method reads a stored or temporary object and substitutes a
		/// counter value into its text. It places each line inside the object's rectangle by its
		/// alignment bits, rotates and mirrors the line start, and passes the line to
		/// OldGravurTextLine. OldGravurTextLine walks the stroke data of a loaded font and draws
		/// each pen-down stroke as a milling line at the object's depth. Both public methods do
		/// their drawing between Transformation_Setzen and Transformation_Zuruecksetzen for the
		/// layer, and both append to the current file's shared snap-point arrays and raise its
		/// counters.
		/// </summary>
		public void OPGL_OldGravurTextMultilineDraw(int ObjektNummer, int EbeneNr, bool TempFlag)
		{
	        //Zeichnet einen Gravurtext im Ein- und Mehrzeiligem Modus.
			double dx, dy, l;
	        int ii;
	        double VOffset, HOffset, TextLength, LineOffset, XStart, YStart, LenOfLine;
	        string Text = "";
	        string oldtext = "";
	        string newtext = "";
	        STRUDAT.Strukturen.KOSYTEXT GravurText = new STRUDAT.Strukturen.KOSYTEXT();
	        STRUDAT.Strukturen.RECHTECK Rechteck = new STRUDAT.Strukturen.RECHTECK();

            // This returns before the try, so no transformation has been set yet and the reset in
            // the finally block is not run.
            if(KOSY_UTILS.FontHandling.OldFontCount <= 0) return;
            try
            {
				// This must come before any drawing; the finally block undoes it whether or not
				// drawing throws.
				this.Transformation_Setzen(EbeneNr);
				float actZ;

		        // TempFlag chooses between the stored object of the current file and the temporary
		        // object list. Both branches read the same fields, and the depth becomes the Z
		        // used for every stroke.
		        if (!TempFlag) {
		                GravurText = DAT.A.CAD_Daten[DAT.A.FileNr][ObjektNummer].GravurText;
		                Text = DAT.A.CAD_Daten[DAT.A.FileNr][ObjektNummer].GravurText.Text;
		                Rechteck = DAT.A.CAD_Daten[DAT.A.FileNr][ObjektNummer].Rechteck;
		                actZ = (float) DAT.A.CAD_Daten[DAT.A.FileNr][ObjektNummer].Technologie.Tiefe;
		        } else {
		                GravurText = frmMaster.CAD_Daten_Temp[ObjektNummer].GravurText;
		                Text = frmMaster.CAD_Daten_Temp[ObjektNummer].GravurText.Text;
		                Rechteck = frmMaster.CAD_Daten_Temp[ObjektNummer].Rechteck;
		                actZ = (float) frmMaster.CAD_Daten_Temp[ObjektNummer].Technologie.Tiefe;
		        }

				Text = GravurText.Text;
		        // Zaehlerstand in den Text einsetzen
		        if (GravurText.GravurtextMitZaehler) {
		                if (GravurText.ZahlenfolgeAktiv) {
		                        newtext = Text;
		                        if (GravurText.Sondergravur)
		                                Text = ConvertText(newtext, GravurText.Sonderzahl);
		                        else if (DAT.A.SimulationRun)
		                                Text = ConvertText(newtext, GravurText.FolgeNumSim);
		                        else
		                                Text = ConvertText(newtext, GravurText.Zaehlerstand + GravurText.Schrittweite);
		                }
		        }

				// An empty text or a negative font number skips all drawing, but the snap point
				// below is still registered.
				if (Text.Length > 0 && GravurText.FontNo >= 0)
				{

		        // oldtext keeps the full multi-line text, and Text is reused for the single line
		        // being drawn.
		        oldtext = Text;
		        Text = "";

		        // Texthoehe hochrechnen
		        TextLength = GravurText.LineHeight * GravurText.NumLines;
				
				// TextAlign packs two 2-bit fields. Bits 0-1 (VAlign) place each line along the
				// rectangle's length, and bits 2-3 (HAlign) place the block of lines across its
				// width. For example, TextAlign 9 gives VAlign 1 and HAlign 2.
				int VAlign = GravurText.TextAlign & 0x3;
				int HAlign = (GravurText.TextAlign / 4) & 0x3;
				// Y starts at the P1 edge and moves downward line by line, in unrotated rectangle
				// coordinates.
				double X = Rechteck.P1.X;
				double Y = Rechteck.P1.Y;
				
		        // HAlign 2 centres the block across Breite. HAlign 1 moves it so the last line
		        // ends at P1.Y minus Breite. HAlign 0 and 3 leave it at P1. For example, Breite
		        // 30, LineHeight 5 and NumLines 2 give TextLength 10, so centring moves Y down by
		        // 10.
		        switch (HAlign) {
		                case 2:
		                        Y -= (Rechteck.Breite - TextLength) / 2;
		                        break;
		                case 1:
		                        Y = Y - Rechteck.Breite + TextLength;
		                        break;
		        }

 				LineOffset = 0;
				double LineDistance;
		        // HAlign 3 spreads the spare width over the gaps between lines. With the example
		        // above each gap grows by 20 and LineDistance becomes 25. Every other case steps
		        // by the line height alone.
		        switch (HAlign) {
		                case 3:
		                        LineDistance = (Rechteck.Breite - TextLength) / (GravurText.NumLines - 1);
		                        break;
		                default:
		                        LineDistance = 0;
		                        break;
		        }
		        LineDistance += GravurText.LineHeight;


		        // Los gehts
		        for (ii = 1; ii <= GravurText.NumLines; ii++) {
		                // Einzelne Zeile herausholen
		                Text = KOSY_UTILS.StringUtils.GetSingleLine(ii, oldtext);

		                // Wenn ein Text vorhanden ist...
		                if (Text.Length > 0) {
		                        // Textlaenge bestimmen
		                        LenOfLine = KOSY_UTILS.FontHandling.GetOldGravurTextLen(Text, GravurText.FontNo, GravurText.FontAngle, GravurText.FontHeight, GravurText.HSpacing);

		                        // Startkoordinaten setzen
		                        X = Rechteck.P1.X;
		                        // LineOffset is reset for each line, so only a justified line adds
		                        // extra advance per character.
		                        LineOffset = 0;
		                        // VAlign 2 centres the line along Laenge, 1 right-aligns it, and 3
		                        // justifies it by sharing the spare length among the gaps between
		                        // characters. For example, Laenge 50, a line length of 40 and 6
		                        // characters give 2 per gap. A one-character line under 3 gets no
		                        // extra spacing.
		                        switch (VAlign) {
		                                case 2:
		                                        X += (Rechteck.Laenge - LenOfLine) / 2;
		                                        break;
		                                case 1:
		                                        X = X + Rechteck.Laenge - LenOfLine;
		                                        break;
		                                case 3:
		                                        if (Text.Length > 1)
		                                                LineOffset = (Rechteck.Laenge - LenOfLine) / (Text.Length - 1);
		                                        break;
		                        }
		                        XStart = X;
		                        // YStart is the line's base line, one font height below Y, so Y
		                        // marks the top of the line.
		                        YStart = Y - GravurText.FontHeight;

		                        // Koordinaten vorher berechnen
		                        dx = System.Math.Cos(Rechteck.Winkel1);
		                        dy = System.Math.Sin(Rechteck.Winkel1);
		                        // Until here the start point is in unrotated rectangle
		                        // coordinates. The offsets l and h = YStart - P1.Y are rotated by
		                        // Winkel1: x = P1.X + l·cos - h·sin and y = P1.Y + l·sin + h·cos.
		                        // With Winkel1 at 0 this reduces to P1 plus (l, h).
		                        VOffset = (YStart - Rechteck.P1.Y) * dx;
		                        HOffset = (YStart - Rechteck.P1.Y) * dy;
		                        // Mirror bit 1 flips the x component and bit 2 the y component of
		                        // the rotated offset. This matches the sign flips
		                        // OldGravurTextLine applies to every stroke point.
		                        if ((GravurText.MirrorFlag & 1) == 1)
		                        {
		                                dx = -dx;
		                                HOffset = -HOffset;
		                        }
		                        if ((GravurText.MirrorFlag & 2) == 2)
		                        {
		                                dy = -dy;
		                                VOffset = -VOffset;
		                        }
		                        l = XStart - Rechteck.P1.X;

		                        XStart = Rechteck.P1.X + l * dx - HOffset;
		                        YStart = Rechteck.P1.Y + l * dy + VOffset;

		                        // Zeile mit ME-CAD Schrift zeichnen
		                        OldGravurTextLine(XStart, YStart, LineOffset, Text, GravurText.FontNo, Rechteck.Winkel1, GravurText.FontAngle, GravurText.FontHeight, GravurText.HSpacing, GravurText.MirrorFlag, actZ, ObjektNummer);
		                }
		                // Y moves on even for empty lines, so a blank line still keeps its place.
		                Y -= LineDistance;
		        }

		        
		}
		
	        // No snap points are added while scaling mode is active. A stored object adds its P1
	        // to the file's snap list with the object's visibility. Object 0 outside temp mode
	        // adds P1 to the temporary list as visible. Temporary objects with a number above zero
	        // add none.
	        if (!myMaster.btnCADSkalieren.Checked) {
	                if (ObjektNummer > 0 && !TempFlag) {
	                        // IncFang_Punkte is called with the current count before that slot is
	                        // written, and the count is raised only after every field is set.
	                        frmMaster.IncFang_Punkte(ref frmMaster.Fang_Punkte[DAT.A.FileNr], DAT.A.File_Data[DAT.A.FileNr].FangPunkteNr);
	                        frmMaster.Fang_Punkte[DAT.A.FileNr][DAT.A.File_Data[DAT.A.FileNr].FangPunkteNr].KP = DAT.A.CAD_Daten[DAT.A.FileNr][ObjektNummer].Rechteck.P1;
	                        frmMaster.Fang_Punkte[DAT.A.FileNr][DAT.A.File_Data[DAT.A.FileNr].FangPunkteNr].Typ_Punkt = 0;
	                        frmMaster.Fang_Punkte[DAT.A.FileNr][DAT.A.File_Data[DAT.A.FileNr].FangPunkteNr].ObjektNummer = ObjektNummer;
	                        frmMaster.Fang_Punkte[DAT.A.FileNr][DAT.A.File_Data[DAT.A.FileNr].FangPunkteNr].Visible = DAT.A.CAD_Daten[DAT.A.FileNr][ObjektNummer].Visible;
	                        DAT.A.File_Data[DAT.A.FileNr].FangPunkteNr += 1;
	                } else if (ObjektNummer == 0 && !TempFlag) {
	                        frmMaster.IncFang_Punkte(ref frmMaster.Fang_PunkteTemp[DAT.A.FileNr], DAT.A.File_Data[DAT.A.FileNr].FangPunkteNrTemp);
	                        frmMaster.Fang_PunkteTemp[DAT.A.FileNr][DAT.A.File_Data[DAT.A.FileNr].FangPunkteNrTemp].KP = DAT.A.CAD_Daten[DAT.A.FileNr][ObjektNummer].Rechteck.P1;
	                        frmMaster.Fang_PunkteTemp[DAT.A.FileNr][DAT.A.File_Data[DAT.A.FileNr].FangPunkteNrTemp].Typ_Punkt = 0;
	                        frmMaster.Fang_PunkteTemp[DAT.A.FileNr][DAT.A.File_Data[DAT.A.FileNr].FangPunkteNrTemp].ObjektNummer = ObjektNummer;
	                        frmMaster.Fang_PunkteTemp[DAT.A.FileNr][DAT.A.File_Data[DAT.A.FileNr].FangPunkteNrTemp].Visible = true;
	                        DAT.A.File_Data[DAT.A.FileNr].FangPunkteNrTemp += 1;
	                }
	        }

        }
        catch (Exception e)
        {
        }
        finally
        {
	        // The reset also runs after an exception, so the transformation set by
	        // Transformation_Setzen does not stay in place.
	        Transformation_Zuruecksetzen(EbeneNr);
        }
        }

        /// <summary>
        /// Draws one line of text in a stroke font, starting at the base-line point (X, Y). Font
        /// coordinates are in hundredths, and Factor scales them so that the font's BaseLine maps
        /// to FontHeight. For example, BaseLine 50 and FontHeight 5 give Factor 10, so a font x of
        /// 20 becomes 2 drawing units.
        /// </summary>
        void OldGravurTextLine(double X, double Y, double XOffset, string Text, short FontNo, double Winkel1, double FontAngle, double FontHeight, short HSpacing, short MirrorFlag, float Bearbeitungstiefe, int Objektnummer)
        {
        		byte[] ascii;
                short CharData, NumOfCells, CharPos, EndPos, Char_Index;
                double Xa, Ya, XScaled, DX1, DY1, CharWidth, Factor, LineBase;
                STRUDAT.Strukturen.PUNKT PStart, Pe;

                PStart = new STRUDAT.Strukturen.PUNKT();
                Pe = PStart;

			if (Text.Length > 0)
                {
					// The text is encoded with the current culture's OEM code page, and the
					// resulting bytes index the font tables.
					int dccOem = System.Globalization.CultureInfo.CurrentCulture.TextInfo.OEMCodePage;
					var encoding = System.Text.Encoding.GetEncoding(dccOem); 
            		ascii = encoding.GetBytes (Text);

					CharWidth = 0;
					Ya = 0;
					Xa = 0;
					Factor = FontHeight / (KOSY_UTILS.FontHandling.OldFont[FontNo].BaseLine / 100.0);

					DX1 = System.Math.Cos(Winkel1);
					DY1 = System.Math.Sin(Winkel1);
					// tanAlpha shifts each point sideways in proportion to its height above the
					// base line, which slants the glyphs when FontAngle is not zero.
					Double tanAlpha = System.Math.Tan(FontAngle);

	                for (int i = 0; i < ascii.GetLength(0); i++)
	                    {
					    Char_Index = (short)(ascii[i] - 32);
						if (Char_Index < 0) Char_Index = 0; //Sonderzeichen werden auf das Leerzeichen gemappt
						if (Char_Index > 223) Char_Index = 223;

						//Protection against zero length chars
						if (KOSY_UTILS.FontHandling.OldFontInfo[FontNo,Char_Index].Length >= 3)
						{
						// The first two bytes of a glyph record are skipped. Stroke data is then
						// read as (x, y) pairs up to three bytes before the record's end. CharData
						// starts at 0 so the loop is entered.
						CharData = 0;
						CharPos = (short)(KOSY_UTILS.FontHandling.OldFontInfo[FontNo, Char_Index].Offset + 2);
						EndPos = (short)(CharPos + KOSY_UTILS.FontHandling.OldFontInfo[FontNo, Char_Index].Length - 3);
						// An x below 64 is a pen-down point. An x from 128 to 191 is a pen-up
						// move, with 128 taken off both values. Any other x ends the glyph, and so
						// does reaching EndPos.
						while ((CharData < 64 || (CharData > 127 && CharData < 192)) && (CharPos < EndPos))
						{
							CharData = KOSY_UTILS.FontHandling.OldFontData[FontNo, CharPos];
							CharPos++;
					        NumOfCells = KOSY_UTILS.FontHandling.OldFontData[FontNo, CharPos];
					        CharPos++;
					        if (CharData > 127 && CharData < 192)
					        {
					        	// On a pen-up move only Pe changes, so the next stroke starts here
					        	// without a line being drawn to this point.
					        	CharData -= 128;
					        	NumOfCells -= 128;
					        	// Font y counts downward, so a y equal to BaseLine gives LineBase
					        	// 0 on the base line. XScaled adds the advance so far, the scaled
					        	// font x and the slant shift. The point (XScaled, LineBase) is
					        	// then rotated by Winkel1 about (X, Y), and the mirror bits flip
					        	// its x or y part.
					        	LineBase = (KOSY_UTILS.FontHandling.OldFont[FontNo].BaseLine - NumOfCells) / 100.0 * Factor;
					        	XScaled =  (CharWidth + CharData / 100.0 * Factor) + LineBase * tanAlpha;
					        	if (((int)MirrorFlag & 1) == 1) Xa = X - (XScaled * DX1 - LineBase * DY1);
					            else Xa = X + (XScaled * DX1 - LineBase * DY1);
								if (((int)MirrorFlag & 2) == 2) Ya = Y - (XScaled * DY1 + LineBase * DX1);
								else Ya = Y + (XScaled * DY1 + LineBase * DX1);
								Pe.X = Xa;
								Pe.Y = Ya;
								Pe.Z = 0;
					        }
					        else if (CharData < 64)
					        {
					        	LineBase = (KOSY_UTILS.FontHandling.OldFont[FontNo].BaseLine - NumOfCells) / 100.0 * Factor;
					        	XScaled =  (CharWidth + CharData / 100.0 * Factor) + LineBase * tanAlpha;
					        	if (((int)MirrorFlag & 1) == 1) Xa = X - (XScaled * DX1 - LineBase * DY1);
					            else Xa = X + (XScaled * DX1 - LineBase * DY1);
								if (((int)MirrorFlag & 2) == 2) Ya = Y - (XScaled * DY1 + LineBase * DX1);
								else Ya = Y + (XScaled * DY1 + LineBase * DX1);
								
								Pe.X = Xa;
								Pe.Y = Ya;
								Pe.Z = 0;
								// On pen-down a milling line is drawn at the given depth from the
								// previous point to this one.
								this.OPGL_GeradeDraw_Fraesen(PStart, Pe, Bearbeitungstiefe);
					        }
					        // PStart carries over between pairs and between glyphs. So a glyph
					        // whose first pair is pen-down draws from the last point of the
					        // previous glyph.
					        PStart = Pe;
					    }
						}
						
		                // The advance runs for every character, including those without stroke
		                // data. It adds glyph width plus HSpacing in font units, and then the
		                // justification offset XOffset.
		                CharWidth = CharWidth + (KOSY_UTILS.FontHandling.OldFontInfo[FontNo, Char_Index].Size + HSpacing) / 100.0 * Factor + XOffset;
					}
			    
			}

        }
           
        /// <summary>
        /// Draws the points of a point-list object, or of the shared Liste_Punkte when Objektnummer
        /// is 0, and registers them as snap points.
        /// </summary>
        public void OPGL_PunkteListeDraw(Int32 Objektnummer, Int32 EbeneNr, bool TempFlag)
        {
		      Transformation_Setzen(EbeneNr);
		      float actZ;

		      if(!TempFlag) actZ = (float) DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.Tiefe;
		      else actZ = (float) frmMaster.CAD_Daten_Temp[Objektnummer].Technologie.Tiefe;
	          int i = 0;
	          // Stored point lists run up to LastIndex inclusive, so LastIndex is the index of the
	          // last point and not a count. Object 0 uses the AnzahlPunkte count instead.
	          if (Objektnummer > 0) {
	                  if (!TempFlag) {
	                          for (i = 0; i <= DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].PunkteListe.LastIndex; i++)
	                          {
	                                  OPGL_PunktDraw(DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].PunkteListe.Points[i]);
	                          }
	                  } else {
	                          for (i = 0; i <= frmMaster.CAD_Daten_Temp[Objektnummer].PunkteListe.LastIndex; i++)
	                          {
	                                  OPGL_PunktDraw(frmMaster.CAD_Daten_Temp[Objektnummer].PunkteListe.Points[i]);
	                          }
	                  }
	          } else {
	                  if (frmMaster.AnzahlPunkte >= 1) {
	                          for (i = 0; i < (frmMaster.AnzahlPunkte); i++)
	                          {
	                                  OPGL_PunktDraw(frmMaster.Liste_Punkte[i]);
	                          }
	                  }
	          }
	          // Stored objects add one snap point per point, but only while none of the trim or
	          // extend buttons is checked. Temporary objects add none. Object 0 outside temp mode
	          // always adds its points to the temporary snap list.
	          if (Objektnummer > 0) {
	                  if (myMaster.btnTrimmen.Checked == false && myMaster.btnTrimmen2Zeichnungsteile.Checked == false && myMaster.btnTrimmenVerlaengern.Checked == false && myMaster.btnVerlaengern.Checked == false && myMaster.btnVerlaengern2Zeichnungsteile.Checked == false) {
	                          if (!TempFlag) {
	                                  for (i = 0; i <= DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].PunkteListe.LastIndex; i++)
	                                  {
	                                          // This follows the same order as in the text method:
	                                          // call IncFang_Punkte with the current count, fill
	                                          // that slot, then raise the count.
	                                          frmMaster.IncFang_Punkte(ref frmMaster.Fang_Punkte[DAT.A.FileNr], DAT.A.File_Data[DAT.A.FileNr].FangPunkteNr);
	                                          frmMaster.Fang_Punkte[DAT.A.FileNr][DAT.A.File_Data[DAT.A.FileNr].FangPunkteNr].KP = DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].PunkteListe.Points[i];
	                                          frmMaster.Fang_Punkte[DAT.A.FileNr][DAT.A.File_Data[DAT.A.FileNr].FangPunkteNr].Typ_Punkt = 0;
	                                          frmMaster.Fang_Punkte[DAT.A.FileNr][DAT.A.File_Data[DAT.A.FileNr].FangPunkteNr].ObjektNummer = Objektnummer;
	                                          frmMaster.Fang_Punkte[DAT.A.FileNr][DAT.A.File_Data[DAT.A.FileNr].FangPunkteNr].Visible = DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Visible;
	                                          DAT.A.File_Data[DAT.A.FileNr].FangPunkteNr += 1;
	                                  }
	                          }
	                  }
	          } else if (Objektnummer == 0 && TempFlag == false) {
	                  for (i = 0; i < (frmMaster.AnzahlPunkte); i++)
	                  {
	                          frmMaster.IncFang_Punkte(ref frmMaster.Fang_PunkteTemp[DAT.A.FileNr], DAT.A.File_Data[DAT.A.FileNr].FangPunkteNrTemp);
	                          frmMaster.Fang_PunkteTemp[DAT.A.FileNr][DAT.A.File_Data[DAT.A.FileNr].FangPunkteNrTemp].KP = frmMaster.Liste_Punkte[i];
	                          frmMaster.Fang_PunkteTemp[DAT.A.FileNr][DAT.A.File_Data[DAT.A.FileNr].FangPunkteNrTemp].Typ_Punkt = 0;
	                          frmMaster.Fang_PunkteTemp[DAT.A.FileNr][DAT.A.File_Data[DAT.A.FileNr].FangPunkteNrTemp].ObjektNummer = Objektnummer;
	                          frmMaster.Fang_PunkteTemp[DAT.A.FileNr][DAT.A.File_Data[DAT.A.FileNr].FangPunkteNrTemp].Visible = true;
	                          DAT.A.File_Data[DAT.A.FileNr].FangPunkteNrTemp += 1;
	                  }
	          }
	          // This is paired with Transformation_Setzen at the start of the method.
	          Transformation_Zuruecksetzen(EbeneNr);
		}
		
	}
}
#pragma warning restore 162, 168, 169, 414, 219
