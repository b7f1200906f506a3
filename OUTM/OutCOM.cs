using System;
using System.IO.Ports;       // für Ports und Komunikationszeug

namespace OUTM 
{
    using  System.IO.Ports;

    public partial class OutCOM                 // zur Kommunikation mit PP-Karte über serielle Schnittstelle
    {
        #region Originalbefehle COM

        // Timeout-Atenwert für Baudrate von 1MBaud
        public const int NormTOut = 1000;           // Timeout für den Empfang in mS

        public const byte ENQ = 0x05;
        public const byte ACK = 0x06;
        public const byte NHT = 0x07;
        public const byte XON = 0x11;
        public const byte XOF = 0x13;
        public const byte NAK = 0x15;
        public const byte SYN = 0x16;
        public const byte CAN = 0x18;
        public const byte ESC = 0x1B;
        public const byte cmdDeveloperFunction = 0x1F;
        public const byte SPA = 0x20;
        public const byte STP = 0x27;
        public const byte RCK = 0x2D;
        public const byte RCL = 0x34;
        public const byte XXX = 0x1f;
        public const byte YYY = 0x2F;
        public const byte ZZZ = 0x4F;
        public const byte cmdNop = 0;
        public const byte cmdSpielAusgleich7achs = 0x1D;
        public const byte cmdMove3Axis = 0x21;
        public const byte cmdMove7Axis = 0x23;
        public const byte cmdManualX = 0x24;
        public const byte cmdManualY = 0x25;
        public const byte cmdManualZ = 0x26;
        public const byte cmdManualStop = 0x27;
        public const byte cmdSetRelaisState = 0x28;
        public const byte cmdMoveXuntilDinConditions = 0x2A;
        public const byte cmdMoveYuntilDinConditions = 0x2B;
        public const byte cmdMoveZuntilDinConditions = 0x2C;
        public const byte cmdSetSteps = 0x2D;
        public const byte cmdSetStepsIndividual = 0x2E;
        public const byte cmdGetDIN = 0x30;
        public const byte cmdSetPulsweitePWM = 0x31;
        public const byte cmdSetCounterMeasure = 0x33;
        public const byte cmdSetRange = 0x34;
        public const byte cmdSendDosierZeiten = 0x35;
        public const byte cmdSendDosierenEin = 0x36;
        public const byte cmdSendDosierenAus = 0x37;
        public const byte cmdHomeX = 0x38;
        public const byte cmdHomeY = 0x39;
        public const byte cmdHomeZ = 0x3A;
        public const byte cmdUAxisTurnOn = 0x3B;
        public const byte cmdUAxisChange = 0x3C;
        public const byte cmdUAxisTurnOff = 0x3D;
        public const byte cmdHomeU = 0x3E;
        public const byte cmdManualU = 0x3F;
        public const byte cmdHomeXY = 0x40;
        public const byte cmdMove4Axis = 0x41;
        public const byte cmdHomeC = 0x42;
        public const byte cmdMove5Axis = 0x43;        //liefert Fehlerbyte zurück!
        public const byte cmdManualC = 0x45;
        public const byte cmdHomeServoC = 0x46;
        public const byte cmdMove3AxisPuls_2CP = 0x48;
        public const byte cmdMoveXtoDinOrSteps = 0x49;
        public const byte cmdMoveYtoDinOrSteps = 0x4A;
        public const byte cmdMoveZtoDinOrSteps = 0x4B;
        public const byte cmdUExtGerade = 0x4C;
        public const byte cmdSetzeEEPROM = 0x4D;
        public const byte cmdStartInterruptMeasure = 0x4E;
        public const byte cmdStopInterruptMeasure = 0x4F;
        public const byte cmdSetServoCAxisType = 0x50;
        public const byte cmdMoveZtoWZL = 0x51;
        public const byte cmdHomeServoU = 0x52;
        public const byte cmdHoleEEPROM = 0x55;
        public const byte cmdManualB = 0x56;
        public const byte cmdMove5AxisLookAhead = 0x57;
        public const byte cmdHomeA = 0x58;
        public const byte cmdHomeB = 0x59;
        public const byte cmdHomeW = 0x5A;
        public const byte cmdGetDin2 = 0x5B;
        public const byte cmdHomeUEineRichtung = 0x5C;
        public const byte cmdSetEEPromFeatureFlag = 0x5D;
        public const byte cmdGetEEPromFeatureFlag = 0x5E;
        public const byte cmdHomeV = 0x5F;
        public const byte cmdManualWheel = 0x60;
        public const byte cmdCAxisTurnOn = 0x61;
        public const byte cmdCAxisTurnOff = 0x62;
        public const byte cmdCAxisChange = 0x63;
        public const byte cmdSetPause = 0x64;
        public const byte cmdManualCfree = 0x66;
        public const byte cmdSetDirection = 0x67;
        public const byte cmdSetPWMmulti = 0x6A;
        public const byte cmdSetCurrentBae = 0x6B;
        public const byte cmdSetParameterInkjet = 0x6C;
        public const byte cmdSetDoutState = 0x6D;
        public const byte cmdStartEndlosAnzahlPuls2CP = 0x6F;
        /// <summary>
        /// cmdGetCodeTMRa and cmdPBDSsetTimerwerte share the byte 0x72; the card tells them apart
        /// only by context, so they must not be mixed up.
        /// </summary>
        public const byte cmdGetCodeTMRa = 0x72;
        public const byte cmdPBDSsetTimerwerte = 0x72;
        public const byte cmdFahreBisTMRaWert = 0x73;
        public const byte cmdLoeseTMRanalog = 0x74;
        public const byte cmdAntastTMRanalog = 0x75;
        public const byte cmdGetTMRaValue = 0x76;
        public const byte cmdSetTMRaParams = 0x77;
        public const byte cmdStartTMRanalog = 0x78;
        public const byte cmdStopTMRanalog = 0x79;
        public const byte cmdStartExtruder = 0x7A;
        public const byte cmdUpdateExtruder = 0x7B;
        public const byte cmdStopExtruder = 0x7C;
        public const byte cmdDoutAchsenSchalten = 0x83;
        public const byte cmdServoAnAusSchalten = 0x84;
        public const byte cmdResetServo = 0x85;
        public const byte cmdHoleAlarmServo = 0x86;
        public const byte cmdResetAnAus = 0x87;
        public const byte cmdSetService = 0x88;
        public const byte cmdGetAINvalues = 0x89;
        public const byte cmdGetDoutState = 0x8A;
        public const byte cmdUAchseServoAnAusSchalten = 0x8B;
        public const byte cmdEncoderManagement = 0x8C;
        public const byte cmdCheckSpindleState = 0x8D;
        public const byte cmdPWM = 0x8E;
        public const byte cmdMove4AxisPuls = 0x8F;
        public const byte cmdDoutPulsSchalten = 0x90;
        public const byte cmdGetDINPuls = 0x91;
        public const byte cmdMove3AxisPuls = 0x92;
        /// <summary>
        /// Several names share one byte (0x93 here, also 0xEC, 0xF7, 0xF9, 0x27/STP, 0x2D/RCK,
        /// 0x34/RCL, 0x1F/XXX); changing one value changes every command that uses it.
        /// </summary>
        public const byte cmdDoutPulsSchaltenAll = 0x93;
        public const byte cmdStartEndlosPuls = 0x93;
        public const byte cmdStoppEndlosPuls = 0x94;
        public const byte cmdStartAnzahlPuls = 0x95;
        public const byte cmdStartEndlosPuls_neu = 0x96;
        public const byte cmdStoppEndlosPuls_neu = 0x97;
        public const byte cmdMove3AxisExtruder = 0x98;
        public const byte cmdWegfahrtExtruder = 0x99;
        public const byte cmdStartEndlosExtruder = 0x9A;
        public const byte cmdGeschwindigkeitEndlosExtruder = 0x9B;
        public const byte cmdStoppEndlosExtruder = 0x9C;
        public const byte cmdSetVAxisRampe = 0x9D;
        public const byte cmdSetParameterVAchse = 0x9E;
        public const byte cmdMove4AxisV = 0x9F;
        public const byte cmdGetInputs = 0xA0;
        public const byte cmdGetSecurity = 0xA1;
        public const byte cmdSetParameterUAchseSchrittkontrolle = 0xA2;
        public const byte cmdMove4AxisSchrittkontrolleU = 0xA3;
        public const byte cmdSetParameterWegmessAIF = 0xA4;
        public const byte cmdMove4Axis_AIF = 0xA5;
        public const byte cmdSetParamsForSlaveDin = 0xA8;
        public const byte cmdMoveAxeUntilSlaveDin = 0xA9;
        public const byte cmdTest1 = 0xAA;
        public const byte cmdTest2 = 0xAB;
        public const byte cmdTest3 = 0xAC;
        public const byte cmdTest4 = 0xAD;
        public const byte cmdTest5 = 0xAE;
        public const byte cmdTest6 = 0xAF;
        public const byte cmdGetCodeAdresse = 0xB3;
        public const byte cmdVGerade = 0xB4;
        public const byte cmdVAxisTurnOn = 0xB5;
        public const byte cmdVAxisTurnOff = 0xB6;
        public const byte cmdVAxisChange = 0xB7;
        public const byte cmdGetCodeC1to4 = 0xB8;
        public const byte cmdGetCodeU1to4 = 0xB9;
        public const byte cmdHzEinSetzeSollwert = 0xBA;
        public const byte cmdHzAus = 0xBB;
        public const byte cmdHzHoleWerte = 0xBC;
        public const byte cmdHzSetzeParameter = 0xBD;
        public const byte cmdMove5AxisExtruder = 0xBE;
        public const byte cmdSetzeEEPROMHash = 0xC1;
        public const byte cmdHoleEEPROMHash = 0xC2;
        public const byte cmdHandleEEPROMparams = 0xC3;
        public const byte cmdSetParamsForSlaveAin = 0xC4;
        public const byte cmdMoveAxisUntilSlaveAin = 0xC5;
        public const byte cmdLoeseSlaveAin = 0xC6;
        public const byte cmdAntastSlaveAin = 0xC7;
        public const byte cmdSetParamsForMoveToDin = 0xC8;
        public const byte cmdMoveAxisToDinOrSteps = 0xC9;
        public const byte cmdHandleMasterMakro = 0xCA;
        public const byte cmdSetParameterPuls = 0xCB;
        public const byte cmdMove3AxisLookAheadPuls = 0xCC;
        public const byte cmdMove4AxisVLookAhead = 0xCD;
        public const byte cmdMove3AxisLookAhead = 0xD0;
        public const byte cmdSpielAusgleich = 0xD1;
        public const byte cmdUGeradeDrehbank = 0xD2;
        public const byte cmdWGerade = 0xD3;
        public const byte cmdSetParameterSecurity = 0xD8;
        public const byte cmdSetUAxisRampe = 0xD9;
        public const byte cmdSetCAxisRampe = 0xDB;
        public const byte cmdSetSlaveAddress = 0xDC;
        public const byte cmdCodeUType = 0xDD;
        public const byte cmdSetParameterUAchse = 0xDE;
        public const byte cmdGetMasterType = 0xDF;
        public const byte cmdFlashKosy = 0xE0;
        public const byte cmdFlashKosyUSB = 0xE1;
        public const byte cmdSetParameterCAchse = 0xE2;
        public const byte cmdSetParameterEndschalter = 0xE3;
        public const byte cmdSetParameterEndstufe = 0xE4;
        public const byte cmdLEDMaster = 0xE5;
        public const byte cmdLEDMasterStop = 0xE6;
        public const byte cmdSetParameterWegmess = 0xE7;
        public const byte cmdStartSpool = 0xE9;
        public const byte cmdGetPorts = 0xEB;
        public const byte cmdSetDrehRelais = 0xEC;
        public const byte cmdDownloadSettings = 0xEC;
        public const byte cmdSetRampe = 0xED;
        public const byte cmdGetCounterMeasure = 0xEE;
        public const byte cmdStartLookAhead = 0xEF;
        public const byte cmdSetRampeZ = 0xF0;
        public const byte cmdSetVRefUndParallelBetrieb = 0xF1;
        public const byte cmdKreisBogenInterpolation = 0xF2;
        public const byte cmdMoveAxisToDinOrStepsMultiAxis = 0xF3;
        public const byte cmdMove8axis = 0xF4;
        public const byte cmdRunModeOnOff = 0xF5;
        public const byte cmdCodeU = 0xF6;
        public const byte cmdCodeC = 0xF7;
        public const byte cmdCodeCTyp = 0xF7;
        public const byte cmdGetOemVersion = 0xF8;
        public const byte cmdGetFirmwareVersion = 0xF9;
        public const byte cmdGetSyn = 0xF9;
        public const byte cmdGetInterfaceVersion = 0xFE;


        public const uint ErrNumb = 16;
        public const uint MainErrorFlag = 0x01;
        public const uint NothaltFlag = 0x02;
        public const uint SicherheitFlag = 0x04;
        public const uint AntastFehlerFlag = 0x08;



        /// <summary>
        /// Value 12 belongs to the STRD station, 13 to the Sting machine, as the note below states;
        /// only one of them is valid per build.
        /// </summary>
        public const int FallendeFlanken = 13;
        // = 12 für STRD-Station  = 13 für Stinglin

        public const int MaxAnzahlBefehle = 20;

        #endregion


        public static SerialClient mySerClient;
        public static System.IO.Ports.SerialPort serKosy ;
        OutCOM_ValueChangedHandler i = null;
        OutCOM_NothaltHandler j = null;
        OutCOM_NothaltErrorHandler k = null;
        OutCOM_RelaisAnAusHandler l = null;
        OutCOM_RelaisAlleAusHandler m = null;
        OutCOM_ZeigeStatusHandler n = null;

        private  bool COMLogOn;

        public static int CursorFlag = 0;
        public static byte VerMajorFirmware = 0;
        public static byte VerMinorFirmware = 0;
        public static byte VerMajorOem = 0;
        public static byte VerMinorOem = 0;
        public static int MaxSchrittzaehler = 0;
        public static int MSchritte = 0;
        public static int KSchritte = 0;
        public static uint AnzahlBefehl = 0;
        public static byte[] Ports;

        private static System.Threading.Thread receiveThread;

        #region PWM Parameter und Befehle

        /// <summary>
        /// Überprüft ob die gegebenen Parameter im gültigen Wertebereich liegen
        /// </summary>
        /// <param name="periode">PWM_Periode</param>
        /// <param name="dutycycle">PWM_DutyCycle</param>
        /// <returns>Gibt true zurück wenn die Parameter im gültigen Wertebereich liegen und false wenn nicht</returns>
        public bool CheckPWMparameter(int periode, int dutycycle)
        {
            // Despite its name, "error" is true when the parameters are valid; each failed check
            // sets it to false.
            bool error = true;

            // Periode zu groß zum speichern im Int
            if (periode > 65535)
                error = false;

            // Dutycycle >= Periode
            if (dutycycle >= periode)
                error = false;

            // Dutycycle zu klein, geht erst ab 2 us
            if (dutycycle <= 2)
                error = false;

            return error;
        }

        /// <summary>
        /// Mit diesem Befehl werden die Periode und das Tastverhältnis des PWM-Ausgang gesetzt.
        /// </summary>
        /// <param name="BusAdresse">Adresse des PWM-Ausgang (Starbeinheit: 330, MASB: 331; MASB UP: 332; MASB DWPSK: 333; MASB SPOOL: 334)</param>
        /// <param name="Periode">Zeit für einen Schwingungszyklus in Mikrosekunden, Wertebereich von 3 bis 65535</param>
        /// <param name="DutyCycle">Zeit im HIGH-Zustand innerhalb des Schwingungszyklus (Tastverhältnis). Muss kleiner als die gesamte Schwingungszeit sein, Wertebereich von 2 bis 65535</param>
        public void PWM_SetzeParameter(int BusAdresse, int Periode, int DutyCycle, out int ErrorCode)
        {
            // delcarierungen
            ErrorCode = 0;
            // Subcommand 1 of cmdPWM sets period and duty cycle; 2 updates only the duty cycle, 3
            // stops and 4 starts the output.
            byte BefehlsID = 0x01;

            // Überprüft ob die FW Version der PP-Karte die PWM-Befehle anbietet, ansonsten wird der aktuelle Befehl ignoriert
            // überprüft außerdem Master-Type
            if (((DAT.COMD.ControlProps & 0x4000u) == 0x4000u) && (DAT.A.VerInterface == 6) && (DAT.A.VerMajorMaster >= 48))
            {
                // Kommunikation
                SendBef(cmdPWM, SYN, out ErrorCode, NormTOut);
                if (ErrorCode == 0)
                    SendByte(BefehlsID, out ErrorCode);                     // setzen Paramater Procedure
                if (ErrorCode == 0)
                    SendByte(BusAdresse, out ErrorCode);                    // Busadresse an die Paramater gerichtet werden sollen
                if (ErrorCode == 0)
                    SendInt(Periode, ref ErrorCode);
                if (ErrorCode == 0)
                    SendInt(DutyCycle, ref ErrorCode);
                // The card confirms the parameters with ACK and reports the end of the command
                // with ENQ; both have to arrive before another command may be sent.
                if (ErrorCode == 0)
                    WaitCode(ACK, out ErrorCode);
                if (ErrorCode == 0)
                    WaitCode(ENQ, out ErrorCode);
            }
        }

        /// <summary>
        /// PWM-High: gibt das Pulsweitenverhältnis in Mikrosekunden an. PWM-Low: gibt die Zeit an, in der der Puls auf LOW ist.
        /// </summary>
        /// <param name="BusAdresse">Adresse des PWM-Ausgang (Starbeinheit: 330, MASB: 331; MASB UP: 332; MASB DWPSK: 333; MASB SPOOL: 334)</param>
        /// <param name="Periode">Zeit für einen Zyklus in Mikrosekunden, Wertebereich von 3 bis 65535</param>
        /// <param name="DutyCycle">Zeit im HIGH-Zustand innerhalb des Schwingungszyklus (Tastverhältnis). Muss kleiner als die gesamte Schwingungszeit sein, Wertebereich von 2 bis 65535</param>    
        public void Spool_PWM_SetzeParameter(int BusAdresse, int Periode, int DutyCycle, out int ErrorCode)
        {
            // delcarierung
            ErrorCode = 0;
            byte BefehlsID = 0x01;

            // Überprüft ob die FW Version der PP-Karte die PWM-Befehle anbietet, ansonsten wird der aktuelle Befehl ignoriert
            // überprüft außerdem Master-Type
            if (((DAT.COMD.ControlProps & 0x4000u) == 0x4000u) && (DAT.A.VerInterface == 6) && (DAT.A.VerMajorMaster >= 48))
            {
                // Kommunikation
                SpoolByte(cmdPWM, ref ErrorCode);
                if (ErrorCode == 0)
                    SpoolByte(BefehlsID, ref ErrorCode);                    // angeben welche Parameter gesetzt werden sollen; 1 = Periode, Dutycycle 2 = Dutycylce, 3 = Stop, 4 = Start
                if (ErrorCode == 0)
                    SpoolByte(BusAdresse, ref ErrorCode);                   // Busadresse des PWM_Register-Schaltkreis
                if (ErrorCode == 0)
                    SpoolInt(Periode, ref ErrorCode);                       // Periode in Mikrosekunden
                if (ErrorCode == 0)
                    SpoolInt(DutyCycle, ref ErrorCode);                     // Dutycycle in Mikrosekunden
            }
        }

        /// <summary>
        /// PWM-High: gibt das Pulsweitenverhältnis in Mikrosekunden an. PWM-Low: gibt die Zeit an, in der der Puls auf LOW ist. 
        /// </summary>
        /// <param name="BusAdresse">Adresse des PWM-Ausgang (Starbeinheit: 330, MASB: 331; MASB UP: 332; MASB DWPSK: 333; MASB SPOOL: 334)</param>
        /// <param name="DutyCycle">Zeit im HIGH-Zustand innerhalb des Schwingungszyklus (Tastverhältnis). Muss kleiner als die gesamte Schwingungszeit sein, Wertebereich von 2 bis 65535</param>
        public void PWM_UpdateDutyCycle(int BusAdresse, int DutyCycle, out int ErrorCode)
        {
            // delcarierung
            ErrorCode = 0;
            // Subcommand 2 carries only the duty cycle, so the period set earlier with subcommand
            // 1 stays in force.
            byte BefehlsID = 0x02;

            // Überprüft ob die FW Version der PP-Karte die PWM-Befehle anbietet, ansonsten wird der aktuelle Befehl ignoriert
            // überprüft außerdem Master-Type
            if (((DAT.COMD.ControlProps & 0x4000u) == 0x4000u) && (DAT.A.VerInterface == 6) && (DAT.A.VerMajorMaster >= 48))
            {
                // Kommunikation
                SendBef(cmdPWM, SYN, out ErrorCode, NormTOut);
                if (ErrorCode == 0)
                    SendByte(BefehlsID, out ErrorCode);                     // setzen Dutycyle Procedure
                if (ErrorCode == 0)
                    SendByte(BusAdresse, out ErrorCode);                    // Busadresse an die Paramater gerichtet werden sollen
                if (ErrorCode == 0)
                    SendInt(DutyCycle, ref ErrorCode);
                if (ErrorCode == 0)
                    WaitCode(ACK, out ErrorCode);
                if (ErrorCode == 0)
                    WaitCode(ENQ, out ErrorCode);
            }
        }

        /// <summary>
        /// PWM-High: gibt das Pulsweitenverhältnis in Mikrosekunden an. PWM-Low: gibt die Zeit an, in der der Puls auf LOW ist.
        /// </summary>
        /// <param name="BusAdresse">Adresse des PWM-Ausgang (Starbeinheit: 330, MASB: 331; MASB UP: 332; MASB DWPSK: 333; MASB SPOOL: 334)</param>
        /// <param name="DutyCycle">Zeit im HIGH-Zustand innerhalb des Schwingungszyklus (Tastverhältnis). Muss kleiner als die gesamte Schwingungszeit sein, Wertebereich von 2 bis 65535</param>
        public void Spool_PWM_UpdateDutyCycle(int BusAdresse, int DutyCycle, out int ErrorCode)
        {
            // delcarierung
            ErrorCode = 0;
            byte BefehlsID = 0x02;

            // Überprüft ob die FW Version der PP-Karte die PWM-Befehle anbietet, ansonsten wird der aktuelle Befehl ignoriert
            // überprüft außerdem Master-Type
            if (((DAT.COMD.ControlProps & 0x4000u) == 0x4000u) && (DAT.A.VerInterface == 6) && (DAT.A.VerMajorMaster >= 48))
            {
                // Kommunikation
                SpoolByte(cmdPWM, ref ErrorCode);
                if (ErrorCode == 0)
                    SpoolByte(BefehlsID, ref ErrorCode);                    // angeben welche Parameter gesetzt werden sollen; 1 = Periode, Dutycycle 2 = Dutycylce, 3 = Stop, 4 = Start
                if (ErrorCode == 0)
                    SpoolByte(BusAdresse, ref ErrorCode);                   // Busadresse des PWM_Register-Schaltkreis
                if (ErrorCode == 0)
                    SpoolInt(DutyCycle, ref ErrorCode);                     // Dutycycle in Mikrosekunden
            }
        }

        /// <summary>
        /// Dieser Befehl stoppt den PWM-Ausgang
        /// </summary>
        public void PWM_Stop(int BusAdresse, out int ErrorCode)
        {
            // delcarierung
            ErrorCode = 0;
            // Subcommand 3 carries only the bus address and no timing values.
            byte BefehlsID = 0x03;

            // Überprüft ob die FW Version der PP-Karte die PWM-Befehle anbietet, ansonsten wird der aktuelle Befehl ignoriert
            // überprüft außerdem Master-Type
            if (((DAT.COMD.ControlProps & 0x4000u) == 0x4000u) && (DAT.A.VerInterface == 6) && (DAT.A.VerMajorMaster >= 48))
            {
                // Kommunikation
                SendBef(cmdPWM, SYN, out ErrorCode, NormTOut);
                if (ErrorCode == 0)
                    SendByte(BefehlsID, out ErrorCode);
                if (ErrorCode == 0)
                    SendByte(BusAdresse, out ErrorCode);                    // Busadresse an die Paramater gerichtet werden sollen
                if (ErrorCode == 0)
                    WaitCode(ACK, out ErrorCode);
                if (ErrorCode == 0)
                    WaitCode(ENQ, out ErrorCode);
            }
        }

        /// <summary>
        /// Dieser Befehl stoppt den PWM-Ausgang
        /// </summary>
        public void Spool_PWM_Stop(int BusAdresse, out int ErrorCode)
        {
            // delcarierungen
            ErrorCode = 0;
            byte BefehlsID = 0x03;

            // Überprüft ob die FW Version der PP-Karte die PWM-Befehle anbietet, ansonsten wird der aktuelle Befehl ignoriert
            // überprüft außerdem Master-Type
            if (((DAT.COMD.ControlProps & 0x4000u) == 0x4000u) && (DAT.A.VerInterface == 6) && (DAT.A.VerMajorMaster >= 48))
            {
                // Kommunikation 
                SpoolByte(cmdPWM, ref ErrorCode);
                if (ErrorCode == 0)
                    SpoolByte(BefehlsID, ref ErrorCode);                     // angeben welche Parameter gesetzt werden sollen; 1 = Periode, Dutycycle 2 = Dutycylce, 3 = Stop, 4 = Start
                if (ErrorCode == 0)
                    SpoolByte(BusAdresse, ref ErrorCode);                    // Busadresse des PWM_Register-Schaltkreis
            }
        }

        /// <summary>
        /// Dieser Befehl staret den PWM-Ausgang
        /// </summary>
        public void PWM_Start(int BusAdresse, out int ErrorCode)
        {
            // delcarierung
            ErrorCode = 0;
            // Subcommand 4 restarts the output with the parameters stored before.
            byte BefehlsID = 0x04;

            // Überprüft ob die FW Version der PP-Karte die PWM-Befehle anbietet, ansonsten wird der aktuelle Befehl ignoriert
            // überprüft außerdem Master-Type
            if (((DAT.COMD.ControlProps & 0x4000u) == 0x4000u) && (DAT.A.VerInterface == 6) && (DAT.A.VerMajorMaster >= 48))
            {
                // Kommunikation
                SendBef(cmdPWM, SYN, out ErrorCode, NormTOut);
                if (ErrorCode == 0)
                    SendByte(BefehlsID, out ErrorCode);
                if (ErrorCode == 0)
                    SendByte(BusAdresse, out ErrorCode);                    // Busadresse an die Paramater gerichtet werden sollen
                if (ErrorCode == 0)
                    WaitCode(ACK, out ErrorCode);
                if (ErrorCode == 0)
                    WaitCode(ENQ, out ErrorCode);
            }
        }

        /// <summary>
        /// Dieser Befehl Staret den PWM-Ausgang
        /// </summary>
        public void Spool_PWM_Start(int BusAdresse, out int ErrorCode)
        {
            // delcarierung
            ErrorCode = 0;
            byte BefehlsID = 0x04;

            // Überprüft ob die FW Version der PP-Karte die PWM-Befehle anbietet, ansonsten wird der aktuelle Befehl ignoriert
            // überprüft außerdem Master-Type
            if (((DAT.COMD.ControlProps & 0x4000u) == 0x4000u) && (DAT.A.VerInterface == 6) && (DAT.A.VerMajorMaster >= 48))
            {
                // Komunikation
                SpoolByte(cmdPWM, ref ErrorCode);
                if (ErrorCode == 0)
                    SpoolByte(BefehlsID, ref ErrorCode);                    // angeben welche Parameter gesetzt werden sollen; 1 = Periode, Dutycycle 2 = Dutycylce, 3 = Stop, 4 = Start
                if (ErrorCode == 0)
                    SpoolByte(BusAdresse, ref ErrorCode);                   // Busadresse des PWM_Register-Schaltkreis
            }
        }

        #endregion

        #region Sofort Alle Dout inaktiv

        /// <summary>
        /// Mit diesem Befehl werden alle HMI-Douts auf inaktiv gesetzt
        /// </summary>
        /// <param name="ErrorCode">gibt den Status der Übergabe an den LOG zurück</param>
        public void HMI_SetzeAlleDKinaktiv(out int ErrorCode)
        {
            // Initialisierung
            ErrorCode = 0;

            // setzen der DKs
            DAT.A.DoutWortPuls1 |= 0x03;
            DAT.A.DoutWortPuls2 |= 0x03;
            // Word 2 is sent only if word 1 went out without error, so on failure word 2 stays
            // unsent and its Last value is not updated.
            SendDoutWortPuls(1, DAT.A.DoutWortPuls1, out ErrorCode);

            // letzten Wert vom DKs aufzeichnen
            DAT.A.LastDoutWortPuls1 = DAT.A.DoutWortPuls1;
            if (ErrorCode == 0)
            {
                SendDoutWortPuls(2, DAT.A.DoutWortPuls2, out ErrorCode);

                // letzten Wert vom DKs aufzeichnen
                DAT.A.LastDoutWortPuls2 = DAT.A.DoutWortPuls2;
            }
        }

        #endregion

        #region Encoder

        // Überprüft ob die Parameter im gültigen Wertebereich liegen
        public bool CheckEncoderparameter(uint encoder, int interrupt)
        {
            bool error = true;

            // The encoder > 0xFFFFFFFF test can never be true for a uint, so this line only
            // rejects an encoder count of zero.
            if ((encoder <= 0) || (encoder > 0xFFFFFFFF))
                error = false;

            if ((interrupt <= 0) || (interrupt > 65535))
                error = false;

            return error;
        }

        /// <summary>
        /// Mit diesem Befehl werden die notwendigen Parameter des Encoders gesetzt.
        /// </summary>
        /// <param name="BusAdresse">Adresse der Encoder_PulsWeiterverarbeitungskarte (Starbeinheit: 340, MASB: 341; MASB UP: 342; MASB DWPSK: 343; MASB SPOOL: 344)</param>
        /// <param name="encoder">Anzahl der Pulse, die der Encoder pro Umdrehung liefern kann. 0,3 Grad P/U</param>
        /// <param name="interrupt">Innerhalb dieser Zeit in Mikrosekunden wird der Wert des Encoders ausgelesen. Wertebereich von 2 bis 65535, entspricht 2000us. Wert von 4000 - 65530 empfohlen!</param>
        public void Encoder_SetzeParameter(int BusAdresse, uint encoder, int interrupt, out int ErrorCode)
        {
            // delcarierungen
            ErrorCode = 0;
            // Subcommand 1 of cmdEncoderManagement sets parameters, 2 stops and 3 starts the
            // encoder.
            byte BefehlsID = 0x01;

            // Überprüft ob die FW Version der PP-Karte die Encoder-Befehle anbietet, ansonsten wird der aktuelle Befehl ignoriert
            // überprüft außerdem Master-Type
            if (((DAT.COMD.ControlProps & 0x4000u) == 0x4000u) && (DAT.A.VerInterface == 6) && (DAT.A.VerMajorMaster >= 49))
            {
                // Kommunikation
                SendBef(cmdEncoderManagement, SYN, out ErrorCode, NormTOut);
                if (ErrorCode == 0)
                    SendByte(BefehlsID, out ErrorCode);                     // angeben welche Parameter gesetzt werden sollen; 1 = setzen, 2 = löschen, 3 = starten
                if (ErrorCode == 0)
                    SendByte(BusAdresse, out ErrorCode);                    // Busadresse des Encoder-Pulvorverarbeitungs-Schaltkreis
                // The pulse count is sent as four bytes, because it is a uint that can go beyond
                // the 16-bit range of SendInt.
                if (ErrorCode == 0)
                    SendLong4Byte(encoder, out ErrorCode);
                // The read interval goes as a two-byte value, so CheckEncoderparameter limits it
                // to 1..65535.
                if (ErrorCode == 0)
                    SendInt(interrupt, ref ErrorCode);
                if (ErrorCode == 0)
                    WaitCode(ACK, out ErrorCode);
                if (ErrorCode == 0)
                    WaitCode(ENQ, out ErrorCode);
            }
        }

        /// <summary>
        /// Mit diesem Befehl werden die notwendigen Parameter des Encoders gesetzt 
        /// </summary>
        /// <param name="encoder">Anzahl der Pulse, die der Encoder pro Umdrehung liefern kann</param>
        /// <param name="interrupt">Innerhalb dieser Zeit in Mikrosekunden wird der Wert des Encoders ausgelesen. Wertebereich von 2 bis 65535, entspricht 2000us. Wert von 4000 - 65530 empfohlen!!!</param>
        public void SpoolEncoder_SetzeParameter(int BusAdresse, uint encoder, int interrupt, out int ErrorCode)
        {
            // delcarierungen
            ErrorCode = 0;
            byte BefehlsID = 0x01;

            // Überprüft ob die FW Version der PP-Karte die Encoder-Befehle anbietet, ansonsten wird der aktuelle Befehl ignoriert
            // überprüft außerdem Master-Type
            if (((DAT.COMD.ControlProps & 0x4000u) == 0x4000u) && (DAT.A.VerInterface == 6) && (DAT.A.VerMajorMaster >= 49))
            {
                // Kommunikation
                SpoolByte(cmdEncoderManagement, ref ErrorCode);
                if (ErrorCode == 0)
                    SpoolByte(BefehlsID, ref ErrorCode);                     // angeben welche Parameter gesetzt werden sollen; 1 = setzen, 2 = löschen, 3 = starten
                if (ErrorCode == 0)
                    SpoolByte(BusAdresse, ref ErrorCode);                    // Busadresse des Encoder-Pulvorverarbeitungs-Schaltkreis
                if (ErrorCode == 0)
                    SpoolLong4Byte(encoder, out ErrorCode);                  // Anzahl der Pulse pro Umdrehung
                if (ErrorCode == 0)
                    SpoolInt(interrupt, ref ErrorCode);                      // Rastung in µs
            }
        }

        /// <summary>
        /// Mit diesem Befehl wird der Encoder gestoppt
        /// </summary>
        /// <param name="BusAdresse">Adresse der Encoder_PulsWeiterverarbeitungskarte (Starbeinheit: 340, MASB: 341; MASB UP: 342; MASB DWPSK: 343; MASB SPOOL: 344)</param>
        public void Encoder_Stop(int BusAdresse, out int ErrorCode)
        {
            // delcarierungen
            ErrorCode = 0;
            byte BefehlsID = 0x02;

            // Überprüft ob die FW Version der PP-Karte die Encoder-Befehle anbietet, ansonsten wird der aktuelle Befehl ignoriert
            // überprüft außerdem Master-Type
            if (((DAT.COMD.ControlProps & 0x4000u) == 0x4000u) && (DAT.A.VerInterface == 6) && (DAT.A.VerMajorMaster >= 49))
            {
                // Kommunikation
                SendBef(cmdEncoderManagement, SYN, out ErrorCode, NormTOut);
                if (ErrorCode == 0)
                    SendByte(BefehlsID, out ErrorCode);
                if (ErrorCode == 0)
                    SendByte(BusAdresse, out ErrorCode);                    // Busadresse an die Paramater gerichtet werden sollen
                if (ErrorCode == 0)
                    WaitCode(ACK, out ErrorCode);
                if (ErrorCode == 0)
                    WaitCode(ENQ, out ErrorCode);
            }
        }

        /// <summary>
        /// Mit diesem Befehl wird der Encoder gestoppt
        /// </summary>
        public void SpoolEncoder_Stop(int BusAdresse, out int ErrorCode)
        {
            // delcarierungen
            ErrorCode = 0;
            byte BefehlsID = 0x02;

            // Überprüft ob die FW Version der PP-Karte die Encoder-Befehle anbietet, ansonsten wird der aktuelle Befehl ignoriert
            // überprüft außerdem Master-Type
            if (((DAT.COMD.ControlProps & 0x4000u) == 0x4000u) && (DAT.A.VerInterface == 6) && (DAT.A.VerMajorMaster >= 49))
            {
                // Kommunikation
                SpoolByte(cmdEncoderManagement, ref ErrorCode);
                if (ErrorCode == 0)
                    SpoolByte(BefehlsID, ref ErrorCode);                     // angeben welche Parameter gesetzt werden sollen; 1 = setzen, 2 = löschen, 3 = starten
                if (ErrorCode == 0)
                    SpoolByte(BusAdresse, ref ErrorCode);                    // Busadresse des Encoder-Pulvorverarbeitungs-Schaltkreis
            }
        }

        /// <summary>
        /// Mit diesem Befehl wird der Encoder gestartet
        /// </summary>
        public void Encoder_Start(int BusAdresse, out int ErrorCode)
        {
            // delcarierungen
            ErrorCode = 0;
            byte BefehlsID = 0x03;

            // Überprüft ob die FW Version der PP-Karte die Encoder-Befehle anbietet, ansonsten wird der aktuelle Befehl ignoriert
            // überprüft außerdem Master-Type
            if (((DAT.COMD.ControlProps & 0x4000u) == 0x4000u) && (DAT.A.VerInterface == 6) && (DAT.A.VerMajorMaster >= 49))
            {
                // Kommunikation
                SendBef(cmdEncoderManagement, SYN, out ErrorCode, NormTOut);
                if (ErrorCode == 0)
                    SendByte(BefehlsID, out ErrorCode);
                if (ErrorCode == 0)
                    SendByte(BusAdresse, out ErrorCode);                    // Busadresse an die Paramater gerichtet werden sollen
                if (ErrorCode == 0)
                    WaitCode(ACK, out ErrorCode);
                if (ErrorCode == 0)
                    WaitCode(ENQ, out ErrorCode);
            }
        }

        /// <summary>
        /// Mit diesem Befehl wird der Encoder gestartet
        /// </summary>
        public void SpoolEncoder_Start(int BusAdresse, out int ErrorCode)
        {
            // delcarierungen
            ErrorCode = 0;
            byte BefehlsID = 0x03;

            // Überprüft ob die FW Version der PP-Karte die Encoder-Befehle anbietet, ansonsten wird der aktuelle Befehl ignoriert
            // überprüft außerdem Master-Type
            if (((DAT.COMD.ControlProps & 0x4000u) == 0x4000u) && (DAT.A.VerInterface == 6) && (DAT.A.VerMajorMaster >= 49))
            {
                // Kommunikation
                SpoolByte(cmdEncoderManagement, ref ErrorCode);
                if (ErrorCode == 0)
                    SpoolByte(BefehlsID, ref ErrorCode);                     // angeben welche Parameter gesetzt werden sollen; 1 = setzen, 2 = löschen, 3 = starten
                if (ErrorCode == 0)
                    SpoolByte(BusAdresse, ref ErrorCode);                    // Busadresse des Encoder-Pulvorverarbeitungs-Schaltkreis
            }
        }

        #endregion

        #region TMRanalog-Befehle
        /// <summary>
        /// Holt den aktuellen Wert des im A/D-Wandler eingebauten TMRanalog-Chip
        /// </summary>
        public int GetTMRaValue(ref int ErrorCode)
        {
            int b, i;
            int iWertLen = 2;
            uint[] iWert = new uint[iWertLen];
            int iErg = -1;
            ErrorCode = 0;

            if ((DAT.COMD.ControlProps & 0x4000u) == 0x4000u)
            {
                // Unlike the other commands, this one is sent with a bare SendByte and not
                // SendBef, so the ACK or NAK reply is read here by hand.
                SendByte(cmdGetTMRaValue);

                // Master mit welchem WP-Master geht ?
                WaitByte(out b, out ErrorCode, NormTOut);
                if (ErrorCode == 0)
                {
                    // The first reply byte decides the procedure: ACK means the value follows, NAK
                    // means it does not, and any other byte leaves iErg at -1 without a further
                    // handshake.
                    switch (b)
                    {
                        case ACK:
                            //Master geht mit ACK-Befehl, also normale Prozedur
                            // alive ?
                            SendByte(SYN);

                            for (i = 0; i < iWertLen; i++)
                            {
                                WaitByte(out iWert[i], out ErrorCode, NormTOut);
                                if (ErrorCode != 0)
                                    break;
                            }

                            // ACK and the ENQ wait run even after a byte timeout, so the card is
                            // taken through its handshake; the result of the ENQ wait replaces any
                            // earlier read error.
                            SendByte(ACK);
                            WaitCode(ENQ, out ErrorCode);

                            // The value is built only if every byte arrived (i reached iWertLen)
                            // and the closing ENQ came back; otherwise -1 is returned as the "no
                            // value" marker.
                            if ((ErrorCode == 0) && (i == iWertLen))
                            {
                                iErg = 0;
                                ErrorCode = 0;
                                // The two bytes form a 16-bit value, high byte first: bytes 0x01
                                // and 0x2C give 0x012C = 300.
                                iErg |= System.Convert.ToInt32((iWert[0]) << 8);
                                iErg |= (System.Convert.ToInt32(iWert[1]));
                            }

                            break;
                        // With NAK the card sends no value bytes, only the closing ENQ, and the
                        // method returns -1.
                        case NAK:
                            //Master geht mit NAK-Befehl, also Spezialbehandlung
                            WaitCode(ENQ, out ErrorCode);
                            break;
                    } //switch
                }
            }

            return iErg;
        }

        /// <summary>
        /// Set Parameter Methode für den TMRanalog-Sensor
        /// </summary>
        public void SendTMRaParameter(out int ErrorCode)
        {
            ErrorCode = 0;
            if ((DAT.COMD.ControlProps & 0x4000u) == 0x4000u)
            {

                SendBef(cmdSetTMRaParams, SYN, out ErrorCode, NormTOut);
                if (ErrorCode == 0)
                {
                    // Each later SendInt overwrites ErrorCode, so a failure in an earlier
                    // parameter is lost if a later send succeeds; only the last send decides.
                    SendInt(DAT.A.TMRaSoll, ref ErrorCode);
                    if (ErrorCode != 0) ErrorCode = ErrorCode;
                    SendInt(DAT.A.TMRaSchrittWeiteProZyklus, ref ErrorCode);
                    if (ErrorCode != 0) ErrorCode = ErrorCode;
                    SendInt(DAT.A.TMRaMindAenderung, ref ErrorCode);
                    if (ErrorCode != 0) ErrorCode = ErrorCode;
                }
                if (ErrorCode == 0)
                {
                    WaitCode(ACK, out ErrorCode);
                    if (ErrorCode == 0) WaitCode(ENQ, out ErrorCode);
                    else ErrorCode = ErrorCode;
                }
                else ErrorCode = ErrorCode;

            }
        }

        public void SpoolTMRaParameter(out int ErrorCode)
        {
            ErrorCode = 0;
            if ((DAT.COMD.ControlProps & 0x4000u) == 0x4000u)
            {

                // Queued version of SendTMRaParameter: same byte order, no ACK/ENQ wait.
                SpoolByte(cmdSetTMRaParams, ref ErrorCode);
                if (ErrorCode == 0)
                {
                    SpoolInt(DAT.A.TMRaSoll, ref ErrorCode);
                    if (ErrorCode != 0) ErrorCode = ErrorCode;
                    SpoolInt(DAT.A.TMRaSchrittWeiteProZyklus, ref ErrorCode);
                    if (ErrorCode != 0) ErrorCode = ErrorCode;
                    SpoolInt(DAT.A.TMRaMindAenderung, ref ErrorCode);
                    if (ErrorCode != 0) ErrorCode = ErrorCode;
                }
            }

        }

        /// <summary>
        /// Befehl im Masterprogramm, sagt dem TMRa-Sensor, dass er nunmehr den Wert für den Direktmodus holen soll
        /// </summary>
        public void SendStartTMRa(out int ErrorCode)
        {
            ErrorCode = 0;
            // Start and stop of the TMRa direct mode have no parameters and no ACK; the card
            // answers only with ENQ.
            SendBef(cmdStartTMRanalog, SYN, out ErrorCode, NormTOut);
            if (ErrorCode == 0)
                WaitCode(ENQ, out ErrorCode);
        }

        public void SpoolStartTMRa(out int ErrorCode)
        {
            ErrorCode = 0;
            // Spooled start and stop are also sent without checking ControlProps, unlike the other
            // TMRa spool commands.
            SpoolByte(cmdStartTMRanalog, ref ErrorCode);
        }

        /// <summary>
        /// Befehl im Masterprogramm, sagt dem TMRa-Sensor, dass er nunmehr den Direktmodus beenden soll
        /// </summary>
        public void SendStopTMRa(out int ErrorCode)
        {
            ErrorCode = 0;
            SendBef(cmdStopTMRanalog, SYN, out ErrorCode, NormTOut);
            if (ErrorCode == 0)
                WaitCode(ENQ, out ErrorCode);
        }

        public void SpoolStopTMRa(out int ErrorCode)
        {
            ErrorCode = 0;
            SpoolByte(cmdStopTMRanalog, ref ErrorCode);
        }
        /// <summary>
        /// Lässt die Antastung durch den Sensor in der PP-Karte ablaufen
        /// </summary>
        public void TMRaAntasten(int stepsPerCycle, int maxRegelSteps, out int ErrorCode)
        {
            ErrorCode = 0;
            if ((DAT.COMD.ControlProps & 0x4000u) == 0x4000u)
            {
                SendBef(cmdAntastTMRanalog, SYN, out ErrorCode, NormTOut);
                if (ErrorCode == 0)
                {
                    // stepsPerCycle is sent as two bytes and maxRegelSteps with SendLong, so the
                    // step limit may exceed 65535.
                    SendInt(stepsPerCycle, ref ErrorCode);
                    if (ErrorCode != 0) ErrorCode = ErrorCode;
                    SendLong(maxRegelSteps, ref ErrorCode);
                    if (ErrorCode != 0) ErrorCode = ErrorCode;
                }
                if (ErrorCode == 0)
                {
                    WaitCode(ACK, out ErrorCode);
                    if (ErrorCode == 0) WaitCode(ENQ, out ErrorCode);
                    else ErrorCode = ErrorCode;
                }
                else ErrorCode = ErrorCode;

            }
        }


        /// <summary>
        /// Löst den TMRanalog gegen sein Gehäuse single step--> macht PP-Karte
        /// </summary>
        public void TMRaLoesen(int stepsPerCycle, int maxRegelSteps, out int ErrorCode)
        {
            ErrorCode = 0;
            if ((DAT.COMD.ControlProps & 0x4000u) == 0x4000u)
            {

                // Releasing uses the same parameter layout as probing (cmdAntastTMRanalog): steps
                // per cycle, then the step limit.
                SendBef(cmdLoeseTMRanalog, SYN, out ErrorCode, NormTOut);
                if (ErrorCode == 0)
                {
                    SendInt(stepsPerCycle, ref ErrorCode);
                    if (ErrorCode != 0) ErrorCode = ErrorCode;
                    SendLong(maxRegelSteps, ref ErrorCode);
                    if (ErrorCode != 0) ErrorCode = ErrorCode;
                }
                if (ErrorCode == 0)
                {
                    WaitCode(ACK, out ErrorCode);
                    if (ErrorCode == 0) WaitCode(ENQ, out ErrorCode);
                    else ErrorCode = ErrorCode;
                }
                else ErrorCode = ErrorCode;

            }
        }

        /// <summary>
        /// Fragt, ob der TMRanalog-Sensor am Sting angeschlossen ist
        /// </summary>
        public bool CheckTMRaAngeschlossen(out int ErrorCode)
        {
            byte Antwort;
            bool TMRaAngeschlossen = false;
            ErrorCode = 0;
            SendByte(cmdGetCodeTMRa, out ErrorCode);
            // SYN is sent even if sending the command byte failed, and its result overwrites that
            // ErrorCode, so only the outcome of the SYN send is checked below.
            SendByte(SYN, out ErrorCode);
            if (ErrorCode == 0)
            {
                WaitByte(out Antwort, out ErrorCode, NormTOut);
                if (ErrorCode == 0)
                {
                    SendByte(ACK, out ErrorCode);
                    WaitCode(ENQ, out ErrorCode);
                    if (ErrorCode == 0)
                    {

                        // The answer byte is evaluated only after the ACK/ENQ handshake has
                        // completed without error, so a failed handshake also returns false.
                        if ((Antwort == 0xFF) || (Antwort == NAK))
                            TMRaAngeschlossen = false;
                        else
                        {

                            // The TMRa code input counts as connected only when it returns exactly
                            // MaxAnzahlBefehle (20); 0xFF or NAK mean not connected, and any other
                            // value shows a warning and still returns false.
                            if (Antwort == MaxAnzahlBefehle)
                                TMRaAngeschlossen = true;
                            else
                            {
                                {
                                    // The init form is hidden while the message box is open and
                                    // shown again afterwards, so the box is not covered by it;
                                    // this needs myFormInit to be set.
                                    myFormInit.Visible = false;
                                    System.Windows.Forms.MessageBox.Show("Der Code-Eingang TMRa liefert einen unzulässigen Wert!" + "\r\n" +
                                                 "TMRa-Wert: " + Antwort, "ACHTUNG-TMRanalog", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
                                    myFormInit.Visible = true;
                                }
                            }
                        }
                    }
                    else ErrorCode = ErrorCode;

                }
            }
            else ErrorCode = ErrorCode;
            return TMRaAngeschlossen;


        }


        /// <summary>
        /// Sagt der PP-Karte: Fahre bis deinem Wert Widerstand entsprechende Wert, up single step: PP-Karte
        /// </summary>
        public void TMRaFahreBisSollWert(int sollwert, int stepsPerCycle, int maxRegelSteps, out int ErrorCode)
        {
            ErrorCode = 0;
            if ((DAT.COMD.ControlProps & 0x4000u) == 0x4000u)
            {
                SendBef(cmdFahreBisTMRaWert, SYN, out ErrorCode, NormTOut);
                if (ErrorCode == 0)
                {
                    // Order on the wire: target value (2 bytes), steps per cycle (2 bytes), step
                    // limit (SendLong).
                    SendInt(sollwert, ref ErrorCode);
                    if (ErrorCode != 0) ErrorCode = ErrorCode;
                    SendInt(stepsPerCycle, ref ErrorCode);
                    if (ErrorCode != 0) ErrorCode = ErrorCode;
                    SendLong(maxRegelSteps, ref ErrorCode);
                    if (ErrorCode != 0) ErrorCode = ErrorCode;
                }
                if (ErrorCode == 0)
                {
                    // After ACK the movement is handled by HandleStep and not by a plain ENQ wait,
                    // because the card only reports the end of the move once the target value is
                    // reached or the step limit is used up.
                    WaitCode(ACK, out ErrorCode);
                    if (ErrorCode == 0) HandleStep(ref ErrorCode);
                    else ErrorCode = ErrorCode;
                }
                else ErrorCode = ErrorCode;

            }

        }

        /// <summary>
        /// Sagt der PP-Karte: Fahre bis deinem Wert Widerstand entsprechende Wert, up single step: PP-Karte
        /// </summary>
        public void TMRaSollWertAnfahren(out int ErrorCode)
        {
            ErrorCode = 0;
            // Moves to the stored target with the stored step width and step limit; the same
            // TMRaSoll and step width are sent to the card by SendTMRaParameter.
            TMRaFahreBisSollWert(DAT.A.TMRaSoll, DAT.A.TMRaSchrittWeiteProZyklus, DAT.A.TMRaMaxRegelSchritte, out ErrorCode);
        }


        #endregion

    }
}
