/*
 * Runs the home sequence for the axes selected in AchsFlag and reports failure through ErrorCode.
 * When the rod-feed setting is on, all of the work goes to RunHome_Stange. Otherwise the
 * ControlProps bits 8192, 4 and 32 pick one of four variants, which differ in how the slow value
 * is derived, which axes run and in what order, and whether the value goes out as a single byte
 * (SendByte) or as a converted value through SendLongInt. Most axis steps share one pattern:
 * HomeGeradeNeu for the axis, publish RealLowSpeed, send a command through myOutCOM, send the
 * value, wait for reply code 6 and let HandleStep finish. Each later step runs only while
 * DAT.A.StopFlag is false and ErrorCode is still 0, so a stop or a failure ends the sequence,
 * while step counters, mode flags, servo and relay state in DAT.A are updated along the way.
 */
using System;

namespace KOSY_MOVE
{
    public partial class Move_Kosy
    {
        /// <summary>
        /// AchsFlag is a bit mask of the axes to home, filtered and defaulted below. ErrorCode is 0
        /// when every call that ran reported success. Otherwise it holds the code left by the
        /// failing call, and the remaining steps are skipped. A stop request seen through
        /// DAT.A.StopFlag also ends the run, but this method does not turn a stop into an error
        /// code, so a stopped run can return 0.
        /// </summary>
        public void RunHome(int AchsFlag, out Int32 ErrorCode)
        {
            // An out parameter must be assigned before the method returns. The gates below also
            // read ErrorCode before any call has set it, so it has to start at 0.
            ErrorCode=0;
            // BorAus receives the converted value that CalcStartStopMasterTimerwert or its CUAchse
            // variant produces for SendLongInt. RelaisAus is a relay-status snapshot taken before
            // the bit-8 step and tested again after it. Kraxy, Kraz and Krau are slow values in
            // hundredths, shown to the rest of the program as RealLowSpeed = value / 100.0.
            Int32 BorAus=0, RelaisAus=0, Kraxy=0, Kraz=0, Krau=0, i=0;
            // Kra is the common base for the ControlProps-8192 variant. Kray, Krac, Kraa and Kraba
            // are its per-axis values, and Kra_Both is used for the combined step for bits 1 and
            // 2. Only that variant reads these six values.
            Int32 Kra=0, Kray=0, Krac=0, Kraa=0, Kraba=0, Kra_Both=0;
            // With the rod-feed option on, none of the axis logic below runs. The out ErrorCode of
            // RunHome_Stange becomes the result of this method.
            if (DAT.A.CustSet.StangenVorschubAktiv==true)
            {
                RunHome_Stange(AchsFlag, out ErrorCode);
            }
            else
            {
                Kraa=0;  Kraba=0;  BorAus=0;
                // The mask 495 is 256+128+64+32+8+4+2+1. It keeps those request bits and drops bit
                // 16 and every bit above 256. Example: AchsFlag 19 (16+2+1) gives i = 3, so only
                // the steps for bits 1 and 2 can run.
                i=AchsFlag & 495;
                // The mask result cannot be negative, so this test only catches 0. A request with
                // none of the kept bits, such as AchsFlag 16, becomes 239 (all kept bits except
                // 256). That default homes every axis except the bit-256 path (RunWHome), which
                // therefore runs only when asked for explicitly.
                if (i<=0) i=239;
                // A clear ControlProps bit 8192 selects the older variants, which send the slow
                // value as one byte. A set bit selects the variant at the final else, which works
                // with per-axis brake factors and converted values.
                if ((DAT.COMD.ControlProps & 8192)==0)
                {
                    // ControlProps bit 4 clear: the base value depends on bit 32 below. Bit 4 set:
                    // the base comes from KosyRampeStart, and bits 1, 2 and 8 are ordered by
                    // CheckUAchse, OptionsU and IsDrehBank.
                    if ((DAT.COMD.ControlProps & 4)==0)
                    {
                        // ControlProps bit 32 clear: the base is the constant 150 and every step
                        // sends its value. Bit 32 set: only HomeGeradeNeu runs for each requested
                        // axis.
                        if ((DAT.COMD.ControlProps & 32)==0)
                        {
                            // Integer arithmetic, e.g. BremsFaktor 80 gives 150 * 80 / 100 = 120.
                            // Math.Max keeps the value at least 1, so a factor of 0 still yields
                            // 1.
                            Kraxy=System.Math.Max(1, 150 * DAT.A.BremsFaktor / 100);
                            // The Z and U values scale Kraxy by their own percentage. Example:
                            // Kraxy 120 with BremsZFaktor 50 gives Kraz = 60, which later shows as
                            // RealLowSpeed 0.6. A product under 100 rounds down to 0 and is lifted
                            // to 1 by Math.Max.
                            Kraz=System.Math.Max(1, Kraxy*DAT.A.BremsZFaktor/100);
                            Krau=System.Math.Max(1, Kraxy*DAT.A.BremsUFaktor/100);
                            // Cleared again before the first step, so the gates for the bit 1/2/8
                            // steps start from a known 0.
                            ErrorCode=0;
                            // The bit-4 step always comes first in every variant. It has no
                            // StopFlag or ErrorCode gate before HomeGeradeNeu, because nothing has
                            // run yet.
                            if ((i & 4)==4) 
                            {
                                HomeGeradeNeu(4, out ErrorCode);
                                // A stop raised during HomeGeradeNeu skips the command. Later
                                // steps then skip themselves through their own StopFlag gates.
                                if (DAT.A.StopFlag==false) 
                                {
                                    // RealLowSpeed is set before OnMoveKosy_ValueChanged(8) is
                                    // called, so the call happens after the new value is in place.
                                    // Kraz 60 shows as 0.6.
                                    DAT.A.RealLowSpeed=Kraz/100.0;
                                    OnMoveKosy_ValueChanged(8);
                                    // The value byte is sent only after SendBef reports 0.
                                    // WaitCode expects reply code 6 before HandleStep runs, and a
                                    // failure at any point leaves its code in ErrorCode for the
                                    // later gates.
                                    myOutCOM.SendBef(58, 22, out ErrorCode, 1000);
                                    if (ErrorCode==0)
                                    {
                                        myOutCOM.SendByte(Kraz);
                                        myOutCOM.WaitCode(6, out ErrorCode);
                                        if (ErrorCode==0) myOutCOM.HandleStep(ref ErrorCode);
                                    }
                                }
                            }
                            // This ordering needs both ControlProps bit 1 and CheckUAchse. If
                            // either is missing, the else branch further down homes bit 1 and then
                            // bit 2, and never runs the bit-8 step.
                            if ((((DAT.COMD.ControlProps & 1)==1) && (DAT.A.CheckUAchse)))
                            {
                                // With OptionsU other than 1, the order is bit 2, then bit 1, then
                                // the bit-8 step. With OptionsU equal to 1, the else branch homes
                                // bit 1 before bit 2 and skips the bit-8 step.
                                if ((DAT.A.OptionsU==1)==false)
                                {
                                    // Every step after the first repeats this gate. A stop request
                                    // or any non-zero ErrorCode from an earlier step therefore
                                    // skips the rest of the sequence, without a separate early
                                    // return.
                                    if ((DAT.A.StopFlag==false) && ErrorCode==0)
                                    {
                                        if ((i & 2)==2)
                                        {
                                            HomeGeradeNeu(2, out ErrorCode);
                                            if (DAT.A.StopFlag==false) 
                                            {
                                                DAT.A.RealLowSpeed=Kraxy/100.0;
                                                OnMoveKosy_ValueChanged(8);
                                                // Command 57 pairs with HomeGeradeNeu(2). In these
                                                // single-byte variants it reuses Kraxy, the same
                                                // value the bit-1 step sends with command 56.
                                                myOutCOM.SendBef(57, 22, out ErrorCode, 1000);
                                                if (ErrorCode==0)
                                                {
                                                    myOutCOM.SendByte(Kraxy);
                                                    myOutCOM.WaitCode(6, out ErrorCode);
                                                    if (ErrorCode==0) myOutCOM.HandleStep(ref ErrorCode);
                                                }
                                            }
                                        }
                                    }
                                    if ((DAT.A.StopFlag==false) && ErrorCode==0)
                                    {
                                        if ((i & 1)==1)
                                        {
                                            HomeGeradeNeu(1, out ErrorCode);
                                            if (DAT.A.StopFlag==false) 
                                            {
                                                DAT.A.RealLowSpeed=Kraxy/100.0;
                                                OnMoveKosy_ValueChanged(8);
                                                // Command 56 pairs with HomeGeradeNeu(1). The flow
                                                // is the same as for bit 2: RealLowSpeed,
                                                // notification, command, byte, code 6, HandleStep.
                                                myOutCOM.SendBef(56, 22, out ErrorCode, 1000);
                                                if (ErrorCode==0)
                                                {
                                                    myOutCOM.SendByte(Kraxy);
                                                    myOutCOM.WaitCode(6, out ErrorCode);
                                                    if (ErrorCode==0) myOutCOM.HandleStep(ref ErrorCode);
                                                }
                                            }
                                        }
                                    }
                                    if ((DAT.A.StopFlag==false) && ErrorCode==0)
                                    {
                                        // The bit-8 step does not call HomeGeradeNeu. It first
                                        // checks with UAchseDa that the axis answers, then handles
                                        // the brake relay and DrehenAusU before sending its own
                                        // command.
                                        if ((i & 8)==8)
                                        {
                                            // UAchseDa can report a failure through ErrorCode
                                            // while still returning true, so the next line tests
                                            // ErrorCode again before doing anything.
                                            if (myOutCOM.UAchseDa(ref ErrorCode))
                                            {
                                                if (ErrorCode==0)
                                                {
                                                    // Masking with 239 clears bit 16 of RelaisWort. The
                                                    // relay command with 0, followed by Pause(495), is
                                                    // sent only when no other bit is set. Example:
                                                    // RelaisWort 16 gives 0, so the relay command goes
                                                    // out; RelaisWort 17 gives 1, so it is skipped.
                                                    RelaisAus= DAT.A.RelaisWort & 239;
                                                    if (RelaisAus==0) 
                                                    {
                                                        myOutCOM.SendBremsRelais(0, ref ErrorCode);
                                                        if (ErrorCode==0) myOutCOM.Pause(495);
                                                    }
                                                    // DrehenAusU runs before the home command for this
                                                    // axis, and only when the relay step, if any,
                                                    // succeeded.
                                                    if (ErrorCode==0) myOutCOM.DrehenAusU(out ErrorCode);
                                                    if (ErrorCode==0)
                                                    {
                                                        // Krau follows the same scaling as Kraz. Example:
                                                        // Kraxy 120 with BremsUFaktor 25 gives 30, which
                                                        // shows as RealLowSpeed 0.3.
                                                        DAT.A.RealLowSpeed=Krau/100.0;
                                                        OnMoveKosy_ValueChanged(8);
                                                        myOutCOM.SendBef(62, 22, out ErrorCode, 1000);
                                                        if (ErrorCode==0)
                                                        {
                                                            myOutCOM.SendByte(Krau);
                                                            myOutCOM.WaitCode(6, out ErrorCode);
                                                            if (ErrorCode==0) myOutCOM.HandleStep(ref ErrorCode);
                                                            // DrehenUBetrieb is cleared as soon as command 62
                                                            // was accepted. This happens even when WaitCode or
                                                            // HandleStep then fail.
                                                            DAT.A.DrehenUBetrieb=0;
                                                        }
                                                    }
                                                    // The second relay command uses the same RelaisAus
                                                    // snapshot as the first. It runs only when the relay
                                                    // command was sent before the step, and only if the
                                                    // step ended without a stop or an error.
                                                    if ((DAT.A.StopFlag==false) && ErrorCode==0)
                                                    {
                                                        if (RelaisAus==0) myOutCOM.SendBremsRelais(0, ref ErrorCode);
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                                else
                                {
                                    // With OptionsU equal to 1, bit 1 is homed before bit 2 and
                                    // the bit-8 step is not offered.
                                    if ((DAT.A.StopFlag==false) && ErrorCode==0)
                                    {
                                        if ((i & 1)==1)
                                        {
                                            HomeGeradeNeu(1, out ErrorCode);
                                            if (DAT.A.StopFlag==false) 
                                            {
                                                DAT.A.RealLowSpeed=Kraxy/100.0;
                                                OnMoveKosy_ValueChanged(8);
                                                myOutCOM.SendBef(56, 22, out ErrorCode, 1000);
                                                if (ErrorCode==0)
                                                {
                                                    myOutCOM.SendByte(Kraxy);
                                                    myOutCOM.WaitCode(6, out ErrorCode);
                                                    if (ErrorCode==0) myOutCOM.HandleStep(ref ErrorCode);
                                                }
                                            }
                                        }
                                    }
                                    if ((DAT.A.StopFlag==false) && ErrorCode==0)
                                    {
                                        if ((i & 2)==2)
                                        {
                                            HomeGeradeNeu(2, out ErrorCode);
                                            if (DAT.A.StopFlag==false) 
                                            {
                                                DAT.A.RealLowSpeed=Kraxy/100.0;
                                                OnMoveKosy_ValueChanged(8);
                                                myOutCOM.SendBef(57, 22, out ErrorCode, 1000);
                                                if (ErrorCode==0)
                                                {
                                                    myOutCOM.SendByte(Kraxy);
                                                    myOutCOM.WaitCode(6, out ErrorCode);
                                                    if (ErrorCode==0) myOutCOM.HandleStep(ref ErrorCode);
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                            else
                            {
                                // Reached when ControlProps bit 1 is clear or CheckUAchse is
                                // false. Only bits 1 and 2 are homed, in that order.
                                if ((DAT.A.StopFlag==false) && ErrorCode==0)
                                {
                                    if ((i & 1)==1)
                                    {
                                        HomeGeradeNeu(1, out ErrorCode);
                                        if (DAT.A.StopFlag==false) 
                                        {
                                            DAT.A.RealLowSpeed=Kraxy/100.0;
                                            OnMoveKosy_ValueChanged(8);
                                            myOutCOM.SendBef(56, 22, out ErrorCode, 1000);
                                            if (ErrorCode==0)
                                            {
                                                myOutCOM.SendByte(Kraxy);
                                                myOutCOM.WaitCode(6, out ErrorCode);
                                                if (ErrorCode==0) myOutCOM.HandleStep(ref ErrorCode);
                                            }
                                        }
                                    }
                                }
                                if ((DAT.A.StopFlag==false) && ErrorCode==0)
                                {
                                    if ((i & 2)==2)
                                    {
                                        HomeGeradeNeu(2, out ErrorCode);
                                        if (DAT.A.StopFlag==false) 
                                        {
                                            DAT.A.RealLowSpeed=Kraxy/100.0;
                                            OnMoveKosy_ValueChanged(8);
                                            myOutCOM.SendBef(57, 22, out ErrorCode, 1000);
                                            if (ErrorCode==0)
                                            {
                                                myOutCOM.SendByte(Kraxy);
                                                myOutCOM.WaitCode(6, out ErrorCode);
                                                if (ErrorCode==0) myOutCOM.HandleStep(ref ErrorCode);
                                            }
                                        }
                                    }
                                }
                            }
                        }
                        else
                        {
                            // With ControlProps bit 32 set, the base is KosyRampeStart scaled by
                            // BremsFaktor. Example: 200 * 50 / 100 = 100. In this branch no
                            // command, byte or RealLowSpeed update follows HomeGeradeNeu.
                            Kraxy=System.Math.Max(1, DAT.A.KosyRampeStart * DAT.A.BremsFaktor / 100);
                            Kraz=System.Math.Max(1, Kraxy*DAT.A.BremsZFaktor/100);
                            Krau=System.Math.Max(1, Kraxy*DAT.A.BremsUFaktor/100);
                            ErrorCode=0;
                            // The order is bits 4, 1 and 2. Each HomeGeradeNeu call after the
                            // first waits on the StopFlag and ErrorCode gate.
                            if ((i & 4)==4) 
                            {
                                HomeGeradeNeu(4, out ErrorCode);
                            }
                            if (DAT.A.StopFlag==false && ErrorCode==0) 
                            {
                                if ((i & 1)==1)
                                {
                                    HomeGeradeNeu(1, out ErrorCode);
                                }
                            }
                            if (DAT.A.StopFlag==false && ErrorCode==0) 
                            {
                                if ((i & 2)==2)
                                {
                                    HomeGeradeNeu(2, out ErrorCode);
                                }
                            }
                        }
                    }
                    else
                    {
                        // ControlProps bit 4 set: the base is the same KosyRampeStart scaling as
                        // above. Example: KosyRampeStart 200 with BremsFaktor 50 gives Kraxy 100.
                        // With BremsZFaktor 40 that gives Kraz 40.
                        Kraxy=System.Math.Max(1, DAT.A.KosyRampeStart * DAT.A.BremsFaktor / 100);
                        Kraz=System.Math.Max(1, Kraxy*DAT.A.BremsZFaktor/100);
                        Krau=System.Math.Max(1, Kraxy*DAT.A.BremsUFaktor/100);
                        ErrorCode=0;
                        if ((i & 4)==4) 
                        {
                            HomeGeradeNeu(4, out ErrorCode);
                            if (DAT.A.StopFlag==false) 
                            {
                                DAT.A.RealLowSpeed=Kraz/100.0;
                                OnMoveKosy_ValueChanged(8);
                                // Same bit-4 step as the first variant: command 58 followed by the
                                // single byte Kraz.
                                myOutCOM.SendBef(58, 22, out ErrorCode, 1000);
                                if (ErrorCode==0)
                                {
                                    myOutCOM.SendByte(Kraz);
                                    myOutCOM.WaitCode(6, out ErrorCode);
                                    if (ErrorCode==0) myOutCOM.HandleStep(ref ErrorCode);
                                }
                            }
                        }
                        // CheckUAchse false jumps to the else at the end of this variant. There,
                        // bit 1 is homed, and bit 2 only when IsDrehBank is false.
                        if (DAT.A.CheckUAchse)
                        {
                            // OptionsU other than 1: bit 2 (not on IsDrehBank), then bit 1, then
                            // the bit-8 step. OptionsU equal to 1: bit 1, then bit 2.
                            if ((DAT.A.OptionsU==1)==false)
                            {
                                // When IsDrehBank is true, the bit-2 step is left out of this
                                // ordering entirely.
                                if (DAT.A.IsDrehBank==false) 
                                {
                                    if (DAT.A.StopFlag==false && ErrorCode==0) 
                                    {
                                        if ((i & 2)==2)
                                        {
                                            HomeGeradeNeu(2, out ErrorCode);
                                            if (DAT.A.StopFlag==false) 
                                            {
                                                DAT.A.RealLowSpeed=Kraxy/100.0;
                                                OnMoveKosy_ValueChanged(8);
                                                myOutCOM.SendBef(57, 22, out ErrorCode, 1000);
                                                if (ErrorCode==0)
                                                {
                                                    myOutCOM.SendByte(Kraxy);
                                                    myOutCOM.WaitCode(6, out ErrorCode);
                                                    if (ErrorCode==0) myOutCOM.HandleStep(ref ErrorCode);
                                                }
                                            }
                                        }
                                    }
                                }
                                if (DAT.A.StopFlag==false && ErrorCode==0) 
                                {
                                    if ((i & 1)==1)
                                    {
                                        HomeGeradeNeu(1, out ErrorCode);
                                        if (DAT.A.StopFlag==false) 
                                        {
                                            DAT.A.RealLowSpeed=Kraxy/100.0;
                                            OnMoveKosy_ValueChanged(8);
                                            myOutCOM.SendBef(56, 22, out ErrorCode, 1000);
                                            if (ErrorCode==0)
                                            {
                                                myOutCOM.SendByte(Kraxy);
                                                myOutCOM.WaitCode(6, out ErrorCode);
                                                if (ErrorCode==0) myOutCOM.HandleStep(ref ErrorCode);
                                            }
                                        }
                                    }
                                }
                                // In this variant the bit-8 step also chooses its relay rule and
                                // can zero the axis instead of homing it.
                                if (DAT.A.StopFlag==false && ErrorCode==0) 
                                {
                                    if ((i & 8)==8)
                                    {
                                        if (myOutCOM.UAchseDa(ref ErrorCode))
                                        {
                                            if (ErrorCode==0)
                                            {
                                                // ControlProps bit 16 chooses which relay status
                                                // decides. When it is set, a nonzero Relais7Status
                                                // triggers the relay command. When it is clear,
                                                // RelaisWort masked with 239 must be 0, as in the
                                                // first variant. The two rules test opposite
                                                // conditions.
                                                if ((DAT.COMD.ControlProps & 16)==16) 
                                                {
                                                    RelaisAus=DAT.A.Relais7Status;
                                                    if (RelaisAus!=0)
                                                    {
                                                        myOutCOM.SendBremsRelais(0, ref ErrorCode);
                                                        if (ErrorCode==0) myOutCOM.Pause(495);
                                                    }
                                                }
                                                else
                                                {
                                                    RelaisAus=DAT.A.RelaisWort & 239;
                                                    if (RelaisAus==0) 
                                                    {
                                                        myOutCOM.SendBremsRelais(0, ref ErrorCode);
                                                        if (ErrorCode==0) myOutCOM.Pause(495);
                                                    }
                                                }
                                                // DrehenAusU runs only if the relay step, when
                                                // taken, reported success.
                                                if (ErrorCode==0) myOutCOM.DrehenAusU(out ErrorCode);
                                                if (ErrorCode==0)
                                                {
                                                    DAT.A.RealLowSpeed=Krau/100.0;
                                                    OnMoveKosy_ValueChanged(8);
                                                    // OptionsU is already known not to be 1 here, so
                                                    // this branch needs exactly 0 plus NoUEndSwitch.
                                                    // Then UAchseNullen replaces command 62, and
                                                    // DrehenUBetrieb is cleared whatever UAchseNullen
                                                    // reports.
                                                    if ((DAT.A.OptionsU ==0) && DAT.A.NoUEndSwitch)
                                                    {
                                                        myOutCOM.UAchseNullen(ref ErrorCode);
                                                        DAT.A.DrehenUBetrieb=0;
                                                    }
                                                    else
                                                    {
                                                        myOutCOM.SendBef(62, 22, out ErrorCode, 1000);
                                                        if (ErrorCode==0)
                                                        {
                                                            myOutCOM.SendByte(Krau);
                                                            myOutCOM.WaitCode(6, out ErrorCode);
                                                            if (ErrorCode==0) myOutCOM.HandleStep(ref ErrorCode);
                                                            DAT.A.DrehenUBetrieb=0;
                                                        }
                                                    }
                                                }
                                                // The closing relay command repeats whichever rule
                                                // chose the opening one, applied to the same
                                                // RelaisAus snapshot. It is sent only after a run
                                                // without a stop or an error.
                                                if ((DAT.A.StopFlag==false) && ErrorCode==0)
                                                {
                                                    if ((DAT.COMD.ControlProps & 16)==16) 
                                                    {
                                                        if (RelaisAus!=0) myOutCOM.SendBremsRelais(0, ref ErrorCode);
                                                    }
                                                    else
                                                    {
                                                        if (RelaisAus==0) myOutCOM.SendBremsRelais(0, ref ErrorCode);
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                            else
                            {
                                // With OptionsU equal to 1, bits 1 and 2 are homed in that order.
                                // Here bit 2 runs even when IsDrehBank is true.
                                if ((DAT.A.StopFlag==false) && ErrorCode==0)
                                {
                                    if ((i & 1)==1)
                                    {
                                        HomeGeradeNeu(1, out ErrorCode);
                                        if (DAT.A.StopFlag==false) 
                                        {
                                            DAT.A.RealLowSpeed=Kraxy/100.0;
                                            OnMoveKosy_ValueChanged(8);
                                            myOutCOM.SendBef(56, 22, out ErrorCode, 1000);
                                            if (ErrorCode==0)
                                            {
                                                myOutCOM.SendByte(Kraxy);
                                                myOutCOM.WaitCode(6, out ErrorCode);
                                                if (ErrorCode==0) myOutCOM.HandleStep(ref ErrorCode);
                                            }
                                        }
                                    }
                                }
                                if ((DAT.A.StopFlag==false) && ErrorCode==0)
                                {
                                    if ((i & 2)==2)
                                    {
                                        HomeGeradeNeu(2, out ErrorCode);
                                        if (DAT.A.StopFlag==false) 
                                        {
                                            DAT.A.RealLowSpeed=Kraxy/100.0;
                                            OnMoveKosy_ValueChanged(8);
                                            myOutCOM.SendBef(57, 22, out ErrorCode, 1000);
                                            if (ErrorCode==0)
                                            {
                                                myOutCOM.SendByte(Kraxy);
                                                myOutCOM.WaitCode(6, out ErrorCode);
                                                if (ErrorCode==0) myOutCOM.HandleStep(ref ErrorCode);
                                            }
                                        }
                                    }
                                }
                            }
                        }
                        else
                        {
                            // CheckUAchse false: bit 1 first, then bit 2 only when IsDrehBank is
                            // false.
                            if ((DAT.A.StopFlag==false) && ErrorCode==0)
                            {
                                if ((i & 1)==1)
                                {
                                    HomeGeradeNeu(1, out ErrorCode);
                                    if (DAT.A.StopFlag==false) 
                                    {
                                        DAT.A.RealLowSpeed=Kraxy/100.0;
                                        OnMoveKosy_ValueChanged(8);
                                        myOutCOM.SendBef(56, 22, out ErrorCode, 1000);
                                        if (ErrorCode==0)
                                        {
                                            myOutCOM.SendByte(Kraxy);
                                            myOutCOM.WaitCode(6, out ErrorCode);
                                            if (ErrorCode==0) myOutCOM.HandleStep(ref ErrorCode);
                                        }
                                    }
                                }
                            }
                            if (DAT.A.IsDrehBank==false)
                            {
                                if (DAT.A.StopFlag==false && ErrorCode==0) 
                                {
                                    if ((i & 2)==2)
                                    {
                                        HomeGeradeNeu(2, out ErrorCode);
                                        if (DAT.A.StopFlag==false) 
                                        {
                                            DAT.A.RealLowSpeed=Kraxy/100.0;
                                            OnMoveKosy_ValueChanged(8);
                                            myOutCOM.SendBef(57, 22, out ErrorCode, 1000);
                                            if (ErrorCode==0)
                                            {
                                                myOutCOM.SendByte(Kraxy);
                                                myOutCOM.WaitCode(6, out ErrorCode);
                                                if (ErrorCode==0) myOutCOM.HandleStep(ref ErrorCode);
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                else
                {
                    // ControlProps bit 8192 set: one base from KosyRampeStart and BremsFaktor,
                    // then a separate percentage per axis. Example: KosyRampeStart 200 and
                    // BremsFaktor 50 give Kra 100. BremsXFaktor 80 then gives Kraxy 80, and
                    // BremsYFaktor 120 gives Kray 120.
                    Kra=System.Math.Max(1, DAT.A.KosyRampeStart * DAT.A.BremsFaktor / 100);
                    Kraxy=System.Math.Max(1, Kra*DAT.A.BremsXFaktor/100);
                    Kray=System.Math.Max(1, Kra*DAT.A.BremsYFaktor/100);
                    Kraz=System.Math.Max(1, Kra*DAT.A.BremsZFaktor/100);
                    Krau=System.Math.Max(1, Kra*DAT.A.BremsUFaktor/100);
                    // With ControlProps bit 16384 clear, the value for the C steps is the Z value
                    // halved. Example: Kra 100 with BremsZFaktor 50 gives 50, halved to 25, shown
                    // as RealLowSpeed 0.25. With the bit set, the fixed 20 (0.2) is used instead.
                    if ((DAT.COMD.ControlProps & 16384)==0)
                    {
                        Krac=System.Math.Max(1, Kra*DAT.A.BremsZFaktor/100);
                        Krac=Krac/2;
                    }
                    else
                    {
                        Krac=20;
                    }
                    // Kraa and Kraba feed the steps for request bits 128 and 64, which only run
                    // when ControlProps bit 16384 is set.
                    Kraa=System.Math.Max(1, Kra*DAT.A.BremsAFaktor/100);
                    Kraba=System.Math.Max(1, Kra*DAT.A.BremsBFaktor/100);
                    // The combined step for bits 1 and 2 uses the larger of the two values.
                    // Example: Kraxy 80 and Kray 120 give 120, which shows as RealLowSpeed 1.2.
                    Kra_Both=System.Math.Max(Kraxy, Kray);
                    ErrorCode=0;
                    if ((i & 4)==4) 
                    {
                        HomeGeradeNeu(4, out ErrorCode);
                        if (DAT.A.StopFlag==false) 
                        {
                            DAT.A.RealLowSpeed=Kraz/100.0;
                            // In this variant the value does not go out as a byte.
                            // CalcStartStopMasterTimerwert turns Kraz into BorAus, and SendLongInt
                            // sends BorAus once command 58 is accepted.
                            CalcStartStopMasterTimerwert(Kraz, out BorAus);
                            OnMoveKosy_ValueChanged(8);
                            myOutCOM.SendBef(58, 22, out ErrorCode, 1000);
                            if (ErrorCode==0)
                            {
                                myOutCOM.SendLongInt(BorAus, ref ErrorCode);
                                if (ErrorCode==0) myOutCOM.WaitCode(6, out ErrorCode);
                                if (ErrorCode==0) myOutCOM.HandleStep(ref ErrorCode);
                                // The Z step counter reset and SetzeRichtungSpielAusgleich(4) run
                                // once command 58 was accepted, even when the send, the wait or
                                // HandleStep failed.
                                DAT.A.OldRealspoolSchritteZ=0;
                                SetzeRichtungSpielAusgleich(4);
                            }
                        }
                    }
                    if ((DAT.A.StopFlag==false) && ErrorCode==0)
                    {
                        // ControlProps bit 16384 clear: the C step is selected by request bit 32
                        // alone. The ControlProps-16384-set path below also looks at bit 256 and
                        // IndexBAE.
                        if ((DAT.COMD.ControlProps & 16384)==0)
                        {
                            if ((i & 32)==32)
                            {
                                // CAchseDa answers whether the axis is present and can also set
                                // ErrorCode, so both are checked before going on.
                                if (myOutCOM.CAchseDa(ref ErrorCode))
                                {
                                    if (ErrorCode==0)
                                    {
                                        // A zero CheckCAchse skips the C step silently and leaves
                                        // ErrorCode unchanged.
                                        if (DAT.A.CheckCAchse!=0)
                                        {
                                            // When MainSpindleLastState is set, HandleCAxis(false,
                                            // 0, 0) runs first. CodeCTyp always runs next, and
                                            // only its ErrorCode decides whether the
                                            // CodeCAchse_ServoCAchse branch is entered.
                                            if (DAT.A.MainSpindleLastState) myOutCOM.HandleCAxis(false, 0, 0, ref ErrorCode);
                                            myOutCOM.CodeCTyp(out ErrorCode);
                                            if (ErrorCode==0)
                                            {
                                                // CodeCAchse_ServoCAchse 1 takes the command-66 path
                                                // and 0 takes the command-70 path. Any other value
                                                // skips the C step without an error.
                                                if (DAT.A.CodeCAchse_ServoCAchse==1)
                                                {
                                                    // Command 66 is only used with CAxisActivated
                                                    // nonzero and EncoderCAxis exactly 1. Otherwise the
                                                    // axis is zeroed with CAchseNullen.
                                                    if ((DAT.A.CAxisActivated!=0) && (DAT.A.EncoderCAxis==1))
                                                    {
                                                        if ((DAT.A.StopFlag==false) && ErrorCode==0)
                                                        {
                                                            DAT.A.RealLowSpeed=Krac/100.0;
                                                            OnMoveKosy_ValueChanged(8);
                                                            myOutCOM.SendBef(66, 22, out ErrorCode, 1000);
                                                            if (ErrorCode==0)
                                                            {
                                                                // For C, the value is converted by the CUAchse
                                                                // variant and only after command 66 is accepted.
                                                                // FraesBohrBetriebFlag is cleared before HandleStep.
                                                                CalcStartStopMasterTimerwertCUAchse(Krac, out BorAus);
                                                                myOutCOM.SendLongInt(BorAus, ref ErrorCode);
                                                                myOutCOM.WaitCode(6, out ErrorCode);
                                                                DAT.A.FraesBohrBetriebFlag=0;
                                                                if (ErrorCode==0) myOutCOM.HandleStep(ref ErrorCode);
                                                                // The C step passes 16 to
                                                                // SetzeRichtungSpielAusgleich, although it was
                                                                // selected by request bit 32.
                                                                SetzeRichtungSpielAusgleich(16);
                                                            }
                                                        }
                                                    }
                                                    else
                                                    {
                                                        // The fallback zeroes the axis instead of homing it.
                                                        // FraesBohrBetriebFlag is cleared here too, so both
                                                        // outcomes leave it at 0.
                                                        myOutCOM.CAchseNullen(ref ErrorCode);
                                                        DAT.A.FraesBohrBetriebFlag=0;
                                                    }
                                                }
                                                else if (DAT.A.CodeCAchse_ServoCAchse==0)
                                                {
                                                    // The servo path needs ServoCAxisActivated nonzero
                                                    // and EncoderCAxis nonzero. Either one at 0 leads to
                                                    // CAchseNullen below.
                                                    if ((DAT.A.ServoCAxisActivated!=0) && (DAT.A.EncoderCAxis!=0))
                                                    {
                                                        // A servo marked off is switched on first.
                                                        // ServoIstAus is set to 0 and WarteNachServoAn runs
                                                        // whatever SendServoAnAus reported, and the
                                                        // ErrorCode test after it decides whether command 70
                                                        // follows.
                                                        if (DAT.A.ServoIstAus!=0)
                                                        {
                                                            myOutCOM.SendServoAnAus(1, ref ErrorCode);
                                                            DAT.A.ServoIstAus=0;
                                                            myOutCOM.WarteNachServoAn();
                                                        }
                                                        if (ErrorCode==0)
                                                        {
                                                            DAT.A.RealLowSpeed=Krac/100.0;
                                                            OnMoveKosy_ValueChanged(8);
                                                            // Command 70 is the servo counterpart of 66. The
                                                            // value, conversion and trailing updates are the
                                                            // same.
                                                            myOutCOM.SendBef(70, 22, out ErrorCode, 1000);
                                                            if (ErrorCode==0)
                                                            {
                                                                CalcStartStopMasterTimerwertCUAchse(Krac, out BorAus);
                                                                myOutCOM.SendLongInt(BorAus, ref ErrorCode);
                                                                myOutCOM.WaitCode(6, out ErrorCode);
                                                                DAT.A.FraesBohrBetriebFlag=0;
                                                                if (ErrorCode==0) myOutCOM.HandleStep(ref ErrorCode);
                                                                SetzeRichtungSpielAusgleich(16);
                                                            }
                                                        }
                                                    }
                                                    else
                                                    {
                                                        myOutCOM.CAchseNullen(ref ErrorCode);
                                                        DAT.A.FraesBohrBetriebFlag=0;
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                    if ((DAT.A.StopFlag==false) && ErrorCode==0)
                    {
                        // ControlProps bit 16384 set: the C-related paths are decided by request
                        // bits 256 and 32 together.
                        if ((DAT.COMD.ControlProps & 16384)==16384)
                        {
                            // Both bits must be present (288 = 256 + 32). Example: the default 239
                            // has 32 but not 256, so it falls to the else. AchsFlag 288 lands
                            // here.
                            if ((i & 288)==288)
                            {
                                if (myOutCOM.CAchseDa(ref ErrorCode))
                                {
                                    if (ErrorCode==0)
                                    {
                                        if (DAT.A.CheckCAchse!=0)
                                        {
                                            if (DAT.A.MainSpindleLastState) myOutCOM.HandleCAxis(false, 0, 0, ref ErrorCode);
                                            myOutCOM.CodeCTyp(out ErrorCode);
                                            if (ErrorCode==0)
                                            {
                                                // Either an activated C axis or a servo C axis with
                                                // the exact value -1 qualifies, and both need
                                                // EncoderCAxis equal to 1. Anything else zeroes the
                                                // axis.
                                                if (((DAT.A.CAxisActivated!=0) && (DAT.A.EncoderCAxis==1)) || ((DAT.A.ServoCAxisActivated==-1) && (DAT.A.EncoderCAxis==1)))
                                                {
                                                    // The servo is switched on only for
                                                    // CodeCAchse_ServoCAchse 0. Any other value goes
                                                    // straight to command 83.
                                                    if (DAT.A.CodeCAchse_ServoCAchse==0)
                                                    {
                                                        if (DAT.A.ServoIstAus!=0)
                                                        {
                                                            myOutCOM.SendServoAnAus(1, ref ErrorCode);
                                                            DAT.A.ServoIstAus=0;
                                                            myOutCOM.WarteNachServoAn();
                                                        }
                                                    }
                                                    if ((DAT.A.StopFlag==false) && ErrorCode==0)
                                                    {
                                                        DAT.A.RealLowSpeed=Krac/100.0;
                                                        OnMoveKosy_ValueChanged(8);
                                                        // Command 83 serves both kinds of C axis in this
                                                        // path, unlike the 66 and 70 split used elsewhere.
                                                        myOutCOM.SendBef(83, 22, out ErrorCode, 1000);
                                                        if (ErrorCode==0)
                                                        {
                                                            CalcStartStopMasterTimerwertCUAchse(Krac, out BorAus);
                                                            myOutCOM.SendLongInt(BorAus, ref ErrorCode);
                                                            myOutCOM.WaitCode(6, out ErrorCode);
                                                            DAT.A.FraesBohrBetriebFlag=0;
                                                            if (ErrorCode==0) myOutCOM.HandleStep(ref ErrorCode);
                                                            SetzeRichtungSpielAusgleich(16);
                                                        }
                                                    }
                                                }
                                                else
                                                {
                                                    myOutCOM.CAchseNullen(ref ErrorCode);
                                                    DAT.A.FraesBohrBetriebFlag=0;
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                            else
                            {
                                // Bit 32 without bit 256 repeats the 66 and 70 logic, except when
                                // IndexBAE is 7, 8 or 12. Example: with bit 32 set, bit 256 clear
                                // and IndexBAE 8, the else runs, but its bit-256 test is false, so
                                // nothing happens.
                                if (((i & 32)==32) && DAT.A.IndexBAE!=7 && DAT.A.IndexBAE!=8 && DAT.A.IndexBAE!=12)
                                {
                                    if (myOutCOM.CAchseDa(ref ErrorCode))
                                    {
                                        if (ErrorCode==0)
                                        {
                                            if (DAT.A.CheckCAchse!=0)
                                            {
                                                if (DAT.A.MainSpindleLastState) myOutCOM.HandleCAxis(false, 0, 0, ref ErrorCode);
                                                myOutCOM.CodeCTyp(out ErrorCode);
                                                if (ErrorCode==0)
                                                {
                                                    if (DAT.A.CodeCAchse_ServoCAchse==1)
                                                    {
                                                        if ((DAT.A.CAxisActivated!=0) && (DAT.A.EncoderCAxis==1))
                                                        {
                                                            if ((DAT.A.StopFlag==false) && ErrorCode==0)
                                                            {
                                                                DAT.A.RealLowSpeed=Krac/100.0;
                                                                OnMoveKosy_ValueChanged(8);
                                                                myOutCOM.SendBef(66, 22, out ErrorCode, 1000);
                                                                if (ErrorCode==0)
                                                                {
                                                                    CalcStartStopMasterTimerwertCUAchse(Krac, out BorAus);
                                                                    myOutCOM.SendLongInt(BorAus, ref ErrorCode);
                                                                    myOutCOM.WaitCode(6, out ErrorCode);
                                                                    DAT.A.FraesBohrBetriebFlag=0;
                                                                    if (ErrorCode==0) myOutCOM.HandleStep(ref ErrorCode);
                                                                    SetzeRichtungSpielAusgleich(16);
                                                                }
                                                            }
                                                        }
                                                        else
                                                        {
                                                            myOutCOM.CAchseNullen(ref ErrorCode);
                                                            DAT.A.FraesBohrBetriebFlag=0;
                                                        }
                                                    }
                                                    else if (DAT.A.CodeCAchse_ServoCAchse==0)
                                                    {
                                                        // Here the servo path needs EncoderCAxis exactly 1,
                                                        // while the ControlProps-16384-clear path accepts
                                                        // any nonzero value.
                                                        if ((DAT.A.ServoCAxisActivated!=0) && (DAT.A.EncoderCAxis==1))
                                                        {
                                                            if (DAT.A.ServoIstAus!=0)
                                                            {
                                                                myOutCOM.SendServoAnAus(1, ref ErrorCode);
                                                                DAT.A.ServoIstAus=0;
                                                                myOutCOM.WarteNachServoAn();
                                                            }
                                                            if (ErrorCode==0)
                                                            {
                                                                DAT.A.RealLowSpeed=Krac/100.0;
                                                                OnMoveKosy_ValueChanged(8);
                                                                myOutCOM.SendBef(70, 22, out ErrorCode, 1000);
                                                                if (ErrorCode==0)
                                                                {
                                                                    CalcStartStopMasterTimerwertCUAchse(Krac, out BorAus);
                                                                    myOutCOM.SendLongInt(BorAus, ref ErrorCode);
                                                                    myOutCOM.WaitCode(6, out ErrorCode);
                                                                    DAT.A.FraesBohrBetriebFlag=0;
                                                                    if (ErrorCode==0) myOutCOM.HandleStep(ref ErrorCode);
                                                                    SetzeRichtungSpielAusgleich(16);
                                                                }
                                                            }
                                                        }
                                                        else
                                                        {
                                                            myOutCOM.CAchseNullen(ref ErrorCode);
                                                            DAT.A.FraesBohrBetriebFlag=0;
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                                else
                                {
                                    // RunWHome is reached only when bit 256 is requested without
                                    // bit 32. Its ErrorCode then gates the steps that follow.
                                    if ((i & 256)==256) RunWHome(out ErrorCode);
                                }
                            }
                        }
                    }
                    // CheckUAchse true: OptionsU decides between separate steps for bits 2, 1 and
                    // 8, or a combined step for bits 1 and 2. CheckUAchse false goes to the last
                    // else, which offers the combined step only when IsDrehBank is false.
                    if (DAT.A.CheckUAchse)
                    {
                        if ((DAT.A.OptionsU==1)==false)
                        {
                            if (DAT.A.IsDrehBank==false)
                            {
                                if ((DAT.A.StopFlag==false) && ErrorCode==0)
                                {
                                    if ((i & 2)==2)
                                    {
                                        HomeGeradeNeu(2, out ErrorCode);
                                        if (DAT.A.StopFlag==false) 
                                        {
                                            // Command 57 sends Kray here. Unlike the other steps,
                                            // this one neither sets RealLowSpeed nor calls
                                            // OnMoveKosy_ValueChanged, so RealLowSpeed keeps its
                                            // earlier value.
                                            myOutCOM.SendBef(57, 22, out ErrorCode, 1000);
                                            if (ErrorCode==0)
                                            {
                                                CalcStartStopMasterTimerwert(Kray, out BorAus);
                                                myOutCOM.SendLongInt(BorAus, ref ErrorCode);
                                                myOutCOM.WaitCode(6, out ErrorCode);
                                                if (ErrorCode==0) myOutCOM.HandleStep(ref ErrorCode);
                                                // The Y step counter reset and
                                                // SetzeRichtungSpielAusgleich(2) follow an accepted
                                                // command 57 regardless of how the wait and
                                                // HandleStep ended.
                                                DAT.A.OldRealspoolSchritteY=0;
                                                SetzeRichtungSpielAusgleich(2);
                                            }
                                        }
                                    }
                                }
                            }
                            if ((DAT.A.StopFlag==false) && ErrorCode==0)
                            {
                                if ((i & 1)==1)
                                {
                                    HomeGeradeNeu(1, out ErrorCode);
                                    if (DAT.A.StopFlag==false) 
                                    {
                                        DAT.A.RealLowSpeed=Kraxy/100.0;
                                        OnMoveKosy_ValueChanged(8);
                                        myOutCOM.SendBef(56, 22, out ErrorCode, 1000);
                                        if (ErrorCode==0)
                                        {
                                            // Kraxy is converted after command 56 is accepted and
                                            // sent as a long value. The X step counter and
                                            // SetzeRichtungSpielAusgleich(1) are then updated.
                                            CalcStartStopMasterTimerwert(Kraxy, out BorAus);
                                            myOutCOM.SendLongInt(BorAus, ref ErrorCode);
                                            myOutCOM.WaitCode(6, out ErrorCode);
                                            if (ErrorCode==0) myOutCOM.HandleStep(ref ErrorCode);
                                            DAT.A.OldRealspoolSchritteX=0;
                                            SetzeRichtungSpielAusgleich(1);
                                        }
                                    }
                                }
                            }
                            if ((DAT.A.StopFlag==false) && ErrorCode==0)
                            {
                                if ((i & 8)==8)
                                {
                                    if (myOutCOM.UAchseDa(ref ErrorCode))
                                    {
                                        if (ErrorCode==0)
                                        {
                                            // In this variant only Relais7Status decides. A
                                            // nonzero value sends the relay command with 0 and
                                            // pauses before DrehenAusU.
                                            RelaisAus= DAT.A.Relais7Status;
                                            if (RelaisAus!=0)
                                            {
                                                myOutCOM.SendBremsRelais(0, ref ErrorCode);
                                                if (ErrorCode==0) myOutCOM.Pause(495);
                                            }
                                            if (ErrorCode==0) myOutCOM.DrehenAusU(out ErrorCode);
                                            if (ErrorCode==0)
                                            {
                                                DAT.A.RealLowSpeed=Krau/100.0;
                                                OnMoveKosy_ValueChanged(8);
                                                // OptionsU 0 together with NoUEndSwitch zeroes the
                                                // axis with UAchseNullen. In that case no command,
                                                // conversion or SetzeRichtungSpielAusgleich(8)
                                                // follows.
                                                if ((DAT.A.OptionsU == 0) && DAT.A.NoUEndSwitch) 
                                                {
                                                    myOutCOM.UAchseNullen(ref ErrorCode);
                                                    DAT.A.DrehenUBetrieb=0;
                                                }
                                                else
                                                {
                                                    // With UAxisAntriebsmotor 0, a servo marked off is
                                                    // switched on first. ServoAusUAchse is cleared only
                                                    // when UServoAnAus reported 0, but WarteNachServoAn
                                                    // runs in both cases.
                                                    if (DAT.A.UAxisAntriebsmotor == 0)
                                                    {
                                                        if (!(DAT.A.ServoAusUAchse == 0))
                                                        {
                                                            myOutCOM.UServoAnAus(1, ref ErrorCode);
                                                            if (ErrorCode == 0) DAT.A.ServoAusUAchse = 0;
                                                            myOutCOM.WarteNachServoAn();
                                                        }
                                                    }
                                                    // The command depends on the drive.
                                                    // UAxisAntriebsmotor 0 sends 110 when
                                                    // CheckNulldServoUEncoder is set, otherwise 82. Any
                                                    // other drive value sends 62.
                                                    if (DAT.A.UAxisAntriebsmotor == 0)
                                                    {
                                                        if ((DAT.A.CheckNulldServoUEncoder))
                                                        {
                                                            myOutCOM.SendBef(110, 22, out ErrorCode, 1000);
                                                        }
                                                        else
                                                        {
                                                            myOutCOM.SendBef(82, 22, out ErrorCode, 1000);
                                                        }
                                                    }
                                                    else
                                                    {
                                                        myOutCOM.SendBef(62, 22, out ErrorCode, 1000);
                                                    }
                                                    if (ErrorCode==0)
                                                    {
                                                        // Krau goes through the CUAchse conversion, the same
                                                        // one used for the C steps. Example: Kra 100 with
                                                        // BremsUFaktor 30 gives Krau 30, i.e. RealLowSpeed
                                                        // 0.3, before conversion.
                                                        CalcStartStopMasterTimerwertCUAchse(Krau, out BorAus);
                                                        myOutCOM.SendLongInt(BorAus, ref ErrorCode);
                                                        myOutCOM.WaitCode(6, out ErrorCode);
                                                        if (ErrorCode==0) myOutCOM.HandleStep(ref ErrorCode);
                                                        SetzeRichtungSpielAusgleich(8);
                                                        DAT.A.DrehenUBetrieb=0;
                                                    }
                                                }
                                            }
                                            if ((DAT.A.StopFlag==false) && ErrorCode==0)
                                            {
                                                // The closing relay command here depends on
                                                // RBremsStat, not on the Relais7Status snapshot
                                                // taken before the step. It only runs after a step
                                                // without a stop or an error.
                                                if (DAT.A.RBremsStat!=0) myOutCOM.SendBremsRelais(0, ref ErrorCode);
                                            }
                                        }
                                    }
                                }
                            }
                        }
                        else
                        {
                            // With OptionsU equal to 1, the bit-8 step is not offered and bits 1
                            // and 2 form an if/else-if chain. Exactly one of the three steps runs.
                            if ((DAT.A.StopFlag==false) && ErrorCode==0)
                            {
                                // Both bits requested (mask 3) gives one combined move through
                                // HomeGeradeNeuXY and command 64 instead of two separate moves.
                                // Example: the default 239 contains 3. A request of 2 alone takes
                                // the last branch and uses Kray.
                                if ((i & 3)==3)
                                {
                                    HomeGeradeNeuXY(1, 2, out ErrorCode);
                                    if (DAT.A.StopFlag==false) 
                                    {
                                        DAT.A.RealLowSpeed=Kra_Both/100.0;
                                        OnMoveKosy_ValueChanged(8);
                                        myOutCOM.SendBef(64, 22, out ErrorCode, 1000);
                                        if (ErrorCode==0)
                                        {
                                            // The combined step converts Kra_Both, the larger of
                                            // Kraxy and Kray. Example: 80 and 120 give 120.
                                            CalcStartStopMasterTimerwert(Kra_Both, out BorAus);
                                            myOutCOM.SendLongInt(BorAus, ref ErrorCode);
                                            myOutCOM.WaitCode(6, out ErrorCode);
                                            if (ErrorCode==0) myOutCOM.HandleStep(ref ErrorCode);
                                            DAT.A.OldRealspoolSchritteX=0;
                                            DAT.A.OldRealspoolSchritteY=0;
                                            // Both step counters are cleared, and
                                            // SetzeRichtungSpielAusgleich gets 3, the union of the
                                            // single-axis arguments 1 and 2.
                                            SetzeRichtungSpielAusgleich(3);
                                        }
                                    }
                                }
                                else if ((i & 1)==1)
                                {
                                    HomeGeradeNeu(1, out ErrorCode);
                                    if (DAT.A.StopFlag==false) 
                                    {
                                        DAT.A.RealLowSpeed=Kraxy/100.0;
                                        OnMoveKosy_ValueChanged(8);
                                        myOutCOM.SendBef(56, 22, out ErrorCode, 1000);
                                        if (ErrorCode==0)
                                        {
                                            // Bit 1 alone: command 56 with converted Kraxy, then
                                            // the X counter and SetzeRichtungSpielAusgleich(1).
                                            CalcStartStopMasterTimerwert(Kraxy, out BorAus);
                                            myOutCOM.SendLongInt(BorAus, ref ErrorCode);
                                            myOutCOM.WaitCode(6, out ErrorCode);
                                            if (ErrorCode==0) myOutCOM.HandleStep(ref ErrorCode);
                                            DAT.A.OldRealspoolSchritteX=0;
                                            SetzeRichtungSpielAusgleich(1);
                                        }
                                    }
                                }
                                else if ((i & 2)==2)
                                {
                                    HomeGeradeNeu(2, out ErrorCode);
                                    if (DAT.A.StopFlag==false) 
                                    {
                                        DAT.A.RealLowSpeed=Kray/100.0;
                                        OnMoveKosy_ValueChanged(8);
                                        myOutCOM.SendBef(57, 22, out ErrorCode, 1000);
                                        if (ErrorCode==0)
                                        {
                                            // Bit 2 alone: command 57 with converted Kray. Unlike
                                            // the OptionsU path above, this step does publish
                                            // RealLowSpeed first.
                                            CalcStartStopMasterTimerwert(Kray, out BorAus);
                                            myOutCOM.SendLongInt(BorAus, ref ErrorCode);
                                            myOutCOM.WaitCode(6, out ErrorCode);
                                            if (ErrorCode==0) myOutCOM.HandleStep(ref ErrorCode);
                                            DAT.A.OldRealspoolSchritteY=0;
                                            SetzeRichtungSpielAusgleich(2);
                                        }
                                    }
                                }
                            }
                        }
                    }
                    else
                    {
                        // CheckUAchse false: the same three-way choice as above when IsDrehBank is
                        // false. When it is true, only bit 1 is homed.
                        if (DAT.A.IsDrehBank==false)
                        {
                            if ((DAT.A.StopFlag==false) && ErrorCode==0)
                            {
                                if ((i & 3)==3)
                                {
                                    HomeGeradeNeuXY(1, 2, out ErrorCode);
                                    if (DAT.A.StopFlag==false) 
                                    {
                                        DAT.A.RealLowSpeed=Kra_Both/100.0;
                                        OnMoveKosy_ValueChanged(8);
                                        myOutCOM.SendBef(64, 22, out ErrorCode, 1000);
                                        if (ErrorCode==0)
                                        {
                                            CalcStartStopMasterTimerwert(Kra_Both, out BorAus);
                                            myOutCOM.SendLongInt(BorAus, ref ErrorCode);
                                            myOutCOM.WaitCode(6, out ErrorCode);
                                            if (ErrorCode==0) myOutCOM.HandleStep(ref ErrorCode);
                                            DAT.A.OldRealspoolSchritteX=0;
                                            DAT.A.OldRealspoolSchritteY=0;
                                            SetzeRichtungSpielAusgleich(3);
                                        }
                                    }
                                }
                                else if ((i & 1)==1)
                                {
                                    HomeGeradeNeu(1, out ErrorCode);
                                    if (DAT.A.StopFlag==false) 
                                    {
                                        DAT.A.RealLowSpeed=Kraxy/100.0;
                                        OnMoveKosy_ValueChanged(8);
                                        myOutCOM.SendBef(56, 22, out ErrorCode, 1000);
                                        if (ErrorCode==0)
                                        {
                                            CalcStartStopMasterTimerwert(Kraxy, out BorAus);
                                            myOutCOM.SendLongInt(BorAus, ref ErrorCode);
                                            myOutCOM.WaitCode(6, out ErrorCode);
                                            if (ErrorCode==0) myOutCOM.HandleStep(ref ErrorCode);
                                            DAT.A.OldRealspoolSchritteX=0;
                                            SetzeRichtungSpielAusgleich(1);
                                        }
                                    }
                                }
                                else if ((i & 2)==2)
                                {
                                    HomeGeradeNeu(2, out ErrorCode);
                                    if (DAT.A.StopFlag==false) 
                                    {
                                        DAT.A.RealLowSpeed=Kray/100.0;
                                        OnMoveKosy_ValueChanged(8);
                                        myOutCOM.SendBef(57, 22, out ErrorCode, 1000);
                                        if (ErrorCode==0)
                                        {
                                            CalcStartStopMasterTimerwert(Kray, out BorAus);
                                            myOutCOM.SendLongInt(BorAus, ref ErrorCode);
                                            myOutCOM.WaitCode(6, out ErrorCode);
                                            if (ErrorCode==0) myOutCOM.HandleStep(ref ErrorCode);
                                            DAT.A.OldRealspoolSchritteY=0;
                                            SetzeRichtungSpielAusgleich(2);
                                        }
                                    }
                                }
                            }
                        }
                        else
                        {
                            // With IsDrehBank true, a request for bit 2 is ignored in this path,
                            // and only the bit-1 step with command 56 can run.
                            if ((DAT.A.StopFlag==false) && ErrorCode==0)
                            {
                                if ((i & 1)==1)
                                {
                                    HomeGeradeNeu(1, out ErrorCode);
                                    if (DAT.A.StopFlag==false) 
                                    {
                                        DAT.A.RealLowSpeed=Kraxy/100.0;
                                        OnMoveKosy_ValueChanged(8);
                                        myOutCOM.SendBef(56, 22, out ErrorCode, 1000);
                                        if (ErrorCode==0)
                                        {
                                            CalcStartStopMasterTimerwert(Kraxy, out BorAus);
                                            myOutCOM.SendLongInt(BorAus, ref ErrorCode);
                                            myOutCOM.WaitCode(6, out ErrorCode);
                                            if (ErrorCode==0) myOutCOM.HandleStep(ref ErrorCode);
                                            DAT.A.OldRealspoolSchritteX=0;
                                            SetzeRichtungSpielAusgleich(1);
                                        }
                                    }
                                }
                            }
                        }
                    }
                    // The steps for request bits 128 and 64 exist only with ControlProps bit 16384
                    // set. They need IsDrehBank false, or DevFlagDrehbankAutomat set to allow them
                    // on IsDrehBank.
                    if ((DAT.COMD.ControlProps & 16384)==16384) 
                    {
                        if (((DAT.A.IsDrehBank==true)==false || DAT.A.DevFlagDrehbankAutomat))
                        {
                            // PulsAaktiv blocks only the bit-128 step. The bit-64 step checks
                            // PulsBaktiv on its own, so it can still run.
                            if (DAT.A.CustSet.PulsAaktiv==false)
                            {
                                // Both AAxisMode branches send the same command 88 with the same
                                // value. Only the order of the request-bit and gate tests differs,
                                // so the outcome is the same.
                                if (DAT.A.AAxisMode==0) 
                                {
                                    if ((DAT.A.StopFlag==false) && ErrorCode==0)
                                    {
                                        if ((i & 128)==128)
                                        {
                                            // These steps call no HomeGeradeNeu first. The command
                                            // is sent right after RealLowSpeed is published.
                                            if (DAT.A.StopFlag==false) 
                                            {
                                                // Kraa scales the base by BremsAFaktor. Example: Kra
                                                // 100 with BremsAFaktor 60 gives 60, i.e.
                                                // RealLowSpeed 0.6.
                                                DAT.A.RealLowSpeed=Kraa/100.0;
                                                OnMoveKosy_ValueChanged(8);
                                                myOutCOM.SendBef(88, 22, out ErrorCode, 1000);
                                                if (ErrorCode==0)
                                                {
                                                    CalcStartStopMasterTimerwert(Kraa, out BorAus);
                                                    myOutCOM.SendLongInt(BorAus, ref ErrorCode);
                                                    myOutCOM.WaitCode(6, out ErrorCode);
                                                    if (ErrorCode==0) myOutCOM.HandleStep(ref ErrorCode);
                                                    DAT.A.OldRealspoolSchritteA=0;
                                                    // The A step passes 64 to
                                                    // SetzeRichtungSpielAusgleich, although it was
                                                    // selected by request bit 128.
                                                    SetzeRichtungSpielAusgleich(64);
                                                }
                                            }
                                        }
                                    }
                                }
                                else
                                {
                                    if ((i & 128)==128)
                                    {
                                        if ((DAT.A.StopFlag==false) && ErrorCode==0)
                                        {
                                            if ((i & 128)==128)
                                            {
                                                if (DAT.A.StopFlag==false) 
                                                {
                                                    DAT.A.RealLowSpeed=Kraa/100.0;
                                                    OnMoveKosy_ValueChanged(8);
                                                    myOutCOM.SendBef(88, 22, out ErrorCode, 1000);
                                                    if (ErrorCode==0)
                                                    {
                                                        CalcStartStopMasterTimerwert(Kraa, out BorAus);
                                                        myOutCOM.SendLongInt(BorAus, ref ErrorCode);
                                                        myOutCOM.WaitCode(6, out ErrorCode);
                                                        if (ErrorCode==0) myOutCOM.HandleStep(ref ErrorCode);
                                                        DAT.A.OldRealspoolSchritteA=0;
                                                        SetzeRichtungSpielAusgleich(64);
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                            // The gate is checked again, so a failure in the bit-128 step also
                            // stops the bit-64 step.
                            if ((DAT.A.StopFlag==false) && ErrorCode==0)
                            {
                                if (DAT.A.CustSet.PulsBaktiv==false) 
                                {
                                    // As with the bit-128 step, both BAxisMode branches send
                                    // command 89 with the same value, and only the test order
                                    // differs.
                                    if (DAT.A.BAxisMode==0) 
                                    {
                                        if ((DAT.A.StopFlag==false) && ErrorCode==0)
                                        {
                                            if ((i & 64)==64)
                                            {
                                                if (DAT.A.StopFlag==false) 
                                                {
                                                    // Kraba scales the base by BremsBFaktor. Example:
                                                    // Kra 100 with BremsBFaktor 40 gives 40, i.e.
                                                    // RealLowSpeed 0.4.
                                                    DAT.A.RealLowSpeed=Kraba/100.0;
                                                    OnMoveKosy_ValueChanged(8);
                                                    myOutCOM.SendBef(89, 22, out ErrorCode, 1000);
                                                    if (ErrorCode==0)
                                                    {
                                                        CalcStartStopMasterTimerwert(Kraba, out BorAus);
                                                        myOutCOM.SendLongInt(BorAus, ref ErrorCode);
                                                        myOutCOM.WaitCode(6, out ErrorCode);
                                                        if (ErrorCode==0) myOutCOM.HandleStep(ref ErrorCode);
                                                        DAT.A.OldRealspoolSchritteB=0;
                                                        // The B step passes 32 to
                                                        // SetzeRichtungSpielAusgleich, although it was
                                                        // selected by request bit 64.
                                                        SetzeRichtungSpielAusgleich(32);
                                                    }
                                                }
                                            }
                                        }
                                    }
                                    else
                                    {
                                        // The request bit is tested first and the StopFlag and
                                        // ErrorCode gate second. The result matches the BAxisMode
                                        // 0 branch.
                                        if ((i & 64)==64)
                                        {
                                            if ((DAT.A.StopFlag==false) && ErrorCode==0)
                                            {
                                                DAT.A.RealLowSpeed=Kraba/100.0;
                                                OnMoveKosy_ValueChanged(8);
                                                myOutCOM.SendBef(89, 22, out ErrorCode, 1000);
                                                if (ErrorCode==0)
                                                {
                                                    CalcStartStopMasterTimerwert(Kraba, out BorAus);
                                                    myOutCOM.SendLongInt(BorAus, ref ErrorCode);
                                                    myOutCOM.WaitCode(6, out ErrorCode);
                                                    if (ErrorCode==0) myOutCOM.HandleStep(ref ErrorCode);
                                                    // The B step counter is cleared once command 89 was
                                                    // accepted, even when the wait or HandleStep failed.
                                                    DAT.A.OldRealspoolSchritteB=0;
                                                    SetzeRichtungSpielAusgleich(32);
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
