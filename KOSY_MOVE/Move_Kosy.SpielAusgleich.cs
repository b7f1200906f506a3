/*
 * Runs backlash compensation moves for a stepper control reached through myOutCOM. SpielAusgleich
 * and its variant check each selected X/Y/Z axis against the direction stored in LastDirX/Y/Z.
 * They turn the backlash steps of reversing axes into distances, derive speed and ramp values from
 * the longest distance, and send them as a command block after byte 209 with handshakes 22 and 6,
 * then let HandleStepSpielAusgleich run the move. SpielAusgleich_UCBAW keeps the same kind of
 * bookkeeping for eight axes in DAT.A.ArbUS.USletzteRichtungFlag, which
 * SetzeRichtungSpielAusgleich presets, and moves by the ArbUS offsets between switching brakes.
 * PositioniereBAchse moves the B axis (bit 64) with its brake switched, adding homing, an
 * overshoot or an extra backlash move depending on start and target.
 */
using System;
using System.Windows.Forms;
using OUTM;
using DAT;
using DEV_UTILS;

namespace KOSY_MOVE
{
    public partial class Move_Kosy {
        //*****************************************************************************
        // SpielAusgleich()
        //*****************************************************************************
        public void SpielAusgleich(int Motor, int XRichtung, int YRichtung, int ZRichtung, out int ErrorCode)
        {
            // The three distances are doubles so the +0.5 added below survives until the int
            // casts; RBremsWeg ends up holding the largest one, which drives the speed
            // calculation.
            double RBremsweg1=0.0,RBremsweg2=0.0,RBremsweg3=0.0,RBremsWeg=0.0;
            int Buf, O810achsNr, MotorFlag, O810Flag=0, LimitCode=0;
            int DrehWinkXY,DrehWinkZY, error=0;
            int dr1=0, Vmax1=0, Vmax2=0, Vmax3=0, Vmax4=0, Steps=0, Dir=0;
            int Beschleunigung0=0, Steigung0=0, MinSpeed0=0, Timerwert0=0;
            ErrorCode=0;
            // Only magnitudes are compared with and stored in LastDirX/Y/Z below, so a value of +1
            // following -1 reads as the same direction.
            XRichtung=System.Math.Abs(XRichtung);
            YRichtung=System.Math.Abs(YRichtung);
            ZRichtung=System.Math.Abs(ZRichtung);
            // Without bit 0x2000 in ControlProps nothing is sent and ErrorCode stays 0.
            if ((COMD.ControlProps & 0x00002000) == 0x00002000) {
                Beschleunigung0=0;
                // Only the X (1), Y (2) and Z (4) bits of Motor take part.
                MotorFlag = Motor & 7;
                RBremsweg1=0;RBremsweg2=0;RBremsweg3=0;
                // An axis whose direction equals the stored one is dropped from MotorFlag because
                // it has not reversed; otherwise the new direction is stored, so the next call
                // compares against it.
                if ((MotorFlag & 1) == 1){
                    if (LastDirX == XRichtung)
                        MotorFlag &=6;
                    else
                        LastDirX=XRichtung;
                }
                if ((MotorFlag & 2) == 2){
                    if (LastDirY == YRichtung)
                        MotorFlag &=5;
                    else
                        LastDirY=YRichtung;
                }
                if ((MotorFlag & 4) == 4){
                    if (LastDirZ == ZRichtung)
                        MotorFlag &=3;
                    else
                        LastDirZ=ZRichtung;
                }
                // Z is removed when the machine has no Z axis, after LastDirZ may already have
                // been updated.
                if (!A.MitZAchse)
                    MotorFlag &= ~0x04;

                if (MotorFlag == 0)
                	return;
                // Distance is backlash steps divided by the axis factor plus 0.5, and the later
                // (int) casts truncate; a quotient of 5.0 gives 5.5 and sends 5. Unselected axes
                // keep 0.
                if ((MotorFlag & 1) == 1)
                	RBremsweg1 = A.SpielSchritteX / A.AchsFaktorX + 0.5;
                if ((MotorFlag & 2) == 2)
                	RBremsweg2 = A.SpielSchritteY / A.AchsFaktorY + 0.5;
                if ((MotorFlag & 4) == 4)
                	RBremsweg3 = A.SpielSchritteZ / A.AchsFaktorZ + 0.5;

                // Axes with distance 0 are removed; if none remain the method returns without
                // sending anything.
                if (RBremsweg1 == 0)
                    MotorFlag = MotorFlag & ~0x01;
                if (RBremsweg2 == 0)
                    MotorFlag = MotorFlag & ~0x02;
                if (RBremsweg3 == 0)
                    MotorFlag = MotorFlag & ~0x04;
                if (MotorFlag == 0)
                    return;

                // The largest distance selects the lead axis O810achsNr (0 X, 1 Y, 2 Z), with ties
                // going to X, then Y; the two other distances go to Buf and O810Flag in axis
                // order. Example: 5.5, 3.5, 7.5 picks Z with Buf 5 and O810Flag 3.
                if ((RBremsweg1 >= RBremsweg2) && (RBremsweg1 >= RBremsweg3)){
                    O810achsNr=0;RBremsWeg=RBremsweg1;Buf=(int)RBremsweg2;O810Flag=(int)RBremsweg3;
                    }
                else {
                if ((RBremsweg2 >= RBremsweg1) && (RBremsweg2 >= RBremsweg3)){
                    O810achsNr=1;RBremsWeg=RBremsweg2;Buf=(int)RBremsweg1;O810Flag=(int)RBremsweg3;
                    }
                else {
                    O810achsNr=2;RBremsWeg=RBremsweg3;Buf=(int)RBremsweg1;O810Flag=(int)RBremsweg2;
                    }
                }
                // O810Flag is sent later as one byte; in the example above 3 becomes 9.
                O810Flag *= 3;
                // The axis bits are rebuilt from the nonzero direction arguments, not from the
                // filtered selection, so an axis skipped above still appears here if its direction
                // is nonzero.
                MotorFlag=0;
                if (XRichtung != 0)
                    MotorFlag++;
                if (YRichtung != 0)
                    MotorFlag += 2;
                if (ZRichtung != 0)
                    MotorFlag += 4;

                switch (O810achsNr){
                    case 0:
                        RBremsWeg=RBremsweg1;
                        break;
                    case 1:
                        RBremsWeg=RBremsweg2;
                        break;
                    case 2:
                        RBremsWeg=RBremsweg3;
                        break;
                }

                DrehWinkXY = DrehWinkGrad((int)RBremsweg1, (int)RBremsweg2);
                DrehWinkZY = DrehWinkGrad((int)RBremsweg1, (int)RBremsweg3);

                // The base speed depends on how many low-nibble bits are set: one uses
                // VG00Max1Achs, two VG00Max2Achs, three VG00Max3Achs, and zero or four bits fall
                // to VG00Max4Achs; each is at least 1.
                switch (MotorFlag & 0x0f){
                    case 0x01:case 0x02:case 0x04:case 0x08:
                        Vmax1=System.Math.Max(1, A.VG00Max1Achs);
                        break;
                    case 0x03:case 0x05: case 0x06: case 0x09: case 0x0a: case 0x0c:
                        Vmax1=System.Math.Max(1, A.VG00Max2Achs);
                        break;
                    case 0x07:case 0x0b:case 0x0d:case 0x0e:
                        Vmax1=System.Math.Max(1, A.VG00Max3Achs);
                        break;
                    default:
                        Vmax1=System.Math.Max(1, A.VG00Max4Achs);
                        break;
                    }
                // BremsFaktor acts as an integer percentage, e.g. 2000 at 50 gives 1000.
                Vmax1 = (Vmax1*A.BremsFaktor)/100;

                // The speed is converted with the lead axis's _100 factor, kept at least 1, and
                // then capped at MaxFreq/10.
                switch (O810achsNr){
                    case 0:
                        Vmax1=(int)System.Math.Max(1 ,(Vmax1/A.AchsFaktorX_100));
                        break;
                    case 1:
                        Vmax1=(int)System.Math.Max(1, Vmax1/A.AchsFaktorY_100);
                        break;
                    case 2:
                        Vmax1=(int)System.Math.Max(1, Vmax1/A.AchsFaktorZ_100);
                        break;
                    case 3:
                        Vmax1=System.Math.Max(1, Vmax1*A.StepFaktor);
                        break;
                    }
                Vmax1=(int)(System.Math.Min(Vmax1, A.MaxFreq/10));
                // When the speed does not exceed the ramp start (KosyRampeStart*StepFaktor), start
                // and top speed are both Vmax1*10, and the timer value from CalcSpeedWerte is then
                // passed through CalcTimerwert for Vmax1.
                if (Vmax1<=A.KosyRampeStart*A.StepFaktor){
                    MinSpeed0=Vmax1*10;
                    Vmax2=Vmax1*10;
                    CalcSpeedWerte(ref MinSpeed0,ref Vmax2,(int)RBremsWeg,out Beschleunigung0,out Steigung0,out Vmax3,out Timerwert0);
                    myOutCOM.CalcTimerwert(Vmax1, ref Timerwert0);
                    }
                else{
                    // Otherwise the ramp runs from the ramp start times 10 to Vmax1*10 over
                    // RBremsWeg; CalcSpeedWerte may lower Vmax2, and Vmax1 is read back from it
                    // (4500 gives 450). If that drops to the ramp start or below, the timer value
                    // is redone as in the first branch.
                    MinSpeed0=A.KosyRampeStart*A.StepFaktor*10;Vmax2=Vmax1*10;
                    CalcSpeedWerte(ref MinSpeed0,ref Vmax2,(int)RBremsWeg,out Beschleunigung0,out Steigung0,out Vmax3,out Timerwert0);
                    Vmax1=Vmax2/10;
                    if (Vmax1<=A.KosyRampeStart*A.StepFaktor)
                        myOutCOM.CalcTimerwert(Vmax1, ref Timerwert0);
                    }

                // The lead axis is encoded as 3*(n+3): X gives 9, Y 12, Z 15.
                O810achsNr +=3;
                O810achsNr = 3*O810achsNr;
                if (A.MitZAchse)
                    MotorFlag += 16;
                // Command 209 must be answered with code 22 before the parameters follow in this
                // fixed order: axis code, axis bits, acceleration, slope, start speed, timer
                // value, O810Flag and the three truncated distances.
                myOutCOM.SendByte( 209);
                myOutCOM.WaitCode(22, out error);
                if (error == 0){
                    myOutCOM.SendByte(O810achsNr);
                    myOutCOM.SendByte(MotorFlag);
                    myOutCOM.SendLong(Beschleunigung0, ref error);
                    myOutCOM.SendInt(Steigung0, ref error);
                    myOutCOM.SendInt(MinSpeed0, ref error);
                    myOutCOM.SendLongInt(Timerwert0, ref error);
                    myOutCOM.SendByte(O810Flag);
                    myOutCOM.SendLong((int)RBremsweg1, ref error);
                    myOutCOM.SendLong((int)RBremsweg2, ref error);
                    myOutCOM.SendLong((int)RBremsweg3, ref error);
                    // ErrorCode receives the result of WaitCode 22 if that failed, otherwise that
                    // of WaitCode 6 or, when 6 succeeded, of HandleStepSpielAusgleich.
                    myOutCOM.WaitCode(6, out error);
                    if (error == 0)
                        myOutCOM.HandleStepSpielAusgleich(out error);
                    }
                ErrorCode = error;
                }
            }

		/// <summary>
		/// Same calculation and protocol as SpielAusgleich, except that directions are compared and
		/// stored with their sign, so +1 after -1 counts as a reversal. Axis code and axis bits are
		/// cast to byte explicitly. Byte 209 goes out before those two values are finished, which
		/// does not change what is sent because they follow only after code 22.
		/// </summary>
		public void SpielAusgleich_mitQuellCodeAusVB(int Motor, int XRichtung, int YRichtung, int ZRichtung, out int ErrorCode)
        {
            double RBremsweg1=0.0,RBremsweg2=0.0,RBremsweg3=0.0,RBremsWeg=0.0;
            int Buf=0, O810achsNr=0,  MotorFlag=0, O810Flag=0, LimitCode=0;
            int DrehWinkXY=0, DrehWinkZY=0, error=0;
            int dr1=0, Vmax1=0, Vmax2=0, Vmax3=0, Vmax4=0, Steps=0, Dir=0;
            int Beschleunigung0=0, Steigung0=0, MinSpeed0=0, Timerwert0=0;
            ErrorCode=0;
        	if ((COMD.ControlProps & 0x00002000) == 0x00002000) {
        		Beschleunigung0=0;
        		MotorFlag = Motor & 0x07;
        		RBremsweg1=0;RBremsweg2=0;RBremsweg3=0;
        		// With signed directions, an axis stays selected whenever its value differs from
        		// LastDirX/Y/Z, including a pure sign change.
        		if ((MotorFlag & 1) == 1){
        			if (LastDirX == XRichtung)
        				MotorFlag &=6;
        			else
        				LastDirX=XRichtung;
        		}
        		if ((MotorFlag & 2) == 2){
        			if (LastDirY == YRichtung)
        				MotorFlag &=5;
        			else
        				LastDirY=YRichtung;
        		}
        		if ((MotorFlag & 4) == 4){
        			if (LastDirZ == ZRichtung)
        				MotorFlag &=3;
        			else
        				LastDirZ=ZRichtung;
        		}
        		if (!A.MitZAchse)
        			MotorFlag &= (~0x04);

        		if (MotorFlag == 0)
        			return;
        		if ((MotorFlag & 1) == 1)
        			RBremsweg1 = A.SpielSchritteX/A.AchsFaktorX + 0.5;
        		if ((MotorFlag & 2) == 2)
        			RBremsweg2 = A.SpielSchritteY/A.AchsFaktorY + 0.5;
        		if ((MotorFlag & 4) == 4)
        			RBremsweg3 = A.SpielSchritteZ/A.AchsFaktorZ + 0.5;

        		if (RBremsweg1 == 0)
        			MotorFlag = MotorFlag & (~0x01);
        		if (RBremsweg2 == 0)
		            MotorFlag = MotorFlag & (~0x02);
		        if (RBremsweg3 == 0)
        		    MotorFlag = MotorFlag & (~0x04);
				if (MotorFlag == 0)
					return;

                if ((RBremsweg1 >= RBremsweg2) && (RBremsweg1 >= RBremsweg3)){
                    O810achsNr=0;RBremsWeg=RBremsweg1;Buf=(int)RBremsweg2;O810Flag=(int)RBremsweg3;
                    }
                else {
                if ((RBremsweg2 >= RBremsweg1) && (RBremsweg2 >= RBremsweg3)){
                    O810achsNr=1;RBremsWeg=RBremsweg2;Buf=(int)RBremsweg1;O810Flag=(int)RBremsweg3;
                    }
                else {
                    O810achsNr=2;RBremsWeg=RBremsweg3;Buf=(int)RBremsweg1;O810Flag=(int)RBremsweg2;
                    }
                }
                O810Flag *= 3;
                MotorFlag=0;
                if (XRichtung != 0)
                    MotorFlag++;
                if (YRichtung != 0)
                    MotorFlag += 2;
                if (ZRichtung != 0)
                    MotorFlag += 4;

                switch (O810achsNr){
                    case 0:
                        RBremsWeg=RBremsweg1;
                        break;
                    case 1:
                        RBremsWeg=RBremsweg2;
                        break;
                    case 2:
                        RBremsWeg=RBremsweg3;
                        break;
                }

                DrehWinkXY = DrehWinkGrad((int)RBremsweg1, (int)RBremsweg2);
                DrehWinkZY = DrehWinkGrad((int)RBremsweg1, (int)RBremsweg3);

                switch (MotorFlag & 0x0f){
                    case 0x01:case 0x02:case 0x04:case 0x08:
                        Vmax1=System.Math.Max(1, A.VG00Max1Achs);
                        break;
                    case 0x03:case 0x05: case 0x06: case 0x09: case 0x0a: case 0x0c:
                        Vmax1=System.Math.Max(1, A.VG00Max2Achs);
                        break;
                    case 0x07:case 0x0b:case 0x0d:case 0x0e:
                        Vmax1=System.Math.Max(1, A.VG00Max3Achs);
                        break;
                    default:
                        Vmax1=System.Math.Max(1, A.VG00Max4Achs);
                        break;
                }
                Vmax1 = (Vmax1*A.BremsFaktor)/100;

                switch (O810achsNr){
                    case 0:
                        Vmax1=(int)System.Math.Max(1, (Vmax1/A.AchsFaktorX_100));
                        break;
                    case 1:
                        Vmax1=(int)System.Math.Max(1, Vmax1/A.AchsFaktorY_100);
                        break;
                    case 2:
                        Vmax1=(int)System.Math.Max(1, Vmax1/A.AchsFaktorZ_100);
                        break;
                    case 3:
                        Vmax1=System.Math.Max(1, Vmax1*A.StepFaktor);
                        break;
                    }
                Vmax1=(int)(System.Math.Min(Vmax1, A.MaxFreq/10));
                if (Vmax1<=A.KosyRampeStart*A.StepFaktor){
                    MinSpeed0=Vmax1*10;
                    Vmax2=Vmax1*10;
                    CalcSpeedWerte(ref MinSpeed0,ref Vmax2,(int)RBremsWeg,out Beschleunigung0,out Steigung0,out Vmax3,out Timerwert0);
                    myOutCOM.CalcTimerwert(Vmax1, ref Timerwert0);
                    }
                else{
                    MinSpeed0=A.KosyRampeStart*A.StepFaktor*10;Vmax2=Vmax1*10;
                    CalcSpeedWerte(ref MinSpeed0,ref Vmax2,(int)RBremsWeg,out Beschleunigung0,out Steigung0,out Vmax3,out Timerwert0);
                    Vmax1=Vmax2/10;
                    if (Vmax1<=A.KosyRampeStart*A.StepFaktor)
                        myOutCOM.CalcTimerwert(Vmax1, ref Timerwert0);
                    }

                O810achsNr +=3;
                // Moving the 209 send ahead of the flag arithmetic is harmless: nothing depends on
                // it until the 22 handshake.
                myOutCOM.SendByte(209);
                if (A.MitZAchse){
                    MotorFlag += 16;
                    }
                O810achsNr = 3*O810achsNr;
                myOutCOM.WaitCode(22, out error);
                if (error == 0){
                    myOutCOM.SendByte((byte)O810achsNr);
                    myOutCOM.SendByte((byte)MotorFlag);
                    myOutCOM.SendLong(Beschleunigung0, ref error);
                    myOutCOM.SendInt(Steigung0, ref error);
                    myOutCOM.SendInt(MinSpeed0, ref error);
                    myOutCOM.SendLongInt(Timerwert0, ref error);
                    myOutCOM.SendByte(O810Flag);
                    myOutCOM.SendLong((int)RBremsweg1, ref error);
                    myOutCOM.SendLong((int)RBremsweg2, ref error);
                    myOutCOM.SendLong((int)RBremsweg3, ref error);
                    myOutCOM.WaitCode(6, out error);
                    if (error == 0){
                        myOutCOM.HandleStepSpielAusgleich(out error);
                        }
                    }
                ErrorCode = error;
                }
            }

        // spielausgleich für 5interpolierte Achsen ( U,C,B,A,W )
        //*****************************************************************************
        // SpielAusgleich_UCBAW()
        //*****************************************************************************
    	
        public void SpielAusgleich_UCBAW(int Motor,
        								 int XRichtung,
        								 int YRichtung,
        								 int ZRichtung,
        								 int URichtung,
        								 int CRichtung,
        								 int BRichtung,
        								 int ARichtung,
        								 int WRichtung,
        								 out int ErrorCode)
        {
        	// Dir gets one bit per axis with a positive direction: X 0x01, Y 0x02, Z 0x04, U 0x08,
        	// C 0x10, B 0x20, A 0x40, W 0x80, the same layout as Motor and USletzteRichtungFlag.
        	int Dir = 0;
        	int MotorFlagMitZ = 0;
        	int MotorFlag, n = 0;
        	
        	// Each offset is the axis's ArbUS backlash value, negated for a positive direction and
        	// kept positive for zero or negative; USwertX 0.2 with XRichtung 1 gives PosUS_X -0.2.
        	double PosUS_X = 0, PosUS_Y = 0, PosUS_Z = 0, PosUS_U = 0, PosUS_C = 0, PosUS_B = 0, PosUS_A = 0, PosUS_W = 0; 

        	ErrorCode = 0;
        	
        	MotorFlag = Motor & 0xFF;
        	
        	// Richtung der Achsen
           	if (XRichtung > 0){
        		Dir |= 0x01;
        		PosUS_X -= DAT.A.ArbUS.USwertX;
        		}
        	else 
        		PosUS_X += DAT.A.ArbUS.USwertX;
        	
        	if (YRichtung > 0){
        		Dir |= 0x02;
        		PosUS_Y -= DAT.A.ArbUS.USwertY;
        		}
        	else 
        		PosUS_Y += DAT.A.ArbUS.USwertY;
        	
        	if (ZRichtung > 0){
        		Dir |= 0x04;
        		PosUS_Z -= DAT.A.ArbUS.USwertZ;
        		}
        	else 
        		PosUS_Z += DAT.A.ArbUS.USwertZ;
        	
        	if (URichtung > 0){
        		Dir |= 0x08;
        		PosUS_U -= DAT.A.ArbUS.USwertU;
        		}
        	else 
        		PosUS_U += DAT.A.ArbUS.USwertU;
        	
        	if (CRichtung > 0){
        		Dir |= 0x10;
        		PosUS_C -= DAT.A.ArbUS.USwertC;
        		}
        	else 
        		PosUS_C += DAT.A.ArbUS.USwertC;
        	
        	if (BRichtung > 0){
        		Dir |= 0x20;
        		PosUS_B -= DAT.A.ArbUS.USwertB;
        		}
        	else 
        		PosUS_B += DAT.A.ArbUS.USwertB;
        	
        	if (ARichtung > 0){
        		Dir |= 0x40;
        		PosUS_A -= DAT.A.ArbUS.USwertA;
        		}
        	else 
        		PosUS_A += DAT.A.ArbUS.USwertA;
        	
        	if (WRichtung > 0){
        		Dir |= 0x80;
        		PosUS_W -= DAT.A.ArbUS.USwertW;
        		}
        	else 
        		PosUS_W += DAT.A.ArbUS.USwertW;
        	
        	// For each selected axis, a stored bit equal to Dir's bit means no reversal, so the
        	// axis is dropped. Otherwise XOR flips the stored bit to match Dir. Example: stored
        	// 0x01 and X moving negative keeps X selected and clears the stored bit.
        	for(int i=0; i<8; i++)
			{
				n = 1 << i;		// Flag der jeweiligen Achse
        		if((Motor & n) == n)
					if((DAT.A.ArbUS.USletzteRichtungFlag & n) == (Dir & n))
        				MotorFlag &= ~n;
        			else
        				DAT.A.ArbUS.USletzteRichtungFlag ^= n;
			}
			// Steps run in order, each only after ErrorCode 0. Brakes are switched for the
			// compensation, the mask is converted to the layout the move routine takes, the
			// relative move by the offsets runs, and the mask is converted back to switch brakes
			// on the same axes.
			if(MotorFlag > 0)
			{
				SchalteBremsenFuerSpielAusgleich(MotorFlag, out ErrorCode);
				if(ErrorCode == 0)
				{
					MotorFlagMitZ = MotorFlagMitMitZ(MotorFlag);	// Motorflag für Zahlenverarbeitung von Flag ohne mitZ in Flag mit mitZ umwandeln
					UCBAGerade_IF5_mitSpielAusgleich(MotorFlagMitZ, 1, 0, PosUS_X, PosUS_Y, PosUS_Z, PosUS_U, PosUS_C, PosUS_B, PosUS_A, false, true, out ErrorCode);
					if (ErrorCode == 0)
					{
						// The round trip returns the original mask without W (0x80), which
						// MotorFlagMitMitZ discards.
						MotorFlag = MotorFlagOhneMitZ(MotorFlagMitZ);	// Motorflag für Zahlenverarbeitung von Flag mit mitZ in Flag ohne mitZ umwandeln
						SchalteBremsenNachSpielAusgleich(MotorFlag, out ErrorCode);
					}
				}
			}

        }
        
        // motorFlag für Zahlenverarbeitung von Flag ohne mitZ in Flag mit mitZ umwandeln
        public int MotorFlagMitMitZ(int MotorFlagOhneMitZ)
        {
        	int tempMotorFlagMitMitZ = 0;
        	int BerechneFlag = 0;
        	
        	// X, Y, Z and U keep their bits. C (0x10) moves to 0x20, B (0x20) to 0x40 and A (0x40)
        	// to 0x80. W (0x80) is dropped. For example, 0x25 becomes 0x45.
        	for(int i=0; i<=7; i++)
        	{
        		BerechneFlag = 1 << i;
        		// Masking with a single bit yields 0 or that bit; 0 and 0x80 match no case and add
        		// nothing.
        		switch(MotorFlagOhneMitZ & BerechneFlag)
        		{
        			case 0x01 :     // Achse X
       	        		tempMotorFlagMitMitZ |= BerechneFlag;
       	        		break;
       	     		case 0x02 :     // Achse Y
        	        	tempMotorFlagMitMitZ |= BerechneFlag;
        	        	break;
        	        case 0x04 :     // Achse Z
        	        	tempMotorFlagMitMitZ |= BerechneFlag;
        	        	break;
        	        case 0x08 :     // Achse U
       	        		tempMotorFlagMitMitZ |= BerechneFlag;
       	        		break;
        	     	   	case 0x10 :	    // Achse C
        	     	   	case 0x20 :	    // Achse B
       	            		tempMotorFlagMitMitZ |= (BerechneFlag) << 1;
       	            		break;
       	         	 	case 0x40 :     // Achse A
        	            	tempMotorFlagMitMitZ |= (BerechneFlag) << 1;
        	            	break;
        		}
        	}
        	return tempMotorFlagMitMitZ;
        }
        
        // motorFlag für Zahlenverarbeitung von Flag mit mitZ in Flag ohne mitZ umwandeln
        public int MotorFlagOhneMitZ(int MotorFlagMitMitZ)
        {
        	int tempMotorFlagMitMitZ = 0;
        	int BerechneFlag = 0;
        	
        	// X, Y, Z and U keep their bits. Bits 0x20, 0x40 and 0x80 (C, B, A) shift down by one,
        	// so 0x45 becomes 0x25. All other bits are dropped.
        	for(int i=0; i<=7; i++)
        	{
        		BerechneFlag = 1 << i;
        		// Reverses MotorFlagMitMitZ: for any mask f,
        		// MotorFlagOhneMitZ(MotorFlagMitMitZ(f)) equals f & 0x7F.
        		switch(MotorFlagMitMitZ & BerechneFlag)
        		{
        			case 0x01 :     // Achse X
       	        		tempMotorFlagMitMitZ |= BerechneFlag;
       	        		break;
       	     		case 0x02 :     // Achse Y
        	        	tempMotorFlagMitMitZ |= BerechneFlag;
        	        	break;
        	        case 0x04 :     // Achse Z
        	        	tempMotorFlagMitMitZ |= BerechneFlag;
        	        	break;
        	        case 0x08 :     // Achse U
       	        		tempMotorFlagMitMitZ |= BerechneFlag;
       	        		break;
        	     	   	case 0x20 :	    // Achse C
       	            		tempMotorFlagMitMitZ |= (BerechneFlag) >> 1;
       	            		break;
       	         	 	case 0x40 :     // Achse B
       	         	 	case 0x80 :     // Achse A
        	            	tempMotorFlagMitMitZ |= (BerechneFlag) >> 1;
        	            	break;
        		}
        	}
        	return tempMotorFlagMitMitZ;
        }

		public void SchalteBremsenFuerSpielAusgleich(int Motor, out int ErrorCode)
		{
        	int MotorFlag = 0;
        	int boolMitBremseFlag = 0;
        	int n = 0;
			
			ErrorCode = 0;
        	
			// Bremsen ausschalten
			MotorFlag = Motor;					// zu überprüfende achsen
			// Only axes listed in A.AchsBremsenFlag are kept.
			MotorFlag &= A.AchsBremsenFlag;		// Achsen ohne Bremse aussortieren
			boolMitBremseFlag = MotorFlag & A.ArbUS.USmitBremseFlag;

			// SetzeBremsen with true is called only when at least one braked axis remains; with
			// none, ErrorCode stays 0.
			if (MotorFlag > 0)
				SetzeBremsen(MotorFlag, true, out ErrorCode);
		}

		public void SchalteBremsenNachSpielAusgleich(int Motor, out int ErrorCode)
		{
        	int MotorFlag = 0;
        	int n = 0;
			
			ErrorCode = 0;
        	
			// Bremsen einschalten
			MotorFlag = Motor;					// zu überprüfende achsen
			// Same filter as SchalteBremsenFuerSpielAusgleich, but here SetzeBremsen with false is
			// called even when the filtered mask is 0.
			MotorFlag &= A.AchsBremsenFlag;		// Achsen ohne Bremse aussortieren
			
			SetzeBremsen(MotorFlag, false, out ErrorCode);
		}

		// SetzeRichtungSpielAusgleich(int Motor)
		
		public void SetzeRichtungSpielAusgleich(int Motor)
		{
			// Presets the stored directions that SpielAusgleich_UCBAW compares against. With bit
			// 0x800 clear, only selected X, Y and Z get their bit cleared, so their next positive
			// move counts as a reversal and a zero or negative one does not. With bit 0x800 set,
			// each of the eight selected axes copies its bit from EndSwitchDir.
			if ((COMD.ControlProps & 0x00000800) == 0)
			{
				if ((Motor & 1) == 1)
            		DAT.A.ArbUS.USletzteRichtungFlag = DAT.A.ArbUS.USletzteRichtungFlag & 0xFE;
        		if ((Motor & 2) == 2)
            		DAT.A.ArbUS.USletzteRichtungFlag = DAT.A.ArbUS.USletzteRichtungFlag & 0xFD;
        		if ((Motor & 4) == 4)
            		DAT.A.ArbUS.USletzteRichtungFlag = DAT.A.ArbUS.USletzteRichtungFlag & 0xFB;
			}
			else //Endlagensensorik
			{
				if((Motor & 1) == 1){
					// Example: EndSwitchDir bit 0x01 set stores X as positive, so a later UCBAW
					// call with XRichtung > 0 skips X and one with XRichtung <= 0 compensates it.
					if((DAT.A.EndSwitchDir & 1) == 0)	// Richtung ist positiv
            			DAT.A.ArbUS.USletzteRichtungFlag = DAT.A.ArbUS.USletzteRichtungFlag & 0xFE;		// Achse X
					else								// Richtung ist negativ
						DAT.A.ArbUS.USletzteRichtungFlag |= 0x01;	// Achse X
				}
				if((Motor & 2) == 2){
					if((DAT.A.EndSwitchDir & 2) == 0)	// Richtung ist positiv
		   				DAT.A.ArbUS.USletzteRichtungFlag = DAT.A.ArbUS.USletzteRichtungFlag & 0xFD;		// Achse Y
					else								// Richtung ist negativ
		   				DAT.A.ArbUS.USletzteRichtungFlag |= 0x02;	// Achse Y
					}
				if((Motor & 4) == 4){
					if((DAT.A.EndSwitchDir & 4) == 0)	// Richtung ist positiv
		   				DAT.A.ArbUS.USletzteRichtungFlag = DAT.A.ArbUS.USletzteRichtungFlag & 0xFB;		// Achse Z
					else								// Richtung ist negativ
		   				DAT.A.ArbUS.USletzteRichtungFlag |= 0x04;	// Achse Z
					}
				if((Motor & 8) == 8){
					if((DAT.A.EndSwitchDir & 8) == 0)	// Richtung ist positiv
		   				DAT.A.ArbUS.USletzteRichtungFlag = DAT.A.ArbUS.USletzteRichtungFlag & 0xF7;		// Achse U
					else								// Richtung ist negativ
		   				DAT.A.ArbUS.USletzteRichtungFlag |= 0x08;	// Achse U
					}
				if((Motor & 16) == 16){
					if((DAT.A.EndSwitchDir & 16) == 0)	// Richtung ist positiv
		   				DAT.A.ArbUS.USletzteRichtungFlag = DAT.A.ArbUS.USletzteRichtungFlag & 0xEF;		// Achse C
					else								// Richtung ist negativ
		   				DAT.A.ArbUS.USletzteRichtungFlag |= 0x10;	// Achse C
					}
				if((Motor & 32) == 32){
					if((DAT.A.EndSwitchDir & 32) == 0)	// Richtung ist positiv
		   				DAT.A.ArbUS.USletzteRichtungFlag = DAT.A.ArbUS.USletzteRichtungFlag & 0xDF;		// Achse B
					else								// Richtung ist negativ
		   				DAT.A.ArbUS.USletzteRichtungFlag |= 0x20;	// Achse B
					}
				if((Motor & 64) == 64){
					if((DAT.A.EndSwitchDir & 64) == 0)	// Richtung ist positiv
		   				DAT.A.ArbUS.USletzteRichtungFlag = DAT.A.ArbUS.USletzteRichtungFlag & 0xBF;		// Achse A
					else								// Richtung ist negativ
		   				DAT.A.ArbUS.USletzteRichtungFlag |= 0x40;	// Achse A
					}
				if((Motor & 128) == 128){
					if((DAT.A.EndSwitchDir & 128) == 0)	// Richtung ist positiv
		   				DAT.A.ArbUS.USletzteRichtungFlag = DAT.A.ArbUS.USletzteRichtungFlag & 0x7F;		// Achse W
					else								// Richtung ist negativ
		   				DAT.A.ArbUS.USletzteRichtungFlag |= 0x80;	// Achse W
					}
			}
		}
		
		// PositioniereBAchse
		
		///<summary>Positioniert die B-Achse um den Weg WegB und macht ggf. einen Pendler über waagerecht
		///hinaus.<para>Arbeitet Absolut bzgl. der refernenzierten Lage</para></summary>
		public void PositioniereBAchse(double WegB, bool runsAsBasicMakro, out int ErrorCode)
		{
			double Pos_SB;
			int BremsErrorCode;
			ErrorCode = 0;

			// As a macro, WegB is the target itself; otherwise it is added to PosIstB when
			// MassMerk is nonzero, or to TempPosRefB + PosRefB (0 + 10 + 5 gives 15).
			if (runsAsBasicMakro) {
				Pos_SB = WegB;
			}
			else if (DAT.A.MassMerk != 0) {
				Pos_SB = DAT.A.PosIstB + WegB;
			}
			else
				Pos_SB = DAT.A.TempPosRefB + DAT.A.PosRefB + WegB;
			// Three cases against SenkrechtB: a target at or below it homes first, a start above
			// it moves directly or with an overshoot, and any other start takes the pendulum path.
			if (Pos_SB <= DAT.A.SenkrechtB)  // immer direkt gerade rauf fahren.	bei abnahme
			{
				// Bit 64 is B in the layout produced by MotorFlagMitMitZ. In every branch
				// AchsBremsenSchaltenErlaubt stays false from here until just before the closing
				// SetzeBremsenGlobal, even if a move fails.
				SetzeBremsenGlobal(64, true, out ErrorCode);		// B-Achse
				DAT.A.AchsBremsenSchaltenErlaubt = false;
				if (ErrorCode == 0)
					RunHome(64, out ErrorCode);
				if (ErrorCode == 0 && runsAsBasicMakro) {
					GeradeAbsolutMNPmitCBA(64, 0, 0, 0, 0, 0, 0, (WegB), 0, out ErrorCode);
				}
				else if (ErrorCode == 0) {
					UCBAGerade_IF5(64, DAT.A.MassMerk, 0, 0, 0, 0, 0, 0, WegB, 0, out ErrorCode);
				}
				// The brake is switched back whatever the move returned; its error is reported
				// only when the move itself succeeded, so the first error wins.
				DAT.A.AchsBremsenSchaltenErlaubt = true;
				SetzeBremsenGlobal(64, false, out BremsErrorCode);		// B-Achse
				if (ErrorCode == 0)
					ErrorCode = BremsErrorCode;
			}
			else if (DAT.A.PosIstB > DAT.A.SenkrechtB) // Wenn aus senkrechter lage gefahren wird, wird über senkrrecht gefahrern.
			{
				// For a target beyond the current position, B first runs to WegB + UeberFahrwegB
				// and then back to WegB; WegB 30 with UeberFahrwegB 2 goes to 32, then 30.
				if (Pos_SB > DAT.A.PosIstB)
				{
					// Ausfahren über senkrecht.

					SetzeBremsenGlobal(64, true, out ErrorCode);		// B-Achse
    				DAT.A.AchsBremsenSchaltenErlaubt = false;
					if (ErrorCode == 0 && runsAsBasicMakro) {
						GeradeAbsolutMNPmitCBA(64, 0, 0, 0, 0, 0, 0, (WegB + DAT.A.UeberFahrwegB), 0, out ErrorCode);
						if (ErrorCode == 0)
							GeradeAbsolutMNPmitCBA(64, 0, 0, 0, 0, 0, 0, (WegB), 0, out ErrorCode);
					}
					else if (ErrorCode == 0) {
						UCBAGerade_IF5(64, DAT.A.MassMerk, 0, 0, 0, 0, 0, 0, (WegB + DAT.A.UeberFahrwegB), 0, out ErrorCode);
						if (ErrorCode == 0)
							UCBAGerade_IF5(64, DAT.A.MassMerk, 0, 0, 0, 0, 0, 0, WegB, 0, out ErrorCode);
					}
					DAT.A.AchsBremsenSchaltenErlaubt = true;
					SetzeBremsenGlobal(64, false, out BremsErrorCode);		// B-Achse
					if (ErrorCode == 0)
						ErrorCode = BremsErrorCode;
				}
				else
				{
					// Druchfahrren ohne besonderheit
					SetzeBremsenGlobal(64, true, out ErrorCode);		// B-Achse
    				// A target at or before the current position is reached in one move, with the
    				// same brake handling.
    				DAT.A.AchsBremsenSchaltenErlaubt = false;
					if (ErrorCode == 0 && runsAsBasicMakro) {
						GeradeAbsolutMNPmitCBA(64, 0, 0, 0, 0, 0, 0, (WegB), 0, out ErrorCode);
					}
					else if (ErrorCode == 0) {
						UCBAGerade_IF5(64, DAT.A.MassMerk, 0, 0, 0, 0, 0, 0, WegB, 0, out ErrorCode);
					}
					DAT.A.AchsBremsenSchaltenErlaubt = true;
					SetzeBremsenGlobal(64, false, out BremsErrorCode);		// B-Achse
					if (ErrorCode == 0)
						ErrorCode = BremsErrorCode;
				}
			}
			else
			{
				// Pendeln
				SetzeBremsenGlobal(64, true, out ErrorCode);		// B-Achse
				// After the overshoot, a backlash move by -USwertB with a second argument of -1
				// runs before the final move to WegB; each move waits for ErrorCode 0 from the one
				// before.
				DAT.A.AchsBremsenSchaltenErlaubt = false;
				if (ErrorCode == 0 && runsAsBasicMakro) {
					GeradeAbsolutMNPmitCBA(64, 0, 0, 0, 0, 0, 0, (WegB + DAT.A.UeberFahrwegB), 0, out ErrorCode);
					if (ErrorCode == 0)
						UCBAGerade_IF5_mitSpielAusgleich(64, -1, 0, 0, 0, 0, 0, 0, -DAT.A.ArbUS.USwertB, 0, false, true, out ErrorCode);
					if (ErrorCode == 0)
						GeradeAbsolutMNPmitCBA(64, 0, 0, 0, 0, 0, 0, (WegB), 0, out ErrorCode);
				}
				else if (ErrorCode == 0) {
					UCBAGerade_IF5(64, DAT.A.MassMerk, 0, 0, 0, 0, 0, 0, (WegB + DAT.A.UeberFahrwegB), 0, out ErrorCode);
					if (ErrorCode == 0)
						UCBAGerade_IF5_mitSpielAusgleich(64, -1, 0, 0, 0, 0, 0, 0, -DAT.A.ArbUS.USwertB, 0, false, true, out ErrorCode);
					if (ErrorCode == 0)
						UCBAGerade_IF5(64, DAT.A.MassMerk, 0, 0, 0, 0, 0, 0, WegB, 0, out ErrorCode);
				}
				DAT.A.AchsBremsenSchaltenErlaubt = true;
				SetzeBremsenGlobal(64, false, out BremsErrorCode);		// B-Achse
				if (ErrorCode == 0)
					ErrorCode = BremsErrorCode;
			}
		}
   }
}
