/*
 * Drives machine axes through a serial motion controller until a digital input matches a mask and
 * pattern or a travel limit is reached, and builds probing and tool-length-sensor routines on
 * that. FahreBisDinOderWeg turns a position into a step count for one of X, Y or Z. It sends
 * command 201 with address, direction, steps, a timer value and the stop conditions, waits for
 * acknowledge 0x6 and then calls HandleStep. FahreBisDinOderWeg_mehrachs does the same for several
 * axes with command 243. The probing wrappers and the WZL routines only prepare parameters and
 * call these or UGerade, and they read and write shared state in DAT.A such as positions,
 * reference offsets, brake factors, StopFlag and intKosyPerBefehl.
 */
using System;

namespace KOSY_MOVE
{
    public partial class Move_Kosy
    {
        #region internal methods

        #region Pub

        #region Pos


        #region Bis Din oder Weg

        /// <summary>
        /// Fährt in die angegebene Richtung Weg Schritte bis das Din auf High ist, oder der Weg ausgefahren wurde
        /// </summary>
        /// <param name="Motor">Motor, der angesteuert werden soll</param>
        /// <param name="Weg">Weg in Schritten</param>
        /// <param name="Geschw">Geschwindigkeit, mit der der Motor gefahren wird</param>
        /// <returns>True, wenn alles geklappt hat</returns>
        /// 
        public bool FahreBisDinOderWeg(int Motor, double Weg, double Geschw, int Maske, int Muster, int Bedingungen, out int ErrorCode)
        {
            // Delegates with ignoreStartStop false, so the requested speed is capped at
            // DAT.A.KosyRampeStart.
            ErrorCode = 0;
            return FahreBisDinOderWeg(Motor, Weg, Geschw, false, Maske, Muster, Bedingungen, out ErrorCode);
        }
        /// <summary>
        /// Bit 0x2 of Bedingungen makes Weg relative to the actual position, and bit 0x4 skips the
        /// range check. The whole value is also sent to the controller as the logic byte, and
        /// ignoreStartStop lets Geschw exceed the start/stop speed. Returns true without moving
        /// when the target equals the current step position.
        /// </summary>
        public bool FahreBisDinOderWeg(int Motor, double Weg, double Geschw, bool ignoreStartStop, int Maske, int Muster, int Bedingungen, out int ErrorCode)
        {
            ErrorCode = 0;
            int Timerwert;
            int Motoradresse = 0;
            int MotoradresseRamp = 0;
            int Richtung = 0;
            int WegSchritte = 0;
            int StopMaske = 0;
            int StopMuster = 0;
            int Trennzeichen = 0;
            int WegSchritteSP = 0;
            // Percentage applied to the start speed; X and Y keep 100, Z takes DAT.A.BremsZFaktor.
            int Bremsfaktor = 100;
            bool weitermachen = false;
            bool Erfolg = false;

            // Abfangen von Fahren wenn letzter Fehler nicht zurückgesetzt wurde

            if ((DAT.COMD.ControlProps & 16384u) == 16384u)
            {
                // Both gates must pass for any command to be sent; without property bit 16384 or
                // below ControlVersion 643 the method reports success with nothing moved.
                if (DAT.A.ControlVersion >= 643)
                {
                    // Bedingungen is sent as the logic byte and must be positive; 0 or a negative
                    // value fails with code 19 and an ErrorHinweis text.
                    if (Bedingungen > 0)
                    {
                        Trennzeichen = Bedingungen;
                    }
                    else
                    {
                        ErrorCode = 19;
                        DAT.A.ErrorHinweis = "Die Bedingungen für die Antastfahrt (Parameter T) sind 0!";
                        return false;
                    }

                    // Only one axis is driven: X is tested first, then Y, then Z, so Motor 3 moves
                    // only X.
                    StopMaske = Maske;
                    StopMuster = Muster;

                    // Welcher Motor soll gefahren werden
                    if ((Motor & 1) == 1)
                    {
                        // Anzahl der zu fahrenden Schritte berechnen
                        if ((Bedingungen & 0x2) != 0) //Wert wird als Relativbewegung gesehen
                            DAT.A.PosSollX = DAT.A.PosIstX + Weg;
                        else
                            DAT.A.PosSollX = DAT.A.TempPosRefX + DAT.A.PosRefX + Weg;

                        // Rounds to whole steps by adding 0.5 and truncating; e.g. PosSollX 10.003
                        // with AchsFaktorX 0.0025 gives 4001.2 + 0.5 = 4001.7, so 4001 steps.
                        // Truncation goes toward zero, so -1.2 steps becomes 0, not -1.
                        DAT.A.StepsSollX = (int)((DAT.A.PosSollX / (double)DAT.A.AchsFaktorX) + 0.5);

                        if ((Bedingungen & 0x4) == 0) //Kontrolle ob Position im erlaubten Bereich
                        {
                            // Accepts step targets from 0 to StepsMaxX + 2; outside that the
                            // method returns 1 (2 for Y, 4 for Z) before any byte is sent.
                            if (0 > DAT.A.StepsSollX || DAT.A.StepsSollX > (DAT.A.StepsMaxX + 2))
                            {
                                ErrorCode = 1;
                                return false;
                            }
                        }

                        // Maps the axis flag to a controller address; a false return ends the call
                        // with code 19.
                        weitermachen = MISC.MiscUtils.MotorFlagZuAdresse(1, ref Motoradresse);
                        if (!weitermachen)
                        {
                            ErrorCode = 19;
                            return false;
                        }
                        MotoradresseRamp = Motoradresse;
                        // The signed difference of target and actual steps gives the direction;
                        // its absolute value is the step count sent.
                        DAT.A.StepsDiffX = DAT.A.StepsSollX - DAT.A.StepsIstX;
                        DAT.A.StepsDiffAbsX = Math.Abs(DAT.A.StepsDiffX);

                        // Kontrolle zum verhindern in nullschritten fahren
                        if (DAT.A.StepsDiffAbsX == 0)
                        {
                            // Returns before intKosyPerBefehl is set and before the command, so
                            // nothing reaches the controller.
                            ErrorCode = 0;
                            return true;
                        }

                        // Direction byte 0 when the step count grows or stays, 1 when it shrinks.
                        if (DAT.A.StepsDiffX >= 0)
                            Richtung = 0;
                        else
                            Richtung = 1;
                        WegSchritteSP = DAT.A.StepsDiffAbsX;

                        Bremsfaktor = 100; // Prozent
                    }
                    else if ((Motor & 2) == 2)
                    {
                        // Anzahl der zu fahrenden Schritte berechnen
                        if ((Bedingungen & 0x2) != 0) //Wert wird als Relativbewegung gesehen
                            DAT.A.PosSollY = DAT.A.PosIstY + Weg;
                        else
                            DAT.A.PosSollY = DAT.A.TempPosRefY + DAT.A.PosRefY + Weg;

                        // Same rounding, range check and address lookup as for X, with the Y
                        // fields and error code 2.
                        DAT.A.StepsSollY = (int)((DAT.A.PosSollY / (double)DAT.A.AchsFaktorY) + 0.5);

                        if ((Bedingungen & 0x4) == 0) //Kontrolle ob Position im erlaubten Bereich
                        {
                            if (0 > DAT.A.StepsSollY || DAT.A.StepsSollY > (DAT.A.StepsMaxY + 2))
                            {
                                ErrorCode = 2;
                                return false;
                            }
                        }

                        weitermachen = MISC.MiscUtils.MotorFlagZuAdresse(2, ref Motoradresse);
                        if (!weitermachen)
                        {
                            ErrorCode = 19;
                            return false;
                        }
                        MotoradresseRamp = Motoradresse;
                        DAT.A.StepsDiffY = DAT.A.StepsSollY - DAT.A.StepsIstY;
                        DAT.A.StepsDiffAbsY = Math.Abs(DAT.A.StepsDiffY);

                        // Kontrolle zum verhindern in nullschritten fahren
                        if (DAT.A.StepsDiffAbsY == 0)
                        {
                            ErrorCode = 0;
                            return true;
                        }

                        if (DAT.A.StepsDiffY >= 0)
                            Richtung = 0;
                        else
                            Richtung = 1;
                        WegSchritteSP = DAT.A.StepsDiffAbsY;

                        Bremsfaktor = 100; // Prozent
                    }
                    else if ((Motor & 4) == 4)
                    {
                        // Anzahl der zu fahrenden Schritte berechnen
                        if ((Bedingungen & 0x2) != 0) //Wert wird als Relativbewegung gesehen
                            DAT.A.PosSollZ = DAT.A.PosIstZ - Weg;
                        else
                            DAT.A.PosSollZ = DAT.A.TempPosRefZ + DAT.A.PosRefZ - Weg;

                        // Unlike X and Y, PosSollZ subtracts Weg, so a positive Weg lowers the Z
                        // target; e.g. relative with PosIstZ 20 and Weg 5 gives 15.
                        DAT.A.StepsSollZ = (int)((DAT.A.PosSollZ / (double)DAT.A.AchsFaktorZ) + 0.5);

                        if ((Bedingungen & 0x4) == 0) //Kontrolle ob Position im erlaubten Bereich
                        {
                            if (0 > DAT.A.StepsSollZ || DAT.A.StepsSollZ > (DAT.A.StepsMaxZ + 2))
                            {
                                ErrorCode = 4;
                                return false;
                            }
                        }

                        weitermachen = MISC.MiscUtils.MotorFlagZuAdresse(4, ref Motoradresse);
                        if (!weitermachen)
                        {
                            ErrorCode = 19;
                            return false;
                        }
                        MotoradresseRamp = Motoradresse;
                        DAT.A.StepsDiffZ = DAT.A.StepsSollZ - DAT.A.StepsIstZ;
                        DAT.A.StepsDiffAbsZ = Math.Abs(DAT.A.StepsDiffZ);

                        // Kontrolle zum verhindern in nullschritten fahren
                        if (DAT.A.StepsDiffAbsZ == 0)
                        {
                            ErrorCode = 0;
                            return true;
                        }

                        if (DAT.A.StepsDiffZ >= 0)
                            Richtung = 0;
                        else
                            Richtung = 1;
                        WegSchritteSP = DAT.A.StepsDiffAbsZ;

                        // Z gets its own percentage, which lowers the start speed computed below
                        // for this axis only.
                        Bremsfaktor = DAT.A.BremsZFaktor;
                    }

                    // Example: Geschw 800, KosyRampeStart 500, Bremsfaktor 80 and
                    // DAT.A.BremsFaktor 50 give min(500, 800) = 500, then 500 * 80 / 100 = 400 and
                    // 400 * 50 / 100 = 200. Integer division follows each multiply, and Math.Max
                    // keeps at least 1. With ignoreStartStop the 800 goes in unclipped.
                    WegSchritte = (int)Geschw;
                    if (!ignoreStartStop)
                        WegSchritte = Math.Min(DAT.A.KosyRampeStart, WegSchritte);
                    WegSchritte = Math.Max(1, WegSchritte * Bremsfaktor / 100 * DAT.A.BremsFaktor / 100);
                    // Converts the reduced speed into the timer value sent in the frame.
                    CalcStartStopMasterTimerwert(WegSchritte, out Timerwert);
                    // Marks a running controller command; it is cleared at the end of the method.
                    DAT.A.intKosyPerBefehl = true;

                    // Each send runs only while ErrorCode is still 0, so the first failure stops
                    // the sequence and its code reaches the caller. The order of the sends forms
                    // the frame, so reordering changes what the controller reads.
                    myOutCOM.SendBef(201, 22, out ErrorCode, 1000);

                    if (ErrorCode == 0)
                        myOutCOM.SendByte(Motoradresse, out ErrorCode);

                    if (ErrorCode == 0)
                        myOutCOM.SendByte(Richtung, out ErrorCode);

                    // The step count is the absolute difference; the sign already travels in
                    // Richtung.
                    if (ErrorCode == 0)
                        myOutCOM.SendLong(WegSchritteSP, ref ErrorCode);

                    if (ErrorCode == 0)
                        myOutCOM.SendLongInt(Timerwert, ref ErrorCode);

                    // Trennzeichen holds the full Bedingungen value, including the relative and
                    // range-check bits.
                    if (ErrorCode == 0) //LogikMuster 
                        myOutCOM.SendByte(Trennzeichen, out ErrorCode);

                    if (ErrorCode == 0) //Maske
                        myOutCOM.SendByte(StopMaske, out ErrorCode);

                    if (ErrorCode == 0) //Muster
                        myOutCOM.SendByte(StopMuster, out ErrorCode);

                    // After acknowledge 0x6, HandleStep follows the running move and its ErrorCode
                    // decides the result; callers in this class handle 181 separately.
                    if (ErrorCode == 0)
                        myOutCOM.WaitCode(0x6, out ErrorCode);

                    if (ErrorCode == 0)
                    {
                        myOutCOM.HandleStep(ref ErrorCode);
                    }

                    if (ErrorCode == 0)
                        Erfolg = true;
                    else
                        Erfolg = false;
                }
                else
                {
                    Erfolg = true;
                }
            }
            else
            {
                Erfolg = true;
            }
            // Every path past the early returns clears the flag here, including the branches that
            // sent nothing.
            DAT.A.intKosyPerBefehl = false;
            return Erfolg;
        }

        /// <INHALT>
        /// Antastfunktion
        /// 
        /// input:
        /// Parameter: Motor,Weg,Geschwindigkeit,Maske,Muster,Bedingungen
        /// </INHALT>>
        public bool TasteAn(DAT.A.ABTAST_PARAMETER_MOVE antasten, ref int ErrorCode)
        {
            // Forwards all fields of antasten unchanged, with the start/stop cap active.
            bool Erfolg = false;
            ErrorCode = 0;
            Erfolg = FahreBisDinOderWeg(antasten.Motor, antasten.Weg, antasten.Geschwindigkeit, antasten.Maske, antasten.Muster, antasten.Bedingungen, out ErrorCode);
            return Erfolg;
        }

        /// <INHALT>
        /// Antastfunktion mit Weg
        /// 
        /// input:
        /// Parameter: Motor,Weg,Geschwindigkeit,Maske,Muster,Bedingungen
        /// Weg
        /// </INHALT>>
        public bool TasteAnWeg(DAT.A.ABTAST_PARAMETER_MOVE antasten, double _Antastweg, out int ErrorCode)
        {
            // Same as TasteAn, except the travel comes from _Antastweg instead of antasten.Weg.
            bool Erfolg = false;
            ErrorCode = 0;
            Erfolg = FahreBisDinOderWeg(antasten.Motor, _Antastweg, antasten.Geschwindigkeit, antasten.Maske, antasten.Muster, antasten.Bedingungen, out ErrorCode);
            return Erfolg;
        }

        /// <INHALT>
        /// Antastfunktion mit Position
        /// 
        /// input:
        /// Parameter: Motor,Weg,Geschwindigkeit,Maske,Muster,Bedingungen
        /// Position
        /// </INHALT>>
        public bool TasteAnPosition(DAT.A.ABTAST_PARAMETER_MOVE antasten, double _Antastposition, ref int ErrorCode)
        {
            bool Erfolg = false;
            double _Antastweg = 0.0;
            // Converts an absolute probe position into the Weg that FahreBisDinOderWeg expects;
            // for a Motor other than 1, 2 or 4 the Weg stays 0.
            if (antasten.Motor == 1)
            {
                // Weg is the reference sum minus the position; e.g. TempPosRefX 10, PosRefX 40 and
                // position 15 give 35.
                _Antastweg = DAT.A.TempPosRefX + DAT.A.PosRefX - _Antastposition;
            }
            else if (antasten.Motor == 2)
            {
                _Antastweg = DAT.A.TempPosRefY + DAT.A.PosRefY - _Antastposition;
            }
            else if (antasten.Motor == 4)
            {
                // In relative mode Weg = PosIstZ + position - TempPosRefZ - PosRefZ, and
                // FahreBisDinOderWeg then computes PosSollZ = PosIstZ - Weg = TempPosRefZ +
                // PosRefZ - position; e.g. references 30 and 0 with position 5 target 25.
                if ((antasten.Bedingungen & 0x2) == 0x2)
                    _Antastweg = -(DAT.A.TempPosRefZ + DAT.A.PosRefZ - _Antastposition - DAT.A.PosIstZ);
                else
                    _Antastweg = DAT.A.PosIstZ - _Antastposition;
            }
            ErrorCode = 0;
            Erfolg = FahreBisDinOderWeg(antasten.Motor, _Antastweg, antasten.Geschwindigkeit, antasten.Maske, antasten.Muster, antasten.Bedingungen, out ErrorCode);
            return Erfolg;
        }

        /// <INHALT>
        /// Freifahren des Antasters, ohne auf Eingangssignale zu achten.
        /// 
        /// input:
        /// Parameter: Motor,Weg,Geschwindigkeit,Maske,Muster,Bedingungen
        /// Maske
        /// Muster
        /// SollEingang
        /// </INHALT>>
        public bool FahreFrei(DAT.A.ABTAST_PARAMETER_MOVE freifahren, out int ErrorCode)
        {
            // Passes freifahren unchanged, so whether inputs matter depends on the mask, pattern
            // and conditions the caller puts into it.
            bool Erfolg = false;
            ErrorCode = 0;
            Erfolg = FahreBisDinOderWeg(freifahren.Motor, freifahren.Weg, freifahren.Geschwindigkeit, freifahren.Maske, freifahren.Muster, freifahren.Bedingungen, out ErrorCode);
            return Erfolg;
        }

        /// <INHALT>
        /// Fährt zur Anfahrtshöhe
        /// 
        /// input:
        /// Motor
        /// Anfahrhoehe
        /// Geschwindigkeit
        /// </INHALT>>
        public bool FahreAn(int Motor, double Anfahrhoehe, double Geschwindigkeit, ref int ErrorCode)
        {
            // Passes MassArt 0 on to UGerade.
            return FahreAn(Motor, 0, Anfahrhoehe, Geschwindigkeit, ref ErrorCode);
        }

        public bool FahreAn(int Motor, int MassArt, double Anfahrhoehe, double Geschwindigkeit, ref int ErrorCode)
        {
            bool Erfolg = false;
            double XWeg = 0.0;
            double YWeg = 0.0;
            double ZWeg = 0.0;
            double CWeg = 0.0;
            // Every axis bit set in Motor gets the same distance, bit 8 adds the C axis, and Z
            // receives -Anfahrhoehe.
            if ((Motor & 1) == 1)
                XWeg = Anfahrhoehe;
            if ((Motor & 2) == 2)
                YWeg = Anfahrhoehe;
            if ((Motor & 4) == 4)
                ZWeg = -Anfahrhoehe;
            if ((Motor & 8) == 8)
                CWeg = Anfahrhoehe;

            // Success depends only on the ErrorCode that UGerade returns.
            UGerade(Motor, MassArt, 0, XWeg, YWeg, ZWeg, CWeg, out ErrorCode);
            if (ErrorCode == 0)
                Erfolg = true;
            return Erfolg;
        }

        /// <summary>
        /// Repeats a move to ZielPos and retracts Z by Rueckzug after each move that ends without
        /// error, until a move ends with 181, which counts as success. Bedingungen 16 leaves bit
        /// 0x2 clear, so ZielPos is absolute, and bit 0x4 clear, so the range check applies. The
        /// speed is DAT.A.KosyRampeStart.
        /// </summary>
        public bool FahreMitRueckzug(int Motor, double ZielPos, double Rueckzug, int Maske, int Muster, ref int ErrorCode)
        {
            bool Erfolg = false;
            bool _Erfolg = true;
            int Bedingungen = 16;
            int i = 0;
            do
            {
                _Erfolg = FahreBisDinOderWeg(Motor, ZielPos, DAT.A.KosyRampeStart, Maske, Muster, Bedingungen, out ErrorCode);
                if (_Erfolg && ErrorCode == 0)
                {
                    i += 1;
                    // Relative Z retract (MassArt 1) by -Rueckzug; if it fails, its nonzero
                    // ErrorCode ends the loop.
                    UGerade(4, 1, 0, 0, 0, -Rueckzug, 0.0, out ErrorCode);
                }
                else if (ErrorCode == 181)
                {
                    // Code 181 from the move ends the loop as success and is cleared.
                    Erfolg = true;
                    ErrorCode = 0;
                }
            }
            while (!(Erfolg || ErrorCode != 0));

            if (Erfolg && ErrorCode == 0)
            {
                // After success, one more retract follows only if at least one earlier move
                // completed, counted in i.
                if (i > 0)
                    UGerade(4, 1, 0, 0, 0, -Rueckzug, 0.0, out ErrorCode);
            }

            // An error left by the final retract turns the result into false.
            if (ErrorCode != 0)
                Erfolg = false;

            return Erfolg;
        }

        #endregion

        #endregion

        #endregion

        #region PubRegie



        public void WZLCheckToolEmpty(double maxAntastweg, out int ErrorCode)
        {
            // Uses DAT.A.KosyRampeStart as the speed.
            ErrorCode = 0;
            WZLCheckToolEmpty(maxAntastweg, DAT.A.KosyRampeStart, out ErrorCode);
        }

        public void WZLCheckToolEmpty(double maxAntastweg, double speed, out int ErrorCode)
        {
            // Moves Z relatively by maxAntastweg while watching the tool sensor input. A move that
            // completes without error and without StopFlag yields 369, a move that ends with 181
            // yields 0, and other move errors are returned.
            ErrorCode = 0;
            int locErrorCode = 0;
            DAT.A.intKosyPerBefehl = true;
            DAT.A.StopFlag = false;
            double locSpeed = speed;
            // Both brake percentages are applied with truncation and a floor of 1; e.g. 500 with
            // BremsFaktor 80 and BremsZFaktor 50 gives 400, then 200.
            locSpeed = Math.Max(1, (int)(locSpeed * DAT.A.BremsFaktor / 100.0));
            locSpeed = Math.Max(1, (int)(locSpeed * DAT.A.BremsZFaktor / 100.0));
            bool retVal = false;
            bool weitermachen = false;
            int Maske = 0;
            int Muster = 0;
            int Bedingungen = 0;

            // Watches input bit 1; the expected pattern is 1 when DAT.A.WzL_istOeffner is set,
            // else 0.
            Maske = 1;
            if (DAT.A.WzL_istOeffner)
                Muster = 1;
            else
                Muster = 0;
            // 18 = 0x10 | 0x2: a relative move with the range check active.
            Bedingungen = 18;

            retVal = FahreBisDinOderWeg(4, maxAntastweg, locSpeed, true, Maske, Muster, Bedingungen, out locErrorCode);

            // ErrorCode is still 0 here and the move's code sits in locErrorCode, so only retVal
            // and StopFlag decide this branch.
            if (retVal && ErrorCode == 0 && !DAT.A.StopFlag)
            {
                ErrorCode = 369;
            }
            else
            {
                // 181 from the move maps to 0; any other move error is passed on.
                if (locErrorCode != 0)
                {
                    if (locErrorCode == 181)
                        ErrorCode = 0;
                    else
                        ErrorCode = locErrorCode;
                }
                else
                {
                    ErrorCode = 0;
                }
            }
            DAT.A.intKosyPerBefehl = false;
        }

        /// <summary>
        /// Moves every axis whose bit i (0 to 7) is set in Motor toward Wege[i] in one command 243
        /// frame. Wege is read only at the indices of set bits, so it needs an entry for the
        /// highest set bit.
        /// </summary>
        public bool FahreBisDinOderWeg_mehrachs(int Motor, double[] Wege, double Geschw, bool ignoreStartStop, int Maske, int Muster, int Bedingungen, out int ErrorCode)
        {
            ErrorCode = 0;
            bool Erfolg = false;
            bool weitermachen = false;
            int locendmotor = Motor;
            int Richtung = 0;
            int locdincheck = 0;
            int Bedingungenint = 0;
            int Trennzeichen = 0;
            int WegSchritteSP = 0;
            int Bremsfaktor = 100;
            int IntTimer;
            int i;
            int j;
            int[] IntWegSchritteSP = new int[8];
            double[] Sollpos = new double[8];
            // Fills eight-element arrays from DAT.A for each position kind in DAT.A.posType; the
            // loops below read them by axis index.
            SetzePositionenInArray(DAT.A.posType.SollPos, out Sollpos);
            double[] Istpos = new double[8];
            SetzePositionenInArray(DAT.A.posType.IstPos, out Istpos);
            double[] TempRef = new double[8];
            SetzePositionenInArray(DAT.A.posType.TempRef, out TempRef);
            double[] Refpos = new double[8];
            SetzePositionenInArray(DAT.A.posType.Refpos, out Refpos);
            int[] Soll = new int[8];
            SetzePositionenInArray(DAT.A.posType.Soll, out Soll);
            int[] Ist = new int[8];
            SetzePositionenInArray(DAT.A.posType.Ist, out Ist);
            int[] MaxSteps = new int[8];
            SetzePositionenInArray(DAT.A.posType.MaxSteps, out MaxSteps);
            double[] AchsFaktor = new double[8];
            SetzePositionenInArray(DAT.A.posType.AchsFaktor, out AchsFaktor);
            int[] Bremsfaktoren = new int[8];
            SetzePositionenInArray(DAT.A.posType.Bremsfaktor, out Bremsfaktoren);

            // Runs only with property bit 16384 and ControlVersion up to 648, or 649 with
            // VerMinorMaster below 38; otherwise it returns true without sending.
            if ((DAT.COMD.ControlProps & 16384u) == 16384u &&
               ((DAT.A.ControlVersion <= 649) && ((DAT.A.ControlVersion != 649) || (DAT.A.VerMinorMaster < 38))))
            {

                // As in the single-axis move, Bedingungen must be positive, else 19.
                if (Bedingungen > 0)
                {
                    Bedingungenint = Bedingungen;
                }
                else
                {
                    ErrorCode = 19;
                    return false;
                }

                locdincheck = Maske;
                Trennzeichen = Muster;

                // Relative targets add Wege[i] to Istpos, absolute ones to TempRef + Refpos;
                // unlike the single-axis move, no axis has its sign inverted.
                if ((Bedingungenint & 0x2) != 0) //Wert wird als Relativbewegung gesehen
                {
                    for (i = 0; i <= 7; i++)
                    {
                        j = (int)Math.Pow(2, i);

                        if ((j & locendmotor) != 0)
                            Sollpos[i] = Istpos[i] + Wege[i];
                    }
                }
                else
                {
                    for (i = 0; i <= 7; i++)
                    {
                        j = (int)Math.Pow(2, i);

                        if ((j & locendmotor) != 0)
                            Sollpos[i] = TempRef[i] + Refpos[i] + Wege[i];
                    }
                }

                for (i = 0; i <= 7; i++)
                {
                    j = (int)Math.Pow(2, i);

                    if ((j & locendmotor) != 0)
                    {
                        // Rounded like the single-axis step target, but IntWegSchritteSP keeps the
                        // absolute target steps, and that value is what gets sent, not the
                        // difference.
                        IntWegSchritteSP[i] = (int)((Sollpos[i] / AchsFaktor[i]) + 0.5);


                        WegSchritteSP = IntWegSchritteSP[i] - Ist[i];

                        // Richtung is a bit mask: bit j is set for a non-negative difference and
                        // cleared for a negative one.
                        if (WegSchritteSP >= 0)
                            Richtung |= j; // wird genutzt bei 4 Achser BitMask
                        else
                            Richtung &= ~j; // wird genutzt bei 4 Achser BitMask

                        // Axes already at their target leave locendmotor, so they are neither sent
                        // nor used for the brake percentage.
                        WegSchritteSP = Math.Abs(WegSchritteSP);
                        if (WegSchritteSP <= 0)
                            locendmotor &= ~j;
                        else
                            weitermachen |= true;



                        //Kontrolle ob Position im erlaubten Bereich liegt
                        if ((Bedingungenint & 0x4) == 0)
                        {
                            // Each out-of-range axis ORs a flag into ErrorCode, so several
                            // failures combine; axes 0 to 3 use 1, 2, 4 and 8, axes 4 to 7 the
                            // values listed.
                            if (0 > IntWegSchritteSP[i] || IntWegSchritteSP[i] > (MaxSteps[i] + 2))
                            {
                                if (i == 7)
                                    ErrorCode |= 0x13;
                                else if (i == 6)
                                    ErrorCode |= 0x80;
                                else if (i == 5)
                                    ErrorCode |= 0x40;
                                else if (i == 4)
                                    ErrorCode |= 0x20;
                                else ErrorCode |= (int)Math.Pow(2, i); ;
                            }
                        }
                    }
                    else
                    {
                        // Unselected axes get zeroed targets and are skipped when sending.
                        Sollpos[i] = 0.0;
                        IntWegSchritteSP[i] = 0;
                    }
                }

                // The combined flags are shifted into error-code ranges; e.g. axis 4 alone gives
                // 0x20 + 0xAB = 203, axis 3 gives 8 + 0x7C = 132, and flags below 8 such as 1 for
                // axis 0 stay unchanged.
                if (ErrorCode != 0) //Fehlerbehandlung
                {
                    if (ErrorCode >= 8 && ErrorCode <= 0x1F)
                        ErrorCode += +(0x7C);
                    else if (ErrorCode > 0x1F && ErrorCode <= 0x27)
                        ErrorCode += +(0xAB);
                    else if (ErrorCode > 0x3F && ErrorCode < 0x80)
                        ErrorCode += +(0xB7);
                    else if (ErrorCode >= 0x80 && ErrorCode < 0xC0)
                        ErrorCode += +(0x97);
                    else if (ErrorCode >= 0xC0)
                        ErrorCode += +(0x77);
                    return false;
                }

                // Returns true with nothing sent when every selected axis already sits at its
                // target.
                if (locendmotor == 0)
                    return true;

                //StartStopMasterZeitWert ermitteln
                for (i = 0; i <= 7; i++)
                {
                    // Takes the smallest brake percentage among the moving axes, starting from
                    // 100, so that axis limits the shared start speed.
                    j = (int)Math.Pow(2, i);
                    if ((j & locendmotor) != 0)
                        Bremsfaktor = Math.Min(Bremsfaktor, Bremsfaktoren[i]);
                }

                // Same speed clamping and scaling as the single-axis move.
                WegSchritteSP = (int)Geschw;
                if (!ignoreStartStop)
                    WegSchritteSP = Math.Min(DAT.A.KosyRampeStart, WegSchritteSP);
                WegSchritteSP = Math.Max(1, WegSchritteSP * Bremsfaktor / 100 * DAT.A.BremsFaktor / 100);
                CalcStartStopMasterTimerwert(WegSchritteSP, out IntTimer);

                // Frame: axis mask, direction mask, timer, conditions, mask, pattern, then one
                // long per moving axis in ascending bit order.
                myOutCOM.SendBef(243, 22, out ErrorCode, 1000);

                if (ErrorCode == 0)
                    myOutCOM.SendByte(locendmotor, out ErrorCode);

                if (ErrorCode == 0)
                    myOutCOM.SendByte(Richtung, out ErrorCode);

                if (ErrorCode == 0)
                    myOutCOM.SendLongInt(IntTimer, ref ErrorCode);

                if (ErrorCode == 0) //LogikMuster 
                    myOutCOM.SendByte(Bedingungenint, out ErrorCode);

                if (ErrorCode == 0) //Maske
                    myOutCOM.SendByte(Maske, out ErrorCode);

                if (ErrorCode == 0) //Muster
                    myOutCOM.SendByte(Muster, out ErrorCode);

                for (i = 0; i <= 7; i++)
                {
                    j = (int)Math.Pow(2, i);
                    if ((j & locendmotor) != 0)
                    {
                        if (ErrorCode == 0)
                            myOutCOM.SendLong(IntWegSchritteSP[i], ref ErrorCode);
                    }
                }

                if (ErrorCode == 0)
                    myOutCOM.WaitCode(0x6, out ErrorCode);

                if (ErrorCode == 0)
                {
                    myOutCOM.HandleStep(ref ErrorCode);
                }

                // The result is taken from ErrorCode only when ControlVersion is below 648.
                if (DAT.A.ControlVersion < 648)
                {
                    if (ErrorCode == 0)
                        Erfolg = true;
                    else
                        Erfolg = false;
                }
            }
            else
            {
                Erfolg = true;
            }
            return Erfolg;
        }
        #endregion

        #region PubWZL
        private int MinimumAusArray(int[] arbeitsArray)
        {
            int i;
            int retVal = 0;
            int x = arbeitsArray.Length;
            for (i = 0; i < x; i++)
                retVal = Math.Min(retVal, arbeitsArray[i]);
            return retVal;
        }
        /// <INHALT>
        /// Vertielerroutine zum WZL-Antasten
        /// 
        /// F A L L
        /// 
        /// 1    werkstückvorgespannt     = &h01    nur WZL-Position anfahren
        /// 2    werkstücknichtvorgespant = &h02 + &h10 sicher oberhalb des Werkstückes positionieren + WZL-Position anfahren
        /// 3    WZL-BruchAntastung       = &h02 + &h04
        /// 4    WZL-BruchSuchen          = &h02 + &h08 + &h10 rapid zur WZL-Position, max. 5 WZL-Antastversuche beliebiger Code + arbeitenfünffacheBeschnittbreite
        ///                                &h08 = Ausgabe des Fehlers "Abbruch bzw. kein anderes Werkzeug mehr vermessen" wenn nichts mehr zum vermessen da ist
        /// 
        /// </INHALT>>
        public void WZLProzedurVerteiler(int prozedur, int localMotor, double zWeg, double tolerance, out int ErrorCode)
        {
            // Uses DAT.A.KosyRampeStart as the speed; the -1 is overwritten by the call.
            ErrorCode = -1;
            WZLProzedurVerteiler(prozedur, localMotor, zWeg, DAT.A.KosyRampeStart, tolerance, out ErrorCode);
        }

        /// <INHALT>
        /// Vertielerroutine zum WZL-Antasten
        /// 
        /// F A L L
        /// 
        /// 1    werkstückvorgespannt     = &h01    nur WZL-Position anfahren
        /// 2    werkstücknichtvorgespant = &h02 + &h10 sicher oberhalb des Werkstückes positionieren + WZL-Position anfahren
        /// 3    WZL-BruchAntastung       = &h02 + &h04
        /// 4    WZL-BruchSuchen          = &h02 + &h08 + &h10 rapid zur WZL-Position, max. 5 WZL-Antastversuche beliebiger Code + arbeitenfünffacheBeschnittbreite
        ///                                &h08 = Ausgabe des Fehlers "Abbruch bzw. kein anderes Werkzeug mehr vermessen" wenn nichts mehr zum vermessen da ist
        /// </INHALT>>
        public void WZLProzedurVerteiler(int prozedur, int localMotor, double zWeg, double speed, double tolerance, out int ErrorCode)
        {
            // Checks the parameters each procedure bit needs before anything moves; every failure
            // returns 19 with an ErrorHinweis text.
            ErrorCode = -1;

            if ((prozedur & 0x08) == 0x08)
            {
                // Bit 0x08 needs a positive tolerance.
                if (tolerance <= 0)
                {
                    ErrorCode = 19; //Abtastparameter falsch
                    DAT.A.ErrorHinweis = "Parameter T wurde mit " + tolerance.ToString() + " übergeben!";
                    return;
                }
            }

            if ((prozedur & 0x10) == 0x10)
            {
                // Bit 0x10 needs a positive zWeg.
                if (zWeg <= 0)
                {
                    ErrorCode = 19; //Abtastparameter falsch
                    DAT.A.ErrorHinweis = "Parameter Z wurde mit " + zWeg.ToString() + " übergeben!";
                    return;
                }
            }

            if ((prozedur & 0x02) == 0x02)
            {
                // Bit 0x02 needs an active tool numbered 1 to 20.
                if (!(DAT.A.ActiveTool > 0 && DAT.A.ActiveTool <= 20))
                {
                    ErrorCode = 19; //Kein Werkzeug aktiv
                    DAT.A.ErrorHinweis = "Kein Werkzeug aktiv!";
                    return;
                }
            }

            // Marks the procedure as a running controller command until it returns.
            DAT.A.intKosyPerBefehl = true;
            WZLSensorAntastenMitProzedur(prozedur, localMotor, zWeg, speed, tolerance, out ErrorCode);
            DAT.A.intKosyPerBefehl = false;
        }
        private void WZLSensorAntastenMitProzedur(int prozedur, int localMotor, double zWeg, double speed, double tolerance, out int ErrorCode)
        {
            // Runs the steps selected in prozedur in order: 0x01 approaches the sensor position,
            // 0x02 probes Z against input bit 1, 0x08 compares the hit with the stored height, and
            // 0x04 stores the height and shifts the Z references by the change.
            int locendmotor = localMotor;
            ErrorCode = 0;
            DAT.A.StopFlag = false;
            double locSpeed = speed;
            bool retVal = false;
            bool weitermachen = false;
            int Maske = 0;
            int Muster = 0;
            int Bedingungen = 0;
            double Abstandszwischenposition = 0.0;
            double PosIstZalt = 0.0;
            double posIstZ = -DAT.A.PosMaxZ;
            double MaxPosZ = 0;

            // prozedur exactly 1 only approaches; Motor 0 defaults to 7, i.e. X, Y and Z.
            if (prozedur == 1)
            {
                if (locendmotor == 0)
                    locendmotor = 7;
                WZLAnfahrenAbsolut(locendmotor, prozedur, out ErrorCode);
            }
            else
            {
                if ((prozedur & 0x01) == 0x01)
                {
                    if (locendmotor == 0)
                        locendmotor = 7;
                    WZLAnfahrenAbsolut(locendmotor, prozedur, out ErrorCode);
                    // An error or a set StopFlag ends the procedure before probing.
                    if (ErrorCode != 0 || DAT.A.StopFlag)
                        return;
                }

                if ((prozedur & 0x02) == 0x02)
                {
                    // Same truncating scaling by both brake percentages as in WZLCheckToolEmpty.
                    locSpeed = Math.Max(1, (int)(locSpeed * DAT.A.BremsFaktor / 100.0));
                    locSpeed = Math.Max(1, (int)(locSpeed * DAT.A.BremsZFaktor / 100.0));

                    Maske = 1;
                    if (DAT.A.WzL_istOeffner)
                        Muster = 1;
                    else
                        Muster = 0;

                    // Because FahreBisDinOderWeg subtracts Weg for Z, 0x10 targets PosIstZ + zWeg.
                    // Without it the target is PosIstZ - (-(PosMaxZ - PosIstZ - 1)) = PosMaxZ - 1.
                    if ((prozedur & 0x10) == 0x10)
                        posIstZ = -zWeg;
                    else
                        posIstZ = -(DAT.A.PosMaxZ - DAT.A.PosIstZ - 1);
                    // Relative move with range check, as in WZLCheckToolEmpty.
                    Bedingungen = 18;

                    retVal = FahreBisDinOderWeg(4, posIstZ, locSpeed, true, Maske, Muster, Bedingungen, out ErrorCode);

                    if (retVal && ErrorCode == 0 && !DAT.A.StopFlag)
                    {
                        ErrorCode = 0;
                        // Both values read the same DAT.A.PosIstZ, so each average below equals
                        // that position.
                        PosIstZalt = DAT.A.PosIstZ;
                        Abstandszwischenposition = DAT.A.PosIstZ;

                        if ((prozedur & 0x08) == 0x08 && !DAT.A.NoToolMeasured)
                        {
                            // The hit must lie within DAT.A.ToolsTolerance of the stored height
                            // WLAbsZAlt, else 366; e.g. stored 12.40, hit 12.55 and tolerance 0.1
                            // fail.
                            if (Math.Abs(Abstandszwischenposition - DAT.A.WLAbsZAlt) > DAT.A.ToolsTolerance)
                                ErrorCode = 366;
                            if (ErrorCode != 0 || DAT.A.StopFlag)
                                return;
                        }

                        if ((prozedur & 0x04) == 0x04)
                        {
                            // The first measurement after NoToolMeasured only stores the height
                            // and clears the flag; later ones also compute the offset.
                            if (DAT.A.NoToolMeasured)
                            {
                                DAT.A.WLAbsZAlt = (PosIstZalt + Abstandszwischenposition) / 2;
                                DAT.A.NoToolMeasured = false;
                            }
                            else
                            {
                                // e.g. stored 12.40 and new 12.55 give WLOffZ 0.15, which is then
                                // added to RefListe[1].Z.
                                DAT.A.WLOffZ = (PosIstZalt + Abstandszwischenposition) / 2 - DAT.A.WLAbsZAlt;
                                DAT.A.WLAbsZAlt = (PosIstZalt + Abstandszwischenposition) / 2;

                                DAT.A.RefListe[1].Z += DAT.A.WLOffZ;
                                // PosRefZ is rebuilt: reference 1 alone when it is active,
                                // otherwise reference 1 plus the active reference's Z.
                                if (DAT.A.intAktRefPunkt == 1)
                                    DAT.A.PosRefZ = DAT.A.RefListe[1].Z;
                                else
                                    DAT.A.PosRefZ = DAT.A.RefListe[1].Z + DAT.A.RefListe[DAT.A.intAktRefPunkt].Z;

                                // With both property bits set and CheckRegeln and
                                // TMRaAngeschlossen true, the TMRa values follow the same offset:
                                // the Z fields change by +WLOffZ, the others by
                                // TMRaWertAusZwert(-WLOffZ).
                                if ((DAT.COMD.ControlProps & 16384u) == 16384u)
                                {
                                    if ((DAT.COMD.ControlProps & 2u) == 2u)
                                    {
                                        if (DAT.A.CheckRegeln && DAT.A.TMRaAngeschlossen)
                                        {
                                            DAT.A.TMRaReferenz += TMRaWertAusZwert(-DAT.A.WLOffZ);
                                            DAT.A.TMRaReferenzZ -= -DAT.A.WLOffZ;
                                            DAT.A.TMRaAntast += TMRaWertAusZwert(-DAT.A.WLOffZ);
                                            DAT.A.TMRaAntastZ -= -DAT.A.WLOffZ;
                                        }
                                    }
                                }
                            }
                            if (ErrorCode != 0 || DAT.A.StopFlag)
                                return;
                        } //WZL-setzen
                    }
                    else //retVal
                    {
                        // 181 from the move, or a move that ends without error but also without
                        // success or with StopFlag set, becomes 373; other codes are kept.
                        if (ErrorCode != 0)
                        {
                            if (ErrorCode == 181)
                                ErrorCode = 373;
                            else
                                ErrorCode = ErrorCode;
                        }
                        else
                        {
                            ErrorCode = 373;
                        }
                    }
                }//WZL-antasten
            }
        }

        public void WZLAnfahren(int Motor, out int ErrorCode)
        {
            // Moves to the stored sensor position WLRefX/Y/Z: Z first moves by -(PosRefZ +
            // TempPosRefZ) and is homed, then X and Y move together, then Z.
            double freferenceX = 0.0;
            double freferenceY = 0.0;
            double freferenceZ = 0.0;
            ErrorCode = 0;
            int locmotor = 0;
            // All three stored coordinates at 0 count as no sensor position and give 372.
            if ((DAT.A.WLRefX == 0) && (DAT.A.WLRefY == 0) && (DAT.A.WLRefZ == 0))
            {
                ErrorCode = 372;
            }
            else
            {
                DAT.A.StopFlag = false;

                if ((Motor & 4) == 4)
                {
                    UGerade(0x4, 0, 0, 0, 0, -(DAT.A.PosRefZ + DAT.A.TempPosRefZ), 0, out ErrorCode);

                    RunHome(0x4, out ErrorCode);

                }

                if (ErrorCode == 0 && !DAT.A.StopFlag)
                {
                    if ((Motor & 1) == 1)
                    {
                        // Targets are corrected by how far the active reference differs from
                        // reference 1; e.g. WLRefX 100, PosRefX 20, TempPosRefX 5 and
                        // RefListe[1].X 15 give 100 - (25 - 15) = 90.
                        freferenceX = DAT.A.WLRefX - ((DAT.A.PosRefX + DAT.A.TempPosRefX) - DAT.A.RefListe[1].X);
                        locmotor |= 1;
                    }

                    if ((Motor & 2) == 2)
                    {
                        freferenceY = DAT.A.WLRefY - ((DAT.A.PosRefY + DAT.A.TempPosRefY) - DAT.A.RefListe[1].Y);
                        locmotor |= 2;
                    }

                    // X and Y move in one UGerade call with MassArt 0.
                    if ((Motor & 1) == 1 || (Motor & 2) == 2)
                        UGerade(locmotor, 0, 0, freferenceX, freferenceY, 0, 0, out ErrorCode);

                    if ((Motor & 4) == 4 && ErrorCode == 0 && !DAT.A.StopFlag)
                    {
                        // Z uses the same correction and moves last, only if everything before
                        // succeeded without StopFlag.
                        freferenceZ = DAT.A.WLRefZ - ((DAT.A.PosRefZ + DAT.A.TempPosRefZ) - DAT.A.RefListe[1].Z);
                        locmotor = 0x4;
                        UGerade(locmotor, 0, 0, 0, 0, freferenceZ, 0, out ErrorCode);
                    }
                }
            }
        }

        public void WZLAnfahrenAbsolut(int Motor, out int ErrorCode)
        {
            // Procedure 0 leaves bit 0x02 clear, so Z is not moved and homed first.
            WZLAnfahrenAbsolut(Motor, 0, out ErrorCode);
        }

        public void WZLAnfahrenAbsolut(int Motor, int Procedure, out int ErrorCode)
        {
            double freferenceX = 0.0;
            double freferenceY = 0.0;
            double freferenceZ = 0.0;
            ErrorCode = 0;
            int locmotor = 0;
            if ((DAT.A.WLRefX == 0) && (DAT.A.WLRefY == 0) && (DAT.A.WLRefZ == 0))
            {
                ErrorCode = 372;
            }
            else
            {
                DAT.A.StopFlag = false;

                if ((Motor & 4) == 4)
                {
                    // Z is moved and homed first only when Procedure has bit 0x02, lacks bit 0x20,
                    // and DAT.A.Kundennummer differs from the value tested.
                    if ((Procedure & 0x20) != 0x20)
                    {
                        if ((Procedure & 0x02) == 0x02 & !(DAT.A.Kundennummer == 26341))
                        {
                            UGerade(0x4, 0, 0, 0, 0, -(DAT.A.PosRefZ + DAT.A.TempPosRefZ), 0, out ErrorCode);
                            RunHome(0x4, out ErrorCode);
                        }
                    }
                }

                if (ErrorCode == 0 && !DAT.A.StopFlag)
                {
                    if ((Motor & 1) == 1)
                    {
                        // X and Y are corrected by the reference difference as in WZLAnfahren.
                        freferenceX = DAT.A.WLRefX - ((DAT.A.PosRefX + DAT.A.TempPosRefX) - DAT.A.RefListe[1].X);
                        locmotor |= 1;
                    }

                    if ((Motor & 2) == 2)
                    {
                        freferenceY = DAT.A.WLRefY - ((DAT.A.PosRefY + DAT.A.TempPosRefY) - DAT.A.RefListe[1].Y);
                        locmotor |= 2;
                    }

                    if ((Motor & 1) == 1 || (Motor & 2) == 2)
                        UGerade(locmotor, 0, 0, freferenceX, freferenceY, 0, 0, out ErrorCode);

                    if ((Motor & 4) == 4 && ErrorCode == 0 && !DAT.A.StopFlag)
                    {
                        // Unlike X and Y, the Z target ignores RefListe[1].Z and only removes the
                        // active reference sum; e.g. WLRefZ 50 with PosRefZ 10 and TempPosRefZ 2
                        // gives 38.
                        freferenceZ = DAT.A.WLRefZ - ((DAT.A.PosRefZ + DAT.A.TempPosRefZ));
                        locmotor = 0x4;
                        UGerade(locmotor, 0, 0, 0, 0, freferenceZ, 0, out ErrorCode);
                    }
                }
            }
        }
        #endregion

        #endregion
    }
}
