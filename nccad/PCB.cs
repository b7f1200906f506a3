/*
 * Converts CAD drawing objects into printed-circuit conductor outlines, then traces closed
 * contours from the resulting line set. CreateOutlines widens each line, polyline, pad and pad
 * list of the PCB groups listed from index 1 of DAT.A.GruppePCB into boundary segments: two offset
 * sides per stroke and a regular octagon per pad. It appends them as single lines to the group
 * named at index 0. CreatePCBOutlines takes the lines, polylines and rectangles of that index-0
 * group on the active plane, clears the source objects and copies their edges into an OutLineTyp
 * array rounded to five decimals. It then walks from the leftmost start point along the nearest
 * forward junctions, ranking turns by direction, and writes back as lines only the walks that
 * return to their first junction. Both public methods save undo state first, append through
 * PCBCreateGerade into DAT.A.CAD_Daten from index 1 on, and call CADTreeFill to refresh the tree
 * view.
 */
using MAGL;
using System;
using System.Linq;
using System.Windows.Forms;

namespace nccad
{
	class PCB
	{
		// Das Array für Leiterbahnen wird stückweise vergrößert. Diese Konstante ist die Stückgrösse
		private const int AddOutLines = 1024;
		// einen Wert auf 5 Nachkommastellen runden = 1 Millimiro
		// PCBRound(1234.123456789) = 1234.12346
		private static double PCBRoundToMicro(double Value)
		{
			// AwayFromZero sends exact halves away from zero instead of to the even digit. The
			// exact equality tests in this class compare values passed through this method, so
			// both sides of a comparison must be rounded the same way.
			return System.Math.Round(Value, 5, MidpointRounding.AwayFromZero);
		}
		// Einen linearen Schnittpunkt rechnen.
		private static void CalcPCBSchnittpunkt(out double XNeu, out double YNeu,
												double XA1, double YA1, double XE1, double YE1,
												double XA2, double YA2, double XE2, double YE2,
												out bool OK)
		{
			// Intersects the two infinite lines through A1–E1 and A2–E2, not the segments, so the
			// point may lie outside both; CheckPCBLines checks that afterwards with
			// CheckInPCBLine. When both lines are vertical or their slopes are equal (parallel or
			// collinear), OK is false and the outputs stay 0.
			XNeu = 0.0;
			YNeu = 0.0;
			OK = true;
			double X1, Y1, X2, Y2;
			double m1, m2;
			double A1, A2;
			double x;

			// The direction differences are rounded first, so a nearly vertical line whose rounded
			// X difference is 0 takes the vertical branch instead of dividing by a tiny number.
			X1 = PCBRoundToMicro(XE1 - XA1);
			Y1 = PCBRoundToMicro(YE1 - YA1);
			X2 = PCBRoundToMicro(XE2 - XA2);
			Y2 = PCBRoundToMicro(YE2 - YA2);

			if (X1 == 0.0)
			{
				if (X2 == 0.0)
				{
					OK = false;
				}
				else
				{
					// The first line is vertical, so X is fixed at XA1 and Y comes from the second
					// line's slope; XNeu is not rounded in this branch or the next one.
					XNeu = XA1;
					m2 = Y2 / X2;
					YNeu = PCBRoundToMicro(m2 * (XNeu - XA2) + YA2);
				}
			}
			else if (X2 == 0.0)
			{
				XNeu = XA2;
				m1 = Y1 / X1;
				YNeu = PCBRoundToMicro(m1 * (XNeu - XA1) + YA1);
			}
			else
			{
				m1 = Y1 / X1;
				m2 = Y2 / X2;
				// The slopes are compared exactly; equal slopes mean the lines never meet in a
				// single point.
				if (m1 != m2)
				{
					// Each line is written as y = m·x + A, and equating the two gives x = (A2 −
					// A1)/(m1 − m2). Example: (0,0)-(2,2) gives m1 1 and A1 0; (0,2)-(2,0) gives
					// m2 −1 and A2 2; so x = 2/2 = 1 and y = 1.
					A1 = YA1 - XA1 * m1;
					A2 = YA2 - XA2 * m2;
					x = (A2 - A1) / (m1 - m2);
					XNeu = PCBRoundToMicro(x);
					YNeu = PCBRoundToMicro(m1 * x + A1);
				}
				else
				{
					OK = false;
				}
			}
		}
		// Zwei Winkel bis 2 Pi zusammenrechnen, wenn > 2 Pi dann um 2 Pi kleiner
		private static double AddWinkelRad(double Winkel1, double Winkel2)
		{
			double Result;
			double pi2 = 2.0 * Math.PI;
			// There is only one correction in each direction. Inputs within [0, 2π) give a result
			// in [0, 2π): for example, 3π/2 + π/2 = 2π becomes 0. A sum of 4π or more would stay
			// at or above 2π.
			Result = Winkel1 + Winkel2;
			if (Result >= pi2)
				Result -= pi2;
			if (Result < 0.0)
				Result += pi2;
			return Result;
		}
		// Berechnen der 8 Leiterbahnen einer PAD.
		// PAD -> \_\_ /__/_/
		// XCenter, YCenter: Mittelpunkt der PAD
		// Pad: Structur PAD mit der Angabe der Dimensionen
		// Liefert 8 Leiterbahnen, die ein Achteck um den Mittelpunkt bilden
		struct OutLineTyp
		{
			/// <summary>
			/// Set by DeletePCBLines. FindFirstPCBLine and the candidate search in ScanPCBOutLines
			/// skip lines with this flag.
			/// </summary>
			public bool Deleted;
			/// <summary>
			/// 0 for a fresh line. ScanPCBOutLines sets −1 on every line its current walk uses, and
			/// DeletePCBLines turns any non-zero value into Deleted.
			/// </summary>
			public int WFlag;
			/// <summary>
			/// Direction code from GetPCBDirection: 1–8, or −1 for zero length. Connecting segments
			/// written by ScanPCBOutLines get 0.
			/// </summary>
			public int PCBDir;
			public double XStart;
			public double YStart;
			public double XEnd;
			public double YEnd;
		}
		private static OutLineTyp[] CreatePad(double XCenter, double YCenter, STRUDAT.Strukturen.PADTYP Pad)
		{
			double Zoom, Size, l, al;
			double x1, y1, x2, y2;
			OutLineTyp[] OutLines = new OutLineTyp[8];

			// Pad sizes are multiplied by 1/DAT.A.Masstab, so the octagon is scaled to the
			// drawing; Masstab must not be 0.
			Zoom = 1.0 / DAT.A.Masstab;
			// A regular octagon with flat-to-flat width PSize has side PSize/(1+√2). al is half
			// that width (centre to each flat) and l is half a side. Example: PSize 2.41421 with
			// Masstab 1 gives side 1, l 0.5 and al about 1.2071.
			Size = Pad.PSize / (1 + Math.Sqrt(2.0));
			al = Pad.PSize / 2.0 * Zoom;
			l = Size / 2.0 * Zoom;

			// The eight segments are chained: each starts where the previous one ends, and the
			// last ends at the first start (XCenter − l, YCenter + al), so the outline is closed.
			// The order is the top flat from left to right, the upper right diagonal, the right
			// flat downward, then on around the bottom and the left side.
			x1 = XCenter - l;
			y1 = YCenter + al;
			x2 = XCenter + l;
			y2 = y1;
			OutLines[0].XStart = x1;
			OutLines[0].YStart = y1;
			OutLines[0].XEnd = x2;
			OutLines[0].YEnd = y2;

			x1 = x2;
			y1 = y2;
			x2 = XCenter + al;
			y2 = YCenter + l;
			OutLines[1].XStart = x1;
			OutLines[1].YStart = y1;
			OutLines[1].XEnd = x2;
			OutLines[1].YEnd = y2;

			x1 = x2;
			y1 = y2;
			x2 = XCenter + al;
			y2 = YCenter - l;
			OutLines[2].XStart = x1;
			OutLines[2].YStart = y1;
			OutLines[2].XEnd = x2;
			OutLines[2].YEnd = y2;

			x1 = x2;
			y1 = y2;
			x2 = XCenter + l;
			y2 = YCenter - al;
			OutLines[3].XStart = x1;
			OutLines[3].YStart = y1;
			OutLines[3].XEnd = x2;
			OutLines[3].YEnd = y2;

			x1 = x2;
			y1 = y2;
			x2 = XCenter - l;
			y2 = YCenter - al;
			OutLines[4].XStart = x1;
			OutLines[4].YStart = y1;
			OutLines[4].XEnd = x2;
			OutLines[4].YEnd = y2;

			x1 = x2;
			y1 = y2;
			x2 = XCenter - al;
			y2 = YCenter - l;
			OutLines[5].XStart = x1;
			OutLines[5].YStart = y1;
			OutLines[5].XEnd = x2;
			OutLines[5].YEnd = y2;

			x1 = x2;
			y1 = y2;
			x2 = XCenter - al;
			y2 = YCenter + l;
			OutLines[6].XStart = x1;
			OutLines[6].YStart = y1;
			OutLines[6].XEnd = x2;
			OutLines[6].YEnd = y2;

			x1 = x2;
			y1 = y2;
			x2 = XCenter - l;
			y2 = YCenter + al;
			OutLines[7].XStart = x1;
			OutLines[7].YStart = y1;
			OutLines[7].XEnd = x2;
			OutLines[7].YEnd = y2;

			return OutLines;
		}
		// Erstellen einer rechteckigen Leiterbahn zwischen zwei Punkten.
		private static OutLineTyp[] CreateBahn(double XStart, double YStart, double XEnd,
			double YEnd, STRUDAT.Strukturen.PADTYP Pad)
		{
			double Winkel, x, y, r;
			OutLineTyp[] OutLines = new OutLineTyp[2];

			r = 1.0 / DAT.A.Masstab;

			// y first holds half the conductor width BSize. The offset (x, y) then has that length
			// scaled by 1/Masstab, at the angle DrehWink gives for the start-to-end vector plus a
			// quarter turn.
			y = Pad.BSize / 2.0;
			Winkel = AddWinkelRad(TrigonometrieGeometrie.DrehWink(XEnd - XStart,
			    YEnd - YStart), Math.PI / 2.0);
			x = Math.Cos(Winkel) * y * r;
			y = Math.Sin(Winkel) * y * r;

			// The first side runs start→end shifted by +offset and the second runs end→start
			// shifted by −offset, so both sides follow one rotational sense around the strip. The
			// short ends at start and end are not produced. Example: BSize 2 with Masstab 1 puts
			// the sides 1 unit either side of the centre line.
			OutLines[0].XStart = XStart + x;
			OutLines[0].YStart = YStart + y;
			OutLines[0].XEnd = XEnd + x;
			OutLines[0].YEnd = YEnd + y;

			OutLines[1].XStart = XEnd - x;
			OutLines[1].YStart = YEnd - y;
			OutLines[1].XEnd = XStart - x;
			OutLines[1].YEnd = YStart - y;

			return OutLines;
		}
		// Erzeuge Leiterbahnen für eine PolyLinie, PolyPolyLine gibt es so nicht.
		// Der variable Leiterbahnabstand kann bei Stumpfwinkeligen Ecken sehr klein werden,
		// das verzerrt die Leiterbahn, bei sehr kleinen Winkeln wird das Array zu groß
		// und die Interpretation zu langsam daher nicht möglich.
		private static OutLineTyp[] CreatePolyBahn(STRUDAT.Strukturen.POLYLINE Polygon, STRUDAT.Strukturen.PADTYP Pad)
		{
			double wr = Math.PI / 2.0;
			OutLineTyp[] OutLines;
			double Winkel, x, y, r, p;
			double XS, YS, XE, YE;
			int i, n;
			double XT1, YT1, XT2, YT2;
			double XNeu, YNeu;
			bool OK;

			// A polyline of two points (LastIndex 1) is a single straight stroke. At least two
			// points are needed, because Points[1] is read in every case.
			if (Polygon.LastIndex == 1)
				return CreateBahn(Polygon.Points[0].X, Polygon.Points[0].Y,
				                  Polygon.Points[1].X, Polygon.Points[1].Y, Pad);

			// Each polyline segment gives one output line per side, so LastIndex segments give
			// LastIndex·2 lines. Example: four points (LastIndex 3) fill six entries, three per
			// side.
			OutLines = new OutLineTyp[Polygon.LastIndex << 1];
			r = 1.0 / DAT.A.Masstab;

			y = Pad.BSize / 2.0;
			// p is the offset distance of each side from the centre line in drawing units.
			p = y * r;

			XS = Polygon.Points[0].X;
			YS = Polygon.Points[0].Y;
			XE = Polygon.Points[1].X;
			YE = Polygon.Points[1].Y;
			// The first segment, shifted to one side, becomes the pending line in XS..YE. Its end
			// is only fixed once the next segment is known.
			Winkel = AddWinkelRad(TrigonometrieGeometrie.DrehWink(XE - XS, YE - YS), wr);
			x = Math.Cos(Winkel) * p;
			y = Math.Sin(Winkel) * p;
			XS += x;
			YS += y;
			XE += x;
			YE += y;

			n = 0;
			// Forward pass: each next segment is shifted the same way, and the pending line is cut
			// where it meets the shifted next segment, so adjacent sides join in a mitred corner.
			// Example: at a right-angle corner with p 1, the meeting point lies 1 from both
			// original segments and √2 from the corner.
			for (i = 1; i < Polygon.LastIndex; i++)
			{
				XT1 = Polygon.Points[i].X;
				YT1 = Polygon.Points[i].Y;
				XT2 = Polygon.Points[i + 1].X;
				YT2 = Polygon.Points[i + 1].Y;
				Winkel = AddWinkelRad(TrigonometrieGeometrie.DrehWink(XT2 - XT1, YT2 - YT1), wr);
				x = Math.Cos(Winkel) * p;
				y = Math.Sin(Winkel) * p;
				XT1 += x;
				YT1 += y;
				XT2 += x;
				YT2 += y;

				CalcPCBSchnittpunkt(out XNeu, out YNeu, XS, YS, XE, YE, XT1, YT1, XT2, YT2, out OK);

				// For parallel neighbours (OK false), neither line is shortened or extended, and
				// each keeps its own shifted end point.
				if (OK)
				{
					XE = XNeu;
					YE = YNeu;
					XT1 = XE;
					YT1 = YE;
				}

				OutLines[n].XStart = XS;
				OutLines[n].YStart = YS;
				OutLines[n].XEnd = XE;
				OutLines[n].YEnd = YE;
				n++;

				XS = XT1;
				YS = YT1;
				XE = XT2;
				YE = YT2;
			}

			// The last pending line of the forward pass has no successor, so it keeps its shifted
			// end point.
			OutLines[n].XStart = XS;
			OutLines[n].YStart = YS;
			OutLines[n].XEnd = XE;
			OutLines[n].YEnd = YE;
			n++;

			// Backward pass: walking from the last point to the first reverses every direction, so
			// the same quarter-turn offset lands on the opposite side. This produces the second
			// side in reverse order.
			XS = Polygon.Points[Polygon.LastIndex].X;
			YS = Polygon.Points[Polygon.LastIndex].Y;
			XE = Polygon.Points[Polygon.LastIndex - 1].X;
			YE = Polygon.Points[Polygon.LastIndex - 1].Y;
			Winkel = AddWinkelRad(TrigonometrieGeometrie.DrehWink(XE - XS, YE - YS), wr);
			x = Math.Cos(Winkel) * p;
			y = Math.Sin(Winkel) * p;
			XS += x;
			YS += y;
			XE += x;
			YE += y;

			for (i = Polygon.LastIndex - 1; i > 0; i--)
			{
				XT1 = Polygon.Points[i].X;
				YT1 = Polygon.Points[i].Y;
				XT2 = Polygon.Points[i - 1].X;
				YT2 = Polygon.Points[i - 1].Y;
				Winkel = AddWinkelRad(TrigonometrieGeometrie.DrehWink(XT2 - XT1, YT2 - YT1), wr);
				x = Math.Cos(Winkel) * p;
				y = Math.Sin(Winkel) * p;
				XT1 += x;
				YT1 += y;
				XT2 += x;
				YT2 += y;

				CalcPCBSchnittpunkt(out XNeu, out YNeu, XS, YS, XE, YE, XT1, YT1, XT2, YT2, out OK);

				if (OK)
				{
					XE = XNeu;
					YE = YNeu;
					XT1 = XE;
					YT1 = YE;
				}

				OutLines[n].XStart = XS;
				OutLines[n].YStart = YS;
				OutLines[n].XEnd = XE;
				OutLines[n].YEnd = YE;
				n++;

				XS = XT1;
				YS = YT1;
				XE = XT2;
				YE = YT2;
			}

			// This fills the final entry, index LastIndex·2 − 1.
			OutLines[n].XStart = XS;
			OutLines[n].YStart = YS;
			OutLines[n].XEnd = XE;
			OutLines[n].YEnd = YE;

			return OutLines;
		}
		private static OutLineTyp[] CreatePadList(STRUDAT.Strukturen.POLYLINE PointArray, STRUDAT.Strukturen.PADTYP Pad)
		{
			int i, j, n;
			// Eight lines per point, (LastIndex+1)·8 in total, and each point's octagon occupies a
			// contiguous block of eight. Example: three points (LastIndex 2) give 24 lines, with
			// the second point at indices 8–15.
			OutLineTyp[] OutLines = new OutLineTyp[(PointArray.LastIndex + 1) << 3];
			OutLineTyp[] OutLinesPAD = new OutLineTyp[8];

			n = 0;
			for (i = 0; i <= PointArray.LastIndex; i++)
			{
				OutLinesPAD = CreatePad(PointArray.Points[i].X, PointArray.Points[i].Y, Pad);

				for (j = 0; j < 8; j++)
				{
					OutLines[n] = OutLinesPAD[j];
					n++;
				}
			}

			return OutLines;
		}
		// Array erzeugen für eine Leiterbahnführung
		private static void PCBCreateGerade(OutLineTyp Outline, int FileNr, int Gruppennummer, int EbeneNr)
		{
			STRUDAT.Strukturen.GERADE g1 = new STRUDAT.Strukturen.GERADE();

			g1.P1.X = Outline.XStart;
			g1.P1.Y = Outline.YStart;
			g1.P2.X = Outline.XEnd;
			g1.P2.Y = Outline.YEnd;
			// L is the Euclidean length and M the midpoint. Example: (0,0)-(3,4) gives L 5 and M
			// (1.5, 2).
			g1.L = Math.Sqrt((Outline.XStart - Outline.XEnd) * (Outline.XStart - Outline.XEnd) + (Outline.YStart - Outline.YEnd) * (Outline.YStart - Outline.YEnd));
			g1.M.X = (Outline.XEnd + Outline.XStart) / 2.0;
			g1.M.Y = (Outline.YEnd + Outline.YStart) / 2.0;

			// The count is raised before writing, so the new line takes index CAD_Daten_Count and
			// the data are kept from index 1. When the count reaches the array length, the array
			// grows to count + 200.
			DAT.A.File_Data[FileNr].CAD_Daten_Count = DAT.A.File_Data[FileNr].CAD_Daten_Count + 1;
			if (DAT.A.File_Data[FileNr].CAD_Daten_Count >= DAT.A.CAD_Daten[FileNr].Count())
				System.Array.Resize(ref DAT.A.CAD_Daten[FileNr], DAT.A.File_Data[FileNr].CAD_Daten_Count + 200);
			DAT.A.CAD_Daten[FileNr][DAT.A.File_Data[FileNr].CAD_Daten_Count].Gerade = g1;
			DAT.A.CAD_Daten[FileNr][DAT.A.File_Data[FileNr].CAD_Daten_Count].Typ = (int)frmMaster.CADTypen.GERADE;
			DAT.A.CAD_Daten[FileNr][DAT.A.File_Data[FileNr].CAD_Daten_Count].Technologie.Group = Gruppennummer;
			DAT.A.CAD_Daten[FileNr][DAT.A.File_Data[FileNr].CAD_Daten_Count].EbeneNr = EbeneNr;
			DAT.A.CAD_Daten[FileNr][DAT.A.File_Data[FileNr].CAD_Daten_Count].Visible = true;
			// TechnologieNr receives the new line's own array index.
			DAT.A.CAD_Daten[FileNr][DAT.A.File_Data[FileNr].CAD_Daten_Count].Technologie.TechnologieNr = DAT.A.File_Data[FileNr].CAD_Daten_Count;
			DAT.A.CAD_Daten[FileNr][DAT.A.File_Data[FileNr].CAD_Daten_Count].CAD_Linienart = frmMaster.CAD_Linienart;
			DAT.A.CAD_Daten[FileNr][DAT.A.File_Data[FileNr].CAD_Daten_Count].CAD_Linienbreite = frmMaster.CAD_Linienbreite;
			// Treeview Nr/Name
			DAT.A.CAD_Daten[FileNr][DAT.A.File_Data[FileNr].CAD_Daten_Count].Technologie.InterGroupOrderNr =
				frmMaster.myTreeFunk.Gruppe_AnzahlElemente(DAT.A.File_Data[FileNr].ActivePlane, DAT.A.CAD_Daten[FileNr][DAT.A.File_Data[DAT.A.FileNr].CAD_Daten_Count].Technologie.Group);

			if (DAT.A.File_Data[FileNr].CAD_Daten_Count > 0)
			{
				// The tree name is text 1225 followed by the Geraden counter plus one, and the
				// counter is then raised. Example: a counter of 4 names the line with number 5 and
				// leaves the counter at 5.
				int AnzObj = frmMaster.Zeichnungsteile_Count.Geraden + 1;
				frmMaster.Zeichnungsteile_Count.Geraden++;
				DAT.A.CAD_Daten[FileNr][DAT.A.File_Data[FileNr].CAD_Daten_Count].TreeName =
					Sprache_nccad.TexteNccad.GetText(1225) + " " + AnzObj;
			}
		}
		// Ablauf des generieren der Leiterbahnführung aus den zur PCB Bearbeitung vorgesehenen
		// Konturen.
		// Die PCB Liniengruppe muss die Gruppennummer 1 haben, andere wurden zuvor gelöscht.
		public static void CreateOutlines(int FileNr, frmMaster MyForm)
		{
			bool OK = false;
			OutLineTyp[] OutLines = new OutLineTyp[1];
			bool WasOK;
			
			// Undo state is saved before anything is appended. The Undo button is enabled only
			// when saving reported success.
			WasOK = MyForm.Undo_Save();
			if (WasOK) MyForm.btnUndo.Enabled = true;
			// Index 0 of GruppePCB names the target group. Entries from index 1 on are source
			// groups, and those with GruppenNr 0 or less are skipped.
			for (int i = 1; i < DAT.A.GruppePCB[DAT.A.FileNr].Length; i++)
			{
				if (DAT.A.GruppePCB[FileNr][i].GruppenNr > 0)
				{
					// CAD_Daten_Count is read again on every pass, so lines appended inside this
					// loop are visited too and filtered by the same plane and group test.
					for (int pl = 1; pl <= DAT.A.File_Data[FileNr].CAD_Daten_Count; pl++)
					{
						if (DAT.A.CAD_Daten[FileNr][pl].EbeneNr == DAT.A.File_Data[FileNr].ActivePlane)
						{
							if (DAT.A.CAD_Daten[FileNr][pl].Technologie.Group == DAT.A.GruppePCB[FileNr][i].GruppenNr)
							{
								// OK is reset for each object, so an unsupported type appends
								// nothing and does not re-append the OutLines of the previous
								// object.
								OK = false;
								switch (DAT.A.CAD_Daten[FileNr][pl].Typ)
								{
									case (int)frmMaster.CADTypen.GERADE:
										OutLines = CreateBahn(DAT.A.CAD_Daten[FileNr][pl].Gerade.P1.X, DAT.A.CAD_Daten[FileNr][pl].Gerade.P1.Y,
										DAT.A.CAD_Daten[FileNr][pl].Gerade.P2.X, DAT.A.CAD_Daten[FileNr][pl].Gerade.P2.Y,
										DAT.A.GruppePCB[FileNr][i].PadTyp);
										OK = true;
										break;
									case (int)frmMaster.CADTypen.POLYLINE: // Polylinien zeichnen
										OutLines = CreatePolyBahn(DAT.A.CAD_Daten[FileNr][pl].Polygon, DAT.A.GruppePCB[FileNr][i].PadTyp);
										OK = true;
										break;
									case (int)frmMaster.CADTypen.PAD: // Pad
										OutLines = CreatePad(DAT.A.CAD_Daten[FileNr][pl].Punkt.X, DAT.A.CAD_Daten[FileNr][pl].Punkt.Y, DAT.A.GruppePCB[FileNr][i].PadTyp);
										OK = true;
										break;
									case (int)frmMaster.CADTypen.PADLIST: // PAD-Liste
										OutLines = CreatePadList(DAT.A.CAD_Daten[FileNr][pl].PunkteListe, DAT.A.GruppePCB[FileNr][i].PadTyp);
										OK = true;
										break;
								}
								if (OK)
								{
									DAT.A.File_Data[FileNr].Saveflag = true;
									// Each outline segment becomes a separate GERADE in the
									// index-0 group on the active plane; the source object stays
									// in the drawing.
									for (int j = 0; j < OutLines.Length; j++) // Linien umwandeln in einzelne Linien
										PCBCreateGerade(OutLines[j], FileNr, DAT.A.GruppePCB[FileNr][0].GruppenNr, DAT.A.File_Data[FileNr].ActivePlane);
								}
							}
						}
					}
				}
			}

			// The tree view is refilled once, after all appends.
			frmMaster.myTreeFunk.CADTreeFill(1);
		}
		// Winkel in Zehntelgrad von 0 bis 3599
		private static int PCBGradWinkel(double DX, double DY)
		{
			int Winkel;

			// DY 0 is tested first, so a zero vector gives 0.
			if (DY == (double)0)
			{
				Winkel = 0;
				if (DX < (double)0)
				{
					Winkel = 1800;
				}
			}
			else if (DX == (double)0)
			{
				Winkel = 900;
				if (DY < (double)0)
				{
					Winkel = 2700;
				}
			}
			else
			{
				// Non-axis directions add atan(DY/DX) in tenths of a degree, truncated toward zero
				// by the int cast, to a quadrant base. Examples: (1,1) gives 450, (−1,1) gives
				// 1800 − 450 = 1350, (−1,−1) gives 2250, and (1,−1) gives 3600 − 450 = 3150.
				Winkel = 0;
				if (DX < (double)0)
				{
					Winkel = 1800;
				}
				else if (DY < (double)0)
				{
					Winkel = 3600;
				}
				Winkel += (int)(System.Math.Atan(DY / DX) / System.Math.PI * 1800);
			}

			// This wraps results into 0–3599. For example, positive DX with a tiny negative DY
			// gives 3600 + 0, which wraps to 0.
			if (Winkel >= 3600)
				Winkel -= 3600;
			if (Winkel < 0)
				Winkel += 3600;
			return Winkel;
		}
		// Prüfen, ob ein Punkt auf einer Linie liegt.
		private static bool CheckInPCBLine(double SX, double SY, double EX, double EY, double PX, double PY)
		{
			double dx, dy, tx, ty; // Linie
			double l;
			int Sw;
			bool Ergebnis = false;

			// Exact endpoint matches are accepted before any rounding.
			if (PX == SX && PY == SY)
			{
				Ergebnis = true;
			}
			else if (PX == EX && PY == EY)
			{
				Ergebnis = true;
			}
			else
			{
				// The differences are rounded to five decimals, so intersection points from
				// CalcPCBSchnittpunkt are compared on the same grid as the segment coordinates.
				dx = PCBRoundToMicro(EX - SX);
				tx = PCBRoundToMicro(PX - SX);
				dy = PCBRoundToMicro(EY - SY);
				ty = PCBRoundToMicro(PY - SY);
				// For a vertical segment, P must have the same rounded X, lie on the same side of
				// S as E, and be no farther from S than E. A zero-length segment accepts only P
				// equal to S.
				if (dx == (double)0)
				{
					if (tx == 0)
					{
						if (ty == 0)
						{
							Ergebnis = true;
						}
						else if (dy != 0)
						{
							if (System.Math.Sign(dy) == System.Math.Sign(ty))
							{
								dy = System.Math.Abs(dy);
								ty = System.Math.Abs(ty);
								if (ty <= dy)
									Ergebnis = true;
							}
						}
					}
				}
				else
				{
					// For a non-vertical segment, a point with the same X as S counts only when it
					// is S itself.
					if (tx == 0)
					{
						if (ty == 0)
						{
							Ergebnis = true;
						}
					}
					else
					{
						// P must lie between S and E in X. A horizontal segment then also requires
						// ty to be 0.
						if (System.Math.Sign(dx) == System.Math.Sign(tx))
						{
							dx = System.Math.Abs(dx);
							tx = System.Math.Abs(tx);
							if (tx <= dx)
							{
								if (dy == (double)0)
								{
									if (ty == (double)0)
									{
										Ergebnis = true;
									}
								}
								else if (dy != (double)0)
								{
									if (System.Math.Sign(dy) == System.Math.Sign(ty))
									{
										dy = System.Math.Abs(dy);
										ty = System.Math.Abs(ty);
										if (ty <= dy)
										{
											// With both vectors now positive, their directions are
											// compared in tenths of a degree. The tolerance Sw
											// widens as the smaller offset l shrinks: 1° for l ≥
											// 0.54, up to 10° for l < 0.1, and exactly 9° at l
											// 0.1.
											Sw = 10;
											l = System.Math.Min(tx, ty);
											if (l < 0.1)
											{
												Sw = 100;
											}
											else if (l == 0.1)
											{
												Sw = 90;
											}
											else if (l < 0.13)
											{
												Sw = 80;
											}
											else if (l < 0.15)
											{
												Sw = 70;
											}
											else if (l < 0.17)
											{
												Sw = 60;
											}
											else if (l < 0.21)
											{
												Sw = 50;
											}
											else if (l < 0.27)
											{
												Sw = 40;
											}
											else if (l < 0.36)
											{
												Sw = 30;
											}
											else if (l < 0.54)
											{
												Sw = 20;
											}
											// Example: segment (0,0)-(10,5) and P (2,1.02) give l
											// 1.02 and Sw 10. The angles are 265 and 270, and
											// their difference of 5 is below 10, so P is on the
											// line.
											if (System.Math.Abs(PCBGradWinkel(dx, dy) - PCBGradWinkel(tx, ty)) < Sw)
											{
												Ergebnis = true;
											}
										}
									}
								}
							}
						}
					}
				}
			}
			return Ergebnis;
		}
		// Prüfen Vorzeichenübereinstimmung
		private static bool CheckPCBSign(int XSign, int YSign, double DX, double DY)
		{
			bool Ergebnis = true;

			// A component fails only when its sign is opposite to the given one; a zero on either
			// side passes. Example: XSign 1 with DX −0.5 gives −1 and false, and XSign 0 never
			// rejects.
			if (PCBRoundToMicro(XSign * System.Math.Sign(DX)) == -1)
				Ergebnis = false;
			if (PCBRoundToMicro(YSign * System.Math.Sign(DY)) == -1)
				Ergebnis = false;
			return Ergebnis;
		}
		// Richtungen von 1 bis 8, -1 ohne Richtung.
		// Rechts 1, RechtsUnten 2, Unten 3, LinksUnten 4, Links 5, LinksOben 6, Oben 7, RechtsOben 8
		private static int GetPCBDirection(double DX, double DY)
		{
			int x, y;

			// The codes step clockwise by 45° when positive Y points up: 1 is +X, 3 is −Y, 5 is −X
			// and 7 is +Y. A zero vector gives −1; the final 0 is returned for no value that
			// Math.Sign produces.
			x = System.Math.Sign(DX);
			y = System.Math.Sign(DY);
			switch (x)
			{
				case 1:
					switch (y)
					{
						case 1:
							return 8;
						case 0:
							return 1;
						case -1:
							return 2;
					}
					break;
				case 0:
					switch (y)
					{
						case 1:
							return 7;
						case 0:
							return -1;
						case -1:
							return 3;
					}
					break;
				case -1:
					switch (y)
					{
						case 1:
							return 6;
						case 0:
							return 5;
						case -1:
							return 4;
					}
					break;
			}
			return 0;
		}
		// Wert wie demnächftig eine Richtung erfolgt
		private static int PCBDirWert(int Dir1, int Dir2)
		{
			int Zw1, Zw2;
			int Zw = 0;

			// Returns a rank from 0 to 7 for direction Dir2 seen from Dir1. Dir2 below 1, and any
			// value above 8, ranks 0.
			if (Dir2 < 1)
			{
				return Zw;
			}
			// Zw1 starts at code Dir1 + 5, wrapped into 1..8 (one less, because the loop compares
			// Zw1 + 1), and that code gets rank 7. Each following code gets one less. For Dir1 1:
			// 6→7, 7→6, 8→5, 1 (straight on)→4, 2→3, 3→2, 4→1, 5 (reverse)→0. Turns toward lower
			// codes therefore rank above going straight, and turns toward higher codes rank below.
			if (System.Math.Abs(Dir1) < 4)
			{
				Zw1 = System.Math.Abs(Dir1) + 5;
			}
			else
			{
				Zw1 = System.Math.Abs(Dir1) - 3;
			}
			Zw1--;
			for (Zw2 = 7; Zw2 >= 0; Zw2--)
			{
				if (Dir2 == Zw1 + 1)
				{
					Zw = Zw2;
					break;
				}
				Zw1 = (Zw1 + 1) % 8;
			}
			return Zw;
		}
		// Search min x and min y by approach
		// Oben links suchen, wegen Richtung also beste Möglichkeiten
		private static void FindFirstPCBLine(out int FirstIndex, OutLineTyp[] OutLines)
		{
			double MinX;
			double MinY;

			// The smallest XStart wins, and ties go to the smaller YStart. Deleted lines are
			// ignored, and FirstIndex stays −1 when none remain.
			MinX = 2000000000; // Int max 2147483648 
			MinY = MinX;
			FirstIndex = -1;
			for (int i = 0; i < OutLines.Length; i++)
			{
				if (!OutLines[i].Deleted)
				{
					if (OutLines[i].XStart < MinX)
					{
						FirstIndex = i;
						MinX = OutLines[i].XStart;
						MinY = OutLines[i].YStart;
					}
					else if (OutLines[i].XStart == MinX)
					{
						if (OutLines[i].YStart < MinY)
						{
							FirstIndex = i;
							MinY = OutLines[i].YStart;
						}
					}
				}
			}
		}
		// Check double Point in PCB Lines
		private static void CheckPCBLines(OutLineTyp DummyA, OutLineTyp DummyB, out double XN, out double YN, out int OkFlag)
		{
			double AMinX, AMinY, AMaxX, AMaxY;
			double BMinX, BMinY, BMaxX, BMaxY;
			double XV, YV;

			XV = 0.0;
			YV = 0.0;
			OkFlag = 0;
			XN = 0.0;
			YN = 0.0;
			bool SMKok = false;
			AMinX = System.Math.Min(DummyA.XStart, DummyA.XEnd);
			AMaxX = System.Math.Max(DummyA.XStart, DummyA.XEnd);
			BMinX = System.Math.Min(DummyB.XStart, DummyB.XEnd);
			BMaxX = System.Math.Max(DummyB.XStart, DummyB.XEnd);
			// A cheap bounding-box test comes first: if the X or Y ranges of the two segments do
			// not overlap, the result is 0 with (XN, YN) at 0.
			if (AMaxX < BMinX || AMinX > BMaxX)
				return;
			AMinY = System.Math.Min(DummyA.YStart, DummyA.YEnd);
			AMaxY = System.Math.Max(DummyA.YStart, DummyA.YEnd);
			BMinY = System.Math.Min(DummyB.YStart, DummyB.YEnd);
			BMaxY = System.Math.Max(DummyB.YStart, DummyB.YEnd);
			if (AMaxY < BMinY || AMinY > BMaxY)
				return;

			AMinX = DummyA.XStart;
			AMinY = DummyA.YStart;
			AMaxX = DummyA.XEnd;
			AMaxY = DummyA.YEnd;
			BMinX = DummyB.XStart;
			BMinY = DummyB.YStart;
			BMaxX = DummyB.XEnd;
			BMaxY = DummyB.YEnd;
			// The infinite lines are intersected, and the point is rounded like the segment
			// coordinates.
			CalcPCBSchnittpunkt(out XV, out YV, AMinX, AMinY, AMaxX, AMaxY, BMinX, BMinY, BMaxX, BMaxY, out SMKok);
			XV = PCBRoundToMicro(XV);
			YV = PCBRoundToMicro(YV);
			if (SMKok)
			{ // Beide Linien Schmpunkt
				// Crossing case: the point must lie on both segments within CheckInPCBLine's
				// tolerance. It gives 1 with the point, unless it is exactly B's end, which gives
				// 2. Example: A (0,0)-(10,0) and B (5,−5)-(5,5) give 1 at (5,0); with B
				// (5,5)-(5,0) the result is 2.
				if (CheckInPCBLine(AMinX, AMinY, AMaxX, AMaxY, XV, YV))
				{
					if (CheckInPCBLine(BMinX, BMinY, BMaxX, BMaxY, XV, YV))
					{
						if (BMaxX != XV | BMaxY != YV)
						{
							XN = XV;
							YN = YV;
							OkFlag = 1;
						}
						else
						{
							OkFlag = 2;
						}
					}
				}
			}
			else
			{ // Eine Linie ist an der anderen angrenzend oder keine Gemeinsamkeit
				// Parallel or collinear case: only B's end points are tested against A. B's start
				// alone on A gives 1, with XN and YN at that start. B's end on A, with or without
				// the start, gives 2, and neither gives 0.
				if (CheckInPCBLine(AMinX, AMinY, AMaxX, AMaxY, BMinX, BMinY))
				{
					OkFlag = 1;
				}
				if (CheckInPCBLine(AMinX, AMinY, AMaxX, AMaxY, BMaxX, BMaxY))
				{
					OkFlag = OkFlag + 2;
				}
				switch (OkFlag)
				{
					case 1:
						XN = BMinX;
						YN = BMinY;
						OkFlag = 1;
						break;
					case 2:
					case 3:
						OkFlag = 2;
						break;
				}
			}
		}
		// Delete Lines for next Direction 
		private static void DeletePCBLines(ref OutLineTyp[] OutLines)
		{
			for (int i = 0; i < OutLines.Length; i++)
			{
				// Retires every line the last walk touched, whether or not the walk closed, so
				// each outer pass of ScanPCBOutLines removes at least its start line.
				if (OutLines[i].WFlag != 0)
				{
					OutLines[i].Deleted = true;
				}
			}
		}

		private static void Objekt_loeschen(frmMaster MyForm, int FileNr, int Objektnummer)
		{
			DAT.A.CAD_Daten[FileNr][Objektnummer].Typ = 0;
			DAT.A.CAD_Daten[FileNr][Objektnummer].Technologie.InterGroupOrderNr = 0;
		}
		// find first Point on PCB, based to left and up, from all lines in the PCB Group (=1)
		private static bool CopyPCBLines(frmMaster MyForm, int FileNr, ref OutLineTyp[] OutLines)
		{
			// BisOL is the index of the last filled entry and is −1 while the array is empty.
			int BisOL = -1;
			int WeJump = 0;

			// Only objects on the active plane in the index-0 PCB group are taken. Each is broken
			// into directed segments and then cleared with Objekt_loeschen.
			for (int i = 1; i <= DAT.A.File_Data[FileNr].CAD_Daten_Count; i++)
			{
				if (DAT.A.CAD_Daten[FileNr][i].EbeneNr == DAT.A.File_Data[FileNr].ActivePlane)
				{
					if (DAT.A.CAD_Daten[FileNr][i].Technologie.Group == DAT.A.GruppePCB[FileNr][0].GruppenNr)
					{
						switch (DAT.A.CAD_Daten[FileNr][i].Typ)
						{
							case (int)frmMaster.CADTypen.GERADE: // Gerade
								BisOL++;
								if (BisOL >= OutLines.Length)
								{
									System.Array.Resize(ref OutLines, OutLines.Length + AddOutLines);
								}
								OutLines[BisOL].WFlag = 0;
								OutLines[BisOL].Deleted = false;
								OutLines[BisOL].XStart = DAT.A.CAD_Daten[FileNr][i].Gerade.P1.X;
								OutLines[BisOL].YStart = DAT.A.CAD_Daten[FileNr][i].Gerade.P1.Y;
								OutLines[BisOL].XEnd = DAT.A.CAD_Daten[FileNr][i].Gerade.P2.X;
								OutLines[BisOL].YEnd = DAT.A.CAD_Daten[FileNr][i].Gerade.P2.Y;
								OutLines[BisOL].PCBDir =
									GetPCBDirection(OutLines[BisOL].XEnd - OutLines[BisOL].XStart,
												    OutLines[BisOL].YEnd - OutLines[BisOL].YStart);
								Objekt_loeschen(MyForm, FileNr, i);
								// WeJump counts converted objects modulo 32, so the panel is
								// redrawn after objects 32, 64 and so on.
								WeJump++;
								WeJump %= 32;
								if (WeJump == 0)
									MyForm.OpenGLPanel.Refresh();
								break;
							case (int)frmMaster.CADTypen.POLYLINE: // Polylinie
								// A polyline with LastIndex n yields n segments, each from point
								// pz−1 to point pz.
								for (int pz = 1; pz <= DAT.A.CAD_Daten[FileNr][i].Polygon.LastIndex; pz++)
								{
									BisOL++;
									if (BisOL >= OutLines.Length)
									{
										System.Array.Resize(ref OutLines, OutLines.Length + AddOutLines);
									}
									OutLines[BisOL].WFlag = 0;
									OutLines[BisOL].Deleted = false;
									OutLines[BisOL].XStart = DAT.A.CAD_Daten[FileNr][i].Polygon.Points[pz - 1].X;
									OutLines[BisOL].YStart = DAT.A.CAD_Daten[FileNr][i].Polygon.Points[pz - 1].Y;
									OutLines[BisOL].XEnd = DAT.A.CAD_Daten[FileNr][i].Polygon.Points[pz].X;
									OutLines[BisOL].YEnd = DAT.A.CAD_Daten[FileNr][i].Polygon.Points[pz].Y;
									OutLines[BisOL].PCBDir =
										GetPCBDirection(OutLines[BisOL].XEnd - OutLines[BisOL].XStart,
													    OutLines[BisOL].YEnd - OutLines[BisOL].YStart);
								}
								Objekt_loeschen(MyForm, FileNr, i);
								WeJump++;
								WeJump %= 32;
								if (WeJump == 0)
									MyForm.OpenGLPanel.Refresh();
								break;
							case (int)frmMaster.CADTypen.RECHTECK: // Rechteck
								BisOL++;
								if (BisOL >= OutLines.Length)
								{
									System.Array.Resize(ref OutLines, OutLines.Length + AddOutLines);
								}
								OutLines[BisOL].WFlag = 0;
								OutLines[BisOL].Deleted = false;
								// The rectangle edges are taken in the order P4→P2→P3→P1→P4, each
								// starting where the previous one ended, which gives a closed
								// loop.
								OutLines[BisOL].XStart = DAT.A.CAD_Daten[FileNr][i].Rechteck.P4.X;
								OutLines[BisOL].YStart = DAT.A.CAD_Daten[FileNr][i].Rechteck.P4.Y;
								OutLines[BisOL].XEnd = DAT.A.CAD_Daten[FileNr][i].Rechteck.P2.X;
								OutLines[BisOL].YEnd = DAT.A.CAD_Daten[FileNr][i].Rechteck.P2.Y;
								OutLines[BisOL].PCBDir =
									GetPCBDirection(OutLines[BisOL].XEnd - OutLines[BisOL].XStart,
												    OutLines[BisOL].YEnd - OutLines[BisOL].YStart);
								BisOL++;
								if (BisOL >= OutLines.Length)
								{
									System.Array.Resize(ref OutLines, OutLines.Length + AddOutLines);
								}
								OutLines[BisOL].WFlag = 0;
								OutLines[BisOL].Deleted = false;
								OutLines[BisOL].XStart = DAT.A.CAD_Daten[FileNr][i].Rechteck.P2.X;
								OutLines[BisOL].YStart = DAT.A.CAD_Daten[FileNr][i].Rechteck.P2.Y;
								OutLines[BisOL].XEnd = DAT.A.CAD_Daten[FileNr][i].Rechteck.P3.X;
								OutLines[BisOL].YEnd = DAT.A.CAD_Daten[FileNr][i].Rechteck.P3.Y;
								OutLines[BisOL].PCBDir =
									GetPCBDirection(OutLines[BisOL].XEnd - OutLines[BisOL].XStart,
												    OutLines[BisOL].YEnd - OutLines[BisOL].YStart);
								BisOL++;
								if (BisOL >= OutLines.Length)
								{
									System.Array.Resize(ref OutLines, OutLines.Length + AddOutLines);
								}
								OutLines[BisOL].WFlag = 0;
								OutLines[BisOL].Deleted = false;
								OutLines[BisOL].XStart = DAT.A.CAD_Daten[FileNr][i].Rechteck.P3.X;
								OutLines[BisOL].YStart = DAT.A.CAD_Daten[FileNr][i].Rechteck.P3.Y;
								OutLines[BisOL].XEnd = DAT.A.CAD_Daten[FileNr][i].Rechteck.P1.X;
								OutLines[BisOL].YEnd = DAT.A.CAD_Daten[FileNr][i].Rechteck.P1.Y;
								OutLines[BisOL].PCBDir =
									GetPCBDirection(OutLines[BisOL].XEnd - OutLines[BisOL].XStart,
												    OutLines[BisOL].YEnd - OutLines[BisOL].YStart);
								BisOL++;
								if (BisOL >= OutLines.Length)
								{
									System.Array.Resize(ref OutLines, OutLines.Length + AddOutLines);
								}
								OutLines[BisOL].WFlag = 0;
								OutLines[BisOL].Deleted = false;
								OutLines[BisOL].XStart = DAT.A.CAD_Daten[FileNr][i].Rechteck.P1.X;
								OutLines[BisOL].YStart = DAT.A.CAD_Daten[FileNr][i].Rechteck.P1.Y;
								OutLines[BisOL].XEnd = DAT.A.CAD_Daten[FileNr][i].Rechteck.P4.X;
								OutLines[BisOL].YEnd = DAT.A.CAD_Daten[FileNr][i].Rechteck.P4.Y;
								OutLines[BisOL].PCBDir =
									GetPCBDirection(OutLines[BisOL].XEnd - OutLines[BisOL].XStart,
												    OutLines[BisOL].YEnd - OutLines[BisOL].YStart);
								Objekt_loeschen(MyForm, FileNr, i);
								WeJump++;
								WeJump %= 32;
								if (WeJump == 0)
									MyForm.OpenGLPanel.Refresh();
								break;
						}
					}
				}
			}


			// Continuing needs BisOL above 1, that is, at least three segments.
			if (BisOL > 1)
			{
				MyForm.OpenGLPanel.Refresh();
				System.Array.Resize(ref OutLines, BisOL + 1);

				for (int i = 0; i < OutLines.Length; i++)
				{
					// Coordinates are rounded to five decimals, and directions are recomputed from
					// the rounded values, so the exact comparisons in CheckInPCBLine and
					// CheckPCBLines see consistent endpoints.
					OutLines[i].XStart = PCBRoundToMicro(OutLines[i].XStart);
					OutLines[i].YStart = PCBRoundToMicro(OutLines[i].YStart);
					OutLines[i].XEnd = PCBRoundToMicro(OutLines[i].XEnd);
					OutLines[i].YEnd = PCBRoundToMicro(OutLines[i].YEnd);
					OutLines[i].PCBDir =
						GetPCBDirection(OutLines[i].XEnd - OutLines[i].XStart,
						                OutLines[i].YEnd - OutLines[i].YStart);
				}
				MyForm.CAD_Objekte_array_loeschen();
				frmMaster.myTreeFunk.CADTreeFill(1);
				return true;
			}
			else
				return false;
		}
		// Array in die Leiterbahnführung umwandeln, Typ Gerade in die CADDaten 
		private static void MovePCBLines(int FileNr, OutLineTyp[] OutLines)
		{
			// Appends each contour segment, in walk order, as a GERADE in the index-0 group on the
			// active plane.
			for (int j = 0; j < OutLines.Length; j++)
				PCBCreateGerade(OutLines[j], FileNr, DAT.A.GruppePCB[FileNr][0].GruppenNr, DAT.A.File_Data[FileNr].ActivePlane);
		}
		// Suchen nach dem nächsten Schnittpunkt und verbinden, bis die Kontur geschlossen ist.
		// Nicht geschlossene Konturen werden verworfen.
		private static bool ScanPCBOutLines(ref OutLineTyp[] OutLines)
		{
			double StartX, StartY, MinX, MinY, nLength, DirAbstand, x, y, dx, dy, WinkelRad, di4;
			// BisRW indexes the last written output segment. BisRWFirst keeps its value from the
			// start of a walk, so an unclosed walk can be rolled back.
			int BisRW = -1;
			int BisRWFirst = -1;
			int Startpunkt = 0;
			int X = 0;
			int ol, gl, SAlgo, Stop1, VDirection, PDirection, HDirection, cs;
			bool OK;
			bool XOK;
			OutLineTyp AktOutLine;
			OutLineTyp[] CopyOutLines;

			// The search reads only CopyOutLines, because OutLines serves as the output buffer and
			// is overwritten from index 0 as contour segments are produced.
			CopyOutLines = new OutLineTyp[OutLines.Length];
			System.Array.Copy(OutLines, CopyOutLines, OutLines.Length);

			while (true)
			{
				// Each walk starts at the remaining line with the smallest start X, then Y. The
				// outer loop ends when no line is left.
				FindFirstPCBLine(out X, CopyOutLines);
				if (X > -1)
				{
					AktOutLine = CopyOutLines[X];
					XOK = true;
					// ol and gl are the X and Y signs of the current line. CheckPCBSign uses them
					// to accept only junctions ahead of the current point.
					ol = System.Math.Sign(AktOutLine.XEnd - AktOutLine.XStart);
					gl = System.Math.Sign(AktOutLine.YEnd - AktOutLine.YStart);
					StartX = AktOutLine.XStart;
					StartY = AktOutLine.YStart;
					MinX = StartX;
					MinY = StartY;
					// DirAbstand is the Manhattan length still ahead on the current line, and a
					// new best junction must be nearer than that. Example: a line from (0,0) to
					// (3,4) starts at 7.
					DirAbstand = PCBRoundToMicro(System.Math.Abs(AktOutLine.XEnd - AktOutLine.XStart) + System.Math.Abs(AktOutLine.YEnd - AktOutLine.YStart));

					WinkelRad = 0;
					PDirection = AktOutLine.PCBDir;
					HDirection = 0;
					CopyOutLines[X].WFlag = -1;
					SAlgo = 0;
					BisRWFirst = BisRW;

					// ganze Kette suchen ! andernfalls bei Richtungswechsel schneiden
					do
					{
							OK = false;
							// Candidate scan: every remaining line other than the current one that
							// meets it with result 1 yields a candidate junction (x, y).
							for (int q = 0; q < CopyOutLines.Length; q++)
							{
								if (!CopyOutLines[q].Deleted)
								{
									if (q != X)
									{
										CheckPCBLines(AktOutLine, CopyOutLines[q], out x, out y, out Stop1);
										// Stop1 -> 0=Keine Verbindung,1=in einander,2=getrennt
										if (Stop1 == 1)
										{ // Random Winkel
											dx = PCBRoundToMicro(x - MinX);
											dy = PCBRoundToMicro(y - MinY);
											// Vorzeichen zum Start der Linie 1 und dessen Links/ Rechtsdrehung
											// Länge der zusätzlichen Linie in X/Y Richtung
											// Position des Random Winkel
											if (CheckPCBSign(ol, gl, dx, dy))
											{
												// nLength is the Manhattan distance from the current
												// point to the junction. A distance of 0 is skipped,
												// so the walk cannot stay in place.
												nLength = PCBRoundToMicro(System.Math.Abs(dx) + System.Math.Abs(dy));
												if (nLength > 0.0)
												{
													// A nearer junction replaces the best one only if
													// its line's direction, ranked by PCBDirWert from
													// PDirection, is at least the rank of the best so
													// far, or of going straight on before any best
													// exists. WinkelRad keeps the Manhattan length left
													// on that line beyond the junction.
													if (nLength < DirAbstand)
													{
														if (HDirection == 0)
															VDirection = PDirection;
														else
															VDirection = HDirection;
														cs = CopyOutLines[q].PCBDir;
														if (PCBDirWert(PDirection, cs) >= PCBDirWert(PDirection, VDirection))
														{
															DirAbstand = nLength;
															Startpunkt = q;
															HDirection = cs;
															WinkelRad = PCBRoundToMicro(System.Math.Abs(CopyOutLines[q].XEnd - x) + System.Math.Abs(CopyOutLines[q].YEnd - y));
														}
													}
													else if (nLength == DirAbstand)
													{
														// At equal distance, a higher rank wins; at equal
														// rank, the line with more length left beyond the
														// junction wins; and the first candidate at this
														// distance is taken if none was chosen yet.
														cs = CopyOutLines[q].PCBDir;
														if (PCBDirWert(PDirection, cs) > PCBDirWert(PDirection, HDirection))
														{
															Startpunkt = q;
															HDirection = cs;
															WinkelRad = PCBRoundToMicro(System.Math.Abs(CopyOutLines[q].XEnd - x) + System.Math.Abs(CopyOutLines[q].YEnd - y));
														}
														else if (PCBDirWert(PDirection, cs) == PCBDirWert(PDirection, HDirection))
														{
															di4 = PCBRoundToMicro(System.Math.Abs(CopyOutLines[q].XEnd - x) + System.Math.Abs(CopyOutLines[q].YEnd - y));
															if (di4 > WinkelRad)
															{
																Startpunkt = q;
																HDirection = cs;
																WinkelRad = di4;
															}
														}
														else if (HDirection == 0)
														{
															Startpunkt = q;
															HDirection = cs;
															WinkelRad = PCBRoundToMicro(System.Math.Abs(CopyOutLines[q].XEnd - x) + System.Math.Abs(CopyOutLines[q].YEnd - y));
														}
													}
													OK = true;
												}
											}
										}
									}
								}
							}

							if (OK)
							{
								// The chosen line is marked as used, and its junction is computed
								// again, because x and y still hold the last candidate checked
								// rather than the chosen one.
								CopyOutLines[Startpunkt].WFlag = -1;
								CheckPCBLines(AktOutLine, CopyOutLines[Startpunkt], out x, out y, out Stop1);
								// From the second step on, the stretch from the previous junction
								// to this one is written as an output segment with direction 0. On
								// the first step nothing is written, so the part of the start line
								// before its first junction is left out.
								if (!XOK)
								{
									BisRW++;
									if (BisRW >= OutLines.Length)
										System.Array.Resize(ref OutLines, OutLines.Length + AddOutLines);
									OutLines[BisRW].WFlag = 0;
									OutLines[BisRW].XStart = MinX;
									OutLines[BisRW].YStart = MinY;
									OutLines[BisRW].XEnd = x;
									OutLines[BisRW].YEnd = y;
									OutLines[BisRW].PCBDir = 0;
								}

								// The chosen line becomes current from the junction, with its
								// remaining Manhattan length as the new limit and its direction as
								// PDirection for ranking the next turn.
								AktOutLine = CopyOutLines[Startpunkt];
								MinX = x;
								MinY = y;
								ol = System.Math.Sign(AktOutLine.XEnd - AktOutLine.XStart);
								gl = System.Math.Sign(AktOutLine.YEnd - AktOutLine.YStart);
								DirAbstand = PCBRoundToMicro(System.Math.Abs(AktOutLine.XEnd - MinX) + System.Math.Abs(AktOutLine.YEnd - MinY));
								X = Startpunkt;
								WinkelRad = 0;
								PDirection = HDirection;
								HDirection = 0;
								// first point become the last point
								if (XOK)
								{
									// The first junction becomes the closing target (StartX,
									// StartY).
									XOK = false;
									StartX = x;
									StartY = y;
								}
								else
								{
									// A later junction within 0.04 of that target in both X and Y
									// ends the walk as closed, after its segment was written.
									// Example: target (10.00, 5.01) and junction (10.03, 5.00)
									// close the contour.
									if (PCBRoundToMicro(System.Math.Abs(x - StartX)) < 0.04 && PCBRoundToMicro(System.Math.Abs(y - StartY)) < 0.04)//wenn neuer Punkt x und y == der erste
									{
										SAlgo = 1;
										break;
									}
								}
							}
					} while (OK);
					// Lines touched by this walk are removed before the next start line is
					// searched.
					DeletePCBLines(ref CopyOutLines);

					if (SAlgo == 0)
					{
						// A walk that found no further junction before closing discards every
						// segment it wrote, by resetting BisRW.
						BisRW = BisRWFirst;
					}

				}
				else
				{
					break;
				}
			}
			if (BisRW > -1)
			{
				// The output is trimmed to the written segments. False means no closed contour was
				// produced.
				System.Array.Resize(ref OutLines, BisRW + 1);
				return true;
			}
			else
			{
				return false;
			}
		}
		// Liniengruppe muss die Gruppennummer 1 haben, andere wurden gelöscht.
		// Die PCB Physikalische Gruppennummer muss die Gruppennummer 1 haben, andere wurden gelöscht.
		public static void CreatePCBOutlines(int FileNr, frmMaster MyForm)
		{
			// The array starts with AddOutLines slots; CopyPCBLines grows it as needed and trims
			// it to the segments found.
			OutLineTyp[] OutLines = new OutLineTyp[AddOutLines];
			bool WasOK;
			
			WasOK = MyForm.Undo_Save();
			if (WasOK) MyForm.btnUndo.Enabled = true;
			// A positive target group number at index 0 is required. Copy, scan and move then run
			// only while each step succeeds, and only a successful scan marks the file as changed
			// and refills the tree.
			if (DAT.A.GruppePCB[FileNr][0].GruppenNr > 0)
			{
				if (CopyPCBLines(MyForm, FileNr, ref OutLines))
				{
					if (ScanPCBOutLines(ref OutLines))
					{
						MovePCBLines(FileNr, OutLines);
						DAT.A.File_Data[FileNr].Saveflag = true;
						frmMaster.myTreeFunk.CADTreeFill(1);
					}
				}
			}
		}
	}
}
