/*
 * Plans and sends one straight-line move for up to four axes, chosen by bits 1, 2, 4 and 8 of
 * MotorSave for X, Y, Z and U. Targets are read as absolute or relative values, rounded to step
 * counts and checked against each axis's limit. SetzeBremsen and SpielAusgleich then run before
 * any motion. The axis with the most steps leads: its count, the path length and the brake
 * percentages give the step frequency, and CalcSpeedWerte plus the myOutCOM timer helpers give the
 * ramp values. A command with the step counts follows, then HandleStep, and the brakes are
 * released only after an error-free, unstopped move.
 */
using System ;
using DEV_UTILS ;
using System.Windows.Forms ;
using System.Net.NetworkInformation;

using OUTM ;
using MISC ;
using STRUDAT ;
using MAGL ;


namespace KOSY_MOVE
{
	public partial class Move_Kosy
	{
		/// <summary>
		/// MassArt 0 means absolute targets, and any other value means targets relative to PosIst.
		/// A nonzero SpeedFlag selects the LowSpeed/VG01 settings instead of VG00. ErrorCode is 0
		/// on success, 18 for a U move that ControlProps does not allow, or per-axis range bits
		/// 0x01, 0x02, 0x04 and 0x84. It can also carry a brake error.
		/// </summary>
		public void UGerade_IF5_mitBremse(int MotorSave , int MassArt , int SpeedFlag , 
			double XSave , double YSave , double ZSave , double USave , 
			out int ErrorCode)
		{
			// Each of these is later set to one axis's absolute step count, held as a double for
			// the path-length and ratio math.
			double PosSollXS = 0;
			double PosSollYS = 0;
			double PosSollZS = 0;
			double PosSollUS = 0;
			double StepWdhlgS = 0;
			double HilfsFloat = 0;
			double FahrFloat = 0;
			double DauerFloat = 0;
			double PCGrad = 0;
			double VminMitBremsFaktor = 0;
			Boolean XAch = false;
			Boolean YAch = false;
			Boolean ZAch = false;
			Boolean UAch = false;
			int StepNumMode = 0;
			int StepDiffAbsMax = 0;
			int StepDiffAbsMid = 0;
			int StepDiffAbsMin = 0;
			int StepDiffAbs4 = 0;
			int RampStep = 0;
			int RampStepKonst = 0;
			int NotAusGrundTest = 0;
			int MCodeBef = 0;
			int MCodeBefGrp = 0;
			int LaufMCodeBefGrp = 0;
			int StepDiffMinAbs = 0;
			int StepDiffMaxAbs = 0;
			int StepDiffMidAbs = 0;
			int AzAchsNoStep = 0;
			int ByteLoAchsNoStep = 0;
			int WarteZeit = 0;
			int ByteHiAchsNoStep = 0;
			int Timer1Wert = 0;
			int Timer2Wert = 0;
			int Timer3Wert = 0;
			int i = 0;
			int UebergTyp = 0;
			double factorD = 0;
			int DomainSize = 0;
			int Progress = 0;
			int ProgressPrev = 0;
			int ColorFlag = 0;
			int NoColorFlag = 0;
			int StepRift = 0;
			int CutWinkelFile = 0;
			double MaxStepWert = 0;
			int[] CutStepWerte = new int[1];
			int WA = 0;
			int StepsZAchse = 0;
			int TP = 0;
			int TP0 = 0;
			int TP12 = 0;
			int AEA0 = 0;
			int r_hz = 0;
			int r_vmax = 0;
			int MotorNum = 0;
			int MotorMode = 0;
			int MaxAchse = 0;
			int DirX = 0;
			int DirY = 0;
			int DirZ = 0;
			int DirU = 0;
			int FahrFreq = 0;
			int FreqMitBremsFaktor = 0;
			int DrehWinkelXGrad = 0;
			int DrehWinkelZGrad = 0;
			int DrehWinkelUGrad = 0;
			double Serr = 0;
			int Moto = 0;
			double StepMitSpielAusgleich = 0;
			double LowSpeedIllegal = 0;
			double VminSetting = 0;
			int Fehler = 0;
			int ProgrammFileIndex = 0;
			int ProgrammFileCount = 0;
			int AnzCorr = 0;
			double AnzVorschubFloat = 0;
			ErrorCode = 0;
			// TP0, TP12 and AEA0 stay 0 when the cursor-timer branch skips CalcSpeedWerte, and are
			// then sent as zeros.
			TP0 = 0;
			// SlowOffset is added to the mode byte before sending and is set to 0x80 only in the
			// cursor-timer branch. Clearing it here keeps an earlier call's offset out of this
			// move.
			DAT.A.SlowOffset = 0;
			ProgrammFileIndex = 0;
			OnMoveKosy_ValueChanged(8);
			NotAusGrundTest = MotorSave;
			MotorNum = 0;
			// Bit 8 is U. A U move needs bit 0x0001 of ControlProps; otherwise the method returns
			// 18 before any position is written.
			Moto = NotAusGrundTest & 8;
			if (Moto != 0)
			{
				if ((DAT.COMD.ControlProps & (int)0x0001u) == 0)
				{
					ErrorCode = 18;
					return;
				}
			}
			TP = 0;
			WA = 0;
			StepsZAchse = 0;
			CutWinkelFile = 0;
			MCodeBef = SpeedFlag;
			// & binds more loosely than +, so the mask is 0x2004. If neither bit is set, a
			// slow-speed request with LowSpeed exactly 1000.0 becomes a normal-speed move.
			if ((DAT.COMD.ControlProps & (int)(0x0004u) + (int)(0x2000u)) == 0)
			{
				if (MCodeBef != 0)
				{
					if (DAT.A.LowSpeed == (double)1000.0)
					{
						MCodeBef = 0;
					}
				}
			}
			// With no Z axis the Z bit is dropped. The mask 251 also clears every bit above 7.
			if (DAT.A.MitZAchse == false)
			{
				NotAusGrundTest = NotAusGrundTest & 251;
			}
			// In absolute mode the target is both reference offsets plus the value; in relative
			// mode it is the actual position plus the value. Axes whose bit is clear keep their
			// previous PosSoll.
			if (MassArt == 0)
			{
				if ((NotAusGrundTest & 1) == 1)
					DAT.A.PosSollX = (DAT.A.TempPosRefX + DAT.A.PosRefX) + XSave;
				if ((NotAusGrundTest & 2) == 2)
					DAT.A.PosSollY = (DAT.A.TempPosRefY + DAT.A.PosRefY) + YSave;
				if ((NotAusGrundTest & 4) == 4)
					DAT.A.PosSollZ = (DAT.A.TempPosRefZ + DAT.A.PosRefZ) + ZSave;
				if ((NotAusGrundTest & 8) == 8)
					DAT.A.PosSollU = (DAT.A.TempPosRefU + DAT.A.PosRefU) + USave;
			}
			else
			{
				if ((NotAusGrundTest & 1) == 1)
					DAT.A.PosSollX = DAT.A.PosIstX + XSave;
				if ((NotAusGrundTest & 2) == 2)
					DAT.A.PosSollY = DAT.A.PosIstY + YSave;
				if ((NotAusGrundTest & 4) == 4)
					DAT.A.PosSollZ = DAT.A.PosIstZ + ZSave;
				if ((NotAusGrundTest & 8) == 8)
					DAT.A.PosSollU = DAT.A.PosIstU + USave;
			}
			// Adding 0.5 before the cast rounds to the nearest step, e.g. 12.347 / 0.01 = 1234.7
			// becomes 1235. Accepted targets run from 0 to StepsMax + 2 inclusive. Out of range,
			// only an error bit is set and PosSoll keeps the new value.
			if ((NotAusGrundTest & 1) == 1)
			{
				DAT.A.StepsSollX = (int)(DAT.A.PosSollX / DAT.A.AchsFaktorX + 0.5);
				if ((0 <= DAT.A.StepsSollX) && (DAT.A.StepsSollX <= DAT.A.StepsMaxX +
					2 ))
				{
					DAT.A.StepsDiffX = DAT.A.StepsSollX - DAT.A.StepsIstX;
					// Direction 0 covers forward and zero distance, and 1 means backward. These
					// values feed SpielAusgleich and WarteZeit.
					if (DAT.A.StepsDiffX >= 0)
					{
						DirX = 0;
					}
					else
					{
						DirX = 1;
					}
					DAT.A.StepsDiffAbsX = Math.Abs(DAT.A.StepsDiffX);
					// An axis already at its target leaves the mask. It then no longer counts for
					// the axis-count speed limits, the dominant-axis choice or the command.
					if (DAT.A.StepsDiffAbsX == 0)
						NotAusGrundTest = NotAusGrundTest & 254;
				}
				else
				{
					ErrorCode = ErrorCode | 0x01;
				}
			}
			else
			{
				// A deselected axis gets distance 0, so the dominant-axis comparisons below ignore
				// it.
				DAT.A.StepsDiffAbsX = 0;
			}
			if ((NotAusGrundTest & 2) == 2)
			{
				DAT.A.StepsSollY = (int)(DAT.A.PosSollY / DAT.A.AchsFaktorY + 0.5);
				if ((0 <= DAT.A.StepsSollY) && (DAT.A.StepsSollY <= DAT.A.StepsMaxY +
					2))
				{
					DAT.A.StepsDiffY = DAT.A.StepsSollY - DAT.A.StepsIstY;
					if (DAT.A.StepsDiffY >= 0)
					{
						DirY = 0;
					}
					else
					{
						DirY = 1;
					}
					DAT.A.StepsDiffAbsY = Math.Abs(DAT.A.StepsDiffY);
					if (DAT.A.StepsDiffAbsY == 0)
						NotAusGrundTest = NotAusGrundTest & 253;
				}
				else
				{
					ErrorCode = ErrorCode | 0x02;
				}
			}
			else
			{
				DAT.A.StepsDiffAbsY = 0;
			}
			// Z follows the same rounding, range and direction rules as X and Y.
			if ((NotAusGrundTest & 4) == 4)
			{
				DAT.A.StepsSollZ = (int)(DAT.A.PosSollZ / DAT.A.AchsFaktorZ + 0.5);
				if ((0 <= DAT.A.StepsSollZ) && (DAT.A.StepsSollZ <= DAT.A.StepsMaxZ +
					2))
				{
					DAT.A.StepsDiffZ = DAT.A.StepsSollZ - DAT.A.StepsIstZ;
					if (DAT.A.StepsDiffZ >= 0)
					{
						DirZ = 0;
					}
					else
					{
						DirZ = 1;
					}
					DAT.A.StepsDiffAbsZ = Math.Abs(DAT.A.StepsDiffZ);
					if (DAT.A.StepsDiffAbsZ == 0)
					{
						NotAusGrundTest = NotAusGrundTest & 251;
					}
					else
					{
					}
				}
				else
				{
					ErrorCode = ErrorCode | 0x04;
				}
			}
			else
			{
				DAT.A.StepsDiffAbsZ = 0;
			}
			// U works the same way, but an out-of-range U reports 0x84, which shares bit 0x04 with
			// Z.
			if ((NotAusGrundTest & 8) == 8)
			{
				DAT.A.StepsSollU = (int)(DAT.A.PosSollU / DAT.A.AchsFaktorU + 0.5);
				if ((0 <= DAT.A.StepsSollU) && (DAT.A.StepsSollU <= DAT.A.StepsMaxU +
					2))
				{
					DAT.A.StepsDiffU = DAT.A.StepsSollU - DAT.A.StepsIstU;
					if (DAT.A.StepsDiffU >= 0)
					{
						DirU = 0;
					}
					else
					{
						DirU = 1;
					}
					DAT.A.StepsDiffAbsU = Math.Abs(DAT.A.StepsDiffU);
					if (DAT.A.StepsDiffAbsU == 0)
					{
						NotAusGrundTest = NotAusGrundTest & 247;
					}
					else
					{
						// When U has steps to go and UAxisAntriebsmotor is 0, a switched-off U
						// servo is turned on and waited for before the brakes are handled. This is
						// skipped if an earlier axis already failed its range check. An error from
						// UServoAnAus is caught by the check below.
						if (DAT.A.UAxisAntriebsmotor == 0)
						{
							if (DAT.A.ServoAusUAchse != 0 && ErrorCode == 0)
							{
							    myOutCOM.UServoAnAus(1 , ref ErrorCode);
								DAT.A.ServoAusUAchse = 0;
								myOutCOM.WarteNachServoAn();
							}
						}
					}
				}
				else
				{
					ErrorCode = ErrorCode | (0x04 + 0x80);
				}
			}
			else
			{
				DAT.A.StepsDiffAbsU = 0;
			}
			// An empty mask returns with ErrorCode 0. This covers the case where every selected
			// axis is already at its target, or where only Z was requested on a machine without Z.
			if (NotAusGrundTest == 0)
				return;
			// Any range error returns before SetzeBremsen is called.
			if (ErrorCode > 0)
			{
				return;
			}
			else
			{
///Bremse setzen----------------------------------------------------------------------
				SetzeBremsen(NotAusGrundTest , true , out ErrorCode);
				// Brake codes of 8 or more get 0x7C added (8 becomes 132) before returning. A code
				// from 1 to 7 skips the whole motion and leaves that code unchanged at the final
				// return.
				if (ErrorCode != 0)
				{
					if (ErrorCode >= 8)
					{
						ErrorCode = ErrorCode + (0x04 + 0x08 + 0x10 + 
							0x20 + 0x40);
						return;
					}
				}
				else
				{
					// Absolute step counts are copied as doubles for the path length and speed
					// ratios below.
					PosSollXS = DAT.A.StepsDiffAbsX;
					PosSollYS = DAT.A.StepsDiffAbsY;
					PosSollZS = DAT.A.StepsDiffAbsZ;
					PosSollUS = DAT.A.StepsDiffAbsU;
///Spiel Ausgleich--------------------------------------------------------------------
					SpielAusgleich(NotAusGrundTest , DirX , DirY , DirZ , 
						out ErrorCode);
					// SpielAusgleich gets only the X, Y and Z directions. An error from it, or a
					// raised StopFlag, ends the call without the closing SetzeBremsen release.
					if (ErrorCode != 0)
						return;
					if (DAT.A.StopFlag == true)
					{
						return;
					}
					// The low four bits pick a group: 1–7 without U (MotorNum 0), 8–11 U with X/Y,
					// 12–13 Z and U, 14 Y/Z/U, and 15 all four. The axis with the most steps
					// becomes MaxAchse (0 X, 1 Y, 2 Z, 3 U), and ties go to the axis tested first.
					// Mid, Min and 4 take the other counts in fixed axis order, not sorted: X 100,
					// Y 300, Z 500 gives Max 500, Mid 100, Min 300.
					switch (NotAusGrundTest & 15)
					{
						case 1: 
						case 2: 
						case 3: 
						case 4: 
						case 5: 
						case 6: 
						case 7: 
							MotorNum = 0;
							if (((DAT.A.StepsDiffAbsX >= DAT.A.StepsDiffAbsY) && 
								(DAT.A.StepsDiffAbsX >= DAT.A.StepsDiffAbsZ)))
							{
								MotorMode = 0;
								StepDiffAbsMax = DAT.A.StepsDiffAbsX;
								RampStep = (int)((double)(DAT.A.StepsDiffAbsX) / 
									(double)2);
								StepDiffAbsMid = DAT.A.StepsDiffAbsY;
								StepDiffAbsMin = DAT.A.StepsDiffAbsZ;
							}
							else
							{
								if ((DAT.A.StepsDiffAbsY >= DAT.A.StepsDiffAbsX) && 
									(DAT.A.StepsDiffAbsY >= DAT.A.StepsDiffAbsZ))
								{
									MotorMode = 1;
									StepDiffAbsMax = DAT.A.StepsDiffAbsY;
									RampStep = (int)((double)(DAT.A.StepsDiffAbsY) / 
										(double)2);
									StepDiffAbsMid = DAT.A.StepsDiffAbsX;
									StepDiffAbsMin = DAT.A.StepsDiffAbsZ;
								}
								else
								{
									MotorMode = 2;
									StepDiffAbsMax = DAT.A.StepsDiffAbsZ;
									RampStep = (int)((double)(DAT.A.StepsDiffAbsZ) / 
										(double)2);
									StepDiffAbsMid = DAT.A.StepsDiffAbsX;
									StepDiffAbsMin = DAT.A.StepsDiffAbsY;
								}
							}
							MaxAchse = MotorMode;
							break;
						case 8: 
						case 9: 
						case 10: 
						case 11: 
							MotorNum = 1;
							if ((DAT.A.StepsDiffAbsX >= DAT.A.StepsDiffAbsY) && 
								(DAT.A.StepsDiffAbsX >= DAT.A.StepsDiffAbsU))
							{
								MotorMode = 0;
								StepDiffAbsMax = DAT.A.StepsDiffAbsX;
								RampStep = (int)((double)(DAT.A.StepsDiffAbsX) / 
									(double)2);
								StepDiffAbsMid = DAT.A.StepsDiffAbsY;
								StepDiffAbsMin = DAT.A.StepsDiffAbsZ;
								StepDiffAbs4 = DAT.A.StepsDiffAbsU;
							}
							else
							{
								if ((DAT.A.StepsDiffAbsY >= DAT.A.StepsDiffAbsX) && 
									(DAT.A.StepsDiffAbsY >= DAT.A.StepsDiffAbsU))
								{
									MotorMode = 1;
									StepDiffAbsMax = DAT.A.StepsDiffAbsY;
									RampStep = (int)((double)(DAT.A.StepsDiffAbsY) / 
										(double)2);
									StepDiffAbsMid = DAT.A.StepsDiffAbsX;
									StepDiffAbsMin = DAT.A.StepsDiffAbsZ;
									StepDiffAbs4 = DAT.A.StepsDiffAbsU;
								}
								else
								{
									MotorMode = 3;
									StepDiffAbsMax = DAT.A.StepsDiffAbsU;
									RampStep = (int)((double)(DAT.A.StepsDiffAbsU) / 
										(double)2);
									StepDiffAbsMid = DAT.A.StepsDiffAbsX;
									StepDiffAbsMin = DAT.A.StepsDiffAbsY;
									StepDiffAbs4 = DAT.A.StepsDiffAbsZ;
								}
							}
							MaxAchse = MotorMode;
							// Groups containing U use 28 plus the dominant axis number as their
							// mode before the later additions.
							MotorMode = MotorMode + 28;
							break;
						case 12: 
						case 13: 
							MotorNum = 2;
							if ((DAT.A.StepsDiffAbsX >= DAT.A.StepsDiffAbsZ) && 
								(DAT.A.StepsDiffAbsX >= DAT.A.StepsDiffAbsU))
							{
								MotorMode = 0;
								StepDiffAbsMax = DAT.A.StepsDiffAbsX;
								RampStep = (int)((double)(DAT.A.StepsDiffAbsX) / 
									(double)2);
								StepDiffAbsMid = DAT.A.StepsDiffAbsY;
								StepDiffAbsMin = DAT.A.StepsDiffAbsZ;
								StepDiffAbs4 = DAT.A.StepsDiffAbsU;
							}
							else
							{
								if ((DAT.A.StepsDiffAbsZ >= DAT.A.StepsDiffAbsX) && 
									(DAT.A.StepsDiffAbsZ >= DAT.A.StepsDiffAbsU))
								{
									MotorMode = 2;
									StepDiffAbsMax = DAT.A.StepsDiffAbsZ;
									RampStep = (int)((double)(DAT.A.StepsDiffAbsZ) / 
										(double)2);
									StepDiffAbsMid = DAT.A.StepsDiffAbsX;
									StepDiffAbsMin = DAT.A.StepsDiffAbsY;
									StepDiffAbs4 = DAT.A.StepsDiffAbsU;
								}
								else
								{
									MotorMode = 3;
									StepDiffAbsMax = DAT.A.StepsDiffAbsU;
									RampStep = (int)((double)(DAT.A.StepsDiffAbsU) / 
										(double)2);
									StepDiffAbsMid = DAT.A.StepsDiffAbsX;
									StepDiffAbsMin = DAT.A.StepsDiffAbsY;
									StepDiffAbs4 = DAT.A.StepsDiffAbsZ;
								}
							}
							MaxAchse = MotorMode;
							MotorMode = MotorMode + 28;
							break;
						case 14: 
							MotorNum = 3;
							if ((DAT.A.StepsDiffAbsY >= DAT.A.StepsDiffAbsZ) && 
								(DAT.A.StepsDiffAbsY >= DAT.A.StepsDiffAbsU))
							{
								MotorMode = 1;
								StepDiffAbsMax = DAT.A.StepsDiffAbsY;
								RampStep = (int)((double)(DAT.A.StepsDiffAbsY) / 
									(double)2);
								StepDiffAbsMid = DAT.A.StepsDiffAbsX;
								StepDiffAbsMin = DAT.A.StepsDiffAbsZ;
								StepDiffAbs4 = DAT.A.StepsDiffAbsU;
							}
							else
							{
								if ((DAT.A.StepsDiffAbsZ >= DAT.A.StepsDiffAbsY) && 
									(DAT.A.StepsDiffAbsZ >= DAT.A.StepsDiffAbsU))
								{
									MotorMode = 2;
									StepDiffAbsMax = DAT.A.StepsDiffAbsZ;
									RampStep = (int)((double)(DAT.A.StepsDiffAbsZ) / 
										(double)2);
									StepDiffAbsMid = DAT.A.StepsDiffAbsX;
									StepDiffAbsMin = DAT.A.StepsDiffAbsY;
									StepDiffAbs4 = DAT.A.StepsDiffAbsU;
								}
								else
								{
									MotorMode = 3;
									StepDiffAbsMax = DAT.A.StepsDiffAbsU;
									RampStep = (int)((double)(DAT.A.StepsDiffAbsU) / 
										(double)2);
									StepDiffAbsMid = DAT.A.StepsDiffAbsX;
									StepDiffAbsMin = DAT.A.StepsDiffAbsY;
									StepDiffAbs4 = DAT.A.StepsDiffAbsZ;
								}
							}
							MaxAchse = MotorMode;
							MotorMode = MotorMode + 28;
							break;
						case 15: 
							MotorNum = 4;
							if (((DAT.A.StepsDiffAbsX >= DAT.A.StepsDiffAbsY) && 
								(DAT.A.StepsDiffAbsX >= DAT.A.StepsDiffAbsZ)) && 
								(DAT.A.StepsDiffAbsX >= DAT.A.StepsDiffAbsU))
							{
								MotorMode = 0;
								StepDiffAbsMax = DAT.A.StepsDiffAbsX;
								RampStep = (int)((double)(DAT.A.StepsDiffAbsX) / 
									(double)2);
								StepDiffAbsMid = DAT.A.StepsDiffAbsY;
								StepDiffAbsMin = DAT.A.StepsDiffAbsZ;
								StepDiffAbs4 = DAT.A.StepsDiffAbsU;
							}
							else
							{
								if (((DAT.A.StepsDiffAbsY >= DAT.A.StepsDiffAbsX) && 
									(DAT.A.StepsDiffAbsY >= DAT.A.StepsDiffAbsZ)) && 
									(DAT.A.StepsDiffAbsY >= DAT.A.StepsDiffAbsU))
								{
									MotorMode = 1;
									StepDiffAbsMax = DAT.A.StepsDiffAbsY;
									RampStep = (int)((double)(DAT.A.StepsDiffAbsY) / 
										(double)2);
									StepDiffAbsMid = DAT.A.StepsDiffAbsX;
									StepDiffAbsMin = DAT.A.StepsDiffAbsZ;
									StepDiffAbs4 = DAT.A.StepsDiffAbsU;
								}
								else
								{
									if (((DAT.A.StepsDiffAbsZ >= DAT.A.StepsDiffAbsX) && 
										(DAT.A.StepsDiffAbsZ >= DAT.A.StepsDiffAbsY)) && 
										(DAT.A.StepsDiffAbsZ >= DAT.A.StepsDiffAbsU))
									{
										MotorMode = 2;
										StepDiffAbsMax = DAT.A.StepsDiffAbsZ;
										RampStep = (int)((double)(DAT.A.StepsDiffAbsZ) / 
											(double)2);
										StepDiffAbsMid = DAT.A.StepsDiffAbsX;
										StepDiffAbsMin = DAT.A.StepsDiffAbsY;
										StepDiffAbs4 = DAT.A.StepsDiffAbsU;
									}
									else
									{
										MotorMode = 3;
										StepDiffAbsMax = DAT.A.StepsDiffAbsU;
										RampStep = (int)((double)(DAT.A.StepsDiffAbsU) / 
											(double)2);
										StepDiffAbsMid = DAT.A.StepsDiffAbsX;
										StepDiffAbsMin = DAT.A.StepsDiffAbsY;
										StepDiffAbs4 = DAT.A.StepsDiffAbsZ;
									}
								}
							}
							MaxAchse = MotorMode;
							MotorMode = MotorMode + 28;
							break;
					}
					// WarteZeit is a bitmask of axes moving in direction 1 (X 1, Y 2, Z 4, U 8),
					// so X and Z moving backwards give 5. It is sent as one byte with the command.
					WarteZeit = 0;
					if (DirX != 0)
					{
						WarteZeit++;
					}
					if (DirY != 0)
					{
						WarteZeit = WarteZeit + 2;
					}
					if (DirZ != 0)
					{
						WarteZeit = WarteZeit + 4;
					}
					if (DirU != 0)
					{
						WarteZeit = WarteZeit + 8;
					}
					// StepWdhlgS equals the dominant count, as a double, and is the base for every
					// ratio below.
					switch (MaxAchse)
					{
						case 0: 
							StepWdhlgS = PosSollXS;
							break;
						case 1: 
							StepWdhlgS = PosSollYS;
							break;
						case 2: 
							StepWdhlgS = PosSollZS;
							break;
						case 3: 
							StepWdhlgS = PosSollUS;
							break;
					}
					DrehWinkelXGrad = DrehWinkGrad(StepDiffAbsMax , 
						StepDiffAbsMid);
					DrehWinkelZGrad = DrehWinkGrad(StepDiffAbsMax , 
						StepDiffAbsMin);
					DrehWinkelUGrad = DrehWinkGrad(StepDiffAbsMax , 
						StepDiffAbs4);
//Frequenzwerte ----------------------------------------------------------------------
					Serr = PosSollXS * PosSollXS + PosSollYS * PosSollYS + 
						PosSollZS * PosSollZS;
					// Serr is the path length in steps over X, Y and Z, so X 300 and Y 400 give
					// 500. U steps are added only when U is the dominant axis.
					if (MaxAchse == 3)
					{
						Serr += PosSollUS * PosSollUS;
					}
					Serr = System.Math.Sqrt(Serr);
					// The slow branch starts from LowSpeed and tracks a fractional VminSetting
					// alongside the integer FahrFreq. Both are clamped to at least 1 and 0.01.
					if (MCodeBef != 0)
					{
						FahrFreq = (int)(Math.Max(1 , (double)(DAT.A.LowSpeed)));
						VminSetting = (float)(Math.Max((float)0.01 , 
							(float)(DAT.A.LowSpeed)));
						// The cases group masks by number of set bits: one, two, three, and the
						// default for all four.
						switch (NotAusGrundTest & 15)
						{
							case 1: 
							case 2: 
							case 4: 
							case 8: 
								FahrFreq = (int)(Math.Min((double)(FahrFreq) , 
									(double)(DAT.A.VG01Max1Achs)));
								VminSetting = Math.Min(VminSetting , 
									(double)DAT.A.VG01Max1Achs);
								break;
							case 3: 
							case 5: 
							case 6: 
							case 9: 
							case 10: 
							case 12: 
								FahrFreq = (int)(Math.Min((double)(FahrFreq) , 
									(double)(DAT.A.VG01Max2Achs)));
								VminSetting = Math.Min(VminSetting , 
									(double)DAT.A.VG01Max2Achs);
								break;
							case 7: 
							case 11: 
							case 13: 
							case 14: 
								FahrFreq = (int)(Math.Min((double)(FahrFreq) , 
									(double)(DAT.A.VG01Max3Achs)));
								VminSetting = Math.Min(VminSetting , 
									(double)DAT.A.VG01Max3Achs);
								break;
							default: 
								FahrFreq = (int)(Math.Min((double)(FahrFreq) , 
									(double)(DAT.A.VG01Max4Achs)));
								VminSetting = Math.Min(VminSetting , 
									(double)DAT.A.VG01Max4Achs);
								break;
						}
						// BremsFaktor is a percentage applied with integer division, e.g. 250 * 40
						// / 100 = 100. The path speed is then projected onto the dominant axis:
						// with X 300 and Y 400 it becomes 100 * 400 / 500 = 80.
						FahrFreq = Math.Max(1 , FahrFreq * DAT.A.BremsFaktor / 
							100);
						FahrFreq = (int)(Math.Max((double)1 , (double)(StepWdhlgS) * 
							(double)(FahrFreq) / (double)(Serr)));
						VminSetting = (float)(Math.Max(0.01 , 
							VminSetting * DAT.A.BremsFaktor / 
							100.0));
						VminSetting = (float)(Math.Max(0.01 , 
							StepWdhlgS * VminSetting / 
							Serr));
						FreqMitBremsFaktor = FahrFreq;
						VminMitBremsFaktor = VminSetting;
						// RampStepKonst is an axis's steps as a percentage of the dominant count,
						// so the dominant axis gives 100. Above that axis's Brems factor, speed is
						// limited to FahrFreq * factor / percent, and the smallest limit wins.
						// Each limit starts from the unlowered FahrFreq: Z at 200 of 400 is 50,
						// and with factor 20 and FahrFreq 80 the limit is 32.
						if ((NotAusGrundTest & 4) != 0)
						{
							RampStepKonst = (int)(Math.Max((double)1 , 
								PosSollZS * (double)100 / 
								(double)(StepWdhlgS)));
							if (RampStepKonst > DAT.A.BremsZFaktor)
							{
								FreqMitBremsFaktor = (int)(Math.Min((double)(FreqMitBremsFaktor) , 
									(double)(Math.Max((double)1 , (double)(FahrFreq) * 
									(double)(DAT.A.BremsZFaktor) / (double)(RampStepKonst)))));
								VminMitBremsFaktor = (float)(Math.Min(VminMitBremsFaktor , 
									Math.Max((float)0.01 , VminSetting * DAT.A.BremsZFaktor / 
									RampStepKonst)));
							}
						}
						if ((NotAusGrundTest & 8) != 0)
						{
							RampStepKonst = (int)(Math.Max((double)1 , 
								PosSollUS * (double)100 / 
								(double)(StepWdhlgS)));
							if (RampStepKonst > DAT.A.BremsUFaktor)
							{
								FreqMitBremsFaktor = (int)(Math.Min((double)(FreqMitBremsFaktor) , 
									(double)(Math.Max((double)1 , (double)(FahrFreq) * 
									(double)(DAT.A.BremsUFaktor) / (double)(RampStepKonst)))));
								VminMitBremsFaktor = (float)(Math.Min(VminMitBremsFaktor , 
									Math.Max((float)0.01 , VminSetting * DAT.A.BremsUFaktor / 
									RampStepKonst)));
							}
						}
						if ((NotAusGrundTest & 1) != 0)
						{
							RampStepKonst = (int)(Math.Max((double)1 , 
								PosSollXS * (double)100 / 
								(double)(StepWdhlgS)));
							if (RampStepKonst > DAT.A.BremsXFaktor)
							{
								FreqMitBremsFaktor = (int)(Math.Min((double)(FreqMitBremsFaktor) , 
									(double)(Math.Max((double)1 , (double)(FahrFreq) * 
									(double)(DAT.A.BremsXFaktor) / (double)(RampStepKonst)))));
								VminMitBremsFaktor = (float)(Math.Min(VminMitBremsFaktor , 
									Math.Max((float)0.01 , VminSetting * DAT.A.BremsXFaktor / 
									RampStepKonst)));
							}
						}
						if ((NotAusGrundTest & 2) != 0)
						{
							RampStepKonst = (int)(Math.Max((double)1 , 
								PosSollYS * (double)100 / 
								(double)(StepWdhlgS)));
							if (RampStepKonst > DAT.A.BremsYFaktor)
							{
								FreqMitBremsFaktor = (int)(Math.Min((double)(FreqMitBremsFaktor) , 
									(double)(Math.Max((double)1 , (double)(FahrFreq) * 
									(double)(DAT.A.BremsYFaktor) / (double)(RampStepKonst)))));
								VminMitBremsFaktor = (float)(Math.Min(VminMitBremsFaktor , 
									Math.Max((float)0.01 , VminSetting * DAT.A.BremsYFaktor / 
									RampStepKonst)));
							}
						}
						FahrFreq = FreqMitBremsFaktor;
						VminSetting = VminMitBremsFaktor;
						// A dominant X, Y or Z divides by its AchsFaktor_100, while a dominant U
						// multiplies by StepFaktor. Floors of 1 and 0.01 keep both values
						// positive.
						switch (MaxAchse)
						{
							case 0: 
								FahrFreq = (int)(Math.Max((double)1 , (double)(FahrFreq) / DAT.A.AchsFaktorX_100));
								VminSetting = (float)(Math.Max((float)0.01 , VminSetting / DAT.A.AchsFaktorX_100));
								break;
							case 1: 
								FahrFreq = (int)(Math.Max((double)1 , (double)(FahrFreq) / DAT.A.AchsFaktorY_100));
								VminSetting = (float)(Math.Max((float)0.01 , VminSetting / DAT.A.AchsFaktorY_100));
								break;
							case 2: 
								FahrFreq = (int)(Math.Max((double)1 , (double)(FahrFreq) / DAT.A.AchsFaktorZ_100));
								VminSetting = (float)(Math.Max((float)0.01 , VminSetting / DAT.A.AchsFaktorZ_100));
								break;
							case 3: 
								FahrFreq = Math.Max(1 , FahrFreq * DAT.A.StepFaktor);
								VminSetting = (float)(Math.Max((float)0.01 , VminSetting * DAT.A.StepFaktor));
								break;
						}
						// Both values are capped at MaxFreq / 10. RealLowSpeed holds the minimum
						// speed only until the path speed overwrites it before sending.
						FahrFreq = (int)(Math.Min((double)FahrFreq , (double)(DAT.A.MaxFreq / 10)));
						VminSetting = Math.Min(VminSetting , (float)(DAT.A.MaxFreq / 10));
						DAT.A.RealLowSpeed = VminSetting;
						// At or below the ramp start speed no ramp is planned. With ControlProps
						// bit 0x0040 the cursor timer comes from VminSetting and the mode gets the
						// 0x80 offset. Otherwise CalcSpeedWerte runs with start equal to maximum
						// (both times 10), and CalcTimerwert then recomputes Timer3Wert from
						// FahrFreq.
						if (FahrFreq <= DAT.A.KosyRampeStart * DAT.A.StepFaktor)
						{
							if ((DAT.COMD.ControlProps & (int)0x0040u) == (int)0x0040u)
							{
                                CalcStartStopMasterTimerwertCursorSng(VminSetting , out Timer3Wert);
								DAT.A.SlowOffset = 0x80;
							}
							else
							{
								r_hz = FahrFreq * 10;
								r_vmax = FahrFreq * 10;
								CalcSpeedWerte(ref r_hz , ref r_vmax , StepDiffAbsMax , out TP0 , 
									out TP12 , out AEA0 , out Timer3Wert);
                              myOutCOM.CalcTimerwert(FahrFreq, ref Timer3Wert);
							}
						}
						else
						{
							// Above the ramp start speed, the ramp runs from KosyRampeStart *
							// StepFaktor up to FahrFreq, both scaled by 10. CalcSpeedWerte may
							// lower r_vmax, so FahrFreq is read back from it. If FahrFreq falls to
							// the start speed, Timer3Wert is recomputed as in the no-ramp case.
							r_hz = DAT.A.KosyRampeStart * DAT.A.StepFaktor * 10;
							r_vmax = FahrFreq * 10;
							CalcSpeedWerte(ref r_hz , ref r_vmax , StepDiffAbsMax , out TP0 , 
								out TP12 , out AEA0 , out Timer3Wert);
							FahrFreq = r_vmax / 10;
							if (FahrFreq <= DAT.A.KosyRampeStart * DAT.A.StepFaktor)
							{
                               myOutCOM.CalcTimerwert(FahrFreq, ref Timer3Wert);
							}
						}
						// With DepthCorrOk and MitZAchse set, a request without the Z bit gets +42
						// instead of +3, and Z is added to the sent mask. A dominant X then gives
						// mode 42, which becomes 126 after tripling.
						if (MotorNum == 0)
						{
							if (DAT.A.DepthCorrOk != false)
							{
								if (DAT.A.MitZAchse != false)
								{
									if ((MotorSave & 7) < 4)
									{
										MotorMode = MotorMode + 3 * 
											14;
										NotAusGrundTest = NotAusGrundTest + 
											4;
									}
									else
									{
										if ((MotorSave & 7) == 4)
										{
											// Only a request whose X/Y/Z part is Z alone, moving
											// in direction 0, can reach the separate command.
											// StepsZAchse is still 0 here, so the test compares
											// actual Z with the summed reference height.
											if (DirZ == 0)
											{
												// A pure Z move in direction 0 above the reference
												// height is sent as its own short command capped at
												// the ramp start speed. The method then sets the
												// brakes back as at the end and returns.
												if (DAT.A.PosIstZ + StepsZAchse > DAT.A.TempPosRefZ + DAT.A.PosRefZ)
												{
													FahrFreq = Math.Min(FahrFreq , DAT.A.KosyRampeStart * DAT.A.StepFaktor);
                                                    // Each stage runs only while ErrorCode is 0. A
                                                    // failed SendBef skips the bytes, the wait and the
                                                    // brake release.
                                                    myOutCOM.SendBef((byte)(68), (byte)(22), out ErrorCode, 1000);
													if (ErrorCode == 0)
													{
                                                       myOutCOM.SendByte(FahrFreq);
													   myOutCOM.SendByte(0x00);
                                                       myOutCOM.SendByte(0x02 &(~1));
													   myOutCOM.SendByte(2);
                                                       myOutCOM.WaitCode(6, out ErrorCode);
                                                       if (ErrorCode == 0)
                                                       {
                                                        myOutCOM.HandleStep(ref ErrorCode);
                                                       }
													}
													if (DAT.A.StopFlag == false && ErrorCode == 0)
														SetzeBremsen(NotAusGrundTest , false , out ErrorCode);
													return;
												}
												else
												{
													MotorMode = MotorMode + 3;
												}
											}
											else
											{
												MotorMode = MotorMode + 3;
											}
										}
										else
										{
											MotorMode = MotorMode + 3;
										}
									}
								}
								else
								{
									MotorMode = MotorMode + 3;
								}
							}
							else
							{
								MotorMode = MotorMode + 3;
							}
                            // Byte 33 (no U) or 65 (with U) is sent before the main command's
                            // WaitCode(22). The mode gets +3 or +4 to match.
                            myOutCOM.SendByte(33);
						}
						else
						{
							MotorMode = MotorMode + 4;
                            myOutCOM.SendByte(65);
						}
					}
					else
					{
						// Normal speed uses the same chain with the VG00 limits. It has no
						// VminSetting, no cursor-timer variant and no depth-correction handling.
						switch (NotAusGrundTest & 15)
						{
							case 1: 
							case 2: 
							case 4: 
							case 8: 
								FahrFreq = Math.Max(1 , DAT.A.VG00Max1Achs);
								break;
							case 3: 
							case 5: 
							case 6: 
							case 9: 
							case 10: 
							case 12: 
								FahrFreq = Math.Max(1 , DAT.A.VG00Max2Achs);
								break;
							case 7: 
							case 11: 
							case 13: 
							case 14: 
								FahrFreq = Math.Max(1 , DAT.A.VG00Max3Achs);
								break;
							default: 
								FahrFreq = Math.Max(1 , DAT.A.VG00Max4Achs);
								break;
						}
						// Here the speed is not projected onto the dominant axis through
						// StepWdhlgS / Serr, as the slow branch does. For example, VG00Max2Achs
						// 500 with BremsFaktor 60 gives 300.
						FahrFreq = FahrFreq * DAT.A.BremsFaktor / 100;
						FreqMitBremsFaktor = FahrFreq;
						if ((NotAusGrundTest & 4) != 0)
						{
							RampStepKonst = (int)(Math.Max((double)1 , 
								PosSollZS * (double)100 / 
								(double)(StepWdhlgS)));
							if (RampStepKonst > DAT.A.BremsZFaktor)
							{
								FreqMitBremsFaktor = (int)(Math.Min((double)(FreqMitBremsFaktor) , 
									(double)(Math.Max((double)1 , (double)(FahrFreq) * 
									(double)(DAT.A.BremsZFaktor) / (double)(RampStepKonst)))));
							}
						}
						if ((NotAusGrundTest & 8) != 0)
						{
							RampStepKonst = (int)(Math.Max((double)1 , 
								PosSollUS * (double)100 / 
								(double)(StepWdhlgS)));
							if (RampStepKonst > DAT.A.BremsUFaktor)
							{
								FreqMitBremsFaktor = (int)(Math.Min((double)(FreqMitBremsFaktor) , 
									(double)(Math.Max((double)1 , (double)(FahrFreq) * 
									(double)(DAT.A.BremsUFaktor) / (double)(RampStepKonst)))));
							}
						}
						if ((NotAusGrundTest & 1) != 0)
						{
							RampStepKonst = (int)(Math.Max((double)1 , 
								PosSollXS * (double)100 / 
								(double)(StepWdhlgS)));
							if (RampStepKonst > DAT.A.BremsXFaktor)
							{
								FreqMitBremsFaktor = (int)(Math.Min((double)(FreqMitBremsFaktor) , 
									(double)(Math.Max((double)1 , (double)(FahrFreq) * 
									(double)(DAT.A.BremsXFaktor) / (double)(RampStepKonst)))));
							}
						}
						if ((NotAusGrundTest & 2) != 0)
						{
							RampStepKonst = (int)(Math.Max((double)1 , 
								PosSollYS * (double)100 / 
								(double)(StepWdhlgS)));
							if (RampStepKonst > DAT.A.BremsYFaktor)
							{
								FreqMitBremsFaktor = (int)(Math.Min((double)(FreqMitBremsFaktor) , 
									(double)(Math.Max((double)1 , (double)(FahrFreq) * 
									(double)(DAT.A.BremsYFaktor) / (double)(RampStepKonst)))));
							}
						}
						FahrFreq = FreqMitBremsFaktor;
						switch (MaxAchse)
						{
							case 0: 
							    FahrFreq = (int)(Math.Max((double)1 , (double)(FahrFreq) / DAT.A.AchsFaktorX_100));
								break;
							case 1: 
							    FahrFreq = (int)(Math.Max((double)1 , (double)(FahrFreq) / DAT.A.AchsFaktorY_100));
								break;
							case 2: 
							    FahrFreq = (int)(Math.Max((double)1 , (double)(FahrFreq) / DAT.A.AchsFaktorZ_100));
								break;
							case 3: 
								FahrFreq = Math.Max(1 , FahrFreq * DAT.A.StepFaktor);
								break;
						}
						FahrFreq = (int)(Math.Min((double)FahrFreq , (double)(DAT.A.MaxFreq / 10)));
						if (FahrFreq <= DAT.A.KosyRampeStart * DAT.A.StepFaktor)
						{
							r_hz = FahrFreq * 10;
							r_vmax = FahrFreq * 10;
							CalcSpeedWerte(ref r_hz , ref r_vmax , StepDiffAbsMax , out TP0 , 
								out TP12 , out AEA0 , out Timer3Wert);
                           myOutCOM.CalcTimerwert(FahrFreq, ref Timer3Wert);
						}
						else
						{
							r_hz = DAT.A.KosyRampeStart * DAT.A.StepFaktor * 10;
							r_vmax = FahrFreq * 10;
							CalcSpeedWerte(ref r_hz , ref r_vmax , StepDiffAbsMax , out TP0 , 
								out TP12 , out AEA0 , out Timer3Wert);
							FahrFreq = r_vmax / 10;
							if (FahrFreq <= DAT.A.KosyRampeStart * DAT.A.StepFaktor)
							{
                               myOutCOM.CalcTimerwert(FahrFreq, ref Timer3Wert);
							}
						}
						if (MotorNum == 0)
						{
							MotorMode = MotorMode + 3;
                            myOutCOM.SendByte(33);
						}
						else
						{
							MotorMode = MotorMode + 4;
                            myOutCOM.SendByte(65);
						}
					}
					// Bit 0x10 in the sent mask marks a machine with a Z axis. It is added after
					// any depth-correction Z bit.
					if (DAT.A.MitZAchse != false)
					{
						NotAusGrundTest = NotAusGrundTest + 0x10;
					}
					// The mode is tripled: a dominant X without U gives (0 + 3) * 3 = 9, and a
					// dominant U with X gives (3 + 28 + 4) * 3 = 105.
					MotorMode = 3 * MotorMode;
					switch (MaxAchse)
					{
						case 0: 
							// This converts the dominant-axis frequency back to the path speed
							// shown to the user. With Serr 500, StepWdhlgS 400, FahrFreq 80 and
							// factor 0.01, PCGrad is 0.8, DauerFloat is 500 and FahrFloat is 1.0.
							PCGrad = FahrFreq * DAT.A.AchsFaktorX;
							break;
						case 1: 
							PCGrad = FahrFreq * DAT.A.AchsFaktorY;
							break;
						case 2: 
							PCGrad = FahrFreq * DAT.A.AchsFaktorZ;
							break;
						case 3: 
							PCGrad = FahrFreq * DAT.A.AchsFaktorU;
							break;
					}
					DauerFloat = StepWdhlgS / PCGrad;
					FahrFloat = Serr / DauerFloat;
					// The path speed is stored as text and in RealLowSpeed, replacing the earlier
					// minimum. Listeners are then notified again with 8.
					DAT.A.AnzVorschubReal = FahrFloat.ToString();
					DAT.A.RealLowSpeed = FahrFloat;
					OnMoveKosy_ValueChanged(8);
                  // The controller must answer WaitCode(22) before the command body goes out.
                  // SlowOffset is added after tripling, so it does not scale.
                  myOutCOM.WaitCode(22, out ErrorCode);
					MotorMode = MotorMode + DAT.A.SlowOffset;
					if (ErrorCode == 0)
					{
                       // Field order is: mode, mask, TP0, TP12, AEA0, Timer3Wert, WarteZeit, then
                       // Max, Mid and Min. A fourth count follows only for U groups. Send errors
                       // pass through ErrorCode by ref, and WaitCode(6) then sets it again.
                       myOutCOM.SendByte(MotorMode);
                       myOutCOM.SendByte(NotAusGrundTest);
                       myOutCOM.SendLong(TP0, ref ErrorCode);
                       myOutCOM.SendInt(TP12, ref ErrorCode);
                       myOutCOM.SendInt(AEA0, ref ErrorCode);
                       myOutCOM.SendLongInt(Timer3Wert, ref ErrorCode);
                       myOutCOM.SendByte(WarteZeit);
                       myOutCOM.SendLong(StepDiffAbsMax, ref ErrorCode);
                       myOutCOM.SendLong(StepDiffAbsMid, ref ErrorCode);
                       myOutCOM.SendLong(StepDiffAbsMin, ref ErrorCode);
						if (MotorNum > 0)
						{
                           myOutCOM.SendLong(StepDiffAbs4, ref ErrorCode);
						}
                        myOutCOM.WaitCode(6, out ErrorCode);
						if (ErrorCode == 0)
						{
                           myOutCOM.HandleStep(ref ErrorCode);
						}
					}
					// The release runs only when the move was not stopped and ended without error.
					// The mask here may include 0x10 and the depth-correction Z bit.
					if (DAT.A.StopFlag == false)
					{
						if (ErrorCode == 0)
						{
///Bremsen zurücksetzen----------------------------------------------------------------------
							SetzeBremsen(NotAusGrundTest , false , out ErrorCode);
						}
					}
				}
			}
			return;
		}
	}
}
