/*
 * Builds stepper-controller commands and sends them through myOutCOM. The move methods turn X, Y
 * and Z target positions into step counts, check each against the axis range, require the U
 * drag-roller count to be the largest of U, X and Z, and send one packet over channel 76. The Z
 * helpers send fixed command sequences that drive Z up or down until a switch or a step limit
 * stops it, with a start value scaled by the brake factors. Shared state lives in DAT.A
 * (positions, steps, factors) and DAT.COMD.ControlProps (mode bits). Each send follows the same
 * order: open the command, wait for code 22, send the parameters, wait for code 6, then call
 * HandleStep.
 */
using System;
using STRUDAT;
using DEV_UTILS;
using OUTM;
using MISC;
using MAGL;

namespace KOSY_MOVE
{
	/// <summary>
	/// Move_Kosy führt alle Fahrt-Funktionen des Systems aus.
	/// </summary>
	public partial class Move_Kosy
	{
		#region  Verfahrt-Funktionen	
		/// <summary>
		/// Die Funktion führt die Verfahrtbewegung des Systems hinsichtlich der vorgebenen Parameter durch.
		/// </summary>
		public void UextGerade					(Int32 MotorSave, Int32 MassArt, Int32 SpeedFlag, Double XSave, Double YSave, Double ZSave, Double USave, out Int32 ErrorCode)
		{
			// ErrorCode is set first so the out parameter is defined on every path; when bit 8192
			// is clear and either bit 4 or bit 4096 is missing, nothing is sent and the caller
			// gets 0.
			ErrorCode = 0;			
			// Bit 8192 clear selects the IF4 byte layout; when it is set, IF5 runs regardless of
			// bits 4 and 4096.
			if((DAT.COMD.ControlProps & 8192u) == 0)
			{
				if(((DAT.COMD.ControlProps & 4u) == 4) && ((DAT.COMD.ControlProps & 4096u) == 4096u)	)
				{
					UextGerade_IF4(MotorSave,MassArt,SpeedFlag,XSave,YSave,ZSave,USave,out ErrorCode);					
				}
			}
			else
			{
				UextGerade_IF5(MotorSave, MassArt, SpeedFlag, XSave, YSave, ZSave, USave, out ErrorCode);
			}
		}

		/// <summary>
		/// Same target and range logic as IF5, but the packet has more bytes: run type, a direction
		/// byte built from CmdDir bits, the drag byte, the speed byte, then five 32-bit values.
		/// </summary>
		public void UextGerade_IF4				(Int32 MotorSave, Int32 MassArt, Int32 SpeedFlag, Double XSave, Double YSave, Double ZSave, Double USave, out Int32 ErrorCode)
		{		
			// adx, ady and adz first hold per-axis direction flags (1 for zero or positive, 0 for
			// negative). When the U check passes, the same variables are overwritten with absolute
			// step counts.
			Int32 adz			= 0, adx		= 0, ady		= 0, adz_2		= 0;
			Int32 tInt_SchleppZ	= 0, Sollwert	= 0, tInt_CMD	= 0;			
			Int32 tFlag			= 0, MotorFlag	= 0;			
			Int32 ChgDirFlag	= 0, Active		= 0;
			Int32 SoftEnd		= 0, InsTyp		= 0;
			Int32 RunType		= 0, tDirFlag	= 0;
			Int32 Active2		= 0, tDirFlag2	= 0;
			
			ErrorCode = 0;
			// Active is the working axis mask: bit 1 is X, bit 2 is Y and bit 4 is Z. Bits are
			// cleared as axes drop out, while MotorFlag keeps the mask as passed in.
			Active = MotorSave;
			MotorFlag = Active;
			
			// A mask carrying the command-package bit is refused while the hardware set-position
			// flag is on. Nothing is sent in that case.
			if((Active & (Int32)CmdMot.CommandpaketActive) != 0)
				if((DAT.COMD.ControlProps & ControlFlag.HardwareSchrittSollwertSetzenInterpolationDeaktivieren) != 0)
				{
					ErrorCode = (Int32)Move_Kosy.MoveKosyErrorCode.CommandPackageActiveButIgnoreSetPosActive;
					return;
				}
            
			// Without a Z axis, 251 clears bit 4, so Z is never converted, range-checked or sent
			// as moving.
			if (!DAT.A.MitZAchse)
				Active = Active & 251;

			// MassArt 0 is relative: target equals actual position plus offset, for example
			// PosIstX 10 and XSave 5 give 15. Any other value is measured from TempPosRef plus
			// PosRef.
			if (MassArt == 0)
			{
				if ((Active & 1) == 1)
					DAT.A.PosSollX = DAT.A.PosIstX + XSave;
				if ((Active & 2) == 2)
					DAT.A.PosSollY = DAT.A.PosIstY + YSave;
				if ((Active & 4) == 4)
					DAT.A.PosSollZ = DAT.A.PosIstZ + ZSave;
			}
			else
			{
				if ((Active & 1) == 1)
					DAT.A.PosSollX =
						DAT.A.TempPosRefX + DAT.A.PosRefX + XSave;
				if ((Active & 2) == 2)
					DAT.A.PosSollY =
						DAT.A.TempPosRefY + DAT.A.PosRefY + YSave;
				if ((Active & 4) == 4)
					DAT.A.PosSollZ =
						DAT.A.TempPosRefZ + DAT.A.PosRefZ + ZSave;
			}
			// U uses only the magnitude of USave, is truncated rather than rounded, and the whole
			// count becomes the U distance with no current U position involved.
			DAT.A.PosSollU = Math.Abs(USave);
			DAT.A.StepsSollU = (Int32)(DAT.A.PosSollU / DAT.A.AchsFaktorUExt);
			DAT.A.StepsDiffAbsU = DAT.A.StepsSollU;

			// Adding 0.5 before the cast rounds non-negative positions to the nearest step, for
			// example 12.34 / 0.01 = 1234 steps.
			if ((Active & 1) == 1)
			{
				DAT.A.StepsSollX = (Int32)(DAT.A.PosSollX / DAT.A.AchsFaktorX+0.5);
				// Accepts 0 to StepsMaxX + 2. A failing axis sets its own bit in ErrorCode, but
				// the other axes are still evaluated, so every out-of-range axis is reported
				// together.
				if (
					(DAT.A.StepsSollX >= 0)
					&& (DAT.A.StepsSollX <= (DAT.A.StepsMaxX + 2)))
				{
					DAT.A.StepsDiffX = DAT.A.StepsSollX - DAT.A.StepsIstX;					

					if (DAT.A.StepsDiffX >= 0)
						adx = 1;
					else
						adx = 0;
					DAT.A.StepsDiffAbsX = Math.Abs(DAT.A.StepsDiffX);
					// An axis already at its target drops out of the mask (254 clears bit 1), so
					// it is not driven.
					if (DAT.A.StepsDiffAbsX == 0)
						Active = Active & 254;
				}
				else
				{
					ErrorCode = ErrorCode | 1;
				}
			}
			else
			{
				// An inactive axis counts as zero distance, so it cannot beat U in the
				// largest-axis check below.
				DAT.A.StepsDiffAbsX = 0;
			}

			// Y follows the X pattern: round, range-check against StepsMaxY + 2, report bit 2, and
			// clear bit 2 of the mask (253) at zero distance.
			if ((Active & 2) == 2)
			{
				DAT.A.StepsSollY = (Int32)(DAT.A.PosSollY / DAT.A.AchsFaktorY + 0.5);
				if (
					(DAT.A.StepsSollY >= 0)
					&& (DAT.A.StepsSollY <= (DAT.A.StepsMaxY + 2)))
				{
					DAT.A.StepsDiffY = DAT.A.StepsSollY - DAT.A.StepsIstY;

					if (DAT.A.StepsDiffY >= 0)
						ady = 1;
					else
						ady = 0;
					DAT.A.StepsDiffAbsY = Math.Abs(DAT.A.StepsDiffY);										
					if (DAT.A.StepsDiffAbsY == 0)
						Active = Active & 253;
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

			// Z follows the same pattern, with range error bit 4 and mask value 251 at zero
			// distance.
			if ((Active & 4) == 4)
			{
				DAT.A.StepsSollZ = (Int32)(DAT.A.PosSollZ / DAT.A.AchsFaktorZ + 0.5);
				if (
					(DAT.A.StepsSollZ >= 0)
					&& (DAT.A.StepsSollZ <= (DAT.A.StepsMaxZ + 2)))
				{
					DAT.A.StepsDiffZ = DAT.A.StepsSollZ - DAT.A.StepsIstZ;

					if (DAT.A.StepsDiffZ >= 0)
						adz = 1;
					else
						adz = 0;
					DAT.A.StepsDiffAbsZ = Math.Abs(DAT.A.StepsDiffZ);
					if (DAT.A.StepsDiffAbsZ == 0)
					{
						Active = Active & 251;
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

			// Active can only be 0 here when no range error occurred, because a failing axis keeps
			// its bit. The method then returns without sending, even if U has steps.
			if (Active == 0)
			{
				return;
			}

			// Range errors return the bitmask of failing axes before anything is sent, for example
			// X and Z out of range give 5.
			if (ErrorCode != 0)
			{
				if (ErrorCode >= 8)
				{
					ErrorCode = ErrorCode + 124;
				}
				return;
			}

			// With NoZAchs clear, U must be at least as large as X and Z; Y is not compared.
			// Sollwert is half the U count by integer division, for example 1001 gives 500.
			if((DAT.COMD.ControlProps & ControlFlag.NoZAchs) == 0)
            {
                if (DAT.A.StepsDiffAbsU >= DAT.A.StepsDiffAbsX
                    && DAT.A.StepsDiffAbsU >= DAT.A.StepsDiffAbsZ)
                {
                    adz_2 = DAT.A.StepsDiffAbsU;
                    Sollwert = DAT.A.StepsDiffAbsU / 2;
                    adx = DAT.A.StepsDiffAbsX;
                    ady = DAT.A.StepsDiffAbsY;
                    adz = DAT.A.StepsDiffAbsZ;
                }
                else
                {
                    ErrorCode = (Int32)Move_Kosy.MoveKosyErrorCode.SchlepprollWasNotBiggestAxis;
                    return;
                }
            }
            else
            {
                // With NoZAchs set, only the U count and its half are prepared here; no
                // largest-axis check runs.
                adz_2 = DAT.A.StepsDiffAbsU;
                Sollwert = (DAT.A.StepsDiffAbsU / 2);
            }
			
			// Byte 76 opens the command. All further bytes go out only after channel 22 reports
			// free.
			myOutCOM.SendByte(76);//Kanal 76 brauchen wir zum Einstellen des Zielpunktes

			// With SameDirSchlepp, the drag byte takes step-parameter-active, with or without
			// control depending on the Synchronisation bit of the mask. Otherwise it stays 0.
			if ((DAT.COMD.ControlProps & ControlFlag.SameDirSchlepp) != 0)
			{
				if((Active & (Int32)CmdMot.Synchronisation)==(Int32)CmdMot.Synchronisation)
					tInt_SchleppZ |= (Int32)CmdStep.StepparamActiveAndCtrlActive;
				else
					tInt_SchleppZ |= (Int32)CmdStep.StepparamActiveAndCtrlNotActive;
			}
			else
			{
				tInt_SchleppZ &= 247; // Steps.StepparamNotActiveAndCtrlNotActive
			}

			// A configured Z axis adds NormalSoftEndSync, and the MatrixBar bit of the mask is
			// copied into the drag byte unchanged.
			if (DAT.A.MitZAchse)
				tInt_SchleppZ = tInt_SchleppZ | (Int32)CmdStep.NormalSoftEndSync;
			tInt_SchleppZ |= (Active & (Int32)CmdMot.MatrixBar);

			ChgDirFlag = 0;
			// A nonzero wait result aborts after byte 76 has already been sent.
			myOutCOM.WaitCode(22, out ErrorCode);//Warten Bis Kanal 22 frei ist

			if (ErrorCode != 0)
				return;

			// The run-type byte is the first value after the handshake: 7 when the OnlyStep test
			// yields 4, otherwise 6.
			if ((DAT.COMD.ControlProps & ControlFlag.OnlyStep) == 4)
				RunType = 7;
			else
				RunType = 6;
			myOutCOM.SendByte(RunType);

			// Direction flags come from the difference in position units, not in steps. An
			// inactive axis leaves its flag at 0.
			if ((Active & 1) == 1)
			{
				if ((DAT.A.PosSollX - DAT.A.PosIstX) >= 0)
					tDirFlag = 1;
				else
					tDirFlag = 0;
			}			

			if ((Active & 2) == 2)
			{
				if ((DAT.A.PosSollY - DAT.A.PosIstY) >= 0)
					ChgDirFlag = 1;
				else
					ChgDirFlag = 0;
			}			

			if ((Active & 4) == 4)
			{
				if ((DAT.A.PosSollZ - DAT.A.PosIstZ) >= 0)
					tDirFlag2 = 1;
				else
					tDirFlag2 = 0;
			}			
			
			tFlag = MotorFlag;
				
			Active2=0;
			// The direction byte combines a sync bit with one positive or negative bit per axis;
			// an inactive axis contributes its negative variant.
			if((Active & (Int32)CmdMot.Synchronisation)==(Int32)CmdMot.Synchronisation)
				Active2 |= (Int32)CmdDir.SyncActive;
			else
				Active2 |= (Int32)CmdDir.SyncNotActive;
			if(tDirFlag!=0)
				Active2 |=(Int32)CmdDir.DirYPos;
			else
				Active2 |=(Int32)CmdDir.DirYNeg;
			if(ChgDirFlag!=0)
				Active2 |=(Int32)CmdDir.DirXPos;
			else
				Active2 |=(Int32)CmdDir.DirXNeg;
			if(tDirFlag2!=0)
				Active2 |=(Int32)CmdDir.DirZPos;
			else
				Active2 |=(Int32)CmdDir.DirZNeg;
			myOutCOM.SendByte(Active2);			

			// Order after the direction byte: drag byte, speed byte, then half-U, U, X, Y and Z as
			// longs. The controller reads them in this order.
			myOutCOM.SendByte(tInt_SchleppZ);//Mögliche Veränderung
			myOutCOM.SendByte(SpeedFlag);

			tInt_CMD = Sollwert;
			myOutCOM.SendLong(tInt_CMD, ref ErrorCode);
			tInt_CMD = adz_2;
			myOutCOM.SendLong(tInt_CMD, ref ErrorCode);
			tInt_CMD = adx;
			myOutCOM.SendLong(tInt_CMD, ref ErrorCode);
			tInt_CMD = ady;
			myOutCOM.SendLong(tInt_CMD, ref ErrorCode);
			tInt_CMD = adz;
			myOutCOM.SendLong(tInt_CMD, ref ErrorCode);
			
			// Code 6 acknowledges the complete packet, and HandleStep runs only after that
			// acknowledgement.
			myOutCOM.WaitCode(6, out ErrorCode);
			if (ErrorCode != 0)
				return;

			myOutCOM.HandleStep(ref ErrorCode);
		}

		/// <summary>
		/// Die Funktion führt die Verfahrtbewegung des Systems bezogen auf die Kosy-Kanäle im "UCmd.CMD_UseNewStep"-Modus.
		/// aus.
		/// <para>Die Funktion bearbeitet die Kanäle.</para>
		/// </summary>
		public void UextGerade_IF5(
			Int32 MotorSave,			// Die Achse, die Fährt.
			Int32 MassArt,				// Absolut oder Inkrementell
			Int32 SpeedFlag,			// Schleichfahrt bei Anschlag
			Double XSave,				// X-Achse
			Double YSave,				// Y-Achse
			Double ZSave,				// Z-Achse
			Double USave,				// U-Achse (Schrittmotor bzw. Schlepprolle)
			out Int32 ErrorCode)		// Fehlercode
		{		
			// Unlike IF4, the direction flags are kept in their own variables, so adx, ady and adz
			// carry only step counts.
			Int32 adz			= 0, adx		= 0, ady		= 0, adz_2		= 0;
			Int32 tInt_SchleppZ	= 0, Sollwert	= 0, tInt_CMD	= 0;			
			Int32 tFlag			= 0, MotorFlag	= 0;			
			Int32 ChgDirFlag	= 0, Active		= 0, RunType	= 0;			
			Int32 tDirFlagX		= 0, tDirFlagY	= 0, tDirFlagZ	= 0;

			ErrorCode = 0;
			// Same mask convention as IF4: bit 1 is X, bit 2 is Y and bit 4 is Z. MotorFlag keeps
			// the incoming mask.
			Active		= MotorSave;
			MotorFlag	= Active;
			
			if((Active & (Int32)CmdMot.CommandpaketActive) != 0)
				if((DAT.COMD.ControlProps & ControlFlag.HardwareSchrittSollwertSetzenInterpolationDeaktivieren) != 0)
				{
					ErrorCode = (Int32)Move_Kosy.MoveKosyErrorCode.CommandPackageActiveButIgnoreSetPosActive;
					return;
				}

			if (!DAT.A.MitZAchse)
				Active = Active & 251;

			// MassArt 0 adds the offset to the actual position; other values measure from
			// TempPosRef plus PosRef.
			if (MassArt == 0)
			{
				if ((Active & 1) == 1)
					DAT.A.PosSollX = DAT.A.PosIstX + XSave;
				if ((Active & 2) == 2)
					DAT.A.PosSollY = DAT.A.PosIstY + YSave;
				if ((Active & 4) == 4)
					DAT.A.PosSollZ = DAT.A.PosIstZ + ZSave;
			}
			else
			{
				if ((Active & 1) == 1)
					DAT.A.PosSollX =
						DAT.A.TempPosRefX + DAT.A.PosRefX + XSave;
				if ((Active & 2) == 2)
					DAT.A.PosSollY =
						DAT.A.TempPosRefY + DAT.A.PosRefY + YSave;
				if ((Active & 4) == 4)
					DAT.A.PosSollZ =
						DAT.A.TempPosRefZ + DAT.A.PosRefZ + ZSave;
			}
			// As in IF4, the U target is the truncated magnitude of USave and is used directly as
			// the U distance.
			DAT.A.PosSollU = Math.Abs(USave);
			DAT.A.StepsSollU = (Int32)(DAT.A.PosSollU / DAT.A.AchsFaktorUExt);
			DAT.A.StepsDiffAbsU = DAT.A.StepsSollU;

			if ((Active & 1) == 1)
			{
				// Rounds to the nearest step and accepts up to StepsMaxX + 2. Out-of-range axes
				// set their ErrorCode bit while the others are still checked.
				DAT.A.StepsSollX = (Int32)(DAT.A.PosSollX / DAT.A.AchsFaktorX+0.5);
				if (
					(DAT.A.StepsSollX >= 0)
					&& (DAT.A.StepsSollX <= (DAT.A.StepsMaxX + 2)))
				{
					DAT.A.StepsDiffX = DAT.A.StepsSollX - DAT.A.StepsIstX;					

					if (DAT.A.StepsDiffX >= 0)
						tDirFlagX = 1;
					else
						tDirFlagX = 0;
					DAT.A.StepsDiffAbsX = Math.Abs(DAT.A.StepsDiffX);
					if (DAT.A.StepsDiffAbsX == 0)
						Active = Active & 254;
				}
				else
				{
					ErrorCode = ErrorCode | 1;
				}
			}
			else
			{
				DAT.A.StepsDiffAbsX = 0;
			}

			if ((Active & 2) == 2)
			{
				DAT.A.StepsSollY = (Int32)(DAT.A.PosSollY / DAT.A.AchsFaktorY+0.5);
				if (
					(DAT.A.StepsSollY >= 0)
					&& (DAT.A.StepsSollY <= (DAT.A.StepsMaxY + 2)))
				{
					DAT.A.StepsDiffY = DAT.A.StepsSollY - DAT.A.StepsIstY;

					if (DAT.A.StepsDiffY >= 0)
						tDirFlagY = 1;
					else
						tDirFlagY = 0;
					DAT.A.StepsDiffAbsY = Math.Abs(DAT.A.StepsDiffY);					

					if (DAT.A.StepsDiffAbsY == 0)
						Active = Active & 253;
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

			if ((Active & 4) == 4)
			{
				DAT.A.StepsSollZ = (Int32)(DAT.A.PosSollZ / DAT.A.AchsFaktorZ + 0.5);
				if (
					(DAT.A.StepsSollZ >= 0)
					&& (DAT.A.StepsSollZ <= (DAT.A.StepsMaxZ + 2)))
				{
					DAT.A.StepsDiffZ = DAT.A.StepsSollZ - DAT.A.StepsIstZ;

					if (DAT.A.StepsDiffZ >= 0)
						tDirFlagZ = 1;
					else
						tDirFlagZ = 0;
					DAT.A.StepsDiffAbsZ = Math.Abs(DAT.A.StepsDiffZ);

					if (DAT.A.StepsDiffAbsZ == 0)
					{
						Active = Active & 251;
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

			// Returns silently when every requested axis is already at its target.
			if (Active == 0)
			{
				return;
			}

			// Range failures are returned as the axis bitmask before any byte is sent.
			if (ErrorCode != 0)
			{
				if (ErrorCode >= 8)
				{
					ErrorCode = ErrorCode + 124;
				}
				return;
			}

			// This variant always requires U to be at least as large as X and Z, regardless of
			// NoZAchs.
			if (DAT.A.StepsDiffAbsU >= DAT.A.StepsDiffAbsX
				&& DAT.A.StepsDiffAbsU >= DAT.A.StepsDiffAbsZ)
			{
				adz_2 = DAT.A.StepsDiffAbsU;
				Sollwert = DAT.A.StepsDiffAbsU / 2;
				adx = DAT.A.StepsDiffAbsX;
				ady = DAT.A.StepsDiffAbsY;
				adz = DAT.A.StepsDiffAbsZ;
			}
			else
			{
				ErrorCode = (Int32)Move_Kosy.MoveKosyErrorCode.SchlepprollWasNotBiggestAxis;
				return;
			}

			// Packs the directions into one byte: X positive adds 1, Y adds 2, Z adds 4. For
			// example, X and Z positive with Y negative gives 5. Inactive axes count as negative.
			ChgDirFlag = 0;
			if (tDirFlagX != 0)
				ChgDirFlag += 1;
			if (tDirFlagY != 0)
				ChgDirFlag += 2;
			if (tDirFlagZ != 0)
				ChgDirFlag += 4;

			// This variant sends neither a run-type byte nor a speed byte; only the drag and
			// direction bytes precede the longs.
			myOutCOM.SendByte(76);
			if ((DAT.COMD.ControlProps & ControlFlag.SameDirSchlepp) != 0) // Mögliche Veränderung
				tInt_SchleppZ |= (Int32)CmdStep.StepparamActiveAndCtrlActive;
			else
				tInt_SchleppZ &= 247; // Steps.StepparamNotActiveAndCtrlNotActive

			// 16 is added when a Z axis is configured, and bit 32 of the mask is passed through.
			if (DAT.A.MitZAchse)
				tInt_SchleppZ = tInt_SchleppZ | 16;
			tInt_SchleppZ |= (Active & 32);
			// A failed wait returns with byte 76 already sent.
			myOutCOM.WaitCode(22, out ErrorCode);

			if (ErrorCode != 0)
				return;

			// After the handshake: drag byte, direction byte, then half-U, U, X, Y and Z as longs,
			// followed by acknowledgement 6 and HandleStep.
			myOutCOM.SendByte(tInt_SchleppZ);
			myOutCOM.SendByte(ChgDirFlag);
			tInt_CMD = Sollwert;
			myOutCOM.SendLong(tInt_CMD, ref ErrorCode);
			tInt_CMD = adz_2;
			myOutCOM.SendLong(tInt_CMD, ref ErrorCode);
			tInt_CMD = adx;
			myOutCOM.SendLong(tInt_CMD, ref ErrorCode);
			tInt_CMD = ady;
			myOutCOM.SendLong(tInt_CMD, ref ErrorCode);
			tInt_CMD = adz;
			myOutCOM.SendLong(tInt_CMD, ref ErrorCode);
			
			myOutCOM.WaitCode(6, out ErrorCode);
			if (ErrorCode != 0)
				return;

			myOutCOM.HandleStep(ref ErrorCode);
		}
		#endregion
		#region Utils
		/// <summary>
		/// Zailt aus einem Bitfeld wieviel Bits gesetzt sind
		/// </summary>
		/// <param name="AxisFlag">Bitfeld</param>
		/// <returns>Anzahl der gesetzten Bits</returns>
		private Int32 GetNumAxis(Int32 AxisFlag)
		{
			// Counts set bits in the low 16 bits only, since the loop runs 16 times. For example,
			// 11 (binary 1011) gives 3, and higher bits are ignored.
			Int32 Anz, acHt;
			Anz = 0;
			acHt = 0;
			while (acHt < 16)
			{
				if ((AxisFlag & 1) != 0)
					Anz++;
				AxisFlag >>= 1;
				acHt++;
			}
			return Anz;
		}

		#endregion
		#region Z-Achse
		/// <summary>
		/// Die Funktion führen die Z-Achse in Wartehaltung aus. (Warten auf WZ-Wechsel)
		/// </summary>		
		/// <param name="ErrorFlag">Fehlercode</param>
		/// <remarks>Dies ist die Zentrale Methode für die WZL-Fahrt. Der Fehcode muss unbedingt überprüft werden.</remarks>
		private void HochBisUntenZu(out Int32 ErrorFlag)
		{
			// Three modes are chosen by flags: QuickHochFlag is tested first and wins over
			// CMD_UseNewStep; without either, a fixed start value of 125 is used.
			Int32 Sollwert;
			if (((DAT.COMD.ControlProps & ControlFlag.QuickHochFlag) == ControlFlag.QuickHochFlag))
			{
				// Scaling applies both brake percentages with integer division and a floor of 1.
				// For example, 200 with BremsFaktor 50 and BremsZFaktor 80 gives 100, then 80.
				Sollwert = DAT.A.KosyRampeStart;

                ErrorFlag = 0;
                DAT.A.StopFlag = false;


                Sollwert = Math.Max(1, (Sollwert * DAT.A.BremsFaktor) / 100);//ACHTUNG Sollwertvermehrung
                Sollwert = Math.Max(1, (Sollwert * DAT.A.BremsZFaktor) / 100);//ACHTUNG Sollwertvermehrung                
                // The parameter bytes follow only when SendBef reports 0. Any nonzero result is
                // returned to the caller as ErrorFlag.
                myOutCOM.SendBef(68, 22, out ErrorFlag, OutCOM.NormTOut);
				if (ErrorFlag == 0)
				{
                    // Four bytes follow: scaled speed, 255, mode 2 and the step-parameter byte.
                    // Then the method waits for acknowledgement 6.
                    myOutCOM.SendByte(Sollwert);
                    myOutCOM.SendByte(255);
					myOutCOM.SendByte(2);// All Active + StepParam +Dir is complement + Flag-Swap Initial
					myOutCOM.SendByte(0 | (Int32)CmdStep.StepparamNotActiveAndCtrlNotActive);
					myOutCOM.WaitCode(6, out ErrorFlag);

					if (ErrorFlag == 0)
					{
						myOutCOM.HandleStep(ref ErrorFlag);
					}
				}
			}else
			if (((DAT.COMD.ControlProps & ControlFlag.CMD_UseNewStep) == ControlFlag.CMD_UseNewStep))
			{
				
				Sollwert = DAT.A.KosyRampeStart;
	
				ErrorFlag = 0;
				DAT.A.StopFlag = false;


				Sollwert = Math.Max(1, (Sollwert * DAT.A.BremsFaktor) / 100);//ACHTUNG Sollwertvermehrung
				Sollwert = Math.Max(1, (Sollwert * DAT.A.BremsZFaktor) / 100);//ACHTUNG Sollwertvermehrung                

				// In new-step mode, BridgeStepParamInactive is checked first, then bit 4 of
				// UseTastStep selects command 71; otherwise command 68 is used.
				if ((DAT.COMD.ControlProps & ControlFlag.BridgeStepParamInactive) == ControlFlag.BridgeStepParamInactive)
				{
					myOutCOM.SendBef(68, 22, out ErrorFlag, OutCOM.NormTOut);
					if (ErrorFlag == 0)
					{
						myOutCOM.SendByte(Sollwert);
						myOutCOM.SendByte(0);
						myOutCOM.SendByte(1); // All Active + StepParam
						myOutCOM.SendByte(0 | (Int32)CmdStep.StepparamNotActiveAndCtrlNotActive);// Position.Dir is complement + Flag-Swap Initial

						myOutCOM.WaitCode(6, out ErrorFlag);

						if (ErrorFlag == 0)
						{
							myOutCOM.HandleStep(ref ErrorFlag);
						}
					}
				}
				else
				if ((DAT.A.UseTastStep & 4) == 4)
				{
					myOutCOM.SendBef(71, 22, out ErrorFlag, OutCOM.NormTOut);
					if (ErrorFlag == 0)
					{
						myOutCOM.SendByte(Sollwert);
						myOutCOM.SendByte(0);
						myOutCOM.SendByte(1); // All Active + StepParam

						// Bit 16384 chooses 0x12 instead of 0x10 as the last parameter byte.
						if ((DAT.COMD.ControlProps & 16384u) != 0)
							myOutCOM.SendByte(0x12);// All Active + StepParam
						else
							myOutCOM.SendByte(0x10);// StepparamActiveAndCtrlNotActive

						// The target is the smaller of StepsMaxZ and StepsRefZ, sent as an
						// absolute step value without subtracting StepsIstZ.
						Int32 UpDownSollValue = Math.Min(DAT.A.StepsMaxZ, DAT.A.StepsRefZ);
						myOutCOM.SendLong(UpDownSollValue,ref ErrorFlag);
						myOutCOM.WaitCode(6, out ErrorFlag);
						if(ErrorFlag == 0)
						{
							myOutCOM.HandleStep(ref ErrorFlag);
						}
					}
				}
				else
				{
					myOutCOM.SendBef(68, 22, out ErrorFlag, OutCOM.NormTOut);
					if (ErrorFlag == 0)
					{
						myOutCOM.SendByte(Sollwert);
						myOutCOM.SendByte(0);
						myOutCOM.SendByte(1); // All Active + StepParam

						// Here bit 16384 sends plain 0x10, and without it DirComplement is added.
						if((DAT.COMD.ControlProps & 16384u) != 0)
                            myOutCOM.SendByte(0x10);// All Active + StepParam
                        else
                            myOutCOM.SendByte(0x10 | (Int32)CmdStep.DirComplement);// StepparamActiveAndCtrlNotActive

						myOutCOM.WaitCode(6, out ErrorFlag);
						if (ErrorFlag == 0)
							myOutCOM.HandleStep(ref ErrorFlag);
					}
				}
			}
			else
			{
                // The legacy mode starts from a fixed 125 before the same brake scaling.
                Sollwert = 125;

                ErrorFlag = 0;
                DAT.A.StopFlag = false;


                Sollwert = Math.Max(1, (Sollwert * DAT.A.BremsFaktor) / 100);//ACHTUNG Sollwertvermehrung
                Sollwert = Math.Max(1, (Sollwert * DAT.A.BremsZFaktor) / 100);//ACHTUNG Sollwertvermehrung                
                myOutCOM.SendBef(68, 22, out ErrorFlag, OutCOM.NormTOut);
				if (ErrorFlag == 0)
				{
                    myOutCOM.SendByte(Sollwert);
                    myOutCOM.SendByte(255);
					myOutCOM.SendByte(8 | (Int32)CmdStep.DirComplement);// All Active + StepParam +Dir is complement + Flag-Swap Initial
					myOutCOM.SendByte(8 | (Int32)CmdStep.StepparamNotActiveAndCtrlNotActive);
					myOutCOM.WaitCode(6, out ErrorFlag);

					if (ErrorFlag == 0)
					{
						myOutCOM.HandleStep(ref ErrorFlag);
					}
				}
			}
		}

		/// <summary>
		/// Die Funktion führen die Z-Achse in Wartehaltung aus. (Warten auf WZ-Wechsel)
		/// </summary>		
		/// <param name="ErrorFlag">Fehlercode</param>
		/// <remarks>Dies ist die Zentrale Methode für die WZL-Fahrt. Der Fehcode muss unbedingt überprüft werden.</remarks>
		private void RunterBisObenZu(out Int32 ErrorFlag)
		{
			// Same three-mode layout as HochBisUntenZu. Within the first two modes,
			// SchleppModeMask and an exact UseTastStep value of 3 choose the command.
			Int32 Sollwert;
			Int32 DauerflagDWord;
			if (((DAT.COMD.ControlProps & ControlFlag.QuickHochFlag) == ControlFlag.QuickHochFlag))
			{
				Sollwert = DAT.A.KosyRampeStart;

				ErrorFlag = 0;
				DAT.A.StopFlag = false;
				

				// Both brake percentages are applied with a floor of 1, as in the upward helper.
				Sollwert = Math.Max(1, (Sollwert * DAT.A.BremsFaktor) / 100);//ACHTUNG Sollwertvermehrung
                Sollwert = Math.Max(1, (Sollwert * DAT.A.BremsZFaktor) / 100);//ACHTUNG Sollwertvermehrung

				// A zero drag mode sends plain command 68, with no target value.
				if ((DAT.COMD.ControlProps & ControlFlag.SchleppModeMask) == 0)
				{
					myOutCOM.SendBef(68, 22, out ErrorFlag, OutCOM.NormTOut);
					if (ErrorFlag == 0)
					{
						myOutCOM.SendByte(Sollwert);
						myOutCOM.SendByte(0);
						myOutCOM.SendByte(1);
						myOutCOM.SendByte(0 | (Int32)CmdStep.StepparamNotActiveAndCtrlNotActive);
						myOutCOM.WaitCode(6, out ErrorFlag);

						if (ErrorFlag == 0)
						{
							myOutCOM.HandleStep(ref ErrorFlag);
						}
					}
				}
				else
				if (DAT.A.UseTastStep == 3)
				{
					// Command 75 carries a target. Bit 16384 chooses between DirComplement and the
					// plain step-parameter value, each combined with 2.
					myOutCOM.SendBef(75, 22, out ErrorFlag, OutCOM.NormTOut);
					if (ErrorFlag == 0)
					{
						myOutCOM.SendByte(Sollwert);
						myOutCOM.SendByte(0);
						myOutCOM.SendByte(1);

						if ((DAT.COMD.ControlProps & 16384u) != 0)
							myOutCOM.SendByte(2 | (Int32)CmdStep.DirComplement);
						else
							myOutCOM.SendByte(2 | (Int32)CmdStep.StepparamNotActiveAndCtrlNotActive);

						// Unlike the upward helper, the target is relative: min(StepsMaxZ,
						// StepsRefZ) minus StepsIstZ. For example, 5000, 4800 and 1000 give 3800;
						// it turns negative when Z is already past that point.
						Int32 UpDownSollValue = Math.Min(DAT.A.StepsMaxZ, DAT.A.StepsRefZ);
						UpDownSollValue -= DAT.A.StepsIstZ;

						myOutCOM.SendLong(UpDownSollValue, ref ErrorFlag);

						myOutCOM.WaitCode(6, out ErrorFlag);

						if (ErrorFlag == 0)
						{
							myOutCOM.HandleStep(ref ErrorFlag);
						}
					}
				}
				else
				{
					// With another UseTastStep value, command 68 is sent without a target; bit
					// 16384 decides whether DirComplement is used.
					myOutCOM.SendBef(68, 22, out ErrorFlag, OutCOM.NormTOut);
					if (ErrorFlag == 0)
					{
						myOutCOM.SendByte(Sollwert);
						myOutCOM.SendByte(0);
						myOutCOM.SendByte(1);

						if ((DAT.COMD.ControlProps & 16384u) != 0)
							myOutCOM.SendByte(0 | (Int32)CmdStep.DirComplement);
						else
							myOutCOM.SendByte(0 | (Int32)CmdStep.StepparamNotActiveAndCtrlNotActive);

						myOutCOM.WaitCode(6, out ErrorFlag);
						if (ErrorFlag == 0)
							myOutCOM.HandleStep(ref ErrorFlag);
					}
				}
			}
			else
			if ((DAT.COMD.ControlProps & ControlFlag.CMD_UseNewStep) == ControlFlag.CMD_UseNewStep)
			{
				// Here there is for the Drilling machines a drilling method with a timing flag.

				Sollwert = DAT.A.KosyRampeStart;

				ErrorFlag = 0;
				DAT.A.StopFlag = false;


				// Same brake scaling as the quick mode. In this mode the result feeds
				// CalcStartStopMasterTimerwert in the timed branches.
				Sollwert = Math.Max(1, (Sollwert * DAT.A.BremsFaktor) / 100);//ACHTUNG Sollwertvermehrung
                Sollwert = Math.Max(1, (Sollwert * DAT.A.BremsZFaktor) / 100);//ACHTUNG Sollwertvermehrung
				
				if ((DAT.COMD.ControlProps & ControlFlag.SchleppModeMask) == 0)
				{
					myOutCOM.SendBef(68, 22, out ErrorFlag, OutCOM.NormTOut);
					if (ErrorFlag == 0)
					{
						myOutCOM.SendByte(Sollwert);
						myOutCOM.SendByte(0);
						myOutCOM.SendByte(1); // All Active + StepParam
						myOutCOM.SendByte(0 | (Int32)CmdStep.StepparamNotActiveAndCtrlNotActive);// Position.Dir is complement + Flag-Swap Initial
						myOutCOM.WaitCode(6, out ErrorFlag);

						if (ErrorFlag == 0)
						{
							myOutCOM.HandleStep(ref ErrorFlag);
						}
					}
				}
				else
				if (DAT.A.UseTastStep == 3)
				{
					myOutCOM.SendBef(75, 22, out ErrorFlag, OutCOM.NormTOut);
					if (ErrorFlag == 0)
					{
                        // In new-step mode, the timed branches send a 32-bit timer value from
                        // CalcStartStopMasterTimerwert instead of a speed byte, followed by a 0
                        // byte.
                        CalcStartStopMasterTimerwert(Sollwert, out DauerflagDWord);
                        myOutCOM.SendLongInt(DauerflagDWord, ref ErrorFlag);

						myOutCOM.SendByte(0);
						myOutCOM.SendByte(1); // All Active + StepParam

						if ((DAT.COMD.ControlProps & 16384u) != 0)
							myOutCOM.SendByte(2);
						else
							myOutCOM.SendByte(0);

						// Same relative target as the quick mode: the smaller limit minus the
						// current Z step count.
						Int32 UpDownSollValue = Math.Min(DAT.A.StepsMaxZ, DAT.A.StepsRefZ);
						UpDownSollValue -= DAT.A.StepsIstZ;

						myOutCOM.SendLong(UpDownSollValue, ref ErrorFlag);

						myOutCOM.WaitCode(6, out ErrorFlag);

						if (ErrorFlag == 0)
						{
							myOutCOM.HandleStep(ref ErrorFlag);
						}
					}
				}
				else
				{
					// Other drag modes use command 44 with the timer value and no target distance.
					myOutCOM.SendBef(44, 22, out ErrorFlag, OutCOM.NormTOut);
					if (ErrorFlag == 0)
					{
                        CalcStartStopMasterTimerwert(Sollwert, out DauerflagDWord);
                        myOutCOM.SendLongInt(DauerflagDWord, ref ErrorFlag);

						myOutCOM.SendByte(0);
						myOutCOM.SendByte(1); 						

						if ((DAT.COMD.ControlProps & 16384u) != 0)
							myOutCOM.SendByte(0 | (Int32)CmdStep.DirComplement);
						else
							myOutCOM.SendByte(0 | (Int32)CmdStep.StepparamNotActiveAndCtrlNotActive);

						myOutCOM.WaitCode(6, out ErrorFlag);
						if (ErrorFlag == 0)
							myOutCOM.HandleStep(ref ErrorFlag);
					}
				}
			}
			else
			{
				// Legacy mode: fixed 125 scaled by both brake factors, sent as a byte with mode 8
				// plus DirComplement.
				Sollwert = 125;
				ErrorFlag = 0;
				DAT.A.StopFlag = false;
                Sollwert = Math.Max(1, (Sollwert * DAT.A.BremsFaktor) / 100);//ACHTUNG Sollwertvermehrung
                Sollwert = Math.Max(1, (Sollwert * DAT.A.BremsZFaktor) / 100);//ACHTUNG Sollwertvermehrung
				myOutCOM.SendBef(68, 22, out ErrorFlag, OutCOM.NormTOut);
				if (ErrorFlag == 0)
				{
                    myOutCOM.SendByte(Sollwert);
                    myOutCOM.SendByte(0);
                    myOutCOM.SendByte(8 | (Int32)CmdStep.DirComplement);// All Active + StepParam + Dir Minus Complement
					myOutCOM.SendByte(8 | (Int32)CmdStep.StepparamNotActiveAndCtrlNotActive);
					myOutCOM.WaitCode(6, out ErrorFlag);

					if (ErrorFlag == 0)
					{
						myOutCOM.HandleStep(ref ErrorFlag);
					}
				}
			}
		}

		/// <summary>
		/// Without CMD_UseNewStep, the speed is sent as a byte (quick or fixed 125). With it,
		/// command 81 carries the timer value computed from the scaled speed.
		/// </summary>
		private void WZLRunterBisZu(out Int32 ErrorFlag)
		{
			Int32 Sollwert;
			if ((DAT.COMD.ControlProps & ControlFlag.CMD_UseNewStep) != ControlFlag.CMD_UseNewStep)
			{
				if ((DAT.COMD.ControlProps & ControlFlag.QuickHochFlag) == ControlFlag.QuickHochFlag)
				{
					Sollwert = DAT.A.KosyRampeStart;
					ErrorFlag = 0;
					// Brake scaling with a floor of 1, applied to KosyRampeStart in quick mode.
					Sollwert = Math.Max(1, (Sollwert * DAT.A.BremsFaktor) / 100);//ACHTUNG Sollwertvermehrung
                    Sollwert = Math.Max(1, (Sollwert * DAT.A.BremsZFaktor) / 100);//ACHTUNG Sollwertvermehrung
                    myOutCOM.SendBef(68, 22, out ErrorFlag, OutCOM.NormTOut);
					if (ErrorFlag == 0)
					{
                        myOutCOM.SendByte(Sollwert);
                        myOutCOM.SendByte(0);
						myOutCOM.SendByte(4);
						myOutCOM.SendByte(0 | (Int32)CmdStep.StepparamNotActiveAndCtrlNotActive);
						myOutCOM.WaitCode(6, out ErrorFlag);

						if (ErrorFlag == 0)
							myOutCOM.HandleStep(ref ErrorFlag);
					}
				}
				else
				{
					// Fixed 125 start. Mode byte 64 is followed by the switch-polarity byte: 0 for
					// an opener, otherwise 4.
					Sollwert = 125;
					ErrorFlag = 0;
                    Sollwert = Math.Max(1, (Sollwert * DAT.A.BremsFaktor) / 100);//ACHTUNG Sollwertvermehrung
                    Sollwert = Math.Max(1, (Sollwert * DAT.A.BremsZFaktor) / 100);//ACHTUNG Sollwertvermehrung
                    myOutCOM.SendBef(68, 22, out ErrorFlag, OutCOM.NormTOut);
					if (ErrorFlag == 0)
					{
						myOutCOM.SendByte(Sollwert);
						myOutCOM.SendByte(0);
						myOutCOM.SendByte(64);
						if (DAT.A.WzL_istOeffner)
							myOutCOM.SendByte(0);
						else
							myOutCOM.SendByte(4);
						myOutCOM.WaitCode(6, out ErrorFlag);

						if (ErrorFlag == 0)							
							myOutCOM.HandleStep(ref ErrorFlag);
					}
				}
			}else{
				// Here there is for the Drilling machines a drilling method with a timing flag.
				Int32 DauerflagDWord;
				Sollwert = DAT.A.KosyRampeStart;

				ErrorFlag = 0;
				DAT.A.StopFlag = false;

				Sollwert = Math.Max(1, (Sollwert * DAT.A.BremsFaktor) / 100);//ACHTUNG Sollwertvermehrung
                Sollwert = Math.Max(1, (Sollwert * DAT.A.BremsZFaktor) / 100);//ACHTUNG Sollwertvermehrung
				
				// Command 81 must be accepted before the timer value and the mode bytes are sent.
				myOutCOM.SendBef(81, 22, out ErrorFlag, OutCOM.NormTOut);
				if (ErrorFlag == 0)
				{
                    CalcStartStopMasterTimerwert(Sollwert, out DauerflagDWord);
                    myOutCOM.SendLongInt(DauerflagDWord, ref ErrorFlag);
					myOutCOM.SendByte(0);// Dauerflag wird benutzt !
					myOutCOM.SendByte(4);					
					
					// The polarity byte in the new-step case is 4 for an opener and 0 otherwise,
					// the reverse of the legacy branch above.
					if ((DAT.COMD.ControlProps & ControlFlag.CMD_UseNewStep) == ControlFlag.CMD_UseNewStep)
					{
						if(DAT.A.WzL_istOeffner)
							myOutCOM.SendByte(4);
						else
							myOutCOM.SendByte(0);
					}
					else					
					{
						if(DAT.A.WzL_istOeffner)
							myOutCOM.SendByte(0 );
						else
							myOutCOM.SendByte(4);
					}
					
					myOutCOM.WaitCode(6, out ErrorFlag);
					
					if (ErrorFlag == 0)
						myOutCOM.HandleStep(ref ErrorFlag);										
				}
			}
		}

        /// <summary>
        /// In new-step mode this sends command 75 with a distance limit, so Z stops at the switch
        /// or after that distance. Otherwise it falls back to WZLRunterBisZu, which has no limit.
        /// </summary>
        public void WZLRunterBisZuOderWegErreicht(out Int32 ErrorFlag)
        {
            Int32 Sollwert;
            Int32 PosDWord, DauerflagDWord;           
            if ((DAT.COMD.ControlProps & ControlFlag.CMD_UseNewStep) == ControlFlag.CMD_UseNewStep)
            {
                // Here there is for the Drilling machines a drilling method with a timing flag.

                Sollwert = DAT.A.KosyRampeStart;

                ErrorFlag = 0;
                DAT.A.StopFlag = false;

                // Same brake scaling; the result is turned into the timer value sent right after
                // the command is accepted.
                Sollwert = Math.Max(1, (Sollwert * DAT.A.BremsFaktor) / 100);//ACHTUNG Sollwertvermehrung
                Sollwert = Math.Max(1, (Sollwert * DAT.A.BremsZFaktor) / 100);//ACHTUNG Sollwertvermehrung

                myOutCOM.SendBef(75, 22, out ErrorFlag, OutCOM.NormTOut);
                if (ErrorFlag == 0)
                {
                    CalcStartStopMasterTimerwert(Sollwert, out DauerflagDWord);
                    myOutCOM.SendLongInt(DauerflagDWord, ref ErrorFlag);
                    myOutCOM.SendByte(0);
                    myOutCOM.SendByte(4); // All Active + StepParam

                    if ((DAT.COMD.ControlProps & ControlFlag.CMD_UseNewStep) == ControlFlag.CMD_UseNewStep)
                    {
                        if (DAT.A.WzL_istOeffner)
                            myOutCOM.SendByte(4 );
                        else
                            myOutCOM.SendByte(0);
                    }
                    else
                    {
                        if (DAT.A.WzL_istOeffner)
                            myOutCOM.SendByte(0);
                        else
                            myOutCOM.SendByte(4);
                    }

                    // Limit is tool length plus twice the tolerance, converted and rounded to
                    // steps, minus the current Z steps. For example, 30 + 2×1 at 0.01 gives 3200,
                    // and with StepsIstZ 1200 the limit is 2000. ActiveTool must index into
                    // ToolsPos.
                    PosDWord = (Int32)((DAT.A.ToolsPos[DAT.A.ActiveTool].Length+2*DAT.A.ToolsTolerance) / DAT.A.AchsFaktorZ + 0.5) - DAT.A.StepsIstZ;

                    myOutCOM.SendLong(PosDWord, ref ErrorFlag);

                    myOutCOM.WaitCode(6, out ErrorFlag);

                    if (ErrorFlag == 0)
                        myOutCOM.HandleStep(ref ErrorFlag);
                }
            }
            else
            {
                WZLRunterBisZu(out ErrorFlag);
            }
        }
        #endregion

		/// <summary>
		/// Moves Z to the absolute step target SollZWert through UGerade at a temporarily changed
		/// LowSpeed, and restores the previous LowSpeed afterwards on every path.
		/// </summary>
		private void SchalterInMitte(Int32 SollZWert, out Int32 ErrorCode)
		{
			Double OldV = DAT.A.LowSpeed;
			DAT.A.LowSpeed = 5.0;

            // Bit 4 sets LowSpeed to KosyRampeStart; otherwise 125 is used.
            if ((DAT.COMD.ControlProps & 4u) == 4u)
                DAT.A.LowSpeed = (Single)DAT.A.KosyRampeStart;
            else
                DAT.A.LowSpeed = 125;
							
			DAT.A.StopFlag = false;
			ErrorCode = 0;

			// The accepted range is 0 to StepsMaxZ, with no +2 margin. Failure sets bit 4 and no
			// move is made.
			if ((SollZWert < 0) || (SollZWert > DAT.A.StepsMaxZ))
			{
				ErrorCode = ErrorCode | 4;
			}
			else
			{
				// Converts the step difference back to units. For example, SollZWert 3000,
				// StepsIstZ 1000 and AchsFaktorZ 0.01 give 20.0.
				this.UGerade(4, 1, 1, 0.0, 0.0, (SollZWert-DAT.A.StepsIstZ) * DAT.A.AchsFaktorZ, 0.0 , out ErrorCode);
			}
			DAT.A.LowSpeed = OldV;
		}
	}
}
