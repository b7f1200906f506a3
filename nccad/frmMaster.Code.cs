/*
 * Handles picking polygons in the CAD view and turning the tmrMouseFang timer on and off as the
 * mouse moves over the OpenGL panel. Polygon selection scans the current file's objects and marks
 * the first polygon with an edge near the crosshair, storing up to two picks in Marked_Objects.
 * The mouse handlers act only while the CAD tab is shown and the operating mode is neither
 * DRUCK_KOPIEREN_AUS nor ROBOT_KOPIEREN_KREIS.
 */
using System;
using Microsoft.VisualBasic.FileIO;
using STRUDAT;
using DllImport;
using MWBridge;
using INI_FILE_HANDLING;
using MISC;
using CodeConverter;
using DRATAVAN;
using System.Windows.Forms;
using static nccad.frmMaster;

namespace nccad {
    public partial class frmMaster : System.Windows.Forms.Form{
		
		/// <summary>
		/// d is passed to RechteckUmGeradeGenerieren to set the size of the hit rectangle built
		/// around each polygon edge.
		/// </summary>
		private void Polygon_selektieren(double POSITION_FADENKREUZ_X, double POSITION_FADENKREUZ_Y, double d)
		{
			
			STRUDAT.Strukturen.RECHTECK Rechteck = new STRUDAT.Strukturen.RECHTECK();
			STRUDAT.Strukturen.GERADE Graden = new STRUDAT.Strukturen.GERADE();
			
			bool funden = false;
			
			
			// Alle Objekte im Aktiven Blatt 
			
			for (int i1 = 1; i1 <= DAT.A.File_Data[DAT.A.FileNr].CAD_Daten_Count; i1++)
			{
				
				// Objects are indexed from 1 to CAD_Daten_Count, and only those on the active
				// plane are tested.
				if (DAT.A.CAD_Daten[DAT.A.FileNr][i1].EbeneNr != DAT.A.File_Data[DAT.A.FileNr].ActivePlane)
				{
					continue;
				}
				
				// Objekt sichtbar und Ebene nicht gesperrt?
				if ((DAT.A.CAD_Daten[DAT.A.FileNr][i1].Visible) && (DAT.A.CAD_Groups[DAT.A.FileNr][DAT.A.CAD_Daten[DAT.A.FileNr][i1].Technologie.Group, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Gesperrt == false))
				{
					// Objekt nicht bereits Markiert?
					if (DAT.A.CAD_Daten[DAT.A.FileNr][i1].Markiert == false)
					{
						// Linie bzw. Folge von Linien als Identifikationskriterium nehmen
						//  Polygon
						if (DAT.A.CAD_Daten[DAT.A.FileNr][i1].Typ == 6)
						{
							// Polygonzug
							for (int i2 = 1; i2 <= DAT.A.CAD_Daten[DAT.A.FileNr][i1].Polygon.Points.P.Length - 1; i2++)
							{
								// Each pair of neighbouring points forms one edge, so a polygon
								// with 4 points gives 3 hit tests and one with fewer than 2 points
								// gives none.
								Graden.P1 = DAT.A.CAD_Daten[DAT.A.FileNr][i1].Polygon.Points.P[i2 - 1];
								Graden.P2 = DAT.A.CAD_Daten[DAT.A.FileNr][i1].Polygon.Points.P[i2];
								Rechteck = MAGL.Vector.RechteckUmGeradeGenerieren(Graden, d);
								funden = MAGL.Vector.PunktImRechteck(Rechteck, POSITION_FADENKREUZ_X, POSITION_FADENKREUZ_Y);
								if (funden)
								{
									// Objekt anwählen
									if (AnzahlPolygone == 0)
									{
										// The first pick goes to slot 1, and the second goes to
										// slot 2 and sets MarkiertReady. Once two are held,
										// Marked_Objects_Count stays at 2, so later picks
										// overwrite slot 2.
										Marked_Objects_Count = 1;
										AnzahlPolygone = 1;
									}
									else if (AnzahlPolygone == 1)
									{
										AnzahlPolygone = 2;
										Marked_Objects_Count = 2;
										CADValTemp.MarkiertReady = true;
									}
									IncMarked_Objects(ref DAT.A.Marked_Objects, Marked_Objects_Count);
									DAT.A.Marked_Objects[Marked_Objects_Count] = i1;
									DAT.A.CAD_Daten[DAT.A.FileNr][i1].Markiert = true;
									break;
								}
							}
							
							// The return stops the scan after the first hit, so each call marks at
							// most one polygon.
							if (funden)
							{
								// damit nicht ein weiteres Element der Linie selektiert wird
								return;
							}
						}
					}
				}
			}			
			
		}
		
		private void OpenGLPanel_MouseEnter(System.Object sender, System.EventArgs e)
		{
			
			if (tabctrlProzesskette.SelectedTab == tabpageCAD)
			{
				if (DAT.A.File_Data[DAT.A.FileNr].Betriebsmode != Enumerations.Betriebsmodes.DRUCK_KOPIEREN_AUS & DAT.A.File_Data[DAT.A.FileNr].Betriebsmode != Enumerations.Betriebsmodes.ROBOT_KOPIEREN_KREIS)
				{
					this.Focus();
					SetCursorFlag();
					SetMouseCursor();
					tmrMouseFang.Enabled = true;
					tmrMouseFang.Start();
					this.Refresh();
				}
			}
		}
		
		private void OpenGLPanel_MouseLeave(System.Object sender, System.EventArgs e)
		{
			// The cursor is reset on every leave, even when the tab and mode checks below fail.
			this.Cursor = null;
			if (tabctrlProzesskette.SelectedTab == this.tabpageCAD)
			{
				if (DAT.A.File_Data[DAT.A.FileNr].Betriebsmode != Enumerations.Betriebsmodes.DRUCK_KOPIEREN_AUS & DAT.A.File_Data[DAT.A.FileNr].Betriebsmode != Enumerations.Betriebsmodes.ROBOT_KOPIEREN_KREIS)
				{
					tmrMouseFang.Enabled = false;
					tmrMouseFang.Stop();
					this.Refresh();
				}
			}
		}
	}
}
