/*
 * Plans and starts one straight-line move of up to four step axes (X, Y, Z and the U extruder
 * axis) on the controller reached through myOutCOM. Target positions are turned into step counts
 * in the shared DAT.A state, and the axis with the most steps becomes the master. A steady speed
 * is derived from the configured limits and per-axis braking percentages, and ramp and timer
 * values come from CalcSpeedWerte or the timer helpers. After a handshake code the parameter block
 * is sent, and the real feed rate is written back to DAT.A. Failures are reported through the
 * ErrorCode out parameter instead of exceptions.
 */
using System;
using DEV_UTILS;
using System.Windows.Forms;

namespace KOSY_MOVE
{
    public partial class Move_Kosy
    {
        /// <summary>
        /// MotorSave selects axes by bit (1 X, 2 Y, 4 Z, 8 U). A nonzero MassArt makes XSave to
        /// USave offsets from the current actual positions, while zero measures them from
        /// TempPosRef plus PosRef. ErrorCode is 0 on success. Otherwise it holds range error bits,
        /// 18 for a refused U move, or the result of the brake-path, servo and communication calls.
        /// </summary>
        public void UGerade_IF5_Extruder(int MotorSave, int MassArt, int SpeedFlag, double XSave, double YSave, double ZSave, double USave, out int ErrorCode)
        { 
            /////////////////////////////////////////////////////////////////////////////////
            //Berechnung der Steps und Vorschub aus XYZ - Daten
            /////////////////////////////////////////////////////////////////////////////////
            double UAchsRefPunktX = 0;
            double UAchsRefPunktY = 0;
            double UAchsRefPunktZ = 0;
            double UAchsRefPunktU = 0;
            double MaxWeg = 0;
            double TempXAchse = 0;
            double TempVorschub = 0;
            double VorschubReal = 0;
            int TempYAchse = 0;
            int TempZAchse = 0;
            int TempUAchse = 0;
            double MassFaktor = 0;
            int UAChsenAktiv = 0;
            int XAchsenAktiv = 0;
            int YAchsenAktiv = 0;
            int ZAchsenAktiv = 0;
            int Winkel1 = 0;
            int Winkel2 = 0;
            int Winkel3 = 0;
            int dx_ab = 0;
            int dy_ab = 0;
            int dz_ab = 0;
            int du_ab = 0;
            int StepsVorschub = 0;
            int StepsEilgang = 0;
            int Vorschub = 0;
            int MassStart = 0;
            int Bremsweg = 0;
            int Timerwert = 0;
            int T05x = 0;
            int T05w1 = 0;
            int T05w2 = 0;
            int Deagr_Stepcodes = 0;
            double KoordinatenDifferenz = 0;
            int HStepCode = 0;
            int MasterAchse = 0;
            int TStaCalc = 0;
            int TStoCalc = 0;

            //////////////////////////ErrorCode///////////////////
            //1 = X - MAxWert
            //2 = Y - MAxWert
            //4 = Z - MAxWert
            //8 = U - MAxWert
            //////////////////////////////////////////////////////
            ErrorCode = 0;
            StepsEilgang = 0;
            // SlowOffset is cleared for every move. Only the slow-start branch further down sets
            // it to 128, and it is added into the mode byte sent to the controller.
            DAT.A.SlowOffset = 0;
            int ERelais = 0;
            // Raises OnMoveKosy_ValueChanged with 8 before anything is computed. The same call is
            // made again with 8 after AnzVorschubReal and RealLowSpeed are updated.
            OnMoveKosy_ValueChanged(8);

            // This is a working copy of the axis bits. Bits are cleared below for axes that do not
            // move, and bit 4 is added before sending when a Z axis is fitted, so MotorSave itself
            // stays as passed.
            int MotorSaveInt32 = MotorSave;
            int AchsenOffset = 0;

            // A move that includes U is refused with code 18 when bit 1 of ControlProps is clear.
            // Nothing else is computed or sent in that case.
            if (((MotorSaveInt32 & 8) != 0) && ((DAT.COMD.ControlProps & 1) == 0))
            {
                ErrorCode = 18;
            }
            else
            {
                UAChsenAktiv = 0;
                XAchsenAktiv = 0;
                YAchsenAktiv = 0;
                ZAchsenAktiv = 0;
                Vorschub = SpeedFlag;

                //Ohne Z - Achse wird das Z - Bit gelöscht
                if (!DAT.A.MitZAchse)
                {
                    // Masking with 251 clears bit 2, so a Z request is ignored on machines without
                    // a Z axis and ZSave is not used.
                    MotorSaveInt32 = MotorSaveInt32 & 251;
                }

                //Position anfahren
                if (MassArt != 0)
                {
                    // In relative mode each selected axis target is the actual position plus the
                    // given offset, e.g. PosIstX 12.5 and XSave 2.0 give PosSollX 14.5. Unselected
                    // axes keep their previous PosSoll values.
                    if ((MotorSaveInt32 & 1) == 1)
                            DAT.A.PosSollX = DAT.A.PosIstX + XSave;
                    if ((MotorSaveInt32 & 2) == 2)
                            DAT.A.PosSollY = DAT.A.PosIstY + YSave;
                    if ((MotorSaveInt32 & 4) == 4)
                            DAT.A.PosSollZ = DAT.A.PosIstZ + ZSave;
                    if ((MotorSaveInt32 & 8) == 8)
                            DAT.A.PosSollU = DAT.A.PosIstU + USave;
                }
                else
                {
                    // In absolute mode the target is the passed value measured from the sum of
                    // TempPosRef and PosRef for that axis.
                    if ((MotorSaveInt32 & 1) == 1)
                            DAT.A.PosSollX = DAT.A.TempPosRefX + DAT.A.PosRefX + XSave;
                    if ((MotorSaveInt32 & 2) == 2)
                            DAT.A.PosSollY = DAT.A.TempPosRefY + DAT.A.PosRefY + YSave;
                    if ((MotorSaveInt32 & 4) == 4)
                            DAT.A.PosSollZ = DAT.A.TempPosRefZ + DAT.A.PosRefZ + ZSave;
                    if ((MotorSaveInt32 & 8) == 8)
                            DAT.A.PosSollU = DAT.A.TempPosRefU + DAT.A.PosRefU + USave;
                }

                if ((MotorSaveInt32 & 1) == 1)
                {
                    // The target becomes steps by dividing by the axis factor, adding 0.5 and
                    // truncating. This rounds to nearest for non-negative quotients, e.g. 1002.7
                    // becomes 1003 and 1002.4 becomes 1002.
                    DAT.A.StepsSollX = (int)((DAT.A.PosSollX / DAT.A.AchsFaktorX) + 0.5);
                    // Accepted targets run from 0 to StepsMaxX + 2 steps. Outside that range the X
                    // error bit is set, but the other axes are still processed, so all range
                    // errors are collected before the early return below.
                    if ((DAT.A.StepsSollX >= 0) && (DAT.A.StepsSollX <= DAT.A.StepsMaxX + 2))
                    {
                        // StepsDiffX is signed. Its sign becomes the direction flag dx_ab (1 for a
                        // move toward fewer steps), and its absolute value is the X step count for
                        // this move.
                        DAT.A.StepsDiffX = DAT.A.StepsSollX - DAT.A.StepsIstX;

                        if (DAT.A.StepsDiffX >= 0)
                        {
                            dx_ab = 0;
                        }
                        else
                        {
                            dx_ab = 1;
                        }

                        DAT.A.StepsDiffAbsX = Math.Abs(DAT.A.StepsDiffX);

                        // XAchse wird nicht angesteuert, Flag wird gelöscht
                        if (DAT.A.StepsDiffAbsX == 0)
                        {
                            // An axis with nothing to travel is dropped from the bit set. It then
                            // neither counts toward the axis-count speed limit nor takes part in
                            // master-axis selection.
                            MotorSaveInt32 = MotorSaveInt32 & 254;
                        }
                    }
                    else
                    {
                        ErrorCode = ErrorCode | 1;
                    }
                }
                else
                {
                    // An unselected axis gets a zero step count, so the path length and master
                    // comparison below ignore it.
                    DAT.A.StepsDiffAbsX = 0;
                }

                // Y is handled exactly like X, with error bit 2 and clear mask 253.
                if ((MotorSaveInt32 & 2) == 2)
                {
                    DAT.A.StepsSollY = (int)((DAT.A.PosSollY / DAT.A.AchsFaktorY) + 0.5);
                    if ((DAT.A.StepsSollY >= 0) && (DAT.A.StepsSollY <= DAT.A.StepsMaxY + 2))
                    {
                        DAT.A.StepsDiffY = DAT.A.StepsSollY - DAT.A.StepsIstY;

                        if (DAT.A.StepsDiffY >= 0)
                        {
                            dy_ab = 0;
                        }
                        else
                        {
                            dy_ab = 1;
                        }

                        DAT.A.StepsDiffAbsY = Math.Abs(DAT.A.StepsDiffY);

                        if (DAT.A.StepsDiffAbsY == 0)
                        {
                            // YAchse wird nicht angesteuert, Flag wird gelöscht
                            MotorSaveInt32 = MotorSaveInt32 & 253;
                        }
                    }
                    else
                    {
                        ErrorCode = ErrorCode | 2;
                    }
                }
                else
                {
                    DAT.A.StepsDiffAbsY = 0;
                }


                // Z is handled the same way, with error bit 4 and clear mask 251.
                if ((MotorSaveInt32 & 4) == 4)
                {
                    DAT.A.StepsSollZ = (int)((DAT.A.PosSollZ / DAT.A.AchsFaktorZ) + 0.5);
                    if ((DAT.A.StepsSollZ >= 0) && (DAT.A.StepsSollZ <= DAT.A.StepsMaxZ + 2))
                    {
                        DAT.A.StepsDiffZ = DAT.A.StepsSollZ - DAT.A.StepsIstZ;

                        if (DAT.A.StepsDiffZ >= 0)
                        {
                            dz_ab = 0;
                        }
                        else
                        {
                            dz_ab = 1;
                        }

                        DAT.A.StepsDiffAbsZ = Math.Abs(DAT.A.StepsDiffZ);

                        if (DAT.A.StepsDiffAbsZ == 0)
                        {
                            // ZAchse wird nicht angesteuert, Flag wird gelöscht
                            MotorSaveInt32 = MotorSaveInt32 & 251;
                        }
                    }
                    else
                    {
                        ErrorCode = ErrorCode | 4;
                    }
                }
                else
                {
                    DAT.A.StepsDiffAbsZ = 0;
                }

                // U follows the same steps with error bit 8 and mask 247. In addition, its drive
                // may have to be switched on before the move.
                if ((MotorSaveInt32 & 8) == 8)
                {
                    DAT.A.StepsSollU = (int)((DAT.A.PosSollU / DAT.A.AchsFaktorU) + 0.5);
                    if ((DAT.A.StepsSollU >= 0) && (DAT.A.StepsSollU <= DAT.A.StepsMaxU + 2))
                    {
                        DAT.A.StepsDiffU = DAT.A.StepsSollU - DAT.A.StepsIstU;

                        if (DAT.A.StepsDiffU >= 0)
                        {
                            du_ab = 0;
                        }
                        else
                        {
                            du_ab = 1;
                        }

                        DAT.A.StepsDiffAbsU = Math.Abs(DAT.A.StepsDiffU);

                        if (DAT.A.StepsDiffAbsU == 0)
                        {
                            // UAchse wird nicht angesteuert, Flag wird gelöscht
                            MotorSaveInt32 = MotorSaveInt32 & 247;
                        }
                        else
                        {
                            // With UAxisAntriebsmotor 0 and ServoAusUAchse set, the U servo is
                            // switched on, but only if no error has been recorded so far. The flag
                            // is cleared only when UServoAnAus succeeds, and WarteNachServoAn is
                            // called after the attempt either way.
                            if (DAT.A.UAxisAntriebsmotor == 0)
                            {
                                if (DAT.A.ServoAusUAchse != 0 && ErrorCode == 0)
                                {
                                    myOutCOM.UServoAnAus(1, ref ErrorCode);
                                    if (ErrorCode == 0)
                                        DAT.A.ServoAusUAchse = 0;
                                    myOutCOM.WarteNachServoAn();
                                }
                            }
                        }
                    }
                    else
                    {
                        ErrorCode = ErrorCode | 8;
                    }
                }
                else
                {
                    DAT.A.StepsDiffAbsU = 0;
                }

                // If every axis turned out to have zero steps, the method returns with ErrorCode
                // still 0 and sends nothing. An axis with a range or servo error keeps its bit, so
                // an error never leaves this value at zero.
                if (MotorSaveInt32 == 0)
                {
                    return;
                }

                //Abfahrstrecke berechnen
                System.Double Power4 = 0;
                // MaxWeg is the straight-line path length in position units: each step count is
                // multiplied by its axis factor, squared and summed. For example, X 300 and Y 400
                // steps at 0.01 per step give sqrt(9 + 16) = 5. It is handed to
                // BerechneSMOTSchritteExtruder for the brake path.
                Power4 = Math.Pow(DAT.A.AchsFaktorX * DAT.A.StepsDiffAbsX, 2);
                Power4 = Power4 + Math.Pow(DAT.A.AchsFaktorY * DAT.A.StepsDiffAbsY, 2);
                Power4 = Power4 + Math.Pow(DAT.A.AchsFaktorZ * DAT.A.StepsDiffAbsZ, 2);
                Power4 = Power4 + Math.Pow(DAT.A.AchsFaktorU * DAT.A.StepsDiffAbsU, 2);
                MaxWeg = Math.Sqrt(Power4);

                //Endlage überschritten
                if (ErrorCode != 0)
                {
                    // Errors return before anything is sent. A code of 8 or more is raised by 124,
                    // so U alone (8) becomes 132 and X plus U (9) becomes 133. X, Y and Z range
                    // errors alone stay between 1 and 7.
                    if (ErrorCode >= 8)
                        ErrorCode = ErrorCode + 124; //Überlauf schreiben

                    return;
                }

                // These are the absolute step counts of all four axes, kept as doubles for the
                // speed ratios below. Unselected and non-moving axes are 0.
                UAchsRefPunktX = DAT.A.StepsDiffAbsX;
                UAchsRefPunktY = DAT.A.StepsDiffAbsY;
                UAchsRefPunktZ = DAT.A.StepsDiffAbsZ;
                UAchsRefPunktU = DAT.A.StepsDiffAbsU;

                //Master - Achse suchen
                switch (MotorSaveInt32 & 15)
                {
                    // Cases 1 to 7 are moves without U. The axis with the most steps becomes
                    // master and supplies StepsVorschub, with ties going to X first, then Y. The
                    // other two counts go to TempYAchse and TempZAchse in X, Y, Z order.
                    case 1:
                    case 2:
                    case 3:
                    case 4:
                    case 5:
                    case 6:
                    case 7:
                        // HStepCode 0 marks a move without U, so no fourth step count is sent
                        // later. MasterAchse 0, 1, 2 and 3 select X, Y, Z and U in the switches
                        // below.
                        HStepCode = 0;

                        if ((DAT.A.StepsDiffAbsX >= DAT.A.StepsDiffAbsY) && (DAT.A.StepsDiffAbsX >= DAT.A.StepsDiffAbsZ))
                        {
                            AchsenOffset = 0;
                            StepsVorschub = DAT.A.StepsDiffAbsX;
                            MassStart = DAT.A.StepsDiffAbsX / 2;
                            TempYAchse = DAT.A.StepsDiffAbsY;
                            TempZAchse = DAT.A.StepsDiffAbsZ;

                        }
                        else if ((DAT.A.StepsDiffAbsY >= DAT.A.StepsDiffAbsX) && (DAT.A.StepsDiffAbsY >= DAT.A.StepsDiffAbsZ))
                        {
                            AchsenOffset = 1;
                            StepsVorschub = DAT.A.StepsDiffAbsY;
                            MassStart = DAT.A.StepsDiffAbsY / 2;
                            TempYAchse = DAT.A.StepsDiffAbsX;
                            TempZAchse = DAT.A.StepsDiffAbsZ;
                        }
                        else
                        {
                            AchsenOffset = 2;
                            StepsVorschub = DAT.A.StepsDiffAbsZ;
                            MassStart = DAT.A.StepsDiffAbsZ / 2;
                            TempYAchse = DAT.A.StepsDiffAbsX;
                            TempZAchse = DAT.A.StepsDiffAbsY;
                        }
                        MasterAchse = AchsenOffset;
                        break;
                    // Cases 8 to 11 include U but not Z, so the master is chosen among X, Y and U.
                    // Z's zero count is still passed on as a secondary count.
                    case 8:
                    case 9:
                    case 10:
                    case 11:
                        HStepCode = 1;

                        if ((DAT.A.StepsDiffAbsX >= DAT.A.StepsDiffAbsY) && (DAT.A.StepsDiffAbsX >= DAT.A.StepsDiffAbsU))
                        {
                            AchsenOffset = 0;
                            StepsVorschub = DAT.A.StepsDiffAbsX;
                            MassStart = DAT.A.StepsDiffAbsX / 2;
                            TempYAchse = DAT.A.StepsDiffAbsY;
                            TempZAchse = DAT.A.StepsDiffAbsZ;
                            TempUAchse = DAT.A.StepsDiffAbsU;

                        }
                        else if ((DAT.A.StepsDiffAbsY >= DAT.A.StepsDiffAbsX) && (DAT.A.StepsDiffAbsY >= DAT.A.StepsDiffAbsU))
                        {
                            AchsenOffset = 1;
                            StepsVorschub = DAT.A.StepsDiffAbsY;
                            MassStart = DAT.A.StepsDiffAbsY / 2;
                            TempYAchse = DAT.A.StepsDiffAbsX;
                            TempZAchse = DAT.A.StepsDiffAbsZ;
                            TempUAchse = DAT.A.StepsDiffAbsU;
                        }
                        else
                        {
                            AchsenOffset = 3;
                            StepsVorschub = DAT.A.StepsDiffAbsU;
                            MassStart = DAT.A.StepsDiffAbsU / 2;
                            TempYAchse = DAT.A.StepsDiffAbsX;
                            TempZAchse = DAT.A.StepsDiffAbsY;
                            TempUAchse = DAT.A.StepsDiffAbsZ;
                        }
                        MasterAchse = AchsenOffset;
                        // For moves with U, the mode offset becomes 28 plus the master index, e.g.
                        // 31 for a U master. It is turned into the mode byte further down.
                        AchsenOffset += 28;
                        break;
                    // Cases 12 and 13 contain Z and U, and possibly X. Y's zero count is not
                    // compared but is still passed on as a secondary count.
                    case 12:
                    case 13:
                        HStepCode = 2;

                        if ((DAT.A.StepsDiffAbsX >= DAT.A.StepsDiffAbsZ) && (DAT.A.StepsDiffAbsX >= DAT.A.StepsDiffAbsU))
                        {
                            AchsenOffset = 0;
                            StepsVorschub = DAT.A.StepsDiffAbsX;
                            MassStart = DAT.A.StepsDiffAbsX / 2;
                            TempYAchse = DAT.A.StepsDiffAbsY;
                            TempZAchse = DAT.A.StepsDiffAbsZ;
                            TempUAchse = DAT.A.StepsDiffAbsU;

                        }
                        else if ((DAT.A.StepsDiffAbsZ >= DAT.A.StepsDiffAbsX) && (DAT.A.StepsDiffAbsZ >= DAT.A.StepsDiffAbsU))
                        {
                            AchsenOffset = 2;
                            StepsVorschub = DAT.A.StepsDiffAbsZ;
                            MassStart = DAT.A.StepsDiffAbsZ / 2;
                            TempYAchse = DAT.A.StepsDiffAbsX;
                            TempZAchse = DAT.A.StepsDiffAbsY;
                            TempUAchse = DAT.A.StepsDiffAbsU;
                        }
                        else
                        {
                            AchsenOffset = 3;
                            StepsVorschub = DAT.A.StepsDiffAbsU;
                            MassStart = DAT.A.StepsDiffAbsU / 2;
                            TempYAchse = DAT.A.StepsDiffAbsX;
                            TempZAchse = DAT.A.StepsDiffAbsY;
                            TempUAchse = DAT.A.StepsDiffAbsZ;
                        }
                        MasterAchse = AchsenOffset;
                        AchsenOffset += 28;
                        break;
                    // Case 14 is Y, Z and U without X. Whichever master is chosen, X's zero count
                    // becomes the first secondary count.
                    case 14:
                        HStepCode = 3;

                        if ((DAT.A.StepsDiffAbsY >= DAT.A.StepsDiffAbsZ) && (DAT.A.StepsDiffAbsY >= DAT.A.StepsDiffAbsU))
                        {
                            AchsenOffset = 1;
                            StepsVorschub = DAT.A.StepsDiffAbsY;
                            MassStart = DAT.A.StepsDiffAbsY / 2;
                            TempYAchse = DAT.A.StepsDiffAbsX;
                            TempZAchse = DAT.A.StepsDiffAbsZ;
                            TempUAchse = DAT.A.StepsDiffAbsU;

                        }
                        else if ((DAT.A.StepsDiffAbsZ >= DAT.A.StepsDiffAbsY) && (DAT.A.StepsDiffAbsZ >= DAT.A.StepsDiffAbsU))
                        {
                            AchsenOffset = 2;
                            StepsVorschub = DAT.A.StepsDiffAbsZ;
                            MassStart = DAT.A.StepsDiffAbsZ / 2;
                            TempYAchse = DAT.A.StepsDiffAbsX;
                            TempZAchse = DAT.A.StepsDiffAbsY;
                            TempUAchse = DAT.A.StepsDiffAbsU;
                        }
                        else
                        {
                            AchsenOffset = 3;
                            StepsVorschub = DAT.A.StepsDiffAbsU;
                            MassStart = DAT.A.StepsDiffAbsU / 2;
                            TempYAchse = DAT.A.StepsDiffAbsX;
                            TempZAchse = DAT.A.StepsDiffAbsY;
                            TempUAchse = DAT.A.StepsDiffAbsZ;
                        }
                        MasterAchse = AchsenOffset;
                        AchsenOffset += 28;
                        break;
                    // With all four axes the checks run X, Y, Z and then fall back to U, so U is
                    // master only when it has strictly more steps than every other axis.
                    case 15:
                        HStepCode = 4;

                        if ((DAT.A.StepsDiffAbsX >= DAT.A.StepsDiffAbsY) && (DAT.A.StepsDiffAbsX >= DAT.A.StepsDiffAbsZ) && (DAT.A.StepsDiffAbsX >= DAT.A.StepsDiffAbsU))
                        {
                            AchsenOffset = 0;
                            StepsVorschub = DAT.A.StepsDiffAbsX;
                            MassStart = DAT.A.StepsDiffAbsX / 2;
                            TempYAchse = DAT.A.StepsDiffAbsY;
                            TempZAchse = DAT.A.StepsDiffAbsZ;
                            TempUAchse = DAT.A.StepsDiffAbsU;

                        }
                        else if ((DAT.A.StepsDiffAbsY >= DAT.A.StepsDiffAbsX) && (DAT.A.StepsDiffAbsY >= DAT.A.StepsDiffAbsZ) && (DAT.A.StepsDiffAbsY >= DAT.A.StepsDiffAbsU))
                        {
                            AchsenOffset = 1;
                            StepsVorschub = DAT.A.StepsDiffAbsY;
                            MassStart = DAT.A.StepsDiffAbsY / 2;
                            TempYAchse = DAT.A.StepsDiffAbsX;
                            TempZAchse = DAT.A.StepsDiffAbsZ;
                            TempUAchse = DAT.A.StepsDiffAbsU;
                        }
                        else if ((DAT.A.StepsDiffAbsZ >= DAT.A.StepsDiffAbsX) && (DAT.A.StepsDiffAbsZ >= DAT.A.StepsDiffAbsY) && (DAT.A.StepsDiffAbsZ >= DAT.A.StepsDiffAbsU))
                        {
                            AchsenOffset = 2;
                            StepsVorschub = DAT.A.StepsDiffAbsZ;
                            MassStart = DAT.A.StepsDiffAbsZ / 2;
                            TempYAchse = DAT.A.StepsDiffAbsX;
                            TempZAchse = DAT.A.StepsDiffAbsY;
                            TempUAchse = DAT.A.StepsDiffAbsU;
                        }
                        else
                        {
                            AchsenOffset = 3;
                            StepsVorschub = DAT.A.StepsDiffAbsU;
                            MassStart = DAT.A.StepsDiffAbsU / 2;
                            TempYAchse = DAT.A.StepsDiffAbsX;
                            TempZAchse = DAT.A.StepsDiffAbsY;
                            TempUAchse = DAT.A.StepsDiffAbsZ;
                        }
                        MasterAchse = AchsenOffset;
                        AchsenOffset += 28;
                        break;
                }
                //Bremsweg berechnen
                Bremsweg = BerechneSMOTSchritteExtruder(MaxWeg, out ErrorCode);

                //Richtungsbits der Achsen setzen
                Deagr_Stepcodes = 0;
                // Bremsweg, computed just above from MaxWeg, is sent last in the parameter block.
                // The direction bits mirror the axis bits (1 X, 2 Y, 4 Z, 8 U), each set when that
                // axis moves toward fewer steps. For example, X backward and U forward give 1.
                if (dx_ab != 0)
                    Deagr_Stepcodes = Deagr_Stepcodes + 1;

                if (dy_ab != 0)
                    Deagr_Stepcodes = Deagr_Stepcodes + 2;

                if (dz_ab != 0)
                    Deagr_Stepcodes = Deagr_Stepcodes + 4;

                if (du_ab != 0)
                    Deagr_Stepcodes = Deagr_Stepcodes + 8;

                //Vorschubabweichung berechnen
                switch (MasterAchse)
                {
                    // KoordinatenDifferenz is the master axis's step count, the same value as
                    // StepsVorschub.
                    case 0:
                        KoordinatenDifferenz = UAchsRefPunktX;
                        break;
                    case 1:
                        KoordinatenDifferenz = UAchsRefPunktY;
                        break;
                    case 2:
                        KoordinatenDifferenz = UAchsRefPunktZ;
                        break;
                    case 3:
                        KoordinatenDifferenz = UAchsRefPunktU;
                        break;
                }

                Winkel1 = DrehWinkGrad(StepsVorschub, TempYAchse);
                Winkel2 = DrehWinkGrad(StepsVorschub, TempZAchse);
                Winkel3 = DrehWinkGrad(StepsVorschub, TempUAchse);

                // MassFaktor is the length of the move in step space. U counts only when it is the
                // master, so with a linear master the speed is shared among X, Y and Z alone. For
                // example, X 300 and Y 400 steps give 500.
                MassFaktor = UAchsRefPunktX * UAchsRefPunktX + UAchsRefPunktY * UAchsRefPunktY + UAchsRefPunktZ * UAchsRefPunktZ;

                if (MasterAchse == 3)
                {
                    MassFaktor = MassFaktor + UAchsRefPunktU * UAchsRefPunktU;
                }
                MassFaktor = Math.Sqrt(MassFaktor);

                //Steady - MotorFrequenz bestimmen
                StepsEilgang = (int)Math.Max(1, DAT.A.LowSpeed);

                // Two parallel speeds are carried from here on, both starting from DAT.A.LowSpeed.
                // StepsEilgang is an integer of at least 1, and v2khz is a fraction of at least
                // 0.01.
                double v2khz = (float)Math.Max(0.01, DAT.A.LowSpeed);

                // The speed is capped according to how many axes still move. Single bits use
                // VG01Max1Achs, pairs use VG01Max2Achs, triples use VG01Max3Achs, and all four use
                // VG01Max4Achs. A zero bit set cannot reach here because of the early return.
                switch (MotorSaveInt32 & 15)
                {
                    case 1:
                    case 2:
                    case 4:
                    case 8:
                        StepsEilgang = Math.Min(StepsEilgang, DAT.A.VG01Max1Achs);
                        v2khz = Math.Min(v2khz, DAT.A.VG01Max1Achs);
                        break;
                    case 3:
                    case 5:
                    case 6:
                    case 9:
                    case 10:
                    case 12:
                        StepsEilgang = Math.Min(StepsEilgang, DAT.A.VG01Max2Achs);
                        v2khz = Math.Min(v2khz, DAT.A.VG01Max2Achs);
                        break;
                    case 7:
                    case 11:
                    case 13:
                    case 14:
                        StepsEilgang = Math.Min(StepsEilgang, DAT.A.VG01Max3Achs);
                        v2khz = Math.Min(v2khz, DAT.A.VG01Max3Achs);
                        break;
                    default://15
                        StepsEilgang = Math.Min(StepsEilgang, DAT.A.VG01Max4Achs);
                        v2khz = Math.Min(v2khz, DAT.A.VG01Max4Achs);
                        break;
                }

                // BremsFaktor is applied as a percentage, e.g. 1000 at 80 gives 800, and the
                // result is never below 1.
                StepsEilgang = Math.Max(1, (StepsEilgang * DAT.A.BremsFaktor) / 100); //Vorschub ganzer Satz
                // The path speed is reduced to the master axis's share. For example, 800 with a
                // 400-step master on a 500-step path gives 640.
                StepsEilgang = (int)Math.Max(1, KoordinatenDifferenz * StepsEilgang / MassFaktor);
                v2khz = (float)Math.Max(0.01, v2khz * DAT.A.BremsFaktor / 100d);
                v2khz = (float)Math.Max(0.01, KoordinatenDifferenz * v2khz / MassFaktor);

                double BSRefSpd2 = v2khz;
                int BSRefSpd1 = StepsEilgang;
                double BRefSpd1 = BSRefSpd1;
                double BRefSpd2 = BSRefSpd2;

                // Each moving axis's step count is taken as a percentage of the master's. If that
                // percentage exceeds the axis's Brems*Faktor limit, the speed is scaled by limit
                // over percentage. For example, Z 200 steps against a 400-step master is 50%, and
                // with BremsZFaktor 40 the speed is scaled by 40/50. The smallest result over all
                // axes is kept, so the order Z, U, X, Y does not matter, and the master itself
                // always yields 100.
                if ((MotorSaveInt32 & 4) != 0)
                {
                    int factor = (int)Math.Max(1, (UAchsRefPunktZ * 100) / KoordinatenDifferenz);

                    if (factor > DAT.A.BremsZFaktor)
                    {
                        BRefSpd1 = Math.Min(BRefSpd1, Math.Max(1, StepsEilgang * DAT.A.BremsZFaktor / factor));
                        BRefSpd2 = (float)Math.Min(BRefSpd2, Math.Max(0.01, BSRefSpd2 * DAT.A.BremsZFaktor / factor));
                    }
                }

                // U uses the same limit check with BremsUFaktor.
                if ((MotorSaveInt32 & 8) != 0)
                {
                    int factor = (int)Math.Max(1, (UAchsRefPunktU * 100) / KoordinatenDifferenz);

                    if (factor > DAT.A.BremsUFaktor)
                    {
                        BRefSpd1 = Math.Min(BRefSpd1, Math.Max(1, StepsEilgang * DAT.A.BremsUFaktor / factor));
                        BRefSpd2 = (float)Math.Min(BRefSpd2, Math.Max(0.01, BSRefSpd2 * DAT.A.BremsUFaktor / factor));
                    }
                }

                // X uses the same limit check with BremsXFaktor.
                if ((MotorSaveInt32 & 1) != 0)
                {
                    int factor = (int)Math.Max(1, (UAchsRefPunktX * 100) / KoordinatenDifferenz);

                    if (factor > DAT.A.BremsXFaktor)
                    {
                        BRefSpd1 = Math.Min(BRefSpd1, Math.Max(1, StepsEilgang * DAT.A.BremsXFaktor / factor));
                        BRefSpd2 = (float)Math.Min(BRefSpd2, Math.Max(0.01, BSRefSpd2 * DAT.A.BremsXFaktor / factor));
                    }
                }

                // Y uses the same limit check with BremsYFaktor.
                if ((MotorSaveInt32 & 2) != 0)
                {
                    int factor = (int)Math.Max(1, (UAchsRefPunktY * 100) / KoordinatenDifferenz);

                    if (factor > DAT.A.BremsYFaktor)
                    {
                        BRefSpd1 = Math.Min(BRefSpd1, Math.Max(1, StepsEilgang * DAT.A.BremsYFaktor / factor));
                        BRefSpd2 = (float)Math.Min(BRefSpd2, Math.Max(0.01, BSRefSpd2 * DAT.A.BremsYFaktor / factor));
                    }
                }

                // The integer speed drops any fraction left from the braking limits here.
                StepsEilgang = (int)BRefSpd1;
                BSRefSpd2 = BRefSpd2;
                // The path speed is converted to the master axis's own rate. Linear masters divide
                // by their AchsFaktor*_100, and a U master multiplies by StepFaktor.
                switch (MasterAchse)
                {
                    case 0://x-Achse
                        StepsEilgang = (int)Math.Max(1, StepsEilgang / DAT.A.AchsFaktorX_100);
                        BSRefSpd2 = (float)Math.Max(0.01, BSRefSpd2 / DAT.A.AchsFaktorX_100);
                        break;
                    case 1://y-Achse
                        StepsEilgang = (int)Math.Max(1, StepsEilgang / DAT.A.AchsFaktorY_100);
                        BSRefSpd2 = (float)Math.Max(0.01, BSRefSpd2 / DAT.A.AchsFaktorY_100);
                        break;
                    case 2://z-Achse
                        StepsEilgang = (int)Math.Max(1, StepsEilgang / DAT.A.AchsFaktorZ_100);
                        BSRefSpd2 = (float)Math.Max(0.01, BSRefSpd2 / DAT.A.AchsFaktorZ_100);
                        break;
                    case 3://Extruderachse
                        StepsEilgang = Math.Max(1, StepsEilgang * DAT.A.StepFaktor);
                        BSRefSpd2 = (float)Math.Max(0.01, BSRefSpd2 * DAT.A.StepFaktor);
                        break;
                }
                // Both speeds are capped at a tenth of MaxFreq, so the ten-fold values passed to
                // CalcSpeedWerte stay within MaxFreq.
                StepsEilgang = (int)Math.Min(StepsEilgang, DAT.A.MaxFreq/10);
                BSRefSpd2 = Math.Min(BSRefSpd2, DAT.A.MaxFreq/10);

                // RealLowSpeed holds the master rate only briefly. It is overwritten by the
                // computed feed rate before the second notification.
                DAT.A.RealLowSpeed = BSRefSpd2;

                // At or below the ramp start rate (KosyRampeStart times StepFaktor), no
                // acceleration ramp is set up.
                if (StepsEilgang <= DAT.A.KosyRampeStart * DAT.A.StepFaktor)
                {
                    // With ControlProps bit 0x40 set, the timer value is derived from the
                    // fractional speed, and SlowOffset 128 marks this mode in the byte sent later.
                    // T05x, T05w1 and T05w2 stay 0 on this path.
                    if ((DAT.COMD.ControlProps & 0x40) == 0x40)
                    {
                        //Zeit berechnen
                        CalcStartStopMasterTimerwertCursorSng(BSRefSpd2, out Timerwert);
                        
                        DAT.A.SlowOffset = 128;
                    }
                    else
                    {
                        //Kosy starten aber nur bis zu Rampenstart
                        TStaCalc = StepsEilgang * 10;
                        // Otherwise CalcSpeedWerte gets equal start and stop rates (ten times
                        // StepsEilgang), and CalcTimerwert then recomputes the timer value from
                        // StepsEilgang.
                        TStoCalc = StepsEilgang * 10;
                        CalcSpeedWerte(ref TStaCalc, ref TStoCalc, StepsVorschub, out T05x, out T05w1, out T05w2, out Timerwert);

                        myOutCOM.CalcTimerwert(StepsEilgang, ref Timerwert);
                    }
                }
                else
                {
                    //Kosy starten
                    TStaCalc = DAT.A.KosyRampeStart * DAT.A.StepFaktor * 10;
                    // Above the ramp start, the ramp runs from ten times the ramp-start rate up to
                    // ten times the target. For example, ramp start 50, StepFaktor 1 and target
                    // 400 give 500 to 4000.
                    TStoCalc = StepsEilgang * 10;

                    CalcSpeedWerte(ref TStaCalc, ref TStoCalc, StepsVorschub, out T05x, out T05w1, out T05w2, out Timerwert);

                    // The stop value returned by CalcSpeedWerte becomes the steady speed, so the
                    // feed-rate calculation below uses the rate CalcSpeedWerte settled on.
                    StepsEilgang = TStoCalc / 10;

                    // If that returned rate is at or below the ramp start, CalcTimerwert
                    // recomputes the timer value for it.
                    if (StepsEilgang <= DAT.A.KosyRampeStart * DAT.A.StepFaktor)
                    {
                        myOutCOM.CalcTimerwert(StepsEilgang, ref Timerwert);
                    }
                }

                // The mode byte is (offset + 3) * 3, plus SlowOffset added later. An X master
                // without U gives 9, a U master gives (31 + 3) * 3 = 102, and slow mode raises the
                // largest value to 230, which still fits the byte sent.
                AchsenOffset = AchsenOffset + 3;

                //Bitmuster in K7 schreiben, damit bestimmte MOSZ verbunden werden
                myOutCOM.SendByte(152);
                //Mit Z - Achse
                if (DAT.A.MitZAchse)
                {
                    // With a Z axis fitted, bit 4 (16) is added to the axis byte. Z's own bit 2
                    // may still be clear if Z does not move in this move.
                    MotorSaveInt32 = MotorSaveInt32 + 16;
                }

                AchsenOffset = AchsenOffset * 3;

                //Rückrechnung auf Freibauvorschub
                switch (MasterAchse)
                {
                    // The final master rate is turned back into position units with the master
                    // axis's factor.
                    case 0://x-Achse
                        TempXAchse = StepsEilgang * DAT.A.AchsFaktorX;
                        break;
                    case 1://y-Achse
                        TempXAchse = StepsEilgang * DAT.A.AchsFaktorY;
                        break;
                    case 2://z-Achse
                        TempXAchse = StepsEilgang * DAT.A.AchsFaktorZ;
                        break;
                    case 3://u-Achse
                        TempXAchse = StepsEilgang * DAT.A.AchsFaktorU;
                        break;
                }

                // The real feed works out to MassFaktor * TempXAchse / KoordinatenDifferenz, which
                // undoes the master-share reduction. For example, a master rate of 8 units with a
                // 400-step master on a 500-step path gives 10.
                TempVorschub = KoordinatenDifferenz / TempXAchse;
                VorschubReal = MassFaktor / TempVorschub;

                // The feed is stored as text in AnzVorschubReal and as a number in RealLowSpeed,
                // replacing the master rate stored above.
                DAT.A.AnzVorschubReal = VorschubReal.ToString();
                DAT.A.RealLowSpeed = VorschubReal;

                OnMoveKosy_ValueChanged(8);

                // The controller must answer code 22 before the parameter block is sent. ErrorCode
                // now holds this wait's result.
                myOutCOM.WaitCode(22, out ErrorCode);

                // SlowOffset joins the mode byte only after the multiplication by 3, so it is not
                // itself multiplied.
                AchsenOffset = AchsenOffset + DAT.A.SlowOffset;
                //Auf Empfangsbereitschaft prüfen
                if (ErrorCode == 0)
                {
                    // The controller reads the block in this fixed order: mode byte, axis byte,
                    // the three CalcSpeedWerte values, timer, direction bits, master and two
                    // secondary step counts, an optional fourth count, then Bremsweg. Each send
                    // takes ErrorCode by reference, and the remaining sends are still called after
                    // one fails.
                    myOutCOM.SendByte((byte)AchsenOffset);
                    myOutCOM.SendByte((byte)MotorSaveInt32);
                    myOutCOM.SendLong(T05x, ref ErrorCode);
                    myOutCOM.SendInt(T05w1, ref ErrorCode);
                    myOutCOM.SendInt(T05w2, ref ErrorCode);
                    myOutCOM.SendLongInt(Timerwert, ref ErrorCode);
                    myOutCOM.SendByte((byte)Deagr_Stepcodes);
                    myOutCOM.SendLong(StepsVorschub, ref ErrorCode);
                    myOutCOM.SendLong(TempYAchse, ref ErrorCode);
                    myOutCOM.SendLong(TempZAchse, ref ErrorCode);

                    // The fourth count is sent only when U is part of the move (HStepCode above
                    // 0), so the block length depends on the mode byte.
                    if (HStepCode > 0)
                    {
                        myOutCOM.SendLong(TempUAchse, ref ErrorCode);
                    }

                    myOutCOM.SendLong(Bremsweg, ref ErrorCode);

                    // Code 6 must follow the block, and HandleStep runs only when it arrives
                    // without error.
                    myOutCOM.WaitCode(6, out ErrorCode);

                    if (ErrorCode == 0)
                    {
                        myOutCOM.HandleStep(ref ErrorCode);
                    }
                }

                //Relais - Bedingungen überprüfen
                if ((MotorSaveInt32 & 8) != 0)
                {
                    // This check applies only to moves that include U, and only when StopFlag is
                    // clear and the transfer returned no error.
                    if (!(DAT.A.StopFlag || (ErrorCode != 0)))
                    {
                        if (ERelais != 0)
                        {
                            myOutCOM.SendBremsRelais(-1, ref ErrorCode);
                        }
                    }
                }

            }
        }
    }
}
