/*
 * Plans one straight-line move of the X, Y, Z and U axes, with the extruder V running along, and
 * spools it to the controller as one binary command packet. Each target in position units becomes
 * an absolute step count, is checked against the axis range and is compared with the tracked spool
 * step counter, and the counter then advances to the target. The extruder's step count comes from
 * the Euclidean path length through BerechneSMOTSchritteExtruder. The axis with the most steps
 * becomes the lead axis, which sets the parameter-table index, the order of the step counts in the
 * packet and the base for a speed limited by axis-count caps, brake percentages and MaxFreq. Ramp
 * and timer values come from CalcSpeedWerte or a timer routine, the resulting path speed is
 * published in DAT.A.RealLowSpeed with change event 8, and the bytes go out through myOutCOM until
 * the first write error; range errors return through ErrorCode and leave the counters unchanged.
 */
using System;


namespace KOSY_MOVE
{
  public partial class Move_Kosy
  {

    // 20100708
    public void SpoolUVGerade_IF5_Extruder(int MotorSave, int MassArt, int SpeedFlag, 
                                                  double XSave, double YSave, double ZSave, double USave, out int ErrorCode)
    {
      #region Variablen - Deklaration
      // The four ad?StepsV values are double copies of the absolute step differences, taken once
      // the extruder count is known, and feed the path length and the brake-share sums.
      double adXStepsV = 0;           // Wegdifferenz - neue Position (gewuenschte Pos.)
      double adYStepsV = 0;           // Wegdifferenz
      double adZStepsV = 0;           // Wegdifferenz
      double adUStepsV = 0;           // Wegdifferenz
      // Extruder step count from BerechneSMOTSchritteExtruder; it enters the step-length sum only
      // when V is the lead axis.
      double adVStepsG = 0;           // Wegdifferenz Extruder
                                      
      // Step count of the lead axis; it divides every speed and brake share, so it is the
      // reference that turns a path speed into a lead-axis speed.
      double adLengOrig = 0;          // Wegdifferenz der Leitachse
      // Ends as the Euclidean length in raw steps of X, Y and Z, plus U or V only when that axis
      // is the lead.
      double adLengDest = 0;          // Groesse der Wegdifferenz
      // Same length taken before the V term is added, so it is the length without the extruder.
      double adQSqrt = 0;             // Groesse der Wegdifferenz ohne V
      // Ratio of extruder steps to the length without V; above 1 it raises the integer speed when
      // V leads.
      double adQU = 0;                // Verhaeltnis V zur Wegdifferenz ohne V
      // Reused in two stages: first lead-axis speed times its position factor, then lead steps
      // divided by that product.
      double adAchsFaktor = 0;
      double adRealSchritte = 0;

      // anX to anV are the step counts in packet order: anX always holds the lead axis, the axes
      // ahead of the lead in X, Y, Z, U, V order each move one slot up, and those after it keep
      // their own slot.
      int anX = 0;              // Schrittdifferenzen zum GOTO (betragsmaessig)
      int anY = 0;
      int anZ = 0;
      int anU = 0;
      int anV = 0;
      int anAdaptXTmp = 0;      // Temporaerer Wert fuer Rampe

      int anDrehWinkXY = 0;     // Drehwinkel Leitachse zu 2. Achse
      int anDrehWinkXZ = 0;     // Drehwinkel Leitachse zu 3. Achse
      int anDrehWinkXU = 0;     // Drehwinkel Leitachse zu 4. Achse
      int anDrehWinkXV = 0;     // Drehwinkel Leitachse zu 5. Achse

      // Bits set when an axis moves toward a smaller step count: X 0x01, Y 0x02, Z 0x04, U 0x80.
      int anRichtLog = 0;       // Richtungslogik
      // Packet form of the direction bits, repacked to X 1, Y 2, Z 4, U 8.
      int anRichtung = 0;       // Richtungsbyte fuer das Paket
      // Bits 0x01 to 0x08 select X to U, 0x200 selects V; 0x10 and 0x80 are added only just before
      // the packet is sent.
      int anMotorSave = 0;      // Welche Motoren sind zu bewegen
      // Group 0 for X/Y/Z only, 1 to 4 with U, 5 to 9 with V; it decides the block size, the
      // command byte and whether anU and anV are sent.
      int anForceMotor = 0;     // Rampenart der Achsenkombination

      int anFeldPtr = 0;          // Ptr in das FeldParamatBlock
      // Index 0 to 4 for X, Y, Z, U, V; it selects the length reference, the speed conversion and
      // the position factor for the real speed.
      int anLeitAchse = 0;        // Index der Leitachse

      int anPos = 0;              // Position im Paket fuer tempAktBlock

      int anSpeedFlag = 0;       // NC Vorgabe - schwer - normal - leicht
      // Integer and double speeds are carried in parallel through the same limits; the integer one
      // drives CalcSpeedWerte and CalcTimerwert, the double one the cursor timer routine.
      int anMinSpeed = 0;        // von der Winkelfunktion vorgegebene max. Geschwindigkeit der Achsenkombination
      int anBeschl = 0;          // von der Winkelfunktion vorgegebene Beschleunigung der Achsenkombination
      double adMinVSpeed = 0;

      // These two collect the minimum over the per-axis brake limits while anMinSpeed and
      // adMinVSpeed stay the unlimited reference for each check.
      double adMaxMinSpeed;       // Kopie von adMinVSpeed
      int anTmpMinSpeed;          // Kopie von anMinSpeed

      // Start and end speeds are handed over at ten times the step speed; CalcSpeedWerte receives
      // them by ref and may change them.
      int anStartSpeed = 0;       // Startgeschwindigkeit fuer CalcSpeedWerte
      int anEndSpeed = 0;         // Endgeschwindigkeit fuer CalcSpeedWerte
      // alSchritt, lSpeed1 and lSpeed2 are filled by CalcSpeedWerte and sent unchanged; on the
      // cursor timer path they keep their initial 0.
      int alSchritt = 0;          // Schrittwert fuer die Berechn.
      int lSpeed1 = 0;            //
      int lSpeed2 = 0;            //
      double dSqrt = 0;

      // Timer value written by CalcSpeedWerte, CalcTimerwert or
      // CalcStartStopMasterTimerwertCursorSng and sent as the packet's time field.
      int anTime = 0;
      #endregion

      // Both are reset on every call; SlowOffset is raised to 128 only on the cursor timer path
      // and is added to the table index just before sending.
      ErrorCode = 0;
      DAT.A.SlowOffset = 0;

      // Change event 8 is raised here before planning and again after RealLowSpeed holds the new
      // path speed.
      OnMoveKosy_ValueChanged(8);

      /////////////////////////////////////////////////////////////////////////
      // Position bezogen auf Mass-Art setzen
      /////////////////////////////////////////////////////////////////////////
      anMotorSave = MotorSave;
      // The V bit is forced on, so the extruder joins every move; the later check against 0x01FF
      // leaves it out, so V alone never starts a move.
      anMotorSave = anMotorSave | 0x200;
      anForceMotor = 0;

      // A requested U axis needs bit 0x01 of ControlProps; without it the call returns 0x12 and
      // sets no targets, changes no counters and sends nothing.
      if (((anMotorSave & 0x08) != 0x00) &&
        ((DAT.COMD.ControlProps & 0x01) == 0x00))
        {
          ErrorCode = 0x12;
        }
      else
      {
        anSpeedFlag = SpeedFlag;

        if (!DAT.A.MitZAchse)
          anMotorSave = anMotorSave & 0xFB;

        #region Mass-Art
        // MassArt 0 is absolute to the reference points, any other value is relative to the last
        // spooled position; only axes whose bit is set get a new PosSoll, the others keep their
        // previous target.
        switch (MassArt)
        {
          // Absolute example: TempPosRefX 2, PosRefX 10 and XSave 5 give PosSollX 17.
          case 0: // Absolut
            if ((anMotorSave & 0x0001) == 0x0001)
              DAT.A.PosSollX = DAT.A.TempPosRefX + DAT.A.PosRefX + XSave;

            if ((anMotorSave & 0x0002) == 0x0002)
              DAT.A.PosSollY = DAT.A.TempPosRefY + DAT.A.PosRefY + YSave;

            if ((anMotorSave & 0x0004) == 0x0004)
              DAT.A.PosSollZ = DAT.A.TempPosRefZ + DAT.A.PosRefZ + ZSave;

            if ((anMotorSave & 0x0008) == 0x0008)
              DAT.A.PosSollU = DAT.A.TempPosRefU + DAT.A.PosRefU + USave;

            break;

          // Relative example: SpoolPosIstX 17 and XSave 5 give PosSollX 22.
          default: // Relativ
            if ((anMotorSave & 0x0001) == 0x0001)
              DAT.A.PosSollX = DAT.A.SpoolPosIstX + XSave;

            if ((anMotorSave & 0x0002) == 0x0002)
              DAT.A.PosSollY = DAT.A.SpoolPosIstY + YSave;

            if ((anMotorSave & 0x0004) == 0x0004)
              DAT.A.PosSollZ = DAT.A.SpoolPosIstZ + ZSave;

            if ((anMotorSave & 0x0008) == 0x0008)
              DAT.A.PosSollU = DAT.A.SpoolPosIstU + USave;

            break;
        }
        #endregion

        // Berechnung von DAT.A.PosSoll relativ zum Nullpunkt (Soll = Neu)
        if ((anMotorSave & 0x0001) == 0x0001)
        {
          // Adding 0.5 before the int cast rounds a non-negative quotient half up, e.g. PosSollX
          // 10.3 with AchsFaktorX 0.5 gives 20.6, plus 0.5 is 21.1, so 21 steps.
          DAT.A.StepsSollX = (int)((double)DAT.A.PosSollX / DAT.A.AchsFaktorX + 0.5);
          // Targets from 0 to two steps beyond StepsMaxX are accepted; outside, only error bit
          // 0x01 is set and the X bit stays, so the error branch is taken later.
          if (0 <= DAT.A.StepsSollX && DAT.A.StepsSollX <= (DAT.A.StepsMaxX + 2))
          {
            // The difference is taken against RealSpoolSchritteX, the step counter this method
            // advances to the target once the move is accepted.
            DAT.A.StepsDiffX = DAT.A.StepsSollX - DAT.A.RealSpoolSchritteX;

            // A negative difference marks the X direction bit; for example counter 500 and target
            // 320 give -180 and bit 0x01.
            if (DAT.A.StepsDiffX < 0)
              anRichtLog = 0x01;
            else
              anRichtLog = 0x00;

            DAT.A.StepsDiffAbsX = Math.Abs(DAT.A.StepsDiffX);
            // A zero difference drops X from the combination, so it plays no part in the lead
            // choice, the axis-count speed class or the packet.
            if (DAT.A.StepsDiffAbsX == 0)
              anMotorSave = anMotorSave & 0xFFFE;
          }
          else ErrorCode = ErrorCode | 0x01;
        }
        else DAT.A.StepsDiffAbsX = 0;

        if ((anMotorSave & 0x0002) == 0x0002)
        {
          // Same rounding, range check and direction handling as X, with error bit 0x02 and
          // direction bit 0x02.
          DAT.A.StepsSollY = (int)((double)DAT.A.PosSollY / DAT.A.AchsFaktorY + 0.5);
          if (0 <= DAT.A.StepsSollY && DAT.A.StepsSollY <= (DAT.A.StepsMaxY + 2))
          {
            DAT.A.StepsDiffY = DAT.A.StepsSollY - DAT.A.RealSpoolSchritteY;

            if (DAT.A.StepsDiffY < 0)
              anRichtLog |= 0x02;

            DAT.A.StepsDiffAbsY = Math.Abs(DAT.A.StepsDiffY);
            if (DAT.A.StepsDiffAbsY == 0)
              anMotorSave = anMotorSave & 0xFFFD;
          }
          else ErrorCode = ErrorCode | 0x02;

        }
        else DAT.A.StepsDiffAbsY = 0;

        if ((anMotorSave & 0x0004) == 0x0004)
        {
          // Same for Z with error bit 0x04 and direction bit 0x04.
          DAT.A.StepsSollZ = (int)((double)DAT.A.PosSollZ / DAT.A.AchsFaktorZ + 0.5);
          if (0 <= DAT.A.StepsSollZ && DAT.A.StepsSollZ <= DAT.A.StepsMaxZ + 2)
          {
            DAT.A.StepsDiffZ = DAT.A.StepsSollZ - DAT.A.RealSpoolSchritteZ;

            if (DAT.A.StepsDiffZ < 0)
              anRichtLog |= 0x04;

            DAT.A.StepsDiffAbsZ = Math.Abs(DAT.A.StepsDiffZ);
            if (DAT.A.StepsDiffAbsZ == 0)
            {
              anMotorSave = anMotorSave & 0xFFFB;
            }
          }
          else
            ErrorCode = ErrorCode | 0x04;
        }
        else DAT.A.StepsDiffAbsZ = 0;

        if ((anMotorSave & 0x0008) == 0x0008)
        {
          // Same for U with error bit 0x08; its direction uses bit 0x80, which is repacked to 0x08
          // for the packet.
          DAT.A.StepsSollU = (int)((double)DAT.A.PosSollU / DAT.A.AchsFaktorU + 0.5);
          if (0 <= DAT.A.StepsSollU && DAT.A.StepsSollU <= DAT.A.StepsMaxU + 2)
          {
            DAT.A.StepsDiffU = DAT.A.StepsSollU - DAT.A.RealSpoolSchritteU;

            if (DAT.A.StepsDiffU < 0)
              anRichtLog |= 0x080;

            DAT.A.StepsDiffAbsU = Math.Abs(DAT.A.StepsDiffU);
            if (DAT.A.StepsDiffAbsU == 0)
            {
              anMotorSave &= 0xFFF7;
            }
            else
            {
              // When UAxisAntriebsmotor is 0 and the servo is marked off, the U servo is switched
              // on with SpoolUServoAnAus(1) before planning; its error code is ORed into ErrorCode
              // and the flag is cleared only on success, so a failed switch is tried again on the
              // next U move.
              if (DAT.A.UAxisAntriebsmotor == 0)
              {
                if (DAT.A.ServoAusUAchse != 0)
                {
                  int anServoError;
                  SpoolUServoAnAus(1, out anServoError);
                  ErrorCode = ErrorCode | anServoError;
                  if (anServoError == 0) DAT.A.ServoAusUAchse = 0;
                }
              }
            }
          }
          else
            ErrorCode = ErrorCode | 0x08;

        }
        else DAT.A.StepsDiffAbsU = 0;

        // Only bits 0x01 to 0x100 count here; when every requested axis already sits at its
        // target, nothing is spooled, no counter changes and ErrorCode stays 0.
        if ((anMotorSave & 0x01FF) != 0x00)
        {
          if (ErrorCode != 0)
          {
            // Codes 1 to 7 (X, Y, Z range bits) stay as they are; 8 to 31 are raised by 0x7C, e.g.
            // U out of range 0x08 becomes 0x84 and X plus U 0x09 becomes 0x85; above 31 they are
            // raised by 0xAB, e.g. 0x28 becomes 0xD3.
            if (ErrorCode >= 8 && ErrorCode <= 31)
              ErrorCode = ErrorCode + 0x7C;
            else if (ErrorCode > 31)
              ErrorCode = ErrorCode + 0xAB;
          }
          else
          {
            ////////////////////////////////////////////////////////////////////////
            // Strecke berechnen
            ////////////////////////////////////////////////////////////////////////
            dSqrt = Math.Pow(DAT.A.AchsFaktorX * DAT.A.StepsDiffAbsX, 2);
            dSqrt = dSqrt + Math.Pow(DAT.A.AchsFaktorY * DAT.A.StepsDiffAbsY, 2);
            dSqrt = dSqrt + Math.Pow(DAT.A.AchsFaktorZ * DAT.A.StepsDiffAbsZ, 2);
            dSqrt = dSqrt + Math.Pow(DAT.A.AchsFaktorU * DAT.A.StepsDiffAbsU, 2);

            dSqrt = Math.Sqrt(dSqrt);

            // Extruder steps follow from the real path length in axis units, not from a V
            // argument. A failure ends the move before the tracked positions change.
            DAT.A.StepsDiffAbsV = BerechneSMOTSchritteExtruder(dSqrt, out ErrorCode);
            if (ErrorCode != 0) return;

            // Copies are taken after the extruder count is stored, so adVStepsG holds this move's
            // V steps.
            adXStepsV = (double)DAT.A.StepsDiffAbsX;
            adYStepsV = (double)DAT.A.StepsDiffAbsY;
            adZStepsV = (double)DAT.A.StepsDiffAbsZ;
            adUStepsV = (double)DAT.A.StepsDiffAbsU;
            adVStepsG = (double)DAT.A.StepsDiffAbsV;

            // The counters move to the target before any byte is spooled and are not reset by a
            // later write error; either branch lands exactly on StepsSoll, e.g. 500 minus 180
            // gives 320, and the previous value is kept in OldRealspoolSchritte.
            if ((anMotorSave & 0x0001) == 0x0001)
            {
              DAT.A.OldRealspoolSchritteX = DAT.A.RealSpoolSchritteX;
              if ((anRichtLog & 0x01) != 0)
              {
                DAT.A.RealSpoolSchritteX = DAT.A.RealSpoolSchritteX - DAT.A.StepsDiffAbsX;
              }
              else
              {
                DAT.A.RealSpoolSchritteX = DAT.A.RealSpoolSchritteX + DAT.A.StepsDiffAbsX;
              }
            }
            // Same update for Y, using direction bit 0x02.
            if ((anMotorSave & 0x0002) == 0x0002)
            {
              DAT.A.OldRealspoolSchritteY = DAT.A.RealSpoolSchritteY;
              if ((anRichtLog & 0x02) != 0)
              {
                DAT.A.RealSpoolSchritteY = DAT.A.RealSpoolSchritteY - DAT.A.StepsDiffAbsY;
              }
              else
              {
                DAT.A.RealSpoolSchritteY = DAT.A.RealSpoolSchritteY + DAT.A.StepsDiffAbsY;
              }
            }
            // Same update for Z, using direction bit 0x04.
            if ((anMotorSave & 0x0004) == 0x0004)
            {
              DAT.A.OldRealspoolSchritteZ = DAT.A.RealSpoolSchritteZ;
              if ((anRichtLog & 0x04) != 0)
              {
                DAT.A.RealSpoolSchritteZ = DAT.A.RealSpoolSchritteZ - DAT.A.StepsDiffAbsZ;
              }
              else
              {
                DAT.A.RealSpoolSchritteZ = DAT.A.RealSpoolSchritteZ + DAT.A.StepsDiffAbsZ;
              }
            }
            // Same update for U, using direction bit 0x80.
            if ((anMotorSave & 0x0008) == 0x0008)
            {
              DAT.A.OldRealspoolSchritteU = DAT.A.RealSpoolSchritteU;
              if ((anRichtLog & 0x080) != 0)
              {
                DAT.A.RealSpoolSchritteU = DAT.A.RealSpoolSchritteU - DAT.A.StepsDiffAbsU;
              }
              else
              {
                DAT.A.RealSpoolSchritteU = DAT.A.RealSpoolSchritteU + DAT.A.StepsDiffAbsU;
              }
            }

            // The mask removes bit 0x10 so a caller's Z flag does not change the combination; in
            // each case the axis with the most steps leads, and because the comparisons use >=, a
            // tie goes to the earlier axis in X, Y, Z, U, V order, e.g. X 400 and Y 400 lets X
            // lead.
            switch (anMotorSave & 0xFFEF)
            {
              // Rampe X / Y / Z
              case 0x1:    // x
              case 0x2:    // y
              case 0x3:    // x y
              case 0x4:    // z
              case 0x5:    // x z
              case 0x6:    // y z
              case 0x7:    // x y z
                // Without U or V in the combination, anU and anV keep 0 and only anX, anY and anZ
                // are sent.
                anForceMotor = 0;

                // Lead X keeps the natural slot order; anFeldPtr holds the lead index before the
                // block offset and the multiplication by three.
                if (DAT.A.StepsDiffAbsX >= DAT.A.StepsDiffAbsY && DAT.A.StepsDiffAbsX >= DAT.A.StepsDiffAbsZ)
                {
                  anFeldPtr = 0;
                  anX = DAT.A.StepsDiffAbsX;        //geht zwingend X an
                  anAdaptXTmp = DAT.A.StepsDiffAbsX / 2;
                  anY = DAT.A.StepsDiffAbsY;
                  anZ = DAT.A.StepsDiffAbsZ;
                }
                else
                  if (DAT.A.StepsDiffAbsY >= DAT.A.StepsDiffAbsX && DAT.A.StepsDiffAbsY >= DAT.A.StepsDiffAbsZ)
                  {
                    anFeldPtr = 1;
                    anX = DAT.A.StepsDiffAbsY;        //geht zwingend Y an
                    anAdaptXTmp = DAT.A.StepsDiffAbsY / 2;
                    anY = DAT.A.StepsDiffAbsX;
                    anZ = DAT.A.StepsDiffAbsZ;
                  }
                  else
                  {
                    anFeldPtr = 2;
                    anX = DAT.A.StepsDiffAbsZ;        //geht zwingend Z an
                    anAdaptXTmp = DAT.A.StepsDiffAbsZ / 2;
                    anY = DAT.A.StepsDiffAbsX;
                    anZ = DAT.A.StepsDiffAbsY;
                  }

                anLeitAchse = anFeldPtr;
                break;

              // Rampe mit U
              case 0x8:  // u
              case 0x9:  // x u
              case 0xA:  // y u
              case 0xB:  // x y u
                // Groups 1 to 4 add 28 to the lead index to reach the U part of the parameter
                // table.
                anForceMotor = 1;

                // In these combinations Z does not move, so only X, Y and U compete for the lead.
                if (DAT.A.StepsDiffAbsX >= DAT.A.StepsDiffAbsY && DAT.A.StepsDiffAbsX >= DAT.A.StepsDiffAbsU)
                {
                  anFeldPtr = 0;
                  anX = DAT.A.StepsDiffAbsX;        //geht zwingend X an
                  anAdaptXTmp = DAT.A.StepsDiffAbsX / 2;
                  anY = DAT.A.StepsDiffAbsY;
                  anZ = DAT.A.StepsDiffAbsZ;
                  anU = DAT.A.StepsDiffAbsU;
                }
                else
                  if (DAT.A.StepsDiffAbsY >= DAT.A.StepsDiffAbsX && DAT.A.StepsDiffAbsY >= DAT.A.StepsDiffAbsU)
                  {
                    anFeldPtr = 1;
                    anX = DAT.A.StepsDiffAbsY;        //geht zwingend Y an
                    anAdaptXTmp = DAT.A.StepsDiffAbsY / 2;
                    anY = DAT.A.StepsDiffAbsX;
                    anZ = DAT.A.StepsDiffAbsZ;
                    anU = DAT.A.StepsDiffAbsU;
                  }
                  else
                  {
                    // With U leading, anU takes Z's count, which is 0 in these combinations.
                    anFeldPtr = 3;
                    anX = DAT.A.StepsDiffAbsU;        //geht zwingend U an
                    anAdaptXTmp = DAT.A.StepsDiffAbsU / 2;
                    anY = DAT.A.StepsDiffAbsX;
                    anZ = DAT.A.StepsDiffAbsY;
                    anU = DAT.A.StepsDiffAbsZ;
                  }

                anLeitAchse = anFeldPtr;
                anFeldPtr = anFeldPtr + 28;
                break;

              case 0xC:  // z u
              case 0xD:  // x z u
                // Z and U combinations form group 2; Y does not move here, so X, Z and U compete
                // for the lead.
                anForceMotor = 2;

                if (DAT.A.StepsDiffAbsX >= DAT.A.StepsDiffAbsZ && DAT.A.StepsDiffAbsX >= DAT.A.StepsDiffAbsU)
                {
                  anFeldPtr = 0;
                  anX = DAT.A.StepsDiffAbsX;        //geht zwingend X an
                  anAdaptXTmp = DAT.A.StepsDiffAbsX / 2;
                  anY = DAT.A.StepsDiffAbsY;
                  anZ = DAT.A.StepsDiffAbsZ;
                  anU = DAT.A.StepsDiffAbsU;
                }
                else
                  if (DAT.A.StepsDiffAbsZ >= DAT.A.StepsDiffAbsX && DAT.A.StepsDiffAbsZ >= DAT.A.StepsDiffAbsU)
                  {
                    anFeldPtr = 2;
                    anX = DAT.A.StepsDiffAbsZ;        //geht zwingend Z an
                    anAdaptXTmp = DAT.A.StepsDiffAbsZ / 2;
                    anY = DAT.A.StepsDiffAbsX;
                    anZ = DAT.A.StepsDiffAbsY;
                    anU = DAT.A.StepsDiffAbsU;
                  }
                  else
                  {
                    anFeldPtr = 3;
                    anX = DAT.A.StepsDiffAbsU;        //geht zwingend U an
                    anAdaptXTmp = DAT.A.StepsDiffAbsU / 2;
                    anY = DAT.A.StepsDiffAbsX;
                    anZ = DAT.A.StepsDiffAbsY;
                    anU = DAT.A.StepsDiffAbsZ;
                  }

                anLeitAchse = anFeldPtr;
                anFeldPtr = anFeldPtr + 28;
                break;

              case 0xE: // y z u
                // Y, Z and U form group 3; X does not move, so the first candidate is Y.
                anForceMotor = 3;

                if (DAT.A.StepsDiffAbsY >= DAT.A.StepsDiffAbsZ && DAT.A.StepsDiffAbsY >= DAT.A.StepsDiffAbsU)
                {
                  anFeldPtr = 1;
                  anX = DAT.A.StepsDiffAbsY;        //geht zwingend Y an
                  anAdaptXTmp = DAT.A.StepsDiffAbsY / 2;
                  anY = DAT.A.StepsDiffAbsX;
                  anZ = DAT.A.StepsDiffAbsZ;
                  anU = DAT.A.StepsDiffAbsU;
                }
                else
                  if (DAT.A.StepsDiffAbsZ >= DAT.A.StepsDiffAbsY && DAT.A.StepsDiffAbsZ >= DAT.A.StepsDiffAbsU)
                  {
                    anFeldPtr = 2;
                    anX = DAT.A.StepsDiffAbsZ;        //geht zwingend Z an
                    anAdaptXTmp = DAT.A.StepsDiffAbsZ / 2;
                    anY = DAT.A.StepsDiffAbsX;
                    anZ = DAT.A.StepsDiffAbsY;
                    anU = DAT.A.StepsDiffAbsU;
                  }
                  else
                  {
                    anFeldPtr = 3;
                    anX = DAT.A.StepsDiffAbsU;        //geht zwingend U an
                    anAdaptXTmp = DAT.A.StepsDiffAbsU / 2;
                    anY = DAT.A.StepsDiffAbsX;
                    anZ = DAT.A.StepsDiffAbsY;
                    anU = DAT.A.StepsDiffAbsZ;
                  }

                anLeitAchse = anFeldPtr;
                anFeldPtr = anFeldPtr + 28;
                break;

              case 0xF: // x y z u
                // All four axes form group 4, with each axis checked against the other three.
                anForceMotor = 4;

                if (DAT.A.StepsDiffAbsX >= DAT.A.StepsDiffAbsY && DAT.A.StepsDiffAbsX >= DAT.A.StepsDiffAbsZ && DAT.A.StepsDiffAbsX >= DAT.A.StepsDiffAbsU)
                {
                  anFeldPtr = 0;
                  anX = DAT.A.StepsDiffAbsX;        //geht zwingend X an
                  anAdaptXTmp = DAT.A.StepsDiffAbsX / 2;
                  anY = DAT.A.StepsDiffAbsY;
                  anZ = DAT.A.StepsDiffAbsZ;
                  anU = DAT.A.StepsDiffAbsU;
                }
                else
                  if (DAT.A.StepsDiffAbsY >= DAT.A.StepsDiffAbsX && DAT.A.StepsDiffAbsY >= DAT.A.StepsDiffAbsZ && DAT.A.StepsDiffAbsY >= DAT.A.StepsDiffAbsU)
                  {
                    anFeldPtr = 1;
                    anX = DAT.A.StepsDiffAbsY;        //geht zwingend Y an
                    anAdaptXTmp = DAT.A.StepsDiffAbsY / 2;
                    anY = DAT.A.StepsDiffAbsX;
                    anZ = DAT.A.StepsDiffAbsZ;
                    anU = DAT.A.StepsDiffAbsU;
                  }
                  else
                    if (DAT.A.StepsDiffAbsZ >= DAT.A.StepsDiffAbsX && DAT.A.StepsDiffAbsZ >= DAT.A.StepsDiffAbsY && DAT.A.StepsDiffAbsZ >= DAT.A.StepsDiffAbsU)
                    {
                      anFeldPtr = 2;
                      anX = DAT.A.StepsDiffAbsZ;        //geht zwingend Z an
                      anAdaptXTmp = DAT.A.StepsDiffAbsZ / 2;
                      anY = DAT.A.StepsDiffAbsX;
                      anZ = DAT.A.StepsDiffAbsY;
                      anU = DAT.A.StepsDiffAbsU;
                    }
                    else
                    {
                      anFeldPtr = 3;
                      anX = DAT.A.StepsDiffAbsU;        //geht zwingend U an
                      anAdaptXTmp = DAT.A.StepsDiffAbsU / 2;
                      anY = DAT.A.StepsDiffAbsX;
                      anZ = DAT.A.StepsDiffAbsY;
                      anU = DAT.A.StepsDiffAbsZ;
                    }

                anLeitAchse = anFeldPtr;
                anFeldPtr = anFeldPtr + 28;
                break;

              // Rampe mit V
              case 0x200: // v
              case 0x201: // x v
              case 0x202: // y v
              case 0x203: // x y v
                // V groups 5 to 9 include the extruder in the lead comparison, so V leads whenever
                // it needs more steps than every moving axis.
                anForceMotor = 5;
                if (DAT.A.StepsDiffAbsX >= DAT.A.StepsDiffAbsY && DAT.A.StepsDiffAbsX >= DAT.A.StepsDiffAbsV)
                {
                  anFeldPtr = 0;
                  anX = DAT.A.StepsDiffAbsX;        //geht zwingend X an
                  anAdaptXTmp = DAT.A.StepsDiffAbsX / 2;
                  anY = DAT.A.StepsDiffAbsY;
                  anZ = DAT.A.StepsDiffAbsZ;
                  anU = DAT.A.StepsDiffAbsU;
                  anV = DAT.A.StepsDiffAbsV;
                }
                else
                  if (DAT.A.StepsDiffAbsY >= DAT.A.StepsDiffAbsX && DAT.A.StepsDiffAbsY >= DAT.A.StepsDiffAbsV)
                  {
                    anFeldPtr = 1;
                    anX = DAT.A.StepsDiffAbsY;        //geht zwingend Y an
                    anAdaptXTmp = DAT.A.StepsDiffAbsY / 2;
                    anY = DAT.A.StepsDiffAbsX;
                    anZ = DAT.A.StepsDiffAbsZ;
                    anU = DAT.A.StepsDiffAbsU;
                    anV = DAT.A.StepsDiffAbsV;
                  }
                  else
                  {
                    // With V leading, X to U each move one slot up and anV receives U's count.
                    anFeldPtr = 4;
                    anX = DAT.A.StepsDiffAbsV;        //geht zwingend V an
                    anAdaptXTmp = DAT.A.StepsDiffAbsV / 2;
                    anY = DAT.A.StepsDiffAbsX;
                    anZ = DAT.A.StepsDiffAbsY;
                    anU = DAT.A.StepsDiffAbsZ;
                    anV = DAT.A.StepsDiffAbsU;
                  }

                anLeitAchse = anFeldPtr;
                anFeldPtr = anFeldPtr + 28;
                break;

              case 0x204: // z v
              case 0x205: // x z v
                // Z with V forms group 6; only X, Z and V compete, Y does not move.
                anForceMotor = 6;
                if (DAT.A.StepsDiffAbsX >= DAT.A.StepsDiffAbsZ && DAT.A.StepsDiffAbsX >= DAT.A.StepsDiffAbsV)
                {
                  anFeldPtr = 0;
                  anX = DAT.A.StepsDiffAbsX;        //geht zwingend X an
                  anAdaptXTmp = DAT.A.StepsDiffAbsX / 2;
                  anY = DAT.A.StepsDiffAbsY;
                  anZ = DAT.A.StepsDiffAbsZ;
                  anU = DAT.A.StepsDiffAbsU;
                  anV = DAT.A.StepsDiffAbsV;
                }
                else
                  if (DAT.A.StepsDiffAbsZ >= DAT.A.StepsDiffAbsX && DAT.A.StepsDiffAbsZ >= DAT.A.StepsDiffAbsV)
                  {
                    anFeldPtr = 2;
                    anX = DAT.A.StepsDiffAbsZ;        //geht zwingend Z an
                    anAdaptXTmp = DAT.A.StepsDiffAbsZ / 2;
                    anY = DAT.A.StepsDiffAbsX;
                    anZ = DAT.A.StepsDiffAbsY;
                    anU = DAT.A.StepsDiffAbsU;
                    anV = DAT.A.StepsDiffAbsV;
                  }
                  else
                  {
                    anFeldPtr = 4;
                    anX = DAT.A.StepsDiffAbsV;        //geht zwingend V an
                    anAdaptXTmp = DAT.A.StepsDiffAbsV / 2;
                    anY = DAT.A.StepsDiffAbsX;
                    anZ = DAT.A.StepsDiffAbsY;
                    anU = DAT.A.StepsDiffAbsZ;
                    anV = DAT.A.StepsDiffAbsU;
                  }

                anLeitAchse = anFeldPtr;
                anFeldPtr = anFeldPtr + 28;
                break;

              case 0x206: // y z v
              case 0x207: // x y z v
                // Y, Z and V, with or without X, share group 7.
                anForceMotor = 7;

                if (DAT.A.StepsDiffAbsX >= DAT.A.StepsDiffAbsY && DAT.A.StepsDiffAbsX >= DAT.A.StepsDiffAbsZ && DAT.A.StepsDiffAbsX >= DAT.A.StepsDiffAbsV)
                {
                  anFeldPtr = 0;
                  anX = DAT.A.StepsDiffAbsX;        //geht zwingend X an
                  anAdaptXTmp = DAT.A.StepsDiffAbsX / 2;
                  anY = DAT.A.StepsDiffAbsY;
                  anZ = DAT.A.StepsDiffAbsZ;
                  anU = DAT.A.StepsDiffAbsU;
                  anV = DAT.A.StepsDiffAbsV;
                }
                else
                  if (DAT.A.StepsDiffAbsY >= DAT.A.StepsDiffAbsX && DAT.A.StepsDiffAbsY >= DAT.A.StepsDiffAbsZ && DAT.A.StepsDiffAbsY >= DAT.A.StepsDiffAbsV)
                  {
                    anFeldPtr = 1;
                    anX = DAT.A.StepsDiffAbsY;        //geht zwingend Y an
                    anAdaptXTmp = DAT.A.StepsDiffAbsY / 2;
                    anY = DAT.A.StepsDiffAbsX;
                    anZ = DAT.A.StepsDiffAbsZ;
                    anU = DAT.A.StepsDiffAbsU;
                    anV = DAT.A.StepsDiffAbsV;
                  }
                  else
                    if (DAT.A.StepsDiffAbsZ >= DAT.A.StepsDiffAbsX && DAT.A.StepsDiffAbsZ >= DAT.A.StepsDiffAbsY && DAT.A.StepsDiffAbsZ >= DAT.A.StepsDiffAbsV)
                    {
                      anFeldPtr = 2;
                      anX = DAT.A.StepsDiffAbsZ;        //geht zwingend Z an
                      anAdaptXTmp = DAT.A.StepsDiffAbsZ / 2;
                      anY = DAT.A.StepsDiffAbsX;
                      anZ = DAT.A.StepsDiffAbsY;
                      anU = DAT.A.StepsDiffAbsU;
                      anV = DAT.A.StepsDiffAbsV;
                    }
                    else
                    {
                      anFeldPtr = 4;
                      anX = DAT.A.StepsDiffAbsV;        //geht zwingend V an
                      anAdaptXTmp = DAT.A.StepsDiffAbsV / 2;
                      anY = DAT.A.StepsDiffAbsX;
                      anZ = DAT.A.StepsDiffAbsY;
                      anU = DAT.A.StepsDiffAbsZ;
                      anV = DAT.A.StepsDiffAbsU;
                    }

                anLeitAchse = anFeldPtr;
                anFeldPtr = anFeldPtr + 28;
                break;

              case 0x208: // u v
              case 0x209: // x u v
              case 0x20A: // y u v
              case 0x20B: // x y u v
                // U and V combinations share group 7 with the Y, Z, V combinations above, so they
                // get the same block size and command byte.
                anForceMotor = 7;
                if (DAT.A.StepsDiffAbsX >= DAT.A.StepsDiffAbsY && DAT.A.StepsDiffAbsX >= DAT.A.StepsDiffAbsU && DAT.A.StepsDiffAbsX >= DAT.A.StepsDiffAbsV)
                {
                  anFeldPtr = 0;
                  anX = DAT.A.StepsDiffAbsX;        //geht zwingend X an
                  anAdaptXTmp = DAT.A.StepsDiffAbsX / 2;
                  anY = DAT.A.StepsDiffAbsY;
                  anZ = DAT.A.StepsDiffAbsZ;
                  anU = DAT.A.StepsDiffAbsU;
                  anV = DAT.A.StepsDiffAbsV;
                }
                else
                  if (DAT.A.StepsDiffAbsY >= DAT.A.StepsDiffAbsX && DAT.A.StepsDiffAbsY >= DAT.A.StepsDiffAbsU && DAT.A.StepsDiffAbsY >= DAT.A.StepsDiffAbsV)
                  {
                    anFeldPtr = 1;
                    anX = DAT.A.StepsDiffAbsY;        //geht zwingend Y an
                    anAdaptXTmp = DAT.A.StepsDiffAbsY / 2;
                    anY = DAT.A.StepsDiffAbsX;
                    anZ = DAT.A.StepsDiffAbsZ;
                    anU = DAT.A.StepsDiffAbsU;
                    anV = DAT.A.StepsDiffAbsV;
                  }
                  else
                    if (DAT.A.StepsDiffAbsU >= DAT.A.StepsDiffAbsX && DAT.A.StepsDiffAbsU >= DAT.A.StepsDiffAbsY && DAT.A.StepsDiffAbsU >= DAT.A.StepsDiffAbsV)
                    {
                      anFeldPtr = 3;
                      anX = DAT.A.StepsDiffAbsU;        //geht zwingend U an
                      anAdaptXTmp = DAT.A.StepsDiffAbsU / 2;
                      anY = DAT.A.StepsDiffAbsX;
                      anZ = DAT.A.StepsDiffAbsY;
                      anU = DAT.A.StepsDiffAbsZ;
                      anV = DAT.A.StepsDiffAbsV;
                    }
                    else
                    {
                      anFeldPtr = 4;
                      anX = DAT.A.StepsDiffAbsV;        //geht zwingend V an
                      anAdaptXTmp = DAT.A.StepsDiffAbsV / 2;
                      anY = DAT.A.StepsDiffAbsX;
                      anZ = DAT.A.StepsDiffAbsY;
                      anU = DAT.A.StepsDiffAbsZ;
                      anV = DAT.A.StepsDiffAbsU;
                    }

                anLeitAchse = anFeldPtr;
                anFeldPtr = anFeldPtr + 28;
                break;

              case 0x20C: // z u v
              case 0x20D: // x z u v
                // Z, U and V, with or without X, form group 8.
                anForceMotor = 8;
                if (DAT.A.StepsDiffAbsX >= DAT.A.StepsDiffAbsZ && DAT.A.StepsDiffAbsX >= DAT.A.StepsDiffAbsU && DAT.A.StepsDiffAbsX >= DAT.A.StepsDiffAbsV)
                {
                  anFeldPtr = 0;
                  anX = DAT.A.StepsDiffAbsX;        //geht zwingend X an
                  anAdaptXTmp = DAT.A.StepsDiffAbsX / 2;
                  anY = DAT.A.StepsDiffAbsY;
                  anZ = DAT.A.StepsDiffAbsZ;
                  anU = DAT.A.StepsDiffAbsU;
                  anV = DAT.A.StepsDiffAbsV;
                }
                else
                  if (DAT.A.StepsDiffAbsZ >= DAT.A.StepsDiffAbsX && DAT.A.StepsDiffAbsZ >= DAT.A.StepsDiffAbsU && DAT.A.StepsDiffAbsZ >= DAT.A.StepsDiffAbsV)
                  {
                    anFeldPtr = 2;
                    anX = DAT.A.StepsDiffAbsZ;        //geht zwingend Z an
                    anAdaptXTmp = DAT.A.StepsDiffAbsZ / 2;
                    anY = DAT.A.StepsDiffAbsX;
                    anZ = DAT.A.StepsDiffAbsY;
                    anU = DAT.A.StepsDiffAbsU;
                    anV = DAT.A.StepsDiffAbsV;
                  }
                  else
                    if (DAT.A.StepsDiffAbsU >= DAT.A.StepsDiffAbsX && DAT.A.StepsDiffAbsU >= DAT.A.StepsDiffAbsZ && DAT.A.StepsDiffAbsU >= DAT.A.StepsDiffAbsV)
                    {
                      anFeldPtr = 3;
                      anX = DAT.A.StepsDiffAbsU;        //geht zwingend U an
                      anAdaptXTmp = DAT.A.StepsDiffAbsU / 2;
                      anY = DAT.A.StepsDiffAbsX;
                      anZ = DAT.A.StepsDiffAbsY;
                      anU = DAT.A.StepsDiffAbsZ;
                      anV = DAT.A.StepsDiffAbsV;
                    }
                    else
                    {
                      anFeldPtr = 4;
                      anX = DAT.A.StepsDiffAbsV;        //geht zwingend V an
                      anAdaptXTmp = DAT.A.StepsDiffAbsV / 2;
                      anY = DAT.A.StepsDiffAbsX;
                      anZ = DAT.A.StepsDiffAbsY;
                      anU = DAT.A.StepsDiffAbsZ;
                      anV = DAT.A.StepsDiffAbsU;
                    }

                anLeitAchse = anFeldPtr;
                anFeldPtr = anFeldPtr + 28;
                break;

              case 0x20E: // y z u v
                // Y, Z, U and V share group 9 with the all-axis combination below.
                anForceMotor = 9;
                if (DAT.A.StepsDiffAbsY >= DAT.A.StepsDiffAbsZ && DAT.A.StepsDiffAbsY >= DAT.A.StepsDiffAbsU && DAT.A.StepsDiffAbsY >= DAT.A.StepsDiffAbsV)
                {
                  anFeldPtr = 1;
                  anX = DAT.A.StepsDiffAbsY;        //geht zwingend Y an
                  anAdaptXTmp = DAT.A.StepsDiffAbsY / 2;
                  anY = DAT.A.StepsDiffAbsX;
                  anZ = DAT.A.StepsDiffAbsZ;
                  anU = DAT.A.StepsDiffAbsU;
                  anV = DAT.A.StepsDiffAbsV;
                }
                else
                  if (DAT.A.StepsDiffAbsZ >= DAT.A.StepsDiffAbsY && DAT.A.StepsDiffAbsZ >= DAT.A.StepsDiffAbsU && DAT.A.StepsDiffAbsZ >= DAT.A.StepsDiffAbsV)
                  {
                    anFeldPtr = 2;
                    anX = DAT.A.StepsDiffAbsZ;        //geht zwingend Z an
                    anAdaptXTmp = DAT.A.StepsDiffAbsZ / 2;
                    anY = DAT.A.StepsDiffAbsX;
                    anZ = DAT.A.StepsDiffAbsY;
                    anU = DAT.A.StepsDiffAbsU;
                    anV = DAT.A.StepsDiffAbsV;
                  }
                  else
                    if (DAT.A.StepsDiffAbsU >= DAT.A.StepsDiffAbsY && DAT.A.StepsDiffAbsU >= DAT.A.StepsDiffAbsZ && DAT.A.StepsDiffAbsU >= DAT.A.StepsDiffAbsV)
                    {
                      anFeldPtr = 3;
                      anX = DAT.A.StepsDiffAbsU;        //geht zwingend U an
                      anAdaptXTmp = DAT.A.StepsDiffAbsU / 2;
                      anY = DAT.A.StepsDiffAbsX;
                      anZ = DAT.A.StepsDiffAbsY;
                      anU = DAT.A.StepsDiffAbsZ;
                      anV = DAT.A.StepsDiffAbsV;
                    }
                    else
                    {
                      anFeldPtr = 4;
                      anX = DAT.A.StepsDiffAbsV;        //geht zwingend V an
                      anAdaptXTmp = DAT.A.StepsDiffAbsV / 2;
                      anY = DAT.A.StepsDiffAbsX;
                      anZ = DAT.A.StepsDiffAbsY;
                      anU = DAT.A.StepsDiffAbsZ;
                      anV = DAT.A.StepsDiffAbsU;
                    }

                anLeitAchse = anFeldPtr;
                anFeldPtr = anFeldPtr + 28;
                break;

              case 0x20F: // x y z u v
                anForceMotor = 9;
                if (DAT.A.StepsDiffAbsX >= DAT.A.StepsDiffAbsY && DAT.A.StepsDiffAbsX >= DAT.A.StepsDiffAbsZ && DAT.A.StepsDiffAbsX >= DAT.A.StepsDiffAbsU && DAT.A.StepsDiffAbsX >= DAT.A.StepsDiffAbsV)
                {
                  anFeldPtr = 0;
                  anX = DAT.A.StepsDiffAbsX;        //geht zwingend X an
                  anAdaptXTmp = DAT.A.StepsDiffAbsX / 2;
                  anY = DAT.A.StepsDiffAbsY;
                  anZ = DAT.A.StepsDiffAbsZ;
                  anU = DAT.A.StepsDiffAbsU;
                  anV = DAT.A.StepsDiffAbsV;
                }
                else
                  if (DAT.A.StepsDiffAbsY >= DAT.A.StepsDiffAbsX && DAT.A.StepsDiffAbsY >= DAT.A.StepsDiffAbsZ && DAT.A.StepsDiffAbsY >= DAT.A.StepsDiffAbsU && DAT.A.StepsDiffAbsY >= DAT.A.StepsDiffAbsV)
                  {
                    anFeldPtr = 1;
                    anX = DAT.A.StepsDiffAbsY;        //geht zwingend Y an
                    anAdaptXTmp = DAT.A.StepsDiffAbsY / 2;
                    anY = DAT.A.StepsDiffAbsX;
                    anZ = DAT.A.StepsDiffAbsZ;
                    anU = DAT.A.StepsDiffAbsU;
                    anV = DAT.A.StepsDiffAbsV;
                  }
                  else
                    if (DAT.A.StepsDiffAbsZ >= DAT.A.StepsDiffAbsX && DAT.A.StepsDiffAbsZ >= DAT.A.StepsDiffAbsY && DAT.A.StepsDiffAbsZ >= DAT.A.StepsDiffAbsU && DAT.A.StepsDiffAbsZ >= DAT.A.StepsDiffAbsV)
                    {
                      anFeldPtr = 2;
                      anX = DAT.A.StepsDiffAbsZ;        //geht zwingend Z an
                      anAdaptXTmp = DAT.A.StepsDiffAbsZ / 2;
                      anY = DAT.A.StepsDiffAbsX;
                      anZ = DAT.A.StepsDiffAbsY;
                      anU = DAT.A.StepsDiffAbsU;
                      anV = DAT.A.StepsDiffAbsV;
                    }
                    else
                      if (DAT.A.StepsDiffAbsU >= DAT.A.StepsDiffAbsX && DAT.A.StepsDiffAbsU >= DAT.A.StepsDiffAbsY && DAT.A.StepsDiffAbsU >= DAT.A.StepsDiffAbsZ && DAT.A.StepsDiffAbsU >= DAT.A.StepsDiffAbsV)
                      {
                        anFeldPtr = 3;
                        anX = DAT.A.StepsDiffAbsU;        //geht zwingend U an
                        anAdaptXTmp = DAT.A.StepsDiffAbsU / 2;
                        anY = DAT.A.StepsDiffAbsX;
                        anZ = DAT.A.StepsDiffAbsY;
                        anU = DAT.A.StepsDiffAbsZ;
                        anV = DAT.A.StepsDiffAbsV;
                      }
                      else
                      {
                        anFeldPtr = 4;
                        anX = DAT.A.StepsDiffAbsV;        //geht zwingend V an
                        anAdaptXTmp = DAT.A.StepsDiffAbsV / 2;
                        anY = DAT.A.StepsDiffAbsX;
                        anZ = DAT.A.StepsDiffAbsY;
                        anU = DAT.A.StepsDiffAbsZ;
                        anV = DAT.A.StepsDiffAbsU;
                      }

                anLeitAchse = anFeldPtr;
                anFeldPtr = anFeldPtr + 28;
                break;
            }

            // Example: X and U moving toward smaller counts set 0x01 and 0x80 in anRichtLog, which
            // gives anRichtung 1 + 8 = 9.
            anRichtung = 0;
            if ((anRichtLog & 0x01) != 0)
              anRichtung = 1;

            if ((anRichtLog & 0x02) != 0)
              anRichtung = anRichtung + 0x0002;

            if ((anRichtLog & 0x04) != 0)
              anRichtung = anRichtung + 0x0004;

            if ((anRichtLog & 0x080) != 0)
              anRichtung = anRichtung + 0x0008;

            // The lead axis's step count becomes the reference length for every later ratio.
            switch (anLeitAchse)
            {
              case 0:
                adLengOrig = (double)DAT.A.StepsDiffAbsX;
                break;
              case 1:
                adLengOrig = (double)DAT.A.StepsDiffAbsY;
                break;
              case 2:
                adLengOrig = (double)DAT.A.StepsDiffAbsZ;
                break;
              case 3:
                adLengOrig = (double)DAT.A.StepsDiffAbsU;
                break;
              case 4:
                adLengOrig = (double)DAT.A.StepsDiffAbsV;
                break;
            }

            anDrehWinkXY = DrehWinkGrad(anX, anY);
            anDrehWinkXZ = DrehWinkGrad(anX, anZ);
            anDrehWinkXU = DrehWinkGrad(anX, anU);
            anDrehWinkXV = DrehWinkGrad(anX, anV);

            // The length is summed in raw steps; U counts only when U leads and V only when V
            // leads, e.g. X 300, Y 400 and V 1000 with V leading give adQSqrt 500, adLengDest
            // about 1118.0 and adQU 2.0.
            adLengDest = adXStepsV * adXStepsV + adYStepsV * adYStepsV + adZStepsV * adZStepsV;
            if (anLeitAchse == 3)
              adLengDest = adLengDest + adUStepsV * adUStepsV;
            adQSqrt = Math.Sqrt(adLengDest);

            if (anLeitAchse == 4)
              adLengDest = adLengDest + adVStepsG * adVStepsG;
            adLengDest = Math.Sqrt(adLengDest);

            // The guard keeps adQU at 0 when V leads and no X, Y or Z steps are in the sum, so no
            // division by zero happens.
            if (anLeitAchse == 4 && adQSqrt > 0)
              adQU = adVStepsG / adQSqrt;

            // Berechnung der realen Geschwindigkeit  Vmin
            anMinSpeed = (int)Math.Max(1, DAT.A.LowSpeed);
            adMinVSpeed = (float)Math.Max(0.01, DAT.A.LowSpeed);

            // The base speed is capped by the number of moving axes, V included; the default
            // covers four and five axes, e.g. 0x203 (X, Y, V) uses VG01Max3Achs.
            switch (anMotorSave & 0xFFEF)
            {
              case 0x1: // nur von X
              case 0x2: // nur von Y
              case 0x4: // nur von Z
              case 0x8: // nur von U
              case 0x200: // nur von V
                anMinSpeed = Math.Min(anMinSpeed, DAT.A.VG01Max1Achs);
                adMinVSpeed = Math.Min(adMinVSpeed, DAT.A.VG01Max1Achs);
                break;
              case 0x3: // x y
              case 0x5: // x z
              case 0x6: // y z
              case 0x9: // x u
              case 0xA: // y u
              case 0xC: // z u
              case 0x201: // x v
              case 0x202: // y v
              case 0x204: // z v
              case 0x208: // u v
                anMinSpeed = Math.Min(anMinSpeed, DAT.A.VG01Max2Achs);
                adMinVSpeed = Math.Min(adMinVSpeed, DAT.A.VG01Max2Achs);
                break;
              case 0x7: // x y z
              case 0xB: // x y u
              case 0xD: // x z u
              case 0xE: // y z u
              case 0x203: // x y v
              case 0x205: // x z v
              case 0x206: // y z v
              case 0x209: // x u v
              case 0x20A: // y u v
              case 0x20C: // z u v
                anMinSpeed = Math.Min(anMinSpeed, DAT.A.VG01Max3Achs);
                adMinVSpeed = Math.Min(adMinVSpeed, DAT.A.VG01Max3Achs);
                break;
              default:
                anMinSpeed = Math.Min(anMinSpeed, DAT.A.VG01Max4Achs);
                adMinVSpeed = Math.Min(adMinVSpeed, DAT.A.VG01Max4Achs);
                break;
            }

            // BremsFaktor acts as a percentage, then the speed is scaled by the lead axis's share
            // of the path, e.g. 800 at 50 gives 400, and a lead of 400 steps on a 500-step path
            // gives 320.
            anMinSpeed = Math.Max(1, (anMinSpeed * DAT.A.BremsFaktor) / 100);
            anMinSpeed = (int)Math.Max(1, (adLengOrig * anMinSpeed) / adLengDest);

            adMinVSpeed = (float)Math.Max(0.01, (adMinVSpeed * DAT.A.BremsFaktor) / 100);
            adMinVSpeed = (float)Math.Max(0.01, (adLengOrig * adMinVSpeed) / adLengDest);

            // Working copies start from the unlimited speed, and the checks below can only lower
            // them.
            anTmpMinSpeed = anMinSpeed;
            adMaxMinSpeed = adMinVSpeed;

            // Z-Faktor 18.1.99
            // 5.2.99: Speed und wegen Ruckgefahr
            // alle Somit.. werden festgelegt durch *Faktor /100
            if ((anMotorSave & 0x4) != 0x00)
            {
              // anBeschl is the axis's steps as a percentage of the lead steps; above the axis
              // brake factor the speed is scaled by factor over share, e.g. Z 300 of lead 400 is
              // 75, and BremsZFaktor 50 gives 320 * 50 / 75 = 213.
              anBeschl = (int)Math.Max(1, (adZStepsV * 100.0) / adLengOrig);
              if (anBeschl > DAT.A.BremsZFaktor)
              {
                anTmpMinSpeed = Math.Min(anTmpMinSpeed, Math.Max(1, (anMinSpeed * DAT.A.BremsZFaktor) / anBeschl));
                adMaxMinSpeed = (float)Math.Min(adMaxMinSpeed, Math.Max(0.01, (adMinVSpeed * DAT.A.BremsZFaktor) / anBeschl));
              }
            }

            if ((anMotorSave & 0x8) != 0x00)
            {
              // Same check for U with BremsUFaktor; each check starts from the unlimited speed and
              // Math.Min keeps the tightest, so the order Z, U, V, X, Y does not change the
              // result.
              anBeschl = (int)Math.Max(1, (adUStepsV * 100.0) / adLengOrig);
              if (anBeschl > DAT.A.BremsUFaktor)
              {
                anTmpMinSpeed = Math.Min(anTmpMinSpeed, Math.Max(1, (anMinSpeed * DAT.A.BremsUFaktor) / anBeschl));
                adMaxMinSpeed = (float)Math.Min(adMaxMinSpeed, Math.Max(0.01, (adMinVSpeed * DAT.A.BremsUFaktor) / anBeschl));
              }
            }

            if ((anMotorSave & 0x200) != 0x00)
            {
              // Same check for the extruder with BremsVFaktor, using the V step count.
              anBeschl = (int)Math.Max(1, (adVStepsG * 100.0) / adLengOrig);
              if (anBeschl > DAT.A.BremsVFaktor)
              {
                anTmpMinSpeed = Math.Min(anTmpMinSpeed, Math.Max(1, (anMinSpeed * DAT.A.BremsVFaktor) / anBeschl));
                adMaxMinSpeed = (float)Math.Min(adMaxMinSpeed, Math.Max(0.01, (adMinVSpeed * DAT.A.BremsVFaktor) / anBeschl));
              }
            }

            if ((anMotorSave & 0x0001) != 0x00)
            {
              // The lead axis itself always has a share of 100, so its own brake factor applies
              // whenever that factor is below 100.
              anBeschl = (int)Math.Max(1, (adXStepsV * 100.0) / adLengOrig);
              if (anBeschl > DAT.A.BremsXFaktor)
              {
                anTmpMinSpeed = Math.Min(anTmpMinSpeed, Math.Max(1, (anMinSpeed * DAT.A.BremsXFaktor) / anBeschl));
                adMaxMinSpeed = (float)Math.Min(adMaxMinSpeed, Math.Max(0.01, (adMinVSpeed * DAT.A.BremsXFaktor) / anBeschl));
              }
            }

            if ((anMotorSave & 0x0002) != 0x00)
            {
              anBeschl = (int)Math.Max(1, (adYStepsV * 100.0) / adLengOrig);
              if (anBeschl > DAT.A.BremsYFaktor)
              {
                anTmpMinSpeed = Math.Min(anTmpMinSpeed, Math.Max(1, (anMinSpeed * DAT.A.BremsYFaktor) / anBeschl));
                adMaxMinSpeed = (float)Math.Min(adMaxMinSpeed, Math.Max(0.01, (adMinVSpeed * DAT.A.BremsYFaktor) / anBeschl));
              }
            }

            // The tightest brake limit now replaces the working speeds.
            anMinSpeed = anTmpMinSpeed;
            adMinVSpeed = adMaxMinSpeed;

            // The speed is converted by the lead axis: X, Y and Z divide by their AchsFaktor_100,
            // U multiplies by StepFaktor, and a V lead uses the X factor.
            switch (anLeitAchse)
            {
              case 0: //X
                anMinSpeed = (int)Math.Max(1, anMinSpeed / DAT.A.AchsFaktorX_100);
                adMinVSpeed = (float)Math.Max(0.01, adMinVSpeed / DAT.A.AchsFaktorX_100);
                break;

              case 1: //Y
                anMinSpeed = (int)Math.Max(1, anMinSpeed / DAT.A.AchsFaktorY_100);
                adMinVSpeed = (float)Math.Max(0.01, adMinVSpeed / DAT.A.AchsFaktorY_100);
                break;

              case 2: //Z
                anMinSpeed = (int)Math.Max(1, anMinSpeed / DAT.A.AchsFaktorZ_100);
                adMinVSpeed = (float)Math.Max(0.01, adMinVSpeed / DAT.A.AchsFaktorZ_100);
                break;

              case 3: //U
                anMinSpeed = Math.Max(1, anMinSpeed * DAT.A.StepFaktor);
                adMinVSpeed = (float)Math.Max(0.01, (adMinVSpeed * DAT.A.StepFaktor));
                break;

              default: //V
                anMinSpeed = (int)Math.Max(1, anMinSpeed / DAT.A.AchsFaktorX_100);
                adMinVSpeed = (float)Math.Max(0.01, adMinVSpeed / DAT.A.AchsFaktorX_100);
                break;
            }

            // Only the integer speed is raised by adQU above 1, e.g. 160 with adQU 2.0 becomes
            // 320; the double speed stays as it is.
            if (anLeitAchse == 4)
            {
              if (adQU > 1.0)
                anMinSpeed = (int)(anMinSpeed * adQU);
            }

            // Both speeds are capped at a tenth of MaxFreq.
            anMinSpeed = (int)Math.Min(anMinSpeed, (DAT.A.MaxFreq / 10));
            adMinVSpeed = Math.Min(adMinVSpeed, (double)(DAT.A.MaxFreq / 10));

            DAT.A.RealLowSpeed = (double)adMinVSpeed;

            // At or below the ramp start speed KosyRampeStart * StepFaktor the move runs without a
            // ramp; ControlProps bit 0x40 selects the cursor timer routine, whose SlowOffset 128
            // later moves the table index.
            if (anMinSpeed <= (DAT.A.KosyRampeStart * DAT.A.StepFaktor))
            {
              if ((DAT.COMD.ControlProps & 0x0040) == 0x0040)
              {
                CalcStartStopMasterTimerwertCursorSng(adMinVSpeed, out anTime);
                DAT.A.SlowOffset = 128;
              }
              else
              {
                // Equal start and end speeds ask CalcSpeedWerte for a constant run, and
                // CalcTimerwert then sets anTime from the integer speed.
                anStartSpeed = anMinSpeed * 10;
                anEndSpeed = anMinSpeed * 10;
                CalcSpeedWerte(ref anStartSpeed, ref anEndSpeed,
                              anX, out alSchritt, out lSpeed1, out lSpeed2, out anTime);
                myOutCOM.CalcTimerwert(anMinSpeed, ref anTime);
              }
            }
            else
            {
              // Otherwise the speed ramps from the ramp start speed up to anMinSpeed over the lead
              // axis's anX steps.
              anStartSpeed = DAT.A.KosyRampeStart * DAT.A.StepFaktor * 10;
              anEndSpeed = anMinSpeed * 10;
              CalcSpeedWerte(ref anStartSpeed, ref anEndSpeed,
                              anX, out alSchritt, out lSpeed1, out lSpeed2, out anTime);
              // The end speed is read back because CalcSpeedWerte gets it by ref; if it ends at or
              // below the ramp start, the timer is recomputed from that speed.
              anMinSpeed = anEndSpeed / 10;
              if (anMinSpeed <= (DAT.A.KosyRampeStart * DAT.A.StepFaktor))
              {
                myOutCOM.CalcTimerwert(anMinSpeed, ref anTime);
              }
            }

            // The group picks the block offset and the command byte: 0x21 for X/Y/Z, 0x41 with U,
            // 0x9f with V.
            switch (anForceMotor)
            {
              case 0: // Rampe X / Y / Z
                anFeldPtr += 3; // anBlockOffset = 3 Byte
                anPos = 0x21;
                break;
              case 1: // Rampe mit U
              case 2:
              case 3:
              case 4:
                anFeldPtr += 4; // anBlockOffset = 4 Byte
                anPos = 0x41;
                break;
              default: // Rampe mit V
                anFeldPtr += 5; // anBlockOffset = 5 Byte
                anPos = 0x9f;
                break;
            }

            if (DAT.A.MitZAchse)
            {
              // The Z-axis flag 0x10 is added only now, after every switch above has masked it
              // out.
              anMotorSave = anMotorSave +0x10;
            }

            // Example indices: lead X in group 0 gives (0 + 3) * 3 = 9, lead U with U gives (3 +
            // 28 + 4) * 3 = 105, lead V gives (4 + 28 + 5) * 3 - 1 = 110, and SlowOffset 128 would
            // turn 110 into 238.
            anFeldPtr = 3 * anFeldPtr;

            if (anLeitAchse == 4)
              anFeldPtr--;

            // The V bit adds 0x80 to the motor value, e.g. 0x203 with the Z flag becomes 0x203 +
            // 0x10 + 0x80 = 0x293.
            if ((anMotorSave & 0x200) != 0)
              anMotorSave = anMotorSave +0x80;

            // Lead speed times its position factor; a V lead again uses the X factor.
            switch (anLeitAchse)
            {
              case 0:
                adAchsFaktor = (anMinSpeed * DAT.A.AchsFaktorX);
                break;
              case 1:
                adAchsFaktor = (anMinSpeed * DAT.A.AchsFaktorY);
                break;
              case 2:
                adAchsFaktor = (anMinSpeed * DAT.A.AchsFaktorZ);
                break;
              case 3:
                adAchsFaktor = (anMinSpeed * DAT.A.AchsFaktorU);
                break;
              case 4:
                adAchsFaktor = (anMinSpeed * DAT.A.AchsFaktorX);
                break;
            }
 
            adAchsFaktor = adLengOrig / adAchsFaktor;  // as of 15.1.99

            // The result equals adLengDest * anMinSpeed * factor / adLengOrig, the lead speed in
            // units scaled up by the path-to-lead ratio, e.g. 100, factor 0.01, lead 400 and
            // length 500 give 1.25.
            adRealSchritte = (double)adLengDest / adAchsFaktor;

            // This overwrites the value stored from adMinVSpeed, so the event below reports the
            // path speed.
            DAT.A.RealLowSpeed = adRealSchritte;

            OnMoveKosy_ValueChanged(8);

            // The slow offset is added last, after the multiplication by three.
            anFeldPtr = anFeldPtr + DAT.A.SlowOffset;

            if (ErrorCode == 0)
            {
              // Packet order: command byte, table index, motor value, ramp step count, two speed
              // values, time, direction, then the step counts; each write runs only if all earlier
              // ones succeeded, so the first error stops the rest.
              myOutCOM.SpoolByte(anPos, ref ErrorCode);

              if (ErrorCode == 0)
                myOutCOM.SpoolByte(anFeldPtr, ref ErrorCode);

              if (ErrorCode == 0)
                myOutCOM.SpoolByte(anMotorSave, ref ErrorCode);

              if (ErrorCode == 0)
                myOutCOM.SpoolLong(alSchritt, ref ErrorCode);

              if (ErrorCode == 0)
                myOutCOM.SpoolInt(lSpeed1, ref ErrorCode);

              if (ErrorCode == 0)
                myOutCOM.SpoolInt(lSpeed2, ref ErrorCode);

              if (ErrorCode == 0)
                myOutCOM.SpoolLongInt(anTime, ref ErrorCode);


              if (ErrorCode == 0)
                myOutCOM.SpoolByte(anRichtung, ref ErrorCode);

              if (ErrorCode == 0)
                myOutCOM.SpoolLong(anX, ref ErrorCode);

              if (ErrorCode == 0)
                myOutCOM.SpoolLong(anY, ref ErrorCode);

              if (ErrorCode == 0)
                myOutCOM.SpoolLong(anZ, ref ErrorCode);

              // anU is sent for any U or V group and anV only for V groups 5 to 9, so the number
              // of step counts matches the block offset of 3, 4 or 5.
              if (anForceMotor > 0 && ErrorCode == 0)
                myOutCOM.SpoolLong(anU, ref ErrorCode);

              if (anForceMotor >= 5 && ErrorCode == 0)
                myOutCOM.SpoolLong(anV, ref ErrorCode);

            }
            // The coordinate emulation runs after spooling even when a write failed, but not on
            // the early error and no-motion paths.
            EmulReceiveKoordinaten();
          }
        } // if ((anMotorSave & 0x01FF) != 0x00)
      }
    } // proc SpoolUVGerade_IF5_Extruder

  }
}
