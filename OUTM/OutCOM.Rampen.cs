/*
 * Builds and sends setup commands to an attached controller: zeroing the B axis, reading the
 * U-axis drive type, axis limits, turning and coordinate ramps, and C-axis parameters. The methods
 * share one exchange pattern. A command goes out through SendBef or as raw bytes. A payload
 * follows whose layout is picked by the ControlProps bit flags in DAT.COMD. The PC then waits for
 * BEF.D_PCB and then BEF.D_BEF_CORRECT, and ErrorCode 0 means success. Inputs are read from the
 * shared DAT.A object and results are written back there, so ramp tables built by SetKosyRampe
 * stay in DAT.A after the call. When COMLogOn is true, most methods write an end entry with the
 * final ErrorCode to myCOMLog.
 */
using System;
using System.IO.Ports;

namespace OUTM
{
    public partial class OutCOM
    {
        /// <summary>
        /// Acts only on controls with CP_5AXIS; for any other control it sends nothing and returns
        /// ErrorCode 0. It sends the B-axis zero command with each axis's current position
        /// converted to steps. Once the controller has confirmed, it clears the B position held in
        /// DAT.A.
        /// </summary>
        public void BAchseNullen(out int ErrorCode)
        {
            // Step values per axis in the order the controller reads them; PosV carries the C axis
            // and PosT carries the V axis.
            int PosX, PosY, PosZ, PosU, PosV;
            // PosB stays 0, so the B axis is always reported as zero; PosT stays 0 unless the
            // control has CP_6AXIS.
            int PosA = 0, PosB = 0, PosW = 0, PosT = 0;

            ErrorCode = 0;
            if ((DAT.COMD.ControlProps & DEF.CP_5AXIS) == DEF.CP_5AXIS)
            {
                // The command goes first; the position payload and the handshake follow only if
                // the controller accepted it.
                SendBef(BEF.BEF_BACHS_NULLEN, BEF.BEF_LEN_NORMAL, out ErrorCode, NormTOut);
                if (ErrorCode == 0)
                {
                    // Position divided by the axis factor gives steps, and the int cast truncates
                    // toward zero; for example, PosIstX 1000 with AchsFaktorX 0.5 gives 2000.
                    PosX = (int)((float)DAT.A.PosIstX / DAT.A.AchsFaktorX);
                    PosY = (int)((float)DAT.A.PosIstY / DAT.A.AchsFaktorY);
                    PosZ = (int)((float)DAT.A.PosIstZ / DAT.A.AchsFaktorZ);
                    PosU = (int)((float)DAT.A.PosIstU / DAT.A.AchsFaktorU);
                    PosV = (int)((float)DAT.A.PosIstC / DAT.A.AchsFaktorC);
                    // A and W are added to the five base axes for 5-axis controls, and V is added
                    // on top for 6-axis controls.
                    if ((DAT.COMD.ControlProps & DEF.CP_5AXIS) == DEF.CP_5AXIS)
                    {
                        PosA = (int)(DAT.A.PosIstA / DAT.A.AchsFaktorA);
                        // B is sent as zero, matching the local zeroing done after confirmation
                        // below.
                        PosB = 0;
                        PosW = (int)(DAT.A.PosIstW / DAT.A.AchsFaktorW);
                        if ((DAT.COMD.ControlProps & DEF.CP_6AXIS) == DEF.CP_6AXIS)
                        {
                            PosT = (int)(DAT.A.PosIstV / DAT.A.AchsFaktorV);
                        }
                    }

                    // Values go out one after another as X, Y, Z, U, C, then A, B, W, then V;
                    // changing this order would shift every value the controller reads.
                    SendLong(PosX, ref ErrorCode);
                    SendLong(PosY, ref ErrorCode);
                    SendLong(PosZ, ref ErrorCode);
                    SendLong(PosU, ref ErrorCode);
                    SendLong(PosV, ref ErrorCode);
                    if ((DAT.COMD.ControlProps & DEF.CP_5AXIS) == DEF.CP_5AXIS)
                    {
                        SendLong(PosA, ref ErrorCode);
                        SendLong(PosB, ref ErrorCode);
                        SendLong(PosW, ref ErrorCode);
                        if ((DAT.COMD.ControlProps & DEF.CP_6AXIS) == DEF.CP_6AXIS)
                        {
                            SendLong(PosT, ref ErrorCode);
                        }
                    }
                }
                // Handshake: D_PCB first, then D_BEF_CORRECT, each wait only if the step before
                // succeeded.
                if (ErrorCode == 0)
                {
                    WaitCode(BEF.D_PCB, out ErrorCode);
                    if (ErrorCode == 0)
                    {
                        WaitCode(BEF.D_BEF_CORRECT, out ErrorCode);
                        if (ErrorCode == 0)
                        {
                            // Local B state is reset only after both acknowledgements, so a failed
                            // exchange leaves the previous B position and spool steps in place.
                            DAT.A.PosIstB = 0;               // b-Position wird auf Null gesetzt
                            DAT.A.RealSpoolSchritteB = 0;    // b-Spool-Step wird auf Null gesetzt
                        }
                    }
                }
            }

            // The log entry is written outside the 5-axis test, so a call that sent nothing still
            // logs ErrorCode 0.
            if (this.COMLogOn == true)
            {
                this.myCOMLog.WriteToLogFile("Ende SendKoordinaten ==>:" + System.DateTime.Now.ToString() + "ErrorCode = " + ErrorCode);
            }
        }

        /// <summary>
        /// Asks the controller for the U-axis drive type and stores bit 0 of its one-byte answer in
        /// DAT.A.UAxisAntriebsmotor.
        /// </summary>
        public void CodeUType(out int ErrorCode)
        {
            byte uType;

            ErrorCode = 0;
            if (this.COMLogOn == true)
            {
                this.myCOMLog.WriteToLogFile("Start CodeUType==>:" + System.DateTime.Now.ToString());
            }
            // Command and length go out as two single bytes rather than through SendBef; only the
            // ErrorCode of the length byte is looked at in the test below.
            SendByte(BEF.BEF_CODE_U, out ErrorCode);
            SendByte(BEF.BEF_LEN_NORMAL, out ErrorCode);
            if (ErrorCode == 0)
            {
                // Reads one answer byte within the normal timeout NormTOut.
                WaitByte(out uType, out ErrorCode, NormTOut);
                if (ErrorCode == 0)
                {
                    // The PC acknowledges the answer with D_PCB and then waits for D_BEF_CORRECT;
                    // the drive flag is stored only after that confirmation.
                    SendByte(BEF.D_PCB, out ErrorCode);
                    WaitCode(BEF.D_BEF_CORRECT, out ErrorCode);
                    if (ErrorCode == 0)
                    {
                        // An answer of 255 leaves UAxisAntriebsmotor unchanged; any other value
                        // uses bit 0, so 3 gives 1 and 2 gives 0.
                        if (uType != 255)
                        {
                            if ((uType & 1) == 1)
                            {
                                DAT.A.UAxisAntriebsmotor = 1;
                            }
                            else
                            {
                                DAT.A.UAxisAntriebsmotor = 0;
                            }
                        }
                    }
                }
            }
            if (this.COMLogOn == true)
            {
                this.myCOMLog.WriteToLogFile("Ende CodeUType ==>:" + System.DateTime.Now.ToString() + "ErrorCode = " + ErrorCode);
            }
        }

        /// <summary>
        /// Sends the axis travel limits, with a layout chosen by ControlProps. Without
        /// CP_PCBCONTROL, the pulser branch sends X to U limits times 100. Controls without a
        /// joystick get 0/max pairs times 100, joystick controls get steps, and step-only controls
        /// get truncated steps. PCB-controlled machines get 0/max step pairs for up to nine axes.
        /// </summary>
        public void SendLimiten(out int ErrorCode)
        {
            // PosV is the C axis and PosT the V axis, as in BAchseNullen.
            int PosX, PosY, PosZ, PosU, PosV;
            int PosA = 0, PosB = 0, PosW = 0, PosT = 0;

            ErrorCode = 0;
            // Limits follow only if the command was accepted.
            SendBef(BEF.BEF_LIMITEN, BEF.BEF_LEN_NORMAL, out ErrorCode, NormTOut);
            if (ErrorCode == 0)
            {
                if ((DAT.COMD.ControlProps & DEF.CP_PCBCONTROL) == 0)
                {
                    if ((DAT.COMD.ControlProps & DEF.CP_ONLYSTEPS) == 0)
                    {
                        if ((DAT.COMD.ControlProps & DEF.CP_PULSER) == 1)
                        {
                            // Limit times 100, then +0.5 and the cast round half up for
                            // non-negative values; for example, PosMaxX 123.456 gives 12345.6 +
                            // 0.5, so 12346.
                            PosX = (int)(DAT.A.PosMaxX * 100 + 0.5);
                            PosY = (int)(DAT.A.PosMaxY * 100 + 0.5);
                            PosZ = (int)(DAT.A.PosMaxZ * 100 + 0.5);
                            PosU = (int)(DAT.A.PosMaxU * 100 + 0.5);
                            SendLong(PosX, ref ErrorCode);
                            SendLong(PosY, ref ErrorCode);
                            SendLong(PosZ, ref ErrorCode);
                            SendLong(PosU, ref ErrorCode);
                        }
                        //Steuerung
                        else if ((DAT.COMD.ControlProps & DEF.CP_JOYSTICK) == 0)
                        {
                            // Each axis goes out as a pair: a lower limit fixed at 0, then the
                            // maximum times 100 rounded.
                            PosX = (int)(DAT.A.PosMaxX * 100 + 0.5);
                            PosY = (int)(DAT.A.PosMaxY * 100 + 0.5);
                            PosZ = (int)(DAT.A.PosMaxZ * 100 + 0.5);
                            //alt
                            SendLong(0, ref ErrorCode);
                            SendLong(PosX, ref ErrorCode);
                            SendLong(0, ref ErrorCode);
                            SendLong(PosY, ref ErrorCode);
                            SendLong(0, ref ErrorCode);
                            SendLong(PosZ, ref ErrorCode);
                        }
                        else
                        { //Joystick
                            // Joystick controls get each maximum in steps, limit divided by axis
                            // factor and rounded; for example, 200 / 0.01 = 20000, plus 0.5, gives
                            // 20000.
                            PosX = (int)(DAT.A.PosMaxX / DAT.A.AchsFaktorX + 0.5);
                            PosY = (int)(DAT.A.PosMaxY / DAT.A.AchsFaktorY + 0.5);
                            PosZ = (int)(DAT.A.PosMaxZ / DAT.A.AchsFaktorZ + 0.5);
                            SendLong(PosX, ref ErrorCode);
                            SendLong(PosY, ref ErrorCode);
                            SendLong(PosZ, ref ErrorCode);
                        }
                    }
                    else
                    { //nur in Schritten
                        // Step-only controls: steps are truncated without the +0.5, and U is sent
                        // as the raw limit with no axis factor.
                        PosX = (int)(DAT.A.PosMaxX / DAT.A.AchsFaktorX);
                        PosY = (int)(DAT.A.PosMaxY / DAT.A.AchsFaktorY);
                        PosZ = (int)(DAT.A.PosMaxZ / DAT.A.AchsFaktorZ);
                        PosU = (int)(DAT.A.PosMaxU);
                        SendLong(PosX, ref ErrorCode);
                        SendLong(PosY, ref ErrorCode);
                        SendLong(PosZ, ref ErrorCode);
                        SendLong(PosU, ref ErrorCode);
                        // Controls with CP_NOWHEEL also get the end-switch direction byte after
                        // the four limits.
                        if ((DAT.COMD.ControlProps & DEF.CP_NOWHEEL) == DEF.CP_NOWHEEL)
                        {
                            SendByte(DAT.A.EndSwitchDir, out ErrorCode);
                        }
                    }
                }
                else
                { //5-Achsen-Pozitionierung
                    // PCB-controlled branch: every limit is converted to rounded steps except C,
                    // which is sent as its raw limit truncated.
                    PosX = (int)(DAT.A.PosMaxX / DAT.A.AchsFaktorX + 0.5);
                    PosY = (int)(DAT.A.PosMaxY / DAT.A.AchsFaktorY + 0.5);
                    PosZ = (int)(DAT.A.PosMaxZ / DAT.A.AchsFaktorZ + 0.5);
                    PosU = (int)(DAT.A.PosMaxU / DAT.A.AchsFaktorU + 0.5);
                    PosV = (int)(DAT.A.PosMaxC);
                    if ((DAT.COMD.ControlProps & DEF.CP_5AXIS) == DEF.CP_5AXIS)
                    {
                        PosA = (int)(DAT.A.PosMaxA / DAT.A.AchsFaktorA + 0.5);
                        PosB = (int)(DAT.A.PosMaxB / DAT.A.AchsFaktorB + 0.5);
                        PosW = (int)(DAT.A.PosMaxW / DAT.A.AchsFaktorW + 0.5);
                        if ((DAT.COMD.ControlProps & DEF.CP_6AXIS) == DEF.CP_6AXIS)
                        {
                            PosT = (int)(DAT.A.PosMaxV / DAT.A.AchsFaktorV + 0.5);
                        }
                    }
                    // Same 0-then-max pair layout as the plain branch, extended to U and C, then
                    // A, B and W for 5-axis controls, then V for 6-axis controls.
                    SendLong(0, ref ErrorCode);
                    SendLong(PosX, ref ErrorCode);
                    SendLong(0, ref ErrorCode);
                    SendLong(PosY, ref ErrorCode);
                    SendLong(0, ref ErrorCode);
                    SendLong(PosZ, ref ErrorCode);
                    SendLong(0, ref ErrorCode);
                    SendLong(PosU, ref ErrorCode);
                    SendLong(0, ref ErrorCode);
                    SendLong(PosV, ref ErrorCode);
                    if ((DAT.COMD.ControlProps & DEF.CP_5AXIS) == DEF.CP_5AXIS)
                    {
                        SendLong(0, ref ErrorCode);
                        SendLong(PosA, ref ErrorCode);
                        SendLong(0, ref ErrorCode);
                        SendLong(PosB, ref ErrorCode);
                        SendLong(0, ref ErrorCode);
                        SendLong(PosW, ref ErrorCode);
                        if ((DAT.COMD.ControlProps & DEF.CP_6AXIS) == DEF.CP_6AXIS)
                        {
                            SendLong(0, ref ErrorCode);
                            SendLong(PosT, ref ErrorCode);
                        }
                    }
                    
                    // The end-switch direction byte closes the payload when CP_NOWHEEL is set.
                    if ((DAT.COMD.ControlProps & DEF.CP_NOWHEEL) == DEF.CP_NOWHEEL)
                    {
                        SendByte(DAT.A.EndSwitchDir);
                    }
                }
                // The handshake runs only if the sends left ErrorCode at 0, and the two waits run
                // in order.
                if (ErrorCode == 0)
                {
                    WaitCode(BEF.D_PCB, out ErrorCode);
                    if (ErrorCode == 0)
                    {
                        WaitCode(BEF.D_BEF_CORRECT, out ErrorCode);
                    }
                }
            }
            if (this.COMLogOn == true)
            {
                this.myCOMLog.WriteToLogFile("Ende SendLimiten ==>:" + System.DateTime.Now.ToString() + "ErrorCode = " + ErrorCode);
            }
        }

        /// <summary>
        /// Sets the turning ramp only for controls without CP_PCBCONTROL and only while
        /// DAT.A.DrehFlagU is false; otherwise nothing is sent and ErrorCode stays 0. Flag is read
        /// but never changed despite being passed by ref.
        /// </summary>
        public void SetDrehRampe(ref int Flag, out int ErrorCode)
        {
            int SpoolFlag;

            if (this.COMLogOn == true)
            {
                this.myCOMLog.WriteToLogFile("Start SetDrehRampe==>:" + System.DateTime.Now.ToString());
            }
            ErrorCode = 0;

            if ((DAT.COMD.ControlProps & DEF.CP_PCBCONTROL) != DEF.CP_PCBCONTROL)
            {
                ErrorCode = 0;

                //DrehFlag
                if (DAT.A.DrehFlagU == false)
                {
                    // Without CP_PULSER the call ends with ERR.E_GERAET and nothing is sent.
                    if ((DAT.COMD.ControlProps & DEF.CP_PULSER) != DEF.CP_PULSER)
                    {
                        ErrorCode = ERR.E_GERAET;
                    }
                    else if ((DAT.COMD.ControlProps & DEF.CP_ONLYSTEPS) != DEF.CP_ONLYSTEPS)
                    {
                        // Pulser controls that are not step-only receive Flag unchanged as one
                        // byte after the command.
                        SendBef(BEF.BEF_NW_RAMPE, BEF.BEF_LEN_NORMAL, out ErrorCode, NormTOut);
                        if (ErrorCode == 0)
                        {
                            SendByte(Flag);
                            WaitCode(BEF.D_PCB, out ErrorCode);
                            if (ErrorCode == 0)
                            {
                                WaitCode(BEF.D_BEF_CORRECT, out ErrorCode);
                            }
                        }
                    }
                    else
                    {
                        // Step-only controls receive a bit mask instead. Flag 0 gives 0xFF, each
                        // higher value clears one more low bit, and Flag 7 gives 0x80; any other
                        // Flag gives 0.
                        switch (Flag)
                        {
                            case 0:
                                SpoolFlag = Convert.ToInt32(0xff);
                                break;
                            case 1:
                                SpoolFlag = Convert.ToInt32(0xfe);            //max
                                break;
                            case 2:
                                SpoolFlag = Convert.ToInt32(0xfc);
                                break;
                            case 3:
                                SpoolFlag = Convert.ToInt32(0xf8);
                                break;
                            case 4:
                                SpoolFlag = Convert.ToInt32(0xf0);
                                break;
                            case 5:
                                SpoolFlag = Convert.ToInt32(0xe0);
                                break;
                            case 6:
                                SpoolFlag = Convert.ToInt32(0xc0);
                                break;
                            case 7:
                                SpoolFlag = Convert.ToInt32(0x80);
                                break;
                            default:
                                SpoolFlag = 0;
                                break;
                        }
                        // Same command and handshake as the branch above; only the payload byte
                        // differs.
                        SendBef(BEF.BEF_NW_RAMPE, BEF.BEF_LEN_NORMAL, out ErrorCode, NormTOut);
                        if (ErrorCode == 0)
                        {
                            SendByte((byte)SpoolFlag);
                            WaitCode(BEF.D_PCB, out ErrorCode);
                            if (ErrorCode == 0)
                            {
                                WaitCode(BEF.D_BEF_CORRECT, out ErrorCode);
                            }
                        }
                    }
                }
            }
            if (this.COMLogOn == true)
            {
                this.myCOMLog.WriteToLogFile("Ende SetDrehRampe ==>:" + System.DateTime.Now.ToString() + "ErrorCode = " + ErrorCode);
            }
        }

        /// <summary>
        /// Sends the coordinate ramp with transmission enabled; the three-argument overload does
        /// the work.
        /// </summary>
        public void SetKosyRampe(ref int Flag, out int ErrorCode)
        {
            SetKosyRampe(ref Flag, true, out ErrorCode);
        }
        /// <summary>
        /// Two paths chosen by CP_PCBCONTROL. Without it, step-only controls get a bit-mask
        /// correction byte and other controls get ERR.E_GERAET. With it, a table of up to 1023
        /// timer values and step counts along a quarter sine is built in DAT.A. If mitSenden is
        /// true, the table is then transmitted with the override settings.
        /// </summary>
        public void SetKosyRampe(ref int Flag, bool mitSenden, out int ErrorCode)
        {
            int Frequenz;
            int i, j;
            int Korrektur;
            double x;
            int byteSend;

            ErrorCode = 0;
            // PCBIndex is the last filled table slot; starting at -1 puts the first kept entry at
            // index 0.
            int PCBIndex = -1;
            if (this.COMLogOn == true)
            {
                this.myCOMLog.WriteToLogFile("Start SetKosyRampe==>:" + System.DateTime.Now.ToString());
            }
            if ((DAT.COMD.ControlProps & DEF.CP_PCBCONTROL) != DEF.CP_PCBCONTROL)
            {
                //Nicht-Instzzeitensteuerung
                if ((DAT.COMD.ControlProps & DEF.CP_ONLYSTEPS) != DEF.CP_ONLYSTEPS)
                {
                    // Controls that are not step-only stop here; nothing is sent.
                    ErrorCode = ERR.E_GERAET;
                }
                else
                {
                    //Rampenkorrektur With Option new Flag
                    switch (Flag)
                    {
                        // Same mapping as in SetDrehRampe: Flag 0 gives 0xFF, each step clears
                        // another low bit down to 0x80 at Flag 7, and other values give 0.
                        case 0:
                            Korrektur = Convert.ToInt32(0xff);
                            break;
                        case 1:
                            Korrektur = Convert.ToInt32(0xfe);
                            break;
                        case 2:
                            Korrektur = Convert.ToInt32(0xfc);
                            break;
                        case 3:
                            Korrektur = Convert.ToInt32(0xf8);
                            break;
                        case 4:
                            Korrektur = Convert.ToInt32(0xf0);
                            break;
                        case 5:
                            Korrektur = Convert.ToInt32(0xe0);
                            break;
                        case 6:
                            Korrektur = Convert.ToInt32(0xc0);
                            break;
                        case 7:
                            Korrektur = Convert.ToInt32(0x80);
                            break;
                        default:
                            Korrektur = 0;
                            break;
                    }
                    //Setzen der Rampen (nur wegen den Overrides)
                    CalcNewKosyRampSteps(Korrektur);
                    // Local ramp steps are recalculated from Korrektur first. The command goes out
                    // even when mitSenden is false; only the correction byte and the handshake
                    // depend on it.
                    SendBef(BEF.BEF_KOSY_RAMPE, BEF.BEF_LEN_NORMAL, out ErrorCode, NormTOut);
                    if (this.COMLogOn == true)
                    {
                        this.myCOMLog.WriteToLogFile("ErrorCode1 ==>:" + ErrorCode);
                    }
                    if (ErrorCode == 0)
                    {
                        if (mitSenden == true)
                        {
                            // The correction byte comes before the D_PCB wait, and the ErrorCode
                            // tested afterwards is the one set by that wait.
                            SendByte(Korrektur, out ErrorCode);
                            WaitCode(BEF.D_PCB, out ErrorCode);
                            if (this.COMLogOn == true)
                            {
                                this.myCOMLog.WriteToLogFile("ErrorCode2 ==>:" + ErrorCode);
                            }
                            if (ErrorCode == 0)
                            {
                                WaitCode(BEF.D_BEF_CORRECT, out ErrorCode);
                                if (this.COMLogOn == true)
                                {
                                    this.myCOMLog.WriteToLogFile("ErrorCode3 ==>:" + ErrorCode);
                                }
                            }
                        }
                    }
                }
            }
            else
            {
                //Instzzeitensteuerung
                DAT.A.FrequenzWerte = new int[1024];
                // New 1024-slot arrays replace any earlier table in DAT.A, so a previous ramp is
                // gone even if the later send fails.
                DAT.A.TimerWerte = new int[1024];
                DAT.A.AnzahlSchritte = new int[1024];
                // With no user-defined ramp, Flag picks Zeit, the factor for each entry's step
                // count. 0 gives 30, 1 gives 25, 2 gives MaxAnzahlBefehle, and 3 to 8 give 15, 12,
                // 7, 6, 2 and 1. Any other Flag leaves Zeit as it was.
                if (DAT.A.UserDefinedRampe == 0)
                {
                    switch (Flag)
                    {
                        case 0:
                            DAT.A.Zeit = 30;
                            break;           //heavy/extra heavy
                        case 1:
                        DAT.A.Zeit = 25;
                        break;
                        case 2:
                            DAT.A.Zeit = MaxAnzahlBefehle;
                            break;          //normal

                        case 3:
                            DAT.A.Zeit = 15;
                            break;
                        case 4:
                            DAT.A.Zeit = 12;
                            break;
                        case 5:
                            DAT.A.Zeit = 7;
                            break;
                        case 6:
                            DAT.A.Zeit = 6;
                            break;
                        case 7:
                            DAT.A.Zeit = 2;
                            break;
                        case 8:
                            DAT.A.Zeit = 1;
                            break;
                    }
                }
                else
                {
                    //UserDefined
                    DAT.A.Zeit = DAT.A.WarteZeitRampe;
                }
                //Änderung des KosyRampe für die Look Ahead Funktion beim schnellen Linearinterpolieren
                if (DAT.A.DevFlagLookAhead && DAT.A.LookAheadParameter.LookAheadIndividual)
                {
                    // Individual look-ahead parameters replace both Zeit and MaxFreq, and MaxFreq
                    // is written back into DAT.A, so it stays changed for later calls.
                    DAT.A.Zeit = DAT.A.LookAheadParameter.WaitTimeRamp;
                    DAT.A.MaxFreq = DAT.A.LookAheadParameter.MaxFrequency;
                }
                // The loop runs i = 1 to 1023, so at most 1023 entries are kept.
                DAT.A.AnzahlWerteInTabelle = 1024;
                for (i = 1; i <= DAT.A.AnzahlWerteInTabelle - 1; i++)
                {
                    // Quarter sine from near 0 up to 1: frequency climbs steepest at the start and
                    // flattens toward MaxFreq, reaching MaxFreq (truncated) at i = 1023 where x =
                    // 1.
                    x = Math.Sin(Math.PI / 2.0D * i / (DAT.A.AnzahlWerteInTabelle - 1));
                    Frequenz = (int)(DAT.A.MaxFreq * x);
                    // Timer value is inversely proportional to frequency; for example, Frequenz
                    // 20000 gives 47923200 / 40000 = 1198.
                    int t = 47923200 / (2 * Frequenz);
                    if (DAT.A.OverrideAktiviert == true)
                    {
                        // Override stretches the timer by 15% and truncates, so 1198 becomes 1377.
                        t = (int)(t * 1.15);
                    }
                    // Only timer values that fit 16 bits are kept. Without override, frequencies
                    // below 366 drop out: 366 gives 65468 and 365 gives 65648. With override,
                    // frequencies below 421 drop out.
                    if (t <= 65535)
                    {
                        PCBIndex++;
                        // Stored frequency is cut to a multiple of 10, so 12345 becomes 12340; the
                        // timer above used the uncut value.
                        DAT.A.FrequenzWerte[PCBIndex] = Frequenz / 10 * 10;
                        DAT.A.TimerWerte[PCBIndex] = t;
                        // Steps per entry are stored frequency times Zeit over 1000 in integer
                        // math; for example, 20000 × 30 / 1000 = 600.
                        DAT.A.AnzahlSchritte[PCBIndex] = DAT.A.FrequenzWerte[PCBIndex] * DAT.A.Zeit / 1000;
                        //bei 0.5khz speed mit Frequenzpunkte *0.01ksec Wert kommt man auf 5.48876404494382
                        //die nachkommastele wegfallen deswegen halt 5
                        if (DAT.A.AnzahlSchritte[PCBIndex] > 65535)
                        {
                            // Step counts are capped at 16 bits like the timer values.
                            DAT.A.AnzahlSchritte[PCBIndex] = 65535;
                        }
                    }
                }
                // From here AnzahlWerteInTabelle is the last index, one less than the entry count;
                // if nothing was kept it is -1 and the arrays become empty.
                DAT.A.AnzahlWerteInTabelle = PCBIndex;
                // The three arrays are trimmed to exactly the kept entries, which keeps them the
                // same length as each other.
                Array.Resize<int>(ref DAT.A.FrequenzWerte, PCBIndex + 1);
                Array.Resize<int>(ref DAT.A.TimerWerte, PCBIndex + 1);
                Array.Resize<int>(ref DAT.A.AnzahlSchritte, PCBIndex + 1);

                // The table is sent only when mitSenden is true; otherwise it stays in DAT.A
                // alone.
                if (mitSenden == true)
                {
                    SendBef(BEF.BEF_KOSY_RAMPE, BEF.BEF_LEN_NORMAL, out ErrorCode, NormTOut);
                    if (this.COMLogOn == true)
                    {
                        myCOMLog.WriteToLogFile("ErrorCode4 ==>: " + ErrorCode);
                    }
                    if (ErrorCode == 0)
                    {
                        // The count sent is the last index, while the loop below sends one pair
                        // for every index from 0 up to that value.
                        SendInt(DAT.A.AnzahlWerteInTabelle, ref ErrorCode);
                        if (this.COMLogOn == true)
                        {
                            myCOMLog.WriteToLogFile("ErrorCode5 ==>: " + ErrorCode);
                        }
                        // Each pair goes out timer first, then step count, both through
                        // SendLongInt.
                        for (j = 0; j <= DAT.A.AnzahlWerteInTabelle; j++)
                        {
                                SendLongInt(DAT.A.TimerWerte[j], ref ErrorCode);
                                SendLongInt(DAT.A.AnzahlSchritte[j], ref ErrorCode);
                                if (this.COMLogOn == true)
                                {
                                    myCOMLog.WriteToLogFile("Werte J ==>: " + j);
                                }
                        }
                        if (this.COMLogOn == true)
                        {
                            myCOMLog.WriteToLogFile("ErrorCode6 ==>: " + ErrorCode);
                        }

                        // After the table come the PWM override percentage, a byte for the PWM
                        // override state and a byte for the override state. Each state byte is
                        // DEF.OVERRIDE_AKTIVIERT or DEF.OVERRIDE_DEAKTIVIERT.
                        if (ErrorCode == 0)
                        {
                            SendLongInt(DAT.A.OverridePwmProzent, ref ErrorCode);
                            if (DAT.A.OverridePwmAktiviert == true)
                            {
                                byteSend = DEF.OVERRIDE_AKTIVIERT;
                            }
                            else
                            {
                                byteSend = DEF.OVERRIDE_DEAKTIVIERT;
                            }
                            SendByte((byte)byteSend, out ErrorCode);
                            if (this.COMLogOn == true)
                            {
                                myCOMLog.WriteToLogFile("ErrorCode7 ==>: " + ErrorCode);
                            }
                            if (DAT.A.OverrideAktiviert == true)
                            {
                                byteSend = DEF.OVERRIDE_AKTIVIERT;
                            }
                            else
                            {
                                byteSend = DEF.OVERRIDE_DEAKTIVIERT;
                            }
                            SendByte((byte)byteSend, out ErrorCode);
                            if (this.COMLogOn == true)
                            {
                                myCOMLog.WriteToLogFile("ErrorCode8 ==>: " + ErrorCode);
                            }
                            // Handshake after the full payload: D_PCB, then D_BEF_CORRECT if that
                            // succeeded.
                            WaitCode(BEF.D_PCB, out ErrorCode);
                            if (this.COMLogOn == true)
                            {
                                myCOMLog.WriteToLogFile("ErrorCode9 ==>: " + ErrorCode);
                            }
                            if (ErrorCode == 0)
                            {
                                WaitCode(BEF.D_BEF_CORRECT, out ErrorCode);
                                if (this.COMLogOn == true)
                                {
                                    myCOMLog.WriteToLogFile("ErrorCode10 ==>: " + ErrorCode);
                                }
                            }
                        }
                    }
                }
            }
            if (this.COMLogOn == true)
            {
                myCOMLog.WriteToLogFile("Ende SetKosyRampe ==>: " + System.DateTime.Now.ToString() + " ErrorCode = " + ErrorCode);
            }
        }


        /// <summary>
        /// Same two paths and the same payload as SetKosyRampe with mitSenden true. The difference
        /// is that the PCB table rises linearly from 366 toward MaxFreq instead of along a sine,
        /// and it is always sent.
        /// </summary>
        public void SetKosyRampe_Linear(ref int Flag, out int ErrorCode)
        {
            int Frequenz;
            int i, j;
            int Korrektur;
            int byteSend;
            double DifferenzieFrequenz = 0;
            double DifferenzieFrequenzRest = 0;

            uint StartFreq = 0;

            ErrorCode = 0;
            // As in SetKosyRampe, PCBIndex is the last kept slot and starts at -1.
            int PCBIndex = -1;
            if (this.COMLogOn == true)
            {
                this.myCOMLog.WriteToLogFile("Start SetKosyRampe==>:" + System.DateTime.Now.ToString());
            }
            if ((DAT.COMD.ControlProps & DEF.CP_PCBCONTROL) != DEF.CP_PCBCONTROL)
            {
                //Nicht-Instzzeitensteuerung
                if ((DAT.COMD.ControlProps & DEF.CP_ONLYSTEPS) != DEF.CP_ONLYSTEPS)
                {
                    ErrorCode = ERR.E_GERAET;
                }
                else
                {
                    //Rampenkorrektur With Option new Flag
                    switch (Flag)
                    {
                        // Same Flag-to-mask mapping as SetDrehRampe and SetKosyRampe.
                        case 0:
                            Korrektur = Convert.ToInt32(0xff);
                            break;
                        case 1:
                            Korrektur = Convert.ToInt32(0xfe);
                            break;
                        case 2:
                            Korrektur = Convert.ToInt32(0xfc);
                            break;
                        case 3:
                            Korrektur = Convert.ToInt32(0xf8);
                            break;
                        case 4:
                            Korrektur = Convert.ToInt32(0xf0);
                            break;
                        case 5:
                            Korrektur = Convert.ToInt32(0xe0);
                            break;
                        case 6:
                            Korrektur = Convert.ToInt32(0xc0);
                            break;
                        case 7:
                            Korrektur = Convert.ToInt32(0x80);
                            break;
                        default:
                            Korrektur = 0;
                            break;
                    }
                    //Setzen der Rampen (nur wegen den Overrides)
                    CalcNewKosyRampSteps(Korrektur);
                    // With no mitSenden here, the command, correction byte and handshake always go
                    // out.
                    SendBef(BEF.BEF_KOSY_RAMPE, BEF.BEF_LEN_NORMAL, out ErrorCode, NormTOut);
                    if (this.COMLogOn == true)
                    {
                        this.myCOMLog.WriteToLogFile("ErrorCode1 ==>:" + ErrorCode);
                    }
                    if (ErrorCode == 0)
                    {
                        SendByte(Korrektur, out ErrorCode);
                        WaitCode(BEF.D_PCB, out ErrorCode);
                        if (this.COMLogOn == true)
                        {
                            this.myCOMLog.WriteToLogFile("ErrorCode2 ==>:" + ErrorCode);
                        }
                        if (ErrorCode == 0)
                        {
                            WaitCode(BEF.D_BEF_CORRECT, out ErrorCode);
                            if (this.COMLogOn == true)
                            {
                                this.myCOMLog.WriteToLogFile("ErrorCode3 ==>:" + ErrorCode);
                            }
                        }
                    }
                }
            }
            else
            {
                //Instzzeitensteuerung
                DAT.A.FrequenzWerte = new int[1024];
                // Fresh arrays discard any earlier ramp table in DAT.A.
                DAT.A.TimerWerte = new int[1024];
                DAT.A.AnzahlSchritte = new int[1024];
                // Same Zeit selection as in SetKosyRampe; an unknown Flag keeps the previous Zeit.
                if (DAT.A.UserDefinedRampe == 0)
                {
                    switch (Flag)
                    {
                        case 0:
                            DAT.A.Zeit = 30;
                            break;           //heavy/extra heavy
                        case 1:
                        DAT.A.Zeit = 25;
                        break;
                        case 2:
                            DAT.A.Zeit = MaxAnzahlBefehle;
                            break;          //normal

                        case 3:
                            DAT.A.Zeit = 15;
                            break;
                        case 4:
                            DAT.A.Zeit = 12;
                            break;
                        case 5:
                            DAT.A.Zeit = 7;
                            break;
                        case 6:
                            DAT.A.Zeit = 6;
                            break;
                        case 7:
                            DAT.A.Zeit = 2;
                            break;
                        case 8:
                            DAT.A.Zeit = 1;
                            break;
                    }
                }
                else
                {
                    //UserDefined
                    DAT.A.Zeit = DAT.A.WarteZeitRampe;
                }
                //Änderung des KosyRampe für die Look Ahead Funktion beim schnellen Linearinterpolieren
                if (DAT.A.DevFlagLookAhead && DAT.A.LookAheadParameter.LookAheadIndividual)
                {
                    // Look-ahead values overwrite Zeit and MaxFreq in DAT.A for later calls too.
                    DAT.A.Zeit = DAT.A.LookAheadParameter.WaitTimeRamp;
                    DAT.A.MaxFreq = DAT.A.LookAheadParameter.MaxFrequency;
                }
                // Here the loop runs i = 1 to 1024, so all 1024 slots can be filled.
                DAT.A.AnzahlWerteInTabelle = 1024;

                // 366 is the lowest integer frequency whose timer value, 47923200 / 732 = 65468,
                // still fits within 65535 without override.
                StartFreq = 366;
                // The cast to long happens before the division, so the step is a whole number; for
                // example, MaxFreq 20000 gives 19634 / 1023 = 19.
                DifferenzieFrequenz = (long)(DAT.A.MaxFreq - StartFreq) / (DAT.A.AnzahlWerteInTabelle - 1);
                // The offset makes i = 1 land exactly on StartFreq: 19 × 1 + (366 − 19) = 366.
                DifferenzieFrequenzRest = StartFreq - DifferenzieFrequenz * 1;

                for (i = 1; i <= DAT.A.AnzahlWerteInTabelle; i++)
                {
                    // Frequenz is 366 + step × (i − 1). With step 19, the entry at i = 1024 is 366
                    // + 19437 = 19803, a bit below MaxFreq because the step was truncated.
                    Frequenz = (int)(DifferenzieFrequenz * i + DifferenzieFrequenzRest);
                    int t = 47923200 / (2 * Frequenz);
                    if (DAT.A.OverrideAktiviert == true)
                    {
                        t = (int)(t * 1.15);
                    }
                    // With override, the lowest entries are stretched past 65535 and dropped; with
                    // step 19 the table then starts at 423, the first value of at least 421.
                    if (t <= 65535)
                    {
                        PCBIndex++;
                        // Stored frequency is cut to a multiple of 10 as in SetKosyRampe.
                        DAT.A.FrequenzWerte[PCBIndex] = Frequenz / 10 * 10;
                        DAT.A.TimerWerte[PCBIndex] = t;
                        DAT.A.AnzahlSchritte[PCBIndex] = DAT.A.FrequenzWerte[PCBIndex] * DAT.A.Zeit / 1000;
                        //bei 0.5khz speed mit Frequenzpunkte *0.01ksec Wert kommt man auf 5.48876404494382
                        //die nachkommastele wegfallen deswegen halt 5
                        if (DAT.A.AnzahlSchritte[PCBIndex] > 65535)
                        {
                            DAT.A.AnzahlSchritte[PCBIndex] = 65535;
                        }
                    }
                }
                // AnzahlWerteInTabelle again becomes the last index, not the count.
                DAT.A.AnzahlWerteInTabelle = PCBIndex;
                if (this.COMLogOn == true)
                {
                    myCOMLog.WriteToLogFile("Anzahl Werte in Tabelle==>: ;" + DAT.A.AnzahlWerteInTabelle);
                }
                Array.Resize<int>(ref DAT.A.FrequenzWerte, PCBIndex + 1);
                Array.Resize<int>(ref DAT.A.TimerWerte, PCBIndex + 1);
                Array.Resize<int>(ref DAT.A.AnzahlSchritte, PCBIndex + 1);

                    // Unlike SetKosyRampe, there is no mitSenden test; the table is always
                    // transmitted.
                    SendBef(BEF.BEF_KOSY_RAMPE, BEF.BEF_LEN_NORMAL, out ErrorCode, NormTOut);
                    if (this.COMLogOn == true)
                    {
                        myCOMLog.WriteToLogFile("ErrorCode4 ==>: " + ErrorCode);
                    }
                    if (ErrorCode == 0)
                    {
                        // Same layout as SetKosyRampe: last index, then one timer/step pair for
                        // each index 0 to that value.
                        SendInt(DAT.A.AnzahlWerteInTabelle, ref ErrorCode);
                        if (this.COMLogOn == true)
                        {
                            myCOMLog.WriteToLogFile("ErrorCode5 ==>: " + ErrorCode);
                        }
                        for (j = 0; j <= DAT.A.AnzahlWerteInTabelle; j++)
                        {
                                SendLongInt(DAT.A.TimerWerte[j], ref ErrorCode);
                                SendLongInt(DAT.A.AnzahlSchritte[j], ref ErrorCode);
                                if (this.COMLogOn == true)
                                {
                                    myCOMLog.WriteToLogFile("Werte J ==>: " + j);
                                }
                        }
                        if (this.COMLogOn == true)
                        {
                            myCOMLog.WriteToLogFile("ErrorCode6 ==>: " + ErrorCode);
                        }

                        // Override percentage and the two override state bytes follow the table,
                        // as in SetKosyRampe.
                        if (ErrorCode == 0)
                        {
                            SendLongInt(DAT.A.OverridePwmProzent, ref ErrorCode);
                            if (DAT.A.OverridePwmAktiviert == true)
                            {
                                byteSend = DEF.OVERRIDE_AKTIVIERT;
                            }
                            else
                            {
                                byteSend = DEF.OVERRIDE_DEAKTIVIERT;
                            }
                            SendByte((byte)byteSend, out ErrorCode);
                            if (this.COMLogOn == true)
                            {
                                myCOMLog.WriteToLogFile("ErrorCode7 ==>: " + ErrorCode);
                            }
                            if (DAT.A.OverrideAktiviert == true)
                            {
                                byteSend = DEF.OVERRIDE_AKTIVIERT;
                            }
                            else
                            {
                                byteSend = DEF.OVERRIDE_DEAKTIVIERT;
                            }
                            SendByte((byte)byteSend, out ErrorCode);
                            if (this.COMLogOn == true)
                            {
                                myCOMLog.WriteToLogFile("ErrorCode8 ==>: " + ErrorCode);
                            }
                            // Final handshake: D_PCB, then D_BEF_CORRECT if that succeeded.
                            WaitCode(BEF.D_PCB, out ErrorCode);
                            if (this.COMLogOn == true)
                            {
                                myCOMLog.WriteToLogFile("ErrorCode9 ==>: " + ErrorCode);
                            }
                            if (ErrorCode == 0)
                            {
                                WaitCode(BEF.D_BEF_CORRECT, out ErrorCode);
                                if (this.COMLogOn == true)
                                {
                                    myCOMLog.WriteToLogFile("ErrorCode10 ==>: " + ErrorCode);
                                }
                            }
                        }
                    }
                
            }
            if (this.COMLogOn == true)
            {
                myCOMLog.WriteToLogFile("Ende SetKosyRampe ==>: " + System.DateTime.Now.ToString() + " ErrorCode = " + ErrorCode);
            }
        }





        /// <summary>
        /// Sends the C-axis parameters: edge byte, steps per revolution, maximum step counter and
        /// two step bytes. Non-5-axis controls also get four bytes derived from ServoRampe and
        /// ServoRampeNothalt plus the encoder byte twice; 5-axis controls get the encoder byte
        /// once. This method writes no log entries.
        /// </summary>
        public void SetParameterCAchse(out int ErrorCode)
        {
            // m1 to m4 stay 0 for 5-axis controls, where they are not sent.
            int m1 = 0, m2 = 0, m3 = 0, m4 = 0;
            ErrorCode = 0;

            // Runs before the command, so the fields sent below are read after it returns.
            CalcParameterCAchse();

            if ((DAT.COMD.ControlProps & DEF.CP_5AXIS) == 0)
            {
                // m3 and m4 are fixed at 31 for these controls.
                m3 = 31;
                m4 = 31;
                // ServoRampe 0 to 8 picks m1 from 255 down to 15, so 3 gives 140; any other value
                // leaves m1 at 0.
                if (DAT.A.ServoRampe == 0)
                {
                    m1 = 255;
                }
                else if (DAT.A.ServoRampe == 1)
                {
                    m1 = 211;
                }
                else if (DAT.A.ServoRampe == 2)
                {
                    m1 = 151;
                }
                else if (DAT.A.ServoRampe == 3)
                {
                    m1 = 140;
                }
                else if (DAT.A.ServoRampe == 4)
                {
                    m1 = 130;
                }
                else if (DAT.A.ServoRampe == 5)
                {
                    m1 = 110;
                }
                else if (DAT.A.ServoRampe == 6)
                {
                    m1 = 91;
                }
                else if (DAT.A.ServoRampe == 7)
                {
                    m1 = 31;
                }
                else if (DAT.A.ServoRampe == 8)
                {
                    m1 = 15;
                }

                // ServoRampeNothalt 0 to 8 picks m2 from 190 down to 4, so 5 gives 62; any other
                // value leaves m2 at 0.
                if (DAT.A.ServoRampeNothalt == 0)
                {
                    m2 = 190;
                }
                else if (DAT.A.ServoRampeNothalt == 1)
                {
                    m2 = 170;
                }
                else if (DAT.A.ServoRampeNothalt == 2)
                {
                    m2 = 150;
                }
                else if (DAT.A.ServoRampeNothalt == 3)
                {
                    m2 = 140;
                }
                else if (DAT.A.ServoRampeNothalt == 4)
                {
                    m2 = 124;
                }
                else if (DAT.A.ServoRampeNothalt == 5)
                {
                    m2 = 62;
                }
                else if (DAT.A.ServoRampeNothalt == 6)
                {
                    m2 = 31;
                }
                else if (DAT.A.ServoRampeNothalt == 7)
                {
                    m2 = 15;
                }
                else if (DAT.A.ServoRampeNothalt == 8)
                {
                    m2 = 4;
                }
            }

            // The command is sent for every control type; the payload follows only if it was
            // accepted.
            SendBef(BEF.BEF_C_PARA, BEF.BEF_LEN_NORMAL, out ErrorCode, NormTOut);
            if (ErrorCode == 0)
            {
                // Common part in this order: edge byte, steps per revolution, maximum step
                // counter, MSchritte, KSchritte; the control-specific tail follows.
                SendByte(FallendeFlanken);
                SendInt(DAT.A.SchritteProUmdrehungCAchse, ref ErrorCode);
                SendInt(MaxSchrittzaehler, ref ErrorCode);
                SendByte(MSchritte);
                SendByte(KSchritte);

                if ((DAT.COMD.ControlProps & DEF.CP_5AXIS) == 0)
                {
                    // Non-5-axis tail order is m3, m4, m1, m2, then EncoderCAxis twice.
                    SendByte(m3);
                    SendByte(m4);
                    SendByte(m1);
                    SendByte(m2);
                    SendByte(DAT.A.EncoderCAxis);
                    SendByte(DAT.A.EncoderCAxis);
                }
                else
                {
                    SendByte(DAT.A.EncoderCAxis);
                }
            }
            // Handshake: D_PCB, then D_BEF_CORRECT, only while ErrorCode is 0.
            if (ErrorCode == 0)
            {
                WaitCode(BEF.D_PCB, out ErrorCode);
                if (ErrorCode == 0)
                {
                    WaitCode(BEF.D_BEF_CORRECT, out ErrorCode);
                }
            }
        }
    }
}
