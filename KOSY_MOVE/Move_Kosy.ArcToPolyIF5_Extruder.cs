///---- USING -----------------------------------------------------------------
using System;
using System.Windows.Forms;
using MAGL;
using STRUDAT;
using DAT;
using OUTM;
using MISC;

///---- NAMESPACE -------------------------------------------------------------
namespace KOSY_MOVE
{
	public partial class Move_Kosy
	{
		public void ArcToPolyIF5_Extruder(int Ebene,int DirFlag,double SX,double SY,double MX,double MY,double EX,double EY,out int ErrorCode)
		{
			///
			///aus: ErrorCode muss zurückgegeben werden, damit von Parent_aufrufend der
			///     Fehler verarbeitet / angezeigt werden kann.
			/// 
			/// Zweck : Konvertiert eine G2/G3-Bewegung in eine Reihe von G1-Geraden. Der Winkelschritt
			///         eines Geradenstücks wird aus dem Radius und den Achsenfaktoren der Ebene ermittelt.
			///              
			/// PARAMETER
			/// Ebene  : Die zugehörige Ebene G19 (0) Y/Z G18 (1) X/Z G17 (2) X/Y
			///ErrorCode : Error-Code vom Parent aufrufend
			///DirFlag   : Drehrichtung
			double E;
			double F;
			double G;
			double H;
			double I;
			double J;
			double K;
			double N;
			long Ind1 = 0;
			long GrdEnde;
			long StartWinkel;
			long EndWinkel;
			long StartWinkelorg = 0;
			double Diff;
			long Diff2 = 0;
			long Diff3 = 0;
			long YZAnz;
			long j;
			//--- Setze ErrorCode auf Null
			ErrorCode = 0;
			//---
			int lyrno = 0;
			//---
			double[] XA;  //X/Y-Array'n
			double[] YA;
			//---
			double OberAchsLim = 0;

			// Start and end lie within 0.005 of each other on both axes, so the move is either a
			// tiny arc or a full circle; the angular span below decides which.
			if ((Math.Abs(EX - SX) <= 0.005) && (Math.Abs(EY - SY) <= 0.005))
			{
				if (-DirFlag == (int)Arc_Circle.CCW)
				{
					E = SX;
					F = SY;
					I = EX;
					J = EY;
				}
				else
				{
					E = EX;
					F = EY;
					I = SX;
					J = SY;
				}
				StartWinkel = TrigonometrieGeometrie.WinkelGrad1000(E - MX,F - MY);
				EndWinkel = TrigonometrieGeometrie.WinkelGrad1000(I - MX,J - MY);
				StartWinkelorg = EndWinkel;
				// Angles are in thousandths of a degree, as the 360000 wrap and the later division
				// by 180000.0 show; wrapping on >= turns equal angles into a full 360000 turn, so
				// Diff3 ends up between 1 and 360000.
				if (StartWinkel >= EndWinkel) EndWinkel = EndWinkel + 360000;
				Diff3 = EndWinkel - StartWinkel;
				// A span under 180° is sent as one straight move to the end point and the method
				// returns; with DevFlagG2 a span of 10 or less (0.01°) is kept as a full circle
				// instead.
				if (DAT.A.DevFlagG2)
				{
					if ( Diff3 < 180000 && Diff3 > 10)
					{
						UGerade(3,0,1,EX,EY,0,0,out ErrorCode);
						return;
					}
				}
				else
				{
					if ( Diff3 < 180000)
					{
						UGerade(3,0,1,EX,EY,0,0,out ErrorCode);
						return;
					}
				}

				// Unless the machine is a lathe, the end point is set exactly onto the start so
				// the full circle closes on itself.
				if (!DAT.A.IsDrehBank)
				{
					EX = SX;
					EY = SY;
				}//--- ^^^ nur fräsen
				if (-DirFlag == (int)Arc_Circle.CCW)
				{
					E = SX;
					F = SY;
					I = EX;
					J = EY;
				}
				else
				{
					E = EX;
					F = EY;
					I = SX;
					J = SY;
				}
				H = MX;
				K = MY;
				StartWinkel = TrigonometrieGeometrie.WinkelGrad1000(E - H,F - K);
				EndWinkel = TrigonometrieGeometrie.WinkelGrad1000(I - H,J - K);
				StartWinkelorg = EndWinkel;
				if (StartWinkel > EndWinkel) EndWinkel = EndWinkel + 360000;
				Diff3 = EndWinkel - StartWinkel;
				// A start angle just past the end angle, or a span within 0.1° of a full turn,
				// again sets the end onto the start for the non-lathe case.
				if ((StartWinkel < StartWinkelorg && System.Math.Abs(Diff3) > 359900) ||
					(StartWinkel > StartWinkelorg && System.Math.Abs(Diff3) < 100))
				{
					if (DAT.A.IsDrehBank == false)
					{
						EX = SX;
						EY = SY;
					}
				}
			}
			System.Windows.Forms.Application.DoEvents();
			//---
			switch (Ebene)
			{
				case (int)Arc_Circle.XY:
					OberAchsLim = System.Math.Max(DAT.A.AchsFaktorX,DAT.A.AchsFaktorY); break;
				case (int)Arc_Circle.XZ:
					OberAchsLim = System.Math.Max(DAT.A.AchsFaktorX,DAT.A.AchsFaktorZ); break;
				case (int)Arc_Circle.YZ:
					OberAchsLim = System.Math.Max(DAT.A.AchsFaktorY,DAT.A.AchsFaktorZ); break;
			}
			// For the non-CCW direction start and end are swapped, so points are always generated
			// counterclockwise from (E,F) to (I,J); the output loops below walk them backwards for
			// that direction.
			if (-DirFlag == (int)Arc_Circle.CCW)
			{
				E = SX;
				F = SY;
				I = EX;
				J = EY;
			}
			else
			{
				E = EX;
				F = EY;
				I = SX;
				J = SY;
			}
			H = MX;
			K = MY;
			G = E - H;
			Diff = F - K;  
			N = System.Math.Sqrt(System.Convert.ToDouble( G * G + Diff * Diff));
			// The step angle GrdEnde comes from the radius divided by the larger axis factor of
			// the plane, chosen by the switch above.
			GrdEnde = (int)ArcToPolyAngleIF5(N / OberAchsLim);
			StartWinkel = TrigonometrieGeometrie.WinkelGrad1000(E - H,F - K);
			EndWinkel = TrigonometrieGeometrie.WinkelGrad1000(I - H,J - K);
			if (StartWinkel > EndWinkel) EndWinkel = EndWinkel + 360000;
			Diff3 = EndWinkel - StartWinkel;
			// Equal angles with a non-zero radius mean a full circle, so the end is pushed one
			// turn on.
			if (N > 0)
			{
				if (Diff3 == 0)
				{
					Diff3 = 360000;
					EndWinkel = EndWinkel + 360000;
				}
			}
			// Room for two full turns of steps plus the start and end points, e.g. GrdEnde 5000
			// gives 146 and arrays of 147.
			YZAnz = System.Convert.ToInt64((720000 / GrdEnde) + 2);
			XA = (double[])System.Array.CreateInstance(typeof(double), YZAnz + 1);
			YA = (double[])System.Array.CreateInstance(typeof(double), YZAnz + 1);
			// Index 0 keeps the start point; later slots are overwritten.
			for (Ind1 = 0; Ind1 <= YZAnz; Ind1++)
			{
				XA[Ind1] = E;
				YA[Ind1] = F;
			}
			// The first vertex angle is the next multiple of GrdEnde after StartWinkel: start
			// 12300 with step 5000 gives 10000, then 15000. If the span fits in one step it lands
			// at or past the end, so no middle vertex is added.
			if (Diff3 > GrdEnde)
			{
				Diff3 = (StartWinkel / GrdEnde) * GrdEnde;
				if (Diff3 <= StartWinkel) Diff3 = Diff3 + GrdEnde;
			}
			else
			{
				Diff3 = StartWinkel + GrdEnde;
			}
			// The last multiple strictly before EndWinkel: 47000 gives 45000, and 45000 gives
			// 40000, so the end vertex is not doubled.
			Diff2 = (EndWinkel / GrdEnde) * GrdEnde;
			if (Diff2 == EndWinkel) Diff2 = Diff2 - GrdEnde;
			Ind1 = 0;
			//Until Diff3 > Diff2
			while (Diff3 <= Diff2)
			{
				double tmp;
				Ind1++;
				// deg > rad
				tmp = (Diff3 * System.Math.PI) / 180000.0;
				// Vertices sit on the circle at whole multiples of the step, not at offsets from
				// the start angle.
				XA[Ind1] = H + N * System.Math.Cos(tmp);
				YA[Ind1] = K + N * System.Math.Sin(tmp);
				Diff3 = Diff3 + GrdEnde;
			}
			Ind1++;
			// The exact end point closes the polyline without trigonometric rounding.
			XA[Ind1] = I;
			YA[Ind1] = J;
			// Each vertex goes to UVGerade_IF5_Extruder with plane code 6, 5 or 3 and its second
			// coordinate negated; output stops at the first non-zero ErrorCode or when StopFlag is
			// set.
			switch (Ebene)
			{
				case (int)Arc_Circle.YZ:
					if (-DirFlag == (int)Arc_Circle.CCW)
					{
						for (j = 0; j <= Ind1; j++)
						{
							// In the YZ plane the array X goes into the second coordinate slot and
							// the negated Y into the third.
							UVGerade_IF5_Extruder(6, lyrno, 1, 0, XA[j], -YA[j],
								0,out ErrorCode);
							if (ErrorCode != 0 || DAT.A.StopFlag) break;
						}
					}
					else
					{
						for (j = Ind1; j >= 0; j--)
						{
							UVGerade_IF5_Extruder(6, lyrno, 1, 0, XA[j], -YA[j],
								0,out  ErrorCode);
							if (ErrorCode != 0 || DAT.A.StopFlag) break;
						}
					}
					break;
					//---
				case (int)Arc_Circle.XZ:
					if (-DirFlag == (int)Arc_Circle.CCW)
					{
						for (j = 0; j <= Ind1; j++)
						{
							// In the XZ plane the array X goes into the first slot and the negated
							// Y into the third.
							UVGerade_IF5_Extruder(5,lyrno,1,XA[j],0,-YA[j],
								0,out ErrorCode);
							if (ErrorCode != 0 || DAT.A.StopFlag) break;
						}
					}
					else
					{
						for (j = Ind1; j >= 0; j--)
						{
							UVGerade_IF5_Extruder(5,lyrno,1,XA[j],0,-YA[j],
								0,out ErrorCode);
							if (ErrorCode != 0 || DAT.A.StopFlag) break;
						}
					}
					break;
					//---
				case (int)Arc_Circle.XY:
					if (-DirFlag == (int)Arc_Circle.CCW)
					{
						for (j = 0; j <= Ind1; j++)
						{
							// In the XY plane the negated Y goes into the second slot.
							UVGerade_IF5_Extruder(3,lyrno,1,XA[j],-YA[j],0,
								0,out ErrorCode);
							if (ErrorCode != 0 || DAT.A.StopFlag) break;
						}
					}
					else
					{
						for (j = Ind1; j >= 0; j--)
						{
							UVGerade_IF5_Extruder(3,lyrno,1,XA[j],-YA[j],0,
								0,out ErrorCode);
							if (ErrorCode != 0 || DAT.A.StopFlag) break;
						}
					}
					break;
			}
		} //end of arctopoly
	}//ENDE CLASS
}//END NAMESPACE
