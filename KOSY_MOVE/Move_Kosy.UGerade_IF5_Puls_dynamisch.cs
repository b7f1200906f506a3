/*
 * Turns a requested target for up to four axes (X, Y, Z, U) into a single linear move command on
 * the serial link in myOutCOM, with a speed set by the current mode. It works out each active
 * axis's target in steps, checks it against the axis range, and applies backlash compensation
 * through SpielAusgleich. It then picks the axis with the longest step distance as the leading
 * axis and derives a step frequency and timer values through CalcSpeedWerte and CalcTimerwert.
 * Finally it sends a command byte, waits for code 22 and sends the parameter block, including a
 * pulse count taken from the path length and the pulse spacing. State is shared through DAT.A
 * fields such as the target positions and steps, RealLowSpeed and SlowOffset.
 */
using System;
using System.Windows.Forms;

using STRUDAT;
using DAT;
using OUTM;
using DEV_UTILS;

namespace KOSY_MOVE
{
	public partial class Move_Kosy
	{
		//*****************************************************************************
		// UGerade_IF5_Puls_dynamisch
		//*****************************************************************************
		/// <summary>
		/// Es werden die Achsen mit einer pulsabstandsabhaengigen Geschwindigkeit versehen.
		/// </summary>
		/// <param name="ErrorCode">Error code:</param>
		public void UGerade_IF5_Puls_dynamisch(int MotorSave, int MassArt,
											   int SpeedFlag,
											   double XSave, double YSave, double ZSave, double USave,
											   int DKnummer,
											   bool ausKreiszerlegung,
											   bool pulsabstandAusDKnummer,
											   out int ErrorCode)
		{
			double LRampAbst;
			double AbstX;
			double AbstY;
			double AbstZ;
			double AbstU;
			int RWeg = 0;
			int TimerWert2 = 0;
			double SSGesamt = 0;
			double Realstep = 0;
			double PlanGeschw;
			double realvg;
			int DiffAbs = 0;
			int DiffAbs1 = 0;
			int Massart;
			int Factor;
			int FactorX;
			int FactorY;
			int FactorU;
			int Man;
			int ssz = 0;
			int ssx = 0;
			int ssu = 0;
			int true_front;
			int neg_Richt_x = 0;
			int neg_Richt_y = 0;
			int neg_Richt_z = 0;
			int neg_Richt_u = 0;
			int StartFreqCorr;
			int EndFreqCorr = 0;
			int Steps2BeginnVL = 0;
			int GeschwCorr32_h = 0;
			int GeschwCorr32_l = 0;
			double RWegBlock;
			int Blockpuls1;
			int code;
			int v;
			int tz = 0;
			int PulsTest;
			double c_pulsabst;
			int DrehWink1;
			int DrehWink2;
			int DrehWink3;
			int Geschw;
			int temp;
			double tr;

			int DiffX, DiffY, DiffZ, DiffU;
			double RealSpeed;
			int Signal;

			ErrorCode = 0;

			// SlowOffset is reset on every call; only the cursor timer path sets it to 128, and it
			// is added to the command byte just before that byte is sent.
			StartFreqCorr = 0;
			DAT.A.SlowOffset = 0;

			Blockpuls1 = 0;

			// The pulse spacing is read once here; it is later used to count how many pulses fit
			// along the path.
			c_pulsabst = DAT.A.PulsAbstandAktuell;

			// Raised once here and again after the real feed has been worked out, so listeners see
			// both states.
			OnMoveKosy_ValueChanged(8);
			// DKnummer 1–4 picks the signal byte sent near the end of the parameter block; any
			// other value sends 0.
			switch(DKnummer)
			{
				case 1:     // Start-Linear
					Signal = 0x11;
					break;
				case 2:     // Start-Rund
					Signal = 0x12;
					break;
				case 3:     // Pause-Linear
					Signal = 0x21;
					break;
				case 4:     // Pause-Rund
					Signal = 0x22;
					break;
				default:
					Signal = 0;
					break;
			}//switch(DKnummer)


			//////////////////////////////////////////
			Man = MotorSave;
			//////////////////////////////////////////

			Massart = Man;

			true_front = 0;

			// A mask with the U bit needs ControlProps bit 0x01; without it the call returns error
			// 18 before any target position is written.
			if ((Massart & 0x08) != 0)
			{
				if ((DAT.COMD.ControlProps & 0x01) == 0)
				{
					ErrorCode = 18;// new_error = MAUSPOS_DO;
					return;
				}

			}//if ( (Massart & 8) != 0  )

			DiffX = 0;
			DiffY = 0;
			DiffZ = 0;
			DiffU = 0;

			// A nonzero v selects the LowSpeed based branch with ramp and timer handling; zero
			// selects the VG00 maximum speed table.
			v = SpeedFlag;

			//Kosy-BtnBox nur zulassen, wenn der Kosy nicht im Schnelllauf fährt -> bei uns immer der Fall
			if ((DAT.COMD.ControlProps & 0x04) == 0 &&
				(DAT.COMD.ControlProps & 0x2000) == 0)
			{
				// When ControlProps bits 0x04 and 0x2000 are both clear and LowSpeed is exactly
				// 1000, a nonzero speed flag is forced to 0, so the VG00 speeds are used instead.
				if (v != 0)
				{
					if (DAT.A.LowSpeed == 1000)
					{
						v = 0;       //Schnelllauf
					}
				}
			}

			// Without a Z axis the Z bit is cleared (255 − 4 = 251), so any Z value passed in is
			// ignored.
			if (!DAT.A.MitZAchse)
			{
				Man = Man & (255 - 4);
			}

			// Relative mode adds the offset to the actual position; absolute mode adds the value
			// to the reference plus the temporary reference. Only axes whose bit is set in Man get
			// a new target.
			if (MassArt != 0) // Relativ
			{
				if ((Man & 0x01) == 0x01) DAT.A.PosSollX = DAT.A.PosIstX + XSave;
				if ((Man & 0x02) == 0x02) DAT.A.PosSollY = DAT.A.PosIstY + YSave;
				if ((Man & 0x04) == 0x04) DAT.A.PosSollZ = DAT.A.PosIstZ + ZSave;
				if ((Man & 0x08) == 0x08) DAT.A.PosSollU = DAT.A.PosIstU + USave;
			}
			else              // Absolut
			{
				if ((Man & 0x01) == 0x01)
				{
					DAT.A.PosSollX = DAT.A.TempPosRefX + DAT.A.PosRefX + XSave;
				}
				if ((Man & 0x02) == 0x02)
				{
					DAT.A.PosSollY = DAT.A.TempPosRefY + DAT.A.PosRefY + YSave;
				}
				if ((Man & 0x04) == 0x04)
				{
					DAT.A.PosSollZ = DAT.A.TempPosRefZ + DAT.A.PosRefZ + ZSave;
				}
				if ((Man & 0x08) == 0x08)
				{
					DAT.A.PosSollU = DAT.A.TempPosRefU + DAT.A.PosRefU + USave;
				}
			}

			if ((Man & 0x01) == 0x01)    //////////////  X - Achse
			{
				// Rounds by adding 0.5 and truncating: a target of 10.257 with factor 0.01 gives
				// 1025.7 + 0.5, so 1026 steps.
				DAT.A.StepsSollX = (int)(DAT.A.PosSollX / DAT.A.AchsFaktorX + 0.5);


				// The accepted range is 0 to StepsMax + 2. Outside it, this axis's bit is set in
				// ErrorCode, but checking goes on, so several failing axes combine their bits
				// before the check further down.
				if ((0 <= DAT.A.StepsSollX) && (DAT.A.StepsSollX <= (DAT.A.StepsMaxX + 2)))
				{
					DAT.A.StepsDiffX = DAT.A.StepsSollX - DAT.A.StepsIstX;
					if (DAT.A.StepsDiffX < 0)
					{
						neg_Richt_x = 1;
					}
					else
					{
						neg_Richt_x = 0;
					}

					DAT.A.StepsDiffAbsX = Math.Abs(DAT.A.StepsDiffX);

					if (DAT.A.StepsDiffAbsX == 0)
					{
						// An axis with zero distance is dropped from Man, so it is neither moved
						// nor counted when the axis group is chosen.
						Man = Man & 254;
					}

				}
				else
					ErrorCode = ErrorCode | 1;

			}
			else
			{
				DAT.A.StepsDiffAbsX = 0;
			}
			if ((Man & 0x02) == 0x02)    ///////////  Y - Achse
			{
				DAT.A.StepsSollY = (int)(DAT.A.PosSollY / DAT.A.AchsFaktorY + 0.5);

				if ((0 <= DAT.A.StepsSollY) && (DAT.A.StepsSollY <= (DAT.A.StepsMaxY + 2)))
				{
					DAT.A.StepsDiffY = DAT.A.StepsSollY - DAT.A.StepsIstY;
					if (DAT.A.StepsDiffY < 0)
					{
						neg_Richt_y = 1;
					}
					else
					{
						neg_Richt_y = 0;
					}

					DAT.A.StepsDiffAbsY = Math.Abs(DAT.A.StepsDiffY);

					if (DAT.A.StepsDiffAbsY == 0)
					{
						Man = Man & 253;
					}
				}
				else
					ErrorCode = ErrorCode | 2;

			}
			else
			{
				DAT.A.StepsDiffAbsY = 0;
			}
			if ((Man & 0x04) == 0x04) //////////////  Z - Achse
			{
				DAT.A.StepsSollZ = (int)(DAT.A.PosSollZ / DAT.A.AchsFaktorZ + 0.5);


				if ((0 <= DAT.A.StepsSollZ) && (DAT.A.StepsSollZ <= (DAT.A.StepsMaxZ + 2)))
				{
					DAT.A.StepsDiffZ = DAT.A.StepsSollZ - DAT.A.StepsIstZ;
					if (DAT.A.StepsDiffZ < 0)
					{
						neg_Richt_z = 1;
					}
					else
					{
						neg_Richt_z = 0;
					}

					DAT.A.StepsDiffAbsZ = Math.Abs(DAT.A.StepsDiffZ);

					if (DAT.A.StepsDiffAbsZ == 0)
					{
						Man = Man & 251;
					}
				}
				else
					ErrorCode = ErrorCode | 4;

			}
			else
			{
				DAT.A.StepsDiffAbsZ = 0;
			}

			if ((Man & 0x08) == 0x08) //////////////  U - Achse
			{
				DAT.A.StepsSollU = (int)(DAT.A.PosSollU / DAT.A.AchsFaktorU + 0.5);

				if ((0 <= DAT.A.StepsSollU) && (DAT.A.StepsSollU <= (DAT.A.StepsMaxU + 2)))
				{
					DAT.A.StepsDiffU = DAT.A.StepsSollU - DAT.A.StepsIstU;
					if (DAT.A.StepsDiffU < 0)
					{
						neg_Richt_u = 1;
					}
					else
					{
						neg_Richt_u = 0;
					}

					DAT.A.StepsDiffAbsU = Math.Abs(DAT.A.StepsDiffU);

					if (DAT.A.StepsDiffAbsU == 0)
					{
						Man = Man & 247;
					}
					else
					{
						// When UAxisAntriebsmotor is 0 and the U servo is marked off, the servo is
						// switched on and waited for before the move. ServoAusUAchse is cleared
						// only if switching on reported no error.
						if (DAT.A.UAxisAntriebsmotor == 0)
						{
							if (DAT.A.ServoAusUAchse != 0 && ErrorCode == 0)
							{
								myOutCOM.UServoAnAus(1, ref ErrorCode);
								if (ErrorCode == 0) DAT.A.ServoAusUAchse = 0;
								myOutCOM.WarteNachServoAn();
							}
						}//if ( DAT.A.UAxisAntriebsmotor == 0
					}
				}
				else
					ErrorCode = ErrorCode | 8;

			}
			else
				DAT.A.StepsDiffAbsU = 0;
			//  Jetzt wird nur noch ausgeführt wenn mindestens eine Achse verfahren werden soll.

			if (Man == 0)
			{
				// Every axis either was not requested or is already at its target, so nothing is
				// sent.
				return;
			}

			// Es muss berechnet werden, ob bei SPIElAUSGLEICH der längste Weg größer ist,
			// als der Weg, der von der schnellsten Achse zurückgelegt wird.
			// dabei geht der Spielausgleich ist DAT.A.StepsDiff ein. Dies berüchsichtigt
			// aber nicht die programmierbahre Beschleunigung und Maximalgeschwindigkeit der
			// einzelnen Achsen.

			RWegBlock = Math.Pow(DAT.A.AchsFaktorX * DAT.A.StepsDiffAbsX, 2);
			RWegBlock += Math.Pow(DAT.A.AchsFaktorY * DAT.A.StepsDiffAbsY, 2);
			RWegBlock += Math.Pow(DAT.A.AchsFaktorZ * DAT.A.StepsDiffAbsZ, 2);
			RWegBlock += Math.Pow(DAT.A.AchsFaktorU * DAT.A.StepsDiffAbsU, 2);

			// RWegBlock is the path length in position units: each axis's step distance times its
			// factor, squared, summed and rooted. For example, X 300 and Y 400 steps with factor
			// 0.01 give sqrt(9 + 16) = 5.
			RWegBlock = Math.Sqrt(RWegBlock);

			if (ErrorCode != 0)
			{
				// Codes 1–7 (X, Y, Z range bits) are returned unchanged; any value of 8 or more
				// gets 124 added, so a U range error 8 becomes 132 and X plus U (9) becomes 133.
				if (ErrorCode >= 8)
				{
					ErrorCode = ErrorCode + 124;   // 0x7c
				}
				return;
			}

			// These are copies of the step distances taken before SpielAusgleich runs. SSGesamt,
			// LRampAbst and the speed ratios use them, while the leading axis choice below reads
			// DAT.A again after compensation.
			AbstX = DAT.A.StepsDiffAbsX;
			AbstY = DAT.A.StepsDiffAbsY;
			AbstZ = DAT.A.StepsDiffAbsZ;
			AbstU = DAT.A.StepsDiffAbsU;
			////////////   Spielausgleich   /////////////////////
			SpielAusgleich(Man, neg_Richt_x, neg_Richt_y, neg_Richt_z, out ErrorCode);
			// Stops before any move command when compensation fails or the stop flag is set.
			if (ErrorCode != 0 || DAT.A.StopFlag)
			{
				return;
			}
			// For each axis group, the active axis with the largest distance leads: RWeg is its
			// distance, and ssx, ssz and ssu hold the others. true_front is 0 without U and 1–4
			// for U groups, and DiffAbs is the leading axis index 0–3. For example, mask 3 with X
			// 500 and Y 200 gives DiffAbs 0, RWeg 500, ssx 200 and ssz 0.
			switch (Man & 15)
			{
				case 1:
				case 2:
				case 3:
				case 4:
				case 5:
				case 6:
				case 7: 					// X, Y, Z
					true_front = 0;
					if ((DAT.A.StepsDiffAbsX >= DAT.A.StepsDiffAbsY) && (DAT.A.StepsDiffAbsX >= DAT.A.StepsDiffAbsZ))
					{
						DiffAbs = 0;
						RWeg = DAT.A.StepsDiffAbsX;
						tz = DAT.A.StepsDiffAbsX / 2;
						ssx = DAT.A.StepsDiffAbsY;
						ssz = DAT.A.StepsDiffAbsZ;

					}
					else if ((DAT.A.StepsDiffAbsY >= DAT.A.StepsDiffAbsX) && (DAT.A.StepsDiffAbsY >= DAT.A.StepsDiffAbsZ))
					{
						DiffAbs = 1;
						RWeg = DAT.A.StepsDiffAbsY;
						tz = DAT.A.StepsDiffAbsY / 2;
						ssx = DAT.A.StepsDiffAbsX;
						ssz = DAT.A.StepsDiffAbsZ;
					}
					else
					{
						DiffAbs = 2;
						RWeg = DAT.A.StepsDiffAbsZ;
						tz = DAT.A.StepsDiffAbsZ / 2;
						ssx = DAT.A.StepsDiffAbsX;
						ssz = DAT.A.StepsDiffAbsY;
					}//if ( ( A.StepsDiffAbsX >= A.StepsDiffAbsY ) && ...

					DiffAbs1 = DiffAbs;
					break;
				case 8:
				case 9:
				case 10:
				case 11: 	// X, Y  , U
					true_front = 1;
					if ((DAT.A.StepsDiffAbsX >= DAT.A.StepsDiffAbsY) && (DAT.A.StepsDiffAbsX >= DAT.A.StepsDiffAbsU))
					{
						DiffAbs = 0;
						RWeg = DAT.A.StepsDiffAbsX;
						tz = DAT.A.StepsDiffAbsX / 2;
						ssx = DAT.A.StepsDiffAbsY;
						ssz = DAT.A.StepsDiffAbsZ;
						ssu = DAT.A.StepsDiffAbsU;
					}
					else if ((DAT.A.StepsDiffAbsY >= DAT.A.StepsDiffAbsX) && (DAT.A.StepsDiffAbsY >= DAT.A.StepsDiffAbsU))
					{
						DiffAbs = 1;
						RWeg = DAT.A.StepsDiffAbsY;
						tz = DAT.A.StepsDiffAbsY / 2;
						ssx = DAT.A.StepsDiffAbsX;
						ssz = DAT.A.StepsDiffAbsZ;
						ssu = DAT.A.StepsDiffAbsU;
					}
					else
					{
						DiffAbs = 3;
						RWeg = DAT.A.StepsDiffAbsU;
						tz = DAT.A.StepsDiffAbsU / 2;
						ssx = DAT.A.StepsDiffAbsX;
						ssz = DAT.A.StepsDiffAbsY;
						// When U leads, the slots move: ssx, ssz and ssu carry X, Y and Z, unlike
						// the other branches, where ssz holds Z and ssu holds U.
						ssu = DAT.A.StepsDiffAbsZ;
					}//if ( ( A.StepsDiffAbsX >= A.StepsDiffAbsY ) && ...
					DiffAbs1 = DiffAbs;
					// DiffAbs1 keeps the plain index 0–3 for the later switches, while DiffAbs
					// carries the offset that goes into the command byte.
					DiffAbs += 28; 	// im HostCode für 4 Achsen war das auch so
					break;
				case 12:
				case 13:
					// x Z U
					true_front = 2;
					if ((DAT.A.StepsDiffAbsX >= DAT.A.StepsDiffAbsZ) && (DAT.A.StepsDiffAbsX >= DAT.A.StepsDiffAbsU))
					{
						DiffAbs = 0;
						RWeg = DAT.A.StepsDiffAbsX;
						tz = DAT.A.StepsDiffAbsX / 2;
						ssx = DAT.A.StepsDiffAbsY;
						ssz = DAT.A.StepsDiffAbsZ;
						ssu = DAT.A.StepsDiffAbsU;
					}
					else if ((DAT.A.StepsDiffAbsZ >= DAT.A.StepsDiffAbsX) && (DAT.A.StepsDiffAbsZ >= DAT.A.StepsDiffAbsU))
					{
						DiffAbs = 2;
						RWeg = DAT.A.StepsDiffAbsZ;
						tz = DAT.A.StepsDiffAbsZ / 2;
						ssx = DAT.A.StepsDiffAbsX;
						ssz = DAT.A.StepsDiffAbsY;
						ssu = DAT.A.StepsDiffAbsU;
					}
					else
					{
						DiffAbs = 3;
						RWeg = DAT.A.StepsDiffAbsU;
						tz = DAT.A.StepsDiffAbsU / 2;
						ssx = DAT.A.StepsDiffAbsX;
						ssz = DAT.A.StepsDiffAbsY;
						ssu = DAT.A.StepsDiffAbsZ;
					}//if ( ( A.StepsDiffAbsX >= A.StepsDiffAbsZ ) && ...
					DiffAbs1 = DiffAbs;
					DiffAbs += 28;
					break;
				case 14:
					// Y, Z, U
					true_front = 3;
					if ((DAT.A.StepsDiffAbsY >= DAT.A.StepsDiffAbsZ) && (DAT.A.StepsDiffAbsY >= DAT.A.StepsDiffAbsU))
					{
						DiffAbs = 1;
						RWeg = DAT.A.StepsDiffAbsY;
						tz = DAT.A.StepsDiffAbsY / 2;
						ssx = DAT.A.StepsDiffAbsX;
						ssz = DAT.A.StepsDiffAbsZ;
						ssu = DAT.A.StepsDiffAbsU;
					}
					else if ((DAT.A.StepsDiffAbsZ >= DAT.A.StepsDiffAbsY) && (DAT.A.StepsDiffAbsZ >= DAT.A.StepsDiffAbsU))
					{
						DiffAbs = 2;
						RWeg = DAT.A.StepsDiffAbsZ;
						tz = DAT.A.StepsDiffAbsZ / 2;
						ssx = DAT.A.StepsDiffAbsX;
						ssz = DAT.A.StepsDiffAbsY;
						ssu = DAT.A.StepsDiffAbsU;
					}
					else
					{
						DiffAbs = 3;
						RWeg = DAT.A.StepsDiffAbsU;
						tz = DAT.A.StepsDiffAbsU / 2;
						ssx = DAT.A.StepsDiffAbsX;
						ssz = DAT.A.StepsDiffAbsY;
						ssu = DAT.A.StepsDiffAbsZ;
					}//if ( ( A.StepsDiffAbsY >= A.StepsDiffAbsZ ) && ...
					DiffAbs1 = DiffAbs;
					DiffAbs += 28; 	// im HostCode für 4 Achsen war das auch so
					break;
				case 15: 	// x y z u
					true_front = 4;
					if ((DAT.A.StepsDiffAbsX >= DAT.A.StepsDiffAbsY) && (DAT.A.StepsDiffAbsX >= DAT.A.StepsDiffAbsZ) && (DAT.A.StepsDiffAbsX >= DAT.A.StepsDiffAbsU))
					{
						DiffAbs = 0;
						RWeg = DAT.A.StepsDiffAbsX;
						tz = DAT.A.StepsDiffAbsX / 2;
						ssx = DAT.A.StepsDiffAbsY;
						ssz = DAT.A.StepsDiffAbsZ;
						ssu = DAT.A.StepsDiffAbsU;
					}
					else if ((DAT.A.StepsDiffAbsY >= DAT.A.StepsDiffAbsX) && (DAT.A.StepsDiffAbsY >= DAT.A.StepsDiffAbsZ) && (DAT.A.StepsDiffAbsY >= DAT.A.StepsDiffAbsU))
					{
						DiffAbs = 1;
						RWeg = DAT.A.StepsDiffAbsY;
						tz = DAT.A.StepsDiffAbsY / 2;
						ssx = DAT.A.StepsDiffAbsX;
						ssz = DAT.A.StepsDiffAbsZ;
						ssu = DAT.A.StepsDiffAbsU;
					}
					else if ((DAT.A.StepsDiffAbsZ >= DAT.A.StepsDiffAbsX) && (DAT.A.StepsDiffAbsZ >= DAT.A.StepsDiffAbsY) && (DAT.A.StepsDiffAbsZ >= DAT.A.StepsDiffAbsU))
					{
						DiffAbs = 2;
						RWeg = DAT.A.StepsDiffAbsZ;
						tz = DAT.A.StepsDiffAbsZ / 2;
						ssx = DAT.A.StepsDiffAbsX;
						ssz = DAT.A.StepsDiffAbsY;
						ssu = DAT.A.StepsDiffAbsU;
					}
					else
					{
						DiffAbs = 3;
						RWeg = DAT.A.StepsDiffAbsU;
						tz = DAT.A.StepsDiffAbsU / 2;
						ssx = DAT.A.StepsDiffAbsX;
						ssz = DAT.A.StepsDiffAbsY;
						ssu = DAT.A.StepsDiffAbsZ;
					}//if ( ( A.StepsDiffAbsX >= A.StepsDiffAbsY ) && ...
					DiffAbs1 = DiffAbs;
					DiffAbs += 28;
					break;
				default:
					break;
			} //switch (Man & 15)

			// Whole pulse spacings along the path, truncated: a path of 5.0 with spacing 0.8 gives
			// 6. A path shorter than one spacing gives 1 only if the spacing exceeds the path by
			// less than three X step factors, or if the segment comes from circle decomposition;
			// otherwise it stays 0.
			PulsTest = (int)(RWegBlock / c_pulsabst);
			if (PulsTest == 0)
			{
				if ((c_pulsabst - RWegBlock < 3 * DAT.A.AchsFaktorX) || ausKreiszerlegung)
					PulsTest = 1;
			}

			// Bitmask of negative directions, X 1, Y 2, Z 4, U 8; X and Z moving negative give 5.
			// It is sent as one byte in the parameter block.
			code = 0;
			if (neg_Richt_x != 0)
			{
				code += 1;
			}
			if (neg_Richt_y != 0)
			{
				code += 2;
			}
			if (neg_Richt_z != 0)
			{
				code += 4;
			}
			if (neg_Richt_u != 0)
			{
				code += 8;
			}
			switch (DiffAbs1)
			{
				case 0:
					// SSGesamt is the leading axis distance taken before backlash compensation.
					SSGesamt = AbstX;
					break;
				case 1:
					SSGesamt = AbstY;
					break;
				case 2:
					SSGesamt = AbstZ;
					break;
				case 3:
					SSGesamt = AbstU;
					break;
			}

			DrehWink1 = DrehWinkGrad(RWeg, ssx);
			DrehWink2 = DrehWinkGrad(RWeg, ssz);
			DrehWink3 = DrehWinkGrad(RWeg, ssu);

			// LRampAbst is the step-space path length over X, Y and Z; U is included only when U
			// is the leading axis. X 300 and Y 400 give 500.
			LRampAbst = AbstX * AbstX + AbstY * AbstY + AbstZ * AbstZ;
			if (DiffAbs1 == 3)
			{
				LRampAbst += AbstU * AbstU;
			}

			LRampAbst = Math.Sqrt(LRampAbst);

			if (v != 0)
			{
				Geschw = (int)Math.Max(1, DAT.A.LowSpeed);
				RealSpeed = (float)Math.Max(0.01, DAT.A.LowSpeed);

				// The speed cap depends on how many axes move: one axis uses Max1Achs, two
				// Max2Achs, three Max3Achs, and all four fall to the default Max4Achs.
				switch (Man & 15)
				{
					case 1:
					case 2:
					case 4:
					case 8: // x, y, z, u
						Geschw = Math.Min(Geschw, DAT.A.VG01Max1Achs);
						RealSpeed = Math.Min(RealSpeed, DAT.A.VG01Max1Achs);
						break;
					case 3:
					case 5:
					case 6:
					case 9:
					case 10:
					case 12: // x, y  z, u  oder  x y,  x z,  x u,  y z,  y u,  z u

						Geschw = Math.Min(Geschw, DAT.A.VG01Max2Achs);
						RealSpeed = Math.Min(RealSpeed, DAT.A.VG01Max2Achs);
						break;
					case 7:
					case 11:
					case 13:
					case 14: // x, y  z, u  oder  x y z,  x y u,  x z u,  y z u
						Geschw = Math.Min(Geschw, DAT.A.VG01Max3Achs);
						RealSpeed = Math.Min(RealSpeed, DAT.A.VG01Max3Achs);
						break;
					default:
						Geschw = Math.Min(Geschw, DAT.A.VG01Max4Achs);
						RealSpeed = Math.Min(RealSpeed, DAT.A.VG01Max4Achs);
						break;

				}

				// Scales by BremsFaktor percent, then by SSGesamt / LRampAbst to turn path speed
				// into leading axis speed. For example, 1000 at 80 % is 800, and with SSGesamt 400
				// and LRampAbst 500 it becomes 640.
				Geschw = Math.Max(1, Geschw * DAT.A.BremsFaktor / 100);
				Geschw = (int)Math.Max(1, SSGesamt * Geschw / LRampAbst);

				RealSpeed = (float)Math.Max(0.01, RealSpeed * DAT.A.BremsFaktor / 100);
				RealSpeed = (float)Math.Max(0.01, SSGesamt * RealSpeed / LRampAbst);

				temp = Geschw;
				tr = RealSpeed;

				// Each active axis's share of the leading distance, in percent, is compared with
				// its own Brems factor. If the share is larger, a reduced speed Geschw ×
				// BremsFaktor / share is taken, and temp keeps the smallest. Z 300 of 400 gives
				// 75, and with limit 50 that is 640 × 50 / 75 = 426.
				if ( (Man & 4) != 0)
				{
					Factor = (int)Math.Max(1, AbstZ * 100 / SSGesamt);
					if ( Factor > DAT.A.BremsZFaktor)
					{
						temp = Math.Min(temp, ( Math.Max(1, Geschw * DAT.A.BremsZFaktor / Factor)));
						tr = (float)Math.Min(tr, (Math.Max(0.01, RealSpeed * DAT.A.BremsZFaktor / Factor)));
					}
				}

				if ( (Man & 8) != 0)
				{
					FactorU = (int)Math.Max(1, AbstU * 100 / SSGesamt);
					if (FactorU > DAT.A.BremsUFaktor)
					{
						temp = Math.Min(temp, (Math.Max(1, Geschw * DAT.A.BremsUFaktor / FactorU)));
						tr = (float)Math.Min(tr, (Math.Max(0.01, RealSpeed * DAT.A.BremsUFaktor / FactorU)));
					}
				}

				if ( (Man & 1) != 0)
				{
					FactorX = (int)Math.Max(1, AbstX * 100 / SSGesamt);
					if ( FactorX > DAT.A.BremsXFaktor)
					{
						temp = Math.Min(temp, ( Math.Max(1, Geschw * DAT.A.BremsXFaktor / FactorX)));
						tr = (float)Math.Min(tr, (Math.Max(0.01, RealSpeed * DAT.A.BremsXFaktor / FactorX)));
					}

				}

				if ( (Man & 2) != 0)
				{
					FactorY = (int)Math.Max(1, AbstY * 100 / SSGesamt);
					if (FactorY > DAT.A.BremsYFaktor)
					{
						temp = Math.Min(temp, ( Math.Max(1, Geschw * DAT.A.BremsYFaktor /FactorY)));
						tr = (float)Math.Min(tr, (Math.Max(0.01, RealSpeed * DAT.A.BremsYFaktor / FactorY)));
					}
				}//if

				Geschw = temp;
				RealSpeed = tr;

				// Converts to the leading axis step frequency: X, Y and Z divide by their
				// AchsFaktor_100, while U multiplies by StepFaktor.
				switch (DiffAbs1)
				{
					case 0: 	// X - Achse
						Geschw = (int)Math.Max(1, Geschw / DAT.A.AchsFaktorX_100);
						RealSpeed = (float)Math.Max(0.01, RealSpeed / DAT.A.AchsFaktorX_100);
						break;
					case 1: 	// Y - Achse
						Geschw = (int)Math.Max(1, Geschw / DAT.A.AchsFaktorY_100);
						RealSpeed = (float)Math.Max(0.01, RealSpeed / DAT.A.AchsFaktorY_100);
						break;
					case 2: 	// Z - Achse
						Geschw = (int)Math.Max(1, Geschw / DAT.A.AchsFaktorZ_100);
						RealSpeed = (float)Math.Max(0.01, RealSpeed / DAT.A.AchsFaktorZ_100);
						break;
					case 3: 	// U - Achse
						Geschw = Math.Max(1, Geschw * DAT.A.StepFaktor);
						RealSpeed = (float)Math.Max(0.01, RealSpeed * DAT.A.StepFaktor);
						break;
				}

				// Capped at MaxFreq / 10. RealLowSpeed set here is overwritten later by the
				// computed real feed.
				Geschw = (int)Math.Min(Geschw, DAT.A.MaxFreq / 10);
				RealSpeed = Math.Min(RealSpeed, (DAT.A.MaxFreq / 10));
				DAT.A.RealLowSpeed = RealSpeed;
				// At or below the ramp start there is no ramp. With ControlProps 0x40, the cursor
				// timer is used and SlowOffset becomes 128; otherwise CalcSpeedWerte gets equal
				// high and low values (×10) and CalcTimerwert then sets the timer.
				if (Geschw <= DAT.A.KosyRampeStart * DAT.A.StepFaktor)
				{
					if ((DAT.COMD.ControlProps & 0x40) == 0x40)
					{
						CalcStartStopMasterTimerwertCursorSng(RealSpeed, out TimerWert2);
						DAT.A.SlowOffset = 128;
					}
					else
					{
						GeschwCorr32_h = Geschw * 10;
						GeschwCorr32_l = Geschw * 10;
						CalcSpeedWerte(ref GeschwCorr32_h, ref GeschwCorr32_l, RWeg, out StartFreqCorr,
									   out EndFreqCorr, out Steps2BeginnVL, out TimerWert2);
						myOutCOM.CalcTimerwert(Geschw, ref TimerWert2);
					}
				}
				else
				{
					// Above the ramp start, the ramp start is passed as the high value and the
					// target as the low value. The low value may come back changed, and if the
					// result falls to the ramp start or below, the timer is recalculated for it.
					GeschwCorr32_h = DAT.A.KosyRampeStart * DAT.A.StepFaktor * 10;
					GeschwCorr32_l = Geschw * 10;
					CalcSpeedWerte(ref GeschwCorr32_h, ref GeschwCorr32_l, RWeg, out StartFreqCorr, out EndFreqCorr, out Steps2BeginnVL, out TimerWert2);
					Geschw = GeschwCorr32_l / 10;
					if (Geschw <= DAT.A.KosyRampeStart * DAT.A.StepFaktor)
					{
						myOutCOM.CalcTimerwert(Geschw, ref TimerWert2);
					}
				}

				if (true_front == 0)
				{
					if (DAT.A.DepthCorrOk)
					{
						if (DAT.A.MitZAchse)
						{
							// With depth correction and a Z axis, a group without U gets one of
							// three outcomes. If Z was not requested (low three bits below 4), the
							// Z bit is added and DiffAbs gets +42. If the request is Z alone,
							// moving positive and above the reference, it gets a separate command
							// and returns. Otherwise DiffAbs gets +3.
							if ((MotorSave & 7) < 4)
							{
								DiffAbs += 42;
								Man += 4;
							}
							else if ((MotorSave & 7) == 4)
							{
								if (neg_Richt_z == 0)
								{
									// DiffZ is still 0 here, so this compares the actual Z
									// position with the reference plus the temporary reference.
									if (DAT.A.PosIstZ + DiffZ > DAT.A.TempPosRefZ + DAT.A.PosRefZ)
									{
										Geschw = Math.Min(Geschw, DAT.A.KosyRampeStart * DAT.A.StepFaktor);
										// Separate command 0x44: the speed is capped at the ramp
										// start and sent with the bytes 0, 2, 2; after
										// acknowledgement 06 the step is handled. The method
										// returns whatever the result, so the normal parameter
										// block is not sent.
										myOutCOM.SendBef(0x44, 22, out ErrorCode, 1000);
										if (ErrorCode == 0)
										{
											myOutCOM.SendByte(Geschw);
											myOutCOM.SendByte(0);
											myOutCOM.SendByte(2);
											myOutCOM.SendByte(2);
											myOutCOM.WaitCode(06, out ErrorCode);
											if (ErrorCode == 0)
											{
												myOutCOM.HandleStep(ref ErrorCode);
											}
										}//if (ErrorCode == 0)
										return;
									}
									else
									{
										DiffAbs += 3;
									}
								}
								else
								{
									DiffAbs += 3;
								}//if (neg_Richt_z == 0)
							}
							else DiffAbs += 3;
						}//if ( A.MitZAchse )
						else DiffAbs += 3;

					}
					else DiffAbs += 3;
					// The command byte is 0x92 for groups without U and 0x8F for U groups in this
					// branch; 0x21 and 0x41 play the same role in the VG00 branch.
					myOutCOM.SendByte(0x92);                /* set call */
				}
				else
				{
					DiffAbs += 4;
					myOutCOM.SendByte(0x8F);
				}//if ( true_front == 0 )
			}
			else
			{
				// Without LowSpeed the VG00 table gives the speed by axis count. No floating point
				// speed is kept, and SlowOffset stays 0 because the cursor timer path is not
				// taken.
				switch (Man & 15)
				{
					case 1:
					case 2:
					case 4:
					case 8:
						Geschw = Math.Max(1, DAT.A.VG00Max1Achs);
						break;
					case 3:
					case 5:
					case 6:
					case 9:
					case 10:
					case 12:
						Geschw = Math.Max(1, DAT.A.VG00Max2Achs);
						break;
					case 7:
					case 11:
					case 13:
					case 14:
						Geschw = Math.Max(1, DAT.A.VG00Max3Achs);
						break;
					default:
						Geschw = Math.Max(1, DAT.A.VG00Max4Achs);
						break;
				}

				Geschw = Geschw * DAT.A.BremsFaktor / 100;
				temp = Geschw;

				if ((Man & 4)!= 0)
				{
					Factor = (int)Math.Max(1, AbstZ * 100 / SSGesamt);
					if (Factor > DAT.A.BremsZFaktor)
					{
						temp = Math.Min(temp, (Math.Max(1, Geschw * DAT.A.BremsZFaktor / Factor)));
					}
				}

				if ((Man & 8) != 0)
				{
					FactorU = (int)Math.Max(1, AbstU * 100 / SSGesamt);
					if (FactorU > DAT.A.BremsUFaktor)
					{
						temp = Math.Min(temp, Math.Max(1, Geschw * DAT.A.BremsUFaktor / FactorU));
					}
				}

				if ((Man & 1) != 0)
				{
					FactorX = (int)Math.Max(1, AbstX * 100 / SSGesamt);
					if (FactorX > DAT.A.BremsXFaktor)
					{
						temp = Math.Min(temp, Math.Max(1, Geschw * DAT.A.BremsXFaktor / FactorX));
					}
				}

				if ((Man & 2) != 0)
				{
					FactorY = (int)Math.Max(1, AbstY * 100 / SSGesamt);
					if (FactorY > DAT.A.BremsYFaktor)
					{
						temp = Math.Min(temp, Math.Max(1, Geschw * DAT.A.BremsYFaktor / FactorY));
					}
				}

				Geschw = temp;

				switch (DiffAbs1)
				{
					case 0: // X - Achse
						Geschw = (int)Math.Max(1, Geschw / DAT.A.AchsFaktorX_100);
						break;
					case 1: // Y - Achse
						Geschw = (int)Math.Max(1, Geschw / DAT.A.AchsFaktorY_100);
						break;
					case 2: // Z - Achse
						Geschw = (int)Math.Max(1, Geschw / DAT.A.AchsFaktorZ_100);
						break;
					case 3: // U - Achse
						Geschw = Math.Max(1, Geschw * DAT.A.StepFaktor);
						break;
				}

				Geschw = (int)Math.Min(Geschw, DAT.A.MaxFreq / 10);
				if (Geschw <= DAT.A.KosyRampeStart * DAT.A.StepFaktor)
				{
					GeschwCorr32_h = Geschw * 10;
					GeschwCorr32_l = Geschw * 10;
					CalcSpeedWerte(ref GeschwCorr32_h, ref GeschwCorr32_l, RWeg, out StartFreqCorr, out EndFreqCorr, out Steps2BeginnVL, out TimerWert2);
					myOutCOM.CalcTimerwert(Geschw, ref TimerWert2);
				}
				else
				{
					GeschwCorr32_h = DAT.A.KosyRampeStart * DAT.A.StepFaktor * 10;
					GeschwCorr32_l = Geschw * 10;
					CalcSpeedWerte(ref GeschwCorr32_h, ref GeschwCorr32_l, RWeg, out StartFreqCorr, out EndFreqCorr, out Steps2BeginnVL, out TimerWert2);
					Geschw = GeschwCorr32_l / 10;
					if (Geschw <= DAT.A.KosyRampeStart * DAT.A.StepFaktor)
					{
						myOutCOM.CalcTimerwert(Geschw, ref TimerWert2);
					}
				}

				// As in the other branch, DiffAbs gets +3 without U and +4 with U.
				if (true_front == 0)
				{
					DiffAbs += 3;
					myOutCOM.SendByte(0x21);                /* clear call */
				}
				else
				{
					DiffAbs += 4;
					myOutCOM.SendByte(0x41);                /* clear call */
				}
			}//if (v != 0)

			if (DAT.A.MitZAchse)
			{
				// Bit 16 marks that a Z axis is present; Man is sent as the axis byte.
				Man += 16;
			}

			// Example command bytes: X leading without U gives (0 + 3) × 3 = 9; a U group led by X
			// gives (0 + 28 + 4) × 3 = 96; the depth case led by Y gives (1 + 42) × 3 = 129.
			// SlowOffset is added after this.
			DiffAbs = DiffAbs * 3;

			// Realstep is the leading axis speed in position units. It leads to realvg = LRampAbst
			// × Realstep / SSGesamt. For example, Geschw 100 with factor 0.01 gives 1, and 500 × 1
			// / 400 = 1.25.
			switch (DiffAbs1)       // X, Y, Z
			{
				case 0:             // X

					Realstep = Geschw * DAT.A.AchsFaktorX;
					break;
				case 1:             // Y
					Realstep = Geschw * DAT.A.AchsFaktorY;
					break;
				case 2:             // Z
					Realstep = Geschw * DAT.A.AchsFaktorZ;
					break;
				case 3:             // U
					Realstep = Geschw * DAT.A.AchsFaktorU;
					break;
			}

			PlanGeschw = SSGesamt / Realstep;
			realvg = LRampAbst / PlanGeschw;

			// The real path feed is shown as text and stored in RealLowSpeed, replacing the value
			// set earlier, then listeners are notified.
			DAT.A.AnzVorschubReal = realvg.ToString();
			DAT.A.RealLowSpeed = (double)realvg;

			OnMoveKosy_ValueChanged(8);

			// The command byte was sent in one of the branches above; the parameter block follows
			// only after code 22 arrives.
			myOutCOM.WaitCode(22, out ErrorCode);

			DiffAbs += DAT.A.SlowOffset;

			if (ErrorCode == 0)
			{
				// ssu is sent only for U groups, so the block length depends on true_front. Errors
				// from the single Send calls go into ErrorCode, but WaitCode's out parameter
				// replaces it, so only the final acknowledgement decides whether HandleStep runs.
				myOutCOM.SendByte(DiffAbs);
				myOutCOM.SendByte(Man);
				myOutCOM.SendLong(StartFreqCorr, ref ErrorCode);
				myOutCOM.SendInt(EndFreqCorr, ref ErrorCode);
				myOutCOM.SendInt(Steps2BeginnVL, ref ErrorCode);
				myOutCOM.SendLongInt(TimerWert2, ref ErrorCode);
				myOutCOM.SendByte(code);
				myOutCOM.SendLong(RWeg, ref ErrorCode);
				myOutCOM.SendLong(ssx, ref ErrorCode);
				myOutCOM.SendLong(ssz, ref ErrorCode);
				if (true_front > 0)
				{
					myOutCOM.SendLong(ssu, ref ErrorCode);
				}
				myOutCOM.SendByte(Signal);
				myOutCOM.SendLong(PulsTest, ref ErrorCode);
				myOutCOM.WaitCode(06, out ErrorCode);
				if (ErrorCode == 0)
				{
					myOutCOM.HandleStep(ref ErrorCode);
				}
			}//if (ErrorCode == 0)
		}//UGerade_IF5_Puls_dynamisch()
	}//Move_Kosy
}
