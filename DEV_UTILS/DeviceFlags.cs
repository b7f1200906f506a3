namespace DEV_UTILS
{
    /// <summary>
    /// Bits of DAT.COMD.ControlProps, the properties that the machine controller reports (OUTM
    /// OutCOM/OutComKS set them from the controller version). The values are those that KOSY_MOVE and
    /// OUTM test as plain numbers for the same property.
    /// </summary>
    public enum DEVICECONTROLFLAGS : uint
    {
        /// <summary>After an error byte the controller sends a second byte (OutCOM.Abbruch, OutCommunication: bit 3).</summary>
        USE_2ANSWERS_ON_ERROR = 0x0008,
        /// <summary>
        /// Coordinates come as 3 bytes for each of X, Y, Z and U, then the two flag bytes, with
        /// the real spool steps (OutCOM.Empfangen ReceiveKoordinaten). No caller tests this property as
        /// a number; bit 8 is the bit of the controller version table (OutComKS, version 112)
        /// that no other property uses.
        /// </summary>
        USE_6BYTECOORDINATES = 0x0100,
        /// <summary>
        /// Coordinates come as the summed steps of X, Y, Z, U and C, 15 bytes, more with rotary
        /// axes (OutCOM.Empfangen ReceiveKoordinaten). No caller tests this property as a number; bit 9
        /// is the bit that all IF4/IF5/IF6 controllers report ("nur IF4/5", OutCOM.Abtaster).
        /// </summary>
        USE_SUMSCHRITTE = 0x0200,
        /// <summary>The controller sends its own error bytes (OutCommunication, OutCOM.Abbruch: bit 13).</summary>
        USE_Errorbytes = 0x2000,
        /// <summary>Rotary axes A, B and W (IF6; Move_Kosy.ArcToPolyIF5: bit 16384).</summary>
        USE_ROTARY = 0x4000,
        /// <summary>The rotary axis V as well (Move_Kosy.ArcToPolyIF5: bit 65536).</summary>
        USE_V_ROTARY = 0x10000,
    }

    /// <summary>Bits of the status byte that the controller sends after an error (ESC).</summary>
    public enum DEV_ERROR_BITS : uint
    {
        /// <summary>
        /// Set: the error lies in a slave (an axis), its number in the low three bits; clear: an
        /// emergency stop at the master (OutCommunication HandleStepError: status bit 3).
        /// </summary>
        NOTHALT = 0x08,
    }

    /// <summary>Result of a controller exchange that went through (OutCOM.WaitCode).</summary>
    public enum DEV_ERROR_CODES
    {
        WORKING_NO_ERROR = 0,
    }

    /// <summary>
    /// Limit errors the controller reports with a second error byte (OutCOM.WaitCode): the wire
    /// feed tolerance error (error byte 15) of the drive given by the second byte is this value
    /// plus the drive number. No caller shows the number; 400 lies above every error code that
    /// KOSY_MOVE and OUTM produce.
    /// </summary>
    public enum DEV_LIMIT_ERROR_CODES
    {
        WIRE_FEEDING_TOLERANCE_LEFT_DRIVE = 400,
    }
}
