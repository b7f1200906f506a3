/*
 * Trims one CAD element against a second one at their intersection. Trimmen saves an undo state,
 * picks a path from the Typ of both entries in DAT.A.CAD_Daten[DAT.A.FileNr], computes
 * intersections and rewrites only the entry at ZTeil1. The intersection routines return only a
 * bool and write the points to frmMaster.Schnittpunkt1/2 and the flags
 * EinSchnittpunkt/ZweiSchnittpunkte, which the shortening routines then read, so an intersection
 * call must come before each shortening call. CheckPunktBogen classifies a point against an arc by
 * its angle about the centre, and VerkuerzenBogen2SP uses that verdict to decide which
 * intersection becomes the new arc end.
 */
using MAGL;
using STRUDAT.Strukturen;
using System;
using System.Windows.Forms;
using Sprache_nccad;
using DAT;
using Microsoft.VisualBasic;

namespace nccad
{
	internal partial class Umwandlung
	{
		// 1 Punkt ist auf dem Bogen
		// 0 Punkt ist im Bogenbereich
		// -1 Punkt ist nicht auf/im Bogenbereich
		private static int CheckPunktBogen(double XStart, double YStart, double XEnd, double YEnd, double XMittelP, double YMittelP, double Radius, double Winkel1, double Winkel2, double SX, double SY)
		{
			int result;
			double SWinkel, BWinkelGrad;
			double Winkel1Grad, Winkel2Grad;
			double dx;
			double dy;
			// The point's direction from the centre is turned into an angle, and all three angles
			// are converted to degrees for the 0 to 360 window tests below; only this angle is
			// compared, not the point's distance from the centre.
			dx = SX - XMittelP;
			dy = SY - YMittelP;
			SWinkel = TrigonometrieGeometrie.DrehWink(dx, dy);
			BWinkelGrad = 180.0 * SWinkel / System.Math.PI;
			Winkel1Grad = 180.0 * Winkel1 / System.Math.PI;
			Winkel2Grad = 180.0 * Winkel2 / System.Math.PI;
			// A point within A.Limit of either endpoint, in both X and Y, counts as on the arc (1)
			// before any angle test.
			if ((((Algebra.Ungefaehr_gleich(SX, XStart, A.Limit) && Algebra.Ungefaehr_gleich(SY, YStart, A.Limit))) || ((Algebra.Ungefaehr_gleich(SX, XEnd, A.Limit) && Algebra.Ungefaehr_gleich(SY, YEnd, A.Limit)))))
			{
				result = 1;
			}
			else
			{
				// The arc is read as covering the angles from Winkel2 up to Winkel1. When Winkel1
				// is the smaller, that span wraps through 0: with Winkel1 = 30° and Winkel2 = 300°
				// it covers 300..360 and 0..30, so a point at 10° gives 0 and one at 200° gives
				// -1.
				if (Winkel1Grad < Winkel2Grad)
				{
					if ((0.0 <= BWinkelGrad && BWinkelGrad < Winkel1Grad || Winkel2Grad < BWinkelGrad && BWinkelGrad <= 360.0))
					{
						result = 0;
					}
					else
					{
						result = -1;
					}
				}
				else if (Winkel2Grad < BWinkelGrad && BWinkelGrad < Winkel1Grad)
				{
					// Without wrap, for example Winkel1 = 90° and Winkel2 = 0°, only angles
					// strictly between them count, so 45° gives 0; the bounds themselves give -1
					// unless the endpoint test above already caught them.
					result = 0;

				}
				else
				{
					result = -1;
				}
			}
			return result;
		}

		/// <summary>
		/// Trims the element at ZTeil1 at its intersection with the element at ZTeil2, and
		/// XVerkuerzt/YVerkuerzt is handed to the shortening routines. Only pairs of Typ 2 and Typ
		/// 5 entries are handled; any other combination changes nothing beyond the undo save.
		/// </summary>
		public static void Trimmen(int ZTeil1, int ZTeil2, double XVerkuerzt, double YVerkuerzt, frmMaster MyForm)
		{
			//Funktionen für das Quicktrimmen von Konturelementen
			//zuerst Kontrolle, ob gültige Linienzüge
			bool b;
			// An undo state is stored only when both indices are nonzero, and the undo button is
			// enabled only if saving reported success; this runs before the type checks, so it
			// also happens when no trim follows.
			if (ZTeil1 !=0 && ZTeil2 != 0)
			{
				b = MyForm.Undo_Save();
				if (b)
					MyForm.btnUndo.Enabled = true;
			}

			bool gefunden;
			// Typ 2 entries are read through their Gerade field and Typ 5 entries through
			// KreisBogen.
			if (DAT.A.CAD_Daten[DAT.A.FileNr][ZTeil1].Typ == 2 && DAT.A.CAD_Daten[DAT.A.FileNr][ZTeil2].Typ == 2)
			{
				//Sonderfall zwei Gerade
				gefunden = BerechneSchnittpunktGeraden(DAT.A.CAD_Daten[DAT.A.FileNr][ZTeil1].Gerade, DAT.A.CAD_Daten[DAT.A.FileNr][ZTeil2].Gerade);
				// Two lines meet at most once, so only the single-point shortening is used here.
				if (gefunden)
				{
					DAT.A.CAD_Daten[DAT.A.FileNr][ZTeil1].Gerade = VerkuerzenGerade1SP(DAT.A.CAD_Daten[DAT.A.FileNr][ZTeil1].Gerade, XVerkuerzt, YVerkuerzt);
					//Startpunkt Origin ändern
					if (DAT.A.CAD_Daten[DAT.A.FileNr][ZTeil1].Gerade.Flag_BP == 3)
					{
						// The element's Origin follows the shortened line: it takes M when Flag_BP
						// is 3, otherwise P1, in all three coordinates.
						DAT.A.CAD_Daten[DAT.A.FileNr][ZTeil1].Origin.X = DAT.A.CAD_Daten[DAT.A.FileNr][ZTeil1].Gerade.M.X;
						DAT.A.CAD_Daten[DAT.A.FileNr][ZTeil1].Origin.Y = DAT.A.CAD_Daten[DAT.A.FileNr][ZTeil1].Gerade.M.Y;
						DAT.A.CAD_Daten[DAT.A.FileNr][ZTeil1].Origin.Z = DAT.A.CAD_Daten[DAT.A.FileNr][ZTeil1].Gerade.M.Z;
					}
					else
					{
						DAT.A.CAD_Daten[DAT.A.FileNr][ZTeil1].Origin.X = DAT.A.CAD_Daten[DAT.A.FileNr][ZTeil1].Gerade.P1.X;
						DAT.A.CAD_Daten[DAT.A.FileNr][ZTeil1].Origin.Y = DAT.A.CAD_Daten[DAT.A.FileNr][ZTeil1].Gerade.P1.Y;
						DAT.A.CAD_Daten[DAT.A.FileNr][ZTeil1].Origin.Z = DAT.A.CAD_Daten[DAT.A.FileNr][ZTeil1].Gerade.P1.Z;
					}
				}
				else
				{
					// Text 5003 is shown when no intersection is found, and the element is left as
					// it was.
					System.Windows.Forms.MessageBox.Show(TexteNccad.GetText(5003));
				}
			}
			else if (DAT.A.CAD_Daten[DAT.A.FileNr][ZTeil1].Typ == 2 && DAT.A.CAD_Daten[DAT.A.FileNr][ZTeil2].Typ == 5)
			{
				//Sonderfall Gerade-Kreis
				gefunden = BerechneSchnittpunktGeradeBogen(DAT.A.CAD_Daten[DAT.A.FileNr][ZTeil1].Gerade, DAT.A.CAD_Daten[DAT.A.FileNr][ZTeil2].KreisBogen);
				if (gefunden)
				{
					// The flags written by the intersection routine choose the shortening: exactly
					// one point uses the 1SP variant and exactly two use the 2SP variant. Any
					// other flag pair leaves the element unchanged and shows no message.
					if (frmMaster.EinSchnittpunkt && frmMaster.ZweiSchnittpunkte == false)
					{
						DAT.A.CAD_Daten[DAT.A.FileNr][ZTeil1].Gerade = VerkuerzenGerade1SP(DAT.A.CAD_Daten[DAT.A.FileNr][ZTeil1].Gerade, XVerkuerzt, YVerkuerzt);
						if (DAT.A.CAD_Daten[DAT.A.FileNr][ZTeil1].Gerade.Flag_BP == 3)
						{
							DAT.A.CAD_Daten[DAT.A.FileNr][ZTeil1].Origin.X = DAT.A.CAD_Daten[DAT.A.FileNr][ZTeil1].Gerade.M.X;
							DAT.A.CAD_Daten[DAT.A.FileNr][ZTeil1].Origin.Y = DAT.A.CAD_Daten[DAT.A.FileNr][ZTeil1].Gerade.M.Y;
							DAT.A.CAD_Daten[DAT.A.FileNr][ZTeil1].Origin.Z = DAT.A.CAD_Daten[DAT.A.FileNr][ZTeil1].Gerade.M.Z;
						}
						else
						{
							DAT.A.CAD_Daten[DAT.A.FileNr][ZTeil1].Origin.X = DAT.A.CAD_Daten[DAT.A.FileNr][ZTeil1].Gerade.P1.X;
							DAT.A.CAD_Daten[DAT.A.FileNr][ZTeil1].Origin.Y = DAT.A.CAD_Daten[DAT.A.FileNr][ZTeil1].Gerade.P1.Y;
							DAT.A.CAD_Daten[DAT.A.FileNr][ZTeil1].Origin.Z = DAT.A.CAD_Daten[DAT.A.FileNr][ZTeil1].Gerade.P1.Z;
						}
					}
					else if (frmMaster.EinSchnittpunkt == false && frmMaster.ZweiSchnittpunkte)
					{
						// SchnittpunktAmNaechsten runs on the clicked point before the two-point
						// shortening, so VerkuerzenGerade2SP reads Schnittpunkt1/2 as that call
						// leaves them.
						SchnittpunktAmNaechsten(XVerkuerzt, YVerkuerzt);
						DAT.A.CAD_Daten[DAT.A.FileNr][ZTeil1].Gerade = VerkuerzenGerade2SP(DAT.A.CAD_Daten[DAT.A.FileNr][ZTeil1].Gerade, XVerkuerzt, YVerkuerzt);
						if (DAT.A.CAD_Daten[DAT.A.FileNr][ZTeil1].Gerade.Flag_BP == 3)
						{
							DAT.A.CAD_Daten[DAT.A.FileNr][ZTeil1].Origin.X = DAT.A.CAD_Daten[DAT.A.FileNr][ZTeil1].Gerade.M.X;
							DAT.A.CAD_Daten[DAT.A.FileNr][ZTeil1].Origin.Y = DAT.A.CAD_Daten[DAT.A.FileNr][ZTeil1].Gerade.M.Y;
							DAT.A.CAD_Daten[DAT.A.FileNr][ZTeil1].Origin.Z = DAT.A.CAD_Daten[DAT.A.FileNr][ZTeil1].Gerade.M.Z;
						}
						else
						{
							DAT.A.CAD_Daten[DAT.A.FileNr][ZTeil1].Origin.X = DAT.A.CAD_Daten[DAT.A.FileNr][ZTeil1].Gerade.P1.X;
							DAT.A.CAD_Daten[DAT.A.FileNr][ZTeil1].Origin.Y = DAT.A.CAD_Daten[DAT.A.FileNr][ZTeil1].Gerade.P1.Y;
							DAT.A.CAD_Daten[DAT.A.FileNr][ZTeil1].Origin.Z = DAT.A.CAD_Daten[DAT.A.FileNr][ZTeil1].Gerade.P1.Z;
						}
					}
				}
				else
				{
					System.Windows.Forms.MessageBox.Show(TexteNccad.GetText(5003));
				}
			}
			else if (DAT.A.CAD_Daten[DAT.A.FileNr][ZTeil1].Typ == 5 && DAT.A.CAD_Daten[DAT.A.FileNr][ZTeil2].Typ == 2)
			{
				//Sonderfall Kreis-Gerade
				gefunden = BerechneSchnittpunktGeradeBogen(DAT.A.CAD_Daten[DAT.A.FileNr][ZTeil2].Gerade, DAT.A.CAD_Daten[DAT.A.FileNr][ZTeil1].KreisBogen);
				// The line here comes from ZTeil2, but the arc of ZTeil1 is the one shortened.
				// Only KreisBogen is rewritten, and Origin keeps its value.
				if (gefunden)
				{
					if (frmMaster.EinSchnittpunkt && frmMaster.ZweiSchnittpunkte == false)
					{
						DAT.A.CAD_Daten[DAT.A.FileNr][ZTeil1].KreisBogen = VerkuerzenBogen1SP(DAT.A.CAD_Daten[DAT.A.FileNr][ZTeil1].KreisBogen, XVerkuerzt, YVerkuerzt);
					}
					else if (frmMaster.EinSchnittpunkt == false && frmMaster.ZweiSchnittpunkte)
					{
						SchnittpunktAmNaechsten(XVerkuerzt, YVerkuerzt);
						DAT.A.CAD_Daten[DAT.A.FileNr][ZTeil1].KreisBogen = VerkuerzenBogen2SP(DAT.A.CAD_Daten[DAT.A.FileNr][ZTeil1].KreisBogen, XVerkuerzt, YVerkuerzt);
					}
				}
				else
				{
					System.Windows.Forms.MessageBox.Show(TexteNccad.GetText(5003));
				}

			}
			else if (DAT.A.CAD_Daten[DAT.A.FileNr][ZTeil1].Typ == 5 && DAT.A.CAD_Daten[DAT.A.FileNr][ZTeil2].Typ == 5)
			{
				//Sonderfall zwei Kreise
				if ((DAT.A.CAD_Daten[DAT.A.FileNr][ZTeil1].KreisBogen.M.X == DAT.A.CAD_Daten[DAT.A.FileNr][ZTeil2].KreisBogen.M.X && DAT.A.CAD_Daten[DAT.A.FileNr][ZTeil1].KreisBogen.M.Y == DAT.A.CAD_Daten[DAT.A.FileNr][ZTeil2].KreisBogen.M.Y && DAT.A.CAD_Daten[DAT.A.FileNr][ZTeil1].KreisBogen.Radius == DAT.A.CAD_Daten[DAT.A.FileNr][ZTeil2].KreisBogen.Radius))
				{
					// Two arcs with exactly equal centre and radius lie on one circle, so text
					// 5007 is shown instead of computing intersections.
					System.Windows.Forms.MessageBox.Show(TexteNccad.GetText(5007));
				}
				else
				{
					// Only the arc of ZTeil1 is shortened; the arc of ZTeil2 serves as the cutting
					// edge and is not written.
					gefunden = BerechneSchnittpunktBogenBogen(DAT.A.CAD_Daten[DAT.A.FileNr][ZTeil1].KreisBogen, DAT.A.CAD_Daten[DAT.A.FileNr][ZTeil2].KreisBogen);
					if (gefunden)
					{
						if (frmMaster.EinSchnittpunkt && frmMaster.ZweiSchnittpunkte == false)
						{
							DAT.A.CAD_Daten[DAT.A.FileNr][ZTeil1].KreisBogen = VerkuerzenBogen1SP(DAT.A.CAD_Daten[DAT.A.FileNr][ZTeil1].KreisBogen, XVerkuerzt, YVerkuerzt);
						}
						else if (frmMaster.EinSchnittpunkt == false && frmMaster.ZweiSchnittpunkte)
						{
							SchnittpunktAmNaechsten(XVerkuerzt, YVerkuerzt);
							DAT.A.CAD_Daten[DAT.A.FileNr][ZTeil1].KreisBogen = VerkuerzenBogen2SP(DAT.A.CAD_Daten[DAT.A.FileNr][ZTeil1].KreisBogen, XVerkuerzt, YVerkuerzt);
						}
					}
					else
					{
						System.Windows.Forms.MessageBox.Show(TexteNccad.GetText(5003));
					}
				}
			}
		}

		//Berechnung der Schnittpunkte zwischen zwei Kreisbögen
		private static bool BerechneSchnittpunktBogenBogen(STRUDAT.Strukturen.KREISUNDBOGEN bogen1, STRUDAT.Strukturen.KREISUNDBOGEN bogen2)
		{
			// Both flags start true and are narrowed: both false for no intersection,
			// EinSchnittpunkt alone for a touching point, ZweiSchnittpunkte alone for two points.
			// Only the centres and radii enter the calculation, so the full circles are
			// intersected regardless of the start and end angles.
			bool result = true;
			frmMaster.EinSchnittpunkt = true;
			frmMaster.ZweiSchnittpunkte = true;
			double XStart1, YStart1, XM1, YM1, WArc1, SArc1, Rad1, XEnd1, YEnd1;
			double XStart2, YStart2, XM2, YM2, WArc2, SArc2, Rad2, XEnd2, YEnd2;
			XStart1 = bogen1.Startpunkt.X;
			YStart1 = bogen1.Startpunkt.Y;
			XM1 = bogen1.M.X;
			YM1 = bogen1.M.Y;
			WArc1 = bogen1.Endwinkel;
			SArc1 = bogen1.Startwinkel;
			Rad1 = bogen1.Radius;
			XEnd1 = bogen1.Endpunkt.X;
			YEnd1 = bogen1.Endpunkt.Y;
			XStart2 = bogen2.Startpunkt.X;
			YStart2 = bogen2.Startpunkt.Y;
			XM2 = bogen2.M.X;
			YM2 = bogen2.M.Y;
			WArc2 = bogen2.Endwinkel;
			SArc2 = bogen2.Startwinkel;
			Rad2 = bogen2.Radius;
			XEnd2 = bogen2.Endpunkt.X;
			YEnd2 = bogen2.Endpunkt.Y;
			// Concentric circles have no finite set of crossing points, so false is returned
			// before any point is written and with both flags still true.
			if (XM1 == XM2 && YM1 == YM2)
			{
				result = false;
				return result;
			}
			double z1a, tu1, tu2, tu3, xa, xb, xc, xd, xe, xf, xg, xh, xi, xj;
			double xr1;
			// Centres on one vertical line: subtracting the circle equations removes x and gives y
			// = (R1² − R2² − (YM1² − YM2²)) / (2·YM2 − 2·YM1). The divisor is nonzero because the
			// concentric case has already returned.
			if (XM1 == XM2)
			{
				z1a = Rad1 * Rad1 - Rad2 * Rad2;
				tu1 = 2.0 * YM2 - 2.0 * YM1;
				tu2 = YM1 * YM1 - YM2 * YM2;
				xh = (z1a - tu2) / tu1;
				xj = (xh - YM1) * (xh - YM1);
				xr1 = XM1 * XM1 + xj - Rad1 * Rad1;
				// xd reduces to R1² − (y − YM1)², the squared horizontal offset from the centre.
				// Example: centres (0,0) and (0,6), both with radius 5, give y = 36/12 = 3 and xd
				// = 25 − 9 = 16, so (4,3) goes to Schnittpunkt1 and (−4,3) to Schnittpunkt2.
				xd = XM1 * XM1 - xr1;
				if (xd < 0.0)
				{
					result = false;
					frmMaster.EinSchnittpunkt = false;
					frmMaster.ZweiSchnittpunkte = false;
				}
				// Only an exactly zero value counts as touching; a tiny positive rounding result
				// produces two nearly equal points instead.
				if (xd == 0.0)
				{
					xf = xh;
					xe = XM1;
					frmMaster.Schnittpunkt1.X = xe;
					frmMaster.Schnittpunkt1.Y = xf;
					frmMaster.ZweiSchnittpunkte = false;
				}
				if (xd > 0.0)
				{
					xf = xh;
					xe = XM1 + System.Math.Sqrt(xd);
					xg = xh;
					// xd is reused to hold the second x coordinate after its root has been taken.
					xd = XM1 - System.Math.Sqrt(xd);
					frmMaster.Schnittpunkt1.X = xe;
					frmMaster.Schnittpunkt1.Y = xf;
					frmMaster.Schnittpunkt2.X = xd;
					frmMaster.Schnittpunkt2.Y = xg;
					frmMaster.EinSchnittpunkt = false;
				}
			}
			else if (YM1 == YM2)
			{
				// Centres on one horizontal line mirror the branch above: x is solved from the
				// difference of the equations, then y = YM1 ± √(R1² − (x − XM1)²), with the + root
				// going to Schnittpunkt1.
				z1a = Rad1 * Rad1 - Rad2 * Rad2;
				tu1 = 2.0 * XM2 - 2.0 * XM1;
				tu2 = XM1 * XM1 - XM2 * XM2;
				xi = (z1a - tu2) / tu1;
				xj = (xi - XM1) * (xi - XM1);
				xr1 = YM1 * YM1 + xj - Rad1 * Rad1;
				xd = YM1 * YM1 - xr1;
				if (xd < 0.0)
				{
					result = false;
					frmMaster.EinSchnittpunkt = false;
					frmMaster.ZweiSchnittpunkte = false;
				}
				if (xd == 0.0)
				{
					xe = xi;
					xf = YM1;
					frmMaster.Schnittpunkt1.X = xe;
					frmMaster.Schnittpunkt1.Y = xf;
					frmMaster.ZweiSchnittpunkte = false;
				}
				if (xd > 0.0)
				{
					xe = xi;
					xf = YM1 + System.Math.Sqrt(xd);
					xh = xi;
					xg = YM1 - System.Math.Sqrt(xd);
					frmMaster.Schnittpunkt1.X = xe;
					frmMaster.Schnittpunkt1.Y = xf;
					frmMaster.Schnittpunkt2.X = xh;
					frmMaster.Schnittpunkt2.Y = xg;
					frmMaster.EinSchnittpunkt = false;
				}
			}
			else
			{
				// General position: subtracting the equations gives the line tu1·x + tu2·y = xa
				// through both intersections. tu2 is nonzero here because YM1 ≠ YM2, so y = (xa −
				// tu1·x)/tu2 can be substituted into circle 1.
				z1a = Rad1 * Rad1 - Rad2 * Rad2;
				tu1 = 2.0 * XM2 - 2.0 * XM1;
				tu2 = 2.0 * YM2 - 2.0 * YM1;
				tu3 = XM1 * XM1 + YM1 * YM1 - XM2 * XM2 - YM2 * YM2;
				xa = z1a - tu3;
				xb = xa - YM1 * tu2;
				// That substitution, multiplied by tu2², gives xc·x² − 2·xd·x + xe = 0, so x = xf
				// ± √(xf² − xg) with xf = xd/xc and xg = xe/xc. xr1 is the discriminant.
				xc = tu2 * tu2 + tu1 * tu1;
				xd = XM1 * tu2 * tu2 + xb * tu1;
				xe = XM1 * XM1 * tu2 * tu2 + xb * xb - Rad1 * Rad1 * tu2 * tu2;
				xf = xd / xc;
				xg = xe / xc;
				xr1 = xf * xf - xg;
				// Example: centres (0,0) and (7,1), both with radius 5, give tu1 = 14, tu2 = 2, xa
				// = 50, xc = 200, xd = 700, xe = 2400, xf = 3.5, xg = 12 and xr1 = 0.25. The two
				// points are (4, −3) and (3, 4).
				if (xr1 < 0.0)
				{
					result = false;
					frmMaster.EinSchnittpunkt = false;
					frmMaster.ZweiSchnittpunkte = false;
				}
				if (xr1 == 0.0)
				{
					xh = xf;
					xi = (xa - tu1 * xh) / tu2;
					frmMaster.Schnittpunkt1.X = xh;
					frmMaster.Schnittpunkt1.Y = xi;
					frmMaster.ZweiSchnittpunkte = false;
				}
				if (xr1 > 0.0)
				{
					xh = xf + System.Math.Sqrt(xr1);
					xi = (xa - tu1 * xh) / tu2;
					// xd is reused for the second x coordinate; in this branch Schnittpunkt1
					// always takes the larger x, from the + root.
					xd = xf - System.Math.Sqrt(xr1);
					xj = (xa - tu1 * xd) / tu2;
					frmMaster.Schnittpunkt1.X = xh;
					frmMaster.Schnittpunkt1.Y = xi;
					frmMaster.Schnittpunkt2.X = xd;
					frmMaster.Schnittpunkt2.Y = xj;
					frmMaster.EinSchnittpunkt = false;
				}
			}
			return result;
		}

		/// <summary>
		/// Moves one end of the arc to one of the two intersection points stored in frmMaster. The
		/// choice depends on where the clicked point XBogen/YBogen lies and on CheckPunktBogen's
		/// verdict for each point. The start is moved when the clicked point matches the start
		/// within DAT.A.Limit, otherwise the end, and the changed angle is recomputed from the new
		/// point.
		/// </summary>
		public static KREISUNDBOGEN VerkuerzenBogen2SP(STRUDAT.Strukturen.KREISUNDBOGEN bogen, double XBogen, double YBogen)
		{
			STRUDAT.Strukturen.KREISUNDBOGEN result;
			double XStart, YStart, XM, YM, WArc, SArc, Rad, XEnd, YEnd;
			int Mark1, Mark2;
			double Abstand1, Abstand2;

			// result starts from the given arc, so fields no branch touches, such as M and Radius,
			// carry over.
			result = bogen;
			XStart = bogen.Startpunkt.X;
			YStart = bogen.Startpunkt.Y;
			XM = bogen.M.X;
			YM = bogen.M.Y;
			WArc = bogen.Endwinkel;
			SArc = bogen.Startwinkel;
			Rad = bogen.Radius;
			XEnd = bogen.Endpunkt.X;
			YEnd = bogen.Endpunkt.Y;
			// Startwinkel is passed as Winkel1 and Endwinkel as Winkel2, so 0 means a point lies
			// strictly inside the same span that Zentriwinkel measures below.
			Mark2 = CheckPunktBogen(XStart, YStart, XEnd, YEnd, XM, YM, Rad, SArc, WArc, frmMaster.Schnittpunkt2.X, frmMaster.Schnittpunkt2.Y);
			Mark1 = CheckPunktBogen(XStart, YStart, XEnd, YEnd, XM, YM, Rad, SArc, WArc, frmMaster.Schnittpunkt1.X, frmMaster.Schnittpunkt1.Y);
			// When the clicked point coincides with Schnittpunkt1, Schnittpunkt2 is the only
			// candidate, and it is used only if it lies inside the arc; otherwise nothing moves.
			if ((Algebra.Ungefaehr_gleich(XBogen, frmMaster.Schnittpunkt1.X, DAT.A.Limit) && Algebra.Ungefaehr_gleich(YBogen, frmMaster.Schnittpunkt1.Y, DAT.A.Limit)))
			{
				//Sonderfall 1 -> Punkt liegt näher den Schnittpunkt2 -und- Schnittpunkt2 liegt auf dem Bogen
				if (Mark2 == 0)
				{
					if ((Algebra.Ungefaehr_gleich(XBogen, bogen.Startpunkt.X, DAT.A.Limit) && Algebra.Ungefaehr_gleich(YBogen, bogen.Startpunkt.Y, DAT.A.Limit)))
					{
						result.Startpunkt.X = frmMaster.Schnittpunkt2.X;
						result.Startpunkt.Y = frmMaster.Schnittpunkt2.Y;
						result.Startwinkel = TrigonometrieGeometrie.DrehWink(frmMaster.Schnittpunkt2.X - result.M.X, frmMaster.Schnittpunkt2.Y - result.M.Y);
					}
					else
					{
						result.Endpunkt.X = frmMaster.Schnittpunkt2.X;
						result.Endpunkt.Y = frmMaster.Schnittpunkt2.Y;
						result.Endwinkel = TrigonometrieGeometrie.DrehWink(frmMaster.Schnittpunkt2.X - result.M.X, frmMaster.Schnittpunkt2.Y - result.M.Y);
					}
				}
			}
			else if (Mark1 == 0 && Mark2 != 0)
			{
				//Sonderfall 2 -> Punkt liegt näher den Schnittpunkt1 -und- Schnittpunkt2 liegt nicht auf dem Bogen
				if ((Algebra.Ungefaehr_gleich(XBogen, bogen.Startpunkt.X, DAT.A.Limit) && Algebra.Ungefaehr_gleich(YBogen, bogen.Startpunkt.Y, DAT.A.Limit)))
				{
					//der Startpunkt muss getrimmt werden
					result.Startpunkt.X = frmMaster.Schnittpunkt1.X;
					result.Startpunkt.Y = frmMaster.Schnittpunkt1.Y;
					result.Startwinkel = TrigonometrieGeometrie.DrehWink(frmMaster.Schnittpunkt1.X - result.M.X, frmMaster.Schnittpunkt1.Y - result.M.Y);
				}
				else
				{
					//der Endpunkt muss getrimmt werden
					result.Endpunkt.X = frmMaster.Schnittpunkt1.X;
					result.Endpunkt.Y = frmMaster.Schnittpunkt1.Y;
					result.Endwinkel = TrigonometrieGeometrie.DrehWink(frmMaster.Schnittpunkt1.X - result.M.X, frmMaster.Schnittpunkt1.Y - result.M.Y);
				}
			}
			else if (Mark1 == 0 && Mark2 == 0)
			{
				//Sonderfall 3 -> beide Schnittpunkte liegen auf dem Bogen
				//der Schnittpunkt am nähesten zum angeklickten Punkt ist in Schnittpunkt1
				Abstand1 = (XBogen - frmMaster.Schnittpunkt1.X) * (XBogen - frmMaster.Schnittpunkt1.X) + (YBogen - frmMaster.Schnittpunkt1.Y) * (YBogen - frmMaster.Schnittpunkt1.Y);
				if ((Algebra.Ungefaehr_gleich(XBogen, bogen.Startpunkt.X, DAT.A.Limit) && Algebra.Ungefaehr_gleich(YBogen, bogen.Startpunkt.Y, DAT.A.Limit)))
				{
					//der andere entspricht dem Endpunkt
					Abstand2 = (XEnd - frmMaster.Schnittpunkt1.X) * (XEnd - frmMaster.Schnittpunkt1.X) + (YEnd - frmMaster.Schnittpunkt1.Y) * (YEnd - frmMaster.Schnittpunkt1.Y);
				}
				else
				{
					//der andere entspricht dem Startpunkt
					Abstand2 = (XStart - frmMaster.Schnittpunkt1.X) * (XStart - frmMaster.Schnittpunkt1.X) + (YStart - frmMaster.Schnittpunkt1.Y) * (YStart - frmMaster.Schnittpunkt1.Y);
				}
				// If the two distances are exactly equal, neither branch runs and only
				// Zentriwinkel is recomputed.
				if (Abstand1 > Abstand2)
				{
					//der Schnittpunkt 2 ist am nächsten -> also Schnittpunkt2 in Schnittpunkt1 verwenden
					if ((Algebra.Ungefaehr_gleich(XBogen, bogen.Startpunkt.X, DAT.A.Limit) && Algebra.Ungefaehr_gleich(YBogen, bogen.Startpunkt.Y, DAT.A.Limit)))
					{
						result.Startpunkt.X = frmMaster.Schnittpunkt2.X;
						result.Startpunkt.Y = frmMaster.Schnittpunkt2.Y;
						result.Startwinkel = TrigonometrieGeometrie.DrehWink(frmMaster.Schnittpunkt2.X - result.M.X, frmMaster.Schnittpunkt2.Y - result.M.Y);
					}
					else
					{
						result.Endpunkt.X = frmMaster.Schnittpunkt2.X;
						result.Endpunkt.Y = frmMaster.Schnittpunkt2.Y;
						result.Endwinkel = TrigonometrieGeometrie.DrehWink(frmMaster.Schnittpunkt2.X - result.M.X, frmMaster.Schnittpunkt2.Y - result.M.Y);
					}
				}
				else if (Abstand1 < Abstand2)
				{
					//der Schnittpunkt 1 ist am nächsten
					if ((Algebra.Ungefaehr_gleich(XBogen, bogen.Startpunkt.X, DAT.A.Limit) && Algebra.Ungefaehr_gleich(YBogen, bogen.Startpunkt.Y, DAT.A.Limit)))
					{
						result.Startpunkt.X = frmMaster.Schnittpunkt1.X;
						result.Startpunkt.Y = frmMaster.Schnittpunkt1.Y;
						result.Startwinkel = TrigonometrieGeometrie.DrehWink(frmMaster.Schnittpunkt1.X - result.M.X, frmMaster.Schnittpunkt1.Y - result.M.Y);
					}
					else
					{
						result.Endpunkt.X = frmMaster.Schnittpunkt1.X;
						result.Endpunkt.Y = frmMaster.Schnittpunkt1.Y;
						result.Endwinkel = TrigonometrieGeometrie.DrehWink(frmMaster.Schnittpunkt1.X - result.M.X, frmMaster.Schnittpunkt1.Y - result.M.Y);
					}
				}
			}
			else if (Mark1 == -1 && Mark2 == 0)
			{
				//Sonderfall 4 -> Schnittpunkt1 ist nicht auf/im Bogenbereich
				if ((Algebra.Ungefaehr_gleich(XBogen, bogen.Startpunkt.X, DAT.A.Limit) && Algebra.Ungefaehr_gleich(YBogen, bogen.Startpunkt.Y, DAT.A.Limit)))
				{
					result.Startpunkt.X = frmMaster.Schnittpunkt2.X;
					result.Startpunkt.Y = frmMaster.Schnittpunkt2.Y;
					result.Startwinkel = TrigonometrieGeometrie.DrehWink(frmMaster.Schnittpunkt2.X - result.M.X, frmMaster.Schnittpunkt2.Y - result.M.Y);
				}
				else
				{
					result.Endpunkt.X = frmMaster.Schnittpunkt2.X;
					result.Endpunkt.Y = frmMaster.Schnittpunkt2.Y;
					result.Endwinkel = TrigonometrieGeometrie.DrehWink(frmMaster.Schnittpunkt2.X - result.M.X, frmMaster.Schnittpunkt2.Y - result.M.Y);
				}
			}
			else if (Mark1 == 1 && Mark2 == 0)
			{
				//Sonderfall 5 -> Schnittpunkt1 liegt auf dem Bogen
				if ((Algebra.Ungefaehr_gleich(XBogen, bogen.Startpunkt.X, DAT.A.Limit) && Algebra.Ungefaehr_gleich(YBogen, bogen.Startpunkt.Y, DAT.A.Limit)))
				{
					// Mark pairs not listed in this chain, such as both -1 or Mark2 = 1 with Mark1
					// ≠ 0, fall through with no end moved.
					result.Startpunkt.X = frmMaster.Schnittpunkt2.X;
					result.Startpunkt.Y = frmMaster.Schnittpunkt2.Y;
					result.Startwinkel = TrigonometrieGeometrie.DrehWink(frmMaster.Schnittpunkt2.X - result.M.X, frmMaster.Schnittpunkt2.Y - result.M.Y);
				}
				else
				{
					result.Endpunkt.X = frmMaster.Schnittpunkt2.X;
					result.Endpunkt.Y = frmMaster.Schnittpunkt2.Y;
					result.Endwinkel = TrigonometrieGeometrie.DrehWink(frmMaster.Schnittpunkt2.X - result.M.X, frmMaster.Schnittpunkt2.Y - result.M.Y);
				}
			}
			// Runs after every branch, including when no end was moved. Matching CheckPunktBogen,
			// the arc spans from Endwinkel up to Startwinkel: Startwinkel 90° and Endwinkel 0°
			// give 90°, and Startwinkel 30° and Endwinkel 300° give 360 − 300 + 30 = 90°.
			if (result.Startwinkel > result.Endwinkel)
			{//Zentriwinkel ist immer positiv
				result.Zentriwinkel = result.Startwinkel - result.Endwinkel;
			}
			else
			{
				result.Zentriwinkel = 2 * System.Math.PI - result.Endwinkel + result.Startwinkel;
			}
			return result;
		}
	}
}
