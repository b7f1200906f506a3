/*
 * Plans one straight-line move over up to seven axes (X, Y, Z, U, C, B, A) and spools it to the
 * controller, with axis brakes applied for the move and released afterwards. First it either hands
 * suitable moves to the look-ahead routines or stops look-ahead. Then it turns the requested
 * positions into step targets, per-axis step differences and direction bits, and writes targets
 * and step counters into the shared DAT.A state. The axis with the most steps becomes the lead
 * axis. Its count, the other axes' counts, a speed derived from the speed limits and brake
 * factors, and ramp values from CalcSpeedWerte or the timer helpers are sent as one command
 * through myOutCOM. SpoolSpielAusgleich and SpoolSetzeBremsen(…, true) run before the step
 * counters advance, and both exits after that end with EmulReceiveKoordinaten and
 * SpoolSetzeBremsen(…, false).
 */
using System;
using System.Windows.Forms;


namespace KOSY_MOVE
{
	public partial class Move_Kosy
	{
		

		/// <summary>
		/// Aufruf spool UCBAGerade mit Berücjsichtigung der Bremsen
		/// in CBA
		/// CBA wird nur benutzt, wenn 3-Achsen-Vorlauf vorhanden
		/// </summary>
		/// <param name="MotorSave"></param>
		/// <param name="MassArt"></param>
		/// <param name="SpeedFlag"></param>
		/// <param name="XSave"></param>
		/// <param name="YSave"></param>
		/// <param name="ZSave"></param>
		/// <param name="USave"></param>
		/// <param name="CSave"></param>
		/// <param name="BSave"></param>
		/// <param name="ASave"></param>
		/// <param name="ErrorCode"></param>
		public void SpoolUCBAGerade_IF5_mitBremse(int MotorSave, int MassArt, int SpeedFlag, double XSave, double YSave,
													double ZSave, double USave, double CSave, double BSave, 
													double ASave, out int ErrorCode )
		{
			// Bit layouts used below. In i and Motor: X=1, Y=2, Z=4, U=8, C=32, B=64, A=128, and
			// 16 is set only at the end when a Z axis is configured. In mstep, the brake mask:
			// X=1, Y=2, Z=4, U=8, C=16, B=32, A=64. steuerbyte uses the mstep layout for negative
			// directions. z, u, bb and aa default to 0 for lead-axis cases that do not fill them.
			int geomax, add_this, x, y, z = 0, u = 0, bb = 0, aa = 0;
			double new_one, add2, tmax = 0;
			int blockcode, i, NumAchsen;
			int verz_x = 0, verz_y = 0, verz_z = 0, verz_u = 0, verz_c = 0, verz_b = 0, verz_a = 0;
			int Motor, zweiachs, achs, mstep, mstart, steuerbyte, ready;
			int msdis_x, msdis_y, msdis_z, msdis_u, msdis_c, msdis_b;
			int msstep, msdis = 0, msdir = 0, msbeschl;
			int sstart, sdep, cycle_tim;
			int temp_var1, temp_var3, TempErrorCodeR;
			double temp_var = 0, temp_var2 = 0;
			double MaxGeschw_IFB = 0, TemporaerZeitMotorWifb, RealGeschw;
			
			// 0 means success. Every early return below leaves its reason in ErrorCode.
			ErrorCode = 0;
	
			// 232 covers the U, C, B and A bits, so (MotorSave & 232) == 0 means only X, Y and Z
			// (plus bit 16) are requested. With three-axis look-ahead configured, only such moves
			// with SpeedFlag set continue in LookAheadUGerade. Any other move first ends
			// look-ahead and then runs as a single block here.
			if (DAT.A.CustSet.LookAhead3axis &&
				DAT.A.LookAheadIsActive != 0)
			{
				if (SpeedFlag != 0 && (MotorSave & 232) == 0 )
				{
					LookAheadUGerade(MotorSave,  MassArt,  SpeedFlag, 
													XSave,  YSave,  ZSave,  USave,
													out ErrorCode);
					return;
				}
				// Look-ahead must be stopped without error before a single block may be spooled.
				// Its error ends the call.
				StopLookAhead(out ErrorCode);
				if (ErrorCode != 0)
					return;
			}
			else 
				if (DAT.A.LookAheadIsActive != 0)
				{
					if (SpeedFlag != 0 && (MotorSave & 232) == 0 )
					{
						LookAheadUGerade(MotorSave,  MassArt,  SpeedFlag, 
													XSave,  YSave,  ZSave,  USave,
													out ErrorCode);
						return;
					}
					if (SpeedFlag != 0 && (MotorSave & 160) == 0 )
					{
						LookAheadUBGerade(MotorSave,  MassArt,  SpeedFlag, 
											XSave,  YSave,  ZSave,  USave,	BSave,
											out ErrorCode);
						return;
					}
					if (SpeedFlag != 0 && (MotorSave & 192) != 0 )
					{
						LookAheadABGerade(MotorSave,  MassArt,  SpeedFlag, 
											XSave,  YSave,  ZSave,	ASave,	BSave,
											out ErrorCode);
						return;
					}
					// Same as above: a failed stop ends the call before any target is computed.
					StopLookAhead(out ErrorCode);
					if (ErrorCode != 0)
						return;
				}

			// Per-call reset. msstep, msdis and msdir keep these zeros on the path that only
			// computes the master timer value. SlowOffset is 128 only if that path runs in this
			// call.
			msstep = 0;
			cycle_tim=0;
			sstart=0;
			DAT.A.SlowOffset = 0;
			ready=0;
			// Publishes LowSpeed as the displayed feed text and raises notification 8. The same
			// notification is raised again near the end, after RealLowSpeed is set.
			DAT.A.AnzVorschub = DAT.A.LowSpeed.ToString(); 
			OnMoveKosy_ValueChanged(8);	
			// Motor keeps the original request for the depth-correction check later, while i loses
			// the bits of axes that do not move.
			Motor = MotorSave;
			i = Motor;
			achs = 0;
			// A U move needs bit 0 of ControlProps. Without it the method ends with error 18
			// before any target or counter is touched.
			if ((i & 8) != 0)
			{	// für U-Achse kein Vorlauf möglich
				if ((DAT.COMD.ControlProps & 1) == 0 )
				{		// kein CMD-Positionieren, dann U-Achse-Fehler
					ErrorCode = 18;
					return;
				}
			}

			// mstep collects brake bits only for axes with a non-zero step difference. mstart
			// keeps SpeedFlag, which later chooses between feed speed and rapid speed.
			mstep = 0;
			mstart = SpeedFlag;
			// Without a configured Z axis the Z bit is dropped, so ZSave affects neither the
			// target nor the steps.
			if (DAT.A.MitZAchse == false) 
				i = i & 251;
			// MassArt != 0 treats the values as offsets from the current spool position
			// SpoolPosIst*. MassArt 0 measures them from the reference PosRef* plus the temporary
			// offset TempPosRef*. Only axes whose bit is in i get a new PosSoll*.
			if (MassArt != 0)
			{
				if ((i & 1) == 1)  DAT.A.PosSollX = DAT.A.SpoolPosIstX + XSave;
				if ((i & 2) == 2)  DAT.A.PosSollY = DAT.A.SpoolPosIstY + YSave;
				if ((i & 4) == 4)  DAT.A.PosSollZ = DAT.A.SpoolPosIstZ + ZSave;
				if ((i & 8) == 8)  DAT.A.PosSollU = DAT.A.SpoolPosIstU + USave;
				if ((i & 32) == 32)  DAT.A.PosSollC = DAT.A.SpoolPosIstC + CSave;
				if ((i & 64) == 64)  DAT.A.PosSollB = DAT.A.SpoolPosIstB + BSave;
				if ((i & 128) == 128)  DAT.A.PosSollA = DAT.A.SpoolPosIstA + ASave;
			}
			else 
			{
				if ((i & 1) == 1)  DAT.A.PosSollX = DAT.A.TempPosRefX+ DAT.A.PosRefX + XSave;
				if ((i & 2) == 2)  DAT.A.PosSollY = DAT.A.TempPosRefY + DAT.A.PosRefY + YSave;
				if ((i & 4) == 4)  DAT.A.PosSollZ = DAT.A.TempPosRefZ + DAT.A.PosRefZ + ZSave;
				if ((i & 8) == 8)  DAT.A.PosSollU = DAT.A.TempPosRefU+ DAT.A.PosRefU  + USave;
				if ((i & 32) == 32)  DAT.A.PosSollC = DAT.A.TempPosRefC + DAT.A.PosRefC + CSave;
				if ((i & 64) == 64)  DAT.A.PosSollB = DAT.A.TempPosRefB + DAT.A.PosRefB + BSave;
				if ((i & 128) == 128)  DAT.A.PosSollA = DAT.A.TempPosRefA+ DAT.A.PosRefA  + ASave;
			}
			// The step planning here repeats for each axis. The target is rounded to whole steps
			// with (int)(pos / factor + 0.5); for example PosSollX 10.0 with AchsFaktorX 0.005
			// gives 2000.5 and thus 2000 steps. A negative difference sets the direction flag
			// verz_*. A zero difference removes the axis from i, and it gets no brake bit.
			if ((i & 1) == 1 )  
			{
				DAT.A.StepsSollX = (int)(DAT.A.PosSollX / DAT.A.AchsFaktorX + 0.5);
				// Targets below 0 or above StepsMax + 2 set that axis's bit in ErrorCode and leave
				// the bit in i. The +2 lets a target up to two steps beyond StepsMax pass.
				if (0 <= DAT.A.StepsSollX && DAT.A.StepsSollX <= DAT.A.StepsMaxX+2)
				{
					DAT.A.StepsDiffX = DAT.A.StepsSollX - DAT.A.RealSpoolSchritteX;
					if (DAT.A.StepsDiffX < 0)
						verz_x=1;
					else verz_x=0;
					DAT.A.StepsDiffAbsX = Math.Abs(DAT.A.StepsDiffX);
					if (DAT.A.StepsDiffAbsX == 0)
					     i =  i & 254;
					else mstep = mstep | 1;
				} 
				else ErrorCode |= 1;

			}
			else DAT.A.StepsDiffAbsX =0;
			if ((i & 2) == 2 )  
			{
				DAT.A.StepsSollY = (int)(DAT.A.PosSollY / DAT.A.AchsFaktorY + 0.5);
				if (0 <= DAT.A.StepsSollY && DAT.A.StepsSollY <= DAT.A.StepsMaxY+2)
				{
					DAT.A.StepsDiffY = DAT.A.StepsSollY - DAT.A.RealSpoolSchritteY;
					if (DAT.A.StepsDiffY < 0)
						verz_y=1;
					else verz_y=0;
					DAT.A.StepsDiffAbsY = Math.Abs(DAT.A.StepsDiffY);
					if (DAT.A.StepsDiffAbsY == 0)
						i =  i & 253;
					else mstep = mstep | 2;
				} 
				else ErrorCode |= 2;
			}
			else DAT.A.StepsDiffAbsY =0;
			if ((i & 4) == 4 )  
			{
				DAT.A.StepsSollZ = (int)(DAT.A.PosSollZ / DAT.A.AchsFaktorZ + 0.5);
				if (0 <= DAT.A.StepsSollZ && DAT.A.StepsSollZ <= DAT.A.StepsMaxZ+2)
				{
					DAT.A.StepsDiffZ = DAT.A.StepsSollZ - DAT.A.RealSpoolSchritteZ;
					if (DAT.A.StepsDiffZ < 0)
						verz_z=1;
					else verz_z=0;
					DAT.A.StepsDiffAbsZ = Math.Abs(DAT.A.StepsDiffZ);
					if (DAT.A.StepsDiffAbsZ == 0)
						i =  i & 251;
					else mstep = mstep | 4;
				} 
				else ErrorCode |= 4;
			}
			else DAT.A.StepsDiffAbsZ =0;
			if ((i & 8) == 8 )  
			{
				DAT.A.StepsSollU = (int)(DAT.A.PosSollU / DAT.A.AchsFaktorU + 0.5);
				if (0 <= DAT.A.StepsSollU && DAT.A.StepsSollU <= DAT.A.StepsMaxU+2)
				{
					DAT.A.StepsDiffU = DAT.A.StepsSollU - DAT.A.RealSpoolSchritteU;
					if (DAT.A.StepsDiffU < 0)
						verz_u=1;
					else verz_u=0;
					DAT.A.StepsDiffAbsU = Math.Abs(DAT.A.StepsDiffU);
					if (DAT.A.StepsDiffAbsU == 0)
						i =  i & 247;
					else 
					{
						  mstep = mstep | 8;
						  // If U moves, UAxisAntriebsmotor is 0 and the U servo is marked off, the
						  // servo is switched on first. Its error only fills an empty ErrorCode,
						  // and the off flag is cleared only on success. A non-zero ErrorCode
						  // makes the method return at the error check below.
						  if (DAT.A.UAxisAntriebsmotor == 0 && DAT.A.ServoAusUAchse != 0 )
						  {
								SpoolUServoAnAus(1, out TempErrorCodeR);
								if (ErrorCode == 0)
									ErrorCode = TempErrorCodeR;
								if (TempErrorCodeR == 0)
									DAT.A.ServoAusUAchse = 0;
						  }
					}
				} 
				else ErrorCode |= 8;
			}
			else DAT.A.StepsDiffAbsU =0;
		
			//C-Achse
			if ((i & 32) == 32 )  
			{
				// C may go negative, down to -(1024*1024-1), so rounding uses Math.Floor. For -2.3
				// steps, -2.3 + 0.5 = -1.8 floors to -2, whereas an int cast would give -1.
				DAT.A.StepsSollC = (int)Math.Floor(DAT.A.PosSollC / DAT.A.AchsFaktorC + 0.5);
				if (-(1024*1024-1) <= DAT.A.StepsSollC && DAT.A.StepsSollC <= DAT.A.StepsMaxC+2)
				{
					DAT.A.StepsDiffC = DAT.A.StepsSollC - DAT.A.RealSpoolSchritteC;
					if (DAT.A.StepsDiffC < 0)
						verz_c=1;
					else verz_c=0;
					DAT.A.StepsDiffAbsC = Math.Abs(DAT.A.StepsDiffC);
					if (DAT.A.StepsDiffAbsC == 0)
						i =  i & 223;
					else 
					{
						mstep = mstep | 16;
						// When CodeCAchse_ServoCAchse is 0, ServoCAxisActivated is set and
						// ServoIstAus is set, a servo-on command goes out through
						// SpoolSendServoAnAus. ServoIstAus is cleared even if that send reports an
						// error, and the error only fills an empty ErrorCode.
						if ((DAT.A.CodeCAchse_ServoCAchse == 0) && (DAT.A.ServoCAxisActivated != 0))
						{
							if ((DAT.A.ServoIstAus != 0) )
							{
								TempErrorCodeR = 0;
								myOutCOM.SpoolSendServoAnAus( 1, ref TempErrorCodeR); 
								if (ErrorCode == 0)
									ErrorCode = TempErrorCodeR;
							    DAT.A.ServoIstAus = 0;
							}
						}
					}
				} 
				else ErrorCode |= 32;
			}
			else DAT.A.StepsDiffAbsC =0;


			//wenn noch nicht fertig, dann B und A
			if ((i & 64) == 64 )  
			{
				DAT.A.StepsSollB = (int)(DAT.A.PosSollB / DAT.A.AchsFaktorB + 0.5);
				if (0 <= DAT.A.StepsSollB && DAT.A.StepsSollB <= DAT.A.StepsMaxB+2)
				{
					DAT.A.StepsDiffB = DAT.A.StepsSollB - DAT.A.RealSpoolSchritteB;
					if (DAT.A.StepsDiffB < 0)
						verz_b=1;
					else verz_b=0;
					DAT.A.StepsDiffAbsB = Math.Abs(DAT.A.StepsDiffB);
					if (DAT.A.StepsDiffAbsB == 0)
						i =  i & 191;
					else mstep = mstep | 32;
				} 
				else ErrorCode |= 64;
			}
			else DAT.A.StepsDiffAbsB =0;
			if ((i & 128) == 128 )  
			{
				DAT.A.StepsSollA = (int)(DAT.A.PosSollA / DAT.A.AchsFaktorA + 0.5);
				if (0 <= DAT.A.StepsSollA && DAT.A.StepsSollA <= DAT.A.StepsMaxA+2)
				{
					DAT.A.StepsDiffA = DAT.A.StepsSollA - DAT.A.RealSpoolSchritteA;
					if (DAT.A.StepsDiffA < 0)
						verz_a=1;
					else verz_a=0;
					DAT.A.StepsDiffAbsA = Math.Abs(DAT.A.StepsDiffA);
					if (DAT.A.StepsDiffAbsA == 0)
						i =  i & 127;
					else mstep = mstep | 64;
				} 
				else ErrorCode |= 128;
			}
			else DAT.A.StepsDiffAbsA =0;
			// No axis left to move: return before any brake or send. An axis that failed its range
			// check keeps its bit, so a range error never ends here.
			if (i == 0)
				return;
			// Errors are shifted into other numbers before returning: 8..31 add 124 (8 → 132),
			// 32..39 add 171 (32 → 203), 64..127 add 183 (64 → 247), 128..191 add 151 (128 → 279),
			// 192 and up add 119 (192 → 311). Values 1..7 and 40..63 are returned unchanged; for
			// example, X and Y both out of range give 3.
			if (ErrorCode !=0)
			{
				if (ErrorCode >=8 && ErrorCode <=31 )
					ErrorCode = ErrorCode+124;
				else if (ErrorCode >31 && ErrorCode <=39 )
					ErrorCode = ErrorCode+171;
				else if (ErrorCode > 63 && ErrorCode < 128 )
					ErrorCode = ErrorCode+183;
				else if (ErrorCode >= 128 && ErrorCode < 192 )
					ErrorCode = ErrorCode+151;
				else if (ErrorCode >=192)
					ErrorCode = ErrorCode+119;
				return;
			}
			

			// The absolute step counts are copied as doubles before SpoolSpielAusgleich runs.
			// These copies drive tmax, the brake-factor shares and most of the path length below.
			double temptim_x = DAT.A.StepsDiffAbsX;
			double temptim_y = DAT.A.StepsDiffAbsY;
			double temptim_z = DAT.A.StepsDiffAbsZ;
			double temptim_u = DAT.A.StepsDiffAbsU;
			double temptim_c = DAT.A.StepsDiffAbsC;
			double temptim_b = DAT.A.StepsDiffAbsB;
			double temptim_a = DAT.A.StepsDiffAbsA;
			// Korrekturwerte aus Brmsausgleich comtrollen und diese aufaddieren bzw.
			// abziehen.. 
			SpoolSpielAusgleich(i, verz_x, verz_y, verz_z, out ErrorCode);
			// SpoolSpielAusgleich gets the mask but only the X, Y and Z direction flags. A failure
			// or a set StopFlag ends the move before any brake is applied.
			if (ErrorCode != 0 || DAT.A.StopFlag)
				return;
			// in CBA-Mode werden vor allem alle Bremsen betätigt
			SpoolSetzeBremsen(mstep, true, out ErrorCode);
			// A brake failure returns without sending and without touching the step counters. From
			// here on, both exits release the brakes again with SpoolSetzeBremsen(mstep, false).
			if (ErrorCode != 0)
				return;
			
			
			
			// The software step counters move to the new targets before anything is sent, keeping
			// the previous value in OldRealspoolSchritte*. A later send error does not roll them
			// back in this method.
			if ((i & 1) == 1)
			{
				DAT.A.OldRealspoolSchritteX = DAT.A.RealSpoolSchritteX;
				if (verz_x != 0)
					DAT.A.RealSpoolSchritteX  -= DAT.A.StepsDiffAbsX;
				else DAT.A.RealSpoolSchritteX  += DAT.A.StepsDiffAbsX;
			}
			if ((i & 2) == 2)
			{
				DAT.A.OldRealspoolSchritteY = DAT.A.RealSpoolSchritteY;
				if (verz_y != 0)
					DAT.A.RealSpoolSchritteY  -= DAT.A.StepsDiffAbsY;
				else DAT.A.RealSpoolSchritteY  += DAT.A.StepsDiffAbsY;
			}
			if ((i & 4) == 4)
			{
				DAT.A.OldRealspoolSchritteZ = DAT.A.RealSpoolSchritteZ;
				if (verz_z != 0)
					DAT.A.RealSpoolSchritteZ  -= DAT.A.StepsDiffAbsZ;
				else DAT.A.RealSpoolSchritteZ  += DAT.A.StepsDiffAbsZ;
			}
			if ((i & 8) == 8)
			{
				DAT.A.OldRealspoolSchritteU = DAT.A.RealSpoolSchritteU;
				if (verz_u != 0)
					DAT.A.RealSpoolSchritteU  -= DAT.A.StepsDiffAbsU;
				else DAT.A.RealSpoolSchritteU  += DAT.A.StepsDiffAbsU;
			}
			if ((i & 32) == 32)
			{
				DAT.A.OldRealspoolSchritteC = DAT.A.RealSpoolSchritteC;
				if (verz_c != 0)
					DAT.A.RealSpoolSchritteC  -= DAT.A.StepsDiffAbsC;
				else DAT.A.RealSpoolSchritteC  += DAT.A.StepsDiffAbsC;
			}
			if ((i & 64) == 64)
			{
				DAT.A.OldRealspoolSchritteB = DAT.A.RealSpoolSchritteB;
				if (verz_b != 0)
					DAT.A.RealSpoolSchritteB  -= DAT.A.StepsDiffAbsB;
				else DAT.A.RealSpoolSchritteB  += DAT.A.StepsDiffAbsB;
			}
			if ((i & 128) == 128)
			{
				DAT.A.OldRealspoolSchritteA = DAT.A.RealSpoolSchritteA;
				if (verz_a != 0)
					DAT.A.RealSpoolSchritteA  -= DAT.A.StepsDiffAbsA;
				else DAT.A.RealSpoolSchritteA  += DAT.A.StepsDiffAbsA;
			}
			// i & 239 hides bit 16, and each case group is one set of moving axes. 1–7: X/Y/Z
			// only. 8–11: U with X or Y. 12–13: U with Z. 14: Y+Z+U. 15: X+Y+Z+U. 32–47: the same
			// sets with C added. Every value without B or A is listed, so default runs exactly
			// when B or A moves. achs numbers the group and later decides how many counts are
			// sent.
			switch (i & 239)
			{
			case 1:
			case 2:
			case 3:
			case 4:
			case 5:
			case 6:
			case 7:
				// The axis with the largest step count leads. add_this is its count. blockcode
				// names it (0 X, 1 Y, 2 Z, 3 U, 4 C, 5 A, 6 B). x and y, and in bigger groups z,
				// u, bb and aa, receive the other axes' counts in fixed order. Ties go to the
				// first test, so X = Y = 100 lets X lead.
				achs = 0;
				if (DAT.A.StepsDiffAbsX >= DAT.A.StepsDiffAbsY &&
					DAT.A.StepsDiffAbsX >= DAT.A.StepsDiffAbsZ)
				{
					zweiachs=0;
					add_this = DAT.A.StepsDiffAbsX;
					geomax = DAT.A.StepsDiffAbsX >> 1;
					x = DAT.A.StepsDiffAbsY;
					y = DAT.A.StepsDiffAbsZ;
				}
				else 
					if (DAT.A.StepsDiffAbsY >= DAT.A.StepsDiffAbsX &&
						DAT.A.StepsDiffAbsY >= DAT.A.StepsDiffAbsZ)
					{
						zweiachs=1;
						add_this = DAT.A.StepsDiffAbsY;
						geomax = DAT.A.StepsDiffAbsY >> 1;
						x = DAT.A.StepsDiffAbsX;
						y = DAT.A.StepsDiffAbsZ;
					}
				else
				{
						zweiachs=2;
						add_this = DAT.A.StepsDiffAbsZ;
						geomax = DAT.A.StepsDiffAbsZ >> 1;
						x = DAT.A.StepsDiffAbsX;
						y = DAT.A.StepsDiffAbsY;
				}
				blockcode = zweiachs;
				break;
			case 8:
			case 9:
			case 10:
			case 11:
				achs = 1;
				if (DAT.A.StepsDiffAbsX >= DAT.A.StepsDiffAbsY &&
					DAT.A.StepsDiffAbsX >= DAT.A.StepsDiffAbsU)
				{
					zweiachs=0;
					add_this = DAT.A.StepsDiffAbsX;
					geomax = DAT.A.StepsDiffAbsX >> 1;
					x = DAT.A.StepsDiffAbsY;
					y = DAT.A.StepsDiffAbsZ;
					z = DAT.A.StepsDiffAbsU;
				}
				else 
					if (DAT.A.StepsDiffAbsY >= DAT.A.StepsDiffAbsX &&
						DAT.A.StepsDiffAbsY >= DAT.A.StepsDiffAbsU)
				{
					zweiachs=1;
					add_this = DAT.A.StepsDiffAbsY;
					geomax = DAT.A.StepsDiffAbsY >> 1;
					x = DAT.A.StepsDiffAbsX;
					y = DAT.A.StepsDiffAbsZ;
					z = DAT.A.StepsDiffAbsU;
				}
				else
				{
					zweiachs=3;
					add_this = DAT.A.StepsDiffAbsU;
					geomax = DAT.A.StepsDiffAbsU >> 1;
					x = DAT.A.StepsDiffAbsX;
					y = DAT.A.StepsDiffAbsY;
					z = DAT.A.StepsDiffAbsZ;
				}
				blockcode = zweiachs;
				// Groups with U, C, B or A offset zweiachs by 28. For example, X leading a move
				// with U gives 0 + 28 = 28, while pure X/Y/Z moves keep 0..2.
				zweiachs = zweiachs +28;
				break;
			case 12:
			case 13:
				achs = 2;
				if (DAT.A.StepsDiffAbsX >= DAT.A.StepsDiffAbsZ &&
					DAT.A.StepsDiffAbsX >= DAT.A.StepsDiffAbsU)
				{
					zweiachs=0;
					add_this = DAT.A.StepsDiffAbsX;
					geomax = DAT.A.StepsDiffAbsX >> 1;
					x = DAT.A.StepsDiffAbsY;
					y = DAT.A.StepsDiffAbsZ;
					z = DAT.A.StepsDiffAbsU;
				}
				else 
					if (DAT.A.StepsDiffAbsZ >= DAT.A.StepsDiffAbsX &&
						DAT.A.StepsDiffAbsZ >= DAT.A.StepsDiffAbsU)
				{
					zweiachs=2;
					add_this = DAT.A.StepsDiffAbsZ;
					geomax = DAT.A.StepsDiffAbsZ >> 1;
					x = DAT.A.StepsDiffAbsX;
					y = DAT.A.StepsDiffAbsY;
					z = DAT.A.StepsDiffAbsU;
				}
				else
				{
					zweiachs=3;
					add_this = DAT.A.StepsDiffAbsU;
					geomax = DAT.A.StepsDiffAbsU >> 1;
					x = DAT.A.StepsDiffAbsX;
					y = DAT.A.StepsDiffAbsY;
					z = DAT.A.StepsDiffAbsZ;
				}
				blockcode = zweiachs;
				zweiachs = zweiachs +28;
				break;
			case 14:
				achs = 3;
				if (DAT.A.StepsDiffAbsY >= DAT.A.StepsDiffAbsZ &&
					DAT.A.StepsDiffAbsY >= DAT.A.StepsDiffAbsU)
				{
					zweiachs=1;
					// X does not move in this group, but its zero count still fills slot x so the
					// slot order matches the other groups.
					z = DAT.A.StepsDiffAbsU;
					add_this = DAT.A.StepsDiffAbsY;
					geomax = DAT.A.StepsDiffAbsY >> 1;
					x = DAT.A.StepsDiffAbsX;
					y = DAT.A.StepsDiffAbsZ;
				}
				else 
					if (DAT.A.StepsDiffAbsZ >= DAT.A.StepsDiffAbsY &&
						DAT.A.StepsDiffAbsZ >= DAT.A.StepsDiffAbsU)
					{
						zweiachs=2;
						add_this = DAT.A.StepsDiffAbsZ;
						geomax = DAT.A.StepsDiffAbsZ >> 1;
						x = DAT.A.StepsDiffAbsX;
						y = DAT.A.StepsDiffAbsY;
						z = DAT.A.StepsDiffAbsU;
					}
				else
				{
					zweiachs=3;
					add_this = DAT.A.StepsDiffAbsU;
					geomax = DAT.A.StepsDiffAbsU >> 1;
					x = DAT.A.StepsDiffAbsX;
					y = DAT.A.StepsDiffAbsY;
					z = DAT.A.StepsDiffAbsZ;
				}
				blockcode = zweiachs;
				zweiachs = zweiachs +28;
				break;
			case 15:
				achs = 4;
				if (DAT.A.StepsDiffAbsX >= DAT.A.StepsDiffAbsY &&
					DAT.A.StepsDiffAbsX >= DAT.A.StepsDiffAbsZ &&
					DAT.A.StepsDiffAbsX >= DAT.A.StepsDiffAbsU)
				{
					zweiachs=0;
					add_this = DAT.A.StepsDiffAbsX;
					geomax = DAT.A.StepsDiffAbsX >> 1;
					x = DAT.A.StepsDiffAbsY;
					y = DAT.A.StepsDiffAbsZ;
					z = DAT.A.StepsDiffAbsU;
				}
				else 
					if (DAT.A.StepsDiffAbsY >= DAT.A.StepsDiffAbsX &&
						DAT.A.StepsDiffAbsY >= DAT.A.StepsDiffAbsZ &&
						DAT.A.StepsDiffAbsY >= DAT.A.StepsDiffAbsU)
				{
					zweiachs=1;
					add_this = DAT.A.StepsDiffAbsY;
					geomax = DAT.A.StepsDiffAbsY >> 1;
					x = DAT.A.StepsDiffAbsX;
					y = DAT.A.StepsDiffAbsZ;
					z = DAT.A.StepsDiffAbsU;
				}
				else 
					if (DAT.A.StepsDiffAbsZ >= DAT.A.StepsDiffAbsX &&
						DAT.A.StepsDiffAbsZ >= DAT.A.StepsDiffAbsY &&
						DAT.A.StepsDiffAbsZ >= DAT.A.StepsDiffAbsU)
					{
						zweiachs=2;
						add_this = DAT.A.StepsDiffAbsZ;
						geomax = DAT.A.StepsDiffAbsZ >> 1;
						x = DAT.A.StepsDiffAbsX;
						y = DAT.A.StepsDiffAbsY;
						z = DAT.A.StepsDiffAbsU;
					}
				else
				{
					zweiachs=3;
					add_this = DAT.A.StepsDiffAbsU;
					geomax = DAT.A.StepsDiffAbsU >> 1;
					x = DAT.A.StepsDiffAbsX;
					y = DAT.A.StepsDiffAbsY;
					z = DAT.A.StepsDiffAbsZ;
				}
				// With four moving axes, each candidate leader is compared against all three
				// others, and U only leads when none of X, Y and Z is at least as large.
				blockcode = zweiachs;
				zweiachs = zweiachs +28;
				break;
			case 32:
			case 33:
			case 34:
			case 35:
				achs = 5;
				if (DAT.A.StepsDiffAbsX >= DAT.A.StepsDiffAbsY &&
					DAT.A.StepsDiffAbsX >= DAT.A.StepsDiffAbsC)
				{
					zweiachs=0;
					add_this = DAT.A.StepsDiffAbsX;
					geomax = DAT.A.StepsDiffAbsX >> 1;
					x = DAT.A.StepsDiffAbsY;
					y = DAT.A.StepsDiffAbsZ;
					z = DAT.A.StepsDiffAbsU;
					u = DAT.A.StepsDiffAbsC;
				}
				else 
					if (DAT.A.StepsDiffAbsY >= DAT.A.StepsDiffAbsX &&
						DAT.A.StepsDiffAbsY >= DAT.A.StepsDiffAbsC)
					{
						zweiachs=1;
						add_this = DAT.A.StepsDiffAbsY;
						geomax = DAT.A.StepsDiffAbsY >> 1;
						x = DAT.A.StepsDiffAbsX;
						y = DAT.A.StepsDiffAbsZ;
						z = DAT.A.StepsDiffAbsU;
						u = DAT.A.StepsDiffAbsC;
					}
				else
				{
					zweiachs=4;
					add_this = DAT.A.StepsDiffAbsC;
					geomax = DAT.A.StepsDiffAbsC >> 1;
					x = DAT.A.StepsDiffAbsX;
					y = DAT.A.StepsDiffAbsY;
					z = DAT.A.StepsDiffAbsZ;
					u = DAT.A.StepsDiffAbsU;
				}
				blockcode = zweiachs;
				zweiachs = zweiachs +28;
				break;
			case 36:
			case 37:
				achs = 6;
				if (DAT.A.StepsDiffAbsX >= DAT.A.StepsDiffAbsZ &&
					DAT.A.StepsDiffAbsX >= DAT.A.StepsDiffAbsC)
				{
					zweiachs=0;
					add_this = DAT.A.StepsDiffAbsX;
					geomax = DAT.A.StepsDiffAbsX >> 1;
					x = DAT.A.StepsDiffAbsY;
					y = DAT.A.StepsDiffAbsZ;
					z = DAT.A.StepsDiffAbsU;
					u = DAT.A.StepsDiffAbsC;
				}
				else 
					if (DAT.A.StepsDiffAbsZ >= DAT.A.StepsDiffAbsX &&
						DAT.A.StepsDiffAbsZ >= DAT.A.StepsDiffAbsC)
					{
						zweiachs=2;
						add_this = DAT.A.StepsDiffAbsZ;
						geomax = DAT.A.StepsDiffAbsZ >> 1;
						x = DAT.A.StepsDiffAbsX;
						y = DAT.A.StepsDiffAbsY;
						z = DAT.A.StepsDiffAbsU;
						u = DAT.A.StepsDiffAbsC;
					}
				else
				{
					zweiachs=4;
					add_this = DAT.A.StepsDiffAbsC;
					geomax = DAT.A.StepsDiffAbsC >> 1;
					x = DAT.A.StepsDiffAbsX;
					y = DAT.A.StepsDiffAbsY;
					z = DAT.A.StepsDiffAbsZ;
					u = DAT.A.StepsDiffAbsU;
				}
				blockcode = zweiachs;
				zweiachs = zweiachs +28;
				break;
			case 38:
			case 39:
				achs = 7;
				if (DAT.A.StepsDiffAbsX >= DAT.A.StepsDiffAbsY &&
					DAT.A.StepsDiffAbsX >= DAT.A.StepsDiffAbsZ &&
					DAT.A.StepsDiffAbsX >= DAT.A.StepsDiffAbsC)
				{
					zweiachs=0;
					add_this = DAT.A.StepsDiffAbsX;
					geomax = DAT.A.StepsDiffAbsX >> 1;
					x = DAT.A.StepsDiffAbsY;
					y = DAT.A.StepsDiffAbsZ;
					z = DAT.A.StepsDiffAbsU;
					u = DAT.A.StepsDiffAbsC;
				}
				else 
					if (DAT.A.StepsDiffAbsY >= DAT.A.StepsDiffAbsX &&
						DAT.A.StepsDiffAbsY >= DAT.A.StepsDiffAbsZ &&
						DAT.A.StepsDiffAbsY >= DAT.A.StepsDiffAbsC)
					{
						zweiachs=1;
						add_this = DAT.A.StepsDiffAbsY;
						geomax = DAT.A.StepsDiffAbsY >> 1;
						x = DAT.A.StepsDiffAbsX;
						y = DAT.A.StepsDiffAbsZ;
						z = DAT.A.StepsDiffAbsU;
						u = DAT.A.StepsDiffAbsC;
					}
				else 
					if (DAT.A.StepsDiffAbsZ >= DAT.A.StepsDiffAbsX &&
						DAT.A.StepsDiffAbsZ >= DAT.A.StepsDiffAbsY &&
						DAT.A.StepsDiffAbsZ >= DAT.A.StepsDiffAbsC)
					{
						zweiachs=2;
						add_this = DAT.A.StepsDiffAbsZ;
						geomax = DAT.A.StepsDiffAbsZ >> 1;
						x = DAT.A.StepsDiffAbsX;
						y = DAT.A.StepsDiffAbsY;
						z = DAT.A.StepsDiffAbsU;
						u = DAT.A.StepsDiffAbsC;
					}
				else
				{
					zweiachs=4;
					add_this = DAT.A.StepsDiffAbsC;
					geomax = DAT.A.StepsDiffAbsC >> 1;
					x = DAT.A.StepsDiffAbsX;
					y = DAT.A.StepsDiffAbsY;
					z = DAT.A.StepsDiffAbsZ;
					u = DAT.A.StepsDiffAbsU;
				}
				blockcode = zweiachs;
				zweiachs = zweiachs +28;
				break;
			case 40:
			case 41:
			case 42:
			case 43:
				achs = 7;
				if (DAT.A.StepsDiffAbsX >= DAT.A.StepsDiffAbsY &&
					DAT.A.StepsDiffAbsX >= DAT.A.StepsDiffAbsU &&
					DAT.A.StepsDiffAbsX >= DAT.A.StepsDiffAbsC)
				{
					zweiachs=0;
					add_this = DAT.A.StepsDiffAbsX;
					geomax = DAT.A.StepsDiffAbsX >> 1;
					x = DAT.A.StepsDiffAbsY;
					y = DAT.A.StepsDiffAbsZ;
					z = DAT.A.StepsDiffAbsU;
					u = DAT.A.StepsDiffAbsC;
				}
				else 
					if (DAT.A.StepsDiffAbsY >= DAT.A.StepsDiffAbsX &&
						DAT.A.StepsDiffAbsY >= DAT.A.StepsDiffAbsU &&
						DAT.A.StepsDiffAbsY >= DAT.A.StepsDiffAbsC)
					{
						zweiachs=1;
						add_this = DAT.A.StepsDiffAbsY;
						geomax = DAT.A.StepsDiffAbsY >> 1;
						x = DAT.A.StepsDiffAbsX;
						y = DAT.A.StepsDiffAbsZ;
						z = DAT.A.StepsDiffAbsU;
						u = DAT.A.StepsDiffAbsC;
					}
				else 
					if (DAT.A.StepsDiffAbsU >= DAT.A.StepsDiffAbsX &&
						DAT.A.StepsDiffAbsU >= DAT.A.StepsDiffAbsY &&
						DAT.A.StepsDiffAbsU >= DAT.A.StepsDiffAbsC)
					{
						zweiachs=3;
						add_this = DAT.A.StepsDiffAbsU;
						geomax = DAT.A.StepsDiffAbsU >> 1;
						x = DAT.A.StepsDiffAbsX;
						y = DAT.A.StepsDiffAbsY;
						z = DAT.A.StepsDiffAbsZ;
						u = DAT.A.StepsDiffAbsC;
					}
					else
					{
						zweiachs=4;
						add_this = DAT.A.StepsDiffAbsC;
						geomax = DAT.A.StepsDiffAbsC >> 1;
						x = DAT.A.StepsDiffAbsX;
						y = DAT.A.StepsDiffAbsY;
						z = DAT.A.StepsDiffAbsZ;
						u = DAT.A.StepsDiffAbsU;
					}
				blockcode = zweiachs;
				zweiachs = zweiachs +28;
				break;
			case 44:
			case 45:
				achs = 8;
				if (DAT.A.StepsDiffAbsX >= DAT.A.StepsDiffAbsZ &&
					DAT.A.StepsDiffAbsX >= DAT.A.StepsDiffAbsU &&
					DAT.A.StepsDiffAbsX >= DAT.A.StepsDiffAbsC)
				{
					zweiachs=0;
					add_this = DAT.A.StepsDiffAbsX;
					geomax = DAT.A.StepsDiffAbsX >> 1;
					x = DAT.A.StepsDiffAbsY;
					y = DAT.A.StepsDiffAbsZ;
					z = DAT.A.StepsDiffAbsU;
					u = DAT.A.StepsDiffAbsC;
				}
				else 
					if (DAT.A.StepsDiffAbsZ >= DAT.A.StepsDiffAbsX &&
						DAT.A.StepsDiffAbsZ >= DAT.A.StepsDiffAbsU &&
						DAT.A.StepsDiffAbsZ >= DAT.A.StepsDiffAbsC)
					{
						zweiachs=2;
						add_this = DAT.A.StepsDiffAbsZ;
						geomax = DAT.A.StepsDiffAbsZ >> 1;
						x = DAT.A.StepsDiffAbsX;
						y = DAT.A.StepsDiffAbsY;
						z = DAT.A.StepsDiffAbsU;
						u = DAT.A.StepsDiffAbsC;
					}
				else 
					if (DAT.A.StepsDiffAbsU >= DAT.A.StepsDiffAbsX &&
						DAT.A.StepsDiffAbsU >= DAT.A.StepsDiffAbsZ &&
						DAT.A.StepsDiffAbsU >= DAT.A.StepsDiffAbsC)
					{
						zweiachs=3;
						add_this = DAT.A.StepsDiffAbsU;
						geomax = DAT.A.StepsDiffAbsU >> 1;
						x = DAT.A.StepsDiffAbsX;
						y = DAT.A.StepsDiffAbsY;
						z = DAT.A.StepsDiffAbsZ;
						u = DAT.A.StepsDiffAbsC;
					}
				else
				{
					zweiachs=4;
					add_this = DAT.A.StepsDiffAbsC;
					geomax = DAT.A.StepsDiffAbsC >> 1;
					x = DAT.A.StepsDiffAbsX;
					y = DAT.A.StepsDiffAbsY;
					z = DAT.A.StepsDiffAbsZ;
					u = DAT.A.StepsDiffAbsU;
				}
				blockcode = zweiachs;
				zweiachs = zweiachs +28;
				break;
			case 46:
			{
				achs = 9;
				if (DAT.A.StepsDiffAbsY >= DAT.A.StepsDiffAbsZ &&
					DAT.A.StepsDiffAbsY >= DAT.A.StepsDiffAbsU &&
					DAT.A.StepsDiffAbsY >= DAT.A.StepsDiffAbsC)
				{
					zweiachs=1;
					add_this = DAT.A.StepsDiffAbsY;
					geomax = DAT.A.StepsDiffAbsY >> 1;
					x = DAT.A.StepsDiffAbsX;
					y = DAT.A.StepsDiffAbsZ;
					z = DAT.A.StepsDiffAbsU;
					u = DAT.A.StepsDiffAbsC;
				}
				else 
					if (DAT.A.StepsDiffAbsZ >= DAT.A.StepsDiffAbsY &&
						DAT.A.StepsDiffAbsZ >= DAT.A.StepsDiffAbsU &&
						DAT.A.StepsDiffAbsZ >= DAT.A.StepsDiffAbsC)
					{
						zweiachs=2;
						add_this = DAT.A.StepsDiffAbsZ;
						geomax = DAT.A.StepsDiffAbsZ >> 1;
						x = DAT.A.StepsDiffAbsX;
						y = DAT.A.StepsDiffAbsY;
						z = DAT.A.StepsDiffAbsU;
						u = DAT.A.StepsDiffAbsC;
					}
				else 
					if (DAT.A.StepsDiffAbsU >= DAT.A.StepsDiffAbsY &&
						DAT.A.StepsDiffAbsU >= DAT.A.StepsDiffAbsZ &&
						DAT.A.StepsDiffAbsU >= DAT.A.StepsDiffAbsC)
					{
						zweiachs=3;
						add_this = DAT.A.StepsDiffAbsU;
						geomax = DAT.A.StepsDiffAbsU >> 1;
						x = DAT.A.StepsDiffAbsX;
						y = DAT.A.StepsDiffAbsY;
						z = DAT.A.StepsDiffAbsZ;
						u = DAT.A.StepsDiffAbsC;
					}
				else
				{
					zweiachs=4;
					add_this = DAT.A.StepsDiffAbsC;
					geomax = DAT.A.StepsDiffAbsC >> 1;
					x = DAT.A.StepsDiffAbsX;
					y = DAT.A.StepsDiffAbsY;
					z = DAT.A.StepsDiffAbsZ;
					u = DAT.A.StepsDiffAbsU;
				}
				blockcode = zweiachs;
			}
				zweiachs = zweiachs +28;
				break;
			case 47:
				achs = 9;
				if (DAT.A.StepsDiffAbsX >= DAT.A.StepsDiffAbsY &&
					DAT.A.StepsDiffAbsX >= DAT.A.StepsDiffAbsZ &&
					DAT.A.StepsDiffAbsX >= DAT.A.StepsDiffAbsU &&
					DAT.A.StepsDiffAbsX >= DAT.A.StepsDiffAbsC)
				{
					zweiachs=0;
					add_this = DAT.A.StepsDiffAbsX;
					geomax = DAT.A.StepsDiffAbsX >> 1;
					x = DAT.A.StepsDiffAbsY;
					y = DAT.A.StepsDiffAbsZ;
					z = DAT.A.StepsDiffAbsU;
					u = DAT.A.StepsDiffAbsC;
				}
				else 
					if (DAT.A.StepsDiffAbsY >= DAT.A.StepsDiffAbsX &&
						DAT.A.StepsDiffAbsY >= DAT.A.StepsDiffAbsZ &&
						DAT.A.StepsDiffAbsY >= DAT.A.StepsDiffAbsU &&
						DAT.A.StepsDiffAbsY >= DAT.A.StepsDiffAbsC)
					{
						zweiachs=1;
						add_this = DAT.A.StepsDiffAbsY;
						geomax = DAT.A.StepsDiffAbsY >> 1;
						x = DAT.A.StepsDiffAbsX;
						y = DAT.A.StepsDiffAbsZ;
						z = DAT.A.StepsDiffAbsU;
						u = DAT.A.StepsDiffAbsC;
					}
				else 
					if (DAT.A.StepsDiffAbsZ >= DAT.A.StepsDiffAbsX &&
						DAT.A.StepsDiffAbsZ >= DAT.A.StepsDiffAbsY &&
						DAT.A.StepsDiffAbsZ >= DAT.A.StepsDiffAbsU &&
						DAT.A.StepsDiffAbsZ >= DAT.A.StepsDiffAbsC)
					{
						zweiachs=2;
						add_this = DAT.A.StepsDiffAbsZ;
						geomax = DAT.A.StepsDiffAbsZ >> 1;
						x = DAT.A.StepsDiffAbsX;
						y = DAT.A.StepsDiffAbsY;
						z = DAT.A.StepsDiffAbsU;
						u = DAT.A.StepsDiffAbsC;
					}
				else 
					if (DAT.A.StepsDiffAbsU >= DAT.A.StepsDiffAbsX &&
						DAT.A.StepsDiffAbsU >= DAT.A.StepsDiffAbsY &&
						DAT.A.StepsDiffAbsU >= DAT.A.StepsDiffAbsZ &&
						DAT.A.StepsDiffAbsU >= DAT.A.StepsDiffAbsC)
					{
						zweiachs=3;
						add_this = DAT.A.StepsDiffAbsU;
						geomax = DAT.A.StepsDiffAbsU >> 1;
						x = DAT.A.StepsDiffAbsX;
						y = DAT.A.StepsDiffAbsY;
						z = DAT.A.StepsDiffAbsZ;
						u = DAT.A.StepsDiffAbsC;
					}
				else
				{
					zweiachs=4;
					add_this = DAT.A.StepsDiffAbsC;
					geomax = DAT.A.StepsDiffAbsC >> 1;
					x = DAT.A.StepsDiffAbsX;
					y = DAT.A.StepsDiffAbsY;
					z = DAT.A.StepsDiffAbsZ;
					u = DAT.A.StepsDiffAbsU;
				}
				blockcode = zweiachs;
				zweiachs = zweiachs +28;
				break;
			default:
				achs = 10;
				if (DAT.A.StepsDiffAbsX >= DAT.A.StepsDiffAbsY &&
					DAT.A.StepsDiffAbsX >= DAT.A.StepsDiffAbsZ &&
					DAT.A.StepsDiffAbsX >= DAT.A.StepsDiffAbsU &&
					DAT.A.StepsDiffAbsX >= DAT.A.StepsDiffAbsC &&
					DAT.A.StepsDiffAbsX >= DAT.A.StepsDiffAbsB &&
					DAT.A.StepsDiffAbsX >= DAT.A.StepsDiffAbsA)
				{
					// Only this group fills bb and aa. When B leads, bb carries C and aa carries
					// A. When A leads, bb carries C and aa carries B. The slots shift around the
					// leader rather than staying tied to one axis.
					zweiachs=0;
					add_this = DAT.A.StepsDiffAbsX;
					geomax = DAT.A.StepsDiffAbsX >> 1;
					x = DAT.A.StepsDiffAbsY;
					y = DAT.A.StepsDiffAbsZ;
					z = DAT.A.StepsDiffAbsU;
					u = DAT.A.StepsDiffAbsC;
					bb = DAT.A.StepsDiffAbsB;
					aa = DAT.A.StepsDiffAbsA;
				}
				else 
					if (DAT.A.StepsDiffAbsY >= DAT.A.StepsDiffAbsX &&
						DAT.A.StepsDiffAbsY >= DAT.A.StepsDiffAbsZ &&
						DAT.A.StepsDiffAbsY >= DAT.A.StepsDiffAbsU &&
						DAT.A.StepsDiffAbsY >= DAT.A.StepsDiffAbsC &&
						DAT.A.StepsDiffAbsY >= DAT.A.StepsDiffAbsB &&
						DAT.A.StepsDiffAbsY >= DAT.A.StepsDiffAbsA)
					{
						zweiachs=1;
						add_this = DAT.A.StepsDiffAbsY;
						geomax = DAT.A.StepsDiffAbsY >> 1;
						x = DAT.A.StepsDiffAbsX;
						y = DAT.A.StepsDiffAbsZ;
						z = DAT.A.StepsDiffAbsU;
						u = DAT.A.StepsDiffAbsC;
						bb = DAT.A.StepsDiffAbsB;
						aa = DAT.A.StepsDiffAbsA;
					}
				else 
					if (DAT.A.StepsDiffAbsZ >= DAT.A.StepsDiffAbsX &&
						DAT.A.StepsDiffAbsZ >= DAT.A.StepsDiffAbsY &&
						DAT.A.StepsDiffAbsZ >= DAT.A.StepsDiffAbsU &&
						DAT.A.StepsDiffAbsZ >= DAT.A.StepsDiffAbsC &&
						DAT.A.StepsDiffAbsZ >= DAT.A.StepsDiffAbsB &&
						DAT.A.StepsDiffAbsZ >= DAT.A.StepsDiffAbsA)
					{
						zweiachs=2;
						add_this = DAT.A.StepsDiffAbsZ;
						geomax = DAT.A.StepsDiffAbsZ >> 1;
						x = DAT.A.StepsDiffAbsX;
						y = DAT.A.StepsDiffAbsY;
						z = DAT.A.StepsDiffAbsU;
						u = DAT.A.StepsDiffAbsC;
						bb = DAT.A.StepsDiffAbsB;
						aa = DAT.A.StepsDiffAbsA;
					}
				else 
					if (DAT.A.StepsDiffAbsU >= DAT.A.StepsDiffAbsX &&
						DAT.A.StepsDiffAbsU >= DAT.A.StepsDiffAbsY &&
						DAT.A.StepsDiffAbsU >= DAT.A.StepsDiffAbsZ &&
						DAT.A.StepsDiffAbsU >= DAT.A.StepsDiffAbsC &&
						DAT.A.StepsDiffAbsU >= DAT.A.StepsDiffAbsB &&
						DAT.A.StepsDiffAbsU >= DAT.A.StepsDiffAbsA)
					{
						zweiachs=3;
						add_this = DAT.A.StepsDiffAbsU;
						geomax = DAT.A.StepsDiffAbsU >> 1;
						x = DAT.A.StepsDiffAbsX;
						y = DAT.A.StepsDiffAbsY;
						z = DAT.A.StepsDiffAbsZ;
						u = DAT.A.StepsDiffAbsC;
						bb = DAT.A.StepsDiffAbsB;
						aa = DAT.A.StepsDiffAbsA;
					}
				else if (DAT.A.StepsDiffAbsC >= DAT.A.StepsDiffAbsX &&
						DAT.A.StepsDiffAbsC >= DAT.A.StepsDiffAbsY &&
						DAT.A.StepsDiffAbsC >= DAT.A.StepsDiffAbsZ &&
						DAT.A.StepsDiffAbsC >= DAT.A.StepsDiffAbsU &&
						DAT.A.StepsDiffAbsC >= DAT.A.StepsDiffAbsB &&
						DAT.A.StepsDiffAbsC >= DAT.A.StepsDiffAbsA)
					{
						zweiachs=4;
						add_this = DAT.A.StepsDiffAbsC;
						geomax = DAT.A.StepsDiffAbsC >> 1;
						x = DAT.A.StepsDiffAbsX;
						y = DAT.A.StepsDiffAbsY;
						z = DAT.A.StepsDiffAbsZ;
						u = DAT.A.StepsDiffAbsU;
						bb = DAT.A.StepsDiffAbsB;
						aa = DAT.A.StepsDiffAbsA;
					}
				else if (DAT.A.StepsDiffAbsB >= DAT.A.StepsDiffAbsX &&
						DAT.A.StepsDiffAbsB >= DAT.A.StepsDiffAbsY &&
						DAT.A.StepsDiffAbsB >= DAT.A.StepsDiffAbsZ &&
						DAT.A.StepsDiffAbsB >= DAT.A.StepsDiffAbsU &&
						DAT.A.StepsDiffAbsB >= DAT.A.StepsDiffAbsC &&
						DAT.A.StepsDiffAbsB >= DAT.A.StepsDiffAbsA)
				{
					// B is tested before A, so a tie between them lets B lead with code 6; A leads
					// only as the last remaining case, with code 5.
					zweiachs=6;
					add_this = DAT.A.StepsDiffAbsB;
					geomax = DAT.A.StepsDiffAbsB >> 1;
					x = DAT.A.StepsDiffAbsX;
					y = DAT.A.StepsDiffAbsY;
					z = DAT.A.StepsDiffAbsZ;
					u = DAT.A.StepsDiffAbsU;
					bb = DAT.A.StepsDiffAbsC;
					aa = DAT.A.StepsDiffAbsA;
				}
				else
				{
					zweiachs=5;
					add_this = DAT.A.StepsDiffAbsA;
					geomax = DAT.A.StepsDiffAbsA >> 1;
					x = DAT.A.StepsDiffAbsX;
					y = DAT.A.StepsDiffAbsY;
					z = DAT.A.StepsDiffAbsZ;
					u = DAT.A.StepsDiffAbsU;
					bb = DAT.A.StepsDiffAbsC;
					aa = DAT.A.StepsDiffAbsB;
				}
				blockcode = zweiachs;
				zweiachs = zweiachs +28;
				break;
			}
			// steuerbyte collects the negative-direction flags. For example, X and Z both moving
			// negative give 1 + 4 = 5.
			steuerbyte=0;
			if (verz_x !=0)
			{
				steuerbyte ++;
			}
			if (verz_y !=0) 
			{
				steuerbyte = steuerbyte + 2;
			}
			if (verz_z !=0) 
			{
				steuerbyte = steuerbyte + 4;
			}
			if (verz_u !=0) 
			{
				steuerbyte = steuerbyte + 8;
			}
			if (verz_c !=0) 
			{
				steuerbyte = steuerbyte + 16;
			}
			if (verz_b !=0) 
			{
				steuerbyte = steuerbyte + 32;
			}
			if (verz_a !=0) 
			{
				steuerbyte = steuerbyte + 64;
			}

			// tmax is the lead axis's step count, the reference for every speed share computed
			// below.
			switch (blockcode)
			{
			case 0:
				tmax=temptim_x;
				break;
			case 1:
				tmax=temptim_y;
				break;
			case 2:
				tmax=temptim_z;
				break;
			case 3:
				tmax=temptim_u;
				break;
			case 4:
				tmax=temptim_c;
				break;
			case 6:
				tmax=temptim_b;
				break;
			case 5:
				tmax=temptim_a;
				break;
			}
				
			// Each other axis's count goes through DrehWinkGrad together with the lead count.
			msdis_x = DrehWinkGrad(add_this, x);
			msdis_y = DrehWinkGrad(add_this, y);
			msdis_z = DrehWinkGrad(add_this, z);
			msdis_u = DrehWinkGrad(add_this, u);
			msdis_c = DrehWinkGrad(add_this, bb);
			msdis_b = DrehWinkGrad(add_this, aa);
			// new_one is the Euclidean length of the move in steps. X, Y and Z always count. B and
			// A count when their axis mode is 0 or when they lead. U and C count only when they
			// lead. Example: X 300 and Y 400 steps give sqrt(90000 + 160000) = 500.
			add2 = temptim_x*temptim_x+
				temptim_y*temptim_y+
				temptim_z*temptim_z;
			if (DAT.A.BAxisMode == 0 || blockcode == 6)
				add2 += temptim_b * temptim_b;
			if (DAT.A.AAxisMode == 0 || blockcode == 5)
				add2 += temptim_a * temptim_a;
			if (blockcode == 3)
				add2 += temptim_u*temptim_u;
			else if (blockcode == 4)
				add2 += temptim_c*temptim_c;
            
			new_one = Math.Sqrt(add2);

			// SpeedFlag set means a feed-rate move. cycle_tim (int, at least 1) and temp_var
			// (float, at least 0.01) both start from LowSpeed and go through the same scaling side
			// by side, so even a zero LowSpeed yields a positive speed.
			if (mstart != 0)
			{
				cycle_tim = (int)Math.Max(1d, DAT.A.LowSpeed);
				temp_var = (float)Math.Max(0.01, DAT.A.LowSpeed);
				// The speed is capped by the VG01 limit for the number of moving axes. Four or
				// more axes share VG01Max4Achs.
				NumAchsen = GetNumAxis(i & 239);
				switch (NumAchsen)
				{
					case 1:
						cycle_tim = Math.Min(cycle_tim, DAT.A.VG01Max1Achs);
						temp_var = Math.Min(temp_var, DAT.A.VG01Max1Achs);
						break;
					case 2:
						cycle_tim = Math.Min(cycle_tim, DAT.A.VG01Max2Achs);
						temp_var = Math.Min(temp_var, DAT.A.VG01Max2Achs);
						break;
					case 3:
						cycle_tim = Math.Min(cycle_tim, DAT.A.VG01Max3Achs);
						temp_var = Math.Min(temp_var, DAT.A.VG01Max3Achs);
						break;
					default:
						cycle_tim = Math.Min(cycle_tim, DAT.A.VG01Max4Achs);
						temp_var = Math.Min(temp_var, DAT.A.VG01Max4Achs);
						break;
				}
				// BremsFaktor is applied as a percentage, then the path speed is projected onto
				// the lead axis with tmax / new_one. Example: cycle_tim 100 with BremsFaktor 80
				// gives 80; with Y leading at 400 steps of a 500-step path this becomes 64.
				cycle_tim = Math.Max(1, cycle_tim * DAT.A.BremsFaktor / 100);
				cycle_tim =(int)Math.Max(1d,tmax*cycle_tim/new_one);
				temp_var = (float)Math.Max(0.01, temp_var * DAT.A.BremsFaktor / 100d);
				temp_var = (float)Math.Max(0.01,tmax*temp_var/new_one);
				// For the per-axis brake limits, temp_var3 is the axis's share of the lead count
				// in percent. If it exceeds that axis's Brems*Faktor, the speed is scaled by
				// factor / share. Example: cycle_tim 64, X share 300*100/400 = 75, BremsXFaktor 50
				// gives 64*50/75 = 42 with integer division.
				temp_var1 = cycle_tim;
				temp_var2 = temp_var;
				if ((i & 4) != 0)
				{
					temp_var3 = (int)Math.Max(1d, temptim_z*100d/tmax);
					if (temp_var3 > DAT.A.BremsZFaktor)
					{
						temp_var1 = Math.Min(temp_var1, Math.Max(1, cycle_tim * DAT.A.BremsZFaktor / temp_var3));
						temp_var2 = (float)Math.Min(temp_var2, Math.Max(0.01, temp_var * DAT.A.BremsZFaktor / temp_var3));
					}
				}
				if ((i & 8) != 0)
				{
					temp_var3 = (int)Math.Max(1d, temptim_u*100d/tmax);
					if (temp_var3 > DAT.A.BremsUFaktor)
					{
						temp_var1 = Math.Min(temp_var1, Math.Max(1, cycle_tim * DAT.A.BremsUFaktor / temp_var3));
						temp_var2 = (float)Math.Min(temp_var2, Math.Max(0.01, temp_var * DAT.A.BremsUFaktor / temp_var3));
					}
				}
				if ((i & 1) != 0)
				{
					temp_var3 = (int)Math.Max(1d, temptim_x*100d/tmax);
					if (temp_var3 > (DAT.A.BremsXFaktor))
					{
						temp_var1 = Math.Min(temp_var1, Math.Max(1, cycle_tim * DAT.A.BremsXFaktor / temp_var3));
						temp_var2 = (float)Math.Min(temp_var2, Math.Max(0.01, temp_var * DAT.A.BremsXFaktor / temp_var3));
					}
				}
				if ((i & 2) != 0)
				{
					temp_var3 = (int)Math.Max(1d, temptim_y*100d/tmax);
					if (temp_var3 > (DAT.A.BremsYFaktor))
					{
						temp_var1 = Math.Min(temp_var1, Math.Max(1, cycle_tim * DAT.A.BremsYFaktor / temp_var3));
						temp_var2 = (float)Math.Min(temp_var2, Math.Max(0.01, temp_var * DAT.A.BremsYFaktor / temp_var3));
					}
				}
				if ((i & 64) != 0)
				{
					temp_var3 = (int)Math.Max(1d, temptim_b*100d/tmax);
					if (temp_var3 > (DAT.A.BremsBFaktor))
					{
						temp_var1 = Math.Min(temp_var1, Math.Max(1, cycle_tim * DAT.A.BremsBFaktor / temp_var3));
						temp_var2 = (float)Math.Min(temp_var2, Math.Max(0.01, temp_var * DAT.A.BremsBFaktor / temp_var3));
					}
				}
				if ((i & 128) != 0)
				{
					temp_var3 = (int)Math.Max(1d, temptim_a*100d/tmax);
					if (temp_var3 > (DAT.A.BremsAFaktor))
					{
						temp_var1 = Math.Min(temp_var1, Math.Max(1, cycle_tim * DAT.A.BremsAFaktor / temp_var3));
						temp_var2 = (float)Math.Min(temp_var2, Math.Max(0.01, temp_var * DAT.A.BremsAFaktor / temp_var3));
					}
				}
				if ((i & 32) != 0)
				{
					temp_var3 = (int)Math.Max(1d, temptim_c*100d/tmax);
					if (temp_var3 > (DAT.A.BremsCFaktor))
					{
						temp_var1 = Math.Min(temp_var1, Math.Max(1, cycle_tim * DAT.A.BremsCFaktor / temp_var3));
						temp_var2 = (float)Math.Min(temp_var2, Math.Max(0.01, temp_var * DAT.A.BremsCFaktor / temp_var3));
					}
				}
				// Each limit starts from the unlimited value and only the minimum is kept. The
				// order of the axis checks therefore does not change the result.
				cycle_tim = temp_var1;
				temp_var = temp_var2;
				// The speed is converted into the lead axis's units. X, Y and Z divide by their
				// AchsFaktor*_100, U multiplies by StepFaktor, and C stays as it is.
				switch (blockcode)
				{
					case 0:
						cycle_tim = (int)Math.Max(1.0, cycle_tim / DAT.A.AchsFaktorX_100);
						temp_var = (float)Math.Max(0.01, temp_var / DAT.A.AchsFaktorX_100);
						break;
					case 1:
						cycle_tim = (int)Math.Max(1.0, cycle_tim / DAT.A.AchsFaktorY_100);
						temp_var = (float)Math.Max(0.01, temp_var / DAT.A.AchsFaktorY_100);
						break;
					case 2:
						cycle_tim = (int)Math.Max(1.0, cycle_tim / DAT.A.AchsFaktorZ_100);
						temp_var = (float)Math.Max(0.01, temp_var / DAT.A.AchsFaktorZ_100);
						break;
					case 3:
						cycle_tim = Math.Max(1, cycle_tim * DAT.A.StepFaktor);
						temp_var = (float)Math.Max(0.01, temp_var * DAT.A.StepFaktor);
						break;
					case 4:
						break;
					case 61:// B-Achse
						if (DAT.A.BAxisMode == 0)
						{
							cycle_tim = (int)Math.Max(1.0, cycle_tim / DAT.A.AchsFaktorB_100);
							temp_var = (float)Math.Max(0.01, temp_var / DAT.A.AchsFaktorB_100);
						}
						else if (DAT.A.Kundennummer == (int)DAT.Kunde.Elteza || DAT.A.Kundennummer == (int)DAT.Kunde.Elteza2)
						{
							cycle_tim = Math.Max(1, cycle_tim * DAT.A.StepFaktor);
							temp_var = (float)Math.Max(0.01, temp_var / DAT.A.AchsFaktorB_100);
						}
						break;
					case 51:// A-Achse
						if (DAT.A.AAxisMode == 0)
						{
							cycle_tim = (int)Math.Max(1.0, cycle_tim / DAT.A.AchsFaktorA_100);
							temp_var = (float)Math.Max(0.01, temp_var / DAT.A.AchsFaktorA_100);
						}
						else if (DAT.A.Kundennummer == (int)DAT.Kunde.Elteza || DAT.A.Kundennummer == (int)DAT.Kunde.Elteza2)
						{
							cycle_tim = Math.Max(1, cycle_tim * DAT.A.StepFaktor);
							temp_var = (float)Math.Max(0.01, temp_var / DAT.A.AchsFaktorA_100);
						}
						break;
					// For A or B leading, the two customer numbers compared here are tested before
					// the axis mode. For them StepFaktorAB is always used, whatever AAxisMode or
					// BAxisMode says.
					case 5:
						if (DAT.A.Kundennummer == (int)DAT.Kunde.Elteza || DAT.A.Kundennummer == (int)DAT.Kunde.Elteza2)
						{// A-Achse ist eine Linearachse
							cycle_tim = (int)Math.Max(1.0, cycle_tim * DAT.A.StepFaktorAB);
							temp_var = (float)Math.Max(0.01, temp_var / DAT.A.AchsFaktorA_100);
						}
						else if (DAT.A.AAxisMode == 0)
						{
							cycle_tim = (int)Math.Max(1.0, cycle_tim / DAT.A.AchsFaktorA_100);
							temp_var = (float)Math.Max(0.01, temp_var / DAT.A.AchsFaktorA_100);
						}
						else 
						{
							cycle_tim = (int)Math.Max(1.0, cycle_tim * DAT.A.StepFaktorAB);
							temp_var = (float)Math.Max(0.01, temp_var / DAT.A.AchsFaktorA_100);
						}
						break;
					case 6:
						if (DAT.A.Kundennummer == (int)DAT.Kunde.Elteza || DAT.A.Kundennummer == (int)DAT.Kunde.Elteza2)
						{// B-Achse ist eine Linearachse
							cycle_tim = (int)Math.Max(1.0, cycle_tim * DAT.A.StepFaktorAB);
							temp_var = (float)Math.Max(0.01, temp_var / DAT.A.AchsFaktorB_100);
						}
						else if (DAT.A.BAxisMode == 0)
						{
							cycle_tim = (int)Math.Max(1.0, cycle_tim / DAT.A.AchsFaktorB_100);
							temp_var = (float)Math.Max(0.01, temp_var / DAT.A.AchsFaktorB_100);
						}
						else
						{
							cycle_tim = (int)Math.Max(1.0, cycle_tim * DAT.A.StepFaktorAB);
							temp_var = (float)Math.Max(0.01, temp_var / DAT.A.AchsFaktorB_100);
						}
						break;
				}
				// Both the int and the float speed are capped at MaxFreq / 10 before the ramp
				// decision.
				cycle_tim = (int)Math.Min(cycle_tim , DAT.A.MaxFreq / 10);
				temp_var = Math.Min(temp_var , DAT.A.MaxFreq / 10);

				// At or below the ramp start speed (KosyRampeStart * StepFaktor), start and end
				// speed are equal. With ControlProps bit 6 set, only the master timer value is
				// computed from temp_var, and SlowOffset 128 is set and added to the command code
				// later. Otherwise CalcSpeedWerte runs with equal start and end values, then
				// CalcTimerwert recomputes msbeschl from cycle_tim.
				if (cycle_tim <= DAT.A.KosyRampeStart * DAT.A.StepFaktor)
				{
					if ((DAT.COMD.ControlProps & (1 << 6)) == (1 << 6))
					{
						// Timerwert in HG-COMD mit New_ONE = 1.5/speed im mm-Bereich 
						CalcStartStopMasterTimerwertCursorSng(temp_var, out msbeschl); 
						DAT.A.SlowOffset = 128;
					}
					else
					{
						sstart = cycle_tim * 10;
						sdep = cycle_tim * 10;

						CalcSpeedWerte(ref sstart, ref sdep, add_this, out msstep, out msdis, out msdir, out msbeschl);

						myOutCOM.CalcTimerwert(cycle_tim, ref msbeschl);
					}

				}
				else 
				{
					// Faster moves ramp from the ramp start speed up to cycle_tim, both scaled by
					// 10 for CalcSpeedWerte. That call receives sdep by ref. cycle_tim is read
					// back from it with integer division (53000 → 5300), and if it is then at or
					// below the ramp start, msbeschl is recomputed by CalcTimerwert.
					sstart = DAT.A.KosyRampeStart  * DAT.A.StepFaktor * 10;
					sdep = cycle_tim * 10;

					if (blockcode == 5 || blockcode == 6) // Linearachse A/B
						sdep = Math.Min(sdep, 53000); // Timerunterlauf bei 108k!!! Daher Grenze auf 5200 Hz

					CalcSpeedWerte(ref sstart, ref sdep, add_this, out msstep, out msdis, out msdir, out msbeschl);

					cycle_tim = sdep / 10;
					// noch einmal neu rechnen mit der vom zweiten src_cal errechnete Geschwindigkeit
					if (cycle_tim   <= DAT.A.KosyRampeStart * DAT.A.StepFaktor)
					{
		
						myOutCOM.CalcTimerwert(cycle_tim, ref msbeschl);
					}
				}
			
				// An X/Y/Z-only feed move with depth correction and a configured Z axis is handled
				// specially when Z is not requested. Z is added to the sent mask (i + 4), and the
				// code offset becomes 42 instead of 3. Example: X leading gives zweiachs 42, later
				// 126.
				if (achs == 0)
				{
					if (DAT.A.DepthCorrOk)
					{
						if (DAT.A.MitZAchse == true)
						{
							if ((Motor & 7) < 4)
							{
									zweiachs = zweiachs + 42;
									i = i + 4;
							}
							else
							{
							// A Z-only positive move starting above TempPosRefZ + PosRefZ is not
							// sent as a line block. Instead five bytes (68, cycle_tim capped at
							// the ramp start, 0, 3, 3) are spooled, each only if the previous one
							// succeeded. The method then ends after the coordinate emulation and
							// brake release.
							if ((Motor & 7) == 4)
								{
									if (verz_z == 0)
									{
										if (DAT.A.SpoolPosIstZ > DAT.A.TempPosRefZ + DAT.A.PosRefZ)
										{
										cycle_tim = Math.Min(cycle_tim, DAT.A.KosyRampeStart * DAT.A.StepFaktor);
										myOutCOM.SpoolByte(68, ref ErrorCode);
										if (ErrorCode == 0)
										{
											myOutCOM.SpoolByte(cycle_tim, ref ErrorCode);
											if (ErrorCode == 0)
											{
												myOutCOM.SpoolByte(0, ref ErrorCode);
												if (ErrorCode == 0)
												{
													myOutCOM.SpoolByte(3, ref ErrorCode);
													if (ErrorCode == 0)
													{
														myOutCOM.SpoolByte(3, ref ErrorCode);
													}
												}
											}
										}
										EmulReceiveKoordinaten();
										SpoolSetzeBremsen(mstep, false, out TempErrorCodeR);
										if (ErrorCode == 0)
											ErrorCode = TempErrorCodeR;
										return;
										}
										// Z-only moves that start at or below the reference
										// height, or that go negative, are spooled as a normal
										// block with offset 3.
										zweiachs = zweiachs + 3;
									}
									else
									{
										zweiachs = zweiachs + 3;
									}
								}
								else
								{
									zweiachs = zweiachs + 3;
								}
							}

						}
						else
						{
							zweiachs = zweiachs + 3;
						}
					}
					else
					{
						zweiachs = zweiachs + 3;
					}
					// ready is the first byte sent: 33 for achs 0, 65 for achs 1..4, 67 for achs
					// 5..9 and 35 for achs 10. zweiachs gets +3, +4 or +5 for the same groups.
					ready = 33;
				}
				else
				{
					if (achs > 0 && achs < 5)
					{
						zweiachs = zweiachs + 4;
						ready = 65;
					}
					else if (achs > 4 && achs < 10)
					{
						zweiachs = zweiachs + 5;
						ready = 67;
					}
					else
					{
						zweiachs = zweiachs + 5;
						ready = 35;
					}
				}
			}
			else
			{
				// SpeedFlag 0 means a rapid move. The speed starts from the VG00 limit for the
				// number of moving axes and is scaled by BremsFaktor with integer division (150 *
				// 80 / 100 = 120). Unlike feed moves, it is not projected with tmax / new_one.
				NumAchsen = GetNumAxis(i & 239);
				switch (NumAchsen)
				{
				// Anzahl angesteuerte Motore --> Max-Geschwindigkeit bestimmt
				case 1:
					cycle_tim = Math.Max(1, DAT.A.VG00Max1Achs);
					break;
				case 2:
					cycle_tim = Math.Max(1, DAT.A.VG00Max2Achs);
					break;
				case 3:
					cycle_tim = Math.Max(1, DAT.A.VG00Max3Achs);
					break;
				default:
					cycle_tim = Math.Max(1, DAT.A.VG00Max4Achs);
					break;
				}
				cycle_tim = cycle_tim * DAT.A.BremsFaktor / 100;
				temp_var1 = cycle_tim;

				// The same per-axis brake limits as for feed moves apply, but only cycle_tim is
				// carried forward.
				if ((i & 4) != 0)
				{
					temp_var3 = (int)Math.Max(1d, temptim_z * 100d / tmax);
					if (temp_var3 > DAT.A.BremsZFaktor)
						temp_var1 = Math.Min(temp_var1, Math.Max(1, cycle_tim * DAT.A.BremsZFaktor / temp_var3));
				}
				if ((i & 8) != 0)
				{
					temp_var3 = (int)Math.Max(1d, temptim_u * 100d / tmax);
					if (temp_var3 > DAT.A.BremsUFaktor)
						temp_var1 = Math.Min(temp_var1, Math.Max(1, cycle_tim * DAT.A.BremsUFaktor / temp_var3));
				}
				if ((i & 1) != 0)
				{
					temp_var3 = (int)Math.Max(1d, temptim_x * 100d / tmax);
					if (temp_var3 > DAT.A.BremsXFaktor)
						temp_var1 = Math.Min(temp_var1, Math.Max(1, cycle_tim * DAT.A.BremsXFaktor / temp_var3));
				}
				if ((i & 2) != 0)
				{
					temp_var3 = (int)Math.Max(1d, temptim_y * 100d / tmax);
					if (temp_var3 > DAT.A.BremsYFaktor)
						temp_var1 = Math.Min(temp_var1, Math.Max(1, cycle_tim * DAT.A.BremsYFaktor / temp_var3));
				}
				if ((i & 64) != 0)
				{
					temp_var3 = (int)Math.Max(1d, temptim_b * 100d / tmax);
					if (temp_var3 > DAT.A.BremsBFaktor)
						temp_var1 = Math.Min(temp_var1, Math.Max(1, cycle_tim * DAT.A.BremsBFaktor / temp_var3));
				}
				if ((i & 128) != 0)
				{
					temp_var3 = (int)Math.Max(1d, temptim_a * 100d / tmax);
					if (temp_var3 > DAT.A.BremsAFaktor)
						temp_var1 = Math.Min(temp_var1, Math.Max(1, cycle_tim * DAT.A.BremsAFaktor / temp_var3));
				}
				if ((i & 32) != 0)
				{
					temp_var3 = (int)Math.Max(1d, temptim_c * 100d / tmax);
					if (temp_var3 > DAT.A.BremsCFaktor)
					{
						temp_var1 = Math.Min(temp_var1, Math.Max(1, cycle_tim * DAT.A.BremsCFaktor / temp_var3));
						temp_var2 = (float)Math.Min(temp_var2, Math.Max(0.01, temp_var * DAT.A.BremsCFaktor / temp_var3));
					}
				}
				cycle_tim = temp_var1;
				// The same conversion into the lead axis's units as for feed moves.
				switch (blockcode)
				{
					case 0:
						cycle_tim = (int)Math.Max(1.0, cycle_tim / DAT.A.AchsFaktorX_100);
						break;
					case 1:
						cycle_tim = (int)Math.Max(1.0, cycle_tim / DAT.A.AchsFaktorY_100);
						break;
					case 2:
						cycle_tim = (int)Math.Max(1.0, cycle_tim / DAT.A.AchsFaktorZ_100);
						break;
					case 3:
						cycle_tim = Math.Max(1, cycle_tim * DAT.A.StepFaktor);
						break;
					case 4:
						break;

					case 61:	// B-Achse
						if (DAT.A.BAxisMode == 0)
							cycle_tim = (int)Math.Max(1.0, cycle_tim / DAT.A.AchsFaktorB_100);
						else if (DAT.A.Kundennummer == (int)DAT.Kunde.Elteza || DAT.A.Kundennummer == (int)DAT.Kunde.Elteza2)
							cycle_tim = (int)Math.Max(1.0, cycle_tim / DAT.A.AchsFaktorB_100);
						break;
					case 51:	// A-Achse
						if (DAT.A.AAxisMode == 0)
							cycle_tim = (int)Math.Max(1.0, cycle_tim / DAT.A.AchsFaktorA_100);
						else if (DAT.A.Kundennummer == (int)DAT.Kunde.Elteza || DAT.A.Kundennummer == (int)DAT.Kunde.Elteza2)
							cycle_tim = (int)Math.Max(1.0, cycle_tim / DAT.A.AchsFaktorA_100);
						break;
					case 5:		// A-Achse
						if (DAT.A.Kundennummer == (int)DAT.Kunde.Elteza || DAT.A.Kundennummer == (int)DAT.Kunde.Elteza2)
						{
							// A-Achse ist mm-Achse
							cycle_tim = (int)Math.Max(1.0, cycle_tim * DAT.A.StepFaktorAB);
							temp_var = (float)Math.Max(0.01, temp_var * DAT.A.StepFaktorAB);
						}
						else if (DAT.A.AAxisMode == 0)
						{
							cycle_tim = (int)Math.Max(1.0, cycle_tim / DAT.A.AchsFaktorA_100);
							temp_var = (float)Math.Max(0.01, temp_var / DAT.A.AchsFaktorA_100);
						}
						else
						{
							cycle_tim = (int)Math.Max(1.0, cycle_tim * DAT.A.StepFaktorAB);
							temp_var = (float)Math.Max(0.01, temp_var * DAT.A.StepFaktorAB);
						}
						break;
					case 6:		// B-Achse
						if (DAT.A.Kundennummer == (int)DAT.Kunde.Elteza || DAT.A.Kundennummer == (int)DAT.Kunde.Elteza2)
						{
							// B-Achse ist mm-Achse
							cycle_tim = (int)Math.Max(1.0, cycle_tim * DAT.A.StepFaktorAB);
							temp_var = (float)Math.Max(0.01, temp_var * DAT.A.StepFaktorAB);
						}
						else if (DAT.A.BAxisMode == 0)
						{
							cycle_tim = (int)Math.Max(1.0, cycle_tim / DAT.A.AchsFaktorB_100);
							temp_var = (float)Math.Max(0.01, temp_var / DAT.A.AchsFaktorB_100);
						}
						else
						{
							cycle_tim = (int)Math.Max(1.0, cycle_tim * DAT.A.StepFaktorAB);
							temp_var = (float)Math.Max(0.01, temp_var * DAT.A.StepFaktorAB);
						}
						break;
				}
				cycle_tim = (int)Math.Min(cycle_tim , DAT.A.MaxFreq / 10);

				// The same ramp choice as for feed moves, but always through CalcSpeedWerte and
				// CalcTimerwert. SlowOffset stays 0 on this path.
				if (cycle_tim <= DAT.A.KosyRampeStart * DAT.A.StepFaktor)
				{
					sstart = cycle_tim * 10;
					sdep = cycle_tim * 10;
					CalcSpeedWerte(ref sstart, ref sdep, add_this, out msstep, out msdis, out msdir, out msbeschl);
				
					myOutCOM.CalcTimerwert(cycle_tim, ref msbeschl);
				}
				else
				{
					sstart = DAT.A.KosyRampeStart * DAT.A.StepFaktor * 10;
					sdep = cycle_tim * 10;
					if (blockcode == 5 || blockcode == 6) // Linearachse A/B
						sdep = Math.Min(sdep, 53000);
					CalcSpeedWerte(ref sstart, ref sdep, add_this, out msstep, out msdis, out msdir, out msbeschl);
				

					cycle_tim = sdep / 10;
					if (cycle_tim <= DAT.A.KosyRampeStart * DAT.A.StepFaktor)
					{
						myOutCOM.CalcTimerwert(cycle_tim, ref msbeschl);		// neueste Werte rechnen
					}
				}
				// ready and the zweiachs offset follow the same groups as above. Depth correction
				// is never applied to rapid moves.
				if (achs == 0)
				{
					zweiachs = zweiachs + 3;
					ready = 33;
				}
				else if (achs > 0 && achs < 5)
				{
					zweiachs = zweiachs + 4;
					ready = 65;
				}
				else if (achs > 4 && achs < 10)
				{
					zweiachs = zweiachs + 5;
					ready = 67;
				}
				else
				{
					zweiachs = zweiachs + 5;
					ready = 35;
				}
			}

			// Bit 16 goes into the sent mask whenever a Z axis is configured. It was hidden with
			// 239 only for the case selection.
			if (DAT.A.MitZAchse)
				i = i | 16;
			// The command code is three times zweiachs plus SlowOffset. Examples: X leading an X/Y
			// move gives (0 + 3) * 3 = 9; with U in the move it gives (0 + 28 + 4) * 3 = 96; the
			// master-timer path adds another 128.
			zweiachs = 3 * zweiachs;
			// The reported path speed is computed in three steps. cycle_tim times the lead axis's
			// AchsFaktor (C divided by 100) gives the lead speed; tmax divided by it gives the
			// time; new_one over that time gives the path speed. Example: tmax 400, new_one 500,
			// cycle_tim 100 and AchsFaktorY 0.01 give 1.0, 400 and 1.25.
			switch (blockcode)
			{
			case 0:
				MaxGeschw_IFB = cycle_tim * DAT.A.AchsFaktorX;
				break;
			case 1:
				MaxGeschw_IFB = cycle_tim * DAT.A.AchsFaktorY;
				break;
			case 2:
				MaxGeschw_IFB = cycle_tim * DAT.A.AchsFaktorZ;
				break;
			case 3:
				MaxGeschw_IFB = cycle_tim * DAT.A.AchsFaktorU;
				break;
			case 4:
				MaxGeschw_IFB = cycle_tim * DAT.A.AchsFaktorC / 100d;
				break;
			case 6:
				MaxGeschw_IFB = cycle_tim * DAT.A.AchsFaktorB;
				break;
			case 5:
				MaxGeschw_IFB = cycle_tim * DAT.A.AchsFaktorA;
				break;
			}
			TemporaerZeitMotorWifb = tmax / MaxGeschw_IFB;
			RealGeschw = new_one / TemporaerZeitMotorWifb;
			// The path speed becomes RealLowSpeed and notification 8 is raised again, now with the
			// speed actually planned.
			DAT.A.RealLowSpeed = RealGeschw;
			OnMoveKosy_ValueChanged(8);
			zweiachs = zweiachs + DAT.A.SlowOffset;

			// Each field is sent only while all previous ones succeeded. Order: ready, zweiachs
			// and mask i as bytes; msstep, msdis, msdir and msbeschl; steuerbyte; the lead count;
			// counts x and y. z follows for achs 1 and up, u for achs 5 and up, and bb and aa only
			// for achs 10.
			if (ErrorCode == 0)
			{
				myOutCOM.SpoolByte(ready, ref ErrorCode);
				if (ErrorCode == 0)
				{
					myOutCOM.SpoolByte(zweiachs, ref ErrorCode);
					if (ErrorCode == 0)
					{
						// The mask sent is i after axes with zero distance were removed, with Z
						// possibly added by depth correction and bit 16 possibly set.
						myOutCOM.SpoolByte(i, ref ErrorCode);
						if (ErrorCode == 0)
						{
							myOutCOM.SpoolLong(msstep, ref ErrorCode);
							if (ErrorCode == 0)
							{
								myOutCOM.SpoolInt(msdis, ref ErrorCode);
								if (ErrorCode == 0)
								{
									myOutCOM.SpoolInt(msdir, ref ErrorCode);
									if (ErrorCode == 0)
									{
										myOutCOM.SpoolLongInt(msbeschl, ref ErrorCode);
										if (ErrorCode == 0)
										{
											myOutCOM.SpoolByte(steuerbyte, ref ErrorCode);
											if (ErrorCode == 0)
											{
												myOutCOM.SpoolLong(add_this, ref ErrorCode);
												if (ErrorCode == 0)
												{
													myOutCOM.SpoolLong(x, ref ErrorCode);
													if (ErrorCode == 0)
													{
														myOutCOM.SpoolLong(y, ref ErrorCode);
														if (achs > 0)
														{
															if (ErrorCode == 0)
															{
																myOutCOM.SpoolLong(z, ref ErrorCode);
																if (achs >= 5)
																{
																	if (ErrorCode == 0)
																	{
																		myOutCOM.SpoolLong(u, ref ErrorCode);
																		if (achs >= 10)
																		{
																			if (ErrorCode == 0)
																			{
																				myOutCOM.SpoolLong(bb, ref ErrorCode);
																				if (ErrorCode == 0)
																				{
																					myOutCOM.SpoolLong(aa, ref ErrorCode);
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
					}
				}
			}
			// Runs whatever the outcome of the send above, and the brakes are released right
			// after.
			EmulReceiveKoordinaten();
			// mit L-Befehl Bremse oder Klemmung off
			SpoolSetzeBremsen(mstep, false, out TempErrorCodeR);
			if (ErrorCode == 0)	// wenn Spool fehlerhaft, sollte nicht noch Fehler überschrieben werden 18.09.07
				ErrorCode = TempErrorCodeR;
		}

	}
}
