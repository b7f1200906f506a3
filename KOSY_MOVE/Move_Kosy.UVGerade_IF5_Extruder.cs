/*
 * Plans one straight-line move of the X, Y, Z and U axes and sends it to the motion controller
 * over the serial link in myOutCOM, with the V axis always driven along as an extruder. The method
 * turns the requested coordinates into target and difference step counts in the shared DAT.A
 * state. It derives the V step count from the resulting path length, picks the axis with the most
 * steps as master and collects the other axes' counts as companions. It then works out a drive
 * speed on a ramped or an unramped path, limits it per axis and caps it, and builds a mode byte
 * from the master index and the axis group. Finally it sends a command byte, waits for the
 * controller, sends the header and step counts in a fixed order and hands over to HandleStep.
 * Every early return happens before the command byte is sent.
 */
using System;
using System.IO.Ports;
using System.Windows.Forms;
using DAT;
using UTIL;

namespace KOSY_MOVE
{
    public partial class Move_Kosy
    {
        /// <summary>
        /// MotorSave is a bit mask of the requested axes. A non-zero MassArt makes XSave to USave
        /// offsets from the current position, and zero measures them from the reference points. A
        /// non-zero SpeedFlag selects the ramped speed path. The method writes PosSoll, StepsSoll,
        /// StepsDiff and StepsDiffAbs for each axis, SlowOffset, RealLowSpeed and possibly
        /// ServoAusUAchse in DAT.A. ErrorCode reports the kinematics check, the soft limit check,
        /// the extruder calculation or the controller replies.
        /// </summary>
        public void UVGerade_IF5_Extruder(int MotorSave, int MassArt, int SpeedFlag, double XSave, double YSave, double ZSave, double USave, out int ErrorCode)
        {

            // The Weg values hold the absolute step differences as doubles, so that the vector
            // length and the speed shares below are computed in floating point rather than integer
            // arithmetic.
            double WegX, WegY, WegZ, WegU, WegV, WegRes;
            double XRestSave, YRestSave, ZRestSave, URestSave;
            int WegXGrad, WegYGrad, WegZGrad, WegUGrad, WegUGradRef, WegVGrad;
            int SchlittenBel = 0;
            int ServoSave = 512;
            int PortProperty = 0;
            // Each Richtung value is 1 for a move toward fewer steps and 0 otherwise; the values
            // are later packed into MinimumCode, because only absolute step counts are sent.
            int RichtungX = 0;
            int RichtungY = 0;
            int RichtungZ = 0;
            int RichtungU = 0;
            int RichtungV = 0;
            // MaxAchse starts as the master axis index (0 X, 1 Y, 2 Z, 3 U, 4 V) and is turned
            // step by step into the mode byte sent to the controller.
            int MaxAchse = 0;
            int Luecke = 0;
            int HalbeLuecke = 0;
            int FlagSrv = 0;
            // Flag2Achs records the kind of axis group: 0 for groups of X, Y and Z only, 1 to 4
            // for groups with U but no V, and 5 and up for groups with V. It later picks the
            // command byte, the MaxAchse offset and how many companion counts are sent.
            int Flag2Achs = 0;
            int Flag3Achs = 0;
            int Flag4Achs = 0;
            int Schritte2Achs = 0;
            int Schritte3Achs = 0;
            int Schritte4Achs = 0;
            int Schritte5Achs = 0;
            int PortCode = 0;
            // MoveCode keeps the bare master index after MaxAchse has offsets added, and selects
            // the per-axis conversions in the speed code.
            int MoveCode = 0;
            // MinimumCode collects one direction bit per axis and is sent as a single byte after
            // the frequency values.
            int MinimumCode = 0;
            int Min1 = 0;
            int Min2 = 0;
            int Min3 = 0;
            int Min4 = 0;
            int Min5 = 0;
            int Min6 = 0;
            int Min7 = 0;
            int Min8 = 0;
            int Min9 = 0;
            int Min10 = 0;
            int Min11 = 0;
            int Min12 = 0;
            int Min13 = 0;
            int Min14 = 0;
            int Min15 = 0;
            int Min16 = 0;
            int Min17 = 0;
            int Min18 = 0;
            int Min19 = 0;
            int[] sMin = new int[] { Min1, Min2, Min3, Min4, Min5, Min6, Min7, Min8, Min9, Min10, Min11, Min12, Min13, Min14, Min15, Min16, Min17, Min18, Min19 };
            float SchrittlaengeX, SchrittlaengeY, SchrittlaengeZ, SchrittlaengeU, SchrittlaengeV;
            // MaxWeg is the master axis step count as a double; dividing an axis's steps by it
            // gives that axis's share of the master's travel.
            double MaxWeg;
            // Compx to Compu receive the step counts of the non-master axes in X, Y, Z, U, V order
            // with the master skipped; any that a group does not fill stay zero.
            int Compx = 0, Compy = 0, Compz = 0, Compu = 0;
            // MaxVektor is the master's step count, which is sent before the companions and is
            // also passed to CalcSpeedWerte.
            int MaxVektor = 0;
            float StartFreqFaktor;
            // StartFreq, DriveFreq and StartFreqVerzoegert start at zero and are filled only by
            // CalcSpeedWerte.
            int StartFreq = 0, StartFreqVerzoegert = 0, StartFreqFaktorDyn;
            int DriveFreq = 0, DriveFreqZ, DriveFreqU, DriveFreqV, DriveFreqXM, DriveFreqYM, DriveFreqXMYM, DriveFreqZM, DriveFreqXMZM, DriveFreqYMZM, DriveFreqXUM, DriveFreqYUM, DriveFreqZUM, DriveFreqUUM, DriveFreqVUM, DriveFreqXVM, DriveFreqYVM, DriveFreqZVM, DriveFreqUVM, DriveFreqVVM;
            double DriveFreqN = 0.0;
            int DriveFreqZN;
            int DriveFreqUN;
            int DriveFreqVN;
            // DriveFreqMin is assigned through an out argument on every path that reaches the
            // handshake, either by CalcSpeedWerte or by the slow-motion timer calculation.
            int DriveFreqMin, DriveFreqMinV;
            int DriveFreqReal;
            int MaxFlag;
            // BremsFaktor is read once and used as a percentage on the base speed in both speed
            // paths, e.g. 80 keeps 80 percent.
            int Faktor = DAT.A.BremsFaktor;
            int MaxFreq;
            // DriveFreqRamp carries the speed through every stage: base limit, percentage, master
            // share, per-axis caps, axis conversion and MaxFreq cap.
            int DriveFreqRamp;
            double MaxVektorReal;
            // Norm ends up as the step-space length of the whole move, and MaxVektorReal as that
            // length before any V contribution.
            double Norm;
            // BremsKoeff runs alongside DriveFreqRamp in the ramped path as a float with a floor
            // of 0.01, and is the only input to the slow-motion timer calculation.
            float BremsKoeff;
            double MotorArt;
            int Faktor100 = 100;
            // Mult stays 0 unless V is master; it then holds the ratio of V steps to the
            // positioning length.
            double Mult = 0.0;
            float Mult1;
            int RampFlag;
            // CompWert1 and CompWert2 collect the lowest speed limit found by the per-axis checks.
            int CompWert1;
            float CompWert2;
            int BremsCode = 0;

            // ErrorCode must start at AllOK, because the soft limit checks OR bits into it and the
            // U servo step runs only while it is still zero.
            ErrorCode = ErrorConst.AllOK;
            bool MultFlag = false;

            // SlowOffset is cleared for every move, because it is added to MaxAchse before sending
            // and only the slow-motion branch of the ramped path sets it again.
            DAT.A.SlowOffset = 0;
            MotorArt = 0;
            // Listeners are told of a low speed change once at the start of planning, and again
            // after RealLowSpeed holds the value for this move.
            OnMoveKosy_ValueChanged(DAT.Constants.LowSpeedChange);

            // The V bit is forced on, so every call drives the extruder axis together with
            // whichever positioning axes move.
            MotorSave = MotorSave | DAT.MotorCodes.GenSchrittV;

            // A mask with the Kinemat1 bit is refused with KinemIstShouldBeOff unless the
            // controller properties have KinematikAus set; no target position has been written at
            // that point.
            if ((MotorSave & DAT.MotorCodes.Kinemat1) == DAT.MotorCodes.Kinemat1)
            {
                if ((DAT.COMD.ControlProps & (int)EControlProps.KinematikAus) == 0)
                {
                    ErrorCode = ErrorConst.KinemIstShouldBeOff;
                    return;
                }
            }

            SchrittlaengeX = 0.0f;
            SchrittlaengeY = 0.0f;
            SchrittlaengeZ = 0.0f;
            SchrittlaengeU = 0.0f;
            SchrittlaengeV = 0.0f;

            {
                // Without a configured Z axis the Z bit is dropped before the targets are
                // computed, so PosSollZ is not written and StepsDiffAbsZ is forced to zero below.
                bool blert = DAT.A.MitZAchse;
                if (!blert) MotorSave = MotorSave & ~DAT.MotorCodes.GenSchrittZ;
            }

            // Only axes whose bit is set get a new target; the targets of all other axes keep
            // their earlier values.
            if (MassArt != 0) // relative Angaben
            {
                if ((MotorSave & DAT.MotorCodes.GenSchrittX) == DAT.MotorCodes.GenSchrittX)
                    DAT.A.PosSollX = DAT.A.PosIstX + XSave;
                if ((MotorSave & DAT.MotorCodes.GenSchrittY) == DAT.MotorCodes.GenSchrittY)
                    DAT.A.PosSollY = DAT.A.PosIstY + YSave;
                if ((MotorSave & DAT.MotorCodes.GenSchrittZ) == DAT.MotorCodes.GenSchrittZ)
                    DAT.A.PosSollZ = DAT.A.PosIstZ + ZSave;
                if ((MotorSave & DAT.MotorCodes.GenSchrittU) == DAT.MotorCodes.GenSchrittU)
                    DAT.A.PosSollU = DAT.A.PosIstU + USave;
            }
            else //absolut
            {
                // In absolute mode the target is the given value plus the reference offset plus
                // the temporary reference offset, e.g. TempPosRefX 1.0, PosRefX 5.0 and XSave 2.5
                // give PosSollX 8.5.
                if ((MotorSave & DAT.MotorCodes.GenSchrittX) == DAT.MotorCodes.GenSchrittX)
                    DAT.A.PosSollX = DAT.A.TempPosRefX + DAT.A.PosRefX + XSave;

                if ((MotorSave & DAT.MotorCodes.GenSchrittY) == DAT.MotorCodes.GenSchrittY)
                    DAT.A.PosSollY = DAT.A.TempPosRefY + DAT.A.PosRefY + YSave;

                if ((MotorSave & DAT.MotorCodes.GenSchrittZ) == DAT.MotorCodes.GenSchrittZ)
                    DAT.A.PosSollZ = DAT.A.TempPosRefZ + DAT.A.PosRefZ + ZSave;

                if ((MotorSave & DAT.MotorCodes.GenSchrittU) == DAT.MotorCodes.GenSchrittU)
                    DAT.A.PosSollU = DAT.A.TempPosRefU + DAT.A.PosRefU + USave;
            }

            // Each axis turns its target into steps by dividing by its AchsFaktor and adding 0.5
            // before the int cast, e.g. PosSollX 10.3 with AchsFaktorX 0.25 gives 41.2 + 0.5 =
            // 41.7, so 41 steps.
            if ((MotorSave & DAT.MotorCodes.GenSchrittX) == DAT.MotorCodes.GenSchrittX)
            {
                DAT.A.StepsSollX = (int)(((DAT.A.PosSollX) / DAT.A.AchsFaktorX) + 0.5);
                // A target outside 0 to StepsMaxX + 2 steps sets bit 1 in ErrorCode and leaves the
                // X difference values as they were; the move is refused only after all four axes
                // have been checked.
                if (0 <= DAT.A.StepsSollX && DAT.A.StepsSollX <= DAT.A.StepsMaxX + 2)
                {
                    // StepsDiffX is signed; its sign sets RichtungX, while only the absolute value
                    // goes into the step counts that are sent.
                    DAT.A.StepsDiffX = DAT.A.StepsSollX - DAT.A.StepsIstX;
                    if (DAT.A.StepsDiffX < 0) { RichtungX = 1; }
                    else { RichtungX = 0; }
                    DAT.A.StepsDiffAbsX = Math.Abs(DAT.A.StepsDiffX);
                    // An axis with no difference loses its bit, so it no longer counts toward the
                    // axis group chosen below and does not raise the axis count for the speed
                    // limits.
                    if (DAT.A.StepsDiffAbsX == 0) MotorSave = MotorSave & ~DAT.MotorCodes.GenSchrittX;
                }
                else ErrorCode = ErrorCode | 1;
            }
            else DAT.A.StepsDiffAbsX = 0;

            // Y follows the same rules as X and reports an out-of-range target with bit 2.
            if ((MotorSave & DAT.MotorCodes.GenSchrittY) == DAT.MotorCodes.GenSchrittY)
            {
                DAT.A.StepsSollY = (int)(((DAT.A.PosSollY) / DAT.A.AchsFaktorY) + 0.5);
                if (0 <= DAT.A.StepsSollY && DAT.A.StepsSollY <= DAT.A.StepsMaxY + 2)
                {
                    DAT.A.StepsDiffY = DAT.A.StepsSollY - DAT.A.StepsIstY;
                    if (DAT.A.StepsDiffY < 0) { RichtungY = 1; }
                    else { RichtungY = 0; }
                    DAT.A.StepsDiffAbsY = Math.Abs(DAT.A.StepsDiffY);
                    if (DAT.A.StepsDiffAbsY == 0) MotorSave = MotorSave & ~DAT.MotorCodes.GenSchrittY;
                }
                else ErrorCode = ErrorCode | 2;
            }
            else DAT.A.StepsDiffAbsY = 0;

            // Z follows the same rules and reports an out-of-range target with bit 4.
            if ((MotorSave & DAT.MotorCodes.GenSchrittZ) == DAT.MotorCodes.GenSchrittZ)
            {
                DAT.A.StepsSollZ = (int)(((DAT.A.PosSollZ) / DAT.A.AchsFaktorZ) + 0.5);
                if (0 <= DAT.A.StepsSollZ && DAT.A.StepsSollZ <= DAT.A.StepsMaxZ + 2)
                {
                    DAT.A.StepsDiffZ = DAT.A.StepsSollZ - DAT.A.StepsIstZ;

                    if (DAT.A.StepsDiffZ < 0) { RichtungZ = 1; }
                    else { RichtungZ = 0; }
                    DAT.A.StepsDiffAbsZ = Math.Abs(DAT.A.StepsDiffZ);
                    if (DAT.A.StepsDiffAbsZ == 0)
                    {
                        MotorSave = MotorSave & ~DAT.MotorCodes.GenSchrittZ;

                    }
                }
                else ErrorCode = ErrorCode | 4;
            }
            else DAT.A.StepsDiffAbsZ = 0;

            // U reports an out-of-range target with bit 8; a U move that really travels may also
            // need its servo drive switched on first.
            if ((MotorSave & DAT.MotorCodes.GenSchrittU) == DAT.MotorCodes.GenSchrittU)
            {
                DAT.A.StepsSollU = (int)(((DAT.A.PosSollU) / DAT.A.AchsFaktorU) + 0.5);
                if (0 <= DAT.A.StepsSollU && DAT.A.StepsSollU <= DAT.A.StepsMaxU + 2)
                {
                    DAT.A.StepsDiffU = DAT.A.StepsSollU - DAT.A.StepsIstU;
                    if (DAT.A.StepsDiffU < 0) { RichtungU = 1; }
                    else { RichtungU = 0; }
                    DAT.A.StepsDiffAbsU = Math.Abs(DAT.A.StepsDiffU);
                    // A U move with no difference skips the servo handling entirely.
                    if (DAT.A.StepsDiffAbsU == 0)
                    {
                        MotorSave = MotorSave & ~DAT.MotorCodes.GenSchrittU;
                    }
                    else
                    {
                        // The servo is switched on only when U is servo driven, is marked off and
                        // no earlier axis has failed. ServoAusUAchse is cleared only if
                        // UServoAnAus reports success.
                        if (DAT.A.UAxisAntriebsmotor == 0)  //Servomotor
                            if (DAT.A.ServoAusUAchse != 0 && ErrorCode == 0) //Servoantriebsmotor ist aus
                            {
                                myOutCOM.UServoAnAus(1, ref ErrorCode);   //schalte Servo ein
                                if (ErrorCode == 0) DAT.A.ServoAusUAchse = 0;
                                // The wait runs even when switching on failed; that failure code
                                // then ends the method at the error check below.
                                myOutCOM.WarteNachServoAn();
                            }
                    }
                }
                else ErrorCode = ErrorCode | 8;
            }
            else DAT.A.StepsDiffAbsU = 0;

            // The low nine bits are tested rather than the whole mask. V is always set and must
            // never be counted as motion on its own, so its bit is left out of this check.
            if ((MotorSave & 511 & ~DAT.MotorCodes.GenSchrittV) == 0) return;

            // The collected bits become an error code. A sum from 8 to 31 gets the SoftMin offset,
            // a value above 31 gets the SoftMax offset, and sums from 1 to 7 are returned as they
            // are. For example, X and U out of range give 9 plus InvalidEntryKoordSoftMinOffset.
            if (ErrorCode != ErrorConst.AllOK)
            {
                if (8 <= ErrorCode && ErrorCode <= 31) ErrorCode = ErrorCode + ErrorConst.InvalidEntryKoordSoftMinOffset;
                else if (ErrorCode > 31) ErrorCode = ErrorCode + ErrorConst.InvalidEntryKoordSoftMaxOffset;
                return;
            }
            else // StepsDiffAbsV wird errechnet
            {
                // WegRes is the Euclidean path length in position units, built from the rounded
                // step differences times each AchsFaktor and including U. For example, 300 X steps
                // and 400 Y steps at factor 0.01 give sqrt(3.0² + 4.0²) = 5.0.
                WegRes = Math.Pow(DAT.A.AchsFaktorX * DAT.A.StepsDiffAbsX, 2.0);
                WegRes = WegRes + Math.Pow(DAT.A.AchsFaktorY * DAT.A.StepsDiffAbsY, 2.0);
                WegRes = WegRes + Math.Pow(DAT.A.AchsFaktorZ * DAT.A.StepsDiffAbsZ, 2.0);
                WegRes = WegRes + Math.Pow(DAT.A.AchsFaktorU * DAT.A.StepsDiffAbsU, 2.0);
                WegRes = Math.Sqrt(WegRes);

                // A failure of the extruder step calculation ends the move before anything is sent.
                DAT.A.StepsDiffAbsV = BerechneSMOTSchritteExtruder(WegRes, out ErrorCode);
                if (ErrorCode != ErrorConst.AllOK) return;


            }
            // From here on, an X, Y, Z or U axis absent from MotorSave holds zero steps, because
            // every check above either set its difference to zero or returned.
            WegX = DAT.A.StepsDiffAbsX;
            WegY = DAT.A.StepsDiffAbsY;
            WegZ = DAT.A.StepsDiffAbsZ;
            WegU = DAT.A.StepsDiffAbsU;
            WegV = DAT.A.StepsDiffAbsV;


            // The mask, with the MitZ bit ignored, is sorted into axis groups, and the master is
            // the axis with the most steps. The comparisons use >=, so on a tie the axis tested
            // first wins, e.g. X = Y = 200 makes X master.
            switch (MotorSave & ~DAT.MotorCodes.MitZ)
            {
                // Masks of X, Y and Z alone fall here; Flag2Achs 0 later means two companions,
                // command byte 33 and an offset of 3.
                case DAT.MotorCodes.GenSchrittX: //XM1
                case DAT.MotorCodes.GenSchrittY: //YM1
                case DAT.MotorCodes.GenSchrittZ:  //ZM1
                case DAT.MotorCodes.GenSchrittXY: //XMYM
                case DAT.MotorCodes.GenSchrittXZ:  //XMZM
                case DAT.MotorCodes.GenSchrittYZ: //YMZM
                case DAT.MotorCodes.GenSchrittXYZ: //XMYMZM
                    Flag2Achs = 0;

                    // X wins ties against Y and Z; Y wins ties against Z; Z becomes master only
                    // with strictly more steps than both.
                    if ((DAT.A.StepsDiffAbsX >= DAT.A.StepsDiffAbsY) && (DAT.A.StepsDiffAbsX >= DAT.A.StepsDiffAbsZ))
                    {
                        MaxAchse = 0;
                        MaxVektor = DAT.A.StepsDiffAbsX;
                        HalbeLuecke = DAT.A.StepsDiffAbsX / 2;
                        Compx = DAT.A.StepsDiffAbsY;
                        Compy = DAT.A.StepsDiffAbsZ;
                    }
                    else if ((DAT.A.StepsDiffAbsY >= DAT.A.StepsDiffAbsX) && (DAT.A.StepsDiffAbsY >= DAT.A.StepsDiffAbsZ))
                    {
                        MaxAchse = 1;
                        MaxVektor = DAT.A.StepsDiffAbsY;
                        HalbeLuecke = DAT.A.StepsDiffAbsY / 2;
                        Compx = DAT.A.StepsDiffAbsX;
                        Compy = DAT.A.StepsDiffAbsZ;
                    }
                    else
                    {
                        MaxAchse = 2;
                        MaxVektor = DAT.A.StepsDiffAbsZ;
                        HalbeLuecke = DAT.A.StepsDiffAbsZ / 2;
                        Compx = DAT.A.StepsDiffAbsX;
                        Compy = DAT.A.StepsDiffAbsY;
                    };

                    MoveCode = MaxAchse;

                    break;


                // Groups with U but no V carry three companions, which are the X, Y, Z, U counts
                // without the master. MaxAchse gets 28 added once the master is known.
                case DAT.MotorCodes.GenSchrittU: //UM1
                case DAT.MotorCodes.GenSchrittX | DAT.MotorCodes.GenSchrittU: //XM1UM1
                case DAT.MotorCodes.GenSchrittY | DAT.MotorCodes.GenSchrittU: //YM1UM1
                case DAT.MotorCodes.GenSchrittXY | DAT.MotorCodes.GenSchrittU: //XMYMUM1
                    Flag2Achs = 1;

                    if ((DAT.A.StepsDiffAbsX >= DAT.A.StepsDiffAbsY) && (DAT.A.StepsDiffAbsX >= DAT.A.StepsDiffAbsU))
                    {
                        MaxAchse = 0;
                        MaxVektor = DAT.A.StepsDiffAbsX;
                        HalbeLuecke = DAT.A.StepsDiffAbsX / 2;
                        Compx = DAT.A.StepsDiffAbsY;
                        Compy = DAT.A.StepsDiffAbsZ;
                        Compz = DAT.A.StepsDiffAbsU;
                    }
                    else if ((DAT.A.StepsDiffAbsY >= DAT.A.StepsDiffAbsX) && (DAT.A.StepsDiffAbsY >= DAT.A.StepsDiffAbsU))
                    {
                        MaxAchse = 1;
                        MaxVektor = DAT.A.StepsDiffAbsY;
                        HalbeLuecke = DAT.A.StepsDiffAbsY / 2;
                        Compx = DAT.A.StepsDiffAbsX;
                        Compy = DAT.A.StepsDiffAbsZ;
                        Compz = DAT.A.StepsDiffAbsU;
                    }
                    else
                    {
                        // U becomes master only with strictly more steps than both X and Y,
                        // because the earlier branches take every tie.
                        MaxAchse = 3;
                        MaxVektor = DAT.A.StepsDiffAbsU;
                        HalbeLuecke = DAT.A.StepsDiffAbsU / 2;
                        Compx = DAT.A.StepsDiffAbsX;
                        Compy = DAT.A.StepsDiffAbsY;
                        Compz = DAT.A.StepsDiffAbsZ;
                    };
                    MoveCode = MaxAchse;
                    // The offset of 28 is added in every group that contains U or V, and comes
                    // before the group offset of 4 or 5 added in the speed code.
                    MaxAchse = MaxAchse + 28;

                    break;
                // Z with U, with or without X, is group 2; Y is not compared, since its steps are
                // zero in these masks.
                case DAT.MotorCodes.GenSchrittZ | DAT.MotorCodes.GenSchrittU: //ZM1UM1
                case DAT.MotorCodes.GenSchrittXZ | DAT.MotorCodes.GenSchrittU: //XMZM1UM1
                    Flag2Achs = 2;

                    if ((DAT.A.StepsDiffAbsX >= DAT.A.StepsDiffAbsZ) && (DAT.A.StepsDiffAbsX >= DAT.A.StepsDiffAbsU))
                    {
                        MaxAchse = 0;
                        MaxVektor = DAT.A.StepsDiffAbsX;
                        HalbeLuecke = DAT.A.StepsDiffAbsX / 2;
                        Compx = DAT.A.StepsDiffAbsY;
                        Compy = DAT.A.StepsDiffAbsZ;
                        Compz = DAT.A.StepsDiffAbsU;
                    }
                    else if ((DAT.A.StepsDiffAbsZ >= DAT.A.StepsDiffAbsX) && (DAT.A.StepsDiffAbsZ >= DAT.A.StepsDiffAbsU))
                    {
                        MaxAchse = 2;
                        MaxVektor = DAT.A.StepsDiffAbsZ;
                        HalbeLuecke = DAT.A.StepsDiffAbsZ / 2;
                        Compx = DAT.A.StepsDiffAbsX;
                        Compy = DAT.A.StepsDiffAbsY;
                        Compz = DAT.A.StepsDiffAbsU;
                    }
                    else
                    {
                        MaxAchse = 3;
                        MaxVektor = DAT.A.StepsDiffAbsU;
                        HalbeLuecke = DAT.A.StepsDiffAbsU / 2;
                        Compx = DAT.A.StepsDiffAbsX;
                        Compy = DAT.A.StepsDiffAbsY;
                        Compz = DAT.A.StepsDiffAbsZ;
                    };
                    MoveCode = MaxAchse;
                    MaxAchse = MaxAchse + 28;
                    break;
                // Y, Z and U together form group 3, and X is not compared because its steps are
                // zero here.
                case DAT.MotorCodes.GenSchrittYZ | DAT.MotorCodes.GenSchrittU: //YM1ZM1UM1
                    Flag2Achs = 3;


                    if ((DAT.A.StepsDiffAbsY >= DAT.A.StepsDiffAbsZ) && (DAT.A.StepsDiffAbsY >= DAT.A.StepsDiffAbsU))
                    {
                        MaxAchse = 1;
                        MaxVektor = DAT.A.StepsDiffAbsY;
                        HalbeLuecke = DAT.A.StepsDiffAbsY / 2;
                        Compx = DAT.A.StepsDiffAbsX;
                        Compy = DAT.A.StepsDiffAbsZ;
                        Compz = DAT.A.StepsDiffAbsU;
                    }
                    else if ((DAT.A.StepsDiffAbsZ >= DAT.A.StepsDiffAbsY) && (DAT.A.StepsDiffAbsZ >= DAT.A.StepsDiffAbsU))
                    {
                        MaxAchse = 2;
                        MaxVektor = DAT.A.StepsDiffAbsZ;
                        HalbeLuecke = DAT.A.StepsDiffAbsZ / 2;
                        Compx = DAT.A.StepsDiffAbsX;
                        Compy = DAT.A.StepsDiffAbsY;
                        Compz = DAT.A.StepsDiffAbsU;
                    }
                    else
                    {
                        MaxAchse = 3;
                        MaxVektor = DAT.A.StepsDiffAbsU;
                        HalbeLuecke = DAT.A.StepsDiffAbsU / 2;
                        Compx = DAT.A.StepsDiffAbsX;
                        Compy = DAT.A.StepsDiffAbsY;
                        Compz = DAT.A.StepsDiffAbsZ;
                    };
                    MoveCode = MaxAchse;
                    MaxAchse = MaxAchse + 28;
                    break;
                // All four positioning axes form group 4, where U is master only if it has
                // strictly more steps than X, Y and Z.
                case DAT.MotorCodes.GenSchrittXYZ | DAT.MotorCodes.GenSchrittU: //XM1YM1ZM1UM1
                    Flag2Achs = 4;

                    if ((DAT.A.StepsDiffAbsX >= DAT.A.StepsDiffAbsY) && (DAT.A.StepsDiffAbsX >= DAT.A.StepsDiffAbsZ) &&
                        (DAT.A.StepsDiffAbsX >= DAT.A.StepsDiffAbsU))
                    {
                        MaxAchse = 0;
                        MaxVektor = DAT.A.StepsDiffAbsX;
                        HalbeLuecke = DAT.A.StepsDiffAbsX / 2;
                        Compx = DAT.A.StepsDiffAbsY;
                        Compy = DAT.A.StepsDiffAbsZ;
                        Compz = DAT.A.StepsDiffAbsU;
                    }
                    else if ((DAT.A.StepsDiffAbsY >= DAT.A.StepsDiffAbsX) && (DAT.A.StepsDiffAbsY >= DAT.A.StepsDiffAbsZ) &&
                        (DAT.A.StepsDiffAbsY >= DAT.A.StepsDiffAbsU))
                    {
                        MaxAchse = 1;
                        MaxVektor = DAT.A.StepsDiffAbsY;
                        HalbeLuecke = DAT.A.StepsDiffAbsY / 2;
                        Compx = DAT.A.StepsDiffAbsX;
                        Compy = DAT.A.StepsDiffAbsZ;
                        Compz = DAT.A.StepsDiffAbsU;
                    }
                    else if ((DAT.A.StepsDiffAbsZ >= DAT.A.StepsDiffAbsX) && (DAT.A.StepsDiffAbsZ >= DAT.A.StepsDiffAbsY) &&
                        (DAT.A.StepsDiffAbsZ >= DAT.A.StepsDiffAbsU))
                    {
                        MaxAchse = 2;
                        MaxVektor = DAT.A.StepsDiffAbsZ;
                        HalbeLuecke = DAT.A.StepsDiffAbsZ / 2;
                        Compx = DAT.A.StepsDiffAbsX;
                        Compy = DAT.A.StepsDiffAbsY;
                        Compz = DAT.A.StepsDiffAbsU;
                    }
                    else
                    {
                        MaxAchse = 3;
                        MaxVektor = DAT.A.StepsDiffAbsU;
                        HalbeLuecke = DAT.A.StepsDiffAbsU / 2;
                        Compx = DAT.A.StepsDiffAbsX;
                        Compy = DAT.A.StepsDiffAbsY;
                        Compz = DAT.A.StepsDiffAbsZ;
                    };

                    MoveCode = MaxAchse;
                    MaxAchse = MaxAchse + 28;
                    break;

                // Groups with V carry four companions. V can become master when the extruder needs
                // more steps than every positioning axis compared.
                case DAT.MotorCodes.GenSchrittV: //VM1
                case DAT.MotorCodes.GenSchrittX | DAT.MotorCodes.GenSchrittV: //XM1VM1
                case DAT.MotorCodes.GenSchrittY | DAT.MotorCodes.GenSchrittV: //YM1VM1
                case DAT.MotorCodes.GenSchrittXY | DAT.MotorCodes.GenSchrittV: //XMYMVM1
                    Flag2Achs = 5;

                    if ((DAT.A.StepsDiffAbsX >= DAT.A.StepsDiffAbsY) && (DAT.A.StepsDiffAbsX >= DAT.A.StepsDiffAbsV))
                    {
                        MaxAchse = 0;
                        MaxVektor = DAT.A.StepsDiffAbsX;
                        HalbeLuecke = DAT.A.StepsDiffAbsX / 2;
                        Compx = DAT.A.StepsDiffAbsY;
                        Compy = DAT.A.StepsDiffAbsZ;
                        Compz = DAT.A.StepsDiffAbsU;
                        Compu = DAT.A.StepsDiffAbsV;
                    }
                    else if ((DAT.A.StepsDiffAbsY >= DAT.A.StepsDiffAbsX) && (DAT.A.StepsDiffAbsY >= DAT.A.StepsDiffAbsV))
                    {
                        MaxAchse = 1;
                        MaxVektor = DAT.A.StepsDiffAbsY;
                        HalbeLuecke = DAT.A.StepsDiffAbsY / 2;
                        Compx = DAT.A.StepsDiffAbsX;
                        Compy = DAT.A.StepsDiffAbsZ;
                        Compz = DAT.A.StepsDiffAbsU;
                        Compu = DAT.A.StepsDiffAbsV;
                    }
                    else
                    {
                        // With V as master the companions are X, Y, Z and U in that order, and the
                        // MoveCode 4 special cases below apply.
                        MaxAchse = 4;
                        MaxVektor = DAT.A.StepsDiffAbsV;
                        HalbeLuecke = DAT.A.StepsDiffAbsV / 2;
                        Compx = DAT.A.StepsDiffAbsX;
                        Compy = DAT.A.StepsDiffAbsY;
                        Compz = DAT.A.StepsDiffAbsZ;
                        Compu = DAT.A.StepsDiffAbsU;
                    };

                    MoveCode = MaxAchse;
                    MaxAchse = MaxAchse + 28;
                    break;
                // Z with V, with or without X, is group 6; Y is not compared, since its steps are
                // zero in these masks.
                case DAT.MotorCodes.GenSchrittZ | DAT.MotorCodes.GenSchrittV: //ZM1VM1
                case DAT.MotorCodes.GenSchrittXZ | DAT.MotorCodes.GenSchrittV: //XM1ZM1VM1
                    Flag2Achs = 6;


                    if ((DAT.A.StepsDiffAbsX >= DAT.A.StepsDiffAbsZ) && (DAT.A.StepsDiffAbsX >= DAT.A.StepsDiffAbsV))
                    {
                        MaxAchse = 0;
                        MaxVektor = DAT.A.StepsDiffAbsX;
                        HalbeLuecke = DAT.A.StepsDiffAbsX / 2;
                        Compx = DAT.A.StepsDiffAbsY;
                        Compy = DAT.A.StepsDiffAbsZ;
                        Compz = DAT.A.StepsDiffAbsU;
                        Compu = DAT.A.StepsDiffAbsV;
                    }
                    else if ((DAT.A.StepsDiffAbsZ >= DAT.A.StepsDiffAbsX) && (DAT.A.StepsDiffAbsZ >= DAT.A.StepsDiffAbsV))
                    {
                        MaxAchse = 2;
                        MaxVektor = DAT.A.StepsDiffAbsZ;
                        HalbeLuecke = DAT.A.StepsDiffAbsZ / 2;
                        Compx = DAT.A.StepsDiffAbsX;
                        Compy = DAT.A.StepsDiffAbsY;
                        Compz = DAT.A.StepsDiffAbsU;
                        Compu = DAT.A.StepsDiffAbsV;
                    }
                    else
                    {
                        MaxAchse = 4;
                        MaxVektor = DAT.A.StepsDiffAbsV;
                        HalbeLuecke = DAT.A.StepsDiffAbsV / 2;
                        Compx = DAT.A.StepsDiffAbsX;
                        Compy = DAT.A.StepsDiffAbsY;
                        Compz = DAT.A.StepsDiffAbsZ;
                        Compu = DAT.A.StepsDiffAbsU;

                    };

                    MoveCode = MaxAchse;
                    MaxAchse = MaxAchse + 28;
                    break;
                // Flag2Achs 7 is shared with the U and V groups below; later code only tests
                // whether it is 0, 1 to 4, or above 4, so the shared value changes nothing there.
                case DAT.MotorCodes.GenSchrittYZ | DAT.MotorCodes.GenSchrittV: //YM1ZM1VM1
                case DAT.MotorCodes.GenSchrittXYZ | DAT.MotorCodes.GenSchrittV: //XMYMZM1VM1
                    Flag2Achs = 7;

                    if ((DAT.A.StepsDiffAbsX >= DAT.A.StepsDiffAbsY) && (DAT.A.StepsDiffAbsX >= DAT.A.StepsDiffAbsZ) && (DAT.A.StepsDiffAbsX >= DAT.A.StepsDiffAbsV))
                    {
                        MaxAchse = 0;
                        MaxVektor = DAT.A.StepsDiffAbsX;
                        HalbeLuecke = DAT.A.StepsDiffAbsX / 2;
                        Compx = DAT.A.StepsDiffAbsY;
                        Compy = DAT.A.StepsDiffAbsZ;
                        Compz = DAT.A.StepsDiffAbsU;
                        Compu = DAT.A.StepsDiffAbsV;
                    }
                    else if ((DAT.A.StepsDiffAbsY >= DAT.A.StepsDiffAbsX) && (DAT.A.StepsDiffAbsY >= DAT.A.StepsDiffAbsZ) && (DAT.A.StepsDiffAbsY >= DAT.A.StepsDiffAbsV))
                    {
                        MaxAchse = 1;
                        MaxVektor = DAT.A.StepsDiffAbsY;
                        HalbeLuecke = DAT.A.StepsDiffAbsY / 2;
                        Compx = DAT.A.StepsDiffAbsX;
                        Compy = DAT.A.StepsDiffAbsZ;
                        Compz = DAT.A.StepsDiffAbsU;
                        Compu = DAT.A.StepsDiffAbsV;
                    }
                    else if ((DAT.A.StepsDiffAbsZ >= DAT.A.StepsDiffAbsX) && (DAT.A.StepsDiffAbsZ >= DAT.A.StepsDiffAbsY) && (DAT.A.StepsDiffAbsZ >= DAT.A.StepsDiffAbsV))
                    {
                        MaxAchse = 2;
                        MaxVektor = DAT.A.StepsDiffAbsZ;
                        HalbeLuecke = DAT.A.StepsDiffAbsZ / 2;
                        Compx = DAT.A.StepsDiffAbsX;
                        Compy = DAT.A.StepsDiffAbsY;
                        Compz = DAT.A.StepsDiffAbsU;
                        Compu = DAT.A.StepsDiffAbsV;
                    }
                    else
                    {
                        MaxAchse = 4;
                        MaxVektor = DAT.A.StepsDiffAbsV;
                        HalbeLuecke = DAT.A.StepsDiffAbsV / 2;
                        Compx = DAT.A.StepsDiffAbsX;
                        Compy = DAT.A.StepsDiffAbsY;
                        Compz = DAT.A.StepsDiffAbsZ;
                        Compu = DAT.A.StepsDiffAbsU;
                    };

                    MoveCode = MaxAchse;
                    MaxAchse = MaxAchse + 28;
                    break;
                case DAT.MotorCodes.GenSchrittU | DAT.MotorCodes.GenSchrittV: //UM1VM1
                case DAT.MotorCodes.GenSchrittX | DAT.MotorCodes.GenSchrittU | DAT.MotorCodes.GenSchrittV: //XM1UM1VM1
                case DAT.MotorCodes.GenSchrittY | DAT.MotorCodes.GenSchrittU | DAT.MotorCodes.GenSchrittV: //YM1UM1VM1
                case DAT.MotorCodes.GenSchrittXY | DAT.MotorCodes.GenSchrittU | DAT.MotorCodes.GenSchrittV: //XMYMUM1VM1
                    Flag2Achs = 7;

                    // U is tested before V, so U wins a tie with V and the extruder becomes master
                    // only with strictly more steps.
                    if ((DAT.A.StepsDiffAbsX >= DAT.A.StepsDiffAbsY) && (DAT.A.StepsDiffAbsX >= DAT.A.StepsDiffAbsU) && (DAT.A.StepsDiffAbsX >= DAT.A.StepsDiffAbsV))
                    {
                        MaxAchse = 0;
                        MaxVektor = DAT.A.StepsDiffAbsX;
                        HalbeLuecke = DAT.A.StepsDiffAbsX / 2;
                        Compx = DAT.A.StepsDiffAbsY;
                        Compy = DAT.A.StepsDiffAbsZ;
                        Compz = DAT.A.StepsDiffAbsU;
                        Compu = DAT.A.StepsDiffAbsV;
                    }
                    else if ((DAT.A.StepsDiffAbsY >= DAT.A.StepsDiffAbsX) && (DAT.A.StepsDiffAbsY >= DAT.A.StepsDiffAbsU) && (DAT.A.StepsDiffAbsY >= DAT.A.StepsDiffAbsV))
                    {
                        MaxAchse = 1;
                        MaxVektor = DAT.A.StepsDiffAbsY;
                        HalbeLuecke = DAT.A.StepsDiffAbsY / 2;
                        Compx = DAT.A.StepsDiffAbsX;
                        Compy = DAT.A.StepsDiffAbsZ;
                        Compz = DAT.A.StepsDiffAbsU;
                        Compu = DAT.A.StepsDiffAbsV;
                    }
                    else if ((DAT.A.StepsDiffAbsU >= DAT.A.StepsDiffAbsX) && (DAT.A.StepsDiffAbsU >= DAT.A.StepsDiffAbsY) && (DAT.A.StepsDiffAbsU >= DAT.A.StepsDiffAbsV))
                    {
                        MaxAchse = 3;
                        MaxVektor = DAT.A.StepsDiffAbsU;
                        HalbeLuecke = DAT.A.StepsDiffAbsU / 2;
                        Compx = DAT.A.StepsDiffAbsX;
                        Compy = DAT.A.StepsDiffAbsY;
                        Compz = DAT.A.StepsDiffAbsZ;
                        Compu = DAT.A.StepsDiffAbsV;
                    }
                    else
                    {
                        MaxAchse = 4;
                        MaxVektor = DAT.A.StepsDiffAbsV;
                        HalbeLuecke = DAT.A.StepsDiffAbsV / 2;
                        Compx = DAT.A.StepsDiffAbsX;
                        Compy = DAT.A.StepsDiffAbsY;
                        Compz = DAT.A.StepsDiffAbsZ;
                        Compu = DAT.A.StepsDiffAbsU;
                    };

                    MoveCode = MaxAchse;
                    MaxAchse = MaxAchse + 28;
                    break;
                // Z, U and V, with or without X, form group 8, and Y is not compared because its
                // steps are zero here.
                case DAT.MotorCodes.GenSchrittZ | DAT.MotorCodes.GenSchrittU | DAT.MotorCodes.GenSchrittV: //ZM1UM1VM1
                case DAT.MotorCodes.GenSchrittXZ | DAT.MotorCodes.GenSchrittU | DAT.MotorCodes.GenSchrittV: //XMZM1UM1VM1
                    Flag2Achs = 8;

                    if ((DAT.A.StepsDiffAbsX >= DAT.A.StepsDiffAbsZ) && (DAT.A.StepsDiffAbsX >= DAT.A.StepsDiffAbsU) && (DAT.A.StepsDiffAbsX >= DAT.A.StepsDiffAbsV))
                    {
                        MaxAchse = 0;
                        MaxVektor = DAT.A.StepsDiffAbsX;
                        HalbeLuecke = DAT.A.StepsDiffAbsX / 2;
                        Compx = DAT.A.StepsDiffAbsY;
                        Compy = DAT.A.StepsDiffAbsZ;
                        Compz = DAT.A.StepsDiffAbsU;
                        Compu = DAT.A.StepsDiffAbsV;
                    }
                    else if ((DAT.A.StepsDiffAbsZ >= DAT.A.StepsDiffAbsX) && (DAT.A.StepsDiffAbsZ >= DAT.A.StepsDiffAbsU) && (DAT.A.StepsDiffAbsZ >= DAT.A.StepsDiffAbsV))
                    {
                        MaxAchse = 2;
                        MaxVektor = DAT.A.StepsDiffAbsZ;
                        HalbeLuecke = DAT.A.StepsDiffAbsZ / 2;
                        Compx = DAT.A.StepsDiffAbsX;
                        Compy = DAT.A.StepsDiffAbsY;
                        Compz = DAT.A.StepsDiffAbsU;
                        Compu = DAT.A.StepsDiffAbsV;
                    }
                    else if ((DAT.A.StepsDiffAbsU >= DAT.A.StepsDiffAbsX) && (DAT.A.StepsDiffAbsU >= DAT.A.StepsDiffAbsZ) && (DAT.A.StepsDiffAbsU >= DAT.A.StepsDiffAbsV))
                    {
                        MaxAchse = 3;
                        MaxVektor = DAT.A.StepsDiffAbsU;
                        HalbeLuecke = DAT.A.StepsDiffAbsU / 2;
                        Compx = DAT.A.StepsDiffAbsX;
                        Compy = DAT.A.StepsDiffAbsY;
                        Compz = DAT.A.StepsDiffAbsZ;
                        Compu = DAT.A.StepsDiffAbsV;
                    }
                    else
                    {
                        MaxAchse = 4;
                        MaxVektor = DAT.A.StepsDiffAbsV;
                        HalbeLuecke = DAT.A.StepsDiffAbsV / 2;
                        Compx = DAT.A.StepsDiffAbsX;
                        Compy = DAT.A.StepsDiffAbsY;
                        Compz = DAT.A.StepsDiffAbsZ;
                        Compu = DAT.A.StepsDiffAbsU;
                    };

                    MoveCode = MaxAchse;
                    MaxAchse = MaxAchse + 28;
                    break;
                // Flag2Achs 9 is also used for the five-axis group below, which the later tests
                // treat the same way.
                case DAT.MotorCodes.GenSchrittYZ | DAT.MotorCodes.GenSchrittU | DAT.MotorCodes.GenSchrittV: //YM1ZM1UM1VM1
                    Flag2Achs = 9;

                    if ((DAT.A.StepsDiffAbsY >= DAT.A.StepsDiffAbsZ) && (DAT.A.StepsDiffAbsY >= DAT.A.StepsDiffAbsU) && (DAT.A.StepsDiffAbsY >= DAT.A.StepsDiffAbsV))
                    {
                        MaxAchse = 1;
                        MaxVektor = DAT.A.StepsDiffAbsY;
                        HalbeLuecke = DAT.A.StepsDiffAbsY / 2;
                        Compx = DAT.A.StepsDiffAbsX;
                        Compy = DAT.A.StepsDiffAbsZ;
                        Compz = DAT.A.StepsDiffAbsU;
                        Compu = DAT.A.StepsDiffAbsV;
                    }
                    else if ((DAT.A.StepsDiffAbsZ >= DAT.A.StepsDiffAbsY) && (DAT.A.StepsDiffAbsZ >= DAT.A.StepsDiffAbsU) && (DAT.A.StepsDiffAbsZ >= DAT.A.StepsDiffAbsV))
                    {
                        MaxAchse = 2;
                        MaxVektor = DAT.A.StepsDiffAbsZ;
                        HalbeLuecke = DAT.A.StepsDiffAbsZ / 2;
                        Compx = DAT.A.StepsDiffAbsX;
                        Compy = DAT.A.StepsDiffAbsY;
                        Compz = DAT.A.StepsDiffAbsU;
                        Compu = DAT.A.StepsDiffAbsV;
                    }
                    else if ((DAT.A.StepsDiffAbsU >= DAT.A.StepsDiffAbsY) && (DAT.A.StepsDiffAbsU >= DAT.A.StepsDiffAbsZ) && (DAT.A.StepsDiffAbsU >= DAT.A.StepsDiffAbsV))
                    {
                        MaxAchse = 3;
                        MaxVektor = DAT.A.StepsDiffAbsU;
                        HalbeLuecke = DAT.A.StepsDiffAbsU / 2;
                        Compx = DAT.A.StepsDiffAbsX;
                        Compy = DAT.A.StepsDiffAbsY;
                        Compz = DAT.A.StepsDiffAbsZ;
                        Compu = DAT.A.StepsDiffAbsV;
                    }
                    else
                    {
                        MaxAchse = 4;
                        MaxVektor = DAT.A.StepsDiffAbsV;
                        HalbeLuecke = DAT.A.StepsDiffAbsV / 2;
                        Compx = DAT.A.StepsDiffAbsX;
                        Compy = DAT.A.StepsDiffAbsY;
                        Compz = DAT.A.StepsDiffAbsZ;
                        Compu = DAT.A.StepsDiffAbsU;
                    };

                    MoveCode = MaxAchse;
                    MaxAchse = MaxAchse + 28;
                    break;
                case DAT.MotorCodes.GenSchrittXYZ | DAT.MotorCodes.GenSchrittU | DAT.MotorCodes.GenSchrittV: //XM1YM1ZM1UM1VM1
                    Flag2Achs = 9;

                    if ((DAT.A.StepsDiffAbsX >= DAT.A.StepsDiffAbsY) && (DAT.A.StepsDiffAbsX >= DAT.A.StepsDiffAbsZ) && (DAT.A.StepsDiffAbsX >= DAT.A.StepsDiffAbsU) && (DAT.A.StepsDiffAbsX >= DAT.A.StepsDiffAbsV))
                    {
                        MaxAchse = 0;
                        MaxVektor = DAT.A.StepsDiffAbsX;
                        HalbeLuecke = DAT.A.StepsDiffAbsX / 2;
                        Compx = DAT.A.StepsDiffAbsY;
                        Compy = DAT.A.StepsDiffAbsZ;
                        Compz = DAT.A.StepsDiffAbsU;
                        Compu = DAT.A.StepsDiffAbsV;
                    }
                    else if ((DAT.A.StepsDiffAbsY >= DAT.A.StepsDiffAbsX) && (DAT.A.StepsDiffAbsY >= DAT.A.StepsDiffAbsZ) && (DAT.A.StepsDiffAbsY >= DAT.A.StepsDiffAbsU) && (DAT.A.StepsDiffAbsY >= DAT.A.StepsDiffAbsV))
                    {
                        MaxAchse = 1;
                        MaxVektor = DAT.A.StepsDiffAbsY;
                        HalbeLuecke = DAT.A.StepsDiffAbsY / 2;
                        Compx = DAT.A.StepsDiffAbsX;
                        Compy = DAT.A.StepsDiffAbsZ;
                        Compz = DAT.A.StepsDiffAbsU;
                        Compu = DAT.A.StepsDiffAbsV;
                    }
                    else if ((DAT.A.StepsDiffAbsZ >= DAT.A.StepsDiffAbsX) && (DAT.A.StepsDiffAbsZ >= DAT.A.StepsDiffAbsY) && (DAT.A.StepsDiffAbsZ >= DAT.A.StepsDiffAbsU) && (DAT.A.StepsDiffAbsZ >= DAT.A.StepsDiffAbsV))
                    {
                        MaxAchse = 2;
                        MaxVektor = DAT.A.StepsDiffAbsZ;
                        HalbeLuecke = DAT.A.StepsDiffAbsZ / 2;
                        Compx = DAT.A.StepsDiffAbsX;
                        Compy = DAT.A.StepsDiffAbsY;
                        Compz = DAT.A.StepsDiffAbsU;
                        Compu = DAT.A.StepsDiffAbsV;
                    }
                    else if ((DAT.A.StepsDiffAbsU >= DAT.A.StepsDiffAbsX) && (DAT.A.StepsDiffAbsU >= DAT.A.StepsDiffAbsY) && (DAT.A.StepsDiffAbsU >= DAT.A.StepsDiffAbsZ) && (DAT.A.StepsDiffAbsU >= DAT.A.StepsDiffAbsV))
                    {
                        MaxAchse = 3;
                        MaxVektor = DAT.A.StepsDiffAbsU;
                        HalbeLuecke = DAT.A.StepsDiffAbsU / 2;
                        Compx = DAT.A.StepsDiffAbsX;
                        Compy = DAT.A.StepsDiffAbsY;
                        Compz = DAT.A.StepsDiffAbsZ;
                        Compu = DAT.A.StepsDiffAbsV;
                    }
                    else
                    {
                        MaxAchse = 4;
                        MaxVektor = DAT.A.StepsDiffAbsV;
                        HalbeLuecke = DAT.A.StepsDiffAbsV / 2;
                        Compx = DAT.A.StepsDiffAbsX;
                        Compy = DAT.A.StepsDiffAbsY;
                        Compz = DAT.A.StepsDiffAbsZ;
                        Compu = DAT.A.StepsDiffAbsU;
                    };

                    MoveCode = MaxAchse;
                    MaxAchse = MaxAchse + 28;
                    break;
                // Masks matching no case leave MaxAchse, MoveCode, MaxVektor and the companions at
                // their initial zero.
                default: break;
            }


            // Direction bits are 1 for X, 2 for Y, 4 for Z, 8 for U and 128 for V, each set when
            // that axis runs toward fewer steps; e.g. X and U running backward give 9.
            MinimumCode = 0;
            if (RichtungX != 0) MinimumCode++;
            if (RichtungY != 0) MinimumCode = MinimumCode + 2;
            if (RichtungZ != 0) MinimumCode = MinimumCode + 4;
            if (RichtungU != 0) MinimumCode = MinimumCode + 8;
            if (RichtungV != 0) MinimumCode = MinimumCode + 128;


            // MaxWeg takes the master's step count, with X as the fallback for any other MoveCode.
            switch (MoveCode)
            ////////////////////////////////////////////////
            {
                case 0: // Achse X ist Hauptachse
                    MaxWeg = WegX;
                    break;
                case 1: // Achse Y ist Hauptachse
                    MaxWeg = WegY;
                    break;
                case 2: // Achse Z ist Hauptachse
                    MaxWeg = WegZ;
                    break;
                case 3: // Achse U ist Hauptachse
                    MaxWeg = WegU;
                    break;
                case 4: // Achse V ist Hauptachse
                    MaxWeg = WegV;
                    break;
                default:  // Achse X ist Hauptachse
                    MaxWeg = WegX;
                    break;
            };

            WegXGrad = DrehWinkGrad(MaxVektor, Compx);
            WegYGrad = DrehWinkGrad(MaxVektor, Compy);
            WegZGrad = DrehWinkGrad(MaxVektor, Compz);
            WegUGrad = DrehWinkGrad(MaxVektor, Compu);

            // Norm takes U only when U is master and V only when V is master. MaxVektorReal is
            // taken before V is added, so Mult compares V steps with the positioning length. For
            // example, X 300, Y 400 and V 1000 give MaxVektorReal 500 and Mult 2.
            Norm = (WegX * WegX) + (WegY * WegY) + (WegZ * WegZ);
            if (MoveCode == 3) Norm = Norm + (WegU * WegU);
            MaxVektorReal = Math.Sqrt(Norm);
            if (MoveCode == 4) Norm = Norm + (WegV * WegV);
            Norm = Math.Sqrt(Norm);
            if (MoveCode == 4 && MaxVektorReal > 0) Mult = WegV / MaxVektorReal;

            // On the ramped path the base speed is LowSpeed, floored at 1 as an int and at 0.01
            // for BremsKoeff. It is then capped by the VG01 limit that matches the number of
            // moving axes.
            if (SpeedFlag != 0)
            {
                DriveFreqRamp = (int)(Math.Max(1.0, DAT.A.LowSpeed));
                BremsKoeff = (float)(Math.Max(0.01, DAT.A.LowSpeed));
                // The axis count is read from the mask with MitZ ignored, and every mask not
                // listed falls to VG01Max4Achs.
                switch (MotorSave & ~DAT.MotorCodes.MitZ)
                {
                    case DAT.MotorCodes.GenSchrittX: //XM1
                    case DAT.MotorCodes.GenSchrittY: //YM1
                    case DAT.MotorCodes.GenSchrittZ: //ZM1
                    case DAT.MotorCodes.GenSchrittU: //UM1
                    case DAT.MotorCodes.GenSchrittV: //VM1
                        DriveFreqRamp = Math.Min(DriveFreqRamp, DAT.A.VG01Max1Achs);
                        BremsKoeff = Math.Min(BremsKoeff, DAT.A.VG01Max1Achs);
                        break;
                    case DAT.MotorCodes.GenSchrittXY: //XM1YM1
                    case DAT.MotorCodes.GenSchrittXZ: //XM1ZM1
                    case DAT.MotorCodes.GenSchrittYZ: //YM1ZM1
                    case DAT.MotorCodes.GenSchrittX | DAT.MotorCodes.GenSchrittU: //XM1UM1
                    case DAT.MotorCodes.GenSchrittY | DAT.MotorCodes.GenSchrittU: //YM1UM1
                    case DAT.MotorCodes.GenSchrittZ | DAT.MotorCodes.GenSchrittU: //ZM1UM1
                    case DAT.MotorCodes.GenSchrittX | DAT.MotorCodes.GenSchrittV: //XM1VM1
                    case DAT.MotorCodes.GenSchrittY | DAT.MotorCodes.GenSchrittV: //YM1VM1
                    case DAT.MotorCodes.GenSchrittZ | DAT.MotorCodes.GenSchrittV: //ZM1VM1
                    case DAT.MotorCodes.GenSchrittU | DAT.MotorCodes.GenSchrittV: //UM1VM1
                        DriveFreqRamp = Math.Min(DriveFreqRamp, DAT.A.VG01Max2Achs);
                        BremsKoeff = Math.Min(BremsKoeff, DAT.A.VG01Max2Achs);
                        break;

                    case DAT.MotorCodes.GenSchrittXYZ: //XM1YM1ZM1
                    case DAT.MotorCodes.GenSchrittXY | DAT.MotorCodes.GenSchrittU: //XM1YM1UM1
                    case DAT.MotorCodes.GenSchrittXZ | DAT.MotorCodes.GenSchrittU: //XM1ZM1UM1
                    case DAT.MotorCodes.GenSchrittYZ | DAT.MotorCodes.GenSchrittU: //YM1ZM1UM1
                    case DAT.MotorCodes.GenSchrittXY | DAT.MotorCodes.GenSchrittV: //XM1YM1VM1
                    case DAT.MotorCodes.GenSchrittXZ | DAT.MotorCodes.GenSchrittV: //XM1ZM1VM1
                    case DAT.MotorCodes.GenSchrittYZ | DAT.MotorCodes.GenSchrittV: //YM1ZM1VM1
                    case DAT.MotorCodes.GenSchrittX | DAT.MotorCodes.GenSchrittU | DAT.MotorCodes.GenSchrittV: //XM1UM1VM1
                    case DAT.MotorCodes.GenSchrittY | DAT.MotorCodes.GenSchrittU | DAT.MotorCodes.GenSchrittV: //YM1UM1VM1
                    case DAT.MotorCodes.GenSchrittZ | DAT.MotorCodes.GenSchrittU | DAT.MotorCodes.GenSchrittV: //ZM1UM1VM1
                        DriveFreqRamp = Math.Min(DriveFreqRamp, DAT.A.VG01Max3Achs);
                        BremsKoeff = Math.Min(BremsKoeff, DAT.A.VG01Max3Achs);
                        break;
                    default:
                        DriveFreqRamp = Math.Min(DriveFreqRamp, DAT.A.VG01Max4Achs);
                        BremsKoeff = Math.Min(BremsKoeff, DAT.A.VG01Max4Achs);
                        break;
                }
                // Faktor scales by percent with integer division, and MaxWeg/Norm gives the master
                // axis its share of the vector speed. For example, LowSpeed 50, Faktor 80, MaxWeg
                // 400 and Norm 500 give 50*80/100 = 40 and then 40*400/500 = 32.
                DriveFreqRamp = Math.Max(1, DriveFreqRamp * Faktor / 100);
                DriveFreqRamp = (int)(Math.Max(1.0, MaxWeg * DriveFreqRamp / Norm));
                BremsKoeff = (float)(Math.Max(0.01, BremsKoeff * Faktor / 100));
                BremsKoeff = (float)(Math.Max(0.01, MaxWeg * BremsKoeff / Norm));

                // Each per-axis check below scales the unreduced DriveFreqRamp and BremsKoeff and
                // keeps the smallest result, so the limits do not compound on each other.
                CompWert1 = DriveFreqRamp;
                CompWert2 = BremsKoeff;

                // An axis whose steps, as a percentage of the master's steps, exceed its Brems
                // factor lowers the speed in proportion. For example, Z at 100 percent with
                // BremsZFaktor 50 turns 32 into 32*50/100 = 16.
                if ((MotorSave & DAT.MotorCodes.GenSchrittZ) != 0)
                {
                    Min7 = (int)(Math.Max(1.0, WegZ * 100.0 / MaxWeg));
                    if (Min7 > DAT.A.BremsZFaktor)
                    {
                        CompWert1 = Math.Min(CompWert1, Math.Max(1, DriveFreqRamp * DAT.A.BremsZFaktor / Min7));
                        CompWert2 = Math.Min(CompWert2, (float)Math.Max(0.01, BremsKoeff * DAT.A.BremsZFaktor / Min7));
                    }
                }

                if ((MotorSave & DAT.MotorCodes.GenSchrittU) != 0)
                {
                    Min8 = (int)(Math.Max(1.0, WegU * 100.0 / MaxWeg));
                    if (Min8 > DAT.A.BremsUFaktor)
                    {
                        CompWert1 = Math.Min(CompWert1, Math.Max(1, DriveFreqRamp * DAT.A.BremsUFaktor / Min8));
                        CompWert2 = Math.Min(CompWert2, (float)Math.Max(0.01, BremsKoeff * DAT.A.BremsUFaktor / Min8));
                    }
                }
                // V is always in the mask, so the extruder limit BremsVFaktor is checked on every
                // ramped move.
                if ((MotorSave & DAT.MotorCodes.GenSchrittV) != 0)
                {
                    Min9 = (int)(Math.Max(1.0, WegV * 100.0 / MaxWeg));
                    if (Min9 > DAT.A.BremsVFaktor)
                    {
                        CompWert1 = Math.Min(CompWert1, Math.Max(1, DriveFreqRamp * DAT.A.BremsVFaktor / Min9));
                        CompWert2 = Math.Min(CompWert2, (float)Math.Max(0.01, BremsKoeff * DAT.A.BremsVFaktor / Min9));
                    }
                }
                // X and Y reuse Min7, which the Z check may have written; each check sets it
                // before reading it.
                if ((MotorSave & DAT.MotorCodes.GenSchrittX) != 0)
                {
                    Min7 = (int)(Math.Max(1.0, WegX * 100.0 / MaxWeg));
                    if (Min7 > DAT.A.BremsXFaktor)
                    {
                        CompWert1 = CompWert1 = Math.Min(CompWert1, Math.Max(1, DriveFreqRamp * DAT.A.BremsXFaktor / Min7));
                        CompWert2 = Math.Min(CompWert2, (float)Math.Max(0.01, BremsKoeff * DAT.A.BremsXFaktor / Min7));
                    }
                }
                if ((MotorSave & DAT.MotorCodes.GenSchrittY) != 0)
                {
                    Min7 = (int)(Math.Max(1.0, WegY * 100.0 / MaxWeg));
                    if (Min7 > DAT.A.BremsYFaktor)
                    {
                        CompWert1 = Math.Min(CompWert1, Math.Max(1, DriveFreqRamp * DAT.A.BremsYFaktor / Min7));
                        CompWert2 = Math.Min(CompWert2, (float)Math.Max(0.01, BremsKoeff * DAT.A.BremsYFaktor / Min7));
                    }
                }

                DriveFreqRamp = CompWert1;
                BremsKoeff = CompWert2;
                // The speed is converted for the master axis: X, Y and Z divide by their
                // AchsFaktor_100, U multiplies by StepFaktor, and a V master falls to the default
                // and divides by AchsFaktorX_100.
                switch (MoveCode)
                {
                    case 0: // Achse XM ist Hauptachse
                        DriveFreqRamp = (int)(Math.Max(1.0, DriveFreqRamp / (DAT.A.AchsFaktorX_100)));
                        BremsKoeff = (float)(Math.Max(0.01, BremsKoeff / (DAT.A.AchsFaktorX_100)));
                        break;
                    case 1: // Achse YM ist Hauptachse
                        DriveFreqRamp = (int)(Math.Max(1.0, DriveFreqRamp / (DAT.A.AchsFaktorY_100)));
                        BremsKoeff = (float)(Math.Max(0.01, BremsKoeff / (DAT.A.AchsFaktorY_100)));
                        break;
                    case 2: // Achse ZM ist Hauptachse
                        DriveFreqRamp = (int)(Math.Max(1.0, DriveFreqRamp / (DAT.A.AchsFaktorZ_100)));
                        BremsKoeff = (float)(Math.Max(0.01, BremsKoeff / (DAT.A.AchsFaktorZ_100)));
                        break;
                    case 3: // Achse UM ist Hauptachse
                        DriveFreqRamp = Math.Max(1, DriveFreqRamp * DAT.A.StepFaktor);
                        BremsKoeff = (float)(Math.Max(0.01, BremsKoeff * DAT.A.StepFaktor));
                        break;
                    default:
                        DriveFreqRamp = (int)(Math.Max(1.0, DriveFreqRamp / (DAT.A.AchsFaktorX_100)));
                        BremsKoeff = (float)(Math.Max(0.01, BremsKoeff / (DAT.A.AchsFaktorX_100))); break;
                }
                // With V as master and Mult above 1, the speed is multiplied by Mult and
                // truncated, e.g. Mult 2 doubles it.
                if ((MoveCode == 4) && (Mult > 1))
                    DriveFreqRamp = (int)(DriveFreqRamp * Mult);
                // Both values are capped at a tenth of MaxFreq after every other adjustment.
                MaxFreq = (int)(DAT.A.MaxFreq / 10);
                DriveFreqRamp = Math.Min(DriveFreqRamp, MaxFreq);
                BremsKoeff = Math.Min(BremsKoeff, MaxFreq);
                // At or below the ramp start speed, which is KosyRampeStart times StepFaktor,
                // start and target speed are the same value.
                if (DriveFreqRamp <= DAT.A.KosyRampeStart * DAT.A.StepFaktor) //                                     //26012004 <= gegen < getauscht
                {
                    // With conSlowMotion set, the timer value comes from BremsKoeff alone and
                    // SlowOffset 128 goes into the mode byte. StartFreq, DriveFreq and
                    // StartFreqVerzoegert then keep their initial zero and are sent that way.
                    if ((DAT.COMD.ControlProps & DAT.COMD.conSlowMotion) == DAT.COMD.conSlowMotion)
                    {
                        CalcStartStopMasterTimerwertCursorSng(BremsKoeff, out DriveFreqMin);
                        DAT.A.SlowOffset = 128;
                    }
                    else
                    {
                        // Otherwise start and target are both DriveFreqRamp times 10, and
                        // CalcTimerwert then adjusts DriveFreqMin from DriveFreqRamp.
                        DriveFreqXM = DriveFreqRamp * 10;
                        DriveFreqXMYM = DriveFreqRamp * 10;
                        CalcSpeedWerte(ref DriveFreqXM, ref DriveFreqXMYM, MaxVektor, out StartFreq, out DriveFreq, out StartFreqVerzoegert, out DriveFreqMin);
                        myOutCOM.CalcTimerwert(DriveFreqRamp, ref DriveFreqMin);
                    }
                }
                else
                {
                    // Above the ramp start, the ramp begins at KosyRampeStart times StepFaktor
                    // times 10 and aims at DriveFreqRamp times 10; CalcSpeedWerte can change the
                    // target through its ref argument.
                    DriveFreqXM = DAT.A.KosyRampeStart * DAT.A.StepFaktor * 10;
                    DriveFreqXMYM = DriveFreqRamp * 10;
                    CalcSpeedWerte(ref DriveFreqXM, ref DriveFreqXMYM, MaxVektor, out StartFreq, out DriveFreq, out StartFreqVerzoegert, out DriveFreqMin);

                    // The target is read back, and if it has dropped to the ramp start or below,
                    // the timer value is recomputed as in the slow case.
                    DriveFreqRamp = DriveFreqXMYM / 10;
                    if (DriveFreqRamp <= DAT.A.KosyRampeStart * DAT.A.StepFaktor)
                    {
                        myOutCOM.CalcTimerwert(DriveFreqRamp, ref DriveFreqMin);
                    }
                }
                // The group kind sets the command byte FlagSrv and adds 3, 4 or 5 to MaxAchse, for
                // groups of X, Y and Z only, with U but no V, and with V.
                if (Flag2Achs == 0)
                {
                    MaxAchse = MaxAchse + 3;
                    FlagSrv = 33;
                }
                else if ((Flag2Achs > 0) && (Flag2Achs < 5))
                {
                    MaxAchse = MaxAchse + 4;
                    FlagSrv = 65;
                }
                else
                {
                    MaxAchse = MaxAchse + 5;
                    FlagSrv = 159;
                };
            }
            else // Ramp = OFF
            {

                // On the unramped path the base speed is the VG00 limit for the axis count instead
                // of LowSpeed.
                switch (MotorSave & ~DAT.MotorCodes.MitZ)
                {
                    case DAT.MotorCodes.GenSchrittX: //XM1
                    case DAT.MotorCodes.GenSchrittY: //YM1
                    case DAT.MotorCodes.GenSchrittZ: //ZM1
                    case DAT.MotorCodes.GenSchrittU: //UM1
                    case 32:
                        DriveFreqRamp = (int)(Math.Max(1.0, DAT.A.VG00Max1Achs));
                        break;
                    case DAT.MotorCodes.GenSchrittXY: //XM1YM1
                    case DAT.MotorCodes.GenSchrittXZ: //XM1ZM1
                    case DAT.MotorCodes.GenSchrittYZ: //YM1ZM1
                    case DAT.MotorCodes.GenSchrittX | DAT.MotorCodes.GenSchrittU: //XM1UM1
                    case DAT.MotorCodes.GenSchrittY | DAT.MotorCodes.GenSchrittU: //YM1UM1
                    case DAT.MotorCodes.GenSchrittZ | DAT.MotorCodes.GenSchrittU: //ZM1UM1
                    case DAT.MotorCodes.GenSchrittX | 32:
                    case DAT.MotorCodes.GenSchrittY | 32:
                    case DAT.MotorCodes.GenSchrittZ | 32:
                    case DAT.MotorCodes.GenSchrittU | 32:
                        DriveFreqRamp = (int)(Math.Max(1.0, DAT.A.VG00Max2Achs));
                        break;
                    case DAT.MotorCodes.GenSchrittXYZ: //XM1YM1ZM1
                    case DAT.MotorCodes.GenSchrittXY | DAT.MotorCodes.GenSchrittU: //XM1YM1UM1
                    case DAT.MotorCodes.GenSchrittXZ | DAT.MotorCodes.GenSchrittU: //XM1ZM1UM1
                    case DAT.MotorCodes.GenSchrittYZ | DAT.MotorCodes.GenSchrittU: //YM1ZM1UM1
                    case DAT.MotorCodes.GenSchrittXY | 32:
                    case DAT.MotorCodes.GenSchrittXZ | 32:
                    case DAT.MotorCodes.GenSchrittYZ | 32:
                    case DAT.MotorCodes.GenSchrittX | DAT.MotorCodes.GenSchrittU | 32:
                    case DAT.MotorCodes.GenSchrittY | DAT.MotorCodes.GenSchrittU | 32:
                    case DAT.MotorCodes.GenSchrittZ | DAT.MotorCodes.GenSchrittU | 32:
                        DriveFreqRamp = (int)(Math.Max(1.0, DAT.A.VG00Max3Achs));
                        break;
                    default:
                        DriveFreqRamp = (int)(Math.Max(1.0, DAT.A.VG00Max4Achs));
                        break;
                }

                // Faktor applies as a percentage here too, but unlike the ramped path there is no
                // MaxWeg/Norm share.
                DriveFreqRamp = DriveFreqRamp * Faktor / 100;
                CompWert1 = DriveFreqRamp;
                // The same per-axis Brems limits apply, now only to DriveFreqRamp, since this path
                // has no BremsKoeff.
                if ((MotorSave & DAT.MotorCodes.GenSchrittZ) != 0)
                {
                    Min7 = (int)(Math.Max(1.0, WegZ * 100.0 / MaxWeg));
                    if (Min7 > DAT.A.BremsZFaktor)
                    {
                        CompWert1 = Math.Min(CompWert1, Math.Max(1, DriveFreqRamp * DAT.A.BremsZFaktor / Min7));
                    }
                }
                if ((MotorSave & DAT.MotorCodes.GenSchrittU) != 0)
                {
                    Min8 = (int)(Math.Max(1.0, WegU * 100.0 / MaxWeg));
                    if (Min8 > DAT.A.BremsUFaktor)
                    {
                        CompWert1 = Math.Min(CompWert1, Math.Max(1, DriveFreqRamp * DAT.A.BremsUFaktor / Min8));
                    }
                }
                if ((MotorSave & DAT.MotorCodes.GenSchrittV) != 0)
                {
                    Min9 = (int)(Math.Max(1.0, WegV * 100.0 / MaxWeg));
                    if (Min9 > DAT.A.BremsVFaktor)
                    {
                        CompWert1 = Math.Min(CompWert1, Math.Max(1, DriveFreqRamp * DAT.A.BremsVFaktor / Min9));
                    }
                }
                if ((MotorSave & DAT.MotorCodes.GenSchrittX) != 0)
                {
                    Min7 = (int)(Math.Max(1.0, WegX * 100.0 / MaxWeg));
                    if (Min7 > DAT.A.BremsXFaktor)
                    {
                        CompWert1 = CompWert1 = Math.Min(CompWert1, Math.Max(1, DriveFreqRamp * DAT.A.BremsXFaktor / Min7));
                    }
                }
                if ((MotorSave & DAT.MotorCodes.GenSchrittY) != 0)
                {
                    Min7 = (int)(Math.Max(1.0, WegY * 100.0 / MaxWeg));
                    if (Min7 > DAT.A.BremsYFaktor)
                    {
                        CompWert1 = Math.Min(CompWert1, Math.Max(1, DriveFreqRamp * DAT.A.BremsYFaktor / Min7));
                    }
                }
                DriveFreqRamp = CompWert1;
                // Conversion for the master axis; with V as master, AchsFaktorV_100 is used and
                // Mult is not applied.
                switch (MoveCode)
                {
                    case 0: // Achse XM ist Hauptachse
                        DriveFreqRamp = (int)(Math.Max(1.0, DriveFreqRamp / (DAT.A.AchsFaktorX_100)));
                        break;
                    case 1: // Achse YM ist Hauptachse
                        DriveFreqRamp = (int)(Math.Max(1.0, DriveFreqRamp / (DAT.A.AchsFaktorY_100)));
                        break;
                    case 2: // Achse ZM ist Hauptachse
                        DriveFreqRamp = (int)(Math.Max(1.0, DriveFreqRamp / (DAT.A.AchsFaktorZ_100)));
                        break;
                    case 3: // Achse UM ist Hauptachse
                        DriveFreqRamp = Math.Max(1, DriveFreqRamp * DAT.A.StepFaktor);
                        break;
                    case 4: // Achse V ist Hauptachse
                        DriveFreqRamp = (int)(Math.Max(1.0, DriveFreqRamp / (DAT.A.AchsFaktorV_100)));
                        break;
                }

                MaxFreq = (int)(DAT.A.MaxFreq / 10);
                DriveFreqRamp = (Math.Min(DriveFreqRamp, MaxFreq));
                // This is the same ramp-start split as in the ramped path, but without the
                // slow-motion branch, so SlowOffset stays 0.
                if (DriveFreqRamp <= DAT.A.KosyRampeStart * DAT.A.StepFaktor)//                                       //26012004 <= gegen < getauscht
                {
                    DriveFreqXM = DriveFreqRamp * 10;
                    DriveFreqXMYM = DriveFreqRamp * 10;
                    CalcSpeedWerte(ref DriveFreqXM, ref DriveFreqXMYM, MaxVektor, out StartFreq, out DriveFreq, out StartFreqVerzoegert, out DriveFreqMin);
                    myOutCOM.CalcTimerwert(DriveFreqRamp, ref DriveFreqMin);
                }
                else
                {
                    DriveFreqXM = DAT.A.KosyRampeStart * DAT.A.StepFaktor * 10;
                    DriveFreqXMYM = DriveFreqRamp * 10;
                    CalcSpeedWerte(ref DriveFreqXM, ref DriveFreqXMYM, MaxVektor, out StartFreq, out DriveFreq, out StartFreqVerzoegert, out DriveFreqMin);

                    DriveFreqRamp = DriveFreqXMYM / 10;
                    if (DriveFreqRamp <= DAT.A.KosyRampeStart * DAT.A.StepFaktor)
                    {
                        myOutCOM.CalcTimerwert(DriveFreqRamp, ref DriveFreqMin);
                    }
                }
                // The group offsets and command bytes match the ramped path.
                if (Flag2Achs == 0)
                {
                    MaxAchse += 3;
                    FlagSrv = 33;
                }
                else if (Flag2Achs > 0 && Flag2Achs < 5)
                {
                    MaxAchse = MaxAchse + 4;
                    FlagSrv = 65;
                }
                else
                {
                    MaxAchse = MaxAchse + 5;
                    FlagSrv = 159;
                };
            };
            // With a Z axis configured, MitZ is added to the mask that is sent, after all the
            // switches above have ignored it.
            if (DAT.A.MitZAchse) MotorSave = MotorSave + DAT.MotorCodes.MitZ;

            // The mode byte is the master index, plus 28 for U or V groups, plus 3, 4 or 5, times
            // 3, minus 1 with V as master, plus SlowOffset. For example, an X master in an X-Y-V
            // group gives (0+28+5)*3 = 99, and a V master there gives (4+28+5)*3-1 = 110.
            MaxAchse = MaxAchse * 3;
            if (MoveCode == 4) MaxAchse--;
            // Since V is always set, Rampe5 is added to the mask for every move that reaches this
            // point.
            if ((MotorSave & DAT.MotorCodes.GenSchrittV) != 0) MotorSave = MotorSave + DAT.MotorCodes.Rampe5;

            // DriveFreqN converts the final master speed back with the master's AchsFaktor; a V
            // master uses AchsFaktorX.
            switch (MoveCode)
            {
                case 0: // Achse XM ist Hauptachse
                    DriveFreqN = DriveFreqRamp * DAT.A.AchsFaktorX;
                    break;
                case 1: // Achse YM ist Hauptachse
                    DriveFreqN = DriveFreqRamp * DAT.A.AchsFaktorY;
                    break;
                case 2: // Achse ZM ist Hauptachse
                    DriveFreqN = DriveFreqRamp * DAT.A.AchsFaktorZ;
                    break;
                case 3: // Achse UM ist Hauptachse
                    DriveFreqN = DriveFreqRamp * DAT.A.AchsFaktorU;
                    break;
                case 4: // Achse V ist Hauptachse
                    DriveFreqN = DriveFreqRamp * DAT.A.AchsFaktorX;
                    break;
            }
            // RealLowSpeed is DriveFreqN scaled from the master axis to the whole vector by
            // Norm/MaxWeg, plus 0.5. For example, DriveFreqN 8, Norm 500 and MaxWeg 400 give
            // 500/(400/8) + 0.5 = 10.5.
            Mult1 = (float)(Norm / (MaxWeg / DriveFreqN) + 0.5);
            DAT.A.RealLowSpeed = Mult1;
            OnMoveKosy_ValueChanged(DAT.Constants.LowSpeedChange);
            // SlowOffset is added after the times-3 step, so the slow-motion value reaches the
            // controller unscaled.
            MaxAchse = MaxAchse + DAT.A.SlowOffset;
            // FlagSrv goes first, and the header is sent only after the controller answers
            // KOSY_LIN_VGANFG; a failed wait skips everything up to the brake relay check.
            myOutCOM.SendByte(FlagSrv);
            myOutCOM.WaitCode(LinCodes.KOSY_LIN_VGANFG, out ErrorCode);
            if (ErrorCode == ErrorConst.AllOK)
            {
                // The header follows a fixed order: mode byte, axis mask, StartFreq, DriveFreq,
                // StartFreqVerzoegert, DriveFreqMin, direction bits, master steps, then the
                // companions.
                myOutCOM.SendByte(MaxAchse);
                myOutCOM.SendByte(MotorSave);
                myOutCOM.SendLong(StartFreq, ref ErrorCode);
                myOutCOM.SendInt(DriveFreq, ref ErrorCode);
                myOutCOM.SendInt(StartFreqVerzoegert, ref ErrorCode);
                myOutCOM.SendLongInt(DriveFreqMin, ref ErrorCode);
                myOutCOM.SendByte(MinimumCode);
                myOutCOM.SendLong(MaxVektor, ref ErrorCode);
                myOutCOM.SendLong(Compx, ref ErrorCode);
                myOutCOM.SendLong(Compy, ref ErrorCode);
                // The number of companions sent follows Flag2Achs: two for groups of X, Y and Z
                // only, three for groups with U, four for groups with V.
                if (Flag2Achs > 0)
                {
                    myOutCOM.SendLong(Compz, ref ErrorCode);
                }
                if (Flag2Achs > 4) myOutCOM.SendLong(Compu, ref ErrorCode);

                // WaitCode writes ErrorCode through out, so its result replaces any code left by
                // the sends above.
                myOutCOM.WaitCode(LinCodes.KOSY_LIN_VGSTEP, out ErrorCode);
                if (ErrorCode == ErrorConst.AllOK)
                {
                    // HandleStep takes ErrorCode by ref and is reached only when both handshake
                    // replies came back AllOK.
                    myOutCOM.HandleStep(ref ErrorCode);
                }
            }


            // The brake relay call is tied to moves that include U and is skipped after a stop
            // request or any error.
            if ((MotorSave & DAT.MotorCodes.GenSchrittU) != 0)
            {
                if (!DAT.A.StopFlag && ErrorCode == ErrorConst.AllOK)
                {
                    if (BremsCode != 0)
                        myOutCOM.SendBremsRelais(-1, ref ErrorCode);
                }
            }

        }



    }
}
