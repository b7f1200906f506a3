/*
 * Converts absolute target coordinates for up to seven axes (X, Y, Z, U, C, B, A) into the values
 * handed to one of several straight-line movement routines, and picks that routine from bits in
 * DAT.COMD.ControlProps. Each axis is converted only when its bit is set in MotorSave; every other
 * axis keeps 0. When the mode flag is nonzero, coordinates pass through unchanged; when it is
 * zero, the reference offset from DAT.A is subtracted. The two-flag-free entry points read the
 * mode flag from DAT.A.WWechselMassMerk, while the explicit overload takes it as a parameter.
 * UCBAGerade_IF5 forwards to its backlash-handling variant with both extra flags false.
 */
namespace KOSY_MOVE
{
    public partial class Move_Kosy
    {
        #region  Bewegungsbefehle 
        //GERADE_ABSOLUT_MNP
        //######################################################################
        //Position-Anweisung aller nicht virtuellen, negativ-positiv Achsen in der Bewegungsart Gerade
        //######################################################################
        public void GeradeAbsolutMNPmitCBA(
           int MotorSave,
           int SpeedFlag,
           double XSave,
           double YSave,
           double ZSave,
           double USave,
           double CSave,
           double BSave,
           double ASave,
           out int ErrorCode)

        {
            // Reads the shared mode flag DAT.A.WWechselMassMerk at call time and forwards
            // everything else unchanged, so the flag's current value decides whether reference
            // offsets are subtracted.
            GeradeAbsolutMNPmitCBA(MotorSave, DAT.A.WWechselMassMerk, SpeedFlag, XSave, YSave, ZSave, USave, CSave, BSave, ASave, out ErrorCode);
        }
        /// <summary>
        /// MassMerk selects the conversion for every selected axis and is also passed on to the
        /// chosen movement routine as its mode argument.
        /// </summary>
        public void GeradeAbsolutMNPmitCBA(
            int MotorSave,
            int MassMerk,
            int SpeedFlag,
            double XSave,
            double YSave,
            double ZSave,
            double USave,
            double CSave,
            double BSave,
            double ASave,
            out int ErrorCode)
        {
            // Axes whose bit is not set in MotorSave keep 0 here and are still passed on as 0, so
            // callees must rely on MotorSave rather than on these values to know which axes move.
            double dAchsenPreSet1 = 0;
            double dAchsenPreSet2 = 0;
            double dAchsenPreSet3 = 0;
            double dAchsenPreSet4 = 0;
            double dAchsenPreSetC = 0;
            double dAchsenPreSetB = 0;
            double dAchsenPreSetA = 0;

            // Starts at 0 so the branch that returns without calling a movement routine reports no
            // error; every other branch overwrites it through the callee's out parameter.
            ErrorCode = 0;

            // MotorSave bits 1, 2, 4 and 8 select X, Y, Z and U; bit 16 is not checked here; bits
            // 32, 64 and 128 select C, B and A.
            if ((MotorSave & 1) == 1)

            {
                // With MassMerk zero the target is shifted by the sum of the fixed and temporary
                // reference, e.g. XSave 150, PosRefX 100 and TempPosRefX 20 give 150 - (100 + 20)
                // = 30; with any nonzero MassMerk, 150 is passed on as is.
                if (MassMerk != 0)
                    dAchsenPreSet1 = XSave;
                else
                    dAchsenPreSet1 = XSave - (DAT.A.PosRefX + DAT.A.TempPosRefX);
            }

            if ((MotorSave & 2) == 2)
            {
                if (MassMerk != 0)
                    dAchsenPreSet2 = YSave;
                else
                    dAchsenPreSet2 = YSave - (DAT.A.PosRefY + DAT.A.TempPosRefY);

            }
            if ((MotorSave & 4) == 4)
            {
                if (MassMerk != 0)
                    dAchsenPreSet3 = ZSave;
                else
                    dAchsenPreSet3 = ZSave - (DAT.A.PosRefZ + DAT.A.TempPosRefZ);
 
            }
            if ((MotorSave & 8) == 8)
            {
                if (MassMerk != 0)
                    dAchsenPreSet4 = USave;
                else
                    dAchsenPreSet4 = USave - (DAT.A.PosRefU + DAT.A.TempPosRefU);
         }
            // The C, B and A values computed from here on reach only UCBAGerade_IF5; the four-axis
            // routines below ignore them even when their MotorSave bits are set.
            if ((MotorSave & 32) == 32)
            {
                if (MassMerk != 0)
                    dAchsenPreSetC = CSave;
                else
                    dAchsenPreSetC = CSave - (DAT.A.PosRefC + DAT.A.TempPosRefC);
            }
            if ((MotorSave & 64) == 64)
            {
                if (MassMerk != 0)
                    dAchsenPreSetB = BSave;
                else
                    dAchsenPreSetB = BSave - (DAT.A.PosRefB + DAT.A.TempPosRefB);
            }
            if ((MotorSave & 128) == 128)
            {
                if (MassMerk != 0)
                    dAchsenPreSetA = ASave;
                else
                    dAchsenPreSetA = ASave - (DAT.A.PosRefA + DAT.A.TempPosRefA);
            }
            // Bit 8192 takes precedence over bits 4 and 32: when it is set, the seven-axis routine
            // runs regardless of the other two bits.
            if ((DAT.COMD.ControlProps & 8192) == 0)
            {
                // With bit 8192 clear, bit 4 set chooses UGerade_IF4 before bit 32 is looked at.
                if ((DAT.COMD.ControlProps & 4) == 0)
                {

                    // Only when bits 8192, 4 and 32 are all clear does UGerade_IF3 run; with bit
                    // 32 set the method returns with ErrorCode still 0 and no movement routine
                    // called.
                    if ((DAT.COMD.ControlProps & 32) == 0)
                    {

                        UGerade_IF3(MotorSave, MassMerk, SpeedFlag, dAchsenPreSet1, dAchsenPreSet2, dAchsenPreSet3, dAchsenPreSet4, out ErrorCode);

                    }
                    else
                    {

                        //dummy
                        return;

                    }
                }
                else
                {

                    // Gets the same four linear-axis values and MotorSave as UGerade_IF3; only the
                    // routine differs.
                    UGerade_IF4(MotorSave, MassMerk, SpeedFlag, dAchsenPreSet1, dAchsenPreSet2, dAchsenPreSet3, dAchsenPreSet4, out ErrorCode);

                }
            }
            else
            {

                // Only branch that passes the converted C, B and A values on.
                UCBAGerade_IF5(MotorSave, MassMerk, SpeedFlag, dAchsenPreSet1, dAchsenPreSet2, dAchsenPreSet3,
                    dAchsenPreSet4, dAchsenPreSetC, dAchsenPreSetB, dAchsenPreSetA, out ErrorCode);

            }

            return;

        }
        //######################################################################



        public void GeradeAbsolutMNPmitCBA_orig180702(
           int MotorSave,
           int SpeedFlag,
           double XSave,
           double YSave,
           double ZSave,
           double USave,
           double CSave,
           double BSave,
           double ASave,
           out int ErrorCode)

        {

            {

                // Same conversion and dispatch as the overload with MassMerk, except that
                // DAT.A.WWechselMassMerk is read again at each axis check and at the call, so a
                // change to it during the method would affect later axes.
                double dAchsenPreSet1 = 0;
                double dAchsenPreSet2 = 0;
                double dAchsenPreSet3 = 0;
                double dAchsenPreSet4 = 0;
                double dAchsenPreSetC = 0;
                double dAchsenPreSetB = 0;
                double dAchsenPreSetA = 0;

                ErrorCode = 0;

                if ((MotorSave & 1) == 1)
                {
                    // Nonzero passes the coordinate unchanged; zero subtracts PosRefX +
                    // TempPosRefX, exactly as in the parameterised overload.
                    if (DAT.A.WWechselMassMerk != 0)
                        dAchsenPreSet1 = XSave;
                    else
                        dAchsenPreSet1 = XSave - (DAT.A.PosRefX + DAT.A.TempPosRefX);
                }

                if ((MotorSave & 2) == 2)
                {
                    if (DAT.A.WWechselMassMerk != 0)
                        dAchsenPreSet2 = YSave;
                    else
                        dAchsenPreSet2 = YSave - (DAT.A.PosRefY + DAT.A.TempPosRefY);

                }
                if ((MotorSave & 4) == 4)
                {
                    if (DAT.A.WWechselMassMerk != 0)
                        dAchsenPreSet3 = ZSave;
                    else
                        dAchsenPreSet3 = ZSave - (DAT.A.PosRefZ + DAT.A.TempPosRefZ);

                }
                if ((MotorSave & 8) == 8)
                {
                    if (DAT.A.WWechselMassMerk != 0)
                        dAchsenPreSet4 = USave;
                    else
                        dAchsenPreSet4 = USave - (DAT.A.PosRefU + DAT.A.TempPosRefU);

                }
                if ((MotorSave & 32) == 32)
                {
                    if (DAT.A.WWechselMassMerk != 0)
                        dAchsenPreSetC = CSave;
                    else
                        dAchsenPreSetC = CSave - (DAT.A.PosRefC + DAT.A.TempPosRefC);
                }
                if ((MotorSave & 64) == 64)
                {
                    if (DAT.A.WWechselMassMerk != 0)
                        dAchsenPreSetB = BSave;
                    else
                        dAchsenPreSetB = BSave - (DAT.A.PosRefB + DAT.A.TempPosRefB);
                }
                if ((MotorSave & 128) == 128)
                {
                    if (DAT.A.WWechselMassMerk != 0)
                        dAchsenPreSetA = ASave;
                    else
                        dAchsenPreSetA = ASave - (DAT.A.PosRefA + DAT.A.TempPosRefA);
                }
                // Bit 8192 chooses the seven-axis routine, then bit 4 the IF4 routine, then bit 32
                // clear the IF3 routine; bit 32 set alone returns without moving.
                if ((DAT.COMD.ControlProps & 8192) == 0)
                {
                    if ((DAT.COMD.ControlProps & 4) == 0)
                    {

                        if ((DAT.COMD.ControlProps & 32) == 0)
                        {

                            // The routines receive the shared flag itself as their mode argument,
                            // matching what the two-flag-free overload does by passing it as
                            // MassMerk.
                            UGerade_IF3(MotorSave, DAT.A.WWechselMassMerk, SpeedFlag, dAchsenPreSet1, dAchsenPreSet2, dAchsenPreSet3, dAchsenPreSet4, out ErrorCode);

                        }
                        else
                        {

                            //dummy
                            return;

                        }
                    }
                    else
                    {

                        UGerade_IF4(MotorSave, DAT.A.WWechselMassMerk, SpeedFlag, dAchsenPreSet1, dAchsenPreSet2, dAchsenPreSet3, dAchsenPreSet4, out ErrorCode);

                    }
                }
                else
                {

                    UCBAGerade_IF5(MotorSave, DAT.A.WWechselMassMerk, SpeedFlag, dAchsenPreSet1, dAchsenPreSet2, dAchsenPreSet3,
                        dAchsenPreSet4, dAchsenPreSetC, dAchsenPreSetB, dAchsenPreSetA, out ErrorCode);

                }

                return;

            }

        }
        //######################################################################
        public void UCBAGerade_IF5(
           int MotorSave,
           int MassArt,
           int SpeedFlag,
           double XSave,
           double YSave,
           double ZSave,
           double USave,
           double CSave,
           double BSave,
           double ASave,
           out int ErrorCode)
        {

            // Both extra flags are false, so callers of UCBAGerade_IF5 never reach whatever that
            // routine does when they are true; to use them, call UCBAGerade_IF5_mitSpielAusgleich
            // directly.
            UCBAGerade_IF5_mitSpielAusgleich(MotorSave,
                                             MassArt,
                                             SpeedFlag,
                                             XSave,
                                             YSave,
                                             ZSave,
                                             USave,
                                             CSave,
                                             BSave,
                                             ASave,
                                             false,
                                             false,
                                             out ErrorCode);

        }
        //##################################################################
        #endregion
 
    }
}
