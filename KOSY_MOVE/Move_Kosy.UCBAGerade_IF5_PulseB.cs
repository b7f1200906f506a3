/*
 * Plans and sends one straight-line move of up to six axes to a step controller over the myOutCOM
 * link. The requested positions become target step counts stored in DAT.A, and each count is
 * checked against its axis range. The axis with the most steps becomes the leading axis. A pulse
 * rate comes from either the speed table or fixed limits per axis count, and brake factors cap it
 * for each moving axis. CalcSpeedWerte and the timer helpers then supply the ramp values. A packet
 * with axis bits, direction bits and step counts goes out after the controller answers 22, and
 * HandleStep runs after the answer 6. Range errors come back coded in ErrorCode, and no move
 * packet is sent.
 */
using System;

namespace KOSY_MOVE
{
	public partial class Move_Kosy
	{



/// <summary>
/// MotorSave is an axis bitmask (X 1, Y 2, Z 4, U 8, C 32, A 128). A nonzero MassArt makes the six
/// values offsets from the current position; zero makes them absolute against the reference. A
/// nonzero SpeedFlag selects the speed-table path. ErrorCode returns 0 on success, 18 when U is
/// requested without its control bit, a mapped range code, or whatever the link calls report.
/// </summary>
public void UCBAGerade_IF5_PulseB(int MotorSave,int MassArt,int	 SpeedFlag,double XSave,double YSave,double ZSave,
								  double USave,double CSave,double ASave ,bool ausKreiszerlegung, out int ErrorCode)
//1= RelativMaße,0=AbsolutMaße
//1= Benutzung Verfahrtabelle 0=keine Benutzung
{
 double		Winkel = 0;
 int		Winkel1;
 int		Winkel2;
 int		Winkel3;
 int		Winkel4;
 int		Winkel5;
 double		SumStepDquad;
 double		DiffX,DiffY,DiffZ,DiffU,DiffC,DiffA;
 double		DiffGesamt;
 double		AchsSpeed = 0;
 double		Fahrzeit;
 int		MaxPuls;
 int		MotorPulse;
 int		BetragDiff1,BetragDiff2,BetragDiff3,BetragDiff4,BetragDiff5,BetragDiff6;
 int		SpeedWert;
 int		OffsetZ;
 int		MotorWahl;
 int		MotorAktiv;
 int		BetragDiff_ImMotor;
 int		AchseImMotor;
 int		Motorschalter;
 int		Achsbewegung;
 int		StringGroesse = 0,SpeedAntUebergabe;
 int		SpeedWertCol = 0;
 int		Beschl;
 double		MyFloat = 0;
 float		RealSpeed;
 int		PlusMinus_X;
 int		PlusMinus_Y;
 int		PlusMinus_Z;
 int		PlusMinus_U;
 int		PlusMinus_C;
 int		PlusMinus_A;
 int		SpeedMax;
 int		newSpeedWert;
 double		newRealSpeedWert = 0;
 int		NextStart;

 // ErrorCode must start at 0 because the range checks below OR bits into it instead of assigning
 // it.
 ErrorCode = 0;
 SpeedAntUebergabe = 0;
 // SlowOffset is added to Motorschalter just before sending. Only the cursor timer path below
 // raises it to 128, so it has to start at 0 on every call.
 DAT.A.SlowOffset = 0;
 // control screen value for robot movement response
 OnMoveKosy_ValueChanged(8);

  // MotorWahl keeps the caller's unpruned mask for the depth-correction checks in the transfer
  // step. MotorAktiv loses the bits of axes that turn out to need no steps.
  MotorWahl = MotorSave;
  MotorAktiv = MotorWahl;
  MaxPuls = 0;

  // Requesting bit 8 while bit 1 of ControlProps is clear ends the call with code 18 before any
  // position is changed.
  if((MotorAktiv & 8) != 0)  // U-Achse nur mit Freigabe
  {
   if((DAT.COMD.ControlProps & 1) == 0)
   {
    ErrorCode = 18;
    return;
   }
  }

  OffsetZ = 0;
  PlusMinus_X =0;
  PlusMinus_Y =0;
  PlusMinus_Z =0;
  PlusMinus_U =0;
  PlusMinus_C =0;
  PlusMinus_A =0;

  SpeedWert = SpeedFlag;
  // Without a Z axis, bit 4 is cleared so ZSave is ignored. The mask 0xfb also drops any bit above
  // 128.
  if(!DAT.A.MitZAchse)  // ohne Z-Achse
	MotorAktiv  = MotorAktiv &0xfb;
//**************************************************************************
// Umrechnen in Maschinenkoordinaten (absolut)
//**************************************************************************
  if(MassArt  != 0)  // relative Eingabe eines Maßes
  {
	// Relative mode adds the offset to the actual position. For example, PosIstX 10 and XSave 2.5
	// give PosSollX 12.5. Only axes still set in MotorAktiv get a new target.
	if((MotorAktiv  & 1)==1)   // Achse X aktiv
		DAT.A.PosSollX = DAT.A.PosIstX + XSave;
	if((MotorAktiv  & 2)==2)   // Achse Y aktiv
		DAT.A.PosSollY = DAT.A.PosIstY + YSave;
	if((MotorAktiv  & 4)==4)   // Achse Z aktiv
		DAT.A.PosSollZ = DAT.A.PosIstZ + ZSave;
	if((MotorAktiv & 8)==8)   // Achse U aktiv
		DAT.A.PosSollU = DAT.A.PosIstU + USave;
	if((MotorAktiv & 32)==32)  // Achse C aktiv
		DAT.A.PosSollC = DAT.A.PosIstC + CSave;  
	if((MotorAktiv & 128)==128) // Achse A aktiv
		DAT.A.PosSollA = DAT.A.PosIstA + ASave;
  }	
  else  // 0 = absolute Koordinaten
  {
	// Absolute mode adds the value to the sum of the temporary and the fixed reference. For
	// example, 5 + 100 + 2 gives PosSollX 107.
	if((MotorAktiv  & 1)==1)  // Achse X aktiv 
		DAT.A.PosSollX = DAT.A.TempPosRefX + DAT.A.PosRefX + XSave;
	if((MotorAktiv  & 2)==2)  // Achse Y aktiv 
		DAT.A.PosSollY = DAT.A.TempPosRefY + DAT.A.PosRefY + YSave;
	if((MotorAktiv  & 4)==4)  // Achse Z aktiv 
		DAT.A.PosSollZ = DAT.A.TempPosRefZ + DAT.A.PosRefZ + ZSave;
	if((MotorAktiv & 8)==8)  // Achse U aktiv 
		DAT.A.PosSollU = DAT.A.TempPosRefU + DAT.A.PosRefU + USave;
	if((MotorAktiv & 32)==32)  // Achse C aktiv 
		DAT.A.PosSollC = DAT.A.TempPosRefC + DAT.A.PosRefC + CSave;  
	if((MotorAktiv & 128)==128)  // Achse A aktiv 
		DAT.A.PosSollA = DAT.A.TempPosRefA + DAT.A.PosRefA + ASave;
  }

//**************************************************************************
// Berechnen der Achsabfangungen X,Y,Z,U,C,A und der 
//				Anzahl der Differenzschritte zwischen Ist- und Sollposition
//**************************************************************************

  if((byte)(MotorAktiv  & 1) == 1)  // Achse X aktiv 
  {
    // Target steps are position divided by the axis factor, rounded by adding 0.5 and truncating.
    // For example, 12.5 / 0.01 + 0.5 = 1250.5 becomes 1250. Only 0 up to StepsMaxX + 2 is
    // accepted; any other value sets bit 0x01 of ErrorCode and leaves StepsDiffX unchanged.
    DAT.A.StepsSollX = (int)(DAT.A.PosSollX /DAT.A.AchsFaktorX + 0.5);
    if((0 <= DAT.A.StepsSollX)&&(DAT.A.StepsSollX <=(DAT.A.StepsMaxX+2)))
    {
      DAT.A.StepsDiffX = DAT.A.StepsSollX - DAT.A.StepsIstX;

      // PlusMinus_X becomes 1 for a move toward fewer steps. It later sets the X direction bit in
      // Achsbewegung.
      if(DAT.A.StepsDiffX < 0)
		  PlusMinus_X = 1;
	  else
		  PlusMinus_X = 0;

	  DAT.A.StepsDiffAbsX = Math.Abs(DAT.A.StepsDiffX);

      // An axis already at its target step count is removed from MotorAktiv. It then gets no motor
      // bit in the packet and no brake-factor cap below.
      if(DAT.A.StepsDiffAbsX == 0)
       MotorAktiv = MotorAktiv & 0xfe;
	}
    else ErrorCode|= 0x01;
  }
  else
   DAT.A.StepsDiffAbsX =0;

  // Axes that are not active get a zero absolute difference, so the leading-axis search and the
  // path sums treat them as still. Y repeats the X steps with error bit 0x02.
  if((byte)(MotorAktiv  & 2) == 2)  // Achse Y aktiv 
  {
    DAT.A.StepsSollY = (int)(DAT.A.PosSollY /DAT.A.AchsFaktorY + 0.5);
    if((0 <= DAT.A.StepsSollY)&&(DAT.A.StepsSollY <=(DAT.A.StepsMaxY+2)))
    {
      DAT.A.StepsDiffY = DAT.A.StepsSollY - DAT.A.StepsIstY;
      if(DAT.A.StepsDiffY < 0)
		  PlusMinus_Y = 1;
	  else
		  PlusMinus_Y = 0;

	  DAT.A.StepsDiffAbsY = Math.Abs(DAT.A.StepsDiffY);

      if(DAT.A.StepsDiffAbsY == 0)
       MotorAktiv = MotorAktiv & 0xfd;
	}
    else ErrorCode|= 0x02;
  }
  else
   DAT.A.StepsDiffAbsY =0;

  // Z repeats the same steps with error bit 0x04. Z can only be active here when MitZAchse is set.
  if((byte)(MotorAktiv  & 4) == 4)  // Achse Z aktiv 
  {
    DAT.A.StepsSollZ = (int)(DAT.A.PosSollZ /DAT.A.AchsFaktorZ + 0.5);
    if((0 <= DAT.A.StepsSollZ)&&(DAT.A.StepsSollZ <=(DAT.A.StepsMaxZ+2)))
    {
      DAT.A.StepsDiffZ = DAT.A.StepsSollZ - DAT.A.StepsIstZ;
      if(DAT.A.StepsDiffZ < 0)
		  PlusMinus_Z = 1;
	  else
		  PlusMinus_Z = 0;

	  DAT.A.StepsDiffAbsZ = Math.Abs(DAT.A.StepsDiffZ);

      if(DAT.A.StepsDiffAbsZ == 0)
		  MotorAktiv = MotorAktiv & 0xfb;
	}
    else ErrorCode|= 0x04;
  }
  else
   DAT.A.StepsDiffAbsZ =0;

  if((byte)(MotorAktiv  & 8) == 8)  // Achse U aktiv 
  {
    // U repeats the same steps with error bit 0x08.
    DAT.A.StepsSollU = (int)(DAT.A.PosSollU /DAT.A.AchsFaktorU + 0.5);
    if((0 <= DAT.A.StepsSollU)&&(DAT.A.StepsSollU <=(DAT.A.StepsMaxU+2)))
    {
      DAT.A.StepsDiffU = DAT.A.StepsSollU - DAT.A.StepsIstU;
      if(DAT.A.StepsDiffU < 0)
		  PlusMinus_U = 1;
	  else
		  PlusMinus_U = 0;

	  DAT.A.StepsDiffAbsU = Math.Abs(DAT.A.StepsDiffU);

      if(DAT.A.StepsDiffAbsU == 0)
	  {
	   MotorAktiv = MotorAktiv & 0xf7;
	  }
      else
      {
	   // When U has steps and UAxisAntriebsmotor is 0, a U servo marked off is switched on and
	   // waited for before planning continues. Clearing ServoAusUAchse stops later moves from
	   // repeating this. The call gets ErrorCode by ref, so any value it writes also counts in the
	   // error check below.
	   if(DAT.A.UAxisAntriebsmotor== 0)
	   {
	    if(DAT.A.ServoAusUAchse !=0)
	    {
	     myOutCOM.UServoAnAus (1,ref ErrorCode);
		 DAT.A.ServoAusUAchse = 0;
		 myOutCOM.WarteNachServoAn ();
	    }
	   }
	  }
	}  
    else ErrorCode|= 0x08;
  }
  else
   DAT.A.StepsDiffAbsU =0;


  if((byte)(MotorAktiv  & 32) == 32)  // Achse C aktiv 
  {
    // C rounds with Math.Floor, so negative targets round consistently. For example, -0.7 steps
    // gives floor(-0.2) = -1. The lower bound is -1048575 instead of 0, and a failure sets bit
    // 0x20.
    DAT.A.StepsSollC = (int)Math.Floor(DAT.A.PosSollC /DAT.A.AchsFaktorC + 0.5);
    if((-1048575 <= DAT.A.StepsSollC)&&(DAT.A.StepsSollC <=(DAT.A.StepsMaxC+2)))
    {
      DAT.A.StepsDiffC = DAT.A.StepsSollC - DAT.A.StepsIstC;
      if(DAT.A.StepsDiffC < 0)
		  PlusMinus_C = 1;
	  else
		  PlusMinus_C = 0;

	  DAT.A.StepsDiffAbsC = Math.Abs(DAT.A.StepsDiffC);

      if(DAT.A.StepsDiffAbsC == 0)
		  {
	   MotorAktiv = MotorAktiv & 0xdf;
		  }
      else
      {
	   // The C servo is switched on only when CodeCAchse_ServoCAchse is 0, ServoCAxisActivated is
	   // nonzero and ServoIstAus marks it off. Its flag is cleared just like the U servo flag.
	   if((DAT.A.CodeCAchse_ServoCAchse == 0)&&(DAT.A.ServoCAxisActivated !=0))
	   {
	    if(DAT.A.ServoIstAus !=0)
	    {
	     myOutCOM.SendServoAnAus (1,ref ErrorCode);
		 DAT.A.ServoIstAus = 0;
		 myOutCOM.WarteNachServoAn ();
	    }
	   }
	  }
	}  
    else ErrorCode|= 0x20;
  }
  else
   DAT.A.StepsDiffAbsC =0;

  // The B differences are zeroed on every call. They still take part in the leading-axis
  // comparison, always as zero.
  DAT.A.StepsDiffB = 0;
  DAT.A.StepsDiffAbsB = 0;

  if((byte)(MotorAktiv & 128) == 128)  // Achse A aktiv 
  {
    // A repeats the range check, but its error bit is 0x40, while its motor bit is 128.
    DAT.A.StepsSollA = (int)(DAT.A.PosSollA /DAT.A.AchsFaktorA + 0.5);
    if((0 <= DAT.A.StepsSollA)&&(DAT.A.StepsSollA <=(DAT.A.StepsMaxA+2)))
    {
      DAT.A.StepsDiffA = DAT.A.StepsSollA - DAT.A.StepsIstA;
      if(DAT.A.StepsDiffA < 0)
		  PlusMinus_A = 1;
	  else
		  PlusMinus_A = 0;

	  DAT.A.StepsDiffAbsA = Math.Abs(DAT.A.StepsDiffA);

      if(DAT.A.StepsDiffAbsA == 0)
		{
	   MotorAktiv = MotorAktiv & 0x7f;
		}
	}
    else ErrorCode|= 0x40;
  }
  else
	DAT.A.StepsDiffAbsA =0;
//********************************************************
//     Grenzen abfragen und dementsprechende Fehlermeldung zurückgeben
//*******************************************************
 if(ErrorCode != 0)  // Fehler aufgetreten!
 {
  // Codes 1 to 7 (only X, Y or Z out of range) stay as they are. Codes 0x08 to 0x1f get 124 added:
  // X and U together, 0x09, become 133. Codes above 0x1f get 171 added: C alone, 0x20, becomes
  // 203, and A alone, 0x40, becomes 235. The method then ends without a move.
  if((ErrorCode >= 0x08)&&(ErrorCode <= 0x1f))
  {
   ErrorCode =ErrorCode + 124;   // 124 ist Ofset zu jedem möglichem Fehler im unteren Grenztakter
  } 
  else
  {
   if(ErrorCode > 0x1f)
   {
    ErrorCode= ErrorCode + 171;   // Der Rest der Grenzen ab C-Achse aufwärts
   }
  }

//***************************************************************
// überprüfe, ob ein Stepausgang  aktiv ist
//***************************************************************
 }
 else
 {
  // A mask of zero means every requested axis is already at its target. Nothing is sent, and
  // ErrorCode stays 0.
  if(MotorAktiv == 0)
  {
	 // Komando braucht an Col nicht gesendet zu werden
   return ;
  }

  // Bit 64 is set on every mask that goes on from here to GetNumAxis and into the packet.
  MotorAktiv |= 64;

  // The step counts are copied to doubles so the ratio arithmetic below runs in floating point.
  DiffX = DAT.A.StepsDiffAbsX;
  DiffY = DAT.A.StepsDiffAbsY;
  DiffZ = DAT.A.StepsDiffAbsZ;
  DiffU = DAT.A.StepsDiffAbsU;
  DiffC = DAT.A.StepsDiffAbsC;
  DiffA = DAT.A.StepsDiffAbsA;

// Berechnung der Fahrgeschwindigkeit        ****************************************************
// ********************************************************************************************

  SumStepDquad = Math.Pow(DAT.A.AchsFaktorX * DAT.A.StepsDiffAbsX, 2d);
  // SumStepDquad becomes the path length in position units: each step count is multiplied by its
  // axis factor, squared, summed, and the root is taken. For example, 300 X steps and 400 Y steps
  // at factor 0.01 give sqrt(9 + 16) = 5.
  SumStepDquad += Math.Pow(DAT.A.AchsFaktorY * DAT.A.StepsDiffAbsY, 2d);
  SumStepDquad += Math.Pow(DAT.A.AchsFaktorZ * DAT.A.StepsDiffAbsZ, 2d);
  SumStepDquad += Math.Pow(DAT.A.AchsFaktorU * DAT.A.StepsDiffAbsU, 2d);
  SumStepDquad += Math.Pow(DAT.A.AchsFaktorC * DAT.A.StepsDiffAbsC, 2d);
  SumStepDquad += Math.Pow(DAT.A.AchsFaktorA * DAT.A.StepsDiffAbsA, 2d);

  SumStepDquad = Math.Sqrt(SumStepDquad);

  // MaxPuls is fixed at 10 here. It selects the transfer command byte and how many of BetragDiff3
  // to BetragDiff6 are sent.
  MaxPuls = 10;	//Maximaler Puls

   // The first axis in the order X, Y, Z, U, C, B whose count is at least every other count leads,
   // so ties go to the earlier axis. A leads only when its count is strictly the largest.
   // AchseImMotor codes are X 0, Y 1, Z 2, U 3, C 4, A 5 and B 6. BetragDiff_ImMotor gets the
   // leader's steps, and BetragDiff1 to BetragDiff6 get the others in that order.
   if((DAT.A.StepsDiffAbsX >= DAT.A.StepsDiffAbsY)&&
	  (DAT.A.StepsDiffAbsX >= DAT.A.StepsDiffAbsZ)&&
	  (DAT.A.StepsDiffAbsX >= DAT.A.StepsDiffAbsU)&&
	  (DAT.A.StepsDiffAbsX >= DAT.A.StepsDiffAbsC)&&
	  (DAT.A.StepsDiffAbsX >= DAT.A.StepsDiffAbsB)&&
	  (DAT.A.StepsDiffAbsX >= DAT.A.StepsDiffAbsA))
   {
	      AchseImMotor = 0 ;
	      BetragDiff_ImMotor = DAT.A.StepsDiffAbsX;
	      BetragDiff1= DAT.A.StepsDiffAbsY;
	      BetragDiff2= DAT.A.StepsDiffAbsZ;
	      BetragDiff3= DAT.A.StepsDiffAbsU;
	      BetragDiff4= DAT.A.StepsDiffAbsC;
	      BetragDiff5= DAT.A.StepsDiffAbsB;
		  BetragDiff6= DAT.A.StepsDiffAbsA;
   }
   else
   {
	 if((DAT.A.StepsDiffAbsY >= DAT.A.StepsDiffAbsX)&&
	    (DAT.A.StepsDiffAbsY >= DAT.A.StepsDiffAbsZ)&&
	    (DAT.A.StepsDiffAbsY >= DAT.A.StepsDiffAbsU)&&
		(DAT.A.StepsDiffAbsY >= DAT.A.StepsDiffAbsC)&&
	    (DAT.A.StepsDiffAbsY >= DAT.A.StepsDiffAbsB)&&
	    (DAT.A.StepsDiffAbsY >= DAT.A.StepsDiffAbsA))
	 {
		AchseImMotor = 1 ;
		BetragDiff_ImMotor = DAT.A.StepsDiffAbsY;
		BetragDiff1= DAT.A.StepsDiffAbsX;
	    BetragDiff2= DAT.A.StepsDiffAbsZ;
	    BetragDiff3= DAT.A.StepsDiffAbsU;
	    BetragDiff4= DAT.A.StepsDiffAbsC;
	    BetragDiff5= DAT.A.StepsDiffAbsB;
		BetragDiff6= DAT.A.StepsDiffAbsA;
	   }
	   else
	   {
		if((DAT.A.StepsDiffAbsZ >= DAT.A.StepsDiffAbsX)&&
		   (DAT.A.StepsDiffAbsZ >= DAT.A.StepsDiffAbsY)&&
		   (DAT.A.StepsDiffAbsZ >= DAT.A.StepsDiffAbsU)&&
		   (DAT.A.StepsDiffAbsZ >= DAT.A.StepsDiffAbsC)&&
		   (DAT.A.StepsDiffAbsZ >= DAT.A.StepsDiffAbsB)&&
		   (DAT.A.StepsDiffAbsZ >= DAT.A.StepsDiffAbsA))
		{
		    AchseImMotor = 2;
		    BetragDiff_ImMotor = DAT.A.StepsDiffAbsZ;
			BetragDiff1= DAT.A.StepsDiffAbsX;
	        BetragDiff2= DAT.A.StepsDiffAbsY;
	        BetragDiff3= DAT.A.StepsDiffAbsU;
	        BetragDiff4= DAT.A.StepsDiffAbsC;
	        BetragDiff5= DAT.A.StepsDiffAbsB;
		    BetragDiff6= DAT.A.StepsDiffAbsA;
		}
		else
		{
		 if((DAT.A.StepsDiffAbsU >= DAT.A.StepsDiffAbsX)&&
		    (DAT.A.StepsDiffAbsU >= DAT.A.StepsDiffAbsY)&&
		    (DAT.A.StepsDiffAbsU >= DAT.A.StepsDiffAbsZ)&&
		    (DAT.A.StepsDiffAbsU >= DAT.A.StepsDiffAbsC)&&
		    (DAT.A.StepsDiffAbsU >= DAT.A.StepsDiffAbsB)&&
		    (DAT.A.StepsDiffAbsU >= DAT.A.StepsDiffAbsA))
		 {
	       AchseImMotor = 3;
	       BetragDiff_ImMotor = DAT.A.StepsDiffAbsU;
		   BetragDiff1= DAT.A.StepsDiffAbsX;
	       BetragDiff2= DAT.A.StepsDiffAbsY;
	       BetragDiff3= DAT.A.StepsDiffAbsZ;
	       BetragDiff4= DAT.A.StepsDiffAbsC;
	       BetragDiff5= DAT.A.StepsDiffAbsB;
	       BetragDiff6= DAT.A.StepsDiffAbsA;
		 }
		 else
		 {
 		  if ((DAT.A.StepsDiffAbsC >= DAT.A.StepsDiffAbsX)&&
			  (DAT.A.StepsDiffAbsC >= DAT.A.StepsDiffAbsY)&&
			  (DAT.A.StepsDiffAbsC >= DAT.A.StepsDiffAbsZ)&&
			  (DAT.A.StepsDiffAbsC >= DAT.A.StepsDiffAbsU)&&
			  (DAT.A.StepsDiffAbsC >= DAT.A.StepsDiffAbsB)&&
			  (DAT.A.StepsDiffAbsC >= DAT.A.StepsDiffAbsA))
		   {
	 	    AchseImMotor = 4;
	 	    BetragDiff_ImMotor = DAT.A.StepsDiffAbsC;
			BetragDiff1= DAT.A.StepsDiffAbsX;
	 	    BetragDiff2= DAT.A.StepsDiffAbsY;
	 	    BetragDiff3= DAT.A.StepsDiffAbsZ;
	 	    BetragDiff4= DAT.A.StepsDiffAbsU;
	 	    BetragDiff5= DAT.A.StepsDiffAbsB;
	 	    BetragDiff6= DAT.A.StepsDiffAbsA;
		   }
		   else
		   {
		     if ((DAT.A.StepsDiffAbsB >= DAT.A.StepsDiffAbsX)&&
			    (DAT.A.StepsDiffAbsB >= DAT.A.StepsDiffAbsY)&&
				(DAT.A.StepsDiffAbsB >= DAT.A.StepsDiffAbsZ)&&
				(DAT.A.StepsDiffAbsB >= DAT.A.StepsDiffAbsU)&&
				(DAT.A.StepsDiffAbsB >= DAT.A.StepsDiffAbsC)&&
				(DAT.A.StepsDiffAbsB >= DAT.A.StepsDiffAbsA))
			     {
	 	          AchseImMotor = 6;
	 	          BetragDiff_ImMotor = DAT.A.StepsDiffAbsB;
			      BetragDiff1= DAT.A.StepsDiffAbsX;
	 	          BetragDiff2= DAT.A.StepsDiffAbsY;
	 	          BetragDiff3= DAT.A.StepsDiffAbsZ;
	 	          BetragDiff4= DAT.A.StepsDiffAbsU;
	 	          BetragDiff5= DAT.A.StepsDiffAbsC;
	 	          BetragDiff6= DAT.A.StepsDiffAbsA;
		       }
			 else
			 {
	 	      AchseImMotor = 5;
	 	      BetragDiff_ImMotor = DAT.A.StepsDiffAbsA;
			  BetragDiff1= DAT.A.StepsDiffAbsX;
	 	      BetragDiff2= DAT.A.StepsDiffAbsY;
	 	      BetragDiff3= DAT.A.StepsDiffAbsZ;
	 	      BetragDiff4= DAT.A.StepsDiffAbsU;
	 	      BetragDiff5= DAT.A.StepsDiffAbsC;
	 	      BetragDiff6= DAT.A.StepsDiffAbsB;
			 }
		   }
		  }
		 }
	    }
       }

    // Motorschalter starts at 28 plus the leader code. The transfer branch adds 3, 4 or 5, and the
    // sum is tripled later; X leading with +5 gives (28 + 5) * 3 = 99.
    Motorschalter = AchseImMotor+28;

     // BetragDiff5 is replaced by the path length divided by PulsAbstandB, truncated; for example,
     // 5 / 2 gives 2. A result of 0 becomes 1 when ausKreiszerlegung is set or when the path falls
     // short of PulsAbstandB by less than three X factors. For example, 2.0 - 1.99 = 0.01, which
     // is below 0.03.
     BetragDiff5= (int) (SumStepDquad/ DAT.A.PulsAbstandB);
	if(BetragDiff5 == 0)
	{
		if(DAT.A.PulsAbstandB - SumStepDquad < 3*  DAT.A.AchsFaktorX || ausKreiszerlegung)
		BetragDiff5 = 1;
	}

    // Achsbewegung collects the bits of axes moving toward fewer steps: X 1, Y 2, Z 4, U 8, C 16
    // and A 64. For example, X and Z both decreasing give 5.
    Achsbewegung = 0;

     if(PlusMinus_X != 0)
        Achsbewegung++;

     if(PlusMinus_Y != 0)
        Achsbewegung+=2;

     if(PlusMinus_Z != 0)
        Achsbewegung+=4;

     if(PlusMinus_U != 0)
        Achsbewegung+=8;

     if(PlusMinus_C != 0)
        Achsbewegung+=16;

     if(PlusMinus_A != 0)
        Achsbewegung+=64;

	// Winkel takes the leader's step count as a double. It is the reference for the brake
	// percentages and for Fahrzeit at the end.
	switch (AchseImMotor)
	{
	 case 0:
			 Winkel = DiffX;
			 break;
	 case 1:
			 Winkel = DiffY;
			 break;
	 case 2:
			 Winkel = DiffZ;
			 break;
	 case 3:
			 Winkel = DiffU;
			 break;
	 case 4:
			 Winkel = DiffC;
			 break;
	 case 5:
			 Winkel = DiffA;
			 break;
	}

    //Winkelberechnung
    Winkel1 = DrehWinkGrad(BetragDiff_ImMotor,BetragDiff1);
    // Each DrehWinkGrad call pairs the leader's count with one of the other counts. For Winkel5
    // that other count is the path-based value from above.
    Winkel2 = DrehWinkGrad(BetragDiff_ImMotor,BetragDiff2);
    Winkel3 = DrehWinkGrad(BetragDiff_ImMotor,BetragDiff3);
    Winkel4 = DrehWinkGrad(BetragDiff_ImMotor,BetragDiff4);
    Winkel5 = DrehWinkGrad(BetragDiff_ImMotor,BetragDiff5);
    // DiffGesamt is the path length in steps. X, Y and Z always count, A counts when AAxisMode is
    // 0 or A leads, and U or C count only when that axis leads. For example, 300 X and 400 Y steps
    // give 500.
    DiffGesamt = DiffX *DiffX + DiffY *DiffY + DiffZ *DiffZ;
    if(DAT.A.AAxisMode == 0 || AchseImMotor == 5)
	    DiffGesamt = DiffGesamt + DiffA *DiffA;
	if(AchseImMotor == 3)
	    DiffGesamt = DiffGesamt + DiffU *DiffU;
	else if(AchseImMotor == 4)
	    DiffGesamt = DiffGesamt + DiffC *DiffC;
	
	DiffGesamt = Math.Sqrt(DiffGesamt);


//**************************************************************************
// Schaue nach, ob Fahrtabelle benutzt wird ! 
//**************************************************************************

	if(SpeedWert != 0)
    {      // Fahrtabelle benutzt !!
       // LowSpeed supplies an integer rate of at least 1 and a float rate of at least 0.01. Both
       // are capped by the VG01 limit for the count GetNumAxis returns on the mask without bit
       // 0x10; counts other than 1 to 3 use the four-axis limit.
       MotorPulse = (int)Math.Max(1,DAT.A.LowSpeed);
	   MyFloat    = (float)Math.Max(0.01,DAT.A.LowSpeed);

       switch(GetNumAxis(MotorAktiv & 0xef))
       {
	    case 1: MotorPulse=Math.Min(MotorPulse, DAT.A.VG01Max1Achs);
			    MyFloat = Math.Min(MyFloat, DAT.A.VG01Max1Achs);
				break;
	    case 2: MotorPulse=Math.Min(MotorPulse, DAT.A.VG01Max2Achs);
			    MyFloat = Math.Min(MyFloat, DAT.A.VG01Max2Achs);
				break;
	    case 3: MotorPulse=Math.Min(MotorPulse, DAT.A.VG01Max3Achs);
			    MyFloat = Math.Min(MyFloat, DAT.A.VG01Max3Achs);
				break;
        default: MotorPulse=Math.Min(MotorPulse, DAT.A.VG01Max4Achs);
			     MyFloat = Math.Min(MyFloat, DAT.A.VG01Max4Achs);
			     break;
       }	  	 
       // BremsFaktor acts as a percentage, and the rate is then scaled by the leader's share of
       // the step path. For example, 1000 at 80 gives 800, and 800 * 400 / 500 gives 640. Integer
       // division truncates MotorPulse, while MyFloat keeps fractions.
       MotorPulse = Math.Max(1, (MotorPulse * DAT.A.BremsFaktor) /100);
       MotorPulse = (int)Math.Max(1,(Winkel*MotorPulse)/DiffGesamt);
       MyFloat = (float)Math.Max(0.01,(MyFloat*DAT.A.BremsFaktor)/100);
       MyFloat = (float)Math.Max(0.01,(Winkel*MyFloat)/DiffGesamt);

       newSpeedWert = MotorPulse;
	   newRealSpeedWert = MyFloat;

       // For each active axis, Beschl is its step count as a percentage of the leader's; 200 Z
       // steps against 400 gives 50. Above the axis brake factor, the rate is limited to
       // MotorPulse * factor / Beschl, so 640 * 40 / 50 = 512. Each cap starts from the same
       // MotorPulse and only the smallest survives, so the order of the checks does not matter.
       if((MotorAktiv & 0x04) != 0)
	   {
	    Beschl= (int)Math.Max(1,(DiffZ*100)/Winkel);
	    if(Beschl  >  DAT.A.BremsZFaktor)
	    { 
		   newSpeedWert=Math.Min(newSpeedWert, Math.Max(1,(MotorPulse*DAT.A.BremsZFaktor)/Beschl));
		   newRealSpeedWert = (float)Math.Min(newRealSpeedWert, Math.Max(0.01,(MyFloat*DAT.A.BremsZFaktor)/Beschl));
	    }
	   }
       if((MotorAktiv & 0x08) != 0)
	   {
	    Beschl= (int)Math.Max(1,(DiffU*100)/Winkel);
	    if(Beschl  >  DAT.A.BremsUFaktor)
	    { 
		   newSpeedWert=Math.Min(newSpeedWert, Math.Max(1,(MotorPulse*DAT.A.BremsUFaktor)/Beschl));
		   newRealSpeedWert = (float)Math.Min(newRealSpeedWert, Math.Max(0.01,(MyFloat*DAT.A.BremsUFaktor)/Beschl));
	    }
	   }

       if((MotorAktiv & 0x01) != 0)
	   {
	    Beschl= (int)Math.Max(1,(DiffX*100)/Winkel);
	    if(Beschl >  DAT.A.BremsXFaktor)
	    { 
		   newSpeedWert = Math.Min(newSpeedWert,Math.Max(1,(MotorPulse*DAT.A.BremsXFaktor)/Beschl));
		   newRealSpeedWert = (float)Math.Min(newRealSpeedWert, Math.Max(0.01,(MyFloat*DAT.A.BremsXFaktor)/Beschl));
	    }
	   }
       if((MotorAktiv & 0x02) != 0)
	   {
	    Beschl= (int)Math.Max(1,(DiffY*100)/Winkel);
	    if(Beschl  >  DAT.A.BremsYFaktor)
	    { 
		   newSpeedWert=Math.Min(newSpeedWert, Math.Max(1,(MotorPulse*DAT.A.BremsYFaktor)/Beschl));
		   newRealSpeedWert = (float)Math.Min(newRealSpeedWert, Math.Max(0.01,(MyFloat*DAT.A.BremsYFaktor)/Beschl));
	    }
	   }
       if((MotorAktiv & 0x80) != 0)
	   {
	    Beschl= (int)Math.Max(1,(DiffA*100)/Winkel);
	    if(Beschl  >  DAT.A.BremsAFaktor)
	    { 
		   newSpeedWert=Math.Min(newSpeedWert, Math.Max(1,(MotorPulse*DAT.A.BremsAFaktor)/Beschl));
		   newRealSpeedWert = (float)Math.Min(newRealSpeedWert, Math.Max(0.01,(MyFloat*DAT.A.BremsAFaktor)/Beschl));
	    }
	   }
       if((MotorAktiv & 0x20) != 0)
	   {
	    Beschl= (int)Math.Max(1,(DiffC*100)/Winkel);
	    if(Beschl  >  DAT.A.BremsCFaktor)
	    { 
		   newSpeedWert=Math.Min(newSpeedWert, Math.Max(1,(MotorPulse*DAT.A.BremsCFaktor)/Beschl));
		   newRealSpeedWert = (float)Math.Min(newRealSpeedWert, Math.Max(0.01,(MyFloat*DAT.A.BremsCFaktor)/Beschl));
	    }
	   }

       // From here the capped rates are used as the working rates.
       MotorPulse = newSpeedWert;
	   MyFloat = newRealSpeedWert;
       // The rate is converted for the leading axis. X, Y and Z are divided by their _100 factors
       // and U is multiplied by StepFaktor. C stays as it is, and A is divided by AchsFaktorB_100
       // only when AAxisMode is 0. Each result stays at least 1 or 0.01.
       switch (AchseImMotor)
       {
		 case 0: MotorPulse = (int)Math.Max(1,MotorPulse/ DAT.A.AchsFaktorX_100 );
				 MyFloat = (float)Math.Max(0.01,MyFloat/ DAT.A.AchsFaktorX_100 );
				 break;

		 case 1: MotorPulse = (int)Math.Max(1,MotorPulse/ DAT.A.AchsFaktorY_100);
				 MyFloat = (float)Math.Max(0.01,MyFloat/ DAT.A.AchsFaktorY_100);
				 break;

		 case 2: MotorPulse = (int)Math.Max(1,MotorPulse/ DAT.A.AchsFaktorZ_100);
				 MyFloat = (float)Math.Max(0.01,MyFloat/ DAT.A.AchsFaktorZ_100);
				 break;

		 case 3: MotorPulse = Math.Max(1,MotorPulse * DAT.A.StepFaktor);
				 MyFloat = (float)Math.Max(0.01,MyFloat * DAT.A.StepFaktor);
				 break;

		 case 4: 
				 break;
	   case 5:
		       if(DAT.A.AAxisMode == 0)    // ausgewählter Waagrechtmodus  A-Achse  Stepper
			   {
				MotorPulse = (int)Math.Max(1,(MotorPulse/ DAT.A.AchsFaktorB_100));
				MyFloat = (float)Math.Max(0.01,MyFloat/ DAT.A.AchsFaktorB_100);
			   }
			   break;
	   }

     MotorPulse = (int)Math.Min(MotorPulse,DAT.A.MaxFreq/10);   // JOG nicht zu schnell
     MyFloat = Math.Min(MyFloat,DAT.A.MaxFreq/10);

     // Rates at or below KosyRampeStart * StepFaktor take the start/stop path. With bit 0x40 of
     // ControlProps set, the float rate gives NextStart directly, and SlowOffset 128 is added to
     // Motorschalter later. Otherwise CalcSpeedWerte gets equal start and target values (rate *
     // 10), and NextStart then passes through CalcTimerwert with the integer rate.
     if (MotorPulse <= (DAT.A.KosyRampeStart*DAT.A.StepFaktor))
     {
      if((DAT.COMD.ControlProps & 0x40) == 0x40)
	    {
          CalcStartStopMasterTimerwertCursorSng(MyFloat, out NextStart);
          DAT.A.SlowOffset = 128;
	    }
	    else
	    {
         SpeedMax  = MotorPulse * 10;
         newSpeedWert = MotorPulse * 10;

         CalcSpeedWerte(ref SpeedMax,ref newSpeedWert,BetragDiff_ImMotor,out SpeedAntUebergabe,out StringGroesse,
										 out SpeedWertCol,out NextStart);
	     myOutCOM.CalcTimerwert(MotorPulse,ref NextStart);
		}
     }
     else
     {
      // Faster rates give CalcSpeedWerte the ramp start * 10 as SpeedMax, the rate * 10 as target,
      // and the leader's step count. MotorPulse is read back from the target by ref, divided by
      // 10; for example, 1230 gives 123. If that is at or below the ramp start, NextStart passes
      // through CalcTimerwert as in the slow case.
      SpeedMax = (DAT.A.KosyRampeStart*DAT.A.StepFaktor)*10;
      newSpeedWert = MotorPulse * 10;

      CalcSpeedWerte(ref SpeedMax,ref newSpeedWert,BetragDiff_ImMotor,out SpeedAntUebergabe,out StringGroesse,
										 out SpeedWertCol,out NextStart);
      MotorPulse = newSpeedWert/10;
      if(MotorPulse <= (DAT.A.KosyRampeStart*DAT.A.StepFaktor))
      {
	    myOutCOM.CalcTimerwert(MotorPulse,ref NextStart);
      }
    } 

//******************************************************************** 
// Jetzt die Übertragung an COL
//********************************************************************

    if(MaxPuls == 0)
    {
     // These checks apply only when MaxPuls is 0. If depth correction and a Z axis exist and the
     // caller's mask did not request Z, Motorschalter gets 42 more and bit 4 is added to
     // MotorAktiv.
     if(DAT.A.DepthCorrOk && DAT.A.MitZAchse && (MotorWahl & 7) < 4)
     {
      Motorschalter+=42;
      MotorAktiv+=4;
     }
     else if(DAT.A.DepthCorrOk && DAT.A.MitZAchse && (MotorWahl & 7) == 4 && PlusMinus_Z == 0 &&
             DAT.A.PosIstZ + OffsetZ > DAT.A.TempPosRefZ + DAT.A.PosRefZ)
     {
      // When only Z was requested, Z is not decreasing and Z stands above the absolute reference,
      // a short command replaces the main packet. The rate is held at the ramp start, and
      // SendBef(68, 22, ...) is followed by the rate byte and 0, 2, 2. After reply 6, HandleStep
      // runs and the method returns.
      MotorPulse = Math.Min(MotorPulse, DAT.A.KosyRampeStart*DAT.A.StepFaktor);
      myOutCOM.SendBef(68,22,out ErrorCode,1000);
      if(ErrorCode == 0)
      {
       myOutCOM.SendByte(MotorPulse);
       myOutCOM.SendByte(0);
       myOutCOM.SendByte(2);
       myOutCOM.SendByte(2);
       myOutCOM.WaitCode(6,out ErrorCode);
       if(ErrorCode == 0)
        myOutCOM.HandleStep(ref ErrorCode);
      }
      return;
     }
     else
     {
      // In every other case with MaxPuls 0, Motorschalter gets 3 more and byte 33 is sent.
      Motorschalter+=3;
     }
     myOutCOM.SendByte(33);
    }
    else
    {
      // MaxPuls 1 to 4 adds 4 and sends 65, 5 to 9 adds 5 and sends 67, and 10 or more adds 5 and
      // sends 35. With MaxPuls set to 10 above, the last case is taken.
      if((MaxPuls > 0) && (MaxPuls <5))
	  {
	   Motorschalter+=4;
       myOutCOM.SendByte(65);
	  }
      else
      { 
       if((MaxPuls >= 5) && (MaxPuls <10))
	   {
	   Motorschalter+=5;
       myOutCOM.SendByte(67);
	   }
	   else
	   {
	   Motorschalter+=5;
 	   myOutCOM.SendByte(35);
	   }
      }
    }
    }
    else
    {      // keine Fahrtabelle
       // Without the speed table, the rate comes from the VG00 limit for the axis count, at least
       // 1. It is scaled by BremsFaktor as a percentage with integer division; for example, 150 *
       // 80 / 100 gives 120. The leader's path share is not applied here.
       switch(GetNumAxis(MotorAktiv & 0xef))
       {
	    case 1: MotorPulse=Math.Max(1, DAT.A.VG00Max1Achs);
				break;
	    case 2: MotorPulse=Math.Max(1, DAT.A.VG00Max2Achs);
				break;
	    case 3: MotorPulse=Math.Max(1, DAT.A.VG00Max3Achs);
				break;
        default: MotorPulse=Math.Max(1, DAT.A.VG00Max4Achs);
			     break;
       }
       MotorPulse = (MotorPulse * DAT.A.BremsFaktor) /100;

       newSpeedWert = MotorPulse;

       // These are the same per-axis brake caps as in the table branch, on the integer rate only.
       if((MotorAktiv & 0x04) != 0)
	   {
	    Beschl= (int)Math.Max(1,(DiffZ*100)/Winkel);
	    if(Beschl  >  DAT.A.BremsZFaktor)
		   newSpeedWert=Math.Min(newSpeedWert, Math.Max(1,(MotorPulse*DAT.A.BremsZFaktor)/Beschl));
	   }
       if((MotorAktiv & 0x08) != 0)
	   {
	    Beschl= (int)Math.Max(1,(DiffU*100)/Winkel);
	    if(Beschl  >  DAT.A.BremsUFaktor)
		   newSpeedWert=Math.Min(newSpeedWert, Math.Max(1,(MotorPulse*DAT.A.BremsUFaktor)/Beschl));
	   }
       if((MotorAktiv & 0x01) != 0)
	   {
	    Beschl= (int)Math.Max(1,(DiffX*100)/Winkel);
	    if(Beschl >  DAT.A.BremsXFaktor)
		   newSpeedWert = Math.Min(newSpeedWert,Math.Max(1,(MotorPulse*DAT.A.BremsXFaktor)/Beschl));
	   }
       if((MotorAktiv & 0x02) != 0)
	   {
	    Beschl= (int)Math.Max(1,(DiffY*100)/Winkel);
	    if(Beschl  >  DAT.A.BremsYFaktor)
		   newSpeedWert=Math.Min(newSpeedWert, Math.Max(1,(MotorPulse*DAT.A.BremsYFaktor)/Beschl));
	   }
       if((MotorAktiv & 0x80) != 0)
	   {
	    Beschl= (int)Math.Max(1,(DiffA*100)/Winkel);
	    if(Beschl  >  DAT.A.BremsAFaktor)
		   newSpeedWert=Math.Min(newSpeedWert, Math.Max(1,(MotorPulse*DAT.A.BremsAFaktor)/Beschl));
	   }
       if((MotorAktiv & 0x20) != 0)
	   {
	    Beschl= (int)Math.Max(1,(DiffC*100)/Winkel);
	    if(Beschl  >  DAT.A.BremsCFaktor)
		   newSpeedWert=Math.Min(newSpeedWert, Math.Max(1,(MotorPulse*DAT.A.BremsCFaktor)/Beschl));
	   }

       MotorPulse = newSpeedWert;
       // The leader conversion matches the table branch, except that A is divided by
       // AchsFaktorA_100 when AAxisMode is 0.
       switch (AchseImMotor)
       {
		 case 0: MotorPulse = (int)Math.Max(1,MotorPulse/ DAT.A.AchsFaktorX_100 );
				 break;

		 case 1: MotorPulse = (int)Math.Max(1,MotorPulse/ DAT.A.AchsFaktorY_100);
				 break;

		 case 2: MotorPulse = (int)Math.Max(1,MotorPulse/ DAT.A.AchsFaktorZ_100);
				 break;

		 case 3: MotorPulse = Math.Max(1,MotorPulse * DAT.A.StepFaktor);
				 break;

		 case 4: 
				 break;
	   case 5:
		       if(DAT.A.AAxisMode == 0)
				MotorPulse = (int)Math.Max(1,MotorPulse/ DAT.A.AchsFaktorA_100);
			   break;
	   }

     MotorPulse = (int)Math.Min(MotorPulse,DAT.A.MaxFreq/10);   // JOG nicht zu schnell

     // The ramp split matches the table branch, but without the cursor timer option controlled by
     // bit 0x40.
     if (MotorPulse <= (DAT.A.KosyRampeStart*DAT.A.StepFaktor))
     {
      SpeedMax  = MotorPulse * 10;
      newSpeedWert = MotorPulse * 10;

      CalcSpeedWerte(ref SpeedMax,ref newSpeedWert,BetragDiff_ImMotor,out SpeedAntUebergabe,out StringGroesse,
										 out SpeedWertCol,out NextStart);
	  myOutCOM.CalcTimerwert(MotorPulse,ref NextStart);
     }
     else
     {
      SpeedMax = (DAT.A.KosyRampeStart*DAT.A.StepFaktor)*10;
      newSpeedWert = MotorPulse * 10;

      CalcSpeedWerte(ref SpeedMax,ref newSpeedWert,BetragDiff_ImMotor,out SpeedAntUebergabe,out StringGroesse,
										 out SpeedWertCol,out NextStart);
      MotorPulse = newSpeedWert/10;
      if(MotorPulse <= (DAT.A.KosyRampeStart*DAT.A.StepFaktor))
      {
	    myOutCOM.CalcTimerwert(MotorPulse,ref NextStart);
      }
    } 

//******************************************************************** 
// Jetzt die Übertragung an COL
//********************************************************************

     if(MaxPuls == 0) 
	 {
	   // The transfer byte is chosen as in the table branch, but without the depth-correction
	   // checks.
	   Motorschalter+=3;
   	   myOutCOM.SendByte(33);
	 }
     else
     {    
      if((MaxPuls > 0) && (MaxPuls <5))
	  {
	   Motorschalter+=4;
       myOutCOM.SendByte(65);
	  }
      else
      { 
       if((MaxPuls >= 5) && (MaxPuls <10))
	   {
	   Motorschalter+=5;
       myOutCOM.SendByte(67);
	   }
	   else
	   {
	   Motorschalter+=5;
 	   myOutCOM.SendByte(35);
	   }
      }
     }
    }


	// Bit 0x10 is added only after the GetNumAxis calls, so it never affects the axis-count limit.
	// It is set whenever a Z axis exists, whether or not Z moves.
	if(DAT.A.MitZAchse)
		MotorAktiv = MotorAktiv |0x10;

    // Tripling turns, for example, 33 into 99. SlowOffset is added only after this, so it is not
    // tripled.
    Motorschalter *= 3;

  // AchsSpeed is the final rate times the leader's axis factor. For C the product is also divided
  // by 100.
  switch (AchseImMotor)
  {
  case 0:
    {
     AchsSpeed  = MotorPulse * DAT.A.AchsFaktorX;
     break;   
    }
  case 1:
    {
     AchsSpeed  = MotorPulse * DAT.A.AchsFaktorY;
     break;
    }
  case 2:
    {
     AchsSpeed  = MotorPulse * DAT.A.AchsFaktorZ;
     break;
    }
  case 3:
    {
     AchsSpeed  = MotorPulse * DAT.A.AchsFaktorU;
     break;
    }
  case 4:
    {
     AchsSpeed  = MotorPulse * DAT.A.AchsFaktorC/100.0;
     break;
    }
  case 5:
    {
     AchsSpeed  = MotorPulse * DAT.A.AchsFaktorA;
     break;
    }
  }

   // Fahrzeit is the leader's step count over AchsSpeed, and RealSpeed scales that to the whole
   // step path plus 0.5. For example, rate 100 at factor 0.01 gives 1, 400 steps give Fahrzeit
   // 400, and 500 / 400 + 0.5 = 1.75.
   Fahrzeit = Winkel/AchsSpeed;
  
   RealSpeed =  (float) (DiffGesamt/ Fahrzeit + 0.5);

   // control screen value for robot movement response
   DAT.A.RealLowSpeed = RealSpeed;
   // The event fires a second time, after RealLowSpeed holds the speed of this move.
   OnMoveKosy_ValueChanged(8);

   // The controller must answer 22 before the packet is sent. Any nonzero result skips the packet
   // and is returned.
   myOutCOM.WaitCode (22,out ErrorCode);

   // For example, 99 + 128 = 227 when the cursor timer path set SlowOffset.
   Motorschalter +=DAT.A.SlowOffset;

   if(ErrorCode ==  0)
   {
    // The field order and widths here make up the packet: switch byte, motor mask, ramp values,
    // NextStart, direction bits, then step counts with the leader first. MaxPuls decides how many
    // of BetragDiff3 to BetragDiff6 follow, and with 10 all of them are sent.
    myOutCOM.SendByte(Motorschalter);                  // 28+Achsnummer, Rampenbit in Motorschalter
    myOutCOM.SendByte(MotorAktiv);
    myOutCOM.SendLong(SpeedAntUebergabe,ref ErrorCode);
    myOutCOM.SendInt(StringGroesse,ref ErrorCode);
    myOutCOM.SendInt(SpeedWertCol,ref ErrorCode);
    myOutCOM.SendLongInt(NextStart,ref ErrorCode);
    myOutCOM.SendByte(Achsbewegung);                   // Richtungsbits der Achsen
    myOutCOM.SendLong(BetragDiff_ImMotor,ref ErrorCode);
    myOutCOM.SendLong(BetragDiff1,ref ErrorCode);
    myOutCOM.SendLong(BetragDiff2,ref ErrorCode);
	if(MaxPuls > 0)
	{
	 myOutCOM.SendLong(BetragDiff3,ref ErrorCode);
	}

	if(MaxPuls >= 5)
	{
	 myOutCOM.SendLong(BetragDiff4,ref ErrorCode);
	}

	if(MaxPuls >= 10)
	{
	 myOutCOM.SendLong(BetragDiff5,ref ErrorCode);
	 myOutCOM.SendLong(BetragDiff6,ref ErrorCode);
	}

	// ErrorCode is taken from the final reply 6, and HandleStep runs only when that reply is 0.
	myOutCOM.WaitCode (6,out ErrorCode);

	if(ErrorCode ==  0)
	 myOutCOM.HandleStep (ref ErrorCode);
   }
 }
} // END Bewegung in Winkelgeraden

	}
}
