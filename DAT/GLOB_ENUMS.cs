namespace DAT
{
    /// <summary>
    /// Commands, status codes and bits of the coordinate-table protocol (KOSY_MOVE.Move_Kosy): a move
    /// sends a command byte, waits for READY_TO_RECIVE_DATA, sends its parameter block and waits
    /// for READY_TO_EXECUTE. Status codes from ERROR upwards are controller errors.
    /// </summary>
    public static class GLOB_ENUMS
    {
        /// <summary>Axis masks for UGerade.</summary>
        public const int ADDRESS_KOSY_X = MotorCodes.GenSchrittX;
        public const int ADDRESS_KOSY_Z = MotorCodes.GenSchrittZ;

        /// <summary>Added to MOVE to move at the variable speed.</summary>
        public const int VARIABLENSPEEDBIT = 0x80;

        public enum KOSYCOMMAND
        {
            MOVE = 0x40,
            SPEEDFAHREN = 0x41,
            GOUNTILSPECIALTERMX = 0x42,
            GOUNTILSPECIALTERMY = 0x43,
            GOUNTILSPECIALTERMZ = 0x44,
        }

        public enum STATUSCODES
        {
            READY_TO_RECIVE_DATA = 4,
            READY_TO_EXECUTE = 5,
            ERROR = 32,
        }

        public enum INTERNALDEFINE
        {
            /// <summary>Added to a controller error so it differs from the local error codes.</summary>
            ERROFFSETCODE = 1000,
        }

        /// <summary>Local error bits of a move.</summary>
        public enum ERRORLESDEFINE
        {
            OUT_OF_LEFT_TERM_Z = 0x04,
            OUT_OF_LEFT_TERM_U = 0x08,
            NOTAUS_EINGABE = 0x10,
        }

        /// <summary>Direction bits of the direction byte, one per axis as in the axis mask.</summary>
        public enum RICHTUNGS_AB_MASK
        {
            KOSY_RICHT_X_AKTIV_PLUS = 0x01,
            KOSY_RICHT_Y_AKTIV_PLUS = 0x02,
            KOSY_RICHT_Z_AKTIV_PLUS = 0x04,
            KOSY_RICHT_Z = 0x04,
            KOSY_RICHT_U = 0x08,
        }

        public enum BREMSBITS
        {
            BREMSEN_U = 0x08,
        }

        /// <summary>Capability bits of COMD.ControlProps used by the table moves.</summary>
        public enum CONTROL_PROPS
        {
            HasVTFServo = 1 << 27,
            HasTermAndRamp = 1 << 28,
            HasClosed = 1 << 29,
        }
    }
}
