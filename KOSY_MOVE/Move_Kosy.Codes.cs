using DAT;

namespace KOSY_MOVE
{
    // Codes of the controller protocol that the moves of Move_Kosy name. Where the code of a
    // sibling move sends the same thing as a literal, the value is taken from there (noted per
    // value); the bits marked "chosen" are named nowhere else and lie above the bits the simulated
    // controller (stubs/controller) reports, so it takes the plain path.

    public partial class Move_Kosy
    {
        // Axis mask of SpoolUGerade_IF5_Puls_dynamisch: the literal masks of SpoolUGerade_IF5
        // (1, 2, 4, 8, "& 15", "+= 16" with a Z axis).
        private const int c_AXESAVE_X_ON = MotorCodes.GenSchrittX;
        private const int c_AXESAVE_Y_ON = MotorCodes.GenSchrittY;
        private const int c_AXESAVE_Z_ON = MotorCodes.GenSchrittZ;
        private const int c_AXESAVE_U_ON = MotorCodes.GenSchrittU;
        private const int c_AXESAVE_XME1 = MotorCodes.GenSchrittX;
        private const int c_AXESAVE_YME1 = MotorCodes.GenSchrittY;
        private const int c_AXESAVE_ZME1 = MotorCodes.GenSchrittZ;
        private const int c_AXESAVE_UME1 = MotorCodes.GenSchrittU;
        private const int c_AXESAVE_ALLMASK = 15;
        private const int c_AXESAVE_PARSET_UVW = MotorCodes.MitZ;
        // Depth correction: "(Dir & 7) < 4" (no Z in the move) and "(Dir & 7) == 4" (Z alone).
        private const int c_AXESAVE_DEPTHCORRECTION_OFF = 3;
        private const int c_AXESAVE_DEPTHCORRECTION_BOTH = 4;
        // Teach request in the mask: the bit above the eight axis/flag bits ("MotorSave & 511").
        private const int c_MOTORSAVE_TEACH = 0x100;
        // MassArt 0: measured from the workpiece reference ("if (MassArt != 0)" is relative).
        private const int c_MASS_WORKPIECE = 0;
        // Channel of the four-axis move (STT 65 of SpoolUGerade_IF5), Z-to-switch command 0x44
        // and the slow offset 128 that the other moves add with their own ramp.
        private const int c_KOSY_MOVE = 0x41;
        private const int c_SPOOL_EMERGENCYOFF = 0x44;
        private const int c_SPOOLMOVE_NO_RAMPE = 128;
        // Language option of the display board (COMD.conFullPorts: "mit Option-Language").
        private const uint PRP_SPRACHMODUL = COMD.conFullPorts;

        /// <summary>Limit errors of a move, one bit per axis as the literal "ErrorCode |= 1, 2, 4, 8".</summary>
        private enum MotorSaveError
        {
            c_LSMoveXM1NOK = 1,
            c_LSMoveYM1NOK = 2,
            c_LSMoveZM1NOK = 4,
            c_LSMoveUM1NOK = 8,
            c_LSMoveNoTeach = 18,   // ERR.E_GERAET: not possible with this controller
        }

        /// <summary>Spool byte that sets the three-phase output (the literal 0x03 of SpoolUGerade_IF5).</summary>
        private enum SpoolControl
        {
            cmd03_DrehstromSetzen = 0x03,
        }

        /// <summary>Errors of the drag-roller moves (UextGerade).</summary>
        public enum MoveKosyErrorCode
        {
            CommandPackageActiveButIgnoreSetPosActive = 18,   // ERR.E_GERAET
            SchlepprollWasNotBiggestAxis = 19,                // ERR.ERR_UNG
        }

        /// <summary>Kinds of look-ahead queue entries (LookAheadMoveTyp.Befehl: 0 none, 1 line, 2 switch).</summary>
        private enum AheadBefehle : byte
        {
            aheadSpoolGerade = 1,
            aheadSchalten = 2,
        }

        /// <summary>Planes and direction of the arc moves: Ebene 2 XY, 1 XZ, 0 YZ (as ArcToPoly's
        /// axis masks 3, 5, 6); direction CCW 0 as DirArc.</summary>
        private enum Arc_Circle
        {
            YZ = 0,
            XZ = 1,
            XY = 2,
            CCW = 0,
            CW = 1,
        }

        /// <summary>Replies of the line move (UGerade_IF5_Extruder): 16 command taken, 06 parameters taken.</summary>
        private static class LinCodes
        {
            public const byte KOSY_LIN_VGANFG = 0x16;
            public const byte KOSY_LIN_VGSTEP = 0x06;
        }

        private static class ErrorConst
        {
            public const int AllOK = 0;
            public const int KinemIstShouldBeOff = 18;               // ERR.E_GERAET
            // The offsets Move8axis adds to the axis limit bits.
            public const int InvalidEntryKoordSoftMinOffset = 124;
            public const int InvalidEntryKoordSoftMaxOffset = 171;
        }

        private enum EControlProps : uint
        {
            KinematikAus = 1u << 30,   // chosen
        }

        /// <summary>Axis groups of Move4axisKinematik: X 1, Y 2, Z 4, U 8, C 32 (cases 1..47); the
        /// with-Z flag 16.</summary>
        private enum enumAchsCodes
        {
            aIsActive = 0x2F,
            aZAchse = MotorCodes.MitZ,
        }

        /// <summary>Command and replies of the moves that wait for 16 and 06 (as Move8axis: 244,
        /// WaitCode 22, ..., WaitCode 6); ucSendRadial is the Z-to-switch command 0x44.</summary>
        private enum UC_Codes : byte
        {
            ucSendRadial = 0x44,
            ucStartOK = 0x16,
            ucReady = 0x06,
        }

        private enum ARM_Codes : byte
        {
            armLinearByPhysical = 0x16,
        }

        /// <summary>Circle command 0x22 ("Send command (0x22)") and its replies.</summary>
        private enum Execute : byte
        {
            KOSYMOVEKREIS = 0x22,
        }

        private enum Coms : byte
        {
            RUN = 0x16,
        }

        private enum Resp : byte
        {
            DONE = 0x06,
        }

        /// <summary>Options of the circle move (chosen bits).</summary>
        private enum OptionFlags : uint
        {
            Vector = 1u << 28,
            FullRamp = 1u << 29,
            LineEnds = 1u << 30,
            NoMove = 1u << 31,
        }

        /// <summary>Flags of the drag-roller and Z-switch moves in ControlProps: OnlyStep is
        /// DEF.CP_ONLYSTEPS ("== 4"); the others are chosen.</summary>
        private static class ControlFlag
        {
            public const uint OnlyStep = 0x00000004;
            public const uint QuickHochFlag = 1u << 20;
            public const uint CMD_UseNewStep = 1u << 21;
            public const uint BridgeStepParamInactive = 1u << 22;
            public const uint SameDirSchlepp = 1u << 23;
            public const uint NoZAchs = 1u << 24;
            public const uint HardwareSchrittSollwertSetzenInterpolationDeaktivieren = 1u << 25;
            public const uint SchleppModeMask = 3u << 26;
        }

        /// <summary>Flag bits of the drag byte: 0x10 and 0x12 as commented beside the bytes sent.</summary>
        private enum CmdStep
        {
            StepparamNotActiveAndCtrlNotActive = 0x00,
            DirComplement = 0x04,
            StepparamActiveAndCtrlNotActive = 0x10,
            StepparamActiveAndCtrlActive = 0x12,
            NormalSoftEndSync = 0x20,
        }

        /// <summary>Direction byte of the drag-roller move: one bit per axis set for plus, sync bit 0x80.</summary>
        private enum CmdDir
        {
            DirXNeg = 0,
            DirYNeg = 0,
            DirZNeg = 0,
            SyncNotActive = 0,
            DirXPos = 0x01,
            DirYPos = 0x02,
            DirZPos = 0x04,
            SyncActive = 0x80,
        }

        /// <summary>Bits of the drag-roller move's mask above the axis bits (chosen).</summary>
        private enum CmdMot
        {
            Synchronisation = 0x20,
            MatrixBar = 0x40,
            CommandpaketActive = 0x80,
        }
    }
}
