/*
 * Takes a circular arc, given as start, centre and end points in one of three axis planes, and
 * commands it either through the spool pipeline or by sending it directly over myOutCOM. The
 * points are shifted so the centre is the origin and converted to signed step counts. The radii of
 * start and end are checked against each other. Then the arc angle and a path length in steps are
 * worked out from the start and end quadrants. Start and stop frequencies are derived from
 * settings and brake factors in DAT.A, and timer values come from CalcSpeedWerte or CalcTimerwert.
 * Before any computing, the brakes are called with true; after a successful transfer they are
 * called again with false, unless DAT.A.StopFlag is set.
 */
using System;
using System.Timers;
using System.Windows.Forms;
using DEV_UTILS;
using OUTM;
using STRUDAT;
using MAGL;

namespace KOSY_MOVE
{
	public partial class Move_Kosy
	{
		/// <summary>
		/// Ebene 0, 1 or 2 selects the plane, and any other value yields ErrorCode 19. DrehRichtung
		/// 0 sets bit 0 of ModusByte, and any other value leaves it clear. ErrorCode 44 means the
		/// start and end radii disagree; other nonzero codes come from the called brake and
		/// communication methods.
		/// </summary>
		public void KreisBogenInterpol(int Ebene, int DrehRichtung, double Start1, double Start2, double Mitte1, double Mitte2, double End1, double End2, Boolean spool, out int ErrorCode)
		{
			ErrorCode = 0;
			int startSchritte1 = 0;
			int startSchritte2 = 0;
			int mitteSchritte1 = 0;
			int mitteSchritte2 = 0;
			int endSchritte1 = 0;
			int endSchritte2 = 0;
			int radiusStart = 0;
			int radiusEnd = 0;
			int deltaStart1 = 0;
			int deltaStart2 = 0;
			int deltaEnd1 = 0;
			int deltaEnd2 = 0;
			int wTemp1 = 0;
			int wTemp2 = 0;
			int wTemp3 = 0;
			int ablaufQuadrant = 0;
			double bogenwinkelStart = 0;
			double bogenwinkelEnd = 0;
			double bogenwinkel = 0;
			int wegSchritte = 0;
			int sehne1 = 0;
			int sehne2 = 0;
			// The base command value is 2. It is raised by DAT.A.SlowOffset just before transfer,
			// so it becomes 130 when the slow branch sets the offset to 128.
			Byte KommandoByte = 2;
			Byte ControlByte = 0;
			Byte ModusByte = 0;
			double StartFrequenzRamp = 0;
			double StopFrequenzRamp = 0;
			double WegPulse = 0;
			int StartFrequenzPuls = 0;
			int StopFrequenzPuls = 0;
			int StartRampLowSpeed = 0;
			int StopRampLowSpeed = 0;
			int NewTimerwert = 0;
			int StartFrequenzPulsX10 = 0;
			int StopFrequenzPulsX10 = 0;
			int TheoDauer = 0;


			// The offset is cleared on every call, so only the ControlProps 0x40 branch further
			// down can leave it at 128.
			DAT.A.SlowOffset = 0;
			int koeffizient = 0;
			// The absolute end coordinates are kept because the spool branch needs them, together
			// with the position references, to fill RealSpoolSchritte.
			double End1Backup = End1;
			double End2Backup = End2;
			// Shifting by the centre makes Mitte the origin. For example, Start (10, 5) with Mitte
			// (4, 5) becomes (6, 0), so mitteSchritte come out as 0 and the deltas equal the start
			// and end steps.
			Start1 -= Mitte1;
			Start2 -= Mitte2;
			End1 -= Mitte1;
			End2 -= Mitte2;
			Mitte1 = 0;
			Mitte2 = 0;

			// koeffizient here is the allowed radius mismatch in steps: 6 when spooling and 8 when
			// sending directly. It is reused later as the brake factor reference of 50.
			if(spool) koeffizient = 6;
			else koeffizient = 8;

			// Bit 0 carries the rotation direction to the receiver. Bits 4 to 7 are filled later
			// with the signs of the deltas.
			if(DrehRichtung == 0) ModusByte = 1;
			else ModusByte = 0;

			// The low bits of ControlByte name the axis pair: 3 for plane 2 (X/Y), 5 for plane 1
			// and 6 for plane 0. An unknown plane leaves 0 here and is only rejected in the second
			// switch, after the brake call.
			switch(Ebene)
			{
				case 2:
					ControlByte |= 3;							//Kreis in X/Y-Ebene
					break;
				case 1:
					ControlByte |= 5;
					break;
				case 0:
					ControlByte |= 6;
					break;
			}

			// The brake call comes before any geometry, and a nonzero ErrorCode aborts the method
			// right after it.
			if(spool) SpoolSetzeBremsen(ControlByte, true, out ErrorCode);
			else SetzeBremsen(ControlByte, true, out ErrorCode);

			if(ErrorCode != 0) return;

			// Each coordinate is divided by its axis factor, and the int cast truncates toward
			// zero. Plane 2 uses X/Y, plane 1 uses X/Z and plane 0 uses Y/Z; bit 16 or 32 is added
			// to ControlByte. For example, 6 / 0.005 gives 1200 steps.
			switch(Ebene)
			{
				case 2:
					ControlByte |= 16;							//X/Y-Kreis
					startSchritte1 = (int)(Start1/DAT.A.AchsFaktorX);
					startSchritte2 = (int)(Start2/DAT.A.AchsFaktorY);
					mitteSchritte1 = (int)(Mitte1/DAT.A.AchsFaktorX);
					mitteSchritte2 = (int)(Mitte2/DAT.A.AchsFaktorY);
					endSchritte1 = (int)(End1/DAT.A.AchsFaktorX);
					endSchritte2 = (int)(End2/DAT.A.AchsFaktorY);
					break;
				case 1:
					ControlByte |= 16;
					startSchritte1 = (int)(Start1/DAT.A.AchsFaktorX);
					startSchritte2 = (int)(Start2/DAT.A.AchsFaktorZ);
					mitteSchritte1 = (int)(Mitte1/DAT.A.AchsFaktorX);
					mitteSchritte2 = (int)(Mitte2/DAT.A.AchsFaktorZ);
					endSchritte1 = (int)(End1/DAT.A.AchsFaktorX);
					endSchritte2 = (int)(End2/DAT.A.AchsFaktorZ);
					break;
				case 0:
					ControlByte |= 32;
					startSchritte1 = (int)(Start1/DAT.A.AchsFaktorY);
					startSchritte2 = (int)(Start2/DAT.A.AchsFaktorZ);
					mitteSchritte1 = (int)(Mitte1/DAT.A.AchsFaktorY);
					mitteSchritte2 = (int)(Mitte2/DAT.A.AchsFaktorZ);
					endSchritte1 = (int)(End1/DAT.A.AchsFaktorY);
					endSchritte2 = (int)(End2/DAT.A.AchsFaktorZ);
					break;
				default:
					// The invalid plane is reported as code 19 with a text in ErrorHinweis, and
					// the method returns right after the switch.
					ErrorCode = 19;
					DAT.A.ErrorHinweis = "Ungültige Ebene in KreisBogenInterpolation.\r\nEbene = "+Ebene.ToString();
					break;
			}

			if(ErrorCode != 0) return;

			//**** Abstände von Start- und Endpunkt zum Mittelpunkt ***************
			deltaStart1 = startSchritte1 - mitteSchritte1;
			deltaStart2 = startSchritte2 - mitteSchritte2;
			deltaEnd1 = endSchritte1 - mitteSchritte1;
			deltaEnd2 = endSchritte2 - mitteSchritte2;
			//********************************************************************

			//********** Vorzeichen im ModusByte vermerken ***********************
			if(deltaStart1 < 0) ModusByte |= 16;
			if(deltaStart2 < 0) ModusByte |= 32;
			if(deltaEnd1 < 0) ModusByte |= 64;
			if(deltaEnd2 < 0) ModusByte |= 128;
			//*******************************************************************

			//Start- und Endwinkel im Bereich des Vollkreises von 0 bis 360° bestimmen
			bogenwinkelStart = TrigonometrieGeometrie.WinkelGrad(deltaStart1, deltaStart2);
			// Rounding both angles to five decimals lets the same-quadrant code below treat nearly
			// identical start and end angles as equal, which means a full circle.
			bogenwinkelStart = Math.Round(bogenwinkelStart, 5, MidpointRounding.AwayFromZero);
			bogenwinkelEnd = TrigonometrieGeometrie.WinkelGrad(deltaEnd1, deltaEnd2);
			bogenwinkelEnd = Math.Round(bogenwinkelEnd, 5, MidpointRounding.AwayFromZero);

			deltaStart1 = Math.Abs(deltaStart1);
			deltaStart2 = Math.Abs(deltaStart2);
			deltaEnd1 = Math.Abs(deltaEnd1);
			deltaEnd2 = Math.Abs(deltaEnd2);

			//Mit Pythagoras Hypotenusenlängen berechnen
			radiusStart = Convert.ToInt32(Math.Sqrt(Math.Pow(deltaStart1,2) + Math.Pow(deltaStart2,2)));
			radiusEnd = Convert.ToInt32(Math.Sqrt(Math.Pow(deltaEnd1,2) + Math.Pow(deltaEnd2,2)));

			//********** Plausibilitätsprüfung basierend auf Hypotenusenlängen ***
			if(Math.Abs(radiusEnd-radiusStart) > koeffizient)			//Unplausibler Radius
			{
				ErrorCode = 44;					//SollKontur-Fehler
				return;
			}
			//********************************************************************

			//Ermitteln von Start- und Endquadrant, um daraus Bewegungsrichtung des Kreisbogens ermitteln zu können
			GetStartEndQuadrant(Start1, Start2, Mitte1, Mitte2, End1, End2, out wTemp1, out wTemp2);

			//Aus Start- und Endquadrant die Differenz ermitteln
			if(wTemp1 == 1 && wTemp2 == 4) wTemp3 = 1;		//Ausnahme Quadrantendurchgang
			else if(wTemp2 == 1 && wTemp1 == 4) wTemp3 = 1;
			else wTemp3 = Math.Abs(wTemp2-wTemp1);

			//********** Bogenwinkel aus Quadrantendifferenz und Winkeln berechnen
			if(wTemp3 == 0)			//StartQuadrant == EndQuadrant
			{
				ablaufQuadrant = wTemp1;
				if(bogenwinkelEnd > bogenwinkelStart)
				{
					if((ModusByte & 1) == 0) bogenwinkel = bogenwinkelEnd - bogenwinkelStart;
					else bogenwinkel = 360 - (bogenwinkelEnd - bogenwinkelStart);
				}
				else
				{
					// Equal start and end angles give 360 in both directions, so a closed arc is
					// treated as a full circle.
					if((ModusByte & 1) == 0) bogenwinkel = 360-(bogenwinkelStart - bogenwinkelEnd);
					else bogenwinkel = (bogenwinkelEnd == bogenwinkelStart) ? 360 : bogenwinkelEnd - bogenwinkelStart;
				}
			}
			else if(wTemp3 == 1)		//Quadrantendiff == 1
			{
				// For adjacent quadrants each ordered pair has its own formula; 360 is added where
				// the path crosses 0°. Example: start 350° (Q4), end 10° (Q1), bit 0 clear: 10 +
				// (360 - 350) = 20. With bit 0 set, start 80° (Q1), end 100° (Q2): 80 + 260 = 340.
				if(wTemp1 == 1 && wTemp2 == 4)
				{
					if((ModusByte&1) == 0) bogenwinkel = bogenwinkelEnd - bogenwinkelStart;
					else bogenwinkel = bogenwinkelStart + (360-bogenwinkelEnd);
				}
				else if(wTemp2 == 1 && wTemp1 == 4)
				{
					if((ModusByte&1) == 0) bogenwinkel = bogenwinkelEnd + (360-bogenwinkelStart);
					else bogenwinkel = bogenwinkelStart - bogenwinkelEnd;
				}
				else if(wTemp1 == 1 && wTemp2 == 2)
				{
					if((ModusByte&1) == 0) bogenwinkel = bogenwinkelEnd - bogenwinkelStart;
					else bogenwinkel = bogenwinkelStart + (360-bogenwinkelEnd);
				}
				else if(wTemp2 == 1 && wTemp1 == 2)
				{
					if((ModusByte&1) == 0) bogenwinkel = 360 - bogenwinkelStart + bogenwinkelEnd;
					else bogenwinkel = bogenwinkelStart - bogenwinkelEnd;
				}
				else if(wTemp1 == 2 && wTemp2 == 3)
				{
					if((ModusByte&1) == 0) bogenwinkel = bogenwinkelEnd - bogenwinkelStart;
					else bogenwinkel = bogenwinkelStart + (360-bogenwinkelEnd);
				}
				else if(wTemp2 == 2 && wTemp1 == 3)
				{
					if((ModusByte&1) == 0) bogenwinkel = bogenwinkelEnd + (360-bogenwinkelStart);
					else bogenwinkel = bogenwinkelStart - bogenwinkelEnd;
				}
				else if(wTemp1 == 3 && wTemp2 == 4)
				{
					if((ModusByte&1) == 0) bogenwinkel = bogenwinkelEnd - bogenwinkelStart;
					else bogenwinkel = bogenwinkelStart + (360-bogenwinkelEnd);
				}
				else if(wTemp2 == 3 && wTemp1 == 4)
				{
					if((ModusByte&1) == 0) bogenwinkel = 360 - bogenwinkelStart + bogenwinkelEnd;
					else bogenwinkel = bogenwinkelStart - bogenwinkelEnd;
				}
			}
			else if(wTemp3 == 2)		//Quadrantendiff == 2
			{
				// Opposite quadrants follow the same pattern. Example: start 45° (Q1), end 225°
				// (Q3), bit 0 clear gives 180; bit 0 set gives 45 + 135 = 180.
				if(wTemp1 == 1 && wTemp2 == 4)
				{
					if((ModusByte&1) == 0) bogenwinkel = bogenwinkelEnd - bogenwinkelStart;
					else bogenwinkel = bogenwinkelStart + (360-bogenwinkelEnd);
				}
				else if(wTemp1 == 4 && wTemp2 == 1)
				{
					if((ModusByte&1) == 0) bogenwinkel = bogenwinkelEnd + (360-bogenwinkelStart);
					else bogenwinkel = bogenwinkelStart - bogenwinkelEnd;
				}
				else if(wTemp1 == 1 && wTemp2 == 3)
				{
					if((ModusByte&1) == 0) bogenwinkel = bogenwinkelEnd - bogenwinkelStart;
					else bogenwinkel = bogenwinkelStart + (360-bogenwinkelEnd);
				}
				else if(wTemp1 == 3 && wTemp2 == 1)
				{
					if((ModusByte&1) == 0) bogenwinkel = 360 - bogenwinkelStart + bogenwinkelEnd;
					else bogenwinkel = bogenwinkelStart - bogenwinkelEnd;
				}
				else if(wTemp1 == 2 && wTemp2 == 4)
				{
					if((ModusByte&1) == 0) bogenwinkel = bogenwinkelEnd - bogenwinkelStart;
					else bogenwinkel = bogenwinkelStart + (360-bogenwinkelEnd);
				}
				else if(wTemp1 == 4 && wTemp2 == 2)
				{
					if((ModusByte&1) == 0) bogenwinkel = 360 - bogenwinkelStart + bogenwinkelEnd;
					else bogenwinkel = bogenwinkelStart - bogenwinkelEnd;
				}
			}
			else if(wTemp3 == 3)				//Quadrantendiff == 3
			{
				if(bogenwinkelEnd > bogenwinkelStart)
				{
					if((ModusByte&1) == 0) bogenwinkel = bogenwinkelEnd - bogenwinkelStart;
					else bogenwinkel = 360-(bogenwinkelEnd-bogenwinkelStart);
				}
				else
				{
					if((ModusByte&1) == 0) bogenwinkel = 360 - (bogenwinkelStart - bogenwinkelEnd);
					else bogenwinkel = bogenwinkelStart - bogenwinkelEnd;
				}
			}
			//**********

			//********** Weglänge des Kreisbogens in Pulsen berechnen ***********
			if(wTemp3 == 0)
			{
				if(bogenwinkel > 180)
				{
					wegSchritte = 6*radiusStart;
					if(ablaufQuadrant == 1)
					{
						if((ModusByte & 1) == 0) wegSchritte += deltaStart1+(radiusStart-deltaStart2)+(radiusEnd-deltaEnd1)+deltaEnd2;
						else wegSchritte += radiusStart-deltaStart1+deltaStart2+deltaEnd1+(radiusEnd-deltaEnd2);
					}
					else if(ablaufQuadrant == 2)
					{
						if((ModusByte & 1) == 0) wegSchritte += radiusStart-deltaStart1+deltaStart2+deltaEnd1+(radiusEnd-deltaEnd2);
						else wegSchritte += deltaStart1+(radiusStart-deltaStart2)+(radiusEnd-deltaEnd1)+deltaEnd2;
					}
					if(ablaufQuadrant == 3)
					{
						if((ModusByte & 1) == 0) wegSchritte += deltaStart1+(radiusStart-deltaStart2)+(radiusEnd-deltaEnd1)+deltaEnd2;
						else wegSchritte += radiusStart-deltaStart1+deltaStart2+deltaEnd1+(radiusEnd-deltaEnd2);
					}
					else if(ablaufQuadrant == 4)
					{
						if((ModusByte & 1) == 0) wegSchritte += radiusStart-deltaStart1+deltaStart2+deltaEnd1+(radiusEnd-deltaEnd2);
						else wegSchritte += deltaStart1+(radiusStart-deltaStart2)+(radiusEnd-deltaEnd1)+deltaEnd2;
					}
				}
				else
				{
					// Within one quadrant each axis moves in only one direction, so the chord
					// components equal the axis travel. For example, (400, 300) to (300, 400)
					// gives 100 + 100 = 200.
					sehne1 = Math.Abs(endSchritte1 - startSchritte1);
					sehne2 = Math.Abs(endSchritte2 - startSchritte2);
					wegSchritte = sehne1 + sehne2;
				}
			}
			else if(wTemp3 == 1)
			{
				if(bogenwinkel > 180)
				{
					// The longer way between adjacent quadrants crosses two whole quadrants, which
					// gives the base of 4·radiusStart. Each pair's partial terms are added only
					// when bit 0 matches the test written in that branch.
					wegSchritte = 4*radiusStart;
					if(wTemp1 == 1 && wTemp2 == 2)
					{
						if((ModusByte & 1) == 1) wegSchritte += radiusStart-deltaStart1+deltaStart2+(radiusEnd-deltaEnd1)+deltaEnd2;
					}
					else if(wTemp1 == 2 && wTemp2 == 1)
					{
						if((ModusByte & 1) == 0) wegSchritte += radiusStart-deltaStart1+deltaStart2+(radiusEnd-deltaEnd1)+deltaEnd2;
					}
					else if(wTemp1 == 2 && wTemp2 == 3)
					{
						if((ModusByte & 1) == 1) wegSchritte += deltaStart1+(radiusStart-deltaStart2)+deltaEnd1+(radiusEnd-deltaEnd2);
					}
					else if(wTemp1 == 3 && wTemp2 == 2)
					{
						if((ModusByte & 1) == 0) wegSchritte += deltaStart1+(radiusStart-deltaStart2)+deltaEnd1+(radiusEnd-deltaEnd2);
					}
					else if(wTemp1 == 3 && wTemp2 == 4)
					{
						if((ModusByte & 1) == 1) wegSchritte += radiusStart-deltaStart1+deltaStart2+(radiusEnd-deltaEnd1)+deltaEnd2;
					}
					else if(wTemp1 == 4 && wTemp2 == 3)
					{
						if((ModusByte & 1) == 0) wegSchritte += radiusStart-deltaStart1+deltaStart2+(radiusEnd-deltaEnd1)+deltaEnd2;
					}
					else if(wTemp1 == 1 && wTemp2 == 4)
					{
						if((ModusByte & 1) == 0) wegSchritte += deltaStart1+(radiusStart-deltaStart2)+deltaEnd1+(radiusEnd-deltaEnd2);
					}
					else if(wTemp1 == 4 && wTemp2 == 1)
					{
						if((ModusByte & 1) == 1) wegSchritte += deltaStart1+(radiusStart-deltaStart2)+deltaEnd1+(radiusEnd-deltaEnd2);
					}
				}
				else
				{
					if(wTemp1 == 1 && wTemp2 == 4)
					{
						// Example for Q1 to Q4: start (300, 400) and end (400, -300) with r = 500
						// give 100 + 200 + 300 + 400 = 1000. That equals 200 + 400 of axis travel
						// up to (500, 0) plus 100 + 300 from there.
						wegSchritte = radiusEnd-deltaEnd1+(radiusStart-deltaStart1)+deltaEnd2+deltaStart2;
					}
					else if(wTemp2 == 1 && wTemp1 == 4)
					{
						wegSchritte = radiusEnd-deltaEnd1+(radiusStart-deltaStart1)+deltaEnd2+deltaStart2;
					}
					else if(wTemp1 == 1 && wTemp2 == 2)
					{
						// For this pair and the ones below, the value is set only when the angle
						// comparison matches the way the arc runs through the shared quadrant
						// boundary.
						if(bogenwinkelEnd > bogenwinkelStart) wegSchritte = deltaEnd1+deltaStart1+(radiusEnd-deltaEnd2)+(radiusStart-deltaStart2);
					}
					else if(wTemp2 == 1 && wTemp1 == 2)
					{
						if(bogenwinkelEnd < bogenwinkelStart) wegSchritte = deltaEnd1+deltaStart1+(radiusEnd-deltaEnd2)+(radiusStart-deltaStart2);
					}
					else if(wTemp1 == 2 && wTemp2 == 3)
					{
						if(bogenwinkelEnd > bogenwinkelStart) wegSchritte = radiusEnd-deltaEnd1+(radiusEnd-deltaStart1)+deltaEnd2+deltaStart2;
					}
					else if(wTemp2 == 2 && wTemp1 == 3)
					{
						if(bogenwinkelEnd < bogenwinkelStart) wegSchritte = radiusEnd-deltaEnd1+(radiusEnd-deltaStart1)+deltaEnd2+deltaStart2;
					}
					else if(wTemp1 == 3 && wTemp2 == 4)
					{
						if(bogenwinkelEnd > bogenwinkelStart) wegSchritte = deltaEnd1+deltaStart1+(radiusEnd-deltaEnd2)+(radiusStart-deltaStart2);
					}
					else if(wTemp2 == 3 && wTemp1 == 4)
					{
						if(bogenwinkelEnd < bogenwinkelStart) wegSchritte = deltaEnd1+deltaStart1+(radiusEnd-deltaEnd2)+(radiusStart-deltaStart2);
					}
				}
			}
			else if(wTemp3 == 2)
			{
				if(bogenwinkel > 180)
				{
					// Between opposite quadrants, the way over 180° includes one whole quadrant,
					// 2·radiusStart, plus the partial pieces at the start and the end, chosen by
					// bit 0.
					wegSchritte = 2*radiusStart;
					if(wTemp1 == 1 && wTemp2 == 3)
					{
						if((ModusByte & 1) == 0) wegSchritte += deltaStart1+(radiusStart-deltaStart2)+(radiusEnd-deltaEnd1)+deltaEnd2;
						else wegSchritte += radiusStart-deltaStart1+deltaStart2+deltaEnd1+(radiusEnd-deltaEnd2);
					}
					else if(wTemp1 == 3 && wTemp2 == 1)
					{
						if((ModusByte & 1) == 0) wegSchritte += deltaStart1+(radiusStart-deltaStart2)+(radiusEnd-deltaEnd1)+deltaEnd2;
						else wegSchritte += radiusStart-deltaStart1+deltaStart2+deltaEnd1+(radiusEnd-deltaEnd2);
					}
					else if(wTemp1 == 2 && wTemp2 == 4)
					{
						if((ModusByte & 1) == 0) wegSchritte += radiusStart-deltaStart1+deltaStart2+deltaEnd1+(radiusEnd-deltaEnd2);
						else wegSchritte += deltaStart1+(radiusStart-deltaStart2)+(radiusEnd-deltaEnd1)+deltaEnd2;
					}
					else if(wTemp1 == 4 && wTemp2 == 2)
					{
						if((ModusByte & 1) == 0) wegSchritte += radiusStart-deltaStart1+deltaStart2+deltaEnd1+(radiusEnd-deltaEnd2);
						else wegSchritte += deltaStart1+(radiusStart-deltaStart2)+(radiusEnd-deltaEnd1)+deltaEnd2;
					}
				}
				else
				{
					if(wTemp1 == 1 && wTemp2 == 4)
					{
						if((ModusByte & 1) == 1) wegSchritte = radiusStart-deltaStart1+deltaStart2+(radiusEnd-deltaEnd1)+deltaEnd2;
					}
					else if(wTemp1 == 4 && wTemp2 == 1)
					{
						if((ModusByte & 1) == 0) wegSchritte = deltaStart1+(radiusStart-deltaStart2)+deltaEnd1+(radiusEnd-deltaEnd2);
					}
					else if(wTemp1 == 1 && wTemp2 == 2)
					{
						if((ModusByte & 1) == 0) wegSchritte = deltaStart1+(radiusStart-deltaStart2)+deltaEnd1+(radiusEnd-deltaEnd2);
					}
					else if(wTemp1 == 2 && wTemp2 == 1)
					{
						if((ModusByte & 1) == 1) wegSchritte = deltaStart1+(radiusStart-deltaStart2)+deltaEnd1+(radiusEnd-deltaEnd2);
					}
					else if(wTemp1 == 2 && wTemp2 == 3)
					{
						if((ModusByte & 1) == 0) wegSchritte = radiusStart-deltaStart1+deltaStart2+(radiusEnd-deltaEnd1)+deltaEnd2;
					}
					else if(wTemp1 == 3 && wTemp2 == 2)
					{
						if((ModusByte & 1) == 1) wegSchritte = radiusStart-deltaStart1+deltaStart2+(radiusEnd-deltaEnd1)+deltaEnd2;
					}
					else if(wTemp1 == 3 && wTemp2 == 4)
					{
						if((ModusByte & 1) == 0) wegSchritte += deltaStart1+(radiusStart-deltaStart2)+deltaEnd1+(radiusEnd-deltaEnd2);
					}
					else if(wTemp1 == 4 && wTemp2 == 3)
					{
						if((ModusByte & 1) == 1) wegSchritte += deltaStart1+(radiusStart-deltaStart2)+deltaEnd1+(radiusEnd-deltaEnd2);
					}
					else if(wTemp1 == 1 && wTemp2 == 3)
					{
						// Opposite quadrants at exactly 180° or less start again from
						// 2·radiusStart and add the start and end partial terms, as in the branch
						// above.
						wegSchritte = 2*radiusStart;
						if((ModusByte & 1) == 0) wegSchritte += deltaStart1+(radiusStart-deltaStart2)+(radiusEnd-deltaEnd1)+deltaEnd2;
						else wegSchritte += radiusStart-deltaStart1+deltaStart2+deltaEnd1+(radiusEnd-deltaEnd2);
					}
					else if(wTemp1 == 3 && wTemp2 == 1)
					{
						wegSchritte = 2*radiusStart;
						if((ModusByte & 1) == 0) wegSchritte += deltaStart1+(radiusStart-deltaStart2)+(radiusEnd-deltaEnd1)+deltaEnd2;
						else wegSchritte += radiusStart-deltaStart1+deltaStart2+deltaEnd1+(radiusEnd-deltaEnd2);
					}
					else if(wTemp1 == 2 && wTemp2 == 4)
					{
						wegSchritte = 2*radiusStart;
						if((ModusByte & 1) == 0) wegSchritte += radiusStart-deltaStart1+deltaStart2+deltaEnd1+(radiusEnd-deltaEnd2);
						else wegSchritte += deltaStart1+(radiusStart-deltaStart2)+(radiusEnd-deltaEnd1)+deltaEnd2;
					}
					else if(wTemp1 == 4 && wTemp2 == 2)
					{
						wegSchritte = 2*radiusStart;
						if((ModusByte & 1) == 0) wegSchritte += radiusStart-deltaStart1+deltaStart2+deltaEnd1+(radiusEnd-deltaEnd2);
						else wegSchritte += deltaStart1+(radiusStart-deltaStart2)+(radiusEnd-deltaEnd1)+deltaEnd2;
					}
				}
			}
			//********************************************************************


			//Zu fahrende Puls-Strecke des Kreisbogens
			WegPulse = wegSchritte;

			// Ramp chain: LowSpeed times KorrFaktorKreis, at least 0.01, capped at VGKreisMax,
			// then scaled by BremsFaktor percent. For example, 2000, factor 1, cap 1500 and
			// BremsFaktor 80 give 1500 and then 1200; the float casts round to single precision.
			StartFrequenzRamp = DAT.A.LowSpeed * DAT.A.KorrFaktorKreis;
			StartFrequenzRamp = (float)Math.Max(0.01, StartFrequenzRamp);
			StartFrequenzRamp = Math.Min(StartFrequenzRamp, DAT.A.VGKreisMax);			//Keine höhere Startrampenfrequenz als in VG-abhängigem Kreismax zulässig
			StartFrequenzRamp = (float)Math.Max(0.01, StartFrequenzRamp * DAT.A.BremsFaktor/100);		//Runterbremsung aus der LowSpeed an Radius in %
			StartFrequenzRamp = (float)Math.Max(0.01, wegSchritte*StartFrequenzRamp/WegPulse);

			// This is the integer counterpart with a floor of 1. The percent step divides in
			// integer arithmetic, so 1500·80/100 = 1200, but 7·15/100 truncates to 1.
			StartFrequenzPuls = (int)(DAT.A.LowSpeed * DAT.A.KorrFaktorKreis);
			StartFrequenzPuls = Math.Max(1, StartFrequenzPuls);
			StartFrequenzPuls = Math.Min(StartFrequenzPuls, DAT.A.VGKreisMax);					//Keine höhere Startfrequenz als in VG-abhängigem Kreismax zulässig
			StartFrequenzPuls = Math.Max(1,StartFrequenzPuls*DAT.A.BremsFaktor / 100);			//Runterbremsung aus der LowSpeed an Radius in %
			StartFrequenzPuls = (int)Math.Max(1, wegSchritte*StartFrequenzPuls/WegPulse);

			StopFrequenzPuls = StartFrequenzPuls;
			StopFrequenzRamp = StartFrequenzRamp;

			// For each axis in the plane whose brake factor is below 50, the stop frequency
			// becomes start·factor/50, and the smallest result is kept. For example, start 1200
			// with BremsZFaktor 25 gives 600; a BremsXFaktor of 40 gives 960, so 600 stays.
			koeffizient = 50;
			if(Ebene == 0 || Ebene == 1)			//Z-Achse ist mit im Spiel
			{
				if(koeffizient >  DAT.A.BremsZFaktor)
				{
					StopFrequenzPuls = Math.Min(StopFrequenzPuls, Math.Max(1,StartFrequenzPuls*DAT.A.BremsZFaktor/koeffizient));
					StopFrequenzRamp = (float)Math.Min(StopFrequenzRamp, Math.Max(0.01,StartFrequenzRamp*DAT.A.BremsZFaktor/koeffizient));
				}
			}
			if(Ebene == 2 || Ebene == 1)			//X-Achse ist mit im Spiel
			{
				if(koeffizient >  DAT.A.BremsXFaktor)
				{
					StopFrequenzPuls = Math.Min(StopFrequenzPuls, Math.Max(1,StartFrequenzPuls*DAT.A.BremsXFaktor/koeffizient));
					StopFrequenzRamp = (float)Math.Min(StopFrequenzRamp, Math.Max(0.01,StartFrequenzRamp*DAT.A.BremsXFaktor/koeffizient));
				}
			}
			if(Ebene == 2 || Ebene == 0)			//Y-Achse ist mit im Spiel
			{
				if(koeffizient >  DAT.A.BremsYFaktor)
				{
					StopFrequenzPuls = Math.Min(StopFrequenzPuls, Math.Max(1,StartFrequenzPuls*DAT.A.BremsYFaktor/koeffizient));
					StopFrequenzRamp = (float)Math.Min(StopFrequenzRamp, Math.Max(0.01, StartFrequenzRamp*DAT.A.BremsYFaktor/koeffizient));
				}
			}

			// The start value takes the reduced stop value, so the arc is set up with one common
			// frequency.
			StartFrequenzPuls = StopFrequenzPuls;
			StartFrequenzRamp = StopFrequenzRamp;


			//Achsnormierung im Kreisfall
			switch(Ebene)
			{
				case 2:
					StartFrequenzPuls = (int)Math.Max(1, StartFrequenzPuls/DAT.A.AchsFaktorX_100);
					StartFrequenzRamp = (float)Math.Max(0.01, StartFrequenzRamp/DAT.A.AchsFaktorX_100);
					break;
				case 0:
				case 1:
					StartFrequenzPuls = (int)Math.Max(1, StartFrequenzPuls/DAT.A.AchsFaktorZ_100);
					StartFrequenzRamp = (float)Math.Max(0.01, StartFrequenzRamp/DAT.A.AchsFaktorZ_100);
					break;
			}

			// The circle correction factor is applied once more, and both values are capped at a
			// tenth of MaxFreq. RealLowSpeed gets the ramp value here and is overwritten again
			// further down.
			StartFrequenzPuls = (int)(StartFrequenzPuls*DAT.A.KorrFaktorKreis);
			StartFrequenzRamp *= DAT.A.KorrFaktorKreis;
			StartFrequenzPuls = (int)Math.Min(StartFrequenzPuls, DAT.A.MaxFreq/10);
			StartFrequenzRamp = Math.Min(StartFrequenzRamp, DAT.A.MaxFreq/10);
			DAT.A.RealLowSpeed = StartFrequenzRamp;

			//Startfrequenz Anpassung für Kreiseinfahrt in den hohen Mini-USF
			if(StartFrequenzPuls <= DAT.A.KosyRampeStart * DAT.A.StepFaktor)
			{
				if((DAT.COMD.ControlProps & 0x40) == 0x40)
				{										//Anpassung der Startfrequenz für hohe Mini-USF Freqenzrampe
					CalcStartStopMasterTimerwertCursorSng(StartFrequenzRamp, out NewTimerwert);
					DAT.A.SlowOffset = 128;
				}
				else
				{
					// Otherwise CalcSpeedWerte receives the frequencies times ten, and
					// CalcTimerwert then sets the timer from the integer start frequency.
					StopFrequenzPulsX10 = StartFrequenzPuls * 10;
					StartFrequenzPulsX10 = StartFrequenzPuls * 10;
					CalcSpeedWerte(ref StopFrequenzPulsX10, ref StartFrequenzPulsX10, wegSchritte, out TheoDauer, out StartRampLowSpeed, out StopRampLowSpeed, out NewTimerwert);
					myOutCOM.CalcTimerwert(StartFrequenzPuls, ref NewTimerwert);
				}
			}
			else
			{
				// Above the threshold, the stop frequency is set to the threshold itself (times
				// ten). CalcSpeedWerte can change the start value by ref, and if the start value
				// drops to the threshold or below, the timer is recalculated.
				StopFrequenzPulsX10 = DAT.A.KosyRampeStart*DAT.A.StepFaktor*10;
				StartFrequenzPulsX10 = StartFrequenzPuls * 10;
				CalcSpeedWerte(ref StopFrequenzPulsX10, ref StartFrequenzPulsX10, wegSchritte, out TheoDauer, out StartRampLowSpeed, out StopRampLowSpeed, out NewTimerwert);
				StartFrequenzPuls = StartFrequenzPulsX10 / 10;
				if(StartFrequenzPuls <= DAT.A.KosyRampeStart*DAT.A.StepFaktor)
					myOutCOM.CalcTimerwert(StartFrequenzPuls, ref NewTimerwert);
			}

			//Berechnung der realen Geschwindigkeit
			double geschw=0;
			// The speed is the pulse frequency times the axis factor. For example, 500 times 0.01
			// gives 5; with wegSchritte 1000 that gives calc_time 200 and CalcGeschw 1000/200 = 5,
			// because WegPulse equals wegSchritte.
			switch(Ebene)
			{
				case 0:
				case 1:
					geschw = StartFrequenzPuls*DAT.A.AchsFaktorZ;
					break;
				case 2:
					geschw = StartFrequenzPuls*DAT.A.AchsFaktorX;
					break;
			}

			double calc_time;
			double CalcGeschw;

			calc_time = wegSchritte / geschw;
			CalcGeschw = WegPulse / calc_time;
			DAT.A.RealLowSpeed = CalcGeschw;

			// Listeners are notified only after RealLowSpeed holds its final value.
			OnMoveKosy_ValueChanged(8);

			//********** Main-Sende- oder Main-SpoolBytes für den Kreisbogen aufbereiten
			KommandoByte += (Byte)DAT.A.SlowOffset;
			// For spooling, the saved absolute end point plus PosRef and TempPosRef of the plane's
			// axes is converted to steps and stored in RealSpoolSchritte.
			if(spool)
			{
				if(Ebene == 2)
				{
					End1Backup += DAT.A.PosRefX + DAT.A.TempPosRefX;
					End2Backup += DAT.A.PosRefY + DAT.A.TempPosRefY;
					DAT.A.RealSpoolSchritteX = (int)(End1Backup/DAT.A.AchsFaktorX);
					DAT.A.RealSpoolSchritteY = (int)(End2Backup/DAT.A.AchsFaktorY);
				}
				else if(Ebene == 1)
				{
					End1Backup += DAT.A.PosRefX + DAT.A.TempPosRefX;
					End2Backup += DAT.A.PosRefZ + DAT.A.TempPosRefZ;
					DAT.A.RealSpoolSchritteX = (int)(End1Backup/DAT.A.AchsFaktorX);
					DAT.A.RealSpoolSchritteZ = (int)(End2Backup/DAT.A.AchsFaktorZ);
				}
				else if(Ebene == 0)
				{
					End1Backup += DAT.A.PosRefY + DAT.A.TempPosRefY;
					End2Backup += DAT.A.PosRefZ + DAT.A.TempPosRefZ;
					DAT.A.RealSpoolSchritteY = (int)(End1Backup/DAT.A.AchsFaktorY);
					DAT.A.RealSpoolSchritteZ = (int)(End2Backup/DAT.A.AchsFaktorZ);
				}

				//Data to Spool pipeline
				myOutCOM.SpoolByte(242, ref ErrorCode);
				if(ErrorCode==0) myOutCOM.SpoolByte(KommandoByte, ref ErrorCode);
				if(ErrorCode==0) myOutCOM.SpoolByte(ControlByte, ref ErrorCode);				//ControlByte
				if(ErrorCode==0) myOutCOM.SpoolLong(TheoDauer, ref ErrorCode);
				if(ErrorCode==0) myOutCOM.SpoolInt(StartRampLowSpeed, ref ErrorCode);
				if(ErrorCode==0) myOutCOM.SpoolInt(StopRampLowSpeed, ref ErrorCode);
				if(ErrorCode==0) myOutCOM.SpoolLongInt(NewTimerwert, ref ErrorCode);
				if(ErrorCode==0) myOutCOM.SpoolLong(deltaStart1, ref ErrorCode);
				if(ErrorCode==0) myOutCOM.SpoolLong(deltaStart2, ref ErrorCode);
				if(ErrorCode==0) myOutCOM.SpoolLong(radiusStart, ref ErrorCode);
				if(ErrorCode==0) myOutCOM.SpoolByte(ModusByte, ref ErrorCode);					//ModusByte
				if(ErrorCode==0) myOutCOM.SpoolLong(deltaEnd1, ref ErrorCode);
				if(ErrorCode==0) myOutCOM.SpoolLong(deltaEnd2, ref ErrorCode);
				if(ErrorCode==0) myOutCOM.SpoolLong(wegSchritte, ref ErrorCode);


				// After spooling, the coordinates are emulated as received. The brakes are then
				// called with false only if no stop was requested and no error occurred.
				EmulReceiveKoordinaten();
				if(!DAT.A.StopFlag && ErrorCode == 0) SpoolSetzeBremsen(ControlByte, false, out ErrorCode);
			}
			else
			{		//**** BEGINN der Kommunikations-Kontrolle *******************************
				// Code 242 is sent first with 22 and 1000 as arguments; the fields follow only if
				// this succeeds.
				myOutCOM.SendBef(242, 22, out ErrorCode, 1000);		//Kreisbogen soll eingeleitet werden, Befehlskontrolle
				if(ErrorCode == 0)
				{
					myOutCOM.SendByte(KommandoByte, out ErrorCode);
					if(ErrorCode == 0) myOutCOM.SendByte(ControlByte, out ErrorCode);					//ControlByte
					if(ErrorCode == 0) myOutCOM.SendLong(TheoDauer, ref ErrorCode);
					if(ErrorCode == 0) myOutCOM.SendInt(StartRampLowSpeed, ref ErrorCode);
					if(ErrorCode == 0) myOutCOM.SendInt(StopRampLowSpeed, ref ErrorCode);
					if(ErrorCode == 0) myOutCOM.SendLongInt(NewTimerwert, ref ErrorCode);
					if(ErrorCode == 0) myOutCOM.SendLong(deltaStart1, ref ErrorCode);
					if(ErrorCode == 0) myOutCOM.SendLong(deltaStart2, ref ErrorCode);
					if(ErrorCode == 0) myOutCOM.SendLong(radiusStart, ref ErrorCode);
					if(ErrorCode == 0) myOutCOM.SendByte(ModusByte, out ErrorCode);					//ModusByte
					if(ErrorCode == 0) myOutCOM.SendLong(deltaEnd1, ref ErrorCode);
					if(ErrorCode == 0) myOutCOM.SendLong(deltaEnd2, ref ErrorCode);
					if(ErrorCode == 0) myOutCOM.SendLong(wegSchritte, ref ErrorCode);

					// After the fields, WaitCode(6) sets ErrorCode, and HandleStep runs only on
					// success.
					myOutCOM.WaitCode(6, out ErrorCode);
					if(ErrorCode == 0) myOutCOM.HandleStep(ref ErrorCode);
				}
				// As in the spool branch, the brakes are called with false only when StopFlag is
				// clear and ErrorCode is 0.
				if(!DAT.A.StopFlag && ErrorCode == 0) SetzeBremsen(ControlByte, false, out ErrorCode);
			}//**** Ende der Kommunikations-Kontrolle
		}
	}
}
