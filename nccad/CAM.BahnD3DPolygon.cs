/*
 * Builds one connected toolpath from CAD element k and the related parts listed in
 * Zugehoerige_Teile, and leaves it in the shared TempBahnList with its count in AnzahlTeile. The
 * seed element is split into segments in TempBahnListPos, and two open ends are tracked: the chain
 * start and the chain end. Unprocessed parts are then attached wherever one of their endpoints
 * meets either open end within DAT.A.Limit. Parts that meet the end are appended to
 * TempBahnListPos, and parts that meet the start are collected in TempBahnListNeg. The final list
 * is TempBahnListNeg in reverse order followed by TempBahnListPos. Every attached part is marked
 * Bearbeitet, and all the shared arrays and counters are overwritten on each call.
 */
using System;
using DEV_UTILS;
using MAGL;
using MISC;
using System.Windows.Forms;
using KOSY_MOVE;
using CM_M;
using STRUDAT.Strukturen;
using Microsoft.Win32;

namespace nccad
{
	public partial  class CAM
	{
		/// <summary>
		/// k and every entry Zugehoerige_Teile[0..Zugehoerige_Teile_Count] must be valid indexes
		/// into TempCAD_Daten. The three shared arrays must be non-null, because Array.Clear throws
		/// on a null array. Flat elements (line, polyline, arc, spline) are placed at Z =
		/// -Technologie.Tiefe, while type 52 polygons keep the Z of each of their points.
		/// </summary>
		private static void Bahn_ermitteln_D3DPolygon(int k)
		{
			// xwert/ywert/zwert hold the open start of the chain, where parts are prepended. After
			// the seed step they hold the seed's first point.
			double xwert = 0;
			double ywert = 0;
			double zwert = 0;
			// xwert_next/ywert_next/zwert_next hold the open end of the chain, where parts are
			// appended. Each successful attachment moves this point to the far end of the attached
			// part.
			double xwert_next = 0;
			double ywert_next = 0;
			double zwert_next = 0;
			// Centre of the last arc handled, copied into XM/YM/ZM of arc entries; its Z is the
			// negated depth like the endpoints.
			double xm = 0;
			double ym = 0;
			double zm = 0;
			STRUDAT.Strukturen.BahnTyp[] TempBahnListBearb = new STRUDAT.Strukturen.BahnTyp[10];
			// Sample buffer for interpolated and NURBS curves. It is resized before each use, so
			// its starting length of two does not matter.
			STRUDAT.Strukturen.PUNKTDouble[] CalcList = new STRUDAT.Strukturen.PUNKTDouble[2];

			// Zeroing every entry means fields a segment does not write (I, J, Befehl, XM/YM/ZM on
			// lines and polylines) read as zero rather than keeping values from the previous call.
			Array.Clear(TempBahnListNeg, 0, TempBahnListNeg.Length);
			Array.Clear(TempBahnListPos, 0, TempBahnListPos.Length);
			Array.Clear(TempBahnList, 0, TempBahnList.Length);
			Array.Clear(TempBahnListBearb, 0, TempBahnListBearb.Length);

			// Each counter is both the number of entries written so far and the index of the next
			// free slot in its list.
			AnzahlTeilePos = 0;
			AnzahlTeileNeg = 0;
			AnzahlTeile = 0;

			// With the counters at zero, these only trigger for an empty array, and they guarantee
			// that slot 0 exists. The LINE and ARC seed branches write one entry without a
			// capacity check of their own and rely on this.
			if ((TempBahnListNeg.Length <= AnzahlTeileNeg)) {
				Array.Resize(ref TempBahnListNeg,AnzahlTeileNeg + 50);
			}
			if ((TempBahnListPos.Length <= AnzahlTeilePos)) {
				Array.Resize(ref TempBahnListPos,AnzahlTeilePos + 50);
			}

			// If element k is already processed or hidden, nothing is seeded. Both open ends then
			// stay at (0,0,0), and only parts touching that point within the limit get attached
			// below.
			if (!TempCAD_Daten[k].Bearbeitet && !TempCAD_Daten[k].nichtImBaumAnzeigen) {// Muss noch bearbeitet werden
				// Each point supplies its own Z here. LastIndex is the index of the last point, so
				// LastIndex segments are written; for example, LastIndex 3 gives P0→P1, P1→P2 and
				// P2→P3.
				if (TempCAD_Daten[k].Typ == 52) {//Polygon in 3D
					for (int i = 0; i < TempCAD_Daten[k].Polygon.LastIndex; i++) {
						xwert = TempCAD_Daten[k].Polygon.Points.P[i].X;
						ywert = TempCAD_Daten[k].Polygon.Points.P[i].Y;
						zwert = TempCAD_Daten[k].Polygon.Points.P[i].Z;
						xwert_next = TempCAD_Daten[k].Polygon.Points.P[i + 1].X;
						ywert_next = TempCAD_Daten[k].Polygon.Points.P[i + 1].Y;
						zwert_next = TempCAD_Daten[k].Polygon.Points.P[i + 1].Z;
						// Grows the list by 50 slots whenever the next index would fall outside
						// it, so long polygons never overrun the array.
						if ((TempBahnListPos.Length <= AnzahlTeilePos)) {
							Array.Resize(ref TempBahnListPos,AnzahlTeilePos + 50);
						}
						TempBahnListPos[AnzahlTeilePos].TeilBahn.XA = xwert;
						TempBahnListPos[AnzahlTeilePos].TeilBahn.YA = ywert;
						TempBahnListPos[AnzahlTeilePos].TeilBahn.ZA = zwert;
						TempBahnListPos[AnzahlTeilePos].TeilBahn.XE = xwert_next;
						TempBahnListPos[AnzahlTeilePos].TeilBahn.YE = ywert_next;
						TempBahnListPos[AnzahlTeilePos].TeilBahn.ZE = zwert_next;
						TempBahnListPos[AnzahlTeilePos].TeilBahn.Typ = DXFTyp.POLYLINE;
						AnzahlTeilePos++;
					}
					// The loop's last pass leaves xwert_next at P[LastIndex], which becomes the
					// chain end. The start is reset to P[0], so both open ends sit on the
					// polygon's two endpoints.
					xwert = TempCAD_Daten[k].Polygon.Points.P[0].X;
					ywert = TempCAD_Daten[k].Polygon.Points.P[0].Y;
					zwert = TempCAD_Daten[k].Polygon.Points.P[0].Z;
					// Marking the seed keeps the chaining loop from attaching it a second time
					// when k also appears in Zugehoerige_Teile.
					TempCAD_Daten[k].Bearbeitet = true;
				} else if (TempCAD_Daten[k].Typ == DXFTyp.LINE) {//Gerade
					// P1 becomes the chain start and P2 the chain end. For example, a depth of 2
					// puts both endpoints at Z -2.
					xwert = TempCAD_Daten[k].Gerade.P1.X;
					ywert = TempCAD_Daten[k].Gerade.P1.Y;
					zwert = -(TempCAD_Daten[k].Technologie.Tiefe);
					xwert_next = TempCAD_Daten[k].Gerade.P2.X;
					ywert_next = TempCAD_Daten[k].Gerade.P2.Y;
					zwert_next = -(TempCAD_Daten[k].Technologie.Tiefe);
					TempBahnListPos[AnzahlTeilePos].TeilBahn.XA = xwert;
					TempBahnListPos[AnzahlTeilePos].TeilBahn.YA = ywert;
					TempBahnListPos[AnzahlTeilePos].TeilBahn.ZA = zwert;
					TempBahnListPos[AnzahlTeilePos].TeilBahn.XE = xwert_next;
					TempBahnListPos[AnzahlTeilePos].TeilBahn.YE = ywert_next;
					TempBahnListPos[AnzahlTeilePos].TeilBahn.ZE = zwert_next;
					TempBahnListPos[AnzahlTeilePos].TeilBahn.Typ = DXFTyp.LINE;
					AnzahlTeilePos++;
					TempCAD_Daten[k].Bearbeitet = true;
				} else if (TempCAD_Daten[k].Typ == DXFTyp.POLYLINE) {//Polyline
					// Same segmentation as the type 52 branch, but every point is placed at the
					// negated depth instead of its own Z.
					for (int i = 0; i < TempCAD_Daten[k].Polygon.LastIndex; i++) {
						xwert = TempCAD_Daten[k].Polygon.Points.P[i].X;
						ywert = TempCAD_Daten[k].Polygon.Points.P[i].Y;
						zwert = -(TempCAD_Daten[k].Technologie.Tiefe);
						xwert_next = TempCAD_Daten[k].Polygon.Points.P[i + 1].X;
						ywert_next = TempCAD_Daten[k].Polygon.Points.P[i + 1].Y;
						zwert_next = -(TempCAD_Daten[k].Technologie.Tiefe);
						if ((TempBahnListPos.Length <= AnzahlTeilePos)) {
							Array.Resize(ref TempBahnListPos,AnzahlTeilePos + 50);
						}
						TempBahnListPos[AnzahlTeilePos].TeilBahn.XA = xwert;
						TempBahnListPos[AnzahlTeilePos].TeilBahn.YA = ywert;
						TempBahnListPos[AnzahlTeilePos].TeilBahn.ZA = zwert;
						TempBahnListPos[AnzahlTeilePos].TeilBahn.XE = xwert_next;
						TempBahnListPos[AnzahlTeilePos].TeilBahn.YE = ywert_next;
						TempBahnListPos[AnzahlTeilePos].TeilBahn.ZE = zwert_next;
						TempBahnListPos[AnzahlTeilePos].TeilBahn.Typ = DXFTyp.POLYLINE;
						AnzahlTeilePos++;
					}
					xwert = TempCAD_Daten[k].Polygon.Points.P[0].X;
					ywert = TempCAD_Daten[k].Polygon.Points.P[0].Y;
					zwert = -(TempCAD_Daten[k].Technologie.Tiefe);
					TempCAD_Daten[k].Bearbeitet = true;
				} else if (TempCAD_Daten[k].Typ == DXFTyp.ARC) {//ARC
					// The arc is traversed from Startpunkt to Endpunkt, which become the chain
					// start and end.
					xwert = TempCAD_Daten[k].KreisBogen.Startpunkt.X;
					ywert = TempCAD_Daten[k].KreisBogen.Startpunkt.Y;
					zwert = -(TempCAD_Daten[k].Technologie.Tiefe);
					xwert_next = TempCAD_Daten[k].KreisBogen.Endpunkt.X;
					ywert_next = TempCAD_Daten[k].KreisBogen.Endpunkt.Y;
					zwert_next = -(TempCAD_Daten[k].Technologie.Tiefe);
					xm = TempCAD_Daten[k].KreisBogen.M.X;
					ym = TempCAD_Daten[k].KreisBogen.M.Y;
					zm = -(TempCAD_Daten[k].Technologie.Tiefe);
					TempBahnListPos[AnzahlTeilePos].TeilBahn.XA = xwert;
					TempBahnListPos[AnzahlTeilePos].TeilBahn.YA = ywert;
					TempBahnListPos[AnzahlTeilePos].TeilBahn.ZA = zwert;
					TempBahnListPos[AnzahlTeilePos].TeilBahn.XE = xwert_next;
					TempBahnListPos[AnzahlTeilePos].TeilBahn.YE = ywert_next;
					TempBahnListPos[AnzahlTeilePos].TeilBahn.ZE = zwert_next;
					TempBahnListPos[AnzahlTeilePos].TeilBahn.XM = xm;
					TempBahnListPos[AnzahlTeilePos].TeilBahn.YM = ym;
					TempBahnListPos[AnzahlTeilePos].TeilBahn.ZM = zm;
					TempBahnListPos[AnzahlTeilePos].TeilBahn.Typ = DXFTyp.ARC;
					TempBahnListPos[AnzahlTeilePos].I = TempCAD_Daten[k].KreisBogen.M.X - TempCAD_Daten[k].KreisBogen.Startpunkt.X;//Berechnung aus den ST-Koordinaten
					TempBahnListPos[AnzahlTeilePos].J = TempCAD_Daten[k].KreisBogen.M.Y - TempCAD_Daten[k].KreisBogen.Startpunkt.Y;//Berechnung aus den ST-Koordinaten
					TempBahnListPos[AnzahlTeilePos].Befehl = 2;
					AnzahlTeilePos++;
					TempCAD_Daten[k].Bearbeitet = true;
				} else if (TempCAD_Daten[k].Typ == DXFTyp.INTERPOLATION || TempCAD_Daten[k].Typ == DXFTyp.NURBS) {
					int AnzPoints = 0;
					// Asks for the number of sample points first. A result of zero or less skips
					// the element entirely, leaving it unprocessed and both ends at (0,0,0).
					AnzPoints = TrigonometrieGeometrie.CalcCurvePoints(TempCAD_Daten[k].Polygon);
					if (AnzPoints > 0) {
						// Twice the estimated count is allocated as working capacity; the sampler
						// fills CalcList and reports the real count back through AnzPoints.
						AnzPoints = (AnzPoints * 2);
						Array.Resize(ref CalcList,AnzPoints);
						if (TempCAD_Daten[k].Typ == DXFTyp.INTERPOLATION) {
							TrigonometrieGeometrie.CCalcInterpolation(TempCAD_Daten[k].Polygon,CalcList,ref AnzPoints);
						} else {
							TrigonometrieGeometrie.CCalcApproximation(TempCAD_Daten[k].Polygon,CalcList,ref AnzPoints);
						}
						// The reported count is treated as the last valid index, so CalcList keeps
						// AnzPoints + 1 points. For example, AnzPoints 4 leaves 5 points and the
						// loop below writes 4 segments.
						Array.Resize(ref CalcList,AnzPoints + 1);

						// Each sample pair becomes a straight segment typed POLYLINE, so the curve
						// reaches the path as a chain of short lines at the negated depth.
						for (int i = 0; i < CalcList.Length - 1; i++) {
							xwert = CalcList[i].X;
							ywert = CalcList[i].Y;
							zwert = -(TempCAD_Daten[k].Technologie.Tiefe);
							xwert_next = CalcList[i + 1].X;
							ywert_next = CalcList[i + 1].Y;
							zwert_next = -(TempCAD_Daten[k].Technologie.Tiefe);
							if ((TempBahnListPos.Length <= AnzahlTeilePos)) {
								Array.Resize(ref TempBahnListPos,AnzahlTeilePos + 50);
							}
							TempBahnListPos[AnzahlTeilePos].TeilBahn.XA = xwert;
							TempBahnListPos[AnzahlTeilePos].TeilBahn.YA = ywert;
							TempBahnListPos[AnzahlTeilePos].TeilBahn.ZA = zwert;
							TempBahnListPos[AnzahlTeilePos].TeilBahn.XE = xwert_next;
							TempBahnListPos[AnzahlTeilePos].TeilBahn.YE = ywert_next;
							TempBahnListPos[AnzahlTeilePos].TeilBahn.ZE = zwert_next;
							TempBahnListPos[AnzahlTeilePos].TeilBahn.Typ = DXFTyp.POLYLINE;
							AnzahlTeilePos++;
						}
						// The first sample becomes the chain start; the loop already left the
						// chain end on the last sample.
						xwert = CalcList[0].X;
						ywert = CalcList[0].Y;
						zwert = -(TempCAD_Daten[k].Technologie.Tiefe);
						TempCAD_Daten[k].Bearbeitet = true;
					}
				}
			}

			// aktiv records whether the current pass attached anything. A part attached late in a
			// pass can open the way for one earlier in Zugehoerige_Teile, so passes repeat until
			// one attaches nothing. The loop ends because every attachment sets Bearbeitet and the
			// list is finite.
			bool aktiv = true;

			while (aktiv) {
				aktiv = false;
				// The bound is inclusive, so Zugehoerige_Teile_Count acts as the last index and
				// the list must hold Count + 1 entries.
				for (int j = 0; j <= Zugehoerige_Teile_Count; j++) {
					int sz = 0;
					sz = Zugehoerige_Teile[j];

					// Hidden parts and parts already attached, including the seed, are skipped.
					if (!TempCAD_Daten[sz].Bearbeitet && !TempCAD_Daten[sz].nichtImBaumAnzeigen) {// Muss noch bearbeitet werden

						// One capacity check per part is enough for the LINE and ARC branches,
						// which write a single entry. The multi-segment branches repeat the check
						// inside their loops.
						if ((TempBahnListNeg.Length <= AnzahlTeileNeg)) {
							Array.Resize(ref TempBahnListNeg,AnzahlTeileNeg + 50);
						}
						if ((TempBahnListPos.Length <= AnzahlTeilePos)) {
							Array.Resize(ref TempBahnListPos,AnzahlTeilePos + 50);
						}

						// Only parts whose depth equals their infeed are chained; the test is an
						// exact double comparison. Any other part is never attached and stays
						// unprocessed.
						if (TempCAD_Daten[sz].Technologie.Tiefe == TempCAD_Daten[sz].Technologie.Zustellung) {
							if (TempCAD_Daten[sz].Typ == DXFTyp.LINE) {
								// Four tests run in a fixed order: chain end against P1, end
								// against P2, start against P1, start against P2. The first match
								// wins, so a part touching both open ends (closing a loop) is
								// appended at the end. Z is compared too, so a line at another
								// depth never connects.
								if (MAGL.Algebra.Ungefaehr_gleich(xwert_next, ywert_next, zwert_next, TempCAD_Daten[sz].Gerade.P1.X, TempCAD_Daten[sz].Gerade.P1.Y, -(TempCAD_Daten[sz].Technologie.Tiefe), DAT.A.Limit)) {
									// The chain end moves to the far point P2, and the entry runs
									// P1→P2 in the line's own direction.
									xwert_next = TempCAD_Daten[sz].Gerade.P2.X;
									ywert_next = TempCAD_Daten[sz].Gerade.P2.Y;
									zwert_next = -(TempCAD_Daten[sz].Technologie.Tiefe);
									TempBahnListPos[AnzahlTeilePos].TeilBahn.XA = TempCAD_Daten[sz].Gerade.P1.X;
									TempBahnListPos[AnzahlTeilePos].TeilBahn.YA = TempCAD_Daten[sz].Gerade.P1.Y;
									TempBahnListPos[AnzahlTeilePos].TeilBahn.ZA = -(TempCAD_Daten[sz].Technologie.Tiefe);
									TempBahnListPos[AnzahlTeilePos].TeilBahn.XE = xwert_next;
									TempBahnListPos[AnzahlTeilePos].TeilBahn.YE = ywert_next;
									TempBahnListPos[AnzahlTeilePos].TeilBahn.ZE = zwert_next;
									TempBahnListPos[AnzahlTeilePos].TeilBahn.Typ = DXFTyp.LINE;
									AnzahlTeilePos++;
									TempCAD_Daten[sz].Bearbeitet = true;
									aktiv = true;
								} else if (MAGL.Algebra.Ungefaehr_gleich(xwert_next, ywert_next, zwert_next, TempCAD_Daten[sz].Gerade.P2.X, TempCAD_Daten[sz].Gerade.P2.Y, -(TempCAD_Daten[sz].Technologie.Tiefe), DAT.A.Limit)) {
									xwert_next = TempCAD_Daten[sz].Gerade.P1.X;
									ywert_next = TempCAD_Daten[sz].Gerade.P1.Y;
									zwert_next = -(TempCAD_Daten[sz].Technologie.Tiefe);
									TempBahnListPos[AnzahlTeilePos].TeilBahn.XA = TempCAD_Daten[sz].Gerade.P2.X;
									TempBahnListPos[AnzahlTeilePos].TeilBahn.YA = TempCAD_Daten[sz].Gerade.P2.Y;
									TempBahnListPos[AnzahlTeilePos].TeilBahn.ZA = -(TempCAD_Daten[sz].Technologie.Tiefe);
									TempBahnListPos[AnzahlTeilePos].TeilBahn.XE = xwert_next;
									TempBahnListPos[AnzahlTeilePos].TeilBahn.YE = ywert_next;
									TempBahnListPos[AnzahlTeilePos].TeilBahn.ZE = zwert_next;
									TempBahnListPos[AnzahlTeilePos].TeilBahn.Typ = DXFTyp.LINE;
									AnzahlTeilePos++;
									TempCAD_Daten[sz].Bearbeitet = true;
									aktiv = true;
								} else if (MAGL.Algebra.Ungefaehr_gleich(xwert, ywert, zwert, TempCAD_Daten[sz].Gerade.P1.X, TempCAD_Daten[sz].Gerade.P1.Y, -(TempCAD_Daten[sz].Technologie.Tiefe), DAT.A.Limit)) {
									xwert = TempCAD_Daten[sz].Gerade.P2.X;
									ywert = TempCAD_Daten[sz].Gerade.P2.Y;
									zwert = -(TempCAD_Daten[sz].Technologie.Tiefe);
									TempBahnListNeg[AnzahlTeileNeg].TeilBahn.XA = xwert;
									TempBahnListNeg[AnzahlTeileNeg].TeilBahn.YA = ywert;
									TempBahnListNeg[AnzahlTeileNeg].TeilBahn.ZA = zwert;
									TempBahnListNeg[AnzahlTeileNeg].TeilBahn.XE = TempCAD_Daten[sz].Gerade.P1.X;
									TempBahnListNeg[AnzahlTeileNeg].TeilBahn.YE = TempCAD_Daten[sz].Gerade.P1.Y;
									TempBahnListNeg[AnzahlTeileNeg].TeilBahn.ZE = -(TempCAD_Daten[sz].Technologie.Tiefe);
									TempBahnListNeg[AnzahlTeileNeg].TeilBahn.Typ = DXFTyp.LINE;
									AnzahlTeileNeg++;
									TempCAD_Daten[sz].Bearbeitet = true;
									aktiv = true;
								} else if (MAGL.Algebra.Ungefaehr_gleich(xwert, ywert, zwert, TempCAD_Daten[sz].Gerade.P2.X, TempCAD_Daten[sz].Gerade.P2.Y, -(TempCAD_Daten[sz].Technologie.Tiefe), DAT.A.Limit)) {
									xwert = TempCAD_Daten[sz].Gerade.P1.X;
									ywert = TempCAD_Daten[sz].Gerade.P1.Y;
									zwert = -(TempCAD_Daten[sz].Technologie.Tiefe);
									TempBahnListNeg[AnzahlTeileNeg].TeilBahn.XA = xwert;
									TempBahnListNeg[AnzahlTeileNeg].TeilBahn.YA = ywert;
									TempBahnListNeg[AnzahlTeileNeg].TeilBahn.ZA = zwert;
									TempBahnListNeg[AnzahlTeileNeg].TeilBahn.XE = TempCAD_Daten[sz].Gerade.P2.X;
									TempBahnListNeg[AnzahlTeileNeg].TeilBahn.YE = TempCAD_Daten[sz].Gerade.P2.Y;
									TempBahnListNeg[AnzahlTeileNeg].TeilBahn.ZE = -(TempCAD_Daten[sz].Technologie.Tiefe);
									TempBahnListNeg[AnzahlTeileNeg].TeilBahn.Typ = DXFTyp.LINE;
									AnzahlTeileNeg++;
									TempCAD_Daten[sz].Bearbeitet = true;
									aktiv = true;
								}
							} else if (TempCAD_Daten[sz].Typ == DXFTyp.POLYLINE) {
								// The polyline's first point meets the chain end. It is appended
								// in point order, and its last point becomes the new end.
								if (MAGL.Algebra.Ungefaehr_gleich(xwert_next, ywert_next, zwert_next, TempCAD_Daten[sz].Polygon.Points[0].X, TempCAD_Daten[sz].Polygon.Points[0].Y, -(TempCAD_Daten[sz].Technologie.Tiefe), DAT.A.Limit)) {
									xwert_next = TempCAD_Daten[sz].Polygon.Points.P[TempCAD_Daten[sz].Polygon.LastIndex].X;
									ywert_next = TempCAD_Daten[sz].Polygon.Points.P[TempCAD_Daten[sz].Polygon.LastIndex].Y;
									zwert_next = -(TempCAD_Daten[sz].Technologie.Tiefe);
									for (int i = 0; i < TempCAD_Daten[sz].Polygon.LastIndex; i++) {
										if ((TempBahnListPos.Length <= AnzahlTeilePos)) {
											Array.Resize(ref TempBahnListPos,AnzahlTeilePos + 50);
										}
										TempBahnListPos[AnzahlTeilePos].TeilBahn.XA = TempCAD_Daten[sz].Polygon.Points[i].X;
										TempBahnListPos[AnzahlTeilePos].TeilBahn.YA = TempCAD_Daten[sz].Polygon.Points[i].Y;
										TempBahnListPos[AnzahlTeilePos].TeilBahn.ZA = -(TempCAD_Daten[sz].Technologie.Tiefe);
										TempBahnListPos[AnzahlTeilePos].TeilBahn.XE = TempCAD_Daten[sz].Polygon.Points[i + 1].X;
										TempBahnListPos[AnzahlTeilePos].TeilBahn.YE = TempCAD_Daten[sz].Polygon.Points[i + 1].Y;
										TempBahnListPos[AnzahlTeilePos].TeilBahn.ZE = -(TempCAD_Daten[sz].Technologie.Tiefe);
										TempBahnListPos[AnzahlTeilePos].TeilBahn.Typ = DXFTyp.POLYLINE;
										AnzahlTeilePos++;
									}
									TempCAD_Daten[sz].Bearbeitet = true;
									aktiv = true;
								} else if (MAGL.Algebra.Ungefaehr_gleich(xwert_next, ywert_next, zwert_next, TempCAD_Daten[sz].Polygon.Points[TempCAD_Daten[sz].Polygon.LastIndex].X, TempCAD_Daten[sz].Polygon.Points[TempCAD_Daten[sz].Polygon.LastIndex].Y, -(TempCAD_Daten[sz].Technologie.Tiefe), DAT.A.Limit)) {
									xwert_next = TempCAD_Daten[sz].Polygon.Points.P[0].X;
									ywert_next = TempCAD_Daten[sz].Polygon.Points.P[0].Y;
									zwert_next = -(TempCAD_Daten[sz].Technologie.Tiefe);
									for (int i = TempCAD_Daten[sz].Polygon.LastIndex; i > 0; i--) {
										if ((TempBahnListPos.Length <= AnzahlTeilePos)) {
											Array.Resize(ref TempBahnListPos,AnzahlTeilePos + 50);
										}
										TempBahnListPos[AnzahlTeilePos].TeilBahn.XA = TempCAD_Daten[sz].Polygon.Points[i].X;
										TempBahnListPos[AnzahlTeilePos].TeilBahn.YA = TempCAD_Daten[sz].Polygon.Points[i].Y;
										TempBahnListPos[AnzahlTeilePos].TeilBahn.ZA = -(TempCAD_Daten[sz].Technologie.Tiefe);
										TempBahnListPos[AnzahlTeilePos].TeilBahn.XE = TempCAD_Daten[sz].Polygon.Points[i - 1].X;
										TempBahnListPos[AnzahlTeilePos].TeilBahn.YE = TempCAD_Daten[sz].Polygon.Points[i - 1].Y;
										TempBahnListPos[AnzahlTeilePos].TeilBahn.ZE = -(TempCAD_Daten[sz].Technologie.Tiefe);
										TempBahnListPos[AnzahlTeilePos].TeilBahn.Typ = DXFTyp.POLYLINE;
										AnzahlTeilePos++;
									}
									TempCAD_Daten[sz].Bearbeitet = true;
									aktiv = true;
								} else if (MAGL.Algebra.Ungefaehr_gleich(xwert, ywert, zwert, TempCAD_Daten[sz].Polygon.Points[0].X, TempCAD_Daten[sz].Polygon.Points[0].Y, -(TempCAD_Daten[sz].Technologie.Tiefe), DAT.A.Limit)) {
									xwert = TempCAD_Daten[sz].Polygon.Points.P[TempCAD_Daten[sz].Polygon.LastIndex].X;
									ywert = TempCAD_Daten[sz].Polygon.Points.P[TempCAD_Daten[sz].Polygon.LastIndex].Y;
									zwert = -(TempCAD_Daten[sz].Technologie.Tiefe);
									for (int i = 0; i < TempCAD_Daten[sz].Polygon.LastIndex; i++) {
										if ((TempBahnListNeg.Length <= AnzahlTeileNeg)) {
											Array.Resize(ref TempBahnListNeg,AnzahlTeileNeg + 50);
										}
										TempBahnListNeg[AnzahlTeileNeg].TeilBahn.XE = TempCAD_Daten[sz].Polygon.Points[i].X;
										TempBahnListNeg[AnzahlTeileNeg].TeilBahn.YE = TempCAD_Daten[sz].Polygon.Points[i].Y;
										TempBahnListNeg[AnzahlTeileNeg].TeilBahn.ZE = -(TempCAD_Daten[sz].Technologie.Tiefe);
										TempBahnListNeg[AnzahlTeileNeg].TeilBahn.XA = TempCAD_Daten[sz].Polygon.Points[i + 1].X;
										TempBahnListNeg[AnzahlTeileNeg].TeilBahn.YA = TempCAD_Daten[sz].Polygon.Points[i + 1].Y;
										TempBahnListNeg[AnzahlTeileNeg].TeilBahn.ZA = -(TempCAD_Daten[sz].Technologie.Tiefe);
										TempBahnListNeg[AnzahlTeileNeg].TeilBahn.Typ = DXFTyp.POLYLINE;
										AnzahlTeileNeg++;
									}
									TempCAD_Daten[sz].Bearbeitet = true;
									aktiv = true;
								} else if (MAGL.Algebra.Ungefaehr_gleich(xwert, ywert, zwert, TempCAD_Daten[sz].Polygon.Points[TempCAD_Daten[sz].Polygon.LastIndex].X, TempCAD_Daten[sz].Polygon.Points[TempCAD_Daten[sz].Polygon.LastIndex].Y, -(TempCAD_Daten[sz].Technologie.Tiefe), DAT.A.Limit)) {
									xwert = TempCAD_Daten[sz].Polygon.Points.P[0].X;
									ywert = TempCAD_Daten[sz].Polygon.Points.P[0].Y;
									zwert = -(TempCAD_Daten[sz].Technologie.Tiefe);
									for (int i = TempCAD_Daten[sz].Polygon.LastIndex; i > 0; i--) {
										if ((TempBahnListNeg.Length <= AnzahlTeileNeg)) {
											Array.Resize(ref TempBahnListNeg,AnzahlTeileNeg + 50);
										}
										TempBahnListNeg[AnzahlTeileNeg].TeilBahn.XA = TempCAD_Daten[sz].Polygon.Points[i - 1].X;
										TempBahnListNeg[AnzahlTeileNeg].TeilBahn.YA = TempCAD_Daten[sz].Polygon.Points[i - 1].Y;
										TempBahnListNeg[AnzahlTeileNeg].TeilBahn.ZA = -(TempCAD_Daten[sz].Technologie.Tiefe);
										TempBahnListNeg[AnzahlTeileNeg].TeilBahn.XE = TempCAD_Daten[sz].Polygon.Points[i].X;
										TempBahnListNeg[AnzahlTeileNeg].TeilBahn.YE = TempCAD_Daten[sz].Polygon.Points[i].Y;
										TempBahnListNeg[AnzahlTeileNeg].TeilBahn.ZE = -(TempCAD_Daten[sz].Technologie.Tiefe);
										TempBahnListNeg[AnzahlTeileNeg].TeilBahn.Typ = DXFTyp.POLYLINE;
										AnzahlTeileNeg++;
									}
									TempCAD_Daten[sz].Bearbeitet = true;
									aktiv = true;
								}
							} else if (TempCAD_Daten[sz].Typ == DXFTyp.ARC) {
								// Startpunkt meets the chain end, so the arc is appended in its
								// own direction: Befehl 2 with I/J measured from Startpunkt, and
								// Endpunkt becomes the new end.
								if (MAGL.Algebra.Ungefaehr_gleich(xwert_next, ywert_next, zwert_next, TempCAD_Daten[sz].KreisBogen.Startpunkt.X, TempCAD_Daten[sz].KreisBogen.Startpunkt.Y, -(TempCAD_Daten[sz].Technologie.Tiefe), DAT.A.Limit)) {
									xwert_next = TempCAD_Daten[sz].KreisBogen.Endpunkt.X;
									ywert_next = TempCAD_Daten[sz].KreisBogen.Endpunkt.Y;
									zwert_next = -(TempCAD_Daten[sz].Technologie.Tiefe);
									xm = TempCAD_Daten[sz].KreisBogen.M.X;
									ym = TempCAD_Daten[sz].KreisBogen.M.Y;
									zm = -(TempCAD_Daten[sz].Technologie.Tiefe);
									TempBahnListPos[AnzahlTeilePos].TeilBahn.XA = TempCAD_Daten[sz].KreisBogen.Startpunkt.X;
									TempBahnListPos[AnzahlTeilePos].TeilBahn.YA = TempCAD_Daten[sz].KreisBogen.Startpunkt.Y;
									TempBahnListPos[AnzahlTeilePos].TeilBahn.ZA = -(TempCAD_Daten[sz].Technologie.Tiefe);
									TempBahnListPos[AnzahlTeilePos].TeilBahn.XE = xwert_next;
									TempBahnListPos[AnzahlTeilePos].TeilBahn.YE = ywert_next;
									TempBahnListPos[AnzahlTeilePos].TeilBahn.ZE = zwert_next;
									TempBahnListPos[AnzahlTeilePos].TeilBahn.XM = xm;
									TempBahnListPos[AnzahlTeilePos].TeilBahn.YM = ym;
									TempBahnListPos[AnzahlTeilePos].TeilBahn.ZM = zm;
									TempBahnListPos[AnzahlTeilePos].TeilBahn.Typ = DXFTyp.ARC;
									TempBahnListPos[AnzahlTeilePos].I = TempCAD_Daten[sz].KreisBogen.M.X - TempCAD_Daten[sz].KreisBogen.Startpunkt.X;
									TempBahnListPos[AnzahlTeilePos].J = TempCAD_Daten[sz].KreisBogen.M.Y - TempCAD_Daten[sz].KreisBogen.Startpunkt.Y;
									TempBahnListPos[AnzahlTeilePos].Befehl = 2;
									AnzahlTeilePos++;
									TempCAD_Daten[sz].Bearbeitet = true;
									aktiv = true;
								} else if (MAGL.Algebra.Ungefaehr_gleich(xwert_next, ywert_next, zwert_next, TempCAD_Daten[sz].KreisBogen.Endpunkt.X, TempCAD_Daten[sz].KreisBogen.Endpunkt.Y, -(TempCAD_Daten[sz].Technologie.Tiefe), DAT.A.Limit)) {
									xwert_next = TempCAD_Daten[sz].KreisBogen.Startpunkt.X;
									ywert_next = TempCAD_Daten[sz].KreisBogen.Startpunkt.Y;
									zwert_next = -(TempCAD_Daten[sz].Technologie.Tiefe);
									xm = TempCAD_Daten[sz].KreisBogen.M.X;
									ym = TempCAD_Daten[sz].KreisBogen.M.Y;
									zm = -(TempCAD_Daten[sz].Technologie.Tiefe);
									TempBahnListPos[AnzahlTeilePos].TeilBahn.XA = TempCAD_Daten[sz].KreisBogen.Endpunkt.X;
									TempBahnListPos[AnzahlTeilePos].TeilBahn.YA = TempCAD_Daten[sz].KreisBogen.Endpunkt.Y;
									TempBahnListPos[AnzahlTeilePos].TeilBahn.ZA = -(TempCAD_Daten[sz].Technologie.Tiefe);
									TempBahnListPos[AnzahlTeilePos].TeilBahn.XE = xwert_next;
									TempBahnListPos[AnzahlTeilePos].TeilBahn.YE = ywert_next;
									TempBahnListPos[AnzahlTeilePos].TeilBahn.ZE = zwert_next;
									TempBahnListPos[AnzahlTeilePos].TeilBahn.XM = xm;
									TempBahnListPos[AnzahlTeilePos].TeilBahn.YM = ym;
									TempBahnListPos[AnzahlTeilePos].TeilBahn.ZM = zm;
									TempBahnListPos[AnzahlTeilePos].TeilBahn.Typ = DXFTyp.ARC;
									TempBahnListPos[AnzahlTeilePos].I = TempCAD_Daten[sz].KreisBogen.M.X - TempCAD_Daten[sz].KreisBogen.Endpunkt.X;
									TempBahnListPos[AnzahlTeilePos].J = TempCAD_Daten[sz].KreisBogen.M.Y - TempCAD_Daten[sz].KreisBogen.Endpunkt.Y;
									TempBahnListPos[AnzahlTeilePos].Befehl = 3;
									AnzahlTeilePos++;
									TempCAD_Daten[sz].Bearbeitet = true;
									aktiv = true;
								} else if (MAGL.Algebra.Ungefaehr_gleich(xwert, ywert, zwert, TempCAD_Daten[sz].KreisBogen.Startpunkt.X, TempCAD_Daten[sz].KreisBogen.Startpunkt.Y, -(TempCAD_Daten[sz].Technologie.Tiefe), DAT.A.Limit)) {
									xwert = TempCAD_Daten[sz].KreisBogen.Endpunkt.X;
									ywert = TempCAD_Daten[sz].KreisBogen.Endpunkt.Y;
									zwert = -(TempCAD_Daten[sz].Technologie.Tiefe);
									xm = TempCAD_Daten[sz].KreisBogen.M.X;
									ym = TempCAD_Daten[sz].KreisBogen.M.Y;
									zm = -(TempCAD_Daten[sz].Technologie.Tiefe);
									TempBahnListNeg[AnzahlTeileNeg].TeilBahn.XA = xwert;
									TempBahnListNeg[AnzahlTeileNeg].TeilBahn.YA = ywert;
									TempBahnListNeg[AnzahlTeileNeg].TeilBahn.ZA = zwert;
									TempBahnListNeg[AnzahlTeileNeg].TeilBahn.XE = TempCAD_Daten[sz].KreisBogen.Startpunkt.X;
									TempBahnListNeg[AnzahlTeileNeg].TeilBahn.YE = TempCAD_Daten[sz].KreisBogen.Startpunkt.Y;
									TempBahnListNeg[AnzahlTeileNeg].TeilBahn.ZE = -(TempCAD_Daten[sz].Technologie.Tiefe);
									TempBahnListNeg[AnzahlTeileNeg].TeilBahn.XM = xm;
									TempBahnListNeg[AnzahlTeileNeg].TeilBahn.YM = ym;
									TempBahnListNeg[AnzahlTeileNeg].TeilBahn.ZM = zm;
									TempBahnListNeg[AnzahlTeileNeg].TeilBahn.Typ = DXFTyp.ARC;
									TempBahnListNeg[AnzahlTeileNeg].I = TempCAD_Daten[sz].KreisBogen.M.X - TempCAD_Daten[sz].KreisBogen.Endpunkt.X;
									TempBahnListNeg[AnzahlTeileNeg].J = TempCAD_Daten[sz].KreisBogen.M.Y - TempCAD_Daten[sz].KreisBogen.Endpunkt.Y;
									TempBahnListNeg[AnzahlTeileNeg].Befehl = 3;
									AnzahlTeileNeg++;
									TempCAD_Daten[sz].Bearbeitet = true;
									aktiv = true;
								} else if (MAGL.Algebra.Ungefaehr_gleich(xwert, ywert, zwert, TempCAD_Daten[sz].KreisBogen.Endpunkt.X, TempCAD_Daten[sz].KreisBogen.Endpunkt.Y, -(TempCAD_Daten[sz].Technologie.Tiefe), DAT.A.Limit)) {
									xwert = TempCAD_Daten[sz].KreisBogen.Startpunkt.X;
									ywert = TempCAD_Daten[sz].KreisBogen.Startpunkt.Y;
									zwert = -(TempCAD_Daten[sz].Technologie.Tiefe);
									xm = TempCAD_Daten[sz].KreisBogen.M.X;
									ym = TempCAD_Daten[sz].KreisBogen.M.Y;
									zm = -(TempCAD_Daten[sz].Technologie.Tiefe);
									TempBahnListNeg[AnzahlTeileNeg].TeilBahn.XA = xwert;
									TempBahnListNeg[AnzahlTeileNeg].TeilBahn.YA = ywert;
									TempBahnListNeg[AnzahlTeileNeg].TeilBahn.ZA = zwert;
									TempBahnListNeg[AnzahlTeileNeg].TeilBahn.XE = TempCAD_Daten[sz].KreisBogen.Endpunkt.X;
									TempBahnListNeg[AnzahlTeileNeg].TeilBahn.YE = TempCAD_Daten[sz].KreisBogen.Endpunkt.Y;
									TempBahnListNeg[AnzahlTeileNeg].TeilBahn.ZE = -(TempCAD_Daten[sz].Technologie.Tiefe);
									TempBahnListNeg[AnzahlTeileNeg].TeilBahn.XM = xm;
									TempBahnListNeg[AnzahlTeileNeg].TeilBahn.YM = ym;
									TempBahnListNeg[AnzahlTeileNeg].TeilBahn.ZM = zm;
									TempBahnListNeg[AnzahlTeileNeg].TeilBahn.Typ = DXFTyp.ARC;
									TempBahnListNeg[AnzahlTeileNeg].I = TempCAD_Daten[sz].KreisBogen.M.X - TempCAD_Daten[sz].KreisBogen.Startpunkt.X;
									TempBahnListNeg[AnzahlTeileNeg].J = TempCAD_Daten[sz].KreisBogen.M.Y - TempCAD_Daten[sz].KreisBogen.Startpunkt.Y;
									TempBahnListNeg[AnzahlTeileNeg].Befehl = 2;
									AnzahlTeileNeg++;
									TempCAD_Daten[sz].Bearbeitet = true;
									aktiv = true;
								}
							} else if (TempCAD_Daten[sz].Typ == DXFTyp.INTERPOLATION || TempCAD_Daten[sz].Typ == DXFTyp.NURBS) {
								// The curve is sampled again every time it is tested, even when
								// neither end matches. This keeps CalcList holding this part's
								// points for the comparisons below.
								int AnzPoints = 0;
								AnzPoints = TrigonometrieGeometrie.CalcCurvePoints(TempCAD_Daten[sz].Polygon);
								if (AnzPoints > 0) {
									AnzPoints = (AnzPoints * 2);
									Array.Resize(ref CalcList,AnzPoints);
									if (TempCAD_Daten[sz].Typ == DXFTyp.INTERPOLATION) {
										TrigonometrieGeometrie.CCalcInterpolation(TempCAD_Daten[sz].Polygon,CalcList,ref AnzPoints);
									} else {
										TrigonometrieGeometrie.CCalcApproximation(TempCAD_Daten[sz].Polygon,CalcList,ref AnzPoints);
									}
									Array.Resize(ref CalcList,AnzPoints + 1);
									// The same four-way matching as for polylines, applied to the
									// first and last sample. The sampled points themselves serve
									// as the polyline's vertices.
									if (MAGL.Algebra.Ungefaehr_gleich(xwert_next, ywert_next, zwert_next, CalcList[0].X, CalcList[0].Y, -(TempCAD_Daten[sz].Technologie.Tiefe), DAT.A.Limit)) {
										xwert_next = CalcList[CalcList.Length - 1].X;
										ywert_next = CalcList[CalcList.Length - 1].Y;
										zwert_next = -(TempCAD_Daten[sz].Technologie.Tiefe);
										for (int i = 0; i < CalcList.Length - 1; i++) {
											if ((TempBahnListPos.Length <= AnzahlTeilePos)) {
												Array.Resize(ref TempBahnListPos,AnzahlTeilePos + 50);
											}
											TempBahnListPos[AnzahlTeilePos].TeilBahn.XA = CalcList[i].X;
											TempBahnListPos[AnzahlTeilePos].TeilBahn.YA = CalcList[i].Y;
											TempBahnListPos[AnzahlTeilePos].TeilBahn.ZA = -(TempCAD_Daten[sz].Technologie.Tiefe);
											TempBahnListPos[AnzahlTeilePos].TeilBahn.XE = CalcList[i + 1].X;
											TempBahnListPos[AnzahlTeilePos].TeilBahn.YE = CalcList[i + 1].Y;
											TempBahnListPos[AnzahlTeilePos].TeilBahn.ZE = -(TempCAD_Daten[sz].Technologie.Tiefe);
											TempBahnListPos[AnzahlTeilePos].TeilBahn.Typ = DXFTyp.POLYLINE;
											AnzahlTeilePos++;
										}
										TempCAD_Daten[sz].Bearbeitet = true;
										aktiv = true;
									} else if (MAGL.Algebra.Ungefaehr_gleich(xwert_next, ywert_next, zwert_next, CalcList[CalcList.Length - 1].X, CalcList[CalcList.Length - 1].Y, -(TempCAD_Daten[sz].Technologie.Tiefe), DAT.A.Limit)) {
										xwert_next = CalcList[0].X;
										ywert_next = CalcList[0].Y;
										zwert_next = -(TempCAD_Daten[sz].Technologie.Tiefe);
										for (int i = CalcList.Length - 1; i > 0; i--) {
											if ((TempBahnListPos.Length <= AnzahlTeilePos)) {
												Array.Resize(ref TempBahnListPos,AnzahlTeilePos + 50);
											}
											TempBahnListPos[AnzahlTeilePos].TeilBahn.XA = CalcList[i].X;
											TempBahnListPos[AnzahlTeilePos].TeilBahn.YA = CalcList[i].Y;
											TempBahnListPos[AnzahlTeilePos].TeilBahn.ZA = -(TempCAD_Daten[sz].Technologie.Tiefe);
											TempBahnListPos[AnzahlTeilePos].TeilBahn.XE = CalcList[i - 1].X;
											TempBahnListPos[AnzahlTeilePos].TeilBahn.YE = CalcList[i - 1].Y;
											TempBahnListPos[AnzahlTeilePos].TeilBahn.ZE = -(TempCAD_Daten[sz].Technologie.Tiefe);
											TempBahnListPos[AnzahlTeilePos].TeilBahn.Typ = DXFTyp.POLYLINE;
											AnzahlTeilePos++;
										}
										TempCAD_Daten[sz].Bearbeitet = true;
										aktiv = true;
									} else if (MAGL.Algebra.Ungefaehr_gleich(xwert, ywert, zwert, CalcList[0].X, CalcList[0].Y, -(TempCAD_Daten[sz].Technologie.Tiefe), DAT.A.Limit)) {
										xwert = CalcList[CalcList.Length - 1].X;
										ywert = CalcList[CalcList.Length - 1].Y;
										zwert = -(TempCAD_Daten[sz].Technologie.Tiefe);
										for (int i = 0; i < CalcList.Length - 1; i++) {
											if ((TempBahnListNeg.Length <= AnzahlTeileNeg)) {
												Array.Resize(ref TempBahnListNeg,AnzahlTeileNeg + 50);
											}
											TempBahnListNeg[AnzahlTeileNeg].TeilBahn.XE = CalcList[i].X;
											TempBahnListNeg[AnzahlTeileNeg].TeilBahn.YE = CalcList[i].Y;
											TempBahnListNeg[AnzahlTeileNeg].TeilBahn.ZE = -(TempCAD_Daten[sz].Technologie.Tiefe);
											TempBahnListNeg[AnzahlTeileNeg].TeilBahn.XA = CalcList[i + 1].X;
											TempBahnListNeg[AnzahlTeileNeg].TeilBahn.YA = CalcList[i + 1].Y;
											TempBahnListNeg[AnzahlTeileNeg].TeilBahn.ZA = -(TempCAD_Daten[sz].Technologie.Tiefe);
											TempBahnListNeg[AnzahlTeileNeg].TeilBahn.Typ = DXFTyp.POLYLINE;
											AnzahlTeileNeg++;
										}
										TempCAD_Daten[sz].Bearbeitet = true;
										aktiv = true;
									} else if (MAGL.Algebra.Ungefaehr_gleich(xwert, ywert, zwert, CalcList[CalcList.Length - 1].X, CalcList[CalcList.Length - 1].Y, -(TempCAD_Daten[sz].Technologie.Tiefe), DAT.A.Limit)) {
										xwert = CalcList[0].X;
										ywert = CalcList[0].Y;
										zwert = -(TempCAD_Daten[sz].Technologie.Tiefe);
										for (int i = CalcList.Length - 1; i > 0; i--) {
											if ((TempBahnListNeg.Length <= AnzahlTeileNeg)) {
												Array.Resize(ref TempBahnListNeg,AnzahlTeileNeg + 50);
											}
											TempBahnListNeg[AnzahlTeileNeg].TeilBahn.XA = CalcList[i - 1].X;
											TempBahnListNeg[AnzahlTeileNeg].TeilBahn.YA = CalcList[i - 1].Y;
											TempBahnListNeg[AnzahlTeileNeg].TeilBahn.ZA = -(TempCAD_Daten[sz].Technologie.Tiefe);
											TempBahnListNeg[AnzahlTeileNeg].TeilBahn.XE = CalcList[i].X;
											TempBahnListNeg[AnzahlTeileNeg].TeilBahn.YE = CalcList[i].Y;
											TempBahnListNeg[AnzahlTeileNeg].TeilBahn.ZE = -(TempCAD_Daten[sz].Technologie.Tiefe);
											TempBahnListNeg[AnzahlTeileNeg].TeilBahn.Typ = DXFTyp.POLYLINE;
											AnzahlTeileNeg++;
										}
										TempCAD_Daten[sz].Bearbeitet = true;
										aktiv = true;
									}
								}
							} else if (TempCAD_Daten[sz].Typ == 52) {//3D Polygon
								if (MAGL.Algebra.Ungefaehr_gleich(xwert_next, ywert_next, zwert_next, TempCAD_Daten[sz].Polygon.Points[0].X, TempCAD_Daten[sz].Polygon.Points[0].Y, TempCAD_Daten[sz].Polygon.Points[0].Z, DAT.A.Limit)) {
									xwert_next = TempCAD_Daten[sz].Polygon.Points.P[TempCAD_Daten[sz].Polygon.LastIndex].X;
									ywert_next = TempCAD_Daten[sz].Polygon.Points.P[TempCAD_Daten[sz].Polygon.LastIndex].Y;
									zwert_next = TempCAD_Daten[sz].Polygon.Points.P[TempCAD_Daten[sz].Polygon.LastIndex].Z;
									for (int i = 0; i < TempCAD_Daten[sz].Polygon.LastIndex; i++) {
										if ((TempBahnListPos.Length <= AnzahlTeilePos)) {
											Array.Resize(ref TempBahnListPos,AnzahlTeilePos + 50);
										}
										TempBahnListPos[AnzahlTeilePos].TeilBahn.XA = TempCAD_Daten[sz].Polygon.Points[i].X;
										TempBahnListPos[AnzahlTeilePos].TeilBahn.YA = TempCAD_Daten[sz].Polygon.Points[i].Y;
										TempBahnListPos[AnzahlTeilePos].TeilBahn.ZA = TempCAD_Daten[sz].Polygon.Points[i].Z;
										TempBahnListPos[AnzahlTeilePos].TeilBahn.XE = TempCAD_Daten[sz].Polygon.Points[i + 1].X;
										TempBahnListPos[AnzahlTeilePos].TeilBahn.YE = TempCAD_Daten[sz].Polygon.Points[i + 1].Y;
										TempBahnListPos[AnzahlTeilePos].TeilBahn.ZE = TempCAD_Daten[sz].Polygon.Points[i + 1].Z;
										TempBahnListPos[AnzahlTeilePos].TeilBahn.Typ = DXFTyp.POLYLINE;
										AnzahlTeilePos++;
									}
									TempCAD_Daten[sz].Bearbeitet = true;
									aktiv = true;
								} else if (MAGL.Algebra.Ungefaehr_gleich(xwert_next, ywert_next, zwert_next, TempCAD_Daten[sz].Polygon.Points[TempCAD_Daten[sz].Polygon.LastIndex].X, TempCAD_Daten[sz].Polygon.Points[TempCAD_Daten[sz].Polygon.LastIndex].Y, TempCAD_Daten[sz].Polygon.Points[TempCAD_Daten[sz].Polygon.LastIndex].Z, DAT.A.Limit)) {
									xwert_next = TempCAD_Daten[sz].Polygon.Points.P[0].X;
									ywert_next = TempCAD_Daten[sz].Polygon.Points.P[0].Y;
									zwert_next = TempCAD_Daten[sz].Polygon.Points.P[0].Z;
									for (int i = TempCAD_Daten[sz].Polygon.LastIndex; i > 0; i--) {
										if ((TempBahnListPos.Length <= AnzahlTeilePos)) {
											Array.Resize(ref TempBahnListPos,AnzahlTeilePos + 50);
										}
										TempBahnListPos[AnzahlTeilePos].TeilBahn.XA = TempCAD_Daten[sz].Polygon.Points[i].X;
										TempBahnListPos[AnzahlTeilePos].TeilBahn.YA = TempCAD_Daten[sz].Polygon.Points[i].Y;
										TempBahnListPos[AnzahlTeilePos].TeilBahn.ZA = TempCAD_Daten[sz].Polygon.Points[i].Z;
										TempBahnListPos[AnzahlTeilePos].TeilBahn.XE = TempCAD_Daten[sz].Polygon.Points[i - 1].X;
										TempBahnListPos[AnzahlTeilePos].TeilBahn.YE = TempCAD_Daten[sz].Polygon.Points[i - 1].Y;
										TempBahnListPos[AnzahlTeilePos].TeilBahn.ZE = TempCAD_Daten[sz].Polygon.Points[i - 1].Z;
										TempBahnListPos[AnzahlTeilePos].TeilBahn.Typ = DXFTyp.POLYLINE;
										AnzahlTeilePos++;
									}
									TempCAD_Daten[sz].Bearbeitet = true;
									aktiv = true;
								} else if (MAGL.Algebra.Ungefaehr_gleich(xwert, ywert, zwert, TempCAD_Daten[sz].Polygon.Points[0].X, TempCAD_Daten[sz].Polygon.Points[0].Y, TempCAD_Daten[sz].Polygon.Points[0].Z, DAT.A.Limit)) {
									xwert = TempCAD_Daten[sz].Polygon.Points.P[TempCAD_Daten[sz].Polygon.LastIndex].X;
									ywert = TempCAD_Daten[sz].Polygon.Points.P[TempCAD_Daten[sz].Polygon.LastIndex].Y;
									zwert = TempCAD_Daten[sz].Polygon.Points.P[TempCAD_Daten[sz].Polygon.LastIndex].Z;
									for (int i = 0; i < TempCAD_Daten[sz].Polygon.LastIndex; i++) {
										if ((TempBahnListNeg.Length <= AnzahlTeileNeg)) {
											Array.Resize(ref TempBahnListNeg,AnzahlTeileNeg + 50);
										}
										TempBahnListNeg[AnzahlTeileNeg].TeilBahn.XE = TempCAD_Daten[sz].Polygon.Points[i].X;
										TempBahnListNeg[AnzahlTeileNeg].TeilBahn.YE = TempCAD_Daten[sz].Polygon.Points[i].Y;
										TempBahnListNeg[AnzahlTeileNeg].TeilBahn.ZE = TempCAD_Daten[sz].Polygon.Points[i].Z;
										TempBahnListNeg[AnzahlTeileNeg].TeilBahn.XA = TempCAD_Daten[sz].Polygon.Points[i + 1].X;
										TempBahnListNeg[AnzahlTeileNeg].TeilBahn.YA = TempCAD_Daten[sz].Polygon.Points[i + 1].Y;
										TempBahnListNeg[AnzahlTeileNeg].TeilBahn.ZA = TempCAD_Daten[sz].Polygon.Points[i + 1].Z;
										TempBahnListNeg[AnzahlTeileNeg].TeilBahn.Typ = DXFTyp.POLYLINE;
										AnzahlTeileNeg++;
									}
									TempCAD_Daten[sz].Bearbeitet = true;
									aktiv = true;
								} else if (MAGL.Algebra.Ungefaehr_gleich(xwert, ywert, zwert, TempCAD_Daten[sz].Polygon.Points[TempCAD_Daten[sz].Polygon.LastIndex].X, TempCAD_Daten[sz].Polygon.Points[TempCAD_Daten[sz].Polygon.LastIndex].Y, TempCAD_Daten[sz].Polygon.Points[TempCAD_Daten[sz].Polygon.LastIndex].Z, DAT.A.Limit)) {
									xwert = TempCAD_Daten[sz].Polygon.Points.P[0].X;
									ywert = TempCAD_Daten[sz].Polygon.Points.P[0].Y;
									zwert = TempCAD_Daten[sz].Polygon.Points.P[0].Z;
									for (int i = TempCAD_Daten[sz].Polygon.LastIndex; i > 0; i--) {
										if ((TempBahnListNeg.Length <= AnzahlTeileNeg)) {
											Array.Resize(ref TempBahnListNeg,AnzahlTeileNeg + 50);
										}
										TempBahnListNeg[AnzahlTeileNeg].TeilBahn.XA = TempCAD_Daten[sz].Polygon.Points[i - 1].X;
										TempBahnListNeg[AnzahlTeileNeg].TeilBahn.YA = TempCAD_Daten[sz].Polygon.Points[i - 1].Y;
										TempBahnListNeg[AnzahlTeileNeg].TeilBahn.ZA = TempCAD_Daten[sz].Polygon.Points[i - 1].Z;
										TempBahnListNeg[AnzahlTeileNeg].TeilBahn.XE = TempCAD_Daten[sz].Polygon.Points[i].X;
										TempBahnListNeg[AnzahlTeileNeg].TeilBahn.YE = TempCAD_Daten[sz].Polygon.Points[i].Y;
										TempBahnListNeg[AnzahlTeileNeg].TeilBahn.ZE = TempCAD_Daten[sz].Polygon.Points[i].Z;
										TempBahnListNeg[AnzahlTeileNeg].TeilBahn.Typ = DXFTyp.POLYLINE;
										AnzahlTeileNeg++;
									}
									TempCAD_Daten[sz].Bearbeitet = true;
									aktiv = true;
								}
							}
						}
					}
				}
			}
			// Trims each list to its count. A list with no entries keeps its length, but a count
			// of zero keeps the merge below from reading it.
			if (!(AnzahlTeileNeg < 1)) {
				Array.Resize(ref TempBahnListNeg,AnzahlTeileNeg);
			}
			if (!(AnzahlTeilePos < 1)) {
				Array.Resize(ref TempBahnListPos,AnzahlTeilePos);
			}
			// TempBahnListNeg is read backwards because its last entry lies farthest from the
			// seed. For example, Neg [a, b] and Pos [s, c] merge to b, a, s, c: a single path from
			// the outermost start, through the seed, to the far end.
			for (int i = AnzahlTeileNeg - 1; i >= 0; i--) {
				if ((TempBahnList.Length <= AnzahlTeile)) {
					Array.Resize(ref TempBahnList,AnzahlTeile + 50);
				}
				TempBahnList[AnzahlTeile] = TempBahnListNeg[i];
				AnzahlTeile++;
			}
			// Pos entries follow in the order they were appended, starting with the seed's own
			// segments.
			for (int i = 0; i < AnzahlTeilePos; i++) {
				if ((TempBahnList.Length <= AnzahlTeile)) {
					Array.Resize(ref TempBahnList,AnzahlTeile + 50);
				}
				TempBahnList[AnzahlTeile] = TempBahnListPos[i];
				AnzahlTeile++;
			}
			// Cuts TempBahnList to exactly AnzahlTeile entries; if nothing was chained, it ends up
			// as an empty array.
			Array.Resize(ref TempBahnList,AnzahlTeile);
		}

	}

}
