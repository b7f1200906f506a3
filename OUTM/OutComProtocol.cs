// Byte codes and result codes of the serial protocol between OutCOM and the machine controller.
// The values follow from OutCOM's own exchanges (see the comments at each group) and from the
// capability bits of DAT.COMD; stubs/controller/simcontroller.c speaks the same protocol.
namespace OUTM
{
    /// <summary>
    /// Handshake bytes of the connection and version exchange (SetVersionFunctions,
    /// InitKOSY_kurz): a query is answered with ACK, the host asks for the data with BYTE_COUNT
    /// (SYN), acknowledges it with ACK and the controller ends with ENC.
    /// </summary>
    public enum SerCode : byte
    {
        EOT = 0x04,             // NC locked: the controller refuses the init request
        ENQ = 0x05,
        ENC = 0x05,             // end of an exchange (the controller's ENQ)
        ACK = 0x06,
        INIT_REQ = 0x12,        // short init request; a reset controller answers CAN, status, ENC
        NAK = 0x15,
        BYTE_COUNT = 0x16,      // SYN: "send the data"
        CAN = 0x18,
        GET_INFO_EXT = 0xF9,    // master/OEM/slave versions of a bus controller
        GET_INFO = 0xFE         // interface version and firmware major
    }

    /// <summary>
    /// Codes of the master exchanges: a command is confirmed with DC_MasterAck (SYN), its
    /// parameters with DC_MasterOk (ACK), and DC_FeedHold (ENQ) closes it. The DC_Ident* values are
    /// the command bytes of relays, outputs, run mode and operating time; DC_B1..DC_B7 are the bit
    /// values of the relay word.
    /// </summary>
    public enum DataCodes
    {
        DC_B1 = 0x02,
        DC_B2 = 0x04,
        DC_B4 = 0x10,
        DC_B5 = 0x20,
        DC_B6 = 0x40,
        DC_B7 = 0x80,
        DC_MasterHalt = 0x02,           // halt bit in the first error byte
        DC_FeedHold = 0x05,             // end of an exchange (ENQ)
        DC_SlaveFeedHold = 0x05,        // host's request for the status after an ESC while spooling
        DC_MasterOk = 0x06,             // parameters received (ACK)
        DC_Nothalt = 0x07,              // emergency-stop bits of the status byte
        DC_MasterUnflow = 0x11,         // XON
        DC_MasterFlow = 0x13,           // XOFF
        DC_IdentNAK = 0x15,             // NAK
        DC_MasterAck = 0x16,            // SYN: command accepted / still listening
        DC_Esc = 0x1B,                  // error report follows
        DC_KoordID = 0x20,              // coordinate record follows
        DC_IdentIncoming = 0x28,        // relay word
        DC_RunMode30_30DKoinA = 0x30,   // digital inputs (U-axis identification)
        DC_POedneUAchse = 0x01,         // input bit: no U axis
        DC_IdentSetTimer = 0x4D,        // operating-time counter (4 bytes)
        DC_IdentStandardOut = 0x6D,     // digital output word
        DC_IdentSpecialOut = 0x83,      // axis outputs (mask, pattern)
        DC_RunMode24_24DKoinAUbkinA = 0xB8,     // code input C1..C4 (A-axis identification)
        DC_PRunMode24_24DKoinAUbkinAAchse = 0x04,
        DC_RunMode5AZurObenFahren = 0xB9,       // code input U1..U4 (U-axis identification)
        DC_PRunMode5AZurObenFahrenreduziert = 0x01,
        DC_SlaveModeSync = 0xC0,        // stop the spool run
        DC_RunModeVarK = 0xDD,          // U-axis type code (255 = none)
        DC_SendExtRelais = 0xEC,        // extra relay 7
        DC_IdentStandardMode = 0xF5,    // run mode
        DC_RunMode5D_55D3 = 0xF7,       // C-axis type code (255 = none)
        DC_PRunMode5D_55ACAchse = 0x80
    }

    /// <summary>Marks a coordinate record in the controller's replies.</summary>
    public enum SCANCODES : byte
    {
        SCANCODE_COORDINATES = 0x20
    }

    /// <summary>Receive errors of OutCOM's read functions.</summary>
    public enum DATENEMPFANGSFEHLER
    {
        RS232_INPUTERROR = 35,                  // no byte within the timeout
        CAN_INPUTERROR = 36,                    // controller cancelled (CAN)
        NOCANRECEIVEDINANSWERTONOTHALT = 37,    // controller did not confirm the emergency stop
        ACHSPOSNOTRECEIVED = 118                // coordinate record incomplete
    }

    /// <summary>Results of the spool and master exchanges (and of the arc commands).</summary>
    public enum ErrorCodes
    {
        ERR_MasterCOMNone = 0,
        ERR_KosyComProtErrSlaveErrorSpecial = 140,  // + the controller's error number
        ERR_KosyComProtErr181SlaveError = 181,
        ERR_KosyComProtErrMasterContinues = 182,
        ERR_KosyComProtErrNoErrStop = 183,
        KreisParamError = 186,
        KreisParamZeroStep = 187,
        ERR_KosyComProtErr210MasterNak = 210
    }

    /// <summary>Result codes of the parameter commands.</summary>
    public static class ERR
    {
        public const int ERR_UnableToOpenCOM = -1;
        public const int ERR_None = 0;
        public const int ERR_NIP = 18;      // not in the protocol of this controller
        public const int E_GERAET = 18;     // not possible with this controller
        public const int ERR_UNG = 19;      // invalid value
    }

    public enum ERRORID
    {
        NOERROR = 0
    }

    /// <summary>
    /// Capability bits of DAT.COMD.ControlProps (see the con* names there) and the override flag
    /// bytes of the ramp commands.
    /// </summary>
    public static class DEF
    {
        public const uint CP_PULSER = 0x00000001;
        public const uint CP_ONLYSTEPS = 0x00000004;
        public const uint CP_JOYSTICK = 0x00000020;
        public const uint CP_NOWHEEL = 0x00000800;
        public const uint CP_PCBCONTROL = 0x00002000;
        public const uint CP_5AXIS = 0x00004000;
        public const uint CP_6AXIS = 0x00010000;
        public const int OVERRIDE_DEAKTIVIERT = 0;
        public const int OVERRIDE_AKTIVIERT = 1;
    }

    /// <summary>Command bytes and handshake codes of the parameter commands.</summary>
    public static class BEF
    {
        public const byte D_BEF_CORRECT = 0x05;     // command done
        public const byte D_PCB = 0x06;             // parameters received
        public const byte BEF_LEN_NORMAL = 0x16;    // command accepted
        public const byte BEF_BACHS_NULLEN = 0x2D;  // set the axis positions
        public const byte BEF_LIMITEN = 0x34;       // travel limits
        public const byte BEF_NW_RAMPE = 0xDA;      // rotation ramp
        public const byte BEF_CODE_U = 0xDD;        // U-axis type code
        public const byte BEF_C_PARA = 0xE2;        // C-axis parameters
        public const byte BEF_KOSY_RAMPE = 0xED;    // ramp table
    }

    /// <summary>Protocol variants of the controller, as bits of DAT.COMD.ControlProps.</summary>
    public enum ControlPropFlags : uint
    {
        masterComStateCAxis = 0x00000002,
        masterComStateComplete = 0x00000008,        // an extra error byte follows the status byte
        masterComStateSpecialOut = 0x00000010,      // relay 7 has its own command
        masterComStateModeMInhibited = 0x00000020,
        masterComStateUAxis = 0x00001000,
        masterComStateSpecialComplete = 0x00002000  // bus controller: 16 error bytes
    }

    /// <summary>Controller functions, as bits of DAT.COMD.ControlProps.</summary>
    public enum CTRUFKT : uint
    {
        HPCsOperator = 0x00002000,
        ImpulsCTR = 0x00004000
    }

    /// <summary>Event codes of OutCOM (OnOutCOM_ValueChanged, OnOutCOM_RelaisAnAus).</summary>
    public enum OutComType
    {
        CODE_REL_OFF = 0,
        CODE_REL_ON = 1,
        CODE_REL_RELAIS5 = 5,
        CODE_REL_RELAIS7 = 7,
        CODE_EDITSTART = 0x1000,
        CODE_EDITSTOP = 0x2000
    }

    /// <summary>Bits of the relay word (0 = relay on).</summary>
    public enum RELAISOUTS
    {
        ROUT_SPANNUNGSVERSORGUNG = 0x01
    }

    /// <summary>Handshake bytes of the error-byte exchange.</summary>
    public static class ErrorObj
    {
        public const byte SOH = 0x01;   // host: error bytes received
        public const byte STX = 0x02;   // controller: handshake done
    }
}

namespace OUTM
{
    /// <summary>
    /// Step-handler commands of the manual control (HandleStepError). HS_BEGIN_MEAS, sent after a
    /// work zero is taken over (009 Werkstück-Nullpunkttabelle), starts the hand wheel again: the
    /// same byte as the hand-wheel start of the interpreter (STEPNO.dHandrad_Ein).
    /// </summary>
    public static class OUT
    {
        public enum _HandS : byte
        {
            HS_BEGIN_MEAS = 27,
        }
    }
}
