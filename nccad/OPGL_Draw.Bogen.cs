/*
 * Draws circular arcs with OpenGL and records their snap points, and sets the current GL color for
 * stored and temporary drawing objects. In the 2D operating modes an arc becomes a line strip. In
 * the 3D modes a grouped contour becomes a chain of cylinders along the arc, clipped against the
 * workpiece edge when an endpoint lies below Y = 0. Both drawing paths walk clockwise from
 * Startwinkel by a fixed angular step. The color helpers issue several glColor calls in a row, so
 * the last one that applies wins: base color, then group color, then selection and
 * loaded-for-editing highlights.
 */
using System;
using System.Windows.Forms;
using L = System.Linq.Enumerable;
using System.Linq;
using STRUDAT;
using STRUDAT.Strukturen;
using DEV_UTILS;
using MAGL;
using nccad;
using DRATAVAN;
using opg = OpenGLSharp.SceneGraph;

namespace nccad
{
	public partial class OPGL_Draw
	{
		/// <summary>
		/// Primitive mode passed to glBegin; 3 is the OpenGL standard value of GL_LINE_STRIP, so
		/// consecutive vertices are joined into one open polyline.
		/// </summary>
		private const uint GlLineStrip = 3;
		/// <summary>
		/// Objektnummer indexes CAD_Daten of the current file, or frmMaster.CAD_Daten_Temp when
		/// TempFlag is set. Operating modes outside the 2D and 3D lists draw nothing, yet snap
		/// points are still recorded below.
		/// </summary>
		public void OPGL_BogenDraw(int Objektnummer, int EbeneNr, float Alpha, bool TempFlag)
		{
			int X;
			double Endradius = 0;
			bool Flag_Schnittpunkt = false;
			PUNKT M = new PUNKT();
			PUNKT S = new PUNKT();
			PUNKT E = new PUNKT();
			PUNKT P = new PUNKT();
			GERADE Gerade = new GERADE();
			KREISUNDBOGEN Bogen;
			KREISUNDBOGEN tmpBogen = new KREISUNDBOGEN();
			// Paired with Transformation_Zuruecksetzen at the end of the method; both take the
			// same EbeneNr, and the method has no early return between them.
			Transformation_Setzen(EbeneNr);
			double Radius, segellarc, rotincrement;
			float tmpTiefe;
			if(TempFlag == false)
			{
				Bogen = DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].KreisBogen;
				tmpTiefe =  (float) DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.Tiefe;
			}
			else
			{
				Bogen = frmMaster.CAD_Daten_Temp[Objektnummer].KreisBogen;
				tmpTiefe =  (float) frmMaster.CAD_Daten_Temp[Objektnummer].Technologie.Tiefe;
			}
			S = Bogen.Startpunkt;
			E = Bogen.Endpunkt;
			M = Bogen.M;
			Radius = Bogen.Radius;
			// Clockwise sweep in radians. Startwinkel π/2 and Endwinkel 0 give π/2. Startwinkel 0
			// and Endwinkel π/2 give 2π − π/2 = 3π/2, the long way round. Equal angles give 2π, a
			// full circle.
			if(Bogen.Startwinkel > Bogen.Endwinkel)
			{
				segellarc = Bogen.Startwinkel - Bogen.Endwinkel;
			}
			else
			{
				segellarc = (Math.PI * 2) - Bogen.Endwinkel + Bogen.Startwinkel;
			}
			int segements = TrigonometrieGeometrie.AnzahlKreisSegmenteBerechnen(Radius, segellarc); // mehr Segmente=rundere Darstellung
			// The loops below emit segements − 1 interior vertices between the exact S and E,
			// giving segements chords. For example, a sweep of π/2 with 4 segments steps by π/8,
			// producing vertices at start, start − π/8, start − π/4, start − 3π/8, then E.
			rotincrement = segellarc / segements;
			double rot = Bogen.Startwinkel;
			// Flattens centre and endpoints onto z = 0 so the arc is drawn in the plane set by
			// Transformation_Setzen.
			M.Z = 0;
			S.Z = 0;
			E.Z = 0;
			// These operating modes are the 2D ones. The strip starts and ends on the stored
			// points rather than computed ones, so rounding in Sin/Cos cannot leave a gap at the
			// ends.
			if(DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 1 || DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 4 || DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 3 || DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 7 || DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 15)
			{ // 2D
				opg.OpenGL.glBegin(GlLineStrip);
				opg.OpenGL.glVertex3f( (float) S.X,  (float) S.Y,  (float) S.Z);
				
				for(X = 1; X <= segements - 1; X++)
				{
					rot-= rotincrement;
					S.Y = Math.Sin(rot) * Radius + M.Y;
					S.X = Math.Cos(rot) * Radius + M.X;
					S.Z = M.Z;
					opg.OpenGL.glVertex3f( (float) S.X,  (float) S.Y,  (float) S.Z);
				}
				opg.OpenGL.glVertex3f( (float) E.X,  (float) E.Y,  (float) E.Z);
				opg.OpenGL.glEnd();
			}
			else if(DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 2 || DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 5 || DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 8)
			{ // 3D
				// In the 3D modes 2, 5 and 8, solids are drawn only while the 2D view button is
				// unchecked; otherwise the else branch below falls back to the plain line strip.
				if (myMaster.btnView2D.Checked == false)
				{
					
					// The cylinder chain is used for a stored object that belongs to a group, or
					// for object 0 while a group is active on frmMaster.
					if((DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.Group != 0 && Objektnummer > 0) || (frmMaster.Gruppe_aktiv > 0 && Objektnummer == 0))
					  
					{ //This cylinder covers the contour.It is inputted from top
						// If either endpoint has negative Y, the arc is cut against a line
						// starting at the origin and running along X to −Length of the workpiece.
						// Gerade receives its midpoint, its length L and its direction in degrees
						// (DrehWink returns radians, hence × 180/π).
						if(S.Y < 0 || E.Y < 0)
						{
							Gerade.P1.X = 0;
							Gerade.P1.Y = 0;
							Gerade.P1.Z = 0;
							
							Gerade.P2.X = - DAT.A.Werkstueckabmessungen[DAT.A.FileNr].Length;
							Gerade.P1.Y = 0;
							Gerade.P1.Z = 0;
							
							Gerade.L = - DAT.A.Werkstueckabmessungen[DAT.A.FileNr].Length;
							Gerade.M.X = (Gerade.P2.X + Gerade.P1.X) / 2;
							Gerade.M.Y = (Gerade.P2.Y + Gerade.P1.Y) / 2;
							Gerade.GradWinkel = TrigonometrieGeometrie.DrehWink(Gerade.P2.X - Gerade.P1.X, Gerade.P2.Y - Gerade.P1.Y) * 180 / Math.PI;
							
							// The branches below read the outcome from frmMaster.EinSchnittpunkt,
							// ZweiSchnittpunkte and Schnittpunkt1.
							Flag_Schnittpunkt = Umwandlung.BerechneSchnittpunktGeradeBogen(Gerade, Bogen);
							
							if(Flag_Schnittpunkt == true)
							{
								// Copying both angles first means only the clipped end changes
								// when a single intersection replaces it.
								tmpBogen.Startwinkel = Bogen.Startwinkel;
								tmpBogen.Endwinkel = Bogen.Endwinkel;
								if(S.Y < 0)
								{
									// With one intersection, the start point moves onto it and its
									// angle is measured from the centre M.
									if(frmMaster.EinSchnittpunkt == true && frmMaster.ZweiSchnittpunkte == false)
									{
										S.X = frmMaster.Schnittpunkt1.X;
										S.Y = frmMaster.Schnittpunkt1.Y;
										tmpBogen.Startwinkel = TrigonometrieGeometrie.DrehWink(S.X - M.X, S.Y - M.Y);
									}
									else if(frmMaster.EinSchnittpunkt == false && frmMaster.ZweiSchnittpunkte == true)
									{
										// With two intersections, VerkuerzenBogen2SP returns a
										// shortened arc, and centre, start and end are all taken
										// from it.
										Umwandlung.SchnittpunktAmNaechsten(S.X, S.Y);
										
										tmpBogen = Umwandlung.VerkuerzenBogen2SP(Bogen, S.X, S.Y);
										M = tmpBogen.M;
										S = tmpBogen.Startpunkt;
										E = tmpBogen.Endpunkt;
									}
								}
								// Same clipping for the end point; it runs after the start clip,
								// so when both ends are negative both adjustments apply to
								// tmpBogen.
								if(E.Y < 0)
								{
									if(frmMaster.EinSchnittpunkt == true && frmMaster.ZweiSchnittpunkte == false)
									{
										E.X = frmMaster.Schnittpunkt1.X;
										E.Y = frmMaster.Schnittpunkt1.Y;
										tmpBogen.Endwinkel = TrigonometrieGeometrie.DrehWink(E.X - M.X, E.Y - M.Y);
									}
									else if(frmMaster.EinSchnittpunkt == false && frmMaster.ZweiSchnittpunkte == true)
									{
										Umwandlung.SchnittpunktAmNaechsten(E.X, E.Y);
										
										tmpBogen = Umwandlung.VerkuerzenBogen2SP(Bogen, E.X, E.Y);
										M = tmpBogen.M;
										S = tmpBogen.Startpunkt;
										E = tmpBogen.Endpunkt;
									}
								}
								
								// The segment count and sweep are recomputed from tmpBogen because
								// the clipped arc is shorter. If only one intersection was found
								// tmpBogen holds the original angles with the clipped end's angle
								// replaced by that of the intersection point.
								if(tmpBogen.Startwinkel > tmpBogen.Endwinkel)
								{
									segellarc = tmpBogen.Startwinkel - tmpBogen.Endwinkel;
								}
								else
								{
									segellarc = (Math.PI * 2) - tmpBogen.Endwinkel + tmpBogen.Startwinkel;
								}
								
								segements = TrigonometrieGeometrie.AnzahlKreisSegmenteBerechnen(Radius, segellarc); // mehr Segmente=rundere Darstellung
								rotincrement = segellarc / segements;
								// The walk restarts at the clipped start angle so the generated
								// points follow the shortened arc.
								rot = tmpBogen.Startwinkel;
							}
						}
						if(Objektnummer == 0)
						{
							// For object 0, the Y-based cylinder values and the end rings are all
							// reduced by 0.04; stored objects keep Endradius = 0.
							Endradius = 0.04;
						}
						// Each step computes the next arc point P. It shifts along X to S.X, calls
						// OPGLDrawCylinder with P.X − S.X and the Y values of S and P less
						// Endradius, then shifts back. Each glTranslatef pair cancels, leaving the
						// modelview matrix as it was. S = P chains the next piece onto this one.
						for(X = 1; X <= segements - 1; X++)
						{
							rot-= rotincrement;
							P.Y = Math.Sin(rot) * Radius + M.Y;
							P.X = Math.Cos(rot) * Radius + M.X;
							P.Z = M.Z;
							
							opg.OpenGL.glTranslatef( (float) S.X, 0, 0);
							
							
							Basics.OPGLDrawCylinder((float)(P.X - S.X), (float) S.Y - (float) Endradius, (float) P.Y - (float)Endradius, 0, 0, 360);
							// Only the first piece draws a black ring at the start point, 0.020
							// beyond its Y value.
							if(X == 1)
							{
								opg.OpenGL.glColor3f(0.0f, 0.0f, 0.0f);
								Basics.OPGL_Kreisring_zeichnen((float) S.Y + 0.020f - Endradius);
							}
							
							
							// The object color is set again after the black ring so the following
							// cylinders are not drawn black.
							if(Objektnummer > 0)
							{
								OPGL_Objektcolor_Set(Objektnummer, EbeneNr, Alpha);
							}
							else
							{
								OPGL_TempObjektcolor_Set(0, DAT.A.File_Data[DAT.A.FileNr].ActivePlane, 1f);
							}
							opg.OpenGL.glTranslatef( (float) - S.X, 0, 0);
							S = P;
						}
						
						// The last piece closes from the final interior point to the exact end
						// point E.
						opg.OpenGL.glTranslatef( (float) S.X, 0, 0);
						Basics.OPGLDrawCylinder((float)(E.X - S.X), (float) S.Y - (float) Endradius, (float) E.Y - (float)Endradius, 0, 0, 360);
						
						
						if(Objektnummer > 0)
						{
							OPGL_Objektcolor_Set(Objektnummer, EbeneNr, Alpha);
						}
						else
						{
							OPGL_TempObjektcolor_Set(0, DAT.A.File_Data[DAT.A.FileNr].ActivePlane, 1f);
						}
						
						opg.OpenGL.glTranslatef( (float) - S.X, 0, 0);
						opg.OpenGL.glTranslatef( (float) E.X, 0, 0);
						
						// The end ring mirrors the start ring: black, 0.020 beyond E.Y, drawn at
						// E.X and then translated back.
						opg.OpenGL.glColor3f(0.0f, 0.0f, 0.0f);
						Basics.OPGL_Kreisring_zeichnen((float) E.Y + 0.020f - Endradius);
						
						opg.OpenGL.glTranslatef( (float) - E.X, 0, 0);
					}
					else
					{
						// An ungrouped object in 3D view is drawn as the same line strip as in 2D.
						opg.OpenGL.glBegin(GlLineStrip);
						opg.OpenGL.glVertex3f( (float) S.X,  (float) S.Y,  (float) S.Z);
						
						for(X = 1; X <= segements - 1; X++)
						{
							rot-= rotincrement;
							S.Y = Math.Sin(rot) * Radius + M.Y;
							S.X = Math.Cos(rot) * Radius + M.X;
							S.Z = M.Z;
							opg.OpenGL.glVertex3f( (float) S.X,  (float) S.Y,  (float) S.Z);
						}
						
						opg.OpenGL.glVertex3f( (float) E.X,  (float) E.Y,  (float) E.Z);
						opg.OpenGL.glEnd();
					}
				}
				
				else
				{
					opg.OpenGL.glBegin(GlLineStrip);
					opg.OpenGL.glVertex3f( (float) S.X,  (float) S.Y,  (float) S.Z);
					
					for(X = 1; X <= segements - 1; X++)
					{
						rot-= rotincrement;
						S.Y = Math.Sin(rot) * Radius + M.Y;
						S.X = Math.Cos(rot) * Radius + M.X;
						S.Z = M.Z;
						opg.OpenGL.glVertex3f( (float) S.X,  (float) S.Y,  (float) S.Z);
					}
					opg.OpenGL.glVertex3f( (float) E.X,  (float) E.Y,  (float) E.Z);
					opg.OpenGL.glEnd();
				}
			}
			// For stored objects, start and end points, and usually the centre, are appended to
			// Fang_Punkte. Each append first calls IncFang_Punkte with the current counter, then
			// fills that slot, then increments FangPunkteNr.
			if(Objektnummer > 0 && TempFlag == false)
			{
				frmMaster.IncFang_Punkte(ref frmMaster.Fang_Punkte[DAT.A.FileNr], DAT.A.File_Data[DAT.A.FileNr].FangPunkteNr);
				frmMaster.Fang_Punkte[DAT.A.FileNr][DAT.A.File_Data[DAT.A.FileNr].FangPunkteNr].KP = DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].KreisBogen.Startpunkt;
				frmMaster.Fang_Punkte[DAT.A.FileNr][DAT.A.File_Data[DAT.A.FileNr].FangPunkteNr].Typ_Punkt = 0;
				frmMaster.Fang_Punkte[DAT.A.FileNr][DAT.A.File_Data[DAT.A.FileNr].FangPunkteNr].ObjektNummer = Objektnummer;
				frmMaster.Fang_Punkte[DAT.A.FileNr][DAT.A.File_Data[DAT.A.FileNr].FangPunkteNr].Visible = DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Visible;
				DAT.A.File_Data[DAT.A.FileNr].FangPunkteNr++;
				
				frmMaster.IncFang_Punkte(ref frmMaster.Fang_Punkte[DAT.A.FileNr], DAT.A.File_Data[DAT.A.FileNr].FangPunkteNr);
				frmMaster.Fang_Punkte[DAT.A.FileNr][DAT.A.File_Data[DAT.A.FileNr].FangPunkteNr].KP = DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].KreisBogen.Endpunkt;
				frmMaster.Fang_Punkte[DAT.A.FileNr][DAT.A.File_Data[DAT.A.FileNr].FangPunkteNr].Typ_Punkt = 0;
				frmMaster.Fang_Punkte[DAT.A.FileNr][DAT.A.File_Data[DAT.A.FileNr].FangPunkteNr].ObjektNummer = Objektnummer;
				frmMaster.Fang_Punkte[DAT.A.FileNr][DAT.A.File_Data[DAT.A.FileNr].FangPunkteNr].Visible = DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Visible;
				DAT.A.File_Data[DAT.A.FileNr].FangPunkteNr++;
				
				// IncFang_Punkte is called for the centre slot even when the condition below skips
				// it; the counter advances only when the slot is written.
				frmMaster.IncFang_Punkte(ref frmMaster.Fang_Punkte[DAT.A.FileNr], DAT.A.File_Data[DAT.A.FileNr].FangPunkteNr);
				
				// The centre is not offered as a snap point while any trim or extend tool is
				// active.
				if(myMaster.btnTrimmen.Checked == false && myMaster.btnTrimmen2Zeichnungsteile.Checked == false && myMaster.btnTrimmenVerlaengern.Checked == false && myMaster.btnVerlaengern.Checked == false && myMaster.btnVerlaengern2Zeichnungsteile.Checked == false)
				{
					frmMaster.Fang_Punkte[DAT.A.FileNr][DAT.A.File_Data[DAT.A.FileNr].FangPunkteNr].KP = DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].KreisBogen.M;
					frmMaster.Fang_Punkte[DAT.A.FileNr][DAT.A.File_Data[DAT.A.FileNr].FangPunkteNr].Typ_Punkt = 0;
					frmMaster.Fang_Punkte[DAT.A.FileNr][DAT.A.File_Data[DAT.A.FileNr].FangPunkteNr].ObjektNummer = Objektnummer;
					frmMaster.Fang_Punkte[DAT.A.FileNr][DAT.A.File_Data[DAT.A.FileNr].FangPunkteNr].Visible = DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Visible;
					DAT.A.File_Data[DAT.A.FileNr].FangPunkteNr++;
				}
			}
			else if(Objektnummer == 0 && TempFlag == false)
			{
				// Object 0 (not temporary) feeds Fang_PunkteTemp and FangPunkteNrTemp instead. Its
				// three points are always marked visible, and the centre is always added.
				frmMaster.IncFang_Punkte(ref frmMaster.Fang_PunkteTemp[DAT.A.FileNr], DAT.A.File_Data[DAT.A.FileNr].FangPunkteNrTemp);
				frmMaster.Fang_PunkteTemp[DAT.A.FileNr][DAT.A.File_Data[DAT.A.FileNr].FangPunkteNrTemp].KP = DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].KreisBogen.Startpunkt;
				frmMaster.Fang_PunkteTemp[DAT.A.FileNr][DAT.A.File_Data[DAT.A.FileNr].FangPunkteNrTemp].Typ_Punkt = 0;
				frmMaster.Fang_PunkteTemp[DAT.A.FileNr][DAT.A.File_Data[DAT.A.FileNr].FangPunkteNrTemp].ObjektNummer = Objektnummer;
				frmMaster.Fang_PunkteTemp[DAT.A.FileNr][DAT.A.File_Data[DAT.A.FileNr].FangPunkteNrTemp].Visible = true;
				DAT.A.File_Data[DAT.A.FileNr].FangPunkteNrTemp++;
				
				frmMaster.IncFang_Punkte(ref frmMaster.Fang_PunkteTemp[DAT.A.FileNr], DAT.A.File_Data[DAT.A.FileNr].FangPunkteNrTemp);
				frmMaster.Fang_PunkteTemp[DAT.A.FileNr][DAT.A.File_Data[DAT.A.FileNr].FangPunkteNrTemp].KP = DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].KreisBogen.Endpunkt;
				frmMaster.Fang_PunkteTemp[DAT.A.FileNr][DAT.A.File_Data[DAT.A.FileNr].FangPunkteNrTemp].Typ_Punkt = 0;
				frmMaster.Fang_PunkteTemp[DAT.A.FileNr][DAT.A.File_Data[DAT.A.FileNr].FangPunkteNrTemp].ObjektNummer = Objektnummer;
				frmMaster.Fang_PunkteTemp[DAT.A.FileNr][DAT.A.File_Data[DAT.A.FileNr].FangPunkteNrTemp].Visible = true;
				DAT.A.File_Data[DAT.A.FileNr].FangPunkteNrTemp++;
				
				frmMaster.IncFang_Punkte(ref frmMaster.Fang_PunkteTemp[DAT.A.FileNr], DAT.A.File_Data[DAT.A.FileNr].FangPunkteNrTemp);
				
				frmMaster.Fang_PunkteTemp[DAT.A.FileNr][DAT.A.File_Data[DAT.A.FileNr].FangPunkteNrTemp].KP = DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].KreisBogen.M;
				frmMaster.Fang_PunkteTemp[DAT.A.FileNr][DAT.A.File_Data[DAT.A.FileNr].FangPunkteNrTemp].Typ_Punkt = 0;
				frmMaster.Fang_PunkteTemp[DAT.A.FileNr][DAT.A.File_Data[DAT.A.FileNr].FangPunkteNrTemp].ObjektNummer = Objektnummer;
				frmMaster.Fang_PunkteTemp[DAT.A.FileNr][DAT.A.File_Data[DAT.A.FileNr].FangPunkteNrTemp].Visible = true;
				DAT.A.File_Data[DAT.A.FileNr].FangPunkteNrTemp++;
			}
			
			// Restores the transformation set at the start for the same plane.
			Transformation_Zuruecksetzen(EbeneNr);
		}
		/// <summary>
		/// Colors a stored object by successive glColor4f calls where the last one applies. The
		/// first call survives only if the group lookup throws. Otherwise it is replaced by the
		/// group color, or by white for Typ 28 and black for any other ungrouped type. Selection
		/// and loaded-for-editing highlights then override it.
		/// </summary>
		public void OPGL_Objektcolor_Set(int Objektnummer, int EbeneNr, float Alpha)
		{
			opg.OpenGL.glColor4f(frmMaster.OPGL_ColorObject[0], frmMaster.OPGL_ColorObject[1], frmMaster.OPGL_ColorObject[2], Alpha);
			
			if(DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.Group != 0)
			{
				// If the group/plane index is out of range of CAD_Groups, the default object color
				// stays; the error is shown only when DAT.A.EwigUpdate is true.
				try
				{
					opg.OpenGL.glColor4f(DAT.A.CAD_Groups[DAT.A.FileNr][DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.Group, EbeneNr].Color.R, DAT.A.CAD_Groups[DAT.A.FileNr][DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.Group, EbeneNr].Color.G, DAT.A.CAD_Groups[DAT.A.FileNr][DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.Group, EbeneNr].Color.B, Alpha);
				}
				catch (Exception myerror)
				{
					if(DAT.A.EwigUpdate == true)
					{
						MessageBox.Show(myerror.Message, "Sorry!", MessageBoxButtons.OK, MessageBoxIcon.Error);
					}
					
				}
			}
			else
			{
				if(DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Typ == 28)
				{
					opg.OpenGL.glColor4f(1.0F, 1.0F, 1.0F, Alpha);
				}
				else
				{
					opg.OpenGL.glColor4f(0.0F, 0.0F, 0.0F, Alpha);
				}
			}
			
			
			// Scans indices 0 through Marked_Objects_Count inclusive; any match switches to the
			// selection color.
			for(int X = 0; X <= frmMaster.Marked_Objects_Count; X++)
			{
				
				if(Objektnummer == DAT.A.Marked_Objects[X])
				{
					
					opg.OpenGL.glColor4f(DAT.A.OPGL_ColorSelectObject[0], DAT.A.OPGL_ColorSelectObject[1], DAT.A.OPGL_ColorSelectObject[2], Alpha);
					
				}
			}
			
			// Checked last, so the loaded-for-editing color beats both the group and selection
			// colors.
			if(Objektnummer == frmMaster.Zeichnungsteil_geladen_f_Bearbeitung || DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.Group == frmMaster.Gruppe_geladen_f_Bearbeitung)
			{
				opg.OpenGL.glColor4f(DAT.A.OPGL_ColorLoadObject[0], DAT.A.OPGL_ColorLoadObject[1], DAT.A.OPGL_ColorLoadObject[2], Alpha);
			}
		}
		/// <summary>
		/// Starts from the selection color at full opacity. Object 0 takes the group chosen in the
		/// drawing-part dialog, or black when index 0 is selected. Any other object takes the group
		/// stored in CAD_Daten_Temp. If object 0 heads the marked list, the selection color wins at
		/// the given Alpha.
		/// </summary>
		public void OPGL_TempObjektcolor_Set(int Objektnummer, int EbeneNr, float Alpha)
		{
			
			opg.OpenGL.glColor4f(DAT.A.OPGL_ColorSelectObject[0], DAT.A.OPGL_ColorSelectObject[1], DAT.A.OPGL_ColorSelectObject[2], 1F);
			
			if(Objektnummer == 0)
			{
				
				if(frmMaster.DialogZeichnungsteil.cboGruppenauswahl.SelectedIndex > 0)
				{
					opg.OpenGL.glColor4f(DAT.A.CAD_Groups[DAT.A.FileNr][frmMaster.DialogZeichnungsteil.cboGruppenauswahl.SelectedIndex, EbeneNr].Color.R, DAT.A.CAD_Groups[DAT.A.FileNr][frmMaster.DialogZeichnungsteil.cboGruppenauswahl.SelectedIndex, EbeneNr].Color.G, DAT.A.CAD_Groups[DAT.A.FileNr][frmMaster.DialogZeichnungsteil.cboGruppenauswahl.SelectedIndex, EbeneNr].Color.B, Alpha);
				}
				else
				{
					opg.OpenGL.glColor4f(0.0F, 0.0F, 0.0F, Alpha);
				}
			}
			else
			{
				opg.OpenGL.glColor4f(DAT.A.CAD_Groups[DAT.A.FileNr][frmMaster.CAD_Daten_Temp[Objektnummer].Technologie.Group, EbeneNr].Color.R, DAT.A.CAD_Groups[DAT.A.FileNr][frmMaster.CAD_Daten_Temp[Objektnummer].Technologie.Group, EbeneNr].Color.G, DAT.A.CAD_Groups[DAT.A.FileNr][frmMaster.CAD_Daten_Temp[Objektnummer].Technologie.Group, EbeneNr].Color.B, Alpha);
			}
			
			if(DAT.A.Marked_Objects[0] == 0)
			{
				opg.OpenGL.glColor4f(DAT.A.OPGL_ColorSelectObject[0], DAT.A.OPGL_ColorSelectObject[1], DAT.A.OPGL_ColorSelectObject[2], Alpha);
			}
		}
		
		/// <summary>
		/// Same layering as the overload above, with the group read from one of two dialogs. The
		/// NC-point dialog index is shifted by one: index 0 maps to group 1, and no selection (−1)
		/// maps to 0, which draws black.
		/// </summary>
		public void OPGL_TempObjektcolor_Set(bool isCNCpunkt, int Objektnummer, int EbeneNr, float Alpha)
		{
			int group = - 1;
			if(isCNCpunkt == true)
			{
				group = frmMaster.DialogNCpunkt.cboGruppenauswahl.SelectedIndex + 1;
			}
			else
			{
				group = frmMaster.DialogZeichnungsteil.cboGruppenauswahl.SelectedIndex;
			}
			
			opg.OpenGL.glColor4f(DAT.A.OPGL_ColorSelectObject[0], DAT.A.OPGL_ColorSelectObject[1], DAT.A.OPGL_ColorSelectObject[2], 1F);
			
			if(Objektnummer == 0)
			{
				
				if(group > 0)
				{
					opg.OpenGL.glColor4f(DAT.A.CAD_Groups[DAT.A.FileNr][group, EbeneNr].Color.R, DAT.A.CAD_Groups[DAT.A.FileNr][group, EbeneNr].Color.G, DAT.A.CAD_Groups[DAT.A.FileNr][group, EbeneNr].Color.B, Alpha);
				}
				else
				{
					opg.OpenGL.glColor4f(0.0F, 0.0F, 0.0F, Alpha);
				}
			}
			else
			{
				opg.OpenGL.glColor4f(DAT.A.CAD_Groups[DAT.A.FileNr][frmMaster.CAD_Daten_Temp[Objektnummer].Technologie.Group, EbeneNr].Color.R, DAT.A.CAD_Groups[DAT.A.FileNr][frmMaster.CAD_Daten_Temp[Objektnummer].Technologie.Group, EbeneNr].Color.G, DAT.A.CAD_Groups[DAT.A.FileNr][frmMaster.CAD_Daten_Temp[Objektnummer].Technologie.Group, EbeneNr].Color.B, Alpha);
			}
			
			if(DAT.A.Marked_Objects[0] == 0)
			{
				opg.OpenGL.glColor4f(DAT.A.OPGL_ColorSelectObject[0], DAT.A.OPGL_ColorSelectObject[1], DAT.A.OPGL_ColorSelectObject[2], Alpha);
			}
		}
		/// <summary>
		/// Draws a given arc as a line strip, only in the 2D operating modes. Other modes emit
		/// nothing, and no snap points or plane transformation are involved.
		/// </summary>
		public void OPGL_BogenDraw(KREISUNDBOGEN bogen, float Bearbeitungstiefe)
		{
			PUNKT M = new PUNKT();
			PUNKT S = new PUNKT();
			PUNKT E = new PUNKT();
			M = bogen.M;
			S = bogen.Startpunkt;
			E = bogen.Endpunkt;
			M.Z = 0;
			S.Z = 0;
			E.Z = 0;
			double Radius = bogen.Radius;
			if(DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 1 || DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 4 || DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 3 || DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 7 || DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 15)
			{
				// 2D
				double segellarc; //wieviel Grad soll der Sektor umfassen
				int segements = 32;
				double rotincrement; //Drehung beim zeichnen der einzelnen Segmente
				double rot;
				if(bogen.Startwinkel > bogen.Endwinkel)
				{
					segellarc = bogen.Startwinkel - bogen.Endwinkel;
					rotincrement = segellarc / segements;
				}
				else
				{
					segellarc = (Math.PI * 2) - bogen.Endwinkel + bogen.Startwinkel;
					rotincrement = segellarc / segements;
				}
				// The segment count and step are recomputed from radius and sweep, replacing the
				// values assigned in the branches above before they are used.
				segements = TrigonometrieGeometrie.AnzahlKreisSegmenteBerechnen(Radius, segellarc);
				rotincrement = segellarc / segements;
				rot = bogen.Startwinkel;
				opg.OpenGL.glBegin(GlLineStrip);
				opg.OpenGL.glVertex3f( (float) S.X,  (float) S.Y,  (float) S.Z);
				
				for(int X = 1; X <= segements - 1; X++)
				{
					rot-= rotincrement;
					S.Y = Math.Sin(rot) * Radius + M.Y;
					S.X = Math.Cos(rot) * Radius + M.X;
					S.Z = M.Z;
					opg.OpenGL.glVertex3f( (float) S.X,  (float) S.Y,  (float) S.Z);
				}
				
				opg.OpenGL.glVertex3f( (float) E.X,  (float) E.Y,  (float) E.Z);
				opg.OpenGL.glEnd();
			}
			
		}
	}
}
