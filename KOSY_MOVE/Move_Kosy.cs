/*
 * Drives a machine controller through a shared OutCOM link and the static DAT.A state. It raises
 * events for value changes, emergency stop (Nothalt), emergency-stop errors and error display. It
 * switches the rotary V axis on, off, to a new speed or to a new direction by spooling command
 * bytes and frequencies. It copies eight-axis values from DAT.A into arrays and routes a
 * straight-line move to a controller-specific routine chosen from the ControlProps bits. The
 * V-axis methods read and write DrehFlagV, LastDrehSpeedV, DrehSpeedV and DrehAchsDirV, and these
 * fields decide what the next call sends.
 */
namespace KOSY_MOVE
{
    using System;
    using System.Runtime.CompilerServices;
    using DAT;
    using OUTM;
    using DEV_UTILS;
    using System.Windows.Forms;
    using KOSY_UTILS;

    /// <summary>
    /// Bewegungsklasse des ErsteAnlage.exe
    /// </summary>
    public partial class Move_Kosy
    {
        /// <summary>
        ///  Event bei geändertem Wert
        /// </summary>
        public event MoveKosy_ValueChangedHandler MoveKosy_ValueChanged;

        /// <summary>
        /// Raises MoveKosy_ValueChanged with the given sections count; with no subscribers the null
        /// test makes this a no-op.
        /// </summary>
        protected void OnMoveKosy_ValueChanged(int sections)
        {
            if (MoveKosy_ValueChanged != null)
            {
                MoveKosy_ValueChanged(this, new MoveKosy_ValueChangedEventArgs(sections));
            }
        }

        /// <summary>
        /// Event bei Nothalt
        /// </summary>
        public event MoveKosy_NothaltHandler MoveKosy_Nothalt;

        /// <summary>
        /// Raises MoveKosy_Nothalt with empty event args; nothing happens when no handler is
        /// attached.
        /// </summary>
        protected void OnMoveKosy_Nothalt()
        {
            if (MoveKosy_Nothalt != null)
            {
                MoveKosy_Nothalt(this, new MoveKosy_NothaltEventArgs());
            }
        }

        /// <summary>
        /// Event bei NothaltError
        /// </summary>
        public event MoveKosy_NothaltErrorHandler MoveKosy_NothaltError;

        /// <summary>
        /// Raises MoveKosy_NothaltError; like the other raisers it only fires when at least one
        /// handler is attached.
        /// </summary>
        protected void OnMoveKosy_NothaltError()
        {
            if (MoveKosy_NothaltError != null)
            {
                MoveKosy_NothaltError(this, new MoveKosy_NothaltErrorEventArgs());
            }
        }

        /// <summary>
        /// Event bei ShowError
        /// </summary>
        public event MoveKosy_ShowErrorHandler MoveKosy_ShowError;

        /// <summary>
        /// Raises MoveKosy_ShowError and passes the error code through unchanged in the event args.
        /// </summary>
        protected void OnMoveKosy_ShowError(int error)
        {
            if (MoveKosy_ShowError != null)
            {
                MoveKosy_ShowError(this, new MoveKosy_ShowErrorEventArgs(error));
            }
        }

        /// <summary>
        /// Acts only when CheckVAchse and DrehFlagV are both true; otherwise nothing is sent and
        /// ErrorCode stays 0. After the send it clears the flag and both speeds whatever ErrorCode
        /// the send left, so the next SpoolDrehenEinV takes the not-running path and sends a full
        /// start sequence.
        /// </summary>
        public void SpoolDrehenAusV(out int ErrorCode)
        //**besch
        //Spool, sendet Steuerbits um V-Achse auszuschalten
        //**
        {
            ErrorCode = 0;

            if(DAT.A.CheckVAchse == true)
            {
                if(DAT.A.DrehFlagV == true)
                {
                    myOutCOM.SpoolByte(0xB6, ref ErrorCode); // 182
                    DAT.A.DrehFlagV = false;
                    DAT.A.LastDrehSpeedV = 0;
                    DAT.A.DrehSpeedV = 0;
                }
            }
        }

        /// <summary>
        /// Chooses one of three paths from the stored V state. If the axis is running in the same
        /// direction, it only changes speed. If the axis is running in the other direction, it
        /// stops and then restarts. If the axis is not running, it starts the axis with a ramp.
        /// </summary>
        public void SpoolDrehenEinV(int VNeu, int DrehRichtung, out int ErrorCode)
        //**besch
        //SpoolDrehenEinV, sendet Steuerbits um V-Achse anzuschalten
        //**
        {
            ErrorCode = 0;
            ErrorCode = 0;
            // DrehenVBetrieb is set before the CheckVAchse test, so it becomes 1 even when the V
            // axis is disabled and nothing is sent.
            DAT.A.DrehenVBetrieb = 1;
            int iStartVSlave, iEndVSlave;

            if (DAT.A.CheckVAchse == true)
            {

                if (DAT.A.DrehFlagV == true)
                {

                    if (DrehRichtung == DAT.A.DrehAchsDirV)
                    {

                        // Same direction and same speed as last time: the method returns without
                        // sending anything and leaves the state unchanged.
                        if (VNeu == DAT.A.LastDrehSpeedV)
                        {
                            return;
                        }
                        else
                        {
                            // Speed change on an axis that is already turning in the same
                            // direction: only command 0xB7 and the new end frequency are sent,
                            // with no ramp start frequency.
                            iEndVSlave = this.myOutCOM.CalcVAchseSlaveFreq(VNeu);

                            this.myOutCOM.SpoolByte(0xB7, ref ErrorCode);
                            if (ErrorCode == 0)
                            {
                                // The frequency is sent only if the command byte succeeded. The
                                // new speed is still stored below whether or not the send worked.
                                this.myOutCOM.SpoolLongInt(iEndVSlave, ref ErrorCode);
                            }

                            DAT.A.LastDrehSpeedV = VNeu;
                            DAT.A.DrehSpeedV = VNeu;
                        }
                    }
                    else
                    {
                        // Direction change: the axis is stopped first and restarted only if the
                        // stop left ErrorCode at 0. On failure DrehFlagV has already been cleared
                        // by SpoolDrehenAusV and no restart is attempted.
                        SpoolDrehenAusV(out ErrorCode);
                        if (ErrorCode == 0)
                        {
                            // The ramp starts at the lower of VNeu and VRampeStart. Example:
                            // VRampeStart 100 and VNeu 50 give start and end frequencies both from
                            // 50; VNeu 300 gives a start frequency from 100 and an end frequency
                            // from 300.
                            if (VNeu <= DAT.A.VRampeStart)
                            {
                                iStartVSlave = this.myOutCOM.CalcVAchseSlaveFreq(VNeu);
                                iEndVSlave = this.myOutCOM.CalcVAchseSlaveFreq(VNeu);
                            }
                            else
                            {
                                iStartVSlave = this.myOutCOM.CalcVAchseSlaveFreq(DAT.A.VRampeStart);
                                iEndVSlave = this.myOutCOM.CalcVAchseSlaveFreq(VNeu);
                            }

                            // The start sequence is command 0xB5, the direction byte, the start
                            // frequency, then the end frequency. Each step is sent only while
                            // ErrorCode is still 0, so a failure stops the remaining sends.
                            myOutCOM.SpoolByte(0xB5, ref ErrorCode);
                            if (ErrorCode == 0)
                            {
                                if ((DAT.COMD.ControlProps & (uint)ControlSettings.V_CHANNEL_REVERSED) == (uint)ControlSettings.V_CHANNEL_REVERSED)
                                {
                                    myOutCOM.SpoolByte(DrehRichtung, ref ErrorCode);
                                }
                                else
                                {
                                    myOutCOM.SpoolByte(DrehRichtung, ref ErrorCode);
                                }
                                if (ErrorCode == 0)
                                {
                                    myOutCOM.SpoolLongInt(iStartVSlave, ref ErrorCode);
                                    if (ErrorCode == 0)
                                    {
                                        myOutCOM.SpoolLongInt(iEndVSlave, ref ErrorCode);
                                    }
                                }
                            }

                            // The new speed, direction and running flag are recorded even if one
                            // of the spool steps above set ErrorCode. Later calls then compare
                            // against these values.
                            DAT.A.LastDrehSpeedV = VNeu;
                            DAT.A.DrehSpeedV = VNeu;
                            DAT.A.DrehAchsDirV = DrehRichtung;
                            DAT.A.DrehFlagV = true;
                        }
                    }
                }
                else
                {
                    // Axis not running: the same ramp computation and start sequence as the
                    // direction-change path, without a stop first.
                    if (ErrorCode == 0)
                    {
                        if (VNeu <= DAT.A.VRampeStart)
                        {
                            iStartVSlave = this.myOutCOM.CalcVAchseSlaveFreq(VNeu);
                            iEndVSlave = this.myOutCOM.CalcVAchseSlaveFreq(VNeu);
                        }
                        else
                        {
                            iStartVSlave = this.myOutCOM.CalcVAchseSlaveFreq(DAT.A.VRampeStart);
                            iEndVSlave = this.myOutCOM.CalcVAchseSlaveFreq(VNeu);
                        }

                        myOutCOM.SpoolByte(0xB5, ref ErrorCode);
                        if (ErrorCode == 0)
                        {
                            if ((DAT.COMD.ControlProps & (uint)ControlSettings.V_CHANNEL_REVERSED) == (uint)ControlSettings.V_CHANNEL_REVERSED)
                            {
                                myOutCOM.SpoolByte(DrehRichtung, ref ErrorCode);
                            }
                            else
                            {
                                myOutCOM.SpoolByte(DrehRichtung, ref ErrorCode);
                            }
                            if (ErrorCode == 0)
                            {
                                myOutCOM.SpoolLongInt(iStartVSlave, ref ErrorCode);
                                if (ErrorCode == 0)
                                {
                                    myOutCOM.SpoolLongInt(iEndVSlave, ref ErrorCode);
                                }
                            }
                        }
                        // As in the direction-change path, the state is stored whatever ErrorCode
                        // the sends produced.
                        DAT.A.LastDrehSpeedV = VNeu;
                        DAT.A.DrehSpeedV = VNeu;
                        DAT.A.DrehAchsDirV = DrehRichtung;
                        DAT.A.DrehFlagV = true;
                    }
                }
            }
        }
        #region Funktionen zum Fahren

        private TextDatei myTextDatei = new TextDatei();

        /// <summary>
        /// LookAhead-Winkelgrenzen für Beeinflussung
        /// </summary>
        private float LookAheadDegMin = 0.17453294f; // 0,1745 rad = 10 degs
        private float LookAheadDegMax = 6.10865258f; // 6,1086526 rad = 350 degs

        /// <summary>
        /// LookAheadMoveArray
        /// </summary>
        public LookAheadMoveTyp[] LookAheadMoves = new LookAheadMoveTyp[1024];
        /// <summary>
        /// Anzahl der Moves im LookAhead
        /// </summary>
        public int AddLookAheadMoves = 1024;

        private KeyboardUtils myKeyboardUtils = new KeyboardUtils();

        /// <summary>
        /// Konstruktor
        /// </summary>
        /// <param name="meinOutCOM">Ausgabe an die Steuerung</param>
        public Move_Kosy(OutCOM meinOutCOM)
        {
            // Keeps the OutCOM instance that every spool call and every CalcVAchseSlaveFreq call
            // in this class goes through. It is not checked for null, so a null argument only
            // fails later, at the first such call.
            myOutCOM = meinOutCOM;
        }

        /// <summary>
        /// Double overload for millimetre-based values and axis factors. It handles istMM, sollMM,
        /// tempRef, RefPos and achsFaktor.
        /// </summary>
        public void SetzePositionenInArray(DAT.A.posType posType, out double[] posArray)
        //**besch
        //gibt Inhalte von DAT.A mit Typ posType in Array zurück
        //**
        {
            // The array is always eight long in the axis order X, Y, Z, U, C, B, A, V. Index 7,
            // for example, always holds the V value.
            posArray = new double[8];
            System.Array.Clear(posArray, 0, posArray.Length);
            switch (posType)
            {
                case A.posType.istMM: // 1
                    {
                        posArray[0] = DAT.A.PosIstX;
                        posArray[1] = DAT.A.PosIstY;
                        posArray[2] = DAT.A.PosIstZ;
                        posArray[3] = DAT.A.PosIstU;
                        posArray[4] = DAT.A.PosIstC;
                        posArray[5] = DAT.A.PosIstB;
                        posArray[6] = DAT.A.PosIstA;
                        posArray[7] = DAT.A.PosIstV;
                        break;
                    }

                case A.posType.sollMM: // 2
                    {
                        posArray[0] = DAT.A.PosSollX;
                        posArray[1] = DAT.A.PosSollY;
                        posArray[2] = DAT.A.PosSollZ;
                        posArray[3] = DAT.A.PosSollU;
                        posArray[4] = DAT.A.PosSollC;
                        posArray[5] = DAT.A.PosSollB;
                        posArray[6] = DAT.A.PosSollA;
                        posArray[7] = DAT.A.PosSollV;
                        break;
                    }

                case A.posType.tempRef: // 6
                    {
                        posArray[0] = DAT.A.TempPosRefX;
                        posArray[1] = DAT.A.TempPosRefY;
                        posArray[2] = DAT.A.TempPosRefZ;
                        posArray[3] = DAT.A.TempPosRefU;
                        posArray[4] = DAT.A.TempPosRefC;
                        posArray[5] = DAT.A.TempPosRefB;
                        posArray[6] = DAT.A.TempPosRefA;
                        posArray[7] = DAT.A.TempPosRefV;
                        break;
                    }

                case A.posType.RefPos: // 7
                    {
                        posArray[0] = DAT.A.PosRefX;
                        posArray[1] = DAT.A.PosRefY;
                        posArray[2] = DAT.A.PosRefZ;
                        posArray[3] = DAT.A.PosRefU;
                        posArray[4] = DAT.A.PosRefC;
                        posArray[5] = DAT.A.PosRefB;
                        posArray[6] = DAT.A.PosRefA;
                        posArray[7] = DAT.A.PosRefV;
                        break;
                    }

                case A.posType.achsFaktor: // 8
                    {
                        posArray[0] = DAT.A.AchsFaktorX;
                        posArray[1] = DAT.A.AchsFaktorY;
                        posArray[2] = DAT.A.AchsFaktorZ;
                        posArray[3] = DAT.A.AchsFaktorU;
                        posArray[4] = DAT.A.AchsFaktorC;
                        posArray[5] = DAT.A.AchsFaktorB;
                        posArray[6] = DAT.A.AchsFaktorA;
                        posArray[7] = DAT.A.AchsFaktorV;
                        break;
                    }

                // Any posType not listed above, including the step-based types served by the int
                // overload, yields eight zeros.
                default:
                    {
                        for(int i=0; i < posArray.Length; i++)
                            posArray[i] = 0.0;
                        break;
                    }
            }
        }
        /// <summary>
        /// Übergabe in Array
        /// </summary>
        /// <param name="posType"></param>
        /// <param name="posArray"></param>
        public void SetzePositionenInArray(DAT.A.posType posType, out int[] posArray)
        //**besch
        //gibt Inhalte von DAT.A mit Typ posType in Array zurück
        //**
        {
            // Int overload for step counts and braking factors: istSchritte, sollSchritte,
            // MaxSchritte and bremsFaktor, in the same X, Y, Z, U, C, B, A, V index order as the
            // double overload.
            posArray = new int[8];
            System.Array.Clear(posArray, 0, posArray.Length);
            switch (posType)
            {
                case A.posType.istSchritte: // 3
                    {
                        posArray[0] = DAT.A.StepsIstX;
                        posArray[1] = DAT.A.StepsIstY;
                        posArray[2] = DAT.A.StepsIstZ;
                        posArray[3] = DAT.A.StepsIstU;
                        posArray[4] = DAT.A.StepsIstC;
                        posArray[5] = DAT.A.StepsIstB;
                        posArray[6] = DAT.A.StepsIstA;
                        posArray[7] = DAT.A.StepsIstV;
                        break;
                    }

                case A.posType.sollSchritte: // 4
                    {
                        posArray[0] = DAT.A.StepsSollX;
                        posArray[1] = DAT.A.StepsSollY;
                        posArray[2] = DAT.A.StepsSollZ;
                        posArray[3] = DAT.A.StepsSollU;
                        posArray[4] = DAT.A.StepsSollC;
                        posArray[5] = DAT.A.StepsSollB;
                        posArray[6] = DAT.A.StepsSollA;
                        posArray[7] = DAT.A.StepsSollV;
                        break;
                    }

                case A.posType.MaxSchritte: // 5
                    {
                        posArray[0] = DAT.A.StepsMaxX;
                        posArray[1] = DAT.A.StepsMaxY;
                        posArray[2] = DAT.A.StepsMaxZ;
                        posArray[3] = DAT.A.StepsMaxU;
                        posArray[4] = DAT.A.StepsMaxC;
                        posArray[5] = DAT.A.StepsMaxB;
                        posArray[6] = DAT.A.StepsMaxA;
                        posArray[7] = DAT.A.StepsMaxV;
                        break;
                    }

                case A.posType.bremsFaktor: // 9
                    {
                        posArray[0] = DAT.A.BremsXFaktor;
                        posArray[1] = DAT.A.BremsYFaktor;
                        posArray[2] = DAT.A.BremsZFaktor;
                        posArray[3] = DAT.A.BremsUFaktor;
                        posArray[4] = DAT.A.BremsCFaktor;
                        posArray[5] = DAT.A.BremsBFaktor;
                        posArray[6] = DAT.A.BremsAFaktor;
                        posArray[7] = DAT.A.BremsVFaktor;
                        break;
                    }

                // Unhandled posType values, such as istMM, come back as eight zeros rather than an
                // error.
                default:
                    {
                        for( int i = 0; i < posArray.Length; i++)
                            posArray[i] = 0;
                        break;
                    }
            }
        }

        // Wenn die Schleppfehlerüberwachung läuft, sollte nach Abschluss des Satzes die Bremsrampe gestartet werden.
        public void UGerade(int MotorSave, int MassArt, int SpeedFlag,
                            double XSave, double YSave, double ZSave, double USave,
                            out int ErrorCode)

        //**besch
        //bereitet Geradenfahrt und Bresen Algorithmus so vor, daß davon CoIVorgabeSS erzeugt werden kann
        //Sigma-Controller haben eingebaute Geradenfahrt auf eigener Interruptebene.
        //Daher nur stopStart, ramp, maxSpeed, acc
        // IF4.x benötigt extra stopStart, ramp, maxSpeed, acc Bremsschritte
        //BremsXFaktor ist Bremsen 30% schneller als beschleunigen, was besser ist fuer gleichen Schleppfehler
        //**
        {
            // ErrorCode starts at 0 and is then set only by the routine chosen below. If no branch
            // calls a routine, the caller gets 0.
            ErrorCode = 0;

            /// <summary>
            /// Sigma Controller
            /// </summary>
            if ((DAT.COMD.ControlProps & (uint)ControlSettings.SIGMA_CONTROL) == 0)
            {
                /// <summary>
                /// SONST CASE
                /// nicht Sigma-Control
                /// </summary>
                if ((DAT.COMD.ControlProps & 4u) == 0)
                {
                    // Reached when SIGMA_CONTROL and bit 4 are both clear. IF3 runs only when
                    // STEPPER_CONTROL is also clear; with STEPPER_CONTROL set, no move routine is
                    // called and ErrorCode stays 0.
                    if ((DAT.COMD.ControlProps & (uint)ControlSettings.STEPPER_CONTROL) == 0)
                    {
                        /// <summary>
                        /// IF3 CASE
                        /// </summary>

                        UGerade_IF3(MotorSave, MassArt, SpeedFlag, XSave, YSave, ZSave, USave, out ErrorCode);
                    }
                }
                else
                {
                    // Bit 4 set on a non-Sigma controller selects the IF4 routine.
                    UGerade_IF4(MotorSave, MassArt, SpeedFlag, XSave, YSave, ZSave, USave, out ErrorCode);
                }
            }
            else
            {
                // Sigma controllers use Move8axis only when DevFlagKommRevised is true and
                // ControlVersion is at least 660. For example, version 659 with the revised flag
                // still goes to UGerade_IF5.
                if (DAT.A.DevFlagKommRevised == true && DAT.A.ControlVersion >= 660)
                {
                    Move8axis(MotorSave, MassArt, SpeedFlag, 
                              XSave, YSave, ZSave, USave, out ErrorCode);
                }
                else
                {
                    UGerade_IF5(MotorSave, MassArt, SpeedFlag,
                                XSave, YSave, ZSave, USave, out ErrorCode);
                }

            }
        } //*** UGerade end

        /// <summary>
        /// Sigma path for controllers that do not take Move8axis. It resets SlowOffset and
        /// delegates to UGerade_IF5_mitBremse with unchanged arguments.
        /// </summary>
        public void UGerade_IF5(int MotorSave, int MassArt, int SpeedFlag,
                     double XSave, double YSave, double ZSave, double USave,
                     out int ErrorCode)
        //**
        //bereitet Geradenfahrt und Bresen Algorithmus so vor, daß davon CoIVorgabeSS erzeugt werden kann
        //Wenn die Schleppfehlerüberwachung läuft, sollte nach Abschluss des Satzes die Bremsrampe
        //gestartet werden.
        //Sigma Controller haben eingebaute Geradenfahrt auf eigener Interruptebene.
        //Daher nur stopStart, ramp, maxSpeed, acc
        //**
        {
            ErrorCode = 0;
            // SlowOffset is cleared before each IF5 move, so no value left from a previous move
            // carries into this one.
            DAT.A.SlowOffset = 0;

            // ErrorCode is overwritten by the delegated call, so the preset 0 only holds if that
            // call leaves it at 0.
            UGerade_IF5_mitBremse( MotorSave, MassArt, SpeedFlag, XSave, YSave, ZSave, USave,
                                   out ErrorCode );

        } //*** UGerade_IF5 end

        #endregion
    }
}
