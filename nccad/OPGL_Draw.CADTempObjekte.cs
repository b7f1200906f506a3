/*
 * Draws the temporary CAD objects kept in frmMaster.CAD_Daten_Temp as an OpenGL overlay, and draws
 * the triangles of DAT.A.STLStockDef. OPGL_CADTempObjekteZeichnen first returns without drawing in
 * some scaling and symbol modes. Otherwise it walks the temp objects, skips hidden and
 * program-start objects, and hands each one to the draw routine for its type. Before each draw it
 * sets the color and the object's own line style, and afterwards it resets the style. Text objects
 * and interpolated or approximated curves get a second pass in red with style 1, 7. For that pass
 * the global frmMaster line width and type are overwritten and then put back.
 */
using System.Windows.Forms;

using System.Drawing;                   // Farbstruct


using OpenGLSharp;                  // OpenGL
using gl = OpenGLSharp.SceneGraph.OpenGL;

using DRATAVAN;
using STRUDAT;

namespace nccad
{
	public partial class OPGL_Draw
	{

		/// <summary>
		/// Sends every stock-definition triangle inside a single GL_TRIANGLES block, so glBegin and
		/// glEnd frame the whole loop, not each triangle. OPGL_ColorSTL is read as RGBA at indices
		/// 0 to 3, so it needs at least four elements.
		/// </summary>
		private void STL_Dreiecke_rendern_StockDef(int Objektnummer, float[] OPGL_ColorSTL)
		{
			int Idx = Objektnummer;
	
			gl.glBegin(gl.GL_TRIANGLES);
			// Each iteration emits exactly three vertices, so GL_TRIANGLES pairs them into one
			// triangle per STL entry. With STL_Count_StockDef equal to 0 the block stays empty and
			// nothing is drawn.
			for (int i = 0; i < DAT.A.STL_Count_StockDef; i++)
			{
				// Farben
				gl.glColor4f(OPGL_ColorSTL[0],OPGL_ColorSTL[1],OPGL_ColorSTL[2],OPGL_ColorSTL[3]);
				// The base color is set again on every iteration so that a marked triangle's color
				// does not carry over. For example, with two triangles where only the first is
				// marked, the first is drawn as (0.65, 0.2, 0.2, 1) and the second goes back to
				// OPGL_ColorSTL.
				if (DAT.A.STLStockDef[i].Marked) gl.glColor4f(0.65f, 0.2f, 0.2f, 1);

				// The face normal is set once, ahead of the three vertices, so all corners of the
				// triangle share it for lighting.
				gl.glNormal3f(DAT.A.STLStockDef[i].NV.x, DAT.A.STLStockDef[i].NV.y, DAT.A.STLStockDef[i].NV.z);      // normale
				gl.glVertex3f(DAT.A.STLStockDef[i].P1.x, DAT.A.STLStockDef[i].P1.y, DAT.A.STLStockDef[i].P1.z);
				gl.glVertex3f(DAT.A.STLStockDef[i].P2.x, DAT.A.STLStockDef[i].P2.y, DAT.A.STLStockDef[i].P2.z);
				gl.glVertex3f(DAT.A.STLStockDef[i].P3.x, DAT.A.STLStockDef[i].P3.y, DAT.A.STLStockDef[i].P3.z);
			}
			// Closes the primitive block opened before the loop. Any GL call that is not allowed
			// between glBegin and glEnd must stay outside this pair.
			gl.glEnd();
		}
			
		/// <summary>
		/// Alpha is handed only to the arc, polyline, curve, D3D-face and parallel routines. The
		/// text frames and the thread always use 1.0f instead.
		/// </summary>
		public void OPGL_CADTempObjekteZeichnen(float Alpha)
		{
			bool Dummy = true;


			// Returns before anything is drawn when scaling is checked without
			// DevFlagSkalierenAnders, or when symbol save or symbol load is checked.
			if ( (myMaster.btnCADSkalieren.Checked && !DAT.A.DevFlagSkalierenAnders) ||
				myMaster.btnCADSymbolSpeichern.Checked || myMaster.btnCADSymbolLaden.Checked) return;

			// With DevFlagSkalierenAnders set, scaling mode draws nothing until CADValTemp.P2Ready
			// is true. After that the loop below runs and the text frames are included.
			if (myMaster.btnCADSkalieren.Checked && DAT.A.DevFlagSkalierenAnders
				// neu 23/6/2013
				&& !frmMaster.CADValTemp.P2Ready                
				) return;


			// Temp objects are numbered from 1 up to and including ObjektNrTemp, so index 0 is
			// never drawn as an object. For example, ObjektNrTemp = 3 visits objects 1, 2 and 3.
			for (int Objekt = 1; Objekt <= frmMaster.ObjektNrTemp; Objekt++)
			{
				// NCC Objekte
				if (frmMaster.CAD_Daten_Temp[Objekt].Typ == (int)CAD_Konstanten.CAD_Typ.NCC_PROGSTART) continue;
				//
				if (!frmMaster.CAD_Daten_Temp[Objekt].Visible) continue;

				// 19/08/09
				if (frmMaster.CAD_Daten_Temp[Objekt].Technologie.Group >= 0)
				{
					if (!frmMaster.CAD_Daten_Temp[Objekt].Visible) continue;
				}

				// Every case follows the same order: set the color for the active plane, set the
				// object's line width and type, draw, then reset the style to (1, 1). A type that
				// has no case draws nothing.
				switch(frmMaster.CAD_Daten_Temp[Objekt].Typ)
				{


					case (int)CAD_Konstanten.CAD_Typ.GERADE: 
						// The color depends on the object index and on the active plane of the
						// current file, DAT.A.File_Data[DAT.A.FileNr].ActivePlane.
						OPGL_TempObjektcolor_Set(Objekt, DAT.A.File_Data[DAT.A.FileNr].ActivePlane, 1.0f);

						Basics.Line_Set_Style((int)frmMaster.CAD_Daten_Temp[Objekt].CAD_Linienbreite, (int)frmMaster.CAD_Daten_Temp[Objekt].CAD_Linienart);
			
						// An object with Technologie.Steg set is shown as STL triangles in the
						// select color instead of as a line. The same switch appears in the
						// polyline, point, point-list, GF line, Ausspannung, Bezier and turning
						// cases.
						if (frmMaster.CAD_Daten_Temp[Objekt].Technologie.Steg) STL_Dreiecke_rendern(Objekt, DAT.A.OPGL_ColorSelectObject, DAT.A.FileNr);
						else OPGL_GeradeDraw(Objekt, frmMaster.CAD_Daten_Temp[Objekt].EbeneNr, Dummy, false);
						
						// Resets the style so that the next object does not inherit this object's
						// width and line type.
						Basics.Line_Set_Style(1, 1);
						break;


					case (int)CAD_Konstanten.CAD_Typ.RECHTECK: 
						OPGL_TempObjektcolor_Set(Objekt, DAT.A.File_Data[DAT.A.FileNr].ActivePlane, 1.0f);

						Basics.Line_Set_Style((int)frmMaster.CAD_Daten_Temp[Objekt].CAD_Linienbreite, (int)frmMaster.CAD_Daten_Temp[Objekt].CAD_Linienart);

						OPGL_RechteckDraw(Objekt, frmMaster.CAD_Daten_Temp[Objekt].EbeneNr, Dummy);
						
						Basics.Line_Set_Style(1, 1);
						break;


					case (int)CAD_Konstanten.CAD_Typ.KREIS: 
						OPGL_TempObjektcolor_Set(Objekt, DAT.A.File_Data[DAT.A.FileNr].ActivePlane, 1.0f);

						Basics.Line_Set_Style((int)frmMaster.CAD_Daten_Temp[Objekt].CAD_Linienbreite, (int)frmMaster.CAD_Daten_Temp[Objekt].CAD_Linienart);

						OPGL_KreisDraw(Objekt, frmMaster.CAD_Daten_Temp[Objekt].EbeneNr, Dummy);
						
						Basics.Line_Set_Style(1, 1);
						break;


					case (int)CAD_Konstanten.CAD_Typ.BOGEN: 
						OPGL_TempObjektcolor_Set(Objekt, DAT.A.File_Data[DAT.A.FileNr].ActivePlane, 1.0f);

						Basics.Line_Set_Style((int)frmMaster.CAD_Daten_Temp[Objekt].CAD_Linienbreite, (int)frmMaster.CAD_Daten_Temp[Objekt].CAD_Linienart);

						// Arcs receive the caller's Alpha, unlike the arc frames further down,
						// which pass 1.0f.
						OPGL_BogenDraw(Objekt, frmMaster.CAD_Daten_Temp[Objekt].EbeneNr, Alpha, Dummy);

						Basics.Line_Set_Style(1, 1);
						break;


					case (int)CAD_Konstanten.CAD_Typ.POLYLINE: 
						OPGL_TempObjektcolor_Set(Objekt, DAT.A.File_Data[DAT.A.FileNr].ActivePlane, 1.0f);

						Basics.Line_Set_Style((int)frmMaster.CAD_Daten_Temp[Objekt].CAD_Linienbreite, (int)frmMaster.CAD_Daten_Temp[Objekt].CAD_Linienart);

						if (frmMaster.CAD_Daten_Temp[Objekt].Technologie.Steg) STL_Dreiecke_rendern(Objekt, DAT.A.OPGL_ColorSelectObject, DAT.A.FileNr);
						else OPGL_PolygonDraw(Objekt, frmMaster.CAD_Daten_Temp[Objekt].EbeneNr, Alpha, Dummy, true, true);

						Basics.Line_Set_Style(1, 1);
						break;


					case (int)CAD_Konstanten.CAD_Typ.GRAV_LINE: 
					case (int)CAD_Konstanten.CAD_Typ.GRAV_LB_GERADE: 
						OPGL_TempObjektcolor_Set(Objekt, DAT.A.File_Data[DAT.A.FileNr].ActivePlane, 1.0f);

						Basics.Line_Set_Style((int)frmMaster.CAD_Daten_Temp[Objekt].CAD_Linienbreite, (int)frmMaster.CAD_Daten_Temp[Objekt].CAD_Linienart);
						
						// Both GRAV_LINE and GRAV_LB_GERADE fall into the same single-line
						// engraving routine.
						OPGL_OldGravurTextDraw(Objekt, frmMaster.CAD_Daten_Temp[Objekt].EbeneNr, Dummy);

						Basics.Line_Set_Style(1, 1);
						break;


					case (int)CAD_Konstanten.CAD_Typ.GRAV_MULTILINE: 
					case (int)CAD_Konstanten.CAD_Typ.TEXT:
						OPGL_TempObjektcolor_Set(Objekt, DAT.A.File_Data[DAT.A.FileNr].ActivePlane, 1.0f);

						Basics.Line_Set_Style((int)frmMaster.CAD_Daten_Temp[Objekt].CAD_Linienbreite, (int)frmMaster.CAD_Daten_Temp[Objekt].CAD_Linienart);

						OPGL_OldGravurTextMultilineDraw(Objekt, frmMaster.CAD_Daten_Temp[Objekt].EbeneNr, Dummy);

						Basics.Line_Set_Style(1, 1);


						// Text-Rahmen bei laufender Operation
						if (myMaster.btnCADZeichnungsteilEditieren.Checked || myMaster.btnDelete.Checked || myMaster.btnCADVerschieben.Checked || myMaster.btnCADKopieren.Checked
							|| myMaster.btnCADRotieren.Checked || myMaster.btnSpiegelnHoriz.Checked || myMaster.btnSpiegelnHorizKopie.Checked
							|| myMaster.btnSpiegelnVerti.Checked || myMaster.btnSpiegelnVertiKopie.Checked || myMaster.btnKreisfoermigAnordnen.Checked
							|| (DAT.A.DevFlagSkalierenAnders && myMaster.btnCADSkalieren.Checked)
							)
						{
							// The frame is drawn only while one of these edit, delete, move, copy,
							// rotate, mirror or circular-arrangement buttons is checked, or while
							// scaling with DevFlagSkalierenAnders. The color is set through index
							// 0 instead of through the object.
							OPGL_TempObjektcolor_Set(0, DAT.A.File_Data[DAT.A.FileNr].ActivePlane, 1.0f);

							Basics.Line_Set_Style(frmMaster.CAD_Linienbreite, frmMaster.CAD_Linienart);

							// Set after the index-0 color call, so red is the current color when
							// the frame is drawn.
							gl.glColor4f(1, 0, 0, 1);

							// The global width and type are saved in the Last fields and replaced
							// with 1 and 7 for the frame. They are restored right after the draw.
							frmMaster.LastCAD_Linienbreite = frmMaster.CAD_Linienbreite;
							frmMaster.LastCAD_Linienart = frmMaster.CAD_Linienart;
							frmMaster.CAD_Linienbreite = 1;
							frmMaster.CAD_Linienart = 7;
							Basics.Line_Set_Style(frmMaster.CAD_Linienbreite, frmMaster.CAD_Linienart);

							// The text object's data is drawn through the rectangle routine, which
							// gives the frame around the text.
							OPGL_RechteckDraw(Objekt, frmMaster.CAD_Daten_Temp[Objekt].EbeneNr, Dummy);

							// Restores the user's global width and type and applies them. Until
							// the next object sets its own style, this leaves the global style
							// active rather than (1, 1).
							frmMaster.CAD_Linienbreite = frmMaster.LastCAD_Linienbreite;
							frmMaster.CAD_Linienart = frmMaster.LastCAD_Linienart;
							Basics.Line_Set_Style(frmMaster.CAD_Linienbreite, frmMaster.CAD_Linienart);
						}

						break;

					case (int)CAD_Konstanten.CAD_Typ.MTEXT:
						OPGL_TempObjektcolor_Set(Objekt, DAT.A.File_Data[DAT.A.FileNr].ActivePlane, 1.0f);

						Basics.Line_Set_Style((int)frmMaster.CAD_Daten_Temp[Objekt].CAD_Linienbreite, (int)frmMaster.CAD_Daten_Temp[Objekt].CAD_Linienart);

						// DevFlagCAD2D chooses between the CAD2D and the regular MTEXT renderer.
						// Both receive the same arguments.
						if (DAT.A.DevFlagCAD2D) OPGL_GravurTextDraw_CAD2D(Objekt, frmMaster.CAD_Daten_Temp[Objekt].EbeneNr, Dummy);
						else OPGL_GravurTextDraw(Objekt, frmMaster.CAD_Daten_Temp[Objekt].EbeneNr, Dummy);

						Basics.Line_Set_Style(1, 1);



						// Text-Rahmen bei laufender Operation
						if (myMaster.btnCADZeichnungsteilEditieren.Checked || myMaster.btnDelete.Checked || myMaster.btnCADVerschieben.Checked || myMaster.btnCADKopieren.Checked
							|| myMaster.btnCADRotieren.Checked || myMaster.btnSpiegelnHoriz.Checked || myMaster.btnSpiegelnHorizKopie.Checked
							|| myMaster.btnSpiegelnVerti.Checked || myMaster.btnSpiegelnVertiKopie.Checked || myMaster.btnKreisfoermigAnordnen.Checked
							|| (DAT.A.DevFlagSkalierenAnders && myMaster.btnCADSkalieren.Checked)
							)
						{
							// Same red frame sequence as for TEXT, with the same set of buttons in
							// the condition.
							OPGL_TempObjektcolor_Set(0, DAT.A.File_Data[DAT.A.FileNr].ActivePlane, 1.0f);

							Basics.Line_Set_Style(frmMaster.CAD_Linienbreite, frmMaster.CAD_Linienart);

							gl.glColor4f(1, 0, 0, 1);

							frmMaster.LastCAD_Linienbreite = frmMaster.CAD_Linienbreite;
							frmMaster.LastCAD_Linienart = frmMaster.CAD_Linienart;
							frmMaster.CAD_Linienbreite = 1;
							frmMaster.CAD_Linienart = 7;
							Basics.Line_Set_Style(frmMaster.CAD_Linienbreite, frmMaster.CAD_Linienart);

							OPGL_RechteckDraw(Objekt, frmMaster.CAD_Daten_Temp[Objekt].EbeneNr, Dummy);

							frmMaster.CAD_Linienbreite = frmMaster.LastCAD_Linienbreite;
							frmMaster.CAD_Linienart = frmMaster.LastCAD_Linienart;
							Basics.Line_Set_Style(frmMaster.CAD_Linienbreite, frmMaster.CAD_Linienart);
						}
						break;


					case (int)CAD_Konstanten.CAD_Typ.GRAV_TEXT_BOGEN: 
						OPGL_TempObjektcolor_Set(Objekt, DAT.A.File_Data[DAT.A.FileNr].ActivePlane, 1.0f);

						Basics.Line_Set_Style((int)frmMaster.CAD_Daten_Temp[Objekt].CAD_Linienbreite, (int)frmMaster.CAD_Daten_Temp[Objekt].CAD_Linienart);

						OPGL_GravurTextBogenDraw(Objekt, frmMaster.CAD_Daten_Temp[Objekt].EbeneNr, Dummy);

						Basics.Line_Set_Style(1, 1);


						// Text-Rahmen bei laufender Operation
						if (myMaster.btnCADZeichnungsteilEditieren.Checked || myMaster.btnDelete.Checked || myMaster.btnCADVerschieben.Checked || myMaster.btnCADKopieren.Checked
							|| myMaster.btnCADRotieren.Checked || myMaster.btnSpiegelnHoriz.Checked || myMaster.btnSpiegelnHorizKopie.Checked
							|| myMaster.btnSpiegelnVerti.Checked || myMaster.btnSpiegelnVertiKopie.Checked
							)
						{
							// Unlike the TEXT and MTEXT frames, this condition leaves out circular
							// arrangement and the scaling flag. In those modes no frame is drawn
							// around arc text.
							OPGL_TempObjektcolor_Set(0, DAT.A.File_Data[DAT.A.FileNr].ActivePlane, 1.0f);

							Basics.Line_Set_Style(frmMaster.CAD_Linienbreite, frmMaster.CAD_Linienart);

							gl.glColor4f(1, 0, 0, 1);

							frmMaster.LastCAD_Linienbreite = frmMaster.CAD_Linienbreite;
							frmMaster.LastCAD_Linienart = frmMaster.CAD_Linienart;
							frmMaster.CAD_Linienbreite = 1;
							frmMaster.CAD_Linienart = 7;
							Basics.Line_Set_Style(frmMaster.CAD_Linienbreite, frmMaster.CAD_Linienart);

							// For arc text the frame is drawn as an arc, using the object's own
							// arc data, at a fixed alpha of 1.0f.
							OPGL_BogenDraw(Objekt, frmMaster.CAD_Daten_Temp[Objekt].EbeneNr, 1.0f, Dummy);

							frmMaster.CAD_Linienbreite = frmMaster.LastCAD_Linienbreite;
							frmMaster.CAD_Linienart = frmMaster.LastCAD_Linienart;
							Basics.Line_Set_Style(frmMaster.CAD_Linienbreite, frmMaster.CAD_Linienart);
						}

						break;

					
					case (int)CAD_Konstanten.CAD_Typ.GRAV_ARC_TEXT_BOGEN: 
						OPGL_TempObjektcolor_Set(Objekt, DAT.A.File_Data[DAT.A.FileNr].ActivePlane, 1.0f);
						Basics.Line_Set_Style((int)frmMaster.CAD_Daten_Temp[Objekt].CAD_Linienbreite, (int)frmMaster.CAD_Daten_Temp[Objekt].CAD_Linienart);

						// GRAV_ARC_TEXT_BOGEN uses the old arc-text renderer and gets the same
						// conditional arc frame.
						OPGL_OldGravurTextBogenDraw(Objekt, frmMaster.CAD_Daten_Temp[Objekt].EbeneNr, Dummy);

						Basics.Line_Set_Style(1, 1);


						// Text-Rahmen bei laufender Operation
						if (myMaster.btnCADZeichnungsteilEditieren.Checked || myMaster.btnDelete.Checked || myMaster.btnCADVerschieben.Checked || myMaster.btnCADKopieren.Checked
							|| myMaster.btnCADRotieren.Checked || myMaster.btnSpiegelnHoriz.Checked || myMaster.btnSpiegelnHorizKopie.Checked
							|| myMaster.btnSpiegelnVerti.Checked || myMaster.btnSpiegelnVertiKopie.Checked
							)
						{
							OPGL_TempObjektcolor_Set(0, DAT.A.File_Data[DAT.A.FileNr].ActivePlane, 1.0f);

							Basics.Line_Set_Style(frmMaster.CAD_Linienbreite, frmMaster.CAD_Linienart);

							gl.glColor4f(1, 0, 0, 1);

							frmMaster.LastCAD_Linienbreite = frmMaster.CAD_Linienbreite;
							frmMaster.LastCAD_Linienart = frmMaster.CAD_Linienart;
							frmMaster.CAD_Linienbreite = 1;
							frmMaster.CAD_Linienart = 7;
							Basics.Line_Set_Style(frmMaster.CAD_Linienbreite, frmMaster.CAD_Linienart);

							OPGL_BogenDraw(Objekt, frmMaster.CAD_Daten_Temp[Objekt].EbeneNr, 1.0f, Dummy);

							frmMaster.CAD_Linienbreite = frmMaster.LastCAD_Linienbreite;
							frmMaster.CAD_Linienart = frmMaster.LastCAD_Linienart;
							Basics.Line_Set_Style(frmMaster.CAD_Linienbreite, frmMaster.CAD_Linienart);
						}

						break;
						
					
					
					case (int)CAD_Konstanten.CAD_Typ.PUNKT: 
						OPGL_TempObjektcolor_Set(Objekt, DAT.A.File_Data[DAT.A.FileNr].ActivePlane, 1.0f);

						Basics.Line_Set_Style((int)frmMaster.CAD_Daten_Temp[Objekt].CAD_Linienbreite, (int)frmMaster.CAD_Daten_Temp[Objekt].CAD_Linienart);
			
						if (frmMaster.CAD_Daten_Temp[Objekt].Technologie.Steg) STL_Dreiecke_rendern(Objekt, DAT.A.OPGL_ColorSelectObject, DAT.A.FileNr);
						else OPGL_PunktDraw(Objekt, frmMaster.CAD_Daten_Temp[Objekt].EbeneNr, Dummy);
						
						Basics.Line_Set_Style(1, 1);
						break;


					case (int)CAD_Konstanten.CAD_Typ.PUNKTE: 
						OPGL_TempObjektcolor_Set(Objekt, DAT.A.File_Data[DAT.A.FileNr].ActivePlane, 1.0f);

						Basics.Line_Set_Style((int)frmMaster.CAD_Daten_Temp[Objekt].CAD_Linienbreite, (int)frmMaster.CAD_Daten_Temp[Objekt].CAD_Linienart);
			
						if (frmMaster.CAD_Daten_Temp[Objekt].Technologie.Steg) STL_Dreiecke_rendern(Objekt, DAT.A.OPGL_ColorSelectObject, DAT.A.FileNr);
						else OPGL_PunkteListeDraw(Objekt, frmMaster.CAD_Daten_Temp[Objekt].EbeneNr, Dummy);
						
						Basics.Line_Set_Style(1, 1);
						break;


					case (int)CAD_Konstanten.CAD_Typ.BEMASS_HOR: 
						OPGL_TempObjektcolor_Set(Objekt, DAT.A.File_Data[DAT.A.FileNr].ActivePlane, 1.0f);

						// The dimension cases set no line style. They draw with whatever the
						// previous object left: (1, 1) after most cases, or the global style after
						// a text frame or curve pass.
						OPGL_BemassungHor(Objekt, frmMaster.CAD_Daten_Temp[Objekt].EbeneNr, Dummy);
						
						break;


					case (int)CAD_Konstanten.CAD_Typ.BEMASS_VER: 
						OPGL_TempObjektcolor_Set(Objekt, DAT.A.File_Data[DAT.A.FileNr].ActivePlane, 1.0f);

						OPGL_BemassungVer(Objekt, frmMaster.CAD_Daten_Temp[Objekt].EbeneNr, Dummy);
						
						break;


					case (int)CAD_Konstanten.CAD_Typ.BEMASS_SCHR: 
						OPGL_TempObjektcolor_Set(Objekt, DAT.A.File_Data[DAT.A.FileNr].ActivePlane, 1.0f);

						OPGL_BemassungSchr(Objekt, frmMaster.CAD_Daten_Temp[Objekt].EbeneNr, Dummy);

						break;

					case (int)CAD_Konstanten.CAD_Typ.BEMASS_RAD: 
						OPGL_TempObjektcolor_Set(Objekt, DAT.A.File_Data[DAT.A.FileNr].ActivePlane, 1.0f);

						OPGL_BemassungRad(Objekt, frmMaster.CAD_Daten_Temp[Objekt].EbeneNr, Dummy);
						
						break;


					case (int)CAD_Konstanten.CAD_Typ.LANGLOCH: 

						OPGL_TempObjektcolor_Set(Objekt, DAT.A.File_Data[DAT.A.FileNr].ActivePlane, 1.0f);

						Basics.Line_Set_Style((int)frmMaster.CAD_Daten_Temp[Objekt].CAD_Linienbreite, (int)frmMaster.CAD_Daten_Temp[Objekt].CAD_Linienart);

						OPGL_LanglochDraw (Objekt, frmMaster.CAD_Daten_Temp[Objekt].EbeneNr, Dummy);

						Basics.Line_Set_Style(1, 1);
						break;


					case (int)CAD_Konstanten.CAD_Typ.GF_LINE: 
					case (int)CAD_Konstanten.CAD_Typ.GF_LB_GERADE: 
						OPGL_TempObjektcolor_Set(Objekt, DAT.A.File_Data[DAT.A.FileNr].ActivePlane, 1.0f);

						Basics.Line_Set_Style((int)frmMaster.CAD_Daten_Temp[Objekt].CAD_Linienbreite, (int)frmMaster.CAD_Daten_Temp[Objekt].CAD_Linienart);
						
						if (frmMaster.CAD_Daten_Temp[Objekt].Technologie.Steg) STL_Dreiecke_rendern(Objekt, DAT.A.OPGL_ColorSelectObject, DAT.A.FileNr);
									else 
										OPGL_GeradeDraw(Objekt, frmMaster.CAD_Daten_Temp[Objekt].EbeneNr, Dummy, false);

						Basics.Line_Set_Style(1, 1);
						break;


					case (int)CAD_Konstanten.CAD_Typ.PARALLEL_UP: 
						OPGL_TempObjektcolor_Set(Objekt, DAT.A.File_Data[DAT.A.FileNr].ActivePlane, 1.0f);

						Basics.Line_Set_Style((int)frmMaster.CAD_Daten_Temp[Objekt].CAD_Linienbreite, (int)frmMaster.CAD_Daten_Temp[Objekt].CAD_Linienart);

						// This routine takes Alpha but no EbeneNr.
						OPGL_EinAbstechenDraw(Objekt, Alpha, Dummy);

						Basics.Line_Set_Style(1, 1);
						break;


					case (int)CAD_Konstanten.CAD_Typ.AUSSPANNUNG: 
						OPGL_TempObjektcolor_Set(Objekt, DAT.A.File_Data[DAT.A.FileNr].ActivePlane, 1.0f);

						Basics.Line_Set_Style((int)frmMaster.CAD_Daten_Temp[Objekt].CAD_Linienbreite, (int)frmMaster.CAD_Daten_Temp[Objekt].CAD_Linienart);

						if (frmMaster.CAD_Daten_Temp[Objekt].Technologie.Steg) STL_Dreiecke_rendern(Objekt, DAT.A.OPGL_ColorSelectObject, DAT.A.FileNr);
						else OPGL_AusspannDraw(Objekt, frmMaster.CAD_Daten_Temp[Objekt].EbeneNr, Dummy);
						
						Basics.Line_Set_Style(1, 1);
						break;


					case (int)CAD_Konstanten.CAD_Typ.BEZIER_KURVE: 
						// Bezier curves ignore the temp color scheme and are always drawn in
						// opaque white.
						gl.glColor4f(1, 1, 1, 1);

						Basics.Line_Set_Style((int)frmMaster.CAD_Daten_Temp[Objekt].CAD_Linienbreite, (int)frmMaster.CAD_Daten_Temp[Objekt].CAD_Linienart);

						if (frmMaster.CAD_Daten_Temp[Objekt].Technologie.Steg) STL_Dreiecke_rendern(Objekt, DAT.A.OPGL_ColorSelectObject, DAT.A.FileNr);
						else OPGL_BezPunktDraw(Objekt,frmMaster.CAD_Daten_Temp[Objekt].EbeneNr, Dummy);

						Basics.Line_Set_Style(1, 1);

						break;


					case (int)CAD_Konstanten.CAD_Typ.GEWINDE: 
						OPGL_TempObjektcolor_Set(Objekt, DAT.A.File_Data[DAT.A.FileNr].ActivePlane, 1.0f);

						Basics.Line_Set_Style((int)frmMaster.CAD_Daten_Temp[Objekt].CAD_Linienbreite, (int)frmMaster.CAD_Daten_Temp[Objekt].CAD_Linienart);

						// The thread routine receives a fixed alpha of 1.0f, not the caller's
						// Alpha.
						OPGL_GewindeDraw(Objekt, frmMaster.CAD_Daten_Temp[Objekt].EbeneNr, Dummy, 1.0f);

						Basics.Line_Set_Style(1, 1);
						break;


					case (int)CAD_Konstanten.CAD_Typ.BEMASS_WINKEL: 
						OPGL_TempObjektcolor_Set(Objekt, DAT.A.File_Data[DAT.A.FileNr].ActivePlane, 1.0f);

						OPGL_BemassungWin(Objekt, frmMaster.CAD_Daten_Temp[Objekt].EbeneNr, Dummy);
						
						break;


					case (int)CAD_Konstanten.CAD_Typ.INTERP_KURVE: 
						OPGL_TempObjektcolor_Set(Objekt, DAT.A.File_Data[DAT.A.FileNr].ActivePlane, 1.0f);
						
						Basics.Line_Set_Style((int)frmMaster.CAD_Daten_Temp[Objekt].CAD_Linienbreite, (int)frmMaster.CAD_Daten_Temp[Objekt].CAD_Linienart);

						// The final true selects interpolation. The APPROX_SPLINE case passes
						// false for approximation.
						OPGL_KurveInterpolationApproximationDraw(Objekt,frmMaster.CAD_Daten_Temp[Objekt].EbeneNr, Alpha, Dummy, true);

						Basics.Line_Set_Style(1, 1);


						// globale CAD-Linienbreite und Typ
						OPGL_TempObjektcolor_Set(0, DAT.A.File_Data[DAT.A.FileNr].ActivePlane, 1.0f);								
							
						// Unlike the text frames, this second pass runs on every call, not only
						// while an edit button is checked.
						Basics.Line_Set_Style(frmMaster.CAD_Linienbreite, frmMaster.CAD_Linienart);

						gl.glColor4f(1, 0, 0, 1);

						frmMaster.LastCAD_Linienbreite = frmMaster.CAD_Linienbreite;
						frmMaster.LastCAD_Linienart = frmMaster.CAD_Linienart;

						frmMaster.CAD_Linienbreite = 1;
						frmMaster.CAD_Linienart = 7;
						Basics.Line_Set_Style(frmMaster.CAD_Linienbreite, frmMaster.CAD_Linienart);

						// The same object is drawn again through the polyline routine with both
						// trailing flags false, in red with style 1, 7.
						OPGL_PolygonDraw(Objekt, frmMaster.CAD_Daten_Temp[Objekt].EbeneNr, Alpha, Dummy, false, false);

						frmMaster.CAD_Linienbreite = frmMaster.LastCAD_Linienbreite;
						frmMaster.CAD_Linienart = frmMaster.LastCAD_Linienart;
						Basics.Line_Set_Style(frmMaster.CAD_Linienbreite, frmMaster.CAD_Linienart);

						break;


					case (int)CAD_Konstanten.CAD_Typ.APPROX_SPLINE: 
						OPGL_TempObjektcolor_Set(Objekt, DAT.A.File_Data[DAT.A.FileNr].ActivePlane, 1.0f);

						Basics.Line_Set_Style((int)frmMaster.CAD_Daten_Temp[Objekt].CAD_Linienbreite, (int)frmMaster.CAD_Daten_Temp[Objekt].CAD_Linienart);

						// Same routine as INTERP_KURVE, with false as the last argument.
						OPGL_KurveInterpolationApproximationDraw(Objekt,frmMaster.CAD_Daten_Temp[Objekt].EbeneNr, Alpha, Dummy, false);
						
						Basics.Line_Set_Style(1, 1);


						// globale CAD-Linienbreite und Typ
						OPGL_TempObjektcolor_Set(0, DAT.A.File_Data[DAT.A.FileNr].ActivePlane, 1.0f);						

						Basics.Line_Set_Style(frmMaster.CAD_Linienbreite, frmMaster.CAD_Linienart);
						gl.glColor4f(1, 0, 0, 1);

						frmMaster.LastCAD_Linienbreite = frmMaster.CAD_Linienbreite;
						frmMaster.LastCAD_Linienart = frmMaster.CAD_Linienart;

						frmMaster.CAD_Linienbreite = 1;
						frmMaster.CAD_Linienart = 7;
						Basics.Line_Set_Style(frmMaster.CAD_Linienbreite, frmMaster.CAD_Linienart);

						// Repeats the red 1, 7 polyline pass of INTERP_KURVE, with the same
						// save-and-restore of the global width and type around it.
						OPGL_PolygonDraw(Objekt, frmMaster.CAD_Daten_Temp[Objekt].EbeneNr, Alpha, Dummy, false, false);
						
						frmMaster.CAD_Linienbreite = frmMaster.LastCAD_Linienbreite;
						frmMaster.CAD_Linienart = frmMaster.LastCAD_Linienart;
						Basics.Line_Set_Style(frmMaster.CAD_Linienbreite, frmMaster.CAD_Linienart);

						break;


					case (int)CAD_Konstanten.CAD_Typ.D3D_FACE_4: 
						OPGL_TempObjektcolor_Set(Objekt, DAT.A.File_Data[DAT.A.FileNr].ActivePlane, 1.0f);

						Basics.Line_Set_Style((int)frmMaster.CAD_Daten_Temp[Objekt].CAD_Linienbreite, (int)frmMaster.CAD_Daten_Temp[Objekt].CAD_Linienart);

						// Four-corner 3D faces go through the D3D polygon routine with Alpha and a
						// final true.
						OPGL_D3DPolygonDraw(Objekt,frmMaster.CAD_Daten_Temp[Objekt].EbeneNr, Alpha, Dummy, true);
				
						Basics.Line_Set_Style(1, 1);

						break;
						

					case (int)CAD_Konstanten.CAD_Typ.ELLIPSE: 
						OPGL_TempObjektcolor_Set(Objekt, DAT.A.File_Data[DAT.A.FileNr].ActivePlane, 1.0f);

						Basics.Line_Set_Style((int)frmMaster.CAD_Daten_Temp[Objekt].CAD_Linienbreite, (int)frmMaster.CAD_Daten_Temp[Objekt].CAD_Linienart);

						OPGL_EllipseDraw(Objekt,frmMaster.CAD_Daten_Temp[Objekt].EbeneNr, Dummy);

						Basics.Line_Set_Style(1, 1);
						break;


					case (int)CAD_Konstanten.CAD_Typ.DREHBEARBEITUNG:
						OPGL_TempObjektcolor_Set(Objekt, DAT.A.File_Data[DAT.A.FileNr].ActivePlane, 1.0f);
						
						Basics.Line_Set_Style((int)frmMaster.CAD_Daten_Temp[Objekt].CAD_Linienbreite, (int)frmMaster.CAD_Daten_Temp[Objekt].CAD_Linienart);

						// Turning objects follow the same Steg rule: STL triangles when Steg is
						// set, otherwise the CNC point routine.
						if (frmMaster.CAD_Daten_Temp[Objekt].Technologie.Steg) STL_Dreiecke_rendern(Objekt, DAT.A.OPGL_ColorSelectObject, DAT.A.FileNr);
						else OPGL_CNCpunktDraw(Objekt, frmMaster.CAD_Daten_Temp[Objekt].EbeneNr, Dummy);
						
						Basics.Line_Set_Style(1, 1);
						break;

				} // switch



   } // for

  }

 
 }
}
