/*
 * Turns one straight-line request for up to five axes into a KOSY bus move. Targets are converted
 * to step counts, checked against each axis's soft limit and compared with the spooled step
 * positions kept in DAT.A. The moving axes are then sorted into an axis group with a lead axis
 * (the one with the most steps), a direction mask and a speed. That speed is capped by limits for
 * the number of moving axes and by per-axis brake percentages, and everything is stored in a
 * LookAheadMoveTyp. Feed moves are blended with LastMove through CheckLookAheadAngle and
 * CalcSpeedWerte_LookAhead before SpoolLookAheadGerade is called. Rapid moves first flush a
 * pending feed move and are then spooled at once, field by field, through myOutCOM. Spooled step
 * positions advance before anything is sent, and a move that reaches the end becomes LastMove, so
 * each call builds on the state the previous call left behind.
 */
using System;
using System.Windows.Forms;
using DEV_UTILS;
using OUTM;
using STRUDAT;
using MAGL;
using MISC;

namespace KOSY_MOVE
{
	public partial class Move_Kosy
	{
		/// <summary>
		/// Plans one straight move of up to five axes (X, Y, Z, U, B). MotorSave selects the axes
		/// by bit: 1=X, 2=Y, 4=Z, 8=U, 64=B. SpeedFlag is non-zero for a feed move, which is
		/// blended with the previous one, and zero for a rapid move, which is spooled at once.
		/// ErrorFlag is 0 on success.
		/// </summary>
		public void LookAheadUBGerade  (int MotorSave, int MassArt, int SpeedFlag, double XSave, double YSave, double ZSave, double USave, double BSave, out int ErrorFlag ) 
		{
			
			//  UB-Gerade mit LookAhead-Funktion   
			//  MassArt    
			//    0     = absolut 
			//    sonst = relativ  
			
			double MCalc = 0;
			// Copies of the five absolute step differences in X, Y, Z, U, B order, held as
			// doubles. They are used for the lead-axis comparisons, the path length and the share
			// percentages without integer truncation.
			double StepsDiffAbs1 = 0;
			double StepsDiffAbs2 = 0;
			double StepsDiffAbs3 = 0;
			double StepsDiffAbs4 = 0;
			double StepsDiffAbs5 = 0;
			// Step count of the lead axis. Path length, speed shares and the real path speed are
			// all taken relative to it.
			double HauptSchritte = 0;
			double AchsGeschw = 0;
			double Verhaeltnis = 0;
			double RealLowSpeed = 0;

			// Step counts in send order. Schritte1 is always the lead axis, and the others hold
			// the remaining axes in the fixed order that the chosen switch case sets.
			int Schritte1 = 0;
			int Schritte2 = 0;
			int Schritte3 = 0;
			int Schritte4 = 0;
			int Schritte5 = 0;
			int ZReal = 0;
			// Per-axis direction flags: 1 when the difference is negative, 0 otherwise. An axis
			// that does not move keeps 0.
			int richtungX = 0;
			int richtungY = 0;
			int richtungZ = 0;
			int richtungU = 0;
			int richtungB = 0;
			int winkel12 = 0;
			int winkel13 = 0;
			int winkel14 = 0;
			int winkel15 = 0;
			// Direction mask sent with the move, built further down from the richtung flags.
			int Richtung = 0;
			// Starts as the lead axis index and collects the offsets for the axis group. It is
			// multiplied by 3 to form the SubCode.
			int Index_Achse = 0;
			int HalbeAchse = 0;
			// Axis group class from 0 to 9. It selects the command code and how many step fields
			// are spooled for a rapid move.
			int Achsen = 0;
			// Working copy of the axis bits. Bits are removed for a missing Z axis and for axes
			// with zero steps, so the later group and speed choices only see axes that really
			// move.
			int MotorFlag = 0;
			int MotorOrig = 0;
			int SpeedFlag2 = 0;
			int DrehSpeed1 = 0;
			// Running minimum of the brake-limited speed during the per-axis share checks.
			int DepthLevel = 0;
			int RampenEnde = 0;
			// Frequency arguments (speed times 10) passed by reference into CalcSpeedWerte and
			// CalcSpeedWerte_LookAhead. F3 is the start, F2 the maximum and F1 the end.
			int F1 = 0;
			int F2 = 0;
			int F3 = 0;
			int AnzahlBTKonstant = 0;
			int IndexStart = 0;
			int IndexSoll1 = 0;
			int IndexSoll2 = 0;
			int AchsBremsXFaktor = 0;
			int AchsBremsYFaktor = 0;
			// Command code byte that is stored in Move.BefCode.
			int StrData = 0;
			int AchsenBewegung = 0;
			int Z_Achse_Aktiv = 0;
			// Lead axis number, 0=X, 1=Y, 2=Z, 3=U, 4=B. It is kept apart from Index_Achse because
			// the index gets offsets added.
			int BMover = 0;
			// Move starts from LastMove, so any field not set below keeps the value from the
			// previous move.
			Move_Kosy.LookAheadMoveTyp Move = LastMove;	
			
			// Axis limit errors are ORed into this flag bit by bit, using the same bit values as
			// MotorSave.
			ErrorFlag = 0;	

			//  globale Achsendaten-Struktur belegen  
			DAT.A.SlowOffset = 0;
			// The display feed shows LowSpeed at first and is replaced by the real path speed once
			// the move is planned.
			DAT.A.AnzVorschub = Convert.ToString( DAT.A.LowSpeed ); 
			// Tells listeners that the feed display changed. The event fires a second time further
			// down once the real path speed is known.
			OnMoveKosy_ValueChanged( 8 );		    // 8 = Feed-Wert-Change

			// MotorOrig keeps the request as it was given. The depth-correction test further down
			// needs to know whether Z was asked for, even after MotorFlag has lost bits.
			MotorOrig = MotorSave;
			MotorFlag = MotorOrig ;	// Motor-Flag  
			// Group 0 (X/Y/Z only) is the default until the axis switch picks a group.
			Achsen = 0 ;
			//  NotAusFlag prüfen
			if  ( (MotorFlag & 8) != 0 )
			{
				// When the U bit is requested and bit 1 of ControlProps is clear, the call stops
				// with error 18. At that point no target or spooled step position has been changed
				// yet.
				if ( ( DAT.COMD.ControlProps & 1 ) == 0 )  // Nothaltsimulation test  
				{
					// Error 18 is returned directly and bypasses the limit error mapping further
					// down.
					ErrorFlag = 18;
					return;
				}
			}		

			// Working copy of the speed selector. Non-zero means a feed move, zero means a rapid
			// move.
			SpeedFlag2 = SpeedFlag ; 		   // Flag für Geschwindigkeit

			if (DAT.A.MitZAchse == false)
			{
				// Mask 251 clears bit 4, so without a Z axis, Z is ignored even when requested.
				MotorFlag = (MotorFlag & 251);
			}
            
            //    kommt relativer Fahrbefehl ?            
            if (MassArt != 0)   // relativer Fahrbefehl      
            {
                // Relative targets: the last spooled position plus the offset, set only for axes
                // whose bit is set. Example: SpoolPosIstX 20 with XSave -5 gives PosSollX 15. Axes
                // that are not selected keep the PosSoll from earlier calls.
                if ((MotorFlag & 1) == 1) DAT.A.PosSollX = (double)DAT.A.SpoolPosIstX + XSave;   // X-Soll-Position   
                if ((MotorFlag & 2) == 2) DAT.A.PosSollY = (double)DAT.A.SpoolPosIstY + YSave;   // Y-Soll-Position   
                if ((MotorFlag & 4) == 4) DAT.A.PosSollZ = (double)DAT.A.SpoolPosIstZ + ZSave;   // Z-Soll-Position   
                if ((MotorFlag & 8) == 8) DAT.A.PosSollU = (double)DAT.A.SpoolPosIstU + USave;   // U-Soll-Position   
                if ((MotorFlag & 64) == 64) DAT.A.PosSollB = (double)DAT.A.SpoolPosIstB + BSave; // B-Soll-Position   

            }
            else
            {
                // Absolute targets are measured from the reference point plus the temporary
                // reference offset. Example: PosRefX 5, TempPosRefX 2 and XSave 10 give PosSollX
                // 17.
                if ((MotorFlag & 1) == 1) DAT.A.PosSollX = (double)DAT.A.TempPosRefX + (double)DAT.A.PosRefX + XSave;   // X-Soll-Position   
                if ((MotorFlag & 2) == 2) DAT.A.PosSollY = (double)DAT.A.TempPosRefY + (double)DAT.A.PosRefY + YSave;   // Y-Soll-Position   
                if ((MotorFlag & 4) == 4) DAT.A.PosSollZ = (double)DAT.A.TempPosRefZ + (double)DAT.A.PosRefZ + ZSave;   // Z-Soll-Position   
                if ((MotorFlag & 8) == 8) DAT.A.PosSollU = (double)DAT.A.TempPosRefU + (double)DAT.A.PosRefU + USave;   // U-Soll-Position 
                if ((MotorFlag & 64) == 64) DAT.A.PosSollB = (double)DAT.A.TempPosRefB + (double)DAT.A.PosRefB + BSave; // B-Soll-Position   
            }

			if ((MotorFlag & 1) == 1)  // X-Achse  
			{
				// Adding 0.5 rounds non-negative targets to the nearest step. Example: PosSoll
				// 10.0 with AchsFaktor 0.005 gives 2000 steps. Targets below 0 or more than two
				// steps past StepsMax set this axis's error bit.
				DAT.A.StepsSollX = (int)(DAT.A.PosSollX / DAT.A.AchsFaktorX + 0.5); 		    // X-Sollschritte                   
				// Example: with StepsMaxX 4000, targets up to 4002 are accepted and 4003 sets bit
				// 1. A negative target also fails.
				if ( (DAT.A.StepsSollX < 0) || (DAT.A.StepsSollX > (DAT.A.StepsMaxX + 2)) )
				{
					// On a limit error the axis bit stays in MotorFlag and no difference is
					// computed. The error is reported further down and nothing is sent.
					ErrorFlag = (ErrorFlag | 1);
				}
				else
				{
					// The difference is taken against the step count already spooled, not against
					// a measured position, so consecutive calls chain. Example: target 2000 with
					// 2500 spooled gives -500, so richtungX becomes 1 and the absolute value is
					// 500.
					DAT.A.StepsDiffX = DAT.A.StepsSollX - DAT.A.RealSpoolSchritteX;
					if (DAT.A.StepsDiffX < 0) 
						richtungX = 1;
					else
						richtungX = 0;
					// The absolute value feeds the lead-axis choice, the path length and the step
					// fields that are sent. The sign is carried only by richtungX.
					DAT.A.StepsDiffAbsX = Math.Abs( DAT.A.StepsDiffX );
					// A zero-step axis is dropped from MotorFlag. It then counts neither in the
					// axis code nor in the speed class, and its stored position is left alone.
					if ( DAT.A.StepsDiffAbsX == 0 )
						MotorFlag = (MotorFlag & 254);	   // Achse sperren				
				}
			}
			else
			{
				// An axis that was not selected gets 0, so it never wins the lead-axis comparison
				// and adds nothing to the path length.
				DAT.A.StepsDiffAbsX = 0;
			}	


			if ((MotorFlag & 2) == 2)   // Y-Achse  
			{
				// Same rounding and limit rule as X, using Y's factor and StepsMaxY.
				DAT.A.StepsSollY = (int)(DAT.A.PosSollY / DAT.A.AchsFaktorY + 0.5); 				// Y-Sollschritte   
				if ( (DAT.A.StepsSollY < 0) || (DAT.A.StepsSollY > (DAT.A.StepsMaxY + 2)) )
				{
					// Y limit error bit 2.
					ErrorFlag = (ErrorFlag | 2);
				}
				else
				{
					// Y difference against the spooled Y steps. A negative value sets richtungY to
					// 1.
					DAT.A.StepsDiffY = DAT.A.StepsSollY - DAT.A.RealSpoolSchritteY;
					if (DAT.A.StepsDiffY < 0) 
						richtungY = 1;
					else
						richtungY = 0;
					DAT.A.StepsDiffAbsY = Math.Abs( DAT.A.StepsDiffY );
					// Mask 253 clears bit 2, which drops Y when it has no steps to move.
					if ( DAT.A.StepsDiffAbsY == 0 )
						MotorFlag = (MotorFlag & 253);	   // Achse sperren				
				}
			}		
			else
			{
				// An unselected Y counts as zero steps.
				DAT.A.StepsDiffAbsY = 0;
			}	

			if ((MotorFlag & 4) == 4)    // Z-Achse  
			{
				// Z target in steps, rounded the same way as X.
				DAT.A.StepsSollZ = (int)(DAT.A.PosSollZ / DAT.A.AchsFaktorZ + 0.5);
				if ( (DAT.A.StepsSollZ < 0) || (DAT.A.StepsSollZ > (DAT.A.StepsMaxZ + 2)) )
				{
					// Z limit error bit 4.
					ErrorFlag = (ErrorFlag | 4);
				}
				else
				{
					// Z difference against the spooled Z steps. Because richtungZ is 0 for an
					// upward or zero move, the depth-correction branch below treats 0 as upward.
					DAT.A.StepsDiffZ = DAT.A.StepsSollZ - DAT.A.RealSpoolSchritteZ;
					if (DAT.A.StepsDiffZ < 0) 
						richtungZ = 1;
					else
						richtungZ = 0;
					DAT.A.StepsDiffAbsZ = Math.Abs( DAT.A.StepsDiffZ );
					// Mask 251 clears bit 4, which drops Z when it has no steps to move.
					if ( DAT.A.StepsDiffAbsZ == 0 )
						MotorFlag = (MotorFlag & 251);	   // Achse sperren	
				}
			}				
			else
			{
				// An unselected Z counts as zero steps. This also applies when Z was masked off
				// because MitZAchse is false.
				DAT.A.StepsDiffAbsZ = 0;
			}	

			if ((MotorFlag & 8) == 8)    // U-Achse   
			{
				// U target in steps, rounded the same way as X.
				DAT.A.StepsSollU = (int)(DAT.A.PosSollU / DAT.A.AchsFaktorU + 0.5);
				if ( (DAT.A.StepsSollU < 0) || (DAT.A.StepsSollU > (DAT.A.StepsMaxU + 2)) )
				{
					// U limit error bit 8.
					ErrorFlag = (ErrorFlag | 8);
				}
				else
				{
					// U difference against the spooled U steps.
					DAT.A.StepsDiffU = DAT.A.StepsSollU - DAT.A.RealSpoolSchritteU;
					if (DAT.A.StepsDiffU < 0) 
						richtungU = 1;
					else
						richtungU = 0;
					DAT.A.StepsDiffAbsU = Math.Abs( DAT.A.StepsDiffU );
					// Mask 247 clears bit 8. The U servo is then not switched on, because it only
					// happens for a U move with steps.
					if ( DAT.A.StepsDiffAbsU == 0 )
						MotorFlag = (MotorFlag & 247);	// Achse sperren
					else
					{
						// Motor starten,wenn als Antrieb bestimmt.(Ist er evtl. vorher vom KosySys ausgeschaltet worden?)
						if (DAT.A.UAxisAntriebsmotor == 0)   // bedeutet U-axis=Spindel und nicht Innenmesser   
						{
							// ServoAusUAchse non-zero means the U servo is marked off. It is
							// switched on through SpoolUServoAnAus with 1 before the move is
							// planned.
							if (DAT.A.ServoAusUAchse != 0)
							{
								int ServoFehler = 0;
								SpoolUServoAnAus( 1, out ServoFehler );
								// The servo result only becomes the method's error when no limit
								// error has been set so far.
								if ( ErrorFlag == 0 )
									ErrorFlag = ServoFehler;
								// The off-marker is cleared only after a successful switch-on, so
								// a failed attempt is retried on the next U move.
								if ( ServoFehler == 0 )
									DAT.A.ServoAusUAchse = 0;
							}
						}
					}

				}
			}				
			else
			{
				DAT.A.StepsDiffAbsU = 0;
			}	

			if ( (MotorFlag & 64) == 64)   // B-Achse  
			{
				// B target in steps, rounded the same way as X.
				DAT.A.StepsSollB = (int)(DAT.A.PosSollB / DAT.A.AchsFaktorB + 0.5);
                if ((DAT.A.StepsSollB < 0) || (DAT.A.StepsSollB > (DAT.A.StepsMaxB + 2)))
                {
                    // B limit error bit 64.
                    ErrorFlag = (ErrorFlag | 64);
                }
				else
				{
					// B difference against the spooled B steps. A negative value sets richtungB to
					// 1.
					DAT.A.StepsDiffB = DAT.A.StepsSollB - DAT.A.RealSpoolSchritteB;
					if ( DAT.A.StepsDiffB < 0 ) 
						richtungB = 1;
					else
						richtungB = 0;
					DAT.A.StepsDiffAbsB = Math.Abs( DAT.A.StepsDiffB );
					// Mask 191 clears bit 64, which drops B when it has no steps to move.
					if (DAT.A.StepsDiffAbsB == 0)
						MotorFlag = (MotorFlag & 191);    // Achse sperren
				}
			}
			else 
			{
				// An unselected B counts as zero steps.
				DAT.A.StepsDiffAbsB = 0;
			}

			// If no axis has to move, nothing is spooled and LastMove stays unchanged.
			if ( MotorFlag == 0 )   // kein Fehler bzw. keine Achsen in Bewegung 
			{
			}
			else
			{
				// With any error set, the spooled step positions and LastMove stay unchanged and
				// nothing is spooled.
				if ( ErrorFlag != 0 )  // Fehler, weil Softwaregrenze (exakte) überschritten  
				{		
					// Axis error bits are mapped into the controller's error number ranges.
					// Example: X plus U out of range gives 9, reported as 133.
					if ( ( ErrorFlag >= 8 ) && ( ErrorFlag <= 31 ) )
					{
						// Values 1 to 7 (errors on X, Y or Z only) pass through unchanged. Values
						// 8 to 31 are shifted by 124. Example: 12 (Z and U) becomes 136.
						ErrorFlag = ErrorFlag + 124;
					}
					else if ( ( ErrorFlag > 31 ) && ( ErrorFlag <= 39 ) )
					{
						// Example: 32 becomes 203.
						ErrorFlag = ErrorFlag + 171;
					}
					else if ( ( ErrorFlag > 63 ) && ( ErrorFlag < 128 ) )
					{
						// Example: 64 (B alone) becomes 247, and 65 (X and B) becomes 248.
						ErrorFlag = ErrorFlag + 183;
					}
					else if ( ( ErrorFlag >= 128 ) && ( ErrorFlag < 192 ) )
					{
						// Example: 128 becomes 279.
						ErrorFlag = ErrorFlag + 151;
					}
					else if ( ErrorFlag >= 192 )
					{
						// Example: 192 becomes 311.
						ErrorFlag = ErrorFlag + 119;
					}
				}
				else   // alles Ok  !!!!!
				{
					//    KOSY-Bus Befehlscodes     
					//    Bits 0..2 = Hauptfunktion
					//    Bits 3..5 = Untervariante
					//    Bits 6..7 = Richtung
					// Hauptfunktion 
					// 0 = Look ahead undefined
					// 1 = UB Gerade
					if  (SpeedFlag2 != 0 ) // Vorschub							
					{
						// Befehl 1 marks a blendable feed line. The deltas are cleared so that
						// axes which do not move carry 0.
						Move.Befehl = 1;
						// MotorFlag
						Move.MotorFlag = MotorFlag  ;	   // Motor_Flag   

						Move.DX = 0;
						Move.DY = 0;
						Move.DZ = 0;
						Move.DU = 0;
						Move.DB = 0;
					}

					// These copies are taken before the spooled positions below change. The
					// absolute differences themselves stay the same.
					StepsDiffAbs1 = DAT.A.StepsDiffAbsX; 
					StepsDiffAbs2 = DAT.A.StepsDiffAbsY;
					StepsDiffAbs3 = DAT.A.StepsDiffAbsZ;
					StepsDiffAbs4 = DAT.A.StepsDiffAbsU;
					StepsDiffAbs5 = DAT.A.StepsDiffAbsB;
					// The spooled step positions advance before anything is sent. Later moves are
					// planned from these commanded values. Old values are kept in
					// OldRealspoolSchritte.
					if ( (MotorFlag & 1) == 1) 
					{
						// The old spooled count is saved before the commanded steps are applied.
						DAT.A.OldRealspoolSchritteX = DAT.A.RealSpoolSchritteX;
						if ( richtungX != 0 ) 
						{
							// A negative move subtracts its steps. Only a feed move records the
							// signed delta in Move.DX.
							DAT.A.RealSpoolSchritteX = DAT.A.RealSpoolSchritteX - DAT.A.StepsDiffAbsX;
							if ( SpeedFlag2 != 0 )
								Move.DX = -DAT.A.StepsDiffAbsX;
						}
						else
						{
							// A positive move adds its steps. Example: 2500 spooled plus 500 gives
							// 3000.
							DAT.A.RealSpoolSchritteX = DAT.A.RealSpoolSchritteX + DAT.A.StepsDiffAbsX;
							if ( SpeedFlag2 != 0 )
								Move.DX = DAT.A.StepsDiffAbsX;
						}
					}
					if ( (MotorFlag & 2) == 2)   
					{
                        // Y follows the same pattern as X: save the old value, then apply the
                        // signed step count.
                        DAT.A.OldRealspoolSchritteY = DAT.A.RealSpoolSchritteY;
						if ( richtungY != 0 )
						{
							DAT.A.RealSpoolSchritteY = DAT.A.RealSpoolSchritteY - DAT.A.StepsDiffAbsY;
							if ( SpeedFlag2 != 0 )
								Move.DY = -DAT.A.StepsDiffAbsY;
						}
						else
						{
							DAT.A.RealSpoolSchritteY = DAT.A.RealSpoolSchritteY + DAT.A.StepsDiffAbsY;
							if ( SpeedFlag2 != 0 )
								Move.DY = DAT.A.StepsDiffAbsY;
						}
					}
					if ( (MotorFlag & 4) == 4)
					{
                        // Z follows the same pattern as X. Z steps that depth correction adds to
                        // the move later are not applied here.
                        DAT.A.OldRealspoolSchritteZ = DAT.A.RealSpoolSchritteZ;
						if ( richtungZ != 0 )
						{
							DAT.A.RealSpoolSchritteZ = DAT.A.RealSpoolSchritteZ - DAT.A.StepsDiffAbsZ;
							if ( SpeedFlag2 != 0 )
								Move.DZ = -DAT.A.StepsDiffAbsZ;
						}
						else
						{
							DAT.A.RealSpoolSchritteZ = DAT.A.RealSpoolSchritteZ + DAT.A.StepsDiffAbsZ;
							if ( SpeedFlag2 != 0 )
								Move.DZ = DAT.A.StepsDiffAbsZ;
						}
					}
					if ( (MotorFlag & 8) == 8)
					{
                        // U follows the same pattern as X.
                        DAT.A.OldRealspoolSchritteU = DAT.A.RealSpoolSchritteU;
						if ( richtungU  != 0)
						{
							DAT.A.RealSpoolSchritteU = DAT.A.RealSpoolSchritteU - DAT.A.StepsDiffAbsU;
							if ( SpeedFlag2 != 0 )
								Move.DU = -DAT.A.StepsDiffAbsU;
						}
						else 
						{
							DAT.A.RealSpoolSchritteU = DAT.A.RealSpoolSchritteU + DAT.A.StepsDiffAbsU;
							if ( SpeedFlag2 != 0 )
								Move.DU = DAT.A.StepsDiffAbsU;
						}
					}
					if ( ( MotorFlag & 64 ) == 64 )
					{
                        // B follows the same pattern as X.
                        DAT.A.OldRealspoolSchritteB = DAT.A.RealSpoolSchritteB;
						if ( richtungB != 0 ) 
						{
							DAT.A.RealSpoolSchritteB = DAT.A.RealSpoolSchritteB - DAT.A.StepsDiffAbsB;
							if ( SpeedFlag2 != 0 )
								Move.DB = -DAT.A.StepsDiffAbsB;
						}
						else
						{
							DAT.A.RealSpoolSchritteB = DAT.A.RealSpoolSchritteB + DAT.A.StepsDiffAbsB;
							if ( SpeedFlag2 != 0 )
								Move.DB = DAT.A.StepsDiffAbsB;
						}
					}

					//    Achsen-Kennung erstellen   
					switch ( MotorFlag & 79)  // MotorFlag
					{
						// The mask 79 keeps the five axis bits (1, 2, 4, 8, 64), so all 31
						// non-empty combinations have a case. Cases 1 to 7 are moves with only X,
						// Y and Z.
						case 1:
						case 2:
						case 3:
						case 4:
						case 5:
						case 6:
						case 7:
							// Group 0 uses three step fields: the lead axis and the other two of
							// X, Y, Z.
							Achsen = 0;
							// Ties go to the first axis in X, Y, Z order. Example: X 300, Y 300, Z
							// 100 makes X the lead axis.
							if ( (StepsDiffAbs1 >= StepsDiffAbs2) && (StepsDiffAbs1 >= StepsDiffAbs3) )
							{
								Index_Achse = 0;
								// The other axes follow in X, Y, Z order without the lead axis.
								// Example: with Y leading, Schritte2 is X and Schritte3 is Z.
								Schritte1 = DAT.A.StepsDiffAbsX;
								// Half the lead steps, integer division. Example: 7 steps gives 3.
								HalbeAchse = DAT.A.StepsDiffAbsX / 2;
								Schritte2 = DAT.A.StepsDiffAbsY;
								Schritte3 = DAT.A.StepsDiffAbsZ;
							}
							else if ( (StepsDiffAbs2 >= StepsDiffAbs1) && (StepsDiffAbs2 >= StepsDiffAbs3) )
							{
								Index_Achse = 1;
								Schritte1 = DAT.A.StepsDiffAbsY;
								HalbeAchse = DAT.A.StepsDiffAbsY / 2;
								Schritte2 = DAT.A.StepsDiffAbsX;
								Schritte3 = DAT.A.StepsDiffAbsZ;
							}
							else 
							{
								Index_Achse = 2;
								Schritte1 = DAT.A.StepsDiffAbsZ;
								HalbeAchse = DAT.A.StepsDiffAbsZ / 2;
								Schritte2 = DAT.A.StepsDiffAbsX;
								Schritte3 = DAT.A.StepsDiffAbsY;
							}
							// Only the bare lead axis index is stored here. Groups other than 0
							// add 28 to Index_Achse afterwards.
							BMover = Index_Achse;
							break;
						// Cases 8 to 11 are U with X and/or Y. Z does not move, so only X, Y and U
						// compete for the lead.
						case 8:    // U-Achse
						case 9:
						case 10:
						case 11:
							Achsen = 1;
							if ( (StepsDiffAbs1 >= StepsDiffAbs2) && (StepsDiffAbs1 >= StepsDiffAbs4) )
							{
								Index_Achse = 0;
								Schritte1 = DAT.A.StepsDiffAbsX;
								HalbeAchse = DAT.A.StepsDiffAbsX / 2;
								Schritte2 = DAT.A.StepsDiffAbsY;
								Schritte3 = DAT.A.StepsDiffAbsZ;
								// Schritte3 carries Z, which is 0 here because its bit is clear,
								// and Schritte4 carries U.
								Schritte4 = DAT.A.StepsDiffAbsU;
							}
							else if ( (StepsDiffAbs2 >= StepsDiffAbs1) && (StepsDiffAbs2 >= StepsDiffAbs4) )
							{
								Index_Achse = 1;
								Schritte1 = DAT.A.StepsDiffAbsY;
								HalbeAchse = DAT.A.StepsDiffAbsY / 2;
								Schritte2 = DAT.A.StepsDiffAbsX;
								Schritte3 = DAT.A.StepsDiffAbsZ;
								Schritte4 = DAT.A.StepsDiffAbsU;
							}
							else 
							{
								// When U leads, it moves to Schritte1 and X, Y, Z fill the
								// remaining fields.
								Index_Achse = 3;
								Schritte1 = DAT.A.StepsDiffAbsU;
								HalbeAchse = DAT.A.StepsDiffAbsU / 2;
								Schritte2 = DAT.A.StepsDiffAbsX;
								Schritte3 = DAT.A.StepsDiffAbsY;
								Schritte4 = DAT.A.StepsDiffAbsZ;
							}
							BMover = Index_Achse;
							// The offset 28 marks groups with U or B in the sub code. Example: U
							// leading gives 3 + 28 = 31 before the group offset.
							Index_Achse = Index_Achse + 28;
							break;
						// Cases 12 and 13 are Z with U, with or without X. Y does not move, so X,
						// Z and U compete for the lead.
						case 12:
						case 13:
							Achsen = 2;
							if ( (StepsDiffAbs1 >= StepsDiffAbs3) && (StepsDiffAbs1 >= StepsDiffAbs4) )
							{
								Index_Achse = 0;
								Schritte1 = DAT.A.StepsDiffAbsX;
								HalbeAchse = DAT.A.StepsDiffAbsX / 2;
								Schritte2 = DAT.A.StepsDiffAbsY;
								Schritte3 = DAT.A.StepsDiffAbsZ;
								Schritte4 = DAT.A.StepsDiffAbsU;
							}
							else if ( (StepsDiffAbs3 >= StepsDiffAbs1) && (StepsDiffAbs3 >= StepsDiffAbs4) )
							{
								Index_Achse = 2;
								Schritte1 = DAT.A.StepsDiffAbsZ;
								HalbeAchse = DAT.A.StepsDiffAbsZ / 2;
								Schritte2 = DAT.A.StepsDiffAbsX;
								Schritte3 = DAT.A.StepsDiffAbsY;
								Schritte4 = DAT.A.StepsDiffAbsU;
							}
							else 
							{
								Index_Achse = 3;
								Schritte1 = DAT.A.StepsDiffAbsU;
								HalbeAchse = DAT.A.StepsDiffAbsU / 2;
								Schritte2 = DAT.A.StepsDiffAbsX;
								Schritte3 = DAT.A.StepsDiffAbsY;
								Schritte4 = DAT.A.StepsDiffAbsZ;
							}
							BMover = Index_Achse;
							Index_Achse = Index_Achse + 28;
							break;
						// Case 14 is Y, Z and U. X does not move and cannot lead.
						case 14:
							Achsen = 3;
							if ( (StepsDiffAbs2 >= StepsDiffAbs3) && (StepsDiffAbs2 >= StepsDiffAbs4) )
							{
								Index_Achse = 1;
								Schritte1 = DAT.A.StepsDiffAbsY;
								HalbeAchse = DAT.A.StepsDiffAbsY / 2;
								Schritte2 = DAT.A.StepsDiffAbsX;
								Schritte3 = DAT.A.StepsDiffAbsZ;
								Schritte4 = DAT.A.StepsDiffAbsU;
							}
							else if ( (StepsDiffAbs3 >= StepsDiffAbs2) && (StepsDiffAbs3 >= StepsDiffAbs4) )
							{
								Index_Achse = 2;
								Schritte1 = DAT.A.StepsDiffAbsZ;
								HalbeAchse = DAT.A.StepsDiffAbsZ / 2;
								Schritte2 = DAT.A.StepsDiffAbsX;
								Schritte3 = DAT.A.StepsDiffAbsY;
								Schritte4 = DAT.A.StepsDiffAbsU;
							}
							else 
							{
								Index_Achse = 3;
								Schritte1 = DAT.A.StepsDiffAbsU;
								HalbeAchse = DAT.A.StepsDiffAbsU / 2;
								Schritte2 = DAT.A.StepsDiffAbsX;
								Schritte3 = DAT.A.StepsDiffAbsY;
								Schritte4 = DAT.A.StepsDiffAbsZ;
							}
							BMover = Index_Achse;
							Index_Achse = Index_Achse + 28;
							break;
						// Case 15 is X, Y, Z and U together. Ties go to the earlier axis in X, Y,
						// Z, U order.
						case 15:
							Achsen = 4;
							if ( (StepsDiffAbs1 >= StepsDiffAbs2) && (StepsDiffAbs1 >= StepsDiffAbs3) && (StepsDiffAbs1 >= StepsDiffAbs4) )
							{
								Index_Achse = 0;
								Schritte1 = DAT.A.StepsDiffAbsX;
								HalbeAchse = DAT.A.StepsDiffAbsX / 2;
								Schritte2 = DAT.A.StepsDiffAbsY;
								Schritte3 = DAT.A.StepsDiffAbsZ;
								Schritte4 = DAT.A.StepsDiffAbsU;
							}
							else if ( (StepsDiffAbs2 >= StepsDiffAbs1) && (StepsDiffAbs2 >= StepsDiffAbs3) && (StepsDiffAbs2 >= StepsDiffAbs4) )
							{
								Index_Achse = 1;
								Schritte1 = DAT.A.StepsDiffAbsY;
								HalbeAchse = DAT.A.StepsDiffAbsY / 2;
								Schritte2 = DAT.A.StepsDiffAbsX;
								Schritte3 = DAT.A.StepsDiffAbsZ;
								Schritte4 = DAT.A.StepsDiffAbsU;
							}
							else if ( (StepsDiffAbs3 >= StepsDiffAbs1) && (StepsDiffAbs3 >= StepsDiffAbs2) && (StepsDiffAbs3 >= StepsDiffAbs4) )
							{
								Index_Achse = 2;
								Schritte1 = DAT.A.StepsDiffAbsZ;
								HalbeAchse = DAT.A.StepsDiffAbsZ / 2;
								Schritte2 = DAT.A.StepsDiffAbsX;
								Schritte3 = DAT.A.StepsDiffAbsY;
								Schritte4 = DAT.A.StepsDiffAbsU;
							}
							else 
							{
								Index_Achse = 3;
								Schritte1 = DAT.A.StepsDiffAbsU;
								HalbeAchse = DAT.A.StepsDiffAbsU / 2;
								Schritte2 = DAT.A.StepsDiffAbsX;
								Schritte3 = DAT.A.StepsDiffAbsY;
								Schritte4 = DAT.A.StepsDiffAbsZ;
							}
							BMover = Index_Achse;
							Index_Achse = Index_Achse + 28;
							break;
						// Cases 64 to 67 are B with X and/or Y. Only X, Y and B compete for the
						// lead. When B leads, U goes into Schritte5.
						case 64:
						case 65:
						case 66:
						case 67:
							Achsen = 5;
							if ( (StepsDiffAbs1 >= StepsDiffAbs2) && (StepsDiffAbs1 >= StepsDiffAbs5) )
							{
								Index_Achse = 0;
								Schritte1 = DAT.A.StepsDiffAbsX;
								HalbeAchse = DAT.A.StepsDiffAbsX / 2;
								Schritte2 = DAT.A.StepsDiffAbsY;
								Schritte3 = DAT.A.StepsDiffAbsZ;
								Schritte4 = DAT.A.StepsDiffAbsU;
								Schritte5 = DAT.A.StepsDiffAbsB;
							}
							else if ( (StepsDiffAbs2 >= StepsDiffAbs1) && (StepsDiffAbs2 >= StepsDiffAbs5) )
							{
								Index_Achse = 1;
								Schritte1 = DAT.A.StepsDiffAbsY;
								HalbeAchse = DAT.A.StepsDiffAbsY / 2;
								Schritte2 = DAT.A.StepsDiffAbsX;
								Schritte3 = DAT.A.StepsDiffAbsZ;
								Schritte4 = DAT.A.StepsDiffAbsU;
								Schritte5 = DAT.A.StepsDiffAbsB;
							}
							else  
							{
								Index_Achse = 4;
								Schritte1 = DAT.A.StepsDiffAbsB;
								HalbeAchse = DAT.A.StepsDiffAbsB / 2;
								Schritte2 = DAT.A.StepsDiffAbsX;
								Schritte3 = DAT.A.StepsDiffAbsY;
								Schritte4 = DAT.A.StepsDiffAbsZ;
								Schritte5 = DAT.A.StepsDiffAbsU;
							}
							BMover = Index_Achse;
							Index_Achse = Index_Achse + 28;
							break;
						// Cases 68 and 69 are Z with B, with or without X. X, Z and B compete for
						// the lead.
						case 68:
						case 69:
							Achsen = 6;
							if ( (StepsDiffAbs1 >= StepsDiffAbs3) && (StepsDiffAbs1 >= StepsDiffAbs5) )
							{
								Index_Achse = 0;
								Schritte1 = DAT.A.StepsDiffAbsX;
								HalbeAchse = DAT.A.StepsDiffAbsX / 2;
								Schritte2 = DAT.A.StepsDiffAbsY;
								Schritte3 = DAT.A.StepsDiffAbsZ;
								Schritte4 = DAT.A.StepsDiffAbsU;
								Schritte5 = DAT.A.StepsDiffAbsB;
							}
							else if ( (StepsDiffAbs3 >= StepsDiffAbs1) && (StepsDiffAbs3 >= StepsDiffAbs5) )
							{
								Index_Achse = 2;
								Schritte1 = DAT.A.StepsDiffAbsZ;
								HalbeAchse = DAT.A.StepsDiffAbsZ / 2;
								Schritte2 = DAT.A.StepsDiffAbsX;
								Schritte3 = DAT.A.StepsDiffAbsY;
								Schritte4 = DAT.A.StepsDiffAbsU;
								Schritte5 = DAT.A.StepsDiffAbsB;
							}
							else  
							{
								Index_Achse = 4;
								Schritte1 = DAT.A.StepsDiffAbsB;
								HalbeAchse = DAT.A.StepsDiffAbsB / 2;
								Schritte2 = DAT.A.StepsDiffAbsX;
								Schritte3 = DAT.A.StepsDiffAbsY;
								Schritte4 = DAT.A.StepsDiffAbsZ;
								Schritte5 = DAT.A.StepsDiffAbsU;
							}
							BMover = Index_Achse;
							Index_Achse = Index_Achse + 28;
							break;
						// Cases 70 and 71 are Y, Z and B, with or without X. X, Y, Z and B compete
						// for the lead.
						case 70:
						case 71:
							Achsen = 7;
							if ( (StepsDiffAbs1 >= StepsDiffAbs2) && (StepsDiffAbs1 >= StepsDiffAbs3) && (StepsDiffAbs1 >= StepsDiffAbs5) )
							{
								Index_Achse = 0;
								Schritte1 = DAT.A.StepsDiffAbsX;
								HalbeAchse = DAT.A.StepsDiffAbsX / 2;
								Schritte2 = DAT.A.StepsDiffAbsY;
								Schritte3 = DAT.A.StepsDiffAbsZ;
								Schritte4 = DAT.A.StepsDiffAbsU;
								Schritte5 = DAT.A.StepsDiffAbsB;
							}
							else if ( (StepsDiffAbs2 >= StepsDiffAbs1) && (StepsDiffAbs2 >= StepsDiffAbs3) && (StepsDiffAbs2 >= StepsDiffAbs5) )
							{
								Index_Achse = 1;
								Schritte1 = DAT.A.StepsDiffAbsY;
								HalbeAchse = DAT.A.StepsDiffAbsY / 2;
								Schritte2 = DAT.A.StepsDiffAbsX;
								Schritte3 = DAT.A.StepsDiffAbsZ;
								Schritte4 = DAT.A.StepsDiffAbsU;
								Schritte5 = DAT.A.StepsDiffAbsB;
							}
							else if ( (StepsDiffAbs3 >= StepsDiffAbs1) && (StepsDiffAbs3 >= StepsDiffAbs2) && (StepsDiffAbs3 >= StepsDiffAbs5) )
							{
								Index_Achse = 2;
								Schritte1 = DAT.A.StepsDiffAbsZ;
								HalbeAchse = DAT.A.StepsDiffAbsZ / 2;
								Schritte2 = DAT.A.StepsDiffAbsX;
								Schritte3 = DAT.A.StepsDiffAbsY;
								Schritte4 = DAT.A.StepsDiffAbsU;
								Schritte5 = DAT.A.StepsDiffAbsB;
							}
							else 
							{
								Index_Achse = 4;
								Schritte1 = DAT.A.StepsDiffAbsB;
								HalbeAchse = DAT.A.StepsDiffAbsB / 2;
								Schritte2 = DAT.A.StepsDiffAbsX;
								Schritte3 = DAT.A.StepsDiffAbsY;
								Schritte4 = DAT.A.StepsDiffAbsZ;
								Schritte5 = DAT.A.StepsDiffAbsU;
							}
							BMover = Index_Achse;
							Index_Achse = Index_Achse + 28;
							break;
						// Cases 72 to 75 are U with B, with or without X and Y. They share group
						// value 7 with cases 70 and 71, so they get the same command code and
						// number of step fields.
						case 72:
						case 73:
						case 74:
						case 75:
							Achsen = 7;
							if ( (StepsDiffAbs1 >= StepsDiffAbs2) && (StepsDiffAbs1 >= StepsDiffAbs4) && (StepsDiffAbs1 >= StepsDiffAbs5) )
							{
								Index_Achse = 0;
								Schritte1 = DAT.A.StepsDiffAbsX;
								HalbeAchse = DAT.A.StepsDiffAbsX / 2;
								Schritte2 = DAT.A.StepsDiffAbsY;
								Schritte3 = DAT.A.StepsDiffAbsZ;
								Schritte4 = DAT.A.StepsDiffAbsU;
								Schritte5 = DAT.A.StepsDiffAbsB;
							}
							else if ( (StepsDiffAbs2 >= StepsDiffAbs1) && (StepsDiffAbs2 >= StepsDiffAbs4) && (StepsDiffAbs2 >= StepsDiffAbs5) )
							{
								Index_Achse = 1;
								Schritte1 = DAT.A.StepsDiffAbsY;
								HalbeAchse = DAT.A.StepsDiffAbsY / 2;
								Schritte2 = DAT.A.StepsDiffAbsX;
								Schritte3 = DAT.A.StepsDiffAbsZ;
								Schritte4 = DAT.A.StepsDiffAbsU;
								Schritte5 = DAT.A.StepsDiffAbsB;
							}
							else if ( (StepsDiffAbs4 >= StepsDiffAbs1) && (StepsDiffAbs4 >= StepsDiffAbs2) && (StepsDiffAbs4 >= StepsDiffAbs5) )
							{
								Index_Achse = 3;
								Schritte1 = DAT.A.StepsDiffAbsU;
								HalbeAchse = DAT.A.StepsDiffAbsU / 2;
								Schritte2 = DAT.A.StepsDiffAbsX;
								Schritte3 = DAT.A.StepsDiffAbsY;
								Schritte4 = DAT.A.StepsDiffAbsZ;
								Schritte5 = DAT.A.StepsDiffAbsB;
							}
							else 
							{
								Index_Achse = 4;
								Schritte1 = DAT.A.StepsDiffAbsB;
								HalbeAchse = DAT.A.StepsDiffAbsB / 2;
								Schritte2 = DAT.A.StepsDiffAbsX;
								Schritte3 = DAT.A.StepsDiffAbsY;
								Schritte4 = DAT.A.StepsDiffAbsZ;
								Schritte5 = DAT.A.StepsDiffAbsU;
							}
							BMover = Index_Achse;
							Index_Achse = Index_Achse + 28;
							break;
						// Cases 76 and 77 are Z, U and B, with or without X. Y does not move, so
						// it is not compared.
						case 76:
						case 77:
							Achsen = 8;
							if ( (StepsDiffAbs1 >= StepsDiffAbs3) && (StepsDiffAbs1 >= StepsDiffAbs4) && (StepsDiffAbs1 >= StepsDiffAbs5) )
							{
								Index_Achse = 0;
								Schritte1 = DAT.A.StepsDiffAbsX;
								HalbeAchse = DAT.A.StepsDiffAbsX / 2;
								Schritte2 = DAT.A.StepsDiffAbsY;
								Schritte3 = DAT.A.StepsDiffAbsZ;
								Schritte4 = DAT.A.StepsDiffAbsU;
								Schritte5 = DAT.A.StepsDiffAbsB;
							}
							else if ( (StepsDiffAbs3 >= StepsDiffAbs1) && (StepsDiffAbs3 >= StepsDiffAbs4) && (StepsDiffAbs3 >= StepsDiffAbs5) )
							{
								Index_Achse = 2;
								Schritte1 = DAT.A.StepsDiffAbsZ;
								HalbeAchse = DAT.A.StepsDiffAbsZ / 2;
								Schritte2 = DAT.A.StepsDiffAbsX;
								Schritte3 = DAT.A.StepsDiffAbsY;
								Schritte4 = DAT.A.StepsDiffAbsU;
								Schritte5 = DAT.A.StepsDiffAbsB;
							}
							else if ( (StepsDiffAbs4 >= StepsDiffAbs1) && (StepsDiffAbs4 >= StepsDiffAbs3) && (StepsDiffAbs4 >= StepsDiffAbs5) )
							{
								Index_Achse = 3;
								Schritte1 = DAT.A.StepsDiffAbsU;
								HalbeAchse = DAT.A.StepsDiffAbsU / 2;
								Schritte2 = DAT.A.StepsDiffAbsX;
								Schritte3 = DAT.A.StepsDiffAbsY;
								Schritte4 = DAT.A.StepsDiffAbsZ;
								Schritte5 = DAT.A.StepsDiffAbsB;
							}
							else 
							{
								Index_Achse = 4;
								Schritte1 = DAT.A.StepsDiffAbsB;
								HalbeAchse = DAT.A.StepsDiffAbsB / 2;
								Schritte2 = DAT.A.StepsDiffAbsX;
								Schritte3 = DAT.A.StepsDiffAbsY;
								Schritte4 = DAT.A.StepsDiffAbsZ;
								Schritte5 = DAT.A.StepsDiffAbsU;
							}
							BMover = Index_Achse;
							Index_Achse = Index_Achse + 28;
							break;
						// Case 78 is every axis except X. X does not move and cannot lead.
						case 78:
							Achsen = 9;
							if ( (StepsDiffAbs2 >= StepsDiffAbs3) && (StepsDiffAbs2 >= StepsDiffAbs4) && (StepsDiffAbs2 >= StepsDiffAbs5) )
							{
								Index_Achse = 1;
								Schritte1 = DAT.A.StepsDiffAbsY;
								HalbeAchse = DAT.A.StepsDiffAbsY / 2;
								Schritte2 = DAT.A.StepsDiffAbsX;
								Schritte3 = DAT.A.StepsDiffAbsZ;
								Schritte4 = DAT.A.StepsDiffAbsU;
								Schritte5 = DAT.A.StepsDiffAbsB;
							}
							else if ( (StepsDiffAbs3 >= StepsDiffAbs2) && (StepsDiffAbs3 >= StepsDiffAbs4) && (StepsDiffAbs3 >= StepsDiffAbs5) )
							{
								Index_Achse = 2;
								Schritte1 = DAT.A.StepsDiffAbsZ;
								HalbeAchse = DAT.A.StepsDiffAbsZ / 2;
								Schritte2 = DAT.A.StepsDiffAbsX;
								Schritte3 = DAT.A.StepsDiffAbsY;
								Schritte4 = DAT.A.StepsDiffAbsU;
								Schritte5 = DAT.A.StepsDiffAbsB;
							}
							else if ( (StepsDiffAbs4 >= StepsDiffAbs2) && (StepsDiffAbs4 >= StepsDiffAbs3) && (StepsDiffAbs4 >= StepsDiffAbs5) )
							{
								Index_Achse = 3;
								Schritte1 = DAT.A.StepsDiffAbsU;
								HalbeAchse = DAT.A.StepsDiffAbsU / 2;
								Schritte2 = DAT.A.StepsDiffAbsX;
								Schritte3 = DAT.A.StepsDiffAbsY;
								Schritte4 = DAT.A.StepsDiffAbsZ;
								Schritte5 = DAT.A.StepsDiffAbsB;
							}
							else 
							{
								Index_Achse = 4;
								Schritte1 = DAT.A.StepsDiffAbsB;
								HalbeAchse = DAT.A.StepsDiffAbsB / 2;
								Schritte2 = DAT.A.StepsDiffAbsX;
								Schritte3 = DAT.A.StepsDiffAbsY;
								Schritte4 = DAT.A.StepsDiffAbsZ;
								Schritte5 = DAT.A.StepsDiffAbsU;
							}
							BMover = Index_Achse;
							Index_Achse = Index_Achse + 28;
							break;
						// Case 79 is all five axes. If all five step counts are equal, X leads.
						case 79:
							Achsen = 9;
							if ( (StepsDiffAbs1 >= StepsDiffAbs2) && (StepsDiffAbs1 >= StepsDiffAbs3) && (StepsDiffAbs1 >= StepsDiffAbs4) && (StepsDiffAbs1 >= StepsDiffAbs5) )
							{
								Index_Achse = 0;
								Schritte1 = DAT.A.StepsDiffAbsX;
								HalbeAchse = DAT.A.StepsDiffAbsX / 2;
								Schritte2 = DAT.A.StepsDiffAbsY;
								Schritte3 = DAT.A.StepsDiffAbsZ;
								Schritte4 = DAT.A.StepsDiffAbsU;
								Schritte5 = DAT.A.StepsDiffAbsB;
							}
							else if ( (StepsDiffAbs2 >= StepsDiffAbs1) && (StepsDiffAbs2 >= StepsDiffAbs3) && (StepsDiffAbs2 >= StepsDiffAbs4) && (StepsDiffAbs2 >= StepsDiffAbs5) )
							{
								Index_Achse = 1;
								Schritte1 = DAT.A.StepsDiffAbsY;
								HalbeAchse = DAT.A.StepsDiffAbsY / 2;
								Schritte2 = DAT.A.StepsDiffAbsX;
								Schritte3 = DAT.A.StepsDiffAbsZ;
								Schritte4 = DAT.A.StepsDiffAbsU;
								Schritte5 = DAT.A.StepsDiffAbsB;
							}
							else if ( (StepsDiffAbs3 >= StepsDiffAbs1) && (StepsDiffAbs3 >= StepsDiffAbs2) && (StepsDiffAbs3 >= StepsDiffAbs4) && (StepsDiffAbs3 >= StepsDiffAbs5) )
							{
								Index_Achse = 2;
								Schritte1 = DAT.A.StepsDiffAbsZ;
								HalbeAchse = DAT.A.StepsDiffAbsZ / 2;
								Schritte2 = DAT.A.StepsDiffAbsX;
								Schritte3 = DAT.A.StepsDiffAbsY;
								Schritte4 = DAT.A.StepsDiffAbsU;
								Schritte5 = DAT.A.StepsDiffAbsB;
							}
							else if ( (StepsDiffAbs4 >= StepsDiffAbs1) && (StepsDiffAbs4 >= StepsDiffAbs2) && (StepsDiffAbs4 >= StepsDiffAbs3) && (StepsDiffAbs4 >= StepsDiffAbs5) )
							{
								Index_Achse = 3;
								Schritte1 = DAT.A.StepsDiffAbsU;
								HalbeAchse = DAT.A.StepsDiffAbsU / 2;
								Schritte2 = DAT.A.StepsDiffAbsX;
								Schritte3 = DAT.A.StepsDiffAbsY;
								Schritte4 = DAT.A.StepsDiffAbsZ;
								Schritte5 = DAT.A.StepsDiffAbsB;
							}
							else 
							{
								Index_Achse = 4;
								Schritte1 = DAT.A.StepsDiffAbsB;
								HalbeAchse = DAT.A.StepsDiffAbsB / 2;
								Schritte2 = DAT.A.StepsDiffAbsX;
								Schritte3 = DAT.A.StepsDiffAbsY;
								Schritte4 = DAT.A.StepsDiffAbsZ;
								Schritte5 = DAT.A.StepsDiffAbsU;
							}
							BMover = Index_Achse;
							Index_Achse = Index_Achse + 28;
							break;
					} // Schalter
   
					//    Richtungskennung bilden  
					Richtung = 0;
					// Each negative axis adds its bit: X 1, Y 2, Z 4, U 8, B 16. B uses 16 here,
					// unlike 64 in MotorFlag. Example: X and U both negative give 9.
					if ( richtungX != 0 )
					{
						Richtung = Richtung + 1;
					}

					if ( richtungY != 0 )
					{
						Richtung = Richtung + 2;
					}

					if ( richtungZ != 0 )
					{
						Richtung = Richtung + 4;
					}

					if ( richtungU != 0 )
					{
						Richtung = Richtung + 8;
					}
  
					if ( richtungB != 0 )
					{
						Richtung = Richtung + 16;
					}
  
					// HauptSchritte is the lead axis step count. All speed shares below are taken
					// relative to it.
					switch ( BMover )
					{						
						// Picks the lead axis's step count from the copies in X, Y, Z, U, B order,
						// which matches the BMover numbering.
						case 0:
							HauptSchritte = StepsDiffAbs1;
							break;
						case 1:
							HauptSchritte = StepsDiffAbs2;
							break;
						case 2:
							HauptSchritte = StepsDiffAbs3;
							break;
						case 3:
							HauptSchritte = StepsDiffAbs4;
							break;
						case 4:
							HauptSchritte = StepsDiffAbs5;
							break;
					}
	
					// Angles of each following axis relative to the lead axis, from the step
					// counts.
					winkel12 = DrehWinkGrad ( Schritte1, Schritte2 );
					winkel13 = DrehWinkGrad ( Schritte1, Schritte3 );  
					winkel14 = DrehWinkGrad ( Schritte1, Schritte4 );
					winkel15 = DrehWinkGrad ( Schritte1, Schritte5 );

					// Bahnlänge in Schritten berechnen 
					MCalc = StepsDiffAbs1*StepsDiffAbs1 + 
						StepsDiffAbs2*StepsDiffAbs2 + 
						StepsDiffAbs3*StepsDiffAbs3;
					// B adds to the path length only when BAxisMode is 0 or B leads. U adds only
					// when it leads. Example: X 300, Y 400, Z 0 with no U or B gives 500 after the
					// square root.
					if ( DAT.A.BAxisMode == 0 || BMover == 4 )
					{
						MCalc = MCalc + StepsDiffAbs5*StepsDiffAbs5;
					}
					if ( BMover == 3 )
					{
						MCalc = MCalc + StepsDiffAbs4*StepsDiffAbs4;
					}
					// MCalc is at least HauptSchritte whenever the lead axis is in the sum, so the
					// lead share computed below stays at or below the path speed.
					MCalc = Math.Sqrt ( MCalc );
   
   
					// Feed branch: the speed starts from the user feed, LowSpeed.
					if ( SpeedFlag2 != 0 ) // Normale Geschwindigkeit
					{
						// The feed comes from LowSpeed, at least 1, and is capped by the limit for
						// the number of moving axes.
						DrehSpeed1 = (int)Math.Max ( 1.0, (double)DAT.A.LowSpeed );
  
						// The cases are grouped by how many of the five axis bits are set. One
						// axis uses VG01Max1Achs, two use VG01Max2Achs, three use VG01Max3Achs,
						// and four or five use VG01Max4Achs.
						switch ( MotorFlag & 79 )
						{
							case 1:
							case 2:
							case 4:
							case 8:			// eine Achse
							case 64:
								// Example: LowSpeed 1200 with VG01Max1Achs 800 gives 800.
								DrehSpeed1 = Math.Min ( DrehSpeed1, DAT.A.VG01Max1Achs );
								break;
							case 3:
							case 5:
							case 6:			// zwei Achsen
							case 9:
							case 10:
							case 12:
							case 65:
							case 66:
							case 68:
							case 72:
								// Example: an X/Y move with LowSpeed 500 and VG01Max2Achs 600
								// stays at 500.
								DrehSpeed1 = Math.Min ( DrehSpeed1, DAT.A.VG01Max2Achs );
								break;
							case 7:
							case 11:		// drei Achsen
							case 13:
							case 14:
							case 67:
							case 69:
							case 70:
							case 73:
							case 74:
							case 76:
								DrehSpeed1 = Math.Min ( DrehSpeed1, DAT.A.VG01Max3Achs );
								break;
							default:		// 4 oder 5 Achsen
								DrehSpeed1 = Math.Min ( DrehSpeed1, DAT.A.VG01Max4Achs );
								break;
						}
      
						// mit Bremsfaktor muckeln
						DrehSpeed1 = Math.Max ( 1, DrehSpeed1 * DAT.A.BremsFaktor / 100 );
      
						// Bahngeschwindigkeit auf Hauptachse umrechnen
						DrehSpeed1 = (int)Math.Max ( 1.0, HauptSchritte * DrehSpeed1 / MCalc );
						// DrehSpeed1 has just been scaled to the lead axis's share of the path
						// speed. Example: 600 × 400 / 500 = 480. DepthLevel starts there and the
						// checks below can only lower it.
						DepthLevel = DrehSpeed1;
						if ( (MotorFlag & 4) != 0 )
						{
							// Each axis's share is a percent of the lead steps. If it exceeds that
							// axis's brake percent, the speed is scaled by brake over share.
							// Example: Z at 50% with BremsZFaktor 25 halves the speed. Because Min
							// is used, the strictest axis limit wins.
							Z_Achse_Aktiv = (int)Math.Max ( 1.0, StepsDiffAbs3 * 100.0 / HauptSchritte );
							// Example: 200 Z steps with 400 lead steps give a Z share of 50. That
							// is compared with BremsZFaktor in the same percent scale.
							if ( Z_Achse_Aktiv > DAT.A.BremsZFaktor )
							{
								DepthLevel = Math.Min ( DepthLevel, Math.Max ( 1, DrehSpeed1 * DAT.A.BremsZFaktor / Z_Achse_Aktiv ) );
							}
						}
						
						// Spannung auf UAchse
						if ( (MotorFlag & 8) != 0 )
						{
							// U share of the lead steps in percent, at least 1. Above BremsUFaktor
							// the speed is scaled down in proportion.
							AchsenBewegung = (int)Math.Max ( 1.0, StepsDiffAbs4 * 100.0 / HauptSchritte );
							if ( AchsenBewegung > DAT.A.BremsUFaktor )
							{
								DepthLevel = Math.Min ( DepthLevel, Math.Max ( 1, DrehSpeed1 * DAT.A.BremsUFaktor / AchsenBewegung ) );
							}
						}

						if ( (MotorFlag & 1) != 0 )
						{
							// When X is the lead axis, its share is 100, so only a BremsXFaktor
							// below 100 can lower the speed.
							AchsBremsXFaktor = (int)Math.Max ( 1.0, StepsDiffAbs1 * 100.0 / HauptSchritte );
							if ( AchsBremsXFaktor > DAT.A.BremsXFaktor )
							{
								DepthLevel = Math.Min ( DepthLevel, Math.Max ( 1, DrehSpeed1 * DAT.A.BremsXFaktor / AchsBremsXFaktor ) );
							}
						}
						if ( (MotorFlag & 2) != 0 )
						{
							// Y share of the lead steps, checked against BremsYFaktor the same way
							// as X.
							AchsBremsYFaktor = (int)Math.Max ( 1.0, StepsDiffAbs2 * 100.0 / HauptSchritte );
							if ( AchsBremsYFaktor > DAT.A.BremsYFaktor )
							{
								DepthLevel = Math.Min ( DepthLevel, Math.Max ( 1, DrehSpeed1 * DAT.A.BremsYFaktor / AchsBremsYFaktor ) );
							}
						}
                        // The lowest speed from all the share checks becomes the lead-axis speed.
                        DrehSpeed1 = DepthLevel;

						// Scales to the lead axis's unit. U is multiplied by StepFaktor, and B is
						// only scaled when BAxisMode is 0.
						switch ( BMover )
						{
							case 0:	   // X-Achse
								// Converts with the X factor and floors at 1, so the result is
								// never zero.
								DrehSpeed1 = (int)Math.Max ( 1.0, DrehSpeed1 / DAT.A.AchsFaktorX_100 );
								break;
							case 1:	   // Y-Achse
								DrehSpeed1 = (int)Math.Max ( 1.0, DrehSpeed1 / DAT.A.AchsFaktorY_100 );
								break;
							case 2:	   // Z-Achse
								DrehSpeed1 = (int)Math.Max ( 1.0, DrehSpeed1 / DAT.A.AchsFaktorZ_100 );
								break;
							case 3:	   // U-Achse
								DrehSpeed1 = Math.Max ( 1, DrehSpeed1 * DAT.A.StepFaktor );
								break;
							case 4:	   // B-Achse
								// When BAxisMode is non-zero, a B lead speed is left in its
								// current unit.
								if ( DAT.A.BAxisMode == 0 )
								{
									DrehSpeed1 = (int)Math.Max ( 1.0, DrehSpeed1 / DAT.A.AchsFaktorB_100 );
								}
								break;
						} // switch
      
						// Frequencies are speed times 10, so capping at MaxFreq/10 keeps FreqMax
						// within MaxFreq.
						DrehSpeed1 = (int)Math.Min ( (long)DrehSpeed1, (long)(DAT.A.MaxFreq / 10) );
      
						// At or below the ramp start speed the move runs at one constant speed, so
						// start, max and end are all equal.
						if ( DrehSpeed1 <= DAT.A.KosyRampeStart * DAT.A.StepFaktor )
						{
							Move.FeedMax = DrehSpeed1;   // Maximale Bahngeschwindigkeit   
							Move.FeedEnd = DrehSpeed1;   // Ende  Bahngeschwindigkeit
							Move.FeedStart = DrehSpeed1;   // Start Bahngeschwindigkeit
							// Frequencies are 10 times the feed value. Example: feed 40 gives
							// FreqStart, FreqMax and FreqEnd of 400.
							Move.FreqStart = DrehSpeed1 * 10;
							Move.FreqMax = Move.FreqStart;
							Move.FreqEnd = Move.FreqStart;
							Move.Schritte = Schritte1;
							// F3 and F2 are equal here, so CalcSpeedWerte is asked for a profile
							// that stays at one frequency over Schritte1 steps.
							F3 = DrehSpeed1 * 10;
							F2 = DrehSpeed1 * 10;
							// CalcSpeedWerte returns frequency table indices for start, max and
							// end, plus the constant-speed count. Tp1..Tp3 are later read from
							// FrequenzWerte at these indices.
							CalcSpeedWerte( ref F3, ref F2, Schritte1, out AnzahlBTKonstant, out IndexStart, out IndexSoll1, out IndexSoll2 );
						}
						else
						{
							// Above the ramp start speed, the maximum is DrehSpeed1 and the start
							// and end are filled from RampenEnde.
							Move.FeedMax = DrehSpeed1;   // Maximale Bahngeschwindigkeit   
							Move.FeedEnd = RampenEnde; // Ende  Bahngeschwindigkeit
							Move.FeedStart = RampenEnde;   // Start Bahngeschwindigkeit
							Move.FreqStart = RampenEnde * 10;
							Move.FreqMax = DrehSpeed1 * 10;
							Move.FreqEnd = Move.FreqStart;
							Move.Schritte = Schritte1;
							// The start frequency is the ramp start speed times StepFaktor times
							// 10. Example: KosyRampeStart 20 and StepFaktor 1 give 200, against a
							// target F2 of 800 for speed 80.
							F3 = DAT.A.KosyRampeStart * DAT.A.StepFaktor * 10;  
							F2 = DrehSpeed1 * 10;
							CalcSpeedWerte( ref F3, ref F2, Schritte1, out AnzahlBTKonstant, out IndexStart, out IndexSoll1, out IndexSoll2 );
						}

						// For X/Y/Z-only moves with depth correction and a Z axis, a move without
						// Z in the request also drives Z. It adds 42 to the index and the Z bit to
						// MotorFlag.
						if ( Achsen == 0 )
						{
							// The depth-correction paths add either 42 plus the Z bit, or 3, or
							// leave the method through the slow-Z branch. Example: X leading an
							// X/Y move with correction gives 0 + 42 = 42, and SubCode 126 after
							// the multiplication by 3.
							if ( DAT.A.DepthCorrOk != false )
							{
								if ( DAT.A.MitZAchse != false )
								{
									// Bits 1 to 3 of MotorOrig below 4 mean Z was not requested.
									// Its bit is therefore clear in MotorFlag, and adding 4 sets
									// it.
									if ( (MotorOrig & 7) < 4 )
									{
										Index_Achse = Index_Achse + 42;
										MotorFlag = (MotorFlag + 4);   // auch Z-Achse bewegen
									}
									else if ( (MotorOrig & 7) == 4 ) 
									{
										// richtungZ 0 means a Z move upward or a zero Z move.
										if ( richtungZ == 0 )
										{
											// A Z-only upward move ending above the reference
											// height sends a five-byte slow command starting with
											// code 68. The method then returns. LastMove and the
											// displayed speed are not updated here, but the
											// spooled Z position has already advanced.
											if ( DAT.A.SpoolPosIstZ + ZReal > DAT.A.TempPosRefZ + DAT.A.PosRefZ )
											{
												// Schaben langsam auffahren 
												DrehSpeed1 = Math.Min ( DrehSpeed1, DAT.A.KosyRampeStart * DAT.A.StepFaktor );
												// The slow Z command is the bytes 68, the speed, 0,
												// 3, 3. Each byte is only spooled while ErrorFlag is
												// still 0.
												myOutCOM.SpoolByte ( 68, ref ErrorFlag );
												if ( ErrorFlag == 0 )
												{
													// The speed byte is DrehSpeed1 capped at the ramp
													// start speed times StepFaktor.
													myOutCOM.SpoolByte ( DrehSpeed1, ref ErrorFlag );
													if ( ErrorFlag == 0 )
													{
														myOutCOM.SpoolByte ( 0, ref ErrorFlag );
														if ( ErrorFlag == 0 )
														{
															myOutCOM.SpoolByte ( 3, ref ErrorFlag );
															if ( ErrorFlag == 0 )
															{
																myOutCOM.SpoolByte ( 3, ref ErrorFlag );
															}
														}
													}
												}
												return;
											}
											else
											{
												// In every case except the two above, group 0 gets
												// the plain offset 3, the same as without depth
												// correction.
												Index_Achse = Index_Achse + 3;
											}
										} // if ( richtungZ == 0 )
										else
										{
											Index_Achse = Index_Achse + 3;
										}  // Z-Achse nach unten
									}
									else
									{
										Index_Achse = Index_Achse + 3;
									}  // MotorFlag
								} // MitZAchse
								else
								{
									Index_Achse = Index_Achse + 3;
								}   // MitZAchse
							} // DepthCorrOk
							else
							{
								Index_Achse = Index_Achse + 3;
							}	// DepthCorrOk

							// The command code depends on the axis group: 33 for X/Y/Z only, 65
							// when U takes part, 84 when B takes part.
							StrData = 33;
						}
						else if ( ( Achsen > 0) && ( Achsen < 5 ) )
						{
							// Groups 1 to 4 add 4. Example: U leading a U-only move gives (3 + 28
							// + 4) × 3 = 105 as SubCode.
							Index_Achse = Index_Achse + 4;
							StrData = 65;
						}
						else
						{
							// Groups 5 to 9 add 5. Example: B leading gives (4 + 28 + 5) × 3 =
							// 111.
							Index_Achse = Index_Achse + 5;
							StrData = 84;
						}

					}
					else						// SpeedFlag
					{
						// Rapid Traverse  
						switch ( MotorFlag & 79 )
						{
							// The rapid branch ignores LowSpeed. It takes the VG00 limits, grouped
							// by axis count the same way as the feed branch.
							case 1:
							case 2:
							case 4:
							case 8:
							case 64:		// eine Achse
								DrehSpeed1 = Math.Max ( 1, DAT.A.VG00Max1Achs );
								break;
							case 3:
							case 5:
							case 6:
							case 9:		// zwei Achsen
							case 10:
							case 12:
							case 65:
							case 66:
							case 68:
							case 72:
								DrehSpeed1 = Math.Max ( 1, DAT.A.VG00Max2Achs );
								break;
							case 7:
							case 11:		// drei Achsen 
							case 13:
							case 14:
							case 67:
							case 69:
							case 70:
							case 73:
							case 74:
							case 76:
								DrehSpeed1 = Math.Max ( 1, DAT.A.VG00Max3Achs );
								break;
							default:		// 4 oder 5 Achsen
								DrehSpeed1 = Math.Max ( 1, DAT.A.VG00Max4Achs );
								break;
						}

						// mit Bremsfaktor muckeln
						DrehSpeed1 = (DrehSpeed1 * DAT.A.BremsFaktor) / 100;
          
						// The same per-axis share checks as in the feed branch follow, using the
						// same brake percentages.
						DepthLevel = DrehSpeed1;
						if ( (MotorFlag & 4) != 0 )
						{
							// Z share of the lead steps in percent, at least 1.
							Z_Achse_Aktiv = (int)Math.Max ( 1.0, StepsDiffAbs3 * 100.0 / HauptSchritte );
							if ( Z_Achse_Aktiv > DAT.A.BremsZFaktor )
							{
								DepthLevel = Math.Min ( DepthLevel, Math.Max ( 1, DrehSpeed1 * DAT.A.BremsZFaktor / Z_Achse_Aktiv ) );
							}
						}
						
						// Spannung auf UAchse
						if ( (MotorFlag & 8) != 0 )
						{
							// U share of the lead steps in percent, at least 1.
							AchsenBewegung = (int)Math.Max ( 1.0, StepsDiffAbs4 * 100.0 / HauptSchritte );
							if ( AchsenBewegung > DAT.A.BremsUFaktor )
							{
								DepthLevel = Math.Min ( DepthLevel, Math.Max ( 1, DrehSpeed1 * DAT.A.BremsUFaktor / AchsenBewegung ) );
							}
						}

						if ( (MotorFlag & 1) != 0 )
						{
							// X share of the lead steps in percent, at least 1.
							AchsBremsXFaktor = (int)Math.Max ( 1.0, StepsDiffAbs1 * 100.0 / HauptSchritte );
							if ( AchsBremsXFaktor > DAT.A.BremsXFaktor )
							{
								DepthLevel = Math.Min ( DepthLevel, Math.Max ( 1, DrehSpeed1 * DAT.A.BremsXFaktor / AchsBremsXFaktor ) );
							}
						}
						if ( (MotorFlag & 2) != 0 )
						{
							// Y share of the lead steps in percent, at least 1.
							AchsBremsYFaktor = (int)Math.Max ( 1.0, StepsDiffAbs2 * 100.0 / HauptSchritte );
							if ( AchsBremsYFaktor > DAT.A.BremsYFaktor )
							{
								DepthLevel = Math.Min ( DepthLevel, Math.Max ( 1, DrehSpeed1 * DAT.A.BremsYFaktor / AchsBremsYFaktor ) );
							}
						}
                        DrehSpeed1 = DepthLevel;

						// Converts to the lead axis's unit the same way as the feed branch.
						switch ( BMover )
						{
							case 0:	   // X-Achse
								DrehSpeed1 = (int)Math.Max ( 1.0, DrehSpeed1 / DAT.A.AchsFaktorX_100 );
								break;
							case 1:	   // Y-Achse
								DrehSpeed1 = (int)Math.Max ( 1.0, DrehSpeed1 / DAT.A.AchsFaktorY_100 );
								break;
							case 2:	   // Z-Achse
								DrehSpeed1 = (int)Math.Max ( 1.0, DrehSpeed1 / DAT.A.AchsFaktorZ_100 );
								break;
							case 3:	   // U-Achse
								DrehSpeed1 = Math.Max ( 1, DrehSpeed1 * DAT.A.StepFaktor );
								break;
							case 4:	   // B-Achse
								if ( DAT.A.BAxisMode == 0 )
								{
									DrehSpeed1 = (int)Math.Max ( 1.0, DrehSpeed1 / DAT.A.AchsFaktorB_100 );
								}
								break;
						} // switch
      
						// The same MaxFreq / 10 cap as for feed moves.
						DrehSpeed1 = (int)Math.Min ( (long)DrehSpeed1, (long)(DAT.A.MaxFreq / 10) );
						
						// At or below the ramp start speed, the rapid move also runs with start,
						// maximum and end equal.
						if ( DrehSpeed1 <= DAT.A.KosyRampeStart * DAT.A.StepFaktor )
						{
							Move.FeedMax = DrehSpeed1;   // Maximale Bahngeschwindigkeit   
							Move.FeedEnd = DrehSpeed1;   // Ende  Bahngeschwindigkeit
							Move.FeedStart = DrehSpeed1;   // Start Bahngeschwindigkeit
							Move.FreqStart = DrehSpeed1 * 10;
							Move.FreqMax = Move.FreqStart;
							Move.FreqEnd = Move.FreqStart;
							Move.Schritte = Schritte1;
							F3 = DrehSpeed1 * 10;
							F2 = DrehSpeed1 * 10;
							CalcSpeedWerte( ref F3, ref F2, Schritte1, out AnzahlBTKonstant, out IndexStart, out IndexSoll1, out IndexSoll2 );
						}
						else
						{
							// The ramped rapid profile is built the same way as the ramped feed
							// profile.
							Move.FeedMax = DrehSpeed1;   // Maximale Bahngeschwindigkeit   
							Move.FeedEnd = RampenEnde; // Ende  Bahngeschwindigkeit
							Move.FeedStart = RampenEnde;   // Start Bahngeschwindigkeit
							Move.FreqStart = RampenEnde * 10;
							Move.FreqMax = DrehSpeed1 * 10;
							Move.FreqEnd = Move.FreqStart;
							Move.Schritte = Schritte1;
							F3 = DAT.A.KosyRampeStart * DAT.A.StepFaktor * 10;  
							F2 = DrehSpeed1 * 10;
							CalcSpeedWerte( ref F3, ref F2, Schritte1, out AnzahlBTKonstant, out IndexStart, out IndexSoll1, out IndexSoll2 );
						}						

						// Rapid moves get no depth correction, so group 0 always adds 3.
						if ( Achsen == 0 )
						{
							Index_Achse = Index_Achse + 3;
							StrData = 33;
						}
						else if ( ( Achsen > 0) && ( Achsen < 5 ) )
						{
							Index_Achse = Index_Achse + 4;
							StrData = 65;
						}
						else
						{
							Index_Achse = Index_Achse + 5;
							StrData = 84;
						}

					} // Bahn Normal/Eilgang
	
					// Example: an X/Y feed move with depth correction has MotorFlag 3, becomes 7
					// with the Z bit added, and becomes 23 once bit 16 is added.
					if ( DAT.A.MitZAchse != false )
					{
						// With a Z axis fitted, bit 16 is added to the MotorFlag that is sent.
						MotorFlag = (MotorFlag + 16);
					}

					// SubCode is three times the index. Example: lead X, X/Y/Z only, no depth
					// correction gives (0+3)*3 = 9. Lead Y with U gives (1+28+4)*3 = 99.
					Index_Achse = 3 * Index_Achse;
					
					// Lead axis speed in user units.
					switch ( BMover )
					{
						// Lead speed in user units, the step speed times the axis factor. Example:
						// 960 × 0.005 = 4.8.
						case 0:
							AchsGeschw = DrehSpeed1 * DAT.A.AchsFaktorX;
							break;
						case 1:
							AchsGeschw = DrehSpeed1 * DAT.A.AchsFaktorY;
							break;
						case 2:
							AchsGeschw = DrehSpeed1 * DAT.A.AchsFaktorZ;
							break;
						case 3:
							AchsGeschw = DrehSpeed1 * DAT.A.AchsFaktorU;
							break;
						case 4:
							AchsGeschw = DrehSpeed1 * DAT.A.AchsFaktorB;
							break;
					} // switch

					// Echte low-Speed für den Verschliff
					Verhaeltnis = HauptSchritte / AchsGeschw;
					// The lead speed is scaled back up to the full path: AchsGeschw × MCalc /
					// HauptSchritte. Example: 4.8 × 500 / 400 = 6.0.
					RealLowSpeed = MCalc / Verhaeltnis;
        
					// Stored so the display shows the planned path speed instead of LowSpeed.
					DAT.A.RealLowSpeed = RealLowSpeed;
					OnMoveKosy_ValueChanged( 8 );		    // 8 = Feed-Wert-Change  
					
					// BefCode is 33, 65 or 84, depending on the axis group.
					Move.BefCode = StrData;  
					Move.SubCode = Index_Achse;   // SubCode 
					// This MotorFlag includes any Z bit added by depth correction and bit 16 when
					// a Z axis is fitted, so it can differ from the bits used above.
					Move.MotorFlag = MotorFlag;   // Motor_Flag   
					Move.AnzahlBTKonstant = AnzahlBTKonstant;   // AnzahlBTKonstant  
					// The pulse values are taken from the frequency table, so the indices must be
					// inside FrequenzWerte.
					Move.Tp1 = DAT.A.FrequenzWerte[IndexStart];
					// Indices outside FrequenzWerte make these reads throw.
					Move.Tp2 = DAT.A.FrequenzWerte[IndexSoll1];
					Move.Tp3 = DAT.A.FrequenzWerte[IndexSoll2];
					Move.IndexStart = IndexStart;
					Move.IndexSoll1 = IndexSoll1;
					Move.IndexSoll2 = IndexSoll2;
					// Direction mask from the richtung flags, with B at bit 16.
					Move.Richtung = Richtung;	   // Richtung   
					Move.Schritte = Schritte1;   	// Schritte   
					// SchritteB to SchritteE follow the axis order that the chosen switch case
					// set. Fields for axes that do not move carry 0.
					Move.SchritteB = Schritte2;	// SchritteB  
					Move.SchritteC = Schritte3;	// SchritteC  
					Move.SchritteD = Schritte4; // SchritteD  
					Move.SchritteE = Schritte5; // SchritteE		  					

					// Winkeldifferenz zum letzen UB-Satz ausrechnen
					if (SpeedFlag2 != 0)
					{
						// If the previous command was undefined or a spool command, there is
						// nothing to blend with. The move starts from standstill and the
						// look-ahead index resets.
						if ((LastMove.Befehl == 0) || (LastMove.Befehl == 2))
						{
							// Nothing is spooled in this branch. The new move is only stored as
							// LastMove at the end of the method, and the next call spools or
							// blends it.
							Move.StartFlag = 1;
							LastLookAheadMoveIndex = -1;
						}  // undefiniert oder Spool-Befehl
						else if (CheckLookAheadAngle(Move))
						{
							// When the corner is flat enough, the previous move may end at its
							// full speed and the new move starts at that speed. If the new maximum
							// is lower, the previous move ends at that maximum instead.
							if (LastMove.Befehl == 1)
							{
								// The previous move may now end at its own maximum instead of its
								// planned end speed.
								LastMove.FeedEnd = LastMove.FeedMax;
							}

							// Example: previous maximum 300 and new maximum 500 give a join at
							// 300, and the new move runs from 300 up to 500.
							if (Move.FeedMax > LastMove.FeedEnd)
							{
								Move.FeedStart = LastMove.FeedEnd;
								Move.FeedEnd = Move.FeedMax;
							}
							else
							{
								// Example: previous maximum 500 and new maximum 300 bring the
								// previous move down to 300 at the join, and the new move runs at
								// 300.
								LastMove.FeedEnd = Move.FeedMax;
								Move.FeedStart = LastMove.FeedEnd;
								Move.FeedEnd = Move.FeedMax;
							}

							// The previous move's profile is rebuilt from its stored start and
							// maximum and its new end speed, over its own step count.
							F3 = LastMove.FeedStart * 10;
							F2 = LastMove.FeedMax * 10;
							F1 = LastMove.FeedEnd * 10;

							// When start or end equals the maximum, there is no separate ramp on
							// both sides, so the profile is computed with the flag false.
							if ((F3 == F2) || (F1 == F2))
							{
								// Passes false when the start or the end equals the maximum, and
								// true otherwise.
								CalcSpeedWerte_LookAhead(ref F3, ref F2, ref F1, LastMove.Schritte, false, out AnzahlBTKonstant, ref IndexStart, ref IndexSoll1, ref IndexSoll2);
							}  // Start Und Ende
							else
							{
								CalcSpeedWerte_LookAhead(ref F3, ref F2, ref F1, LastMove.Schritte, true, out AnzahlBTKonstant, ref IndexStart, ref IndexSoll1, ref IndexSoll2);
							}  // Start Und Ende

							// The pulse values and indices of the previous move are replaced by
							// the rebuilt profile.
							LastMove.Tp1 = DAT.A.FrequenzWerte[IndexStart];
							LastMove.Tp2 = DAT.A.FrequenzWerte[IndexSoll1];
							LastMove.Tp3 = DAT.A.FrequenzWerte[IndexSoll2];
							LastMove.IndexStart = IndexStart;
							LastMove.IndexSoll1 = IndexSoll1;
							LastMove.IndexSoll2 = IndexSoll2;
							// Feeds are read back from the table and divided by 10, so both moves
							// join at the same rounded speed.
							LastMove.FeedMax = DAT.A.FrequenzWerte[IndexSoll1] / 10;
							LastMove.FeedEnd = DAT.A.FrequenzWerte[IndexSoll2] / 10;

							// The new move starts exactly at the rounded end speed of the previous
							// move.
							Move.FeedStart = LastMove.FeedEnd;

							if (Move.FeedMax > LastMove.FeedEnd)
							{
								Move.FeedEnd = Move.FeedMax;
							}
							else
							{
								// When the join speed is not below the new maximum, the maximum is
								// raised to the join speed so the start never exceeds it.
								Move.FeedMax = LastMove.FeedEnd;
							}

							LastMove.AnzahlBTKonstant = AnzahlBTKonstant;

							// The new move's own profile is then built from its adjusted start,
							// maximum and end.
							F3 = Move.FeedStart * 10;
							F2 = Move.FeedMax * 10;
							F1 = Move.FeedEnd * 10;

							if ((F3 == F2) || (F1 == F2))
							{
								CalcSpeedWerte_LookAhead(ref F3, ref F2, ref F1, Move.Schritte, false, out AnzahlBTKonstant, ref IndexStart, ref IndexSoll1, ref IndexSoll2);
							}  // Start Und Ende
							else
							{
								CalcSpeedWerte_LookAhead(ref F3, ref F2, ref F1, Move.Schritte, true, out AnzahlBTKonstant, ref IndexStart, ref IndexSoll1, ref IndexSoll2);
							}  // Start Und Ende

							Move.Tp1 = DAT.A.FrequenzWerte[IndexStart];
							Move.Tp2 = DAT.A.FrequenzWerte[IndexSoll1];
							Move.Tp3 = DAT.A.FrequenzWerte[IndexSoll2];
							Move.IndexStart = IndexStart;
							Move.IndexSoll1 = IndexSoll1;
							Move.IndexSoll2 = IndexSoll2;
							Move.AnzahlBTKonstant = AnzahlBTKonstant;
							// Feeds are read back from the table, so the next call blends from the
							// rounded values.
							Move.FeedStart = DAT.A.FrequenzWerte[IndexStart] / 10;
							Move.FeedMax = DAT.A.FrequenzWerte[IndexSoll1] / 10;
							Move.FeedEnd = DAT.A.FrequenzWerte[IndexSoll2] / 10;

							// StartFlag 2 marks a move that starts at a blended speed.
							// SpoolLookAheadGerade takes no move argument and is called only after
							// LastMove's profile is final.
							Move.StartFlag = 2;

							// Spoole letzten auf direkt vorhergehenden UB Satz 
							SpoolLookAheadGerade(out ErrorFlag);
						}  // Winkel<Grenzwert
						else
						{
							// Spoole letzten Spulbefehl
							F3 = LastMove.FeedStart * 10;
							// The corner is too sharp to blend, so the previous move's profile is
							// rebuilt from its stored start, maximum and end without raising the
							// end, and then spooled.
							F2 = LastMove.FeedMax * 10;
							F1 = LastMove.FeedEnd * 10;

							if ((F3 == F2) || (F1 == F2))
							{
								CalcSpeedWerte_LookAhead(ref F3, ref F2, ref F1, LastMove.Schritte, false, out AnzahlBTKonstant, ref IndexStart, ref IndexSoll1, ref IndexSoll2);
							}  // Start Und Ende
							else
							{
								CalcSpeedWerte_LookAhead(ref F3, ref F2, ref F1, LastMove.Schritte, true, out AnzahlBTKonstant, ref IndexStart, ref IndexSoll1, ref IndexSoll2);
							}  // Start Und Ende

							LastMove.Tp1 = DAT.A.FrequenzWerte[IndexStart];
							LastMove.Tp2 = DAT.A.FrequenzWerte[IndexSoll1];
							LastMove.Tp3 = DAT.A.FrequenzWerte[IndexSoll2];
							LastMove.IndexStart = IndexStart;
							LastMove.IndexSoll1 = IndexSoll1;
							LastMove.IndexSoll2 = IndexSoll2;
							LastMove.AnzahlBTKonstant = AnzahlBTKonstant;

							// The new move starts from standstill and waits in LastMove for the
							// next call.
							Move.StartFlag = 1;
							SpoolLookAheadGerade(out ErrorFlag);
							CalcHSC(out ErrorFlag);
						}
					}
					else
					{
						// A pending feed move is spooled before the rapid move, so the controller
						// receives them in order.
						if (LastMove.Befehl == 1)   // LookAheadhead-Befehl
						{
							// Before a rapid move, a pending feed move is rebuilt with its stored
							// feeds and spooled, so it reaches the controller first.
							F3 = LastMove.FeedStart * 10;
							F2 = LastMove.FeedMax * 10;
							F1 = LastMove.FeedEnd * 10;

							if ((F3 == F2) || (F1 == F2))
							{
								CalcSpeedWerte_LookAhead(ref F3, ref F2, ref F1, LastMove.Schritte, false, out AnzahlBTKonstant, ref IndexStart, ref IndexSoll1, ref IndexSoll2);
							}  // Start Und Ende
							else
							{
								CalcSpeedWerte_LookAhead(ref F3, ref F2, ref F1, LastMove.Schritte, true, out AnzahlBTKonstant, ref IndexStart, ref IndexSoll1, ref IndexSoll2);
							}  // Start Und Ende

							LastMove.Tp1 = DAT.A.FrequenzWerte[IndexStart];
							LastMove.Tp2 = DAT.A.FrequenzWerte[IndexSoll1];
							LastMove.Tp3 = DAT.A.FrequenzWerte[IndexSoll2];
							LastMove.IndexStart = IndexStart;
							LastMove.IndexSoll1 = IndexSoll1;
							LastMove.IndexSoll2 = IndexSoll2;
							LastMove.AnzahlBTKonstant = AnzahlBTKonstant;

							SpoolLookAheadGerade(out ErrorFlag);
							CalcHSC(out ErrorFlag);
						}

						// Start Spulbefehle USB-Bus
						// 1.0
						if ( ErrorFlag == 0 )
							myOutCOM.SpoolByte( Move.BefCode, ref ErrorFlag );
						// The frame continues in this order: SubCode, MotorFlag, constant count,
						// three frequency indices, direction, then the step fields. Each field is
						// sent only while every earlier field succeeded.
						if ( ErrorFlag == 0 )
						{
							myOutCOM.SpoolByte( Move.SubCode, ref ErrorFlag );
							if ( ErrorFlag == 0 )
							{
								myOutCOM.SpoolByte( Move.MotorFlag, ref ErrorFlag );
								if ( ErrorFlag == 0 )
								{
									// The constant-speed count from CalcSpeedWerte follows the
									// three code bytes.
									myOutCOM.SpoolLong( Move.AnzahlBTKonstant, ref ErrorFlag );
									if ( ErrorFlag == 0 )
									{
										myOutCOM.SpoolInt( Move.IndexStart, ref ErrorFlag );
										if ( ErrorFlag == 0 )
										{
											myOutCOM.SpoolInt( Move.IndexSoll1, ref ErrorFlag );
											if ( ErrorFlag == 0 )
											{
												myOutCOM.SpoolLongInt( Move.IndexSoll2, ref ErrorFlag );
												if ( ErrorFlag == 0 )
												{
													// The direction mask follows the three indices.
													myOutCOM.SpoolByte( Move.Richtung, ref ErrorFlag );
													//  1.1
													if ( ErrorFlag == 0 )
													{
														// The first three step fields are always sent, lead
														// axis first.
														myOutCOM.SpoolLong( Move.Schritte, ref ErrorFlag );
														//  1.2
														if ( ErrorFlag == 0 )
														{
															myOutCOM.SpoolLong( Move.SchritteB, ref ErrorFlag );
															//  1.3									
															if ( ErrorFlag == 0 )
															{
																myOutCOM.SpoolLong( Move.SchritteC, ref ErrorFlag );
																//  1.4 or 1.2
																if ( Achsen > 0 )
																{
																	// Group 0 stops after three step fields, groups 1 to
																	// 4 send a fourth, and groups 5 to 9 send a fifth as
																	// well.
																	if ( ErrorFlag == 0 )
																	{
																		myOutCOM.SpoolLong( Move.SchritteD, ref ErrorFlag );				//  1.5 or 1.3
																		if ( Achsen >= 5 )
																		{
																			if ( ErrorFlag == 0 )
																			{
																				myOutCOM.SpoolLong( Move.SchritteE, ref ErrorFlag );		//  1.6 or 1.4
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
						// Ende Spulbefehle USB-Bus
					}  // Normale Geschwindigkeit

					// The planned move becomes the reference for the next call's blending
					// decision.
					if ( SpeedFlag2 == 0 )
						Move.Befehl = 2;
					// A feed move keeps Befehl 1 and a rapid move gets 2, and this decides whether
					// the next feed call can blend or must start from standstill.
					LastMove = Move;

					//  auf AktuelleKoordinaten prüfen   
					EmulReceiveKoordinaten();
				} // ErrorFlag = 0
			}
		}
	}
}
