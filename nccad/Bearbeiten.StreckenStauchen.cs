/*
 * Scales the marked objects of the current drawing about the insertion point E = (EinfuegePunktX1,
 * EinfuegePunktY1) by frmMaster.ScaleX and ScaleY, so each coordinate p becomes (p - E) * Scale +
 * E. After an undo state is saved, the marked objects are copied into the shared buffer
 * frmMaster.CAD_Daten_Temp and shifted there by minus E. They are then written back in the same
 * order and scaled and shifted back in place in DAT.A.CAD_Daten, with corners, angle, length,
 * radius and origin recomputed. Types 4, 5, 12 and 13 change only when both factors pass
 * Ungefaehr_gleich; rectangles, lines, polygons and types 17 and 18 also take unequal factors.
 */
#region REGION

using STRUDAT;

using System;

#endregion REGION

namespace nccad
{
	internal partial class Bearbeiten
	{
		/// <summary>
		/// MyForm is used only for the undo call and its button; the buffer, scale factors and
		/// object count are static members of frmMaster, and the drawing lives in DAT.A.
		/// </summary>
		internal static void CAD_Objekt_SkalierenStreckenStauchen(double EinfuegePunktX1, double EinfuegePunktY1, global::nccad.frmMaster MyForm)
		{
			bool Undo_Save_Return = false;
			// The undo state is taken before any coordinate changes. The undo button is enabled
			// only when Undo_Save returns true, but the scaling below runs either way.
			Undo_Save_Return = MyForm.Undo_Save();

			if ( Undo_Save_Return == true )
			{
				MyForm.btnUndo.Enabled = true;
			}

			var Gerade = default(Strukturen.GERADE);
			var Rechteck = default(Strukturen.RECHTECK);
			var Polyline = default(Strukturen.POLYLINE);
			var Punkt = default(Strukturen.PUNKT);
			var Kreisbogen1 = default(Strukturen.KREISUNDBOGEN);
			var Kreisbogen2 = default(Strukturen.KREISUNDBOGEN);
			// Polyline1 is a single PUNKT reused as scratch for every point written in the polygon
			// and point-list branches. Only its X and Y are assigned, so each written point
			// carries Polyline1's other fields rather than those of its source point.
			var Polyline1 = default(Strukturen.PUNKT);
			var Polyline2 = default(Strukturen.POLYLINE);
			var Ellipse = default(Strukturen.ELLIPSE);
			// Empties slots 0 to ObjektNrTemp, the range filled by the previous use of the buffer,
			// before it is refilled.
			Array.Clear(frmMaster.CAD_Daten_Temp, 0, frmMaster.ObjektNrTemp + 1);
			// n is the next free buffer slot and starts at 1, so slot 0 is never filled. NrCount
			// walks Marked_Objects from 1 to Marked_Objects_Count.
			int n = 1;
			int NrCount = 1;
			int i;
			while ( ! ( NrCount > frmMaster.Marked_Objects_Count ) )
			{
				// Only marks inside 1..CAD_Daten_Count are copied. The write-back loop skips marks
				// with the same test and advances n in every branch, so the k-th valid mark always
				// meets buffer slot k.
				if ( DAT.A.Marked_Objects[NrCount] > 0 && DAT.A.Marked_Objects[NrCount] <= DAT.A.File_Data[DAT.A.FileNr].CAD_Daten_Count )
				{
					// Grows the buffer to 200 slots past n whenever slot n does not exist yet,
					// keeping existing entries; with length 5 and n = 5 the new length is 205.
					if ( ! ( frmMaster.CAD_Daten_Temp.Length > n ) )
					{
						Array.Resize(ref frmMaster.CAD_Daten_Temp, n + 200);
					}

					// Polygon types 6, 14 and 15 get a fresh point array sized LastIndex + 1,
					// filled point by point, instead of relying on the struct copy alone.
					// LastIndex is inclusive, so LastIndex 3 means 4 points.
					if ( DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[NrCount]].Typ == 6 || DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[NrCount]].Typ == 14 || DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[NrCount]].Typ == 15 )
					{
						frmMaster.CAD_Daten_Temp[n] = DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[NrCount]];
						frmMaster.CAD_Daten_Temp[n].Polygon.LastIndex = DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[NrCount]].Polygon.LastIndex;
						frmMaster.CAD_Daten_Temp[n].Polygon.Points.P = new Strukturen.PUNKT[DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[NrCount]].Polygon.LastIndex + 1];
						for ( i = 0; i <= DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[NrCount]].Polygon.LastIndex; i++ )
						{
							frmMaster.CAD_Daten_Temp[n].Polygon.Points[i] = DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[NrCount]].Polygon.Points[i];
						}

						n++;
					}
					else if ( DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[NrCount]].Typ == 13 && MAGL.Algebra.Ungefaehr_gleich(frmMaster.ScaleX, frmMaster.ScaleY, DAT.A.Limit) )
					{
						// A point list gets its own array only when the scale is uniform;
						// otherwise a type 13 object falls through to the plain copy below,
						// because it is left unchanged anyway.
						frmMaster.CAD_Daten_Temp[n] = DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[NrCount]];
						frmMaster.CAD_Daten_Temp[n].PunkteListe.LastIndex = DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[NrCount]].PunkteListe.LastIndex;
						frmMaster.CAD_Daten_Temp[n].PunkteListe.Points.P = new Strukturen.PUNKT[DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[NrCount]].PunkteListe.LastIndex + 1];
						for ( i = 0; i <= DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[NrCount]].PunkteListe.LastIndex; i++ )
						{
							frmMaster.CAD_Daten_Temp[n].PunkteListe.Points[i] = DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[NrCount]].PunkteListe.Points[i];
						}

						n++;
					}
					else
					{
						// Every other type is copied as a whole struct value.
						frmMaster.CAD_Daten_Temp[n] = DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[NrCount]];
						n++;
					}
				}

				NrCount++;
			}

			// Trims the buffer to one slot per mark plus the unused slot 0, and records
			// ObjektNrTemp so the next Array.Clear covers exactly this range.
			Array.Resize(ref frmMaster.CAD_Daten_Temp, frmMaster.Marked_Objects_Count + 1);
			frmMaster.ObjektNrTemp = frmMaster.Marked_Objects_Count;

			// Translation step: every handled type is moved by minus E inside the buffer, and
			// Origin is reset from the moved geometry.
			for ( n = 1; n <= frmMaster.Marked_Objects_Count; n++ )
			{
				if ( frmMaster.CAD_Daten_Temp[n].Typ == 3 || frmMaster.CAD_Daten_Temp[n].Typ == 51 || frmMaster.CAD_Daten_Temp[n].Typ == 48 )
				{
                    Rechteck = frmMaster.CAD_Daten_Temp[n].Rechteck;
                    // For example P1.X = 10 with EinfuegePunktX1 = 4 becomes 6, the offset from E
                    // that the scaling step later multiplies.
                    Rechteck.P1.X -= EinfuegePunktX1;
					Rechteck.P1.Y -= EinfuegePunktY1;
					// Flag_BP 5 makes the rectangle's Mittelpunkt its Origin; any other value uses
					// P1.
					if ( frmMaster.CAD_Daten_Temp[n].Rechteck.Flag_BP == 5 )
					{
						frmMaster.CAD_Daten_Temp[n].Origin.X = Rechteck.Mittelpunkt.X;
						frmMaster.CAD_Daten_Temp[n].Origin.Y = Rechteck.Mittelpunkt.Y;
						frmMaster.CAD_Daten_Temp[n].Origin.Z = Rechteck.Mittelpunkt.Z;
					}
					else
					{
						frmMaster.CAD_Daten_Temp[n].Origin.X = Rechteck.P1.X;
						frmMaster.CAD_Daten_Temp[n].Origin.Y = Rechteck.P1.Y;
						frmMaster.CAD_Daten_Temp[n].Origin.Z = Rechteck.P1.Z;
					}

					frmMaster.CAD_Daten_Temp[n].Rechteck = Rechteck;
				}
				else if ( frmMaster.CAD_Daten_Temp[n].Typ == 2 )
				{
					Gerade = frmMaster.CAD_Daten_Temp[n].Gerade;
					Gerade.P1.X -= EinfuegePunktX1;
					Gerade.P1.Y -= EinfuegePunktY1;
					Gerade.P2.X -= EinfuegePunktX1;
					Gerade.P2.Y -= EinfuegePunktY1;
					// Midpoint, angle and length are recomputed from the moved endpoints. A pure
					// shift leaves angle and length numerically unchanged.
					Gerade.M.X = ( Gerade.P2.X + Gerade.P1.X ) / 2.0;
					Gerade.M.Y = ( Gerade.P2.Y + Gerade.P1.Y ) / 2.0;
					Gerade.GradWinkel = MAGL.TrigonometrieGeometrie.DrehWink(Gerade.P2.X - Gerade.P1.X, Gerade.P2.Y - Gerade.P1.Y) * 180.0 / Math.PI;
					Gerade.L = Math.Sqrt((Gerade.P1.X - Gerade.P2.X) * (Gerade.P1.X - Gerade.P2.X) + (Gerade.P1.Y - Gerade.P2.Y) * (Gerade.P1.Y - Gerade.P2.Y));
					// Flag_BP 3 makes the midpoint the line's Origin; any other value uses P1.
					if ( Gerade.Flag_BP == 3 )
					{
						frmMaster.CAD_Daten_Temp[n].Origin.X = Gerade.M.X;
						frmMaster.CAD_Daten_Temp[n].Origin.Y = Gerade.M.Y;
						frmMaster.CAD_Daten_Temp[n].Origin.Z = Gerade.M.Z;
					}
					else
					{
						frmMaster.CAD_Daten_Temp[n].Origin.X = Gerade.P1.X;
						frmMaster.CAD_Daten_Temp[n].Origin.Y = Gerade.P1.Y;
						frmMaster.CAD_Daten_Temp[n].Origin.Z = Gerade.P1.Z;
					}

					frmMaster.CAD_Daten_Temp[n].Gerade = Gerade;
				}
				else if ( frmMaster.CAD_Daten_Temp[n].Typ == 4 && MAGL.Algebra.Ungefaehr_gleich(frmMaster.ScaleX, frmMaster.ScaleY, DAT.A.Limit) )
				{
					// Only centre and start point are moved here. Radius and end point are rebuilt
					// in the scaling step.
					Kreisbogen1 = frmMaster.CAD_Daten_Temp[n].KreisBogen;
					Kreisbogen1.Startpunkt.X -= EinfuegePunktX1;
					Kreisbogen1.Startpunkt.Y -= EinfuegePunktY1;
					Kreisbogen1.M.X -= EinfuegePunktX1;
					Kreisbogen1.M.Y -= EinfuegePunktY1;
					frmMaster.CAD_Daten_Temp[n].Origin.X = Kreisbogen1.M.X;
					frmMaster.CAD_Daten_Temp[n].Origin.Y = Kreisbogen1.M.Y;
					frmMaster.CAD_Daten_Temp[n].Origin.Z = Kreisbogen1.M.Z;
					frmMaster.CAD_Daten_Temp[n].KreisBogen = Kreisbogen1;
				}
				else if ( frmMaster.CAD_Daten_Temp[n].Typ == 5 && MAGL.Algebra.Ungefaehr_gleich(frmMaster.ScaleX, frmMaster.ScaleY, DAT.A.Limit) )
				{
					Kreisbogen2 = frmMaster.CAD_Daten_Temp[n].KreisBogen;
					Kreisbogen2.Startpunkt.X -= EinfuegePunktX1;
					Kreisbogen2.Startpunkt.Y -= EinfuegePunktY1;
					Kreisbogen2.M.X -= EinfuegePunktX1;
					Kreisbogen2.M.Y -= EinfuegePunktY1;
					frmMaster.CAD_Daten_Temp[n].Origin.X = Kreisbogen2.M.X;
					frmMaster.CAD_Daten_Temp[n].Origin.Y = Kreisbogen2.M.Y;
					frmMaster.CAD_Daten_Temp[n].Origin.Z = Kreisbogen2.M.Z;
					frmMaster.CAD_Daten_Temp[n].KreisBogen = Kreisbogen2;
				}
				else if ( frmMaster.CAD_Daten_Temp[n].Typ == 6 || frmMaster.CAD_Daten_Temp[n].Typ == 14 || frmMaster.CAD_Daten_Temp[n].Typ == 15 )
				{
					// Each polygon point is moved by minus E. Origin is not touched here; the
					// scaling step sets it from the first point.
					Polyline = frmMaster.CAD_Daten_Temp[n].Polygon;
					for ( i = 0; i <= Polyline.LastIndex; i++ )
					{
						Polyline1.X = Polyline.Points[i].X - EinfuegePunktX1;
						Polyline1.Y = Polyline.Points[i].Y - EinfuegePunktY1;
						frmMaster.CAD_Daten_Temp[n].Polygon.Points[i] = Polyline1;
					}
				}
				else if ( frmMaster.CAD_Daten_Temp[n].Typ == 12 && MAGL.Algebra.Ungefaehr_gleich(frmMaster.ScaleX, frmMaster.ScaleY, DAT.A.Limit) )
				{
					Punkt = frmMaster.CAD_Daten_Temp[n].Punkt;
					Punkt.X -= EinfuegePunktX1;
					Punkt.Y -= EinfuegePunktY1;
					frmMaster.CAD_Daten_Temp[n].Punkt = Punkt;
				}
				else if ( frmMaster.CAD_Daten_Temp[n].Typ == 13 && MAGL.Algebra.Ungefaehr_gleich(frmMaster.ScaleX, frmMaster.ScaleY, DAT.A.Limit) )
				{
					Polyline2 = frmMaster.CAD_Daten_Temp[n].PunkteListe;
					for ( i = 0; i <= Polyline2.LastIndex; i++ )
					{
						Polyline1.X = Polyline2.Points[i].X - EinfuegePunktX1;
						Polyline1.Y = Polyline2.Points[i].Y - EinfuegePunktY1;
						frmMaster.CAD_Daten_Temp[n].PunkteListe.Points[i] = Polyline1;
					}
				}
				else if ( frmMaster.CAD_Daten_Temp[n].Typ == 17 )
				{
					// P1 is moved first because GetEckKoordinaten derives the corners from it, and
					// LanglochBerechnen then derives the Langloch geometry from that updated
					// rectangle.
					frmMaster.CAD_Daten_Temp[n].Rechteck.P1.X -= EinfuegePunktX1;
					frmMaster.CAD_Daten_Temp[n].Rechteck.P1.Y -= EinfuegePunktY1;
					frmMaster.CAD_Daten_Temp[n].Rechteck = MAGL.TrigonometrieGeometrie.GetEckKoordinaten(frmMaster.CAD_Daten_Temp[n].Rechteck);
					frmMaster.CAD_Daten_Temp[n].Langloch = MAGL.TrigonometrieGeometrie.LanglochBerechnen(frmMaster.CAD_Daten_Temp[n].Rechteck);
				}
				else if ( frmMaster.CAD_Daten_Temp[n].Typ == 18 )
				{
					// Point P and centre M are moved, and Origin follows the moved centre.
					frmMaster.CAD_Daten_Temp[n].Ellipse.P.X -= EinfuegePunktX1;
					frmMaster.CAD_Daten_Temp[n].Ellipse.P.Y -= EinfuegePunktY1;
					frmMaster.CAD_Daten_Temp[n].Ellipse.M.X -= EinfuegePunktX1;
					frmMaster.CAD_Daten_Temp[n].Ellipse.M.Y -= EinfuegePunktY1;
					frmMaster.CAD_Daten_Temp[n].Origin.X = frmMaster.CAD_Daten_Temp[n].Ellipse.M.X;
					frmMaster.CAD_Daten_Temp[n].Origin.Y = frmMaster.CAD_Daten_Temp[n].Ellipse.M.Y;
					frmMaster.CAD_Daten_Temp[n].Origin.Z = frmMaster.CAD_Daten_Temp[n].Ellipse.M.Z;
				}
			}

			// Write-back step. n restarts at 1 so buffer slots are consumed in the same order in
			// which the copy loop filled them.
			n = 1;
			for ( NrCount = 1; NrCount <= frmMaster.Marked_Objects_Count; NrCount++ )
			{
				// Invalid marks are skipped without advancing n, matching the copy loop.
				if ( ! ( DAT.A.Marked_Objects[NrCount] > 0 && DAT.A.Marked_Objects[NrCount] <= DAT.A.File_Data[DAT.A.FileNr].CAD_Daten_Count ) )
				{
					continue;
				}

				if ( frmMaster.CAD_Daten_Temp[n].Typ == 6 || frmMaster.CAD_Daten_Temp[n].Typ == 14 || frmMaster.CAD_Daten_Temp[n].Typ == 15 )
				{
					// The polygon goes back with a freshly allocated point array sized LastIndex +
					// 1, copied point by point from the buffer entry.
					DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[NrCount]] = frmMaster.CAD_Daten_Temp[n];
					DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[NrCount]].Polygon.LastIndex = frmMaster.CAD_Daten_Temp[n].Polygon.LastIndex;
					DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[NrCount]].Polygon.Points.P = new Strukturen.PUNKT[frmMaster.CAD_Daten_Temp[n].Polygon.LastIndex + 1];
					for ( i = 0; i <= frmMaster.CAD_Daten_Temp[n].Polygon.LastIndex; i++ )
					{
						DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[NrCount]].Polygon.Points[i] = frmMaster.CAD_Daten_Temp[n].Polygon.Points[i];
					}

					n++;
				}
				else if ( frmMaster.CAD_Daten_Temp[n].Typ == 13 && MAGL.Algebra.Ungefaehr_gleich(frmMaster.ScaleX, frmMaster.ScaleY, DAT.A.Limit) )
				{
					DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[NrCount]] = frmMaster.CAD_Daten_Temp[n];
					DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[NrCount]].PunkteListe.LastIndex = frmMaster.CAD_Daten_Temp[n].PunkteListe.LastIndex;
					DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[NrCount]].PunkteListe.Points.P = new Strukturen.PUNKT[frmMaster.CAD_Daten_Temp[n].PunkteListe.LastIndex + 1];
					for ( i = 0; i <= frmMaster.CAD_Daten_Temp[n].PunkteListe.LastIndex; i++ )
					{
						DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[NrCount]].PunkteListe.Points[i] = frmMaster.CAD_Daten_Temp[n].PunkteListe.Points[i];
					}

					n++;
				}
				else
				{
                    DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[NrCount]] = frmMaster.CAD_Daten_Temp[n];
					n++;
				}
			}

			// Scaling step. It works directly on DAT.A.CAD_Daten, so it must run after the
			// write-back that placed the shifted values there.
			for ( NrCount = 1; NrCount <= frmMaster.Marked_Objects_Count; NrCount++ )
			{
				if ( DAT.A.Marked_Objects[NrCount] > 0 && DAT.A.Marked_Objects[NrCount] <= DAT.A.File_Data[DAT.A.FileNr].CAD_Daten_Count )
				{
					if ( DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[NrCount]].Typ == 3 || DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[NrCount]].Typ == 51 || DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[NrCount]].Typ == 48 )
					{
						Rechteck = DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[NrCount]].Rechteck;
						// Continuing the example: the offset 6 times ScaleX 2 plus 4 gives 16, the
						// same as (10 - 4) * 2 + 4.
						Rechteck.P1.X = Rechteck.P1.X * frmMaster.ScaleX + EinfuegePunktX1;
						Rechteck.P1.Y = Rechteck.P1.Y * frmMaster.ScaleY + EinfuegePunktY1;
						// Length scales with ScaleX and width with ScaleY. GetEckKoordinaten then
						// rebuilds the corners and Mittelpunkt, which the origin choice below
						// reads.
						Rechteck.Laenge = Rechteck.Laenge * frmMaster.ScaleX;
						Rechteck.Breite = Rechteck.Breite * frmMaster.ScaleY;
						Rechteck = MAGL.TrigonometrieGeometrie.GetEckKoordinaten(Rechteck);
						// The flag is read from the stored object, which still holds the same
						// Flag_BP as the working copy.
						if ( DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[NrCount]].Rechteck.Flag_BP == 5 )
						{
							DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[NrCount]].Origin.X = Rechteck.Mittelpunkt.X;
							DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[NrCount]].Origin.Y = Rechteck.Mittelpunkt.Y;
							DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[NrCount]].Origin.Z = Rechteck.Mittelpunkt.Z;
						}
						else
						{
							DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[NrCount]].Origin.X = Rechteck.P1.X;
							DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[NrCount]].Origin.Y = Rechteck.P1.Y;
							DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[NrCount]].Origin.Z = Rechteck.P1.Z;
						}

						DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[NrCount]].Rechteck = Rechteck;
					}
					else if ( DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[NrCount]].Typ == 2 )
					{
						Gerade = DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[NrCount]].Gerade;
						Gerade.P1.X = Gerade.P1.X * frmMaster.ScaleX + EinfuegePunktX1;
						Gerade.P1.Y = Gerade.P1.Y * frmMaster.ScaleY + EinfuegePunktY1;
						Gerade.P2.X = Gerade.P2.X * frmMaster.ScaleX + EinfuegePunktX1;
						Gerade.P2.Y = Gerade.P2.Y * frmMaster.ScaleY + EinfuegePunktY1;
						// The angle must be recomputed because unequal factors turn the line. A
						// direction (1, 1) with ScaleX 2 and ScaleY 1 becomes (2, 1), turning 45°
						// into about 26.57°. DrehWink's result is converted to degrees by the
						// factor 180 / π.
						Gerade.GradWinkel = MAGL.TrigonometrieGeometrie.DrehWink(Gerade.P2.X - Gerade.P1.X, Gerade.P2.Y - Gerade.P1.Y) * 180.0 / Math.PI;
						Gerade.M.X = ( Gerade.P2.X + Gerade.P1.X ) / 2.0;
						Gerade.M.Y = ( Gerade.P2.Y + Gerade.P1.Y ) / 2.0;
						// L is the Euclidean distance between the endpoints; a difference of (3,
						// 4) gives 5.
						Gerade.L = Math.Sqrt((Gerade.P1.X - Gerade.P2.X) * (Gerade.P1.X - Gerade.P2.X) + (Gerade.P1.Y - Gerade.P2.Y) * (Gerade.P1.Y - Gerade.P2.Y));
						if ( Gerade.Flag_BP == 3 )
						{
							DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[NrCount]].Origin.X = Gerade.M.X;
							DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[NrCount]].Origin.Y = Gerade.M.Y;
							DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[NrCount]].Origin.Z = Gerade.M.Z;
						}
						else
						{
							DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[NrCount]].Origin.X = Gerade.P1.X;
							DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[NrCount]].Origin.Y = Gerade.P1.Y;
							DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[NrCount]].Origin.Z = Gerade.P1.Z;
						}

						DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[NrCount]].Gerade = Gerade;
					}
					else if ( DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[NrCount]].Typ == 4 && MAGL.Algebra.Ungefaehr_gleich(frmMaster.ScaleX, frmMaster.ScaleY, DAT.A.Limit) )
					{
						Kreisbogen1 = DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[NrCount]].KreisBogen;
						Kreisbogen1.Startpunkt.X = Kreisbogen1.Startpunkt.X * frmMaster.ScaleX + EinfuegePunktX1;
						Kreisbogen1.Startpunkt.Y = Kreisbogen1.Startpunkt.Y * frmMaster.ScaleY + EinfuegePunktY1;
						Kreisbogen1.M.X = Kreisbogen1.M.X * frmMaster.ScaleX + EinfuegePunktX1;
						Kreisbogen1.M.Y = Kreisbogen1.M.Y * frmMaster.ScaleY + EinfuegePunktY1;
						// For type 4 the end point is set equal to the start point. The radius is
						// recomputed by Pythagora from the start point's offset to the scaled
						// centre.
						Kreisbogen1.Endpunkt.X = Kreisbogen1.Startpunkt.X;
						Kreisbogen1.Endpunkt.Y = Kreisbogen1.Startpunkt.Y;
						Kreisbogen1.Radius = MAGL.TrigonometrieGeometrie.Pythagora(Kreisbogen1.Startpunkt.X - Kreisbogen1.M.X, Kreisbogen1.Startpunkt.Y - Kreisbogen1.M.Y);
						DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[NrCount]].Origin.X = Kreisbogen1.M.X;
						DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[NrCount]].Origin.Y = Kreisbogen1.M.Y;
						DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[NrCount]].Origin.Z = Kreisbogen1.M.Z;
						DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[NrCount]].KreisBogen = Kreisbogen1;
					}
					else if ( DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[NrCount]].Typ == 5 && MAGL.Algebra.Ungefaehr_gleich(frmMaster.ScaleX, frmMaster.ScaleY, DAT.A.Limit) )
					{
						Kreisbogen2 = DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[NrCount]].KreisBogen;
						Kreisbogen2.Startpunkt.X = Kreisbogen2.Startpunkt.X * frmMaster.ScaleX + EinfuegePunktX1;
						Kreisbogen2.Startpunkt.Y = Kreisbogen2.Startpunkt.Y * frmMaster.ScaleY + EinfuegePunktY1;
						Kreisbogen2.M.X = Kreisbogen2.M.X * frmMaster.ScaleX + EinfuegePunktX1;
						Kreisbogen2.M.Y = Kreisbogen2.M.Y * frmMaster.ScaleY + EinfuegePunktY1;
						Kreisbogen2.Radius = MAGL.TrigonometrieGeometrie.Pythagora(Kreisbogen2.Startpunkt.X - Kreisbogen2.M.X, Kreisbogen2.Startpunkt.Y - Kreisbogen2.M.Y);
						// For type 5 the end point is rebuilt from the new centre and radius at
						// Endwinkel, which Math.Cos and Math.Sin take as radians. The arc's angles
						// themselves are not changed.
						Kreisbogen2.Endpunkt.X = Kreisbogen2.M.X + Kreisbogen2.Radius * Math.Cos(Kreisbogen2.Endwinkel);
						Kreisbogen2.Endpunkt.Y = Kreisbogen2.M.Y + Kreisbogen2.Radius * Math.Sin(Kreisbogen2.Endwinkel);
						DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[NrCount]].Origin.X = Kreisbogen2.M.X;
						DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[NrCount]].Origin.Y = Kreisbogen2.M.Y;
						DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[NrCount]].Origin.Z = Kreisbogen2.M.Z;
						DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[NrCount]].KreisBogen = Kreisbogen2;
					}
					else if ( DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[NrCount]].Typ == 6 || DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[NrCount]].Typ == 14 || DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[NrCount]].Typ == 15 )
					{
						Polyline = DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[NrCount]].Polygon;
						for ( i = 0; i <= Polyline.LastIndex; i++ )
						{
							Polyline1.X = Polyline.Points[i].X * frmMaster.ScaleX + EinfuegePunktX1;
							Polyline1.Y = Polyline.Points[i].Y * frmMaster.ScaleY + EinfuegePunktY1;
							// The first scaled point sets Origin X and Y, and Origin Z is left as
							// it was. With LastIndex below 0 the loop does not run, and Origin
							// stays unchanged.
							if ( i == 0 )
							{
								DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[NrCount]].Origin.X = Polyline1.X;
								DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[NrCount]].Origin.Y = Polyline1.Y;
							}

							DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[NrCount]].Polygon.Points[i] = Polyline1;
						}
					}
					else if ( DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[NrCount]].Typ == 12 && MAGL.Algebra.Ungefaehr_gleich(frmMaster.ScaleX, frmMaster.ScaleY, DAT.A.Limit) )
					{
						// A single point is scaled about E and its Origin is not updated.
						Punkt = DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[NrCount]].Punkt;
						Punkt.X = Punkt.X * frmMaster.ScaleX + EinfuegePunktX1;
						Punkt.Y = Punkt.Y * frmMaster.ScaleY + EinfuegePunktY1;
						DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[NrCount]].Punkt = Punkt;
					}
					else if ( DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[NrCount]].Typ == 13 && MAGL.Algebra.Ungefaehr_gleich(frmMaster.ScaleX, frmMaster.ScaleY, DAT.A.Limit) )
					{
						Polyline2 = DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[NrCount]].PunkteListe;
						for ( i = 0; i <= Polyline2.LastIndex; i++ )
						{
							Polyline1.X = Polyline2.Points[i].X * frmMaster.ScaleX + EinfuegePunktX1;
							Polyline1.Y = Polyline2.Points[i].Y * frmMaster.ScaleY + EinfuegePunktY1;
							DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[NrCount]].PunkteListe.Points[i] = Polyline1;
						}
					}
					else if ( DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[NrCount]].Typ == 17 )
					{
						// Type 17 is scaled like a rectangle but its Origin is not set. Langloch
						// is computed from the rectangle only after that rectangle is stored, so
						// it sees the new corners.
						Rechteck = DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[NrCount]].Rechteck;
						Rechteck.P1.X = Rechteck.P1.X * frmMaster.ScaleX + EinfuegePunktX1;
						Rechteck.P1.Y = Rechteck.P1.Y * frmMaster.ScaleY + EinfuegePunktY1;
						Rechteck.Laenge = Rechteck.Laenge * frmMaster.ScaleX;
						Rechteck.Breite = Rechteck.Breite * frmMaster.ScaleY;
						Rechteck = MAGL.TrigonometrieGeometrie.GetEckKoordinaten(Rechteck);
						DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[NrCount]].Rechteck = Rechteck;
						DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[NrCount]].Langloch = MAGL.TrigonometrieGeometrie.LanglochBerechnen(DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[NrCount]].Rechteck);
					}
					else if ( DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[NrCount]].Typ == 18 )
					{
						Ellipse = DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[NrCount]].Ellipse;
						// Only the point P and the centre M are scaled here, and Origin follows
						// the scaled centre.
						Ellipse.P.X = Ellipse.P.X * frmMaster.ScaleX + EinfuegePunktX1;
						Ellipse.P.Y = Ellipse.P.Y * frmMaster.ScaleY + EinfuegePunktY1;
						Ellipse.M.X = Ellipse.M.X * frmMaster.ScaleX + EinfuegePunktX1;
						Ellipse.M.Y = Ellipse.M.Y * frmMaster.ScaleY + EinfuegePunktY1;
						DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[NrCount]].Origin.X = Ellipse.M.X;
						DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[NrCount]].Origin.Y = Ellipse.M.Y;
						DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[NrCount]].Origin.Z = Ellipse.M.Z;
						DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[NrCount]].Ellipse = Ellipse;
					}
				}
			}
		}
	}
}
