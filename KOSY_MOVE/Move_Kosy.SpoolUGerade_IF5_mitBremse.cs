/*
 * Plans one coordinated move of up to four spooled axes, chosen by bit in MotorSave (1 X, 2 Y, 4
 * Z, 8 U), and sends it to the controller as a move record. Targets are worked out, converted to
 * steps and range-checked, and axes with no travel are dropped from the mask. Then the brakes are
 * set, SpoolSpielAusgleich runs, and the spooled step counters are advanced to the target. The
 * axis with the longest travel leads, and its speed comes from either the brake limits (SpeedFlag
 * nonzero) or the normal limits, cut by each axis's share and turned into ramp and timer values by
 * CalcSpeedWerte or CalcTimerwert. The record goes out field by field through myOutCOM, each send
 * only after the previous one succeeded, and then EmulReceiveKoordinaten runs and the brakes are
 * released unless a stop or error occurred.
 */
using System;

namespace KOSY_MOVE
{

	public partial class Move_Kosy
	{
		/// <summary>
		/// MassArt nonzero treats XSave to USave as offsets from the spooled actual position, zero
		/// as offsets from TempPosRef plus PosRef. SpeedFlag nonzero selects the brake-speed path.
		/// ErrorCode is 0 on success, 18 for a refused U move, the OR of range bits 1, 2, 4, 8
		/// (shifted when 8 or more), or whatever the called send, brake and servo methods report.
		/// </summary>
		public void SpoolUGerade_IF5_mitBremse(int MotorSave, int MassArt, int SpeedFlag, double XSave, double YSave, double ZSave, double USave, out int ErrorCode)
		{
			double GeschwMasterStepsAchs1 = 0;
			double GeschwMasterStepsAchs2 = 0;
			double GeschwMasterStepsAchs3 = 0;
			double GeschwMasterStepsAchs4 = 0;
			double GeschwMasterSteps = 0;
			double Geschw = 0;
			double ZeitFaktor = 0;
			double VektorGeschw = 0;
			double RealLowSpeed2 = 0;
			double BremsLowStepFreq = 0;
			double BremsLowStepFreq2 = 0;
			int Komponente1 = 0;
			int Komponente2 = 0;
			int Komponente3 = 0;
			int Komponente4 = 0;
			int KomponenteHalb = 0;
			int KorrekturZ = 0;
			int Winkel12 = 0;
			int Winkel13 = 0;
			int Winkel14 = 0;
			int BetriebsArt = 0;
			int Master = 0;
			int KurvenInterpolation = 0;
			int HilfsMotorSave = 0;
			int DriveRichtung = 0;
			int RichtungNegX = 0;
			int RichtungNegY = 0;
			int RichtungNegZ = 0;
			int RichtungNegU = 0;
			int VmaxFaktor1 = 0;
			int VmaxFaktor2 = 0;
			int WerteBremsZFaktor1 = 0;
			int WerteBremsUFaktor1 = 0;
			int BremsX1Faktor = 0;
			int BremsY1Faktor = 0;
			int AktBremsFaktor = 0;
			int AchsNr = 0;
			int GeschwRampe = 0;
			int GeschwRampe1 = 0;
			int GeschwRampe2 = 0;
			int LowStepFreq1 = 0;
			int LowStepFreq2 = 0;
			int MasterTimerWert = 0;
			int SpoolFunktion = 0;
			ErrorCode = 0;
			GeschwRampe = 0;
			// SlowOffset is added to the mode byte at the end, and only the ControlProps bit 64
			// start/stop path sets it to 128, so it is cleared here or a value from an earlier
			// move would carry over.
			DAT.A.SlowOffset = 0;
			// Listeners are notified with code 8 here and again after RealLowSpeed gets the vector
			// speed near the end.
			OnMoveKosy_ValueChanged(8);
			// HilfsMotorSave keeps the request as given, because Master is changed below
			// (zero-travel axes removed, Z added, 16 added). The depth-correction check later
			// tests the request, not the reduced mask.
			HilfsMotorSave = MotorSave;
			Master = HilfsMotorSave;
			KurvenInterpolation = 0;
			// A U move is refused with error 18 unless bit 1 of ControlProps is set, before any
			// state is touched.
			if(((Master & 8) != 0))
			{
			    if(((DAT.COMD.ControlProps & 1u) == 0u))
			    {
			        ErrorCode = 18;
			        return;
			    }
			}
			KorrekturZ = 0;
			// AktBremsFaktor only mirrors SpeedFlag; nonzero later selects the brake branch with
			// the LowSpeed-based limits.
			AktBremsFaktor = SpeedFlag;
			// Without a Z axis the Z bit is removed first, so a Z target is silently ignored
			// rather than range-checked.
			if(!DAT.A.MitZAchse)
			{
			    Master &= 251;
			}
			// Example: MassArt 1, SpoolPosIstX 10, XSave 5 gives PosSollX 15; MassArt 0 with
			// TempPosRefX 2 and PosRefX 3 gives 10.
			if(MassArt != 0)
			{
			    if(((Master & 1) == 1)) DAT.A.PosSollX = DAT.A.SpoolPosIstX + XSave;
			    if(((Master & 2) == 2)) DAT.A.PosSollY = DAT.A.SpoolPosIstY + YSave;
			    if(((Master & 4) == 4)) DAT.A.PosSollZ = DAT.A.SpoolPosIstZ + ZSave;
			    if(((Master & 8) == 8)) DAT.A.PosSollU = DAT.A.SpoolPosIstU + USave;
			}
			else
			{
			    if(((Master & 1) == 1)) DAT.A.PosSollX = DAT.A.TempPosRefX + DAT.A.PosRefX + XSave;
			    if(((Master & 2) == 2)) DAT.A.PosSollY = DAT.A.TempPosRefY + DAT.A.PosRefY + YSave;
			    if(((Master & 4) == 4)) DAT.A.PosSollZ = DAT.A.TempPosRefZ + DAT.A.PosRefZ + ZSave;
			    if(((Master & 8) == 8)) DAT.A.PosSollU = DAT.A.TempPosRefU + DAT.A.PosRefU + USave;
			}
			/*X_Achse*/
			if(((Master & 1) == 1))
			{
			    // Adding 0.5 before the int cast rounds half up for positive quotients, e.g. 12.5
			    // steps becomes 13 and 12.4 becomes 12. The allowed range is 0 to StepsMaxX + 2.
			    DAT.A.StepsSollX = (int)((DAT.A.PosSollX / DAT.A.AchsFaktorX) + 0.5);
			    if(0 <= DAT.A.StepsSollX && DAT.A.StepsSollX <= DAT.A.StepsMaxX + 2)
			    {
			        // The signed difference to the spooled step counter is the travel; its sign
			        // goes to RichtungNegX (1 means negative) and its size to StepsDiffAbsX. An
			        // axis with zero travel is removed from Master.
			        DAT.A.StepsDiffX = DAT.A.StepsSollX - DAT.A.RealSpoolSchritteX;
			        if(DAT.A.StepsDiffX >= 0)
			        {
			            RichtungNegX = 0;
			        }
			        else
			        {
			            RichtungNegX = 1;
			        }
			        DAT.A.StepsDiffAbsX = Math.Abs(DAT.A.StepsDiffX);
			        /* Kein Fahrweg vorhanden*/
			        if(DAT.A.StepsDiffAbsX == 0) Master &= 254;
			    }/* zu weit */
			    else
			    {
			        // An out-of-range axis stays in the mask and checking goes on, so every
			        // out-of-range axis is reported in one combined code.
			        ErrorCode = (ErrorCode | 1);
			    }
			}/* X Achse ist nicht abgefragt */
			else
			{
			    // Unselected axes get zero travel so the shared length and share calculations
			    // below treat them as absent.
			    DAT.A.StepsDiffAbsX = 0;
			}/* Y_Achse*/
			if(((Master & 2) == 2))
			{
			    // Same conversion, range check and zero-travel removal as X, with error bit 2.
			    DAT.A.StepsSollY = (int)((DAT.A.PosSollY / DAT.A.AchsFaktorY) + 0.5);
			    if(0 <= DAT.A.StepsSollY && DAT.A.StepsSollY <= DAT.A.StepsMaxY + 2)
			    {
			        DAT.A.StepsDiffY = DAT.A.StepsSollY - DAT.A.RealSpoolSchritteY;
			        if(DAT.A.StepsDiffY >= 0)
			        {
			            RichtungNegY = 0;
			        }
			        else
			        {
			            RichtungNegY = 1;
			        }
			        DAT.A.StepsDiffAbsY = Math.Abs(DAT.A.StepsDiffY);
			        /* Kein Fahrweg vorhanden*/
			        if(DAT.A.StepsDiffAbsY == 0) Master &= 253;
			    }/* zu weit */
			    else
			    {
			        ErrorCode = (ErrorCode | 2);
			    }
			}/* Y Achse ist nicht abgefragt */
			else
			{
			    DAT.A.StepsDiffAbsY = 0;
			}
			/*Z_Achse*/
			if(((Master & 4) == 4))
			{
			    // Same as X for Z, with error bit 4.
			    DAT.A.StepsSollZ = (int)((DAT.A.PosSollZ / DAT.A.AchsFaktorZ) + 0.5);
			    if(0 <= DAT.A.StepsSollZ && DAT.A.StepsSollZ <= DAT.A.StepsMaxZ + 2)
			    {
			        DAT.A.StepsDiffZ = DAT.A.StepsSollZ - DAT.A.RealSpoolSchritteZ;
			        if(DAT.A.StepsDiffZ >= 0)
			        {
			            RichtungNegZ = 0;
			        }
			        else
			        {
			            RichtungNegZ = 1;
			        }
			        DAT.A.StepsDiffAbsZ = Math.Abs(DAT.A.StepsDiffZ);
			        /* Kein Fahrweg vorhanden*/
			        if(DAT.A.StepsDiffAbsZ == 0)
			        {
			            Master &= 251;
			        }
			    }/* zu weit */
			    else
			    {
			        ErrorCode = (ErrorCode | 4);
			    }
			}/* Z Achse ist nicht abgefragt */
			else
			{
			    DAT.A.StepsDiffAbsZ = 0;
			}
			/*U_Achse*/
			if(((Master & 8) == 8))
			{
			    // Same as X for U, with error bit 8.
			    DAT.A.StepsSollU = (int)((DAT.A.PosSollU / DAT.A.AchsFaktorU) + 0.5);
			    if(0 <= DAT.A.StepsSollU && DAT.A.StepsSollU <= DAT.A.StepsMaxU + 2)
			    {
			        DAT.A.StepsDiffU = DAT.A.StepsSollU - DAT.A.RealSpoolSchritteU;
			        if(DAT.A.StepsDiffU >= 0)
			        {
			            RichtungNegU = 0;
			        }
			        else
			        {
			            RichtungNegU = 1;
			        }
			        DAT.A.StepsDiffAbsU = Math.Abs(DAT.A.StepsDiffU);
			        /* Kein Fahrweg vorhanden*/
			        if(DAT.A.StepsDiffAbsU == 0)
			        {
			            Master &= 247;
			        }
			        else
			        { 
			            // Only when U really moves with UAxisAntriebsmotor 0 and the servo marked
			            // off is the servo switched on first. Its error replaces ErrorCode only if
			            // no range error was recorded, and the off flag is cleared only on
			            // success, so a failed switch-on is tried again on the next U move.
			            if(DAT.A.UAxisAntriebsmotor == 0) 
			            { 
			                if(DAT.A.ServoAusUAchse != 0)
			                {
			                    /*Servopuls EIN*/
			                    int ServoFehler = 0;
			                    SpoolUServoAnAus(1, out ServoFehler);
			                    if(ErrorCode == 0) ErrorCode = ServoFehler;
			                    if(ServoFehler == 0) DAT.A.ServoAusUAchse = 0;
			                }
			            }
			        }
			    }/* zu weit */
			    else
			    {
			        ErrorCode = (ErrorCode | 8);
			    }
			}/* U Achse ist nicht abgefragt */
			else
			{
			    DAT.A.StepsDiffAbsU = 0;
			}
			// With no axis left to move, the method returns without touching brakes, counters or
			// the output.
			if(Master == 0) return;
			// Range or servo errors abort before brakes or output. Codes of 8 and above are raised
			// by 124, e.g. 9 (X and U out of range) becomes 133, while 1 to 7 pass unchanged.
			if(ErrorCode != 0)
			{
			    if(ErrorCode >= 8) ErrorCode = ErrorCode + 124;
			    return;
			}
			// Brakes are set for the moving axes before anything else; on failure the step
			// counters stay unchanged.
			SpoolSetzeBremsen(Master, true, out ErrorCode);
			if(ErrorCode != 0) return;
			// The travels are copied as doubles for the speed math; unselected axes contribute 0.
			GeschwMasterStepsAchs1 = DAT.A.StepsDiffAbsX;
			GeschwMasterStepsAchs2 = DAT.A.StepsDiffAbsY;
			GeschwMasterStepsAchs3 = DAT.A.StepsDiffAbsZ;
			GeschwMasterStepsAchs4 = DAT.A.StepsDiffAbsU;
			// SpoolSpielAusgleich gets the X, Y and Z directions only. On error or StopFlag the
			// method returns here, before the counters are advanced and before any record is sent.
			SpoolSpielAusgleich(Master, RichtungNegX, RichtungNegY, RichtungNegZ, out ErrorCode);
			if(ErrorCode != 0 || DAT.A.StopFlag) return;
			/* X Achse ist angewählt ? */
			if(((Master & 1) == 1))
			{
			    // From here the spooled counters hold the target, with the previous value saved in
			    // OldRealspoolSchritteX, whatever the outcome of the sends below.
			    DAT.A.OldRealspoolSchritteX = DAT.A.RealSpoolSchritteX;
			    if(RichtungNegX != 0)
			    {
			        DAT.A.RealSpoolSchritteX -= DAT.A.StepsDiffAbsX;
			    }
			    else
			    {
			        DAT.A.RealSpoolSchritteX += DAT.A.StepsDiffAbsX;
			    }
			}
			/* Y Achse ist angewählt ? */
			if(((Master & 2) == 2))
			{
			    DAT.A.OldRealspoolSchritteY = DAT.A.RealSpoolSchritteY;
			    if(RichtungNegY != 0)
			    {
			        DAT.A.RealSpoolSchritteY -= DAT.A.StepsDiffAbsY;
			    }
			    else
			    {
			        DAT.A.RealSpoolSchritteY += DAT.A.StepsDiffAbsY;
			    }
			}
			/* Z Achse ist angewählt ? */
			if(((Master & 4) == 4))
			{
			    DAT.A.OldRealspoolSchritteZ = DAT.A.RealSpoolSchritteZ;
			    if(RichtungNegZ != 0)
			    {
			        DAT.A.RealSpoolSchritteZ -= DAT.A.StepsDiffAbsZ;
			    }
			    else
			    {
			        DAT.A.RealSpoolSchritteZ += DAT.A.StepsDiffAbsZ;
			    }
			}
			/* U Achse ist angewählt ? */
			if(((Master & 8) == 8))
			{
			    DAT.A.OldRealspoolSchritteU = DAT.A.RealSpoolSchritteU;
			    if(RichtungNegU != 0)
			    {
			        DAT.A.RealSpoolSchritteU -= DAT.A.StepsDiffAbsU;
			    }
			    else
			    {
			        DAT.A.RealSpoolSchritteU += DAT.A.StepsDiffAbsU;
			    }
			}
			// The low four mask bits choose the interpolation kind and the lead axis. For masks 1
			// to 7 (no U) the lead is the largest of X, Y, Z, with ties going to X and then Y.
			// Komponente1 gets the lead travel and Komponente2 and Komponente3 the other two in X,
			// Y, Z order. Example: X 300, Y 400, Z 0 gives AchsNr 1, Komponente1 400, Komponente2
			// 300, Komponente3 0.
			switch((Master & 15))
			{
			/* U-Achse ist nicht angewählt */
			case 1:
			case 2:
			case 3:
			case 4:
			case 5:
			case 6:
			case 7:
				KurvenInterpolation = 0;
				if((DAT.A.StepsDiffAbsX >= DAT.A.StepsDiffAbsY) && (DAT.A.StepsDiffAbsX >= DAT.A.StepsDiffAbsZ))
				{
				    AchsNr = 0;
				    /* X-Achse ist zuständig */
				    Komponente1 = DAT.A.StepsDiffAbsX;
				    KomponenteHalb = DAT.A.StepsDiffAbsX / 2;
				    Komponente2 = DAT.A.StepsDiffAbsY;
				    Komponente3 = DAT.A.StepsDiffAbsZ;
				}
				else
				{
				    // Z leads only when neither X nor Y is at least as large as both others.
				    if((DAT.A.StepsDiffAbsY >= DAT.A.StepsDiffAbsX) && (DAT.A.StepsDiffAbsY >= DAT.A.StepsDiffAbsZ))
				    {
				        AchsNr = 1;
				        /* Y-Achse ist zuständig */
				        Komponente1 = DAT.A.StepsDiffAbsY;
				        KomponenteHalb = DAT.A.StepsDiffAbsY / 2;
				        Komponente2 = DAT.A.StepsDiffAbsX;
				        Komponente3 = DAT.A.StepsDiffAbsZ;
				    }
				    else
				    {
				        AchsNr = 2;
				        /* Z-Achse ist zuständig */
				        Komponente1 = DAT.A.StepsDiffAbsZ;
				        KomponenteHalb = DAT.A.StepsDiffAbsZ / 2;
				        Komponente2 = DAT.A.StepsDiffAbsX;
				        Komponente3 = DAT.A.StepsDiffAbsY;
				    }
				}
				BetriebsArt = AchsNr;
			break;
			case 8:
			case 9:
			case 10:
			case 11:
				// With U in the mask only the axes in the mask compete for lead (here X, Y, U; Z
				// is absent), and all four travels are placed so Komponente4 can be sent. AchsNr
				// keeps the plain axis number (3 for U), while BetriebsArt gets that number plus
				// 28.
				KurvenInterpolation = 1;
				if((DAT.A.StepsDiffAbsX >= DAT.A.StepsDiffAbsY) && (DAT.A.StepsDiffAbsX >= DAT.A.StepsDiffAbsU))
				{
				    BetriebsArt = 0;
				    /* X-Achse ist zuständig */
				    Komponente1 = DAT.A.StepsDiffAbsX;
				    KomponenteHalb = DAT.A.StepsDiffAbsX / 2;
				    Komponente2 = DAT.A.StepsDiffAbsY;
				    Komponente3 = DAT.A.StepsDiffAbsZ;
				    Komponente4 = DAT.A.StepsDiffAbsU;
				}
				else
				{
				    if((DAT.A.StepsDiffAbsY >= DAT.A.StepsDiffAbsX) && (DAT.A.StepsDiffAbsY >= DAT.A.StepsDiffAbsU))
				    {
				        BetriebsArt = 1;
				        /* Y-Achse ist zuständig */
				        Komponente1 = DAT.A.StepsDiffAbsY;
				        KomponenteHalb = DAT.A.StepsDiffAbsY / 2;
				        Komponente2 = DAT.A.StepsDiffAbsX;
				        Komponente3 = DAT.A.StepsDiffAbsZ;
				        Komponente4 = DAT.A.StepsDiffAbsU;
				    }
				    else
				    {
				        BetriebsArt = 3;
				        /* U-Achse ist zuständig */
				        Komponente1 = DAT.A.StepsDiffAbsU;
				        KomponenteHalb = DAT.A.StepsDiffAbsU / 2;
				        Komponente2 = DAT.A.StepsDiffAbsX;
				        Komponente3 = DAT.A.StepsDiffAbsY;
				        Komponente4 = DAT.A.StepsDiffAbsZ;
				    }
				}
				AchsNr = BetriebsArt;
				BetriebsArt += 28;
			break;
			case 12:
			case 13:
				// Masks 12 and 13 let X, Z and U compete; Y is not in these masks.
				KurvenInterpolation = 2;
				if((DAT.A.StepsDiffAbsX >= DAT.A.StepsDiffAbsZ) && (DAT.A.StepsDiffAbsX >= DAT.A.StepsDiffAbsU))
				{
				    BetriebsArt = 0;
				    /* X-Achse ist zuständig */
				    Komponente1 = DAT.A.StepsDiffAbsX;
				    KomponenteHalb = DAT.A.StepsDiffAbsX / 2;
				    Komponente2 = DAT.A.StepsDiffAbsY;
				    Komponente3 = DAT.A.StepsDiffAbsZ;
				    Komponente4 = DAT.A.StepsDiffAbsU;
				}
				else
				{
				    if((DAT.A.StepsDiffAbsZ >= DAT.A.StepsDiffAbsX) && (DAT.A.StepsDiffAbsZ >= DAT.A.StepsDiffAbsU))
				    {
				        BetriebsArt = 2;
				        /* Z-Achse ist zuständig */
				        Komponente1 = DAT.A.StepsDiffAbsZ;
				        KomponenteHalb = DAT.A.StepsDiffAbsZ / 2;
				        Komponente2 = DAT.A.StepsDiffAbsX;
				        Komponente3 = DAT.A.StepsDiffAbsY;
				        Komponente4 = DAT.A.StepsDiffAbsU;
				    }
				    else
				    {
				        BetriebsArt = 3;
				        /* U-Achse ist zuständig */
				        Komponente1 = DAT.A.StepsDiffAbsU;
				        KomponenteHalb = DAT.A.StepsDiffAbsU / 2;
				        Komponente2 = DAT.A.StepsDiffAbsX;
				        Komponente3 = DAT.A.StepsDiffAbsY;
				        Komponente4 = DAT.A.StepsDiffAbsZ;
				    }
				}
				AchsNr = BetriebsArt;
				BetriebsArt += 28;
			break;
			case 14:
				// Mask 14 lets Y, Z and U compete; X is not in it.
				KurvenInterpolation = 3;
				if((DAT.A.StepsDiffAbsY >= DAT.A.StepsDiffAbsZ) && (DAT.A.StepsDiffAbsY >= DAT.A.StepsDiffAbsU))
				{
				    BetriebsArt = 1;
				    /* Y-Achse ist zuständig */
				    Komponente1 = DAT.A.StepsDiffAbsY;
				    KomponenteHalb = DAT.A.StepsDiffAbsY / 2;
				    Komponente2 = DAT.A.StepsDiffAbsX;
				    Komponente3 = DAT.A.StepsDiffAbsZ;
				    Komponente4 = DAT.A.StepsDiffAbsU;
				}
				else
				{
				    if((DAT.A.StepsDiffAbsZ >= DAT.A.StepsDiffAbsY) && (DAT.A.StepsDiffAbsZ >= DAT.A.StepsDiffAbsU))
				    {
				        BetriebsArt = 2;
				        /* Z-Achse ist zuständig */
				        Komponente1 = DAT.A.StepsDiffAbsZ;
				        KomponenteHalb = DAT.A.StepsDiffAbsZ / 2;
				        Komponente2 = DAT.A.StepsDiffAbsX;
				        Komponente3 = DAT.A.StepsDiffAbsY;
				        Komponente4 = DAT.A.StepsDiffAbsU;
				    }
				    else
				    {
				        BetriebsArt = 3;
				        /* U-Achse ist zuständig */
				        Komponente1 = DAT.A.StepsDiffAbsU;
				        KomponenteHalb = DAT.A.StepsDiffAbsU / 2;
				        Komponente2 = DAT.A.StepsDiffAbsX;
				        Komponente3 = DAT.A.StepsDiffAbsY;
				        Komponente4 = DAT.A.StepsDiffAbsZ;
				    }
				}
				AchsNr = BetriebsArt;
				BetriebsArt += 28;
			break;
			case 15:
				// All four axes compete, ties going to X, then Y, then Z.
				KurvenInterpolation = 4;
				if((DAT.A.StepsDiffAbsX >= DAT.A.StepsDiffAbsY) && (DAT.A.StepsDiffAbsX >= DAT.A.StepsDiffAbsZ) && (DAT.A.StepsDiffAbsX >= DAT.A.StepsDiffAbsU))
				{
				    BetriebsArt = 0;
				    /* X-Achse ist zuständig */
				    Komponente1 = DAT.A.StepsDiffAbsX;
				    KomponenteHalb = DAT.A.StepsDiffAbsX / 2;
				    Komponente2 = DAT.A.StepsDiffAbsY;
				    Komponente3 = DAT.A.StepsDiffAbsZ;
				    Komponente4 = DAT.A.StepsDiffAbsU;
				}
				else
				{
				    if((DAT.A.StepsDiffAbsY >= DAT.A.StepsDiffAbsX) && (DAT.A.StepsDiffAbsY >= DAT.A.StepsDiffAbsZ) && (DAT.A.StepsDiffAbsY >= DAT.A.StepsDiffAbsU))
				    {
				        BetriebsArt = 1;
				        /* Y-Achse ist zuständig */
				        Komponente1 = DAT.A.StepsDiffAbsY;
				        KomponenteHalb = DAT.A.StepsDiffAbsY / 2;
				        Komponente2 = DAT.A.StepsDiffAbsX;
				        Komponente3 = DAT.A.StepsDiffAbsZ;
				        Komponente4 = DAT.A.StepsDiffAbsU;
				    }
				    else
				    {
				        if((DAT.A.StepsDiffAbsZ >= DAT.A.StepsDiffAbsX) && (DAT.A.StepsDiffAbsZ >= DAT.A.StepsDiffAbsY) && (DAT.A.StepsDiffAbsZ >= DAT.A.StepsDiffAbsU))
				        {
				            BetriebsArt = 2;
				            /* Z-Achse ist zuständig */
				            Komponente1 = DAT.A.StepsDiffAbsZ;
				            KomponenteHalb = DAT.A.StepsDiffAbsZ / 2;
				            Komponente2 = DAT.A.StepsDiffAbsX;
				            Komponente3 = DAT.A.StepsDiffAbsY;
				            Komponente4 = DAT.A.StepsDiffAbsU;
				        }
				        else
				        {
				            BetriebsArt = 3;
				            /* U-Achse ist zuständig */
				            Komponente1 = DAT.A.StepsDiffAbsU;
				            KomponenteHalb = DAT.A.StepsDiffAbsU / 2;
				            Komponente2 = DAT.A.StepsDiffAbsX;
				            Komponente3 = DAT.A.StepsDiffAbsY;
				            Komponente4 = DAT.A.StepsDiffAbsZ;
				        }
				    }
				}
				AchsNr = BetriebsArt;
				BetriebsArt += 28;
			break;
			}
			/*__Ende_Switch__*/
			/* Richtungen der Achsen */
			DriveRichtung = 0;
			// Negative directions become bits 1 X, 2 Y, 4 Z, 8 U of one byte, e.g. X and Z
			// negative give 5.
			if(RichtungNegX != 0)
			{
			    DriveRichtung++;
			}
			if(RichtungNegY != 0)
			{
			    DriveRichtung = DriveRichtung + 2;
			}
			if(RichtungNegZ != 0)
			{
			    DriveRichtung = DriveRichtung + 4;
			}
			if(RichtungNegU != 0)
			{
			    DriveRichtung = DriveRichtung + 8;
			}
			switch(AchsNr)
			{
			case (0):
			    // GeschwMasterSteps is the lead axis's travel, the reference for the share and
			    // speed conversions below.
			    GeschwMasterSteps = GeschwMasterStepsAchs1;
			break;
			case (1):
			    GeschwMasterSteps = GeschwMasterStepsAchs2;
			break;
			case (2):
			    GeschwMasterSteps = GeschwMasterStepsAchs3;
			break;
			case (3):
			    GeschwMasterSteps = GeschwMasterStepsAchs4;
			break;
			}
			/* Winkel berechnen */
			Winkel12 = DrehWinkGrad(Komponente1, Komponente2);
			Winkel13 = DrehWinkGrad(Komponente1, Komponente3);
			Winkel14 = DrehWinkGrad(Komponente1, Komponente4);
			// Geschw is the path length in steps as the root of the sum of squares of X, Y and Z.
			// U is included only when U leads, e.g. X 300, Y 400, Z 0 gives 500.
			Geschw = (GeschwMasterStepsAchs1 * GeschwMasterStepsAchs1) + (GeschwMasterStepsAchs2 * GeschwMasterStepsAchs2) + (GeschwMasterStepsAchs3 * GeschwMasterStepsAchs3);
			if((AchsNr == 3))
			{
			    Geschw = Geschw + (GeschwMasterStepsAchs4 * GeschwMasterStepsAchs4);
			}
			Geschw = Math.Sqrt(Geschw);
			if(AktBremsFaktor != 0)
			{
			    // The brake path starts from LowSpeed, kept as an int floored at 1 and as a float
			    // floored at 0.01, so speeds below one step unit are not lost in the float track.
			    VmaxFaktor1 = (int)Math.Max(1.0, DAT.A.LowSpeed);
			    BremsLowStepFreq = (float)Math.Max(0.01, DAT.A.LowSpeed);
			    // Both are capped by the VG01 limit for the number of axes in the mask: one, two,
			    // three, or (default, mask 15) four.
			    switch ((Master & 15))
			    {
			    case 1:
			    case 2:
			    case 4:
			    case 8:
			        VmaxFaktor1 = Math.Min(VmaxFaktor1, DAT.A.VG01Max1Achs);
			        BremsLowStepFreq = Math.Min(BremsLowStepFreq, DAT.A.VG01Max1Achs);
			        break;
			    case 3:
			    case 5:
			    case 6:
			    case 9:
			    case 10:
			    case 12:
			        VmaxFaktor1 = Math.Min(VmaxFaktor1, DAT.A.VG01Max2Achs);
			        BremsLowStepFreq = Math.Min(BremsLowStepFreq, DAT.A.VG01Max2Achs);
			        break;
			    case 7:
			    case 11:
			    case 13:
			    case 14:
			        VmaxFaktor1 = Math.Min(VmaxFaktor1, DAT.A.VG01Max3Achs);
			        BremsLowStepFreq = Math.Min(BremsLowStepFreq, DAT.A.VG01Max3Achs);
			        break;
			    default:
			        VmaxFaktor1 = Math.Min(VmaxFaktor1, DAT.A.VG01Max4Achs);
			        BremsLowStepFreq = Math.Min(BremsLowStepFreq, DAT.A.VG01Max4Achs);
			        break;
			    }
			    // BremsFaktor is applied as a percentage, and the path speed is then turned into
			    // lead-axis speed by lead travel over path length. Example: LowSpeed 50,
			    // VG01Max2Achs 40, BremsFaktor 50 gives 40, then 20; with X 300, Y 400 and Y
			    // leading, 400 * 20 / 500 = 16.
			    VmaxFaktor1 = Math.Max(1, VmaxFaktor1 * DAT.A.BremsFaktor / 100);
			    VmaxFaktor1 = (int)Math.Max(1.0, GeschwMasterSteps * VmaxFaktor1 / Geschw);
			    BremsLowStepFreq = (float)Math.Max(0.01, BremsLowStepFreq * DAT.A.BremsFaktor / 100.0);
			    BremsLowStepFreq = (float)Math.Max(0.01, GeschwMasterSteps * BremsLowStepFreq / Geschw);
			    // VmaxFaktor2 and BremsLowStepFreq2 collect the lowest per-axis limits. Each limit
			    // is computed from the unreduced VmaxFaktor1, so several limits do not compound.
			    VmaxFaktor2 = VmaxFaktor1;
			    BremsLowStepFreq2 = BremsLowStepFreq;
			    if((Master & 4) != 0)
			    {
			        // The Z share is Z travel as a percentage of lead travel, floored at 1. Above
			        // BremsZFaktor the speed is scaled by limit over share, e.g. lead 400 and Z
			        // 200 give 50; with BremsZFaktor 25, 16 becomes 8.
			        WerteBremsZFaktor1 = (int)Math.Max(1.0, GeschwMasterStepsAchs3 * 100.0 / GeschwMasterSteps);
			        if(WerteBremsZFaktor1 > DAT.A.BremsZFaktor)
			        {
			            VmaxFaktor2 = Math.Min(VmaxFaktor2, Math.Max(1, VmaxFaktor1 * DAT.A.BremsZFaktor / WerteBremsZFaktor1));
			            BremsLowStepFreq2 = (float)Math.Min(BremsLowStepFreq2, Math.Max(0.01, BremsLowStepFreq * DAT.A.BremsZFaktor / WerteBremsZFaktor1));
			        }
			    }
			    if((Master & 8) != 0)
			    {
			        // Same cut for U with BremsUFaktor. The lead axis always has share 100, so its
			        // own limit bites whenever it is below 100.
			        WerteBremsUFaktor1 = (int)Math.Max(1.0, GeschwMasterStepsAchs4 * 100.0 / GeschwMasterSteps);
			        if(WerteBremsUFaktor1 > DAT.A.BremsUFaktor)
			        {
			            VmaxFaktor2 = Math.Min(VmaxFaktor2, Math.Max(1, VmaxFaktor1 * DAT.A.BremsUFaktor / WerteBremsUFaktor1));
			            BremsLowStepFreq2 = (float)Math.Min(BremsLowStepFreq2, Math.Max(0.01, BremsLowStepFreq * DAT.A.BremsUFaktor / WerteBremsUFaktor1));
			        }
			    }
			    if((Master & 1) != 0)
			    {
			        // Same cut for X with BremsXFaktor.
			        BremsX1Faktor = (int)Math.Max(1.0, GeschwMasterStepsAchs1 * 100.0 / GeschwMasterSteps);
			        if(BremsX1Faktor > DAT.A.BremsXFaktor)
			        {
			            VmaxFaktor2 = Math.Min(VmaxFaktor2, Math.Max(1, VmaxFaktor1 * DAT.A.BremsXFaktor / BremsX1Faktor));
			            BremsLowStepFreq2 = (float)Math.Min(BremsLowStepFreq2, Math.Max(0.01, BremsLowStepFreq * DAT.A.BremsXFaktor / BremsX1Faktor));
			        }
			    }
			    if((Master & 2) != 0)
			    {
			        // Same cut for Y with BremsYFaktor.
			        BremsY1Faktor = (int)Math.Max(1.0, GeschwMasterStepsAchs2 * 100.0 / GeschwMasterSteps);
			        if(BremsY1Faktor > DAT.A.BremsYFaktor)
			        {
			            VmaxFaktor2 = Math.Min(VmaxFaktor2, Math.Max(1, VmaxFaktor1 * DAT.A.BremsYFaktor / BremsY1Faktor));
			            BremsLowStepFreq2 = (float)Math.Min(BremsLowStepFreq2, Math.Max(0.01, BremsLowStepFreq * DAT.A.BremsYFaktor / BremsY1Faktor));
			        }
			    }
			    VmaxFaktor1 = VmaxFaktor2;
			    BremsLowStepFreq = BremsLowStepFreq2;
			    // Lead-axis scaling: for X, Y or Z the speed is divided by that axis's
			    // AchsFaktor_100 value; for U it is multiplied by StepFaktor. The floors of 1 and
			    // 0.01 apply again.
			    switch (AchsNr)
			    {
			    case 0:
			        VmaxFaktor1 = (int)Math.Max(1.0, VmaxFaktor1 / (DAT.A.AchsFaktorX_100));
			        BremsLowStepFreq = (float)Math.Max(0.01, BremsLowStepFreq / (DAT.A.AchsFaktorX_100));
			        break;
			    case 1:
			        VmaxFaktor1 = (int)Math.Max(1.0, VmaxFaktor1 / (DAT.A.AchsFaktorY_100));
			        BremsLowStepFreq = (float)Math.Max(0.01, BremsLowStepFreq / (DAT.A.AchsFaktorY_100));
			        break;
			    case 2:
			        VmaxFaktor1 = (int)Math.Max(1.0, VmaxFaktor1 / (DAT.A.AchsFaktorZ_100));
			        BremsLowStepFreq = (float)Math.Max(0.01, BremsLowStepFreq / (DAT.A.AchsFaktorZ_100));
			        break;
			    case 3:
			        VmaxFaktor1 = Math.Max(1, VmaxFaktor1 * DAT.A.StepFaktor);
			        BremsLowStepFreq = (float)Math.Max(0.01, BremsLowStepFreq * DAT.A.StepFaktor);
			        break;
			    }
			    // Both speeds are capped at MaxFreq / 10. RealLowSpeed holds the float frequency
			    // until the display step replaces it with the vector speed.
			    VmaxFaktor1 = (int)Math.Min(VmaxFaktor1, (DAT.A.MaxFreq / 10));
			    BremsLowStepFreq = Math.Min(BremsLowStepFreq, (DAT.A.MaxFreq / 10));
			    DAT.A.RealLowSpeed = BremsLowStepFreq;
			    // If the lead speed does not exceed the ramp start (KosyRampeStart * StepFaktor),
			    // no ramp is needed. With ControlProps bit 64 the float frequency alone gives the
			    // timer value, SlowOffset 128 marks the mode byte, and GeschwRampe, LowStepFreq1
			    // and LowStepFreq2 stay 0. Otherwise start and end speed are both ten times the
			    // speed, and CalcTimerwert sets the timer value after CalcSpeedWerte.
			    if(VmaxFaktor1 <= DAT.A.KosyRampeStart * DAT.A.StepFaktor)
			    {
			        if((DAT.COMD.ControlProps & 64u) == 64u)
			        {
			            CalcStartStopMasterTimerwertCursorSng(BremsLowStepFreq, out MasterTimerWert);
			            DAT.A.SlowOffset = 128;
			        }
			        else
			        {
			            GeschwRampe2 = VmaxFaktor1 * 10;
			            GeschwRampe1 = VmaxFaktor1 * 10;
			            CalcSpeedWerte(ref GeschwRampe2, ref GeschwRampe1, Komponente1, out GeschwRampe, out LowStepFreq1, out LowStepFreq2, out MasterTimerWert);
			            myOutCOM.CalcTimerwert(VmaxFaktor1, ref MasterTimerWert);
			        }
			    }
			    else
			    {
			        // The ramp runs from the start speed to the lead speed, both times ten, over
			        // the lead travel Komponente1. The top speed CalcSpeedWerte leaves in
			        // GeschwRampe1 is read back, and if it is not above the start speed,
			        // CalcTimerwert recomputes the timer value from it.
			        GeschwRampe2 = DAT.A.KosyRampeStart * DAT.A.StepFaktor * 10;
			        GeschwRampe1 = VmaxFaktor1 * 10;
			        CalcSpeedWerte(ref GeschwRampe2, ref GeschwRampe1, Komponente1, out GeschwRampe, out LowStepFreq1, out LowStepFreq2, out MasterTimerWert);
			        VmaxFaktor1 = GeschwRampe1 / 10;
			        if(VmaxFaktor1 <= DAT.A.KosyRampeStart * DAT.A.StepFaktor)
			        {
			            myOutCOM.CalcTimerwert(VmaxFaktor1, ref MasterTimerWert);
			        }
			    }
			    // A move without U uses function 33 and mode +3 unless depth correction applies; a
			    // move with U uses function 65 and mode +4.
			    if(KurvenInterpolation == 0)
			    {
			        if(DAT.A.DepthCorrOk)
			        {
			            if(DAT.A.MitZAchse)
			            {
			                // Depth correction. If the request had no Z bit (value below 4), Z is
			                // added to the axis mask and the mode gets +42, so the record is sent
			                // with Z. A pure Z request moving in the positive direction above the
			                // reference instead sends a separate five-byte command 68, takes the
			                // spooled position and sets the brakes back as at the end, and returns
			                // without the main record and the display update below.
			                if(((HilfsMotorSave & 7) < 4))
			                {
			                    BetriebsArt += 42;
			                    Master += 4;
			                }
			                else if(((HilfsMotorSave & 7) == 4))
			                {
			                    if(RichtungNegZ == 0)
			                    {
			                        // KorrekturZ is 0 at this point, so this compares the spooled
			                        // Z position with the Z reference TempPosRefZ + PosRefZ.
			                        if(DAT.A.SpoolPosIstZ + KorrekturZ > DAT.A.TempPosRefZ + DAT.A.PosRefZ)
			                        {
			                            // This command carries a single speed byte and no ramp
			                            // values, so the speed is held to the ramp-start speed.
			                            // Each byte is sent only if the previous one succeeded.
			                            VmaxFaktor1 = Math.Min(VmaxFaktor1, DAT.A.KosyRampeStart * DAT.A.StepFaktor);
			                            myOutCOM.SpoolByte(68, ref ErrorCode);
			                            if(ErrorCode == 0)
			                            {
			                                myOutCOM.SpoolByte(VmaxFaktor1, ref ErrorCode);
			                                if(ErrorCode == 0)
			                                {
			                                    myOutCOM.SpoolByte(0, ref ErrorCode);
			                                    if(ErrorCode == 0)
			                                    {
			                                        myOutCOM.SpoolByte(3, ref ErrorCode);
			                                        if(ErrorCode == 0)
			                                        {
			                                            myOutCOM.SpoolByte(3, ref ErrorCode);
			                                        }
			                                    }
			                                }
			                            }
			                            EmulReceiveKoordinaten();
			                            if(!DAT.A.StopFlag && ErrorCode == 0)
			                            {
			                                SpoolSetzeBremsen(Master, false, out ErrorCode);
			                            }
			                            return;
			                        }
			                        // Z at or below the reference, a negative Z move, or (below) a
			                        // request mixing Z with X or Y all fall back to the plain +3
			                        // mode.
			                        BetriebsArt += 3;
			                    }
			                    else
			                    {
			                        BetriebsArt += 3;
			                    }
			                }
			                else
			                {
			                    BetriebsArt += 3;
			                }
			            }
			            else
			            {
			                BetriebsArt += 3;
			            }
			        }
			        else
			        {
			            BetriebsArt += 3;
			        }
			        SpoolFunktion = 33;
			    }
			    else
			    {
			        BetriebsArt += 4;
			        SpoolFunktion = 65;
			    }
			}
			else
			{
			    // The normal-speed path starts from the VG00 limit for the number of axes in the
			    // mask. It skips LowSpeed and the path-to-lead conversion, and only BremsFaktor
			    // scales it.
			    switch ((Master & 15))
			    {
			    case 1:
			    case 2:
			    case 4:
			    case 8:
			        VmaxFaktor1 = Math.Max(1, DAT.A.VG00Max1Achs);
			        break;
			    case 3:
			    case 5:
			    case 6:
			    case 9:
			    case 10:
			    case 12:
			        VmaxFaktor1 = Math.Max(1, DAT.A.VG00Max2Achs);
			        break;
			    case 7:
			    case 11:
			    case 13:
			    case 14:
			        VmaxFaktor1 = Math.Max(1, DAT.A.VG00Max3Achs);
			        break;
			    default:
			        VmaxFaktor1 = Math.Max(1, DAT.A.VG00Max4Achs);
			        break;
			    }
			    VmaxFaktor1 = VmaxFaktor1 * DAT.A.BremsFaktor / 100;
			    VmaxFaktor2 = VmaxFaktor1;
			    // The same per-axis share cuts as in the brake path, on the int speed only.
			    if((Master & 4) != 0)
			    {
			        WerteBremsZFaktor1 = (int)Math.Max(1.0, GeschwMasterStepsAchs3 * 100.0 / GeschwMasterSteps);
			        if(WerteBremsZFaktor1 > DAT.A.BremsZFaktor)
			        {
			            VmaxFaktor2 = Math.Min(VmaxFaktor2, Math.Max(1, VmaxFaktor1 * DAT.A.BremsZFaktor / WerteBremsZFaktor1));
			        }
			    }
			    if((Master & 8) != 0)
			    {
			        WerteBremsUFaktor1 = (int)Math.Max(1.0, GeschwMasterStepsAchs4 * 100.0 / GeschwMasterSteps);
			        if(WerteBremsUFaktor1 > DAT.A.BremsUFaktor)
			        {
			            VmaxFaktor2 = Math.Min(VmaxFaktor2, Math.Max(1, VmaxFaktor1 * DAT.A.BremsUFaktor / WerteBremsUFaktor1));
			        }
			    }
			    if((Master & 1) != 0)
			    {
			        BremsX1Faktor = (int)Math.Max(1.0, GeschwMasterStepsAchs1 * 100.0 / GeschwMasterSteps);
			        if(BremsX1Faktor > DAT.A.BremsXFaktor)
			        {
			            VmaxFaktor2 = Math.Min(VmaxFaktor2, Math.Max(1, VmaxFaktor1 * DAT.A.BremsXFaktor / BremsX1Faktor));
			        }
			    }
			    if((Master & 2) != 0)
			    {
			        BremsY1Faktor = (int)Math.Max(1.0, GeschwMasterStepsAchs2 * 100.0 / GeschwMasterSteps);
			        if(BremsY1Faktor > DAT.A.BremsYFaktor)
			        {
			            VmaxFaktor2 = Math.Min(VmaxFaktor2, Math.Max(1, VmaxFaktor1 * DAT.A.BremsYFaktor / BremsY1Faktor));
			        }
			    }
			    VmaxFaktor1 = VmaxFaktor2;
			    // The same lead-axis scaling and MaxFreq cap as in the brake path.
			    switch (AchsNr)
			    {
			    case 0:
			        VmaxFaktor1 = (int)Math.Max(1.0, VmaxFaktor1 / (DAT.A.AchsFaktorX_100));
			        break;
			    case 1:
			        VmaxFaktor1 = (int)Math.Max(1.0, VmaxFaktor1 / (DAT.A.AchsFaktorY_100));
			        break;
			    case 2:
			        VmaxFaktor1 = (int)Math.Max(1.0, VmaxFaktor1 / (DAT.A.AchsFaktorZ_100));
			        break;
			    case 3:
			        VmaxFaktor1 = Math.Max(1, VmaxFaktor1 * DAT.A.StepFaktor);
			        break;
			    }
			    VmaxFaktor1 = (int)Math.Min(VmaxFaktor1, (DAT.A.MaxFreq / 10));
			    // The ramp choice matches the brake path, but there is no ControlProps bit 64
			    // variant, so SlowOffset stays 0.
			    if(VmaxFaktor1 <= DAT.A.KosyRampeStart * DAT.A.StepFaktor)
			    {
			        /*Taktfrequenz ist kleiner als die Rampe*/
			        GeschwRampe2 = VmaxFaktor1 * 10;
			        GeschwRampe1 = VmaxFaktor1 * 10;
			        CalcSpeedWerte(ref GeschwRampe2, ref GeschwRampe1, Komponente1, out GeschwRampe, out LowStepFreq1, out LowStepFreq2, out MasterTimerWert);
			        myOutCOM.CalcTimerwert(VmaxFaktor1, ref MasterTimerWert);
			    }
			    else
			    {
			        GeschwRampe2 = DAT.A.KosyRampeStart * DAT.A.StepFaktor * 10;
			        GeschwRampe1 = VmaxFaktor1 * 10;
			        CalcSpeedWerte(ref GeschwRampe2, ref GeschwRampe1, Komponente1, out GeschwRampe, out LowStepFreq1, out LowStepFreq2, out MasterTimerWert);
			        VmaxFaktor1 = GeschwRampe1 / 10;
			        if(VmaxFaktor1 <= DAT.A.KosyRampeStart * DAT.A.StepFaktor)
			        {
			            myOutCOM.CalcTimerwert(VmaxFaktor1, ref MasterTimerWert);
			        }
			    }
			    // There is no depth correction here: a move without U always gets +3 and function
			    // 33.
			    if(KurvenInterpolation == 0)
			    {
			        BetriebsArt += 3;
			        SpoolFunktion = 33;
			    }
			    else
			    {
			        BetriebsArt += 4;
			        SpoolFunktion = 65;
			    }
			}
			if(DAT.A.MitZAchse)
			{
			    // With a Z axis, 16 is added to the axis byte sent, and this value is also what
			    // SpoolSetzeBremsen receives at the end.
			    Master = Master + 16;
			}
			// The mode is tripled after all offsets. For example, a plain move led by Y gives (1 +
			// 3) * 3 = 12, and a four-axis move led by U gives (3 + 28 + 4) * 3 = 105. SlowOffset
			// is added after tripling, so 128 is not multiplied.
			BetriebsArt = 3 * BetriebsArt;
			switch (AchsNr)
			{
			case 0:
			    // RealLowSpeed2 is the lead speed times the lead axis's AchsFaktor (AchsFaktorU
			    // when U leads).
			    RealLowSpeed2 = VmaxFaktor1 * (DAT.A.AchsFaktorX);
			    break;
			case 1:
			    RealLowSpeed2 = VmaxFaktor1 * (DAT.A.AchsFaktorY);
			    break;
			case 2:
			    RealLowSpeed2 = VmaxFaktor1 * (DAT.A.AchsFaktorZ);
			    break;
			case 3:
			    RealLowSpeed2 = VmaxFaktor1 * (DAT.A.AchsFaktorU);
			    break;
			}
			// The vector speed is the path length divided by lead travel over that speed. Example:
			// Geschw 500, lead 400, RealLowSpeed2 8 gives ZeitFaktor 50 and VektorGeschw 10.
			ZeitFaktor = GeschwMasterSteps / RealLowSpeed2;
			VektorGeschw = Geschw / ZeitFaktor;    /* Vektorgeschwindigkeit */
			DAT.A.RealLowSpeed = VektorGeschw;                    /* Für die Anzeige */
			OnMoveKosy_ValueChanged(8);
			BetriebsArt = BetriebsArt + DAT.A.SlowOffset;
			if(ErrorCode == 0)
			{
			    // Field order: function, mode, axis byte, GeschwRampe, LowStepFreq1, LowStepFreq2,
			    // MasterTimerWert, direction byte, then Komponente1 to Komponente3. Komponente4
			    // follows only when U is involved. The first failed send stops the rest and leaves
			    // its error in ErrorCode.
			    myOutCOM.SpoolByte(SpoolFunktion, ref ErrorCode);    /* Bewegungsdatensatz an Spule */
			    if(ErrorCode == 0)
			    {
			        myOutCOM.SpoolByte(BetriebsArt, ref ErrorCode);
			        if(ErrorCode == 0)
			        {
			            myOutCOM.SpoolByte(Master, ref ErrorCode);     /* Achsauswahl  */
			            if(ErrorCode == 0)
			            {
			                myOutCOM.SpoolLong(GeschwRampe, ref ErrorCode);
			                if(ErrorCode == 0)
			                {
			                    myOutCOM.SpoolInt(LowStepFreq1, ref ErrorCode);
			                    if(ErrorCode == 0)
			                    {
			                        myOutCOM.SpoolInt(LowStepFreq2, ref ErrorCode);
			                        if(ErrorCode == 0)
			                        {
			                            myOutCOM.SpoolLongInt(MasterTimerWert, ref ErrorCode);
			                            if(ErrorCode == 0)
			                            {
			                                myOutCOM.SpoolByte(DriveRichtung, ref ErrorCode);     /* Richtungen  */
			                                if(ErrorCode == 0)
			                                {
			                                    myOutCOM.SpoolLong(Komponente1, ref ErrorCode);
			                                    if(ErrorCode == 0)
			                                    {
			                                        myOutCOM.SpoolLong(Komponente2, ref ErrorCode);
			                                        if(ErrorCode == 0)
			                                        {
			                                            myOutCOM.SpoolLong(Komponente3, ref ErrorCode);
			                                            if(KurvenInterpolation > 0)
			                                            {
			                                                if(ErrorCode == 0)
			                                                {
			                                                    myOutCOM.SpoolLong(Komponente4, ref ErrorCode);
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
			// EmulReceiveKoordinaten runs even after a failed send. The brakes are released
			// (false) only when no stop and no error occurred.
			EmulReceiveKoordinaten();
			if(!DAT.A.StopFlag && ErrorCode == 0)
			{
			    SpoolSetzeBremsen(Master, false, out ErrorCode);
			}
		}
	}
}
