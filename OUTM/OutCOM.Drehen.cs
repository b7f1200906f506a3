/*
 * Starts, re-speeds and stops continuous turning of the U and V axes and an extruder by sending
 * command bytes over the controller link, converts speeds into the values the controller expects,
 * and builds message text from the stored error bytes. After most commands the code waits for an
 * acknowledgement and then calls HandleDrehen, which reads the controller's reply stream until it
 * sees an end or error code. Bits of DAT.COMD.ControlProps choose the wire format. The shared
 * DAT.A fields DrehFlagU/V, LastDrehSpeed* and DrehAchsDir* record the current motion so later
 * calls can choose between start, speed change, reversal and stop. Each step sets ErrorCode, and a
 * nonzero value skips the steps after it.
 */
using System;
using System.Windows.Forms;
using System.IO.Ports;
using DAT;

namespace OUTM {
  public partial class OutCOM {

    /// <summary>
    /// Converts a C-axis speed into a controller value. With bit 16384 clear the result is 12e6
    /// divided by motor steps per second: RPM 60, gear ratio 1 and 200 steps give 1 rev/s, 200
    /// steps/s and 60000. With the bit set, a timer value is computed with 23961600 instead, and
    /// the method returns a table index rather than the value. If CodeCAchse_ServoCAchse is neither
    /// 0 nor 1, no formula runs and the result starts from 1.
    /// </summary>
    public int CalcSlaveFreq( int RPM ) {
      float RPM1;
      int CAchsenFreqArray = 1;
      int I;
      int TMP = 1;
      int RetVal = 1;
      RPM1 = RPM;
      // Bit 16384 of ControlProps selects the table form used below; the U, V and extruder
      // conversions check the same bit.
      if( (DAT.COMD.ControlProps & 16384) == 0 ) {
        if( DAT.A.CodeCAchse_ServoCAchse == 1 || DAT.A.CodeCAchse_ServoCAchse == 0 )
          RetVal = (int) (12e6 / ((RPM1 / ((DAT.A.CAxisSpindel / DAT.A.CAxisMotor) * 60.0) * DAT.A.SchritteProUmdrehungCAchsenMotor))) + 0;
      }
      else {
        if( DAT.A.CodeCAchse_ServoCAchse == 1 || DAT.A.CodeCAchse_ServoCAchse == 0 )
          CAchsenFreqArray = (int) (23961600f / ((RPM1 / ((DAT.A.CAxisSpindel / DAT.A.CAxisMotor) * 60.0) * DAT.A.SchritteProUmdrehungCAchsenMotor))) + 0;
        // Scans TimerWerteCAchse from index 0 and stops at the first entry below the computed
        // value; the last index before it is returned. With entries 1000, 800, 600, 400 and value
        // 700, indices 0 and 1 pass and 2 stops the scan, so the result is 1. The scan ends one
        // entry short of AnzahlWerteInTabelleCAchse.
        for( I = 0 ; I < DAT.A.AnzahlWerteInTabelleCAchse - 1 ; I++ ) {
          if( CAchsenFreqArray > DAT.A.TimerWerteCAchse[I] )
            break;
          TMP = I;
        }
        // TMP starts at 1, so when the first entry is already below the value the result is 1, not
        // 0.
        RetVal = TMP;
      }
      return RetVal;
    }

    /// <summary>
    /// Reads reply bytes from the controller until a finishing code arrives, an error code is set
    /// or DAT.A.StopFlag is raised. The loop calls Application.DoEvents on each pass, so the UI
    /// keeps running while it waits. Code 5 and a completed code-32 sequence end the wait, and any
    /// other unknown byte sets error 118.
    /// </summary>
    public void HandleDrehen( out int ErrorCode ) {
      int id;
      int Status;
      ErrorCode = 0;
      do {
        // Pumps window messages so the UI stays responsive during the busy poll; other handlers
        // can therefore run in the middle of this loop.
        Application.DoEvents();
        // If nothing is pending, the emergency-stop flag is checked instead. An ErrorCode set by
        // this call ends the loop at the while test.
        if( WievielEmpfangenVonMaschine( out ErrorCode ) > 0 ) {
          // With either development flag set, bytes come from the shared receive buffer; otherwise
          // they come straight from the serial port.
          if( DAT.A.DevFlagRS232 || DAT.A.DevFlagComThreading )
            id = ReadAndRemove( ref DAT.A.SerReceiveBuffer );
          else
            id = (int) (byte) OutCOM.serKosy.ReadByte();
          switch( id ) {
            case 5:
              return;
            // Code 27 starts a status report. When bit 8192 is clear it is followed by a status
            // byte, a coordinates scancode and the coordinates; when the bit is set it is followed
            // by error bytes.
            case 27:
              if( (DAT.COMD.ControlProps & 8192U) != 8192U ) {
                this.WaitByte( out Status, out ErrorCode, NormTOut );
                // Inside this do-while, continue jumps to the while test, so a nonzero ErrorCode
                // leaves the loop and zero keeps waiting.
                if( ErrorCode != 0 )
                  continue;
                this.WaitCode( (byte) SCANCODES.SCANCODE_COORDINATES, out ErrorCode );
                if( ErrorCode != 0 )
                  continue;
                this.ReceiveKoordinaten( out ErrorCode );
                if( ErrorCode == 0 ) {
                  // Status bit 8 marks a final status: after ENQ, the low three bits and the high
                  // nibble become the error code.
                  if( (Status & 8) != 0 ) {
                    this.WaitCode( ENQ, out ErrorCode );
                    if( ErrorCode != 0 )
                      continue;
                    if( (Status & 7) < 7 ) {
                      // When the low three bits are not all set, the error is derived from the
                      // bits that are clear. For Status 13 the low bits are 5, 5 xor 7 is 2, and
                      // the error is 9.
                      ErrorCode = ((Status ^ 7) & 7) + 7;
                      continue;
                    }
                    // All three low bits set: the high nibble is the error. For Status 47 this
                    // gives 2, and for Status 7 it gives 0, which keeps the loop waiting.
                    ErrorCode = Status / 16;
                    continue;
                  }
                  continue;
                }
                else {
                  // Failure to read the coordinates is treated as an emergency stop; HandleNothalt
                  // supplies the resulting code.
                  this.HandleNothalt( out ErrorCode );
                  continue;
                }
              }
              else {
                this.ReceiveErrorBytes( out ErrorCode );
                continue;
              }
            // Code 32 means coordinates followed by ENQ, which completes the operation
            // successfully.
            case 32:
              this.ReceiveKoordinaten( out ErrorCode );
              if( ErrorCode != 0 )
                continue;
              this.WaitCode( ENQ, out ErrorCode );
              if( ErrorCode != 0 )
                continue;
              return;
            default:
              ErrorCode = 118;
              continue;
          }
        }
        else if( DAT.A.intNothalt )
          this.OnOutCOM_Nothalt();
      } while( !DAT.A.StopFlag & ErrorCode == 0 );
    }

    /// <summary>
    /// Sends command 132, then the on/off byte, then waits for ACK and ENQ. The incoming ErrorCode
    /// is overwritten, and the first failing step ends the sequence.
    /// </summary>
    public void SendServoAnAus( int AnAus, ref int ErrorCode ) {
      this.SendBef( (byte) 132, SYN, out ErrorCode, NormTOut );
      if( ErrorCode == 0 ) {
        this.SendByte( AnAus );
        this.WaitCode( ACK, out ErrorCode );
        if( ErrorCode == 0 )
          this.WaitCode( ENQ, out ErrorCode );
      }
    }

    /// <summary>
    /// Waits 600 ms, measured on DateTime.Now, while pumping UI messages. It is used after
    /// switching a servo on, before the axis is commanded.
    /// </summary>
    public void WarteNachServoAn() {
      DateTime now = DateTime.Now;
      TimeSpan ts = new TimeSpan( 0, 0, 0, 0, 600 );
      DateTime endTime = now.Add( ts );
      DateTime currentTime;
      do {
        Application.DoEvents();
        currentTime = DateTime.Now;
      }
      while( endTime > currentTime );
    }

    /// <summary>
    /// Sends command 133 with a 1000 ms timeout, then waits for ACK and ENQ. Any error stays in the
    /// local variable and is not returned. ServoIstAus is set to -1 whether or not the exchange
    /// succeeded.
    /// </summary>
    public void SendeResetServo() {
      int num;
      this.SendBef( (byte) 133, SYN, out num, 1000 );
      if( num == 0 ) {
        this.WaitCode( ACK, out num );
        if( num == 0 )
          this.WaitCode( ENQ, out num );
      }
      DAT.A.ServoIstAus = -1;
    }

    /// <summary>
    /// Starts the U axis or changes its speed or direction. It only acts when bit 1 of ControlProps
    /// is set, which otherwise gives error 18, and when CheckUAchse is true. Three wire formats are
    /// chosen by bits 8192 and 4. With the same direction and a new speed, it sends a speed change.
    /// With a new direction, it stops the axis and starts it again. When the axis is not turning,
    /// it releases the brake relay and then starts. DrehenUBetrieb is set to 1 before any check.
    /// </summary>
    public void DrehenEinU( int VNeu, int DrehRichtung, ref int ErrorCode ) {
      ErrorCode = 0;
      DAT.A.DrehenUBetrieb = 1;
      if( (DAT.COMD.ControlProps & 1U) == 0U ) {
        ErrorCode = 18;
      }
      else {
        if( DAT.A.CheckUAchse ) {
          // Bits 8192 and 4 both clear: byte format, in which the speed goes out as one byte.
          if( (DAT.COMD.ControlProps & 8192U) == 0U ) {
            if( (DAT.COMD.ControlProps & 4U) == 0U ) {
              if( DAT.A.DrehFlagU ) {
                // Same direction and same speed: nothing is sent, and ErrorCode stays 0.
                if( DrehRichtung == DAT.A.DrehAchsDirU ) {
                  if( VNeu != DAT.A.LastDrehSpeedU ) {
                    this.SendBef( (byte) 60, SYN, out ErrorCode, NormTOut );
                    if( ErrorCode == 0 ) {
                      // Unless OptionsU is 1, the speed byte is sent with an offset of 3, so VNeu
                      // 10 goes out as 13.
                      if( DAT.A.OptionsU == 1 )
                        this.SendByte( VNeu );
                      else
                        this.SendByte( VNeu + 3 );
                      // The byte after the speed tells which way the speed changes: 0 for faster
                      // and 255 for slower or equal.
                      if( VNeu > DAT.A.LastDrehSpeedU )
                        this.SendByte( 0 );
                      else
                        this.SendByte( (int) byte.MaxValue );
                      DAT.A.LastDrehSpeedU = VNeu;
                      DAT.A.DrehSpeedU = VNeu;
                    }
                  }
                  else
                    return;
                }
                else {
                  // A reversal first stops the axis through DrehenAusU, which waits for the
                  // controller's reply, and only then sends the start command 59.
                  this.DrehenAusU( out ErrorCode );
                  if( ErrorCode == 0 ) {
                    this.SendBef( (byte) 59, SYN, out ErrorCode, NormTOut );
                    if( ErrorCode == 0 ) {
                      // The start command in this format carries a leading 1, then the speed, then
                      // the direction.
                      this.SendByte( 1 );
                      if( DAT.A.OptionsU == 1 )
                        this.SendByte( VNeu );
                      else
                        this.SendByte( VNeu + 3 );
                      this.SendByte( DrehRichtung );
                      DAT.A.LastDrehSpeedU = VNeu;
                      DAT.A.DrehSpeedU = VNeu;
                      DAT.A.DrehAchsDirU = DrehRichtung;
                    }
                  }
                }
              }
              else {
                // The brake relay is switched with 0 before a start from standstill.
                this.SendBremsRelais( 0, ref ErrorCode );
                if( ErrorCode == 0 ) {
                  this.SendBef( (byte) 59, SYN, out ErrorCode, NormTOut );
                  if( ErrorCode == 0 ) {
                    this.SendByte( 1 );
                    if( DAT.A.OptionsU == 1 )
                      this.SendByte( VNeu );
                    else
                      this.SendByte( VNeu + 3 );
                    this.SendByte( DrehRichtung );
                    DAT.A.LastDrehSpeedU = VNeu;
                    DAT.A.DrehSpeedU = VNeu;
                    DAT.A.DrehAchsDirU = DrehRichtung;
                  }
                }
              }
              // The start or speed change is confirmed by ACK and then by the reply stream.
              // DrehFlagU is set only if both succeed, but the speed and direction fields above
              // have already been updated.
              if( ErrorCode == 0 ) {
                this.WaitCode( ACK, out ErrorCode );
                if( ErrorCode == 0 ) {
                  this.HandleDrehen( out ErrorCode );
                  if( ErrorCode == 0 ) {
                    DAT.A.DrehFlagU = true;
                  }
                }
              }
            }
            else {
              // Bit 4 set, bit 8192 clear: integer format, in which speeds are sent with SendInt.
              if( DAT.A.DrehFlagU ) {
                if( DrehRichtung == DAT.A.DrehAchsDirU ) {
                  if( VNeu != DAT.A.LastDrehSpeedU ) {
                    this.SendBef( (byte) 60, SYN, out ErrorCode, NormTOut );
                    if( ErrorCode == 0 ) {
                      this.SendInt( VNeu, ref ErrorCode );
                      if( VNeu > DAT.A.LastDrehSpeedU )
                        this.SendByte( 0 );
                      else
                        this.SendByte( (int) byte.MaxValue );
                      DAT.A.LastDrehSpeedU = VNeu;
                      DAT.A.DrehSpeedU = VNeu;
                    }
                  }
                  else
                    return;
                }
                else {
                  this.DrehenAusU( out ErrorCode );
                  if( ErrorCode == 0 ) {
                    this.SendBef( (byte) 59, SYN, out ErrorCode, NormTOut );
                    if( ErrorCode == 0 ) {
                      // The start carries a ramp start speed and a target speed. The ramp speed is
                      // the smaller of VNeu and URampeStart: with URampeStart 100 and VNeu 300 it
                      // sends 100 then 300, and with VNeu 50 it sends 50 then 50.
                      if( VNeu <= DAT.A.URampeStart )
                        this.SendInt( VNeu, ref ErrorCode );
                      else
                        this.SendInt( DAT.A.URampeStart, ref ErrorCode );
                      this.SendInt( VNeu, ref ErrorCode );
                      this.SendByte( DrehRichtung );
                      DAT.A.LastDrehSpeedU = VNeu;
                      DAT.A.DrehSpeedU = VNeu;
                      DAT.A.DrehAchsDirU = DrehRichtung;
                    }
                  }
                }
              }
              else {
                this.SendBremsRelais( 0, ref ErrorCode );
                if( ErrorCode == 0 ) {
                  this.SendBef( (byte) 59, SYN, out ErrorCode, NormTOut );
                  if( ErrorCode == 0 ) {
                    if( VNeu <= DAT.A.URampeStart )
                      this.SendInt( VNeu, ref ErrorCode );
                    else
                      this.SendInt( DAT.A.URampeStart, ref ErrorCode );
                    this.SendInt( VNeu, ref ErrorCode );
                    this.SendByte( DrehRichtung );
                    DAT.A.LastDrehSpeedU = VNeu;
                    DAT.A.DrehSpeedU = VNeu;
                    DAT.A.DrehAchsDirU = DrehRichtung;
                  }
                }
              }
              if( ErrorCode == 0 ) {
                this.WaitCode( ACK, out ErrorCode );
                if( ErrorCode == 0 ) {
                  this.HandleDrehen( out ErrorCode );
                  if( ErrorCode == 0 ) {
                    DAT.A.DrehFlagU = true;
                  }
                }
              }
            }
          }
          else if( DAT.A.DrehFlagU ) {
            if( DrehRichtung == DAT.A.DrehAchsDirU ) {
              // Unlike the other formats, an unchanged speed falls through without a return, with
              // the same effect of sending nothing.
              if( VNeu != DAT.A.LastDrehSpeedU ) {
                int slaveFreqUAchse = this.CalcUAchseSlaveFreq( VNeu );
                this.EndlosLaufGeschwindigkeitU( slaveFreqUAchse, out ErrorCode );
                if( ErrorCode == 0 ) {
                  DAT.A.LastDrehSpeedU = VNeu;
                  DAT.A.DrehSpeedU = VNeu;
                }
              }
            }
            else {
              this.DrehenAusU( out ErrorCode );
              if( ErrorCode == 0 ) {
                int Start;
                int Ende;
                if( VNeu <= DAT.A.URampeStart ) {
                  Start = this.CalcUAchseSlaveFreq( VNeu );
                  Ende = this.CalcUAchseSlaveFreq( VNeu );
                }
                else {
                  Start = this.CalcUAchseSlaveFreq( DAT.A.URampeStart );
                  Ende = this.CalcUAchseSlaveFreq( VNeu );
                }
                // The speed and direction fields are stored regardless of the ErrorCode from
                // EndlosLaufStartU.
                this.EndlosLaufStartU( DrehRichtung, Start, Ende, out ErrorCode );
                DAT.A.LastDrehSpeedU = VNeu;
                DAT.A.DrehSpeedU = VNeu;
                DAT.A.DrehAchsDirU = DrehRichtung;
              }
            }
          }
          else {
            // Start from standstill: the brake relay is released first, then the ramp runs from
            // the converted min(VNeu, URampeStart) to the converted VNeu.
            this.SendBremsRelais( 0, ref ErrorCode );
            if( ErrorCode == 0 ) {
              int Start;
              int Ende;
              if( VNeu <= DAT.A.URampeStart ) {
                Start = this.CalcUAchseSlaveFreq( VNeu );
                Ende = this.CalcUAchseSlaveFreq( VNeu );
              }
              else {
                Start = this.CalcUAchseSlaveFreq( DAT.A.URampeStart );
                Ende = this.CalcUAchseSlaveFreq( VNeu );
              }
              this.EndlosLaufStartU( DrehRichtung, Start, Ende, out ErrorCode );
              DAT.A.LastDrehSpeedU = VNeu;
              DAT.A.DrehSpeedU = VNeu;
              DAT.A.DrehAchsDirU = DrehRichtung;
            }
          }
        }
      }
    }

    /// <summary>
    /// Starts the V axis or changes its speed or direction. It only acts in the frequency format,
    /// with bit 16384 set and CheckVAchse true; otherwise it returns with ErrorCode 0 and does
    /// nothing beyond setting DrehenVBetrieb. A reversal stops through DrehenAusV before
    /// restarting. No brake relay is switched for this axis.
    /// </summary>
    public void DrehenEinV( int VNeu, int DrehRichtung, out int ErrorCode ) {
      ErrorCode = 0;
      DAT.A.DrehenVBetrieb = 1;
      if( (DAT.COMD.ControlProps & 1U) == 0U ) {
        ErrorCode = 18;
      }
      else {
        if(DAT.A.CheckVAchse && (DAT.COMD.ControlProps & 16384U) == 16384U) {
          if( DAT.A.DrehFlagV ) {
            if( DrehRichtung == DAT.A.DrehAchsDirV ) {
              // Equal direction and speed send nothing.
              if( VNeu != DAT.A.LastDrehSpeedV ) {
                int slaveFreqVAchse = this.CalcVAchseSlaveFreq( VNeu );
                this.EndlosLaufGeschwindigkeitV( slaveFreqVAchse, out ErrorCode );
                if( ErrorCode == 0 ) {
                  DAT.A.LastDrehSpeedV = VNeu;
                  DAT.A.DrehSpeedV = VNeu;
                }
              }
            }
            else {
              this.DrehenAusV( out ErrorCode );
              if( ErrorCode == 0 ) {
                int Start;
                int Ende;
                if( VNeu <= DAT.A.VRampeStart ) {
                  Start = this.CalcVAchseSlaveFreq( VNeu );
                  Ende = this.CalcVAchseSlaveFreq( VNeu );
                }
                else {
                  Start = this.CalcVAchseSlaveFreq( DAT.A.VRampeStart );
                  Ende = this.CalcVAchseSlaveFreq( VNeu );
                }
                this.EndlosLaufStartV( DrehRichtung, Start, Ende, out ErrorCode );
                // As for U, the V state fields are written even if EndlosLaufStartV reported an
                // error.
                DAT.A.LastDrehSpeedV = VNeu;
                DAT.A.DrehSpeedV = VNeu;
                DAT.A.DrehAchsDirV = DrehRichtung;
              }
            }
          }
          else if( ErrorCode == 0 ) {
            int Start;
            int Ende;
            // The ramp starts at the lower of VNeu and VRampeStart, both converted by
            // CalcVAchseSlaveFreq.
            if( VNeu <= DAT.A.VRampeStart ) {
              Start = this.CalcVAchseSlaveFreq( VNeu );
              Ende = this.CalcVAchseSlaveFreq( VNeu );
            }
            else {
              Start = this.CalcVAchseSlaveFreq( DAT.A.VRampeStart );
              Ende = this.CalcVAchseSlaveFreq( VNeu );
            }
            this.EndlosLaufStartV( DrehRichtung, Start, Ende, out ErrorCode );
            DAT.A.LastDrehSpeedV = VNeu;
            DAT.A.DrehSpeedV = VNeu;
            DAT.A.DrehAchsDirV = DrehRichtung;
          }
        }
      }
    }

    /// <summary>
    /// Converts a U-axis speed like CalcSlaveFreq does for C, using the U gear ratio and step
    /// count. With bit 16384 clear it returns 12e6 over steps per second. With the bit set it
    /// returns the index into TimerWerteUAchse found by the same scan, which here covers the whole
    /// table and defaults to 0 when the first entry is already below the computed value.
    /// </summary>
    public int CalcUAchseSlaveFreq( int RPM ) {
      float RPM1;
      int CAchsenFreqArray;
      int I;
      int SpFreq = 0;
      int RetVal;
      RPM1 = RPM;
      if( (DAT.COMD.ControlProps & 16384U) == 0U ) {
        RetVal = (int) (12e6 / ((RPM1 / ((DAT.A.UAxisSpindel / DAT.A.UAxisMotor) * 60.0) * DAT.A.SchritteProUmdrehungUAchsenMotor))) + 0;
      }
      else {
        CAchsenFreqArray = (int) (23961600f / ((RPM1 / ((DAT.A.UAxisSpindel / DAT.A.UAxisMotor) * 60.0) * DAT.A.SchritteProUmdrehungUAchsenMotor))) + 0;
        for( I = 0 ; I < DAT.A.AnzahlWerteInTabelleUAchse ; ++I ) {
          if( CAchsenFreqArray > DAT.A.TimerWerteUAchse[I] )
            break;
          SpFreq = I;
        }
        RetVal = SpFreq;
      }
      return RetVal;
    }

    /// <summary>
    /// Converts a V-axis speed into an index of TimerWerteVAchse, using the same scan as the U
    /// conversion. Without bit 16384 there is no V conversion, and the method returns -1.
    /// </summary>
    public int CalcVAchseSlaveFreq( int RPM ) {
      float RPM1;
      int CAchsenFreqArray;
      int I;
      int SpFreq = 0;
      int RetVal = -1;
      RPM1 = RPM;
      if( (DAT.COMD.ControlProps & 16384U) != 16384U )
        return RetVal;
      CAchsenFreqArray = (int) (23961600f / ((RPM1 / ((DAT.A.VAxisSpindel / DAT.A.VAxisMotor) * 60.0) * DAT.A.SchritteProUmdrehungVAchsenMotor))) + 0;
      for( I = 0 ; I < DAT.A.AnzahlWerteInTabelleVAchse ; ++I ) {
        if( CAchsenFreqArray > DAT.A.TimerWerteVAchse[I] )
          break;
        SpFreq = I;
      }
      RetVal = SpFreq;
      return RetVal;
    }

    /// <summary>
    /// Converts an extruder speed into an index of the U-axis timer table, using the extruder
    /// reduction and step count. It returns 0 when bit 16384 is clear.
    /// </summary>
    public int CalcExtruderSlaveFreq( int RPM ) {
      float RPM1;
      int CAchsenFreqArray;
      int I;
      int SpFreq = 0;
      int RetVal = 0;
      RPM1 = RPM;
      if( (DAT.COMD.ControlProps & 16384U) != 16384U )
        return RetVal;
      CAchsenFreqArray = (int) (23961600f / ((RPM1 / (1 / DAT.A.ExtruderUntersetzung * 60f)) * DAT.A.ExtruderSchritteProUmdrehung)) + 0;
      for( I = 0 ; I < DAT.A.AnzahlWerteInTabelleUAchse ; ++I ) {
        if( CAchsenFreqArray > DAT.A.TimerWerteUAchse[I] )
          break;
        SpFreq = I;
      }
      RetVal = SpFreq;
      return RetVal;
    }

    /// <summary>
    /// Runs the extruder through the U-axis commands. Turning is detected by DrehFlagU, but the
    /// direction and last speed are kept in the separate Extruder fields. Speeds are converted with
    /// CalcUAchseSlaveFreq. There is no ControlProps or CheckUAchse check and no brake release, and
    /// a reversal stops the U axis with DrehenAusU before restarting.
    /// </summary>
    public void DrehenEinExtruder( int VNeu, int DrehRichtung, out int ErrorCode ) {
      ErrorCode = 0;
      if(DAT.A.DrehFlagU) {
        if(DrehRichtung == DAT.A.ExtruderDrehAchsDir) {
          if(VNeu != DAT.A.ExtruderLastDrehSpeed) {
            int slaveFreqUAchse = this.CalcUAchseSlaveFreq( VNeu );
            this.EndlosLaufGeschwindigkeitU( slaveFreqUAchse, out ErrorCode );
            if( ErrorCode == 0 ) {
              DAT.A.ExtruderLastDrehSpeed = VNeu;
              DAT.A.ExtruderDrehSpeed = VNeu;
            }
          }
        }
        else {
          this.DrehenAusU( out ErrorCode );
          if( ErrorCode == 0 ) {
            int Start;
            int Ende;
            if( VNeu <= DAT.A.URampeStart ) {
              Start = this.CalcUAchseSlaveFreq( VNeu );
              Ende = this.CalcUAchseSlaveFreq( VNeu );
            }
            else {
              Start = this.CalcUAchseSlaveFreq( DAT.A.URampeStart );
              Ende = this.CalcUAchseSlaveFreq( VNeu );
            }
            this.EndlosLaufStartU( DrehRichtung, Start, Ende, out ErrorCode );
            DAT.A.ExtruderLastDrehSpeed = VNeu;
            DAT.A.ExtruderDrehSpeed = VNeu;
            DAT.A.ExtruderDrehAchsDir = DrehRichtung;
          }
        }
      }
      else {
        int Start;
        int Ende;
        if( VNeu <= DAT.A.URampeStart ) {
          Start = this.CalcUAchseSlaveFreq( VNeu );
          Ende = this.CalcUAchseSlaveFreq( VNeu );
        }
        else {
          Start = this.CalcUAchseSlaveFreq( DAT.A.URampeStart );
          Ende = this.CalcUAchseSlaveFreq( VNeu );
        }
        this.EndlosLaufStartU( DrehRichtung, Start, Ende, out ErrorCode );
        // The extruder state is stored even if the start reported an error.
        DAT.A.ExtruderLastDrehSpeed = VNeu;
        DAT.A.ExtruderDrehSpeed = VNeu;
        DAT.A.ExtruderDrehAchsDir = DrehRichtung;
      }
    }

    /// <summary>
    /// Stops the U axis with command 61 in the format chosen by the same ControlProps bits as
    /// DrehenEinU. It sends nothing and returns 0 unless CheckUAchse and DrehFlagU are both true.
    /// Bit 1 clear gives error 18.
    /// </summary>
    public void DrehenAusU( out int ErrorCode ) {
      ErrorCode = 0;
      if( (DAT.COMD.ControlProps & 1U) == 0U ) {
        ErrorCode = 18;
      }
      else {
        if( (DAT.COMD.ControlProps & 8192U) == 0U ) {
          if( (DAT.COMD.ControlProps & 4U) == 0U ) {
            if(DAT.A.CheckUAchse && DAT.A.DrehFlagU) {
              // In the byte format the state is cleared before the command is sent, and command 61
              // is followed by byte 6 rather than SYN.
              DAT.A.DrehFlagU = false;
              DAT.A.LastDrehSpeedU = 0;
              DAT.A.DrehSpeedU = 0;
              this.SendBef( (byte) 61, (byte) 6, out ErrorCode, NormTOut );
              if( ErrorCode == 0 )
                this.HandleDrehen( out ErrorCode );
            }
          }
          else if( DAT.A.CheckUAchse && DAT.A.DrehFlagU ) {
            this.SendBef( (byte) 61, SYN, out ErrorCode, NormTOut );
            if( ErrorCode == 0 )
              this.SendInt( Math.Min( DAT.A.LastDrehSpeedU, DAT.A.URampeStart ), ref ErrorCode );
            if( ErrorCode == 0 )
              this.WaitCode( ACK, out ErrorCode );
            // Here the state is cleared even when the send or the ACK failed; only the reply
            // stream is skipped.
            DAT.A.DrehFlagU = false;
            DAT.A.LastDrehSpeedU = 0;
            DAT.A.DrehSpeedU = 0;
            if( ErrorCode == 0 )
              this.HandleDrehen( out ErrorCode );
          }
        }
        else if( DAT.A.CheckUAchse && DAT.A.DrehFlagU ) {
          this.SendBef( (byte) 61, SYN, out ErrorCode, NormTOut );
          if( ErrorCode == 0 ) {
            this.WaitCode( ACK, out ErrorCode );
            // In the frequency format the state is cleared only when command 61 itself was sent
            // without error.
            DAT.A.DrehFlagU = false;
            DAT.A.LastDrehSpeedU = 0;
            DAT.A.DrehSpeedU = 0;
            if( ErrorCode == 0 )
              this.HandleDrehen( out ErrorCode );
          }
        }
      }
    }

    /// <summary>
    /// Stops the V axis with command 182, only in the frequency format and only while DrehFlagV and
    /// CheckVAchse are set. The state is cleared even after a failed send or ACK, and HandleDrehen
    /// runs only on success.
    /// </summary>
    public void DrehenAusV( out int ErrorCode ) {
      ErrorCode = 0;
      if((DAT.COMD.ControlProps & 1U) == 0U) {
        ErrorCode = 18;
      }
      else {
        if( (DAT.COMD.ControlProps & 16384U) == 16384U && (DAT.A.CheckVAchse && DAT.A.DrehFlagV) ) {
          this.SendBef( (byte) 182, SYN, out ErrorCode, NormTOut );
          if( ErrorCode == 0 ) {
            this.WaitCode( ACK, out ErrorCode );
          }
          DAT.A.DrehFlagV = false;
          DAT.A.LastDrehSpeedV = 0;
          DAT.A.DrehSpeedV = 0;
          if( ErrorCode == 0 ) {
            this.HandleDrehen( out ErrorCode );
          }
        }
      }
    }

    /// <summary>
    /// Starts continuous U turning with command 59: a direction byte, then the start and end
    /// frequencies as long integers, then ACK and the reply stream. DrehFlagU is set only after all
    /// of these succeed.
    /// </summary>
    public void EndlosLaufStartU( int SDir, int SFreq, int EFreq, out int ErrorCode ) {
      ErrorCode = 0;
      // With UAxisAntriebsmotor 0 and the servo marked off, the servo is switched on first.
      // ServoAusUAchse is cleared only on success, and the 600 ms wait runs in either case.
      if( DAT.A.UAxisAntriebsmotor == 0 && DAT.A.ServoAusUAchse != 0 ) {
        this.UServoAnAus( 1, ref ErrorCode );
        if( ErrorCode == 0 )
          DAT.A.ServoAusUAchse = 0;
        this.WarteNachServoAn();
      }
      // The ErrorCode from this send replaces any error from switching the servo on.
      this.SendBef( (byte) 59, SYN, out ErrorCode, NormTOut );
      if( ErrorCode == 0 ) {
        if( (DAT.COMD.ControlProps & 16384U) == 16384U ) {
          // With bit 16384 set, UAxisAntriebsmotor 0 and CheckRichtungHPU 1, the direction bit is
          // flipped, so 0 goes out as 1 and 1 as 0.
          if( DAT.A.UAxisAntriebsmotor == 0 && DAT.A.CheckRichtungHPU == 1 )
            this.SendByte( SDir ^ 1 );
          else
            this.SendByte( SDir );
        }
        else
          this.SendByte( SDir );
        this.SendLongInt( SFreq, ref ErrorCode );
        if( ErrorCode == 0 ) {
          this.SendLongInt( EFreq, ref ErrorCode );
          if( ErrorCode == 0 ) {
            this.WaitCode( ACK, out ErrorCode );
            if( ErrorCode == 0 ) {
              this.HandleDrehen( out ErrorCode );
              if( ErrorCode == 0 )
                DAT.A.DrehFlagU = true;
            }
          }
        }
      }
    }

    /// <summary>
    /// Changes the running U speed with command 60 and one long-integer frequency, then waits for
    /// ACK and the reply stream. On success it sets DrehFlagU.
    /// </summary>
    public void EndlosLaufGeschwindigkeitU( int EFreq, out int ErrorCode ) {
      this.SendBef( (byte) 60, SYN, out ErrorCode, NormTOut );
      if( ErrorCode == 0 ) {
        this.SendLongInt( EFreq, ref ErrorCode );
        if( ErrorCode == 0 ) {
          this.WaitCode( ACK, out ErrorCode );
          if( ErrorCode == 0 ) {
            this.HandleDrehen( out ErrorCode );
            if( ErrorCode == 0 )
              DAT.A.DrehFlagU = true;
          }
        }
      }
    }

    /// <summary>
    /// Starts V turning in the same layout as EndlosLaufStartU, but with command 181,
    /// CheckRichtungHPV for the direction flip and no servo step.
    /// </summary>
    public void EndlosLaufStartV( int SDir, int SFreq, int EFreq, out int ErrorCode ) {
      this.SendBef( (byte) 181, SYN, out ErrorCode, NormTOut );
      if( ErrorCode == 0 ) {
        if((DAT.COMD.ControlProps & 16384U) == 16384U) {
          if(DAT.A.VAxisAntriebsmotor == 0 && DAT.A.CheckRichtungHPV == 1)
            this.SendByte( SDir ^ 1 );
          else
            this.SendByte( SDir );
        }
        else
          this.SendByte( SDir );
        this.SendLongInt( SFreq, ref ErrorCode );
        if( ErrorCode == 0 ) {
          this.SendLongInt( EFreq, ref ErrorCode );
          if( ErrorCode == 0 ) {
            this.WaitCode( ACK, out ErrorCode );
            if( ErrorCode == 0 ) {
              this.HandleDrehen( out ErrorCode );
              if( ErrorCode == 0 )
                DAT.A.DrehFlagV = true;
            }
          }
        }
      }
    }

    /// <summary>
    /// Changes the running V speed with command 183, mirroring EndlosLaufGeschwindigkeitU.
    /// </summary>
    public void EndlosLaufGeschwindigkeitV( int EFreq, out int ErrorCode ) {
      this.SendBef( (byte) 183, SYN, out ErrorCode, NormTOut );
      if( ErrorCode == 0 ) {
        this.SendLongInt( EFreq, ref ErrorCode );
        if( ErrorCode == 0 ) {
          this.WaitCode( ACK, out ErrorCode );
          if( ErrorCode == 0 ) {
            this.HandleDrehen( out ErrorCode );
            if( ErrorCode == 0 )
              DAT.A.DrehFlagV = true;
          }
        }
      }
    }

    /// <summary>
    /// Sends command 139, the on/off byte, then waits for ACK and ENQ. When CustomVersion is 3
    /// nothing is sent and ErrorCode stays 0.
    /// </summary>
    public void UServoAnAus( int AnAus, ref int ErrorCode ) {
      ErrorCode = 0;
      if(DAT.A.CustomVersion != 3) {
        this.SendBef( (byte) 139, SYN, out ErrorCode, NormTOut );
        if( ErrorCode != 0 )
          return;
        this.SendByte( AnAus );
        this.WaitCode( ACK, out ErrorCode );
        if( ErrorCode != 0 )
          return;
        this.WaitCode( ENQ, out ErrorCode );
      }
    }

    /// <summary>
    /// Builds the text for the error bytes stored in OutCOM.ErrorBytes. Byte 0 must be nonzero. If
    /// bit 8 of byte 0 is set, a single fixed message is returned. Otherwise bytes 1 to 15 are each
    /// turned into at most one line ending in "\n\r".
    /// </summary>
    public string GetIF5Error() {
      string str = "";
      if( OutCOM.ErrorBytes[0] != (byte) 0 ) {
        if( ((uint) OutCOM.ErrorBytes[0] & 8U) != 0U )
          str = "Die Abbruchposition für die Antastfahrt wurde erreicht!";
        else {
          for( int byteIndex = 1 ; byteIndex < 16 ; ++byteIndex ) {
            int axisIndex;
            if( DAT.A.IsDrehBank ) {
              // On a lathe (IsDrehBank) bytes 1 and 3 swap axis numbers: byte 1 maps to axis 3,
              // byte 3 to axis 1, and every other byte keeps its own number.
              axisIndex = byteIndex != 1 ? ( byteIndex != 3 ? byteIndex : 1 ) : 3;
            }
            else
              axisIndex = byteIndex;
            switch( (int) OutCOM.ErrorBytes[byteIndex] ) {
              case 255:
              case 0:
                continue;
              case 1:
                // The text number is a base plus the axis number, and the base depends on the byte
                // range 1-6, 7-8 or 9-15. Code 1 in byte 2 gives text 183; from byte 9 on, a
                // single fixed text is used.
                if( byteIndex < 7 )
                  str = str + this.myMiscutil.GetNccadError( 181 + axisIndex ) + "\n\r";
                else if( byteIndex < 9 )
                  str = str + this.myMiscutil.GetNccadError( 232 + axisIndex ) + "\n\r";
                else
                  str = str + this.myMiscutil.GetNccadError( 346 ) + "\n\r";
                continue;
              case 2:
                if( byteIndex < 7 )
                  str = str + this.myMiscutil.GetNccadError( 186 + axisIndex ) + "\n\r";
                else if( byteIndex < 9 )
                  str = str + this.myMiscutil.GetNccadError( 238 + axisIndex ) + "\n\r";
                else
                  str = str + this.myMiscutil.GetNccadError( 347 ) + "\n\r";
                continue;
              case 5:
                // Code 5 on a lathe remaps the axis again: axis 3 becomes 8 and axis 1 becomes 6.
                // Byte 1 therefore gives text 191 + 8 = 199.
                if( DAT.A.IsDrehBank )
                  axisIndex = axisIndex != 3 ? ( axisIndex != 1 ? axisIndex : 6 ) : 8;
                // Codes 5 and 6 are reported only when CursorFlag is 0, or when it is 1 and both
                // spindle state flags are false; in other cases they add nothing.
                if( ( OutCOM.CursorFlag == 1 && !DAT.A.MainSpindleLastState && !DAT.A.MainSpindleState ) || OutCOM.CursorFlag == 0 ) {
                  if( byteIndex < 7 )
                    str = str + this.myMiscutil.GetNccadError( 191 + axisIndex ) + "\n\r";
                  else if( byteIndex < 9 )
                    str = str + this.myMiscutil.GetNccadError( 234 + axisIndex ) + "\n\r";
                  else
                    str = str + this.myMiscutil.GetNccadError( 348 ) + "\n\r";
                }
                continue;
              case 6:
                if( DAT.A.IsDrehBank )
                  axisIndex = axisIndex != 3 ? ( axisIndex != 1 ? axisIndex : -4 ) : -2;
                if( ( OutCOM.CursorFlag == 1 && !DAT.A.MainSpindleLastState && !DAT.A.MainSpindleState ) || OutCOM.CursorFlag == 0 ) {
                  if( byteIndex < 7 )
                    str = str + this.myMiscutil.GetNccadError( 196 + axisIndex ) + "\n\r";
                  else if( byteIndex < 9 )
                    str = str + this.myMiscutil.GetNccadError( 236 + axisIndex ) + "\n\r";
                  else
                    str = str + this.myMiscutil.GetNccadError( 349 ) + "\n\r";
                }
                continue;
              case 20:
                str += "U-Achse dreht nicht\n\r";
                continue;
              case 21:
                str = str + this.myMiscutil.GetNccadError( 202 ) + "\n\r";
                continue;
              case 25:
                str = str + this.myMiscutil.GetNccadError( 220 + axisIndex ) + "\n\r";
                continue;
              case 26:
                str = str + this.myMiscutil.GetNccadError( 219 ) + "\n\r";
                continue;
              case 27:
                str = str + this.myMiscutil.GetNccadError( 223 + axisIndex ) + "\n\r";
                continue;
              case 28:
                str = str + this.myMiscutil.GetNccadError( 226 + axisIndex ) + "\n\r";
                continue;
              case 29:
                // Code 29 has a text per axis: 5, 4, 1 to 3, and 6. Other axis numbers add
                // nothing.
                if( axisIndex == 5 )
                  str = str + this.myMiscutil.GetNccadError( 220 ) + "\n\r";
                else if( axisIndex == 4 )
                  str = str + this.myMiscutil.GetNccadError( 343 ) + "\n\r";
                else if( axisIndex == 1 || axisIndex == 2 || axisIndex == 3 )
                  str = str + this.myMiscutil.GetNccadError( 352 + axisIndex ) + "\n\r";
                else if( axisIndex == 6 )
                  str = str + this.myMiscutil.GetNccadError( 367 ) + "\n\r";
                continue;
              case 32:
                str = str + this.myMiscutil.GetNccadError( 229 + axisIndex ) + "\n\r";
                continue;
              case 34:
                str = str + this.myMiscutil.GetNccadError( 343 ) + "\n\r";
                continue;
              case 30:
                str = str + this.myMiscutil.GetNccadError( 232 + axisIndex ) + "\n\r";
                continue;
              case 31:
                str = str + this.myMiscutil.GetNccadError( 235 + axisIndex ) + "\n\r";
                continue;
              case 33:
                // Code 33 adds text only for axis 6.
                if( axisIndex != 6 )
                  continue;
                str = str + this.myMiscutil.GetNccadError( 368 ) + "\n\r";
                continue;
              case 3:
              case 4:
              case 22:
              case 23:
              case 24:
              default:
                // Unlisted codes append text 181 followed by the number in ErrorBytes at
                // axisIndex, which on a lathe is the swapped byte, and a closing " )!".
                str = str + this.myMiscutil.GetNccadError( 181 ) + OutCOM.ErrorBytes[axisIndex].ToString() + " )!\n\r";
                continue;
            }
          }
        }
      }
      return str;
    }
  }
}
