/*
 * Drives the machine axes toward their end or max positions over the serial link in myOutCOM. It
 * covers a combined home for X and Z, a home for W, single-axis and multi-axis moves to each
 * axis's max or end-switch position, and a fixed-parameter straight home move. Speeds and
 * distances come from the shared DAT.A settings (ramp start, brake factors, reference offsets,
 * axis factors, EndSwitchDir) and from the control's capability bits in DAT.COMD.ControlProps.
 * Each move sends a command, waits for the control's reply, sends its parameters, waits for code 6
 * and then calls HandleStep. In the multi-stage methods a nonzero ErrorCode or a set
 * DAT.A.StopFlag skips the later stages.
 */
using System;
using System.Windows.Forms;
using DEV_UTILS;

namespace KOSY_MOVE
{			
	/// <summary>
	/// Entspricht der SPS-Funk.BAS in VB6
	/// </summary>
	public partial class Move_Kosy
	{
        /// <summary>
		/// Fährt eine Achse in den High-Endschalter
		/// </summary>
		/// <param name="AchsFlag">1=X-Achse,4=Z-Achse</param>
		/// <param name="ErrorCode">ErrorCode = 0 o.k.
		/// ErrorCode = 22 Control ist nicht bereit.</param>
		public void RunHome_Stange(int AchsFlag, out int ErrorCode)
		{
			ErrorCode = 0;
			int ReloadCounter,ReloadCounterZ,ReloadCounterY,maxval,achsen,ReloadCounterX,ReloadCounterU,testx,testy; 
            int x = 0;
            int y = 0;
			int ErrorCode4;
             
			// Keeps only the axis bits 1, 2, 4, 8, 32, 64, 128 and 256 (mask 495, so bit 16 is
			// dropped). Only bits 1 (X) and 4 (Z) are acted on below.
			achsen= AchsFlag & 495;
            if (achsen == 0)
            {
                // An empty mask becomes 239 (bits 1, 2, 4, 8, 32, 64, 128), which still includes X
                // and Z, so both are homed.
                achsen = 239; //doppeltes Sicherheitsnetz, immer alle einschalten.
            }
			// Base reload value: ramp start scaled by BremsFaktor in percent with integer
			// division, floored at 1. Example: KosyRampeStart 200 and BremsFaktor 50 give 100,
			// while a product below 100 truncates to 0 and is raised to 1.
			ReloadCounter= System.Math.Max(1,(DAT.A.KosyRampeStart*DAT.A.BremsFaktor/100));
			// Each axis value scales the base by that axis's brake factor in percent, again
			// floored at 1. With base 100 and BremsXFaktor 80 the X value is 80.
			ReloadCounterX= System.Math.Max(1,(ReloadCounter*DAT.A.BremsXFaktor/100));
			ReloadCounterY=System.Math.Max(1,(ReloadCounter*DAT.A.BremsYFaktor/100)); 
			ReloadCounterZ= System.Math.Max(1,(ReloadCounter*DAT.A.BremsZFaktor/100));
			ReloadCounterU= System.Math.Max(1,(ReloadCounter*DAT.A.BremsUFaktor/100));
			if((DAT.COMD.ControlProps & 16384) ==0)
			{
				ErrorCode4=System.Math.Max(1,(ReloadCounter*DAT.A.BremsZFaktor/100));
				ErrorCode4 =ErrorCode4 / 2;
			}
			else
			{
				ErrorCode4 =20;
			}
          
			x= System.Math.Max(1,(ReloadCounter*DAT.A.BremsAFaktor/100));
			y=System.Math.Max(1,(ReloadCounter*DAT.A.BremsBFaktor/100)); 
			maxval= System.Math.Max(ReloadCounterX,ReloadCounterY);
			ErrorCode = 0;
			if (!DAT.A.StopFlag && ErrorCode == 0 )
			{
				// X is homed first: HomeGeradeNeu drives it, then command 56 sends the X timer
				// value derived from ReloadCounterX, and the move is handled.
				if ((achsen & 1)==1)
				{
					HomeGeradeNeu(1,out ErrorCode);
							
					if (!DAT.A.StopFlag)
					{
                        myOutCOM.SendBef(56, 22, out ErrorCode, 1000);
						if (ErrorCode == 0)
						{
							CalcStartStopMasterTimerwert(ReloadCounterX,out testx);
							myOutCOM.SendLongInt(testx,ref ErrorCode);
							// The move is only handled once the control answers with code 6.
							myOutCOM.WaitCode(6,out ErrorCode);
							if (ErrorCode == 0)
							{
								myOutCOM.HandleStep(ref ErrorCode);
							}
							// The X spool step counter restarts at 0 once command 56 was accepted,
							// even if waiting for code 6 or HandleStep reported an error.
							DAT.A.OldRealspoolSchritteX = 0;
						}
					}
				}

			}
			// Z runs only if the X stage (when selected) ended with ErrorCode 0 and no stop was
			// requested.
			if (!DAT.A.StopFlag && ErrorCode == 0 )
			{
				if ((achsen & 4)==4)
				{
					HomeGeradeNeu(4,out ErrorCode);
							
					if (!DAT.A.StopFlag)
					{
                        // Same exchange as for X, but with command 58 and the Z reload value.
                        myOutCOM.SendBef(58, 22, out ErrorCode, 1000);
						if (ErrorCode == 0)
						{	
							CalcStartStopMasterTimerwert(ReloadCounterZ,out testy);
							myOutCOM.SendLongInt(testy,ref ErrorCode);
							myOutCOM.WaitCode(6,out ErrorCode);
							if (ErrorCode == 0)
							{
								myOutCOM.HandleStep(ref ErrorCode);
							}
							DAT.A.OldRealspoolSchritteZ = 0;
						}
					}
				}
			}
		}

		/// <summary>
		/// Schickt die Stiftwalze nach W-Max. Danach wird die Richtung für den Spielausgleich gesetzt.
		/// </summary>
		/// <param name="ErrorCode">ErrorCode = 0 o.k.</param>
		public void RunWHome(out int ErrorCode)
		{
			ErrorCode = 0;
			int ReloadCounter;
			// Base value as in RunHome_Stange, then scaled by the W brake factor. Both steps use
			// integer percent and a floor of 1.
			ReloadCounter= System.Math.Max(1,(DAT.A.KosyRampeStart*DAT.A.BremsFaktor/100));
			ReloadCounter= System.Math.Max(1,(ReloadCounter*DAT.A.BremsWFaktor/100));
			// The low speed shown is the reload value divided by 100, so 150 becomes 1.5. The
			// change event is raised before the W command is sent.
			DAT.A.RealLowSpeed =(double)ReloadCounter / 100;
            OnMoveKosy_ValueChanged(DAT.Constants.LowSpeedChange);
            // If command 90 fails, nothing further is sent, and neither the backlash direction nor
            // the W counter is touched.
            myOutCOM.SendBef(90, 22, out ErrorCode, 1000);
			if (ErrorCode == 0)
			{
				int reload;
				CalcStartStopMasterTimerwert(ReloadCounter,out reload);
				myOutCOM.SendLongInt(reload,ref ErrorCode);
				myOutCOM.WaitCode(6,out ErrorCode);
				if (ErrorCode == 0)
				{
					myOutCOM.HandleStep(ref ErrorCode);
				}
				// Once command 90 was accepted, the backlash compensation direction for W (flag
				// 256) is set and the W spool counter restarts at 0. This happens even if the wait
				// for code 6 or HandleStep returned an error.
				SetzeRichtungSpielAusgleich(256);
				DAT.A.OldRealspoolSchritteW = 0;
			}
		}
		/// <summary>
		/// Fährt den Schlitten in die Max-Position der jeweiligen Achse ( einachsig)
		/// </summary>
		/// <param name="motor">1= X- Achse, 2 = Y-Achse,4=Z-Achse, 8=U-Achse, 256=W-Achse</param>
		/// <param name="spool">0 = unspooled 1=spooled</param>
		/// <param name="ErrorCode">ErrorCode = 0 o.k.
		/// ErrorCode = 18 spooled solange W-Achse in Tablepositionieren Mode
		/// ErrorCode = 22 Control ist nicht bereit.
		/// ErrorCode = 19 Parameter Fehler.
		/// </param>
		public void RunAxisMaxPos_einachs(int motor,Boolean spool,out Int32 ErrorCode)
		{
			ErrorCode = 0;
			// A spooled move first opens a spool session unless one is already running. A failed
			// start returns before any axis is touched.
			if (spool)
			{
				if (!DAT.A.SpoolInProgress)
				{
					//SpoolInit
					myOutCOM.StartSpool(ref ErrorCode);
					if (ErrorCode != 0) return;
				}
				// motor must be exactly one axis value. A combination such as 3 falls into the
				// default case and yields 19.
				switch (motor)
				{
					case 1:
        
						// A clear EndSwitchDir bit means the high switch, so the target is PosMax.
						// The move is relative to PosRef plus TempPosRef. Example: PosMaxX 300,
						// PosRefX 100 and TempPosRefX 20 give +180, and with the bit set the move
						// is -120, to position 0.
						if ((DAT.A.EndSwitchDir & 1 ) == 0)
							//high-Endschalter
							SpoolUGerade(motor,0,0, DAT.A.PosMaxX - (DAT.A.PosRefX + DAT.A.TempPosRefX),0, 0, 0, out ErrorCode);
						else
							//low-Endschalter
							SpoolUGerade(motor,0,0, -(DAT.A.PosRefX + DAT.A.TempPosRefX)			, 0, 0, 0, out ErrorCode);

						break;
					case 2:
        
						if ((DAT.A.EndSwitchDir & 2 ) == 0)
							//high-Endschalter
							SpoolUGerade(motor,0,0, 0, DAT.A.PosMaxY - (DAT.A.PosRefY + DAT.A.TempPosRefY), 0, 0, out ErrorCode);
						else
							//low-Endschalter
							SpoolUGerade(motor,0,0, 0 	 , -(DAT.A.PosRefY + DAT.A.TempPosRefY)			, 0, 0, out ErrorCode);

						break;
					case 4:
        
						if ((DAT.A.EndSwitchDir & 4 ) == 0)
							//high-Endschalter
							SpoolUGerade(motor,0,0, 0,0, DAT.A.PosMaxZ - (DAT.A.PosRefZ + DAT.A.TempPosRefZ),0, out ErrorCode);
						else
							//low-Endschalter
							SpoolUGerade(motor,0,0, 0,0, -(DAT.A.PosRefZ + DAT.A.TempPosRefZ)			  , 0, out ErrorCode);

						break;
					case 8:
					
						// U always goes to PosMaxU; its EndSwitchDir bit is not consulted in this
						// method.
						SpoolUGerade(motor,0,0, 0	 , 0, 0, DAT.A.PosMaxU - (DAT.A.PosRefU + DAT.A.TempPosRefU) ,out ErrorCode);
						break;
					case 256:
						// W cannot be spooled, so 18 is returned without moving.
						ErrorCode =18; 
						break;
					default:
						ErrorCode =19; //Parameter Fehler
						break;

				}
			}
			else
			{
				switch (motor)
				{
					case 1:
		
						if ((DAT.A.EndSwitchDir & 1 ) == 0)
							//high-Endschalter
							UGerade(motor,0,0, DAT.A.PosMaxX - (DAT.A.PosRefX + DAT.A.TempPosRefX),0, 0, 0, out ErrorCode);
						else
							//low-Endschalter
                            UGerade(motor, 0, 0, -(DAT.A.PosRefX + DAT.A.TempPosRefX), 0, 0, 0, out ErrorCode);

						break;
					case 2:
		
						if ((DAT.A.EndSwitchDir & 2 ) == 0)
							//high-Endschalter
							UGerade(motor,0,0, 0, DAT.A.PosMaxY - (DAT.A.PosRefY + DAT.A.TempPosRefY), 0, 0, out ErrorCode);
						else
							//low-Endschalter
                            UGerade(motor, 0, 0, 0, -(DAT.A.PosRefY + DAT.A.TempPosRefY), 0, 0, out ErrorCode);

						break;
					case 4:
		
						if ((DAT.A.EndSwitchDir & 4 ) == 0)
							//high-Endschalter
							UGerade(motor,0,0, 0,0, DAT.A.PosMaxZ - (DAT.A.PosRefZ + DAT.A.TempPosRefZ),0, out ErrorCode);
						else
							//low-Endschalter
                            UGerade(motor, 0, 0, 0, 0, -(DAT.A.PosRefZ + DAT.A.TempPosRefZ), 0, out ErrorCode);

						break;
					case 8:
						
						UGerade(motor,0,0, 0	 , 0, 0, DAT.A.PosMaxU - (DAT.A.PosRefU + DAT.A.TempPosRefU) ,out ErrorCode);
						break;
					case 256:
							
						// W has its own move routine, which takes only the W distance.
						WGerade (0,0,DAT.A.PosMaxW - (DAT.A.PosRefW + DAT.A.TempPosRefW),out ErrorCode);
						break;
					default:

						ErrorCode =19; //Parameter Fehler
						break;

				}
			}

		}
        /// <summary>
        /// Fährt die gewählten Achsen in ihre Max-Position
        /// </summary>
        /// <param name="motor">1= X- Achse, 2 = Y-Achse,4=Z-Achse, 8=U-Achse, 128= A-Achse, 64=B-Achse, 256=W-Achse</param>
        /// <param name="spool">0 = unspooled 1=spooled</param>
        /// <param name="ErrorCode">ErrorCode = 0 o.k.
        /// ErrorCode = 18 spooled solange die W-Achse gewählt ist.
        /// ErrorCode = 22 Control ist nicht bereit.
        /// </param>
        public void RunAxisMaxPos(int motor, Boolean spool, out Int32 ErrorCode)
		{
			// An axis whose bit is not set keeps a zero distance and therefore stays in place
			// during the combined move.
			double dx =0;
			double dy =0;
			double dz =0;
			double du =0;
			double da =0;
			double db =0;

			ErrorCode = 0;

            int xmotor=motor;

			// Distances are worked out per axis as in RunAxisMaxPos_einachs, except that U here
			// also follows its EndSwitchDir bit (8).
			if ((motor & 1)==1)
			{
				if ((DAT.A.EndSwitchDir & 1 ) == 0)
                    //high-Endschalter
                    dx = DAT.A.PosMaxX - (DAT.A.PosRefX + DAT.A.TempPosRefX);
                else
                    //low-Endschalter
                    dx = -(DAT.A.PosRefX + DAT.A.TempPosRefX);
			}
			else
			{
				dx = 0;
			}
			if ((motor & 2)==2)
			{		
				if ((DAT.A.EndSwitchDir  & 2 ) == 0)
                    //high-Endschalter
                    dy = DAT.A.PosMaxY - (DAT.A.PosRefY + DAT.A.TempPosRefY);
                else
                    //low-Endschalter
                    dy = -(DAT.A.PosRefY + DAT.A.TempPosRefY);
			}
			else
			{
				dy =0;
			}

			if ((motor & 4)==4)
			{
				if ((DAT.A.EndSwitchDir & 4 ) == 0)
                    //high-Endschalter
                    dz = DAT.A.PosMaxZ - (DAT.A.PosRefZ + DAT.A.TempPosRefZ);
                else
                    //low-Endschalter
                    dz = -(DAT.A.PosRefZ + DAT.A.TempPosRefZ);

			}
			else
			{
				dz =0;
			}

			if ((motor & 8)==8)
			{
				if ((DAT.A.EndSwitchDir & 8 ) == 0)
					//high-Endschalter
					du= DAT.A.PosMaxU - (DAT.A.PosRefU + DAT.A.TempPosRefU);
				else
					//low-Endschalter
					du= -(DAT.A.PosRefU + DAT.A.TempPosRefU);
			}
			else
			{
				du =0;
			}

            // X, Y, Z and U move together in one linear move. Bits 16 and 32 of motor have no
            // effect in this method.
            xmotor = xmotor & 15; //4bit Achsen Flag
			if (xmotor > 0)
			{
				if (spool)
				{

					// A spool session is opened only if none is running, so the A and B stages
					// below reuse it. A failed start leaves ErrorCode nonzero and the move is
					// skipped.
					if (!DAT.A.SpoolInProgress)
					{
						//SpoolInit
						myOutCOM.StartSpool(ref ErrorCode);
					}
					if (ErrorCode==0) SpoolUGerade(xmotor,0,0, dx,dy, dz,du , out ErrorCode);
				}
				else
				{
					UGerade(xmotor,0,0, dx,dy, dz,du , out ErrorCode);
				}
			}
				
			if (ErrorCode==0)
			{
				// A (128) runs as its own move after XYZU, and only if nothing failed so far. Its
				// distance is passed as the last argument of the UCBA move.
				if ((motor & 128)==128)
				{
					if ((DAT.A.EndSwitchDir & 128 ) == 0)
						//high-Endschalter
						da = DAT.A.PosMaxA - (DAT.A.PosRefA + DAT.A.TempPosRefA);
					else
						//low-Endschalter
						da = -(DAT.A.PosRefA + DAT.A.TempPosRefA);
					if (spool)
					{

						if (!DAT.A.SpoolInProgress)
						{
							//SpoolInit
							myOutCOM.StartSpool(ref ErrorCode);
						}
						if (ErrorCode==0) SpoolUCBAGerade_IF5(128,0,0, 0,0,0,0,0,0, da,out ErrorCode);
					}
					else
						UCBAGerade_IF5(128,0,0, 0,0,0,0,0,0, da,out ErrorCode);
				}

			}
			if (ErrorCode==0)
			{
				// B (64) follows A in the same way, with its distance one argument position before
				// the A slot.
				if ((motor & 64)==64)
				{
					if ((DAT.A.EndSwitchDir & 64 ) == 0)
						//high-Endschalter
						db = DAT.A.PosMaxB - (DAT.A.PosRefB + DAT.A.TempPosRefB);
					else
						//low-Endschalter
						db = -(DAT.A.PosRefB + DAT.A.TempPosRefB);
					if (spool)
					{

						if (!DAT.A.SpoolInProgress)
						{
							//SpoolInit
							myOutCOM.StartSpool(ref ErrorCode);
						}
						if (ErrorCode==0) SpoolUCBAGerade_IF5(64,0,0, 0,0,0,0,0,db, 0,out ErrorCode);
					}
					else
						UCBAGerade_IF5(64,0,0, 0,0,0,0,0,db , 0,out ErrorCode);
				}


			}

			if (ErrorCode==0)
			{
				// W comes last. Requesting it spooled yields 18, but only after the other selected
				// axes have already moved.
				if ((motor & 256)==256)
				{
					if (spool)
					{
						ErrorCode = 18;
                    }
					else
                        WGerade(0, 0, DAT.A.PosMaxW - (DAT.A.PosRefW + DAT.A.TempPosRefW), out ErrorCode);
				}
			}
		}

        #region HomeGeradeNeu_fix
        /// <summary>
        /// Home in Geradeausbewegung, feste Variante
        /// </summary>
        /// <param name="Motor">1= X-Achse,2=Y-Achse,4=Z-Achse</param>
        /// <param name="ErrorCode">0 = o.k. 
        /// ErrorCode = 22 Control ist nicht bereit.
        /// </param>
        public void HomeGeradeNeu_fix(int Motor, out int ErrorCode)
		{
			float currfreq,speedstep,top1,newvel;
			Int32 XMotor,DistX,DistY,DistZ;
			int mydist = 0, Y2Distanz = 0,Z2Distanz = 0, StepsDist = 0; 
			int Achse = 0;
			double RampWertNeumotor = 0;
			int ReloadStepsOnRamp,spoolflag,SpoolStepReload,spooldivide,reload; 
			int SpoolReload = 0, spoolzeit;
			int AchsBits, FlagX, FlagY, FlagZ;
            int spooltime = 0;
            
			ErrorCode = 0;
			int temp1=0,stepsize=0;


			// ControlProps bit 8192 selects the frame format. When it is clear, a ramp from fixed
			// constants is sent mostly as single bytes. When it is set, a timer ramp from
			// CalcSpeedWerte is sent with int and long values. With 8192 clear and bit 4 or 32
			// set, nothing is sent and ErrorCode stays 0.
			if((DAT.COMD.ControlProps & 8192) ==0)
			{

				if((DAT.COMD.ControlProps & 4) ==0 )
				{
					
					if((DAT.COMD.ControlProps & 32) ==0 )
					{
					
						DistX = 0;
						DistY = 0;
						DistZ = 0;
						XMotor = Motor;
						top1 = 4500;
						spooldivide = 100;
						currfreq = 1000;
						speedstep = 14;
						FlagX = 0;
						FlagY = 0;
						FlagZ = 0;

						// top1 starts at 4500 and is scaled by BremsFaktor in percent, so 50 gives
						// 2250.
						top1 = top1 * DAT.A.BremsFaktor / 100f;

						if (DAT.A.StopFlag) return;

						// Only the first set bit among X (1), Y (2) and Z (4) is homed. Each
						// branch needs the actual position above 10 and not beyond its max;
						// otherwise it returns with ErrorCode still 0.
						if ((XMotor & 1)!=0)
						{
						    FlagX = 1;
						
							if ((DAT.A.PosIstX > 10) && (DAT.A.PosIstX <= DAT.A.PosMaxX) ) 
							{
								XMotor =1;
								// The step distance is the way from the current position down to
								// 10, divided by the axis factor. Example: PosIstX 110 with
								// AchsFaktorX 0.05 gives 2000 steps, and half of that, 1000,
								// becomes the ramp length.
								DistX = (int) ((DAT.A.PosIstX-10) / DAT.A.AchsFaktorX);
								Achse = 0;
								StepsDist = DistX;
								mydist= StepsDist;
								ReloadStepsOnRamp = StepsDist / 2;
								// The two secondary distances carry the other axes' values, which
								// are 0 here.
								Y2Distanz = DistY;
								Z2Distanz	= DistZ;
							}
							else
							{
								return; //EmergencyOut
							}
						}
						else if ((XMotor & 2)!=0)
						{
						    FlagY = 1;
							if ((DAT.A.PosIstY > 10) && (DAT.A.PosIstY <= DAT.A.PosMaxY) )
							{
								XMotor =2;
								DistY = (int) ((DAT.A.PosIstY-10) / DAT.A.AchsFaktorY);
								Achse = 1;
								StepsDist = DistY;
								mydist = StepsDist;
								ReloadStepsOnRamp = StepsDist / 2;
								Y2Distanz = DistX;
								Z2Distanz = DistZ;
							}
							else
							{
								return; //EmergencyOut
							}
						}
						else if ((XMotor & 4)!=0)
						{
						    FlagZ = 1;
							// Z is further scaled by its own brake factor and is sent as motor
							// code 20 rather than 4.
							top1 = top1 * DAT.A.BremsZFaktor / 100f;
						
							if ((DAT.A.PosIstZ > 10) && (DAT.A.PosIstZ <= DAT.A.PosMaxZ)  )
							{
								XMotor =20;
								DistZ = (int) ((DAT.A.PosIstZ-10) / DAT.A.AchsFaktorZ);
								Achse = 2;
								StepsDist = DistZ;
								mydist = StepsDist;
								ReloadStepsOnRamp = StepsDist / 2;
								Y2Distanz = DistX;
								Z2Distanz = DistY;
							}
							else
							{
								return;//EmergencyOut
							}
						}
						else
						{
							return;	//EmergencyOut
						}

						// Case top1 at most 2500: reload is top1/10, and a reload above 100 is
						// split into a spool part of 100 plus a step part. Example: top1 2250
						// gives reload 225, SpoolReload 100, SpoolStepReload 126 and spoolflag 0.
						// A reload of 80 gives 80, 80 and spoolflag 3.
						if(top1 <=2500)
						{
							reload= (int) System.Math.Max(1.0,(top1/10));
					
							if (reload <= spooldivide)
							{
								SpoolReload =reload;
								SpoolStepReload = reload;
								spoolflag = 3;
							}
							else
							{
								SpoolReload = spooldivide;
								SpoolStepReload = reload - SpoolReload +1;
								spoolflag =0;
								// If the step part exceeds half the distance, reload is cut to the
								// ramp length plus the spool part minus 1, made odd, and split
								// again. Example: ramp length 50 gives 149, which is still above
								// 100, so the step part becomes 50.
								if (SpoolStepReload >= ReloadStepsOnRamp)
								{
									reload =ReloadStepsOnRamp+ SpoolReload-1;
							
									if ((reload & 1)==0)
									{
										reload--;
									}
									if (reload <= spooldivide)
									{
										SpoolReload =reload;
										SpoolStepReload = reload;
										spoolflag = 3;
									}
									else
									{
										SpoolStepReload = reload - SpoolReload +1;
									}
								}
							}
					
							// In this case the axis index is shifted by 3 before the tripling
							// below, so X, Y and Z are sent as 9, 12 and 15. Byte 33 is sent here,
							// and byte 32 in the other case.
							Achse+=3;
							myOutCOM.SendByte(33);

							// StepsDist / reload is integer division, so newvel is truncated
							// before the low-speed value is derived from it.
							newvel = StepsDist /reload;
							RampWertNeumotor = StepsDist /newvel;
						}
						else
						{
							// Case top1 above 2500: reload counts steps of 14 from 1000 up to
							// top1, so 4500 gives 250. It is capped at half the distance and kept
							// odd, and the spool part is 1.
							reload = (int)System.Math.Max(1.0,((top1 - currfreq) /speedstep));
                        
							if (reload >= ReloadStepsOnRamp)
							{

								reload= ReloadStepsOnRamp;
								if ((reload & 1)==0)
								{
									reload--;
								}
							}
							
							SpoolReload=1;
							SpoolStepReload= reload - SpoolReload +1;
							spoolflag = 0;

							myOutCOM.SendByte(32);
							// RampWertNeumotor works out to 1000 + reload*14, for example 4500 for
							// reload 250.
							newvel = StepsDist /(currfreq + reload*speedstep);
							RampWertNeumotor = StepsDist /newvel;
						}
				
						// Here the index is only tripled, giving 0, 3 and 6 for X, Y and Z.
						Achse = 3*Achse;
				
						DAT.A.RealLowSpeed=RampWertNeumotor;
						OnMoveKosy_ValueChanged(DAT.Constants.LowSpeedChange); 
				
				
						// The parameters are sent only after the control answers with code 22. The
						// order and widths below form the frame for this format, closed by waiting
						// for code 6.
						myOutCOM.WaitCode(22,out ErrorCode);

						if (ErrorCode==0)
						{
							myOutCOM.SendByte(Achse);
							myOutCOM.SendByte(XMotor);
							myOutCOM.SendByte(spoolflag);
							myOutCOM.SendByte(SpoolReload); 
							myOutCOM.SendByte(reload); 
							myOutCOM.SendByte(SpoolStepReload);
							myOutCOM.SendByte(FlagX);
							myOutCOM.SendByte(FlagY);
							myOutCOM.SendByte(FlagZ);
							myOutCOM.SendLong(mydist,ref ErrorCode);
							myOutCOM.SendLong(ReloadStepsOnRamp,ref ErrorCode);
							myOutCOM.SendLong(Y2Distanz,ref ErrorCode);
							myOutCOM.SendLong(Z2Distanz,ref ErrorCode);
							myOutCOM.WaitCode(6,out ErrorCode);
							if (ErrorCode==0)
							{
								myOutCOM.HandleStep(ref ErrorCode);
							}
						}
					}
				}
			}
			else
			{
				//TimerInitial
				DistX = 0; 
				// Timer-based format. AchsBits starts with the X, Y and Z bits set, and the moved
				// axis clears its own bit when its EndSwitchDir bit is set. X on that side
				// therefore sends 6, Y sends 5 and Z sends 3.
				DistY = 0; 
				DistZ = 0; 
				XMotor = Motor; 
				AchsBits = 7;
    
				if (DAT.A.StopFlag) return;
				
				// spoolzeit starts from the one-axis maximum scaled by BremsFaktor, floored at 1.
				// The chosen axis then scales it by its own brake factor and divides it by that
				// axis's _100 factor, truncating to int.
				spoolzeit = System.Math.Max(1,DAT.A.VG00Max1Achs*DAT.A.BremsFaktor/100);
				if((DAT.COMD.ControlProps & 2048)!=0)
				{
				}
				else
				{
					if ((Motor & 1)==1)
					{
						// With the EndSwitchDir bit clear, the axis travels from its position down
						// to 10, with backlash compensation called with -1. With the bit set, it
						// travels up to 10 below its max, with 0 passed instead. A failed
						// compensation, a stop request or a zero distance returns before anything
						// is sent.
						if ((DAT.A.EndSwitchDir & 1 ) == 0)
						{
							if ((DAT.A.PosIstX > 10) && (DAT.A.PosIstX <= DAT.A.PosMaxX) ) 
							{
								XMotor =1;
								SpielAusgleich(XMotor,-1,-1,-1,out ErrorCode);
								if ((ErrorCode!=0) || (DAT.A.StopFlag))
								{
									return;
								}
								DistX = (int) ((DAT.A.PosIstX-10) / DAT.A.AchsFaktorX);
								if (DistX==0)
								{
									return;
								}
								spoolzeit = System.Math.Max(1,(spoolzeit*DAT.A.BremsXFaktor/100));
								spoolzeit=(int) (spoolzeit/DAT.A.AchsFaktorX_100);
								StepsDist = DistX;
								Achse =0;
								Y2Distanz = DistY;
								Z2Distanz = DistZ;
								mydist= StepsDist;
							}
							else
							{
								return;//EmergencyOut;
							}
						}
						else
						{
							if (DAT.A.PosIstX <= (DAT.A.PosMaxX -10))
							{
								XMotor =1;
								SpielAusgleich(XMotor,0,0,0,out ErrorCode);
								if ((ErrorCode!=0) || (DAT.A.StopFlag))
								{
									return;
								}
								// Example: PosMaxX 300, PosIstX 190 and AchsFaktorX 0.05 give (300
								// - 190 - 10) / 0.05 = 2000 steps.
								DistX = (int) ((DAT.A.PosMaxX - DAT.A.PosIstX - 10) / DAT.A.AchsFaktorX);
								if (DistX==0)
								{
									return;
								}
								
								spoolzeit = System.Math.Max(1,(spoolzeit*DAT.A.BremsXFaktor/100));
								spoolzeit=(int) (spoolzeit/DAT.A.AchsFaktorX_100);
								StepsDist= DistX;
								Achse=0;
								Y2Distanz = DistY;
								Z2Distanz = DistZ;
								mydist= StepsDist;
								AchsBits &= 6;
							}
							else
							{
								return;//EmergencyOut
							}
					
						}
					}
					else
					{
						if ((Motor & 2)==2)
						{
							if ((DAT.A.EndSwitchDir & 2 ) == 0)
							{
						
								if ((DAT.A.PosIstY > 10) && (DAT.A.PosIstY <= DAT.A.PosMaxY) )
								{
									XMotor =2;
									SpielAusgleich(XMotor,-1,-1,-1,out ErrorCode);
									if ((ErrorCode!=0) || (DAT.A.StopFlag))
									{
										return;
									}
									DistY = (int) ((DAT.A.PosIstY - 10) / DAT.A.AchsFaktorY);
									if (DistY==0)
									{
										return;
									}
									spoolzeit = System.Math.Max(1,(spoolzeit*DAT.A.BremsYFaktor/100));
									spoolzeit=(int) (spoolzeit/DAT.A.AchsFaktorY_100);
									StepsDist = DistY;
									Achse =1;
									Y2Distanz = DistX;
									Z2Distanz = DistZ;
									mydist = StepsDist;
								}
								else
								{
									return; //EmergencyOut
								}
							}
							else
							{
						
								if (DAT.A.PosIstY <= (DAT.A.PosMaxY -10))
								{
									XMotor =2;
									SpielAusgleich(XMotor,0,0,0,out ErrorCode);
									if ((ErrorCode!=0) || (DAT.A.StopFlag))
									{
										return;
									}
									DistY = (int) ((DAT.A.PosMaxY - DAT.A.PosIstY - 10) / DAT.A.AchsFaktorY);
									if (DistY==0)
									{
										return;
									}
									spoolzeit = System.Math.Max(1,(spoolzeit*DAT.A.BremsYFaktor/100));
									spoolzeit=(int) (spoolzeit/DAT.A.AchsFaktorY_100);
									StepsDist= DistY;
									Achse =1;
									Y2Distanz = DistX;
									Z2Distanz = DistZ;
									mydist= StepsDist;
									AchsBits &= 5;
								}
								else
								{
									return;	//EmergencyOut
								}
							}
						}
						else
						{
							if ((Motor & 4)==4)
							{
						
								if ((DAT.A.EndSwitchDir & 4 ) == 0)
								{
						
									if ((DAT.A.PosIstZ > 10) && (DAT.A.PosIstZ <= DAT.A.PosMaxZ) )
									{
										// Z is again sent as motor code 20, whose bit 4 selects
										// the Z factor when the low speed is computed below.
										XMotor =20;
										SpielAusgleich(XMotor,-1,-1,-1,out ErrorCode);
										if ((ErrorCode!=0) || (DAT.A.StopFlag))
										{
											return;
										}
										DistZ = (int) ((DAT.A.PosIstZ -10) / DAT.A.AchsFaktorZ);
										if (DistZ==0) return ;
										spoolzeit = System.Math.Max(1,(spoolzeit*DAT.A.BremsZFaktor/100));
										spoolzeit=(int) (spoolzeit/DAT.A.AchsFaktorZ_100);
										StepsDist= DistZ;
										Achse = 2;
										Y2Distanz = DistX;
										Z2Distanz = DistY;
										mydist= StepsDist;
									}
									else
									{
										return; //EmergencyOut
									}
								}
								else
								{
									if (DAT.A.PosIstZ <= (DAT.A.PosMaxZ -10))
									{
										XMotor =20;
										SpielAusgleich(XMotor,0,0,0,out ErrorCode);
										if ((ErrorCode!=0) || (DAT.A.StopFlag))
										{
											return;
										}
										DistZ = (int) ((DAT.A.PosMaxZ - DAT.A.PosIstZ- 10) / DAT.A.AchsFaktorZ);
										if (DistZ==0) return;
										spoolzeit = System.Math.Max(1,(spoolzeit*DAT.A.BremsZFaktor/100));
										spoolzeit=(int) (spoolzeit/DAT.A.AchsFaktorZ_100);
										StepsDist= DistZ;
										Achse = 2;
										Y2Distanz = DistX;
										Z2Distanz = DistY;
										mydist= StepsDist;
										AchsBits &= 3;
									}
									else return;
								}
							}
							else
							{
								return; //EmergencyOut
							}
						}
					}
				}

				// spoolzeit is capped at MaxFreq/10; MaxFreq is cast to int before the division.
				spoolzeit = System.Math.Min(spoolzeit,(int)DAT.A.MaxFreq/10);
				// The threshold is KosyRampeStart*StepFaktor. At or below it, the start frequency
				// is spoolzeit*10 and the timer value comes directly from spoolzeit. Example:
				// KosyRampeStart 20 and StepFaktor 5 give 100, so spoolzeit 80 starts at 800.
				if (spoolzeit<= DAT.A.KosyRampeStart*DAT.A.StepFaktor)
			
				{
					DAT.A.StartFrequenz = spoolzeit * 10;
					temp1= spoolzeit * 10;
					CalcSpeedWerte(ref DAT.A.StartFrequenz,ref temp1,mydist,out spooltime,out SpoolReload,out SpoolStepReload,out stepsize); 
					myOutCOM.CalcTimerwert(spoolzeit,ref stepsize);
				}
				else
				{
					// Above the threshold, the ramp starts at the threshold frequency and
					// CalcSpeedWerte can change the end value in temp1. spoolzeit is re-read from
					// it, and the timer value is recalculated only if spoolzeit now lies at or
					// below the threshold.
					DAT.A.StartFrequenz = DAT.A.KosyRampeStart*DAT.A.StepFaktor*10;
					temp1 = spoolzeit * 10;
					CalcSpeedWerte(ref DAT.A.StartFrequenz,ref temp1,mydist,out spooltime,out SpoolReload,out SpoolStepReload,out stepsize); 
					spoolzeit =temp1/10;
					if (spoolzeit<=DAT.A.KosyRampeStart*DAT.A.StepFaktor)
					{
					
						myOutCOM.CalcTimerwert(spoolzeit,ref stepsize);
					}
				}
				// The low speed is spoolzeit times the moved axis's factor, rounded half up by
				// adding 0.5 before truncating. For example, 90 * 0.05 + 0.5 = 5.
				if ((XMotor & 1)==1)
				{
					RampWertNeumotor=(int)(spoolzeit *DAT.A.AchsFaktorX+0.5);
				}
				else
				{
					if ((XMotor & 2)==2)
					{
						RampWertNeumotor=(int)(spoolzeit *DAT.A.AchsFaktorY+0.5);
					}
					else
					{
						if ((XMotor & 4)==4)
						{
							RampWertNeumotor=(int)(spoolzeit *DAT.A.AchsFaktorZ+0.5);
						}
					}
				}
				DAT.A.RealLowSpeed=RampWertNeumotor;  //aufrunden
				OnMoveKosy_ValueChanged(DAT.Constants.LowSpeedChange);
				// The axis index becomes (index + 3) * 3, that is 9, 12 or 15, with byte 33 sent
				// between the two steps.
				Achse += 3;
				myOutCOM.SendByte(33);
		
				Achse=3*Achse;
				// After code 22 the timer frame follows: axis, motor code, spool time, the two
				// reload values and step size as ints, AchsBits, then the three distances as
				// longs, closed by code 6.
				myOutCOM.WaitCode(22,out ErrorCode);
				if (ErrorCode==0)
				{
					myOutCOM.SendByte(Achse);
					myOutCOM.SendByte(XMotor);
					myOutCOM.SendLong(spooltime,ref ErrorCode);
					myOutCOM.SendInt(SpoolReload,ref ErrorCode);
					myOutCOM.SendInt(SpoolStepReload,ref ErrorCode);
					myOutCOM.SendInt(stepsize,ref ErrorCode);
					myOutCOM.SendByte(AchsBits);
					myOutCOM.SendLong(mydist,ref ErrorCode);
					myOutCOM.SendLong(Y2Distanz,ref ErrorCode);
					myOutCOM.SendLong(Z2Distanz,ref ErrorCode);
					myOutCOM.WaitCode(6,out ErrorCode);
					if (ErrorCode==0)
					{
						myOutCOM.HandleStep(ref ErrorCode);
					}
				}
			}
		}

        #endregion

	}
}
