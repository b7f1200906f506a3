/*
 * Plans and sends one straight-line move for up to five axes (X, Y, Z, U and C) to the motion
 * controller over myOutCOM, braking each axis to its own speed limit. It turns target positions
 * into step counts in the shared DAT.A state, checks each axis's range, drops axes with nothing to
 * travel, and may switch on the U or C servo first. After backlash compensation and engaging the
 * brakes through SetzeBremsen, it makes the axis with the most steps the leader. From the
 * configured limits it derives a step speed and the ramp data. It sends an opening command byte,
 * waits for code 22, sends the parameter frame, waits for code 6 and runs HandleStep. The brakes
 * are released only when neither an error nor a stop occurred.
 */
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
		/// MotorSave is the axis bit mask (X 1, Y 2, Z 4, U 8, C 32). A nonzero MassArt makes the
		/// five values offsets from the current position; zero makes them offsets from the
		/// reference point. A nonzero SpeedFlag takes speeds from LowSpeed and the VG01 limits;
		/// zero uses the VG00 limits. ErrorCode 0 means the move was sent, or that no axis had
		/// anything to travel.
		/// </summary>
		public void UCGerade_IF5_mitBremse(int MotorSave, int MassArt, int SpeedFlag, double XSave, double YSave, double ZSave, double USave, double CSave, out int ErrorCode)
		{
			// Absolute step counts per axis, copied to double once the step differences are final,
			// so the distance and speed math runs in floating point.
			double DiffMerk0X = 0.0;
			double DiffMerk0Y = 0.0;
			double DiffMerk0Z = 0.0;
			double DiffMerk0U = 0.0;
			double DiffMerk0C = 0.0;
			double Zeit = 0.0;
			double DiffMerk0Leit = 0.0;
			double distanz = 0.0;
			double FreqV = 0.0;
			double num10 = 0.0;
			// Step count of the leading axis. NebenSteps1 to NebenSteps4 hold the other axes and
			// are sent after it in the frame.
			int HauptSteps = 0;
			int NebenSteps1 = 0;
			int NebenSteps2 = 0;
			int NebenSteps3 = 0;
			int NebenSteps4 = 0;
			// Direction flag per axis, 1 when the target step lies below the current one. These
			// flags feed SpielAusgleich and Steuerbyte.
			int DifferenzX = 0;
			int DifferenzY = 0;
			int DifferenzZ = 0;
			int DifferenzU = 0;
			int DifferenzC = 0;
			int num21 = 0;
			int num22 = 0;
			int num23 = 0;
			int HauptStepsHalbe = 0;
			int num25 = 0;
			int num26 = 0;
			int num27 = 0;
			int num28 = 0;
			int num29 = 0;
			// Travel of one axis as a percent of the leading axis's travel, at least 1. It is
			// compared against that axis's brake percent.
			int AnteilZ = 0;
			// Command variant taken from the axis mask: 0 for X, Y and Z only, 1 to 4 when U is
			// present, 5 and above when C is present. It decides the opening byte and how many
			// secondary step counts follow.
			int WinkBahn1 = 0;
			int num32 = 0;
			int Command2 = 0;
			int num34 = 0;
			int num35 = 0;
			int num36 = 0;
			int Command = 0;
			int IndexStart = 0;
			int IndexSoll1 = 0;
			int WinkBahn2 = 0;
			int WinkBahn3 = 0;
			int SollFrequenz = 0;
			int Timerwert = 0;
			int WinkBahn4 = 0;
			int StartFrequenz = 0;
			int WinkBahn5 = 0;
			int SpeedCount = 0;
			int num47 = 0;
			int num48 = 0;
			int num49 = 0;
			// Starts as the leading axis index, takes offsets by variant, is multiplied by 3 and
			// is sent as the first byte of the frame.
			int Richtung = 0;
			int AnteilU = 0;
			int AnteilX = 0;
			// Direction bits for the controller: X 1, Y 2, Z 4, U 8 and C 16. C uses 16 here, not
			// the 32 it has in Command.
			int Steuerbyte = 0;
			int SpeedVorgabe = 0;
			int num55 = 0;
			// Index of the leading axis (0 X, 1 Y, 2 Z, 3 U, 4 C). It selects the per-axis factors
			// later on.
			int LeitAchse = 0;
			int AnteilY = 0;
			int AnteilC = 0;
			int num59 = 0;
			// Lowest integer speed found so far over all the per-axis brake checks. Bremse2 is its
			// fractional counterpart.
			int Bremse1 = 0;
			int num61 = 0;
			double SpeedFein = 0.0;
			double Bremse2 = 0.0;
			double RealSpeed = 0.0;
			// Filled by CalcSpeedWerte. It stays 0, like IndexStart and IndexSoll1, on the
			// start/stop timer path, where CalcSpeedWerte is not called.
			int AnzahlBTKonstant = 0;
			int num65 = 0;
			ErrorCode = 0;
			AnzahlBTKonstant = 0;
			// SlowOffset is added to Richtung just before sending, so it is reset here. Without
			// the reset, a 128 left from an earlier timer-path move would leak into this frame.
			DAT.A.SlowOffset = 0;
			num65 = 0;
			// Raises change code 8 at the start. It is raised again once RealLowSpeed holds the
			// new path speed.
			this.OnMoveKosy_ValueChanged(8);
			// Command2 keeps the caller's mask before any bits are cleared. The depth-correction
			// test later needs to know whether Z was requested at all.
			Command2 = MotorSave;
			Command = Command2;
			WinkBahn1 = 0;
			// A move with U is refused with 18 when ControlProps lacks bit 1. This happens before
			// any target position is written.
			if ((Command & 8) != 0 && (DAT.COMD.ControlProps & 1U) == 0U)
			{
				ErrorCode = 18;
				return;
			}
			num21 = 0;
			num22 = 0;
			num23 = 0;
			HauptStepsHalbe = 0;
			num25 = 0;
			// Nonzero selects the LowSpeed branch, which has path scaling, the start/stop timer
			// and depth correction. Zero selects the plain VG00 branch.
			SpeedVorgabe = SpeedFlag;
			// Without a Z axis the Z bit is cleared. ZSave is then ignored, and StepsDiffAbsZ is
			// zeroed below.
			if (!DAT.A.MitZAchse)
			{
				Command &= 251;
			}
			// Relative mode: the target is the current position plus the offset. For example,
			// PosIstX 12.5 and XSave 2.5 give PosSollX 15.0.
			if (MassArt != 0)
			{
				if ((Command & 1) == 1)
				{
					DAT.A.PosSollX = DAT.A.PosIstX + XSave;
				}
				if ((Command & 2) == 2)
				{
					DAT.A.PosSollY = DAT.A.PosIstY + YSave;
				}
				if ((Command & 4) == 4)
				{
					DAT.A.PosSollZ = DAT.A.PosIstZ + ZSave;
				}
				if ((Command & 8) == 8)
				{
					DAT.A.PosSollU = DAT.A.PosIstU + USave;
				}
				if ((Command & 32) == 32)
				{
					DAT.A.PosSollC = DAT.A.PosIstC + CSave;
				}
			}
			else
			{
				// Absolute mode: the target is the sum of both reference offsets and the value.
				// For example, TempPosRefX 2, PosRefX 5 and XSave 10 give PosSollX 17.
				if ((Command & 1) == 1)
				{
					DAT.A.PosSollX = DAT.A.TempPosRefX + DAT.A.PosRefX + XSave;
				}
				if ((Command & 2) == 2)
				{
					DAT.A.PosSollY = DAT.A.TempPosRefY + DAT.A.PosRefY + YSave;
				}
				if ((Command & 4) == 4)
				{
					DAT.A.PosSollZ = DAT.A.TempPosRefZ + DAT.A.PosRefZ + ZSave;
				}
				if ((Command & 8) == 8)
				{
					DAT.A.PosSollU = DAT.A.TempPosRefU + DAT.A.PosRefU + USave;
				}
				if ((Command & 32) == 32)
				{
					DAT.A.PosSollC = DAT.A.TempPosRefC + DAT.A.PosRefC + CSave;
				}
			}
			// The target becomes whole steps, rounded half up. For example, PosSollX 10.0 with
			// AchsFaktorX 0.005 gives 2000 steps. The target must lie from 0 to StepsMaxX + 2.
			if ((Command & 1) == 1)
			{
				DAT.A.StepsSollX = (int)(DAT.A.PosSollX / DAT.A.AchsFaktorX + 0.5);
				// An out-of-range axis only sets its bit in ErrorCode, and the other axes are
				// still checked. ErrorCode therefore collects every failing axis before the
				// mapping below.
				if (0 <= DAT.A.StepsSollX && DAT.A.StepsSollX <= DAT.A.StepsMaxX + 2)
				{
					DAT.A.StepsDiffX = DAT.A.StepsSollX - DAT.A.StepsIstX;
					if (DAT.A.StepsDiffX < 0)
					{
						DifferenzX = 1;
					}
					else
					{
						DifferenzX = 0;
					}
					DAT.A.StepsDiffAbsX = Math.Abs(DAT.A.StepsDiffX);
					// An axis already at its target leaves the mask, so it plays no part in leader
					// choice, speed limits or the frame.
					if (DAT.A.StepsDiffAbsX == 0)
					{
						Command &= 254;
					}
				}
				else
				{
					ErrorCode |= 1;
				}
			}
			else
			{
				// An unrequested axis gets 0 travel, so a stale difference from an earlier move
				// cannot win the leader choice or count in the distance.
				DAT.A.StepsDiffAbsX = 0;
			}
			if ((Command & 2) == 2)
			{
				DAT.A.StepsSollY = (int)(DAT.A.PosSollY / DAT.A.AchsFaktorY + 0.5);
				if (0 <= DAT.A.StepsSollY && DAT.A.StepsSollY <= DAT.A.StepsMaxY + 2)
				{
					DAT.A.StepsDiffY = DAT.A.StepsSollY - DAT.A.StepsIstY;
					if (DAT.A.StepsDiffY < 0)
					{
						DifferenzY = 1;
					}
					else
					{
						DifferenzY = 0;
					}
					DAT.A.StepsDiffAbsY = Math.Abs(DAT.A.StepsDiffY);
					if (DAT.A.StepsDiffAbsY == 0)
					{
						Command &= 253;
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
			if ((Command & 4) == 4)
			{
				DAT.A.StepsSollZ = (int)(DAT.A.PosSollZ / DAT.A.AchsFaktorZ + 0.5);
				if (0 <= DAT.A.StepsSollZ && DAT.A.StepsSollZ <= DAT.A.StepsMaxZ + 2)
				{
					DAT.A.StepsDiffZ = DAT.A.StepsSollZ - DAT.A.StepsIstZ;
					if (DAT.A.StepsDiffZ < 0)
					{
						DifferenzZ = 1;
					}
					else
					{
						DifferenzZ = 0;
					}
					DAT.A.StepsDiffAbsZ = Math.Abs(DAT.A.StepsDiffZ);
					if (DAT.A.StepsDiffAbsZ == 0)
					{
						// Clearing the Z bit here also makes the Z brake check and the Z speed
						// share skip Z.
						Command &= 251;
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
			if ((Command & 8) == 8)
			{
				DAT.A.StepsSollU = (int)(DAT.A.PosSollU / DAT.A.AchsFaktorU + 0.5);
				if (0 <= DAT.A.StepsSollU && DAT.A.StepsSollU <= DAT.A.StepsMaxU + 2)
				{
					DAT.A.StepsDiffU = DAT.A.StepsSollU - DAT.A.StepsIstU;
					if (DAT.A.StepsDiffU < 0)
					{
						DifferenzU = 1;
					}
					else
					{
						DifferenzU = 0;
					}
					DAT.A.StepsDiffAbsU = Math.Abs(DAT.A.StepsDiffU);
					if (DAT.A.StepsDiffAbsU == 0)
					{
						Command &= 247;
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
			if ((Command & 32) == 32)
			{
				// C targets may be negative, so Math.Floor is used. A quotient of -2.3 gives -1.8
				// after adding 0.5, which floors to -2, whereas the int cast would give -1. C also
				// has its own lower bound of -1048575.
				DAT.A.StepsSollC = (int)Math.Floor(DAT.A.PosSollC / DAT.A.AchsFaktorC + 0.5);
				if (-1048575 <= DAT.A.StepsSollC && DAT.A.StepsSollC <= DAT.A.StepsMaxC + 2)
				{
					DAT.A.StepsDiffC = DAT.A.StepsSollC - DAT.A.StepsIstC;
					if (DAT.A.StepsDiffC < 0)
					{
						DifferenzC = 1;
					}
					else
					{
						DifferenzC = 0;
					}
					DAT.A.StepsDiffAbsC = Math.Abs(DAT.A.StepsDiffC);
					if (DAT.A.StepsDiffAbsC == 0)
					{
						Command &= 223;
					}
					else if (DAT.A.CodeCAchse_ServoCAchse == 0 && DAT.A.ServoCAxisActivated != 0 && DAT.A.ServoIstAus != 0 && ErrorCode == 0)
					{
						// ServoIstAus is cleared whatever SendServoAnAus reported. Any error it
						// sets still stops the move at the check below.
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
			// Failures of X, Y and Z only (1 to 7) are returned unchanged. A U bit without a C bit
			// adds 124 (8 becomes 132, 9 becomes 133). Any C bit adds 171 (32 becomes 203, 40
			// becomes 211).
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
				// Every axis was either unrequested or already at its target. The method returns
				// with ErrorCode 0 before backlash compensation or brakes.
				if (Command == 0)
				{
					return;
				}
				DiffMerk0X = (double)DAT.A.StepsDiffAbsX;
				DiffMerk0Y = (double)DAT.A.StepsDiffAbsY;
				DiffMerk0Z = (double)DAT.A.StepsDiffAbsZ;
				DiffMerk0U = (double)DAT.A.StepsDiffAbsU;
				DiffMerk0C = (double)DAT.A.StepsDiffAbsC;
				// SpielAusgleich receives only the X, Y and Z directions. It runs before the
				// brakes are engaged, so an error or a stop here returns with the brakes
				// untouched.
				this.SpielAusgleich(Command, DifferenzX, DifferenzY, DifferenzZ, out ErrorCode);
				if (ErrorCode != 0 || DAT.A.StopFlag)
				{
					return;
				}
				if (ErrorCode > 0)
				{
					return;
				}
				// The brakes are engaged before anything is sent. The matching SetzeBremsen call
				// with false comes only after a move without error or stop.
				this.SetzeBremsen(Command, true, out ErrorCode);
				if (ErrorCode > 0)
				{
					return;
				}
				// Picks the leading axis, the one with the most steps. HauptSteps takes its count and
				// NebenSteps1 to NebenSteps4 the others, in axis order. WinkBahn1 selects the command variant and
				// how many extra step counts are sent, and Richtung gets the leading-axis index plus
				// 28 whenever U or C is involved. On a tie the earlier axis in X, Y, Z, U, C order
				// wins.
				switch (Command & 47)
				{
				// Zero has already returned and bit 16 is masked off, so each remaining mask value
				// has exactly one case below.
				case 1:
				case 2:
				case 3:
				case 4:
				case 5:
				case 6:
				case 7:
					// For X, Y and Z moves only two secondary counts are sent, so NebenSteps3 and
					// NebenSteps4 stay 0.
					WinkBahn1 = 0;
					if (DAT.A.StepsDiffAbsX >= DAT.A.StepsDiffAbsY && DAT.A.StepsDiffAbsX >= DAT.A.StepsDiffAbsZ)
					{
						Richtung = 0;
						HauptSteps = DAT.A.StepsDiffAbsX;
						HauptStepsHalbe = DAT.A.StepsDiffAbsX / 2;
						NebenSteps1 = DAT.A.StepsDiffAbsY;
						NebenSteps2 = DAT.A.StepsDiffAbsZ;
					}
					else if (DAT.A.StepsDiffAbsY >= DAT.A.StepsDiffAbsX && DAT.A.StepsDiffAbsY >= DAT.A.StepsDiffAbsZ)
					{
						Richtung = 1;
						HauptSteps = DAT.A.StepsDiffAbsY;
						HauptStepsHalbe = DAT.A.StepsDiffAbsY / 2;
						NebenSteps1 = DAT.A.StepsDiffAbsX;
						NebenSteps2 = DAT.A.StepsDiffAbsZ;
					}
					else
					{
						Richtung = 2;
						HauptSteps = DAT.A.StepsDiffAbsZ;
						HauptStepsHalbe = DAT.A.StepsDiffAbsZ / 2;
						NebenSteps1 = DAT.A.StepsDiffAbsX;
						NebenSteps2 = DAT.A.StepsDiffAbsY;
					}
					LeitAchse = Richtung;
					break;
				case 8:
				case 9:
				case 10:
				case 11:
					// Example: mask 9 (X and U) with X 500 and U 800 steps. U leads with
					// HauptSteps 800, the secondaries are X 500, Y 0 and Z 0, and Richtung becomes
					// 3 + 28 = 31.
					WinkBahn1 = 1;
					if (DAT.A.StepsDiffAbsX >= DAT.A.StepsDiffAbsY && DAT.A.StepsDiffAbsX >= DAT.A.StepsDiffAbsU)
					{
						Richtung = 0;
						HauptSteps = DAT.A.StepsDiffAbsX;
						HauptStepsHalbe = DAT.A.StepsDiffAbsX / 2;
						NebenSteps1 = DAT.A.StepsDiffAbsY;
						NebenSteps2 = DAT.A.StepsDiffAbsZ;
						NebenSteps3 = DAT.A.StepsDiffAbsU;
					}
					else if (DAT.A.StepsDiffAbsY >= DAT.A.StepsDiffAbsX && DAT.A.StepsDiffAbsY >= DAT.A.StepsDiffAbsU)
					{
						Richtung = 1;
						HauptSteps = DAT.A.StepsDiffAbsY;
						HauptStepsHalbe = DAT.A.StepsDiffAbsY / 2;
						NebenSteps1 = DAT.A.StepsDiffAbsX;
						NebenSteps2 = DAT.A.StepsDiffAbsZ;
						NebenSteps3 = DAT.A.StepsDiffAbsU;
					}
					else
					{
						Richtung = 3;
						HauptSteps = DAT.A.StepsDiffAbsU;
						HauptStepsHalbe = DAT.A.StepsDiffAbsU / 2;
						NebenSteps1 = DAT.A.StepsDiffAbsX;
						NebenSteps2 = DAT.A.StepsDiffAbsY;
						NebenSteps3 = DAT.A.StepsDiffAbsZ;
					}
					LeitAchse = Richtung;
					Richtung += 28;
					break;
				case 12:
				case 13:
					WinkBahn1 = 2;
					if (DAT.A.StepsDiffAbsX >= DAT.A.StepsDiffAbsZ && DAT.A.StepsDiffAbsX >= DAT.A.StepsDiffAbsU)
					{
						Richtung = 0;
						HauptSteps = DAT.A.StepsDiffAbsX;
						HauptStepsHalbe = DAT.A.StepsDiffAbsX / 2;
						NebenSteps1 = DAT.A.StepsDiffAbsY;
						NebenSteps2 = DAT.A.StepsDiffAbsZ;
						NebenSteps3 = DAT.A.StepsDiffAbsU;
					}
					else if (DAT.A.StepsDiffAbsZ >= DAT.A.StepsDiffAbsX && DAT.A.StepsDiffAbsZ >= DAT.A.StepsDiffAbsU)
					{
						Richtung = 2;
						HauptSteps = DAT.A.StepsDiffAbsZ;
						HauptStepsHalbe = DAT.A.StepsDiffAbsZ / 2;
						NebenSteps1 = DAT.A.StepsDiffAbsX;
						NebenSteps2 = DAT.A.StepsDiffAbsY;
						NebenSteps3 = DAT.A.StepsDiffAbsU;
					}
					else
					{
						Richtung = 3;
						HauptSteps = DAT.A.StepsDiffAbsU;
						HauptStepsHalbe = DAT.A.StepsDiffAbsU / 2;
						NebenSteps1 = DAT.A.StepsDiffAbsX;
						NebenSteps2 = DAT.A.StepsDiffAbsY;
						NebenSteps3 = DAT.A.StepsDiffAbsZ;
					}
					LeitAchse = Richtung;
					Richtung += 28;
					break;
				case 14:
					WinkBahn1 = 3;
					if (DAT.A.StepsDiffAbsY >= DAT.A.StepsDiffAbsZ && DAT.A.StepsDiffAbsY >= DAT.A.StepsDiffAbsU)
					{
						Richtung = 1;
						HauptSteps = DAT.A.StepsDiffAbsY;
						HauptStepsHalbe = DAT.A.StepsDiffAbsY / 2;
						NebenSteps1 = DAT.A.StepsDiffAbsX;
						NebenSteps2 = DAT.A.StepsDiffAbsZ;
						NebenSteps3 = DAT.A.StepsDiffAbsU;
					}
					else if (DAT.A.StepsDiffAbsZ >= DAT.A.StepsDiffAbsY && DAT.A.StepsDiffAbsZ >= DAT.A.StepsDiffAbsU)
					{
						Richtung = 2;
						HauptSteps = DAT.A.StepsDiffAbsZ;
						HauptStepsHalbe = DAT.A.StepsDiffAbsZ / 2;
						NebenSteps1 = DAT.A.StepsDiffAbsX;
						NebenSteps2 = DAT.A.StepsDiffAbsY;
						NebenSteps3 = DAT.A.StepsDiffAbsU;
					}
					else
					{
						Richtung = 3;
						HauptSteps = DAT.A.StepsDiffAbsU;
						HauptStepsHalbe = DAT.A.StepsDiffAbsU / 2;
						NebenSteps1 = DAT.A.StepsDiffAbsX;
						NebenSteps2 = DAT.A.StepsDiffAbsY;
						NebenSteps3 = DAT.A.StepsDiffAbsZ;
					}
					LeitAchse = Richtung;
					Richtung += 28;
					break;
				case 15:
					WinkBahn1 = 4;
					if (DAT.A.StepsDiffAbsX >= DAT.A.StepsDiffAbsY && DAT.A.StepsDiffAbsX >= DAT.A.StepsDiffAbsZ && DAT.A.StepsDiffAbsX >= DAT.A.StepsDiffAbsU)
					{
						Richtung = 0;
						HauptSteps = DAT.A.StepsDiffAbsX;
						HauptStepsHalbe = DAT.A.StepsDiffAbsX / 2;
						NebenSteps1 = DAT.A.StepsDiffAbsY;
						NebenSteps2 = DAT.A.StepsDiffAbsZ;
						NebenSteps3 = DAT.A.StepsDiffAbsU;
					}
					else if (DAT.A.StepsDiffAbsY >= DAT.A.StepsDiffAbsX && DAT.A.StepsDiffAbsY >= DAT.A.StepsDiffAbsZ && DAT.A.StepsDiffAbsY >= DAT.A.StepsDiffAbsU)
					{
						Richtung = 1;
						HauptSteps = DAT.A.StepsDiffAbsY;
						HauptStepsHalbe = DAT.A.StepsDiffAbsY / 2;
						NebenSteps1 = DAT.A.StepsDiffAbsX;
						NebenSteps2 = DAT.A.StepsDiffAbsZ;
						NebenSteps3 = DAT.A.StepsDiffAbsU;
					}
					else if (DAT.A.StepsDiffAbsZ >= DAT.A.StepsDiffAbsX && DAT.A.StepsDiffAbsZ >= DAT.A.StepsDiffAbsY && DAT.A.StepsDiffAbsZ >= DAT.A.StepsDiffAbsU)
					{
						Richtung = 2;
						HauptSteps = DAT.A.StepsDiffAbsZ;
						HauptStepsHalbe = DAT.A.StepsDiffAbsZ / 2;
						NebenSteps1 = DAT.A.StepsDiffAbsX;
						NebenSteps2 = DAT.A.StepsDiffAbsY;
						NebenSteps3 = DAT.A.StepsDiffAbsU;
					}
					else
					{
						Richtung = 3;
						HauptSteps = DAT.A.StepsDiffAbsU;
						HauptStepsHalbe = DAT.A.StepsDiffAbsU / 2;
						NebenSteps1 = DAT.A.StepsDiffAbsX;
						NebenSteps2 = DAT.A.StepsDiffAbsY;
						NebenSteps3 = DAT.A.StepsDiffAbsZ;
					}
					LeitAchse = Richtung;
					Richtung += 28;
					break;
				// With C present, C is leader index 4, and its count moves into NebenSteps4
				// whenever another axis leads.
				case 32:
				case 33:
				case 34:
				case 35:
					WinkBahn1 = 5;
					if (DAT.A.StepsDiffAbsX >= DAT.A.StepsDiffAbsY && DAT.A.StepsDiffAbsX >= DAT.A.StepsDiffAbsC)
					{
						Richtung = 0;
						HauptSteps = DAT.A.StepsDiffAbsX;
						HauptStepsHalbe = DAT.A.StepsDiffAbsX / 2;
						NebenSteps1 = DAT.A.StepsDiffAbsY;
						NebenSteps2 = DAT.A.StepsDiffAbsZ;
						NebenSteps3 = DAT.A.StepsDiffAbsU;
						NebenSteps4 = DAT.A.StepsDiffAbsC;
					}
					else if (DAT.A.StepsDiffAbsY >= DAT.A.StepsDiffAbsX && DAT.A.StepsDiffAbsY >= DAT.A.StepsDiffAbsC)
					{
						Richtung = 1;
						HauptSteps = DAT.A.StepsDiffAbsY;
						HauptStepsHalbe = DAT.A.StepsDiffAbsY / 2;
						NebenSteps1 = DAT.A.StepsDiffAbsX;
						NebenSteps2 = DAT.A.StepsDiffAbsZ;
						NebenSteps3 = DAT.A.StepsDiffAbsU;
						NebenSteps4 = DAT.A.StepsDiffAbsC;
					}
					else
					{
						Richtung = 4;
						HauptSteps = DAT.A.StepsDiffAbsC;
						HauptStepsHalbe = DAT.A.StepsDiffAbsC / 2;
						NebenSteps1 = DAT.A.StepsDiffAbsX;
						NebenSteps2 = DAT.A.StepsDiffAbsY;
						NebenSteps3 = DAT.A.StepsDiffAbsZ;
						NebenSteps4 = DAT.A.StepsDiffAbsU;
					}
					LeitAchse = Richtung;
					Richtung += 28;
					break;
				case 36:
				case 37:
					WinkBahn1 = 6;
					if (DAT.A.StepsDiffAbsX >= DAT.A.StepsDiffAbsZ && DAT.A.StepsDiffAbsX >= DAT.A.StepsDiffAbsC)
					{
						Richtung = 0;
						HauptSteps = DAT.A.StepsDiffAbsX;
						HauptStepsHalbe = DAT.A.StepsDiffAbsX / 2;
						NebenSteps1 = DAT.A.StepsDiffAbsY;
						NebenSteps2 = DAT.A.StepsDiffAbsZ;
						NebenSteps3 = DAT.A.StepsDiffAbsU;
						NebenSteps4 = DAT.A.StepsDiffAbsC;
					}
					else if (DAT.A.StepsDiffAbsZ >= DAT.A.StepsDiffAbsX && DAT.A.StepsDiffAbsZ >= DAT.A.StepsDiffAbsC)
					{
						Richtung = 2;
						HauptSteps = DAT.A.StepsDiffAbsZ;
						HauptStepsHalbe = DAT.A.StepsDiffAbsZ / 2;
						NebenSteps1 = DAT.A.StepsDiffAbsX;
						NebenSteps2 = DAT.A.StepsDiffAbsY;
						NebenSteps3 = DAT.A.StepsDiffAbsU;
						NebenSteps4 = DAT.A.StepsDiffAbsC;
					}
					else
					{
						Richtung = 4;
						HauptSteps = DAT.A.StepsDiffAbsC;
						HauptStepsHalbe = DAT.A.StepsDiffAbsC / 2;
						NebenSteps1 = DAT.A.StepsDiffAbsX;
						NebenSteps2 = DAT.A.StepsDiffAbsY;
						NebenSteps3 = DAT.A.StepsDiffAbsZ;
						NebenSteps4 = DAT.A.StepsDiffAbsU;
					}
					LeitAchse = Richtung;
					Richtung += 28;
					break;
				case 38:
				case 39:
					WinkBahn1 = 7;
					if (DAT.A.StepsDiffAbsX >= DAT.A.StepsDiffAbsY && DAT.A.StepsDiffAbsX >= DAT.A.StepsDiffAbsZ && DAT.A.StepsDiffAbsX >= DAT.A.StepsDiffAbsC)
					{
						Richtung = 0;
						HauptSteps = DAT.A.StepsDiffAbsX;
						HauptStepsHalbe = DAT.A.StepsDiffAbsX / 2;
						NebenSteps1 = DAT.A.StepsDiffAbsY;
						NebenSteps2 = DAT.A.StepsDiffAbsZ;
						NebenSteps3 = DAT.A.StepsDiffAbsU;
						NebenSteps4 = DAT.A.StepsDiffAbsC;
					}
					else if (DAT.A.StepsDiffAbsY >= DAT.A.StepsDiffAbsX && DAT.A.StepsDiffAbsY >= DAT.A.StepsDiffAbsZ && DAT.A.StepsDiffAbsY >= DAT.A.StepsDiffAbsC)
					{
						Richtung = 1;
						HauptSteps = DAT.A.StepsDiffAbsY;
						HauptStepsHalbe = DAT.A.StepsDiffAbsY / 2;
						NebenSteps1 = DAT.A.StepsDiffAbsX;
						NebenSteps2 = DAT.A.StepsDiffAbsZ;
						NebenSteps3 = DAT.A.StepsDiffAbsU;
						NebenSteps4 = DAT.A.StepsDiffAbsC;
					}
					else if (DAT.A.StepsDiffAbsZ >= DAT.A.StepsDiffAbsX && DAT.A.StepsDiffAbsZ >= DAT.A.StepsDiffAbsY && DAT.A.StepsDiffAbsZ >= DAT.A.StepsDiffAbsC)
					{
						Richtung = 2;
						HauptSteps = DAT.A.StepsDiffAbsZ;
						HauptStepsHalbe = DAT.A.StepsDiffAbsZ / 2;
						NebenSteps1 = DAT.A.StepsDiffAbsX;
						NebenSteps2 = DAT.A.StepsDiffAbsY;
						NebenSteps3 = DAT.A.StepsDiffAbsU;
						NebenSteps4 = DAT.A.StepsDiffAbsC;
					}
					else
					{
						Richtung = 4;
						HauptSteps = DAT.A.StepsDiffAbsC;
						HauptStepsHalbe = DAT.A.StepsDiffAbsC / 2;
						NebenSteps1 = DAT.A.StepsDiffAbsX;
						NebenSteps2 = DAT.A.StepsDiffAbsY;
						NebenSteps3 = DAT.A.StepsDiffAbsZ;
						NebenSteps4 = DAT.A.StepsDiffAbsU;
					}
					LeitAchse = Richtung;
					Richtung += 28;
					break;
				case 40:
				case 41:
				case 42:
				case 43:
					// Masks 40 to 43 share variant 7 with 38 and 39, and 46 shares variant 9 with
					// 47.
					WinkBahn1 = 7;
					if (DAT.A.StepsDiffAbsX >= DAT.A.StepsDiffAbsY && DAT.A.StepsDiffAbsX >= DAT.A.StepsDiffAbsU && DAT.A.StepsDiffAbsX >= DAT.A.StepsDiffAbsC)
					{
						Richtung = 0;
						HauptSteps = DAT.A.StepsDiffAbsX;
						HauptStepsHalbe = DAT.A.StepsDiffAbsX / 2;
						NebenSteps1 = DAT.A.StepsDiffAbsY;
						NebenSteps2 = DAT.A.StepsDiffAbsZ;
						NebenSteps3 = DAT.A.StepsDiffAbsU;
						NebenSteps4 = DAT.A.StepsDiffAbsC;
					}
					else if (DAT.A.StepsDiffAbsY >= DAT.A.StepsDiffAbsX && DAT.A.StepsDiffAbsY >= DAT.A.StepsDiffAbsU && DAT.A.StepsDiffAbsY >= DAT.A.StepsDiffAbsC)
					{
						Richtung = 1;
						HauptSteps = DAT.A.StepsDiffAbsY;
						HauptStepsHalbe = DAT.A.StepsDiffAbsY / 2;
						NebenSteps1 = DAT.A.StepsDiffAbsX;
						NebenSteps2 = DAT.A.StepsDiffAbsZ;
						NebenSteps3 = DAT.A.StepsDiffAbsU;
						NebenSteps4 = DAT.A.StepsDiffAbsC;
					}
					else if (DAT.A.StepsDiffAbsU >= DAT.A.StepsDiffAbsX && DAT.A.StepsDiffAbsU >= DAT.A.StepsDiffAbsY && DAT.A.StepsDiffAbsU >= DAT.A.StepsDiffAbsC)
					{
						Richtung = 3;
						HauptSteps = DAT.A.StepsDiffAbsU;
						HauptStepsHalbe = DAT.A.StepsDiffAbsU / 2;
						NebenSteps1 = DAT.A.StepsDiffAbsX;
						NebenSteps2 = DAT.A.StepsDiffAbsY;
						NebenSteps3 = DAT.A.StepsDiffAbsZ;
						NebenSteps4 = DAT.A.StepsDiffAbsC;
					}
					else
					{
						Richtung = 4;
						HauptSteps = DAT.A.StepsDiffAbsC;
						HauptStepsHalbe = DAT.A.StepsDiffAbsC / 2;
						NebenSteps1 = DAT.A.StepsDiffAbsX;
						NebenSteps2 = DAT.A.StepsDiffAbsY;
						NebenSteps3 = DAT.A.StepsDiffAbsZ;
						NebenSteps4 = DAT.A.StepsDiffAbsU;
					}
					LeitAchse = Richtung;
					Richtung += 28;
					break;
				case 44:
				case 45:
					WinkBahn1 = 8;
					if (DAT.A.StepsDiffAbsX >= DAT.A.StepsDiffAbsZ && DAT.A.StepsDiffAbsX >= DAT.A.StepsDiffAbsU && DAT.A.StepsDiffAbsX >= DAT.A.StepsDiffAbsC)
					{
						Richtung = 0;
						HauptSteps = DAT.A.StepsDiffAbsX;
						HauptStepsHalbe = DAT.A.StepsDiffAbsX / 2;
						NebenSteps1 = DAT.A.StepsDiffAbsY;
						NebenSteps2 = DAT.A.StepsDiffAbsZ;
						NebenSteps3 = DAT.A.StepsDiffAbsU;
						NebenSteps4 = DAT.A.StepsDiffAbsC;
					}
					else if (DAT.A.StepsDiffAbsZ >= DAT.A.StepsDiffAbsX && DAT.A.StepsDiffAbsZ >= DAT.A.StepsDiffAbsU && DAT.A.StepsDiffAbsZ >= DAT.A.StepsDiffAbsC)
					{
						Richtung = 2;
						HauptSteps = DAT.A.StepsDiffAbsZ;
						HauptStepsHalbe = DAT.A.StepsDiffAbsZ / 2;
						NebenSteps1 = DAT.A.StepsDiffAbsX;
						NebenSteps2 = DAT.A.StepsDiffAbsY;
						NebenSteps3 = DAT.A.StepsDiffAbsU;
						NebenSteps4 = DAT.A.StepsDiffAbsC;
					}
					else if (DAT.A.StepsDiffAbsU >= DAT.A.StepsDiffAbsX && DAT.A.StepsDiffAbsU >= DAT.A.StepsDiffAbsZ && DAT.A.StepsDiffAbsU >= DAT.A.StepsDiffAbsC)
					{
						Richtung = 3;
						HauptSteps = DAT.A.StepsDiffAbsU;
						HauptStepsHalbe = DAT.A.StepsDiffAbsU / 2;
						NebenSteps1 = DAT.A.StepsDiffAbsX;
						NebenSteps2 = DAT.A.StepsDiffAbsY;
						NebenSteps3 = DAT.A.StepsDiffAbsZ;
						NebenSteps4 = DAT.A.StepsDiffAbsC;
					}
					else
					{
						Richtung = 4;
						HauptSteps = DAT.A.StepsDiffAbsC;
						HauptStepsHalbe = DAT.A.StepsDiffAbsC / 2;
						NebenSteps1 = DAT.A.StepsDiffAbsX;
						NebenSteps2 = DAT.A.StepsDiffAbsY;
						NebenSteps3 = DAT.A.StepsDiffAbsZ;
						NebenSteps4 = DAT.A.StepsDiffAbsU;
					}
					LeitAchse = Richtung;
					Richtung += 28;
					break;
				case 46:
					WinkBahn1 = 9;
					if (DAT.A.StepsDiffAbsY >= DAT.A.StepsDiffAbsZ && DAT.A.StepsDiffAbsY >= DAT.A.StepsDiffAbsU && DAT.A.StepsDiffAbsY >= DAT.A.StepsDiffAbsC)
					{
						Richtung = 1;
						HauptSteps = DAT.A.StepsDiffAbsY;
						HauptStepsHalbe = DAT.A.StepsDiffAbsY / 2;
						NebenSteps1 = DAT.A.StepsDiffAbsX;
						NebenSteps2 = DAT.A.StepsDiffAbsZ;
						NebenSteps3 = DAT.A.StepsDiffAbsU;
						NebenSteps4 = DAT.A.StepsDiffAbsC;
					}
					else if (DAT.A.StepsDiffAbsZ >= DAT.A.StepsDiffAbsY && DAT.A.StepsDiffAbsZ >= DAT.A.StepsDiffAbsU && DAT.A.StepsDiffAbsZ >= DAT.A.StepsDiffAbsC)
					{
						Richtung = 2;
						HauptSteps = DAT.A.StepsDiffAbsZ;
						HauptStepsHalbe = DAT.A.StepsDiffAbsZ / 2;
						NebenSteps1 = DAT.A.StepsDiffAbsX;
						NebenSteps2 = DAT.A.StepsDiffAbsY;
						NebenSteps3 = DAT.A.StepsDiffAbsU;
						NebenSteps4 = DAT.A.StepsDiffAbsC;
					}
					else if (DAT.A.StepsDiffAbsU >= DAT.A.StepsDiffAbsY && DAT.A.StepsDiffAbsU >= DAT.A.StepsDiffAbsZ && DAT.A.StepsDiffAbsU >= DAT.A.StepsDiffAbsC)
					{
						Richtung = 3;
						HauptSteps = DAT.A.StepsDiffAbsU;
						HauptStepsHalbe = DAT.A.StepsDiffAbsU / 2;
						NebenSteps1 = DAT.A.StepsDiffAbsX;
						NebenSteps2 = DAT.A.StepsDiffAbsY;
						NebenSteps3 = DAT.A.StepsDiffAbsZ;
						NebenSteps4 = DAT.A.StepsDiffAbsC;
					}
					else
					{
						Richtung = 4;
						HauptSteps = DAT.A.StepsDiffAbsC;
						HauptStepsHalbe = DAT.A.StepsDiffAbsC / 2;
						NebenSteps1 = DAT.A.StepsDiffAbsX;
						NebenSteps2 = DAT.A.StepsDiffAbsY;
						NebenSteps3 = DAT.A.StepsDiffAbsZ;
						NebenSteps4 = DAT.A.StepsDiffAbsU;
					}
					LeitAchse = Richtung;
					Richtung += 28;
					break;
				case 47:
					WinkBahn1 = 9;
					if (DAT.A.StepsDiffAbsX >= DAT.A.StepsDiffAbsY && DAT.A.StepsDiffAbsX >= DAT.A.StepsDiffAbsZ && DAT.A.StepsDiffAbsX >= DAT.A.StepsDiffAbsU && DAT.A.StepsDiffAbsX >= DAT.A.StepsDiffAbsC)
					{
						Richtung = 0;
						HauptSteps = DAT.A.StepsDiffAbsX;
						HauptStepsHalbe = DAT.A.StepsDiffAbsX / 2;
						NebenSteps1 = DAT.A.StepsDiffAbsY;
						NebenSteps2 = DAT.A.StepsDiffAbsZ;
						NebenSteps3 = DAT.A.StepsDiffAbsU;
						NebenSteps4 = DAT.A.StepsDiffAbsC;
					}
					else if (DAT.A.StepsDiffAbsY >= DAT.A.StepsDiffAbsX && DAT.A.StepsDiffAbsY >= DAT.A.StepsDiffAbsZ && DAT.A.StepsDiffAbsY >= DAT.A.StepsDiffAbsU && DAT.A.StepsDiffAbsY >= DAT.A.StepsDiffAbsC)
					{
						Richtung = 1;
						HauptSteps = DAT.A.StepsDiffAbsY;
						HauptStepsHalbe = DAT.A.StepsDiffAbsY / 2;
						NebenSteps1 = DAT.A.StepsDiffAbsX;
						NebenSteps2 = DAT.A.StepsDiffAbsZ;
						NebenSteps3 = DAT.A.StepsDiffAbsU;
						NebenSteps4 = DAT.A.StepsDiffAbsC;
					}
					else if (DAT.A.StepsDiffAbsZ >= DAT.A.StepsDiffAbsX && DAT.A.StepsDiffAbsZ >= DAT.A.StepsDiffAbsY && DAT.A.StepsDiffAbsZ >= DAT.A.StepsDiffAbsU && DAT.A.StepsDiffAbsZ >= DAT.A.StepsDiffAbsC)
					{
						Richtung = 2;
						HauptSteps = DAT.A.StepsDiffAbsZ;
						HauptStepsHalbe = DAT.A.StepsDiffAbsZ / 2;
						NebenSteps1 = DAT.A.StepsDiffAbsX;
						NebenSteps2 = DAT.A.StepsDiffAbsY;
						NebenSteps3 = DAT.A.StepsDiffAbsU;
						NebenSteps4 = DAT.A.StepsDiffAbsC;
					}
					else if (DAT.A.StepsDiffAbsU >= DAT.A.StepsDiffAbsX && DAT.A.StepsDiffAbsU >= DAT.A.StepsDiffAbsY && DAT.A.StepsDiffAbsU >= DAT.A.StepsDiffAbsZ && DAT.A.StepsDiffAbsU >= DAT.A.StepsDiffAbsC)
					{
						Richtung = 3;
						HauptSteps = DAT.A.StepsDiffAbsU;
						HauptStepsHalbe = DAT.A.StepsDiffAbsU / 2;
						NebenSteps1 = DAT.A.StepsDiffAbsX;
						NebenSteps2 = DAT.A.StepsDiffAbsY;
						NebenSteps3 = DAT.A.StepsDiffAbsZ;
						NebenSteps4 = DAT.A.StepsDiffAbsC;
					}
					else
					{
						Richtung = 4;
						HauptSteps = DAT.A.StepsDiffAbsC;
						HauptStepsHalbe = DAT.A.StepsDiffAbsC / 2;
						NebenSteps1 = DAT.A.StepsDiffAbsX;
						NebenSteps2 = DAT.A.StepsDiffAbsY;
						NebenSteps3 = DAT.A.StepsDiffAbsZ;
						NebenSteps4 = DAT.A.StepsDiffAbsU;
					}
					LeitAchse = Richtung;
					Richtung += 28;
					break;
				}
				// Example: X moving down and C moving down gives 1 + 16 = 17.
				Steuerbyte = 0;
				if (DifferenzX != 0)
				{
					Steuerbyte++;
				}
				if (DifferenzY != 0)
				{
					Steuerbyte += 2;
				}
				if (DifferenzZ != 0)
				{
					Steuerbyte += 4;
				}
				if (DifferenzU != 0)
				{
					Steuerbyte += 8;
				}
				if (DifferenzC != 0)
				{
					Steuerbyte += 16;
				}
				// The leading axis's travel divides every speed share and the time computation
				// below.
				switch (LeitAchse)
				{
				case 0:
					DiffMerk0Leit = DiffMerk0X;
					break;
				case 1:
					DiffMerk0Leit = DiffMerk0Y;
					break;
				case 2:
					DiffMerk0Leit = DiffMerk0Z;
					break;
				case 3:
					DiffMerk0Leit = DiffMerk0U;
					break;
				case 4:
					DiffMerk0Leit = DiffMerk0C;
					break;
				}
				WinkBahn2 = DrehWinkGrad(HauptSteps, NebenSteps1);
				WinkBahn3 = DrehWinkGrad(HauptSteps, NebenSteps2);
				WinkBahn4 = DrehWinkGrad(HauptSteps, NebenSteps3);
				WinkBahn5 = DrehWinkGrad(HauptSteps, NebenSteps4);
				// Path length in steps. X, Y and Z always count, U and C only when they lead. For
				// example, X 300, Y 400 and Z 0 give 500.
				distanz = DiffMerk0X * DiffMerk0X + DiffMerk0Y * DiffMerk0Y + DiffMerk0Z * DiffMerk0Z;
				if (LeitAchse == 3)
				{
					distanz += DiffMerk0U * DiffMerk0U;
				}
				if (LeitAchse == 4)
				{
					distanz += DiffMerk0C * DiffMerk0C;
				}
				distanz = Math.Sqrt(distanz);
				if (SpeedVorgabe != 0)
				{
					// The integer speed SpeedCount and the fractional speed SpeedFein are computed side by
					// side. The fractional one has a floor of 0.01 and feeds the start/stop timer
					// on controllers that report bit 64.
					SpeedCount = (int)Math.Max(1.0, (double)DAT.A.LowSpeed);
					// The cast through float keeps SpeedFein at single precision. Every later
					// SpeedFein step does the same.
					SpeedFein = (double)((float)Math.Max(0.01, DAT.A.LowSpeed));
					// The speed cap depends on how many axes move. Masks 1, 2, 4, 8 and 32 have
					// one axis; 5 (X and Z) has two; 7 has three; anything else falls to the
					// four-axis limit.
					switch (Command & 47)
					{
					case 1:
					case 2:
					case 4:
					case 8:
					case 32:
						SpeedCount = Math.Min(SpeedCount, DAT.A.VG01Max1Achs);
						SpeedFein = Math.Min(SpeedFein, (double)DAT.A.VG01Max1Achs);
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
						SpeedCount = Math.Min(SpeedCount, DAT.A.VG01Max2Achs);
						SpeedFein = Math.Min(SpeedFein, (double)DAT.A.VG01Max2Achs);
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
						SpeedCount = Math.Min(SpeedCount, DAT.A.VG01Max3Achs);
						SpeedFein = Math.Min(SpeedFein, (double)DAT.A.VG01Max3Achs);
						break;
					default:
						SpeedCount = Math.Min(SpeedCount, DAT.A.VG01Max4Achs);
						SpeedFein = Math.Min(SpeedFein, (double)DAT.A.VG01Max4Achs);
						break;
					}
					// Integer percent scaling truncates. For example, 200 * 80 / 100 = 160, but 7
					// * 80 / 100 = 5; the floor of 1 keeps the speed positive.
					SpeedCount = Math.Max(1, SpeedCount * DAT.A.BremsFaktor / 100);
					// Converts the path speed to the leader's share. With X 300, Y 400 and Y
					// leading, 160 * 400 / 500 = 128.
					SpeedCount = (int)Math.Max(1.0, DiffMerk0Leit * SpeedCount / distanz);
					SpeedFein = (double)((float)Math.Max(0.01, SpeedFein * DAT.A.BremsFaktor / 100.0));
					SpeedFein = (double)((float)Math.Max(0.01, DiffMerk0Leit * SpeedFein / distanz));
					Bremse1 = SpeedCount;
					Bremse2 = SpeedFein;
					// Each brake check compares with the unbraked SpeedCount, so the limits do not
					// compound; only the smallest one survives. Example: Z leads (AnteilZ 100)
					// with BremsZFaktor 50, which gives 128 * 50 / 100 = 64.
					if ((Command & 4) != 0)
					{
						AnteilZ = (int)Math.Max(1.0, DiffMerk0Z * 100.0 / DiffMerk0Leit);
						if (AnteilZ > DAT.A.BremsZFaktor)
						{
							Bremse1 = Math.Min(Bremse1, Math.Max(1, SpeedCount * DAT.A.BremsZFaktor / AnteilZ));
							Bremse2 = (double)Math.Min((float)Bremse2, (float)Math.Max(0.01, SpeedFein * (double)DAT.A.BremsZFaktor / (double)AnteilZ));
						}
					}
					if ((Command & 8) != 0)
					{
						AnteilU = (int)Math.Max(1.0, DiffMerk0U * 100.0 / DiffMerk0Leit);
						if (AnteilU > DAT.A.BremsUFaktor)
						{
							Bremse1 = Math.Min(Bremse1, Math.Max(1, SpeedCount * DAT.A.BremsUFaktor / AnteilU));
							Bremse2 = (double)Math.Min((float)Bremse2, (float)Math.Max(0.01, SpeedFein * (double)DAT.A.BremsUFaktor / (double)AnteilU));
						}
					}
					if ((Command & 1) != 0)
					{
						AnteilX = (int)Math.Max(1.0, DiffMerk0X * 100.0 / DiffMerk0Leit);
						if (AnteilX > DAT.A.BremsXFaktor)
						{
							Bremse1 = Math.Min(Bremse1, Math.Max(1, SpeedCount * DAT.A.BremsXFaktor / AnteilX));
							Bremse2 = (double)Math.Min((float)Bremse2, (float)Math.Max(0.01, SpeedFein * (double)DAT.A.BremsXFaktor / (double)AnteilX));
						}
					}
					if ((Command & 2) != 0)
					{
						AnteilY = (int)Math.Max(1.0, DiffMerk0Y * 100.0 / DiffMerk0Leit);
						if (AnteilY > DAT.A.BremsYFaktor)
						{
							Bremse1 = Math.Min(Bremse1, Math.Max(1, SpeedCount * DAT.A.BremsYFaktor / AnteilY));
							Bremse2 = (double)Math.Min((float)Bremse2, (float)Math.Max(0.01, SpeedFein * (double)DAT.A.BremsYFaktor / (double)AnteilY));
						}
					}
					if ((Command & 32) != 0)
					{
						AnteilC = (int)Math.Max(1.0, DiffMerk0C * 100.0 / DiffMerk0Leit);
						if (AnteilC > DAT.A.BremsCFaktor)
						{
							Bremse1 = Math.Min(Bremse1, Math.Max(1, SpeedCount * DAT.A.BremsCFaktor / AnteilC));
							Bremse2 = (double)Math.Min((float)Bremse2, (float)Math.Max(0.01, SpeedFein * (double)DAT.A.BremsCFaktor / (double)AnteilC));
						}
					}
					SpeedCount = Bremse1;
					SpeedFein = Bremse2;
					// Leader speed to step units. X, Y and Z are divided by their _100 factors, U
					// is multiplied by StepFaktor and C is left as it is.
					switch (LeitAchse)
					{
					case 0:
						SpeedCount = (int)Math.Max(1.0, SpeedCount / DAT.A.AchsFaktorX_100);
						SpeedFein = (double)((float)Math.Max(0.01, SpeedFein / DAT.A.AchsFaktorX_100));
						break;
					case 1:
						SpeedCount = (int)Math.Max(1.0, SpeedCount / DAT.A.AchsFaktorY_100);
						SpeedFein = (double)((float)Math.Max(0.01, SpeedFein / DAT.A.AchsFaktorY_100));
						break;
					case 2:
						SpeedCount = (int)Math.Max(1.0, SpeedCount / DAT.A.AchsFaktorZ_100);
						SpeedFein = (double)((float)Math.Max(0.01, SpeedFein / DAT.A.AchsFaktorZ_100));
						break;
					case 3:
						SpeedCount = Math.Max(1, SpeedCount * DAT.A.StepFaktor);
						SpeedFein = (double)((float)Math.Max(0.01, SpeedFein * DAT.A.StepFaktor));
						break;
					case 4:
						break;
					}
					// Speeds are later passed in tenths (times 10), so capping at MaxFreq / 10
					// keeps that product within MaxFreq. For example, MaxFreq 25005 gives a cap of
					// 2500.
					SpeedCount = (int)Math.Min(SpeedCount, (long)((ulong)(DAT.A.MaxFreq / 10u)));
					SpeedFein = Math.Min(SpeedFein, (double)(DAT.A.MaxFreq / 10u));
					// At or below the ramp start speed the move runs at constant speed without a
					// ramp.
					if (SpeedCount <= DAT.A.KosyRampeStart * DAT.A.StepFaktor)
					{
						if ((DAT.COMD.ControlProps & 64U) == 64U)
						{
							// Controllers reporting bit 64 get a timer value from the fractional
							// speed. The 128 offset is then added to the direction byte, and no
							// ramp data are computed.
							this.CalcStartStopMasterTimerwertCursorSng(SpeedFein, out Timerwert);
							DAT.A.SlowOffset = 128;
						}
						else
						{
							// With start equal to target, CalcSpeedWerte yields a flat profile,
							// and CalcTimerwert then sets Timerwert from the integer speed.
							StartFrequenz = SpeedCount * 10;
							SollFrequenz = SpeedCount * 10;
							this.CalcSpeedWerte(ref StartFrequenz, ref SollFrequenz, HauptSteps, out AnzahlBTKonstant, out IndexStart, out IndexSoll1, out Timerwert);
							this.myOutCOM.CalcTimerwert(SpeedCount, ref Timerwert);
						}
					}
					else
					{
						// Above the ramp start speed, CalcSpeedWerte builds a ramp from the start
						// speed to the target, in tenths. It may lower the target, so SpeedCount is
						// read back from SollFrequenz.
						StartFrequenz = DAT.A.KosyRampeStart * DAT.A.StepFaktor * 10;
						SollFrequenz = SpeedCount * 10;
						this.CalcSpeedWerte(ref StartFrequenz, ref SollFrequenz, HauptSteps, out AnzahlBTKonstant, out IndexStart, out IndexSoll1, out Timerwert);
						SpeedCount = SollFrequenz / 10;
						// Example with KosyRampeStart 20 and StepFaktor 1: if the target comes
						// back as 180 tenths, SpeedCount 18 is at or below 20, so CalcTimerwert
						// replaces Timerwert for constant speed.
						if (SpeedCount <= DAT.A.KosyRampeStart * DAT.A.StepFaktor)
						{
							this.myOutCOM.CalcTimerwert(SpeedCount, ref Timerwert);
						}
					}
					if (WinkBahn1 == 0)
					{
						// Pure X, Y or Z moves on a machine with Z and depth correction, where the
						// caller did not request Z, get offset 42 instead of 3, and the Z bit is
						// added to Command.
						if (DAT.A.DepthCorrOk && DAT.A.MitZAchse && (Command2 & 7) < 4)
						{
							Richtung += 42;
							Command += 4;
						}
						else if (DAT.A.DepthCorrOk && DAT.A.MitZAchse && (Command2 & 7) == 4 && DifferenzZ == 0 && DAT.A.PosIstZ + num23 > DAT.A.TempPosRefZ + DAT.A.PosRefZ)
						{
							// When only Z was requested, it moves up, and the current Z lies above
							// the reference sum, this separate command 68 is sent instead. It
							// carries the speed, capped at the ramp start, followed by the bytes
							// 0, 2 and 2.
							SpeedCount = Math.Min(SpeedCount, DAT.A.KosyRampeStart * DAT.A.StepFaktor);
							this.myOutCOM.SendBef(68, 22, out ErrorCode, 1000);
							if (ErrorCode == 0)
							{
								this.myOutCOM.SendByte(SpeedCount);
								this.myOutCOM.SendByte(0);
								this.myOutCOM.SendByte(2);
								this.myOutCOM.SendByte(2);
								this.myOutCOM.WaitCode(6, out ErrorCode);
								if (ErrorCode == 0)
								{
									this.myOutCOM.HandleStep(ref ErrorCode);
								}
							}
							// This path releases the brakes itself and returns, so the general
							// frame below is never sent for it.
							if (!DAT.A.StopFlag && ErrorCode == 0)
							{
								this.SetzeBremsen(Command, false, out ErrorCode);
							}
							return;
						}
						else
						{
							Richtung += 3;
						}
						// The opening byte goes out before WaitCode(22). Variant 0 uses 33,
						// variants 1 to 4 use 65, and variants 5 and above use 67, or 190 when
						// IndexBAE is 7 or 12.
						this.myOutCOM.SendByte(33);
					}
					else if (WinkBahn1 > 0 && WinkBahn1 < 5)
					{
						Richtung += 4;
						this.myOutCOM.SendByte(65);
					}
					else
					{
						Richtung += 5;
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
					// Without SpeedFlag, the VG00 limit for the axis count is the starting speed.
					// There is no LowSpeed, no path-share scaling, no start/stop timer and no
					// depth correction.
					switch (Command & 47)
					{
					case 1:
					case 2:
					case 4:
					case 8:
					case 32:
						SpeedCount = Math.Max(1, DAT.A.VG00Max1Achs);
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
						SpeedCount = Math.Max(1, DAT.A.VG00Max2Achs);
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
						SpeedCount = Math.Max(1, DAT.A.VG00Max3Achs);
						break;
					default:
						SpeedCount = Math.Max(1, DAT.A.VG00Max4Achs);
						break;
					}
					// Unlike the LowSpeed branch, no floor of 1 is applied here; the per-axis
					// conversion below supplies it for X, Y, Z and U.
					SpeedCount = SpeedCount * DAT.A.BremsFaktor / 100;
					Bremse1 = SpeedCount;
					if ((Command & 4) != 0)
					{
						AnteilZ = (int)Math.Max(1.0, DiffMerk0Z * 100.0 / DiffMerk0Leit);
						if (AnteilZ > DAT.A.BremsZFaktor)
						{
							Bremse1 = Math.Min(Bremse1, Math.Max(1, SpeedCount * DAT.A.BremsZFaktor / AnteilZ));
						}
					}
					if ((Command & 8) != 0)
					{
						AnteilU = (int)Math.Max(1.0, DiffMerk0U * 100.0 / DiffMerk0Leit);
						if (AnteilU > DAT.A.BremsUFaktor)
						{
							Bremse1 = Math.Min(Bremse1, Math.Max(1, SpeedCount * DAT.A.BremsUFaktor / AnteilU));
						}
					}
					if ((Command & 1) != 0)
					{
						AnteilX = (int)Math.Max(1.0, DiffMerk0X * 100.0 / DiffMerk0Leit);
						if (AnteilX > DAT.A.BremsXFaktor)
						{
							Bremse1 = Math.Min(Bremse1, Math.Max(1, SpeedCount * DAT.A.BremsXFaktor / AnteilX));
						}
					}
					if ((Command & 2) != 0)
					{
						AnteilY = (int)Math.Max(1.0, DiffMerk0Y * 100.0 / DiffMerk0Leit);
						if (AnteilY > DAT.A.BremsYFaktor)
						{
							Bremse1 = Math.Min(Bremse1, Math.Max(1, SpeedCount * DAT.A.BremsYFaktor / AnteilY));
						}
					}
					if ((Command & 32) != 0)
					{
						AnteilC = (int)Math.Max(1.0, DiffMerk0C * 100.0 / DiffMerk0Leit);
						if (AnteilC > DAT.A.BremsCFaktor)
						{
							Bremse1 = Math.Min(Bremse1, Math.Max(1, SpeedCount * DAT.A.BremsCFaktor / AnteilC));
							Bremse2 = (double)Math.Min((float)Bremse2, (float)Math.Max(0.01, SpeedFein * (double)DAT.A.BremsCFaktor / (double)AnteilC));
						}
					}
					SpeedCount = Bremse1;
					switch (LeitAchse)
					{
					case 0:
						SpeedCount = (int)Math.Max(1.0, SpeedCount / DAT.A.AchsFaktorX_100);
						break;
					case 1:
						SpeedCount = (int)Math.Max(1.0, SpeedCount / DAT.A.AchsFaktorY_100);
						break;
					case 2:
						SpeedCount = (int)Math.Max(1.0, SpeedCount / DAT.A.AchsFaktorZ_100);
						break;
					case 3:
						SpeedCount = Math.Max(1, SpeedCount * DAT.A.StepFaktor);
						break;
					case 4:
						break;
					}
					SpeedCount = (int)Math.Min(SpeedCount, (long)((ulong)(DAT.A.MaxFreq / 10u)));
					// Same ramp decision as in the LowSpeed branch: constant speed at or below the
					// ramp start, otherwise a ramp whose target is read back from SollFrequenz.
					if (SpeedCount <= DAT.A.KosyRampeStart * DAT.A.StepFaktor)
					{
						StartFrequenz = SpeedCount * 10;
						SollFrequenz = SpeedCount * 10;
						this.CalcSpeedWerte(ref StartFrequenz, ref SollFrequenz, HauptSteps, out AnzahlBTKonstant, out IndexStart, out IndexSoll1, out Timerwert);
						this.myOutCOM.CalcTimerwert(SpeedCount, ref Timerwert);
					}
					else
					{
						StartFrequenz = DAT.A.KosyRampeStart * DAT.A.StepFaktor * 10;
						SollFrequenz = SpeedCount * 10;
						this.CalcSpeedWerte(ref StartFrequenz, ref SollFrequenz, HauptSteps, out AnzahlBTKonstant, out IndexStart, out IndexSoll1, out Timerwert);
						SpeedCount = SollFrequenz / 10;
						if (SpeedCount <= DAT.A.KosyRampeStart * DAT.A.StepFaktor)
						{
							this.myOutCOM.CalcTimerwert(SpeedCount, ref Timerwert);
						}
					}
					if (WinkBahn1 == 0)
					{
						Richtung += 3;
						this.myOutCOM.SendByte(33);
					}
					else if (WinkBahn1 > 0 && WinkBahn1 < 5)
					{
						Richtung += 4;
						this.myOutCOM.SendByte(65);
					}
					else
					{
						Richtung += 5;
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
				// Bit 16 is added to the command byte on machines with a Z axis. The axis switches
				// above masked it out with 47.
				if (DAT.A.MitZAchse)
				{
					Command += 16;
				}
				// Example: X leads a plain X/Y move, so (0 + 3) * 3 = 9. U leads variant 1, so (3
				// + 28 + 4) * 3 = 105.
				Richtung *= 3;
				// FreqV converts the leader's step speed back into units per time for the path
				// speed report.
				switch (LeitAchse)
				{
				case 0:
					FreqV = SpeedCount * DAT.A.AchsFaktorX;
					break;
				case 1:
					FreqV = SpeedCount * DAT.A.AchsFaktorY;
					break;
				case 2:
					FreqV = SpeedCount * DAT.A.AchsFaktorZ;
					break;
				case 3:
					FreqV = SpeedCount * DAT.A.AchsFaktorU;
					break;
				case 4:
					if (DAT.A.IndexBAE == 7 || DAT.A.IndexBAE == 12)
					{
						FreqV = SpeedCount * DAT.A.AchsFaktorC;
					}
					else
					{
						// For C the factor is divided by 100 unless IndexBAE is 7 or 12, the same
						// condition that chose opening byte 190.
						FreqV = SpeedCount * DAT.A.AchsFaktorC / 100.0;
					}
					break;
				}
				// RealLowSpeed is the path speed that results, from units per step on the leading
				// axis, e.g. a lead of 400 at 2 units per second gives Zeit = 200 and a path of
				// 500 / 200 rounds to 3.
				Zeit = DiffMerk0Leit / FreqV;
				RealSpeed = (double)((float)(distanz / Zeit + 0.5));
				DAT.A.RealLowSpeed = (float)RealSpeed;
				this.OnMoveKosy_ValueChanged(8);
				// The controller must answer code 22 to the opening byte before the parameters are
				// sent. On failure nothing more is sent and the brakes stay engaged.
				this.myOutCOM.WaitCode(22, out ErrorCode);
				// SlowOffset is added after the multiplication by 3, so the 128 reaches the
				// controller unscaled.
				Richtung += DAT.A.SlowOffset;
				if (ErrorCode == 0)
				{
					// Frame order: direction, command mask, constant-phase count, start and target
					// ramp indices, timer value, direction bits, then the leader's step count and
					// the secondary counts.
					this.myOutCOM.SendByte(Richtung);
					this.myOutCOM.SendByte(Command);
					this.myOutCOM.SendLong(AnzahlBTKonstant, ref ErrorCode);
					this.myOutCOM.SendInt(IndexStart, ref ErrorCode);
					this.myOutCOM.SendInt(IndexSoll1, ref ErrorCode);
					this.myOutCOM.SendLongInt(Timerwert, ref ErrorCode);
					this.myOutCOM.SendByte(Steuerbyte);
					this.myOutCOM.SendLong(HauptSteps, ref ErrorCode);
					this.myOutCOM.SendLong(NebenSteps1, ref ErrorCode);
					this.myOutCOM.SendLong(NebenSteps2, ref ErrorCode);
					// The U count is sent only for commands with four or more axes, and the C
					// count only for five-axis commands, to match WinkBahn1.
					if (WinkBahn1 > 0)
					{
						this.myOutCOM.SendLong(NebenSteps3, ref ErrorCode);
					}
					if (WinkBahn1 >= 5)
					{
						this.myOutCOM.SendLong(NebenSteps4, ref ErrorCode);
					}
					// Code 6 confirms the frame. HandleStep then runs only on success and may set
					// ErrorCode.
					this.myOutCOM.WaitCode(6, out ErrorCode);
					if (ErrorCode == 0)
					{
						this.myOutCOM.HandleStep(ref ErrorCode);
					}
				}
				// The brakes are released only when the move finished without error and no stop
				// was requested. Otherwise they stay engaged from the earlier SetzeBremsen call.
				if (!DAT.A.StopFlag && ErrorCode == 0)
				{
					this.SetzeBremsen(Command, false, out ErrorCode);
				}
			}
		}
	}
}
