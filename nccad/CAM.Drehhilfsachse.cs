/*
 * Moves CAD element coordinates and writes machine-code lines for the CAM partial class, working
 * through static state in DAT.A and the CAM class. One routine shifts, in operating mode 3,
 * elements lying in a band around their plane's auxiliary line so their Y values are measured from
 * that line. Another writes a zero-point block at most once per group and plane, remembered in a
 * shared flag table. A third splits an ellipse into straight segments in TempBahnList, and the
 * last gathers into Zugehoerige_Teile the parts whose technology matches an original part.
 */
using System;
using System.Windows.Forms;
using MAGL;
using STRUDAT.Strukturen;
using KOSY_UTILS;

using System.IO;

namespace nccad
{
	public partial class CAM
	{
		/// <summary>
		/// Edits the passed array in place and changes nothing outside operating mode 3; an element
		/// moves only if the checked points of that element lie within its plane's band.
		/// </summary>
		private static void ZTeileDrehhilfsachseVerschieben(ref CAD_DATEN[] TempCAD_Daten)
		{
			double yMin;
			double yMax;
			PUNKT[] Pkt;

			yMin = 0;

			yMax = 0;

			// Scratch copy for polygon and point-list points; it is resized to each element's
			// point count before use, so the starting length of 20 sets no limit.
			Pkt = new PUNKT[20];

			if (DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 3)
			{
				var loopTo = DAT.A.File_Data[DAT.A.FileNr].CAD_Daten_Count;
				// Element indexes run from 1, so entry 0 is never shifted.
				for (int Z = 1; Z <= loopTo; Z++)
				{
					var loopTo1 = DAT.A.CAD_Planes_Count[DAT.A.FileNr];
					for (int i = 1; i <= loopTo1; i++)
					{
						if (TempCAD_Daten[Z].EbeneNr == i)
						{
							// A position of exactly zero is treated as having no auxiliary line,
							// and elements on that plane stay untouched.
							if (DAT.A.CAD_Planes[DAT.A.FileNr][i].HilfsliniePosY != 0.0d)
							{
								// yMin is the upper and yMax the lower edge: with HilfsliniePosY
								// 40 and Da 20 the band is 25..55, and a point at Y 30 ends up at
								// -10.
								yMin = DAT.A.CAD_Planes[DAT.A.FileNr][i].HilfsliniePosY + (DAT.A.Werkstueckabmessungen[DAT.A.FileNr].Da / 2.0d) + 5.0d;
								yMax = DAT.A.CAD_Planes[DAT.A.FileNr][i].HilfsliniePosY - (DAT.A.Werkstueckabmessungen[DAT.A.FileNr].Da / 2.0d) - 5.0d;

								switch (TempCAD_Daten[Z].Typ)
								{
									case 3:
										{
											// Only P1 is tested and moved; the corners are then
											// rebuilt from it, so the corner points follow the
											// shift.
											if (TempCAD_Daten[Z].Rechteck.P1.Y <= yMin && TempCAD_Daten[Z].Rechteck.P1.Y >= yMax)
											{
												TempCAD_Daten[Z].Rechteck.P1.Y -= DAT.A.CAD_Planes[DAT.A.FileNr][i].HilfsliniePosY;

												TempCAD_Daten[Z].Rechteck = TrigonometrieGeometrie.GetEckKoordinaten(TempCAD_Daten[Z].Rechteck);
											}

											break;
										}


									case 2:
										{
											// A line moves only when both endpoints are inside the
											// band, so a line crossing the edge keeps its
											// coordinates.
											if (TempCAD_Daten[Z].Gerade.P1.Y <= yMin && TempCAD_Daten[Z].Gerade.P1.Y >= yMax && TempCAD_Daten[Z].Gerade.P2.Y <= yMin && TempCAD_Daten[Z].Gerade.P2.Y >= yMax)
											{
												TempCAD_Daten[Z].Gerade.P1.Y -= DAT.A.CAD_Planes[DAT.A.FileNr][i].HilfsliniePosY;

												TempCAD_Daten[Z].Gerade.P2.Y -= DAT.A.CAD_Planes[DAT.A.FileNr][i].HilfsliniePosY;
											}

											break;
										}


									case 4:
									case 49:
										{
											if (TempCAD_Daten[Z].KreisBogen.M.Y <= yMin && TempCAD_Daten[Z].KreisBogen.M.Y >= yMax && TempCAD_Daten[Z].KreisBogen.Startpunkt.Y <= yMin && TempCAD_Daten[Z].KreisBogen.Startpunkt.Y >= yMax)
											{
												TempCAD_Daten[Z].KreisBogen.M.Y -= DAT.A.CAD_Planes[DAT.A.FileNr][i].HilfsliniePosY;

												TempCAD_Daten[Z].KreisBogen.Startpunkt.Y -= DAT.A.CAD_Planes[DAT.A.FileNr][i].HilfsliniePosY;

												// The end Y is copied from the shifted start instead
												// of being shifted itself, so afterwards start and
												// end share one Y value.
												TempCAD_Daten[Z].KreisBogen.Endpunkt.Y = TempCAD_Daten[Z].KreisBogen.Startpunkt.Y;
											}

											break;
										}


									case 5:
										{
											// Only the start point is tested, but centre, start
											// and end are all moved by the same amount.
											if (TempCAD_Daten[Z].KreisBogen.Startpunkt.Y <= yMin && TempCAD_Daten[Z].KreisBogen.Startpunkt.Y >= yMax)
											{
												TempCAD_Daten[Z].KreisBogen.M.Y -= DAT.A.CAD_Planes[DAT.A.FileNr][i].HilfsliniePosY;

												TempCAD_Daten[Z].KreisBogen.Startpunkt.Y -= DAT.A.CAD_Planes[DAT.A.FileNr][i].HilfsliniePosY;

												TempCAD_Daten[Z].KreisBogen.Endpunkt.Y -= DAT.A.CAD_Planes[DAT.A.FileNr][i].HilfsliniePosY;
											}

											break;
										}


									case 6:
									case 14:
									case 15:
										{
											// Only the first point decides, and then every point
											// of the polygon is moved.
											if (TempCAD_Daten[Z].Polygon.Points[0].Y <= yMin && TempCAD_Daten[Z].Polygon.Points[0].Y >= yMax)
											{
												Array.Resize(ref Pkt, TempCAD_Daten[Z].Polygon.LastIndex + 1);

												int j;
												var loopTo2 = TempCAD_Daten[Z].Polygon.LastIndex;
												for (j = 0; j <= loopTo2; j++)
												{
													Pkt[j].X = TempCAD_Daten[Z].Polygon.Points[j].X;
													Pkt[j].Y = TempCAD_Daten[Z].Polygon.Points[j].Y;
													Pkt[j].Z = TempCAD_Daten[Z].Polygon.Points[j].Z;
												}

												// The point storage is replaced by a new array of
												// the same length before the shifted copies are
												// written back.
												TempCAD_Daten[Z].Polygon.Points.P = new PUNKT[TempCAD_Daten[Z].Polygon.LastIndex + 1];

												var loopTo3 = TempCAD_Daten[Z].Polygon.LastIndex;
												for (j = 0; j <= loopTo3; j++)
												{
													Pkt[j].Y -= DAT.A.CAD_Planes[DAT.A.FileNr][i].HilfsliniePosY;

													TempCAD_Daten[Z].Polygon.Points[j] = Pkt[j];
												}
											}

											break;
										}


									case 12:
										{
											if (TempCAD_Daten[Z].Punkt.Y <= yMin && TempCAD_Daten[Z].Punkt.Y >= yMax)
											{
												TempCAD_Daten[Z].Punkt.Y -= DAT.A.CAD_Planes[DAT.A.FileNr][i].HilfsliniePosY;
											}

											break;
										}


									case 13:
										{
											// Same copy, replace and write-back scheme as for
											// polygons, again decided by the first point alone.
											if (TempCAD_Daten[Z].PunkteListe.Points[0].Y <= yMin && TempCAD_Daten[Z].PunkteListe.Points[0].Y >= yMax)
											{
												Array.Resize(ref Pkt, TempCAD_Daten[Z].PunkteListe.LastIndex + 1);

												int j;
												var loopTo4 = TempCAD_Daten[Z].PunkteListe.LastIndex;
												for (j = 0; j <= loopTo4; j++)
												{
													Pkt[j].X = TempCAD_Daten[Z].PunkteListe.Points[j].X;
													Pkt[j].Y = TempCAD_Daten[Z].PunkteListe.Points[j].Y;
													Pkt[j].Z = TempCAD_Daten[Z].PunkteListe.Points[j].Z;
												}

												TempCAD_Daten[Z].PunkteListe.Points.P = new PUNKT[TempCAD_Daten[Z].PunkteListe.LastIndex + 1];

												var loopTo5 = TempCAD_Daten[Z].PunkteListe.LastIndex;
												for (j = 0; j <= loopTo5; j++)
												{
													Pkt[j].Y -= DAT.A.CAD_Planes[DAT.A.FileNr][i].HilfsliniePosY;

													TempCAD_Daten[Z].PunkteListe.Points[j] = Pkt[j];
												}
											}


											break;
										}


									case 7:
										{
											// Type 7 is moved without any band test, and its
											// corners are not rebuilt.
											TempCAD_Daten[Z].Rechteck.P1.Y -= DAT.A.CAD_Planes[DAT.A.FileNr][i].HilfsliniePosY;
											break;
										}


									case 8:
									case 9:
										{
											if (TempCAD_Daten[Z].Rechteck.P1.Y <= yMin && TempCAD_Daten[Z].Rechteck.P1.Y >= yMax)
											{
												TempCAD_Daten[Z].Rechteck.P1.Y -= DAT.A.CAD_Planes[DAT.A.FileNr][i].HilfsliniePosY;

												TempCAD_Daten[Z].Rechteck = TrigonometrieGeometrie.GetEckKoordinaten(TempCAD_Daten[Z].Rechteck);
											}

											break;
										}


									case 17:
										{
											if (TempCAD_Daten[Z].Rechteck.P1.Y <= yMin && TempCAD_Daten[Z].Rechteck.P1.Y >= yMax)
											{
												TempCAD_Daten[Z].Rechteck.P1.Y -= DAT.A.CAD_Planes[DAT.A.FileNr][i].HilfsliniePosY;

												TempCAD_Daten[Z].Rechteck = TrigonometrieGeometrie.GetEckKoordinaten(TempCAD_Daten[Z].Rechteck);

												// The slot shape is recomputed from the moved
												// rectangle so it matches the new corners.
												TempCAD_Daten[Z].Langloch = TrigonometrieGeometrie.LanglochBerechnen(TempCAD_Daten[Z].Rechteck);
											}

											break;
										}


									case 18:
										{
											// Both the centre and point P must be inside the band.
											if (TempCAD_Daten[Z].Ellipse.M.Y <= yMin && TempCAD_Daten[Z].Ellipse.M.Y >= yMax && TempCAD_Daten[Z].Ellipse.P.Y <= yMin && TempCAD_Daten[Z].Ellipse.P.Y >= yMax)
											{
												TempCAD_Daten[Z].Ellipse.M.Y -= DAT.A.CAD_Planes[DAT.A.FileNr][i].HilfsliniePosY;

												TempCAD_Daten[Z].Ellipse.P.Y -= DAT.A.CAD_Planes[DAT.A.FileNr][i].HilfsliniePosY;

												TempCAD_Daten[Z].Ellipse.P.Y = TempCAD_Daten[Z].Ellipse.P.Y;
											}

											break;
										}


									default:
										{
											break;
										}
								}
							}
						}
					}
				}
			}
		}

		/// <summary>
		/// The G54 line goes out only when the technology asks for a zero point and the flag for
		/// this group and plane is still false.
		/// </summary>
		private static void Teilapparat_Nullpunkt(TECHNOLOGIE Tech, StreamWriter writer)
		{
			if (Tech.MitNullpunkt && DAT.A.CAD_Groups_MitNullpunkt[DAT.A.FileNr][Tech.Group, Tech.EbeneNr] == false)
			{
				writer.WriteLine("G54 N" + Convert.ToString(Tech.Nullpunktnummer));
				// Setting the flag makes every later call for the same file, group and plane write
				// nothing.
				DAT.A.CAD_Groups_MitNullpunkt[DAT.A.FileNr][Tech.Group, Tech.EbeneNr] = true;
				// With the U-axis option, a G76 Z0 line comes first, then the U move with its
				// angle and feed.
				if (DAT.A.CheckUAchse)
				{
					writer.WriteLine("G76 Z0");
					writer.WriteLine("G01 U" + StringUtils.DoubleInString(Tech.WinkelU) + " F" + StringUtils.DoubleInString(Tech.VorschubU));
				}

				// The B-axis move is written independently of the U-axis option, after it.
				if (Tech.Achsentausch)
				{
					writer.WriteLine("G01 B" + StringUtils.DoubleInString(Tech.WinkelB) + " F" + StringUtils.DoubleInString(Tech.VorschubB));
				}
			}
		}

		/// <summary>
		/// Fills TempBahnList with line segments for element k and sets AnzahlTeile to their count;
		/// anything else leaves the list cleared and the count at 0.
		/// </summary>
		private static void Bahn_AusEllipse(int k)
		{
			PUNKT[] PunkteIni = new PUNKT[30];

			ELLIPSE Ellipse;
			Ellipse = new ELLIPSE();

			// Clear zeroes the entries but keeps the array length.
			Array.Clear(TempBahnList, 0, TempBahnList.Length);

			AnzahlTeile = 0;

			if (TempCAD_Daten[k].Bearbeitet == false && TempCAD_Daten[k].nichtImBaumAnzeigen == false)
			{
				switch (TempCAD_Daten[k].Typ)
				{

					case 18:
						{
							Ellipse = TempCAD_Daten[k].Ellipse;

							TrigonometrieGeometrie.CalcEllipseToPolyLine(Ellipse.P.X, Ellipse.P.Y, Ellipse.M.X, Ellipse.M.Y, false, ref PunkteIni);

							// Consecutive points form segments of type 2: five points give four
							// segments, from 0-1 through 3-4.
							for (int i = 0, loopTo = PunkteIni.GetLength(0) - 2; i <= loopTo; i++)
							{
								if (TempBahnList.Length <= AnzahlTeile)
								{
									// The list grows in steps of 51 entries whenever the next
									// index would fall outside it.
									Array.Resize(ref TempBahnList, AnzahlTeile + 51);
								}

								TempBahnList[AnzahlTeile].TeilBahn.XA = PunkteIni[i].X;
								TempBahnList[AnzahlTeile].TeilBahn.YA = PunkteIni[i].Y;
								TempBahnList[AnzahlTeile].TeilBahn.XE = PunkteIni[i + 1].X;
								TempBahnList[AnzahlTeile].TeilBahn.YE = PunkteIni[i + 1].Y;
								TempBahnList[AnzahlTeile].TeilBahn.Typ = 2;
								AnzahlTeile += 1;
							}

							// Trims the list to AnzahlTeile+1, so one zeroed entry remains after
							// the last segment.
							Array.Resize(ref TempBahnList, AnzahlTeile + 1);

							break;
						}
				}
			}
		}

		/// <summary>
		/// Adds part n as the first entry of Zugehoerige_Teile if the list is empty (count -1),
		/// then adds part i if its technology matches. The return value is true if n or a matching
		/// i has type 52.
		/// </summary>
		private static bool ObjektMitGleicherTechErmitteln_D3DPolygon(int n, int i)
		{
			bool result = false;

			// ursprueng. Teil
			CAD_DATEN TempCAD1 = default;
			//...und alle weiteren Teile mit gleicher Technologie
			CAD_DATEN TempCAD2 = default;

			TempCAD1 = TempCAD_Daten[n];
			TempCAD2 = TempCAD_Daten[i];
			// Makes sure the list has room beyond the current count before anything is written.
			if (!(Zugehoerige_Teile.Length > Zugehoerige_Teile_Count))
			{
				Array.Resize(ref Zugehoerige_Teile, Zugehoerige_Teile_Count + 50);
			}

			if (TempCAD1.Typ != 52)
			{
				// A part that is not type 52 is taken only if Tiefe equals Zustellung.
				if (TempCAD1.Technologie.Tiefe == TempCAD1.Technologie.Zustellung)
				{
					if (Zugehoerige_Teile_Count == -1)
					{
						Zugehoerige_Teile_Count += 1;
						Zugehoerige_Teile[Zugehoerige_Teile_Count] = n;
					}
				}
			}
			else
			{
				if (Zugehoerige_Teile_Count == -1)
				{
					{
						Zugehoerige_Teile_Count += 1;
						Zugehoerige_Teile[Zugehoerige_Teile_Count] = n;
					}
				}

				// A type 52 original makes the result true even when the list already had entries.
				result = true;
			}

			// All twelve listed technology fields must be equal; Tiefe and Zustellung are not
			// compared here.
			if (TempCAD1.Technologie.Bearbeitungseinheit == TempCAD2.Technologie.Bearbeitungseinheit && TempCAD1.Technologie.Bearbeitungsrichtung == TempCAD2.Technologie.Bearbeitungsrichtung && TempCAD1.Technologie.RelaisNach == TempCAD2.Technologie.RelaisNach && TempCAD1.Technologie.RelaisVor == TempCAD2.Technologie.RelaisVor && TempCAD1.Technologie.DINvorherOffen == TempCAD2.Technologie.DINvorherOffen && TempCAD1.Technologie.DINvorherGeschl == TempCAD2.Technologie.DINvorherGeschl && TempCAD1.Technologie.DINnachherOffen == TempCAD2.Technologie.DINnachherOffen && TempCAD1.Technologie.DINnachherGeschl == TempCAD2.Technologie.DINnachherGeschl && TempCAD1.Technologie.Vorschub == TempCAD2.Technologie.Vorschub && TempCAD1.Technologie.Spindeldrehzahl == TempCAD2.Technologie.Spindeldrehzahl && TempCAD1.Technologie.Werkzeugdurchmesser == TempCAD2.Technologie.Werkzeugdurchmesser && TempCAD1.Technologie.Bahnkorrektur == TempCAD2.Technologie.Bahnkorrektur)
			{
				if (TempCAD2.Typ != 52)
				{
					if (TempCAD2.Technologie.Tiefe == TempCAD2.Technologie.Zustellung)
					{
						// Worked case: from an empty list, with n and i both taken, n lands at
						// index 0, i at index 1, and the count ends at 1.
						Zugehoerige_Teile_Count += 1;

						if (!(Zugehoerige_Teile.Length > Zugehoerige_Teile_Count))
						{
							Array.Resize(ref Zugehoerige_Teile, Zugehoerige_Teile_Count + 50);
						}

						Zugehoerige_Teile[Zugehoerige_Teile_Count] = i;
					}
				}
				else
				{
					// A matching type 52 candidate is always added and sets the result, with no
					// depth check.
					result = true;

					Zugehoerige_Teile_Count += 1;

					if (!(Zugehoerige_Teile.Length > Zugehoerige_Teile_Count))
					{
						Array.Resize(ref Zugehoerige_Teile, Zugehoerige_Teile_Count + 50);
					}

					Zugehoerige_Teile[Zugehoerige_Teile_Count] = i;
				}
			}

			return result;
		}
	}
}
