/*
 * Plans and sends one coordinated move over up to eight axes: X, Y, Z, U, C, B, A and V, at
 * indexes 0 to 7 and mask bits 1 to 128. Move8axis_Bremse_Umkehrspiel reads positions, reference
 * offsets and per-axis factors from DAT.A. It turns the requested distances into step counts and a
 * direction mask, and rejects targets outside 0..StepsMax+2. It then switches the U and C servos
 * back on if needed and opens the brakes of the moving axes. A frequency for the lead axis is
 * derived from the axis-count speed tables and per-axis brake factors, turned into ramp and timer
 * values, sent through myOutCOM, and the brakes are closed again. The remaining declarations are
 * the delegates, event-argument classes, enum and structs that belong to Move_Kosy.
 */
using System;
using System.Runtime.CompilerServices;
using KOSY_UTILS;
using System.Windows.Forms;
using OUTM;
using MISC;

namespace KOSY_MOVE
{
	public partial class Move_Kosy
	{
		///******************************************************************************************************************
		///*  Move8axis mit Umkehrspiel und Bremsvektor                                                                    ***
		///******************************************************************************************************************
		public void Move8axis_Bremse_Umkehrspiel(int MotorAchsen, int MassArt, int SpeedFlag, double[] Wege, bool MNPbezogen, out int ErrorCode)
		{
			// ErrorCode stays 0 both for a completed move and for an early return because no axis
			// has steps left or the axis count lies outside 1 to 8.
			int i = 0;
			int iRichtung = 0;
			int iBremsAchsen = 0;
			int iAchsBit = 0;
			int iFreq;
			int iFreqMin;
			int iAnteil;
			int iEndFreq;
			int iStartFreq;
			int iAnzahlAchsen;
			double dWegX;
			double dWegY;
			double dWegZ;
			double dWegU;
			double dWegC;
			double dWegB;
			double dWegA;
			double dWegV;
			double dVektor;
			double dSpeed = 0;
			double dSpeedMin;
			float fRealSpeed;
			int iSpeedWert1;
			int iSpeedWert2 = 0;
			int iSpeedWert3 = 0;
			int iMaxSteps = 0;
			int iLeitAchse = 0;
			int iTimerwert;
			double dSkalierung;
			double dZeit;
			double dLeitFreq = 0;
			int iRetVal;

			ErrorCode = 0;
			iSpeedWert1 = 0;

			// Per-axis working arrays, indexed 0 to 7 in the order X, Y, Z, U, C, B, A, V, so
			// index i matches bit 1 << i of MotorAchsen.
			int[] iSteps = new int[8];
			double[] SollPosSchlitten = new double[8];
			double[] IstPosSchlitten = new double[8];
			double[] TempRefPos = new double[8];
			double[] RealRefPos = new double[8];
			int[] StepsSoll = new int[8];
			int[] StepsIst = new int[8];
			int[] StepsMax = new int[8];
			double[] ExternFaktor = new double[8];


			// Keine Nothalte an
			OnMoveKosy_ValueChanged(8);

			// Nur erlaubte Achsen
			MotorAchsen = (MotorAchsen & 0xff);
			// Positionen lesen
			SollPosSchlitten[0] = DAT.A.PosSollX;
			// Snapshot of each axis's target and actual position and step counters; entries for
			// axes outside MotorAchsen stay as read and do not affect the move.
			IstPosSchlitten[0] = DAT.A.PosIstX;
			StepsSoll[0] = DAT.A.StepsSollX;
			StepsIst[0] = DAT.A.StepsIstX;
			StepsMax[0] = DAT.A.StepsMaxX;

			SollPosSchlitten[1] = DAT.A.PosSollY;
			IstPosSchlitten[1] = DAT.A.PosIstY;
			StepsSoll[1] = DAT.A.StepsSollY;
			StepsIst[1] = DAT.A.StepsIstY;
			StepsMax[1] = DAT.A.StepsMaxY;

			SollPosSchlitten[2] = DAT.A.PosSollZ;
			IstPosSchlitten[2] = DAT.A.PosIstZ;
			StepsSoll[2] = DAT.A.StepsSollZ;
			StepsIst[2] = DAT.A.StepsIstZ;
			StepsMax[2] = DAT.A.StepsMaxZ;

			SollPosSchlitten[3] = DAT.A.PosSollU;
			IstPosSchlitten[3] = DAT.A.PosIstU;
			StepsSoll[3] = DAT.A.StepsSollU;
			StepsIst[3] = DAT.A.StepsIstU;
			StepsMax[3] = DAT.A.StepsMaxU;

			SollPosSchlitten[4] = DAT.A.PosSollC;
			IstPosSchlitten[4] = DAT.A.PosIstC;
			StepsSoll[4] = DAT.A.StepsSollC;
			StepsIst[4] = DAT.A.StepsIstC;
			StepsMax[4] = DAT.A.StepsMaxC;

			SollPosSchlitten[5] = DAT.A.PosSollB;
			IstPosSchlitten[5] = DAT.A.PosIstB;
			StepsSoll[5] = DAT.A.StepsSollB;
			StepsIst[5] = DAT.A.StepsIstB;
			StepsMax[5] = DAT.A.StepsMaxB;

			SollPosSchlitten[6] = DAT.A.PosSollA;
			IstPosSchlitten[6] = DAT.A.PosIstA;
			StepsSoll[6] = DAT.A.StepsSollA;
			StepsIst[6] = DAT.A.StepsIstA;
			StepsMax[6] = DAT.A.StepsMaxA;

			SollPosSchlitten[7] = DAT.A.PosSollV;
			IstPosSchlitten[7] = DAT.A.PosIstV;
			StepsSoll[7] = DAT.A.StepsSollV;
			StepsIst[7] = DAT.A.StepsIstV;
			StepsMax[7] = DAT.A.StepsMaxV;

			// Referenzen lesen
			TempRefPos[0] = DAT.A.TempPosRefX;
			// TempRefPos and RealRefPos are used only for absolute workpiece-relative targets;
			// ExternFaktor turns positions into steps and also scales the lead-axis frequency
			// further down.
			RealRefPos[0] = DAT.A.PosRefX;
			ExternFaktor[0] = DAT.A.AchsFaktorX;

			TempRefPos[1] = DAT.A.TempPosRefY;
			RealRefPos[1] = DAT.A.PosRefY;
			ExternFaktor[1] = DAT.A.AchsFaktorY;

			TempRefPos[2] = DAT.A.TempPosRefZ;
			RealRefPos[2] = DAT.A.PosRefZ;
			ExternFaktor[2] = DAT.A.AchsFaktorZ;

			TempRefPos[3] = DAT.A.TempPosRefU;
			RealRefPos[3] = DAT.A.PosRefU;
			ExternFaktor[3] = DAT.A.AchsFaktorU;

			TempRefPos[4] = DAT.A.TempPosRefC;
			RealRefPos[4] = DAT.A.PosRefC;
			ExternFaktor[4] = DAT.A.AchsFaktorC;

			TempRefPos[5] = DAT.A.TempPosRefB;
			RealRefPos[5] = DAT.A.PosRefB;
			ExternFaktor[5] = DAT.A.AchsFaktorB;

			TempRefPos[6] = DAT.A.TempPosRefA;
			RealRefPos[6] = DAT.A.PosRefA;
			ExternFaktor[6] = DAT.A.AchsFaktorA;

			TempRefPos[7] = DAT.A.TempPosRefV;
			RealRefPos[7] = DAT.A.PosRefV;
			ExternFaktor[7] = DAT.A.AchsFaktorV;

			// Unterachse ohne Freigabe ?
			if ((MotorAchsen & 0x8) == 0x8 && (DAT.COMD.ControlProps & 0x1) == 0x0)
			{
				// Error 18: U (bit 8) was requested while bit 0 of DAT.COMD.ControlProps is clear;
				// no brake, servo or controller command has been issued yet.
				ErrorCode = 18;
				return;
			}

			// Ohne Z Bewegung  ?
			if (!DAT.A.MitZAchse) MotorAchsen &= 0xfffb;


			// Zielpositionen berechnen
			// Auf den Maschinennullpunkt bezogen
			if (MNPbezogen)
			{
				// Inkrementaler Mode
				if (MassArt != 0)
				{
					// Before this point Z (bit 4) is removed from the mask when DAT.A.MitZAchse is
					// false. Incremental targets add to the actual position, e.g. IstPos 12.5 plus
					// Wege 2.0 gives SollPos 14.5; Wege is read at every masked index, so it needs
					// an entry up to the highest masked axis.
					for (i = 0; i <= 7; i++)
					{
						iAchsBit = (int)System.Math.Pow(2, i);
						if ((iAchsBit & MotorAchsen) != 0) SollPosSchlitten[i] = IstPosSchlitten[i] + Wege[i];
					}
				}
				// Absoluter Mode
				else
				{
					// Absolute machine-zero target: the requested value becomes the target
					// unchanged.
					for (i = 0; i <= 7; i++)
					{
						iAchsBit = (int)System.Math.Pow(2, i);
						if ((iAchsBit & MotorAchsen) != 0) SollPosSchlitten[i] = Wege[i];
					}
				}
			}
			// Auf das Werkstück bezogen
			else
			{
				// Inkrementaler Mode
				if (MassArt != 0)
				{
					// Same result as the machine-relative incremental branch, since an increment
					// does not involve the reference offsets.
					for (i = 0; i <= 7; i++)
					{
						iAchsBit = (int)System.Math.Pow(2, i);
						if ((iAchsBit & MotorAchsen) != 0)
							SollPosSchlitten[i] = IstPosSchlitten[i] + Wege[i];
					}
				}
				// Absoluter Mode
				else
				{
					// Absolute workpiece target adds both reference offsets, e.g. TempRefPos 1.0,
					// RealRefPos 20.0 and Wege 5.0 give SollPos 26.0.
					for (i = 0; i <= 7; i++)
					{
						iAchsBit = (int)System.Math.Pow(2, i);
						if ((iAchsBit & MotorAchsen) != 0)
							SollPosSchlitten[i] = TempRefPos[i] + RealRefPos[i] + Wege[i];
					}
				}
			}

			// Schritte berechnen
			for (i = 0; i <= 7; i++)
			{
				// Each masked axis gets a target step count, a range check, a step delta, a
				// direction bit and a brake bit; unmasked axes get 0 steps.
				iAchsBit = (int)System.Math.Pow(2, i);
				if ((iAchsBit & MotorAchsen) != 0)
				{
					// Adding 0.5 before the int cast rounds non-negative quotients to the nearest
					// step, e.g. 10.001 / 0.0025 = 4000.4 gives 4000; the cast truncates toward
					// zero, so a quotient of -0.7 becomes (int)(-0.2) = 0 and passes the range
					// check.
					StepsSoll[i] = (int)(SollPosSchlitten[i] / ExternFaktor[i] + 0.5);

					// Sollpntschritte > max Steps?
					if (StepsSoll[i] >= 0 && StepsSoll[i] <= (StepsMax[i] + 2))
					{
						// Schritte zu fahren
						iSteps[i] = StepsSoll[i] - StepsIst[i];
						// Drehrichtung
						if (iSteps[i] >= 0) iRichtung &= ~iAchsBit;
						else iRichtung |= iAchsBit;
						// Schritte sind absolut
						iSteps[i] = System.Math.Abs(iSteps[i]);

						// A set bit in iRichtung marks a negative delta. An axis with zero steps
						// is dropped from MotorAchsen, so it is neither counted nor sent, while
						// every axis with steps joins iBremsAchsen for brake opening.
						if (iSteps[i] <= 0) MotorAchsen = MotorAchsen & ~iAchsBit;
						else iBremsAchsen |= iAchsBit;
					}
					else
					{
						// Out-of-range targets set a code per axis: X, Y, Z and U give 1, 2, 4 and
						// 8, C, B and A give 32, 64 and 128, and V ORs in 19. Checking goes on, so
						// several failing axes combine into one code.
						if (i == 7) ErrorCode = ErrorCode | 19;
						else if (i == 6) ErrorCode = ErrorCode | 128;
						else if (i == 5) ErrorCode = ErrorCode | 64;
						else if (i == 4) ErrorCode = ErrorCode | 32;
						else ErrorCode = ErrorCode | (int)System.Math.Pow(2, i);
					}
				}
				// Kein Schritte zu fahren
				else iSteps[i] = 0;
			}

			// Fehler bei Positionsberechnung?
			if (ErrorCode != 0)
			{
				// 8 - 31
				if (ErrorCode >= 8 && ErrorCode <= 31) ErrorCode = ErrorCode + 124;
				// 32 - 39
				else if (ErrorCode > 31 && ErrorCode <= 39) ErrorCode = ErrorCode + 171;
				// 64 - 127
				else if ((ErrorCode > 63 && ErrorCode < 128)) ErrorCode = ErrorCode + 183;
				// 128 - 191
				else if ((ErrorCode >= 128 && ErrorCode < 192)) ErrorCode = ErrorCode + 151;
				else if (ErrorCode >= 192) ErrorCode = ErrorCode + 119;
				// The block above moves the combined code into another range when it lies in 8-31,
				// 32-39, 64-127, 128-191 or 192 and above. For example, U alone (8) becomes 132, C
				// alone (32) becomes 203, B alone (64) becomes 247 and A alone (128) becomes 279.
				// Codes 1 to 7 and 40 to 63 are returned unchanged.
				return;
			}

			// Keine Achse?
			if (MotorAchsen == 0) return;
			// Die Anzahl der Achsen bestimmen
			iAnzahlAchsen = GetNumAxis(MotorAchsen & 0xff);
			// Achse falsch oder zuviel Achsen?
			if (iAnzahlAchsen <= 0 || iAnzahlAchsen > 8) return;

			// Unterachse an ?
			if ((MotorAchsen & 0x8) == 0x8)
			{
				// The U servo is switched on only when UAxisAntriebsmotor is 0 and ServoAusUAchse
				// is set. The flag is cleared only if switching succeeded, and WarteNachServoAn
				// runs either way.
				if (DAT.A.UAxisAntriebsmotor == 0)
				{
					// Servo der Unterachse wurde von der Kosy-Software ausgeschaltet
					if (DAT.A.ServoAusUAchse != 0)
					{
						// Servo wieder einschalten
						myOutCOM.UServoAnAus(1, ref (ErrorCode));
						if (ErrorCode == 0) DAT.A.ServoAusUAchse = 0;
						// Nach dem Einschalten des Servos warten
						myOutCOM.WarteNachServoAn();
					}
				}
			}
			if (ErrorCode > 0) return;

			// C-Achse an ?
			if ((MotorAchsen & 0x10) == 0x10)
			{
				// Servo der C Achse wurde von der Kosy-Software ausgeschaltet
				if (DAT.A.CodeCAchse_ServoCAchse == 0 && DAT.A.ServoCAxisActivated != 0)
				{
					// For C, ServoIstAus is cleared right after SendServoAnAus whatever its
					// ErrorCode; a failure still ends the method at the check below.
					if (DAT.A.ServoIstAus != 0)
					{
						// Servo wieder einschalten
						myOutCOM.SendServoAnAus(1, ref (ErrorCode));
						DAT.A.ServoIstAus = 0;
						// Nach dem Einschalten des Servos warten
						myOutCOM.WarteNachServoAn();
					}
				}
			}
			if (ErrorCode > 0) return;

			// Abstände zu fahren
			dWegX = iSteps[0];
			dWegY = iSteps[1];
			dWegZ = iSteps[2];
			dWegU = iSteps[3];
			dWegC = iSteps[4];
			dWegB = iSteps[5];
			dWegA = iSteps[6];
			dWegV = iSteps[7];

			// Bremsen der zu fahrenden Achsen öffnen
			SetzeBremsen(iBremsAchsen, true, out (ErrorCode));
			// The brakes of all axes with steps are opened before any speed calculation; a failure
			// here returns without sending a move.
			if (ErrorCode > 0) return;

			// Ermittle das Maximum des Fahrvektors
			if ((KOSY_UTILS.AllgUtils.MaxvalueAndIndexOfArray(iSteps, ref (iMaxSteps), ref (iLeitAchse))) != 0)
			{
				// MaxvalueAndIndexOfArray supplies the largest step count (iMaxSteps) and its
				// index (iLeitAchse), which becomes the lead axis; a nonzero return is reported as
				// error 19 with a text in DAT.A.ErrorHinweis.
				ErrorCode = 19;
				DAT.A.ErrorHinweis = "Fehler in Move8axis()" + "\r\n" + "Es wurde kein Maximum für die Leitachse gefunden.";
				return;
			}

			// Euclidean length of the step vector, rounded to a whole number, e.g. X 3000 and Y
			// 4000 steps give 5000; it converts between path speed and lead-axis speed.
			dVektor = dWegX * dWegX + dWegY * dWegY + dWegZ * dWegZ + dWegU * dWegU + dWegC * dWegC + dWegB * dWegB + dWegA * dWegA + dWegV * dWegV;
			dVektor = System.Convert.ToInt32(System.Math.Sqrt(dVektor));

			// LowSpeed wird errechnet
			if (SpeedFlag != 0)
			{
				// Geschwindigkeitsfrequenz
				iFreq = (int)System.Math.Max(1, DAT.A.LowSpeed);
				// Geschwindigkeit
				dSpeed = (float)System.Math.Max(0.01, DAT.A.LowSpeed);

				// Die Geschwindigkeit wird begrenzt
				switch (iAnzahlAchsen)
				{
					// LowSpeed, already clamped to at least 1 (frequency) and 0.01 (speed), is
					// capped by the VG01 limit for the number of moving axes; four or more axes
					// share VG01Max4Achs.
					case 1:
						iFreq = System.Math.Min(iFreq, DAT.A.VG01Max1Achs);
						dSpeed = System.Math.Min(dSpeed, DAT.A.VG01Max1Achs);
						break;
					case 2:
						iFreq = System.Math.Min(iFreq, DAT.A.VG01Max2Achs);
						dSpeed = System.Math.Min(dSpeed, DAT.A.VG01Max2Achs);
						break;
					case 3:
						iFreq = System.Math.Min(iFreq, DAT.A.VG01Max3Achs);
						dSpeed = System.Math.Min(dSpeed, DAT.A.VG01Max3Achs);
						break;
					default:
						iFreq = System.Math.Min(iFreq, DAT.A.VG01Max4Achs);
						dSpeed = System.Math.Min(dSpeed, DAT.A.VG01Max4Achs);
						break;
				}

				// Der Bremsfaktor
				iFreq = System.Math.Max(1, iFreq * DAT.A.BremsFaktor / 100);
				iFreq = (int)System.Math.Max(1, iMaxSteps * iFreq / dVektor);

				// Der Bremsfaktor auf <LowSpeed> gefahren
				dSpeed = (float)System.Math.Max(0.01, dSpeed * DAT.A.BremsFaktor / 100);
				// Geschwindigkeit in Steps/s am Schlitten
				dSpeed = (float)System.Math.Max(0.01, iMaxSteps * dSpeed / dVektor);

				// Die Achsen die zu fahren sind 
				// X-Achse
				iFreqMin = iFreq;
				dSpeedMin = dSpeed;
				iAnteil = 0;

				if ((MotorAchsen & 1) == 1)
				{
					// Share example: 3000 X steps with iMaxSteps 4000 give 75, so BremsXFaktor 80
					// sets no limit; an axis at 100 percent with factor 80 would cap 400 at 400 *
					// 80 / 100 = 320.
					iAnteil = (int)System.Math.Max(1, dWegX * 100 / iMaxSteps);
					// Der Bremsfaktor für X
					if (iAnteil > (DAT.A.BremsXFaktor))
					{
						iFreqMin = System.Math.Min(iFreqMin, System.Math.Max(1, iFreq * DAT.A.BremsXFaktor / iAnteil));
						dSpeedMin = (float)System.Math.Min(dSpeedMin, System.Math.Max(0.01, dSpeed * DAT.A.BremsXFaktor / iAnteil));
					}
				}
				// Y-Achse
				iAnteil = 0;
				if ((MotorAchsen & 2) == 2)
				{
					iAnteil = (int)System.Math.Max(1, dWegY * 100 / iMaxSteps);
					// Der Bremsfaktor für Y
					if (iAnteil > (DAT.A.BremsYFaktor))
					{
						iFreqMin = System.Math.Min(iFreqMin, System.Math.Max(1, iFreq * DAT.A.BremsYFaktor / iAnteil));
						dSpeedMin = (float)System.Math.Min(dSpeedMin, System.Math.Max(0.01, dSpeed * DAT.A.BremsYFaktor / iAnteil));
					}
				}
				// Z-Achse
				iAnteil = 0;
				if ((MotorAchsen & 4) == 4)
				{
					iAnteil = (int)System.Math.Max(1, dWegZ * 100 / iMaxSteps);
					// Der Bremsfaktor für Z
					if (iAnteil > DAT.A.BremsZFaktor)
					{
						iFreqMin = System.Math.Min(iFreqMin, System.Math.Max(1, iFreq * DAT.A.BremsZFaktor / iAnteil));
						dSpeedMin = (float)System.Math.Min(dSpeedMin, System.Math.Max(0.01, dSpeed * DAT.A.BremsZFaktor / iAnteil));
					}
				}
				// U-Achse
				iAnteil = 0;
				if ((MotorAchsen & 8) == 8)
				{
					iAnteil = (int)System.Math.Max(1, dWegU * 100 / iMaxSteps);
					// Der Bremsfaktor für U
					if (iAnteil > DAT.A.BremsUFaktor)
					{
						iFreqMin = System.Math.Min(iFreqMin, System.Math.Max(1, iFreq * DAT.A.BremsUFaktor / iAnteil));
						dSpeedMin = (float)System.Math.Min(dSpeedMin, System.Math.Max(0.01, dSpeed * DAT.A.BremsUFaktor / iAnteil));
					}
				}
				// C-Achse

				iAnteil = 0;
				if ((MotorAchsen & 16) == 16)
				{
					iAnteil = (int)System.Math.Max(1, dWegC * 100 / iMaxSteps);
					// Der Bremsfaktor für C
					if (iAnteil > DAT.A.BremsCFaktor)
					{
						iFreqMin = System.Math.Min(iFreqMin, System.Math.Max(1, iFreq * DAT.A.BremsCFaktor / iAnteil));
						dSpeedMin = (float)System.Math.Min(dSpeedMin, System.Math.Max(0.01, dSpeed * DAT.A.BremsCFaktor / iAnteil));
					}
				}
				// B-Achse

				iAnteil = 0;
				if ((MotorAchsen & 32) == 32)
				{
					iAnteil = (int)System.Math.Max(1, dWegB * 100 / iMaxSteps);
					// Der Bremsfaktor für B
					if (iAnteil > DAT.A.BremsBFaktor)
					{
						iFreqMin = System.Math.Min(iFreqMin, System.Math.Max(1, iFreq * DAT.A.BremsBFaktor / iAnteil));
						dSpeedMin = (float)System.Math.Min(dSpeedMin, System.Math.Max(0.01, dSpeed * DAT.A.BremsBFaktor / iAnteil));
					}
				}
				// A-Achse
				iAnteil = 0;
				if ((MotorAchsen & 64) == 64)
				{
					iAnteil = (int)System.Math.Max(1, dWegA * 100 / iMaxSteps);
					// Der Bremsfaktor für A
					if (iAnteil > DAT.A.BremsAFaktor)
					{
						iFreqMin = System.Math.Min(iFreqMin, System.Math.Max(1, iFreq * DAT.A.BremsAFaktor / iAnteil));
						dSpeedMin = (float)System.Math.Min(dSpeedMin, System.Math.Max(0.01, dSpeed * DAT.A.BremsAFaktor / iAnteil));
					}
				}
				// V-Achse
				iAnteil = 0;
				if ((MotorAchsen & 128) == 128)
				{
					iAnteil = (int)System.Math.Max(1, dWegV * 100 / iMaxSteps);
					// Der Bremsfaktor für V
					if (iAnteil > DAT.A.BremsVFaktor)
					{
						iFreqMin = System.Math.Min(iFreqMin, System.Math.Max(1, iFreq * DAT.A.BremsVFaktor / iAnteil));
						dSpeedMin = (float)System.Math.Min(dSpeedMin, System.Math.Max(0.01, dSpeed * DAT.A.BremsVFaktor / iAnteil));
					}
				}
				// Endgültige Geschwindigkeit

				iFreq = iFreqMin;
				dSpeed = dSpeedMin;

				// Die Skalierung der Frequenz
				switch (iLeitAchse)
				{
					// Am Leitachs-Motor die Frequenz errechnen 
					case 0:
					case 1:
					case 2:
						// Lead axes X, Y and Z divide by ExternFaktor * 100, and U multiplies by
						// StepFaktor. B and A choose between StepFaktorAB and the ExternFaktor
						// division. A C or V lead axis leaves the values unscaled here.
						dSkalierung = ExternFaktor[iLeitAchse] * 100;
						iFreq = (int)System.Math.Max(1, iFreq / dSkalierung);
						dSpeed = (float)System.Math.Max(0.01, dSpeed / dSkalierung);
						break;
					// U-Achse
					case 3:
						// Am Leitachs-Motor die Frequenz errechnen 
						iFreq = System.Math.Max(1, iFreq * DAT.A.StepFaktor);
						dSpeed = (float)System.Math.Max(0.01, dSpeed * DAT.A.StepFaktor);
						break;
					// A-Achse
					case 6:
						// For the two listed Kundennummer values StepFaktorAB always applies;
						// otherwise AAxisMode 0 selects the ExternFaktor division.
						if (DAT.A.Kundennummer == 25536 || DAT.A.Kundennummer == 26002)
						{
							iFreq = (int)System.Math.Max(1, iFreq * DAT.A.StepFaktorAB);
							dSpeed = (float)System.Math.Max(0.01, dSpeed * DAT.A.StepFaktorAB);
						}
						else
						{
							if (DAT.A.AAxisMode == 0)
							{
								// Am Leitachs-Motor die Frequenz errechnen 
								dSkalierung = ExternFaktor[iLeitAchse] * 100;
								iFreq = (int)System.Math.Max(1, iFreq / dSkalierung);
								dSpeed = (float)System.Math.Max(0.01, dSpeed / dSkalierung);
							}
							else
							{
								iFreq = (int)System.Math.Max(1, iFreq * DAT.A.StepFaktorAB);
								dSpeed = (float)System.Math.Max(0.01, dSpeed * DAT.A.StepFaktorAB);
							}
						}
						break;
					// B-Achse
					case 5:
						if (DAT.A.Kundennummer == 25536 || DAT.A.Kundennummer == 26002)
						{
							iFreq = (int)System.Math.Max(1, iFreq * DAT.A.StepFaktorAB);
							dSpeed = (float)System.Math.Max(0.01, dSpeed * DAT.A.StepFaktorAB);
						}
						else
						{
							if (DAT.A.BAxisMode == 0)
							{
								// Am Leitachs-Motor die Frequenz errechnen 
								dSkalierung = ExternFaktor[iLeitAchse] * 100;
								iFreq = (int)System.Math.Max(1, iFreq / dSkalierung);
								dSpeed = (float)System.Math.Max(0.01, dSpeed / dSkalierung);
							}
							else
							{
								iFreq = (int)System.Math.Max(1, iFreq * DAT.A.StepFaktorAB);
								dSpeed = (float)System.Math.Max(0.01, dSpeed * DAT.A.StepFaktorAB);
							}
						}
						break;
				}
			}

			// Startgeschwindigkeit errechnen
			else
			{
				// Start-speed path (SpeedFlag 0): the VG00 table for the axis count gives the base
				// frequency. dSpeed stays 0 on this path, and no projection through dVektor is
				// made.
				switch (iAnzahlAchsen)
				{
					case 1:
						iFreq = System.Math.Max(1, DAT.A.VG00Max1Achs);
						break;
					case 2:
						iFreq = System.Math.Max(1, DAT.A.VG00Max2Achs);
						break;
					case 3:
						iFreq = System.Math.Max(1, DAT.A.VG00Max3Achs);
						break;
					default:
						iFreq = System.Math.Max(1, DAT.A.VG00Max4Achs);
						break;
				}

				// Applies the same BremsFaktor percentage, per-axis share limits and lead-axis
				// scaling as the low-speed branch, to the frequency only.
				iFreq = System.Math.Max(1, iFreq * DAT.A.BremsFaktor / 100);

				// Die Geschwindigkeit an X
				iFreqMin = iFreq;
				// X-Achse
				iAnteil = 0;
				if ((MotorAchsen & 1) == 1)
				{
					iAnteil = (int)System.Math.Max(1, dWegX * 100 / iMaxSteps);
					// Der Bremsfaktor für X
					if (iAnteil > DAT.A.BremsXFaktor)
						iFreqMin = System.Math.Min(iFreqMin, System.Math.Max(1, iFreq * DAT.A.BremsXFaktor / iAnteil));
				}
				// Y-Achse
				iAnteil = 0;
				if ((MotorAchsen & 2) == 2)
				{
					iAnteil = (int)System.Math.Max(1, dWegY * 100 / iMaxSteps);
					// Der Bremsfaktor für Y
					if (iAnteil > DAT.A.BremsYFaktor)
						iFreqMin = System.Math.Min(iFreqMin, System.Math.Max(1, iFreq * DAT.A.BremsYFaktor / iAnteil));
				}
				// Z-Achse
				iAnteil = 0;
				if ((MotorAchsen & 4) == 4)
				{
					iAnteil = (int)System.Math.Max(1, dWegZ * 100 / iMaxSteps);
					// Der Bremsfaktor für Z
					if (iAnteil > DAT.A.BremsZFaktor)
						iFreqMin = System.Math.Min(iFreqMin, System.Math.Max(1, iFreq * DAT.A.BremsZFaktor / iAnteil));
				}
				// U-Achse
				iAnteil = 0;
				if ((MotorAchsen & 8) == 8)
				{
					iAnteil = (int)System.Math.Max(1, dWegU * 100 / iMaxSteps);
					// Der Bremsfaktor für U
					if (iAnteil > DAT.A.BremsUFaktor)
						iFreqMin = System.Math.Min(iFreqMin, System.Math.Max(1, iFreq * DAT.A.BremsUFaktor / iAnteil));
				}
				// C-Achse
				iAnteil = 0;
				if ((MotorAchsen & 16) == 16)
				{
					iAnteil = (int)System.Math.Max(1, dWegC * 100 / iMaxSteps);
					// Der Bremsfaktor für C
					if (iAnteil > DAT.A.BremsCFaktor)
						iFreqMin = System.Math.Min(iFreqMin, System.Math.Max(1, iFreq * DAT.A.BremsCFaktor / iAnteil));
				}
				// B-Achse
				iAnteil = 0;
				if ((MotorAchsen & 32) == 32)
				{
					iAnteil = (int)System.Math.Max(1, dWegB * 100 / iMaxSteps);
					// Der Bremsfaktor für B
					if (iAnteil > DAT.A.BremsBFaktor)
						iFreqMin = System.Math.Min(iFreqMin, System.Math.Max(1, iFreq * DAT.A.BremsBFaktor / iAnteil));
				}
				// A-Achse
				iAnteil = 0;
				if ((MotorAchsen & 64) == 64)
				{
					iAnteil = (int)System.Math.Max(1, dWegA * 100 / iMaxSteps);
					// Der Bremsfaktor für A
					if (iAnteil > DAT.A.BremsAFaktor)
						iFreqMin = System.Math.Min(iFreqMin, System.Math.Max(1, iFreq * DAT.A.BremsAFaktor / iAnteil));
				}
				// V-Achse
				iAnteil = 0;
				if ((MotorAchsen & 128) == 128)
				{
					iAnteil = (int)System.Math.Max(1, dWegV * 100 / iMaxSteps);
					// Der Bremsfaktor für V
					if (iAnteil > DAT.A.BremsVFaktor)
						iFreqMin = System.Math.Min(iFreqMin, System.Math.Max(1, iFreq * DAT.A.BremsVFaktor / iAnteil));
				}
				// Endgültige Geschwindigkeit
				iFreq = iFreqMin;

				// Die Frequenz des Leitachs-Motors errechnen

				switch (iLeitAchse)
				{
					// Am Leitachs-Motor die Frequenz errechnen 
					case 0:
					case 1:
					case 2:
						dSkalierung = ExternFaktor[iLeitAchse] * 100;
						iFreq = (int)System.Math.Max(1, iFreq / dSkalierung);
						break;
					// U-Achse
					case 3:
						// Am Leitachs-Motor die Frequenz errechnen 
						iFreq = System.Math.Max(1, iFreq * DAT.A.StepFaktor);
						break;
					// A-Achse
					case 6:
						if (DAT.A.Kundennummer == 25536 || DAT.A.Kundennummer == 26002)
						{
							iFreq = (int)System.Math.Max(1, iFreq * DAT.A.StepFaktorAB);
						}
						else
						{
							if (DAT.A.AAxisMode == 0)
							{
								// Am Leitachs-Motor die Frequenz errechnen 
								dSkalierung = ExternFaktor[iLeitAchse] * 100;
								iFreq = (int)System.Math.Max(1, iFreq / dSkalierung);
							}
							else
							{
								iFreq = (int)System.Math.Max(1, iFreq * DAT.A.StepFaktorAB);
							}
						}
						break;
					// B-Achse
					case 5:
						if (DAT.A.Kundennummer == 25536 || DAT.A.Kundennummer == 26002)
						{
							iFreq = (int)System.Math.Max(1, iFreq * DAT.A.StepFaktorAB);
						}
						else
						{
							if (DAT.A.BAxisMode == 0)
							{
								// Am Leitachs-Motor die Frequenz errechnen 
								dSkalierung = ExternFaktor[iLeitAchse] * 100;
								iFreq = (int)System.Math.Max(1, iFreq / dSkalierung);
							}
							else
							{
								iFreq = (int)System.Math.Max(1, iFreq * DAT.A.StepFaktorAB);
							}
						}
						break;
				}

			}

			// Frequenzgrenzen anpassen
			iFreq = (int)System.Math.Min(iFreq, (DAT.A.MaxFreq / 10));
			dSpeed = System.Math.Min(dSpeed, (DAT.A.MaxFreq / 10));

			// Zielflanke aktualisieren
			DAT.A.RealLowSpeed = dSpeed;

			// Frequenz unterhalb des Rampenstarts?
			if (iFreq <= DAT.A.KosyRampeStart * DAT.A.StepFaktor)
			{
				// At or below the ramp start (KosyRampeStart * StepFaktor) there is no ramp. With
				// ControlProps bit 0x40 set on the low-speed path, the timer comes from
				// CalcStartStopMasterTimerwertCursorSng and the three speed values stay 0.
				// Otherwise CalcSpeedWerte runs with equal start and end values, and iTimerwert is
				// then passed by ref to CalcTimerwert with iFreq.
				if ((DAT.COMD.ControlProps & 0x40) == 0x40 && SpeedFlag != 0)
				{
					CalcStartStopMasterTimerwertCursorSng(dSpeed, out iTimerwert);
				}
				else
				{
					iStartFreq = iFreq * 10;
					iEndFreq = iFreq * 10;
					CalcSpeedWerte(ref (iStartFreq), ref (iEndFreq), iMaxSteps, out (iSpeedWert1), out (iSpeedWert2), out (iSpeedWert3), out (iTimerwert));
					myOutCOM.CalcTimerwert(iFreq, ref (iTimerwert));
				}
			}
			else
			{
				// Above the ramp start the ramp runs from ten times the ramp-start frequency to
				// ten times iFreq; for a B or A lead axis the end value is capped at 53000.
				iStartFreq = DAT.A.KosyRampeStart * DAT.A.StepFaktor * 10;
				iEndFreq = (iFreq * 10);
				if (iLeitAchse == 6 || iLeitAchse == 5)
					iEndFreq = System.Math.Min(iEndFreq, 53000);
				CalcSpeedWerte(ref (iStartFreq), ref (iEndFreq), iMaxSteps, out (iSpeedWert1), out (iSpeedWert2), out (iSpeedWert3), out (iTimerwert));
				// CalcSpeedWerte takes the end value by ref, so iFreq is derived from it again; if
				// it now lies at or below the ramp start, the timer is recalculated from the new
				// iFreq.
				iFreq = iEndFreq / 10;
				if (iFreq <= DAT.A.KosyRampeStart * DAT.A.StepFaktor)
					myOutCOM.CalcTimerwert(iFreq, ref (iTimerwert));
			}

			switch (iLeitAchse)
			{
				// Die Frequenz des Leitachs-Motors errechnen
				case 0:
				case 1:
				case 2:
				case 3:
				case 5:
				case 6:
				case 7:
					// The final frequency is converted back with ExternFaktor, divided by 100 for
					// a C lead axis.
					dLeitFreq = iFreq * ExternFaktor[iLeitAchse];
					break;
				case 4:
					dLeitFreq = iFreq * ExternFaktor[iLeitAchse] / 100;
					break;
			}

			// Zeit der Geschwindigkeit
			dZeit = iMaxSteps / dLeitFreq;
			// Bahngeschwindigkeit
			fRealSpeed = (float)((double)dVektor / dZeit + 0.5);

			// Path speed example: 4000 lead steps at dLeitFreq 400 take dZeit 10, and a 5000-step
			// vector gives 5000 / 10 + 0.5 = 500.5 stored in RealLowSpeed.
			DAT.A.RealLowSpeed = fRealSpeed;

			// Nothalte an
			OnMoveKosy_ValueChanged(8);

			// Command byte 0xF4 must be answered with 0x16 before any parameters go out; if not,
			// nothing more is sent, but the brakes are still closed below.
			myOutCOM.SendByte(0xf4);
			myOutCOM.WaitCode(0x16, out (ErrorCode));

			if (ErrorCode == 0)
			{
				// Parameter order: axis mask, three speed values, timer, direction mask, then one
				// step count per axis still in MotorAchsen from X to V, so the message length
				// depends on the mask.
				myOutCOM.SendByte(MotorAchsen);
				myOutCOM.SendLong(iSpeedWert1, ref (ErrorCode));
				myOutCOM.SendInt(iSpeedWert2, ref (ErrorCode));
				myOutCOM.SendInt(iSpeedWert3, ref (ErrorCode));
				// Timerwert
				myOutCOM.SendLongInt(iTimerwert, ref (ErrorCode));
				myOutCOM.SendByte(iRichtung);
				// X-Koordinate
				if ((MotorAchsen & 1) == 1)
					myOutCOM.SendLong(iSteps[0], ref (ErrorCode));

				// Y-Koordinate
				if ((MotorAchsen & 2) == 2)
					myOutCOM.SendLong(iSteps[1], ref (ErrorCode));

				// Z-Koordinate
				if ((MotorAchsen & 4) == 4)
					myOutCOM.SendLong(iSteps[2], ref (ErrorCode));

				// U-Koordinate
				if ((MotorAchsen & 8) == 8)
					myOutCOM.SendLong(iSteps[3], ref (ErrorCode));

				// C-Koordinate
				if ((MotorAchsen & 16) == 16)
					myOutCOM.SendLong(iSteps[4], ref (ErrorCode));

				// B-Koordinate
				if ((MotorAchsen & 32) == 32)
					myOutCOM.SendLong(iSteps[5], ref (ErrorCode));

				// A-Koordinate
				if ((MotorAchsen & 64) == 64)
					myOutCOM.SendLong(iSteps[6], ref (ErrorCode));

				// V-Koordinate
				if ((MotorAchsen & 128) == 128)
					myOutCOM.SendLong(iSteps[7], ref (ErrorCode));

				// 0x06 acknowledges the whole block; only then does HandleStep run, sharing the
				// same ErrorCode.
				myOutCOM.WaitCode(0x06, out (ErrorCode));
				if (ErrorCode == 0) myOutCOM.HandleStep(ref (ErrorCode));
			}

			// Bremsen schließen
			SetzeBremsen(iBremsAchsen, false, out iRetVal);
			// The brakes close whether the transfer succeeded or failed; their result is reported
			// only when the move itself left ErrorCode at 0.
			if (ErrorCode == 0) ErrorCode = iRetVal;
		}
		#region Enums (1) 

		/// <summary>
		/// Arc direction: counterclockwise is 0, clockwise is 1.
		/// </summary>
		private enum DirArc
		{
			CCW = 0,
			CW = 1
		}

		#endregion Enums 

		#region Delegaten

		/// <summary>
		/// Handler signatures for the Move_Kosy events, each paired with the event-argument class
		/// of the matching name below.
		/// </summary>
		public delegate void MoveKosy_NothaltErrorHandler(Object sender, MoveKosy_NothaltErrorEventArgs e);

		public delegate void MoveKosy_NothaltHandler(Object sender, MoveKosy_NothaltEventArgs e);

		public delegate void MoveKosy_ShowErrorHandler(Object sender, MoveKosy_ShowErrorEventArgs e);

		public delegate void MoveKosy_ValueChangedHandler(Object sender, MoveKosy_ValueChangedEventArgs e);

		#endregion Delegaten

		#region Structs (2) 

		/// <summary>
		/// Groups a plane number, a direction flag and three XY coordinate pairs prefixed S, M and
		/// E.
		/// </summary>
		private struct ARGUMENTS
		{
			public int _Ebene;
			public int _DirFlag;
			public double _SX;
			public double _SY;
			public double _MX;
			public double _MY;
			public double _EX;
			public double _EY;
		}

		/// <summary>
		/// Value type describing one move entry: command codes, motor and direction masks, timing
		/// and index fields, step counts, feed and frequency profile and per-axis deltas.
		/// </summary>
		public struct LookAheadMoveTyp
		{
			public int Befehl;
			public int BefCode;
			public int SubCode;

			// lsMoveEcke
			public int MotorFlag;
			public int Richtung;
			public int Tp1;
			public int Tp2;
			public int Tp3;
			public int IndexStart;
			public int IndexSoll1;
			public int IndexSoll2;
			public int AnzahlBTKonstant;
			public int Schritte;
			public int SchritteB;
			public int SchritteC;
			public int SchritteD;
			public int SchritteE;

			public int FeedStart;
			public int FeedMax;
			public int FeedEnd;
			public int StartFlag;

			public int DX;
			public int DY;
			public int DZ;
			public int DU;
			public int DA;
			public int DB;

			public int FreqStart;
			public int FreqMax;
			public int FreqEnd;
		}

		#endregion Structs 
	}

	///******************************************************************************************************************
	///*  MoveKosy_ValueChangedEventArgs                                                                                ***
	///******************************************************************************************************************
	public class MoveKosy_ValueChangedEventArgs : EventArgs
	{
		/// <summary>
		/// The section value is stored boxed as object; Sections unboxes it to int, which throws
		/// InvalidCastException unless a boxed int was passed and NullReferenceException for null.
		/// </summary>
		private System.Object sections;
		public MoveKosy_ValueChangedEventArgs(System.Object sect)
		{
			this.sections = sect;
		}

		public int Sections
		{
			get
			{
				return (int)this.sections;
			}
		}
	}


	///******************************************************************************************************************
	///*  MoveKosy_NothaltEventArgs                                                                                    ***
	///******************************************************************************************************************
	public class MoveKosy_NothaltEventArgs : EventArgs
	{
		public void MoveKosy_ValueChangedEventArgs()
		{
		}

		/// <summary>
		/// Carries no data; raising the event is the whole signal.
		/// </summary>
		public MoveKosy_NothaltEventArgs()
		{
		}
	}

	///******************************************************************************************************************
	///*  MoveKosy_NothaltErrorEventArgs                                                                               ***
	///******************************************************************************************************************
	public class MoveKosy_NothaltErrorEventArgs : EventArgs
	{
		/// <summary>
		/// Carries no data beyond the event itself.
		/// </summary>
		public MoveKosy_NothaltErrorEventArgs()
		{
		}
	}

	///******************************************************************************************************************
	///*  MoveKosy_ShowErrorEventArgs                                                                                   ***
	///******************************************************************************************************************
	public class MoveKosy_ShowErrorEventArgs : EventArgs
	{
		/// <summary>
		/// Same boxing rule as MoveKosy_ValueChangedEventArgs: Error works only when a boxed int
		/// was stored.
		/// </summary>
		private System.Object error;
		public MoveKosy_ShowErrorEventArgs(System.Object err)
		{
			this.error = err;
		}

		public int Error
		{
			get
			{
				return (int)this.error;
			}
		}
	}
}
