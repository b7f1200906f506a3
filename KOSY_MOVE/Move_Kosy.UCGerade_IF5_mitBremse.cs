using System;
using KOSY_MOVE;
using DEV_UTILS;
using global::STRUDAT;
using global::OUTM;
using global::MAGL;
using global::MISC;

namespace KOSY_MOVE
{
	public partial class Move_Kosy
	{
		/// <summary>
		/// Moves the axes selected in MotorSave (bit 1 X, 2 Y, 4 Z, 8 U, 32 C) in a straight line
		/// to the given targets, with brakes set during the move. MassArt nonzero means the targets
		/// are offsets from the current position; zero means they are offsets from the reference
		/// position. SpeedFlag nonzero takes the VG01 speed set, zero takes the VG00 set. ErrorCode
		/// stays 0 on success, including when no axis has to move.
		/// </summary>
		public void UCGerade_IF5_mitBremse(int MotorSave, int MassArt, int SpeedFlag, double XSave, double YSave, double ZSave, double USave, double CSave, out int ErrorCode)
		{
			double num = 0.0;
			double num2 = 0.0;
			double num3 = 0.0;
			double num4 = 0.0;
			double num5 = 0.0;
			double num6 = 0.0;
			double num7 = 0.0;
			double num8 = 0.0;
			double num9 = 0.0;
			double num10 = 0.0;
			int num11 = 0;
			int num12 = 0;
			int num13 = 0;
			int num14 = 0;
			int num15 = 0;
			int num16 = 0;
			int num17 = 0;
			int num18 = 0;
			int num19 = 0;
			int num20 = 0;
			int num21 = 0;
			int num22 = 0;
			int num23 = 0;
			int num24 = 0;
			int num25 = 0;
			int num26 = 0;
			int num27 = 0;
			int num28 = 0;
			int num29 = 0;
			int num30 = 0;
			int num31 = 0;
			int num32 = 0;
			int num33 = 0;
			int num34 = 0;
			int num35 = 0;
			int num36 = 0;
			int num37 = 0;
			int num38 = 0;
			int num39 = 0;
			int num40 = 0;
			int num41 = 0;
			int num42 = 0;
			int x = 0;
			int num43 = 0;
			int num44 = 0;
			int num45 = 0;
			int num46 = 0;
			int num47 = 0;
			int num48 = 0;
			int num49 = 0;
			int num50 = 0;
			int num51 = 0;
			int num52 = 0;
			int num53 = 0;
			int num54 = 0;
			int num55 = 0;
			int num56 = 0;
			int num57 = 0;
			int num58 = 0;
			int num59 = 0;
			int num60 = 0;
			int num61 = 0;
			double num62 = 0.0;
			double num63 = 0.0;
			double num64 = 0.0;
			int faktor = 0;
			int num65 = 0;
			ErrorCode = 0;
			faktor = 0;
			DAT.A.SlowOffset = 0;
			num65 = 0;
			this.OnMoveKosy_ValueChanged(8);
			num33 = MotorSave;
			num37 = num33;
			num31 = 0;
			// The U axis is only allowed when the controller reports bit 1 of ControlProps;
			// otherwise the method stops with 18 before any state changes.
			if ((num37 & 8) != 0 && (DAT.COMD.ControlProps & 1U) == 0U)
			{
				ErrorCode = 18;
				return;
			}
			num21 = 0;
			num22 = 0;
			num23 = 0;
			num24 = 0;
			num25 = 0;
			num54 = SpeedFlag;
			if (!DAT.A.MitZAchse)
			{
				// Without a Z axis, bit 4 is cleared, so a Z target passed in is ignored rather
				// than rejected.
				num37 &= 251;
			}
			if (MassArt != 0)
			{
				if ((num37 & 1) == 1)
				{
					DAT.A.PosSollX = DAT.A.PosIstX + XSave;
				}
				if ((num37 & 2) == 2)
				{
					DAT.A.PosSollY = DAT.A.PosIstY + YSave;
				}
				if ((num37 & 4) == 4)
				{
					DAT.A.PosSollZ = DAT.A.PosIstZ + ZSave;
				}
				if ((num37 & 8) == 8)
				{
					DAT.A.PosSollU = DAT.A.PosIstU + USave;
				}
				if ((num37 & 32) == 32)
				{
					DAT.A.PosSollC = DAT.A.PosIstC + CSave;
				}
			}
			else
			{
				if ((num37 & 1) == 1)
				{
					DAT.A.PosSollX = DAT.A.TempPosRefX + DAT.A.PosRefX + XSave;
				}
				if ((num37 & 2) == 2)
				{
					DAT.A.PosSollY = DAT.A.TempPosRefY + DAT.A.PosRefY + YSave;
				}
				if ((num37 & 4) == 4)
				{
					DAT.A.PosSollZ = DAT.A.TempPosRefZ + DAT.A.PosRefZ + ZSave;
				}
				if ((num37 & 8) == 8)
				{
					DAT.A.PosSollU = DAT.A.TempPosRefU + DAT.A.PosRefU + USave;
				}
				if ((num37 & 32) == 32)
				{
					DAT.A.PosSollC = DAT.A.TempPosRefC + DAT.A.PosRefC + CSave;
				}
			}
			if ((num37 & 1) == 1)
			{
				// Position is turned into steps rounded half up, e.g. 10.3 / 0.01 + 0.5 = 1030.5,
				// which becomes 1030 steps. The cast truncates toward zero, so a slightly negative
				// position still rounds to 0 and passes the range check.
				DAT.A.StepsSollX = (int)(DAT.A.PosSollX / DAT.A.AchsFaktorX + 0.5);
				// Targets up to two steps past StepsMax are still accepted. An axis out of range
				// sets its own bit in ErrorCode, and the remaining axes are still checked.
				if (0 <= DAT.A.StepsSollX && DAT.A.StepsSollX <= DAT.A.StepsMaxX + 2)
				{
					DAT.A.StepsDiffX = DAT.A.StepsSollX - DAT.A.StepsIstX;
					if (DAT.A.StepsDiffX < 0)
					{
						num16 = 1;
					}
					else
					{
						num16 = 0;
					}
					DAT.A.StepsDiffAbsX = Math.Abs(DAT.A.StepsDiffX);
					if (DAT.A.StepsDiffAbsX == 0)
					{
						// An axis already at its target is taken out of the mask, so it neither
						// counts as leading axis nor receives a brake or step count.
						num37 &= 254;
					}
				}
				else
				{
					ErrorCode |= 1;
				}
			}
			else
			{
				DAT.A.StepsDiffAbsX = 0;
			}
			if ((num37 & 2) == 2)
			{
				DAT.A.StepsSollY = (int)(DAT.A.PosSollY / DAT.A.AchsFaktorY + 0.5);
				if (0 <= DAT.A.StepsSollY && DAT.A.StepsSollY <= DAT.A.StepsMaxY + 2)
				{
					DAT.A.StepsDiffY = DAT.A.StepsSollY - DAT.A.StepsIstY;
					if (DAT.A.StepsDiffY < 0)
					{
						num17 = 1;
					}
					else
					{
						num17 = 0;
					}
					DAT.A.StepsDiffAbsY = Math.Abs(DAT.A.StepsDiffY);
					if (DAT.A.StepsDiffAbsY == 0)
					{
						num37 &= 253;
					}
				}
				else
				{
					ErrorCode |= 2;
				}
			}
			else
			{
				DAT.A.StepsDiffAbsY = 0;
			}
			if ((num37 & 4) == 4)
			{
				DAT.A.StepsSollZ = (int)(DAT.A.PosSollZ / DAT.A.AchsFaktorZ + 0.5);
				if (0 <= DAT.A.StepsSollZ && DAT.A.StepsSollZ <= DAT.A.StepsMaxZ + 2)
				{
					DAT.A.StepsDiffZ = DAT.A.StepsSollZ - DAT.A.StepsIstZ;
					if (DAT.A.StepsDiffZ < 0)
					{
						num18 = 1;
					}
					else
					{
						num18 = 0;
					}
					DAT.A.StepsDiffAbsZ = Math.Abs(DAT.A.StepsDiffZ);
					if (DAT.A.StepsDiffAbsZ == 0)
					{
						num37 &= 251;
					}
				}
				else
				{
					ErrorCode |= 4;
				}
			}
			else
			{
				DAT.A.StepsDiffAbsZ = 0;
			}
			if ((num37 & 8) == 8)
			{
				DAT.A.StepsSollU = (int)(DAT.A.PosSollU / DAT.A.AchsFaktorU + 0.5);
				if (0 <= DAT.A.StepsSollU && DAT.A.StepsSollU <= DAT.A.StepsMaxU + 2)
				{
					DAT.A.StepsDiffU = DAT.A.StepsSollU - DAT.A.StepsIstU;
					if (DAT.A.StepsDiffU < 0)
					{
						num19 = 1;
					}
					else
					{
						num19 = 0;
					}
					DAT.A.StepsDiffAbsU = Math.Abs(DAT.A.StepsDiffU);
					if (DAT.A.StepsDiffAbsU == 0)
					{
						num37 &= 247;
					}
					else if (DAT.A.UAxisAntriebsmotor == 0 && DAT.A.ServoAusUAchse != 0 && ErrorCode == 0)
					{
						myOutCOM.UServoAnAus(1, ref ErrorCode);
						if (ErrorCode == 0) DAT.A.ServoAusUAchse = 0;
						myOutCOM.WarteNachServoAn();
					}
				}
				else
				{
					ErrorCode |= 8;
				}
			}
			else
			{
				DAT.A.StepsDiffAbsU = 0;
			}
			if ((num37 & 32) == 32)
			{
				DAT.A.StepsSollC = (int)Math.Floor(DAT.A.PosSollC / DAT.A.AchsFaktorC + 0.5);
				// C may go negative down to -1048575 steps, unlike the other axes, which have 0 as
				// their floor.
				if (-1048575 <= DAT.A.StepsSollC && DAT.A.StepsSollC <= DAT.A.StepsMaxC + 2)
				{
					DAT.A.StepsDiffC = DAT.A.StepsSollC - DAT.A.StepsIstC;
					if (DAT.A.StepsDiffC < 0)
					{
						num20 = 1;
					}
					else
					{
						num20 = 0;
					}
					DAT.A.StepsDiffAbsC = Math.Abs(DAT.A.StepsDiffC);
					if (DAT.A.StepsDiffAbsC == 0)
					{
						num37 &= 223;
					}
					else if (DAT.A.CodeCAchse_ServoCAchse == 0 && DAT.A.ServoCAxisActivated != 0 && DAT.A.ServoIstAus != 0 && ErrorCode == 0)
					{
						myOutCOM.SendServoAnAus(1, ref ErrorCode);
						DAT.A.ServoIstAus = 0;
						myOutCOM.WarteNachServoAn();
					}
				}
				else
				{
					ErrorCode |= 32;
				}
			}
			else
			{
				DAT.A.StepsDiffAbsC = 0;
			}
			// Range errors are mapped to one result code: an error involving U (bit 8) without C
			// becomes 132 to 155, and any error involving C becomes 203 or higher. An error on X,
			// Y or Z alone (1 to 7) passes through unchanged.
			if (ErrorCode != 0)
			{
				if (ErrorCode >= 8 && ErrorCode <= 31)
				{
					ErrorCode += 124;
					return;
				}
				if (ErrorCode > 31)
				{
					ErrorCode += 171;
					return;
				}
			}
			else
			{
				// Every selected axis is already in place, so nothing is sent and the brakes are
				// left untouched.
				if (num37 == 0)
				{
					return;
				}
				num = (double)DAT.A.StepsDiffAbsX;
				num2 = (double)DAT.A.StepsDiffAbsY;
				num3 = (double)DAT.A.StepsDiffAbsZ;
				num4 = (double)DAT.A.StepsDiffAbsU;
				num5 = (double)DAT.A.StepsDiffAbsC;
				// Backlash compensation runs before the brakes are set and gets only the X, Y and
				// Z directions. A stop request during it ends the move with ErrorCode 0.
				this.SpielAusgleich(num37, num16, num17, num18, out ErrorCode);
				if (ErrorCode != 0 || DAT.A.StopFlag)
				{
					return;
				}
				if (ErrorCode > 0)
				{
					return;
				}
				// Brakes are set for the axes in the mask before the move; they are released at
				// the end only if no stop and no error occurred.
				this.SetzeBremsen(num37, true, out ErrorCode);
				if (ErrorCode > 0)
				{
					return;
				}
				// Picks the leading axis, the one with the most steps. num11 takes its count and
				// num12 to num15 the others, in axis order. num31 selects the command variant and
				// how many extra step counts are sent, and num50 gets the leading-axis index plus
				// 28 whenever U or C is involved. On a tie the earlier axis in X, Y, Z, U, C order
				// wins.
				switch (num37 & 47)
				{
				case 1:
				case 2:
				case 3:
				case 4:
				case 5:
				case 6:
				case 7:
					num31 = 0;
					if (DAT.A.StepsDiffAbsX >= DAT.A.StepsDiffAbsY && DAT.A.StepsDiffAbsX >= DAT.A.StepsDiffAbsZ)
					{
						num50 = 0;
						num11 = DAT.A.StepsDiffAbsX;
						num24 = DAT.A.StepsDiffAbsX / 2;
						num12 = DAT.A.StepsDiffAbsY;
						num13 = DAT.A.StepsDiffAbsZ;
					}
					else if (DAT.A.StepsDiffAbsY >= DAT.A.StepsDiffAbsX && DAT.A.StepsDiffAbsY >= DAT.A.StepsDiffAbsZ)
					{
						num50 = 1;
						num11 = DAT.A.StepsDiffAbsY;
						num24 = DAT.A.StepsDiffAbsY / 2;
						num12 = DAT.A.StepsDiffAbsX;
						num13 = DAT.A.StepsDiffAbsZ;
					}
					else
					{
						num50 = 2;
						num11 = DAT.A.StepsDiffAbsZ;
						num24 = DAT.A.StepsDiffAbsZ / 2;
						num12 = DAT.A.StepsDiffAbsX;
						num13 = DAT.A.StepsDiffAbsY;
					}
					num56 = num50;
					break;
				case 8:
				case 9:
				case 10:
				case 11:
					num31 = 1;
					if (DAT.A.StepsDiffAbsX >= DAT.A.StepsDiffAbsY && DAT.A.StepsDiffAbsX >= DAT.A.StepsDiffAbsU)
					{
						num50 = 0;
						num11 = DAT.A.StepsDiffAbsX;
						num24 = DAT.A.StepsDiffAbsX / 2;
						num12 = DAT.A.StepsDiffAbsY;
						num13 = DAT.A.StepsDiffAbsZ;
						num14 = DAT.A.StepsDiffAbsU;
					}
					else if (DAT.A.StepsDiffAbsY >= DAT.A.StepsDiffAbsX && DAT.A.StepsDiffAbsY >= DAT.A.StepsDiffAbsU)
					{
						num50 = 1;
						num11 = DAT.A.StepsDiffAbsY;
						num24 = DAT.A.StepsDiffAbsY / 2;
						num12 = DAT.A.StepsDiffAbsX;
						num13 = DAT.A.StepsDiffAbsZ;
						num14 = DAT.A.StepsDiffAbsU;
					}
					else
					{
						num50 = 3;
						num11 = DAT.A.StepsDiffAbsU;
						num24 = DAT.A.StepsDiffAbsU / 2;
						num12 = DAT.A.StepsDiffAbsX;
						num13 = DAT.A.StepsDiffAbsY;
						num14 = DAT.A.StepsDiffAbsZ;
					}
					num56 = num50;
					num50 += 28;
					break;
				case 12:
				case 13:
					num31 = 2;
					if (DAT.A.StepsDiffAbsX >= DAT.A.StepsDiffAbsZ && DAT.A.StepsDiffAbsX >= DAT.A.StepsDiffAbsU)
					{
						num50 = 0;
						num11 = DAT.A.StepsDiffAbsX;
						num24 = DAT.A.StepsDiffAbsX / 2;
						num12 = DAT.A.StepsDiffAbsY;
						num13 = DAT.A.StepsDiffAbsZ;
						num14 = DAT.A.StepsDiffAbsU;
					}
					else if (DAT.A.StepsDiffAbsZ >= DAT.A.StepsDiffAbsX && DAT.A.StepsDiffAbsZ >= DAT.A.StepsDiffAbsU)
					{
						num50 = 2;
						num11 = DAT.A.StepsDiffAbsZ;
						num24 = DAT.A.StepsDiffAbsZ / 2;
						num12 = DAT.A.StepsDiffAbsX;
						num13 = DAT.A.StepsDiffAbsY;
						num14 = DAT.A.StepsDiffAbsU;
					}
					else
					{
						num50 = 3;
						num11 = DAT.A.StepsDiffAbsU;
						num24 = DAT.A.StepsDiffAbsU / 2;
						num12 = DAT.A.StepsDiffAbsX;
						num13 = DAT.A.StepsDiffAbsY;
						num14 = DAT.A.StepsDiffAbsZ;
					}
					num56 = num50;
					num50 += 28;
					break;
				case 14:
					num31 = 3;
					if (DAT.A.StepsDiffAbsY >= DAT.A.StepsDiffAbsZ && DAT.A.StepsDiffAbsY >= DAT.A.StepsDiffAbsU)
					{
						num50 = 1;
						num11 = DAT.A.StepsDiffAbsY;
						num24 = DAT.A.StepsDiffAbsY / 2;
						num12 = DAT.A.StepsDiffAbsX;
						num13 = DAT.A.StepsDiffAbsZ;
						num14 = DAT.A.StepsDiffAbsU;
					}
					else if (DAT.A.StepsDiffAbsZ >= DAT.A.StepsDiffAbsY && DAT.A.StepsDiffAbsZ >= DAT.A.StepsDiffAbsU)
					{
						num50 = 2;
						num11 = DAT.A.StepsDiffAbsZ;
						num24 = DAT.A.StepsDiffAbsZ / 2;
						num12 = DAT.A.StepsDiffAbsX;
						num13 = DAT.A.StepsDiffAbsY;
						num14 = DAT.A.StepsDiffAbsU;
					}
					else
					{
						num50 = 3;
						num11 = DAT.A.StepsDiffAbsU;
						num24 = DAT.A.StepsDiffAbsU / 2;
						num12 = DAT.A.StepsDiffAbsX;
						num13 = DAT.A.StepsDiffAbsY;
						num14 = DAT.A.StepsDiffAbsZ;
					}
					num56 = num50;
					num50 += 28;
					break;
				case 15:
					num31 = 4;
					if (DAT.A.StepsDiffAbsX >= DAT.A.StepsDiffAbsY && DAT.A.StepsDiffAbsX >= DAT.A.StepsDiffAbsZ && DAT.A.StepsDiffAbsX >= DAT.A.StepsDiffAbsU)
					{
						num50 = 0;
						num11 = DAT.A.StepsDiffAbsX;
						num24 = DAT.A.StepsDiffAbsX / 2;
						num12 = DAT.A.StepsDiffAbsY;
						num13 = DAT.A.StepsDiffAbsZ;
						num14 = DAT.A.StepsDiffAbsU;
					}
					else if (DAT.A.StepsDiffAbsY >= DAT.A.StepsDiffAbsX && DAT.A.StepsDiffAbsY >= DAT.A.StepsDiffAbsZ && DAT.A.StepsDiffAbsY >= DAT.A.StepsDiffAbsU)
					{
						num50 = 1;
						num11 = DAT.A.StepsDiffAbsY;
						num24 = DAT.A.StepsDiffAbsY / 2;
						num12 = DAT.A.StepsDiffAbsX;
						num13 = DAT.A.StepsDiffAbsZ;
						num14 = DAT.A.StepsDiffAbsU;
					}
					else if (DAT.A.StepsDiffAbsZ >= DAT.A.StepsDiffAbsX && DAT.A.StepsDiffAbsZ >= DAT.A.StepsDiffAbsY && DAT.A.StepsDiffAbsZ >= DAT.A.StepsDiffAbsU)
					{
						num50 = 2;
						num11 = DAT.A.StepsDiffAbsZ;
						num24 = DAT.A.StepsDiffAbsZ / 2;
						num12 = DAT.A.StepsDiffAbsX;
						num13 = DAT.A.StepsDiffAbsY;
						num14 = DAT.A.StepsDiffAbsU;
					}
					else
					{
						num50 = 3;
						num11 = DAT.A.StepsDiffAbsU;
						num24 = DAT.A.StepsDiffAbsU / 2;
						num12 = DAT.A.StepsDiffAbsX;
						num13 = DAT.A.StepsDiffAbsY;
						num14 = DAT.A.StepsDiffAbsZ;
					}
					num56 = num50;
					num50 += 28;
					break;
				case 32:
				case 33:
				case 34:
				case 35:
					num31 = 5;
					if (DAT.A.StepsDiffAbsX >= DAT.A.StepsDiffAbsY && DAT.A.StepsDiffAbsX >= DAT.A.StepsDiffAbsC)
					{
						num50 = 0;
						num11 = DAT.A.StepsDiffAbsX;
						num24 = DAT.A.StepsDiffAbsX / 2;
						num12 = DAT.A.StepsDiffAbsY;
						num13 = DAT.A.StepsDiffAbsZ;
						num14 = DAT.A.StepsDiffAbsU;
						num15 = DAT.A.StepsDiffAbsC;
					}
					else if (DAT.A.StepsDiffAbsY >= DAT.A.StepsDiffAbsX && DAT.A.StepsDiffAbsY >= DAT.A.StepsDiffAbsC)
					{
						num50 = 1;
						num11 = DAT.A.StepsDiffAbsY;
						num24 = DAT.A.StepsDiffAbsY / 2;
						num12 = DAT.A.StepsDiffAbsX;
						num13 = DAT.A.StepsDiffAbsZ;
						num14 = DAT.A.StepsDiffAbsU;
						num15 = DAT.A.StepsDiffAbsC;
					}
					else
					{
						num50 = 4;
						num11 = DAT.A.StepsDiffAbsC;
						num24 = DAT.A.StepsDiffAbsC / 2;
						num12 = DAT.A.StepsDiffAbsX;
						num13 = DAT.A.StepsDiffAbsY;
						num14 = DAT.A.StepsDiffAbsZ;
						num15 = DAT.A.StepsDiffAbsU;
					}
					num56 = num50;
					num50 += 28;
					break;
				case 36:
				case 37:
					num31 = 6;
					if (DAT.A.StepsDiffAbsX >= DAT.A.StepsDiffAbsZ && DAT.A.StepsDiffAbsX >= DAT.A.StepsDiffAbsC)
					{
						num50 = 0;
						num11 = DAT.A.StepsDiffAbsX;
						num24 = DAT.A.StepsDiffAbsX / 2;
						num12 = DAT.A.StepsDiffAbsY;
						num13 = DAT.A.StepsDiffAbsZ;
						num14 = DAT.A.StepsDiffAbsU;
						num15 = DAT.A.StepsDiffAbsC;
					}
					else if (DAT.A.StepsDiffAbsZ >= DAT.A.StepsDiffAbsX && DAT.A.StepsDiffAbsZ >= DAT.A.StepsDiffAbsC)
					{
						num50 = 2;
						num11 = DAT.A.StepsDiffAbsZ;
						num24 = DAT.A.StepsDiffAbsZ / 2;
						num12 = DAT.A.StepsDiffAbsX;
						num13 = DAT.A.StepsDiffAbsY;
						num14 = DAT.A.StepsDiffAbsU;
						num15 = DAT.A.StepsDiffAbsC;
					}
					else
					{
						num50 = 4;
						num11 = DAT.A.StepsDiffAbsC;
						num24 = DAT.A.StepsDiffAbsC / 2;
						num12 = DAT.A.StepsDiffAbsX;
						num13 = DAT.A.StepsDiffAbsY;
						num14 = DAT.A.StepsDiffAbsZ;
						num15 = DAT.A.StepsDiffAbsU;
					}
					num56 = num50;
					num50 += 28;
					break;
				case 38:
				case 39:
					num31 = 7;
					if (DAT.A.StepsDiffAbsX >= DAT.A.StepsDiffAbsY && DAT.A.StepsDiffAbsX >= DAT.A.StepsDiffAbsZ && DAT.A.StepsDiffAbsX >= DAT.A.StepsDiffAbsC)
					{
						num50 = 0;
						num11 = DAT.A.StepsDiffAbsX;
						num24 = DAT.A.StepsDiffAbsX / 2;
						num12 = DAT.A.StepsDiffAbsY;
						num13 = DAT.A.StepsDiffAbsZ;
						num14 = DAT.A.StepsDiffAbsU;
						num15 = DAT.A.StepsDiffAbsC;
					}
					else if (DAT.A.StepsDiffAbsY >= DAT.A.StepsDiffAbsX && DAT.A.StepsDiffAbsY >= DAT.A.StepsDiffAbsZ && DAT.A.StepsDiffAbsY >= DAT.A.StepsDiffAbsC)
					{
						num50 = 1;
						num11 = DAT.A.StepsDiffAbsY;
						num24 = DAT.A.StepsDiffAbsY / 2;
						num12 = DAT.A.StepsDiffAbsX;
						num13 = DAT.A.StepsDiffAbsZ;
						num14 = DAT.A.StepsDiffAbsU;
						num15 = DAT.A.StepsDiffAbsC;
					}
					else if (DAT.A.StepsDiffAbsZ >= DAT.A.StepsDiffAbsX && DAT.A.StepsDiffAbsZ >= DAT.A.StepsDiffAbsY && DAT.A.StepsDiffAbsZ >= DAT.A.StepsDiffAbsC)
					{
						num50 = 2;
						num11 = DAT.A.StepsDiffAbsZ;
						num24 = DAT.A.StepsDiffAbsZ / 2;
						num12 = DAT.A.StepsDiffAbsX;
						num13 = DAT.A.StepsDiffAbsY;
						num14 = DAT.A.StepsDiffAbsU;
						num15 = DAT.A.StepsDiffAbsC;
					}
					else
					{
						num50 = 4;
						num11 = DAT.A.StepsDiffAbsC;
						num24 = DAT.A.StepsDiffAbsC / 2;
						num12 = DAT.A.StepsDiffAbsX;
						num13 = DAT.A.StepsDiffAbsY;
						num14 = DAT.A.StepsDiffAbsZ;
						num15 = DAT.A.StepsDiffAbsU;
					}
					num56 = num50;
					num50 += 28;
					break;
				case 40:
				case 41:
				case 42:
				case 43:
					num31 = 7;
					if (DAT.A.StepsDiffAbsX >= DAT.A.StepsDiffAbsY && DAT.A.StepsDiffAbsX >= DAT.A.StepsDiffAbsU && DAT.A.StepsDiffAbsX >= DAT.A.StepsDiffAbsC)
					{
						num50 = 0;
						num11 = DAT.A.StepsDiffAbsX;
						num24 = DAT.A.StepsDiffAbsX / 2;
						num12 = DAT.A.StepsDiffAbsY;
						num13 = DAT.A.StepsDiffAbsZ;
						num14 = DAT.A.StepsDiffAbsU;
						num15 = DAT.A.StepsDiffAbsC;
					}
					else if (DAT.A.StepsDiffAbsY >= DAT.A.StepsDiffAbsX && DAT.A.StepsDiffAbsY >= DAT.A.StepsDiffAbsU && DAT.A.StepsDiffAbsY >= DAT.A.StepsDiffAbsC)
					{
						num50 = 1;
						num11 = DAT.A.StepsDiffAbsY;
						num24 = DAT.A.StepsDiffAbsY / 2;
						num12 = DAT.A.StepsDiffAbsX;
						num13 = DAT.A.StepsDiffAbsZ;
						num14 = DAT.A.StepsDiffAbsU;
						num15 = DAT.A.StepsDiffAbsC;
					}
					else if (DAT.A.StepsDiffAbsU >= DAT.A.StepsDiffAbsX && DAT.A.StepsDiffAbsU >= DAT.A.StepsDiffAbsY && DAT.A.StepsDiffAbsU >= DAT.A.StepsDiffAbsC)
					{
						num50 = 3;
						num11 = DAT.A.StepsDiffAbsU;
						num24 = DAT.A.StepsDiffAbsU / 2;
						num12 = DAT.A.StepsDiffAbsX;
						num13 = DAT.A.StepsDiffAbsY;
						num14 = DAT.A.StepsDiffAbsZ;
						num15 = DAT.A.StepsDiffAbsC;
					}
					else
					{
						num50 = 4;
						num11 = DAT.A.StepsDiffAbsC;
						num24 = DAT.A.StepsDiffAbsC / 2;
						num12 = DAT.A.StepsDiffAbsX;
						num13 = DAT.A.StepsDiffAbsY;
						num14 = DAT.A.StepsDiffAbsZ;
						num15 = DAT.A.StepsDiffAbsU;
					}
					num56 = num50;
					num50 += 28;
					break;
				case 44:
				case 45:
					num31 = 8;
					if (DAT.A.StepsDiffAbsX >= DAT.A.StepsDiffAbsZ && DAT.A.StepsDiffAbsX >= DAT.A.StepsDiffAbsU && DAT.A.StepsDiffAbsX >= DAT.A.StepsDiffAbsC)
					{
						num50 = 0;
						num11 = DAT.A.StepsDiffAbsX;
						num24 = DAT.A.StepsDiffAbsX / 2;
						num12 = DAT.A.StepsDiffAbsY;
						num13 = DAT.A.StepsDiffAbsZ;
						num14 = DAT.A.StepsDiffAbsU;
						num15 = DAT.A.StepsDiffAbsC;
					}
					else if (DAT.A.StepsDiffAbsZ >= DAT.A.StepsDiffAbsX && DAT.A.StepsDiffAbsZ >= DAT.A.StepsDiffAbsU && DAT.A.StepsDiffAbsZ >= DAT.A.StepsDiffAbsC)
					{
						num50 = 2;
						num11 = DAT.A.StepsDiffAbsZ;
						num24 = DAT.A.StepsDiffAbsZ / 2;
						num12 = DAT.A.StepsDiffAbsX;
						num13 = DAT.A.StepsDiffAbsY;
						num14 = DAT.A.StepsDiffAbsU;
						num15 = DAT.A.StepsDiffAbsC;
					}
					else if (DAT.A.StepsDiffAbsU >= DAT.A.StepsDiffAbsX && DAT.A.StepsDiffAbsU >= DAT.A.StepsDiffAbsZ && DAT.A.StepsDiffAbsU >= DAT.A.StepsDiffAbsC)
					{
						num50 = 3;
						num11 = DAT.A.StepsDiffAbsU;
						num24 = DAT.A.StepsDiffAbsU / 2;
						num12 = DAT.A.StepsDiffAbsX;
						num13 = DAT.A.StepsDiffAbsY;
						num14 = DAT.A.StepsDiffAbsZ;
						num15 = DAT.A.StepsDiffAbsC;
					}
					else
					{
						num50 = 4;
						num11 = DAT.A.StepsDiffAbsC;
						num24 = DAT.A.StepsDiffAbsC / 2;
						num12 = DAT.A.StepsDiffAbsX;
						num13 = DAT.A.StepsDiffAbsY;
						num14 = DAT.A.StepsDiffAbsZ;
						num15 = DAT.A.StepsDiffAbsU;
					}
					num56 = num50;
					num50 += 28;
					break;
				case 46:
					num31 = 9;
					if (DAT.A.StepsDiffAbsY >= DAT.A.StepsDiffAbsZ && DAT.A.StepsDiffAbsY >= DAT.A.StepsDiffAbsU && DAT.A.StepsDiffAbsY >= DAT.A.StepsDiffAbsC)
					{
						num50 = 1;
						num11 = DAT.A.StepsDiffAbsY;
						num24 = DAT.A.StepsDiffAbsY / 2;
						num12 = DAT.A.StepsDiffAbsX;
						num13 = DAT.A.StepsDiffAbsZ;
						num14 = DAT.A.StepsDiffAbsU;
						num15 = DAT.A.StepsDiffAbsC;
					}
					else if (DAT.A.StepsDiffAbsZ >= DAT.A.StepsDiffAbsY && DAT.A.StepsDiffAbsZ >= DAT.A.StepsDiffAbsU && DAT.A.StepsDiffAbsZ >= DAT.A.StepsDiffAbsC)
					{
						num50 = 2;
						num11 = DAT.A.StepsDiffAbsZ;
						num24 = DAT.A.StepsDiffAbsZ / 2;
						num12 = DAT.A.StepsDiffAbsX;
						num13 = DAT.A.StepsDiffAbsY;
						num14 = DAT.A.StepsDiffAbsU;
						num15 = DAT.A.StepsDiffAbsC;
					}
					else if (DAT.A.StepsDiffAbsU >= DAT.A.StepsDiffAbsY && DAT.A.StepsDiffAbsU >= DAT.A.StepsDiffAbsZ && DAT.A.StepsDiffAbsU >= DAT.A.StepsDiffAbsC)
					{
						num50 = 3;
						num11 = DAT.A.StepsDiffAbsU;
						num24 = DAT.A.StepsDiffAbsU / 2;
						num12 = DAT.A.StepsDiffAbsX;
						num13 = DAT.A.StepsDiffAbsY;
						num14 = DAT.A.StepsDiffAbsZ;
						num15 = DAT.A.StepsDiffAbsC;
					}
					else
					{
						num50 = 4;
						num11 = DAT.A.StepsDiffAbsC;
						num24 = DAT.A.StepsDiffAbsC / 2;
						num12 = DAT.A.StepsDiffAbsX;
						num13 = DAT.A.StepsDiffAbsY;
						num14 = DAT.A.StepsDiffAbsZ;
						num15 = DAT.A.StepsDiffAbsU;
					}
					num56 = num50;
					num50 += 28;
					break;
				case 47:
					num31 = 9;
					if (DAT.A.StepsDiffAbsX >= DAT.A.StepsDiffAbsY && DAT.A.StepsDiffAbsX >= DAT.A.StepsDiffAbsZ && DAT.A.StepsDiffAbsX >= DAT.A.StepsDiffAbsU && DAT.A.StepsDiffAbsX >= DAT.A.StepsDiffAbsC)
					{
						num50 = 0;
						num11 = DAT.A.StepsDiffAbsX;
						num24 = DAT.A.StepsDiffAbsX / 2;
						num12 = DAT.A.StepsDiffAbsY;
						num13 = DAT.A.StepsDiffAbsZ;
						num14 = DAT.A.StepsDiffAbsU;
						num15 = DAT.A.StepsDiffAbsC;
					}
					else if (DAT.A.StepsDiffAbsY >= DAT.A.StepsDiffAbsX && DAT.A.StepsDiffAbsY >= DAT.A.StepsDiffAbsZ && DAT.A.StepsDiffAbsY >= DAT.A.StepsDiffAbsU && DAT.A.StepsDiffAbsY >= DAT.A.StepsDiffAbsC)
					{
						num50 = 1;
						num11 = DAT.A.StepsDiffAbsY;
						num24 = DAT.A.StepsDiffAbsY / 2;
						num12 = DAT.A.StepsDiffAbsX;
						num13 = DAT.A.StepsDiffAbsZ;
						num14 = DAT.A.StepsDiffAbsU;
						num15 = DAT.A.StepsDiffAbsC;
					}
					else if (DAT.A.StepsDiffAbsZ >= DAT.A.StepsDiffAbsX && DAT.A.StepsDiffAbsZ >= DAT.A.StepsDiffAbsY && DAT.A.StepsDiffAbsZ >= DAT.A.StepsDiffAbsU && DAT.A.StepsDiffAbsZ >= DAT.A.StepsDiffAbsC)
					{
						num50 = 2;
						num11 = DAT.A.StepsDiffAbsZ;
						num24 = DAT.A.StepsDiffAbsZ / 2;
						num12 = DAT.A.StepsDiffAbsX;
						num13 = DAT.A.StepsDiffAbsY;
						num14 = DAT.A.StepsDiffAbsU;
						num15 = DAT.A.StepsDiffAbsC;
					}
					else if (DAT.A.StepsDiffAbsU >= DAT.A.StepsDiffAbsX && DAT.A.StepsDiffAbsU >= DAT.A.StepsDiffAbsY && DAT.A.StepsDiffAbsU >= DAT.A.StepsDiffAbsZ && DAT.A.StepsDiffAbsU >= DAT.A.StepsDiffAbsC)
					{
						num50 = 3;
						num11 = DAT.A.StepsDiffAbsU;
						num24 = DAT.A.StepsDiffAbsU / 2;
						num12 = DAT.A.StepsDiffAbsX;
						num13 = DAT.A.StepsDiffAbsY;
						num14 = DAT.A.StepsDiffAbsZ;
						num15 = DAT.A.StepsDiffAbsC;
					}
					else
					{
						num50 = 4;
						num11 = DAT.A.StepsDiffAbsC;
						num24 = DAT.A.StepsDiffAbsC / 2;
						num12 = DAT.A.StepsDiffAbsX;
						num13 = DAT.A.StepsDiffAbsY;
						num14 = DAT.A.StepsDiffAbsZ;
						num15 = DAT.A.StepsDiffAbsU;
					}
					num56 = num50;
					num50 += 28;
					break;
				}
				// Direction bits use the same layout as the axis mask but with C at 16: bit 1 X, 2
				// Y, 4 Z, 8 U, 16 C. A set bit means the axis moves toward fewer steps.
				num53 = 0;
				if (num16 != 0)
				{
					num53++;
				}
				if (num17 != 0)
				{
					num53 += 2;
				}
				if (num18 != 0)
				{
					num53 += 4;
				}
				if (num19 != 0)
				{
					num53 += 8;
				}
				if (num20 != 0)
				{
					num53 += 16;
				}
				switch (num56)
				{
				case 0:
					num7 = num;
					break;
				case 1:
					num7 = num2;
					break;
				case 2:
					num7 = num3;
					break;
				case 3:
					num7 = num4;
					break;
				case 4:
					num7 = num5;
					break;
				}
				// The DrehWinkGrad results are not sent to the controller.
				num40 = DrehWinkGrad(num11, num12);
				num41 = DrehWinkGrad(num11, num13);
				num43 = DrehWinkGrad(num11, num14);
				num45 = DrehWinkGrad(num11, num15);
				// Path length in steps. U and C are added only when that axis leads, e.g. X 300, Y
				// 400 gives sqrt(90000+160000) = 500.
				num8 = num * num + num2 * num2 + num3 * num3;
				if (num56 == 3)
				{
					num8 += num4 * num4;
				}
				if (num56 == 4)
				{
					num8 += num5 * num5;
				}
				num8 = Math.Sqrt(num8);
				if (num54 != 0)
				{
					// The integer speed num46 and the fractional speed num62 are computed side by
					// side. The fractional one has a floor of 0.01 and feeds the start/stop timer
					// on controllers that report bit 64.
					num46 = (int)Math.Max(1.0, (double)DAT.A.LowSpeed);
					num62 = (double)((float)Math.Max(0.01, DAT.A.LowSpeed));
					switch (num37 & 47)
					{
					case 1:
					case 2:
					case 4:
					case 8:
					case 32:
						num46 = Math.Min(num46, DAT.A.VG01Max1Achs);
						num62 = Math.Min(num62, (double)DAT.A.VG01Max1Achs);
						break;
					case 3:
					case 5:
					case 6:
					case 9:
					case 10:
					case 12:
					case 33:
					case 34:
					case 36:
					case 40:
						num46 = Math.Min(num46, DAT.A.VG01Max2Achs);
						num62 = Math.Min(num62, (double)DAT.A.VG01Max2Achs);
						break;
					case 7:
					case 11:
					case 13:
					case 14:
					case 35:
					case 37:
					case 38:
					case 41:
					case 42:
					case 44:
						num46 = Math.Min(num46, DAT.A.VG01Max3Achs);
						num62 = Math.Min(num62, (double)DAT.A.VG01Max3Achs);
						break;
					default:
						num46 = Math.Min(num46, DAT.A.VG01Max4Achs);
						num62 = Math.Min(num62, (double)DAT.A.VG01Max4Achs);
						break;
					}
					// BremsFaktor is a percentage that lowers the speed while brakes are set.
					// Scaling by lead / path turns the path speed into the speed of the leading
					// axis, e.g. 1000 * 500 / 500 stays 1000, and with a lead of 400 on a path of
					// 500 it becomes 800.
					num46 = Math.Max(1, num46 * DAT.A.BremsFaktor / 100);
					num46 = (int)Math.Max(1.0, num7 * num46 / num8);
					num62 = (double)((float)Math.Max(0.01, num62 * DAT.A.BremsFaktor / 100.0));
					num62 = (double)((float)Math.Max(0.01, num7 * num62 / num8));
					num60 = num46;
					num63 = num62;
					if ((num37 & 4) != 0)
					{
						// Each axis's share of the leading axis is worked out in percent. If the
						// share exceeds that axis's brake limit, the speed is cut in proportion.
						// For example, a share of 80 with BremsZFaktor 40 halves the speed. Each
						// cut is compared against the uncut value, so only the strongest limit
						// applies.
						num30 = (int)Math.Max(1.0, num3 * 100.0 / num7);
						if (num30 > DAT.A.BremsZFaktor)
						{
							num60 = Math.Min(num60, Math.Max(1, num46 * DAT.A.BremsZFaktor / num30));
							num63 = (double)Math.Min((float)num63, (float)Math.Max(0.01, num62 * (double)DAT.A.BremsZFaktor / (double)num30));
						}
					}
					if ((num37 & 8) != 0)
					{
						num51 = (int)Math.Max(1.0, num4 * 100.0 / num7);
						if (num51 > DAT.A.BremsUFaktor)
						{
							num60 = Math.Min(num60, Math.Max(1, num46 * DAT.A.BremsUFaktor / num51));
							num63 = (double)Math.Min((float)num63, (float)Math.Max(0.01, num62 * (double)DAT.A.BremsUFaktor / (double)num51));
						}
					}
					if ((num37 & 1) != 0)
					{
						num52 = (int)Math.Max(1.0, num * 100.0 / num7);
						if (num52 > DAT.A.BremsXFaktor)
						{
							num60 = Math.Min(num60, Math.Max(1, num46 * DAT.A.BremsXFaktor / num52));
							num63 = (double)Math.Min((float)num63, (float)Math.Max(0.01, num62 * (double)DAT.A.BremsXFaktor / (double)num52));
						}
					}
					if ((num37 & 2) != 0)
					{
						num57 = (int)Math.Max(1.0, num2 * 100.0 / num7);
						if (num57 > DAT.A.BremsYFaktor)
						{
							num60 = Math.Min(num60, Math.Max(1, num46 * DAT.A.BremsYFaktor / num57));
							num63 = (double)Math.Min((float)num63, (float)Math.Max(0.01, num62 * (double)DAT.A.BremsYFaktor / (double)num57));
						}
					}
					if ((num37 & 32) != 0)
					{
						num58 = (int)Math.Max(1.0, num5 * 100.0 / num7);
						if (num58 > DAT.A.BremsCFaktor)
						{
							num60 = Math.Min(num60, Math.Max(1, num46 * DAT.A.BremsCFaktor / num58));
							num63 = (double)Math.Min((float)num63, (float)Math.Max(0.01, num62 * (double)DAT.A.BremsCFaktor / (double)num58));
						}
					}
					num46 = num60;
					num62 = num63;
					switch (num56)
					{
					case 0:
						// The speed is converted from units into steps for the leading axis, then
						// capped at one tenth of MaxFreq.
						num46 = (int)Math.Max(1.0, num46 / DAT.A.AchsFaktorX_100);
						num62 = (double)((float)Math.Max(0.01, num62 / DAT.A.AchsFaktorX_100));
						break;
					case 1:
						num46 = (int)Math.Max(1.0, num46 / DAT.A.AchsFaktorY_100);
						num62 = (double)((float)Math.Max(0.01, num62 / DAT.A.AchsFaktorY_100));
						break;
					case 2:
						num46 = (int)Math.Max(1.0, num46 / DAT.A.AchsFaktorZ_100);
						num62 = (double)((float)Math.Max(0.01, num62 / DAT.A.AchsFaktorZ_100));
						break;
					case 3:
						num46 = Math.Max(1, num46 * DAT.A.StepFaktor);
						num62 = (double)((float)Math.Max(0.01, num62 * DAT.A.StepFaktor));
						break;
					case 4:
						break;
					}
					num46 = (int)Math.Min(num46, (long)((ulong)(DAT.A.MaxFreq / 10u)));
					num62 = Math.Min(num62, (double)(DAT.A.MaxFreq / 10u));
					// At or below the ramp start speed, the move runs at constant speed with no
					// ramp. The 128 in SlowOffset is added to the command byte later on.
					if (num46 <= DAT.A.KosyRampeStart * DAT.A.StepFaktor)
					{
						if ((DAT.COMD.ControlProps & 64U) == 64U)
						{
							this.CalcStartStopMasterTimerwertCursorSng(num62, out x);
							DAT.A.SlowOffset = 128;
						}
						else
						{
							num44 = num46 * 10;
							num42 = num46 * 10;
							this.CalcSpeedWerte(ref num44, ref num42, num11, out faktor, out num38, out num39, out x);
							this.myOutCOM.CalcTimerwert(num46, ref x);
						}
					}
					else
					{
						// Above the ramp start speed, CalcSpeedWerte builds a ramp from the start
						// speed to the target, in tenths. It may lower the target, so num46 is
						// read back from num42.
						num44 = DAT.A.KosyRampeStart * DAT.A.StepFaktor * 10;
						num42 = num46 * 10;
						this.CalcSpeedWerte(ref num44, ref num42, num11, out faktor, out num38, out num39, out x);
						num46 = num42 / 10;
						if (num46 <= DAT.A.KosyRampeStart * DAT.A.StepFaktor)
						{
							this.myOutCOM.CalcTimerwert(num46, ref x);
						}
					}
					if (num31 == 0)
					{
						// With depth correction on and Z not selected, Z is added to the mask and
						// the command index moves up by 42.
						if (DAT.A.DepthCorrOk && DAT.A.MitZAchse && (num33 & 7) < 4)
						{
							num50 += 42;
							num37 += 4;
						}
						else if (DAT.A.DepthCorrOk && DAT.A.MitZAchse && (num33 & 7) == 4 && num18 == 0 && DAT.A.PosIstZ + num23 > DAT.A.TempPosRefZ + DAT.A.PosRefZ)
						{
							num46 = Math.Min(num46, DAT.A.KosyRampeStart * DAT.A.StepFaktor);
							this.myOutCOM.SendBef(68, 22, out ErrorCode, 1000);
							if (ErrorCode == 0)
							{
								this.myOutCOM.SendByte(num46);
								this.myOutCOM.SendByte(0);
								this.myOutCOM.SendByte(2);
								this.myOutCOM.SendByte(2);
								this.myOutCOM.WaitCode(6, out ErrorCode);
								if (ErrorCode == 0)
								{
									this.myOutCOM.HandleStep(ref ErrorCode);
								}
							}
							if (!DAT.A.StopFlag && ErrorCode == 0)
							{
								this.SetzeBremsen(num37, false, out ErrorCode);
							}
							return;
						}
						else
						{
							num50 += 3;
						}
						this.myOutCOM.SendByte(33);
					}
					else if (num31 > 0 && num31 < 5)
					{
						num50 += 4;
						this.myOutCOM.SendByte(65);
					}
					else
					{
						num50 += 5;
						if (DAT.A.IndexBAE == 7 || DAT.A.IndexBAE == 12)
						{
							this.myOutCOM.SendByte(190);
						}
						else
						{
							this.myOutCOM.SendByte(67);
						}
					}
				}
				else
				{
					switch (num37 & 47)
					{
					case 1:
					case 2:
					case 4:
					case 8:
					case 32:
						num46 = Math.Max(1, DAT.A.VG00Max1Achs);
						break;
					case 3:
					case 5:
					case 6:
					case 9:
					case 10:
					case 12:
					case 33:
					case 34:
					case 36:
					case 40:
						num46 = Math.Max(1, DAT.A.VG00Max2Achs);
						break;
					case 7:
					case 11:
					case 13:
					case 14:
					case 35:
					case 37:
					case 38:
					case 41:
					case 42:
					case 44:
						num46 = Math.Max(1, DAT.A.VG00Max3Achs);
						break;
					default:
						num46 = Math.Max(1, DAT.A.VG00Max4Achs);
						break;
					}
					// In this branch there is no floor of 1, so a BremsFaktor below 100 can bring
					// a speed of 1 down to 0.
					num46 = num46 * DAT.A.BremsFaktor / 100;
					num60 = num46;
					if ((num37 & 4) != 0)
					{
						num30 = (int)Math.Max(1.0, num3 * 100.0 / num7);
						if (num30 > DAT.A.BremsZFaktor)
						{
							num60 = Math.Min(num60, Math.Max(1, num46 * DAT.A.BremsZFaktor / num30));
						}
					}
					if ((num37 & 8) != 0)
					{
						num51 = (int)Math.Max(1.0, num4 * 100.0 / num7);
						if (num51 > DAT.A.BremsUFaktor)
						{
							num60 = Math.Min(num60, Math.Max(1, num46 * DAT.A.BremsUFaktor / num51));
						}
					}
					if ((num37 & 1) != 0)
					{
						num52 = (int)Math.Max(1.0, num * 100.0 / num7);
						if (num52 > DAT.A.BremsXFaktor)
						{
							num60 = Math.Min(num60, Math.Max(1, num46 * DAT.A.BremsXFaktor / num52));
						}
					}
					if ((num37 & 2) != 0)
					{
						num57 = (int)Math.Max(1.0, num2 * 100.0 / num7);
						if (num57 > DAT.A.BremsYFaktor)
						{
							num60 = Math.Min(num60, Math.Max(1, num46 * DAT.A.BremsYFaktor / num57));
						}
					}
					if ((num37 & 32) != 0)
					{
						num58 = (int)Math.Max(1.0, num5 * 100.0 / num7);
						if (num58 > DAT.A.BremsCFaktor)
						{
							num60 = Math.Min(num60, Math.Max(1, num46 * DAT.A.BremsCFaktor / num58));
							num63 = (double)Math.Min((float)num63, (float)Math.Max(0.01, num62 * (double)DAT.A.BremsCFaktor / (double)num58));
						}
					}
					num46 = num60;
					switch (num56)
					{
					case 0:
						num46 = (int)Math.Max(1.0, num46 / DAT.A.AchsFaktorX_100);
						break;
					case 1:
						num46 = (int)Math.Max(1.0, num46 / DAT.A.AchsFaktorY_100);
						break;
					case 2:
						num46 = (int)Math.Max(1.0, num46 / DAT.A.AchsFaktorZ_100);
						break;
					case 3:
						num46 = Math.Max(1, num46 * DAT.A.StepFaktor);
						break;
					case 4:
						break;
					}
					num46 = (int)Math.Min(num46, (long)((ulong)(DAT.A.MaxFreq / 10u)));
					if (num46 <= DAT.A.KosyRampeStart * DAT.A.StepFaktor)
					{
						num44 = num46 * 10;
						num42 = num46 * 10;
						this.CalcSpeedWerte(ref num44, ref num42, num11, out faktor, out num38, out num39, out x);
						this.myOutCOM.CalcTimerwert(num46, ref x);
					}
					else
					{
						num44 = DAT.A.KosyRampeStart * DAT.A.StepFaktor * 10;
						num42 = num46 * 10;
						this.CalcSpeedWerte(ref num44, ref num42, num11, out faktor, out num38, out num39, out x);
						num46 = num42 / 10;
						if (num46 <= DAT.A.KosyRampeStart * DAT.A.StepFaktor)
						{
							this.myOutCOM.CalcTimerwert(num46, ref x);
						}
					}
					if (num31 == 0)
					{
						num50 += 3;
						this.myOutCOM.SendByte(33);
					}
					else if (num31 > 0 && num31 < 5)
					{
						num50 += 4;
						this.myOutCOM.SendByte(65);
					}
					else
					{
						num50 += 5;
						if (DAT.A.IndexBAE == 7 || DAT.A.IndexBAE == 12)
						{
							this.myOutCOM.SendByte(190);
						}
						else
						{
							this.myOutCOM.SendByte(67);
						}
					}
				}
				// Bit 16 is added for the Z axis after the brake and ramp calculations, so those
				// never see it. It is sent with the mask byte and is also present in the mask
				// passed to the final SetzeBremsen.
				if (DAT.A.MitZAchse)
				{
					num37 += 16;
				}
				// The command index is multiplied by 3 before SlowOffset is added. So 128 sets a
				// flag above the scaled index instead of shifting the index itself.
				num50 *= 3;
				switch (num56)
				{
				case 0:
					num9 = num46 * DAT.A.AchsFaktorX;
					break;
				case 1:
					num9 = num46 * DAT.A.AchsFaktorY;
					break;
				case 2:
					num9 = num46 * DAT.A.AchsFaktorZ;
					break;
				case 3:
					num9 = num46 * DAT.A.AchsFaktorU;
					break;
				case 4:
					if (DAT.A.IndexBAE == 7 || DAT.A.IndexBAE == 12)
					{
						num9 = num46 * DAT.A.AchsFaktorC;
					}
					else
					{
						num9 = num46 * DAT.A.AchsFaktorC / 100.0;
					}
					break;
				}
				// RealLowSpeed is the path speed that results, from units per step on the leading
				// axis, e.g. a lead of 400 at 2 units per second gives num6 = 200 and a path of
				// 500 / 200 rounds to 3.
				num6 = num7 / num9;
				num64 = (double)((float)(num8 / num6 + 0.5));
				DAT.A.RealLowSpeed = (float)num64;
				this.OnMoveKosy_ValueChanged(8);
				// The controller must answer 22 before the parameter block is sent. After that the
				// order and width of each field must match what the controller expects.
				this.myOutCOM.WaitCode(22, out ErrorCode);
				num50 += DAT.A.SlowOffset;
				if (ErrorCode == 0)
				{
					this.myOutCOM.SendByte(num50);
					this.myOutCOM.SendByte(num37);
					this.myOutCOM.SendLong(faktor, ref ErrorCode);
					this.myOutCOM.SendInt(num38, ref ErrorCode);
					this.myOutCOM.SendInt(num39, ref ErrorCode);
					this.myOutCOM.SendLongInt(x, ref ErrorCode);
					this.myOutCOM.SendByte(num53);
					this.myOutCOM.SendLong(num11, ref ErrorCode);
					this.myOutCOM.SendLong(num12, ref ErrorCode);
					this.myOutCOM.SendLong(num13, ref ErrorCode);
					// The U count is sent only for commands with four or more axes, and the C
					// count only for five-axis commands, to match num31.
					if (num31 > 0)
					{
						this.myOutCOM.SendLong(num14, ref ErrorCode);
					}
					if (num31 >= 5)
					{
						this.myOutCOM.SendLong(num15, ref ErrorCode);
					}
					this.myOutCOM.WaitCode(6, out ErrorCode);
					if (ErrorCode == 0)
					{
						this.myOutCOM.HandleStep(ref ErrorCode);
					}
				}
				// Brakes stay set after a stop or an error.
				if (!DAT.A.StopFlag && ErrorCode == 0)
				{
					this.SetzeBremsen(num37, false, out ErrorCode);
				}
			}
		}
	}
}
