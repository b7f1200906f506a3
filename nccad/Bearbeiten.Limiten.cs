/*
 * Computes the bounding box of the drawing elements held in frmMaster.CAD_Daten_Temp by widening
 * four caller-owned limits, one element at a time. LimitenErmitteln walks the element table, picks
 * the geometry for each type code and folds that geometry's extreme points into the limits with
 * Min and Max. Arcs go to CheckBogenLimiten, which adds the arc's end points plus each axis point
 * the arc sweeps through. The limits are only ever widened, so the caller must seed them before
 * the call, and repeated calls keep extending the same box.
 */
namespace nccad
{
	using System;
	using Microsoft.VisualBasic;
	
	internal partial class Bearbeiten
	{
		
		#region Postscript
		
		/// <summary>
		/// Elements are read from index 1 through AnzahlZTeile, so slot 0 of the table is never
		/// examined. If AnzahlZTeile is below 1, the limits come back unchanged. Type codes not
		/// listed in the switch contribute nothing.
		/// </summary>
		static internal void LimitenErmitteln(int AnzahlZTeile, ref double CadXMin, ref double CadYMin, ref double CadXMax, ref double CadYMax)
		{
			STRUDAT.Strukturen.GERADE ZG = default(STRUDAT.Strukturen.GERADE);
			STRUDAT.Strukturen.BOHRUNG ZB = default(STRUDAT.Strukturen.BOHRUNG);
			STRUDAT.Strukturen.RECHTECK ZR = default(STRUDAT.Strukturen.RECHTECK);
			STRUDAT.Strukturen.KREISUNDBOGEN ZC = default(STRUDAT.Strukturen.KREISUNDBOGEN);
			STRUDAT.Strukturen.KREISUNDBOGEN ZCo = default(STRUDAT.Strukturen.KREISUNDBOGEN);
			STRUDAT.Strukturen.PUNKT ZP = default(STRUDAT.Strukturen.PUNKT);
			STRUDAT.Strukturen.PUNKT ZP1 = default(STRUDAT.Strukturen.PUNKT);
			STRUDAT.Strukturen.PUNKT ZP2 = default(STRUDAT.Strukturen.PUNKT);
			STRUDAT.Strukturen.ELLIPSE ZE = default(STRUDAT.Strukturen.ELLIPSE);
			double ZX1 = 0, ZY1 = 0, ZXC = 0, ZYC = 0, ZR0 = 0;
			
			// Inside this checked block, the double-to-int conversions of ZZ and ZR0 throw
			// OverflowException instead of wrapping if a value falls outside the int range. The
			// double arithmetic itself is unaffected.
			checked
			{
				for (double ZZ = 1; ZZ <= AnzahlZTeile; ZZ++)
				{
					// The type code is converted to double and rounded to the nearest integer
					// before matching, so the switch selects on whole-number codes.
					switch((int) Math.Round(Convert.ToDouble(frmMaster.CAD_Daten_Temp[(int) ZZ].Typ)))
					{
                    #region Rechteck
                    case 3:
                    case 48:
							ZR = frmMaster.CAD_Daten_Temp[(int) ZZ].Rechteck;
							ZX1 = ZR.P1.X;
							ZY1 = ZR.P1.Y;
							double ZLa = ZR.Laenge;
							// Corners are built from P1 by stepping Laenge along Winkel1 and then
							// Breite along Winkel2. The fourth corner, ZXX/ZYX, is the third
							// corner minus the first step. Example: P1 (0,0), Laenge 10 at angle 0
							// and Breite 5 at π/2 give corners (0,0), (10,0), (10,5) and (0,5).
							double ZX02 = ZLa * Math.Cos(ZR.Winkel1);
							double ZY02 = ZLa * Math.Sin(ZR.Winkel1);
							ZLa = ZR.Breite;
							double ZXZ = ZX1 + ZX02;
							double ZYZ = ZY1 + ZY02;
							double ZXB = ZXZ + ZLa * System.Math.Cos(ZR.Winkel2);
							double ZYB = ZYZ + ZLa * System.Math.Sin(ZR.Winkel2);
							double ZXX = ZXB - ZX02;
							double ZYX = ZYB - ZY02;
							CadXMin = System.Math.Min(CadXMin, System.Math.Min(System.Math.Min(ZX1, ZXZ), System.Math.Min(ZXB, ZXX)));
							CadYMin = System.Math.Min(CadYMin, System.Math.Min(System.Math.Min(ZY1, ZYZ), System.Math.Min(ZYB, ZYX)));
							CadXMax = System.Math.Max(CadXMax, System.Math.Max(System.Math.Max(ZX1, ZXZ), System.Math.Max(ZXB, ZXX)));
							CadYMax = System.Math.Max(CadYMax, System.Math.Max(System.Math.Max(ZY1, ZYZ), System.Math.Max(ZYB, ZYX)));
							break;
                        #endregion
                        #region Gerade
                        case 2:
							ZG = frmMaster.CAD_Daten_Temp[(int) ZZ].Gerade;
							CadXMin = System.Math.Min(CadXMin, System.Math.Min(ZG.P1.X, ZG.P2.X));
							CadYMin = System.Math.Min(CadYMin, System.Math.Min(ZG.P1.Y, ZG.P2.Y));
							CadXMax = System.Math.Max(CadXMax, System.Math.Max(ZG.P1.X, ZG.P2.X));
							CadYMax = System.Math.Max(CadYMax, System.Math.Max(ZG.P1.Y, ZG.P2.Y));
							break;
                        #endregion
                        #region Kreis
                        case 4:
							ZC = frmMaster.CAD_Daten_Temp[(int) ZZ].KreisBogen;
							// The radius is the distance from the centre M to the start point, and
							// the box is M plus and minus that radius on both axes.
							double ZS = MAGL.TrigonometrieGeometrie.Pythagora(ZC.Startpunkt.X - ZC.M.X, ZC.Startpunkt.Y - ZC.M.Y);
							CadXMin = System.Math.Min(CadXMin, ZC.M.X - ZS);
							CadYMin = System.Math.Min(CadYMin, ZC.M.Y - ZS);
							CadXMax = System.Math.Max(CadXMax, ZC.M.X + ZS);
							CadYMax = System.Math.Max(CadYMax, ZC.M.Y + ZS);
							break;
                        #endregion
                        #region Bogen
                        case 5:
							ZCo = frmMaster.CAD_Daten_Temp[(int) ZZ].KreisBogen;
							ZS = MAGL.TrigonometrieGeometrie.Pythagora(ZCo.Startpunkt.X - ZCo.M.X, ZCo.Startpunkt.Y - ZCo.M.Y);
							// Endwinkel is passed as the routine's start angle and Startwinkel as
							// its end angle, so the sweep is traced from Endwinkel onward.
							CheckBogenLimiten(ZCo.M.X, ZCo.M.Y, ZS, ZCo.Endwinkel, ZCo.Startwinkel, ref CadXMin, ref CadYMin, ref CadXMax, ref CadYMax);
							break;
                        #endregion
                        #region Bohrung
                        case 1:
							ZB = frmMaster.CAD_Daten_Temp[(int) ZZ].Bohrung;
							// Only the centre point M is added here; no radius enters the limits
							// for this type.
							CadXMin = System.Math.Min(CadXMin, ZB.M.X);
							CadYMin = System.Math.Min(CadYMin, ZB.M.Y);
							CadXMax = System.Math.Max(CadXMax, ZB.M.X);
							CadYMax = System.Math.Max(CadYMax, ZB.M.Y);
							break;
                        #endregion
                        #region Polygon
                        case 6:
                    case 14:
                    case 15:
                    case 52:
							// Each pass covers points ZR0 and ZR0 + 1, so points 0 through
							// LastIndex are all visited. With LastIndex 0 or less the loop does
							// not run and the element adds nothing.
							for (ZR0 = 0; ZR0 < frmMaster.CAD_Daten_Temp[(int) ZZ].Polygon.LastIndex; ZR0++)
							{
								ZP1.X = frmMaster.CAD_Daten_Temp[(int) ZZ].Polygon.Points[(int) ZR0].X;
								ZP1.Y = frmMaster.CAD_Daten_Temp[(int) ZZ].Polygon.Points[(int) ZR0].Y;
								ZP2.X = frmMaster.CAD_Daten_Temp[(int) ZZ].Polygon.Points[(int) ZR0 + 1].X;
								ZP2.Y = frmMaster.CAD_Daten_Temp[(int) ZZ].Polygon.Points[(int) ZR0 + 1].Y;
								CadXMin = System.Math.Min(CadXMin, System.Math.Min(ZP1.X, ZP2.X));
								CadYMin = System.Math.Min(CadYMin, System.Math.Min(ZP1.Y, ZP2.Y));
								CadXMax = System.Math.Max(CadXMax, System.Math.Max(ZP1.X, ZP2.X));
								CadYMax = System.Math.Max(CadYMax, System.Math.Max(ZP1.Y, ZP2.Y));
							}     
							break;
                        #endregion
                        #region Punkt
                        case 12:
							ZP = frmMaster.CAD_Daten_Temp[(int) ZZ].Punkt;
							CadXMin = System.Math.Min(CadXMin, ZP.X);
							CadYMin = System.Math.Min(CadYMin, ZP.Y);
							CadXMax = System.Math.Max(CadXMax, ZP.X);
							CadYMax = System.Math.Max(CadYMax, ZP.Y);
							break;
                        #endregion
                        #region Linie
                        case 13:
							// This is the same consecutive-pair walk as the polygon case, over
							// PunkteListe instead of Polygon.
							for (ZR0 = 0; ZR0 < frmMaster.CAD_Daten_Temp[(int) ZZ].PunkteListe.LastIndex; ZR0++)
							{
								ZP1.X = frmMaster.CAD_Daten_Temp[(int) ZZ].PunkteListe.Points[(int) ZR0].X;
								ZP1.Y = frmMaster.CAD_Daten_Temp[(int) ZZ].PunkteListe.Points[(int) ZR0].Y;
								ZP2.X = frmMaster.CAD_Daten_Temp[(int) ZZ].PunkteListe.Points[(int) ZR0 + 1].X;
								ZP2.Y = frmMaster.CAD_Daten_Temp[(int) ZZ].PunkteListe.Points[(int) ZR0 + 1].Y;
								CadXMin = System.Math.Min(CadXMin, System.Math.Min(ZP1.X, ZP2.X));
								CadYMin = System.Math.Min(CadYMin, System.Math.Min(ZP1.Y, ZP2.Y));
								CadXMax = System.Math.Max(CadXMax, System.Math.Max(ZP1.X, ZP2.X));
								CadYMax = System.Math.Max(CadYMax, System.Math.Max(ZP1.Y, ZP2.Y));
							}
							break;
                        #endregion
                        #region Langloch
                        case 17:
							// The four points SP1, SP2, EP1 and EP2 are folded in first; the
							// rounded ends are handled below.
							CadXMin = System.Math.Min(CadXMin, System.Math.Min(System.Math.Min(frmMaster.CAD_Daten_Temp[(int) ZZ].Langloch.SP1.X, frmMaster.CAD_Daten_Temp[(int) ZZ].Langloch.SP2.X), System.Math.Min(frmMaster.CAD_Daten_Temp[(int) ZZ].Langloch.EP1.X, frmMaster.CAD_Daten_Temp[(int) ZZ].Langloch.EP2.X)));
							CadYMin = System.Math.Min(CadYMin, System.Math.Min(System.Math.Min(frmMaster.CAD_Daten_Temp[(int) ZZ].Langloch.SP1.Y, frmMaster.CAD_Daten_Temp[(int) ZZ].Langloch.SP2.Y), System.Math.Min(frmMaster.CAD_Daten_Temp[(int) ZZ].Langloch.EP1.Y, frmMaster.CAD_Daten_Temp[(int) ZZ].Langloch.EP2.Y)));
							CadXMax = System.Math.Max(CadXMax, System.Math.Max(System.Math.Max(frmMaster.CAD_Daten_Temp[(int) ZZ].Langloch.SP1.X, frmMaster.CAD_Daten_Temp[(int) ZZ].Langloch.SP2.X), System.Math.Max(frmMaster.CAD_Daten_Temp[(int) ZZ].Langloch.EP1.X, frmMaster.CAD_Daten_Temp[(int) ZZ].Langloch.EP2.X)));
							CadYMax = System.Math.Max(CadYMax, System.Math.Max(System.Math.Max(frmMaster.CAD_Daten_Temp[(int) ZZ].Langloch.SP1.Y, frmMaster.CAD_Daten_Temp[(int) ZZ].Langloch.SP2.Y), System.Math.Max(frmMaster.CAD_Daten_Temp[(int) ZZ].Langloch.EP1.Y, frmMaster.CAD_Daten_Temp[(int) ZZ].Langloch.EP2.Y)));
							
							// One end circle is centred midway between SP1 and EP1, the other
							// (ZX1/ZY1) midway between SP2 and EP2. Both use half the SP2–EP2
							// distance as radius, and ZR0 is reused here to hold that radius
							// rather than as a loop counter.
							ZXC = (frmMaster.CAD_Daten_Temp[(int) ZZ].Langloch.SP1.X + frmMaster.CAD_Daten_Temp[(int) ZZ].Langloch.EP1.X) / 2.0;
							ZYC = (frmMaster.CAD_Daten_Temp[(int) ZZ].Langloch.SP1.Y + frmMaster.CAD_Daten_Temp[(int) ZZ].Langloch.EP1.Y) / 2.0;
							ZR0 = MAGL.TrigonometrieGeometrie.Pythagora(frmMaster.CAD_Daten_Temp[(int) ZZ].Langloch.EP2.X - frmMaster.CAD_Daten_Temp[(int) ZZ].Langloch.SP2.X, frmMaster.CAD_Daten_Temp[(int) ZZ].Langloch.EP2.Y - frmMaster.CAD_Daten_Temp[(int) ZZ].Langloch.SP2.Y) / 2.0;
							ZX1 = (frmMaster.CAD_Daten_Temp[(int) ZZ].Langloch.SP2.X + frmMaster.CAD_Daten_Temp[(int) ZZ].Langloch.EP2.X) / 2.0;
							ZY1 = (frmMaster.CAD_Daten_Temp[(int) ZZ].Langloch.SP2.Y + frmMaster.CAD_Daten_Temp[(int) ZZ].Langloch.EP2.Y) / 2.0;
							CheckKreisLimiten(ZXC, ZYC, ZR0, ref CadXMin, ref CadYMin, ref CadXMax, ref CadYMax);
							CheckKreisLimiten(ZX1, ZY1, ZR0, ref CadXMin, ref CadYMin, ref CadXMax, ref CadYMax);
							break;
                        #endregion
                        #region Ellipse
                        case 18:
							ZE = frmMaster.CAD_Daten_Temp[(int) ZZ].Ellipse;
							// Only the centre M and the point P are used, not a traced outline.
							CadXMin = System.Math.Min(CadXMin, System.Math.Min(ZE.M.X, ZE.P.X));
							CadYMin = System.Math.Min(CadYMin, System.Math.Min(ZE.M.Y, ZE.P.Y));
							CadXMax = System.Math.Max(CadXMax, System.Math.Max(ZE.M.X, ZE.P.X));
							CadYMax = System.Math.Max(CadYMax, System.Math.Max(ZE.M.Y, ZE.P.Y));
							break;
                            #endregion
                    }
				}
			}
		}
		
		/// <summary>
		/// Widens the limits by an arc with the given centre and radius, running counterclockwise
		/// from SWinkel to EWinkel, both in radians. Besides the two end points, it adds the
		/// circle's rightmost, top, leftmost or bottom point for each quarter boundary the arc
		/// crosses. Those points can lie outside the box spanned by the end points alone.
		/// </summary>
		private static void CheckBogenLimiten(double XMit, double YMit, double Radius, double SWinkel, double EWinkel, ref double CadXMin, ref double CadYMin, ref double CadXMax, ref double CadYMax)
		{
			checked
			{
				
				double ZR = Radius;
				// The start point on the circle at SWinkel is added first.
				double ZMX = XMit + System.Math.Cos(SWinkel) * ZR;
				double ZMY = YMit + System.Math.Sin(SWinkel) * ZR;
				CadXMin = System.Math.Min(CadXMin, ZMX);
				CadYMin = System.Math.Min(CadYMin, ZMY);
				CadXMax = System.Math.Max(CadXMax, ZMX);
				CadYMax = System.Math.Max(CadYMax, ZMY);
				
				// Angles are converted to whole degrees by truncation. When the end lies below the
				// start, the sweep wraps past 0, so 360 is added to the end. Example: start 300°,
				// end 45° gives ZEW 405.
				Int32 ZI = (int) (SWinkel / System.Math.PI * 180.0);
				Int32 ZEW = (int) (EWinkel / System.Math.PI * 180.0);
				if (EWinkel < SWinkel) ZEW += 360;
				
				// ZI is raised to the first quarter boundary at or after the start; a start of 0°
				// or less also maps to 90. Continuing the example, 300 becomes 360, the loop adds
				// the rightmost point, and then 450 stops it.
				if (ZI <= 90)
					ZI = 90;
				else if (ZI <= 180)
					ZI = 180;
				else if (ZI <= 270)
					ZI = 270;
				else
					ZI = 360;
				// The loop body runs only while the boundary lies before the end angle.
				while (ZI < ZEW)
				{
					// Boundaries past 360 come from the wrapped case and are matched to the same
					// axis point as their value minus 360.
					switch(ZI)
					{
						case 0:
						case 360:
						case 720:
							ZMX = XMit + ZR;
							ZMY = YMit;
							break;
						case 450:
						case 90:
							ZMX = XMit;
							ZMY = YMit + ZR;
							break;
						case 180:
						case 540:
							ZMX = XMit - ZR;
							ZMY = YMit;
							break;
						case 270:
						case 630:
							ZMX = XMit;
							ZMY = YMit - ZR;
							break;
					}
					CadXMin = System.Math.Min(CadXMin, ZMX);
					CadYMin = System.Math.Min(CadYMin, ZMY);
					CadXMax = System.Math.Max(CadXMax, ZMX);
					CadYMax = System.Math.Max(CadYMax, ZMY);
					
					ZI += 90;
				}
				
				// The end point at EWinkel is added last, after the sweep.
				ZMX = XMit + System.Math.Cos(EWinkel) * ZR;
				ZMY = YMit + System.Math.Sin(EWinkel) * ZR;
				CadXMin = System.Math.Min(CadXMin, ZMX);
				CadYMin = System.Math.Min(CadYMin, ZMY);
				CadXMax = System.Math.Max(CadXMax, ZMX);
				CadYMax = System.Math.Max(CadYMax, ZMY);
			}
		}
		#endregion
	}
}
