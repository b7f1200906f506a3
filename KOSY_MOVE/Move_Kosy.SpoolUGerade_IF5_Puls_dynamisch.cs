/*
 * Plans a straight-line move of up to four axes (X, Y, Z, U) and writes it to the spool controller
 * as one command block. The caller's offsets become target positions and then step counts, giving
 * each axis a distance and a direction. The software step counters are advanced, a leading axis
 * (the one with the largest step count) is chosen, and the speed values are built from it with
 * CalcSpeedWerte, CalcTimerwert or CalcStartStopMasterTimerwertCursorSng. SpeedFlag chooses a
 * braked low-speed path or a rapid path; both scale a configured maximum by BremsFaktor and by
 * per-axis percentage limits. Errors build up in ErrorCode, and each send step runs only while
 * ErrorCode is still zero.
 */
using System;
using DAT;
using System.Windows.Forms;
using System.Security.AccessControl;
using System.Runtime.CompilerServices;


namespace KOSY_MOVE
{
    /// <summary>
    /// Klasse für das Kontrollmodul KOSY_MOVE
    /// </summary>
    public partial class Move_Kosy
    {
        /// <summary>
        /// MotorSave is the bit mask of axes and options. MassArt picks the reference that XSave to
        /// USave are added to, and SpeedFlag selects the braked or the rapid speed path. DKnummer
        /// selects the KOSYMove byte sent near the end of the block, and ausKreiszerlegung only
        /// changes how PulsSchritte is rounded up. ErrorCode is 0 on success; otherwise it holds
        /// collected limit bits or a code from a called method.
        /// </summary>
        public void SpoolUGerade_IF5_Puls_dynamisch(int MotorSave, int MassArt, int SpeedFlag, double XSave, double YSave, double ZSave, double USave, int DKnummer, bool ausKreiszerlegung, bool pulsabstandAusDKnummer, out int ErrorCode)
        {
            // MaterialLaenge, m01, m02 and m03 later hold the X, Y, Z and U step counts as
            // doubles, so the speed ratios below use floating-point division; m4 holds the path
            // length in steps.
            double MaterialLaenge = 0.0, m01 = 0.0, m02 = 0.0, m03 = 0.0, m04 = 0.0;
            double m1 = 0.0, m2 = 0.0, m3 = 0.0, m4 = 0.0;
            double alpha2 = 0.0, alpha3 = 0.0, alpha4 = 0.0;

            // Direction flags per axis: 0 for a forward or zero step difference, 1 for a backward
            // one. They drive SpoolSpielAusgleich, the counter update and the direction byte ai.
            int iDiff1 = 0, iDiff2 = 0, iDiff3 = 0, iDiff4 = 0;
            int AntrMaxKanal = 0, p = 0, q = 0, r = 0, s = 0;
            int t = 0, u = 0, v = 0, w = 0, x = 0, y = 0, z = 0, aa = 0;
            int ab = 0, ac = 0, ad = 0, ae = 0, af = 0, ag = 0, ah = 0, ai = 0;
            int aj = 0, ak = 0, al = 0, am = 0, an = 0;
            double ao = 0.0;
            int bn;
            // Stays 0 unless DKnummer is 1 to 4; it is sent either way as a byte after the axis
            // step counts.
            int KOSYMove=0;
            int aq, ar, MotorSaveAll;
            int as_Renamed = 0, at, au, av, aw, ax, ay, az;
            int ba, bb = 0, bc = 0, bd, be, bf;
            // PulsAbstand becomes the straight path length in axis units; PulsAbstandAktuell is
            // the pulse spacing read from A at the start of the call.
            double bg = 0.0, bh = 0.0, PulsAbstand = 0.0, PulsAbstandAktuell = 0.0;
            // be1 becomes the first byte of the command block: 146 for a braked X/Y/Z move, 33 for
            // a rapid X/Y/Z move, c_KOSY_MOVE whenever U is part of the move.
            int bj, bk, be1, bm;
            int PulsSchritte = 0;
            ErrorCode = 0;

            ba = 0;
            // Reset on every call; only the slow-motion branch sets it again, and whatever it
            // holds is added to the channel byte just before sending.
            A.SlowOffset = 0;

            bk = 0; bm = 0; be1 = 0;
            PulsAbstandAktuell = A.PulsAbstandAktuell;
            // Raises the value-changed notification with code 8 before any check, so it fires even
            // for calls that return early with an error.
            OnMoveKosy_ValueChanged(8);
            // Maps DKnummer 1, 2, 3, 4 to 17, 18, 33, 34; any other value leaves KOSYMove at 0.
            switch (DKnummer)
            {
                case 1:
                    KOSYMove = 17;
                    break;
                case 2:
                    KOSYMove = 18;
                    break;
                case 3:
                    KOSYMove = 33;
                    break;
                case 4:
                    KOSYMove = 34;
                    break;
            }


            // MotorSaveAll keeps the caller's full mask, while ac is reduced as axes drop out. The
            // depth-correction bits are later read from MotorSaveAll, because ac may have been
            // masked down to its low byte.
            MotorSaveAll = MotorSave;
            ac = MotorSaveAll;

            // ah numbers the axis group chosen below: 0 for moves without U, 1 to 4 for the groups
            // that include U.
            ah = 0;
            // A teach request is rejected with c_LSMoveNoTeach unless ControlProps has the
            // PRP_SPRACHMODUL bit; nothing else is computed in that case.
            if ((ac & c_MOTORSAVE_TEACH) != 0)
            {
                if ((DAT.COMD.ControlProps & PRP_SPRACHMODUL) == 0)
                {
                    ErrorCode = (int)MotorSaveError.c_LSMoveNoTeach;	// "Positionen Teachen nicht ausfuehrbar"
                    return;
                }
            }
            u = 0; v = 0; w = 0; x = 0;
            // A nonzero SpeedFlag selects the braked speed path, and zero selects the rapid path.
            ar = SpeedFlag;
            // Without a Z axis the Z bit is cleared; the & 0xFF also drops every bit of ac above
            // the low byte.
            if (!DAT.A.MitZAchse) ac = ac & (~c_AXESAVE_Z_ON & 0xFF);

            // Outside workpiece mode the offsets are added to the current spool position, e.g.
            // SpoolPosIstX 50 plus XSave 10 gives PosSollX 60. In workpiece mode they are added to
            // TempPosRef plus PosRef, e.g. 5 + 20 + 10 = 35. Axes without their bit keep their
            // previous PosSoll.
            if (MassArt != c_MASS_WORKPIECE)
            {
                if ((ac & c_AXESAVE_X_ON) == c_AXESAVE_X_ON) DAT.A.PosSollX = A.SpoolPosIstX + XSave;
                if ((ac & c_AXESAVE_Y_ON) == c_AXESAVE_Y_ON) DAT.A.PosSollY = A.SpoolPosIstY + YSave;
                if ((ac & c_AXESAVE_Z_ON) == c_AXESAVE_Z_ON) DAT.A.PosSollZ = A.SpoolPosIstZ + ZSave;
                if ((ac & c_AXESAVE_U_ON) == c_AXESAVE_U_ON) DAT.A.PosSollU = A.SpoolPosIstU + USave;
            }
            else
            {
                // Relativ vom aktuellen Materialbezug gemäß PosRef + TempPosRef
                if ((ac & c_AXESAVE_X_ON) == c_AXESAVE_X_ON) DAT.A.PosSollX = A.TempPosRefX + A.PosRefX + XSave;
                if ((ac & c_AXESAVE_Y_ON) == c_AXESAVE_Y_ON) DAT.A.PosSollY = A.TempPosRefY + A.PosRefY + YSave;
                if ((ac & c_AXESAVE_Z_ON) == c_AXESAVE_Z_ON) DAT.A.PosSollZ = A.TempPosRefZ + A.PosRefZ + ZSave;
                if ((ac & c_AXESAVE_U_ON) == c_AXESAVE_U_ON) DAT.A.PosSollU = A.TempPosRefU + A.PosRefU + USave;
            }
            // For each selected axis the target is converted to steps and checked against
            // 0..StepsMax+2. An out-of-range axis ORs its own limit bit into ErrorCode but keeps
            // its bit in ac. An unselected axis gets StepsDiffAbs 0, so later maxima and path
            // lengths ignore it.
            if ((ac & c_AXESAVE_X_ON) == c_AXESAVE_X_ON)
            {
                // Rounds to the nearest step, e.g. PosSollX 10.0 with AchsFaktorX 0.00625 gives
                // 1600 + 0.5, which truncates to 1600. The cast truncates toward zero, so a target
                // of -0.9 steps gives -0.4 and then 0, which passes the range check.
                A.StepsSollX = (int)(DAT.A.PosSollX / A.AchsFaktorX + 0.5);
                if ((A.StepsSollX >= 0) & (A.StepsSollX <= A.StepsMaxX + 2))
                {
                    // The difference is taken against the software counter RealSpoolSchritteX, not
                    // a measured position; its sign gives iDiff1 and its size gives StepsDiffAbsX.
                    A.StepsDiffX = A.StepsSollX - A.RealSpoolSchritteX;
                    if (A.StepsDiffX >= 0)
                    {
                        iDiff1 = 0;
                    }
                    else
                    {
                        iDiff1 = 1;
                    }
                    A.StepsDiffAbsX = Math.Abs(A.StepsDiffX);
                    // An axis that is already at its target is removed from ac, so it counts
                    // neither in the axis-combination switches nor as a moving axis in the
                    // command.
                    if (A.StepsDiffAbsX == 0) ac &= ~c_AXESAVE_X_ON & 0xFF;
                }
                else ErrorCode |= (int)MotorSaveError.c_LSMoveXM1NOK;
            }
            else A.StepsDiffAbsX = 0;
            // Y follows the same conversion, range check and zero-move removal as X, with its own
            // limit bit.
            if ((ac & c_AXESAVE_Y_ON) == c_AXESAVE_Y_ON)
            {
                A.StepsSollY = (int)(DAT.A.PosSollY / A.AchsFaktorY + 0.5);
                if ((A.StepsSollY >= 0) & (A.StepsSollY <= A.StepsMaxY + 2))
                {
                    A.StepsDiffY = A.StepsSollY - A.RealSpoolSchritteY;
                    if (A.StepsDiffY >= 0)
                    {
                        iDiff2 = 0;
                    }
                    else
                    {
                        iDiff2 = 1;
                    }
                    A.StepsDiffAbsY = Math.Abs(A.StepsDiffY);
                    if (A.StepsDiffAbsY == 0) ac &= ~c_AXESAVE_Y_ON & 0xFF;
                }
                else ErrorCode |= (int)MotorSaveError.c_LSMoveYM1NOK;
            }
            else A.StepsDiffAbsY = 0;
            // Z follows the same steps as X; if MitZAchse is false the Z bit was already cleared,
            // so this block is skipped.
            if ((ac & c_AXESAVE_Z_ON) == c_AXESAVE_Z_ON)
            {
                A.StepsSollZ = (int)(DAT.A.PosSollZ / A.AchsFaktorZ + 0.5);
                if ((A.StepsSollZ >= 0) & (A.StepsSollZ <= A.StepsMaxZ + 2))
                {
                    A.StepsDiffZ = A.StepsSollZ - A.RealSpoolSchritteZ;
                    if (A.StepsDiffZ >= 0)
                    {
                        iDiff3 = 0;
                    }
                    else
                    {
                        iDiff3 = 1;
                    }
                    A.StepsDiffAbsZ = Math.Abs(A.StepsDiffZ);
                    if (A.StepsDiffAbsZ == 0)
                    {
                        ac &= ~c_AXESAVE_Z_ON & 0xFF;
                    }
                }
                else ErrorCode |= (int)MotorSaveError.c_LSMoveZM1NOK;
            }
            else A.StepsDiffAbsZ = 0;
            // U follows the same steps as X, but for a nonzero move it may also switch on the U
            // servo first.
            if ((ac & c_AXESAVE_U_ON) == c_AXESAVE_U_ON)
            {
                A.StepsSollU = (int)(DAT.A.PosSollU / A.AchsFaktorU + 0.5);

                if ((A.StepsSollU >= 0) & (A.StepsSollU <= A.StepsMaxU + 2))
                {
                    A.StepsDiffU = A.StepsSollU - A.RealSpoolSchritteU;

                    if (A.StepsDiffU >= 0)
                    {
                        iDiff4 = 0;
                    }
                    else
                    {
                        iDiff4 = 1;
                    }
                    A.StepsDiffAbsU = Math.Abs(A.StepsDiffU);

                    if (A.StepsDiffAbsU == 0)
                    {
                        ac &= ~c_AXESAVE_U_ON & 0xFF;
                    }
                    else
                    {
                        // Before a nonzero U move, the U servo is switched on if it is recorded as
                        // off. This happens only when U is not driven by a drive motor. A failure
                        // here is added to any limit bits already collected.
                        if (A.UAxisAntriebsmotor == 0)
                        {
                            if (A.ServoAusUAchse != 0)
                            {
                                int uServoError;
                                // ServoAusUAchse is cleared only when switching on reported no
                                // error, so after a failure the next U move tries again.
                                SpoolUServoAnAus(1, out uServoError);
                                ErrorCode |= uServoError;
                                if (uServoError == 0) A.ServoAusUAchse = 0;
                            }
                        }
                    }
                }
                else ErrorCode |= (int)MotorSaveError.c_LSMoveUM1NOK;
            }
            else A.StepsDiffAbsU = 0;

            // When no bits are left in ac, nothing is calculated or sent and the method ends with
            // ErrorCode as it is.
            if (ac != 0)
            {
                // Berechnen des Pulsabstands (wird zB für Kreiszerlegung benötigt)
                PulsAbstand = Math.Pow(A.AchsFaktorX * A.StepsDiffAbsX, 2);
                PulsAbstand += Math.Pow(A.AchsFaktorY * A.StepsDiffAbsY, 2);
                PulsAbstand += Math.Pow(A.AchsFaktorZ * A.StepsDiffAbsZ, 2);
                PulsAbstand += Math.Pow(A.AchsFaktorU * A.StepsDiffAbsU, 2);
                PulsAbstand = Math.Sqrt(PulsAbstand);

                // Any collected error stops the move here, before backlash handling, counter
                // updates or sending.
                if (ErrorCode != 0)
                {
                    // Codes at or above c_LSMoveUM1NOK are shifted by 124 before they are
                    // returned; smaller combinations are returned unchanged.
                    if (ErrorCode >= (int)MotorSaveError.c_LSMoveUM1NOK) ErrorCode = ErrorCode + 124;
                }
                else
                {
                    // Step counts are copied before anything else can change the DAT.A values;
                    // they are used for the ratio and length calculations below.
                    MaterialLaenge = DAT.A.StepsDiffAbsX;
                    m01 = DAT.A.StepsDiffAbsY;
                    m02 = DAT.A.StepsDiffAbsZ;
                    m03 = DAT.A.StepsDiffAbsU;

                    // SpoolSpielAusgleich gets the axis mask and the X, Y, Z direction flags. Its
                    // ErrorCode replaces the value here, and a nonzero result or a set StopFlag
                    // ends the call before the step counters change.
                    SpoolSpielAusgleich(ac, iDiff1, iDiff2, iDiff3, out ErrorCode);
                    if (ErrorCode != 0 || DAT.A.StopFlag) return;
                    else
                    {
                        // The step counters are advanced here, before anything is sent, and they
                        // stay advanced even if a later send step fails; the previous values are
                        // kept in OldRealspoolSchritte*.
                        if ((ac & c_AXESAVE_X_ON) == c_AXESAVE_X_ON)
                        {
                            A.OldRealspoolSchritteX = A.RealSpoolSchritteX;
                            if (iDiff1 != 0)
                            {
                                A.RealSpoolSchritteX -= A.StepsDiffAbsX;
                            }
                            else
                            {
                                A.RealSpoolSchritteX += A.StepsDiffAbsX;
                            }
                        }
                        if ((ac & c_AXESAVE_Y_ON) == c_AXESAVE_Y_ON)
                        {
                            A.OldRealspoolSchritteY = A.RealSpoolSchritteY;
                            if (iDiff2 != 0)
                            {
                                A.RealSpoolSchritteY -= A.StepsDiffAbsY;
                            }
                            else
                            {
                                A.RealSpoolSchritteY += A.StepsDiffAbsY;
                            }
                        }
                        if ((ac & c_AXESAVE_Z_ON) == c_AXESAVE_Z_ON)
                        {
                            A.OldRealspoolSchritteZ = A.RealSpoolSchritteZ;
                            if (iDiff3 != 0)
                            {
                                A.RealSpoolSchritteZ -= A.StepsDiffAbsZ;
                            }
                            else
                            {
                                A.RealSpoolSchritteZ += A.StepsDiffAbsZ;
                            }
                        }
                        if ((ac & c_AXESAVE_U_ON) == c_AXESAVE_U_ON)
                        {
                            A.OldRealspoolSchritteU = A.RealSpoolSchritteU;
                            if (iDiff4 != 0)
                            {
                                A.RealSpoolSchritteU -= A.StepsDiffAbsU;
                            }
                            else
                            {
                                A.RealSpoolSchritteU += A.StepsDiffAbsU;
                            }
                        }

                        // Chooses the leading axis with the most steps, plus the group ah. u
                        // receives the leading axis' step count; v, w and y receive the other axes
                        // in X, Y, Z, U order. AntrMaxKanal starts as the leading axis index: 0 X,
                        // 1 Y, 2 Z, 3 U.
                        switch (ac & c_AXESAVE_ALLMASK)
                        {
                            case c_AXESAVE_XME1:
                            case c_AXESAVE_YME1:
                            case c_AXESAVE_XME1 | c_AXESAVE_YME1:
                            case c_AXESAVE_ZME1:
                            case c_AXESAVE_XME1 | c_AXESAVE_ZME1:
                            case c_AXESAVE_YME1 | c_AXESAVE_ZME1:
                            case c_AXESAVE_XME1 | c_AXESAVE_YME1 | c_AXESAVE_ZME1:
                                ah = 0;
                                // Ties go to the axis tested first, e.g. X 200, Y 200, Z 50 makes
                                // X lead. Only X, Y and Z are compared here, because U is not
                                // moving in this group.
                                if ((DAT.A.StepsDiffAbsX >= DAT.A.StepsDiffAbsY) & (DAT.A.StepsDiffAbsX >= DAT.A.StepsDiffAbsZ))
                                {
                                    AntrMaxKanal = 0;
                                    u = DAT.A.StepsDiffAbsX;
                                    x = DAT.A.StepsDiffAbsX / 2;
                                    v = DAT.A.StepsDiffAbsY;
                                    w = DAT.A.StepsDiffAbsZ;
                                }
                                else
                                {
                                    if ((DAT.A.StepsDiffAbsY >= DAT.A.StepsDiffAbsX) & (DAT.A.StepsDiffAbsY >= DAT.A.StepsDiffAbsZ))
                                    {
                                        AntrMaxKanal = 1;
                                        u = DAT.A.StepsDiffAbsY;
                                        x = DAT.A.StepsDiffAbsY / 2;
                                        v = DAT.A.StepsDiffAbsX;
                                        w = DAT.A.StepsDiffAbsZ;
                                    }
                                    else
                                    {
                                        AntrMaxKanal = 2;
                                        u = DAT.A.StepsDiffAbsZ;
                                        x = DAT.A.StepsDiffAbsZ / 2;
                                        v = DAT.A.StepsDiffAbsX;
                                        w = DAT.A.StepsDiffAbsY;
                                    }
                                }
                                // as_Renamed keeps the plain leading-axis index for the later
                                // switches, while AntrMaxKanal gets offsets added to it.
                                as_Renamed = AntrMaxKanal;
                                break;

                            // Groups with U but without Z. For a U-only move X and Y are 0, so
                            // both comparisons fail and U leads with AntrMaxKanal 3.
                            case c_AXESAVE_UME1:
                            case c_AXESAVE_XME1 | c_AXESAVE_UME1:
                            case c_AXESAVE_YME1 | c_AXESAVE_UME1:
                            case c_AXESAVE_XME1 | c_AXESAVE_YME1 | c_AXESAVE_UME1:
                                ah = 1;
                                if ((DAT.A.StepsDiffAbsX >= DAT.A.StepsDiffAbsY) & (DAT.A.StepsDiffAbsX >= DAT.A.StepsDiffAbsU))
                                {
                                    AntrMaxKanal = 0;
                                    u = DAT.A.StepsDiffAbsX;
                                    x = DAT.A.StepsDiffAbsX / 2;
                                    v = DAT.A.StepsDiffAbsY;
                                    w = DAT.A.StepsDiffAbsZ;
                                    y = DAT.A.StepsDiffAbsU;
                                }
                                else
                                {
                                    if ((DAT.A.StepsDiffAbsY >= DAT.A.StepsDiffAbsX) & (DAT.A.StepsDiffAbsY >= DAT.A.StepsDiffAbsU))
                                    {
                                        AntrMaxKanal = 1;
                                        u = DAT.A.StepsDiffAbsY;
                                        x = DAT.A.StepsDiffAbsY / 2;
                                        v = DAT.A.StepsDiffAbsX;
                                        w = DAT.A.StepsDiffAbsZ;
                                        y = DAT.A.StepsDiffAbsU;
                                    }
                                    else
                                    {
                                        AntrMaxKanal = 3;
                                        u = DAT.A.StepsDiffAbsU;
                                        x = DAT.A.StepsDiffAbsU / 2;
                                        v = DAT.A.StepsDiffAbsX;
                                        w = DAT.A.StepsDiffAbsY;
                                        y = DAT.A.StepsDiffAbsZ;
                                    }
                                }
                                as_Renamed = AntrMaxKanal;
                                // Every group that includes U adds 28 to the channel value, so for
                                // example a U-led move starts at 31 instead of 3.
                                AntrMaxKanal += 28;
                                break;

                            // Z and U moving, with or without X; Y does not take part in the
                            // comparison.
                            case c_AXESAVE_ZME1 | c_AXESAVE_UME1:
                            case c_AXESAVE_XME1 | c_AXESAVE_ZME1 | c_AXESAVE_UME1:
                                ah = 2;
                                if ((DAT.A.StepsDiffAbsX >= DAT.A.StepsDiffAbsZ) & (DAT.A.StepsDiffAbsX >= DAT.A.StepsDiffAbsU))
                                {
                                    AntrMaxKanal = 0;
                                    u = DAT.A.StepsDiffAbsX;
                                    x = DAT.A.StepsDiffAbsX / 2;
                                    v = DAT.A.StepsDiffAbsY;
                                    w = DAT.A.StepsDiffAbsZ;
                                    y = DAT.A.StepsDiffAbsU;
                                }
                                else
                                {
                                    if ((DAT.A.StepsDiffAbsZ >= DAT.A.StepsDiffAbsX) & (DAT.A.StepsDiffAbsZ >= DAT.A.StepsDiffAbsU))
                                    {
                                        AntrMaxKanal = 2;
                                        u = DAT.A.StepsDiffAbsZ;
                                        x = DAT.A.StepsDiffAbsZ / 2;
                                        v = DAT.A.StepsDiffAbsX;
                                        w = DAT.A.StepsDiffAbsY;
                                        y = DAT.A.StepsDiffAbsU;
                                    }
                                    else
                                    {
                                        AntrMaxKanal = 3;
                                        u = DAT.A.StepsDiffAbsU;
                                        x = DAT.A.StepsDiffAbsU / 2;
                                        v = DAT.A.StepsDiffAbsX;
                                        w = DAT.A.StepsDiffAbsY;
                                        y = DAT.A.StepsDiffAbsZ;
                                    }
                                }
                                as_Renamed = AntrMaxKanal;
                                AntrMaxKanal += 28;
                                break;

                            // Y, Z and U moving without X; X does not take part in the comparison.
                            case c_AXESAVE_YME1 | c_AXESAVE_ZME1 | c_AXESAVE_UME1:
                                ah = 3;
                                if ((DAT.A.StepsDiffAbsY >= DAT.A.StepsDiffAbsZ) & (DAT.A.StepsDiffAbsY >= DAT.A.StepsDiffAbsU))
                                {
                                    AntrMaxKanal = 1;
                                    u = DAT.A.StepsDiffAbsY;
                                    x = DAT.A.StepsDiffAbsY / 2;
                                    v = DAT.A.StepsDiffAbsX;
                                    w = DAT.A.StepsDiffAbsZ;
                                    y = DAT.A.StepsDiffAbsU;
                                }
                                else
                                {
                                    if ((DAT.A.StepsDiffAbsZ >= DAT.A.StepsDiffAbsY) & (DAT.A.StepsDiffAbsZ >= DAT.A.StepsDiffAbsU))
                                    {
                                        AntrMaxKanal = 2;
                                        u = DAT.A.StepsDiffAbsZ;
                                        x = DAT.A.StepsDiffAbsZ / 2;
                                        v = DAT.A.StepsDiffAbsX;
                                        w = DAT.A.StepsDiffAbsY;
                                        y = DAT.A.StepsDiffAbsU;
                                    }
                                    else
                                    {
                                        AntrMaxKanal = 3;
                                        u = DAT.A.StepsDiffAbsU;
                                        x = DAT.A.StepsDiffAbsU / 2;
                                        v = DAT.A.StepsDiffAbsX;
                                        w = DAT.A.StepsDiffAbsY;
                                        y = DAT.A.StepsDiffAbsZ;
                                    }
                                }
                                as_Renamed = AntrMaxKanal;
                                AntrMaxKanal += 28;
                                break;

                            // All four axes are moving; the leading axis is the first one that is
                            // greater than or equal to all three others.
                            case c_AXESAVE_XME1 | c_AXESAVE_YME1 | c_AXESAVE_ZME1 | c_AXESAVE_UME1:
                                ah = 4;
                                if ((DAT.A.StepsDiffAbsX >= DAT.A.StepsDiffAbsY) & (DAT.A.StepsDiffAbsX >= DAT.A.StepsDiffAbsZ) & (DAT.A.StepsDiffAbsX >= DAT.A.StepsDiffAbsU))
                                {
                                    AntrMaxKanal = 0;
                                    u = DAT.A.StepsDiffAbsX;
                                    x = DAT.A.StepsDiffAbsX / 2;
                                    v = DAT.A.StepsDiffAbsY;
                                    w = DAT.A.StepsDiffAbsZ;
                                    y = DAT.A.StepsDiffAbsU;
                                }
                                else
                                {
                                    if ((DAT.A.StepsDiffAbsY >= DAT.A.StepsDiffAbsX) & (DAT.A.StepsDiffAbsY >= DAT.A.StepsDiffAbsZ) & (DAT.A.StepsDiffAbsY >= DAT.A.StepsDiffAbsU))
                                    {
                                        AntrMaxKanal = 1;
                                        u = DAT.A.StepsDiffAbsY;
                                        x = DAT.A.StepsDiffAbsY / 2;
                                        v = DAT.A.StepsDiffAbsX;
                                        w = DAT.A.StepsDiffAbsZ;
                                        y = DAT.A.StepsDiffAbsU;
                                    }
                                    else
                                    {
                                        if ((DAT.A.StepsDiffAbsZ >= DAT.A.StepsDiffAbsX) & (DAT.A.StepsDiffAbsZ >= DAT.A.StepsDiffAbsY) & (DAT.A.StepsDiffAbsZ >= DAT.A.StepsDiffAbsU))
                                        {
                                            AntrMaxKanal = 2;
                                            u = DAT.A.StepsDiffAbsZ;
                                            x = DAT.A.StepsDiffAbsZ / 2;
                                            v = DAT.A.StepsDiffAbsX;
                                            w = DAT.A.StepsDiffAbsY;
                                            y = DAT.A.StepsDiffAbsU;
                                        }
                                        else
                                        {
                                            AntrMaxKanal = 3;
                                            u = DAT.A.StepsDiffAbsU;
                                            x = DAT.A.StepsDiffAbsU / 2;
                                            v = DAT.A.StepsDiffAbsX;
                                            w = DAT.A.StepsDiffAbsY;
                                            y = DAT.A.StepsDiffAbsZ;
                                        }
                                    }
                                }
                                as_Renamed = AntrMaxKanal;
                                AntrMaxKanal += 28;
                                break;
                        }

                        // Number of pulses along the path, truncated, e.g. PulsAbstand 5 with
                        // PulsAbstandAktuell 2 gives 2.
                        PulsSchritte = (int)(PulsAbstand / PulsAbstandAktuell);
                        if (PulsSchritte == 0)
                        {
                            // A path only slightly shorter than one pulse spacing still gets one
                            // pulse, unless the move comes from circle splitting. For example,
                            // PulsAbstand 1.00 and spacing 1.02 differ by 0.02; with AchsFaktorX
                            // 0.01 that is below 0.03, so PulsSchritte becomes 1.
                            if ((PulsAbstandAktuell - PulsAbstand) < (3 * A.AchsFaktorX) && !ausKreiszerlegung)
                                PulsSchritte = 1;
                        }

                        // Direction byte with one bit per backward axis: X 1, Y 2, Z 4, U 8. For
                        // example, X and Z moving backward give ai = 5.
                        ai = 0;
                        if (iDiff1 != 0)
                        {
                            ai++;
                        }
                        if (iDiff2 != 0)
                        {
                            ai = ai + 2;
                        }
                        if (iDiff3 != 0)
                        {
                            ai = ai + 4;
                        }
                        if (iDiff4 != 0)
                        {
                            ai = ai + 8;
                        }


                        // ao is the leading axis' step count as a double; it is the reference for
                        // all percentage limits below.
                        switch (as_Renamed)
                        {
                            case 0: //KanalX1
                                ao = MaterialLaenge;
                                break;

                            case 1: //KanalX2
                                ao = m01;
                                break;

                            case 2: //KanalX3
                                ao = m02;
                                break;

                            case 3: //KanalX4
                                ao = m03;
                                break;
                        }

                        t = DrehWinkGrad(u, v);
                        ad = DrehWinkGrad(u, w);
                        af = DrehWinkGrad(u, y);

                        // Path length in steps from X, Y and Z, e.g. 300, 400, 0 gives 500. U is
                        // included only when U is the leading axis, so ao never exceeds m4.
                        m4 = MaterialLaenge * MaterialLaenge + m01 * m01 + m02 * m02;
                        if (as_Renamed == 3)
                        {
                            m4 = m4 + m03 * m03;
                        }
                        m4 = Math.Sqrt(m4);

                        // BREMSEN
                        if (ar != 0)
                        {
                            // Starts from LowSpeed, floored at 1 for the integer ae and at 0.01
                            // for bg. The float casts on bg mean it carries only single precision.
                            ae = (int)Math.Max(1.0, A.LowSpeed);
                            bg = (float)Math.Max(0.01, A.LowSpeed);
                            // The more axes move, the lower the cap can be: VG01Max1Achs to
                            // VG01Max4Achs. The default branch covers all four axes together.
                            switch (ac & c_AXESAVE_ALLMASK)
                            {
                                case c_AXESAVE_XME1:
                                case c_AXESAVE_YME1:
                                case c_AXESAVE_ZME1:
                                case c_AXESAVE_UME1:
                                    ae = Math.Min(ae, A.VG01Max1Achs);
                                    bg = Math.Min(bg, A.VG01Max1Achs);
                                    break;

                                case c_AXESAVE_XME1 | c_AXESAVE_YME1:
                                case c_AXESAVE_XME1 | c_AXESAVE_ZME1:
                                case c_AXESAVE_YME1 | c_AXESAVE_ZME1:
                                case c_AXESAVE_XME1 | c_AXESAVE_UME1:
                                case c_AXESAVE_YME1 | c_AXESAVE_UME1:
                                case c_AXESAVE_ZME1 | c_AXESAVE_UME1:
                                    ae = Math.Min(ae, A.VG01Max2Achs);
                                    bg = Math.Min(bg, A.VG01Max2Achs);
                                    break;

                                case c_AXESAVE_XME1 | c_AXESAVE_YME1 | c_AXESAVE_ZME1:
                                case c_AXESAVE_XME1 | c_AXESAVE_YME1 | c_AXESAVE_UME1:
                                case c_AXESAVE_XME1 | c_AXESAVE_ZME1 | c_AXESAVE_UME1:
                                case c_AXESAVE_YME1 | c_AXESAVE_ZME1 | c_AXESAVE_UME1:
                                    ae = Math.Min(ae, A.VG01Max3Achs);
                                    bg = Math.Min(bg, A.VG01Max3Achs);
                                    break;

                                default:
                                    ae = Math.Min(ae, A.VG01Max4Achs);
                                    bg = Math.Min(bg, A.VG01Max4Achs);
                                    break;
                            }

                            // Applies BremsFaktor as a percentage, then the leading axis' share of
                            // the path. For example, ae 100 at BremsFaktor 50 gives 50; with ao
                            // 400 and m4 500 that becomes 40. Each step is floored at 1.
                            ae = (int)Math.Max(1.0, ae * A.BremsFaktor / 100);
                            ae = (int)Math.Max(1.0, ao * ae / m4);
                            // bg follows the same two scalings as ae, kept fractional with a floor
                            // of 0.01.
                            bg = (float)Math.Max(0.01, (bg * A.BremsFaktor / 100.0));
                            bg = (float)Math.Max(0.01, (ao * bg / m4));
                            // bf and bh collect the lowest speed allowed by the per-axis limits
                            // below; ae and bg stay as the base for each limit.
                            bf = ae;
                            bh = bg;
                            // Z's steps as a percentage of the leading axis' steps, e.g. Z 200 and
                            // ao 400 give 50. If that exceeds BremsZFaktor, for example 25, the
                            // speed is limited to ae·25/50.
                            if ((ac & c_AXESAVE_Z_ON) != 0)
                            {
                                be = (int)Math.Max(1.0, (m02 * 100.0 / ao));
                                if (be > A.BremsZFaktor)
                                {
                                    bf = (int)Math.Min(bf, Math.Max(1.0, (ae * A.BremsZFaktor / be)));
                                    bh = (float)Math.Min((double)bh, Math.Max(0.01, (bg * A.BremsZFaktor / be)));
                                }
                            }
                            // U, X and Y are checked the same way against BremsUFaktor,
                            // BremsXFaktor and BremsYFaktor. The leading axis itself always scores
                            // 100.
                            if ((ac & c_AXESAVE_U_ON) != 0)
                            {
                                bc = (int)Math.Max(1.0, (m03 * 100.0 / ao));
                                if (bc > A.BremsUFaktor)
                                {
                                    bf = (int)Math.Min(bf, Math.Max(1.0, (ae * A.BremsUFaktor / bc)));
                                    bh = (float)Math.Min((double)bh, Math.Max(0.01, (bg * A.BremsUFaktor / bc)));
                                }
                            }
                            if ((ac & c_AXESAVE_X_ON) != 0)
                            {
                                be = (int)Math.Max(1.0, (MaterialLaenge * 100.0 / ao));
                                if (be > A.BremsXFaktor)
                                {
                                    bf = (int)Math.Min(bf, Math.Max(1.0, (ae * A.BremsXFaktor / be)));
                                    bh = (float)Math.Min((double)bh, Math.Max(0.01, (bg * A.BremsXFaktor / be)));
                                }
                            }
                            if ((ac & c_AXESAVE_Y_ON) != 0)
                            {
                                bb = (int)Math.Max(1.0, (m01 * 100.0 / ao));
                                if (bb > A.BremsYFaktor)
                                {
                                    bf = (int)Math.Min(bf, Math.Max(1.0, (ae * A.BremsYFaktor / bb)));
                                    bh = (float)Math.Min((double)bh, Math.Max(0.01, (bg * A.BremsYFaktor / bb)));
                                }
                            }
                            // The most restrictive result becomes the working speed.
                            ae = bf;
                            bg = bh;
                            // Converts the speed for the leading axis: it is divided by that axis'
                            // AchsFaktor*_100 for X, Y or Z, and multiplied by StepFaktor for U.
                            switch (as_Renamed)
                            {
                                case 0:
                                    ae = (int)Math.Max(1.0, ae / A.AchsFaktorX_100);
                                    bg = (float)Math.Max(0.01, (bg / A.AchsFaktorX_100));
                                    break;
                                case 1:
                                    ae = (int)Math.Max(1.0, ae / A.AchsFaktorY_100);
                                    bg = (float)Math.Max(0.01, (bg / A.AchsFaktorY_100));
                                    break;
                                case 2:
                                    ae = (int)Math.Max(1.0, ae / A.AchsFaktorZ_100);
                                    bg = (float)Math.Max(0.01, (bg / A.AchsFaktorZ_100));
                                    break;
                                default:
                                    ae = Math.Max(1, ae * A.StepFaktor);
                                    bg = (float)Math.Max(0.01, (bg * A.StepFaktor));
                                    break;
                            }
                            // Caps ae so that the tenfold values passed to CalcSpeedWerte stay
                            // within MaxFreq.
                            ae = (int)Math.Min(ae, A.MaxFreq / 10);
                            bg = Math.Min(bg, A.MaxFreq / 10);
                            // This display value is set again from alpha3 further down, before the
                            // notification is raised.
                            DAT.A.RealLowSpeed = bg;// für Anzeige Low Speed
                            // At or below the ramp start speed (KosyRampeStart·StepFaktor) the
                            // move runs at one constant speed, so no ramp is needed.
                            if (ae <= A.KosyRampeStart * A.StepFaktor)
                            {
                                // With the conSlowMotion property only the timer value bd is
                                // computed here, and SlowOffset is set to c_SPOOLMOVE_NO_RAMPE.
                                // ba, bb and bc are not recalculated in this branch.
                                if ((DAT.COMD.ControlProps & DAT.COMD.conSlowMotion) == DAT.COMD.conSlowMotion)
                                {
                                    CalcStartStopMasterTimerwertCursorSng(bg, out bd);
                                    DAT.A.SlowOffset = c_SPOOLMOVE_NO_RAMPE;
                                }
                                else
                                {
                                    // Start and end speed are equal, ten times ae; CalcSpeedWerte
                                    // fills ba, bb, bc and bd, and CalcTimerwert then adjusts bd
                                    // for ae.
                                    be = ae * 10;
                                    bm = ae * 10;
                                    CalcSpeedWerte(ref be, ref bm, u, out ba, out bb, out bc, out bd);
                                    myOutCOM.CalcTimerwert(ae, ref bd);
                                }
                            }
                            else
                            {
                                // Ramp from the start speed up to ae, both times ten.
                                // CalcSpeedWerte may lower bm, and ae is taken back from it. For
                                // example, with a start of 20 and ae 50, a returned bm of 150
                                // gives ae 15, which is at or below 20, so the timer is computed
                                // again for 15.
                                be = A.KosyRampeStart * A.StepFaktor * 10;
                                bm = ae * 10;
                                CalcSpeedWerte(ref be, ref bm, u, out ba, out bb, out bc, out bd);
                                ae = bm / 10;
                                if (ae <= A.KosyRampeStart * A.StepFaktor)
                                {
                                    myOutCOM.CalcTimerwert(ae, ref bd);
                                }
                            }

                            // Depth-correction handling applies only to moves without U (ah 0).
                            if (ah == 0)
                            {
                                if (DAT.A.DepthCorrOk)
                                {
                                    if (A.MitZAchse)
                                    {
                                        // If the depth-correction bits in MotorSaveAll are below
                                        // the BOTH value, the channel gets +42 instead of +3 and
                                        // the Z bit is added to ac. For example, an X-led move
                                        // then sends channel 42·3 = 126.
                                        if ((MotorSaveAll & (c_AXESAVE_DEPTHCORRECTION_OFF | c_AXESAVE_DEPTHCORRECTION_BOTH)) < c_AXESAVE_DEPTHCORRECTION_BOTH)
                                        {
                                            AntrMaxKanal += 42;
                                            ac += c_AXESAVE_Z_ON;
                                        }
                                        else
                                        {
                                            // In BOTH mode, with Z not moving backward and the
                                            // current Z above the reference, the move is not sent.
                                            // Instead the sequence c_SPOOL_EMERGENCYOFF, ae capped
                                            // at the ramp start speed, 0, and
                                            // cmd03_DrehstromSetzen twice is sent, and the method
                                            // returns.
                                            if ((MotorSaveAll & (c_AXESAVE_DEPTHCORRECTION_OFF | c_AXESAVE_DEPTHCORRECTION_BOTH)) == c_AXESAVE_DEPTHCORRECTION_BOTH)
                                            {
                                                if (iDiff3 == 0)
                                                {
                                                    if (DAT.A.SpoolPosIstZ > DAT.A.TempPosRefZ + A.PosRefZ)
                                                    {
                                                        ae = Math.Min(ae, A.KosyRampeStart * A.StepFaktor);
                                                        myOutCOM.SpoolByte(c_SPOOL_EMERGENCYOFF, ref ErrorCode);
                                                        if (ErrorCode == 0)
                                                        {
                                                            myOutCOM.SpoolByte(ae, ref ErrorCode);
                                                            if (ErrorCode == 0)
                                                            {
                                                                myOutCOM.SpoolByte(0, ref ErrorCode);
                                                                if (ErrorCode == 0)
                                                                {
                                                                    myOutCOM.SpoolByte((int)SpoolControl.cmd03_DrehstromSetzen, ref ErrorCode);
                                                                    if (ErrorCode == 0)
                                                                    {
                                                                        myOutCOM.SpoolByte((int)SpoolControl.cmd03_DrehstromSetzen, ref ErrorCode);
                                                                    }
                                                                }
                                                            }
                                                        }
                                                        // Returns whether or not that sequence succeeded.
                                                        // The step counters were already advanced earlier.
                                                        return;
                                                    }
                                                    else
                                                    {
                                                        AntrMaxKanal += 3;
                                                    }
                                                }
                                                else
                                                {
                                                    AntrMaxKanal += 3;
                                                }
                                            }
                                            else
                                            {
                                                AntrMaxKanal += 3;
                                            }
                                        }
                                    }
                                    else
                                    {
                                        AntrMaxKanal += 3;
                                    }
                                }
                                else
                                {
                                    AntrMaxKanal += 3;
                                }
                                // Without depth correction the channel gets +3; every braked X/Y/Z
                                // move is then sent with command byte 146.
                                be1 = 146;
                            }
                            else
                            {
                                // Braked moves with U add 4 to the channel, which already includes
                                // the +28.
                                AntrMaxKanal += 4;
                                be1 = c_KOSY_MOVE;
                            }
                        }
                        // EILGANG
                        else
                        {
                            // Rapid moves cap at VG00Max1Achs to VG00Max4Achs, according to the
                            // number of axes, with a floor of 1.
                            switch (ac & c_AXESAVE_ALLMASK)
                            {
                                case c_AXESAVE_XME1:
                                case c_AXESAVE_YME1:
                                case c_AXESAVE_ZME1:
                                case c_AXESAVE_UME1:
                                    ae = Math.Max(1, A.VG00Max1Achs);
                                    break;

                                case c_AXESAVE_XME1 | c_AXESAVE_YME1:
                                case c_AXESAVE_XME1 | c_AXESAVE_ZME1:
                                case c_AXESAVE_YME1 | c_AXESAVE_ZME1:
                                case c_AXESAVE_XME1 | c_AXESAVE_UME1:
                                case c_AXESAVE_YME1 | c_AXESAVE_UME1:
                                case c_AXESAVE_ZME1 | c_AXESAVE_UME1:
                                    ae = Math.Max(1, A.VG00Max2Achs);
                                    break;

                                case c_AXESAVE_XME1 | c_AXESAVE_YME1 | c_AXESAVE_ZME1:
                                case c_AXESAVE_XME1 | c_AXESAVE_YME1 | c_AXESAVE_UME1:
                                case c_AXESAVE_XME1 | c_AXESAVE_ZME1 | c_AXESAVE_UME1:
                                case c_AXESAVE_YME1 | c_AXESAVE_ZME1 | c_AXESAVE_UME1:
                                    ae = Math.Max(1, A.VG00Max3Achs);
                                    break;

                                default:
                                    ae = Math.Max(1, A.VG00Max4Achs);
                                    break;
                            }

                            // Scales by BremsFaktor as a percentage, e.g. 200 at 50 gives 100.
                            // Unlike the braked path, this path has no floor of 1 here and no
                            // ao/m4 share.
                            ae = ae * A.BremsFaktor / 100;
                            bf = ae;

                            // The same per-axis percentage limits as in the braked path are
                            // applied, only to the integer speed.
                            if ((ac & c_AXESAVE_Z_ON) != 0)
                            {
                                be = (int)Math.Max(1.0, ((m02 * 100.0) / ao));
                                if (be > A.BremsZFaktor)
                                {
                                    bf = (int)Math.Min(bf, Math.Max(1.0, ((ae * A.BremsZFaktor) / be)));
                                }
                            }
                            if ((ac & c_AXESAVE_U_ON) != 0)
                            {
                                bc = (int)Math.Max(1.0, ((m03 * 100.0) / ao));
                                if (bc > A.BremsUFaktor)
                                {
                                    bf = (int)Math.Min(bf, Math.Max(1.0, ((ae * A.BremsUFaktor) / bc)));
                                }
                            }
                            if ((ac & c_AXESAVE_X_ON) != 0)
                            {
                                be = (int)Math.Max(1.0, ((MaterialLaenge * 100.0) / ao));
                                if (be > A.BremsXFaktor)
                                {
                                    bf = (int)Math.Min(bf, Math.Max(1.0, ((ae * A.BremsXFaktor) / be)));
                                }
                            }
                            if ((ac & c_AXESAVE_Y_ON) != 0)
                            {
                                bb = (int)Math.Max(1.0, ((m01 * 100.0) / ao));
                                if (bb > A.BremsYFaktor)
                                {
                                    bf = (int)Math.Min(bf, Math.Max(1.0, ((ae * A.BremsYFaktor) / bb)));
                                }
                            }
                            ae = bf;

                            // Converts the speed to the leading axis in the same way as the braked
                            // path.
                            switch (as_Renamed)
                            {
                                case 0:
                                    ae = (int)Math.Max(1.0, (ae / A.AchsFaktorX_100));
                                    break;
                                case 1:
                                    ae = (int)Math.Max(1.0, (ae / A.AchsFaktorY_100));
                                    break;
                                case 2:
                                    ae = (int)Math.Max(1.0, (ae / A.AchsFaktorZ_100));
                                    break;
                                default:
                                    ae = Math.Max(1, ae * A.StepFaktor);
                                    break;
                            }

                            // Same MaxFreq/10 cap as the braked path.
                            ae = (int)Math.Min(ae, A.MaxFreq / 10);

                            // Same choice as the braked path between constant speed and a ramp
                            // from the ramp start speed; there is no slow-motion variant here.
                            if (ae <= A.KosyRampeStart * A.StepFaktor)
                            {
                                be = ae * 10;
                                bm = ae * 10; ;
                                CalcSpeedWerte(ref be, ref bm, u, out ba, out bb, out bc, out bd);
                                myOutCOM.CalcTimerwert(ae, ref bd);
                            }
                            else
                            {
                                be = A.KosyRampeStart * A.StepFaktor * 10;
                                bm = ae * 10;
                                CalcSpeedWerte(ref be, ref bm, u, out ba, out bb, out bc, out bd);
                                ae = bm / 10;
                                if (ae <= A.KosyRampeStart * A.StepFaktor)
                                {
                                    myOutCOM.CalcTimerwert(ae, ref bd);
                                }
                            }

                            // Rapid X/Y/Z moves add 3 to the channel and use command byte 33;
                            // rapid moves with U add 4 and use c_KOSY_MOVE.
                            if (ah == 0)
                            {
                                AntrMaxKanal += 3;
                                be1 = 33;
                            }
                            else
                            {
                                AntrMaxKanal += 4;
                                be1 = c_KOSY_MOVE;
                            }

                        }

                        // With a Z axis, c_AXESAVE_PARSET_UVW is added to the axis byte for every
                        // move.
                        if (A.MitZAchse) ac += c_AXESAVE_PARSET_UVW;

                        // Final channel value, e.g. a rapid X-led move: (0 + 3)·3 = 9; a rapid
                        // U-led move: (3 + 28 + 4)·3 = 105.
                        AntrMaxKanal = 3 * AntrMaxKanal;
                        // alpha2 is the speed ae multiplied by the leading axis' AchsFaktor.
                        switch (as_Renamed)
                        {
                            case 0:
                                alpha2 = (ae * A.AchsFaktorX);
                                break;
                            case 1:
                                alpha2 = (ae * A.AchsFaktorY);
                                break;
                            case 2:
                                alpha2 = (ae * A.AchsFaktorZ);
                                break;
                            case 3:
                                alpha2 = (ae * A.AchsFaktorU);
                                break;
                        }
                        // Since ao is the leading axis' step count and is always at least 1 here,
                        // this division has a nonzero divisor whenever alpha2 is nonzero.
                        alpha4 = ao / alpha2;            // gesamte Zeit

                        // Path speed for display: m4·ae·AchsFaktor/ao. For example, m4 500, ao
                        // 400, ae 40 and factor 0.01 give 0.5.
                        alpha3 = (m4 / alpha4);
                        DAT.A.RealLowSpeed = alpha3;// für Anzeige Low Speed
                        OnMoveKosy_ValueChanged(DAT.Constants.LowSpeedChange);

                        // SlowOffset is added after the ×3, so it is 0 except when the slow-motion
                        // branch set it.
                        AntrMaxKanal += DAT.A.SlowOffset;

                        // Block order: command byte, channel byte, axis byte, ba (long), bb and bc
                        // (int), bd (long int), direction byte, u, v, w (long), y only for U
                        // groups, KOSYMove byte, PulsSchritte (long). Each item is sent only while
                        // ErrorCode is still 0.
                        if (ErrorCode == 0)
                        {
                            myOutCOM.SpoolByte(be1, ref ErrorCode);

                            if (ErrorCode == 0)
                            {
                                myOutCOM.SpoolByte(AntrMaxKanal, ref ErrorCode);
                                if (ErrorCode == 0)
                                {
                                    myOutCOM.SpoolByte(ac, ref ErrorCode);
                                    if (ErrorCode == 0)
                                    {
                                        myOutCOM.SpoolLong(ba, ref ErrorCode);
                                        if (ErrorCode == 0)
                                        {
                                            myOutCOM.SpoolInt(bb, ref ErrorCode);
                                            if (ErrorCode == 0)
                                            {
                                                myOutCOM.SpoolInt(bc, ref ErrorCode);
                                                if (ErrorCode == 0)
                                                {
                                                    myOutCOM.SpoolLongInt(bd, ref ErrorCode);
                                                    if (ErrorCode == 0)
                                                    {
                                                        myOutCOM.SpoolByte(ai, ref ErrorCode);
                                                        if (ErrorCode == 0)
                                                        {
                                                            myOutCOM.SpoolLong(u, ref ErrorCode);
                                                            if (ErrorCode == 0)
                                                            {
                                                                myOutCOM.SpoolLong(v, ref ErrorCode);
                                                                if (ErrorCode == 0)
                                                                {
                                                                    myOutCOM.SpoolLong(w, ref ErrorCode);
                                                                    // y, the fourth axis count, is sent only for groups
                                                                    // with U (ah > 0); X/Y/Z blocks are one long
                                                                    // shorter.
                                                                    if (ah > 0)
                                                                    {
                                                                        if (ErrorCode == 0)
                                                                        {
                                                                            myOutCOM.SpoolLong(y, ref ErrorCode);
                                                                        }
                                                                    }
                                                                    if (ErrorCode == 0)
                                                                    {
                                                                        myOutCOM.SpoolByte(KOSYMove, ref ErrorCode);
                                                                        if (ErrorCode == 0)
                                                                        {
                                                                            myOutCOM.SpoolLong(PulsSchritte, ref ErrorCode);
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


                        // Called once the send chain has ended, whether or not every item was sent
                        // without error.
                        EmulReceiveKoordinaten();
                    }
                }
            }
        }
    }
}
