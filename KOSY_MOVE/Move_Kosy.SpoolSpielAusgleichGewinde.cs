/*
 * Spools machine moves through myOutCOM, with each step run only while ErrorCode is still 0.
 * SpoolSpielAusgleich keeps the LastDirX/Y/Z fields across calls. It sends a compensation packet
 * only for axes whose requested direction changed since the previous call. The two threading
 * methods turn a taper thread into a sequence of SpoolUGerade and SpoolUextGerade calls: passes at
 * growing depth, then AnzahlLeer passes at the final depth, then optional passes shifted by VSatz.
 * Every spool step ends the sequence at the first nonzero ErrorCode or set A.StopFlag.
 */
using System;
using System.Windows.Forms;
using DEV_UTILS;
using OUTM;
using DAT;

namespace KOSY_MOVE
{
	public partial class Move_Kosy
	{
		/// <summary>
		/// Bits 0 to 2 of Motor name the X, Y and Z candidates. Only candidates whose direction
		/// differs from the stored last direction keep their bit. The leading command byte is
		/// spooled before anything else, and each later field is sent only while ErrorCode remains
		/// 0.
		/// </summary>
		public void SpoolSpielAusgleich(int Motor, int XRichtung, int YRichtung, int ZRichtung, out int ErrorCode)
		{
		double StartFreqX= 0.0;
		double StartFreqY= 0.0;
		double StartFreqZ= 0.0;
		double StartFreq= 0.0;
		int LogCmdByte1= 0;
		int LogCmdByte2= 0;
		int LogZahl1= 0;
		int LogZahl2= 0;
		int LogIntZahl= 0;
		int Mode= 0;
		int EndFreq= 0;
		int SollPos1= 0;
		int SollPos2= 0;
		int SollPos3= 0;
		int Sign= 0;
		int Sign1= 0;
		int Sign2= 0;
		int MaxX= 0;
		int MaxY= 0;
		int MaxZ= 0;
		int Achse1= 0;
		int Achse2= 0;
		int Achse3= 0;
		int Achse4= 0;
		int DriveMask= 0;
		int FreqZahl= 0;
		int TimerWert= 0;
		int CodingByte= 0;

		// Zero is the result for both early returns and for the case where the control bit below
		// is clear.
		ErrorCode= 0;	  

		{
		// When this bit is clear, nothing is spooled and LastDirX/Y/Z stay unchanged.
		if ((COMD.ControlProps & 0x2000) == 0x2000){

		  Mode= 0;
		  Sign= Motor & 0x07;
		  SollPos1= 0;
		  SollPos2= 0;
		  SollPos3= 0;

		  // With LastDirX=1 and XRichtung=1, bit 0 is cleared and X gets no move. With
		  // XRichtung=-1 the bit stays and LastDirX becomes -1, so a repeat call in that direction
		  // sends nothing for X.
		  if ((Sign & 1) == 1){
			if (LastDirX == XRichtung){
			  Sign &= 0x06;
			} else {
			  LastDirX= XRichtung;
			}
		  }

		  if ((Sign & 2) == 2){
			if (LastDirY == YRichtung){
			  Sign &= 0x05;
			} else {
			  LastDirY= YRichtung;
			}
		  }

		  if ((Sign & 4) == 4){
			if (LastDirZ == ZRichtung){
			  Sign &= 0x03;
			} else {
			  LastDirZ= ZRichtung;
			}
		  }

		  // LastDirZ has already been updated at this point, so the stored direction follows the
		  // request even when the Z bit is dropped here.
		  if (!(A.MitZAchse)){
			Sign &= 0xFB;
		  }

		  if (Sign == 0x00) {
			return;
		  }

		  // The step count is the configured amount divided by the axis factor, rounded by adding
		  // 0.5 before truncation. For example, 10 / 4 = 2.5 becomes 3.
		  if ((Sign & 1) == 1){
			SollPos1= (int)(A.SpielSchritteX / A.AchsFaktorX + 0.5);
		  }
		  if ((Sign & 2) == 2){
			SollPos2= (int)(A.SpielSchritteY / A.AchsFaktorY + 0.5);
		  }
		  if ((Sign & 4) == 4){
			SollPos3= (int)(A.SpielSchritteZ / A.AchsFaktorZ + 0.5);
		  }

		  // Axes whose count rounds to 0 are dropped, which can leave nothing to send and return
		  // at the check below.
		  if (SollPos1 == 0) {
			Sign &= unchecked(0xFE);
		  }
		  if (SollPos2 == 0) {
			Sign &= unchecked(0xFD);
		  }
		  if (SollPos3 == 0) {
			Sign &= unchecked(0xFB);
		  }
		  if (Sign == 0x00) {
			return;
		  }

		  // Achse1 gets the index of the largest count, with ties going to X, then Y. Achse2 gets
		  // that count, and Achse3/Achse4 get the other two in X, Y, Z order. For example, counts
		  // 2, 5, 1 give Achse1=1, Achse2=5, Achse3=2, Achse4=1.
		  if ((SollPos1 >= SollPos2) && (SollPos1 >= SollPos3)){
			Achse1= 0;
			Achse2= SollPos1;
			Achse3= SollPos2;
			Achse4= SollPos3;
		  } else {
			if ((SollPos2 >= SollPos1) && (SollPos2 >= SollPos3)){
			  Achse1= 1;
			  Achse2= SollPos2;
			  Achse3= SollPos1;
			  Achse4= SollPos3;
			} else {
			  Achse1= 2;
			  Achse2= SollPos3;
			  Achse3= SollPos1;
			  Achse4= SollPos2;
			}
		  }

		  DriveMask= Achse1;

		  // This byte reflects the raw direction arguments, not Sign. X adds 1, Y adds 2 and Z
		  // adds 4, so X=1, Y=0, Z=-1 gives 5.
		  CodingByte= 0x00;
		  if (XRichtung != 0) {
			CodingByte++;
		  }
		  if (YRichtung != 0) {
			CodingByte += 0x02;
		  }
		  if (ZRichtung != 0) {
			CodingByte += 0x04;
		  }

		  switch (DriveMask){
			case 0:
			  StartFreq= StartFreqX;
			  break;
			case 1:
			  StartFreq= StartFreqY;
			  break;
			case 2:
			  StartFreq= StartFreqZ;
			  break;
			case 3:
			  break;
		  }

		  LogZahl1= DrehWinkGrad(Achse2, Achse3);
		  LogZahl2= DrehWinkGrad(Achse2, Achse4);

		  // The speed limit is picked by how many axis bits are set in the low nibble: one, two,
		  // three or more.
		  switch (Sign & 0x0F){
			case 1:
			case 2:
			case 4:
			case 8:
			  MaxX= System.Math.Max(1, A.VG00Max1Achs);
			  break;
			case 3:
			case 5:
			case 6:
			case 9:
			case 10:
			case 12:
			  MaxX= System.Math.Max(1, A.VG00Max2Achs);
			  break;
			case 7:
			case 11:
			case 13:
			case 14:
			  MaxX= System.Math.Max(1, A.VG00Max3Achs);
			  break;

			default:
			  MaxX= System.Math.Max(1, A.VG00Max4Achs);
			  break;
		  }

		  // Integer arithmetic scales the limit by BremsFaktor as a percentage, so 500 at 80 gives
		  // 400.
		  MaxX= MaxX * A.BremsFaktor / 100;

		  // The limit is converted into units of the leading axis and is never allowed below 1.
		  switch (DriveMask){
			case 0:
			  MaxX= (int)System.Math.Max(1, MaxX / A.AchsFaktorX_100);
			  break;
			case 1:
			  MaxX= (int)System.Math.Max(1, MaxX / A.AchsFaktorY_100);
			  break;
			case 2:
			  MaxX= (int)System.Math.Max(1, MaxX / A.AchsFaktorZ_100);
			  break;
			case 3:
			  MaxX= System.Math.Max(1, MaxX * A.StepFaktor);
			  break;
		   }

		  // The limit is capped at a tenth of A.MaxFreq.
		  MaxX= (int)System.Math.Min(MaxX, (double)A.MaxFreq/10);

		  // Above the ramp start, the ramp runs from the ramp start to MaxX, with both passed in
		  // tenths. CalcSpeedWerte may lower the target, which is read back and divided by 10. The
		  // timer value is recomputed only if the result still exceeds the ramp start. Otherwise
		  // both speeds equal MaxX and the timer is always recomputed.
		  if (MaxX > A.KosyRampeStart*A.StepFaktor) {
			int TempX;
			TempX= A.KosyRampeStart * A.StepFaktor * 10;
			int TempXX;
			TempXX= MaxX * 10;
			CalcSpeedWerte(ref TempX, ref TempXX, Achse2, out Mode, out EndFreq, out TimerWert, out FreqZahl);
			MaxX= TempXX / 10;

			if (MaxX > A.KosyRampeStart*A.StepFaktor) {
			  myOutCOM.CalcTimerwert(MaxX, ref FreqZahl);
			}
		  } else {
			int TempXX;
			TempXX= MaxX * 10;
			int TempX;
			TempX= MaxX * 10;
			CalcSpeedWerte(ref TempXX, ref TempX, Achse2, out Mode, out EndFreq, out TimerWert, out FreqZahl);
			myOutCOM.CalcTimerwert(MaxX, ref FreqZahl);
		  }

		  // Together with the multiplication below, the axis index maps to 3*(index+3): X gives 9,
		  // Y gives 12 and Z gives 15.
		  Achse1+= 3;

		  myOutCOM.SpoolByte(0xD1 & 0xFD, ref ErrorCode);

		  // The 0x10 flag is added only after the speed table has read Sign & 0x0F, so it has no
		  // effect on the speed choice.
		  if (A.MitZAchse) {
			Sign += 0x10;
		  }

		  Achse1= 3 * Achse1;
		  // The fields go out in this fixed sequence with fixed widths, so reordering them or
		  // changing a byte/int/long call changes the packet layout.
		  if (ErrorCode == 0){
			myOutCOM.SpoolByte(Achse1, ref ErrorCode);
			if (ErrorCode == 0) {
			  myOutCOM.SpoolByte(Sign, ref ErrorCode);
			}
			if (ErrorCode == 0) {
			  myOutCOM.SpoolLong(Mode, ref ErrorCode);
			}
			if (ErrorCode == 0) {
			  myOutCOM.SpoolInt(EndFreq, ref ErrorCode);
			}
			if (ErrorCode == 0) {
			  myOutCOM.SpoolInt(TimerWert, ref ErrorCode);
			}
			if (ErrorCode == 0) {
			  myOutCOM.SpoolLongInt(FreqZahl, ref ErrorCode);
			}
			if (ErrorCode == 0) {
			  myOutCOM.SpoolByte(CodingByte, ref ErrorCode);
			}
			if (ErrorCode == 0) {
			  myOutCOM.SpoolLong(Achse2, ref ErrorCode);
			}
			if (ErrorCode == 0) {
			  myOutCOM.SpoolLong(Achse3, ref ErrorCode);
			}
			if (ErrorCode == 0) {
			  myOutCOM.SpoolLong(Achse4, ref ErrorCode);
			}
		  }
		}
		}
		}
		
        /// <summary>
        /// Depth grows pass by pass until it reaches SollTiefe. Each pass retracts Z, feeds to the
        /// new depth, cuts to EndX with a Z end offset by ZlZyklus, retracts, and returns X to
        /// XAnfang. Then AnzahlLeer passes repeat the final depth, followed by the same number
        /// shifted by VSatz if VSatz is nonzero.
        /// </summary>
        public void SpoolMGewindeKonisch(double EndX, double EndZ, double Steigung, double SollTiefe, double TeilZust, double AnzahlLeer, double SichAb, double VSatz, out int ErrorCode)
        {
			double ZyklusEndTiefe, Tiefe, ActZyklus, NewZyklus, ZlZyklus;
            double TiefeMerker = 0;
            double fd4, fd3, fd2, fd1;
            ErrorCode = 0;
            double Sicherheitsabstand = 0.1;
            double SichAbstZ = 0.1;
            double XAnfang, ZStart, Steps, xfaktor, ZEnd, ZlAnz;
            int vIndex;
            // Look-ahead is stopped before anything is spooled, and its error is returned as is.
            if ((COMD.ControlProps & 8192) != 0)
            {
                if (A.LookAheadIsActive != 0)
                {
                    this.StopLookAhead(out ErrorCode);
                    if (ErrorCode != 0)
                        return;
                }
            }
            // Steps is the X travel divided by Steigung times 360. For example, a travel of 10
            // with Steigung 2 gives 1800.
            XAnfang = A.SpoolPosIstX - ((double)A.PosRefX + (double)A.TempPosRefX);
            ZyklusEndTiefe = Math.Abs(EndX - XAnfang);
            Steps = ZyklusEndTiefe / Steigung * 360.0;
            ZStart = (double)A.PosRefZ + (double)A.TempPosRefZ - A.SpoolPosIstZ;
            ActZyklus = ZStart;
            ZEnd = EndZ;
            ZlZyklus = ZEnd - ActZyklus;
            ZlAnz = Math.Max(ActZyklus, ZEnd);
            // VSatz is negated when X travels toward smaller values, so the offset passes shift
            // the same way as the cut.
            if (XAnfang >= EndX)
            {
                VSatz = -VSatz;
            }
            Tiefe = TiefeMerker;
            // The safety distance is SichAb/10 but never below 0.1, so SichAb=2 gives 0.2.
            Sicherheitsabstand = Math.Max(SichAb / 10.0, Sicherheitsabstand);
            // Each infeed is TeilZust below depth 0.5, half of it below 1, a quarter below 2 and
            // an eighth beyond, none of them below AchsFaktorZ. With TeilZust 0.4 the depths run
            // 0.4, 0.8, 1.0, 1.1 and so on. The loop ends only once Tiefe reaches SollTiefe, so a
            // positive step is required.
            xfaktor = Math.Max(A.AchsFaktorZ, TeilZust);
            fd1 = Math.Max(A.AchsFaktorZ, TeilZust / 2.0);
            fd2 = Math.Max(A.AchsFaktorZ, TeilZust / 4.0);
            fd3 = Math.Max(A.AchsFaktorZ, TeilZust / 8.0);
            fd4 = xfaktor;
            while (true)
            {
                if (Tiefe < 0.5)
                {
                    fd4 = xfaktor;
                }
                else if (Tiefe < 1.0)
                {
                    fd4 = fd1;
                }
                else if (Tiefe < 2.0)
                {
                    fd4 = fd2;
                }
                else
                {
                    fd4 = fd3;
                }
                Tiefe = Math.Min(SollTiefe, Tiefe + fd4);
                // The retract uses TiefeMerker, the depth of the previous pass, and TiefeMerker is
                // only updated afterwards.
                this.SpoolUGerade(4, 0, 0, 0.0, 0.0, -(ZStart - TiefeMerker + Sicherheitsabstand), 0.0, out ErrorCode);
                if (ErrorCode != 0 || A.StopFlag)
                    break;
                TiefeMerker = Tiefe;
                // The cut's end Z keeps the same distance ZlZyklus from its start. With ZStart 5,
                // EndZ 3 and Tiefe 0.4, ActZyklus is 4.6 and NewZyklus is 2.6.
                ActZyklus = ZStart - Tiefe;
                NewZyklus = ActZyklus + ZlZyklus;
                this.SpoolUGerade(4, 0, 1, 0.0, 0.0, -ActZyklus, 0.0, out ErrorCode);
                if (ErrorCode != 0 || A.StopFlag)
                    break;
                this.SpoolUextGerade(13, 0, 1, EndX, 0.0, -NewZyklus, Steps, out ErrorCode);
                if (ErrorCode != 0 || A.StopFlag)
                    break;
                // ZlAnz, the larger of ZStart and EndZ, keeps this retract clear of both ends of
                // the taper.
                this.SpoolUGerade(4, 0, 0, 0.0, 0.0, -(SichAb + ZlAnz), 0.0, out ErrorCode);
                if (ErrorCode != 0 || A.StopFlag)
                    break;
                // A pass before the final depth returns X and starts the next pass. Once the final
                // depth is reached, the code falls through to the repeat passes, and the break
                // after them ends the while loop in every case.
                if (Tiefe < SollTiefe)
                {
                    this.SpoolUGerade(1, 0, 0, XAnfang, 0.0, 0.0, 0.0, out ErrorCode);
                    if (ErrorCode != 0 || A.StopFlag)
                        break;
                    continue;
                }
                // AnzahlLeer is compared as a double, so 2.5 runs passes 0, 1 and 2. A break here
                // leaves ErrorCode or StopFlag set for the check below.
                for (vIndex = 0; (double)vIndex < AnzahlLeer; vIndex++)
                {
                    this.SpoolUGerade(1, 0, 0, XAnfang, 0.0, 0.0, 0.0, out ErrorCode);
                    if (ErrorCode != 0 || A.StopFlag)
                        break;
                    this.SpoolUGerade(4, 0, 0, 0.0, 0.0, -(Sicherheitsabstand + ZStart), 0.0, out ErrorCode);
                    if (ErrorCode != 0 || A.StopFlag)
                        break;
                    ActZyklus = ZStart - Tiefe;
                    NewZyklus = ActZyklus + ZlZyklus;
                    this.SpoolUGerade(4, 0, 1, 0.0, 0.0, -ActZyklus, 0.0, out ErrorCode);
                    if (ErrorCode != 0 || A.StopFlag)
                        break;
                    this.SpoolUextGerade(13, 0, 1, EndX, 0.0, -NewZyklus, Steps, out ErrorCode);
                    if (ErrorCode != 0 || A.StopFlag)
                        break;
                    this.SpoolUGerade(4, 0, 0, 0.0, 0.0, -(SichAb + ZlAnz), 0.0, out ErrorCode);
                    if (ErrorCode != 0 || A.StopFlag)
                        break;
                }
                break;
            }
            // The offset passes run only after an error-free, unstopped sequence. They stay at the
            // final Tiefe and shift both the X start and EndX by VSatz.
            if (ErrorCode == 0 && !A.StopFlag && VSatz != 0.0)
            {
                for (vIndex = 0; (double)vIndex < AnzahlLeer; vIndex++)
                {
                    this.SpoolUGerade(1, 0, 0, XAnfang + VSatz, 0.0, 0.0, 0.0, out ErrorCode);
                    if (ErrorCode != 0 || A.StopFlag)
                        break;
                    this.SpoolUGerade(4, 0, 0, 0.0, 0.0, -(Sicherheitsabstand + ZStart), 0.0, out ErrorCode);
                    if (ErrorCode != 0 || A.StopFlag)
                        break;
                    ActZyklus = ZStart - Tiefe;
                    NewZyklus = ActZyklus + ZlZyklus;
                    this.SpoolUGerade(4, 0, 1, 0.0, 0.0, -ActZyklus, 0.0, out ErrorCode);
                    if (ErrorCode != 0 || A.StopFlag)
                        break;
                    this.SpoolUextGerade(13, 0, 1, EndX + VSatz, 0.0, -NewZyklus, Steps, out ErrorCode);
                    if (ErrorCode != 0 || A.StopFlag)
                        break;
                    this.SpoolUGerade(4, 0, 0, 0.0, 0.0, -(SichAb + ZlAnz), 0.0, out ErrorCode);
                    if (ErrorCode != 0 || A.StopFlag)
                        break;
                }
            }
        }
		
        /// <summary>
        /// This mirrors the outer variant with the Z signs inverted: feeds target -ZStart - Tiefe,
        /// the end subtracts ZlZyklus, and retracts go to Sicherheitsabstand minus the smaller Z
        /// end. Every cut is preceded by a move of X back to XAnfang.
        /// </summary>
        public void SpoolMGewindeInnenKonisch(double EndX, double EndZ, double Steigung, double SollTiefe, double TeilZust, double AnzahlLeer, double SichAb, double VSatz, out int ErrorCode)
        {
            double fd4, fd3, fd2, fd1, ZyklusEndTiefe, Tiefe;
            double TiefeMerker = 0;
            double ActZyklus, NewZyklus, ZlZyklus;
            double XAnfang, ZStart, Steps, xfaktor, ZEnd, ZlAnz;
            int vIndex;
            ErrorCode = 0;
            double Sicherheitsabstand = 0.1;
            double SichAbstZ = 0.1;

            if ((COMD.ControlProps & 8192) != 0)
            {
                if (A.LookAheadIsActive != 0)
                {
                    this.StopLookAhead(out ErrorCode);
                    if (ErrorCode != 0)
                        return;
                }
            }
            XAnfang = A.SpoolPosIstX - ((double)A.PosRefX + (double)A.TempPosRefX);
            ZyklusEndTiefe = Math.Abs(EndX - XAnfang);
            Steps = ZyklusEndTiefe / Steigung * 360.0;
            ZStart = (double)A.PosRefZ + (double)A.TempPosRefZ - A.SpoolPosIstZ;
            // The target depth is used as a magnitude, since Tiefe starts at 0 and only grows.
            // The Z moves below apply the negative direction.
            SollTiefe = Math.Abs(SollTiefe);
            ActZyklus = ZStart;
            ZEnd = EndZ;
            ZlZyklus = ZEnd - ActZyklus;
            // The smaller of the two Z values is used because the retract below subtracts it.
            ZlAnz = Math.Min(ActZyklus, ZEnd);
            if (XAnfang >= EndX)
                VSatz = -VSatz;
            Tiefe = TiefeMerker;
            Sicherheitsabstand = Math.Max(SichAb / 10.0, Sicherheitsabstand);
            xfaktor = Math.Max(A.AchsFaktorZ, TeilZust);
            fd1 = Math.Max(A.AchsFaktorZ, TeilZust / 2.0);
            fd2 = Math.Max(A.AchsFaktorZ, TeilZust / 4.0);
            fd3 = Math.Max(A.AchsFaktorZ, TeilZust / 8.0);
            fd4 = xfaktor;
            while (true)
            {
                if (Tiefe < 0.5)
                    fd4 = xfaktor;
                else if (Tiefe < 1.0)
                    fd4 = fd1;
                else if (Tiefe < 2.0)
                    fd4 = fd2;
                else
                    fd4 = fd3;
                Tiefe = Math.Min(SollTiefe, Tiefe + fd4);
                // With ZStart 5 and a previous depth of 0.4, this retract targets -5 - 0.4 + 0.1 =
                // -5.3.
                this.SpoolUGerade(4, 0, 0, 0.0, 0.0, -ZStart - TiefeMerker + Sicherheitsabstand, 0.0, out ErrorCode);
                if (ErrorCode != 0 || A.StopFlag)
                    break;
                TiefeMerker = Tiefe;
                // With ZStart 5, EndZ 3 and Tiefe 0.4, ZlZyklus is -2, ActZyklus is -5.4 and
                // NewZyklus is -3.4.
                ActZyklus = -ZStart - Tiefe;
                NewZyklus = ActZyklus - ZlZyklus;
                this.SpoolUGerade(4, 0, 1, 0.0, 0.0, ActZyklus, 0.0, out ErrorCode);
                if (ErrorCode != 0 || A.StopFlag)
                    break;
                // Unlike the outer variant, X is set back to XAnfang after the depth feed and
                // before the cut.
                this.SpoolUGerade(1, 0, 0, XAnfang, 0.0, 0.0, 0.0, out ErrorCode);
                if (ErrorCode != 0 || A.StopFlag)
                    break;
                this.SpoolUextGerade(13, 0, 1, EndX, 0.0, NewZyklus, Steps, out ErrorCode);
                if (ErrorCode != 0 || A.StopFlag)
                    break;
                this.SpoolUGerade(4, 0, 0, 0.0, 0.0, Sicherheitsabstand - ZlAnz, 0.0, out ErrorCode);
                if (ErrorCode != 0 || A.StopFlag)
                    break;
                if (Tiefe < SollTiefe)
                {
                    this.SpoolUGerade(1, 0, 0, XAnfang, 0.0, 0.0, 0.0, out ErrorCode);
                    if (ErrorCode != 0 || A.StopFlag)
                        break;
                    continue;
                }
                for (vIndex = 0; (double)vIndex < AnzahlLeer; vIndex++)
                {
                    this.SpoolUGerade(1, 0, 0, XAnfang, 0.0, 0.0, 0.0, out ErrorCode);
                    if (ErrorCode != 0 || A.StopFlag)
                        break;
                    this.SpoolUGerade(4, 0, 0, 0.0, 0.0, Sicherheitsabstand - ZStart, 0.0, out ErrorCode);
                    if (ErrorCode != 0 || A.StopFlag)
                        break;
                    ActZyklus = -ZStart - Tiefe;
                    NewZyklus = ActZyklus - ZlZyklus;
                    this.SpoolUGerade(4, 0, 1, 0.0, 0.0, ActZyklus, 0.0, out ErrorCode);
                    if (ErrorCode != 0 || A.StopFlag)
                        break;
                    this.SpoolUextGerade(13, 0, 1, EndX, 0.0, NewZyklus, Steps, out ErrorCode);
                    if (ErrorCode != 0 || A.StopFlag)
                        break;
                    this.SpoolUGerade(4, 0, 0, 0.0, 0.0, Sicherheitsabstand - ZlAnz, 0.0, out ErrorCode);
                    if (ErrorCode != 0 || A.StopFlag)
                        break;
                }
                break;
            }
            if (ErrorCode == 0 && !A.StopFlag && VSatz != 0.0)
            {
                for (vIndex = 0; (double)vIndex < AnzahlLeer; vIndex++)
                {
                    this.SpoolUGerade(1, 0, 0, XAnfang + VSatz, 0.0, 0.0, 0.0, out ErrorCode);
                    if (ErrorCode != 0 || A.StopFlag)
                        break;
                    this.SpoolUGerade(4, 0, 0, 0.0, 0.0, Sicherheitsabstand - ZStart, 0.0, out ErrorCode);
                    if (ErrorCode != 0 || A.StopFlag)
                        break;
                    ActZyklus = -ZStart - Tiefe;
                    NewZyklus = ActZyklus - ZlZyklus;
                    this.SpoolUGerade(4, 0, 1, 0.0, 0.0, ActZyklus, 0.0, out ErrorCode);
                    if (ErrorCode != 0 || A.StopFlag)
                        break;
                    this.SpoolUextGerade(13, 0, 1, EndX + VSatz, 0.0, NewZyklus, Steps, out ErrorCode);
                    if (ErrorCode != 0 || A.StopFlag)
                        break;
                    // This retract is spooled like every other move.
                    this.SpoolUGerade(4, 0, 0, 0.0, 0.0, Sicherheitsabstand - ZlAnz, 0.0, out ErrorCode);
                    if (ErrorCode != 0 || A.StopFlag)
                        break;
                }
            }
        }
    }
}
