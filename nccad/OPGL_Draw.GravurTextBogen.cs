/*
 * Draws an engraving text laid out along a circular arc as OpenGL line strips, and draws single
 * preview points in a working plane. OPGL_GravurTextBogenDraw lays the text out in the shared rich
 * text box DAT.A.rtbTemp. It then hands each line to CM_M.CAM.RtfDrawSingleLine_GravAmBogen, which
 * returns path segments. The segments are grouped into contours and drawn at the surface and,
 * unless a machined-workpiece view is checked, again at engraving depth. It then registers the
 * arc's start, end and centre as snap points. TempPunktDraw sets up the working plane itself,
 * draws one point and reverses its transformation.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.IO;
using System.IO.Pipes;
using System.Runtime.InteropServices;
using System.Timers;
using System.Web;
using System.Windows.Forms;
using System.Xml.Serialization;
using AForge.Video.DirectShow;
using CM_M;
using CmodSTL;
using DllImport;
using KOSY_UTILS;
using MWBridge;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using OpenGLSharp;
using OpenGLSharp.SceneGraph;
using STRUDAT;

namespace nccad
{
	public partial class OPGL_Draw
	{


		/// <summary>
		/// TempFlag selects frmMaster.CAD_Daten_Temp instead of the current file's CAD_Daten. When
		/// TempFlag is true no snap points are added.
		/// </summary>
		public void OPGL_GravurTextBogenDraw(int ObjektNummer, int EbeneNr, bool TempFlag)
		{
			STRUDAT.Strukturen.KOSYTEXT KT = new STRUDAT.Strukturen.KOSYTEXT();
			STRUDAT.Strukturen.KREISUNDBOGEN BT = new STRUDAT.Strukturen.KREISUNDBOGEN();

			float ZField;
			int i = 0;
			double X, Y, Y_P0, RLS;
			int AnzLn;
			string Text;
			bool OK_Flag;
			int ii, m;
			int j = 0;
			int kk = 0;
			double RestLaufStr = 0;
			double XAlt = 0;
			double YAlt = 0;
			// Starts with two entries and grows by 50 whenever it fills up. It is trimmed to the
			// exact segment count once all lines are collected.
			STRUDAT.Strukturen.BahnTyp[] GLBahn = new STRUDAT.Strukturen.BahnTyp[2];
			STRUDAT.Strukturen.BahnTyp[] NeueLinie = new STRUDAT.Strukturen.BahnTyp[2];
			STRUDAT.Strukturen.PUNKT3D P0 = new STRUDAT.Strukturen.PUNKT3D();
			STRUDAT.Strukturen.PUNKT3D P1 = new STRUDAT.Strukturen.PUNKT3D();
			STRUDAT.Strukturen.PUNKT3D P2 = new STRUDAT.Strukturen.PUNKT3D();
			STRUDAT.Strukturen.TECHNOLOGIE TK = new STRUDAT.Strukturen.TECHNOLOGIE();
			// Only the per-line layout call uses this writer. It is closed after every line has
			// been processed.
			System.IO.MemoryStream MemStr = new System.IO.MemoryStream();
			StreamWriter StrWr = new StreamWriter(MemStr);
			// Paired with Transformation_Zuruecksetzen at the end of the method. The method has no
			// early return, so the two always run together.
			Transformation_Setzen(EbeneNr);
			if (!TempFlag)
			{
				KT = DAT.A.CAD_Daten[DAT.A.FileNr][ObjektNummer].GravurText;
				BT = DAT.A.CAD_Daten[DAT.A.FileNr][ObjektNummer].KreisBogen;
				ZField = (float) DAT.A.CAD_Daten[DAT.A.FileNr][ObjektNummer].Technologie.Tiefe;
			}
			else
			{
				KT = frmMaster.CAD_Daten_Temp[ObjektNummer].GravurText;
				BT = frmMaster.CAD_Daten_Temp[ObjektNummer].KreisBogen;
				ZField = (float) frmMaster.CAD_Daten_Temp[ObjektNummer].Technologie.Tiefe;
			}
			m = KT.MirrorFlag;
			// The three arc points are read from the arc selected above, so TempFlag selects the
			// temporary array for them as well as for text, arc and depth.
			P0.X = BT.Startpunkt.X;
			P0.Y = BT.Startpunkt.Y;
			P1.X = BT.Endpunkt.X;
			P1.Y = BT.Endpunkt.Y;
			P2.X = BT.M.X;
			P2.Y = BT.M.Y;
			X = P0.X;
			Y_P0 = P0.Y;
			// A little more than the full circumference (1.1 × 2πr), so a line is allowed to run
			// about once around the arc before wrapping. Example: radius 10 gives 10 × 2.2 × π ≈
			// 69.1.
			RLS = BT.Radius * 2.2 * Math.PI;
			Text = KT.Text;
			// Counter texts are rendered with the special number, the simulation sequence number,
			// or the next counter value. Example: Zaehlerstand 41 and Schrittweite 1 pass 42 to
			// ConvertText.
			if (KT.GravurtextMitZaehler && KT.ZahlenfolgeAktiv)
			{
				string Vorlage;
				Vorlage = Text;
				if (KT.Sondergravur)
				{
					Text = ConvertText(Vorlage, KT.Sonderzahl);
				}
				else if (DAT.A.SimulationRun)
				{
					Text = ConvertText(Vorlage, KT.FolgeNumSim);
				}
				else
				{
					Text = ConvertText(Vorlage, KT.Zaehlerstand + KT.Schrittweite);
				}
			}
			// The margin is set before the RTF is loaded, so the box wraps the text into lines no
			// longer than RLS.
			DAT.A.rtbTemp.RightMargin = (int) (KOSY_UTILS.FontHandling.RtfMilliMeterToPixelReal(RLS, DAT.A.rtbTemp));
			DAT.A.rtbTemp.Rtf = Text;
			// SelAlignment 1 aligns right, 2 centres, and any other value aligns left.
			if (KT.SelAlignment == 1)
			{
				DAT.A.rtbTemp.SelectionAlignment = HorizontalAlignment.Right;
			}
			else if (KT.SelAlignment == 2)
			{
				DAT.A.rtbTemp.SelectionAlignment = HorizontalAlignment.Center;
			}
			else
			{
				DAT.A.rtbTemp.SelectionAlignment = HorizontalAlignment.Left;
			}
			// EM_GETLINECOUNT returns the number of lines, so AnzLn is the index of the last line
			// and the loop below runs inclusively.
			AnzLn = DllImport.DLL_Import.SendMessage(DAT.A.rtbTemp.Handle, DllImport.cAPI.EM_GETLINECOUNT, 0, 0) - 1;
			int ZLi;
			for (ZLi = 0; ZLi <= AnzLn; ZLi++)
			{
				// Tests the stored KT.Text, not the counter-converted Text. With no text, only the
				// arc's defining points are shown.
				if (KT.Text.Length <= 0)
				{

					if (DAT.A.RunsWin10)
					{
						OpenGL.glPointSize(2.5F);
					}
					else
					{
						OpenGL.glPointSize(5F);
						OpenGL.glEnable(OpenGL.GL_POINT_SMOOTH);
					}
					OpenGL.glEnable(OpenGL.GL_BLEND);
					OpenGL.glBlendFunc(OpenGL.GL_SRC_ALPHA, OpenGL.GL_ONE_MINUS_SRC_ALPHA);
					OpenGL.glBegin(OpenGL.GL_POINTS);
					// Each point is drawn only once its readiness flag in frmMaster.CADValTemp is
					// set.
					if (frmMaster.CADValTemp.P1Ready)
						OpenGL.glVertex3f((float) P0.X, (float) P0.Y, 0F);
					if (frmMaster.CADValTemp.P2Ready)
						OpenGL.glVertex3f((float) P1.X, (float) P1.Y, 0F);
					if (frmMaster.CADValTemp.MReady)
						OpenGL.glVertex3f((float) P2.X, (float) P2.Y, 0F);
					OpenGL.glEnd();
					if (!DAT.A.RunsWin10)
						OpenGL.glDisable(OpenGL.GL_POINT_SMOOTH);
					OpenGL.glDisable(OpenGL.GL_BLEND);
					// Leaves the loop after the first pass. Because j is still 0, GLBahn is
					// trimmed to zero and the contour passes below draw nothing.
					break;
				}
				else
				{
					// X, Y_P0 and the arc's end angle (passed as Y) are the same for every line.
					// XAlt, kk and i carry over from one line to the next through ref.
					Y = BT.Endwinkel;
					X = P0.X;
					m = 0;
					OK_Flag = true;
					// NeueLinie comes back holding this line's segments. They are appended to
					// GLBahn.
					CM_M.CAM.RtfDrawSingleLine_GravAmBogen(DAT.A.rtbTemp, ZLi, X, Y_P0, ref XAlt, Y, m, ref NeueLinie, ref kk, TK, BT, KT, OK_Flag, StrWr, RestLaufStr, ref i);
					for (ii = 0; ii < NeueLinie.Length; ii++)
					{
						// Resizing only when j reaches the length keeps every existing entry and
						// adds 50 free slots.
						if (j >= GLBahn.Length)
							System.Array.Resize(ref GLBahn, j + 50);
						GLBahn[j] = NeueLinie[ii];
						j++;
					}
				}

			}
			System.Array.Resize(ref GLBahn, j);
			bool L;
			L = true;
			// Neighbouring segments with equal KonNr and IDNr belong to one contour and form one
			// GL_LINE_STRIP. Each strip opens at its first segment. When the contour
			// changes, the current segment's start and end are emitted and the strip closes. A last
			// segment that no strip took in (or a lone one) is drawn after the loop.
			for (ii = 0; ii < GLBahn.Length - 1; ii++)
			{
				// Example with contour keys A, A, B. At ii=0, A0 opens a strip and emits its
				// start. At ii=1, A1 differs from B, so A1's start and end are emitted and the
				// strip closes. B2 is drawn alone after the loop.
				if ((GLBahn[ii].TeilBahn.KonNr == GLBahn[ii + 1].TeilBahn.KonNr) && (GLBahn[ii].TeilBahn.IDNr == GLBahn[ii + 1].TeilBahn.IDNr))
				{
					if (L)
					{
						OpenGL.glBegin(OpenGL.GL_LINE_STRIP);
						L = false;
					}
					OpenGL.glVertex3f((float) GLBahn[ii].TeilBahn.XA, (float) GLBahn[ii].TeilBahn.YA, 0F);
					// The pair ii, ii+1 is the last one, so the final segment's start and end
					// close the strip. L stays false, so the after-loop block does not draw it
					// again.
					if (ii == GLBahn.Length - 2)
					{
						OpenGL.glVertex3f((float) GLBahn[ii + 1].TeilBahn.XA, (float) GLBahn[ii + 1].TeilBahn.YA, 0F);
						OpenGL.glVertex3f((float) GLBahn[ii + 1].TeilBahn.XE, (float) GLBahn[ii + 1].TeilBahn.YE, 0F);
						OpenGL.glEnd();
					}
				}
				else
				{
					if (L)
						OpenGL.glBegin(OpenGL.GL_LINE_STRIP);
					OpenGL.glVertex3f((float) GLBahn[ii].TeilBahn.XA, (float) GLBahn[ii].TeilBahn.YA, 0F);
					OpenGL.glVertex3f((float) GLBahn[ii].TeilBahn.XE, (float) GLBahn[ii].TeilBahn.YE, 0F);
					OpenGL.glEnd();
					L = true;
				}
			}
			// Inner segments contribute only their start point. The strip therefore follows the
			// path only where each segment ends at the next one's start.
			if (L && GLBahn.Length > 0)
			{
				OpenGL.glBegin(OpenGL.GL_LINE_STRIP);
				OpenGL.glVertex3f((float) GLBahn[GLBahn.Length - 1].TeilBahn.XA, (float) GLBahn[GLBahn.Length - 1].TeilBahn.YA, 0F);
				OpenGL.glVertex3f((float) GLBahn[GLBahn.Length - 1].TeilBahn.XE, (float) GLBahn[GLBahn.Length - 1].TeilBahn.YE, 0F);
				OpenGL.glEnd();
			}
			// The contour is repeated at the engraving depth only when neither machined-workpiece
			// view is checked. The grouping rules are the same as above.
			if (!(myMaster.mnuAnsichtWerkstueckBearbeitet.Checked || myMaster.mnuAnsichtWerkstueckBearbeitetFin.Checked))
			{
				L = true;
				for (ii = 0; ii < GLBahn.Length - 1; ii++)
				{
					if ((GLBahn[ii].TeilBahn.KonNr == GLBahn[ii + 1].TeilBahn.KonNr) && (GLBahn[ii].TeilBahn.IDNr == GLBahn[ii + 1].TeilBahn.IDNr))
					{
						if (L)
						{
							OpenGL.glBegin(OpenGL.GL_LINE_STRIP);
							L = false;
						}
						// Every vertex gets z = -Tiefe. Example: a depth of 0.5 places this copy
						// at z = -0.5, below the surface copy at z = 0.
						OpenGL.glVertex3f((float) GLBahn[ii].TeilBahn.XA, (float) GLBahn[ii].TeilBahn.YA, (float) (0f - ZField));
						if (ii == GLBahn.Length - 2)
						{
							OpenGL.glVertex3f((float) GLBahn[ii + 1].TeilBahn.XA, (float) GLBahn[ii + 1].TeilBahn.YA, (float) (0f - ZField));
							OpenGL.glVertex3f((float) GLBahn[ii + 1].TeilBahn.XE, (float) GLBahn[ii + 1].TeilBahn.YE, (float) (0f - ZField));
							OpenGL.glEnd();
						}
					}
					else
					{
						if (L)
							OpenGL.glBegin(OpenGL.GL_LINE_STRIP);
						OpenGL.glVertex3f((float) GLBahn[ii].TeilBahn.XA, (float) GLBahn[ii].TeilBahn.YA, (float) (0f - ZField));
						OpenGL.glVertex3f((float) GLBahn[ii].TeilBahn.XE, (float) GLBahn[ii].TeilBahn.YE, (float) (0f - ZField));
						OpenGL.glEnd();
						L = true;
					}
				}
				if (L && GLBahn.Length > 0)
				{
					OpenGL.glBegin(OpenGL.GL_LINE_STRIP);
					OpenGL.glVertex3f((float) GLBahn[GLBahn.Length - 1].TeilBahn.XA, (float) GLBahn[GLBahn.Length - 1].TeilBahn.YA, (float) (0f - ZField));
					OpenGL.glVertex3f((float) GLBahn[GLBahn.Length - 1].TeilBahn.XE, (float) GLBahn[GLBahn.Length - 1].TeilBahn.YE, (float) (0f - ZField));
					OpenGL.glEnd();
				}
			}
			// Clears the shared rich text box so the next user starts empty. The writer and stream
			// are released only after all lines are done.
			DAT.A.rtbTemp.Rtf =  "";
			StrWr.Close();
			MemStr.Close();
			// Stored objects add their start and end points to the file's snap list. Each entry is
			// written at FangPunkteNr, after IncFang_Punkte is called with that index, and the
			// counter is then advanced. Visibility follows the object.
			if (ObjektNummer > 0 & TempFlag == false)
			{
				//Fangpunkte
				frmMaster.IncFang_Punkte(ref frmMaster.Fang_Punkte[DAT.A.FileNr], DAT.A.File_Data[DAT.A.FileNr].FangPunkteNr);
				frmMaster.Fang_Punkte[DAT.A.FileNr][DAT.A.File_Data[DAT.A.FileNr].FangPunkteNr].KP = DAT.A.CAD_Daten[DAT.A.FileNr][ObjektNummer].KreisBogen.Startpunkt;
				frmMaster.Fang_Punkte[DAT.A.FileNr][DAT.A.File_Data[DAT.A.FileNr].FangPunkteNr].Typ_Punkt = 0;
				frmMaster.Fang_Punkte[DAT.A.FileNr][DAT.A.File_Data[DAT.A.FileNr].FangPunkteNr].ObjektNummer = ObjektNummer;
				frmMaster.Fang_Punkte[DAT.A.FileNr][DAT.A.File_Data[DAT.A.FileNr].FangPunkteNr].Visible = DAT.A.CAD_Daten[DAT.A.FileNr][ObjektNummer].Visible;
				DAT.A.File_Data[DAT.A.FileNr].FangPunkteNr = DAT.A.File_Data[DAT.A.FileNr].FangPunkteNr + 1;

				frmMaster.IncFang_Punkte(ref frmMaster.Fang_Punkte[DAT.A.FileNr], DAT.A.File_Data[DAT.A.FileNr].FangPunkteNr);
				frmMaster.Fang_Punkte[DAT.A.FileNr][DAT.A.File_Data[DAT.A.FileNr].FangPunkteNr].KP = DAT.A.CAD_Daten[DAT.A.FileNr][ObjektNummer].KreisBogen.Endpunkt;
				frmMaster.Fang_Punkte[DAT.A.FileNr][DAT.A.File_Data[DAT.A.FileNr].FangPunkteNr].Typ_Punkt = 0;
				frmMaster.Fang_Punkte[DAT.A.FileNr][DAT.A.File_Data[DAT.A.FileNr].FangPunkteNr].ObjektNummer = ObjektNummer;
				frmMaster.Fang_Punkte[DAT.A.FileNr][DAT.A.File_Data[DAT.A.FileNr].FangPunkteNr].Visible = DAT.A.CAD_Daten[DAT.A.FileNr][ObjektNummer].Visible;
				DAT.A.File_Data[DAT.A.FileNr].FangPunkteNr = DAT.A.File_Data[DAT.A.FileNr].FangPunkteNr + 1;

				// IncFang_Punkte runs for the centre slot even when the centre is skipped below.
				// In that case FangPunkteNr is not advanced, so the next snap point written goes
				// into that slot.
				frmMaster.IncFang_Punkte(ref frmMaster.Fang_Punkte[DAT.A.FileNr], DAT.A.File_Data[DAT.A.FileNr].FangPunkteNr);
				// While any trim or extend button is checked, the arc centre is not offered as a
				// snap point.
				if (! (myMaster.btnTrimmen.Checked | myMaster.btnTrimmen2Zeichnungsteile.Checked | myMaster.btnTrimmenVerlaengern.Checked | myMaster.btnVerlaengern.Checked | myMaster.btnVerlaengern2Zeichnungsteile.Checked))
				{
					frmMaster.Fang_Punkte[DAT.A.FileNr][DAT.A.File_Data[DAT.A.FileNr].FangPunkteNr].KP = DAT.A.CAD_Daten[DAT.A.FileNr][ObjektNummer].KreisBogen.M;
					frmMaster.Fang_Punkte[DAT.A.FileNr][DAT.A.File_Data[DAT.A.FileNr].FangPunkteNr].Typ_Punkt = 0;
					frmMaster.Fang_Punkte[DAT.A.FileNr][DAT.A.File_Data[DAT.A.FileNr].FangPunkteNr].ObjektNummer = ObjektNummer;
					frmMaster.Fang_Punkte[DAT.A.FileNr][DAT.A.File_Data[DAT.A.FileNr].FangPunkteNr].Visible = DAT.A.CAD_Daten[DAT.A.FileNr][ObjektNummer].Visible;
					DAT.A.File_Data[DAT.A.FileNr].FangPunkteNr = DAT.A.File_Data[DAT.A.FileNr].FangPunkteNr + 1;
				}
			}
			else if (ObjektNummer == 0 & TempFlag == false)
			{
				//Fangpunkte
				frmMaster.IncFang_Punkte(ref frmMaster.Fang_PunkteTemp[DAT.A.FileNr], DAT.A.File_Data[DAT.A.FileNr].FangPunkteNrTemp);
				// Object 0 fills the separate temporary snap list and counter instead. Its points
				// are always visible, and the centre is added regardless of the trim and extend
				// buttons.
				frmMaster.Fang_PunkteTemp[DAT.A.FileNr][DAT.A.File_Data[DAT.A.FileNr].FangPunkteNrTemp].KP = DAT.A.CAD_Daten[DAT.A.FileNr][ObjektNummer].KreisBogen.Startpunkt;
				frmMaster.Fang_PunkteTemp[DAT.A.FileNr][DAT.A.File_Data[DAT.A.FileNr].FangPunkteNrTemp].Typ_Punkt = 0;
				frmMaster.Fang_PunkteTemp[DAT.A.FileNr][DAT.A.File_Data[DAT.A.FileNr].FangPunkteNrTemp].ObjektNummer = ObjektNummer;
				frmMaster.Fang_PunkteTemp[DAT.A.FileNr][DAT.A.File_Data[DAT.A.FileNr].FangPunkteNrTemp].Visible = true;
				DAT.A.File_Data[DAT.A.FileNr].FangPunkteNrTemp = DAT.A.File_Data[DAT.A.FileNr].FangPunkteNrTemp + 1;

				frmMaster.IncFang_Punkte(ref frmMaster.Fang_PunkteTemp[DAT.A.FileNr], DAT.A.File_Data[DAT.A.FileNr].FangPunkteNrTemp);
				frmMaster.Fang_PunkteTemp[DAT.A.FileNr][DAT.A.File_Data[DAT.A.FileNr].FangPunkteNrTemp].KP = DAT.A.CAD_Daten[DAT.A.FileNr][ObjektNummer].KreisBogen.Endpunkt;
				frmMaster.Fang_PunkteTemp[DAT.A.FileNr][DAT.A.File_Data[DAT.A.FileNr].FangPunkteNrTemp].Typ_Punkt = 0;
				frmMaster.Fang_PunkteTemp[DAT.A.FileNr][DAT.A.File_Data[DAT.A.FileNr].FangPunkteNrTemp].ObjektNummer = ObjektNummer;
				frmMaster.Fang_PunkteTemp[DAT.A.FileNr][DAT.A.File_Data[DAT.A.FileNr].FangPunkteNrTemp].Visible = true;
				DAT.A.File_Data[DAT.A.FileNr].FangPunkteNrTemp = DAT.A.File_Data[DAT.A.FileNr].FangPunkteNrTemp + 1;

				frmMaster.IncFang_Punkte(ref frmMaster.Fang_PunkteTemp[DAT.A.FileNr], DAT.A.File_Data[DAT.A.FileNr].FangPunkteNrTemp);
				frmMaster.Fang_PunkteTemp[DAT.A.FileNr][DAT.A.File_Data[DAT.A.FileNr].FangPunkteNrTemp].KP = DAT.A.CAD_Daten[DAT.A.FileNr][ObjektNummer].KreisBogen.M;
				frmMaster.Fang_PunkteTemp[DAT.A.FileNr][DAT.A.File_Data[DAT.A.FileNr].FangPunkteNrTemp].Typ_Punkt = 0;
				frmMaster.Fang_PunkteTemp[DAT.A.FileNr][DAT.A.File_Data[DAT.A.FileNr].FangPunkteNrTemp].ObjektNummer = ObjektNummer;
				frmMaster.Fang_PunkteTemp[DAT.A.FileNr][DAT.A.File_Data[DAT.A.FileNr].FangPunkteNrTemp].Visible = true;
				DAT.A.File_Data[DAT.A.FileNr].FangPunkteNrTemp = DAT.A.File_Data[DAT.A.FileNr].FangPunkteNrTemp + 1;
			}
			// Undoes the layer transformation set at the start, so later drawing starts from the
			// unchanged matrix.
			Transformation_Zuruecksetzen(EbeneNr);
		}


		/// <summary>
		/// The point is drawn at z = 0 in the plane of layer EbeneNr. The matrix changes made here
		/// are undone by explicit inverse operations, not by a matrix stack.
		/// </summary>
		public void TempPunktDraw(double P1X, double P1Y, int EbeneNr)
		{

			#region "Transformation, falls 4x-Betrieb"
			// In Betriebsmode 3, 4 or 15 the point is drawn without any plane transformation.
			if (!(DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 3 | DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 4 | DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 15))
			{
				// Layer 3 moves the origin to X_max and turns the XY plane by 90° about X and then
				// 90° about Y. Layers 2, 4, 5 and 6 use the rotations and translations below.
				if (EbeneNr == 3)
				{
					OpenGL.glTranslatef((float) DAT.A.Werkstueckabmessungen[DAT.A.FileNr].X_max, 0f, 0f);
					OpenGL.glRotatef(90f, 1f, 0f, 0f);
					OpenGL.glRotatef(90f, 0f, 1f, 0f);
				}
				else if (EbeneNr == 4)
				{
					OpenGL.glRotatef(90f, 1f, 0f, 0f);
					OpenGL.glRotatef(- 90f, 0f, 1f, 0f);
				}
				else if (EbeneNr == 2)
				{
					OpenGL.glRotatef(90f, 1f, 0f, 0f);
				}
				else if (EbeneNr == 1)
				{
					// In modes 11 and 16 with a stock height, layer 1 is raised onto the stock.
					// Example: Z_max 10, Z_min 0 and StockSize.Z 14 give 10 + (14 − 10) / 2 = 12.
					// When the 1073741824 bit of Stege is set, it is raised to StockSize.Z
					// instead.
					if ((DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 11 || DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 16) && frmMaster.EasyRunSTL[DAT.A.FileNr].StockSize.Z > 0)
					{
						if ((frmMaster.EasyRunSTL[DAT.A.FileNr].Stege & 1073741824) == 0)
						{
							OpenGL.glTranslatef(0f, 0f, (float) (DAT.A.Werkstueckabmessungen[DAT.A.FileNr].Z_max + (frmMaster.EasyRunSTL[DAT.A.FileNr].StockSize.Z - (DAT.A.Werkstueckabmessungen[DAT.A.FileNr].Z_max - DAT.A.Werkstueckabmessungen[DAT.A.FileNr].Z_min)) / 2.0));
						}
						else
						{
							OpenGL.glTranslatef(0f, 0f, (float) frmMaster.EasyRunSTL[DAT.A.FileNr].StockSize.Z);
						}
					}
					else
					{
						OpenGL.glTranslatef(0f, 0f, (float) DAT.A.Werkstueckabmessungen[DAT.A.FileNr].Z_max);
					}
				}
				else if (EbeneNr == 6)
				{
					OpenGL.glRotatef(- 180f, 1f, 0f, 0f);
				}
				else if (EbeneNr == 5)
				{
					OpenGL.glTranslatef(0f, (float) DAT.A.Werkstueckabmessungen[DAT.A.FileNr].Y_max, 0f);
					OpenGL.glRotatef(-180f, 0f, 0f, 1f);
					OpenGL.glRotatef(90f, 1f, 0f, 0f);
				}
			}
			#endregion

			// The same point style as the arc points above: 2.5 px on Windows 10, otherwise 5 px
			// with smoothing, which is switched off again afterwards.
			if (DAT.A.RunsWin10)
			{
				OpenGL.glPointSize(2.5F);
			}
			else
			{
				OpenGL.glPointSize(5F);
				OpenGL.glEnable(OpenGL.GL_POINT_SMOOTH);
			}
			OpenGL.glEnable(OpenGL.GL_BLEND);
			OpenGL.glBlendFunc(OpenGL.GL_SRC_ALPHA, OpenGL.GL_ONE_MINUS_SRC_ALPHA);
			OpenGL.glBegin(OpenGL.GL_POINTS);
			OpenGL.glVertex3f((float) P1X, (float) P1Y, 0F);
			OpenGL.glEnd();
			if (!DAT.A.RunsWin10)
				OpenGL.glDisable(OpenGL.GL_POINT_SMOOTH);
			OpenGL.glDisable(OpenGL.GL_BLEND);

			#region "Transformation, falls 4x-Betrieb"
			// Applies the inverse of each step above in reverse order with negated angles and
			// offsets. Any change to the setup block needs the matching change here, or later
			// drawing stays shifted.
			if (!(DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 3 | DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 4 | DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 15))
			{
				if (EbeneNr == 3)
				{
					OpenGL.glRotatef(-90f, 0f, 1f, 0f);
					OpenGL.glRotatef(-90f, 1f, 0f, 0f);
					OpenGL.glTranslatef(-(float) DAT.A.Werkstueckabmessungen[DAT.A.FileNr].X_max, 0f, 0f);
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
					if ((DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 11 || DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 16) && frmMaster.EasyRunSTL[DAT.A.FileNr].StockSize.Z > 0)
					{
						if ((frmMaster.EasyRunSTL[DAT.A.FileNr].Stege & 1073741824) == 0)
						{
							OpenGL.glTranslatef(0f, 0f, -(float) (DAT.A.Werkstueckabmessungen[DAT.A.FileNr].Z_max + (frmMaster.EasyRunSTL[DAT.A.FileNr].StockSize.Z - (DAT.A.Werkstueckabmessungen[DAT.A.FileNr].Z_max - DAT.A.Werkstueckabmessungen[DAT.A.FileNr].Z_min)) / 2.0));
						}
						else
						{
							OpenGL.glTranslatef(0f, 0f, -(float) frmMaster.EasyRunSTL[DAT.A.FileNr].StockSize.Z);
						}
					}
					else
					{
						OpenGL.glTranslatef(0f, 0f, -(float) DAT.A.Werkstueckabmessungen[DAT.A.FileNr].Z_max);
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
					OpenGL.glTranslatef(0f, -(float) DAT.A.Werkstueckabmessungen[DAT.A.FileNr].Y_max, 0f);
				}
			}
			#endregion

			// Repaints the panel immediately so the point becomes visible.
			myMaster.OpenGLPanel.Refresh();
		}



	}
}
