/*
 * Plans one straight-line move over up to five axes and spools it through myOutCOM. The motor mask
 * uses bit 1 for X, 2 for Y, 4 for Z, 8 for U and 32 for C. SpoolUCGerade_IF5 first hands off to
 * the brake variant or the look-ahead path when those modes are on. Otherwise it turns target
 * positions into step targets, checks their ranges and moves DAT.A.RealSpoolSchritte* to the
 * targets before anything is spooled. It then takes the axis with the most steps as leader and
 * derives the leader's speed from the VG01 limits (SpeedFlag set) or the VG00 limits, the brake
 * factors and the ramp helpers CalcSpeedWerte and CalcTimerwert. The axis group and leader are
 * encoded in CMDInt and BahnAntrieb, state is shared through DAT.A fields, and errors come back in
 * ErrorCode.
 */
using System;
using KOSY_MOVE;
using DEV_UTILS;
using STRUDAT;
using OUTM;
using KOSY_UTILS;
using MAGL;
using MISC;

namespace KOSY_MOVE
{
	/// <summary>
	/// File: Move_KOSY.CS
	/// Global procedures for the KOSY-move-object.
	/// Moving Axes in different modes.
	/// </summary>

	public partial class  Move_Kosy
	{
		//============================== Globals section ===========================
		//==== procedure SpoolUCGerade (Code 45) for velocity levels VG00 and VG01
		public void SpoolUCGerade_IF5(int MotorSave, int MassArt, int SpeedFlag,
			double XSave, double YSave, double ZSave, double USave, double CSave,
			out int ErrorCode)
		{
			// Both are filled only after the speed is fixed, and they serve just to derive
			// DAT.A.RealLowSpeed near the end.
			double        ActSpoolAxisLength = 0;
			double        ActSpoolStepLength = 0;
			
			// Direction flags per axis: 1 when the step target is at or above the current step
			// count (difference >= 0), otherwise 0; they are later packed into DireBits.
			int           DireX = 0;
			int           DireY = 0;
			int           DireZ = 0;
			int           DireU = 0;
			int           DireC = 0;
			// Groups the active axis combination: 0 when only X, Y and Z take part, 1 to 4 when U
			// takes part without C, 5 and up when C takes part. The group selects CMDInt, the
			// offset added to BahnAntrieb and how many of s1..s4 are spooled.
			int           ZAntrieb = 0;

			// MaxAchsSchritte holds the step count of the leading axis. s1..s4 hold the other
			// axes' step counts in the fixed order X, Y, Z, U, C with the leader left out, so an
			// axis that does not move contributes 0.
			int           MaxAchsSchritte = 0;
			int           s1 = 0;
			int           s2 = 0;
			int           s3 = 0;
			int           s4 = 0;
			double        ZyklOffset = 0;
			int           Help = 0;
			
			// MotorNew keeps the requested mask unchanged for the depth-correction check. MotorAct
			// is the working mask: it loses the Z bit when MitZAchse is false and loses the bit of
			// any axis without steps, and may later gain Z (4) and 0x10.
			int           MotorNew = 0;
			int           MotorAct = 0;
			double        PositionX = 0;
			double        PositionY = 0;
			double        PositionZ = 0;
			double        PositionC = 0;
			double        PositionU = 0;
			// Path length in steps: the Euclidean length over X, Y and Z, plus U or C only when
			// that axis leads.
			double        Winkel_X_Y_Z = 0;
			int           MaxSpeed = 0;
			double        LowSpeedTemp = 0;
			double        MaxSpeedTemp = 0;
			int           MaxStepSpeed = 0;
			int           SpeedToUse = 0;
			// Mode byte: leader index (0 to 4), plus 28 for groups with U or C, plus 3, 4, 5 or 42
			// by group, then multiplied by 3 and raised by SlowOffset.
			int           BahnAntrieb = 0;
			// Index of the leading axis: 0 X, 1 Y, 2 Z, 3 U, 4 C; it selects the speed conversion
			// and the step-length factor.
			int           AchsNummer = 0;
			int           PerSpeed = 0;
			int           TimerSpeed = 0;
			int           InitTimerValue = 0;
			int           DrehWinkel1 = 0;
			int           DrehWinkel2 = 0;
			int           DrehWinkel3 = 0;
			int           DrehWinkel4 = 0;
			int           iHelp8 = 0;
			int           iHelp9 = 0;
			int           iHelp10 = 0;
			// dHelp8 follows the same speed chain as DAT.A.ActSpeed but in double precision with a
			// floor of 0.01, and ends up in LowSpeedTemp for the start/stop timer path.
			double        dHelp8 = 0;
			double        dHelp11 = 0;
			double        dHelp12 = 0;
			double        dHelp13 = 0;
			// Step count of the leading axis as a double; equals MaxAchsSchritte once the leader
			// is chosen.
			double        ActDriveSum = 0;
			// Direction bits for the frame: X 1, Y 2, Z 4, U 8, C 0x10. The C direction bit
			// differs from the C motor bit 0x20.
			int           DireBits = 0;
			// Command byte spooled first: 0x21, 0x41, 0x43 or 0xbe, chosen by ZAntrieb and
			// IndexBAE.
			int           CMDInt = 0;

			int           GeschwAnteil=0;

		ErrorCode = 0;

			// With AchsBremsenFlag set, the whole move is delegated to the brake variant with
			// identical arguments, and nothing below runs.
			if(DAT.A.AchsBremsenFlag>0)
			{
                SpoolUCGerade_IF5_mitBremse(MotorSave, MassArt, SpeedFlag,
                     XSave, YSave, ZSave, USave, CSave,
					 out ErrorCode);
				return ;
			}

			// With look-ahead active, a plain move can only follow once the look-ahead queue has
			// been stopped.
			if(DAT.A.LookAheadIsActive!=0)
			{
				// Mask 40 is 8|32 (U or C). Only moves with SpeedFlag set and without U or C go
				// through LookAheadUGerade.
				if(SpeedFlag!=0 && (MotorSave&40)==0)
				{
					LookAheadUGerade(MotorSave, MassArt, SpeedFlag,
				        XSave, YSave, ZSave, USave, out ErrorCode);
					return ;
				}
				else
				{
					// Any other move ends look-ahead first; if that fails its error is returned
					// and no step targets change.
					StopLookAhead(out ErrorCode);
					if(ErrorCode!=0)
						return ;
				}
			}

			//Initialisierung
			DAT.A.SlowOffset=0;
			GeschwAnteil=0;

			// SlowOffset has just been reset, so it is nonzero at the end only if the start/stop
			// timer path sets it to 128. The feed display is filled with LowSpeed and listeners
			// are told through value 8.
			DAT.A.AnzVorschub=DAT.A.LowSpeed.ToString();
			OnMoveKosy_ValueChanged(8);

			MotorNew = MotorSave;
			MotorAct = MotorNew;
			ZyklOffset = 0;
            // A move that includes U needs bit 1 of ControlProps. Without it the method returns
            // ErrorCode 18 before any target is stored.
            if ((MotorAct & 8) != 0)
            {
                if ((DAT.COMD.ControlProps & 1) == 0) {
                    ErrorCode = 18;
                    return;
                }
            }
			// 0xFB clears bit 4, so Z never moves here when MitZAchse is false, even if requested;
			// the depth-correction path may add it back later.
			if(DAT.A.MitZAchse==false)
			{
				MotorAct=MotorAct & 0xFB;
			}
			// MassArt 0 means the inputs are offsets from the current spooled position. Any other
			// value means they are measured from TempPosRef plus PosRef. Only axes whose bit is
			// set get a new PosSoll.
			if(MassArt==0)
			{
				if((MotorAct & 1)==1)
					DAT.A.PosSollX=DAT.A.SpoolPosIstX+XSave;
				if((MotorAct & 2)==2)
					DAT.A.PosSollY=DAT.A.SpoolPosIstY+YSave;
				if((MotorAct & 4)==4)
					DAT.A.PosSollZ=DAT.A.SpoolPosIstZ+ZSave;
				if((MotorAct & 8)==8)
					DAT.A.PosSollU=DAT.A.SpoolPosIstU+USave;
				if((MotorAct & 32)==32)
					DAT.A.PosSollC=DAT.A.SpoolPosIstC+CSave;
			}
			else
			{
				if((MotorAct & 1)==1)
					DAT.A.PosSollX=DAT.A.TempPosRefX+DAT.A.PosRefX+XSave;
				if((MotorAct & 2)==2)
					DAT.A.PosSollY=DAT.A.TempPosRefY+DAT.A.PosRefY+YSave;
				if((MotorAct & 4)==4)
					DAT.A.PosSollZ=DAT.A.TempPosRefZ+DAT.A.PosRefZ+ZSave;
				if((MotorAct & 8)==8)
					DAT.A.PosSollU=DAT.A.TempPosRefU+DAT.A.PosRefU+USave;
				if((MotorAct & 32)==32)
					DAT.A.PosSollC=DAT.A.TempPosRefC+DAT.A.PosRefC+CSave;
			}
			// Converts the target to steps by rounding half up: PosSollX 1.27 with AchsFaktorX
			// 0.01 gives (int)(127 + 0.5) = 127. Targets below 0 steps or above StepsMaxX + 2 are
			// rejected.
			if((MotorAct & 1)==1)
			{
				DAT.A.StepsSollX=(int)(DAT.A.PosSollX/DAT.A.AchsFaktorX+0.5);
                if (0 <= DAT.A.StepsSollX
                    && DAT.A.StepsSollX <= DAT.A.StepsMaxX+2)
				{

					// Difference to the current step count; a difference of 0 counts as the
					// positive direction.
					DAT.A.StepsDiffX=DAT.A.StepsSollX-DAT.A.RealSpoolSchritteX;
					if(DAT.A.StepsDiffX>=0)
					{
						DireX=1;
					}
					else
					{
						DireX=0;
					}
					DAT.A.StepsDiffAbsX=Math.Abs(DAT.A.StepsDiffX);
					// An axis already on target leaves the mask, so it neither counts for the
					// leader choice nor appears in the axis-count speed limits.
					if(DAT.A.StepsDiffAbsX==0)
						MotorAct=MotorAct & 0xFE;
				}
				else
				{
					// Out-of-range axes set their own error bit (X 1, Y 2, Z 4, U 8, C 0x20) and
					// keep their mask bit; every axis is still checked so all faults are
					// collected.
					ErrorCode=ErrorCode|1;
				}
			}
			else
			{
				// Axes not requested get StepsDiffAbs 0. The leader switch relies on this, since
				// it compares and spools every axis' value regardless of the mask.
				DAT.A.StepsDiffAbsX=0;
			}
			
			// Same conversion, range check and direction logic as X, applied to Y with its own
			// factor and limit.
			if((MotorAct & 2)==2)
			{
				DAT.A.StepsSollY=(int)(DAT.A.PosSollY/DAT.A.AchsFaktorY+0.5);
                if (0 <= DAT.A.StepsSollY
                    && DAT.A.StepsSollY <= DAT.A.StepsMaxY + 2)
				{
					DAT.A.StepsDiffY=DAT.A.StepsSollY-DAT.A.RealSpoolSchritteY;
					if(DAT.A.StepsDiffY>=0)
					{
						DireY=1;
					}
					else
					{
						DireY=0;
					}
					DAT.A.StepsDiffAbsY=Math.Abs(DAT.A.StepsDiffY);
					if(DAT.A.StepsDiffAbsY==0)
						MotorAct=MotorAct & 0xFD;
				}
				else
				{
					ErrorCode=ErrorCode|2;
				}
			}
			else
			{
				DAT.A.StepsDiffAbsY=0;
			}

			// Same scheme for Z, which only takes part when MitZAchse kept bit 4.
			if((MotorAct & 4)==4)
			{
				DAT.A.StepsSollZ=(int)(DAT.A.PosSollZ/DAT.A.AchsFaktorZ+0.5);
                if (0 <= DAT.A.StepsSollZ
                    && DAT.A.StepsSollZ <= DAT.A.StepsMaxZ + 2)
				{

					DAT.A.StepsDiffZ=DAT.A.StepsSollZ-DAT.A.RealSpoolSchritteZ;
					if(DAT.A.StepsDiffZ>=0)
					{
						DireZ=1;
					}
					else
					{
						DireZ=0;
					}
					DAT.A.StepsDiffAbsZ=Math.Abs(DAT.A.StepsDiffZ);
					if(DAT.A.StepsDiffAbsZ==0)
					{
						MotorAct=MotorAct & 0xFB;
					}
				}
				else
				{
					ErrorCode=ErrorCode|4;
				}
			}
			else
			{
				DAT.A.StepsDiffAbsZ=0;
			}
			
			// Same scheme for U; it is reached only when ControlProps bit 1 allowed U above.
			if((MotorAct & 8)==8)
			{
				DAT.A.StepsSollU=(int)(DAT.A.PosSollU/DAT.A.AchsFaktorU+0.5);
                if (0 <= DAT.A.StepsSollU
                    && DAT.A.StepsSollU <= DAT.A.StepsMaxU + 2)
				{

					DAT.A.StepsDiffU=DAT.A.StepsSollU-DAT.A.RealSpoolSchritteU;
					if(DAT.A.StepsDiffU>=0)
					{
						DireU=1;
					}
					else
					{
						DireU=0;
					}
					DAT.A.StepsDiffAbsU=Math.Abs(DAT.A.StepsDiffU);
					if(DAT.A.StepsDiffAbsU==0)
					{
						MotorAct=MotorAct & 0xF7;
					}
					else
					{
                        // When U actually moves and has no separate drive motor
                        // (UAxisAntriebsmotor 0), its servo is switched on first if it is marked
                        // off.
                        if (DAT.A.UAxisAntriebsmotor == 0)
                        {
                            if (DAT.A.ServoAusUAchse != 0)
                            {
                                int UServoErr;
                                SpoolUServoAnAus(1, out UServoErr);
                                // A servo error is reported only if no range error came before it.
                                // The off-flag is cleared only when switching on succeeded, so a
                                // failed attempt is retried on the next move.
                                if (ErrorCode == 0)
                                    ErrorCode = UServoErr;
                                if (UServoErr == 0)
                                    DAT.A.ServoAusUAchse = 0;
                            }
                        }
					}
				}
				else
				{
					ErrorCode=ErrorCode|8;
				}
			}
			else
			{
				DAT.A.StepsDiffAbsU=0;
			}

			// C may go negative, so rounding uses Math.Floor. For -2.4 steps, Floor(-1.9) gives
			// -2, whereas a plain (int) cast would give -1. The lower limit is -1048575, and with
			// IndexBAE 7 there is no upper limit.
			if((MotorAct & 32)==32)
			{
				DAT.A.StepsSollC=(int)Math.Floor(DAT.A.PosSollC/DAT.A.AchsFaktorC+0.5);
                if (-1048575 <= DAT.A.StepsSollC
                    && (DAT.A.StepsSollC <= DAT.A.StepsMaxC + 2
                    || DAT.A.IndexBAE == 7))
				{

					DAT.A.StepsDiffC=DAT.A.StepsSollC-DAT.A.RealSpoolSchritteC;
					if(DAT.A.StepsDiffC>=0)
					{
						DireC=1;
					}
					else
					{
						DireC=0;
					}
					DAT.A.StepsDiffAbsC=Math.Abs(DAT.A.StepsDiffC);
					if(DAT.A.StepsDiffAbsC==0)
					{
						MotorAct=MotorAct & 0xDF;
					}
					else
					{
                        // The C servo is switched on only when C is a servo axis handled here
                        // (CodeCAchse_ServoCAchse 0 and ServoCAxisActivated set). ServoIstAus is
                        // cleared even if the switch-on reported an error.
                        if (DAT.A.CodeCAchse_ServoCAchse == 0 && DAT.A.ServoCAxisActivated != 0)
                        {
                            if (DAT.A.ServoIstAus != 0)
                            {
                                int CServoErr = 0;
                                myOutCOM.SpoolSendServoAnAus(1, ref CServoErr);
                                if (ErrorCode == 0)
                                    ErrorCode = CServoErr;
                                DAT.A.ServoIstAus = 0;
                            }
                        }
					}
				}
				else
				{
					// C's error bit is 0x20, which lies outside the range remapped below, so a
					// C-only range error is returned as 0x20.
					ErrorCode=ErrorCode|0x20;
				}
			}
			else
			{
				DAT.A.StepsDiffAbsC=0;
			}

			// Every axis is already on target: nothing is spooled and step counts stay unchanged.
			if(MotorAct==0)
			{
				return ;
			}
            // Range errors are shifted into separate code bands. Bits up to 7 (X, Y, Z only) get
            // 0xab added, so an X error 1 becomes 0xAC. Any combination including U (8 to 0x1f)
            // gets 0x7c added, so U alone becomes 0x84 and U with X becomes 0x85. Codes above 0x1f
            // stay as they are.
            if (ErrorCode != 0)
            {
                if (8 <= ErrorCode && ErrorCode <= 0x1f)
                {
                    ErrorCode = ErrorCode + 0x7c;
                }
                else if (ErrorCode <= 0x1f)
                {
                    ErrorCode = ErrorCode + 0xab;
                }
			}
			else
			{
                // From here on the move is accepted and nothing is spooled unless every range
                // check passed.
                DAT.A.FirstSpoolLoop = 1;
                // With SpielAusgleich on, SpoolSpielAusgleich runs first with the directions just
                // found. An error or a set StopFlag aborts before step counts change and before
                // the move frame is spooled.
                if(DAT.A.SpielAusgleich == true)
				{
					PositionX=DAT.A.StepsDiffAbsX;
					PositionY=DAT.A.StepsDiffAbsY;
					PositionZ=DAT.A.StepsDiffAbsZ;
					PositionU=DAT.A.StepsDiffAbsU;
					PositionC=DAT.A.StepsDiffAbsC;
					SpoolSpielAusgleich(MotorAct, DireX, DireY, DireZ, out ErrorCode);
					if(ErrorCode!=0 || DAT.A.StopFlag==true)
						return ;
				}
				// The step counters jump to the target before the frame is spooled, with the old
				// value kept in OldRealspoolSchritte. For example, 500 steps moving backward by
				// 120 gives 380 = StepsSollX.
				if((MotorAct & 1)==1)
				{
					DAT.A.OldRealspoolSchritteX=DAT.A.RealSpoolSchritteX;
					if(DireX!=0)
					{
						DAT.A.RealSpoolSchritteX=DAT.A.RealSpoolSchritteX+DAT.A.StepsDiffAbsX;
					}
					else
					{
						DAT.A.RealSpoolSchritteX=DAT.A.RealSpoolSchritteX-DAT.A.StepsDiffAbsX;
					}
				}
				if((MotorAct & 2)==2)
				{
					DAT.A.OldRealspoolSchritteY=DAT.A.RealSpoolSchritteY;
					if(DireY!=0)
					{
						DAT.A.RealSpoolSchritteY=DAT.A.RealSpoolSchritteY+DAT.A.StepsDiffAbsY;
					}
					else
					{
						DAT.A.RealSpoolSchritteY=DAT.A.RealSpoolSchritteY-DAT.A.StepsDiffAbsY;
					}
				}
				if((MotorAct & 4)==4)
				{
					DAT.A.OldRealspoolSchritteZ=DAT.A.RealSpoolSchritteZ;
					if(DireZ!=0)
					{
						DAT.A.RealSpoolSchritteZ=DAT.A.RealSpoolSchritteZ+DAT.A.StepsDiffAbsZ;
					}
					else
					{
						DAT.A.RealSpoolSchritteZ=DAT.A.RealSpoolSchritteZ-DAT.A.StepsDiffAbsZ;
					}
				}
				if((MotorAct & 8)==8)
				{
					DAT.A.OldRealspoolSchritteU=DAT.A.RealSpoolSchritteU;
					if(DireU!=0)
					{
						DAT.A.RealSpoolSchritteU=DAT.A.RealSpoolSchritteU+DAT.A.StepsDiffAbsU;
					}
					else
					{
						DAT.A.RealSpoolSchritteU=DAT.A.RealSpoolSchritteU-DAT.A.StepsDiffAbsU;
					}
				}
				if((MotorAct & 32)==32)
				{
					DAT.A.OldRealspoolSchritteC=DAT.A.RealSpoolSchritteC;
					if(DireC!=0)
					{
						DAT.A.RealSpoolSchritteC=DAT.A.RealSpoolSchritteC+DAT.A.StepsDiffAbsC;
					}
					else
					{
						DAT.A.RealSpoolSchritteC=DAT.A.RealSpoolSchritteC-DAT.A.StepsDiffAbsC;
					}
				}
				// Picks the leading axis as the active axis with the most steps. Ties go to the
				// earlier axis in the order X, Y, Z, U, C. Example with mask 3, X 300 and Y 400: Y
				// leads, BahnAntrieb 1, MaxAchsSchritte 400, s1 300, s2 0 (Z), ZAntrieb 0.
				switch (MotorAct & 47)
				{
					case  0x01 : //X-Achse
					case  0x02 : //Y-Achse
					case  0x03 : //X,Y-Achse
					case  0x04 : //Z-Achse
					case  0x05 : //X,Z
					case  0x06 : //Y,Z
					case  0x07 : //X,Y,Z
                        {
                            // For pure X/Y/Z groups only s1 and s2 are filled, and later only
                            // these two are spooled after MaxAchsSchritte.
                            ZAntrieb = 0;
                            if (DAT.A.StepsDiffAbsX >= DAT.A.StepsDiffAbsY && DAT.A.StepsDiffAbsX >= DAT.A.StepsDiffAbsZ)
                            {
                                BahnAntrieb = 0;
                                MaxAchsSchritte = DAT.A.StepsDiffAbsX;
                                Help = DAT.A.StepsDiffAbsX / 2;
                                s1 = DAT.A.StepsDiffAbsY;
                                s2 = DAT.A.StepsDiffAbsZ;
                            }
                            else
                            {
                                if (DAT.A.StepsDiffAbsY >= DAT.A.StepsDiffAbsX && DAT.A.StepsDiffAbsY >= DAT.A.StepsDiffAbsZ)
                                {
                                    BahnAntrieb = 1;
                                    MaxAchsSchritte = DAT.A.StepsDiffAbsY;
                                    Help = DAT.A.StepsDiffAbsY / 2;
                                    s1 = DAT.A.StepsDiffAbsX;
                                    s2 = DAT.A.StepsDiffAbsZ;
                                }
                                else
                                {
                                    BahnAntrieb = 2;
                                    MaxAchsSchritte = DAT.A.StepsDiffAbsZ;
                                    Help = DAT.A.StepsDiffAbsZ / 2;
                                    s1 = DAT.A.StepsDiffAbsX;
                                    s2 = DAT.A.StepsDiffAbsY;
                                }
                            }
                            AchsNummer = BahnAntrieb;
                            break;
                        }
					case  0x08 : //U-Achse
					case  0x09 : //X,U
					case  0x0A : //Y,U
					case  0x0B : //X,Y,U
                        {
                            ZAntrieb = 1;
                            if (DAT.A.StepsDiffAbsX >= DAT.A.StepsDiffAbsY && DAT.A.StepsDiffAbsX >= DAT.A.StepsDiffAbsU)
                            {
                                BahnAntrieb = 0;
                                MaxAchsSchritte = DAT.A.StepsDiffAbsX;
                                Help = DAT.A.StepsDiffAbsX / 2;
                                s1 = DAT.A.StepsDiffAbsY;
                                s2 = DAT.A.StepsDiffAbsZ;
                                s3 = DAT.A.StepsDiffAbsU;
                            }
                            else
                            {
                                if (DAT.A.StepsDiffAbsY >= DAT.A.StepsDiffAbsX && DAT.A.StepsDiffAbsY >= DAT.A.StepsDiffAbsU)
                                {
                                    BahnAntrieb = 1;
                                    MaxAchsSchritte = DAT.A.StepsDiffAbsY;
                                    Help = DAT.A.StepsDiffAbsY / 2;
                                    s1 = DAT.A.StepsDiffAbsX;
                                    s2 = DAT.A.StepsDiffAbsZ;
                                    s3 = DAT.A.StepsDiffAbsU;
                                }
                                else
                                {
                                    BahnAntrieb = 3;
                                    MaxAchsSchritte = DAT.A.StepsDiffAbsU;
                                    Help = DAT.A.StepsDiffAbsU / 2;
                                    s1 = DAT.A.StepsDiffAbsX;
                                    s2 = DAT.A.StepsDiffAbsY;
                                    s3 = DAT.A.StepsDiffAbsZ;
                                }
                            }
                            AchsNummer = BahnAntrieb;
                            // Groups with U or C shift BahnAntrieb by 28 after AchsNummer has
                            // stored the plain leader index; groups of X, Y and Z alone keep the
                            // plain index.
                            BahnAntrieb = BahnAntrieb + 28;
                            break;
                        }
					case  0x0C : //Z,U
					case  0x0D : //X,Z,U
                        {
                            ZAntrieb = 2;
                            if (DAT.A.StepsDiffAbsX >= DAT.A.StepsDiffAbsZ && DAT.A.StepsDiffAbsX >= DAT.A.StepsDiffAbsU)
                            {
                                BahnAntrieb = 0;
                                MaxAchsSchritte = DAT.A.StepsDiffAbsX;
                                Help = DAT.A.StepsDiffAbsX / 2;
                                s1 = DAT.A.StepsDiffAbsY;
                                s2 = DAT.A.StepsDiffAbsZ;
                                s3 = DAT.A.StepsDiffAbsU;
                            }
                            else
                            {
                                if (DAT.A.StepsDiffAbsZ >= DAT.A.StepsDiffAbsX && DAT.A.StepsDiffAbsZ >= DAT.A.StepsDiffAbsU)
                                {
                                    BahnAntrieb = 2;
                                    MaxAchsSchritte = DAT.A.StepsDiffAbsZ;
                                    Help = DAT.A.StepsDiffAbsZ / 2;
                                    s1 = DAT.A.StepsDiffAbsX;
                                    s2 = DAT.A.StepsDiffAbsY;
                                    s3 = DAT.A.StepsDiffAbsU;
                                }
                                else
                                {
                                    BahnAntrieb = 3;
                                    MaxAchsSchritte = DAT.A.StepsDiffAbsU;
                                    Help = DAT.A.StepsDiffAbsU / 2;
                                    s1 = DAT.A.StepsDiffAbsX;
                                    s2 = DAT.A.StepsDiffAbsY;
                                    s3 = DAT.A.StepsDiffAbsZ;
                                }
                            }
                            AchsNummer = BahnAntrieb;
                            BahnAntrieb = BahnAntrieb + 28;
                            break;
                        }
					case  0x0E : //Y,Z,U
                        {
                            ZAntrieb = 3;
                            if (DAT.A.StepsDiffAbsY >= DAT.A.StepsDiffAbsZ && DAT.A.StepsDiffAbsY >= DAT.A.StepsDiffAbsU)
                            {
                                BahnAntrieb = 1;
                                MaxAchsSchritte = DAT.A.StepsDiffAbsY;
                                Help = DAT.A.StepsDiffAbsY / 2;
                                s1 = DAT.A.StepsDiffAbsX;
                                s2 = DAT.A.StepsDiffAbsZ;
                                s3 = DAT.A.StepsDiffAbsU;
                            }
                            else
                            {
                                if (DAT.A.StepsDiffAbsZ >= DAT.A.StepsDiffAbsY && DAT.A.StepsDiffAbsZ >= DAT.A.StepsDiffAbsU)
                                {
                                    BahnAntrieb = 2;
                                    MaxAchsSchritte = DAT.A.StepsDiffAbsZ;
                                    Help = DAT.A.StepsDiffAbsZ / 2;
                                    s1 = DAT.A.StepsDiffAbsX;
                                    s2 = DAT.A.StepsDiffAbsY;
                                    s3 = DAT.A.StepsDiffAbsU;
                                }
                                else
                                {
                                    BahnAntrieb = 3;
                                    MaxAchsSchritte = DAT.A.StepsDiffAbsU;
                                    Help = DAT.A.StepsDiffAbsU / 2;
                                    s1 = DAT.A.StepsDiffAbsX;
                                    s2 = DAT.A.StepsDiffAbsY;
                                    s3 = DAT.A.StepsDiffAbsZ;
                                }
                            }
                            AchsNummer = BahnAntrieb;
                            BahnAntrieb = BahnAntrieb + 28;
                            break;
                        }
					case  0x0F : //alle
                        {
                            ZAntrieb = 4;
                            if (DAT.A.StepsDiffAbsX >= DAT.A.StepsDiffAbsY && DAT.A.StepsDiffAbsX >= DAT.A.StepsDiffAbsZ
                                && DAT.A.StepsDiffAbsX >= DAT.A.StepsDiffAbsU)
                            {
                                BahnAntrieb = 0;
                                MaxAchsSchritte = DAT.A.StepsDiffAbsX;
                                Help = DAT.A.StepsDiffAbsX / 2;
                                s1 = DAT.A.StepsDiffAbsY;
                                s2 = DAT.A.StepsDiffAbsZ;
                                s3 = DAT.A.StepsDiffAbsU;
                            }
                            else
                            {
                                if (DAT.A.StepsDiffAbsY >= DAT.A.StepsDiffAbsX && DAT.A.StepsDiffAbsY >= DAT.A.StepsDiffAbsZ
                                    && DAT.A.StepsDiffAbsY >= DAT.A.StepsDiffAbsU)
                                {
                                    BahnAntrieb = 1;
                                    MaxAchsSchritte = DAT.A.StepsDiffAbsY;
                                    Help = DAT.A.StepsDiffAbsY / 2;
                                    s1 = DAT.A.StepsDiffAbsX;
                                    s2 = DAT.A.StepsDiffAbsZ;
                                    s3 = DAT.A.StepsDiffAbsU;
                                }
                                else
                                {
                                    if (DAT.A.StepsDiffAbsZ >= DAT.A.StepsDiffAbsX && DAT.A.StepsDiffAbsZ >= DAT.A.StepsDiffAbsY
                                        && DAT.A.StepsDiffAbsZ >= DAT.A.StepsDiffAbsU)
                                    {
                                        BahnAntrieb = 2;
                                        MaxAchsSchritte = DAT.A.StepsDiffAbsZ;
                                        Help = DAT.A.StepsDiffAbsZ / 2;
                                        s1 = DAT.A.StepsDiffAbsX;
                                        s2 = DAT.A.StepsDiffAbsY;
                                        s3 = DAT.A.StepsDiffAbsU;
                                    }
                                    else
                                    {
                                        BahnAntrieb = 3;
                                        MaxAchsSchritte = DAT.A.StepsDiffAbsU;
                                        Help = DAT.A.StepsDiffAbsU / 2;
                                        s1 = DAT.A.StepsDiffAbsX;
                                        s2 = DAT.A.StepsDiffAbsY;
                                        s3 = DAT.A.StepsDiffAbsZ;
                                    }
                                }
                            }
                            AchsNummer = BahnAntrieb;
                            BahnAntrieb = BahnAntrieb + 28;
                            break;
                        }
					case  0x20 : //C-Achse
					case  0x21 : //X,C

					case  0x22 : //Y,C
					case  0x23 : //X,Y,C
                        {
                            // From here on every group contains C, so ZAntrieb is 5 or more and
                            // all four of s1..s4 are spooled.
                            ZAntrieb = 5;
                            if (DAT.A.StepsDiffAbsX >= DAT.A.StepsDiffAbsY && DAT.A.StepsDiffAbsX >= DAT.A.StepsDiffAbsC)
                            {
                                BahnAntrieb = 0;
                                MaxAchsSchritte = DAT.A.StepsDiffAbsX;
                                Help = DAT.A.StepsDiffAbsX / 2;
                                s1 = DAT.A.StepsDiffAbsY;
                                s2 = DAT.A.StepsDiffAbsZ;
                                s3 = DAT.A.StepsDiffAbsU;
                                s4 = DAT.A.StepsDiffAbsC;
                            }
                            else
                            {
                                if (DAT.A.StepsDiffAbsY >= DAT.A.StepsDiffAbsX && DAT.A.StepsDiffAbsY >= DAT.A.StepsDiffAbsC)
                                {
                                    BahnAntrieb = 1;
                                    MaxAchsSchritte = DAT.A.StepsDiffAbsY;
                                    Help = DAT.A.StepsDiffAbsY / 2;
                                    s1 = DAT.A.StepsDiffAbsX;
                                    s2 = DAT.A.StepsDiffAbsZ;
                                    s3 = DAT.A.StepsDiffAbsU;
                                    s4 = DAT.A.StepsDiffAbsC;
                                }
                                else
                                {
                                    BahnAntrieb = 4;
                                    MaxAchsSchritte = DAT.A.StepsDiffAbsC;
                                    Help = DAT.A.StepsDiffAbsC / 2;
                                    s1 = DAT.A.StepsDiffAbsX;
                                    s2 = DAT.A.StepsDiffAbsY;
                                    s3 = DAT.A.StepsDiffAbsZ;
                                    s4 = DAT.A.StepsDiffAbsU;
                                }
                            }
                            AchsNummer = BahnAntrieb;
                            BahnAntrieb = BahnAntrieb + 28;
                            break;
                        }
					case  0x24 : //Z,C
					case  0x25 : //X,Z,C
                        {
                            ZAntrieb = 6;
                            if (DAT.A.StepsDiffAbsX >= DAT.A.StepsDiffAbsZ && DAT.A.StepsDiffAbsX >= DAT.A.StepsDiffAbsC)
                            {
                                BahnAntrieb = 0;
                                MaxAchsSchritte = DAT.A.StepsDiffAbsX;
                                Help = DAT.A.StepsDiffAbsX / 2;
                                s1 = DAT.A.StepsDiffAbsY;
                                s2 = DAT.A.StepsDiffAbsZ;
                                s3 = DAT.A.StepsDiffAbsU;
                                s4 = DAT.A.StepsDiffAbsC;
                            }
                            else
                            {
                                if (DAT.A.StepsDiffAbsZ >= DAT.A.StepsDiffAbsX && DAT.A.StepsDiffAbsZ >= DAT.A.StepsDiffAbsC)
                                {
                                    BahnAntrieb = 2;
                                    MaxAchsSchritte = DAT.A.StepsDiffAbsZ;
                                    Help = DAT.A.StepsDiffAbsZ / 2;
                                    s1 = DAT.A.StepsDiffAbsX;
                                    s2 = DAT.A.StepsDiffAbsY;
                                    s3 = DAT.A.StepsDiffAbsU;
                                    s4 = DAT.A.StepsDiffAbsC;
                                }
                                else
                                {
                                    BahnAntrieb = 4;
                                    MaxAchsSchritte = DAT.A.StepsDiffAbsC;
                                    Help = DAT.A.StepsDiffAbsC / 2;
                                    s1 = DAT.A.StepsDiffAbsX;
                                    s2 = DAT.A.StepsDiffAbsY;
                                    s3 = DAT.A.StepsDiffAbsZ;
                                    s4 = DAT.A.StepsDiffAbsU;
                                }
                            }
                            AchsNummer = BahnAntrieb;
                            BahnAntrieb = BahnAntrieb + 28;
                            break;
                        }
					case  0x26 : //Y,Z,C
					case  0x27 : //X,Y,Z,C
                        {
                            ZAntrieb = 7;
                            if (DAT.A.StepsDiffAbsX >= DAT.A.StepsDiffAbsY && DAT.A.StepsDiffAbsX >= DAT.A.StepsDiffAbsZ
                                && DAT.A.StepsDiffAbsX >= DAT.A.StepsDiffAbsC)
                            {
                                BahnAntrieb = 0;
                                MaxAchsSchritte = DAT.A.StepsDiffAbsX;
                                Help = DAT.A.StepsDiffAbsX / 2;
                                s1 = DAT.A.StepsDiffAbsY;
                                s2 = DAT.A.StepsDiffAbsZ;
                                s3 = DAT.A.StepsDiffAbsU;
                                s4 = DAT.A.StepsDiffAbsC;
                            }
                            else
                            {
                                if (DAT.A.StepsDiffAbsY >= DAT.A.StepsDiffAbsX && DAT.A.StepsDiffAbsY >= DAT.A.StepsDiffAbsZ
                                    && DAT.A.StepsDiffAbsY >= DAT.A.StepsDiffAbsC)
                                {
                                    BahnAntrieb = 1;
                                    MaxAchsSchritte = DAT.A.StepsDiffAbsY;
                                    Help = DAT.A.StepsDiffAbsY / 2;
                                    s1 = DAT.A.StepsDiffAbsX;
                                    s2 = DAT.A.StepsDiffAbsZ;
                                    s3 = DAT.A.StepsDiffAbsU;
                                    s4 = DAT.A.StepsDiffAbsC;
                                }
                                else
                                {
                                    if (DAT.A.StepsDiffAbsZ >= DAT.A.StepsDiffAbsX && DAT.A.StepsDiffAbsZ >= DAT.A.StepsDiffAbsY
                                        && DAT.A.StepsDiffAbsZ >= DAT.A.StepsDiffAbsC)
                                    {
                                        BahnAntrieb = 2;
                                        MaxAchsSchritte = DAT.A.StepsDiffAbsZ;
                                        Help = DAT.A.StepsDiffAbsZ / 2;
                                        s1 = DAT.A.StepsDiffAbsX;
                                        s2 = DAT.A.StepsDiffAbsY;
                                        s3 = DAT.A.StepsDiffAbsU;
                                        s4 = DAT.A.StepsDiffAbsC;
                                    }
                                    else
                                    {
                                        BahnAntrieb = 4;
                                        MaxAchsSchritte = DAT.A.StepsDiffAbsC;
                                        Help = DAT.A.StepsDiffAbsC / 2;
                                        s1 = DAT.A.StepsDiffAbsX;
                                        s2 = DAT.A.StepsDiffAbsY;
                                        s3 = DAT.A.StepsDiffAbsZ;
                                        s4 = DAT.A.StepsDiffAbsU;
                                    }
                                }
                            }
                            AchsNummer = BahnAntrieb;
                            BahnAntrieb = BahnAntrieb + 28;
                            break;
                        }
					case  0x28 : //U,C
					case  0x29 : //X,U,C
					case  0x2A : //Y,U,C
					case  0x2B : //X,Y,U,C
                        {
                            // The U,C groups share ZAntrieb 7 with the Y,Z,C and X,Y,Z,C groups,
                            // and 0x2E and 0x2F share 9; only the ranges 0, 1 to 4 and 5 and up
                            // matter in the rest of this method.
                            ZAntrieb = 7;
                            if (DAT.A.StepsDiffAbsX >= DAT.A.StepsDiffAbsY && DAT.A.StepsDiffAbsX >= DAT.A.StepsDiffAbsU
                                && DAT.A.StepsDiffAbsX >= DAT.A.StepsDiffAbsC)
                            {
                                BahnAntrieb = 0;
                                MaxAchsSchritte = DAT.A.StepsDiffAbsX;
                                Help = DAT.A.StepsDiffAbsX / 2;
                                s1 = DAT.A.StepsDiffAbsY;
                                s2 = DAT.A.StepsDiffAbsZ;
                                s3 = DAT.A.StepsDiffAbsU;
                                s4 = DAT.A.StepsDiffAbsC;
                            }
                            else
                            {
                                if (DAT.A.StepsDiffAbsY >= DAT.A.StepsDiffAbsX && DAT.A.StepsDiffAbsY >= DAT.A.StepsDiffAbsU
                                    && DAT.A.StepsDiffAbsY >= DAT.A.StepsDiffAbsC)
                                {
                                    BahnAntrieb = 1;
                                    MaxAchsSchritte = DAT.A.StepsDiffAbsY;
                                    Help = DAT.A.StepsDiffAbsY / 2;
                                    s1 = DAT.A.StepsDiffAbsX;
                                    s2 = DAT.A.StepsDiffAbsZ;
                                    s3 = DAT.A.StepsDiffAbsU;
                                    s4 = DAT.A.StepsDiffAbsC;
                                }
                                else
                                {
                                    if (DAT.A.StepsDiffAbsU >= DAT.A.StepsDiffAbsX && DAT.A.StepsDiffAbsU >= DAT.A.StepsDiffAbsY
                                        && DAT.A.StepsDiffAbsU >= DAT.A.StepsDiffAbsC)
                                    {
                                        BahnAntrieb = 3;
                                        MaxAchsSchritte = DAT.A.StepsDiffAbsU;
                                        Help = DAT.A.StepsDiffAbsU / 2;
                                        s1 = DAT.A.StepsDiffAbsX;
                                        s2 = DAT.A.StepsDiffAbsY;
                                        s3 = DAT.A.StepsDiffAbsZ;
                                        s4 = DAT.A.StepsDiffAbsC;
                                    }
                                    else
                                    {
                                        BahnAntrieb = 4;
                                        MaxAchsSchritte = DAT.A.StepsDiffAbsC;
                                        Help = DAT.A.StepsDiffAbsC / 2;
                                        s1 = DAT.A.StepsDiffAbsX;
                                        s2 = DAT.A.StepsDiffAbsY;
                                        s3 = DAT.A.StepsDiffAbsZ;
                                        s4 = DAT.A.StepsDiffAbsU;
                                    }
                                }
                            }
                            AchsNummer = BahnAntrieb;
                            BahnAntrieb = BahnAntrieb + 28;
                            break;
                        }
					case  0x2C : //Z,U,C
					case  0x2D : //X,Z,U,C
                        {
                            ZAntrieb = 8;
                            if (DAT.A.StepsDiffAbsX >= DAT.A.StepsDiffAbsZ && DAT.A.StepsDiffAbsX >= DAT.A.StepsDiffAbsU
                                && DAT.A.StepsDiffAbsX >= DAT.A.StepsDiffAbsC)
                            {
                                BahnAntrieb = 0;
                                MaxAchsSchritte = DAT.A.StepsDiffAbsX;
                                Help = DAT.A.StepsDiffAbsX / 2;
                                s1 = DAT.A.StepsDiffAbsY;
                                s2 = DAT.A.StepsDiffAbsZ;
                                s3 = DAT.A.StepsDiffAbsU;
                                s4 = DAT.A.StepsDiffAbsC;
                            }
                            else
                            {
                                if (DAT.A.StepsDiffAbsZ >= DAT.A.StepsDiffAbsX && DAT.A.StepsDiffAbsZ >= DAT.A.StepsDiffAbsU
                                    && DAT.A.StepsDiffAbsZ >= DAT.A.StepsDiffAbsC)
                                {
                                    BahnAntrieb = 2;
                                    MaxAchsSchritte = DAT.A.StepsDiffAbsZ;
                                    Help = DAT.A.StepsDiffAbsZ / 2;
                                    s1 = DAT.A.StepsDiffAbsX;
                                    s2 = DAT.A.StepsDiffAbsY;
                                    s3 = DAT.A.StepsDiffAbsU;
                                    s4 = DAT.A.StepsDiffAbsC;
                                }
                                else
                                {
                                    if (DAT.A.StepsDiffAbsU >= DAT.A.StepsDiffAbsX && DAT.A.StepsDiffAbsU >= DAT.A.StepsDiffAbsZ
                                        && DAT.A.StepsDiffAbsU >= DAT.A.StepsDiffAbsC)
                                    {
                                        BahnAntrieb = 3;
                                        MaxAchsSchritte = DAT.A.StepsDiffAbsU;
                                        Help = DAT.A.StepsDiffAbsU / 2;
                                        s1 = DAT.A.StepsDiffAbsX;
                                        s2 = DAT.A.StepsDiffAbsY;
                                        s3 = DAT.A.StepsDiffAbsZ;
                                        s4 = DAT.A.StepsDiffAbsC;
                                    }
                                    else
                                    {
                                        BahnAntrieb = 4;
                                        MaxAchsSchritte = DAT.A.StepsDiffAbsC;
                                        Help = DAT.A.StepsDiffAbsC / 2;
                                        s1 = DAT.A.StepsDiffAbsX;
                                        s2 = DAT.A.StepsDiffAbsY;
                                        s3 = DAT.A.StepsDiffAbsZ;
                                        s4 = DAT.A.StepsDiffAbsU;
                                    }
                                }
                            }
                            AchsNummer = BahnAntrieb;
                            BahnAntrieb = BahnAntrieb + 28;
                            break;
                        }
					case  0x2E : //Y,Z,U,C
                        {
                            ZAntrieb = 9;
                            if (DAT.A.StepsDiffAbsY >= DAT.A.StepsDiffAbsZ && DAT.A.StepsDiffAbsY >= DAT.A.StepsDiffAbsU
                                && DAT.A.StepsDiffAbsY >= DAT.A.StepsDiffAbsC)
                            {
                                BahnAntrieb = 1;
                                MaxAchsSchritte = DAT.A.StepsDiffAbsY;
                                Help = DAT.A.StepsDiffAbsY / 2;
                                s1 = DAT.A.StepsDiffAbsX;
                                s2 = DAT.A.StepsDiffAbsZ;
                                s3 = DAT.A.StepsDiffAbsU;
                                s4 = DAT.A.StepsDiffAbsC;
                            }
                            else
                            {
                                if (DAT.A.StepsDiffAbsZ >= DAT.A.StepsDiffAbsY && DAT.A.StepsDiffAbsZ >= DAT.A.StepsDiffAbsU
                                    && DAT.A.StepsDiffAbsZ >= DAT.A.StepsDiffAbsC)
                                {
                                    BahnAntrieb = 2;
                                    MaxAchsSchritte = DAT.A.StepsDiffAbsZ;
                                    Help = DAT.A.StepsDiffAbsZ / 2;
                                    s1 = DAT.A.StepsDiffAbsX;
                                    s2 = DAT.A.StepsDiffAbsY;
                                    s3 = DAT.A.StepsDiffAbsU;
                                    s4 = DAT.A.StepsDiffAbsC;
                                }
                                else
                                {
                                    if (DAT.A.StepsDiffAbsU >= DAT.A.StepsDiffAbsY && DAT.A.StepsDiffAbsU >= DAT.A.StepsDiffAbsZ
                                        && DAT.A.StepsDiffAbsU >= DAT.A.StepsDiffAbsC)
                                    {
                                        BahnAntrieb = 3;
                                        MaxAchsSchritte = DAT.A.StepsDiffAbsU;
                                        Help = DAT.A.StepsDiffAbsU / 2;
                                        s1 = DAT.A.StepsDiffAbsX;
                                        s2 = DAT.A.StepsDiffAbsY;
                                        s3 = DAT.A.StepsDiffAbsZ;
                                        s4 = DAT.A.StepsDiffAbsC;
                                    }
                                    else
                                    {
                                        BahnAntrieb = 4;
                                        MaxAchsSchritte = DAT.A.StepsDiffAbsC;
                                        Help = DAT.A.StepsDiffAbsC / 2;
                                        s1 = DAT.A.StepsDiffAbsX;
                                        s2 = DAT.A.StepsDiffAbsY;
                                        s3 = DAT.A.StepsDiffAbsZ;
                                        s4 = DAT.A.StepsDiffAbsU;
                                    }
                                }
                            }
                            AchsNummer = BahnAntrieb;
                            BahnAntrieb = BahnAntrieb + 28;
                            break;
                        }
					case  0x2F : //X,Y,Z,U,C
                        {
                            ZAntrieb = 9;
                            if (DAT.A.StepsDiffAbsX >= DAT.A.StepsDiffAbsY && DAT.A.StepsDiffAbsX >= DAT.A.StepsDiffAbsZ
                                && DAT.A.StepsDiffAbsX >= DAT.A.StepsDiffAbsU && DAT.A.StepsDiffAbsX >= DAT.A.StepsDiffAbsC)
                            {
                                BahnAntrieb = 0;
                                MaxAchsSchritte = DAT.A.StepsDiffAbsX;
                                Help = DAT.A.StepsDiffAbsX / 2;
                                s1 = DAT.A.StepsDiffAbsY;
                                s2 = DAT.A.StepsDiffAbsZ;
                                s3 = DAT.A.StepsDiffAbsU;
                                s4 = DAT.A.StepsDiffAbsC;
                            }
                            else
                            {
                                if (DAT.A.StepsDiffAbsY >= DAT.A.StepsDiffAbsX && DAT.A.StepsDiffAbsY >= DAT.A.StepsDiffAbsZ
                                    && DAT.A.StepsDiffAbsY >= DAT.A.StepsDiffAbsU && DAT.A.StepsDiffAbsY >= DAT.A.StepsDiffAbsC)
                                {
                                    BahnAntrieb = 1;
                                    MaxAchsSchritte = DAT.A.StepsDiffAbsY;
                                    Help = DAT.A.StepsDiffAbsY / 2;
                                    s1 = DAT.A.StepsDiffAbsX;
                                    s2 = DAT.A.StepsDiffAbsZ;
                                    s3 = DAT.A.StepsDiffAbsU;
                                    s4 = DAT.A.StepsDiffAbsC;
                                }
                                else
                                {
                                    if (DAT.A.StepsDiffAbsZ >= DAT.A.StepsDiffAbsX && DAT.A.StepsDiffAbsZ >= DAT.A.StepsDiffAbsY
                                        && DAT.A.StepsDiffAbsZ >= DAT.A.StepsDiffAbsU && DAT.A.StepsDiffAbsZ >= DAT.A.StepsDiffAbsC)
                                    {
                                        BahnAntrieb = 2;
                                        MaxAchsSchritte = DAT.A.StepsDiffAbsZ;
                                        Help = DAT.A.StepsDiffAbsZ / 2;
                                        s1 = DAT.A.StepsDiffAbsX;
                                        s2 = DAT.A.StepsDiffAbsY;
                                        s3 = DAT.A.StepsDiffAbsU;
                                        s4 = DAT.A.StepsDiffAbsC;
                                    }
                                    else
                                    {
                                        if (DAT.A.StepsDiffAbsU >= DAT.A.StepsDiffAbsX && DAT.A.StepsDiffAbsU >= DAT.A.StepsDiffAbsY
                                            && DAT.A.StepsDiffAbsU >= DAT.A.StepsDiffAbsZ && DAT.A.StepsDiffAbsU >= DAT.A.StepsDiffAbsC)
                                        {
                                            BahnAntrieb = 3;
                                            MaxAchsSchritte = DAT.A.StepsDiffAbsU;
                                            Help = DAT.A.StepsDiffAbsU / 2;
                                            s1 = DAT.A.StepsDiffAbsX;
                                            s2 = DAT.A.StepsDiffAbsY;
                                            s3 = DAT.A.StepsDiffAbsZ;
                                            s4 = DAT.A.StepsDiffAbsC;
                                        }
                                        else
                                        {
                                            BahnAntrieb = 4;
                                            MaxAchsSchritte = DAT.A.StepsDiffAbsC;
                                            Help = DAT.A.StepsDiffAbsC / 2;
                                            s1 = DAT.A.StepsDiffAbsX;
                                            s2 = DAT.A.StepsDiffAbsY;
                                            s3 = DAT.A.StepsDiffAbsZ;
                                            s4 = DAT.A.StepsDiffAbsU;
                                        }
                                    }
                                }
                            }
                            AchsNummer = BahnAntrieb;
                            BahnAntrieb = BahnAntrieb + 28;
                            break;
                        }
				}
				// Builds the direction byte from the flags. For example, X and C forward with Y
				// backward gives 1 + 0x10 = 0x11.
				DireBits=0;
				if(DireX!=0)
				{
					DireBits++;
				}
				if(DireY!=0)
				{
					DireBits+=2;
				}
				if(DireZ!=0)
				{
					DireBits+=4;
				}
				if(DireU!=0)
				{
					DireBits+=8;
				}
				if(DireC!=0)
				{
					DireBits+=0x10;
				}
				// The leader's step count becomes the reference for speed scaling and the per-axis
				// brake shares.
				switch (AchsNummer)
				{
					case  0 ://X-Achse
					{
						ActDriveSum=DAT.A.StepsDiffAbsX;
						break ;
					}
					case  1 ://Y-Achse
					{
						ActDriveSum=DAT.A.StepsDiffAbsY;
						break ;
					}
					case  2 ://Z-Achse
					{
						ActDriveSum=DAT.A.StepsDiffAbsZ;
						break ;
					}
					case  3 ://U-Achse
					{
						ActDriveSum=DAT.A.StepsDiffAbsU;
						break ;
					}
					case  4 ://C-Achse
					{
						ActDriveSum=DAT.A.StepsDiffAbsC;
						break ;
					}
				}
				DrehWinkel1=DrehWinkGrad(MaxAchsSchritte, s1);
				DrehWinkel2=DrehWinkGrad(MaxAchsSchritte, s2);
				DrehWinkel3=DrehWinkGrad(MaxAchsSchritte, s3);
				DrehWinkel4=DrehWinkGrad(MaxAchsSchritte, s4);
                dHelp11 = (double)DAT.A.StepsDiffAbsX;
                dHelp12 = (double)DAT.A.StepsDiffAbsY;
                dHelp13 = (double)DAT.A.StepsDiffAbsZ;
				// Example: X 300, Y 400 and Z 0 steps give sqrt(90000 + 160000) = 500 steps of
				// path.
				Winkel_X_Y_Z = dHelp11 * dHelp11
					+ dHelp12 * dHelp12
					+ dHelp13 * dHelp13;
				// U or C enters the length only when it leads; otherwise only X, Y and Z count.
				if(AchsNummer==3)
				{
					Winkel_X_Y_Z = Winkel_X_Y_Z + (double)DAT.A.StepsDiffAbsU * (double)DAT.A.StepsDiffAbsU;
				}
				else
				{
					if(AchsNummer==4)
					{
						Winkel_X_Y_Z = Winkel_X_Y_Z + (double)DAT.A.StepsDiffAbsC * (double)DAT.A.StepsDiffAbsC;
					}
				}
				Winkel_X_Y_Z = Math.Sqrt(Winkel_X_Y_Z);
				
				// SpeedFlag set: the VG01 level, starting from the requested LowSpeed. SpeedFlag 0
				// uses the fixed VG00 limits in the else branch further down.
				if(SpeedFlag != 0)
				{
					// An integer copy with a floor of 1 and a double copy with a floor of 0.01 are
					// carried through the same limits.
					DAT.A.ActSpeed = (int)Math.Max(1, DAT.A.LowSpeed);
                    dHelp8 = Math.Max(0.01, DAT.A.LowSpeed);
					// Caps the speed by how many axes move. The default case covers every mask
					// with four or five axes (15, 39, 43, 45, 46, 47).
					switch (MotorAct & 47)
					{
						case  1 : //X-Achse
						case  2 : //Y-Achse
						case  4 : //Z-Achse
						case  8 : //U-Achse
						case  32 : //C-Achse
						{
							DAT.A.ActSpeed = Math.Min(DAT.A.ActSpeed, DAT.A.VG01Max1Achs);
                            dHelp8 = Math.Min(dHelp8, DAT.A.VG01Max1Achs);
							break ;
						}
						case  3 : //X,Y-Achse
						case  5 : //X,Z-Achse
						case  6 : //Y,Z-Achse
						case  9 : //X,U-Achse
						case  10 : //Y,U-Achse
						case  12 : //Z,U-Achse
						case  33 : //X,C-Achse
						case  34 : //Y,C-Achse
						case  36 : //Z,C-Achse
						case  40 : //U,C-Achse
						{
							DAT.A.ActSpeed = Math.Min(DAT.A.ActSpeed, DAT.A.VG01Max2Achs);
                            dHelp8 = Math.Min(dHelp8, DAT.A.VG01Max2Achs);
							break ;
						}
						case  7 : //X,Y,Z-Achse
						case  11 : //X,Y,U-Achse
						case  13 : //X,Z,U-Achse
						case  14 : //Y,Z,U-Achse
						case  35 : //X,Y,C-Achse
						case  37 : //X,Z,C-Achse
						case  38 : //Y,Z,C-Achse
						case  41 : //X,U,C-Achse
						case  42 : //Y,U,C-Achse
						case  44 : //Z,U,C-Achse
						{
							DAT.A.ActSpeed = Math.Min(DAT.A.ActSpeed, DAT.A.VG01Max3Achs);
                            dHelp8 = Math.Min(dHelp8, DAT.A.VG01Max3Achs);
							break ;
						}
						default :
						{
							DAT.A.ActSpeed = Math.Min(DAT.A.ActSpeed, DAT.A.VG01Max4Achs);
                            dHelp8 = Math.Min(dHelp8, DAT.A.VG01Max4Achs);
							break ;
						}
					}
					// BremsFaktor is a percentage of the capped speed. The result is then scaled
					// from path speed to leader speed by ActDriveSum over path length: 1000 at 100
					// percent with leader 400 and path 500 gives 800.
					DAT.A.ActSpeed = Math.Max(1, DAT.A.ActSpeed * DAT.A.BremsFaktor
                        / 100);
                    DAT.A.ActSpeed = (int)Math.Max(1, ActDriveSum * DAT.A.ActSpeed
                        / Winkel_X_Y_Z);
                    dHelp8 = Math.Max(0.01, dHelp8 * DAT.A.BremsFaktor
                        / 100.0);
                    dHelp8 = Math.Max(0.01, ActDriveSum * dHelp8
                        / Winkel_X_Y_Z);
					MaxSpeedTemp=DAT.A.ActSpeed;
                    LowSpeedTemp = dHelp8;
//. Bremsen auf verschiedene Achsengeschwindigkeiten
					if((MotorAct & 0x04)!=0)
					{
                        // Per-axis braking: an axis' share of the leader's steps, in percent, is
                        // compared with its Brems factor. Z with 400 of 400 steps has share 100;
                        // with BremsZFaktor 50 the limit becomes 800 * 50 / 100 = 400. Every check
                        // takes a minimum, so their order does not change the result.
                        iHelp9 = (int)Math.Max(1, dHelp13 * 100 / ActDriveSum);
						if(iHelp9 > DAT.A.BremsZFaktor)
						{
                            MaxSpeedTemp = Math.Min(MaxSpeedTemp,
                                Math.Max(1, DAT.A.ActSpeed
                                * DAT.A.BremsZFaktor / iHelp9));
                            LowSpeedTemp = Math.Min(LowSpeedTemp,
                                Math.Max(0.01, dHelp8 * DAT.A.BremsZFaktor
                                / iHelp9));
						}
					}
					if((MotorAct & 0x08)!=0)
					{
                        iHelp10 = (int)Math.Max(1, (double)DAT.A.StepsDiffAbsU * 100 / ActDriveSum);
						if(iHelp10 > DAT.A.BremsUFaktor)
						{
							MaxSpeedTemp = Math.Min(MaxSpeedTemp,
								Math.Max(1, DAT.A.ActSpeed
								* DAT.A.BremsUFaktor / iHelp10));
							LowSpeedTemp = Math.Min(LowSpeedTemp,
								Math.Max(0.01, dHelp8 * DAT.A.BremsUFaktor
								/ iHelp10));
						}
					}
					if((MotorAct & 0x01)!=0)
					{
                        iHelp8 = (int)Math.Max(1, dHelp11 * 100 / ActDriveSum);
						if(iHelp8 > DAT.A.BremsXFaktor)
						{
							MaxSpeedTemp = Math.Min(MaxSpeedTemp,
								Math.Max(1, DAT.A.ActSpeed
								* DAT.A.BremsXFaktor / iHelp8));
							LowSpeedTemp = Math.Min(LowSpeedTemp,
								Math.Max(0.01, dHelp8 * DAT.A.BremsXFaktor
								/ iHelp8));
						}
					}
					if((MotorAct & 0x02)!=0)
					{
                        iHelp9 = (int)Math.Max(1, dHelp12 * 100 / ActDriveSum);
						if(iHelp9 > DAT.A.BremsYFaktor)
						{
							MaxSpeedTemp = Math.Min(MaxSpeedTemp,
								Math.Max(1, DAT.A.ActSpeed
								* DAT.A.BremsYFaktor / iHelp9));
							LowSpeedTemp = Math.Min(LowSpeedTemp,
								Math.Max(0.01, dHelp8 * DAT.A.BremsYFaktor
								/ iHelp9));
						}
					}
					// C uses its own step count and BremsCFaktor in the same way; the shares are
					// at least 1 percent because of the Math.Max.
					if((MotorAct & 0x20)!=0)
					{
                        iHelp10 = (int)Math.Max(1, (double)DAT.A.StepsDiffAbsC * 100 / ActDriveSum);
						if(iHelp10 > DAT.A.BremsCFaktor)
						{
							MaxSpeedTemp = Math.Min(MaxSpeedTemp,
								Math.Max(1, DAT.A.ActSpeed
								* DAT.A.BremsCFaktor / iHelp10));
							LowSpeedTemp = Math.Min(LowSpeedTemp,
								Math.Max(0.01, dHelp8 * DAT.A.BremsCFaktor
								/ iHelp10));
						}
					}
                    // The most restrictive limit wins and is truncated to an integer.
                    DAT.A.ActSpeed = (int)MaxSpeedTemp;
					// Converts to the leader's unit: X, Y and Z divide by their AchsFaktor*_100
					// and U multiplies by StepFaktor. A C leader (4) matches no case and keeps the
					// value unchanged.
					switch (AchsNummer)
					{
						case  0 :
						{
							DAT.A.ActSpeed = (int)Math.Max(1, DAT.A.ActSpeed
								/ DAT.A.AchsFaktorX_100);
                            LowSpeedTemp = Math.Max(0.01, LowSpeedTemp
                                / DAT.A.AchsFaktorX_100);
							break ;
						}
						case  1 :
						{
							DAT.A.ActSpeed = (int)Math.Max(1, DAT.A.ActSpeed
								/ DAT.A.AchsFaktorY_100);
                            LowSpeedTemp = Math.Max(0.01, LowSpeedTemp
                                / DAT.A.AchsFaktorY_100);
							break ;
						}
						case  2 :
						{
							DAT.A.ActSpeed = (int)Math.Max(1, DAT.A.ActSpeed
								/ DAT.A.AchsFaktorZ_100);
                            LowSpeedTemp = Math.Max(0.01, LowSpeedTemp
                                / DAT.A.AchsFaktorZ_100);
							break ;
						}
						case  3 :
						{
							DAT.A.ActSpeed = Math.Max(1, DAT.A.ActSpeed
								* DAT.A.StepFaktor);
                            LowSpeedTemp = Math.Max(0.01, LowSpeedTemp
                                * DAT.A.StepFaktor);
							break ;
						}
					}
					// Caps at a tenth of MaxFreq; the speed helpers below get ten times the speed,
					// so the capped value stays within MaxFreq.
					DAT.A.ActSpeed = (int)Math.Min(DAT.A.ActSpeed,
						(DAT.A.MaxFreq / 10));
                    LowSpeedTemp = Math.Min(LowSpeedTemp,
                        (double)(DAT.A.MaxFreq / 10));
					// At or below the ramp start speed (KosyRampeStart * StepFaktor) the move runs
					// without a ramp; above it CalcSpeedWerte builds a ramp from the start speed.
					if(DAT.A.ActSpeed<=(DAT.A.KosyRampeStart*DAT.A.StepFaktor))
					{
						// ControlProps bit 64 selects the start/stop master timer computed from
						// the finer LowSpeedTemp. PerSpeed, TimerSpeed and SpeedToUse then stay 0,
						// and SlowOffset 128 marks this mode in the mode byte.
						if((DAT.COMD.ControlProps & 64) != 0)
						{
							CalcStartStopMasterTimerwertCursorSng(LowSpeedTemp,
								out InitTimerValue);
							DAT.A.SlowOffset=128;
						}
						else
						{
							// Start and top speed are equal, so no ramp is built; CalcTimerwert
							// then replaces the InitTimerValue that CalcSpeedWerte produced.
							MaxSpeed=DAT.A.ActSpeed*10;
							MaxStepSpeed=DAT.A.ActSpeed*10;
							CalcSpeedWerte(ref MaxSpeed, ref MaxStepSpeed,
								 MaxAchsSchritte, out PerSpeed, out TimerSpeed,
								 out SpeedToUse, out InitTimerValue);
							myOutCOM.CalcTimerwert(DAT.A.ActSpeed,
								ref InitTimerValue);
						}
					}
					else
					{
						// Ramps from KosyRampeStart * StepFaktor up to ActSpeed, both passed times
						// ten; CalcSpeedWerte may lower MaxStepSpeed through the ref.
						MaxSpeed=DAT.A.KosyRampeStart * DAT.A.StepFaktor * 10;
						MaxStepSpeed=DAT.A.ActSpeed*10;
						CalcSpeedWerte(ref MaxSpeed, ref MaxStepSpeed, MaxAchsSchritte,
							 out PerSpeed, out TimerSpeed, out SpeedToUse,
							out InitTimerValue);
						// The top speed is taken back from what CalcSpeedWerte accepted. If that
						// fell to the ramp start or below, the timer start value comes from
						// CalcTimerwert for the actual speed.
						DAT.A.ActSpeed=MaxStepSpeed/10;
						if(DAT.A.ActSpeed<=(DAT.A.KosyRampeStart*DAT.A.StepFaktor))
						{
							myOutCOM.CalcTimerwert(DAT.A.ActSpeed, ref InitTimerValue);
						}
					}

					// Mode choice for X/Y/Z-only moves, including depth correction when
					// DepthCorrOk and MitZAchse are both true.
					if(ZAntrieb==0)
					{
						if(DAT.A.DepthCorrOk==true)
						{
							if(DAT.A.MitZAchse==true)
							{
								// Z was not requested, so depth correction adds Z to the mask (bit
								// 4) and uses mode offset 42 instead of 3.
								if((MotorNew & 0x07)<4)
								{
									BahnAntrieb=BahnAntrieb+42;
									MotorAct=MotorAct+4;
								}
								else if((MotorNew & 0x07)==4)
								{
									// Z was requested alone among X, Y and Z.
									if(DireZ!=0)
									{
										// ZyklOffset is only ever 0 here, so this compares
										// SpoolPosIstZ with TempPosRefZ + PosRefZ for a move in
										// the positive direction.
										if(DAT.A.SpoolPosIstZ+ZyklOffset>(DAT.A.TempPosRefZ+DAT.A.PosRefZ))
										{
											DAT.A.ActSpeed=Math.Min(DAT.A.ActSpeed,
												DAT.A.KosyRampeStart * DAT.A.StepFaktor);
											// Spools a short five-byte command: 0x44, the speed
											// capped at ramp start, 0, 3, 3. Each byte is spooled
											// only if the one before succeeded.
											myOutCOM.SpoolByte(0x44, ref ErrorCode);
											if(ErrorCode==0)
											{
												myOutCOM.SpoolByte(DAT.A.ActSpeed, ref ErrorCode);
												if(ErrorCode==0)
												{
													myOutCOM.SpoolByte(0, ref ErrorCode);
													if(ErrorCode==0)
													{
														myOutCOM.SpoolByte(0x03, ref ErrorCode);
														if(ErrorCode==0)
														{
															myOutCOM.SpoolByte(0x03, ref ErrorCode);
														}
													}
												}
											}
											// Returns without the regular frame and without
											// EmulReceiveKoordinaten, although the step counters
											// were already set to the targets above.
											return ;
										}
										else
										{
											BahnAntrieb=BahnAntrieb+3;
										}
									}
									else
									{
										BahnAntrieb=BahnAntrieb+3;
									}
								}
								else
								{
									BahnAntrieb=BahnAntrieb+3;
								}
							}
							else
							{
								BahnAntrieb=BahnAntrieb+3;
							}
						}
						else
						{
							BahnAntrieb=BahnAntrieb+3;
						}
						// X/Y/Z groups use command 0x21; their frame carries s1 and s2.
						CMDInt=0x21;
					}
					else
					{
						// Groups with U but no C use command 0x41 and offset 4; their frame adds
						// s3.
						if(ZAntrieb>0 && ZAntrieb<5)
						{
							BahnAntrieb=BahnAntrieb+4;
							CMDInt=0x41;
						}
						else
						{
							// Groups with C use 0x43 and offset 5, or 0xbe when IndexBAE is 7 or
							// 12; their frame adds s3 and s4.
							BahnAntrieb=BahnAntrieb+5;
							CMDInt=0x43;
							if((DAT.A.IndexBAE == 7) || (DAT.A.IndexBAE == 12))
								CMDInt=0xbe;
						}
					}
				}
				else
				{
					// SpeedFlag 0: the VG00 level takes its speed only from the axis-count limits,
					// not from LowSpeed.
					switch (MotorAct & 47)
					{
						case  1 : //X-Achse
						case  2 : //Y-Achse
						case  4 : //Z-Achse
						case  8 : //U-Achse
						case  32 : //C-Achse
						{
							DAT.A.ActSpeed = Math.Max(1, DAT.A.VG00Max1Achs);
							break ;
						}
						case  3 : //X,Y-Achse
						case  5 : //X,Z-Achse
						case  6 : //Y,Z-Achse
						case  9 : //X,U-Achse
						case  10 : //Y,U-Achse
						case  12 : //Z,U-Achse
						case  33 : //X,C-Achse
						case  34 : //Y,C-Achse
						case  36 : //Z,C-Achse
						case  40 : //U,C-Achse
						{
							DAT.A.ActSpeed = Math.Max(1, DAT.A.VG00Max2Achs);
							break ;
						}
						case  7 : //X,Y,Z-Achse
						case  11 : //X,Y,U-Achse
						case  13 : //X,Z,U-Achse
						case  14 : //Y,Z,U-Achse
						case  35 : //X,Y,C-Achse
						case  37 : //X,Z,C-Achse
						case  38 : //Y,Z,C-Achse
						case  41 : //X,U,C-Achse
						case  42 : //Y,U,C-Achse
						case  44 : //Z,U,C-Achse
						{
							DAT.A.ActSpeed = Math.Max(1, DAT.A.VG00Max3Achs);
							break ;
						}
						default :
						{
							DAT.A.ActSpeed = Math.Max(1, DAT.A.VG00Max4Achs);
							break ;
						}
					}
					// Unlike the VG01 branch there is no floor of 1 after BremsFaktor, so small
					// percentages can give 0 here; the leader conversion below raises X, Y, Z and
					// U leaders back to at least 1.
					DAT.A.ActSpeed = DAT.A.ActSpeed * DAT.A.BremsFaktor / 100;
					MaxSpeedTemp=DAT.A.ActSpeed;
					if((MotorAct & 0x04)!=0)
					{
                        iHelp9 = (int)Math.Max(1, dHelp13 * 100 / ActDriveSum);
						if(iHelp9 > DAT.A.BremsZFaktor)
						{
							MaxSpeedTemp = Math.Min(MaxSpeedTemp,
								Math.Max(1, DAT.A.ActSpeed
								* DAT.A.BremsZFaktor / iHelp9));
						}
					}
					if((MotorAct & 0x08)!=0)
					{
                        iHelp10 = (int)Math.Max(1, (double)DAT.A.StepsDiffAbsU * 100 / ActDriveSum);
						if(iHelp10 > DAT.A.BremsUFaktor)
						{
							MaxSpeedTemp = Math.Min(MaxSpeedTemp,
								Math.Max(1, DAT.A.ActSpeed
								* DAT.A.BremsUFaktor / iHelp10));
						}
					}
					if((MotorAct & 0x01)!=0)
					{
                        iHelp8 = (int)Math.Max(1, dHelp11 * 100 / ActDriveSum);
						if(iHelp8 > DAT.A.BremsXFaktor)
						{
							MaxSpeedTemp = Math.Min(MaxSpeedTemp,
								Math.Max(1, DAT.A.ActSpeed
								* DAT.A.BremsXFaktor / iHelp8));
						}
					}
					if((MotorAct & 0x02)!=0)
					{
                        iHelp9 = (int)Math.Max(1, dHelp12 * 100 / ActDriveSum);
						if(iHelp9 > DAT.A.BremsYFaktor)
						{
							MaxSpeedTemp = Math.Min(MaxSpeedTemp,
								Math.Max(1, DAT.A.ActSpeed
								* DAT.A.BremsYFaktor / iHelp9));
						}
					}
					if((MotorAct & 0x20)!=0)
					{
                        iHelp10 = (int)Math.Max(1, (double)DAT.A.StepsDiffAbsC * 100 / ActDriveSum);
						if(iHelp10 > DAT.A.BremsCFaktor)
						{
							MaxSpeedTemp = Math.Min(MaxSpeedTemp,
								Math.Max(1, DAT.A.ActSpeed
								* DAT.A.BremsCFaktor / iHelp10));
                            LowSpeedTemp = Math.Min(LowSpeedTemp,
                                Math.Max(0.01, dHelp8 * DAT.A.BremsCFaktor
                                / iHelp10));
						}
					}
					DAT.A.ActSpeed = (int)MaxSpeedTemp;
					switch (AchsNummer)
					{
						case  0 :
						{
							DAT.A.ActSpeed = (int)Math.Max(1, DAT.A.ActSpeed / DAT.A.AchsFaktorX_100);
							break ;
						}
						case  1 :
						{
							DAT.A.ActSpeed = (int)Math.Max(1, DAT.A.ActSpeed / DAT.A.AchsFaktorY_100);
							break ;
						}
						case  2 :
						{
							DAT.A.ActSpeed = (int)Math.Max(1, DAT.A.ActSpeed / DAT.A.AchsFaktorZ_100);
							break ;
						}
						case  3 :
						{
							DAT.A.ActSpeed = Math.Max(1, DAT.A.ActSpeed * DAT.A.StepFaktor);
							break ;
						}
					}
					DAT.A.ActSpeed = (int)Math.Min(DAT.A.ActSpeed,
						(DAT.A.MaxFreq / 10));
					// Same ramp decision as the VG01 branch, but without the start/stop master
					// timer path, so SlowOffset stays 0.
					if(DAT.A.ActSpeed<=(DAT.A.KosyRampeStart*DAT.A.StepFaktor))
					{
						MaxSpeed=DAT.A.ActSpeed*10;
						MaxStepSpeed=DAT.A.ActSpeed*10;
						CalcSpeedWerte(ref MaxSpeed, ref MaxStepSpeed,
							MaxAchsSchritte, out PerSpeed, out TimerSpeed,
							out SpeedToUse, out InitTimerValue);
						myOutCOM.CalcTimerwert(DAT.A.ActSpeed, ref InitTimerValue);
						
					}
					else
					{
						MaxSpeed=DAT.A.KosyRampeStart * DAT.A.StepFaktor * 10;
						MaxStepSpeed=DAT.A.ActSpeed*10;
						CalcSpeedWerte(ref MaxSpeed, ref MaxStepSpeed,
							MaxAchsSchritte, out PerSpeed, out TimerSpeed,
							out SpeedToUse, out InitTimerValue);
						DAT.A.ActSpeed=MaxStepSpeed/10;
						if(DAT.A.ActSpeed<=(DAT.A.KosyRampeStart*DAT.A.StepFaktor))
						{
							myOutCOM.CalcTimerwert(DAT.A.ActSpeed, ref InitTimerValue);
						}
					}
					// Same command and offset choice as above, with no depth correction in this
					// branch.
					if(ZAntrieb==0)
					{
						BahnAntrieb=BahnAntrieb+3;
						CMDInt=0x21;
					}
					else
					{
						if(ZAntrieb>0 && ZAntrieb<5)
						{
							BahnAntrieb=BahnAntrieb+4;
							CMDInt=0x41;
						}
						else
						{
							BahnAntrieb=BahnAntrieb+5;
							CMDInt=0x43;
							if((DAT.A.IndexBAE == 7) || (DAT.A.IndexBAE == 12))
								CMDInt=0xbe;
						}
					}
				}
				// With MitZAchse on, bit 0x10 is added to the spooled mask; it lies outside the
				// axis bits masked with 47.
				if(DAT.A.MitZAchse==true)
				{
					MotorAct=MotorAct + 0x10;
				}
				// The mode byte counts in steps of 3. For example, U leading in an X,U move gives
				// (3 + 28 + 4) * 3 = 105.
				BahnAntrieb=3*BahnAntrieb;
				// Converts the leader's speed back to distance per unit using its axis factor.
				switch (AchsNummer)
				{
					case  0 ://X-Achse
					{
						ActSpoolStepLength=DAT.A.ActSpeed*DAT.A.AchsFaktorX;
						break ;
					}
					case  1 ://Y-Achse
					{
						ActSpoolStepLength=DAT.A.ActSpeed*DAT.A.AchsFaktorY;
						break ;
					}
					case  2 ://Z-Achse
					{
						ActSpoolStepLength=DAT.A.ActSpeed*DAT.A.AchsFaktorZ;
						break ;
					}
					case  3 ://U-Achse
					{
						ActSpoolStepLength=DAT.A.ActSpeed*DAT.A.AchsFaktorU;
						break ;
					}
					case  4 ://C-Achse
					{
                        // C's factor is divided by 100 except for IndexBAE 7 or 12, the same
                        // values that select command 0xbe.
                        if ((DAT.A.IndexBAE == 7) || (DAT.A.IndexBAE == 12))
                            ActSpoolStepLength=DAT.A.ActSpeed*DAT.A.AchsFaktorC;
                        else
                            ActSpoolStepLength=DAT.A.ActSpeed*DAT.A.AchsFaktorC / 100.0;
						break ;
					}
				}
				// RealLowSpeed is path length times step length over leader steps. Leader 400,
				// path 500 and step length 0.8 give 400 / 0.8 = 500 and a RealLowSpeed of 500 /
				// 500 = 1.0.
				ActSpoolAxisLength=ActDriveSum/ActSpoolStepLength;
				DAT.A.RealLowSpeed=Winkel_X_Y_Z/ActSpoolAxisLength;
				OnMoveKosy_ValueChanged(8);
				// SlowOffset is added after the multiplication by 3, so the 128 of the start/stop
				// timer mode is not tripled.
				BahnAntrieb=BahnAntrieb+DAT.A.SlowOffset;
				if(ErrorCode==0)
				{
					// Frame order: command, mode, mask, PerSpeed, TimerSpeed, SpeedToUse,
					// InitTimerValue, directions, leader steps, then s1 and s2. Every part is
					// spooled only if all earlier parts succeeded, so the first error ends the
					// frame.
					myOutCOM.SpoolByte(CMDInt, ref ErrorCode);
					if(ErrorCode==0)
					{
						myOutCOM.SpoolByte(BahnAntrieb, ref ErrorCode);
						if(ErrorCode==0)
						{
							myOutCOM.SpoolByte(MotorAct, ref ErrorCode);
							if(ErrorCode==0)
							{
								myOutCOM.SpoolLong(PerSpeed, ref ErrorCode);
								if(ErrorCode==0)
								{
									myOutCOM.SpoolInt(TimerSpeed, ref ErrorCode);
									if(ErrorCode==0)
									{
										myOutCOM.SpoolInt(SpeedToUse, ref ErrorCode);
										if(ErrorCode==0)
										{
											myOutCOM.SpoolLongInt(InitTimerValue, ref ErrorCode);
											if(ErrorCode==0)
											{
												myOutCOM.SpoolByte(DireBits, ref ErrorCode);
												if(ErrorCode==0)
												{
													myOutCOM.SpoolLong(MaxAchsSchritte, ref ErrorCode);
													if(ErrorCode==0)
													{
														myOutCOM.SpoolLong(s1, ref ErrorCode);
														if(ErrorCode==0)
														{
															myOutCOM.SpoolLong(s2, ref ErrorCode);
															// s3 is appended only for groups with U or C, and s4
															// only for groups with C, matching the length of
															// each command type.
															if(ZAntrieb>0)
															{
																if(ErrorCode==0)
																{
																	myOutCOM.SpoolLong(s3, ref ErrorCode);
																	if(ZAntrieb>=5)
																	{
																		if(ErrorCode==0)
																		{
																			myOutCOM.SpoolLong(s4, ref ErrorCode);
																		}
																	}
																}
															}
														}
													}
												}
											}
										}
									}
								}
							}
						}
					}
				}
				// Runs after every regular frame attempt, including one cut short by a spool
				// error, but not after the short depth-correction command.
				EmulReceiveKoordinaten();
			}
		}
	}//public class MOVE_KOSY
}//namespace KOSY_MOVE
