using System;
using System.Windows.Forms;
using System.IO.Ports;
using KOSY_UTILS;
using DEV_UTILS;

namespace OUTM
   {
public partial class OutCOM

    {


/// <summary>
/// Sends release paths, limit switch types and safety distances for each axis with command 227,
/// then waits for the Ok-Code and ENQ.
/// </summary>
public void SetParameterEndschalter (out int ErrorCode)
{
ErrorCode  = 0;

// max. Loesewege kappen auf 65535
DAT.A.MaxLoesewegX=Math.Min(65535,DAT.A.MaxLoesewegX);
DAT.A.MaxLoesewegY=Math.Min(65535,DAT.A.MaxLoesewegY);
DAT.A.MaxLoesewegZ=Math.Min(65535,DAT.A.MaxLoesewegZ);
DAT.A.MaxLoesewegU=Math.Min(65535,DAT.A.MaxLoesewegU);  
DAT.A.MaxLoesewegC=Math.Min(65535,DAT.A.MaxLoesewegC);  
if ((DAT.COMD.ControlProps & 16384u) == 16384u)
   {
    DAT.A.MaxLoesewegA=Math.Min(65535,DAT.A.MaxLoesewegA);  
    DAT.A.MaxLoesewegB=Math.Min(65535,DAT.A.MaxLoesewegB);  
    DAT.A.MaxLoesewegW=Math.Min(65535,DAT.A.MaxLoesewegW);  
    if ((DAT.COMD.ControlProps & 65536u) == 65536u)
       DAT.A.MaxLoesewegV=Math.Min(65535,DAT.A.MaxLoesewegV);  
   }
   
// The clamps above are stored back in DAT.A. After command 227 the values go as three blocks in
// the fixed axis order X Y Z U C, then A B W and then V, and sender and controller must keep the
// same order.
this.SendBef (227, 22, out ErrorCode, NormTOut);
if (ErrorCode != 0)   return;


//fuer Standard-Elektronik:   
  this.SendLongInt (DAT.A.MaxLoesewegX, ref ErrorCode);
  this.SendLongInt (DAT.A.MaxLoesewegY, ref ErrorCode);
  this.SendLongInt (DAT.A.MaxLoesewegZ, ref ErrorCode);
  this.SendLongInt (DAT.A.MaxLoesewegU, ref ErrorCode);
  this.SendLongInt (DAT.A.MaxLoesewegC, ref ErrorCode);

if ((DAT.COMD.ControlProps & 16384u) == 16384u)
   {
    SendLongInt (DAT.A.MaxLoesewegA, ref ErrorCode);
    SendLongInt (DAT.A.MaxLoesewegB, ref ErrorCode);
    SendLongInt (DAT.A.MaxLoesewegW, ref ErrorCode);
    if ((DAT.COMD.ControlProps & 65536u) == 65536u)
        SendLongInt (DAT.A.MaxLoesewegV, ref ErrorCode);
   }

 // Limit switch types follow all release paths and come before the safety distances.
 this.SendByte(DAT.A.EndschalterTypX, out ErrorCode);
 this.SendByte (DAT.A.EndschalterTypY, out ErrorCode);
 this.SendByte(DAT.A.EndschalterTypZ, out ErrorCode);
 this.SendByte(DAT.A.EndschalterTypU, out ErrorCode);
 this.SendByte(DAT.A.EndschalterTypC, out ErrorCode);




if ((DAT.COMD.ControlProps & 16384u) == 16384u)
   {
    SendByte (DAT.A.EndschalterTypA, out ErrorCode);
    SendByte (DAT.A.EndschalterTypB, out ErrorCode);
    SendByte (DAT.A.EndschalterTypW, out ErrorCode);
    if ((DAT.COMD.ControlProps & 65536u) == 65536u)
        SendByte (DAT.A.EndschalterTypV, out ErrorCode);
   }


    SendLongInt (DAT.A.SicherheitsabstandX, ref ErrorCode);
    SendLongInt (DAT.A.SicherheitsabstandY, ref ErrorCode);
    SendLongInt (DAT.A.SicherheitsabstandZ, ref ErrorCode);
    SendLongInt (DAT.A.SicherheitsabstandU, ref ErrorCode);
    SendLongInt (DAT.A.SicherheitsabstandC, ref ErrorCode);


if ((DAT.COMD.ControlProps & 16384u) == 16384u)
   {
    SendLongInt (DAT.A.SicherheitsabstandA, ref ErrorCode);
    SendLongInt (DAT.A.SicherheitsabstandB, ref ErrorCode);
    SendLongInt (DAT.A.SicherheitsabstandW, ref ErrorCode);
    if ((DAT.COMD.ControlProps & 65536u) == 65536u)
       SendLongInt (DAT.A.SicherheitsabstandV, ref ErrorCode);
   }


// ErrorCode is tested only once, after the whole block.
if (ErrorCode != 0)   return;

WaitCode(ACK, out ErrorCode);                                   
if (ErrorCode != 0)    return;


WaitCode (5, out ErrorCode);
               
}


/// <summary>
/// Sends the minimal pulse lengths with command 228, one byte per axis.
/// </summary>
public void SetParameterEndstufe (out int ErrorCode)

{
int impX=0,impY=0,impZ=0,impU=0,impC=0;
int impA=0,impB=0,impW=0,impV=0;

ErrorCode  = 0;

if ( (DAT.COMD.ControlProps & 16384u) != 16384u)
   {
    // With the integer setting the division truncates before the 0.5 is added, so the cast does
    // not round: 5 gives (60-22)/4 = 9. A setting of 1 gives -10/4 = -2, and Max lifts that to 1.
    impX=Math.Max (1, (int) ((DAT.A.MinimaleImpulslaengeX* 12-22)/4+0.5));
    impY=Math.Max (1, (int) ((DAT.A.MinimaleImpulslaengeY* 12-22)/4+0.5));
    impZ=Math.Max (1, (int) ((DAT.A.MinimaleImpulslaengeZ* 12-22)/4+0.5));
    impU=Math.Max (1, (int) ((DAT.A.MinimaleImpulslaengeU* 12-22)/4+0.5));
    impC=Math.Max (1, (int) ((DAT.A.MinimaleImpulslaengeC* 12-22)/4+0.5));
   }
else
   {
    // With bit 16384 set the settings go out unchanged, only raised to at least 1. A, B, W and V
    // are filled only here, because only this layout sends them.
    impX=Math.Max (1, DAT.A.MinimaleImpulslaengeX);
    impY=Math.Max (1, DAT.A.MinimaleImpulslaengeY);
    impZ=Math.Max (1, DAT.A.MinimaleImpulslaengeZ);
    impU=Math.Max (1, DAT.A.MinimaleImpulslaengeU);
    impC=Math.Max (1, DAT.A.MinimaleImpulslaengeC);
    impA=Math.Max (1, DAT.A.MinimaleImpulslaengeA);
    impB=Math.Max (1, DAT.A.MinimaleImpulslaengeB);
    impW=Math.Max (1, DAT.A.MinimaleImpulslaengeW);
    if ((DAT.COMD.ControlProps & 65536u) == 65536u)
       impV=Math.Max (1, DAT.A.MinimaleImpulslaengeV);
   }

SendBef (228, 22, out ErrorCode, NormTOut);
if (ErrorCode != 0)  return;
     
 // fuer Standard-Elektroniken 
  this.SendByte(impX, out ErrorCode);
  this.SendByte(impY, out ErrorCode);
  this.SendByte(impZ, out ErrorCode);
  this.SendByte(impU, out ErrorCode);
  this.SendByte(impC, out ErrorCode);
   
if ( (DAT.COMD.ControlProps & 16384u) == 16384u)
   {
    this.SendByte(impA, out ErrorCode);
    this.SendByte(impB, out ErrorCode);
    this.SendByte(impW, out ErrorCode);
    if ((DAT.COMD.ControlProps & 65536u) == 65536u)
        this.SendByte(impV, out ErrorCode);
   }
     WaitCode (6, out ErrorCode);          // Ok-Code  
     if (ErrorCode != 0)  return; 
     WaitCode (5, out ErrorCode);          // Wart auf ENQ (Ende des Befehls)
}
        
 


/// <summary>
/// Sends nothing and always reports 0.
/// </summary>
public void SetParameterWegmess (out int ErrorCode)

{
  ErrorCode  = 0;
}  
      


public void SetParameterUAchse (out int ErrorCode)

{
int upform=1,downform=1,hform = 1,stopform = 1;

ErrorCode  = 0;

  // With bit 16384 set nothing is sent, and ErrorCode stays 0.
  if ((DAT.COMD.ControlProps & 16384u) == 0) 
   {   
     switch (DAT.A.URampe)
       {
        case 0:
               hform = 255;
               break;
        case 1:
               hform = 211;
               break;
        case 2:
               hform = 151;
               break;
        case 3:
               hform = 140;
               break;
        case 4:
               hform = 130;
               break;
        case 5:
               hform = 110;
               break;
        case 6:
               hform = 91;
               break;
        case 7:
               hform = 31;
               break;
        case 8:
               hform = 15;
               break;
        default:
               break;
       }                       
     // Both tables are identical, so hform, downform and upform always carry the same byte. A
     // URampe outside 0..8 leaves all of them at 1.
     downform = hform;

     switch (DAT.A.URampe)
       { 
        case 0:
               upform = 255;
               break;
        case 1:
               upform = 211;
               break;
        case 2:
               upform = 151;
               break;
        case 3:
               upform = 140;
               break;
        case 4:
               upform = 130;
               break;
        case 5:
               upform = 110;
               break;
        case 6:
               upform = 91;
               break;
        case 7:
               upform = 31;
               break;
        case 8:
               upform = 15;
               break;
        default:
               break;
       }
     // A stop ramp outside 0..8 sends 1.
     switch   (DAT.A.ServoRampeNothaltUAxis)
       {
        case  0:
               stopform = 190;
               break;
        case 1:
               stopform = 170;
               break;
        case 2:
               stopform = 150;
               break;
        case 3:
               stopform = 140;
               break;
        case 4:
               stopform = 124;
               break;
        case 5:
               stopform = 62;
               break;
        case 6:
               stopform = 31;
               break;
        case 7:
               stopform = 15;
               break;
        case 8:
               stopform = 4;
               break;
        default:
               break;
       }

     this.SendBef (222, 22, out ErrorCode, NormTOut);
     if (ErrorCode != 0) return;

     this.SendByte (hform);
     this.SendByte (downform);
     this.SendByte (upform);
     this.SendByte (stopform);

     if (ErrorCode != 0)   return;

     WaitCode (6, out ErrorCode);                                   //Ok-Code
     if (ErrorCode != 0)     return;

     this.WaitCode (5, out ErrorCode);
    }
}



public void SetParameterVAchse (out int ErrorCode)
{
int upform = 1, downform = 1, hform = 1, stopform=1;

ErrorCode  = 0;

// Same tables and rules as for the U axis, sent with command 158.
if ((DAT.COMD.ControlProps & 16384u) == 0) 
   {
     switch (DAT.A.VRampe)
     { 
      case 0:
             hform = 255;
             break;
      case 1:
             hform = 211;
             break;
      case 2:
             hform = 151;
             break;
      case 3:
             hform = 140;
             break;
      case 4:
             hform = 130;
             break;
      case 5:
             hform = 110;
             break;
      case 6:
             hform = 91;
             break;
      case 7:
             hform = 31;
             break;
      case 8:
             hform = 15;
             break;
      default:
             break;
     }
  downform = hform;

 switch (DAT.A.VRampe)
       { 
        case 0:
               upform = 255;
               break;
        case 1:
               upform = 211;
               break;
        case 2:
               upform = 151;
               break;
        case 3:
               upform = 140;
               break;
        case 4:
               upform = 130;
               break;
        case 5:
               upform = 110;
               break;
        case 6:
               upform = 91;
               break;
        case 7:
               upform = 31;
               break;
        case 8:
               upform = 15;
               break;
        default:
               break;
       }

  switch (DAT.A.ServoRampeNothaltVAxis)
       {
        case 0:
               stopform = 190;
               break;
        case 1:
               stopform = 170;
               break;
        case 2:
               stopform = 150;
               break;
        case 3:
               stopform = 140;
               break;
        case 4:
               stopform = 124;
               break;
        case 5:
               stopform = 62;
               break;
        case 6: 
               stopform = 31;
               break;
        case 7:
               stopform = 15;
               break;
        case 8:
               stopform = 4;
               break;
        default:
               break;
       }

this.SendBef (158, 22, out ErrorCode, NormTOut);
  if (ErrorCode != 0)    return;

  this.SendByte (hform);
  this.SendByte (downform);
  this.SendByte (upform);
  this.SendByte (stopform);

  if (ErrorCode != 0)    return;

WaitCode (6, out ErrorCode);                                   //Ok-Code
if (ErrorCode != 0)    return;

WaitCode (5, out ErrorCode);
   }
}
        



/// <summary>
/// Sends mode, speed table index, U and C slave frequencies and the reduced current levels with
/// command 216, always as nine bytes.
/// </summary>
public void SetParameterSecurity (out int ErrorCode)

{
 ErrorCode = 0;

 int wert = 0;
 int i, anzwerte = 0;
 int mode,fl,fh,fubyte,fumit;
 int fslhigh=0,fsllow=0;
 int fs;

// bei Screenbetrieb überschreibe SecurityMode mit mode=3   (nur wenn nur HMI angeschlossen ist)
if (DAT.A.DevFlagHMIonly)
   {
    if (DAT.A.CustSet.TouchScreenMode == 25536 || DAT.A.CustSet.TouchScreenMode == 26002)
        DAT.A.SecurityMode = 3;
   }
// The IndexBAE rule is applied after the HMI rule, so mode 2 wins over 3. The HMI rule writes
// SecurityMode itself, so the change outlasts this call.
mode = DAT.A.SecurityMode;
if (DAT.A.IndexBAE == 7 || DAT.A.IndexBAE ==12)   //nur BitTest-Abfrage der Endstellungen benutrzt
     mode = 2;   

// Modeflag einschieben, wenn erforderlich (Hardware >= V 47.5)   
if ((DAT.A.VerMajorMaster > 47) || ((DAT.A.VerMajorMaster == 47) && (DAT.A.VerMinorMaster >= 5)))
   {
    // The flag goes above the low four bits: mode 3 with flag 1 gives 19. Version 47.4 skips this,
    // while 47.5 and 48.0 apply it.
    mode |= DAT.A.SecModeFlag * 16;
   }  
   
CalcTimerwert (DAT.A.ReducedAxisSpeed * DAT.A.StepFaktor, ref wert);
// Finds the last index whose table value is still <= wert and stops at the first larger one, so
// the table must be ascending. If the table is empty or its first entry is already larger, the
// index stays 0.
for (i = 0; i < DAT.A.AnzahlWerteInTabelle; i++)
    {
      if (DAT.A.FrequenzWerte[i] <= wert)
          anzwerte=i;
      else            
          break;
    }
   // The index is sent as two bytes, high byte first: 300 gives fh 1 and fl 44.
   fl = anzwerte % 256;
   fh=  anzwerte / 256;
   
   wert = CalcSlaveFreq (DAT.A.ReducedCAxisSpeed * 100);
   fslhigh=wert / 256;
   // Same split as % 256 for non-negative values: 1000 gives 3 and 232.
   fsllow = wert - 256 * (wert / 256);
   
   wert = CalcUAchseSlaveFreq (DAT.A.ReducedUAxisSpeed * 100);
   fumit=wert / 256;  
   fubyte= wert - 256 * (wert / 256);
   
   // The levels take 2 bits each, U in the top bits and X in the lowest, so each must stay within
   // 0..3. U=1, Z=2, Y=3, X=0 gives 64+32+12 = 108.
   fs = (DAT.A.ReducedCurrentLevelU << 6) |
         (DAT.A.ReducedCurrentLevelZ << 4) |
         (DAT.A.ReducedCurrentLevelY << 2) |
         (DAT.A.ReducedCurrentLevelX);
   
   // wert is reused here. From now on it holds the C current level, which is the last byte sent.
   wert = (DAT.A.ReducedCurrentLevelC);

 this.SendBef (216, 22, out ErrorCode, NormTOut);
if (ErrorCode != 0) return;

this.SendByte(mode, out ErrorCode);

this.SendByte (fh, out ErrorCode);
this.SendByte (fl, out ErrorCode);
this.SendByte (fumit, out ErrorCode);
this.SendByte (fubyte, out ErrorCode);
this.SendByte (fslhigh, out ErrorCode);
this.SendByte (fsllow, out ErrorCode);
this.SendByte (fs, out ErrorCode);
this.SendByte (wert, out ErrorCode);

if (ErrorCode != 0)   return;

WaitCode (6, out ErrorCode);                                   //Ok-Code
if (ErrorCode != 0)     return;

WaitCode (5, out ErrorCode);                                            
}



public void SetServoCAxisType (out int ErrorCode)
{
ErrorCode = 0;
SendBef (80, 22, out ErrorCode, NormTOut);
if (ErrorCode != 0)    return;

SendByte (1, out ErrorCode);
if (ErrorCode != 0)    return;
             
WaitCode (6, out ErrorCode);                                   //Ok-Code
if (ErrorCode != 0)     return;

WaitCode (5, out ErrorCode);
}


public void ReceiveOpTime (out int ErrorCode)
{
ErrorCode = 0;
// Both times are copied even when GetOpTime reports an error.
if ((DAT.COMD.ControlProps & 8192u) == 8192u)
   {
    this.GetOpTime (out ErrorCode);
    DAT.A.MachiningTime = DAT.A.InitMachiningTime;
    DAT.A.MovingTime    = DAT.A.InitMovingTime;
   }
} 
        
        

/// <summary>
/// Reads four bytes of operating time after the controller answers 6. After 21 it only waits for
/// ENQ, and any other answer returns with ErrorCode 0 and nothing read.
/// </summary>
public void GetOpTime (out int ErrorCode)
{
int i, code, n=4;
uint[] wert = new uint[4];

ErrorCode = 0;
if ((DAT.COMD.ControlProps & 8192u) == 8192u)
   {
    SendByte ((byte) 85);
  
    WaitByte (out code, out ErrorCode, NormTOut);
    if (ErrorCode != 0) return;

    if (code == 6)
        { 
         SendByte ((byte) 22);
         for (i = 0; i < n; i++)
            {
             WaitByte (out wert[i], out ErrorCode, NormTOut);
             if (ErrorCode != 0)  break;
            }
         // The acknowledge and ENQ wait also follow a failed read. The later WaitCode overwrites
         // that read error, and i < n then skips the assembly.
         SendByte ((byte) 6);
         WaitCode (5, out ErrorCode);
         if (ErrorCode != 0) return;  
        
         if (i == n)
           {
             ErrorCode = 0;
             
             // The four bytes are assembled high byte first, so 0, 0, 35, 40 gives 35*256+40 =
             // 9000. They are OR-ed into the current InitMovingTime, so the result equals the
             // received value only if that was 0 beforehand.
             DAT.A.InitMovingTime |= (wert[0] << 24);
             DAT.A.InitMovingTime |= (wert[1]  << 16);
             DAT.A.InitMovingTime |= (wert[2] << 8);
             DAT.A.InitMovingTime |= wert[3];
             // All four bytes at 255 become 0, and anything above 36000000 is replaced by 9000.
             if (DAT.A.InitMovingTime == uint.MaxValue)
                DAT.A.InitMovingTime = 0;
             if (DAT.A.InitMovingTime > 36000000)
                DAT.A.InitMovingTime = 9000;
          } 
         return;
        }
        
     
     else  if (code == 21)
            {
             WaitCode (5, out ErrorCode); 
             return;
            }
   }   
   
} 






public void GetAIN (int AinNr, out int Wert, out int ErrorCode)

{
ErrorCode = 0;
Wert = 0;

  // Input 1 is only read while bit 0 of RelaisWort is clear, otherwise ErrorCode 120 is returned
  // and nothing is sent. Every other AinNr reads with 47.
  if (AinNr == 1)
     { 
      if ((DAT.A.RelaisWort & 0x01) == 0)
          this.SendByte (46);
      else  ErrorCode = 120;
     }
  else
    this.SendByte (47);
    
   
if (ErrorCode != 0) return;
           

  SendByte ((byte) 22);
  WaitByte (out Wert, out ErrorCode, NormTOut);
  if (ErrorCode != 0) return;




this.SendByte ((byte) 6);
WaitCode (5, out ErrorCode);
}
        


public void GetDIN (ref int Muster, ref int ErrorCode)
{
int wort;

Muster = 0;
ErrorCode = 0;
this.SendByte ((byte) 48);
this.SendByte ((byte) 22);
if (ErrorCode != 0)  return;
           

WaitByte (out wort, out ErrorCode, NormTOut);
if (ErrorCode != 0)  return;

this.SendByte ((byte) 6);
this.WaitCode (5, out ErrorCode);

if (ErrorCode != 0) return;


// Keeps bits 3..5, moves bit 7 down to bit 6 and puts the inverse of bit 6 into bit 7, while bits
// 0..2 are dropped. 200 gives 8+64 = 72, and 8 gives 8+128 = 136.
Muster= wort & 0x38;
Muster += (wort & 128) / 2;
if ((wort & 64) == 0x00)
    Muster += 128;

}




/// <summary>
/// Same request as GetDIN, but returns the raw byte.
/// </summary>
public void GetDIN876 (ref int Muster, ref int ErrorCode)
{
Muster = 0;
ErrorCode = 0;
this.SendByte ((byte) 48);
this.SendByte ((byte) 22);
WaitByte (out Muster, out ErrorCode, NormTOut);
if (ErrorCode != 0)  return;
           

SendByte ((byte) 6);
WaitCode (5, out ErrorCode);
}





public void GetDIN2 (out int Muster, out int ErrorCode)
{
Muster = 0;
ErrorCode = 0;
this.SendByte (91);
this.SendByte ((byte) 22);
WaitByte (out Muster, out ErrorCode, NormTOut);
if (ErrorCode != 0)  return;
           

SendByte ((byte) 6);
WaitCode (5, out ErrorCode);
}




public void GetP8 (out int Muster, out int ErrorCode)

{
ErrorCode = 0;
SendByte (240);
SendByte ((byte) 22);
WaitByte (out Muster, out ErrorCode, NormTOut);
if (ErrorCode != 0)  return;

SendByte ((byte) 6);
WaitCode (5, out ErrorCode);
}




/// <summary>
/// Port needs at least 7 elements. On an error the remaining entries keep their old values.
/// </summary>
public void GetPorts (ref int[] Port, out int ErrorCode)

{
ErrorCode = 0;
SendByte (235);
SendByte ((byte) 22);
WaitByte (out Port[0], out ErrorCode, NormTOut);
if (ErrorCode != 0)  return;

WaitByte (out Port[1], out ErrorCode, NormTOut);
if (ErrorCode != 0)  return;
WaitByte (out Port[2], out ErrorCode, NormTOut);
if (ErrorCode != 0)  return;
WaitByte (out Port[3], out ErrorCode, NormTOut);
if (ErrorCode != 0)  return;
WaitByte (out Port[4], out ErrorCode, NormTOut);
if (ErrorCode != 0)  return;
WaitByte (out Port[5], out ErrorCode, NormTOut);
if (ErrorCode != 0)  return;
WaitByte (out Port[6], out ErrorCode, NormTOut);
if (ErrorCode != 0)  return;

SendByte ((byte) 6);
WaitCode (5, out ErrorCode);
}




/// <summary>
/// Port needs room for 18 reads. The fourteenth byte lands at index FallendeFlanken.
/// </summary>
public void GetPorts_neu (ref int[] Port, out int ErrorCode)

{
SendByte ((byte) 160);
SendByte ((byte) 22);
WaitByte (out Port[0], out ErrorCode, NormTOut);
if (ErrorCode != 0)  return;

WaitByte (out Port[1], out ErrorCode, NormTOut);
if (ErrorCode != 0)  return;
WaitByte (out Port[2], out ErrorCode, NormTOut);
if (ErrorCode != 0)  return;
WaitByte (out Port[3], out ErrorCode, NormTOut);
if (ErrorCode != 0)  return;
WaitByte (out Port[4], out ErrorCode, NormTOut);
if (ErrorCode != 0)  return;
WaitByte (out Port[5], out ErrorCode, NormTOut);
if (ErrorCode != 0)  return;
WaitByte (out Port[6], out ErrorCode, NormTOut);
if (ErrorCode != 0)  return;
WaitByte (out Port[7], out ErrorCode, NormTOut);
if (ErrorCode != 0)  return;
WaitByte (out Port[8], out ErrorCode, NormTOut);
if (ErrorCode != 0)  return;
WaitByte (out Port[9], out ErrorCode, NormTOut);
if (ErrorCode != 0)  return;
WaitByte (out Port[10], out ErrorCode, NormTOut);
if (ErrorCode != 0)  return;
WaitByte (out Port[11], out ErrorCode, NormTOut);
if (ErrorCode != 0)  return;
WaitByte (out Port[12], out ErrorCode, NormTOut);
if (ErrorCode != 0)  return;
WaitByte (out Port[FallendeFlanken], out ErrorCode, NormTOut);
if (ErrorCode != 0)  return;
WaitByte (out Port[14], out ErrorCode, NormTOut);
if (ErrorCode != 0)  return;
WaitByte (out Port[15], out ErrorCode, NormTOut);
if (ErrorCode != 0)  return;
WaitByte (out Port[16], out ErrorCode, NormTOut);
if (ErrorCode != 0)  return;
WaitByte (out Port[17], out ErrorCode, NormTOut);
if (ErrorCode != 0)  return;


SendByte ((byte) 6);
WaitCode (5, out ErrorCode);

}


public void SendKoordinaten (out int ErrorCode)

{
int PosX = 0, PosY = 0, PosZ = 0, PosU = 0, PosC = 0;
int PosA = 0, PosB = 0, PosW = 0, PosV = 0;

ErrorCode = 0;

 
this.SendBef (45, 22, out ErrorCode, NormTOut);
if (ErrorCode != 0)     return; 
// Command 45 is common to all three layouts. Bit 8192 selects the full layout with C and the extra
// axes, bit 4 selects X Y Z U divided by the axis factors, and otherwise bit 32 decides below.
if ((DAT.COMD.ControlProps & 8192u) != 8192u)
   {
if ((DAT.COMD.ControlProps & 4u) != 4u)
    {
     if ((DAT.COMD.ControlProps & 32u) != 32u)
         {
          // Hundredths, truncated toward zero: 12.345 gives 1234 and -1.7 gives -170.
          PosX = (int) ((float) DAT.A.PosIstX * 100);
          PosY = (int) ((float) DAT.A.PosIstY * 100);
          PosZ = (int) ((float) DAT.A.PosIstZ * 100);
          PosU = (int) ((float) (DAT.A.PosIstU));
   

          this.SendLong (PosX, ref ErrorCode);
          this.SendLong (PosY, ref ErrorCode);
          this.SendLong (PosZ, ref ErrorCode);
          // U is sent in this layout only with bit 1.
          if ((DAT.COMD.ControlProps & 1u) == 1u)
              this.SendLong (PosU, ref ErrorCode);
         }
      else
         {
          // This layout sends no U.
          PosX = (int) ((float)DAT.A.PosIstX / DAT.A.AchsFaktorX);
          PosY = (int) ((float)DAT.A.PosIstY / DAT.A.AchsFaktorY);
          PosZ = (int) ((float)DAT.A.PosIstZ / DAT.A.AchsFaktorZ);
          this.SendLong (PosX, ref ErrorCode);
          this.SendLong (PosY, ref ErrorCode);
          this.SendLong (PosZ, ref ErrorCode);
         }
   
     if  (ErrorCode != 0)    return; 
     this.WaitCode (6, out ErrorCode);                          // OK
     if  (ErrorCode != 0)    return;
     WaitCode (5, out ErrorCode);
    }
   else
     {
      PosX = (int) ((float)DAT.A.PosIstX / DAT.A.AchsFaktorX);
      PosY = (int) ((float)DAT.A.PosIstY / DAT.A.AchsFaktorY);
      PosZ = (int) ((float)DAT.A.PosIstZ / DAT.A.AchsFaktorZ);
      PosU = (int) (DAT.A.PosIstU);

      this.SendLong (PosX, ref ErrorCode);
      this.SendLong (PosY, ref ErrorCode);
      this.SendLong (PosZ, ref ErrorCode);
      this.SendLong (PosU, ref ErrorCode);
      if (ErrorCode != 0)     return;

      this.WaitCode (6, out ErrorCode);                                       //OK
      if (ErrorCode != 0)     return;
      this.WaitCode (5, out ErrorCode);
     }
   }
else
   {
    PosX = (int) ((float)DAT.A.PosIstX / DAT.A.AchsFaktorX);
    PosY = (int) ((float)DAT.A.PosIstY / DAT.A.AchsFaktorY);
    PosZ = (int) ((float)DAT.A.PosIstZ / DAT.A.AchsFaktorZ);
    PosU = (int) ((float)DAT.A.PosIstU / DAT.A.AchsFaktorU);

    if (DAT.A.PosIstC < 0)
        {
         PosC = (0x010 << 19) + (int) DAT.A.PosIstC | (1 << 23);

         PosC = (int) ((float) DAT.A.PosIstC / DAT.A.AchsFaktorC);
        }

    else
        {
         PosC = (int) DAT.A.PosIstC;                        //  skaliert auf 1/1  feldbus kann winkel logeiche Pos
                                                                            //  nicht direkt ausgeben
         PosC = (int) ((float) DAT.A.PosIstC / DAT.A.AchsFaktorC); // skaliert auf 0.01, feldbus kann logische Pos ausgeben 
        }

    // A, B and W need bit 16384, and V additionally needs 65536. The same nesting decides which
    // values are sent below.
    if ((DAT.COMD.ControlProps & 16384u) == 16384u)
       {
        PosA = (int) (DAT.A.PosIstA / DAT.A.AchsFaktorA);
        PosB = (int) (DAT.A.PosIstB / DAT.A.AchsFaktorB);
        PosW = (int) (DAT.A.PosIstW / DAT.A.AchsFaktorW);
        if ((DAT.COMD.ControlProps & 65536u) == 65536u)
           PosV = (int) (DAT.A.PosIstV / DAT.A.AchsFaktorV);
       }

    this.SendLong (PosX, ref ErrorCode);

    this.SendLong (PosY, ref ErrorCode);

    this.SendLong (PosZ, ref ErrorCode);

    this.SendLong (PosU , ref ErrorCode);

    this.SendLong (PosC, ref ErrorCode);
 
    if ((DAT.COMD.ControlProps & 16384u) == 16384u)
        {
         this.SendLong (PosA , ref ErrorCode);

         this.SendLong (PosB , ref ErrorCode);

         this.SendLong (PosW , ref ErrorCode);

         if ((DAT.COMD.ControlProps & 65536u) == 65536u)
             {
              this.SendLong (PosV , ref ErrorCode);
             }
        }
    if (ErrorCode != 0)     return;

    this.WaitCode (6, out ErrorCode);                                       //OK
    if (ErrorCode != 0)     return;
    this.WaitCode (5, out ErrorCode);
   }
}

        
 
/// <summary>
/// Sends nothing and always reports 0.
/// </summary>
public void SendCounterMeasure (out int ErrorCode)
{
ErrorCode = 0;
}
     
}  // end class
}  // end namespace
