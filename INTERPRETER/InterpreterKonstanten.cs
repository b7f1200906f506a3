using DAT;
using OUTM;

namespace INTERPRETER
{
    /// <summary>
    /// Error numbers of the interpreter, the numbers the NC parser already reports: 18 for a
    /// command this controller or edition does not allow (as BefehlZuNummer and OUTM's E_GERAET),
    /// 19 for a value out of its range or a missing/invalid parameter (as the parser's range
    /// checks and OUTM's ERR_UNG), 24 for "too many" (as the macro parameter count).
    /// </summary>
    public static class MYERRCODE
    {
        public const int SUCCESS = 0;
        public const int ERR_KEINE_FREIGABE = 18;
        public const int ERR_INVALID_PARAMETER = 19;
        public const int ERR_MM_DREHZAHL = 19;
        public const int ERR_NC_MAKROVERSCHACHTELUNG = 24;
    }

    /// <summary>Error numbers of the measuring-station methods (see MYERRCODE).</summary>
    public enum ERR_CODES
    {
        NON = 0,
        ERR_WRONG_PARAMETER = 19,
        ERR_FILE_ALREADY_EXIST = 19
    }

    /// <summary>
    /// Internal command numbers (NC_DATEN.Befehl) as BefehlZuNummer makes them, named "G" plus the
    /// number: G0..G999 keep their number, M codes are shifted by 200 (M01 is G201, M10 is G210).
    /// </summary>
    public static class NC_BEFEHLE
    {
        public const int G00 = 0;
        public const int G01 = 1;
        public const int G02 = 2;
        public const int G03 = 3;
        public const int G20 = 20;
        public const int G21 = 21;
        public const int G22 = 22;
        public const int G24 = 24;
        public const int G30 = 30;
        public const int G54 = 54;
        public const int G65 = 65;
        public const int G74 = 74;
        public const int G76 = 76;
        public const int G77 = 77;
        public const int G78 = 78;
        public const int G90 = 90;
        public const int G91 = 91;
        public const int G98 = 98;
        public const int G99 = 99;
        public const int G100 = 100;
        public const int G101 = 101;
        public const int G201 = 201;
        public const int G202 = 202;
        public const int G203 = 203;
        public const int G204 = 204;
        public const int G205 = 205;
        public const int G206 = 206;
        public const int G210 = 210;
        public const int G211 = 211;
        public const int G212 = 212;
        public const int G215 = 215;
        public const int G220 = 220;
        public const int G230 = 230;
        public const int G298 = 298;
        public const int G299 = 299;
        public const int G398 = 398;
        public const int G400 = 400;
    }

    /// <summary>
    /// Options of the controller as bits of DAT.COMD.ControlProps, under the names the
    /// interpreter tests them by.
    /// </summary>
    public static class VersionIDs
    {
        /// <summary>U axis as turning axis (OUTM.DrehenEinU refuses without it).</summary>
        public const uint Option_U_Axis = COMD.conDrehen;
        /// <summary>C spindle unit (OUTM.CAchseDa asks for it only with this bit).</summary>
        public const uint Option_C_Aggregat = (uint)ControlPropFlags.masterComStateCAxis;
        /// <summary>Relay 7 has its own command.</summary>
        public const uint Option_Out_7_in_Extra_Relais = (uint)ControlPropFlags.masterComStateSpecialOut;
        /// <summary>IF6 controller: W as axis, PWM channels (OUTM PWM commands need this bit).</summary>
        public const uint Option_W_as_Axis = COMD.conIF6;
    }

    /// <summary>Handwheel bits of DAT.COMD.ControlProps (as OUTM.OutCOM.HandradEin tests them).</summary>
    public enum en_ControlProps : uint
    {
        HandradWertAdjustRemovable = COMD.conIF6,
        HandradAxisU_Adjust = COMD.conHandradUAchse,
        HandradAxisABC_Adjust = COMD.conHandradABCAchsen
    }

    /// <summary>Controller commands sent by the interpreter itself.</summary>
    public enum ncKommandos : byte
    {
        HANDRAD_EIN = 0x60
    }

    /// <summary>Step numbers for OUTM.OutCOM.HandleStepError.</summary>
    public enum STEPNO : byte
    {
        dHandrad_Ein = 27
    }

    /// <summary>Sections of the display update (OnNcDI_ValueChanged), as HSF.ShowCurrentValues reads them.</summary>
    public enum NC_DI_valCh
    {
        NcDI_PosIst = 4,
        NcDI_AnzWNPNr = 8
    }

    /// <summary>
    /// Reference points of BerechneKoordinaten: the machine zero, the base work zero (RefListe
    /// entry 1) and the further work zeros 2 .. maxAnzahlWNPs-1 counted from it; AKTUELLER stands
    /// for the one chosen with RefPunktWaehlen.
    /// </summary>
    public enum REF_PUNKTE
    {
        REF_PUNKT_AKTUELLER = -1,
        REF_PUNKT_MASCHINENBEZUG = 0,
        REF_PUNKT_ABS = 1,
        REF_PUNKT_INC_MIDDLE = 2,
        REF_PUNKT_INC_BACK = A.maxAnzahlWNPs - 1
    }

    /// <summary>Axis bits of a motor mask (X 1, Y 2, Z 4).</summary>
    public enum Achsen
    {
        P_ACHSE = 1,
        P_ACHSE_Y = 2,
        P_ACHSE_Z = 4
    }

    /// <summary>
    /// Probe input of FahreBisDinOderWeg: mask and level of the tool-length sensor, as
    /// Move_Kosy's own sensor moves give them (mask 1, level 1 for a normally closed sensor).
    /// </summary>
    public enum Din
    {
        ABTB = 1,
        ABTASTA = 1
    }

    /// <summary>Bits of DAT.A.AchsBremsenEnabledFlag (X 1, Y 2, Z 4, U 8 ...).</summary>
    public enum AchsBremsenEnabledFlagBits
    {
        AchsU = 8
    }
}
