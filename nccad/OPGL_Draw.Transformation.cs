/*
 * Draws scene elements with immediate-mode OpenGL: a shaded background, circles, the workpiece
 * outline box with the active plane's edges highlighted, and turned contour segments.
 * Transformation_Setzen multiplies the current matrix by the move and rotations that place a
 * plane's local coordinates on a face of the workpiece box. Transformation_Zuruecksetzen
 * multiplies in the exact inverse, so drawing code must bracket its vertices between the two with
 * the same plane number, as OPGL_KreisDraw_1 does. Every method reads shared state through DAT.A
 * at the current FileNr, such as the operating mode, the workpiece extents and the active plane.
 */
using System;
using MAGL;
using OpenGLSharp.SceneGraph;



namespace nccad;

public partial class OPGL_Draw
{
	/// <summary>
	/// Fills the whole viewport with a four-colour quad given directly in clip coordinates (-1..1),
	/// so it ignores camera and zoom. Depth testing is off while it draws so the quad never hides
	/// or clips later geometry. The projection matrix is saved and restored, but the modelview
	/// matrix is left as identity, so callers must set their view afterwards.
	/// </summary>
	private void ZeichneHintergrund()
	{
		// Hintergrund von Weiss zu Grau gehend zeichnen
		OpenGL.glDisable(OpenGL.GL_DEPTH_TEST);
		OpenGL.glMatrixMode(OpenGL.GL_PROJECTION);
		OpenGL.glPushMatrix();
		OpenGL.glLoadIdentity();
		OpenGL.glMatrixMode(OpenGL.GL_MODELVIEW);
		OpenGL.glLoadIdentity();
		// Corners run counter-clockwise from bottom-left: light grey, white, grey-blue top-right,
		// white top-left.
		OpenGL.glBegin(OpenGL.GL_QUADS);
		OpenGL.glColor3f(0.75f, 0.75f, 0.75f);
		OpenGL.glVertex2f(-1f, -1f);
		OpenGL.glColor3f(1f, 1f, 1f);
		OpenGL.glVertex2f(1f, -1f);
		OpenGL.glColor3f(0.5f, 0.6f, 0.6f);
		OpenGL.glVertex2f(1f, 1f);
		OpenGL.glColor3f(1f, 1f, 1f);
		OpenGL.glVertex2f(-1f, 1f);
		OpenGL.glEnd();
		OpenGL.glMatrixMode(OpenGL.GL_PROJECTION);
		OpenGL.glPopMatrix();
		OpenGL.glMatrixMode(OpenGL.GL_MODELVIEW);
		OpenGL.glEnable(OpenGL.GL_DEPTH_TEST);
	}

	/// <summary>
	/// Draws the circle of object Objektnummer as a closed polyline, taken from the current file's
	/// CAD data, or from the temporary list when TempFlag is set. Drawing happens only in modes 1,
	/// 4, 7 and 15, but the plane transform is applied and undone in every mode, which keeps the
	/// matrix balanced.
	/// </summary>
	private void OPGL_KreisDraw_1(int Objektnummer, int EbeneNr, bool TempFlag)
	{
		STRUDAT.Strukturen.PUNKT m = default(STRUDAT.Strukturen.PUNKT);
		STRUDAT.Strukturen.PUNKT p = default(STRUDAT.Strukturen.PUNKT);
		STRUDAT.Strukturen.PUNKT pPrev = default(STRUDAT.Strukturen.PUNKT);
		double Radius;
		Transformation_Setzen(EbeneNr);
		if (!TempFlag)
		{
			m = DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].KreisBogen.M;
			Radius = DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].KreisBogen.Radius;
		}
		else
		{
			m = frmMaster.CAD_Daten_Temp[Objektnummer].KreisBogen.M;
			Radius = frmMaster.CAD_Daten_Temp[Objektnummer].KreisBogen.Radius;
		}
		// The circle is flattened into the Z = 0 plane of the active plane's local frame; the
		// plane transform supplies its real height or orientation.
		m.Z = 0.0;
		p.Z = 0.0;
		pPrev.Z = 0.0;
		if (DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 1 || DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 4 || DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 7 || DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 15)
		{
			// Example: if 36 segments come back, Winkel is 10 degrees and vertices lie at 0, 10,
			// ... 350 degrees. GL_LINE_LOOP closes the last one back to the start point at angle
			// 0.
			int Unterteilungen = TrigonometrieGeometrie.AnzahlKreisSegmenteBerechnen(Radius);
			double Winkel = 2.0 * Math.PI / (double)Unterteilungen;
			double SinW = 0.0;
			pPrev.X = m.X + Radius;
			pPrev.Y = m.Y;
			pPrev.Z = m.Z;
			OpenGL.glBegin(OpenGL.GL_LINE_LOOP);
			OpenGL.glVertex3f((float)pPrev.X, (float)pPrev.Y, (float)pPrev.Z);
			for (int i = 1; i < Unterteilungen; i++)
			{
				SinW += Winkel;
				p.Y = Math.Sin(SinW) * Radius + m.Y;
				p.X = Math.Cos(SinW) * Radius + m.X;
				p.Z = m.Z;
				OpenGL.glVertex3f((float)p.X, (float)p.Y, (float)p.Z);
			}
			OpenGL.glEnd();
		}
		Transformation_Zuruecksetzen(EbeneNr);
	}

	/// <summary>
	/// Multiplies the current matrix so plane EbeneNr's local X/Y drawing lands on a workpiece
	/// face: 1 top at Z_max, 2 front, 3 right at X_max, 4 left, 5 back at Y_max, 6 bottom. Modes 3,
	/// 4 and 15 and other plane numbers leave the matrix unchanged. The extents and stock data read
	/// here must not change before Transformation_Zuruecksetzen runs, or the inverse will not
	/// match.
	/// </summary>
	public void Transformation_Setzen(int EbeneNr)
	{
		if (DAT.A.File_Data[DAT.A.FileNr].Betriebsmode != 3 && DAT.A.File_Data[DAT.A.FileNr].Betriebsmode != 4 && DAT.A.File_Data[DAT.A.FileNr].Betriebsmode != 15)
		{
			if (EbeneNr == 3)
			{
				OpenGL.glTranslatef((float)DAT.A.Werkstueckabmessungen[DAT.A.FileNr].X_max, 0f, 0f);
				OpenGL.glRotatef(90f, 1f, 0f, 0f);
				OpenGL.glRotatef(90f, 0f, 1f, 0f);
			}
			else if (EbeneNr == 4)
			{
				OpenGL.glRotatef(90f, 1f, 0f, 0f);
				OpenGL.glRotatef(-90f, 0f, 1f, 0f);
			}
			else if (EbeneNr == 2)
			{
				OpenGL.glRotatef(90f, 1f, 0f, 0f);
			}
			else if (EbeneNr == 1)
			{
				// In modes 11 and 16 with a stock height set, the top plane sits relative to the
				// stock rather than the part.
				if ((DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 11 || DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 16) && frmMaster.EasyRunSTL[DAT.A.FileNr].StockSize.Z > 0.0)
				{
					if ((frmMaster.EasyRunSTL[DAT.A.FileNr].Stege & 0x40000000u) == 0L)
					{
						// When bit 0x40000000 of Stege is clear, the part is centred in the stock
						// height. Example: Z_max 20, Z_min 0, stock 30 gives 20 + (30 - 20) / 2 =
						// 25.
						OpenGL.glTranslatef(0f, 0f, (float)(DAT.A.Werkstueckabmessungen[DAT.A.FileNr].Z_max + (frmMaster.EasyRunSTL[DAT.A.FileNr].StockSize.Z - (DAT.A.Werkstueckabmessungen[DAT.A.FileNr].Z_max - DAT.A.Werkstueckabmessungen[DAT.A.FileNr].Z_min)) / 2.0));
					}
					else
					{
						OpenGLSharp.SceneGraph.OpenGL.glTranslatef(0f, 0f, (float)frmMaster.EasyRunSTL[DAT.A.FileNr].StockSize.Z);
					}
				}
				else
				{
					OpenGL.glTranslatef(0f, 0f, (float)DAT.A.Werkstueckabmessungen[DAT.A.FileNr].Z_max);
				}
			}
			else if (EbeneNr == 6)
			{
				OpenGL.glRotatef(-180f, 1f, 0f, 0f);
			}
			else if (EbeneNr == 5)
			{
				OpenGL.glTranslatef(0f, (float)DAT.A.Werkstueckabmessungen[DAT.A.FileNr].Y_max, 0f);
				OpenGL.glRotatef(-180f, 0f, 0f, 1f);
				OpenGL.glRotatef(90f, 1f, 0f, 0f);
			}
		}
	}

	/// <summary>
	/// Undoes Transformation_Setzen for the same plane by applying each inverse step in reverse
	/// order rather than using a matrix push/pop. Example for plane 3: translate(X_max), rotX(90),
	/// rotY(90) is followed here by rotY(-90), rotX(-90), translate(-X_max). It must use the same
	/// EbeneNr, mode and extents as the matching Setzen call.
	/// </summary>
	public void Transformation_Zuruecksetzen(int EbeneNr)
	{
		if (DAT.A.File_Data[DAT.A.FileNr].Betriebsmode != 3 && DAT.A.File_Data[DAT.A.FileNr].Betriebsmode != 4 && DAT.A.File_Data[DAT.A.FileNr].Betriebsmode != 15)
		{
			if (EbeneNr == 3)
			{
				OpenGL.glRotatef(-90f, 0f, 1f, 0f);
				OpenGL.glRotatef(-90f, 1f, 0f, 0f);
				OpenGL.glTranslatef((float)(-DAT.A.Werkstueckabmessungen[DAT.A.FileNr].X_max), 0f, 0f);
			}
			else if (EbeneNr == 4)
			{
				OpenGL.glRotatef(90f, 0f, 1f, 0f);
				OpenGL.glRotatef(-90f, 1f, 0f, 0f);
			}
			else if (EbeneNr == 2)
			{
				OpenGL.glRotatef(-90f, 1f, 0f, 0f);
			}
			else if (EbeneNr == 1)
			{
				if ((DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 11 || DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 16) && frmMaster.EasyRunSTL[DAT.A.FileNr].StockSize.Z > 0.0)
				{
					if ((frmMaster.EasyRunSTL[DAT.A.FileNr].Stege & 0x40000000u) == 0L)
					{
						OpenGLSharp.SceneGraph.OpenGL.glTranslatef(0f, 0f, -(float)(DAT.A.Werkstueckabmessungen[DAT.A.FileNr].Z_max + (frmMaster.EasyRunSTL[DAT.A.FileNr].StockSize.Z - (DAT.A.Werkstueckabmessungen[DAT.A.FileNr].Z_max - DAT.A.Werkstueckabmessungen[DAT.A.FileNr].Z_min)) / 2.0));
					}
					else
					{
						OpenGLSharp.SceneGraph.OpenGL.glTranslatef(0f, 0f, 0f - (float)frmMaster.EasyRunSTL[DAT.A.FileNr].StockSize.Z);
					}
				}
				else
				{
					OpenGL.glTranslatef(0f, 0f, (float)(0.0 - DAT.A.Werkstueckabmessungen[DAT.A.FileNr].Z_max));
				}
			}
			else if (EbeneNr == 6)
			{
				OpenGL.glRotatef(180f, 1f, 0f, 0f);
			}
			else if (EbeneNr == 5)
			{
				OpenGL.glRotatef(-90f, 1f, 0f, 0f);
				OpenGL.glRotatef(180f, 0f, 0f, 1f);
				OpenGL.glTranslatef(0f, (float)(0.0 - DAT.A.Werkstueckabmessungen[DAT.A.FileNr].Y_max), 0f);
			}
		}
	}

	/// <summary>
	/// Draws the 12 edges of the workpiece box from the X/Y/Z min and max extents. Each edge is
	/// drawn 3 px red when ActivePlane is one of its two adjacent faces, and 1 px otherwise, in the
	/// material colour plus 0.3 per channel. Faces are numbered as in Transformation_Setzen: 1 top,
	/// 2 front (Y min), 3 right (X max), 4 left (X min), 5 back (Y max), 6 bottom. Any other
	/// ActivePlane value draws every edge thin.
	/// </summary>
	private void OPGL_MarkierenAktiveEbene()
	{
		STRUDAT.Strukturen.PUNKT PunktMin = default(STRUDAT.Strukturen.PUNKT);
		PunktMin.X = DAT.A.Werkstueckabmessungen[DAT.A.FileNr].X_min;
		PunktMin.Y = DAT.A.Werkstueckabmessungen[DAT.A.FileNr].Y_min;
		PunktMin.Z = DAT.A.Werkstueckabmessungen[DAT.A.FileNr].Z_min;
		float W = (float)DAT.A.Werkstueckabmessungen[DAT.A.FileNr].X_max - (float)DAT.A.Werkstueckabmessungen[DAT.A.FileNr].X_min;
		float D = (float)DAT.A.Werkstueckabmessungen[DAT.A.FileNr].Y_max - (float)DAT.A.Werkstueckabmessungen[DAT.A.FileNr].Y_min;
		float H = (float)DAT.A.Werkstueckabmessungen[DAT.A.FileNr].Z_max - (float)DAT.A.Werkstueckabmessungen[DAT.A.FileNr].Z_min;
		float r = DAT.A.Werkstueckabmessungen[DAT.A.FileNr].Werkstoff.Farbe_R + 0.3f;
		float g = DAT.A.Werkstueckabmessungen[DAT.A.FileNr].Werkstoff.Farbe_G + 0.3f;
		float b = DAT.A.Werkstueckabmessungen[DAT.A.FileNr].Werkstoff.Farbe_B + 0.3f;
		float x1 = (float)PunktMin.X;
		float y1 = (float)PunktMin.Y;
		float z1 = (float)PunktMin.Z;
		float x2 = (float)PunktMin.X + W;
		float y2 = (float)PunktMin.Y + D;
		float z2 = (float)PunktMin.Z + H;
		float red = 1f;
		float green = 0f;
		float blue = 0f;
		OpenGL.glColor3f(r, g, b);
		if (DAT.A.File_Data[DAT.A.FileNr].ActivePlane == 2 || DAT.A.File_Data[DAT.A.FileNr].ActivePlane == 6)
		{
			OpenGL.glLineWidth(3f);
			OpenGL.glColor3f(red, green, blue);
		}
		else
		{
			OpenGL.glLineWidth(1f);
			OpenGL.glColor3f(r, g, b);
		}
		// Each edge needs its own glBegin/glEnd because glLineWidth cannot be changed between
		// glBegin and glEnd.
		OpenGL.glBegin(OpenGL.GL_LINES);
		OpenGL.glVertex3f(x1, y1, z1);
		OpenGL.glVertex3f(x2, y1, z1);
		OpenGL.glEnd();
		if (DAT.A.File_Data[DAT.A.FileNr].ActivePlane == 5 || DAT.A.File_Data[DAT.A.FileNr].ActivePlane == 6)
		{
			OpenGL.glLineWidth(3f);
			OpenGL.glColor3f(red, green, blue);
		}
		else
		{
			OpenGL.glLineWidth(1f);
			OpenGL.glColor3f(r, g, b);
		}
		OpenGL.glBegin(OpenGL.GL_LINES);
		OpenGL.glVertex3f(x1, y2, z1);
		OpenGL.glVertex3f(x2, y2, z1);
		OpenGL.glEnd();
		if (DAT.A.File_Data[DAT.A.FileNr].ActivePlane == 1 || DAT.A.File_Data[DAT.A.FileNr].ActivePlane == 2)
		{
			OpenGL.glLineWidth(3f);
			OpenGL.glColor3f(red, green, blue);
		}
		else
		{
			OpenGL.glLineWidth(1f);
			OpenGL.glColor3f(r, g, b);
		}
		OpenGL.glBegin(OpenGL.GL_LINES);
		OpenGL.glVertex3f(x1, y1, z2);
		OpenGL.glVertex3f(x2, y1, z2);
		OpenGL.glEnd();
		if (DAT.A.File_Data[DAT.A.FileNr].ActivePlane == 1 || DAT.A.File_Data[DAT.A.FileNr].ActivePlane == 5)
		{
			OpenGL.glLineWidth(3f);
			OpenGL.glColor3f(red, green, blue);
		}
		else
		{
			OpenGL.glLineWidth(1f);
			OpenGL.glColor3f(r, g, b);
		}
		OpenGL.glBegin(OpenGL.GL_LINES);
		OpenGL.glVertex3f(x1, y2, z2);
		OpenGL.glVertex3f(x2, y2, z2);
		OpenGL.glEnd();
		if (DAT.A.File_Data[DAT.A.FileNr].ActivePlane == 4 || DAT.A.File_Data[DAT.A.FileNr].ActivePlane == 6)
		{
			OpenGL.glLineWidth(3f);
			OpenGL.glColor3f(red, green, blue);
		}
		else
		{
			OpenGL.glLineWidth(1f);
			OpenGL.glColor3f(r, g, b);
		}
		OpenGL.glBegin(OpenGL.GL_LINES);
		OpenGL.glVertex3f(x1, y1, z1);
		OpenGL.glVertex3f(x1, y2, z1);
		OpenGL.glEnd();
		if (DAT.A.File_Data[DAT.A.FileNr].ActivePlane == 1 || DAT.A.File_Data[DAT.A.FileNr].ActivePlane == 4)
		{
			OpenGL.glLineWidth(3f);
			OpenGL.glColor3f(red, green, blue);
		}
		else
		{
			OpenGL.glLineWidth(1f);
			OpenGL.glColor3f(r, g, b);
		}
		OpenGL.glBegin(OpenGL.GL_LINES);
		OpenGL.glVertex3f(x1, y1, z2);
		OpenGL.glVertex3f(x1, y2, z2);
		OpenGL.glEnd();
		if (DAT.A.File_Data[DAT.A.FileNr].ActivePlane == 1 || DAT.A.File_Data[DAT.A.FileNr].ActivePlane == 3)
		{
			OpenGL.glLineWidth(3f);
			OpenGL.glColor3f(red, green, blue);
		}
		else
		{
			OpenGL.glLineWidth(1f);
			OpenGL.glColor3f(r, g, b);
		}
		OpenGL.glBegin(OpenGL.GL_LINES);
		OpenGL.glVertex3f(x2, y1, z2);
		OpenGL.glVertex3f(x2, y2, z2);
		OpenGL.glEnd();
		if (DAT.A.File_Data[DAT.A.FileNr].ActivePlane == 3 || DAT.A.File_Data[DAT.A.FileNr].ActivePlane == 6)
		{
			OpenGL.glLineWidth(3f);
			OpenGL.glColor3f(red, green, blue);
		}
		else
		{
			OpenGL.glLineWidth(1f);
			OpenGL.glColor3f(r, g, b);
		}
		OpenGL.glBegin(OpenGL.GL_LINES);
		OpenGL.glVertex3f(x2, y1, z1);
		OpenGL.glVertex3f(x2, y2, z1);
		OpenGL.glEnd();
		if (DAT.A.File_Data[DAT.A.FileNr].ActivePlane == 2 || DAT.A.File_Data[DAT.A.FileNr].ActivePlane == 4)
		{
			OpenGL.glLineWidth(3f);
			OpenGL.glColor3f(red, green, blue);
		}
		else
		{
			OpenGL.glLineWidth(1f);
			OpenGL.glColor3f(r, g, b);
		}
		OpenGL.glBegin(OpenGL.GL_LINES);
		OpenGL.glVertex3f(x1, y1, z1);
		OpenGL.glVertex3f(x1, y1, z2);
		OpenGL.glEnd();
		if (DAT.A.File_Data[DAT.A.FileNr].ActivePlane == 2 || DAT.A.File_Data[DAT.A.FileNr].ActivePlane == 3)
		{
			OpenGL.glLineWidth(3f);
			OpenGL.glColor3f(red, green, blue);
		}
		else
		{
			OpenGL.glLineWidth(1f);
			OpenGL.glColor3f(r, g, b);
		}
		OpenGL.glBegin(OpenGL.GL_LINES);
		OpenGL.glVertex3f(x2, y1, z1);
		OpenGL.glVertex3f(x2, y1, z2);
		OpenGL.glEnd();
		if (DAT.A.File_Data[DAT.A.FileNr].ActivePlane == 3 || DAT.A.File_Data[DAT.A.FileNr].ActivePlane == 5)
		{
			OpenGL.glLineWidth(3f);
			OpenGL.glColor3f(red, green, blue);
		}
		else
		{
			OpenGL.glLineWidth(1f);
			OpenGL.glColor3f(r, g, b);
		}
		OpenGL.glBegin(OpenGL.GL_LINES);
		OpenGL.glVertex3f(x2, y2, z1);
		OpenGL.glVertex3f(x2, y2, z2);
		OpenGL.glEnd();
		if (DAT.A.File_Data[DAT.A.FileNr].ActivePlane == 4 || DAT.A.File_Data[DAT.A.FileNr].ActivePlane == 5)
		{
			OpenGL.glLineWidth(3f);
			OpenGL.glColor3f(red, green, blue);
		}
		else
		{
			OpenGL.glLineWidth(1f);
			OpenGL.glColor3f(r, g, b);
		}
		OpenGL.glBegin(OpenGL.GL_LINES);
		OpenGL.glVertex3f(x1, y2, z1);
		OpenGL.glVertex3f(x1, y2, z2);
		OpenGL.glEnd();
		// Restores the normal colour and 1 px width so the red thick style does not leak into
		// later drawing.
		OpenGL.glColor3f(r, g, b);
		OpenGL.glLineWidth(1f);
	}

	/// <summary>
	/// Draws a turned contour segment: the segment itself, then, if KreisringZeichnen is set, a
	/// cylinder along X between two X positions with rings at both ends. Y values are passed less
	/// YVersatz. Nothing past the plain line is drawn when AddNull ends up set.
	/// </summary>
	private void GeradeDrawDrehen(STRUDAT.Strukturen.GERADE gerade, double YVersatz, int Bearbeitung, double Werkzeugbreite, bool KreisringFarbe, bool KreisringZeichnen)
	{
		STRUDAT.Strukturen.GERADE gerade3 = default(STRUDAT.Strukturen.GERADE);
		double x = 0.0;
		double pdx = 0.0;
		double y = 0.0;
		double pdy = 0.0;
		bool ret = false;
		bool AddNull = false;
		x = gerade.P1.X;
		y = gerade.P1.Y;
		pdx = gerade.P2.X;
		pdy = gerade.P2.Y;
		// For operations other than 16 and 17, the part of the segment below the X axis is cut
		// off. gerade3 is a reference line from the origin to (-Length, 0) along the axis.
		if (Bearbeitung != 16 && Bearbeitung != 17)
		{
			gerade3.P1.X = 0.0;
			gerade3.P1.Y = 0.0;
			gerade3.P1.Z = 0.0;
			gerade3.P2.X = 0.0 - DAT.A.Werkstueckabmessungen[DAT.A.FileNr].Length;
			gerade3.P1.Y = 0.0;
			gerade3.P1.Z = 0.0;
			gerade3.L = 0.0 - DAT.A.Werkstueckabmessungen[DAT.A.FileNr].Length;
			gerade3.M.X = (gerade3.P2.X + gerade3.P1.X) / 2.0;
			gerade3.M.Y = (gerade3.P2.Y + gerade3.P1.Y) / 2.0;
			gerade3.GradWinkel = TrigonometrieGeometrie.DrehWink(gerade3.P2.X - gerade3.P1.X, gerade3.P2.Y - gerade3.P1.Y) * 180.0 / Math.PI;
			if (gerade.P1.Y < 0.0 || gerade.P2.Y < 0.0)
			{
				// The crossing is read from the shared frmMaster.Schnittpunkt1. If no crossing is
				// found, the original endpoints stay.
				ret = Umwandlung.BerechneSchnittpunktGeraden(gerade3, gerade);
				if (ret)
				{
					// The endpoint with Y > 0 is kept and the other one is replaced by the
					// crossing. If neither endpoint is above the axis, AddNull suppresses the
					// cylinder.
					if (gerade.P1.X < gerade.P2.X)
					{
						if (gerade.P1.Y > 0.0)
						{
							x = gerade.P1.X;
							y = gerade.P1.Y;
							pdx = frmMaster.Schnittpunkt1.X;
							pdy = frmMaster.Schnittpunkt1.Y;
						}
						else if (gerade.P2.Y > 0.0)
						{
							pdx = gerade.P2.X;
							pdy = gerade.P2.Y;
							x = frmMaster.Schnittpunkt1.X;
							y = frmMaster.Schnittpunkt1.Y;
						}
						else
						{
							AddNull = true;
						}
					}
					else if (gerade.P2.Y > 0.0)
					{
						pdx = gerade.P2.X;
						pdy = gerade.P2.Y;
						x = frmMaster.Schnittpunkt1.X;
						y = frmMaster.Schnittpunkt1.Y;
					}
					else if (gerade.P1.Y > 0.0)
					{
						x = gerade.P1.X;
						y = gerade.P1.Y;
						pdx = frmMaster.Schnittpunkt1.X;
						pdy = frmMaster.Schnittpunkt1.Y;
					}
					else
					{
						AddNull = true;
					}
				}
			}
		}
		// The segment itself is always drawn, even when the cylinder is skipped.
		OPGL_GeradeDraw_Fraesen(gerade.P1, gerade.P2, 0f);
		// For operations 16 and 17 with a tool width, both X ends are clamped to at most 0 and
		// both Y values become half the tool width. Example: width 4, X from 5 to -10 gives x = 0,
		// pdx = -10, y = pdy = 2. If both ends clamp to 0, nothing more is drawn.
		if ((Bearbeitung == 16 || Bearbeitung == 17) && Werkzeugbreite != 0.0)
		{
			x = gerade.P1.X;
			pdx = gerade.P2.X;
			if (x > 0.0)
			{
				x = 0.0;
			}
			if (pdx > 0.0)
			{
				pdx = 0.0;
			}
			if (x == 0.0 && pdx == 0.0)
			{
				AddNull = true;
			}
			y = Werkzeugbreite / 2.0;
			pdy = y;
		}
		if (AddNull)
		{
			return;
		}
		if (KreisringZeichnen)
		{
			// Each translate is undone by its opposite right away, so the modelview matrix is left
			// as it was on entry.
			OpenGL.glTranslatef((float)x, 0f, 0f);
			DRATAVAN.Basics.OPGLDrawCylinder((float)(pdx - x), (float)y - (float)YVersatz, (float)pdy - (float)YVersatz, 0f, 0f, 360);
			if (KreisringFarbe)
			{
				OpenGL.glColor3f(0f, 0f, 0f);
			}
			DRATAVAN.Basics.OPGL_Kreisring_zeichnen((float)y + 0.02f - (float)YVersatz);
			OpenGL.glTranslatef((float)(-x), 0f, 0f);
			OpenGL.glTranslatef((float)pdx, 0f, 0f);
			DRATAVAN.Basics.OPGL_Kreisring_zeichnen((float)pdy + 0.02f - (float)YVersatz);
			OpenGL.glTranslatef((float)(-pdx), 0f, 0f);
		}
	}
}
