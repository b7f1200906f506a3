/*
 * Plans one straight move over up to five axes (X, Y, Z, A, B) and either sends it out at once or
 * holds it as the pending look-ahead move. Target positions become step differences against the
 * spooled step counters, the axis with most steps becomes the leading axis, and a feed derived
 * from speed caps and brake factors goes through CalcSpeedWerte to get a speed profile. With a
 * nonzero SpeedFlag the new move is held in LastMove, and the previous pending move is blended
 * with it or flushed through SpoolLookAheadGerade. With SpeedFlag 0 any pending move is flushed
 * and the new one is written field by field through myOutCOM. State is shared through DAT.A and
 * LastMove, which a successful step calculation replaces at the end.
 */
using System;
using System.Windows.Forms;
using DEV_UTILS;
using OUTM;
using STRUDAT;

namespace KOSY_MOVE
{
	public partial class Move_Kosy 
	{
		/// <summary>
		/// MotorSave is an axis mask (1 X, 2 Y, 4 Z, 128 A, 64 B, plus bit 8). A nonzero MassArt
		/// adds the targets to SpoolPosIst; zero adds them to TempPosRef plus PosRef. A nonzero
		/// SpeedFlag selects look-ahead planning. ErrorFlag is 0 on success.
		/// </summary>
		public void LookAheadABGerade(int MotorSave, int MassArt, int SpeedFlag, double XSave, double YSave, double ZSave, double ASave, double BSave,
			out int ErrorFlag)
		{
			double Bahnlaenge = 0; double temp2 = 0; double Geschw = 0;
			int StepsX = 0; int StepsY = 0; int StepsZ = 0; int StepsA = 0; int StepsB = 0;
			int BPX = 0; int BPY = 0; int BPZ = 0; int BPA = 0; int BPB = 0;
			int dDrehWinkelX = 0; int dDrehWinkelY = 0; int dDrehWinkelZ = 0; int dDrehWinkelA = 0; int dDrehWinkelB = 0;
			int beschl = 0; int Leitachse = 0;
			int BefCode = 0, SubCode = 0;
			int AnzBTKonstant = 0, iTp1 = 0, iTp2 = 0, iTp3 = 0;
			int NegX = 0, NegY = 0, NegZ = 0, NegA = 0, NegB = 0;

			int richtung=0, AAchse=0;
			int MaxHz = 0, MaxFrequenz = 0, MaxHzEnde = 0;
			int iMotor=0;
			int tempLowSpeed = 0;
			int tempLowSpeedZ = 0;
			int tempLowSpeedBrems = 0;
			int zachse = 0, xyachse = 0, alle = 0;

			ErrorFlag = 0;

			// tempLastMove starts from LastMove and collects the new move. It is written back to
			// LastMove only at the end, so LastMove still describes the previous move while the
			// look-ahead code below adjusts it.
			Move_Kosy.LookAheadMoveTyp tempLastMove = LastMove;

			// The display feed is set to LowSpeed before any check, so it is shown even when the
			// move is rejected or turns out empty.
			DAT.A.SlowOffset = 0;
			DAT.A.AnzVorschub = DAT.A.LowSpeed.ToString();				
			OnMoveKosy_ValueChanged(8);

			// iMotor is the working mask: bits are cleared for disabled or idle axes, bit 16 may
			// be added later, and the final value is what gets stored and sent.
			iMotor = MotorSave;
			beschl = 0;

			// Bit 8 is accepted only when bit 0 of ControlProps is set; otherwise the call ends
			// with ErrorFlag 18 before any target or step counter is touched.
			if((iMotor & 8)!=0)
			{
				if((DAT.COMD.ControlProps & 1)==0)
				{
					ErrorFlag=18;
					return;
				}
			}	

			dDrehWinkelX=0;dDrehWinkelY=0;dDrehWinkelZ=0;dDrehWinkelA=0;dDrehWinkelB=0;
			// A nonzero SpeedFlag selects look-ahead mode throughout: the move is planned and kept
			// in LastMove instead of being spooled at once.
			AAchse = SpeedFlag;

			// Z-Achse ?
			if(!DAT.A.MitZAchse) iMotor &= 251;


			// Die Rundachsen haben keine Verschiebung ins Koordinatensystem, daher keine Prüfung sonst gleich wie X,Y,Z-Achse.
			if(MassArt != 0)
			{
				// mit der getroffenen Justage, also REF<->Nullpunkt mit Justage (Pr 20)
				if((iMotor&1)==1) DAT.A.PosSollX = DAT.A.SpoolPosIstX + XSave;
				if((iMotor&2)==2) DAT.A.PosSollY = DAT.A.SpoolPosIstY + YSave;
				if((iMotor&4)==4) DAT.A.PosSollZ = DAT.A.SpoolPosIstZ + ZSave;
				if((iMotor&128)==128) DAT.A.PosSollA = DAT.A.SpoolPosIstA + ASave;
				if((iMotor&64)==64) DAT.A.PosSollB = DAT.A.SpoolPosIstB + BSave;
			}
			else
			{
				// mit der alten Justage ST<->Nullpunkt ohne Justage (Pr 21)
				if((iMotor&1)==1) DAT.A.PosSollX = DAT.A.TempPosRefX + DAT.A.PosRefX + XSave;
				if((iMotor&2)==2) DAT.A.PosSollY = DAT.A.TempPosRefY + DAT.A.PosRefY + YSave;
				if((iMotor&4)==4) DAT.A.PosSollZ = DAT.A.TempPosRefZ + DAT.A.PosRefZ + ZSave;
				if((iMotor&128)==128) DAT.A.PosSollA = DAT.A.TempPosRefA + DAT.A.PosRefA + ASave;
				if((iMotor&64)==64) DAT.A.PosSollB = DAT.A.TempPosRefB + DAT.A.PosRefB + BSave;
			}

			// jetzt die Differenz-Schritte ausrechnen!!!
			// X-Achse
			if((iMotor&1) == 1)
			{
				// Schritte Soll
				DAT.A.StepsSollX=(int)(DAT.A.PosSollX/DAT.A.AchsFaktorX + 0.5);

				// Max. Schritte Überlauf?
				if(0 <= DAT.A.StepsSollX && DAT.A.StepsSollX <= DAT.A.StepsMaxX+2)	//+2 Rundung an den Grenzen
				{
					// StepsSollX was rounded half up by adding 0.5 before truncation, e.g.
					// PosSollX 1.25 with AchsFaktorX 0.5 gives 2.5 + 0.5 = 3 steps. With StepsMaxX
					// 1000, targets up to 1002 pass. The difference is taken against the spooled
					// counter; its sign goes to NegX and its magnitude is used from here on.
					DAT.A.StepsDiffX = DAT.A.StepsSollX - DAT.A.RealSpoolSchritteX;
					if(DAT.A.StepsDiffX < 0) NegX = 1; else NegX = 0;

					DAT.A.StepsDiffAbsX = Math.Abs(DAT.A.StepsDiffX);
					// An axis with nothing to move is dropped from the mask, so it plays no part
					// in the leading-axis choice, the speed-class selection or the direction byte.
					if(DAT.A.StepsDiffAbsX==0)	iMotor &= 254;

				}
				else ErrorFlag |= 1;
			}
			else
			{
				// Axes outside the mask get zero steps, so the sums and comparisons below treat
				// them as idle.
				DAT.A.StepsDiffAbsX = 0;
			}

			// Y-Achse
			if((iMotor&2) == 2)
			{	
				// Schritte Soll
				DAT.A.StepsSollY=(int)(DAT.A.PosSollY/DAT.A.AchsFaktorY + 0.5);

				// Max. Schritte Überlauf?
				if(0 <= DAT.A.StepsSollY && DAT.A.StepsSollY <= DAT.A.StepsMaxY+2)	//+2 Rundung an den Grenzen
				{
					DAT.A.StepsDiffY=DAT.A.StepsSollY-DAT.A.RealSpoolSchritteY;
					if(DAT.A.StepsDiffY < 0) NegY = 1; else NegY = 0;

					DAT.A.StepsDiffAbsY = Math.Abs(DAT.A.StepsDiffY);
					if(DAT.A.StepsDiffAbsY==0)	iMotor &= 253;

				}
				else ErrorFlag |= 2;
			}
			else
			{
				DAT.A.StepsDiffAbsY = 0;
			}
				
			// Z-Achse
			if((iMotor&4) == 4)
			{
				// Schritte Soll
				DAT.A.StepsSollZ=(int)(DAT.A.PosSollZ/DAT.A.AchsFaktorZ + 0.5);

				// Max. Schritte Überlauf?
				if(0 <= DAT.A.StepsSollZ && DAT.A.StepsSollZ <= DAT.A.StepsMaxZ+2)	//+2 Rundung an den Grenzen
				{
					DAT.A.StepsDiffZ=DAT.A.StepsSollZ-DAT.A.RealSpoolSchritteZ;
					if(DAT.A.StepsDiffZ < 0) NegZ = 1; else NegZ = 0;

					DAT.A.StepsDiffAbsZ = Math.Abs(DAT.A.StepsDiffZ);
					if(DAT.A.StepsDiffAbsZ==0)	iMotor &= 251;

				}
				else ErrorFlag |= 4;
			}
			else
			{
				DAT.A.StepsDiffAbsZ = 0;
			}
			
			// A-Achse
			if((iMotor&128) == 128)
			{
				// Schritte Soll
				DAT.A.StepsSollA=(int)(DAT.A.PosSollA/DAT.A.AchsFaktorA + 0.5);

				// Max. Schritte Überlauf?
				if(0 <= DAT.A.StepsSollA && DAT.A.StepsSollA <= DAT.A.StepsMaxA+2)	//+2 Rundung an den Grenzen
				{
					// A and B follow the same pattern. An out-of-range axis ORs its own error
					// value into ErrorFlag, and an idle axis clears its mask bit (128 or 64).
					DAT.A.StepsDiffA = DAT.A.StepsSollA - DAT.A.RealSpoolSchritteA;
					if(DAT.A.StepsDiffA < 0) NegA = 1; else NegA = 0;

					DAT.A.StepsDiffAbsA = Math.Abs(DAT.A.StepsDiffA);
					if(DAT.A.StepsDiffAbsA==0) iMotor &= ~128;
				}
				else ErrorFlag |= 279;
			}
			else
			{
				DAT.A.StepsDiffAbsA = 0;
			}

			// B-Achse
			if((iMotor&64) == 64)
			{
				// Schritte Soll
				DAT.A.StepsSollB=(int)(DAT.A.PosSollB/DAT.A.AchsFaktorB + 0.5);

				// Max. Schritte Überlauf?
				if(0 <= DAT.A.StepsSollB && DAT.A.StepsSollB <= DAT.A.StepsMaxB+2)	//+2 Rundung an den Grenzen
				{
					DAT.A.StepsDiffB = DAT.A.StepsSollB - DAT.A.RealSpoolSchritteB;
					if(DAT.A.StepsDiffB < 0) NegB = 1; else NegB = 0;
					
					DAT.A.StepsDiffAbsB =Math.Abs(DAT.A.StepsDiffB);
					if(DAT.A.StepsDiffAbsB==0) iMotor &= 191;
				}
				else ErrorFlag |= 247;
			}
			else
			{
				DAT.A.StepsDiffAbsB = 0;
			}
			
			// wenn keine Schritt-Differenz also keine Bewegung; raus mit euch!
			if(iMotor == 0) return;

			// war beim Schritte rechnen alles OK?
			if(ErrorFlag != 0)
			{
				// Error values are shifted by range: 8 to 31 add 124, 32 to 39 add 171, 64 to 127
				// add 183, 128 to 191 add 151. Values of 192 or more return unchanged, and other
				// values such as 1 to 7 (only X, Y or Z out of range) stay as they are. In every
				// error case nothing is moved, sent or stored.
				if(ErrorFlag >= 8 && ErrorFlag <= 31) ErrorFlag +=124;
				// A-Achse
				else if(ErrorFlag > 31 && ErrorFlag <= 39) ErrorFlag += 171;
				// B-Achse
				else if(ErrorFlag > 63 && ErrorFlag < 128) ErrorFlag += 183;
				else if(ErrorFlag >= 128 && ErrorFlag < 192) ErrorFlag += 151;
				else if(ErrorFlag >= 192) return;
			}
			else
			{
				// In look-ahead mode the record is marked as a straight spool move with the
				// current mask and zeroed deltas. Below, only the moving axes get a delta.
				if(AAchse!=0)
				{
					tempLastMove.Befehl = (int)AheadBefehle.aheadSpoolGerade;
					tempLastMove.MotorFlag = iMotor;
					tempLastMove.DX=0;
					tempLastMove.DY=0;
					tempLastMove.DZ=0;
					tempLastMove.DA=0;
					tempLastMove.DB=0;
				}
				
				// Schritte-Differenz merken
				StepsX = DAT.A.StepsDiffAbsX;
				StepsY = DAT.A.StepsDiffAbsY;
				StepsZ = DAT.A.StepsDiffAbsZ;
				StepsA = DAT.A.StepsDiffAbsA;
				StepsB = DAT.A.StepsDiffAbsB;
			
				// The spooled step counters are moved to the target here, before the feed
				// calculation and the output, and the old counter is kept in OldRealspoolSchritte.
				// In look-ahead mode the signed delta is stored too, e.g. NegX 1 with 120 steps
				// gives DX -120.
				if((iMotor & 1) == 1)
				{
					DAT.A.OldRealspoolSchritteX = DAT.A.RealSpoolSchritteX;
					if(NegX == 0)
					{
						DAT.A.RealSpoolSchritteX += DAT.A.StepsDiffAbsX;
						if(AAchse!=0) tempLastMove.DX=DAT.A.StepsDiffAbsX;

					}
					else // minus
					{
						DAT.A.RealSpoolSchritteX -= DAT.A.StepsDiffAbsX;
						if(AAchse!=0) tempLastMove.DX=-DAT.A.StepsDiffAbsX;

					}
				}

				if((iMotor & 2) == 2)
				{
					DAT.A.OldRealspoolSchritteY = DAT.A.RealSpoolSchritteY;
					if(NegY == 0)
					{
						DAT.A.RealSpoolSchritteY += DAT.A.StepsDiffAbsY;
						if(AAchse!=0) tempLastMove.DY=DAT.A.StepsDiffAbsY;

					}
					else // minus
					{
						DAT.A.RealSpoolSchritteY -= DAT.A.StepsDiffAbsY;
						if(AAchse!=0) tempLastMove.DY=-DAT.A.StepsDiffAbsY;

					}
				}

				if((iMotor & 4) == 4)
				{
					DAT.A.OldRealspoolSchritteZ = DAT.A.RealSpoolSchritteZ;
					if(NegZ == 0)
					{
						DAT.A.RealSpoolSchritteZ += DAT.A.StepsDiffAbsZ;
						if(AAchse!=0) tempLastMove.DZ=DAT.A.StepsDiffAbsZ;

					}
					else // minus
					{
						DAT.A.RealSpoolSchritteZ -= DAT.A.StepsDiffAbsZ;
						if(AAchse!=0) tempLastMove.DZ=-DAT.A.StepsDiffAbsZ;

					}
				}

				if((iMotor & 128) == 128)
				{
					DAT.A.OldRealspoolSchritteA = DAT.A.RealSpoolSchritteA;
					if(NegA == 0)
					{
						DAT.A.RealSpoolSchritteA += DAT.A.StepsDiffAbsA;
						if(AAchse!=0) tempLastMove.DA=DAT.A.StepsDiffAbsA;
					}
					else // minus
					{
						DAT.A.RealSpoolSchritteA -= DAT.A.StepsDiffAbsA;
						if(AAchse!=0) tempLastMove.DA=-DAT.A.StepsDiffAbsA;
					}
				}

				if((iMotor & 64) == 64)
				{
					DAT.A.OldRealspoolSchritteB = DAT.A.RealSpoolSchritteB;
					if(NegB == 0)
					{
						DAT.A.RealSpoolSchritteB += DAT.A.StepsDiffAbsB;
						if(AAchse!=0) tempLastMove.DB=DAT.A.StepsDiffAbsB;
					}
					else // minus
					{
						DAT.A.RealSpoolSchritteB -= DAT.A.StepsDiffAbsB;
						if(AAchse!=0) tempLastMove.DB=-DAT.A.StepsDiffAbsB;
					}
				}

				// Masks with only X, Y and Z (1 to 7) use the three-axis format with beschl 0. Any
				// mask with A, B or bit 8 uses the five-axis format with beschl 10. The leading
				// axis is the one with most steps, ties going to the earlier of X, Y, Z, A, B. BPX
				// holds its steps, and the other axes fill BPY onward in axis order.
				switch(iMotor & 0xff)
				{
					case 1:
					case 2:
					case 3:
					case 4:
					case 5:
					case 6:
					case 7:
						beschl = 0;
						// Example: StepsX 100, StepsY 300, StepsZ 50 fails the X test and passes
						// the Y test, so SubCode and Leitachse are 1 and BPX, BPY, BPZ become 300,
						// 100, 50.
						if(StepsX >= StepsY && StepsX >= StepsZ)
						{
							SubCode = 0;
							BPX = StepsX;
							BPY = StepsY;
							BPZ = StepsZ;
						}
						else if(StepsY >= StepsX && StepsY >= StepsZ)
						{
							SubCode = 1;
							BPX = StepsY;
							BPY = StepsX;
							BPZ = StepsZ;
						}
						else
						{
							SubCode = 2;
							BPX = StepsZ;
							BPY = StepsX;
							BPZ = StepsY;
						}

						Leitachse = SubCode;

						break;
					default :
						beschl = 10;
						// SubCode 99, 102, 105, 110 and 111 mark X, Y, Z, A and B as leading axis
						// in the five-axis format. The +3 and ×3 adjustments below leave them
						// alone because beschl is 10 here.
						if (StepsX >= StepsY && StepsX >= StepsZ && StepsX >= StepsB && StepsX >= StepsA)
						{
							SubCode = 99;
							Leitachse = 0;
							BPX = StepsX;
							BPY = StepsY;
							BPZ = StepsZ;
							BPA = StepsA;
							BPB = StepsB;
						}
						else if (StepsY >= StepsX && StepsY >= StepsZ && StepsY >= StepsB && StepsY >= StepsA)
						{
							SubCode = 102;
							Leitachse = 1;
							BPX = StepsY;
							BPY = StepsX;
							BPZ = StepsZ;
							BPA = StepsA;
							BPB = StepsB;
						}
						else if (StepsZ >= StepsX && StepsZ >= StepsY && StepsZ >= StepsB && StepsZ >= StepsA)
						{
							SubCode = 105;
							Leitachse = 2;
							BPX = StepsZ;
							BPY = StepsX;
							BPZ = StepsY;
							BPA = StepsA;
							BPB = StepsB;
						}
						else if (StepsA >= StepsX && StepsA >= StepsY && StepsA >= StepsZ && StepsA >= StepsB)
						{
							SubCode = 110;
							Leitachse = 3;
							BPX = StepsA;
							BPY = StepsX;
							BPZ = StepsY;
							BPA = StepsZ;
							BPB = StepsB;
						}
						else
						{
							SubCode = 111;
							Leitachse = 4;
							BPX = StepsB;
							BPY = StepsX;
							BPZ = StepsY;
							BPA = StepsZ;
							BPB = StepsA;
						}
						break;
				}

				// Richtungsbits ermitteln!
				richtung = 0;
				// In the direction byte a set bit means the axis moves toward fewer steps. X, Y, Z
				// use 1, 2, 4, but B uses 16 and A uses 32, unlike the motor mask where A is 128
				// and B is 64.
				if(NegX != 0) richtung++;
				if(NegY != 0) 
				{
					richtung += 2;
				}
				if(NegZ != 0) 
				{
					richtung += 4;
				}
				if(NegB != 0) 
				{
					richtung += 16;
				}
				if(NegA != 0) 
				{
					richtung += 32;
				}

				// BPXTmp holds the leading axis's step count as a double, so the ratios below use
				// floating-point division.
				double BPXTmp=0;
				switch(Leitachse)
				{
					case 0:	BPXTmp=StepsX;
						break;
					case 1:	BPXTmp=StepsY;
						break;
					case 2:	BPXTmp=StepsZ;
						break;
					case 3: BPXTmp=StepsA;
						break;
					case 4: BPXTmp=StepsB;
						break;
				}

				dDrehWinkelX=DrehWinkGrad(BPX, BPY);
				dDrehWinkelY=DrehWinkGrad(BPX, BPZ);
				dDrehWinkelZ=DrehWinkGrad(BPX, BPA);
				dDrehWinkelA=DrehWinkGrad(BPX, BPB);

				// Bahnlaenge is the Euclidean length of the step vector. A and B count only in
				// axis mode 0 or when they lead. Example: X 300 and Y 400 steps give 500.
				Bahnlaenge=(double)StepsX*StepsX + (double)StepsY*StepsY + (double)StepsZ*StepsZ;

				if(DAT.A.AAxisMode==0 || Leitachse==3)
					Bahnlaenge=Bahnlaenge+(double)StepsA*StepsA;
				if(DAT.A.BAxisMode==0 || Leitachse==4)
					Bahnlaenge=Bahnlaenge+(double)StepsB*StepsB;

				Bahnlaenge=Math.Sqrt(Bahnlaenge);

				if(AAchse!=0)
				{
					// Solltaktfrequenz der Bahn in Schritt/s
					tempLowSpeed = (int)Math.Max(1, DAT.A.LowSpeed);

					// The feed cap depends on which axis bits are set. Single axes take
					// VG01Max1Achs, the listed pairs VG01Max2Achs and the listed triples
					// VG01Max3Achs. Every other mask takes VG01Max4Achs, including four or five
					// axes or any mask with bit 8.
					switch(iMotor & 0xff)
					{
						case 1:
						case 2:
						case 4:
						case 64:
						case 128:
							tempLowSpeed = Math.Min(tempLowSpeed, DAT.A.VG01Max1Achs);
							break;
						case 3:
						case 5:
						case 6:
						case 65:
						case 66:
						case 68:
						case 129:
						case 130:
						case 132:
						case 192:
							tempLowSpeed = Math.Min(tempLowSpeed, DAT.A.VG01Max2Achs);
							break;
						case 7:
						case 67:
						case 69:
						case 70:
						case 131:
						case 133:
						case 134:
						case 193:
						case 194:
						case 196:
							tempLowSpeed = Math.Min(tempLowSpeed, DAT.A.VG01Max3Achs);
							break;
						default:
							tempLowSpeed = Math.Min(tempLowSpeed, DAT.A.VG01Max4Achs);
							break;
					}

					// BremsFaktor acts as a percentage, keeping at least 1; the feed is then
					// projected onto the leading axis. Example: a capped feed of 1000 with
					// BremsFaktor 80 gives 800; a leading axis with 400 of 500 path steps gives
					// 800*400/500 = 640.
					tempLowSpeed = Math.Max(1, tempLowSpeed*DAT.A.BremsFaktor/100);

					tempLowSpeed = (int)Math.Max(1,(BPXTmp*tempLowSpeed/Bahnlaenge));

					// Vorschub begrenzen, wenn der Anteil einer Achse an der Leitachse den Bremsfaktor übersteigt
					tempLowSpeedBrems = tempLowSpeed;

					// Each of Z, X and Y whose share of the leading axis, in percent, exceeds its
					// brake factor lowers the feed in proportion, and the smallest result wins.
					// Example: StepsZ 200 against 400 leading steps is 50 percent; with
					// BremsZFaktor 25 the feed becomes 640*25/50 = 320. The leading axis itself
					// counts as 100 percent.
					if((iMotor & 4) == 4)
					{
						zachse = (int)Math.Max(1, (StepsZ * 100.0 / BPXTmp) );
						if (zachse > DAT.A.BremsZFaktor)
							tempLowSpeedBrems = Math.Min(tempLowSpeedBrems, Math.Max(1,(tempLowSpeed * DAT.A.BremsZFaktor/( zachse) ))) ;
					}

					if((iMotor & 1) == 1)
					{
						xyachse = (int)Math.Max(1,(StepsX*100.0/BPXTmp));
						if (xyachse > DAT.A.BremsXFaktor)
							tempLowSpeedBrems = Math.Min(tempLowSpeedBrems, Math.Max(1, (tempLowSpeed * DAT.A.BremsXFaktor / (xyachse))));
					}

					if((iMotor & 2) == 2)
					{
						alle = (int)Math.Max(1,(StepsY*100.0/BPXTmp));
						if (alle > DAT.A.BremsYFaktor)
							tempLowSpeedBrems = Math.Min(tempLowSpeedBrems, Math.Max(1, (tempLowSpeed * DAT.A.BremsYFaktor / (alle))));
					}
					tempLowSpeed = tempLowSpeedBrems;					

					// The leading-axis feed is divided by that axis's AchsFaktor*_100 value,
					// keeping at least 1. A or B in parallel mode (mode not 0) are divided only
					// for the two listed Kundennummer values and are otherwise kept as they are.
					switch(Leitachse)
					{
						case  0:
							tempLowSpeed = (int)Math.Max(1, (tempLowSpeed/DAT.A.AchsFaktorX_100));
							break;

						case 1:
							tempLowSpeed = (int)Math.Max(1, (tempLowSpeed/DAT.A.AchsFaktorY_100));
							break;

						case 2:
							tempLowSpeed = (int)Math.Max(1, (tempLowSpeed/DAT.A.AchsFaktorZ_100));
							break;

						case 3:
							if(DAT.A.AAxisMode == 0) // Rundachse
							{
								tempLowSpeed = (int)Math.Max(1, (tempLowSpeed/DAT.A.AchsFaktorA_100));							
							}
							else// Parallelachse
							{
								if((DAT.A.Kundennummer == 25536)||(DAT.A.Kundennummer == 26002)) 
									tempLowSpeed = (int)Math.Max(1, (tempLowSpeed/DAT.A.AchsFaktorA_100));
							}
							break;

						case 4:
							if(DAT.A.BAxisMode == 0) // Rundachse
							{
								tempLowSpeed = (int)Math.Max(1,(tempLowSpeed/DAT.A.AchsFaktorB_100));
							}
							else
							{
								if((DAT.A.Kundennummer == 25536)||(DAT.A.Kundennummer == 26002))
									tempLowSpeed = (int)Math.Max(1, (tempLowSpeed/DAT.A.AchsFaktorB_100));
							}
							break;
					}

					// Maximale Sollfrequenz festlegen
					tempLowSpeed = (int)Math.Min(tempLowSpeed, DAT.A.MaxFreq/10);

					// konstante Zeit innerhalb des Trapezes?
					if(tempLowSpeed <= DAT.A.KosyRampeStart*DAT.A.StepFaktor)
					{
						// A feed not above KosyRampeStart*StepFaktor runs flat: start, peak and
						// end feeds are equal, and each frequency is the feed times ten, e.g. feed
						// 40 gives 400 for all three.
						tempLastMove.FeedMax = tempLowSpeed;
						tempLastMove.FeedEnd = tempLowSpeed;
						tempLastMove.FeedStart = tempLowSpeed;
						tempLastMove.FreqStart = tempLowSpeed*10;
						tempLastMove.FreqMax = tempLastMove.FreqStart;
						tempLastMove.FreqEnd = tempLastMove.FreqStart;
						tempLastMove.Schritte	= BPX;

						MaxHz = tempLowSpeed * 10;
						MaxFrequenz = tempLowSpeed*10;

						CalcSpeedWerte(ref MaxHz, ref MaxFrequenz, BPX, out AnzBTKonstant, out iTp1, out iTp2, out iTp3);
					}
					else 
					{
						// Above the ramp start the move ramps from tempLowSpeedZ, still 0 at this
						// point, up to the feed. CalcSpeedWerte starts from
						// KosyRampeStart*StepFaktor*10 and returns the table indices in iTp1 to
						// iTp3 along with AnzBTKonstant.
						tempLastMove.FeedMax = tempLowSpeed;
						tempLastMove.FeedEnd = tempLowSpeedZ;
						tempLastMove.FeedStart = tempLowSpeedZ;
						tempLastMove.FreqStart = tempLowSpeedZ*10;
						tempLastMove.FreqMax = tempLowSpeed*10;
						tempLastMove.FreqEnd = tempLastMove.FreqStart;
						tempLastMove.Schritte = BPX;	

						MaxHz = DAT.A.KosyRampeStart * DAT.A.StepFaktor*10;
						MaxFrequenz = tempLowSpeed*10;

						CalcSpeedWerte(ref MaxHz, ref MaxFrequenz, BPX, out AnzBTKonstant, out iTp1, out iTp2, out iTp3);
					}
					// beschl 0 (three-axis format) gets BefCode 33 and SubCode raised by 3. beschl
					// 10 (five-axis format) gets BefCode 84 and keeps its SubCode.
					if(beschl == 0)
					{
						SubCode += 3;
						BefCode = 33;
					}
					else if(beschl > 0 && beschl < 5)
					{
						SubCode += 4;
						BefCode = 65;
					}
					else
					{
						BefCode = 84;
					}
				}
				else
				{
					// Without look-ahead the same feed chain runs with the VG00 caps, but with
					// differences. There is no minimum of 1 on the start value or the BremsFaktor
					// result, and no projection onto the leading axis. A or B in parallel mode are
					// never divided by their factor.
					tempLowSpeed = (int)DAT.A.LowSpeed;

					switch(iMotor & 0xff)
					{
						case 1:
						case 2:
						case 4:
						case 64:
						case 128:
							tempLowSpeed = Math.Min(tempLowSpeed, DAT.A.VG00Max1Achs);
							break;
						case 3:
						case 5:
						case 6:
						case 65:
						case 66:
						case 68:
						case 129:
						case 130:
						case 132:
						case 192:
							tempLowSpeed = Math.Min(tempLowSpeed, DAT.A.VG00Max2Achs);
							break;
						case 7:
						case 67:
						case 69:
						case 70:
						case 131:
						case 133:
						case 134:
						case 193:
						case 194:
						case 196:
							tempLowSpeed = Math.Min(tempLowSpeed, DAT.A.VG00Max3Achs);
							break;
						default:
							tempLowSpeed = Math.Min(tempLowSpeed, DAT.A.VG00Max4Achs);
							break;
					}

					// Vorschub-Faktor
					tempLowSpeed = tempLowSpeed*DAT.A.BremsFaktor/100;

					// Vorschub begrenzen, wenn der Anteil einer Achse an der Leitachse den Bremsfaktor übersteigt
					tempLowSpeedBrems = tempLowSpeed;

					if((iMotor & 4) == 4)
					{
						zachse = (int)Math.Max(1, (StepsZ * 100.0 / BPXTmp) );
						if (zachse > DAT.A.BremsZFaktor)
							tempLowSpeedBrems = Math.Min(tempLowSpeedBrems, Math.Max(1,(tempLowSpeed * DAT.A.BremsZFaktor/( zachse) ))) ;
					}

					if((iMotor & 1) == 1)
					{
						xyachse = (int)Math.Max(1,(StepsX*100.0/BPXTmp));
						if (xyachse > DAT.A.BremsXFaktor)
							tempLowSpeedBrems = Math.Min(tempLowSpeedBrems, Math.Max(1, (tempLowSpeed * DAT.A.BremsXFaktor / (xyachse))));
					}

					if((iMotor & 2) == 2)
					{
						alle = (int)Math.Max(1,(StepsY*100.0/BPXTmp));
						if (alle > DAT.A.BremsYFaktor)
							tempLowSpeedBrems = Math.Min(tempLowSpeedBrems, Math.Max(1, (tempLowSpeed * DAT.A.BremsYFaktor / (alle))));
					}

					tempLowSpeed = tempLowSpeedBrems;					


					switch(Leitachse)
					{
						case 0:
							tempLowSpeed = (int)Math.Max(1, (tempLowSpeed/DAT.A.AchsFaktorX_100));
							break;

						case 1:
							tempLowSpeed = (int)Math.Max(1, (tempLowSpeed/DAT.A.AchsFaktorY_100));
							break;

						case 2:
							tempLowSpeed = (int)Math.Max(1, (tempLowSpeed/DAT.A.AchsFaktorZ_100));
							break;

						case 3:
							if(DAT.A.AAxisMode == 0) // Rundachse
								{tempLowSpeed = (int)Math.Max(1, (tempLowSpeed/DAT.A.AchsFaktorA_100));}
							break;
							
						case 4:
							if(DAT.A.BAxisMode == 0) // Rundachse
							{
								tempLowSpeed = (int)Math.Max(1, (tempLowSpeed/DAT.A.AchsFaktorB_100));
							}
							break;
					}

					tempLowSpeed = (int)Math.Min(tempLowSpeed, DAT.A.MaxFreq/10);

					// konstante Zeit innerhalb des Trapezes?
					if(tempLowSpeed <= DAT.A.KosyRampeStart*DAT.A.StepFaktor)
					{
						tempLastMove.FeedMax = tempLowSpeed;
						tempLastMove.FeedEnd = tempLowSpeed;
						tempLastMove.FeedStart = tempLowSpeed;
						tempLastMove.FreqStart = tempLowSpeed*10;
						tempLastMove.FreqMax = tempLastMove.FreqStart;
						tempLastMove.FreqEnd = tempLastMove.FreqStart;
						tempLastMove.Schritte	= BPX;

						MaxHz = tempLowSpeed * 10;
						MaxFrequenz = tempLowSpeed*10;

						CalcSpeedWerte(ref MaxHz, ref MaxFrequenz, BPX, out AnzBTKonstant, out iTp1, out iTp2, out iTp3);
					}
					else 
					{
						tempLastMove.FeedMax = tempLowSpeed;
						tempLastMove.FeedEnd = tempLowSpeedZ;
						tempLastMove.FeedStart = tempLowSpeedZ;
						tempLastMove.FreqStart = tempLowSpeedZ*10;
						tempLastMove.FreqMax = tempLowSpeed*10;
						tempLastMove.FreqEnd = tempLastMove.FreqStart;
						tempLastMove.Schritte = BPX;

						MaxHz = DAT.A.KosyRampeStart * DAT.A.StepFaktor*10;
						MaxFrequenz = tempLowSpeed*10;

						CalcSpeedWerte(ref MaxHz, ref MaxFrequenz, BPX, out AnzBTKonstant, out iTp1, out iTp2, out iTp3);
					}
					if(beschl == 0)
					{
						SubCode += 3;
						BefCode = 33;
					}
					else if(beschl > 0 && beschl < 5)
					{
						SubCode += 4;
						BefCode = 65;
					}
					else
					{
						BefCode = 84;
					}
				}

				// Bit 16 is added to the stored and sent mask when the Z axis is configured, after
				// all mask-based selections are done.
				if(DAT.A.MitZAchse) iMotor += 16;

				// Only the three-axis format scales SubCode: Y leading gives 1 + 3 = 4, then 12; X
				// leading gives 9; Z leading gives 15.
				if(beschl >= 0 && beschl < 10) SubCode *= 3;

				switch(Leitachse)
				{
					// Geschw turns the leading-axis feed back into position units with that axis's
					// AchsFaktor, the same factor that divided positions into steps.
					case 0:	Geschw=tempLowSpeed*DAT.A.AchsFaktorX;
						break;
					case 1:	Geschw=tempLowSpeed*DAT.A.AchsFaktorY;
						break;
					case 2:	Geschw=tempLowSpeed*DAT.A.AchsFaktorZ;
						break;
					case 3: Geschw=tempLowSpeed*DAT.A.AchsFaktorA;
						break;
					case 4: Geschw=tempLowSpeed*DAT.A.AchsFaktorB;
						break;
				}
	      		// RealLowSpeed is the path feed: the leading-axis speed times Bahnlaenge/BPXTmp.
	      		// Example: 400 leading steps on a 500-step path at Geschw 8 give 500/(400/8) = 10.
	      		temp2=BPXTmp/Geschw;
				DAT.A.RealLowSpeed = Bahnlaenge/temp2;
			
				// OnMoveKosy_ValueChanged is called with 8 again now that RealLowSpeed holds the
				// computed path feed.
				OnMoveKosy_ValueChanged(8);

				tempLastMove.BefCode = BefCode;
				tempLastMove.SubCode = SubCode;
				tempLastMove.MotorFlag = iMotor;
				tempLastMove.AnzahlBTKonstant = AnzBTKonstant;
				// Tp1 to Tp3 are the FrequenzWerte entries at the indices from the speed
				// calculation, and the indices are kept as well.
				tempLastMove.Tp1 = DAT.A.FrequenzWerte[iTp1];
				tempLastMove.Tp2 = DAT.A.FrequenzWerte[iTp2];
				tempLastMove.Tp3 = DAT.A.FrequenzWerte[iTp3];
				tempLastMove.IndexStart = iTp1;
				tempLastMove.IndexSoll1 = iTp2;
				tempLastMove.IndexSoll2 = iTp3;
				tempLastMove.Richtung = richtung;
				tempLastMove.Schritte = BPX;
				tempLastMove.SchritteB = BPY;
				tempLastMove.SchritteC = BPZ;
				tempLastMove.SchritteD = BPA;
				tempLastMove.SchritteE = BPB;

				if(AAchse!=0)
				{
					// A previous Befehl of 0 or 2 leaves no move to blend with. The new move is
					// marked as a start and stored in LastMove at the end, nothing is sent now,
					// and LastLookAheadMoveIndex is reset to -1.
					if((LastMove.Befehl == 0)||(LastMove.Befehl == 2))
					{
						tempLastMove.StartFlag = 1;
						LastLookAheadMoveIndex = -1;
					}
					else
					{
						// When CheckLookAheadAngle accepts the corner between the previous and the
						// new move, both are blended so the previous move ends at the feed the new
						// one starts from.
						if(CheckLookAheadAngle(tempLastMove)==true)
						{
							// first correct the last move 
							if(LastMove.Befehl == (int)AheadBefehle.aheadSpoolGerade)
							{
								// A pending straight move may end at its full peak feed instead of
								// its planned end feed before the comparison below.
								LastMove.FeedEnd=LastMove.FeedMax;
							}

							// Rising: the new move starts at the previous end feed. Falling: the
							// previous move is lowered to end at the new peak. Example: previous
							// end 80 and new peak 50 give a previous end of 50 and a new start of
							// 50.
							if(tempLastMove.FeedMax > LastMove.FeedEnd) // gehe hoch
							{					
								tempLastMove.FeedStart = LastMove.FeedEnd;
								tempLastMove.FeedEnd = tempLastMove.FeedMax;
							}
							else // gehe runter
							{
								LastMove.FeedEnd = tempLastMove.FeedMax;
								tempLastMove.FeedStart = LastMove.FeedEnd;
								tempLastMove.FeedEnd = tempLastMove.FeedMax;
							}

							// The previous move is recalculated with its new end, without a ramp
							// when start or end equals the peak. Its peak and end feeds are read
							// back from the table divided by 10, so they can differ from what was
							// asked.
							MaxHz = LastMove.FeedStart * 10;// die konstante Zeit beginnt beim FeedStart
							MaxFrequenz = LastMove.FeedMax * 10;
							MaxHzEnde = LastMove.FeedEnd * 10;
	
							// wenn FeedStart=FeedMax oder FeedEnd=FeedMax, dann ohne Rampe rechnen
							if(MaxHz == MaxFrequenz || MaxHzEnde == MaxFrequenz)
								CalcSpeedWerte_LookAhead(ref MaxHz, ref MaxFrequenz, ref MaxHzEnde, LastMove.Schritte, false, out AnzBTKonstant, ref iTp1, ref iTp2, ref iTp3);
							else
								CalcSpeedWerte_LookAhead(ref MaxHz, ref MaxFrequenz, ref MaxHzEnde, LastMove.Schritte, true, out AnzBTKonstant, ref iTp1, ref iTp2, ref iTp3);

							LastMove.Tp1 = DAT.A.FrequenzWerte[iTp1];
							LastMove.Tp2 = DAT.A.FrequenzWerte[iTp2];
							LastMove.Tp3 = DAT.A.FrequenzWerte[iTp3];
							LastMove.IndexStart = iTp1;
							LastMove.IndexSoll1 = iTp2;
							LastMove.IndexSoll2 = iTp3;
							
							LastMove.FeedMax = DAT.A.FrequenzWerte[iTp2] / 10;
							LastMove.FeedEnd = DAT.A.FrequenzWerte[iTp3] / 10;
							tempLastMove.FeedStart = LastMove.FeedEnd;

							
							// The new move starts at the previous move's actual end feed. If that
							// end is not below the new peak, the peak is set to it; otherwise the
							// new end is raised to the peak.
							if(tempLastMove.FeedMax > LastMove.FeedEnd) // gehe hoch
							{					
								tempLastMove.FeedEnd = tempLastMove.FeedMax;
							}
							else // gehe runter
							{
								tempLastMove.FeedMax = LastMove.FeedEnd;
							}

							LastMove.AnzahlBTKonstant = AnzBTKonstant;

							// dann der Bewegungssatz
							MaxHz = tempLastMove.FeedStart* 10;// die konstante Zeit beginnt beim FeedStart
							MaxFrequenz = tempLastMove.FeedMax * 10;
							MaxHzEnde = tempLastMove.FeedEnd * 10;

							// wenn FeedStart=FeedMax oder FeedEnd=FeedMax, dann ohne Rampe rechnen
							if(MaxHz == MaxFrequenz || MaxHzEnde == MaxFrequenz)
							{
								CalcSpeedWerte_LookAhead(ref MaxHz, ref MaxFrequenz, ref MaxHzEnde, tempLastMove.Schritte, false, 
									out AnzBTKonstant, ref iTp1, ref iTp2, ref iTp3);
							}
							else
							{
								CalcSpeedWerte_LookAhead(ref MaxHz, ref MaxFrequenz, ref MaxHzEnde, tempLastMove.Schritte, true, 
									out AnzBTKonstant, ref iTp1, ref iTp2, ref iTp3);
							}

							tempLastMove.Tp1 = DAT.A.FrequenzWerte[iTp1];
							tempLastMove.Tp2 = DAT.A.FrequenzWerte[iTp2];
							tempLastMove.Tp3 = DAT.A.FrequenzWerte[iTp3];
							tempLastMove.IndexStart = iTp1;
							tempLastMove.IndexSoll1 = iTp2;
							tempLastMove.IndexSoll2 = iTp3;

							tempLastMove.AnzahlBTKonstant = AnzBTKonstant;
							tempLastMove.FeedStart = DAT.A.FrequenzWerte[iTp1]/10;
							tempLastMove.FeedMax = DAT.A.FrequenzWerte[iTp2]/10;
							tempLastMove.FeedEnd = DAT.A.FrequenzWerte[iTp3]/10;
							// StartFlag 2 marks the new move as continuing from the previous one.
							// SpoolLookAheadGerade runs while LastMove still holds the
							// recalculated previous move.
							tempLastMove.StartFlag = 2;
					
							SpoolLookAheadGerade(out ErrorFlag);
						}
						else // KEIN Eckentest
						{
							// When the corner is not accepted, the previous move keeps its own
							// start, peak and end feeds and is recalculated and spooled, then
							// CalcHSC runs. The new move becomes a fresh start with StartFlag 1.
							MaxHz = LastMove.FeedStart * 10;// die konstante Zeit beginnt beim FeedStart
							MaxFrequenz = LastMove.FeedMax * 10;
							MaxHzEnde = LastMove.FeedEnd * 10;
	
							// wenn FeedStart=FeedMax oder FeedEnd=FeedMax, dann ohne Rampe rechnen
							if(MaxHz == MaxFrequenz || MaxHzEnde == MaxFrequenz)
								CalcSpeedWerte_LookAhead(ref MaxHz, ref MaxFrequenz, ref MaxHzEnde, LastMove.Schritte, false, out AnzBTKonstant, ref iTp1, ref iTp2, ref iTp3);
							else
								CalcSpeedWerte_LookAhead(ref MaxHz, ref MaxFrequenz, ref MaxHzEnde, LastMove.Schritte, true, out AnzBTKonstant, ref iTp1, ref iTp2, ref iTp3);

							LastMove.Tp1 = DAT.A.FrequenzWerte[iTp1];
							LastMove.Tp2 = DAT.A.FrequenzWerte[iTp2];
							LastMove.Tp3 = DAT.A.FrequenzWerte[iTp3];
							LastMove.IndexStart = iTp1;
							LastMove.IndexSoll1 = iTp2;
							LastMove.IndexSoll2 = iTp3;

							LastMove.AnzahlBTKonstant = AnzBTKonstant;

							tempLastMove.StartFlag = 1;
							SpoolLookAheadGerade(out ErrorFlag); 
							// Hauptstift in Bewegung kalkulieren
							CalcHSC(out ErrorFlag);
						}
					}
				}
				else // es wird ein vorhandene Bewegungssatz ausgeführt
				{
					// Without look-ahead, a pending straight move is first completed with its
					// stored feeds and spooled, so it goes out ahead of the new one.
					if(LastMove.Befehl == (int)AheadBefehle.aheadSpoolGerade)
					{
						MaxHz = LastMove.FeedStart * 10;// die konstante Zeit beginnt beim FeedStart
						MaxFrequenz = LastMove.FeedMax * 10;
						MaxHzEnde = LastMove.FeedEnd * 10;
	
						// wenn FeedStart=FeedMax oder FeedEnd=FeedMax, dann ohne Rampe rechnen
						if(MaxHz == MaxFrequenz || MaxHzEnde == MaxFrequenz)
							CalcSpeedWerte_LookAhead(ref MaxHz, ref MaxFrequenz, ref MaxHzEnde, LastMove.Schritte, false, out AnzBTKonstant, ref iTp1, ref iTp2, ref iTp3);
						else
							CalcSpeedWerte_LookAhead(ref MaxHz, ref MaxFrequenz, ref MaxHzEnde, LastMove.Schritte, true, out AnzBTKonstant, ref iTp1, ref iTp2, ref iTp3);

						LastMove.Tp1 = DAT.A.FrequenzWerte[iTp1];
						LastMove.Tp2 = DAT.A.FrequenzWerte[iTp2];
						LastMove.Tp3 = DAT.A.FrequenzWerte[iTp3];
						LastMove.IndexStart = iTp1;
						LastMove.IndexSoll1 = iTp2;
						LastMove.IndexSoll2 = iTp3;

						LastMove.AnzahlBTKonstant = AnzBTKonstant;

						SpoolLookAheadGerade(out ErrorFlag); 
						CalcHSC(out ErrorFlag); // Hauptstift in Bewegung kalkulieren
					}
					
					// Jetzt der Bewegungs-Satz bis zu Ende ausrechnen
					myOutCOM.SpoolByte(tempLastMove.BefCode, ref ErrorFlag);
					if(ErrorFlag == 0)
					{
						myOutCOM.SpoolByte(tempLastMove.SubCode, ref ErrorFlag);
						if(ErrorFlag == 0)
						{
							myOutCOM.SpoolByte(tempLastMove.MotorFlag, ref ErrorFlag);
							if(ErrorFlag == 0)
							{
								myOutCOM.SpoolLong(tempLastMove.AnzahlBTKonstant, ref ErrorFlag);
								if(ErrorFlag == 0)
								{
									myOutCOM.SpoolInt(tempLastMove.IndexStart, ref ErrorFlag);
									if(ErrorFlag == 0)
									{
										myOutCOM.SpoolInt(tempLastMove.IndexSoll1, ref ErrorFlag);
										if(ErrorFlag == 0)
										{
											// IndexSoll2 goes out through SpoolLongInt, while the
											// other two indices use SpoolInt.
											myOutCOM.SpoolLongInt(tempLastMove.IndexSoll2, ref ErrorFlag);

											if(ErrorFlag == 0) 
											{
												myOutCOM.SpoolByte(tempLastMove.Richtung, ref ErrorFlag);
												if(ErrorFlag == 0)
												{
													myOutCOM.SpoolLong(tempLastMove.Schritte, ref ErrorFlag);
													if(ErrorFlag == 0)
													{
														myOutCOM.SpoolLong(tempLastMove.SchritteB, ref ErrorFlag);
														if(ErrorFlag == 0)
														{
															myOutCOM.SpoolLong(tempLastMove.SchritteC, ref ErrorFlag);
															if(beschl > 0)
															{ 
																if(ErrorFlag == 0)																
																{
																	myOutCOM.SpoolLong(tempLastMove.SchritteD, ref ErrorFlag);
																	if(beschl >= 5)
																	{
																		if(ErrorFlag == 0)																
																			myOutCOM.SpoolLong(tempLastMove.SchritteE, ref ErrorFlag);
																	}
																}	// error-flag																
															} //       beschl > 0 
														}// error-flag
													}// error-flag
												}// error-flag
											} // error-flag
										}// error-flag
									}// error-flag
								}// error-flag
							}// error-flag
						}// error-flag
					}// error-flag
				}

				// LastMove takes the new move whenever the step calculation succeeded, even if
				// spooling reported an error, so the next call blends with it or flushes it.
				// EmulReceiveKoordinaten is called afterwards.
				LastMove=tempLastMove;
				EmulReceiveKoordinaten();
			}
		}

	} // Ende Klasse
} // Ende Namespace
