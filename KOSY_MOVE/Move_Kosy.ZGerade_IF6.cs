/*
 * Plans single-axis moves on a step-motor controller reached through myOutCOM, and chains such
 * moves into a multi-pass conical thread cut. The move methods turn a distance or target into a
 * step count. Most of them derive a start frequency from the shared DAT.A speed settings through a
 * chain of clamps and percentage scalings, and may pick ramp table indices through CalcSpeedWerte
 * or CalcSpeedWerteZ. Each move then sends a command, waits for READY_TO_RECIVE_DATA, streams the
 * ramp values, direction and step count in a fixed order, waits for READY_TO_EXECUTE and hands
 * control to HandleStep. Status flows back through the ErrorCode out parameter and shared DAT.A
 * fields, and DAT.A.StopFlag ends the thread-cutting passes early.
 */
using System;
using System.Linq;
using System.Windows.Forms;

namespace KOSY_MOVE
{
    public partial class Move_Kosy
    {
        #region Movesteps

        #region [ Gerade U ]
        /// <summary>
        /// Moves the U axis by WegU in the direction given by Richtung. The start frequency is
        /// built from LowSpeed and then scaled by BremsFaktor, BremsXFaktor and AchsFaktorX_100.
        /// The result picks either a direct timer value or a ramp profile, and that data is
        /// streamed to the controller after the MOVE command.
        /// </summary>
        public void WegfahrtUmitSchrittkontrolle(double WegU, int Richtung, out int ErrorCode)
        {
            ErrorCode = 0;

            // The step count is made positive, because the direction travels separately in the
            // Richtung byte. For a positive quotient the + 0.5 before truncation rounds half up,
            // so WegU / AchsFaktorU = 12.6 gives 13 steps.
            int StepsDiff = Math.Abs((int)(WegU / DAT.A.AchsFaktorU + 0.5));
            double StrFloat = StepsDiff;
            // StrFloat and StrIntern both hold StepsDiff. For any non-zero step count the ratio
            // StrIntern / StrFloat used below is therefore 1, and Beschleunigung works out to 100.
            double StrIntern = StepsDiff;

            // The integer start frequency is floored at 1. Its float twin below is floored at 0.01
            // and passes through the same chain, so a finer value survives for the servo timer
            // path and for RealLowSpeed.
            int StartFreq = (int)Math.Max(1.0, DAT.A.LowSpeed);
            int SollFreq;
            int BremsWert;
            int StartParFrequenz;
            int SollParFrequenz;

            int AnzBTKonstant = 0;
            int IndexStart = 0;
            int IndexSoll1 = 0;
            int IndexSoll2;

            // SlowOffset is cleared before the change notification, and only the servo branch
            // below sets it again to 128.
            DAT.A.SlowOffset = 0;
            OnMoveKosy_ValueChanged(8);

            double Beschleunigung;

            // Frequenzberechnung in Activ State
            float StartFreqFloat = (float)Math.Max(0.01, DAT.A.LowSpeed);
            // Both frequencies are capped at VG01Max1Achs before any scaling.
            StartFreq = Math.Min(StartFreq, DAT.A.VG01Max1Achs);
            StartFreqFloat = (float)Math.Min(StartFreqFloat, (double)DAT.A.VG01Max1Achs);
            // BremsFaktor is applied as a percentage: StartFreq 40 with BremsFaktor 50 gives 40 *
            // 50 / 100 = 20. The floor of 1 keeps integer division from producing a zero
            // frequency.
            StartFreq = Math.Max(1, StartFreq * DAT.A.BremsFaktor / 100);
            StartFreq = (int)Math.Max(1.0, StartFreq * (StrIntern / StrFloat));

            StartFreqFloat = (float)Math.Max(0.01, StartFreqFloat * DAT.A.BremsFaktor / 100);
            StartFreqFloat = (float)Math.Max(0.01, StartFreqFloat * (StrIntern / StrFloat));


            SollFreq = StartFreq;
            float SollParFreq = StartFreqFloat;
            Beschleunigung = (int)Math.Max(1.0, StrFloat * 100.0 / StrIntern);
            // Beschleunigung (100 here) is compared with BremsXFaktor as a percentage. When the
            // factor is lower, the frequency is cut to that share, e.g. StartFreq 20 with
            // BremsXFaktor 50 gives 20 * 50 / 100 = 10, and it is never raised by this step.
            if (Beschleunigung > DAT.A.BremsXFaktor)
            {
                SollFreq = Math.Min(SollFreq, Math.Max(1, ((StartFreq * DAT.A.BremsXFaktor) / (int)Beschleunigung)));
                SollParFreq = (float)Math.Min(SollParFreq, Math.Max(0.01, ((StartFreqFloat * DAT.A.BremsXFaktor) / (float)Beschleunigung)));
            }
            StartFreq = SollFreq;
            StartFreqFloat = SollParFreq;

            // The frequency is divided by AchsFaktorX_100 and then capped at MaxFreq / 10. It
            // keeps its 1 and 0.01 floors.
            StartFreq = (int)Math.Max(1.0, StartFreq / DAT.A.AchsFaktorX_100);
            StartFreqFloat = (float)Math.Max(0.01, StartFreqFloat / DAT.A.AchsFaktorX_100);


            StartFreq = (int)Math.Min(StartFreq, DAT.A.MaxFreq / 10);
            StartFreqFloat = (float)Math.Min(StartFreqFloat, DAT.A.MaxFreq / 10);

            // The float frequency is published before the ramp decision, so readers of
            // RealLowSpeed see the value before any ramp rounding.
            DAT.A.RealLowSpeed = StartFreqFloat;

            // At or below KosyRampeStart * StepFaktor the axis can start at this frequency
            // directly, and no ramp up is needed.
            if (StartFreq <= DAT.A.KosyRampeStart * DAT.A.StepFaktor)
            {
                // With a VTF servo the timer value comes from the float frequency. AnzBTKonstant,
                // IndexStart and IndexSoll1 then stay 0 when they are sent.
                if ((DAT.COMD.ControlProps & (int)DAT.GLOB_ENUMS.CONTROL_PROPS.HasVTFServo) == (int)DAT.GLOB_ENUMS.CONTROL_PROPS.HasVTFServo)
                {
                    CalcStartStopMasterTimerwertCursorSng(StartFreqFloat, out StartParFrequenz);
                    DAT.A.SlowOffset = 128;
                }
                else
                {
                    // Start and target are passed to CalcSpeedWerte ten times larger. Because both
                    // are equal, CalcSpeedWerte gets a flat profile, and CalcTimerwert then sets
                    // StartParFrequenz from the unscaled StartFreq.
                    BremsWert = StartFreq * 10;
                    SollFreq = StartFreq * 10;
                    CalcSpeedWerte(ref BremsWert, ref SollFreq, StepsDiff, out AnzBTKonstant, out IndexStart, out IndexSoll1, out IndexSoll2, out StartParFrequenz, out SollParFrequenz);
                    myOutCOM.CalcTimerwert(StartFreq, ref StartParFrequenz);
                }
            }
            else
            {
                // Above the threshold the ramp starts at the ramp start frequency and climbs to
                // StartFreq. With KosyRampeStart 20, StepFaktor 1 and StartFreq 50, that is
                // BremsWert 200 and SollFreq 500.
                BremsWert = DAT.A.KosyRampeStart * DAT.A.StepFaktor * 10;
                SollFreq = StartFreq * 10;
                CalcSpeedWerte(ref BremsWert, ref SollFreq, StepsDiff, out AnzBTKonstant, out IndexStart, out IndexSoll1, out IndexSoll2, out StartParFrequenz, out SollParFrequenz);
                // CalcSpeedWerte may lower SollFreq, for example when the move is too short to
                // reach it. Dividing by 10 returns it to the unscaled frequency.
                StartFreq = SollFreq / 10;

                // If the adjusted frequency has dropped to the direct-start range,
                // StartParFrequenz is recomputed from it with CalcTimerwert.
                if (StartFreq <= DAT.A.KosyRampeStart * DAT.A.StepFaktor)
                {
                    myOutCOM.CalcTimerwert(StartFreq, ref StartParFrequenz);
                }
            }


            myOutCOM.SendByte((byte)DAT.GLOB_ENUMS.KOSYCOMMAND.MOVE);
            OnMoveKosy_ValueChanged(8);
            // The controller must acknowledge the command with READY_TO_RECIVE_DATA before any
            // parameter is streamed.
            myOutCOM.WaitCode((byte)DAT.GLOB_ENUMS.STATUSCODES.READY_TO_RECIVE_DATA, out ErrorCode);
            if (ErrorCode == 0)
            {
                // The field order and widths here are what the controller reads after MOVE.
                // Reordering them or changing a Send width misaligns everything that follows.
                myOutCOM.SendLong(AnzBTKonstant, ref ErrorCode);
                myOutCOM.SendInt(IndexStart, ref ErrorCode);
                myOutCOM.SendInt(IndexSoll1, ref ErrorCode);
                myOutCOM.SendLongInt(StartParFrequenz, ref ErrorCode);

                myOutCOM.SendByte(Richtung);
                myOutCOM.SendLong(StepsDiff, ref ErrorCode);

                // WaitCode writes ErrorCode through its out parameter, so any error left by the
                // sends above is replaced by the result of this wait.
                myOutCOM.WaitCode((byte)DAT.GLOB_ENUMS.STATUSCODES.READY_TO_EXECUTE, out ErrorCode);
                if (ErrorCode == 0)
                {
                    myOutCOM.HandleStep(ref ErrorCode);
                }
            }
        }

        #endregion Movesteps

        #region [ Gerade X ]

        /// <summary>
        /// Starts a Z, Y or X run that the controller ends on the terms and mustermaske conditions
        /// or on the step distance. The distance is measured from the axis's current step position
        /// to maxWeg. It only sends anything when the controller reports HasTermAndRamp.
        /// </summary>
        public void FahreBisDinOderWegErreicht_OBSOLET(int motor, double maxWeg, int terms, int mustermaske, out int ErrorCode)
        {
            int StepsDiff = 0;

            int BremsWert = 0;
            byte BaseCommand = 0;
            int RichtungsBits = 0;
            ErrorCode = 0;
            // Motor 1 selects X, 2 selects Y and 4 selects Z. Any other value sets ErrorCode 19,
            // which skips the send block.
            switch (motor)
            {
                case 1:
                    BremsWert = DAT.A.BremsXFaktor;
                    BaseCommand = (byte)DAT.GLOB_ENUMS.KOSYCOMMAND.GOUNTILSPECIALTERMX;
                    // RichtungsBits starts at 0, so the &= branch leaves it 0 and the += branch
                    // sets just the axis's plus bit. For X and Y that bit is set when maxWeg <= 0.
                    if (maxWeg <= 0)
                        RichtungsBits += (int)DAT.GLOB_ENUMS.RICHTUNGS_AB_MASK.KOSY_RICHT_X_AKTIV_PLUS;
                    else
                        RichtungsBits &= ~(int)DAT.GLOB_ENUMS.RICHTUNGS_AB_MASK.KOSY_RICHT_X_AKTIV_PLUS;

                    // The step difference is target steps minus StepsIstX, so it is signed, unlike
                    // the absolute counts in the other moves.
                    StepsDiff = (int)(maxWeg / DAT.A.AchsFaktorX + 0.5) - DAT.A.StepsIstX;
                    break;
                case 2:
                    BremsWert = DAT.A.BremsYFaktor;
                    BaseCommand = (byte)DAT.GLOB_ENUMS.KOSYCOMMAND.GOUNTILSPECIALTERMY;
                    if (maxWeg <= 0)
                        RichtungsBits += (int)DAT.GLOB_ENUMS.RICHTUNGS_AB_MASK.KOSY_RICHT_Y_AKTIV_PLUS;
                    else
                        RichtungsBits &= ~(int)DAT.GLOB_ENUMS.RICHTUNGS_AB_MASK.KOSY_RICHT_Y_AKTIV_PLUS;

                    StepsDiff = (int)(maxWeg / DAT.A.AchsFaktorY + 0.5) - DAT.A.StepsIstY;
                    break;
                case 4:
                    BremsWert = DAT.A.BremsZFaktor;
                    BaseCommand = (byte)DAT.GLOB_ENUMS.KOSYCOMMAND.GOUNTILSPECIALTERMZ;
                    // For Z the rule is the reverse of X and Y: the plus bit is set when maxWeg >
                    // 0.
                    if (maxWeg <= 0)
                        RichtungsBits &= ~(int)DAT.GLOB_ENUMS.RICHTUNGS_AB_MASK.KOSY_RICHT_Z_AKTIV_PLUS;
                    else
                        RichtungsBits += (int)DAT.GLOB_ENUMS.RICHTUNGS_AB_MASK.KOSY_RICHT_Z_AKTIV_PLUS;

                    StepsDiff = (int)(maxWeg / DAT.A.AchsFaktorZ + 0.5) - DAT.A.StepsIstZ;
                    break;
                default:
                    ErrorCode = 19;
                    break;
            }
            // Without the HasTermAndRamp property the method returns with ErrorCode still 0 and
            // nothing sent.
            if ((DAT.COMD.ControlProps & (int)DAT.GLOB_ENUMS.CONTROL_PROPS.HasTermAndRamp) == (int)DAT.GLOB_ENUMS.CONTROL_PROPS.HasTermAndRamp && ErrorCode == 0)
            {
                int SollFreq;
                int pTimer;

                SollFreq = DAT.A.KosyRampeStart;
                ErrorCode = 0;
                DAT.A.StopFlag = false;
                // The run speed is KosyRampeStart scaled by two percentages. For example, 40 with
                // BremsFaktor 50 and an axis factor of 50 gives 20, then 10, with a floor of 1
                // after each step.
                SollFreq = Math.Max(1, (SollFreq * DAT.A.BremsFaktor) / 100);
                SollFreq = Math.Max(1, (SollFreq * BremsWert) / 100);
                // SendBef sends the axis command and waits for READY_TO_RECIVE_DATA in one call,
                // with 1000 passed as its wait limit.
                myOutCOM.SendBef(BaseCommand, (byte)DAT.GLOB_ENUMS.STATUSCODES.READY_TO_RECIVE_DATA, out ErrorCode, 1000);
                if (ErrorCode == 0)
                {
                    // The master timer value for SollFreq is computed only after the controller is
                    // ready, and it is the first field sent.
                    CalcStartStopMasterTimerwert(SollFreq, out pTimer);
                    myOutCOM.SendLongInt(pTimer, ref ErrorCode);
                    myOutCOM.SendByte(RichtungsBits);
                    myOutCOM.SendByte(terms);
                    myOutCOM.SendByte(mustermaske);
                    // hoch

                    myOutCOM.SendLong(StepsDiff, ref ErrorCode);
                    // The run starts through HandleStep only after READY_TO_EXECUTE.
                    myOutCOM.WaitCode((byte)DAT.GLOB_ENUMS.STATUSCODES.READY_TO_EXECUTE, out ErrorCode);
                    if (ErrorCode == 0)
                    {
                        myOutCOM.HandleStep(ref ErrorCode);
                    }
                }
            }

        }
        #endregion [ Gerade X ]
        #region [ Gerade Z ]
        /// <summary>
        /// Chooses the ramp table indices for a Z move on the FrequenzWerteZ and AnzahlSchritteZ
        /// tables. IndexStart is the start frequency's entry and IndexSoll1 is the highest entry
        /// reached. AnzahlBTKonstant is the number of steps run at constant speed between an equal
        /// ramp up and ramp down. StartFrequenz and SollFrequenz are snapped to table values
        /// through ref.
        /// </summary>
        public void CalcSpeedWerteZ(ref int StartFrequenz, ref int SollFrequenz, long MaxSchritte, out int AnzahlBTKonstant, out int IndexStart, out int IndexSoll1, out int IndexSoll2)
        {
            int IndexStrecke=0;
            int StreckeAnzSchritte=0;
            int i;
            int j;
            int h = 0;
            
            IndexStart = 0;
            IndexSoll1 = 0;
            IndexSoll2 = 0;
            
            // Finds the last entry not above StartFrequenz, stopping one short of the table end.
            // If even entry 0 is higher, IndexStart stays 0.
            for (i = 0; (i < DAT.A.AnzahlWerteInTabelleZ - 1); i++)
            {
                if (DAT.A.FrequenzWerteZ[i] > StartFrequenz)
                    break;
                IndexStart = i;
            }
            
            // With equal start and target there is no ramp, so every step runs at constant speed
            // and all three indices point at the start entry. StartFrequenz is not snapped on this
            // path.
            if(StartFrequenz==SollFrequenz)
            {
                IndexSoll1=IndexStart;

                IndexSoll2=IndexStart;

                AnzahlBTKonstant=(int)MaxSchritte;
            
                return;
            }
            
            // The start is snapped to the table value, so the caller sees the frequency actually
            // used.
            StartFrequenz = DAT.A.FrequenzWerteZ[IndexStart];

            // Searches from IndexStart up to the last entry for the highest frequency not above
            // SollFrequenz. If the entry at IndexStart is already higher, IndexSoll1 keeps its
            // initial 0.
            for (i = IndexStart; i <= DAT.A.AnzahlWerteInTabelleZ - 1; i++)
            {
                if (DAT.A.FrequenzWerteZ[i] > SollFrequenz)
                    break;
                IndexSoll1 = i;
            }
            SollFrequenz = DAT.A.FrequenzWerteZ[IndexSoll1];
            StreckeAnzSchritte = DAT.A.AnzahlSchritteZ[IndexSoll1];
            IndexStrecke = 0;

            // IndexStrecke adds the steps spent in each table entry from IndexStart up to, but not
            // including, IndexSoll1. This is the length of one ramp.
            for (i = IndexStart; i <= IndexSoll1 - 1; i++)
                IndexStrecke += DAT.A.AnzahlSchritteZ[i];

            // If one ramp fits into half the move, the constant part fills the rest. With
            // MaxSchritte 1000 and a ramp of 300 steps, 2 * (500 - 300) = 400, so 300 + 400 + 300
            // = 1000.
            if (IndexStrecke < MaxSchritte / 2)
                AnzahlBTKonstant = (int)(2*(MaxSchritte/2 - IndexStrecke));
            else if (IndexStrecke == (MaxSchritte / 2))
                AnzahlBTKonstant = 0;
            else
            {
                // The move is too short for the full ramp, so the ramp is cut at the last entry
                // whose running sum still fits into half the steps, and the target frequency drops
                // to that entry.
                IndexStrecke = 0;
                for (j = IndexStart; j <= IndexSoll1 - 1; j++)
                {
                    IndexStrecke += DAT.A.AnzahlSchritteZ[j];
                    // Worked case: IndexStart 2, entries 2 to 4 holding 50, 100 and 200 steps,
                    // IndexSoll1 5 and MaxSchritte 400. The sums 50 and 150 fit under 200, while
                    // 350 does not, so h ends at 3 with 150 ramp steps.
                    if (IndexStrecke <= MaxSchritte / 2)
                    {
                        h = j;
                        StreckeAnzSchritte = IndexStrecke;
                    }
                    else
                        break;
                }
                // If no later entry fit, or the fit stopped at index 0, the whole move runs at
                // constant speed from the start entry.
                if (h == 0)
                {
                    AnzahlBTKonstant = (int)MaxSchritte;
                    h = IndexStart;
                }
                else
                {
                    // Continuing the example: 400 - 2 * 150 = 100 constant steps, and h moves on
                    // to entry 4, which becomes the new IndexSoll1.
                    AnzahlBTKonstant=(int)(MaxSchritte - 2 * StreckeAnzSchritte);
                    h++;
                }

                IndexSoll1 = h;
                SollFrequenz = DAT.A.FrequenzWerteZ[IndexSoll1];
            }

            // On every path IndexSoll2 ends equal to IndexStart.
            IndexSoll2 = IndexStart;
        }
        /// <summary>
        /// Moves the Z axis to ZSave, measured either from the current position or from the
        /// reference point. It checks the target against the step range, runs SpielAusgleich,
        /// derives the frequency and ramp from SpeedFlag, reports the real feed rate, and streams
        /// the move to the controller.
        /// </summary>
        public void ZGerade_IF6(int MassArt, int SpeedFlag, double ZSave, out int ErrorCode)
        {
            double StepsKomplett;
            double MaxWegUndTeilreal;
            double TimePart;

            double RatioTMCWerte;
            
            
            int BremsWert;
            int SollFrequenz;
            int SollParFrequenz;
            int AnzBTKonstant = 0;
            int IndexStart = 0;
            int IndexSoll1 = 0;
            int IndexSoll2;

            

            ErrorCode = 0;
            DAT.A.SlowOffset = 0;
            OnMoveKosy_ValueChanged(8);
            int SpielAusgleichZ = 0;
            int RichtungsBit = 0;
            int SpeedFlagStore = SpeedFlag;
            // A non-zero MassArt adds ZSave to the current position. Zero adds it to the reference
            // point PosRefZ plus TempPosRefZ.
            if (MassArt != 0)
                DAT.A.PosSollZ = DAT.A.PosIstZ + ZSave;  // Koordinatensystem
            else
                DAT.A.PosSollZ = DAT.A.TempPosRefZ + DAT.A.PosRefZ + ZSave;  // Bezugspunktsystem

            // Targets from 0 to StepsMaxZ + 2 steps are accepted. Anything outside sets
            // OUT_OF_LEFT_TERM_Z, whichever end is exceeded.
            DAT.A.StepsSollZ = (int)(DAT.A.PosSollZ / DAT.A.AchsFaktorZ + 0.5);
            if (DAT.A.StepsSollZ >= 0 && DAT.A.StepsSollZ <= DAT.A.StepsMaxZ + 2)
            {
                DAT.A.StepsDiffZ = DAT.A.StepsSollZ - DAT.A.StepsIstZ;
                // RichtungsBit is 1 when moving toward fewer steps, and it is sent as its own byte
                // near the end.
                if (DAT.A.StepsDiffZ < 0)
                    RichtungsBit = 1;
                else
                    RichtungsBit = 0;

                DAT.A.StepsDiffAbsZ = Math.Abs(DAT.A.StepsDiffZ);

                // A move of zero steps returns at once, with no command sent and ErrorCode 0.
                if (DAT.A.StepsDiffAbsZ == 0)
                    return;
            }
            else
                ErrorCode = ErrorCode | (int)DAT.GLOB_ENUMS.ERRORLESDEFINE.OUT_OF_LEFT_TERM_Z;


            // Errors at or above STATUSCODES.ERROR are moved into another code range by adding
            // ERROFFSETCODE before returning.
            if (ErrorCode != 0)
            {
                if (ErrorCode >= (int)DAT.GLOB_ENUMS.STATUSCODES.ERROR)
                {
                    ErrorCode += (int)DAT.GLOB_ENUMS.INTERNALDEFINE.ERROFFSETCODE;
                }
            }
            else
            {
                MaxWegUndTeilreal = DAT.A.StepsDiffAbsZ;

                // SpielAusgleich runs before the move, with SpielAusgleichZ always 0 here and the
                // direction bit. Its error or a raised StopFlag aborts the move.
                SpielAusgleich(SpielAusgleichZ, 0, 0, RichtungsBit, out ErrorCode);
                if (ErrorCode != 0 || DAT.A.StopFlag == true)
                    return;

                int StepsDiff = DAT.A.StepsDiffAbsZ;
                int bits = 0;
                // The Z plus bit is set when RichtungsBit is 1, that is, for moves toward fewer
                // steps.
                if (RichtungsBit != 0)
                    bits += (int)DAT.GLOB_ENUMS.RICHTUNGS_AB_MASK.KOSY_RICHT_Z_AKTIV_PLUS;


                // StepsKomplett and TimePart start equal to the step count. Their ratio is
                // therefore 1 and RatioTMCWerte below is 100.
                StepsKomplett = MaxWegUndTeilreal;
                TimePart = MaxWegUndTeilreal;

                float SollParFreq;
                int StartParFrequenz = 0;
                int StartFreq;
                // A non-zero SpeedFlag follows the LowSpeed chain with BremsZFaktor and
                // AchsFaktorZ_100. Zero uses the single-axis maximum VG00Max1Achs further down.
                if (SpeedFlag != 0)
                {
                    float StartFreqFloat = (float)Math.Max(0.01, DAT.A.LowSpeed);
                    StartFreq = (int)Math.Max(1.0, DAT.A.LowSpeed);

                    StartFreq = Math.Min(StartFreq, DAT.A.VG01Max1Achs);
                    StartFreqFloat = (float)Math.Min(StartFreqFloat, DAT.A.VG01Max1Achs);

                    StartFreq = Math.Max(1, (StartFreq * DAT.A.BremsFaktor) / 100);
                    StartFreq = (int)Math.Max(1.0, StartFreq * (TimePart / StepsKomplett));

                    StartFreqFloat = (float)Math.Max(0.01, (StartFreqFloat * DAT.A.BremsFaktor) / 100);
                    StartFreqFloat = (float)Math.Max(0.01, StartFreqFloat * (TimePart / StepsKomplett));


                    SollFrequenz = StartFreq;
                    SollParFreq = StartFreqFloat;

                    RatioTMCWerte = (int)Math.Max(1.0, MaxWegUndTeilreal * 100.0 / TimePart);

                    // A BremsZFaktor under 100 scales the frequency to that percentage, e.g. 30
                    // with BremsZFaktor 50 gives 15.
                    if (RatioTMCWerte > DAT.A.BremsZFaktor)
                    {
                        SollFrequenz = Math.Min(SollFrequenz, Math.Max(1, (StartFreq * DAT.A.BremsZFaktor) / (int)RatioTMCWerte));
                        SollParFreq = (float)Math.Min(SollParFreq, Math.Max(0.01, (StartFreqFloat * DAT.A.BremsZFaktor) / (int)RatioTMCWerte));
                    }

                    StartFreq = SollFrequenz;
                    StartFreqFloat = SollParFreq;

                    StartFreq = (int)Math.Max(1.0, StartFreq / DAT.A.AchsFaktorZ_100);
                    StartFreqFloat = (float)Math.Max(0.01, StartFreqFloat / DAT.A.AchsFaktorZ_100);


                    StartFreq = (int)Math.Min(StartFreq, DAT.A.MaxFreq / 10);
                    StartFreqFloat = (float)Math.Min(StartFreqFloat, DAT.A.MaxFreq / 10);

                    DAT.A.RealLowSpeed = StartFreqFloat;

                    // As in the U move, at or below KosyRampeStart * StepFaktor the axis starts
                    // directly, through either the servo timer or a flat profile from
                    // CalcSpeedWerteZ.
                    if (StartFreq <= DAT.A.KosyRampeStart * DAT.A.StepFaktor)
                    {
                        if ((DAT.COMD.ControlProps & (int)DAT.GLOB_ENUMS.CONTROL_PROPS.HasVTFServo) == (int)DAT.GLOB_ENUMS.CONTROL_PROPS.HasVTFServo)
                        {
                            CalcStartStopMasterTimerwertCursorSng((float)StartFreqFloat, out StartParFrequenz);
                            DAT.A.SlowOffset = 128; // Bit Nr.8
                        }
                        else
                        {
                            BremsWert = StartFreq * 10;
                            SollFrequenz = StartFreq * 10;
                            CalcSpeedWerteZ(ref BremsWert, ref SollFrequenz, StepsDiff, out AnzBTKonstant, out IndexStart, out IndexSoll1, out IndexSoll2);
                            myOutCOM.CalcTimerwert(StartFreq, ref StartParFrequenz);
                        }
                    }
                    else
                    {
                        BremsWert = DAT.A.KosyRampeStart * DAT.A.StepFaktor * 10;
                        SollFrequenz = StartFreq * 10;
                        CalcSpeedWerteZ(ref BremsWert, ref SollFrequenz, StepsDiff, out AnzBTKonstant, out IndexStart, out IndexSoll1, out IndexSoll2);
                        StartFreq = SollFrequenz / 10;
                        // The timer is recomputed only when the adjusted frequency is at or below
                        // ZRampeStart * StepFaktor, while the branch was chosen with
                        // KosyRampeStart.
                        if (StartFreq <= DAT.A.ZRampeStart * DAT.A.StepFaktor) myOutCOM.CalcTimerwert(StartFreq, ref StartParFrequenz);
                    }

                    // SpeedFlagStore equals SpeedFlag, which is non-zero in this branch, so the
                    // MOVE command with VARIABLENSPEEDBIT is the byte sent here.
                    if (SpeedFlagStore == 0)
                    {
                        myOutCOM.SendByte((byte)DAT.GLOB_ENUMS.KOSYCOMMAND.SPEEDFAHREN);
                    }
                    else
                    {
                        myOutCOM.SendByte((int)DAT.GLOB_ENUMS.KOSYCOMMAND.MOVE + DAT.GLOB_ENUMS.VARIABLENSPEEDBIT);
                    }
                }
                else
                {
                    // Fast path: it starts from VG00Max1Achs, floored at 1, and applies the
                    // BremsFaktor percentage with no floor afterwards.
                    StartFreq = (int)Math.Max(1.0, DAT.A.VG00Max1Achs);
                    StartFreq = StartFreq * DAT.A.BremsFaktor / 100;

                    RatioTMCWerte = (int)Math.Max(1.0, MaxWegUndTeilreal * 100.0 / TimePart);

                    if (RatioTMCWerte > DAT.A.BremsZFaktor)
                        StartFreq = Math.Min(StartFreq, Math.Max(1, StartFreq * DAT.A.BremsZFaktor / (int)RatioTMCWerte));

                    SollFrequenz = StartFreq;
                    StartFreq = (int)Math.Max(1.0, SollFrequenz / DAT.A.AchsFaktorZ_100);
                    StartFreq = (int)Math.Min(StartFreq, DAT.A.MaxFreq / 10);

                    if (StartFreq <= DAT.A.KosyRampeStart * DAT.A.StepFaktor)
                    {
                        BremsWert = StartFreq * 10;
                        SollFrequenz = StartFreq * 10;
                        // This path uses the general CalcSpeedWerte, not CalcSpeedWerteZ.
                        CalcSpeedWerte(ref BremsWert, ref SollFrequenz, StepsDiff, out AnzBTKonstant, out IndexStart, out IndexSoll1, out IndexSoll2, out StartParFrequenz, out SollParFrequenz);
                        myOutCOM.CalcTimerwert(StartFreq, ref StartParFrequenz);

                    }
                    else
                    {
                        BremsWert = DAT.A.KosyRampeStart * DAT.A.StepFaktor * 10;
                        SollFrequenz = StartFreq * 10;
                        CalcSpeedWerte(ref BremsWert, ref SollFrequenz, StepsDiff, out AnzBTKonstant, out IndexStart, out IndexSoll1, out IndexSoll2, out StartParFrequenz, out SollParFrequenz);
                        StartFreq = SollFrequenz / 10;
                        if (StartFreq <= DAT.A.KosyRampeStart * DAT.A.StepFaktor) myOutCOM.CalcTimerwert(StartFreq, ref StartParFrequenz);
                    }

                    // SpeedFlag is 0 here, so SPEEDFAHREN is the command byte sent.
                    if (SpeedFlagStore == 0)
                    {
                        myOutCOM.SendByte((int)DAT.GLOB_ENUMS.KOSYCOMMAND.SPEEDFAHREN);
                    }
                    else
                    {
                        myOutCOM.SendByte((int)DAT.GLOB_ENUMS.KOSYCOMMAND.MOVE + DAT.GLOB_ENUMS.VARIABLENSPEEDBIT);
                    }
                }
                // MitZAchse adds the plain Z bit to the bits byte, on top of any plus bit set
                // earlier.
                if (DAT.A.MitZAchse)
                    bits += (int)DAT.GLOB_ENUMS.RICHTUNGS_AB_MASK.KOSY_RICHT_Z;

                // Because StepsKomplett equals MaxWegUndTeilreal, VReal reduces to StartFreq *
                // AchsFaktorZ. StartFreq 200 with AchsFaktorZ 0.005 gives 1.0.
                TimePart = StartFreq * DAT.A.AchsFaktorZ;
                double T = StepsKomplett / TimePart;
                double VReal = MaxWegUndTeilreal / T;


                DAT.A.AnzVorschubReal = VReal.ToString();
                DAT.A.RealLowSpeed = (float)VReal;
                OnMoveKosy_ValueChanged(8);

                // The command byte was already sent in the branch above, so this waits for its
                // acknowledgement.
                myOutCOM.WaitCode((byte)DAT.GLOB_ENUMS.STATUSCODES.READY_TO_RECIVE_DATA, out ErrorCode);

                if (ErrorCode == 0)
                {
                    // This payload begins with the bits byte, and the direction goes separately as
                    // RichtungsBit before the step count. The order must match what the controller
                    // reads.
                    myOutCOM.SendByte(bits);
                    myOutCOM.SendLong(AnzBTKonstant, ref ErrorCode);
                    myOutCOM.SendInt(IndexStart, ref ErrorCode);
                    myOutCOM.SendInt(IndexSoll1, ref ErrorCode);
                    myOutCOM.SendLongInt(StartParFrequenz, ref ErrorCode);
                    myOutCOM.SendByte(RichtungsBit);
                    myOutCOM.SendLong(StepsDiff, ref ErrorCode);

                    myOutCOM.WaitCode((byte)DAT.GLOB_ENUMS.STATUSCODES.READY_TO_EXECUTE, out ErrorCode);
                    if (ErrorCode == 0)
                    {
                        myOutCOM.HandleStep(ref ErrorCode);


                    }



                }



            }

        }
        #endregion [ Gerade Z ]
        #region [ Gerade U nur für Testzwecke ]
        /// <summary>
        /// Test move of the U axis alone. It needs the HasClosed control property and checks the
        /// target range. It may switch the U servo on, sets the U brake bit, derives the frequency
        /// with StepFaktor, streams a longer payload after MOVE, and clears the brake bit after a
        /// clean run.
        /// </summary>
        public void UGerade_nurU(int MassArt, int SpeedFlag, double USave, out int ErrorCode)
        {


            double StepsKomplett;
            double MaxWegUndTeilreal;
            double TimePart;

            double RatioTMCWerte;
            int BremsWert;
            int SollFrequenz;
            int SollParFrequenz;
            int AnzBTKonstant = 0;
            int IndexStart = 0;
            int IndexSoll1 = 0;
            int IndexSoll2;


            int SpielAusgleichU;

            ErrorCode = 0;


            int i = 0;
            int j = 0;


            DAT.A.SlowOffset = 0;
            double pURampeStart = DAT.A.URampeStart;

            OnMoveKosy_ValueChanged(8);

            // If HasClosed is not reported, the method ends with NOTAUS_EINGABE and nothing is
            // sent.
            if ((DAT.COMD.ControlProps & (int)DAT.GLOB_ENUMS.CONTROL_PROPS.HasClosed) == 0)
            {
                ErrorCode = (int)DAT.GLOB_ENUMS.ERRORLESDEFINE.NOTAUS_EINGABE;
            }
            else
            {
                SpielAusgleichU = 0;
                // A non-zero MassArt measures from the current U position. Zero measures from the
                // reference point.
                if (MassArt != 0)
                {
                    DAT.A.PosSollU = DAT.A.PosIstU + USave;  // Koordinatensystem
                }
                else
                {
                    DAT.A.PosSollU = DAT.A.TempPosRefU + DAT.A.PosRefU + USave;  // Bezugspunktsystem
                }

                int RichtungsBitU;
                DAT.A.StepsSollU = (int)(DAT.A.PosSollU / DAT.A.AchsFaktorU + 0.5);
                // The accepted step range is 0 to StepsMaxU + 2. Outside it, the method returns
                // OUT_OF_LEFT_TERM_U before any brake or servo action.
                if (DAT.A.StepsSollU >= 0 && DAT.A.StepsSollU <= DAT.A.StepsMaxU + 2)
                {
                    DAT.A.StepsDiffU = DAT.A.StepsSollU - DAT.A.StepsIstU;
                    if (DAT.A.StepsDiffU < 0)
                    {
                        // For moves toward fewer steps, the direction byte carries the
                        // KOSY_RICHT_U mask itself rather than 1.
                        RichtungsBitU = (int)DAT.GLOB_ENUMS.RICHTUNGS_AB_MASK.KOSY_RICHT_U;
                    }
                    else
                    {
                        RichtungsBitU = 0;
                    }
                    DAT.A.StepsDiffAbsU = Math.Abs(DAT.A.StepsDiffU);
                    if (DAT.A.StepsDiffAbsU == 0)
                    {
                        return;
                    }
                    // For drive type 0 a switched-off U servo is turned on first. The off flag is
                    // cleared only when UServoAnAus succeeds, and WarteNachServoAn runs either
                    // way.
                    if (DAT.A.UAxisAntriebsmotor == 0) // E-Motor
                    {
                        if (DAT.A.ServoAusUAchse != 0)
                        {
                            myOutCOM.UServoAnAus(1, ref ErrorCode);
                            if (ErrorCode == 0) DAT.A.ServoAusUAchse = 0;
                            myOutCOM.WarteNachServoAn();
                        }
                    }
                }
                else
                {
                    ErrorCode = (int)DAT.GLOB_ENUMS.ERRORLESDEFINE.OUT_OF_LEFT_TERM_U;
                    return;
                }


                // The brake bit for U is set to true before the move. A failure here skips the
                // whole move, with the same ERROFFSETCODE shift as the Z move.
                SetzeBremsen((int)DAT.GLOB_ENUMS.BREMSBITS.BREMSEN_U, true, out ErrorCode);
                if (ErrorCode != 0)
                {
                    if (ErrorCode >= (int)DAT.GLOB_ENUMS.STATUSCODES.ERROR)
                    {
                        ErrorCode += (int)DAT.GLOB_ENUMS.INTERNALDEFINE.ERROFFSETCODE;
                    }
                }
                else
                {
                    MaxWegUndTeilreal = DAT.A.StepsDiffAbsU;

                    i = 3;
                    int StepsDiff = DAT.A.StepsDiffAbsU;
                    i = SpielAusgleichU;

                    j = 0;
                    int bits = 0;
                    // bits takes SpielAusgleichU, which is 0 here, so the second payload byte is
                    // 0. The value built in i afterwards is not sent.
                    bits = i;
                    i = i + (int)DAT.GLOB_ENUMS.RICHTUNGS_AB_MASK.KOSY_RICHT_U;


                    StepsKomplett = MaxWegUndTeilreal;
                    // As in the Z move, StepsKomplett equals TimePart, so the time ratio is 1 and
                    // RatioTMCWerte is 100.
                    TimePart = MaxWegUndTeilreal;

                    float SollParFreq;
                    int StartParFrequenz;
                    int NewBytewert;
                    if (SpeedFlag != 0)
                    {
                        float StartFreqFloat = (float)Math.Max(0.01, DAT.A.LowSpeed);
                        NewBytewert = (int)Math.Max(1.0, DAT.A.LowSpeed);

                        NewBytewert = Math.Min(NewBytewert, DAT.A.VG01Max1Achs);
                        StartFreqFloat = (float)Math.Min(StartFreqFloat, DAT.A.VG01Max1Achs);

                        NewBytewert = Math.Max(1, (NewBytewert * DAT.A.BremsFaktor) / 100);
                        NewBytewert = (int)Math.Max(1.0, NewBytewert * (TimePart / StepsKomplett));

                        StartFreqFloat = (float)Math.Max(0.01, (StartFreqFloat * DAT.A.BremsFaktor) / 100);
                        StartFreqFloat = (float)Math.Max(0.01, StartFreqFloat * (TimePart / StepsKomplett));


                        SollFrequenz = NewBytewert;
                        SollParFreq = StartFreqFloat;

                        RatioTMCWerte = (int)Math.Max(1, MaxWegUndTeilreal * 100 / TimePart);

                        // BremsUFaktor limits the frequency as a percentage, e.g. 50 with
                        // BremsUFaktor 80 gives 40.
                        if (RatioTMCWerte > DAT.A.BremsUFaktor)
                        {
                            SollFrequenz = Math.Min(SollFrequenz, Math.Max(1, (NewBytewert * DAT.A.BremsUFaktor) / (int)RatioTMCWerte));
                            SollParFreq = (float)Math.Min(SollParFreq, Math.Max((float)0.01, (StartFreqFloat * DAT.A.BremsUFaktor) / (float)RatioTMCWerte));
                        }

                        NewBytewert = SollFrequenz;
                        StartFreqFloat = SollParFreq;


                        // Unlike the X and Z paths, the frequency is multiplied by StepFaktor here
                        // instead of being divided by an axis factor. It is then capped at MaxFreq
                        // / 10.
                        NewBytewert = (Math.Max(1, NewBytewert * DAT.A.StepFaktor));
                        StartFreqFloat = (float)(Math.Max((float)0.01, StartFreqFloat * DAT.A.StepFaktor));

                        NewBytewert = (int)(Math.Min(NewBytewert, DAT.A.MaxFreq / 10));
                        StartFreqFloat = (float)Math.Min(StartFreqFloat, DAT.A.MaxFreq / 10);

                        DAT.A.RealLowSpeed = StartFreqFloat;


                        // The ramp threshold comes from URampeStart, read once into pURampeStart,
                        // times StepFaktor and truncated to int.
                        if (NewBytewert <= (int)(pURampeStart * DAT.A.StepFaktor))
                        {
                            if ((DAT.COMD.ControlProps & (int)DAT.GLOB_ENUMS.CONTROL_PROPS.HasVTFServo) == (int)DAT.GLOB_ENUMS.CONTROL_PROPS.HasVTFServo)
                            {
                                CalcStartStopMasterTimerwertCursorSng((float)StartFreqFloat, out StartParFrequenz);
                                DAT.A.SlowOffset = 128; // Bit Nr.8
                            }
                            else
                            {
                                BremsWert = NewBytewert * 10;
                                SollFrequenz = NewBytewert * 10;
                                CalcSpeedWerte(ref BremsWert, ref SollFrequenz, StepsDiff, out AnzBTKonstant, out IndexStart, out IndexSoll1, out IndexSoll2, out StartParFrequenz, out SollParFrequenz);
                                myOutCOM.CalcTimerwert(NewBytewert, ref StartParFrequenz);
                            }
                        }
                        else
                        {
                            BremsWert = (int)(pURampeStart * DAT.A.StepFaktor * 1 * 10);
                            SollFrequenz = NewBytewert * 10;
                            CalcSpeedWerte(ref BremsWert, ref SollFrequenz, StepsDiff, out AnzBTKonstant, out IndexStart, out IndexSoll1, out IndexSoll2, out StartParFrequenz, out SollParFrequenz);
                            NewBytewert = SollFrequenz / 10;
                            if (NewBytewert <= (int)(pURampeStart * DAT.A.StepFaktor)) myOutCOM.CalcTimerwert(NewBytewert, ref StartParFrequenz);
                        }
                    }
                    else
                    {
                        // The fast path starts at VG00Max1Achs with the BremsFaktor and
                        // BremsUFaktor percentages. The same threshold then chooses a flat profile
                        // or a ramp.
                        NewBytewert = Math.Max(1, DAT.A.VG00Max1Achs);
                        NewBytewert = NewBytewert * DAT.A.BremsFaktor / 100;

                        RatioTMCWerte = (int)Math.Max(1, MaxWegUndTeilreal * 100.0 / TimePart);

                        if (RatioTMCWerte > DAT.A.BremsUFaktor) NewBytewert = Math.Min(NewBytewert, Math.Max(1, NewBytewert * DAT.A.BremsUFaktor / (int)RatioTMCWerte));

                        SollFrequenz = NewBytewert;
                        NewBytewert = (Math.Max(1, SollFrequenz * DAT.A.StepFaktor));
                        NewBytewert = (int)(Math.Min(NewBytewert, DAT.A.MaxFreq / 10));

                        if (NewBytewert <= (int)(pURampeStart * DAT.A.StepFaktor))
                        {
                            BremsWert = NewBytewert * 10;
                            SollFrequenz = NewBytewert * 10;
                            CalcSpeedWerte(ref BremsWert, ref SollFrequenz, StepsDiff, out AnzBTKonstant, out IndexStart, out IndexSoll1, out IndexSoll2, out StartParFrequenz, out SollParFrequenz);
                            myOutCOM.CalcTimerwert(NewBytewert, ref StartParFrequenz);
                        }
                        else
                        {
                            BremsWert = (int)(pURampeStart * DAT.A.StepFaktor * 1 * 10);
                            SollFrequenz = NewBytewert * 10;
                            CalcSpeedWerte(ref BremsWert, ref SollFrequenz, StepsDiff, out AnzBTKonstant, out IndexStart, out IndexSoll1, out IndexSoll2, out StartParFrequenz, out SollParFrequenz);
                            NewBytewert = SollFrequenz / 10;
                            if (NewBytewert <= (int)(pURampeStart * DAT.A.StepFaktor))
                                myOutCOM.CalcTimerwert(NewBytewert, ref StartParFrequenz);
                        }
                    }
                    // Timinggründe
                    j = j + 4;
                    // j ends at (0 + 4) * 3 = 12. After the MOVE acknowledgement SlowOffset is
                    // added, giving 12, or 140 after the servo path, and that value is the first
                    // payload byte.
                    j = 3 * j;
                    // Geschwindigkeit ausrechnen
                    TimePart = NewBytewert * DAT.A.AchsFaktorU;
                    double T = StepsKomplett / TimePart;
                    double VReal = MaxWegUndTeilreal / T;
                    DAT.A.AnzVorschubReal = VReal.ToString();
                    DAT.A.RealLowSpeed = (float)VReal;
                    OnMoveKosy_ValueChanged(8);
                    myOutCOM.SendByte((int)DAT.GLOB_ENUMS.KOSYCOMMAND.MOVE);
                    myOutCOM.WaitCode((byte)DAT.GLOB_ENUMS.STATUSCODES.READY_TO_RECIVE_DATA, out ErrorCode);
                    j += DAT.A.SlowOffset;
                    // The payload is j, bits, the ramp fields, StartParFrequenz, the U direction
                    // byte, the step count and three zero longs. It must keep this order and these
                    // widths.
                    if (ErrorCode == 0)
                    {
                        // Richtung und Code
                        myOutCOM.SendByte(j);
                        myOutCOM.SendByte(bits);
                        // Bremsrampen
                        myOutCOM.SendLong(AnzBTKonstant, ref ErrorCode);
                        myOutCOM.SendInt(IndexStart, ref ErrorCode);
                        myOutCOM.SendInt(IndexSoll1, ref ErrorCode);
                        myOutCOM.SendLongInt(StartParFrequenz, ref ErrorCode);
                        myOutCOM.SendByte(RichtungsBitU);

                        // Schritte
                        myOutCOM.SendLong(StepsDiff, ref ErrorCode);
                        // Three further 0 values follow the U step count as long fields.
                        myOutCOM.SendLong(0, ref ErrorCode);
                        myOutCOM.SendLong(0, ref ErrorCode);
                        myOutCOM.SendLong(0, ref ErrorCode);
                        myOutCOM.WaitCode((byte)DAT.GLOB_ENUMS.STATUSCODES.READY_TO_EXECUTE, out ErrorCode);
                        if (ErrorCode == 0)
                        {
                            myOutCOM.HandleStep(ref ErrorCode);

                        }
                    }
                    // The U brake bit is set back to false only after a run with no error and no
                    // stop. Otherwise it stays set.
                    if ((DAT.A.StopFlag == false) && (ErrorCode == 0))
                    {
                        SetzeBremsen((int)DAT.GLOB_ENUMS.BREMSBITS.BREMSEN_U, false, out ErrorCode);
                    }
                }
            }
        }
        #endregion [ Gerade U ]
        #region [ Gewinde - ab hier klären ]
        /// <summary>
        /// Cuts a conical thread in repeated passes. Each pass sets a growing infeed depth on Z,
        /// plunges, makes a coupled X and Z cut with UextGerade, retracts Z and returns X. After
        /// the final depth, AnzahlLeer extra passes run, and when VSatz is non-zero AnzahlLeer more
        /// run with X shifted by VSatz. An error or StopFlag after any call ends the whole
        /// sequence.
        /// </summary>
        public void MGewindeKonisch(double EndX, double EndZ, double Steigung, double SollTiefe, double TeilZust, double AnzahlLeer, double SichAb, double VSatz, out int ErrorCode)
        {
            ErrorCode = 0;
            double duda = 0;
            double iZ = 0;

            double kkx = 0.1;
            // startX is the current X relative to the combined reference point. dddd is the
            // reference Z minus the current Z, so -(dddd) is the current relative Z.
            double startX = (DAT.A.PosIstX - (DAT.A.PosRefX + DAT.A.TempPosRefX));
            double dddd, dddd2;
            double xabstand = Math.Abs(EndX - startX);
            // dddd2 is the X travel divided by the pitch, times 360; for example, 10 / 2 * 360 =
            // 1800. It is passed as the last argument to every UextGerade cut.
            dddd2 = xabstand / Steigung * 360;
            dddd = (DAT.A.PosRefZ + DAT.A.TempPosRefZ - DAT.A.PosIstZ);

            double startz = dddd;
            double endz = EndZ;
            double zabstand = endz - startz;
            // peakzabstand is computed once from the initial startz and endz, so every retract
            // uses the same value, SichAb + peakzabstand.
            double peakzabstand = Math.Max(startz, endz);

            // When the thread runs toward smaller X, the VSatz shift is reversed so that it keeps
            // its relation to the cut direction.
            if (startX >= EndX)
            {
                VSatz = -VSatz;
            }
            duda = 0;
            // kkx is a clearance of a tenth of SichAb, at least 0.1, used when approaching the
            // next pass.
            kkx = Math.Max(SichAb / 10.0, 0.1);
            double tiefStellung;
            // Each infeed size is at least AchsFaktorZ, the travel of one Z step, so a small
            // TeilZust cannot yield a zero infeed.
            double d1 = Math.Max(DAT.A.AchsFaktorZ, TeilZust);
            double d2 = Math.Max(DAT.A.AchsFaktorZ, TeilZust / 2.0);
            double d4 = Math.Max(DAT.A.AchsFaktorZ, TeilZust / 4.0);
            double d8 = Math.Max(DAT.A.AchsFaktorZ, TeilZust / 8.0);

            while (true)
            {
                // The infeed shrinks with depth. With TeilZust 0.4 the depth goes 0.4, 0.8 (still
                // below 0.5 before), 1.0 (d2 = 0.2), then grows by 0.1 per pass until it reaches
                // 2.
                if (duda < 0.5)
                {
                    tiefStellung = d1;
                }
                else
                {
                    if (duda < 1)
                    {
                        tiefStellung = d2;
                    }
                    else
                    {
                        if (duda < 2)
                        {
                            tiefStellung = d4;
                        }
                        else
                        {
                            tiefStellung = d8;
                        }
                    }
                }
                // The depth is capped at SollTiefe, so the last pass lands exactly on the target
                // depth.
                duda = Math.Min(SollTiefe, duda + tiefStellung);
                // Approach: this goes to the previous pass depth iZ less the kkx clearance, before
                // iZ is advanced.
                UGerade(DAT.GLOB_ENUMS.ADDRESS_KOSY_Z, 0, 0, 0, 0, -(dddd - iZ + kkx), 0, out ErrorCode);
                if (ErrorCode != 0 || DAT.A.StopFlag != false)
                {
                    break;
                }
                iZ = duda;
                startz = dddd - duda;
                endz = startz + zabstand;

                // startz and endz keep the taper zabstand fixed while the whole cut is moved
                // deeper by duda.
                UGerade(4, 0, 1, 0, 0, -(startz), 0, out ErrorCode);
                if (ErrorCode != 0 || DAT.A.StopFlag != false)
                {
                    break;
                }

                // The cut goes to EndX and the matching end depth, with the dddd2 value, in a
                // single UextGerade call.
                UextGerade(13, 0, 1, EndX, 0, -(endz), dddd2, out ErrorCode);
                if (ErrorCode != 0 || DAT.A.StopFlag != false)
                {
                    break;
                }

                UGerade(4, 0, 0, 0, 0, -(SichAb + peakzabstand), 0, out ErrorCode);
                if (ErrorCode != 0 || DAT.A.StopFlag != false)
                {
                    break;
                }

                // Below the target depth, X returns to startX and the loop goes on with a deeper
                // pass.
                if (duda < SollTiefe)
                {
                    UGerade(DAT.GLOB_ENUMS.ADDRESS_KOSY_X, 0, 0, startX, 0, 0, 0, out ErrorCode);
                    if (ErrorCode != 0 || DAT.A.StopFlag != false)
                    {
                        break;
                    }
                }
                else
                {
                    // At the final depth the AnzahlLeer extra passes repeat the cut without
                    // further infeed. A break inside them leaves only the for loop, and the outer
                    // break follows.
                    for (int i = 0; i < AnzahlLeer; ++i)
                    {
                        UGerade(DAT.GLOB_ENUMS.ADDRESS_KOSY_X, 0, 0, startX, 0, 0, 0, out ErrorCode);
                        if (ErrorCode != 0 || DAT.A.StopFlag != false)
                        {
                            break;
                        }
                        UGerade(4, 0, 0, 0, 0, -(kkx + dddd), 0, out ErrorCode);
                        if (ErrorCode != 0 || DAT.A.StopFlag != false)
                        {
                            break;
                        }
                        startz = dddd - duda;
                        endz = startz + zabstand;
                        UGerade(4, 0, 1, 0, 0, -(startz), 0, out ErrorCode);
                        if (ErrorCode != 0 || DAT.A.StopFlag != false)
                        {
                            break;
                        }
                        UextGerade(13, 0, 1, EndX, 0, -endz, dddd2, out ErrorCode);
                        if (ErrorCode != 0 || DAT.A.StopFlag != false)
                        {
                            break;
                        }
                        UGerade(4, 0, 0, 0, 0, -(SichAb + peakzabstand), 0, out ErrorCode);
                        if (ErrorCode != 0 || DAT.A.StopFlag != false)
                        {
                            break;
                        }
                    }
                    break;
                }
            }
            // An error or stop from any pass ends the method here, which skips the VSatz passes.
            if (ErrorCode != 0 || DAT.A.StopFlag != false)
            {
                return;
            }
            // The VSatz passes repeat the final-depth cut with X start and end both shifted by
            // VSatz. There are AnzahlLeer of them, so none run when AnzahlLeer is 0.
            if (VSatz != 0)
            {
                for (int i = 0; i < AnzahlLeer; ++i)
                {
                    UGerade(DAT.GLOB_ENUMS.ADDRESS_KOSY_X, 0, 0, startX + VSatz, 0, 0, 0, out ErrorCode);
                    if (ErrorCode != 0 || DAT.A.StopFlag != false)
                    {
                        break;
                    }
                    UGerade(DAT.GLOB_ENUMS.ADDRESS_KOSY_Z, 0, 0, 0, 0, -(kkx + dddd), 0, out ErrorCode);
                    if (ErrorCode != 0 || DAT.A.StopFlag != false)
                    {
                        break;
                    }
                    startz = dddd - duda;
                    endz = startz + zabstand;

                    UGerade(DAT.GLOB_ENUMS.ADDRESS_KOSY_Z, 0, 1, 0, 0, -(startz), 0, out ErrorCode);
                    if (ErrorCode != 0 || DAT.A.StopFlag != false)
                    {
                        break;
                    }

                    UextGerade(13, 0, 1, EndX + VSatz, 0, -(endz), dddd2, out ErrorCode);
                    if (ErrorCode != 0 || DAT.A.StopFlag != false)
                    {
                        break;
                    }

                    if (ErrorCode != 0 || DAT.A.StopFlag != false)
                    {
                        break;
                    }
                    UGerade(DAT.GLOB_ENUMS.ADDRESS_KOSY_Z, 0, 0, 0, 0, -(SichAb + peakzabstand), 0, out ErrorCode);
                    if (ErrorCode != 0 || DAT.A.StopFlag != false)
                    {
                        break;
                    }
                }
            }
        }
        #endregion
        #endregion   
    }
}
