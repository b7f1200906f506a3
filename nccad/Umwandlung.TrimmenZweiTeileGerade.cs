/*
 * Trims two drawing elements back to a shared intersection point: a line against an arc with two
 * candidate intersections, a line against an arc with one, and two lines with one. Each method
 * takes the line or arc data out of the two records passed by reference. It then tests the points
 * in frmMaster.Schnittpunkt1 and Schnittpunkt2 against both elements and moves the picked end of
 * each element onto the chosen point. Finally it recomputes the dependent values and assigns the
 * data back. No method here computes the intersection points, so frmMaster.Schnittpunkt1 (and
 * Schnittpunkt2 for the two-point case) must already hold them when a method is called.
 */
using System;

namespace nccad
{
	partial class Umwandlung
	{
		/// <summary>
		/// Trims a line (cad_daten1) and an arc (cad_daten2) that meet at two points. (X1,Y1) must
		/// equal the line end to move and (X2,Y2) the arc end to move. These comparisons are exact,
		/// so any other value moves P2 or Endpunkt instead. The four check results decide whether
		/// Schnittpunkt1, Schnittpunkt2 or neither is used. When no branch matches, the geometry
		/// stays in place, but its derived values are still recomputed and written back.
		/// </summary>
		private static void VerkuerzenGeradeBogen2SpTrim2(ref STRUDAT.Strukturen.CAD_DATEN cad_daten1, double X1, double Y1, ref STRUDAT.Strukturen.CAD_DATEN cad_daten2, double X2, double Y2)
		{
			//Beide IDs hängen einer umgewandelten Geraden an und sollen verkürzt werden
			//==> BENÖTIGE ZWEI LINIEN-ID'S UND ZWEI PUNKTE AUF DEM TEIL
			double X1_Gerade = 0;
			double Y1_Gerade = 0;
			double X2_Gerade = 0;
			double Y2_Gerade = 0;

			double X01_Bogen = 0;
			double Y01_Bogen = 0;
			double XM_Bogen = 0;
			double YM_Bogen = 0;
			double Endwinkel_Bogen = 0;
			double Startwinkel_Bogen = 0;
			double Radius = 0;
			double XE_Bogen = 0;
			double YE_Bogen = 0;

			STRUDAT.Strukturen.GERADE gerade = new STRUDAT.Strukturen.GERADE();
			STRUDAT.Strukturen.KREISUNDBOGEN bogen = new STRUDAT.Strukturen.KREISUNDBOGEN();

			// The line and arc are edited through these locals and assigned back to the two
			// records at the end of the method.
			gerade = cad_daten1.Gerade;
			bogen = cad_daten2.KreisBogen;

			X1_Gerade = gerade.P1.X;
			Y1_Gerade = gerade.P1.Y;
			X2_Gerade = gerade.P2.X;
			Y2_Gerade = gerade.P2.Y;

			X01_Bogen = bogen.Startpunkt.X;
			Y01_Bogen = bogen.Startpunkt.Y;
			XM_Bogen = bogen.M.X;
			YM_Bogen = bogen.M.Y;
			Endwinkel_Bogen = bogen.Endwinkel;
			Startwinkel_Bogen = bogen.Startwinkel;
			Radius = bogen.Radius;
			XE_Bogen = bogen.Endpunkt.X;
			YE_Bogen = bogen.Endpunkt.Y;

			// Flags 1 and 2 test Schnittpunkt1 and Schnittpunkt2 against the line, and flags 3 and
			// 4 test the same two points against the arc. The branches below only compare the
			// returned values with -1, 0, 1 and 2.
			int Check_Punkt_Flag1 = CheckPunktGerade(X1_Gerade, Y1_Gerade, X2_Gerade, Y2_Gerade, frmMaster.Schnittpunkt1.X, frmMaster.Schnittpunkt1.Y);
			int Check_Punkt_Flag2 = CheckPunktGerade(X1_Gerade, Y1_Gerade, X2_Gerade, Y2_Gerade, frmMaster.Schnittpunkt2.X, frmMaster.Schnittpunkt2.Y);
			int Check_Punkt_Flag3 = CheckPunktBogen(X01_Bogen, Y01_Bogen, XE_Bogen, YE_Bogen, XM_Bogen, YM_Bogen, Radius, Startwinkel_Bogen, Endwinkel_Bogen, frmMaster.Schnittpunkt1.X, frmMaster.Schnittpunkt1.Y);
			int Check_Punkt_Flag4 = CheckPunktBogen(X01_Bogen, Y01_Bogen, XE_Bogen, YE_Bogen, XM_Bogen, YM_Bogen, Radius, Startwinkel_Bogen, Endwinkel_Bogen, frmMaster.Schnittpunkt2.X, frmMaster.Schnittpunkt2.Y);

			//Methode des Schnittes mittels Vernachlässigung des kürzesten Abstandes der beiden Schnittpunkte in den Endpunkt des Bogens bzw. des Segments
			if (Check_Punkt_Flag1 == 2 && Check_Punkt_Flag3 == 1 && Check_Punkt_Flag4 == 0 && Check_Punkt_Flag2 == 0 || Check_Punkt_Flag1 == 2 && Check_Punkt_Flag3 == 0 && Check_Punkt_Flag4 == 0 && Check_Punkt_Flag2 == 0 || Check_Punkt_Flag2 == 0 && Check_Punkt_Flag3 == -1 && Check_Punkt_Flag4 == 0 || Check_Punkt_Flag1 == 0 && Check_Punkt_Flag2 == 0 && Check_Punkt_Flag3 == 1 && Check_Punkt_Flag4 == 0 || Check_Punkt_Flag1 == 1 && Check_Punkt_Flag2 == 0 && Check_Punkt_Flag4 == 0 || Check_Punkt_Flag1 == -1 && Check_Punkt_Flag2 == 0 && Check_Punkt_Flag4 == 0)
			{
				// In the first branch the arc end always moves to Schnittpunkt2. The line end
				// moves only when Schnittpunkt2 gave 0 on both the line and the arc; in the other
				// combinations that enter this branch the line keeps its ends.
				if (Check_Punkt_Flag2 == 0 && Check_Punkt_Flag4 == 0)
				{
					//Nachmessen ergibt, welches Ende verkürzt werden muß...
					if (X1 == gerade.P1.X && Y1 == gerade.P1.Y)
					{
						gerade.P1.X = frmMaster.Schnittpunkt2.X;
						gerade.P1.Y = frmMaster.Schnittpunkt2.Y;
					}
					else
					{
						gerade.P2.X = frmMaster.Schnittpunkt2.X;
						gerade.P2.Y = frmMaster.Schnittpunkt2.Y;
					}
				}
				if (X2 == bogen.Startpunkt.X && Y2 == bogen.Startpunkt.Y)
				{
					bogen.Startpunkt.X = frmMaster.Schnittpunkt2.X;
					bogen.Startpunkt.Y = frmMaster.Schnittpunkt2.Y;
					// The angle is recomputed from the centre to the new end so that it matches
					// Startpunkt; Zentriwinkel is derived from it after the branches.
					bogen.Startwinkel = MAGL.TrigonometrieGeometrie.DrehWink(frmMaster.Schnittpunkt2.X - bogen.M.X, frmMaster.Schnittpunkt2.Y - bogen.M.Y);
				}
				else
				{
					bogen.Endpunkt.X = frmMaster.Schnittpunkt2.X;
					bogen.Endpunkt.Y = frmMaster.Schnittpunkt2.Y;
					bogen.Endwinkel = MAGL.TrigonometrieGeometrie.DrehWink(frmMaster.Schnittpunkt2.X - bogen.M.X, frmMaster.Schnittpunkt2.Y - bogen.M.Y);
				}
			}
			else if (Check_Punkt_Flag1 == 0 && Check_Punkt_Flag3 == 0 && Check_Punkt_Flag4 != 0 || Check_Punkt_Flag1 == 0 && Check_Punkt_Flag2 != 0 && Check_Punkt_Flag3 == 0 && Check_Punkt_Flag4 == 0)
			{
				//Nachmessen ergibt, welches Ende verkürzt werden muß...
				if (X1 == gerade.P1.X && Y1 == gerade.P1.Y)
				{
					// Second branch: Schnittpunkt1 gave 0 on both elements, but Schnittpunkt2 did
					// not give 0 on both (flag 4 is non-zero, or flag 2 is non-zero with flag 4 at
					// 0). Both picked ends therefore move to Schnittpunkt1.
					gerade.P1.X = frmMaster.Schnittpunkt1.X;
					gerade.P1.Y = frmMaster.Schnittpunkt1.Y;
				}
				else
				{
					gerade.P2.X = frmMaster.Schnittpunkt1.X;
					gerade.P2.Y = frmMaster.Schnittpunkt1.Y;
				}
				if (X2 == bogen.Startpunkt.X && Y2 == bogen.Startpunkt.Y)
				{
					bogen.Startpunkt.X = frmMaster.Schnittpunkt1.X;
					bogen.Startpunkt.Y = frmMaster.Schnittpunkt1.Y;
					bogen.Startwinkel = MAGL.TrigonometrieGeometrie.DrehWink(frmMaster.Schnittpunkt1.X - bogen.M.X, frmMaster.Schnittpunkt1.Y - bogen.M.Y);
				}
				else
				{
					bogen.Endpunkt.X = frmMaster.Schnittpunkt1.X;
					bogen.Endpunkt.Y = frmMaster.Schnittpunkt1.Y;
					bogen.Endwinkel = MAGL.TrigonometrieGeometrie.DrehWink(frmMaster.Schnittpunkt1.X - bogen.M.X, frmMaster.Schnittpunkt1.Y - bogen.M.Y);
				}
			}
			else if (Check_Punkt_Flag1 == 0 && Check_Punkt_Flag3 == 0 && Check_Punkt_Flag4 == 0)
			{
				//Abstand der Endpunkte im Vergleich... höchster Abstand -> Kürzere Fläche wird geschnitten
				double Abstand1 = (X2 - frmMaster.Schnittpunkt1.X) * (X2 - frmMaster.Schnittpunkt1.X) + (Y2 - frmMaster.Schnittpunkt1.Y) * (Y2 - frmMaster.Schnittpunkt1.Y);
				// Reached only when all four checks return 0, because any case with flags 1, 3 and
				// 4 at 0 and flag 2 non-zero is taken by the branch above. Abstand1 is the squared
				// distance from the picked arc point to Schnittpunkt1, and Abstand2 the squared
				// distance from the arc's opposite end to it. Squares suffice because only their
				// order matters.
				double Abstand2 = 0;
				if (X2 == X01_Bogen && Y2 == Y01_Bogen)
				{
					Abstand2 = (XE_Bogen - frmMaster.Schnittpunkt1.X) * (XE_Bogen - frmMaster.Schnittpunkt1.X) + (YE_Bogen - frmMaster.Schnittpunkt1.Y) * (YE_Bogen - frmMaster.Schnittpunkt1.Y);
				}
				else
				{
					Abstand2 = (X01_Bogen - frmMaster.Schnittpunkt1.X) * (X01_Bogen - frmMaster.Schnittpunkt1.X) + (Y01_Bogen - frmMaster.Schnittpunkt1.Y) * (Y01_Bogen - frmMaster.Schnittpunkt1.Y);
				}
				// Example: pick (10,0), opposite end (0,0) and Schnittpunkt1 (1,0) give Abstand1 =
				// 81 and Abstand2 = 1, so both elements are cut at Schnittpunkt2. Swapping the
				// ends gives 1 against 81 and the cut at Schnittpunkt1. Equal distances match
				// neither case and nothing is moved.
				if (Abstand1 > Abstand2)
				{
					if (X2 == bogen.Startpunkt.X && Y2 == bogen.Startpunkt.Y)
					{
						bogen.Startpunkt.X = frmMaster.Schnittpunkt2.X;
						bogen.Startpunkt.Y = frmMaster.Schnittpunkt2.Y;
						bogen.Startwinkel = MAGL.TrigonometrieGeometrie.DrehWink(frmMaster.Schnittpunkt2.X - bogen.M.X, frmMaster.Schnittpunkt2.Y - bogen.M.Y);
					}
					else
					{
						bogen.Endpunkt.X = frmMaster.Schnittpunkt2.X;
						bogen.Endpunkt.Y = frmMaster.Schnittpunkt2.Y;
						bogen.Endwinkel = MAGL.TrigonometrieGeometrie.DrehWink(frmMaster.Schnittpunkt2.X - bogen.M.X, frmMaster.Schnittpunkt2.Y - bogen.M.Y);
					}
					if (X1 == gerade.P1.X && Y1 == gerade.P1.Y)
					{
						gerade.P1.X = frmMaster.Schnittpunkt2.X;
						gerade.P1.Y = frmMaster.Schnittpunkt2.Y;
					}
					else
					{
						gerade.P2.X = frmMaster.Schnittpunkt2.X;
						gerade.P2.Y = frmMaster.Schnittpunkt2.Y;
					}
				}
				else if (Abstand1 < Abstand2)
				{
					if (X2 == bogen.Startpunkt.X && Y2 == bogen.Startpunkt.Y)
					{
						bogen.Startpunkt.X = frmMaster.Schnittpunkt1.X;
						bogen.Startpunkt.Y = frmMaster.Schnittpunkt1.Y;
						bogen.Startwinkel = MAGL.TrigonometrieGeometrie.DrehWink(frmMaster.Schnittpunkt1.X - bogen.M.X, frmMaster.Schnittpunkt1.Y - bogen.M.Y);
					}
					else
					{
						bogen.Endpunkt.X = frmMaster.Schnittpunkt1.X;
						bogen.Endpunkt.Y = frmMaster.Schnittpunkt1.Y;
						bogen.Endwinkel = MAGL.TrigonometrieGeometrie.DrehWink(frmMaster.Schnittpunkt1.X - bogen.M.X, frmMaster.Schnittpunkt1.Y - bogen.M.Y);
					}
					if (X1 == gerade.P1.X && Y1 == gerade.P1.Y)
					{
						gerade.P1.X = frmMaster.Schnittpunkt1.X;
						gerade.P1.Y = frmMaster.Schnittpunkt1.Y;
					}
					else
					{
						gerade.P2.X = frmMaster.Schnittpunkt1.X;
						gerade.P2.Y = frmMaster.Schnittpunkt1.Y;
					}
				}
			}
			// The line's length, midpoint and angle are rebuilt from its current ends on every
			// path, including when nothing moved. GradWinkel is in degrees because DrehWink's
			// result is multiplied by 180/π. The arc angles below stay in DrehWink's own unit and
			// are combined with 2π.
			gerade.L = Math.Sqrt(Math.Pow(gerade.P1.X - gerade.P2.X, 2) + Math.Pow(gerade.P1.Y - gerade.P2.Y, 2));
			gerade.M.X = (gerade.P2.X + gerade.P1.X) / 2;
			gerade.M.Y = (gerade.P2.Y + gerade.P1.Y) / 2;
			gerade.GradWinkel = MAGL.TrigonometrieGeometrie.DrehWink(gerade.P2.X - gerade.P1.X, gerade.P2.Y - gerade.P1.Y) * 180 / Math.PI;

			// Zentriwinkel is the sweep from Endwinkel up to Startwinkel. Example: Startwinkel π/2
			// and Endwinkel 0 give π/2; Startwinkel 0 and Endwinkel π/2 give 2π − π/2 + 0 = 3π/2;
			// equal angles give 2π.
			if (bogen.Startwinkel > bogen.Endwinkel)
			{
				bogen.Zentriwinkel = bogen.Startwinkel - bogen.Endwinkel;
			}
			else
			{
				bogen.Zentriwinkel = 2 * Math.PI - bogen.Endwinkel + bogen.Startwinkel;
			}

			cad_daten1.Gerade = gerade;
			cad_daten2.KreisBogen = bogen;
		}

		/// <summary>
		/// Trims a line and an arc that meet at one point, Schnittpunkt1. The ends matching
		/// (XGerade,YGerade) and (XBogen,YBogen) move onto it only when that point gives 0 for both
		/// the line check and the arc check. As above, the matches are exact and a non-matching
		/// pick moves P2 or Endpunkt. Derived values are recomputed and stored back on every path.
		/// </summary>
		private static void VerkuerzenGeradeBogen1SPTrim2(ref STRUDAT.Strukturen.CAD_DATEN cad_daten1, double XGerade, double YGerade, ref STRUDAT.Strukturen.CAD_DATEN cad_daten2, double XBogen, double YBogen)
		{
			//Beide IDs hängen einer umgewandelten Geraden an und sollen verkürzt werden
			//ACHTUNG: Sonderregel ==> Eine Linie besteht aus 2 Bögen
			//#### Alle Fläch 2 Bögen ===> RUN halbseitig ist identisch!! ###################
			//##### Im den Berechnungen wird ein Bogen durch eine Gerade ersetzt ###########
			//### Zur Schnittpunktberechnung der Gerade mit Bogen wird der Run benötigt ######
			//### der dann allerdings auch identisch beim 2. Bogen ist ... ===> s.o. #########
			STRUDAT.Strukturen.KREISUNDBOGEN Kreisbogen = new STRUDAT.Strukturen.KREISUNDBOGEN();
			STRUDAT.Strukturen.GERADE Gerade = new STRUDAT.Strukturen.GERADE();
			Gerade = cad_daten1.Gerade;
			Kreisbogen = cad_daten2.KreisBogen;

			double X1Gerade = Gerade.P1.X;
			double Y1Gerade = Gerade.P1.Y;
			double X2Gerade = Gerade.P2.X;
			double Y2Gerade = Gerade.P2.Y;

			double X01Kreisbogen = Kreisbogen.Startpunkt.X;
			double Y01Kreisbogen = Kreisbogen.Startpunkt.Y;
			double XMKreisbogen = Kreisbogen.M.X;
			double YMKreisbogen = Kreisbogen.M.Y;
			double XE_Bogen = 0;
			double YE_Bogen = 0;
			double Endwinkel_Bogen = Kreisbogen.Endwinkel;
			double Startwinkel_Bogen = Kreisbogen.Startwinkel;
			double Radius = Kreisbogen.Radius;
			XE_Bogen = Kreisbogen.Endpunkt.X;
			YE_Bogen = Kreisbogen.Endpunkt.Y;

			// Only Schnittpunkt1 is tested here; Schnittpunkt2 is not read by this method.
			int Check_Punkt_Flag1 = CheckPunktGerade(X1Gerade, Y1Gerade, X2Gerade, Y2Gerade, frmMaster.Schnittpunkt1.X, frmMaster.Schnittpunkt1.Y);
			int Check_Punkt_Flag3 = CheckPunktBogen(X01Kreisbogen, Y01Kreisbogen, XE_Bogen, YE_Bogen, XMKreisbogen, YMKreisbogen, Radius, Startwinkel_Bogen, Endwinkel_Bogen, frmMaster.Schnittpunkt1.X, frmMaster.Schnittpunkt1.Y);

			if (Check_Punkt_Flag1 == 0 && Check_Punkt_Flag3 == 0)
			{
				//Nachmessen ergibt, welches Ende verkürzt werden muß...
				if (XGerade == Gerade.P1.X && YGerade == Gerade.P1.Y)
				{
					Gerade.P1.X = frmMaster.Schnittpunkt1.X;
					Gerade.P1.Y = frmMaster.Schnittpunkt1.Y;
				}
				else
				{
					Gerade.P2.X = frmMaster.Schnittpunkt1.X;
					Gerade.P2.Y = frmMaster.Schnittpunkt1.Y;
				}

				// Moving an arc end also resets the matching angle from the centre, so the
				// Zentriwinkel computed below uses the new end.
				if (XBogen == Kreisbogen.Startpunkt.X && YBogen == Kreisbogen.Startpunkt.Y)
				{
					Kreisbogen.Startpunkt.X = frmMaster.Schnittpunkt1.X;
					Kreisbogen.Startpunkt.Y = frmMaster.Schnittpunkt1.Y;
					Kreisbogen.Startwinkel = MAGL.TrigonometrieGeometrie.DrehWink(frmMaster.Schnittpunkt1.X - Kreisbogen.M.X, frmMaster.Schnittpunkt1.Y - Kreisbogen.M.Y);
				}
				else
				{
					Kreisbogen.Endpunkt.X = frmMaster.Schnittpunkt1.X;
					Kreisbogen.Endpunkt.Y = frmMaster.Schnittpunkt1.Y;
					Kreisbogen.Endwinkel = MAGL.TrigonometrieGeometrie.DrehWink(frmMaster.Schnittpunkt1.X - Kreisbogen.M.X, frmMaster.Schnittpunkt1.Y - Kreisbogen.M.Y);
				}
			}
			Gerade.L = Math.Sqrt(Math.Pow(Gerade.P1.X - Gerade.P2.X, 2) + Math.Pow(Gerade.P1.Y - Gerade.P2.Y, 2));
			Gerade.M.X = (Gerade.P2.X + Gerade.P1.X) / 2;
			Gerade.M.Y = (Gerade.P2.Y + Gerade.P1.Y) / 2;
			Gerade.GradWinkel = MAGL.TrigonometrieGeometrie.DrehWink(Gerade.P2.X - Gerade.P1.X, Gerade.P2.Y - Gerade.P1.Y) * 180 / Math.PI;

			if (Kreisbogen.Startwinkel > Kreisbogen.Endwinkel)
			{
				Kreisbogen.Zentriwinkel = Kreisbogen.Startwinkel - Kreisbogen.Endwinkel;
			}
			else
			{
				Kreisbogen.Zentriwinkel = 2 * Math.PI - Kreisbogen.Endwinkel + Kreisbogen.Startwinkel;
			}

			cad_daten1.Gerade = Gerade;
			cad_daten2.KreisBogen = Kreisbogen;
		}

		/// <summary>
		/// Trims two lines back to their single intersection Schnittpunkt1, provided that point
		/// gives 0 on both line checks; otherwise both lines keep their ends.
		/// </summary>
		private static void VerkuerzenGeradeGerade1SPTrim2(ref STRUDAT.Strukturen.CAD_DATEN cad_daten1, double XGerade1, double YGerade1, ref STRUDAT.Strukturen.CAD_DATEN cad_daten2, double XGerade2, double YGerade2)
		{
			//Beide IDs hängen einer umgewandelten Geraden an und sollen verkürzt werden
			STRUDAT.Strukturen.GERADE Gerade1 = new STRUDAT.Strukturen.GERADE();
			STRUDAT.Strukturen.GERADE Gerade2 = new STRUDAT.Strukturen.GERADE();
			double X1Gerade1 = 0;
			double Y1Gerade1 = 0;
			double X2Gerade1 = 0;
			double Y2Gerade1 = 0;
			double X1Gerade2 = 0;
			double Y1Gerade2 = 0;
			double X2Gerade2 = 0;
			double Y2Gerade2 = 0;
			bool ModelUngefaehrGleich = false;
			int Check_Punkt_Flag1 = 0;
			int Check_Punkt_Flag3 = 0;
			Gerade1 = cad_daten1.Gerade;
			Gerade2 = cad_daten2.Gerade;

			X1Gerade1 = Gerade1.P1.X;
			Y1Gerade1 = Gerade1.P1.Y;
			X2Gerade1 = Gerade1.P2.X;
			Y2Gerade1 = Gerade1.P2.Y;
			X1Gerade2 = Gerade2.P1.X;
			Y1Gerade2 = Gerade2.P1.Y;
			X2Gerade2 = Gerade2.P2.X;
			Y2Gerade2 = Gerade2.P2.Y;

			Check_Punkt_Flag1 = CheckPunktGerade(X1Gerade1, Y1Gerade1, X2Gerade1, Y2Gerade1, frmMaster.Schnittpunkt1.X, frmMaster.Schnittpunkt1.Y);
			Check_Punkt_Flag3 = CheckPunktGerade(X1Gerade2, Y1Gerade2, X2Gerade2, Y2Gerade2, frmMaster.Schnittpunkt1.X, frmMaster.Schnittpunkt1.Y);

			if (Check_Punkt_Flag1 == 0 && Check_Punkt_Flag3 == 0)
			{
				//Nachmessen ergibt, welches Ende verkürzt werden muß...

				//Gerade 1
				ModelUngefaehrGleich = MAGL.Algebra.Ungefaehr_gleich(XGerade1, YGerade1, Gerade1.P1.X, Gerade1.P1.Y, DAT.A.Limit);
				// Unlike the two arc methods, the picked end is matched with
				// MAGL.Algebra.Ungefaehr_gleich within DAT.A.Limit, so a pick slightly off P1
				// still moves P1; anything else moves P2.
				if (ModelUngefaehrGleich)
				{
					Gerade1.P1.X = frmMaster.Schnittpunkt1.X;
					Gerade1.P1.Y = frmMaster.Schnittpunkt1.Y;
				}
				else
				{
					Gerade1.P2.X = frmMaster.Schnittpunkt1.X;
					Gerade1.P2.Y = frmMaster.Schnittpunkt1.Y;
				}

				//Gerade 2
				ModelUngefaehrGleich = MAGL.Algebra.Ungefaehr_gleich(XGerade2, YGerade2, Gerade2.P1.X, Gerade2.P1.Y, DAT.A.Limit);
				if (ModelUngefaehrGleich)
				{
					Gerade2.P1.X = frmMaster.Schnittpunkt1.X;
					Gerade2.P1.Y = frmMaster.Schnittpunkt1.Y;
				}
				else
				{
					Gerade2.P2.X = frmMaster.Schnittpunkt1.X;
					Gerade2.P2.Y = frmMaster.Schnittpunkt1.Y;
				}
			}
			// Both lines get angle, midpoint and length rebuilt even when the check failed and no
			// end moved.
			Gerade1.GradWinkel = MAGL.TrigonometrieGeometrie.DrehWink(Gerade1.P2.X - Gerade1.P1.X, Gerade1.P2.Y - Gerade1.P1.Y) * 180 / Math.PI;
			Gerade1.M.X = (Gerade1.P2.X + Gerade1.P1.X) / 2;
			Gerade1.M.Y = (Gerade1.P2.Y + Gerade1.P1.Y) / 2;
			Gerade1.L = Math.Sqrt(Math.Pow(Gerade1.P1.X - Gerade1.P2.X, 2) + Math.Pow(Gerade1.P1.Y - Gerade1.P2.Y, 2));

			Gerade2.GradWinkel = MAGL.TrigonometrieGeometrie.DrehWink(Gerade2.P2.X - Gerade2.P1.X, Gerade2.P2.Y - Gerade2.P1.Y) * 180 / Math.PI;
			Gerade2.M.X = (Gerade2.P2.X + Gerade2.P1.X) / 2;
			Gerade2.M.Y = (Gerade2.P2.Y + Gerade2.P1.Y) / 2;
			Gerade2.L = Math.Sqrt(Math.Pow(Gerade2.P1.X - Gerade2.P2.X, 2) + Math.Pow(Gerade2.P1.Y - Gerade2.P2.Y, 2));

			cad_daten1.Gerade = Gerade1;
			cad_daten2.Gerade = Gerade2;
		}
	}
}
