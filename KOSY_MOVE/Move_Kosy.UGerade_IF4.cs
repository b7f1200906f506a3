/*
 * Plans and sends one straight-line move for up to four axes X, Y, Z and U, chosen by the bits of
 * MotorSave. Each target is turned into a step target from either the current position or the
 * reference offsets, then range-checked. Axes that need no motion are dropped, and the brakes are
 * set. The axis with the largest step count becomes the leading axis, and the other counts are
 * sent relative to it. A speed is taken from the slow-speed setting or the rapid tables, scaled to
 * the leading axis, limited by the Z and U shares, the ramp start and CalcSpeed. After code 22
 * arrives, the profile code, mask, ramp, speed, direction bits and step counts go out over
 * myOutCOM.
 */
using System;
using DEV_UTILS;
using MAGL;
using OUTM;


namespace KOSY_MOVE
{
	public partial class Move_Kosy
	{
		/// <summary>
		/// Überwachung des Koordinaten-Systems,
		/// Auf- und Abfahren von Koordinaten auf neue Ziel-Koordinaten
		/// </summary>
		/// <parameters>
		///   MotorSave: 
		///			Bit1: X-Achse
		///			Bit2: Y-Achse
		///			Bit3: Z-Achse
		///			Bit4: U-Achse
		///	MassArt:
		///			0: Abs. Masse
		///			1: Rel. Masse
		///	SpeedFlag:
		///			Eilgangs-Geschw.
		///			(0 = max. , !!!nur für schnelle Fahrten
		///			Ansonsten muss der Wert angegeben werden
		///			Max. = Nachglättungs-Wert (ext. Prozess) )
		///	XSave,YSave,ZSave,USave:
		///			Koordinatenzielwert
		///		bzw. Schrittzielwert wenn Achsengetriebefaktor = <1
		///	ErrorCode:
		///			siehe GET_ERROR.KEY
		///			!!! Wenn =-2 wird Fehler bereits angezeigt, in 
		///			diesem Fall braucht keine MessageBox beim 
		///			Programm ausgegeben werden (series execution)
		///			Wenn ben. MessageBox im handler beim HP-Door-Closed
		///			32 addieren
		///			addiert man 64 dann gibt es beim HP-Door-Closed bzw.
		///			Task abgebrochen kein Error
		///</parameters>	
		public void UGerade_IF4(int MotorSave,
								int MassArt,
								int SpeedFlag,
								double XSave,
								double YSave,
								double ZSave,
								double USave,
								out int ErrorCode)
		{
			// The step counts are also kept as doubles so the speed ratios below are computed in
			// floating point before being cut back to int.
			double csng_steigX=0;
			double csng_steigY=0;
			double csng_steigZ=0;
			double csng_steigU=0;
			double csng_steig=0;
			double csng_steigNeigQuad=0;
			int     cint_MaxVal=0;
			int     cint_MinVal=0;
			int     cint_maxAchse=0;
			int     cint_ProfilArt=0;
			int     cint_P1=0;
			int     cint_P2=0;
			int     cint_P3=0;
			int     cint_P4=0;
			int     cint_P7=0;
			int     cint_P8=0;
			int     cint_P9=0;
			int     cint_Fahrt=0;
			int     cint_Brems=0;
			int     cint_AbsZiel=0;
			int     cint_HilfeInt=0;
			int     cint_StepLang=0;
			int     cint_signX=0;
			int     cint_signY=0;
			int     cint_signZ=0;
			int     cint_signU=0;
			int		cint_Richtung=0;
			int     cint_Brems1=0;
			double cdbl_AchsFaktorZielwert=0;
			double cdbl_RealLowSpeed=0;
			double cdbl_Faktor=0;
			int		cint_Steps_Z_Ausgleich=0;

			// An early return with no axis to move leaves ErrorCode at 0, so the caller cannot
			// tell that case from a completed move.
			ErrorCode = 0;

			cint_Fahrt = 0;

			// Für Fehler = -1 , nur für alte Pogs
			DAT.A.SlowOffset = 0;

			// Prüfen ob Fenster geöffnet
			OnMoveKosy_ValueChanged(8);

			// MaxVal keeps the caller's mask for the later (MaxVal & 7) tests, while HilfeInt is
			// the working mask that loses every axis with nothing to do and is finally sent to the
			// controller.
			cint_MaxVal = MotorSave;
			cint_HilfeInt = cint_MaxVal;

			cint_ProfilArt = 0;

			// A requested U axis needs ControlProps bit 0x1. Without it the method returns 18
			// before any target or brake is touched.
			if (System.Math.Abs((cint_MaxVal & 8)) == 8)
			{ // Sollwert der U-Achse
				// Prüfen ob HP-Mode ==> kein Fehlerstop, da bei HP-Modue immer aktiv
				// kein FehlerCode !!!
				if ((DAT.COMD.ControlProps & 0x1) == 0)
				{
					ErrorCode = 18;
					return;
				}
			}


			cint_P1 = 0;
			cint_P2 = 0;
			cint_P3 = 0;
			cint_P4 = 0;

			// When neither ControlProps bit 0x4 nor bit 0x2000 is set and LowSpeed is exactly
			// 1000, a requested slow move is turned into a rapid move, so the VG00 tables are used
			// further down instead of LowSpeed.
			if (((DAT.COMD.ControlProps & 0x4) == 0) && ((DAT.COMD.ControlProps & 0x2000) == 0))
			{
				if (SpeedFlag != 0)
				{
					if (DAT.A.LowSpeed == 1000)
					{
						SpeedFlag = 0;
					}
				}
			}

			// Clearing the Z bit this early means PosSollZ is not changed and Z is never checked
			// or driven on a machine without a Z axis.
			if (!DAT.A.MitZAchse)
			{
				cint_HilfeInt = cint_HilfeInt & 0xFB; // Z-Achse löschen
			}

			// In relative mode each target is the actual position plus the given value. Only axes
			// still in the mask get a new PosSoll value.
			if (MassArt != 0)
			{ // Relative Masse
				if ((cint_HilfeInt & 1) == 1)
					DAT.A.PosSollX = DAT.A.PosIstX + XSave;
				if ((cint_HilfeInt & 2) == 2)
					DAT.A.PosSollY = DAT.A.PosIstY + YSave;
				if ((cint_HilfeInt & 4) == 4)
					DAT.A.PosSollZ = DAT.A.PosIstZ + ZSave;
				if ((cint_HilfeInt & 8) == 8)
					DAT.A.PosSollU = DAT.A.PosIstU + USave;
			}
			else
			{ // Absolute Masse
				// In absolute mode the value is measured from the sum of the temporary and the
				// fixed reference offsets of that axis.
				if ((cint_HilfeInt & 1) == 1)
					DAT.A.PosSollX = DAT.A.TempPosRefX + DAT.A.PosRefX + XSave;
				if ((cint_HilfeInt & 2) == 2)
					DAT.A.PosSollY = DAT.A.TempPosRefY + DAT.A.PosRefY + YSave;
				if ((cint_HilfeInt & 4) == 4)
					DAT.A.PosSollZ = DAT.A.TempPosRefZ + DAT.A.PosRefZ + ZSave;
				if ((cint_HilfeInt & 8) == 8)
					DAT.A.PosSollU = DAT.A.TempPosRefU + DAT.A.PosRefU + USave;
			}

			// The target is rounded to the nearest step, e.g. 12.346 / 0.01 = 1234.6, plus 0.5
			// gives 1235. Targets from 0 to StepsMax + 2 are accepted. A target outside that range
			// sets bit 1 in ErrorCode, and the other axes are still checked so every failing axis
			// is reported at once.
			if ((cint_HilfeInt & 1) == 1)
			{ // X-Achse
				DAT.A.StepsSollX = (int)(DAT.A.PosSollX / DAT.A.AchsFaktorX + 0.5);
		
				if ((0 <= DAT.A.StepsSollX) && (DAT.A.StepsSollX <= DAT.A.StepsMaxX + 2))
				{
					DAT.A.StepsDiffX = (DAT.A.StepsSollX - DAT.A.StepsIstX);
					// signX is 1 for a move toward fewer steps. It later becomes bit 1 of the
					// direction byte.
					if (DAT.A.StepsDiffX < 0) // negative Fahrt
						cint_signX = 1; // Minus
					else                    // positive Fahrt
						cint_signX = 0; // Plus

					DAT.A.StepsDiffAbsX = System.Math.Abs(DAT.A.StepsDiffX);

					// An axis already on its target leaves the mask, so it is neither braked nor
					// sent as moving.
					if (DAT.A.StepsDiffAbsX == 0)
						cint_HilfeInt = cint_HilfeInt & 0xFE;
				}
				else
				{
					ErrorCode = ErrorCode | 1;
				}
			}
			else
			{
				// An unselected axis counts as zero steps, so it never wins the leading-axis
				// choice and adds nothing to the path length.
				DAT.A.StepsDiffAbsX = 0;
			}

			// Same steps as for X, with bit 2 for the mask, the error and the direction byte.
			if ((cint_HilfeInt & 2) == 2)
			{ // Y-Achse
				DAT.A.StepsSollY = (int)(DAT.A.PosSollY / DAT.A.AchsFaktorY + 0.5);
		
				if ((0 <= DAT.A.StepsSollY) && (DAT.A.StepsSollY <= (DAT.A.StepsMaxY + 2)))
				{
					DAT.A.StepsDiffY = (DAT.A.StepsSollY - DAT.A.StepsIstY);
					if (DAT.A.StepsDiffY < 0) // negative Fahrt
						cint_signY = 1; // Minus
					else                    // positive Fahrt
						cint_signY = 0; // Plus

					DAT.A.StepsDiffAbsY = System.Math.Abs(DAT.A.StepsDiffY);
					if (DAT.A.StepsDiffAbsY == 0)
						cint_HilfeInt = cint_HilfeInt & 0xFD;
				}
				else
				{
					ErrorCode = ErrorCode | 2;
				}
			}
			else
			{
				DAT.A.StepsDiffAbsY = 0;
			}

			// Same steps as for X, with bit 4.
			if ((cint_HilfeInt & 4) == 4)
			{ // Z-Achse
				DAT.A.StepsSollZ = (int)(DAT.A.PosSollZ / DAT.A.AchsFaktorZ + 0.5);
		
				if ((0 <= DAT.A.StepsSollZ) && (DAT.A.StepsSollZ <= (DAT.A.StepsMaxZ + 2)))
				{
					DAT.A.StepsDiffZ = (DAT.A.StepsSollZ - DAT.A.StepsIstZ);
					if (DAT.A.StepsDiffZ < 0) // negative Fahrt
						cint_signZ = 1; // Minus
					else                    // positive Fahrt
						cint_signZ = 0; // Plus

					DAT.A.StepsDiffAbsZ = System.Math.Abs(DAT.A.StepsDiffZ);
					if (DAT.A.StepsDiffAbsZ == 0)
					{
						cint_HilfeInt = cint_HilfeInt & 0xFB;
					}
				}
				else
				{
					ErrorCode = ErrorCode | 4;
				}
			}
			else
			{ 
				DAT.A.StepsDiffAbsZ = 0;
			}

			// Same steps as for X, with bit 8.
			if ((cint_HilfeInt & 8) == 8)
			{ // U-Achse
				DAT.A.StepsSollU = (int)(DAT.A.PosSollU / DAT.A.AchsFaktorU + 0.5);
		
				if ((0 <= DAT.A.StepsSollU) && (DAT.A.StepsSollU <= (DAT.A.StepsMaxU + 2)))
				{
					DAT.A.StepsDiffU = (DAT.A.StepsSollU - DAT.A.StepsIstU);
					if (DAT.A.StepsDiffU < 0) // negative Fahrt
						cint_signU = 1; // Minus
					else                    // positive Fahrt
						cint_signU = 0; // Plus

					DAT.A.StepsDiffAbsU = System.Math.Abs(DAT.A.StepsDiffU);
					if (DAT.A.StepsDiffAbsU == 0)
						cint_HilfeInt = cint_HilfeInt & 0xF7;
				}
				else
				{
					ErrorCode = ErrorCode | 8;
				}
			}
			else
			{
				DAT.A.StepsDiffAbsU = 0;
			}

			// This is also reached when every selected axis is already at its target, and nothing
			// is sent in that case.
			if (cint_HilfeInt == 0)
			{ // keine Achse angewählt
				return;
			}

			// Range errors are a bit mask of the failing axes. Any code that includes U (8 or
			// more) is moved up by 124, e.g. X and U failing gives 1 | 8 = 9, returned as 133,
			// while X and Y failing stays 3.
			if (ErrorCode != 0)
			{
				if (ErrorCode >= 8)
				{
					ErrorCode = ErrorCode + 124;
				}
				return;
			}

			// Bremsen anziehen
			SetzeBremsen(cint_HilfeInt, true, out ErrorCode);

			// SetzeBremsen is called with the reduced mask and true. Its error follows the same
			// +124 rule, and the move is abandoned before anything is sent.
			if (ErrorCode != 0)
			{
				if (ErrorCode >= 8)
				{
					ErrorCode = ErrorCode + 124;
				}
				return;
			}

			// These are the absolute step counts per axis. Each one is zero for an axis not in the
			// mask.
			csng_steigX = DAT.A.StepsDiffAbsX;
			csng_steigY = DAT.A.StepsDiffAbsY;
			csng_steigZ = DAT.A.StepsDiffAbsZ;
			csng_steigU = DAT.A.StepsDiffAbsU;

			// The mask can't be 0 here. Values 1 to 7 have no U, 8 to 11 are U with X and/or Y, 12
			// and 13 are Z and U with or without X, 14 is Y, Z and U, and 15 is all four axes.
			switch (System.Math.Abs(cint_HilfeInt & 0xF))
			{
				case (3):
				case (1):
				case (2):
				case (5):
				case (7):
				case (6):
				case (4):
				{ // Achse 1 und 2, 1 oder 2
					// With no U, the leading axis is the largest of X, Y and Z. Ties go to X, then
					// Y. P1 is its count, P2 and P3 are the other two, and MinVal, half the
					// leading count, is later handed to CalcSpeed. StepLang 0 marks that P4 is not
					// sent.
					cint_StepLang = 0;
					cint_maxAchse = 0;

					if ((DAT.A.StepsDiffAbsX >= DAT.A.StepsDiffAbsY) && (DAT.A.StepsDiffAbsX >= DAT.A.StepsDiffAbsZ))
					{
						cint_P1 = DAT.A.StepsDiffAbsX;
						cint_MinVal = DAT.A.StepsDiffAbsX / 2;
						cint_P2 = DAT.A.StepsDiffAbsY;
						cint_P3 = DAT.A.StepsDiffAbsZ;
						cint_P4 = 0;
					}
					else if ((DAT.A.StepsDiffAbsY >= DAT.A.StepsDiffAbsX) && (DAT.A.StepsDiffAbsY >= DAT.A.StepsDiffAbsZ))
					{
						cint_maxAchse = 1;
						cint_P1 = DAT.A.StepsDiffAbsY;
						cint_MinVal = DAT.A.StepsDiffAbsY / 2;
						cint_P2 = DAT.A.StepsDiffAbsX;
						cint_P3 = DAT.A.StepsDiffAbsZ;
						cint_P4 = 0;
					}
					else
					{
						cint_maxAchse = 2;
						cint_P1 = DAT.A.StepsDiffAbsZ;
						cint_MinVal = DAT.A.StepsDiffAbsZ / 2;
						cint_P2 = DAT.A.StepsDiffAbsX;
						cint_P3 = DAT.A.StepsDiffAbsY;
						cint_P4 = 0;
					}
					cint_ProfilArt = cint_maxAchse;
					break;
				}

				case (9):
				case (10):
				case (8):
				case (11):
				{ // Achse 1 und 4, 2
					// Here U moves without Z, so P3 holds the zero Z count. A nonzero StepLang
					// makes the send sequence add P4, and the profile code is shifted by 28.
					cint_StepLang = 1;
					cint_maxAchse = 0;

					if ((DAT.A.StepsDiffAbsX >= DAT.A.StepsDiffAbsY) && (DAT.A.StepsDiffAbsX >= DAT.A.StepsDiffAbsU))
					{
						cint_P1 = DAT.A.StepsDiffAbsX;
						cint_MinVal = DAT.A.StepsDiffAbsX / 2;
						cint_P2 = DAT.A.StepsDiffAbsY;
						cint_P3 = DAT.A.StepsDiffAbsZ;
						cint_P4 = DAT.A.StepsDiffAbsU;
					}
					else if ((DAT.A.StepsDiffAbsY >= DAT.A.StepsDiffAbsX) && (DAT.A.StepsDiffAbsY >= DAT.A.StepsDiffAbsU))
					{
						cint_maxAchse = 1;
						cint_P1 = DAT.A.StepsDiffAbsY;
						cint_MinVal = DAT.A.StepsDiffAbsY / 2;
						cint_P2 = DAT.A.StepsDiffAbsX;
						cint_P3 = DAT.A.StepsDiffAbsZ;
						cint_P4 = DAT.A.StepsDiffAbsU;
					}
					else
					{
						cint_maxAchse = 3;
						cint_P1 = DAT.A.StepsDiffAbsU;
						cint_MinVal = DAT.A.StepsDiffAbsU / 2;
						cint_P2 = DAT.A.StepsDiffAbsX;
						cint_P3 = DAT.A.StepsDiffAbsY;
						cint_P4 = DAT.A.StepsDiffAbsZ;
					}
					cint_ProfilArt = cint_maxAchse;
					cint_ProfilArt = cint_ProfilArt + 28;
					break;
				}

				case (12):
				case (13):
				{ // Achse 3 und 4, 3 (Z-Achse mit Ausgleichsschritte zPos berücksichtigen)
					// Y is zero here, so the leading axis is chosen among X, Z and U, and P2
					// carries the zero Y count.
					cint_StepLang = 2;
					cint_maxAchse = 0;
					if ((DAT.A.StepsDiffAbsX >= DAT.A.StepsDiffAbsZ) && (DAT.A.StepsDiffAbsX >= DAT.A.StepsDiffAbsU))
					{
						cint_P1 = DAT.A.StepsDiffAbsX;
						cint_MinVal = DAT.A.StepsDiffAbsX / 2;
						cint_P2 = DAT.A.StepsDiffAbsY;
						cint_P3 = DAT.A.StepsDiffAbsZ;
						cint_P4 = DAT.A.StepsDiffAbsU;
					}
					else if ((DAT.A.StepsDiffAbsZ >= DAT.A.StepsDiffAbsX) && (DAT.A.StepsDiffAbsZ >= DAT.A.StepsDiffAbsU))
					{
						cint_maxAchse = 2;
						cint_P1 = DAT.A.StepsDiffAbsZ;
						cint_MinVal = DAT.A.StepsDiffAbsZ / 2;
						cint_P2 = DAT.A.StepsDiffAbsX;
						cint_P3 = DAT.A.StepsDiffAbsY;
						cint_P4 = DAT.A.StepsDiffAbsU;
					}
					else
					{
						cint_maxAchse = 3;
						cint_P1 = DAT.A.StepsDiffAbsU;
						cint_MinVal = DAT.A.StepsDiffAbsU / 2;
						cint_P2 = DAT.A.StepsDiffAbsX;
						cint_P3 = DAT.A.StepsDiffAbsY;
						cint_P4 = DAT.A.StepsDiffAbsZ;
					}
					cint_ProfilArt = cint_maxAchse;
					cint_ProfilArt = cint_ProfilArt + 28;
					break;
				}

				case (14):
				{ // Achse 2, 3 und 4, 4
					// X is zero here, so the comparison starts from Y. When U leads, P2 is the
					// zero X count.
					cint_StepLang = 3;
					cint_maxAchse = 0;
					if ((DAT.A.StepsDiffAbsY >= DAT.A.StepsDiffAbsZ) && (DAT.A.StepsDiffAbsY >= DAT.A.StepsDiffAbsU))
					{
						cint_maxAchse = 1;
						cint_P1 = DAT.A.StepsDiffAbsY;
						cint_MinVal = DAT.A.StepsDiffAbsY / 2;
						cint_P2 = DAT.A.StepsDiffAbsX;
						cint_P3 = DAT.A.StepsDiffAbsZ;
						cint_P4 = DAT.A.StepsDiffAbsU;
					}
					else if ((DAT.A.StepsDiffAbsZ >= DAT.A.StepsDiffAbsY) && (DAT.A.StepsDiffAbsZ >= DAT.A.StepsDiffAbsU))
					{
						cint_maxAchse = 2;
						cint_P1 = DAT.A.StepsDiffAbsZ;
						cint_MinVal = DAT.A.StepsDiffAbsZ / 2;
						cint_P2 = DAT.A.StepsDiffAbsX;
						cint_P3 = DAT.A.StepsDiffAbsY;
						cint_P4 = DAT.A.StepsDiffAbsU;
					}
					else
					{
						cint_maxAchse = 3;
						cint_P1 = DAT.A.StepsDiffAbsU;
						cint_MinVal = DAT.A.StepsDiffAbsU / 2;
						cint_P2 = DAT.A.StepsDiffAbsX;
						cint_P3 = DAT.A.StepsDiffAbsY;
						cint_P4 = DAT.A.StepsDiffAbsZ;
					}
					cint_ProfilArt = cint_maxAchse;
					cint_ProfilArt = cint_ProfilArt + 28;
					break;
				}

				case (15):
				{ // alle Achsen, 5
					// With all four axes moving, the first of X, Y, Z, U holding the maximum
					// becomes the leading axis, and the remaining three fill P2 to P4 in axis
					// order.
					cint_StepLang = 4;
					cint_maxAchse = 0;
					if ((DAT.A.StepsDiffAbsX >= DAT.A.StepsDiffAbsY) && (DAT.A.StepsDiffAbsX >= DAT.A.StepsDiffAbsZ) && (DAT.A.StepsDiffAbsX >= DAT.A.StepsDiffAbsU))
					{
						cint_P1 = DAT.A.StepsDiffAbsX;
						cint_MinVal = DAT.A.StepsDiffAbsX / 2;
						cint_P2 = DAT.A.StepsDiffAbsY;
						cint_P3 = DAT.A.StepsDiffAbsZ;
						cint_P4 = DAT.A.StepsDiffAbsU;
					}
					else if ((DAT.A.StepsDiffAbsY >= DAT.A.StepsDiffAbsX) && (DAT.A.StepsDiffAbsY >= DAT.A.StepsDiffAbsZ) && (DAT.A.StepsDiffAbsY >= DAT.A.StepsDiffAbsU))
					{
						cint_maxAchse = 1;
						cint_P1 = DAT.A.StepsDiffAbsY;
						cint_MinVal = DAT.A.StepsDiffAbsY / 2;
						cint_P2 = DAT.A.StepsDiffAbsX;
						cint_P3 = DAT.A.StepsDiffAbsZ;
						cint_P4 = DAT.A.StepsDiffAbsU;
					}
					else if ((DAT.A.StepsDiffAbsZ >= DAT.A.StepsDiffAbsX) && (DAT.A.StepsDiffAbsZ >= DAT.A.StepsDiffAbsY) && (DAT.A.StepsDiffAbsZ >= DAT.A.StepsDiffAbsU))
					{
						cint_maxAchse = 2;
						cint_P1 = DAT.A.StepsDiffAbsZ;
						cint_MinVal = DAT.A.StepsDiffAbsZ / 2;
						cint_P2 = DAT.A.StepsDiffAbsX;
						cint_P3 = DAT.A.StepsDiffAbsY;
						cint_P4 = DAT.A.StepsDiffAbsU;
					}
					else
					{
						cint_maxAchse = 3;
						cint_P1 = DAT.A.StepsDiffAbsU;
						cint_MinVal = DAT.A.StepsDiffAbsU / 2;
						cint_P2 = DAT.A.StepsDiffAbsX;
						cint_P3 = DAT.A.StepsDiffAbsY;
						cint_P4 = DAT.A.StepsDiffAbsZ;
					}
					cint_ProfilArt = cint_maxAchse;
					cint_ProfilArt = cint_ProfilArt + 28;
					break;
				}
			}

			// Fahrtrichtungen der Achsen (Bit gesetzt = Minus)
			cint_Richtung = 0;
			// Each axis moving toward fewer steps adds its bit, e.g. X and U negative gives 1 + 8
			// = 9.
			if (cint_signX != 0)
				cint_Richtung = cint_Richtung + 1;
			if (cint_signY != 0)
				cint_Richtung = cint_Richtung + 2;
			if (cint_signZ != 0)
				cint_Richtung = cint_Richtung + 4;
			if (cint_signU != 0)
				cint_Richtung = cint_Richtung + 8;
	
			// steig is the leading axis' step count. It is always positive here, because zero-step
			// axes were removed and the leader is the largest, so the divisions by steig below
			// never divide by zero.
			switch(cint_maxAchse)
			{
			case (0): // Achse X
				csng_steig = csng_steigX;
				break;

			case (1): // Achse Y
				csng_steig = csng_steigY;
				break;

			case (2): // Achse Z
				csng_steig = csng_steigZ;
				break;

			case (3): // Achse U
				csng_steig = csng_steigU;
				break;
			}

			cint_AbsZiel = DrehWinkGrad((int)cint_P1, (int)cint_P2);
			cint_P7 = cint_AbsZiel; // erhalten
			cint_AbsZiel = DrehWinkGrad((int)cint_P1, (int)cint_P3);
			cint_P8 = cint_AbsZiel; // erhalten
			cint_AbsZiel = DrehWinkGrad((int)cint_P1, (int)cint_P4);
			cint_P9 = cint_AbsZiel; // erhalten

			// This is the straight-line path length in steps over X, Y and Z, e.g. 300 and 400
			// steps give 500. U only counts when U is the leading axis, which also keeps the
			// length above zero when U moves alone.
			csng_steigNeigQuad = ((double)DAT.A.StepsDiffAbsX) * ((double)DAT.A.StepsDiffAbsX) + ((double)DAT.A.StepsDiffAbsY) * ((double)DAT.A.StepsDiffAbsY) + ((double)DAT.A.StepsDiffAbsZ) * ((double)DAT.A.StepsDiffAbsZ);
			if (cint_maxAchse == 3)
			{
				csng_steigNeigQuad = csng_steigNeigQuad + ((double)DAT.A.StepsDiffAbsU) * ((double)DAT.A.StepsDiffAbsU);
			}
			csng_steigNeigQuad = System.Math.Sqrt(csng_steigNeigQuad);
	
			// This is the slow-speed path. The speed starts from LowSpeed, while the else branch
			// starts from the rapid tables.
			if (SpeedFlag != 0)
			{
	
				// The cap depends on how many axes move. Mask 15 falls to the default and uses the
				// four-axis limit.
				cint_Fahrt = (int)System.Math.Max(1, DAT.A.LowSpeed);

				switch (System.Math.Abs(cint_HilfeInt & 0xF))
				{
					case (1):
					case (2):
					case (4):
					case (8):
					{ // Masx1Achse
						cint_Fahrt = System.Math.Min(cint_Fahrt, DAT.A.VG01Max1Achs);
						break;
					}

					case (3):
					case (5):
					case (6):
					case (9):
					case (10):
					case (12):
					{ // Masx2Achsen
						cint_Fahrt = System.Math.Min(cint_Fahrt, DAT.A.VG01Max2Achs);
						break;
					}

					case (7):
					case (11):
					case (13):
					case (14):
					{ // Masx3Achsen
						cint_Fahrt = System.Math.Min(cint_Fahrt, DAT.A.VG01Max3Achs);
						break;
					}

					default:
					{ // Masx4Achsen
						cint_Fahrt = System.Math.Min(cint_Fahrt, DAT.A.VG01Max4Achs);
						break;
					}
				}
		  
				// BremsFaktor is applied as a percentage, and the result is kept at least 1.
				cint_Fahrt = System.Math.Max(1, cint_Fahrt * DAT.A.BremsFaktor / 100);

				// This scales the path speed down to the leading axis' share, e.g. leading Y 400
				// steps on a 500-step path at 100 gives 80.
				cint_Fahrt = (int)System.Math.Max(1, (csng_steig * cint_Fahrt / csng_steigNeigQuad));

				// Brems is the Z count as a percent of the leading count. If it is above
				// BremsZFaktor, the speed is scaled by their ratio, e.g. Z 200 of 400 gives 50,
				// and with BremsZFaktor 25 a speed of 80 becomes 40.
				if ((cint_HilfeInt & 4) != 0)
				{
					cint_Brems = (int)System.Math.Max(1, (csng_steigZ * 100 / csng_steig));
					if (cint_Brems > DAT.A.BremsZFaktor)
					{
						cint_Fahrt = System.Math.Max(1, (cint_Fahrt * DAT.A.BremsZFaktor) / cint_Brems);
					}
				}

				// The same share limit for U, using BremsUFaktor.
				if ((cint_HilfeInt & 8) != 0)
				{
					cint_Brems = (int)System.Math.Max(1, (csng_steigU * 100 / csng_steig));
					if (cint_Brems > DAT.A.BremsUFaktor)
					{
						cint_Fahrt = System.Math.Max(1, (cint_Fahrt * DAT.A.BremsUFaktor) / cint_Brems);
					}
				}

				// This converts the speed into the leading axis' units. X, Y and Z divide by their
				// _100 factor, while U multiplies by StepFaktor.
				switch(cint_maxAchse)
				{
					case (0): // Achse X
					{
						cint_Fahrt = (int)System.Math.Max(1, cint_Fahrt / DAT.A.AchsFaktorX_100);
						break;
					}

					case (1): // Achse Y
					{
						cint_Fahrt = (int)System.Math.Max(1, cint_Fahrt / DAT.A.AchsFaktorY_100);
						break;
					}

					case (2): // Achse Z
					{
						cint_Fahrt = (int)System.Math.Max(1, cint_Fahrt / DAT.A.AchsFaktorZ_100);
						break;
					}

					case (3): // Achse U
					{
						cint_Fahrt = System.Math.Max(1, cint_Fahrt * DAT.A.StepFaktor);
						break;
					}
				}
		  
				// The value sent is kept within 1 to 1000.
				cint_Fahrt = System.Math.Max(1, System.Math.Min(1000, cint_Fahrt));

				// At or below KosyRampeStart the move starts at full speed with ramp code 3. Above
				// it, the move starts at KosyRampeStart with ramp code 0.
				if (cint_Fahrt <= DAT.A.KosyRampeStart)
				{
					cint_Brems = cint_Fahrt;
					// 10s-Ramp
					cint_Brems1 = 3;
				}
				else
				{
					cint_Brems = DAT.A.KosyRampeStart;
					// 0s-Ramp
					cint_Brems1 = 0;

					// Pruefen ob Beschleunigung jetzt beschrankt werden muss
					CalcSpeed(cint_Brems, ref cint_Fahrt, cint_MinVal);

					// Reduktion ?
					if (cint_Fahrt <= DAT.A.KosyRampeStart)
					{ // ja, dann 10s-Rampe fahren
						// CalcSpeed may lower the speed, using half of the leading distance. If
						// the result is no longer above the ramp start, the move switches to
						// starting at that speed with ramp code 3.
						cint_Brems = cint_Fahrt;
						cint_Brems1 = 3;
					}
				}

				// Only moves without U reach the depth-correction choices. Moves with U always use
				// profile offset 4.
				if (cint_StepLang == 0)
				{
					// Z-Achse soll die Z-Schritte wenn StepsAusgl=1 berücksichtigen
					if (DAT.A.DepthCorrOk)
					{
						if (DAT.A.MitZAchse)
						{
							// Z was not in the caller's mask. So Z is added to the mask and the
							// profile gets +42 instead of +3, which sends Z along with the move.
							if ((cint_MaxVal & 7) < 4)
							{
								cint_ProfilArt = cint_ProfilArt + 42;
								cint_HilfeInt += 4;
							}
							else
							{
								// Only Z was requested among X, Y and Z.
								if ((cint_MaxVal & 7) == 4)
								{
									if (cint_signZ == 0)
									{
										// For a non-negative Z move whose actual Z lies beyond the
										// Z reference sum, a separate command is sent instead of
										// the vector move.
										if (DAT.A.PosIstZ + cint_Steps_Z_Ausgleich > DAT.A.TempPosRefZ + DAT.A.PosRefZ)
										{
											// The speed for this command is capped at
											// KosyRampeStart times StepFaktor.
											cint_Fahrt = System.Math.Min(cint_Fahrt, DAT.A.KosyRampeStart * DAT.A.StepFaktor);
											myOutCOM.SendBef((byte)68, (byte)22, out ErrorCode, 1000);
											if (ErrorCode == 0)
											{
												// The speed byte is followed by three fixed bytes,
												// then the method waits for code 6.
												myOutCOM.SendByte(cint_Fahrt);
												myOutCOM.SendByte(0);
												myOutCOM.SendByte(2);
												myOutCOM.SendByte(2);
												myOutCOM.WaitCode(6, out ErrorCode);
												if (ErrorCode == 0)
												{
													myOutCOM.HandleStep(ref ErrorCode);
												}
											}
											// This return skips the vector send, the RealLowSpeed
											// update and the final brake handling.
											return;
										}
										// sonst normale Vektorfahrt
										cint_ProfilArt = cint_ProfilArt + 3;
									}
									else
									{ // sonst normale Vektorfahrt
										cint_ProfilArt = cint_ProfilArt + 3;
									}
								}
								else
								{ // sonst normale Vektorfahrt
									cint_ProfilArt = cint_ProfilArt + 3;
								}
							}
						}
						else
						{ // sonst normale Vektorfahrt
							cint_ProfilArt = cint_ProfilArt + 3;
						}
					}
					else
					{ // sonst normale Vektorfahrt
						cint_ProfilArt = cint_ProfilArt + 3;
					}
				
					// wegen Ramp
					cint_ProfilArt = cint_ProfilArt * 3;

					// Profile codes are (leading axis + offset) × 3, e.g. leading Y with offset 3
					// gives 12, and depth correction with leading X gives 42 × 3 = 126. This byte
					// goes out before the wait for code 22.
					myOutCOM.SendByte(33);
				}
				else
				{
					// With U, e.g. leading U gives (3 + 28 + 4) × 3 = 105, and byte 65 is sent
					// instead of 33.
					cint_ProfilArt = cint_ProfilArt + 4;

					// wegen Ramp
					cint_ProfilArt = cint_ProfilArt * 3;
	
					myOutCOM.SendByte(65);
				}
			}
			else
			{
				// The rapid path starts from the VG00 limit for the number of moving axes, and
				// each limit is kept at least 1.
				switch (System.Math.Abs(cint_HilfeInt & 0xF))
				{
					case (1):
					case (2):
					case (4):
					case (8):
					{ // Masx1Achse
						cint_Fahrt = System.Math.Max(1, DAT.A.VG00Max1Achs);
						break;
					}

					case (3):
					case (5):
					case (6):
					case (9):
					case (10):
					case (12):
					{ // Masx2Achsen
						cint_Fahrt = System.Math.Max(1, DAT.A.VG00Max2Achs);
						break;
					}

					case (7):
					case (11):
					case (13):
					case (14):
					{ // Masx3Achsen
						cint_Fahrt = System.Math.Max(1, DAT.A.VG00Max3Achs);
						break;
					}

					default:
					{ // Masx4Achsen
						cint_Fahrt = System.Math.Max(1, DAT.A.VG00Max4Achs);
						break;
					}
				}

				// Bremstest
				cint_Fahrt = cint_Fahrt * DAT.A.BremsFaktor / 100;

				// The Z and U share limits work as on the slow path, wrapped in Min so they can
				// only lower the speed.
				if ((cint_HilfeInt & 4) != 0)
				{
					cint_Brems = (int)System.Math.Max(1, (csng_steigZ * 100 / csng_steig));
					if (cint_Brems > DAT.A.BremsZFaktor)
					{
						cint_Fahrt = System.Math.Min(cint_Fahrt, System.Math.Max(1, (cint_Fahrt * DAT.A.BremsZFaktor) / cint_Brems));
					}
				}

				if ((cint_HilfeInt & 8) != 0)
				{
					cint_Brems = (int)System.Math.Max(1, (csng_steigU * 100 / csng_steig));
					if (cint_Brems > DAT.A.BremsUFaktor)
					{
						cint_Fahrt = System.Math.Min(cint_Fahrt, System.Math.Max(1, (cint_Fahrt * DAT.A.BremsUFaktor) / cint_Brems));
					}
				}
		  
				// This uses the same conversion to leading-axis units as the slow path.
				switch(cint_maxAchse)
				{
					case (0): // Achse X
					{
						cint_Fahrt = (int)System.Math.Max(1, cint_Fahrt / DAT.A.AchsFaktorX_100);
						break;
					}

					case (1): // Achse Y
					{
						cint_Fahrt = (int)System.Math.Max(1, cint_Fahrt / DAT.A.AchsFaktorY_100);
						break;
					}

					case (2): // Achse Z
					{
						cint_Fahrt = (int)System.Math.Max(1, cint_Fahrt / DAT.A.AchsFaktorZ_100);
						break;
					}

					case (3): // Achse U
					{
						cint_Fahrt = System.Math.Max(1, cint_Fahrt * DAT.A.StepFaktor);
						break;
					}
				}

				// The same clamp to 1 to 1000 and ramp choice as on the slow path.
				cint_Fahrt = System.Math.Max(1, System.Math.Min(1000, cint_Fahrt));

				if (cint_Fahrt <= DAT.A.KosyRampeStart)
				{
					cint_Brems = cint_Fahrt;
					// 10s-Ramp
					cint_Brems1 = 3;
				}
				else
				{
					cint_Brems = DAT.A.KosyRampeStart;
					// 0s-Ramp
					cint_Brems1 = 0;

					// Pruefen ob Beschleunigung jetzt beschrankt werden muss
					CalcSpeed(cint_Brems, ref cint_Fahrt, cint_MinVal);

					// Reduktion ?
					if (cint_Fahrt <= DAT.A.KosyRampeStart)
					{ // ja, dann 10s-Rampe fahren
						cint_Brems = cint_Fahrt;
						cint_Brems1 = 3;
					}
				}
			
				// The rapid path has no depth-correction case, so without U the offset is always
				// 3.
				if (cint_StepLang == 0)
				{
					cint_ProfilArt = cint_ProfilArt + 3;
					// wegen Ramp
					cint_ProfilArt = 3 * cint_ProfilArt;
					myOutCOM.SendByte(33);
				}
				else
				{
					cint_ProfilArt = cint_ProfilArt + 4;
					// wegen Ramp
					cint_ProfilArt = 3 * cint_ProfilArt;
	
					myOutCOM.SendByte(65);
				}
			}

			// Bit 16 is added only after the profile code is fixed. It travels in the mask byte
			// sent below.
			if (DAT.A.MitZAchse)
			{
				cint_HilfeInt = cint_HilfeInt + 16;
			}

			// Worked example: leading Y, speed 80 and AchsFaktorY 0.01 give 0.8. With steig 400
			// the factor is 500, and a 500-step path gives RealLowSpeed 1.0.
			switch(cint_maxAchse)
			{
				case (0): // Achse X
					cdbl_AchsFaktorZielwert = cint_Fahrt * DAT.A.AchsFaktorX;
					break;

				case (1): // Achse Y
					cdbl_AchsFaktorZielwert = cint_Fahrt * DAT.A.AchsFaktorY;
					break;

				case (2): // Achse Z
					cdbl_AchsFaktorZielwert = cint_Fahrt * DAT.A.AchsFaktorZ;
					break;

				case (3): // Achse U
					cdbl_AchsFaktorZielwert = cint_Fahrt * DAT.A.AchsFaktorU;
					break;
			}

			// in mm/sek.
			cdbl_Faktor = csng_steig / cdbl_AchsFaktorZielwert;
			cdbl_RealLowSpeed = csng_steigNeigQuad / cdbl_Faktor;

			// RealLowSpeed is stored before the event so the handler shows the value of this move.
			DAT.A.RealLowSpeed = cdbl_RealLowSpeed;

			// MostraLowSpeed anzeigen falls HP-Modus
			OnMoveKosy_ValueChanged(8);

			// Warten bis Motoren frei sind 
			myOutCOM.WaitCode(22, out ErrorCode);

			// The order of the values sent is fixed: profile, mask, ramp code, start speed, speed,
			// directions, then P1 to P3 as longs.
			if (ErrorCode == 0)
			{
				myOutCOM.SendByte(cint_ProfilArt);
				myOutCOM.SendByte(cint_HilfeInt);
				myOutCOM.SendByte(cint_Brems1);
				myOutCOM.SendInt(cint_Brems, ref ErrorCode);
				myOutCOM.SendInt(cint_Fahrt, ref ErrorCode);
				myOutCOM.SendByte(cint_Richtung);
				myOutCOM.SendLong(cint_P1, ref ErrorCode);
				myOutCOM.SendLong(cint_P2, ref ErrorCode);
				myOutCOM.SendLong(cint_P3, ref ErrorCode);
				// P4 is sent only when U is part of the move, matching StepLang above 0.
				if (cint_StepLang > 0)
				{
					myOutCOM.SendLong(cint_P4, ref ErrorCode);
				}

				// The move counts as accepted after code 6. HandleStep then follows the move and
				// may report an error through ErrorCode.
				myOutCOM.WaitCode(6, out ErrorCode);

				if (ErrorCode == 0)
				{
					myOutCOM.HandleStep(ref ErrorCode);
				}
			}

			// The brakes are released again only when U was moving, no stop was flagged and no
			// error occurred. For every other mask this method does not call SetzeBremsen with
			// false.
			if ((cint_HilfeInt & 8) != 0)
			{ // Bei U .. auch stoppen
				if ((!DAT.A.StopFlag) && (ErrorCode == 0))
				{
					// Bremsen wieder loesen
					SetzeBremsen(cint_HilfeInt, false, out ErrorCode);
				}
			}
		}
	}
}
