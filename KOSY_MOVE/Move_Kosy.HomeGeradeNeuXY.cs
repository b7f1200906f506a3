/*
Programm zu KOSY Anlagen - Klasse für diverse Bewegungsausführungen
*/
using System;
using System.Windows.Forms;
using DAT;
using OUTM;
using GV = DAT.A;

namespace KOSY_MOVE
{
	public partial class Move_Kosy
	{ 
        ///------------------------------------------------------------------------
        /// <summary>
        ///   Fährt die X- und Y-Achse über den Antastweg in Richtung Endschalter.
        /// </summary>
        /// <param name="MotorX">motorMask of x axis</param>
        /// <param name="MotorY">motorMask of y axis</param>
        /// <param name="ErrorCode">errornumber, 0 is no error.</param>
        /// <remarks>
        /// wenn Verfahrweg null dann Motor Maske auf null setzen und motor nicht refferenzieren lassen (sonst starten beide
        /// achsen und wir warten vergeblich auf einen Interrupt für x-achse im abfahrweg null)
        /// </remarks>
        public void HomeGeradeNeuXY(int MotorX, int MotorY, out int ErrorCode)   //Bewegung des Kosy von beliebiger Postion auf Position
	    {
		    // T holds the step count of the main (longer) axis as a double. It later serves as the
		    // divisor for each axis's percentage share and for the travel time.
		    double  T = 0;
		    double  Xweg = 0;
		    int     Aweg = 0, Windex = 0, Hauptweg = 0, Nebenweg = 0;
		    int     Xwegf=0, Ywegf=0;
		    // mIrqMask starts with the X, Y and Z bits set (7). The toward-maximum branches clear
		    // the X bit (leaving 6) or the Y bit (leaving 5), and the result is sent as one byte
		    // in the parameter block.
		    int     mIrqMask=7;                     //XYZ-Irq-Maske default
		    int     Parametertabelle=0;
		    int     zWert, zVerzoegerung, zEffekt;
            int     zIrqMask;

			int 	Motor, meinMin = 0;
			double 	sekZiel;


            ErrorCode = 0;
            // Bit 0x01 of Motor stands for X and bit 0x02 for Y throughout. X is masked to its low
            // byte while Y is ORed in as given. Later steps clear a bit (&0xFE, &0xFD) for each
            // axis that has no distance to travel.
            Motor   = MotorX & 0xFF;    //get motorX mask
            Motor  |= MotorY;           //get motorY mask
		
            // A pending stop ends the call before any computation, leaving ErrorCode at 0.
            if( GV.StopFlag ) return;

            // With ControlProps bit 2048 clear, both axes approach toward position 0. With it set,
            // EndSwitchDir decides per axis whether the approach goes toward 0 or toward the
            // maximum.
            if (( DAT.COMD.ControlProps & 2048 ) == 0)
		    {
		    //1. Antastung über Ant.-Weg ausserhalb des Verfahrbereiches????   //
		    //-------------------------------------------------------------//
		    if (( Motor & 0x01 ) != 0 )
            {
               // Only a position strictly above AntastWeg and not beyond PosMaxX yields a move.
               // The distance is converted to steps by dividing by AchsFaktorX and truncating,
               // e.g. PosIstX 12.0, AntastWeg 2.0 and AchsFaktorX 0.01 give Xwegf 1000. A result
               // that truncates to 0 drops the X bit.
               if( (GV.PosIstX > GV.AntastWeg) && (GV.PosIstX <= GV.PosMaxX))
               {
                  Xwegf  = (int)((GV.PosIstX - GV.AntastWeg)/GV.AchsFaktorX);
                  if(Xwegf == 0 ) Motor &= 0xFE;
               }
               else if(Xwegf == 0) Motor &= 0xFE;
            }
		    if (( Motor & 0x02 ) != 0 )
            {
               if( (GV.PosIstY > GV.AntastWeg) &&  (GV.PosIstY <= GV.PosMaxY) )
               {
                  Ywegf  = (int)((GV.PosIstY - GV.AntastWeg)/GV.AchsFaktorY);
                  if(Ywegf == 0 ) Motor &= 0xFD;
               }
               else if(Ywegf == 0) Motor &= 0xFD;
            }

		    // With no axis left to move, the method returns without calling SpielAusgleich or
		    // sending anything, and ErrorCode stays 0.
		    if( Motor == 0 ) return;   //au revoir...
		    ///----------------------------------------------------------------
            /// 2.Ent-/Verriegelung
            ///----------------------------------------------------------------
            SpielAusgleich(Motor, -1,-1,-1, out ErrorCode);
    
		    if(( ErrorCode != 0 ) || GV.StopFlag ) return;
		    }
		    else //Nullposition ist unterstuetzt
		    {
                ///----------------------------------------------------------------	
                ///1ter Step: Antastung über Ant.-Weg in Endschalterrichtung
                ///----------------------------------------------------------------
                if( (Motor & 0x01) != 0 )
                {
                    // EndSwitchDir bit 0 picks the X direction. Clear means toward 0 with distance
                    // PosIstX - AntastWeg; set means toward PosMaxX with distance PosMaxX -
                    // PosIstX - AntastWeg.
                    if( (GV.EndSwitchDir & 0x01) == 0 )
                    {
                        if( (GV.PosIstX > GV.AntastWeg) && (GV.PosIstX <= GV.PosMaxX) )
                        {
                            Xwegf  = (int)((GV.PosIstX - GV.AntastWeg)/GV.AchsFaktorX);
                            if(Xwegf == 0 ) Motor &= 0xFE;
                        }
                        else
                        {
                            Motor &= 0xFE;
                        }
                    }
                    else
                    {
                        // Toward the maximum the axis moves only if at least AntastWeg of room
                        // remains, e.g. PosMaxX 200, PosIstX 150, AntastWeg 2 and AchsFaktorX 0.01
                        // give (200 - 150 - 2) / 0.01 = 4800 steps.
                        if(GV.PosIstX <= GV.PosMaxX - GV.AntastWeg)
                        {
                            Xwegf  = (int)((GV.PosMaxX - GV.PosIstX - GV.AntastWeg)/GV.AchsFaktorX);
                            if(Xwegf == 0 ) Motor &= 0xFE;
                            mIrqMask &= 6;   //x-antastungsbit löschen
                        }
                        else
                        {
                            Motor &= 0xFE;
                        }
                    }
                }
                ///----------------------------------------------------------------
                ///1ter Step:y-Achse
                ///----------------------------------------------------------------
                if( (Motor & 0x02) != 0 )
                {
                    // Same rule for Y with EndSwitchDir bit 1, PosMaxY and AchsFaktorY. A Y
                    // approach toward the maximum clears mIrqMask bit 1 instead of bit 0.
                    if( (GV.EndSwitchDir & 0x02) == 0 )
                    {
                        if( (GV.PosIstY > GV.AntastWeg) && (GV.PosIstY <= GV.PosMaxY) )
                        {
                            Ywegf  = (int)((GV.PosIstY - GV.AntastWeg)/GV.AchsFaktorY);
                            if(Ywegf == 0 ) Motor &= 0xFD;
                        }
                        else
                        {
                            Motor &= 0xFD;
                        }
                    }
                    else
                    {
                        if(GV.PosIstY <= GV.PosMaxY - GV.AntastWeg)
                        {
                            Ywegf  = (int)((GV.PosMaxY - GV.PosIstY - GV.AntastWeg)/GV.AchsFaktorY);
                            if(Ywegf == 0 ) Motor &= 0xFD;
                            mIrqMask &= 5;   //y-antastungsbit löschen
                        }
                        else
                        {
                            Motor &= 0xFD;
                        }
                    }
                }

                if( Motor == 0 ) return;   //au revoir...

                ///----------------------------------------------------------------
                /// 3.Ent-/Verriegelung
                ///----------------------------------------------------------------
                switch( GV.EndSwitchDir & 3 )
                {
                    case 0: SpielAusgleich(Motor, -1, -1, -1, out ErrorCode); break;
                    case 1: SpielAusgleich(Motor,  0, -1, -1, out ErrorCode); break;
                    case 2: SpielAusgleich(Motor, -1,  0, -1, out ErrorCode); break;
                    case 3: SpielAusgleich(Motor,  0,  0, -1, out ErrorCode); break;
                }

                if((ErrorCode != 0 ) || GV.StopFlag ) return;
		    }

		    // The longer distance becomes the main axis (Hauptweg) and the other the secondary one
		    // (Nebenweg); on a tie X wins. Windex and Parametertabelle record the choice, 0 for X
		    // and 1 for Y.
		    switch(Motor & 0x03)
		    {
                case (1): Hauptweg = Xwegf; Nebenweg = Ywegf; Parametertabelle = Windex = 0; break;
                case (2): Hauptweg = Ywegf; Nebenweg = Xwegf; Parametertabelle = Windex = 1; break;
                case (3): if(Xwegf >= Ywegf)
                          {
                              Hauptweg = Xwegf; Nebenweg = Ywegf; Parametertabelle = Windex = 0;
                          }
                          else
                          {
                              Hauptweg = Ywegf; Nebenweg = Xwegf; Parametertabelle = Windex = 1;
                          } 
                          break;
		    }

            // T ends up equal to Hauptweg, since Windex was set from the same choice.
            switch (Windex)
            {
                case 0: T = Xwegf; break;
                case 1: T = Ywegf; break;
            }

            DrehWinkGrad(Hauptweg, Nebenweg);

			// Straight-line length in steps. The double casts keep the squares from overflowing
			// int, e.g. 3000 and 4000 steps give 5000.
			double dDist= Math.Sqrt(Xwegf*(double)Xwegf+Ywegf*(double)Ywegf);

            // The base speed comes from the one-axis or two-axis limit, raised to at least 1, then
            // scaled by BremsFaktor as a percentage, e.g. VG00Max2Achs 400 and BremsFaktor 50 give
            // 200.
            switch (Motor & 0x03)
            {
                case 1:
                case 2: meinMin = Math.Max(1, GV.VG00Max1Achs); break;
                case 3: meinMin = Math.Max(1, GV.VG00Max2Achs); break;
            }

            meinMin = (int)((meinMin * GV.BremsFaktor)/100.0);

            int yMin = meinMin;

            // iTmpMinX is X's distance as a percentage of the main axis (100 when X is the main
            // axis); above BremsXFaktor the speed is cut proportionally. Example with base 200 and
            // BremsXFaktor 60: X as main axis gives min(200, 200*60/100) = 120, while X at 3000 of
            // 4000 steps is 75 percent and gives 200*60/75 = 160.
            if((Motor & 0x01) != 0 )
            {
                //hier berechne ich wie schnell die x-Achse gefahren werden kann da x-Achse der Minimalwert sein muß
                int iTmpMinX = (int)Math.Max(1.0, Xwegf * 100.0 / T);
                if (iTmpMinX > GV.BremsXFaktor)
                {
                    yMin = Math.Min(yMin, Math.Max(1, meinMin * GV.BremsXFaktor / iTmpMinX));
                }
            }
            
            // Same limit for Y with BremsYFaktor; yMin keeps the lowest result of both axes and
            // the base speed.
            if((Motor & 0x02) != 0 )
            {
                //hier berechne ich wie schnell die y-Achse gefahren werden kann da y-Achse der Minimalwert sein muß
                int iTmpMinY = (int)Math.Max(1.0, Ywegf * 100.0 / T);
                if (iTmpMinY > GV.BremsYFaktor)
                {
                    yMin = Math.Min(yMin, Math.Max(1, meinMin * GV.BremsYFaktor / iTmpMinY));
                }
            }

            meinMin = yMin;

            // The speed is divided by AchsFaktorX_100 or AchsFaktorY_100 of the main axis and kept
            // at least 1. It is then capped at MaxFreq / 10, using integer division.
            switch (Windex)
            {
                case 0: meinMin = (int)Math.Max(1.0, meinMin/GV.AchsFaktorX_100); break;
                case 1: meinMin = (int)Math.Max(1.0, meinMin/GV.AchsFaktorY_100); break;
            }

            meinMin = (int)Math.Min(meinMin, (GV.MaxFreq / 10));

		    // Up to the ramp start (KosyRampeStart * StepFaktor), start and target frequency are
		    // both meinMin * 10, so no ramp is built. CalcSpeedWerte fills the four transfer
		    // values and CalcTimerwert then adjusts zIrqMask for that speed. GV.StartFrequenz is
		    // shared state passed by ref, so it keeps whatever CalcSpeedWerte leaves in it.
		    if(meinMin <= GV.KosyRampeStart * GV.StepFaktor )
		    {
               GV.StartFrequenz = meinMin * 10;
               int zieFreq = meinMin * 10;
               CalcSpeedWerte(ref GV.StartFrequenz, ref zieFreq, Hauptweg, out zWert, out zVerzoegerung, out zEffekt, out zIrqMask);
               myOutCOM.CalcTimerwert(meinMin, ref zIrqMask);
		    }
		    else
		    {
                // Above the ramp start, the move starts at the ramp-start frequency and ramps to
                // meinMin * 10. CalcSpeedWerte may lower zieFreq, so meinMin is recomputed from
                // it, and CalcTimerwert is called only if the result dropped to the ramp start or
                // below.
                GV.StartFrequenz = GV.KosyRampeStart * GV.StepFaktor * 10;
                int zieFreq = meinMin * 10;
                CalcSpeedWerte(ref GV.StartFrequenz, ref zieFreq, Hauptweg, out zWert, out zVerzoegerung, out zEffekt, out zIrqMask);
                meinMin = zieFreq / 10;
                if (meinMin <= GV.KosyRampeStart * GV.StepFaktor)
                {
                    myOutCOM.CalcTimerwert(meinMin, ref zIrqMask);
                }
		    }


		    // Xweg is reused here for the main-axis speed in axis units: meinMin times the axis
		    // factor plus 0.5, truncated, e.g. 120 * 0.01 + 0.5 = 1.7 gives 1.
		    switch(Windex)
		    {
                case 0: Xweg = (int)(meinMin * GV.AchsFaktorX + 0.5);break;
                case 1: Xweg = (int)(meinMin * GV.AchsFaktorY + 0.5);break;
		    }


            // sekZiel is the main-axis travel time T / Xweg. Dividing the path length by it gives
            // the path speed Xweg * dDist / T, e.g. 2 * 5000 / 4000 = 2.5 for a 3000 by 4000 step
            // diagonal.
            sekZiel = T/Xweg ;
		    Xweg   = dDist/sekZiel;

            // The path speed is stored in GV.RealLowSpeed and listeners are notified with
            // LowSpeedChange before the transfer starts.
            GV.RealLowSpeed = Xweg;
            OnMoveKosy_ValueChanged(DAT.Constants.LowSpeedChange);

		    // Parametertabelle becomes 3 * (Windex + 3): 9 when X is the main axis, 12 when Y is.
		    // Command byte 33 is sent in between, and the table value goes out only after the
		    // acknowledgement.
		    Parametertabelle += 3;
		    myOutCOM.SendByte(33);
		    Parametertabelle = 3*Parametertabelle;

		    ///----------------------------------------------------------------
		    ///Frequenztabelle holen
		    ///----------------------------------------------------------------                 

            myOutCOM.WaitCode(22, out ErrorCode);

            // Only the code-22 handshake gates the block; the Send calls share ErrorCode by ref
            // without checks between them.
            if( ErrorCode == 0 )
            {
                myOutCOM.SendByte(Parametertabelle);
                myOutCOM.SendByte(Motor);
                myOutCOM.SendLong(zWert, ref ErrorCode);
                myOutCOM.SendInt(zVerzoegerung, ref ErrorCode);
                myOutCOM.SendInt(zEffekt, ref ErrorCode);
                myOutCOM.SendLongInt(zIrqMask, ref ErrorCode);
                myOutCOM.SendByte(mIrqMask);
                myOutCOM.SendLong(Hauptweg, ref ErrorCode);
                myOutCOM.SendLong(Nebenweg, ref ErrorCode);
                // Aweg is 0 on every path through this method.
                myOutCOM.SendLong(Aweg, ref ErrorCode);

                ///Fahrancstoss abwarten
                myOutCOM.WaitCode(6, out ErrorCode);
                // HandleStep runs only after code 6 arrived without error.
                if( ErrorCode == 0 ) myOutCOM.HandleStep(ref ErrorCode);
            }
	}

        ///------------------------------------------------------------------------
        /// <summary>
        /// Fährt die V-Achse über den Antastweg in Endschalterrichtung.
        /// </summary>
        /// <param name="ErrorCode">errornumber, 0 is no error.</param>
        public void HomeGeradeNeuV(out int ErrorCode)   //Vertikalachse von beliebiger Postion auf Position fahren            
        {
            // EndSwitchDir bit 256 selects V's direction. Clear: if V is above AntastWeg and
            // within PosMaxV, VGerade gets AntastWeg. Set: if at least AntastWeg from the maximum,
            // VGerade gets PosMaxV - AntastWeg, e.g. 100 - 2 = 98. Otherwise nothing moves and
            // ErrorCode stays 0.
            ErrorCode = 0;
		
            //Nulldurchgang über Ant.-Weg in Endschalterrichtung      
            if((GV.EndSwitchDir & 256) == 0 )
            {
                if((GV.PosIstV > GV.AntastWeg) && (GV.PosIstV <= GV.PosMaxV)) VGerade(0, 0, GV.AntastWeg, out ErrorCode);
            }
            else
            {
                if(GV.PosIstV <= GV.PosMaxV - GV.AntastWeg) VGerade(0, 0, GV.PosMaxV - GV.AntastWeg, out ErrorCode);
            }
	}

        ///------------------------------------------------------------------------
        /// <summary>
        /// Fährt die W-Achse über den Antastweg in Endschalterrichtung.
        /// </summary>
        /// <param name="ErrorCode">errornumber, 0 is no error.</param>
        public void HomeGeradeNeuW(out int ErrorCode)   //Waschachse von beliebiger Postion auf Position fahren 
        {
            // Same scheme as the V axis, but using EndSwitchDir bit 32, PosIstW, PosMaxW and
            // WGerade.
            ErrorCode = 0;

            //Nulldurchgang über Ant.-Weg in Endschalterrichtung	 
            if((GV.EndSwitchDir & 32) == 0 )
            {
                if((GV.PosIstW > GV.AntastWeg) && (GV.PosIstW <= GV.PosMaxW)) WGerade(0, 0, GV.AntastWeg, out ErrorCode);
            }
            else
            {
                if(GV.PosIstW <= GV.PosMaxW - GV.AntastWeg)
                {
                    WGerade(0, 0, GV.PosMaxW - GV.AntastWeg, out ErrorCode);
                }
            }
	}

        ///------------------------------------------------------------------------
        /// <summary>
        /// F WerkStueckFrei\n
        /// O Fährt Z nach oben und danach XY (bzw. bei der Drehbank X) aus dem Werkstückbereich.
        /// </summary>
        /// <param name="ErrorCode">errornumber, 0 is no error.</param>
        public void WerkStueckFrei(out int ErrorCode)	
	{
        // Z moves first, and the XY move (or the X move on a lathe, IsDrehBank) follows only if Z
        // finished without error and no stop is pending. Targets subtract PosRef plus TempPosRef,
        // so they are given relative to that sum: -(reference sum) for Z and X, and PosMaxY or
        // PosMaxX minus the reference sum for the far side.
        UGerade(4, 0, 0, 0.0, 0.0, -(GV.PosRefZ + GV.TempPosRefZ), 0.0, out ErrorCode);

        if(!GV.StopFlag && (ErrorCode == 0))
        {
            if (!GV.IsDrehBank)
            {
                UGerade(3, 0, 0, -(GV.PosRefX + GV.TempPosRefX), (GV.PosMaxY) - (GV.PosRefY + GV.TempPosRefY), 0.0, 0.0, out ErrorCode);
            }
            else
            {
                UGerade(1, 0, 0, (GV.PosMaxX) - (GV.PosRefX + GV.TempPosRefX), 0.0, 0.0, 0.0, out ErrorCode);
            }
        }
	}


        ///----------------------------------------------------------------------
        /// <summary>
        /// F RefPunktAnfahren\n
        /// O Moves the axes towards it's reference automaticly due to their conditions
        /// </summary>
        /// <param name="ErrorCode">errornumber, 0 is no error.</param>
        public void RefPunktAnfahren(out int ErrorCode)  
        {
		double 		zeitVg00u;
		double	dDiffZ;

        // LowSpeed is set to 5.0 for all reference moves. The finally block restores the saved
        // value on every early return or exception.
        zeitVg00u = GV.LowSpeed;
        GV.LowSpeed = 5.0;
        try
        {
		
		//Anfahren Ref wird aus IRQ-Mode=1 heraus aufgerufen, daher nicht via Messagemechanismus, da wird Aufruf nachgelagert!

        if( (GV.CheckUAchse) && (( DAT.COMD.ControlProps & 1 ) == 1 ) )
        {
            // The comparison uses exact double equality: only when X and Y sit exactly on their
            // reference sums is Z handled alone. dDiffZ above 0.5 moves Z to -0.5 first and then
            // makes the call with third argument 1. Below 0 it makes the all-zero Z call.
            // Otherwise it makes only the call with 1.
            if( (GV.PosIstX == (GV.PosRefX+GV.TempPosRefX)) && (GV.PosIstY == (GV.PosRefY+GV.TempPosRefY)) )
            {
                    dDiffZ = GV.PosRefZ+GV.TempPosRefZ-GV.PosIstZ;
                    if( dDiffZ > 0.5 )
                    {
                        UGerade(4, 0, 0, 0, 0, -0.5, 0, out ErrorCode);
                        // Each step checks StopFlag and ErrorCode before the next, so a stopped or
                        // failed move ends the whole sequence.
                        if(GV.StopFlag || ErrorCode != 0 ) return;
                        UGerade(4, 0, 1, 0, 0, 0, 0, out ErrorCode);
                    }
                    else
                    {	
                        if( dDiffZ < 0.0 )
                        {
                            UGerade(4, 0, 0, 0, 0, 0, 0, out ErrorCode);
                            if(GV.StopFlag || ErrorCode != 0 ) return;
                        }
                        else
                        {
                            UGerade(4, 0, 1, 0, 0, 0, 0, out ErrorCode);
                            if(GV.StopFlag || ErrorCode != 0 ) return;
                        }
                    }
                    // U moves only if it is not exactly on its reference sum.
                    if( GV.PosIstU != (GV.PosRefU+GV.TempPosRefU) )
                    {
                        UGerade(8, 0, 0, 0, 0, 0, 0, out ErrorCode);
                    }
            }
            else    //Z ist zuerst anzufahren
            {
                    // Here dDiffZ is the reference Z sum itself, not a distance from PosIstZ. If
                    // it is exactly 0: Z zero call, then mask 11. Below 1.0, including negatives:
                    // -dDiffZ goes in the last coordinate argument, then mask 11, then the
                    // third-argument-1 call. Otherwise: Z to -(reference sum), mask 11, Z to -0.5,
                    // then the final call.
                    dDiffZ = GV.PosRefZ+GV.TempPosRefZ;
                    if( dDiffZ == 0.0 )
                    {
                        UGerade(4, 0, 0, 0, 0, 0, 0, out ErrorCode);
                        if(GV.StopFlag || ErrorCode != 0 ) return;

                        UGerade(11, 0, 0, 0, 0, 0, 0, out ErrorCode);
                        if(GV.StopFlag || ErrorCode != 0 ) return;
                    }
                    else
                    {
                        if( dDiffZ < 1.0 )
                        {
                            UGerade(4, 0, 0, 0, 0, 0, -dDiffZ, out ErrorCode);
                            if(GV.StopFlag || ErrorCode != 0 ) return;

                            UGerade(11, 0, 0, 0, 0, 0, 0, out ErrorCode);
                            if(GV.StopFlag || ErrorCode != 0 ) return;

                            UGerade(4, 0, 1, 0, 0, 0, 0, out ErrorCode);
                        }
                        else
                        {
                            UGerade(4, 0, 0, 0, 0, -(GV.PosRefZ+GV.TempPosRefZ), 0, out ErrorCode);
                            if(GV.StopFlag || ErrorCode != 0 ) return;
                            UGerade(11, 0, 0, 0, 0, 0, 0, out ErrorCode);
                            if(GV.StopFlag || ErrorCode != 0 ) return;
                            UGerade(4, 0, 0, 0, 0, -0.5, 0, out ErrorCode);
                            if(GV.StopFlag || ErrorCode != 0 ) return;

                            UGerade(4, 0, 1, 0, 0, 0, 0, out ErrorCode);
                        }
                    }
            }

        }
        else
        {
            // Same decisions as the U branch, but without any U move and with mask 3 instead of
            // 11.
            if( (GV.PosIstX == (GV.PosRefX+GV.TempPosRefX)) && (GV.PosIstY == (GV.PosRefY+GV.TempPosRefY)) )
            {
                    dDiffZ = GV.PosRefZ+GV.TempPosRefZ - GV.PosIstZ;
                    if( dDiffZ > 0.5 )
                    {
                            UGerade(4, 0, 0, 0, 0, -0.5, 0, out ErrorCode);
                            if(GV.StopFlag || ErrorCode != 0 ) return;
                            UGerade(4, 0, 1, 0, 0, 0, 0, out ErrorCode);
                    }
                    else
                    {	
                            if( dDiffZ < 0.0 )
                            {
                                UGerade(4, 0, 0, 0, 0, 0, 0, out ErrorCode);
                                if(GV.StopFlag || ErrorCode != 0 ) return;
                            }
                            else
                            {
                                UGerade(4, 0, 1, 0, 0, 0, 0, out ErrorCode);
                                if(GV.StopFlag || ErrorCode != 0 ) return;
                            }
                    }
		    }
            else
            {
                    dDiffZ = GV.PosRefZ+GV.TempPosRefZ;
                    if( dDiffZ == 0.0 )
                    {
                        UGerade(4, 0, 0, 0, 0, 0, 0, out ErrorCode);
                        if(GV.StopFlag || ErrorCode != 0 ) return;
                        UGerade(3, 0, 0, 0, 0, 0, 0, out ErrorCode);

                    }
                    else
                    {
                        if( dDiffZ < 1.0 )
                        {
                                UGerade(4, 0, 0, 0, 0, 0, -dDiffZ, out ErrorCode);
                                if(GV.StopFlag || ErrorCode != 0 ) return;
                                UGerade(3, 0, 0, 0, 0, 0, 0, out ErrorCode);
                                if(GV.StopFlag || ErrorCode != 0 ) return;

                                UGerade(4, 0, 1, 0, 0, 0, 0, out ErrorCode);
						}
                        else
                        {
                                UGerade(4, 0, 0, 0, 0, -(GV.PosRefZ+GV.TempPosRefZ), 0, out ErrorCode);
                                if(GV.StopFlag || ErrorCode != 0 ) return;
                                UGerade(3, 0, 0, 0, 0, 0, 0, out ErrorCode);
                                if(GV.StopFlag || ErrorCode != 0 ) return;
                                UGerade(4, 0, 0, 0, 0, -0.5, 0, out ErrorCode);
                                if(GV.StopFlag || ErrorCode != 0 ) return;

                                UGerade(4, 0, 1, 0, 0, 0, 0, out ErrorCode);
                        }
                    }
		    }
        }
		//nachträglich eingefügte Sonderfunktion, wird bei CBA45 am Wechsel des Reinigungsumlaufs für eine andere
		//Reinigungsposition im 2. Reinigungsbad benötigt
        if( ( DAT.COMD.ControlProps & 16384 ) == 16384 )
        {
            // With ControlProps bit 16384 set, one extra UCBAGerade_IF5 move with 192 follows, but
            // only if no stop or error occurred before. This return still passes through finally.
            if( GV.StopFlag || (ErrorCode != 0) ) return;
            UCBAGerade_IF5( 192, 0, 0, 0, 0, 0, 0, 0, 0, 0, out ErrorCode);
        }
        }
        finally
        {
            GV.LowSpeed = zeitVg00u;
        }

	}
	}
}
