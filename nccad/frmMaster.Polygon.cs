/*
 * Drives the parameter dialog from two menu entries and rebuilds a list of polygon support points
 * from the coordinate text of the drawing dialog. Both menu handlers close the technology tree
 * before the modal dialog and reopen it afterwards through TechnologieDialogBaum_oeffnen, which
 * picks the panel layout from the current file's Betriebsmode and the selected process tab. The
 * two polygon builders read rtbZTeil line by line, shift each "x,y[,z]" entry by the drawing
 * reference, and store it in Stuetzpunkte_Polygon, with AnzahlStuetzpunkte as the count. They also
 * set CADValTemp P1/P2 and the first segment in AktuelleGerade_Polygon, and finally trim the array
 * to the count.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Sprache_nccad;


namespace nccad
{
	public partial class frmMaster : System.Windows.Forms.Form
    {
		
	    #region MasterControl - Control-Werkzeuge
		
		/// <summary>
		/// Shows the parameter dialog with only its warning panel. After it closes, the handler may
		/// reload tools, checks macros, and marks the 3D milling CAM data as changed unless the
		/// dialog was cancelled. It then restores the tree and the surface.
		/// </summary>
		private void mnuParameterEditieren_Click(System.Object sender, System.EventArgs e) {
            
            NCEditorAndocken_nurSim();
			
            // Starts as OK but is always overwritten by the return value of ShowDialog.
            DialogResult result = DialogResult.OK;
			MISC.frmParameter myDialogPara = new MISC.frmParameter(Maschinen.LadeMaschinenBild(DAT.A.Maschine.Maschinentyp));

			// The tree is closed here and reopened after the dialog, so the two calls must stay
			// paired around ShowDialog.
			TechnologieDialogBaum_schliessen();

			// With the tab control and all three buttons hidden and the warning panel filling the
			// form, the dialog shows nothing but the warning.
			myDialogPara.tabctrlParameter.Visible = false;
			myDialogPara.btnOK.Visible = false;
			myDialogPara.btnAbbrechen.Visible = false;
			myDialogPara.btnSpeichern.Visible = false;
			myDialogPara.pnlWarnung.Visible = true;
			myDialogPara.pnlWarnung.Dock = DockStyle.Fill;
			
			myDialogPara.InitFormKosyPara();
			result = myDialogPara.ShowDialog();
			
			// Tools are reloaded only when the tool change check is active and the machine is not
			// a lathe.
			if (DAT.A.CheckWzWechsel && !DAT.A.IsDrehBank) {
				if (File.Exists(DAT.A.ToolsLadePfad))
				{
					INTERPRETER.Tools t = new INTERPRETER.Tools();
					
					t.InitTools();
					t.ToolsLaden();
				} else {
					// A missing tool file turns the check off for the following runs, and the
					// warning names the path that was looked for.
					DAT.A.CheckWzWechsel = false;

					MessageBox.Show(TexteNccad.GetTextVar1("HHS11111601", DAT.A.ToolsLadePfad), 
					                TexteNccad.GetText(4261).ToUpper(), 
					                MessageBoxButtons.OK, MessageBoxIcon.Warning);
				}
			}
			
			if (DAT.A.NCCADVERSION >2) {
				myMakro.CheckBasicMakro();
			}
			
			// Only a non-cancel result in 3D milling sets Flag_CAM_Changed. A cancel, or any other
			// mode, leaves the flag as it was.
			if (result != DialogResult.Cancel) {
				if (DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == (System.Int32) DAT.nccad_create._3DFraesen ) {
                    Flag_CAM_Changed = true;
				}
			}

			// TechnologieDialogBaum_oeffnen already calls ProgrammoberflaecheEinstellen and
			// Betriebsmodusumgebung_umstellen at its end, so the two calls below run them a second
			// time.
			TechnologieDialogBaum_oeffnen();
			ProgrammoberflaecheEinstellen();
            Betriebsmodusumgebung_umstellen(DAT.A.FileNr, false);
		}
		
		/// <summary>
		/// Chooses the arguments for Bedienpanel_CAD_CAM_Tree_anpassen. Only the CAD tab, outside
		/// 3D milling and its simulation, passes true as the third argument. The five NC and 3D
		/// turning or grooving modes are checked first, so they take that branch even when the CAD
		/// tab is selected.
		/// </summary>
		private void TechnologieDialogBaum_oeffnen() {

			if (DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == (int) DAT.nccad_create.DrehenNC ||
			    DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == (int) DAT.nccad_create.FraesenNC ||
			    DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == (int) DAT.nccad_create.AusstechenNC ||
			    DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == (int) DAT.nccad_create._3DDrehen ||
			    DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == (int) DAT.nccad_create._3DEinstechen) {
					
					Bedienpanel_CAD_CAM_Tree_anpassen(false, false, false);
				
			} else if (tabctrlProzesskette.SelectedTab == tabpageCAD) {
				
				if (DAT.A.File_Data[DAT.A.FileNr].Betriebsmode != (int) DAT.nccad_create._3DFraesen && 
				    DAT.A.File_Data[DAT.A.FileNr].Betriebsmode != (int) DAT.nccad_create._3DFraesenSimulation ) {
				
					Bedienpanel_CAD_CAM_Tree_anpassen(false, false, true);
					
					// The STL viewer is made visible for STL import unless the project is of type
					// ArmWerkzeugMaschine. Its state is copied into Fensterstatus so the stored
					// window state matches the control.
					if (DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == (int) DAT.nccad_create._3DImportSTL && DAT.A.M3DCABprojekt[DAT.A.FileNr].Projekttyp != DAT._3DCADProjekttyp.ArmWerkzeugMaschine) {
				        mySTLViewer.Visible = true;
                        Fensterstatus.STLViewer_Sichtbar = mySTLViewer.Visible;
                    }
				} else {
				    
					Bedienpanel_CAD_CAM_Tree_anpassen(false, false, false);
				}
					
				// EditierenSetzen runs on every path through the CAD tab branch, whichever panel
				// layout was chosen.
				EditierenSetzen();
				
			} else {
				
				Bedienpanel_CAD_CAM_Tree_anpassen(false, false, false);
			}
			ProgrammoberflaecheEinstellen();
			Betriebsmodusumgebung_umstellen(DAT.A.FileNr, false);
		}
		
		/// <summary>
		/// Opens the parameter dialog as a checking view, with the tabs and only the OK button
		/// shown. Its result is ignored: there is no tool reload, no macro check and no change
		/// flag, only a reopening of the tree.
		/// </summary>
		private void mnuParameterPruefen_Click(System.Object sender, System.EventArgs e)
		{
			NCEditorAndocken_nurSim();
			
			MISC.frmParameter myDialogPara = new MISC.frmParameter(Maschinen.LadeMaschinenBild(DAT.A.Maschine.Maschinentyp));
			
			TechnologieDialogBaum_schliessen();
			
			myDialogPara.tabctrlParameter.Visible = true;
			myDialogPara.btnOK.Visible = true;
			myDialogPara.btnAbbrechen.Visible = false;
			myDialogPara.btnSpeichern.Visible = false;
			
			// The base, machine and electronics pages and the A, B, C, U, V and W axis pages are
			// disabled. The handler does not touch any other page, so those keep whatever state
			// the dialog gives them.
			myDialogPara.tbp01_Grundeinstellungen.Enabled = false;
			myDialogPara.tbp02_Maschine_XYZ.Enabled = false;
			myDialogPara.tbp03_ElektronikAdress.Enabled = false;
			myDialogPara.tbp04_Elektronik_Parameter.Enabled = false;

			myDialogPara.tbp09_A_Achse.Enabled = false;
			myDialogPara.tbp10_B_Achse.Enabled = false;
			myDialogPara.tbp11_C_Achse.Enabled = false;
			myDialogPara.tbp12_U_Achse.Enabled = false;
			myDialogPara.tbp13_V_Achse.Enabled = false;
			myDialogPara.tbp14_W_Achse.Enabled = false;
			
			myDialogPara.InitFormKosyPara();
			myDialogPara.ShowDialog();

			TechnologieDialogBaum_oeffnen();
		}
		#endregion
		
		#region MasterControl - CAD-Werkzeuge
		
		/// <summary>
		/// Builds the 2D support points from rtbZTeil. Polygon wins over Interpolation, which wins
		/// over Approximation; if all three are false, Typ is left unchanged. A coordinate line is
		/// stored after the X offset ZeichBezugX and the Y offset yOffset are added. An empty line,
		/// a consecutive duplicate point or the end of the text ends the build.
		/// </summary>
		public void PolygonErzeugen(bool Polygon, bool Interpolation, bool Approximation)
		{
			string[] Lines;
			string strLine;
			double xValue;
			double yValue;
			KOSY_UTILS.StringUtils myString = new KOSY_UTILS.StringUtils();
			string[] strCoordinates;
			int i;
			bool FlagPolygonSet = false;
			bool FlagPolygonSetAgain = false;
			double yOffset = 0.0;

			// Both flags start false, so a build that stops early reports no finished start or end
			// point.
			CADValTemp.P1Ready = false;
			CADValTemp.P2Ready = false;
			Lines = DialogZeichnungsteil.rtbZTeil.Lines;

			// A count of 1 means slot 0 is reserved for the first point, which FlagPolygonSet
			// marks as not yet written.
			AnzahlStuetzpunkte = 1;


            //Werkzeugtypen
            if(Polygon) {
                DAT.A.CAD_Daten[DAT.A.FileNr][0].Typ = 6; // Polygon=6
            } else if(Interpolation) {
                DAT.A.CAD_Daten[DAT.A.FileNr][0].Typ = 14; // Interpolation=14
            } else if(Approximation) {
                DAT.A.CAD_Daten[DAT.A.FileNr][0].Typ = 15; // Approximation=15
            }
			
			// Every slot is reset before parsing, so values from an earlier, longer polygon cannot
			// show through.
			i = Stuetzpunkte_Polygon.Length;
			Array.Clear(Stuetzpunkte_Polygon, 0, i);

			// In the milling and STL modes, the second object editor field is set to "0.000" and Y
			// is shifted by ZeichBezugY. The turning modes use the same Y shift, and every other
			// mode keeps yOffset at 0.
			if (DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == (int) DAT.nccad_create.Fraesen || 
			    DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == (int) DAT.nccad_create._3DFEinstechen || 
			    DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == (int) DAT.nccad_create._3DfraesenCAM || 
			    DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == (int) DAT.nccad_create._3DfraesenCAM_Tool_Path_Manager ||
			    DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == (int) DAT.nccad_create._3DImportSTL) {
				
				DialogZeichnungsteil.txtObjekteditor2.Text = String.Format(System.Globalization.CultureInfo.InvariantCulture, "{0:F3}", 0);
				yOffset = ZeichBezugY;
				
			} else if (DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == (int) DAT.nccad_create.Drehen ||
			           DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == (int) DAT.nccad_create.Ausstechen) {
				
				yOffset = ZeichBezugY;
			}

			// Makes room for at least one more slot. For example, an empty array, or one of length
			// 1, grows to 51.
			if (Stuetzpunkte_Polygon.Length <= AnzahlStuetzpunkte) {
				Array.Resize(ref Stuetzpunkte_Polygon, AnzahlStuetzpunkte + 50);
			}
			
			for (i = 0; i <= Lines.Length - 1; i++) {
				strLine = Lines[i];
				
				strCoordinates = myString.SplitString(strLine, new char[] { ',' });

				// A line with zero or one field carries no axis values and is handled as a command
				// line.
				if (strCoordinates.Length == 1 || strCoordinates.Length == 0) {  //Befehl, keine Achswerte

					// For a line with no fields, one of the three tool buttons checked, and at
					// least two points, the first such line only arms FlagPolygonSetAgain. The
					// second one finishes the build and breaks out to the final trim.
					if ((strCoordinates.Length == 0 && (btnCADPolygon.Checked && AnzahlStuetzpunkte >= 2)) ||
					    (strCoordinates.Length == 0 && (btnKurveInterpolation.Checked && AnzahlStuetzpunkte >= 2)) ||
					    (strCoordinates.Length == 0 && (btnKurveApproximation.Checked && AnzahlStuetzpunkte >= 2))) {  //Bei Punktenabfrage P2 abschneiden
						// P2 takes the last stored point, which already includes the reference
						// offsets.
						CADValTemp.P2.X = Stuetzpunkte_Polygon[AnzahlStuetzpunkte -1].X;
						CADValTemp.P2.Y = Stuetzpunkte_Polygon[AnzahlStuetzpunkte -1].Y;
						
						if (!FlagPolygonSetAgain) {
							//die letzte Kontur soll neu berechnet werden, weil die Radien- bzw. Fasenberechnung evtl. nicht funktioniert hat
							FlagPolygonSetAgain = true;
						} else {
							CADValTemp.P2Ready = true;
							
							// The current line is the first segment, from point 0 to point 1, not
							// the last one entered.
							AktuelleGerade_Polygon.P1.X = Stuetzpunkte_Polygon[0].X;
							AktuelleGerade_Polygon.P1.Y = Stuetzpunkte_Polygon[0].Y;
							AktuelleGerade_Polygon.P1.Z = Stuetzpunkte_Polygon[0].Z;
							AktuelleGerade_Polygon.P2.X = Stuetzpunkte_Polygon[1].X;
							AktuelleGerade_Polygon.P2.Y = Stuetzpunkte_Polygon[1].Y;
							AktuelleGerade_Polygon.P2.Z = Stuetzpunkte_Polygon[1].Z;

							// Midpoint example: P1 (0,0) and P2 (10,4) give M (5,2).
							AktuelleGerade_Polygon.M.X = (AktuelleGerade_Polygon.P2.X + AktuelleGerade_Polygon.P1.X) / 2;
							AktuelleGerade_Polygon.M.Y = (AktuelleGerade_Polygon.P2.Y + AktuelleGerade_Polygon.P1.Y) / 2;
							
							// sind 2D- und 3D-Teil (X-Z damit es sich mit den anderen Modulen deckt)
							if (DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == (int) DAT.nccad_create.Fraesen || 
							    DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == (int) DAT.nccad_create._3DFEinstechen ||
							    DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == (int) DAT.nccad_create._3DfraesenCAM ||
							    DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == (int) DAT.nccad_create._3DfraesenCAM_Tool_Path_Manager ||
							    DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == (int) DAT.nccad_create._3DImportSTL) {
								
								// Both mode groups set M.Z to 0, and any other mode leaves M.Z as
								// it was.
								AktuelleGerade_Polygon.M.Z = 0;
							} else if (DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == (int) DAT.nccad_create.Drehen ||
							           DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == (int) DAT.nccad_create.Ausstechen) {

								AktuelleGerade_Polygon.M.Z =  0;
							}
							
							// The length is planar in X and Y: (1,2) to (4,6) gives sqrt(9+16) =
							// 5. The angle below is multiplied by 180/π to turn radians into
							// degrees.
							AktuelleGerade_Polygon.L = Math.Sqrt((AktuelleGerade_Polygon.P1.X - AktuelleGerade_Polygon.P2.X) * (AktuelleGerade_Polygon.P1.X - AktuelleGerade_Polygon.P2.X) +
							                                     (AktuelleGerade_Polygon.P1.Y - AktuelleGerade_Polygon.P2.Y) * (AktuelleGerade_Polygon.P1.Y - AktuelleGerade_Polygon.P2.Y));
							AktuelleGerade_Polygon.GradWinkel = MAGL.TrigonometrieGeometrie.DrehWink(AktuelleGerade_Polygon.P2.X - AktuelleGerade_Polygon.P1.X, AktuelleGerade_Polygon.P2.Y - AktuelleGerade_Polygon.P1.Y) * 180 / Math.PI;
							AktuelleGeradeAnzeigen = true;
							
							break ;
						}

					} else 	if (i ==  Lines.Length - 1) {
						CADValTemp.P2.X = Stuetzpunkte_Polygon[AnzahlStuetzpunkte -1].X;
						CADValTemp.P2.Y = Stuetzpunkte_Polygon[AnzahlStuetzpunkte -1].Y;

						if (DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == (int) DAT.nccad_create.Fraesen || 
						    DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == (int) DAT.nccad_create._3DFEinstechen ||
						    DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == (int) DAT.nccad_create._3DfraesenCAM ||
						    DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == (int) DAT.nccad_create._3DfraesenCAM_Tool_Path_Manager ||
						    DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == (int) DAT.nccad_create._3DImportSTL) {
							Stuetzpunkte_Polygon[AnzahlStuetzpunkte - 1].Z = 0; // X-Z werden aber im nccad bis hier displayachsen mitgeschleppt, da Display hardcodiert ist
						} else if (DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == (int) DAT.nccad_create.Drehen ||
						           DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == (int) DAT.nccad_create.Ausstechen) {
							Stuetzpunkte_Polygon[AnzahlStuetzpunkte - 1].Z = 0;
						}
						
						// Trims the array to exactly AnzahlStuetzpunkte entries, so later code can
						// use Length as the point count.
						Array.Resize(ref Stuetzpunkte_Polygon, AnzahlStuetzpunkte);
						
						TextWurdeGeaendert = false;
						return ;
					}

				} else if (strCoordinates.Length > 1) {  //Arbeitswerte
				
					// Only the first two fields are read; any further fields are ignored in 2D.
					xValue = myString.StringToDouble(strCoordinates[0]);
					yValue = myString.StringToDouble(strCoordinates[1]);
					
					// In the turning modes Y is halved before the offset is added, so an entry of
					// 40 is stored as 20 + yOffset.
					if (DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == (int) DAT.nccad_create.Drehen || 
					    DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == (int) DAT.nccad_create.Ausstechen ) {
						yValue =  yValue / 2;
					}

					// The first coordinate line fills slot 0 without raising the count.
					if (AnzahlStuetzpunkte == 1 && !FlagPolygonSet) {
						//auf P1
						FlagPolygonSet = true;
						Stuetzpunkte_Polygon[AnzahlStuetzpunkte - 1].X =  xValue + ZeichBezugX;
						Stuetzpunkte_Polygon[AnzahlStuetzpunkte - 1].Y =  yValue + yOffset;

						if (DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == (int) DAT.nccad_create.Fraesen || 
						    DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == (int) DAT.nccad_create._3DFEinstechen ||
						    DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == (int) DAT.nccad_create._3DfraesenCAM ||
						    DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == (int) DAT.nccad_create._3DfraesenCAM_Tool_Path_Manager ||
						    DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == (int) DAT.nccad_create._3DImportSTL) {
							Stuetzpunkte_Polygon[AnzahlStuetzpunkte-1].Z = 0;
						} else if (DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == (int) DAT.nccad_create.Drehen ||
						           DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == (int) DAT.nccad_create.Ausstechen) {
							Stuetzpunkte_Polygon[AnzahlStuetzpunkte-1].Z = 0;
						}
					} else {
						// If the second coordinate equals the first in X and Y after the offsets,
						// the build is abandoned. The count is set to 0, the text box is cleared,
						// and the array is returned untrimmed.
						if (AnzahlStuetzpunkte == 1 && Stuetzpunkte_Polygon[AnzahlStuetzpunkte - 1].X == xValue + ZeichBezugX && Stuetzpunkte_Polygon[AnzahlStuetzpunkte - 1].Y == yValue + yOffset) { //wenn doppelter Stuetzpunkt 0 --> Abbruch
							AnzahlStuetzpunkte = 0;
							DialogZeichnungsteil.rtbZTeil.Clear();
							TextWurdeGeaendert = false;
							return ;
						}
						// The second point makes P1 ready, so that a single segment can already be
						// shown.
						if (AnzahlStuetzpunkte == 1 && FlagPolygonSet) {  //zeige die letzte Gerade anstatt keiner Gerade bei 2  Punkten.
							CADValTemp.P1Ready = true;
						}
						// On the last line, P2 takes the parsed values without ZeichBezugX or
						// yOffset. In turning modes Y is already halved at this point.
						if (i ==  Lines.Length - 1) {
							CADValTemp.P2.X = xValue;
							CADValTemp.P2.Y = yValue;
						}
						// The count is raised before storing. When the array is full it grows by
						// 50, so a count of 51 in an array of length 51 leads to a length of 101.
						AnzahlStuetzpunkte++;
						
						if (Stuetzpunkte_Polygon.Length <= AnzahlStuetzpunkte) {
							Array.Resize(ref Stuetzpunkte_Polygon, AnzahlStuetzpunkte + 50);
						}
                        //wenn Stuetzpunkt doppelt hintereinander (abgeschlossene Kontur), dann letzte Linie nicht eintragen bzw. wegschneiden
                        if (xValue + ZeichBezugX == Stuetzpunkte_Polygon[AnzahlStuetzpunkte - 2].X && yValue + yOffset == Stuetzpunkte_Polygon[AnzahlStuetzpunkte - 2].Y) {
							
							// The new point matched the previous one, which closes the contour. It
							// is not stored, the count is taken back, and P2 is the previous
							// point. For example, "0,0", "10,0", "10,0" ends with two points.
							CADValTemp.P2Ready = true;
							CADValTemp.P2.X = Stuetzpunkte_Polygon[AnzahlStuetzpunkte - 2].X;
							CADValTemp.P2.Y = Stuetzpunkte_Polygon[AnzahlStuetzpunkte - 2].Y;
							AnzahlStuetzpunkte--;
							
							// As with an empty line, the shown line is taken from points 0 and 1.
							AktuelleGerade_Polygon.P1.X = Stuetzpunkte_Polygon[0].X;
							AktuelleGerade_Polygon.P1.Y = Stuetzpunkte_Polygon[0].Y;
							AktuelleGerade_Polygon.P1.Z = Stuetzpunkte_Polygon[0].Z;
							AktuelleGerade_Polygon.P2.X = Stuetzpunkte_Polygon[1].X;
							AktuelleGerade_Polygon.P2.Y = Stuetzpunkte_Polygon[1].Y;
							AktuelleGerade_Polygon.P2.Z = Stuetzpunkte_Polygon[1].Z;

							AktuelleGerade_Polygon.M.X =  (AktuelleGerade_Polygon.P2.X + AktuelleGerade_Polygon.P1.X)  /  2; 
							AktuelleGerade_Polygon.M.Y =  (AktuelleGerade_Polygon.P2.Y + AktuelleGerade_Polygon.P1.Y)  /  2; 
							
							// sind 2D- und 3D-Teil (X-Z damit es sich mit den anderen Modulen deckt)
							if (DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == (int) DAT.nccad_create.Fraesen || 
							    DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == (int) DAT.nccad_create._3DFEinstechen ||
						        DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == (int) DAT.nccad_create._3DfraesenCAM ||
						        DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == (int) DAT.nccad_create._3DfraesenCAM_Tool_Path_Manager ||
						        DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == (int) DAT.nccad_create._3DImportSTL) {
								AktuelleGerade_Polygon.M.Z = 0;
							} else if (DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == (int) DAT.nccad_create.Drehen ||
						               DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == (int) DAT.nccad_create.Ausstechen) {
								AktuelleGerade_Polygon.M.Z = 0;
							}
							AktuelleGerade_Polygon.L = Math.Sqrt( (AktuelleGerade_Polygon.P1.X - AktuelleGerade_Polygon.P2.X) * (AktuelleGerade_Polygon.P1.X - AktuelleGerade_Polygon.P2.X) + (AktuelleGerade_Polygon.P1.Y - AktuelleGerade_Polygon.P2.Y) * (AktuelleGerade_Polygon.P1.Y - AktuelleGerade_Polygon.P2.Y) );
							AktuelleGerade_Polygon.GradWinkel =  MAGL.TrigonometrieGeometrie.DrehWink(AktuelleGerade_Polygon.P2.X - AktuelleGerade_Polygon.P1.X, AktuelleGerade_Polygon.P2.Y - AktuelleGerade_Polygon.P1.Y) * 180 / Math.PI;
							AktuelleGeradeAnzeigen = true;
							
							break ;
						}
						
						// A normal point goes into the slot opened by the increment above.
						Stuetzpunkte_Polygon[AnzahlStuetzpunkte - 1].X = xValue + ZeichBezugX;
						Stuetzpunkte_Polygon[AnzahlStuetzpunkte - 1].Y = yValue + yOffset;

						if (DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == (int) DAT.nccad_create.Fraesen || 
						    DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == (int) DAT.nccad_create._3DFEinstechen ||
						    DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == (int) DAT.nccad_create._3DfraesenCAM ||
						    DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == (int) DAT.nccad_create._3DfraesenCAM_Tool_Path_Manager ||
						    DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == (int) DAT.nccad_create._3DImportSTL) {
							Stuetzpunkte_Polygon[AnzahlStuetzpunkte - 1].Z = 0;
						} else if (DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == (int) DAT.nccad_create.Drehen ||
						           DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == (int) DAT.nccad_create.Ausstechen) {
							Stuetzpunkte_Polygon[AnzahlStuetzpunkte - 1].Z = 0;
						}
					}
				}
			}
			// This is reached after a break or after the last line. Three points in an array of
			// length 51 leave an array of length 3.
			Array.Resize(ref Stuetzpunkte_Polygon, AnzahlStuetzpunkte);
			
			// Marks the text as processed, so the points now match rtbZTeil.
			TextWurdeGeaendert = false;

		}
		
		/// <summary>
		/// The 3D variant of PolygonErzeugen: the third field of a coordinate line is read as Z,
		/// and a missing third field counts as 0. Duplicate points are still found by X and Y only.
		/// </summary>
		public void D3DPolygonErzeugen()
		{
			// Same flow as PolygonErzeugen, but there is no Y halving, the STL and turning modes
			// get no Y offset, and a command line at the end does not set P2.
			string[] Lines;
			string strLine;
			double xValue;
			double yValue;
			double zValue;
			KOSY_UTILS.StringUtils myString = new KOSY_UTILS.StringUtils();
			string[] strCoordinates;
			int i;
			bool FlagPolygonSet;
			bool FlagPolygonSetAgain;
			double yOffset;
			
			FlagPolygonSet = false;
			FlagPolygonSetAgain = false;
			yOffset = 0;

			
			CADValTemp.P1Ready = false;
			CADValTemp.P2Ready = false;
			Lines = DialogZeichnungsteil.rtbZTeil.Lines;
			
			AnzahlStuetzpunkte = 1;
			
			// Typ is always set to 52 here, whatever tool button is checked.
			DAT.A.CAD_Daten[DAT.A.FileNr][0].Typ = 52; // Interpolation=14, ACHSEN ARBEITRAUM =52
			
			i = Stuetzpunkte_Polygon.Length;
			Array.Clear(Stuetzpunkte_Polygon, 0, i);
			
			// Only these four milling modes shift Y by ZeichBezugY. In every other mode,
			// _3DImportSTL included, yOffset stays 0.
			if (  DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == (int) DAT.nccad_create.Fraesen || 
				  DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == (int) DAT.nccad_create._3DFEinstechen ||
				  DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == (int) DAT.nccad_create._3DfraesenCAM ||
				  DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == (int) DAT.nccad_create._3DfraesenCAM_Tool_Path_Manager ) {
				
				DialogZeichnungsteil.txtObjekteditor2.Text = String.Format(System.Globalization.CultureInfo.InvariantCulture, "{0:F3}", 0);
				yOffset = ZeichBezugY;
				
			}
			
			
			// Reserves slot 0 plus room to spare, exactly as in the 2D builder.
			if (Stuetzpunkte_Polygon.Length <= AnzahlStuetzpunkte) {
				Array.Resize(ref Stuetzpunkte_Polygon, AnzahlStuetzpunkte + 50);
			}
			
			for (i = 0;i <= Lines.Length - 1;i++) {
				strLine = Lines[i];
				
				strCoordinates = myString.SplitString(strLine, new char[] { ',' });

				if (strCoordinates.Length == 1 || strCoordinates.Length == 0) {  //Befehl, keine Achswerte

					// The second line with no fields, with at least two points, finishes the
					// build; the first one only sets FlagPolygonSetAgain.
					if ((strCoordinates.Length == 0 && btnCADPolygon.Checked && AnzahlStuetzpunkte >= 2) ||
					    (strCoordinates.Length == 0 && btnKurveInterpolation.Checked && AnzahlStuetzpunkte >= 2) ||
					    (strCoordinates.Length == 0 && btnKurveApproximation.Checked && AnzahlStuetzpunkte >= 2)) {  //Bei Punktenabfrage P2 abschneiden
						CADValTemp.P2.X = Stuetzpunkte_Polygon[AnzahlStuetzpunkte -1].X;
						CADValTemp.P2.Y = Stuetzpunkte_Polygon[AnzahlStuetzpunkte -1].Y;
						
						if (!FlagPolygonSetAgain) {
							//die letzte Kontur soll neu berechnet werden, weil die Radien- bzw. Fasenberechnung evtl. nicht funktioniert hat
							FlagPolygonSetAgain = true;
						} else {
							CADValTemp.P2Ready = true;
							
							AktuelleGerade_Polygon.P1.X = Stuetzpunkte_Polygon[0].X;
							AktuelleGerade_Polygon.P1.Y = Stuetzpunkte_Polygon[0].Y;
							AktuelleGerade_Polygon.P1.Z = Stuetzpunkte_Polygon[0].Z;
							AktuelleGerade_Polygon.P2.X = Stuetzpunkte_Polygon[1].X;
							AktuelleGerade_Polygon.P2.Y = Stuetzpunkte_Polygon[1].Y;
							AktuelleGerade_Polygon.P2.Z = Stuetzpunkte_Polygon[1].Z;

							AktuelleGerade_Polygon.M.X = (AktuelleGerade_Polygon.P2.X + AktuelleGerade_Polygon.P1.X) / 2;
							AktuelleGerade_Polygon.M.Y = (AktuelleGerade_Polygon.P2.Y + AktuelleGerade_Polygon.P1.Y) / 2;

							// sind 2D- und 3D-Teil (X-Z damit es sich mit den anderen Modulen deckt)
							if (DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == (int) DAT.nccad_create.Fraesen || 
							    DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == (int) DAT.nccad_create._3DFEinstechen || 
							    DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == (int) DAT.nccad_create._3DfraesenCAM || 
							    DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == (int) DAT.nccad_create._3DfraesenCAM_Tool_Path_Manager ) {
								// Only the milling modes average Z: P1.Z 0 and P2.Z 4 give M.Z 2.
								// Other modes keep the old M.Z.
								AktuelleGerade_Polygon.M.Z = (AktuelleGerade_Polygon.P2.Z + AktuelleGerade_Polygon.P1.Z) / 2;
							}
							
							// The length here includes Z: (0,0,0) to (2,3,6) gives sqrt(4+9+36) =
							// 7.
							AktuelleGerade_Polygon.L = Math.Sqrt((AktuelleGerade_Polygon.P1.X - AktuelleGerade_Polygon.P2.X) * (AktuelleGerade_Polygon.P1.X - AktuelleGerade_Polygon.P2.X) +
							                                     (AktuelleGerade_Polygon.P1.Y - AktuelleGerade_Polygon.P2.Y) * (AktuelleGerade_Polygon.P1.Y - AktuelleGerade_Polygon.P2.Y) +
							                                     (AktuelleGerade_Polygon.P1.Z - AktuelleGerade_Polygon.P2.Z) * (AktuelleGerade_Polygon.P1.Z - AktuelleGerade_Polygon.P2.Z));

							// The angle uses only the X and Y differences, so a change in Z alone
							// does not change it.
							AktuelleGerade_Polygon.GradWinkel = MAGL.TrigonometrieGeometrie.DrehWink(AktuelleGerade_Polygon.P2.X - AktuelleGerade_Polygon.P1.X, AktuelleGerade_Polygon.P2.Y - AktuelleGerade_Polygon.P1.Y) * 180 / Math.PI;
							AktuelleGeradeAnzeigen = true;
							
							break;
						}
						
					} else if (i ==  Lines.Length - 1) {
						
						// Unlike the 2D variant, P2 and the Z of the last point are left as they
						// were before trimming.
						Array.Resize(ref Stuetzpunkte_Polygon, AnzahlStuetzpunkte);
						
						TextWurdeGeaendert = false;
						return ;
					}
					
				} else if (strCoordinates.Length > 1) {  //Arbeitswerte
					
					xValue = myString.StringToDouble(strCoordinates[0]);
					yValue = myString.StringToDouble(strCoordinates[1]);
					// A line with exactly two fields has no Z value, so Z is taken as 0.
					zValue = strCoordinates.Length > 2 ? myString.StringToDouble(strCoordinates[2]) : 0;
					
					// The first coordinate line fills slot 0, and its Z is written only in the
					// milling modes.
					if ( AnzahlStuetzpunkte == 1 && !FlagPolygonSet) {
						//auf P1
						FlagPolygonSet = true;
						
						Stuetzpunkte_Polygon[AnzahlStuetzpunkte - 1].X =  xValue + ZeichBezugX;
						Stuetzpunkte_Polygon[AnzahlStuetzpunkte - 1].Y =  yValue + yOffset;

						if (DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == (int) DAT.nccad_create.Fraesen || 
						    DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == (int) DAT.nccad_create._3DFEinstechen ||
						    DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == (int) DAT.nccad_create._3DfraesenCAM ||
						    DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == (int) DAT.nccad_create._3DfraesenCAM_Tool_Path_Manager) {
							Stuetzpunkte_Polygon[AnzahlStuetzpunkte-1].Z = zValue;
						}
					} else {
						// A second point equal to the first in X and Y aborts and clears the text;
						// Z is not compared.
						if (AnzahlStuetzpunkte == 1 && Stuetzpunkte_Polygon[AnzahlStuetzpunkte - 1].X == xValue + ZeichBezugX && Stuetzpunkte_Polygon[AnzahlStuetzpunkte - 1].Y == yValue + yOffset) {  //wenn doppelter Stuetzpunkt 0 --> Abbruch
							AnzahlStuetzpunkte = 0;
							DialogZeichnungsteil.rtbZTeil.Clear();
							TextWurdeGeaendert = false;
							return ;
						}
						if (AnzahlStuetzpunkte == 1 && FlagPolygonSet) {  //zeige die letzte Gerade anstatt keiner Gerade bei 2  Punkten.
							CADValTemp.P1Ready = true;
						}
						// P2 takes the raw X and Y of the last line without offsets; Z is not kept
						// in P2.
						if (i ==  Lines.Length - 1) {
							CADValTemp.P2.X = xValue;
							CADValTemp.P2.Y = yValue;
						}
						// The array grows in steps of 50, as in the 2D builder.
						AnzahlStuetzpunkte++;
						if (Stuetzpunkte_Polygon.Length <= AnzahlStuetzpunkte) {
							Array.Resize(ref Stuetzpunkte_Polygon, AnzahlStuetzpunkte + 50);
						}
						//wenn Stuetzpunkt doppelt hintereinander (abgeschlossene Kontur), dann letzte Linie nicht eintragen bzw. wegschneiden
						if (xValue + ZeichBezugX == Stuetzpunkte_Polygon[AnzahlStuetzpunkte - 2].X && yValue + yOffset == Stuetzpunkte_Polygon[AnzahlStuetzpunkte - 2].Y) {
							
							// The closing check also compares only X and Y, so "1,1,0" followed by
							// "1,1,5" ends the contour and drops the second point.
							CADValTemp.P2Ready = true;
							CADValTemp.P2.X = Stuetzpunkte_Polygon[AnzahlStuetzpunkte - 2].X;
							CADValTemp.P2.Y = Stuetzpunkte_Polygon[AnzahlStuetzpunkte - 2].Y;
							AnzahlStuetzpunkte--;
							
							AktuelleGerade_Polygon.P1.X = Stuetzpunkte_Polygon[0].X;
							AktuelleGerade_Polygon.P1.Y = Stuetzpunkte_Polygon[0].Y;
							AktuelleGerade_Polygon.P1.Z = Stuetzpunkte_Polygon[0].Z;
							AktuelleGerade_Polygon.P2.X = Stuetzpunkte_Polygon[1].X;
							AktuelleGerade_Polygon.P2.Y = Stuetzpunkte_Polygon[1].Y;
							AktuelleGerade_Polygon.P2.Z = Stuetzpunkte_Polygon[1].Z;

							AktuelleGerade_Polygon.M.X = (AktuelleGerade_Polygon.P2.X + AktuelleGerade_Polygon.P1.X) / 2; 
							AktuelleGerade_Polygon.M.Y = (AktuelleGerade_Polygon.P2.Y + AktuelleGerade_Polygon.P1.Y) / 2; 
							
							// sind 2D- und 3D-Teil (X-Z damit es sich mit den anderen Modulen deckt)
							if (DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == (int) DAT.nccad_create.Fraesen || 
							    DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == (int) DAT.nccad_create._3DFEinstechen || 
							    DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == (int) DAT.nccad_create._3DfraesenCAM || 
							    DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == (int) DAT.nccad_create._3DfraesenCAM_Tool_Path_Manager) {
								// The midpoint Z is averaged again only in the milling modes, as
								// in the empty-line branch.
								AktuelleGerade_Polygon.M.Z = (AktuelleGerade_Polygon.P2.Z + AktuelleGerade_Polygon.P1.Z) / 2;
							}
							
							AktuelleGerade_Polygon.L = Math.Sqrt((AktuelleGerade_Polygon.P1.X - AktuelleGerade_Polygon.P2.X) * (AktuelleGerade_Polygon.P1.X - AktuelleGerade_Polygon.P2.X) +
							                                     (AktuelleGerade_Polygon.P1.Y - AktuelleGerade_Polygon.P2.Y) * (AktuelleGerade_Polygon.P1.Y - AktuelleGerade_Polygon.P2.Y) +
							                                     (AktuelleGerade_Polygon.P1.Z - AktuelleGerade_Polygon.P2.Z) * (AktuelleGerade_Polygon.P1.Z - AktuelleGerade_Polygon.P2.Z));
							AktuelleGerade_Polygon.GradWinkel = MAGL.TrigonometrieGeometrie.DrehWink(AktuelleGerade_Polygon.P2.X - AktuelleGerade_Polygon.P1.X, AktuelleGerade_Polygon.P2.Y - AktuelleGerade_Polygon.P1.Y) * 180 / Math.PI;
							AktuelleGeradeAnzeigen = true;
							
							break ;
						}
						
						// Stores the point with offsets. Its Z is set below only in the four
						// milling modes, otherwise the slot keeps the value it has.
						Stuetzpunkte_Polygon[AnzahlStuetzpunkte - 1].X = xValue + ZeichBezugX;
						Stuetzpunkte_Polygon[AnzahlStuetzpunkte - 1].Y = yValue + yOffset;
						
						if (DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == (int) DAT.nccad_create.Fraesen || 
						    DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == (int) DAT.nccad_create._3DFEinstechen ||
						    DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == (int) DAT.nccad_create._3DfraesenCAM ||
						    DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == (int) DAT.nccad_create._3DfraesenCAM_Tool_Path_Manager) {
							Stuetzpunkte_Polygon[AnzahlStuetzpunkte - 1].Z = zValue;
						}
					}
				}
			}
			// Trims the array to the count after a break or after the last line has been read.
			Array.Resize(ref Stuetzpunkte_Polygon, AnzahlStuetzpunkte);
			
			// Marks the text as processed, as the 2D builder does.
			TextWurdeGeaendert = false;

		}
		#endregion
	}
	
}
