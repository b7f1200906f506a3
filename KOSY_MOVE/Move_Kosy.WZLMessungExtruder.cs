/*
 * Drives the Z axis down onto the tool length sensor with a travel limit, then uses the touch
 * height as a stored tool length, checks it against a stored length, or shifts the Z reference. It
 * also moves the extruder by a computed step count and converts extruder travel into step counts.
 * The measurement entry runs the probing move first and only evaluates the position when that move
 * returned no error and no stop was requested. Results go into the shared DAT.A state, where
 * PosRefZ and RefListe carry the reference shift. The moves built here send fixed byte sequences
 * through myOutCOM, wait for code 6, then call HandleStep.
 */
using System;
using System.Windows.Forms;

namespace KOSY_MOVE
{
    public partial class Move_Kosy
    {
        #region "WZL Neues Programm"

        /// <summary>
        /// ErrorFlag ends as the probing move's code when that move fails, 345 on a stored-length
        /// mismatch, 366 on a failed baseline tolerance check, and otherwise 0.
        /// </summary>
        public void WZLMessungMitWegbegrenzung(double maxWeg, out int ErrorFlag)
        {
            // Both edges receive the same touch value, so every (LinkeKante + RechteKante) / 2
            // below equals PosIstZ.
            double LinkeKante = 0;
            double RechteKante = 0;
            ErrorFlag = 0;
            // Cleared before the move, so only a stop raised during this measurement skips the
            // evaluation.
            DAT.A.StopFlag = false;
            // 1. Runterfahren mit Wegbegrenzung
            WZLRunterBisZuOderWegErreicht(maxWeg, out ErrorFlag);
            if (ErrorFlag == 0 && DAT.A.StopFlag == false)
            {
                LinkeKante = DAT.A.PosIstZ;
                RechteKante = DAT.A.PosIstZ;

                // Wenn Wz-Wechsel und bestücken und Messung fehlerhaft-> Return error 345
                if (DAT.A.CheckWzWechsel == true && DAT.A.ToolBestuecken == true)
                {

                // In automatic mode the touch height is stored as the active tool's length without
                // any comparison.
                if (DAT.A.AutomLaengenmessung == true)
                {
                    DAT.A.ToolsPos[DAT.A.ActiveTool].Length = DAT.A.PosIstZ;
                    DAT.A.MessungGespeichert = true;
                }

                if (DAT.A.AutomLaengenmessung == false)
                {
                    // Example: stored length 52.30, touch 52.45, tolerance 0.1 gives a difference
                    // of 0.15, which exceeds 0.1. The axis homes with 4, bit 0 of RelaisWort is
                    // set and the relays are sent, then ErrorFlag becomes 345 whatever those calls
                    // reported.
                    if (Math.Abs(DAT.A.PosIstZ - DAT.A.ToolsPos[DAT.A.ActiveTool].Length) > DAT.A.ToolsTolerance)
                    {
                        RunHome(4, out ErrorFlag);
                        DAT.A.RelaisWort |= 1;
                        myOutCOM.Relais(ref ErrorFlag);
                        ErrorFlag = 345;
                        return;
                    }
                }
            }

                if (DAT.A.StopFlag == false)
                {
                    // The first measurement only records the baseline and applies no offset.
                    if (DAT.A.NoToolMeasured == true)
                    {

                        DAT.A.WLAbsZAlt = ((LinkeKante + RechteKante) / 2);
                        DAT.A.NoToolMeasured = false;
                    }
                    else
                    {
                        if (DAT.A.WzL_CheckTolerance == true)
                        {

                            // The new touch must lie within ToolsTolerance of the previous
                            // baseline; otherwise the method returns 366 and leaves the baseline
                            // and references unchanged.
                            if (Math.Abs(RechteKante - DAT.A.WLAbsZAlt) > DAT.A.ToolsTolerance)
                            {

                                ErrorFlag = 366;
                                return;
                            }
                        }
                        // Example: baseline 10.00, new touch 10.20 gives WLOffZ 0.20, the baseline
                        // becomes 10.20 and RefListe[1].Z grows by 0.20. Each measurement
                        // therefore shifts the reference by the change since the previous one.
                        DAT.A.WLOffZ = ((LinkeKante + RechteKante) / 2 - DAT.A.WLAbsZAlt);
                        DAT.A.WLAbsZAlt = ((LinkeKante + RechteKante) / 2);


                        DAT.A.RefListe[1].Z += DAT.A.WLOffZ;
                        // Point 1 is the base; any other active point is stored relative to it, so
                        // PosRefZ adds both.
                        if (DAT.A.intAktRefPunkt == 1)
                            DAT.A.PosRefZ = DAT.A.RefListe[1].Z;
                        else
                            DAT.A.PosRefZ = DAT.A.RefListe[1].Z + DAT.A.RefListe[DAT.A.intAktRefPunkt].Z;
                    }
                }
            }
        }

        public void WZLRunterBisZuOderWegErreicht_OBSOLET_hhs170213(double maxWeg, out int ErrorFlag)
        {
            int Steps, BremsFaktor, IdleTimer;
            // Zur Zeit nur mit Programm und Z-GET-Card
            if ((DAT.COMD.ControlProps & 8192u) == 8192u)
            {
                BremsFaktor = DAT.A.KosyRampeStart;
                ErrorFlag = 0;
                DAT.A.StopFlag = false;
                // Integer percentage scaling, e.g. ramp 50, BremsFaktor 80 gives 40, then
                // BremsZFaktor 50 gives 20; Math.Max keeps it at least 1.
                BremsFaktor = Math.Max(1, (BremsFaktor * DAT.A.BremsFaktor / 100));
                BremsFaktor = Math.Max(1, (BremsFaktor * DAT.A.BremsZFaktor / 100));
                myOutCOM.SendBef(75, 22, out ErrorFlag, OUTM.OutCOM.NormTOut);
                if (ErrorFlag == 0)
                {
                    CalcStartStopMasterTimerwert(BremsFaktor, out IdleTimer);
                    myOutCOM.SendLongInt(IdleTimer, ref ErrorFlag);
                    myOutCOM.SendByte(0);
                    // mit Beschleunigung wird gefahren bis WZ gemessen
                    myOutCOM.SendByte(4);
                    // Bit 16384 inverts how WzL_istOeffner maps to the level byte 4 or 0.
                    if ((DAT.COMD.ControlProps & 16384u) == 16384u)
                    {
                        // WzL_istOeffner
                        if (DAT.A.WzL_istOeffner)
                            myOutCOM.SendByte(4);
                        else
                            myOutCOM.SendByte(0);
                    }
                    else
                    {
                        if (DAT.A.WzL_istOeffner)
                            myOutCOM.SendByte(0);
                        else
                            myOutCOM.SendByte(4);
                    }
                    // Target travel becomes an absolute step count rounded half up, minus the
                    // current StepsIstZ. Example: maxWeg 5, AchsFaktorZ 0.01 gives 500, so at
                    // StepsIstZ 120 the value sent is 380.
                    Steps = (int)((maxWeg / DAT.A.AchsFaktorZ) + 0.5) - DAT.A.StepsIstZ;

                    myOutCOM.SendLong(Steps, ref ErrorFlag);

                    myOutCOM.WaitCode(6, out ErrorFlag);
                    if (ErrorFlag == 0)
                        myOutCOM.HandleStep(ref ErrorFlag);
                }
            }
            else
            {
                WZLRunterBisZu(out ErrorFlag);
            }
        }

        public void WZLRunterBisZuOderWegErreicht(double maxAntastweg, out int ErrorCode)
        {

            ErrorCode = 0;
            int outErr = 0;
            DAT.A.StopFlag = false;
            double BremsFaktor = DAT.A.KosyRampeStart;
            // Each scaling truncates to a whole number even though the variable is a double.
            BremsFaktor = Math.Max(1, (int)(BremsFaktor * DAT.A.BremsFaktor / 100.0));
            BremsFaktor = Math.Max(1, (int)(BremsFaktor * DAT.A.BremsZFaktor / 100.0));
            bool bolRes = false;
            bool bolSwitch = false;
            int Richtung = 0;
            int Pegel = 0;
            int Laenge = 0;

            // Nur für STS-Sensor Z-Achse
            Richtung = 1;
            if (DAT.A.WzL_istOeffner)
                Pegel = 1;
            else
                Pegel = 0;

            Laenge = 18;
            bolRes = FahreBisDinOderWeg(4, maxAntastweg, BremsFaktor, Richtung, Pegel, Laenge, out outErr);

            // Success needs a true result, no error code and no stop; the non-short-circuit &
            // evaluates all three.
            if (bolRes == true & outErr == 0 & DAT.A.StopFlag == false)
            {
                ErrorCode = 0;
            }
            else
            {
                // 181 is reported as 373 and other codes pass through. A failed result or a stop
                // without a code also gives 373.
                if (outErr != 0)
                {
                    if (outErr == 181)
                        ErrorCode = 373;
                    else
                        ErrorCode = outErr;
                }
                else
                {
                    ErrorCode = 373;
                }
            }
        }
        #endregion

        #region "STP"

        public void WegfahrtExtruder(double ExtruderUmdrehungen, int Richtung, out int ErrorCode)
        {
            double FreqZeit = 0d;
            double FreqZeitX = 0d;

            int MinV = 0;
            int nKoord = 0;
            int InitV = 0;
            int EndV = 0;
            int nVerhaeltnis = 0;

            // Startgeschwindigkeiten für die Fahrt
            int nDoppV = 0;
            int nDiv = 0;
            int nMulti = 0;
            int IdleTimer = 0;

            int intGrossV = 0;
            double realGrossV = 0;

            double hlpFreqZeit = 0d;
            int MinUmdr = 0;

            double WegSchritteFloat = 0d;
            int WegSchritteInt = 0;

            ErrorCode = 0;
            nDiv = 0;
            // Reset so SlowOffset is 128 only when the bit-64 timer branch is taken.
            DAT.A.SlowOffset = 0;

            // View Message
            OnMoveKosy_ValueChanged(8);


            // Erstelle Wegwerte
            WegSchritteFloat = ExtruderUmdrehungen / 360.0 * DAT.A.ExtruderUntersetzung;
            // The input is divided by 360, then multiplied by the reduction and the steps per
            // revolution. Example: 720 / 360 = 2, times 3 = 6, times 200 = 1200 steps.
            // Convert.ToInt32 rounds to nearest, ties to even.
            WegSchritteFloat = (DAT.A.ExtruderSchritteProUmdrehung * WegSchritteFloat);
            WegSchritteInt = Convert.ToInt32(WegSchritteFloat);


            // FreqZeit keeps the unrounded count and FreqZeitX the rounded one. Their ratio scales
            // the speed by the rounding error, e.g. 1200 / 1200.4.
            FreqZeit = WegSchritteFloat;
            FreqZeitX = WegSchritteInt;

            EndV = WegSchritteInt;

            // The start speed comes from LowSpeed, at least 1 (int) or 0.01 (real), is capped by
            // VG01Max1Achs, then is scaled by the BremsFaktor percentage.
            intGrossV = (int)Math.Max(1, DAT.A.LowSpeed);
            realGrossV = (float)Math.Max(0.01, DAT.A.LowSpeed);

            // Begrenzung von überhöhter Geschwindigkeit
            intGrossV = Math.Min(intGrossV, DAT.A.VG01Max1Achs);
            realGrossV = Math.Min(realGrossV, DAT.A.VG01Max1Achs);


            // Größtmögliche Anfangs-Geschw. ermitteln
            intGrossV = Math.Max(1, intGrossV * DAT.A.BremsFaktor / 100);
            intGrossV = (int)Math.Max(1, intGrossV * FreqZeitX / FreqZeit);

            realGrossV = (float)Math.Max(0.01, realGrossV * DAT.A.BremsFaktor / 100.0);
            realGrossV = (float)Math.Max(0.01, realGrossV * FreqZeitX / FreqZeit);

            InitV = intGrossV;

            hlpFreqZeit = realGrossV;

            // EndV and FreqZeitX hold the same rounded count, so nVerhaeltnis is 100 for any
            // nonzero count. The cap below therefore applies only when BremsXFaktor is under 100,
            // e.g. 80 limits the start speed to 80 %.
            nVerhaeltnis = (int)Math.Max(1, EndV * 100d / FreqZeitX);

            if (nVerhaeltnis > DAT.A.BremsXFaktor)
            {
                InitV = Math.Min(InitV, Math.Max(1, intGrossV * DAT.A.BremsXFaktor / nVerhaeltnis));
                hlpFreqZeit = (float)Math.Min(hlpFreqZeit, Math.Max(0.01, realGrossV * DAT.A.BremsXFaktor / nVerhaeltnis));
            }

            // InitV darf nicht weniger sein als 1
            InitV = (int)Math.Max(1d, InitV / DAT.A.AchsFaktorX_100);
            // Wert s in Schritte/s umrechnen, den INITV entspricht ja dann LOW-SPEED VAchse

            hlpFreqZeit = (float)Math.Max(0.01, hlpFreqZeit / DAT.A.AchsFaktorX_100);
            // Für 1.6 Box -> umrechnen für WZ Push Pull
            InitV = (int)Math.Min(InitV, DAT.A.MaxFreq / 10u);
            // MaxFreq / 10u is integer division, so a MaxFreq of 1005 caps the speed at 100.
            hlpFreqZeit = Math.Min(hlpFreqZeit, DAT.A.MaxFreq / 10u);
            DAT.A.RealLowSpeed = hlpFreqZeit;

            // Ende Startgeschw. ermitteln
            if (InitV <= DAT.A.KosyRampeStart * DAT.A.StepFaktor)
            {
                // With bit 64 the fractional speed drives the single-precision timer calculation.
                // Otherwise CalcSpeedWerte runs with MinV and MinUmdr both at InitV × 10, and
                // CalcTimerwert then works on IdleTimer from InitV.
                if ((DAT.COMD.ControlProps & 64u) == 64u)
                {
                    CalcStartStopMasterTimerwertCursorSng(hlpFreqZeit, out IdleTimer);
                    DAT.A.SlowOffset = 128;
                }
                else
                {
                    MinV = InitV * 10;
                    MinUmdr = InitV * 10;
                    CalcSpeedWerte(ref MinV, ref MinUmdr, nKoord, out nDiv, out nMulti, out nDoppV, out IdleTimer);
                    myOutCOM.CalcTimerwert(InitV, ref IdleTimer);
                }
            }
            else
            {
                // Taktfrequenz neu berechnen
                MinV = DAT.A.KosyRampeStart * DAT.A.StepFaktor * 10;
                // Above the ramp start, CalcSpeedWerte gets the ramp-start limit and the requested
                // speed, both × 10. InitV is read back from MinUmdr, and the timer is recalculated
                // only if InitV now falls within the ramp start.
                MinUmdr = InitV * 10;
                CalcSpeedWerte(ref MinV, ref MinUmdr, nKoord, out nDiv, out nMulti, out nDoppV, out IdleTimer);
                // Zeitkonstante neu berechnen
                InitV = MinUmdr / 10;

                if (InitV <= DAT.A.KosyRampeStart * DAT.A.StepFaktor)
                {
                    myOutCOM.CalcTimerwert(InitV, ref IdleTimer);
                }
            }


            // 0x99 opens the move; the controller must answer 22 before the parameters are sent.
            myOutCOM.SendByte(0x99);


            // View Message
            OnMoveKosy_ValueChanged(8);


            myOutCOM.WaitCode(22, out ErrorCode);
            if (ErrorCode == 0)
            {
                // Order sent: nDiv, nMulti, nDoppV, IdleTimer, direction byte, then the EndV step
                // count. Each send updates ErrorCode by reference.
                myOutCOM.SendLong(nDiv, ref ErrorCode);
                myOutCOM.SendInt(nMulti, ref ErrorCode);
                myOutCOM.SendInt(nDoppV, ref ErrorCode);
                myOutCOM.SendLongInt(IdleTimer, ref ErrorCode);

                myOutCOM.SendByte(Richtung);

                myOutCOM.SendLong(EndV, ref ErrorCode);

                myOutCOM.WaitCode(6, out ErrorCode);
                if (ErrorCode == 0)
                {
                    myOutCOM.HandleStep(ref ErrorCode);
                }
            }
        }
        #endregion

        #region "SMOT"

        /// <summary>
        /// Example: Weg 10, ExtruderVorschub 500 gives 10 × 0.5 = 5; a motor/spindle ratio of 2
        /// gives 10; 200 steps per revolution gives 2000 steps.
        /// </summary>
        public int BerechneSMOTSchritteExtruder(double Weg, out int ErrorCode)
        {
            int outValue = 0;
            double InBuffValue = 0;
            ErrorCode = 0;
            try
            {
                InBuffValue = (double)DAT.A.ExtruderVorschub / 1000.0;

                InBuffValue = (double)Weg * InBuffValue;

                // The motor/spindle ratio is evaluated first, then multiplied by the feed
                // distance.
                InBuffValue = DAT.A.VAxisMotor / DAT.A.VAxisSpindel * InBuffValue;

                InBuffValue = (double)DAT.A.SchritteProUmdrehungVAchsenMotor * InBuffValue;

                // Rounds to nearest, ties to even; values outside int range or NaN throw and reach
                // the catch.
                outValue = Convert.ToInt32(InBuffValue);
            }
            catch (Exception e)
            {
                // Any exception gives ErrorCode -1 and a message box, and the method returns 0.
                ErrorCode = -1;
                MessageBox.Show("Fehler beim Berechnen der Schrittanzahl für den Extruder!\r\n" + e.Message);
            }

            return outValue;
        }

        #endregion
    }

}
