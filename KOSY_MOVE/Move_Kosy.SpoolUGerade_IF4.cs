/*
 * Plans one straight-line move of up to four axes (X, Y, Z, U) and spools it to the controller as
 * a single command record. Each requested target is rounded to steps, range-checked and compared
 * with the RealSpoolSchritte counters in DAT.A, and those counters are then advanced to the
 * target. The axis with the most steps leads and the others become its companions. A step rate is
 * taken from the LowSpeed or VG00 tables, scaled by brake factors and by the leading axis's share
 * of the path, and split into a start rate and a ramp flag. Brakes are set through
 * SpoolSetzeBremsen before anything is spooled, and EmulReceiveKoordinaten runs after the record
 * is sent.
 */
namespace KOSY_MOVE {
  using System;
#region Using directives

  using DEV_UTILS;
  using OUTM;



#endregion


  public partial class Move_Kosy
  {

    /// <summary>
    /// MotorSave is an axis mask (1=X, 2=Y, 4=Z, 8=U), MassArt nonzero makes the targets relative,
    /// and a nonzero SpeedFlag selects the LowSpeed-based rate path. ErrorCode is 18 for a U move
    /// that ControlProps does not allow, an OR of range bits, a brake error (values of 8 or more
    /// shifted by 124), or the code from the last send call.
    /// </summary>
    public void SpoolUGerade_IF4(int MotorSave, int MassArt, int SpeedFlag, double XSave, double YSave, double ZSave, double USave, out int ErrorCode) {

      double help_dS;
      double help_dS1;
      double help_dm;
      double help_dd;
      double help_dt;
      double help_dB = 0;
      double help_dC;
      double help_dE;
      double help_dkl = 0;
      int help_iMotorSave;
      // Working axis mask: bits are cleared for Z when there is no Z axis and for axes that need
      // no steps, and later 4 and 16 may be added before it is spooled.
      int help_iMitUL;
      // P is the leading axis's step count and D is half of it; T, G and H are the companion axes'
      // counts. M indexes the leading axis (0=X, 1=Y, 2=Z, 3=U), and R grows into the spooled
      // command selector.
      int help_iP = 0;
      int help_iR = 0;
      int help_iD = 0;
      int help_iT = 0;
      int help_iG = 0;
      int help_iM = 0;
      int help_iH = 0;

      // Direction flags: 1 when the axis must move toward fewer steps.
      int help_iAchsendeX;
      int help_iAchsendeY;
      int help_iAchsendeZ;
      int help_iAchsendeU;
      int help_iVG;
      int help_iNotAus;
      int help_iGerade;
      int HelpLow;
      // HB is the spooled start rate and VB the spooled ramp flag (3 when the start rate equals
      // the final rate, 0 when a ramp runs from KosyRampeStart).
      int help_iHB;
      int help_iVB;
      int r_gef;
      int tzo = 0;
      // ir_y collects the direction flags into one spooled byte.
      int ir_x = 0;
      int ir_y = 0;
      int ir_z = 0;
      int ir_u = 0;
      ErrorCode = 0;
      help_iNotAus = 0;
      DAT.A.SlowOffset = 0;
      // Listeners are notified with 8 before planning, and again after RealLowSpeed is updated.
      OnMoveKosy_ValueChanged(8);
      help_iMotorSave = MotorSave;
      help_iMitUL = help_iMotorSave;

      help_iGerade = 0;//Anfang Gerade finden

      // The U check uses the caller's mask before the Z bit can be cleared, and returns before any
      // target or counter is touched.
      if (((help_iMitUL & 8) != 0) & ((DAT.COMD.ControlProps & 1u) == 0u)) {
        ErrorCode = 18;
        return;
      }


      help_iAchsendeX = 0;
      help_iAchsendeY = 0;
      help_iAchsendeZ = 0;
      help_iAchsendeU = 0;
      help_iVG = SpeedFlag;
      // Unless ControlProps bit 4 or bit 8192 is set, a LowSpeed of exactly 1000 forces the fixed
      // VG00 rate path even when SpeedFlag asks for the LowSpeed path.
      if (((DAT.COMD.ControlProps & 4u) == 0u) &&
         ((DAT.COMD.ControlProps & 8192u) == 0u)) {
        if ((help_iVG != 0) & (DAT.A.LowSpeed == 1000) ){
          help_iVG = 0;
        }
      }

      // Without a Z axis, a requested Z move is dropped silently rather than reported as an error.
      if(DAT.A.MitZAchse == false){
        help_iMitUL &= ~4; // Z-Bit loeschen
      }


      // Relative targets add to SpoolPosIst; absolute targets add to both reference offsets, e.g.
      // TempPosRefX 10, PosRefX 5 and XSave 2 give PosSollX 17.
      if (MassArt != 0) {
        if ((help_iMitUL & 1) == 1)
          DAT.A.PosSollX = DAT.A.SpoolPosIstX + XSave;
        if ((help_iMitUL & 2) == 2)
          DAT.A.PosSollY = DAT.A.SpoolPosIstY + YSave;
        if ((help_iMitUL & 4) == 4)
          DAT.A.PosSollZ = DAT.A.SpoolPosIstZ + ZSave;
        if ((help_iMitUL & 8) == 8)
          DAT.A.PosSollU = DAT.A.SpoolPosIstU + USave;
      }
      else {
        if ((help_iMitUL & 1) == 1)
          DAT.A.PosSollX = DAT.A.TempPosRefX +DAT.A.PosRefX+XSave;
        if ((help_iMitUL & 2) == 2)
          DAT.A.PosSollY = DAT.A.TempPosRefY +DAT.A.PosRefY+YSave;
        if ((help_iMitUL & 4) == 4)
          DAT.A.PosSollZ = DAT.A.TempPosRefZ +DAT.A.PosRefZ+ZSave;
        if ((help_iMitUL & 8) == 8)
          DAT.A.PosSollU = DAT.A.TempPosRefU +DAT.A.PosRefU+USave;
      }

      if ((help_iMitUL & 1) == 1) {
        // Adding 0.5 before the int cast rounds a non-negative quotient to the nearest step, e.g.
        // 2.5 becomes 3 and 2.49 becomes 2.
        DAT.A.StepsSollX = (int)(DAT.A.PosSollX / DAT.A.AchsFaktorX + 0.5);
        // Two steps above StepsMax are tolerated so that rounding at the end of travel is not
        // reported as an error. An out-of-range axis only sets its error bit and keeps its mask
        // bit; any range bit stops the move before the brake call below.
        if ((0 <= DAT.A.StepsSollX) & (DAT.A.StepsSollX <= DAT.A.StepsMaxX + 2)) {
          DAT.A.StepsDiffX = DAT.A.StepsSollX - DAT.A.RealSpoolSchritteX;
          if (DAT.A.StepsDiffX < 0)
            help_iAchsendeX = 1;
          else
            help_iAchsendeX = 0;
          DAT.A.StepsDiffAbsX = Math.Abs(DAT.A.StepsDiffX);

          // An axis already at its target leaves the mask, so it takes no part in leader
          // selection, brake setting or the spooled mask. Its direction flag stays 0.
          if (DAT.A.StepsDiffAbsX == 0)
            help_iMitUL = help_iMitUL & (~1);
        }
        else { ErrorCode = ErrorCode | 1; }
      }
      else { DAT.A.StepsDiffAbsX = 0; }

      if ((help_iMitUL & 2) == 2) {
        DAT.A.StepsSollY = (int)(DAT.A.PosSollY / DAT.A.AchsFaktorY + 0.5);
        if ((0 <= DAT.A.StepsSollY) & (DAT.A.StepsSollY <= DAT.A.StepsMaxY + 2)) {
          DAT.A.StepsDiffY = DAT.A.StepsSollY - DAT.A.RealSpoolSchritteY;
          if (DAT.A.StepsDiffY < 0)
            help_iAchsendeY = 1;
          else
            help_iAchsendeY = 0;
          DAT.A.StepsDiffAbsY = Math.Abs(DAT.A.StepsDiffY);
          if (DAT.A.StepsDiffAbsY == 0)
            help_iMitUL = help_iMitUL & (~2);
        }
        else { ErrorCode = ErrorCode | 2; }
      }
      else { DAT.A.StepsDiffAbsY = 0; }

      if ((help_iMitUL & 4) == 4) {
        DAT.A.StepsSollZ = (int)(DAT.A.PosSollZ / DAT.A.AchsFaktorZ + 0.5);
        if ((0 <= DAT.A.StepsSollZ) & (DAT.A.StepsSollZ <= DAT.A.StepsMaxZ + 2)) {
          DAT.A.StepsDiffZ = DAT.A.StepsSollZ - DAT.A.RealSpoolSchritteZ;
          if (DAT.A.StepsDiffZ < 0)
            help_iAchsendeZ = 1;
          else
            help_iAchsendeZ = 0;
          DAT.A.StepsDiffAbsZ = Math.Abs(DAT.A.StepsDiffZ);
          if (DAT.A.StepsDiffAbsZ == 0){
            help_iMitUL = help_iMitUL & (~4);
          }
          else {
          }
        }
        else { ErrorCode = ErrorCode | 4; }
      }
      else { DAT.A.StepsDiffAbsZ = 0; }

      if ((help_iMitUL & 8) == 8) {
        DAT.A.StepsSollU = (int)(DAT.A.PosSollU / DAT.A.AchsFaktorU + 0.5);
        if ((DAT.A.StepsSollU >= 0) & (DAT.A.StepsSollU <= DAT.A.StepsMaxU + 2)) {
          DAT.A.StepsDiffU = DAT.A.StepsSollU - DAT.A.RealSpoolSchritteU;
          if (DAT.A.StepsDiffU < 0)
            help_iAchsendeU = 1;
          else
            help_iAchsendeU = 0;
          DAT.A.StepsDiffAbsU = Math.Abs(DAT.A.StepsDiffU);
          if (DAT.A.StepsDiffAbsU == 0) {
            help_iMitUL = help_iMitUL & (~8);
          }
        }
        else {
          ErrorCode = ErrorCode | 8;
        }
      }
      else {
        DAT.A.StepsDiffAbsU = 0;
      }





      // When every axis already sits at its target, or any axis is out of range, nothing is sent
      // and ErrorCode keeps any range bits set above.
      if ((help_iMitUL == 0) | (ErrorCode != 0)) {
      }
      else
      {
        // In diesem IF-Statement Bremsen setzen und auf Erfolg dieser Aktion warten
        SpoolSetzeBremsen(help_iMitUL, true, out ErrorCode);// die bremsen einzeln einschalten
        // Only brake errors of 8 or more are shifted by 124 (8 becomes 132), which keeps them
        // apart from the range bits 1 to 15. Smaller codes pass through unchanged.
        if (ErrorCode != 0)
        {
          if (ErrorCode >= 8)
          {
            ErrorCode = ErrorCode + 124;
          }
        }
        else
        {
          // Double copies of the step counts feed the path-length and speed arithmetic below.
          help_dS = DAT.A.StepsDiffAbsX;
          help_dS1 = DAT.A.StepsDiffAbsY;
          help_dt = DAT.A.StepsDiffAbsZ;
          help_dd = DAT.A.StepsDiffAbsU;
          // Jetzt wird noch die Datenstruktur upgedatet
          // X
          if ((help_iMitUL & 1) == 1)
          {
            // The counters are advanced to the target before any byte of the record is spooled, so
            // they hold the target even when a later send fails or the Z path below returns early.
            // The previous value is kept in OldRealspoolSchritteX.
            DAT.A.OldRealspoolSchritteX = DAT.A.RealSpoolSchritteX;
            if (help_iAchsendeX != 0)
            {
              DAT.A.RealSpoolSchritteX -= DAT.A.StepsDiffAbsX;
            }
            else
            {
              DAT.A.RealSpoolSchritteX += DAT.A.StepsDiffAbsX;
            }
          }
          // Y
          if ((help_iMitUL & 2) == 2)
          {
            DAT.A.OldRealspoolSchritteY = DAT.A.RealSpoolSchritteY;
            if (help_iAchsendeY != 0)
            {
              DAT.A.RealSpoolSchritteY -= DAT.A.StepsDiffAbsY;
            }
            else
            {
              DAT.A.RealSpoolSchritteY += DAT.A.StepsDiffAbsY;
            }
          }
          // Z
          if ((help_iMitUL & 4) == 4)
          {
            DAT.A.OldRealspoolSchritteZ = DAT.A.RealSpoolSchritteZ;
            if (help_iAchsendeZ != 0)
            {
              DAT.A.RealSpoolSchritteZ -= DAT.A.StepsDiffAbsZ;
            }
            else
            {
              DAT.A.RealSpoolSchritteZ += DAT.A.StepsDiffAbsZ;
            }
          }
          // U
          if ((help_iMitUL & 8) == 8)
          {
            DAT.A.OldRealspoolSchritteU = DAT.A.RealSpoolSchritteU;
            if (help_iAchsendeU != 0)
            {
              DAT.A.RealSpoolSchritteU -= DAT.A.StepsDiffAbsU;
            }
            else
            {
              DAT.A.RealSpoolSchritteU += DAT.A.StepsDiffAbsU;
            }
          }
          // The low four mask bits select the leader set. Without U (1 to 7), the leader is chosen
          // from X, Y and Z and help_iGerade stays 0. With U, help_iGerade 1 to 4 marks which
          // other axes join. E.g. X 300, Y 400 (mask 3) makes Y the leader: P 400, D 200, T 300, G
          // 0.
          switch (help_iMitUL & 15) {
            case 1:
            case 2:
            case 3:
            case 4:
            case 5:
            case 6:
            case 7:
              help_iGerade = 0;
              if ((DAT.A.StepsDiffAbsX >= DAT.A.StepsDiffAbsY) & (DAT.A.StepsDiffAbsX >= DAT.A.StepsDiffAbsZ)) {  // Bei Gleichstand soll X-Achse weitergetrieben werden!
                help_iR = 0;
                help_iP = DAT.A.StepsDiffAbsX;
                help_iD = DAT.A.StepsDiffAbsX / 2;
                help_iT = DAT.A.StepsDiffAbsY;
                help_iG = DAT.A.StepsDiffAbsZ;
              }
              else {
                if ((DAT.A.StepsDiffAbsY >= DAT.A.StepsDiffAbsX) & (DAT.A.StepsDiffAbsY >= DAT.A.StepsDiffAbsZ)) {  // Bei Gleichstand soll Y-Achse weitergetrieben werden!
                  help_iR = 1;
                  help_iP = DAT.A.StepsDiffAbsY;
                  help_iD = DAT.A.StepsDiffAbsY / 2;
                  help_iT = DAT.A.StepsDiffAbsX;
                  help_iG = DAT.A.StepsDiffAbsZ;
                }
                else {    // Bei Gleichstand soll Z-Achse weitergetrieben werden!
                  help_iR = 2;
                  help_iP = DAT.A.StepsDiffAbsZ;
                  help_iD = DAT.A.StepsDiffAbsZ / 2;
                  help_iT = DAT.A.StepsDiffAbsX;
                  help_iG = DAT.A.StepsDiffAbsY;
                }
              }

              help_iM = help_iR;

              break;

            // U with X and/or Y but no Z: Z's count is still placed in a companion slot, and it is
            // 0 here because Z is not in the mask.
            case 8:
            case 9:
            case 10:
            case 11:
              help_iGerade = 1;
              if ((DAT.A.StepsDiffAbsX >= DAT.A.StepsDiffAbsY) & (DAT.A.StepsDiffAbsX >= DAT.A.StepsDiffAbsU)) {
                help_iR = 0;
                help_iP = DAT.A.StepsDiffAbsX;
                help_iD = DAT.A.StepsDiffAbsX / 2;
                help_iT = DAT.A.StepsDiffAbsY;
                help_iG = DAT.A.StepsDiffAbsZ;
                help_iH = DAT.A.StepsDiffAbsU;
              }
              else {
                if ((DAT.A.StepsDiffAbsY >= DAT.A.StepsDiffAbsX) & (DAT.A.StepsDiffAbsY >= DAT.A.StepsDiffAbsU)) {
                  help_iR = 1;
                  help_iP = DAT.A.StepsDiffAbsY;
                  help_iD = DAT.A.StepsDiffAbsY / 2;
                  help_iT = DAT.A.StepsDiffAbsX;
                  help_iG = DAT.A.StepsDiffAbsZ;
                  help_iH = DAT.A.StepsDiffAbsU;
                }
                else {
                  help_iR = 3;
                  help_iP = DAT.A.StepsDiffAbsU;
                  help_iD = DAT.A.StepsDiffAbsU / 2;
                  help_iT = DAT.A.StepsDiffAbsX;
                  help_iG = DAT.A.StepsDiffAbsY;
                  help_iH = DAT.A.StepsDiffAbsZ;
                }
              }
              help_iM = help_iR;
              // Adding 28 marks selectors of moves that include U, while help_iM keeps the plain
              // axis index for the later lookups.
              help_iR = help_iR + 28;
              break;

            // U with Z, and optionally X: Y's count still fills a companion slot, and it is 0
            // because Y is not in the mask.
            case 12:
            case 13:
              help_iGerade = 2;
              if ((DAT.A.StepsDiffAbsX >= DAT.A.StepsDiffAbsZ) & (DAT.A.StepsDiffAbsX >= DAT.A.StepsDiffAbsU)) {
                help_iR = 0;
                help_iP = DAT.A.StepsDiffAbsX;
                help_iD = DAT.A.StepsDiffAbsX / 2;
                help_iT = DAT.A.StepsDiffAbsY;
                help_iG = DAT.A.StepsDiffAbsZ;
                help_iH = DAT.A.StepsDiffAbsU;
              }
              else {
                if ((DAT.A.StepsDiffAbsZ >= DAT.A.StepsDiffAbsX) & (DAT.A.StepsDiffAbsZ >= DAT.A.StepsDiffAbsU)) {
                  help_iR = 2;
                  help_iP = DAT.A.StepsDiffAbsZ;
                  help_iD = DAT.A.StepsDiffAbsZ / 2;
                  help_iT = DAT.A.StepsDiffAbsX;
                  help_iG = DAT.A.StepsDiffAbsY;
                  help_iH = DAT.A.StepsDiffAbsU;
                }
                else {
                  help_iR = 3;
                  help_iP = DAT.A.StepsDiffAbsU;
                  help_iD = DAT.A.StepsDiffAbsU / 2;
                  help_iT = DAT.A.StepsDiffAbsX;
                  help_iG = DAT.A.StepsDiffAbsY;
                  help_iH = DAT.A.StepsDiffAbsZ;
                }
              }

              help_iM = help_iR;
              help_iR = help_iR + 28;
              break;

            // U, Y and Z without X: the leader is chosen from Y, Z and U only, and X's zero count
            // fills T.
            case 14:
              help_iGerade = 3;
              if ((DAT.A.StepsDiffAbsY >= DAT.A.StepsDiffAbsZ) & (DAT.A.StepsDiffAbsY >= DAT.A.StepsDiffAbsU)) {
                help_iR = 1;
                help_iP = DAT.A.StepsDiffAbsY;
                help_iD = DAT.A.StepsDiffAbsY / 2;
                help_iT = DAT.A.StepsDiffAbsX;
                help_iG = DAT.A.StepsDiffAbsZ;
                help_iH = DAT.A.StepsDiffAbsU;
              }
              else {
                if ((DAT.A.StepsDiffAbsZ >= DAT.A.StepsDiffAbsY) & (DAT.A.StepsDiffAbsZ >= DAT.A.StepsDiffAbsU)) {
                  help_iR = 2;
                  help_iP = DAT.A.StepsDiffAbsZ;
                  help_iD = DAT.A.StepsDiffAbsZ / 2;
                  help_iT = DAT.A.StepsDiffAbsX;
                  help_iG = DAT.A.StepsDiffAbsY;
                  help_iH = DAT.A.StepsDiffAbsU;
                }
                else {
                  help_iR = 3;
                  help_iP = DAT.A.StepsDiffAbsU;
                  help_iD = DAT.A.StepsDiffAbsU / 2;
                  help_iT = DAT.A.StepsDiffAbsX;
                  help_iG = DAT.A.StepsDiffAbsY;
                  help_iH = DAT.A.StepsDiffAbsZ;
                }
              }
              help_iM = help_iR;
              help_iR = help_iR + 28;
              break;

            // All four axes: each branch needs the axis to be greater than or equal to every
            // other, so ties go to X, then Y, then Z, and U leads only when it is strictly
            // largest.
            case 15:
              help_iGerade = 4;
              if ((DAT.A.StepsDiffAbsX >= DAT.A.StepsDiffAbsY)
                && (DAT.A.StepsDiffAbsX >= DAT.A.StepsDiffAbsZ)
                && (DAT.A.StepsDiffAbsX >= DAT.A.StepsDiffAbsU)) {
                help_iR = 0;
                help_iP = DAT.A.StepsDiffAbsX;
                help_iD = DAT.A.StepsDiffAbsX / 2;
                help_iT = DAT.A.StepsDiffAbsY;
                help_iG = DAT.A.StepsDiffAbsZ;
                help_iH = DAT.A.StepsDiffAbsU;
              }

              else {
                if ((DAT.A.StepsDiffAbsY >= DAT.A.StepsDiffAbsX)
                   && (DAT.A.StepsDiffAbsY >= DAT.A.StepsDiffAbsZ)
                   && (DAT.A.StepsDiffAbsY >= DAT.A.StepsDiffAbsU)) {
                  help_iR = 1;
                  help_iP = DAT.A.StepsDiffAbsY;
                  help_iD = DAT.A.StepsDiffAbsY / 2;
                  help_iT = DAT.A.StepsDiffAbsX;
                  help_iG = DAT.A.StepsDiffAbsZ;
                  help_iH = DAT.A.StepsDiffAbsU;
                }
                else {
                  if ((DAT.A.StepsDiffAbsZ >= DAT.A.StepsDiffAbsX)
                     && (DAT.A.StepsDiffAbsZ >= DAT.A.StepsDiffAbsY)
                     && (DAT.A.StepsDiffAbsZ >= DAT.A.StepsDiffAbsU)) {
                    help_iR = 2;
                    help_iP = DAT.A.StepsDiffAbsZ;
                    help_iD = DAT.A.StepsDiffAbsZ / 2;
                    help_iT = DAT.A.StepsDiffAbsX;
                    help_iG = DAT.A.StepsDiffAbsY;
                    help_iH = DAT.A.StepsDiffAbsU;
                  }
                  else {
                    help_iR = 3;
                    help_iP = DAT.A.StepsDiffAbsU;
                    help_iD = DAT.A.StepsDiffAbsU / 2;
                    help_iT = DAT.A.StepsDiffAbsX;
                    help_iG = DAT.A.StepsDiffAbsY;
                    help_iH = DAT.A.StepsDiffAbsZ;
                  }
                }
              }
              help_iM = help_iR;
              help_iR = help_iR + 28;
              break;

          }

          // Each negative-moving axis adds its mask bit, e.g. X and U moving negative give 9.
          ir_y = 0;
          if (help_iAchsendeX != 0)
            ir_y++;
          if (help_iAchsendeY != 0)
            ir_y += 2;
          if (help_iAchsendeZ != 0)
            ir_y += 4;
          if (help_iAchsendeU != 0)
            ir_y += 8;

          // Aktivste Achse
          switch (help_iM) {
            // help_dkl is the leading axis's step count, and it is never 0 here because the mask
            // holds at least one axis with nonzero steps and the leader is the largest.
            case 0:
              help_dkl = help_dS;
              break;
            case 1:
              help_dkl = help_dS1;
              break;
            case 2:
              help_dkl = help_dt;
              break;
            case 3:
              help_dkl = help_dd;
              break;
          }

          // Anstiege aller 4 Achsen
          ir_z = DrehWinkGrad(help_iP, help_iT);
          ir_x = DrehWinkGrad(help_iP, help_iG);
          ir_u = DrehWinkGrad(help_iP, help_iH);
          // Resultierenden Verfahrweg bestimmen
          help_dm = help_dS * help_dS + help_dS1 * help_dS1 + help_dt * help_dt;
          if (help_iM == 3)
            help_dm += help_dd * help_dd;
          // Euclidean step distance, e.g. X 300 and Y 400 give 500. U's count is added only when U
          // leads.
          help_dm = System.Math.Sqrt(help_dm);

          // Rate for the LowSpeed path: start from LowSpeed (at least 1) and cap it by the table
          // for the number of moving axes.
          if (help_iVG != 0) {
            /*
             * Die Anfahrgeschwindigkeiten werden für jede Bewegung exakt neu
             * berechnet (sodass gewährleistet ist, dass jede Bewegung unabhängig
             * von einem Maximalwert schnell mit Low-Speed anfährt) - auch bei voller Geschwindigkeit.
             */
            HelpLow = (Int32)System.Math.Max(1, DAT.A.LowSpeed);
            // Mask values are grouped by how many of the four bits are set. E.g. 5 (X+Z) uses the
            // two-axis limit and 11 (X+Y+U) uses the three-axis limit. Only 15 falls to the
            // four-axis default.
            switch (help_iMitUL & 15) {
              case 1:
              case 2:
              case 4:
              case 8:
                HelpLow = System.Math.Min(HelpLow, DAT.A.VG01Max1Achs);
                break;
              case 3:
              case 5:
              case 6:
              case 9:
              case 10:
              case 12:
                HelpLow = System.Math.Min(HelpLow, DAT.A.VG01Max2Achs);
                break;
              case 7:
              case 11:
              case 13:
              case 14:
                HelpLow = System.Math.Min(HelpLow, DAT.A.VG01Max3Achs);
                break;
              default:
                HelpLow = System.Math.Min(HelpLow, DAT.A.VG01Max4Achs);
                break;
            }
            // BremsFaktor works as a percentage in integer arithmetic, e.g. 100 keeps the value
            // and 50 halves it, with a floor of 1.
            HelpLow = System.Math.Max(1, HelpLow*DAT.A.BremsFaktor / 100);

            // The rate is scaled by the leader's share of the path, e.g. 100 with dkl 400 and dm
            // 500 becomes 80.
            HelpLow = (Int32)System.Math.Max(1, help_dkl * HelpLow / help_dm);

            // Z in diesem IF-Statement ist "vom Steiger zum Flacher pruefen ob Abbremsen auf Z noetig ist"
            if ((help_iMitUL & 4) != 0) {
              // r_gef is Z's step count as a percentage of the leader's. Above BremsZFaktor, the
              // rate shrinks in proportion: Z 400 against leader 800 gives 50, and a BremsZFaktor
              // of 40 turns 80 into 64.
              r_gef = (Int32)System.Math.Max(1, help_dt * 100d / help_dkl);
              if (r_gef > DAT.A.BremsZFaktor) {
                HelpLow = System.Math.Max(1, HelpLow * DAT.A.BremsZFaktor / r_gef);
              }
            }
            if ((help_iMitUL & 8) != 0) {
              r_gef = (Int32)System.Math.Max(1, help_dd * 100d / help_dkl);
              if (r_gef > DAT.A.BremsUFaktor) {
                HelpLow = System.Math.Max(1, HelpLow * DAT.A.BremsUFaktor / r_gef);
              }
            }


            // The path rate is converted to the leading axis: divided by its _100 factor for X, Y
            // and Z, or multiplied by StepFaktor for U, and kept at 1 or more.
            switch (help_iM) {
              case 0:
                HelpLow = (Int32)System.Math.Max(1, HelpLow / DAT.A.AchsFaktorX_100);
                break;
              case 1:
                HelpLow = (Int32)System.Math.Max(1, HelpLow / DAT.A.AchsFaktorY_100);
                break;
              case 2:
                HelpLow = (Int32)System.Math.Max(1, HelpLow / DAT.A.AchsFaktorZ_100);
                break;
              case 3:
                HelpLow = System.Math.Max(1, HelpLow * DAT.A.StepFaktor);
                break;
            }
            // After the cap at 1000, a rate at or below KosyRampeStart is used directly as both
            // start and final rate with ramp flag 3. A higher rate starts a ramp at KosyRampeStart
            // with flag 0.
            HelpLow = System.Math.Min(HelpLow, 1000);
            // Aus Startgeschwindigkeit und Beschleunigung Endgeschwindigkeit bestimmen, sofern deren Schrittfrequenz unter 1000Hz ist

            if (HelpLow <= DAT.A.KosyRampeStart) {
              help_iHB = HelpLow;
              help_iVB = 3;
            }else {
              help_iHB = DAT.A.KosyRampeStart;
              help_iVB = 0;
              // CalcSpeed receives half the leading distance and may lower HelpLow. If the result
              // drops to KosyRampeStart or below, no ramp is spooled and the start rate equals the
              // final rate.
              CalcSpeed(help_iHB, ref HelpLow, help_iD);

              if (HelpLow <= DAT.A.KosyRampeStart) {
                help_iHB = HelpLow;
                help_iVB = 3;
              }
            }
            // Liste der zu verschickenden Daten bestimmen
            if (help_iGerade == 0) {
              if (DAT.A.DepthCorrOk) {
                if (DAT.A.MitZAchse) {
                  // This tests the caller's original mask, not the working one. Below 4 means Z
                  // was not requested, so Z is added to the spooled mask and the selector gets 42
                  // instead of 3: an X-led move becomes selector 42, spooled as 126.
                  if ((help_iMotorSave & 7) < 4) {
                    help_iR += 42;
                    help_iMitUL += 4;
                  }
                  else {
                    if ((help_iMotorSave & 7) == 4) {
                      if (help_iAchsendeZ == 0) {
                        // Z-only move toward more steps while the current Z position lies beyond
                        // the Z reference: this case is sent at once as its own command instead of
                        // being spooled.
                        if ((DAT.A.PosIstZ + tzo) > (DAT.A.TempPosRefZ+DAT.A.PosRefZ)) {

                          // The rate is capped at KosyRampeStart times StepFaktor before command
                          // 68/22 and its four bytes are sent, and WaitCode must see 6 before
                          // HandleStep runs.
                          HelpLow = System.Math.Min(HelpLow, DAT.A.KosyRampeStart * DAT.A.StepFaktor);

                          myOutCOM.SendBef(68, 22, out ErrorCode, 1000);
                          if (ErrorCode == 0) {
                            myOutCOM.SendByte(HelpLow);
                            myOutCOM.SendByte(0);
                            myOutCOM.SendByte(2);
                            myOutCOM.SendByte(2);
                            myOutCOM.WaitCode(6, out ErrorCode);
                            if (ErrorCode == 0) {
                              myOutCOM.HandleStep(ref ErrorCode);
                            }
                          }
                          // This return skips the spooled record, the RealLowSpeed update, the
                          // brake release and EmulReceiveKoordinaten.
                          return;
                        }
                        else {
                          help_iR += 3;
                        }
                      }
                      else {
                        help_iR += 3;
                      }
                    }
                    else {
                      help_iR += 3;
                    }
                  }
                }
                else {
                  help_iR += 3;
                }
              }
              else {
                help_iR += 3;
              }
              // Header byte 33 opens a record without U. Its send result decides whether the rest
              // of the record is spooled.
              myOutCOM.SpoolByte(33, ref ErrorCode);
            }
            else {
              // Moves with U add 4 on top of the earlier 28 and use header 65. E.g. a U-led move
              // gives 3+28+4 = 35, spooled as 105.
              help_iR += 4;
              myOutCOM.SpoolByte(65, ref ErrorCode);
            }
          }
          else {
            // Fixed-rate path: the VG00 table for the axis count is used as is, with no LowSpeed,
            // no path-share scaling, no Z or U brake limit and no depth-correction branch.
            switch (help_iMitUL & 15) {
              case 1:
              case 2:
              case 4:
              case 8:
                HelpLow = System.Math.Max(1, DAT.A.VG00Max1Achs);
                break;
              case 3:
              case 5:
              case 6:
              case 9:
              case 10:
              case 12:
                HelpLow = System.Math.Max(1, DAT.A.VG00Max2Achs);
                break;
              case 7:
              case 11:
              case 13:
              case 14:
                HelpLow = System.Math.Max(1, DAT.A.VG00Max3Achs);
                break;
              default:
                HelpLow = System.Math.Max(1, DAT.A.VG00Max4Achs);
                break;
            }

            // No floor here, but every help_iM case below clamps the result to at least 1.
            HelpLow = HelpLow*DAT.A.BremsFaktor / 100;

            switch (help_iM) {
              case 0:
                HelpLow = (Int32)System.Math.Max(1, HelpLow / DAT.A.AchsFaktorX_100);
                break;
              case 1:
                HelpLow = (Int32)System.Math.Max(1, HelpLow / DAT.A.AchsFaktorY_100);
                break;
              case 2:
                HelpLow = (Int32)System.Math.Max(1, HelpLow / DAT.A.AchsFaktorZ_100);
                break;
              case 3:
                HelpLow = System.Math.Max(1, HelpLow * DAT.A.StepFaktor);
                break;
            }

            // Same start-rate and ramp-flag choice as on the LowSpeed path.
            HelpLow = System.Math.Min(HelpLow, 1000);
            // Aus Startgeschwindigkeit und Beschleunigung Endgeschwindigkeit bestimmen, sofern deren Schrittfrequenz unter 1000Hz ist

            if (HelpLow <= DAT.A.KosyRampeStart) {
              help_iHB = HelpLow;
              help_iVB = 3;
            }
            else {
              help_iHB = DAT.A.KosyRampeStart;
              help_iVB = 0;
              CalcSpeed(help_iHB, ref HelpLow, help_iD);
              if (HelpLow <= DAT.A.KosyRampeStart) {
                help_iHB = HelpLow;
                help_iVB = 3;
              }
            }

            if (help_iGerade == 0) {
              help_iR += 3;
              myOutCOM.SpoolByte(33, ref ErrorCode);
            }
            else {
              help_iR += 4;
              myOutCOM.SpoolByte(65, ref ErrorCode);
            }
          }

          // Bit 16 flags a machine with a Z axis. The mask with this bit is also what the later
          // brake call receives.
          if (DAT.A.MitZAchse) {
            help_iMitUL += 16;
          }

          // E.g. a Y-led move without U has selector 1+3 = 4 and is spooled as 12.
          help_iR = 3 * help_iR;


          // The final step rate is turned back into a path speed: RealLowSpeed = HelpLow ×
          // AchsFaktor of the leader × dm / dkl. With dm 500 and dkl 400, that is 1.25 × HelpLow ×
          // AchsFaktor.
          switch (help_iM) {
            case 0:
              help_dB = HelpLow * DAT.A.AchsFaktorX;
              break;
            case 1:
              help_dB = HelpLow * DAT.A.AchsFaktorY;
              break;
            case 2:
              help_dB = HelpLow * DAT.A.AchsFaktorZ;
              break;
            case 3:
              help_dB = HelpLow * DAT.A.AchsFaktorU;
              break;
          }
          help_dC = help_dkl / help_dB;

          help_dE = help_dm / help_dC;
          DAT.A.RealLowSpeed = help_dE;
          OnMoveKosy_ValueChanged(8);

          // Record order: selector, mask, ramp flag, start rate, final rate, direction byte, then
          // the leading and companion step counts. Each field is spooled only if every earlier one
          // succeeded.
          if (ErrorCode == 0) {
            myOutCOM.SpoolByte(help_iR, ref ErrorCode);
            if (ErrorCode == 0) {
              myOutCOM.SpoolByte(help_iMitUL, ref ErrorCode);
              if (ErrorCode == 0) {
                myOutCOM.SpoolByte(help_iVB, ref ErrorCode);
                if (ErrorCode == 0) {
                  myOutCOM.SpoolInt(help_iHB, ref ErrorCode);
                  if (ErrorCode == 0) {
                    myOutCOM.SpoolInt(HelpLow, ref ErrorCode);
                    if (ErrorCode == 0) {
                      myOutCOM.SpoolByte(ir_y, ref ErrorCode);
                      if (ErrorCode == 0) {
                        myOutCOM.SpoolLong(help_iP, ref ErrorCode);
                        if (ErrorCode == 0) {
                          myOutCOM.SpoolLong(help_iT, ref ErrorCode);
                          if (ErrorCode == 0) {
                            myOutCOM.SpoolLong(help_iG, ref ErrorCode);
                            // The fourth count is spooled only for moves with U, so records
                            // without U are one long shorter.
                            if (help_iGerade > 0) {
                              if (ErrorCode == 0) {
                                myOutCOM.SpoolLong(help_iH, ref ErrorCode);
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

          // Only moves with U get this second SpoolSetzeBremsen call with false. It is skipped
          // when StopFlag is set or an earlier step failed, and its result overwrites ErrorCode.
          if ((help_iMitUL & 8) != 0) {
            if (!(DAT.A.StopFlag || ErrorCode != 0)) {
              SpoolSetzeBremsen(help_iMitUL, false, out ErrorCode);
            }
          }
          // This runs whenever the brakes were set successfully, even if spooling the record
          // failed.
          EmulReceiveKoordinaten();
        }
      }
    }
  }
}
