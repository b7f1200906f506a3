/*
 * Plans one straight-line move of up to five axes (X, Y, Z, U, C) and sends it to the KOSY
 * controller over the myOutCOM link. Target positions in DAT.A are turned into step counts and
 * checked against each axis' travel range. Servos of axes that will move are switched on, and axes
 * already in place are dropped. The axis with the most steps becomes the leading axis, and its
 * speed comes from LowSpeed or the VG00 limits, reduced by per-axis brake factors. CalcSpeedWerte
 * builds the ramp values; then a command byte, a wait for code 22, the parameter block,
 * WaitCode(6) and HandleStep follow in that order.
 */
using System;
using System.Windows.Forms;
#pragma warning disable 108,109
namespace KOSY_MOVE
{
	/// <summary>
	/// KOSY-Bewegungen.
	/// </summary>
	public partial class Move_Kosy
	{
		/// <summary>
		/// MotorSave selects axes by bit (1 X, 2 Y, 4 Z, 8 U, 32 C). A non-zero MassArt adds the
		/// X..C values to the actual positions; zero measures them from the reference. A non-zero
		/// SpeedFlag takes the speed from DAT.A.LowSpeed; zero takes it from the VG00 limits.
		/// ErrorCode is 0 on success, and it is also 0 when every selected axis already stands at
		/// its target and nothing is sent.
		/// </summary>
		public void UCGerade_IF5(int MotorSave,int MassArt,int SpeedFlag,double XSave,double YSave,
			double ZSave,double USave,double CSave,out int ErrorCode)
		{
			double StartV=0;
			int Zwischen=0;
			int Timerwert=0;
			double adiffx1=0;
			// Faktor holds the step count of the leading axis. NebenSteps1..4 hold the other axes'
			// counts in the order X, Y, Z, U, C, with the leader left out.
			int Faktor=0;
			int NebenSteps1=0,NebenSteps2=0,NebenSteps3=0,NebenSteps4=0;
			// Each Differenz flag is 1 when its axis moves toward fewer steps and 0 otherwise.
			// They feed SpielAusgleich and the direction byte.
			int DifferenzX=0,DifferenzY=0,DifferenzZ=0,DifferenzU=0,DifferenzC=0;
			int Bremse1=0;
			double Bremse2=0;
			int SpeedCount=0;
			int SpeedVorgabe=0;
			int Richtung=0;
			int Command=0;
			// WinkBahn1 groups the axis set: 0 for X/Y/Z only, 1 to 4 for sets with U but no C,
			// and 5 to 9 for sets with C. Later it is only compared against 0, the range 1..4 and
			// 5 or more, which decide the command byte and how many NebenSteps values are sent.
			int WinkBahn1=0,WinkBahn2=0,WinkBahn3=0,WinkBahn4=0,WinkBahn5=0;
			// KosyIndexTyp2, KosyIndexTyp3 and StartV7seg stay 0 unless CalcSpeedWerte fills them,
			// and they are sent as they are.
			int KosyIndexTyp2=0,KosyIndexTyp3=0,KosyIndexTyp1=0,KosyStartV=0;
			int StartV7seg=0;
			int FreqVAlgo=0;
			int index=0,Command2=0;
			// Absolute step counts copied as double, so the speed ratios below are computed in
			// floating point.
			double DiffMerk0X=0,DiffMerk0Y=0,DiffMerk0Z=0,DiffMerk0U=0,DiffMerk0C=0;
			double FreqV=0;
			double VSpeed=0;
			
			ErrorCode=0;	

			// With axis brakes configured, the separate routine performs the whole move and none
			// of the steps below run.
			if (DAT.A.AchsBremsenFlag>0)
			{
				UCGerade_IF5_mitBremse(MotorSave,MassArt,SpeedFlag,XSave,YSave,ZSave,USave,
					CSave,out ErrorCode);
				return;
			}

			// die Zaehl-Variablen fuer KOSY-Software

			KosyIndexTyp2=0;
			// SlowOffset is cleared on each call. Only the start/stop timer variant below sets it
			// to 128, and it is added to the move code just before sending.
			DAT.A.SlowOffset=0;

			// The same event code 8 is raised again after RealLowSpeed is updated near the end.
			OnMoveKosy_ValueChanged(8);

			// A move that includes U is refused with code 18 unless bit 1 of ControlProps is set.
			// This happens before any target is computed, so PosSoll fields stay untouched.
			if ((MotorSave & 8)!=0)
			{
				if ((DAT.COMD.ControlProps & 1) == 0)
				{
					ErrorCode= 18;
					return;
				}
			} 

			Command=MotorSave;
			// Command2 keeps the requested axes before Z is masked out or idle axes are removed;
			// only the depth-correction branch reads it.
			Command2=Command;
			SpeedVorgabe=SpeedFlag;

			// Without a Z axis its bit is cleared, so Z gets no new target and its step difference
			// is set to 0 further down.
			if (!DAT.A.MitZAchse)
				Command &= 251;// 11111011       

			// Targets go into the PosSoll fields. Relative mode adds the value to PosIst; absolute
			// mode adds it to TempPosRef plus PosRef. For example, PosIstX 10 with XSave 5 gives
			// 15 relative, while TempPosRefX 1, PosRefX 2 and XSave 5 give 8 absolute. Unselected
			// axes keep their previous PosSoll.
			if (MassArt!=0)
			{
				// relativ, die absoluten Sollwerte werden zu den Istwerten dazugerechnet
				if ((Command & 1)==1)
					DAT.A.PosSollX=DAT.A.PosIstX+XSave;
			
				if ((Command & 2)==2)
					DAT.A.PosSollY=DAT.A.PosIstY+YSave;
			
				if ((Command & 4)==4)
					DAT.A.PosSollZ=DAT.A.PosIstZ+ZSave;

				if ((Command & 8)==8)
					DAT.A.PosSollU=DAT.A.PosIstU+USave;
			
				if ((Command & 32)==32)
					DAT.A.PosSollC=DAT.A.PosIstC+CSave;
			
			}
			else
			{
				// absolut
				if ((Command & 1)==1)
					DAT.A.PosSollX=DAT.A.TempPosRefX+DAT.A.PosRefX+XSave;
			
				if ((Command & 2)==2)
					DAT.A.PosSollY=DAT.A.TempPosRefY+DAT.A.PosRefY+YSave;
			
				if ((Command & 4)==4)
					DAT.A.PosSollZ=DAT.A.TempPosRefZ+DAT.A.PosRefZ+ZSave;

				if ((Command & 8)==8)
					DAT.A.PosSollU=DAT.A.TempPosRefU+DAT.A.PosRefU+USave;
			
				if ((Command & 32)==32)
					DAT.A.PosSollC=DAT.A.TempPosRefC+DAT.A.PosRefC+CSave;
			}

			if ((Command & 1)==1)
			{
				// The position is divided by the axis factor, 0.5 is added and the int cast
				// truncates toward zero. So 12.6 steps become 13 and 12.4 become 12, while values
				// between -1.5 and 0.5 all end as 0.
				DAT.A.StepsSollX=(int)((DAT.A.PosSollX/DAT.A.AchsFaktorX)+0.5);
				// The target must lie between 0 and StepsMaxX+2 steps. Outside that range bit 1 is
				// set, and the other axes are still checked, so several limit bits can collect.
				if (0<=DAT.A.StepsSollX && DAT.A.StepsSollX <= DAT.A.StepsMaxX+2)
				{
   					// StepsDiff is the signed target minus actual; DifferenzX records only its
   					// sign and StepsDiffAbs its size.
   					DAT.A.StepsDiffX=DAT.A.StepsSollX-DAT.A.StepsIstX;
 					if (DAT.A.StepsDiffX>=0) 
  						DifferenzX=0;
   					else
  						DifferenzX=1;
					
   					DAT.A.StepsDiffAbsX=Math.Abs(DAT.A.StepsDiffX);
   					// An axis already at its target is removed from Command, so it takes no part
   					// in the leading-axis choice or in the axis-count speed limits.
   					if (DAT.A.StepsDiffAbsX==0) 
  						Command &= 254; //11111110; // achse lassen
				}
				else
 					ErrorCode |= 1; // Roboter würde die Verfahrgrenze überschreiten 
			}
			else
			{
  				// Unselected axes get a difference of 0, so the comparisons and the path length
  				// below ignore them.
  				DAT.A.StepsDiffAbsX=0;
			}

			// Differenz Y-Achse
			if ((Command & 2)==2)
			{ 
				// Y follows the same rounding, range check (bit 2) and drop-if-zero rule as X.
				DAT.A.StepsSollY=(int)((DAT.A.PosSollY/DAT.A.AchsFaktorY)+0.5);
				if (0<=DAT.A.StepsSollY && DAT.A.StepsSollY <= DAT.A.StepsMaxY+2)
				{
 					DAT.A.StepsDiffY=DAT.A.StepsSollY-DAT.A.StepsIstY;
 					if (DAT.A.StepsDiffY>=0)
  						DifferenzY=0;
 					else
  						DifferenzY=1;
 					DAT.A.StepsDiffAbsY=Math.Abs(DAT.A.StepsDiffY);
 					if (DAT.A.StepsDiffAbsY==0) 
  						Command &= 253; //11111101;//achse lassen
				}
 				else
 					ErrorCode |= 2;
			}
			else
			{
  				DAT.A.StepsDiffAbsY=0;
			}

			// Differenz Z-Achse
			if ((Command & 4)==4)
			{ 
  				// Z follows the same rules, with limit bit 4.
  				DAT.A.StepsSollZ=(int)((DAT.A.PosSollZ/DAT.A.AchsFaktorZ)+0.5);
 				if (0<=DAT.A.StepsSollZ && DAT.A.StepsSollZ <= DAT.A.StepsMaxZ+2)
  				{
   					DAT.A.StepsDiffZ=DAT.A.StepsSollZ-DAT.A.StepsIstZ;
   					if (DAT.A.StepsDiffZ>=0) 
    					DifferenzZ=0;
   					else
    					DifferenzZ=1;
   					DAT.A.StepsDiffAbsZ=Math.Abs(DAT.A.StepsDiffZ);
   					if (DAT.A.StepsDiffAbsZ==0)
   						Command &= 251; //11111011;  //achse lassen
  				}
  				else
   					ErrorCode |= 4;
			}
			else
			{
  				DAT.A.StepsDiffAbsZ=0;
			}

			// Differenz U-Achse
			if ((Command & 8)==8)
			{ 
  				// U follows the same rules, with limit bit 8; a U axis that will move may also
  				// need its servo switched on.
  				DAT.A.StepsSollU=(int)((DAT.A.PosSollU/DAT.A.AchsFaktorU)+0.5);
 				if (0<=DAT.A.StepsSollU && DAT.A.StepsSollU <= DAT.A.StepsMaxU+2)
  				{
   					DAT.A.StepsDiffU=DAT.A.StepsSollU-DAT.A.StepsIstU;
   					if (DAT.A.StepsDiffU>=0) 
    					DifferenzU=0;
   					else
    					DifferenzU=1;
   					DAT.A.StepsDiffAbsU=Math.Abs(DAT.A.StepsDiffU);
   					if (DAT.A.StepsDiffAbsU==0)
   					{
   						Command &= 247; //11110111;  //achse lassen
   					}
   					else
   					{
						// Servo einschalten, wenn die Achse bewegt wird
    					switch (DAT.A.UAxisAntriebsmotor)
    					{
    						// Drive type 0 is a servo; other drive types need no switch-on step.
    						case 0:	// Servo
								// The servo is switched on only if it is recorded as off and no
								// error has been found so far. ServoAusUAchse is cleared only when
								// the switch-on reports no error, and WarteNachServoAn runs after
								// the attempt either way.
								if (DAT.A.ServoAusUAchse != 0 && ErrorCode == 0)
  								{
  									myOutCOM.UServoAnAus(1,ref ErrorCode);
   									if (ErrorCode == 0) DAT.A.ServoAusUAchse=0;
   									myOutCOM.WarteNachServoAn();
  								}
    							break;
    						default:
    							break;
    					}
   					}
   				}
  				else
   					ErrorCode |= 8;
			}
			else
			{
  				DAT.A.StepsDiffAbsU=0;
			}

										  
			// Differenz C-Achse
			if ((Command & 32)==32)
			{ 
  				// C uses Math.Floor before the cast, so negative positions round to the nearest
  				// step: -2.7 plus 0.5 is -2.2, which floors to -3.
  				DAT.A.StepsSollC=(int)Math.Floor((DAT.A.PosSollC/DAT.A.AchsFaktorC)+0.5);

				// Sonderkonfiguration: ohne Pruefung der Verfahrgrenze
  				if (DAT.A.IndexBAE==7 || DAT.A.IndexBAE==12)
  				{
   					// For configurations 7 and 12, C has no travel limit check, so any step count
   					// is accepted and bit 32 cannot be set here.
   					DAT.A.StepsDiffC=DAT.A.StepsSollC-DAT.A.StepsIstC;
   					if (DAT.A.StepsDiffC>=0) 
    					DifferenzC=0;
   					else
    					DifferenzC=1;
   					DAT.A.StepsDiffAbsC=Math.Abs(DAT.A.StepsDiffC);
   					if (DAT.A.StepsDiffAbsC==0)
   					{
   						Command &= 223; //11011111;  //achse lassen
   					}
   					else
   					{
						// Servo einschalten, wenn die Achse bewegt wird
    					if (DAT.A.CodeCAchse_ServoCAchse==0 && DAT.A.ServoCAxisActivated != 0)
    					{
    						if (DAT.A.ServoIstAus!=0 && ErrorCode == 0)
   							{
   								// The C servo is switched on when servo control is active for C
   								// and it is recorded as off. Unlike U, ServoIstAus is cleared
   								// whatever ErrorCode the call returns.
   								myOutCOM.SendServoAnAus(1,ref ErrorCode);
   								DAT.A.ServoIstAus=0;
   								myOutCOM.WarteNachServoAn();
   							}
    					}
   					}
   				}
   				else
   				{
					// In the other configurations, C may range from -1048575 steps up to
					// StepsMaxC+2; outside that range bit 32 is set.
					if ((DAT.A.StepsSollC < -1048575) || (DAT.A.StepsSollC > DAT.A.StepsMaxC+2))
						ErrorCode |= 32;
			  		else
  					{
  						DAT.A.StepsDiffC=DAT.A.StepsSollC-DAT.A.StepsIstC;
						if (DAT.A.StepsDiffC>=0) 
						{
    						DifferenzC=0;
						}
   						else
						{
    						DifferenzC=1;
						}
   						DAT.A.StepsDiffAbsC=Math.Abs(DAT.A.StepsDiffC);
						if (DAT.A.StepsDiffAbsC==0)
   						{
   							Command &= 223; //11011111;  //achse lassen
   						}
   						else
   						{
							// Servo einschalten, wenn die Achse bewegt wird
    						if (DAT.A.CodeCAchse_ServoCAchse==0 && DAT.A.ServoCAxisActivated != 0)
    						{
    							if (DAT.A.ServoIstAus!=0 && ErrorCode == 0)
   								{
   									myOutCOM.SendServoAnAus(1,ref ErrorCode);
   									DAT.A.ServoIstAus=0;
   									myOutCOM.WarteNachServoAn();
   								}
    						}
   						}
					}
   				}
			}
			else
			{
  				DAT.A.StepsDiffAbsC=0;
			}

			// A non-zero ErrorCode is mapped to a message code, and nothing is sent. Values 8 to
			// 31 get 124 added, so U alone (8) becomes 132. Values above 31 get 171 added, so C
			// alone (32) becomes 203. Values 1 to 7, from X, Y and Z only, are returned unchanged.
			if (ErrorCode!=0)
			{
				if ((ErrorCode>=8)&&(ErrorCode<=31))
					ErrorCode=ErrorCode+124;
				else
				{
					if (ErrorCode>31) // Fehlermeldung, wenn Schrittzahl Sollposition negativ oder sollpos >max , aber >2 (ne schrittbreite kann zuviel angegeben werden)
						ErrorCode=ErrorCode+171;
				}
			}

			
			else
			{
				// Every selected axis is already in place: return with ErrorCode 0 without talking
				// to the controller.
				if  (Command==0) 
					return;
	
				// die beiden Iterationsschritte sind zu speichern
				DiffMerk0X=DAT.A.StepsDiffAbsX;
				DiffMerk0Y=DAT.A.StepsDiffAbsY;
				DiffMerk0Z=DAT.A.StepsDiffAbsZ;
				DiffMerk0U=DAT.A.StepsDiffAbsU;
				DiffMerk0C=DAT.A.StepsDiffAbsC;
	
				// Abbau des Schlupfs der Achsen, also nicht das eigentliche Spiel !!
				SpielAusgleich(Command,DifferenzX,DifferenzY,DifferenzZ,out ErrorCode);

				// SpielAusgleich gets the X, Y and Z direction flags and runs before the move is
				// planned. Its error, or a raised StopFlag, ends the call before anything of the
				// move is sent.
				if (ErrorCode!=0 || DAT.A.StopFlag)
					return;

	
				// die Differenz der Steps wird dem übermittelt;
				switch (Command & 47)
				{
					// The leading axis is the one with the most steps, and ties go to the axis
					// tested first, so X=Y=100 picks X. Richtung gets its index (0 X, 1 Y, 2 Z, 3
					// U, 4 C), Faktor its count and NebenSteps the rest. In sets 1 to 7 only X, Y
					// and Z can move, so two side counts suffice.
					case 1:	// X
					case 2:	// Y
					case 3:
					case 4:	// Z
					case 5:
					case 6:
					case 7:
						WinkBahn1=0;
						if ((DAT.A.StepsDiffAbsX >= DAT.A.StepsDiffAbsY) & (DAT.A.StepsDiffAbsX >= DAT.A.StepsDiffAbsZ))
						{
							Richtung=0;
							Faktor=DAT.A.StepsDiffAbsX;
							NebenSteps1=DAT.A.StepsDiffAbsY;
							NebenSteps2=DAT.A.StepsDiffAbsZ;
						}
						else if ((DAT.A.StepsDiffAbsY >= DAT.A.StepsDiffAbsX) & (DAT.A.StepsDiffAbsY >= DAT.A.StepsDiffAbsZ))
						{
							Richtung=1;
							Faktor=DAT.A.StepsDiffAbsY; 
							NebenSteps1=DAT.A.StepsDiffAbsX;
							NebenSteps2=DAT.A.StepsDiffAbsZ;
						}
						else
						{
							Richtung=2;
							Faktor=DAT.A.StepsDiffAbsZ;
							NebenSteps1=DAT.A.StepsDiffAbsX;
							NebenSteps2=DAT.A.StepsDiffAbsY;
						}
						// fuer Timerbestimmung
						FreqVAlgo=Richtung;
						break;
					// X&U
					case 8:
					case 9:
					case 10:
					case 11:
						// Sets with U but no Z or C (8 to 11): U joins the comparison and
						// NebenSteps3 carries a third count. Z cannot move here, but its 0 count
						// still fills a side slot. After the choice, Richtung is raised by 28 for
						// every U or C set.
						WinkBahn1=1;
						if ((DAT.A.StepsDiffAbsX >= DAT.A.StepsDiffAbsY) & (DAT.A.StepsDiffAbsX >= DAT.A.StepsDiffAbsU))
						{
							Richtung=0;
							Faktor=DAT.A.StepsDiffAbsX; 
							NebenSteps1=DAT.A.StepsDiffAbsY;
							NebenSteps2=DAT.A.StepsDiffAbsZ;
							NebenSteps3=DAT.A.StepsDiffAbsU;
						}
						else if ((DAT.A.StepsDiffAbsY >= DAT.A.StepsDiffAbsX) & (DAT.A.StepsDiffAbsY >= DAT.A.StepsDiffAbsU))
						{
							Richtung=1;
							Faktor=DAT.A.StepsDiffAbsY; 
							NebenSteps1=DAT.A.StepsDiffAbsX;
							NebenSteps2=DAT.A.StepsDiffAbsZ;
							NebenSteps3=DAT.A.StepsDiffAbsU;
						}
					    else 
						{
							Richtung=3;
							Faktor=DAT.A.StepsDiffAbsU; 
							NebenSteps1=DAT.A.StepsDiffAbsX;
							NebenSteps2=DAT.A.StepsDiffAbsY;
							NebenSteps3=DAT.A.StepsDiffAbsZ;
						}
						// fuer Timerbestimmung
						FreqVAlgo=Richtung;
						// U
						Richtung+=28;
						break;
					// X&Z&U
					case 12:
					case 13:
						// Sets 12 and 13 move Z and U with or without X; Y cannot move, so it is
						// left out of the comparison.
						WinkBahn1=2;
						if ((DAT.A.StepsDiffAbsX >= DAT.A.StepsDiffAbsZ) & (DAT.A.StepsDiffAbsX >= DAT.A.StepsDiffAbsU))
						{
							Richtung=0;
							Faktor=DAT.A.StepsDiffAbsX; 
							NebenSteps1=DAT.A.StepsDiffAbsY;
							NebenSteps2=DAT.A.StepsDiffAbsZ;
							NebenSteps3=DAT.A.StepsDiffAbsU;
						}
						else if ((DAT.A.StepsDiffAbsZ >= DAT.A.StepsDiffAbsX) & (DAT.A.StepsDiffAbsZ >= DAT.A.StepsDiffAbsU))
						{
							Richtung=2;
							Faktor=DAT.A.StepsDiffAbsZ;
							NebenSteps1=DAT.A.StepsDiffAbsX;
							NebenSteps2=DAT.A.StepsDiffAbsY;
							NebenSteps3=DAT.A.StepsDiffAbsU;
						}
						else 
						{
							Richtung=3;
							Faktor=DAT.A.StepsDiffAbsU; 
							NebenSteps1=DAT.A.StepsDiffAbsX;
							NebenSteps2=DAT.A.StepsDiffAbsY;
							NebenSteps3=DAT.A.StepsDiffAbsZ;
						}
						// fuer Timerbestimmung
						FreqVAlgo=Richtung;
						// U
						Richtung+=28;
						break;
					// X&Y&U&Z
					case 14:
						// Set 14 moves Y, Z and U; X cannot move, so the choice is among Y, Z and
						// U.
						WinkBahn1=3;
						if ((DAT.A.StepsDiffAbsY >= DAT.A.StepsDiffAbsZ) & (DAT.A.StepsDiffAbsY >= DAT.A.StepsDiffAbsU))
						{
							Richtung=1;
							Faktor=DAT.A.StepsDiffAbsY;
							NebenSteps1=DAT.A.StepsDiffAbsX;
							NebenSteps2=DAT.A.StepsDiffAbsZ;
							NebenSteps3=DAT.A.StepsDiffAbsU;
						}
						else if ((DAT.A.StepsDiffAbsZ >= DAT.A.StepsDiffAbsY) & (DAT.A.StepsDiffAbsZ >= DAT.A.StepsDiffAbsU))
						{
							Richtung=2;
							Faktor=DAT.A.StepsDiffAbsZ;
							NebenSteps1=DAT.A.StepsDiffAbsX;
							NebenSteps2=DAT.A.StepsDiffAbsY;
							NebenSteps3=DAT.A.StepsDiffAbsU;
						}
						else
						{
							Richtung=3;
							Faktor=DAT.A.StepsDiffAbsU; 
							NebenSteps1=DAT.A.StepsDiffAbsX;
							NebenSteps2=DAT.A.StepsDiffAbsY;
							NebenSteps3=DAT.A.StepsDiffAbsZ;
						}
						// fuer Timerbestimmung
						FreqVAlgo=Richtung;
						// U
						Richtung+=28;
						break;
					// X&Y&Z&U  
					case 15:
						// Set 15 moves all four of X, Y, Z and U, and each is compared.
						WinkBahn1=4;
						if ((DAT.A.StepsDiffAbsX >= DAT.A.StepsDiffAbsY) & (DAT.A.StepsDiffAbsX >= DAT.A.StepsDiffAbsZ) & (DAT.A.StepsDiffAbsX >= DAT.A.StepsDiffAbsU))
						{
							Richtung=0;
							Faktor=DAT.A.StepsDiffAbsX; 
							NebenSteps1=DAT.A.StepsDiffAbsY;
							NebenSteps2=DAT.A.StepsDiffAbsZ;
							NebenSteps3=DAT.A.StepsDiffAbsU;
						}
						else if ((DAT.A.StepsDiffAbsY >= DAT.A.StepsDiffAbsX) & (DAT.A.StepsDiffAbsY >= DAT.A.StepsDiffAbsZ) & (DAT.A.StepsDiffAbsY >= DAT.A.StepsDiffAbsU))
						{
							Richtung=1;
							Faktor=DAT.A.StepsDiffAbsY; 
							NebenSteps1=DAT.A.StepsDiffAbsX;
							NebenSteps2=DAT.A.StepsDiffAbsZ;
							NebenSteps3=DAT.A.StepsDiffAbsU;
						}
						else if ((DAT.A.StepsDiffAbsZ >= DAT.A.StepsDiffAbsX) & (DAT.A.StepsDiffAbsZ >= DAT.A.StepsDiffAbsY) & (DAT.A.StepsDiffAbsZ >= DAT.A.StepsDiffAbsU))
						{
							Richtung=2;
							Faktor=DAT.A.StepsDiffAbsZ;
							NebenSteps1=DAT.A.StepsDiffAbsX;
							NebenSteps2=DAT.A.StepsDiffAbsY;
							NebenSteps3=DAT.A.StepsDiffAbsU;
						}
						else
						{
							Richtung=3;
							Faktor=DAT.A.StepsDiffAbsU; 
							NebenSteps1=DAT.A.StepsDiffAbsX;
							NebenSteps2=DAT.A.StepsDiffAbsY;
							NebenSteps3=DAT.A.StepsDiffAbsZ;
						}
						// fuer Timerbestimmung
						FreqVAlgo=Richtung;
						// U
						Richtung+=28;
						break;
				
					// X&C
					case 32:
					case 33:
					case 34:
					case 35:
						// Sets 32 to 35 move C with optional X and Y. C may lead with index 4, and
						// NebenSteps4 carries a fourth count.
						WinkBahn1=5;
						if ((DAT.A.StepsDiffAbsX >= DAT.A.StepsDiffAbsY) & (DAT.A.StepsDiffAbsX >= DAT.A.StepsDiffAbsC))
						{
							Richtung=0;
							Faktor=DAT.A.StepsDiffAbsX; 
							NebenSteps1=DAT.A.StepsDiffAbsY;
							NebenSteps2=DAT.A.StepsDiffAbsZ;
							NebenSteps3=DAT.A.StepsDiffAbsU;
							NebenSteps4=DAT.A.StepsDiffAbsC;
						}
						else if ((DAT.A.StepsDiffAbsY >= DAT.A.StepsDiffAbsX) & (DAT.A.StepsDiffAbsY >= DAT.A.StepsDiffAbsC))
						{
							Richtung=1;
							Faktor=DAT.A.StepsDiffAbsY; 
							NebenSteps1=DAT.A.StepsDiffAbsX;
							NebenSteps2=DAT.A.StepsDiffAbsZ;
							NebenSteps3=DAT.A.StepsDiffAbsU;
							NebenSteps4=DAT.A.StepsDiffAbsC;
						}
						else
						{
							Richtung=4;
							Faktor=DAT.A.StepsDiffAbsC; 
							NebenSteps1=DAT.A.StepsDiffAbsX;
							NebenSteps2=DAT.A.StepsDiffAbsY;
							NebenSteps3=DAT.A.StepsDiffAbsZ;
							NebenSteps4=DAT.A.StepsDiffAbsU;
						}
						// fuer Timerbestimmung
						FreqVAlgo=Richtung;
						// C
						Richtung+=28;
						break;
					// X&Z&C
					case 36:
					case 37:
						// Sets 36 and 37 move Z and C with or without X; Y cannot move and is not
						// compared.
						WinkBahn1=6;
						if ((DAT.A.StepsDiffAbsX >= DAT.A.StepsDiffAbsZ) & (DAT.A.StepsDiffAbsX >= DAT.A.StepsDiffAbsC))
						{
							Richtung=0;
							Faktor=DAT.A.StepsDiffAbsX; 
							NebenSteps1=DAT.A.StepsDiffAbsY;
							NebenSteps2=DAT.A.StepsDiffAbsZ;
							NebenSteps3=DAT.A.StepsDiffAbsU;
							NebenSteps4=DAT.A.StepsDiffAbsC;
						}
						else if ((DAT.A.StepsDiffAbsZ >= DAT.A.StepsDiffAbsX) & (DAT.A.StepsDiffAbsZ >= DAT.A.StepsDiffAbsC))
						{
							Richtung=2;
							Faktor=DAT.A.StepsDiffAbsZ; 
							NebenSteps1=DAT.A.StepsDiffAbsX;
							NebenSteps2=DAT.A.StepsDiffAbsY;
							NebenSteps3=DAT.A.StepsDiffAbsU;
							NebenSteps4=DAT.A.StepsDiffAbsC;
						}
						else 
						{
							Richtung=4;
							Faktor=DAT.A.StepsDiffAbsC; 
							NebenSteps1=DAT.A.StepsDiffAbsX;
							NebenSteps2=DAT.A.StepsDiffAbsY;
							NebenSteps3=DAT.A.StepsDiffAbsZ;
							NebenSteps4=DAT.A.StepsDiffAbsU;
						}
						// fuer Timerbestimmung
						FreqVAlgo=Richtung;
						// C
						Richtung+=28;
						break;
					// X&Z&C&Y	
					case 38:
					case 39:
						// Sets 38 and 39 move Y, Z and C with or without X.
						WinkBahn1=7;
						if ((DAT.A.StepsDiffAbsX >= DAT.A.StepsDiffAbsY) & (DAT.A.StepsDiffAbsX >= DAT.A.StepsDiffAbsZ) & (DAT.A.StepsDiffAbsX >= DAT.A.StepsDiffAbsC))
						{
							Richtung=0;
							Faktor=DAT.A.StepsDiffAbsX; 
							NebenSteps1=DAT.A.StepsDiffAbsY;
							NebenSteps2=DAT.A.StepsDiffAbsZ;
							NebenSteps3=DAT.A.StepsDiffAbsU;
							NebenSteps4=DAT.A.StepsDiffAbsC;
						}
						else if ((DAT.A.StepsDiffAbsY >= DAT.A.StepsDiffAbsX) & (DAT.A.StepsDiffAbsY >= DAT.A.StepsDiffAbsZ) & (DAT.A.StepsDiffAbsY >= DAT.A.StepsDiffAbsC))
						{
							Richtung=1;
							Faktor=DAT.A.StepsDiffAbsY; 
							NebenSteps1=DAT.A.StepsDiffAbsX;
							NebenSteps2=DAT.A.StepsDiffAbsZ;
							NebenSteps3=DAT.A.StepsDiffAbsU;
							NebenSteps4=DAT.A.StepsDiffAbsC;
						}
						else if ((DAT.A.StepsDiffAbsZ >= DAT.A.StepsDiffAbsX) & (DAT.A.StepsDiffAbsZ >= DAT.A.StepsDiffAbsY) & (DAT.A.StepsDiffAbsZ >= DAT.A.StepsDiffAbsC))
						{
							Richtung=2;
							Faktor=DAT.A.StepsDiffAbsZ; 
							NebenSteps1=DAT.A.StepsDiffAbsX;
							NebenSteps2=DAT.A.StepsDiffAbsY;
							NebenSteps3=DAT.A.StepsDiffAbsU;
							NebenSteps4=DAT.A.StepsDiffAbsC;
						}
						else
						{
							Richtung=4;
							Faktor=DAT.A.StepsDiffAbsC; 
							NebenSteps1=DAT.A.StepsDiffAbsX;
							NebenSteps2=DAT.A.StepsDiffAbsY;
							NebenSteps3=DAT.A.StepsDiffAbsZ;
							NebenSteps4=DAT.A.StepsDiffAbsU;
						}
						// fuer Timerbestimmung
						FreqVAlgo=Richtung;
						// C
						Richtung+=28;
						break;	
					// X&Y&C&U		
					case 40:
					case 41:
					case 42:
					case 43:
						// Sets 40 to 43 move U and C with optional X and Y. They share WinkBahn1 7
						// with sets 38 and 39, which is harmless because only its range is checked
						// later.
						WinkBahn1=7;
						if ((DAT.A.StepsDiffAbsX >= DAT.A.StepsDiffAbsY) & (DAT.A.StepsDiffAbsX >= DAT.A.StepsDiffAbsU) & (DAT.A.StepsDiffAbsX >= DAT.A.StepsDiffAbsC))
						{
							Richtung=0;
							Faktor=DAT.A.StepsDiffAbsX; 
							NebenSteps1=DAT.A.StepsDiffAbsY;
							NebenSteps2=DAT.A.StepsDiffAbsZ;
							NebenSteps3=DAT.A.StepsDiffAbsU;
							NebenSteps4=DAT.A.StepsDiffAbsC;
						}
						else if ((DAT.A.StepsDiffAbsY >= DAT.A.StepsDiffAbsX) & (DAT.A.StepsDiffAbsY >= DAT.A.StepsDiffAbsU) & (DAT.A.StepsDiffAbsY >= DAT.A.StepsDiffAbsC))
						{
							Richtung=1;
							Faktor=DAT.A.StepsDiffAbsY; 
							NebenSteps1=DAT.A.StepsDiffAbsX;
							NebenSteps2=DAT.A.StepsDiffAbsZ;
							NebenSteps3=DAT.A.StepsDiffAbsU;
							NebenSteps4=DAT.A.StepsDiffAbsC;
						}
						else if ((DAT.A.StepsDiffAbsU >= DAT.A.StepsDiffAbsX) & (DAT.A.StepsDiffAbsU >= DAT.A.StepsDiffAbsY) & (DAT.A.StepsDiffAbsU >= DAT.A.StepsDiffAbsC))
						{
							Richtung=3;
							Faktor=DAT.A.StepsDiffAbsU; 
							NebenSteps1=DAT.A.StepsDiffAbsX;
							NebenSteps2=DAT.A.StepsDiffAbsY;
							NebenSteps3=DAT.A.StepsDiffAbsZ;
							NebenSteps4=DAT.A.StepsDiffAbsC;
						}
						else
						{
							Richtung=4;
							Faktor=DAT.A.StepsDiffAbsC; 
							NebenSteps1=DAT.A.StepsDiffAbsX;
							NebenSteps2=DAT.A.StepsDiffAbsY;
							NebenSteps3=DAT.A.StepsDiffAbsZ;
							NebenSteps4=DAT.A.StepsDiffAbsU;
						}
						// fuer Timerbestimmung
						FreqVAlgo=Richtung;
						// C
						Richtung+=28;
						break;	
					// X&Z&U&C	
					case 44:
					case 45:
						// Sets 44 and 45 move Z, U and C with or without X; Y is not compared.
						WinkBahn1=8;
						if ((DAT.A.StepsDiffAbsX >= DAT.A.StepsDiffAbsZ) & (DAT.A.StepsDiffAbsX >= DAT.A.StepsDiffAbsU) & (DAT.A.StepsDiffAbsX >= DAT.A.StepsDiffAbsC))
						{
							Richtung=0;
							Faktor=DAT.A.StepsDiffAbsX; 
							NebenSteps1=DAT.A.StepsDiffAbsY;
							NebenSteps2=DAT.A.StepsDiffAbsZ;
							NebenSteps3=DAT.A.StepsDiffAbsU;
							NebenSteps4=DAT.A.StepsDiffAbsC;
						}
						else if ((DAT.A.StepsDiffAbsZ >= DAT.A.StepsDiffAbsX) & (DAT.A.StepsDiffAbsZ >= DAT.A.StepsDiffAbsU) & (DAT.A.StepsDiffAbsZ >= DAT.A.StepsDiffAbsC))
						{
							Richtung=2;
							Faktor=DAT.A.StepsDiffAbsZ; 
							NebenSteps1=DAT.A.StepsDiffAbsX;
							NebenSteps2=DAT.A.StepsDiffAbsY;
							NebenSteps3=DAT.A.StepsDiffAbsU;
							NebenSteps4=DAT.A.StepsDiffAbsC;
						}
						else if ((DAT.A.StepsDiffAbsU >= DAT.A.StepsDiffAbsX) & (DAT.A.StepsDiffAbsU >= DAT.A.StepsDiffAbsZ) & (DAT.A.StepsDiffAbsU >= DAT.A.StepsDiffAbsC))
						{
							Richtung=3;
							Faktor=DAT.A.StepsDiffAbsU; 
							NebenSteps1=DAT.A.StepsDiffAbsX;
							NebenSteps2=DAT.A.StepsDiffAbsY;
							NebenSteps3=DAT.A.StepsDiffAbsZ;
							NebenSteps4=DAT.A.StepsDiffAbsC;
						}
						else
						{
							Richtung=4;
							Faktor=DAT.A.StepsDiffAbsC; 
							NebenSteps1=DAT.A.StepsDiffAbsX;
							NebenSteps2=DAT.A.StepsDiffAbsY;
							NebenSteps3=DAT.A.StepsDiffAbsZ;
							NebenSteps4=DAT.A.StepsDiffAbsU;
						}
						// fuer Timerbestimmung
						FreqVAlgo=Richtung;
						// C
						Richtung+=28;
						break;	
					// Y&Z&U&C
					case 46:
						WinkBahn1=9;
						if ((DAT.A.StepsDiffAbsY >= DAT.A.StepsDiffAbsZ) & (DAT.A.StepsDiffAbsY >= DAT.A.StepsDiffAbsU) & (DAT.A.StepsDiffAbsY >= DAT.A.StepsDiffAbsC))
						{
							Richtung=1;
							Faktor=DAT.A.StepsDiffAbsY; 
							NebenSteps1=DAT.A.StepsDiffAbsX;
							NebenSteps2=DAT.A.StepsDiffAbsZ;
							NebenSteps3=DAT.A.StepsDiffAbsU;
							NebenSteps4=DAT.A.StepsDiffAbsC;
						}
						else if ((DAT.A.StepsDiffAbsZ >= DAT.A.StepsDiffAbsY) & (DAT.A.StepsDiffAbsZ >= DAT.A.StepsDiffAbsU) & (DAT.A.StepsDiffAbsZ >= DAT.A.StepsDiffAbsC))
						{
							Richtung=2;
							Faktor=DAT.A.StepsDiffAbsZ; 
							NebenSteps1=DAT.A.StepsDiffAbsX;
							NebenSteps2=DAT.A.StepsDiffAbsY;
							NebenSteps3=DAT.A.StepsDiffAbsU;
							NebenSteps4=DAT.A.StepsDiffAbsC;
						}
						else if ((DAT.A.StepsDiffAbsU >= DAT.A.StepsDiffAbsY) & (DAT.A.StepsDiffAbsU >= DAT.A.StepsDiffAbsZ) & (DAT.A.StepsDiffAbsU >= DAT.A.StepsDiffAbsC))
						{
							Richtung=3;
							Faktor=DAT.A.StepsDiffAbsU; 
							NebenSteps1=DAT.A.StepsDiffAbsX;
							NebenSteps2=DAT.A.StepsDiffAbsY;
							NebenSteps3=DAT.A.StepsDiffAbsZ;
							NebenSteps4=DAT.A.StepsDiffAbsC;
						}
						else
						{
							Richtung=4;
							Faktor=DAT.A.StepsDiffAbsC; 
							NebenSteps1=DAT.A.StepsDiffAbsX;
							NebenSteps2=DAT.A.StepsDiffAbsY;
							NebenSteps3=DAT.A.StepsDiffAbsZ;
							NebenSteps4=DAT.A.StepsDiffAbsU;
						}
						// fuer Timerbestimmung
						FreqVAlgo=Richtung;
						// C
						Richtung+=28;
						break;	
					// X&Y&Z&U&C
					case 47:
						// Set 47 moves all five axes. It shares WinkBahn1 9 with set 46.
						WinkBahn1=9;
						if ((DAT.A.StepsDiffAbsX >= DAT.A.StepsDiffAbsY) & (DAT.A.StepsDiffAbsX >= DAT.A.StepsDiffAbsZ) & (DAT.A.StepsDiffAbsX >= DAT.A.StepsDiffAbsU) & (DAT.A.StepsDiffAbsX >= DAT.A.StepsDiffAbsC))
						{
							Richtung=0;
							Faktor=DAT.A.StepsDiffAbsX; 
							NebenSteps1=DAT.A.StepsDiffAbsY;
							NebenSteps2=DAT.A.StepsDiffAbsZ;
							NebenSteps3=DAT.A.StepsDiffAbsU;
							NebenSteps4=DAT.A.StepsDiffAbsC;
						}
						else if ((DAT.A.StepsDiffAbsY >= DAT.A.StepsDiffAbsX) & (DAT.A.StepsDiffAbsY >= DAT.A.StepsDiffAbsZ) & (DAT.A.StepsDiffAbsY >= DAT.A.StepsDiffAbsU) & (DAT.A.StepsDiffAbsY >= DAT.A.StepsDiffAbsC))
						{
							Richtung=1;
							Faktor=DAT.A.StepsDiffAbsY; 
							NebenSteps1=DAT.A.StepsDiffAbsX;
							NebenSteps2=DAT.A.StepsDiffAbsZ;
							NebenSteps3=DAT.A.StepsDiffAbsU;
							NebenSteps4=DAT.A.StepsDiffAbsC;
						}
						else if ((DAT.A.StepsDiffAbsZ >= DAT.A.StepsDiffAbsX) & (DAT.A.StepsDiffAbsZ >= DAT.A.StepsDiffAbsY) & (DAT.A.StepsDiffAbsZ >= DAT.A.StepsDiffAbsU) & (DAT.A.StepsDiffAbsZ >= DAT.A.StepsDiffAbsC))
						{
							Richtung=2;
							Faktor=DAT.A.StepsDiffAbsZ; 
							NebenSteps1=DAT.A.StepsDiffAbsX;
							NebenSteps2=DAT.A.StepsDiffAbsY;
							NebenSteps3=DAT.A.StepsDiffAbsU;
							NebenSteps4=DAT.A.StepsDiffAbsC;
						}
						else if ((DAT.A.StepsDiffAbsU >= DAT.A.StepsDiffAbsX) & (DAT.A.StepsDiffAbsU >= DAT.A.StepsDiffAbsY) & (DAT.A.StepsDiffAbsU >= DAT.A.StepsDiffAbsZ) & (DAT.A.StepsDiffAbsU >= DAT.A.StepsDiffAbsC))
						{
							Richtung=3;
							Faktor=DAT.A.StepsDiffAbsU; 
							NebenSteps1=DAT.A.StepsDiffAbsX;
							NebenSteps2=DAT.A.StepsDiffAbsY;
							NebenSteps3=DAT.A.StepsDiffAbsZ;
							NebenSteps4=DAT.A.StepsDiffAbsC;
						}
						else
						{
							Richtung=4;
							Faktor=DAT.A.StepsDiffAbsC; 
							NebenSteps1=DAT.A.StepsDiffAbsX;
							NebenSteps2=DAT.A.StepsDiffAbsY;
							NebenSteps3=DAT.A.StepsDiffAbsZ;
							NebenSteps4=DAT.A.StepsDiffAbsU;
						}
						// fuer Timerbestimmung
						FreqVAlgo=Richtung;
						// C
						Richtung+=28;
						break;	
				}
				// ---- Steuerbyte vergeben		
				index=0;
				// The direction byte has one bit per axis moving toward fewer steps: X 1, Y 2, Z
				// 4, U 8, C 16. For example, X and Z both moving back give 5.
				if (DifferenzX!=0)
					index=index+1;
				if (DifferenzY!=0)
					index=index+2;
				if (DifferenzZ!=0)
					index=index+4;
				if (DifferenzU!=0)
					index=index+8;
				if (DifferenzC!=0)
					index=index+16;
	
				// ---- Steps der fuehrenden Achse ----
				switch (FreqVAlgo)
				{
					// adiffx1 is the leading axis' step count as a double, the same number as
					// Faktor.
					case 0:
						adiffx1=DiffMerk0X;
						break;
					case 1:
						adiffx1=DiffMerk0Y;
						break;
					case 2:
						adiffx1=DiffMerk0Z;
						break;
					case 3:
						adiffx1=DiffMerk0U;
						break;
					case 4:
						adiffx1=DiffMerk0C;
						break;
				}

				WinkBahn2=DrehWinkGrad(Faktor,NebenSteps1); 
				WinkBahn3=DrehWinkGrad(Faktor,NebenSteps2);
				WinkBahn4=DrehWinkGrad(Faktor,NebenSteps3);
				WinkBahn5=DrehWinkGrad(Faktor,NebenSteps4);

				double distanz;

				// distanz is the Euclidean path length in steps over X, Y and Z; U or C is added
				// only when it leads. X 300 and Y 400 give 500.
				distanz=DiffMerk0X*DiffMerk0X + DiffMerk0Y*DiffMerk0Y + DiffMerk0Z*DiffMerk0Z;
				if (FreqVAlgo==3)
					distanz+=DiffMerk0U*DiffMerk0U;
				if (FreqVAlgo==4)
					distanz+=DiffMerk0C*DiffMerk0C;
				distanz=Math.Sqrt(distanz);

				// Speed taken from LowSpeed. Both an integer SpeedCount (at least 1) and a
				// fractional StartV (at least 0.01, rounded through float) are carried; StartV is
				// used only by the start/stop timer variant below.
				if (SpeedVorgabe!=0)
				{
					SpeedCount=(int)(Math.Max(1d,DAT.A.LowSpeed));
					StartV=(float)(Math.Max(0.01d,DAT.A.LowSpeed));
					// The requested speed is capped by the VG01 limit for the number of moving
					// axes, and the four- and five-axis sets fall to the default case.
					switch (Command & 47)
					{
						case 1:
						case 2:
						case 4:
						case 8:
						case 32:
							SpeedCount=Math.Min(SpeedCount,DAT.A.VG01Max1Achs);
							StartV=Math.Min(StartV,DAT.A.VG01Max1Achs);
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
							SpeedCount=Math.Min(SpeedCount,DAT.A.VG01Max2Achs);
							StartV=Math.Min(StartV,DAT.A.VG01Max2Achs);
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
							SpeedCount=Math.Min(SpeedCount,DAT.A.VG01Max3Achs);
							StartV=Math.Min(StartV,DAT.A.VG01Max3Achs);
							break;
						default:
							SpeedCount=Math.Min(SpeedCount,DAT.A.VG01Max4Achs);
							StartV=Math.Min(StartV,DAT.A.VG01Max4Achs);
							break;
					}
					// After scaling by BremsFaktor percent, the path speed becomes the leading
					// axis' share via adiffx1/distanz. For example, 50 with 400 leading steps on a
					// 500-step path gives 40.
					SpeedCount=Math.Max(1,SpeedCount*DAT.A.BremsFaktor/100);
					SpeedCount=(int)Math.Max(1d,adiffx1*SpeedCount/distanz);
					StartV=(float)(Math.Max(0.01d,StartV*DAT.A.BremsFaktor/100));
					StartV=(float)(Math.Max(0.01d,adiffx1*StartV/distanz));

					// Bremse1 and Bremse2 hold the lowest speed any moving axis allows; each axis
					// check below can only lower them.
					Bremse1=SpeedCount;
					Bremse2=StartV;

					// Zwischen is the axis' step count as a percentage of the leading axis, at
					// least 1. If it exceeds the axis' brake factor, the speed is scaled by
					// factor/percent: Z with 400 steps beside X with 400 gives 100, so
					// BremsZFaktor 50 halves the speed. The leading axis itself gives 100.
					if ((Command & 4) != 0)
					{
						Zwischen=(int)(Math.Max(1d,DiffMerk0Z*100d/adiffx1));
						if (Zwischen > DAT.A.BremsZFaktor) 
						{
							Bremse1=Math.Min(Bremse1,Math.Max(1,SpeedCount*DAT.A.BremsZFaktor/Zwischen));
							Bremse2=(float)(Math.Min(Bremse2,Math.Max(0.01d,StartV*DAT.A.BremsZFaktor/Zwischen)));
						}
					}
					if ((Command & 8) != 0)
					{
						Zwischen=(int)(Math.Max(1d,DiffMerk0U*100d/adiffx1));
						if (Zwischen > DAT.A.BremsUFaktor) 
						{
							Bremse1=Math.Min(Bremse1,Math.Max(1,SpeedCount*DAT.A.BremsUFaktor/Zwischen));
							Bremse2=(float)(Math.Min(Bremse2,Math.Max(0.01d,StartV*DAT.A.BremsUFaktor/Zwischen)));
						}
					}
					if ((Command & 1) != 0)
					{
						Zwischen=(int)(Math.Max(1d,DiffMerk0X*100d/adiffx1));
						if (Zwischen > DAT.A.BremsXFaktor) 
						{
							Bremse1=Math.Min(Bremse1,Math.Max(1,SpeedCount*DAT.A.BremsXFaktor/Zwischen));
							Bremse2=(float)(Math.Min(Bremse2,Math.Max(0.01d,StartV*DAT.A.BremsXFaktor/Zwischen)));
						}
					}
					if ((Command & 2) != 0)
					{
						Zwischen=(int)(Math.Max(1d,DiffMerk0Y*100d/adiffx1));
						if (Zwischen > DAT.A.BremsYFaktor) 
						{
							Bremse1=Math.Min(Bremse1,Math.Max(1,SpeedCount*DAT.A.BremsYFaktor/Zwischen));
							Bremse2=(float)(Math.Min(Bremse2,Math.Max(0.01d,StartV*DAT.A.BremsYFaktor/Zwischen)));
						}
					}
					if ((Command & 32) != 0)
					{
						Zwischen=(int)(Math.Max(1d,DiffMerk0C*100d/adiffx1));
						if (Zwischen > DAT.A.BremsCFaktor) 
						{
							Bremse1=Math.Min(Bremse1,Math.Max(1,SpeedCount*DAT.A.BremsCFaktor/Zwischen));
							Bremse2=(float)(Math.Min(Bremse2,Math.Max(0.01d,StartV*DAT.A.BremsCFaktor/Zwischen)));
						}
					}
					SpeedCount=Bremse1;
					StartV=Bremse2;
					// The speed is converted to the leading axis' unit. It is divided by
					// AchsFaktor_100 for X, Y and Z, multiplied by StepFaktor for U and left as is
					// for C, keeping at least 1 (0.01 for StartV).
					switch (FreqVAlgo)
					{
						case 0:
							SpeedCount=(int)(Math.Max(1d,SpeedCount/DAT.A.AchsFaktorX_100));
							StartV=(float)(Math.Max(0.01d,StartV/DAT.A.AchsFaktorX_100));
							break;
						case 1:
							SpeedCount=(int)(Math.Max(1d,SpeedCount/DAT.A.AchsFaktorY_100));
							StartV=(float)(Math.Max(0.01d,StartV/DAT.A.AchsFaktorY_100));
							break;
						case 2:
							SpeedCount=(int)(Math.Max(1d,SpeedCount/DAT.A.AchsFaktorZ_100));
							StartV=(float)(Math.Max(0.01d,StartV/DAT.A.AchsFaktorZ_100));
							break;
						case 3:
							SpeedCount=Math.Max(1,SpeedCount*DAT.A.StepFaktor);
							StartV=(float)(Math.Max(0.01d,StartV*DAT.A.StepFaktor));
							break;
						case 4:
							break;
					}
					// Both values are capped at a tenth of MaxFreq.
					SpeedCount=(int)Math.Min(SpeedCount,DAT.A.MaxFreq/10);
					StartV=Math.Min(StartV,DAT.A.MaxFreq/10);
					// At or below the ramp start speed (KosyRampeStart times StepFaktor), start
					// and end speed are the same.
					if (SpeedCount <= DAT.A.KosyRampeStart*DAT.A.StepFaktor)
					{
						// With ControlProps bit 64, the timer value comes from the fractional
						// StartV, and SlowOffset 128 marks this in the move code. CalcSpeedWerte
						// is skipped here, so KosyIndexTyp2, KosyIndexTyp3 and StartV7seg are sent
						// as 0.
						if (((DAT.COMD.ControlProps & 64) == 64))
						{
							CalcStartStopMasterTimerwertCursorSng(StartV,out Timerwert);
							DAT.A.SlowOffset=128;
						}
						else
						{
							// Otherwise CalcSpeedWerte gets equal start and end values (speed
							// times 10) and fills the counters. Its timer value is then replaced
							// by CalcTimerwert for SpeedCount.
							KosyStartV=SpeedCount*10;
							KosyIndexTyp1=SpeedCount*10;
							CalcSpeedWerte(ref KosyStartV,ref KosyIndexTyp1,Faktor,out KosyIndexTyp2,
								out KosyIndexTyp3,out StartV7seg,out Timerwert);
							myOutCOM.CalcTimerwert(SpeedCount,ref Timerwert);
						}
					}
					else
					{
						// Above ramp start, the ramp runs from the start speed to SpeedCount, both
						// times 10. CalcSpeedWerte may change the end value, so SpeedCount is read
						// back as KosyIndexTyp1/10. If it is then at or below ramp start, the
						// timer is recomputed for that speed.
						KosyStartV=DAT.A.KosyRampeStart*DAT.A.StepFaktor*10;
						KosyIndexTyp1=SpeedCount*10;
						CalcSpeedWerte(ref KosyStartV,ref KosyIndexTyp1,Faktor,out KosyIndexTyp2,
							out KosyIndexTyp3,out StartV7seg,out Timerwert);
						SpeedCount=KosyIndexTyp1/10;
						if (SpeedCount <= DAT.A.KosyRampeStart*DAT.A.StepFaktor)
						{
							myOutCOM.CalcTimerwert(SpeedCount,ref Timerwert);
						}
					}
				
					// The command byte goes out here, before WaitCode(22) below: 33 for X/Y/Z
					// sets, 65 for U sets, and 67 or 0xBE for C sets. Richtung gets 3, 4 or 5
					// added to match.
					if (WinkBahn1==0)
					{
						// With depth correction and a Z axis, if Z was not requested, 42 is added
						// to Richtung instead of 3. The Z bit is also added to Command, so the
						// axis byte names Z although Z has no steps.
						if (DAT.A.DepthCorrOk && DAT.A.MitZAchse)
						{
							if ((Command2 & 7) < 4)
							{
								Richtung=Richtung+42;
								Command=Command+4;
							}
							else if ((Command2 & 7)==4 && DifferenzZ==0
								&& DAT.A.PosIstZ > DAT.A.TempPosRefZ+DAT.A.PosRefZ)
							{
								// A Z-only move toward more steps, while Z stands above its
								// reference, goes out as its own short command. The speed is
								// limited to ramp start, SendBef is called with 68 and 22, then
								// the speed and the bytes 0, 2, 2 are sent, followed by
								// WaitCode(6) and HandleStep.
								SpeedCount=Math.Min(SpeedCount,DAT.A.KosyRampeStart*DAT.A.StepFaktor);
								myOutCOM.SendBef(68,22,out ErrorCode,1000);
								if (ErrorCode==0)
								{
									myOutCOM.SendByte(SpeedCount);
									myOutCOM.SendByte(0);
									myOutCOM.SendByte(2);
									myOutCOM.SendByte(2);
									myOutCOM.WaitCode(6,out ErrorCode);
									if (ErrorCode==0)
										myOutCOM.HandleStep(ref ErrorCode);
								}
								// Returns here, so neither the command byte 33 nor the parameter
								// block below is sent.
								return;
							}
							else
								Richtung=Richtung+3;
						}
						else
						{
							Richtung=Richtung+3;
						}
						myOutCOM.SendByte(33); // 33=0x21
					}
					else
					{
						if (WinkBahn1 > 0 && WinkBahn1 < 5)
						{
							Richtung=Richtung+4;
							myOutCOM.SendByte(65); // 65=0x41
						}
						else
						{
							Richtung+=5;
							if (DAT.A.IndexBAE==7 || DAT.A.IndexBAE==12)
								myOutCOM.SendByte(0xBE); 
							else
								myOutCOM.SendByte(67); 
						}
					}
				}
				else 
				{
					// Speed from the VG00 limit for the number of moving axes. It is reduced by
					// BremsFaktor and the per-axis brake factors as in the LowSpeed branch, but
					// only the integer SpeedCount is tracked.
					switch (Command & 47)
					{
						case 1:	// X
						case 2:	// Y
						case 4:	// Z
						case 8: // U
						case 32: // C
							SpeedCount=Math.Max(1,DAT.A.VG00Max1Achs);
							break;
						case 3:	// X bzw. Y
						case 5:	// X bzw. Z
						case 6:	// Y bzw. Z
						case 9: // X bzw. U
						case 10: // Y bzw. U
						case 12: // Z bzw. U
						case 33: // X bzw. C
						case 34: // Y bzw. C
						case 36: // Z bzw. C
						case 40: // U bzw. C
							SpeedCount=Math.Max(1,DAT.A.VG00Max2Achs);
							break;
						case 7:	// X bzw. Y bzw. Z
						case 11: // X bzw. Y bzw. U
						case 13: // X bzw. Z bzw. U
						case 14: // Y bzw. Z bzw. U
						case 35: // X bzw. Y bzw. C
						case 37: // X bzw. Z bzw. C
						case 38: // Y bzw. Z bzw. C
						case 41: // X bzw. U bzw. C
						case 42:	// Y bzw. U bzw. C
						case 44: // Z bzw. U bzw. C
							SpeedCount=Math.Max(1,DAT.A.VG00Max3Achs);
							break;
						default: // X bzw. Y bzw. Z bzw. U bzw. C
							SpeedCount=Math.Max(1,DAT.A.VG00Max4Achs);
							break;
					}

					// Geschwindigkeit, wenn gebremst wird
					SpeedCount=SpeedCount*DAT.A.BremsFaktor/100;

					// Each moving axis whose step share of the leading axis, in percent, exceeds
					// its brake factor scales the speed down, and the lowest result wins.
					Bremse1=SpeedCount;
					if ((Command & 4) != 0)
					{
						Zwischen=(int)(Math.Max(1d,DiffMerk0Z*100d/adiffx1));
						if (Zwischen > DAT.A.BremsZFaktor) 
							Bremse1=Math.Min(Bremse1,Math.Max(1,SpeedCount*DAT.A.BremsZFaktor/Zwischen));
					}
					if ((Command & 8) != 0)
					{
						Zwischen=(int)(Math.Max(1d,DiffMerk0U*100d/adiffx1));
						if (Zwischen > DAT.A.BremsUFaktor) 
							Bremse1=Math.Min(Bremse1,Math.Max(1,SpeedCount*DAT.A.BremsUFaktor/Zwischen));
					}
					if ((Command & 1) != 0)
					{
						Zwischen=(int)(Math.Max(1d,DiffMerk0X*100d/adiffx1));
						if (Zwischen > DAT.A.BremsXFaktor) 
							Bremse1=Math.Min(Bremse1,Math.Max(1,SpeedCount*DAT.A.BremsXFaktor/Zwischen));
					}
					if ((Command & 2) != 0)
					{
						Zwischen=(int)(Math.Max(1d,DiffMerk0Y*100d/adiffx1));
						if (Zwischen > DAT.A.BremsYFaktor) 
							Bremse1=Math.Min(Bremse1,Math.Max(1,SpeedCount*DAT.A.BremsYFaktor/Zwischen));
					}
					if ((Command & 32) != 0)
					{
						Zwischen=(int)(Math.Max(1d,DiffMerk0C*100d/adiffx1));
						if (Zwischen > DAT.A.BremsCFaktor) 
							Bremse1=Math.Min(Bremse1,Math.Max(1,SpeedCount*DAT.A.BremsCFaktor/Zwischen));
					}
					SpeedCount=Bremse1;
					// Same unit conversion and MaxFreq cap as in the LowSpeed branch.
					switch (FreqVAlgo)
					{
						case 0:
							SpeedCount=(int)(Math.Max(1d,SpeedCount/DAT.A.AchsFaktorX_100));
							break;
						case 1:
							SpeedCount=(int)(Math.Max(1d,SpeedCount/DAT.A.AchsFaktorY_100));
							break;
						case 2:
							SpeedCount=(int)(Math.Max(1d,SpeedCount/DAT.A.AchsFaktorZ_100));
							break;
						case 3:
							SpeedCount=Math.Max(1,SpeedCount*DAT.A.StepFaktor);
							break;
						case 4:
							break;
					}
					SpeedCount=(int)Math.Min(SpeedCount,DAT.A.MaxFreq/10);
					// Ramp and timer values are set up as in the LowSpeed branch but without the
					// ControlProps 64 variant, so SlowOffset stays 0.
					if (SpeedCount <= DAT.A.KosyRampeStart*DAT.A.StepFaktor)
					{
						KosyStartV=SpeedCount*10;
						KosyIndexTyp1=SpeedCount*10;
						CalcSpeedWerte(ref KosyStartV,ref KosyIndexTyp1,Faktor,out KosyIndexTyp2,
							out KosyIndexTyp3,out StartV7seg,out Timerwert);
						myOutCOM.CalcTimerwert(SpeedCount,ref Timerwert);
					}
					else
					{
						KosyStartV=(DAT.A.KosyRampeStart*DAT.A.StepFaktor)*10;
						KosyIndexTyp1=SpeedCount*10;
						CalcSpeedWerte(ref KosyStartV,ref KosyIndexTyp1,Faktor,out KosyIndexTyp2,
							out KosyIndexTyp3,out StartV7seg,out Timerwert);
						SpeedCount=KosyIndexTyp1/10;
						if (SpeedCount <= DAT.A.KosyRampeStart*DAT.A.StepFaktor)
						{
							myOutCOM.CalcTimerwert(SpeedCount,ref Timerwert);
						}
					}

					// Command byte and Richtung offset are chosen as in the LowSpeed branch,
					// without depth correction.
					if (WinkBahn1!=0)
					{
						if (WinkBahn1 > 0 && WinkBahn1 < 5)
						{
							Richtung=Richtung+4;
							myOutCOM.SendByte(65);
						}
						else
						{
							Richtung+=5;
							if (DAT.A.IndexBAE==7 || DAT.A.IndexBAE==12)
								myOutCOM.SendByte(0xBE);
							else
								myOutCOM.SendByte(67);
						}
					}
					else
					{
						Richtung+=3;
						myOutCOM.SendByte(33); // 33=0x21
					}
				}

				// With a Z axis, bit 16 is added to the axis byte only after all axis-set choices
				// are made, so it never affects the switch cases above.
				if (DAT.A.MitZAchse)
				{
					Command+=16;
				}
				// The move code is the offset Richtung times 3. X leading in an X/Y/Z set gives
				// (0+3)*3 = 9; U leading in a U set gives (3+28+4)*3 = 105.
				Richtung=3*Richtung;
				// FreqV is the leading axis' speed back in position units: SpeedCount times that
				// axis' factor. For C it is also divided by 100, except in configurations 7 and
				// 12.
				switch (FreqVAlgo)
				{
					case 0:
						FreqV=SpeedCount*DAT.A.AchsFaktorX;
						break;
					case 1:
						FreqV=SpeedCount*DAT.A.AchsFaktorY;
						break;
					case 2:
						FreqV=SpeedCount*DAT.A.AchsFaktorZ;
						break;
					case 3:
						FreqV=SpeedCount*DAT.A.AchsFaktorU;
						break;
					case 4:
						if (DAT.A.IndexBAE==7 || DAT.A.IndexBAE==12)
							FreqV=SpeedCount*DAT.A.AchsFaktorC;
						else
							FreqV=SpeedCount*DAT.A.AchsFaktorC/100d;
						break;
				}
				// RealSpeed turns the leading-axis speed back into path speed,
				// distanz*FreqV/adiffx1, plus 0.5. FreqV 20 with adiffx1 400 gives VSpeed 20, and
				// distanz 500 then gives 25.5.
				VSpeed=adiffx1/FreqV;
				float RealSpeed;
				RealSpeed=(float)(distanz/VSpeed + 0.5);
                // The result is published through RealLowSpeed and event 8 before the controller
                // handshake.
                DAT.A.RealLowSpeed = RealSpeed;
                OnMoveKosy_ValueChanged(8);
                // WaitCode(22) answers the command byte sent earlier. SlowOffset is added only
                // afterward, and the parameter block is sent only if no error came back.
                myOutCOM.WaitCode(22, out ErrorCode);
                Richtung += DAT.A.SlowOffset;
				if (ErrorCode==0)
				{
					// The block goes out in this order: move code, axis byte, ramp counters, start
					// value, timer, direction byte, leading steps, then the side counts.
					myOutCOM.SendByte(Richtung);
					myOutCOM.SendByte(Command); 
					myOutCOM.SendLong(KosyIndexTyp2,ref ErrorCode);
					myOutCOM.SendInt(KosyIndexTyp3,ref ErrorCode);
					myOutCOM.SendInt(StartV7seg,ref ErrorCode);
					myOutCOM.SendLongInt(Timerwert,ref ErrorCode);
					myOutCOM.SendByte(index); // Steuerbyte
					myOutCOM.SendLong(Faktor,ref ErrorCode);
					myOutCOM.SendLong(NebenSteps1,ref ErrorCode);
					myOutCOM.SendLong(NebenSteps2,ref ErrorCode);
					// NebenSteps3 is sent only for U or C sets and NebenSteps4 only for C sets. So
					// an X/Y/Z move sends two side counts, a U set three and a C set four.
					if (WinkBahn1 > 0)
					{
						myOutCOM.SendLong(NebenSteps3,ref ErrorCode);
					}
					if (WinkBahn1 >= 5)
					{
						myOutCOM.SendLong(NebenSteps4,ref ErrorCode);
					}

					// HandleStep runs only when the final acknowledge 6 arrives without error.
					myOutCOM.WaitCode(6,out ErrorCode);
					if (ErrorCode==0)
						myOutCOM.HandleStep(ref ErrorCode);
				}
			}
		}
	}
}
