using System;

using DEV_UTILS;
using STRUDAT;
using OUTM;
using MAGL;
using MISC;

namespace KOSY_MOVE
{
 public partial class Move_Kosy
 {
  public void SpoolUCGerade_IF5_mitBremse(int MotorSave,int MassArt,int SpeedFlag,double XSave,double YSave,double ZSave,double USave,double CSave,out int ErrorCode)
  {
   double dSpoolPosSollX=0.0,dSpoolPosSollY=0.0,dSpoolPosSollZ=0.0,dSpoolPosSollU=0.0,dSpoolPosSollC=0.0;
   double WegMm=0.0,WegX=0.0,WegY=0.0,WegZ=0.0,WegU=0.0,WegC=0.0,WGes=0.0,SpeedNow=0.0;
   int StepsDiffAbsX=0,StepsDiffAbsY=0,StepsDiffAbsZ=0,StepsDiffAbsU=0,StepsDiffAbsC=0;
   int GrundOfset=0,MaxFreq=0,MaxAbschwaechung=0,KosyRampeStart=0,RampenZeit=0;
   int vend_Kanal=0;
   int Motor=0,MotorStart=0;
   int Count=0;
   int vsync_addr=0,vklein_addr=0,vgross_addr=0;
   int abschw=0;
   int opcode=0,lenk=0,len_int=0,bewegt=0;
   int Brems=0,VG00Max=0;
   int Breche=0,IBB=0;
   float BresDelay=0.0f;
   int flags=0,steps3=0,steps4=0,steps5=0;
   double steps1=0.0,steps2=0.0;
   int TimerWert=0,StartStopTimer=0;
   int BrakeOfset=0;
   double xschritte=0.0,yschritte=0.0,zschritte=0.0,uschritte=0.0,cschritte=0.0;
   int Achse=0,achsfaktor=0;
   int Achsenzahl=0,Winkelz1=0,Winkelz2=0,Winkelz3=0,Winkelz4=0;
   int VGMax=0,Bremsfaktor=0;
   int SpeedMin=0,SpeedMax=0;
   int SpeedMinSave=0,SpeedMaxSave=0;
   int SpeedMinSync=0;
   float SpeedNowSng=0.0f,SpeedMinSyncSng=0.0f,SpeedNowSyncSng=0.0f;
   float SpeedMinSng=0.0f,SpeedMaxSng=0.0f;
   float SpeedMinSngSave=0.0f,SpeedMaxSngSave=0.0f;
   int SpeedDiffSync=0;
   int VGSpeedBegin=0,VGSpeedEnd=0,SpeedBeginSync=0,SpeedAddSync=0,SpeedLastSync=0;
   int SpeedBegin=0,SpeedAdd=0,SpeedLast=0;
   float SpeedBeginSngSync=0.0f,SpeedMinSngSync=0.0f,SpeedAddSngSync=0.0f,SpeedLastSngSync=0.0f;
   int StepsSoll=0,StepsDiff=0;
   int movedir=0,movedirx=0,movediry=0,movedirz=0,movediru=0,movedirc=0;

   ErrorCode=0;

   // LookAhead aktiv?
   if(DAT.A.LookAheadIsActive!=0)
   {
    // StartKanal oder sehr niedrige Geschwindigkeit?
    if(SpeedFlag==0 || (MotorSave & 40)!=0)
    {
     // LookAhead stoppen, falls Motor noch läuft
     StopLookAhead(out ErrorCode);
     // Fehler aufgetreten?
     if(ErrorCode!=0)
     {
      return;
     } //if //Fehler aufgetreten?
    } //if //StartKanal oder sehr niedrige Geschwindigkeit?
    else
    {
     // LookAhead-Geometriemodus scheint aktiviert worden sein ohne vorher auf LookAhead umzuschalten 
     LookAheadUGerade(MotorSave,MassArt,SpeedFlag,XSave,YSave,ZSave,USave,out ErrorCode);
     return;
    } //else //StartKanal oder sehr niedrige Geschwindigkeit?
   } //if //LookAhead aktiv?

   Motor=MotorStart=0;
   Count=2;

   Brems=0;
   BresDelay=0;
   IBB=0;
   Breche=0;
   VGMax=0;
   DAT.A.SlowOffset=0;
   bewegt=0;
   DAT.A.AnzVorschub=DAT.A.LowSpeed.ToString();

   OnMoveKosy_ValueChanged(8);

   MotorStart=MotorSave;
   Motor=MotorStart;
   opcode=0;

   // VG001_IsFahrbar ?
   if((Motor & 8)!=0)
   {
    // A U move is refused with error 18 while ControlProps bit 1 is set.
    if((DAT.COMD.ControlProps&1)!=0)
    {
     ErrorCode=18;  //"VG031_IsGefahr_Nachpositionierung", // = 18; /* csChargenModus und UPosHoldModus nicht kompatibel */
     return;
    } //if //csChargenModus aktiv?
   } //if //VG001_IsFahrbar ?

   Achse=0;
   achsfaktor=0;
   Achsenzahl=0;
   Winkelz1=Winkelz2=Winkelz3=Winkelz4=0;

   movedir=SpeedFlag;

   if(DAT.A.MitZAchse==false)
   {
    // Without a Z axis, bit 4 is cleared before targets are computed, so Z is never moved here.
    Motor=Motor & 251; // = 4  = #0000 0100   // VG004 Z
   } //if

   // A nonzero MassArt means incremental: the target is the spool actual position plus the offset.
   // Zero means absolute: both reference offsets plus the value.
   if(MassArt!=0)
   {
    if((Motor & 1)==1) // VG001 X
    {
     DAT.A.PosSollX=DAT.A.SpoolPosIstX+XSave;
    } //if //X

    if((Motor & 2)==2) // VG002 Y
    {
     DAT.A.PosSollY=DAT.A.SpoolPosIstY+YSave;
    } //if //Y

    if((Motor & 4)==4) // VG004 Z
    {
     DAT.A.PosSollZ=DAT.A.SpoolPosIstZ+ZSave;
    } //if //Z

    if((Motor & 8)==8) // VG008 U
    {
     DAT.A.PosSollU=DAT.A.SpoolPosIstU+USave;
    } //if //U

    if((Motor & 32)==32) // VG032 C
    {
     DAT.A.PosSollC=DAT.A.SpoolPosIstC+CSave;
    } //if //C
   } //if //Inkremental
   else
   {
    if((Motor & 1)==1) // VG001 X
    {
     DAT.A.PosSollX=DAT.A.TempPosRefX+DAT.A.PosRefX+XSave;
    } //if //X

    if((Motor & 2)==2) // VG002 Y
    {
     DAT.A.PosSollY=DAT.A.TempPosRefY+DAT.A.PosRefY+YSave;
    } //if //Y

    if((Motor & 4)==4) // VG004 Z
    {
     DAT.A.PosSollZ=DAT.A.TempPosRefZ+DAT.A.PosRefZ+ZSave;
    } //if //Z

    if((Motor & 8)==8) // VG008 U
    {
     DAT.A.PosSollU=DAT.A.TempPosRefU+DAT.A.PosRefU+USave;
    } //if //U

    if((Motor & 32)==32) // VG032 C
    {
     DAT.A.PosSollC=DAT.A.TempPosRefC+DAT.A.PosRefC+CSave;
    } //if //C
   } //else //Absolut

   if((Motor & 1)==1) // VG001 X
   {
    // Target steps are rounded to the nearest step, for example 12.6 mm at 0.1 mm per step gives
    // 126.
    DAT.A.StepsSollX=(int)(DAT.A.PosSollX/DAT.A.AchsFaktorX+0.5);

    // Grenzwert X erreicht oder überschritten
    if((DAT.A.StepsSollX<0) || (DAT.A.StepsSollX>(DAT.A.StepsMaxX+2)))
    {
     ErrorCode=ErrorCode | 1;
    }
    else
    {
     DAT.A.StepsDiffX=DAT.A.StepsSollX - DAT.A.RealSpoolSchritteX;

     if(DAT.A.StepsDiffX<0)
     {
      movedirx=1;
     }
     else
     {
      movedirx=0;
     } //else

     DAT.A.StepsDiffAbsX=Math.Abs(DAT.A.StepsDiffX);

     if(DAT.A.StepsDiffAbsX==0) //X_Achse soll nicht verfahren werden
     {
      // VG001 aus Motor nehmen, die anderen eingeschaltet lassen
      Motor=Motor & 254;
     } //if //X_Achse soll nicht verfahren werden
     else // X-Achse soll verfahren werden
     {
     } //else //X_Achse soll verfahren werden
    } //else //Grenzwert X nicht erreicht oder überschritten
   } //if //X
   else
   {
    DAT.A.StepsDiffAbsX=0;
   } //else //X

   if((Motor & 2)==2) // VG002 Y
   {
    DAT.A.StepsSollY=(int)(DAT.A.PosSollY/DAT.A.AchsFaktorY+0.5);

    // Grenzwert Y erreicht oder überschritten
    if((DAT.A.StepsSollY<0) || (DAT.A.StepsSollY>(DAT.A.StepsMaxY+2)))
    {
     ErrorCode=ErrorCode | 2;
    }
    else
    {
     DAT.A.StepsDiffY=DAT.A.StepsSollY - DAT.A.RealSpoolSchritteY;

     if(DAT.A.StepsDiffY<0)
     {
      movediry=1;
     }
     else
     {
      movediry=0;
     } //else

     DAT.A.StepsDiffAbsY=Math.Abs(DAT.A.StepsDiffY);

     if(DAT.A.StepsDiffAbsY==0) //Y_Achse soll nicht verfahren werden
     {
      // VG002 aus Motor nehmen, die anderen eingeschaltet lassen
      Motor=Motor & 253;
     } //if //Y_Achse soll nicht verfahren werden
     else // Y-Achse soll verfahren werden
     {
     } //else //Y_Achse soll verfahren werden
    } //else //Grenzwert Y nicht erreicht oder überschritten
   } //if //Y
   else
   {
    DAT.A.StepsDiffAbsY=0;
   } //else //Y

   if((Motor & 4)==4) // VG004 Z
   {
    DAT.A.StepsSollZ=(int)(DAT.A.PosSollZ/DAT.A.AchsFaktorZ+0.5);

    // Grenzwert Z erreicht oder überschritten
    if((DAT.A.StepsSollZ<0) || (DAT.A.StepsSollZ>(DAT.A.StepsMaxZ+2)))
    {
     ErrorCode=ErrorCode | 4;
    }
    else
    {
     DAT.A.StepsDiffZ=DAT.A.StepsSollZ - DAT.A.RealSpoolSchritteZ;

     if(DAT.A.StepsDiffZ<0)
     {
      movedirz=1;
     }
     else
     {
      movedirz=0;
     } //else

     DAT.A.StepsDiffAbsZ=Math.Abs(DAT.A.StepsDiffZ);

     if(DAT.A.StepsDiffAbsZ==0) //Z_Achse soll nicht verfahren werden
     {
      // VG004 aus Motor nehmen, die anderen eingeschaltet lassen
      Motor=Motor & 251;
     } //if //Z_Achse soll nicht verfahren werden
     else // Z-Achse soll verfahren werden
     {
     } //else //Z_Achse soll verfahren werden
    } //else //Grenzwert Z nicht erreicht oder überschritten
   } //if //Z
   else
   {
    DAT.A.StepsDiffAbsZ=0;
   } //else //Z

   if((Motor & 8)==8) // VG008 U
   {
    DAT.A.StepsSollU=(int)(DAT.A.PosSollU/DAT.A.AchsFaktorU+0.5);

    // Grenzwert U erreicht oder überschritten
    if((DAT.A.StepsSollU<0) || (DAT.A.StepsSollU>(DAT.A.StepsMaxU+2)))
    {
     ErrorCode=ErrorCode | 8;
    }
    else
    {
     DAT.A.StepsDiffU=DAT.A.StepsSollU - DAT.A.RealSpoolSchritteU;

     if(DAT.A.StepsDiffU<0)
     {
      movediru=1;
     }
     else
     {
      movediru=0;
     } //else

     DAT.A.StepsDiffAbsU=Math.Abs(DAT.A.StepsDiffU);

     if(DAT.A.StepsDiffAbsU==0) //U_Achse soll nicht verfahren werden
     {
      // VG008 aus Motor nehmen, die anderen eingeschaltet lassen
      Motor=Motor & 247;
     } //if //U_Achse soll nicht verfahren werden
     else // U-Achse soll verfahren werden
     {
      if(DAT.A.UAxisAntriebsmotor==0)
      {
       //Servo eingeschaltet?
       if(DAT.A.ServoAusUAchse!=0) //Servo an
       {
        //Servo an für Schrittbetrieb; Achtung: Dabei nicht verklemmen oder so irgendetwas
        //speziell am Faltenabzug darf man nicht dagegen fahren z.B. am Falter fest oder an/ins Grüppchenmesser
        int ServoErrorCode=0;
        SpoolUServoAnAus(1,out ServoErrorCode);
        ErrorCode=ErrorCode | ServoErrorCode;
        // The servo is switched on only if it was off, and the state flag is cleared so the next
        // move does not switch it again.
        if(ServoErrorCode==0) DAT.A.ServoAusUAchse=0;
       } //if //Servo an
      } //if
     } //else //U_Achse soll verfahren werden
    } //else //Grenzwert U nicht erreicht oder überschritten
   } //if //U
   else
   {
    DAT.A.StepsDiffAbsU=0;
   } //else //U

   if((Motor & 32)==32) // VG032 C
   {
    DAT.A.StepsSollC=(int)Math.Floor(DAT.A.PosSollC/DAT.A.AchsFaktorC+0.5);

    // Grenzwert C erreicht oder überschritten
    if((DAT.A.StepsSollC<-1048575) || (DAT.A.StepsSollC>(DAT.A.StepsMaxC+2)))
    {
     ErrorCode=ErrorCode | 32;
    }
    else
    {
     DAT.A.StepsDiffC=DAT.A.StepsSollC - DAT.A.RealSpoolSchritteC;

     if(DAT.A.StepsDiffC<0)
     {
      movedirc=1;
     }
     else
     {
      movedirc=0;
     } //else

     DAT.A.StepsDiffAbsC=Math.Abs(DAT.A.StepsDiffC);

     if(DAT.A.StepsDiffAbsC==0) //C_Achse soll nicht verfahren werden
     {
      // VG032 aus Motor nehmen, die anderen eingeschaltet lassen
      Motor=Motor & 223;
     } //if //C_Achse soll nicht verfahren werden
     else // C-Achse soll verfahren werden
     {
      if(DAT.A.CodeCAchse_ServoCAchse==0)
      {
       if(DAT.A.ServoCAxisActivated!=0)
       {
        //Servo eingeschaltet?
        if(DAT.A.ServoIstAus!=0) //Servo an
        {
         //Servo an für Schrittbetrieb; Achtung: Dabei nicht verklemmen oder so irgendetwas
         //speziell am Faltenabzug darf man nicht dagegen fahren z.B. am Falter fest oder an/ins Grüppchenmesser
         int CServoErrorCode=0;
         myOutCOM.SpoolSendServoAnAus(1,ref CServoErrorCode);
         ErrorCode=ErrorCode | CServoErrorCode;
         DAT.A.ServoIstAus=0;
        } //if //Servo an
       } //if
      } //if
     } //else //C_Achse soll verfahren werden
    } //else //Grenzwert C nicht erreicht oder überschritten
   } //if //C
   else
   {
    DAT.A.StepsDiffAbsC=0;
   } //else //C

   // If no axis moves, nothing is sent and the brakes are left untouched.
   if(Motor==0) // keine Achse zu verfahren, damit keine Bewegung
   {
   } //if
   else // mindestens eine Achse hat zu verfahren
   {
    if(ErrorCode!=0)
    {
     // C-Achse und U-Achse bereits abgearbeitet
     if(ErrorCode>=8 && ErrorCode<=31)
     {
      ErrorCode=ErrorCode+124;
     } //if
     else
     {
      if(ErrorCode>31)
      {
       ErrorCode=ErrorCode+171;
      } //if
      else
      {
      } //else
     } //else
    } //if
    else
    {
     xschritte=DAT.A.StepsDiffAbsX;
     yschritte=DAT.A.StepsDiffAbsY;
     zschritte=DAT.A.StepsDiffAbsZ;
     uschritte=DAT.A.StepsDiffAbsU;
     cschritte=DAT.A.StepsDiffAbsC;

     // Spielausgleich durchführen
     SpoolSpielAusgleich(Motor,movedirx,movediry,movedirz,out ErrorCode);
     // Fehler aufgetreten, Vorgang abgebrochen, Wo-Fehler-Meldung?
     if(ErrorCode!=0 || DAT.A.StopFlag==true)
     {
      return;
     } //if //Fehler aufgetreten, Vorgang abgebrochen, Wo-Fehler-Meldung?

     // Bremsen vor Spooleinsatz lösen
     SpoolSetzeBremsen(Motor,true,out ErrorCode);
     if(ErrorCode!=0) return;

     // X-Achse im Bewegungspaket enthalten?
     if((Motor & 1)==1) // VG001 X
     {
      // The expected step count is updated before anything is sent, so it already holds the target
      // even if sending fails. The Old value keeps the previous count.
      DAT.A.OldRealspoolSchritteX=DAT.A.RealSpoolSchritteX;
      if(movedirx!=0)
      {
       DAT.A.RealSpoolSchritteX=DAT.A.RealSpoolSchritteX-DAT.A.StepsDiffAbsX;
      } //if
      else
      {
       DAT.A.RealSpoolSchritteX=DAT.A.RealSpoolSchritteX+DAT.A.StepsDiffAbsX;
      } //else
     } //if // X

     // Y-Achse im Bewegungspaket enthalten?
     if((Motor & 2)==2) // VG002 Y
     {
      DAT.A.OldRealspoolSchritteY=DAT.A.RealSpoolSchritteY;
      if(movediry!=0)
      {
       DAT.A.RealSpoolSchritteY=DAT.A.RealSpoolSchritteY-DAT.A.StepsDiffAbsY;
      } //if
      else
      {
       DAT.A.RealSpoolSchritteY=DAT.A.RealSpoolSchritteY+DAT.A.StepsDiffAbsY;
      } //else
     } //if // Y

     // Z-Achse im Bewegungspaket enthalten?
     if((Motor & 4)==4) // VG004 Z
     {
      DAT.A.OldRealspoolSchritteZ=DAT.A.RealSpoolSchritteZ;
      if(movedirz!=0)
      {
       DAT.A.RealSpoolSchritteZ=DAT.A.RealSpoolSchritteZ-DAT.A.StepsDiffAbsZ;
      } //if
      else
      {
       DAT.A.RealSpoolSchritteZ=DAT.A.RealSpoolSchritteZ+DAT.A.StepsDiffAbsZ;
      } //else
     } //if // Z

     // U-Achse im Bewegungspaket enthalten?
     if((Motor & 8)==8) // VG008 U
     {
      DAT.A.OldRealspoolSchritteU=DAT.A.RealSpoolSchritteU;
      if(movediru!=0)
      {
       DAT.A.RealSpoolSchritteU=DAT.A.RealSpoolSchritteU-DAT.A.StepsDiffAbsU;
      } //if
      else
      {
       DAT.A.RealSpoolSchritteU=DAT.A.RealSpoolSchritteU+DAT.A.StepsDiffAbsU;
      } //else
     } //if // U

     // C-Achse im Bewegungspaket enthalten?
     if((Motor & 32)==32) // VG032 C
     {
      DAT.A.OldRealspoolSchritteC=DAT.A.RealSpoolSchritteC;
      if(movedirc!=0)
      {
       DAT.A.RealSpoolSchritteC=DAT.A.RealSpoolSchritteC-DAT.A.StepsDiffAbsC;
      } //if
      else
      {
       DAT.A.RealSpoolSchritteC=DAT.A.RealSpoolSchritteC+DAT.A.StepsDiffAbsC;
      } //else
     } //if // C

#region "Einzellader"

     // The case is chosen from the set of moving axes (bit 16 masked out). The axis with the
     // largest step count leads: Achse is its index, VGMax its steps. The other counts go to
     // Winkelz in a fixed order per case. On a tie the earlier axis in test order wins.
     switch(Motor & 47)
     {
     case 1:
     case 2:
     case 3:
     case 4:
     case 5:
     case 6:
     case 7:
       // X-,Y-,Z-Achse sind im Bewegungspaket enthalten
       {
        Achsenzahl=0;

        // X-Weg größer Y-Weg und größer Z-Weg?
        if(DAT.A.StepsDiffAbsX >= DAT.A.StepsDiffAbsY && DAT.A.StepsDiffAbsX >= DAT.A.StepsDiffAbsZ)
        {
         Achse=0;
         VGMax=DAT.A.StepsDiffAbsX;
         StepsSoll=DAT.A.StepsDiffAbsX/2;
         Winkelz1=DAT.A.StepsDiffAbsY;
         Winkelz2=DAT.A.StepsDiffAbsZ;
        } //if
        else
        {
         // Y-Weg größer X-Weg und größer Z-Weg?
         if(DAT.A.StepsDiffAbsY >= DAT.A.StepsDiffAbsX && DAT.A.StepsDiffAbsY >= DAT.A.StepsDiffAbsZ)
         {
          Achse=1;
          VGMax=DAT.A.StepsDiffAbsY;
          StepsSoll=DAT.A.StepsDiffAbsY/2;
          Winkelz1=DAT.A.StepsDiffAbsX;
          Winkelz2=DAT.A.StepsDiffAbsZ;
         } //if
         else
         {
          // Z-Weg größer X-Weg und größer Y-Weg?
          if(DAT.A.StepsDiffAbsZ >= DAT.A.StepsDiffAbsX && DAT.A.StepsDiffAbsZ >= DAT.A.StepsDiffAbsY)
          {
           Achse=2;
           VGMax=DAT.A.StepsDiffAbsZ;
           StepsSoll=DAT.A.StepsDiffAbsZ/2;
           Winkelz1=DAT.A.StepsDiffAbsX;
           Winkelz2=DAT.A.StepsDiffAbsY;
          } //if
         } //if
        } //else

        vsync_addr=Achse;
       } //X-,Y-,Z-Achse sind im Bewegungspaket enthalten
      break;
     case 8:
     case 9:
     case 10:
     case 11:
       // X-,Y-,U-Achse sind im Bewegungspaket enthalten
       {
        Achsenzahl=1;

        // X-Weg größer Y-Weg und größer U-Weg?
        if(DAT.A.StepsDiffAbsX >= DAT.A.StepsDiffAbsY && DAT.A.StepsDiffAbsX >= DAT.A.StepsDiffAbsU)
        {
         Achse=0;
         VGMax=DAT.A.StepsDiffAbsX;
         StepsSoll=DAT.A.StepsDiffAbsX/2;
         Winkelz1=DAT.A.StepsDiffAbsY;
         Winkelz2=DAT.A.StepsDiffAbsZ;
         Winkelz3=DAT.A.StepsDiffAbsU;
        } //if
        else
        {
         // Y-Weg größer X-Weg und größer U-Weg?
         if(DAT.A.StepsDiffAbsY >= DAT.A.StepsDiffAbsX && DAT.A.StepsDiffAbsY >= DAT.A.StepsDiffAbsU)
         {
          Achse=1;
          VGMax=DAT.A.StepsDiffAbsY;
          StepsSoll=DAT.A.StepsDiffAbsY/2;
          Winkelz1=DAT.A.StepsDiffAbsX;
          Winkelz2=DAT.A.StepsDiffAbsZ;
          Winkelz3=DAT.A.StepsDiffAbsU;
         } //if
         else
         {
          // U-Weg größer X-Weg und größer Y-Weg?
          if(DAT.A.StepsDiffAbsU >= DAT.A.StepsDiffAbsX && DAT.A.StepsDiffAbsU >= DAT.A.StepsDiffAbsY)
          {
           Achse=3;
           VGMax=DAT.A.StepsDiffAbsU;
           StepsSoll=DAT.A.StepsDiffAbsU/2;
           Winkelz1=DAT.A.StepsDiffAbsX;
           Winkelz2=DAT.A.StepsDiffAbsY;
           Winkelz3=DAT.A.StepsDiffAbsZ;
          } //if
         } //if
        } //else
        // Groups that contain U or C use a sync address offset of 28. The XYZ group (line 555)
        // uses the plain axis index.
        vsync_addr=Achse+28;
       } //X-,Y-,U-Achse sind im Bewegungspaket enthalten
      break;
     case 12:
     case 13:
       // X-,Z-,U-Achse sind im Bewegungspaket enthalten
       {
        Achsenzahl=2;

        // X-Weg größer Z-Weg und größer U-Weg?
        if(DAT.A.StepsDiffAbsX >= DAT.A.StepsDiffAbsZ && DAT.A.StepsDiffAbsX >= DAT.A.StepsDiffAbsU)
        {
         Achse=0;
         VGMax=DAT.A.StepsDiffAbsX;
         StepsSoll=DAT.A.StepsDiffAbsX/2;
         Winkelz1=DAT.A.StepsDiffAbsY;
         Winkelz2=DAT.A.StepsDiffAbsZ;
         Winkelz3=DAT.A.StepsDiffAbsU;
        } //if
        else
        {
         // Z-Weg größer X-Weg und größer U-Weg?
         if(DAT.A.StepsDiffAbsZ >= DAT.A.StepsDiffAbsX && DAT.A.StepsDiffAbsZ >= DAT.A.StepsDiffAbsU)
         {
          Achse=2;
          VGMax=DAT.A.StepsDiffAbsZ;
          StepsSoll=DAT.A.StepsDiffAbsZ/2;
          Winkelz1=DAT.A.StepsDiffAbsX;
          Winkelz2=DAT.A.StepsDiffAbsY;
          Winkelz3=DAT.A.StepsDiffAbsU;
         } //if
         else
         {
          // U-Weg größer X-Weg und größer Z-Weg?
          if(DAT.A.StepsDiffAbsU >= DAT.A.StepsDiffAbsX && DAT.A.StepsDiffAbsU >= DAT.A.StepsDiffAbsZ)
          {
           Achse=3;
           VGMax=DAT.A.StepsDiffAbsU;
           StepsSoll=DAT.A.StepsDiffAbsU/2;
           Winkelz1=DAT.A.StepsDiffAbsX;
           Winkelz2=DAT.A.StepsDiffAbsY;
           Winkelz3=DAT.A.StepsDiffAbsZ;
          } //if
         } //if
        } //else
        vsync_addr=Achse+28;
       } //X-,Z-,U-Achse sind im Bewegungspaket enthalten
      break;
     case 14:
       // Y-,Z-,U-Achse sind im Bewegungspaket enthalten
       {
        Achsenzahl=3;

        // Y-Weg größer Z-Weg und größer U-Weg?
        if(DAT.A.StepsDiffAbsY >= DAT.A.StepsDiffAbsZ && DAT.A.StepsDiffAbsY >= DAT.A.StepsDiffAbsU)
        {
         Achse=1;
         VGMax=DAT.A.StepsDiffAbsY;
         StepsSoll=DAT.A.StepsDiffAbsY/2;
         Winkelz1=DAT.A.StepsDiffAbsX;
         Winkelz2=DAT.A.StepsDiffAbsZ;
         Winkelz3=DAT.A.StepsDiffAbsU;
        } //if
        else
        {
         // Z-Weg größer Y-Weg und größer U-Weg?
         if(DAT.A.StepsDiffAbsZ >= DAT.A.StepsDiffAbsY && DAT.A.StepsDiffAbsZ >= DAT.A.StepsDiffAbsU)
         {
          Achse=2;
          VGMax=DAT.A.StepsDiffAbsZ;
          StepsSoll=DAT.A.StepsDiffAbsZ/2;
          Winkelz1=DAT.A.StepsDiffAbsX;
          Winkelz2=DAT.A.StepsDiffAbsY;
          Winkelz3=DAT.A.StepsDiffAbsU;
         } //if
         else
         {
          // U-Weg größer Y-Weg und größer Z-Weg?
          if(DAT.A.StepsDiffAbsU >= DAT.A.StepsDiffAbsY && DAT.A.StepsDiffAbsU >= DAT.A.StepsDiffAbsZ)
          {
           Achse=3;
           VGMax=DAT.A.StepsDiffAbsU;
           StepsSoll=DAT.A.StepsDiffAbsU/2;
           Winkelz1=DAT.A.StepsDiffAbsX;
           Winkelz2=DAT.A.StepsDiffAbsY;
           Winkelz3=DAT.A.StepsDiffAbsZ;
          } //if
         } //if
        } //else
        vsync_addr=Achse+28;
       } //Y-,Z-,U-Achse sind im Bewegungspaket enthalten
      break;
     case 15:
       // X-,Y-,Z-,U-Achse sind im Bewegungspaket enthalten
       {
        Achsenzahl=4;

        // X-Weg größer Y-Weg und größer Z-Weg und größer U-Weg?
        if(DAT.A.StepsDiffAbsX >= DAT.A.StepsDiffAbsY && DAT.A.StepsDiffAbsX >= DAT.A.StepsDiffAbsZ &&
           DAT.A.StepsDiffAbsX >= DAT.A.StepsDiffAbsU)
        {
         Achse=0;
         VGMax=DAT.A.StepsDiffAbsX;
         StepsSoll=DAT.A.StepsDiffAbsX/2;
         Winkelz1=DAT.A.StepsDiffAbsY;
         Winkelz2=DAT.A.StepsDiffAbsZ;
         Winkelz3=DAT.A.StepsDiffAbsU;
        } //if
        else
        {
         // Y-Weg größer X-Weg und größer Z-Weg und größer U-Weg?
         if(DAT.A.StepsDiffAbsY >= DAT.A.StepsDiffAbsX && DAT.A.StepsDiffAbsY >= DAT.A.StepsDiffAbsZ &&
            DAT.A.StepsDiffAbsY >= DAT.A.StepsDiffAbsU)
         {
          Achse=1;
          VGMax=DAT.A.StepsDiffAbsY;
          StepsSoll=DAT.A.StepsDiffAbsY/2;
          Winkelz1=DAT.A.StepsDiffAbsX;
          Winkelz2=DAT.A.StepsDiffAbsZ;
          Winkelz3=DAT.A.StepsDiffAbsU;
         } //if
         else
         {
          // Z-Weg größer X-Weg und größer Y-Weg und größer U-Weg?
          if(DAT.A.StepsDiffAbsZ >= DAT.A.StepsDiffAbsX && DAT.A.StepsDiffAbsZ >= DAT.A.StepsDiffAbsY &&
             DAT.A.StepsDiffAbsZ >= DAT.A.StepsDiffAbsU)
          {
           Achse=2;
           VGMax=DAT.A.StepsDiffAbsZ;
           StepsSoll=DAT.A.StepsDiffAbsZ/2;
           Winkelz1=DAT.A.StepsDiffAbsX;
           Winkelz2=DAT.A.StepsDiffAbsY;
           Winkelz3=DAT.A.StepsDiffAbsU;
          } //if
          else
          {
           // U-Weg größer X-Weg und größer Z-Weg und größer Y-Weg?
           if(DAT.A.StepsDiffAbsU >= DAT.A.StepsDiffAbsX && DAT.A.StepsDiffAbsU >= DAT.A.StepsDiffAbsY &&
              DAT.A.StepsDiffAbsU >= DAT.A.StepsDiffAbsZ)
           {
            Achse=3;
            VGMax=DAT.A.StepsDiffAbsU;
            StepsSoll=DAT.A.StepsDiffAbsU/2;
            Winkelz1=DAT.A.StepsDiffAbsX;
            Winkelz2=DAT.A.StepsDiffAbsY;
            Winkelz3=DAT.A.StepsDiffAbsZ;
           } //if
          } //if
         } //if
        } //else
        vsync_addr=Achse+28;
       } //X-,Y-,Z-,U-Achse sind im Bewegungspaket enthalten
      break;
     case 32:
     case 33:
     case 34:
     case 35:
       // X-,Y-,C-Achse sind im Bewegungspaket enthalten
       {
        Achsenzahl=5;

        // X-Weg größer Y-Weg und größer C-Weg?
        if(DAT.A.StepsDiffAbsX >= DAT.A.StepsDiffAbsY && DAT.A.StepsDiffAbsX >= DAT.A.StepsDiffAbsC)
        {
         Achse=0;
         VGMax=DAT.A.StepsDiffAbsX;
         StepsSoll=DAT.A.StepsDiffAbsX/2;
         Winkelz1=DAT.A.StepsDiffAbsY;
         Winkelz2=DAT.A.StepsDiffAbsZ;
         Winkelz3=DAT.A.StepsDiffAbsU;
         Winkelz4=DAT.A.StepsDiffAbsC;
        } //if
        else
        {
         // Y-Weg größer X-Weg und größer C-Weg?
         if(DAT.A.StepsDiffAbsY >= DAT.A.StepsDiffAbsX && DAT.A.StepsDiffAbsY >= DAT.A.StepsDiffAbsC)
         {
          Achse=1;
          VGMax=DAT.A.StepsDiffAbsY;
          StepsSoll=DAT.A.StepsDiffAbsY/2;
          Winkelz1=DAT.A.StepsDiffAbsX;
          Winkelz2=DAT.A.StepsDiffAbsZ;
          Winkelz3=DAT.A.StepsDiffAbsU;
          Winkelz4=DAT.A.StepsDiffAbsC;
         } //if
         else
         {
          // C-Weg größer X-Weg und größer Y-Weg?
          if(DAT.A.StepsDiffAbsC >= DAT.A.StepsDiffAbsX && DAT.A.StepsDiffAbsC >= DAT.A.StepsDiffAbsY)
          {
           Achse=4;
           VGMax=DAT.A.StepsDiffAbsC;
           StepsSoll=DAT.A.StepsDiffAbsC/2;
           Winkelz1=DAT.A.StepsDiffAbsX;
           Winkelz2=DAT.A.StepsDiffAbsY;
           Winkelz3=DAT.A.StepsDiffAbsZ;
           Winkelz4=DAT.A.StepsDiffAbsU;
          } //if
         } //if
        } //else
        vsync_addr=Achse+28;
       } //X-,Y-,C-Achse sind im Bewegungspaket enthalten
      break;
     case 36:
     case 37:
       // X-,Z-,C-Achse sind im Bewegungspaket enthalten
       {
        Achsenzahl=6;

        // X-Weg größer Z-Weg und größer C-Weg?
        if(DAT.A.StepsDiffAbsX >= DAT.A.StepsDiffAbsZ && DAT.A.StepsDiffAbsX >= DAT.A.StepsDiffAbsC)
        {
         Achse=0;
         VGMax=DAT.A.StepsDiffAbsX;
         StepsSoll=DAT.A.StepsDiffAbsX/2;
         Winkelz1=DAT.A.StepsDiffAbsY;
         Winkelz2=DAT.A.StepsDiffAbsZ;
         Winkelz3=DAT.A.StepsDiffAbsU;
         Winkelz4=DAT.A.StepsDiffAbsC;
        } //if
        else
        {
         // Z-Weg größer X-Weg und größer C-Weg?
         if(DAT.A.StepsDiffAbsZ >= DAT.A.StepsDiffAbsX && DAT.A.StepsDiffAbsZ >= DAT.A.StepsDiffAbsC)
         {
          Achse=2;
          VGMax=DAT.A.StepsDiffAbsZ;
          StepsSoll=DAT.A.StepsDiffAbsZ/2;
          Winkelz1=DAT.A.StepsDiffAbsX;
          Winkelz2=DAT.A.StepsDiffAbsY;
          Winkelz3=DAT.A.StepsDiffAbsU;
          Winkelz4=DAT.A.StepsDiffAbsC;
         } //if
         else
         {
          // C-Weg größer X-Weg und größer Z-Weg?
          if(DAT.A.StepsDiffAbsC >= DAT.A.StepsDiffAbsX && DAT.A.StepsDiffAbsC >= DAT.A.StepsDiffAbsZ)
          {
           Achse=4;
           VGMax=DAT.A.StepsDiffAbsC;
           StepsSoll=DAT.A.StepsDiffAbsC/2;
           Winkelz1=DAT.A.StepsDiffAbsX;
           Winkelz2=DAT.A.StepsDiffAbsY;
           Winkelz3=DAT.A.StepsDiffAbsZ;
           Winkelz4=DAT.A.StepsDiffAbsU;
          } //if
         } //if
        } //else
        vsync_addr=Achse+28;
       } //X-,Z-,C-Achse sind im Bewegungspaket enthalten
      break;
     case 38:
     case 39:
       // X-,Y-,Z-,C-Achse sind im Bewegungspaket enthalten
       {
        Achsenzahl=7;

        // X-Weg größer Y-Weg und größer Z-Weg?
        if(DAT.A.StepsDiffAbsX >= DAT.A.StepsDiffAbsY && DAT.A.StepsDiffAbsX >= DAT.A.StepsDiffAbsZ &&
           DAT.A.StepsDiffAbsX >= DAT.A.StepsDiffAbsC)
        {
         Achse=0;
         VGMax=DAT.A.StepsDiffAbsX;
         StepsSoll=DAT.A.StepsDiffAbsX/2;
         Winkelz1=DAT.A.StepsDiffAbsY;
         Winkelz2=DAT.A.StepsDiffAbsZ;
         Winkelz3=DAT.A.StepsDiffAbsU;
         Winkelz4=DAT.A.StepsDiffAbsC;
        } //if
        else
        {
         // Y-Weg größer X-Weg und größer Z-Weg?
         if(DAT.A.StepsDiffAbsY >= DAT.A.StepsDiffAbsX && DAT.A.StepsDiffAbsY >= DAT.A.StepsDiffAbsZ &&
            DAT.A.StepsDiffAbsY >= DAT.A.StepsDiffAbsC)
         {
          Achse=1;
          VGMax=DAT.A.StepsDiffAbsY;
          StepsSoll=DAT.A.StepsDiffAbsY/2;
          Winkelz1=DAT.A.StepsDiffAbsX;
          Winkelz2=DAT.A.StepsDiffAbsZ;
          Winkelz3=DAT.A.StepsDiffAbsU;
          Winkelz4=DAT.A.StepsDiffAbsC;
         } //if
         else
         {
          // Z-Weg größer X-Weg und C-Weg?
          if(DAT.A.StepsDiffAbsZ >= DAT.A.StepsDiffAbsX && DAT.A.StepsDiffAbsZ >= DAT.A.StepsDiffAbsY &&
             DAT.A.StepsDiffAbsZ >= DAT.A.StepsDiffAbsC)
          {
           Achse=2;
           VGMax=DAT.A.StepsDiffAbsZ;
           StepsSoll=DAT.A.StepsDiffAbsZ/2;
           Winkelz1=DAT.A.StepsDiffAbsX;
           Winkelz2=DAT.A.StepsDiffAbsY;
           Winkelz3=DAT.A.StepsDiffAbsU;
           Winkelz4=DAT.A.StepsDiffAbsC;
          } //if
          else
          {
           // C-Weg größer X-Weg und Y-Weg?
           if(DAT.A.StepsDiffAbsC >= DAT.A.StepsDiffAbsX && DAT.A.StepsDiffAbsC >= DAT.A.StepsDiffAbsY &&
              DAT.A.StepsDiffAbsC >= DAT.A.StepsDiffAbsZ)
           {
            Achse=4;
            VGMax=DAT.A.StepsDiffAbsC;
            StepsSoll=DAT.A.StepsDiffAbsC/2;
            Winkelz1=DAT.A.StepsDiffAbsX;
            Winkelz2=DAT.A.StepsDiffAbsY;
            Winkelz3=DAT.A.StepsDiffAbsZ;
            Winkelz4=DAT.A.StepsDiffAbsU;
           } //if
          } //if
         } //if
        } //else
        vsync_addr=Achse+28;
       } //X-,Y-,Z-,C-Achse sind im Bewegungspaket enthalten
      break;
     case 40:
     case 41:
     case 42:
     case 43:
       // X-,Y-,U- und C-Achse sind im Bewegungspaket enthalten
       {
        // This group shares Achsenzahl 7 with the X,Y,Z,C group, and 46 shares 9 with 47, so the
        // packet length is the same in each pair.
        Achsenzahl=7;

        // X-Weg größer Y-Weg und größer U-Weg?
        if(DAT.A.StepsDiffAbsX >= DAT.A.StepsDiffAbsY && DAT.A.StepsDiffAbsX >= DAT.A.StepsDiffAbsU &&
           DAT.A.StepsDiffAbsX >= DAT.A.StepsDiffAbsC)
        {
         Achse=0;
         VGMax=DAT.A.StepsDiffAbsX;
         StepsSoll=DAT.A.StepsDiffAbsX/2;
         Winkelz1=DAT.A.StepsDiffAbsY;
         Winkelz2=DAT.A.StepsDiffAbsZ;
         Winkelz3=DAT.A.StepsDiffAbsU;
         Winkelz4=DAT.A.StepsDiffAbsC;
        } //if
        else
        {
         // Y-Weg größer X-Weg und größer U-Weg?
         if(DAT.A.StepsDiffAbsY >= DAT.A.StepsDiffAbsX && DAT.A.StepsDiffAbsY >= DAT.A.StepsDiffAbsU &&
            DAT.A.StepsDiffAbsY >= DAT.A.StepsDiffAbsC)
         {
          Achse=1;
          VGMax=DAT.A.StepsDiffAbsY;
          StepsSoll=DAT.A.StepsDiffAbsY/2;
          Winkelz1=DAT.A.StepsDiffAbsX;
          Winkelz2=DAT.A.StepsDiffAbsZ;
          Winkelz3=DAT.A.StepsDiffAbsU;
          Winkelz4=DAT.A.StepsDiffAbsC;
         } //if
         else
         {
          // U-Weg größer X-Weg und größer Y-Weg?
          if(DAT.A.StepsDiffAbsU >= DAT.A.StepsDiffAbsX && DAT.A.StepsDiffAbsU >= DAT.A.StepsDiffAbsY &&
             DAT.A.StepsDiffAbsU >= DAT.A.StepsDiffAbsC)
          {
           Achse=3;
           VGMax=DAT.A.StepsDiffAbsU;
           StepsSoll=DAT.A.StepsDiffAbsU/2;
           Winkelz1=DAT.A.StepsDiffAbsX;
           Winkelz2=DAT.A.StepsDiffAbsY;
           Winkelz3=DAT.A.StepsDiffAbsZ;
           Winkelz4=DAT.A.StepsDiffAbsC;
          } //if
          else
          {
           // C-Weg größer X-Weg und U-Weg und größer Y-Weg?
           if(DAT.A.StepsDiffAbsC >= DAT.A.StepsDiffAbsX && DAT.A.StepsDiffAbsC >= DAT.A.StepsDiffAbsY &&
              DAT.A.StepsDiffAbsC >= DAT.A.StepsDiffAbsU)
           {
            Achse=4;
            VGMax=DAT.A.StepsDiffAbsC;
            StepsSoll=DAT.A.StepsDiffAbsC/2;
            Winkelz1=DAT.A.StepsDiffAbsX;
            Winkelz2=DAT.A.StepsDiffAbsY;
            Winkelz3=DAT.A.StepsDiffAbsZ;
            Winkelz4=DAT.A.StepsDiffAbsU;
           } //if
          } //if
         } //if
        } //else
        vsync_addr=Achse+28;
       } //X-,Y-,U- und C-Achse sind im Bewegungspaket enthalten
      break;
     case 44:
     case 45:
       // X-,Z-,U- und C-Achse sind im Bewegungspaket enthalten
       {
        Achsenzahl=8;

        // X-Weg größer Z-Weg und größer U-Weg?
        if(DAT.A.StepsDiffAbsX >= DAT.A.StepsDiffAbsZ && DAT.A.StepsDiffAbsX >= DAT.A.StepsDiffAbsU &&
           DAT.A.StepsDiffAbsX >= DAT.A.StepsDiffAbsC)
        {
         Achse=0;
         VGMax=DAT.A.StepsDiffAbsX;
         StepsSoll=DAT.A.StepsDiffAbsX/2;
         Winkelz1=DAT.A.StepsDiffAbsY;
         Winkelz2=DAT.A.StepsDiffAbsZ;
         Winkelz3=DAT.A.StepsDiffAbsU;
         Winkelz4=DAT.A.StepsDiffAbsC;
        } //if
        else
        {
         // Z-Weg größer X-Weg und größer U-Weg?
         if(DAT.A.StepsDiffAbsZ >= DAT.A.StepsDiffAbsX && DAT.A.StepsDiffAbsZ >= DAT.A.StepsDiffAbsU &&
            DAT.A.StepsDiffAbsZ >= DAT.A.StepsDiffAbsC)
         {
          Achse=2;
          VGMax=DAT.A.StepsDiffAbsZ;
          StepsSoll=DAT.A.StepsDiffAbsZ/2;
          Winkelz1=DAT.A.StepsDiffAbsX;
          Winkelz2=DAT.A.StepsDiffAbsY;
          Winkelz3=DAT.A.StepsDiffAbsU;
          Winkelz4=DAT.A.StepsDiffAbsC;
         } //if
         else
         {
          // U-Weg größer X-Weg und größer Z-Weg?
          if(DAT.A.StepsDiffAbsU >= DAT.A.StepsDiffAbsX && DAT.A.StepsDiffAbsU >= DAT.A.StepsDiffAbsZ &&
             DAT.A.StepsDiffAbsU >= DAT.A.StepsDiffAbsC)
          {
           Achse=3;
           VGMax=DAT.A.StepsDiffAbsU;
           StepsSoll=DAT.A.StepsDiffAbsU/2;
           Winkelz1=DAT.A.StepsDiffAbsX;
           Winkelz2=DAT.A.StepsDiffAbsY;
           Winkelz3=DAT.A.StepsDiffAbsZ;
           Winkelz4=DAT.A.StepsDiffAbsC;
          } //if
          else
          {
           // C-Weg größer X-Weg und Z-Weg und größer U-Weg?
           if(DAT.A.StepsDiffAbsC >= DAT.A.StepsDiffAbsX && DAT.A.StepsDiffAbsC >= DAT.A.StepsDiffAbsZ &&
              DAT.A.StepsDiffAbsC >= DAT.A.StepsDiffAbsU)
           {
            Achse=4;
            VGMax=DAT.A.StepsDiffAbsC;
            StepsSoll=DAT.A.StepsDiffAbsC/2;
            Winkelz1=DAT.A.StepsDiffAbsX;
            Winkelz2=DAT.A.StepsDiffAbsY;
            Winkelz3=DAT.A.StepsDiffAbsZ;
            Winkelz4=DAT.A.StepsDiffAbsU;
           } //if
          } //if
         } //if
        } //else
        vsync_addr=Achse+28;
       } //X-,Z-,C- und U-Achse sind im Bewegungspaket enthalten
      break;
     case 46:
       // Y-,Z-,U- und C-Achse sind im Bewegungspaket enthalten
       {
        Achsenzahl=9;

        // Y-Weg größer Z-Weg und größer U-Weg?
        if(DAT.A.StepsDiffAbsY >= DAT.A.StepsDiffAbsZ && DAT.A.StepsDiffAbsY >= DAT.A.StepsDiffAbsU &&
           DAT.A.StepsDiffAbsY >= DAT.A.StepsDiffAbsC)
        {
         Achse=1;
         VGMax=DAT.A.StepsDiffAbsY;
         StepsSoll=DAT.A.StepsDiffAbsY/2;
         Winkelz1=DAT.A.StepsDiffAbsX;
         Winkelz2=DAT.A.StepsDiffAbsZ;
         Winkelz3=DAT.A.StepsDiffAbsU;
         Winkelz4=DAT.A.StepsDiffAbsC;
        } //if
        else
        {
         // Z-Weg größer Y-Weg und U-Weg?
         if(DAT.A.StepsDiffAbsZ >= DAT.A.StepsDiffAbsY && DAT.A.StepsDiffAbsZ >= DAT.A.StepsDiffAbsU &&
            DAT.A.StepsDiffAbsZ >= DAT.A.StepsDiffAbsC)
         {
          Achse=2;
          VGMax=DAT.A.StepsDiffAbsZ;
          StepsSoll=DAT.A.StepsDiffAbsZ/2;
          Winkelz1=DAT.A.StepsDiffAbsX;
          Winkelz2=DAT.A.StepsDiffAbsY;
          Winkelz3=DAT.A.StepsDiffAbsU;
          Winkelz4=DAT.A.StepsDiffAbsC;
         } //if
         else
         {
          // U-Weg größer Y-Weg und größer Z-Weg?
          if(DAT.A.StepsDiffAbsU >= DAT.A.StepsDiffAbsY &&
             DAT.A.StepsDiffAbsU >= DAT.A.StepsDiffAbsZ && DAT.A.StepsDiffAbsU >= DAT.A.StepsDiffAbsC)
          {
           Achse=3;
           VGMax=DAT.A.StepsDiffAbsU;
           StepsSoll=DAT.A.StepsDiffAbsU/2;
           Winkelz1=DAT.A.StepsDiffAbsX;
           Winkelz2=DAT.A.StepsDiffAbsY;
           Winkelz3=DAT.A.StepsDiffAbsZ;
           Winkelz4=DAT.A.StepsDiffAbsC;
          } //if
          else
          {
           // C-Weg größer Y-Weg und Z-Weg und größer U-Weg?
           if(DAT.A.StepsDiffAbsC >= DAT.A.StepsDiffAbsX && DAT.A.StepsDiffAbsC >= DAT.A.StepsDiffAbsY &&
              DAT.A.StepsDiffAbsC >= DAT.A.StepsDiffAbsU && DAT.A.StepsDiffAbsC >= DAT.A.StepsDiffAbsZ)
           {
            Achse=4;
            VGMax=DAT.A.StepsDiffAbsC;
            StepsSoll=DAT.A.StepsDiffAbsC/2;
            Winkelz1=DAT.A.StepsDiffAbsX;
            Winkelz2=DAT.A.StepsDiffAbsY;
            Winkelz3=DAT.A.StepsDiffAbsZ;
            Winkelz4=DAT.A.StepsDiffAbsU;
           } //if
          } //if
         } //if
        } //else
        vsync_addr=Achse+28;
       } //Y-,Z-,U- und C-Achse sind im Bewegungspaket enthalten
      break;
     case 47:
       // X-, Y-,Z-,U- und C-Achse sind im Bewegungspaket enthalten
       {
        Achsenzahl=9;

        // X-Weg größer Y-Weg und größer Z-Weg und größer U-Weg?
        if(DAT.A.StepsDiffAbsX >= DAT.A.StepsDiffAbsY && DAT.A.StepsDiffAbsX >= DAT.A.StepsDiffAbsZ &&
           DAT.A.StepsDiffAbsX >= DAT.A.StepsDiffAbsU && DAT.A.StepsDiffAbsX >= DAT.A.StepsDiffAbsC)
        {
         Achse=0;
         VGMax=DAT.A.StepsDiffAbsX;
         StepsSoll=DAT.A.StepsDiffAbsX/2;
         Winkelz1=DAT.A.StepsDiffAbsY;
         Winkelz2=DAT.A.StepsDiffAbsZ;
         Winkelz3=DAT.A.StepsDiffAbsU;
         Winkelz4=DAT.A.StepsDiffAbsC;
        } //if
        else
        {
         // Y-Weg größer X-Weg und größer Z-Weg und größer U-Weg?
         if(DAT.A.StepsDiffAbsY >= DAT.A.StepsDiffAbsX && DAT.A.StepsDiffAbsY >= DAT.A.StepsDiffAbsZ &&
            DAT.A.StepsDiffAbsY >= DAT.A.StepsDiffAbsU && DAT.A.StepsDiffAbsY >= DAT.A.StepsDiffAbsC)
         {
          Achse=1;
          VGMax=DAT.A.StepsDiffAbsY;
          StepsSoll=DAT.A.StepsDiffAbsY/2;
          Winkelz1=DAT.A.StepsDiffAbsX;
          Winkelz2=DAT.A.StepsDiffAbsZ;
          Winkelz3=DAT.A.StepsDiffAbsU;
          Winkelz4=DAT.A.StepsDiffAbsC;
         } //if
         else
         {
          // Z-Weg größer X-Weg und größer Y-Weg und größer U-Weg?
          if(DAT.A.StepsDiffAbsZ >= DAT.A.StepsDiffAbsX && DAT.A.StepsDiffAbsZ >= DAT.A.StepsDiffAbsY &&
             DAT.A.StepsDiffAbsZ >= DAT.A.StepsDiffAbsU && DAT.A.StepsDiffAbsZ >= DAT.A.StepsDiffAbsC)
          {
           Achse=2;
           VGMax=DAT.A.StepsDiffAbsZ;
           StepsSoll=DAT.A.StepsDiffAbsZ/2;
           Winkelz1=DAT.A.StepsDiffAbsX;
           Winkelz2=DAT.A.StepsDiffAbsY;
           Winkelz3=DAT.A.StepsDiffAbsU;
           Winkelz4=DAT.A.StepsDiffAbsC;
          } //if
          else
          {
           // U-Weg größer X-Weg und größer Z-Weg und größer Y-Weg?
           if(DAT.A.StepsDiffAbsU >= DAT.A.StepsDiffAbsX && DAT.A.StepsDiffAbsU >= DAT.A.StepsDiffAbsY &&
              DAT.A.StepsDiffAbsU >= DAT.A.StepsDiffAbsZ && DAT.A.StepsDiffAbsU >= DAT.A.StepsDiffAbsC)
           {
            Achse=3;
            VGMax=DAT.A.StepsDiffAbsU;
            StepsSoll=DAT.A.StepsDiffAbsU/2;
            Winkelz1=DAT.A.StepsDiffAbsX;
            Winkelz2=DAT.A.StepsDiffAbsY;
            Winkelz3=DAT.A.StepsDiffAbsZ;
            Winkelz4=DAT.A.StepsDiffAbsC;
           } //if
           else
           {
            // C-Weg größer X-Weg und größer Z-Weg und größer U-Weg und größer Y-Weg?
            if(DAT.A.StepsDiffAbsC >= DAT.A.StepsDiffAbsX && DAT.A.StepsDiffAbsC >= DAT.A.StepsDiffAbsY &&
               DAT.A.StepsDiffAbsC >= DAT.A.StepsDiffAbsU && DAT.A.StepsDiffAbsC >= DAT.A.StepsDiffAbsZ)
            {
             Achse=4;
             VGMax=DAT.A.StepsDiffAbsC;
             StepsSoll=DAT.A.StepsDiffAbsC/2;
             Winkelz1=DAT.A.StepsDiffAbsX;
             Winkelz2=DAT.A.StepsDiffAbsY;
             Winkelz3=DAT.A.StepsDiffAbsZ;
             Winkelz4=DAT.A.StepsDiffAbsU;
            } //if
           } //else
          } //else
         } //else
        } //else
        vsync_addr=Achse+28;
       } //X-,Y-,Z-,U- und C-Achse sind im Bewegungspaket enthalten
      break;
     } //switch

#endregion

#region "Einschrittfahrweise"

     // Count packs the direction bits: 1 X, 2 Y, 4 Z, 8 U, 16 C, where a set bit means the minus
     // direction.
     Count=0;
     lenk=0;
     if(movedirx!=0)
     {
      Count++;
     } //if
     if(movediry!=0)
     {
      Count=Count+2;
     } //if
     if(movedirz!=0)
     {
      Count=Count+4;
     } //if
     if(movediru!=0)
     {
      Count=Count+8;
     } //if
     if(movedirc!=0)
     {
      Count=Count+16;
     } //if


     switch(Achse)
     {
     case 0:
      {
       WegMm=xschritte;
      } //case 0
      break;
     case 1:
      {
       WegMm=yschritte;
      } //case 1
      break;
     case 2:
      {
       WegMm=zschritte;
      } //case 2
      break;
     case 3:
      {
       WegMm=uschritte;
      } //case 3
      break;

     case 4:
      {
       WegMm=cschritte;
      } //case 4
      break;
     } //switch

#region "IltisBaeSW"

     // DrehWinkGrad is called with the lead steps and each other axis count. None of the results
     // are read later in this method.
     WegX=DrehWinkGrad(VGMax,Winkelz1);
     WegY=DrehWinkGrad(VGMax,Winkelz2);
     WegZ=DrehWinkGrad(VGMax,Winkelz3);
     WegU=DrehWinkGrad(VGMax,Winkelz4);
#endregion

     // WGes is the step-space length of X, Y and Z. U or C is added only when it is the leading
     // axis. Example: 300 and 400 steps give 500.
     WGes=xschritte*xschritte + yschritte*yschritte + zschritte*zschritte;
     if(Achse==3) // U-Achse ist die Bestimmende
     {
      WGes=WGes+uschritte*uschritte;
     } //if
     else
     {
      if(Achse==4)  // C-Achse ist die Bestimmende
      {
       WGes=WGes+cschritte*cschritte;
      } //if
     } //else

     WGes=Math.Sqrt(WGes);


     // Init ok in VG031 oder VG030, dann Absolutwert des Sollweges in mm vorgeben
     if(SpeedFlag!=0)
     {
      MaxFreq=(int)Math.Max(1,DAT.A.LowSpeed);
      SpeedMaxSng=(float)Math.Max(0.01,DAT.A.LowSpeed);

#region "Schrittmotor FrequenzGrenzen"

      switch(Motor & 47)
      {
      case 1:
      case 2:
      case 4:
      case 8:
      case 32:
        {
         MaxFreq=Math.Min(MaxFreq,DAT.A.VG01Max1Achs); // Spooltakt=MaxFreq; max Grenzfrequenz, ansonsten LowSpeed
         SpeedMaxSng=Math.Min(SpeedMaxSng,DAT.A.VG01Max1Achs);
        } //1 Achse verfahren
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
       {
        MaxFreq=Math.Min(MaxFreq,DAT.A.VG01Max2Achs); // Spooltakt=MaxFreq; max Grenzfrequenz, ansonsten LowSpeed
        SpeedMaxSng=Math.Min(SpeedMaxSng,DAT.A.VG01Max2Achs);
       }//2 Achsen verfahren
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
       {
        MaxFreq=Math.Min(MaxFreq,DAT.A.VG01Max3Achs); // Spooltakt=MaxFreq; max Grenzfrequenz, ansonsten LowSpeed
        SpeedMaxSng=Math.Min(SpeedMaxSng,DAT.A.VG01Max3Achs);
       } //3 Achsen verfahren
       break;
        default:
       {
        MaxFreq=Math.Min(MaxFreq,DAT.A.VG01Max4Achs); // Spooltakt=MaxFreq; max Grenzfrequenz, ansonsten LowSpeed
        SpeedMaxSng=Math.Min(SpeedMaxSng,DAT.A.VG01Max4Achs);
       } //4 Achsen verfahren
       break;
      } //switch


      // Both rate paths scale by BremsFaktor as a percentage, then by WegMm/WGes so that the
      // vector speed stays within the limit. Example: MaxFreq 1000, BremsFaktor 80 gives 800; a
      // leading axis of 300 steps on a 500-step diagonal gives 800*300/500 = 480.
      MaxFreq=Math.Max(1,MaxFreq*DAT.A.BremsFaktor/100); // Maximalfrequenz mal Bremsvorzeichen
      MaxFreq=(int)Math.Max(1,((double)(MaxFreq*WegMm))/WGes);
      SpeedMaxSng=(float)Math.Max(0.01,(SpeedMaxSng*DAT.A.BremsFaktor/100.0));
      SpeedMaxSng=(float)Math.Max(0.01,(SpeedMaxSng*WegMm)/WGes);

      // Breche and BresDelay start at the scaled limits and can only fall through the per-axis
      // Math.Min checks below. They are written back to MaxFreq and SpeedMaxSng afterwards.
      Breche=MaxFreq;
      BresDelay=SpeedMaxSng;

      //Bremsfaktor Z-Achse
      if((Motor & 4)!=0)
      {
       // Brems is this axis's share of the leading-axis travel in percent, at least 1. If it
       // exceeds the axis's own factor, the rate is cut in the same ratio. Example: Z 150 of 300
       // steps gives Brems 50; with BremsZFaktor 25 the rate becomes MaxFreq*25/50, which is half.
       Brems=(int)Math.Max(1,(zschritte*100)/WegMm);
       if(Brems>DAT.A.BremsZFaktor)
       {
        Breche=Math.Min(Breche,Math.Max(1,((MaxFreq*DAT.A.BremsZFaktor)/Brems)));
        BresDelay=(float)Math.Min(BresDelay,Math.Max(0.01,((SpeedMaxSng*DAT.A.BremsZFaktor)/Brems)));
       } //if
      } //if //Z-Achse

      //Bremsfaktor U-Achse
      if((Motor & 8)!=0)
      {
       Brems=(int)Math.Max(1,(uschritte*100)/WegMm);
       if(Brems>DAT.A.BremsUFaktor)
       {
        Breche=Math.Min(Breche,Math.Max(1,((MaxFreq*DAT.A.BremsUFaktor)/Brems)));
        BresDelay=(float)Math.Min(BresDelay,Math.Max(0.01,((SpeedMaxSng*DAT.A.BremsUFaktor)/Brems)));
       } //if
      } //if //U-Achse

      //Bremsfaktor X-Achse
      if((Motor & 1)!=0)
      {
       Brems=(int)Math.Max(1,(xschritte*100)/WegMm);
       if(Brems>DAT.A.BremsXFaktor)
       {
        Breche=Math.Min(Breche,Math.Max(1,((MaxFreq*DAT.A.BremsXFaktor)/Brems)));
        BresDelay=(float)Math.Min(BresDelay,Math.Max(0.01,((SpeedMaxSng*DAT.A.BremsXFaktor)/Brems)));
       } //if
      } //if //X-Achse


      //Bremsfaktor Y-Achse
      if((Motor & 2)!=0)
      {
       Brems=(int)Math.Max(1,(yschritte*100)/WegMm);
       if(Brems>DAT.A.BremsYFaktor)
       {
        Breche=Math.Min(Breche,Math.Max(1,((MaxFreq*DAT.A.BremsYFaktor)/Brems)));
        BresDelay=(float)Math.Min(BresDelay,Math.Max(0.01,((SpeedMaxSng*DAT.A.BremsYFaktor)/Brems)));
       } //if
      } //if //Y-Achse

      //Bremsfaktor C-Achse
      if((Motor & 32)!=0)
      {
       Brems=(int)Math.Max(1,(cschritte*100)/WegMm);
       if(Brems>DAT.A.BremsCFaktor)
       {
        Breche=Math.Min(Breche,Math.Max(1,((MaxFreq*DAT.A.BremsCFaktor)/Brems)));
        BresDelay=(float)Math.Min(BresDelay,Math.Max(0.01,((SpeedMaxSng*DAT.A.BremsCFaktor)/Brems)));
       } //if
      } //if //C-Achse

      MaxFreq=Breche;
      SpeedMaxSng=BresDelay;

      switch(Achse)
      {
      case 0: // X-Achse ist die Bestimmende
       // The limit is normalised to the leading axis, always with a floor of 1. U is multiplied by
       // StepFaktor, and C is left unchanged as already normalised.
       MaxFreq=(int)Math.Max(1,(MaxFreq/DAT.A.AchsFaktorX_100)); //Limits normieren auf Achse
       SpeedMaxSng=(float)Math.Max(0.01,(SpeedMaxSng/DAT.A.AchsFaktorX_100));
       break;
      case 1: // Y-Achse ist die Bestimmende
       MaxFreq=(int)Math.Max(1,(MaxFreq/DAT.A.AchsFaktorY_100)); //Limits normieren auf Achse
       SpeedMaxSng=(float)Math.Max(0.01,(SpeedMaxSng/DAT.A.AchsFaktorY_100));
       break;
      case 2: // Z-Achse ist die Bestimmende
       MaxFreq=(int)Math.Max(1,(MaxFreq/DAT.A.AchsFaktorZ_100)); //Limits normieren auf Achse
       SpeedMaxSng=(float)Math.Max(0.01,(SpeedMaxSng/DAT.A.AchsFaktorZ_100));
       break;
      case 3: // U-Achse ist die Bestimmende
       MaxFreq=Math.Max(1,MaxFreq*DAT.A.StepFaktor);
       SpeedMaxSng=(float)Math.Max(0.01,(SpeedMaxSng*DAT.A.StepFaktor));
       break;
      case 4: // C-Achse ist die Bestimmende, bereits in normierten Ticks.
       break;
      } //switch //normieren auf Achse


      // The rate is capped at one tenth of the controller maximum. The long casts keep the
      // comparison in a wide integer type.
      MaxFreq=(int)Math.Min(MaxFreq,DAT.A.MaxFreq/10);
      SpeedMaxSng=(float)Math.Min(SpeedMaxSng,(double)(DAT.A.MaxFreq/10));

      // At or below the ramp start rate there is no acceleration ramp, so a fixed rate is used:
      // SpeedMin equals SpeedMax. Above it, CalcSpeedWerte can lower SpeedMax, so MaxFreq is taken
      // back from its result.
      if(MaxFreq<=DAT.A.KosyRampeStart*DAT.A.StepFaktor)
      {
       if((DAT.COMD.ControlProps&64)==64)
       {
        // 1. Aus SpeedMax den GlobalOfset mittels Fin_Tabelle bzw. _vektor errechnen
        CalcStartStopMasterTimerwertCursorSng(SpeedMaxSng,out TimerWert);
        // A flat 128 is added to abschw further down; it marks a speed step for LookAhead.
        DAT.A.SlowOffset=128; // Geschwindigkeitssprung im LookAhead
       } //if //E-Achse und uC-Achse 
       else
       {

        // 1. Aus SpeedMax die Geschwindigkeitsrampen mittels Tabellenvektor errechnen
        SpeedMin=MaxFreq*10;
        SpeedMax=MaxFreq*10;
        CalcSpeedWerte(ref SpeedMin,ref SpeedMax,VGMax,out GrundOfset,out SpeedMinSave,out SpeedMaxSave,out TimerWert);

        // 2. Den GlobalOfset mittels Fin_Tabelle bzw. _vektor errechnen
        myOutCOM.CalcTimerwert(MaxFreq,ref TimerWert);

       } //else
      } //if
      else
      {
       //1. Aus VG500 die Geschwindigkeitsrampen mittels Tabellenvektor errechnen
       SpeedMin=(DAT.A.KosyRampeStart*DAT.A.StepFaktor)*10; // (1)
       SpeedMax=MaxFreq*10;
       CalcSpeedWerte(ref SpeedMin,ref SpeedMax,VGMax,out GrundOfset,out SpeedMinSave,out SpeedMaxSave,out TimerWert);

       // Integer division drops the remainder, for example SpeedMax 12345 gives MaxFreq 1234.
       MaxFreq=SpeedMax/10; // float in long ! evtl. Rundungsfehler wg. Trunkation

       // 2. Den GlobalOfset mittels Fin_Tabelle bzw. _vektor errechnen
       if(MaxFreq<=(DAT.A.KosyRampeStart*DAT.A.StepFaktor))
       {
        myOutCOM.CalcTimerwert(MaxFreq,ref TimerWert);
       } //if
      } //else
#endregion

      if(Achsenzahl==0) // nur eine Achse verfahren?
      {

       // Aufsynchronisation für VG031
       if(DAT.A.DepthCorrOk==true) // C-Sychronisation erfolgt in VG031
       {
        if(DAT.A.MitZAchse==true)
        {
         // A single-axis XY move gets Z added, both in vsync_addr (+42) and in the Motor bit 4, so
         // that Z is synchronised along with it.
         if((MotorStart & 7)<4)
         {
          vsync_addr=vsync_addr+42; //VG030 oder VG031 Geometriemodi enthalten Z-Achse
          Motor=Motor+4;
         } //if
         else
         {
          if((MotorStart & 7)==4) // Automatik_VG030
          {
           //SYNC !!!
           //Geschwindigkeitssynchronisation für Z-Achse
           if(movedirz==0) // Plus-Richtung
           {
            // In this case Z is already past its reference in the plus direction. Only a slow stop
            // command is sent and the method returns. The brakes stay released and no motion
            // packet is sent.
            if(DAT.A.SpoolPosIstZ>DAT.A.TempPosRefZ+DAT.A.PosRefZ)
            {
             //Parameter A_Init VG001-Z-frei, x- und y-Richtung bei Z_Minus 
             MaxFreq=Math.Min(MaxFreq,DAT.A.KosyRampeStart*DAT.A.StepFaktor);
              //Langsam anhalten bis Z-Offset erreicht ist
              myOutCOM.SpoolByte(0x44,ref ErrorCode);
              if(ErrorCode==0)
              {
               myOutCOM.SpoolByte(MaxFreq,ref ErrorCode);
               if(ErrorCode==0)
               {
                myOutCOM.SpoolByte(0,ref ErrorCode);
                if(ErrorCode==0)
                {
                 myOutCOM.SpoolByte(3,ref ErrorCode);
                 if(ErrorCode==0)
                 {
                  myOutCOM.SpoolByte(3,ref ErrorCode);
                 } // 3. SpoolByte
                } // 2. SpoolByte
               } //1. SpoolByte
              } // Fehler
              return;
            } // Z-Offset überschritten
            vsync_addr=vsync_addr+3;
           } // Plus-Richtung
           else
           {
            vsync_addr=vsync_addr+3;
           }
          } //if
          else
          {
           vsync_addr=vsync_addr+3;
          } //else
         } //else
        } // Z-Achse in Geometriemodus enthalten
        else
        {
         vsync_addr=vsync_addr+3;
        } // Z-Achse nicht Geometriemodus enthalten
       } // C-Synchronisation in VG031
       else
       {
        vsync_addr=vsync_addr+3; // keine Synchronisation
       } // keine C-Synchronisation in VG031
       opcode=33;
      } //if //nur eine Achse verfahren ?
      else
      {
       // Achsenzahl values 1 to 4 are the U groups without C. Values from 5 up include C and add
       // one more angle word to the packet.
       if(Achsenzahl>0 && Achsenzahl<5)
       {
        vsync_addr=vsync_addr+4; //VG030 oder VG031 Geometriemodi enthalten keine Z-Achse
        opcode=65;
       } //if
       else
       {
        vsync_addr=vsync_addr+5; //ein oder mehrere  Geometriemodi enthalten Z-Achse
        if(DAT.A.IndexBAE==7 || DAT.A.IndexBAE==12)
        {
         opcode=190; // MekRand
        } //if
        else
        {
         opcode=67; //VG031_AntLS
        } //else
       } //else
      } //else
     } //if
     else
     {
      // When SpeedFlag is 0 the VG00 rapid limits are used instead of LowSpeed. This path has no
      // float speed and no LookAhead offset.
      switch(Motor & 47)
      {
      case 1:
      case 2:
      case 4:
      case 8:
      case 32:
       MaxFreq=Math.Max(1,DAT.A.VG00Max1Achs); //1 Achse verfahren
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
       MaxFreq=Math.Max(1,DAT.A.VG00Max2Achs); //2 Achsen verfahren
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
       MaxFreq=Math.Max(1,DAT.A.VG00Max3Achs); //3 Achsen verfahren
       break;
      default:
       MaxFreq=Math.Max(1,DAT.A.VG00Max4Achs); //4 Achsen verfahren
       break;
      } //switch

      // Unlike line 1341 there is no floor of 1 here, so a BremsFaktor of 0 gives a rate of 0
      // before the per-axis clamps.
      MaxFreq=MaxFreq*DAT.A.BremsFaktor/100; // Maximalfrequenz mal Bremsvorzeichen

      Breche=MaxFreq;

      //Bremsfaktor Z-Achse
      if((Motor & 4)!=0)
      {
       Brems=(int)Math.Max(1,(zschritte*100)/WegMm);
       if(Brems>DAT.A.BremsZFaktor)
       {
        Breche=Math.Min(Breche,Math.Max(1,((MaxFreq*DAT.A.BremsZFaktor)/Brems)));
       } //if
      } //if //Z-Achse

      //Bremsfaktor U-Achse
      if((Motor & 8)!=0)
      {
       Brems=(int)Math.Max(1,(uschritte*100)/WegMm);
       if(Brems>DAT.A.BremsUFaktor)
       {
        Breche=Math.Min(Breche,Math.Max(1,((MaxFreq*DAT.A.BremsUFaktor)/Brems)));
       } //if
      } //if //U-Achse

      //Bremsfaktor X-Achse
      if((Motor & 1)!=0)
      {
       Brems=(int)Math.Max(1,(xschritte*100)/WegMm);
       if(Brems>DAT.A.BremsXFaktor)
       {
        Breche=Math.Min(Breche,Math.Max(1,((MaxFreq*DAT.A.BremsXFaktor)/Brems)));
       } //if
      } //if //X-Achse

      //Bremsfaktor Y-Achse
      if((Motor & 2)!=0)
      {
       Brems=(int)Math.Max(1,(yschritte*100)/WegMm);
       if(Brems>DAT.A.BremsYFaktor)
       {
        Breche=Math.Min(Breche,Math.Max(1,((MaxFreq*DAT.A.BremsYFaktor)/Brems)));
       } //if
      } //if //Y-Achse

      //Bremsfaktor C-Achse
      if((Motor & 32)!=0)
      {
       Brems=(int)Math.Max(1,(cschritte*100)/WegMm);
       if(Brems>DAT.A.BremsCFaktor)
       {
        Breche=Math.Min(Breche,Math.Max(1,((MaxFreq*DAT.A.BremsCFaktor)/Brems)));
       } //if
      } //if //C-Achse

      MaxFreq=Breche;

      switch(Achse)
      {
      case 0: // X-Achse ist die Bestimmende
       MaxFreq=(int)Math.Max(1,(MaxFreq/DAT.A.AchsFaktorX_100)); //Limits normieren auf Achse
       break;
      case 1: // Y-Achse ist die Bestimmende
       MaxFreq=(int)Math.Max(1,(MaxFreq/DAT.A.AchsFaktorY_100)); //Limits normieren auf Achse
       break;
      case 2: // Z-Achse ist die Bestimmende
       MaxFreq=(int)Math.Max(1,(MaxFreq/DAT.A.AchsFaktorZ_100)); //Limits normieren auf Achse
       break;
      case 3: // U-Achse ist die Bestimmende
       MaxFreq=Math.Max(1,MaxFreq*DAT.A.StepFaktor);
       break;
      case 4: // C-Achse ist die Bestimmende, bereits in normierten Ticks.
       break;
      } //switch //normieren auf Achse

      MaxFreq=(int)Math.Min(MaxFreq,DAT.A.MaxFreq/10);

      if(MaxFreq<=DAT.A.KosyRampeStart*DAT.A.StepFaktor)
      {
       // 1. Aus MaxFreq die Geschwindigkeitsrampen mittels Tabellenvektor errechnen
       SpeedMin=MaxFreq*10;
       SpeedMax=MaxFreq*10;
       CalcSpeedWerte(ref SpeedMin,ref SpeedMax,VGMax,out GrundOfset,out SpeedMinSave,out SpeedMaxSave,out TimerWert);

       // 2. Den GlobalOfset mittels Fin_Tabelle bzw. _vektor errechnen
       myOutCOM.CalcTimerwert(MaxFreq,ref TimerWert);
      } //if
      else
      {
       SpeedMin=(DAT.A.KosyRampeStart*DAT.A.StepFaktor)*10;
       SpeedMax=MaxFreq*10;
       CalcSpeedWerte(ref SpeedMin,ref SpeedMax,VGMax,out GrundOfset,out SpeedMinSave,out SpeedMaxSave,out TimerWert);

       MaxFreq=SpeedMax/10;

       if(MaxFreq<=(DAT.A.KosyRampeStart*DAT.A.StepFaktor))
       {
        myOutCOM.CalcTimerwert(MaxFreq,ref TimerWert);
       } //if
      } //else

      if(Achsenzahl==0) // nur eine Achse verfahren?
      {
       vsync_addr=vsync_addr+3;
       opcode=33;
      } //if
      else
      {
       if(Achsenzahl>0 && Achsenzahl<5)
       {
        vsync_addr=vsync_addr+4;
        opcode=65;
       } //if
       else
       {
        vsync_addr=vsync_addr+5;
        if(DAT.A.IndexBAE==7 || DAT.A.IndexBAE==12)
        {
         opcode=190; // MekRand
        } //if
        else
        {
         opcode=67; //VG031_AntLS
        } //else
       } //else
      } //else
     } //else

     //uC-Achse ?
     if(DAT.A.MitZAchse==true)
     {
      // Bit 16 is set only for the packet sent to the controller. It is set after all the axis
      // checks that read Motor.
      Motor+=16;
     } //Wenn Z-Achse im Geometriemodi vorhanden

     // abschw is the ramp pointer sent to the controller, built as vsync_addr*3 plus SlowOffset.
     abschw=vsync_addr*3;
     //Aus dem SpoolTakt eine Geschwindigkeit zwischen Rampenanfang und Rampenende errechnen
     switch(Achse)
     {
     case 0: // X-Achse ist die Bestimmende
      steps1=MaxFreq*DAT.A.AchsFaktorX;
      break;
     case 1: // Y-Achse ist die Bestimmende
      steps1=MaxFreq*DAT.A.AchsFaktorY;
      break;
     case 2: // Z-Achse ist die Bestimmende
      steps1=MaxFreq*DAT.A.AchsFaktorZ;
      break;
     case 3: // U-Achse ist die Bestimmende
      steps1=MaxFreq*DAT.A.AchsFaktorU;
      break;
     case 4: // C-Achse ist die Bestimmende
      if(DAT.A.IndexBAE==7 || DAT.A.IndexBAE==12)
      {
       steps1=MaxFreq*DAT.A.AchsFaktorC;
      } //if
      else
      {
       steps1=MaxFreq*DAT.A.AchsFaktorC/100.0;
      } //else
      break;
     } //switch

     // steps2 is the travel time of the leading axis, and SpeedNow is the vector distance divided
     // by that time. This value is shown as the actual speed.
     steps2=WegMm/steps1; // Fahrtzeit über stepsx Signale
     SpeedNow=WGes/steps2;
     DAT.A.RealLowSpeed=SpeedNow;       // Aktuelle Geschwindigkeit
     OnMoveKosy_ValueChanged(8);
     abschw=abschw+DAT.A.SlowOffset;

     // The packet is sent byte by byte in a fixed order, and sending stops at the first error.
     // Winkelz3 is sent only when Achsenzahl>0, and Winkelz4 only when Achsenzahl>4. The
     // controller layout depends on this order.
     if(ErrorCode==0)
     {
      //Vorbereitung Befehlskarte für VG031
      myOutCOM.SpoolByte(opcode,ref ErrorCode);
      if(ErrorCode==0)
      {
       // Rampenproduktion über Rampenzeiger 0-33
       myOutCOM.SpoolByte(abschw,ref ErrorCode);
       if(ErrorCode==0)
       {
        myOutCOM.SpoolByte(Motor,ref ErrorCode);
        if(ErrorCode==0)
        {
         myOutCOM.SpoolLong(GrundOfset,ref ErrorCode);
         if(ErrorCode==0)
         {
          myOutCOM.SpoolInt(SpeedMinSave,ref ErrorCode);
          if(ErrorCode==0)
          {
           myOutCOM.SpoolInt(SpeedMaxSave,ref ErrorCode);
           if(ErrorCode==0)
           {
            myOutCOM.SpoolLongInt(TimerWert,ref ErrorCode);
            if(ErrorCode==0)
            {
             myOutCOM.SpoolByte(Count,ref ErrorCode);
             if(ErrorCode==0)
             {
              myOutCOM.SpoolLong(VGMax,ref ErrorCode);
              if(ErrorCode==0)
              {
               myOutCOM.SpoolLong(Winkelz1,ref ErrorCode);
               if(ErrorCode==0)
               {
                myOutCOM.SpoolLong(Winkelz2,ref ErrorCode);
                // Winkelz2 is always sent. The following words depend on the axis group, not on
                // ErrorCode alone.
                if(Achsenzahl>0) //Einzelader in Z-Achse enthalten
                {
                 if(ErrorCode==0)
                 {
                  myOutCOM.SpoolLong(Winkelz3,ref ErrorCode);
                  if(Achsenzahl>4) //Einzelader in U-Achse enthalten
                  {
                   if(ErrorCode==0)
                   {
                    myOutCOM.SpoolLong(Winkelz4,ref ErrorCode);
                   } // if
                  }
                 } //if
                } //if //Einzelader in Z-Achse enthalten
               } //if
              } //if
             } //if
            } //if
           } //if
          } //if
         } //if
        } //if
       } //if
      } //if
     } //if

     EmulReceiveKoordinaten();

     // The brakes are applied again only after a clean send with no stop. After an error or a stop
     // they stay released.
     if(DAT.A.StopFlag==false && ErrorCode==0)
     {
      SpoolSetzeBremsen(Motor,false,out ErrorCode);
     } //if
#endregion
    } //else
   } //else
  } //SpoolUCGerade_IF5_mitBremse()
 } //class Move_Kosy
} //namespace KOSY_MOVE
