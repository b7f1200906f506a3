/*
 * Turns one straight move request for the axes set in a motor bit code (1 X, 2 Y, 4 Z, 8 U, 64 B)
 * into a binary telegram sent through myOutCOM, unless an active look-ahead run takes the move
 * over. The target positions are first turned into step targets, checked against the step limits,
 * and the RealSpoolSchritte counters on DAT.A are advanced. The axis with the longest travel
 * becomes the master and the others become slaves. The end speed comes either from the LowSpeed
 * feed (SpeedFlag set) or from the fixed VG00 limits. It is trimmed per axis by the Brems factors,
 * converted to the master axis, and passed to CalcSpeedWerte and CalcTimerwert for the ramp
 * values. The command, state, axis code, ramp values, direction bits and step counts are then
 * spooled in a fixed order that stops at the first spool error, and EmulReceiveKoordinaten runs
 * last.
 */
namespace KOSY_MOVE {
    using System;
    using System.Windows.Forms;
    using OUTM;

    public partial class Move_Kosy{

/// <summary>
/// MotorSave selects the axes by bit, and MassArt nonzero makes the targets relative to the last
/// spooled position. SpeedFlag nonzero takes the speed from the LowSpeed feed, while zero uses the
/// VG00 limits. ErrorCode is 0 on success; otherwise it holds a mapped range error, 18, the servo
/// or look-ahead stop code, or the first spool error.
/// </summary>
public void SpoolUBGerade(int MotorSave, int MassArt, int SpeedFlag, double XSave, double YSave, double ZSave, double USave, double BSave, out int ErrorCode) {

  int MotorSaveLocal;

  ErrorCode = 0;
  // With look-ahead running, the move either ends the look-ahead and continues below, or is handed
  // to LookAheadUGerade, which then owns the whole move.
  if (DAT.A.LookAheadIsActive != 0) {
    // The mask 232 tests bits 8, 32, 64 and 128, so any request with U or B, or a move without
    // feed speed, stops the look-ahead first. A stop error returns before anything else is
    // changed.
    if (SpeedFlag == 0 || (MotorSave & 232) != 0) {
      StopLookAhead(out ErrorCode);
      if (ErrorCode != 0) return;
    }
    else {
      LookAheadUGerade(MotorSave, MassArt, SpeedFlag, XSave, YSave, ZSave, USave, out ErrorCode);
      return;
    }
  }

  double maxWeg = 0;                           // Schritte der Master-Achse
  double VorschubMaster = 0;

  double WegZeit;                              // effektive duchschittliche Vorschubgeschwindigkeit
  double WegSchrittNorm;
  double AnzSchritte;

  int directionX = 0;                          // Richtung in die der Motor drehen muss. 1: negativ  0: positiv
  int directionY = 0;
  int directionZ = 0;
  int directionU = 0;
  int directionB = 0;

  int LenDataZL;

  int BremswegX;
  int BremswegY;
  int BremswegZ;
  int BremswegU;

  int AchsMotorCode;
  int MotorBremsFlag;
  int StateFlag;
  int SpoolBefehl;

  int DiffCodeH;

  // The master and slave step slots that no axis fills stay 0 and are spooled as 0.
  int StartMasterswitch = 0;
  int StartMasterTimer = 0;
  int StepsSlave1 = 0;
  int StepsSlave2 = 0;
  int StepsSlave3 = 0;
  int StepsSlave4 = 0;

  int Winkel1;
  int Winkel2;
  int Winkel3;
  int Winkel4;

  int BeschlFaktor;
  int BeschlFaktorX = 0;
  int BeschlFaktorY = 0;

  int TVG;                                    // Startgeschwindigkeit
  int TendVG;                                 // Endgeschwindigkeit
  int TendVG10;
  int ConstBeschl = 0;
  int MinVG;

  double VorschubLocal;
  double DiffBremswert;

  int MasterAchse = 0;

  // BeschlFaktor and SlowOffset are reset on every call. SlowOffset only becomes 128 in the
  // cursor-speed branch and is added to the state byte just before spooling.
  BeschlFaktor = 0;
  DAT.A.SlowOffset = 0;
  StateFlag = 0;

  // The display value is set to the requested feed first; the effective path speed replaces it
  // near the end through RealLowSpeed and the same event number 8.
  DAT.A.AnzVorschub = DAT.A.LowSpeed.ToString();
  OnMoveKosy_ValueChanged(8);

  // MotorSaveLocal keeps the request as given. AchsMotorCode loses the bits of axes with zero
  // travel, and the depth-correction test further down still looks at the original request.
  MotorSaveLocal= MotorSave;
  AchsMotorCode = MotorSaveLocal;
  MotorBremsFlag= 0;

  // The lock check runs on the raw request before any target is computed, so returning 18 leaves
  // all positions and counters on DAT.A untouched.
  if ((AchsMotorCode & 8) != 0) {
    if ((DAT.COMD.ControlProps & 1) == 0) {
      ErrorCode = 18;                         // Service-Schloß aktiv !
      return;
    }
  }

  LenDataZL = 0;

  // Without a Z axis, the Z bit is cleared, so a Z target is ignored and StepsDiffAbsZ ends up 0
  // in the else branch below.
  if (DAT.A.MitZAchse == false) {
    AchsMotorCode &= 251;
  }
  // Relative mode adds each delta to the last spooled position of that axis, so successive
  // relative moves chain onto one another.
  if (MassArt != 0) {                          // bezogen auf letzter Gerade beim Benutzer
    if ((AchsMotorCode & 1) == 1) DAT.A.PosSollX = DAT.A.SpoolPosIstX + XSave;
    if ((AchsMotorCode & 2) == 2) DAT.A.PosSollY = DAT.A.SpoolPosIstY + YSave;
    if ((AchsMotorCode & 4) == 4) DAT.A.PosSollZ = DAT.A.SpoolPosIstZ + ZSave;
    if ((AchsMotorCode & 8) == 8) DAT.A.PosSollU = DAT.A.SpoolPosIstU + USave;
    if ((AchsMotorCode & 64) == 64) DAT.A.PosSollB = DAT.A.SpoolPosIstB + BSave;
  }
  else {
    // Absolute mode measures the target from the sum of the two reference offsets of the axis.
    if ((AchsMotorCode & 1) == 1) DAT.A.PosSollX = DAT.A.TempPosRefX + DAT.A.PosRefX + XSave;
    if ((AchsMotorCode & 2) == 2) DAT.A.PosSollY = DAT.A.TempPosRefY + DAT.A.PosRefY + YSave;
    if ((AchsMotorCode & 4) == 4) DAT.A.PosSollZ = DAT.A.TempPosRefZ + DAT.A.PosRefZ + ZSave;
    if ((AchsMotorCode & 8) == 8) DAT.A.PosSollU = DAT.A.TempPosRefU + DAT.A.PosRefU + USave;
    if ((AchsMotorCode & 64) == 64) DAT.A.PosSollB = DAT.A.TempPosRefB + DAT.A.PosRefB + BSave;
  }
  if ((AchsMotorCode & 1) == 1) {
    // The step target is rounded by adding 0.5 before the int cast. For example, PosSollX 10.0
    // with AchsFaktorX 0.01 gives 1000.5, which becomes 1000 steps.
    DAT.A.StepsSollX = (int)((DAT.A.PosSollX / DAT.A.AchsFaktorX) + 0.5);
    // Valid step targets lie between 0 and StepsMax + 2. A target outside that range sets the axis
    // bit in ErrorCode, and the checks for the other axes still run, so several bits can add up.
    if (0 <= DAT.A.StepsSollX && DAT.A.StepsSollX <= DAT.A.StepsMaxX + 2){
      DAT.A.StepsDiffX = DAT.A.StepsSollX - DAT.A.RealSpoolSchritteX;
      if (DAT.A.StepsDiffX >= 0) {
        directionX = 0;
      }
      else {
        directionX = 1;
      }
      DAT.A.StepsDiffAbsX = Math.Abs(DAT.A.StepsDiffX);
      // An axis that is already at its target is removed from AchsMotorCode. This keeps it out of
      // the master choice, the axis-count speed limits and the spooled axis code.
      if (DAT.A.StepsDiffAbsX == 0) AchsMotorCode &= 254;
    }
    else {
      ErrorCode |= 1;
    }
  }
  else {
    // Unselected axes get a travel of 0, which is what lets the slave slots and the path norm
    // below use every StepsDiffAbs field without further checks.
    DAT.A.StepsDiffAbsX = 0;
  }
  if ((AchsMotorCode & 2) == 2) {
    DAT.A.StepsSollY = (int)((DAT.A.PosSollY / DAT.A.AchsFaktorY) + 0.5);
    if (0 <= DAT.A.StepsSollY && DAT.A.StepsSollY <= DAT.A.StepsMaxY + 2){
      DAT.A.StepsDiffY = DAT.A.StepsSollY - DAT.A.RealSpoolSchritteY;
      if (DAT.A.StepsDiffY >= 0) {
        directionY = 0;
      }
      else {
        directionY = 1;
      }
      DAT.A.StepsDiffAbsY = Math.Abs(DAT.A.StepsDiffY);
      if (DAT.A.StepsDiffAbsY == 0) AchsMotorCode &= 253;
    }
    else {
      ErrorCode |= 2;
    }
  }
  else {
    DAT.A.StepsDiffAbsY = 0;
  }
  if ((AchsMotorCode & 4) == 4) {
    DAT.A.StepsSollZ = (int)((DAT.A.PosSollZ / DAT.A.AchsFaktorZ) + 0.5);
    if (0 <= DAT.A.StepsSollZ && DAT.A.StepsSollZ <= DAT.A.StepsMaxZ + 2){
      DAT.A.StepsDiffZ = DAT.A.StepsSollZ - DAT.A.RealSpoolSchritteZ;
      if (DAT.A.StepsDiffZ >= 0) {
        directionZ = 0;
      }
      else {
        directionZ = 1;
      }
      DAT.A.StepsDiffAbsZ = Math.Abs(DAT.A.StepsDiffZ);
      if (DAT.A.StepsDiffAbsZ == 0) {
        AchsMotorCode &= 251;
      }
    }
    else {
      ErrorCode |= 4;
    }
  }
  else {
    DAT.A.StepsDiffAbsZ = 0;
  }
  if ((AchsMotorCode & 8) == 8) {
    DAT.A.StepsSollU = (int)((DAT.A.PosSollU / DAT.A.AchsFaktorU) + 0.5);
    if (0 <= DAT.A.StepsSollU && DAT.A.StepsSollU <= DAT.A.StepsMaxU + 2){
      DAT.A.StepsDiffU = DAT.A.StepsSollU - DAT.A.RealSpoolSchritteU;
      if (DAT.A.StepsDiffU >= 0) {
        directionU = 0;
      }
      else {
        directionU = 1;
      }
      DAT.A.StepsDiffAbsU = Math.Abs(DAT.A.StepsDiffU);
      if (DAT.A.StepsDiffAbsU == 0) {
        AchsMotorCode &= 247;
      }
      else {
        // Before U moves, its servo is switched on if it was marked off. A servo error returns at
        // once, before B is checked and before any counter moves, even if another axis already
        // failed its range check.
        if (DAT.A.UAxisAntriebsmotor == 0) {
          if (DAT.A.ServoAusUAchse != 0) {
            int ServoErrorCode;
            SpoolUServoAnAus(1, out ServoErrorCode);
            if (ServoErrorCode != 0) {
              ErrorCode = ServoErrorCode;
              return;
            }
            DAT.A.ServoAusUAchse = 0;
          }
        }
      }
    }
    else {
      ErrorCode |= 8;
    }
  }
  else {
    DAT.A.StepsDiffAbsU = 0;
  }
  if ((AchsMotorCode & 64) == 64) {
    DAT.A.StepsSollB = (int)((DAT.A.PosSollB / DAT.A.AchsFaktorB) + 0.5);
    if (0 <= DAT.A.StepsSollB && DAT.A.StepsSollB <= DAT.A.StepsMaxB + 2){
      DAT.A.StepsDiffB = DAT.A.StepsSollB - DAT.A.RealSpoolSchritteB;
      if (DAT.A.StepsDiffB >= 0) {
        directionB = 0;
      }
      else {
        directionB = 1;
      }
      DAT.A.StepsDiffAbsB = Math.Abs(DAT.A.StepsDiffB);
      if (DAT.A.StepsDiffAbsB == 0) {
        AchsMotorCode &= 191;
      }
    }
    else {
      ErrorCode |= 0x40;
    }
  }
  else {
    DAT.A.StepsDiffAbsB = 0;
  }

  // If no selected axis has to move, the call returns with ErrorCode 0, spools nothing and leaves
  // the step counters as they were.
  if (AchsMotorCode == 0) {
    return;
  }

  if (ErrorCode != 0) {
    // The ORed axis bits are mapped into separate error numbers by range. For example, X and U
    // both out of range gives 1|8 = 9, which becomes 133. A B failure alone gives 0x40, which
    // becomes 247. Values 1 to 7, where only X, Y or Z failed, fall through every branch and are
    // returned as they are.
    if (ErrorCode >= 8 && ErrorCode <= 0x1F) {
      ErrorCode += 124;
    }
    else if (ErrorCode > 0x1F && ErrorCode <= 0x27) {
       ErrorCode += 171;
    }
    else if (ErrorCode > 0x3F && ErrorCode < 0x80) {
       ErrorCode += 183;
    }
    else if (ErrorCode >= 0x80 && ErrorCode < 0xC0) {
       ErrorCode += 151;
    }
    else if (ErrorCode >= 0xC0) {
       ErrorCode += 119;
    }
    return;
  }

  double ax;
  double ay;
  double az;
  double au;
  double ab;

  // The travels are copied as doubles for the master travel, the path norm and the speed
  // projection below.
  ax = DAT.A.StepsDiffAbsX;
  ay = DAT.A.StepsDiffAbsY;
  az = DAT.A.StepsDiffAbsZ;
  au = DAT.A.StepsDiffAbsU;
  ab = DAT.A.StepsDiffAbsB;

  // The spooled step counters are advanced to the targets here, before any byte is sent. The
  // previous value is kept in OldRealspoolSchritte. The Z-up early return and a spool error later
  // in the method still leave the counters at the new values.
  if ((AchsMotorCode & 1) == 1) {
    DAT.A.OldRealspoolSchritteX = DAT.A.RealSpoolSchritteX;
    if (directionX != 0) {
      DAT.A.RealSpoolSchritteX -= DAT.A.StepsDiffAbsX;
    }
    else {
      DAT.A.RealSpoolSchritteX += DAT.A.StepsDiffAbsX;
    }
  }
  if ((AchsMotorCode & 2) == 2) {
    DAT.A.OldRealspoolSchritteY = DAT.A.RealSpoolSchritteY;
    if (directionY != 0) {
      DAT.A.RealSpoolSchritteY -= DAT.A.StepsDiffAbsY;
    }
    else {
      DAT.A.RealSpoolSchritteY += DAT.A.StepsDiffAbsY;
    }
  }
  if ((AchsMotorCode & 4) == 4) {
    DAT.A.OldRealspoolSchritteZ = DAT.A.RealSpoolSchritteZ;
    if (directionZ != 0) {
      DAT.A.RealSpoolSchritteZ -= DAT.A.StepsDiffAbsZ;
    }
    else {
      DAT.A.RealSpoolSchritteZ += DAT.A.StepsDiffAbsZ;
    }
  }
  if ((AchsMotorCode & 8) == 8) {
    DAT.A.OldRealspoolSchritteU = DAT.A.RealSpoolSchritteU;
    if (directionU != 0) {
      DAT.A.RealSpoolSchritteU -= DAT.A.StepsDiffAbsU;
    }
    else {
      DAT.A.RealSpoolSchritteU += DAT.A.StepsDiffAbsU;
    }
  }
  if ((AchsMotorCode & 64) == 64) {
    DAT.A.OldRealspoolSchritteB = DAT.A.RealSpoolSchritteB;
    if (directionB != 0) {
      DAT.A.RealSpoolSchritteB -= DAT.A.StepsDiffAbsB;
    }
    else {
      DAT.A.RealSpoolSchritteB += DAT.A.StepsDiffAbsB;
    }
  }

  // The master is the moving axis with the largest travel; ties go to the first axis tested, in
  // the order X, Y, Z, U, B. For example, X 100 and Y 100 gives master X with StateFlag 0.
  // StartMasterswitch holds the master steps, and the slaves follow in X, Y, Z, U, B order with
  // the master left out.
  switch (AchsMotorCode & 79) {
    case 1:
    case 2:
    case 3:
    case 4:
    case 5:
    case 6:
    case 7:
      MotorBremsFlag= 0;
      if (DAT.A.StepsDiffAbsX >= DAT.A.StepsDiffAbsY && DAT.A.StepsDiffAbsX >= DAT.A.StepsDiffAbsZ) {
        StateFlag  =  0;
        StartMasterswitch = DAT.A.StepsDiffAbsX;
        StartMasterTimer  = DAT.A.StepsDiffAbsX / 2;
        StepsSlave1 = DAT.A.StepsDiffAbsY;
        StepsSlave2 = DAT.A.StepsDiffAbsZ;
      }
      else if (DAT.A.StepsDiffAbsY >= DAT.A.StepsDiffAbsX && DAT.A.StepsDiffAbsY >= DAT.A.StepsDiffAbsZ) {
        StateFlag  =  1;
        StartMasterswitch = DAT.A.StepsDiffAbsY;
        StartMasterTimer  = DAT.A.StepsDiffAbsY / 2;
        StepsSlave1 = DAT.A.StepsDiffAbsX;
        StepsSlave2 = DAT.A.StepsDiffAbsZ;
      }
      else {
        StateFlag  =  2;
        StartMasterswitch = DAT.A.StepsDiffAbsZ;
        StartMasterTimer  = DAT.A.StepsDiffAbsZ / 2;
        StepsSlave1 = DAT.A.StepsDiffAbsX;
        StepsSlave2 = DAT.A.StepsDiffAbsY;
      }
      MasterAchse = StateFlag;
      break;
    // With U involved and no B, MotorBremsFlag 1 to 4 later selects command 65 and a third slave
    // slot. StateFlag is moved by 28 from the pure master index 0 to 4, which MasterAchse keeps.
    case 8:
    case 9:
    case 10:
    case 11:
      MotorBremsFlag= 1;
      if (DAT.A.StepsDiffAbsX >= DAT.A.StepsDiffAbsY && DAT.A.StepsDiffAbsX >= DAT.A.StepsDiffAbsU) {
        StateFlag  =  0;
        StartMasterswitch = DAT.A.StepsDiffAbsX;
        StartMasterTimer  = DAT.A.StepsDiffAbsX / 2;
        StepsSlave1 = DAT.A.StepsDiffAbsY;
        StepsSlave2 = DAT.A.StepsDiffAbsZ;
        StepsSlave3 = DAT.A.StepsDiffAbsU;
      }
      else if (DAT.A.StepsDiffAbsY >= DAT.A.StepsDiffAbsX && DAT.A.StepsDiffAbsY >= DAT.A.StepsDiffAbsU) {
        StateFlag  =  1;
        StartMasterswitch = DAT.A.StepsDiffAbsY;
        StartMasterTimer  = DAT.A.StepsDiffAbsY / 2;
        StepsSlave1 = DAT.A.StepsDiffAbsX;
        StepsSlave2 = DAT.A.StepsDiffAbsZ;
        StepsSlave3 = DAT.A.StepsDiffAbsU;
      }
      else {
        StateFlag  =  3;
        StartMasterswitch = DAT.A.StepsDiffAbsU;
        StartMasterTimer  = DAT.A.StepsDiffAbsU / 2;
        StepsSlave1 = DAT.A.StepsDiffAbsX;
        StepsSlave2 = DAT.A.StepsDiffAbsY;
        StepsSlave3 = DAT.A.StepsDiffAbsZ;
      }
      MasterAchse = StateFlag;
      StateFlag += 28;
      break;
    case 12:
    case 13:
      MotorBremsFlag= 2;
      if (DAT.A.StepsDiffAbsX >= DAT.A.StepsDiffAbsZ && DAT.A.StepsDiffAbsX >= DAT.A.StepsDiffAbsU) {
        StateFlag  =  0;
        StartMasterswitch = DAT.A.StepsDiffAbsX;
        StartMasterTimer  = DAT.A.StepsDiffAbsX / 2;
        StepsSlave1 = DAT.A.StepsDiffAbsY;
        StepsSlave2 = DAT.A.StepsDiffAbsZ;
        StepsSlave3 = DAT.A.StepsDiffAbsU;
      }
      else if (DAT.A.StepsDiffAbsZ >= DAT.A.StepsDiffAbsX && DAT.A.StepsDiffAbsZ >= DAT.A.StepsDiffAbsU) {
        StateFlag  =  2;
        StartMasterswitch = DAT.A.StepsDiffAbsZ;
        StartMasterTimer  = DAT.A.StepsDiffAbsZ / 2;
        StepsSlave1 = DAT.A.StepsDiffAbsX;
        StepsSlave2 = DAT.A.StepsDiffAbsY;
        StepsSlave3 = DAT.A.StepsDiffAbsU;
      }
      else {
        StateFlag  =  3;
        StartMasterswitch = DAT.A.StepsDiffAbsU;
        StartMasterTimer  = DAT.A.StepsDiffAbsU / 2;
        StepsSlave1 = DAT.A.StepsDiffAbsX;
        StepsSlave2 = DAT.A.StepsDiffAbsY;
        StepsSlave3 = DAT.A.StepsDiffAbsZ;
      }
      MasterAchse = StateFlag;
      StateFlag += 28;
      break;
    case 14:
      MotorBremsFlag= 3;
      if (DAT.A.StepsDiffAbsY >= DAT.A.StepsDiffAbsZ && DAT.A.StepsDiffAbsY >= DAT.A.StepsDiffAbsU) {
        StateFlag  =  1;
        StartMasterswitch = DAT.A.StepsDiffAbsY;
        StartMasterTimer  = DAT.A.StepsDiffAbsY / 2;
        StepsSlave1 = DAT.A.StepsDiffAbsX;
        StepsSlave2 = DAT.A.StepsDiffAbsZ;
        StepsSlave3 = DAT.A.StepsDiffAbsU;
      }
      else if (DAT.A.StepsDiffAbsZ >= DAT.A.StepsDiffAbsY && DAT.A.StepsDiffAbsZ >= DAT.A.StepsDiffAbsU) {
        StateFlag  =  2;
        StartMasterswitch = DAT.A.StepsDiffAbsZ;
        StartMasterTimer  = DAT.A.StepsDiffAbsZ / 2;
        StepsSlave1 = DAT.A.StepsDiffAbsX;
        StepsSlave2 = DAT.A.StepsDiffAbsY;
        StepsSlave3 = DAT.A.StepsDiffAbsU;
      }
      else {
        StateFlag  =  3;
        StartMasterswitch = DAT.A.StepsDiffAbsU;
        StartMasterTimer  = DAT.A.StepsDiffAbsU / 2;
        StepsSlave1 = DAT.A.StepsDiffAbsX;
        StepsSlave2 = DAT.A.StepsDiffAbsY;
        StepsSlave3 = DAT.A.StepsDiffAbsZ;
      }
      MasterAchse = StateFlag;
      StateFlag += 28;
      break;
    case 15:
      MotorBremsFlag= 4;
      if (DAT.A.StepsDiffAbsX >= DAT.A.StepsDiffAbsY && DAT.A.StepsDiffAbsX >= DAT.A.StepsDiffAbsZ && DAT.A.StepsDiffAbsX >= DAT.A.StepsDiffAbsU) {
        StateFlag  =  0;
        StartMasterswitch = DAT.A.StepsDiffAbsX;
        StartMasterTimer  = DAT.A.StepsDiffAbsX / 2;
        StepsSlave1 = DAT.A.StepsDiffAbsY;
        StepsSlave2 = DAT.A.StepsDiffAbsZ;
        StepsSlave3 = DAT.A.StepsDiffAbsU;
      }
      else if (DAT.A.StepsDiffAbsY >= DAT.A.StepsDiffAbsX && DAT.A.StepsDiffAbsY >= DAT.A.StepsDiffAbsZ && DAT.A.StepsDiffAbsY >= DAT.A.StepsDiffAbsU) {
        StateFlag  =  1;
        StartMasterswitch = DAT.A.StepsDiffAbsY;
        StartMasterTimer  = DAT.A.StepsDiffAbsY / 2;
        StepsSlave1 = DAT.A.StepsDiffAbsX;
        StepsSlave2 = DAT.A.StepsDiffAbsZ;
        StepsSlave3 = DAT.A.StepsDiffAbsU;
      }
      else if (DAT.A.StepsDiffAbsZ >= DAT.A.StepsDiffAbsX && DAT.A.StepsDiffAbsZ >= DAT.A.StepsDiffAbsY && DAT.A.StepsDiffAbsZ >= DAT.A.StepsDiffAbsU) {
        StateFlag  =  2;
        StartMasterswitch = DAT.A.StepsDiffAbsZ;
        StartMasterTimer  = DAT.A.StepsDiffAbsZ / 2;
        StepsSlave1 = DAT.A.StepsDiffAbsX;
        StepsSlave2 = DAT.A.StepsDiffAbsY;
        StepsSlave3 = DAT.A.StepsDiffAbsU;
      }
      else {
        StateFlag  =  3;
        StartMasterswitch = DAT.A.StepsDiffAbsU;
        StartMasterTimer  = DAT.A.StepsDiffAbsU / 2;
        StepsSlave1 = DAT.A.StepsDiffAbsX;
        StepsSlave2 = DAT.A.StepsDiffAbsY;
        StepsSlave3 = DAT.A.StepsDiffAbsZ;
      }
      MasterAchse = StateFlag;
      StateFlag += 28;
      break;
    // With B involved, MotorBremsFlag 5 or higher later selects command 84 and a fourth slave
    // slot. B becomes master only when no other axis is ahead of it.
    case 64:
    case 65:
    case 66:
    case 67:
      MotorBremsFlag= 5;
      if (DAT.A.StepsDiffAbsX >= DAT.A.StepsDiffAbsY && DAT.A.StepsDiffAbsX >= DAT.A.StepsDiffAbsB) {
        StateFlag  =  0;
        StartMasterswitch = DAT.A.StepsDiffAbsX;
        StartMasterTimer  = DAT.A.StepsDiffAbsX / 2;
        StepsSlave1 = DAT.A.StepsDiffAbsY;
        StepsSlave2 = DAT.A.StepsDiffAbsZ;
        StepsSlave3 = DAT.A.StepsDiffAbsU;
        StepsSlave4 = DAT.A.StepsDiffAbsB;
      }
      else if (DAT.A.StepsDiffAbsY >= DAT.A.StepsDiffAbsX && DAT.A.StepsDiffAbsY >= DAT.A.StepsDiffAbsB) {
        StateFlag  =  1;
        StartMasterswitch = DAT.A.StepsDiffAbsY;
        StartMasterTimer  = DAT.A.StepsDiffAbsY / 2;
        StepsSlave1 = DAT.A.StepsDiffAbsX;
        StepsSlave2 = DAT.A.StepsDiffAbsZ;
        StepsSlave3 = DAT.A.StepsDiffAbsU;
        StepsSlave4 = DAT.A.StepsDiffAbsB;
      }
      else {
        StateFlag  =  4;
        StartMasterswitch = DAT.A.StepsDiffAbsB;
        StartMasterTimer  = DAT.A.StepsDiffAbsB / 2;
        StepsSlave1 = DAT.A.StepsDiffAbsX;
        StepsSlave2 = DAT.A.StepsDiffAbsY;
        StepsSlave3 = DAT.A.StepsDiffAbsZ;
        StepsSlave4 = DAT.A.StepsDiffAbsU;
      }
      MasterAchse = StateFlag;
      StateFlag += 28;
      break;
    case 68:
    case 69:
      MotorBremsFlag= 6;
      if (DAT.A.StepsDiffAbsX >= DAT.A.StepsDiffAbsZ && DAT.A.StepsDiffAbsX >= DAT.A.StepsDiffAbsB) {
        StateFlag  =  0;
        StartMasterswitch = DAT.A.StepsDiffAbsX;
        StartMasterTimer  = DAT.A.StepsDiffAbsX / 2;
        StepsSlave1 = DAT.A.StepsDiffAbsY;
        StepsSlave2 = DAT.A.StepsDiffAbsZ;
        StepsSlave3 = DAT.A.StepsDiffAbsU;
        StepsSlave4 = DAT.A.StepsDiffAbsB;
      }
      else if (DAT.A.StepsDiffAbsZ >= DAT.A.StepsDiffAbsX && DAT.A.StepsDiffAbsZ >= DAT.A.StepsDiffAbsB) {
        StateFlag  =  2;
        StartMasterswitch = DAT.A.StepsDiffAbsZ;
        StartMasterTimer  = DAT.A.StepsDiffAbsZ / 2;
        StepsSlave1 = DAT.A.StepsDiffAbsX;
        StepsSlave2 = DAT.A.StepsDiffAbsY;
        StepsSlave3 = DAT.A.StepsDiffAbsU;
        StepsSlave4 = DAT.A.StepsDiffAbsB;
      }
      else {
        StateFlag  =  4;
        StartMasterswitch = DAT.A.StepsDiffAbsB;
        StartMasterTimer  = DAT.A.StepsDiffAbsB / 2;
        StepsSlave1 = DAT.A.StepsDiffAbsX;
        StepsSlave2 = DAT.A.StepsDiffAbsY;
        StepsSlave3 = DAT.A.StepsDiffAbsZ;
        StepsSlave4 = DAT.A.StepsDiffAbsU;
      }
      MasterAchse = StateFlag;
      StateFlag += 28;
      break;
    case 70:
    case 71:
      MotorBremsFlag= 7;
      if (DAT.A.StepsDiffAbsX >= DAT.A.StepsDiffAbsY && DAT.A.StepsDiffAbsX >= DAT.A.StepsDiffAbsZ && DAT.A.StepsDiffAbsX >= DAT.A.StepsDiffAbsB) {
        StateFlag  =  0;
        StartMasterswitch = DAT.A.StepsDiffAbsX;
        StartMasterTimer  = DAT.A.StepsDiffAbsX / 2;
        StepsSlave1 = DAT.A.StepsDiffAbsY;
        StepsSlave2 = DAT.A.StepsDiffAbsZ;
        StepsSlave3 = DAT.A.StepsDiffAbsU;
        StepsSlave4 = DAT.A.StepsDiffAbsB;
      }
      else if (DAT.A.StepsDiffAbsY >= DAT.A.StepsDiffAbsX && DAT.A.StepsDiffAbsY >= DAT.A.StepsDiffAbsZ && DAT.A.StepsDiffAbsY >= DAT.A.StepsDiffAbsB) {
        StateFlag  =  1;
        StartMasterswitch = DAT.A.StepsDiffAbsY;
        StartMasterTimer  = DAT.A.StepsDiffAbsY / 2;
        StepsSlave1 = DAT.A.StepsDiffAbsX;
        StepsSlave2 = DAT.A.StepsDiffAbsZ;
        StepsSlave3 = DAT.A.StepsDiffAbsU;
        StepsSlave4 = DAT.A.StepsDiffAbsB;
      }
      else if (DAT.A.StepsDiffAbsZ >= DAT.A.StepsDiffAbsX && DAT.A.StepsDiffAbsZ >= DAT.A.StepsDiffAbsY && DAT.A.StepsDiffAbsZ >= DAT.A.StepsDiffAbsB) {
        StateFlag  =  2;
        StartMasterswitch = DAT.A.StepsDiffAbsZ;
        StartMasterTimer  = DAT.A.StepsDiffAbsZ / 2;
        StepsSlave1 = DAT.A.StepsDiffAbsX;
        StepsSlave2 = DAT.A.StepsDiffAbsY;
        StepsSlave3 = DAT.A.StepsDiffAbsU;
        StepsSlave4 = DAT.A.StepsDiffAbsB;
      }
      else {
        StateFlag  =  4;
        StartMasterswitch = DAT.A.StepsDiffAbsB;
        StartMasterTimer  = DAT.A.StepsDiffAbsB / 2;
        StepsSlave1 = DAT.A.StepsDiffAbsX;
        StepsSlave2 = DAT.A.StepsDiffAbsY;
        StepsSlave3 = DAT.A.StepsDiffAbsZ;
        StepsSlave4 = DAT.A.StepsDiffAbsU;
      }
      MasterAchse = StateFlag;
      StateFlag += 28;
      break;
    case 72:
    case 73:
    case 74:
    case 75:
      MotorBremsFlag= 7;
      if (DAT.A.StepsDiffAbsX >= DAT.A.StepsDiffAbsY && DAT.A.StepsDiffAbsX >= DAT.A.StepsDiffAbsU && DAT.A.StepsDiffAbsX >= DAT.A.StepsDiffAbsB) {
        StateFlag  =  0;
        StartMasterswitch = DAT.A.StepsDiffAbsX;
        StartMasterTimer  = DAT.A.StepsDiffAbsX / 2;
        StepsSlave1 = DAT.A.StepsDiffAbsY;
        StepsSlave2 = DAT.A.StepsDiffAbsZ;
        StepsSlave3 = DAT.A.StepsDiffAbsU;
        StepsSlave4 = DAT.A.StepsDiffAbsB;
      }
      else if (DAT.A.StepsDiffAbsY >= DAT.A.StepsDiffAbsX && DAT.A.StepsDiffAbsY >= DAT.A.StepsDiffAbsU
               && DAT.A.StepsDiffAbsY >= DAT.A.StepsDiffAbsB) {
        StateFlag  =  1;
        StartMasterswitch = DAT.A.StepsDiffAbsY;
        StartMasterTimer  = DAT.A.StepsDiffAbsY / 2;
        StepsSlave1 = DAT.A.StepsDiffAbsX;
        StepsSlave2 = DAT.A.StepsDiffAbsZ;
        StepsSlave3 = DAT.A.StepsDiffAbsU;
        StepsSlave4 = DAT.A.StepsDiffAbsB;
      }
      else if (DAT.A.StepsDiffAbsU >= DAT.A.StepsDiffAbsX && DAT.A.StepsDiffAbsU >= DAT.A.StepsDiffAbsY
               && DAT.A.StepsDiffAbsU >= DAT.A.StepsDiffAbsB) {
        StateFlag  =  3;
        StartMasterswitch = DAT.A.StepsDiffAbsU;
        StartMasterTimer  = DAT.A.StepsDiffAbsU / 2;
        StepsSlave1 = DAT.A.StepsDiffAbsX;
        StepsSlave2 = DAT.A.StepsDiffAbsY;
        StepsSlave3 = DAT.A.StepsDiffAbsZ;
        StepsSlave4 = DAT.A.StepsDiffAbsB;
      }
      else {
        StateFlag  =  4;
        StartMasterswitch = DAT.A.StepsDiffAbsB;
        StartMasterTimer  = DAT.A.StepsDiffAbsB / 2;
        StepsSlave1 = DAT.A.StepsDiffAbsX;
        StepsSlave2 = DAT.A.StepsDiffAbsY;
        StepsSlave3 = DAT.A.StepsDiffAbsZ;
        StepsSlave4 = DAT.A.StepsDiffAbsU;
      }
      MasterAchse = StateFlag;
      StateFlag += 28;
      break;
    case 76:
    case 77:
      MotorBremsFlag= 8;
      if (DAT.A.StepsDiffAbsX >= DAT.A.StepsDiffAbsZ && DAT.A.StepsDiffAbsX >= DAT.A.StepsDiffAbsU && DAT.A.StepsDiffAbsX >= DAT.A.StepsDiffAbsB) {
        StateFlag  =  0;
        StartMasterswitch = DAT.A.StepsDiffAbsX;
        StartMasterTimer  = DAT.A.StepsDiffAbsX / 2;
        StepsSlave1 = DAT.A.StepsDiffAbsY;
        StepsSlave2 = DAT.A.StepsDiffAbsZ;
        StepsSlave3 = DAT.A.StepsDiffAbsU;
        StepsSlave4 = DAT.A.StepsDiffAbsB;
      }
      else if (DAT.A.StepsDiffAbsZ >= DAT.A.StepsDiffAbsX && DAT.A.StepsDiffAbsZ >= DAT.A.StepsDiffAbsU
               && DAT.A.StepsDiffAbsZ >= DAT.A.StepsDiffAbsB) {
        StateFlag  =  2;
        StartMasterswitch = DAT.A.StepsDiffAbsZ;
        StartMasterTimer  = DAT.A.StepsDiffAbsZ / 2;
        StepsSlave1 = DAT.A.StepsDiffAbsX;
        StepsSlave2 = DAT.A.StepsDiffAbsY;
        StepsSlave3 = DAT.A.StepsDiffAbsU;
        StepsSlave4 = DAT.A.StepsDiffAbsB;
      }
      else if (DAT.A.StepsDiffAbsU >= DAT.A.StepsDiffAbsX && DAT.A.StepsDiffAbsU >= DAT.A.StepsDiffAbsZ
               && DAT.A.StepsDiffAbsU >= DAT.A.StepsDiffAbsB) {
        StateFlag  =  3;
        StartMasterswitch = DAT.A.StepsDiffAbsU;
        StartMasterTimer  = DAT.A.StepsDiffAbsU / 2;
        StepsSlave1 = DAT.A.StepsDiffAbsX;
        StepsSlave2 = DAT.A.StepsDiffAbsY;
        StepsSlave3 = DAT.A.StepsDiffAbsZ;
        StepsSlave4 = DAT.A.StepsDiffAbsB;
      }
      else {
        StateFlag  =  4;
        StartMasterswitch = DAT.A.StepsDiffAbsB;
        StartMasterTimer  = DAT.A.StepsDiffAbsB / 2;
        StepsSlave1 = DAT.A.StepsDiffAbsX;
        StepsSlave2 = DAT.A.StepsDiffAbsY;
        StepsSlave3 = DAT.A.StepsDiffAbsZ;
        StepsSlave4 = DAT.A.StepsDiffAbsU;
      }
      MasterAchse = StateFlag;
      StateFlag += 28;
      break;
    case 78:
      MotorBremsFlag= 9;
      if (DAT.A.StepsDiffAbsY >= DAT.A.StepsDiffAbsZ && DAT.A.StepsDiffAbsY >= DAT.A.StepsDiffAbsU
               && DAT.A.StepsDiffAbsY >= DAT.A.StepsDiffAbsB) {
        StateFlag  =  1;
        StartMasterswitch = DAT.A.StepsDiffAbsY;
        StartMasterTimer  = DAT.A.StepsDiffAbsY / 2;
        StepsSlave1 = DAT.A.StepsDiffAbsX;
        StepsSlave2 = DAT.A.StepsDiffAbsZ;
        StepsSlave3 = DAT.A.StepsDiffAbsU;
        StepsSlave4 = DAT.A.StepsDiffAbsB;
      }
      else if (DAT.A.StepsDiffAbsZ >= DAT.A.StepsDiffAbsY && DAT.A.StepsDiffAbsZ >= DAT.A.StepsDiffAbsU
               && DAT.A.StepsDiffAbsZ >= DAT.A.StepsDiffAbsB) {
        StateFlag  =  2;
        StartMasterswitch = DAT.A.StepsDiffAbsZ;
        StartMasterTimer  = DAT.A.StepsDiffAbsZ / 2;
        StepsSlave1 = DAT.A.StepsDiffAbsX;
        StepsSlave2 = DAT.A.StepsDiffAbsY;
        StepsSlave3 = DAT.A.StepsDiffAbsU;
        StepsSlave4 = DAT.A.StepsDiffAbsB;
      }
      else if (DAT.A.StepsDiffAbsU >= DAT.A.StepsDiffAbsY && DAT.A.StepsDiffAbsU >= DAT.A.StepsDiffAbsZ
               && DAT.A.StepsDiffAbsU >= DAT.A.StepsDiffAbsB) {
        StateFlag  =  3;
        StartMasterswitch = DAT.A.StepsDiffAbsU;
        StartMasterTimer  = DAT.A.StepsDiffAbsU / 2;
        StepsSlave1 = DAT.A.StepsDiffAbsX;
        StepsSlave2 = DAT.A.StepsDiffAbsY;
        StepsSlave3 = DAT.A.StepsDiffAbsZ;
        StepsSlave4 = DAT.A.StepsDiffAbsB;
      }
      else {
        StateFlag  =  4;
        StartMasterswitch = DAT.A.StepsDiffAbsB;
        StartMasterTimer  = DAT.A.StepsDiffAbsB / 2;
        StepsSlave1 = DAT.A.StepsDiffAbsX;
        StepsSlave2 = DAT.A.StepsDiffAbsY;
        StepsSlave3 = DAT.A.StepsDiffAbsZ;
        StepsSlave4 = DAT.A.StepsDiffAbsU;
      }
      MasterAchse = StateFlag;
      StateFlag += 28;
      break;
    case 79:
      MotorBremsFlag= 9;
      if (DAT.A.StepsDiffAbsX >= DAT.A.StepsDiffAbsY && DAT.A.StepsDiffAbsX >= DAT.A.StepsDiffAbsZ
               && DAT.A.StepsDiffAbsX >= DAT.A.StepsDiffAbsU && DAT.A.StepsDiffAbsX >= DAT.A.StepsDiffAbsB) {
        StateFlag  =  0;
        StartMasterswitch = DAT.A.StepsDiffAbsX;
        StartMasterTimer  = DAT.A.StepsDiffAbsX / 2;
        StepsSlave1 = DAT.A.StepsDiffAbsY;
        StepsSlave2 = DAT.A.StepsDiffAbsZ;
        StepsSlave3 = DAT.A.StepsDiffAbsU;
        StepsSlave4 = DAT.A.StepsDiffAbsB;
      }
      else if (DAT.A.StepsDiffAbsY >= DAT.A.StepsDiffAbsX && DAT.A.StepsDiffAbsY >= DAT.A.StepsDiffAbsZ
               && DAT.A.StepsDiffAbsY >= DAT.A.StepsDiffAbsU && DAT.A.StepsDiffAbsY >= DAT.A.StepsDiffAbsB) {
        StateFlag  =  1;
        StartMasterswitch = DAT.A.StepsDiffAbsY;
        StartMasterTimer  = DAT.A.StepsDiffAbsY / 2;
        StepsSlave1 = DAT.A.StepsDiffAbsX;
        StepsSlave2 = DAT.A.StepsDiffAbsZ;
        StepsSlave3 = DAT.A.StepsDiffAbsU;
        StepsSlave4 = DAT.A.StepsDiffAbsB;
      }
      else if (DAT.A.StepsDiffAbsZ >= DAT.A.StepsDiffAbsX && DAT.A.StepsDiffAbsZ >= DAT.A.StepsDiffAbsY
               && DAT.A.StepsDiffAbsZ >= DAT.A.StepsDiffAbsU && DAT.A.StepsDiffAbsZ >= DAT.A.StepsDiffAbsB) {
        StateFlag  =  2;
        StartMasterswitch = DAT.A.StepsDiffAbsZ;
        StartMasterTimer  = DAT.A.StepsDiffAbsZ / 2;
        StepsSlave1 = DAT.A.StepsDiffAbsX;
        StepsSlave2 = DAT.A.StepsDiffAbsY;
        StepsSlave3 = DAT.A.StepsDiffAbsU;
        StepsSlave4 = DAT.A.StepsDiffAbsB;
      }
      else if (DAT.A.StepsDiffAbsU >= DAT.A.StepsDiffAbsX && DAT.A.StepsDiffAbsU >= DAT.A.StepsDiffAbsY
               && DAT.A.StepsDiffAbsU >= DAT.A.StepsDiffAbsZ && DAT.A.StepsDiffAbsU >= DAT.A.StepsDiffAbsB) {
        StateFlag  =  3;
        StartMasterswitch = DAT.A.StepsDiffAbsU;
        StartMasterTimer  = DAT.A.StepsDiffAbsU / 2;
        StepsSlave1 = DAT.A.StepsDiffAbsX;
        StepsSlave2 = DAT.A.StepsDiffAbsY;
        StepsSlave3 = DAT.A.StepsDiffAbsZ;
        StepsSlave4 = DAT.A.StepsDiffAbsB;
      }
      else {
        StateFlag  =  4;
        StartMasterswitch = DAT.A.StepsDiffAbsB;
        StartMasterTimer  = DAT.A.StepsDiffAbsB / 2;
        StepsSlave1 = DAT.A.StepsDiffAbsX;
        StepsSlave2 = DAT.A.StepsDiffAbsY;
        StepsSlave3 = DAT.A.StepsDiffAbsZ;
        StepsSlave4 = DAT.A.StepsDiffAbsU;
      }
      MasterAchse = StateFlag;
      StateFlag += 28;
      break;
  }

  // DiffCodeH holds one bit per axis that moves in the negative direction: X 1, Y 2, Z 4, U 8 and
  // B 16. B uses 16 here, not its motor-code bit 64. For example, X and B both negative gives 17.
  DiffCodeH = 0;
  if (directionX != 0) DiffCodeH++;
  if (directionY != 0) DiffCodeH += 2;
  if (directionZ != 0) DiffCodeH += 4;
  if (directionU != 0) DiffCodeH += 8;
  if (directionB != 0) DiffCodeH += 16;

// -------
  
  switch (MasterAchse) {
    // maxWeg is the master travel. It is the common scale for the speed projection, the per-axis
    // shares and the step count at the end.
    case 0:
      maxWeg = ax;
      break;
    case 1:
      maxWeg = ay;
      break;
    case 2:
      maxWeg = az;
      break;
    case 3:
      maxWeg = au;
      break;
    case 4:
      maxWeg = ab;
      break;
  }
  
// -------
  
  Winkel1 = DrehWinkGrad(StartMasterswitch, StepsSlave1);
  Winkel2 = DrehWinkGrad(StartMasterswitch, StepsSlave2);
  Winkel3 = DrehWinkGrad(StartMasterswitch, StepsSlave3);
  Winkel4 = DrehWinkGrad(StartMasterswitch, StepsSlave4);
  
// -------
  
  WegSchrittNorm = ax * ax + ay * ay + az * az;
  // The path norm always contains X, Y and Z. B is added when BAxisMode is 0 or when B is master,
  // and U is added only when U is master, so a slave U does not lengthen the path.
  if (DAT.A.BAxisMode == 0 || MasterAchse == 4) {
    WegSchrittNorm += ab * ab;
  }
  if (MasterAchse == 3) {
    WegSchrittNorm += au * au;
  }
  // For example, ax 300 and ay 400 give a norm of sqrt(90000 + 160000) = 500 steps.
  WegSchrittNorm = Math.Sqrt(WegSchrittNorm);
  
  // The feed branch works on two parallel values: TendVG as an integer, and VorschubLocal as a
  // float with a floor of 0.01. Both go through the same limits, and the float version is only
  // used by the cursor-speed path.
  if (SpeedFlag != 0) {
    TendVG = (int) Math.Max(1.0, DAT.A.LowSpeed);
    VorschubLocal = (float) Math.Max(0.01, DAT.A.LowSpeed);
    // The feed is capped by the VG01 limit for the number of moving axes: one, two, three, or four
    // and more in the default case. For example, code 72 (U and B) uses the two-axis limit.
    switch (AchsMotorCode & 79) {
      case 1:
      case 2:
      case 4:
      case 8:
      case 64:
        TendVG   = Math.Min(TendVG  , DAT.A.VG01Max1Achs);
        VorschubLocal = Math.Min(VorschubLocal, (double)DAT.A.VG01Max1Achs);
        break;
      case 3:
      case 5:
      case 6:
      case 9:
      case 10:
      case 12:
      case 65:
      case 66:
      case 68:
      case 72:
        TendVG   = Math.Min(TendVG  , DAT.A.VG01Max2Achs);
        VorschubLocal = Math.Min(VorschubLocal, (double)DAT.A.VG01Max2Achs);
        break;
      case 7:
      case 11:
      case 13:
      case 14:
      case 67:
      case 69:
      case 70:
      case 73:
      case 74:
      case 76:
        TendVG   = Math.Min(TendVG  , DAT.A.VG01Max3Achs);
        VorschubLocal = Math.Min(VorschubLocal, (double)DAT.A.VG01Max3Achs);
        break;
      default:
        TendVG   = Math.Min(TendVG  , DAT.A.VG01Max4Achs);
        VorschubLocal = Math.Min(VorschubLocal, (double)DAT.A.VG01Max4Achs);
        break;
    }
    // BremsFaktor is a percentage applied with integer division, and the result is kept at 1 or
    // more. For example, 200 at 80 gives 160.
    TendVG = Math.Max(1, TendVG * DAT.A.BremsFaktor / 100);
    // The path speed is projected onto the master axis by maxWeg / norm. With master Y at 400
    // steps and a norm of 500, 160 becomes 128.
    TendVG = (int) Math.Max(1.0, maxWeg * TendVG / WegSchrittNorm);
    VorschubLocal = (float) Math.Max(0.01, VorschubLocal * DAT.A.BremsFaktor / 100.0);
    VorschubLocal = (float) Math.Max(0.01, maxWeg * VorschubLocal / WegSchrittNorm);
    MinVG = TendVG;
    DiffBremswert = VorschubLocal;
    // ----> Z-Achse
    if ((AchsMotorCode & 4) != 0) {
      // Each moving axis gets its share of the master travel in percent, which is 100 for the
      // master itself. If that share is above the factor of the axis, the speed is scaled by
      // factor / share, and the lowest result over all axes wins.
      BremswegZ = (int) Math.Max(1.0, az * 100.0 / maxWeg);
      if (BremswegZ > DAT.A.BremsZFaktor) {
        MinVG         = Math.Min(MinVG, Math.Max(1, TendVG * DAT.A.BremsZFaktor / BremswegZ));
        DiffBremswert = (float) Math.Min(DiffBremswert, Math.Max(0.01, VorschubLocal * DAT.A.BremsZFaktor / BremswegZ));
      }
    }
    // ----> U-Achse
    if ((AchsMotorCode & 8) != 0) {
      BremswegU = (int) Math.Max(1.0, au * 100.0 / maxWeg);
      if (BremswegU > DAT.A.BremsUFaktor) {
        MinVG         = Math.Min(MinVG, Math.Max(1, TendVG * DAT.A.BremsUFaktor / BremswegU));
        DiffBremswert = (float) Math.Min(DiffBremswert, Math.Max(0.01, VorschubLocal * DAT.A.BremsUFaktor / BremswegU));
      }
    }
    // ----> X- + Y-Achse
    if ((AchsMotorCode & 1) != 0) {
      // For example, with X at 300 and master Y at 400, BremswegX is 75. With BremsXFaktor 50,
      // MinVG becomes the smaller of 128 and 128 * 50 / 75 = 85.
      BremswegX = (int) Math.Max(1.0, ax * 100.0 / maxWeg);
      if (BremswegX > DAT.A.BremsXFaktor) {
        MinVG         = Math.Min(MinVG, Math.Max(1, TendVG * DAT.A.BremsXFaktor / BremswegX));
        DiffBremswert = (float) Math.Min(DiffBremswert, Math.Max(0.01, VorschubLocal * DAT.A.BremsXFaktor / BremswegX));
      }
    }
    if ((AchsMotorCode & 2) != 0) {
      BremswegY = (int) Math.Max(1.0, ay * 100.0 / maxWeg);
      if (BremswegY > DAT.A.BremsYFaktor) {
        MinVG         = Math.Min(MinVG, Math.Max(1, TendVG * DAT.A.BremsYFaktor / BremswegY));
        DiffBremswert = (float) Math.Min(DiffBremswert, Math.Max(0.01, VorschubLocal * DAT.A.BremsYFaktor / BremswegY));
      }
    }
    // The minimum found over all axes becomes the end speed, so the most restricted axis limits
    // the whole move.
    TendVG = MinVG;
    VorschubLocal = DiffBremswert;
    // The speed is converted into the unit of the master axis. X, Y, Z and B divide by their _100
    // factor, with B only in BAxisMode 0. U multiplies by StepFaktor, and each result is kept at 1
    // or 0.01 or more.
    switch (MasterAchse) {
      case 0:
        TendVG = (int) Math.Max(1.0, TendVG / DAT.A.AchsFaktorX_100);
        VorschubLocal = (float) Math.Max(0.01, VorschubLocal / DAT.A.AchsFaktorX_100);
        break;
      case 1:
        TendVG = (int) Math.Max(1.0, TendVG / DAT.A.AchsFaktorY_100);
        VorschubLocal = (float) Math.Max(0.01, VorschubLocal / DAT.A.AchsFaktorY_100);
        break;
      case 2:
        TendVG = (int) Math.Max(1.0, TendVG / DAT.A.AchsFaktorZ_100);
        VorschubLocal = (float) Math.Max(0.01, VorschubLocal / DAT.A.AchsFaktorZ_100);
        break;
      case 3:
        TendVG = Math.Max(1, TendVG * DAT.A.StepFaktor);
        VorschubLocal = (float) Math.Max(0.01, VorschubLocal * DAT.A.StepFaktor);
        break;
      case 4:
        if (DAT.A.BAxisMode == 0) {
          TendVG = (int) Math.Max(1.0, TendVG / DAT.A.AchsFaktorB_100);
          VorschubLocal = (float) Math.Max(0.01, VorschubLocal / DAT.A.AchsFaktorB_100);
        }
        break;
    }
    // The end speed is capped at a tenth of MaxFreq in both the integer and the float form.
    TendVG = (int) Math.Min((long)TendVG, (long)(DAT.A.MaxFreq / 10));
    VorschubLocal = Math.Min(VorschubLocal, (double)(DAT.A.MaxFreq / 10));
    // At or below the ramp start speed, KosyRampeStart * StepFaktor, the move runs without a ramp.
    // Above it, the ramp starts at that speed and climbs to TendVG.
    if (TendVG <= DAT.A.KosyRampeStart * DAT.A.StepFaktor) {
      // With control bit 64 set, the constant timer value comes from the float feed. BeschlFaktor,
      // BeschlFaktorX and BeschlFaktorY stay 0, and SlowOffset 128 marks the state byte for this
      // mode.
      if ((DAT.COMD.ControlProps & 64) == 64) {
        CalcStartStopMasterTimerwertCursorSng(VorschubLocal, out ConstBeschl);
        DAT.A.SlowOffset = 128;
      }
      else {
        // Without a ramp, the start and end speeds are the same. CalcSpeedWerte gets both scaled
        // by ten, and CalcTimerwert then sets ConstBeschl from the end speed.
        TVG = TendVG * 10;
        TendVG10 = TendVG * 10;
        CalcSpeedWerte(ref TVG, ref TendVG10, StartMasterswitch, out BeschlFaktor, out BeschlFaktorX, out BeschlFaktorY, out ConstBeschl);
        myOutCOM.CalcTimerwert(TendVG, ref ConstBeschl);
      }
    }
    else {
      TVG = DAT.A.KosyRampeStart * DAT.A.StepFaktor * 10;
      TendVG10 = TendVG * 10;
      CalcSpeedWerte(ref TVG, ref TendVG10, StartMasterswitch, out BeschlFaktor, out BeschlFaktorX, out BeschlFaktorY, out ConstBeschl);
      // CalcSpeedWerte may lower the end speed through its ref argument, so TendVG is read back
      // from TendVG10. If the speed ends at or below the ramp start, ConstBeschl is computed again
      // from it.
      TendVG = TendVG10 / 10;
      if (TendVG <= DAT.A.KosyRampeStart * DAT.A.StepFaktor) {
        myOutCOM.CalcTimerwert(TendVG, ref ConstBeschl);
      }
    }

    // Only X/Y/Z moves get the depth-correction handling. It needs a correction that is ready and
    // a Z axis, and it looks at the Z bit of the original request.
    if (MotorBremsFlag == 0) {
      if (DAT.A.DepthCorrOk == true) {
        if (DAT.A.MitZAchse == true) {
          // A request without Z still gets the Z bit and the offset 42 in place of 3, so the
          // telegram carries Z along. For example, master X gives StateFlag 42, which becomes 126
          // after the multiplication by 3.
          if ((MotorSaveLocal & 7) < 4) {
            // Nur max 3-Achs-Parametersatz!!
            StateFlag    += 42;
            // The original request had no Z bit, so adding 4 sets exactly that bit in
            // AchsMotorCode.
            AchsMotorCode += (3 + 1);
          }
          else if ((MotorSaveLocal & 7) == 4) {
            if (directionZ == 0) {
              // A Z-only move in the positive direction, whose last spooled Z lies above the
              // reference, is sent as a short command instead. LenDataZL is 0 at this point.
              if (DAT.A.SpoolPosIstZ + LenDataZL > DAT.A.TempPosRefZ + DAT.A.PosRefZ) {
                // Z hoch IPO-Box
                TendVG = Math.Min(TendVG, DAT.A.KosyRampeStart * DAT.A.StepFaktor);
                // This path sends five bytes: 68, the end speed capped at the ramp start, 0, 3 and
                // 3. It stops at the first spool error and then returns, so the main telegram,
                // RealLowSpeed and EmulReceiveKoordinaten are skipped.
                myOutCOM.SpoolByte(68, ref ErrorCode);
                if (ErrorCode == 0) {
                  myOutCOM.SpoolByte(TendVG, ref ErrorCode);
                  if (ErrorCode == 0) {
                    myOutCOM.SpoolByte(0, ref ErrorCode);
                    if (ErrorCode == 0) {
                      myOutCOM.SpoolByte(3, ref ErrorCode);
                      if (ErrorCode == 0) {
                        myOutCOM.SpoolByte(3, ref ErrorCode);
                      }
                    }
                  }
                }
                return;
              }
              else {
                StateFlag  += 3; // xy : ganz unten
              }
            }
            else {
              StateFlag    += 3; // xy : ganz unten
            }
          }
          else {
            StateFlag    += 3; // xy : ganz unten
          }
        }
        else {
          StateFlag    += 3; // xy : ganz unten
        }
      }
      else {
        StateFlag    += 3; // xy : ganz unten
      }
      // Command 33 is used when only X, Y and Z are involved. The state offset 3 is already added
      // unless the depth-correction offset 42 was used.
      SpoolBefehl = 33;
    }
    else if (MotorBremsFlag > 0 && MotorBremsFlag < 5) {
      StateFlag += 4; // zuletzt Master-Achse : vielleicht u oder b
      // Command 65 goes with a U move without B. It adds the third slave slot to the telegram.
      SpoolBefehl = 65;
    }
    else {
      StateFlag += 5; // zuletzt Master-Achse : xyuz ist alles möglich
      // Command 84 goes with any move including B. It adds both the third and the fourth slave
      // slot.
      SpoolBefehl = 84;
    }
  }
  else {
    // Without feed speed, the end speed comes only from the VG00 limit for the number of moving
    // axes. LowSpeed, the projection by maxWeg / norm and the cursor option are not used.
    switch (AchsMotorCode & 79) {
      case 1:
      case 2:
      case 4:
      case 8:
      case 64:
        TendVG = Math.Max(1, DAT.A.VG00Max1Achs);
        break;
      case 3:
      case 5:
      case 6:
      case 9:
      case 10:
      case 12:
      case 65:
      case 66:
      case 68:
      case 72:
        TendVG = Math.Max(1, DAT.A.VG00Max2Achs);
        break;
      case 7:
      case 11:
      case 13:
      case 14:
      case 67:
      case 69:
      case 70:
      case 73:
      case 74:
      case 76:
        TendVG = Math.Max(1, DAT.A.VG00Max3Achs);
        break;
      default:
        TendVG = Math.Max(1, DAT.A.VG00Max4Achs);
        break;
    }
    // Unlike the feed branch, the result of the BremsFaktor percentage is not raised to a floor of
    // 1 here.
    TendVG = TendVG * DAT.A.BremsFaktor / 100;
    MinVG = TendVG;
    // ----> Z-Achse
    if ((AchsMotorCode & 4) != 0) {
      BremswegZ = (int) Math.Max(1.0, az * 100.0 / maxWeg);
      if (BremswegZ > DAT.A.BremsZFaktor) {
        MinVG = Math.Min(MinVG, Math.Max(1, TendVG * DAT.A.BremsZFaktor / BremswegZ));
      }
    }
    // ----> U-Achse
    if ((AchsMotorCode & 8) != 0) {
      BremswegU = (int) Math.Max(1.0, au * 100.0 / maxWeg);
      if (BremswegU > DAT.A.BremsUFaktor) {
        MinVG = Math.Min(MinVG, Math.Max(1, TendVG * DAT.A.BremsUFaktor / BremswegU));
      }
    }
    // ----> X- + Y-Achse
    if ((AchsMotorCode & 1) != 0) {
      BremswegX   = (int) Math.Max(1.0, ax * 100.0 / maxWeg);
      if (BremswegX > DAT.A.BremsXFaktor) {
        MinVG = Math.Min(MinVG, Math.Max(1, TendVG * DAT.A.BremsXFaktor / BremswegX));
      }
    }
    if ((AchsMotorCode & 2) != 0) {
      BremswegY   = (int) Math.Max(1.0, ay * 100.0 / maxWeg);
      if (BremswegY > DAT.A.BremsYFaktor) {
        MinVG = Math.Min(MinVG, Math.Max(1, TendVG * DAT.A.BremsYFaktor / BremswegY));
      }
    }
    TendVG = MinVG;
    switch (MasterAchse) {
      case 0:
        TendVG = (int) Math.Max(1.0, TendVG / DAT.A.AchsFaktorX_100);
        break;
      case 1:
        TendVG = (int) Math.Max(1.0, TendVG / DAT.A.AchsFaktorY_100);
        break;
      case 2:
        TendVG = (int) Math.Max(1.0, TendVG / DAT.A.AchsFaktorZ_100);
        break;
      case 3:
        TendVG = Math.Max(1, TendVG * DAT.A.StepFaktor);
        break;
      case 4:
        if (DAT.A.BAxisMode == 0) {
          TendVG = (int) Math.Max(1.0, TendVG / DAT.A.AchsFaktorB_100);
        }
        break;
    }
    TendVG = (int) Math.Min((long)TendVG, (long)(DAT.A.MaxFreq / 10));
    // The ramp decision works like the feed branch, but only with the integer speed.
    if (TendVG <= DAT.A.KosyRampeStart * DAT.A.StepFaktor) {
      TVG      = TendVG * 10;
      TendVG10 = TendVG * 10;
      CalcSpeedWerte(ref TVG, ref TendVG10, StartMasterswitch, out BeschlFaktor, out BeschlFaktorX, out BeschlFaktorY, out ConstBeschl);
      myOutCOM.CalcTimerwert(TendVG, ref ConstBeschl);
    }
    else {
      TVG      = DAT.A.KosyRampeStart * DAT.A.StepFaktor * 10;
      TendVG10 = TendVG * 10;
      CalcSpeedWerte(ref TVG, ref TendVG10, StartMasterswitch, out BeschlFaktor, out BeschlFaktorX, out BeschlFaktorY, out ConstBeschl);
      TendVG = TendVG10 / 10;
      if (TendVG <= DAT.A.KosyRampeStart * DAT.A.StepFaktor) {
        myOutCOM.CalcTimerwert(TendVG, ref ConstBeschl);
      }
    }

    // The command and offset choice matches the feed branch, without the depth-correction cases.
    if (MotorBremsFlag == 0) {
      StateFlag   += 3; // xy : ganz unten
      SpoolBefehl = 33;
    }
    else if (MotorBremsFlag > 0 && MotorBremsFlag < 5) {
      StateFlag   += 4; // zuletzt Master-Achse : vielleicht u oder b
      SpoolBefehl = 65;
    }
    else {
      StateFlag   += 5; // zuletzt Master-Achse : xyuz ist alles möglich
      SpoolBefehl = 84;
    }
  }

  // With a Z axis present, bit 16 is added to the axis code that is spooled.
  if (DAT.A.MitZAchse == true) {
    AchsMotorCode += 16;
  }
  // The state byte is three times the accumulated flag. For example, master U in a four-axis move
  // without B gives 3 + 28 + 4 = 35, which becomes 105 before SlowOffset is added.
  StateFlag = (3 * StateFlag);
  // The final master speed is converted back into position units per time, using the
  // position-per-step factor of the master axis.
  switch (MasterAchse) {
    case 0:
      VorschubMaster = TendVG * DAT.A.AchsFaktorX;
      break;
    case 1:
      VorschubMaster = TendVG * DAT.A.AchsFaktorY;
      break;
    case 2:
      VorschubMaster = TendVG * DAT.A.AchsFaktorZ;
      break;
    case 3:
      VorschubMaster = TendVG * DAT.A.AchsFaktorU;
      break;
    case 4:
      VorschubMaster = TendVG * DAT.A.AchsFaktorB;
      break;
  }

  // WegZeit equals norm * VorschubMaster / maxWeg, which scales the master speed back up to the
  // speed along the whole path. For example, a master speed of 80 with norm 500 and master travel
  // 400 gives 100.
  AnzSchritte   = maxWeg / VorschubMaster;
  WegZeit       = WegSchrittNorm / AnzSchritte;
  DAT.A.RealLowSpeed = (double) WegZeit;
  OnMoveKosy_ValueChanged(8);

  // SlowOffset adds 128 only after the cursor-speed timer calculation, which raises the state byte
  // sent next.
  StateFlag += DAT.A.SlowOffset;
  // The telegram order is command, state, axis code, BeschlFaktor, BeschlFaktorX, BeschlFaktorY,
  // ConstBeschl, direction bits, master steps, and then the slaves. Each field is sent only if all
  // earlier ones succeeded, and ErrorCode keeps the first spool error.
  if (ErrorCode == 0) {
    myOutCOM.SpoolByte(SpoolBefehl, ref ErrorCode);
    if (ErrorCode == 0) {
      myOutCOM.SpoolByte(StateFlag, ref ErrorCode);
      if (ErrorCode == 0) {
        myOutCOM.SpoolByte(AchsMotorCode, ref ErrorCode);
        if (ErrorCode == 0) {
          myOutCOM.SpoolLong(BeschlFaktor, ref ErrorCode);
          if (ErrorCode == 0) {
            myOutCOM.SpoolInt(BeschlFaktorX, ref ErrorCode);
            if (ErrorCode == 0) {
              myOutCOM.SpoolInt(BeschlFaktorY, ref ErrorCode);
              if (ErrorCode == 0) {
                myOutCOM.SpoolLongInt(ConstBeschl, ref ErrorCode);
                if (ErrorCode == 0) {
                  myOutCOM.SpoolByte(DiffCodeH, ref ErrorCode);
                  if (ErrorCode == 0) {
                    myOutCOM.SpoolLong(StartMasterswitch, ref ErrorCode);
                    if (ErrorCode == 0) {
                      myOutCOM.SpoolLong(StepsSlave1, ref ErrorCode);
                      if (ErrorCode == 0) {
                        myOutCOM.SpoolLong(StepsSlave2, ref ErrorCode);
                        // Only as many slave slots are sent as the command needs: two for 33,
                        // three for 65 and four for 84.
                        if (MotorBremsFlag > 0) {
                          if (ErrorCode == 0) {
                            myOutCOM.SpoolLong(StepsSlave3, ref ErrorCode);
                            if (MotorBremsFlag >= 5) {
                              if (ErrorCode == 0) {
                                myOutCOM.SpoolLong(StepsSlave4, ref ErrorCode);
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
  }

  // This runs after the telegram even if a spool error stopped it. It is skipped only by the early
  // returns above.
  EmulReceiveKoordinaten();
}

    }
}
