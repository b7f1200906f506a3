/*
 * Reads a switch input on the Z axis, runs two opposite approach moves whose order depends on the
 * switch state, and ends at the midpoint between the two step positions they reach. It also runs
 * manual jog steps, a thread cycle of infeed passes and idle passes, and a single positioning move
 * of the W axis. Bits of DAT.COMD.ControlProps choose how inputs are read and how ramp values are
 * encoded. Positions, speed stages, output words and the StopFlag are shared through A and DAT.A.
 * myOutCOM sends the command sequences and waits for reply codes; every motion step checks
 * ErrorCode and StopFlag before the next one.
 */
namespace KOSY_MOVE
{
    using System;
    using System.Windows.Forms;
    using OUTM;
    using DAT;
    using KOSY_UTILS;
    using DEV_UTILS;

    public partial class Move_Kosy
    {
        // ---------------------------------------------------------------------------------------
        // Abtastwert ermitteln
        // ---------------------------------------------------------------------------------------
        public void GetAbtastWert(
            ref int SchrittWertZ,	// IO: WEG im ASCII-Format
            ref int AnzeigeWertZ,		// OT: WEG im ASCII-Format
            out int ErrorFlag)		// OT: Errorcode bn geben 1=Timeout 2=Parity 3=CTS Fehler
        {
            // SchalterWert receives the raw input word and SchalterMask picks the bit tested
            // later: 1 for the GetP8 and GetPorts paths, 8 for the GetDIN path.
            int SchalterWert = 0;                                               // Schalterevent IN 0-3, 10-14
            int SchalterMask = 0;
            int SchritteU = 0;
            int SchritteO = 0;
            int SchalterMitte = 0;
            // ComdControlMask1 needs bits 16 and 128 both set, and ComdControlMask2 needs bits
            // 8192 and 128 both set. The test at the branch below uses them together.
            uint ComdControlMask1 = 144;
            uint ComdControlMask2 = 8320;
            // Bit 16 is tested first, so when bits 16 and 8192 are both set, GetP8 is used and
            // GetPorts is not.
            if ((DAT.COMD.ControlProps & 16u) == 16u)
            {
                SchalterMask = 1;
                ErrorFlag = 0;
                // StopFlag is cleared before reading, so a stop left over from an earlier motion
                // does not end the probe at its first check.
                A.StopFlag = false;
                myOutCOM.GetP8(out SchalterWert, out ErrorFlag);
            }
            else
                if ((DAT.COMD.ControlProps & 8192u) == 8192u)
                {
                    // GetPorts fills a seven-element array. Only element 4 or element 6 is used
                    // here.
                    int[] iPort = new int[7];
                    SchalterMask = 1;
                    ErrorFlag = 0;
                    A.StopFlag = false;
                    myOutCOM.GetPorts(ref iPort, out ErrorFlag);

                    // wenn Z-Stopschalter belegt
                    if ((DAT.COMD.ControlProps & 16384u) == 16384u)
                    {
                        // With bit 16384 set, port element 4 is taken as it is. Otherwise element
                        // 6 is inverted bitwise, so the mask test sees a set bit where the port
                        // bit is clear.
                        SchalterWert = iPort[4];
                    }
                    else
                    {
                        SchalterWert = ~iPort[6];
                    }
                }
                else
                {
                    // The GetDIN path tests bit 3 of the input word (mask 8) instead of bit 0.
                    SchalterMask = 8;
                    ErrorFlag = 0;
                    A.StopFlag = false;
                    myOutCOM.GetDIN(ref SchalterWert, ref ErrorFlag);
                }
            // A read error returns here, before Endlabel, so SchrittWertZ and AnzeigeWertZ keep
            // the values the caller passed in.
            if (ErrorFlag != 0) return;

            // This branch is taken when either mask matches in full. Only its UseTastStep 3 case
            // handles errors differently from the plain branch further down.
            if (((DAT.COMD.ControlProps & ComdControlMask1) == ComdControlMask1) ||
                ((DAT.COMD.ControlProps & ComdControlMask2) == ComdControlMask2))
            {
                // With UseTastStep 3, ErrorFlag 4 from RunterBisObenZu is turned into 0 and the
                // method still jumps to Endlabel. The caller then sees success, but no midpoint
                // move is made. Other error codes are passed through unchanged.
                if (A.UseTastStep == 3)
                {
                    // If the switch bit is set, HochBisUntenZu runs first and RunterBisObenZu
                    // second. Otherwise the order is reversed. SchritteU always takes the position
                    // after the first move and SchritteO the position after the second.
                    if ((SchalterWert & SchalterMask) != 0)
                    {
                        //  Loslaufen nach unten
                        HochBisUntenZu(out ErrorFlag);
                        if ((ErrorFlag != 0) || (A.StopFlag)) goto Endlabel;
                        // StepsIstZ is read right after each move, so it holds the step position
                        // where that move stopped.
                        SchritteU = A.StepsIstZ;
                        // Loslaufen nach oben
                        RunterBisObenZu(out ErrorFlag);			// mit Schalterwerten 0-3,10-14 laufen
                        if (A.StopFlag) goto Endlabel;
                        if (ErrorFlag != 0)
                        {
                            if (ErrorFlag == 4)
                            {
                                ErrorFlag = 0;
                            }
                            goto Endlabel;
                        }
                        // This is reached only when RunterBisObenZu returned 0. Error 4 was turned
                        // into 0 above, but the method left through Endlabel in that case.
                        SchritteO = A.StepsIstZ;
                    }
                    else
                    {
                        // Loslaufen nach unten
                        RunterBisObenZu(out ErrorFlag);			// mit Schalterwerten 0-3,10-14 laufen
                        if (A.StopFlag) goto Endlabel;
                        if (ErrorFlag != 0)
                        {
                            if (ErrorFlag == 4)
                            {
                                ErrorFlag = 0;
                            }
                            goto Endlabel;
                        }
                        // Same capture as in the other order: the position after the first move
                        // becomes SchritteU.
                        SchritteU = A.StepsIstZ;
                        // Loslaufen nach oben
                        HochBisUntenZu(out ErrorFlag);
                        if ((ErrorFlag != 0) || (A.StopFlag)) goto Endlabel;
                        SchritteO = A.StepsIstZ;
                    }
                }
                else
                {
                    // Same ordering as above, except that any non-zero ErrorFlag or a set StopFlag
                    // ends the probe through Endlabel after either move.
                    if ((SchalterWert & SchalterMask) != 0)
                    {
                        //  Loslaufen nach unten
                        HochBisUntenZu(out ErrorFlag);
                        if ((ErrorFlag != 0) || (A.StopFlag)) goto Endlabel;
                        SchritteU = A.StepsIstZ;
                        // Loslaufen nach oben
                        RunterBisObenZu(out ErrorFlag);			// mit Schalterwerten 0-3,10-14 laufen
                        if ((ErrorFlag != 0) || (A.StopFlag)) goto Endlabel;
                        SchritteO = A.StepsIstZ;
                    }
                    else
                    {
                        // Loslaufen nach unten
                        RunterBisObenZu(out ErrorFlag);			// mit Schalterwerten 0-3,10-14 laufen
                        if ((ErrorFlag != 0) || (A.StopFlag)) goto Endlabel;
                        SchritteU = A.StepsIstZ;
                        // Loslaufen nach oben
                        HochBisUntenZu(out ErrorFlag);
                        if ((ErrorFlag != 0) || (A.StopFlag)) goto Endlabel;
                        SchritteO = A.StepsIstZ;
                    }
                }
            }
            else
            {
                // This plain branch is used when neither control mask matches in full. It behaves
                // like the one just above.
                if ((SchalterWert & SchalterMask) != 0)
                {
                    //  Loslaufen nach unten
                    HochBisUntenZu(out ErrorFlag);
                    if ((ErrorFlag != 0) || (A.StopFlag)) goto Endlabel;
                    SchritteU = A.StepsIstZ;
                    // Loslaufen nach oben
                    RunterBisObenZu(out ErrorFlag);			// mit Schalterwerten 0-3,10-14 laufen
                    if ((ErrorFlag != 0) || (A.StopFlag)) goto Endlabel;
                    SchritteO = A.StepsIstZ;
                }
                else
                {
                    // Loslaufen nach unten
                    RunterBisObenZu(out ErrorFlag);			// mit Schalterwerten 0-3,10-14 laufen
                    if ((ErrorFlag != 0) || (A.StopFlag)) goto Endlabel;
                    SchritteU = A.StepsIstZ;
                    // Loslaufen nach oben
                    HochBisUntenZu(out ErrorFlag);
                    if ((ErrorFlag != 0) || (A.StopFlag)) goto Endlabel;
                    SchritteO = A.StepsIstZ;
                }
            }
            // The midpoint is the sum shifted right by one. For example, SchritteU 1000 and
            // SchritteO 1201 give 2201 >> 1 = 1100, so a positive odd sum rounds down. The next
            // call drives Z to that step value.
            SchalterMitte = (SchritteU + SchritteO) >> 1;

            //  In die Mitte des Schalters fahren:
            SchalterInMitte(SchalterMitte, out ErrorFlag);

        // Every path after a successful read ends here, including aborts, so the outputs show
        // wherever Z actually stopped. AnzeigeWertZ is reference minus actual: StepsRefZ 5000 and
        // StepsIstZ 3200 give 1800.
        Endlabel:
            SchrittWertZ = A.StepsIstZ;
            AnzeigeWertZ = A.StepsRefZ - A.StepsIstZ;
        }

        // ---------------------------------------------------------------------------------------
        // Manueller Betrieb -- Achsen in einer (wählbaren) Raumrichtung im Lauf halten.
        // ---------------------------------------------------------------------------------------
        public void MoveKosyABVW(int Direction)
        {
            // ErrorCode carries the result of the SendBef and WaitCode exchange. ErrorCode1
            // collects results of helper calls, and only its value 181 is reported, at the end.
            int ErrorCode;
            int ErrorCode1;
            int BremsByte = 0;
            double RealAchsFaktor = 0.0;
            int Index = 0;
            int RichtungsByte = 0;
            string Text = "";

            ErrorCode = 0;
            ErrorCode1 = 0;
            // The key buffer is cleared on every call, even when the busy guard below skips the
            // rest.
            myKeyboardUtils.ClearKeys();

            // nichtjetzt works as a busy flag. It is set to 1 here and back to 0 at the end of the
            // block, and a call that finds it non-zero skips everything up to the final ErrorCode1
            // check.
            if ((DAT.A.nichtjetzt == 0))
            {
                DAT.A.nichtjetzt = 1;

                // Codes 107 and 109 share command index 86 and differ only in RichtungsByte, 0 or
                // 255. Codes 106 and 111 do the same with index 102 or 69. Code 255 stops
                // everything. Codes 108, 110 and all others change nothing.
                switch (Direction)
                {
                    case 107:
                        // When brake flag bit 32 is set and the DoutWortAchsen bit at position
                        // Adresse[6] is clear, Bremse_B_aufUndSperren_DOut is called. This happens
                        // before the direction check, so it runs even if the direction is then
                        // rejected.
                        if (((DAT.A.AchsBremsenFlag & 32) == 32) &&
                            ((DAT.A.DoutWortAchsen & (1 << DAT.A.Adresse[6])) != (1 << DAT.A.Adresse[6])))
                        {
                            myOutCOM.Bremse_B_aufUndSperren_DOut(ref ErrorCode1);
                        }
                        // A repeat of the running direction, or any direction while idle, is
                        // accepted and raises the hand stage. A different direction while one is
                        // running resets direction and stages and calls HandleStepError with 39.
                        if ((DAT.A.intRichtung == Direction) || (DAT.A.intRichtung == 0))
                        {
                            DAT.A.intRichtung = Direction;
                            Index = 86;
                            RichtungsByte = 0;
                            // The stage is capped at 5 on this pair: 4 becomes 5, and 5 stays 5.
                            // Comparing it with HRStufeAlt below decides whether anything is sent.
                            DAT.A.HRStufe = System.Math.Min((DAT.A.HRStufe + 1), 5);
                        }
                        else
                        {
                            // After this reset intRichtung is 0, so the sending block below is
                            // skipped for this call.
                            ErrorCode = 0;
                            DAT.A.intRichtung = 0;
                            DAT.A.HRStufe = 0;
                            DAT.A.HRStufeAlt = 0;
                            myOutCOM.HandleStepError(39, ref ErrorCode1);
                        }
                        break;
                    case 109:
                        if (((DAT.A.AchsBremsenFlag & 32) == 32) &&
                            ((DAT.A.DoutWortAchsen & (1 << DAT.A.Adresse[6])) != (1 << DAT.A.Adresse[6])))
                        {
                            myOutCOM.Bremse_B_aufUndSperren_DOut(ref ErrorCode1);
                        }
                        if ((DAT.A.intRichtung == Direction) || (DAT.A.intRichtung == 0))
                        {
                            DAT.A.intRichtung = Direction;
                            Index = 86;
                            RichtungsByte = 255;
                            DAT.A.HRStufe = System.Math.Min((DAT.A.HRStufe + 1), 5);
                            DAT.A.nichtjetzt = 1;
                        }
                        else
                        {
                            ErrorCode = 0;
                            DAT.A.intRichtung = 0;
                            DAT.A.HRStufe = 0;
                            DAT.A.HRStufeAlt = 0;
                            myOutCOM.HandleStepError(39, ref ErrorCode1);
                        }
                        break;
                    case 106:
                        if ((DAT.A.intRichtung == Direction) || (DAT.A.intRichtung == 0))
                        {
                            DAT.A.intRichtung = Direction;
                            // IndexBAE 7 or 12 selects command index 102. Every other IndexBAE
                            // selects 69.
                            if ((DAT.A.IndexBAE == 7) || (DAT.A.IndexBAE == 12))
                                Index = 102;
                            else
                                Index = 69;
                            RichtungsByte = 0;
                            // This pair is capped at stage 3 instead of 5, so a fourth repeated
                            // call sends nothing new.
                            DAT.A.HRStufe = System.Math.Min((DAT.A.HRStufe + 1), 3);
                        }
                        else
                        {
                            ErrorCode = 0;
                            DAT.A.intRichtung = 0;
                            DAT.A.HRStufe = 0;
                            DAT.A.HRStufeAlt = 0;
                            myOutCOM.HandleStepError(39, ref ErrorCode1);
                        }
                        break;
                    case 111:
                        if ((DAT.A.intRichtung == Direction) || (DAT.A.intRichtung == 0))
                        {
                            DAT.A.intRichtung = Direction;
                            if ((DAT.A.IndexBAE == 7) || (DAT.A.IndexBAE == 12))
                                Index = 102;
                            else
                                Index = 69;
                            RichtungsByte = 255;
                            DAT.A.HRStufe = System.Math.Min((DAT.A.HRStufe + 1), 3);
                            DAT.A.nichtjetzt = 1;
                        }
                        else
                        {
                            ErrorCode = 0;
                            DAT.A.intRichtung = 0;
                            DAT.A.HRStufe = 0;
                            DAT.A.HRStufeAlt = 0;
                            myOutCOM.HandleStepError(39, ref ErrorCode1);
                        }
                        break;
                    // The stop code clears direction, stages and both rotation flags and speeds,
                    // and calls HandleStepError with 27. It sets RelaisWort, DoutWort and
                    // DoutWortAchsen to 255, ORs 448 into DoutWortPuls1, and resets the tool
                    // sequence index to its start.
                    case 255:
                        DAT.A.intRichtung = 0;
                        ErrorCode = 0;
                        DAT.A.HRStufe = 0;
                        DAT.A.HRStufeAlt = 0;
                        DAT.A.DrehFlagU = false;
                        DAT.A.LastDrehSpeedU = 0;
                        DAT.A.DrehFlagV = false;
                        DAT.A.LastDrehSpeedV = 0;
                        myOutCOM.HandleStepError(27, ref ErrorCode1);	// Relais: Geschw.Bereich 1 aus; kurz verzö. alle aus;
                        DAT.A.RelaisWort = 255;
                        DAT.A.Relais7Status = 0;
                        DAT.A.DoutWort = 255;
                        // 448 is 64 + 128 + 256, so these three bits are set and all other bits of
                        // DoutWortPuls1 are kept.
                        DAT.A.DoutWortPuls1 |= 448;
                        DAT.A.DoutWortAchsen = 255;
                        DAT.A.WzV_WzAbfolgeIndexAktuell = DAT.A.WzV_WzAbfolgeIndexStart;
                        break;
                    case 108:
                        break;
                    case 110:
                        break;
                    default:
                        break;
                }

                // Sending happens only while a direction is active. After a stop or a rejected
                // direction, intRichtung is 0 and the block is skipped.
                if (DAT.A.intRichtung != 0)
                {
                    // Commands go out only when the stage has changed. Repeated calls at the
                    // capped stage, for example HRStufe 5 with HRStufeAlt 5, send nothing.
                    if (DAT.A.HRStufeAlt != DAT.A.HRStufe)
                    {
                        // With bit 8192 set, at stage 1 only, SpielAusgleich is called for index
                        // 36, 37 or 38 with axis argument 1, 2 or 4. The other arguments are -1
                        // when RichtungsByte is non-zero and 0 otherwise.
                        if ((DAT.COMD.ControlProps & 8192u) == 8192u)
                        {
                            if (DAT.A.HRStufe == 1)
                            {
                                if (Index == 36)
                                {
                                    if (RichtungsByte != 0)
                                    {
                                        SpielAusgleich(1, -1, -1, -1, out ErrorCode1);
                                    }
                                    else
                                    {
                                        SpielAusgleich(1, 0, 0, 0, out ErrorCode1);
                                    }
                                }
                                else if (Index == 37)
                                {
                                    if (RichtungsByte != 0)
                                    {
                                        SpielAusgleich(2, -1, -1, -1, out ErrorCode1);
                                    }
                                    else
                                    {
                                        SpielAusgleich(2, 0, 0, 0, out ErrorCode1);
                                    }
                                }
                                else if (Index == 38)
                                {
                                    if (RichtungsByte != 0)
                                    {
                                        SpielAusgleich(4, -1, -1, -1, out ErrorCode1);
                                    }
                                    else
                                    {
                                        SpielAusgleich(4, 0, 0, 0, out ErrorCode1);
                                    }
                                }
                            }
                        }
                        // HRStufeAlt is updated before sending. If SendBef then fails, the switch
                        // below resets both stages to 0.
                        DAT.A.HRStufeAlt = DAT.A.HRStufe;
                        myOutCOM.SendBef((byte)Index, 22, out ErrorCode, 1000);
                        if (ErrorCode == 0)
                        {
                            // Without bit 8192, the ramp value is sent as a single byte. Bits 4
                            // and 32 choose between the plain percentage form and the form limited
                            // by KosyRampeStart.
                            if ((DAT.COMD.ControlProps & 8192u) == 0)
                            {
                                if ((DAT.COMD.ControlProps & 4u) == 0 && (DAT.COMD.ControlProps & 32u) == 0)
                                {
                                    switch (DAT.A.intRichtung)
                                    {
                                        case 33:
                                        case 34:
                                            // Percentages are applied with integer division, one
                                            // after the other. For example, HandRampe 80,
                                            // BremsUFaktor 50 and BremsFaktor 90 give 80*50/100 =
                                            // 40, then 40*90/100 = 36. The Max(1, …) below keeps a
                                            // result of 0 from being sent.
                                            BremsByte = (DAT.A.HandRampe[DAT.A.HRStufe] * DAT.A.BremsZFaktor / 100) * DAT.A.BremsFaktor / 100;
                                            break;
                                        case 107:
                                        case 109:
                                            BremsByte = (DAT.A.HandRampe[DAT.A.HRStufe] * DAT.A.BremsUFaktor / 100) * DAT.A.BremsFaktor / 100;
                                            break;
                                        default:
                                            BremsByte = DAT.A.HandRampe[DAT.A.HRStufe] * DAT.A.BremsFaktor / 100;
                                            break;
                                    }
                                    BremsByte = System.Math.Max(1, BremsByte);
                                    myOutCOM.SendByte(BremsByte);             // Byte: Max. Rampenwert, Rampenart
                                }
                                else
                                {
                                    // The ramp starts from the smaller of KosyRampeStart and the
                                    // stage's HandRampe value. The scaled byte is sent first, and
                                    // BremsByte is then multiplied by the axis factor and rounded
                                    // half up by adding 0.5 before the int cast.
                                    BremsByte = System.Math.Min(DAT.A.KosyRampeStart, DAT.A.HandRampe[DAT.A.HRStufe]);
                                    switch (DAT.A.intRichtung)
                                    {
                                        case 33:
                                        case 34:
                                            BremsByte = System.Math.Max(1, ((BremsByte * DAT.A.BremsZFaktor / 100) * DAT.A.BremsFaktor / 100));
                                            myOutCOM.SendByte(BremsByte);
                                            BremsByte = (int)(BremsByte * DAT.A.AchsFaktorZ + 0.5);
                                            break;
                                        case 107:
                                        case 109:
                                            BremsByte = System.Math.Max(1, ((BremsByte * DAT.A.BremsUFaktor / 100) * DAT.A.BremsFaktor / 100));
                                            myOutCOM.SendByte(BremsByte);
                                            BremsByte = (int)(BremsByte * DAT.A.AchsFaktorU + 0.5);
                                            break;
                                        case 37:
                                        case 39:
                                            BremsByte = System.Math.Max(1, (BremsByte * DAT.A.BremsFaktor / 100));
                                            myOutCOM.SendByte(BremsByte);
                                            BremsByte = (int)(BremsByte * DAT.A.AchsFaktorX + 0.5);
                                            break;
                                        default:
                                            BremsByte = System.Math.Max(1, (BremsByte * DAT.A.BremsFaktor / 100));
                                            myOutCOM.SendByte(BremsByte);
                                            BremsByte = (int)(BremsByte * DAT.A.AchsFaktorY + 0.5);
                                            break;

                                    }
                                }
                            }
                            else
                            {
                                // With bit 8192, the scaled ramp value is turned into a timer
                                // value by CalcStartStopMasterTimerwertCursor and sent as a long
                                // int instead of a byte. RealAchsFaktor records ramp value times
                                // the axis factor.
                                BremsByte = System.Math.Min(DAT.A.KosyRampeStart, DAT.A.HandRampe[DAT.A.HRStufe]);
                                int timerValue;
                                switch (DAT.A.intRichtung)
                                {
                                    case 33:
                                    case 34:
                                        // Directions 33 and 34 apply BremsZFaktor and then
                                        // BremsFaktor. Directions 107 and 109 apply only
                                        // BremsFaktor and use AchsFaktorB. Directions 37 and 39
                                        // apply BremsXFaktor. All others apply BremsYFaktor.
                                        BremsByte = System.Math.Max(1, ((BremsByte * DAT.A.BremsZFaktor / 100) * DAT.A.BremsFaktor / 100));
                                        CalcStartStopMasterTimerwertCursor(BremsByte, out timerValue);
                                        myOutCOM.SendLongInt(timerValue, ref ErrorCode1);
                                        RealAchsFaktor = BremsByte * DAT.A.AchsFaktorZ;
                                        break;
                                    case 107:
                                    case 109:
                                        BremsByte = System.Math.Max(1, (BremsByte * DAT.A.BremsFaktor / 100));
                                        CalcStartStopMasterTimerwertCursor(BremsByte, out timerValue);
                                        myOutCOM.SendLongInt(timerValue, ref ErrorCode1);
                                        RealAchsFaktor = (double)(BremsByte * DAT.A.AchsFaktorB);
                                        break;
                                    case 106:
                                    case 111:
                                        BremsByte = System.Math.Max(1, (BremsByte * DAT.A.BremsFaktor / 100));
                                        CalcStartStopMasterTimerwertCursor(BremsByte, out timerValue);
                                        myOutCOM.SendLongInt(timerValue, ref ErrorCode1);
                                        // Only the W pair divides by 100.0. For example, BremsByte
                                        // 30 with AchsFaktorW 2 gives 60 / 100.0 = 0.6.
                                        RealAchsFaktor = (double)(BremsByte * DAT.A.AchsFaktorW) / 100.0;
                                        break;
                                    case 37:
                                    case 39:
                                        BremsByte = System.Math.Max(1, ((BremsByte * DAT.A.BremsXFaktor / 100) * DAT.A.BremsFaktor / 100));
                                        CalcStartStopMasterTimerwertCursor(BremsByte, out timerValue);
                                        myOutCOM.SendLongInt(timerValue, ref ErrorCode1);
                                        RealAchsFaktor = (double)(BremsByte * DAT.A.AchsFaktorX);
                                        break;
                                    default:
                                        BremsByte = System.Math.Max(1, ((BremsByte * DAT.A.BremsYFaktor / 100) * DAT.A.BremsFaktor / 100));
                                        CalcStartStopMasterTimerwertCursor(BremsByte, out timerValue);
                                        myOutCOM.SendLongInt(timerValue, ref ErrorCode1);
                                        RealAchsFaktor = (double)(BremsByte * DAT.A.AchsFaktorY);
                                        break;

                                }
                            }
                            // RealLowSpeed is published, and change event 8 is raised, before the
                            // direction byte goes out.
                            DAT.A.RealLowSpeed = RealAchsFaktor;
                            OnMoveKosy_ValueChanged(8);
                            // RichtungsByte is the last item sent. Reply code 6 is then awaited,
                            // and any other result triggers the same full reset as the stop code.
                            myOutCOM.SendByte(RichtungsByte);
                            myOutCOM.WaitCode(6, out ErrorCode);
                            if (ErrorCode != 0)
                            {
                                ErrorCode = 0;
                                DAT.A.intRichtung = 0;
                                DAT.A.HRStufe = 0;
                                DAT.A.HRStufeAlt = 0;
                                DAT.A.DrehFlagU = false;
                                DAT.A.LastDrehSpeedU = 0;
                                DAT.A.DrehFlagV = false;
                                DAT.A.LastDrehSpeedV = 0;
                                myOutCOM.HandleStepError(27, ref ErrorCode1);
                                DAT.A.RelaisWort = 255;
                                DAT.A.Relais7Status = 0;
                                DAT.A.DoutWort = 255;
                                DAT.A.DoutWortPuls1 |= 448;
                                DAT.A.DoutWortAchsen = 255;
                                DAT.A.WzV_WzAbfolgeIndexAktuell = DAT.A.WzV_WzAbfolgeIndexStart;
                            }
                            // ErrorCode is cleared here whatever WaitCode returned, so the switch
                            // below acts only on a failure of SendBef.
                            ErrorCode = 0;
                        }
                    }
                    // SendBef errors 1, 2 and 4 reset everything and report through KosyFehler
                    // with category 4 and an empty text. Any other non-zero code resets the same
                    // way without a report.
                    switch (ErrorCode)
                    {
                        case 0:
                            break;
                        case 1:
                        case 2:
                        case 4:
                            DAT.A.intRichtung = 0;
                            DAT.A.HRStufe = 0;
                            DAT.A.HRStufeAlt = 0;
                            DAT.A.DrehFlagU = false;
                            DAT.A.LastDrehSpeedU = 0;
                            DAT.A.DrehFlagV = false;
                            DAT.A.LastDrehSpeedV = 0;
                            myOutCOM.HandleStepError(27, ref ErrorCode1);	// Relais aus; kurz verzö. alle aus;
                            DAT.A.RelaisWort = 255;
                            DAT.A.Relais7Status = 0;
                            DAT.A.DoutWort = 255;
                            DAT.A.DoutWortPuls1 |= 448;
                            DAT.A.DoutWortAchsen = 255;
                            DAT.A.WzV_WzAbfolgeIndexAktuell = DAT.A.WzV_WzAbfolgeIndexStart;
                            myOutCOM.KosyFehler(4, ErrorCode, Text);
                            ErrorCode = 0;
                            break;
                        default:
                            ErrorCode = 0;
                            DAT.A.intRichtung = 0;
                            DAT.A.HRStufe = 0;
                            DAT.A.HRStufeAlt = 0;
                            DAT.A.DrehFlagU = false;
                            DAT.A.LastDrehSpeedU = 0;
                            DAT.A.DrehFlagV = false;
                            DAT.A.LastDrehSpeedV = 0;
                            myOutCOM.HandleStepError(27, ref ErrorCode1);
                            DAT.A.RelaisWort = 255;
                            DAT.A.Relais7Status = 0;
                            DAT.A.DoutWort = 255;
                            DAT.A.DoutWortPuls1 |= 448;
                            DAT.A.DoutWortAchsen = 255;
                            DAT.A.WzV_WzAbfolgeIndexAktuell = DAT.A.WzV_WzAbfolgeIndexStart;
                            break;
                    }
                }

                // There is no early return inside the guarded block, so the busy flag is released
                // on every path through it.
                DAT.A.nichtjetzt = 0;
            }
            // Of all helper results collected in ErrorCode1, only 181 is shown to the user.
            if (ErrorCode1 == 181)
            {
                OnMoveKosy_ShowError(ErrorCode1);
            }
        }

        // ---------------------------------------------------------------------------------------
		// M-Gewinde mit Leergängen und verschiedenen Spanungsdickenabzügen.
        // ---------------------------------------------------------------------------------------
		public void MGewinde(double EndX, double EndZ, double Steigung, double SollTiefe, double TeilZust,
            double AnzahlLeer,double SichAb, double VSatz, out int ErrorCode) // IN: gewünschte Parameter
        {
			// ZEntry is the Z offset from the working reference. Every Z target below is built as
			// a negative expression of ZEntry plus or minus a depth or clearance.
			double ZEntry = 0.0;
			// AbsStart is the lowest approach clearance. AbsBahn becomes the larger of SichAb/10
			// and 0.1, so SichAb 2 gives 0.2 and SichAb 0.5 gives 0.1.
			double AbsStart = 0.1, AbsBahn = 0.1;
			double IstTiefe = 0.0;
			double AlteTiefe = 0.0;

			ErrorCode = 0;	// Ergebnis von UGerade, UextGerade u.s.w.

			// X is taken relative to the reference plus the temporary reference. The X travel over
			// the pitch, times 360, gives the angle for the rotating move. For example, distance 6
			// with Steigung 1.5 is 4 turns, which gives Winkel 1440.
			double currentX = DAT.A.PosIstX - (DAT.A.PosRefX + DAT.A.TempPosRefX);
			double AbstandzwischenKoordinay = System.Math.Abs((EndX - currentX));
			double Winkel = (AbstandzwischenKoordinay / Steigung) * 360d;
			ZEntry = (DAT.A.PosRefZ + DAT.A.TempPosRefZ) - DAT.A.PosIstZ;

			// Versatz in Bearbeitungsrichtung
			if (currentX >= EndX)
			{
				// When the start X is at or beyond EndX, the offset changes sign so the offset
				// passes shift in the machining direction. For example, currentX 20, EndX 5 and
				// VSatz 0.3 give -0.3.
				VSatz = -VSatz;
			}

			AbsBahn = System.Math.Max((SichAb / 10d), AbsStart);
			// Each infeed is at least AchsFaktorZ and shrinks with depth: full TeilZust below 0.5,
			// half below 1.0, a quarter below 2.0, then an eighth. With TeilZust 0.4, the depths
			// go 0.4, 0.8, 1.0, 1.1 and so on.
			double AbstandzwischenRaiden = System.Math.Max(DAT.A.AchsFaktorZ, TeilZust);
			double AbstandzwischenRaidenA = System.Math.Max(DAT.A.AchsFaktorZ, (TeilZust / 2));
			double AbstandzwischenRaidenB = System.Math.Max(DAT.A.AchsFaktorZ, (TeilZust / 4));
			double AbstandzwischenRaidenD = System.Math.Max(DAT.A.AchsFaktorZ, (TeilZust / 8));
			double AbstandzwischenRaidenIst = AbstandzwischenRaiden;

			// The loop ends only through the break at final depth, or through a jump to Endlabel
			// after an error or stop.
			while (true)
			{
				if (IstTiefe < 0.5)
				{
					AbstandzwischenRaidenIst = AbstandzwischenRaiden;
				}
				else
				{
					if (IstTiefe < 1.0)
					{
						AbstandzwischenRaidenIst = AbstandzwischenRaidenA;
					}
					else
					{
						if (IstTiefe < 2.0)
						{
							AbstandzwischenRaidenIst = AbstandzwischenRaidenB;
						}
						else
						{
							AbstandzwischenRaidenIst = AbstandzwischenRaidenD;
						}
					}
				}

				// The depth is clamped so the last pass lands exactly on SollTiefe. For example,
				// 1.15 + 0.1 = 1.25 becomes 1.2 when SollTiefe is 1.2.
				IstTiefe = System.Math.Min(SollTiefe, (IstTiefe + AbstandzwischenRaidenIst));

				// Rückzug
				UGerade(4, 0, 0, 0.0, 0.0, -(ZEntry - AlteTiefe + AbsBahn), 0.0, out ErrorCode);			// Z Rückzug
				// A pass first pulls Z back to the previous depth less the AbsBahn clearance. It
				// then feeds Z to the new depth, drives X to EndX with the angle, and retracts Z
				// by SichAb.
				if ((ErrorCode != 0) || (A.StopFlag)) goto Endlabel;
				// Zustellung
				AlteTiefe = IstTiefe;
				// AlteTiefe is updated between the retract and the feed. The next pass's retract
				// is therefore measured from this pass's depth.
				UGerade(4, 0, 1, 0.0, 0.0, -(ZEntry - IstTiefe), 0.0, out ErrorCode);						// Z Start
				if ((ErrorCode != 0) || (A.StopFlag)) goto Endlabel;

				// Beginn Deformation
				UextGerade(9, 0, 1, EndX, 0.0, 0.0, Winkel, out ErrorCode);							// X Start
				if ((ErrorCode != 0) || (A.StopFlag)) goto Endlabel;

				// This retract uses SichAb, not AbsBahn, so the X return below runs with Z clear
				// of the part.
				UGerade(4, 0, 0, 0.0, 0.0, -(SichAb + ZEntry), 0.0, out ErrorCode);					// Z Rückzug
				if ((ErrorCode != 0) || (A.StopFlag)) goto Endlabel;

				// Below final depth, X simply returns to currentX for the next pass. At final
				// depth, AnzahlLeer extra passes repeat the same depth. Because the counter is
				// compared with a double, 2.5 gives three passes.
				if (IstTiefe < SollTiefe)
				{
					UGerade(1, 0, 0, currentX, 0.0, 0.0, 0.0, out ErrorCode);		// X_Reset
					if ((ErrorCode != 0) || (A.StopFlag)) goto Endlabel;
				}
				else
				{
					// Ausgabe der zusätzlichen Leergänge
					for (int ii = 0; ii < AnzahlLeer; ii++)
					{
						UGerade(1, 0, 0, currentX, 0.0, 0.0, 0.0, out ErrorCode);		// X_Reset
						if ((ErrorCode != 0) || (A.StopFlag)) goto Endlabel;
						// Each extra pass approaches with the AbsBahn clearance before feeding
						// back to the final depth. There is no earlier retract to the previous
						// depth here.
						UGerade(4, 0, 0, 0.0, 0.0, -(AbsBahn + ZEntry), 0.0, out ErrorCode);				// Z Start ohne Z-Rückzug
						if ((ErrorCode != 0) || (A.StopFlag)) goto Endlabel;
						UGerade(4, 0, 1, 0.0, 0.0, -(ZEntry - IstTiefe), 0.0, out ErrorCode);						// Z neue Position des alten Messers SollTiefe
						if ((ErrorCode != 0) || (A.StopFlag)) goto Endlabel;
						UextGerade(9, 0, 1, EndX, 0.0, 0.0, Winkel, out ErrorCode);							// Beginn Deformation
						if ((ErrorCode != 0) || (A.StopFlag)) goto Endlabel;
						UGerade(4, 0, 0, 0.0, 0.0, -(SichAb + ZEntry), 0.0, out ErrorCode);						// Z Rückzug
						if ((ErrorCode != 0) || (A.StopFlag)) goto Endlabel;
					}
					break;
				}
			}
            if ((ErrorCode != 0) || (A.StopFlag)) return;

			// Ausgabe der zusätzlichen Leergänge mit VSatz
			if (VSatz != 0.0)
			{
				// With a non-zero VSatz, another AnzahlLeer passes at final depth follow. Both the
				// X return point and EndX are shifted by VSatz.
				for (int ii = 0; ii < AnzahlLeer; ii++)
				{
					UGerade(1, 0, 0, (currentX + VSatz), 0.0, 0.0, 0.0, out ErrorCode);		// X_Reset
					if ((ErrorCode != 0) || (A.StopFlag)) goto Endlabel;
					UGerade(4, 0, 0, 0.0, 0.0, -(AbsBahn + ZEntry), 0.0, out ErrorCode);				// Z Start ohne Z-Rückzug
					if ((ErrorCode != 0) || (A.StopFlag)) goto Endlabel;
					UGerade(4, 0, 1, 0.0, 0.0, -(ZEntry - IstTiefe), 0.0, out ErrorCode);						// Z Start
					if ((ErrorCode != 0) || (A.StopFlag)) goto Endlabel;
					UextGerade(9, 0, 1, EndX + VSatz, 0.0, 0.0, Winkel, out ErrorCode);							// Beginn Deformation
					if ((ErrorCode != 0) || (A.StopFlag)) goto Endlabel;
					if ((ErrorCode != 0) || (A.StopFlag)) goto Endlabel;
					UGerade(4, 0, 0, 0.0, 0.0, -(SichAb + ZEntry), 0.0, out ErrorCode);						// Z Rückzug
					if ((ErrorCode != 0) || (A.StopFlag)) goto Endlabel;
				}
			}

		// ErrorCode keeps the code of the move that failed. When the exit was caused by StopFlag,
		// it can still be 0.
		Endlabel:
            return;
        }

        // ---------------------------------------------------------------------------------------
        // WGerade ()
        // W-Achse auf die Sollposition fahren.
        // ---------------------------------------------------------------------------------------
        public void WGerade(
            int MassArt,                                   // Massart: 0: absolut, 1: relativ zur Istposition
            int SpeedFlag,
            double WSave,                                     // Winkelangabe
            out int ErrorCode)                                // Fehlerflag
        {
            double PhysStepsDiffAbsW;
            double StepsSollPerSecW;
            int ActiveConvLowSpeedW = 0;
            int CalcLowSpeedW = 0;
            int NewLowSpeedW = 0;							// für Startgeschwindigkeit und für Höchstgeschwindigkeit
            // ARAFlag starts with bit 256 set, and that bit is masked off when there is no step
            // difference.
            uint ARAFlag = 256;
            int ControlFlags = 0;
            int TimeAcceleratedCounter = 0;
            int CalcTimeAcceleratedMasterCounter = 0;
            int RampenCounter = 0;
            int TimerWertW = 0;
            int SpeedFlagIst = 0;
            double SaveDiff = 0.0;

            ErrorCode = 0;

            TimeAcceleratedCounter = 0;
            SpeedFlagIst = SpeedFlag;

            // A pending stop returns at once with ErrorCode 0, leaving PosSollW and the step
            // values untouched.
            if (A.StopFlag) return;

            //  Sollposition des relevanten Teils berechnen
            A.PosSollW = WSave;
            // Relative mode adds WSave to the actual position. Absolute mode adds it to the
            // reference plus the temporary reference.
            if (MassArt != 0)									// relativ
            {
                A.PosSollW = A.PosIstW + WSave;
            }
            else												// absolut 
            {
                A.PosSollW = A.PosRefW + A.TempPosRefW + WSave;
            }

            // The int cast truncates toward zero. For example, PosSollW 10.3 with AchsFaktorW 0.25
            // gives 41.2, so 41 steps.
            A.StepsSollW = (int)(A.PosSollW / A.AchsFaktorW);			//  Wegberechnung Sollwert in Schritten
            // The target must lie between 0 and StepsMaxW + 2, or error 349 is returned with
            // nothing sent. With StepsMaxW 1000, 1002 is accepted, while 1003 and -1 are rejected.
            if (((0 <= A.StepsSollW) && (A.StepsSollW <= (A.StepsMaxW + 2))) != true)	// oberer Grenzwert darf um 2 Schritte überschritten werden
            {
                ErrorCode = 349;
                return;
            }

            //  Schrittdifferenzen aus Soll- und Istwert ausrechnen:
            A.StepsDiffW = A.StepsSollW - A.StepsIstW;
            // ControlFlags is 0 for a zero or positive difference and 1 for a negative one. It is
            // sent to the controller as the direction.
            if (A.StepsDiffW >= 0)								// Richtung ermitteln
            {
                ControlFlags = 0;
            }
            else
            {
                ControlFlags = 1;
            }

            A.StepsDiffAbsW = System.Math.Abs(A.StepsDiffW);
            if (A.StepsDiffAbsW == 0)									// keine Bewegung erforderlich
            {
                ARAFlag &= 255;
            }

            PhysStepsDiffAbsW = A.StepsDiffAbsW * A.AchsFaktorW;
            // A zero difference returns with ErrorCode 0 before any speed is calculated or
            // anything is sent.
            if (A.StepsDiffAbsW == 0)
            {
                return;
            }
            //  Geschwindigkeit festlegen
            if (SpeedFlagIst != 0)									//  LowSpeed
            {
                // The low-speed value is at least 1, capped by VG01Max1Achs, and scaled by
                // BremsFaktor. It is scaled by BremsWFaktor only when that is below 100,
                // multiplied by StepFaktor, and capped at MaxFreq/10. For example, 50 becomes 40
                // at 80 %, 20 at 50 %, and 80 at StepFaktor 4.
                ActiveConvLowSpeedW = (int)System.Math.Max(1.0, A.LowSpeed);
                ActiveConvLowSpeedW = System.Math.Min(ActiveConvLowSpeedW, A.VG01Max1Achs);
                ActiveConvLowSpeedW = System.Math.Max(1, (ActiveConvLowSpeedW * A.BremsFaktor / 100));
                ActiveConvLowSpeedW = System.Math.Max(1, ActiveConvLowSpeedW);
                int NormalBremsFakt = 100;
                if (NormalBremsFakt > A.BremsWFaktor)
                {
                    ActiveConvLowSpeedW = System.Math.Min(ActiveConvLowSpeedW, System.Math.Max(1, ActiveConvLowSpeedW * A.BremsWFaktor / NormalBremsFakt));
                }
                ActiveConvLowSpeedW = System.Math.Max(1, (ActiveConvLowSpeedW * A.StepFaktor));
                ActiveConvLowSpeedW = (int)System.Math.Min(ActiveConvLowSpeedW, A.MaxFreq / 10u);
                // At or below the ramp start speed (KosyRampeStart times StepFaktor), start and
                // target are equal, and CalcTimerwert then replaces TimerWertW for a
                // constant-speed move.
                if (ActiveConvLowSpeedW <= (A.KosyRampeStart * A.StepFaktor))
                {
                    CalcLowSpeedW = ActiveConvLowSpeedW * 10;
                    NewLowSpeedW = ActiveConvLowSpeedW * 10;
                    CalcSpeedWerte(ref CalcLowSpeedW,
                        ref NewLowSpeedW,
                        A.StepsDiffAbsW,
                        out CalcTimeAcceleratedMasterCounter,
                        out TimeAcceleratedCounter,
                        out RampenCounter,
                        out TimerWertW);
                    myOutCOM.CalcTimerwert(ActiveConvLowSpeedW, ref TimerWertW);
                }
                else
                {
                    // Above the ramp start speed, the ramp runs from the start speed to the
                    // target, both multiplied by 10. NewLowSpeedW comes back by ref and is divided
                    // by 10 again, and the timer is recomputed only if the returned speed is at or
                    // below the ramp start.
                    CalcLowSpeedW = A.KosyRampeStart * A.StepFaktor * 10;
                    NewLowSpeedW = ActiveConvLowSpeedW * 10;
                    CalcSpeedWerte(ref CalcLowSpeedW,
                        ref NewLowSpeedW,
                        A.StepsDiffAbsW,
                        out CalcTimeAcceleratedMasterCounter,
                        out TimeAcceleratedCounter,
                        out RampenCounter,
                        out TimerWertW);
                    ActiveConvLowSpeedW = NewLowSpeedW / 10;
                    if (ActiveConvLowSpeedW <= (A.KosyRampeStart * A.StepFaktor))
                    {
                        myOutCOM.CalcTimerwert(ActiveConvLowSpeedW, ref TimerWertW);
                    }
                }
            }

            else													//  HighSpeed
            {
                // The high-speed path starts from VG00Max1Achs and ignores LowSpeed. Its
                // percentage steps use no lower bound of 1 until after the StepFaktor
                // multiplication.
                ActiveConvLowSpeedW = System.Math.Max(1, A.VG00Max1Achs);
                ActiveConvLowSpeedW = ActiveConvLowSpeedW * A.BremsFaktor / 100;
                int NormalBremsFakt = 100;
                if (NormalBremsFakt > A.BremsWFaktor)
                {
                    ActiveConvLowSpeedW = ActiveConvLowSpeedW * A.BremsWFaktor / NormalBremsFakt;
                }
                ActiveConvLowSpeedW = System.Math.Max(1, (ActiveConvLowSpeedW * A.StepFaktor));
                ActiveConvLowSpeedW = (int)System.Math.Min(ActiveConvLowSpeedW, A.MaxFreq / 10u);
                if (ActiveConvLowSpeedW <= (A.KosyRampeStart * A.StepFaktor))
                {
                    CalcLowSpeedW = ActiveConvLowSpeedW * 10;
                    NewLowSpeedW = ActiveConvLowSpeedW * 10;
                    CalcSpeedWerte(ref CalcLowSpeedW,
                        ref NewLowSpeedW,
                        A.StepsDiffAbsW,
                        out CalcTimeAcceleratedMasterCounter,
                        out TimeAcceleratedCounter,
                        out RampenCounter,
                        out TimerWertW);
                    myOutCOM.CalcTimerwert(ActiveConvLowSpeedW, ref TimerWertW);
                }
                else
                {
                    CalcLowSpeedW = A.KosyRampeStart * A.StepFaktor * 10;
                    NewLowSpeedW = ActiveConvLowSpeedW * 10;
                    CalcSpeedWerte(ref CalcLowSpeedW,
                        ref NewLowSpeedW,
                        A.StepsDiffAbsW,
                        out CalcTimeAcceleratedMasterCounter,
                        out TimeAcceleratedCounter,
                        out RampenCounter,
                        out TimerWertW);
                    ActiveConvLowSpeedW = NewLowSpeedW / 10;
                    if (ActiveConvLowSpeedW <= (A.KosyRampeStart * A.StepFaktor))
                    {
                        myOutCOM.CalcTimerwert(ActiveConvLowSpeedW, ref TimerWertW);
                    }
                }
            }

            // SaveDiff is speed times AchsFaktorW. Dividing the step count by the rate derived
            // from it gives back SaveDiff, rounded to int. For example, speed 80 with AchsFaktorW
            // 0.25 gives RealLowSpeed 20.
            SaveDiff = ActiveConvLowSpeedW * A.AchsFaktorW;                                      // neue Fahrgeschwindigkeit in mm/s
            StepsSollPerSecW = A.StepsDiffAbsW / SaveDiff;
            A.RealLowSpeed = (int)(A.StepsDiffAbsW / StepsSollPerSecW + 0.5);
            OnMoveKosy_ValueChanged(8);
            // Command 211 opens the move, and reply 22 must arrive before the parameters are sent.
            // If it does not arrive, the method returns with that error and nothing more is sent.
            myOutCOM.SendByte((byte)211);

            myOutCOM.WaitCode(22, out ErrorCode);
            if (ErrorCode == 0)
            {
                // Parameters go out in this fixed order: the master counter as long, the
                // acceleration and ramp counters as int, the timer as long int, the direction
                // byte, and the step count as long.
                myOutCOM.SendLong(CalcTimeAcceleratedMasterCounter, ref ErrorCode);
                myOutCOM.SendInt(TimeAcceleratedCounter, ref ErrorCode);
                myOutCOM.SendInt(RampenCounter, ref ErrorCode);
                myOutCOM.SendLongInt(TimerWertW, ref ErrorCode);
                myOutCOM.SendByte(ControlFlags);
                myOutCOM.SendLong(A.StepsDiffAbsW, ref ErrorCode);
                // HandleStep runs only after reply 6. The ErrorCode values from the sends above
                // are replaced by the result of this wait.
                myOutCOM.WaitCode(6, out ErrorCode);
                if (ErrorCode == 0)
                {
                    myOutCOM.HandleStep(ref ErrorCode);
                }
            }
        }
    }
}
